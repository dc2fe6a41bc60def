namespace DialogInterface
{
    partial class CameraDlg
    {
        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //UserControl overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.videoWnd1 = new GalraRo.VideoWnd();
            this.BtnClose = new GalraRo.VstButtonV03();
            this.videoWndDecoration1 = new GalraRo.VideoWndDecoration();
            this.panelSystem = new System.Windows.Forms.Panel();
            this.groupWatchdog = new GalraRo.VstGroupBoxV01();
            this.lbWatchdogTime = new GalraRo.VstLabelV02(this.components);
            this.lbWatchdogTestDesc = new System.Windows.Forms.Label();
            this.lbWatchdogTestTitle = new GalraRo.VstLabelV02(this.components);
            this.BtnTestWatchdog = new GalraRo.VstButtonV03();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new DialogInterface.CameraPanel();
            this.configCameraSelector1 = new DialogInterface.ConfigCameraSelector();
            this.panelSystem.SuspendLayout();
            this.groupWatchdog.SuspendLayout();
            this.SuspendLayout();
            // 
            // videoWnd1
            // 
            this.videoWnd1.BackColor = System.Drawing.Color.Black;
            this.videoWnd1.Cursor = System.Windows.Forms.Cursors.Default;
            this.videoWnd1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoWnd1.Location = new System.Drawing.Point(259, 162);
            this.videoWnd1.Name = "videoWnd1";
            this.videoWnd1.Size = new System.Drawing.Size(450, 299);
            this.videoWnd1.TabIndex = 80;
            this.videoWnd1.TabStop = false;
            this.videoWnd1.MousePtzWheel += new VstPublicDelegates.SimpleEventHandler(this.videoWnd1_MousePtzWheel);
            this.videoWnd1.MousePtzMove += new VstPublicDelegates.PositionEventHandler(this.videoWnd1_MousePtzMove);
            this.videoWnd1.SelectionRectBegin += new VstPublicDelegates.SimpleEventHandler(this.videoWnd1_SelectionRectBegin);
            this.videoWnd1.MousePtzBegin += new VstPublicDelegates.PositionEventHandler(this.videoWnd1_MousePtzBegin);
            this.videoWnd1.MousePtzDone += new VstPublicDelegates.PositionEventHandler(this.videoWnd1_MousePtzDone);
            this.videoWnd1.VideoWndRightClick += new VstPublicDelegates.PositionEventHandler(this.videoWnd1_VideoWndRightClick);
            this.videoWnd1.SelectionRectDone += new VstPublicDelegates.PositionEventHandler(this.videoWnd1_SelectionRectDone);
            // 
            // BtnClose
            // 
            this.BtnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnClose.CustomInt1 = 0;
            this.BtnClose.CustomInt2 = 0;
            this.BtnClose.CustomInt3 = 0;
            this.BtnClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnClose.Location = new System.Drawing.Point(772, 581);
            this.BtnClose.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(90, 38);
            this.BtnClose.TabIndex = 1;
            this.BtnClose.Tag = "BTN_CLOSE";
            this.BtnClose.Text = "Close";
            this.BtnClose.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnClose.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnClose_ButtonClick);
            // 
            // videoWndDecoration1
            // 
            this.videoWndDecoration1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoWndDecoration1.Location = new System.Drawing.Point(9, 92);
            this.videoWndDecoration1.Name = "videoWndDecoration1";
            this.videoWndDecoration1.Size = new System.Drawing.Size(708, 528);
            this.videoWndDecoration1.TabIndex = 78;
            this.videoWndDecoration1.TabStop = false;
            this.videoWndDecoration1.ThicknessStyle = GalraRo.ThicknessStyle.Normal;
            // 
            // panelSystem
            // 
            this.panelSystem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelSystem.Controls.Add(this.groupWatchdog);
            this.panelSystem.Location = new System.Drawing.Point(268, 162);
            this.panelSystem.Name = "panelSystem";
            this.panelSystem.Size = new System.Drawing.Size(212, 344);
            this.panelSystem.TabIndex = 81;
            // 
            // groupWatchdog
            // 
            this.groupWatchdog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.groupWatchdog.CheckBoxMode = false;
            this.groupWatchdog.Checked = false;
            this.groupWatchdog.Controls.Add(this.lbWatchdogTime);
            this.groupWatchdog.Controls.Add(this.lbWatchdogTestDesc);
            this.groupWatchdog.Controls.Add(this.lbWatchdogTestTitle);
            this.groupWatchdog.Controls.Add(this.BtnTestWatchdog);
            this.groupWatchdog.ForeColor = System.Drawing.Color.White;
            this.groupWatchdog.Location = new System.Drawing.Point(3, 3);
            this.groupWatchdog.Name = "groupWatchdog";
            this.groupWatchdog.RadioButtonMode = false;
            this.groupWatchdog.Size = new System.Drawing.Size(203, 230);
            this.groupWatchdog.TabIndex = 4;
            this.groupWatchdog.TabStop = false;
            this.groupWatchdog.Tag = "LB_WATCHDOG";
            this.groupWatchdog.Text = "Watchdog";
            this.groupWatchdog.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lbWatchdogTime
            // 
            this.lbWatchdogTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbWatchdogTime.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbWatchdogTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWatchdogTime.ForeColor = System.Drawing.Color.White;
            this.lbWatchdogTime.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbWatchdogTime.Highlighted = false;
            this.lbWatchdogTime.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbWatchdogTime.HotTracked = false;
            this.lbWatchdogTime.Location = new System.Drawing.Point(6, 204);
            this.lbWatchdogTime.Margin = new System.Windows.Forms.Padding(4);
            this.lbWatchdogTime.Name = "lbWatchdogTime";
            this.lbWatchdogTime.Size = new System.Drawing.Size(189, 22);
            this.lbWatchdogTime.TabIndex = 81;
            this.lbWatchdogTime.Tag = "";
            this.lbWatchdogTime.Text = "00:00";
            this.lbWatchdogTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbWatchdogTime.Visible = false;
            // 
            // lbWatchdogTestDesc
            // 
            this.lbWatchdogTestDesc.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbWatchdogTestDesc.Location = new System.Drawing.Point(23, 60);
            this.lbWatchdogTestDesc.Name = "lbWatchdogTestDesc";
            this.lbWatchdogTestDesc.Size = new System.Drawing.Size(163, 99);
            this.lbWatchdogTestDesc.TabIndex = 80;
            this.lbWatchdogTestDesc.Tag = "LB_WATCHDOG_TEST_DESC";
            this.lbWatchdogTestDesc.Text = "By pressing the button below, the hardware watchdog will be tested. After about 1" +
                " minute, the machine will reboot.";
            // 
            // lbWatchdogTestTitle
            // 
            this.lbWatchdogTestTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbWatchdogTestTitle.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbWatchdogTestTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWatchdogTestTitle.ForeColor = System.Drawing.Color.White;
            this.lbWatchdogTestTitle.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbWatchdogTestTitle.Highlighted = false;
            this.lbWatchdogTestTitle.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbWatchdogTestTitle.HotTracked = false;
            this.lbWatchdogTestTitle.Location = new System.Drawing.Point(23, 30);
            this.lbWatchdogTestTitle.Margin = new System.Windows.Forms.Padding(4);
            this.lbWatchdogTestTitle.Name = "lbWatchdogTestTitle";
            this.lbWatchdogTestTitle.Size = new System.Drawing.Size(173, 22);
            this.lbWatchdogTestTitle.TabIndex = 79;
            this.lbWatchdogTestTitle.Tag = "LB_WATCHDOG_TEST_TITLE";
            this.lbWatchdogTestTitle.Text = "Hardware Reset Test:";
            // 
            // BtnTestWatchdog
            // 
            this.BtnTestWatchdog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnTestWatchdog.CustomInt1 = 0;
            this.BtnTestWatchdog.CustomInt2 = 0;
            this.BtnTestWatchdog.CustomInt3 = 0;
            this.BtnTestWatchdog.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnTestWatchdog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnTestWatchdog.Location = new System.Drawing.Point(54, 163);
            this.BtnTestWatchdog.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnTestWatchdog.Name = "BtnTestWatchdog";
            this.BtnTestWatchdog.Size = new System.Drawing.Size(90, 38);
            this.BtnTestWatchdog.TabIndex = 77;
            this.BtnTestWatchdog.Tag = "BTN_TEST_WATCHDOG";
            this.BtnTestWatchdog.Text = "Test";
            this.BtnTestWatchdog.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnTestWatchdog.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnTestWatchdog_ButtonClick);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(715, 102);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(213, 473);
            this.panel1.TabIndex = 0;
            this.panel1.ButtonEnter += new System.EventHandler(this.panel1_ButtonEnter);
            this.panel1.ButtonDown += new System.EventHandler(this.panel1_ButtonDown);
            this.panel1.ButtonRight += new System.EventHandler(this.panel1_ButtonRight);
            this.panel1.PtzAbsolutePositionning += new VstPublicDelegates.SimpleEventHandler(this.panel1_PtzAbsolutePositionning);
            this.panel1.ButtonShow += new System.EventHandler(this.panel1_ButtonShow);
            this.panel1.PtzStop += new System.EventHandler(this.panel1_PtzStop);
            this.panel1.ButtonHide += new System.EventHandler(this.panel1_ButtonHide);
            this.panel1.ButtonReset += new System.EventHandler(this.panel1_ButtonReset);
            this.panel1.ButtonLeft += new System.EventHandler(this.panel1_ButtonLeft);
            this.panel1.ButtonFocusNear += new System.EventHandler(this.panel1_ButtonFocusNear);
            this.panel1.ButtonMinus += new System.EventHandler(this.panel1_ButtonMinus);
            this.panel1.ButtonEsc += new System.EventHandler(this.panel1_ButtonEsc);
            this.panel1.ButtonFocusFar += new System.EventHandler(this.panel1_ButtonFocusFar);
            this.panel1.ButtonIrisOpen += new System.EventHandler(this.panel1_ButtonIrisOpen);
            this.panel1.ButtonPositionning += new System.EventHandler(this.panel1_ButtonPositionning);
            this.panel1.PtzStart += new VstPublicDelegates.SimpleEventHandler(this.panel1_PtzStart);
            this.panel1.ButtonOk += new System.EventHandler(this.panel1_ButtonOk);
            this.panel1.ButtonIrisClose += new System.EventHandler(this.panel1_ButtonIrisClose);
            this.panel1.ButtonPlus += new System.EventHandler(this.panel1_ButtonPlus);
            this.panel1.ButtonUp += new System.EventHandler(this.panel1_ButtonUp);
            this.panel1.ZoomSliderChanged += new VstPublicDelegates.SimpleEventHandler(this.panel1_ZoomSliderChanged);
            this.panel1.ButtonMenu += new System.EventHandler(this.panel1_ButtonMenu);
            // 
            // configCameraSelector1
            // 
            this.configCameraSelector1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.configCameraSelector1.CameraCount = 16;
            this.configCameraSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.configCameraSelector1.Location = new System.Drawing.Point(0, 0);
            this.configCameraSelector1.Name = "configCameraSelector1";
            this.configCameraSelector1.Size = new System.Drawing.Size(928, 106);
            this.configCameraSelector1.SystemButtonVisible = true;
            this.configCameraSelector1.SystemLabel = "System";
            this.configCameraSelector1.TabIndex = 2;
            this.configCameraSelector1.Tag = "LB_DIALOG_TITLE";
            this.configCameraSelector1.Text = "Camera Menu";
            this.configCameraSelector1.TitleVisible = true;
            this.configCameraSelector1.VideoVisible = false;
            this.configCameraSelector1.ButtonSystem += new VstPublicDelegates.ButtonEventHandler(this.configCameraSelector1_ButtonSystem);
            this.configCameraSelector1.ButtonCamera += new VstPublicDelegates.SimpleEventHandler(this.configCameraSelector1_ButtonCamera);
            // 
            // CameraDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelSystem);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.videoWnd1);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.videoWndDecoration1);
            this.Controls.Add(this.configCameraSelector1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CameraDlg";
            this.Size = new System.Drawing.Size(930, 624);
            this.Load += new System.EventHandler(this.CameraDlg_Load);
            this.panelSystem.ResumeLayout(false);
            this.groupWatchdog.ResumeLayout(false);
            this.groupWatchdog.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private GalraRo.VideoWnd videoWnd1;
        private GalraRo.VstButtonV03 BtnClose;
        private GalraRo.VideoWndDecoration videoWndDecoration1;
        private DialogInterface.ConfigCameraSelector configCameraSelector1;
        private DialogInterface.CameraPanel panel1;
        private System.Windows.Forms.Panel panelSystem;
        private GalraRo.VstGroupBoxV01 groupWatchdog;
        private GalraRo.VstButtonV03 BtnTestWatchdog;
        private GalraRo.VstLabelV02 lbWatchdogTestTitle;
        private System.Windows.Forms.Label lbWatchdogTestDesc;
        private GalraRo.VstLabelV02 lbWatchdogTime;
        private System.Windows.Forms.Timer timer1;

    }
}
