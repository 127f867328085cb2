/*
 * Shows a dialog of image buttons split across two panels, each of whose Click handlers, wired in
 * the designer part, opens another form. Some handlers open a window modally with ShowDialog, so
 * this dialog waits until it closes; others open a maximized frmOC_LSDJCmd modelessly, passing a
 * code and a title.
 */
using Pelbevio.eTax.TaxManagement.Forms;
using System;
using System.Windows.Forms;

namespace Pelbevio.eTax.IndividualizedTaxation.Forms
{
    public partial class frmInt_SYHDSel : Form
    {
        public frmInt_SYHDSel()
        {
            // Builds both panels and attaches the Click handlers, so it must run before the form
            // is shown.
            InitializeComponent();
        }

        private void buttonEx2_Click(object sender, EventArgs e)
        {
            frmSX_YSJH_CSH frm = new frmSX_YSJH_CSH();
            frm.ShowDialog();
        }

        private void buttonEx3_Click(object sender, EventArgs e)
        {
            frmSX_YSJH_ZHYD frm = new frmSX_YSJH_ZHYD();
            frm.ShowDialog();
        }

        private void buttonEx4_Click(object sender, EventArgs e)
        {
            frmSX_YSJH_DYKD frm = new frmSX_YSJH_DYKD();
            frm.ShowDialog();
        }

        /// <summary>
        /// ShowDialog blocks here until the child form closes.
        /// </summary>
        private void buttonEx1_Click(object sender, EventArgs e)
        {
            frmSX_YSJH_CSH frm = new frmSX_YSJH_CSH();
            frm.ShowDialog();
        }

        private void buttonEx7_Click(object sender, EventArgs e)
        {
            frmSX_YSJH_DYKD frm = new frmSX_YSJH_DYKD();
            frm.ShowDialog();
        }

        private void buttonEx2_Click_1(object sender, EventArgs e)
        {
            frmSX_YSJH_CSH c = new frmSX_YSJH_CSH();
            c.ShowDialog();
        }

        private void buttonEx3_Click_1(object sender, EventArgs e)
        {
			// Show returns at once, so the new window stays open on its own and this dialog
			// remains usable alongside it.
			var item = new frmOC_LSDJCmd("0192", "建设银行网上预约开户"){
				WindowState = FormWindowState.Maximized
			};
			item.Show();
        }

        private void buttonEx11_Click(object sender, EventArgs e)
        {
			               // Mirrors buttonEx3_Click_1 with a different code and title.
			               var item = new frmOC_LSDJCmd("0193", "交通银行网上开户"){
				WindowState = FormWindowState.Maximized
			};
			item.Show();
        }
    }
}
