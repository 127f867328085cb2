/*
 * Toggles a form between sitting inside its parent control and standing alone as a maximized
 * top-level window. Each call flips the toolbar button's Checked state and sets the button caption
 * to match.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    public static class FullScreenForm
    {
        public static void FullUnFull(Form inFrm, ToolStripButton inTsb)
        {
            inTsb.Checked = !inTsb.Checked;
            if (inTsb.Checked)
            {
                // Tag keeps the parent while the form is detached, so the other branch can put the
                // form back; whatever Tag held before is overwritten.
                inFrm.Tag = inFrm.Parent;

                inFrm.Parent = null;
                inFrm.TopLevel = true;
                inFrm.ShowInTaskbar = true;
                inFrm.Dock = DockStyle.None;

                inFrm.WindowState = FormWindowState.Maximized;
                inTsb.Text = "取消全屏";

            }
            else
            {
                inFrm.TopLevel = false;
                inFrm.Parent = (Control)inFrm.Tag;
                inFrm.ShowInTaskbar = false;
                inFrm.WindowState = FormWindowState.Normal;
                inFrm.Dock = DockStyle.Fill;
                inTsb.Text = "全屏";
            }
        }
    }
}
