/*
 * Wraps a borderless TextBox in a control that paints the box colour and a one-pixel frame around
 * it, so the text box can take the skin's look. Events of the inner box are raised again from the
 * wrapper, and Enter and Escape also fire EnterKey and EscKey. Key presses are filtered by
 * NumericOnly and PreventDing before they are passed on. UpdateColors keeps the inner box's
 * colours in step with label mode, Enabled and ForeColor. ResizeInternal fixes the height to the
 * font and lets the inner box fill the width inside a three-pixel margin.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
    /// <summary>
    /// Skinned text box: a borderless text box on a box of BoxBackColor with a one-pixel frame.
    /// In label mode the frame goes and the text reads as a label on LabelModeBackColor.
    /// </summary>
    [DefaultEvent("TextChanged")]
    public class VstTextBoxV01 : UserControl
    {
        // Typedefs
        public event EventHandler EnterKey;
        /// <summary>
        /// Fired from the inner box's KeyDown when Enter is pressed, before the KeyDown itself
        /// reaches this control's subscribers.
        /// </summary>
        protected virtual void OnEnterKey(EventArgs e)
        {
            EventHandler handlers = EnterKey;
            if (handlers != null) handlers(this, e);
        }
        public event EventHandler EscKey;
        /// <summary>
        /// Fired for Escape in the same way. PreventDing stops neither event; it only swallows the
        /// key press that follows.
        /// </summary>
        protected virtual void OnEscKey(EventArgs e)
        {
            EventHandler handlers = EscKey;
            if (handlers != null) handlers(this, e);
        }

        // Members
        private TextBox m_oTextBox = new TextBox();
        /// <summary>
        /// The box colour in edit mode. It is used both as the inner TextBox's BackColor and as the
        /// fill painted around it.
        /// </summary>
        private Color m_oBoxBackColor = Color.FromArgb(60, 60, 60);
        private Color m_oLabelModeBackColor = Color.FromArgb(99, 99, 99);
        private bool m_bLabelMode;
        private bool m_bNumericOnly;
        private bool m_bPreventDing;
        /// <summary>
        /// Set while the mouse is over the inner box, which covers all of the control except the
        /// three-pixel margin.
        /// </summary>
        private bool m_bHover;

        public VstTextBoxV01()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            // OnPaint fills with the box colours, not with this BackColor.
            this.BackColor = Color.FromArgb(99, 99, 99);
            this.ForeColor = Color.White;
            m_oTextBox.BorderStyle = BorderStyle.None;
            m_oTextBox.BackColor = m_oBoxBackColor;
            m_oTextBox.ForeColor = this.ForeColor;
            m_oTextBox.TextChanged += new EventHandler(m_oTextBox_TextChanged);
            m_oTextBox.KeyDown += new KeyEventHandler(m_oTextBox_KeyDown);
            m_oTextBox.KeyPress += new KeyPressEventHandler(m_oTextBox_KeyPress);
            m_oTextBox.MouseEnter += new EventHandler(m_oTextBox_MouseEnter);
            m_oTextBox.MouseLeave += new EventHandler(m_oTextBox_MouseLeave);
            m_oTextBox.Click += new EventHandler(m_oTextBox_Click);
            // Sets the first height from the inner box's current font.
            this.Controls.Add(m_oTextBox);
            ResizeInternal();
        }

        /// <summary>
        /// The text lives in the inner box; the attributes make Text show and serialize in the
        /// designer, where UserControl normally hides it.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return m_oTextBox.Text; }
            set { m_oTextBox.Text = value; }
        }

        public Font TextBoxFont
        {
            get { return m_oTextBox.Font; }
            // A new font changes the preferred height, so the control is resized to fit it.
            set { m_oTextBox.Font = value; ResizeInternal(); }
        }

        public bool ReadOnly
        {
            get { return m_oTextBox.ReadOnly; }
            // Independent of LabelMode, but turning label mode off also sets ReadOnly back to
            // false.
            set { m_oTextBox.ReadOnly = value; }
        }

        public Color BoxBackColor
        {
            get { return m_oBoxBackColor; }
            set { m_oBoxBackColor = value; UpdateColors(); }
        }

        public Color LabelModeBackColor
        {
            get { return m_oLabelModeBackColor; }
            set { m_oLabelModeBackColor = value; UpdateColors(); }
        }

        /// <summary>
        /// A text box in label mode cannot be edited and shows no box.
        /// </summary>
        public bool LabelMode
        {
            get { return m_bLabelMode; }
            set
            {
                m_bLabelMode = value;
                m_oTextBox.ReadOnly = value;
                // A label-mode box leaves the tab order; ReadOnly alone would still let focus and
                // the caret in.
                m_oTextBox.TabStop = !value;
                UpdateColors();
            }
        }

        public CharacterCasing CharacterCasing
        {
            get { return m_oTextBox.CharacterCasing; }
            set { m_oTextBox.CharacterCasing = value; }
        }

        public int MaxLength
        {
            get { return m_oTextBox.MaxLength; }
            set { m_oTextBox.MaxLength = value; }
        }

        public char PasswordChar
        {
            get { return m_oTextBox.PasswordChar; }
            set { m_oTextBox.PasswordChar = value; }
        }

        /// <summary>
        /// Only the digits 0 to 9 can be typed.
        /// </summary>
        public bool NumericOnly
        {
            get { return m_bNumericOnly; }
            // The filter runs only in KeyPress, so it applies to typed characters and not to text
            // assigned through Text.
            set { m_bNumericOnly = value; }
        }

        /// <summary>
        /// Enter and Escape are swallowed, so the system plays no sound for them.
        /// </summary>
        public bool PreventDing
        {
            get { return m_bPreventDing; }
            set { m_bPreventDing = value; }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Focus that reaches the wrapper, for example by tabbing, is handed to the inner box
            // where typing happens.
            m_oTextBox.Focus();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            UpdateColors();
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            UpdateColors();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResizeInternal();
        }

        private void UpdateColors()
        {
            m_oTextBox.BackColor = m_bLabelMode ? m_oLabelModeBackColor : m_oBoxBackColor;
            // Disabled text is the fore colour darkened, the same rule the slider uses for its
            // caption.
            m_oTextBox.ForeColor = this.Enabled ? this.ForeColor : ControlPaint.Dark(this.ForeColor, 0.3F);
            this.Invalidate();
        }

        private void ResizeInternal()
        {
            // The height follows the font: the text line, two pixels of box and one of frame on
            // each side.
            int nHeight = m_oTextBox.PreferredHeight + 6;
            // The minimum and maximum heights both equal the computed height, so layout and the
            // designer can change only the width.
            this.MinimumSize = new Size(10, nHeight);
            this.MaximumSize = new Size(9999, nHeight);
            this.Height = nHeight;
            m_oTextBox.Location = new Point(3, 3);
            // The box keeps a three-pixel margin on each side, and its width stays at 1 or more on
            // very narrow controls.
            m_oTextBox.Width = Math.Max(1, this.Width - 6);
        }

        private void m_oTextBox_TextChanged(object sender, EventArgs e)
        {
            // Re-raised so that subscribers see this control as the sender.
            this.OnTextChanged(e);
        }

        private void m_oTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // The dedicated events fire before KeyDown is passed on, so EnterKey and EscKey
            // handlers run first.
            if (e.KeyCode == Keys.Enter) OnEnterKey(EventArgs.Empty);
            else if (e.KeyCode == Keys.Escape) OnEscKey(EventArgs.Empty);
            this.OnKeyDown(e);
        }

        private void m_oTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the character Enter produces and 27 is Escape. Marking them handled keeps
            // the TextBox from passing them on.
            if (m_bPreventDing && (e.KeyChar == '\r' || e.KeyChar == (char)27)) e.Handled = true;
            // Control characters such as Backspace still pass, so digits can be deleted; every
            // other character outside 0 to 9 is dropped.
            if (m_bNumericOnly && !char.IsControl(e.KeyChar) && (e.KeyChar < '0' || e.KeyChar > '9')) e.Handled = true;
            // A swallowed key is not raised again, so subscribers see only the characters the box
            // accepts.
            if (!e.Handled) this.OnKeyPress(e);
        }

        private void m_oTextBox_MouseEnter(object sender, EventArgs e)
        {
            // The frame is repainted lighter, and MouseEnter is raised from the wrapper, because
            // the inner box covers almost all of it.
            m_bHover = true;
            this.Invalidate();
            this.OnMouseEnter(e);
        }

        private void m_oTextBox_MouseLeave(object sender, EventArgs e)
        {
            m_bHover = false;
            this.Invalidate();
            this.OnMouseLeave(e);
        }

        private void m_oTextBox_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Label mode fills with its own colour and skips the frame below.
            using (Brush oBrush = new SolidBrush(m_bLabelMode ? m_oLabelModeBackColor : m_oBoxBackColor))
            {
                g.FillRectangle(oBrush, this.ClientRectangle);
            }
            if (!m_bLabelMode)
            {
                // The frame lightens under the mouse and greys out when disabled.
                Color oFrame = !this.Enabled ? Color.FromArgb(85, 85, 85) : (m_bHover || m_oTextBox.Focused) ? Color.FromArgb(172, 168, 153) : Color.FromArgb(128, 128, 128);
                using (Pen oPen = new Pen(oFrame))
                {
                    // Width - 1 and Height - 1 keep the pen's right and bottom lines inside the
                    // client area.
                    g.DrawRectangle(oPen, 0, 0, this.Width - 1, this.Height - 1);
                }
            }
        }
    }
}
