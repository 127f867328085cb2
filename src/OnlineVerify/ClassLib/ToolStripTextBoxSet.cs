/*
 * Groups the three toolbar text boxes that OV_Ivoice_Scan.Sum fills with the invoice count, the
 * amount total and the tax total. All three must be set before Sum runs, because Sum writes to
 * them directly.
 */
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    public class ToolStripTextBoxSet
    {
        private ToolStripTextBox tsTInvoicecount;
        private ToolStripTextBox tsTSumMoney;
        private ToolStripTextBox tsTTaxMoney;

        public ToolStripTextBox TsTInvoicecount
        {
            get { return tsTInvoicecount; }
            set { tsTInvoicecount = value; }
        }
        public ToolStripTextBox TsTSumMoney
        {
            get { return tsTSumMoney; }
            set { tsTSumMoney = value; }
        }
        public ToolStripTextBox TsTTaxMoney
        {
            get { return tsTTaxMoney; }
            set { tsTTaxMoney = value; }
        }
    }
}
