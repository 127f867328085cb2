/*
 * Fills FarPoint spreadsheet sheets of this declaration form with saved VAT-related schedule data
 * for the current period. Each loader calls GetShuiQi, then looks up an OD_BB_BSY header by the
 * company's NSRSBH, a numeric form code and that period. When a header exists, it reads detail
 * rows whose BXH matches the header's BXH and writes their fields into fixed or computed cells,
 * inserting template-copied rows first where a table can grow. Cells whose current text contains
 * "--" are left as they are. When no header exists, most loaders check tsbFormula and call
 * tsbFormula_CheckedChanged directly, while OD_ZZ_Hznsqyfpb changes nothing and Load_SB_DL1 fills
 * the sheet from PublicInfo.Sys_Comp.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using System.Collections;
using System.Linq;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.DBUtility;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Ionic.Zip;
using Pelbevio.eTax.Common.Http4J;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {


        #region 综合税（费）分配表
        /// <summary>
        /// Loads the form saved under code 118: the heading, then table 1 (one row at index 4) and
        /// table 2 (a growable block starting at row index 7 with a totals row near the bottom).
        /// With no saved header, only the period and today's date are written.
        /// </summary>
        private void OD_ZZ_Hznsqyfpb(SheetView sv)
        {
            // The period string is the lookup key for the header record; all loaders in this file
            // use it the same way.
            string ShuiQi = GetShuiQi();
            #region 基本信息
            // A null result means nothing was saved for this company, code and period, and it
            // selects the empty branch below.
            OD_BB_BSY bBModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 118, ShuiQi);
            sv.Cells[1, 0].Text = GetSpanStringByPick1();//所属期起所属期止

            // The fill date comes from the saved record's LRSJ when one exists, otherwise from the
            // current clock, in the same year-month-day layout.
            if (bBModel != null) sv.Cells[1, 4].Text = "填表日期：" + Convert.ToDateTime(bBModel.LRSJ).ToString("yyyy年MM月dd日");
            else sv.Cells[1, 4].Text = "填表日期：" + System.DateTime.Now.ToString("yyyy年MM月dd日");
            #endregion

            if (bBModel != null)
            {
                #region 界面显示
                //获取表格数据
                #region 表1
                if (bBModel.SFGSJY == 1)
                {
                    // The saved SFGSJY flag decides the formula toggle. The handler is then called
                    // explicitly so its effect on the sheet is applied in both branches, whatever
                    // the event wiring does.
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Table 1 has a single sheet row. Each record overwrites row 4, so with several
                // matching records only the last one stays visible.
                IList<OD_ZZ_Hznsqyfpb1> bTCCXXModels1 = BLLInstance.CreateOD_ZZ_Hznsqyfpb1().GetModelList("BXH = " + bBModel.BXH);
                for (int bLC = 0; bLC < bTCCXXModels1.Count; bLC++)
                {
                    //纳税人识别号
                    sv.Cells[4, 0].Text = bTCCXXModels1[bLC].ZJGNSRSBH.ToString();
                    //应补（退）税额                                               
                    sv.Cells[4, 1].Text = bTCCXXModels1[bLC].YBTSE.ToString();
                    sv.Cells[4, 2].Text = bTCCXXModels1[bLC].ZFJGXSE.ToString();
                    sv.Cells[4, 3].Text = bTCCXXModels1[bLC].ZJGGDYJBL.ToString();
                    sv.Cells[4, 4].Text = bTCCXXModels1[bLC].ZJGYBHWJLWXSSR.ToString();
                    sv.Cells[4, 5].Text = bTCCXXModels1[bLC].ZJGYBHWJLWJZJTXSSR.ToString();
                    sv.Cells[4, 6].Text = bTCCXXModels1[bLC].ZJGYSFWXSSR.ToString();
                    sv.Cells[4, 7].Text = bTCCXXModels1[bLC].ZJGYSFWJZJTXSSR.ToString();
                    sv.Cells[4, 8].Text = bTCCXXModels1[bLC].ZJGYBHWJLWFPBL.ToString();
                    sv.Cells[4, 9].Text = bTCCXXModels1[bLC].ZJGYBHWJLWJZJTFPBL.ToString();
                    sv.Cells[4, 10].Text = bTCCXXModels1[bLC].ZJGYSFWFPBL.ToString();
                    sv.Cells[4, 11].Text = bTCCXXModels1[bLC].ZJGYSFWJZJTFPBL.ToString();
                    sv.Cells[4, 12].Text = bTCCXXModels1[bLC].ZJGYBHWJLWFPSE.ToString();
                    sv.Cells[4, 13].Text = bTCCXXModels1[bLC].ZJGYBHWJLWJZJTFPSE.ToString();
                    sv.Cells[4, 14].Text = bTCCXXModels1[bLC].ZJGYSFWFPSE.ToString();
                    sv.Cells[4, 15].Text = bTCCXXModels1[bLC].ZJGYSFWJZJTFPSE.ToString();
                }
                #endregion

                #region 表2
                // Table 2 rows are filtered by the same BXH as table 1, so both tables come from
                // the one header.
                IList<OD_ZZ_Hznsqyfpb2> bTCCXXModels2 = BLLInstance.CreateOD_ZZ_Hznsqyfpb2().GetModelList("BXH = " + bBModel.BXH);
                // Only the first Count - 1 records are written. With 4 records, indexes 0 to 2 go
                // to rows 7, 8 and 9. With 0 or 1 records the fill loop does not run.
                int tbCount = bTCCXXModels2.Count - 1;
                // Runs Count - 2 times, so no rows are added for 0, 1 or 2 records. Each pass
                // inserts one row above the last two rows, so the totals row and the row below it
                // move down.
                for (int bLC = 0; bLC < bTCCXXModels2.Count - 2; bLC++)
                {
                    //复制行
                    sv.AddRows(sv.RowCount - 2, 1);
                    // After the insert, the new row sits at RowCount - 3. Row 7 is copied into it
                    // from column 1 across ColumnCount - 1 columns, with formatting and formulas
                    // as well as data since dataOnly is false.
                    sv.CopyRange(7, 1, sv.RowCount - 3, 1, 1, sv.ColumnCount - 1, false);
                }
                // Records map to consecutive rows starting at row index 7, the same row used as
                // the copy template above.
                for (int bLC = 0; bLC < tbCount; bLC++)
                {
                    sv.Cells[bLC + 7, 1].Text = bTCCXXModels2[bLC].FZJGNSRSBH.ToString();
                    sv.Cells[bLC + 7, 2].Text = bTCCXXModels2[bLC].FZJGMC.ToString();
                    sv.Cells[bLC + 7, 4].Text = bTCCXXModels2[bLC].FZJGYBHWJLWXSSR.ToString();
                    sv.Cells[bLC + 7, 5].Text = bTCCXXModels2[bLC].FZJGYBHWJLWJZJTXSSR.ToString();
                    sv.Cells[bLC + 7, 6].Text = bTCCXXModels2[bLC].FZJGYSFWXSSR.ToString();
                    sv.Cells[bLC + 7, 7].Text = bTCCXXModels2[bLC].FZJGYSFWJZJTXSSR.ToString();
                    sv.Cells[bLC + 7, 8].Text = bTCCXXModels2[bLC].FZJGYBHWJLWFPBL.ToString();
                    sv.Cells[bLC + 7, 9].Text = bTCCXXModels2[bLC].FZJGYBHWJLWJZJTFPBL.ToString();
                    sv.Cells[bLC + 7, 10].Text = bTCCXXModels2[bLC].FZJGYSFWFPBL.ToString();
                    sv.Cells[bLC + 7, 11].Text = bTCCXXModels2[bLC].FZJGYSFWJZJTFPBL.ToString();
                    sv.Cells[bLC + 7, 12].Text = bTCCXXModels2[bLC].FZJGYBHWJLWFPSE.ToString();
                    sv.Cells[bLC + 7, 13].Text = bTCCXXModels2[bLC].FZJGYBHWJLWJZJTFPSE.ToString();
                    sv.Cells[bLC + 7, 14].Text = bTCCXXModels2[bLC].FZJGYSFWFPSE.ToString();
                    sv.Cells[bLC + 7, 15].Text = bTCCXXModels2[bLC].FZJGYSFWJZJTFPSE.ToString();
                }
                int maxCount = bTCCXXModels2.Count - 1;
                // Resets each totals formula so it covers the enlarged block. The range starts at
                // spreadsheet row 8 (index 7) and ends at 1-based row RowCount - 2, which is index
                // RowCount - 3, the last data row. With RowCount 12 the totals row is index 10 and
                // the formula is SUM(E8:E10).
                sv.Cells[sv.RowCount - 2, 4].Formula = "SUM(E8:E" + (sv.RowCount - 2) + ")";
                sv.Cells[sv.RowCount - 2, 5].Formula = "SUM(F8:F" + (sv.RowCount - 2) + ")";
                sv.Cells[sv.RowCount - 2, 6].Formula = "SUM(G8:G" + (sv.RowCount - 2) + ")";
                sv.Cells[sv.RowCount - 2, 7].Formula = "SUM(H8:H" + (sv.RowCount - 2) + ")";
                sv.Cells[sv.RowCount - 2, 12].Formula = "SUM(M8:M" + (sv.RowCount - 2) + ")";
                sv.Cells[sv.RowCount - 2, 13].Formula = "SUM(N8:N" + (sv.RowCount - 2) + ")";
                sv.Cells[sv.RowCount - 2, 14].Formula = "SUM(O8:O" + (sv.RowCount - 2) + ")";
                sv.Cells[sv.RowCount - 2, 15].Formula = "SUM(P8:P" + (sv.RowCount - 2) + ")";
                #endregion
                #endregion

            }
            else
            {
            }
        }
        #endregion


        /// <summary>
        /// Loads the form saved under code 7004. It has a fixed first table whose row is chosen by
        /// each record's LC, and a growable second table starting at row index 16 with numbered
        /// rows and column totals.
        /// </summary>
        private void Load_SB_DX1(SheetView sv)
        {
            string ShuiQi = GetShuiQi();


            #region 基本信息
            // Heading cells come from the logged-in company, not from saved data, so they are
            // filled even when nothing was saved.
            sv.Cells[1, 0].Text = "纳税人名称：" + PublicInfo.Sys_Comp.NSRMC;//申报名称
            sv.Cells[1, 6].Text = GetSpanStringByPick1();
            sv.Cells[2, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;//纳税人识别号
            #endregion

            // Both lookups use the same company, code and period, so they address the same header.
            // The first drives the first table and the second drives the second.
            OD_BB_BSY bBModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7004, ShuiQi);
            OD_BB_BSY bBModel_Formula = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7004, ShuiQi);

            if (bBModel != null)
            {
                IList<OD_ZZ_CDD_DX1> bTModels = BLLInstance.CreateOD_ZZ_CDD_DX1().GetModelList("BXH = " + bBModel.BXH);

                // Each record is placed by its own LC value, not by list order. LC 1 lands on row
                // 6, so gaps or duplicates in LC leave rows empty or overwrite them.
                for (int bLC = 0; bLC < bTModels.Count; bLC++)
                {
                    // The "--" check skips cells that the sheet marks as not applicable, so
                    // template text there is never replaced.
                    if (!sv.Cells[bTModels[bLC].LC + 5, 1].Text.Contains("--"))
                    {
                        sv.Cells[bTModels[bLC].LC + 5, 1].Text = bTModels[bLC].XSE.ToString();
                    }

                    if (!sv.Cells[bTModels[bLC].LC + 5, 2].Text.Contains("--"))
                    {
                        sv.Cells[bTModels[bLC].LC + 5, 2].Text = bTModels[bLC].YSK.ToString();

                    }
                    if (!sv.Cells[bTModels[bLC].LC + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[bTModels[bLC].LC + 5, 3].Text = bTModels[bLC].YZL.ToString();

                    }
                    if (!sv.Cells[bTModels[bLC].LC + 5, 4].Text.Contains("--"))
                    {
                        sv.Cells[bTModels[bLC].LC + 5, 4].Text = bTModels[bLC].YJSE.ToString();

                    }
                    if (!sv.Cells[bTModels[bLC].LC + 5, 5].Text.Contains("--"))
                    {

                        sv.Cells[bTModels[bLC].LC + 5, 5].Text = bTModels[bLC].CBXSE.ToString();

                    }
                    if (!sv.Cells[bTModels[bLC].LC + 5, 6].Text.Contains("--"))
                    {
                        sv.Cells[bTModels[bLC].LC + 5, 6].Text = bTModels[bLC].SYSL.ToString();
                    }
                    if (!sv.Cells[bTModels[bLC].LC + 5, 7].Text.Contains("--"))
                    {
                        sv.Cells[bTModels[bLC].LC + 5, 7].Text = bTModels[bLC].CBSE.ToString();
                    }
                    if (!sv.Cells[bTModels[bLC].LC + 5, 8].Text.Contains("--"))
                    {
                        //备注
                        sv.Cells[bTModels[bLC].LC + 5, 8].Text = bTModels[bLC].BZ.ToString();
                    }
                }

            }
            else
            {
                //加载测算数据
                tsbFormula.Checked = true;
                // With no saved header, the sheet falls back to formula mode so its computed cells
                // drive the display.
                tsbFormula_CheckedChanged(null, null);
            }
            if (bBModel_Formula != null)
            {

                #region 第2张表单的数据

                // bHModels is read only for its count, stored in row, which the code below does
                // not use. Placement uses bTModels.
                IList<OD_ZZ_CDD_DX2> bHModels = BLLInstance.CreateOD_ZZ_CDD_DX2().GetModelList("BXH = " + bBModel_Formula.BXH);
                IList<OD_ZZ_CDD_DX2> bTModels = BLLInstance.CreateOD_ZZ_CDD_DX2().GetModelList("BXH = " + bBModel.BXH);
                int row = bHModels.Count;


                // Adds Count - 2 rows, so the template is assumed to hold two data rows before the
                // last two rows. Each new row lands at RowCount - 3 and copies row 16 across every
                // column.
                for (int bLC2 = 0; bLC2 < bTModels.Count - 2; bLC2++)
                {


                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(16, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    // Writes the serial number into column 0. RowCount - 18 equals the new row
                    // index minus 15, so row 16 would be 1, row 17 would be 2 and the first
                    // inserted row, at index 18, gets 3.
                    sv.Cells[sv.RowCount - 3, 0].Text = (sv.RowCount - 18).ToString();
                }
                // Rows are chosen as LC + 15, so LC 1 maps to row 16, the first numbered row.
                for (int bLC2 = 0; bLC2 < bTModels.Count; bLC2++)
                {


                    // Column 2 and column 5 are not written in this table, so their template
                    // contents or formulas stay.
                    if (!sv.Cells[bTModels[bLC2].LC + 15, 1].Text.Contains("--"))
                    {
                        //凭证种类名称
                        sv.Cells[bTModels[bLC2].LC + 15, 1].Text = bTModels[bLC2].PZZLMC.ToString();
                    }


                    if (!sv.Cells[bTModels[bLC2].LC + 15, 3].Text.Contains("--"))
                    {
                        //金额
                        sv.Cells[bTModels[bLC2].LC + 15, 3].Text = bTModels[bLC2].JE.ToString();
                    }
                    if (!sv.Cells[bTModels[bLC2].LC + 15, 4].Text.Contains("--"))
                    {
                        sv.Cells[bTModels[bLC2].LC + 15, 4].Text = bTModels[bLC2].JXSE.ToString();

                    }
                    if (!sv.Cells[bTModels[bLC2].LC + 15, 6].Text.Contains("--"))
                    {
                        sv.Cells[bTModels[bLC2].LC + 15, 6].Text = bTModels[bLC2].SKSB.ToString();

                    }
                    if (!sv.Cells[bTModels[bLC2].LC + 15, 7].Text.Contains("--"))
                    {
                        sv.Cells[bTModels[bLC2].LC + 15, 7].Text = bTModels[bLC2].RZ.ToString();
                    }
                    if (!sv.Cells[bTModels[bLC2].LC + 15, 8].Text.Contains("--"))
                    {
                        //备注
                        sv.Cells[bTModels[bLC2].LC + 15, 8].Text = bTModels[bLC2].BZ.ToString();
                    }


                    // The totals row is RowCount - 2. Its range starts at spreadsheet row 17
                    // (index 16) and ends at index RowCount - 3. These lines run once per record
                    // with the same result each time, and they are not set at all when there are
                    // no records.
                    sv.Cells[sv.RowCount - 2, 3].Formula = "SUM(D17:D" + (sv.RowCount - 2) + ")";
                    sv.Cells[sv.RowCount - 2, 4].Formula = "SUM(E17:E" + (sv.RowCount - 2) + ")";
                    sv.Cells[sv.RowCount - 2, 6].Formula = "SUM(G17:G" + (sv.RowCount - 2) + ")";

                #endregion
                }
            }
            else
            {
                //加载测算数据
                tsbFormula.Checked = true;
                // When both lookups find nothing, both fallback branches run, so the toggle is set
                // and its handler called twice.
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Loads the taxpayer identity block of the form saved under code 7003, which Load_SB_DL2,
        /// Load_SB_DL3 and Load_SB_DL4 also use. With no saved header, it fills the same cells from
        /// the logged-in company's details instead of switching to formula mode.
        /// </summary>
        private void Load_SB_DL1(SheetView sv)
        {
            string ShuiQi = GetShuiQi();

            #region 基本信息
            // Unlike the form loaded under code 118, the fill date here is always today, even when
            // a saved record exists.
            sv.Cells[2, 0].Text = "填表日期：" + System.DateTime.Now.ToString("yyyy年MM月dd日");//日期
            sv.Cells[1, 0].Text = GetSpanStringByPick1();
            #endregion
            OD_BB_BSY bBModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7003, ShuiQi);
            if (bBModel != null)
            {
                IList<OD_ZZ_CDD_DL1> bTModels = BLLInstance.CreateOD_ZZ_CDD_DL1().GetModelList("BXH = " + bBModel.BXH);

                // Every record writes the same fixed cells, so the last matching record wins.
                for (int bLC = 0; bLC < bTModels.Count; bLC++)
                {
                    if (!sv.Cells[3, 1].Text.Contains("--"))
                    {
                        sv.Cells[3, 1].Text = bTModels[bLC].NSRDJH.ToString();
                    }

                    if (!sv.Cells[3, 4].Text.Contains("--"))
                    {
                        sv.Cells[3, 4].Text = bTModels[bLC].SLSDLJT.ToString();

                    }
                    if (!sv.Cells[4, 1].Text.Contains("--"))
                    {
                        //名称
                        sv.Cells[4, 1].Text = bTModels[bLC].NSRMC.ToString();

                    }
                    if (!sv.Cells[4, 3].Text.Contains("--"))
                    {
                        //法定代表人
                        sv.Cells[4, 3].Text = bTModels[bLC].FDDBR.ToString();

                    }
                    if (!sv.Cells[4, 5].Text.Contains("--"))
                    {

                        //生产经营地
                        sv.Cells[4, 5].Text = bTModels[bLC].SCJYD.ToString();

                    }
                    if (!sv.Cells[5, 1].Text.Contains("--"))
                    {

                        //开户银行
                        sv.Cells[5, 1].Text = bTModels[bLC].KHYH.ToString();
                    }
                    if (!sv.Cells[5, 4].Text.Contains("--"))
                    {
                        // The bank account shown comes from the company profile, not from the
                        // saved record. An empty value yields an empty cell.
                        if (PublicInfo.Sys_Comp.KHZH.Equals(""))
                        {
                            sv.Cells[5, 4].Text = "";
                        }
                        else
                        {
                            // Masks the middle of the account number: the first 4 and last 4
                            // characters are kept and each character between becomes '*'. A
                            // 16-character account shows 4, then 8 stars, then 4. A non-empty
                            // value shorter than 8 characters makes Substring or PadRight throw.
                            sv.Cells[5, 4].Text = PublicInfo.Sys_Comp.KHZH.Substring(0, 4) + string.Empty.PadRight(PublicInfo.Sys_Comp.KHZH.Length - 8, '*') + PublicInfo.Sys_Comp.KHZH.Substring(PublicInfo.Sys_Comp.KHZH.Length - 4, 4);
                        }

                    }
                    if (!sv.Cells[6, 4].Text.Contains("--"))
                    {
                        //联系电话
                        sv.Cells[6, 4].Text = bTModels[bLC].LXDH.ToString();
                    }


                    if (!sv.Cells[6, 1].Text.Contains("--"))
                    {
                        //企业类型
                        sv.Cells[6, 1].Text = bTModels[bLC].QYLX.ToString();
                    }
                }
            }
            else
            {
                //加载初始化数据
                sv.Cells[3, 1].Text = PublicInfo.Sys_Comp.FxDjxh;
                // In this fallback branch the enterprise-type cell at row 6, column 1 is not
                // written, so it keeps its template content.
                sv.Cells[4, 1].Text = PublicInfo.Sys_Comp.NSRMC; //名称
                sv.Cells[4, 3].Text = PublicInfo.Sys_Comp.FRXM;  //法定代表人
                sv.Cells[4, 5].Text = PublicInfo.Sys_Comp.FxScjydz;  //生产经营地
                sv.Cells[5, 1].Text = PublicInfo.Sys_Comp.KHYH;//开户银行
                if (PublicInfo.Sys_Comp.KHZH.Equals(""))
                {
                    sv.Cells[5, 4].Text = "";
                }
                else
                {
                    sv.Cells[5, 4].Text = PublicInfo.Sys_Comp.KHZH.Substring(0, 4) + string.Empty.PadRight(PublicInfo.Sys_Comp.KHZH.Length - 8, '*') + PublicInfo.Sys_Comp.KHZH.Substring(PublicInfo.Sys_Comp.KHZH.Length - 4, 4);//银行账号
                }
                // Uses the same masking rule as the saved-data branch above.
                sv.Cells[6, 4].Text = PublicInfo.Sys_Comp.FxScjydlxdh;//联系电话

            }
        }

        /// <summary>
        /// Loads the growable table of the code 7003 form. The table starts at row index 12, and
        /// one template row is expanded to as many rows as there are saved records.
        /// </summary>
        private void Load_SB_DL2(SheetView sv)
        {
            string ShuiQi = GetShuiQi();

            OD_BB_BSY bBModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7003, ShuiQi);

            if (bBModel != null)
            {
                IList<OD_ZZ_CDD_DL2> bTModels = BLLInstance.CreateOD_ZZ_CDD_DL2().GetModelList("BXH = " + bBModel.BXH);
                #region 根据行数自动增删行
                // Adds Count - 1 rows, so one record needs no insertion and three records add two.
                for (int bLC = 0; bLC < bTModels.Count - 1; bLC++)
                {
                    // Ends any cell edit in progress before rows are inserted and copied.
                    fpSpread1.StopCellEditing();
                    // The insert position comes from GetJmmxbRg2RowStartDL. It is called again
                    // after the insert to pick the copy target one row above the new start, and
                    // row 12 is copied there across all columns.
                    sv.AddRows(GetJmmxbRg2RowStartDL(), 1);
                    sv.CopyRange(12, 0, GetJmmxbRg2RowStartDL() - 1, 0, 1, sv.ColumnCount, false);
                }
                #endregion

                // Records fill consecutive rows from row 12 in list order.
                for (int bLC = 0; bLC < bTModels.Count; bLC++)
                {
                    if (!sv.Cells[bLC + 12, 0].Text.Contains("--"))
                    {
                        sv.Cells[bLC + 12, 0].Text = bTModels[bLC].XSDL.ToString();
                    }

                    if (!sv.Cells[bLC + 12, 1].Text.Contains("--"))
                    {
                        sv.Cells[bLC + 12, 1].Text = bTModels[bLC].DJ.ToString();

                    }
                    if (!sv.Cells[bLC + 12, 2].Text.Contains("--"))
                    {
                        sv.Cells[bLC + 12, 2].Text = bTModels[bLC].SDSR.ToString();

                    }
                    if (!sv.Cells[bLC + 12, 3].Text.Contains("--"))
                    {
                        sv.Cells[bLC + 12, 3].Text = bTModels[bLC].QZBZSEJWFY.ToString();

                    }
                    if (!sv.Cells[bLC + 12, 4].Text.Contains("--"))
                    {

                        sv.Cells[bLC + 12, 4].Text = bTModels[bLC].YSJWFY.ToString();

                    }
                    if (!sv.Cells[bLC + 12, 5].Text.Contains("--"))
                    {
                        sv.Cells[bLC + 12, 5].Text = bTModels[bLC].DESLHZSL.ToString();
                    }

                }
            }
            else
            {
                //加载测算数据
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Loads a growable table of the code 7003 form. Its first data row is found by searching
        /// column 0 for a fixed label, not from a constant index.
        /// </summary>
        private void Load_SB_DL3(SheetView sv)
        {
            string ShuiQi = GetShuiQi();
            OD_BB_BSY bBModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7003, ShuiQi);

            if (bBModel != null)
            {
                IList<OD_ZZ_CDD_DL3> bTModels = BLLInstance.CreateOD_ZZ_CDD_DL3().GetModelList("BXH = " + bBModel.BXH);
                #region 根据行数自动增删行
                // Each of the Count - 1 passes inserts a row at RowCount - 9. After the insert the
                // new row is RowCount - 10, and the row just above it, RowCount - 11, is copied
                // into it. Each pass therefore duplicates the row above the insertion point.
                for (int bLC = 0; bLC < bTModels.Count - 1; bLC++)
                {
                    fpSpread1.StopCellEditing();
                    sv.AddRows(sv.RowCount - 9, 1);
                    sv.CopyRange(sv.RowCount - 11, 0, sv.RowCount - 10, 0, 1, sv.ColumnCount, false);
                }
                #endregion
                // rg1 stays 0 if no row matches the label, and then writing starts at row 4.
                int rg1 = 0;
                // The scan runs after the insertions and covers every row, so rg1 ends as the last
                // matching row in the current layout.
                for (int i = 0; i < sv.RowCount; i++)
                {
                    // Trim removes only leading and trailing whitespace, so the non-breaking
                    // spaces inside the label must match exactly.
                    if (sv.Cells[i, 0].Text.Trim() == "进\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 项") rg1 = i;
                }
                for (int bLC = 0; bLC < bTModels.Count; bLC++)
                {
                    // Data starts four rows below the label row, one record per row in list order.
                    if (!sv.Cells[bLC + rg1 + 4, 0].Text.Contains("--"))
                    {
                        sv.Cells[bLC + rg1 + 4, 0].Text = bTModels[bLC].BQFSJX.ToString();
                    }

                    if (!sv.Cells[bLC + rg1 + 4, 1].Text.Contains("--"))
                    {
                        sv.Cells[bLC + rg1 + 4, 1].Text = bTModels[bLC].FSHWY.ToString();

                    }
                    if (!sv.Cells[bLC + rg1 + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[bLC + rg1 + 4, 2].Text = bTModels[bLC].FZCSS.ToString();

                    }
                    if (!sv.Cells[bLC + rg1 + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[bLC + rg1 + 4, 3].Text = bTModels[bLC].ZR.ToString();

                    }
                    if (!sv.Cells[bLC + rg1 + 4, 4].Text.Contains("--"))
                    {

                        sv.Cells[bLC + rg1 + 4, 4].Text = bTModels[bLC].BQSJDKJX.ToString();

                    }
                }
            }
            else
            {
                //加载测算数据
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Loads a single-row section of the code 7003 form, placed two rows below a label found in
        /// column 0.
        /// </summary>
        private void Load_SB_DL4(SheetView sv)
        {
            string ShuiQi = GetShuiQi();
            OD_BB_BSY bBModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7003, ShuiQi);

            if (bBModel != null)
            {
                IList<OD_ZZ_CDD_DL4> bTModels = BLLInstance.CreateOD_ZZ_CDD_DL4().GetModelList("BXH = " + bBModel.BXH);

                // As in Load_SB_DL3, a missing label leaves rg1 at 0, so the target row becomes 2.
                int rg1 = 0;
                for (int i = 0; i < sv.RowCount; i++)
                {
                    // The comparison needs the exact interior non-breaking spaces. The last
                    // matching row wins.
                    if (sv.Cells[i, 0].Text.Trim() == "税\u00A0\u00A0\u00A0\u00A0 款\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0 征\u00A0\u00A0\u00A0\u00A0\u00A0 收") rg1 = i;
                }
                // All records write the same row, so only the last record's values remain.
                for (int bLC = 0; bLC < bTModels.Count; bLC++)
                {
                    if (!sv.Cells[rg1 + 2, 0].Text.Contains("--"))
                    {
                        sv.Cells[rg1 + 2, 0].Text = bTModels[bLC].BQYJZZS.ToString();
                    }

                    if (!sv.Cells[rg1 + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[rg1 + 2, 1].Text = bTModels[bLC].BQYJZZSH.ToString();

                    }
                    // Column 2 of this row is not written and keeps its template content.
                    if (!sv.Cells[rg1 + 2, 3].Text.Contains("--"))
                    {
                        sv.Cells[rg1 + 2, 3].Text = bTModels[bLC].BQQJZZS.ToString();

                    }
                    if (!sv.Cells[rg1 + 2, 4].Text.Contains("--"))
                    {
                        sv.Cells[rg1 + 2, 4].Text = bTModels[bLC].BNLJJNZZS.ToString();

                    }

                }
            }
            else
            {
                //加载测算数据
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        #region 红字转让合同申请书
        /// <summary>
        /// Loads the form saved under code 7005 into rows starting at index 4. No rows are
        /// inserted, so records go into the template's existing consecutive rows.
        /// </summary>
        private void Load_SB_HK1(SheetView sv)
        {
            string ShuiQi = GetShuiQi();
            #region 基本信息
            sv.Cells[1, 0].Text = "纳税人名称：" + PublicInfo.Sys_Comp.NSRMC;
            sv.Cells[1, 4].Text = GetSpanStringByPick1();//所属期起所属期止
            #endregion
            // Code 7005 is shared with Load_SB_HK2, so both read the same header.
            OD_BB_BSY bBModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7005, ShuiQi);
            if (bBModel != null)
            {
                IList<OD_ZZ_CDD_HK1> bTModels = BLLInstance.CreateOD_ZZ_CDD_HK1().GetModelList("BXH = " + bBModel.BXH);

                // Record order decides placement: the first record goes to row 4, the next to row
                // 5, and so on.
                for (int bLC = 0; bLC < bTModels.Count; bLC++)
                {

                    #region 商品现金金额合同表
                    //销售额
                    if (!sv.Cells[4 + bLC, 1].Text.Contains("--"))
                    {
                        sv.Cells[4 + bLC, 1].Text = bTModels[bLC].XSE.ToString();
                    }
                    if (!sv.Cells[4 + bLC, 2].Text.Contains("--"))
                    {
                        sv.Cells[4 + bLC, 2].Text = bTModels[bLC].YZL.ToString();
                    }
                    if (!sv.Cells[4 + bLC, 3].Text.Contains("--"))
                    {
                        sv.Cells[4 + bLC, 3].Text = bTModels[bLC].YJSE.ToString();
                    }
                    if (!sv.Cells[4 + bLC, 4].Text.Contains("--"))
                    {
                        sv.Cells[4 + bLC, 4].Text = bTModels[bLC].BJSE.ToString();
                    }
                    //备注
                    if (!sv.Cells[4 + bLC, 5].Text.Contains("--"))
                    {
                        sv.Cells[4 + bLC, 5].Text = bTModels[bLC].BZ.ToString();
                    }
                    #endregion
                }
            }
            else
            {
                //加载初始化公式数据
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

        #region 货物运输业红字确认申请单
        /// <summary>
        /// Loads the growable table of the code 7005 form. It starts at row index 10 and adds
        /// template-copied rows for records beyond the first.
        /// </summary>
        private void Load_SB_HK2(SheetView sv)
        {
            string ShuiQi = GetShuiQi();
            OD_BB_BSY bBModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7005, ShuiQi);

            if (bBModel != null)
            {
                IList<OD_ZZ_CDD_HK2> bTModels = BLLInstance.CreateOD_ZZ_CDD_HK2().GetModelList("BXH = " + bBModel.BXH);

                #region 根据行数自动增删行
                // Adds Count - 1 rows, so a single record uses the template row alone.
                for (int bLC = 0; bLC < bTModels.Count - 1; bLC++)
                {
                    int aa = sv.RowCount;//原始行数
                    // Inserting at RowCount - 1 keeps the last row at the bottom. The new row
                    // becomes RowCount - 2 and receives a full-width copy of row 10, including
                    // formulas.
                    sv.AddRows(sv.RowCount - 1, 1);//往倒数第二行后添加新行
                    sv.CopyRange(10, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                    //清空新加行中实际值，显示公式
                    sv.Cells[sv.RowCount - 2, 0].Text = "";
                    sv.Cells[sv.RowCount - 2, 1].Text = "";
                    sv.Cells[sv.RowCount - 2, 2].Text = "";
                    sv.Cells[sv.RowCount - 2, 3].Text = "";
                    sv.Cells[sv.RowCount - 2, 4].Text = "";

                }
                #endregion

                // Records map to consecutive rows from row 10, which covers the template row and
                // every inserted row.
                for (int bLC = 0; bLC < bTModels.Count; bLC++)
                {
                    if (!sv.Cells[10 + bLC, 0].Text.Contains("--"))
                    {
                        sv.Cells[10 + bLC, 0].Text = bTModels[bLC].FPDM.ToString();
                    }

                    if (!sv.Cells[10 + bLC, 1].Text.Contains("--"))
                    {
                        sv.Cells[10 + bLC, 1].Text = bTModels[bLC].JE.ToString();

                    }
                    if (!sv.Cells[10 + bLC, 2].Text.Contains("--"))
                    {
                        sv.Cells[10 + bLC, 2].Text = bTModels[bLC].JXSE.ToString();

                    }
                    if (!sv.Cells[10 + bLC, 3].Text.Contains("--"))
                    {
                        sv.Cells[10 + bLC, 3].Text = bTModels[bLC].RZ.ToString();

                    }
                    if (!sv.Cells[10 + bLC, 4].Text.Contains("--"))
                    {

                        sv.Cells[10 + bLC, 4].Text = bTModels[bLC].BZ.ToString();

                    }
                }
            }
            else
            {
                //加载测算数据
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

        #region 土地增值税纳税申报表
        /// <summary>
        /// Loads the form saved under code 7007 into rows starting at index 5, with heading cells
        /// from the logged-in company. No rows are inserted.
        /// </summary>
        private void Load_SB_TL1(SheetView sv)
        {
            string ShuiQi = GetShuiQi();

            #region 基本信息
            sv.Cells[2, 0].Text = GetSpanStringByPick1();//所属期
            sv.Cells[1, 0].Text = "纳税人名称：" + PublicInfo.Sys_Comp.NSRMC;//纳税人名称
            sv.Cells[1, 5].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;//纳税人识别号

            #endregion
            // Without a saved header, the heading cells stay filled and the body falls back to
            // formula mode.
            OD_BB_BSY bBModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 7007, ShuiQi);
            if (bBModel != null)
            {
                IList<OD_ZZ_CDD_TL1> bTModels = BLLInstance.CreateOD_ZZ_CDD_TL1().GetModelList("BXH = " + bBModel.BXH);

                // The first record goes to row 5 and each next record to the row below, writing
                // columns 1 to 7.
                for (int bLC = 0; bLC < bTModels.Count; bLC++)
                {
                    #region 商品现金金额合同表
                    // As elsewhere, cells marked with "--" are left unchanged, so a record's value
                    // for them is dropped.
                    if (!sv.Cells[5 + bLC, 1].Text.Contains("--"))
                    {
                        sv.Cells[5 + bLC, 1].Text = bTModels[bLC].XSE.ToString();//销售额
                    }
                    if (!sv.Cells[5 + bLC, 2].Text.Contains("--"))
                    {
                        sv.Cells[5 + bLC, 2].Text = bTModels[bLC].YZL.ToString();//预征率
                    }
                    if (!sv.Cells[5 + bLC, 3].Text.Contains("--"))
                    {
                        sv.Cells[5 + bLC, 3].Text = bTModels[bLC].YJSE.ToString();
                    }
                    if (!sv.Cells[5 + bLC, 4].Text.Contains("--"))
                    {
                        sv.Cells[5 + bLC, 4].Text = bTModels[bLC].CBXSE.ToString();
                    }
                    if (!sv.Cells[5 + bLC, 5].Text.Contains("--"))
                    {
                        sv.Cells[5 + bLC, 5].Text = bTModels[bLC].SL.ToString();
                    }
                    if (!sv.Cells[5 + bLC, 6].Text.Contains("--"))
                    {
                        sv.Cells[5 + bLC, 6].Text = bTModels[bLC].CBSE.ToString();
                    }
                    if (!sv.Cells[5 + bLC, 7].Text.Contains("--"))
                    {
                        sv.Cells[5 + bLC, 7].Text = bTModels[bLC].TLJSJJ.ToString();
                    }
                    #endregion
                }
            }
            else
            {
                //测算数据
                tsbFormula.Checked = true;
                // The handler is called directly after setting the toggle so formula mode is
                // applied on this load path.
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion
    }
}
