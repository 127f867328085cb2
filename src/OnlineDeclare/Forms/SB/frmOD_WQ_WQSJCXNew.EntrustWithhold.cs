/*
 * Loads previously saved declaration data into FarPoint sheets of the past-declaration query form,
 * for two report types. Each loader writes the taxpayer number and name into header cells and
 * looks up a saved header record (OD_BB_BSY) by taxpayer number, report code and tax period. If
 * one exists, the formula-check toolbar button is set from its SFGSJY flag and detail records
 * fetched by its BXH are copied into fixed cell positions. If none exists, formula checking is
 * switched on and defaults are written. The withholding-report loader then locks and clears the
 * cells that don't apply to the withholding type shown in the sheet, and unlocks the others.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Data.SqlClient;
using System.Xml.XPath;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.Common.Http4J;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    /// <summary>
    /// 往期申报信息
    /// </summary>
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {

        #region 外派单证扣缴税款明细报告表

        /// <summary>
        /// 外派单证扣缴税款明细报告表 
        /// </summary>
        /// <param name="sv"></param>
        private void LoadOD_WTDZSK_MXBGB(SheetView sv)
        {
        
            // The method only acts when the sheet's Tag is 1502, the same report code used in the
            // header lookup below; any other sheet is left untouched. Tag must hold a boxed int,
            // or the cast throws.
            if ((int)sv.Tag == 1502)
            {
                //税期
                string ShuiQi = GetShuiQi();
                // Rows 1 and 2 of column 0 hold the heading lines, with the taxpayer number and
                // name appended after the label text.
                sv.Cells[1, 0].Text = string.Format("纳税人识别号{0}", PublicInfo.Sys_Comp.NSRSBH);
                sv.Cells[2, 0].Text = string.Format("纳税人名称：（盖章）{0}", PublicInfo.Sys_Comp.NSRMC);

                //录入数据字典
                try
                {
                    // The dictionary list is set up with row 4 and columns 17 and 18, which are
                    // the first data row and the two columns that later receive JMXZDM. A failure
                    // is only logged, so loading continues without the list.
                    FpSOperater.SetWTDZSKJmListName(sv, 4, 17, "wtdzsk_jmmxb_jms");
                    FpSOperater.SetWTDZSKJmListName(sv, 4, 18, "wtdzsk_jmmxb_jms");
                }
                catch (Exception exception)
                {
                    Log.Error(exception);
                }

                

                //判断是否有保存过
                OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 1502, ShuiQi);
                // A saved header for this taxpayer, report 1502 and period means there is stored
                // data to restore. Otherwise the else branch only turns on formula checking.
                if (bsyModel != null)
                {
                    // The saved SFGSJY flag decides the formula-check state. The handler is called
                    // directly with null sender and arguments, so it must cope with both being
                    // null.
                    if (bsyModel.SFGSJY == 1)
                    {
                        this.tsbFormula.Checked = true;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        this.tsbFormula.Checked = false;
                        this.tsbFormula_CheckedChanged(null, null);
                    }

                    // The detail records are fetched with a filter string built by concatenating
                    // the header's BXH.
                    IList<OD_WTDZSK_MXBGB> list = BLLInstance.CreateOD_WTDZSK_MXBGB().GetModelList("BXH=" + bsyModel.BXH.ToString());
                    int j = sv.RowCount;
                    // The sheet is expected to start with two data rows, so one line is added for
                    // each record after the second. For example, 5 records give i = 3, 4, 5, which
                    // means three added lines and five data rows in all.
                    for (int i = 1; i <= list.Count; i++)
                    {
                            if (i > 2)
                            {
                                //增加行操作
                                tsbAddLine_OD_WTDZSK_MXBGB();
                            }
                        
                    }

                    for (int i = 0; i < list.Count; i++)
                    {
                        // Record i goes to sheet row i + 4, since data starts at row 4. A cell
                        // whose current text contains "--" is skipped, so it keeps its text; the
                        // same check guards every column below.
                        if (!sv.Cells[i + 4, 0].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 0].Text = list[i].BDZNSRSBH;
                        }
                        if (!sv.Cells[i + 4, 1].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 1].Text = list[i].BDZNSRMC;
                        }
                        if (!sv.Cells[i + 4, 2].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 2].Text = list[i].BDZCBMC;
                        }
                        if (!sv.Cells[i + 4, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 3].Text = list[i].BDZCBSBH;
                        }
                        if (!sv.Cells[i + 4, 4].Text.Contains("--"))
                        {
                            // Only the part before the first '|' is shown, and an empty Flag1
                            // clears the cell.
                            if (list[i].Flag1.ToString() != "" )
                            {
                                string[] items = list[i].Flag1.ToString().Split('|');
                                sv.Cells[i + 4, 4].Text = items[0];
                            }
                            else
                            {
                                sv.Cells[i + 4, 4].Text ="";
                            }
                        
                        }
                        if (!sv.Cells[i + 4, 5].Text.Contains("--"))
                        {
                            // Flag2 is assigned through Value rather than Text, unlike the
                            // neighbouring columns.
                            sv.Cells[i + 4, 5].Value = list[i].Flag2;
                        }
                        if (!sv.Cells[i + 4, 6].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 6].Text = list[i].Flag3;
                        }
                        if (!sv.Cells[i + 4, 7].Text.Contains("--"))
                        {
                            // As with Flag1, only the text before the first '|' is kept. Here, and
                            // for ZSXM and ZSPM, there is no else branch, so an empty value leaves
                            // the cell's existing text in place.
                            if (list[i].SSHY.ToString() !="")
                            {
                                string[] items = list[i].SSHY.ToString().Split('|');
                                sv.Cells[i + 4, 7].Text = items[0];
                            }
                        }
                        if (!sv.Cells[i + 4, 8].Text.Contains("--"))
                        {
                            if (list[i].ZSXM.ToString() != "")
                            {
                                string[] items = list[i].ZSXM.ToString().Split('|');
                                sv.Cells[i + 4, 8].Text = items[0];
                            }
                        }
                        if (!sv.Cells[i + 4, 9].Text.Contains("--"))
                        {
                            if (list[i].ZSPM.ToString() != "")
                            {
                                string[] items = list[i].ZSPM.ToString().Split('|');
                                sv.Cells[i + 4, 9].Text = items[0];
                            }
                        }
                        if (!sv.Cells[i + 4, 10].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 10].Text = list[i].ZSZM;
                        }
                        if (!sv.Cells[i + 4, 11].Text.Contains("--"))
                        {
                            // A start date equal to 1900-01-01 is treated as no date, and the cell
                            // is left as it was.
                            if (list[i].SKSSQQ != null && list[i].SKSSQQ != DateTime.Parse("1900-01-01"))
                            {
                                sv.Cells[i + 4, 11].Text = list[i].SKSSQQ.ToString();
                            }
                        }
                        if (!sv.Cells[i + 4, 12].Text.Contains("--"))
                        {
                            // The same 1900-01-01 rule applies to the end date.
                            if (list[i].SKSSQZ != null && list[i].SKSSQZ != DateTime.Parse("1900-01-01"))
                            {
                                sv.Cells[i + 4, 12].Text = list[i].SKSSQZ.ToString();
                            }
                        }
                        if (!sv.Cells[i + 4, 13].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 13].Text = list[i].JSYJ.ToString();
                        }
                        if (!sv.Cells[i + 4, 14].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 14].Text = list[i].SL.ToString();
                        }
                        if (!sv.Cells[i + 4, 15].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 15].Text = list[i].DWSE.ToString();
                        }
                        if (!sv.Cells[i + 4, 16].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 16].Text = list[i].YNSE.ToString();
                        }
                        // Columns 17 and 18 both receive JMXZDM, matching the two columns given
                        // the same dictionary list above.
                        if (!sv.Cells[i + 4, 17].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 17].Text = list[i].JMXZDM.ToString();
                        }
                        if (!sv.Cells[i + 4, 18].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 18].Text = list[i].JMXZDM.ToString();
                        }
                        if (!sv.Cells[i + 4, 19].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 19].Text = list[i].JMSE.ToString();
                        }
                        if (!sv.Cells[i + 4, 20].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 20].Text = list[i].YJSK.ToString();
                        }
                        if (!sv.Cells[i + 4, 21].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 21].Text = list[i].YDZSE.ToString();
                        }
                        if (!sv.Cells[i + 4, 22].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 22].Text = list[i].YJDZSE.ToString();
                        }
                        if (!sv.Cells[i + 4, 23].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 23].Text = list[i].SYBZ.ToString();
                        }
                        if (!sv.Cells[i + 4, 24].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 24].Text = list[i].SYBH.ToString();
                        }
                        if (!sv.Cells[i + 4, 25].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 25].Text = list[i].SYZL.ToString();
                        }
                    }
                }
                else
                {
                    // With nothing saved for this period, formula checking is turned on and the
                    // rows keep their template contents.
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }

            }
        }
        #endregion

        #region 企业所得税申报相关

        #region 扣缴企业所得税报告表
        /// <summary>
        /// Fills the withholding enterprise income tax report using report code 160 and the period
        /// from dateTimePicker1, not GetShuiQi. Unlike the loader above, it runs whatever the
        /// sheet's Tag is. It then applies locking based on the withholding type in row 7, column
        /// 1.
        /// </summary>
        private void LoadOD_SDS_KJQYSDSBGB(SheetView sv)
        {
            sv.Cells[1, 0].Text = string.Format("纳税人识别号（统一社会信用代码）：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[2, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);

            //判断是否有保存过
            string ShuiQi = dateTimePicker1.Value.ToString("yyyy-MM-dd");
            // The period is the picker's date formatted as yyyy-MM-dd, so the saved header must
            // have been stored with that same text form.
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 160, ShuiQi);

            if (bsyModel != null)
            {
                if (bsyModel.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }


                // Four detail tables share the header's BXH. Each one feeds its own block of the
                // sheet: rows 4–8, rows 10–14, rows 16–27, and the numbered lines from row 30.
                IList<OD_SDS_KJQYSDSBGB1> list = BLLInstance.CreateOD_SDS_KJQYSDSBGB1().GetModelList("BXH = " + bsyModel.BXH);
                IList<OD_SDS_KJQYSDSBGB2> list2 = BLLInstance.CreateOD_SDS_KJQYSDSBGB2().GetModelList("BXH = " + bsyModel.BXH);
                IList<OD_SDS_KJQYSDSBGB3> list3 = BLLInstance.CreateOD_SDS_KJQYSDSBGB3().GetModelList("BXH = " + bsyModel.BXH);
                IList<OD_SDS_KJQYSDSBGB4> list4 = BLLInstance.CreateOD_SDS_KJQYSDSBGB4().GetModelList("BXH = " + bsyModel.BXH);

                // Every iteration writes the same fixed cells, so with several records only the
                // last one remains visible. For example, with two records the cells show the
                // second. The next two loops behave the same way.
                for (int i = 0; i < list.Count; i++)
                {
                    sv.Cells[4, 1].Text = list[i].DKDJYWRSBH.ToString();
                    sv.Cells[4, 4].Text = list[i].KJYWRMC.ToString();
                    sv.Cells[5, 1].Text = list[i].SKSSQQ.ToString();
                    sv.Cells[5, 4].Text = list[i].SKSSQQ.ToString();
                    sv.Cells[6, 1].Text = list[i].SBRQ.ToString();
                    sv.Cells[6, 4].Text = list[i].SBLX.ToString();
                    sv.Cells[7, 1].Text = list[i].KJYWRLXMC.ToString();
                    sv.Cells[7, 4].Text = list[i].SBFS.ToString();
                    sv.Cells[8, 1].Text = list[i].DJZCLXMC.ToString();
                    sv.Cells[8, 4].Text = list[i].HYMC.ToString();
                }
                for (int i = 0; i < list2.Count; i++)
                {
                    sv.Cells[10, 1].Text = list2[i].NSRSBH.ToString();
                    sv.Cells[10, 4].Text = list2[i].JJLXMC.ToString();
                    sv.Cells[11, 2].Text = list2[i].MCZ.ToString();
                    sv.Cells[12, 2].Text = list2[i].MCY.ToString();
                    sv.Cells[11, 4].Text = list2[i].JJHYFLMC.ToString(); 
                    sv.Cells[12, 4].Text = list2[i].LXR.ToString();
                    sv.Cells[13, 2].Text = list2[i].DZZ.ToString();
                    sv.Cells[14, 2].Text = list2[i].DZY.ToString();
                    sv.Cells[13, 4].Text = list2[i].LXDH.ToString();
                    sv.Cells[14, 4].Text = list2[i].YZBM.ToString();
                }
                for (int i = 0; i < list3.Count; i++)
                {
                    sv.Cells[16, 1].Text = list3[i].BKJNSRSBH.ToString();
                    sv.Cells[16, 4].Text = list3[i].BKJNSRMC.ToString();
                    sv.Cells[17, 1].Text = list3[i].ZQJMGNSRSBH.ToString();
                    if (list3[i].JMGDQMC.ToString() !="")
                    {
                        // Only the first space-separated token of JMGDQMC is shown, and an empty
                        // value clears the cell.
                        string[] items = list3[i].JMGDQMC.ToString().Split(' ');
                        sv.Cells[18, 1].Text = items[0];
                    }
                    else
                    {
                        sv.Cells[18, 1].Text = "";
                    }
                    sv.Cells[17, 5].Text = list3[i].ZZGJNMCZ.ToString();
                    sv.Cells[18, 5].Text = list3[i].ZZGJNMCY.ToString();
                    sv.Cells[19, 2].Text = list3[i].ZJMGMCZ.ToString();
                    sv.Cells[20, 2].Text = list3[i].ZJMGMCY.ToString();
                    sv.Cells[19, 5].Text = list3[i].ZJMCDZZ.ToString();
                    sv.Cells[20, 5].Text = list3[i].ZJMCDZY.ToString();
                    sv.Cells[21, 2].Text = list3[i].SBSDLXMC.ToString();
                    // A date whose text contains "1900" counts as unset and is not written, so the
                    // cell keeps its previous text. The contract start and end dates follow the
                    // same rule.
                    if (!(list3[i].BCSBSDQDRQ.ToString().Contains("1900")))
                    {
                        sv.Cells[21, 4].Text = list3[i].BCSBSDQDRQ.ToString();
                    }
                    sv.Cells[22, 1].Text = list3[i].HTMC.ToString();
                    sv.Cells[22, 3].Text = list3[i].HTBH.ToString();
                    sv.Cells[22, 5].Text = list3[i].HTDJBH.ToString();
                    if (!(list3[i].HTZXQSSJ.ToString().Contains("1900")))
                    {
                        sv.Cells[23, 1].Text = list3[i].HTZXQSSJ.ToString();
                    }
                    if (!(list3[i].HTZXZZSJ.ToString().Contains("1900")))
                    {
                        sv.Cells[23, 4].Text = list3[i].HTZXZZSJ.ToString();
                    }
                    // As with JMGDQMC, only the first space-separated token of HTBZMC is kept, and
                    // an empty value clears the cell.
                    if (list3[i].HTBZMC.ToString() != "")
                    {
                        string[] items = list3[i].HTBZMC.ToString().Split(' ');
                        sv.Cells[24, 1].Text = items[0];
                    }
                    else
                    {
                        sv.Cells[24, 1].Text = "";
                    }
                    // SFZFBZ is assigned through Value as a string rather than through Text.
                    sv.Cells[24, 3].Value = list3[i].SFZFBZ.ToString();
                    sv.Cells[24, 5].Text = list3[i].HTZJE.ToString();
                    sv.Cells[25, 1].Text = list3[i].SFXSSSXDDY.ToString();
                    sv.Cells[26, 1].Text = list3[i].SFXSQTXDDY.ToString();
                    sv.Cells[27, 1].Text = list3[i].SFXSGNSFYH.ToString();
                    sv.Cells[25, 4].Text = list3[i].SYSSXDTK.ToString();
                    sv.Cells[26, 4].Text = list3[i].QTLXDMC.ToString();
                    sv.Cells[27, 4].Text = list3[i].GNSFYHXM.ToString();
                }
                for (int i = 0; i < list4.Count; i++)
                {
                    // Line numbers 1–14 map to sheet rows LC + 29, which gives rows 30–43 in
                    // column 4. For example, LC 5 goes to row 34. LC 2, which is row 31, shows the
                    // first space-separated token of YFSBSJWBMC instead of the numeric value.
                    if (list4[i].LC >= 1 && list4[i].LC <= 14)
                    {
                        if (list4[i].LC == 2)
                        {
                            if (list4[i].YFSBSJWBMC.ToString() != "")
                            {
                                string[] items = list4[i].YFSBSJWBMC.ToString().Split(' ');
                                sv.Cells[31, 4].Text = items[0];
                            }
                            else
                            {
                                sv.Cells[31, 4].Text = "";
                            }
                        }
                        else
                        {
                            sv.Cells[list4[i].LC + 29, 4].Text = list4[i].YFSBSJShuZhi.ToString();
                        }
                    }
                    // Line numbers 15–22 map to rows LC + 31, which gives rows 46–53. For example,
                    // LC 16 goes to row 47. LC 15 also lands on row 46 but shows YFSBSJHYMC, a
                    // name, instead of the number. Rows 44 and 45 are never written by this loop.
                    if (list4[i].LC >= 15 && list4[i].LC <= 22)
                    {
                        if (list4[i].LC == 15)
                        {
                            sv.Cells[46, 4].Text = list4[i].YFSBSJHYMC.ToString();
                        }
                        else
                        {
                            sv.Cells[list4[i].LC + 31, 4].Text = list4[i].YFSBSJShuZhi.ToString();
                        }
                    }

                }

            }
            else
            {
                // No saved report exists for this period, so formula checking is turned on and
                // default values are filled in.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                //获取企业行业代码
                Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_HYDMMX HYDMMXModel = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                string strTemp = "";
                if (HYDMMXModel != null)
                {
                    strTemp = HYDMMXModel.MC;
                    this.fpSpread1.ActiveSheet.Cells[8, 4].Text = strTemp + " " + HYDMMXModel.DM;
                }
                // The current date and time, in default text form, fill the two period cells and
                // the declaration date cell.
                sv.Cells[5, 1].Text = DateTime.Now.ToString();
                sv.Cells[5, 4].Text = DateTime.Now.ToString();
                sv.Cells[6, 1].Text = DateTime.Now.ToString();

            }


            // The locking below runs after both the saved and unsaved paths. It compares the exact
            // text in row 7, column 1; any other text leaves all locks unchanged. For "法定源泉扣缴",
            // rows 46–53 of column 4 are locked and cleared, except row 50, whose text is kept.
            // Rows 30–33 and 36–37 are then unlocked.
            if (sv.Cells[7, 1].Text == "法定源泉扣缴")
            {
                FpSOperater.LockBlock(sv, 46, 53, 4, 4);
                for (int i = 46; i <= 53; i++)
                {
                    if (i != 50)
                    {
                        sv.Cells[i, 4].Text = "";
                    }
                }
                FpSOperater.UnLockBlock(sv, 30, 33, 4, 4);
                FpSOperater.UnLockBlock(sv, 36, 37, 4, 4);

            }


            else if (sv.Cells[7, 1].Text == "指定扣缴")
            {
                // For "指定扣缴", rows 30–43 of column 4 are locked and cleared, except rows 39 and
                // 41, whose text is kept. Rows 46–47 and 52 are then unlocked.
                FpSOperater.LockBlock(sv, 30, 43, 4, 4);
                for (int i = 30; i <= 43; i++)
                {
                    if (i != 39 && i != 41)
                    {
                        sv.Cells[i, 4].Text = "";
                    }
                }

                FpSOperater.UnLockBlock(sv, 46, 47, 4, 4);
                FpSOperater.UnLockBlock(sv, 52, 52, 4, 4);

            }


        }

        
        #endregion

        #endregion
    }
}
