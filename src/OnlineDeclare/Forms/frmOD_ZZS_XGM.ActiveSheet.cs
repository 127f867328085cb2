/*
 * Adjusts the declaration form's toolbar and data each time the user switches the active
 * spreadsheet sheet, based on the integer stored in the sheet's Tag. The switch handler runs only
 * while bIsClickSheet is set. It shows or hides buttons, clears the flag, loads the sheet layout
 * and data, loads the fill-in notes, and locks the sheet for the current declaration period. Enter
 * in the grid is re-sent as Tab, and loading application data logs failures instead of throwing
 * them.
 */
using System;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Interface;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 增值税小规模纳税人纳税申报
    /// </summary>
    public partial class frmOD_ZZS_XGM : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            //点击工作表时加载
            SheetView s = fpSpread1.ActiveSheet;
            if (s == null)
                return;
            // The flag is cleared below before loading, so the handler does its work once until
            // something sets the flag true again.
            if (!bIsClickSheet)
                return;

            // Each check casts Tag to int, so every sheet needs a boxed int Tag or the cast
            // throws.
            if ((int)s.Tag == 124)
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            else
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }

            // This runs after the 124 branch, so sheet 132 shows Delete while Add stays hidden.
            if ((int)s.Tag == 132)
                tsbDeleteLine.Visible = true;

            if ((int)s.Tag == 121 || (int)s.Tag == 122)
                tsbExtract.Visible = false;
            else
                tsbExtract.Visible = true;

            if ((int)s.Tag == 123)
            {
                tsbJmXZDMXZ.Visible = false;
                tsbJmHelp.Visible = true;
            }
            else
            {
                tsbJmXZDMXZ.Visible = false;
                tsbJmHelp.Visible = false;
            }

            // Sheet 130 hides the formula button but forces it checked.
            if ((int)s.Tag == 130)
            {
                tsbFormula.Visible = false;
                tsbFormula.Checked = true;
            }
            else
            {
                tsbFormula.Visible = true;
            }

            // Clearing the flag before loading makes any sheet change raised during loading return
            // at the flag check.
            bIsClickSheet = false;
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            Load_SB_Data((int)s.Tag);

            OD_BB_TBSM.LoadTBSM(this.txtTBSM, (int)s.Tag);
            // The period string defaults to the month. Type 30 switches it to the season, and type
            // 20 keeps the month.
            string SQrq = OD_SB_Date.MonthString;
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20) //小规模季报
            {
                SQrq = OD_SB_Date.MonthString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30) //小规模评估征收季报
            {
                SQrq = OD_SB_Date.SeasonString;
            }
            FpSOperater.DeclareLocked(this.fpSpread1, 1.ToString(), SQrq);
            if (frm.IsCloseflag == 1)
                return;
        }

        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // SendWait blocks until the Tab is processed, so Enter moves focus like Tab.
            if (e.KeyData == Keys.Return)
                SendKeys.SendWait("{Tab}");
        }

        #region 加载申请数据

        private void LoadSQSJ()
        {
            // Exceptions are logged and swallowed, so callers continue with whatever data was
            // loaded.
            try
            {
                LoadzzsXGMSQSJDb();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        #endregion
    }
}
