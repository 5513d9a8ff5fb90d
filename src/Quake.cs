/*
 * Represents one earthquake parsed from a feed entry and draws the global quake list onto an
 * equirectangular world image. Each time counting or drawing runs, ClassifyQuake works out the age
 * bucket again from the current clock, so quakes move from hour to day to week as time passes.
 * DrawQuakeIcons walks Globals.quakes from the last index to the first and projects latitude and
 * longitude to pixels. It picks a pen and brush by age and stores the resulting pixel position
 * back on each quake. The entry FindFirstQuake returns is drawn in pen0 and brush0, and the
 * Globals pens, brushes and Settings must be set before any drawing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.Globalization;

namespace Earthquakes
{
	public class Quake
	{
		public enum MagnitudeClass { Great = 8, Major = 7, Strong = 6, Moderate = 5, Light = 4, Minor = 3, Micro = 0 };

		public float Latitude;
		public float Longitude;
		public double Magnitude;
		public DateTime Time;

		public string Area;
		public string Link;
		public string TClass;

		public bool Displayed;

		public Point MainDisplayLocation;
		public Point ZoomDisplayLocation;

		public Quake() {
			Latitude = 0;
			Longitude = 0;
			Magnitude = 0;
			// Parsed with the en-US culture so the month and day order doesn't depend on the
			// machine's locale.
			Time = DateTime.Parse("1/1/1900", CultureInfo.GetCultureInfo("en-US"));
			Area = "";
			Link = "";
			TClass = "";
			Displayed = false;

			MainDisplayLocation = Point.Empty;
			ZoomDisplayLocation = Point.Empty;
		}

		public Quake(QFeed qf) {
			try
			{
				Latitude = float.Parse(qf.Lat, CultureInfo.GetCultureInfo("en-US"));		// locale independent method to convert
				Longitude = float.Parse(qf.Lon, CultureInfo.GetCultureInfo("en-US"));		// locale independent method to convert
				// The magnitude sits between index 2 and the first comma: for "M 4.5, southern
				// Alaska" this yields "4.5". A title without a comma gives a negative length and
				// throws.
				Magnitude = double.Parse(qf.Title.Substring(2, qf.Title.IndexOf(',') - 2), CultureInfo.GetCultureInfo("en-US"));
				Time = DateTime.Parse(qf.Time, CultureInfo.GetCultureInfo("en-US"));
				Area = qf.Title.Substring(qf.Title.IndexOf(',') + 1).Trim();
				// Capitalizes the first letter, so "southern Alaska" becomes "Southern Alaska". An
				// empty area throws here.
				Area = Area.Substring(0, 1).ToUpper() + Area.Substring(1);
				Link = qf.Link;
				TClass = qf.TClass;
			}
			catch (Exception)
			{
				// Rethrown unchanged, so a feed entry that fails to parse produces no Quake and
				// the caller sees the original exception.
				throw;
			}
		}

		/// <summary>
		/// Reclassifies every quake as it goes. Past-hour and past-day quakes at or above
		/// MagnitudeToShow always count. Older ones count only when the argument is "pastweek",
		/// which is the parameter and not the quake's own TClass.
		/// </summary>
		public static int CountQuakeIcons(string TClass) {
			Globals.quakeCount = 0;

			for (int i = Globals.quakes.Count - 1; Globals.quakes.Count > 0 && i >= 0; i--) {
				Quake q = (Quake) Globals.quakes[i];
				q.ClassifyQuake();

				if (q.TClass == "pasthour" || q.TClass == "pastday") {
					if (q.Magnitude >= Globals.Settings.MagnitudeToShow)
						Globals.quakeCount++;
				} else {
					if (TClass == "pastweek")
						if (q.Magnitude >= Globals.Settings.MagnitudeToShow)
							Globals.quakeCount++;
				}
			}

			return Globals.quakeCount;
		}

		public static Quake LastQuake() {
			if (Globals.quakes.Count >0)
				return (Quake) Globals.quakes[0];

			// Returns null when the list is empty.
			return null;
		}

		public static void DrawLastQuake(Graphics objGraphics, PictureBox pictureBox) {
			// Count = 1 lets only index 0 pass the j < Count filter, so just the first list entry
			// is drawn, at toast size and in full-image coordinates.
			DrawQuakeIcons(objGraphics, pictureBox, Point.Empty, Point.Empty, Size.Empty, 1, Globals.Settings.ToastMultiplier);
		}

		public static void DrawQuakeIcons(Graphics objGraphics, PictureBox pictureBox) {
			// int.MaxValue removes the index limit, so every quake that passes the age and
			// magnitude filters is drawn.
			DrawQuakeIcons(objGraphics, pictureBox, Point.Empty, Point.Empty, Size.Empty, int.MaxValue, Globals.Settings.CircleMultiplier);
		}
		public static void DrawQuakeIcons(Graphics objGraphics, PictureBox pictureBox, Point imageStart, Point imageEnd, Size earthSize) {
			DrawQuakeIcons(objGraphics, pictureBox, imageStart, imageEnd, earthSize, int.MaxValue, Globals.Settings.CircleMultiplier);
		}

		public static void DrawQuakeIcons(Graphics objGraphics, PictureBox pictureBox,
			Point imageStart, Point imageEnd, Size earthSize, int Count, double SizeMultiplier) {
			float qLon=0, qLat=0;
			float offsetX, offsetY, ratioLon, ratioLat;
			float xScale=0, yScale=0;
			Quake q = null;
			Pen drawPen = Globals.pen0;	// draw with this Pen
			Brush fillBrush = Globals.brush0;	// fill with this Brush
			Point point;
			int firstQuake = -1;	// -1=none, 0..n = quake index

			if (Globals.quakes.Count <=0)
				return;

			Globals.quakeCount=0;

			// Without an explicit size, pictureBox.Image must be non-null, because its pixel size
			// becomes the projection size.
			if (earthSize == Size.Empty) {
				earthSize.Width = pictureBox.Image.Width;
				earthSize.Height = pictureBox.Image.Height;
			}

			firstQuake = FindFirstQuake();		// returns -1 if no quake in the list meets the Magnitude criteria

			// Walks from the end of the list to the start, so index 0 is painted last and lands on
			// top.
			for (int j = Globals.quakes.Count - 1; Globals.quakes.Count > 0 && j >= 0; j--) {
				q = (Quake) Globals.quakes[j];
				q.ClassifyQuake();

				// only show past week if global flag to show is true, other show past day and less
				if (q.TClass == "pasthour" || q.TClass == "pastday" || (q.TClass == "pastweek" && Globals.Settings.ShowPastWeek)) {
					// filter on magnitude for display purposes and count to display
					if (j < Count && q.Magnitude >= Globals.Settings.MagnitudeToShow) {
						q.Displayed = true;
						Globals.quakeCount++;

						qLon = q.Longitude;
						qLat = q.Latitude;

						// Equirectangular projection. On a 1900x950 image the offsets are 950 and
						// 475 and both ratios are about 5.28 px per degree, so longitude -120 and
						// latitude 35 map to about (316, 290). Y is subtracted because pixel rows
						// grow downward.
						offsetX = earthSize.Width / 2f;
						offsetY = earthSize.Height / 2f;

						ratioLon = earthSize.Width/2f / 180f;
						ratioLat = earthSize.Height/2f / 90f;

						// zoom information
						if (imageStart != Point.Empty && imageEnd != Point.Empty) {
							// Scales the selected source rectangle up to the picture box. The zoom
							// point also shifts by 8 px before this scaling.
							xScale = pictureBox.Width / ((imageEnd.X - imageStart.X)*1.0F);
							yScale = pictureBox.Height / ((imageEnd.Y - imageStart.Y)*1.0F);
						}

						// The highlight for the first qualifying quake takes precedence over the
						// age colours.
						if (j == firstQuake) {
							drawPen = Globals.pen0;
							fillBrush = Globals.brush0;
						}
						else if (q.TClass == "pasthour") {
							drawPen = Globals.pen1;
							fillBrush = Globals.brush1;
						}
						else if (q.TClass == "pastday") {
							drawPen = Globals.pen2;
							fillBrush = Globals.brush2;
						} else {
							drawPen = Globals.pen3;
							fillBrush = Globals.brush3;
						}

						if (imageStart == Point.Empty) {
							q.MainDisplayLocation.X = (int) (offsetX + (qLon * ratioLon));
							q.MainDisplayLocation.Y = (int) (offsetY - (qLat * ratioLat));
							point = q.MainDisplayLocation;
						} else {
							q.ZoomDisplayLocation.X = (int) (((offsetX + (qLon * ratioLon) - 8) - imageStart.X) * xScale);
							q.ZoomDisplayLocation.Y = (int) (((offsetY - (qLat * ratioLat) - 8) - imageStart.Y) * yScale);
							point = q.ZoomDisplayLocation;
						}

						objGraphics.SmoothingMode = SmoothingMode.AntiAlias;

						if (Globals.Settings.DrawCircles) {
							// The diameter is magnitude times the multiplier: 4.5 * 10 gives 45
							// px, centred by a truncated 22 px offset.
							objGraphics.DrawEllipse(drawPen, point.X - (int)(q.Magnitude*SizeMultiplier/2), point.Y - (int)(q.Magnitude*SizeMultiplier/2), (int)(q.Magnitude*SizeMultiplier), (int)(q.Magnitude*SizeMultiplier));
							objGraphics.DrawEllipse(drawPen, point.X - 1, point.Y - 1, 2, 2);

							objGraphics.FillEllipse(fillBrush, point.X - (int)(q.Magnitude*SizeMultiplier/2), point.Y - (int)(q.Magnitude*SizeMultiplier/2), (int)(q.Magnitude*SizeMultiplier), (int)(q.Magnitude*SizeMultiplier));
							objGraphics.FillEllipse(fillBrush, point.X - 1, point.Y - 1, 2, 2);
						} else {
							objGraphics.DrawEllipse(drawPen, point.X - 2, point.Y - 2, 4, 4);
						}
						// A 4 px dot is filled in both modes, so even small circles stay visible.
						objGraphics.FillEllipse(fillBrush, point.X - 2, point.Y - 2, 4, 4);

						// Skips the line below, so only quakes that were drawn keep Displayed =
						// true.
						continue;
					}
				}
				q.Displayed = false;
			}
		}

		/// <summary>
		/// Returns the lowest index at or above MagnitudeToShow, or -1 when none qualify.
		/// </summary>
		internal static int FindFirstQuake() {
			for (int j = 0; j < Globals.quakes.Count; j++) {
				if (((Quake) Globals.quakes[j]).Magnitude >= Globals.Settings.MagnitudeToShow) {
					return j;
				}
			}
			return -1;
		}

		/// <summary>
		/// Buckets by age against local DateTime.Now: within 1 hour gives "pasthour", within 24
		/// hours "pastday", and anything older, however old, "pastweek". A quake 3 hours old
		/// becomes "pastday".
		/// </summary>
		internal void ClassifyQuake() {
			DateTime dt = DateTime.Now;

			if (Time >= dt.Subtract(new TimeSpan(0, 1, 0, 0)))
				TClass = "pasthour";
			else
				if (Time >= dt.Subtract(new TimeSpan(1, 0, 0, 0)))
					TClass = "pastday";
				else
					TClass = "pastweek";
		}
	}
}
