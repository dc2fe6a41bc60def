using VstPublicDelegates;

namespace ClientInterface
{
    partial class MainDlg2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainDlg2));
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.splitButtons = new GalraRo.SplitButtons();
            this.BtnViewModeLeft = new GalraRo.VstButtonV03();
            this.BtnViewModeRight = new GalraRo.VstButtonV03();
            this.BtnFullscreen = new GalraRo.VstButtonV03();
            this.BtnPlayback = new GalraRo.VstButtonV03();
            this.buttonLeaveFullscreen = new System.Windows.Forms.Button();
            this.splitButtons1 = new GalraRo.SplitButtons();
            this.videoSplitWnd1 = new GalraRo.VideoSplitWnd();
            this.videoWndDecoration1 = new GalraRo.VideoWndDecoration();
            this.mainPanel = new MainPanel();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.bottomPanel.Controls.Add(this.splitButtons);
            this.bottomPanel.Controls.Add(this.BtnViewModeLeft);
            this.bottomPanel.Controls.Add(this.BtnViewModeRight);
            this.bottomPanel.Controls.Add(this.BtnFullscreen);
            this.bottomPanel.Controls.Add(this.BtnPlayback);
            this.bottomPanel.Location = new System.Drawing.Point(0, 421);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(560, 56);
            this.bottomPanel.TabIndex = 1;
            // 
            // splitButtons
            // 
            this.splitButtons.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.splitButtons.ButtonMultiVisible = true;
            this.splitButtons.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.splitButtons.Location = new System.Drawing.Point(13, 6);
            this.splitButtons.Name = "splitButtons";
            this.splitButtons.Size = new System.Drawing.Size(145, 50);
            this.splitButtons.TabIndex = 2;
            this.splitButtons.SplitChanged += new GalraRo.SplitButtons.SplitChangedHandler(this.splitButtons_SplitChanged);
            // 
            // BtnViewModeLeft
            // 
            this.BtnViewModeLeft.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnViewModeLeft.CustomInt1 = 0;
            this.BtnViewModeLeft.CustomInt2 = 0;
            this.BtnViewModeLeft.CustomInt3 = 0;
            this.BtnViewModeLeft.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.BtnViewModeLeft.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnViewModeLeft.Icon = (System.Drawing.Icon)resources.GetObject("BtnViewModeLeft.Icon");
            this.BtnViewModeLeft.Location = new System.Drawing.Point(163, 9);
            this.BtnViewModeLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnViewModeLeft.Name = "BtnViewModeLeft";
            this.BtnViewModeLeft.Size = new System.Drawing.Size(44, 38);
            this.BtnViewModeLeft.TabIndex = 3;
            this.BtnViewModeLeft.Tag = "";
            this.BtnViewModeLeft.Text = "Button";
            this.BtnViewModeLeft.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnViewModeLeft.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnViewModeLeft_ButtonClick);
            // 
            // BtnViewModeRight
            // 
            this.BtnViewModeRight.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnViewModeRight.CustomInt1 = 0;
            this.BtnViewModeRight.CustomInt2 = 0;
            this.BtnViewModeRight.CustomInt3 = 0;
            this.BtnViewModeRight.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.BtnViewModeRight.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnViewModeRight.Icon = (System.Drawing.Icon)resources.GetObject("BtnViewModeRight.Icon");
            this.BtnViewModeRight.Location = new System.Drawing.Point(208, 9);
            this.BtnViewModeRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnViewModeRight.Name = "BtnViewModeRight";
            this.BtnViewModeRight.Size = new System.Drawing.Size(44, 38);
            this.BtnViewModeRight.TabIndex = 4;
            this.BtnViewModeRight.Tag = "";
            this.BtnViewModeRight.Text = "Button";
            this.BtnViewModeRight.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnViewModeRight.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnViewModeRight_ButtonClick);
            // 
            // BtnFullscreen
            // 
            this.BtnFullscreen.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnFullscreen.CustomInt1 = 0;
            this.BtnFullscreen.CustomInt2 = 0;
            this.BtnFullscreen.CustomInt3 = 0;
            this.BtnFullscreen.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.BtnFullscreen.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnFullscreen.Location = new System.Drawing.Point(264, 9);
            this.BtnFullscreen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnFullscreen.Name = "BtnFullscreen";
            this.BtnFullscreen.Size = new System.Drawing.Size(90, 38);
            this.BtnFullscreen.TabIndex = 5;
            this.BtnFullscreen.Tag = "BTN_FULLSCREEN";
            this.BtnFullscreen.Text = "Fullscreen";
            this.BtnFullscreen.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnFullscreen.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnFullscreen_ButtonClick);
            // 
            // BtnPlayback
            // 
            this.BtnPlayback.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnPlayback.CustomInt1 = 0;
            this.BtnPlayback.CustomInt2 = 0;
            this.BtnPlayback.CustomInt3 = 0;
            this.BtnPlayback.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.BtnPlayback.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnPlayback.Location = new System.Drawing.Point(361, 9);
            this.BtnPlayback.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnPlayback.Name = "BtnPlayback";
            this.BtnPlayback.Size = new System.Drawing.Size(90, 38);
            this.BtnPlayback.TabIndex = 6;
            this.BtnPlayback.Tag = "BTN_PLAYBACK";
            this.BtnPlayback.Text = "Playback";
            this.BtnPlayback.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnPlayback.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnPlayback_ButtonClick);
            // 
            // buttonLeaveFullscreen
            // 
            this.buttonLeaveFullscreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonLeaveFullscreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLeaveFullscreen.Location = new System.Drawing.Point(419, 19);
            this.buttonLeaveFullscreen.Name = "buttonLeaveFullscreen";
            this.buttonLeaveFullscreen.Size = new System.Drawing.Size(21, 17);
            this.buttonLeaveFullscreen.TabIndex = 6;
            this.buttonLeaveFullscreen.UseVisualStyleBackColor = true;
            this.buttonLeaveFullscreen.Click += new System.EventHandler(this.buttonLeaveFullscreen_Click);
            // 
            // splitButtons1
            // 
            this.splitButtons1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.splitButtons1.ButtonMultiVisible = false;
            this.splitButtons1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.splitButtons1.Location = new System.Drawing.Point(115, 14);
            this.splitButtons1.Name = "splitButtons1";
            this.splitButtons1.Size = new System.Drawing.Size(103, 51);
            this.splitButtons1.TabIndex = 47;
            // 
            // videoSplitWnd1
            // 
            this.videoSplitWnd1.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.videoSplitWnd1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.videoSplitWnd1.Location = new System.Drawing.Point(56, 32);
            this.videoSplitWnd1.Name = "videoSplitWnd1";
            this.videoSplitWnd1.Size = new System.Drawing.Size(413, 267);
            this.videoSplitWnd1.TabIndex = 8;
            this.videoSplitWnd1.TabStop = false;
            this.videoSplitWnd1.CameraClickEvent += new GalraRo.VideoSplitWnd.CameraClickHandler(this.videoSplitWnd1_CameraClickEvent);
            this.videoSplitWnd1.VideoWndRightClickEvent += new GalraRo.VideoSplitWnd.VideoWndRightClickHandler(this.videoSplitWnd1_VideoWndRightClickEvent);
            this.videoSplitWnd1.SelectionRectDoneEvent += new GalraRo.VideoSplitWnd.SelectionRectDoneHandler(this.videoSplitWnd1_SelectionRectDoneEvent);
            this.videoSplitWnd1.MousePtzWheelEvent += new GalraRo.VideoSplitWnd.MousePtzWheelHandler(this.videoSplitWnd1_MousePtzWheelEvent);
            this.videoSplitWnd1.CameraDoubleClickEvent += new GalraRo.VideoSplitWnd.CameraDoubleClickHandler(this.videoSplitWnd1_CameraDoubleClickEvent);
            this.videoSplitWnd1.MousePtzBeginEvent += new GalraRo.VideoSplitWnd.MousePtzBeginHandler(this.videoSplitWnd1_MousePtzBeginEvent);
            this.videoSplitWnd1.SelectionRectBeginEvent += new GalraRo.VideoSplitWnd.SelectionRectBeginHandler(this.videoSplitWnd1_SelectionRectBeginEvent);
            this.videoSplitWnd1.MousePtzMoveEvent += new GalraRo.VideoSplitWnd.MousePtzMoveHandler(this.videoSplitWnd1_MousePtzMoveEvent);
            this.videoSplitWnd1.MousePtzDoneEvent += new GalraRo.VideoSplitWnd.MousePtzDoneHandler(this.videoSplitWnd1_MousePtzDoneEvent);
            // 
            // videoWndDecoration1
            // 
            this.videoWndDecoration1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.videoWndDecoration1.Location = new System.Drawing.Point(0, 0);
            this.videoWndDecoration1.Name = "videoWndDecoration1";
            this.videoWndDecoration1.Size = new System.Drawing.Size(440, 326);
            this.videoWndDecoration1.TabIndex = 13;
            this.videoWndDecoration1.TabStop = false;
            this.videoWndDecoration1.ThicknessStyle = 0;
            // 
            // mainPanel
            // 
            this.mainPanel.Action = "...";
            this.mainPanel.AlarmInputCount = 6;
            this.mainPanel.AlarmOutputCount = 15;
            this.mainPanel.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.mainPanel.CmdLineMode = false;
            this.mainPanel.CmdLineServerName = "Server1";
            this.mainPanel.Connected = false;
            this.mainPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.mainPanel.Location = new System.Drawing.Point(576, 3);
            this.mainPanel.ManualButtonEnabled = true;
            this.mainPanel.ManualButtonPushed = false;
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Password = "";
            this.mainPanel.PresetListEnabled = true;
            this.mainPanel.PtzBullseyeMode = false;
            this.mainPanel.RememberMeChecked = false;
            this.mainPanel.RememberMeVisible = true;
            this.mainPanel.RemoteMode = true;
            this.mainPanel.SelectedCamera = -1;
            this.mainPanel.SelectedPreset = -1;
            this.mainPanel.SelectedServer = -1;
            this.mainPanel.Size = new System.Drawing.Size(209, 571);
            this.mainPanel.Status = "...";
            this.mainPanel.TabIndex = 0;
            this.mainPanel.Username = "";
            this.mainPanel.ZoomLevel = 50;
            this.mainPanel.ButtonClientSetup += new System.EventHandler(this.mainPanel_ButtonClientSetup);
            this.mainPanel.ComboCameraChanged += new SimpleEventHandler(this.mainPanel_ComboCameraChanged);
            this.mainPanel.ComboServerChanged += new SimpleEventHandler(this.mainPanel_ComboServerChanged);
            this.mainPanel.ButtonCallPreset += new SimpleEventHandler(this.mainPanel_ButtonCallPreset);
            this.mainPanel.PtzAbsolutePositionning += new SimpleEventHandler(this.mainPanel_PtzAbsolutePositionning);
            this.mainPanel.ButtonConfig += new SimpleEventHandler(this.mainPanel_ButtonConfig);
            this.mainPanel.ButtonManual += new SimpleEventHandler(this.mainPanel_ButtonManual);
            this.mainPanel.ButtonLogin += new SimpleEventHandler(this.mainPanel_ButtonLogin);
            this.mainPanel.CheckRememberMe += new SimpleEventHandler(this.mainPanel_CheckRememberMe);
            this.mainPanel.AlarmOutputButtonClick += new SimpleEventHandler(this.mainPanel_AlarmOutputButtonClick);
            this.mainPanel.PtzStop += new System.EventHandler(this.mainPanel_PtzStop);
            this.mainPanel.ButtonLogoff += new System.EventHandler(this.mainPanel_ButtonLogoff);
            this.mainPanel.ButtonPlayback += new System.EventHandler(this.mainPanel_ButtonPlayback);
            this.mainPanel.ZoomSliderChanged += new SimpleEventHandler(this.mainPanel_ZoomSliderChanged);
            this.mainPanel.PtzStart += new SimpleEventHandler(this.mainPanel_PtzStart);
            // 
            // MainDlg2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.Controls.Add(this.buttonLeaveFullscreen);
            this.Controls.Add(this.videoSplitWnd1);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.videoWndDecoration1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "MainDlg2";
            this.Size = new System.Drawing.Size(790, 601);
            this.Load += new System.EventHandler(this.MainDlg2_Load);
            this.Resize += new System.EventHandler(this.MainDlg2_Resize);
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Button buttonLeaveFullscreen;
        private MainPanel mainPanel;
        private GalraRo.VstButtonV03 BtnPlayback;
        private GalraRo.VstButtonV03 BtnFullscreen;
        private GalraRo.VstButtonV03 BtnViewModeRight;
        private GalraRo.VstButtonV03 BtnViewModeLeft;
        private GalraRo.SplitButtons splitButtons1;
        private GalraRo.SplitButtons splitButtons;
        private GalraRo.VideoSplitWnd videoSplitWnd1;
        private GalraRo.VideoWndDecoration videoWndDecoration1;
    }
}
