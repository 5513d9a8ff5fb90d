using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.XPath;

namespace Earthquakes{
	///<Summary>
	/// RSS feed reader. Contains specific parsing logic for
	/// USGS RSS earthquake feed.
	///</Summary>
	public class QFeed{
		private string feedUrl = string.Empty;
		private string feedXPath = "/rss/channel/item";
		private string channelXPath = "/rss/channel";
		private string rssTitle = "title";
		private string rssLink = "link";
		private string rssTime = "description";
		private string rssLat = "geo:lat";
		private string rssLon = "geo:long";
		private string rssClass = "dc:subject";
		private string rssPubDate = "pubDate";
		
		public string Title;
		public string Link;
		public string Time;
		public string Lat;
		public string Lon;
		public string TClass;
		
		///<Summary>
		/// USGS feed initializer
		///</Summary>
		///<param name="URL">URL of USGS RSS feed</param>
		public QFeed(string URL) {
			feedUrl = URL;
		}

		///<Summary>
		/// Populate quake list with items from an RSS feed
		///</Summary>
		///<param name="qlist">ArrayList pointer</param>
		public void GetFeed(ref ArrayList qlist){
			Globals.FeedException = null;
			try{
				XmlReaderSettings settings = new XmlReaderSettings();
				settings.DtdProcessing = DtdProcessing.Ignore;
				XPathDocument doc;
				using(XmlReader reader = XmlReader.Create(this.feedUrl, settings)){
					doc = new XPathDocument(reader);
				}
	
				//Select channel data and loop through it
				XPathNavigator nav = doc.CreateNavigator();
				// The channel pass runs first so the publication time is set before any item is
				// read; the channel itself has no geo:lat, so it adds no quake.
				XPathNodeIterator chlst = nav.Select(this.channelXPath);
				while (chlst.MoveNext()){
					ProcessNode(chlst.Current,ref qlist);
				}
				
				//Select items and loop through them
				XPathNodeIterator fdlst = nav.Select(this.feedXPath);
				while(fdlst.MoveNext()){
					ProcessNode(fdlst.Current,ref qlist);
				}
			}catch(Exception ex){
				// Any download or XML failure lands here instead of being thrown; quakes added
				// before the failure stay in the list.
				Globals.FeedException = ex;
			}
		}

		private void ProcessNode(XPathNavigator lstNav,ref ArrayList qlist){
			XPathNodeIterator itm = lstNav.SelectDescendants(XPathNodeType.Element,false);
			string nodeName = lstNav.Name;
			// Only Lat is cleared per node, so an item without a title, link or longitude keeps
			// the value left by the previous node.
			this.Lat = string.Empty;
			
			while(itm.MoveNext()){
				string lname = itm.Current.Name;
				
				//Process title node
				if(lname.ToUpper()==this.rssTitle.ToUpper()){
					this.Title = itm.Current.Value;
				}
	
				//Process link node
				if(lname.ToUpper()==this.rssLink.ToUpper()){
					this.Link = itm.Current.Value;				
				}
				
				//Process description node
				if(lname.ToUpper()==this.rssTime.ToUpper()){
					this.Time = itm.Current.Value;				
				}
				
				//Process latitude node
				if(lname.ToUpper()==this.rssLat.ToUpper()){
					this.Lat = itm.Current.Value;				
				}
	
				//Process longitude node
				if(lname.ToUpper()==this.rssLon.ToUpper()){
					this.Lon = itm.Current.Value;				
				}
				
				//Process quake past node				
				if(lname.ToUpper()==this.rssClass.ToUpper()){
					// Subjects without "past" are ignored, so TClass keeps its earlier value.
					if(itm.Current.Value.ToLowerInvariant().IndexOf("past")!=-1){this.TClass = itm.Current.Value;}
				}
				
				//Process publication time for top node
				//(useful for server's feed)
				if(nodeName == "channel" && lname.ToUpper()==this.rssPubDate.ToUpper()){
					//Example of a date: Sat, 18 Jul 2015 18:46:18 +0000
					Globals.pubDate = RSSDateParse(itm.Current.Value);
					
					//Current and subsequent nodes are of no
					//use; break the loop.
					break;
				}
			}	
			
			//Add eligible quakes to list
			if(this.Lat!=string.Empty){
				// The Quake is built from this shared reader, so it must copy the fields it needs
				// before the next node overwrites them. An item that does not parse is skipped, so
				// the items after it are still read.
				try{ qlist.Add(new Quake(this)); }
				catch(Exception){}
			}
		}
		
		internal static DateTime RSSDateParse(string s){
			//Converts a date of the following format to System.DateTime:
			//Sat, 18 Jul 2015 18:46:18 +0000
			if(s==string.Empty){return DateTime.MinValue;}
			
			//DateTime.Parse() cannot handle time zones
			//Example: EDT = UTC -4 hours
			string tzs = s.Substring(s.LastIndexOf(' ')+1);
			// The zone token is swapped for GMT, so the clock time parses as GMT and comes back in
			// local time; the zone's offset below then gives the local time of the report.
			string ss = s.Substring(0,s.LastIndexOf(' ')) + " GMT";
			
			DateTime res = DateTime.Parse(ss,CultureInfo.GetCultureInfo("en-US"));
			double dif = 0;
			// An unlisted token such as "+0000" leaves dif at zero, so numeric offsets are treated
			// as UTC.
			switch(tzs){
				case "UT":
				case "GMT":
					break;
				case "EDT":
					dif = -4;
					break;
				case "EST":
				case "CDT":
					dif = -5;
					break;
				case "CST":
				case "MDT":
					dif = -6;
					break;
				case "MST":
				case "PDT":
					dif = -7;
					break;
				case "PST":
					dif = -8;
					break;
			}

			//Adjust for the zone's offset from UTC
			return res.AddHours(-dif);
		}
	}
}
