/*
 * A user control that pairs a server-type combo box with an embedded network source selector.
 * Picking a combo entry looks up that entry's protocol id in a parallel array and passes it to the
 * inner selector, whose reported height decides whether it is shown. Change events from the combo
 * and from the inner selector are both re-raised as this control's VideoSourceChanged event.
 * Control updates wait until Load has fired, and the stream-profile and stream get/set calls go
 * straight through to the inner selector.
 */
using System;
using System.Windows.Forms;

namespace DialogInterface
{
	//*************************************************
	// Video Source Selector Control
	//*************************************************

	public partial class VideoSourceSelectorNetServer : UserControl
	{
		/// <summary>
		/// Parallel to the combo items: entry i holds the protocol id of the i-th item added
		/// through AddNetServer, and unused slots stay 0.
		/// </summary>
		int[] m_nNetServerProtocolId = new int[256];	// Limit to 256 protocols, not likely to exceed this
		VstTools.CIniFileTools m_oIniFile = new VstTools.CIniFileTools();

		public event VstPublicDelegates.SimpleEventHandler VideoSourceChanged;
		protected virtual void OnVideoSourceChanged(VstPublicDelegates.SimpleEventArgs e)
		{
			if (null != VideoSourceChanged) VideoSourceChanged(this, e);
		}
		/// <summary>
		/// Set in the Load handler; until then EnableControls returns at once, so selections made
		/// during construction do not reach the inner selector.
		/// </summary>
		bool m_bLoaded = false;

		//*************************************************
		// constructor
		//*************************************************
		public VideoSourceSelectorNetServer()
		{
			InitializeComponent();

			for (int i = 0; i < 256; i++)
			{
				m_nNetServerProtocolId[i] = 0;
			}
			// Profiles are registered under ids 2 and 5, matching the ids given to the Provideo
			// and Axis entries below; id 6 gets no profile here.
			ClearStreamProfileList();
			AddStreamProfile(2, "MJPEG");			// Provideo
			AddStreamProfile(5, "MJPEG");			// Axis
			AddStreamProfile(5, "MP4 A");			// Axis
			AddStreamProfile(5, "MP4 B");			// Axis

			ClearNetServerList();

          AddNetServer("Axis", 5);
		  AddNetServer("Provideo", 2);
          AddNetServer("ONVIF", 6);
		}

		//*************************************************
		// form control loaded
		//*************************************************
		void VideoSourceSelectorNetServer_Load(object sender, EventArgs e)
		{
			m_bLoaded = true;
			EnableControls();
		}

		//*************************************************
		// enable or disable controls
		//*************************************************
		void EnableControls()
		{
			if (!m_bLoaded) return;

			// A negative index, such as -1 when nothing is selected or after clearing, leaves the
			// protocol id at 0 instead of indexing the array.
			int nIndex = comboNetServerProtocol.SelectedIndex;
			int nProtocolId = 0;
			if (nIndex >= 0)
			{
				nProtocolId = m_nNetServerProtocolId[nIndex];
			}
			videoSourceSelectorNetwork1.SetProtocolId(nProtocolId);
			// The inner selector is hidden when it reports zero height for the protocol just set.
			videoSourceSelectorNetwork1.Visible = (videoSourceSelectorNetwork1.GetDynamicHeight() > 0);
		}

		//*************************************************
		// get the panel dynamic height
		//*************************************************
		public int GetDynamicHeight()
		{
			int nHeight = videoSourceSelectorNetwork1.GetDynamicHeight();
			// With the designer layout, an empty inner panel gives the combo height, 24; otherwise
			// the result is the inner top, 30, plus its height, for example 30 + 64 = 94.
			if (nHeight <= 0)
			{
				return comboNetServerProtocol.Height;
			}
			return videoSourceSelectorNetwork1.Top + nHeight;
		}

