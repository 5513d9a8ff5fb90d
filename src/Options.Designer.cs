namespace Earthquakes {
    partial class Options {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Timer timer_fader;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_playSound;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.TextBox textBox_soundFile;
        private System.Windows.Forms.Button button_soundBrowse;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button button_base;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_base;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox checkBox_circles;
        private System.Windows.Forms.CheckBox checkBox_weeklies;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button_color_last;
        private System.Windows.Forms.Button button_color_week;
        private System.Windows.Forms.Button button_color_day;
        private System.Windows.Forms.Button button_color_hour;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.PictureBox pictureBox_base;
        private System.Windows.Forms.Button button_about;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox checkBox_showtoast;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBox_usemonthlymaps;
        private System.Windows.Forms.RadioButton radioButton_minimizewhenclosed;
        private System.Windows.Forms.RadioButton radioButton_exitwhenclosed;
        private System.Windows.Forms.CheckBox checkBox_startup;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Options));
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.timer_fader = new System.Windows.Forms.Timer(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_startup = new System.Windows.Forms.CheckBox();
            this.radioButton_minimizewhenclosed = new System.Windows.Forms.RadioButton();
            this.radioButton_exitwhenclosed = new System.Windows.Forms.RadioButton();
            this.button_soundBrowse = new System.Windows.Forms.Button();
            this.textBox_soundFile = new System.Windows.Forms.TextBox();
            this.checkBox_playSound = new System.Windows.Forms.CheckBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBox_usemonthlymaps = new System.Windows.Forms.CheckBox();
            this.textBox_base = new System.Windows.Forms.TextBox();
            this.button_base = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox_base = new System.Windows.Forms.PictureBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBox_weeklies = new System.Windows.Forms.CheckBox();
            this.checkBox_circles = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button_color_last = new System.Windows.Forms.Button();
            this.button_color_week = new System.Windows.Forms.Button();
            this.button_color_day = new System.Windows.Forms.Button();
            this.button_color_hour = new System.Windows.Forms.Button();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.button_about = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkBox_showtoast = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_base)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_ok
            // 
            this.button_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_ok.Location = new System.Drawing.Point(546, 358);
            this.button_ok.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(90, 27);
            this.button_ok.TabIndex = 0;
            this.button_ok.Text = "OK";
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_cancel.Location = new System.Drawing.Point(649, 358);
            this.button_cancel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(86, 27);
            this.button_cancel.TabIndex = 1;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // timer_fader
            // 
            this.timer_fader.Interval = 20;
            this.timer_fader.Tick += new System.EventHandler(this.timer_fader_Tick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_startup);
            this.groupBox1.Controls.Add(this.radioButton_minimizewhenclosed);
            this.groupBox1.Controls.Add(this.radioButton_exitwhenclosed);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(354, 152);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(380, 95);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Appearance and actions";
            // 
            // checkBox_startup
            // 
            this.checkBox_startup.AutoSize = true;
            this.checkBox_startup.Location = new System.Drawing.Point(6, 69);
            this.checkBox_startup.Name = "checkBox_startup";
            this.checkBox_startup.Size = new System.Drawing.Size(280, 20);
            this.checkBox_startup.TabIndex = 2;
            this.checkBox_startup.Text = "Start automatically when I login to Windows";
            this.checkBox_startup.UseVisualStyleBackColor = true;
            // 
            // radioButton_minimizewhenclosed
            // 
            this.radioButton_minimizewhenclosed.AutoSize = true;
            this.radioButton_minimizewhenclosed.Location = new System.Drawing.Point(6, 19);
            this.radioButton_minimizewhenclosed.Name = "radioButton_minimizewhenclosed";
            this.radioButton_minimizewhenclosed.Size = new System.Drawing.Size(242, 20);
            this.radioButton_minimizewhenclosed.TabIndex = 1;
            this.radioButton_minimizewhenclosed.Text = "Minimize to system tray when closed";
            // 
            // radioButton_exitwhenclosed
            // 
            this.radioButton_exitwhenclosed.AutoSize = true;
            this.radioButton_exitwhenclosed.Location = new System.Drawing.Point(6, 39);
            this.radioButton_exitwhenclosed.Name = "radioButton_exitwhenclosed";
            this.radioButton_exitwhenclosed.Size = new System.Drawing.Size(176, 20);
            this.radioButton_exitwhenclosed.TabIndex = 0;
            this.radioButton_exitwhenclosed.Text = "Exit program when closed";
            // 
            // button_soundBrowse
            // 
            this.button_soundBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_soundBrowse.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_soundBrowse.Location = new System.Drawing.Point(300, 17);
            this.button_soundBrowse.Name = "button_soundBrowse";
            this.button_soundBrowse.Size = new System.Drawing.Size(75, 24);
            this.button_soundBrowse.TabIndex = 5;
            this.button_soundBrowse.Text = "Browse";
            this.button_soundBrowse.Click += new System.EventHandler(this.button_soundBrowse_Click);
            // 
            // textBox_soundFile
            // 
            this.textBox_soundFile.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_soundFile.Location = new System.Drawing.Point(95, 21);
            this.textBox_soundFile.Name = "textBox_soundFile";
            this.textBox_soundFile.Size = new System.Drawing.Size(199, 18);
            this.textBox_soundFile.TabIndex = 4;
            // 
            // checkBox_playSound
            // 
            this.checkBox_playSound.AutoSize = true;
            this.checkBox_playSound.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBox_playSound.Location = new System.Drawing.Point(10, 19);
            this.checkBox_playSound.Name = "checkBox_playSound";
            this.checkBox_playSound.Size = new System.Drawing.Size(98, 21);
            this.checkBox_playSound.TabIndex = 0;
            this.checkBox_playSound.Text = "Play sound";
            this.checkBox_playSound.CheckedChanged += new System.EventHandler(this.checkBox_playSound_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBox_usemonthlymaps);
            this.groupBox3.Controls.Add(this.textBox_base);
            this.groupBox3.Controls.Add(this.button_base);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.pictureBox_base);
            this.groupBox3.Location = new System.Drawing.Point(7, 41);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(728, 105);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Earth images";
            // 
            // checkBox_usemonthlymaps
            // 
            this.checkBox_usemonthlymaps.Location = new System.Drawing.Point(488, 28);
            this.checkBox_usemonthlymaps.Name = "checkBox_usemonthlymaps";
            this.checkBox_usemonthlymaps.Size = new System.Drawing.Size(219, 53);
            this.checkBox_usemonthlymaps.TabIndex = 10;
            this.checkBox_usemonthlymaps.Text = "Use seasonal maps representing snow and foliage cover";
            this.checkBox_usemonthlymaps.UseVisualStyleBackColor = true;
            this.checkBox_usemonthlymaps.Visible = false;
            // 
            // textBox_base
            // 
            this.textBox_base.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_base.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_base.Font = new System.Drawing.Font("Tahoma", 7F);
            this.textBox_base.Location = new System.Drawing.Point(112, 33);
            this.textBox_base.Multiline = true;
            this.textBox_base.Name = "textBox_base";
            this.textBox_base.Size = new System.Drawing.Size(196, 48);
            this.textBox_base.TabIndex = 8;
            // 
            // button_base
            // 
            this.button_base.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_base.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_base.Location = new System.Drawing.Point(112, 82);
            this.button_base.Name = "button_base";
            this.button_base.Size = new System.Drawing.Size(185, 20);
            this.button_base.TabIndex = 6;
            this.button_base.Text = "Browse for new base map";
            this.button_base.Click += new System.EventHandler(this.button_base_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Base earth map";
            // 
            // pictureBox_base
            // 
            this.pictureBox_base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_base.Location = new System.Drawing.Point(10, 37);
            this.pictureBox_base.Name = "pictureBox_base";
            this.pictureBox_base.Size = new System.Drawing.Size(96, 44);
            this.pictureBox_base.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_base.TabIndex = 0;
            this.pictureBox_base.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBox_weeklies);
            this.groupBox4.Controls.Add(this.checkBox_circles);
            this.groupBox4.Location = new System.Drawing.Point(7, 152);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(341, 95);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Earthquake indicators";
            // 
            // checkBox_weeklies
            // 
            this.checkBox_weeklies.AutoSize = true;
            this.checkBox_weeklies.Location = new System.Drawing.Point(6, 52);
            this.checkBox_weeklies.Name = "checkBox_weeklies";
            this.checkBox_weeklies.Size = new System.Drawing.Size(265, 20);
            this.checkBox_weeklies.TabIndex = 1;
            this.checkBox_weeklies.Text = "Also show earthquakes for the past week";
            // 
            // checkBox_circles
            // 
            this.checkBox_circles.AutoSize = true;
            this.checkBox_circles.Location = new System.Drawing.Point(6, 24);
            this.checkBox_circles.Name = "checkBox_circles";
            this.checkBox_circles.Size = new System.Drawing.Size(162, 20);
            this.checkBox_circles.TabIndex = 0;
            this.checkBox_circles.Text = "Draw magnitude circles";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button_color_last);
            this.groupBox2.Controls.Add(this.button_color_week);
            this.groupBox2.Controls.Add(this.button_color_day);
            this.groupBox2.Controls.Add(this.button_color_hour);
            this.groupBox2.Location = new System.Drawing.Point(7, 250);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(341, 100);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Indicator colours for earthquake display";
            // 
            // button_color_last
            // 
            this.button_color_last.BackColor = System.Drawing.Color.Red;
            this.button_color_last.FlatAppearance.BorderSize = 0;
            this.button_color_last.ForeColor = System.Drawing.Color.Black;
            this.button_color_last.Image = ((System.Drawing.Image)(resources.GetObject("button_color_last.Image")));
            this.button_color_last.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_color_last.Location = new System.Drawing.Point(5, 21);
            this.button_color_last.Name = "button_color_last";
            this.button_color_last.Size = new System.Drawing.Size(161, 36);
            this.button_color_last.TabIndex = 0;
            this.button_color_last.Text = "Latest quake";
            this.button_color_last.UseVisualStyleBackColor = false;
            this.button_color_last.Click += new System.EventHandler(this.button_color_last_Click);
            // 
            // button_color_week
            // 
            this.button_color_week.BackColor = System.Drawing.Color.Teal;
            this.button_color_week.FlatAppearance.BorderSize = 0;
            this.button_color_week.Image = ((System.Drawing.Image)(resources.GetObject("button_color_week.Image")));
            this.button_color_week.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_color_week.Location = new System.Drawing.Point(175, 58);
            this.button_color_week.Name = "button_color_week";
            this.button_color_week.Size = new System.Drawing.Size(160, 36);
            this.button_color_week.TabIndex = 3;
            this.button_color_week.Text = "Past week";
            this.button_color_week.UseVisualStyleBackColor = false;
            this.button_color_week.Click += new System.EventHandler(this.button_color_week_Click);
            // 
            // button_color_day
            // 
            this.button_color_day.BackColor = System.Drawing.Color.Yellow;
            this.button_color_day.FlatAppearance.BorderSize = 0;
            this.button_color_day.ForeColor = System.Drawing.Color.Black;
            this.button_color_day.Image = ((System.Drawing.Image)(resources.GetObject("button_color_day.Image")));
            this.button_color_day.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_color_day.Location = new System.Drawing.Point(175, 21);
            this.button_color_day.Name = "button_color_day";
            this.button_color_day.Size = new System.Drawing.Size(160, 36);
            this.button_color_day.TabIndex = 2;
            this.button_color_day.Text = "Past day";
            this.button_color_day.UseVisualStyleBackColor = false;
            this.button_color_day.Click += new System.EventHandler(this.button_color_day_Click);
            // 
            // button_color_hour
            // 
            this.button_color_hour.BackColor = System.Drawing.Color.Red;
            this.button_color_hour.FlatAppearance.BorderSize = 0;
            this.button_color_hour.ForeColor = System.Drawing.Color.Black;
            this.button_color_hour.Image = ((System.Drawing.Image)(resources.GetObject("button_color_hour.Image")));
            this.button_color_hour.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_color_hour.Location = new System.Drawing.Point(6, 58);
            this.button_color_hour.Name = "button_color_hour";
            this.button_color_hour.Size = new System.Drawing.Size(160, 36);
            this.button_color_hour.TabIndex = 1;
            this.button_color_hour.Text = "Past hour";
            this.button_color_hour.UseVisualStyleBackColor = false;
            this.button_color_hour.Click += new System.EventHandler(this.button_color_hour_Click);
            // 
            // colorDialog
            // 
            this.colorDialog.AnyColor = true;
            // 
            // button_about
            // 
            this.button_about.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_about.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_about.Location = new System.Drawing.Point(444, 358);
            this.button_about.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button_about.Name = "button_about";
            this.button_about.Size = new System.Drawing.Size(90, 27);
            this.button_about.TabIndex = 7;
            this.button_about.Text = "About";
            this.button_about.Click += new System.EventHandler(this.button_about_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.checkBox_showtoast);
            this.groupBox5.Controls.Add(this.textBox_soundFile);
            this.groupBox5.Controls.Add(this.button_soundBrowse);
            this.groupBox5.Controls.Add(this.checkBox_playSound);
            this.groupBox5.Location = new System.Drawing.Point(354, 250);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(381, 100);
            this.groupBox5.TabIndex = 8;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Alerts";
            // 
            // checkBox_showtoast
            // 
            this.checkBox_showtoast.AutoSize = true;
            this.checkBox_showtoast.Location = new System.Drawing.Point(10, 58);
            this.checkBox_showtoast.Name = "checkBox_showtoast";
            this.checkBox_showtoast.Size = new System.Drawing.Size(142, 20);
            this.checkBox_showtoast.TabIndex = 4;
            this.checkBox_showtoast.Text = "Always show popup";
            this.checkBox_showtoast.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(7, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(741, 6);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 23);
            this.label2.TabIndex = 9;
            this.label2.Text = "Settings";
            // 
            // Options
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(744, 387);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.button_about);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Options";
            this.Opacity = 0.83D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_base)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
