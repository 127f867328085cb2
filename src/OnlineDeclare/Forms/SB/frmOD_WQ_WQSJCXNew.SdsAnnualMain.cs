/*
 * Loads saved annual income-tax declaration data into the FarPoint spreadsheet sheets of this
 * form, one method per report sheet. Most methods look up a header record (OD_BB_BSY) by taxpayer
 * id, a numeric report-type code and the period string from GetShuiQi. When the header is found,
 * they set tsbFormula from its SFGSJY flag, run tsbFormula_CheckedChanged, then fetch the detail
 * rows by the header's BXH and write each row into cells whose position comes from its line number
 * LC. When the header is missing, most of them switch the formula toggle on and leave the sheet's
 * own cells in place. All of them read the shared company data in PublicInfo.Sys_Comp, and several
 * also change the shared tsbFormula button and fpSpread1 control, so the toggle is always set
 * before detail values are written.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        /// <summary>
        /// Fills the sheet for report type 519. It first reads the type 516 record of the same
        /// period to decide whether cell (5,5) can be edited, then loads the saved 519 amounts.
        /// </summary>
        private void LoadOD_SD_YJA_JMSDSYHMXB(SheetView sv)
        {
             
            #region 	加载页面计算公式

            sv.Cells[1, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            int nSSBLX = 516;
            // The period string returned here is the third lookup key for both the 516 and the 519
            // header.
            string nsY = GetShuiQi();
            OD_BB_BSY model_516;
            model_516 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, nSSBLX, nsY.ToString());
            if (model_516 != null)
            {
                // Detail rows of the 516 record; the row with LC 1 supplies the GXJSQY value
                // tested below.
                List<OD_SD_YJA_ZB_YJNSSBB> listBxh = BLLInstance.CreateOD_SD_YJA_ZB_YJNSSBB().GetModelList("BXH = " + model_516.BXH);
                if (listBxh.Count > 0)
                {
                    int? gxjsqy = listBxh.Find(o => o.LC == 1).GXJSQY;
                    // Cell (5,5) is opened, with a white background, only when GXJSQY has a value
                    // and that value is 0. A null value or any other number locks the cell, clears
                    // it and paints it grey (238,238,238), the colour these sheets use for locked
                    // cells.
                    if (gxjsqy.HasValue && Convert.ToInt32(gxjsqy) == 0)
                    {
                        sv.Cells[5, 5].Locked = false;
                        sv.Cells[5, 5].BackColor = Color.White;                       
                    }
                    else
                    {
                        sv.Cells[5, 5].Locked = true;
                        sv.Cells[5, 5].Text = "";
                        sv.Cells[5, 5].BackColor = Color.FromArgb(238, 238, 238);
                    }
                }
                
            }

                           
              


            int nSSBLX1 =519;
            
            OD_BB_BSY model_519;
            model_519 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, nSSBLX1,nsY );
            if (model_519 != null)
            {
                // SFGSJY 1 turns the formula toggle on and any other value turns it off. Calling
                // the handler directly makes it run even when Checked already held that value,
                // since assigning an unchanged value raises no CheckedChanged.
                if (model_519.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_YJA_JMSDSYHMXB> ilist_519 = BLLInstance.CreateOD_SD_YJA_JMSDSYHMXB().GetModelList("BXH = " + model_519.BXH);
                for (int i = 0; i < ilist_519.Count; i++)
                {
                    if (ilist_519[i].LC == 29)
                    {
                        sv.Cells[32, 2].Value = ilist_519[i].JZHMZ.ToString();
                        sv.Cells[32, 4].Text=ilist_519[i].JZFD.ToString();    
                    }
                    // A detail row lands on sheet row LC + 3, column 5. For example, LC 5 fills
                    // row 8. A cell whose text contains "--" keeps that text, so those cells never
                    // receive a saved amount.
                    if (!sv.Cells[ilist_519[i].LC + 3, 5].Text.Contains("--"))
                    {
                        sv.Cells[ilist_519[i].LC + 3, 5].Text = ilist_519[i].BNLJJE.ToString();
                    }
                }
            }
            else
            {
                // With no saved 519 header, the formula toggle is switched on and the sheet keeps
                // whatever its cells already hold.
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }


            // Ends any cell edit still active on fpSpread1 once the cells have been rewritten.
            this.fpSpread1.StopCellEditing();
           #endregion 
        }

        /// <summary>
        /// Fills the sheet for report type 518. Each saved line maps to sheet row LC + 5 and
        /// carries six amounts for columns 2 to 7.
        /// </summary>
        private void LoadOD_SD_YJA_GDZCJSZJYHMXB(SheetView sv)
        {
           
            #region 	加载页面计算公式

            sv.Cells[1, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);

            string nsY = GetShuiQi();
            int nSSBLX1 = 518;

            OD_BB_BSY model_518;
            model_518 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, nSSBLX1, nsY.ToString());
            if (model_518 != null)
            {
                if (model_518.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // The six amounts go, in order, to columns 2 to 7: ZCYZ, ZZZJJE, AZSSGDJSDYBZJJE,
                // XSJSZJYHJSDZJJE, NSTJJE and XSJSZJYHJE. For example, LC 1 fills row 6. Each cell
                // is checked on its own, so any cell whose text contains "--" is skipped while the
                // others in the row are still filled.
                IList<OD_SD_YJA_GDZCJSZJYHMXB> ilist_518 = BLLInstance.CreateOD_SD_YJA_GDZCJSZJYHMXB().GetModelList("BXH = " + model_518.BXH);
                for (int i = 0; i < ilist_518.Count; i++)
                {
                    if (!sv.Cells[ilist_518[i].LC + 5, 2].Text.Contains("--"))
                    {
                        sv.Cells[ilist_518[i].LC + 5, 2].Text = ilist_518[i].ZCYZ.ToString();

                    }
                    if (!sv.Cells[ilist_518[i].LC + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[ilist_518[i].LC + 5, 3].Text = ilist_518[i].ZZZJJE.ToString();

                    }
                    if (!sv.Cells[ilist_518[i].LC + 5, 4].Text.Contains("--"))
                    {
                        sv.Cells[ilist_518[i].LC + 5, 4].Text = ilist_518[i].AZSSGDJSDYBZJJE.ToString();

                    }
                    if (!sv.Cells[ilist_518[i].LC + 5, 5].Text.Contains("--"))
                    {
                        sv.Cells[ilist_518[i].LC + 5, 5].Text = ilist_518[i].XSJSZJYHJSDZJJE.ToString();

                    }
                    if (!sv.Cells[ilist_518[i].LC + 5, 6].Text.Contains("--"))
                    {
                        sv.Cells[ilist_518[i].LC + 5, 6].Text = ilist_518[i].NSTJJE.ToString();

                    }
                    if (!sv.Cells[ilist_518[i].LC + 5, 7].Text.Contains("--"))
                    {
                        sv.Cells[ilist_518[i].LC + 5, 7].Text = ilist_518[i].XSJSZJYHJE.ToString();

                    }
                }
            }
            else
            {
                // With no saved 518 header, the formula toggle is switched on.
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }


            this.fpSpread1.StopCellEditing();
         }
           #endregion 
        /// <summary>
        /// Fills the type 520 sheet in two parts: summary cells from the first detail list, then
        /// one row per entry of the second list starting at row 8.
        /// </summary>
        private void LoadOD_SD_YJA_FZJG_HZNSFZJGFPB(SheetView sv)
        {
           
            #region 	加载页面计算公式
            // The title cell text comes from GetSpanStringByPick1, not from the company name used
            // on the other sheets.
            sv.Cells[1, 0].Text = GetSpanStringByPick1();

            string nsY = GetShuiQi();
            int nSSBLX1 = 520;


            OD_BB_BSY model_520;
            model_520 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, nSSBLX1, nsY.ToString());
            if (model_520 != null)
            {
                if (model_520.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_SD_YJA_FZJG_HZNSFZJGFPB1> ilist_520_1 = BLLInstance.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB1().GetModelList("BXH = " + model_520.BXH);
                IList<OD_SD_YJA_FZJG_HZNSFZJGFPB2> ilist_520_2 = BLLInstance.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB2().GetModelList("BXH = " + model_520.BXH);
                // Every record of the first list writes the same fixed cells in rows 2 and 5, so
                // when there are several records the last one's values remain.
                for (int i = 0; i < ilist_520_1.Count; i++)
                {
                    sv.Cells[2, 1].Text = ilist_520_1[i].ZJGMC.Trim();
                    sv.Cells[5, 0].Text = ilist_520_1[i].ZJGNSRSBH.Trim();
                    sv.Cells[5, 1].Text = ilist_520_1[i].YNSSDE.ToString();
                    sv.Cells[5, 3].Text = ilist_520_1[i].ZJGFTSDSE.ToString();
                    sv.Cells[5, 5].Text = ilist_520_1[i].ZJGCZJZFPSDSE.ToString();
                    sv.Cells[5, 7].Text = ilist_520_1[i].FZJGFTSDSE.ToString();
                }

                // AddLineHZNSFZJGFPB is called once for each record beyond the first two. For
                // example, 5 records give 3 calls, and 2 or fewer records give none because Count
                // - 2 is then 0 or less. It runs before the fill loop, which writes record i to
                // row i + 8.
                for (int i = 0; i < ilist_520_2.Count - 2; i++)
                {
                    AddLineHZNSFZJGFPB();
                }
                for (int i = 0; i < ilist_520_2.Count; i++)
                {

                    // Columns 0 to 5 and column 8 are filled from the record; columns 6 and 7 are
                    // not written here.
                    sv.Cells[i + 8, 0].Text = ilist_520_2[i].FZJGNSRSBH.Trim();
                    sv.Cells[i + 8, 1].Text = ilist_520_2[i].FZJGMC.Trim();
                    sv.Cells[i + 8, 2].Text = ilist_520_2[i].YYSR.ToString();
                    sv.Cells[i + 8, 3].Text = ilist_520_2[i].ZGXC.ToString();
                    sv.Cells[i + 8, 4].Text = ilist_520_2[i].ZCZE.ToString();
                    sv.Cells[i + 8, 5].Text = ilist_520_2[i].FPBL.ToString();
                    sv.Cells[i + 8, 8].Text = ilist_520_2[i].FPSE.ToString();
                }

            }
            else
            {
                // With no saved 520 header, the summary row takes the company's own name and id,
                // the formula toggle is switched on, and LoadSQSJ runs only after the handler has
                // run.
                sv.Cells[2, 1].Text = string.Format("{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[5, 0].Text = string.Format("{0}", PublicInfo.Sys_Comp.NSRSBH);
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
            #endregion 
        }

         #region 加载页面计算公式
        /// <summary>
        /// Fills the cover sheet for type 400000: taxpayer id and name, period start and end, and
        /// the signature and date lines. Unlike the other loaders, it never touches tsbFormula.
        /// </summary>
        private void Load_SDS_A_N_FM0000(SheetView sv)
        {
           
            string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
            int nSSBLX = 400000;
            string nsY = GetShuiQi();

            OD_BB_BSY model_400000;
            model_400000 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, nSSBLX, nsY.ToString());

            sv.Cells[9, 3].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            sv.Cells[11, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            string year = nsY;
            // The default period runs from 01-01 to 12-31 of the year returned by GetShuiQi, so
            // year Y gives Y-01-01 to Y-12-31. Every branch below writes the start cell again, as
            // text, and the end cell again, as a DateTime value.
            string dt = year + "-" + "01" + "-" + "01";
            string dt1 = year + "-" + "12" + "-" + "31";
            DateTime enterTime = DateTime.Parse(dt); //年度纳税申报表本年度起始时间 
            DateTime enterTime1 = DateTime.Parse(dt1); //年度纳税申报本年度终止时间 
           
            sv.Cells[6, 3].Value = enterTime;
            sv.Cells[6, 6].Value = enterTime1;

            // The signature, fill, agent and acceptance date lines all show today's date in 年月日
            // form, whatever period is loaded.
            sv.Cells[23, 0].Text = "法定代表人（签章）:" + PublicInfo.Sys_Comp.FRXM + "         " + DateTime.Now.ToString("yyyy年MM月dd日");
            sv.Cells[33, 0].Text = "填报日期: " + DateTime.Now.ToString("yyyy年MM月dd日");
            sv.Cells[33, 3].Text = "代理申报日期:" + DateTime.Now.ToString("yyyy年MM月dd日");
            sv.Cells[33, 6].Text = "受理日期: " + DateTime.Now.ToString("yyyy年MM月dd日");
            sv.Cells[30, 0].Text = "会计主管：" + PublicInfo.Sys_Comp.OD_SB_KJZG;



             if (model_400000 != null)
             {
                 
                 IList<OD_SD_A_N_FM0000> iList_400000 = BLLInstance.CreateOD_SD_A_N_FM0000().GetModelList("BXH = " + model_400000.BXH);

                if (iList_400000 != null && iList_400000.Count > 0)
                 {
                     // CValue of the first saved row holds the period as two values separated by
                     // '|'. The first is rewritten as yyyy-MM-dd text in (6,3) and the second is
                     // parsed into (6,6).
                     string[] Str = iList_400000[0].CValue.Split('|');

                     sv.Cells[6, 3].Text = DateTime.Parse(Str[0]).ToString("yyyy-MM-dd");
                     sv.Cells[6, 6].Value = DateTime.Parse(Str[1]);
                 

                 }
                 else
                 {
                     // A header with no detail rows falls back to the whole-year default.
                     sv.Cells[6, 3].Text = DateTime.Parse(nsY + "-01-01").ToString("yyyy-MM-dd");
                     sv.Cells[6, 6].Value = DateTime.Parse(nsY + "-12-31");

                 }



             }
             else
             {
                 // With no header, the same whole-year defaults are written.
                 string dt2 = DateTime.Parse(nsY + "-01-01").ToString("yyyy-MM-dd");
                 sv.Cells[6, 3].Text =dt2;  //本年度起始时间,
                 sv.Cells[6, 6].Value = DateTime.Parse(nsY + "-12-31");  //本年度终止时间
             }
        }


        /// <summary>
        /// Fills the basic-information sheet for type 40000000. Three detail lists supply
        /// shareholder rows from row 30, investee rows from row 38, and the company's coded answers
        /// in rows 2 to 25.
        /// </summary>
        private void Load_SDS_A_N_000000(SheetView sv)
        {
            string nsY = GetShuiQi();
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
            int nSSBLX = 40000000;         
            
            OD_BB_BSY model_40000000;
            model_40000000 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, nSSBLX,nsY.ToString());
            if (model_40000000 != null)
                sv.Cells[1, 4].Text = string.Format("填表日期：{0}", Convert.ToDateTime(model_40000000.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 4].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));


            // The fill date in (1,4) comes from the header's LRSJ when a header exists, or from
            // today when it does not.
            if (model_40000000 != null)
            {
                if (model_40000000.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_SD_A_N_000000_1> iList_40000000 = BLLInstance.CreateOD_SD_A_N_000000_1().GetModelList("BXH = " + model_40000000.BXH);
                IList<OD_SD_A_N_000000_2> iList_40000000_2 = BLLInstance.CreateOD_SD_A_N_000000_2().GetModelList("BXH = " + model_40000000.BXH);
                IList<OD_SD_A_N_000000_3> iList_40000000_3 = BLLInstance.CreateOD_SD_A_N_000000_3().GetModelList("BXH = " + model_40000000.BXH);

               

                // Shareholder i goes to row 30 + i. GJ may hold several values separated by '|',
                // and only the first is shown. For example, "A|B" shows "A", and an empty GJ
                // leaves the cell empty.
                for (int i = 0; i < iList_40000000_2.Count; i++)
                {
                    sv.Cells[i + 30, 0].Text = iList_40000000_2[i].GDMC.ToString();
                    sv.Cells[i + 30, 1].Text = iList_40000000_2[i].ZJZL.ToString();
                    sv.Cells[i + 30, 3].Text = iList_40000000_2[i].ZJHM.ToString();
                    sv.Cells[i + 30, 5].Text = iList_40000000_2[i].JJXZ.ToString();
                    sv.Cells[i + 30, 6].Text = iList_40000000_2[i].TZBL.ToString();

                    if (iList_40000000_2[i].GJ.ToString() != "")
                    {
                        string[] Str = iList_40000000_2[i].GJ.ToString().Split('|');
                        sv.Cells[i + 30, 7].Text = Str[0];
                    }
                    else
                    {
                        sv.Cells[i + 30, 7].Text = "";
                    }
                    
                }
                // Investee i goes to row 38 + i, with six fields in columns 0, 1, 3, 5, 6 and 7.
                for (int i = 0; i < iList_40000000_3.Count; i++)
                {
                    sv.Cells[i + 38, 0].Text = iList_40000000_3[i].BTZZ.ToString();
                    sv.Cells[i + 38, 1].Text = iList_40000000_3[i].NSRSBH.ToString();
                    sv.Cells[i + 38, 3].Text = iList_40000000_3[i].JJXZ.ToString();
                    sv.Cells[i + 38, 5].Text = iList_40000000_3[i].TZBL.ToString();
                    sv.Cells[i + 38, 6].Text = iList_40000000_3[i].TZJE.ToString();
                    sv.Cells[i + 38, 7].Text = iList_40000000_3[i].ZCDZ.ToString();
                }
                // Each record of the first list writes the same fixed cells, so the last record's
                // values are the ones left. Several fields are parsed with int.Parse outside any
                // try, so a non-integer there ends the method with an exception.
                for (int i = 0; i < iList_40000000.Count; i++)
                {                  
                    sv.Cells[2, 0].Value = int.Parse(iList_40000000[i].SBLX.ToString());
                    sv.Cells[4, 2].Value = iList_40000000[i].HZNSQY101.ToString();
                    sv.Cells[5, 2].Value = iList_40000000[i].ZCZB102.ToString();
                    sv.Cells[5,6].Value = int.Parse(iList_40000000[i].JWZZ106.ToString());
                    sv.Cells[6, 2].Value = iList_40000000[i].SSHY103.ToString();
                    sv.Cells[6, 6].Value = int.Parse(iList_40000000[i].CSGJ107.ToString());
                    sv.Cells[7, 2].Value = iList_40000000[i].CYRS104.ToString();
                    sv.Cells[7, 6].Value = int.Parse(iList_40000000[i].CZJW108.ToString());
                    sv.Cells[8, 2].Value = iList_40000000[i].ZCZE105.ToString();
                    // A SSGS109 value that does not parse leaves (8,6) unchanged, and loading
                    // continues.
                    try
                    {
                        sv.Cells[8, 6].Value = int.Parse(iList_40000000[i].SSGS109.ToString());
                    }catch{}
                    
                    
                    try
                    {
                        // SYDKJ201 holds nine comma-separated integers for rows 10 to 18, in
                        // column 4 for the first and fourth values and column 2 for the others. A
                        // bad value or a shorter list stops at that point, and cells already set
                        // keep their new values. For example, a list of only three values fills
                        // rows 10 to 12 and nothing more.
                        string[] Str = iList_40000000[i].SYDKJ201.ToString().Split(',');
                        sv.Cells[10, 4].Value = int.Parse(Str[0]);
                        sv.Cells[11, 2].Value = int.Parse(Str[1]);
                        sv.Cells[12, 2].Value = int.Parse(Str[2]);
                        sv.Cells[13, 4].Value = int.Parse(Str[3]);
                        sv.Cells[14, 2].Value = int.Parse(Str[4]);
                        sv.Cells[15, 2].Value = int.Parse(Str[5]);
                        sv.Cells[16, 2].Value = int.Parse(Str[6]);
                        sv.Cells[17, 2].Value = int.Parse(Str[7]);
                        sv.Cells[18, 2].Value = int.Parse(Str[8]);
                    }
                    catch{}
                    
                    sv.Cells[19, 2].Value = iList_40000000[i].KJDA202.ToString();
                    sv.Cells[19, 6].Value = iList_40000000[i].KJHS203.ToString();
                    sv.Cells[20, 2].Value = int.Parse(iList_40000000[i].JZBWB204.ToString());
                    sv.Cells[20, 6].Value = int.Parse(iList_40000000[i].KJZC205.ToString());

                    try
                    {
                        // GDZC206 holds five comma-separated flags for the row 21 checkboxes in
                        // columns 2, 3, 4, 6 and 7. A value of 1 checks a box and any other
                        // integer clears it. A failure stops at that flag, and the earlier boxes
                        // keep their new state.
                        string[] Str = iList_40000000[i].GDZC206.ToString().Split(',');
                        if (int.Parse(Str[0]) == 1)
                        {
                            sv.Cells[21, 2].Value = true;
                        }
                        else
                        {
                            sv.Cells[21, 2].Value = false;
                        }
                        if (int.Parse(Str[1]) == 1)
                        {
                            sv.Cells[21, 3].Value = true;
                        }
                        else
                        {
                            sv.Cells[21, 3].Value = false;
                        }
                        if (int.Parse(Str[2]) == 1)
                        {
                            sv.Cells[21, 4].Value = true;
                        }
                        else
                        {
                            sv.Cells[21, 4].Value = false;
                        }
                        if (int.Parse(Str[3]) == 1)
                        {
                            sv.Cells[21, 6].Value = true;
                        }
                        else
                        {
                            sv.Cells[21, 6].Value = false;
                        }
                        if (int.Parse(Str[4]) == 1)
                        {
                            sv.Cells[21, 7].Value = true;
                        }
                        else
                        {
                            sv.Cells[21, 7].Value = false;
                        }
                    }
                    catch{}


                    try
                    {
                        // CHCB207 holds eight flags: the first four go to row 22, columns 2, 3, 5
                        // and 7, and the last four go to row 23, columns 2 to 5. The rule is again
                        // that 1 checks a box and any other integer clears it.
                        string[] Str = iList_40000000[i].CHCB207.ToString().Split(',');
                        if (int.Parse(Str[0]) == 1)
                        {
                            sv.Cells[22, 2].Value = true;
                        }
                        else
                        {
                            sv.Cells[22, 2].Value = false;
                        }
                        if (int.Parse(Str[1]) == 1)
                        {
                            sv.Cells[22, 3].Value = true;
                        }
                        else
                        {
                            sv.Cells[22, 3].Value = false;
                        }
                        if (int.Parse(Str[2]) == 1)
                        {
                            sv.Cells[22, 5].Value = true;
                        }
                        else
                        {
                            sv.Cells[22, 5].Value = false;
                        }
                        if (int.Parse(Str[3]) == 1)
                        {
                            sv.Cells[22, 7].Value = true;
                        }
                        else
                        {
                            sv.Cells[22, 7].Value = false;
                        }
                        if (int.Parse(Str[4]) == 1)
                        {
                            sv.Cells[23, 2].Value = true;
                        }
                        else
                        {
                            sv.Cells[23, 2].Value = false;
                        }
                        if (int.Parse(Str[5]) == 1)
                        {
                            sv.Cells[23, 3].Value = true;
                        }
                        else
                        {
                            sv.Cells[23, 3].Value = false;
                        }
                        if (int.Parse(Str[6]) == 1)
                        {
                            sv.Cells[23, 4].Value = true;
                        }
                        else
                        {
                            sv.Cells[23, 4].Value = false;
                        }
                        if (int.Parse(Str[7]) == 1)
                        {
                            sv.Cells[23, 5].Value = true;
                        }
                        else
                        {
                            sv.Cells[23, 5].Value = false;
                        }
                    }
                    catch{}
                    
                    // HZSS208 is parsed outside a try, so a non-integer value raises out of the
                    // method. SDS209 just below is guarded and is simply skipped on failure.
                    sv.Cells[24, 2].Value = int.Parse(iList_40000000[i].HZSS208.ToString());

                    try
                    {
                        sv.Cells[25, 2].Value = int.Parse(iList_40000000[i].SDS209.ToString());
                    }
                    catch{}                   
                 
                }
            }
            else
            {
                // With no saved header, (4,2) takes SD_SFFZJG and (6,2) takes HYDM from the
                // company data, and the handler runs with tsbFormula left in its current state.
                string nSSBLX_01 = EnumOD_SB_Config.SD_SFFZJG.ToString();
                OD_SB_Confg SD_SFFZJG = BLLInstance.CreateOD_SB_Config().GetModel(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.SD_SFFZJG.ToString());
                fpSpread1.ActiveSheet.Cells[4, 2].Value = PublicInfo.Sys_Comp.SD_SFFZJG;
              
                fpSpread1.ActiveSheet.Cells[6, 2].Text = PublicInfo.Sys_Comp.HYDM;
                tsbFormula_CheckedChanged(null, null);
               

            }    
        }

        /// <summary>
        /// Fills the main sheet for type 40100000, one amount per saved line in column 3.
        /// </summary>
        private void Load_SDS_A_N_100000(SheetView sv)
        {
            string nsY = GetShuiQi();
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
            int nSSBLX = 40100000;
            
            OD_BB_BSY model_40100000;
            model_40100000 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, nSSBLX,nsY.ToString());
            // The fill date is appended to the taxpayer-id text in (1,0), after three spaces, not
            // placed in its own cell.
            if (model_40100000 != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(model_40100000.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            if (model_40100000 != null)
            {
                if (model_40100000.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_SD_A_N_100000> iList_40100000 = BLLInstance.CreateOD_SD_A_N_100000().GetModelList("BXH = " + model_40100000.BXH);

                for (int i = 0; i < iList_40100000.Count; i++)
                {
                    // The sheet row is LC + 2, moved down one more from row 39 onward, so row 39
                    // never receives a saved amount. For example, LC 36 goes to row 38, and LC 37
                    // gives 39, which becomes 40. Cells whose text contains "*" keep that text.
                    int rowPos = (int)iList_40100000[i].LC + 2;
                    if (rowPos >= 39)
                        rowPos++;
                    if (!sv.Cells[rowPos, 3].Text.Contains("*"))
                    {
                        sv.Cells[rowPos, 3].Text = iList_40100000[i].JE.ToString();
                    }
                   
                }
            }
            else
            {
                // With no saved header, the formula toggle is switched on.
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Fills the sheet for type 40101010 with one amount per line at row LC + 2, column 2. For
        /// category A companies it then reads the basic-information record of the same period to
        /// decide whether (27,2) is locked.
        /// </summary>
        private void Load_SDS_A_N_101010(SheetView sv)
        {           
            string nsY = GetShuiQi();
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
            int nSSBLX = 40101010;
            
            OD_BB_BSY model_40101010 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, nSSBLX,nsY.ToString());
            if (model_40101010 != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(model_40101010.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            if (model_40101010 != null)
            {
                if (model_40101010.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_SD_A_N_101010> iList_40101010 = BLLInstance.CreateOD_SD_A_N_101010().GetModelList("BXH = " + model_40101010.BXH);

                for (int i = 0; i < iList_40101010.Count; i++)
                {
                    // For example, LC 3 fills row 5. Cells whose text contains "*" are skipped.
                    if (!sv.Cells[iList_40101010[i].LC + 2, 2].Text.Contains("*"))
                    {
                        sv.Cells[iList_40101010[i].LC + 2, 2].Text = iList_40101010[i].JE.ToString();
                    }
                    
               
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // Cell (27,2) is cleared and locked when the second value of SYDKJ201 in the saved
            // basic-information record is anything but "0". This check only runs for category A,
            // and it indexes [0] and [1]; a record with no lines is skipped, and a line needs at
            // least two comma-separated values.
            if (PublicInfo.Sys_Comp.QYSDSNLB == "A")
            {
               
                string nsY10101010 = GetShuiQi();

                OD_BB_BSY model_40000000 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000000, nsY10101010);
                if (model_40000000 != null)
                {
                    List<OD_SD_A_N_000000_1> list_nh000000 = BLLInstance.CreateOD_SD_A_N_000000_1().GetModelList("BXH=" + model_40000000.BXH);
                    if (list_nh000000.Count > 0 && list_nh000000[0].SYDKJ201 != "")
                    {
                        char[] CharDKJJ201 = { ',' };
                        string[] listDKJNH000000 = list_nh000000[0].SYDKJ201.Split(CharDKJJ201);
                        // For example, "1,0,..." leaves (27,2) as it is, while "1,2,..." clears
                        // and locks it.
                        if (listDKJNH000000[1] != "0")
                        {
                            sv.Cells[27, 2].Text = "";
                            sv.Cells[27, 2].Locked = true;
                            sv.Cells[27, 2].BackColor = Color.FromArgb(238, 238, 238);
                        }
                    }

                }
                
            }
        }

        /// <summary>
        /// Fills the sheet for type 40101020 in the same way as the 40101010 loader, but without
        /// the category A locking step.
        /// </summary>
        private void Load_SDS_A_N_101020(SheetView sv)
        {
        
            string nsY = GetShuiQi();
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
            int nSSBLX = 40101020;
            
            OD_BB_BSY model_40101020;
            model_40101020 = BLLInstance.CreateOD_BB_BSY().GetModel(nsrsbh, nSSBLX,nsY.ToString());
            if (model_40101020 != null)
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", Convert.ToDateTime(model_40101020.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text = sv.Cells[1, 0].Text + "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

            if (model_40101020 != null)
            {
                if (model_40101020.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<OD_SD_A_N_101020> iList_40101020 = BLLInstance.CreateOD_SD_A_N_101020().GetModelList("BXH = " + model_40101020.BXH);

                for (int i = 0; i < iList_40101020.Count; i++)
                {
                    // Line LC goes to row LC + 2, column 2, and cells whose text contains "*" keep
                    // that text.
                    if (!sv.Cells[iList_40101020[i].LC + 2, 2].Text.Contains("*"))
                    {
                        sv.Cells[iList_40101020[i].LC + 2, 2].Text = iList_40101020[i].JE.ToString();
                    }
                }

            }
            else
            {
                this.tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        } 
        #endregion
    }
}
