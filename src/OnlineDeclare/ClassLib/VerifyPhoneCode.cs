/*
 * Verify returns true for every taxpayer number without showing anything. The private Show opens
 * frmVerifyPhoneCode modally for a taxpayer number and returns the dialog result.
 */
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    public static class VerifyPhoneCode
    {

        private static DialogResult Show(string strNSRSBH, bool inIsTop = true)
        {
            frmVerifyPhoneCode frmVPC = new frmVerifyPhoneCode();
            frmVPC.NSRSBH = strNSRSBH;
            frmVPC.TopMost = inIsTop;
            DialogResult frmResult = frmVPC.ShowDialog();
            return frmResult;
        }

        public static bool Verify(string inNsrsbh)
        {
            return true;//20150923 免验证
        }

    }
}
