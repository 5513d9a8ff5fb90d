/*
 * Wraps a native network-status call and a tick-based interval check. CheckNetworkStatus fills
 * fixed buffers through checkNetworkStatus, records whether the call threw in
 * Globals.networkCheckFailed, and copies all four buffers into Globals strings. etchTime compares
 * the ticks elapsed since Globals.ch.LastCH with Globals.ch.CheckTime.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
namespace Earthquakes
{
	class Support
	{
		public Support()
		{
		}

		public class support
		{
			//*****************************Support Lib********************************
			[DllImport(@"netsupport.dll", EntryPoint = "checkNetworkStatus")]
			public static extern bool checkNetworkStatus(
			   [MarshalAs(UnmanagedType.LPArray)] byte[] strResult,
			   [MarshalAs(UnmanagedType.LPArray)] byte[] statusNetwork1,
			   [MarshalAs(UnmanagedType.LPArray)] byte[] statusNetwork2,
			   [MarshalAs(UnmanagedType.LPArray)] byte[] statusNetwork3,
			   ref bool statusChange);

			public static bool CheckNetworkStatus()
			{


				// The native function receives only array pointers, without lengths, so these
				// sizes are the whole room it has to write into.
				byte[] strResult = new byte[256];
				byte[] statusNetwork1 = new byte[1024];
				byte[] statusNetwork2 = new byte[1024];
				byte[] statusNetwork3 = new byte[1024];
				bool statusChange = false;

				bool checkNetOk = false;
				try
				{
					checkNetOk = checkNetworkStatus(strResult, statusNetwork1, statusNetwork2, statusNetwork3, ref statusChange);
					Globals.networkCheckFailed = false;
				}
				catch
				{
					// Any failure of the native call sets Globals.networkCheckFailed; the strings below
					// are still stored, as zero-filled buffers.
					Globals.networkCheckFailed = true;
				}

				// GetString decodes the entire buffer, so unused bytes remain as trailing NUL
				// characters in the stored strings.
				Globals.ArmStatus = System.Text.Encoding.ASCII.GetString(strResult);
				Globals.statusNetwork1 = System.Text.Encoding.ASCII.GetString(statusNetwork1);
				Globals.statusNetwork2 = System.Text.Encoding.ASCII.GetString(statusNetwork2);
				Globals.statusNetwork3 = System.Text.Encoding.ASCII.GetString(statusNetwork3);

				return checkNetOk;
			}

			public static bool etchTime()
			{
				// For example, a LastCH 1,000 ticks ago with a CheckTime of 500 returns true. If
				// LastCH is later than now, the ulong cast wraps the negative difference to a huge
				// value, which also returns true.
				return (ulong)(DateTime.Now.Ticks - (long)Globals.ch.LastCH) >= Globals.ch.CheckTime;
			}
		}
	}
}
