/*
 * Fills the spread sheets of a resource-tax declaration form from saved data. Load_SB_Data finds
 * the sheet whose Tag equals the report number, checks that the report's XML entry in
 * pubXMLFileLst is loaded, and applies formulas through FpSOperater.Load_FormulaEn. It sets that
 * entry's IsLoadData flag and dispatches to a LoadZYS method for that report number. Each LoadZYS
 * method first writes header defaults from PublicInfo.Sys_Comp, the current date and
 * periodStart/periodEnd, then overwrites them with any saved declaration read through BLLInstance.
 * It then writes detail rows and sets the tsbFormula toggle from the saved record's SFGSJY flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using FarPoint.Win.Spread;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.ConditionalFormatting;//双向钩稽类
using System.Collections;
using FarPoint.Win.Spread.EditCell;
using Pelbevio.eTax.TaxService.Forms;
using System.Xml.XPath;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_ZYS : Form, IFormState, ITS_SB_DeclareState 
    {
        /// <summary>
        /// Spread control holding one sheet per report; each sheet's Tag must be a boxed int report
        /// number, because Load_SB_Data casts it with (int).
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1 = new FarPoint.Win.Spread.FpSpread();
        /// <summary>
        /// 装载报表数据
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {

            #region 初始化 增加行初始化为0
            // A new SheetView is the fallback when no sheet's Tag matches inBDH; if several match,
            // the last one wins. A null or non-int Tag makes the cast below throw.
            SheetView tsv = new SheetView();
            for (int intI = 0; intI < fpSpread1.Sheets.Count; intI++)
            {
                if ((int)fpSpread1.Sheets[intI].Tag == inBDH)
                {
                    tsv = fpSpread1.Sheets[intI];
                }
            }
            #endregion
            #region 加载XML
            // Every pubXMLFileLst entry for this report must have its XML loaded, otherwise
            // loading stops with an exception before any cell is touched.
            for (int intI = 0; intI < pubXMLFileLst.Count; intI++)
            {
                if (pubXMLFileLst[intI].TS_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[intI].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            #endregion
            #region 加载数据
            // Only the first entry matching inBDH is handled, because of the break below.
            for (int intI = 0; intI < pubXMLFileLst.Count; intI++)
            {
                if (pubXMLFileLst[intI].TS_BB_BXX.BDH == inBDH)
                {
                    // Formulas are applied on every call, even when the data was already loaded
                    // and the method returns just below.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, this.tsbFormula, this.fpSpread1, inBDH);
                    // The early return keeps a second call for the same report from refilling the
                    // sheet and overwriting edits.
                    if (pubXMLFileLst[intI].IsLoadData)
                    {
                        return;
                    }
                    // The flag is set before the sheet is filled, so if a LoadZYS method throws,
                    // later calls still return early and the data is not retried.
                    pubXMLFileLst[intI].IsLoadData = true;
                    break;
                }
            }
            #endregion

            // Independent checks on the report number; a number that matches none of these six
            // still gets its IsLoadData flag set but has no data loaded.
            if (inBDH == 20701001)//综合申报表
            {
                LoadZYS20701001(tsv);
            }
            if (inBDH == 20702001)//个体申报表
            {
                LoadZYS20702001(tsv);
            }
            if (inBDH == 20703001)//其它
            {
                LoadZYS20703001(tsv);
            }
            if (inBDH == 20703002)//其它
            {
                LoadZYS20703002(tsv);
            }
            if (inBDH == 20703003)//其它
            {
                LoadZYS20703003(tsv);
            }
            if (inBDH == 20703004)//其它
            {
                LoadZYS20703004(tsv);
            }
        }

        /// <summary>
        /// Header texts go to fpSpread1.ActiveSheet, but detail rows go to sv, so this expects the
        /// report's sheet to be the active one. The order is: defaults, then saved main record,
        /// then saved detail rows, then the status display.
        /// </summary>
        private void LoadZYS20701001(SheetView sv)
        {
            int i;
            // A null result means no declaration has been saved for this taxpayer (G3_djxh),
            // report and strSQ; the else branch at the end then treats it as a zero declaration.
            TS_BB_BSY TS_BB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20701001, strSQ);
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[3, 4].Text = "填表日期：" + DateTime.Now.ToString("yyyy年MM月dd日");
            // periodStart and periodEnd must have at least eight characters in yyyyMMdd form, or
            // Substring throws; for example yyyyMMdd becomes yyyy年MM月dd日.
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "税款所属期限： " + periodStart.Substring(0, 4) +
                                                                       "年" +
                                                                       periodStart.Substring(4, 2) +
                                                                       "月" +
                                                                       periodStart.Substring(6, 2) +
                                                                       "日 至 " +
                                                                       periodEnd.Substring(0, 4) +
                                                                       "年" +
                                                                       periodEnd.Substring(4, 2) +
                                                                       "月" +
                                                                       periodEnd.Substring(6, 2) +
                                                                       "日";
            // Attaches the code lists to columns 1 and 2 from detail row 7, before the saved codes
            // are assigned to those cells further down.
            FpSOperater.SetComLstCodeNameTSDATA(sv, 7, 1, "zspm_zys_xl");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 7, 2, "zszm_zys");
            // Agent name and address defaults; the saved main record below writes to its own
            // footer row and does not replace these cells.
            fpSpread1.ActiveSheet.Cells[11, 9].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC;
            fpSpread1.ActiveSheet.Cells[11, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ;
            #region 读取申报报文中的纳税人、代理人信息

            if (TS_BB_BSY != null)
            {
                // SFGSJY equal to 1 turns formula checking on and any other value turns it off.
                // The handler is called directly so the sheet follows the new Checked state.
                if (TS_BB_BSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Only the first main record for this BXH is used. Its sqq, sqz and tbrq fields
                // must be at least eight characters long for the Substring calls.
                IList<TS_DSSBB_MAIN> uList = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + TS_BB_BSY.BXH);
                if (uList.Count > 0)
                {
                    fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号：" + uList[0].nsrsbh.ToString();
                    fpSpread1.ActiveSheet.Cells[3, 0].Text = String.Format("税款所属期：{0}年{1}月{2}日 至 {3}年{4}月{5}日", new object[] { uList[0].sqq.Substring(0, 4), uList[0].sqq.Substring(4, 2), uList[0].sqq.Substring(6, 2), uList[0].sqz.Substring(0, 4), uList[0].sqz.Substring(4, 2), uList[0].sqz.Substring(6, 2) });
                    fpSpread1.ActiveSheet.Cells[3, 4].Text = "填表日期：" + uList[0].tbrq.Substring(0, 4) + "年" + uList[0].tbrq.Substring(4, 2) + "月" + uList[0].tbrq.Substring(6, 2) + "日";
                    // The footer row is located as RowCount - 3, so it stays correct after
                    // AddRow_20701001 has inserted detail rows.
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 2].Text = uList[0].bz.ToString();
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 9].Text = uList[0].dlr.ToString();
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 16].Text = uList[0].dlrsfzh.ToString();
                }
            }

            #endregion
            #region 读取申报报文中的综合税源数据

            // Queries the same key as above. The formula toggle set here is the one that stays in
            // effect for this report.
            TS_BB_BSY TS_BB_BSYZH = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20701001, strSQ);
            if (TS_BB_BSYZH != null)
            {
                if (TS_BB_BSYZH.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<TS_ZYS_20701001> ywmxList = BLLInstance.CreateTS_ZYS_20701001().GetModelList("BXH=" + TS_BB_BSYZH.BXH);
                if (ywmxList.Count > 0)
                {
                    // Rows are added before the loop because the loop bound comes from RowCount.
                    // For example, 3 records need RowCount - 13 to be 3, so that i runs 0..2 into
                    // rows 7..9 and reads ywmxList[0..2].
                    AddRow_20701001();
                    for (i = 0; i < sv.RowCount - 13; i++)
                    {
                        //序号
                        sv.Cells[i + 7, 0].Text = ywmxList[i].lc.ToString();
                        // These two columns carry the code lists attached above, so the stored
                        // codes are assigned through Value rather than Text.
                        sv.Cells[i + 7, 1].Value = ywmxList[i].zspm.ToString();
                        sv.Cells[i + 7, 2].Value = ywmxList[i].zszm.ToString();
                        //销售额或营业额
                        sv.Cells[i + 7, 4].Text = ywmxList[i].xsl.ToString();
                        //主营业收入（业务收入）

                        sv.Cells[i + 7, 5].Text = ywmxList[i].xse.ToString();
                        //增值额
                        sv.Cells[i + 7, 6].Text = ywmxList[i].zsl.ToString();
                        //税率
                        sv.Cells[i + 7, 8].Text = ywmxList[i].sl.ToString();
                        //本期应纳税额
                        sv.Cells[i + 7, 10].Text = ywmxList[i].bqynse.ToString();
                        //减征比例
                        sv.Cells[i + 7, 11].Text = ywmxList[i].jzbl.ToString();
                        //本期减免税额
                        sv.Cells[i + 7, 12].Text = ywmxList[i].bqjmse.ToString();
                        //减免性质代码
                        sv.Cells[i + 7, 14].Text = ywmxList[i].jmxzdm.ToString();
                        //本期已缴税额
                        sv.Cells[i + 7, 15].Text = ywmxList[i].bqyjse.ToString();
                        //本期应補（退）税额
                        sv.Cells[i + 7, 18].Text = ywmxList[i].bqybse.ToString();
                    }
                    // Called only after every detail row has been written, so it sees the full set
                    // of loaded rows.
                    Hz_20701001();

                }
                else
                {
                    // When a saved declaration has no detail rows, only the first line number is
                    // filled in and the row stays empty for input.
                    sv.Cells[7, 0].Text = "1";

                }
            }
            else
            {
                // With no saved declaration, formula checking is switched on for a fresh entry.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                //零申报
            }
            #endregion
            //申报状态:未申报、已申报、已打印等
            FpSOperater.DisplayBBZT(this.fpSpread1, strSQ);
        }

        /// <summary>
        /// Same flow as LoadZYS20701001, with a different header and agent layout. Detail rows are
        /// written before the main record is read, AddRow_20702001 runs even when the list is
        /// empty, and no status display is called at the end.
        /// </summary>
        private void LoadZYS20702001(SheetView sv)
        {
            int i;

            // A null result leads to the else branch at the end, which only switches formula
            // checking on.
            TS_BB_BSY TS_BB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20702001, strSQ);
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // The fill date sits in column 7 on this sheet, not column 4 as on the combined
            // report.
            fpSpread1.ActiveSheet.Cells[3, 7].Text = "填表日期：" + DateTime.Now.ToString("yyyy年MM月dd日");
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "税款所属期限： " + periodStart.Substring(0, 4) +
                                                                       "年" +
                                                                       periodStart.Substring(4, 2) +
                                                                       "月" +
                                                                       periodStart.Substring(6, 2) +
                                                                       "日 至 " +
                                                                       periodEnd.Substring(0, 4) +
                                                                       "年" +
                                                                       periodEnd.Substring(4, 2) +
                                                                       "月" +
                                                                       periodEnd.Substring(6, 2) +
                                                                       "日";

            // Code lists for the item and sub-item columns starting at detail row 7, the same
            // layout as the combined report.
            FpSOperater.SetComLstCodeNameTSDATA(sv, 7, 1, "zspm_zys_xl");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 7, 2, "zszm_zys");
            // Agent name and address defaults go to columns 10 and 15 on this layout.
            fpSpread1.ActiveSheet.Cells[11, 10].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC;
            fpSpread1.ActiveSheet.Cells[11, 15].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ;
            if (TS_BB_BSY != null)
            {
                if (TS_BB_BSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Details are read by the BXH of the saved record; only the first main record is
                // used further down.
                IList<TS_ZYS_20702001> ywmxList = BLLInstance.CreateTS_ZYS_20702001().GetModelList("BXH=" + TS_BB_BSY.BXH);
                // Rows are added unconditionally here; the loop below is bounded by the list, not
                // by RowCount.
                AddRow_20702001();
                // The bound is Count - 1, so every record except the last is written. For example,
                // 4 records fill rows 7..9 from records 0..2; an empty list gives -1 and the loop
                // does not run.
                for (i = 0; i < ywmxList.Count - 1; i++)
                {
                    //序号
                    sv.Cells[i + 7, 0].Text = ywmxList[i].lc.ToString();
                    // Code-list columns take the saved codes through Value, like the combined
                    // report.
                    sv.Cells[i + 7, 1].Value = ywmxList[i].zspm.ToString();
                    sv.Cells[i + 7, 2].Value = ywmxList[i].zszm.ToString();
                    //计税依据
                    sv.Cells[i + 7, 4].Text = ywmxList[i].jsdw.ToString();
                    //税率或单位定额
                    sv.Cells[i + 7, 5].Text = ywmxList[i].xsl.ToString();
                    //单位数额
                    sv.Cells[i + 7, 7].Text = ywmxList[i].dwse.ToString();
                    //本期应纳税额
                    sv.Cells[i + 7, 8].Text = ywmxList[i].bqynse.ToString();
                    //本期减免税额
                    sv.Cells[i + 7, 10].Text = ywmxList[i].bqjmxl.ToString();

                    // Column 10 gets bqjmxl and column 11 gets bqjmse, two separate fields of the
                    // same record.
                    sv.Cells[i + 7, 11].Text = ywmxList[i].bqjmse.ToString();
                    //减免性质代码
                    sv.Cells[i + 7, 13].Text = ywmxList[i].jmxzdm.ToString();
                    //本期已缴税额
                    sv.Cells[i + 7, 15].Text = ywmxList[i].bqyjse.ToString();
                    //本期应補（退）税额
                    sv.Cells[i + 7, 16].Text = ywmxList[i].bqybse.ToString();
                }
                #region 读取申报报文中的纳税人、代理人信息

                // The saved main record overwrites the header defaults written at the top of this
                // method. Its sqq, sqz and tbrq fields need at least eight characters.
                IList<TS_DSSBB_MAIN> uList1 = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + TS_BB_BSY.BXH);
                if (uList1.Count > 0)
                {
                    fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号：" + uList1[0].nsrsbh.ToString();
                    fpSpread1.ActiveSheet.Cells[3, 0].Text = String.Format("税款所属期：{0}年{1}月{2}日 至 {3}年{4}月{5}日", new object[] { uList1[0].sqq.Substring(0, 4), uList1[0].sqq.Substring(4, 2), uList1[0].sqq.Substring(6, 2), uList1[0].sqz.Substring(0, 4), uList1[0].sqz.Substring(4, 2), uList1[0].sqz.Substring(6, 2) });
                    fpSpread1.ActiveSheet.Cells[3, 7].Text = "填表日期：" + uList1[0].tbrq.Substring(0, 4) + "年" + uList1[0].tbrq.Substring(4, 2) + "月" + uList1[0].tbrq.Substring(6, 2) + "日";
                    // The footer row is RowCount - 3, counted after the rows added above.
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 2].Text = uList1[0].bz.ToString();
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 10].Text = uList1[0].dlr.ToString();
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 15].Text = uList1[0].dlrsfzh.ToString();
                }

                #endregion
                // Runs after both the detail rows and the footer have been written.
                Hz_20702001();
            }
            else
            {
                // With no saved declaration, formula checking is switched on for a fresh entry.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Header rows here sit one row higher than on the other two reports, and details start at
        /// row 8. This method also fills taxpayer fields and sets the small-scale relief choice in
        /// cell [5,5] and its rate in cell [5,8]. It records the outcome in smallScaleReliefValid,
        /// which decides the notice shown at the end. Each completed call adds one to li_cnt.
        /// </summary>
        private void LoadZYS20703001(SheetView sv)
        {
            int i;
            TS_BB_BSY TS_BB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703001, strSQ);
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 4].Text = "填表日期：" + DateTime.Now.ToString("yyyy年MM月dd日");
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "税款所属期限： " + periodStart.Substring(0, 4) +
                                                                       "年" +
                                                                       periodStart.Substring(4, 2) +
                                                                       "月" +
                                                                       periodStart.Substring(6, 2) +
                                                                       "日 至 " +
                                                                       periodEnd.Substring(0, 4) +
                                                                       "年" +
                                                                       periodEnd.Substring(4, 2) +
                                                                       "月" +
                                                                       periodEnd.Substring(6, 2) +
                                                                       "日";

            // Code lists for item, sub-item and measurement unit in detail row 8, plus the
            // registration-type list for cell [4,1].
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 0, "zspm_zys_xl");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 1, "zszm_zys");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 3, "DM_GY_JLDW");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 4, 1, "djzclx");
            fpSpread1.ActiveSheet.Cells[3, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[3, 5].Text = PublicInfo.Sys_Comp.G3_fddbrxm.ToString();
            fpSpread1.ActiveSheet.Cells[3, 8].Text = PublicInfo.Sys_Comp.G3_Zcdz.ToString();
            fpSpread1.ActiveSheet.Cells[4, 8].Text = PublicInfo.Sys_Comp.G3_scjydz.ToString();
            // Only the phone number is guarded with ?? against null; the other Sys_Comp fields
            // call ToString and throw if null.
            fpSpread1.ActiveSheet.Cells[4, 3].Text = PublicInfo.Sys_Comp.G3_scjydlxdh ?? string.Empty;
            fpSpread1.ActiveSheet.Cells[4, 1].Value = PublicInfo.Sys_Comp.G3_djzclxDm.ToString();//登记注册类型

            // The relief cell is unlocked and given a multi-option type before its value is set.
            // The branches below may lock it again.
            fpSpread1.ActiveSheet.Cells[5, 5].Locked = false;
            fpSpread1.ActiveSheet.Cells[5, 5].CellType = InitMultiOptionCellType();
            fpSpread1.ActiveSheet.Cells[5, 5].Value = SxParm.cs_sf_xgm;//读取小规模纳税人选项是否进行配置。如果进行了配置，则显示；若没进行配置，显示选是还否。 
            // Any setting other than "Y" gives rate 0, a locked choice cell and an "N" flag.
            if (SxParm.cs_sf_xgm == "Y")
            {
                #region 显示小规模纳税人选择框
                // "06" marks a quarterly period, per the inline comment. Other period types always
                // get the 50 rate without a date check.
                if (taxpayerType == "06")//本期为季申报
                {
                    if (SxParm.cs_xgm_qssj != string.Empty || SxParm.cs_xgm_qssj != "")
                    {
                        string ksrq, jsrq, sqq;
                        // Takes characters 0-3 and 5-6, so the setting is expected as year, one
                        // separator, then month; a value shaped YYYY-MM... becomes YYYYMM.
                        // cs_xgm_zzsj must have the same shape.
                        ksrq = SxParm.cs_xgm_qssj.Substring(0, 4) + SxParm.cs_xgm_qssj.Substring(5, 2);
                        jsrq = SxParm.cs_xgm_zzsj.Substring(0, 4) + SxParm.cs_xgm_zzsj.Substring(5, 2);
                        sqq = periodStart.Substring(0, 4) + periodStart.Substring(4, 2);
                        // Equal-length YYYYMM strings compare in date order, so this is an
                        // inclusive check that the period's start month lies between the
                        // configured start and end months.
                        if (string.Compare(sqq, ksrq) >= 0 && string.Compare(sqq, jsrq) <= 0)
                        {
                            sv.Cells[5, 5].Value = "Y";
                            sv.Cells[5, 8].Text = "50";
                            smallScaleReliefValid = "Y";
                        }
                        else
                        {
                            // Outside the window the choice is forced to "N" and locked, so the
                            // user cannot claim the relief.
                            sv.Cells[5, 5].Value = "N";
                            sv.Cells[5, 5].Locked = true;
                            sv.Cells[5, 8].Text = "0";
                            smallScaleReliefValid = "N";
                        }
                    }
                    else
                    {
                        // With an empty start setting the date check is skipped and the relief
                        // applies.
                        sv.Cells[5, 8].Text = "50";
                        smallScaleReliefValid = "Y";
                    }
                }
                else//非季度缺省为50%
                {
                    sv.Cells[5, 8].Text = "50";
                    smallScaleReliefValid = "Y";
                }
                // Once eligibility is confirmed, the choice cell is locked whichever branch above
                // ran.
                if (SxParm.cs_xgm_sfqr == "Y")//优惠资格认定后，界面为不可编辑；
                {
                    sv.Cells[5, 5].Locked = true;
                }
                #endregion
            }
            else
            {
                sv.Cells[5, 8].Text = "0";
                sv.Cells[5, 5].Locked = true;
                smallScaleReliefValid = "N";
            }
            #region  读取申报报文中的纳税人、代理人填报的信息
            // Saved values replace the defaults above. Note that cells [5,5] and [5,8] receive jbr
            // and jbrlxdh here, replacing the relief choice and rate, while smallScaleReliefValid
            // keeps the value set by the relief block.
            if (TS_BB_BSY != null)
            {
                if (TS_BB_BSY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Only the first main record for this BXH is used. Its date fields need at least
                // eight characters, and each field read below throws if null, because ToString is
                // called on it.
                IList<TS_DSSBB_MAIN> uList = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + TS_BB_BSY.BXH);
                if (uList.Count > 0)
                {
                    fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + uList[0].nsrsbh.ToString();
                    fpSpread1.ActiveSheet.Cells[2, 4].Text = "填表日期：" + uList[0].tbrq.Substring(0, 4) + "年" + uList[0].tbrq.Substring(4, 2) + "月" + uList[0].tbrq.Substring(6, 2) + "日";
                    fpSpread1.ActiveSheet.Cells[2, 0].Text = String.Format("税款所属期：{0}年{1}月{2}日 至 {3}年{4}月{5}日", new object[] { uList[0].sqq.Substring(0, 4), uList[0].sqq.Substring(4, 2), uList[0].sqq.Substring(6, 2), uList[0].sqz.Substring(0, 4), uList[0].sqz.Substring(4, 2), uList[0].sqz.Substring(6, 2) });
                    fpSpread1.ActiveSheet.Cells[3, 1].Text = uList[0].nsrmc.ToString();
                    fpSpread1.ActiveSheet.Cells[3, 5].Text = uList[0].fddbr.ToString();
                    fpSpread1.ActiveSheet.Cells[3, 8].Text = uList[0].xmdz.ToString();
                    fpSpread1.ActiveSheet.Cells[4, 8].Text = uList[0].nsrdz.ToString();
                    fpSpread1.ActiveSheet.Cells[4, 3].Text = uList[0].lxfs.ToString();
                    fpSpread1.ActiveSheet.Cells[4, 5].Text = uList[0].khyh.ToString();
                    fpSpread1.ActiveSheet.Cells[4, 1].Value = uList[0].zclx.ToString();
                    // Footer rows are located from the end of the sheet at RowCount - 4 and
                    // RowCount - 2, so they stay correct after rows are added.
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 4, 2].Text = uList[0].bsqr.ToString();
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 4, 5].Text = uList[0].bsqrdz.ToString();
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 2, 5].Text = uList[0].sqr.ToString();
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 2, 10].Text = uList[0].smr.ToString();
                    fpSpread1.ActiveSheet.Cells[5, 5].Value = uList[0].jbr.ToString();
                    fpSpread1.ActiveSheet.Cells[5, 8].Text = uList[0].jbrlxdh.ToString();
                }
            }
            #endregion

            #region  读取申报报文中的明细数据
            // Queries the same key as the first lookup. The formula toggle set here is the one
            // that stays in effect for this report.
            TS_BB_BSY TS_BB_BSYZY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703001, strSQ);
            if (TS_BB_BSYZY != null)
            {
                if (TS_BB_BSYZY.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // With an empty list, no rows are added and no totals step runs; the template rows
                // stay as they are.
                IList<TS_ZYS_20703001> ywmxList = BLLInstance.CreateTS_ZYS_20703001().GetModelList("BXH=" + TS_BB_BSYZY.BXH);
                if (ywmxList.Count > 0)
                {
                    AddRow_20703001();
                    // Details start at row 8, and RowCount - 14 must equal the list length after
                    // AddRow_20703001. For example, 2 records need RowCount to reach 16 so that
                    // rows 8..9 are filled.
                    for (i = 0; i < sv.RowCount - 14; i++)
                    {
                        //品目税种
                        sv.Cells[i + 8, 0].Value = ywmxList[i].zspm.ToString();
                        //征收品目
                        sv.Cells[i + 8, 1].Value = ywmxList[i].zszm.ToString();
                        //合同（杆塔）号
                        sv.Cells[i + 8, 2].Text = ywmxList[i].hsl.ToString();
                        //计税（费）依据
                        sv.Cells[i + 8, 3].Value = ywmxList[i].jsdw.ToString();
                        //税率（费率）
                        sv.Cells[i + 8, 4].Text = ywmxList[i].xsl.ToString();
                        //单位税额（费额）
                        sv.Cells[i + 8, 5].Text = ywmxList[i].xse.ToString();
                        // Column 6 takes the sl field and column 5 takes xse; the inline labels
                        // name the columns, and this one has no label.
                        sv.Cells[i + 8, 6].Text = ywmxList[i].sl.ToString();
                        //本期应纳税（费）额
                        sv.Cells[i + 8, 7].Text = ywmxList[i].bqynse.ToString();
                        //本期减免税（费）额
                        sv.Cells[i + 8, 8].Text = ywmxList[i].bqjmse.ToString();
                        //减征额
                        sv.Cells[i + 8, 9].Text = ywmxList[i].jze.ToString();
                        //本期已缴税（费）额
                        sv.Cells[i + 8, 10].Text = ywmxList[i].bqyjse.ToString();
                        //本期应补（退）税（费）额
                        sv.Cells[i + 8, 11].Text = ywmxList[i].bqybse.ToString();
                    }
                    // Runs only when detail rows were loaded.
                    Hz_20703001();

                }
            }
            else
            {
                // With no saved declaration, formula checking is switched on for a fresh entry.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
            #endregion
            // The notice depends on the configuration and on the flag set in the relief block, not
            // on the saved value now shown in cell [5,5].
            if (SxParm.cs_sf_xgm == "Y" && smallScaleReliefValid == "Y")
            {
                MessageEx.ShowInfoMsg("    提示：\r\n        经系统检测，贵单位适用增值税小规模纳税人按50%比例减征地方税费的优惠政策。\r\n        当贵单位增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记，自逾期次月起不再适用减征优惠。\r\n        请确认。");
            }
            // Shows the declaration status for strSQ on the spread once the data is in place.
            FpSOperater.DisplayBBZT(this.fpSpread1, strSQ);
            // Counts completed loads of this report in the shared counter li_cnt; the early-exit
            // paths never reach it.
            li_cnt += 1;

        }
    }
}
