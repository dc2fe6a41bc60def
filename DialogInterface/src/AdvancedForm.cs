/*
 * A settings dialog that edits a flag for skipping one kind of capture card, and a location (a
 * chosen city or manual coordinates) held by the embedded geolocation1 control. Most public
 * location methods pass straight through to that control. The checkbox and the IgnoreHikvision
 * property share m_bIgnoreHikvision, and UpdateInterface copies it onto the checkbox. After the
 * form closes, m_bAccepted tells a caller whether Accept passed coordinate validation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRo;
using VstTools;
using VstPublicDelegates;

namespace DialogInterface
{
  public class AdvancedForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Backing state for IgnoreHikvision; the checkbox only mirrors it.
    /// </summary>
    private bool m_bIgnoreHikvision = false;

    private System.ComponentModel.IContainer components;
    private GalraRo.VstGroupBoxV01 groupVideoCodec;
    private GalraRo.VstCheckBoxV01 checkIgnoreHikvision;
    private GalraRo.VstButtonV03 BtnAccept;
    private GalraRo.VstButtonV03 BtnCancel;
    /// <summary>
    /// Set true only by Accept after validation, and false by Cancel; any other way of closing
    /// leaves it unchanged, false by default.
    /// </summary>
    public bool m_bAccepted;
    private VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();
    /// <summary>
    /// Fallback texts that LoadOemSkin replaces from the MESSAGES section of System.ini when that
    /// file is found.
    /// </summary>
    private string m_sOemMsgInvalidPort1 = "Invalid Port Number";
    private string m_sOemMsgInvalidPort2 = "The port number must be between 1-65535.";
    private Geolocation geolocation1;
    private GalraRo.VstGroupBoxV01 groupLocation;
    private GalraRo.VstLabelV02 lbLocationDesc;
    private bool m_bEmbeddedMode = true;

    public AdvancedForm(bool bEmbeddedMode)
    {
      InitializeComponent();

      m_bEmbeddedMode = bEmbeddedMode;
      // In embedded mode the title-bar control box is hidden, leaving Accept and Cancel as the
      // form's own close buttons; the same flag goes to the geolocation control and to MsgBox.
      this.ControlBox = !bEmbeddedMode;
      this.geolocation1.EmbeddedMode = bEmbeddedMode;
    }

    private void AdvancedForm_Load(object sender, System.EventArgs e)
    {
      this.UpdateInterface();
    }

    public void LoadOemSkin(string oPath)
    {
      geolocation1.LoadOemSkin(oPath);

      // Each INI file is applied only if SetNewPathAndFileName returns true; otherwise the
      // designer captions and default messages stay.
      if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "AdvancedSettings.ini"))
      {
        m_oIniFile.LoadOemStringsFromTag(this.Controls);
      }

      if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "System.ini"))
      {
        m_sOemMsgInvalidPort1 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_PORT_1", "Invalid Port Number");
        m_sOemMsgInvalidPort2 = m_oIniFile.Read("MESSAGES", "MSG_INVALID_PORT_2", "The port number must be between 1-65535.");
      }      
    }

    private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
    {
      // A false result returns early, so the dialog stays open and m_bAccepted keeps its old
      // value.
      if (!this.geolocation1.ValidateCoordinates(true))
        return;

      m_bAccepted = true;
      this.Close();
    }

    private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
    {
      m_bAccepted = false;
      this.Close();
    }

    public bool IgnoreHikvision
    {
      get
      {
        return m_bIgnoreHikvision;
      }
      set
      {
        m_bIgnoreHikvision = value;
        // If the checkbox raises CheckedChanged in response, its handler reads back the same
        // value, so the flag stays as set.
        this.UpdateInterface();
      }
    }

    private void checkIgnoreHikvision_CheckedChanged(object sender, System.EventArgs e)
    {
      m_bIgnoreHikvision = this.checkIgnoreHikvision.Checked;
      this.UpdateInterface();
    }

    private void UpdateInterface()
    {
      this.checkIgnoreHikvision.Checked = m_bIgnoreHikvision;
    }
    
    public void LoadGeolocationFiles(string sFileCountries, string sFileCities)
    {
      this.geolocation1.LoadFiles(sFileCountries, sFileCities);
    }

    public void SelectCityByCoordinates(string sLatitude, string sLongitude)
    {
      this.geolocation1.SelectCityByCoordinates(sLatitude, sLongitude);
    }

    /// <summary>
    /// The control fills both ref strings; the caller's values are only inputs to that call.
    /// </summary>
    public void GetCityCoordinates(ref string sLatitude, ref string sLongitude)
    {
      this.geolocation1.GetCityCoordinates(ref sLatitude, ref sLongitude);
    }

    public void GetManualCoordinates(ref string sLatitude, ref string sLongitude)
    {
      this.geolocation1.GetManualCoordinates(ref sLatitude, ref sLongitude);
    }

    public void SetManualCoordinates(string sLatitude, string sLongitude)
    {
      this.geolocation1.SetManualCoordinates(sLatitude, sLongitude);
    }

    public void SetCoordinatesMode(bool bManual)
    {
      this.geolocation1.SetCoordinatesMode(bManual);
    }

    public void GetCoordinatesMode(ref bool bManual)
    {
      this.geolocation1.GetCoordinatesMode(ref bManual);
    }

    public bool ShowMessageBox(string Title, string Description, Int64 Icon)
    {
      // The default unchecked cast keeps the low 32 bits, so 0x100000040 arrives as 0x40; this
      // form is passed as owner.
      return MsgBox.ShowModal(Title, Description, (Int32)Icon, this, this.m_bEmbeddedMode);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Only the designer container is disposed here; base.Dispose handles the child controls.
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.groupVideoCodec = new GalraRo.VstGroupBoxV01();
      this.checkIgnoreHikvision = new GalraRo.VstCheckBoxV01();
      this.BtnAccept = new GalraRo.VstButtonV03();
      this.BtnCancel = new GalraRo.VstButtonV03();
      this.geolocation1 = new DialogInterface.Geolocation();
      this.groupLocation = new GalraRo.VstGroupBoxV01();
      this.lbLocationDesc = new GalraRo.VstLabelV02(this.components);
      this.groupVideoCodec.SuspendLayout();
      this.groupLocation.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupVideoCodec
      // 
      this.groupVideoCodec.BackColor = System.Drawing.Color.FromArgb(((byte)(99)), ((byte)(99)), ((byte)(99)));
      this.groupVideoCodec.CheckBoxMode = false;
      this.groupVideoCodec.Checked = false;
      this.groupVideoCodec.Controls.Add(this.checkIgnoreHikvision);
      this.groupVideoCodec.ForeColor = System.Drawing.Color.White;
      this.groupVideoCodec.Location = new System.Drawing.Point(425, 12);
      this.groupVideoCodec.Name = "groupVideoCodec";
      this.groupVideoCodec.RadioButtonMode = false;
      this.groupVideoCodec.Size = new System.Drawing.Size(290, 71);
      this.groupVideoCodec.TabIndex = 13;
      this.groupVideoCodec.TabStop = false;
      this.groupVideoCodec.Tag = "LB_VIDEO_CAPTURE";
      this.groupVideoCodec.Text = "Video Capture";
      this.groupVideoCodec.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      // 
      // checkIgnoreHikvision
      // 
      this.checkIgnoreHikvision.Alignment = GalraRo.VstCheckBoxV01.CheckAlignment.Left;
      this.checkIgnoreHikvision.BackColor = System.Drawing.Color.FromArgb(((byte)(99)), ((byte)(99)), ((byte)(99)));
      this.checkIgnoreHikvision.CheckBoxFont = new System.Drawing.Font("Tahoma", 9.75F);
      this.checkIgnoreHikvision.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.checkIgnoreHikvision.Highlighted = false;
      this.checkIgnoreHikvision.Location = new System.Drawing.Point(22, 31);
      this.checkIgnoreHikvision.MaximumSize = new System.Drawing.Size(9999, 22);
      this.checkIgnoreHikvision.MinimumSize = new System.Drawing.Size(11, 22);
      this.checkIgnoreHikvision.Name = "checkIgnoreHikvision";
      this.checkIgnoreHikvision.RadioButtonMode = false;
      this.checkIgnoreHikvision.Size = new System.Drawing.Size(262, 22);
      this.checkIgnoreHikvision.TabIndex = 14;
      this.checkIgnoreHikvision.Tag = "LB_IGNORE_HIKVISION";
      this.checkIgnoreHikvision.Text = "Ignore Hikvision Capture Cards";
      this.checkIgnoreHikvision.CheckedChanged += new GalraRo.VstCheckBoxV01.CheckedChangedHandler(this.checkIgnoreHikvision_CheckedChanged);
      // 
      // BtnAccept
      // 
      this.BtnAccept.BackColor = System.Drawing.Color.FromArgb(((byte)(115)), ((byte)(115)), ((byte)(115)));
      this.BtnAccept.CustomInt1 = 0;
      this.BtnAccept.CustomInt2 = 0;
      this.BtnAccept.CustomInt3 = 0;
      this.BtnAccept.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.BtnAccept.ForeColor = System.Drawing.Color.FromArgb(((byte)(224)), ((byte)(224)), ((byte)(224)));
      this.BtnAccept.Location = new System.Drawing.Point(532, 187);
      this.BtnAccept.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.BtnAccept.Name = "BtnAccept";
      this.BtnAccept.Size = new System.Drawing.Size(90, 38);
      this.BtnAccept.TabIndex = 20;
      this.BtnAccept.Tag = "BTN_ACCEPT";
      this.BtnAccept.Text = "Accept";
      this.BtnAccept.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
      this.BtnAccept.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnAccept_ButtonClick);
      // 
      // BtnCancel
      // 
      this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(((byte)(115)), ((byte)(115)), ((byte)(115)));
      this.BtnCancel.CustomInt1 = 0;
      this.BtnCancel.CustomInt2 = 0;
      this.BtnCancel.CustomInt3 = 0;
      this.BtnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.BtnCancel.ForeColor = System.Drawing.Color.FromArgb(((byte)(224)), ((byte)(224)), ((byte)(224)));
      this.BtnCancel.Location = new System.Drawing.Point(627, 187);
      this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.BtnCancel.Name = "BtnCancel";
      this.BtnCancel.Size = new System.Drawing.Size(90, 38);
      this.BtnCancel.TabIndex = 21;
      this.BtnCancel.Tag = "BTN_CANCEL";
      this.BtnCancel.Text = "Cancel";
      this.BtnCancel.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
      this.BtnCancel.ButtonClick += new GalraRo.VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
      // 
      // geolocation1
      // 
      this.geolocation1.EmbeddedMode = true;
      this.geolocation1.Font = new System.Drawing.Font("Tahoma", 9.75F);
      this.geolocation1.Location = new System.Drawing.Point(23, 56);
      this.geolocation1.Name = "geolocation1";
      this.geolocation1.Size = new System.Drawing.Size(371, 142);
      this.geolocation1.TabIndex = 22;
      this.geolocation1.WizardMode = false;
      // 
      // groupLocation
      // 
      this.groupLocation.BackColor = System.Drawing.Color.FromArgb(((byte)(99)), ((byte)(99)), ((byte)(99)));
      this.groupLocation.CheckBoxMode = false;
      this.groupLocation.Checked = false;
      this.groupLocation.Controls.Add(this.lbLocationDesc);
      this.groupLocation.Controls.Add(this.geolocation1);
      this.groupLocation.ForeColor = System.Drawing.Color.White;
      this.groupLocation.Location = new System.Drawing.Point(12, 12);
      this.groupLocation.Name = "groupLocation";
      this.groupLocation.RadioButtonMode = false;
      this.groupLocation.Size = new System.Drawing.Size(400, 204);
      this.groupLocation.TabIndex = 23;
      this.groupLocation.TabStop = false;
      this.groupLocation.Tag = "LB_LOCATION";
      this.groupLocation.Text = "Location";
      this.groupLocation.TextFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      // 
      // lbLocationDesc
      // 
      this.lbLocationDesc.BackColor = System.Drawing.Color.FromArgb(((byte)(99)), ((byte)(99)), ((byte)(99)));
      this.lbLocationDesc.DisabledForeColor = System.Drawing.Color.FromArgb(((byte)(172)), ((byte)(168)), ((byte)(153)));
      this.lbLocationDesc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lbLocationDesc.ForeColor = System.Drawing.Color.White;
      this.lbLocationDesc.HighlightBackColor = System.Drawing.Color.FromArgb(((byte)(49)), ((byte)(106)), ((byte)(197)));
      this.lbLocationDesc.Highlighted = false;
      this.lbLocationDesc.HotTrackBackColor = System.Drawing.Color.FromArgb(((byte)(110)), ((byte)(110)), ((byte)(110)));
      this.lbLocationDesc.HotTracked = false;
      this.lbLocationDesc.Location = new System.Drawing.Point(21, 31);
      this.lbLocationDesc.Margin = new System.Windows.Forms.Padding(4);
      this.lbLocationDesc.Name = "lbLocationDesc";
      this.lbLocationDesc.Size = new System.Drawing.Size(372, 22);
      this.lbLocationDesc.TabIndex = 23;
      this.lbLocationDesc.Tag = "LB_SPECIFY_LOCATION";
      this.lbLocationDesc.Text = "Specify your location for day and night adaptation";
      // 
      // AdvancedForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.Color.FromArgb(((byte)(99)), ((byte)(99)), ((byte)(99)));
      this.ClientSize = new System.Drawing.Size(728, 231);
      this.Controls.Add(this.groupLocation);
      this.Controls.Add(this.BtnAccept);
      this.Controls.Add(this.BtnCancel);
      this.Controls.Add(this.groupVideoCodec);
      this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AdvancedForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Tag = "LB_WINDOW_TITLE";
      this.Text = "Advanced Settings";
      this.Load += new System.EventHandler(this.AdvancedForm_Load);
      this.groupVideoCodec.ResumeLayout(false);
      this.groupVideoCodec.PerformLayout();
      this.groupLocation.ResumeLayout(false);
      this.groupLocation.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