		//*************************************************
		// Oem initialization
		//*************************************************
		public void LoadOemSkin(string oPath)
		{
			// Captions are applied to this control's children and the inner selector is reskinned
			// only when the ini path is accepted.
			if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "General.ini"))
			{
				m_oIniFile.LoadOemStringsFromTag(Controls);
				videoSourceSelectorNetwork1.LoadOemSkin(oPath);
			}
		}

		//*************************************************
		// public version of RtspProtocolId
		//*************************************************
		public void SetRtspProtocolId(int nProtocolId)
		{
			videoSourceSelectorNetwork1.SetRtspProtocolId(nProtocolId);
			// EnableControls checks m_bLoaded itself, so this guard only skips the call.
			if (m_bLoaded)
              {
				EnableControls();
			}
		}

		//*************************************************
		// clear, add, set net server combo box options
		//*************************************************
		public void ClearNetServerList()
		{
			comboNetServerProtocol.Clear();
			for (int i = 0; i < 256; i++)		// Limit to 256 protocols, not likely to exceed this
			{
				m_nNetServerProtocolId[i] = 0;
			}
		}

		public void AddNetServer(string sName, int nProtocolId)
		{
			int nCount = comboNetServerProtocol.GetCount();
			// Items beyond 256 are dropped from both the combo and the array, which keeps the two
			// aligned by index.
			if (nCount < 256)
			{
				m_nNetServerProtocolId[nCount] = nProtocolId;
				comboNetServerProtocol.AddString(sName);
			}
		}

		public int GetNetServer()
		{
			return comboNetServerProtocol.SelectedIndex;
		}

		public void SetNetServer(int nIndex)
		{
			// After Load, this refreshes the inner selector for the protocol at the new index.
			comboNetServerProtocol.SelectedIndex = nIndex;
			EnableControls();
		}


		//*************************************************
		// clear, add, set stream profile options
		//*************************************************
		public void ClearStreamProfileList() { videoSourceSelectorNetwork1.ClearStreamProfileList(); }
		public void AddStreamProfile(int nProtocolId, string sName) { videoSourceSelectorNetwork1.AddStreamProfile(nProtocolId, sName); }
		public void SetStreamProfileDesc(int nProtocolId, int nIndex, string sDesc) { videoSourceSelectorNetwork1.SetStreamProfileDesc(nProtocolId, nIndex, sDesc); }
		public void ClearAllStreamProfileDesc() { videoSourceSelectorNetwork1.ClearAllStreamProfileDesc(); }

		//*************************************************
		// SelectedIndexChanged - comboNetServerProtocol
		//*************************************************
		private void comboNetServerProtocol_SelectedIndexChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			EnableControls();

			// Combo changes are reported with new args (0, 0), while changes from the inner
			// selector pass their own args through unchanged.
			VstPublicDelegates.SimpleEventArgs ee = new VstPublicDelegates.SimpleEventArgs(0, 0);
			OnVideoSourceChanged(ee);
		}

		//*************************************************
		// VideoSourceChanged - VideoSourceSelectorNetwork1
		//*************************************************
		private void videoSourceSelectorNetwork1_VideoSourceChanged(object sender, VstPublicDelegates.SimpleEventArgs e)
		{
			OnVideoSourceChanged(e);
		}

		//*************************************************
		// public version of video sources get/set
		//*************************************************
		public int GetStreamProfile() { return videoSourceSelectorNetwork1.GetStreamProfile(); }
		public void SetStreamProfile(int nIndex) { videoSourceSelectorNetwork1.SetStreamProfile(nIndex); }

		public int GetSubStreamProfile() { return videoSourceSelectorNetwork1.GetSubStreamProfile(); }
		public void SetSubStreamProfile(int nIndex) { videoSourceSelectorNetwork1.SetSubStreamProfile(nIndex); }
		
		public int GetStreamID() { return videoSourceSelectorNetwork1.GetStreamID(); }
		public void SetStreamID(int nIndex) { videoSourceSelectorNetwork1.SetStreamID(nIndex); }
		/// <summary>
		/// Sets the inner protocol directly without touching the combo; the next EnableControls
		/// call replaces it with the id of the selected combo entry.
		/// </summary>
		public void SetProtocolId(int nProtocolId) { videoSourceSelectorNetwork1.SetProtocolId(nProtocolId); }
		public void SetOnvifProtocolId(int nProtocolId) { videoSourceSelectorNetwork1.SetOnvifProtocolId(nProtocolId); }
        }
}
