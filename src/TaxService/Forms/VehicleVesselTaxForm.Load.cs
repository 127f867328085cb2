/*
 * Fills the vehicle and vessel tax spreadsheets (forms 21401001, 21401002, 21401003 and 21402001)
 * in fpSpread1 for the filing period strSQ. Each loader first binds code lists to fixed cells,
 * writes company defaults from PublicInfo.Sys_Comp, and then looks up the form's TS_BB_BSY record
 * by taxpayer number, form number and period. If that record exists, its BXH selects the saved
 * header and detail rows, and these overwrite the defaults. The detail grid is grown with the
 * matching AddLine_ method before its rows are written. Every loader ends with
 * FpSOperater.DisplayBBZT.
 */
#region Using...
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
#endregion
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CCS : Form, IFormState, ITS_SB_DeclareState
    {
        #region 旧数据查询
        /// <summary>
        /// 车船税纳税申报表（统缴）
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCCS21401001_tq(SheetView sv)
        {
            int CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ND = string.Empty;
            ND = TS_SB_Date.YearSpanString;

            // Each call binds the code list named by its last argument to the given row and
            // column. This runs before the later Value assignments to those cells (3,11) and to
            // detail columns 3–5.
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 3, "zspm_ccs_xl");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 4, "zspm_zm");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 3, 11, "sfzjlx");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 5, "ccs_jzdw");

            // The taxpayer number is written from the company record first. A saved header read
            // below overwrites it.
            this.fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();

            //税款所属期限
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = "税款所属期限:" + PeriodStart.Substring(0, 4) + "年"
                                                                          + PeriodStart.Substring(4, 2) + "月"
                                                                          + PeriodStart.Substring(6, 2) + "日 至 "
                                                                          + PeriodEnd.Substring(0, 4) + "年"
                                                                          + PeriodEnd.Substring(4, 2) + "月"
                                                                          + PeriodEnd.Substring(6, 2) + "日";
            //填表日期
            this.fpSpread1.ActiveSheet.Cells[2, 4].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            this.fpSpread1.ActiveSheet.Cells[3, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            this.fpSpread1.ActiveSheet.Cells[5, 10].Text = PublicInfo.Sys_Comp.DHHM.ToString();
            this.fpSpread1.ActiveSheet.Cells[5, 3].Text = PublicInfo.Sys_Comp.G3_fddbrxm.ToString();
            this.fpSpread1.ActiveSheet.Cells[4, 11].Text = PublicInfo.Sys_Comp.G3_Zcdz.ToString();
            this.fpSpread1.ActiveSheet.Cells[5, 11].Text = PublicInfo.Sys_Comp.G3_scjydlxdh ?? string.Empty;
            this.fpSpread1.ActiveSheet.Cells[3, 11].Value = PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm.ToString();
            this.fpSpread1.ActiveSheet.Cells[4, 3].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
            // The agent name and address go in the footer row, three rows from the bottom. That
            // row is counted from the sheet's row count at this point.
            this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 8].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC;
            this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ;

            // Ends any cell edit in progress before rows are removed and cells are rewritten.
            this.fpSpread1.StopCellEditing();

            //把没有用于展示的行移除掉(8行是开始放明细数据的行)

            if (this.fpSpread1.ActiveSheet.RowCount > 16)
            {
                // Trims the sheet to 16 rows by removing rows from index 9, so detail row 8 stays.
                // For example, with 20 rows, 4 rows (indices 9–12) are removed.
                this.fpSpread1.ActiveSheet.RemoveRows(9, this.fpSpread1.ActiveSheet.RowCount - 16);
            }


            // A null result means nothing has been saved for this form and period, so the company
            // defaults written above stay in place. Otherwise BXH is the key of the saved main and
            // detail records.
            TS_BB_BSY bsyModel_21401001 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401001, this.strSQ);

            if (bsyModel_21401001 != null)
            {
                // The filter is built as the text "BXH=" followed by the key value. Only the first
                // matching main record is used.
                IList<TS_DSSBB_MAIN> mainList = BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + bsyModel_21401001.BXH);
                if (mainList.Count > 0)
                {
                    // The saved header replaces the company defaults. The period and fill date are
                    // parsed with the same fixed character positions as above.
                    this.fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号:" + mainList[0].nsrsbh.ToString();

                    //税款所属期限
                    this.fpSpread1.ActiveSheet.Cells[2, 0].Text = "税款所属期限:" + mainList[0].sqq.Substring(0, 4) + "年"
                                                                                  + mainList[0].sqq.Substring(4, 2) + "月"
                                                                                  + mainList[0].sqq.Substring(6, 2) + "日 至 "
                                                                                  + mainList[0].sqz.Substring(0, 4) + "年"
                                                                                  + mainList[0].sqz.Substring(4, 2) + "月"
                                                                                  + mainList[0].sqz.Substring(6, 2) + "日";
                    //填表日期
                    this.fpSpread1.ActiveSheet.Cells[2, 4].Text = "填表日期：" + mainList[0].tbrq.Substring(0, 4) + "年"
                                                                            + mainList[0].tbrq.Substring(4, 2) + "月"
                                                                            + mainList[0].tbrq.Substring(6, 2) + "日";
                    this.fpSpread1.ActiveSheet.Cells[3, 3].Text = mainList[0].nsrmc.ToString();
                    this.fpSpread1.ActiveSheet.Cells[4, 3].Text = mainList[0].sfzjhm.ToString();
                    this.fpSpread1.ActiveSheet.Cells[5, 3].Text = mainList[0].lxr.ToString();
                    this.fpSpread1.ActiveSheet.Cells[3, 11].Value =mainList[0].sfzjlx.ToString();
                    this.fpSpread1.ActiveSheet.Cells[4, 11].Text = mainList[0].nsrdz.ToString();
                    this.fpSpread1.ActiveSheet.Cells[5, 11].Text = mainList[0].lxfs.ToString();
                    // These are footer-row fields, three rows from the bottom, the same row that
                    // got the agent defaults earlier.
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 2].Text = mainList[0].bz.ToString();
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 8].Text = mainList[0].dlr.ToString();
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 16].Text = mainList[0].dlrsfzh.ToString();

                    // The declared vehicle count goes in column 3 and the vessel count in column
                    // 10, six rows from the bottom.
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 6, 3].Text = mainList[0].sbclsl.ToString();
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 6, 10].Text = mainList[0].sbcbsl.ToString();
                }
            }


            #region 2014-4-3
            // This repeats the lookup for 21401001 made above and gets a fresh record for the
            // detail load.
            TS_BB_BSY bsyModel = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401001, this.strSQ);
            TS_BB_BSY bsyModel2 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401002, this.strSQ);
            TS_BB_BSY bsyModel3 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401003, this.strSQ);
            if (bsyModel != null)
            {

                #region 已经采集并保存

                // Saved detail lines of form 21401001 for this header, in the order the list
                // returns them.
                IList<TS_CCS_21401001> modelList1 = BLLFactory.BLLInstance.CreateTS_CCS_21401001().GetModelList("BXH=" + bsyModel.BXH);
                if (modelList1 != null)
                {
                    // Adds one line fewer than the saved count, because detail row 8 already
                    // exists. For example, 3 saved lines add 2, and rows 8–10 are filled.
                    for (int i = 0; i < modelList1.Count - 1; i++)
                    {
                        AddLine_TS_CCS21401001();
                    }
                }
                int clShu = 0;
                int cbShu = 0;
                for (int i = 0; i < modelList1.Count; i++)
                {
                    // Line i goes to sheet row i + 8. Columns bound to code lists (3–5) are
                    // written through Value, and the others through Text.
                    sv.Cells[i + 8, 1].Text = Convert.ToString(modelList1[i].hphm);
                    sv.Cells[i + 8, 2].Text = modelList1[i].ccsbh.ToString();
                    sv.Cells[i + 8, 3].Value = modelList1[i].zspm.ToString();
                    // a line saved without 征收子目 holds "0" (what the save stores for the empty cell): shown empty
                    sv.Cells[i + 8, 4].Value = modelList1[i].zszm == "0" ? "" : Convert.ToString(modelList1[i].zszm);
                    sv.Cells[i + 8, 5].Value = Convert.ToString(modelList1[i].jsdw);
                    sv.Cells[i + 8, 6].Text = modelList1[i].jsdwsl.ToString();
                    sv.Cells[i + 8, 7].Text = modelList1[i].dwse.ToString();
                    sv.Cells[i + 8, 8].Text = modelList1[i].nynse.ToString();
                    sv.Cells[i + 8, 9].Text = modelList1[i].njmse.ToString();
                    sv.Cells[i + 8, 10].Text = Convert.ToString(modelList1[i].jmxzdm);
                    sv.Cells[i + 8, 11].Text = Convert.ToString(modelList1[i].jmzmh);
                    sv.Cells[i + 8, 12].Text = modelList1[i].njmse1.ToString();
                    sv.Cells[i + 8, 13].Text = Convert.ToString(modelList1[i].jmxzdm1);
                    sv.Cells[i + 8, 14].Text = Convert.ToString(modelList1[i].jmzmh1);
                    sv.Cells[i + 8, 15].Text = modelList1[i].dnynse.ToString();
                    sv.Cells[i + 8, 16].Text = modelList1[i].bnyjse.ToString();
                    sv.Cells[i + 8, 17].Text = modelList1[i].bnybse.ToString();
                }
                // Recomputes the sheet totals only after every detail row has been written, so
                // they cover all loaded lines.
                this.TotalSheet21401001();

                #endregion

            }





            #endregion
            // Each loader ends with this call, after all cells for the period are filled.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        /// <summary>
        /// Loads the 21401002 sheet. Its detail lines start at row 3, and columns 3, 7 and 8 carry
        /// code lists. There is no header block, only the detail grid and the formula setting.
        /// </summary>
        private void LoadCCS21401002(SheetView sv)
        {
            int CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ND = string.Empty;
            ND = TS_SB_Date.YearSpanString;
            //税种代码
            FpSOperater.SetComLstCodeNameTSDATA(sv, 3, 3, "zspm_ccs_xl");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 3, 7, "ccs_syxz");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 3, 8, "ccs_rlzl");



            TS_BB_BSY bsyModel = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401002, this.strSQ);




            #region 2014-4-3
            // A non-null record means this form was saved for the period. Its SFGSJY flag restores
            // the formula toggle and its BXH selects the detail lines.
            TS_BB_BSY bsyModel1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401002, this.strSQ);
            if (bsyModel1 != null)
            {
                // SFGSJY equal to 1 turns the formula toggle on, and any other value turns it off.
                if (bsyModel1.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    // The handler is called directly, so it runs whatever assigning Checked did
                    // about raising a change event.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                #region 已经采集并保存

                // The detail lines are read through the header's BXH.
                IList<TS_CCS_21401002> modelList1 = BLLFactory.BLLInstance.CreateTS_CCS_21401002().GetModelList("BXH=" + bsyModel1.BXH);
                if (modelList1 != null)
                {
                    // As in form 21401001, one line fewer than the saved count is added, because
                    // the first detail row already exists. For example, 4 lines add 3 and fill
                    // rows 3–6.
                    for (int i = 0; i < modelList1.Count - 1; i++)
                    {
                        AddLine_TS_CCS21401002();
                    }
                }
                for (int i = 0; i < modelList1.Count; i++)
                {
                    // Line i goes to sheet row i + 3. The code-list columns 3, 7 and 8 take Value,
                    // and the rest take Text.
                    sv.Cells[i + 3, 1].Text = modelList1[i].hphm.ToString();
                    sv.Cells[i + 3, 2].Text = modelList1[i].clsbh.ToString();
                    sv.Cells[i + 3, 3].Value = modelList1[i].cllx.ToString();
                    sv.Cells[i + 3, 4].Text = modelList1[i].ppxh.ToString();
                    sv.Cells[i + 3, 5].Text = modelList1[i].fdjhm.ToString();
                    sv.Cells[i + 3, 6].Text = modelList1[i].djrq.ToString();
                    sv.Cells[i + 3, 7].Value = modelList1[i].syxz.ToString();
                    sv.Cells[i + 3, 8].Value = modelList1[i].rlzl.ToString();
                    sv.Cells[i + 3, 9].Text = modelList1[i].pql.ToString();
                    sv.Cells[i + 3, 10].Text = modelList1[i].hdzk.ToString();
                    sv.Cells[i + 3, 11].Text = modelList1[i].zbzl.ToString();
                    sv.Cells[i + 3, 12].Text = modelList1[i].bs.ToString();



                }
                #endregion



            }


            #endregion
            // The status display again runs last, after the detail rows are in place.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }
        /// <summary>
        /// 车船税船舶登记申报表
        /// </summary>
        /// <param name="sv"></param>

        private void LoadCCS21401003(SheetView sv)
        {
            // Loads the 21401003 vessel sheet. Detail lines start at row 4, and column 3 has a
            // code list. Only the fill date and taxpayer number come from defaults.
            int CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ND = string.Empty;
            ND = TS_SB_Date.YearSpanString;
            FpSOperater.SetComLstCodeNameTSDATA(sv, 4, 3, "zspm_ccs_xl");

            //申报日期
            this.fpSpread1.ActiveSheet.Cells[1, 10].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            this.fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();

            // This looks up this form's saved record to set the formula toggle. The same lookup is
            // repeated below.
            TS_BB_BSY bsyModel = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401003, this.strSQ);
            if (bsyModel != null)
            {
                // SFGSJY equal to 1 checks the formula toggle, and any other value clears it. The
                // handler is then called directly.
                if (bsyModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

            }



            // The second lookup drives the detail load. When it returns null, the else branch
            // below turns formulas on.
            TS_BB_BSY bsyModel1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401003, this.strSQ);
            if (bsyModel1 != null)
            {
                if (bsyModel1.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The saved vessel lines are read through the header's BXH.
                IList<TS_CCS_21401003> modelList1 = BLLFactory.BLLInstance.CreateTS_CCS_21401003().GetModelList("BXH=" + bsyModel1.BXH);
                if (modelList1 != null)
                {
                    // Adds one line fewer than the saved count, since detail row 4 already exists.
                    // For example, 2 saved lines add 1 and fill rows 4–5.
                    for (int i = 0; i < modelList1.Count - 1; i++)
                    {
                        AddLine_TS_CCS21401003();
                    }
                }
                for (int i = 0; i < modelList1.Count; i++)
                {
                    // Line i goes to sheet row i + 4. Only column 3 (the code-list column) is
                    // written through Value.
                    sv.Cells[i + 4, 1].Text = modelList1[i].cbdjh.ToString();
                    sv.Cells[i + 4, 2].Text = modelList1[i].cbsbh.ToString();
                    sv.Cells[i + 4, 3].Value = modelList1[i].cbzl.ToString();
                    sv.Cells[i + 4, 4].Text = modelList1[i].zwcm.ToString();
                    sv.Cells[i + 4, 5].Text = modelList1[i].ccdjhm.ToString();
                    sv.Cells[i + 4, 6].Text = modelList1[i].cjg.ToString();
                    sv.Cells[i + 4, 7].Text = modelList1[i].fzrq.ToString();
                    sv.Cells[i + 4, 8].Text = modelList1[i].qdrq.ToString();
                    sv.Cells[i + 4, 9].Text = modelList1[i].jcrq.ToString();
                    sv.Cells[i + 4, 10].Text = modelList1[i].zjzl.ToString();
                    sv.Cells[i + 4, 11].Text = modelList1[i].jdw.ToString();
                    sv.Cells[i + 4, 12].Text = modelList1[i].zjgl.ToString();
                    sv.Cells[i + 4, 13].Text = modelList1[i].cscd.ToString();
                    sv.Cells[i + 4, 14].Text = modelList1[i].bs.ToString();
                }
            }
            else
            {
                // With no saved record, the formula toggle defaults to on, and the handler is run
                // so its effect applies.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }


            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }
        /// <summary>
        /// 车船税税源明细变更情况表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCCS21402001(SheetView sv)
        {
            // Loads the 21402001 change sheet. It combines company defaults, the saved header, a
            // pre-filing period record for the current month, and row counts taken from forms
            // 21401002 and 21401003.
            int CW_YJNBZ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ND = string.Empty;
            ND = TS_SB_Date.YearSpanString;

            #region 数据绑定
            //申报年、月处理
            string yf = System.DateTime.Now.Month.ToString("00");
            string nd = System.DateTime.Now.Year.ToString();

            string skssq_dm = "10114";


            // Selects pre-filing records for this taxpayer, the item code skssq_dm, and the
            // current year and month. An empty result leaves the ND period text in place.
            string strskssqSelect = string.Format("djxh = '{0}' and zsxm_dm = '{1}' and nd = '{2}' and yf = '{3}'",
                                                PublicInfo.Sys_Comp.G3_djxh, skssq_dm, nd, yf);
            IList<TS_YSBXX> modelListYSBXX = BLLFactory.BLLInstance.CreateTS_YSBXX().GetModelList(strskssqSelect);

            this.fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // The year-span string is the default period text. A saved header together with a
            // matching pre-filing record replaces it below.
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = ND;
            this.fpSpread1.ActiveSheet.Cells[2, 6].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            this.fpSpread1.ActiveSheet.Cells[3, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            this.fpSpread1.ActiveSheet.Cells[4, 11].Text = PublicInfo.Sys_Comp.DHHM.ToString();
            this.fpSpread1.ActiveSheet.Cells[4, 3].Text = PublicInfo.Sys_Comp.OD_SB_JBR.ToString();
            this.fpSpread1.ActiveSheet.Cells[3, 11].Text = PublicInfo.Sys_Comp.YYDZ.ToString();
            #region 2014-4-29
            // Binds the code lists to detail columns 19, 20, 2, 12, 14, 15 and 21. These are the
            // columns the detail loop writes through Value.
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 19, "zspm_ccs_xl");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 20, "zspm_ccs_xl_zm");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 2, "sfzjlx");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 12, "ccs_jdczl");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 14, "ccs_syxz");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 15, "ccs_rlzl");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 21, "ccs_jzdw");
            #endregion
            // A saved header for 21402001 overrides the company defaults with its own values.
            TS_BB_BSY bsyModel21401001 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21402001, strSQ);
            if (bsyModel21401001 != null)
            {
                IList<TS_DSSBB_MAIN> mainList = BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + bsyModel21401001.BXH);
                if (mainList.Count > 0)
                {
                    this.fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号:" + mainList[0].nsrsbh.ToString();

                    //税款所属期限
                    if (modelListYSBXX.Count > 0)
                    this.fpSpread1.ActiveSheet.Cells[2, 0].Text = "税款所属期限： " + modelListYSBXX[0].SKSSQQ.ToString().Substring(0, 4) + "年"
                                                                                  + modelListYSBXX[0].SKSSQQ.ToString().Substring(4, 2) + "月"
                                                                                  + modelListYSBXX[0].SKSSQQ.ToString().Substring(6, 2) + "日 至 "
                                                                                  + modelListYSBXX[0].SKSSQZ.ToString().Substring(0, 4) + "年"
                                                                                  + modelListYSBXX[0].SKSSQZ.ToString().Substring(4, 2) + "月"
                                                                                  + modelListYSBXX[0].SKSSQZ.ToString().Substring(6, 2) + "日";
                    //填表日期
                    this.fpSpread1.ActiveSheet.Cells[2, 5].Text = "填表日期：" + mainList[0].tbrq.Substring(0, 4) + "年"
                                                                            + mainList[0].tbrq.Substring(4, 2) + "月"
                                                                            + mainList[0].tbrq.Substring(6, 2) + "日";
                    this.fpSpread1.ActiveSheet.Cells[3, 3].Text = mainList[0].nsrmc.ToString();
                    this.fpSpread1.ActiveSheet.Cells[4, 3].Text = mainList[0].lxr.ToString();
                    this.fpSpread1.ActiveSheet.Cells[3, 11].Text = mainList[0].nsrdz.ToString();
                    this.fpSpread1.ActiveSheet.Cells[4, 11].Text = mainList[0].lxfs.ToString();
                    // The saved vessel count goes six rows from the bottom... more precisely four
                    // rows from the bottom, in column 10. The combined count computed below
                    // overwrites it.
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 4, 10].Text = mainList[0].sbcbsl.ToString();
                }
            }

            // total1 counts saved lines of vehicle form 21401002 and total2 counts saved lines of
            // vessel form 21401003. A form with no saved record adds 0.
            int total1 = 0;
            int total2 = 0;
            TS_BB_BSY bsyModelLast = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21402001, this.strSQ);
            TS_BB_BSY bsyModel2 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401002, this.strSQ);
            TS_BB_BSY bsyModel3 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401003, this.strSQ);
            if (bsyModel2 != null)
            {
                IList<TS_CCS_21401002> ccs_21401002List = BLLFactory.BLLInstance.CreateTS_CCS_21401002().GetModelList("BXH=" + bsyModel2.BXH);
                total1 = ccs_21401002List.Count;
            }
            if (bsyModel3 != null)
            {
                IList<TS_CCS_21401003> ccs_21401003List = BLLFactory.BLLInstance.CreateTS_CCS_21401003().GetModelList("BXH=" + bsyModel3.BXH);
                total2 = ccs_21401003List.Count;
            }
            // For example, 3 vehicle lines and 2 vessel lines give 5.
            int total = total1 + total2;

            // The computed total is written to the same cell as the saved count, so it is the
            // value that remains.
            this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 4, 10].Text = total.ToString();

            #endregion
            #region 2014-4-3
            if (bsyModelLast != null)
            {
                #region 已经采集并保存

                // The saved change lines are read through the header's BXH.
                IList<TS_CCS_21402001> CCS_21402001List = BLLFactory.BLLInstance.CreateTS_CCS_21402001().GetModelList("BXH=" + bsyModelLast.BXH);

                if (CCS_21402001List != null)
                {
                    // Adds two fewer lines than the saved count. For example, 5 saved lines add 3.
                    // With 2 or fewer saved lines, nothing is added.
                    for (int i = 0; i < CCS_21402001List.Count - 2; i++)
                    {
                        AddLine_TS_CCS21402001();
                    }
                }
                for (int i = 0; i < CCS_21402001List.Count; i++)
                {
                    // Line i goes to sheet row i + 8. Columns 2, 12, 14, 15, 19, 20 and 21 carry
                    // code lists and take Value, and the rest take Text.
                    sv.Cells[i + 8, 1].Text = CCS_21402001List[i].mc.ToString();
                    sv.Cells[i + 8, 2].Value = CCS_21402001List[i].sfzjlx.ToString();//身份证件类型
                    sv.Cells[i + 8, 3].Text = CCS_21402001List[i].sfzjhm.ToString();
                    sv.Cells[i + 8, 4].Text = CCS_21402001List[i].bxdh.ToString();
                    sv.Cells[i + 8, 5].Text = CCS_21402001List[i].bxqq.ToString();
                    sv.Cells[i + 8, 6].Text = CCS_21402001List[i].bxqz.ToString();
                    sv.Cells[i + 8, 7].Text = CCS_21402001List[i].qdrq.ToString();
                    sv.Cells[i + 8, 8].Text = CCS_21402001List[i].hphm.ToString();
                    sv.Cells[i + 8, 9].Text = CCS_21402001List[i].clsbh.ToString();
                    sv.Cells[i + 8, 10].Text = CCS_21402001List[i].fdjhm.ToString();
                    sv.Cells[i + 8, 11].Text = CCS_21402001List[i].ppxh.ToString();
                    sv.Cells[i + 8, 12].Value = CCS_21402001List[i].jdczl.ToString();
                    sv.Cells[i + 8, 13].Text = CCS_21402001List[i].djrq.ToString();
                    sv.Cells[i + 8, 14].Value = CCS_21402001List[i].syxz.ToString();
                    sv.Cells[i + 8, 15].Value = CCS_21402001List[i].rlzl.ToString();
                    sv.Cells[i + 8, 16].Text = CCS_21402001List[i].pql.ToString();
                    sv.Cells[i + 8, 17].Text = CCS_21402001List[i].hdzk.ToString();
                    sv.Cells[i + 8, 18].Text = CCS_21402001List[i].zbzl.ToString();
                    sv.Cells[i + 8, 19].Value = CCS_21402001List[i].zspm.ToString();
                    sv.Cells[i + 8, 20].Value = CCS_21402001List[i].zszm.ToString();
                    sv.Cells[i + 8, 21].Value = CCS_21402001List[i].jsdw.ToString();
                    sv.Cells[i + 8, 22].Text = CCS_21402001List[i].jsdwsl.ToString();
                    sv.Cells[i + 8, 23].Text = CCS_21402001List[i].dwse.ToString();
                    sv.Cells[i + 8, 24].Text = CCS_21402001List[i].nynse.ToString();
                    sv.Cells[i + 8, 25].Text = CCS_21402001List[i].bnjmse.ToString();
                    sv.Cells[i + 8, 26].Text = CCS_21402001List[i].jmzmh.ToString();
                    sv.Cells[i + 8, 27].Text = CCS_21402001List[i].jmxzdm.ToString();
                    sv.Cells[i + 8, 28].Text = CCS_21402001List[i].wszh.ToString();
                    sv.Cells[i + 8, 29].Text = CCS_21402001List[i].kjswjg.ToString();
                    sv.Cells[i + 8, 30].Text = CCS_21402001List[i].jjxx.ToString();
                    sv.Cells[i + 8, 31].Text = CCS_21402001List[i].dnynse.ToString();
                    sv.Cells[i + 8, 32].Text = CCS_21402001List[i].wnbjse.ToString();
                    sv.Cells[i + 8, 33].Text = CCS_21402001List[i].znj.ToString();
                    sv.Cells[i + 8, 34].Text = CCS_21402001List[i].hj.ToString();
                }

                #endregion

            }





            #endregion
            // As in the other loaders, the status display is the last step, after the totals and
            // detail rows are written.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);


        }


        #endregion

    }
}
