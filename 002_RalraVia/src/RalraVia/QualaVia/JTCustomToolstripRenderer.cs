/*
 * Customizes tool strip painting: a checked button whose Name equals JTLanguage.Close gets no
 * background at all, other items keep the professional renderer's default, and labels are filled
 * with their own BackColor.
 */
using System.Windows.Forms;
using System.Drawing;


namespace RalraVia.QualaVia
{
    public class JTCustomToolstripRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            if (e.Item is ToolStripButton)
            {
                ToolStripButton t = e.Item as ToolStripButton;
                if (t.Checked && t.Name == JTLanguage.Close)
                {
                    return; // we don't want this tool strip button to render with a mouse over
                }
                else
                {
                    base.OnRenderButtonBackground(e);
                }
            }
            else
            {
                base.OnRenderButtonBackground(e);
            }
        }

        protected override void OnRenderLabelBackground(ToolStripItemRenderEventArgs e)
        {
            // The fill starts at the origin and spans the item's size, so it covers the whole
            // label; the using block disposes the brush once painting ends.
            using (SolidBrush b = new SolidBrush(e.Item.BackColor))
            {
                e.Graphics.FillRectangle(b, new Rectangle(Point.Empty, e.Item.Size));
            }
        }
    }
}
