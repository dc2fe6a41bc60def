/*
 * Provides helpers for the dialog layer and a reader for INI caption files. GlobalTools holds
 * stateless helpers: integer parsing, clamping, and a two-way mapping between a minimum-presence
 * index and seconds. CIniFileTools keeps one folder and one file name and reads values through the
 * Win32 GetPrivateProfileString call. It uses those values to replace the captions of controls and
 * context-menu items whose Tag holds a key, and to fill its weekday and month tables. COemGlobal
 * builds a CIniFileTools for Captions\Global.ini under a given folder and passes the resulting
 * captions to MsgBox.Init and PasswordBox.Init. SetPath and SetFileName (or SetNewPathAndFileName)
 * must run before any read; while either is empty, every read returns its default without touching
 * the disk.
 */
using System;
using System.Windows.Forms;
using GalraRo;
using System.Globalization;
using VstButtonV01 = GalraRo.DorrezoButtonV01;

namespace VstTools
{
    /// <summary>
    /// Stateless static helpers, so they can be called from any thread or form without setup.
    /// </summary>
    public class GlobalTools
    {
        public const int MAX_CAM = 32;

        /// <summary>
        /// Cell kinds and alignments of the alarm grids (the _CONTROL and _ALIGNMENT values of
        /// BriveVan.aofc and aovc).
        /// </summary>
        public const int CONTROL_LABEL = 1;
        public const int CONTROL_COMBOBOX = 2;
        public const int CONTROL_CHECKBOX = 3;
        public const int CONTROL_CHECKLIST = 5;
        public const int GRID_ALIGNMENT_LEFT = 0;
        public const int GRID_ALIGNMENT_CENTER = 1;

        /// <summary>
        /// Returns the parsed value, or 0 when the text is null, empty, not an integer or outside
        /// the Int32 range, so a failed parse cannot be told apart from a real "0". Int32.TryParse
        /// uses the current culture and accepts surrounding whitespace and a leading sign.
        /// </summary>
        public static int StringToInt(string sString)
        {
            int nVal;

            if (Int32.TryParse(sString, out nVal))
                return nVal;
            else
                return 0;
        }

        public static int StringToInt(string sString, int nMinVal, int nMaxVal, int nDefaultVal)
        {
            // TryParse always overwrites nVal (with 0 on failure), so this starting value is lost;
            // that is why the failure branch returns nDefaultVal itself.
            int nVal = nDefaultVal;

            if (Int32.TryParse(sString, out nVal))
            {
                // The minimum is applied first and the maximum last, so if nMinVal is greater than
                // nMaxVal the maximum wins: "7" with min 10 and max 5 becomes 10 and then 5.
                // Example with sane bounds: "150", 0, 100, default 50 gives 100, while "abc" gives
                // 50, which is not clamped.
                if (nVal < nMinVal)
                    nVal = nMinVal;

                if (nVal > nMaxVal)
                    nVal = nMaxVal;

                return nVal;
            }
            else
                return nDefaultVal;
        }

        /// <summary>
        /// Returns value limited to [min, max] by IComparable&lt;T&gt;; value must not be null for
        /// reference types because CompareTo is called on it. Example: Clamp(12, 0, 10) gives 10
        /// and Clamp(-3, 0, 10) gives 0.
        /// </summary>
        public static T Clamp<T>(T value, T min, T max) where T : IComparable<T>
        {
            T result = value;

            if (value.CompareTo(max) > 0)
                result = max;

            if (value.CompareTo(min) < 0)
                result = min;

            // This second test on result covers a min greater than max: value 20, min 10, max 5
            // first becomes 5, then 5 < 10 gives 10, so here the minimum wins, unlike the clamped
            // StringToInt.
            if (result.CompareTo(min) < 0)
                result = min;

            return result;
        }

