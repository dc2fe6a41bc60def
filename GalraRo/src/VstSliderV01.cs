/*
 * Draws a skinned slider and turns mouse presses, drags, wheel notches and arrow keys into a value
 * clamped to 0..Maximum. Every user input becomes a candidate value, either through ValueFromX or
 * as a step from the current value, and then goes to SetValueByUser. SetValueByUser clamps the
 * value, repaints and raises ValueChanged only when the value actually changes. OnPaint and
 * ValueFromX both place the track with GetTrackRect, so a click lands on the value whose grip is
 * drawn under the pointer. The property setters only store the value and invalidate; the drag flag
 * set by a left press lasts until mouse up or a change of Enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRo.Properties;

namespace GalraRo
{
    /// <summary>
    /// Skinned horizontal slider from 0 to Maximum: a grip on a track line, the value above it as a
    /// caption (with a percent sign if asked) and, in tick mode, a tick under each step.
    /// </summary>
    [DefaultEvent("ValueChanged")]
    public class VstSliderV01 : UserControl
    {
        // Typedefs
        public event VstPublicDelegates.SimpleEventHandler ValueChanged;
        /// <summary>
        /// The event is copied to a local first, so a handler removed between the null test and the
        /// call cannot leave a null delegate to invoke.
        /// </summary>
        protected virtual void OnValueChanged(VstPublicDelegates.SimpleEventArgs e)
        {
            VstPublicDelegates.SimpleEventHandler handlers = ValueChanged;
            if (handlers != null) handlers(this, e);
        }

        // Members
        private int m_nValue;
        /// <summary>
        /// Kept at 1 or more by the Maximum setter, so the divisions by m_nMaximum in OnPaint and
        /// ValueFromX never divide by zero.
        /// </summary>
        private int m_nMaximum = 100;
        private bool m_bTickMode;
        private bool m_bShowCaption = true;
        private bool m_bShowCaptionPercentSign;
        /// <summary>
        /// Set by a left press and cleared by mouse up or an Enabled change; a mouse move changes
        /// the value only while it is set.
        /// </summary>
        private bool m_bDragging;

        public VstSliderV01()
        {
            // User painting with double buffering keeps drags from flickering, ResizeRedraw
            // repaints the whole track after a resize, and Selectable lets the control take focus
            // so the arrow keys reach it.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            this.ForeColor = Color.White;
        }

        /// <summary>
        /// Set from code the value raises no ValueChanged; only the user's moves do.
        /// </summary>
        public int Value
        {
            get { return m_nValue; }
            // For example, 150 with Maximum 100 stores 100, and -5 stores 0.
            set { m_nValue = Math.Max(0, Math.Min(m_nMaximum, value)); this.Invalidate(); }
        }

        public int Maximum
        {
            get { return m_nMaximum; }
            set
            {
                // A Maximum of 0 or less becomes 1, and a value above the new maximum is pulled
                // down without raising ValueChanged.
                m_nMaximum = Math.Max(1, value);
                if (m_nValue > m_nMaximum) m_nValue = m_nMaximum;
                this.Invalidate();
            }
        }

        public bool TickMode
        {
            get { return m_bTickMode; }
            set { m_bTickMode = value; this.Invalidate(); }
        }

        public bool ShowCaption
        {
            get { return m_bShowCaption; }
            set { m_bShowCaption = value; this.Invalidate(); }
        }

        public bool ShowCaptionPercentSign
        {
            get { return m_bShowCaptionPercentSign; }
            set { m_bShowCaptionPercentSign = value; this.Invalidate(); }
        }

        private int CaptionHeight
        {
            // Two pixels are added below the font height; with the caption off this is 0 and the
            // track centres in the full height.
            get { return m_bShowCaption ? this.Font.Height + 2 : 0; }
        }

        /// <summary>
        /// The grip centre runs from half a grip from the left edge to half a grip from the right.
        /// </summary>
        private Rectangle GetTrackRect()
        {
            int nGripWidth = Resources.SliderGrip.Width;
            // The track sits halfway down the area below the caption: in a 40-pixel control with a
            // 15-pixel caption it is at 15 + 25 / 2 = 27.
            int nTop = CaptionHeight + (this.Height - CaptionHeight) / 2;
            // With a 10-pixel grip and a 100-pixel control, the track starts at x 7 and runs 100 -
            // 10 - 4 = 86 pixels; the width is kept at 1 or more so the ratio in ValueFromX never
            // divides by zero.
            return new Rectangle(nGripWidth / 2 + 2, nTop, Math.Max(1, this.Width - nGripWidth - 4), 1);
        }

        private int ValueFromX(int nX)
        {
            Rectangle oTrack = GetTrackRect();
            // A click left of the track gives a negative ratio and one right of it a ratio above
            // 1, and the clamp turns these into 0 and Maximum. Example: with track left 7, width
            // 86 and Maximum 100, a click at x 50 gives 43 / 86 = 0.5, so the value is 50.
            double dRatio = (double)(nX - oTrack.Left) / oTrack.Width;
            return Math.Max(0, Math.Min(m_nMaximum, (int)Math.Round(dRatio * m_nMaximum)));
        }

        private void SetValueByUser(int nValue)
        {
            nValue = Math.Max(0, Math.Min(m_nMaximum, nValue));
            // Repeated values are dropped, so a drag within one step does not raise ValueChanged
            // on every mouse move.
            if (nValue == m_nValue) return;
            m_nValue = nValue;
            this.Invalidate();
            // The new value goes as the first argument; the second is always 0 here.
            OnValueChanged(new VstPublicDelegates.SimpleEventArgs(m_nValue, 0));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            // Focus is taken so that the arrow keys act on this slider after a click.
            this.Focus();
            m_bDragging = true;
            SetValueByUser(ValueFromX(e.X));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_bDragging) SetValueByUser(ValueFromX(e.X));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // The flag is cleared for any button, so releasing another button also ends a left
            // drag.
            m_bDragging = false;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // One notch moves the value by a twentieth of the range, and by at least 1: Maximum
            // 100 moves 5 and Maximum 10 moves 1. The sign of Delta sets the direction, and
            // SetValueByUser clamps at both ends.
            SetValueByUser(m_nValue + Math.Sign(e.Delta) * Math.Max(1, m_nMaximum / 20));
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Without this, Windows Forms would use Left and Right for focus navigation, and
            // OnKeyDown would never see them.
            return (keyData == Keys.Left || keyData == Keys.Right) || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Left) SetValueByUser(m_nValue - 1);
            else if (e.KeyCode == Keys.Right) SetValueByUser(m_nValue + 1);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // A drag cut off by disabling the control must not resume when it is enabled again,
            // and the disabled skin needs a repaint.
            m_bDragging = false;
            this.Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            bool bEnabled = this.Enabled;
            using (Brush oBrush = new SolidBrush(this.BackColor))
            {
                g.FillRectangle(oBrush, this.ClientRectangle);
            }
            Rectangle oTrack = GetTrackRect();
            Bitmap oLeft = bEnabled ? Resources.SliderTrackLineLeft : Resources.SliderTrackLineLeftDisabled;
            Bitmap oLine = bEnabled ? Resources.SliderTrackLine : Resources.SliderTrackLineDisabled;
            Bitmap oRight = bEnabled ? Resources.SliderTrackLineRight : Resources.SliderTrackLineRightDisabled;
            // The line images are centred vertically on the one-pixel track, and the end caps sit
            // just outside its left and right edges.
            int nLineTop = oTrack.Top - oLine.Height / 2;
            g.DrawImage(oLeft, oTrack.Left - oLeft.Width, nLineTop, oLeft.Width, oLeft.Height);
            g.DrawImage(oLine, new Rectangle(oTrack.Left, nLineTop, oTrack.Width, oLine.Height));
            g.DrawImage(oRight, oTrack.Right, nLineTop, oRight.Width, oRight.Height);

            // Ticks and caption use the fore colour, darkened when the control is disabled.
            Color oFore = bEnabled ? this.ForeColor : ControlPaint.Dark(this.ForeColor, 0.3F);
            if (m_bTickMode)
            {
                using (Pen oPen = new Pen(oFore))
                {
                    for (int i = 0; i <= m_nMaximum; i++)
                    {
                        // The product is computed in long so that Width * i cannot overflow. With
                        // width 86 and Maximum 4, the ticks fall at offsets 0, 21, 43, 64 and 86.
                        int nX = oTrack.Left + (int)((long)oTrack.Width * i / m_nMaximum);
                        g.DrawLine(oPen, nX, this.Height - 4, nX, this.Height - 1);
                    }
                }
            }

            // This uses the same mapping as the ticks, so the grip centre sits on the tick for its
            // value.
            int nGripX = oTrack.Left + (int)((long)oTrack.Width * m_nValue / m_nMaximum);
            Bitmap oGrip = bEnabled ? Resources.SliderGrip : Resources.SliderGripDisabled;
            g.DrawImage(oGrip, nGripX - oGrip.Width / 2, oTrack.Top - oGrip.Height / 2, oGrip.Width, oGrip.Height);

            if (m_bShowCaption)
            {
                string sCaption = m_nValue.ToString() + (m_bShowCaptionPercentSign ? "%" : "");
                // The caption fills the strip above the track and is centred horizontally on a
                // single line.
                TextRenderer.DrawText(g, sCaption, this.Font, new Rectangle(0, 0, this.Width, CaptionHeight), oFore, TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine);
            }
        }
    }
}
