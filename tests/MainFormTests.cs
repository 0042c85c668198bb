/*
 * Tests MainForm with its timer stopped, so that each test calls timer1_Tick itself by reflection
 * and controls exactly how many seconds pass. They check the caption, each button's window, the
 * fault read-out across the ten units, the countdown to automatic saving, and that a trip is sent
 * only once it is confirmed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace AD53xxModule.Tests
{
	public class MainFormTests : FormsTest
	{
		[Fact]
		public void StartsCaptionedWithTheStationNameAndOpensEachForm()
		{
			MainForm main = NewMainForm();
			// This is the default title that ComSetUp writes when the folder has no settings file.
			Assert.Equal("   高  级  智  能  水  电  站  监  控  系  统", main.Text);
			Click(main, "ComSet");
			Assert.True(Field<ComSetUp>(main, "comSetUp1").Visible);
			Click(main, "Alarms");
			Assert.True(Field<AlarmsHistory>(main, "alarmsHistory1").Visible);
			Click(main, "Records");
			Dataview2 records = Field<Dataview2>(main, "dataview21");
			Assert.True(records.Visible);
			Assert.Equal("2号机组", records.dataGridView1.Rows[1].Cells[2].Value);
		}

		[Fact]
		public void ReadOutSendsToTheTenUnitsAndFillsTheRowsWithTheirFaults()
		{
			// The default bus addresses are 50 to 59, so address 51 is 2号机组 and 55 is 6号机组. Their
			// three faults fill rows 0 to 2 and row 3 is reset.
			GenController.Faults["51"] = new List<string[]> { new[] { "过流", "12-01 10:00" }, new[] { "欠压", "12-01 10:05" } };
			GenController.Faults["55"] = new List<string[]> { new[] { "超速", "12-01 11:00" } };
			MainForm main = NewMainForm();
			DataGridViewRowCollection rows = Field<AlarmsHistory>(main, "alarmsHistory1").AlarmsDataG.Rows;
			Module1.m_CC = 0xf1;
			Tick(main);
			Assert.Equal(0, Module1.m_CC);
			List<string> sent = new List<string>();
			for (int i = 0; i < 10; i++)
			{
				sent.Add("COM4 9600 " + (50 + i) + " F1");
			}
			Assert.Equal(sent, GenController.Sent);
			Assert.Equal(new object[] { "1", "  2号机组 过流", "  12-01 10:00" }, Cells(rows[0]));
			Assert.Equal(new object[] { "2", "  2号机组 欠压", "  12-01 10:05" }, Cells(rows[1]));
			Assert.Equal(new object[] { "3", "  6号机组 超速", "  12-01 11:00" }, Cells(rows[2]));
			Assert.Equal(new object[] { "4", "  无故障  ", "  -----  " }, Cells(rows[3]));

			// A second read-out with fewer faults must reset row 2, which the first one had
			// filled.
			GenController.Faults.Remove("55");
			Module1.m_CC = 0xf1;
			Tick(main);
			Assert.Equal(new object[] { "3", "  无故障  ", "  -----  " }, Cells(rows[2]));
		}

		[Fact]
		public void SavedStationNameBecomesTheCaption()
		{
			MainForm main = NewMainForm();
			ComSetUp settings = Field<ComSetUp>(main, "comSetUp1");
			Click(main, "ComSet");
			Control<TextBox>(settings, "Title").Text = "新电站";
			Click(settings, "COmSetUpOK");
			Tick(main);
			Assert.Equal("新电站", main.Text);
			Assert.Equal(0, Module1.m_ComSetChanged);
		}

		[Fact]
		public void AutoRecordSavesEveryIntervalWhileTicked()
		{
			MainForm main = NewMainForm();
			Dataview2 records = Field<Dataview2>(main, "dataview21");
			records.dataTable1.Rows[0][3] = 123.0;
			// This posts 0x83. The first tick loads 60 and counts it down to 59, so the 59 ticks
			// in the loop leave 1 and the 60th tick saves. autoRecord starts checked here.
			records.autoReTime.Text = "1";
			for (int i = 1; i < 60; i++)
			{
				Tick(main);
			}
			Assert.Equal(200.5, Records().Rows[0][3]);
			Tick(main);
			Assert.Equal(123.0, Records().Rows[0][3]);

			// With auto-record off there is no countdown, so 61 ticks save nothing.
			records.autoRecord.Checked = false;
			records.dataTable1.Rows[0][3] = 100.0;
			for (int i = 0; i < 61; i++)
			{
				Tick(main);
			}
			Assert.Equal(123.0, Records().Rows[0][3]);
		}

		[Fact]
		public void ConfirmedTripReachesTheTenUnitsAndCancelSendsNothing()
		{
			MainForm main = NewMainForm();
			MessageWind2 confirm = Field<MessageWind2>(main, "messageWind21");
			string answer = "Cancel";
			// ShowDialog blocks the test, so the answer is clicked through BeginInvoke, which the
			// dialog's own message loop runs once the window is visible.
			confirm.VisibleChanged += delegate
			{
				if (confirm.Visible)
				{
					confirm.BeginInvoke(new MethodInvoker(() => Control<Button>(confirm, answer).PerformClick()));
				}
			};
			Click(main, "Trip");
			Tick(main);
			// Cancel posts no code, so the tick sends nothing.
			Assert.Empty(GenController.Sent);

			answer = "OK";
			Click(main, "Trip");
			Tick(main);
			List<string> sent = new List<string>();
			for (int i = 0; i < 10; i++)
			{
				// The confirmed trip reaches all ten units with m_Trip written in hex.
				sent.Add("COM4 9600 " + (50 + i) + " " + Module1.m_Trip.ToString("X2"));
			}
			Assert.Equal(sent, GenController.Sent);
		}

		private static object[] Cells(DataGridViewRow row)
		{
			return new object[] { row.Cells[0].Value, row.Cells[1].Value, row.Cells[2].Value };
		}
	}
}
