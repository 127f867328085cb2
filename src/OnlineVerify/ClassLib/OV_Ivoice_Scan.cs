/*
 * Totals the amount and tax columns of an invoice ListView into three toolbar text boxes. Each
 * cell goes through FaultDealMoney, which turns any text it will not accept as one number into
 * zero, so a bad cell lowers the sum instead of throwing.
 */
using System;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    public class OV_Ivoice_Scan
    {
        /// <summary>
        /// Reads SubItems 6 and 7 of every row, so each row needs at least eight sub-items.
        /// Example: rows of 100.5/13.07 and blank/"abc" give count 2, money 100.5 and tax 13.07.
        /// </summary>
        public void Sum(ListView list, ToolStripTextBoxSet set)
        {
            double Sum_Money = 0;
            double Sum_Tax = 0;

            foreach (ListViewItem lvi in list.Items)
            {
                Sum_Money += (FaultDealMoney(lvi.SubItems[6].Text));
                Sum_Tax += (FaultDealMoney(lvi.SubItems[7].Text));
            }
            set.TsTInvoicecount.Text = list.Items.Count.ToString();
            set.TsTSumMoney.Text = Sum_Money.ToString();
            set.TsTTaxMoney.Text = Sum_Tax.ToString();

        }
        /// <summary>
        /// Returns 0 for empty text, for more than one dot as counted by CountDot, for text IsNum
        /// rejects, or for a value equal to zero. Only an accepted non-zero string is parsed as a
        /// double.
        /// </summary>
        public double FaultDealMoney(string strMoney)
        {
            string strTemp = string.Empty;
            CCommon obj_Common = new CCommon();
            if (strMoney == "")
            {
                strTemp = "0.00";
            }
            else if (obj_Common.CountDot(strMoney) > 1)
            {
                strTemp = "0.00";
            }
            else if (obj_Common.IsNum(strMoney))
            {
                if (strMoney != "" &&
                    obj_Common.CountDot(strMoney) <= 1 &&
                    obj_Common.IsNum(strMoney) &&
                    Convert.ToDecimal(strMoney) != 0)
                    strTemp = strMoney;
                else { strTemp = "0.00"; }
            }
            else
            {
                strTemp = "0.00";
            }
            return Convert.ToDouble(strTemp);
        }
    }
}
