// The other DialogInterface pages and forms, each shown and driven as a user would: the values the
// host pushes in come back on Accept, and the events the host listens to are raised.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DialogInterface;
using GalraRo;
using Tests.Common;
using Xunit;

namespace DialogInterface.Tests
{
    /// <summary>
    /// Each helper drives a dialog through its real controls, with the clicks and keys a user would
    /// give, so the dialogs' own handlers run instead of the tests setting values directly. The
    /// grid helpers address a cell by line and cell index, both zero-based.
    /// </summary>
    public static class Drive
    {
        /// <summary>The control a user sees in a cell of a VstGridV01 (label, check box, combo, text box).</summary>
        public static Control Cell(VstGridV01 g, int nLine, int nCell)
        {
            // The grid object holds its lines in a list named m_oList, and each line holds its
            // cells in a list of the same name. Both are indexed directly, so a line or cell
            // number past the end throws here instead of returning null.
            object oLine = Ui.Field<IList>(g, "m_oList")[nLine];
            object oCell = Ui.Field<IList>(oLine, "m_oList")[nCell];
            // The cell's m_oControl is returned as is. Callers search inside it (TypeEnter looks
            // for a TextBox child) or read its Text, as the alarm settings test does for the B1:
            // label.
            return Ui.Field<Control>(oCell, "m_oControl");
        }

        /// <summary>Clicks the first cell of a line, which selects it.</summary>
        public static void Select(VstGridV01 g, int nLine)
        {
            // Only cell 0 is clicked, so selecting a line does not land on an editable cell of
            // another column. The later button clicks in each test act on the line chosen here.
            Ui.Click(Cell(g, nLine, 0));
            Ui.DoEvents();
        }

        /// <summary>Types into the open text editor of a cell and presses Enter.</summary>
        public static void TypeEnter(VstGridV01 g, int nLine, int nCell, string sText)
        {
            // The editor must already be open, because First throws InvalidOperationException when
            // the cell has no TextBox child. In the preset and pattern tests the line just added
            // by BtnAdd is typed into without a click, which works only because adding leaves that
            // editor open.
            TextBox oBox = Cell(g, nLine, nCell).Controls.OfType<TextBox>().First();
            oBox.Text = sText;
            Ui.Key(oBox, Keys.Enter);
        }

        /// <summary>Picks item nIndex in the combo of a cell with the keyboard; Enter closes an editor.</summary>
        public static void Pick(VstGridV01 g, int nLine, int nCell, int nIndex)
        {
            // The keyboard is used, not SelectedIndex, so the combo reports every step as a user's
            // keys would. With nIndex 3 the keys are Home, Down, Down, Down, Return, which lands
            // on item 3 from any starting item.
            Control c = Cell(g, nLine, nCell);
            Ui.Key(c, Keys.Home);
            for (int i = 0; i < nIndex; i++) Ui.Key(c, Keys.Down);
            Ui.Key(c, Keys.Return);
        }

        /// <summary>Clicks the check box in a cell.</summary>
        public static void Check(VstGridV01 g, int nLine, int nCell)
        {
            Tick(Cell(g, nLine, nCell));
        }

        /// <summary>Clicks camera button nIndex of a CameraSelector on the page.</summary>
        public static void Camera(Control oPage, int nIndex, string sSelector = "cameraSelector1")
        {
            // The selector is found by name inside the page. Pages with more than one selector
            // pass another name, as the bridge test does with cameraSelectorPtz.
            CameraSelector oSel = Ui.Find<CameraSelector>(oPage, sSelector);
            // MyControlArray is read as a list and indexed directly. In the recording test, index
            // 2 is the button whose press is recorded as Camera2, so button index and camera
            // number line up there.
            Control oBtn = (Control)((IList)Ui.Field<object>(oSel, "MyControlArray"))[nIndex];
            // The real screen pointer is moved over the button at the same offset as the click, so
            // any code that reads Cursor.Position during the click finds it inside the button.
            Cursor.Position = oBtn.PointToScreen(new System.Drawing.Point(5, 5));
            Ui.Click(oBtn, 5, 5);
            Ui.DoEvents();
        }

        /// <summary>The number of camera buttons the selector shows.</summary>
        public static int CameraButtons(Control oPage, string sSelector = "cameraSelector1")
        {
            // This is the same list Camera indexes. With SelectCameraCount(1, 2) the wizard panels
            // show three buttons, so valid indexes there are 0 to 2.
            return ((IList)Ui.Field<object>(Ui.Find<CameraSelector>(oPage, sSelector), "MyControlArray")).Count;
        }

        /// <summary>Clicks row nRow of a check-box DorrezoListBoxV01.</summary>
        public static void Row(DorrezoListBoxV01 oList, int nRow)
        {
            // The inner ListBox is driven, not the wrapper, because the row position is computed
            // from the inner box's ItemHeight.
            ListBox oBox = Ui.Field<ListBox>(oList, "m_oListBox");
            // Mono's ListBox raises MouseClick from its own mouse-up, as X11 delivers it.
            int y = oBox.ItemHeight * nRow + oBox.ItemHeight / 2;
            Ui.MouseDown(oBox, 5, y);
            Ui.MouseUp(oBox, 5, y);
        }

        /// <summary>Clicks the box of a VstCheckBoxV01 (or of the one inside a VstRadioButtonV01).</summary>
        public static void Tick(Control oCheck)
        {
            // Both the check box and the radio wrapper are searched for a child named pictureBox1,
            // so a control without one fails here. The click falls three pixels in from the
            // glyph's top-left corner.
            Control oGlyph = Ui.Find<Control>(oCheck, "pictureBox1");
            Cursor.Position = oGlyph.PointToScreen(new System.Drawing.Point(3, 3));
            Ui.Click(oGlyph, 3, 3);
            Ui.DoEvents();
        }
    }

