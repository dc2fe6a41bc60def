// GalraRo controls, each on a shown form and driven as a user would.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GalraRo;
using Tests.Common;
using VstPublicDelegates;
using Xunit;

namespace GalraRo.Tests
{
    /// <summary>
    /// Each test builds one control on the UI thread inside Ui.Run, shows it on its own form with
    /// Ui.Show, hooks the control's events into a local list or counter, and drives it with the Ui
    /// helpers or raw window messages. It then asserts on the recorded events and on the control's
    /// state, and closes the form at the end.
    /// </summary>
    public class ControlsTests
    {
        /// <summary>Delivers a window message to the control's WndProc, as X11 input reaches it.</summary>
        static void Send(Control c, int nMsg, long wParam, long lParam = 0)
        {
            // WndProc is protected on Control, so it is found with NonPublic and Instance flags.
            // Invoking it through reflection dispatches to the control's own override, and the
            // message is handled before Send returns, without passing through the message queue.
            MethodInfo m = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            // Reading c.Handle creates the window handle if it does not exist yet. The wheel test
            // passes unchecked((int)0xFF880000), whose high word 0xFF88 is -120 as a signed 16-bit
            // value, the WM_MOUSEWHEEL delta.
            m.Invoke(c, new object[] { Message.Create(c.Handle, nMsg, (IntPtr)wParam, (IntPtr)lParam) });
        }

        /// <summary>Types into a text box as the keyboard does: one WM_CHAR per character.</summary>
        static void TypeChars(Control oTextBox, string s)
        {
            // 0x0102 is WM_CHAR, and each character code goes in wParam. No key-down or key-up
            // message is sent, so only the control's character handling sees the input.
            foreach (char ch in s) Send(oTextBox, 0x0102, ch);
        }

        /// <summary>
        /// Walks the control tree depth-first in Controls order and yields every match at any
        /// depth. A match is yielded and its own children are still searched, so a T nested inside
        /// another T is returned too. A control with no children yields nothing.
        /// </summary>
        static IEnumerable<T> All<T>(Control oParent) where T : Control
        {
            foreach (Control c in oParent.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (T t in All<T>(c)) yield return t;
            }
        }

        /// <summary>
        /// The list only raises events and the handlers make every change. Trace from A,B,C with B
        /// selected: modify 1 gives A,B2,C; up 1&gt;0 gives B2,A,C; down 0&gt;1 gives A,B2,C; add
        /// gives A,B2,C,D; delete 1 gives A,C,D. The up and down indexes show that the selection
        /// follows the moved line.
        /// </summary>
        [Fact]
        public void ConfigurableList_ButtonsReportTheSelectedLine()
        {
            Ui.Run(() =>
            {
                ConfigurableList oList = new ConfigurableList();
                oList.Size = new Size(400, 200);
                oList.BtnAddVisible = true;
                oList.BtnModifyVisible = true;
                oList.BtnDeleteVisible = true;
                oList.BtnUpDownVisible = true;
                Form oForm = Ui.Show(oList, 400, 200);
                List<string> oEvents = new List<string>();
                oList.ButtonAdd += (s, e) => { oEvents.Add("add"); oList.AddLine("D"); };
                oList.ButtonModify += (s, e) => { oEvents.Add("modify " + e.nParam1); oList.ModifyLine((int)e.nParam1, "B2"); };
                oList.ButtonDelete += (s, e) => { oEvents.Add("delete " + e.nParam1); oList.DeleteLine((int)e.nParam1); };
                oList.ButtonUp += (s, e) => { oEvents.Add("up " + e.nParam1 + ">" + e.nParam2); oList.SwapLines((int)e.nParam1, (int)e.nParam2); };
                oList.ButtonDown += (s, e) => { oEvents.Add("down " + e.nParam1 + ">" + e.nParam2); oList.SwapLines((int)e.nParam1, (int)e.nParam2); };
                oList.AddLine("A");
                oList.AddLine("B");
                oList.AddLine("C");
                Ui.DoEvents();

                // Nothing selected: modify and delete say nothing.
                Ui.Click(Ui.Find<VstButtonV03>(oList, "BtnModify"), 5, 5);
                Assert.Empty(oEvents);

                // Rows are drawn as VstLabelV01 controls, so a row is selected by clicking the
                // label that carries its text.
                Ui.Click(All<VstLabelV01>(oList).First(l => l.Text == "B"), 5, 5);
                Assert.Equal(1, oList.GetSelectedIndex());
                Ui.Click(Ui.Find<VstButtonV03>(oList, "BtnModify"), 5, 5);
                Ui.Click(Ui.Find<VstButtonV03>(oList, "BtnUp"), 5, 5);
                Assert.Equal("B2", oList.GetLine(0));
                Ui.Click(Ui.Find<VstButtonV03>(oList, "BtnDown"), 5, 5);
                Ui.Click(Ui.Find<VstButtonV03>(oList, "BtnAdd"), 5, 5);
                Ui.Click(Ui.Find<VstButtonV03>(oList, "BtnDelete"), 5, 5);
                // The parameters show which index each button reported: the selection stays on 1
                // after modify, moves to 0 with up, and comes back to 1 with down.
                Assert.Equal(new[] { "modify 1", "up 1>0", "down 0>1", "add", "delete 1" }, oEvents);
                Assert.Equal(new[] { "A", "C", "D" }, Enumerable.Range(0, oList.GetLineCount()).Select(n => oList.GetLine(n)));
                oForm.Close();
            });
        }

