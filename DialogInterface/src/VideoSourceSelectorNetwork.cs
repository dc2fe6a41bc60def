/*
 * A WinForms user control for choosing a network camera stream: a main stream profile, a sub
 * stream profile used only for the ONVIF id, and a numeric stream ID. Profile names are kept per
 * protocol id in a 256-entry table of 16-slot records. AddStreamProfile fills that table and
 * SetStreamProfileDesc adds descriptions to it. EnableControls turns the table and the current,
 * RTSP and ONVIF ids into combo contents, selections, visibility and widths. It does nothing until
 * Load sets m_bLoaded, and after that it runs on each id change, visibility change, description
 * change and main profile selection. Hosts read the choice through the Get methods, size the panel
 * with GetDynamicHeight and learn of selection changes through VideoSourceChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VstTools;
using VstPublicDelegates;
using DorrezoPublicDelegates = VstPublicDelegates;
using System.Threading;

namespace DialogInterface
{
    /// <summary>
    /// Panel choosing a network camera's main stream, optional sub stream and stream ID. Index 0 of
    /// each profile list is always the none entry, so profile N sits at index N.
    /// </summary>
    public class VideoSourceSelectorNetwork : UserControl
    {
        /// <summary>
        /// The protocol whose profiles are listed. Protocol 1 has no profiles in the constructor's
        /// table, but the constructor switches to 2 before Load.
        /// </summary>
        private int m_nCurrentProtocolId = 1;

        public event SimpleEventHandler VideoSourceChanged
        {
            add
            {
                // Lock-free subscribe: if another thread swapped the handler list between the read
                // and the exchange, the loop re-reads and retries, so no subscription is lost.
                SimpleEventHandler oldHandler;
                SimpleEventHandler newHandler = m_hEvent_VideoSourceChanged;
                do
                {
                    oldHandler = newHandler;
                    SimpleEventHandler combinedHandler = (SimpleEventHandler)Delegate.Combine(oldHandler, value);
                    newHandler = Interlocked.CompareExchange<SimpleEventHandler>(ref m_hEvent_VideoSourceChanged, combinedHandler, oldHandler);
                }
                while (newHandler != oldHandler);
            }
            remove
            {
                // Same retry loop for unsubscribing.
                SimpleEventHandler oldHandler;
                SimpleEventHandler newHandler = m_hEvent_VideoSourceChanged;
                do
                {
                    oldHandler = newHandler;
                    SimpleEventHandler combinedHandler = (SimpleEventHandler)Delegate.Remove(oldHandler, value);
                    newHandler = Interlocked.CompareExchange<SimpleEventHandler>(ref m_hEvent_VideoSourceChanged, combinedHandler, oldHandler);
                }
                while (newHandler != oldHandler);
            }
        }

        /// <summary>
        /// Both default ids lie outside the 0..255 tables. While the ONVIF id stays out of range,
        /// its lists hold only the none entry and "Default Stream".
        /// </summary>
        private int m_nRtspProtocolId = 999;
        private int m_nOnvifProtocolId = 998;

        /// <summary>
        /// Calls subscribers on the calling thread with this control as sender. With no subscribers
        /// nothing happens.
        /// </summary>
        protected virtual void OnVideoSourceChanged(SimpleEventArgs e)
        {
            if (m_hEvent_VideoSourceChanged != null)
            {
                m_hEvent_VideoSourceChanged(this, e);
            }
        }

        /// <summary>
        /// Seeds the profile table before any host call. While m_bLoaded is still false, the only
        /// combo filled here is the stream ID list, which is filled directly.
        /// </summary>
        public VideoSourceSelectorNetwork()
        {
            int nProtocolId, nI;

            InitializeComponent();

            // There are 256 protocol slots, each holding up to 16 profiles. Stream ID support
            // defaults to true.
            for (nProtocolId = 0; nProtocolId < 256; nProtocolId++)
            {
                // Each id gets its own record, so later adds and lookups for any id in 0..255
                // never meet null.
                m_oStreamProfile[nProtocolId] = new CStreamProfile();
                m_oStreamProfile[nProtocolId].nCount = 0;

                m_nProtocolId[nProtocolId] = 0;
                m_bProtocolSupportStreamID[nProtocolId] = true;
            }

            // Protocol 2 restates the default of true. Protocol 5 turns the ID off, which later
            // hides the ID combo and its label and widens the profile combos.
            SetProtocolSupportStreamID(2, true);
            SetProtocolSupportStreamID(5, false);

            // Profiles are numbered in add order. After the none entry is prepended, protocol 5
            // lists MJPEG as 1, MP4 A as 2 and MP4 B as 3.
            AddStreamProfile(2, "MJPEG");

            AddStreamProfile(5, "MJPEG");
            AddStreamProfile(5, "MP4 A");
            AddStreamProfile(5, "MP4 B");

            // There are 257 entries, "0" to "256", so a selected index equals the stream ID it
            // shows.
            for (nI = 0; nI <= 256; nI++)
            {
                comboStreamID.AddString(nI.ToString());
            }

            // Stream ID 1 is the starting choice. Index 0 would mean ID 0.
            comboStreamID.SelectedIndex = 1;

            // Before Load this only stores the id. The lists are built when Load runs.
            SetProtocolId(2);
        }

        private void VideoSourceSelectorNetwork_Load(object sender, EventArgs e)
        {
            // The flag is set before the first rebuild because EnableControls returns at once
            // while it is false.
            m_bLoaded = true;
            EnableControls();
        }

        // Private methods
        private void EnableControls()
        {
            // Rebuilds both profile combos for m_nCurrentProtocolId and restores their selections
            // where they are still valid. It then sets enabled state, visibility, widths and the
            // label row. Every setter, description change and selection handler relies on it to
            // bring the view in line with the stored ids and profiles.
            int nIndex;
            int nI;
            int nCount;
            string sName;
            string sDesc;

            // Rebuilding waits until Load, and the Load handler does the first pass.
            if (!m_bLoaded) return;

            // RTSP leaves before any list or layout change. GetStreamProfile reports 1 for it
            // instead.
            if (m_nCurrentProtocolId == m_nRtspProtocolId) return;

            // The previous selection is kept so the rebuild can restore it.
            nIndex = comboStreamProfile.SelectedIndex;

            comboStreamProfile.Clear();
            comboStreamProfile.AddString(m_sOemCaptureTypeNone);

            nCount = 0;
            if ((m_nCurrentProtocolId >= 0) && (m_nCurrentProtocolId < 256))
            {
                nCount = m_oStreamProfile[m_nCurrentProtocolId].nCount;

                for (nI = 0; nI < nCount; nI++)
                {
                    sName = m_oStreamProfile[m_nCurrentProtocolId].sName[nI];
                    sDesc = m_oStreamProfile[m_nCurrentProtocolId].sDesc[nI];

                    // A description set through SetStreamProfileDesc follows a dash. Name "MJPEG"
                    // with description "HD" shows as "MJPEG - HD".
                    if (sDesc != "")
                    {
                        comboStreamProfile.AddString(sName + " - " + sDesc);
                    }
                    else
                    {
                        comboStreamProfile.AddString(sName);
                    }
                }
            }

            // An empty profile set still gets one pickable entry besides none.
            if (nCount <= 0)
            {
                comboStreamProfile.AddString("Default Stream");
                nCount = 1;
            }

            // Valid indices run from 0 to nCount because of the leading none entry, so 3 profiles
            // give 0..3. A profile that no longer exists falls back to the first one, and none or
            // unset falls back to 0.
            if ((nIndex >= 0) && (nIndex <= nCount))
            {
                comboStreamProfile.SelectedIndex = nIndex;
            }
            else if ((nIndex > 0) && (nCount > 0))
            {
                // For example, profile 3 was chosen and the new protocol has 2 profiles. nIndex 3
                // exceeds nCount 2, so this branch selects profile 1.
                comboStreamProfile.SelectedIndex = 1;
            }
            else
            {
                // nIndex -1, meaning nothing chosen yet as left by InitializeComponent, lands here
                // and selects none.
                comboStreamProfile.SelectedIndex = 0;
            }


            // The sub stream list is rebuilt the same way. It is shown only for the ONVIF id.
            nIndex = comboSubStreamProfile.SelectedIndex;

            comboSubStreamProfile.Clear();
            comboSubStreamProfile.AddString(m_sOemCaptureTypeNone);

            nCount = 0;
            if ((m_nCurrentProtocolId >= 0) && (m_nCurrentProtocolId < 256))
            {
                // For the ONVIF id the list follows its profile count. For any other id all 16
                // slots are read whatever the count, and the combo is hidden for those ids further
                // down.
                if (m_nCurrentProtocolId == m_nOnvifProtocolId)
                {
                    nCount = m_oStreamProfile[m_nCurrentProtocolId].nCount;
                }
                else
                {
                    nCount = 16;
                }

                for (nI = 0; nI < nCount; nI++)
                {
                    sName = m_oStreamProfile[m_nCurrentProtocolId].sName[nI];
                    sDesc = m_oStreamProfile[m_nCurrentProtocolId].sDesc[nI];

                    if (sDesc != "")
                    {
                        comboSubStreamProfile.AddString(sName + " - " + sDesc);
                    }
                    else
                    {
                        comboSubStreamProfile.AddString(sName);
                    }
                }
            }

            if (nCount <= 0)
            {
                comboSubStreamProfile.AddString("Default Stream");
                nCount = 1;
            }

            // Same restore rule as the main list, measured against the sub list's count.
            if ((nIndex >= 0) && (nIndex <= nCount))
            {
                comboSubStreamProfile.SelectedIndex = nIndex;
            }
            else if ((nIndex > 0) && (nCount > 0))
            {
                comboSubStreamProfile.SelectedIndex = 1;
            }
            else
            {
                comboSubStreamProfile.SelectedIndex = 0;
            }

            // Stream ID and sub stream are enabled only once a main profile is chosen.
            lbVideoID.Enabled = (comboStreamProfile.SelectedIndex > 0);
            // Uses the main combo's index after the restore above, so a rebuild that falls back to
            // none also disables these controls.
            comboStreamID.Enabled = (comboStreamProfile.SelectedIndex > 0);

            comboSubStreamProfile.Enabled = (comboStreamProfile.SelectedIndex > 0);
            lbSubStreamProfile.Enabled = (comboStreamProfile.SelectedIndex > 0);

            bool bSupportStreamID = true;
            // Ids outside 0..255 keep the ID controls visible.
            if ((m_nCurrentProtocolId >= 0) && (m_nCurrentProtocolId < 256)) bSupportStreamID = m_bProtocolSupportStreamID[m_nCurrentProtocolId];

            comboStreamID.Visible = bSupportStreamID;
            lbVideoID.Visible = bSupportStreamID;

            // comboAlign1 and comboAlign2 are used here only for their widths. comboAlign2 starts
            // at x 112 with width 245 and ends at 357, the right edge of comboStreamID, so without
            // an ID the profile combos take over its space.
            if (bSupportStreamID)
            {
                comboStreamProfile.Width = comboAlign1.Width;

                comboSubStreamProfile.Width = comboAlign1.Width;
            }
            else
            {
                comboStreamProfile.Width = comboAlign2.Width;

                comboSubStreamProfile.Width = comboAlign2.Width;
            }


            bool bEnableStreamProfile = true;
            if (m_nCurrentProtocolId == m_nRtspProtocolId) bEnableStreamProfile = false;

            comboStreamProfile.Visible = bEnableStreamProfile;
            lbStreamProfile.Visible = bEnableStreamProfile;


            bool bEnableSubStreamProfile = false;
            if (m_nCurrentProtocolId == m_nOnvifProtocolId) bEnableSubStreamProfile = true;

            // The main-stream label takes the plain label's row, so ONVIF shows "Main Stream"
            // above "Sub Stream".
            lbMainStreamProfile.Top = lbStreamProfile.Top;

            // This is the final label choice. It overrides the earlier visibility step: the plain
            // label shows for non-ONVIF ids and the main-stream label for ONVIF.
            lbStreamProfile.Visible = !bEnableSubStreamProfile;
            lbMainStreamProfile.Visible = bEnableSubStreamProfile;

            comboSubStreamProfile.Visible = bEnableSubStreamProfile;
            lbSubStreamProfile.Visible = bEnableSubStreamProfile;
        }

        /// <summary>
        /// Height the host should reserve. RTSP gets 0. ONVIF gets the bottom of the sub stream row
        /// (30+24=54 at design size). Others get the main row (0+24=24).
        /// </summary>
        public int GetDynamicHeight()
        {
            // Reads only the ids and control positions, not m_bLoaded, so before Load it reports
            // from the designer positions.
            bool bEnableStreamProfile = true;
            if (m_nCurrentProtocolId == m_nRtspProtocolId) bEnableStreamProfile = false;

            if (!bEnableStreamProfile) return 0;


            bool bEnableSubStreamProfile = false;
            if (m_nCurrentProtocolId == m_nOnvifProtocolId) bEnableSubStreamProfile = true;

            if (bEnableSubStreamProfile)
            {
                return (comboSubStreamProfile.Top + comboSubStreamProfile.Height);
            }
            else
            {
                return (comboStreamProfile.Top + comboStreamProfile.Height);
            }
        }

        /// <summary>
        /// Only the none caption is kept here. The lists pick it up at the next rebuild, not in
        /// this call.
        /// </summary>
        public void LoadOemSkin(String oPath)
        {
            // Nothing changes when SetNewPathAndFileName returns false. The child controls carry
            // keys in their Tag properties, and the default passed for LB_CAPTURE_NONE matches the
            // field's initial text.
            if (m_oIniFile.SetNewPathAndFileName(oPath, @"\Captions\", "General.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                m_sOemCaptureTypeNone = m_oIniFile.Read("LABELS", "LB_CAPTURE_NONE", "None (No Video)");
            }
        }


        /// <summary>
        /// EnableControls, GetDynamicHeight and the getters compare this id with the RTSP and ONVIF
        /// ids. Before Load only the value is stored.
        /// </summary>
        public void SetProtocolId(int nProtocolId)
        {
            m_nCurrentProtocolId = nProtocolId;

            if (m_bLoaded) EnableControls();
        }

        /// <summary>
        /// A new RTSP or ONVIF id can change how the current protocol is laid out without any
        /// SetProtocolId call. For that reason this setter and the ONVIF one both rebuild.
        /// </summary>
        public void SetRtspProtocolId(int nProtocolId)
        {
            m_nRtspProtocolId = nProtocolId;

            if (m_bLoaded) EnableControls();
        }

        public void SetOnvifProtocolId(int nProtocolId)
        {
            m_nOnvifProtocolId = nProtocolId;

            if (m_bLoaded) EnableControls();
        }

        public void SetProtocolSupportStreamID(int nProtocolId, bool bSupportStreamID)
        {
            // Ids outside 0..255 are ignored. The layout is not refreshed until the next rebuild.
            if ((nProtocolId >= 0) && (nProtocolId < 256)) m_bProtocolSupportStreamID[nProtocolId] = bSupportStreamID;
        }

        /// <summary>
        /// Only the counts are reset. Old names stay in their slots until later adds overwrite
        /// them. The display is not refreshed.
        /// </summary>
        public void ClearStreamProfileList()
        {
            for (int nProtocolId = 0; nProtocolId < 256; nProtocolId++)
            {
                m_oStreamProfile[nProtocolId].nCount = 0;
            }
        }

        /// <summary>
        /// Profiles past the 16th, or for an id outside 0..255, are dropped without notice. The
        /// display waits for the next rebuild.
        /// </summary>
        public void AddStreamProfile(int nProtocolId, string sName)
        {
            int nIndex;

            if ((nProtocolId >= 0) && (nProtocolId < 256))
            {
                // The count doubles as the next free slot.
                nIndex = m_oStreamProfile[nProtocolId].nCount;
                if (nIndex < 16)
                {
                    m_oStreamProfile[nProtocolId].sName[nIndex] = sName;
                    // The description is reset because the slot may still hold one from before a
                    // ClearStreamProfileList.
                    m_oStreamProfile[nProtocolId].sDesc[nIndex] = "";
                    m_oStreamProfile[nProtocolId].nCount = (nIndex + 1);
                }
            }
        }

        /// <summary>
        /// The index is checked against the 16 slots, not the profile count. The lists are rebuilt
        /// at once.
        /// </summary>
        public void SetStreamProfileDesc(int nProtocolId, int nIndex, string sDesc)
        {
            if ((nProtocolId >= 0) && (nProtocolId < 256) && (nIndex >= 0) && (nIndex < 16))
            {
                m_oStreamProfile[nProtocolId].sDesc[nIndex] = sDesc;

                // Before Load this rebuild returns at once.
                EnableControls();
            }
        }

        public void ClearAllStreamProfileDesc()
        {
            int nProtocolId;
            int nI;

            // Clears descriptions in all 16 slots of every record, counted or not, then rebuilds.
            for (nProtocolId = 0; nProtocolId < 256; nProtocolId++)
            {
                for (nI = 0; nI < 16; nI++)
                {
                    m_oStreamProfile[nProtocolId].sDesc[nI] = "";
                }
            }

            EnableControls();
        }

        private void comboStreamProfile_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // The rebuild runs first, so the ID and sub stream controls are enabled or disabled
            // for the new choice before subscribers are told.
            EnableControls();

            // An argument of 1 marks a profile change and 0 a stream ID change. Sub stream
            // selection has no handler and raises no event.
            SimpleEventArgs oArgs = new SimpleEventArgs(1, 0);
            OnVideoSourceChanged(oArgs);
        }

        private void comboStreamID_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            // Only raises the event, because the stream ID has no effect on layout.
            SimpleEventArgs oArgs = new SimpleEventArgs(0, 0);
            OnVideoSourceChanged(oArgs);
        }

        // Public Methods
        public int GetStreamProfile()
        {
            // RTSP has no profile list, so 1 is reported whatever the combo holds.
            if (m_nCurrentProtocolId == m_nRtspProtocolId)
            {
                return 1;
            }

            // The index equals the profile number because of the leading none entry, and 0 means
            // none.
            return comboStreamProfile.SelectedIndex;
        }

        /// <summary>
        /// There is no range check; the value goes straight to the combo.
        /// </summary>
        public void SetStreamProfile(int nIndex)
        {
            comboStreamProfile.SelectedIndex = nIndex;
        }

        public int GetSubStreamProfile()
        {
            // A sub stream applies only to ONVIF. Every other protocol reports 0.
            if (m_nCurrentProtocolId != m_nOnvifProtocolId) return 0;

            return comboSubStreamProfile.SelectedIndex;
        }

        public void SetSubStreamProfile(int nIndex)
        {
            // No range check. For non-ONVIF ids the value is set on the combo, but
            // GetSubStreamProfile still reports 0.
            comboSubStreamProfile.SelectedIndex = nIndex;
        }

        public int GetStreamID()
        {
            // This equals the ID number because the entries run from 0 to 256.
            return comboStreamID.SelectedIndex;
        }

        public void SetStreamID(int nIndex)
        {
            // Index N selects stream ID N, within 0..256.
            comboStreamID.SelectedIndex = nIndex;
        }

        /// <summary>
        /// Each visibility change rebuilds the lists, picking up profiles or captions set since the
        /// last pass.
        /// </summary>
        private void VideoSourceSelectorNetwork_VisibleChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        protected override void Dispose(bool disposing)
        {
            // The container handed to the labels' constructors is disposed here, before the base
            // class cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout at 96 DPI. The main row sits at y 0, and the sub row sits at y 30 beside
        /// the "Sub Stream:" label at y 33. The "Main Stream:" label starts at y 63 and is moved to
        /// the main row by EnableControls. comboAlign1 has width 154, the same as the profile
        /// combos, and comboAlign2 has width 245. They sit at y 115 and 154, below the heights
        /// GetDynamicHeight reports.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbStreamProfile = new GalraRo.VstLabelV02(this.components);
            this.comboStreamProfile = new GalraRo.DorrezoComboBoxV03();
            this.lbVideoID = new GalraRo.VstLabelV02(this.components);
            this.comboStreamID = new GalraRo.DorrezoComboBoxV03();
            this.comboAlign1 = new GalraRo.DorrezoComboBoxV03();
            this.comboAlign2 = new GalraRo.DorrezoComboBoxV03();
            this.lbSubStreamProfile = new GalraRo.VstLabelV02(this.components);
            this.comboSubStreamProfile = new GalraRo.DorrezoComboBoxV03();
            this.lbMainStreamProfile = new GalraRo.VstLabelV02(this.components);
            this.SuspendLayout();
            // 
            // lbStreamProfile
            // 
            this.lbStreamProfile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbStreamProfile.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbStreamProfile.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStreamProfile.ForeColor = System.Drawing.Color.White;
            this.lbStreamProfile.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbStreamProfile.Highlighted = false;
            this.lbStreamProfile.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbStreamProfile.HotTracked = false;
            this.lbStreamProfile.Location = new System.Drawing.Point(0, 3);
            this.lbStreamProfile.Margin = new System.Windows.Forms.Padding(4);
            this.lbStreamProfile.Name = "lbStreamProfile";
            this.lbStreamProfile.Size = new System.Drawing.Size(109, 22);
            this.lbStreamProfile.TabIndex = 31;
            this.lbStreamProfile.Tag = "LB_VIDEO_STREAM";
            this.lbStreamProfile.Text = "Video Stream:";
            // 
            // comboStreamProfile
            // 
            this.comboStreamProfile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.comboStreamProfile.CheckBoxMode = false;
            this.comboStreamProfile.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboStreamProfile.ForeColor = System.Drawing.Color.White;
            this.comboStreamProfile.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboStreamProfile.Highlighted = false;
            this.comboStreamProfile.ImageList = null;
            this.comboStreamProfile.Location = new System.Drawing.Point(112, 0);
            this.comboStreamProfile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboStreamProfile.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboStreamProfile.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboStreamProfile.Name = "comboStreamProfile";
            this.comboStreamProfile.NoneString = "None";
            this.comboStreamProfile.SelectedIndex = -1;
            this.comboStreamProfile.Size = new System.Drawing.Size(154, 24);
            this.comboStreamProfile.TabIndex = 30;
            this.comboStreamProfile.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboStreamProfile.SelectedIndexChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.comboStreamProfile_SelectedIndexChanged);
            // 
            // lbVideoID
            // 
            this.lbVideoID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbVideoID.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbVideoID.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbVideoID.ForeColor = System.Drawing.Color.White;
            this.lbVideoID.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbVideoID.Highlighted = false;
            this.lbVideoID.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbVideoID.HotTracked = false;
            this.lbVideoID.Location = new System.Drawing.Point(273, 2);
            this.lbVideoID.Margin = new System.Windows.Forms.Padding(4);
            this.lbVideoID.Name = "lbVideoID";
            this.lbVideoID.Size = new System.Drawing.Size(30, 22);
            this.lbVideoID.TabIndex = 33;
            this.lbVideoID.Tag = "LB_SERVER_ID";
            this.lbVideoID.Text = "ID:";
            this.lbVideoID.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboStreamID
            // 
            this.comboStreamID.AutoAdjustDropWidth = false;
            this.comboStreamID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.comboStreamID.CheckBoxMode = false;
            this.comboStreamID.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboStreamID.ForeColor = System.Drawing.Color.White;
            this.comboStreamID.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboStreamID.Highlighted = false;
            this.comboStreamID.ImageList = null;
            this.comboStreamID.Location = new System.Drawing.Point(306, 0);
            this.comboStreamID.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboStreamID.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboStreamID.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboStreamID.Name = "comboStreamID";
            this.comboStreamID.NoneString = "None";
            this.comboStreamID.SelectedIndex = -1;
            this.comboStreamID.Size = new System.Drawing.Size(51, 24);
            this.comboStreamID.TabIndex = 32;
            this.comboStreamID.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            this.comboStreamID.SelectedIndexChanged += new DorrezoPublicDelegates.SimpleEventHandler(this.comboStreamID_SelectedIndexChanged);
            // 
            // comboAlign1
            // 
            this.comboAlign1.AutoAdjustDropWidth = false;
            this.comboAlign1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.comboAlign1.CheckBoxMode = false;
            this.comboAlign1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboAlign1.ForeColor = System.Drawing.Color.White;
            this.comboAlign1.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboAlign1.Highlighted = false;
            this.comboAlign1.ImageList = null;
            this.comboAlign1.Location = new System.Drawing.Point(112, 115);
            this.comboAlign1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboAlign1.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboAlign1.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboAlign1.Name = "comboAlign1";
            this.comboAlign1.NoneString = "None";
            this.comboAlign1.SelectedIndex = -1;
            this.comboAlign1.Size = new System.Drawing.Size(154, 24);
            this.comboAlign1.TabIndex = 34;
            this.comboAlign1.TabStop = false;
            this.comboAlign1.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // comboAlign2
            // 
            this.comboAlign2.AutoAdjustDropWidth = false;
            this.comboAlign2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.comboAlign2.CheckBoxMode = false;
            this.comboAlign2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboAlign2.ForeColor = System.Drawing.Color.White;
            this.comboAlign2.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboAlign2.Highlighted = false;
            this.comboAlign2.ImageList = null;
            this.comboAlign2.Location = new System.Drawing.Point(112, 154);
            this.comboAlign2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboAlign2.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboAlign2.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboAlign2.Name = "comboAlign2";
            this.comboAlign2.NoneString = "None";
            this.comboAlign2.SelectedIndex = -1;
            this.comboAlign2.Size = new System.Drawing.Size(245, 24);
            this.comboAlign2.TabIndex = 35;
            this.comboAlign2.TabStop = false;
            this.comboAlign2.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // lbSubStreamProfile
            // 
            this.lbSubStreamProfile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbSubStreamProfile.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbSubStreamProfile.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSubStreamProfile.ForeColor = System.Drawing.Color.White;
            this.lbSubStreamProfile.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbSubStreamProfile.Highlighted = false;
            this.lbSubStreamProfile.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbSubStreamProfile.HotTracked = false;
            this.lbSubStreamProfile.Location = new System.Drawing.Point(0, 33);
            this.lbSubStreamProfile.Margin = new System.Windows.Forms.Padding(4);
            this.lbSubStreamProfile.Name = "lbSubStreamProfile";
            this.lbSubStreamProfile.Size = new System.Drawing.Size(109, 22);
            this.lbSubStreamProfile.TabIndex = 37;
            this.lbSubStreamProfile.Tag = "LB_SUB_STREAM";
            this.lbSubStreamProfile.Text = "Sub Stream:";
            // 
            // comboSubStreamProfile
            // 
            this.comboSubStreamProfile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.comboSubStreamProfile.CheckBoxMode = false;
            this.comboSubStreamProfile.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboSubStreamProfile.ForeColor = System.Drawing.Color.White;
            this.comboSubStreamProfile.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.comboSubStreamProfile.Highlighted = false;
            this.comboSubStreamProfile.ImageList = null;
            this.comboSubStreamProfile.Location = new System.Drawing.Point(112, 30);
            this.comboSubStreamProfile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboSubStreamProfile.MaximumSize = new System.Drawing.Size(9999, 24);
            this.comboSubStreamProfile.MinimumSize = new System.Drawing.Size(40, 24);
            this.comboSubStreamProfile.Name = "comboSubStreamProfile";
            this.comboSubStreamProfile.NoneString = "None";
            this.comboSubStreamProfile.SelectedIndex = -1;
            this.comboSubStreamProfile.Size = new System.Drawing.Size(154, 24);
            this.comboSubStreamProfile.TabIndex = 36;
            this.comboSubStreamProfile.TextFont = new System.Drawing.Font("Tahoma", 9.75F);
            // 
            // lbMainStreamProfile
            // 
            this.lbMainStreamProfile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.lbMainStreamProfile.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.lbMainStreamProfile.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMainStreamProfile.ForeColor = System.Drawing.Color.White;
            this.lbMainStreamProfile.HighlightBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.lbMainStreamProfile.Highlighted = false;
            this.lbMainStreamProfile.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.lbMainStreamProfile.HotTracked = false;
            this.lbMainStreamProfile.Location = new System.Drawing.Point(0, 63);
            this.lbMainStreamProfile.Margin = new System.Windows.Forms.Padding(4);
            this.lbMainStreamProfile.Name = "lbMainStreamProfile";
            this.lbMainStreamProfile.Size = new System.Drawing.Size(109, 22);
            this.lbMainStreamProfile.TabIndex = 38;
            this.lbMainStreamProfile.Tag = "LB_MAIN_STREAM";
            this.lbMainStreamProfile.Text = "Main Stream:";
            // 
            // VideoSourceSelectorNetwork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lbMainStreamProfile);
            this.Controls.Add(this.lbSubStreamProfile);
            this.Controls.Add(this.comboSubStreamProfile);
            this.Controls.Add(this.comboAlign2);
            this.Controls.Add(this.comboAlign1);
            this.Controls.Add(this.lbStreamProfile);
            this.Controls.Add(this.comboStreamProfile);
            this.Controls.Add(this.lbVideoID);
            this.Controls.Add(this.comboStreamID);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "VideoSourceSelectorNetwork";
            this.Size = new System.Drawing.Size(442, 198);
            this.Load += new System.EventHandler(this.VideoSourceSelectorNetwork_Load);
            this.VisibleChanged += new System.EventHandler(this.VideoSourceSelectorNetwork_VisibleChanged);
            this.ResumeLayout(false);
        }

        // Private Members
        private SimpleEventHandler m_hEvent_VideoSourceChanged;

        /// <summary>
        /// There are 16 fixed slots, and only the first nCount of them are valid.
        /// </summary>
        private class CStreamProfile
        {
            /// <summary>
            /// Number of valid slots, from 0 to 16.
            /// </summary>
            public int nCount;
            /// <summary>
            /// Names in add order. Slot n appears as combo entry n+1.
            /// </summary>
            public string[] sName = new string[16];
            /// <summary>
            /// Runs alongside sName. An empty string means the name is shown alone.
            /// </summary>
            public string[] sDesc = new string[16];
        };
        /// <summary>
        /// Indexed by protocol id, 0..255.
        /// </summary>
        private CStreamProfile[] m_oStreamProfile = new CStreamProfile[256];
        private int[] m_nProtocolId = new int[256];
        /// <summary>
        /// One flag per protocol id. It stays true unless SetProtocolSupportStreamID says
        /// otherwise.
        /// </summary>
        private bool[] m_bProtocolSupportStreamID = new bool[256];

        /// <summary>
        /// False until Load. Every rebuild waits on it.
        /// </summary>
        private bool m_bLoaded;

        // Oem Skin
        private string m_sOemCaptureTypeNone = "None (No Video)";

        /// <summary>
        /// LoadOemSkin uses it to set the captions file path and read from it.
        /// </summary>
        private CIniFileTools m_oIniFile = new CIniFileTools();

        // Controls
        private System.ComponentModel.IContainer components;
        private GalraRo.VstLabelV02 lbStreamProfile;
        private GalraRo.DorrezoComboBoxV03 comboStreamProfile;
        private GalraRo.VstLabelV02 lbVideoID;
        private GalraRo.DorrezoComboBoxV03 comboStreamID;
        /// <summary>
        /// This class reads only the Width of this combo and the next. Both have TabStop turned
        /// off.
        /// </summary>
        private GalraRo.DorrezoComboBoxV03 comboAlign1;
        private GalraRo.DorrezoComboBoxV03 comboAlign2;
        private GalraRo.VstLabelV02 lbSubStreamProfile;
        private GalraRo.DorrezoComboBoxV03 comboSubStreamProfile;
        private GalraRo.VstLabelV02 lbMainStreamProfile;
    }
}