    /// <summary>
    /// These tests cover grid-based list pages edited with Add, Delete, Up, Down and custom
    /// buttons. Each handler records its event as text with its arguments, so one sequence
    /// comparison checks the order and the indexes together.
    /// </summary>
    public class ListPagesTests
    {
        [Fact]
        public void PresetDlg_AddRenameSetTestMoveDelete_NamesComeBack()
        {
            Ui.Run(() =>
            {
                PresetDlg oDlg = new PresetDlg();
                Form f = Ui.Show(oDlg, 975, 555);
                List<string> oEvents = new List<string>();
                oDlg.PresetAdded += (s, e) => oEvents.Add("Added" + e.nParam1 + ":" + e.sParam);
                oDlg.PresetSet += (s, e) => oEvents.Add("Set" + e.nParam1);
                oDlg.PresetTest += (s, e) => oEvents.Add("Test" + e.nParam1);
                oDlg.SwitchOrder += (s, e) => oEvents.Add("Switch" + e.nParam1 + e.nParam2);
                oDlg.PresetDeleted += (s, e) => oEvents.Add("Deleted" + e.nParam1);
                oDlg.ButtonAccept += (s, e) => oEvents.Add("Accept");
                // The host's entries Door and Gate take indexes 0 and 1. They raise no
                // PresetAdded, because the recorded list starts with the user's add.
                oDlg.AddPreset("Door");
                oDlg.AddPreset("Gate");

                VstGridV01 g = Ui.Find<VstGridV01>(oDlg, "Grid1");
                Dlg.Click(oDlg, "BtnAdd");
                Drive.TypeEnter(g, 2, 1, "Yard");
                Drive.Select(g, 1);
                Dlg.Click(oDlg, "BtnCustom1");
                Dlg.Click(oDlg, "BtnCustom2");
                Dlg.Click(oDlg, "BtnDown");
                Drive.Select(g, 0);
                Dlg.Click(oDlg, "BtnDelete");
                Dlg.Click(oDlg, "BtnAccept");

                // GetPresetName fills its ref argument. s starts as null, so an index whose name
                // is never written shows up as null in the array and fails the comparison.
                string[] sNames = Enumerable.Range(0, oDlg.GetPresetCount()).Select(i => { string s = null; oDlg.GetPresetName(i, ref s); return s; }).ToArray();
                Assert.Equal(new[] { "Yard", "Gate" }, sNames);
                Assert.Equal(new[] { "Added2:New Preset 3", "Set1", "Test1", "Switch12", "Deleted0", "Accept" }, oEvents);

                // A fixed camera has no presets: the list and PTZ give way to the explanation.
                oDlg.SetAsFixedCamera(true);
                Assert.False(Ui.Find<Control>(oDlg, "List1").Visible);
                Assert.True(Ui.Find<Control>(oDlg, "lbNoPtz").Visible);
                f.Close();
            });
        }

        [Fact]
        public void TourDlg_StepsPickedFromThePresets_TestAndStopRaised()
        {
            Ui.Run(() =>
            {
                TourDlg oDlg = new TourDlg();
                Form f = Ui.Show(oDlg, 870, 632);
                List<string> oEvents = new List<string>();
                oDlg.PresetAdded += (s, e) => oEvents.Add("Added" + e.nParam1);
                oDlg.PresetTest += (s, e) => oEvents.Add("Test" + e.nParam1);
                oDlg.TourTest += (s, e) => oEvents.Add("Tour");
                oDlg.TourStop += (s, e) => oEvents.Add("Stop");
                oDlg.PatternChanged += (s, e) => oEvents.Add("Pattern" + e.nParam1);
                // The list is cleared before the three presets are added, so P1 to P3 take indexes
                // 0 to 2. Tour steps refer to presets by these indexes, so AddTourPreset(2) makes
                // step 0 point at P3.
                oDlg.ClearPresetList();
                foreach (string s in new[] { "P1", "P2", "P3" }) oDlg.AddPreset(s);
                oDlg.AddTourPreset(2);
                // The intermediate steps box is pushed on and pattern 0 is set. Neither push
                // raises an event, since the recorded list begins with Added1.
                oDlg.SetIntermediateStepsCheck(true);
                oDlg.AddPattern("Day");
                oDlg.AddPattern("Night");
                oDlg.SetPattern(0);

                VstGridV01 g = Ui.Find<VstGridV01>(oDlg, "Grid1");
                // BtnAdd adds step 1 (Added1). Picking item 1 in its second cell points it at
                // preset 1, so the steps read back as 2 then 1.
                Dlg.Click(oDlg, "BtnAdd");
                Drive.Pick(g, 1, 1, 1);
                Drive.Select(g, 1);
                Dlg.Click(oDlg, "BtnCustom1");
                // Clicking the check box flips the pushed true to false, which is what
                // GetIntermediateStepsCheck returns later.
                Dlg.Click(oDlg, "CheckIntermediateSteps");
                Dlg.Pick(oDlg, "comboPattern", 1);
                // BtnTourStop is shown once the tour test has started, and its click is recorded
                // as Stop right after Tour.
                Dlg.Click(oDlg, "BtnTourTest");
                Assert.True(Ui.Find<Control>(oDlg, "BtnTourStop").Visible);
                Dlg.Click(oDlg, "BtnTourStop");

                Assert.Equal(2, oDlg.GetTourPresetCount());
                Assert.Equal(2, oDlg.GetTourPresetNumber(0));
                Assert.Equal(1, oDlg.GetTourPresetNumber(1));
                Assert.False(oDlg.GetIntermediateStepsCheck());
                Assert.Equal(1, oDlg.GetPattern());
                Assert.Equal(new[] { "Added1", "Test1", "Pattern1", "Tour", "Stop" }, oEvents);
                f.Close();
            });
        }

        [Fact]
        public void PatternDlg_AddsUpToTheLimit_RenamesAll_DeletesTheSelected()
        {
            Ui.Run(() =>
            {
                PatternDlg oDlg = new PatternDlg();
                Form f = Ui.Show(oDlg, 600, 450);
                List<string> oEvents = new List<string>();
                oDlg.PatternAdded += (s, e) => oEvents.Add("Added" + e.nParam1 + ":" + e.sParam);
                oDlg.PatternDeleted += (s, e) => oEvents.Add("Deleted" + e.nParam1);
                oDlg.SwitchOrder += (s, e) => oEvents.Add("Switch" + e.nParam1 + e.nParam2);
                // The second string becomes the default name of an added entry, which is seen in
                // the recorded event Added1:New Tour.
                oDlg.SetStrings("Patterns of the camera", "New Tour", "Tours");
                // With a limit of 2, Day and the added Night fill the list. The third BtnAdd then
                // shows only the limit message, adds nothing and raises no PatternAdded.
                oDlg.SetListLimit(2, "Full", "No more than 2.");
                oDlg.AddPattern("Day");

                VstGridV01 g = Ui.Find<VstGridV01>(oDlg, "Grid1");
                Dlg.Click(oDlg, "BtnAdd");
                Drive.TypeEnter(g, 1, 1, "Night");
                Assert.Equal(new[] { "No more than 2." }, Dlg.Answering(() => Dlg.Click(oDlg, "BtnAdd")));
                Dlg.Click(oDlg, "BtnUp");
                string sName = null;
                Assert.True(oDlg.GetPatternName(0, ref sName));
                Assert.Equal("Night", sName);
                Drive.Select(g, 1);
                Dlg.Click(oDlg, "BtnDelete");
                Assert.Equal(1, oDlg.GetPatternCount());

                // The host's x takes index 1. After BtnRename that index reads back as Camera 2,
                // and neither the host's add nor the rename shows up among the recorded events.
                oDlg.AddPattern("x");
                Dlg.Click(oDlg, "BtnRename");
                oDlg.GetPatternName(1, ref sName);
                Assert.Equal("Camera 2", sName);
                Assert.Equal(new[] { "Added1:New Tour", "Switch10", "Deleted1" }, oEvents);
                f.Close();
            });
        }
    }

