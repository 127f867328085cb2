/*
 * These loaders fill FarPoint sheets for three consumption-tax tables: 288 (本期委托加工情况报告表), 218
 * (rows from OD_XF_Com_Jmmxb) and 219 (the table the error log calls 消费税附加税费表). Each one looks up
 * the taxpayer's header record for the current period and writes the header cells from
 * PublicInfo.Sys_Comp. When a saved header exists, it sets tsbFormula from the saved SFGSJY flag.
 * It then copies the child rows keyed by the header's BXH into the grid, adding sheet lines as it
 * goes. With no saved header, the sheet keeps its defaults, or for table 219 is prefilled from
 * OD_SB_Config settings and table 210's result.
 */
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_Xfs_Cpy : Form, Pelbevio.eTax.Common.Interface.IFormState, Pelbevio.eTax.OnlineDeclare.ClassLib.IOD_SB_DeclareState
    {
        /// <summary>
        /// 本期委托加工情况报告表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_CPY_BQWTJGQKBGB(FarPoint.Win.Spread.SheetView sv)
        {
            // The period key defaults to the month string. A filing-period setting of "30"
            // switches it to the season string, so the header lookup finds quarterly filings.
            string sqValue = OD_SB_Date.MonthString;

            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
            {
                sqValue = OD_SB_Date.SeasonString;
            }

            // This is the header record for table 288 of this taxpayer and period. When it is
            // null, nothing has been saved, and only the heading and fill-date cells get written.
            OD_BB_BSY byModel = BLLInstance.CreateOD_BB_BSY().GetModel(
                  PublicInfo.Sys_Comp.NSRSBH, 288, sqValue);
            sv.Cells[1, 0].Text = GetSpanString();
            sv.Cells[2, 0].Text = String.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 5].Text = String.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            DateTime sTBRQ = System.DateTime.Now;

            // The fill date is the saved entry time LRSJ when both the record and LRSJ are
            // present; otherwise it is today.
            if (byModel != null && byModel.LRSJ != null)
            {
                sTBRQ = Convert.ToDateTime(byModel.LRSJ);

            }
            else { sTBRQ = System.DateTime.Now; }

            sv.Cells[3, 0].Text = String.Format("填表日期：{0}", sTBRQ.ToString("yyyy年MM月dd日"));

            sv.Cells[3, 0].Text = String.Format("填表日期：{0}", sTBRQ.ToString("yyyy年MM月dd日"));

            List<OD_XF_CPY_BQWTJGQKBGB_1> w;
            List<OD_XF_CPY_BQWTJGQKBGB_2> e;
            List<OD_XF_CPY_BQWTJGQKBGB_3> r;
            int index1, index2, i;
            if (byModel != null)
            {
                // The toolbar toggle follows the saved SFGSJY flag. The handler is called directly
                // because setting Checked to the value it already holds raises no CheckedChanged
                // event, and the sheet must still follow the toggle.
                if (byModel.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                // Each of the three sections has its own child table, and all three are filtered
                // by the same header BXH.
                w = BLLInstance.CreateOD_XF_CPY_BQWTJGQKBGB_1().GetModelList(
                   "BXH=" + byModel.BXH);
                e = BLLInstance.CreateOD_XF_CPY_BQWTJGQKBGB_2().GetModelList(
                  "BXH=" + byModel.BXH);
                r = BLLInstance.CreateOD_XF_CPY_BQWTJGQKBGB_3().GetModelList(
                  "BXH=" + byModel.BXH);

                index1 = this.GetBQWTJGBGBIndex1();
                index2 = this.GetBQWTJGBGBIndex2();

                // Record i goes to row i + 6. One line is added for each record past the first
                // two. With 4 records, lines are added at i = 0 and 1, and rows 6 to 9 are used.
                // The last record is written only into columns 7 and 8, so the other columns of
                // that row stay as the sheet has them.
                if (w.Count > 0)
                {
                    for (i = 0; i < w.Count; i++)
                    {
                        if (i < w.Count - 2)
                        {
                            this.AddLineBQWTJGBGB1();
                        }

                        if (i != w.Count - 1)
                        {
                            sv.Cells[i + 6, 0].Text = w[i].WTFNSRMC.ToString();
                            sv.Cells[i + 6, 2].Text = w[i].WTFNSRSBH.ToString();
                            sv.Cells[i + 6, 3].Text = w[i].YSXFPMC.ToString();
                            sv.Cells[i + 6, 5].Text = w[i].SPHFWSSFLBM.ToString();
                            sv.Cells[i + 6, 6].Text = w[i].SYSL.ToString();
                            sv.Cells[i + 6, 7].Text = w[i].STJGSL.ToString();
                            sv.Cells[i + 6, 8].Text = w[i].BQDSDJSK.ToString();
                        }
                        else
                        {
                            sv.Cells[i + 6, 7].Text = w[i].STJGSL.ToString();
                            sv.Cells[i + 6, 8].Text = w[i].BQDSDJSK.ToString();
                        }
                        fpSpread1.StopCellEditing();
                    }
                }

                // The second section starts two rows below the row GetBQWTJGBGBIndex1 returns.
                // That index is read again for every cell rather than taken from index1. Lines are
                // added with the same count rule as the first section, and the last record again
                // fills only columns 7 and 8.
                if (e.Count > 0)
                {
                    for (i = 0; i < e.Count; i++)
                    {
                        if (i < e.Count - 2)
                        {
                            AddLineBQWTJGBGB2_1();
                        }

                        if (i != e.Count - 1)
                        {

                            sv.Cells[i + this.GetBQWTJGBGBIndex1() + 2, 0].Text = e[i].STFKJYWRMC.ToString();
                            sv.Cells[i + this.GetBQWTJGBGBIndex1() + 2, 1].Text = e[i].STFKJYWRSBH.ToString();
                            sv.Cells[i + this.GetBQWTJGBGBIndex1() + 2, 2].Text = e[i].SSJKSHM.ToString();
                            sv.Cells[i + this.GetBQWTJGBGBIndex1() + 2, 3].Text = e[i].SSJKSKJRQ.ToString();
                            sv.Cells[i + this.GetBQWTJGBGBIndex1() + 2, 4].Text = e[i].YSXFPMC.ToString();
                            sv.Cells[i + this.GetBQWTJGBGBIndex1() + 2, 5].Text = e[i].SPHFWSSFLBM.ToString();
                            sv.Cells[i + this.GetBQWTJGBGBIndex1() + 2, 6].Text = e[i].SYSL.ToString();
                            sv.Cells[i + this.GetBQWTJGBGBIndex1() + 2, 7].Text = e[i].WTJGSHSL.ToString();
                            sv.Cells[i + this.GetBQWTJGBGBIndex1() + 2, 8].Text = e[i].DSDJDSK.ToString();
                        }
                        else
                        {
                            sv.Cells[i + this.GetBQWTJGBGBIndex1() + 2, 7].Text = e[i].WTJGSHSL.ToString();
                            sv.Cells[i + this.GetBQWTJGBGBIndex1() + 2, 8].Text = e[i].DSDJDSK.ToString();
                        }
                        fpSpread1.StopCellEditing();

                    }
                }

                // The third section is offset from GetBQWTJGBGBIndex2 and never writes column 7.
                // Its last record leaves columns 0 to 2 untouched and fills only columns 3 to 6
                // and 8.
                if (r.Count > 0)
                {
                    for (i = 0; i < r.Count; i++)
                    {
                        if (i < r.Count - 2)
                        {
                            AddLineBQWTJGBGB2_2();
                        }

                        if (i != r.Count - 1)
                        {


                            sv.Cells[i + this.GetBQWTJGBGBIndex2() + 2, 0].Text = r[i].YSXFPMC.ToString();
                            sv.Cells[i + this.GetBQWTJGBGBIndex2() + 2, 1].Text = r[i].SPHFWSSFLBM.ToString();
                            sv.Cells[i + this.GetBQWTJGBGBIndex2() + 2, 2].Text = r[i].SYSL.ToString();
                            sv.Cells[i + this.GetBQWTJGBGBIndex2() + 2, 3].Text = r[i].SQKCSL.ToString();
                            sv.Cells[i + this.GetBQWTJGBGBIndex2() + 2, 4].Text = r[i].BQWTJGSHSL.ToString();
                            sv.Cells[i + this.GetBQWTJGBGBIndex2() + 2, 5].Text = r[i].BQWTJGSHZJXSSL.ToString();
                            sv.Cells[i + this.GetBQWTJGBGBIndex2() + 2, 6].Text = r[i].BQWTJGSHYYLXSCSL.ToString();
                            sv.Cells[i + this.GetBQWTJGBGBIndex2() + 2, 8].Text = r[i].BQJCSL.ToString();
                        }
                        else
                        {
                            sv.Cells[i + this.GetBQWTJGBGBIndex2() + 2, 3].Text = r[i].SQKCSL.ToString();
                            sv.Cells[i + this.GetBQWTJGBGBIndex2() + 2, 4].Text = r[i].BQWTJGSHSL.ToString();
                            sv.Cells[i + this.GetBQWTJGBGBIndex2() + 2, 5].Text = r[i].BQWTJGSHZJXSSL.ToString();
                            sv.Cells[i + this.GetBQWTJGBGBIndex2() + 2, 6].Text = r[i].BQWTJGSHYYLXSCSL.ToString();
                            sv.Cells[i + this.GetBQWTJGBGBIndex2() + 2, 8].Text = r[i].BQJCSL.ToString();
                        }
                        fpSpread1.StopCellEditing();

                    }
                }
            }
        }

        /// <summary>
        /// This fills the sheet for table 218: the period heading, the company name and ID, the
        /// fill date, and rows from OD_XF_Com_Jmmxb starting at row 7. With no saved header, the
        /// formula toggle is switched on.
        /// </summary>
        private void Load_XF_Jmmxb(FarPoint.Win.Spread.SheetView sv)
        {
            // The period key is chosen the same way as for table 288, so both tables look up the
            // header for the same month or season.
            string sqValue = OD_SB_Date.MonthString;

            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
            {
                sqValue = OD_SB_Date.SeasonString;
            }

            OD_BB_BSY byModel = BLLInstance.CreateOD_BB_BSY().GetModel(
                PublicInfo.Sys_Comp.NSRSBH, 218, sqValue);
            // The span heading switches to the season form under the same "30" setting that picks
            // the period key.
            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;

            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报期限) == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[2, 0].Text = String.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 5].Text = String.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);

            // With no saved header the fill date is today; otherwise it is the saved LRSJ
            // converted to a date.
            if (byModel == null)
            {
                sv.Cells[3, 0].Text = String.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));
            }
            else
            {
                sv.Cells[3, 0].Text = String.Format("填表日期：{0}", Convert.ToDateTime(byModel.LRSJ).ToString("yyyy年MM月dd日"));
            }

            // Row 7 column 0 is set up with the "xf_cpy" list before any data is written. The
            // active cell is then moved to the origin and back to row 7, column 0.
            FpSOperater.SetComLstName(sv, 7, 0, "xf_cpy");
            sv.SetActiveCell(0, 0);
            sv.SetActiveCell(7, 0);

            if (byModel != null)
            {
                if (byModel.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_XF_Com_Jmmxb> items = BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList(
                     "BXH=" + byModel.BXH);

                // Record i is written to row i + 7. The first record reuses the existing row, each
                // middle record first adds a line, and the loop breaks on the last record, so it
                // is never written. With 3 records, rows 7 and 8 are filled and one line is added.
                // With a single record, nothing is written.
                for (int i = 0; i < items.Count; i++)
                {
                    if (i > 0 && i < items.Count - 1)
                    {
                        this.AddLineJmmxb();
                    }
                    else if (i == items.Count - 1)
                    {
                        break;
                    }
                    sv.Cells[i + 7, 0].Text = items[i].YSXFPMC.ToString();
                    sv.Cells[i + 7, 2].Text = items[i].JmxzDM.ToString();
                    sv.Cells[i + 7, 3].Text = items[i].JmxzMC.ToString();
                    sv.Cells[i + 7, 4].Text = items[i].JmxmMC.ToString();
                    sv.Cells[i + 7, 5].Text = items[i].JMJE.ToString();
                    sv.Cells[i + 7, 6].Text = items[i].SYSL_CJ.ToString();
                    sv.Cells[i + 7, 7].Text = items[i].JMSL.ToString();
                    sv.Cells[i + 7, 8].Text = items[i].SYSL_CL.ToString();
                    this.fpSpread1.StopCellEditing();
                }
            }
            else
            {
                // With no saved header, the formula toggle is switched on and its handler is run.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// This fills the sheet for table 219. The company header cells are written first. Then
        /// either a new sheet is prefilled from configuration and table 210, or a saved sheet is
        /// reloaded from OD_XF_Com_Fjsfb_1 and _2. Any exception is logged, and the sheet stays as
        /// far as it was filled.
        /// </summary>
        private void LoadOD_XF_Com_Fjsfb_CPY(FarPoint.Win.Spread.SheetView sv)
        {
            try
            {
                // The period key here comes from GetSq, not from the month/season choice made
                // inline by the other two loaders.
                string sqValue = this.GetSq();

                OD_BB_BSY byModel = BLLInstance.CreateOD_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.NSRSBH, 219, sqValue);

                // The agent name and address go three rows above the bottom of the sheet, so their
                // position follows RowCount.
                sv.Cells[2, 0].Text = GetSpanString();
                sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                sv.Cells[2, 7].Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm)
                    + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
                OD_BB_DM_HYDMMX hydm = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);

                // When no industry record matches HYDM, the industry cell is cleared instead of
                // keeping old text.
                if (hydm != null)
                {
                    sv.Cells[4, 14].Text = hydm.MC + " " + hydm.DM;
                }
                else
                {
                    sv.Cells[4, 14].Text = "";
                }
                sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(
                    PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();
                sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();

                // With no saved header, the company cells are written a second time before rows 10
                // to 12 are prefilled.
                if (byModel == null)
                {
                    sv.Cells[2, 0].Text = GetSpanString();
                    sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    sv.Cells[2, 7].Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                    sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                    sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm)
                        + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
                    OD_BB_DM_HYDMMX hydm2 = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);

                    if (hydm2 != null)
                    {
                        sv.Cells[4, 14].Text = hydm.MC + " " + hydm.DM;
                    }
                    else
                    {
                        sv.Cells[4, 14].Text = "";
                    }
                    sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(
                        PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                    sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                    sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();
                    sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                    sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();

                    // The tax-item code for "xfs" replaces the row 10 name only when both the code
                    // and its looked-up name are non-empty.
                    string bq_zspmdm = Pelbevio.eTax.OnlineDeclare.ClassLib.AnanlysisQC.Fjsf_ZSPMDM("xfs");
                    if (!string.IsNullOrEmpty(bq_zspmdm))
                    {
                        string zspmmc = OD_BB_CodeToText.OD_DM_ZSPM(bq_zspmdm);
                        if (!string.IsNullOrEmpty(zspmmc))
                        {
                            sv.Cells[10, 0].Text = zspmmc;
                        }
                    }

                    //已缴纳消费税：rm1305
                    string ynsfjs_xfs = new OD_SB_Config().GetValue(EnumOD_SB_Config.已纳消费税1305);
                    sv.Cells[10, 11].Text = ynsfjs_xfs;

                    //非生产经营城市维护建设税实缴(减免)税额：rm1306
                    string ynsfjs_ss = new OD_SB_Config().GetValue(EnumOD_SB_Config.非生产已纳教育费附加13041);
                    sv.Cells[11, 11].Text = ynsfjs_ss;

                    //非生产经营教育费附加实缴(减免)费额：rm1306
                    string ynsfjs_fj = new OD_SB_Config().GetValue(EnumOD_SB_Config.非生产已纳本级教育费1306);
                    sv.Cells[12, 11].Text = ynsfjs_fj;

                    // 本期应缴费额 = 本期应纳税(费)额
                    // 查询相关去消费税BXH 是否已经存在，则带回来本期应纳税(费)额 ，并自动计算
                    if ((int)sv.Tag == 219)
                    {
                        if (this.IFCZ(210) == "Y")
                        {
                            OD_BB_BSY zbqxModel = BLLInstance.CreateOD_BB_BSY().GetModel(
                                  PublicInfo.Sys_Comp.NSRSBH, 210, sqValue);
                            if (zbqxModel != null)
                            {
                                List<OD_XF_CPY_NSBB> zbqxNSBBList
                                      = BLLInstance.CreateOD_XF_CPY_NSBB().GetModelList(
                                        "BXH = " + zbqxModel.BXH);
                                if (zbqxNSBBList != null && zbqxNSBBList.Count > 0)
                                {
                                    decimal ynse = Convert.ToDecimal(
                                        zbqxNSBBList.Find(o => o.LC == 18).YNSE);
                                    sv.Cells[10, 4].Text = ynse.ToString();
                                    sv.Cells[11, 4].Text = ynse.ToString();
                                    sv.Cells[12, 4].Text = ynse.ToString();
                                }
                            }

                        }

                    }

                    //行业特征
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        sv.Cells[14, 9].Text = "否";
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 2)
                    {
                        sv.Cells[14, 9].Text = "是";
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 3)
                    {
                        sv.Cells[14, 9].Text = "是";
                    }
                    else
                    {
                        sv.Cells[14, 9].Text = "是";
                    }
                    // A change event for row 10, column 2 is built by hand so that
                    // fpSpread1_Change runs on the prefilled values as if that cell had been
                    // edited. DoEvents lets pending window messages run before editing is stopped.
                    FarPoint.Win.Spread.ChangeEventArgs e =
                        new FarPoint.Win.Spread.ChangeEventArgs(null, 10, 2);
                    this.fpSpread1_Change(null, e);
                    System.Windows.Forms.Application.DoEvents();
                    this.fpSpread1.StopCellEditing();
                }
                else if (byModel != null)
                {
                    // The formula toggle follows the saved SFGSJY flag, just as in the other
                    // loaders.
                    if (byModel.SFGSJY == 1)
                    {
                        this.tsbFormula.Checked = true;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        this.tsbFormula.Checked = false;
                        this.tsbFormula_CheckedChanged(null, null);
                    }

                    // Two child tables are keyed by the same BXH: _1 supplies the header cells,
                    // and _2 supplies the detail lines from row 10.
                    IList<OD_XF_Com_Fjsfb_1> newmodel = BLLInstance.CreateOD_XF_Com_Fjsfb_1().GetModelList(
                         "BXH = " + byModel.BXH);

                    IList<OD_XF_Com_Fjsfb_2> model1s = BLLInstance.CreateOD_XF_Com_Fjsfb_2().GetModelList(
                            "BXH = " + byModel.BXH);

                    // The saved header replaces the company name, type, industry, ID and contact
                    // cells. The taxpayer ID, period span and date are still written from current
                    // data. DJLB is assigned to Value, not Text.
                    if (newmodel.Count > 0)
                    {
                        sv.Cells[1, 1].Text = String.Format(PublicInfo.Sys_Comp.NSRSBH);
                        sv.Cells[2, 0].Text = GetSpanString();
                        sv.Cells[2, 7].Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                        sv.Cells[3, 6].Text = newmodel[0].MC;
                        sv.Cells[3, 17].Value = newmodel[0].DJLB;
                        sv.Cells[4, 6].Text = newmodel[0].DJZCLXDM;
                        sv.Cells[4, 14].Text = newmodel[0].SSHYDM;
                        sv.Cells[4, 18].Text = newmodel[0].SFZJLXDM;
                        sv.Cells[5, 6].Text = newmodel[0].SFZJHM;
                        sv.Cells[5, 15].Text = newmodel[0].LXFS;
                        sv.Cells[14, 1].Text = newmodel[0].NSRQZ;
                        sv.Cells[sv.RowCount - 3, 6].Text = newmodel[0].DLRQZ.ToString();
                        sv.Cells[sv.RowCount - 3, 16].Text = newmodel[0].DLRSFZH.ToString();
                    }
                    if (model1s.Count > 0)
                    {
                        // The 合计 row (RowCount - 7) is saved as the last record: it is not loaded as a line, so
                        // it keeps its name and empty bases, and the change call below works out its sums.
                        for (int j = 0; j < model1s.Count && j + 10 < sv.RowCount - 7; j++)
                        {
                            // Editability follows the item's category. For 增值税, columns 2 and 3
                            // are open and 4 and 7 are locked. For 营业税, only column 7 is open. For
                            // 消费税, only column 4 is open. White marks an open cell and grey a
                            // locked one. Any other category leaves the locks as they were.
                            if (OD_BB_CodeToText.OD_DM_ZSPM_LB(model1s[j].SFZLX) == "增值税")
                            {
                                sv.Cells[j + 10, 2].Locked = false;
                                sv.Cells[j + 10, 2].BackColor = Color.FromArgb(0xff, 0xff, 0xff);
                                sv.Cells[j + 10, 3].Locked = false;
                                sv.Cells[j + 10, 3].BackColor = Color.FromArgb(0xff, 0xff, 0xff);
                                sv.Cells[j + 10, 4].Locked = true;
                                sv.Cells[j + 10, 4].BackColor = Color.FromArgb(0xee, 0xee, 0xee);
                                sv.Cells[j + 10, 7].Locked = true;
                                sv.Cells[j + 10, 7].BackColor = Color.FromArgb(0xee, 0xee, 0xee);
                            }
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(model1s[j].SFZLX) == "营业税")
                            {

                                sv.Cells[j + 10, 2].Locked = true;
                                sv.Cells[j + 10, 2].BackColor = Color.FromArgb(0xee, 0xee, 0xee);
                                sv.Cells[j + 10, 3].Locked = true;
                                sv.Cells[j + 10, 3].BackColor = Color.FromArgb(0xee, 0xee, 0xee);

                                sv.Cells[j + 10, 4].Locked = true;
                                sv.Cells[j + 10, 4].BackColor = Color.FromArgb(0xee, 0xee, 0xee);

                                sv.Cells[j + 10, 7].Locked = false;
                                sv.Cells[j + 10, 7].BackColor = Color.FromArgb(0xff, 0xff, 0xff);
                            }
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(model1s[j].SFZLX) == "消费税")
                            {

                                sv.Cells[j + 10, 2].Locked = true;
                                sv.Cells[j + 10, 2].BackColor = Color.FromArgb(0xee, 0xee, 0xee);
                                sv.Cells[j + 10, 3].Locked = true;
                                sv.Cells[j + 10, 3].BackColor = Color.FromArgb(0xee, 0xee, 0xee);

                                sv.Cells[j + 10, 4].Locked = false;
                                sv.Cells[j + 10, 4].BackColor = Color.FromArgb(0xff, 0xff, 0xff);

                                sv.Cells[j + 10, 7].Locked = true;
                                sv.Cells[j + 10, 7].BackColor = Color.FromArgb(0xee, 0xee, 0xee);
                            }

                            // The Tag keeps the raw item code while the Text shows its name, so
                            // later code can read the code back from the cell.
                            sv.Cells[j + 10, 0].Tag = model1s[j].SFZLX.ToString();

                            sv.Cells[j + 10, 0].Text =
                                OD_BB_CodeToText.OD_DM_ZSPM(model1s[j].SFZLX.ToString());

                            // A cell whose text contains "--" keeps its placeholder. Only other
                            // cells receive the saved value, and this rule repeats for every
                            // column below.
                            if (!sv.Cells[j + 10, 2].Text.Contains("--"))
                            { sv.Cells[j + 10, 2].Text = model1s[j].YBZZS.ToString(); }

                            if (!sv.Cells[j + 10, 3].Text.Contains("--"))
                            { sv.Cells[j + 10, 3].Text = model1s[j].MDSE.ToString(); }
                            if (!sv.Cells[j + 10, 4].Text.Contains("--"))
                            { sv.Cells[j + 10, 4].Text = model1s[j].XFSE.ToString(); }

                            if (!sv.Cells[j + 10, 7].Text.Contains("--"))
                            { sv.Cells[j + 10, 7].Text = model1s[j].YYSE.ToString(); }

                            if (!sv.Cells[j + 10, 8].Text.Contains("--"))
                            { sv.Cells[j + 10, 8].Text = model1s[j].HJ.ToString(); }
                            if (!sv.Cells[j + 10, 11].Text.Contains("--"))
                            {
                                // The stored value is multiplied by 100 for display, so a stored
                                // 0.07 appears as 7.
                                sv.Cells[j + 10, 11].Text = (model1s[j].SLHZSL * 100).ToString();
                            }
                            if (!sv.Cells[j + 10, 14].Text.Contains("--"))
                            { sv.Cells[j + 10, 14].Text = model1s[j].BQYNSE.ToString(); }

                            if (!sv.Cells[j + 10, 15].Text.Contains("--"))
                            {
                                sv.Cells[j + 10, 15].Text = model1s[j].JMXZDM.ToString();
                            }

                            if (!sv.Cells[j + 10, 18].Text.Contains("--"))
                            { sv.Cells[j + 10, 18].Text = model1s[j].JME.ToString(); }

                            // The row 14 cells are taken from the first record on every pass, so
                            // the number of records does not change them.
                            sv.Cells[14, 9].Value = model1s[0].BY1;

                            sv.Cells[14, 14].Text = model1s[0].BY2;

                            sv.Cells[14, 18].Text = model1s[0].BY3;
                            sv.Cells[14, 22].Text = model1s[0].BY4;

                            if (!sv.Cells[j + 10, 20].Text.Contains("--"))
                            {
                                sv.Cells[j + 10, 20].Text = model1s[j].BY5.ToString();
                            }

                            if (!sv.Cells[j + 10, 21].Text.Contains("--"))
                            { sv.Cells[j + 10, 21].Text = model1s[j].BQYJSE.ToString(); }

                            if (!sv.Cells[j + 10, 22].Text.Contains("--"))
                            { sv.Cells[j + 10, 22].Text = model1s[j].BQYBTSE.ToString(); }
                        }

                        fpSpread1_Change(null, null);
                    }
                    else
                    {
                        // When there are no saved detail lines, the formula toggle is switched on.
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                }

                // After either branch, a configured code replaces the row 10 name text. The Tag
                // set from saved data is left as it was.
                string fp = new OD_SB_Config().GetValue(EnumOD_SB_Config.消费国库代库);

                if (!string.IsNullOrEmpty(fp))
                {
                    sv.Cells[10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(fp);
                }

                //行业特征
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    sv.Cells[14, 9].Text = "否";
                    FpSOperater.LockBlock(sv, 14, 14, 9, 9);

                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so a failed load leaves a partly filled
                // sheet.
                Log.Error("消费税附加税费表", ex);
            }
        }
    }
}
