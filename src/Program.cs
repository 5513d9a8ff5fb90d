using System;
using System.IO;
using System.Windows.Forms;

namespace Earthquakes
{
	static class Program
	{
		/// <summary>
		/// The main entry point. "/minimized" is what the Run entry written by Options passes.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Globals.StartMinimized = Array.IndexOf(args, "/minimized") >= 0;
			Directory.CreateDirectory(Globals.AppDataFolder);
			// Windows brings the program back to the tray after a crash or an update.
			Win32.RegisterApplicationRestart("/minimized", 0);
			Options.LoadSettings();
			Application.EnableVisualStyles();
			Globals.MainForm = new QMap();
			Application.Run(Globals.MainForm);
		}
	}
}
