using System;
using System.Drawing;
using System.Windows.Forms;

namespace Earthquakes
{
  /// <summary>
  /// The about box: product, version, copyright and company.
  /// </summary>
  public class AboutBox : Form
  {
    public AboutBox(bool register)
    {
      Label label_about = new Label();
      label_about.Location = new Point(12, 12);
      label_about.Size = new Size(300, 80);
      label_about.Text = string.Format("{0}\r\n{1}\r\n{2}\r\n{3}", Globals._ProgramName.Product,
        Globals.ProgramBuild, Globals._Copyright.Copyright, Globals._Company.Company);
      Button button_ok = new Button();
      button_ok.DialogResult = DialogResult.OK;
      button_ok.Location = new Point(222, 100);
      button_ok.Size = new Size(90, 27);
      button_ok.Text = "OK";

      Controls.Add(label_about);
      Controls.Add(button_ok);
      AcceptButton = button_ok;
      ClientSize = new Size(324, 139);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "About " + Globals._ProgramName.Product;
    }
  }
}
