/*
 * Shows a fixed 550x60 panel with a status label above a progress bar. Each setter updates one
 * part, then pumps pending window messages so the change repaints even while long work holds the
 * UI thread. ReLocal clears both parts and centres the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelbevio.eTax.Common.Utility
{
    public partial class ProgressEx : UserControl
    {
        public ProgressEx()
        {
            InitializeComponent();
        }
        public int ProValue
        {
            set 
            {
                try
                {
                    // A value outside the bar's Minimum..Maximum range (0..100 unless changed
                    // elsewhere) throws here; the error is logged and DoEvents is skipped.
                    proBar.Value = value;

                    Application.DoEvents();
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
            }
        }
        public string ProText
        {
            set 
            {

                try
                {
                    proInfo.Text = value;

                    Application.DoEvents();
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
            }
        }
        public void ReLocal()
        {
            try
            {
                proInfo.Text = string.Empty;
                this.proBar.Value = 0;
                int with = 550;
                int height = 60;
                // Uses the primary screen's working area; for example, a 1920-wide area gives x =
                // (1920-550)/2 = 685.
                int x = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - with) / 2;
                int y = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - height) / 2;

                this.Location = new System.Drawing.Point(x, y);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void ProgressEx_Load(object sender, EventArgs e)
        {

        }
    }
}