        /// <summary>
        /// Camera buttons report a zero-based index, while their captions count from 1.
        /// </summary>
        [Fact]
        public void CameraSelector_ClickSelectsAndALockedCameraCannotBeClicked()
        {
            Ui.Run(() =>
            {
                CameraSelector oSelector = new CameraSelector();
                oSelector.Size = new Size(600, 40);
                Form oForm = Ui.Show(oSelector, 600, 40);
                oSelector.SelectCameraCount(4);
                Ui.DoEvents();
                List<long> oClicks = new List<long>();
                oSelector.ButtonCamera += (s, e) => oClicks.Add(e.nParam1);
                // Btn(n) finds the button captioned n+1. The Visible filter skips any hidden
                // button that has the same caption.
                Func<int, VstButtonV03> Btn = n => All<VstButtonV03>(oSelector).First(b => b.Text == (n + 1).ToString() && b.Visible);

                Ui.Click(Btn(2), 5, 5);
                // Clicking the button captioned "3" reports index 2 and leaves that button pushed.
                Assert.Equal(new long[] { 2 }, oClicks);
                Assert.True(Btn(2).Pushed);
                Ui.Click(Btn(0), 5, 5);
                // Pushing another camera unpushes the previous one, so only one stays pushed.
                Assert.False(Btn(2).Pushed);
                Assert.Equal(0, oSelector.GetSelectedCamera());

                // A selected camera stays selected on a second click unless unselecting is on.
                Ui.Click(Btn(0), 5, 5);
                Assert.True(Btn(0).Pushed);
                oSelector.EnableUnselect(true);
                Ui.Click(Btn(0), 5, 5);
                Assert.False(Btn(0).Pushed);

                // Locking disables the button and gives it a footer icon. Unlocking undoes both.
                oSelector.LockCamera(1, true);
                Assert.False(Btn(1).Enabled);
                Assert.NotNull(Btn(1).FooterIcon);
                oSelector.LockCamera(1, false);
                Assert.True(Btn(1).Enabled);
                Assert.Null(Btn(1).FooterIcon);
                oForm.Close();
            });
        }