        // conversion de l'index en durée en seconde
        public static int MinPresenceIdxToSec(int nIdx)
        {
            // Indexes 1 to 10 map to the same number of seconds, and each index above 10 adds 5
            // seconds: 11 gives 15 s, 12 gives 20 s and 20 gives 60 s. Zero or negative means the
            // default, 0. There is no upper cap here, so 30 gives 110.
            if (nIdx <= 0)
                return 0;       // Défaut

            if (nIdx <= 10)
                return nIdx;

            return (nIdx - 10) * 5 + 10;  // [ 15 s à 1 min ]
        }

        // conversion de la durée en seconde en index
        public static int MinPresenceSecToIdx(int nSec)
        {
            // Inverse of MinPresenceIdxToSec. Seconds are capped at 60 (index 20), and integer
            // division rounds in-between values down: 17 s gives (7 / 5) + 10 = 11, which maps
            // back to 15 s, and 12 s gives 10, which maps back to 10 s.
            if (nSec <= 0)
                return 0;       // Défaut

            if (nSec > 60)
                nSec = 60;

            if (nSec <= 10)
                return nSec;

            return (nSec -10) / 5 + 10;  // [ 15 s à 1 min ]
        }
    }

    /// <summary>
    /// Holds the INI location shared by every read, plus the calendar tables that
    /// ReadCalendarStrings fills. Instances are independent; each one reads only its own path and
    /// file.
    /// </summary>
    public class CIniFileTools
    {
        /// <summary>
        /// Both stay empty until set; ReadInternal treats an empty path or file name as "no file"
        /// and returns the caller's default.
        /// </summary>
        private string m_sPath = "";
        private string m_sFileName = "";

        /// <summary>
        /// False until ReadCalendarStrings runs; only that method sets it.
        /// </summary>
        private bool m_bFrenchMonthNames;

        /// <summary>
        /// The four tables stay null until ReadCalendarStrings allocates them; while null, each
        /// getter falls back to the current culture's names.
        /// </summary>
        private string[] m_sShortWeekday = null;
        private string[] m_sLongWeekday = null;
        private string[] m_sShortMonth = null;
        private string[] m_sLongMonth = null;

        // ------------------------------------------------------------------------------------------
        //  Chemin d'accès aux fichiers ressources et éléments sélectionnés
        [ System.Runtime.InteropServices.DllImport( "KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringW", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall )]
        private static extern int GetPrivateProfileString ( String lpAppName, 
                                                            String lpKeyName, 
                                                            String lpDefault,
                                                            String lpReturnString, 
                                                            int nSize, 
                                                            String lpFilename ) ;

        /// <summary>
        /// Stores the path exactly as given, without adding a separator; ReadInternal adds the
        /// trailing backslash when it builds the full file name.
        /// </summary>
        public void SetPath(ref string sPath)
        {
            m_sPath = sPath;
        }

        /// <summary>
        /// Joins the base and sub folders and ends the result with a backslash. Example: "C:\App"
        /// and "Captions" give "C:\App\Captions\". A null or empty base returns at once and keeps
        /// the previous path.
        /// </summary>
        public void SetPath(string sBasePath, string sSubPath)
        {
            if ((sBasePath == null) || (sBasePath.Length <= 0))
                return;

            m_sPath = sBasePath;

            // Only the last character of each part is checked. With the "\Captions\" passed by
            // COemGlobal, the sub part ends in a backslash, so none is inserted and "C:\App"
            // becomes "C:\App\Captions\".
            if ((m_sPath[m_sPath.Length - 1] != '\\') &&(sSubPath[sSubPath.Length - 1] != '\\'))
                m_sPath += "\\";

            m_sPath += sSubPath;
            
            if (m_sPath[m_sPath.Length - 1] != '\\')
                m_sPath += "\\";
        }

        public void SetFileName(string sFileName)
        {
            m_sFileName = sFileName;
        }

