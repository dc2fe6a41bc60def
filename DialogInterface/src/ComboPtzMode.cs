/*
 * Offers a drop-down of PTZ pan/tilt control modes, showing only the modes the current protocol
 * allows and an "Unsupported" label when a PTZ camera has none. Fill rebuilds the list and a
 * position-to-mode table, then restores the previous choice or its nearest allowed substitute
 * through SelectClosestMode. GetMode and SetMode go through the same table, so callers deal in
 * mode values rather than list positions. SetCameraType and the item count together decide
 * visibility and enabling in EnableControls.
 */
using System;
using System.Windows.Forms;
using VstPublicDelegates;
using VstTools;

namespace DialogInterface
{
    public partial class ComboPtzMode : UserControl
    {
        #region ***** Public Events *****
        /// <summary>
        /// Re-raised from combo1 with the same arguments, but with this control as the sender.
        /// </summary>
        public event SimpleEventHandler SelectedIndexChanged = null;

        protected virtual void OnSelectedIndexChanged(SimpleEventArgs e)
        {
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, e);
        }
        #endregion

        #region ***** Control Events *****

        /// <summary>
        /// Set by the Load handler; until then ResizeInternal does nothing.
        /// </summary>
        bool m_bLoaded = false;

        #endregion

        #region ***** Private Properties *****
        /// <summary>
        /// Maps each list position to the mode shown there, or -1 for an unused slot; Fill resets
        /// and refills it in list order.
        /// </summary>
        private int[] m_nModeIndex = new int[(int)E_PtzPanMode.PTZ_MODE__LAST];



        bool m_bPtz = true;

        string m_sOemPtzModeAbsolute = "Absolute - Bidirectional";
        string m_sOemPtzModeRelative = "Relative - Bidirectional";
        string m_sOemPtzModeUniAbsolute = "Absolute - Unidirectional";

        /// <summary>
        /// Reads caption overrides for LoadOemSkin.
        /// </summary>
        CIniFileTools m_oIniFile = new CIniFileTools();
        #endregion

        #region ***** Form Handlers *****

        public ComboPtzMode()
        {
            InitializeComponent();


            // These writes index by mode value rather than list position; Fill below resets every
            // slot anyway.
            m_nModeIndex[(int)E_PtzPanMode.PTZ_MODE_RELATIVE] = -1;
            m_nModeIndex[(int)E_PtzPanMode.PTZ_MODE_ABSOLUTE] = -1;
            m_nModeIndex[(int)E_PtzPanMode.PTZ_MODE_UNI_ABSOLUTE] = -1;

            SetCameraType(1);

            // Starts with the Absolute and Uni-Absolute entries, in that order.
            Fill(true, false, true, true, false);
        }

        /// <summary>
        /// Loads
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs e</param>
        private void ComboPtzMode_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;

            ResizeInternal();

