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
			int num3 = 99;
			do
			{
				object[] values = new object[] { num3.ToString(), "  无故障  ", "  -----  " };
				// Inserting at index 0 while counting down from 99 leaves rows 1 to 99 in
				// ascending order from the top.
				this.AlarmsDataG.Rows.Insert(0, values);
				num3--;
			}
			while (num3 > 0);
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
			Point point = new Point(467, 0x45);
			this.OK.Location = point;
			Padding padding = new Padding(4, 4, 4, 4);
			this.OK.Margin = padding;
			this.OK.Name = "OK";
			Size size = new Size(0x67, 0x2c);
			this.OK.Size = size;
			this.OK.TabIndex = 0;
			this.OK.Text = "读出";
			this.OK.UseVisualStyleBackColor = true;
			this.OK.Click += new EventHandler(this.OK_Click);
			this.Exit.DialogResult = DialogResult.Cancel;
            point = new Point(467, 0xf4);
			this.Exit.Location = point;
			padding = new Padding(4, 4, 4, 4);
			this.Exit.Margin = padding;
			this.Exit.Name = "Exit";
			size = new Size(0x67, 0x2c);
			this.Exit.Size = size;
			this.Exit.TabIndex = 0;
			this.Exit.Text = "退出";
			this.Exit.UseVisualStyleBackColor = true;
			this.Exit.Click += new EventHandler(this.Exit_Click);
			Color color = Color.FromArgb(0xff, 0xff, 0xc0);
			this.AlarmsDataG.BackgroundColor = color;
			this.AlarmsDataG.ColumnHeadersHeight = 0x19;
            DataGridViewColumn[] columns = new DataGridViewColumn[] { this.Items, this.Alarms, this.RunTime };
			this.AlarmsDataG.Columns.AddRange(columns);
			style.Alignment = DataGridViewContentAlignment.MiddleLeft;
			color = Color.FromArgb(0xff, 0x80, 0);
			style.BackColor = color;
			Font font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			style.Font = font;
			Color blue = Color.Blue;
			style.ForeColor = blue;
			Color highlight = SystemColors.Highlight;
			style.SelectionBackColor = highlight;
			Color highlightText = SystemColors.HighlightText;
			style.SelectionForeColor = highlightText;
			style.WrapMode = DataGridViewTriState.False;
			this.AlarmsDataG.DefaultCellStyle = style;
			color = Color.FromArgb(0x80, 0x80, 0xff);
			this.AlarmsDataG.GridColor = color;
			point = new Point(0, 0);
			this.AlarmsDataG.Location = point;
			padding = new Padding(4, 4, 4, 4);
			this.AlarmsDataG.Margin = padding;
			this.AlarmsDataG.Name = "AlarmsDataG";
			this.AlarmsDataG.RowHeadersVisible = false;
			this.AlarmsDataG.RowHeadersWidth = 40;
			this.AlarmsDataG.RowTemplate.Height = 0x17;
			this.AlarmsDataG.RowTemplate.ReadOnly = true;
			this.AlarmsDataG.ScrollBars = ScrollBars.Vertical;
            size = new Size(0x183, 0x1cd);
			this.AlarmsDataG.Size = size;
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
			SizeF ef = new SizeF(10f, 20f);
			base.AutoScaleDimensions = ef;
			this.AutoScaleMode = AutoScaleMode.Font;
			color = Color.FromArgb(0xff, 0xc0, 0xc0);
			this.BackColor = color;
			size = new Size(0x28e, 0x1cb);
			this.ClientSize = size;
			this.ControlBox = false;
			base.Controls.Add(this.AlarmsDataG);
			base.Controls.Add(this.Exit);
			base.Controls.Add(this.OK);
			font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.Font = font;
			padding = new Padding(4, 4, 4, 4);
			this.Margin = padding;
			base.Name = "AlarmsHistory";
			this.Text = "故障历史查询";
			((ISupportInitialize)(this.AlarmsDataG)).EndInit();
			base.ResumeLayout(false);
		}

		private void Exit_Click(object sender, EventArgs e)
		{
			// Hiding, not closing, keeps the form and its rows alive for reuse.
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
