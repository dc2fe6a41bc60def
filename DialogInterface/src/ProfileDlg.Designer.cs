namespace DialogInterface
{
    partial class ProfileDlg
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupDelaySettings = new GalraRo.VstGroupBoxV01();
            this.lbLastTracking = new GalraRo.VstLabelV02(this.components);
            this.lbLastExternal = new GalraRo.VstLabelV02(this.components);
            this.lbLastManual = new GalraRo.VstLabelV02(this.components);
            this.lbRestartTouring = new GalraRo.VstLabelV02(this.components);
            this.lbRestartTracking2 = new GalraRo.VstLabelV02(this.components);
            this.comboRestartTour = new GalraRo.DorrezoComboBoxV03();
            this.comboExternalPtz = new GalraRo.DorrezoComboBoxV03();
            this.comboManualPtz = new GalraRo.DorrezoComboBoxV03();
            this.lbRestartTracking1 = new GalraRo.VstLabelV02(this.components);
            this.lbTrackingTime = new GalraRo.VstLabelV02(this.components);
            this.lbUnzoomAfter = new GalraRo.VstLabelV02(this.components);
            this.comboTrackingLimit = new GalraRo.DorrezoComboBoxV03();
            this.comboUnzoom = new GalraRo.DorrezoComboBoxV03();
            this.comboReturnHome = new GalraRo.DorrezoComboBoxV03();
            this.lbReturnHome = new GalraRo.VstLabelV02(this.components);
            this.groupZoomBehavior = new GalraRo.VstGroupBoxV01();
            this.lbZoomAggressive = new GalraRo.VstLabelV02(this.components);
            this.SliderZoomBehavior = new GalraRo.VstSliderV01();
            this.lbZoomSafe = new GalraRo.VstLabelV02(this.components);
            this.groupHomePosition = new GalraRo.VstGroupBoxV01();
            this.videoWnd1 = new GalraRo.VideoWnd();
            this.videoWndDecoration1 = new GalraRo.VideoWndDecoration();
            this.comboHomePreset = new GalraRo.DorrezoComboBoxV03();
            this.groupOperationMode = new GalraRo.VstGroupBoxV01();
            this.lbPtzBridge = new GalraRo.VstLabelV02(this.components);
            this.comboPtzBridge = new GalraRo.DorrezoComboBoxV03();
            this.lbMotionPattern = new GalraRo.VstLabelV02(this.components);
            this.lbVideoAdjustPattern = new GalraRo.VstLabelV02(this.components);
            this.lbTransitionPattern = new GalraRo.VstLabelV02(this.components);
            this.lbDetectionPattern = new GalraRo.VstLabelV02(this.components);
            this.lbMaskPattern = new GalraRo.VstLabelV02(this.components);
            this.lbAlarmPattern = new GalraRo.VstLabelV02(this.components);
            this.comboMotion = new GalraRo.DorrezoComboBoxV03();
            this.comboVideoAdjust = new GalraRo.DorrezoComboBoxV03();
            this.comboTransition = new GalraRo.DorrezoComboBoxV03();
            this.comboDetection = new GalraRo.DorrezoComboBoxV03();
            this.comboMask = new GalraRo.DorrezoComboBoxV03();
            this.comboAlarm = new GalraRo.DorrezoComboBoxV03();
            this.comboTour = new GalraRo.DorrezoComboBoxV03();
            this.lbTourPattern = new GalraRo.VstLabelV02(this.components);
            this.comboTrackingMode = new GalraRo.DorrezoComboBoxV03();
            this.lbTrackingMode = new GalraRo.VstLabelV02(this.components);
            this.BtnAdvancedAnalysis = new GalraRo.VstButtonV03();
            this.BtnAccept = new GalraRo.VstButtonV03();
            this.BtnCancel = new GalraRo.VstButtonV03();
            this.BtnPatternReset = new GalraRo.VstButtonV03();
            this.BtnPattern = new GalraRo.VstButtonV03();
            this.comboPattern = new GalraRo.DorrezoComboBoxV03();
            this.configCameraSelector1 = new ConfigCameraSelector();
            this.groupDelaySettings.SuspendLayout();
            this.groupZoomBehavior.SuspendLayout();
            this.groupHomePosition.SuspendLayout();
            this.groupOperationMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupDelaySettings
            // 
            this.groupDelaySettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.groupDelaySettings.CheckBoxMode = false;
            this.groupDelaySettings.Checked = false;
            this.groupDelaySettings.Controls.Add(this.lbLastTracking);
            this.groupDelaySettings.Controls.Add(this.lbLastExternal);
            this.groupDelaySettings.Controls.Add(this.lbLastManual);
            this.groupDelaySettings.Controls.Add(this.lbRestartTouring);
            this.groupDelaySettings.Controls.Add(this.lbRestartTracking2);
            this.groupDelaySettings.Controls.Add(this.comboRestartTour);
            this.groupDelaySettings.Controls.Add(this.comboExternalPtz);
            this.groupDelaySettings.Controls.Add(this.comboManualPtz);
            this.groupDelaySettings.Controls.Add(this.lbRestartTracking1);
            this.groupDelaySettings.Controls.Add(this.lbTrackingTime);
            this.groupDelaySettings.Controls.Add(this.lbUnzoomAfter);
            this.groupDelaySettings.Controls.Add(this.comboTrackingLimit);
            this.groupDelaySettings.Controls.Add(this.comboUnzoom);
            this.groupDelaySettings.Controls.Add(this.comboReturnHome);
            this.groupDelaySettings.Controls.Add(this.lbReturnHome);
            this.groupDelaySettings.ForeColor = System.Drawing.Color.White;
            this.groupDelaySettings.Location = new System.Drawing.Point(15, 451);
            this.groupDelaySettings.Name = "groupDelaySettings";
            this.groupDelaySettings.RadioButtonMode = false;
            this.groupDelaySettings.Size = new System.Drawing.Size(728, 139);
            this.groupDelaySettings.TabIndex = 6;
            this.groupDelaySettings.TabStop = false;
            this.groupDelaySettings.Tag = "LB_DELAY_SETTINGS";
            this.groupDelaySettings.Text = "Delay Settings";
            this.groupDelaySettings.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lbLastTracking
            // 
            this.lbLastTracking.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbLastTracking.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbLastTracking.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLastTracking.ForeColor = System.Drawing.Color.White;
            this.lbLastTracking.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbLastTracking.Highlighted = false;
            this.lbLastTracking.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbLastTracking.HotTracked = false;
            this.lbLastTracking.Location = new System.Drawing.Point(503, 98);
            this.lbLastTracking.Margin = new System.Windows.Forms.Padding(4);
            this.lbLastTracking.Name = "lbLastTracking";
            this.lbLastTracking.Size = new System.Drawing.Size(218, 22);
            this.lbLastTracking.TabIndex = 16;
            this.lbLastTracking.Tag = "LB_LAST_TRACKING";
            this.lbLastTracking.Text = "after last tracking operation.";
            this.lbLastTracking.Visible = false;
            // 
            // lbLastExternal
            // 
            this.lbLastExternal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbLastExternal.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbLastExternal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLastExternal.ForeColor = System.Drawing.Color.White;
            this.lbLastExternal.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbLastExternal.Highlighted = false;
            this.lbLastExternal.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbLastExternal.HotTracked = false;
            this.lbLastExternal.Location = new System.Drawing.Point(503, 68);
            this.lbLastExternal.Margin = new System.Windows.Forms.Padding(4);
            this.lbLastExternal.Name = "lbLastExternal";
            this.lbLastExternal.Size = new System.Drawing.Size(218, 22);
            this.lbLastExternal.TabIndex = 15;
            this.lbLastExternal.Tag = "LB_LAST_EXTERNAL";
            this.lbLastExternal.Text = "after last external PTZ operation.";
            // 
            // lbLastManual
            // 
            this.lbLastManual.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbLastManual.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbLastManual.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLastManual.ForeColor = System.Drawing.Color.White;
            this.lbLastManual.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbLastManual.Highlighted = false;
            this.lbLastManual.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbLastManual.HotTracked = false;
            this.lbLastManual.Location = new System.Drawing.Point(503, 38);
            this.lbLastManual.Margin = new System.Windows.Forms.Padding(4);
            this.lbLastManual.Name = "lbLastManual";
            this.lbLastManual.Size = new System.Drawing.Size(218, 22);
            this.lbLastManual.TabIndex = 14;
            this.lbLastManual.Tag = "LB_LAST_MANUAL";
            this.lbLastManual.Text = "after last manual PTZ operation.";
            // 
            // lbRestartTouring
            // 
            this.lbRestartTouring.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbRestartTouring.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbRestartTouring.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRestartTouring.ForeColor = System.Drawing.Color.White;
            this.lbRestartTouring.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbRestartTouring.Highlighted = false;
            this.lbRestartTouring.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbRestartTouring.HotTracked = false;
            this.lbRestartTouring.Location = new System.Drawing.Point(294, 98);
            this.lbRestartTouring.Margin = new System.Windows.Forms.Padding(4);
            this.lbRestartTouring.Name = "lbRestartTouring";
            this.lbRestartTouring.Size = new System.Drawing.Size(119, 22);
            this.lbRestartTouring.TabIndex = 13;
            this.lbRestartTouring.Tag = "LB_RESTART_TOURING";
            this.lbRestartTouring.Text = "Restart touring";
            this.lbRestartTouring.Visible = false;
            // 
            // lbRestartTracking2
            // 
            this.lbRestartTracking2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbRestartTracking2.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbRestartTracking2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRestartTracking2.ForeColor = System.Drawing.Color.White;
            this.lbRestartTracking2.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbRestartTracking2.Highlighted = false;
            this.lbRestartTracking2.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbRestartTracking2.HotTracked = false;
            this.lbRestartTracking2.Location = new System.Drawing.Point(294, 68);
            this.lbRestartTracking2.Margin = new System.Windows.Forms.Padding(4);
            this.lbRestartTracking2.Name = "lbRestartTracking2";
            this.lbRestartTracking2.Size = new System.Drawing.Size(119, 22);
            this.lbRestartTracking2.TabIndex = 12;
            this.lbRestartTracking2.Tag = "LB_RESTART_TRACKING2";
            this.lbRestartTracking2.Text = "Restart tracking";
            // 
            // comboRestartTour
            // 
            this.comboRestartTour.AllString = "All";
            this.comboRestartTour.CheckBoxMode = false;
            this.comboRestartTour.CheckBoxModeRaiseEvent = false;
            this.comboRestartTour.CheckBoxShowAll = false;
            this.comboRestartTour.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboRestartTour.ForeColor = System.Drawing.Color.White;
            this.comboRestartTour.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboRestartTour.Highlighted = false;
            this.comboRestartTour.ImageList = null;
            this.comboRestartTour.Location = new System.Drawing.Point(414, 95);
            this.comboRestartTour.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboRestartTour.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboRestartTour.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboRestartTour.Name = "comboRestartTour";
            this.comboRestartTour.NoneString = "None";
            this.comboRestartTour.SelectedIndex = -1;
            this.comboRestartTour.Size = new System.Drawing.Size(82, 24);
            this.comboRestartTour.TabIndex = 11;
            this.comboRestartTour.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboRestartTour.Visible = false;
            // 
            // comboExternalPtz
            // 
            this.comboExternalPtz.AllString = "All";
            this.comboExternalPtz.CheckBoxMode = false;
            this.comboExternalPtz.CheckBoxModeRaiseEvent = false;
            this.comboExternalPtz.CheckBoxShowAll = false;
            this.comboExternalPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboExternalPtz.ForeColor = System.Drawing.Color.White;
            this.comboExternalPtz.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboExternalPtz.Highlighted = false;
            this.comboExternalPtz.ImageList = null;
            this.comboExternalPtz.Location = new System.Drawing.Point(414, 65);
            this.comboExternalPtz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboExternalPtz.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboExternalPtz.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboExternalPtz.Name = "comboExternalPtz";
            this.comboExternalPtz.NoneString = "None";
            this.comboExternalPtz.SelectedIndex = -1;
            this.comboExternalPtz.Size = new System.Drawing.Size(82, 24);
            this.comboExternalPtz.TabIndex = 10;
            this.comboExternalPtz.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // comboManualPtz
            // 
            this.comboManualPtz.AllString = "All";
            this.comboManualPtz.CheckBoxMode = false;
            this.comboManualPtz.CheckBoxModeRaiseEvent = false;
            this.comboManualPtz.CheckBoxShowAll = false;
            this.comboManualPtz.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboManualPtz.ForeColor = System.Drawing.Color.White;
            this.comboManualPtz.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboManualPtz.Highlighted = false;
            this.comboManualPtz.ImageList = null;
            this.comboManualPtz.Location = new System.Drawing.Point(414, 35);
            this.comboManualPtz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboManualPtz.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboManualPtz.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboManualPtz.Name = "comboManualPtz";
            this.comboManualPtz.NoneString = "None";
            this.comboManualPtz.SelectedIndex = -1;
            this.comboManualPtz.Size = new System.Drawing.Size(82, 24);
            this.comboManualPtz.TabIndex = 9;
            this.comboManualPtz.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // lbRestartTracking1
            // 
            this.lbRestartTracking1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbRestartTracking1.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbRestartTracking1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRestartTracking1.ForeColor = System.Drawing.Color.White;
            this.lbRestartTracking1.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbRestartTracking1.Highlighted = false;
            this.lbRestartTracking1.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbRestartTracking1.HotTracked = false;
            this.lbRestartTracking1.Location = new System.Drawing.Point(294, 38);
            this.lbRestartTracking1.Margin = new System.Windows.Forms.Padding(4);
            this.lbRestartTracking1.Name = "lbRestartTracking1";
            this.lbRestartTracking1.Size = new System.Drawing.Size(119, 22);
            this.lbRestartTracking1.TabIndex = 8;
            this.lbRestartTracking1.Tag = "LB_RESTART_TRACKING1";
            this.lbRestartTracking1.Text = "Restart tracking";
            // 
            // lbTrackingTime
            // 
            this.lbTrackingTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbTrackingTime.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbTrackingTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTrackingTime.ForeColor = System.Drawing.Color.White;
            this.lbTrackingTime.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbTrackingTime.Highlighted = false;
            this.lbTrackingTime.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbTrackingTime.HotTracked = false;
            this.lbTrackingTime.Location = new System.Drawing.Point(19, 98);
            this.lbTrackingTime.Margin = new System.Windows.Forms.Padding(4);
            this.lbTrackingTime.Name = "lbTrackingTime";
            this.lbTrackingTime.Size = new System.Drawing.Size(150, 22);
            this.lbTrackingTime.TabIndex = 7;
            this.lbTrackingTime.Tag = "LB_TRACKING_TIME";
            this.lbTrackingTime.Text = "Tracking time limit:";
            // 
            // lbUnzoomAfter
            // 
            this.lbUnzoomAfter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbUnzoomAfter.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbUnzoomAfter.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUnzoomAfter.ForeColor = System.Drawing.Color.White;
            this.lbUnzoomAfter.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbUnzoomAfter.Highlighted = false;
            this.lbUnzoomAfter.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbUnzoomAfter.HotTracked = false;
            this.lbUnzoomAfter.Location = new System.Drawing.Point(19, 68);
            this.lbUnzoomAfter.Margin = new System.Windows.Forms.Padding(4);
            this.lbUnzoomAfter.Name = "lbUnzoomAfter";
            this.lbUnzoomAfter.Size = new System.Drawing.Size(150, 22);
            this.lbUnzoomAfter.TabIndex = 6;
            this.lbUnzoomAfter.Tag = "LB_UNZOOM_AFTER";
            this.lbUnzoomAfter.Text = "Unzoom after";
            // 
            // comboTrackingLimit
            // 
            this.comboTrackingLimit.AllString = "All";
            this.comboTrackingLimit.CheckBoxMode = false;
            this.comboTrackingLimit.CheckBoxModeRaiseEvent = false;
            this.comboTrackingLimit.CheckBoxShowAll = false;
            this.comboTrackingLimit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboTrackingLimit.ForeColor = System.Drawing.Color.White;
            this.comboTrackingLimit.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboTrackingLimit.Highlighted = false;
            this.comboTrackingLimit.ImageList = null;
            this.comboTrackingLimit.Location = new System.Drawing.Point(170, 95);
            this.comboTrackingLimit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboTrackingLimit.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboTrackingLimit.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboTrackingLimit.Name = "comboTrackingLimit";
            this.comboTrackingLimit.NoneString = "None";
            this.comboTrackingLimit.SelectedIndex = -1;
            this.comboTrackingLimit.Size = new System.Drawing.Size(82, 24);
            this.comboTrackingLimit.TabIndex = 5;
            this.comboTrackingLimit.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // comboUnzoom
            // 
            this.comboUnzoom.AllString = "All";
            this.comboUnzoom.CheckBoxMode = false;
            this.comboUnzoom.CheckBoxModeRaiseEvent = false;
            this.comboUnzoom.CheckBoxShowAll = false;
            this.comboUnzoom.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboUnzoom.ForeColor = System.Drawing.Color.White;
            this.comboUnzoom.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboUnzoom.Highlighted = false;
            this.comboUnzoom.ImageList = null;
            this.comboUnzoom.Location = new System.Drawing.Point(170, 65);
            this.comboUnzoom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboUnzoom.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboUnzoom.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboUnzoom.Name = "comboUnzoom";
            this.comboUnzoom.NoneString = "None";
            this.comboUnzoom.SelectedIndex = -1;
            this.comboUnzoom.Size = new System.Drawing.Size(82, 24);
            this.comboUnzoom.TabIndex = 4;
            this.comboUnzoom.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // comboReturnHome
            // 
            this.comboReturnHome.AllString = "All";
            this.comboReturnHome.CheckBoxMode = false;
            this.comboReturnHome.CheckBoxModeRaiseEvent = false;
            this.comboReturnHome.CheckBoxShowAll = false;
            this.comboReturnHome.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboReturnHome.ForeColor = System.Drawing.Color.White;
            this.comboReturnHome.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboReturnHome.Highlighted = false;
            this.comboReturnHome.ImageList = null;
            this.comboReturnHome.Location = new System.Drawing.Point(170, 35);
            this.comboReturnHome.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboReturnHome.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboReturnHome.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboReturnHome.Name = "comboReturnHome";
            this.comboReturnHome.NoneString = "None";
            this.comboReturnHome.SelectedIndex = -1;
            this.comboReturnHome.Size = new System.Drawing.Size(82, 24);
            this.comboReturnHome.TabIndex = 3;
            this.comboReturnHome.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // lbReturnHome
            // 
            this.lbReturnHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbReturnHome.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbReturnHome.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbReturnHome.ForeColor = System.Drawing.Color.White;
            this.lbReturnHome.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbReturnHome.Highlighted = false;
            this.lbReturnHome.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbReturnHome.HotTracked = false;
            this.lbReturnHome.Location = new System.Drawing.Point(19, 38);
            this.lbReturnHome.Margin = new System.Windows.Forms.Padding(4);
            this.lbReturnHome.Name = "lbReturnHome";
            this.lbReturnHome.Size = new System.Drawing.Size(150, 22);
            this.lbReturnHome.TabIndex = 2;
            this.lbReturnHome.Tag = "LB_RETURN_HOME";
            this.lbReturnHome.Text = "Return home/tour after";
            // 
            // groupZoomBehavior
            // 
            this.groupZoomBehavior.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.groupZoomBehavior.CheckBoxMode = false;
            this.groupZoomBehavior.Checked = false;
            this.groupZoomBehavior.Controls.Add(this.lbZoomAggressive);
            this.groupZoomBehavior.Controls.Add(this.SliderZoomBehavior);
            this.groupZoomBehavior.Controls.Add(this.lbZoomSafe);
            this.groupZoomBehavior.ForeColor = System.Drawing.Color.White;
            this.groupZoomBehavior.Location = new System.Drawing.Point(442, 361);
            this.groupZoomBehavior.Name = "groupZoomBehavior";
            this.groupZoomBehavior.RadioButtonMode = false;
            this.groupZoomBehavior.Size = new System.Drawing.Size(301, 81);
            this.groupZoomBehavior.TabIndex = 5;
            this.groupZoomBehavior.TabStop = false;
            this.groupZoomBehavior.Tag = "LB_ZOOM_BEHAVIOR";
            this.groupZoomBehavior.Text = "Zoom Behavior";
            this.groupZoomBehavior.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lbZoomAggressive
            // 
            this.lbZoomAggressive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbZoomAggressive.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbZoomAggressive.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbZoomAggressive.ForeColor = System.Drawing.Color.White;
            this.lbZoomAggressive.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbZoomAggressive.Highlighted = false;
            this.lbZoomAggressive.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbZoomAggressive.HotTracked = false;
            this.lbZoomAggressive.Location = new System.Drawing.Point(206, 38);
            this.lbZoomAggressive.Margin = new System.Windows.Forms.Padding(4);
            this.lbZoomAggressive.Name = "lbZoomAggressive";
            this.lbZoomAggressive.Size = new System.Drawing.Size(81, 22);
            this.lbZoomAggressive.TabIndex = 9;
            this.lbZoomAggressive.Tag = "LB_ZOOM_AGGRESSIVE";
            this.lbZoomAggressive.Text = "Aggressive";
            // 
            // SliderZoomBehavior
            // 
            this.SliderZoomBehavior.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.SliderZoomBehavior.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SliderZoomBehavior.Location = new System.Drawing.Point(85, 33);
            this.SliderZoomBehavior.Maximum = 4;
            this.SliderZoomBehavior.MaximumSize = new System.Drawing.Size(9999, 9999);
            this.SliderZoomBehavior.MinimumSize = new System.Drawing.Size(18, 28);
            this.SliderZoomBehavior.Name = "SliderZoomBehavior";
            this.SliderZoomBehavior.ShowCaption = false;
            this.SliderZoomBehavior.ShowCaptionPercentSign = true;
            this.SliderZoomBehavior.Size = new System.Drawing.Size(110, 33);
            this.SliderZoomBehavior.TabIndex = 8;
            this.SliderZoomBehavior.TickMode = true;
            this.SliderZoomBehavior.Value = 2;
            // 
            // lbZoomSafe
            // 
            this.lbZoomSafe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbZoomSafe.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbZoomSafe.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbZoomSafe.ForeColor = System.Drawing.Color.White;
            this.lbZoomSafe.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbZoomSafe.Highlighted = false;
            this.lbZoomSafe.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbZoomSafe.HotTracked = false;
            this.lbZoomSafe.Location = new System.Drawing.Point(19, 38);
            this.lbZoomSafe.Margin = new System.Windows.Forms.Padding(4);
            this.lbZoomSafe.Name = "lbZoomSafe";
            this.lbZoomSafe.Size = new System.Drawing.Size(61, 22);
            this.lbZoomSafe.TabIndex = 2;
            this.lbZoomSafe.Tag = "LB_ZOOM_SAFE";
            this.lbZoomSafe.Text = "Safe";
            // 
            // groupHomePosition
            // 
            this.groupHomePosition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.groupHomePosition.CheckBoxMode = false;
            this.groupHomePosition.Checked = false;
            this.groupHomePosition.Controls.Add(this.videoWnd1);
            this.groupHomePosition.Controls.Add(this.videoWndDecoration1);
            this.groupHomePosition.Controls.Add(this.comboHomePreset);
            this.groupHomePosition.ForeColor = System.Drawing.Color.White;
            this.groupHomePosition.Location = new System.Drawing.Point(442, 103);
            this.groupHomePosition.Name = "groupHomePosition";
            this.groupHomePosition.RadioButtonMode = false;
            this.groupHomePosition.Size = new System.Drawing.Size(301, 241);
            this.groupHomePosition.TabIndex = 4;
            this.groupHomePosition.TabStop = false;
            this.groupHomePosition.Tag = "LB_HOME_POSITION";
            this.groupHomePosition.Text = "Home Position";
            this.groupHomePosition.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // videoWnd1
            // 
            this.videoWnd1.BackColor = System.Drawing.Color.Black;
            this.videoWnd1.Cursor = System.Windows.Forms.Cursors.Default;
            this.videoWnd1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoWnd1.Location = new System.Drawing.Point(54, 67);
            this.videoWnd1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.videoWnd1.Name = "videoWnd1";
            this.videoWnd1.Size = new System.Drawing.Size(137, 104);
            this.videoWnd1.TabIndex = 6;
            this.videoWnd1.TabStop = false;
            // 
            // videoWndDecoration1
            // 
            this.videoWndDecoration1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoWndDecoration1.Location = new System.Drawing.Point(38, 23);
            this.videoWndDecoration1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.videoWndDecoration1.Name = "videoWndDecoration1";
            this.videoWndDecoration1.Size = new System.Drawing.Size(225, 167);
            this.videoWndDecoration1.TabIndex = 5;
            this.videoWndDecoration1.TabStop = false;
            this.videoWndDecoration1.ThicknessStyle = 1;
            // 
            // comboHomePreset
            // 
            this.comboHomePreset.AllString = "All";
            this.comboHomePreset.CheckBoxMode = false;
            this.comboHomePreset.CheckBoxModeRaiseEvent = false;
            this.comboHomePreset.CheckBoxShowAll = false;
            this.comboHomePreset.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboHomePreset.ForeColor = System.Drawing.Color.White;
            this.comboHomePreset.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboHomePreset.Highlighted = false;
            this.comboHomePreset.ImageList = null;
            this.comboHomePreset.Location = new System.Drawing.Point(45, 198);
            this.comboHomePreset.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboHomePreset.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboHomePreset.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboHomePreset.Name = "comboHomePreset";
            this.comboHomePreset.NoneString = "None";
            this.comboHomePreset.SelectedIndex = -1;
            this.comboHomePreset.Size = new System.Drawing.Size(210, 24);
            this.comboHomePreset.TabIndex = 3;
            this.comboHomePreset.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboHomePreset.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboHomePreset_SelectedIndexChanged);
            // 
            // groupOperationMode
            // 
            this.groupOperationMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.groupOperationMode.CheckBoxMode = false;
            this.groupOperationMode.Checked = false;
            this.groupOperationMode.Controls.Add(this.lbPtzBridge);
            this.groupOperationMode.Controls.Add(this.comboPtzBridge);
            this.groupOperationMode.Controls.Add(this.lbMotionPattern);
            this.groupOperationMode.Controls.Add(this.lbVideoAdjustPattern);
            this.groupOperationMode.Controls.Add(this.lbTransitionPattern);
            this.groupOperationMode.Controls.Add(this.lbDetectionPattern);
            this.groupOperationMode.Controls.Add(this.lbMaskPattern);
            this.groupOperationMode.Controls.Add(this.lbAlarmPattern);
            this.groupOperationMode.Controls.Add(this.comboMotion);
            this.groupOperationMode.Controls.Add(this.comboVideoAdjust);
            this.groupOperationMode.Controls.Add(this.comboTransition);
            this.groupOperationMode.Controls.Add(this.comboDetection);
            this.groupOperationMode.Controls.Add(this.comboMask);
            this.groupOperationMode.Controls.Add(this.comboAlarm);
            this.groupOperationMode.Controls.Add(this.comboTour);
            this.groupOperationMode.Controls.Add(this.lbTourPattern);
            this.groupOperationMode.Controls.Add(this.comboTrackingMode);
            this.groupOperationMode.Controls.Add(this.lbTrackingMode);
            this.groupOperationMode.Controls.Add(this.BtnAdvancedAnalysis);
            this.groupOperationMode.ForeColor = System.Drawing.Color.White;
            this.groupOperationMode.Location = new System.Drawing.Point(15, 128);
            this.groupOperationMode.Name = "groupOperationMode";
            this.groupOperationMode.RadioButtonMode = false;
            this.groupOperationMode.Size = new System.Drawing.Size(412, 314);
            this.groupOperationMode.TabIndex = 3;
            this.groupOperationMode.TabStop = false;
            this.groupOperationMode.Tag = "LB_OPERATION_MODE";
            this.groupOperationMode.Text = "Operation Mode";
            this.groupOperationMode.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lbPtzBridge
            // 
            this.lbPtzBridge.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbPtzBridge.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbPtzBridge.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPtzBridge.ForeColor = System.Drawing.Color.White;
            this.lbPtzBridge.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbPtzBridge.Highlighted = false;
            this.lbPtzBridge.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbPtzBridge.HotTracked = false;
            this.lbPtzBridge.Location = new System.Drawing.Point(19, 250);
            this.lbPtzBridge.Margin = new System.Windows.Forms.Padding(4);
            this.lbPtzBridge.Name = "lbPtzBridge";
            this.lbPtzBridge.Size = new System.Drawing.Size(150, 22);
            this.lbPtzBridge.TabIndex = 77;
            this.lbPtzBridge.Tag = "LB_PTZ_BRIDGE";
            this.lbPtzBridge.Text = "PTZ Bridge:";
            // 
            // comboPtzBridge
            // 
            this.comboPtzBridge.AllString = "All";
            this.comboPtzBridge.CheckBoxMode = false;
            this.comboPtzBridge.CheckBoxModeRaiseEvent = false;
            this.comboPtzBridge.CheckBoxShowAll = false;
            this.comboPtzBridge.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboPtzBridge.ForeColor = System.Drawing.Color.White;
            this.comboPtzBridge.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboPtzBridge.Highlighted = false;
            this.comboPtzBridge.ImageList = null;
            this.comboPtzBridge.Location = new System.Drawing.Point(170, 247);
            this.comboPtzBridge.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboPtzBridge.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboPtzBridge.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboPtzBridge.Name = "comboPtzBridge";
            this.comboPtzBridge.NoneString = "None";
            this.comboPtzBridge.SelectedIndex = -1;
            this.comboPtzBridge.Size = new System.Drawing.Size(221, 24);
            this.comboPtzBridge.TabIndex = 76;
            this.comboPtzBridge.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // lbMotionPattern
            // 
            this.lbMotionPattern.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbMotionPattern.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbMotionPattern.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMotionPattern.ForeColor = System.Drawing.Color.White;
            this.lbMotionPattern.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbMotionPattern.Highlighted = false;
            this.lbMotionPattern.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbMotionPattern.HotTracked = false;
            this.lbMotionPattern.Location = new System.Drawing.Point(19, 54);
            this.lbMotionPattern.Margin = new System.Windows.Forms.Padding(4);
            this.lbMotionPattern.Name = "lbMotionPattern";
            this.lbMotionPattern.Size = new System.Drawing.Size(150, 22);
            this.lbMotionPattern.TabIndex = 75;
            this.lbMotionPattern.Tag = "LB_MOTION_PATTERN";
            this.lbMotionPattern.Text = "Motion Detection:";
            // 
            // lbVideoAdjustPattern
            // 
            this.lbVideoAdjustPattern.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbVideoAdjustPattern.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbVideoAdjustPattern.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVideoAdjustPattern.ForeColor = System.Drawing.Color.White;
            this.lbVideoAdjustPattern.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbVideoAdjustPattern.Highlighted = false;
            this.lbVideoAdjustPattern.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbVideoAdjustPattern.HotTracked = false;
            this.lbVideoAdjustPattern.Location = new System.Drawing.Point(19, 220);
            this.lbVideoAdjustPattern.Margin = new System.Windows.Forms.Padding(4);
            this.lbVideoAdjustPattern.Name = "lbVideoAdjustPattern";
            this.lbVideoAdjustPattern.Size = new System.Drawing.Size(150, 22);
            this.lbVideoAdjustPattern.TabIndex = 74;
            this.lbVideoAdjustPattern.Tag = "LB_VIDEO_ADJUST_PATTERN";
            this.lbVideoAdjustPattern.Text = "Video Adjustment:";
            // 
            // lbTransitionPattern
            // 
            this.lbTransitionPattern.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbTransitionPattern.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbTransitionPattern.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTransitionPattern.ForeColor = System.Drawing.Color.White;
            this.lbTransitionPattern.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbTransitionPattern.Highlighted = false;
            this.lbTransitionPattern.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbTransitionPattern.HotTracked = false;
            this.lbTransitionPattern.Location = new System.Drawing.Point(19, 190);
            this.lbTransitionPattern.Margin = new System.Windows.Forms.Padding(4);
            this.lbTransitionPattern.Name = "lbTransitionPattern";
            this.lbTransitionPattern.Size = new System.Drawing.Size(150, 22);
            this.lbTransitionPattern.TabIndex = 73;
            this.lbTransitionPattern.Tag = "LB_TRANSITION_PATTERN";
            this.lbTransitionPattern.Text = "Transition Zones:";
            // 
            // lbDetectionPattern
            // 
            this.lbDetectionPattern.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbDetectionPattern.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbDetectionPattern.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDetectionPattern.ForeColor = System.Drawing.Color.White;
            this.lbDetectionPattern.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbDetectionPattern.Highlighted = false;
            this.lbDetectionPattern.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbDetectionPattern.HotTracked = false;
            this.lbDetectionPattern.Location = new System.Drawing.Point(19, 160);
            this.lbDetectionPattern.Margin = new System.Windows.Forms.Padding(4);
            this.lbDetectionPattern.Name = "lbDetectionPattern";
            this.lbDetectionPattern.Size = new System.Drawing.Size(150, 22);
            this.lbDetectionPattern.TabIndex = 72;
            this.lbDetectionPattern.Tag = "LB_DETECTION_PATTERN";
            this.lbDetectionPattern.Text = "Detection Zones:";
            // 
            // lbMaskPattern
            // 
            this.lbMaskPattern.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbMaskPattern.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbMaskPattern.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMaskPattern.ForeColor = System.Drawing.Color.White;
            this.lbMaskPattern.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbMaskPattern.Highlighted = false;
            this.lbMaskPattern.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbMaskPattern.HotTracked = false;
            this.lbMaskPattern.Location = new System.Drawing.Point(19, 130);
            this.lbMaskPattern.Margin = new System.Windows.Forms.Padding(4);
            this.lbMaskPattern.Name = "lbMaskPattern";
            this.lbMaskPattern.Size = new System.Drawing.Size(150, 22);
            this.lbMaskPattern.TabIndex = 71;
            this.lbMaskPattern.Tag = "LB_MASK_PATTERN";
            this.lbMaskPattern.Text = "Masking Zones:";
            // 
            // lbAlarmPattern
            // 
            this.lbAlarmPattern.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbAlarmPattern.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbAlarmPattern.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAlarmPattern.ForeColor = System.Drawing.Color.White;
            this.lbAlarmPattern.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbAlarmPattern.Highlighted = false;
            this.lbAlarmPattern.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbAlarmPattern.HotTracked = false;
            this.lbAlarmPattern.Location = new System.Drawing.Point(19, 100);
            this.lbAlarmPattern.Margin = new System.Windows.Forms.Padding(4);
            this.lbAlarmPattern.Name = "lbAlarmPattern";
            this.lbAlarmPattern.Size = new System.Drawing.Size(150, 22);
            this.lbAlarmPattern.TabIndex = 70;
            this.lbAlarmPattern.Tag = "LB_ALARM_PATTERN";
            this.lbAlarmPattern.Text = "Alarm Pattern:";
            // 
            // comboMotion
            // 
            this.comboMotion.AllString = "All";
            this.comboMotion.CheckBoxMode = false;
            this.comboMotion.CheckBoxModeRaiseEvent = false;
            this.comboMotion.CheckBoxShowAll = false;
            this.comboMotion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboMotion.ForeColor = System.Drawing.Color.White;
            this.comboMotion.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboMotion.Highlighted = false;
            this.comboMotion.ImageList = null;
            this.comboMotion.Location = new System.Drawing.Point(170, 51);
            this.comboMotion.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboMotion.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboMotion.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboMotion.Name = "comboMotion";
            this.comboMotion.NoneString = "None";
            this.comboMotion.SelectedIndex = -1;
            this.comboMotion.Size = new System.Drawing.Size(221, 24);
            this.comboMotion.TabIndex = 1;
            this.comboMotion.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // comboVideoAdjust
            // 
            this.comboVideoAdjust.AllString = "All";
            this.comboVideoAdjust.CheckBoxMode = false;
            this.comboVideoAdjust.CheckBoxModeRaiseEvent = false;
            this.comboVideoAdjust.CheckBoxShowAll = false;
            this.comboVideoAdjust.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboVideoAdjust.ForeColor = System.Drawing.Color.White;
            this.comboVideoAdjust.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboVideoAdjust.Highlighted = false;
            this.comboVideoAdjust.ImageList = null;
            this.comboVideoAdjust.Location = new System.Drawing.Point(170, 217);
            this.comboVideoAdjust.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboVideoAdjust.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboVideoAdjust.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboVideoAdjust.Name = "comboVideoAdjust";
            this.comboVideoAdjust.NoneString = "None";
            this.comboVideoAdjust.SelectedIndex = -1;
            this.comboVideoAdjust.Size = new System.Drawing.Size(221, 24);
            this.comboVideoAdjust.TabIndex = 8;
            this.comboVideoAdjust.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // comboTransition
            // 
            this.comboTransition.AllString = "All";
            this.comboTransition.CheckBoxMode = false;
            this.comboTransition.CheckBoxModeRaiseEvent = false;
            this.comboTransition.CheckBoxShowAll = false;
            this.comboTransition.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboTransition.ForeColor = System.Drawing.Color.White;
            this.comboTransition.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboTransition.Highlighted = false;
            this.comboTransition.ImageList = null;
            this.comboTransition.Location = new System.Drawing.Point(170, 187);
            this.comboTransition.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboTransition.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboTransition.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboTransition.Name = "comboTransition";
            this.comboTransition.NoneString = "None";
            this.comboTransition.SelectedIndex = -1;
            this.comboTransition.Size = new System.Drawing.Size(221, 24);
            this.comboTransition.TabIndex = 7;
            this.comboTransition.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // comboDetection
            // 
            this.comboDetection.AllString = "All";
            this.comboDetection.CheckBoxMode = false;
            this.comboDetection.CheckBoxModeRaiseEvent = false;
            this.comboDetection.CheckBoxShowAll = false;
            this.comboDetection.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboDetection.ForeColor = System.Drawing.Color.White;
            this.comboDetection.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboDetection.Highlighted = false;
            this.comboDetection.ImageList = null;
            this.comboDetection.Location = new System.Drawing.Point(170, 157);
            this.comboDetection.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboDetection.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboDetection.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboDetection.Name = "comboDetection";
            this.comboDetection.NoneString = "None";
            this.comboDetection.SelectedIndex = -1;
            this.comboDetection.Size = new System.Drawing.Size(221, 24);
            this.comboDetection.TabIndex = 6;
            this.comboDetection.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // comboMask
            // 
            this.comboMask.AllString = "All";
            this.comboMask.CheckBoxMode = false;
            this.comboMask.CheckBoxModeRaiseEvent = false;
            this.comboMask.CheckBoxShowAll = false;
            this.comboMask.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboMask.ForeColor = System.Drawing.Color.White;
            this.comboMask.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboMask.Highlighted = false;
            this.comboMask.ImageList = null;
            this.comboMask.Location = new System.Drawing.Point(170, 127);
            this.comboMask.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboMask.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboMask.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboMask.Name = "comboMask";
            this.comboMask.NoneString = "None";
            this.comboMask.SelectedIndex = -1;
            this.comboMask.Size = new System.Drawing.Size(221, 24);
            this.comboMask.TabIndex = 5;
            this.comboMask.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // comboAlarm
            // 
            this.comboAlarm.AllString = "All";
            this.comboAlarm.CheckBoxMode = false;
            this.comboAlarm.CheckBoxModeRaiseEvent = false;
            this.comboAlarm.CheckBoxShowAll = false;
            this.comboAlarm.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboAlarm.ForeColor = System.Drawing.Color.White;
            this.comboAlarm.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboAlarm.Highlighted = false;
            this.comboAlarm.ImageList = null;
            this.comboAlarm.Location = new System.Drawing.Point(170, 97);
            this.comboAlarm.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboAlarm.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboAlarm.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboAlarm.Name = "comboAlarm";
            this.comboAlarm.NoneString = "None";
            this.comboAlarm.SelectedIndex = -1;
            this.comboAlarm.Size = new System.Drawing.Size(221, 24);
            this.comboAlarm.TabIndex = 4;
            this.comboAlarm.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // comboTour
            // 
            this.comboTour.AllString = "All";
            this.comboTour.CheckBoxMode = false;
            this.comboTour.CheckBoxModeRaiseEvent = false;
            this.comboTour.CheckBoxShowAll = false;
            this.comboTour.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboTour.ForeColor = System.Drawing.Color.White;
            this.comboTour.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboTour.Highlighted = false;
            this.comboTour.ImageList = null;
            this.comboTour.Location = new System.Drawing.Point(170, 65);
            this.comboTour.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboTour.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboTour.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboTour.Name = "comboTour";
            this.comboTour.NoneString = "None";
            this.comboTour.SelectedIndex = -1;
            this.comboTour.Size = new System.Drawing.Size(221, 24);
            this.comboTour.TabIndex = 3;
            this.comboTour.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // lbTourPattern
            // 
            this.lbTourPattern.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbTourPattern.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbTourPattern.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTourPattern.ForeColor = System.Drawing.Color.White;
            this.lbTourPattern.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbTourPattern.Highlighted = false;
            this.lbTourPattern.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbTourPattern.HotTracked = false;
            this.lbTourPattern.Location = new System.Drawing.Point(19, 68);
            this.lbTourPattern.Margin = new System.Windows.Forms.Padding(4);
            this.lbTourPattern.Name = "lbTourPattern";
            this.lbTourPattern.Size = new System.Drawing.Size(150, 22);
            this.lbTourPattern.TabIndex = 4;
            this.lbTourPattern.Tag = "LB_TOUR_PATTERN";
            this.lbTourPattern.Text = "Tour Pattern:";
            // 
            // comboTrackingMode
            // 
            this.comboTrackingMode.AllString = "All";
            this.comboTrackingMode.CheckBoxMode = false;
            this.comboTrackingMode.CheckBoxModeRaiseEvent = false;
            this.comboTrackingMode.CheckBoxShowAll = false;
            this.comboTrackingMode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboTrackingMode.ForeColor = System.Drawing.Color.White;
            this.comboTrackingMode.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboTrackingMode.Highlighted = false;
            this.comboTrackingMode.ImageList = null;
            this.comboTrackingMode.Location = new System.Drawing.Point(170, 35);
            this.comboTrackingMode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboTrackingMode.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboTrackingMode.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboTrackingMode.Name = "comboTrackingMode";
            this.comboTrackingMode.NoneString = "None";
            this.comboTrackingMode.SelectedIndex = -1;
            this.comboTrackingMode.Size = new System.Drawing.Size(221, 24);
            this.comboTrackingMode.TabIndex = 0;
            this.comboTrackingMode.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboTrackingMode.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.ComboTrackingMode_SelectedIndexChanged);
            // 
            // lbTrackingMode
            // 
            this.lbTrackingMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbTrackingMode.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbTrackingMode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTrackingMode.ForeColor = System.Drawing.Color.White;
            this.lbTrackingMode.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbTrackingMode.Highlighted = false;
            this.lbTrackingMode.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbTrackingMode.HotTracked = false;
            this.lbTrackingMode.Location = new System.Drawing.Point(19, 38);
            this.lbTrackingMode.Margin = new System.Windows.Forms.Padding(4);
            this.lbTrackingMode.Name = "lbTrackingMode";
            this.lbTrackingMode.Size = new System.Drawing.Size(150, 22);
            this.lbTrackingMode.TabIndex = 2;
            this.lbTrackingMode.Tag = "LB_TRACKING_MODE";
            this.lbTrackingMode.Text = "Analysis:";
            // 
            // BtnAdvancedAnalysis
            // 
            this.BtnAdvancedAnalysis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnAdvancedAnalysis.CustomInt1 = 0;
            this.BtnAdvancedAnalysis.CustomInt2 = 0;
            this.BtnAdvancedAnalysis.CustomInt3 = 0;
            this.BtnAdvancedAnalysis.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAdvancedAnalysis.FontUseCustom = true;
            this.BtnAdvancedAnalysis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAdvancedAnalysis.Location = new System.Drawing.Point(170, 279);
            this.BtnAdvancedAnalysis.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAdvancedAnalysis.Name = "BtnAdvancedAnalysis";
            this.BtnAdvancedAnalysis.Size = new System.Drawing.Size(76, 32);
            this.BtnAdvancedAnalysis.TabIndex = 2;
            this.BtnAdvancedAnalysis.Tag = "BTN_ADVANCED";
            this.BtnAdvancedAnalysis.Text = "Advanced...";
            this.BtnAdvancedAnalysis.TextFont = new System.Drawing.Font("Tahoma", 7.75F, System.Drawing.FontStyle.Bold);
            this.BtnAdvancedAnalysis.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnAdvancedAnalysis_ButtonClick);
            // 
            // BtnAccept
            // 
            this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnAccept.CustomInt1 = 0;
            this.BtnAccept.CustomInt2 = 0;
            this.BtnAccept.CustomInt3 = 0;
            this.BtnAccept.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAccept.FontUseCustom = false;
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnAccept.Location = new System.Drawing.Point(787, 510);
            this.BtnAccept.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 7;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnCancel.CustomInt1 = 0;
            this.BtnCancel.CustomInt2 = 0;
            this.BtnCancel.CustomInt3 = 0;
            this.BtnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.FontUseCustom = false;
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnCancel.Location = new System.Drawing.Point(787, 554);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 8;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // BtnPatternReset
            // 
            this.BtnPatternReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnPatternReset.CustomInt1 = 0;
            this.BtnPatternReset.CustomInt2 = 0;
            this.BtnPatternReset.CustomInt3 = 0;
            this.BtnPatternReset.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPatternReset.FontUseCustom = true;
            this.BtnPatternReset.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnPatternReset.Location = new System.Drawing.Point(351, 93);
            this.BtnPatternReset.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnPatternReset.Name = "BtnPatternReset";
            this.BtnPatternReset.Size = new System.Drawing.Size(76, 32);
            this.BtnPatternReset.TabIndex = 2;
            this.BtnPatternReset.Tag = "BTN_RESET_PATTERN";
            this.BtnPatternReset.Text = "Reset";
            this.BtnPatternReset.TextFont = new System.Drawing.Font("Tahoma", 7.75F, System.Drawing.FontStyle.Bold);
            this.BtnPatternReset.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnPatternReset_ButtonClick);
            // 
            // BtnPattern
            // 
            this.BtnPattern.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.BtnPattern.CustomInt1 = 0;
            this.BtnPattern.CustomInt2 = 0;
            this.BtnPattern.CustomInt3 = 0;
            this.BtnPattern.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnPattern.FontUseCustom = true;
            this.BtnPattern.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnPattern.Location = new System.Drawing.Point(274, 93);
            this.BtnPattern.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnPattern.Name = "BtnPattern";
            this.BtnPattern.Size = new System.Drawing.Size(76, 32);
            this.BtnPattern.TabIndex = 1;
            this.BtnPattern.Tag = "BTN_EDIT_PATTERN";
            this.BtnPattern.Text = "Edit...";
            this.BtnPattern.TextFont = new System.Drawing.Font("Tahoma", 7.75F, System.Drawing.FontStyle.Bold);
            this.BtnPattern.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnPattern_ButtonClick);
            // 
            // comboPattern
            // 
            this.comboPattern.AllString = "All";
            this.comboPattern.CheckBoxMode = false;
            this.comboPattern.CheckBoxModeRaiseEvent = false;
            this.comboPattern.CheckBoxShowAll = false;
            this.comboPattern.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboPattern.ForeColor = System.Drawing.Color.White;
            this.comboPattern.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboPattern.Highlighted = false;
            this.comboPattern.ImageList = null;
            this.comboPattern.Location = new System.Drawing.Point(15, 95);
            this.comboPattern.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboPattern.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboPattern.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboPattern.Name = "comboPattern";
            this.comboPattern.NoneString = "None";
            this.comboPattern.SelectedIndex = -1;
            this.comboPattern.Size = new System.Drawing.Size(252, 24);
            this.comboPattern.TabIndex = 0;
            this.comboPattern.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboPattern.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboPattern_SelectedIndexChanged);
            // 
            // configCameraSelector1
            // 
            this.configCameraSelector1.AdvancedButtonVisible = false;
            this.configCameraSelector1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.configCameraSelector1.CameraCount = 16;
            this.configCameraSelector1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.configCameraSelector1.Location = new System.Drawing.Point(0, 0);
            this.configCameraSelector1.Name = "configCameraSelector1";
            this.configCameraSelector1.Size = new System.Drawing.Size(877, 106);
            this.configCameraSelector1.SystemButtonVisible = false;
            this.configCameraSelector1.SystemLabel = "System";
            this.configCameraSelector1.TabIndex = 9;
            this.configCameraSelector1.Tag = "LB_DIALOG_TITLE";
            this.configCameraSelector1.Text = "Profile";
            this.configCameraSelector1.TitleVisible = true;
            this.configCameraSelector1.VideoVisible = true;
            this.configCameraSelector1.ButtonCamera += new VstPublicDelegates.SimpleEventHandler(this.configCameraSelector1_ButtonCamera);
            // 
            // ProfileDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.groupDelaySettings);
            this.Controls.Add(this.groupZoomBehavior);
            this.Controls.Add(this.groupHomePosition);
            this.Controls.Add(this.groupOperationMode);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnPatternReset);
            this.Controls.Add(this.BtnPattern);
            this.Controls.Add(this.comboPattern);
            this.Controls.Add(this.configCameraSelector1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ProfileDlg";
            this.Size = new System.Drawing.Size(882, 597);
            this.Load += new System.EventHandler(this.ProfileDlg_Load);
            this.groupDelaySettings.ResumeLayout(false);
            this.groupDelaySettings.PerformLayout();
            this.groupZoomBehavior.ResumeLayout(false);
            this.groupZoomBehavior.PerformLayout();
            this.groupHomePosition.ResumeLayout(false);
            this.groupHomePosition.PerformLayout();
            this.groupOperationMode.ResumeLayout(false);
            this.groupOperationMode.PerformLayout();
            this.ResumeLayout(false);
        }

        private GalraRo.VstButtonV03 BtnPatternReset;
        private GalraRo.VstButtonV03 BtnPattern;
        private GalraRo.DorrezoComboBoxV03 comboPattern;
        private ConfigCameraSelector configCameraSelector1;
        private GalraRo.VstButtonV03 BtnAccept;
        private GalraRo.VstButtonV03 BtnCancel;
        private GalraRo.VstGroupBoxV01 groupOperationMode;
        private GalraRo.VstButtonV03 BtnAdvancedAnalysis;
        private GalraRo.VstLabelV02 lbTourPattern;
        private GalraRo.DorrezoComboBoxV03 comboTrackingMode;
        private GalraRo.VstLabelV02 lbTrackingMode;
        private GalraRo.DorrezoComboBoxV03 comboTransition;
        private GalraRo.DorrezoComboBoxV03 comboDetection;
        private GalraRo.DorrezoComboBoxV03 comboMask;
        private GalraRo.DorrezoComboBoxV03 comboAlarm;
        private GalraRo.DorrezoComboBoxV03 comboTour;
        private GalraRo.VstLabelV02 lbMotionPattern;
        private GalraRo.VstLabelV02 lbVideoAdjustPattern;
        private GalraRo.VstLabelV02 lbTransitionPattern;
        private GalraRo.VstLabelV02 lbDetectionPattern;
        private GalraRo.VstLabelV02 lbMaskPattern;
        private GalraRo.VstLabelV02 lbAlarmPattern;
        private GalraRo.DorrezoComboBoxV03 comboMotion;
        private GalraRo.DorrezoComboBoxV03 comboVideoAdjust;
        private GalraRo.VstGroupBoxV01 groupHomePosition;
        private GalraRo.DorrezoComboBoxV03 comboHomePreset;
        private GalraRo.VstGroupBoxV01 groupZoomBehavior;
        private GalraRo.VstLabelV02 lbZoomSafe;
        private GalraRo.VstGroupBoxV01 groupDelaySettings;
        private GalraRo.DorrezoComboBoxV03 comboReturnHome;
        private GalraRo.VstLabelV02 lbReturnHome;
        private GalraRo.VideoWndDecoration videoWndDecoration1;
        private GalraRo.VideoWnd videoWnd1;
        private GalraRo.VstSliderV01 SliderZoomBehavior;
        private GalraRo.VstLabelV02 lbZoomAggressive;
        private GalraRo.DorrezoComboBoxV03 comboTrackingLimit;
        private GalraRo.DorrezoComboBoxV03 comboUnzoom;
        private GalraRo.DorrezoComboBoxV03 comboRestartTour;
        private GalraRo.DorrezoComboBoxV03 comboExternalPtz;
        private GalraRo.DorrezoComboBoxV03 comboManualPtz;
        private GalraRo.VstLabelV02 lbRestartTracking1;
        private GalraRo.VstLabelV02 lbTrackingTime;
        private GalraRo.VstLabelV02 lbUnzoomAfter;
        private GalraRo.VstLabelV02 lbRestartTouring;
        private GalraRo.VstLabelV02 lbRestartTracking2;
        private GalraRo.VstLabelV02 lbLastTracking;
        private GalraRo.VstLabelV02 lbLastExternal;
        private GalraRo.VstLabelV02 lbLastManual;
        private GalraRo.VstLabelV02 lbPtzBridge;
        private GalraRo.DorrezoComboBoxV03 comboPtzBridge;
    }
}
