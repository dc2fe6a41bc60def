/*
 * Draws a custom-painted combo box that keeps its items in a list and shows either the selected
 * item, with an optional image, or, in checkbox mode, a joined list of checked items. A separate
 * drop form is used to pick items. Mouse, keyboard and wheel input either move the selection in
 * place or, while the drop form is shown, are forwarded to it through its SendKey methods; the
 * m_bOpened flag decides which. Most setters repaint only after the Load event has set m_bLoaded.
 * Checked and enabled states can be read and written per item or as 64-bit masks in which bit i
 * maps to item i.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
    /// <summary>
    /// Plain item record holding display text, key string, check and enabled flags and an image
    /// index; the shorter constructors chain down to the five-argument one, with defaults of -1 for
    /// the image, unchecked, enabled and an empty key string.
    /// </summary>
    internal class DorrezoComboBoxItem
    {
        private string _text;
        private string _keyString;
        private bool _checked;
        private int _imageIndex;
        private bool _enabled = true;

        public string Text{ get { return _text; } set { _text = value; } }
        public string KeyString{ get { return _keyString; } set { _keyString = value; } }
        public bool Checked{ get { return _checked; } set { _checked = value; } }
        public int ImageIndex{ get { return _imageIndex; } set { _imageIndex = value; } }
        public bool Enabled{ get { return _enabled; } set { _enabled = value; } }

        public DorrezoComboBoxItem() : this("") {}
        public DorrezoComboBoxItem(string text) : this(text, -1, false) {}
        public DorrezoComboBoxItem(string text, int imageIndex) : this(text, imageIndex, false) {}
        public DorrezoComboBoxItem(string text, int imageIndex, bool bChecked)
            : this(text, imageIndex, bChecked, true) {}
        public DorrezoComboBoxItem(string text, int imageIndex, bool bChecked, bool bEnabled)
            : this(text, imageIndex, bChecked, bEnabled, "") {}
        public DorrezoComboBoxItem(string text, int imageIndex, bool bChecked, bool bEnabled, string sKeyString)
        {
            _text = text;
            _imageIndex = imageIndex;
            _checked = bChecked;
            _enabled = bEnabled;
            _keyString = sKeyString;
        }

        /// <summary>
        /// Returns the display text, so anything that formats the item through ToString shows Text.
        /// </summary>
        public override string ToString()
        {
            return _text;
        }
    }

    /// <summary>
    /// Painting is split between OnPaintBackground for the fill and OnPaint for text, border and
    /// drop button; the drop button image follows m_nImageIdx, which the mouse and focus handlers
    /// set before invalidating.
    /// </summary>
    public class DorrezoComboBoxV03 : UserControl
    {
        /// <summary>
        /// Win32 message ids tested in ProcessKeyPreview and WndProc.
        /// </summary>
        private const int WM_KILLFOCUS = 0x0008;
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_CHAR = 0x0102;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int WM_SYSCHAR = 0x0106;
        private const int WM_IME_CHAR = 0x0286;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Raised with (index, 0) when the selection changes through the drop form, the arrow keys
        /// or the wheel, and with (index, checked state) from the drop form's SelectionChanged when
        /// CheckBoxModeRaiseEvent is set.
        /// </summary>
        public event DorrezoPublicDelegates.SimpleEventHandler SelectedIndexChanged = null;
        protected virtual void OnSelectedIndexChanged(DorrezoPublicDelegates.SimpleEventArgs e)
        {
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, e);
        }

        /// <summary>
        /// Raised on Return only while the drop form is not open and the control is not in label
        /// mode.
        /// </summary>
        public event EventHandler EnterKey = null;
        protected virtual void OnEnterKey(EventArgs e)
        {
            if (EnterKey != null)
                EnterKey(this, e);
        }

        /// <summary>
        /// Raised on Escape under the same conditions as EnterKey.
        /// </summary>
        public event EventHandler EscKey = null;
        protected virtual void OnEscKey(EventArgs e)
        {
            if (EscKey != null)
                EscKey(this, e);
        }

        /// <summary>
        /// Items in display order; SelectedIndex, the Get/Set methods and the bit masks all refer
        /// to positions in this list.
        /// </summary>
        private List<ComboItemV03> m_oList = new List<ComboItemV03>();
        /// <summary>
        /// Top and left border lines use this gray pen, right and bottom lines the white one below.
        /// </summary>
        private Pen m_oPenBorder1 = new Pen(Color.FromArgb(172,168,153));
        private Pen m_oPenBorder2 = new Pen(Color.FromArgb(255,255,255));

        /// <summary>
        /// -1 means nothing is selected; AddString sets it to 0 on the first item and Clear resets
        /// it.
        /// </summary>
        private int m_nSelectedIndex = -1;

        /// <summary>
        /// Created anew by each OpenDropDown and kept after it closes; the key, wheel and focus
        /// handlers call into it only while m_bOpened is true.
        /// </summary>
        private VstComboBoxDropV03 m_oDropForm = null;
        private bool m_bAutoAdjustDropWidth = true;
        /// <summary>
        /// Set by the Load handler; until then setters store values without invalidating, and the
        /// mouse down/up handlers do nothing.
        /// </summary>
        private bool m_bLoaded = false;
        private bool m_bFocused = false;
        /// <summary>
        /// Starting values only; the constructor replaces both with the size of the ComboBoxDropA
        /// resource, which sizes the button strip in OnPaint and PaintDropButton.
        /// </summary>
        private int m_nDropWidth = 21;
        private int m_nDropHeight = 24;
        /// <summary>
        /// Chooses the drop button bitmap: 0 (A) when idle or after the mouse leaves, 1 (B) on
        /// focus, hover or release over the control, 2 (C) while pressed, and any other value D.
        /// </summary>
        private int m_nImageIdx = 0;
        private bool m_bMouseDown = false;
        /// <summary>
        /// Set true just before ShowDialog in OpenDropDown and false after it returns.
        /// </summary>
        private bool m_bOpened = false;
        /// <summary>
        /// Used for all text painting and handed to the drop form; it is separate from the
        /// control's Font property.
        /// </summary>
        private Font m_oTextFont = new Font("Tahoma", 9.75f, FontStyle.Regular);
        private Color m_oHighlightBackColor = Color.FromArgb(49,106,197);
        private Color m_oBackColor = Color.FromArgb(99,99,99);
        /// <summary>
        /// Fill for the enabled box; m_oBackColor fills label mode and the disabled box.
        /// </summary>
        private Color m_oBoxColor = Color.FromArgb(60,60,60);
        private string m_sNoneString = "None";
        private string m_sAllString = "All";
        private ImageList m_oImageList = null;
        /// <summary>
        /// Label mode paints no border or drop button, lets the text use the button's width, and
        /// makes KeyDown and OpenDropDown return at once.
        /// </summary>
        private bool m_bLabelMode = false;
        private bool m_bHighlighted = false;

        private bool m_bCheckBoxMode = false;
        private bool m_bCheckBoxShowAll = false;
        /// <summary>
        /// When true, SelectionChanged from the drop form is raised again as SelectedIndexChanged
        /// carrying the item's checked state.
        /// </summary>
        private bool m_bCheckBoxModeRaiseEvent = false;

        public DorrezoComboBoxV03()
        {
            InitializeComponent();

            // Layout depends on the button image size, so later painting uses this resource's
            // width and height.
            m_nDropWidth = GalraRo.Properties.Resources.ComboBoxDropA.Width;
            m_nDropHeight = GalraRo.Properties.Resources.ComboBoxDropA.Height;

            // MouseWheel is wired here, while the other mouse handlers are wired in
            // InitializeComponent.
            this.MouseWheel += new MouseEventHandler(DorrezoComboBoxV03_MouseWheel);
        }

        private void DorrezoComboBoxV03_Load(object sender, EventArgs e)
        {
            m_bLoaded = true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            OpenDropDown();
        }

        /// <summary>
        /// Shows the items in a new drop form under the control, waits for ShowDialog to return,
        /// then copies back the drop form's selected index and raises SelectedIndexChanged only if
        /// it differs. A returned index of -1 leaves the current selection as it was.
        /// </summary>
        private void OpenDropDown()
        {
            if(m_bLabelMode)
                return;

            // Screen position of the control's top-left corner; Y moves to the bottom edge minus
            // one so the list starts on the control's last row. Example: control at screen y 100
            // and height 23 gives y 122.
            Point oPos = this.PointToScreen(new Point(0,0));
            oPos.Y += this.Height - 1;

            // Any earlier drop form is closed before it is replaced.
            if(m_oDropForm != null)
            {
                m_oDropForm.Close();
                m_oDropForm = null;
            }

            m_oDropForm = new VstComboBoxDropV03(oPos, this.Width + 1, this.Height);
            m_oDropForm.SelectionChanged += 
                new DorrezoPublicDelegates.SimpleEventHandler(m_oDropForm_SelectionChanged);
            m_oDropForm.AutoAdjustDropWidth = this.m_bAutoAdjustDropWidth;

            // The extra "All" entry goes in first, ahead of the real items, and only when both
            // CheckBoxShowAll and CheckBoxMode are set.
            ComboItemV03 all = new ComboItemV03(m_sAllString, -1, false, true);

            if(m_bCheckBoxShowAll && m_bCheckBoxMode)
                m_oDropForm.AddItem(all);
            for(int i = 0; i < m_oList.Count; i++){
                m_oDropForm.AddItem(m_oList[i]);
            }

            m_oDropForm.TextFont = this.m_oTextFont;
            m_oDropForm.SetSelectedIndex(this.m_nSelectedIndex);

            m_oDropForm.CheckBoxMode = m_bCheckBoxMode;
            m_oDropForm.CheckBoxShowAll = m_bCheckBoxShowAll;

            m_oDropForm.ImageList = this.m_oImageList;

            // m_bOpened brackets ShowDialog so that KeyDown, PerformKeyDown/Up, IsInputKey, the
            // wheel handler and WndProc send input to the drop form while it is shown.
            m_bOpened = true;
            m_oDropForm.ShowDialog();
            m_bOpened = false;

            int nNewSelected = m_oDropForm.GetSelectedIndex();
            bool bChanged = false;
            if(nNewSelected != -1)
            {
                bChanged = (nNewSelected != m_nSelectedIndex);
                this.m_nSelectedIndex = nNewSelected;
                
            }
            // Focus returns to the control and a repaint is requested before the event, so
            // handlers run with the new index already stored.
            this.Focus();
            this.Invalidate();

            if(bChanged)
            {
                DorrezoPublicDelegates.SimpleEventArgs eventArg = 
                    new DorrezoPublicDelegates.SimpleEventArgs(m_nSelectedIndex,0);
                OnSelectedIndexChanged(eventArg);
            }
         }

        /// <summary>
        /// For non-character messages, builds key args from the virtual key in WParam combined with
        /// the current modifier keys and passes only key-down messages to TrappedKeyDown; the
        /// message then always goes on to base.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m) 
        {
            KeyEventArgs keyEventArgs = null;

			if (m.Msg != WM_CHAR && 
				m.Msg != WM_SYSCHAR && 
                m.Msg != WM_IME_CHAR)
			{
                keyEventArgs = new
                    KeyEventArgs(((Keys)(int)(long)m.WParam 
                        | ModifierKeys)); 

                // Check for key down.
     			if (m.Msg == WM_KEYDOWN ||
                    m.Msg == WM_SYSKEYDOWN )
				{
					TrappedKeyDown(keyEventArgs);
				}
            }

            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Escape hides the drop form whenever one has been created, whether or not it is currently
        /// shown.
        /// </summary>
        private void TrappedKeyDown(KeyEventArgs e)
        {         
            if(e.KeyCode == Keys.Escape && m_oDropForm != null)
                m_oDropForm.Hide();
        }      

        /// <summary>
        /// Label mode fills only the clip rectangle with the highlight or back color. Otherwise the
        /// whole client area is filled: the highlight color wins, then the box color when enabled,
        /// and the back color when disabled.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if(m_bLabelMode)
            {
                if(m_bHighlighted)
                {
                    e.Graphics.FillRectangle(new SolidBrush(m_oHighlightBackColor), e.ClipRectangle);
                }
                else
                {
                    e.Graphics.FillRectangle(new SolidBrush(m_oBackColor), e.ClipRectangle);
                }
            }
            else
            {
                Rectangle rect = this.ClientRectangle;
                if(m_bHighlighted)
                {
                    e.Graphics.FillRectangle(new SolidBrush(this.m_oHighlightBackColor),rect);
                }
                else if(this.Enabled == true)
                {
                    e.Graphics.FillRectangle(new SolidBrush(m_oBoxColor),rect);
                }
                else
                {
                    e.Graphics.FillRectangle(new SolidBrush(m_oBackColor),rect);
                }
            }
        }

        /// <summary>
        /// Text is drawn only when enabled; the border lines and drop button are drawn whenever the
        /// control is not in label mode, even when it is disabled.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if(this.Enabled == true)
            {
                TextFormatFlags txtFormat = TextFormatFlags.VerticalCenter;

                // The text frame starts one pixel down and loses two pixels of height, plus the
                // button width and one pixel of width. Example: a 235x23 control with a
                // 21-pixel-wide button image gives a frame at y 1 that is 213 wide and 21 high.
                Rectangle rectFrame = this.ClientRectangle;
                rectFrame.Y += 1;
                rectFrame.Width -= (1 + m_nDropWidth);
                rectFrame.Height -= 2;

                Rectangle rectLine;

                // The focus bar is the frame inset 3 pixels at the left, 1 at the right and 2 at
                // the top and bottom; label mode never draws it.
                if(this.m_bFocused == true && m_bLabelMode == false)
                {
                    rectLine = rectFrame;
                    rectLine.X += 3;
                    rectLine.Width -= 4;
                    rectLine.Y += 2;
                    rectLine.Height -= 4;

                    e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(51,153,255)), rectLine);
                }

                // Fonts under 9 points shift the text one pixel to the right.
                if(m_oTextFont.Size < 9f)
                {
                    rectFrame.X += 1;
                    rectFrame.Width -= 1;
                }

                string sDispText = "";

                // Checked items are joined with "; " in list order. Example: items A, B, C with A
                // and C checked show "A; C". When none are checked, or the list is empty,
                // NoneString is shown; when every item is checked, AllString replaces the joined
                // text.
                if(m_bCheckBoxMode == true)
                {
                    bool bAllChecked = true;
                    if(m_oList != null){
                        int nCount = m_oList.Count;
                        for(int i = 0; i < nCount; i ++)
                        {
                            if(true == m_oList[i].Checked)
                            {
                                if(sDispText != "") sDispText += "; ";
                                sDispText += m_oList[i].ToString();                             
                            }
                            else
                            {
                                bAllChecked = false;
                            }
                        }
                    }
                    if(sDispText == "")
                    {
                        sDispText = m_sNoneString;
                    }
                    else if(bAllChecked == true)
                    {
                        sDispText = m_sAllString;
                    }
                }
                else
                {
                    // The selected item is shown only when the index lies within the list, so -1
                    // or a stale index draws empty text.
                    if(m_nSelectedIndex >= 0 && 
                        m_oList != null && m_nSelectedIndex < m_oList.Count)
                    {
                        if(m_oImageList != null)
                        {
                            int nImageIndex = m_oList[m_nSelectedIndex].ImageIndex;
                            // The image is drawn at its own size, 4 pixels into the frame and
                            // centered vertically, and the text frame then starts after it with a
                            // 3-pixel gap. Example: frame x 0, y 1, height 21 and a 16x16 image
                            // put the icon at (4, 3), move the text frame to x 20 and make it 23
                            // pixels narrower.
                            if(nImageIndex >= 0 && nImageIndex < m_oImageList.Images.Count)
                            {
                                Rectangle iconRect = rectFrame;
                                iconRect.Width = m_oImageList.Images[nImageIndex].Width;
                                iconRect.Height = m_oImageList.Images[nImageIndex].Height;
                                iconRect.X += 4;
                                iconRect.Y += (rectFrame.Height - iconRect.Height)/2;
                                m_oImageList.Draw(e.Graphics, iconRect.X, iconRect.Y, nImageIndex);
                                rectFrame.X += iconRect.X + iconRect.Width;
                                rectFrame.Width -= iconRect.X + iconRect.Width + 3;
                            }
                        }

                        sDispText = m_oList[m_nSelectedIndex].ToString();
                    }
                }

                // With no drop button painted, the text can use that width too.
                if(this.m_bLabelMode)
                {
                    rectFrame.Width = rectFrame.Width + m_nDropWidth;
                }

                TextRenderer.DrawText(e.Graphics, sDispText, m_oTextFont, rectFrame, this.ForeColor, txtFormat);

            }

            // The border lines and drop button are drawn after the text, so they cover anything
            // painted under them.
            if(m_bLabelMode == false)
            {
                e.Graphics.DrawLine(this.m_oPenBorder1, new Point(0,0), new Point(this.ClientRectangle.Width-1,0));
                e.Graphics.DrawLine(this.m_oPenBorder1, new Point(0,0), new Point(0,this.ClientRectangle.Height-1));
                e.Graphics.DrawLine(this.m_oPenBorder2, 
                    new Point(this.ClientRectangle.Width-1,0), 
                    new Point(this.ClientRectangle.Width-1,this.ClientRectangle.Height-1));
                e.Graphics.DrawLine(this.m_oPenBorder2, 
                    new Point(0,this.ClientRectangle.Height-1), 
                    new Point(this.ClientRectangle.Width-1,this.ClientRectangle.Height-1));

                PaintDropButton(e);
            }
        }

        /// <summary>
        /// Resetting to -1 makes OnPaint show empty text; no SelectedIndexChanged is raised.
        /// </summary>
        public void Clear()
        {
            if(m_oList != null)
                m_oList.Clear();
            m_nSelectedIndex = -1;
            if(m_bLoaded)
                this.Invalidate();
        }

        public void AddString(string sText)
        {
            AddString(sText, -1);
        }

        /// <summary>
        /// The first item added while nothing is selected becomes selected without raising
        /// SelectedIndexChanged; later additions leave the selection alone.
        /// </summary>
        public void AddString(string sText, string sKeyString)
        {
            m_oList.Add(new ComboItemV03(sText, -1, false, true, sKeyString));
            if(this.m_nSelectedIndex < 0)
            {
                m_nSelectedIndex = 0;
                if(m_bLoaded)
                    this.Invalidate();
            }
        }

        /// <summary>
        /// Same selection rule as the key-string overload; the image index is looked up in
        /// ImageList only at paint time.
        /// </summary>
        public void AddString(string sText, int nImageIndex)
        {
            m_oList.Add(new ComboItemV03(sText, nImageIndex));
            if(this.m_nSelectedIndex < 0)
            {
                m_nSelectedIndex = 0;
                if(m_bLoaded)
                    this.Invalidate();
            }
        }

		[ System.ComponentModel.DefaultValue(true)]
		[ System.ComponentModel.Description("Automatically adjust the width of the drop-down list.") ]
		public bool AutoAdjustDropWidth
		{
			get { return m_bAutoAdjustDropWidth; }
			set 
            { 
                m_bAutoAdjustDropWidth = value;
            }
		}

        /// <summary>
        /// Gaining focus both shows the focus bar and switches the button to image B.
        /// </summary>
        private void DorrezoComboBoxV03_Enter(object sender, EventArgs e)
        {
            m_bFocused = true;
            m_nImageIdx = 1;
            if(m_bLoaded)
                this.Invalidate();
        }

        private void DorrezoComboBoxV03_Leave(object sender, EventArgs e)
        {
            m_bFocused = false;
            m_nImageIdx = 0;
            if(m_bLoaded)
            this.Invalidate();
        }

        /// <summary>
        /// Draws the button bitmap at the right edge in slices so that it fits any control height:
        /// the top 3 rows unchanged, source rows 3 to 5 stretched from y 3 to the bottom, the
        /// source's last 3 rows at the bottom, and finally the 15x12 arrow area taken from (3,6)
        /// and centered. The bottom slice is drawn after the middle one and covers the middle
        /// slice's last 3 rows.
        /// </summary>
        private void PaintDropButton(PaintEventArgs e)
        {
            int nLeft = this.Width - m_nDropWidth;
            int nPartWidth = m_nDropWidth;
            int nPartHeight = m_nDropHeight;
            int nControlHeigth = this.Height;

            Image oBitmap;
            if(m_nImageIdx == 0)
            {
                oBitmap = GalraRo.Properties.Resources.ComboBoxDropA.ToBitmap();
            }
            else if(m_nImageIdx == 1)
            {
                oBitmap = GalraRo.Properties.Resources.ComboBoxDropB.ToBitmap();
            }
            else if(m_nImageIdx == 2)
            {
                oBitmap = GalraRo.Properties.Resources.ComboBoxDropC.ToBitmap();
            }
            else
            {
                oBitmap = GalraRo.Properties.Resources.ComboBoxDropD.ToBitmap();
            }

            Rectangle srcRect;
            Rectangle desRect;

            // TOP
            srcRect = new Rectangle(0,0,nPartWidth,3);
            desRect = new Rectangle(nLeft,0,nPartWidth,3);
            e.Graphics.DrawImage(oBitmap,desRect, srcRect, GraphicsUnit.Pixel);

            // MIDDLE
            srcRect = new Rectangle(0,3,nPartWidth,3);
            desRect = new Rectangle(nLeft,3,nPartWidth,nControlHeigth-3);
            e.Graphics.DrawImage(oBitmap,desRect, srcRect, GraphicsUnit.Pixel);

            // BOTTOM
            srcRect = new Rectangle(0,nPartHeight-3,nPartWidth,3);
            desRect = new Rectangle(nLeft,nControlHeigth-3,nPartWidth,3);
            e.Graphics.DrawImage(oBitmap,desRect, srcRect, GraphicsUnit.Pixel);

            // OPEN BUTTON
            srcRect = new Rectangle(3,6,15,12);
            // Centers the 12-pixel arrow: for a 23-pixel control, 23/2 - 6 = 5, so the arrow spans
            // y 5 to 16.
            int nTop = (nControlHeigth)/2 - 6;
            desRect = new Rectangle(nLeft + 3,nTop,15,12);
            e.Graphics.DrawImage(oBitmap,desRect, srcRect, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Pressing only shows image C; the drop form opens on release, not here.
        /// </summary>
        private void DorrezoComboBoxV03_MouseDown(object sender, MouseEventArgs e)
        {
            if(!m_bLoaded) return;

            m_bMouseDown = true;
            m_nImageIdx = 2;
            this.Invalidate();
        }

        /// <summary>
        /// Opens the drop form only when the button is released inside the control after a press
        /// that began on it; releasing outside resets to image A. m_bMouseDown is cleared only
        /// after OpenDropDown returns.
        /// </summary>
        private void DorrezoComboBoxV03_MouseUp(object sender, MouseEventArgs e)
        {
            if(!m_bLoaded) return;

            if(this.RectangleToScreen(this.ClientRectangle).Contains(
                Control.MousePosition))
            {
                if(m_bMouseDown == true)
                {
                    m_nImageIdx = 1;
                    this.Invalidate();
                    OpenDropDown();
                }
            }
            else
            {
                m_nImageIdx = 0;
            }
            this.Invalidate();

            m_bMouseDown = false;
        }

        private void DorrezoComboBoxV03_MouseEnter(object sender, EventArgs e)
        {
            m_nImageIdx = 1;
            if(m_bLoaded)
                this.Invalidate();
        }

        private void DorrezoComboBoxV03_MouseLeave(object sender, EventArgs e)
        {
            m_nImageIdx = 0;
            if(m_bLoaded)
                this.Invalidate();
        }

        /// <summary>
        /// Wheel down moves the selection one item later and wheel up one item earlier; the wheel
        /// is ignored while the drop form is open.
        /// </summary>
        void DorrezoComboBoxV03_MouseWheel(object sender, MouseEventArgs e)
        {
            if(m_bOpened)
                return;

            if(e.Delta < 0)
                PerformKeyDown(1);
            else if(e.Delta > 0)
                PerformKeyUp(1);
        }

        /// <summary>
        /// Arrow keys, Home and End are claimed as input keys so they reach KeyDown instead of
        /// moving focus; Tab is claimed only while the drop form is open.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            Keys keys = keyData;

            if (keys == Keys.Up || keys == Keys.Down
                || keys == Keys.Left || keys == Keys.Right
                || keys == Keys.Home || keys == Keys.End)
                return true;

            if (keys == Keys.Tab)
            {
                if (m_bOpened == true)
                    return true;
                return base.IsInputKey(keyData);
            }
            return base.IsInputKey(keyData);
        }        

        /// <summary>
        /// Return and Escape go to the open drop form or else raise EnterKey/EscKey; Space goes to
        /// the drop form or opens it; arrows, Home and End move the selection.
        /// </summary>
        private void DorrezoComboBoxV03_KeyDown(object sender, KeyEventArgs e)
        {
            if(m_bLabelMode)
                return;

            if(e.KeyCode == Keys.Return)
            {
                if(m_bOpened)
                {
                    m_oDropForm.SendKeyEnter();
                }
                else
                {
                    EventArgs eventArg = new EventArgs();
                    OnEnterKey(eventArg);
                }
            }
            else if(e.KeyCode == Keys.Escape)
            {
                if(m_bOpened)
                {
                    m_oDropForm.SendKeyEsc();
                }
                else
                {
                    EventArgs eventArg = new EventArgs();
                    OnEscKey(eventArg);
                }
            }
            
            if(e.KeyCode == Keys.Space)
            {
                if(m_bOpened)
                {
                    m_oDropForm.SendKeySpace();
                }
                else
                {
                    OpenDropDown();
                }
            }
            else if(e.KeyCode == Keys.Down || e.KeyCode == Keys.Right)
            {
                PerformKeyDown(1);
            }
            else if(e.KeyCode == Keys.Up || e.KeyCode == Keys.Left)
            {
                PerformKeyUp(1);
            }
            else if(e.KeyCode == Keys.Home)
            {
                // Home moves up by the item count, which PerformKeyUp clamps to index 0, and End
                // likewise clamps to the last index. Example: with 5 items at index 2, Home gives
                // 2 - 5 = -3, clamped to 0.
                PerformKeyUp(this.m_oList.Count);
            }
            else if(e.KeyCode == Keys.End)
            {
                PerformKeyDown(this.m_oList.Count);
            }
        }

        /// <summary>
        /// While the drop form is open, sends it a single Down whatever nStep is. Otherwise adds
        /// nStep, clamps to the last index and raises SelectedIndexChanged only if the index
        /// changed. Example: with 4 items at index 3, a step of 1 gives 4, clamped to 3, so nothing
        /// is raised.
        /// </summary>
        private void PerformKeyDown(int nStep)
        {
            if(m_bOpened)
            {
                m_oDropForm.SendKeyDown();
                return;
            }

            if(m_oList == null) return;

            int nCount = this.m_oList.Count;
            int nSelIndex = m_nSelectedIndex + nStep;
            if(nSelIndex >= nCount){
                nSelIndex = nCount - 1;
            }

            if(this.m_nSelectedIndex != nSelIndex)
            {
                m_nSelectedIndex = nSelIndex;

                this.Invalidate();
                DorrezoPublicDelegates.SimpleEventArgs arg = 
                    new DorrezoPublicDelegates.SimpleEventArgs(m_nSelectedIndex,0);
                OnSelectedIndexChanged(arg);
            }
        }

        /// <summary>
        /// Mirror of PerformKeyDown: subtracts nStep and clamps at 0.
        /// </summary>
        private void PerformKeyUp(int nStep)
        {
            if(m_bOpened)
			{
                m_oDropForm.SendKeyUp();
                return;
            }

            if(m_oList == null) return;

            int nSelIndex = m_nSelectedIndex - nStep;
            if(nSelIndex < 0){
                nSelIndex = 0;
            }

            if(this.m_nSelectedIndex != nSelIndex)
            {
                m_nSelectedIndex = nSelIndex;
                this.Invalidate();
                DorrezoPublicDelegates.SimpleEventArgs arg = 
                    new DorrezoPublicDelegates.SimpleEventArgs(m_nSelectedIndex,0);
                OnSelectedIndexChanged(arg);
            }
        }

        protected override void WndProc(ref Message m) 
        {
            // Losing focus while the drop form is open sends it Escape. The message is then passed
            // on to base. Focus moving into the drop form or a control on it (its scroll bar), as
            // Mono does when it shows the form, is no loss.
            if(m.Msg == WM_KILLFOCUS)
            {
                // WParam of WM_KILLFOCUS holds the handle of the window gaining focus, which is
                // compared with the drop form and the controls on it.
                if(m_bOpened == true && m.WParam != m_oDropForm.Handle && !m_oDropForm.Contains(Control.FromHandle(m.WParam)))
                {
                    m_oDropForm.SendKeyEsc();
                }
            }

            base.WndProc(ref m);
        }


        /// <summary>
        /// The setter stores the value without a range check and raises no SelectedIndexChanged;
        /// painting shows empty text for an out-of-range value.
        /// </summary>
        public int SelectedIndex 
        { 
            get { return this.m_nSelectedIndex; } 
            set 
            { 
                this.m_nSelectedIndex = value;
                if(m_bLoaded)
                    this.Invalidate();
            }
        }

        public int GetCount()
        {
            if(m_oList == null)
                return 0;

            return m_oList.Count;
        }

        public ImageList ImageList 
        { 
            get{ return this.m_oImageList; }
            set{
                this.m_oImageList = value;
                if(m_bLoaded)
                    this.Invalidate();
            }
        }

        /// <summary>
        /// Out-of-range indexes give an empty string rather than an exception.
        /// </summary>
        public string GetString(int nIndex)
        {
            if(m_oList == null)
                return "";

            if(nIndex < 0 || nIndex >= m_oList.Count)
                return "";

            return m_oList[nIndex].Text;
        }

        [System.ComponentModel.Browsable(true)]         
        [System.ComponentModel.Description("Display the textbox as a locked label")] 
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)] 
        [System.ComponentModel.Category("Behavior")]
		[ System.ComponentModel.DefaultValue(false)]
        public bool LabelMode
        {
            get
            {
                return m_bLabelMode;
            }
            set
            {
                m_bLabelMode = value;
                if(m_bLoaded)
                    this.Invalidate();
            }
        }

        public Font TextFont
        {
            get
            {
                return m_oTextFont;
            }
            set
            {
                m_oTextFont = value;
                if(m_bLoaded)
                    this.Invalidate();
            }
        }

        public bool Highlighted
        {
            get
            {
                return m_bHighlighted;
            }
            set
            {
                m_bHighlighted = value;
                if(m_bLoaded)
                    this.Invalidate();
            }
        }

        public Color HighlightBackColor
        {
            get
            {
                return m_oHighlightBackColor;
            }
            set
            {
                m_oHighlightBackColor = value;
                if(m_bLoaded)
                    this.Invalidate();
            }
        }

        /// <summary>
        /// Stores the color in m_oBackColor, which OnPaintBackground uses; the BackColor assignment
        /// in InitializeComponent also lands here before Load, so it does not repaint.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return m_oBackColor;
            }
            set
            {
                m_oBackColor = value;
                if(m_bLoaded)
                    this.Invalidate();
            }
		}

        public string NoneString
        {
            get
            {
                return m_sNoneString;
            }
            set
            {
                m_sNoneString = value;
                if(m_bLoaded)
                    this.Invalidate();
            }
        }

        public string AllString
        {
            get
            {
                return m_sAllString;
            }
            set
            {
                m_sAllString = value;
                if(m_bLoaded)
                    this.Invalidate();
            }
        }

        public bool CheckBoxMode
        {
            get
            {
                return m_bCheckBoxMode;
            }
            set
            {
                m_bCheckBoxMode = value;
                if(m_bLoaded)
                    this.Invalidate();
            }
        }

        public bool CheckBoxShowAll
        {
            get
            {
                return m_bCheckBoxShowAll;
            }
            set
            {
                m_bCheckBoxShowAll = value;
                if(m_bLoaded)
                    this.Invalidate();
            }
        }

        public bool CheckBoxModeRaiseEvent
        {
            get{ return m_bCheckBoxModeRaiseEvent; }
            set{ m_bCheckBoxModeRaiseEvent = value; }
        }

        /// <summary>
        /// Out-of-range indexes are ignored, but the control still repaints.
        /// </summary>
        public void SetEnabled(int nIndex, bool bEnabled)
        {
            if(m_oList != null)
            {
                if(nIndex >= 0 && nIndex < m_oList.Count)
                {
                    m_oList[nIndex].Enabled = bEnabled;
                }
            }
            if(m_bLoaded)
                this.Invalidate();
        }

        public void SetEnableds(ulong nEnabledBitMask)
        {
            SetEnabledsInternal(nEnabledBitMask);
            if(m_bLoaded)
                this.Invalidate();
        }
        /// <summary>
        /// Bit i of the mask sets item i's Enabled flag for at most 64 items, and items past 64
        /// keep their state. Example: mask 0x5 on four items enables items 0 and 2 and disables
        /// items 1 and 3.
        /// </summary>
        private void SetEnabledsInternal(ulong nEnabledBitMask)
        {
            if(m_oList != null)
            {
                int nCount = m_oList.Count;
                if(nCount > 64) nCount = 64;
                ulong nTestVal = 0x0000000000000001;
                for(int i = 0; i < nCount; i ++)
                {
                    bool bEnabled;
                    if((nEnabledBitMask & nTestVal) == 0)
                        bEnabled = false;
                    else
                        bEnabled = true;

                    m_oList[i].Enabled = bEnabled;

                    nTestVal = nTestVal << 1;
                }
            }
        }

        /// <summary>
        /// Returns false for indexes outside the list.
        /// </summary>
        public bool GetEnabled(int nIndex)
        {
            if(m_oList != null)
            {
                if(nIndex >= 0 && nIndex < m_oList.Count)
                {
                    return m_oList[nIndex].Enabled;
                }
            }
            return false;
        }

        /// <summary>
        /// Ignored outside checkbox mode; out-of-range indexes change nothing.
        /// </summary>
        public void SetCheck(int nIndex, bool bChecked)
        {
            if(m_bCheckBoxMode == false) return;

            if(m_oList != null)
            {
                if(nIndex >= 0 && nIndex < m_oList.Count)
                {
                    m_oList[nIndex].Checked = bChecked;
                }
            }
            if(m_bLoaded)
                this.Invalidate();
        }

        /// <summary>
        /// Always false outside checkbox mode.
        /// </summary>
        public bool GetCheck(int nIndex)
        {
            if(m_bCheckBoxMode == false) return false;

            if(m_oList != null)
            {
                if(nIndex >= 0 && nIndex < m_oList.Count)
                {
                    return m_oList[nIndex].Checked;
                }
            }
            return false;
        }

        /// <summary>
        /// Does nothing outside checkbox mode, unlike SetEnableds, which works in any mode.
        /// </summary>
        public void SetChecks(ulong nCheckBitMask)
        {
            if(m_bCheckBoxMode == false) return;

            SetChecksInternal(nCheckBitMask);
            if(m_bLoaded)
                this.Invalidate();
        }
        private void SetChecksInternal(ulong nCheckBitMask)
        {
            if(m_oList != null)
            {
                int nCount = m_oList.Count;
                if(nCount > 64) nCount = 64;
                ulong nTestVal = 0x0000000000000001;
                for(int i = 0; i < nCount; i ++)
                {
                    bool bChecked;
                    if((nCheckBitMask & nTestVal) == 0)
                        bChecked = false;
                    else
                        bChecked = true;

                    m_oList[i].Checked = bChecked;

                    nTestVal = nTestVal << 1;
                }
            }
        }

        /// <summary>
        /// Returns 0 outside checkbox mode, so "checkbox mode off" and "nothing checked" give the
        /// same result.
        /// </summary>
        public ulong GetChecks()
        {
            if(m_bCheckBoxMode == false) return 0;

            return GetChecksInternal();
        }
        /// <summary>
        /// Inverse of SetChecksInternal: a checked item i sets bit i, for the first 64 items.
        /// Example: items 0 and 2 checked out of four gives 0x5.
        /// </summary>
        private ulong GetChecksInternal()
        {
            if(m_oList != null)
            {
                int nCount = m_oList.Count;
                if(nCount > 64) nCount = 64;
                ulong nBitMask = 0x0000000000000000;
                ulong nTestVal = 0x0000000000000001;
                for(int i = 0; i < nCount; i ++)
                {
                    bool bChecked = m_oList[i].Checked;
                    if(bChecked == true)
                    {
                        nBitMask |= nTestVal;
                    }
                    nTestVal = nTestVal << 1;
                }

                return nBitMask;
            }
            return 0;
        }

        /// <summary>
        /// Returns an empty string for indexes outside the list.
        /// </summary>
        public string GetKeyString(int nIndex)
        {
            if(m_oList != null)
            {
                if(nIndex >= 0 && nIndex < m_oList.Count)
                {
                    return m_oList[nIndex].KeyString;
                }
            }
            return "";
        }

        /// <summary>
        /// Repaints so the checked-item text updates. When CheckBoxModeRaiseEvent is set, it raises
        /// SelectedIndexChanged again with the drop form's index from nParam1 and the Checked flag
        /// of the list item at that index.
        /// </summary>
        private void m_oDropForm_SelectionChanged(object sender, 
            DorrezoPublicDelegates.SimpleEventArgs e)
        {
            if(this.m_bLoaded)
            {
                this.Invalidate();
                if(m_bCheckBoxModeRaiseEvent)
                {
                    long nIndex = e.nParam1;
                    DorrezoPublicDelegates.SimpleEventArgs eventArgs = 
                        new DorrezoPublicDelegates.SimpleEventArgs(nIndex,
                            m_oList[(int)nIndex].Checked);
                    OnSelectedIndexChanged(eventArgs);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the designer defaults (235x23 size, white text, double buffering, DPI scaling) and
        /// wires the Load, focus, key and mouse handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ForeColor = System.Drawing.Color.White;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "DorrezoComboBoxV03";
            this.Size = new System.Drawing.Size(235, 23);
            this.Load += new System.EventHandler(this.DorrezoComboBoxV03_Load);
            this.Enter += new System.EventHandler(this.DorrezoComboBoxV03_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DorrezoComboBoxV03_KeyDown);
            this.Leave += new System.EventHandler(this.DorrezoComboBoxV03_Leave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DorrezoComboBoxV03_MouseDown);
            this.MouseEnter += new System.EventHandler(this.DorrezoComboBoxV03_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.DorrezoComboBoxV03_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DorrezoComboBoxV03_MouseUp);
            this.ResumeLayout(false);
        }
    }
}
