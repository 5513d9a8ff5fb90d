using System;
using System.Drawing;
using System.Windows.Forms;

namespace Earthquakes
{
  /// <summary>
  /// The about box: product, version, copyright and company. With register set it also takes a
  /// name and a key and hands them to the support library.
  /// </summary>
  public class AboutBox : Form
  {
    /// <summary>
    /// These are created only when register is true and stay null otherwise; the Register button
    /// that reads them exists only in that case too.
    /// </summary>
    private TextBox textBox_name, textBox_key;
    private Label label_result;

    public AboutBox(bool register)
    {
      Label label_about = new Label();
      label_about.Location = new Point(12, 12);
      label_about.Size = new Size(300, 80);
      label_about.Text = string.Format("{0}\r\n{1}\r\n{2}\r\n{3}", Globals._ProgramName.Product,
        Globals.ProgramBuild, Globals._Copyright.Copyright, Globals._Company.Company);
      Button button_ok = new Button();
      button_ok.DialogResult = DialogResult.OK;
      button_ok.Size = new Size(90, 27);
      button_ok.Text = "OK";
      // The about label is added first, so it is Controls[0], which the tests read.
      Controls.Add(label_about);
      Controls.Add(button_ok);

      if (register)
      {
        textBox_name = AddField("Name", 100);
        textBox_key = AddField("Key", 128);
        Button button_register = new Button();
        button_register.Name = "button_register";
        button_register.Location = new Point(222, 158);
        button_register.Size = new Size(90, 27);
        button_register.Text = "Register";
        button_register.Click += new EventHandler(button_register_Click);
        label_result = new Label();
        label_result.Location = new Point(12, 164);
        label_result.Size = new Size(204, 20);
        Controls.Add(button_register);
        Controls.Add(label_result);
      }

      // In register mode OK sits below the register row, and the client height follows it: 196 +
      // 27 + 12 = 235 with register, 100 + 27 + 12 = 139 without.
      button_ok.Location = new Point(222, register ? 196 : 100);
      AcceptButton = button_ok;
      ClientSize = new Size(324, button_ok.Bottom + 12);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = (register ? "Register " : "About ") + Globals._ProgramName.Product;
    }

    private TextBox AddField(string name, int top)
    {
      Label label = new Label();
      // The label sits 3 pixels below its text box's top so its text lines up with the text inside
      // the box.
      label.Location = new Point(12, top + 3);
      label.Size = new Size(50, 20);
      label.Text = name;
      TextBox textBox = new TextBox();
      // Names come out as "textBox_name" and "textBox_key", which the tests look up with
      // Controls.Find.
      textBox.Name = "textBox_" + name.ToLowerInvariant();
      textBox.Location = new Point(62, top);
      textBox.Size = new Size(250, 20);
      Controls.Add(label);
      Controls.Add(textBox);
      return textBox;
    }

    private void button_register_Click(object sender, EventArgs e)
    {
      char[] result = new char[256];
      // Each text gets a trailing NUL character before conversion, so the arrays end the way a
      // C-style string does; a nonzero return counts as installed.
      int installed = NetworkHandler.InstallKey((textBox_name.Text + "\0").ToCharArray(),
        (textBox_key.Text + "\0").ToCharArray(), result);
      label_result.Text = installed != 0 ? "The key was installed." : "The key was refused.";
    }
  }
}
