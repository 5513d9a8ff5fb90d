/*
 * Hit-tests the mouse position against plotted quakes and re-arms Windows hover tracking. The
 * caller stores the pointer position in X and Y. PointingAtQuake or PointingAtQuakeZ then finds
 * the first displayed quake whose main-map or zoom-map location lies within the distance.
 * ResetMouseHoverArgs has an event-handler signature and asks user32 for another hover
 * notification on the sender control.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Runtime.InteropServices;


namespace Earthquakes
{
	/// <summary>
	/// Finds the quake under the mouse pointer and resets hover tracking.
	/// </summary>
	public class Mouse
	{
		/// <summary>
		/// Mirrors the Win32 TRACKMOUSEEVENT layout passed to TrackMouseEvent, so the field order
		/// must stay as it is.
		/// </summary>
		public struct TRACKMOUSEEVENT 
		{
			public uint cbSize;
			public uint dwFlags; 
			public IntPtr hwndTrack; 
			public uint dwHoverTime; 
		}
		
		[DllImport("user32")] 
		public static extern bool TrackMouseEvent(ref TRACKMOUSEEVENT lpEventTrack); 

		private static uint TME_HOVER     = 0x00000001;
		private static uint TME_LEAVE	    = 0x00000002;
		private static uint TME_QUERY     = 0x40000000;
		private static uint TME_CANCEL    = 0x80000000;
		private static uint HOVER_DEFAULT = 0xFFFFFFFF;

		public int X;
		public int Y;

		public Mouse()
		{
		}

		public Quake PointingAtQuake(PictureBox pictureBox, ArrayList quakes)
		{
			return PointingAtQuake(pictureBox, quakes, 8);
		}

		/// <summary>
		/// Uses a box test with exclusive bounds: with distance 8, a quake at (100,50) matches X
		/// from 93 to 107 and Y from 43 to 57. The first match in list order wins, and the method
		/// returns null if none match.
		/// </summary>
		public Quake PointingAtQuake(PictureBox pictureBox, ArrayList quakes, int distance)
		{
			foreach (Quake q in quakes)
			{
				if(q.Displayed  &&
					X > q.MainDisplayLocation.X - distance &&
					X < q.MainDisplayLocation.X + distance &&
					Y > q.MainDisplayLocation.Y - distance &&
					Y < q.MainDisplayLocation.Y + distance)
				{
					return q;
				}
			}
			return null;			
		}

		public Quake PointingAtQuakeZ(PictureBox pictureBox, ArrayList quakes)
		{
			return PointingAtQuakeZ(pictureBox, quakes, 8);
		}

		/// <summary>
		/// Runs the same box test against the zoom-view location.
		/// </summary>
		public Quake PointingAtQuakeZ(PictureBox pictureBox, ArrayList quakes, int distance)
		{
			foreach (Quake q in quakes)
			{
				if(q.Displayed  &&
					X > q.ZoomDisplayLocation.X - distance &&
					X < q.ZoomDisplayLocation.X + distance &&
					Y > q.ZoomDisplayLocation.Y - distance &&
					Y < q.ZoomDisplayLocation.Y + distance)
				{
					return q;
				}
			}
			return null;			
		}

		public void ResetMouseHoverArgs(object sender, System.EventArgs e)
		{
			TRACKMOUSEEVENT tme = new TRACKMOUSEEVENT();
			// sender must be a Control, or the cast throws.
			tme.hwndTrack  = ((Control)sender).Handle;
			tme.dwFlags    = TME_HOVER;
			tme.dwHoverTime = HOVER_DEFAULT;
			// cbSize is set from the marshalled struct size, which the API requires.
			tme.cbSize = (uint)Marshal.SizeOf(tme);
			// Hover tracking stops after each hover notification, so this call re-arms it for the
			// next one.
			TrackMouseEvent(ref tme);
		}
	}
}
