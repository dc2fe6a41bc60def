namespace DialogInterface
{
    partial class AlarmSettingsForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupAlarmDevice1 = new GalraRo.VstGroupBoxV01();
            this.panelIp1 = new System.Windows.Forms.Panel();
            this.lbPassword1 = new GalraRo.VstLabelV02(this.components);
            this.tbUsername1 = new GalraRo.VstTextBoxV01();
            this.tbPassword1 = new GalraRo.VstTextBoxV01();
            this.lbUsername1 = new GalraRo.VstLabelV02(this.components);
            this.tbAddress1 = new GalraRo.VstTextBoxV01();
            this.lbAddress1 = new GalraRo.VstLabelV02(this.components);
            this.tbPort1 = new GalraRo.VstTextBoxV01();
            this.lbPort1 = new GalraRo.VstLabelV02(this.components);
            this.comboDeviceId1 = new GalraRo.DorrezoComboBoxV03();
            this.lbDeviceId1 = new GalraRo.VstLabelV02(this.components);
            this.comboComPort1 = new GalraRo.DorrezoComboBoxV03();
            this.lbComPort1 = new GalraRo.VstLabelV02(this.components);
            this.comboModel1 = new GalraRo.DorrezoComboBoxV03();
            this.lbModel1 = new GalraRo.VstLabelV02(this.components);
            this.comboDevice1 = new GalraRo.DorrezoComboBoxV03();
            this.lbDevice1 = new GalraRo.VstLabelV02(this.components);
            this.groupAlarmDevice2 = new GalraRo.VstGroupBoxV01();
            this.panelIp2 = new System.Windows.Forms.Panel();
            this.lbPassword2 = new GalraRo.VstLabelV02(this.components);
            this.tbUsername2 = new GalraRo.VstTextBoxV01();
            this.tbPassword2 = new GalraRo.VstTextBoxV01();
            this.lbUsername2 = new GalraRo.VstLabelV02(this.components);
            this.tbAddress2 = new GalraRo.VstTextBoxV01();
            this.lbAddress2 = new GalraRo.VstLabelV02(this.components);
            this.tbPort2 = new GalraRo.VstTextBoxV01();
            this.lbPort2 = new GalraRo.VstLabelV02(this.components);
            this.comboDeviceId2 = new GalraRo.DorrezoComboBoxV03();
            this.lbDeviceId2 = new GalraRo.VstLabelV02(this.components);
            this.comboComPort2 = new GalraRo.DorrezoComboBoxV03();
            this.lbComPort2 = new GalraRo.VstLabelV02(this.components);
            this.comboModel2 = new GalraRo.DorrezoComboBoxV03();
            this.lbModel2 = new GalraRo.VstLabelV02(this.components);
            this.comboDevice2 = new GalraRo.DorrezoComboBoxV03();
            this.lbDevice2 = new GalraRo.VstLabelV02(this.components);
            this.groupInput = new GalraRo.VstGroupBoxV01();
            this.lbNoAlarmInputs = new GalraRo.VstLabelV02(this.components);
            this.lbAlarmType = new GalraRo.VstLabelV02(this.components);
            this.lbAlarmName = new GalraRo.VstLabelV02(this.components);
            this.gridInput = new GalraRo.VstGridV01();
            this.groupOutput = new GalraRo.VstGroupBoxV01();
            this.lbNoAlarmOutputs = new GalraRo.VstLabelV02(this.components);
            this.lbRelayType = new GalraRo.VstLabelV02(this.components);
            this.lbRelayName = new GalraRo.VstLabelV02(this.components);
            this.gridOutput = new GalraRo.VstGridV01();
            this.BtnDefault = new GalraRo.VstButtonV03();
            this.BtnAccept = new GalraRo.VstButtonV03();
            this.BtnCancel = new GalraRo.VstButtonV03();
            this.groupAlarmDevice1.SuspendLayout();
            this.panelIp1.SuspendLayout();
            this.groupAlarmDevice2.SuspendLayout();
            this.panelIp2.SuspendLayout();
            this.groupInput.SuspendLayout();
            this.groupOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupAlarmDevice1
            // 
            this.groupAlarmDevice1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.groupAlarmDevice1.CheckBoxMode = false;
            this.groupAlarmDevice1.Checked = false;
            this.groupAlarmDevice1.Controls.Add(this.panelIp1);
            this.groupAlarmDevice1.Controls.Add(this.comboDeviceId1);
            this.groupAlarmDevice1.Controls.Add(this.lbDeviceId1);
            this.groupAlarmDevice1.Controls.Add(this.comboComPort1);
            this.groupAlarmDevice1.Controls.Add(this.lbComPort1);
            this.groupAlarmDevice1.Controls.Add(this.comboModel1);
            this.groupAlarmDevice1.Controls.Add(this.lbModel1);
            this.groupAlarmDevice1.Controls.Add(this.comboDevice1);
            this.groupAlarmDevice1.Controls.Add(this.lbDevice1);
            this.groupAlarmDevice1.ForeColor = System.Drawing.Color.White;
            this.groupAlarmDevice1.Location = new System.Drawing.Point(12, 12);
            this.groupAlarmDevice1.Name = "groupAlarmDevice1";
            this.groupAlarmDevice1.RadioButtonMode = false;
            this.groupAlarmDevice1.Size = new System.Drawing.Size(379, 154);
            this.groupAlarmDevice1.TabIndex = 13;
            this.groupAlarmDevice1.TabStop = false;
            this.groupAlarmDevice1.Tag = "LB_ALARM_DEVICE_A";
            this.groupAlarmDevice1.Text = "Alarm Device A";
            this.groupAlarmDevice1.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // panelIp1
            // 
            this.panelIp1.Controls.Add(this.lbPassword1);
            this.panelIp1.Controls.Add(this.tbUsername1);
            this.panelIp1.Controls.Add(this.tbPassword1);
            this.panelIp1.Controls.Add(this.lbUsername1);
            this.panelIp1.Controls.Add(this.tbAddress1);
            this.panelIp1.Controls.Add(this.lbAddress1);
            this.panelIp1.Controls.Add(this.tbPort1);
            this.panelIp1.Controls.Add(this.lbPort1);
            this.panelIp1.Location = new System.Drawing.Point(6, 60);
            this.panelIp1.Name = "panelIp1";
            this.panelIp1.Size = new System.Drawing.Size(365, 89);
            this.panelIp1.TabIndex = 89;
            // 
            // lbPassword1
            // 
            this.lbPassword1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbPassword1.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbPassword1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPassword1.ForeColor = System.Drawing.Color.White;
            this.lbPassword1.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbPassword1.Highlighted = false;
            this.lbPassword1.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbPassword1.HotTracked = false;
            this.lbPassword1.Location = new System.Drawing.Point(13, 63);
            this.lbPassword1.Margin = new System.Windows.Forms.Padding(4);
            this.lbPassword1.Name = "lbPassword1";
            this.lbPassword1.Size = new System.Drawing.Size(94, 22);
            this.lbPassword1.TabIndex = 88;
            this.lbPassword1.Tag = "LB_NETWORK_PASSWORD";
            this.lbPassword1.Text = "Password:";
            // 
            // tbUsername1
            // 
            this.tbUsername1.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbUsername1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbUsername1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbUsername1.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbUsername1.Location = new System.Drawing.Point(111, 30);
            this.tbUsername1.Margin = new System.Windows.Forms.Padding(6);
            this.tbUsername1.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbUsername1.MaxLength = 254;
            this.tbUsername1.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbUsername1.Name = "tbUsername1";
            this.tbUsername1.Padding = new System.Windows.Forms.Padding(6);
            this.tbUsername1.PasswordChar = '\0';
            this.tbUsername1.ReadOnly = false;
            this.tbUsername1.Size = new System.Drawing.Size(139, 23);
            this.tbUsername1.TabIndex = 83;
            this.tbUsername1.Text = "";
            this.tbUsername1.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            // 
            // tbPassword1
            // 
            this.tbPassword1.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbPassword1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbPassword1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPassword1.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbPassword1.Location = new System.Drawing.Point(111, 60);
            this.tbPassword1.Margin = new System.Windows.Forms.Padding(6);
            this.tbPassword1.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbPassword1.MaxLength = 254;
            this.tbPassword1.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbPassword1.Name = "tbPassword1";
            this.tbPassword1.Padding = new System.Windows.Forms.Padding(6);
            this.tbPassword1.PasswordChar = '*';
            this.tbPassword1.ReadOnly = false;
            this.tbPassword1.Size = new System.Drawing.Size(139, 23);
            this.tbPassword1.TabIndex = 84;
            this.tbPassword1.Text = "";
            this.tbPassword1.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            // 
            // lbUsername1
            // 
            this.lbUsername1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbUsername1.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbUsername1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUsername1.ForeColor = System.Drawing.Color.White;
            this.lbUsername1.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbUsername1.Highlighted = false;
            this.lbUsername1.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbUsername1.HotTracked = false;
            this.lbUsername1.Location = new System.Drawing.Point(13, 33);
            this.lbUsername1.Margin = new System.Windows.Forms.Padding(4);
            this.lbUsername1.Name = "lbUsername1";
            this.lbUsername1.Size = new System.Drawing.Size(94, 22);
            this.lbUsername1.TabIndex = 87;
            this.lbUsername1.Tag = "LB_NETWORK_USERNAME";
            this.lbUsername1.Text = "Username:";
            // 
            // tbAddress1
            // 
            this.tbAddress1.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbAddress1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbAddress1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAddress1.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbAddress1.Location = new System.Drawing.Point(111, 0);
            this.tbAddress1.Margin = new System.Windows.Forms.Padding(6);
            this.tbAddress1.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbAddress1.MaxLength = 254;
            this.tbAddress1.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbAddress1.Name = "tbAddress1";
            this.tbAddress1.Padding = new System.Windows.Forms.Padding(6);
            this.tbAddress1.PasswordChar = '\0';
            this.tbAddress1.ReadOnly = false;
            this.tbAddress1.Size = new System.Drawing.Size(139, 23);
            this.tbAddress1.TabIndex = 81;
            this.tbAddress1.Text = "192.168.1.50";
            this.tbAddress1.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            // 
            // lbAddress1
            // 
            this.lbAddress1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbAddress1.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbAddress1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAddress1.ForeColor = System.Drawing.Color.White;
            this.lbAddress1.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbAddress1.Highlighted = false;
            this.lbAddress1.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbAddress1.HotTracked = false;
            this.lbAddress1.Location = new System.Drawing.Point(13, 3);
            this.lbAddress1.Margin = new System.Windows.Forms.Padding(4);
            this.lbAddress1.Name = "lbAddress1";
            this.lbAddress1.Size = new System.Drawing.Size(79, 22);
            this.lbAddress1.TabIndex = 85;
            this.lbAddress1.Tag = "LB_NETWORK_ADDRESS";
            this.lbAddress1.Text = "IP Address:";
            // 
            // tbPort1
            // 
            this.tbPort1.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbPort1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbPort1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPort1.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbPort1.Location = new System.Drawing.Point(300, 0);
            this.tbPort1.Margin = new System.Windows.Forms.Padding(6);
            this.tbPort1.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbPort1.MaxLength = 5;
            this.tbPort1.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbPort1.Name = "tbPort1";
            this.tbPort1.NumericOnly = true;
            this.tbPort1.Padding = new System.Windows.Forms.Padding(6);
            this.tbPort1.PasswordChar = '\0';
            this.tbPort1.ReadOnly = false;
            this.tbPort1.Size = new System.Drawing.Size(58, 23);
            this.tbPort1.TabIndex = 82;
            this.tbPort1.Text = "80";
            this.tbPort1.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            // 
            // lbPort1
            // 
            this.lbPort1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbPort1.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbPort1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPort1.ForeColor = System.Drawing.Color.White;
            this.lbPort1.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbPort1.Highlighted = false;
            this.lbPort1.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbPort1.HotTracked = false;
            this.lbPort1.Location = new System.Drawing.Point(251, 3);
            this.lbPort1.Margin = new System.Windows.Forms.Padding(4);
            this.lbPort1.Name = "lbPort1";
            this.lbPort1.Size = new System.Drawing.Size(46, 22);
            this.lbPort1.TabIndex = 86;
            this.lbPort1.Tag = "LB_NETWORK_PORT";
            this.lbPort1.Text = "Port:";
            this.lbPort1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboDeviceId1
            // 
            this.comboDeviceId1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.comboDeviceId1.CheckBoxMode = false;
            this.comboDeviceId1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboDeviceId1.ForeColor = System.Drawing.Color.White;
            this.comboDeviceId1.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.comboDeviceId1.Highlighted = false;
            this.comboDeviceId1.ImageList = null;
            this.comboDeviceId1.Location = new System.Drawing.Point(292, 90);
            this.comboDeviceId1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboDeviceId1.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboDeviceId1.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboDeviceId1.Name = "comboDeviceId1";
            this.comboDeviceId1.NoneString = "None";
            this.comboDeviceId1.SelectedIndex = -1;
            this.comboDeviceId1.Size = new System.Drawing.Size(72, 24);
            this.comboDeviceId1.TabIndex = 17;
            this.comboDeviceId1.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // lbDeviceId1
            // 
            this.lbDeviceId1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbDeviceId1.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbDeviceId1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDeviceId1.ForeColor = System.Drawing.Color.White;
            this.lbDeviceId1.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbDeviceId1.Highlighted = false;
            this.lbDeviceId1.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbDeviceId1.HotTracked = false;
            this.lbDeviceId1.Location = new System.Drawing.Point(211, 93);
            this.lbDeviceId1.Margin = new System.Windows.Forms.Padding(4);
            this.lbDeviceId1.Name = "lbDeviceId1";
            this.lbDeviceId1.Size = new System.Drawing.Size(71, 22);
            this.lbDeviceId1.TabIndex = 16;
            this.lbDeviceId1.Tag = "LB_DEVICE_ID";
            this.lbDeviceId1.Text = "Device ID:";
            this.lbDeviceId1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboComPort1
            // 
            this.comboComPort1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.comboComPort1.CheckBoxMode = false;
            this.comboComPort1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboComPort1.ForeColor = System.Drawing.Color.White;
            this.comboComPort1.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.comboComPort1.Highlighted = false;
            this.comboComPort1.ImageList = null;
            this.comboComPort1.Location = new System.Drawing.Point(117, 90);
            this.comboComPort1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboComPort1.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboComPort1.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboComPort1.Name = "comboComPort1";
            this.comboComPort1.NoneString = "None";
            this.comboComPort1.SelectedIndex = -1;
            this.comboComPort1.Size = new System.Drawing.Size(88, 24);
            this.comboComPort1.TabIndex = 15;
            this.comboComPort1.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // lbComPort1
            // 
            this.lbComPort1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbComPort1.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbComPort1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbComPort1.ForeColor = System.Drawing.Color.White;
            this.lbComPort1.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbComPort1.Highlighted = false;
            this.lbComPort1.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbComPort1.HotTracked = false;
            this.lbComPort1.Location = new System.Drawing.Point(19, 93);
            this.lbComPort1.Margin = new System.Windows.Forms.Padding(4);
            this.lbComPort1.Name = "lbComPort1";
            this.lbComPort1.Size = new System.Drawing.Size(71, 22);
            this.lbComPort1.TabIndex = 14;
            this.lbComPort1.Tag = "LB_COM_PORT";
            this.lbComPort1.Text = "Com Port:";
            // 
            // comboModel1
            // 
            this.comboModel1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.comboModel1.CheckBoxMode = false;
            this.comboModel1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboModel1.ForeColor = System.Drawing.Color.White;
            this.comboModel1.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.comboModel1.Highlighted = false;
            this.comboModel1.ImageList = null;
            this.comboModel1.Location = new System.Drawing.Point(117, 60);
            this.comboModel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboModel1.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboModel1.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboModel1.Name = "comboModel1";
            this.comboModel1.NoneString = "None";
            this.comboModel1.SelectedIndex = -1;
            this.comboModel1.Size = new System.Drawing.Size(247, 24);
            this.comboModel1.TabIndex = 13;
            this.comboModel1.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboModel1.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboModel1_SelectedIndexChanged);
            // 
            // lbModel1
            // 
            this.lbModel1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbModel1.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbModel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbModel1.ForeColor = System.Drawing.Color.White;
            this.lbModel1.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbModel1.Highlighted = false;
            this.lbModel1.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbModel1.HotTracked = false;
            this.lbModel1.Location = new System.Drawing.Point(19, 63);
            this.lbModel1.Margin = new System.Windows.Forms.Padding(4);
            this.lbModel1.Name = "lbModel1";
            this.lbModel1.Size = new System.Drawing.Size(70, 22);
            this.lbModel1.TabIndex = 12;
            this.lbModel1.Tag = "LB_MODEL";
            this.lbModel1.Text = "Model:";
            // 
            // comboDevice1
            // 
            this.comboDevice1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.comboDevice1.CheckBoxMode = false;
            this.comboDevice1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboDevice1.ForeColor = System.Drawing.Color.White;
            this.comboDevice1.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.comboDevice1.Highlighted = false;
            this.comboDevice1.ImageList = null;
            this.comboDevice1.Location = new System.Drawing.Point(117, 30);
            this.comboDevice1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboDevice1.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboDevice1.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboDevice1.Name = "comboDevice1";
            this.comboDevice1.NoneString = "None";
            this.comboDevice1.SelectedIndex = -1;
            this.comboDevice1.Size = new System.Drawing.Size(247, 24);
            this.comboDevice1.TabIndex = 11;
            this.comboDevice1.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboDevice1.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboDevice1_SelectedIndexChanged);
            // 
            // lbDevice1
            // 
            this.lbDevice1.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbDevice1.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbDevice1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDevice1.ForeColor = System.Drawing.Color.White;
            this.lbDevice1.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbDevice1.Highlighted = false;
            this.lbDevice1.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbDevice1.HotTracked = false;
            this.lbDevice1.Location = new System.Drawing.Point(19, 33);
            this.lbDevice1.Margin = new System.Windows.Forms.Padding(4);
            this.lbDevice1.Name = "lbDevice1";
            this.lbDevice1.Size = new System.Drawing.Size(70, 22);
            this.lbDevice1.TabIndex = 10;
            this.lbDevice1.Tag = "LB_DEVICE";
            this.lbDevice1.Text = "Device:";
            // 
            // groupAlarmDevice2
            // 
            this.groupAlarmDevice2.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.groupAlarmDevice2.CheckBoxMode = false;
            this.groupAlarmDevice2.Checked = false;
            this.groupAlarmDevice2.Controls.Add(this.panelIp2);
            this.groupAlarmDevice2.Controls.Add(this.comboDeviceId2);
            this.groupAlarmDevice2.Controls.Add(this.lbDeviceId2);
            this.groupAlarmDevice2.Controls.Add(this.comboComPort2);
            this.groupAlarmDevice2.Controls.Add(this.lbComPort2);
            this.groupAlarmDevice2.Controls.Add(this.comboModel2);
            this.groupAlarmDevice2.Controls.Add(this.lbModel2);
            this.groupAlarmDevice2.Controls.Add(this.comboDevice2);
            this.groupAlarmDevice2.Controls.Add(this.lbDevice2);
            this.groupAlarmDevice2.ForeColor = System.Drawing.Color.White;
            this.groupAlarmDevice2.Location = new System.Drawing.Point(397, 12);
            this.groupAlarmDevice2.Name = "groupAlarmDevice2";
            this.groupAlarmDevice2.RadioButtonMode = false;
            this.groupAlarmDevice2.Size = new System.Drawing.Size(379, 154);
            this.groupAlarmDevice2.TabIndex = 14;
            this.groupAlarmDevice2.TabStop = false;
            this.groupAlarmDevice2.Tag = "LB_ALARM_DEVICE_B";
            this.groupAlarmDevice2.Text = "Alarm Device B";
            this.groupAlarmDevice2.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupAlarmDevice2.Enter += new System.EventHandler(this.groupAlarmDevice2_Enter);
            // 
            // panelIp2
            // 
            this.panelIp2.Controls.Add(this.lbPassword2);
            this.panelIp2.Controls.Add(this.tbUsername2);
            this.panelIp2.Controls.Add(this.tbPassword2);
            this.panelIp2.Controls.Add(this.lbUsername2);
            this.panelIp2.Controls.Add(this.tbAddress2);
            this.panelIp2.Controls.Add(this.lbAddress2);
            this.panelIp2.Controls.Add(this.tbPort2);
            this.panelIp2.Controls.Add(this.lbPort2);
            this.panelIp2.Location = new System.Drawing.Point(6, 60);
            this.panelIp2.Name = "panelIp2";
            this.panelIp2.Size = new System.Drawing.Size(365, 89);
            this.panelIp2.TabIndex = 90;
            // 
            // lbPassword2
            // 
            this.lbPassword2.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbPassword2.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbPassword2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPassword2.ForeColor = System.Drawing.Color.White;
            this.lbPassword2.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbPassword2.Highlighted = false;
            this.lbPassword2.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbPassword2.HotTracked = false;
            this.lbPassword2.Location = new System.Drawing.Point(13, 63);
            this.lbPassword2.Margin = new System.Windows.Forms.Padding(4);
            this.lbPassword2.Name = "lbPassword2";
            this.lbPassword2.Size = new System.Drawing.Size(94, 22);
            this.lbPassword2.TabIndex = 88;
            this.lbPassword2.Tag = "LB_NETWORK_PASSWORD";
            this.lbPassword2.Text = "Password:";
            // 
            // tbUsername2
            // 
            this.tbUsername2.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbUsername2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbUsername2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbUsername2.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbUsername2.Location = new System.Drawing.Point(111, 30);
            this.tbUsername2.Margin = new System.Windows.Forms.Padding(6);
            this.tbUsername2.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbUsername2.MaxLength = 254;
            this.tbUsername2.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbUsername2.Name = "tbUsername2";
            this.tbUsername2.Padding = new System.Windows.Forms.Padding(6);
            this.tbUsername2.PasswordChar = '\0';
            this.tbUsername2.ReadOnly = false;
            this.tbUsername2.Size = new System.Drawing.Size(139, 23);
            this.tbUsername2.TabIndex = 83;
            this.tbUsername2.Text = "";
            this.tbUsername2.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            // 
            // tbPassword2
            // 
            this.tbPassword2.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbPassword2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbPassword2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPassword2.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbPassword2.Location = new System.Drawing.Point(111, 60);
            this.tbPassword2.Margin = new System.Windows.Forms.Padding(6);
            this.tbPassword2.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbPassword2.MaxLength = 254;
            this.tbPassword2.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbPassword2.Name = "tbPassword2";
            this.tbPassword2.Padding = new System.Windows.Forms.Padding(6);
            this.tbPassword2.PasswordChar = '*';
            this.tbPassword2.ReadOnly = false;
            this.tbPassword2.Size = new System.Drawing.Size(139, 23);
            this.tbPassword2.TabIndex = 84;
            this.tbPassword2.Text = "";
            this.tbPassword2.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            // 
            // lbUsername2
            // 
            this.lbUsername2.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbUsername2.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbUsername2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUsername2.ForeColor = System.Drawing.Color.White;
            this.lbUsername2.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbUsername2.Highlighted = false;
            this.lbUsername2.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbUsername2.HotTracked = false;
            this.lbUsername2.Location = new System.Drawing.Point(13, 33);
            this.lbUsername2.Margin = new System.Windows.Forms.Padding(4);
            this.lbUsername2.Name = "lbUsername2";
            this.lbUsername2.Size = new System.Drawing.Size(94, 22);
            this.lbUsername2.TabIndex = 87;
            this.lbUsername2.Tag = "LB_NETWORK_USERNAME";
            this.lbUsername2.Text = "Username:";
            // 
            // tbAddress2
            // 
            this.tbAddress2.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbAddress2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbAddress2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAddress2.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbAddress2.Location = new System.Drawing.Point(111, 0);
            this.tbAddress2.Margin = new System.Windows.Forms.Padding(6);
            this.tbAddress2.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbAddress2.MaxLength = 254;
            this.tbAddress2.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbAddress2.Name = "tbAddress2";
            this.tbAddress2.Padding = new System.Windows.Forms.Padding(6);
            this.tbAddress2.PasswordChar = '\0';
            this.tbAddress2.ReadOnly = false;
            this.tbAddress2.Size = new System.Drawing.Size(139, 23);
            this.tbAddress2.TabIndex = 81;
            this.tbAddress2.Text = "192.168.1.51";
            this.tbAddress2.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            // 
            // lbAddress2
            // 
            this.lbAddress2.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbAddress2.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbAddress2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAddress2.ForeColor = System.Drawing.Color.White;
            this.lbAddress2.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbAddress2.Highlighted = false;
            this.lbAddress2.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbAddress2.HotTracked = false;
            this.lbAddress2.Location = new System.Drawing.Point(13, 3);
            this.lbAddress2.Margin = new System.Windows.Forms.Padding(4);
            this.lbAddress2.Name = "lbAddress2";
            this.lbAddress2.Size = new System.Drawing.Size(79, 22);
            this.lbAddress2.TabIndex = 85;
            this.lbAddress2.Tag = "LB_NETWORK_ADDRESS";
            this.lbAddress2.Text = "IP Address:";
            // 
            // tbPort2
            // 
            this.tbPort2.BoxBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tbPort2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbPort2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPort2.LabelModeBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.tbPort2.Location = new System.Drawing.Point(300, 0);
            this.tbPort2.Margin = new System.Windows.Forms.Padding(6);
            this.tbPort2.MaximumSize = new System.Drawing.Size(1000, 23);
            this.tbPort2.MaxLength = 5;
            this.tbPort2.MinimumSize = new System.Drawing.Size(10, 23);
            this.tbPort2.Name = "tbPort2";
            this.tbPort2.NumericOnly = true;
            this.tbPort2.Padding = new System.Windows.Forms.Padding(6);
            this.tbPort2.PasswordChar = '\0';
            this.tbPort2.ReadOnly = false;
            this.tbPort2.Size = new System.Drawing.Size(58, 23);
            this.tbPort2.TabIndex = 82;
            this.tbPort2.Text = "80";
            this.tbPort2.TextBoxFont = new System.Drawing.Font("Tahoma", 10F);
            // 
            // lbPort2
            // 
            this.lbPort2.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbPort2.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbPort2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPort2.ForeColor = System.Drawing.Color.White;
            this.lbPort2.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbPort2.Highlighted = false;
            this.lbPort2.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbPort2.HotTracked = false;
            this.lbPort2.Location = new System.Drawing.Point(251, 3);
            this.lbPort2.Margin = new System.Windows.Forms.Padding(4);
            this.lbPort2.Name = "lbPort2";
            this.lbPort2.Size = new System.Drawing.Size(46, 22);
            this.lbPort2.TabIndex = 86;
            this.lbPort2.Tag = "LB_NETWORK_PORT";
            this.lbPort2.Text = "Port:";
            this.lbPort2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboDeviceId2
            // 
            this.comboDeviceId2.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.comboDeviceId2.CheckBoxMode = false;
            this.comboDeviceId2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboDeviceId2.ForeColor = System.Drawing.Color.White;
            this.comboDeviceId2.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.comboDeviceId2.Highlighted = false;
            this.comboDeviceId2.ImageList = null;
            this.comboDeviceId2.Location = new System.Drawing.Point(292, 90);
            this.comboDeviceId2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboDeviceId2.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboDeviceId2.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboDeviceId2.Name = "comboDeviceId2";
            this.comboDeviceId2.NoneString = "None";
            this.comboDeviceId2.SelectedIndex = -1;
            this.comboDeviceId2.Size = new System.Drawing.Size(72, 24);
            this.comboDeviceId2.TabIndex = 17;
            this.comboDeviceId2.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // lbDeviceId2
            // 
            this.lbDeviceId2.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbDeviceId2.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbDeviceId2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDeviceId2.ForeColor = System.Drawing.Color.White;
            this.lbDeviceId2.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbDeviceId2.Highlighted = false;
            this.lbDeviceId2.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbDeviceId2.HotTracked = false;
            this.lbDeviceId2.Location = new System.Drawing.Point(211, 93);
            this.lbDeviceId2.Margin = new System.Windows.Forms.Padding(4);
            this.lbDeviceId2.Name = "lbDeviceId2";
            this.lbDeviceId2.Size = new System.Drawing.Size(71, 22);
            this.lbDeviceId2.TabIndex = 16;
            this.lbDeviceId2.Tag = "LB_DEVICE_ID";
            this.lbDeviceId2.Text = "Device ID:";
            this.lbDeviceId2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboComPort2
            // 
            this.comboComPort2.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.comboComPort2.CheckBoxMode = false;
            this.comboComPort2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboComPort2.ForeColor = System.Drawing.Color.White;
            this.comboComPort2.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.comboComPort2.Highlighted = false;
            this.comboComPort2.ImageList = null;
            this.comboComPort2.Location = new System.Drawing.Point(117, 90);
            this.comboComPort2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboComPort2.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboComPort2.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboComPort2.Name = "comboComPort2";
            this.comboComPort2.NoneString = "None";
            this.comboComPort2.SelectedIndex = -1;
            this.comboComPort2.Size = new System.Drawing.Size(88, 24);
            this.comboComPort2.TabIndex = 15;
            this.comboComPort2.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // lbComPort2
            // 
            this.lbComPort2.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbComPort2.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbComPort2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbComPort2.ForeColor = System.Drawing.Color.White;
            this.lbComPort2.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbComPort2.Highlighted = false;
            this.lbComPort2.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbComPort2.HotTracked = false;
            this.lbComPort2.Location = new System.Drawing.Point(19, 93);
            this.lbComPort2.Margin = new System.Windows.Forms.Padding(4);
            this.lbComPort2.Name = "lbComPort2";
            this.lbComPort2.Size = new System.Drawing.Size(71, 22);
            this.lbComPort2.TabIndex = 14;
            this.lbComPort2.Tag = "LB_COM_PORT";
            this.lbComPort2.Text = "Com Port:";
            // 
            // comboModel2
            // 
            this.comboModel2.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.comboModel2.CheckBoxMode = false;
            this.comboModel2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboModel2.ForeColor = System.Drawing.Color.White;
            this.comboModel2.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.comboModel2.Highlighted = false;
            this.comboModel2.ImageList = null;
            this.comboModel2.Location = new System.Drawing.Point(117, 60);
            this.comboModel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboModel2.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboModel2.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboModel2.Name = "comboModel2";
            this.comboModel2.NoneString = "None";
            this.comboModel2.SelectedIndex = -1;
            this.comboModel2.Size = new System.Drawing.Size(247, 24);
            this.comboModel2.TabIndex = 13;
            this.comboModel2.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboModel2.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboModel2_SelectedIndexChanged);
            // 
            // lbModel2
            // 
            this.lbModel2.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbModel2.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbModel2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbModel2.ForeColor = System.Drawing.Color.White;
            this.lbModel2.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbModel2.Highlighted = false;
            this.lbModel2.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbModel2.HotTracked = false;
            this.lbModel2.Location = new System.Drawing.Point(19, 63);
            this.lbModel2.Margin = new System.Windows.Forms.Padding(4);
            this.lbModel2.Name = "lbModel2";
            this.lbModel2.Size = new System.Drawing.Size(70, 22);
            this.lbModel2.TabIndex = 12;
            this.lbModel2.Tag = "LB_MODEL";
            this.lbModel2.Text = "Model:";
            // 
            // comboDevice2
            // 
            this.comboDevice2.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.comboDevice2.CheckBoxMode = false;
            this.comboDevice2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboDevice2.ForeColor = System.Drawing.Color.White;
            this.comboDevice2.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.comboDevice2.Highlighted = false;
            this.comboDevice2.ImageList = null;
            this.comboDevice2.Location = new System.Drawing.Point(117, 30);
            this.comboDevice2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboDevice2.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboDevice2.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboDevice2.Name = "comboDevice2";
            this.comboDevice2.NoneString = "None";
            this.comboDevice2.SelectedIndex = -1;
            this.comboDevice2.Size = new System.Drawing.Size(247, 24);
            this.comboDevice2.TabIndex = 11;
            this.comboDevice2.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboDevice2.SelectedIndexChanged += new VstPublicDelegates.SimpleEventHandler(this.comboDevice2_SelectedIndexChanged);
            // 
            // lbDevice2
            // 
            this.lbDevice2.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbDevice2.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbDevice2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDevice2.ForeColor = System.Drawing.Color.White;
            this.lbDevice2.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbDevice2.Highlighted = false;
            this.lbDevice2.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbDevice2.HotTracked = false;
            this.lbDevice2.Location = new System.Drawing.Point(19, 33);
            this.lbDevice2.Margin = new System.Windows.Forms.Padding(4);
            this.lbDevice2.Name = "lbDevice2";
            this.lbDevice2.Size = new System.Drawing.Size(70, 22);
            this.lbDevice2.TabIndex = 10;
            this.lbDevice2.Tag = "LB_DEVICE";
            this.lbDevice2.Text = "Device:";
            // 
            // groupInput
            // 
            this.groupInput.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.groupInput.CheckBoxMode = false;
            this.groupInput.Checked = false;
            this.groupInput.Controls.Add(this.lbNoAlarmInputs);
            this.groupInput.Controls.Add(this.lbAlarmType);
            this.groupInput.Controls.Add(this.lbAlarmName);
            this.groupInput.Controls.Add(this.gridInput);
            this.groupInput.ForeColor = System.Drawing.Color.White;
            this.groupInput.Location = new System.Drawing.Point(12, 172);
            this.groupInput.Name = "groupInput";
            this.groupInput.RadioButtonMode = false;
            this.groupInput.Size = new System.Drawing.Size(379, 231);
            this.groupInput.TabIndex = 15;
            this.groupInput.TabStop = false;
            this.groupInput.Tag = "LB_ALARM_INPUTS";
            this.groupInput.Text = "Alarm Inputs";
            this.groupInput.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lbNoAlarmInputs
            // 
            this.lbNoAlarmInputs.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbNoAlarmInputs.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbNoAlarmInputs.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNoAlarmInputs.ForeColor = System.Drawing.Color.White;
            this.lbNoAlarmInputs.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbNoAlarmInputs.Highlighted = false;
            this.lbNoAlarmInputs.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbNoAlarmInputs.HotTracked = false;
            this.lbNoAlarmInputs.Location = new System.Drawing.Point(23, 176);
            this.lbNoAlarmInputs.Margin = new System.Windows.Forms.Padding(4);
            this.lbNoAlarmInputs.Name = "lbNoAlarmInputs";
            this.lbNoAlarmInputs.Size = new System.Drawing.Size(338, 48);
            this.lbNoAlarmInputs.TabIndex = 13;
            this.lbNoAlarmInputs.Tag = "MSG_NO_ALARM_INPUTS";
            this.lbNoAlarmInputs.Text = "No alarm inputs for the selected devices.";
            this.lbNoAlarmInputs.Visible = false;
            // 
            // lbAlarmType
            // 
            this.lbAlarmType.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbAlarmType.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbAlarmType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAlarmType.ForeColor = System.Drawing.Color.White;
            this.lbAlarmType.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbAlarmType.Highlighted = false;
            this.lbAlarmType.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbAlarmType.HotTracked = false;
            this.lbAlarmType.Location = new System.Drawing.Point(157, 31);
            this.lbAlarmType.Margin = new System.Windows.Forms.Padding(4);
            this.lbAlarmType.Name = "lbAlarmType";
            this.lbAlarmType.Size = new System.Drawing.Size(180, 22);
            this.lbAlarmType.TabIndex = 12;
            this.lbAlarmType.Tag = "LB_ALARM_TYPE";
            this.lbAlarmType.Text = "Alarm Type";
            this.lbAlarmType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbAlarmName
            // 
            this.lbAlarmName.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbAlarmName.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbAlarmName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAlarmName.ForeColor = System.Drawing.Color.White;
            this.lbAlarmName.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbAlarmName.Highlighted = false;
            this.lbAlarmName.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbAlarmName.HotTracked = false;
            this.lbAlarmName.Location = new System.Drawing.Point(19, 31);
            this.lbAlarmName.Margin = new System.Windows.Forms.Padding(4);
            this.lbAlarmName.Name = "lbAlarmName";
            this.lbAlarmName.Size = new System.Drawing.Size(158, 22);
            this.lbAlarmName.TabIndex = 11;
            this.lbAlarmName.Tag = "LB_ALARM_NAMES";
            this.lbAlarmName.Text = "Alarm Names";
            this.lbAlarmName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // gridInput
            // 
            this.gridInput.AutoAdjustLastColWidth = true;
            this.gridInput.AutoAdjustLineHeight = true;
            this.gridInput.AutoHideScrollbar = true;
            this.gridInput.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.gridInput.BorderSize = 0;
            this.gridInput.GridBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.gridInput.GridFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridInput.HeaderBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.gridInput.HeaderForeColor = System.Drawing.Color.White;
            this.gridInput.HighlightBackground = false;
            this.gridInput.HotTrack = false;
            this.gridInput.LineBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.gridInput.Location = new System.Drawing.Point(22, 53);
            this.gridInput.Name = "gridInput";
            this.gridInput.Size = new System.Drawing.Size(342, 160);
            this.gridInput.TabIndex = 1;
            // 
            // groupOutput
            // 
            this.groupOutput.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.groupOutput.CheckBoxMode = false;
            this.groupOutput.Checked = false;
            this.groupOutput.Controls.Add(this.lbNoAlarmOutputs);
            this.groupOutput.Controls.Add(this.lbRelayType);
            this.groupOutput.Controls.Add(this.lbRelayName);
            this.groupOutput.Controls.Add(this.gridOutput);
            this.groupOutput.ForeColor = System.Drawing.Color.White;
            this.groupOutput.Location = new System.Drawing.Point(397, 172);
            this.groupOutput.Name = "groupOutput";
            this.groupOutput.RadioButtonMode = false;
            this.groupOutput.Size = new System.Drawing.Size(379, 231);
            this.groupOutput.TabIndex = 16;
            this.groupOutput.TabStop = false;
            this.groupOutput.Tag = "LB_ALARM_OUTPUTS";
            this.groupOutput.Text = "Alarm Outputs";
            this.groupOutput.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lbNoAlarmOutputs
            // 
            this.lbNoAlarmOutputs.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbNoAlarmOutputs.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbNoAlarmOutputs.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNoAlarmOutputs.ForeColor = System.Drawing.Color.White;
            this.lbNoAlarmOutputs.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbNoAlarmOutputs.Highlighted = false;
            this.lbNoAlarmOutputs.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbNoAlarmOutputs.HotTracked = false;
            this.lbNoAlarmOutputs.Location = new System.Drawing.Point(19, 176);
            this.lbNoAlarmOutputs.Margin = new System.Windows.Forms.Padding(4);
            this.lbNoAlarmOutputs.Name = "lbNoAlarmOutputs";
            this.lbNoAlarmOutputs.Size = new System.Drawing.Size(338, 48);
            this.lbNoAlarmOutputs.TabIndex = 14;
            this.lbNoAlarmOutputs.Tag = "MSG_NO_ALARM_OUTPUTS";
            this.lbNoAlarmOutputs.Text = "No alarm outputs for the selected devices.";
            this.lbNoAlarmOutputs.Visible = false;
            // 
            // lbRelayType
            // 
            this.lbRelayType.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbRelayType.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbRelayType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRelayType.ForeColor = System.Drawing.Color.White;
            this.lbRelayType.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbRelayType.Highlighted = false;
            this.lbRelayType.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbRelayType.HotTracked = false;
            this.lbRelayType.Location = new System.Drawing.Point(157, 31);
            this.lbRelayType.Margin = new System.Windows.Forms.Padding(4);
            this.lbRelayType.Name = "lbRelayType";
            this.lbRelayType.Size = new System.Drawing.Size(180, 22);
            this.lbRelayType.TabIndex = 12;
            this.lbRelayType.Tag = "LB_RELAY_TYPE";
            this.lbRelayType.Text = "Relay Type";
            this.lbRelayType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbRelayName
            // 
            this.lbRelayName.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.lbRelayName.DisabledForeColor = System.Drawing.Color.FromArgb(172, 168, 153);
            this.lbRelayName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRelayName.ForeColor = System.Drawing.Color.White;
            this.lbRelayName.HighlightBackColor = System.Drawing.Color.FromArgb(49, 106, 197);
            this.lbRelayName.Highlighted = false;
            this.lbRelayName.HotTrackBackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lbRelayName.HotTracked = false;
            this.lbRelayName.Location = new System.Drawing.Point(19, 31);
            this.lbRelayName.Margin = new System.Windows.Forms.Padding(4);
            this.lbRelayName.Name = "lbRelayName";
            this.lbRelayName.Size = new System.Drawing.Size(158, 22);
            this.lbRelayName.TabIndex = 11;
            this.lbRelayName.Tag = "LB_RELAY_NAMES";
            this.lbRelayName.Text = "Relay Names";
            this.lbRelayName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // gridOutput
            // 
            this.gridOutput.AutoAdjustLastColWidth = true;
            this.gridOutput.AutoAdjustLineHeight = true;
            this.gridOutput.AutoHideScrollbar = true;
            this.gridOutput.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.gridOutput.BorderSize = 0;
            this.gridOutput.GridBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.gridOutput.GridFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridOutput.HeaderBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.gridOutput.HeaderForeColor = System.Drawing.Color.White;
            this.gridOutput.HighlightBackground = false;
            this.gridOutput.HotTrack = false;
            this.gridOutput.LineBackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.gridOutput.Location = new System.Drawing.Point(22, 53);
            this.gridOutput.Name = "gridOutput";
            this.gridOutput.Size = new System.Drawing.Size(342, 160);
            this.gridOutput.TabIndex = 1;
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
            this.BtnDefault.Location = new System.Drawing.Point(11, 409);
            this.BtnDefault.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnDefault.Name = "BtnDefault";
            this.BtnDefault.Size = new System.Drawing.Size(90, 38);
            this.BtnDefault.TabIndex = 17;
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
            this.BtnAccept.Location = new System.Drawing.Point(591, 409);
            this.BtnAccept.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new System.Drawing.Size(90, 38);
            this.BtnAccept.TabIndex = 18;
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
            this.BtnCancel.Location = new System.Drawing.Point(686, 409);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(90, 38);
            this.BtnCancel.TabIndex = 19;
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.BtnCancel.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // AlarmSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.ClientSize = new System.Drawing.Size(789, 451);
            this.Controls.Add(this.BtnDefault);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.groupOutput);
            this.Controls.Add(this.groupInput);
            this.Controls.Add(this.groupAlarmDevice2);
            this.Controls.Add(this.groupAlarmDevice1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlarmSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "LB_WINDOW_TITLE";
            this.Text = "Alarm Settings";
            this.Load += new System.EventHandler(this.AlarmSettingsForm_Load);
            this.groupAlarmDevice1.ResumeLayout(false);
            this.groupAlarmDevice1.PerformLayout();
            this.panelIp1.ResumeLayout(false);
            this.groupAlarmDevice2.ResumeLayout(false);
            this.groupAlarmDevice2.PerformLayout();
            this.panelIp2.ResumeLayout(false);
            this.groupInput.ResumeLayout(false);
            this.groupInput.PerformLayout();
            this.groupOutput.ResumeLayout(false);
            this.groupOutput.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private GalraRo.VstGroupBoxV01 groupAlarmDevice1;
        private GalraRo.DorrezoComboBoxV03 comboModel1;
        private GalraRo.VstLabelV02 lbModel1;
        private GalraRo.DorrezoComboBoxV03 comboDevice1;
        private GalraRo.VstLabelV02 lbDevice1;
        private GalraRo.DorrezoComboBoxV03 comboComPort1;
        private GalraRo.VstLabelV02 lbComPort1;
        private GalraRo.DorrezoComboBoxV03 comboDeviceId1;
        private GalraRo.VstLabelV02 lbDeviceId1;
        private GalraRo.VstGroupBoxV01 groupAlarmDevice2;
        private GalraRo.DorrezoComboBoxV03 comboDeviceId2;
        private GalraRo.VstLabelV02 lbDeviceId2;
        private GalraRo.DorrezoComboBoxV03 comboComPort2;
        private GalraRo.VstLabelV02 lbComPort2;
        private GalraRo.DorrezoComboBoxV03 comboModel2;
        private GalraRo.VstLabelV02 lbModel2;
        private GalraRo.DorrezoComboBoxV03 comboDevice2;
        private GalraRo.VstLabelV02 lbDevice2;
        private GalraRo.VstGroupBoxV01 groupInput;
        private GalraRo.VstGridV01 gridInput;
        private GalraRo.VstLabelV02 lbAlarmType;
        private GalraRo.VstLabelV02 lbAlarmName;
        private GalraRo.VstGroupBoxV01 groupOutput;
        private GalraRo.VstLabelV02 lbRelayType;
        private GalraRo.VstLabelV02 lbRelayName;
        private GalraRo.VstGridV01 gridOutput;
        private GalraRo.VstButtonV03 BtnDefault;
        private GalraRo.VstButtonV03 BtnAccept;
        private GalraRo.VstButtonV03 BtnCancel;
        private GalraRo.VstLabelV02 lbNoAlarmInputs;
        private GalraRo.VstLabelV02 lbNoAlarmOutputs;
        private System.Windows.Forms.Panel panelIp1;
        private GalraRo.VstLabelV02 lbPassword1;
        private GalraRo.VstTextBoxV01 tbUsername1;
        private GalraRo.VstTextBoxV01 tbPassword1;
        private GalraRo.VstLabelV02 lbUsername1;
        private GalraRo.VstTextBoxV01 tbAddress1;
        private GalraRo.VstLabelV02 lbAddress1;
        private GalraRo.VstTextBoxV01 tbPort1;
        private GalraRo.VstLabelV02 lbPort1;
        private System.Windows.Forms.Panel panelIp2;
        private GalraRo.VstLabelV02 lbPassword2;
        private GalraRo.VstTextBoxV01 tbUsername2;
        private GalraRo.VstTextBoxV01 tbPassword2;
        private GalraRo.VstLabelV02 lbUsername2;
        private GalraRo.VstTextBoxV01 tbAddress2;
        private GalraRo.VstLabelV02 lbAddress2;
        private GalraRo.VstTextBoxV01 tbPort2;
        private GalraRo.VstLabelV02 lbPort2;
    }
}