        /// <summary>
        /// SelectedIndex is set before the handler is attached, so setting it is not recorded.
        /// </summary>
        [Fact]
        public void ComboBox_CheckBoxModeChecksTheClickedItems()
        {
            Ui.Run(() =>
            {
                DorrezoComboBoxV03 oCombo = new DorrezoComboBoxV03();
                oCombo.CheckBoxMode = true;
                oCombo.CheckBoxModeRaiseEvent = true;
                oCombo.CheckBoxShowAll = false;
                oCombo.Size = new Size(200, 22);
                Form oForm = Ui.Show(oCombo, 300, 200);
                oCombo.AddString("Cam 1");
                oCombo.AddString("Cam 2");
                oCombo.AddString("Cam 3");
                oCombo.SelectedIndex = 2;
                List<string> oEvents = new List<string>();
                oCombo.SelectedIndexChanged += (s, e) => oEvents.Add(e.nParam1 + "=" + e.nParam2);

                // The list opens modal; the user clicks the second and third items, then clicks outside.
                // A failure inside the modal loop is kept for the end, and the list is hidden anyway.
                bool bOpenAfterChecks = false, bClosedByClick = false, bRowsShown = false;
                Exception oErr = InOpenList(oCombo, (oDrop, nItemHeight) =>
                {
                    // Each row is nItemHeight high, so three rows need at least three item
                    // heights. The extra 3 pixels leave room for the drop form's own margin.
                    bRowsShown = oDrop.ClientSize.Height >= 3 * nItemHeight + 3;   // unframed: all three rows
                    for (int n = 1; n <= 2; n++)
                    {
                        // n*nItemHeight + nItemHeight/2 is the middle of row n, counting from row
                        // 0 at the top, so this loop clicks the second and third items.
                        Point oPt = new Point(20, n * nItemHeight + nItemHeight / 2);
                        // The real pointer is moved as well, so Cursor.Position agrees with the
                        // point handed to the click.
                        Cursor.Position = oDrop.PointToScreen(oPt);
                        Ui.Click(oDrop, oPt.X, oPt.Y);
                    }
                    bOpenAfterChecks = oDrop.Visible;
                    // Thirty pixels below the drop form's bottom edge is outside the list, so a
                    // press there counts as a click elsewhere.
                    Cursor.Position = oDrop.PointToScreen(new Point(20, oDrop.Height + 30));
                    Ui.MouseDown(oDrop, 20, oDrop.Height + 30);
                    bClosedByClick = !oDrop.Visible;
                });

                Assert.Null(oErr);
                Assert.True(bOpenAfterChecks);
                Assert.True(bClosedByClick);
                Assert.True(bRowsShown);
                Assert.False(oCombo.GetCheck(0));
                Assert.True(oCombo.GetCheck(1));
                Assert.True(oCombo.GetCheck(2));
                // Items 1 and 2 are checked, which sets bits 1 and 2: 2 + 4 = 6.
                Assert.Equal(6UL, oCombo.GetChecks());
                // Each check raises the event with the selected item (not the clicked one) and its state.
                Assert.Equal(new[] { "2=0", "2=1" }, oEvents);
                Assert.Equal(2, oCombo.SelectedIndex);
                oForm.Close();
            });
        }

        // Opens the combo's list with a click (it runs modal) and acts in it once it shows; the list
        // is hidden after in any case, and a failure inside the modal loop is returned.
        static Exception InOpenList(DorrezoComboBoxV03 oCombo, Action<Form, int> aInList)
        {
            // The failure is carried out through this variable because it is caught inside the
            // Tick handler, which runs within the list's modal loop.
            Exception oErr = null;
            // Ui.Click on the combo does not return while the list runs modal. The work is
            // therefore done from a Windows Forms timer, whose Tick the modal loop dispatches on
            // the UI thread. The 1 ms interval makes it poll as often as the loop allows.
            System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer { Interval = 1 };
            oTimer.Tick += (s, e) =>
            {
                // The drop form is read from a private field. Until it exists and is shown, the
                // tick returns and polls again.
                Form oDrop = Ui.Field<Form>(oCombo, "m_oDropForm");
                if (oDrop == null || !oDrop.Visible) return;
                // The timer stops before the action runs, so the action runs only once even if it
                // pumps messages itself.
                oTimer.Stop();
                try { aInList(oDrop, Ui.Field<int>(oDrop, "m_nItemHeight")); }
                catch (Exception x) { oErr = x; }
                // The list is hidden whether the action failed or left it open, so the modal loop
                // has nothing left to show.
                if (oDrop.Visible) oDrop.Hide();
            };
            oTimer.Start();
            // The click lands near the right end of the 200-pixel-wide combo.
            Cursor.Position = oCombo.PointToScreen(new Point(190, 10));
            Ui.Click(oCombo, 190, 10);
            // Disposing also stops the timer in the case where the list never showed.
            oTimer.Dispose();
            return oErr;
        }

