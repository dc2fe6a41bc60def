using System.Drawing;
using System.Windows.Forms;

namespace ClientInterface
{
    /// <summary>
    /// Paints the notification list's context menu flat in its own back colour: the hot item gets
    /// the highlight colour with white text, disabled items are greyed, no image margin.
    /// </summary>
    public class MyToolStripRenderer : ToolStripProfessionalRenderer
    {
        private Color m_oHotColor = Color.FromArgb(49, 106, 197);
        private Color m_oBorderColor = Color.FromArgb(99, 99, 99);
        private Color m_oDisabledColor = Color.FromArgb(172, 168, 153);

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            using (SolidBrush oBrush = new SolidBrush(e.ToolStrip.BackColor))
            {
                e.Graphics.FillRectangle(oBrush, e.AffectedBounds);
            }
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            using (Pen oPen = new Pen(m_oBorderColor))
            {
                e.Graphics.DrawRectangle(oPen, new Rectangle(0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1));
            }
        }

        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            Color oColor = (e.Item.Selected && e.Item.Enabled) ? m_oHotColor : e.ToolStrip.BackColor;
            using (SolidBrush oBrush = new SolidBrush(oColor))
            {
                e.Graphics.FillRectangle(oBrush, new Rectangle(Point.Empty, e.Item.Size));
            }
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            if (!e.Item.Enabled)
                e.TextColor = m_oDisabledColor;
            else if (e.Item.Selected)
                e.TextColor = Color.White;
            base.OnRenderItemText(e);
        }
    }
}
