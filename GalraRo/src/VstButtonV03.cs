using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRo.Properties;

namespace GalraRo
{
    /// <summary>
    /// Skinned push button: the edge bitmaps of its state (up, hover, down, pushed) around its
    /// back colour, an icon above the text and an optional footer icon in the lower right corner.
    /// </summary>
    [DefaultEvent("ButtonClick")]
    public class VstButtonV03 : UserControl
    {
        // Typedefs
        public delegate void ButtonClickHandler(object sender, VstPublicDelegates.ButtonEventArgs e);
        public event ButtonClickHandler ButtonClick;
        protected virtual void OnButtonClick(VstPublicDelegates.ButtonEventArgs e)
        {
            ButtonClickHandler handlers = ButtonClick;
            if (handlers != null) handlers(this, e);
        }

        // Members
        private string m_sText = "";
        private Icon m_oIcon;
        private Icon m_oIconDisabled;
        private Icon m_oFooterIcon;
        private Font m_oTextFont = new Font("Tahoma", 9.75F, FontStyle.Bold);
        private bool m_bFontUseCustom;
        private bool m_bPushMode;
        private bool m_bPushed;
        private bool m_bUnpushable;
        private bool m_bHover;
        private bool m_bMouseDown;
        /// <summary>
        /// In pressure mode a click is raised on mouse down and repeated while the button is held.
        /// </summary>
        private bool m_bPressureMode;
        private Timer m_oPressureTimer = new Timer();

        public int CustomInt1 { get; set; }
        public int CustomInt2 { get; set; }
        public int CustomInt3 { get; set; }