    /// <summary>
    /// One alarm page is filled in the host's order, then edited on its input page and both output
    /// grids. Every value is then read back, pushed ones and edited ones alike.
    /// </summary>
    public class AlarmDlgTests
    {
        [Fact]
        public void InputsFixedAndZoneRules_PushedAndEditedValuesComeBack()
        {
            Ui.Run(() =>
            {
                AlarmDlg oDlg = new AlarmDlg();
                Form f = Ui.Show(oDlg, 1333, 622);
                int nAccepted = 0;
                oDlg.ButtonAccept += (s, e) => nAccepted++;
                // The host's FillGUI order (AlarmForm.Members.cs).
                oDlg.BeginFillGUI();
                oDlg.SetAsFixedCamera(false);
                oDlg.SetAvailableAlarmInputCount(4);
                oDlg.SetAvailableAlarmOutputCount(2);
                oDlg.AddPreset("Home");
                oDlg.AddPreset("Door");
                oDlg.AddProfile("Day");
                oDlg.AddProfile("Night");
                // Fixed rule 0 is pushed with condition 2, relays 3, actions 0xA, and minimum 5,
                // maximum 4. All of these come back, except that the actions gain 4 when cell 6 is
                // ticked: 0xA is binary 1010, so adding 4 gives 0xE.
                oDlg.SetAlarmOutputFixed(0, 2, 3UL, 0xAu, 5, 4);
                // Input 0 is pushed as recording on, mail off, action 1, parameter 1. The user
                // never touches it, so it reads back exactly as pushed.
                oDlg.SetAlarmInput(0, true, false, 1, 1);
                oDlg.ClearAllAlarmOutputVariable();
                // Zone patterns are kept per type: type 0 gets Det A, and type 1 gets Tr A and Tr
                // B at indexes 0 and 1. Zones Z1 and Z2 are added under type 1, pattern 1, at
                // indexes 0 and 1.
                oDlg.AddZonePattern(0, "Det A");
                oDlg.AddZonePattern(1, "Tr A");
                oDlg.AddZonePattern(1, "Tr B");
                oDlg.AddZone(1, 1, "Z1");
                oDlg.AddZone(1, 1, "Z2");
                // A saved rule whose pattern and zone are gone (past the lists) shows the last ones.
                oDlg.AddAlarmOutputVariable(1, 2, 5, 1, 0, 1UL, 8u, 0, 0);
                oDlg.EndFillGUI();

                // Inputs: input 2 records and applies profile "Night".
                VstGridV01 gIn = Ui.Find<VstGridV01>(Ui.Find<Control>(oDlg, "gridIn"), "grid1");
                Assert.True(gIn.Visible);
                Drive.Check(gIn, 1, 1);
                Drive.Pick(gIn, 1, 3, 4);
                Drive.Pick(gIn, 1, 5, 1);

                // Outputs: the fixed rule 0 also sends e-mail; a zone rule on Transition / Tr B / Z2.
                Dlg.Click(oDlg, "BtnOutput");
                Assert.False(Ui.Find<Control>(oDlg, "groupAlarmInput").Visible);
                Assert.True(Ui.Find<Control>(oDlg, "panelAlarmOutput").Visible);
                VstGridV01 gOut = Ui.Find<VstGridV01>(Ui.Find<Control>(oDlg, "gridOut"), "grid1");
                Drive.Check(gOut, 0, 6);
                VstGridV01 gVar = Ui.Find<VstGridV01>(Ui.Find<Control>(oDlg, "gridOut2"), "grid1");
                // BtnAdd appends variable rule 1. Item 1 in cells 0, 1 and 2 sets type, pattern
                // and zone to 1, and ticking cell 4 makes its actions read back as 2.
                Dlg.Click(oDlg, "BtnAdd");
                Drive.Pick(gVar, 1, 0, 1);
                Drive.Pick(gVar, 1, 1, 1);
                Drive.Pick(gVar, 1, 2, 1);
                Drive.Check(gVar, 1, 4);
                // A second BtnAdd brings the count to three. BtnDelete then removes the last added
                // line, which leaves the saved rule and the edited one.
                Dlg.Click(oDlg, "BtnAdd");
                Assert.Equal(3, oDlg.GetAlarmOutputVariableCount());
                Dlg.Click(oDlg, "BtnDelete");
                Dlg.Click(oDlg, "BtnAccept");
                Assert.Equal(1, nAccepted);

                // The outputs start from values other than the expected ones (mail starts true),
                // so a getter that never writes an argument fails the comparison.
                bool bRec = false, bMail = true; int nAction = 0, nParam = 0;
                oDlg.GetAlarmInput(0, ref bRec, ref bMail, ref nAction, ref nParam);
                Assert.Equal((true, false, 1, 1), (bRec, bMail, nAction, nParam));
                oDlg.GetAlarmInput(1, ref bRec, ref bMail, ref nAction, ref nParam);
                Assert.Equal((true, false, 4, 1), (bRec, bMail, nAction, nParam));
                // The same outputs are reused for every getter below, so each assertion checks
                // only the values written by the call just before it.
                int nCond = 0, nMin = 0, nMax = 0; ulong nRelays = 0; uint nActions = 0;
                oDlg.GetAlarmOutputFixed(0, ref nCond, ref nRelays, ref nActions, ref nMin, ref nMax);
                Assert.Equal((2, 3UL, 0xAu | 4u, 5, 4), (nCond, nRelays, nActions, nMin, nMax));
                Assert.Equal(2, oDlg.GetAlarmOutputVariableCount());
                int nType = 0, nPattern = 0, nZone = 0, nObject = 0;
                oDlg.GetAlarmOutputVariable(0, ref nType, ref nPattern, ref nZone, ref nObject, ref nCond, ref nRelays, ref nActions, ref nMin, ref nMax);
                Assert.Equal((1, 1, 1, 1, 1UL, 8u), (nType, nPattern, nZone, nObject, nRelays, nActions));
                oDlg.GetAlarmOutputVariable(1, ref nType, ref nPattern, ref nZone, ref nObject, ref nCond, ref nRelays, ref nActions, ref nMin, ref nMax);
                // For rule 1 only type, pattern, zone and actions are compared. Its condition,
                // relays and limits are left unchecked.
                Assert.Equal((1, 1, 1, 2u), (nType, nPattern, nZone, nActions));
                f.Close();
            });
        }
    }

