using System;
using System.Collections;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using ETCH;

namespace Earthquakes
{
  /// <summary>
  /// The main window: the world map with the quakes of the feed, refreshed on a timer.
  /// </summary>
  public partial class QMap : Form
  {
    private Mouse mouse = new Mouse(), mouseZoom = new Mouse();
    // The region of Globals.EarthImageZoom that the zoom view shows, in its pixels.
    private Point zoomStart, zoomEnd;
    // The link of the newest quake known, null until the first feed is read.
    private string lastQuakeLink;
    // Started with /minimized the window stays hidden in the tray when it is first shown.
    private bool startHidden = Globals.StartMinimized;
    // Set by Exit, so that closing ends the program instead of hiding it in the tray.
    private bool exiting;

    public QMap()
    {
      InitializeComponent();
      // The start-up checks below reach this form through Globals.
      Globals.MainForm = this;
      Text = notifyIcon.Text = Globals.WindowTitle;
      if (!Globals.Settings.State.WindowPosition.IsEmpty)
      {
        StartPosition = FormStartPosition.Manual;
        Location = Globals.Settings.State.WindowPosition;
      }
      if (!Globals.Settings.State.WindowSize.IsEmpty)
        Size = Globals.Settings.State.WindowSize;
      WindowState = Globals.Settings.State.WindowState;
      try { Globals.EarthImage = new Bitmap(Globals.Settings.EarthImageFile); }
      catch { Globals.EarthImage = pictureBox.InitialImage; }
      try { Globals.EarthImageZoom = new Bitmap(Globals.Settings.EarthImageZoomFile); }
      catch { Globals.EarthImageZoom = pictureBox.InitialImage; }
      SetPensAndMap();
      RefreshFeeds();
      timer_feed.Interval = Globals.Settings.QFeedCheckInterval;
      timer_feed.Enabled = true;
      Globals.Startup = false;
    }

    /// <summary>
    /// Makes the pens and brushes from the settings' colours and sets the current map; the
    /// status update after it redraws.
    /// </summary>
    private void SetPensAndMap()
    {
      Globals.pen0 = new Pen(Globals.Settings.PenColor0);
      Globals.pen1 = new Pen(Globals.Settings.PenColor1);
      Globals.pen2 = new Pen(Globals.Settings.PenColor2);
      Globals.pen3 = new Pen(Globals.Settings.PenColor3);
      Globals.brush0 = new SolidBrush(Globals.Settings.BrushColor0);
      Globals.brush1 = new SolidBrush(Globals.Settings.BrushColor1);
      Globals.brush2 = new SolidBrush(Globals.Settings.BrushColor2);
      Globals.brush3 = new SolidBrush(Globals.Settings.BrushColor3);
      // A 32-bit copy: under Mono a picture box paints nothing while its image is 24-bit RGB.
      pictureBox.Image = new Bitmap(Globals.EarthImage);
      pictureBox.Size = Globals.EarthImage.Size;
    }

    /// <summary>
    /// Checks the network and licence status and the vendor's update notices, then reads the
    /// quake feed, or its second address when the first fails. A failing feed keeps the quakes
    /// read before.
    /// </summary>
    internal void RefreshFeeds()
    {
      if (NetworkHandler.CheckNetworkStatus())
        toolStripStatusLabel_network.ToolTipText = string.Join("\r\n", Globals.StatusStringNetwork1,
          Globals.StatusStringNetwork2, Globals.StatusStringNetwork3).Trim();
      etch update = new etch(Globals._ProgramName.Product, Globals.ArmStatus, Globals.Settings.CH);
      update.ch();
      Globals.Settings.CH = update.CH;

      ArrayList list = new ArrayList();
      new QFeed(Globals.Settings.QFeedUrl).GetFeed(ref list);
      if (Globals.FeedException != null)
      {
        list = new ArrayList();
        new QFeed(Globals.Settings.QFeedUrl2).GetFeed(ref list);
      }
      if (Globals.FeedException == null)
        Globals.quakes = list;
      ShowStatus();
      AlertNewQuake();

      ArrayList reports = new ArrayList();
      foreach (string url in new string[] { Globals.Settings.TsunamiReport_WestCoast, Globals.Settings.TsunamiReport_Pacific,
        Globals.Settings.TsunamiReport_Hawaii, Globals.Settings.TsunamiReport_Indian, Globals.Settings.TsunamiReport_Caribbean })
        new TsunamiReport(url).GetFeed(ref reports);
      Globals.tsunamis = reports;
      ShowTsunamis();
    }

    /// <summary>
    /// Shows how many tsunami reports are from the past day and the newest one, with its text,
    /// magnitude and position in the tooltip.
    /// </summary>
    private void ShowTsunamis()
    {
      int pastDay = 0;
      Tsunami newest = null;
      foreach (Tsunami t in Globals.tsunamis)
      {
        t.ClassifyTsunami();
        if (t.TClass == "pasthour" || t.TClass == "pastday")
          pastDay++;
        if (newest == null || t.Time > newest.Time)
          newest = t;
      }
      toolStripStatusLabel_tsunami.Text = string.Format("{0} tsunami reports in the past day", pastDay);
      toolStripStatusLabel_tsunami.ToolTipText = string.Empty;
      if (newest != null)
      {
        toolStripStatusLabel_tsunami.Text += ", newest: " + newest.Title;
        toolStripStatusLabel_tsunami.ToolTipText = string.Format("{0}\r\nMagnitude {1}, latitude {2}, longitude {3}",
          newest.Text, newest.Magnitude, newest.Latitude, newest.Longitude);
      }
    }

