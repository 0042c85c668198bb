using System;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AD53xxModule.Tests
{
	/// <summary>
	/// Each test runs in a temporary working folder of its own, with Module1 and the controllers'
	/// stand-in cleared and the run records' data file beside the program made anew from the
	/// schema, holding two records.
	/// </summary>
	public abstract class FormsTest : IDisposable
	{
		protected static readonly string DataFile = Application.StartupPath + "/HD820dataVC2010.mdb";
		protected static readonly string PrintFile = Application.StartupPath + "/运行记录表01.xls";
		private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		private readonly string previous = Environment.CurrentDirectory;

		protected FormsTest()
		{
			Directory.CreateDirectory(this.folder);
			Environment.CurrentDirectory = this.folder;
			Module1.m_CC = 0;
			Module1.m_ComSetChanged = 0;
			GenController.Sent.Clear();
			GenController.Faults.Clear();
			File.Delete(DataFile);
			File.Delete(PrintFile);
			Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HD820dataVC2010.sql")));
			Execute("INSERT INTO DataHD820 VALUES (?, ?, ?, ?)", 0, "2026-12-01 08:00", "1号机组", 200.5);
			Execute("INSERT INTO DataHD820 VALUES (?, ?, ?, ?)", 1, "2026-12-01 09:00", "2号机组", 180.0);
		}

		public void Dispose()
		{
			Environment.CurrentDirectory = this.previous;
			Directory.Delete(this.folder, true);
			File.Delete(DataFile);
			File.Delete(PrintFile);
		}

		protected static OdbcConnection Open()
		{
			OdbcConnection connection = new OdbcConnection("Driver={Microsoft Access Driver (*.mdb)};DBQ=" + DataFile);
			connection.Open();
			return connection;
		}

		protected static void Execute(string sql, params object[] values)
		{
			using (OdbcConnection connection = Open())
			using (OdbcCommand command = new OdbcCommand(sql, connection))
			{
				foreach (object value in values)
				{
					command.Parameters.AddWithValue("?", value);
				}
				command.ExecuteNonQuery();
			}
		}

		/// <summary>The data file's records, ordered by ID.</summary>
		protected static DataTable Records()
		{
			DataTable table = new DataTable();
			using (OdbcConnection connection = Open())
			{
				new OdbcDataAdapter("select * from DataHD820 order by ID", connection).Fill(table);
			}
			return table;
		}

		/// <summary>Shows the form, as an operator sees it, and clicks the named button on it.</summary>
		protected static void Click(Form form, string name)
		{
			if (!form.Visible)
			{
				form.Show();
				Application.DoEvents();
			}
			((Button)form.Controls.Find(name, true)[0]).PerformClick();
		}

		protected static T Control<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		/// <summary>The main window's own instance of a form, or its timer.</summary>
		protected static T Field<T>(MainForm main, string name)
		{
			return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
		}

		/// <summary>A main window whose clock is stopped: the tests call its tick themselves.</summary>
		protected static MainForm NewMainForm()
		{
			MainForm main = new MainForm();
			Field<Timer>(main, "timer1").Stop();
			return main;
		}

		protected static void Tick(MainForm main)
		{
			typeof(MainForm).GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
		}
	}
}