    public class ProfileDlgTests
    {
        [Fact]
        public void PatternsAndDelays_PickedAndPushed_ComeBack_SensitivityFormKeepsOnlyAccepted()
        {
            // The directory holds no captions file, so the skin is loaded without one.
            string sDir = Dlg.TempDir();
            Ui.Run(() =>
            {
                ProfileDlg oDlg = new ProfileDlg();
                Form f = Ui.Show(oDlg, 1000, 700);
                List<string> oEvents = new List<string>();
                oDlg.PatternChanged += (s, e) => oEvents.Add("Pattern" + e.nParam1);
                oDlg.HomePresetChanged += (s, e) => oEvents.Add("Home" + e.nParam1);
                oDlg.ButtonPattern += (s, e) => oEvents.Add("Patterns");
                oDlg.ButtonAccept += (s, e) => oEvents.Add("Accept");
                // As ProfileForm does: skin (no captions file), lists, then the values.
                oDlg.LoadOemSkin(sDir);
                // The home list is No home, Door, Gate at indexes 0 to 2. The tour list is No
                // tour, Round at indexes 0 and 1.
                oDlg.ClearHomePresetList();
                foreach (string s in new[] { "No home", "Door", "Gate" }) oDlg.AddHomePreset(s);
                oDlg.ClearTourList();
                foreach (string s in new[] { "No tour", "Round" }) oDlg.AddTour(s);
                oDlg.EnableHomePosition(true);
                oDlg.EnableTrackingMode(true);
                oDlg.ClearPatternList();
                oDlg.AddPattern("Day");
                oDlg.AddPattern("Night");
                // Pattern 0, home 1, tour 1, return time 3, manual time 6 and the rest are pushed
                // here. None of them is recorded as an event, since the non-home events start with
                // Pattern1.
                oDlg.SetPattern(0);
                oDlg.SetHomePreset(1);
                oDlg.SetTour(1);
                oDlg.ReturnHomeTime = 3;
                oDlg.ManualPtzTime = 6;
                oDlg.TrackingMode = 1;
                oDlg.SetZoomBehavior(1);
                oDlg.SensitivityPerson = 5;
                oDlg.SensitivityOther = 2;
                oDlg.AutoContrastLevel = 2;
                oDlg.EnableObjectSensitivity(true);
                oDlg.EnableAutoContrastFilter(true);

                // Home item 2 replaces the pushed 1. Return-home item 5 reads back as 5 in place
                // of the pushed 3. Pattern item 1 raises Pattern1, and BtnPattern raises Patterns.
                Dlg.Pick(oDlg, "comboHomePreset", 2);
                Dlg.Pick(oDlg, "comboReturnHome", 5);
                Dlg.Pick(oDlg, "comboPattern", 1);
                Dlg.Click(oDlg, "BtnPattern");
                VstSliderV01 oZoom = Ui.Find<VstSliderV01>(oDlg, "SliderZoomBehavior");
                // A click two pixels in from the slider's right end moves the zoom behaviour from
                // the pushed 1 to 4, which GetZoomBehavior returns.
                Ui.Click(oZoom, oZoom.Width - 2, oZoom.Height / 2);

                // The sensitivity form shows the pushed values; what is accepted comes back.
                Dlg.Handling<SensitivityForm>(() => Dlg.Click(oDlg, "BtnAdvancedAnalysis"), oForm =>
                {
                    // The form opens with the values pushed into the page: person sensitivity 5,
                    // and the object group enabled because EnableObjectSensitivity(true) was
                    // pushed.
                    Assert.Equal(5, oForm.SensitivityPerson);
                    Assert.True(Ui.Find<Control>(oForm, "groupObjectSensitivity").Enabled);
                    VstSliderV01 oPerson = Ui.Find<VstSliderV01>(oForm, "SliderPerson");
                    // A click at x = 1 sets person sensitivity to 0, and the radio sets auto
                    // contrast from 2 to 0. Accepting copies both back, while SensitivityOther
                    // keeps the pushed 2.
                    Ui.Click(oPerson, 1, oPerson.Height / 2);
                    Drive.Tick(Ui.Find<Control>(oForm, "radioAutoContrast0"));
                    Dlg.Click(oForm, "BtnAccept");
                });
                Assert.Equal(0, oDlg.SensitivityPerson);
                Assert.Equal(0, oDlg.AutoContrastLevel);
                Assert.Equal(2, oDlg.SensitivityOther);
                Dlg.Handling<SensitivityForm>(() => Dlg.Click(oDlg, "BtnAdvancedAnalysis"), oForm =>
                {
                    // Default followed by Cancel drops the defaults, so the page keeps the 0
                    // accepted in the first visit.
                    Dlg.Click(oForm, "BtnDefault");
                    Dlg.Click(oForm, "BtnCancel");
                });
                Assert.Equal(0, oDlg.SensitivityPerson);
                Dlg.Click(oDlg, "BtnAccept");

                // Tour, manual PTZ time and tracking mode are never edited, so they read back as
                // pushed: 1, 6 and 1.
                Assert.Equal(2, oDlg.GetHomePreset());
                Assert.Equal(1, oDlg.GetTour());
                Assert.Equal(5, oDlg.ReturnHomeTime);
                Assert.Equal(6, oDlg.ManualPtzTime);
                Assert.Equal(1, oDlg.TrackingMode);
                Assert.Equal(1, oDlg.GetPattern());
                Assert.Equal(4, oDlg.GetZoomBehavior());
                // The keyboard walks the list, so each step is reported; the last one is the choice.
                Assert.Equal("Home2", oEvents.Last(s => s.StartsWith("Home")));
                Assert.Equal(new[] { "Pattern1", "Patterns", "Accept" }, oEvents.Where(s => !s.StartsWith("Home")));
                f.Close();
            });
        }
    }