        /// <summary>
        /// Applies the new location and reports whether the path or the file name differs from the
        /// values held before the call; false means both were already the same.
        /// </summary>
        public bool SetNewPathAndFileName(string sBasePath, string sSubPath, string sFileName)
        {
            // Snapshot taken before the setters overwrite the fields, so the comparison below can
            // detect a change.
            string sIniPath = m_sPath;
            string sIniFilename = m_sFileName;

            SetPath(sBasePath, sSubPath);
            SetFileName(sFileName);

            if (sIniPath != m_sPath)
                return true;

            if (sIniFilename != m_sFileName)
                return true;

            return false;   // Identiques à la valeur que l'on demande
        }

        // ------------------------------------------------------------------------------------------

        public string Read(string oSection,string oKeyName,string oDefaultValue)
        {
            // The fields are passed by reference only to match the ReadInternal signature;
            // ReadInternal does not assign them. The default is returned when no file is set, the
            // key is missing or its value is empty.
            return ReadInternal(ref oSection,ref oKeyName,ref oDefaultValue, ref m_sPath, ref m_sFileName) ;
        }

        /// <summary>
        /// Walks a control collection and replaces each tagged caption with the INI text for the
        /// key in its Tag. When the collection belongs to a Form, the form's own caption is done
        /// first. Child collections are entered only for Panel and GroupBox, so controls inside
        /// other containers are not visited.
        /// </summary>
        public void LoadOemStringsFromTag(Control.ControlCollection controls)
        {
            // --- Init caption ---
            if (controls.Owner is Form)
                LoadOemControlLabel(controls.Owner, ref m_sPath, ref m_sFileName);

            // --- Init samples ---
            foreach (Control ctrl in controls)
            {
                if (ctrl.Controls.Count > 0)
                {
                    if ((ctrl is Panel) || (ctrl is GroupBox))
                        LoadOemStringsFromTag(ctrl.Controls);
                }
                
                // LoadOemControlMultiLabel runs only when LoadOemControlLabel returns false,
                // meaning the Tag is null or empty. A ConfigurableList with its own non-empty Tag
                // therefore gets its Text replaced, but its button captions are left unchanged.
                if (!LoadOemControlLabel(ctrl,ref m_sPath,ref m_sFileName))
                    LoadOemControlMultiLabel(ctrl,ref m_sPath,ref m_sFileName) ;
            }
        }