        [Fact]
        public void ComboBox_AnItemClickedInTheListIsTakenAndTheHostIsUsableAgain()
        {
            Ui.Run(() =>
            {
                DorrezoComboBoxV03 oCombo = new DorrezoComboBoxV03();
                oCombo.Size = new Size(200, 22);
                Form oForm = Ui.Show(oCombo, 300, 200);
                // Twenty items is more than 14, so the list opens with its scroll bar.
                for (int n = 1; n <= 20; n++) oCombo.AddString(n + " s");

                // The list opens modal with its scroll bar (more than 14 items); the user scrolls 3
                // rows with the wheel and 1 with the bar's down arrow, moves onto the 13th row
                // shown (the 17th item) and clicks it.
                bool bClosedByClick = false;
                Assert.Null(InOpenList(oCombo, (oDrop, nItemHeight) =>
                {
                    ScrollBarEx oBar = All<ScrollBarEx>(Ui.Field<Control>(oDrop, "VScroll1")).First();
                    Ui.Wheel(oBar, -120);
                    // A click at x 9, five pixels above the bar's bottom, lands on the down arrow.
                    Ui.Click(oBar, 9, oBar.Height - 5);
                    // One wheel notch scrolls 3 rows and the arrow scrolls 1, so the top row is
                    // item 4. The 13th row shown is row 12, which is item 4 + 12 = 16, the 17th
                    // item.
                    Point oPt = new Point(20, 12 * nItemHeight + nItemHeight / 2);
                    Cursor.Position = oDrop.PointToScreen(oPt);
                    // Enter and move come before the click, so the list's hover tracking is on the
                    // clicked row.
                    Ui.MouseEnter(oDrop);
                    Ui.MouseMove(oDrop, oPt.X, oPt.Y);
                    Ui.Click(oDrop, oPt.X, oPt.Y);
                    bClosedByClick = !oDrop.Visible;
                }));

                Assert.True(bClosedByClick);
                Assert.Equal(16, oCombo.SelectedIndex);
                // After the modal list closes, the host form must be enabled again.
                Assert.True(oForm.Enabled);
                oForm.Close();
            });
        }

        [Fact]
        public void Grid_DoubleClickEditsATextCellAndACheckCellReportsItsChange()
        {
            Ui.Run(() =>
            {
                VstGridV01 oGrid = new VstGridV01();
                oGrid.Size = new Size(300, 100);
                Form oForm = Ui.Show(oGrid, 300, 100);
                oGrid.AddLine(22);
                oGrid.AddCell(0, DorrezoGridCellType.TextBox, 150, DorrezoCellAlignment.Left, true);
                oGrid.AddCell(0, DorrezoGridCellType.CheckBox, 100, DorrezoCellAlignment.Left, false);
                oGrid.SetText(0, 0, "Front door");
                Ui.DoEvents();
                List<string> oChanges = new List<string>();
                oGrid.CellChanged += (s, e) => oChanges.Add(e.nLineNo + "," + e.nCellNo + "," + e.nCellType);

                VstLabelV01 oLabel = All<VstLabelV01>(oGrid).First(l => l.Text == "Front door");
                // A double-click on the text cell's label opens its editor: a visible
                // VstTextBoxV01 whose parent is a grid cell.
                Ui.DoubleClick(oLabel, 5, 5);
                VstTextBoxV01 oEditor = All<VstTextBoxV01>(oGrid).First(t => t.Visible && t.Parent is DorrezoGridCellV01);
                TextBox oInner = All<TextBox>(oEditor).First();
                // Selecting all first makes the typed characters replace "Front door".
                oInner.SelectAll();
                TypeChars(oInner, "Back door");
                // Enter commits the edit. The editor hides, and both the grid's text and the label
                // show the new value.
                Ui.Key(oInner, Keys.Enter);
                Assert.False(oEditor.Visible);
                Assert.Equal("Back door", oGrid.GetText(0, 0));
                Assert.Equal("Back door", oLabel.Text);

                VstCheckBoxV01 oCheck = All<VstCheckBoxV01>(oGrid).First();
                Cursor.Position = oCheck.PointToScreen(new Point(3, 3));
                Ui.Click(oCheck, 3, 3);
                Assert.True(oGrid.GetCheck(0, 1));
                Assert.Equal(new[] { "0,1," + DorrezoGridCellType.CheckBox }, oChanges);
                oForm.Close();
            });
        }