    public class RecordingDlgTests
    {
        [Fact]
        public void ModesResolutionsAndDrives_ComeBack_DuplicateAsksFirst()
        {
            Ui.Run(() =>
            {
                RecordingDlg oDlg = new RecordingDlg();
                Form f = Ui.Show(oDlg, 1000, 700);
                List<string> oEvents = new List<string>();
                oDlg.ButtonCamera += (s, e) => oEvents.Add("Camera" + e.nParam1);
                oDlg.ButtonDuplicate += (s, e) => oEvents.Add("Duplicate");
                oDlg.ButtonAccept += (s, e) => oEvents.Add("Accept");
                // The host (RecordingForm) pushes the system page, then the camera's values.
                oDlg.CameraCount = 4;
                oDlg.SetCameraLicense(2, false);
                oDlg.SetRecordingDrives(4 | 16);
                oDlg.ClearResolutionList();
                // The second resolution is the one limited to 5 fps, as the later check shows. The
                // values pushed after it are mode 1, resolution 0, idle 4, event 12, post-alarm 3
                // and compression 40.
                oDlg.AddResolution("Full", 0, true, 30, 1, true, true);
                oDlg.AddResolution("H.264 main", 1, false, 5, 6, true, false);
                oDlg.SetEnableMode(1);
                oDlg.SetResolution(0);
                oDlg.SetFpsOnIdle(4);
                oDlg.SetFpsOnEvent(12);
                oDlg.SetDurationPostAlarm(3);
                oDlg.SetCompression(40);

                // System page: drive D: added.
                Assert.True(Ui.Find<Control>(oDlg, "panelSystem").Visible);
                // Row 1 adds 8 to the mask, so 20 becomes 28. Together with the wizard test, where
                // row 3 adds 32, this shows row r setting 4 << r.
                Drive.Row(Ui.Find<DorrezoListBoxV01>(oDlg, "ListDrives"), 1);
                Assert.Equal(4 | 8 | 16, oDlg.GetRecordingDrives());

                // Camera 2 has no recording licence; camera 1 records on event.
                Drive.Camera(oDlg, 2);
                Assert.True(Ui.Find<Control>(oDlg, "panelNoLicense").Visible);
                Drive.Camera(oDlg, 1);
                Assert.False(Ui.Find<Control>(oDlg, "panelNoLicense").Visible);
                // The on-event option reads back as mode 2 in place of the pushed 1, and the
                // post-alarm combo is enabled right after the switch.
                Drive.Tick(Ui.Find<Control>(oDlg, "rbOptionOnEvent"));
                Assert.Equal(2, oDlg.GetEnableMode());
                Assert.True(Ui.Find<Control>(oDlg, "ComboPostAlarmSeconds").Enabled);
                Dlg.Pick(oDlg, "ComboPostAlarmSeconds", 7);
                // A resolution limited to 5 fps cuts the rates; its codec is shown.
                Dlg.Pick(oDlg, "ComboResolution", 1);
                Assert.Equal("H.264", Ui.Find<Control>(oDlg, "lbCodecValue").Text);
                Assert.False(Ui.Find<Control>(oDlg, "SliderCompression").Enabled);
                Assert.Equal(5, oDlg.GetFpsOnEvent());
                // Item 2 of the second event-rate combo reads back as 3 frames per second.
                Dlg.Pick(oDlg, "ComboEventFps2", 2);

                // Both answers show exactly one box, but only the Yes answer raises
                // ButtonDuplicate, since the event list holds a single Duplicate.
                Assert.Single(Dlg.Answering(() => Dlg.Click(oDlg, "BtnDuplicate"), "btnNo"));
                Assert.Single(Dlg.Answering(() => Dlg.Click(oDlg, "BtnDuplicate"), "btnYes"));
                Dlg.Click(oDlg, "BtnAccept");

                Assert.Equal(1, oDlg.GetResolution());
                Assert.Equal(3, oDlg.GetFpsOnEvent());
                Assert.Equal(7, oDlg.GetDurationPostAlarm());
                Assert.Equal(40, oDlg.GetCompression());
                Assert.Equal(new[] { "Camera2", "Camera1", "Duplicate", "Accept" }, oEvents);
                f.Close();
            });
        }
    }

    public class GeneralDlgTests
    {
        /// <summary>
        /// A missing control fails here with its name in the message, instead of failing later with
        /// a NullReferenceException.
        /// </summary>
        static Control Part(Control oParent, string sName)
        {
            Control c = Ui.Find<Control>(oParent, sName);
            Assert.True(c != null, sName + " not found");
            return c;
        }

        [Fact]
        public void ProtocolCommAndVideoSourceSelectors_FollowTheUser_AndValuesComeBack()
        {
            Ui.Run(() =>
            {
                GeneralDlg oDlg = new GeneralDlg();
                Form f = Ui.Show(oDlg, 1000, 700);
                List<string> oEvents = new List<string>();
                oDlg.CaptureTypeChanged += (s, e) => oEvents.Add("Capture");
                oDlg.VideoSourceChanged += (s, e) => oEvents.Add("Source");
                oDlg.ButtonAdjust += (s, e) => oEvents.Add("Adjust");
                oDlg.ButtonAccept += (s, e) => oEvents.Add("Accept");
                // The host's catalogue replaces what the page shows on its own.
                oDlg.BeginAddBrand();
                oDlg.AddBrand(1, "Pelco", false, true, false);
                oDlg.AddBrand(5, "Axis", true, true, false);
                oDlg.DoneAddBrand(false);
                oDlg.BeginAddModel();
                oDlg.AddModel(1, 0, "Spectra", true, false);
                oDlg.AddModel(5, 10, "AXa", true, false);
                oDlg.AddModel(5, 11, "AXb", true, false);
                oDlg.DoneAddModel();
                oDlg.BeginAddProtocol();
                oDlg.AddProtocol(0, 0, "Pelco D", true, true, false, false, false, true, false);
                oDlg.AddProtocol(10, 5, "Axis proto", false, true, false, false, false, true, false);
                oDlg.AddProtocol(11, 6, "Axis v2", false, true, false, true, false, true, false);
                oDlg.DoneAddProtocol();
                oDlg.ClearLocalVideoSourceList();
                oDlg.AddLocalVideoSource("Board 1");
                oDlg.AddLocalVideoSource("Board 2");
                oDlg.ClearNetServerList();
                oDlg.AddNetServer("Encoder A", 5);
                oDlg.AddNetServer("Encoder B", 7);
                oDlg.SetCameraType(1);
                // The three network getters return the 5, 10, 5 passed to SetCamera before any
                // user input.
                oDlg.SetCamera(5, 10, 5, 1, 0, 0, -1, -1, -1, -1, -1, -1);
                Assert.Equal((5, 10, 5), (oDlg.GetBrandPtzNetwork(), oDlg.GetModelPtzNetwork(), oDlg.GetProtocolPtzNetwork()));
                oDlg.CameraName = "Lobby";
                oDlg.NetworkUsername = "admin";

                // Protocol: a network camera, Axis / AXb / Axis v2 (which can reset the camera).
                Control oPtz = Part(oDlg, "camSettingsProtocolSelectorPtz");
                // Connection item 0 shows the network protocol selector. Its brand combo lists one
                // of the two brands, which differ only in their first flag.
                Dlg.Pick(oPtz, "comboConnectionType", 0);
                Control oNet = Part(oPtz, "protocolSelectorNetwork");
                Assert.True(oNet.Visible);
                Assert.Equal(1, Ui.Find<DorrezoComboBoxV03>(oNet, "comboBrand").GetCount());
                // Model item 1 is model 11. Protocol item 0 then gives protocol 6, the only
                // protocol registered under model 11, so the getters return 5, 11, 6.
                Dlg.Pick(oNet, "comboModel", 1);
                Dlg.Pick(oNet, "comboProtocol", 0);
                Assert.Equal((5, 11, 6), (oDlg.GetBrandPtzNetwork(), oDlg.GetModelPtzNetwork(), oDlg.GetProtocolPtzNetwork()));

                // Network settings typed in; the auto reset is offered and set to every 2 days.
                Control oComm = Part(oDlg, "commSettingsSelector1");
                Assert.True(Part(oComm, "commNetworkSelector1").Visible);
                Dlg.Type(oComm, "tbAddress", "cam1.local");
                // The port is typed as text and read back later as the integer 8080.
                Dlg.Type(oComm, "tbPort", "8080");
                // With the protocol chosen, whose fourth flag is true where the other protocols
                // have false, the auto reset box is enabled.
                Assert.True(Part(oDlg, "CheckBoxAutoReset").Enabled);
                Drive.Tick(Part(oDlg, "CheckBoxAutoReset"));
                // The every option reads back as mode 1, and item 3 of the time combo reads back
                // as 48 hours.
                Drive.Tick(Part(oDlg, "radioAtEvery"));
                Dlg.Pick(oDlg, "comboTimeAutoReset", 3);

                // An analog camera: COM settings and the capture board instead of the network.
                Dlg.Pick(oPtz, "comboConnectionType", 1);
                Assert.False(Part(oComm, "commNetworkSelector1").Visible);
                Assert.True(Part(oComm, "commAnalogSelector1").Visible);
                Dlg.Pick(oComm, "comboCameraID", 4);
                Control oBoard = Part(oComm, "videoSourceSelectorAnalog1");
                // Source events are compared before and after each pick, not counted exactly, so
                // one change reported several times still passes.
                Func<int> nSources = () => oEvents.Count(x => x.StartsWith("Source"));
                int nBefore = nSources();
                Dlg.Pick(oBoard, "comboVideoSource", 1);
                Assert.True(nSources() > nBefore, "board change reported");
                Dlg.Click(oBoard, "BtnAdjust");

                // Through a network video server: its list is the video source.
                Dlg.Pick(oPtz, "comboConnectionType", 2);
                nBefore = nSources();
                Dlg.Pick(Part(oComm, "videoSourceSelectorNetServer1"), "comboNetServerProtocol", 1);
                Assert.True(nSources() > nBefore, "server change reported");
                Assert.True(Part(oComm, "commAnalogSelector1").Visible);
                Dlg.Click(oDlg, "BtnAccept");

                // The typed address and port come back, and the pushed user name and camera name
                // are unchanged. Local source 1, picked under the analog type, is still kept after
                // switching to type 2.
                Assert.Equal("cam1.local", oDlg.NetworkAddress);
                Assert.Equal(8080, oDlg.NetworkPort);
                Assert.Equal("admin", oDlg.NetworkUsername);
                Assert.Equal("Lobby", oDlg.CameraName);
                Assert.Equal(4, oDlg.CameraID);
                Assert.Equal(1, oDlg.GetLocalVideoSource());
                Assert.True(oDlg.GetAutoResetCheck());
                Assert.Equal(1, oDlg.GetAutoResetMode());
                Assert.Equal(48, oDlg.GetAutoResetEveryHour());
                Assert.Contains("Capture", oEvents);
                Assert.Contains("Adjust", oEvents);
                Assert.Equal("Accept", oEvents.Last());

                // No camera: the protocol part goes away.
                Dlg.Pick(oDlg, "comboCameraType", 0);
                Assert.Equal(0, oDlg.GetCameraType());
                Assert.False(Part(oDlg, "camSettingsSelector1").Visible);
                f.Close();
            });
        }
    }

