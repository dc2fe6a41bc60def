namespace DialogInterface
{
    partial class NetworkSettingsForm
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
            this.BtnDefault = new GalraRo.VstButtonV03();
            this.BtnAccept = new GalraRo.VstButtonV03();
            this.BtnCancel = new GalraRo.VstButtonV03();
            this.groupServerPorts = new GalraRo.VstGroupBoxV01();
            this.tbRtspPort = new GalraRo.VstTextBoxV01();
            this.lbRtspPort = new GalraRo.VstLabelV02(this.components);
            this.tbStreamPort = new GalraRo.VstTextBoxV01();
            this.tbControlPort = new GalraRo.VstTextBoxV01();
            this.lbStreamPort = new GalraRo.VstLabelV02(this.components);
            this.lbControlPort = new GalraRo.VstLabelV02(this.components);
            this.vstGroupBoxV011 = new GalraRo.VstGroupBoxV01();
            this.radioStaticIp = new GalraRo.VstRadioButtonV01();
            this.radioDHCP = new GalraRo.VstRadioButtonV01();
            this.tbDnsServer = new GalraRo.VstTextBoxV01();
            this.lbDnsServer = new GalraRo.VstLabelV02(this.components);
            this.tbDefaultGateway = new GalraRo.VstTextBoxV01();
            this.lbDefaultGateway = new GalraRo.VstLabelV02(this.components);
            this.tbSubnetMask = new GalraRo.VstTextBoxV01();
            this.tbIpAddress = new GalraRo.VstTextBoxV01();
            this.lbSubnetMask = new GalraRo.VstLabelV02(this.components);
            this.lbIpAddress = new GalraRo.VstLabelV02(this.components);
            this.groupOnvifCameras = new GalraRo.VstGroupBoxV01();
            this.lbUdpPortsTo = new GalraRo.VstLabelV02(this.components);
            this.tbOnvifUdpPort = new GalraRo.VstTextBoxV01();
            this.lbUdpPorts = new GalraRo.VstLabelV02(this.components);
            this.tbHttpPort = new GalraRo.VstTextBoxV01();
            this.lbHttpPort = new GalraRo.VstLabelV02(this.components);
            this.groupServerPorts.SuspendLayout();
            this.vstGroupBoxV011.SuspendLayout();
            this.groupOnvifCameras.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnDefault
            // 
            this.BtnDefault.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnDefault.CustomInt1 = 0;
            this.BtnDefault.CustomInt2 = 0;
            this.BtnDefault.CustomInt3 = 0;
            this.BtnDefault.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDefault.FontUseCustom = false;
            this.BtnDefault.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnDefault.Location = new System.Drawing.Point(619, 212);
            this.BtnDefault.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnDefault.Name = "BtnDefault";
            this.BtnDefault.Size = new System.Drawing.Size(90, 38);
            this.BtnDefault.TabIndex = 11;
            this.BtnDefault.Tag = "BTN_DEFAULT";
            this.BtnDefault.Text = "Default";
            this.BtnDefault.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnDefault.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnDefault_ButtonClick);
            // 
            // BtnAccept
            // 
            this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnAccept.CustomInt1 = 0;
            this.BtnAccept.CustomInt2 = 0;
            this.BtnAccept.CustomInt3 = 0;
            this.BtnAccept.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAccept.FontUseCustom = false;
            this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnAccept.Location = new System.Drawing.Point(619, 20);
            this.BtnAccept.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 9;
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnAccept.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(115, 115, 115);
            this.BtnCancel.CustomInt1 = 0;
            this.BtnCancel.CustomInt2 = 0;
            this.BtnCancel.CustomInt3 = 0;
            this.BtnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.FontUseCustom = false;
            this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.BtnCancel.Location = new System.Drawing.Point(619, 64);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 10;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // groupServerPorts
            // 
            this.groupServerPorts.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.groupServerPorts.CheckBoxMode = false;
            this.groupServerPorts.Checked = false;
            this.groupServerPorts.Controls.Add(this.tbHttpPort);
            this.groupServerPorts.Controls.Add(this.lbHttpPort);
            this.groupServerPorts.Controls.Add(this.tbRtspPort);
            this.groupServerPorts.Controls.Add(this.lbRtspPort);
            this.groupServerPorts.Controls.Add(this.tbStreamPort);
            this.groupServerPorts.Controls.Add(this.tbControlPort);
            this.groupServerPorts.Controls.Add(this.lbStreamPort);
            this.groupServerPorts.Controls.Add(this.lbControlPort);
            this.groupServerPorts.ForeColor = System.Drawing.Color.White;
            this.groupServerPorts.Location = new System.Drawing.Point(328, 12);
            this.groupServerPorts.Name = "groupServerPorts";
            this.groupServerPorts.RadioButtonMode = false;
            this.groupServerPorts.Size = new System.Drawing.Size(280, 157);
            this.groupServerPorts.TabIndex = 13;
            this.groupServerPorts.TabStop = false;
            this.groupServerPorts.Tag = "LB_SERVER_PORTS";
            this.groupServerPorts.Text = "Server Ports";
            this.groupServerPorts.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // tbRtspPort
            // 
            this.tbRtspPort.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbRtspPort.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbRtspPort.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRtspPort.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbRtspPort.Location = new System.Drawing.Point(122, 87);
            this.tbRtspPort.Margin = new System.Windows.Forms.Padding(6);
            this.tbRtspPort.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbRtspPort.MaxLength = 5;
            this.tbRtspPort.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbRtspPort.Name = "tbRtspPort";
            this.tbRtspPort.NumericOnly = true;
            this.tbRtspPort.Padding = new System.Windows.Forms.Padding(6);
            this.tbRtspPort.PasswordChar = '\0';
            this.tbRtspPort.ReadOnly = false;
            this.tbRtspPort.Size = new System.Drawing.Size(68, 23);
            this.tbRtspPort.TabIndex = 11;
            this.tbRtspPort.Text = "9395";
            this.tbRtspPort.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            this.tbRtspPort.Validating += new System.ComponentModel.CancelEventHandler(this.tbRtspPort_Validating);
            // 
            // lbRtspPort
            // 
            this.lbRtspPort.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbRtspPort.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbRtspPort.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRtspPort.ForeColor = System.Drawing.Color.White;
            this.lbRtspPort.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbRtspPort.Highlighted = false;
            this.lbRtspPort.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbRtspPort.HotTracked = false;
            this.lbRtspPort.Location = new System.Drawing.Point(21, 90);
            this.lbRtspPort.Margin = new System.Windows.Forms.Padding(4);
            this.lbRtspPort.Name = "lbRtspPort";
            this.lbRtspPort.Size = new System.Drawing.Size(117, 22);
            this.lbRtspPort.TabIndex = 12;
            this.lbRtspPort.Tag = "LB_RTSP_PORT";
            this.lbRtspPort.Text = "RTSP Port:";
            // 
            // tbStreamPort
            // 
            this.tbStreamPort.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbStreamPort.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbStreamPort.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbStreamPort.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbStreamPort.Location = new System.Drawing.Point(122, 57);
            this.tbStreamPort.Margin = new System.Windows.Forms.Padding(6);
            this.tbStreamPort.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbStreamPort.MaxLength = 5;
            this.tbStreamPort.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbStreamPort.Name = "tbStreamPort";
            this.tbStreamPort.NumericOnly = true;
            this.tbStreamPort.Padding = new System.Windows.Forms.Padding(6);
            this.tbStreamPort.PasswordChar = '\0';
            this.tbStreamPort.ReadOnly = false;
            this.tbStreamPort.Size = new System.Drawing.Size(68, 23);
            this.tbStreamPort.TabIndex = 7;
            this.tbStreamPort.Text = "9394";
            this.tbStreamPort.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            this.tbStreamPort.Validating += new System.ComponentModel.CancelEventHandler(this.tbStreamPort_Validating);
            // 
            // tbControlPort
            // 
            this.tbControlPort.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbControlPort.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbControlPort.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbControlPort.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbControlPort.Location = new System.Drawing.Point(122, 27);
            this.tbControlPort.Margin = new System.Windows.Forms.Padding(6);
            this.tbControlPort.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbControlPort.MaxLength = 5;
            this.tbControlPort.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbControlPort.Name = "tbControlPort";
            this.tbControlPort.NumericOnly = true;
            this.tbControlPort.Padding = new System.Windows.Forms.Padding(6);
            this.tbControlPort.PasswordChar = '\0';
            this.tbControlPort.ReadOnly = false;
            this.tbControlPort.Size = new System.Drawing.Size(68, 23);
            this.tbControlPort.TabIndex = 6;
            this.tbControlPort.Text = "9393";
            this.tbControlPort.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            this.tbControlPort.Validating += new System.ComponentModel.CancelEventHandler(this.tbControlPort_Validating);
            // 
            // lbStreamPort
            // 
            this.lbStreamPort.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbStreamPort.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbStreamPort.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStreamPort.ForeColor = System.Drawing.Color.White;
            this.lbStreamPort.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbStreamPort.Highlighted = false;
            this.lbStreamPort.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbStreamPort.HotTracked = false;
            this.lbStreamPort.Location = new System.Drawing.Point(21, 60);
            this.lbStreamPort.Margin = new System.Windows.Forms.Padding(4);
            this.lbStreamPort.Name = "lbStreamPort";
            this.lbStreamPort.Size = new System.Drawing.Size(117, 22);
            this.lbStreamPort.TabIndex = 10;
            this.lbStreamPort.Tag = "LB_STREAM_PORT";
            this.lbStreamPort.Text = "Stream Port:";
            // 
            // lbControlPort
            // 
            this.lbControlPort.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbControlPort.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbControlPort.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbControlPort.ForeColor = System.Drawing.Color.White;
            this.lbControlPort.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbControlPort.Highlighted = false;
            this.lbControlPort.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbControlPort.HotTracked = false;
            this.lbControlPort.Location = new System.Drawing.Point(21, 30);
            this.lbControlPort.Margin = new System.Windows.Forms.Padding(4);
            this.lbControlPort.Name = "lbControlPort";
            this.lbControlPort.Size = new System.Drawing.Size(117, 22);
            this.lbControlPort.TabIndex = 9;
            this.lbControlPort.Tag = "LB_CONTROL_PORT";
            this.lbControlPort.Text = "Control Port:";
            // 
            // vstGroupBoxV011
            // 
            this.vstGroupBoxV011.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.vstGroupBoxV011.CheckBoxMode = false;
            this.vstGroupBoxV011.Checked = false;
            this.vstGroupBoxV011.Controls.Add(this.radioStaticIp);
            this.vstGroupBoxV011.Controls.Add(this.radioDHCP);
            this.vstGroupBoxV011.Controls.Add(this.tbDnsServer);
            this.vstGroupBoxV011.Controls.Add(this.lbDnsServer);
            this.vstGroupBoxV011.Controls.Add(this.tbDefaultGateway);
            this.vstGroupBoxV011.Controls.Add(this.lbDefaultGateway);
            this.vstGroupBoxV011.Controls.Add(this.tbSubnetMask);
            this.vstGroupBoxV011.Controls.Add(this.tbIpAddress);
            this.vstGroupBoxV011.Controls.Add(this.lbSubnetMask);
            this.vstGroupBoxV011.Controls.Add(this.lbIpAddress);
            this.vstGroupBoxV011.ForeColor = System.Drawing.Color.White;
            this.vstGroupBoxV011.Location = new System.Drawing.Point(12, 12);
            this.vstGroupBoxV011.Name = "vstGroupBoxV011";
            this.vstGroupBoxV011.RadioButtonMode = false;
            this.vstGroupBoxV011.Size = new System.Drawing.Size(304, 232);
            this.vstGroupBoxV011.TabIndex = 12;
            this.vstGroupBoxV011.TabStop = false;
            this.vstGroupBoxV011.Tag = "LB_TCPIP";
            this.vstGroupBoxV011.Text = "TCP/IP";
            this.vstGroupBoxV011.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // radioStaticIp
            // 
            this.radioStaticIp.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.radioStaticIp.Checked = true;
            this.radioStaticIp.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioStaticIp.Location = new System.Drawing.Point(21, 58);
            this.radioStaticIp.MaximumSize = new System.Drawing.Size(9999, 22);
            this.radioStaticIp.MinimumSize = new System.Drawing.Size(14, 22);
            this.radioStaticIp.Name = "radioStaticIp";
            this.radioStaticIp.Size = new System.Drawing.Size(177, 22);
            this.radioStaticIp.TabIndex = 1;
            this.radioStaticIp.Tag = "BTN_RADIO_STATIC_IP";
            this.radioStaticIp.Text = "Static IP";
            this.radioStaticIp.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.radioStaticIp_CheckedChanged);
            // 
            // radioDHCP
            // 
            this.radioDHCP.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.radioDHCP.Checked = true;
            this.radioDHCP.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioDHCP.Location = new System.Drawing.Point(21, 28);
            this.radioDHCP.MaximumSize = new System.Drawing.Size(9999, 22);
            this.radioDHCP.MinimumSize = new System.Drawing.Size(14, 22);
            this.radioDHCP.Name = "radioDHCP";
            this.radioDHCP.Size = new System.Drawing.Size(227, 22);
            this.radioDHCP.TabIndex = 0;
            this.radioDHCP.Tag = "BTN_RADIO_DHCP";
            this.radioDHCP.Text = "DHCP (Automatic IP)";
            this.radioDHCP.CheckedChanged += new GalraRo.VstRadioButtonV01.CheckedChangedHandler(this.radioDHCP_CheckedChanged);
            this.radioDHCP.Load += new System.EventHandler(this.radioDHCP_Load);
            // 
            // tbDnsServer
            // 
            this.tbDnsServer.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbDnsServer.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbDnsServer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDnsServer.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbDnsServer.Location = new System.Drawing.Point(170, 175);
            this.tbDnsServer.Margin = new System.Windows.Forms.Padding(6);
            this.tbDnsServer.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbDnsServer.MaxLength = 15;
            this.tbDnsServer.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbDnsServer.Name = "tbDnsServer";
            this.tbDnsServer.Padding = new System.Windows.Forms.Padding(6);
            this.tbDnsServer.PasswordChar = '\0';
            this.tbDnsServer.ReadOnly = false;
            this.tbDnsServer.Size = new System.Drawing.Size(113, 23);
            this.tbDnsServer.TabIndex = 5;
            this.tbDnsServer.Text = "192.168.1.1";
            this.tbDnsServer.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            this.tbDnsServer.Validating += new System.ComponentModel.CancelEventHandler(this.tbDnsServer_Validating);
            // 
            // lbDnsServer
            // 
            this.lbDnsServer.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbDnsServer.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbDnsServer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDnsServer.ForeColor = System.Drawing.Color.White;
            this.lbDnsServer.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbDnsServer.Highlighted = false;
            this.lbDnsServer.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbDnsServer.HotTracked = false;
            this.lbDnsServer.Location = new System.Drawing.Point(38, 178);
            this.lbDnsServer.Margin = new System.Windows.Forms.Padding(4);
            this.lbDnsServer.Name = "lbDnsServer";
            this.lbDnsServer.Size = new System.Drawing.Size(131, 22);
            this.lbDnsServer.TabIndex = 15;
            this.lbDnsServer.Tag = "LB_DNS_SERVER";
            this.lbDnsServer.Text = "DNS Server:";
            // 
            // tbDefaultGateway
            // 
            this.tbDefaultGateway.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbDefaultGateway.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbDefaultGateway.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDefaultGateway.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbDefaultGateway.Location = new System.Drawing.Point(170, 145);
            this.tbDefaultGateway.Margin = new System.Windows.Forms.Padding(6);
            this.tbDefaultGateway.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbDefaultGateway.MaxLength = 15;
            this.tbDefaultGateway.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbDefaultGateway.Name = "tbDefaultGateway";
            this.tbDefaultGateway.Padding = new System.Windows.Forms.Padding(6);
            this.tbDefaultGateway.PasswordChar = '\0';
            this.tbDefaultGateway.ReadOnly = false;
            this.tbDefaultGateway.Size = new System.Drawing.Size(113, 23);
            this.tbDefaultGateway.TabIndex = 4;
            this.tbDefaultGateway.Text = "192.168.1.1";
            this.tbDefaultGateway.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            this.tbDefaultGateway.Validating += new System.ComponentModel.CancelEventHandler(this.tbDefaultGateway_Validating);
            // 
            // lbDefaultGateway
            // 
            this.lbDefaultGateway.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbDefaultGateway.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbDefaultGateway.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDefaultGateway.ForeColor = System.Drawing.Color.White;
            this.lbDefaultGateway.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbDefaultGateway.Highlighted = false;
            this.lbDefaultGateway.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbDefaultGateway.HotTracked = false;
            this.lbDefaultGateway.Location = new System.Drawing.Point(38, 148);
            this.lbDefaultGateway.Margin = new System.Windows.Forms.Padding(4);
            this.lbDefaultGateway.Name = "lbDefaultGateway";
            this.lbDefaultGateway.Size = new System.Drawing.Size(131, 22);
            this.lbDefaultGateway.TabIndex = 13;
            this.lbDefaultGateway.Tag = "LB_DEFAULT_GATEWAY";
            this.lbDefaultGateway.Text = "Default Gateway:";
            // 
            // tbSubnetMask
            // 
            this.tbSubnetMask.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbSubnetMask.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbSubnetMask.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSubnetMask.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbSubnetMask.Location = new System.Drawing.Point(170, 115);
            this.tbSubnetMask.Margin = new System.Windows.Forms.Padding(6);
            this.tbSubnetMask.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbSubnetMask.MaxLength = 15;
            this.tbSubnetMask.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbSubnetMask.Name = "tbSubnetMask";
            this.tbSubnetMask.Padding = new System.Windows.Forms.Padding(6);
            this.tbSubnetMask.PasswordChar = '\0';
            this.tbSubnetMask.ReadOnly = false;
            this.tbSubnetMask.Size = new System.Drawing.Size(113, 23);
            this.tbSubnetMask.TabIndex = 3;
            this.tbSubnetMask.Text = "255.255.255.0";
            this.tbSubnetMask.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            this.tbSubnetMask.Validating += new System.ComponentModel.CancelEventHandler(this.tbSubnetMask_Validating);
            // 
            // tbIpAddress
            // 
            this.tbIpAddress.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbIpAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbIpAddress.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbIpAddress.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbIpAddress.Location = new System.Drawing.Point(170, 85);
            this.tbIpAddress.Margin = new System.Windows.Forms.Padding(6);
            this.tbIpAddress.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbIpAddress.MaxLength = 15;
            this.tbIpAddress.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbIpAddress.Name = "tbIpAddress";
            this.tbIpAddress.Padding = new System.Windows.Forms.Padding(6);
            this.tbIpAddress.PasswordChar = '\0';
            this.tbIpAddress.ReadOnly = false;
            this.tbIpAddress.Size = new System.Drawing.Size(113, 23);
            this.tbIpAddress.TabIndex = 2;
            this.tbIpAddress.Text = "192.168.1.30";
            this.tbIpAddress.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            this.tbIpAddress.Validating += new System.ComponentModel.CancelEventHandler(this.tbIpAddress_Validating);
            // 
            // lbSubnetMask
            // 
            this.lbSubnetMask.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbSubnetMask.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbSubnetMask.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSubnetMask.ForeColor = System.Drawing.Color.White;
            this.lbSubnetMask.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbSubnetMask.Highlighted = false;
            this.lbSubnetMask.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbSubnetMask.HotTracked = false;
            this.lbSubnetMask.Location = new System.Drawing.Point(38, 118);
            this.lbSubnetMask.Margin = new System.Windows.Forms.Padding(4);
            this.lbSubnetMask.Name = "lbSubnetMask";
            this.lbSubnetMask.Size = new System.Drawing.Size(131, 22);
            this.lbSubnetMask.TabIndex = 10;
            this.lbSubnetMask.Tag = "LB_SUBNET_MASK";
            this.lbSubnetMask.Text = "Subnet Mask:";
            // 
            // lbIpAddress
            // 
            this.lbIpAddress.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbIpAddress.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbIpAddress.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbIpAddress.ForeColor = System.Drawing.Color.White;
            this.lbIpAddress.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbIpAddress.Highlighted = false;
            this.lbIpAddress.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbIpAddress.HotTracked = false;
            this.lbIpAddress.Location = new System.Drawing.Point(38, 88);
            this.lbIpAddress.Margin = new System.Windows.Forms.Padding(4);
            this.lbIpAddress.Name = "lbIpAddress";
            this.lbIpAddress.Size = new System.Drawing.Size(131, 22);
            this.lbIpAddress.TabIndex = 9;
            this.lbIpAddress.Tag = "LB_IP_ADDRESS";
            this.lbIpAddress.Text = "IP Address:";
            // 
            // groupOnvifCameras
            // 
            this.groupOnvifCameras.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.groupOnvifCameras.CheckBoxMode = false;
            this.groupOnvifCameras.Checked = false;
            this.groupOnvifCameras.Controls.Add(this.lbUdpPortsTo);
            this.groupOnvifCameras.Controls.Add(this.tbOnvifUdpPort);
            this.groupOnvifCameras.Controls.Add(this.lbUdpPorts);
            this.groupOnvifCameras.ForeColor = System.Drawing.Color.White;
            this.groupOnvifCameras.Location = new System.Drawing.Point(328, 175);
            this.groupOnvifCameras.Name = "groupOnvifCameras";
            this.groupOnvifCameras.RadioButtonMode = false;
            this.groupOnvifCameras.Size = new System.Drawing.Size(280, 69);
            this.groupOnvifCameras.TabIndex = 14;
            this.groupOnvifCameras.TabStop = false;
            this.groupOnvifCameras.Tag = "LB_ONVIF_CAMERAS";
            this.groupOnvifCameras.Text = "ONVIF Cameras";
            this.groupOnvifCameras.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lbUdpPortsTo
            // 
            this.lbUdpPortsTo.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbUdpPortsTo.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbUdpPortsTo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUdpPortsTo.ForeColor = System.Drawing.Color.White;
            this.lbUdpPortsTo.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbUdpPortsTo.Highlighted = false;
            this.lbUdpPortsTo.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbUdpPortsTo.HotTracked = false;
            this.lbUdpPortsTo.Location = new System.Drawing.Point(197, 31);
            this.lbUdpPortsTo.Margin = new System.Windows.Forms.Padding(4);
            this.lbUdpPortsTo.Name = "lbUdpPortsTo";
            this.lbUdpPortsTo.Size = new System.Drawing.Size(80, 22);
            this.lbUdpPortsTo.TabIndex = 12;
            this.lbUdpPortsTo.Tag = "";
            this.lbUdpPortsTo.Text = "to 9500";
            // 
            // tbOnvifUdpPort
            // 
            this.tbOnvifUdpPort.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbOnvifUdpPort.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbOnvifUdpPort.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbOnvifUdpPort.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbOnvifUdpPort.Location = new System.Drawing.Point(122, 28);
            this.tbOnvifUdpPort.Margin = new System.Windows.Forms.Padding(6);
            this.tbOnvifUdpPort.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbOnvifUdpPort.MaxLength = 5;
            this.tbOnvifUdpPort.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbOnvifUdpPort.Name = "tbOnvifUdpPort";
            this.tbOnvifUdpPort.NumericOnly = true;
            this.tbOnvifUdpPort.Padding = new System.Windows.Forms.Padding(6);
            this.tbOnvifUdpPort.PasswordChar = '\0';
            this.tbOnvifUdpPort.ReadOnly = false;
            this.tbOnvifUdpPort.Size = new System.Drawing.Size(68, 23);
            this.tbOnvifUdpPort.TabIndex = 8;
            this.tbOnvifUdpPort.Text = "9400";
            this.tbOnvifUdpPort.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            this.tbOnvifUdpPort.Validating += new System.ComponentModel.CancelEventHandler(this.tbOnvifUdpPort_Validating);
            // 
            // lbUdpPorts
            // 
            this.lbUdpPorts.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbUdpPorts.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbUdpPorts.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUdpPorts.ForeColor = System.Drawing.Color.White;
            this.lbUdpPorts.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbUdpPorts.Highlighted = false;
            this.lbUdpPorts.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbUdpPorts.HotTracked = false;
            this.lbUdpPorts.Location = new System.Drawing.Point(21, 31);
            this.lbUdpPorts.Margin = new System.Windows.Forms.Padding(4);
            this.lbUdpPorts.Name = "lbUdpPorts";
            this.lbUdpPorts.Size = new System.Drawing.Size(83, 22);
            this.lbUdpPorts.TabIndex = 9;
            this.lbUdpPorts.Tag = "LB_UDP_PORTS";
            this.lbUdpPorts.Text = "UDP Ports:";
            // 
            // tbHttpPort
            // 
            this.tbHttpPort.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbHttpPort.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbHttpPort.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbHttpPort.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbHttpPort.Location = new System.Drawing.Point(122, 117);
            this.tbHttpPort.Margin = new System.Windows.Forms.Padding(6);
            this.tbHttpPort.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbHttpPort.MaxLength = 5;
            this.tbHttpPort.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbHttpPort.Name = "tbHttpPort";
            this.tbHttpPort.NumericOnly = true;
            this.tbHttpPort.Padding = new System.Windows.Forms.Padding(6);
            this.tbHttpPort.PasswordChar = '\0';
            this.tbHttpPort.ReadOnly = false;
            this.tbHttpPort.Size = new System.Drawing.Size(68, 23);
            this.tbHttpPort.TabIndex = 13;
            this.tbHttpPort.Text = "80";
            this.tbHttpPort.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            this.tbHttpPort.Validating += new System.ComponentModel.CancelEventHandler(this.tbHttpPort_Validating);
            // 
            // lbHttpPort
            // 
            this.lbHttpPort.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbHttpPort.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbHttpPort.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHttpPort.ForeColor = System.Drawing.Color.White;
            this.lbHttpPort.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbHttpPort.Highlighted = false;
            this.lbHttpPort.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbHttpPort.HotTracked = false;
            this.lbHttpPort.Location = new System.Drawing.Point(21, 120);
            this.lbHttpPort.Margin = new System.Windows.Forms.Padding(4);
            this.lbHttpPort.Name = "lbHttpPort";
            this.lbHttpPort.Size = new System.Drawing.Size(117, 22);
            this.lbHttpPort.TabIndex = 14;
            this.lbHttpPort.Tag = "LB_HTTP_PORT";
            this.lbHttpPort.Text = "HTTP Port:";
            // 
            // NetworkSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.ClientSize = new System.Drawing.Size(717, 261);
            this.Controls.Add(this.groupOnvifCameras);
            this.Controls.Add(this.groupServerPorts);
            this.Controls.Add(this.BtnDefault);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.vstGroupBoxV011);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NetworkSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "LB_NETWORK_SETINGS";
            this.Text = "Network Settings";
            this.Load += new System.EventHandler(this.NetworkSettingsForm_Load);
            this.groupServerPorts.ResumeLayout(false);
            this.groupServerPorts.PerformLayout();
            this.vstGroupBoxV011.ResumeLayout(false);
            this.vstGroupBoxV011.PerformLayout();
            this.groupOnvifCameras.ResumeLayout(false);
            this.groupOnvifCameras.PerformLayout();
            this.ResumeLayout(false);
        }

        private GalraRo.VstButtonV03 BtnDefault;
        private GalraRo.VstButtonV03 BtnAccept;
        private GalraRo.VstButtonV03 BtnCancel;
        private GalraRo.VstGroupBoxV01 groupServerPorts;
        private GalraRo.VstTextBoxV01 tbStreamPort;
        private GalraRo.VstTextBoxV01 tbControlPort;
        private GalraRo.VstLabelV02 lbStreamPort;
        private GalraRo.VstLabelV02 lbControlPort;
        private GalraRo.VstGroupBoxV01 vstGroupBoxV011;
        private GalraRo.VstTextBoxV01 tbSubnetMask;
        private GalraRo.VstTextBoxV01 tbIpAddress;
        private GalraRo.VstLabelV02 lbSubnetMask;
        private GalraRo.VstLabelV02 lbIpAddress;
        private GalraRo.VstTextBoxV01 tbDefaultGateway;
        private GalraRo.VstLabelV02 lbDefaultGateway;
        private GalraRo.VstGroupBoxV01 groupOnvifCameras;
        private GalraRo.VstLabelV02 lbUdpPortsTo;
        private GalraRo.VstTextBoxV01 tbOnvifUdpPort;
        private GalraRo.VstLabelV02 lbUdpPorts;
        private GalraRo.VstTextBoxV01 tbDnsServer;
        private GalraRo.VstLabelV02 lbDnsServer;
        private GalraRo.VstRadioButtonV01 radioStaticIp;
        private GalraRo.VstRadioButtonV01 radioDHCP;
        private GalraRo.VstTextBoxV01 tbRtspPort;
        private GalraRo.VstLabelV02 lbRtspPort;
        private GalraRo.VstTextBoxV01 tbHttpPort;
        private GalraRo.VstLabelV02 lbHttpPort;
    }
}
