namespace ClientInterface
{
    partial class NotificationDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.splitButtons1 = new GalraRo.SplitButtons();
            this.playerButtons1 = new GalraRo.PlayerButtons();
            this.panelRight = new System.Windows.Forms.Panel();
            this.panelBottomRight = new System.Windows.Forms.Panel();
            this.btnClose = new GalraRo.VstButtonV03();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.videoSplitWnd1 = new GalraRo.VideoSplitWnd();
            this.videoWndDecoration1 = new GalraRo.VideoWndDecoration();
            this.panelGrip = new System.Windows.Forms.Panel();
            this.notificationPanel1 = new NotificationPanel();
            this.panelBottom.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.panelBottomRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.splitButtons1);
            this.panelBottom.Controls.Add(this.playerButtons1);
            this.panelBottom.Location = new System.Drawing.Point(0, 506);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(702, 42);
            this.panelBottom.TabIndex = 15;
            this.panelBottom.Resize += new System.EventHandler(this.panelBottom_Resize);
            // 
            // splitButtons1
            // 
            this.splitButtons1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.splitButtons1.ButtonMultiVisible = false;
            this.splitButtons1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splitButtons1.Location = new System.Drawing.Point(3, 0);
            this.splitButtons1.Name = "splitButtons1";
            this.splitButtons1.Size = new System.Drawing.Size(94, 43);
            this.splitButtons1.TabIndex = 3;
            this.splitButtons1.SplitChanged += new GalraRo.SplitButtons.SplitChangedHandler(this.splitButtons1_SplitChanged);
            // 
            // playerButtons1
            // 
            this.playerButtons1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.playerButtons1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.playerButtons1.Location = new System.Drawing.Point(150, 0);
            this.playerButtons1.Name = "playerButtons1";
            this.playerButtons1.Size = new System.Drawing.Size(294, 43);
            this.playerButtons1.TabIndex = 0;
            this.playerButtons1.PlayerButton += new GalraRo.PlayerButtons.PlayerButtonHandler(this.playerButtons1_PlayerButton);
            this.playerButtons1.Load += new System.EventHandler(this.playerButtons1_Load);
            // 
            // panelRight
            // 
            this.panelRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelRight.Controls.Add(this.notificationPanel1);
            this.panelRight.Location = new System.Drawing.Point(544, 28);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(376, 406);
            this.panelRight.TabIndex = 16;
            this.panelRight.Resize += new System.EventHandler(this.panelRight_Resize);
            // 
            // panelBottomRight
            // 
            this.panelBottomRight.Controls.Add(this.btnClose);
            this.panelBottomRight.Location = new System.Drawing.Point(749, 475);
            this.panelBottomRight.Name = "panelBottomRight";
            this.panelBottomRight.Size = new System.Drawing.Size(121, 42);
            this.panelBottomRight.TabIndex = 17;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.btnClose.CustomInt1 = 0;
            this.btnClose.CustomInt2 = 0;
            this.btnClose.CustomInt3 = 0;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.FontUseCustom = false;
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnClose.Location = new System.Drawing.Point(26, 3);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 38);
            this.btnClose.TabIndex = 1;
            this.btnClose.Tag = "BTN_CLOSE";
            this.btnClose.Text = "Close";
            this.btnClose.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnClose.Visible = false;
            this.btnClose.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.btnClose_ButtonClick);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // videoSplitWnd1
            // 
            this.videoSplitWnd1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.videoSplitWnd1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoSplitWnd1.Location = new System.Drawing.Point(104, 93);
            this.videoSplitWnd1.Name = "videoSplitWnd1";
            this.videoSplitWnd1.Size = new System.Drawing.Size(413, 267);
            this.videoSplitWnd1.TabIndex = 14;
            this.videoSplitWnd1.CameraClickEvent += new GalraRo.VideoSplitWnd.CameraClickHandler(this.videoSplitWnd1_CameraClickEvent);
            this.videoSplitWnd1.CameraDoubleClickEvent += new GalraRo.VideoSplitWnd.CameraDoubleClickHandler(this.videoSplitWnd1_CameraDoubleClickEvent);
            this.videoSplitWnd1.SelectionRectBeginEvent += new GalraRo.VideoSplitWnd.SelectionRectBeginHandler(this.videoSplitWnd1_SelectionRectBeginEvent);
            this.videoSplitWnd1.SelectionRectDoneEvent += new GalraRo.VideoSplitWnd.SelectionRectDoneHandler(this.videoSplitWnd1_SelectionRectDoneEvent);
            this.videoSplitWnd1.MousePtzBeginEvent += new GalraRo.VideoSplitWnd.MousePtzBeginHandler(this.videoSplitWnd1_MousePtzBeginEvent);
            this.videoSplitWnd1.MousePtzMoveEvent += new GalraRo.VideoSplitWnd.MousePtzMoveHandler(this.videoSplitWnd1_MousePtzMoveEvent);
            this.videoSplitWnd1.MousePtzDoneEvent += new GalraRo.VideoSplitWnd.MousePtzDoneHandler(this.videoSplitWnd1_MousePtzDoneEvent);
            this.videoSplitWnd1.MousePtzWheelEvent += new GalraRo.VideoSplitWnd.MousePtzWheelHandler(this.videoSplitWnd1_MousePtzWheelEvent);
            this.videoSplitWnd1.VideoWndRightClickEvent += new GalraRo.VideoSplitWnd.VideoWndRightClickHandler(this.videoSplitWnd1_VideoWndRightClickEvent);
            // 
            // videoWndDecoration1
            // 
            this.videoWndDecoration1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoWndDecoration1.Location = new System.Drawing.Point(0, 0);
            this.videoWndDecoration1.Name = "videoWndDecoration1";
            this.videoWndDecoration1.Size = new System.Drawing.Size(504, 325);
            this.videoWndDecoration1.TabIndex = 13;
            this.videoWndDecoration1.ThicknessStyle = GalraRo.THICKNESS_STYLE.TS_REGULAR_OUTER;
            // 
            // panelGrip
            // 
            this.panelGrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelGrip.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.panelGrip.Location = new System.Drawing.Point(523, 3);
            this.panelGrip.Name = "panelGrip";
            this.panelGrip.Size = new System.Drawing.Size(6, 492);
            this.panelGrip.TabIndex = 18;
            this.panelGrip.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelGrip_MouseDown);
            this.panelGrip.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelGrip_MouseMove);
            this.panelGrip.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelGrip_MouseUp);
            // 
            // notificationPanel1
            // 
            this.notificationPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.notificationPanel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.notificationPanel1.Location = new System.Drawing.Point(17, 25);
            this.notificationPanel1.Name = "notificationPanel1";
            this.notificationPanel1.Size = new System.Drawing.Size(293, 340);
            this.notificationPanel1.TabIndex = 0;
            this.notificationPanel1.NotificationSelected += new VstPublicDelegates.NotificationEventHandler(this.notificationPanel1_NotificationSelected);
            this.notificationPanel1.ButtonOptions += new System.EventHandler(this.notificationPanel1_ButtonOptions);
            this.notificationPanel1.OpenWithClient += new VstPublicDelegates.SimpleEventHandler(this.notificationPanel1_OpenWithClient);
            this.notificationPanel1.ButtonIgnoreServer += new VstPublicDelegates.SimpleEventHandler(this.notificationPanel1_ButtonIgnoreServer);
            this.notificationPanel1.IgnoreEvents += new VstPublicDelegates.SimpleEventHandler(this.notificationPanel1_IgnoreEvents);
            // 
            // NotificationDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.Controls.Add(this.panelGrip);
            this.Controls.Add(this.panelBottomRight);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.videoSplitWnd1);
            this.Controls.Add(this.videoWndDecoration1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "NotificationDlg";
            this.Size = new System.Drawing.Size(923, 548);
            this.Load += new System.EventHandler(this.NotificationDlg_Load);
            this.Resize += new System.EventHandler(this.NotificationDlg_Resize);
            this.panelBottom.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.panelBottomRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GalraRo.VideoWndDecoration videoWndDecoration1;
        private GalraRo.VideoSplitWnd videoSplitWnd1;
        private System.Windows.Forms.Panel panelBottom;
        private GalraRo.PlayerButtons playerButtons1;
        private GalraRo.SplitButtons splitButtons1;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelBottomRight;
        private GalraRo.VstButtonV03 btnClose;
        private NotificationPanel notificationPanel1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panelGrip;
    }
}
