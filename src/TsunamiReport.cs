using System;
using System.Collections;
using System.Xml;
using System.Xml.XPath;

namespace Earthquakes{
	///<Summary>
	/// RSS feed reader for the tsunami reports of a warning centre.
	///</Summary>
	public class TsunamiReport{
		private string feedUrl = string.Empty;
		private string feedXPath = "/rss/channel/item";
		private string rssTitle = "title";
		private string rssLink = "link";
		private string rssText = "description";
		private string rssDate = "pubDate";
		private string rssLat = "geo:lat";
		private string rssLon = "geo:long";
		private string rssMagnitude = "magnitude";

		public string Title;
		public string Link;
		public string TText;
		public string Lat;
		public string Lon;
		public string TClass;
		public string Magnitude;
		public DateTime pubDate;
		public Exception FeedException;

		///<Summary>
		/// Tsunami feed initializer
		///</Summary>
		///<param name="URL">URL of the tsunami RSS feed</param>
		public TsunamiReport(string URL) {
			feedUrl = URL;
		}

		///<Summary>
		/// Adds a Tsunami to the list for each item of the feed that has a position and parses. A
		/// download or XML failure is kept in FeedException; the reports added before it stay in
		/// the list.
		///</Summary>
		public void GetFeed(ref ArrayList tlist){
			FeedException = null;
			try{
				XmlReaderSettings settings = new XmlReaderSettings();
				settings.DtdProcessing = DtdProcessing.Ignore;
				XPathDocument doc;
				using(XmlReader reader = XmlReader.Create(this.feedUrl, settings)){
					doc = new XPathDocument(reader);
				}
				XPathNodeIterator fdlst = doc.CreateNavigator().Select(this.feedXPath);
				while(fdlst.MoveNext()){
					ProcessNode(fdlst.Current, ref tlist);
				}
			}catch(Exception ex){
				FeedException = ex;
			}
		}

		private void ProcessNode(XPathNavigator lstNav, ref ArrayList tlist){
			XPathNodeIterator itm = lstNav.SelectDescendants(XPathNodeType.Element, false);
			this.Title = this.Link = this.TText = this.Lat = this.Lon = this.Magnitude = string.Empty;
			this.pubDate = DateTime.MinValue;

			while(itm.MoveNext()){
				string lname = itm.Current.Name.ToUpper();
				string value = itm.Current.Value;
				if(lname == this.rssTitle.ToUpper()){ this.Title = value; }
				if(lname == this.rssLink.ToUpper()){ this.Link = value; }
				if(lname == this.rssText.ToUpper()){ this.TText = value; }
				if(lname == this.rssDate.ToUpper()){ this.pubDate = QFeed.RSSDateParse(value); }
				if(lname == this.rssLat.ToUpper()){ this.Lat = value; }
				if(lname == this.rssLon.ToUpper()){ this.Lon = value; }
				if(lname == this.rssMagnitude.ToUpper()){ this.Magnitude = value; }
			}

			//Add reports with a position to list; one that does not parse is skipped
			if(this.Lat != string.Empty){
				try{ tlist.Add(new Tsunami(this)); }
				catch(Exception){}
			}
		}
	}
}
