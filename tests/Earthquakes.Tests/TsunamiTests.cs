/*
 * Tests reading the tsunami report feeds into Globals.tsunamis and the past-day summary in the
 * status bar. It also tests the age bands of ClassifyTsunami.
 */
using System;
using System.Globalization;
using System.Linq;
using Xunit;

namespace Earthquakes.Tests
{
	public class TsunamiTests
	{
		[Fact]
		public void StartReadsTheTsunamiFeedsAndShowsThePastDay()
		{
			string recent = DateTime.UtcNow.AddMinutes(-30).ToString("r");
			string westCoast = TestFeeds.Quakes("westcoast.xml", TestFeeds.Tsunami("Sat, 18 Jul 2015 08:46:18 EDT", "7.5", "Old"), TestFeeds.Tsunami(recent, "6.1", "Recent"));
			// The middle item's magnitude is not a number, so it is dropped while the items around
			// it are kept.
			string pacific = TestFeeds.Quakes("pacific.xml", TestFeeds.Tsunami(recent, "5.0", "Before"), TestFeeds.Tsunami(recent, "strong", "Bad"), TestFeeds.Tsunami(recent, "5.0", "After"));
			string hawaii = TestFeeds.Quakes("hawaii.xml", TestFeeds.Tsunami("Sun, 19 Jul 2015 10:00:00 GMT", "4.0", "Hawaii"));
			using (QMap map = TestFeeds.StartMap(TestFeeds.Quakes("tsunamimap.xml")))
			{
				Globals.Settings.TsunamiReport_WestCoast = westCoast;
				Globals.Settings.TsunamiReport_Pacific = pacific;
				Globals.Settings.TsunamiReport_Hawaii = hawaii;
				map.RefreshFeeds();

				// Reports keep feed order, and the feeds are read in West Coast, Pacific, Hawaii
				// order.
				Assert.Equal(new[] { "Old", "Recent", "Before", "After", "Hawaii" }, Globals.tsunamis.ToArray().Select(t => ((Tsunami) t).Title));
				Tsunami old = (Tsunami) Globals.tsunamis[0];
				// The EDT time is read as four hours behind GMT, so it compares equal to the GMT
				// form.
				Assert.Equal(DateTime.Parse("Sat, 18 Jul 2015 12:46:18 GMT", CultureInfo.GetCultureInfo("en-US")), old.Time);
				Assert.Equal(7.5, old.Magnitude);
				Assert.Equal(-20.5f, old.Latitude);
				Assert.Equal(-175.25f, old.Longitude);
				Assert.Equal("Text of Old", old.Text);
				Assert.Equal("http://tsunami/Old", old.Link);
				// Being older than a week, this report falls in pastold.
				Assert.Equal("pastold", old.TClass);

				// Only the three reports from 30 minutes ago count toward the past day.
				Assert.StartsWith("3 tsunami reports in the past day, newest: ", map.toolStripStatusLabel_tsunami.Text);
				Assert.Contains("Text of ", map.toolStripStatusLabel_tsunami.ToolTipText);
				Assert.Contains("latitude -20.5, longitude -175.25", map.toolStripStatusLabel_tsunami.ToolTipText);
			}
		}

		[Fact]
		public void ClassifyTsunamiByAge()
		{
			TsunamiReport report = new TsunamiReport("none");
			report.Lat = report.Lon = report.Magnitude = "0";
			Tsunami t = new Tsunami(report);
			// Each band edge is tested one minute either side: 60 minutes for the hour, 1440 for
			// the day and 10080 for the week.
			foreach (var bound in new[] { Tuple.Create(59.0, "pasthour"), Tuple.Create(61.0, "pastday"), Tuple.Create(1439.0, "pastday"),
				Tuple.Create(1441.0, "pastweek"), Tuple.Create(10079.0, "pastweek"), Tuple.Create(10081.0, "pastold") })
			{
				t.Time = DateTime.Now.AddMinutes(-bound.Item1);
				t.ClassifyTsunami();
				Assert.Equal(bound.Item2, t.TClass);
			}
		}
	}
}
