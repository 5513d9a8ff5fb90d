/*
 * Tests what closing the main window does under MinimizeWhenClosed, along with the tray's Open and
 * the menu's Exit. It also tests the window place restored from a saved State at start.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Earthquakes.Tests
{
	public class TrayTests
	{
		[Fact]
		public void ClosingHidesToTheTrayOrEndsAsOptionsSay()
		{
			using (QMap map = TestFeeds.StartMap(TestFeeds.Quakes("close.xml")))
			{
				map.Show();
				Globals.Settings.MinimizeWhenClosed = true;
				// With MinimizeWhenClosed on, Close hides the window and keeps it alive in the
				// tray.
				map.Close();
				Assert.False(map.Visible);
				Assert.False(map.IsDisposed);

				map.contextMenuStrip_tray.Items.Find("toolStripMenuItem_trayOpen", false)[0].PerformClick();
				Assert.True(map.Visible);

				Globals.Settings.MinimizeWhenClosed = false;
				map.Close();
				// Closing for real disposes the window and writes the settings file.
				Assert.True(map.IsDisposed);
				Assert.True(File.Exists(Globals.SettingsFile));
			}
			using (QMap map = TestFeeds.StartMap(TestFeeds.Quakes("exit.xml")))
			{
				map.Show();
				Globals.Settings.MinimizeWhenClosed = true;
				((ToolStripMenuItem) map.MainMenuStrip.Items.Find("toolStripMenuItem_exit", false)[0]).PerformClick();
				Assert.True(map.IsDisposed);
			}
		}

		[Fact]
		public void StartTakesTheSavedPlaceOrStaysInTheTray()
		{
			State state = new State();
			state.WindowPosition = new Point(30, 40);
			state.WindowSize = new Size(700, 400);
			state.WindowState = FormWindowState.Maximized;
			Globals.StartMinimized = true;
			try
			{
				using (QMap map = TestFeeds.StartMap(TestFeeds.Quakes("place.xml"), state))
				{
					Assert.Equal(new Point(30, 40), map.Location);
					Assert.Equal(new Size(700, 400), map.Size);
					Assert.Equal(FormWindowState.Maximized, map.WindowState);
					map.Show();
					// With StartMinimized set, Show leaves the window hidden.
					Assert.False(map.Visible);
				}
			}
			finally
			{
				// StartMinimized is a static shared by every test, so it is reset even when an
				// assertion fails.
				Globals.StartMinimized = false;
			}
		}
	}
}