        //
        //  Appliquer les chaines OEM associées aux contrôles
        //
        private bool LoadOemControlLabel(Control oCtrl, ref string oIniPath, ref string oIniFilename)
        {
            // Returns false only when the Tag is null or converts to an empty string. Otherwise it
            // returns true, even for control types not listed below, whose text is left untouched.
            string sOemRes;

            if (oCtrl.Tag == null)
                return false;

            sOemRes = oCtrl.Tag.ToString();

            if ((sOemRes == ""))
                return false;

            // The type tests run in order and the first match wins, so a class that derives from a
            // type tested earlier is handled by that earlier branch. The current text is passed as
            // the default, so a missing key keeps the designer text.
            if (oCtrl is Label)
            {
                Label lb = oCtrl as Label;
                string sText = lb.Text;

                lb.Text = ReadOemFromIni(ref sOemRes, ref sText, ref oIniPath, ref oIniFilename);
            }
            else if (oCtrl is VstLabelV01)
            {
                VstLabelV01 lb = oCtrl as VstLabelV01;
                string sText = lb.Text;

                lb.Text = ReadOemFromIni(ref sOemRes, ref sText, ref oIniPath, ref oIniFilename);
            }
            else if (oCtrl is VstLabelV02)
            {
                VstLabelV02 lb = oCtrl as VstLabelV02;
                string sText = lb.Text;

                lb.Text = ReadOemFromIni(ref sOemRes, ref sText, ref oIniPath, ref oIniFilename);
            }
            else if (oCtrl is CheckBox)
            {
                CheckBox cb = oCtrl as CheckBox;
                string sText = cb.Text;

                cb.Text = ReadOemFromIni(ref sOemRes, ref sText, ref oIniPath, ref oIniFilename);
            }
            else if (oCtrl is VstCheckBoxV01)
            {
                VstCheckBoxV01 cb = oCtrl as VstCheckBoxV01;
                string sText = cb.Text;

                cb.Text = ReadOemFromIni(ref sOemRes, ref sText, ref oIniPath, ref oIniFilename);
            }
            else if (oCtrl is RadioButton)
            {
                RadioButton rb = oCtrl as RadioButton;
                string sText = rb.Text;

                rb.Text = ReadOemFromIni(ref sOemRes, ref sText, ref oIniPath, ref oIniFilename);
            }
            else if (oCtrl is VstRadioButtonV01)
            {
                VstRadioButtonV01 rb = oCtrl as VstRadioButtonV01;
                string sText = rb.Text;

                rb.Text = ReadOemFromIni(ref sOemRes, ref sText, ref oIniPath, ref oIniFilename);
            }
            else if (oCtrl is VstButtonV01)
            {
                // This button type takes its caption through TextLabel, not Text.
                VstButtonV01 b = oCtrl as VstButtonV01;
                string sText = b.TextLabel;

                b.TextLabel = ReadOemFromIni(ref sOemRes, ref sText, ref oIniPath, ref oIniFilename);
            }
            else if (oCtrl is VstButtonV03)
            {
                VstButtonV03 b = oCtrl as VstButtonV03;
                string sText = b.Text;

                b.Text = ReadOemFromIni(ref sOemRes, ref sText, ref oIniPath, ref oIniFilename);
            }
            else if (oCtrl is GroupBox)
            {
                GroupBox lb = oCtrl as GroupBox;
                string sText = lb.Text;

                lb.Text = ReadOemFromIni(ref sOemRes, ref sText, ref oIniPath, ref oIniFilename);
            }
            else if (oCtrl is Form)
            {
                // Reached for the owner form from LoadOemStringsFromTag, which calls this method
                // with the form itself.
                Form f = oCtrl as Form;
                string sText = f.Text;

                f.Text = ReadOemFromIni(ref sOemRes, ref sText, ref oIniPath, ref oIniFilename);
            }
            else if (oCtrl is GalraRo.ConfigurableList)
            {
                ConfigurableList cb = oCtrl as ConfigurableList;
                string sText = cb.Text;

                cb.Text = ReadOemFromIni(ref sOemRes, ref sText, ref oIniPath, ref oIniFilename);
            }
            else if (oCtrl is DialogInterface.HeaderBeam)
            {
                DialogInterface.HeaderBeam hb = oCtrl as DialogInterface.HeaderBeam;
                string sText = hb.Text;

                hb.Text = ReadOemFromIni(ref sOemRes, ref sText, ref oIniPath, ref oIniFilename);
            }
            else if (oCtrl is DialogInterface.ConfigCameraSelector)
            {
                DialogInterface.ConfigCameraSelector hb = oCtrl as DialogInterface.ConfigCameraSelector;
                string sText = hb.Text;

                hb.Text = ReadOemFromIni(ref sOemRes, ref sText, ref oIniPath, ref oIniFilename);
            }

            return true;
        }