    /// <summary>
    /// Shows the number of quakes of the period set in Options, and the feed's error while it
    /// fails.
    /// </summary>
    private void ShowStatus()
    {
      toolStripStatusLabel_quakes.Text = string.Format("{0} earthquakes, feed of {1}",
        Quake.CountQuakeIcons(Globals.Settings.PeriodToShow), Globals.pubDate);
      if (Globals.FeedException != null)
        toolStripStatusLabel_quakes.Text += " - feed error: " + Globals.FeedException.Message;
      pictureBox.Invalidate();
      pictureBox_zoom.Invalidate();
    }

    /// <summary>
    /// Plays the sound and shows the popup when the feed brings a newest quake that was not the
    /// newest before and that passes the magnitude filter. The first feed only sets what is known.
    /// </summary>
    private void AlertNewQuake()
    {
      Quake last = Quake.LastQuake();
      if (last == null)
        return;
      if (lastQuakeLink != null && last.Link != lastQuakeLink && last.Magnitude >= Globals.Settings.MagnitudeToShow)
      {
        if (Globals.Settings.PlaySound)
        {
          SoundPlayer player = new SoundPlayer(Globals.Settings.SoundFile);
          // Load throws here for a file that can't be read, rather than on the player's thread.
          try { player.Load(); player.Play(); }
          catch (Exception) { }
        }
        if (Globals.Settings.ShowToast || !Visible || WindowState == FormWindowState.Minimized)
          new Toast(last).Show();
      }
      lastQuakeLink = last.Link;
    }

    /// <summary>
    /// The magnitude, area and time of a quake, as the tooltip and the popup show them.
    /// </summary>
    internal static string Details(Quake q)
    {
      return string.Format("M {0:0.0}, {1}\r\n{2}", q.Magnitude, q.Area, q.Time);
    }

    private void timer_feed_Tick(object sender, EventArgs e)
    {
      RefreshFeeds();
    }

    private void pictureBox_Paint(object sender, PaintEventArgs e)
    {
      Quake.DrawQuakeIcons(e.Graphics, pictureBox);
    }

    private void pictureBox_MouseMove(object sender, MouseEventArgs e)
    {
      Mouse m = sender == pictureBox ? mouse : mouseZoom;
      m.X = e.X;
      m.Y = e.Y;
    }

    private void pictureBox_MouseHover(object sender, EventArgs e)
    {
      Mouse m = sender == pictureBox ? mouse : mouseZoom;
      Quake q = sender == pictureBox ? m.PointingAtQuake(pictureBox, Globals.quakes) : m.PointingAtQuakeZ(pictureBox_zoom, Globals.quakes);
      if (q != null)
        toolTip.Show(Details(q), (Control) sender, m.X + 12, m.Y + 12);
      else
        toolTip.Hide((Control) sender);
      m.ResetMouseHoverArgs(sender, e);
    }

    /// <summary>
    /// Centres the zoom view on the clicked point: a quarter of EarthImageZoom's width and
    /// height, kept inside the image.
    /// </summary>
    private void pictureBox_MouseClick(object sender, MouseEventArgs e)
    {
      if (e.Button != MouseButtons.Left)
        return;
      Size zoom = Globals.EarthImageZoom.Size;
      Size region = new Size(zoom.Width / 4, zoom.Height / 4);
      int x = e.X * zoom.Width / Globals.EarthImage.Width - region.Width / 2;
      int y = e.Y * zoom.Height / Globals.EarthImage.Height - region.Height / 2;
      // A start at Point.Empty would draw the quakes as on the main map, so it starts at 1.
      zoomStart = new Point(Math.Max(1, Math.Min(x, zoom.Width - region.Width)), Math.Max(1, Math.Min(y, zoom.Height - region.Height)));
      zoomEnd = zoomStart + region;
      pictureBox_zoom.Visible = true;
      pictureBox_zoom.Invalidate();
    }

    private void pictureBox_zoom_Paint(object sender, PaintEventArgs e)
    {
      e.Graphics.DrawImage(Globals.EarthImageZoom, new Rectangle(Point.Empty, pictureBox_zoom.Size),
        new Rectangle(zoomStart, new Size(zoomEnd.X - zoomStart.X, zoomEnd.Y - zoomStart.Y)), GraphicsUnit.Pixel);
      Quake.DrawQuakeIcons(e.Graphics, pictureBox_zoom, zoomStart, zoomEnd, Globals.EarthImageZoom.Size);
    }

    private void toolStripMenuItem_options_Click(object sender, EventArgs e)
    {
      new Options().ShowDialog();
      SetPensAndMap();
      ShowStatus();
    }

    private void toolStripMenuItem_about_Click(object sender, EventArgs e)
    {
      new AboutBox(false).ShowDialog();
    }

    private void toolStripMenuItem_register_Click(object sender, EventArgs e)
    {
      new AboutBox(true).ShowDialog();
    }

    private void toolStripMenuItem_exit_Click(object sender, EventArgs e)
    {
      exiting = true;
      Close();
    }

    /// <summary>
    /// Started with /minimized, the first show only makes the window's handle, so that the tray
    /// can open it and Exit can end the program.
    /// </summary>
    protected override void SetVisibleCore(bool value)
    {
      if (startHidden)
      {
        startHidden = false;
        CreateHandle();
        value = false;
      }
      base.SetVisibleCore(value);
    }

    private void notifyIcon_Open(object sender, EventArgs e)
    {
      Show();
      if (WindowState == FormWindowState.Minimized)
        WindowState = FormWindowState.Normal;
      Activate();
    }

    private void QMap_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (!exiting && e.CloseReason == CloseReason.UserClosing && Globals.Settings.MinimizeWhenClosed)
      {
        e.Cancel = true;
        Hide();
      }
    }

    private void QMap_FormClosed(object sender, FormClosedEventArgs e)
    {
      Options.SaveSettings();
      notifyIcon.Visible = false;
    }
  }
}
