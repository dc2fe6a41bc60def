/*
 * Hosts one child control in a grid cell, picked by cell type (label, text box, combo box,
 * checkbox combo, checkbox or image box), and keeps the cell's values in private fields so they
 * outlive any one child. SetType calls CreateCell, which first saves and removes the old child
 * through DeleteCell, then builds the new child and replays the stored values through the Set
 * methods and FillList. Each setter stores its value first and pushes it into the child only once
 * a cell exists, while most getters call RefreshValues to read the current value back from the
 * child. For double-click-editable text and combo cells, a label shows the value and the editor
 * child is visible only while editing: Enter or leaving the editor commits, and Esc restores.
 */
using DorrezoLabelV01 = GalraRo.VstLabelV01;
using DorrezoCheckBoxV01 = GalraRo.VstCheckBoxV01;
using DorrezoTextBoxV01 = GalraRo.VstTextBoxV01;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace GalraRo
{
    public partial class DorrezoGridCellV01 : UserControl
    {
        /// <summary>
        /// Raised when a combo selection or a checkbox state changes; the arguments carry zeros
        /// plus the current cell type.
        /// </summary>
        public event DorrezoPublicDelegates.GridEventHandler CellChanged;
        /// <summary>
        /// Copies the delegate to a local first, so a handler removed between the null test and the
        /// call cannot cause a null invocation.
        /// </summary>
        protected virtual void OnCellChanged(DorrezoPublicDelegates.GridEventArgs e) { DorrezoPublicDelegates.GridEventHandler cc = CellChanged; if (cc != null) cc(this, e); }

        //------------------------
        // Private fields
        //------------------------
        private int m_nType = DorrezoGridCellType.Label;
        /// <summary>
        /// True from CreateCell until DeleteCell; every setter tests it to decide whether there is
        /// a child to update.
        /// </summary>
        private bool m_bCreated = false;
        /// <summary>
        /// Compared in SetType, so a change to this flag alone rebuilds the cell.
        /// </summary>
        private bool m_bDoubleClickEditable = true;

        /// <summary>
        /// The child for the current type; in double-click-editable text and combo cells it is the
        /// editor, which stays hidden except while editing.
        /// </summary>
        private Control m_oControl = null;
        /// <summary>
        /// A label that shows the value; it is non-null only for TextBox, ComboBox and
        /// MultipleComboCheckBox cells created with double-click editing.
        /// </summary>
        private Control m_oDisplayControl = null;

        /// <summary>
        /// Given to the child and to the display label at creation, and again through CellFont.
        /// </summary>
        private System.Drawing.Font m_oFont = new System.Drawing.Font("Tahoma", (float)10);
        private String m_sText = "";
        /// <summary>
        /// Keeps the list items, so FillList can reload them into a combo that CreateCell has just
        /// built.
        /// </summary>
        private List<String> m_oStringList = new List<string>();
        private CheckState m_nCheckState = CheckState.Unchecked;
        /// <summary>
        /// Pushed unchanged into the combo's SelectedIndex by FillList and EnterEditable, and read
        /// back by RefreshValues and the commit handlers.
        /// </summary>
        private int m_nSelectedIndex = -1;
        /// <summary>
        /// A 64-bit value passed to the combo through SetChecks and read back through GetChecks for
        /// MultipleComboCheckBox cells.
        /// </summary>
        private ulong m_nChecks = 0;
        /// <summary>
        /// Starts with every bit set and is handed to the combo's SetEnableds.
        /// </summary>
        private ulong m_nEnableds = 0xffffffffffffffff;
        /// <summary>
        /// Clamped by SetAlignment; ResizeControlByType also reads it to decide whether to pad
        /// label and checkbox children.
        /// </summary>
        private int m_nAlignment = DorrezoCellAlignment.Left;
        /// <summary>
        /// OnPaintBackground fills with the highlight color when this is set, even if hot tracking
        /// is also on.
        /// </summary>
        private bool m_bHighlighted = false;
        /// <summary>
        /// Used for the background only when the cell is not highlighted.
        /// </summary>
        private bool m_bHotTracked = false;

        /// <summary>
        /// Background for highlighted cells, also used as the image box back color while
        /// highlighted.
        /// </summary>
        private Color m_oHighlightBackColor = Color.FromArgb(49, 106, 197);
        private Color m_oHotTrackBackColor = Color.FromArgb(110, 110, 110);
        /// <summary>
        /// Normal background; CreateCell gives it to label children and display labels, and the
        /// CellBackColor setter updates it.
        /// </summary>
        private Color m_oCellBackColor = Color.FromArgb(99, 99, 99);

        private Image m_oImage = null;
        /// <summary>
        /// When this is null, a highlighted image box keeps showing m_oImage.
        /// </summary>
        private Image m_oImageHighlighted = null;
        private String m_sNoneString = "None";
        /// <summary>
        /// Applied only to TextBox children.
        /// </summary>
        private bool m_bLabelMode = false;
        private bool m_bReadOnly = false;
        /// <summary>
        /// Set by the Load handler; until then, the CellBackColor setter stores the color without
        /// touching the children.
        /// </summary>
        private bool m_bLoaded = false;

        //------------------------

        public DorrezoGridCellV01()
        {
            // InitializeComponent wires the Load, Resize, VisibleChanged and ForeColorChanged
            // handlers used below.
            InitializeComponent();
        }

        //------------------------
        // Events
        //------------------------

        private void DorrezoGridCellV01_Load(object sender, EventArgs e)
        {
            // The flag must be set before the color is reassigned, because the CellBackColor
            // setter only invalidates the cell and recolors an existing child once it is true.
            m_bLoaded = true;
            CellBackColor = m_oCellBackColor;
            // Lays out any child created before load against the control's size at load time.
            this.ResizeInternal();
        }

        //------------------------
        // Public Methods
        //------------------------

        public void SetType(int nCellType, bool bDoubleClickEditable)
        {
            // Out-of-range types are clamped rather than rejected: a negative value becomes 0, and
            // anything above MultipleComboCheckBox becomes MultipleComboCheckBox.
            if (nCellType < 0) nCellType = 0;
            if (nCellType > DorrezoGridCellType.MultipleComboCheckBox) nCellType = DorrezoGridCellType.MultipleComboCheckBox;

            // Rebuilds only when nothing exists yet or when the type or the double-click flag
            // changes, so repeating a call with the same arguments keeps the current child and its
            // edits.
            if (m_bCreated == false || m_nType != nCellType || m_bDoubleClickEditable != bDoubleClickEditable)
            {
                this.CreateCell(nCellType, bDoubleClickEditable);
            }

            // Label and ImageBox cells are left out of tab order; every other type is a tab stop.
            if (nCellType != DorrezoGridCellType.Label && nCellType != DorrezoGridCellType.ImageBox) this.TabStop = true;
            else this.TabStop = false;

        }

        public void SetText(String sText)
        {
            // Stored before the created check, so a later CreateCell replays it through SetText.
            m_sText = sText;

            if (m_bCreated == false) return;

            // ComboBox and ImageBox children get no text here; in double-click-editable cells only
            // the display label takes it, at the end of this method.
            if (m_nType == DorrezoGridCellType.Label)
            {
                ((DorrezoLabelV01)m_oControl).Text = m_sText;
            }
            else if (m_nType == DorrezoGridCellType.TextBox)
            {
                ((DorrezoTextBoxV01)m_oControl).Text = m_sText;
            }
            else if (m_nType == DorrezoGridCellType.CheckBox)
            {
                ((DorrezoCheckBoxV01)m_oControl).Text = m_sText;
            }

            // The cast to DorrezoLabelV01 holds because CreateCell only ever builds the display
            // control as that type.
            if (m_oDisplayControl != null) ((DorrezoLabelV01)m_oDisplayControl).Text = m_sText;

        }

        /// <summary>
        /// Reads the text back from a TextBox child first; for any other type this returns the last
        /// stored text.
        /// </summary>
        public String GetText()
        {
            this.RefreshValues();
            return m_sText;
        }

        public void Highlight(bool bHighlight)
        {
            // Stored even when no cell exists, so OnPaintBackground uses it as soon as the control
            // paints.
            m_bHighlighted = bHighlight;

            if (m_bCreated == false) return;

            if (m_nType == DorrezoGridCellType.Label)
            {
                ((DorrezoLabelV01)m_oControl).Highlighted = bHighlight;
            }
            // Both combo types share the DorrezoComboBoxV03 child, so both get the flag.
            if (m_nType == DorrezoGridCellType.ComboBox || m_nType == DorrezoGridCellType.MultipleComboCheckBox)
            {
                ((DorrezoComboBoxV03)m_oControl).Highlighted = bHighlight;
            }
            if (m_nType == DorrezoGridCellType.CheckBox)
            {
                ((DorrezoCheckBoxV01)m_oControl).Highlighted = bHighlight;
            }
            // The picture box has no highlight property, so its back color and image are swapped
            // here instead.
            if (m_nType == DorrezoGridCellType.ImageBox)
            {
                if (bHighlight == true)
                {
                    ((PictureBox)m_oControl).BackColor = m_oHighlightBackColor;
                    // Falls back to the plain image when no highlighted image has been given.
                    if (m_oImageHighlighted == null)
                        ((PictureBox)m_oControl).BackgroundImage = m_oImage;
                    else
                        ((PictureBox)m_oControl).BackgroundImage = m_oImageHighlighted;
                }
                else
                {
                    ((PictureBox)m_oControl).BackColor = m_oCellBackColor;
                    ((PictureBox)m_oControl).BackgroundImage = m_oImage;
                }
            }

            if (m_oDisplayControl != null) ((DorrezoLabelV01)m_oDisplayControl).Highlighted = bHighlight;

            // Repaints the cell's own background through OnPaintBackground with the new flag.
            this.Invalidate();
        }

        /// <summary>
        /// Only label children and display labels get the flag; for other types, the hot-track
        /// color shows only where OnPaintBackground's fill is visible.
        /// </summary>
        public void SetHotTrack(bool bHotTrack)
        {
            m_bHotTracked = bHotTrack;

            if (m_bCreated == false) return;

            if (m_nType == DorrezoGridCellType.Label)
            {
                ((DorrezoLabelV01)m_oControl).HotTracked = bHotTrack;
            }
            if (m_oDisplayControl != null) ((DorrezoLabelV01)m_oDisplayControl).HotTracked = bHotTrack;

            this.Invalidate();
        }

        /// <summary>
        /// Only MultipleComboCheckBox children use this string; the value is kept for the other
        /// types in case the cell is rebuilt.
        /// </summary>
        public void SetNoneString(String sNoneString)
        {
            m_sNoneString = sNoneString;

            if (m_bCreated == false) return;

            if (m_nType == DorrezoGridCellType.MultipleComboCheckBox)
            {
                ((DorrezoComboBoxV03)m_oControl).NoneString = m_sNoneString;
            }

        }

        public void SetLabelMode(bool bLabelMode)
        {
            m_bLabelMode = bLabelMode;

            if (m_bCreated == false) return;

            if (m_nType == DorrezoGridCellType.TextBox)
            {
                ((DorrezoTextBoxV01)m_oControl).LabelMode = m_bLabelMode;
            }

        }

        public void SetReadOnly(bool bReadOnly)
        {
            m_bReadOnly = bReadOnly;

            if (m_bCreated == false) return;

            if (m_nType == DorrezoGridCellType.TextBox)
            {
                ((DorrezoTextBoxV01)m_oControl).ReadOnly = m_bReadOnly;
            }
        }

        /// <summary>
        /// Any value below Left becomes Left, and any value above Right becomes Right.
        /// </summary>
        public void SetAlignment(int nAlignment)
        {
            if (nAlignment < 0) nAlignment = DorrezoCellAlignment.Left;
            if (nAlignment > DorrezoCellAlignment.Right) nAlignment = DorrezoCellAlignment.Right;

            m_nAlignment = nAlignment;

            if (m_bCreated == false) return;

            // Label children take a vertically centered ContentAlignment, while checkbox children
            // get the clamped integer itself.
            if (m_nType == DorrezoGridCellType.Label)
            {
                if (nAlignment == DorrezoCellAlignment.Left) ((DorrezoLabelV01)m_oControl).TextAlign = ContentAlignment.MiddleLeft;
                else if (nAlignment == DorrezoCellAlignment.Center) ((DorrezoLabelV01)m_oControl).TextAlign = ContentAlignment.MiddleCenter;
                else ((DorrezoLabelV01)m_oControl).TextAlign = ContentAlignment.MiddleRight;
            }
            else if (m_nType == DorrezoGridCellType.CheckBox)
            {
                ((DorrezoCheckBoxV01)m_oControl).Alignment = nAlignment;
            }

            if (m_oDisplayControl != null)
            {
                if (nAlignment == DorrezoCellAlignment.Left)
                    ((DorrezoLabelV01)m_oDisplayControl).TextAlign = ContentAlignment.MiddleLeft;
                else if (nAlignment == DorrezoCellAlignment.Center)
                    ((DorrezoLabelV01)m_oDisplayControl).TextAlign = ContentAlignment.MiddleCenter;
                else
                    ((DorrezoLabelV01)m_oDisplayControl).TextAlign = ContentAlignment.MiddleRight;
            }

        }

        /// <summary>
        /// Can produce only Checked or Unchecked; Indeterminate is reachable only through
        /// SetCheckState.
        /// </summary>
        public void SetCheck(bool bChecked)
        {
            if (bChecked) m_nCheckState = CheckState.Checked;
            else m_nCheckState = CheckState.Unchecked;

            if (m_bCreated == false) return;

            if (m_nType == DorrezoGridCellType.CheckBox)
            {
                ((DorrezoCheckBoxV01)m_oControl).CheckState = m_nCheckState;
            }

        }
        /// <summary>
        /// Returns true for both Checked and Indeterminate, and false only for Unchecked.
        /// </summary>
        public bool GetCheck()
        {
            this.RefreshValues();
            if (m_nCheckState == CheckState.Unchecked) return false;
            return true;
        }

        public void SetCheckState(CheckState nState)
        {
            m_nCheckState = nState;

            if (m_bCreated == false) return;

            if (m_nType == DorrezoGridCellType.CheckBox)
            {
                ((DorrezoCheckBoxV01)m_oControl).CheckState = m_nCheckState;
            }
        }

        public CheckState GetCheckState()
        {
            this.RefreshValues();
            return m_nCheckState;
        }

        /// <summary>
        /// Assigns the plain image whatever the highlight state; the next Highlight call picks
        /// between the two images.
        /// </summary>
        public void SetImage(Image oImage)
        {
            m_oImage = oImage;

            if (m_bCreated == false) return;

            if (m_nType == DorrezoGridCellType.ImageBox)
            {
                ((PictureBox)m_oControl).BackgroundImage = m_oImage;
            }
        }

        public Image GetImage()
        {
            return m_oImage;
        }

        /// <summary>
        /// Shows the new image at once only while the cell is highlighted and the image is
        /// non-null; otherwise it shows the plain image.
        /// </summary>
        public void SetImageHighlighted(Image oImage)
        {
            m_oImageHighlighted = oImage;

            if (m_bCreated == false) return;

            if (m_nType == DorrezoGridCellType.ImageBox)
            {
                if (m_bHighlighted == true && m_oImageHighlighted != null)
                {
                    ((PictureBox)m_oControl).BackgroundImage = m_oImageHighlighted;
                }
                else
                {
                    ((PictureBox)m_oControl).BackgroundImage = m_oImage;
                }
            }
        }

        public Image GetImageHighlighted()
        {
            return m_oImageHighlighted;
        }

        /// <summary>
        /// The stored list is cleared even before a cell exists, so FillList later reloads nothing.
        /// </summary>
        public void ListClear()
        {
            m_oStringList.Clear();

            if (m_bCreated == false) return;

            if (m_nType == DorrezoGridCellType.ComboBox || m_nType == DorrezoGridCellType.MultipleComboCheckBox)
            {
                ((DorrezoComboBoxV03)m_oControl).Clear();
            }
        }

        /// <summary>
        /// Appended both to the stored list and, for combo types, to the live combo, so the two
        /// stay in step.
        /// </summary>
        public void ListAdd(String sText)
        {
            m_oStringList.Add(sText);

            if (m_bCreated == false) return;

            if (m_nType == DorrezoGridCellType.ComboBox || m_nType == DorrezoGridCellType.MultipleComboCheckBox)
            {
                ((DorrezoComboBoxV03)m_oControl).AddString(sText);
            }
        }

        /// <summary>
        /// Rebuilds the combo's item list from the stored strings, then restores selection, checks
        /// and enables after the items exist, so the stored index refers to the reloaded list.
        /// </summary>
        private void FillList()
        {
            if (m_bCreated == false) return;

            if (m_nType == DorrezoGridCellType.ComboBox || m_nType == DorrezoGridCellType.MultipleComboCheckBox)
            {
                ((DorrezoComboBoxV03)m_oControl).Clear();

                foreach (String s in m_oStringList)
                {
                    ((DorrezoComboBoxV03)m_oControl).AddString(s);
                }

                ((DorrezoComboBoxV03)m_oControl).SelectedIndex = m_nSelectedIndex;
                ((DorrezoComboBoxV03)m_oControl).SetChecks(m_nChecks);
                ((DorrezoComboBoxV03)m_oControl).SetEnableds(m_nEnableds);

            }

        }

        /// <summary>
        /// Only the single-choice ComboBox pushes the index to the child; the display label then
        /// shows that item's string.
        /// </summary>
        public void SetSelectedIndex(int nIndex)
        {
            m_nSelectedIndex = nIndex;

            if (m_bCreated == false) return;

            if (m_nType == DorrezoGridCellType.ComboBox)
            {
                ((DorrezoComboBoxV03)m_oControl).SelectedIndex = nIndex;
                if (m_oDisplayControl != null) ((DorrezoLabelV01)m_oDisplayControl).Text = ((DorrezoComboBoxV03)m_oControl).GetString(nIndex);
            }
        }

        /// <summary>
        /// Refreshes from the child first, so a selection made in a ComboBox child is returned.
        /// </summary>
        public int GetSelectedIndex()
        {
            this.RefreshValues();
            return m_nSelectedIndex;
        }

        /// <summary>
        /// The stored value is pushed only into MultipleComboCheckBox children, after which the
        /// display label is refreshed with the combo's string at index 0.
        /// </summary>
        public void SetChecks(ulong nChecks)
        {
            m_nChecks = nChecks;

            if (m_bCreated == false) return;

            if (m_nType == DorrezoGridCellType.MultipleComboCheckBox)
            {
                ((DorrezoComboBoxV03)m_oControl).SetChecks(nChecks);
                if (m_oDisplayControl != null) ((DorrezoLabelV01)m_oDisplayControl).Text = ((DorrezoComboBoxV03)m_oControl).GetString(0);
            }
        }

        /// <summary>
        /// RefreshValues reads checks only from MultipleComboCheckBox children; other types return
        /// the stored value.
        /// </summary>
        public ulong GetChecks()
        {
            this.RefreshValues();
            return m_nChecks;
        }

        public void SetEnableds(ulong nEnableds)
        {
            m_nEnableds = nEnableds;

            if (m_bCreated == false) return;

            if (m_nType == DorrezoGridCellType.MultipleComboCheckBox)
            {
                ((DorrezoComboBoxV03)m_oControl).SetEnableds(nEnableds);
                if (m_oDisplayControl != null) ((DorrezoLabelV01)m_oDisplayControl).Text = ((DorrezoComboBoxV03)m_oControl).GetString(0);
            }
        }

        /// <summary>
        /// Returns the stored value without reading the child.
        /// </summary>
        public ulong GetEnableds()
        {
            return m_nEnableds;
        }

        //------------------------

        private void RefreshValues()
        {
            // With no child there is nothing to read, so the stored fields stand as they are.
            if (m_bCreated == false || m_oControl == null) return;

            // Only the editable value of each type is read back; Label and ImageBox children have
            // nothing to pull.
            if (m_nType == DorrezoGridCellType.TextBox)
            {
                m_sText = ((DorrezoTextBoxV01)m_oControl).Text;
            }
            else if (m_nType == DorrezoGridCellType.ComboBox)
            {
                m_nSelectedIndex = ((DorrezoComboBoxV03)m_oControl).SelectedIndex;
            }
            else if (m_nType == DorrezoGridCellType.CheckBox)
            {
                m_nCheckState = ((DorrezoCheckBoxV01)m_oControl).CheckState;
            }
            else if (m_nType == DorrezoGridCellType.MultipleComboCheckBox)
            {
                m_nChecks = ((DorrezoComboBoxV03)m_oControl).GetChecks();
            }
        }
        /// <summary>
        /// Reads the old child's values into the fields before disposing it, so edits made in it
        /// carry over into the rebuilt cell.
        /// </summary>
        private void DeleteCell()
        {
            if (m_bCreated)
            {
                this.RefreshValues();
                if (m_oControl != null)
                {
                    // Removed from Controls before Dispose, so the cell no longer lists a disposed
                    // child.
                    this.Controls.Remove(m_oControl);
                    m_oControl.Dispose();

                }
                if (m_oDisplayControl != null)
                {
                    this.Controls.Remove(m_oDisplayControl);
                    m_oDisplayControl.Dispose();

                }

                m_oControl = null;
                m_oDisplayControl = null;
                m_bCreated = false;
                // Reset to Label, but CreateCell overwrites it right away with the requested type.
                m_nType = DorrezoGridCellType.Label;
            }
        }

        /// <summary>
        /// Order matters: delete the old child, record the type, mark the cell created, build the
        /// child and hook its events, size it, replay the stored values, then reload the list.
        /// </summary>
        private void CreateCell(int nCellType, bool bDoubleClickEditable)
        {
            this.DeleteCell();

            m_nType = nCellType;
            m_bDoubleClickEditable = bDoubleClickEditable;

            // Set before the Set calls below, so they push the stored values into the new child
            // instead of returning early.
            m_bCreated = true;

            if (nCellType == DorrezoGridCellType.Label)
            {
                m_oControl = new DorrezoLabelV01();
                m_oControl.ForeColor = this.ForeColor;
                m_oControl.BackColor = m_oCellBackColor;
                m_oControl.Font = m_oFont;
            }
            else if (nCellType == DorrezoGridCellType.TextBox)
            {
                m_oControl = new DorrezoTextBoxV01();

                // With double-click editing, a display label shows the text, and the editor's
                // Enter and Esc keys commit or cancel the edit.
                if (bDoubleClickEditable)
                {
                    m_oDisplayControl = new DorrezoLabelV01();
                    m_oDisplayControl.ForeColor = this.ForeColor;
                    m_oDisplayControl.BackColor = m_oCellBackColor;
                    m_oDisplayControl.Font = m_oFont;
                    ((DorrezoTextBoxV01)m_oControl).EnterKey += new EventHandler(controlEnterKey);
                    ((DorrezoTextBoxV01)m_oControl).EscKey += new EventHandler(controlEscKey);

                }
                ((DorrezoTextBoxV01)m_oControl).PreventDing = true;
            }
            else if (nCellType == DorrezoGridCellType.ComboBox||  nCellType == DorrezoGridCellType.MultipleComboCheckBox)
            {
                // A single combo class serves both combo types; CheckBoxMode is switched on only
                // for MultipleComboCheckBox.
                m_oControl = new DorrezoComboBoxV03();
                ((DorrezoComboBoxV03)m_oControl).SelectedIndexChanged += new DorrezoPublicDelegates.SimpleEventHandler(combo_SelectedIndexChanged);

                ((DorrezoComboBoxV03)m_oControl).CheckBoxMode = (nCellType == DorrezoGridCellType.MultipleComboCheckBox);

                // Same display-label and key wiring as the text box, for both combo types.
                if (bDoubleClickEditable)
                {
                    m_oDisplayControl = new DorrezoLabelV01();
                    m_oDisplayControl.ForeColor = this.ForeColor;
                    m_oDisplayControl.BackColor = m_oCellBackColor;
                    m_oDisplayControl.Font = m_oFont;
                    ((DorrezoComboBoxV03)m_oControl).EnterKey += new EventHandler(controlEnterKey);
                    ((DorrezoComboBoxV03)m_oControl).EscKey += new EventHandler(controlEscKey);

                }


            }

            else if (nCellType == DorrezoGridCellType.CheckBox)
            {
                // Check changes raise CellChanged, and clicks on the checkbox's inner part are
                // forwarded like clicks on the child itself.
                m_oControl = new DorrezoCheckBoxV01();
                ((DorrezoCheckBoxV01)m_oControl).CheckedChanged += new DorrezoCheckBoxV01.CheckedChangedHandler(checkChanged);
                ((DorrezoCheckBoxV01)m_oControl).SubControlClick += new EventHandler(controlClick);
            }

            else if (nCellType == DorrezoGridCellType.ImageBox)
            {
                // The image is centered; the turquoise back color stays until Highlight or the
                // CellBackColor setter assigns another color.
                m_oControl = new PictureBox();
                ((PictureBox)m_oControl).BackgroundImageLayout = ImageLayout.Center;
                ((PictureBox)m_oControl).BackgroundImage = m_oImage;
                ((PictureBox)m_oControl).BackColor = System.Drawing.Color.Turquoise;
            }

            //-------

            if (m_oControl == null) return;

            // Click, MouseEnter and MouseLeave on the child are re-raised as the cell's own
            // events, so the grid sees one control.
            m_oControl.Click += new EventHandler(controlClick);
            m_oControl.MouseEnter += new EventHandler(controlMouseEnter);
            m_oControl.MouseLeave += new EventHandler(controlMouseLeave);
            // Kept hidden while the values are replayed; the end of this method decides whether to
            // show it.
            m_oControl.Visible = false;
            this.Controls.Add(m_oControl);

            // In double-click-editable cells, the display label takes clicks and hover, a
            // double-click on it starts editing, and leaving the editor commits.
            if (m_oDisplayControl != null)
            {
                this.Controls.Add(m_oDisplayControl);
                m_oControl.Visible = false;

                m_oDisplayControl.Click += new EventHandler(controlClick);
                m_oDisplayControl.DoubleClick += new EventHandler(controlDoubleClick);
                m_oDisplayControl.MouseEnter += new EventHandler(controlMouseEnter);
                m_oDisplayControl.MouseLeave += new EventHandler(controlMouseLeave);

                m_oControl.Leave += new EventHandler(controlLeave);
            }

            // Sizes the new children to the cell before any values are applied.
            this.ResizeInternal();

            // Replays the stored values into the new child; each setter ignores types that do not
            // use its value.
            SetText(m_sText);
            SetCheckState(m_nCheckState);
            this.SetChecks(m_nChecks);
            this.SetEnableds(m_nEnableds);
            SetAlignment(m_nAlignment);
            SetLabelMode(m_bLabelMode);
            SetNoneString(m_sNoneString);
            SetReadOnly(m_bReadOnly);

            // Runs last, reloading combo items and then the selection, checks and enables.
            FillList();

            // With a display label, the editor stays hidden until EnterEditable shows it.
            if (m_oDisplayControl == null) m_oControl.Visible = true;
        }

        private void DorrezoGridCellV01_Resize(object sender, EventArgs e)
        {
            this.ResizeInternal();
        }

        private void ResizeInternal()
        {
            // The display label is always laid out as a Label, whatever the cell type.
            ResizeControlByType(m_oControl, m_nType);
            ResizeControlByType(m_oDisplayControl, DorrezoGridCellType.Label);
        }

        /// <summary>
        /// With the 286 by 173 designer size: a left-aligned Label goes to (4,0) at 278 by 173, a
        /// combo to (0,0) at 287 by 173, a left-aligned checkbox to (4,1) at 278 by 171, and other
        /// types fill the cell.
        /// </summary>
        private void ResizeControlByType(Control ctrl, int nType)
        {
            if (ctrl == null) return;

            int nX = 0;
            int nY = 0;
            int nWidth = this.Width;
            int nHeight = this.Height;


            if (nType == DorrezoGridCellType.Label)
            {
                // The 4-pixel inset on each side applies only to left alignment; center and right
                // alignment use the full width.
                if (m_nAlignment == DorrezoCellAlignment.Left)
                {
                    nX += 4;
                    nWidth -= 8;
                }
            }
            else if (nType == DorrezoGridCellType.ComboBox || nType == DorrezoGridCellType.MultipleComboCheckBox)
            {
                // Combos are made one pixel wider than the cell.
                nWidth += 1;
            }
            else if (nType == DorrezoGridCellType.CheckBox)
            {
                if (m_nAlignment == DorrezoCellAlignment.Left)
                {
                    nX += 4;
                    nWidth -= 8;
                }

                // Checkboxes lose one pixel at the top and one at the bottom.
                nY += 1;
                nHeight -= 2;

            }

            ctrl.Location = new Point(nX, nY);
            ctrl.Size = new Size(nWidth, nHeight);

        }

        //------------------------

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Highlight takes precedence over hot tracking, which takes precedence over the normal
            // cell color.
            if (m_bHighlighted == true)
            {
                e.Graphics.FillRectangle(new SolidBrush(m_oHighlightBackColor), this.ClientRectangle);
            }
            else if (m_bHotTracked == true)
            {
                e.Graphics.FillRectangle(new SolidBrush(m_oHotTrackBackColor), this.ClientRectangle);
            }
            else
            {
                e.Graphics.FillRectangle(new SolidBrush(m_oCellBackColor), this.ClientRectangle);
            }
        }

        //------------------------

        private void combo_SelectedIndexChanged(object sender, DorrezoPublicDelegates.SimpleEventArgs e)
        {
            // Row, column and the other numeric fields are zero; handlers can rely only on the
            // cell type and on the sender, which is this cell.
            DorrezoPublicDelegates.GridEventArgs arg = new DorrezoPublicDelegates.GridEventArgs(0, 0, 0, 0, m_nType);
            this.OnCellChanged(arg);
        }

        private void checkChanged(object sender, EventArgs e)
        {
            DorrezoPublicDelegates.GridEventArgs arg = new DorrezoPublicDelegates.GridEventArgs(0, 0, 0, 0, m_nType);
            this.OnCellChanged(arg);
        }


        //------------------------

        private void controlClick(object sender, EventArgs e)
        {
            // Re-raises the child's click as a click on the cell.
            OnClick(e);
        }
        private void controlMouseEnter(object sender, EventArgs e)
        {
            OnMouseEnter(e);
        }
        private void controlMouseLeave(object sender, EventArgs e)
        {
            OnMouseLeave(e);
        }
        private void controlDoubleClick(object sender, EventArgs e)
        {
            // Fired only by the display label, which exists only in double-click-editable cells.
            this.EnterEditableInternal();
        }

        /// <summary>
        /// Has no effect unless the cell has a display label, since EnterEditableInternal returns
        /// early without one.
        /// </summary>
        public void EnterEditable()
        {
            this.EnterEditableInternal();
        }

        private void EnterEditableInternal()
        {
            // A missing display label means the editor is already visible, so there is nothing to
            // switch.
            if (m_oControl == null || m_oDisplayControl == null) return;

            if (m_nType == DorrezoGridCellType.TextBox)
            {
                // The editor starts from the last committed text, not from any text left over from
                // an edit that was cancelled.
                m_oControl.Text = m_sText;
                m_oControl.Visible = true;
                m_oControl.BringToFront();
                m_oControl.Focus();
            }
            else if (m_nType == DorrezoGridCellType.ComboBox || m_nType == DorrezoGridCellType.MultipleComboCheckBox)
            {
                // The stored index is applied only when it is below the item count; for example,
                // index 5 with 3 items leaves the combo's selection as it was, while -1 still
                // passes.
                int nCount = ((DorrezoComboBoxV03)m_oControl).GetCount();

                if (m_nSelectedIndex < nCount) ((DorrezoComboBoxV03)m_oControl).SelectedIndex = m_nSelectedIndex;
                ((DorrezoComboBoxV03)m_oControl).SetChecks(m_nChecks);
                ((DorrezoComboBoxV03)m_oControl).SetEnableds(m_nEnableds);

                m_oControl.Visible = true;
                m_oControl.BringToFront();
                m_oControl.Focus();
            }
        }

        /// <summary>
        /// Commits like the Enter key when focus leaves the editor, but leaves focus where it went.
        /// </summary>
        private void controlLeave(object sender, EventArgs e)
        {
            if (m_oDisplayControl == null) return;

            if (m_nType == DorrezoGridCellType.TextBox)
            {
                m_sText = m_oControl.Text;
                m_oDisplayControl.Text = m_sText;
                m_oControl.Visible = false;
            }
            else if (m_nType == DorrezoGridCellType.ComboBox || m_nType == DorrezoGridCellType.MultipleComboCheckBox)
            {
                // Selection and checks are copied back into the fields before the display label
                // text is taken from the combo.
                m_nSelectedIndex = ((DorrezoComboBoxV03)m_oControl).SelectedIndex;
                m_nChecks = ((DorrezoComboBoxV03)m_oControl).GetChecks();
                m_oDisplayControl.Text = ((DorrezoComboBoxV03)m_oControl).GetString(m_nSelectedIndex);
                m_oControl.Visible = false;
            }
        }

        /// <summary>
        /// Commits the edit into the fields and display label, hides the editor and moves focus to
        /// the display label.
        /// </summary>
        private void controlEnterKey(object sender, EventArgs e)
        {
            if (m_oDisplayControl == null) return;

            if (m_nType == DorrezoGridCellType.TextBox)
            {
                m_sText = m_oControl.Text;
                m_oDisplayControl.Text = m_sText;
                m_oControl.Visible = false;
                m_oDisplayControl.Focus();
            }
            else if (m_nType == DorrezoGridCellType.ComboBox || m_nType == DorrezoGridCellType.MultipleComboCheckBox)
            {
                m_nSelectedIndex = ((DorrezoComboBoxV03)m_oControl).SelectedIndex;
                m_nChecks = ((DorrezoComboBoxV03)m_oControl).GetChecks();
                m_oDisplayControl.Text = ((DorrezoComboBoxV03)m_oControl).GetString(m_nSelectedIndex);
                m_oControl.Visible = false;
                m_oDisplayControl.Focus();
            }
        }

        /// <summary>
        /// Cancels the edit by restoring the editor from the stored fields, so those fields are
        /// never overwritten by this path.
        /// </summary>
        private void controlEscKey(object sender, EventArgs e)
        {
            if (m_oDisplayControl == null) return;

            if (m_nType == DorrezoGridCellType.TextBox)
            {
                m_oControl.Text = m_sText;
                m_oDisplayControl.Text = m_sText;
                m_oControl.Visible = false;
                m_oDisplayControl.Focus();
            }
            else if (m_nType == DorrezoGridCellType.ComboBox || m_nType == DorrezoGridCellType.MultipleComboCheckBox)
            {
                ((DorrezoComboBoxV03)m_oControl).SelectedIndex = m_nSelectedIndex;
                ((DorrezoComboBoxV03)m_oControl).SetChecks(m_nChecks);
                ((DorrezoComboBoxV03)m_oControl).SetEnableds(m_nEnableds);
                // The display label is refreshed from the restored selection, so it matches the
                // stored values.
                m_oDisplayControl.Text = ((DorrezoComboBoxV03)m_oControl).GetString(m_nSelectedIndex);
                m_oControl.Visible = false;
                m_oDisplayControl.Focus();
            }
        }


        //------------------------

        public System.Drawing.Color CellBackColor
        {
            get
            {
                return m_oCellBackColor;
            }
            set
            {
                m_oCellBackColor = value;
                // Before Load, only the field changes; the Load handler later reapplies it through
                // this setter.
                if (m_bLoaded == true)
                {
                    this.Invalidate();

                    // Recolors the child and any display label; the background itself is repainted
                    // through the Invalidate above.
                    if (m_bCreated == true)
                    {
                        m_oControl.BackColor = m_oCellBackColor;
                        if (m_oDisplayControl != null) m_oDisplayControl.BackColor = m_oCellBackColor;
                    }
                }
            }
        }

        public System.Drawing.Font CellFont
        {
            get
            {
                return m_oFont;
            }
            set
            {
                m_oFont = value;

                // Unlike CellBackColor, this does not wait for Load; it applies whenever a child
                // exists.
                if (m_bCreated == true)
                {
                    m_oControl.Font = m_oFont;
                    if (m_oDisplayControl != null)
                    {
                        m_oDisplayControl.Font = m_oFont;
                    }

                    // Text boxes and checkboxes also get the font through their own font
                    // properties, in addition to the plain Font set above.
                    if (m_nType == DorrezoGridCellType.TextBox)
                    {
                        ((DorrezoTextBoxV01)m_oControl).TextBoxFont = m_oFont;

                    }
                    else if (m_nType == DorrezoGridCellType.CheckBox)
                    {
                        ((DorrezoCheckBoxV01)m_oControl).CheckBoxFont = m_oFont;
                    }
                    else if (m_nType == DorrezoGridCellType.ComboBox || m_nType == DorrezoGridCellType.MultipleComboCheckBox)
                    {
                        ((DorrezoComboBoxV03)m_oControl).Font = m_oFont;
                    }
                }
            }
        }

        public int OriginalWidth { get; set; } = 10;

        private void DorrezoGridCellV01_VisibleChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only a Label child follows later ForeColor changes; display labels keep the color they
        /// were given when created.
        /// </summary>
        private void DorrezoGridCellV01_ForeColorChanged(object sender, EventArgs e)
        {
            if (m_nType == DorrezoGridCellType.Label && m_oControl != null)
            {
                m_oControl.ForeColor = this.ForeColor;
            }
        }
    }
}