            EnableControls();
        }

        private void EnableControls()
        {
            // The list counts as empty only for a PTZ camera, so a non-PTZ camera never shows the
            // "Unsupported" label.
            bool bEmpty = (combo1.GetCount() <= 0 && (m_bPtz == true));

            label1.Visible = bEmpty;
            combo1.Enabled = (m_bPtz == true && bEmpty == false);

            // Keeps a disabled or empty combo out of the tab order.
            this.TabStop = (m_bPtz == true && bEmpty == false);
        }
       
        #endregion

        #region ***** Event Handlers *****

        private void ComboPtzMode_Resize(object sender, EventArgs e)
        {
            ResizeInternal();
        }

        private void ResizeInternal()
        {
            if (m_bLoaded == false)
            {
                return;
            }

            // Max height = default combo height
            MaximumSize = new System.Drawing.Size(9999, combo1.Height);

            combo1.Size = Size;
        }
        #endregion

        /// <summary>
        /// combo1 SelectedIndexChanged handler
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs e</param>
        private void combo1_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            OnSelectedIndexChanged(e);
        }

        /// <summary>
        /// Any value other than the PTZ camera type disables the combo.
        /// </summary>
        public void SetCameraType(int nType)
        {
            m_bPtz = nType == (int)E_CAMERA_TYPE.PTZ_CAMERA;

            EnableControls();
        }

        public void Fill(bool bAllowAbsolute, bool bAllowRelative, bool bAllowUnidirAbsolute, bool bAsynchronous, bool bUseVideoServer)
        {
            // Read before Clear so the user's choice can be restored after the rebuild.
            int nSelectedMode = GetMode();

            combo1.Clear();

            // A video server without asynchronous support keeps only Uni-Absolute.
            if (bUseVideoServer == true && bAsynchronous == false)
            {
                bAllowRelative = false;
                bAllowAbsolute = false;
            }

            // Clears stale mappings so FindModeIndex cannot match a mode removed from the list.
            for (int nIndex = 0; nIndex < (int)E_PtzPanMode.PTZ_MODE__LAST; ++nIndex)
            {
                m_nModeIndex[nIndex] = -1;
            }

            // Entries are added in a fixed order: Absolute, Relative, Uni-Absolute. With only
            // Relative and Uni-Absolute allowed, the table becomes [Relative, Uni-Absolute, -1].
            int nModeNextInsert = 0;

            if (bAllowAbsolute == true)
            {
                combo1.AddString(m_sOemPtzModeAbsolute);

                m_nModeIndex[nModeNextInsert] = (int)E_PtzPanMode.PTZ_MODE_ABSOLUTE;
                nModeNextInsert++;
            }

            if (bAllowRelative == true)
            {
                combo1.AddString(m_sOemPtzModeRelative);

                m_nModeIndex[nModeNextInsert] = (int)E_PtzPanMode.PTZ_MODE_RELATIVE;
                nModeNextInsert++;
            }

            if (bAllowUnidirAbsolute == true)
            {
                combo1.AddString(m_sOemPtzModeUniAbsolute);

                m_nModeIndex[nModeNextInsert] = (int)E_PtzPanMode.PTZ_MODE_UNI_ABSOLUTE;
                nModeNextInsert++;
            }

            // If the previous mode was dropped, a fallback from the same family is selected
            // instead.
            SelectClosestMode(nSelectedMode);

            EnableControls();
        }

        public int GetMode()
        {
            int nIndex = combo1.SelectedIndex;

            // Returns -1 when nothing is selected, e.g. right after Clear or when the list is
            // empty.
            if (nIndex >= 0 && nIndex < (int)E_PtzPanMode.PTZ_MODE__LAST)
            {
                return m_nModeIndex[nIndex];
            }

            return -1;
        }

        public void SetMode(int nMode)
        {
            SelectClosestMode(nMode);
        }

        /// <summary>
        /// Tries the requested mode first, then its fallbacks: Absolute falls back to Uni-Absolute,
        /// Relative to Absolute then Uni-Absolute, and Uni-Absolute to Absolute then Relative. If
        /// none of these exist, SelectedIndex is left untouched.
        /// </summary>
        private void SelectClosestMode(int nMode)
        {
            // Treating "no mode" as Absolute gives a first fill the usual default, and it keeps -1
            // from matching an empty table slot.
            if (nMode == -1)
            {
                nMode = (int)E_PtzPanMode.PTZ_MODE_ABSOLUTE;
            }

            int nNewModeIndex = FindModeIndex(nMode);

            // Mode Exists
            if (nNewModeIndex != -1)
            {
                combo1.SelectedIndex = nNewModeIndex;
                return;
            }

            if (nMode == (int)E_PtzPanMode.PTZ_MODE_ABSOLUTE)
            {
                // Default Falied, try Uni-Absolute
                nNewModeIndex = FindModeIndex((int)E_PtzPanMode.PTZ_MODE_UNI_ABSOLUTE);

                if (nNewModeIndex != -1)
                {
                    combo1.SelectedIndex = nNewModeIndex;
                    return;
                }

                nNewModeIndex = FindModeIndex((int)E_PtzPanMode.PTZ_MODE_ABSOLUTE);

                // Default Failed, try Absolute
                if (nNewModeIndex != -1)
                {
                    combo1.SelectedIndex = nNewModeIndex;
                    return;
                }
            }
            else if (nMode == (int)E_PtzPanMode.PTZ_MODE_RELATIVE)
            {
                nNewModeIndex = FindModeIndex((int)E_PtzPanMode.PTZ_MODE_ABSOLUTE);

                // Default Failed, try Absolute
                if (nNewModeIndex != -1)
                {
                    combo1.SelectedIndex = nNewModeIndex;
                    return;
                }

                // Default Falied, try Uni-Absolute
                nNewModeIndex = FindModeIndex((int)E_PtzPanMode.PTZ_MODE_UNI_ABSOLUTE);

                if (nNewModeIndex != -1)
                {
                    combo1.SelectedIndex = nNewModeIndex;
                    return;
                }
            }
            else if (nMode == (int)E_PtzPanMode.PTZ_MODE_UNI_ABSOLUTE)
            {
                nNewModeIndex = FindModeIndex((int)E_PtzPanMode.PTZ_MODE_ABSOLUTE);

                // Default Failed, try Absolute
                if (nNewModeIndex != -1)
                {
                    combo1.SelectedIndex = nNewModeIndex;
                    return;
                }

                nNewModeIndex = FindModeIndex((int)E_PtzPanMode.PTZ_MODE_RELATIVE);

                // Default Falied, try Relative
                if (nNewModeIndex != -1)
                {
                    combo1.SelectedIndex = nNewModeIndex;
                    return;
                }
            }
        }

        /// <summary>
        /// Linear scan that returns the list position showing nMode, or -1 if that mode is not
        /// listed.
        /// </summary>
        private int FindModeIndex(int nMode)
        {
            for (int nIndex = 0; nIndex < (int)E_PtzPanMode.PTZ_MODE__LAST; ++nIndex)
            {
                if (nMode == m_nModeIndex[nIndex])
                {
                    return nIndex;
                }
            }

            return -1;
        }

        public void LoadOemSkin(string oPath)
        {
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "General.ini") == true)
            {
                m_oIniFile.LoadOemStringsFromTag(this.Controls);

                // These captions take effect only at the next Fill, because the existing combo
                // items are not rewritten.
                m_sOemPtzModeAbsolute = m_oIniFile.Read("LABELS", "LB_PTZ_MODE_ABSOLUTE", "Absolute - Bidirectional");
                m_sOemPtzModeRelative = m_oIniFile.Read("LABELS", "LB_PTZ_MODE_RELATIVE", "Relative - Bidirectional");
                m_sOemPtzModeUniAbsolute = m_oIniFile.Read("LABELS", "LB_PTZ_MODE_UNI_ABSOLUTE", "Absolute - Unidirectional");
            }
        }
    }
}
