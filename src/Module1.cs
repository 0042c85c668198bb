using System;
using System.Windows.Forms;

namespace AD53xxModule
{
	/// <summary>
	/// The program's shared module. The dialogs post their requests here; the main window's timer
	/// takes them and hands them on.
	/// </summary>
	public static class Module1
	{
		/// <summary>
		/// The command code a dialog posts for the generator controllers: 0xf1 reads the faults,
		/// 0x83 restarts the auto-record count, m_Trip trips every unit; 0 when none is pending.
		/// </summary>
		public static int m_CC;

		/// <summary>1 once ComSetUp's 确定 has changed the settings.</summary>
		public static int m_ComSetChanged;

		/// <summary>The emergency-trip command, posted by 紧急跳闸 once it is confirmed.</summary>
		public const int m_Trip = 0xf4;

		[STAThread]
		public static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