        //
        //  Appliquer les chaines OEM associées aux items du menu contextuel
        //
        public void LoadOemContextMenuStrip(ContextMenuStrip oComponent)
        {
            // Only the top-level Items are processed; items nested in drop-down submenus are not
            // visited. An empty result is not written, so an item keeps its text when both the INI
            // value and its current text are empty.
            string sOemRes;
            string sOenValue;

            // The count is read once before the loop; the loop only changes item text, so the
            // count cannot change during it.
            for (int nSlot = 0, nMax = oComponent.Items.Count; nSlot < nMax; ++nSlot)
            {
                if (oComponent.Items[nSlot].Tag != null)
                {
                    sOemRes = oComponent.Items[nSlot].Tag.ToString();
                    if (sOemRes != "")
                    {
                        sOenValue = oComponent.Items[nSlot].Text;
                        sOenValue = ReadOemFromIni(ref sOemRes, ref sOenValue, ref m_sPath, ref m_sFileName);

                        if (sOenValue != "")
                            oComponent.Items[nSlot].Text = sOenValue;
                    }
                }
            }
        }
        //
        //  Appliquer les chaines OEM associées aux Multi-Labels
        //
        private bool LoadOemControlMultiLabel(Control oCtrl, ref string oIniPath, ref string oIniFilename)
        {
            // Handles the five button captions of a ConfigurableList, each through its own Tag and
            // Text pair; an empty or null tag leaves that button alone. Returns true for every
            // ConfigurableList, even one with no button tags set.
            string sOemRes;

            if (oCtrl is ConfigurableList)
            {
                ConfigurableList cs = oCtrl as ConfigurableList;

                if (cs.TagBtnAdd != null)
                {
                    sOemRes = cs.TagBtnAdd.ToString();
                    if (sOemRes != "")
                    {
                        string sText = cs.TextBtnAdd;
                        cs.TextBtnAdd = ReadOemFromIni(ref sOemRes, ref sText, ref oIniPath, ref oIniFilename);
                    }
                }

                if (cs.TagBtnModify != null)
                {
                    sOemRes = cs.TagBtnModify.ToString();
                    if (sOemRes != "")
                    {
                        string sText = cs.TextBtnModify;
                        cs.TextBtnModify = ReadOemFromIni(ref sOemRes, ref sText, ref oIniPath, ref oIniFilename);
                    }
                }

                if (cs.TagBtnDelete != null)
                {
                    sOemRes = cs.TagBtnDelete.ToString();
                    if (sOemRes != "")
                    {
                        string sText = cs.TextBtnDelete;
                        cs.TextBtnDelete = ReadOemFromIni(ref sOemRes, ref sText, ref oIniPath, ref oIniFilename);
                    }
                }

                if (cs.TagBtnCustom1 != null)
                {
                    sOemRes = cs.TagBtnCustom1.ToString();
                    if (sOemRes != "")
                    {
                        string sText = cs.TextBtnCustom1;
                        cs.TextBtnCustom1 = ReadOemFromIni(ref sOemRes, ref sText, ref oIniPath, ref oIniFilename);
                    }
                }

                if (cs.TagBtnCustom2 != null)
                {
                    sOemRes = cs.TagBtnCustom2.ToString();
                    if (sOemRes != "")
                    {
                        string sText = cs.TextBtnCustom2;
                        cs.TextBtnCustom2 = ReadOemFromIni(ref sOemRes, ref sText, ref oIniPath, ref oIniFilename);
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Picks the INI section from the key text before the first underscore: "LB_TITLE" reads
        /// LABELS, "BTN_OK" reads BUTTONS and "MSG_X" reads MESSAGES, always using the full key as
        /// the key name. A key with no underscore gives itself as the prefix and so follows the
        /// search path below.
        /// </summary>
        private string ReadOemFromIni(ref string oKeyName, ref string oDefaultValue, ref string oIniPath, ref string oIniFilename)
        {
            string sReadValue = "";
            string sKeyName = oKeyName.Split('_')[0];

            if(sKeyName =="LB")
                sReadValue = ReadInternal("LABELS", ref oKeyName, ref oDefaultValue, ref oIniPath, ref oIniFilename);
            else if (sKeyName == "BTN")
                sReadValue = ReadInternal("BUTTONS", ref oKeyName, ref oDefaultValue, ref oIniPath, ref oIniFilename);
            else if (sKeyName == "MSG")
                sReadValue = ReadInternal("MESSAGES", ref oKeyName, ref oDefaultValue, ref oIniPath, ref oIniFilename);
            else
            {
                // For an unknown prefix, LABELS, BUTTONS and MESSAGES are tried in that order with
                // an empty default, so "" means "not found here" and the next section is tried.
                // The control's current text is used only after all three miss, or when no file is
                // set.
                sReadValue = ReadInternal("LABELS", ref oKeyName, ref sReadValue, ref oIniPath, ref oIniFilename);
                if (sReadValue == "")
                {
                    sReadValue = ReadInternal("BUTTONS", ref oKeyName, ref sReadValue, ref oIniPath, ref oIniFilename);
                    if (sReadValue == "")
                    {
                        sReadValue = ReadInternal("MESSAGES", ref oKeyName, ref sReadValue, ref oIniPath, ref oIniFilename);
                        if (sReadValue == "")
                            sReadValue = oDefaultValue;
                    }
                }
            }

            return sReadValue;
        }

        //
        // Fonctions internes
        //
        private string ReadInternal(ref string oSection, ref string oKeyName, ref string oDefaultValue, ref string oPath, ref string oFileName)
        {
            // With no folder or no file name, the default is returned without calling the API.
            string sReadValue = "";
            string sPath_FileName = "";

            if (oPath == "")
            {    
                sReadValue = oDefaultValue;
            }
            else if(oFileName =="")
            {
                sReadValue = oDefaultValue;
            }
            else
            {
                sPath_FileName = oPath;
    
                // Adds the separator that SetPath(ref string) may leave off.
                if (!sPath_FileName.EndsWith("\\"))
                        sPath_FileName += "\\";

                sPath_FileName += oFileName;
    
                // The call reads at most 2048 characters including the terminating null, so longer
                // values come back truncated to 2047. The text up to the first null character is
                // taken as the value.
                string charBuffer = new string(' ', 2048);
                long lBytesRead = GetPrivateProfileString ( oSection,
                                                                oKeyName,
                                                                null,
                                                                charBuffer,
                                                                2048,
                                                                sPath_FileName);
                sReadValue = charBuffer.Split('\0')[0];

                // The API returns the number of characters copied. Zero is returned both for a
                // missing key and for a key with an empty value, so both cases yield the caller's
                // default.
                if (lBytesRead == 0)
                    sReadValue = oDefaultValue;
            }
            return sReadValue;
        }

        private string ReadInternal(string oSection, ref string oKeyName, ref string oDefaultValue, ref string oPath, ref string oFileName)
        {
            // Overload that takes the section by value so literals such as "LABELS" can be passed;
            // the ref on the local parameter has no effect on the caller.
            return ReadInternal(ref oSection, ref oKeyName, ref oDefaultValue, ref oPath, ref oFileName);
        }

        // ------------------------------------------------------------------------------------------
        // Ajout pour interface HOST
        public void ReadCalendarStrings()
        {
            // The arrays are allocated once and refilled on every call, so calling again after a
            // path change reloads the names into the same arrays.
            if (m_sShortWeekday == null)
                m_sShortWeekday = new string[7];

            if (m_sLongWeekday == null)
                m_sLongWeekday = new string[7];

            if (m_sLongMonth == null)
                m_sLongMonth = new string[12];

            if (m_sShortMonth == null)
                m_sShortMonth = new string[12];

            // Weekday index 0 is Sunday, following the DayOfWeek enum, and each entry defaults to
            // the current culture's name when the key is missing or no file is set.
            m_sShortWeekday[0] = Read("LABELS", "LB_SHORT_WEEKDAY0", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(DayOfWeek.Sunday));
            m_sShortWeekday[1] = Read("LABELS", "LB_SHORT_WEEKDAY1", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(DayOfWeek.Monday));
            m_sShortWeekday[2] = Read("LABELS", "LB_SHORT_WEEKDAY2", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(DayOfWeek.Tuesday));
            m_sShortWeekday[3] = Read("LABELS", "LB_SHORT_WEEKDAY3", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(DayOfWeek.Wednesday));
            m_sShortWeekday[4] = Read("LABELS", "LB_SHORT_WEEKDAY4", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(DayOfWeek.Thursday));
            m_sShortWeekday[5] = Read("LABELS", "LB_SHORT_WEEKDAY5", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(DayOfWeek.Friday));
            m_sShortWeekday[6] = Read("LABELS", "LB_SHORT_WEEKDAY6", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(DayOfWeek.Saturday));
            
            m_sLongWeekday[0] = Read("LABELS", "LB_LONG_WEEKDAY0", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DayOfWeek.Sunday));
            m_sLongWeekday[1] = Read("LABELS", "LB_LONG_WEEKDAY1", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DayOfWeek.Monday));
            m_sLongWeekday[2] = Read("LABELS", "LB_LONG_WEEKDAY2", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DayOfWeek.Tuesday));
            m_sLongWeekday[3] = Read("LABELS", "LB_LONG_WEEKDAY3", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DayOfWeek.Wednesday));
            m_sLongWeekday[4] = Read("LABELS", "LB_LONG_WEEKDAY4", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DayOfWeek.Thursday));
            m_sLongWeekday[5] = Read("LABELS", "LB_LONG_WEEKDAY5", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DayOfWeek.Friday));
            m_sLongWeekday[6] = Read("LABELS", "LB_LONG_WEEKDAY6", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(DayOfWeek.Saturday));
            
