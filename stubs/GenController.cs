// Stand-in for the generator controllers on the serial lines, a device this machine lacks. It
// records each command it is sent and answers a fault read-out (0xf1) with the fault records
// that a test put in Faults for that bus address; it holds none of its own.
using System.Collections.Generic;

namespace AD53xxModule
{
	public static class GenController
	{
		/// <summary>Each command sent, as "port baudrate address command", command in hex.</summary>
		public static List<string> Sent = new List<string>();

		/// <summary>The fault records (fault, time) held for each bus address.</summary>
		public static Dictionary<string, List<string[]>> Faults = new Dictionary<string, List<string[]>>();

		public static string[][] Send(string port, string baudrate, string address, int command)
		{
			List<string[]> faults;
			Sent.Add(port + " " + baudrate + " " + address + " " + command.ToString("X2"));
			if (command == 0xf1 && Faults.TryGetValue(address, out faults))
			{
				return faults.ToArray();
			}
			return new string[0][];
		}
	}
}