    public class BridgeDlgTests
    {
        [Fact]
        public void ThreePointsNeededForTheTest_PointEventsAndCamerasReachTheHost()
        {
            Ui.Run(() =>
            {
                BridgeDlg oDlg = new BridgeDlg();
                Form f = Ui.Show(oDlg, 1000, 700);
                List<string> oEvents = new List<string>();
                oDlg.CheckBoxEnable += (s, e) => oEvents.Add("Enable" + e.nParam1);
                oDlg.PointAdded += (s, e) => oEvents.Add("Added" + e.nParam1 + ":" + e.sParam);
                oDlg.PointSelected += (s, e) => oEvents.Add("Selected" + e.nParam1);
                oDlg.PointSet += (s, e) => oEvents.Add("Set" + e.nParam1);
                oDlg.PointCall += (s, e) => oEvents.Add("Call" + e.nParam1);
                oDlg.PointDeleted += (s, e) => oEvents.Add("Deleted" + e.nParam1);
                oDlg.ButtonTestMode += (s, e) => oEvents.Add("Test" + e.nParam1);
                oDlg.ButtonCameraPtz += (s, e) => oEvents.Add("Ptz" + e.nParam1);
                oDlg.BigCameraChanged += (s, e) => oEvents.Add("Big" + e.nParam1);
                // Four cameras and two points are set up, and the point list stays disabled until
                // the bridge is enabled.
                oDlg.SelectCameraCount(4);
                oDlg.ClearPointList();
                oDlg.AddPoint("Door");
                oDlg.AddPoint("Gate");
                Control oTest = Ui.Find<Control>(oDlg, "BtnTestMode");
                Control oList = Ui.Find<Control>(oDlg, "List1");
                Assert.False(oList.Enabled);

                // Ticking enable raises Enable1 and enables the list. With only two points the
                // three-point notice shows and the test button stays off.
                Drive.Tick(Ui.Find<Control>(oDlg, "CheckEnableBridge"));
                Assert.True(oList.Enabled);
                Assert.True(Ui.Find<Control>(oDlg, "lb3PointsMinimum").Visible);
                Assert.False(oTest.Enabled);
                // The added third point is named Point 3 at index 2, and it raises Added2 then
                // Selected2. The notice then hides and the test button is enabled.
                Dlg.Click(oDlg, "BtnAdd");
                Assert.False(Ui.Find<Control>(oDlg, "lb3PointsMinimum").Visible);
                Assert.True(oTest.Enabled);
                // Both custom buttons act on the selected point 2 and raise Set2 and Call2.
                Dlg.Click(oDlg, "BtnCustom1");
                Dlg.Click(oDlg, "BtnCustom2");
                // Points the host finds invalid keep the test off.
                oDlg.SetStateValidPoints(false);
                Assert.True(Ui.Find<Control>(oDlg, "lbStateInvalidPoints").Visible);
                Assert.False(oTest.Enabled);
                oDlg.SetStateValidPoints(true);

                // In test mode the points and the enable box are locked.
                Dlg.Click(oDlg, "BtnTestMode");
                Assert.False(oList.Enabled);
                Assert.False(Ui.Find<Control>(oDlg, "CheckEnableBridge").Enabled);
                Dlg.Click(oDlg, "BtnTestMode");
                Assert.True(oList.Enabled);

                // PTZ selector button 2 raises Ptz2 and becomes the selected PTZ camera. The click
                // on the small window then raises Big1.
                Drive.Camera(oDlg, 2, "cameraSelectorPtz");
                Assert.Equal(2, oDlg.GetSelectedPtzCamera());
                Ui.Click(Ui.Find<Control>(oDlg, "SmallWndPtz"), 1, 1);
                Drive.Select(Ui.Find<VstGridV01>(oDlg, "Grid1"), 0);
                Dlg.Click(oDlg, "BtnDelete");
                Assert.True(Ui.Find<Control>(oDlg, "lb3PointsMinimum").Visible);
                Assert.Equal("Gate", oDlg.GetPointName(0));
                Assert.True(oDlg.GetCheckEnableBridge());

                // Only the first eleven events are compared, so any later ones are not checked.
                Assert.Equal(new[] { "Enable1", "Added2:Point 3", "Selected2", "Set2", "Call2", "Test1", "Test0", "Ptz2", "Big1", "Selected0", "Deleted0" },
                    oEvents.Take(11));
                f.Close();
            });
        }
    }

