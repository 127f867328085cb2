/*
 * Helpers for the declaration form's spreadsheet input and checks. Enter in the grid is turned
 * into Tab, and a report number is looked up in the form's file list. The other two compare
 * values: one returns the smaller of two amounts rounded to two places as text, the other tests
 * that a start date is not after an end date.
 */
using System;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Sending a Tab keystroke makes Enter move to the next cell instead of staying
                // put.
                SendKeys.SendWait("{Tab}");
            }
        }
        private string IFCZ(int bdh)
        {
            string IFCZstr = "N";
            // The loop does not stop at the first match, so if any visible entry has this number
            // the result is "Y". An empty list gives "N".
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == this.pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (this.pubXMLFileLst[i].IsVisible)
                    {
                        IFCZstr = "Y";
                    }
                }


            }
            return IFCZstr;
        }
        /// <summary>
        /// 比较两个值：取较小的那个值
        /// </summary>
        private string MinData(decimal s1, decimal s2)
        {
            // On a tie s2 is returned. For example, 3.456 and 5 give "3.46". Math.Round uses
            // banker's rounding by default, so 2.345 becomes "2.34".
            if (s1 >= s2)
            {
                return Math.Round(s2,2).ToString();
            }
            return Math.Round(s1,2).ToString();
        }
        /// <summary>
        ///  比较时间
        /// </summary>
        private bool BijiaoTime(string kssj, string jssj) {

            try
            {

                bool IsCan = true;

                // Only a filled start that is later than a filled end returns false. A filled
                // start with an empty end matches no branch and stays true.
                if (!string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    DateTime StartTime = System.Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(kssj));
                    DateTime EndTime = System.Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(jssj));

                    if (StartTime > EndTime)
                    {
                        IsCan = false;

                    }
                    else
                    {
                        IsCan = true;
                    }
                }
                else if (string.IsNullOrEmpty(kssj) && string.IsNullOrEmpty(jssj))
                {
                    IsCan = true;
                }
                else if (string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    IsCan = true;
                }

                return IsCan;
            }
            catch (Exception ar) {

                Log.Error("比较时间" + ar);
                // If a date cannot be parsed, the error is logged and the check counts as passed.
                return true;
            
            }
        }

    }

}
