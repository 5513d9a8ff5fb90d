/*
 * The Options form copies the shared Globals.Settings into its controls when it is built, lets the
 * user edit them, and on OK writes them back, reloads the map bitmaps, saves to disk and fades
 * out; Cancel only fades out, so edits stay in the controls and are dropped. A timer steps the
 * form's opacity for fading in and out. The static half persists settings with XmlSerializer:
 * GetSettings must run before writing, to turn each Color into text fields, and SetSettings after
 * reading, to turn that text back into Colors. Saving also syncs a per-user Windows Run registry
 * value with the AutoStartup choice.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Xml.Serialization;

namespace Earthquakes
{
  public partial class Options : Form
  {
    /// <summary>
    /// With the 20 ms timer, a fade-in goes 0.15, 0.30, 0.45, 0.60, 0.75, then 0.90 &gt; 0.85,
    /// which is clamped to 0.85 on the sixth tick, about 120 ms in all.
    /// </summary>
    const double MaxOpacity = 0.85, FadeIncrement = 0.15;
    /// <summary>
    /// Working copies of the map paths; Globals.Settings only takes them in button_ok_Click.
    /// </summary>
    private string _EarthImageFile, _EarthImageZoomFile;

    /// <summary>
    /// Needs Globals.Settings and Globals.MainForm ready, and the main picture box must hold an
    /// image, since its Width and Height are read for the caption.
    /// </summary>
    public Options()
    {
      InitializeComponent();
      _EarthImageFile = Globals.Settings.EarthImageFile;
      pictureBox_base.Image = Globals.MainForm.pictureBox.Image;
      textBox_base.Text = string.Format("{0}\r\n{1} x {2}",
        Globals.Settings.EarthImageFile, pictureBox_base.Image.Width, pictureBox_base.Image.Height);
      _EarthImageZoomFile = Globals.Settings.EarthImageZoomFile;
      checkBox_circles.Checked = Globals.Settings.DrawCircles;
      checkBox_weeklies.Checked = Globals.Settings.ShowPastWeek;
      // Both radio buttons are set from one flag, so exactly one starts checked.
      radioButton_minimizewhenclosed.Checked = Globals.Settings.MinimizeWhenClosed;
      radioButton_exitwhenclosed.Checked = !Globals.Settings.MinimizeWhenClosed;
      checkBox_startup.Checked = Globals.Settings.AutoStartup;
      checkBox_playSound.Checked = Globals.Settings.PlaySound;
      checkBox_showtoast.Checked = Globals.Settings.ShowToast;
      textBox_soundFile.Text = Globals.Settings.SoundFile;
      button_color_last.BackColor = Globals.Settings.PenColor0;
      button_color_hour.BackColor = Globals.Settings.PenColor1;
      button_color_day.BackColor = Globals.Settings.PenColor2;
      button_color_week.BackColor = Globals.Settings.PenColor3;
    }

    #region Fading
    /// <summary>
    /// Declared with new, so only calls made through an Options-typed reference fade in; a call
    /// through a Form reference runs the base method and skips the fade.
    /// </summary>
    public new void Show()
    {
      FadeIn();
      base.Show();
    }
    public new void ShowDialog()
    {
      FadeIn();
      base.ShowDialog();
    }
    /// <summary>
    /// Opacity drops to zero before the form appears, so it shows up invisible and the timer raises
    /// it.
    /// </summary>
    public void FadeIn()
    {
      FadeDirection = 1;
      this.Opacity = 0;
      timer_fader.Enabled = true;
    }
    /// <summary>
    /// Opacity is not reset, so the fade-out starts from wherever the fade-in left it.
    /// </summary>
    public void FadeOut()
    {
      FadeDirection = -1;
      timer_fader.Enabled = true;
    }
    /// <summary>
    /// The sign of this value (+1 or -1) chooses whether each tick adds or subtracts FadeIncrement.
    /// </summary>
    private int FadeDirection = 1;
    private void timer_fader_Tick(object sender, EventArgs e)
    {
      // From 0.85 going down: 0.70, 0.55, 0.40, 0.25, 0.10, then below zero on the sixth tick,
      // which takes the first branch.
      Opacity += FadeDirection * FadeIncrement;
      if (Opacity <= 0)
      {
        Opacity = 0;
        timer_fader.Enabled = false;
        // Once a fade-out reaches zero the form is hidden and closed, so a finished fade-out ends
        // this form.
        Hide();
        Close();
      }
      else if (Opacity > MaxOpacity)
      {
        Opacity = MaxOpacity;
        timer_fader.Enabled = false;
      }
    }
    #endregion

    /// <summary>
    /// Nothing is written to Globals.Settings, so any edits made in the form are discarded.
    /// </summary>
    private void button_cancel_Click(object sender, EventArgs e)
    {
      FadeOut();
    }
    /// <summary>
    /// The sound-file box and its Browse button are usable only while sound is switched on.
    /// </summary>
    private void checkBox_playSound_CheckedChanged(object sender, EventArgs e)
    {
      if (checkBox_playSound.Checked)
      {
        textBox_soundFile.Enabled = true;
        button_soundBrowse.Enabled = true;
      }
      else
      {
        textBox_soundFile.Enabled = false;
        button_soundBrowse.Enabled = false;
      }
    }
    /// <summary>
    /// Only the path text changes; the file is not opened or checked here, and Cancel in the dialog
    /// leaves the old path.
    /// </summary>
    private void button_soundBrowse_Click(object sender, EventArgs e)
    {
      openFileDialog.Filter = "Sound files|*.wav|All files|*.*";
      openFileDialog.Title = "Select sound file for new earthquake alert";
      if (openFileDialog.ShowDialog() == DialogResult.OK)
      {
        textBox_soundFile.Text = openFileDialog.FileName;
      }
    }
    private void button_base_Click(object sender, EventArgs e)
    {
      openFileDialog.Filter = "Image files|*.gif;*.jpg;*.jpe;*.png;*.bmp;*.dib;*.tif;*.wmf;*.ras;*.eps;*.pcx;*.pcd;*.tga|All files|*.*";
      openFileDialog.Title = "Select image file for the base map";
      if (openFileDialog.ShowDialog() == DialogResult.OK)
      {
        // Only the local copy changes here, and only for a file that loads as an image. Settings
        // take the new map on OK.
        try { pictureBox_base.Image = new Bitmap(openFileDialog.FileName); }
        catch (Exception ex) { MessageBox.Show(ex.Message, openFileDialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
        // The path is recorded only after the bitmap loaded, so a failed pick keeps the previous
        // path and preview.
        _EarthImageFile = openFileDialog.FileName;
        textBox_base.Text = string.Format("{0}\r\n{1} x {2}",
          openFileDialog.FileName, pictureBox_base.Image.Width, pictureBox_base.Image.Height);
      }
    }
    /// <summary>
    /// Paths are stored first because the bitmaps below are loaded from them; a map that fails to
    /// load falls back to the main picture box's InitialImage instead of throwing.
    /// </summary>
    private void button_ok_Click(object sender, EventArgs e)
    {
      Globals.Settings.EarthImageFile = _EarthImageFile;
      Globals.Settings.EarthImageZoomFile = _EarthImageZoomFile;
      try { Globals.EarthImage = new Bitmap(Globals.Settings.EarthImageFile); }
      catch { Globals.EarthImage = Globals.MainForm.pictureBox.InitialImage; }
      try { Globals.EarthImageZoom = new Bitmap(Globals.Settings.EarthImageZoomFile); }
      catch { Globals.EarthImageZoom = Globals.MainForm.pictureBox.InitialImage; }
      Globals.Settings.DrawCircles = checkBox_circles.Checked;
      Globals.Settings.ShowPastWeek = checkBox_weeklies.Checked;
      // The period text follows the week checkbox: checked gives "pastweek", unchecked "pastday".
      Globals.Settings.PeriodToShow = Globals.Settings.ShowPastWeek ? "pastweek" : "pastday";
      Globals.Settings.MinimizeWhenClosed = radioButton_minimizewhenclosed.Checked;
      Globals.Settings.AutoStartup = checkBox_startup.Checked;
      Globals.Settings.PlaySound = checkBox_playSound.Checked;
      Globals.Settings.ShowToast = checkBox_showtoast.Checked;
      Globals.Settings.SoundFile = textBox_soundFile.Text;
      Globals.Settings.PenColor0 = button_color_last.BackColor;
      Globals.Settings.PenColor1 = button_color_hour.BackColor;
      Globals.Settings.PenColor2 = button_color_day.BackColor;
      Globals.Settings.PenColor3 = button_color_week.BackColor;
      // Each brush keeps its pen's RGB with BrushOpacity as alpha; for example, pure red with an
      // opacity of 100 gives ARGB (100, 255, 0, 0).
      Globals.Settings.BrushColor0 = Color.FromArgb(Globals.Settings.BrushOpacity, button_color_last.BackColor);
      Globals.Settings.BrushColor1 = Color.FromArgb(Globals.Settings.BrushOpacity, button_color_hour.BackColor);
      Globals.Settings.BrushColor2 = Color.FromArgb(Globals.Settings.BrushOpacity, button_color_day.BackColor);
      Globals.Settings.BrushColor3 = Color.FromArgb(Globals.Settings.BrushOpacity, button_color_week.BackColor);
      // Saving comes before the fade so the file holds the new values even though the form closes
      // later.
      SaveSettings();
      FadeOut();
    }
    /// <summary>
    /// The dialog opens on the button's current colour; the button's BackColor holds the choice
    /// until OK copies it into settings.
    /// </summary>
    private void button_color_last_Click(object sender, EventArgs e)
    {
      colorDialog.Color = button_color_last.BackColor;
      if (colorDialog.ShowDialog() == DialogResult.OK)
      {
        button_color_last.BackColor = colorDialog.Color;
      }
    }
    private void button_color_hour_Click(object sender, EventArgs e)
    {
      colorDialog.Color = button_color_hour.BackColor;
      if (colorDialog.ShowDialog() == DialogResult.OK)
      {
        button_color_hour.BackColor = colorDialog.Color;
      }
    }
    private void button_color_day_Click(object sender, EventArgs e)
    {
      colorDialog.Color = button_color_day.BackColor;
      if (colorDialog.ShowDialog() == DialogResult.OK)
      {
        button_color_day.BackColor = colorDialog.Color;
      }
    }
    private void button_color_week_Click(object sender, EventArgs e)
    {
      colorDialog.Color = button_color_week.BackColor;
      if (colorDialog.ShowDialog() == DialogResult.OK)
      {
        button_color_week.BackColor = colorDialog.Color;
      }
    }
    private void button_about_Click(object sender, EventArgs e)
    {
      new AboutBox(false).ShowDialog();
    }

    /// <summary>
    /// These names are written as the first field of a serialized colour and parsed back by
    /// DeserializeColor.
    /// </summary>
    public enum ColorFormat
    {
      NamedColor, ARGBColor
    }
    /// <summary>
    /// A named colour becomes "NamedColor:Red"; any other becomes "ARGBColor:A:R:G:B", so opaque
    /// green at 128 is "ARGBColor:255:0:128:0".
    /// </summary>
    public static string SerializeColor(Color color)
    {
      return color.IsNamedColor
          ? string.Format("{0}:{1}", ColorFormat.NamedColor, color.Name)
          : string.Format("{0}:{1}:{2}:{3}:{4}", ColorFormat.ARGBColor, color.A, color.R, color.G, color.B);
    }
    /// <summary>
    /// Splits on ':' and picks the format from the first part, ignoring case; text with too few
    /// parts or parts outside 0 to 255 throws instead of returning a value.
    /// </summary>
    public static Color DeserializeColor(string color)
    {
      string[] parts = color.Split(':');
      ColorFormat format = (ColorFormat)Enum.Parse(typeof(ColorFormat), parts[0], true);
      switch (format)
      {
        case ColorFormat.NamedColor:
          return Color.FromName(parts[1]);
        case ColorFormat.ARGBColor:
          byte a = byte.Parse(parts[1]), r = byte.Parse(parts[2]), g = byte.Parse(parts[3]), b = byte.Parse(parts[4]);
          return Color.FromArgb(a, r, g, b);
        default:
          return Color.Empty;
      }
    }

    #region Settings
    #region Serialization
    /// <summary>
    /// Save settings
    /// </summary>
    internal static void SaveSettings()
    {
      // While Globals.Startup is set nothing is written, and the registry is left untouched as
      // well.
      if (Globals.Startup) return;
      // Must come first so the colour text, window state and Run registry value are current before
      // serialization.
      GetSettings();
      Settings settings = Globals.Settings;
      try
      {
        XmlSerializer writer = new XmlSerializer(settings.GetType());
        // File.Create replaces any existing file; every error in writing is swallowed, so a failed
        // save goes unreported.
        FileStream file = File.Create(Globals.SettingsFile);
        writer.Serialize(file, settings);
        file.Close();
      }
      catch { }
    }
    /// <summary>
    /// Load settings
    /// </summary>
    /// <returns>True if settings file is loaded, false if settings are default</returns>
    internal static bool LoadSettings()
    {
      try
      {
        // On success the deserialized object replaces Globals.Settings; on any failure the current
        // object stays, and SetSettings runs on both paths.
        XmlSerializer reader = new XmlSerializer(Globals.Settings.GetType());
        using (FileStream file = File.OpenRead(Globals.SettingsFile))
          Globals.Settings = (Settings)reader.Deserialize(file);
        SetSettings();
        return true;
      }
      catch
      {
        SetSettings();
        return false;
      }
    }
    /// <summary>
    /// Get settings
    /// </summary>
    internal static void GetSettings()
    {
      Globals.Settings.XPenColor0 = SerializeColor(Globals.Settings.PenColor0);
      Globals.Settings.XPenColor1 = SerializeColor(Globals.Settings.PenColor1);
      Globals.Settings.XPenColor2 = SerializeColor(Globals.Settings.PenColor2);
      Globals.Settings.XPenColor3 = SerializeColor(Globals.Settings.PenColor3);
      Globals.Settings.XBrushColor0 = SerializeColor(Globals.Settings.BrushColor0);
      Globals.Settings.XBrushColor1 = SerializeColor(Globals.Settings.BrushColor1);
      Globals.Settings.XBrushColor2 = SerializeColor(Globals.Settings.BrushColor2);
      Globals.Settings.XBrushColor3 = SerializeColor(Globals.Settings.BrushColor3);
      // A minimized window keeps the last stored state, so the window never comes back minimized.
      Globals.Settings.State.WindowState = Globals.MainForm.WindowState == FormWindowState.Minimized ? Globals.Settings.State.WindowState : Globals.MainForm.WindowState;
      // Position and size are taken only in the Normal state, so maximized or minimized bounds
      // never overwrite the normal ones.
      if (Globals.MainForm.WindowState == FormWindowState.Normal)
      {
        Globals.Settings.State.WindowPosition = Globals.MainForm.Location;
        Globals.Settings.State.WindowSize = Globals.MainForm.Size;
      }
      SetStartupKeys();
    }
    private static void SetStartupKeys()
    {
      // CreateSubKey opens the per-user Run key, creating it if it is absent.
      Microsoft.Win32.RegistryKey software = Microsoft.Win32.Registry.CurrentUser;
      software = software.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");
      bool keyexists = false;
      // The loop looks for a value named after the product among the key's values.
      foreach (string item in software.GetValueNames()) keyexists = keyexists || (item == Globals._ProgramName.Product);
      if (Globals.Settings.AutoStartup)
      {
        // The command is the quoted executable path plus /minimized; an existing value is kept
        // unchanged, not rewritten.
        if(!keyexists) 
          software.SetValue(Globals._ProgramName.Product, 
            string.Format("\"{0}\" /minimized", System.Reflection.Assembly.GetExecutingAssembly().Location), 
            Microsoft.Win32.RegistryValueKind.String);
      }
      else
        if (keyexists) software.DeleteValue(Globals._ProgramName.Product, false);
      software.Close();
    }
    /// <summary>
    /// Set settings
    /// </summary>
    internal static void SetSettings()
    {
      // A null text field, such as one missing from the file, leaves the colour already in the
      // object.
      if (Globals.Settings.XPenColor0 != null)
        Globals.Settings.PenColor0 = DeserializeColor(Globals.Settings.XPenColor0);
      if (Globals.Settings.XPenColor1 != null)
        Globals.Settings.PenColor1 = DeserializeColor(Globals.Settings.XPenColor1);
      if (Globals.Settings.XPenColor2 != null)
        Globals.Settings.PenColor2 = DeserializeColor(Globals.Settings.XPenColor2);
      if (Globals.Settings.XPenColor3 != null)
        Globals.Settings.PenColor3 = DeserializeColor(Globals.Settings.XPenColor3);
      if (Globals.Settings.XBrushColor0 != null)
        Globals.Settings.BrushColor0 = DeserializeColor(Globals.Settings.XBrushColor0);
      if (Globals.Settings.XBrushColor1 != null)
        Globals.Settings.BrushColor1 = DeserializeColor(Globals.Settings.XBrushColor1);
      if (Globals.Settings.XBrushColor2 != null)
        Globals.Settings.BrushColor2 = DeserializeColor(Globals.Settings.XBrushColor2);
      if (Globals.Settings.XBrushColor3 != null)
        Globals.Settings.BrushColor3 = DeserializeColor(Globals.Settings.XBrushColor3);
      // Brush colours are rebuilt from the pen colours here, replacing the brush values read just
      // above, so the brush RGB always matches its pen and only the alpha differs.
      Globals.Settings.BrushColor0 = Color.FromArgb(Globals.Settings.BrushOpacity, Globals.Settings.PenColor0);
      Globals.Settings.BrushColor1 = Color.FromArgb(Globals.Settings.BrushOpacity, Globals.Settings.PenColor1);
      Globals.Settings.BrushColor2 = Color.FromArgb(Globals.Settings.BrushOpacity, Globals.Settings.PenColor2);
      Globals.Settings.BrushColor3 = Color.FromArgb(Globals.Settings.BrushOpacity, Globals.Settings.PenColor3);
    }
    #endregion
    #endregion
  }
}
