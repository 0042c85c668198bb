/*
 * Shows a read-only three-column grid prefilled with 99 placeholder rows; one button writes 0xf1
 * to Module1.m_CC and the other hides the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AD53xxModule
{
	public class AlarmsHistory : Form
	{
		// Methods
		public AlarmsHistory()
		{
			this.InitializeComponent();
			// Each row is inserted at index 0, so 99 goes in first and 1 last, which leaves the
			// rows numbered 1 to 99 from top to bottom.
			for (int item = 99; item > 0; item--)
			{
				object[] values = new object[] { item.ToString(), "  无故障  ", "  -----  " };
				this.AlarmsDataG.Rows.Insert(0, values);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			DataGridViewCellStyle style = new DataGridViewCellStyle();
			this.OK = new Button();
			this.Exit = new Button();
			this.AlarmsDataG = new DataGridView();
			this.Items = new DataGridViewTextBoxColumn();
			this.Alarms = new DataGridViewTextBoxColumn();
			this.RunTime = new DataGridViewTextBoxColumn();
			((ISupportInitialize)(this.AlarmsDataG)).BeginInit();
			base.SuspendLayout();
			this.OK.Location = new Point(467, 0x45);
			this.OK.Margin = new Padding(4, 4, 4, 4);
			this.OK.Name = "OK";
			this.OK.Size = new Size(0x67, 0x2c);
			this.OK.TabIndex = 0;
			this.OK.Text = "读出";
			this.OK.UseVisualStyleBackColor = true;
			this.OK.Click += new EventHandler(this.OK_Click);
			this.Exit.DialogResult = DialogResult.Cancel;
			this.Exit.Location = new Point(467, 0xf4);
			this.Exit.Margin = new Padding(4, 4, 4, 4);
			this.Exit.Name = "Exit";
			this.Exit.Size = new Size(0x67, 0x2c);
			this.Exit.TabIndex = 0;
			this.Exit.Text = "退出";
			this.Exit.UseVisualStyleBackColor = true;
			this.Exit.Click += new EventHandler(this.Exit_Click);
			this.AlarmsDataG.BackgroundColor = Color.FromArgb(0xff, 0xff, 0xc0);
			this.AlarmsDataG.ColumnHeadersHeight = 0x19;
			this.AlarmsDataG.Columns.AddRange(new DataGridViewColumn[] { this.Items, this.Alarms, this.RunTime });
			style.Alignment = DataGridViewContentAlignment.MiddleLeft;
			style.BackColor = Color.FromArgb(0xff, 0x80, 0);
			style.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			style.ForeColor = Color.Blue;
			style.SelectionBackColor = SystemColors.Highlight;
			style.SelectionForeColor = SystemColors.HighlightText;
			style.WrapMode = DataGridViewTriState.False;
			this.AlarmsDataG.DefaultCellStyle = style;
			this.AlarmsDataG.GridColor = Color.FromArgb(0x80, 0x80, 0xff);
			this.AlarmsDataG.Location = new Point(0, 0);
			this.AlarmsDataG.Margin = new Padding(4, 4, 4, 4);
			this.AlarmsDataG.Name = "AlarmsDataG";
			this.AlarmsDataG.RowHeadersVisible = false;
			this.AlarmsDataG.RowHeadersWidth = 40;
			this.AlarmsDataG.RowTemplate.Height = 0x17;
			this.AlarmsDataG.RowTemplate.ReadOnly = true;
			this.AlarmsDataG.ScrollBars = ScrollBars.Vertical;
			this.AlarmsDataG.Size = new Size(0x183, 0x1cd);
			this.AlarmsDataG.TabIndex = 3;
			this.Items.HeaderText = " 序号";
			this.Items.MaxInputLength = 4;
			this.Items.Name = "Items";
			this.Items.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Items.Width = 60;
			this.Alarms.HeaderText = "    故 障 内 容";
			this.Alarms.MaxInputLength = 0x20;
			this.Alarms.Name = "Alarms";
			this.Alarms.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Alarms.Width = 160;
			this.RunTime.HeaderText = "  故障发生时间";
			this.RunTime.MaxInputLength = 0x10;
			this.RunTime.Name = "RunTime";
			this.RunTime.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.RunTime.Width = 140;
			base.AutoScaleDimensions = new SizeF(10f, 20f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(0xff, 0xc0, 0xc0);
			this.ClientSize = new Size(0x28e, 0x1cb);
			this.ControlBox = false;
			base.Controls.Add(this.AlarmsDataG);
			base.Controls.Add(this.Exit);
			base.Controls.Add(this.OK);
			this.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.Margin = new Padding(4, 4, 4, 4);
			base.Name = "AlarmsHistory";
			this.Text = "故障历史查询";
			((ISupportInitialize)(this.AlarmsDataG)).EndInit();
			base.ResumeLayout(false);
		}

		private void Exit_Click(object sender, EventArgs e)
		{
			// The form is hidden rather than closed, so it and its grid rows stay alive for reuse.
			base.Hide();
		}

		private void OK_Click(object sender, EventArgs e)
		{
			Module1.m_CC = 0xf1;
		}

		// Fields
		private DataGridViewTextBoxColumn Alarms;
        public DataGridView AlarmsDataG;
		private Container components;
        private DataGridViewTextBoxColumn Items;
        private Button OK;
        private Button Exit;
        private DataGridViewTextBoxColumn RunTime;
	}
}