        [Fact]
        public void DatePicker_CalendarDayClickSetsTheValue()
        {
            Ui.Run(() =>
            {
                DorrezoDateTimePickerV01 oPicker = new DorrezoDateTimePickerV01();
                oPicker.Size = new Size(150, 22);
                Form oForm = Ui.Show(oPicker, 300, 250);
                oPicker.Value = new DateTime(2024, 5, 14);
                List<DateTime> oValues = new List<DateTime>();
                oPicker.ValueChanged += (s, e) => oValues.Add(e.oDateTime);
                Thread.Sleep(150);

                // Press and release the drop button with the pointer on it: the calendar pops up.
                PictureBox oButton = Ui.Find<PictureBox>(oPicker, "pictureButton");
                // The pointer is placed on the drop button so the press and the release both fall
                // on it.
                Cursor.Position = oButton.PointToScreen(new Point(oButton.Width / 2, oButton.Height / 2));
                Ui.Click(oButton, oButton.Width / 2, oButton.Height / 2);
                Ui.DoEvents();
                // The popped calendar is reached through a private field of the picker.
                DorrezoCalendar oCalendar = Ui.Field<DorrezoCalendar>(oPicker, "m_popedControl");
                Assert.True(oCalendar.Visible);

                // May 2024 starts on a Wednesday: the 22nd is in the fourth week row, column 3.
                int nTitle = oCalendar.Font.Height + 6;
                // The calendar is taken as two title bands of nTitle each, then six week rows and
                // seven columns. For example, a 210x190 calendar with a 13-pixel font gives nTitle
                // 19, nCellW 30 and nCellH 25.
                int nCellW = oCalendar.Width / 7, nCellH = (oCalendar.Height - 2 * nTitle) / 6;
                // With Wednesday in column 3, the 1st of May is in row 0, column 3. The 22nd is
                // three weeks later, in row 3 of the same column, so the click is at the top-left
                // corner of that cell, offset by 2 pixels.
                Ui.Click(oCalendar, 3 * nCellW + 2, 2 * nTitle + 3 * nCellH + 2);
                Assert.Equal(new DateTime(2024, 5, 22), oPicker.Value.Date);
                Assert.Equal(new DateTime(2024, 5, 22), oValues.Last().Date);

                // The arrow pages a month and keeps the day.
                Ui.Click(oCalendar, oCalendar.Width - 3, 3);
                Assert.Equal(new DateTime(2024, 6, 22), oPicker.Value.Date);
                oForm.Close();
            });
        }

        [Fact]
        public void ListBox_WheelScrollsTheListAndItsScrollBarFollows()
        {
            Ui.Run(() =>
            {
                DorrezoListBoxV01 oList = new DorrezoListBoxV01();
                oList.Size = new Size(200, 120);
                Form oForm = Ui.Show(oList, 200, 120);
                // Forty items overflow a 120-pixel list, so the wrapping control shows its own
                // scroll bar.
                for (int i = 0; i < 40; i++) oList.Add("Camera " + (i + 1));
                Ui.DoEvents();
                ListBox oInner = All<ListBox>(oList).First();
                VstScrollbarV01 oBar = Ui.Field<VstScrollbarV01>(oList, "VScroll1");
                Assert.True(oBar.Visible);

                // A wheel turn toward the user, as X11 delivers it.
                Send(oInner, 0x020A, unchecked((int)0xFF880000));
                Ui.DoEvents();
                Assert.True(oInner.TopIndex > 0);
                Assert.Equal(oInner.TopIndex, oBar.Value);

                // Dragging the themed bar's grip to the bottom shows the last rows.
                ScrollBarEx oEx = All<ScrollBarEx>(oBar).First();
                // The grip is taken to be at y 25 near the top. Dragging it to the bar's last
                // pixel must leave the bar's value equal to the inner TopIndex.
                Ui.Drag(oEx, 9, 25, 9, oEx.Height - 1);
                Assert.Equal(oBar.Value, oInner.TopIndex);
                // The last rows are shown when TopIndex is at least 40 minus the visible rows,
                // with one row of slack. For example, a 120-high list with 13-pixel items shows 9
                // rows, so TopIndex must be at least 30.
                Assert.True(oInner.TopIndex >= 40 - oInner.Height / oInner.ItemHeight - 1);
                oForm.Close();
            });
        }

