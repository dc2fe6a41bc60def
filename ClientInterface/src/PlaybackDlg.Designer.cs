using System.Drawing;
using System.Windows.Forms;
using GalraRo;

namespace ClientInterface
{
    partial class PlaybackDlg
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.videoWndDecoration1 = new GalraRo.VideoWndDecoration();
            this.videoSplitWnd1 = new GalraRo.VideoSplitWnd();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.splitButtons1 = new GalraRo.SplitButtons();
            this.playerButtons1 = new GalraRo.PlayerButtons();
            this.BtnScreenshot = SkinControls.CreateButton("BtnScreenshot", "BTN_SCREENSHOT", "Screenshot", 0, 9, 100, 38);
            this.BtnExportVideo = SkinControls.CreateButton("BtnExportVideo", "BTN_EXPORT_VIDEO", "Export", 0, 9, 80, 38);
            this.panelRight = new System.Windows.Forms.Panel();
            this.lbMainCamera = new System.Windows.Forms.Label();
            this.cameraSelector1 = new GalraRo.CameraSelector();
            this.datePicker = new GalraRo.DorrezoDateTimePickerV01();
            this.timePicker = new GalraRo.DorrezoDateTimePickerV01();
            this.BtnGo = SkinControls.CreateButton("BtnGo", "BTN_GO", "Go", 206, 104, 48, 26);
            this.sliderTime = new GalraRo.VstSliderV01();
            this.comboFilter = SkinControls.CreateCombo("comboFilter", 4, 188, 250);
            this.checkCameraOnly = SkinControls.CreateCheckBox("checkCameraOnly", "LB_CAMERA_ONLY", "This camera only", 4, 216, 250);
            this.listLog = new GalraRo.DorrezoListBoxV01();
            this.BtnRefresh = SkinControls.CreateButton("BtnRefresh", "BTN_REFRESH", "Refresh", 4, 600, 120, 32);
            this.BtnClose = SkinControls.CreateButton("BtnClose", "BTN_CLOSE", "Close", 134, 600, 120, 32);
            this.lbSecret = new System.Windows.Forms.Label();
            this.panelScreenshot = new System.Windows.Forms.Panel();
            this.videoWndScreenshot = new GalraRo.VideoWnd();
            this.panelScreenshotTools = new System.Windows.Forms.Panel();
            this.BtnMoveUp = SkinControls.CreateButton("BtnMoveUp", "", "^", 40, 4, 32, 26);
            this.BtnMoveRight = SkinControls.CreateButton("BtnMoveRight", "", ">", 76, 32, 32, 26);
            this.BtnMoveDown = SkinControls.CreateButton("BtnMoveDown", "", "v", 40, 60, 32, 26);
            this.BtnMoveLeft = SkinControls.CreateButton("BtnMoveLeft", "", "<", 4, 32, 32, 26);
            this.BtnZoomIn = SkinControls.CreateButton("BtnZoomIn", "", "+", 120, 16, 32, 26);
            this.BtnZoomOut = SkinControls.CreateButton("BtnZoomOut", "", "-", 120, 48, 32, 26);
            this.comboResolution = SkinControls.CreateCombo("comboResolution", 166, 6, 120);
            this.sliderQuality = new GalraRo.VstSliderV01();
            this.checkBoxes = SkinControls.CreateCheckBox("checkBoxes", "LB_SHOW_BOXES", "Detection boxes", 300, 6, 160);
            this.checkTimestamp = SkinControls.CreateCheckBox("checkTimestamp", "LB_SHOW_TIMESTAMP", "Timestamp", 300, 34, 160);
            this.BtnExportImage = SkinControls.CreateButton("BtnExportImage", "BTN_EXPORT_IMAGE", "Save Image", 300, 60, 120, 28);
            this.panelBottom.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.panelScreenshot.SuspendLayout();
            this.panelScreenshotTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // videoWndDecoration1
            // 
            this.videoWndDecoration1.Location = new System.Drawing.Point(0, 0);
            this.videoWndDecoration1.Name = "videoWndDecoration1";
            this.videoWndDecoration1.Size = new System.Drawing.Size(672, 647);
            this.videoWndDecoration1.TabStop = false;
            this.videoWndDecoration1.ThicknessStyle = 0;
            // 
            // videoSplitWnd1
            // 
            this.videoSplitWnd1.BackColor = System.Drawing.Color.Black;
            this.videoSplitWnd1.Location = new System.Drawing.Point(8, 8);
            this.videoSplitWnd1.Name = "videoSplitWnd1";
            this.videoSplitWnd1.Size = new System.Drawing.Size(656, 631);
            this.videoSplitWnd1.TabStop = false;
            this.videoSplitWnd1.CameraClickEvent += this.videoSplitWnd1_CameraClickEvent;
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = SkinControls.BACK_COLOR;
            this.panelBottom.Controls.Add(this.splitButtons1);
            this.panelBottom.Controls.Add(this.playerButtons1);
            this.panelBottom.Controls.Add(this.BtnScreenshot);
            this.panelBottom.Controls.Add(this.BtnExportVideo);
            this.panelBottom.Location = new System.Drawing.Point(0, 647);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(672, 56);
            // 
            // splitButtons1
            // 
            this.splitButtons1.BackColor = SkinControls.BACK_COLOR;
            this.splitButtons1.ButtonMultiVisible = false;
            this.splitButtons1.Location = new System.Drawing.Point(4, 6);
            this.splitButtons1.Name = "splitButtons1";
            this.splitButtons1.Size = new System.Drawing.Size(103, 50);
            this.splitButtons1.SplitChanged += this.splitButtons1_SplitChanged;
            // 
            // playerButtons1
            // 
            this.playerButtons1.BackColor = SkinControls.BACK_COLOR;
            this.playerButtons1.Location = new System.Drawing.Point(112, 6);
            this.playerButtons1.Name = "playerButtons1";
            this.playerButtons1.Size = new System.Drawing.Size(294, 44);
            this.playerButtons1.PlayerButton += this.playerButtons1_PlayerButton;
            // 
            // BtnScreenshot, BtnExportVideo
            // 
            this.BtnScreenshot.Left = 410;
            this.BtnScreenshot.PushMode = true;
            this.BtnScreenshot.Unpushable = true;
            this.BtnScreenshot.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnScreenshot_ButtonClick);
            this.BtnExportVideo.Left = 514;
            this.BtnExportVideo.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnExportVideo_ButtonClick);
            // 
            // panelRight
            // 
            this.panelRight.BackColor = SkinControls.BACK_COLOR;
            this.panelRight.Controls.Add(this.lbMainCamera);
            this.panelRight.Controls.Add(this.cameraSelector1);
            this.panelRight.Controls.Add(this.datePicker);
            this.panelRight.Controls.Add(this.timePicker);
            this.panelRight.Controls.Add(this.BtnGo);
            this.panelRight.Controls.Add(this.sliderTime);
            this.panelRight.Controls.Add(this.comboFilter);
            this.panelRight.Controls.Add(this.checkCameraOnly);
            this.panelRight.Controls.Add(this.listLog);
            this.panelRight.Controls.Add(this.BtnRefresh);
            this.panelRight.Controls.Add(this.BtnClose);
            this.panelRight.Controls.Add(this.lbSecret);
            this.panelRight.Location = new System.Drawing.Point(672, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(262, 703);
            // 
            // lbMainCamera
            // 
            this.lbMainCamera.ForeColor = System.Drawing.Color.White;
            this.lbMainCamera.Location = new System.Drawing.Point(4, 4);
            this.lbMainCamera.Name = "lbMainCamera";
            this.lbMainCamera.Size = new System.Drawing.Size(250, 18);
            this.lbMainCamera.Text = "";
            // 
            // cameraSelector1
            // 
            this.cameraSelector1.BackColor = SkinControls.BACK_COLOR;
            this.cameraSelector1.Location = new System.Drawing.Point(4, 24);
            this.cameraSelector1.Name = "cameraSelector1";
            this.cameraSelector1.Size = new System.Drawing.Size(250, 40);
            this.cameraSelector1.ButtonCamera += this.cameraSelector1_ButtonCamera;
            // 
            // datePicker, timePicker
            // 
            this.datePicker.Location = new System.Drawing.Point(4, 72);
            this.datePicker.Name = "datePicker";
            this.datePicker.Size = new System.Drawing.Size(250, 26);
            this.timePicker.Location = new System.Drawing.Point(4, 104);
            this.timePicker.Name = "timePicker";
            this.timePicker.Size = new System.Drawing.Size(196, 26);
            this.timePicker.TimeMode = true;
            this.BtnGo.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnGo_ButtonClick);
            // 
            // sliderTime: the time of day in seconds
            // 
            this.sliderTime.Location = new System.Drawing.Point(4, 136);
            this.sliderTime.Maximum = 86399;
            this.sliderTime.Name = "sliderTime";
            this.sliderTime.ShowCaption = false;
            this.sliderTime.Size = new System.Drawing.Size(250, 44);
            this.sliderTime.ValueChanged += this.sliderTime_ValueChanged;
            // 
            // comboFilter, checkCameraOnly, listLog
            // 
            this.comboFilter.AddString("All Events");
            this.comboFilter.AddString("Motion");
            this.comboFilter.AddString("Alarm");
            this.comboFilter.AddString("Video Loss");
            this.comboFilter.SelectedIndex = 0;
            this.comboFilter.SelectedIndexChanged += this.comboFilter_SelectedIndexChanged;
            this.checkCameraOnly.CheckedChanged += this.checkCameraOnly_CheckedChanged;
            this.listLog.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.listLog.ForeColor = System.Drawing.Color.White;
            this.listLog.Location = new System.Drawing.Point(4, 244);
            this.listLog.Name = "listLog";
            this.listLog.Size = new System.Drawing.Size(250, 350);
            this.listLog.SelectedIndexChanged += this.listLog_SelectedIndexChanged;
            this.BtnRefresh.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnRefresh_ButtonClick);
            this.BtnClose.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnClose_ButtonClick);
            // 
            // lbSecret
            // 
            this.lbSecret.ForeColor = System.Drawing.Color.Yellow;
            this.lbSecret.Location = new System.Drawing.Point(4, 676);
            this.lbSecret.Name = "lbSecret";
            this.lbSecret.Size = new System.Drawing.Size(250, 18);
            // 
            // panelScreenshot
            // 
            this.panelScreenshot.BackColor = SkinControls.BACK_COLOR;
            this.panelScreenshot.Controls.Add(this.videoWndScreenshot);
            this.panelScreenshot.Controls.Add(this.panelScreenshotTools);
            this.panelScreenshot.Location = new System.Drawing.Point(0, 0);
            this.panelScreenshot.Name = "panelScreenshot";
            this.panelScreenshot.Size = new System.Drawing.Size(672, 647);
            this.panelScreenshot.Visible = false;
            this.videoWndScreenshot.Location = new System.Drawing.Point(4, 4);
            this.videoWndScreenshot.Name = "videoWndScreenshot";
            this.videoWndScreenshot.Size = new System.Drawing.Size(664, 543);
            this.videoWndScreenshot.SelectionRectDone += this.videoWndScreenshot_SelectionRectDone;
            this.videoWndScreenshot.VideoWndRightClick += this.videoWndScreenshot_VideoWndRightClick;
            // 
            // panelScreenshotTools
            // 
            this.panelScreenshotTools.Controls.Add(this.BtnMoveUp);
            this.panelScreenshotTools.Controls.Add(this.BtnMoveRight);
            this.panelScreenshotTools.Controls.Add(this.BtnMoveDown);
            this.panelScreenshotTools.Controls.Add(this.BtnMoveLeft);
            this.panelScreenshotTools.Controls.Add(this.BtnZoomIn);
            this.panelScreenshotTools.Controls.Add(this.BtnZoomOut);
            this.panelScreenshotTools.Controls.Add(this.comboResolution);
            this.panelScreenshotTools.Controls.Add(this.sliderQuality);
            this.panelScreenshotTools.Controls.Add(this.checkBoxes);
            this.panelScreenshotTools.Controls.Add(this.checkTimestamp);
            this.panelScreenshotTools.Controls.Add(this.BtnExportImage);
            this.panelScreenshotTools.Location = new System.Drawing.Point(0, 551);
            this.panelScreenshotTools.Name = "panelScreenshotTools";
            this.panelScreenshotTools.Size = new System.Drawing.Size(672, 96);
            this.BtnMoveUp.CustomInt1 = 0;
            this.BtnMoveRight.CustomInt1 = 1;
            this.BtnMoveDown.CustomInt1 = 2;
            this.BtnMoveLeft.CustomInt1 = 3;
            this.BtnZoomIn.CustomInt1 = 4;
            this.BtnZoomOut.CustomInt1 = 5;
            this.BtnMoveUp.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnImageMove_ButtonClick);
            this.BtnMoveRight.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnImageMove_ButtonClick);
            this.BtnMoveDown.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnImageMove_ButtonClick);
            this.BtnMoveLeft.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnImageMove_ButtonClick);
            this.BtnZoomIn.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnImageMove_ButtonClick);
            this.BtnZoomOut.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnImageMove_ButtonClick);
            this.comboResolution.AddString("Full");
            this.comboResolution.AddString("Half");
            this.comboResolution.AddString("Quarter");
            this.comboResolution.SelectedIndex = 0;
            this.comboResolution.SelectedIndexChanged += this.comboResolution_SelectedIndexChanged;
            this.sliderQuality.Location = new System.Drawing.Point(166, 36);
            this.sliderQuality.Maximum = 100;
            this.sliderQuality.Name = "sliderQuality";
            this.sliderQuality.ShowCaption = true;
            this.sliderQuality.ShowCaptionPercentSign = true;
            this.sliderQuality.Size = new System.Drawing.Size(120, 44);
            this.sliderQuality.ValueChanged += this.sliderQuality_ValueChanged;
            this.checkBoxes.CheckedChanged += this.checkBoxes_CheckedChanged;
            this.checkTimestamp.CheckedChanged += this.checkTimestamp_CheckedChanged;
            this.BtnExportImage.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnExportImage_ButtonClick);
            // 
            // PlaybackDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = SkinControls.BACK_COLOR;
            this.Controls.Add(this.panelScreenshot);
            this.Controls.Add(this.videoSplitWnd1);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.videoWndDecoration1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimumSize = new System.Drawing.Size(600, 412);
            this.Name = "PlaybackDlg";
            this.Size = new System.Drawing.Size(934, 703);
            this.Load += new System.EventHandler(this.PlaybackDlg_Load);
            this.Resize += new System.EventHandler(this.PlaybackDlg_Resize);
            this.panelBottom.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.panelScreenshot.ResumeLayout(false);
            this.panelScreenshotTools.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private GalraRo.VideoWndDecoration videoWndDecoration1;
        private GalraRo.VideoSplitWnd videoSplitWnd1;
        private System.Windows.Forms.Panel panelBottom;
        private GalraRo.SplitButtons splitButtons1;
        private GalraRo.PlayerButtons playerButtons1;
        private GalraRo.VstButtonV03 BtnScreenshot;
        private GalraRo.VstButtonV03 BtnExportVideo;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Label lbMainCamera;
        private GalraRo.CameraSelector cameraSelector1;
        private GalraRo.DorrezoDateTimePickerV01 datePicker;
        private GalraRo.DorrezoDateTimePickerV01 timePicker;
        private GalraRo.VstButtonV03 BtnGo;
        private GalraRo.VstSliderV01 sliderTime;
        private GalraRo.DorrezoComboBoxV03 comboFilter;
        private GalraRo.VstCheckBoxV01 checkCameraOnly;
        private GalraRo.DorrezoListBoxV01 listLog;
        private GalraRo.VstButtonV03 BtnRefresh;
        private GalraRo.VstButtonV03 BtnClose;
        private System.Windows.Forms.Label lbSecret;
        private System.Windows.Forms.Panel panelScreenshot;
        private GalraRo.VideoWnd videoWndScreenshot;
        private System.Windows.Forms.Panel panelScreenshotTools;
        private GalraRo.VstButtonV03 BtnMoveUp;
        private GalraRo.VstButtonV03 BtnMoveRight;
        private GalraRo.VstButtonV03 BtnMoveDown;
        private GalraRo.VstButtonV03 BtnMoveLeft;
        private GalraRo.VstButtonV03 BtnZoomIn;
        private GalraRo.VstButtonV03 BtnZoomOut;
        private GalraRo.DorrezoComboBoxV03 comboResolution;
        private GalraRo.VstSliderV01 sliderQuality;
        private GalraRo.VstCheckBoxV01 checkBoxes;
        private GalraRo.VstCheckBoxV01 checkTimestamp;
        private GalraRo.VstButtonV03 BtnExportImage;
    }
}
