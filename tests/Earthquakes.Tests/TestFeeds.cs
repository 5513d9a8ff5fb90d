/*
 * Writes small RSS files into a temp folder and returns their paths, which the tests use as feed
 * addresses, and starts QMap on them with fresh default settings. Every helper shares Folder, so
 * files with the same name overwrite each other across tests.
 */
using System;
using System.Globalization;
using System.IO;

namespace Earthquakes.Tests
{
	/// <summary>
	/// Local feed files in the shape of the USGS feed, and the main window started on them.
	/// </summary>
	static class TestFeeds
	{
		public static readonly string Folder = Path.Combine(Path.GetTempPath(), "earthquakes-tests");

		public static string Write(string name, string content)
		{
			// Creating a folder that already exists does nothing, so every call can make sure it
			// is there.
			Directory.CreateDirectory(Folder);
			string path = Path.Combine(Folder, name);
			File.WriteAllText(path, content);
			return path;
		}

		public static string Quakes(string name, params string[] items)
		{
			// With no items this writes a channel with no entries, which several tests use as an
			// empty feed.
			return Write(name, "<?xml version=\"1.0\"?><rss version=\"2.0\" xmlns:geo=\"http://www.w3.org/2003/01/geo/wgs84_pos#\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\">" +
				"<channel><title>test</title><pubDate>Mon, 14 Dec 2026 17:30:00 GMT</pubDate>" + string.Concat(items) + "</channel></rss>");
		}

		public static string Tsunami(string pubDate, string magnitude, string title)
		{
			// Latitude and longitude are fixed, and the magnitude is passed as text so a test can
			// put a non-number in.
			return "<item><title>" + title + "</title><link>http://tsunami/" + title + "</link><description>Text of " + title + "</description>" +
				"<pubDate>" + pubDate + "</pubDate><geo:lat>-20.5</geo:lat><geo:long>-175.25</geo:long><magnitude>" + magnitude + "</magnitude></item>";
		}

		public static string Quake(double minutesAgo, double magnitude, double lat, double lon, string area)
		{
			// The invariant culture keeps the decimal point a dot whatever the machine's locale,
			// and the item's time goes into the description in RFC 1123 form.
			return string.Format(CultureInfo.InvariantCulture,
				"<item><title>M {1:0.0}, {4}</title><link>http://quake/{1}/{2}/{3}</link><description>{0:r}</description>" +
				"<geo:lat>{2}</geo:lat><geo:long>{3}</geo:long><dc:subject>pastday</dc:subject></item>",
				DateTime.UtcNow.AddMinutes(-minutesAgo), magnitude, lat, lon, area);
		}

		/// <summary>
		/// Starts the main window as Program.Main does, with default settings kept in the test
		/// folder and both quake feeds read from the given file.
		/// </summary>
		public static QMap StartMap(string feed, State state = null)
		{
			Globals.SettingsFile = Path.Combine(Folder, "Settings.xml");
			// Deleting the file first means every test starts with no saved settings.
			File.Delete(Globals.SettingsFile);
			Globals.Settings = new Settings();
			Globals.Startup = true;
			Options.LoadSettings();
			Globals.Settings.State = state ?? Globals.Settings.State;
			// Both quake addresses get the same file, so the second serves nothing different
			// unless a test changes it.
			Globals.Settings.QFeedUrl = Globals.Settings.QFeedUrl2 = feed;
			// All five tsunami reports point at none.xml, which no helper writes, so a test sees
			// only the tsunami feeds it sets itself.
			Globals.Settings.TsunamiReport_WestCoast = Globals.Settings.TsunamiReport_Pacific = Globals.Settings.TsunamiReport_Hawaii =
				Globals.Settings.TsunamiReport_Indian = Globals.Settings.TsunamiReport_Caribbean = Path.Combine(Folder, "none.xml");
			return new QMap();
		}
	}
}
