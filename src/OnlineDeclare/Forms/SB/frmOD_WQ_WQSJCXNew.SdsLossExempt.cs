/*
 * Fills FarPoint sheets with saved data for a set of tax sub-forms, one loader per form. Each
 * loader looks up a header record by PublicInfo.Sys_Comp.NSRSBH, a fixed per-loader code and the
 * period from GetShuiQi, then rebuilds the label in cell (1,0). It sets tsbFormula from the
 * header's SFGSJY flag and calls tsbFormula_CheckedChanged directly. It then loads detail records
 * by the header's BXH and writes their fields into fixed row and column offsets. With no header,
 * the toggle is forced on, and the 106000, 107011 and 107012 loaders also write default years or
 * today's date. The 107011, 107012 and 107014 loaders add rows through their AddLine_ helpers
 * before filling, so the sheet must already hold its template layout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Common.Http4J;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        #region private void Load_SDS_A_N_105091(SheetView sv)
        /// <summary>
        /// 加载 表 SDS_A_N_105091
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SDS_A_N_105091(SheetView sv)
        {            
            // The period string from GetShuiQi is the lookup key for the header record; the 106000
            // loader also parses it as an integer.
            string shuiqi = GetShuiQi();
            // A null result means nothing is saved for this form and period, and that choice
            // drives both the label date and the branch further down.
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105091,shuiqi);
             
            // Plain assignment comes before the += below so each load rebuilds the label from
            // scratch; appending straight away would stack one date per reload.
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            // With a saved header the date comes from its LRSJ via Convert.ToDateTime; without one
            // it is the current local date, both in the year-month-day Chinese format.
            if (model != null)
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            // Stays unassigned on the no-header path, where no detail records are read.
            IList<OD_SD_A_N_105091> sdsmodel;
            if (model != null)
            {
                // Only SFGSJY equal to 1 turns formula mode on; any other stored value turns it
                // off.
                if (model.SFGSJY == 1)//判断是否自动计算标志位
                {
                    tsbFormula.Checked = true;                    
                    // The handler is called explicitly with null sender and args, so formula mode
                    // is applied whether or not changing Checked raised the event; the handler
                    // must tolerate null arguments.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The filter is a string condition built from the header key, for example BXH 57
                // gives "BXH = 57"; an empty list leaves every data cell as the template had it.
                sdsmodel = BLLFactory.BLLInstance.CreateOD_SD_A_N_105091().GetModelList("BXH = " + model.BXH);
                for (int i = 0; i < sdsmodel.Count; i++)
                {
                    // Placement uses each record's LC rather than its list position, so record
                    // order does not matter: LC 3 goes to row 7, because data rows start four rows
                    // below LC.
                    int index = sdsmodel[i].LC;
                    // Template cells containing a "*" anywhere in their text are left alone, so
                    // marked cells keep their marker while the other columns of the same row are
                    // filled.
                    if (!sv.Cells[index + 4, 2].Text.Contains("*"))
                    {
                        sv.Cells[index + 4, 2].Text = sdsmodel[i].ZZJE.ToString();
                    }

                    if (!sv.Cells[index + 4, 3].Text.Contains("*"))
                    {
                        sv.Cells[index + 4, 3].Text = sdsmodel[i].CZSR.ToString();
                    }

                    if (!sv.Cells[index + 4, 4].Text.Contains("*"))
                    {
                        sv.Cells[index + 4, 4].Text = sdsmodel[i].PCSR.ToString();
                    }

                    if (!sv.Cells[index + 4, 5].Text.Contains("*"))
                    {
                        sv.Cells[index + 4, 5].Text = sdsmodel[i].JSJC.ToString();
                    }

                    if (!sv.Cells[index + 4, 6].Text.Contains("*"))
                    {
                        sv.Cells[index + 4, 6].Text = sdsmodel[i].SSJE.ToString();
                    }

                    if (!sv.Cells[index + 4, 7].Text.Contains("*"))
                    {
                        sv.Cells[index + 4, 7].Text = sdsmodel[i].NSTZJE.ToString();
                    }
                }
            }
            else
            {
                // No saved header: formula mode is forced on and the data cells keep their
                // template contents.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

        #region private void Load_SD_A_N_105100(SheetView sv)
        /// <summary>
        /// 加载 表 SD_A_N_105100
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SD_A_N_105100(SheetView sv)
        {
            // Same header lookup as the other loaders, with this form's code.
            string shuiqi = GetShuiQi();
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105100, shuiqi);

            // Label rebuilt by assignment first, then the date appended, as in every loader here.
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (model != null)
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            IList<OD_SD_A_N_105100> sdsmodel;
            if (model != null)
            {
                // SFGSJY equal to 1 enables formula mode; anything else disables it.
                if (model.SFGSJY == 1)//判断是否自动计算标志位
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Records are placed by list order, not by any row field, so the order
                // GetModelList returns decides which row each record lands in.
                sdsmodel = BLLFactory.BLLInstance.CreateOD_SD_A_N_105100().GetModelList("BXH = " + model.BXH);
                // The loop runs 1-based so record i-1 goes to row i+4: the first record fills row
                // 5, the third fills row 7.
                for (int i = 1; i <= sdsmodel.Count; i++)
                {
                    // Unlike the 105091 loader there is no "*" check, so every one of columns 2 to
                    // 8 is overwritten for each record.
                    sv.Cells[i + 4, 2].Text = sdsmodel[i - 1].YBZZJE.ToString();
                    sv.Cells[i + 4, 3].Text = sdsmodel[i - 1].YBSSJE.ToString();
                    sv.Cells[i + 4, 4].Text = sdsmodel[i - 1].YBNSTZJE.ToString();
                    sv.Cells[i + 4, 5].Text = sdsmodel[i - 1].TSZZJE.ToString();
                    sv.Cells[i + 4, 6].Text = sdsmodel[i - 1].TSSSJE.ToString();
                    sv.Cells[i + 4, 7].Text = sdsmodel[i - 1].TSNSJE.ToString();
                    sv.Cells[i + 4, 8].Text = sdsmodel[i - 1].NSTZJE.ToString();
                }

            }
            else
            {
                // No saved header: formula mode on, template left as is.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);

            }
        }
        #endregion

        #region private void Load_SD_A_N_105110(SheetView sv)
        /// <summary>
        /// 加载 表 SD_A_N_105110
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SD_A_N_105110(SheetView sv)
        {
            string shuiqi = GetShuiQi();
            // Header lookup with this form's code for the current period.
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105110, shuiqi);

            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (model != null)
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            IList<OD_SD_A_N_105110> sdsmodel;
            if (model != null)
            {
                // Flag value 1 means formula mode on; other values switch it off.
                if (model.SFGSJY == 1)//判断是否自动计算标志位
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail records for this header, placed by list position.
                sdsmodel = BLLFactory.BLLInstance.CreateOD_SD_A_N_105110().GetModelList("BXH = " + model.BXH);
                // Record i-1 writes only column 2 of row i+2, so the first record fills row 3 and
                // five records fill rows 3 to 7.
                for (int i = 1; i <= sdsmodel.Count; i++)
                {
                    sv.Cells[i + 2, 2].Text = sdsmodel[i - 1].JE.ToString();
                }

            }
            else
            {
                // No saved header: formula mode on, nothing else written.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

        #region private void Load_SD_A_N_105120(SheetView sv)
        /// <summary>
        /// 加载 表 SD_A_N_105120
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SD_A_N_105120(SheetView sv)
        {
            string shuiqi = GetShuiQi();
            // Header lookup with this form's code for the current period.
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105120, shuiqi);

            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (model != null)
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            IList<OD_SD_A_N_105120> sdsmodel;
            if (model != null)
            {
                // Flag value 1 means formula mode on; other values switch it off.
                if (model.SFGSJY == 1)//判断是否自动计算标志位
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail records for this header, placed by list position.
                sdsmodel = BLLFactory.BLLInstance.CreateOD_SD_A_N_105120().GetModelList("BXH = " + model.BXH);
                // Record i-1 fills row i+4, so data starts at row 5; each record fills three
                // columns, 2 to 4.
                for (int i = 1; i <= sdsmodel.Count; i++)
                {
                    sv.Cells[i + 4, 2].Text = sdsmodel[i - 1].ZZJE.ToString();
                    sv.Cells[i + 4, 3].Text = sdsmodel[i - 1].SSJE.ToString();
                    sv.Cells[i + 4, 4].Text = sdsmodel[i - 1].NSTZJE.ToString();
                }
            }
            else
            {
                // No saved header: formula mode on, template untouched.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

        #region private void Load_SD_A_N_106000(SheetView sv)
        /// <summary>
        /// 加载 表 SD_A_N_106000
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SD_A_N_106000(SheetView sv)
        {
            string shuiqi = GetShuiQi();
            // Header lookup with this form's code; the no-header branch below also needs the same
            // period string.
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40106000, shuiqi);

            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (model != null)
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            IList<OD_SD_A_N_106000> sdsmodel;
            if (model != null)
            {
                // Flag value 1 means formula mode on; other values switch it off.
                if (model.SFGSJY == 1)//判断是否自动计算标志位
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail records for this header, placed by list position starting at row 7.
                sdsmodel = BLLFactory.BLLInstance.CreateOD_SD_A_N_106000().GetModelList("BXH = " + model.BXH);
                // Record i fills row i+7 across columns 2 to 12. A cell is skipped only when its
                // whole text equals "*", so a cell with other text around a star is still
                // overwritten.
                for (int i = 0; i < sdsmodel.Count; i++)
                {
                    if (sv.Cells[i + 7, 2].Text != "*")
                    {
                        sv.Cells[i + 7, 2].Text = sdsmodel[i].ND.ToString();
                    }
                    if (sv.Cells[i + 7, 3].Text != "*")
                    {
                        sv.Cells[i + 7, 3].Text = sdsmodel[i].NSTZHSD.ToString();
                    }
                    if (sv.Cells[i + 7, 4].Text != "*")
                    {
                        sv.Cells[i + 7, 4].Text = sdsmodel[i].HBFL.ToString();
                    }
                    if (sv.Cells[i + 7, 5].Text != "*")
                    {
                        sv.Cells[i + 7, 5].Text = sdsmodel[i].DNKMB.ToString();
                    }
                    if (sv.Cells[i + 7, 6].Text != "*")
                    {
                        sv.Cells[i + 7, 6].Text = sdsmodel[i].YQSI.ToString();
                    }
                    if (sv.Cells[i + 7, 7].Text != "*")
                    {
                        sv.Cells[i + 7, 7].Text = sdsmodel[i].YQSAN.ToString();
                    }
                    if (sv.Cells[i + 7, 8].Text != "*")
                    {
                        sv.Cells[i + 7, 8].Text = sdsmodel[i].YQER.ToString();
                    }
                    if (sv.Cells[i + 7, 9].Text != "*")
                    {
                        sv.Cells[i + 7, 9].Text = sdsmodel[i].YQYI.ToString();
                    }
                    if (sv.Cells[i + 7, 10].Text != "*")
                    {
                        sv.Cells[i + 7, 10].Text = sdsmodel[i].YQHJ.ToString();
                    }
                    if (sv.Cells[i + 7, 11].Text != "*")
                    {
                        sv.Cells[i + 7, 11].Text = sdsmodel[i].BNSJ.ToString();
                    }
                    if (sv.Cells[i + 7, 12].Text != "*")
                    {
                        sv.Cells[i + 7, 12].Text = sdsmodel[i].KJZ.ToString();
                    }

                }
                // After the loop, the seventh record's ND is copied into cell (13,12); this needs
                // at least seven records, and fewer makes the index throw.
                sv.Cells[13, 12].Text = sdsmodel[6].ND.ToString();
            }
            else
            {
                // No saved header: formula mode on, then the year column is seeded from another
                // source.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                // A second header is looked up with a different code for the same period, and its
                // BXH keys the record holding a base year.
                OD_BB_BSY jbxxmodel = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 400000, shuiqi);
                if (jbxxmodel != null)
                {
                    // The record is fetched by that header's BXH with 1 as the second argument; a
                    // null result falls back to the period string.
                    OD_SD_A_N_FM0000 jbxxmodel2 = BLLFactory.BLLInstance.CreateOD_SD_A_N_FM0000().GetModel(jbxxmodel.BXH, 1);
                    if (jbxxmodel2 != null)
                    {
                        // The first four characters of CValue are taken as the base year, so
                        // CValue must hold at least four characters that parse as an integer, or
                        // Substring or int.Parse throws.
                        string nndate = jbxxmodel2.CValue.ToString().Substring(0, 4);
                        // Rows 7 to 12 of column 2 get the five years before the base year and
                        // then the base year: base Y gives Y-5 in row 7, through Y-1 in row 11 and
                        // Y in row 12.
                        sv.Cells[7, 2].Text = (int.Parse(nndate) - 5).ToString();
                        sv.Cells[8, 2].Text = (int.Parse(nndate) - 4).ToString();
                        sv.Cells[9, 2].Text = (int.Parse(nndate) - 3).ToString();
                        sv.Cells[10, 2].Text = (int.Parse(nndate) - 2).ToString();
                        sv.Cells[11, 2].Text = (int.Parse(nndate) - 1).ToString();
                        sv.Cells[12, 2].Text = nndate;
                    }
                    else
                    {
                        // Fallback when the second lookup finds no record: the whole period string
                        // is the base year, so it must parse as an integer.
                        string nndate = shuiqi;
                        sv.Cells[7, 2].Text = (int.Parse(nndate) - 5).ToString();
                        sv.Cells[8, 2].Text = (int.Parse(nndate) - 4).ToString();
                        sv.Cells[9, 2].Text = (int.Parse(nndate) - 3).ToString();
                        sv.Cells[10, 2].Text = (int.Parse(nndate) - 2).ToString();
                        sv.Cells[11, 2].Text = (int.Parse(nndate) - 1).ToString();
                        sv.Cells[12, 2].Text = nndate;
                    }
                }
                else
                {
                    // Same fallback when the second header itself is missing; the six rows are
                    // filled exactly as above.
                    string nndate = shuiqi;
                    sv.Cells[7, 2].Text = (int.Parse(nndate) - 5).ToString();
                    sv.Cells[8, 2].Text = (int.Parse(nndate) - 4).ToString();
                    sv.Cells[9, 2].Text = (int.Parse(nndate) - 3).ToString();
                    sv.Cells[10, 2].Text = (int.Parse(nndate) - 2).ToString();
                    sv.Cells[11, 2].Text = (int.Parse(nndate) - 1).ToString();
                    sv.Cells[12, 2].Text = nndate;
                }
            }
        }
        #endregion

        #region private void Load_SD_A_N_107010(SheetView sv)
        /// <summary>
        /// 加载 表 SD_A_N_107010
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SD_A_N_107010(SheetView sv)
        {
            string shuiqi = GetShuiQi();
            // Header lookup with this form's code for the current period.
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40107010, shuiqi);

            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (model != null)
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            IList<OD_SD_A_N_107010> sdsmodel;
            if (model != null)
            {
                // Flag value 1 means formula mode on; other values switch it off.
                if (model.SFGSJY == 1)//判断是否自动计算标志位
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail records for this header, placed by list position.
                sdsmodel = BLLFactory.BLLInstance.CreateOD_SD_A_N_107010().GetModelList("BXH = " + model.BXH);
                // Record i writes column 2 of row i+3 with no "*" check: the first record fills
                // row 3.
                for (int i = 0; i < sdsmodel.Count; i++)
                {
                    sv.Cells[i + 3, 2].Text = sdsmodel[i].JE.ToString();
                }

            }
            else
            {
                // No saved header: formula mode on, template left unchanged.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

        #region private void Load_SD_A_N_107011(SheetView sv)
        /// <summary>
        /// 加载 表 SD_A_N_107011
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SD_A_N_107011(SheetView sv)
        {
            string shuiqi = GetShuiQi();
            // Header lookup with this form's code for the current period.
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40107011, shuiqi);

            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (model != null)
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            IList<OD_SD_A_N_107011> sdsmodel;
            if (model != null)
            {
                // Flag value 1 means formula mode on; other values switch it off.
                if (model.SFGSJY == 1)//判断是否自动计算标志位
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The last record in this list holds the totals line and the rest are detail
                // lines, which shapes the loops and the writes after them.
                sdsmodel = BLLFactory.BLLInstance.CreateOD_SD_A_N_107011().GetModelList("BXH = " + model.BXH);
                if (sdsmodel != null)
                {
                    // The template is grown by Count-2 rows, one fewer than the detail lines, so
                    // the template must start with room for one line. With 4 records, 2 rows are
                    // added; with 0 or 1 record the loop does not run.
                    for (int i = 0; i < sdsmodel.Count - 2; i++)
                    {
                        AddLine_107011();
                    }
                    // All records except the last fill 16 columns starting at row 16: with 4
                    // records, records 0 to 2 land in rows 16 to 18.
                    for (int i = 0; i < sdsmodel.Count - 1; i++)
                    {
                        sv.Cells[i + 16, 1].Text = sdsmodel[i].BTZQY.ToString();
                        sv.Cells[i + 16, 2].Text = sdsmodel[i].TZXZ.ToString();
                        sv.Cells[i + 16, 3].Text = sdsmodel[i].TZCB.ToString();
                        sv.Cells[i + 16, 4].Text = sdsmodel[i].TZBL.ToString();
                        sv.Cells[i + 16, 5].Text = sdsmodel[i].BTZQYLRFP.ToString();
                        sv.Cells[i + 16, 6].Text = sdsmodel[i].YJDGS.ToString();
                        sv.Cells[i + 16, 7].Text = sdsmodel[i].FDDBTZQY.ToString();
                        sv.Cells[i + 16, 8].Text = sdsmodel[i].BQSQY.ToString();
                        sv.Cells[i + 16, 9].Text = sdsmodel[i].YQRDGX.ToString();
                        sv.Cells[i + 16, 10].Text = sdsmodel[i].CBTZQYCH.ToString();
                        sv.Cells[i + 16, 11].Text = sdsmodel[i].JSTZBL.ToString();
                        sv.Cells[i + 16, 12].Text = sdsmodel[i].SHCQCB.ToString();
                        sv.Cells[i + 16, 13].Text = sdsmodel[i].QDZC.ToString();
                        sv.Cells[i + 16, 14].Text = sdsmodel[i].CHHJSTZ.ToString();
                        sv.Cells[i + 16, 15].Text = sdsmodel[i].YQDDGX.ToString();
                        sv.Cells[i + 16, 16].Text = sdsmodel[i].HJ.ToString();
                    }
                }
                else
                {
                    sv.Cells[16, 5].Text = System.DateTime.Now.ToString("yyyy-MM-dd");
                }
                // The last record fills only columns 6, 9, 15 and 16 of row Count+15, the row just
                // below the detail lines (row 19 for 4 records); this needs at least one record,
                // since an empty list gives index -1.
                sv.Cells[sdsmodel.Count + 15, 6].Text = sdsmodel[sdsmodel.Count - 1].YJDGS.ToString();
                sv.Cells[sdsmodel.Count + 15, 9].Text = sdsmodel[sdsmodel.Count - 1].YQRDGX.ToString();
                sv.Cells[sdsmodel.Count + 15, 15].Text = sdsmodel[sdsmodel.Count - 1].YQDDGX.ToString();
                sv.Cells[sdsmodel.Count + 15, 16].Text = sdsmodel[sdsmodel.Count - 1].HJ.ToString();
            }
            else
            {
                // No saved header: today's date goes into row 16 column 5 in year-month-day form,
                // then formula mode is forced on.
                sv.Cells[16, 5].Text = DateTime.Now.ToString("yyyy-MM-dd");
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

        #region private void Load_SD_A_N_107012(SheetView sv)
        /// <summary>
        /// 加载 表 SD_A_N_107012
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SD_A_N_107012(SheetView sv)
        {
            string shuiqi = GetShuiQi();
            // Header lookup with this form's code for the current period.
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40107012, shuiqi);

            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (model != null)
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            IList<OD_SD_A_N_107012> sdsmodel;
            if (model != null)
            {
                // Flag value 1 means formula mode on; other values switch it off.
                if (model.SFGSJY == 1)//判断是否自动计算标志位
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // As with 107011, the last record is the totals line and the others are detail
                // lines.
                sdsmodel = BLLFactory.BLLInstance.CreateOD_SD_A_N_107012().GetModelList("BXH = " + model.BXH);
                if (sdsmodel != null)
                {
                    // Count-2 rows are added, so the template must start with room for one detail
                    // line; with 3 records, one row is added.
                    for (int i = 0; i < sdsmodel.Count - 2; i++)
                    {
                        AddLine_107012();
                    }
                }
                else
                {
                    sv.Cells[9, 2].Text = System.DateTime.Now.ToString("yyyy-MM-dd");
                }
                // All records except the last fill columns 1 to 10 from row 9, so with 3 records,
                // records 0 and 1 go to rows 9 and 10.
                for (int i = 0; i < sdsmodel.Count - 1; i++)
                {
                    sv.Cells[i + 9, 1].Text = sdsmodel[i].SCDCPMC.ToString();
                    sv.Cells[i + 9, 2].Text = (sdsmodel[i].QDSJ).ToString();
                    sv.Cells[i + 9, 3].Text = sdsmodel[i].YXQ.ToString();
                    sv.Cells[i + 9, 4].Text = sdsmodel[i].BH.ToString();
                    sv.Cells[i + 9, 5].Text = sdsmodel[i].LB.ToString();
                    sv.Cells[i + 9, 6].Text = sdsmodel[i].ZHLYDZY.ToString();
                    sv.Cells[i + 9, 7].Text = (sdsmodel[i].ZHLYBL).ToString();
                    sv.Cells[i + 9, 8].Text = sdsmodel[i].GDDBZ.ToString();
                    sv.Cells[i + 9, 9].Text = sdsmodel[i].SRJE.ToString();
                    sv.Cells[i + 9, 10].Text = sdsmodel[i].JJSR.ToString();
                }
                // Only JJSR of the last record is shown, in column 10 of row Count+8, directly
                // under the detail lines (row 11 for 3 records); this needs at least one record.
                sv.Cells[sdsmodel.Count + 8, 10].Text = sdsmodel[sdsmodel.Count - 1].JJSR.ToString();
            }
            else
            {
                // No saved header: today's date in row 9 column 2, then formula mode forced on.
                sv.Cells[9, 2].Text = DateTime.Now.ToString("yyyy-MM-dd");
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

        #region private void Load_SD_A_N_107013(SheetView sv)
        /// <summary>
        /// 加载 表 SD_A_N_107013
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SD_A_N_107013(SheetView sv)
        {
            string shuiqi = GetShuiQi();
            // Header lookup with this form's code for the current period.
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40107013, shuiqi);

            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (model != null)
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            IList<OD_SD_A_N_107013> sdsmodel;
            if (model != null)
            {
                // Flag value 1 means formula mode on; other values switch it off.
                if (model.SFGSJY == 1)//判断是否自动计算标志位
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail records for this header, placed by list position.
                sdsmodel = BLLFactory.BLLInstance.CreateOD_SD_A_N_107013().GetModelList("BXH = " + model.BXH);
                // Record i fills column 2 of row i+3 unless that cell's whole text is "*", the
                // same exact check as the 106000 loader.
                for (int i = 0; i < sdsmodel.Count; i++)
                {
                    if (sv.Cells[i + 3, 2].Text != "*")
                    {
                        sv.Cells[i + 3, 2].Text = sdsmodel[i].JE.ToString();
                    }
                }

            }
            else
            {
                // No saved header: formula mode on, template untouched.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

        #region private void Load_SD_A_N_107014(SheetView sv)
        /// <summary>
        /// 加载 表 SD_A_N_107014
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SD_A_N_107014(SheetView sv)
        {
            string shuiqi = GetShuiQi();
            // Header lookup with this form's code for the current period.
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40107014, shuiqi);

            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (model != null)
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            IList<OD_SD_A_N_107014> sdsmodel;
            if (model != null)
            {
                // Flag value 1 means formula mode on; other values switch it off.
                if (model.SFGSJY == 1)//判断是否自动计算标志位
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // As with 107011 and 107012, the list ends with a totals record, but here that
                // record is written in full on its own row.
                sdsmodel = BLLFactory.BLLInstance.CreateOD_SD_A_N_107014().GetModelList("BXH = " + model.BXH);
                if (sdsmodel != null)
                {
                    // Count-2 rows are added, so the template must start with one detail row and
                    // the totals row; with 3 records, one row is added.
                    for (int i = 0; i < sdsmodel.Count - 2; i++)
                    {
                        AddLine_107014();
                    }
                }
                // Every record, the last one included, fills a row from 16 down: with 3 records,
                // rows 16 to 18, with row 18 taking the totals record.
                for (int i = 0; i < sdsmodel.Count; i++)
                {
                    // Column 1 is skipped for the last record only, so the totals row keeps its
                    // template text in that column while columns 2 to 19 are still written.
                    if (i != sdsmodel.Count - 1)
                    {
                        sv.Cells[i + 16, 1].Text = sdsmodel[i].YFXM.ToString();
                    }
                    sv.Cells[i + 16, 2].Text = sdsmodel[i].YFHDZJXF.ToString();
                    sv.Cells[i + 16, 3].Text = sdsmodel[i].ZJCSYFHD.ToString();
                    sv.Cells[i + 16, 4].Text = sdsmodel[i].ZMYYYFHD.ToString();
                    sv.Cells[i + 16, 5].Text = sdsmodel[i].ZMYYYFTXF.ToString();
                    sv.Cells[i + 16, 6].Text = sdsmodel[i].ZJSY.ToString();
                    sv.Cells[i + 16, 7].Text = sdsmodel[i].YFCGLZ.ToString();
                    sv.Cells[i + 16, 8].Text = sdsmodel[i].KTKFJS.ToString();
                    sv.Cells[i + 16, 9].Text = sdsmodel[i].SJZDZL.ToString();
                    sv.Cells[i + 16, 10].Text = sdsmodel[i].NDYFFY.ToString();
                    sv.Cells[i + 16, 11].Text = sdsmodel[i].JZWBZS.ToString();
                    sv.Cells[i + 16, 12].Text = sdsmodel[i].KJJKC.ToString();
                    sv.Cells[i + 16, 13].Text = sdsmodel[i].JRBNSY.ToString();
                    sv.Cells[i + 16, 14].Text = sdsmodel[i].JRBNYFKC.ToString();
                    sv.Cells[i + 16, 15].Text = sdsmodel[i].BNWXZCJE.ToString();
                    sv.Cells[i + 16, 16].Text = sdsmodel[i].BNJJTXE.ToString();
                    sv.Cells[i + 16, 17].Text = sdsmodel[i].YQBNJJTXE.ToString();
                    sv.Cells[i + 16, 18].Text = sdsmodel[i].WXZCBN.ToString();
                    sv.Cells[i + 16, 19].Text = sdsmodel[i].BNHJ.ToString();
                }
            }
            else
            {
                // No saved header: formula mode on, template left unchanged.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion
    }
}