            // The month tables are zero-based (index 0 is January), while the culture API is
            // one-based, hence the +1 offset in each default.
            m_sLongMonth[0] = Read("LABELS", "LB_LONG_MONTH0", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(1));
            m_sLongMonth[1] = Read("LABELS", "LB_LONG_MONTH1", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(2));
            m_sLongMonth[2] = Read("LABELS", "LB_LONG_MONTH2", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(3));
            m_sLongMonth[3] = Read("LABELS", "LB_LONG_MONTH3", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(4));
            m_sLongMonth[4] = Read("LABELS", "LB_LONG_MONTH4", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(5));
            m_sLongMonth[5] = Read("LABELS", "LB_LONG_MONTH5", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(6));
            m_sLongMonth[6] = Read("LABELS", "LB_LONG_MONTH6", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(7));
            m_sLongMonth[7] = Read("LABELS", "LB_LONG_MONTH7", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(8));
            m_sLongMonth[8] = Read("LABELS", "LB_LONG_MONTH8", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(9));
            m_sLongMonth[9] = Read("LABELS", "LB_LONG_MONTH9", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(10));
            m_sLongMonth[10] = Read("LABELS", "LB_LONG_MONTH10", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(11));
            m_sLongMonth[11] = Read("LABELS", "LB_LONG_MONTH11", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(12));
           
