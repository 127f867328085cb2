/*
 * Runs in-form relationship checks on a value-added tax return, builds period caption text from
 * the clock, and gathers check rules and table names from rule formulas. CheckBNGX reads the main
 * sheet and two attached sheets through BLLInstance factories, keyed by the company's NSRSBH and
 * the period SSSQ. It compares cells against each other and returns one OD_SB_SBResult for each
 * failed rule, tagged with the sheet's BSM and a row number. Which main-sheet rules run depends on
 * a config record, a list file beside the executable, and the company settings ZZ_YBYWFW and
 * ZZ_SFGZLD. The two SetBiaotouWenzi methods write year and period labels into static fields,
 * GetCheckRulelstByUISZDM merges rule lists, and GetBMC and GetBMClst extract distinct table-name
 * prefixes from formulas.
 */
using Pelbevio.eTax.OnlineDeclare.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Pelbevio.eTax.Common.Model;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using System.IO;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    public partial class OD_SB_ExtractCheck
    {
        /// <summary>
        ///  数据校验-报内关系
        /// </summary>
        public static List<OD_SB_SBResult> CheckBNGX(string SZ,string SSSQ)
        {
            // Results are collected here in rule order. When SZ is anything other than the exact
            // text 增值税, nothing is checked and the empty list is returned.
            List<OD_SB_SBResult> lst = new List<OD_SB_SBResult>();
            #region 增值税主表关系校验
            if (SZ == "增值税")
            {
                #region 增值税第5行、第6行、第8行、第10行、第11行、第16行、第17行关系校
                // NEWconf is the company's ZZ_ZB_YZL config row. The row 11 rate checks below need
                // it to be non-null, and when it is null the row 18 and row 20 checks always run.
                OD_SB_Confg NEWconf = null;
                   bool h = false;
                    NEWconf =   BLLFactory.BLLInstance.CreateOD_SB_Config().GetModel(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.ZZ_ZB_YZL.ToString());
                   
                       
                        // h becomes true only when this file exists and one of its lines, trimmed,
                        // equals the company's NSRSBH; a missing file leaves h false. Together
                        // with NEWconf, h decides the gate used twice below: the row 18 and row 20
                        // rules are skipped only for a listed company that also has the config
                        // row.
                        string imagepath = Path.Combine(Application.StartupPath, "OnlineDeclare\\ZZ_ZB_YZLMD.txt");
                        if (File.Exists(imagepath))
                        {
                            string[] iamges = File.ReadAllLines(imagepath);
                            h = !String.IsNullOrEmpty(iamges.FirstOrDefault(P => P.Trim() == PublicInfo.Sys_Comp.NSRSBH));
                        }
                    


                // Rows 11, 17 and 18 of the main sheet are looked up by row number. A row that is
                // not found leaves its two amounts at zero.
                OD_ZZ_ZB lst_zz_zb = null;//11
                OD_ZZ_ZB lst_zz_zb17 = null;//17
                OD_ZZ_ZB lst_zz_zb18 = null;//18

                // These hold the general column of this month (YBBYS) for rows 11, 17 and 18.
                decimal decmxsebysjz5 = 0;
                decimal decmxsebysjz17 = 0;
                decimal decmbbyslj18 = 0;

                // These hold the immediate-refund column of this month (JZJTBYS) for the same
                // three rows.
                decimal decmxsebyslj5 = 0;
                decimal decmxsebyslj17 = 0;
                decimal decmbbyslj18_17 = 0;
                // This is the main sheet record for sheet code 100 in period SSSQ. Its BXH keys
                // every main-sheet lookup below, and when it is null every main-sheet check is
                // skipped.
                OD_BB_BSY lst_bixh3 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, SSSQ);
                if(!h||NEWconf==null){

                    if (lst_bixh3 != null)
                    {
                        lst_zz_zb = BLLInstance.CreateOD_ZZ_ZB().GetModel(lst_bixh3.BXH, 11);
                        lst_zz_zb17 = BLLInstance.CreateOD_ZZ_ZB().GetModel(lst_bixh3.BXH, 17);
                        lst_zz_zb18 = BLLInstance.CreateOD_ZZ_ZB().GetModel(lst_bixh3.BXH, 18);

                        if (lst_zz_zb != null)
                        {
                            decmxsebysjz5 = decimal.Parse(lst_zz_zb.YBBYS.ToString());
                            decmxsebyslj5 = decimal.Parse(lst_zz_zb.JZJTBYS.ToString());
                        }
                        if (lst_zz_zb17 != null)
                        {
                            decmxsebysjz17 = decimal.Parse(lst_zz_zb17.YBBYS.ToString());
                            decmxsebyslj17 = decimal.Parse(lst_zz_zb17.JZJTBYS.ToString());
                        }
                        if (lst_zz_zb18 != null)
                        {
                            decmbbyslj18 = decimal.Parse(lst_zz_zb18.YBBYS.ToString());
                            decmbbyslj18_17 = decimal.Parse(lst_zz_zb18.JZJTBYS.ToString());
                        }

                        // The general column's comparison of row 11 with row 17 picks the
                        // reference for row 18 in both columns, so the immediate-refund check
                        // follows the general column's outcome. Only an excess of row 18 over the
                        // reference by more than JDValue is reported; a smaller row 18 passes.
                        // Example: row 11 = 500 and row 17 = 300 select row 17 as the reference,
                        // and row 18 = 350 gives 50, which is reported if it exceeds JDValue.
                        if (decmxsebysjz5 > decmxsebysjz17) //一般货物本月第11行>第17行
                        {
                            if (decmbbyslj18 - decmxsebysjz17 > JDValue)
                            {
                                // The sheet code BSM is looked up by name again for every result
                                // added.
                                string bsm = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelByName(EnumOD_ZZ_ZB.OD_ZZ_ZB.ToString()).BSM;
                                OD_SB_SBResult nwlst = new OD_SB_SBResult { BSM = bsm, LC = "18", SHGX = "表内关系", GZMS = "增值税主表18行一般货物：当11行>17行，则为18行应=17行" };
                                lst.Add(nwlst);
                            }
                            if (decmbbyslj18_17 - decmxsebyslj17 > JDValue)
                            {
                                string bsm = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelByName(EnumOD_ZZ_ZB.OD_ZZ_ZB.ToString()).BSM;
                                OD_SB_SBResult nwlst = new OD_SB_SBResult { BSM = bsm, LC = "18", SHGX = "表内关系", GZMS = "增值税主表18行即征即退：当11行>17行，则为18行应=17行" };
                                lst.Add(nwlst);
                            }
                        }
                        else
                        {
                            // Here row 11 <= row 17, so row 18 is measured against row 11.
                            // Example: row 11 = 200, row 17 = 300 and row 18 = 260 give an excess
                            // of 60 over the reference.
                            if (decmbbyslj18 - decmxsebysjz5 > JDValue)
                            {
                                string bsm = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelByName(EnumOD_ZZ_ZB.OD_ZZ_ZB.ToString()).BSM;
                                OD_SB_SBResult nwlst = new OD_SB_SBResult { BSM = bsm, LC = "18", SHGX = "表内关系", GZMS = "增值税主表18行一般货物：如11行<=17行，则为18行=11行" };
                                lst.Add(nwlst);
                            }
                            if (decmbbyslj18_17 - decmxsebyslj5 > JDValue)
                            {
                                string bsm = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelByName(EnumOD_ZZ_ZB.OD_ZZ_ZB.ToString()).BSM;
                                OD_SB_SBResult nwlst = new OD_SB_SBResult { BSM = bsm, LC = "18", SHGX = "表内关系", GZMS = "增值税主表18行即征即退：如11行<=17行，则为18行=11行" };
                                lst.Add(nwlst);
                            }
                        }
                    }
                }

                // These are the inputs for the row 11 rate check, filled from the full row list
                // according to the ZZ_YBYWFW mode.
                decimal decmxsebysjz5_GZ = 0;//一般货物本月数11增值
                decimal decmxsebysjz17_GZ = 0;//一般货物本月数17非增值

                decimal decmxsebysjz5_YL = 0;//一般货物本月数11增值

                decimal decmxsebysjz17_LLJ = 0;//一般货物本月数17非增值
                decimal decmbbyslj18_YA = 0;//一般货物本月数18


                // This list holds all rows of the main sheet record and is read by position
                // (indexes 0, 10 and 17), not by row number. It must therefore come back in row
                // order with at least 18 entries, or the indexers throw
                // ArgumentOutOfRangeException. It is null when the record is missing, and every
                // read below is guarded by the same null test on lst_bixh3.
                List<OD_ZZ_ZB> lst_bqrzsj = lst_bixh3 == null ? null : BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH = " + lst_bixh3.BXH);


                // Mode 0 reads the general column. Mode 1 reads only the immediate-refund amount
                // at index 0. Any other value reads both.
                if (lst_bixh3 != null && PublicInfo.Sys_Comp.ZZ_YBYWFW == 0)
                {
                    decmxsebysjz5_GZ = OD_DataConvert.GetDecimalFromCellText(lst_bqrzsj[10].YBBYS.ToString());
                    decmxsebysjz17_GZ = OD_DataConvert.GetDecimalFromCellText(lst_bqrzsj[17].YBBYS.ToString());
                    decmxsebysjz17_LLJ = OD_DataConvert.GetDecimalFromCellText(lst_bqrzsj[17].YBBNLJ.ToString());
                    decmbbyslj18_YA = OD_DataConvert.GetDecimalFromCellText(lst_bqrzsj[0].YBBYS.ToString());
                }

                else if (lst_bixh3 != null && PublicInfo.Sys_Comp.ZZ_YBYWFW == 1)
                {

                    // Mode 1 fills only decmxsebysjz5_YL, and decmbbyslj18_YA stays zero. Only
                    // mode 0 and the both-column mode read decmbbyslj18_YA.
                    decmxsebysjz5_YL = OD_DataConvert.GetDecimalFromCellText(lst_bqrzsj[0].JZJTBYS.ToString()); //即征即退第1
                }
                else if (lst_bixh3 != null)
                {
                    decmxsebysjz5_GZ = OD_DataConvert.GetDecimalFromCellText(lst_bqrzsj[10].YBBYS.ToString());
                    decmxsebysjz17_GZ = OD_DataConvert.GetDecimalFromCellText(lst_bqrzsj[17].YBBYS.ToString());
                    decmxsebysjz17_LLJ = OD_DataConvert.GetDecimalFromCellText(lst_bqrzsj[17].YBBNLJ.ToString());
                    decmbbyslj18_YA = OD_DataConvert.GetDecimalFromCellText(lst_bqrzsj[0].YBBYS.ToString());
                    decmxsebysjz5_YL = OD_DataConvert.GetDecimalFromCellText(lst_bqrzsj[0].JZJTBYS.ToString());
                }


                // Row 11 rate check: the expected amount is the index 0 amount times the rate
                // parsed from NEWconf.Value, rounded to two decimals by formatting with 0.00 and
                // parsing the text back.
                if (NEWconf != null && lst_bixh3 != null)
                {
                    #region 表内关系11行

                    bool ybhwNoSh = true;
                    if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 0)//一般货物本月数
                    {
                        // The stored value is nullable, and a null compares unequal to any
                        // expected decimal, so it counts as a mismatch. Example: index 0 = 1000.00
                        // and a rate of 0.03 give 30.00, so a stored 29.99 mismatches. A mismatch
                        // alone is not reported: GetIsZZ_YBYZLNoSh is consulted, and only a false
                        // result produces an error.
                        decimal? decmxsg1Jls11sj = lst_bqrzsj[10].YBBYS;
                        decimal decmxsg1Jls11yjs = decmbbyslj18_YA * OD_DataConvert.GetDecimalFromCellText(NEWconf.Value);
                        decmxsg1Jls11yjs = OD_DataConvert.GetDecimalFromCellText(decmxsg1Jls11yjs.ToString("0.00"));
                        if (decmxsg1Jls11sj != decmxsg1Jls11yjs )
                        {
                            ybhwNoSh = GetIsZZ_YBYZLNoSh();
                        }
                    }

                    // ybhwNoSh stays true unless mode 0 found a mismatch that GetIsZZ_YBYZLNoSh
                    // did not excuse. A general-column error skips the immediate-refund branch
                    // entirely.
                    if (ybhwNoSh == false)
                    {
                        string bsm = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelByName(EnumOD_ZZ_ZB.OD_ZZ_ZB.ToString()).BSM;
                        OD_SB_SBResult nwlst = new OD_SB_SBResult { BSM = bsm, LC = "11", SHGX = "表内关系", GZMS = "增值税主表11行一般货物、劳务和应税服务本月数：11行=1行（本月数）*预征率" };
                        lst.Add(nwlst);
                    }
                    else
                    {
                        bool jzjtNoSh = true;
                        if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 1)//即征即退货物本月数
                        {
                            // This is the same comparison on the JZJTBYS column, using
                            // decmxsebysjz5_YL (the index 0 JZJTBYS amount) as the base.
                            decimal? decmxsg1Jls11sj = lst_bqrzsj[10].JZJTBYS;//即征即退货物11行
                            decimal decmxsg1Jls11yjs = decmxsebysjz5_YL * OD_DataConvert.GetDecimalFromCellText(NEWconf.Value);
                            decmxsg1Jls11yjs = OD_DataConvert.GetDecimalFromCellText(decmxsg1Jls11yjs.ToString("0.00"));
                            if (decmxsg1Jls11sj != decmxsg1Jls11yjs)
                            {
                                jzjtNoSh = GetIsZZ_YBYZLNoSh();
                            }
                        }

                        // In mode 1, jzjtNoSh becomes false only after a mismatch and a false
                        // exemption result. In every other mode it stays true, and both columns
                        // are checked in the branch below only in the mode that reads both.
                        if (jzjtNoSh == false)
                        {
                            string bsm = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelByName(EnumOD_ZZ_ZB.OD_ZZ_ZB.ToString()).BSM;
                            OD_SB_SBResult nwlst = new OD_SB_SBResult { BSM = bsm, LC = "11", SHGX = "表内关系", GZMS = "增值税主表11行即征即退本月数：11行=1行（本月数）*预征率" };
                            lst.Add(nwlst);
                        }
                        else if (PublicInfo.Sys_Comp.ZZ_YBYWFW != 0 && PublicInfo.Sys_Comp.ZZ_YBYWFW != 1)
                        {
                            // For modes other than 0 and 1, both columns are checked
                            // independently. Each mismatch calls GetIsZZ_YBYZLNoSh on its own, so
                            // up to two row 11 results can be added.
                            decimal? decmxsg1Jls11sj = lst_bqrzsj[10].YBBYS;
                            decimal decmxsg1Jls11yjs = decmbbyslj18_YA * OD_DataConvert.GetDecimalFromCellText(NEWconf.Value);
                            decmxsg1Jls11yjs = OD_DataConvert.GetDecimalFromCellText(decmxsg1Jls11yjs.ToString("0.00"));
                            if (decmxsg1Jls11sj != decmxsg1Jls11yjs )
                            {
                                if(GetIsZZ_YBYZLNoSh()==false)
                                { 
                                string bsm = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelByName(EnumOD_ZZ_ZB.OD_ZZ_ZB.ToString()).BSM;
                                OD_SB_SBResult nwlst = new OD_SB_SBResult { BSM = bsm, LC = "11", SHGX = "表内关系", GZMS = "增值税主表11行一般货物、劳务和应税服务本月数：11行=1行（本月数）*预征率" };
                                lst.Add(nwlst);
                                }

                            }
                            decimal? decmxsg1Jls11sj011 = lst_bqrzsj[10].JZJTBYS;
                            decimal decmxsg1Jls11yjs011 = decmxsebysjz5_YL * OD_DataConvert.GetDecimalFromCellText(NEWconf.Value);
                            decmxsg1Jls11yjs011 = OD_DataConvert.GetDecimalFromCellText(decmxsg1Jls11yjs011.ToString("0.00"));
                            if (decmxsg1Jls11sj011 != decmxsg1Jls11yjs011 )
                            {
                                if(GetIsZZ_YBYZLNoSh()==false)
                                { 
                                string bsm = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelByName(EnumOD_ZZ_ZB.OD_ZZ_ZB.ToString()).BSM;
                                OD_SB_SBResult nwlst = new OD_SB_SBResult { BSM = bsm, LC = "11", SHGX = "表内关系", GZMS = "增值税主表11行即征即退本月数：11行=1行（本月数）*预征率" };
                                lst.Add(nwlst);
                                }
                            }
                        }
                    }



                    #endregion

                }

                // The row 20 rules run under the same gate as the row 18 rules above. The shared
                // variables are reset and reused with new meanings, all from the YBBNLJ column:
                // decmxsebysjz5_GZ becomes row 20, decmxsebysjz17_GZ becomes row 13, and
                // decmbbyslj18 becomes row 18.
                if (!h || NEWconf == null)
                {
                    #region 表内关系20行

                    decmxsebysjz5_GZ = 0;
                    decmxsebysjz17_GZ = 0;
                    decmbbyslj18 = 0;
                    decmxsebyslj5 = 0;
                    decmxsebyslj17 = 0;
                    decmbbyslj18_17 = 0;
                    OD_ZZ_ZB OD_ZZ_ZB20 = null;
                    OD_ZZ_ZB OD_ZZ_ZB13 = null;
                    OD_ZZ_ZB OD_ZZ_ZB1718 = null;
                    lst_zz_zb = null;
                    if (lst_bixh3 != null)
                    {
                        OD_ZZ_ZB20 = BLLInstance.CreateOD_ZZ_ZB().GetModel(lst_bixh3.BXH, 20);
                        OD_ZZ_ZB13 = BLLInstance.CreateOD_ZZ_ZB().GetModel(lst_bixh3.BXH, 13);
                        OD_ZZ_ZB1718 = BLLInstance.CreateOD_ZZ_ZB().GetModel(lst_bixh3.BXH, 18);
                        if (OD_ZZ_ZB20 != null)
                        {
                            decmxsebysjz5_GZ = decimal.Parse(OD_ZZ_ZB20.YBBNLJ.ToString());
                        }
                        if (OD_ZZ_ZB13 != null)
                        {
                            decmxsebysjz17_GZ = decimal.Parse(OD_ZZ_ZB13.YBBNLJ.ToString());
                        }
                        if (OD_ZZ_ZB1718 != null)
                        {
                            decmbbyslj18 = decimal.Parse(OD_ZZ_ZB1718.YBBNLJ.ToString());
                        }
                    }

                    // When ZZ_SFGZLD is 0, row 20 must be exactly zero. Any other value switches
                    // to the rule that depends on the sign of row 13 minus row 18.
                    if (PublicInfo.Sys_Comp.ZZ_SFGZLD == 0)
                    {
                        if (decmxsebysjz5_GZ != 0)
                        {
                            string bsm = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelByName(EnumOD_ZZ_ZB.OD_ZZ_ZB.ToString()).BSM;
                            OD_SB_SBResult nwlst = new OD_SB_SBResult { BSM = bsm, LC = "20", SHGX = "表内关系", GZMS = "非挂账时增值税主表20行一般货物累计应=0" };
                            lst.Add(nwlst);
                        }
                    }
                    else
                    {
                        // When row 13 - row 18 >= 0, row 20 may exceed that difference by at most
                        // JDValue; the test is the rearranged form of row20 - (row13 - row18).
                        // Example: row 13 = 800 and row 18 = 300 give 500, and row 20 = 520 yields
                        // 20, which is reported if above JDValue. A row 20 below the difference is
                        // not reported.
                        if (decmxsebysjz17_GZ - decmbbyslj18 >= 0)
                        {
                            if (decmxsebysjz5_GZ - decmxsebysjz17_GZ + decmbbyslj18 > JDValue)
                            {
                                string bsm = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelByName(EnumOD_ZZ_ZB.OD_ZZ_ZB.ToString()).BSM;
                                OD_SB_SBResult nwlst = new OD_SB_SBResult { BSM = bsm, LC = "20", SHGX = "表内关系", GZMS = "如果13行-18行>=0时，须挂账时增值税主表20行一般货物累计应=13行-18行" };
                                lst.Add(nwlst);
                            }
                        }
                        else
                        {
                            // A negative difference, such as row 13 = 100 and row 18 = 300,
                            // requires row 20 to be exactly zero, with no JDValue tolerance.
                            if (decmxsebysjz5_GZ != 0)
                            {
                                string bsm = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelByName(EnumOD_ZZ_ZB.OD_ZZ_ZB.ToString()).BSM;
                                OD_SB_SBResult nwlst = new OD_SB_SBResult { BSM = bsm, LC = "20", SHGX = "表内关系", GZMS = "当13行-18行<0时，增值税主表20行一般货物应=0" };
                                lst.Add(nwlst);
                            }
                        }
                    }
                    #endregion
                }
                #endregion


                #region 增值税附表关系检验

                // This is the attached sheet record for code 101. When it exists, each of its rows
                // is checked for negative totals, and the reported row is taken from the row's own
                // LC.
                OD_BB_BSY lst_zzfb1_GZ_bxh = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 101, SSSQ);
                if (lst_zzfb1_GZ_bxh != null)
                {
                    List<OD_ZZ_FLZL1> OD_ZZ_FLZL1lst = BLLInstance.CreateOD_ZZ_FLZL1().GetModelList("BXH = " + lst_zzfb1_GZ_bxh.BXH);
                    // There are two passes: every row with a negative HJ_XSE is reported first,
                    // then every row with a negative HJ_YNSE. One row can therefore produce two
                    // results.
                    for (int i = 0; i < OD_ZZ_FLZL1lst.Count; i++)
                    {
                        if (OD_ZZ_FLZL1lst[i].HJ_XSE < 0)
                        {
                            string bsm = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelByName(EnumOD_ZZ_FLZL1.OD_ZZ_FLZL1.ToString()).BSM;
                            OD_SB_SBResult nwlst = new OD_SB_SBResult { BSM = bsm, LC = OD_ZZ_FLZL1lst[i].LC.ToString(), SHGX = "表内关系", GZMS = "增值税附表一第9列销售额必须大于等于0，如需填写负数请到所属税务机关进行纸质申报" };
                            lst.Add(nwlst);
                        }
                    }
                    for (int i = 0; i < OD_ZZ_FLZL1lst.Count; i++)
                    {
                        if (OD_ZZ_FLZL1lst[i].HJ_YNSE < 0)
                        {
                            string bsm = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelByName(EnumOD_ZZ_FLZL1.OD_ZZ_FLZL1.ToString()).BSM;
                            OD_SB_SBResult nwlst = new OD_SB_SBResult { BSM = bsm, LC = OD_ZZ_FLZL1lst[i].LC.ToString(), SHGX = "表内关系", GZMS = "增值税附表一第10列销项应纳税额必须大于等于0，如需填写负数请到所属税务机关进行纸质申报。" };
                            lst.Add(nwlst);
                        }
                    } 
                }

                
                #endregion

                #region 增值税附表关系校验
                // This is the attached sheet record for code 104. Its rows are read in list order.
                OD_BB_BSY lst_zzfb2_bxh = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 104, SSSQ);
                if (lst_zzfb2_bxh != null)
                {
                    List<OD_ZZ_FLZL4_2SEDJQKB> OD_ZZ_FLZL2lst = BLLInstance.CreateOD_ZZ_FLZL4_2SEDJQKB().GetModelList("BXH = " + lst_zzfb2_bxh.BXH);
                    if (OD_ZZ_FLZL2lst.Count > 0)
                    {
                        for (int i = 0; i < OD_ZZ_FLZL2lst.Count; i++)
                        {
                            decimal deccs0 = OD_ZZ_FLZL2lst[i].BQKDJE;
                            decimal deccs1 = OD_ZZ_FLZL2lst[i].BQSJDJE;
                            // A row is reported when BQKDJE is negative and BQSJDJE is not zero.
                            // The row number comes from the list position, not from the record:
                            // the first element is reported as row 6 and the third as row 8. The
                            // BSM here is the one looked up by the OD_ZZ_FLZL1 name.
                            if (deccs0 < 0 && deccs1 != 0)
                            {
                                string bsm = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelByName(EnumOD_ZZ_FLZL1.OD_ZZ_FLZL1.ToString()).BSM;
                                OD_SB_SBResult nwlst = new OD_SB_SBResult { BSM = bsm, LC = ((i + 6).ToString()), SHGX = "表内关系", GZMS = "若增值税附表四第" + (i + 6) + "行第4列<0，则第5列应等于" };
                                lst.Add(nwlst);
                            }
                        }
                    }
                }
                #endregion


            }
            #endregion
            return lst;
        }




        /// <summary>
        /// Fills static caption fields from the local clock. In January (Month &lt; 2) the captions
        /// roll back one year: a clock year Y gives Y-1 as this year and Y-2 as last year, while
        /// from February on they use Y and Y-1. The 08 set, the 18 set and the financial-statement
        /// set all follow this rule.
        /// </summary>
        private static void SetBiaotouWenzi()
        {
            try
            {

                #region 08版

                if (DateTime.Now.Month < 2)
                {
                    ssxxbBennian = string.Format("{0}年", DateTime.Now.Year - 1);
                    ssxxbShangnian = string.Format("{0}年", DateTime.Now.Year - 2);
                }
                else
                {
                    ssxxbBennian = string.Format("{0}年", DateTime.Now.Year);
                    ssxxbShangnian = string.Format("{0}年", DateTime.Now.Year - 1);
                }
                #endregion

                #region 18版

                if (DateTime.Now.Month < 2)
                {
                    ssxxb2018Bennian = string.Format("{0}年", DateTime.Now.Year - 1);
                    ssxxb2018Shangnian = string.Format("{0}年", DateTime.Now.Year - 2);
                }
                else
                {
                    ssxxb2018Bennian = string.Format("{0}年", DateTime.Now.Year);
                    ssxxb2018Shangnian = string.Format("{0}年", DateTime.Now.Year - 1);
                }
                #endregion

                #region 资产负债表、利润表
                if (DateTime.Now.Month < 2)
                {

                    cwxxbBennianYLJ = string.Format("{0}年(01- 月累计)", DateTime.Now.Year - 1);

                    cwxxbShangnianYLJ = string.Format("{0}年(01- 月累计)", DateTime.Now.Year - 2);
                    cwxxbBennian = string.Format("{0}年", DateTime.Now.Year - 1);

                    cwxxbShangnian = string.Format("{0}年", DateTime.Now.Year - 2);
                }
                else
                {
                    cwxxbBennianYLJ = string.Format("{0}年(01- 月累计)", DateTime.Now.Year);

                    cwxxbShangnianYLJ = string.Format("{0}年(01- 月累计)", DateTime.Now.Year - 1);
                    cwxxbBennian = string.Format("{0}年", DateTime.Now.Year);

                    cwxxbShangnian = string.Format("{0}年", DateTime.Now.Year - 1);
                }
                #endregion

                #region 既征即退申请表，主要是第22表中的报表期计算文件内容

                // Forecast captions change only in months 3, 6, 9 and 12, and in any other month
                // the jqdcwjb fields keep their current values. Month 3 points to April to June of
                // the same year. Month 12 points to January to March of the next year, while the
                // actual-year caption stays on the current year.
                if (DateTime.Now.Month == 3)
                {
                    jqdcwjbYyc = string.Format("{0}年4-6月预测", DateTime.Now.Year);
                    jqdcwjbQnyc = string.Format("{0}年全年预测", DateTime.Now.Year);
                    jqdcwjbQnsj = string.Format("{0}年全年实际", DateTime.Now.Year);
                }

                else if (DateTime.Now.Month == 6)
                {
                    jqdcwjbYyc = string.Format("{0}年7-9月预测", DateTime.Now.Year); ;
                    jqdcwjbQnyc = string.Format("{0}年全年预测", DateTime.Now.Year);
                    jqdcwjbQnsj = string.Format("{0}年全年实际", DateTime.Now.Year);
                }

                else if (DateTime.Now.Month == 9)
                {
                    jqdcwjbYyc = string.Format("{0}年10-12月预测", DateTime.Now.Year);
                    jqdcwjbQnyc = string.Format("{0}年全年预测", DateTime.Now.Year);
                    jqdcwjbQnsj = string.Format("{0}年全年实际", DateTime.Now.Year);
                }

                else if (DateTime.Now.Month == 12)//前一年
                {
                    jqdcwjbYyc = string.Format("{0}年1-3月预测", DateTime.Now.Year + 1);
                    jqdcwjbQnyc = string.Format("{0}年全年预测", DateTime.Now.Year + 1);
                    jqdcwjbQnsj = string.Format("{0}年全年实际", DateTime.Now.Year);
                }
                #endregion

            }
            catch (Exception ex)
            {
                // The caught exception is rethrown to the caller. Because it uses throw ex, the
                // recorded stack trace restarts at this method.
                throw ex;
            }
        }

        /// <summary>
        /// Applies the same clock-driven scheme to the 2019 caption fields, with a cumulative month
        /// range. In January the range is fixed at 10-12 of the previous years. Both this-year and
        /// last-year captions, and both year-start captions, use the current year, and the period
        /// end is 12月期末.
        /// </summary>
        private static void SetBiaotouWenzi2019()
        {

            try
            {
                if (DateTime.Now.Month < 2)
                {
                    ssxxbBennian2019 = string.Format("{0}年", DateTime.Now.Year - 1);
                    ssxxbShangnian2019 = string.Format("{0}年", DateTime.Now.Year - 2);
                }
                else
                {
                    ssxxbBennian2019 = string.Format("{0}年", DateTime.Now.Year);
                    ssxxbShangnian2019 = string.Format("{0}年", DateTime.Now.Year - 1);
                }

                if (DateTime.Now.Month < 2)
                {
                    cwxxbBennianYLJ2019 = string.Format("{0}年(10-12月累计)", DateTime.Now.Year - 1);
                    cwxxbShangnianYLJ2019 = string.Format("{0}年(10-12月累计)", DateTime.Now.Year - 2);
                    cwxxbBennian2019 = string.Format("{0}年", DateTime.Now.Year);
                    cwxxbShangnian2019 = string.Format("{0}年", DateTime.Now.Year);

                    cwxxbBennianNC2019 = string.Format("{0}年年初", DateTime.Now.Year);
                    cwxxbShangnianNC2019 = string.Format("{0}年年初", DateTime.Now.Year);
                    cwxxbBennianQM2019 = string.Format("12月期末");
                    cwxxbShangnianQM2019 = string.Format("12月期末");
                }
                else
                {
                    // From February on, the range covers the three months before the current one.
                    // Example: month 7 gives 4-6月累计 and 6月期末.
                    cwxxbBennianYLJ2019 = string.Format("{0}年({1}-{2}月累计)", DateTime.Now.Year, DateTime.Now.Month - 3, DateTime.Now.Month - 1);
                    cwxxbShangnianYLJ2019 = string.Format("{0}年({1}-{2}月累计)", DateTime.Now.Year - 1, DateTime.Now.Month - 3, DateTime.Now.Month - 1);
                    cwxxbBennian2019 = string.Format("{0}年", DateTime.Now.Year);
                    cwxxbShangnian2019 = string.Format("{0}年", DateTime.Now.Year - 1);

                    cwxxbBennianNC2019 = string.Format("{0}年年初", DateTime.Now.Year);
                    cwxxbShangnianNC2019 = string.Format("{0}年年初", DateTime.Now.Year - 1);
                    cwxxbBennianQM2019 = string.Format("{0}月期末", DateTime.Now.Month - 1);
                    cwxxbShangnianQM2019 = string.Format("{0}月期末", DateTime.Now.Month - 1);
                }

                // Months 3, 6 and 9 set the next quarter's forecast for this year and the matching
                // completed quarter for the previous year. Any month above 10 (11 or 12) points to
                // the next year's first quarter. Months 1, 2, 4, 5, 7, 8 and 10 leave these fields
                // unchanged.
                if (DateTime.Now.Month == 3)
                {
                    jqdcwjbYyc2019 = string.Format("{0}年4-6月预测", DateTime.Now.Year);
                    jqdcwjbSjwc2019 = string.Format("{0}年4-6月实际完成", DateTime.Now.Year - 1);
                    jqdcwjbQnyc2019 = string.Format("{0}年全年预测", DateTime.Now.Year);
                    jqdcwjbQnsj2019 = string.Format("{0}年全年实际", DateTime.Now.Year - 1);
                }

                else if (DateTime.Now.Month == 6)
                {
                    jqdcwjbYyc2019 = string.Format("{0}年7-9月预测", DateTime.Now.Year);
                    jqdcwjbSjwc2019 = string.Format("{0}年7-9实际完成", DateTime.Now.Year - 1);
                    jqdcwjbQnyc2019 = string.Format("{0}年全年预测", DateTime.Now.Year);
                    jqdcwjbQnsj2019 = string.Format("{0}年全年实际", DateTime.Now.Year - 1);
                }

                else if (DateTime.Now.Month == 9)
                {
                    jqdcwjbYyc2019 = string.Format("{0}年10-12月预测", DateTime.Now.Year);
                    jqdcwjbSjwc2019 = string.Format("{0}年10-12实际完成", DateTime.Now.Year - 1);
                    jqdcwjbQnyc2019 = string.Format("{0}年全年预测", DateTime.Now.Year);
                    jqdcwjbQnsj2019 = string.Format("{0}年全年实际", DateTime.Now.Year - 1);
                }

                else if (DateTime.Now.Month > 10)//前一年
                {
                    jqdcwjbYyc2019 = string.Format("{0}年1-3月预测", DateTime.Now.Year + 1);
                    jqdcwjbSjwc2019 = string.Format("{0}年1-3实际完成", DateTime.Now.Year);
                    jqdcwjbQnyc2019 = string.Format("{0}年全年预测", DateTime.Now.Year + 1);
                    jqdcwjbQnsj2019 = string.Format("{0}年全年实际", DateTime.Now.Year);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        #region 公用方法,内部使用

        /// <summary>
        /// 获取有规则表的模板
        /// </summary>
        /// <param name="UISZDMlst">视图类型代码列表</param>
        /// <returns></returns>
        private static List<OD_BB_CheckRule> GetCheckRulelstByUISZDM(List<int> UISZDMlst)
        {
            // Concatenates the rule lists of every view code in input order, keeping duplicates.
            // The list returned for the first code becomes the result object and later lists are
            // appended to it. An empty input gives an empty list.
            List<OD_BB_CheckRule> rstlst = new List<OD_BB_CheckRule>();
            for (int i = 0; i < UISZDMlst.Count; i++)
            {

                if (i == 0)
                {
                    rstlst = BLLInstance.CreateOD_BB_CheckRule().GetModelList(UISZDMlst[i]);
                }
                else
                {
                    List<OD_BB_CheckRule> usercrlst = BLLInstance.CreateOD_BB_CheckRule().GetModelList(UISZDMlst[i]);
                    for (int j = 0; j < usercrlst.Count; j++)
                    {
                        rstlst.Add(usercrlst[j]);
                    }
                }
            }
            return rstlst;
        }

        /// <summary>
        /// 根据拆分后的单个校验公式获取所有表的名称
        /// </summary>
        /// <param name="crtemp">校验公式</param>
        /// <returns>校验公式中所有表的名称</returns>
        private static List<string> GetBMC(string crtemp)
        {
            // Splits the formula on + - * / and, for each piece that has no braces and does not
            // parse as a decimal, keeps the text before its first dot. Each name is kept once, in
            // first-seen order. Example: ZB.5+FB.3*100 splits into ZB.5, FB.3 and 100; 100 parses
            // and is skipped, giving ZB and FB.
            List<string> rstlst = new List<string>();
            string[] BMCNlls = crtemp.Split(new char[] { '+', '-', '*', '/' });
            for (int j = 0; j < BMCNlls.Length; j++)
            {
                if (!BMCNlls[j].Contains('{') && !BMCNlls[j].Contains('}'))
                {
                    int foi = 0;
                    try
                    {
                        decimal deci = decimal.Parse(BMCNlls[j]);
                    }
                    catch
                    {
                        foi = 1;
                    }

                    // A non-numeric piece must contain a dot; with none, IndexOf returns -1 and
                    // Substring throws ArgumentOutOfRangeException. An empty piece, such as the
                    // one before a leading minus sign, fails to parse and hits the same case.
                    if (foi == 1)
                    {
                        int indexofd = BMCNlls[j].IndexOf('.');
                        string tempbmc = BMCNlls[j].Substring(0, indexofd);
                        if (!rstlst.Contains(tempbmc))
                        {
                            rstlst.Add(tempbmc);
                        }
                    }
                }
            }
            return rstlst;
        }

        /// <summary>
        /// 根据校验规则获取表名称列表
        /// </summary>
        /// <param name="crtemp">校验规则列表</param>
        /// <returns>表名称列表</returns>
        private static List<string> GetBMClst(List<OD_BB_CheckRule> crtemp)
        {
            // Gathers distinct table names across all rules. For each rule it takes the prefix of
            // BJX1 before its first dot, then the names in BJX2 found by the same split-and-parse
            // test as GetBMC. BJX1 must contain a dot, or Substring throws. A name shared by
            // several rules appears once, in first-seen order.
            List<string> rstlst = new List<string>();
            for (int i = 0; i < crtemp.Count; i++)
            {
                int indexof = crtemp[i].BJX1.IndexOf('.');
                string tempbmc = crtemp[i].BJX1.Substring(0, indexof);
                if (!rstlst.Contains(tempbmc))
                {
                    rstlst.Add(tempbmc);
                }
                string[] BMCNlls = crtemp[i].BJX2.Split(new char[] { '+', '-', '*', '/' });
                for (int j = 0; j < BMCNlls.Length; j++)
                {
                    if (!BMCNlls[j].Contains('{') && !BMCNlls[j].Contains('}'))
                    {
                        int foi = 0;
                        try
                        {
                            decimal deci = decimal.Parse(BMCNlls[j]);
                        }
                        catch
                        {
                            foi = 1;
                        }

                        if (foi == 1)
                        {
                            indexof = BMCNlls[j].IndexOf('.');
                            tempbmc = BMCNlls[j].Substring(0, indexof);
                            if (!rstlst.Contains(tempbmc))
                            {
                                rstlst.Add(tempbmc);
                            }
                        }
                    }
                }

            }
            return rstlst;
        }
        #endregion
    }
}
