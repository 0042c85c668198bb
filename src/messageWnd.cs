/*
 * A message dialog with fixed text, centred on screen and without a control box, that only its own
 * button can dismiss.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AD53xxModule
{
	public class messageWnd : Form
	{		
		// Methods
		public messageWnd()
		{
			this.InitializeComponent();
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
			this.button1 = new Button();
			this.label1 = new Label();
			base.SuspendLayout();
			this.button1.BackColor = Color.FromArgb(0x80, 0xff, 0x80);
			this.button1.Font = new Font("宋体", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.button1.Location = new Point(0x10b, 0xac);
			this.button1.Margin = new Padding(4, 4, 4, 4);
			this.button1.Name = "button1";
			this.button1.Size = new Size(0x71, 40);
			this.button1.TabIndex = 0;
			this.button1.Text = "确定";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new EventHandler(button1_Click);
			this.label1.AutoSize = true;
			this.label1.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			this.label1.ForeColor = Color.Blue;
			this.label1.Location = new Point(0x3f, 0x1b);
			this.label1.Margin = new Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(0x6d, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "操作成功！";
			base.AutoScaleDimensions = new SizeF(8f, 15f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(0xff, 0xc0, 0x80);
			this.ClientSize = new Size(0x199, 0xe1);
			this.ControlBox = false;
			base.Controls.Add(this.label1);
			base.Controls.Add(this.button1);
			base.Margin = new Padding(4, 4, 4, 4);
			base.Name = "messageWnd";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "消息窗";
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// The form is hidden rather than disposed, so the same instance can be shown again.
			this.Hide();
		}

		
        private Container components;
        // Fields
        private Button button1;
        public Label label1;
	}
}
