/*
 * Holds the user settings as plain public fields that XmlSerializer writes and reads. Field
 * initializers supply the defaults and run whenever an instance is created, so any element missing
 * from a saved file keeps its default. Color fields are excluded from XML, and the X-prefixed
 * string fields exist to carry them. Default file paths are built from Globals.AppDataFolder,
 * which Globals sets before it creates the Settings instance. Window and tile layout live in the
 * nested State object.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using ETCH;

namespace Earthquakes
{
	public class Settings
	{
		public bool UseSeasonalMaps;
		public bool ShowPastWeek;
		public bool StartMinimized;
		public bool AutoStartup;
		public bool AlwaysOnTop;

		public string QFeedUrl = "http://earthquake.usgs.gov/recenteqsww/catalogs/eqs7day-M2.5.xml";
		public string QFeedUrl2 = "http://earthquake.usgs.gov/earthquakes/catalogs/eqs7day-M2.5.xml";
		public int QFeedCheckInterval = 60000;	// 1 minute

		public string TsunamiReport_WestCoast = "http://wcatwc.arh.noaa.gov/rss/tsunamirss.xml";
		public string TsunamiReport_Pacific = "http://www.prh.noaa.gov/ptwc/feeds/ptwc_rss_pacific.xml";
		public string TsunamiReport_Hawaii = "http://www.prh.noaa.gov/ptwc/feeds/ptwc_rss_hawaii.xml";
		public string TsunamiReport_Indian = "http://www.prh.noaa.gov/ptwc/feeds/ptwc_rss_indian.xml";
		public string TsunamiReport_Caribbean = "http://www.prh.noaa.gov/ptwc/feeds/ptwc_rss_caribe.xml";

		public string EarthImageFile = Globals.AppDataFolder + "\\world.200407.3x1900x950.jpg";
		public string EarthImageZoomFile = Globals.AppDataFolder + "\\world.200407.3x1900x950.jpg";
		/// <summary>
		/// AppDataFolder already ends with a backslash, so the file name is appended directly.
		/// </summary>
		public string VENodeImageFile = Globals.AppDataFolder + "venode.gif";
		public int VEMapZoom = 8;
		public string VEMapStyle = "a";

		public bool DrawCircles = true;
		public int CircleMultiplier = 10;
		public int ToastMultiplier = 3;
		public bool MinimizeWhenClosed = true;

		public bool PlaySound = true;
		public string SoundFile = Globals.AppDataFolder + "\\beeps.wav";
		public bool ShowToast = true;

		/// <summary>
		/// Compared with &gt;= against each quake's double magnitude, so a value of 2 shows
		/// magnitude 2.0 and above.
		/// </summary>
		public int MagnitudeToShow = 2;
		public string PeriodToShow = "day"; // day, week, 2.5m, all

		public int BrushOpacity = 64;
		[XmlIgnore]
		public Color PenColor0 = Color.FromArgb(255, Color.Red);
		[XmlIgnore]
		public Color PenColor1 = Color.FromArgb(255, Color.Red);
		[XmlIgnore]
		public Color PenColor2 = Color.FromArgb(255, Color.Yellow);
		[XmlIgnore]
		public Color PenColor3 = Color.FromArgb(255, Color.Teal);
		[XmlIgnore]
		public Color BrushColor0;
		[XmlIgnore]
		public Color BrushColor1;
		[XmlIgnore]
		public Color BrushColor2;
		[XmlIgnore]
		public Color BrushColor3;

		// only used for serialization
		public string XPenColor0;
		public string XPenColor1;
		public string XPenColor2;
		public string XPenColor3;
		public string XBrushColor0;
		public string XBrushColor1;
		public string XBrushColor2;
		public string XBrushColor3;

		public bool FirstRun = true;

		public State State = new State();
		/// <summary>
		/// Built from Globals.ProgramVersionStamp, which Globals computes before constructing
		/// Settings.
		/// </summary>
		public CH CH = new CH(Globals.ProgramVersionStamp);

		public bool TrialVersion = true;
	}

	/// <summary>
	/// Stores window and tile placement, where Point.Empty and Size.Empty are what a fresh instance
	/// holds until real values are stored.
	/// </summary>
	public class State
	{
		public bool RegisterActive;
		public FormWindowState WindowState;
		public bool FirstRun = true;

		public Point WindowPosition = Point.Empty;
		public Size WindowSize = Size.Empty;

		public Point TilePosition = Point.Empty;
		public Size TileSize = Size.Empty;

		public bool NoConfirmClose, NoConfirmMinimize;
		public bool ActiveUserSession = true;
	}
}
