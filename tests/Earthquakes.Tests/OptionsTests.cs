/*
 * Drives the Options dialog and its static helpers. OK copies the dialog into Globals.Settings and
 * writes the settings file, while Cancel does neither. Saved settings load back into a fresh
 * Settings, and colours round-trip through a text form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Earthquakes.Tests
{
	public class OptionsTests
	{
		/// <summary>
		/// Searches nested child controls too, since the buttons may sit inside containers.
		/// </summary>
		static void Click(Form form, string button)
		{
			((Button) form.Controls.Find(button, true)[0]).PerformClick();
		}

		[Fact]
		public void OkSavesTheDialogIntoSettingsXmlAndCancelLeavesAll()
		{
			using (QMap map = TestFeeds.StartMap(TestFeeds.Quakes("options.xml")))
			{
				Options options = new Options();
				options.Show();
				((CheckBox) options.Controls.Find("checkBox_weeklies", true)[0]).Checked = true;
				Click(options, "button_cancel");
				Assert.False(Globals.Settings.ShowPastWeek);
				// StartMap deleted the settings file, so its absence proves Cancel wrote nothing.
				Assert.False(File.Exists(Globals.SettingsFile));

				Click(options, "button_ok");
				options.Dispose();
				Assert.True(Globals.Settings.ShowPastWeek);
				// Ticking the weekly box also sets the period to pastweek.
				Assert.Equal("pastweek", Globals.Settings.PeriodToShow);
				Assert.Contains("<ShowPastWeek>true</ShowPastWeek>", File.ReadAllText(Globals.SettingsFile));
			}
		}

		[Fact]
		public void SavedSettingsComeBackAtTheNextStart()
		{
			using (QMap map = TestFeeds.StartMap(TestFeeds.Quakes("saved.xml")))
			{
				Globals.Settings.PenColor1 = Color.FromArgb(255, 10, 20, 30);
				Globals.Settings.PenColor2 = Color.Orange;
				Globals.Settings.BrushOpacity = 100;
				Globals.Settings.CH.CheckTime = 42;
				map.Location = new Point(30, 40);
				Options.SaveSettings();

				// A fresh Settings drops every value set above, so what follows can only come from
				// the file.
				Globals.Settings = new Settings();
				Assert.True(Options.LoadSettings());
				Assert.Equal(Color.FromArgb(255, 10, 20, 30), Globals.Settings.PenColor1);
				Assert.Equal(Color.Orange, Globals.Settings.PenColor2);
				// The brush colour is derived rather than stored: it takes pen colour 1's red,
				// green and blue (10, 20, 30) with BrushOpacity 100 as alpha.
				Assert.Equal(Color.FromArgb(100, 10, 20, 30), Globals.Settings.BrushColor1);
				Assert.Equal(42ul, Globals.Settings.CH.CheckTime);
				// The window position comes from the map's location at save time.
				Assert.Equal(new Point(30, 40), Globals.Settings.State.WindowPosition);
			}
		}

		[Fact]
		public void ColoursKeepTheirNameOrArgbAndBadTextThrows()
		{
			Assert.Equal("NamedColor:Teal", Options.SerializeColor(Color.Teal));
			Assert.Equal("ARGBColor:100:255:0:0", Options.SerializeColor(Color.FromArgb(100, Color.Red)));
			Assert.Equal(Color.FromArgb(100, 255, 0, 0), Options.DeserializeColor("argbcolor:100:255:0:0"));
			// "7:x" yields Color.Empty, whereas the word prefix "Colour" throws. Recognised
			// prefixes match in any case, as "argbcolor" above shows.
			Assert.Equal(Color.Empty, Options.DeserializeColor("7:x"));
			Assert.Throws<ArgumentException>(() => Options.DeserializeColor("Colour:Red"));
			// 256 does not fit a colour component of 0 to 255, so parsing it overflows.
			Assert.Throws<OverflowException>(() => Options.DeserializeColor("ARGBColor:256:0:0:0"));
		}
	}
}