        [Fact]
        public void ListBox_TheAllRowChecksEveryRowAndAClearedSelectionSelectsNoRow()
        {
            Ui.Run(() =>
            {
                DorrezoListBoxV01 oList = new DorrezoListBoxV01();
                oList.CheckBoxMode = true;
                oList.CheckBoxShowAll = true;
                oList.Size = new Size(200, 120);
                Form oForm = Ui.Show(oList, 200, 120);
                oList.Clear();   // brings the "All" row in as row 0
                for (int i = 0; i < 50; i++) oList.Add("Camera " + (i + 1));
                ListBox oInner = All<ListBox>(oList).First();

                // A press and release on the "All" row (the list raises its click on the release).
                Ui.MouseDown(oInner, 20, oInner.ItemHeight / 2);
                Ui.MouseUp(oInner, 20, oInner.ItemHeight / 2);
                // The "All" row has no bit of its own: each of the 50 cameras has one bit, 0
                // through 49, and clicking "All" sets every one.
                Assert.Equal((1UL << 50) - 1, oList.GetChecks());

                oList.SelectedIndex = 3;
                // Setting -1 on the wrapper must clear the inner list's selection too.
                oList.SelectedIndex = -1;
                Assert.Equal(-1, oInner.SelectedIndex);
                oForm.Close();
            });
        }

        /// <summary>
        /// Renders the control off screen into a new bitmap of its size. The caller owns the
        /// bitmap.
        /// </summary>
        static Bitmap Drawn(Control c)
        {
            Bitmap b = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(b, new Rectangle(0, 0, b.Width, b.Height));
            return b;
        }

        [Fact]
        public void TestControl_ChecksSetByCodeStayInTheListAndTheTextNamesOnlyThem()
        {
            Ui.Run(() =>
            {
                TestControl oCombo = new TestControl();
                oCombo.CheckBoxMode = true;
                oCombo.Size = new Size(200, 22);
                Form oForm = Ui.Show(oCombo, 300, 200);
                oCombo.AddString("Cam 1");
                oCombo.AddString("Cam 2");
                oCombo.AddString("Cam 3");
                oCombo.SetCheck(2, true);
                Bitmap oOnlyChecked = Drawn(oCombo);

                // A selected item does not join the checked ones in the text.
                oCombo.SelectedIndex = 0;
                Bitmap oWithSelection = Drawn(oCombo);
                // The image is compared pixel by pixel, so any change the selection made to the
                // drawn text fails the test.
                for (int x = 0; x < oOnlyChecked.Width; x++)
                    for (int y = 0; y < oOnlyChecked.Height; y++)
                        Assert.Equal(oOnlyChecked.GetPixel(x, y), oWithSelection.GetPixel(x, y));

                // The user opens the list, twice, with a check set by code in between.
                Action Open = () =>
                {
                    // Each opening waits briefly and pumps messages after the click, and the check
                    // follows once the list is shown.
                    Thread.Sleep(150);
                    Cursor.Position = oCombo.PointToScreen(new Point(190, 10));
                    Ui.Click(oCombo, 190, 10);
                    Ui.DoEvents();
                };
                Open();
                Assert.True(oCombo.GetCheck(2));
                // The popup is closed through its private container before the next change.
                Ui.Field<PoperContainer>(oCombo, "m_poperContainer").Close();
                oCombo.SetCheck(0, true);
                Open();
                // Item 0, set by code while the list was closed, joins item 2: 1 + 4 = 5.
                Assert.Equal(5UL, oCombo.GetChecks());
                Ui.Field<PoperContainer>(oCombo, "m_poperContainer").Close();
                oForm.Close();
            });
        }

        [Fact]
        public void PtzControl_BullseyeRosaceAndZoomRaiseTheirEvents()
        {
            Ui.Run(() =>
            {
                PtzControl oPtz = new PtzControl();
                Form oForm = Ui.Show(oPtz, 300, 300);
                List<string> oEvents = new List<string>();
                oPtz.PtzAbsolutePositionning += (s, e) => oEvents.Add("abs " + e.nParam1 + "," + e.nParam2);
                oPtz.PtzStart += (s, e) => oEvents.Add("start " + e.nParam1);
                oPtz.PtzStop += (s, e) => oEvents.Add("stop");
                oPtz.ZoomSliderChanged += (s, e) => oEvents.Add("zoom " + e.nParam1);

                oPtz.BullseyeMode = true;
                // In bullseye mode a click raises an absolute-position request. Only its prefix is
                // checked.
                Ui.Click(Ui.Find<Bullseye>(oPtz, "bullseye1"), 62, 10);
                Assert.StartsWith("abs ", oEvents[0]);

                VstSliderV01 oSlider = All<VstSliderV01>(oPtz).First();
                // Dragging the grip from the middle to the right end reports 100 and sets
                // ZoomLevel to the same value.
                Ui.Drag(oSlider, oSlider.Width / 2, oSlider.Height - 8, oSlider.Width - 1, oSlider.Height - 8);
                Assert.Equal("zoom 100", oEvents.Last());
                Assert.Equal(100, oPtz.ZoomLevel);

                oPtz.BullseyeMode = false;
                Rosace oRosace = Ui.Find<Rosace>(oPtz, "rosace1");
                Ui.MouseDown(oRosace, 60, 20);   // the up zone
                Ui.MouseUp(oRosace, 60, 20);
                // Only the last two events are checked: a press in the up zone reports start 0,
                // and the release reports stop.
                Assert.Equal(new[] { "start 0", "stop" }, oEvents.Skip(oEvents.Count - 2));
                oForm.Close();
            });
        }

