/*
 * Tests each window on its own, using FormsTest's fresh folder and data file. They check that the
 * settings are written to ComSetUpData and read back, that the fault grid starts with
 * placeholders, and that run records are renumbered, saved and exported in GB2312. They also check
 * that the auto-record interval is clamped and kept, and that the message windows hide and give
 * their answer.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace AD53xxModule.Tests
{
	public class ComSetUpTests : FormsTest
	{
		[Fact]
		public void FirstStartWritesTheDefaultsThatTheNextStartReads()
		{
			// With no ComSetUpData in the folder, the first instance writes the defaults and the
			// second reads them back.
			new ComSetUp();
			Assert.True(File.Exists("ComSetUpData"));
			ComSetUp again = new ComSetUp();
			Assert.Equal("   高  级  智  能  水  电  站  监  控  系  统", again.m_Title);
			Assert.Equal(new[] { "DKC275", "10号机组", "250", "59", "COM4" }, again.GenSets[9]);
			Assert.Equal("9600", again.m_Baudrate);
		}

		[Fact]
		public void OkSavesEveryFieldAndPostsTheChange()
		{
			ComSetUp form = new ComSetUp();
			Control<TextBox>(form, "Title").Text = "新电站";
			Control<TextBox>(form, "GenSetID10").Text = "备用机组";
			Control<TextBox>(form, "GenSetAddr10").Text = "99";
			// The port combo boxes are numbered from 0 and the name text boxes from 1, so
			// COMSelection9 and GenSetID10 both edit GenSets[9]; index 0 is COM1.
			Control<ComboBox>(form, "COMSelection9").SelectedIndex = 0;
			// A port typed in that is not in the list is still saved as text.
			Control<ComboBox>(form, "COMSelection8").Text = "COM37";
			// Index 2 is 19200, as checked below.
			Control<ComboBox>(form, "BaudSelection").SelectedIndex = 2;
			Control<CheckBox>(form, "ModemMode").Checked = true;
			Control<TextBox>(form, "TeleNumber").Text = "12345";
			Click(form, "COmSetUpOK");
			Assert.False(form.Visible);
			Assert.Equal(1, Module1.m_ComSetChanged);

			// A fresh instance reads only the file, which proves that OK saved every field.
			ComSetUp again = new ComSetUp();
			Assert.Equal("新电站", again.m_Title);
			Assert.Equal(new[] { "DKC275", "备用机组", "250", "99", "COM1" }, again.GenSets[9]);
			Assert.Equal("COM37", again.GenSets[8][4]);
			Assert.Equal("COM37", Control<ComboBox>(again, "COMSelection8").Text);
			Assert.Equal("19200", again.m_Baudrate);
			Assert.True(again.m_ModemMode);
			Assert.Equal("12345", again.m_TeleNumber);
		}

		[Fact]
		public void CancelPutsBackTheLastSavedValues()
		{
			ComSetUp form = new ComSetUp();
			Control<TextBox>(form, "Title").Text = "新电站";
			// Saving first makes 新电站 the last saved title, and Cancel goes back to that.
			Click(form, "COmSetUpOK");
			Control<TextBox>(form, "Title").Text = "未保存";
			Control<TextBox>(form, "GenSetKw01").Text = "1";
			Click(form, "ComSetUpCancel");
			Assert.False(form.Visible);
			Assert.Equal("新电站", Control<TextBox>(form, "Title").Text);
			Assert.Equal("250", Control<TextBox>(form, "GenSetKw01").Text);
			Assert.Equal("新电站", new ComSetUp().m_Title);
		}

		[Fact]
		public void AFileHoldingAnotherTypeIsRefused()
		{
			// The file holds a serialized List of strings rather than the settings' own type, and
			// the constructor lets the SerializationException through.
			using (FileStream stream = File.Create("ComSetUpData"))
			{
				new BinaryFormatter().Serialize(stream, new List<string> { "9600" });
			}
			Assert.Throws<SerializationException>(() => new ComSetUp());
		}
	}

	public class AlarmsHistoryTests : FormsTest
	{
		[Fact]
		public void OpensWithRowsOneTo99AndReadOutPostsTheFaultRead()
		{
			AlarmsHistory form = new AlarmsHistory();
			for (int i = 0; i < 99; i++)
			{
				DataGridViewRow row = form.AlarmsDataG.Rows[i];
				Assert.Equal((i + 1).ToString(), row.Cells[0].Value);
				Assert.Equal("  无故障  ", row.Cells[1].Value);
				Assert.Equal("  -----  ", row.Cells[2].Value);
			}
			// OK only posts 0xf1; the read-out itself happens on MainForm's tick.
			Click(form, "OK");
			Assert.Equal(0xf1, Module1.m_CC);
			Click(form, "Exit");
			Assert.False(form.Visible);
		}
	}

	public class Dataview2Tests : FormsTest
	{
		/// <summary>The numbering is written back, so that a later save finds each record.</summary>
		[Fact]
		public void RecordsAreNumberedFromZero()
		{
			// Leaves a gap at ID 7, so the load must renumber it to 2 and write that back to the
			// file.
			Execute("INSERT INTO DataHD820 VALUES (?, ?, ?, ?)", 7, "2026-12-01 10:00", "3号机组", 90.0);
			Dataview2 form = new Dataview2();
			form.Show();
			Assert.Equal(3, form.dataTable1.Rows.Count);
			for (int i = 0; i < 3; i++)
			{
				Assert.Equal(i, form.dataGridView1.Rows[i].Cells[0].Value);
			}
			Assert.Equal("3号机组", form.dataGridView1.Rows[2].Cells[2].Value);
			Assert.Equal(2, Records().Rows[2][0]);
		}

		[Fact]
		public void SaveWritesEditedAddedAndDeletedRecords()
		{
			Dataview2 form = new Dataview2();
			form.dataTable1.Rows[1][3] = 150.0;
			form.dataTable1.Rows[0].Delete();
			// The null ID shows that the save gives the added record the next number, 2, after the
			// deleted record 0 is gone.
			form.dataTable1.Rows.Add(null, "2026-12-02 08:00", "3号机组", 210.0);
			Click(form, "mSave");
			Assert.Equal("保存记录成功！", form.messageWnd1.label1.Text);
			DataTableReader records = Records().CreateDataReader();
			Assert.True(records.Read());
			Assert.Equal(new object[] { 1, "2026-12-01 09:00", "2号机组", 150.0 }, Values(records));
			Assert.True(records.Read());
			Assert.Equal(new object[] { 2, "2026-12-02 08:00", "3号机组", 210.0 }, Values(records));
			Assert.False(records.Read());
		}

		/// <summary>
		/// A record typed into the grid's new row, cell after cell, as an operator does; its read-only
		/// ID cell takes no edit.
		/// </summary>
		[Fact]
		public void RecordTypedIntoTheNewRowIsNumberedAndSaved()
		{
			Dataview2 form = new Dataview2();
			form.Show();
			Application.DoEvents();
			DataGridView grid = form.dataGridView1;
			grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
			Application.DoEvents();
			// The ID cell is read-only, so BeginEdit fails and no row is added yet.
			Assert.False(grid.BeginEdit(true));
			Assert.Equal(2, form.dataTable1.Rows.Count);
			grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[1];
			TypeInCell(grid, "2026-12-03 08:00");
			grid.CurrentCell = grid.Rows[grid.CurrentCell.RowIndex].Cells[2];
			TypeInCell(grid, "3号机组");
			// Moving to another row commits the new row; its ID is 2 and the power cell, never
			// typed in, stays DBNull.
			grid.CurrentCell = grid.Rows[0].Cells[1];
			Application.DoEvents();
			object[] record = { 2, "2026-12-03 08:00", "3号机组", System.DBNull.Value };
			Assert.Equal(3, form.dataTable1.Rows.Count);
			Assert.Equal(record, form.dataTable1.Rows[2].ItemArray);
			Click(form, "mSave");
			Assert.Equal(record, Records().Rows[2].ItemArray);
		}

		private static void TypeInCell(DataGridView grid, string text)
		{
			// DoEvents lets the grid finish the cell change before editing starts; the text is
			// committed when the current cell moves on.
			Application.DoEvents();
			grid.BeginEdit(true);
			grid.EditingControl.Text = text;
		}

		[Fact]
		public void PrintWritesTheHeaderAndRowsInGb2312()
		{
			Dataview2 form = new Dataview2();
			Click(form, "printRecords");
			// Every line ends with a tab, and 180.0 is written as 180.
			Assert.Equal(new[] {
				"ID\t记录时间\t机组编号\t有功功率\t",
				"0\t2026-12-01 08:00\t1号机组\t200.5\t",
				"1\t2026-12-01 09:00\t2号机组\t180\t" }, File.ReadAllLines(PrintFile, Encoding.GetEncoding("gb2312")));

			// Deleted rows are left out of the export.
			form.dataTable1.Rows[0].Delete();
			Click(form, "printRecords");
			Assert.Equal(new[] {
				"ID\t记录时间\t机组编号\t有功功率\t",
				"1\t2026-12-01 09:00\t2号机组\t180\t" }, File.ReadAllLines(PrintFile, Encoding.GetEncoding("gb2312")));
		}

		[Fact]
		public void IntervalIsClampedTo1To480MinutesAndKept()
		{
			Dataview2 form = new Dataview2();
			Assert.Equal("30", File.ReadAllText("AutoReTime"));
			// Cleared so that the 0x83 checked below can only come from the interval change.
			Module1.m_CC = 0;
			form.autoReTime.Text = "0";
			// 0 is raised to 1 minute, which is 60 seconds; 999 is cut to 480, which is 480 × 60 =
			// 28800.
			Assert.Equal("1", form.autoReTime.Text);
			Assert.Equal(60, form.saveRecordsTimer);
			Assert.Equal(0x83, Module1.m_CC);
			form.autoReTime.Text = "999";
			Assert.Equal("480", form.autoReTime.Text);
			Assert.Equal(28800, form.saveRecordsTimer);
			Assert.Equal("480", File.ReadAllText("AutoReTime"));
			Assert.Equal("480", new Dataview2().autoReTime.Text);
		}

		private static object[] Values(DataTableReader record)
		{
			object[] values = new object[record.FieldCount];
			record.GetValues(values);
			return values;
		}
	}

	public class MessageTests : FormsTest
	{
		[Fact]
		public void MessageWindowShowsItsMessageAndOkHidesIt()
		{
			messageWnd form = new messageWnd();
			form.label1.Text = "保存记录成功！";
			Click(form, "button1");
			Assert.False(form.Visible);
		}

		[Fact]
		public void TripConfirmationAnswersIsOK()
		{
			MessageWind2 form = new MessageWind2();
			Assert.Equal("确认要紧急跳闸吗？！", form.Tip.Text);
			Click(form, "OK");
			// The answer is read from IsOK after the window hides; Cancel sets it back to false.
			Assert.True(form.IsOK);
			Assert.False(form.Visible);
			Click(form, "Cancel");
			Assert.False(form.IsOK);
		}
	}
}
