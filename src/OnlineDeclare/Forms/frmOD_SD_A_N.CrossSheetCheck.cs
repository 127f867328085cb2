/*
 * Validates one spreadsheet sheet of the declaration against other sheets already saved for the
 * same taxpayer and year, before that sheet is accepted. CheckDataBiaoJian first fetches the saved
 * header record of each related sheet. It then runs a series of if-blocks keyed on the integer
 * code in sv.Tag, some also gated by IFCZ, reading the current sheet's grid cells and comparing
 * them with rows loaded through the BLL factory by each header's BXH. A failed blocking rule shows
 * a warning through MessageEx and returns false at once, so later rules are not checked, while
 * some rules only warn and let execution continue. Reaching the end returns true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using System.Windows.Forms.Layout;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        //执行表间逻辑检查
        private bool CheckDataBiaoJian(FarPoint.Win.Spread.SheetView sv)
        {

            // The year string keys every header lookup below, so all cross-checks compare against
            // sheets saved for the same declaration year.
            string year = OD_SB_Date.YearString;
            string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;

            // Each GetModel call looks up the saved header of one sheet code for this taxpayer and
            // year; a null result means no saved record, and the blocks below test the relevant
            // model for null before reading its BXH. All of these lookups run on every call,
            // whichever sheet is being checked.
            OD_BB_BSY model1 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000003, year);//A000000
            OD_BB_BSY model2 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40100000, year);//A100000
            OD_BB_BSY model4 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40102010, year);//A102010
            OD_BB_BSY model6 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40104000, year);//A104000
            OD_BB_BSY model7 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000005, year);//A105050
            OD_BB_BSY model9 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000007, year);//A105090
            OD_BB_BSY model10 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000009, year);//A105100
            OD_BB_BSY model11 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000011, year);//A106000
            OD_BB_BSY model12 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000012, year);//A107012
            OD_BB_BSY model13 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000013, year);//A107041
            OD_BB_BSY model15 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40107050, year);//A107050
            OD_BB_BSY model18 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40109000, year);//A109000
           

           //(一)当表A100000第13行>0时，表A105070第7行第3列＝表A100000第13行×12%；(二)当表A100000第13行<=0时，表A105070第7行第3列应=0；
            if ((int)sv.Tag == 40100000)
            {
                // When the enterprise category is "A" and the industry detail code is 7010, an "N"
                // answer from IFCZ for sheet code 40105010 blocks the save with a warning that
                // A105010 must be filled in.
                if (PublicInfo.Sys_Comp.QYSDSNLB == "A")
                {
                    if (PublicInfo.Sys_Comp.HYDMMX == "7010" || PublicInfo.Sys_Comp.HYDMMX == "7010")
                    {
                        if (IFCZ(40105010) == "N")
                        {
                            MessageEx.ShowWarnMsg("企业为房地产开发企业,必须填写表A105010");
                            return false;
                        }
                    }
                }


                // The header with code 40000005 supplies the BXH used to load the A105070 rows;
                // the check runs only when that header exists and IFCZ reports the code as "Y".
                if (model7 != null && IFCZ(40000005) == "Y")
                {
                    // GetModelList takes a filter expression, here built as "BXH=" plus the
                    // header's key, so only rows belonging to that saved sheet are returned.
                    List<OD_SDSAN2017_A105070> a105070Rows = BLLFactory.BLLInstance.CreateOD_SDSAN2017_A105070().GetModelList("BXH=" + model7.BXH);
                    OD_SDSAN2017_A105070 m105070 = a105070Rows.Find(o => o.LC == 7);
                    // Row LC 7's ASSGDJSDKCXE amount is the value the rule calls row 7 column 3 of
                    // A105070.
                    decimal sdse_07 = System.Convert.ToDecimal(m105070.ASSGDJSDKCXE);
                    // Per the warning text, grid row index 15 column 3 holds row 13 of A100000, a
                    // two-row offset between grid index and printed row number that the reads at
                    // indices 27 and 28 below also follow.
                    decimal sr_13 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 3].Text);
                    // The expected value is row 13 times 12%, rounded to two decimals with
                    // midpoints away from zero: for row 13 = 1000.05, 1000.05 × 0.12 = 120.006,
                    // which rounds to 120.01, so any other stored amount blocks the save. A zero
                    // or negative row 13 falls to the next branch, which instead requires exactly
                    // 0.
                    if (sr_13 > 0 && sdse_07 != Math.Round(sr_13 * 0.12M, 2, MidpointRounding.AwayFromZero))
                    {
                        MessageEx.ShowWarnMsg("当表A100000第13行>0时，表A105070第7行第3列＝表A100000第13行×12%");
                        return false;
                    }
                    else if (sr_13 <= 0 && sdse_07 != 0)
                    {
                        MessageEx.ShowWarnMsg("当表A100000第13行<=0时，表A105070第7行第3列应=0");
                        return false;
                    }
                }

                if (model18 != null && IFCZ(40109000) == "Y")
                {
                    List<OD_SD_A_N_109000> a109000Rows = BLLFactory.BLLInstance.CreateOD_SD_A_N_109000().GetModelList("BXH=" + model18.BXH);
                    OD_SD_A_N_109000 m109000 = a109000Rows.Find(o => o.LC == 1);
                    decimal je1_109000 = System.Convert.ToDecimal(m109000.JE);
                    decimal je34_100000 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[33, 3].Text);
                    if (je1_109000 != je34_100000)
                    {
                    }
                }
                // Runs only when the A107050 header exists and IFCZ reports code 40107050 as "Y";
                // the LC 8 row's BNSJDM amount is the value that gets an upper bound.
                if (model15 != null && IFCZ(40107050) == "Y")
                {
                    List<OD_SD_A_N_107050> a107050Rows = BLLFactory.BLLInstance.CreateOD_SD_A_N_107050().GetModelList("BXH=" + model15.BXH);
                    OD_SD_A_N_107050 m107050 = a107050Rows.Find(o => o.LC == 8);
                    decimal ldes_107050 = System.Convert.ToDecimal(m107050.BNSJDM); 
                    // Grid indices 27 and 28 are rows 25 and 26 of A100000 per the warning. For
                    // example, 500 and 200 give a limit of 300, so an LC 8 amount of 300 passes
                    // and 300.01 blocks.
                    decimal je25_100000 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, 3].Text);
                    decimal je26_100000 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[28, 3].Text);
                    // The amount in A107050 row LC 8 must not exceed grid row 27 minus grid row
                    // 28 of A100000; when it does, the save is blocked.
                    if (ldes_107050 > (je25_100000 - je26_100000))
                    {
                        MessageEx.ShowWarnMsg("本表数据应符合以下规则：表A100000第25-26行应>=表A107050第7行第11列。");
                        return false;
                    }

                }
            }
             //表102010与A105090表间逻辑    A
            if ((int)sv.Tag == 40102010)

            {

                // On A102010, grid rows 19–22, 26 and 27 of column 2 sit two grid rows below LC
                // numbers 17–20, 24 and 25, which the A105090 block further down reads from the
                // saved A102010 rows.
                decimal je1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 2].Text);
                decimal je2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[20, 2].Text);
                decimal je3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[21, 2].Text);
                decimal je4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[22, 2].Text);
                decimal je7 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[26, 2].Text);
                decimal je8 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, 2].Text);
                // A single positive amount among the six is enough to require A105090.
                if (je1 > 0 || je2 > 0 || je3 > 0 || je4 > 0 || je7 > 0 || je8 > 0)
                {
                    if (IFCZ(40000007) == "N")
                    {
                    }

                    // A missing A105090 header only shows a warning; nothing returns here, so the
                    // method can still reach true.
                    if (model9 == null)
                    {
                        MessageEx.ShowWarnMsg("请先填写并保存表A105090");
                    }
                    if (model9 != null)
                    {
                        List<OD_SDSAN2017_A105090> a105090Rows = BLLFactory.BLLInstance.CreateOD_SDSAN2017_A105090().GetModelList("BXH=" + model9.BXH);

                        decimal dz = 0.00M;
                        int lc28AllNotPositiveCount = 0;
                        // Reads the six amounts of A105090 row LC 28; the counter below becomes 1
                        // only when every one of them is zero or negative.
                        OD_SDSAN2017_A105090 m105090 = a105090Rows.Find(o => o.LC == 28);
                        decimal je2281 = System.Convert.ToDecimal(m105090.ZCSSDZZJE);
                        decimal je2282 = System.Convert.ToDecimal(m105090.ZCCZSR);
                        decimal je2283 = System.Convert.ToDecimal(m105090.PCSR);
                        decimal je2284 = System.Convert.ToDecimal(m105090.ZCJSJC);
                        decimal je2285 = System.Convert.ToDecimal(m105090.ZCSSDSSJE);
                        decimal je2286 = System.Convert.ToDecimal(m105090.NSTZJE);

                        if ((je2281 <= 0) && (je2282 <= 0) && (je2283 <= 0) && (je2284 <= 0) && (je2285 <= 0) && (je2286 <= 0))
                        {
                            lc28AllNotPositiveCount++;
                        }

                        if (lc28AllNotPositiveCount != 0)
                        {
                        }


                    }
                }


            }

            //表A104000与A105090表间逻辑    A
            if ((int)sv.Tag == 40104000)
            {
                // Grid row 12, columns 2 and 4, are what the warnings call row 8 columns 1 and 3
                // of A104000; the A105090 block below reads LC 8's XSFY and GLFY from the saved
                // A104000 rows.
                decimal je1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[12, 2].Text);
                decimal je3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[12, 4].Text);

                if (je1 > 0 || je3 > 0)
                {
                    // Both warnings are advisory: neither returns, so when A105090 is missing the
                    // user can see both messages and the method still continues toward true.
                    if (IFCZ(40000007) == "N")
                    {
                        MessageEx.ShowWarnMsg("A104000《期间费用明细表》，当第8行第1列或第3列>0时,企业需要填写A105090表，请填写并保存表A105090");
                    }

                    if (model9 == null)
                    {
                        MessageEx.ShowWarnMsg("A104000《期间费用明细表》，当第8行第1列或第3列>0时,企业需要填写A105090表,请先填写并保存表A105090");
                    }
                }

            }



            if ((int)sv.Tag == 40000005)
            {

              
            }

            #region 105090表间校验

            //表A105090与A102010表间逻辑
            if (IFCZ(40102010) == "Y" && (int)sv.Tag == 40000007)
            {
                // Reached when the sheet being checked is A105090 (code 40000007) and IFCZ reports
                // A102010 as "Y"; the saved A102010 header then supplies the BXH for its rows.
                if (model4 != null)
                {
                    List<OD_SD_A_N_102010> a102010Rows = BLLFactory.BLLInstance.CreateOD_SD_A_N_102010().GetModelList("BXH=" + model4.BXH);
                    // Each Find picks one saved A102010 row by LC and reads its JE amount.
                    decimal je19 = a102010Rows.Find(o => o.LC == 17).JE;
                    decimal je20 = a102010Rows.Find(o => o.LC == 18).JE;
                    decimal je21 = a102010Rows.Find(o => o.LC == 19).JE;
                    decimal je22 = a102010Rows.Find(o => o.LC == 20).JE;
                    decimal je26 = a102010Rows.Find(o => o.LC == 24).JE;
                    decimal je27 = a102010Rows.Find(o => o.LC == 25).JE;
                    int positiveRow18CellCount = 0;
                  

                    if (je19 > 0 || je20 > 0 || je21 > 0 || je22 > 0 || je26 > 0 || je27 > 0)
                    {
                        // Counts positive amounts in grid row 18, columns 2 to 7 of the A105090
                        // sheet, six cells in all.
                        for (int i = 2; i <= 7; i++)
                        {
                            decimal je = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, i].Text);
                            if (je > 0)
                            {
                                positiveRow18CellCount++;
                            }
                        }
                        if (positiveRow18CellCount == 0)
                        {
                        }
                    }
                }
            }


            //表A105090与A104000表间逻辑
            if (IFCZ(40104000) == "Y" && (int)sv.Tag == 40000007)
            {
                // Same shape as the A102010 block above, driven by the saved A104000 header and
                // IFCZ for code 40104000 instead.
                if (model6 != null)
                {
                    List<OD_SD_A_N_104000> a104000Rows = BLLFactory.BLLInstance.CreateOD_SD_A_N_104000().GetModelList("BXH=" + model6.BXH);

                    // Both expense amounts come from the same saved A104000 row, LC 8.
                    decimal xsfy = a104000Rows.Find(o => o.LC == 8).XSFY;
                    decimal glfy = a104000Rows.Find(o => o.LC == 8).GLFY;

                    int positiveRow18CellCount = 0;

                    
                    if (xsfy > 0 || glfy > 0)
                    {
                        for (int i = 2; i <= 7; i++)
                        {
                            decimal je = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, i].Text);
                            if (je > 0)
                            {
                                positiveRow18CellCount++;
                            }
                        }
                        if (positiveRow18CellCount == 0)
                        {
                        }
                    }
                }
            }
            #endregion

            #region A106000表间校验
            // On A106000, rows 1–11 of the form sit at grid rows 6–16 (i + 5), and grid column 7
            // holds the loss-offset enterprise type text that the warnings call column 6.
            if ((int)sv.Tag == 40106000)
            {
                // Without a saved A000000 header, any blank type cell among the eleven blocks the
                // save with a request to save A000000 first; if all of them are filled, the block
                // passes.
                if (model1 == null)
                {
                    for(int i = 1 ;i<=11;i++)
                    {
                        if (string.IsNullOrEmpty(sv.Cells[i + 5, 7].Text.Trim()))
                        {
                            MessageEx.ShowWarnMsg("请先保存表A000000");
                            return false;

                        }
                    }
                }
                if (model1 != null)
                {
                    // Only the first record of each A000000 part is read; RKBH1 and RKBH2 come
                    // from part two, and ZSBH1 and ZSBH2 from part three.
                    List<OD_SDSAN2019_A000000_2> list_a000000ba0002 = BLLFactory.BLLInstance.CreateOD_SDSAN2019_A000000_2().GetModelList("BXH = " + model1.BXH);//A000000表样第二表
                    List<OD_SDSAN2019_A000000_3> list_a000000ba0003 = BLLFactory.BLLInstance.CreateOD_SDSAN2019_A000000_3().GetModelList("BXH = " + model1.BXH);//A000000表样第三表
                    string rkbh = list_a000000ba0002[0].RKBH1;
                    string rkbh2 = list_a000000ba0002[0].RKBH2;
                    string zsbh = list_a000000ba0003[0].ZSBH1;
                    string zsbh2 = list_a000000ba0003[0].ZSBH2;
                    // When all four of these fields are empty, all eleven type cells must be
                    // filled, and the first five rows (grid rows 6–10) are held to the
                    // ordinary-enterprise rule below.
                    if (string.IsNullOrEmpty(zsbh) && string.IsNullOrEmpty(zsbh2) && string.IsNullOrEmpty(rkbh) && string.IsNullOrEmpty(rkbh2))
                    {
                        for (int i = 1; i <= 11; i++)
                        {
                            if (string.IsNullOrEmpty(sv.Cells[i + 5, 7].Text.Trim()))
                            {
                                MessageEx.ShowWarnMsg("请您将表A106000第6列“弥补亏损企业类型”1-11行全部填写");
                                return false;
                            }
                        }
                         
                        for (int i = 1; i <= 5;i++ )
                        {
                            // Each of those five rows must carry the type text 一般企业; a row with
                            // any other type blocks the save.
                            if (!sv.Cells[i + 5, 7].Text.Trim().Contains("一般企业"))
                            {
                                MessageEx.ShowWarnMsg("如果您需要填写第前六年度至前十年度数据，必须为“科技型中小企业”或“高新技术企业”，请您填写并保存基础信息表的210或211项下的数据；如果您不是“科技型中小企业”或“高新技术企业”请删除A106000前六年度至前十年度（表样1-5行）数据，并将A106000第6列调整为“一般企业”。");
                                return false;
                            }
                           // Columns 3 to 12 of each of those rows must be blank or zero, skipping
                           // column 7, which holds the type text. For example, with i = 2 and j =
                           // 5, a nonzero amount in grid cell [7, 5] blocks the save.
                           for(int j = 3 ; j<=12 ; j++)
                           {
                               if (j != 7)
                               {
                                  
                                   if (!string.IsNullOrEmpty(sv.Cells[i + 5, j].Text.Trim()) && OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, j].Text.Trim()) != 0)
                                   {
                                       MessageEx.ShowWarnMsg("如果您需要填写第前六年度至前十年度数据，必须为“科技型中小企业”或“高新技术企业”，请您填写并保存基础信息表的210或211项下的数据；如果您不是“科技型中小企业”或“高新技术企业”请删除A106000前六年度至前十年度（表样1-5行）数据，并将A106000第6列调整为“一般企业”。");
                                       return false;
                                   }
                               }
                            }
                        }
                    }
                    else
                    {
                        // With any of the four fields set, only the completeness of the eleven
                        // type cells is enforced, and rows 1–5 may carry amounts.
                        for (int i = 1; i <= 11; i++)
                        {
                            if (string.IsNullOrEmpty(sv.Cells[i + 5, 7].Text.Trim()))
                            {
                                MessageEx.ShowWarnMsg("请您将表A106000第6列“弥补亏损企业类型”1-11行全部填写");
                                return false;
                            }
                        }

                    }

                }
            }
            #endregion

            //A105100
            if ((int)sv.Tag == 40000009)
            {
                // Runs for sheet code 40000009 only when the A000000 and 40000011 headers both
                // exist and IFCZ reports 40000011 as "Y"; amounts come from the saved A107012 rows
                // keyed by the 40000011 header's BXH.
                if (model1 != null && model11 != null && IFCZ(40000011) == "Y")
                {
                    List<OD_SDSAN2019_A000000_1> list_a000000ba0001 = BLLFactory.BLLInstance.CreateOD_SDSAN2019_A000000_1().GetModelList("BXH = " + model1.BXH);//A000000表样第一表
                    List<OD_SDSAN2019_A000000_2> list_a000000ba0002 = BLLFactory.BLLInstance.CreateOD_SDSAN2019_A000000_2().GetModelList("BXH = " + model1.BXH);//A000000表样第二表
                    OD_SDSAN2019_A000000_2 odtable2 = list_a000000ba0002[0];
                    string rkbh = odtable2.RKBH1;
                    string rkbh2 = odtable2.RKBH2;
                    OD_SDSAN2017_A107012 m107012 = BLLFactory.BLLInstance.CreateOD_SDSAN2017_A107012().GetModel(model11.BXH, 3);
                    List<OD_SDSAN2017_A107012> a107012Rows = BLLFactory.BLLInstance.CreateOD_SDSAN2017_A107012().GetModelList("BXH=" + model11.BXH);

                    int je217row3 = System.Convert.ToInt32(m107012.JBXXQYLX);
                    decimal je10704 = System.Convert.ToDecimal(a107012Rows.Find(o => o.LC == 51).JE);
                    // A blank RKBH2 selects grid row 29, otherwise grid row 30, as the cell
                    // compared with the saved A107012 LC 51 amount.
                    if (string.IsNullOrEmpty(rkbh2))
                    {
                        if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[29, 2].Text) != je10704)
                        {
                        }

                    }
                    else
                    {
                        if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[30, 2].Text) != je10704)
                        {
                        }
                    }
                }
            }

            // For sheet code 40000011, grid row 54 column 2 is the value the warning calls A107012
            // row 51.
            if ((int)sv.Tag == 40000011)
            {


                if (model1 != null)
                {
                    List<OD_SDSAN2019_A000000_1> list_a000000ba0001 = BLLFactory.BLLInstance.CreateOD_SDSAN2019_A000000_1().GetModelList("BXH = " + model1.BXH);//A000000表样第一表
                    List<OD_SDSAN2019_A000000_2> list_a000000ba0002 = BLLFactory.BLLInstance.CreateOD_SDSAN2019_A000000_2().GetModelList("BXH = " + model1.BXH);//A000000表样第二表
                    // With no saved part-two A000000 record, this rule is skipped entirely.
                    if (list_a000000ba0002.Count > 0)
                    {
                        OD_SDSAN2019_A000000_2 odtable2 = list_a000000ba0002[0];
                        string rkbh = odtable2.RKBH1;
                        string rkbh2 = odtable2.RKBH2;

                        decimal je10724 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[54, 2].Text);

                        // Either RKBH field being non-empty makes row 51 mandatory: a value of
                        // 0.00 or below blocks the save, while with both fields blank any value
                        // passes.
                        if (!string.IsNullOrEmpty(rkbh) || !string.IsNullOrEmpty(rkbh2))
                        {
                            if (je10724 <= 0)
                            {
                                MessageEx.ShowWarnMsg("提示信息：基础信息表210项有数；您是高新技术或科技型中小企业，A107012第51行必须大于0.00。");
                                return false;
                            }
                        }
                    }

                }

            }
            if ((int)sv.Tag == 40000013)
            {
                if (model2 != null && IFCZ(40100000) == "Y")
                {
                    List<OD_SD_A_N_100000> a100000Rows = BLLFactory.BLLInstance.CreateOD_SD_A_N_100000().GetModelList("BXH=" + model2.BXH);
                    // Takes saved A100000 LC 19, subtracts LC 20 and LC 21, then subtracts the
                    // current sheet's grid cell [19, 2]; for example, 1000 − 100 − 50 − 150 = 700,
                    // which is then set against grid cell [11, 2].
                    decimal je18 = a100000Rows.Find(o => o.LC == 19).JE
                                 - a100000Rows.Find(o => o.LC == 20).JE
                                 - a100000Rows.Find(o => o.LC == 21).JE
                                 - OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 2].Text);
                    decimal je171 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 2].Text);
                    if (je18 >= 0 && je171 != je18)
                    {
                    }
                    if (je18 < 0 && je171 != 0)
                    {
                    }
                }
            }

            #region A107041验证
            //A107041
            if ((int)sv.Tag == 40000014)
            {
            }
            // For sheet code 40000015, the rule applies only when part three of A000000 has a
            // record and ZSBH1 or ZSBH2 is non-empty.
            if ((int)sv.Tag == 40000015)
            {
                if (model1 != null)
                {
                    List<OD_SDSAN2019_A000000_1> list_a000000ba0001 = BLLFactory.BLLInstance.CreateOD_SDSAN2019_A000000_1().GetModelList("BXH = " + model1.BXH);//A000000表样第一表
                    List<OD_SDSAN2019_A000000_2> list_a000000ba0002 = BLLFactory.BLLInstance.CreateOD_SDSAN2019_A000000_2().GetModelList("BXH = " + model1.BXH);//A000000表样第二表
                    List<OD_SDSAN2019_A000000_3> list_a000000ba0003 = BLLFactory.BLLInstance.CreateOD_SDSAN2019_A000000_3().GetModelList("BXH = " + model1.BXH);//A000000表样第三表
                    if (list_a000000ba0003.Count > 0)
                    {
                        OD_SDSAN2019_A000000_3 odtable3 = list_a000000ba0003[0];
                        string zsbh1 = odtable3.ZSBH1;
                        string zsbh2 = odtable3.ZSBH2;
                        if (!string.IsNullOrEmpty(zsbh1) || !string.IsNullOrEmpty(zsbh2))
                        {
                            int upperNonPositiveCount = 0;
                            int lowerNonPositiveCount = 0;
                            // The first loop checks rows 4, 7 and 10–13 at grid row i + 4 (row 4
                            // at grid row 8). The second checks rows 15, 29 and 30 at grid row j +
                            // 5 (row 29 at grid row 34). Both read grid column 6.
                            for (int i = 4; i <= 13; i++)
                            {
                                if (i == 4 || i == 7 || i == 10 || i == 11 || i == 12 || i == 13)
                                {
                                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 6].Text) <= 0)
                                    {
                                        upperNonPositiveCount = upperNonPositiveCount + 1;
                                    }
                                }
                            }
                            for (int j = 15; j <= 30; j++)
                            {
                                if (j == 15 || j == 29 || j == 30)
                                {
                                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 5, 6].Text) <= 0)
                                    {
                                        lowerNonPositiveCount = lowerNonPositiveCount + 1;
                                    }
                                }
                            }
                            // Nine cells are checked in total, and a single value of zero or less
                            // in any of them blocks the save with one combined warning.
                            if (upperNonPositiveCount + lowerNonPositiveCount != 0)
                            {
                                MessageEx.ShowWarnMsg("您是高新技术企业，A107041第4、7、10至13、30行、第29行第4列，且第15行第4列都必须大于0.00。");
                                return false;
                            }
                        }
                    }
                }
            }
            #endregion


            #region  广东省独立填报表
            // 表间校验-广东使用
            if ((int)sv.Tag == 40000017)
            {

            }

            if ((int)sv.Tag == 40000018)
            {
            }

            if ((int)sv.Tag == 40000019)
            {
            }

            if ((int)sv.Tag == 40000020)
            {

            }

            if ((int)sv.Tag == 40000021)
            {

            }

            if ((int)sv.Tag == 40000022)
            {
            }

            if ((int)sv.Tag == 40000023)
            {
            }

            if ((int)sv.Tag == 40000024)
            {
            }

            if ((int)sv.Tag == 40000025)
            {

            }

            if ((int)sv.Tag == 40000026)
            {
            }

            if ((int)sv.Tag == 40000017)
            {

            }

            if ((int)sv.Tag == 40000002)
            {
            }
            #endregion

            // Reached when no blocking rule failed; warnings shown by the advisory branches above
            // do not change this result.
            return true;
        }
    }
}