    public class AdvancedFormTests
    {
        // Typed coordinates (45N30 shown, an invalid one refused) are driven through SystemDlg in
        // SystemPagesTests; this is the city picked from the country, state and city lists.
        [Fact]
        public void CountryStateAndCityFromTheCsvFiles_GiveTheCityCoordinates()
        {
            string sDir = Dlg.TempDir();
            // Countries are written as code,name. Cities are written as
            // id,country,city,state,latitude,longitude. Paris has an empty state, and the last
            // line is malformed, so loading must cope with it.
            string sCountries = Path.Combine(sDir, "Countries.csv"), sCities = Path.Combine(sDir, "Cities.csv");
            File.WriteAllText(sCountries, "CA,Canada\nFR,France\nUS,United States\n");
            File.WriteAllText(sCities, "1,CA,Montreal,Quebec,45N30,73W35\n2,CA,Toronto,Ontario,43N39,79W23\n3,CA,Quebec,Quebec,46N48,71W13\n" +
                "4,FR,Paris,,48N51,2E21\n5,US,Boston,Massachusetts,42N21,71W03\nbad line\n");
            Ui.Run(() =>
            {
                // As the System page would: files, the saved city, then the dialog.
                AdvancedForm oForm = new AdvancedForm(true);
                // The order follows the comment above: files first, then the saved city found by
                // its coordinates, then mode false so the lists are used.
                oForm.LoadGeolocationFiles(sCountries, sCities);
                // These coordinates match Toronto, so the dialog opens with Ontario chosen in the
                // state combo.
                oForm.SelectCityByCoordinates("43N39", "79W23");
                oForm.SetCoordinatesMode(false);
                string sLat = null, sLon = null;
                Dlg.Handling<AdvancedForm>(() => oForm.ShowDialog(), f =>
                {
                    oForm.GetCityCoordinates(ref sLat, ref sLon);
                    Assert.Equal(("43N39", "79W23"), (sLat, sLon));
                    DorrezoComboBoxV03 oState = Ui.Find<DorrezoComboBoxV03>(f, "comboState");
                    Assert.Equal("Ontario", oState.GetString(oState.SelectedIndex));
                    // A country without states lists its cities directly.
                    Dlg.Pick(f, "comboCountry", 1);
                    Assert.Equal(0, oState.GetCount());
                    oForm.GetCityCoordinates(ref sLat, ref sLon);
                    Assert.Equal(("48N51", "2E21"), (sLat, sLon));
                    // Canada, Quebec (states sorted), the second city of that state.
                    Dlg.Pick(f, "comboCountry", 0);
                    Dlg.Pick(f, "comboState", 1);
                    Dlg.Pick(f, "comboCity", 1);
                    Dlg.Click(f, "BtnAccept");
                });
                // m_bAccepted is true only after the accepted close. bManual is seeded true so
                // that a getter which writes nothing fails the false check.
                Assert.True(oForm.m_bAccepted);
                bool bManual = true;
                oForm.GetCoordinatesMode(ref bManual);
                oForm.GetCityCoordinates(ref sLat, ref sLon);
                Assert.Equal((false, "46N48", "71W13"), (bManual, sLat, sLon));
                oForm.Dispose();
            });
        }
    }

    public class AlarmSettingsFormTests
    {
        [Fact]
        public void DevicesSetThePinCount_PortConflictsRefused_NamesAndTypesComeBack()
        {
            Ui.Run(() =>
            {
                // Device 1 set to 1 with device 2 at 0 shows 8 inputs. SetInUseCamPorts marks port
                // index 2 as taken by a camera.
                AlarmSettingsForm oForm = new AlarmSettingsForm(true);
                oForm.AlarmDevice1 = 1;
                oForm.AlarmDevice2 = 0;
                oForm.SetInUseCamPorts(2, true);
                oForm.SetAlarmInputName(0, "Door");
                oForm.SetAlarmOutputType(1, 5);
                List<string> oBoxes = new List<string>();
                Dlg.Handling<AlarmSettingsForm>(() => oForm.ShowDialog(), f =>
                {
                    VstGridV01 gIn = Ui.Find<VstGridV01>(f, "gridInput");
                    VstGridV01 gOut = Ui.Find<VstGridV01>(f, "gridOutput");
                    Func<VstGridV01, int> nShown = g => Enumerable.Range(0, 32).Count(i => Drive.Cell(g, i, 0).Parent.Parent.Visible);
                    Assert.Equal(8, nShown(gIn));
                    // A DV7609 box as second device: 8 more inputs, 4 more relays, numbered A/B.
                    Dlg.Pick(f, "comboDevice2", 2);
                    Assert.True(Ui.Find<Control>(f, "comboComPort2").Enabled);
                    Dlg.Pick(f, "comboModel2", 1);
                    Assert.Equal((16, 12), (nShown(gIn), nShown(gOut)));
                    Assert.Equal("B1:", Drive.Cell(gIn, 8, 0).Text);
                    // The name is set on the editor without Enter and still reads back as Garage
                    // after Accept.
                    Drive.Cell(gIn, 1, 1).Controls.OfType<TextBox>().First().Text = "Garage";
                    // Item 1 in the type cell of input 0 reads back as input type 1.
                    Drive.Pick(gIn, 0, 2, 1);

                    // COM3 is used by a camera; then both boxes on COM4 with the same ID.
                    Dlg.Pick(f, "comboComPort2", 2);
                    oBoxes.AddRange(Dlg.Answering(() => Dlg.Click(f, "BtnAccept")));
                    Dlg.Pick(f, "comboComPort2", 3);
                    // Both devices on port item 3 with the same ID are refused with the second
                    // message, and m_bAccepted stays false.
                    Dlg.Pick(f, "comboDevice1", 2);
                    Dlg.Pick(f, "comboComPort1", 3);
                    oBoxes.AddRange(Dlg.Answering(() => Dlg.Click(f, "BtnAccept")));
                    Assert.False(oForm.m_bAccepted);
                    // Device ID 5 for the second device separates the two, so the next Accept
                    // closes the form.
                    Dlg.Pick(f, "comboDeviceId2", 5);
                    Dlg.Click(f, "BtnAccept");
                });
                Assert.Equal(new[] { "The following port cannot be selected because it's already in use by a camera: COM3",
                    "The alarm devices cannot have the same port and ID." }, oBoxes);
                Assert.True(oForm.m_bAccepted);
                Assert.Equal((2, 2, 1, 3, 3, 5), (oForm.AlarmDevice1, oForm.AlarmDevice2, oForm.DeviceModel2, oForm.ComPort1, oForm.ComPort2, oForm.DeviceId2));
                Assert.Equal(("Door", "Garage"), (oForm.GetAlarmInputName(0), oForm.GetAlarmInputName(1)));
                // Output 1 keeps the pushed type 5 because it is never edited.
                Assert.Equal((1, 5), (oForm.GetAlarmInputType(0), oForm.GetAlarmOutputType(1)));
                oForm.Dispose();
            });
        }
    }