            m_sShortMonth[0] = Read("LABELS", "LB_SHORT_MONTH0", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(1));
            m_sShortMonth[1] = Read("LABELS", "LB_SHORT_MONTH1", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(2));
            m_sShortMonth[2] = Read("LABELS", "LB_SHORT_MONTH2", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(3));
            m_sShortMonth[3] = Read("LABELS", "LB_SHORT_MONTH3", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(4));
            m_sShortMonth[4] = Read("LABELS", "LB_SHORT_MONTH4", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(5));
            m_sShortMonth[5] = Read("LABELS", "LB_SHORT_MONTH5", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(6));
            m_sShortMonth[6] = Read("LABELS", "LB_SHORT_MONTH6", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(7));
            m_sShortMonth[7] = Read("LABELS", "LB_SHORT_MONTH7", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(8));
            m_sShortMonth[8] = Read("LABELS", "LB_SHORT_MONTH8", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(9));
            m_sShortMonth[9] = Read("LABELS", "LB_SHORT_MONTH9", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(10));
            m_sShortMonth[10] = Read("LABELS", "LB_SHORT_MONTH10", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(11));
            m_sShortMonth[11] = Read("LABELS", "LB_SHORT_MONTH11", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(12));


            // Index 1 holds February's short name, which ends up here either from the INI file or
            // from the culture default.
            string monthAbbrv = m_sShortMonth[1];

            // Hack à cause du caractère accentué "é" de "fev" qui est supprimé par VS2010
            m_bFrenchMonthNames = false;

