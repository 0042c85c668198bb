/*
 * Runs the station's main window, which creates one instance each of the settings, fault history,
 * run records and trip confirmation windows, and shows that same instance again each time its
 * button is clicked. A one-second timer polls Module1. When the settings change it copies the new
 * title into the caption. When a command code is waiting it sends it to the ten units through
 * GenController and writes any faults that come back into the fault history grid. While
 * auto-record is on it also counts down to the next save of the run records.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AD53xxModule
{
	/// <summary>
	/// The station's main window. It keeps one instance of each form, shows it again on its
	/// button, and once a second hands on what the forms posted in Module1.
	/// </summary>
	public class MainForm : Form
	{
		// Methods
		public MainForm()
		{
			// The windows must be created before the caption and the countdown are read from them.
			// The timer starts last because its tick uses every one of these fields.
			this.InitializeComponent();
			this.comSetUp1 = new ComSetUp();
			this.alarmsHistory1 = new AlarmsHistory();
			this.dataview21 = new Dataview2();
			this.messageWind21 = new MessageWind2();
			this.Text = this.comSetUp1.m_Title;
			// saveRecordsTimer is in seconds, so each one-second tick takes one off; a 1-minute
			// interval gives 60.
			this.recordCount = this.dataview21.saveRecordsTimer;
			this.timer1.Start();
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
			this.components = new Container();
			this.ComSet = new Button();
			this.Alarms = new Button();
			this.Records = new Button();
			this.Trip = new Button();
			this.timer1 = new Timer(this.components);
			base.SuspendLayout();
			this.ComSet.Location = new Point(0x18, 0x18);
			this.ComSet.Name = "ComSet";
			this.ComSet.Size = new Size(0x8c, 0x30);
			this.ComSet.TabIndex = 0;
			this.ComSet.Text = "通讯设置";
			this.ComSet.UseVisualStyleBackColor = true;
			this.ComSet.Click += new EventHandler(this.ComSet_Click);
			this.Alarms.Location = new Point(0xb8, 0x18);
			this.Alarms.Name = "Alarms";
			this.Alarms.Size = new Size(0x8c, 0x30);
			this.Alarms.TabIndex = 1;
			this.Alarms.Text = "故障查询";
			this.Alarms.UseVisualStyleBackColor = true;
			this.Alarms.Click += new EventHandler(this.Alarms_Click);
			this.Records.Location = new Point(0x158, 0x18);
			this.Records.Name = "Records";
			this.Records.Size = new Size(0x8c, 0x30);
			this.Records.TabIndex = 2;
			this.Records.Text = "运行记录";
			this.Records.UseVisualStyleBackColor = true;
			this.Records.Click += new EventHandler(this.Records_Click);
			this.Trip.BackColor = Color.Red;
			this.Trip.ForeColor = Color.White;
			this.Trip.Location = new Point(0x1f8, 0x18);
			this.Trip.Name = "Trip";
			this.Trip.Size = new Size(0x8c, 0x30);
			this.Trip.TabIndex = 3;
			this.Trip.Text = "紧急跳闸";
			this.Trip.UseVisualStyleBackColor = false;
			this.Trip.Click += new EventHandler(this.Trip_Click);
			this.timer1.Interval = 0x3e8;
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			base.AutoScaleDimensions = new SizeF(10f, 20f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(0xff, 0xc0, 0xc0);
			base.ClientSize = new Size(0x2a0, 0x60);
			base.Controls.Add(this.ComSet);
			base.Controls.Add(this.Alarms);
			base.Controls.Add(this.Records);
			base.Controls.Add(this.Trip);
			this.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
			base.Name = "MainForm";
			base.StartPosition = FormStartPosition.CenterScreen;
			base.ResumeLayout(false);
		}

		private void ComSet_Click(object sender, EventArgs e)
		{
			this.comSetUp1.Show();
		}

		private void Alarms_Click(object sender, EventArgs e)
		{
			this.alarmsHistory1.Show();
		}

		private void Records_Click(object sender, EventArgs e)
		{
			this.dataview21.Show();
		}

		private void Trip_Click(object sender, EventArgs e)
		{
			// ShowDialog blocks until the confirmation window hides, so IsOK below holds the
			// operator's answer.
			this.messageWind21.ShowDialog();
			// Under Mono a modal dialog that ends by hiding itself leaves the other windows
			// disabled.
			foreach (Form form in Application.OpenForms)
			{
				form.Enabled = true;
			}
			// Only a confirmed trip posts m_Trip; nothing is sent here, and the next tick does the
			// sending.
			if (this.messageWind21.IsOK)
			{
				Module1.m_CC = Module1.m_Trip;
			}
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// The flag is cleared once it has been handled, so the caption is copied once for each
			// save of the settings.
			if (Module1.m_ComSetChanged == 1)
			{
				this.Text = this.comSetUp1.m_Title;
				Module1.m_ComSetChanged = 0;
			}
			// Dataview2 posts 0x83 when the interval changes; it restarts the countdown at the new
			// length and sends nothing to the units.
			if (Module1.m_CC == 0x83)
			{
				this.recordCount = this.dataview21.saveRecordsTimer;
				Module1.m_CC = 0;
			}
			else if (Module1.m_CC != 0)
			{
				// Sends the command to each unit; the faults that come back for 0xf1 fill the 99
				// rows from the top, and the rows after them are cleared.
				DataGridViewRowCollection rows = this.alarmsHistory1.AlarmsDataG.Rows;
				// num is the next free grid row and is shared by all ten units, so their faults
				// follow one another; the 99 cap keeps it inside the grid.
				int num = 0;
				for (int i = 0; i < 10; i++)
				{
					// Each entry holds the unit's name at index 1, its bus address at 3 and its
					// serial port at 4, for example { "DKC275", "10号机组", "250", "59", "COM4" }.
					string[] genSet = this.comSetUp1.GenSets[i];
					string[][] faults = GenController.Send(genSet[4], this.comSetUp1.m_Baudrate, genSet[3], Module1.m_CC);
					for (int j = 0; j < faults.Length && num < 99; j++)
					{
						rows[num].Cells[1].Value = "  " + genSet[1] + " " + faults[j][0];
						rows[num].Cells[2].Value = "  " + faults[j][1];
						num++;
					}
				}
				// Other commands, such as the trip, get no faults back, so num stays 0 and the
				// grid is left as it was.
				if (Module1.m_CC == 0xf1)
				{
					for (; num < 99; num++)
					{
						rows[num].Cells[1].Value = "  无故障  ";
						rows[num].Cells[2].Value = "  -----  ";
					}
				}
				// Clearing the code makes sure each posted command is sent only once.
				Module1.m_CC = 0;
			}
			if (this.dataview21.autoRecord.Checked)
			{
				// With 60 loaded, the countdown reaches 0 on the 60th tick, which saves and
				// reloads the count.
				this.recordCount--;
				if (this.recordCount <= 0)
				{
					this.dataview21.saveRecords();
					this.recordCount = this.dataview21.saveRecordsTimer;
				}
			}
		}

		// Fields
		private Container components;
		private Button ComSet;
		private Button Alarms;
		private Button Records;
		private Button Trip;
		private Timer timer1;
		/// <summary>
		/// Seconds left before the next automatic save.
		/// </summary>
		private int recordCount;
		/// <summary>
		/// Each window is created once and reused, so closing it by hiding keeps its contents for
		/// the next Show.
		/// </summary>
		private ComSetUp comSetUp1;
		private AlarmsHistory alarmsHistory1;
		private Dataview2 dataview21;
		private MessageWind2 messageWind21;
	}
}
