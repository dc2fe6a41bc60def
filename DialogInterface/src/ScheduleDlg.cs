/*
 * Provides a weekly schedule editor for one camera at a time: the host fills the profile names,
 * the 24 x 7 hour grid and the special-day list through the public calls, then reads them back
 * through GetSchedule and GetSpecialDay when an event fires. The grid stores one profile index per
 * hour and day. Mouse presses and drags on the panel write the profile selected in the combo into
 * that array, and the Paint handler redraws it. Special days are kept as int arrays and rebuilt
 * into the list box text whenever they or the profile names change. Camera selection, accept,
 * cancel and duplicate are not handled here; each is raised as an event for the host to act on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VstPublicDelegates;
using GalraRo;
using VstTools;

namespace DialogInterface
{
    /// <summary>
    /// Schedule page: for the selected camera, the profile of each hour of the week (a 24 x 7 grid
    /// painted with the mouse in the profile picked in the list) and the special days, each a date
    /// with its profile. The host pushes the camera's values in and reads them back on
    /// ButtonAccept, ButtonCamera and ButtonDuplicate.
    /// </summary>
    public class ScheduleDlg : UserControl
    {
        #region Events
        public event EventHandler ButtonAccept;
        protected virtual void OnButtonAccept(EventArgs e)
        {
            // Each raiser checks for subscribers first, so a click with nobody listening does
            // nothing.
            if (ButtonAccept != null) ButtonAccept(this, e);
        }

        public event EventHandler ButtonCancel;
        protected virtual void OnButtonCancel(EventArgs e)
        {
            if (ButtonCancel != null) ButtonCancel(this, e);
        }

        public event SimpleEventHandler ButtonCamera;
        protected virtual void OnButtonCamera(SimpleEventArgs e)
        {
            if (ButtonCamera != null) ButtonCamera(this, e);
        }

        public event EventHandler ButtonDuplicate;
        protected virtual void OnButtonDuplicate(EventArgs e)
        {
            if (ButtonDuplicate != null) ButtonDuplicate(this, e);
        }
        #endregion

        #region Local Variables
        /// <summary>
        /// Pixel layout of the grid panel: a 50 px day-name column on the left, a 20 px hour-number
        /// row on top, then 24 x 7 cells. panelGrid's size, the paint positions and the hit test in
        /// PaintAt all derive from these four values.
        /// </summary>
        private const int CELL_WIDTH = 26;
        private const int CELL_HEIGHT = 24;
        private const int DAY_LABEL_WIDTH = 50;
        private const int HOUR_LABEL_HEIGHT = 20;

        /// <summary>
        /// Eight colors for profile indexes; profiles from the ninth on reuse them through
        /// GetProfileColor's wrap-around.
        /// </summary>
        private static readonly Color[] s_oProfileColors = { Color.FromArgb(70, 130, 180), Color.FromArgb(60, 160, 90), Color.FromArgb(200, 150, 40),
            Color.FromArgb(180, 70, 70), Color.FromArgb(140, 90, 170), Color.FromArgb(50, 160, 160), Color.FromArgb(160, 160, 60), Color.FromArgb(200, 100, 150) };

        /// <summary>
        /// Indexed [hour, day]. Each value is a profile index, i.e. a position in m_oProfiles and
        /// comboProfile. A new control starts with every hour at 0, which is the first profile.
        /// </summary>
        private int[,] m_nSchedule = new int[24, 7];
        /// <summary>
        /// Kept in the same order as comboProfile's entries, so a combo index and a stored profile
        /// number name the same profile.
        /// </summary>
        private List<string> m_oProfiles = new List<string>();
        /// <summary>
        /// Special days as { year, month, day, profile }, in the order of the list.
        /// </summary>
        private List<int[]> m_oSpecialDays = new List<int[]>();
        /// <summary>
        /// Day names shown in the grid rows; index 0 is the row for (DayOfWeek)0, i.e. Sunday.
        /// </summary>
        private string[] m_sDays = new string[7];
        /// <summary>
        /// True only between a left press that had a profile selected and the next button release;
        /// MouseMove paints only while it is set.
        /// </summary>
        private bool m_bPainting;

        private string m_sOemMsgDayExists1 = "Invalid Special Day";
        private string m_sOemMsgDayExists2 = "This date is already in the list of special days.";
        private string m_sOemMsgNoProfile1 = "No Profile";
        private string m_sOemMsgNoProfile2 = "Select a profile first.";
        private string m_sOemMsgDuplicate1 = "Duplicate Schedule";
        private string m_sOemMsgDuplicate2 = "Copy the schedule and special days of this camera to all other cameras?";

        private CIniFileTools m_oIniFile = new CIniFileTools();
        private bool m_bEmbeddedMode = true;
        private System.ComponentModel.Container components = new System.ComponentModel.Container();

        private ConfigCameraSelector configCameraSelector1;
        private VstGroupBoxV01 groupWeek;
        private Panel panelGrid;
        private VstLabelV02 lbProfile;
        private DorrezoComboBoxV03 comboProfile;
        private Panel panelProfileColor;
        private VstGroupBoxV01 groupSpecialDays;
        private DorrezoListBoxV01 listSpecialDays;
        private DorrezoDateTimePickerV01 dateSpecialDay;
        private VstButtonV03 BtnAddDay;
        private VstButtonV03 BtnDeleteDay;
        private VstButtonV03 BtnDuplicate;
        private VstButtonV03 BtnAccept;
        private VstButtonV03 BtnCancel;
        #endregion

        public ScheduleDlg()
        {
            InitializeComponent();
            for (int nDay = 0; nDay < 7; nDay++)
            {
                // DayOfWeek counts from Sunday as 0, so row 0 of the grid is Sunday whatever the
                // culture's first day of the week.
                m_sDays[nDay] = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName((DayOfWeek)nDay);
            }
        }

        #region Properties and host calls
        public bool EmbeddedMode
        {
            get { return m_bEmbeddedMode; }
            set { m_bEmbeddedMode = value; }
        }

        public int CameraCount
        {
            get { return configCameraSelector1.CameraCount; }
            set { configCameraSelector1.CameraCount = value; }
        }

        public void SelectCamera(int nIndex)
        {
            configCameraSelector1.SelectCamera(nIndex);
        }

        public void LockCamera(int nIndex, bool bLocked)
        {
            configCameraSelector1.LockCamera(nIndex, bLocked);
        }

        public void SetCameraType(int nIndex, int nType)
        {
            configCameraSelector1.SetCameraType(nIndex, nType);
        }

        public IntPtr GetHeaderVideoWnd()
        {
            return configCameraSelector1.GetVideoWnd();
        }

        public bool ShowMessageBox(string Title, string Description, long Icon)
        {
            // The long icon value is cast to int; EmbeddedMode is passed along with it to MsgBox.
            return MsgBox.ShowModal(Title, Description, (int)Icon, this, m_bEmbeddedMode);
        }

        public void ClearProfileList()
        {
            m_oProfiles.Clear();
            comboProfile.Clear();
            // The special-day text shows profile names, so it is rebuilt whenever the name list
            // changes.
            RefreshSpecialDayList();
        }

        public void AddProfile(string sName)
        {
            m_oProfiles.Add(sName);
            comboProfile.AddString(sName);
            // The first profile is the brush until the user picks another.
            if (comboProfile.SelectedIndex < 0)
            {
                // The swatch is updated directly here so it shows the first profile's color as
                // soon as it is selected.
                comboProfile.SelectedIndex = 0;
                UpdateProfileColor();
            }
            RefreshSpecialDayList();
        }

        /// <summary>
        /// Hours and days out of the grid are ignored (read back as 0).
        /// </summary>
        public void SetSchedule(int nHour, int nDay, int nProfile)
        {
            if (nHour < 0 || nHour >= 24 || nDay < 0 || nDay >= 7) return;
            // The profile value is stored without a range check; a number beyond the profile list
            // still paints, in a wrapped color.
            m_nSchedule[nHour, nDay] = nProfile;
            panelGrid.Invalidate();
        }

        public int GetSchedule(int nHour, int nDay)
        {
            if (nHour < 0 || nHour >= 24 || nDay < 0 || nDay >= 7) return 0;
            return m_nSchedule[nHour, nDay];
        }

        public void ClearSpecialDayList()
        {
            m_oSpecialDays.Clear();
            RefreshSpecialDayList();
        }

        public void AddSpecialDay(int nYear, int nMonth, int nDay, int nProfile)
        {
            // Unlike the Add button, this appends without checking for a date already in the list.
            m_oSpecialDays.Add(new int[] { nYear, nMonth, nDay, nProfile });
            RefreshSpecialDayList();
        }

        public int GetSpecialDayCount()
        {
            return m_oSpecialDays.Count;
        }

        public bool GetSpecialDay(int nIndex, ref int nYear, ref int nMonth, ref int nDay, ref int nProfile)
        {
            // On a bad index the ref arguments are left as the caller passed them.
            if (nIndex < 0 || nIndex >= m_oSpecialDays.Count) return false;
            int[] oDay = m_oSpecialDays[nIndex];
            nYear = oDay[0];
            nMonth = oDay[1];
            nDay = oDay[2];
            nProfile = oDay[3];
            return true;
        }

        public void LoadOemSkin(string oPath)
        {
            // Nothing changes unless the captions file can be set; in that case the built-in texts
            // and culture day names stay.
            if (m_oIniFile.SetNewPathAndFileName(oPath, "\\Captions\\", "Schedule.ini"))
            {
                m_oIniFile.LoadOemStringsFromTag(Controls);
                for (int nDay = 0; nDay < 7; nDay++)
                {
                    // The current day name is passed as the third argument, so a weekday whose key
                    // the file lacks keeps its previous text.
                    m_sDays[nDay] = m_oIniFile.Read("LABELS", "LB_SHORT_WEEKDAY" + nDay.ToString(), m_sDays[nDay]);
                }
                m_sOemMsgDayExists1 = m_oIniFile.Read("MESSAGES", "MSG_DAY_EXISTS1", "Invalid Special Day");
                m_sOemMsgDayExists2 = m_oIniFile.Read("MESSAGES", "MSG_DAY_EXISTS2", "This date is already in the list of special days.");
                m_sOemMsgNoProfile1 = m_oIniFile.Read("MESSAGES", "MSG_NO_PROFILE1", "No Profile");
                m_sOemMsgNoProfile2 = m_oIniFile.Read("MESSAGES", "MSG_NO_PROFILE2", "Select a profile first.");
                m_sOemMsgDuplicate1 = m_oIniFile.Read("MESSAGES", "MSG_DUPLICATE1", "Duplicate Schedule");
                m_sOemMsgDuplicate2 = m_oIniFile.Read("MESSAGES", "MSG_DUPLICATE2", "Copy the schedule and special days of this camera to all other cameras?");
                panelGrid.Invalidate();
            }
        }
        #endregion

        #region Grid
        private Color GetProfileColor(int nProfile)
        {
            // Wraps any int, even a negative one, into the table. With 8 colors, profile 9 gives
            // (1 + 8) % 8 = 1 and profile -1 gives (-1 + 8) % 8 = 7.
            return s_oProfileColors[((nProfile % s_oProfileColors.Length) + s_oProfileColors.Length) % s_oProfileColors.Length];
        }

        private void UpdateProfileColor()
        {
            // With no profile selected, the swatch takes the control's own background color.
            panelProfileColor.BackColor = comboProfile.SelectedIndex >= 0 ? GetProfileColor(comboProfile.SelectedIndex) : BackColor;
        }

        private void panelGrid_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (Pen oPen = new Pen(Color.FromArgb(60, 60, 60)))
            using (Brush oText = new SolidBrush(ForeColor))
            {
                for (int nHour = 0; nHour < 24; nHour++)
                {
                    // Hour numbers sit 2 px inside each column, along the top label strip.
                    g.DrawString(nHour.ToString(), Font, oText, DAY_LABEL_WIDTH + nHour * CELL_WIDTH + 2, 2);
                }
                for (int nDay = 0; nDay < 7; nDay++)
                {
                    int nTop = HOUR_LABEL_HEIGHT + nDay * CELL_HEIGHT;
                    g.DrawString(m_sDays[nDay], Font, oText, 2, nTop + 4);
                    for (int nHour = 0; nHour < 24; nHour++)
                    {
                        // The panel is one pixel wider and taller than the cells, because
                        // DrawRectangle's outline reaches x + CELL_WIDTH and the last column's
                        // right edge would otherwise be cut off.
                        Rectangle oCell = new Rectangle(DAY_LABEL_WIDTH + nHour * CELL_WIDTH, nTop, CELL_WIDTH, CELL_HEIGHT);
                        // The fill goes first and the outline second, so cell borders stay visible
                        // over every profile color.
                        using (Brush oBrush = new SolidBrush(GetProfileColor(m_nSchedule[nHour, nDay])))
                        {
                            g.FillRectangle(oBrush, oCell);
                        }
                        g.DrawRectangle(oPen, oCell);
                    }
                }
            }
        }

        /// <summary>
        /// The cell under the pointer takes the selected profile; a press on a day's name or an
        /// hour's number takes the whole row or column.
        /// </summary>
        private void PaintAt(int nX, int nY)
        {
            int nProfile = comboProfile.SelectedIndex;
            if (nProfile < 0) return;
            // A point left of the grid gives hour -1, meaning every hour of that day; one above it
            // gives day -1, meaning every day of that hour. Example: x = 50 + 3 * 26 + 5 = 133
            // gives hour (133 - 50) / 26 = 3.
            int nHour = nX >= DAY_LABEL_WIDTH ? (nX - DAY_LABEL_WIDTH) / CELL_WIDTH : -1;
            int nDay = nY >= HOUR_LABEL_HEIGHT ? (nY - HOUR_LABEL_HEIGHT) / CELL_HEIGHT : -1;
            // The top-left corner (both -1) is ignored, and so is the panel's last pixel column: x
            // = 674 gives (674 - 50) / 26 = 24.
            if (nHour >= 24 || nDay >= 7 || (nHour < 0 && nDay < 0)) return;
            for (int h = 0; h < 24; h++)
            {
                for (int d = 0; d < 7; d++)
                {
                    // A -1 coordinate matches every index on its axis, so one loop covers a single
                    // cell, a whole row or a whole column.
                    if ((nHour < 0 || h == nHour) && (nDay < 0 || d == nDay)) m_nSchedule[h, d] = nProfile;
                }
            }
            panelGrid.Invalidate();
        }

        private void panelGrid_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button paints; other buttons do not start a drag.
            if (e.Button != MouseButtons.Left) return;
            if (comboProfile.SelectedIndex < 0)
            {
                // Warning here, instead of only in PaintAt, keeps m_bPainting false when there is
                // nothing to paint with.
                ShowMessageBox(m_sOemMsgNoProfile1, m_sOemMsgNoProfile2, (long)MessageBoxType.Device_Error);
                return;
            }
            m_bPainting = true;
            PaintAt(e.X, e.Y);
        }

        private void panelGrid_MouseMove(object sender, MouseEventArgs e)
        {
            // Dragging paints only cells, so a drag that starts on a label paints that row once.
            if (m_bPainting && e.X >= DAY_LABEL_WIDTH && e.Y >= HOUR_LABEL_HEIGHT) PaintAt(e.X, e.Y);
        }

        private void panelGrid_MouseUp(object sender, MouseEventArgs e)
        {
            // Cleared on any button, so a right release also ends a left drag.
            m_bPainting = false;
        }

        private void comboProfile_SelectedIndexChanged(object sender, SimpleEventArgs e)
        {
            UpdateProfileColor();
        }
        #endregion

        #region Special days
        private string GetProfileName(int nProfile)
        {
            // A profile with no name yet is shown by its 1-based number, e.g. profile 4 with only
            // two names listed shows "#5".
            return (nProfile >= 0 && nProfile < m_oProfiles.Count) ? m_oProfiles[nProfile] : "#" + (nProfile + 1).ToString();
        }

        private void RefreshSpecialDayList()
        {
            // The selection index is read before Clear and restored only if the shorter list still
            // holds it.
            int nSelected = listSpecialDays.SelectedIndex;
            listSpecialDays.Clear();
            foreach (int[] oDay in m_oSpecialDays)
            {
                // Year is padded to four digits and month and day to two, so entries line up and
                // sort as text in date order.
                listSpecialDays.Add(string.Format("{0:0000}-{1:00}-{2:00}   {3}", oDay[0], oDay[1], oDay[2], GetProfileName(oDay[3])));
            }
            if (nSelected >= 0 && nSelected < m_oSpecialDays.Count) listSpecialDays.SelectedIndex = nSelected;
        }

        /// <summary>
        /// The date of the picker with the selected profile; a date can stand only once.
        /// </summary>
        private void BtnAddDay_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nProfile = comboProfile.SelectedIndex;
            if (nProfile < 0)
            {
                ShowMessageBox(m_sOemMsgNoProfile1, m_sOemMsgNoProfile2, (long)MessageBoxType.Device_Error);
                return;
            }
            DateTime oDate = dateSpecialDay.Value;
            foreach (int[] oDay in m_oSpecialDays)
            {
                // Only the date is compared; the same date with another profile is still refused.
                if (oDay[0] == oDate.Year && oDay[1] == oDate.Month && oDay[2] == oDate.Day)
                {
                    ShowMessageBox(m_sOemMsgDayExists1, m_sOemMsgDayExists2, (long)MessageBoxType.Device_Error);
                    return;
                }
            }
            AddSpecialDay(oDate.Year, oDate.Month, oDate.Day, nProfile);
            // AddSpecialDay appends, so the new entry is always the last and becomes the
            // selection.
            listSpecialDays.SelectedIndex = m_oSpecialDays.Count - 1;
        }

        private void BtnDeleteDay_ButtonClick(object sender, ButtonEventArgs e)
        {
            int nIndex = listSpecialDays.SelectedIndex;
            if (nIndex < 0 || nIndex >= m_oSpecialDays.Count) return;
            m_oSpecialDays.RemoveAt(nIndex);
            RefreshSpecialDayList();
            // The selection moves to the entry that took the deleted one's place, or to the new
            // last entry: deleting index 2 of three selects index 1.
            if (m_oSpecialDays.Count > 0) listSpecialDays.SelectedIndex = Math.Min(nIndex, m_oSpecialDays.Count - 1);
        }
        #endregion

        #region Buttons
        private void configCameraSelector1_ButtonCamera(object sender, SimpleEventArgs e)
        {
            // The selector's arguments are passed on unchanged, so the host gets the same camera
            // data it raised.
            OnButtonCamera(e);
        }

        private void BtnDuplicate_ButtonClick(object sender, ButtonEventArgs e)
        {
            // The copy overwrites every other camera's week, so it runs only once confirmed.
            if (ShowMessageBox(m_sOemMsgDuplicate1, m_sOemMsgDuplicate2, (long)MsgBox.MsgIcons.MSGICON_QUESTION))
            {
                OnButtonDuplicate(EventArgs.Empty);
            }
        }

        private void BtnAccept_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonAccept(e);
        }

        private void BtnCancel_ButtonClick(object sender, ButtonEventArgs e)
        {
            OnButtonCancel(e);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components holds lbProfile, which InitializeComponent creates with the container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code generated by the Windows Form Designer
        /// <summary>
        /// Each caption control's Tag holds the key used when LoadOemSkin passes Controls to
        /// LoadOemStringsFromTag; panelGrid's size is computed from the grid constants so that it
        /// matches the paint and hit-test math.
        /// </summary>
        private void InitializeComponent()
        {
            Font oFont = new Font("Tahoma", 9.75F);
            Font oBold = new Font("Tahoma", 9.75F, FontStyle.Bold);
            Color oBack = Color.FromArgb(99, 99, 99);
            this.configCameraSelector1 = new ConfigCameraSelector();
            this.groupWeek = new VstGroupBoxV01();
            this.panelGrid = new Panel();
            this.lbProfile = new VstLabelV02(this.components);
            this.comboProfile = new DorrezoComboBoxV03();
            this.panelProfileColor = new Panel();
            this.groupSpecialDays = new VstGroupBoxV01();
            this.listSpecialDays = new DorrezoListBoxV01();
            this.dateSpecialDay = new DorrezoDateTimePickerV01();
            this.BtnAddDay = new VstButtonV03();
            this.BtnDeleteDay = new VstButtonV03();
            this.BtnDuplicate = new VstButtonV03();
            this.BtnAccept = new VstButtonV03();
            this.BtnCancel = new VstButtonV03();
            this.groupWeek.SuspendLayout();
            this.groupSpecialDays.SuspendLayout();
            this.SuspendLayout();
            // 
            // configCameraSelector1
            // 
            this.configCameraSelector1.BackColor = oBack;
            this.configCameraSelector1.CameraCount = 16;
            this.configCameraSelector1.Location = new Point(0, 0);
            this.configCameraSelector1.Name = "configCameraSelector1";
            this.configCameraSelector1.Size = new Size(938, 106);
            this.configCameraSelector1.SystemButtonVisible = false;
            this.configCameraSelector1.Tag = "LB_DIALOG_TITLE";
            this.configCameraSelector1.Text = "Schedule";
            this.configCameraSelector1.TitleVisible = true;
            this.configCameraSelector1.VideoVisible = true;
            this.configCameraSelector1.ButtonCamera += new SimpleEventHandler(this.configCameraSelector1_ButtonCamera);
            // 
            // groupWeek
            // 
            this.groupWeek.BackColor = oBack;
            this.groupWeek.ForeColor = Color.White;
            this.groupWeek.Controls.Add(this.lbProfile);
            this.groupWeek.Controls.Add(this.comboProfile);
            this.groupWeek.Controls.Add(this.panelProfileColor);
            this.groupWeek.Controls.Add(this.panelGrid);
            this.groupWeek.Location = new Point(6, 112);
            this.groupWeek.Name = "groupWeek";
            this.groupWeek.Size = new Size(690, 270);
            this.groupWeek.Tag = "LB_WEEKLY_SCHEDULE";
            this.groupWeek.Text = "Weekly Schedule";
            this.groupWeek.TextFont = oFont;
            // 
            // lbProfile
            // 
            this.lbProfile.BackColor = oBack;
            this.lbProfile.ForeColor = Color.White;
            this.lbProfile.Location = new Point(10, 28);
            this.lbProfile.Name = "lbProfile";
            this.lbProfile.Size = new Size(120, 22);
            this.lbProfile.Tag = "LB_PROFILE";
            this.lbProfile.Text = "Profile:";
            // 
            // comboProfile
            // 
            this.comboProfile.Location = new Point(135, 26);
            this.comboProfile.Name = "comboProfile";
            this.comboProfile.Size = new Size(250, 24);
            this.comboProfile.SelectedIndexChanged += new SimpleEventHandler(this.comboProfile_SelectedIndexChanged);
            // 
            // panelProfileColor
            // 
            this.panelProfileColor.Location = new Point(392, 28);
            this.panelProfileColor.Name = "panelProfileColor";
            this.panelProfileColor.Size = new Size(20, 20);
            // 
            // panelGrid
            // 
            this.panelGrid.Location = new Point(8, 60);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new Size(DAY_LABEL_WIDTH + 24 * CELL_WIDTH + 1, HOUR_LABEL_HEIGHT + 7 * CELL_HEIGHT + 1);
            this.panelGrid.Paint += new PaintEventHandler(this.panelGrid_Paint);
            this.panelGrid.MouseDown += new MouseEventHandler(this.panelGrid_MouseDown);
            this.panelGrid.MouseMove += new MouseEventHandler(this.panelGrid_MouseMove);
            this.panelGrid.MouseUp += new MouseEventHandler(this.panelGrid_MouseUp);
            // 
            // groupSpecialDays
            // 
            this.groupSpecialDays.BackColor = oBack;
            this.groupSpecialDays.ForeColor = Color.White;
            this.groupSpecialDays.Controls.Add(this.listSpecialDays);
            this.groupSpecialDays.Controls.Add(this.dateSpecialDay);
            this.groupSpecialDays.Controls.Add(this.BtnAddDay);
            this.groupSpecialDays.Controls.Add(this.BtnDeleteDay);
            this.groupSpecialDays.Location = new Point(702, 112);
            this.groupSpecialDays.Name = "groupSpecialDays";
            this.groupSpecialDays.Size = new Size(230, 420);
            this.groupSpecialDays.Tag = "LB_SPECIAL_DAYS";
            this.groupSpecialDays.Text = "Special Days";
            this.groupSpecialDays.TextFont = oFont;
            // 
            // listSpecialDays
            // 
            this.listSpecialDays.Location = new Point(8, 26);
            this.listSpecialDays.Name = "listSpecialDays";
            this.listSpecialDays.Size = new Size(214, 260);
            // 
            // dateSpecialDay
            // 
            this.dateSpecialDay.Location = new Point(8, 294);
            this.dateSpecialDay.Name = "dateSpecialDay";
            this.dateSpecialDay.Size = new Size(214, 24);
            // 
            // BtnAddDay
            // 
            this.BtnAddDay.BackColor = Color.FromArgb(115, 115, 115);
            this.BtnAddDay.ForeColor = Color.FromArgb(224, 224, 224);
            this.BtnAddDay.Location = new Point(8, 326);
            this.BtnAddDay.Name = "BtnAddDay";
            this.BtnAddDay.Size = new Size(104, 34);
            this.BtnAddDay.Tag = "BTN_ADD";
            this.BtnAddDay.Text = "Add";
            this.BtnAddDay.TextFont = oBold;
            this.BtnAddDay.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnAddDay_ButtonClick);
            // 
            // BtnDeleteDay
            // 
            this.BtnDeleteDay.BackColor = Color.FromArgb(115, 115, 115);
            this.BtnDeleteDay.ForeColor = Color.FromArgb(224, 224, 224);
            this.BtnDeleteDay.Location = new Point(118, 326);
            this.BtnDeleteDay.Name = "BtnDeleteDay";
            this.BtnDeleteDay.Size = new Size(104, 34);
            this.BtnDeleteDay.Tag = "BTN_DELETE";
            this.BtnDeleteDay.Text = "Delete";
            this.BtnDeleteDay.TextFont = oBold;
            this.BtnDeleteDay.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnDeleteDay_ButtonClick);
            // 
            // BtnDuplicate
            // 
            this.BtnDuplicate.BackColor = Color.FromArgb(115, 115, 115);
            this.BtnDuplicate.ForeColor = Color.FromArgb(224, 224, 224);
            this.BtnDuplicate.Location = new Point(6, 392);
            this.BtnDuplicate.Name = "BtnDuplicate";
            this.BtnDuplicate.Size = new Size(220, 38);
            this.BtnDuplicate.Tag = "BTN_DUPLICATE";
            this.BtnDuplicate.Text = "Copy to All Cameras";
            this.BtnDuplicate.TextFont = oBold;
            this.BtnDuplicate.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnDuplicate_ButtonClick);
            // 
            // BtnAccept
            // 
            this.BtnAccept.BackColor = Color.FromArgb(115, 115, 115);
            this.BtnAccept.ForeColor = Color.FromArgb(224, 224, 224);
            this.BtnAccept.Location = new Point(746, 542);
            this.BtnAccept.Name = "BtnAccept";
            this.BtnAccept.Size = new Size(90, 38);
            this.BtnAccept.Tag = "BTN_ACCEPT";
            this.BtnAccept.Text = "Accept";
            this.BtnAccept.TextFont = oBold;
            this.BtnAccept.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnAccept_ButtonClick);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = Color.FromArgb(115, 115, 115);
            this.BtnCancel.ForeColor = Color.FromArgb(224, 224, 224);
            this.BtnCancel.Location = new Point(842, 542);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new Size(90, 38);
            this.BtnCancel.Tag = "BTN_CANCEL";
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.TextFont = oBold;
            this.BtnCancel.ButtonClick += new VstButtonV03.ButtonClickHandler(this.BtnCancel_ButtonClick);
            // 
            // ScheduleDlg
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = oBack;
            this.ForeColor = Color.White;
            this.Controls.Add(this.configCameraSelector1);
            this.Controls.Add(this.groupWeek);
            this.Controls.Add(this.groupSpecialDays);
            this.Controls.Add(this.BtnDuplicate);
            this.Controls.Add(this.BtnAccept);
            this.Controls.Add(this.BtnCancel);
            this.Font = oFont;
            this.Name = "ScheduleDlg";
            this.Size = new Size(938, 585);
            this.groupWeek.ResumeLayout(false);
            this.groupSpecialDays.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
