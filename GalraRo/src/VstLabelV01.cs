using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRo
{
    /// <summary>
    /// Single-line label of the grid cells: its back colour turns blue while highlighted (the
    /// selected line) and lighter while hot-tracked (the line under the mouse).
    /// </summary>
    public class VstLabelV01 : UserControl
    {
        // Members
        private ContentAlignment m_nTextAlign = ContentAlignment.MiddleLeft;
        private bool m_bHighlighted;
        private bool m_bHotTracked;
        private Color m_oHighlightBackColor = Color.FromArgb(49, 106, 197);

        public VstLabelV01()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; this.Invalidate(); }
        }

        public ContentAlignment TextAlign
        {
            get { return m_nTextAlign; }
            set { m_nTextAlign = value; this.Invalidate(); }
        }

        public bool Highlighted
        {
            get { return m_bHighlighted; }
            set { m_bHighlighted = value; this.Invalidate(); }
        }

        public bool HotTracked
        {
            get { return m_bHotTracked; }
            set { m_bHotTracked = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color oBack = this.BackColor;
            if (m_bHighlighted) oBack = m_oHighlightBackColor;
            else if (m_bHotTracked) oBack = ControlPaint.Light(this.BackColor, 0.3F);
            using (Brush oBrush = new SolidBrush(oBack))
            {
                e.Graphics.FillRectangle(oBrush, this.ClientRectangle);
            }
            TextFormatFlags nFlags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            if ((m_nTextAlign & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) nFlags |= TextFormatFlags.HorizontalCenter;
            else if ((m_nTextAlign & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) nFlags |= TextFormatFlags.Right;
            if ((m_nTextAlign & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) nFlags |= TextFormatFlags.VerticalCenter;
            else if ((m_nTextAlign & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) nFlags |= TextFormatFlags.Bottom;
            Color oFore = this.Enabled ? this.ForeColor : ControlPaint.Dark(this.ForeColor, 0.3F);
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this.ClientRectangle, oFore, nFlags);
        }
    }
}
