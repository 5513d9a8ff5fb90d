namespace Earthquakes {
    partial class QMap {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_options;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_register;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_about;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_exit;
        private System.Windows.Forms.Panel panel_map;
        internal System.Windows.Forms.PictureBox pictureBox;
        internal System.Windows.Forms.PictureBox pictureBox_zoom;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.StatusStrip statusStrip;
        internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_network;
        internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_quakes;
        internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_tsunami;
        internal System.Windows.Forms.ImageList imageList_network;
        private System.Windows.Forms.Timer timer_feed;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        internal System.Windows.Forms.ContextMenuStrip contextMenuStrip_tray;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_trayOpen;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_trayOptions;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_trayExit;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QMap));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem_options = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_register = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_about = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_exit = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_map = new System.Windows.Forms.Panel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.pictureBox_zoom = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_network = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_quakes = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_tsunami = new System.Windows.Forms.ToolStripStatusLabel();
            this.imageList_network = new System.Windows.Forms.ImageList(this.components);
            this.timer_feed = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip_tray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_trayOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_trayOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_trayExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.panel_map.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_zoom)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.contextMenuStrip_tray.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_options,
            this.toolStripMenuItem_register,
            this.toolStripMenuItem_about,
            this.toolStripMenuItem_exit});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.TabIndex = 0;
            // 
            // toolStripMenuItem_options
            // 
            this.toolStripMenuItem_options.Name = "toolStripMenuItem_options";
            this.toolStripMenuItem_options.Text = "&Options...";
            this.toolStripMenuItem_options.Click += new System.EventHandler(this.toolStripMenuItem_options_Click);
            // 
            // toolStripMenuItem_register
            // 
            this.toolStripMenuItem_register.Name = "toolStripMenuItem_register";
            this.toolStripMenuItem_register.Text = "&Register...";
            this.toolStripMenuItem_register.Click += new System.EventHandler(this.toolStripMenuItem_register_Click);
            // 
            // toolStripMenuItem_about
            // 
            this.toolStripMenuItem_about.Name = "toolStripMenuItem_about";
            this.toolStripMenuItem_about.Text = "&About...";
            this.toolStripMenuItem_about.Click += new System.EventHandler(this.toolStripMenuItem_about_Click);
            // 
            // toolStripMenuItem_exit
            // 
            this.toolStripMenuItem_exit.Name = "toolStripMenuItem_exit";
            this.toolStripMenuItem_exit.Text = "E&xit";
            this.toolStripMenuItem_exit.Click += new System.EventHandler(this.toolStripMenuItem_exit_Click);
            // 
            // panel_map
            // 
            this.panel_map.AutoScroll = true;
            this.panel_map.Controls.Add(this.pictureBox);
            this.panel_map.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_map.Name = "panel_map";
            this.panel_map.TabIndex = 1;
            // 
            // pictureBox
            // 
            this.pictureBox.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox.InitialImage")));
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            this.pictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
            this.pictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseClick);
            this.pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBox.MouseHover += new System.EventHandler(this.pictureBox_MouseHover);
            // 
            // pictureBox_zoom
            // 
            this.pictureBox_zoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_zoom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_zoom.Location = new System.Drawing.Point(536, 32);
            this.pictureBox_zoom.Name = "pictureBox_zoom";
            this.pictureBox_zoom.Size = new System.Drawing.Size(400, 200);
            this.pictureBox_zoom.TabIndex = 3;
            this.pictureBox_zoom.TabStop = false;
            this.pictureBox_zoom.Visible = false;
            this.pictureBox_zoom.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_zoom_Paint);
            this.pictureBox_zoom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBox_zoom.MouseHover += new System.EventHandler(this.pictureBox_MouseHover);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_network,
            this.toolStripStatusLabel_quakes,
            this.toolStripStatusLabel_tsunami});
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.ShowItemToolTips = true;
            this.statusStrip.TabIndex = 2;
            // 
            // toolStripStatusLabel_network
            // 
            this.toolStripStatusLabel_network.Name = "toolStripStatusLabel_network";
            this.toolStripStatusLabel_network.Text = "Network";
            // 
            // toolStripStatusLabel_quakes
            // 
            this.toolStripStatusLabel_quakes.Name = "toolStripStatusLabel_quakes";
            // 
            // toolStripStatusLabel_tsunami
            // 
            this.toolStripStatusLabel_tsunami.Name = "toolStripStatusLabel_tsunami";
            this.toolStripStatusLabel_tsunami.Spring = true;
            this.toolStripStatusLabel_tsunami.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imageList_network
            // 
            this.imageList_network.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_network.Images.Add("network_ok", ((System.Drawing.Image)(resources.GetObject("network_ok"))));
            this.imageList_network.Images.Add("network_unavailable", ((System.Drawing.Image)(resources.GetObject("network_unavailable"))));
            this.imageList_network.Images.Add("network_warning", ((System.Drawing.Image)(resources.GetObject("network_warning"))));
            // 
            // timer_feed
            // 
            this.timer_feed.Tick += new System.EventHandler(this.timer_feed_Tick);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenuStrip_tray;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Visible = true;
            this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_Open);
            // 
            // contextMenuStrip_tray
            // 
            this.contextMenuStrip_tray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_trayOpen,
            this.toolStripMenuItem_trayOptions,
            this.toolStripMenuItem_trayExit});
            this.contextMenuStrip_tray.Name = "contextMenuStrip_tray";
            // 
            // toolStripMenuItem_trayOpen
            // 
            this.toolStripMenuItem_trayOpen.Name = "toolStripMenuItem_trayOpen";
            this.toolStripMenuItem_trayOpen.Text = "&Open";
            this.toolStripMenuItem_trayOpen.Click += new System.EventHandler(this.notifyIcon_Open);
            // 
            // toolStripMenuItem_trayOptions
            // 
            this.toolStripMenuItem_trayOptions.Name = "toolStripMenuItem_trayOptions";
            this.toolStripMenuItem_trayOptions.Text = "&Options...";
            this.toolStripMenuItem_trayOptions.Click += new System.EventHandler(this.toolStripMenuItem_options_Click);
            // 
            // toolStripMenuItem_trayExit
            // 
            this.toolStripMenuItem_trayExit.Name = "toolStripMenuItem_trayExit";
            this.toolStripMenuItem_trayExit.Text = "E&xit";
            this.toolStripMenuItem_trayExit.Click += new System.EventHandler(this.toolStripMenuItem_exit_Click);
            // 
            // QMap
            // 
            this.ClientSize = new System.Drawing.Size(960, 540);
            this.Controls.Add(this.pictureBox_zoom);
            this.Controls.Add(this.panel_map);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "QMap";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QMap_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.QMap_FormClosed);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.panel_map.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_zoom)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.contextMenuStrip_tray.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