        public VstButtonV03()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.BackColor = Color.FromArgb(115, 115, 115);
            this.ForeColor = Color.FromArgb(224, 224, 224);
            m_oPressureTimer.Interval = 150;
            m_oPressureTimer.Tick += new EventHandler(m_oPressureTimer_Tick);
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return m_sText; }
            set { m_sText = (value == null) ? "" : value; this.Invalidate(); }
        }

        public Icon Icon
        {
            get { return m_oIcon; }
            set { m_oIcon = value; this.Invalidate(); }
        }

        public Icon IconDisabled
        {
            get { return m_oIconDisabled; }
            set { m_oIconDisabled = value; this.Invalidate(); }
        }

        public Icon FooterIcon
        {
            get { return m_oFooterIcon; }
            set { m_oFooterIcon = value; this.Invalidate(); }
        }

        public Font TextFont
        {
            get { return m_oTextFont; }
            set { m_oTextFont = value; this.Invalidate(); }
        }

        public bool FontUseCustom
        {
            get { return m_bFontUseCustom; }
            set { m_bFontUseCustom = value; this.Invalidate(); }
        }

        public bool PushMode
        {
            get { return m_bPushMode; }
            set { m_bPushMode = value; }
        }

        public bool Pushed
        {
            get { return m_bPushed; }
            set { m_bPushed = value; this.Invalidate(); }
        }

        public bool Unpushable
        {
            get { return m_bUnpushable; }
            set { m_bUnpushable = value; }
        }

        public void EnablePressureMode(bool bEnable)
        {
            m_bPressureMode = bEnable;
        }

        private void RaiseClick()
        {
            OnButtonClick(new VstPublicDelegates.ButtonEventArgs(CustomInt1, CustomInt2, m_bPushed));
        }

        private void m_oPressureTimer_Tick(object sender, EventArgs e)
        {
            // The repeat stops when the button is released or disabled by a handler.
            if (!m_bMouseDown || !this.Enabled) m_oPressureTimer.Enabled = false;
            else RaiseClick();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            m_bHover = true;
            this.Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            m_bHover = false;
            this.Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || !this.Enabled) return;
            m_bMouseDown = true;
            this.Invalidate();
            if (m_bPressureMode)
            {
                RaiseClick();
                m_oPressureTimer.Enabled = true;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left || !m_bMouseDown) return;
            m_bMouseDown = false;
            m_oPressureTimer.Enabled = false;
            this.Invalidate();
            // A release outside the button cancels the click.
            if (!this.ClientRectangle.Contains(e.Location) || m_bPressureMode) return;
            PerformPush();
        }

        /// <summary>
        /// A pushed push-mode button is released by a click only when it is Unpushable; otherwise
        /// the click changes nothing and raises nothing.
        /// </summary>
        private void PerformPush()
        {
            if (m_bPushMode)
            {
                if (m_bPushed && !m_bUnpushable) return;
                m_bPushed = !m_bPushed;
            }
            this.Invalidate();
            RaiseClick();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter) PerformPush();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            m_bMouseDown = false;
            m_oPressureTimer.Enabled = false;
            this.Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Color oBack = this.BackColor;
            Bitmap[] aEdges;
            if (m_bMouseDown && this.Enabled)
            {
                aEdges = new Bitmap[] { Resources.ButtonDownEdge1V03, Resources.ButtonDownEdge2V03, Resources.ButtonDownEdge3V03, Resources.ButtonDownEdge4V03, Resources.ButtonDownEdge5V03, Resources.ButtonDownEdge6V03, Resources.ButtonDownEdge7V03, Resources.ButtonDownEdge8V03 };
                oBack = ControlPaint.Dark(oBack, 0.1F);
            }
            else if (m_bPushed)
            {
                aEdges = new Bitmap[] { Resources.ButtonPushedEdge1V03, Resources.ButtonPushedEdge2V03, Resources.ButtonPushedEdge3V03, Resources.ButtonPushedEdge4V03, Resources.ButtonPushedEdge5V03, Resources.ButtonPushedEdge6V03, Resources.ButtonPushedEdge7V03, Resources.ButtonPushedEdge8V03 };
                oBack = ControlPaint.Dark(oBack, 0.2F);
            }
            else if (m_bHover && this.Enabled)
            {
                aEdges = new Bitmap[] { Resources.ButtonHoverEdge1V03, Resources.ButtonHoverEdge2V03, Resources.ButtonHoverEdge3V03, Resources.ButtonHoverEdge4V03, Resources.ButtonHoverEdge5V03, Resources.ButtonHoverEdge6V03, Resources.ButtonHoverEdge7V03, Resources.ButtonHoverEdge8V03 };
                oBack = ControlPaint.Light(oBack, 0.2F);
            }
            else
            {
                aEdges = new Bitmap[] { Resources.ButtonUpEdge1V03, Resources.ButtonUpEdge2V03, Resources.ButtonUpEdge3V03, Resources.ButtonUpEdge4V03, Resources.ButtonUpEdge5V03, Resources.ButtonUpEdge6V03, Resources.ButtonUpEdge7V03, Resources.ButtonUpEdge8V03 };
            }
            using (Brush oBrush = new SolidBrush(oBack))
            {
                g.FillRectangle(oBrush, this.ClientRectangle);
            }
            PaintEdges(g, aEdges, this.ClientRectangle);

            // Icon above the text, both centred; the disabled icon replaces the icon when disabled.
            Icon oIcon = (!this.Enabled && m_oIconDisabled != null) ? m_oIconDisabled : m_oIcon;
            Font oFont = m_bFontUseCustom ? m_oTextFont : this.Font;
            Size oTextSize = (m_sText.Length > 0) ? TextRenderer.MeasureText(g, m_sText, oFont) : Size.Empty;
            int nOffset = (m_bMouseDown || m_bPushed) ? 1 : 0;
            int nTop = (this.Height - oTextSize.Height - ((oIcon != null) ? oIcon.Height : 0)) / 2 + nOffset;
            if (oIcon != null)
            {
                g.DrawIcon(oIcon, new Rectangle((this.Width - oIcon.Width) / 2 + nOffset, nTop, oIcon.Width, oIcon.Height));
                nTop += oIcon.Height;
            }
            if (m_sText.Length > 0)
            {
                Color oFore = this.Enabled ? this.ForeColor : ControlPaint.Dark(this.ForeColor, 0.3F);
                TextRenderer.DrawText(g, m_sText, oFont, new Rectangle(nOffset, nTop, this.Width, oTextSize.Height), oFore, TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine);
            }
            if (m_oFooterIcon != null)
            {
                g.DrawIcon(m_oFooterIcon, new Rectangle(this.Width - m_oFooterIcon.Width - 2, this.Height - m_oFooterIcon.Height - 2, m_oFooterIcon.Width, m_oFooterIcon.Height));
            }
        }

        /// <summary>
        /// Edges 1 to 8 run clockwise from the top-left corner: corners at their own size, sides
        /// stretched between them.
        /// </summary>
        internal static void PaintEdges(Graphics g, Bitmap[] aEdges, Rectangle oRect)
        {
            int nL = aEdges[7].Width, nT = aEdges[1].Height, nR = aEdges[3].Width, nB = aEdges[5].Height;
            g.DrawImage(aEdges[0], oRect.Left, oRect.Top, aEdges[0].Width, aEdges[0].Height);
            g.DrawImage(aEdges[1], new Rectangle(oRect.Left + aEdges[0].Width, oRect.Top, oRect.Width - aEdges[0].Width - aEdges[2].Width, nT));
            g.DrawImage(aEdges[2], oRect.Right - aEdges[2].Width, oRect.Top, aEdges[2].Width, aEdges[2].Height);
            g.DrawImage(aEdges[3], new Rectangle(oRect.Right - nR, oRect.Top + aEdges[2].Height, nR, oRect.Height - aEdges[2].Height - aEdges[4].Height));
            g.DrawImage(aEdges[4], oRect.Right - aEdges[4].Width, oRect.Bottom - aEdges[4].Height, aEdges[4].Width, aEdges[4].Height);
            g.DrawImage(aEdges[5], new Rectangle(oRect.Left + aEdges[6].Width, oRect.Bottom - nB, oRect.Width - aEdges[6].Width - aEdges[4].Width, nB));
            g.DrawImage(aEdges[6], oRect.Left, oRect.Bottom - aEdges[6].Height, aEdges[6].Width, aEdges[6].Height);
            g.DrawImage(aEdges[7], new Rectangle(oRect.Left, oRect.Top + aEdges[0].Height, nL, oRect.Height - aEdges[0].Height - aEdges[6].Height));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) m_oPressureTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