            // The length test keeps Substring from throwing on names shorter than three
            // characters. The lowering uses the current culture, so "Fév" and "FÉV" also match.
            if (monthAbbrv.Length >= 3)
                m_bFrenchMonthNames = (monthAbbrv.Substring(0, 3).ToLower() == "fév");
        }

        /// <summary>
        /// nIdx runs from 0 (Sunday) to 6 on both paths. A value outside that range fails on the
        /// array index once the tables are loaded, or in the culture API before that.
        /// </summary>
        public string GetShortWeekday(int nIdx)
        {
            if (m_sShortWeekday != null)
                return m_sShortWeekday[nIdx];

            return CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName((DayOfWeek)nIdx);
        }

        public string GetLongWeekday(int nIdx)
        {
            if (m_sLongWeekday != null)
                return m_sLongWeekday[nIdx];

            return CultureInfo.CurrentCulture.DateTimeFormat.GetDayName((DayOfWeek)nIdx);
        }

        /// <summary>
        /// nIdx is zero-based (0 to 11); the culture fallback adds 1 because GetMonthName expects 1
        /// to 12.
        /// </summary>
        public string GetLongMonthName(int nIdx)
        {
            if (m_sLongMonth != null)
                return m_sLongMonth[nIdx];

            return CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(nIdx + 1);
        }

        public string GetShortMonthName(int nIdx)
        {
            if (m_sShortMonth != null)
                return m_sShortMonth[nIdx];

            return CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(nIdx + 1);
        }

        /// <summary>
        /// Reflects the last ReadCalendarStrings call and stays false if that method was never
        /// called.
        /// </summary>
        public bool FrenchMonthNames()
        {
            return m_bFrenchMonthNames;
        }
    };

    /////////////////////////////////////////////////////////////////////////////
    // Utilitaire de chargement global de certains labels/infos OEM
    public class COemGlobal
    {
        //
        //  Chargement et application des chaines OEM spécifiques des msg box
        //
        public static void Load(string oPath)
        {
            // English captions used when no file location is set or a key is missing.
            string YesCaption = "Yes";
            string NoCaption = "No";
            string OkCaption = "OK";
            string CancelCaption = "Cancel";

            string PasswordFormCaption = "Password Required";
            string PasswordLabelCaption = "Password";
            string PasswordInvalidText = "The specified password is invalid.";

            // A new instance is created on each call, so its path and file name start empty.
            // SetNewPathAndFileName therefore returns true because the file name changes to
            // "Global.ini". With a null or empty oPath, the path stays empty and every Read
            // returns its English default.
            CIniFileTools IniFileTools = new CIniFileTools();

            if (IniFileTools.SetNewPathAndFileName(oPath, @"\Captions\", "Global.ini"))
            {
                YesCaption = IniFileTools.Read("BUTTONS", "BTN_YES", "Yes");
                // Each key is read from the section matching its prefix, so the BTN_ keys come
                // from BUTTONS and the LB_ keys from LABELS.
                NoCaption = IniFileTools.Read("BUTTONS", "BTN_NO", "No"); ;
                OkCaption = IniFileTools.Read("BUTTONS", "BTN_OK", "OK"); ;
                CancelCaption = IniFileTools.Read("BUTTONS", "BTN_CANCEL", "Cancel"); ;

                PasswordFormCaption = IniFileTools.Read("LABELS", "LB_PASSWORD_REQUIRED", "Password Required");
                PasswordLabelCaption = IniFileTools.Read("LABELS", "LB_PASSWORD", "Password");
                PasswordInvalidText = IniFileTools.Read("LABELS", "LB_PASSWORD_REFUSED", "The specified password is invalid.");
            }

            // Runs on every call, so both boxes receive captions even when nothing was read. The
            // OK caption is shared by MsgBox and PasswordBox.
            MsgBox.Init(YesCaption, NoCaption, OkCaption);
            PasswordBox.Init(OkCaption, CancelCaption, PasswordFormCaption, PasswordLabelCaption, PasswordInvalidText);
        }
    }
}
