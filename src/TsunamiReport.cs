using System;

namespace Earthquakes{
	///<Summary>
	/// RSS feed reader for tsunami reports.
	///</Summary>
	public class TsunamiReport{
		public string Title;
		public string Link;
		public string TText;
		public string Lat;
		public string Lon;
		public string TClass;
		public string Magnitude;
		public DateTime pubDate;
	}
}
