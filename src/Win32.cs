/*
 * Declares the Kernel32 RegisterApplicationRestart function so managed code can register a restart
 * command line with Windows.
 */
using System;
using System.Runtime.InteropServices;

namespace Earthquakes
{
	public class Win32
	{
		[DllImport("Kernel32.dll", EntryPoint = "RegisterApplicationRestart", CallingConvention = CallingConvention.StdCall)]
		public static extern int RegisterApplicationRestart([MarshalAs(UnmanagedType.LPWStr)] String CommandLine, uint dwFlags);
	}
}
