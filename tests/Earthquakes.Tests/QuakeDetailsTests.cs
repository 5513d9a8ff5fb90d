/*
 * Tests picking the quake under the pointer on the map and on the zoom view, and placing quakes in
 * the zoomed region. It also tests marking the newest quake in the popup box and raising a popup
 * only when a new newest quake arrives. Events go through Raise, so the handlers wired up in QMap
 * run without a visible window and paint into test bitmaps.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Earthquakes.Tests
{
	public class QuakeDetailsTests
	{
		/// <summary>
		/// The first quake, five minutes old at latitude 45 and longitude 90, is the newer one and
		/// comes first in Globals.quakes.
		/// </summary>
		static readonly string TwoQuakes = TestFeeds.Quakes("details.xml", TestFeeds.Quake(5, 5.5, 45, 90, "central Asia"), TestFeeds.Quake(90, 4.0, 0, 0, "gulf of Guinea"));

		/// <summary>
		/// Raises an event of a control as Windows Forms does, through its protected On... method.
		/// </summary>
		static void Raise(Control control, string method, EventArgs e)
		{
			// The method is looked up on Control with non-public instance binding, so the name
			// must match an On... method that Control declares.
			typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
		}

		[Fact]
		public void PointerFindsTheQuakeWithinEightPixels()
		{
			using (QMap map = TestFeeds.StartMap(TwoQuakes))
			using (Bitmap bmp = new Bitmap(1900, 950))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				// Painting at full map size sets each quake's display location, which
				// PointingAtQuake reads.
				Raise(map.pictureBox, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, 1900, 950)));
				Mouse mouse = new Mouse();
				// The quake is drawn at (1425, 237): a pointer 7 pixels right of it and 7 up still
				// hits, but 8 pixels right does not.
				mouse.X = 1425 + 7;
				mouse.Y = 237 - 7;
				Assert.Same(Globals.quakes[0], mouse.PointingAtQuake(map.pictureBox, Globals.quakes));
				mouse.X = 1425 + 8;
				Assert.Null(mouse.PointingAtQuake(map.pictureBox, Globals.quakes));
			}
		}

		[Fact]
		public void ClickShowsTheRegionEnlargedWithItsQuakes()
		{
			using (QMap map = TestFeeds.StartMap(TwoQuakes))
			using (Bitmap bmp = new Bitmap(400, 200))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				// A click on the quake's own position picks the region that the zoom view then
				// paints.
				Raise(map.pictureBox, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1425, 237, 0));
				Raise(map.pictureBox_zoom, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, 400, 200)));

				// The region is 475 x 237 from (1188, 119); the quake at (1425, 237.5), moved up
				// and left by 8, lands at ((1417 - 1188) * 400 / 475, (229.5 - 119) * 200 / 237).
				Quake q = (Quake) Globals.quakes[0];
				Assert.Equal(new Point(192, 93), q.ZoomDisplayLocation);
				Mouse mouse = new Mouse();
				mouse.X = 195;
				mouse.Y = 90;
				// (195, 90) is 3 pixels from (192, 93) on each axis, so it hits.
				Assert.Same(q, mouse.PointingAtQuakeZ(map.pictureBox_zoom, Globals.quakes));

				// A click at the map's corner keeps the region inside the image.
				Raise(map.pictureBox, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1899, 949, 0));
				Raise(map.pictureBox_zoom, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, 400, 200)));
				// Here the region is pushed back to start at (1900 - 475, 950 - 237) = (1425,
				// 713), which puts the quake at (-6, -408), outside the zoom view.
				Assert.Equal(new Point((int) ((1417 - 1425) * (400 / 475f)), (int) ((229.5 - 713) * (200 / 237f))), q.ZoomDisplayLocation);
			}
		}

		[Fact]
		public void PopupMarksOnlyTheNewestQuake()
		{
			using (QMap map = TestFeeds.StartMap(TwoQuakes))
			using (PictureBox box = new PictureBox())
			using (Bitmap bmp = new Bitmap(240, 120))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				box.Image = new Bitmap(240, 120);
				Quake.DrawQuakeIcons(g, map.pictureBox);
				Quake.DrawLastQuake(g, box);
				Assert.True(((Quake) Globals.quakes[0]).Displayed);
				Assert.False(((Quake) Globals.quakes[1]).Displayed);
				// The numbers fit a linear scale on the 240 × 120 box: longitude 90 gives (90 +
				// 180) / 360 × 240 = 180 and latitude 45 gives (90 - 45) / 180 × 120 = 30.
				Assert.Equal(new Point(180, 30), ((Quake) Globals.quakes[0]).MainDisplayLocation);
			}
		}

		[Fact]
		public void AlertFiresForANewNewestQuakeOnce()
		{
			using (QMap map = TestFeeds.StartMap(TwoQuakes))
			{
				// Popups that other tests left open don't count.
				Toast[] before = Application.OpenForms.OfType<Toast>().ToArray();
				Globals.Settings.PlaySound = false;
				// The feed is the same one read at start, so its newest quake is not new and no
				// popup opens.
				map.RefreshFeeds();
				Assert.Empty(Application.OpenForms.OfType<Toast>().Except(before));

				Globals.Settings.QFeedUrl = TestFeeds.Quakes("newer.xml", TestFeeds.Quake(1, 6.1, 19.4, -155.3, "island of Hawaii"), TestFeeds.Quake(5, 5.5, 45, 90, "central Asia"));
				map.RefreshFeeds();
				Toast toast = Application.OpenForms.OfType<Toast>().Except(before).Single();
				// The popup's second control carries the title, with the area's first letter
				// raised.
				Assert.Contains("M 6.1, Island of Hawaii", toast.Controls[1].Text);
				toast.Close();

				// The same newest quake a second time raises nothing.
				map.RefreshFeeds();
				Assert.Empty(Application.OpenForms.OfType<Toast>().Except(before));

				// Without "Always show popup" it shows only while the main window is hidden.
				Globals.Settings.ShowToast = false;
				map.Show();
				Globals.Settings.QFeedUrl = TwoQuakes;
				// The newest quake changes back to the central Asia one, yet no popup opens
				// because the window is shown and ShowToast is off.
				map.RefreshFeeds();
				Assert.Empty(Application.OpenForms.OfType<Toast>().Except(before));
			}
		}
	}
}
