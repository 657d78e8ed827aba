using System;
using System.Threading;

namespace BioTimeCLib.Example
{
	/// <summary>
	/// Connects to one terminal through the BioTime8 control, prints its serial number, clock and
	/// general log records, then the events that arrive while it waits, and disconnects.
	/// Usage: BioTimeCLib.Example &lt;terminal address&gt; &lt;port&gt;
	/// </summary>
	internal static class Program
	{
		private const int MachineNumber = 1;
		private const int EventWaitMilliseconds = 10000;

		// The control is an ActiveX control: its calls and events need a single-threaded apartment.
		[STAThread]
		private static int Main(string[] args)
		{
			int port;
			if (args.Length < 2 || !int.TryParse(args[1], out port))
			{
				Console.WriteLine("Usage: BioTimeCLib.Example <terminal address> <port>");
				return 2;
			}

			BioTime8 control;
			try
			{
				control = new BioTime8();
			}
			catch (Exception ex)
			{
				Console.WriteLine("Unable to create the BioTime8 control. It needs Windows with the control registered.");
				Console.WriteLine("Details: " + ex.GetType().Name + ": " + ex.Message);
				return 1;
			}

			string address = args[0];
			if (!control.ConnectTcpip(MachineNumber, ref address, port, 0))
			{
				int errorCode = 0;
				control.GetLastError(ref errorCode);
				Console.WriteLine("Unable to connect to {0}:{1} (Error Code: {2}).", args[0], port, errorCode);
				return 1;
			}

			try
			{
				string serialNumber = string.Empty;
				if (control.GetSerialNumber(MachineNumber, ref serialNumber))
					Console.WriteLine("Serial Number: " + serialNumber);

				int year = 0, month = 0, day = 0, hour = 0, minute = 0, dayOfWeek = 0;
				if (control.GetDeviceTime(MachineNumber, ref year, ref month, ref day, ref hour, ref minute, ref dayOfWeek))
					Console.WriteLine("Device Time: {0:0000}-{1:00}-{2:00} {3:00}:{4:00}", year, month, day, hour, minute);

				Console.WriteLine("General Log Records:");
				if (control.ReadGeneralLogData(MachineNumber))
				{
					int tMachineNumber = 0, enrollNumber = 0, eMachineNumber = 0, verifyMode = 0;
					while (control.GetGeneralLogData(MachineNumber, ref tMachineNumber, ref enrollNumber, ref eMachineNumber, ref verifyMode, ref year, ref month, ref day, ref hour, ref minute))
					{
						Console.WriteLine("  User {0}, verify mode {1}, {2:0000}-{3:00}-{4:00} {5:00}:{6:00}", enrollNumber, verifyMode, year, month, day, hour, minute);
					}
				}

				control.OnReceiveEvent += OnReceiveEvent;
				Console.WriteLine("Waiting {0} seconds for events...", EventWaitMilliseconds / 1000);
				// Join on an STA thread keeps pumping COM messages, so the control's events arrive.
				Thread.CurrentThread.Join(EventWaitMilliseconds);
				control.OnReceiveEvent -= OnReceiveEvent;
			}
			finally
			{
				control.Disconnect();
				Console.WriteLine("Disconnected.");
			}
			return 0;
		}

		private static void OnReceiveEvent(int M_No, int evType, int evData)
		{
			Console.WriteLine("Event: machine {0}, type {1}, data {2}", M_No, evType, evData);
		}
	}
}