        [Fact]
        public void VideoWnd_MousePtzAndSelectionRectangle()
        {
            Ui.Run(() =>
            {
                VideoWnd oWnd = new VideoWnd();
                oWnd.Size = new Size(320, 240);
                Form oForm = Ui.Show(oWnd, 320, 240);
                List<string> oEvents = new List<string>();
                oWnd.MousePtzBegin += (s, e) => oEvents.Add("begin " + e.nX1 + "," + e.nY1 + " " + e.nWidth + "x" + e.nHeight);
                oWnd.MousePtzMove += (s, e) => oEvents.Add("move " + e.nX1 + "," + e.nY1);
                oWnd.MousePtzDone += (s, e) => oEvents.Add("done " + e.nX1 + "," + e.nY1);
                oWnd.MousePtzWheel += (s, e) => oEvents.Add("wheel " + e.nParam1);
                oWnd.SelectionRectBegin += (s, e) => oEvents.Add("rectbegin");
                oWnd.SelectionRectDone += (s, e) => oEvents.Add("rect " + e.nX1 + "," + e.nY1 + "-" + e.nX2 + "," + e.nY2);
                oWnd.VideoWndClick += (s, e) => oEvents.Add("click " + e.nX1 + "," + e.nY1);
                oWnd.VideoWndRightClick += (s, e) => oEvents.Add("right " + e.nX1 + "," + e.nY1);

                // Nothing enabled: a drag is only a press and release, the wheel says nothing.
                Ui.Drag(oWnd, 100, 100, 150, 120);
                Ui.Wheel(oWnd, 120);
                Assert.Empty(oEvents);

                oWnd.EnableMousePtz(true);
                Ui.Drag(oWnd, 160, 120, 200, 80);
                Ui.Wheel(oWnd, -120);
                // Begin reports the press point and the window's size. Ui.Drag here yields moves
                // at the midpoint (180,100) and at the end. Done reports the release point, and
                // the wheel passes its delta through.
                Assert.Equal(new[] { "begin 160,120 320x240", "move 180,100", "move 200,80", "done 200,80", "wheel -120" }, oEvents);

                oEvents.Clear();
                oWnd.EnableSelectionRect(true);
                Ui.Drag(oWnd, 300, 200, 20, 30);
                Ui.Click(oWnd, 50, 60);
                Ui.Click(oWnd, 70, 80, MouseButtons.Right);
                // The rectangle is reported top-left first whatever the drag direction: 300,200 to
                // 20,30 gives 20,30-300,200. With selection on, a click also makes a zero-size
                // rectangle before its click event. Mouse PTZ stays enabled yet raises no begin,
                // so selection takes the left drag. The right click raises only its own event.
                Assert.Equal(new[] { "rectbegin", "rect 20,30-300,200", "rectbegin", "rect 50,60-50,60", "click 50,60", "right 70,80" }, oEvents);
                oForm.Close();
            });
        }

