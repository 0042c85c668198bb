namespace AD53xxModule
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The emergency-trip confirmation. It ends by hiding, not closing, so MainForm reuses one
    /// instance and reads IsOK after ShowDialog. IsOK keeps the last answer given.
    /// </summary>
    public class MessageWind2 : Form
    {
        public Label Tip;
        private Button OK;
        private Button Cancel;
        private IContainer components;
        public bool IsOK;

        public MessageWind2()
        {
            this.IsOK = false;
            bool constructed = false;
            try
            {
                this.InitializeComponent();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        private void OK_Click(object sender, EventArgs e)
        {
            this.IsOK = true;
            this.Hide();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.IsOK = false;
            this.Hide();
        }

        private void InitializeComponent()
        {
            this.Tip = new Label();
            this.OK = new Button();
            this.Cancel = new Button();
            base.SuspendLayout();
            this.Tip.AutoSize = true;
            this.Tip.BackColor = Color.Red;
            this.Tip.Font = new Font("微软雅黑", 16.2f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.Tip.ForeColor = Color.White;
            this.Tip.Location = new Point(60, 60);
            this.Tip.Name = "Tip";
            this.Tip.Size = new Size(0x129, 0x25);
            this.Tip.TabIndex = 0;
            this.Tip.Text = "确认要紧急跳闸吗？！";
            this.OK.BackColor = Color.Yellow;
            this.OK.FlatStyle = FlatStyle.Popup;
            this.OK.Font = new Font("微软雅黑", 22.2f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.OK.Location = new Point(0x39, 0x8f);
            this.OK.Name = "OK";
            this.OK.Size = new Size(0x83, 0x40);
            this.OK.TabIndex = 1;
            this.OK.Text = "确认";
            this.OK.UseVisualStyleBackColor = false;
            this.OK.Click += new EventHandler(this.OK_Click);
            this.Cancel.BackColor = Color.LawnGreen;
            this.Cancel.FlatStyle = FlatStyle.Popup;
            this.Cancel.Font = new Font("微软雅黑", 22.2f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.Cancel.Location = new Point(0xf8, 0x8f);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new Size(0x83, 0x40);
            this.Cancel.TabIndex = 1;
            this.Cancel.Text = "放弃";
            this.Cancel.UseVisualStyleBackColor = false;
            this.Cancel.Click += new EventHandler(this.Cancel_Click);
            this.AllowDrop = true;
            base.AutoScaleDimensions = new SizeF(8f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Red;
            base.ClientSize = new Size(0x1a2, 0xfd);
            base.ControlBox = false;
            base.Controls.Add(this.Cancel);
            base.Controls.Add(this.OK);
            base.Controls.Add(this.Tip);
            base.Name = "MessageWind2";
            this.Text = "MessageWind2";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
