/*
 * Holds the process-wide state that the rest of the program reads and writes through static
 * fields. This includes version strings taken from the executing assembly, the data-folder and
 * settings paths, the loaded Settings, the drawing pens and brushes, the quake and tsunami lists
 * and the status-bar text. The static constructor fills these once, on first access to Globals. It
 * sets the version fields first and then AppDataFolder, and only after that constructs Settings,
 * because Settings' field initializers read both AppDataFolder and ProgramVersionStamp.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Earthquakes
{
	// file-wide items
	internal static class Globals
	{
		public static bool DEBUG=false;
		public static string ProgramBuild, ProgramRevision;
		public static ulong ProgramVersionStamp;
		public static string WindowTitle;
		public static Assembly CurrentAssembly;

		public static QMap MainForm;
		public static bool Startup, StartMinimized;

		/// <summary>
		/// Has only static fields, so its values are shared across the whole process and never held
		/// per instance.
		/// </summary>
		public struct ch {
			public static bool InstallCheck = false;
			public static bool RegisterCheck = false;
			public static ulong LastCH = 0;
			public static ulong DocumentDate = 0;
			public static ulong CheckTime = 0;
			public static bool HaveUpdate = false;
			public static bool ShowUpdate = true;
			public static string URL = "";
			public static string Message = "";
		}

		// application constants
		public static AssemblyCopyrightAttribute _Copyright;
		public static AssemblyCompanyAttribute _Company;
		public static AssemblyProductAttribute _ProgramName;

		public static string AppDataFolder, SettingsFile;

		public static string _UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 1.0.3705)";

		public static Settings Settings;

		// form Status bar
		public static string StatusStringNetwork1, StatusStringNetwork2, StatusStringNetwork3;
		public static string ArmStatus;
		public static string[] ArmElements;
		public static string LastDaysLeft;

		public static Pen pen0, pen1, pen2, pen3;
		public static Brush brush0, brush1, brush2, brush3;

		public static Exception FeedException;
		public static Image EarthImage, EarthImageZoom;
		/// <summary>
		/// Elements are cast to Quake by the drawing and counting code, and LastQuake returns index
		/// 0.
		/// </summary>
		public static ArrayList quakes;
		/// <summary>
		/// Reset and recomputed by both CountQuakeIcons and DrawQuakeIcons, so it reflects
		/// whichever of them ran last.
		/// </summary>
		public static int quakeCount;
		public static ArrayList tsunamis;
		public static DateTime pubDate;
		public static bool networkCheckFailed;

		public static bool networkConnected;
		public static string statusNetwork1, statusNetwork2, statusNetwork3;

		static Globals() {
			ProgramBuild = "Version " +
				Assembly.GetExecutingAssembly().GetName().Version.Major +
				"." +
				Assembly.GetExecutingAssembly().GetName().Version.Minor +
				" [Build " +
				Assembly.GetExecutingAssembly().GetName().Version.Build +
				"]";

			ProgramRevision =
				Assembly.GetExecutingAssembly().GetName().Version.Major +
				"." +
				Assembly.GetExecutingAssembly().GetName().Version.Minor +
				"." +
				Assembly.GetExecutingAssembly().GetName().Version.Build +
				"." +
				Assembly.GetExecutingAssembly().GetName().Version.Revision;

			// With a revision of 123 this gives (2000000 + 123) * 10 = 20001230, and Settings
			// passes it to the CH it creates.
			ProgramVersionStamp = (2000000 + (uint) Assembly.GetExecutingAssembly().GetName().Version.Revision) * 10;

			WindowTitle = Assembly.GetExecutingAssembly().GetName().Name;

			Startup = true;
			StartMinimized=false;

			// application constants
			_Copyright = (AssemblyCopyrightAttribute) Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof ( AssemblyCopyrightAttribute ));
			// The assembly must carry company and product attributes, because AppDataFolder
			// dereferences both and the constructor throws if either is missing.
			_Company   = (AssemblyCompanyAttribute)   Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof ( AssemblyCompanyAttribute   ));
			_ProgramName = (AssemblyProductAttribute) Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof ( AssemblyProductAttribute ));

			// Ends with a backslash, so callers can append a bare file name to it.
			AppDataFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
				"\\" +
				_Company.Company +
				"\\" +
				_ProgramName.Product +
				"\\";
			SettingsFile = AppDataFolder + "\\Settings.xml";

			// application declarations
			Settings = new Settings();

			StatusStringNetwork1 = string.Empty;
			StatusStringNetwork2 = string.Empty;
			StatusStringNetwork3 = string.Empty;

			// Five dash placeholders separated by '|', which split into five ArmElements entries.
			ArmStatus = "-|-|-|-|-";
			ArmElements = ArmStatus.Split('|');

			LastDaysLeft = string.Empty;

			FeedException = null;
			quakes = new ArrayList();
			quakeCount = 0;

			tsunamis = new ArrayList();
			pubDate = DateTime.MinValue;

			networkCheckFailed = false;
		}

	}
}
