/*
 * Toolbar clicks become a single outward notification: Save and Declare both raise the same event
 * and differ only in the Kind string, so subscribers must branch on it, while Load and FormClosing
 * keep IsCloseflag current for code that checks whether the window is still open.
 */
using System;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 增值税小规模纳税人一表申报辅助窗口：保存、申报交给小规模申报表（IsClickSave，Kind 为 "Save"/"Declare"）。
    /// </summary>
    public partial class frmOD_YBSB_ZZXGM_ZHCS : Form
    {
        public delegate void SaveAndDeclare(object sender, EventArgsMethod e);

        /// <summary>
        /// 1 while the form is open, 2 once it is closing.
        /// </summary>
        public int IsCloseflag;

        /// <summary>
        /// Backing field for IsClickSave; the custom add/remove accessors combine handlers here, so
        /// raising it invokes every subscriber in subscription order.
        /// </summary>
        private SaveAndDeclare avo;

        public event SaveAndDeclare IsClickSave
        {
            add { avo += value; }
            remove { avo -= value; }
        }

        public frmOD_YBSB_ZZXGM_ZHCS()
        {
            InitializeComponent();
        }

        private void frmOD_YBSB_ZZXGM_ZHCS_Load(object sender, EventArgs e)
        {
            IsCloseflag = 1;
        }

        private void frmOD_YBSB_ZZXGM_ZHCS_FormClosing(object sender, FormClosingEventArgs e)
        {
            IsCloseflag = 2;
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            EventArgsMethod egs = new EventArgsMethod();
            egs.Kind = "Save";
            // With no subscribers avo is null, and the click does nothing.
            if (avo != null) avo(this, egs);
        }

        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            EventArgsMethod ea = new EventArgsMethod();
            ea.Kind = "Declare";
            if (avo != null) avo(this, ea);
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which sets IsCloseflag to 2.
            this.Close();
        }
    }
}
