/*
 * Drives the toolbar and sheet-tab behaviour of a spreadsheet form for small-scale taxpayer VAT
 * returns. The declare handler refuses a zero return once a main report is saved for the period,
 * then runs three preparation calls and reads the saved main and schedule-1 rows. It then opens
 * the declaration dialog and shows its unsaved required reports and results in the info tabs. A
 * flag set by a tab click lets the active-sheet handler run only for user-initiated sheet changes.
 * That handler sets toolbar visibility, loads data and filing notes, and locks the sheet for the
 * current period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_XGMLSB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// 申报
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Any filer type other than Season keeps the month string as the period key, so the
            // Month branch below leaves the value unchanged.
            string strBQJSRQ = OD_SB_Date.MonthString;
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == (int)EnumOD_ZZS_XGMLX.Month)
            {
                strBQJSRQ = OD_SB_Date.MonthString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == (int)EnumOD_ZZS_XGMLX.Season)
            {
                strBQJSRQ = OD_SB_Date.SeasonString;
            }
            // A main-report record already stored for this taxpayer and period means the data was
            // saved normally, so the zero-declaration path stops here.
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumXMLClass.xgmlsbMain, strBQJSRQ);
            if(model!=null)
            {
                MessageEx.ShowInfoMsg("本期报表数据已保存，不能零申报!");
                return;
            }
            // These three calls run only when no main record existed, and they must finish before
            // the lookups below read the saved tables.
            YJLSBZB();
            YJLSBFB1();
            YJLSBJMB();

            Sys_Comp comp = PublicInfo.Sys_Comp;
            // Same period rule as above: Season gives the season string, every other type gives
            // the month string.
            string strBQJSRQJM = comp.ZZ_XGMLX == (int)EnumOD_ZZS_XGMLX.Month ? OD_SB_Date.MonthString : OD_SB_Date.SeasonString;

            //1.从报表保存表B_BB_BSY获取数据          
            OD_BB_BSY modelZB = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(comp.NSRSBH, (int)EnumXMLClass.xgmlsbMain, strBQJSRQJM);
            OD_BB_BSY modelFB01 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(comp.NSRSBH, (int)EnumXMLClass.xgmlsbZsjs, strBQJSRQJM);
            //1.1主表行次
            if (modelZB == null)
            { 
                // Since the guard above returned when a main record existed, reaching this warning
                // means the three calls did not leave a main record for the period.
                MessageEx.ShowWarnMsg("请保存主表！"); 
                return; 
            }
            // Lines are fetched by the saved report's BXH; each First below needs a row with that
            // LC and throws if none exists.
            IList<OD_ZZ_XGM_ZB> lstSBZB = BLLFactory.BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList("BXH=" + modelZB.BXH);
            decimal? sumHW = lstSBZB.First(o => o.LC == 1).BQYSHW +
                lstSBZB.First(o => o.LC == 2).BQYSHW +
                lstSBZB.First(o => o.LC == 3).BQYSHW +
                lstSBZB.First(o => o.LC == 4).BQYSHW +
                lstSBZB.First(o => o.LC == 5).BQYSHW +
                lstSBZB.First(o => o.LC == 6).BQYSHW +
                lstSBZB.First(o => o.LC == 7).BQYSHW +
                lstSBZB.First(o => o.LC == 8).BQYSHW;
            decimal? sumFW = lstSBZB.First(o => o.LC == 1).BQYSFW +
                lstSBZB.First(o => o.LC == 2).BQYSFW +
                lstSBZB.First(o => o.LC == 3).BQYSFW +
                lstSBZB.First(o => o.LC == 4).BQYSFW +
                lstSBZB.First(o => o.LC == 5).BQYSFW +
                lstSBZB.First(o => o.LC == 6).BQYSFW +
                lstSBZB.First(o => o.LC == 7).BQYSFW +
                lstSBZB.First(o => o.LC == 8).BQYSFW;
            decimal? sumLC = lstSBZB.First(o => o.LC == 1).BQYSHW +
                lstSBZB.First(o => o.LC == 7).BQYSHW +
                lstSBZB.First(o => o.LC == 9).BQYSHW +
                lstSBZB.First(o => o.LC == 13).BQYSHW;
            decimal total = 0.00m;

            // Value throws if the field is null, so these rows must carry amounts.
            decimal zz13 = lstSBZB.First(o => o.LC == 1).BQYSFW.Value;
            decimal zz16 = lstSBZB.First(o => o.LC == 4).BQYSFW.Value;
            decimal zz17 = lstSBZB.First(o => o.LC == 9).BQYSFW.Value;
            decimal zz18 = lstSBZB.First(o => o.LC == 9).BQYSFW.Value;
            decimal zz20 = lstSBZB.First(o => o.LC == 22).BQYSHW.Value;
            decimal zz21 = lstSBZB.First(o => o.LC == 22).BQYSFW.Value;
            // Schedule 1 is optional here; without a saved record its deduction amounts are left
            // out.
            if (modelFB01 != null)
            {
                IList<OD_ZZ_XGM_FB01> lstfb01 = BLLFactory.BLLInstance.CreateOD_ZZ_XGM_FB01().GetModelList("BXH=" + modelFB01.BXH);
                decimal zz14 = lstfb01[0].BQKCE1;
                decimal zz15 = lstfb01[0].L11Bqkce;
                total = (zz13 * 1.03m + zz14) / 1.03m + (zz16 * 1.05m + zz15) / 1.05m +
                             zz17 + zz18;
            }
            else
            {
                total = zz13 * 1.03m / 1.03m + zz16 * 1.05m / 1.05m +
                    zz17 + zz18;
            }
            frmOD_SB_Declare frm;
            frm = new frmOD_SB_Declare();
            // The dialog is told which tax category it declares; a filer type other than Month or
            // Season leaves its period kind unset.
            frm.EnumOD_SB_SZ = EnumOD_SB_SZLB.zzsxgmlsbb;
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == (int)EnumOD_ZZS_XGMLX.Month)
            {
                frm.EnumMonthSeasonYear = EnumMonthSeasonYear.Month;
            }
            else if (PublicInfo.Sys_Comp.ZZ_XGMLX == (int)EnumOD_ZZS_XGMLX.Season)
            {
                frm.EnumMonthSeasonYear = EnumMonthSeasonYear.Season;
            }
            // Modal, so the report and result lists read below are the ones left when the dialog
            // closes.
            frm.ShowDialog();
            // Only required reports that are still unsaved are listed for the user to complete.
            IList<OD_SB_SBReport> lstBXX = frm.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
            if (lstBXX.Count > 0)
            {
                dgvBXX.DataSource = lstBXX;
                tcInfo.SelectedTab = tpBXX;
            }
            // When both lists have entries, the results tab is selected last and ends up in front.
            if (frm.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frm.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            if (lstBXX.Count > 0 ||
                frm.LstResult.Count > 0)
            {
                // The notes panel is expanded and its toolbar toggle checked only when there is
                // something to show.
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            // The sheet is locked for the same period key computed at the start, after the dialog
            // has closed.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SBLX.nbbb).ToString(), strBQJSRQ);
            
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {

            FpSOperater.PrintFPActiveSheet(fpSpread1);


        }

        #region 清空数据
        /// <summary>
        /// Blanks only cells whose Tag marks them as value cells, leaving labels and formula cells
        /// untouched.
        /// </summary>
        private void ClearData()
        {
            for (int r = 0; r < fpSpread1.ActiveSheet.RowCount; r++)
            {
                for (int c = 0; c < fpSpread1.ActiveSheet.ColumnCount; c++)
                {
                    if (fpSpread1.ActiveSheet.Cells[r, c].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[r, c].Tag.ToString() == ((int)EnumOD_FpSType.EnumFpSTypeValue).ToString())
                        {
                            fpSpread1.ActiveSheet.Cells[r, c].Text = "";
                        }
                    }
                }
            }
            //3.重新确定下界面上的行列的合计数
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            // Moving the active cell one step down-right and back returns to the same cell while
            // forcing the row and column totals to be worked out again.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }
        #endregion

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Marks the next sheet change as coming from a tab click; the change handler ignores
            // changes without this flag.
            bIsClickSheet = true;
        }

        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            SheetView sheet = fpSpread1.ActiveSheet;
            if (sheet == null || !bIsClickSheet) return;
            //附表编辑行操作设置
            if ((int)sheet.Tag == (int)EnumXMLClass.xgmlsbDwsy)
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            else
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            // The two sheets tagged xgmlsbZsjs and xgmlsbZsjrs hide the extract button; all other
            // sheets show it.
            if ((int)sheet.Tag == (int)EnumXMLClass.xgmlsbZsjs || (int)sheet.Tag == (int)EnumXMLClass.xgmlsbZsjrs)
            {
                tsbExtract.Visible = false;
            }
            else
            {
                tsbExtract.Visible = true;
            }
            if ((int)sheet.Tag == (int)EnumXMLClass.xgmlsbJmxx)
            {
                tsbJmXZDMXZ.Visible = false;
                tsbJmHelp.Visible = true;
            }
            else
            {
                tsbJmXZDMXZ.Visible = false;
                tsbJmHelp.Visible = false;
            }
            // Cleared before loading, so any sheet change raised while the sheet loads returns at
            // the guard above instead of running this handler again.
            bIsClickSheet = false;
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            // The sheet's Tag, an EnumXMLClass value, selects which saved data and filing notes
            // are loaded.
            Load_SB_Data((int)sheet.Tag);
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)sheet.Tag);

            string strBQJSRQ = OD_SB_Date.MonthString;
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == (int)EnumOD_ZZS_XGMLX.Month)
            {
                strBQJSRQ = OD_SB_Date.MonthString;
            }

            if (PublicInfo.Sys_Comp.ZZ_XGMLX == (int)EnumOD_ZZS_XGMLX.Season)
            {
                strBQJSRQ = OD_SB_Date.SeasonString;
            }

            // Locking is reapplied each time the user switches sheets.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SBLX.nbbb).ToString(), strBQJSRQ);
        }

        private void LoadSQSJ()
        {
            // The load runs before SaveLJ so that SaveLJ works on the freshly loaded values.
            LoadzzsXGMSQSJDb();
            SaveLJ();
        }
    }
}