    public class WizardPanelsTests
    {
        [Fact]
        public void CamCount_NoCameraAndMoreThan32Refused()
        {
            Ui.Run(() =>
            {
                WizardPanelCamCount oPanel = new WizardPanelCamCount();
                Form f = Ui.Show(oPanel, 700, 500);
                int nChanged = 0;
                oPanel.CameraCountChanged += (s, e) => nChanged++;
                // With no cameras at all, validation fails and shows one message.
                Assert.Single(Dlg.Answering(() => Assert.False(oPanel.ValidateData())));
                oPanel.PtzCount = 20;
                // 20 PTZ cameras plus fixed item 13 make 33, which is refused. One Up key gives
                // 12, a total of 32, which passes with no message.
                Dlg.Pick(oPanel, "comboFixed", 13);
                Assert.Single(Dlg.Answering(() => Assert.False(oPanel.ValidateData())));
                Ui.Key(Ui.Find<Control>(oPanel, "comboFixed"), Keys.Up);
                Assert.Empty(Dlg.Answering(() => Assert.True(oPanel.ValidateData())));
                Assert.Equal((20, 12), (oPanel.PtzCount, oPanel.FixedCount));
                Assert.Equal(14, nChanged);
                // The setter clamps 99 to 32, the same limit the validation applies to the total.
                oPanel.PtzCount = 99;
                Assert.Equal(32, oPanel.PtzCount);
                f.Close();
            });
        }

        [Fact]
        public void Camera_TypeAndProtocolPerCamera_PtzStepShowsOnlyPtzCameras()
        {
            Ui.Run(() =>
            {
                WizardPanelCamera oPanel = new WizardPanelCamera();
                Form f = Ui.Show(oPanel, 1000, 700);
                List<string> oEvents = new List<string>();
                // The handler calls SelectCamera itself, because the panel's button only raises
                // the event with the camera index.
                oPanel.ButtonCamera += (s, e) => { oEvents.Add("Camera" + e.nParam1); oPanel.SelectCamera((int)e.nParam1); };
                oPanel.CaptureTypeChanged += (s, e) => oEvents.Add("Capture");
                oPanel.SelectCameraCount(1, 2);
                Assert.Equal(3, Drive.CameraButtons(oPanel));
                oPanel.BeginAddBrand();
                oPanel.AddBrand(5, "Axis", true, true, false);
                oPanel.DoneAddBrand(false);
                oPanel.BeginAddModel();
                oPanel.AddModel(5, 10, "AXa", true, false);
                oPanel.AddModel(5, 11, "AXb", true, false);
                oPanel.DoneAddModel();
                oPanel.BeginAddProtocol();
                oPanel.AddProtocol(10, 5, "Axis proto", false, true, false, false, false, true, false);
                oPanel.AddProtocol(11, 6, "Axis v2", false, true, false, true, false, true, false);
                oPanel.DoneAddProtocol();
                // Brand 5, model 10 and protocol 5 are set before any camera type is chosen.
                oPanel.SetCamera(5, 10, 5);

                // Camera 1 starts with its settings hidden, and type item 1 shows them.
                Drive.Camera(oPanel, 1);
                Assert.False(Ui.Find<Control>(oPanel, "camSettingsSelector1").Visible);
                Dlg.Pick(oPanel, "comboCameraType", 1);
                Assert.True(Ui.Find<Control>(oPanel, "camSettingsSelector1").Visible);
                Dlg.Type(oPanel, "tbCameraName", "Gate");
                // Changing the model to item 1 keeps brand 5, which GetBrand reports.
                Dlg.Pick(Ui.Find<Control>(oPanel, "protocolSelectorNetwork"), "comboModel", 1);
                Assert.Equal(5, oPanel.GetBrand());
                Assert.Equal((1, "Gate"), (oPanel.GetCameraType(), oPanel.CameraName));

                // The PTZ step has nothing to set on a fixed camera.
                oPanel.PtzStep = true;
                Dlg.Pick(oPanel, "comboCameraType", 2);
                Assert.True(Ui.Find<Control>(oPanel, "panelNoPtz").Visible);
                Assert.Equal("Camera1", oEvents.First());
                Assert.Contains("Capture", oEvents);
                f.Close();
            });
        }

        [Fact]
        public void HomePos_OnlyPtzCamerasTakeAHomeName()
        {
            Ui.Run(() =>
            {
                WizardPanelHomePos oPanel = new WizardPanelHomePos();
                Form f = Ui.Show(oPanel, 800, 500);
                List<long> oCameras = new List<long>();
                oPanel.ButtonCamera += (s, e) => { oCameras.Add(e.nParam1); oPanel.SelectCamera((int)e.nParam1); };
                oPanel.SelectCameraCount(1, 2);
                // Camera 0 gets type 2 and cameras 1 and 2 get type 1. SelectCamera(0) shows the
                // no-PTZ panel and raises no ButtonCamera, so only the clicked 2 is recorded.
                oPanel.SetCameraType(0, 2);
                oPanel.SetCameraType(1, 1);
                oPanel.SetCameraType(2, 1);
                Assert.Equal(3, Drive.CameraButtons(oPanel));
                oPanel.SelectCamera(0);
                Assert.True(Ui.Find<Control>(oPanel, "panelNoPtz").Visible);
                Drive.Camera(oPanel, 2);
                Assert.True(Ui.Find<Control>(oPanel, "panel1").Visible);
                // The typed name reads back through HomePosition.
                Dlg.Type(oPanel, "tbHomeName", "Entrance");
                Assert.Equal("Entrance", oPanel.HomePosition);
                Assert.Equal(new long[] { 2 }, oCameras);
                f.Close();
            });
        }

        [Fact]
        public void Record_ModeAndDrivesComeBack_DisabledLocksTheDrives()
        {
            Ui.Run(() =>
            {
                WizardPanelRecord oPanel = new WizardPanelRecord();
                Form f = Ui.Show(oPanel, 800, 500);
                // Mode 1 and drives 4 are pushed. Row 3 then adds 32, and the on-event option
                // gives mode 2.
                oPanel.SetEnableMode(1);
                oPanel.SetRecordingDrives(4);
                DorrezoListBoxV01 oDrives = Ui.Find<DorrezoListBoxV01>(oPanel, "ListDrives");
                Drive.Row(oDrives, 3);
                Drive.Tick(Ui.Find<Control>(oPanel, "rbOptionOnEvent"));
                Assert.Equal(2, oPanel.GetEnableMode());
                Assert.Equal(4 | 32, oPanel.GetRecordingDrives());
                // The disable option reads back as mode 0 and disables the drive list.
                Drive.Tick(Ui.Find<Control>(oPanel, "rbOptionDisable"));
                Assert.Equal(0, oPanel.GetEnableMode());
                Assert.False(oDrives.Enabled);
                f.Close();
            });
        }
    }
}
