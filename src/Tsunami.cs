/*
 * Holds one tsunami report copied from a feed reader's current item, with coordinates and
 * magnitude parsed as en-US numbers so the local culture's decimal separator has no effect.
 * ClassifyTsunami later sorts the report time into an age class measured from the current clock.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Xml.XPath;

namespace Earthquakes{
	/// <summary>
	/// Tsunami report entry.
	/// </summary>
	public class Tsunami{
		public float Latitude;
		public float Longitude;
		public double Magnitude;
		public DateTime Time;
		public string Area;
		public string Link;
		public string TClass;
		public string Title;
		public string Text;
		public bool Displayed;
        public Point MainDisplayLocation;
        public Point ZoomDisplayLocation;


        //Built from the current item of a tsunami feed
        public Tsunami(TsunamiReport tf) {
            // Any parse failure is rethrown, so the caller gets no Tsunami for that item.
            try {
                Latitude = float.Parse(tf.Lat, CultureInfo.GetCultureInfo("en-US"));
                Longitude = float.Parse(tf.Lon, CultureInfo.GetCultureInfo("en-US"));
                Text = tf.TText;
                Time = tf.pubDate;
                Title = tf.Title;
                Link = tf.Link;
                TClass = tf.TClass;
                Magnitude = double.Parse(tf.Magnitude, CultureInfo.GetCultureInfo("en-US"));
             }catch (Exception) {
                throw;
            }
        }

        //Modifies TClass based on Time and present time
        internal void ClassifyTsunami(){
            DateTime now = DateTime.Now;
            // Checks run from newest to oldest and each returns, so a report 30 minutes old is
            // "pasthour", and one 3 days old falls through to "pastweek".
            if (this.Time >= now - new TimeSpan(1,0,0)) {
            	this.TClass="pasthour";
                return;
			}
            if (this.Time >= now - new TimeSpan(1,0,0,0)) {
            	this.TClass="pastday";
                return;
			}
            if (this.Time >= now - new TimeSpan(7,0,0,0)) {
            	this.TClass="pastweek";
                return;
			}
			    // Reached only by times more than seven days old.
			    this.TClass="pastold";
        }
	}
}
