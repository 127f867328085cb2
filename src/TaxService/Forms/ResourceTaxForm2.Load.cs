/*
 * Loads a saved declaration into the spreadsheet for form codes 20703002, 20703003 and 20703004,
 * with one method per code, all taking the same path. Each method first writes the header cells
 * from the session company record and the reporting period, then attaches code/name dropdowns
 * starting at row 7. It then looks up the filing record keyed by G3_djxh, the form code and strSQ.
 * When a record is found, its SFGSJY sets the tsbFormula toggle, the linked main record replaces
 * the header, and its BXH selects the detail rows. Those rows are written from row 7 down after
 * AddRow_* has run, and each row's editable cells are chosen from the zys_zspm_cj code list. Hz_*
 * runs once after the rows are filled, and DisplayBBZT runs last on every path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_ZYS : Form, IFormState, ITS_SB_DeclareState
    {
        #region 申报表格取数
        /// <summary>
        /// 加载纳税人申报表(20703002)
        /// </summary>
        /// <param name="sv"></param>
        private void LoadZYS20703002(SheetView sv)
        {
            // Looks up the filing record for this taxpayer (G3_djxh), form code 20703002 and the
            // period key strSQ. A null result means nothing is saved for this form and period, and
            // it sends control to the else branch near the end.
            TS_BB_BSY modelBB = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703002, strSQ);
            // The code list is read once per load and tested with IndexOf, a substring search. A
            // row's zspm therefore counts as listed if it appears anywhere in this string, and an
            // empty zspm always counts as listed, because IndexOf of an empty string returns 0.
            string SKKMZYS_CJ = Get_xmlcode("zys_zspm_cj");

            string strZSPM = "";
            string strZSZM = "";

            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人名称：" + PublicInfo.Sys_Comp.NSRMC.ToString();
            // The fill date defaults to today and is replaced by the saved tbrq only when a main
            // record is found.
            fpSpread1.ActiveSheet.Cells[4, 4].Text = "填表日期：" + DateTime.Now.ToString("yyyy年MM月dd日");
            // periodStart and periodEnd are sliced as yyyyMMdd: characters 0–3 are the year, 4–5
            // the month and 6–7 the day. A string shorter than eight characters makes Substring
            // throw ArgumentOutOfRangeException before any saved data is read.
            fpSpread1.ActiveSheet.Cells[4, 0].Text = "税款所属期限： " + periodStart.Substring(0, 4) + "年" + periodStart.Substring(4, 2) + "月" + periodStart.Substring(6, 2) + "日 至 " + periodEnd.Substring(0, 4) + "年" + periodEnd.Substring(4, 2) + "月" + periodEnd.Substring(6, 2) + "日";

            // Dropdown lists for columns 1 and 2, and the unit list of column 10 (picked by its
            // pop-up), are attached from row 7 before any Value is set, so the saved codes can
            // resolve to names when assigned.
            FpSOperater.SetComLstCodeNameTSDATA(sv, 7, 1, "zspm_zys_xl");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 7, 2, "zszm_zys");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 7, 10, "DM_GY_JLDW");
            if (modelBB != null)
            {
                // An SFGSJY of 1 turns formula mode on, and any other value turns it off. The
                // handler is then called directly with null sender and args, so it must not depend
                // on either.
                if (modelBB.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // BXH is concatenated into the filter text. Only the first matching main record is
                // used, and an empty result leaves the session header in place.
                var modelDSSBB = BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + modelBB.BXH);
                if (modelDSSBB.Count > 0)
                {
                    // The saved record replaces the taxpayer number, fill date, period and name.
                    // tbrq, sqq and sqz must have the same eight-character yyyyMMdd shape as
                    // periodStart, or Substring throws.
                    fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号：" + modelDSSBB[0].nsrsbh.ToString();
                    fpSpread1.ActiveSheet.Cells[4, 4].Text = "填表日期：" + modelDSSBB[0].tbrq.Substring(0, 4) + "年" + modelDSSBB[0].tbrq.Substring(4, 2) + "月" + modelDSSBB[0].tbrq.Substring(6, 2) + "日";
                    fpSpread1.ActiveSheet.Cells[4, 0].Text = string.Format("税款所属期：{0}年{1}月{2}日 至 {3}年{4}月{5}日", modelDSSBB[0].sqq.Substring(0, 4), modelDSSBB[0].sqq.Substring(4, 2), modelDSSBB[0].sqq.Substring(6, 2), modelDSSBB[0].sqz.Substring(0, 4), modelDSSBB[0].sqz.Substring(4, 2), modelDSSBB[0].sqz.Substring(6, 2));
                    fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人名称：" + modelDSSBB[0].nsrmc.ToString();
                }
            }

            TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703002, strSQ);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_ZYS_20703002> list = BLLFactory.BLLInstance.CreateTS_ZYS_20703002().GetModelList("BXH=" + model.BXH);
                if (list.Count > 0)
                {
                    // AddRow_20703002 runs before the loop because the loop bound is read from
                    // sv.RowCount afterwards.
                    AddRow_20703002();

                    // Data rows start at row 7, and the bound RowCount − 8 leaves the last sheet
                    // row out of the loop. For example, with RowCount 11, i runs from 0 to 2 and
                    // fills rows 7, 8 and 9, while row 10 stays untouched. The list must hold at
                    // least RowCount − 8 entries, or list[i] throws.
                    for (int i = 0; i < sv.RowCount - 8; i++)
                    {
                        sv.Cells[i + 7, 0].Text = list[i].lc.ToString();
                        // Columns 1, 2 and 10 are set through Value rather than Text so that the
                        // stored code selects its entry in the dropdown attached above. Every
                        // field is read with ToString, so a null field throws here.
                        sv.Cells[i + 7, 1].Value = list[i].zspm.ToString();
                        sv.Cells[i + 7, 2].Value = list[i].zszm.ToString();
                        sv.Cells[i + 7, 3].Text = list[i].ykxse.ToString();
                        sv.Cells[i + 7, 4].Text = list[i].jkxse.ToString();
                        sv.Cells[i + 7, 5].Text = list[i].zsl.ToString();
                        sv.Cells[i + 7, 6].Text = list[i].zsxse.ToString();
                        sv.Cells[i + 7, 7].Text = list[i].kcyzf.ToString();
                        sv.Cells[i + 7, 8].Text = list[i].kcwgje.ToString();

                        sv.Cells[i + 7, 9].Text = list[i].xse.ToString();
                        sv.Cells[i + 7, 10].Value = list[i].jsdw.ToString();
                        sv.Cells[i + 7, 11].Text = list[i].ykxsl.ToString();
                        sv.Cells[i + 7, 12].Text = list[i].jkxsl.ToString();
                        sv.Cells[i + 7, 13].Text = list[i].xkb.ToString();
                        sv.Cells[i + 7, 14].Text = list[i].zsxsl.ToString();
                        sv.Cells[i + 7, 15].Text = list[i].xsl.ToString();

                        // When zspm is not in the code list, columns 3, 4, 5, 7 and 8 become
                        // read-only with a grey (238) background. Otherwise columns 3, 4, 7 and 8
                        // become editable and white, and column 5 keeps whatever lock state it
                        // already had.
                        strZSPM = list[i].zspm.ToString();
                        if (SKKMZYS_CJ.IndexOf(strZSPM) < 0)
                        {
                            sv.Cells[i + 7, 3].Locked = true;
                            sv.Cells[i + 7, 3].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                            sv.Cells[i + 7, 4].Locked = true;
                            sv.Cells[i + 7, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                            sv.Cells[i + 7, 5].Locked = true;
                            sv.Cells[i + 7, 5].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                            sv.Cells[i + 7, 7].Locked = true;
                            sv.Cells[i + 7, 7].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                            sv.Cells[i + 7, 8].Locked = true;
                            sv.Cells[i + 7, 8].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        }
                        else
                        {
                            sv.Cells[i + 7, 3].Locked = false;
                            sv.Cells[i + 7, 3].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);

                            sv.Cells[i + 7, 4].Locked = false;
                            sv.Cells[i + 7, 4].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);

                            sv.Cells[i + 7, 7].Locked = false;
                            sv.Cells[i + 7, 7].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);

                            sv.Cells[i + 7, 8].Locked = false;
                            sv.Cells[i + 7, 8].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                        }

                        // This check runs after the code-list branch and takes precedence over it.
                        // A row with this zszm always gets columns 3, 4, 5, 7 and 8 locked and
                        // grey, even when its zspm is listed.
                        strZSZM = list[i].zszm.ToString();
                        if (strZSZM == "1010732992230001") //若为服务调整计算方式
                        {
                            sv.Cells[i + 7, 3].Locked = true;
                            sv.Cells[i + 7, 3].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                            sv.Cells[i + 7, 4].Locked = true;
                            sv.Cells[i + 7, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                            sv.Cells[i + 7, 5].Locked = true;
                            sv.Cells[i + 7, 5].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                            sv.Cells[i + 7, 7].Locked = true;
                            sv.Cells[i + 7, 7].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                            sv.Cells[i + 7, 8].Locked = true;
                            sv.Cells[i + 7, 8].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        }
                    }
                    // Hz_20703002 is called once, after every row has been written, so it sees all
                    // the loaded values.
                    Hz_20703002();
                }
                else
                {
                    // A saved record with no detail rows leaves the sheet unsized, and only row
                    // 7's line-number cell is set, to "1".
                    sv.Cells[7, 0].Text = "1";
                }
            }
            else
            {
                // With no saved record, formula mode is forced on and the header keeps the session
                // defaults.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // The status display runs on every path and only after the sheet contents are final.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        /// <summary>
        /// 加载纳税人申报表(20703003)
        /// </summary>
        /// <param name="sv"></param>
        private void LoadZYS20703003(SheetView sv)
        {
            //是否是公式计算
            TS_BB_BSY modelBB = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703003, strSQ);
            // This uses the same substring-tested code list as the 20703002 loader, with the same
            // rule that an empty zspm counts as listed.
            string SKKMZYS_CJ = Get_xmlcode("zys_zspm_cj");

            string strZSPM = "";
            string strZSZM = "";
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人名称：" + PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[4, 4].Text = "填表日期：" + DateTime.Now.ToString("yyyy年MM月dd日");
            // The same yyyyMMdd slicing applies, so periodStart and periodEnd need at least eight
            // characters.
            fpSpread1.ActiveSheet.Cells[4, 0].Text = "税款所属期限： " + periodStart.Substring(0, 4) + "年" + periodStart.Substring(4, 2) + "月" + periodStart.Substring(6, 2) + "日 至 " + periodEnd.Substring(0, 4) + "年" + periodEnd.Substring(4, 2) + "月" + periodEnd.Substring(6, 2) + "日";

            FpSOperater.SetComLstCodeNameTSDATA(sv, 7, 1, "zspm_zys_xl");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 7, 2, "zszm_zys");
            if (modelBB != null)
            {
                // The toggle rule is the same as before: 1 turns formula mode on and anything else
                // turns it off, and the handler is called with nulls.
                if (modelBB.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // As before, only the first main record matching BXH is used to replace the header
                // cells.
                var modelDSSBB = BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + modelBB.BXH);
                if (modelDSSBB.Count > 0)
                {
                    fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号：" + modelDSSBB[0].nsrsbh.ToString();
                    fpSpread1.ActiveSheet.Cells[4, 4].Text = "填表日期：" + modelDSSBB[0].tbrq.Substring(0, 4) + "年" + modelDSSBB[0].tbrq.Substring(4, 2) + "月" + modelDSSBB[0].tbrq.Substring(6, 2) + "日";
                    fpSpread1.ActiveSheet.Cells[4, 0].Text = string.Format("税款所属期：{0}年{1}月{2}日 至 {3}年{4}月{5}日", modelDSSBB[0].sqq.Substring(0, 4), modelDSSBB[0].sqq.Substring(4, 2), modelDSSBB[0].sqq.Substring(6, 2), modelDSSBB[0].sqz.Substring(0, 4), modelDSSBB[0].sqz.Substring(4, 2), modelDSSBB[0].sqz.Substring(6, 2));
                    fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人名称：" + modelDSSBB[0].nsrmc.ToString();
                }
            }


            TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703003, strSQ);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_ZYS_20703003> list = BLLFactory.BLLInstance.CreateTS_ZYS_20703003().GetModelList("BXH=" + model.BXH);
                if (list.Count > 0)
                {
                    // The sheet is sized before the loop, because the loop bound below comes from
                    // sv.RowCount.
                    AddRow_20703003();

                    // Rows 7 to RowCount − 2 are filled, one list entry each, and the list must
                    // hold at least that many entries. For example, RowCount 9 fills only row 7.
                    for (int i = 0; i < sv.RowCount - 8; i++)
                    {
                        sv.Cells[i + 7, 0].Text = list[i].lc.ToString();
                        sv.Cells[i + 7, 1].Value = list[i].zspm.ToString();
                        sv.Cells[i + 7, 2].Value = list[i].zszm.ToString();
                        sv.Cells[i + 7, 3].Text = list[i].ykxse.ToString();
                        sv.Cells[i + 7, 4].Text = list[i].jkxse.ToString();
                        sv.Cells[i + 7, 5].Text = list[i].zsl.ToString();
                        sv.Cells[i + 7, 6].Text = list[i].zsxse.ToString();
                        sv.Cells[i + 7, 7].Text = list[i].kcyzf.ToString();
                        sv.Cells[i + 7, 8].Text = list[i].kcwgje.ToString();

                        sv.Cells[i + 7, 9].Text = list[i].xse.ToString();
                        sv.Cells[i + 7, 10].Text = list[i].jsdw.ToString();
                        sv.Cells[i + 7, 11].Text = list[i].ykxsl.ToString();
                        sv.Cells[i + 7, 12].Text = list[i].jkxsl.ToString();
                        sv.Cells[i + 7, 13].Text = list[i].xkb.ToString();
                        sv.Cells[i + 7, 14].Text = list[i].zsxsl.ToString();
                        sv.Cells[i + 7, 15].Text = list[i].xsl.ToString();

                        strZSPM = list[i].zspm.ToString();
                        // Rows whose zspm is not listed lock columns 3, 4, 5, 7 and 8. Listed rows
                        // unlock columns 3, 4, 7 and 8 and leave column 5 as it was.
                        if (SKKMZYS_CJ.IndexOf(strZSPM) < 0)
                        {
                            sv.Cells[i + 7, 3].Locked = true;
                            sv.Cells[i + 7, 3].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                            sv.Cells[i + 7, 4].Locked = true;
                            sv.Cells[i + 7, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                            sv.Cells[i + 7, 5].Locked = true;
                            sv.Cells[i + 7, 5].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                            sv.Cells[i + 7, 7].Locked = true;
                            sv.Cells[i + 7, 7].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                            sv.Cells[i + 7, 8].Locked = true;
                            sv.Cells[i + 7, 8].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        }
                        else
                        {
                            sv.Cells[i + 7, 3].Locked = false;
                            sv.Cells[i + 7, 3].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);

                            sv.Cells[i + 7, 4].Locked = false;
                            sv.Cells[i + 7, 4].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);

                            sv.Cells[i + 7, 7].Locked = false;
                            sv.Cells[i + 7, 7].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);

                            sv.Cells[i + 7, 8].Locked = false;
                            sv.Cells[i + 7, 8].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                        }

                        strZSZM = list[i].zszm.ToString();
                        // This zszm takes precedence over the code-list result and locks the same
                        // five columns.
                        if (strZSZM == "1010732992230001") //若为服务调整计算方式
                        {
                            sv.Cells[i + 7, 3].Locked = true;
                            sv.Cells[i + 7, 3].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                            sv.Cells[i + 7, 4].Locked = true;
                            sv.Cells[i + 7, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                            sv.Cells[i + 7, 5].Locked = true;
                            sv.Cells[i + 7, 5].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                            sv.Cells[i + 7, 7].Locked = true;
                            sv.Cells[i + 7, 7].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                            sv.Cells[i + 7, 8].Locked = true;
                            sv.Cells[i + 7, 8].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        }
                    }
                    // Hz_20703003 runs once, after all rows are in place.
                    Hz_20703003();
                }
                else
                {
                    // When the record exists but has no detail rows, only the first line number is
                    // written.
                    sv.Cells[7, 0].Text = "1";
                }
            }
            else
            {
                // With no saved record, formula mode is turned on and the session header stays.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // The status display runs on every path, after everything above.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }
        /// <summary>
        /// 加载纳税人申报表(20703004)
        /// </summary>
        /// <param name="sv"></param>
        private void LoadZYS20703004(SheetView sv)
        {
            //是否是公式计算
            TS_BB_BSY modelBB = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703004, strSQ);
            // This uses the same code list with the same substring test; here it decides which of
            // columns 5 and 6 a row may edit.
            string SKKMZYS_CJ = Get_xmlcode("zys_zspm_cj");

            string strZSPM = "";
            string strZSZM = "";
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人名称：" + PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[4, 4].Text = "填表日期：" + DateTime.Now.ToString("yyyy年MM月dd日");
            // This is the same yyyyMMdd slicing of periodStart and periodEnd as in the other
            // loaders.
            fpSpread1.ActiveSheet.Cells[4, 0].Text = "税款所属期限： " + periodStart.Substring(0, 4) + "年" + periodStart.Substring(4, 2) + "月" + periodStart.Substring(6, 2) + "日 至 " + periodEnd.Substring(0, 4) + "年" + periodEnd.Substring(4, 2) + "月" + periodEnd.Substring(6, 2) + "日";

            FpSOperater.SetComLstCodeNameTSDATA(sv, 7, 1, "zspm_zys_xl");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 7, 2, "zszm_zys");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 7, 4, "DM_GY_JLDW");
            if (modelBB != null)
            {
                // SFGSJY sets the toggle as in the other loaders, and the handler is called with
                // null arguments.
                if (modelBB.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The first main record matching BXH, if any, replaces the session header.
                var modelDSSBB = BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + modelBB.BXH);
                if (modelDSSBB.Count > 0)
                {
                    fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人识别号：" + modelDSSBB[0].nsrsbh.ToString();
                    fpSpread1.ActiveSheet.Cells[4, 4].Text = "填表日期：" + modelDSSBB[0].tbrq.Substring(0, 4) + "年" + modelDSSBB[0].tbrq.Substring(4, 2) + "月" + modelDSSBB[0].tbrq.Substring(6, 2) + "日";
                    fpSpread1.ActiveSheet.Cells[4, 0].Text = string.Format("税款所属期：{0}年{1}月{2}日 至 {3}年{4}月{5}日", modelDSSBB[0].sqq.Substring(0, 4), modelDSSBB[0].sqq.Substring(4, 2), modelDSSBB[0].sqq.Substring(6, 2), modelDSSBB[0].sqz.Substring(0, 4), modelDSSBB[0].sqz.Substring(4, 2), modelDSSBB[0].sqz.Substring(6, 2));
                    fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人名称：" + modelDSSBB[0].nsrmc.ToString();
                }
            }
            // This is a repeat lookup with the same keys. It decides the final toggle state and
            // supplies BXH for the 20703004 rows.
            TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703004, strSQ);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_ZYS_20703004> list = BLLFactory.BLLInstance.CreateTS_ZYS_20703004().GetModelList("BXH=" + model.BXH);
                if (list.Count > 0)
                {
                    // AddRow_20703004 runs before the loop so that RowCount reflects the data rows
                    // when the bound is read.
                    AddRow_20703004();

                    // The loop follows the same layout rule: data starts at row 7 and the last row
                    // is skipped, so RowCount − 8 entries are read from the list.
                    for (int i = 0; i < sv.RowCount - 8; i++)
                    {
                        // The column layout differs from the other two forms: columns 3 to 10 hold
                        // jmxm, jsdw, jmxsl, jmxse, sl, jmxzdm, jzbl and bqjmse.
                        sv.Cells[i + 7, 0].Text = list[i].lc.ToString();
                        sv.Cells[i + 7, 1].Value = list[i].zspm.ToString();
                        sv.Cells[i + 7, 2].Value = list[i].zszm.ToString();
                        sv.Cells[i + 7, 3].Text = list[i].jmxm.ToString();
                        sv.Cells[i + 7, 4].Value = list[i].jsdw.ToString();
                        sv.Cells[i + 7, 5].Text = list[i].jmxsl.ToString();
                        sv.Cells[i + 7, 6].Text = list[i].jmxse.ToString();
                        sv.Cells[i + 7, 7].Text = list[i].sl.ToString();
                        sv.Cells[i + 7, 8].Text = list[i].jmxzdm.ToString();
                        sv.Cells[i + 7, 9].Text = list[i].jzbl.ToString();
                        sv.Cells[i + 7, 10].Text = list[i].bqjmse.ToString();

                        strZSPM = list[i].zspm.ToString();
                        // Exactly one of columns 5 and 6 stays editable. An unlisted zspm keeps
                        // column 5 open and locks column 6, while a listed zspm does the reverse.
                        if (SKKMZYS_CJ.IndexOf(strZSPM) < 0)
                        {
                            sv.Cells[i + 7, 6].Locked = true;
                            sv.Cells[i + 7, 6].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                            sv.Cells[i + 7, 5].Locked = false;
                            sv.Cells[i + 7, 5].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                        }
                        else
                        {
                            sv.Cells[i + 7, 6].Locked = false;
                            sv.Cells[i + 7, 6].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);

                            sv.Cells[i + 7, 5].Locked = true;
                            sv.Cells[i + 7, 5].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        }

                        strZSZM = list[i].zszm.ToString();
                        // This zszm forces the unlisted layout, with column 6 locked and column 5
                        // open, even when zspm is in the code list.
                        if (strZSZM == "1010732992230001") //若为服务调整计算方式
                        {
                            sv.Cells[i + 7, 6].Locked = true;
                            sv.Cells[i + 7, 6].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                            sv.Cells[i + 7, 5].Locked = false;
                            sv.Cells[i + 7, 5].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                        }
                    }
                    // Hz_20703004 runs once, after the loop has written every row.
                    Hz_20703004();
                }
                else
                {
                    // When there are no detail rows, only row 7's line number is set, to "1".
                    sv.Cells[7, 0].Text = "1";
                }
            }
            else
            {
                // With no saved record, formula mode is turned on by default.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // The status display runs last on every path through this loader.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        #endregion
    }
}
