using System;
using System.Drawing;
using System.Windows.Forms;

namespace Earthquakes
{
  /// <summary>
  /// The new-quake popup: a small borderless window near the lower right of the screen with the
  /// newest quake on a small copy of the map. It closes itself after a few seconds or on a click.
  /// </summary>
  public class Toast : Form
  {
    private PictureBox pictureBox = new PictureBox();
    private Timer timer_close = new Timer();

    public Toast(Quake q)
    {
      // A copy of the map at the box's own size, so that image pixels are control pixels.
      pictureBox.Image = new Bitmap(Globals.EarthImage, 240, 120);
      pictureBox.Size = pictureBox.Image.Size;
      pictureBox.Paint += new PaintEventHandler(pictureBox_Paint);
      Label label_quake = new Label();
      label_quake.Location = new Point(4, 122);
      label_quake.Size = new Size(232, 34);
      label_quake.Text = QMap.Details(q);
      Controls.Add(pictureBox);
      Controls.Add(label_quake);
      foreach (Control control in Controls)
        control.Click += new EventHandler(Toast_Close);
      Click += new EventHandler(Toast_Close);

      ClientSize = new Size(240, 158);
      FormBorderStyle = FormBorderStyle.None;
      ShowInTaskbar = false;
      TopMost = true;
      StartPosition = FormStartPosition.Manual;
      Rectangle area = Screen.PrimaryScreen.WorkingArea;
      Location = new Point(area.Right - Width - 8, area.Bottom - Height - 8);
      timer_close.Interval = 8000;
      timer_close.Tick += new EventHandler(Toast_Close);
      timer_close.Start();
    }

    private void pictureBox_Paint(object sender, PaintEventArgs e)
    {
      Quake.DrawLastQuake(e.Graphics, pictureBox);
    }

    private void Toast_Close(object sender, EventArgs e)
    {
      timer_close.Dispose();
      Close();
    }
  }
}
