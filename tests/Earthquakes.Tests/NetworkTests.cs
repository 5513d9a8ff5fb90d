/*
 * Checks the network and licence status shown at start and that the Register dialog reports a
 * refused key. It also checks how etch.decodeCH updates the shared etch.chstruct from
 * pipe-separated answers.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ETCH;
using Xunit;

namespace Earthquakes.Tests
{
	public class NetworkTests
	{
		[Fact]
		public void StartShowsTheNetworkAndAnUnregisteredLicence()
		{
			using (QMap map = TestFeeds.StartMap(TestFeeds.Quakes("network.xml")))
			{
				// Either text passes, so the test does not depend on the machine having a
				// connection.
				Assert.Contains(map.toolStripStatusLabel_network.Text, new[] { "Connected", "Not connected" });
				// ArmStatus holds five pipe-separated fields, and the fourth reads DEFAULT while
				// nothing is registered.
				string[] arm = Globals.ArmStatus.Split('|');
				Assert.Equal(5, arm.Length);
				Assert.Equal("DEFAULT", arm[3]);
			}
		}

		[Fact]
		public void RegisterRefusesTheKey()
		{
			using (AboutBox register = new AboutBox(true))
			{
				register.Show();
				register.Controls.Find("textBox_name", false)[0].Text = "Jane Doe";
				register.Controls.Find("textBox_key", false)[0].Text = "ABCD-1234";
				((Button) register.Controls.Find("button_register", false)[0]).PerformClick();
				Assert.Contains(register.Controls.Cast<Control>(), c => c.Text == "The key was refused.");
			}
		}

		[Fact]
		public void UpdateAnswerSetsTheNextCheckAndOthersChangeNothing()
		{
			etch update = new etch("Earthquakes", "-|-|-|DEFAULT|-", new CH(20000000));
			Assert.True(update.etchTime());

			update.decodeCH("ETCH|20000000|3600|No news|http://www.vendor.example/notice.htm", 2);
			Assert.InRange((long) etch.chstruct.LastCH, DateTime.Now.Ticks - TimeSpan.TicksPerMinute, DateTime.Now.Ticks);
			// 3600 seconds become 3600 × 10,000,000 = 36,000,000,000 ticks.
			Assert.Equal(3600ul * (ulong) TimeSpan.TicksPerSecond, etch.chstruct.CheckTime);
			Assert.Equal("No news", etch.chstruct.Message);
			Assert.Equal("http://www.vendor.example/notice.htm", etch.chstruct.URL);
			Assert.Equal(20000000ul, etch.chstruct.DocumentDate);
			// Once an answer is stored the next check is not yet due, so etchTime turns false.
			Assert.False(update.etchTime());

			ulong last = etch.chstruct.LastCH;
			// An answer whose first field is not ETCH leaves every stored value alone.
			update.decodeCH("BUSY|20261214|1|Other|http://x", 2);
			Assert.Equal(last, etch.chstruct.LastCH);
			Assert.Equal("No news", etch.chstruct.Message);
		}
	}
}
