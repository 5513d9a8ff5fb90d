/*
 * Tests reading the quake feed at start and keeping the old list when both feed addresses fail. It
 * also tests skipping items without an area and the About box text.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using Xunit;

namespace Earthquakes.Tests
{
	public class QuakeMapTests
	{
		[Fact]
		public void StartReadsTheFeedCountsAndDrawsTheQuakes()
		{
			string feed = TestFeeds.Quakes("map.xml", TestFeeds.Quake(5, 5.5, 45, 90, "central Asia"), TestFeeds.Quake(90, 4.0, 0, 0, "gulf of Guinea"));
			using (QMap map = TestFeeds.StartMap(feed))
			{
				Assert.Equal(2, Globals.quakes.Count);
				Assert.StartsWith("2 earthquakes", map.toolStripStatusLabel_quakes.Text);
				// The map image is 1900 × 950 pixels, the size the other tests paint at.
				Assert.Equal(new Size(1900, 950), map.pictureBox.Image.Size);

				Quake q = (Quake) Globals.quakes[0];
				// The area comes from the title after "M 5.5, ", with its first letter raised.
				Assert.Equal("Central Asia", q.Area);
				Assert.Equal(5.5, q.Magnitude);
				using (Bitmap bmp = new Bitmap(1900, 950))
				using (Graphics g = Graphics.FromImage(bmp))
				{
					Quake.DrawQuakeIcons(g, map.pictureBox);
					Assert.True(q.Displayed);
					// Longitude 90 lies three quarters across 1900 pixels, giving x 1425, and
					// latitude 45 gives y 237.5, cut to 237.
					Assert.Equal(new Point(1425, 237), q.MainDisplayLocation);
				}
			}
		}

		[Fact]
		public void FailingFeedKeepsTheQuakesAndShowsTheError()
		{
			string feed = TestFeeds.Quakes("kept.xml", TestFeeds.Quake(5, 5.5, 45, 90, "central Asia"));
			using (QMap map = TestFeeds.StartMap(feed))
			{
				// Kept to prove that a failed refresh leaves the very same list object in place.
				ArrayList before = Globals.quakes;
				Globals.Settings.QFeedUrl = TestFeeds.Write("broken.xml", "<rss><channel><item>");
				// Neither address can be read: one holds truncated XML and the other names no
				// file.
				Globals.Settings.QFeedUrl2 = TestFeeds.Folder + "/missing.xml";
				map.RefreshFeeds();

				Assert.NotNull(Globals.FeedException);
				Assert.Same(before, Globals.quakes);
				// The error shows in the quake status label.
				Assert.Contains("feed error", map.toolStripStatusLabel_quakes.Text);

				// The second address serves when the first fails.
				Globals.Settings.QFeedUrl2 = TestFeeds.Quakes("second.xml", TestFeeds.Quake(1, 3.0, 10, 10, "a"), TestFeeds.Quake(2, 3.0, 10, 11, "b"));
				// With the second address good, the refresh clears FeedException and takes its two
				// quakes.
				map.RefreshFeeds();
				Assert.Null(Globals.FeedException);
				Assert.Equal(2, Globals.quakes.Count);
			}
		}

		[Fact]
		public void QuakeWithoutAreaIsSkippedAndTheQuakesAfterItAreRead()
		{
			ArrayList list = new ArrayList();
			// The middle item's area is a single space, so it is dropped and reading goes on to
			// the third.
			new QFeed(TestFeeds.Quakes("noarea.xml", TestFeeds.Quake(1, 3.0, 10, 10, "a"), TestFeeds.Quake(2, 3.0, 10, 11, " "), TestFeeds.Quake(3, 3.0, 10, 12, "c"))).GetFeed(ref list);
			Assert.Null(Globals.FeedException);
			Assert.Equal(new[] { "A", "C" }, list.ToArray().Select(q => ((Quake) q).Area));
		}

		[Fact]
		public void AboutBoxShowsProductVersionCopyrightAndCompany()
		{
			using (AboutBox about = new AboutBox(false))
			{
				string text = about.Controls[0].Text;
				Assert.Contains("Earthquakes", text);
				Assert.Contains(Globals.ProgramBuild, text);
				Assert.Contains(Globals._Copyright.Copyright, text);
			}
		}
	}
}