        [Fact]
        public void Button_PushModesAndPressureMode()
        {
            Ui.Run(() =>
            {
                VstButtonV03 oButton = new VstButtonV03();
                oButton.Size = new Size(80, 30);
                oButton.Text = "Test";
                Form oForm = Ui.Show(oButton, 100, 50);
                List<bool> oClicks = new List<bool>();
                oButton.ButtonClick += (s, e) => oClicks.Add(e.bPushed);

                // A plain button never stays pushed; a release outside it is no click.
                Ui.Click(oButton, 10, 10);
                Ui.MouseDown(oButton, 10, 10);
                Ui.MouseUp(oButton, 200, 10);
                // One entry, false: the press and release outside the button add nothing.
                Assert.Equal(new[] { false }, oClicks);

                // Push mode: pushed by a click; the next click is nothing unless the button is unpushable.
                oButton.PushMode = true;
                Ui.Click(oButton, 10, 10);
                Ui.Click(oButton, 10, 10);
                Assert.True(oButton.Pushed);
                oButton.Unpushable = true;
                Ui.Click(oButton, 10, 10);
                Assert.False(oButton.Pushed);
                // The first push-mode click reports true. The second leaves the button pushed with
                // no event, and the click after Unpushable reports false.
                Assert.Equal(new[] { false, true, false }, oClicks);

                // Disabled: no click.
                oButton.Enabled = false;
                Ui.Click(oButton, 10, 10);
                Assert.Equal(3, oClicks.Count);

                // Pressure mode: a click on press, repeated while held.
                oButton.Enabled = true;
                oButton.PushMode = false;
                oButton.EnablePressureMode(true);
                oClicks.Clear();
                Ui.MouseDown(oButton, 10, 10);
                // The wait pumps messages rather than sleeping, so the repeats, which are
                // delivered on this thread, can run.
                DateTime oEnd = DateTime.Now.AddMilliseconds(500);
                while (DateTime.Now < oEnd) Ui.DoEvents();
                Ui.MouseUp(oButton, 10, 10);
                int nCount = oClicks.Count;
                Ui.DoEvents();
                Assert.True(nCount >= 3);
                // Pumping again after the release adds nothing, so the repeats stop on release.
                Assert.Equal(nCount, oClicks.Count);
                oForm.Close();
            });
        }

        [Fact]
        public void TextBox_NumericOnlyRefusesLettersAndReportsEnterAndEscape()
        {
            Ui.Run(() =>
            {
                VstTextBoxV01 oText = new VstTextBoxV01();
                oText.Width = 120;
                oText.NumericOnly = true;
                oText.MaxLength = 5;
                Form oForm = Ui.Show(oText, 200, 50);
                int nEnter = 0, nEsc = 0, nChanged = 0;
                oText.EnterKey += (s, e) => nEnter++;
                oText.EscKey += (s, e) => nEsc++;
                oText.TextChanged += (s, e) => nChanged++;
                TextBox oInner = All<TextBox>(oText).First();

                TypeChars(oInner, "8a0-8x0123");
                // Letters and the minus sign are refused, which leaves the digits 8,0,8,0,1,2,3.
                // MaxLength 5 keeps the first five: 80801.
                Assert.Equal("80801", oText.Text);
                Assert.True(nChanged >= 5);

                Ui.Key(oInner, Keys.Enter);
                Ui.Key(oInner, Keys.Escape);
                Assert.Equal(1, nEnter);
                // Enter and Escape each raise their own event exactly once.
                Assert.Equal(1, nEsc);

                oText.NumericOnly = false;
                oText.Text = "";
                // Once NumericOnly is off, letters are taken.
                TypeChars(oInner, "ab");
                Assert.Equal("ab", oText.Text);
                oForm.Close();
            });
        }

        [Fact]
        public void Slider_DragWheelAndKeysChangeTheValue()
        {
            Ui.Run(() =>
            {
                VstSliderV01 oSlider = new VstSliderV01();
                oSlider.Size = new Size(124, 40);
                oSlider.Maximum = 4;
                oSlider.TickMode = true;
                Form oForm = Ui.Show(oSlider, 200, 60);
                List<long> oValues = new List<long>();
                oSlider.ValueChanged += (s, e) => oValues.Add(e.nParam1);

                // The middle of the 0..4 range.
                oSlider.Value = 2;   // set by the host: no event
                Ui.Drag(oSlider, 62, 30, 200, 30);
                Ui.Wheel(oSlider, -120);
                Ui.Key(oSlider, Keys.Left);
                Ui.Key(oSlider, Keys.Left);
                Ui.Drag(oSlider, 0, 30, -50, 30);
                // Every input moved the value one step or to an end and raised exactly one event.
                // Dragging past the right edge stops at 4, the wheel and two Left keys step 3, 2,
                // 1, and dragging past the left edge stops at 0.
                Assert.Equal(new long[] { 4, 3, 2, 1, 0 }, oValues);
                Assert.Equal(0, oSlider.Value);
                oForm.Close();
            });
        }
    }
}
