/*
 * Runs the extraction checks for annual income tax returns. CheckData picks a rule set from the
 * company settings in PublicInfo.Sys_Comp and drops rules that reference tables for which IFCZ
 * answers "N". It then evaluates each remaining rule's two arithmetic expressions against data
 * sets loaded through BLLInstance and compares them with the rule's relation. Each rule whose
 * comparison fails becomes one TS_SB_SBResult carrying the table's BSM, the row text, whether the
 * rule is between tables or inside one, and the rule description. Any other input gives an empty
 * list. Check_FS and CheckBNGX take the same arguments but return a new empty list.
 */
using System;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using System.Collections.Generic;

using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 提取校验
    /// </summary>
    public partial class TS_SB_ExtractCheck
    {
        /// <summary>
        /// Returns one result per failed rule, in rule order. The list is empty when SZ is not
        /// "所得税", SSSQ is not TS_SB_Date.YearString, QYSDSNLB is not "A", or every rule passes. It
        /// also sets szdmnow to 1440 whenever the annual A branch is taken.
        /// </summary>
        public static List<TS_SB_SBResult> CheckData(string SZ, string SSSQ)//提取校验
        {
            List<TS_SB_SBResult> list = new List<TS_SB_SBResult>();
            List<int> szdmLst = new List<int>();
            // Holds the rules to run; it stays empty unless the annual A branch below replaces it.
            List<TS_BB_CheckRule> checkRulelst = new List<TS_BB_CheckRule>();
            #region 检查数据
            // Only an exact string match counts here, so any other tax kind falls through to the
            // empty list at the end.
            if (SZ == "所得税")
            {
                // This if has no braces but guards the whole company-type block below, so both the
                // period and the company type must match before any rule is loaded.
                if (SSSQ == TS_SB_Date.YearString)
                    if (PublicInfo.Sys_Comp.QYSDSNLB == "A")
                    {
                        // Set before the rules are loaded; szdmnow is declared outside this
                        // method, so other members of the class can read it.
                        szdmnow = 1440;
                        // The rule set is always code 1440 plus one variant: QYSDSN_A_KJLX 1 adds
                        // 14401, 2 adds 14402, and any other value, including 0, adds 14403.
                        if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 1)
                        {
                            szdmLst.Add(1440); szdmLst.Add(14401);
                            checkRulelst = GetCheckRulelstByUISZDM(szdmLst);
                        }
                        else if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 2)
                        {
                            szdmLst.Add(1440); szdmLst.Add(14402);
                            checkRulelst = GetCheckRulelstByUISZDM(szdmLst);
                        }
                        else
                        {
                            szdmLst.Add(1440); szdmLst.Add(14403);
                            checkRulelst = GetCheckRulelstByUISZDM(szdmLst);
                        }
                        // When IFCZ for the paired number returns "N", this block removes every
                        // rule whose BJX1 or BJX2 contains the given table name; any other answer
                        // keeps the rules. Contains matches substrings, so a rule is dropped if
                        // the name appears anywhere in either expression. Matches are gathered
                        // first and removed afterwards, so the scanning loop's index never skips
                        // an item because the list shrank under it.
                        if (IFCZ(40104000) == "N")
                        {
                            List<TS_BB_CheckRule> removelist = new List<TS_BB_CheckRule>();
                            for (int i = 0; i < checkRulelst.Count; i++)
                            {
                                if (checkRulelst[i].BJX2.Contains("TS_SD_A_N_104000") || checkRulelst[i].BJX1.Contains("TS_SD_A_N_104000"))
                                {
                                    removelist.Add(checkRulelst[i]);
                                }
                            }
                            for (int i = 0; i < removelist.Count; i++)
                            {
                                checkRulelst.Remove(removelist[i]);
                            }
                        }
                        // This block and the ones after it, up to 40109000, repeat the pattern
                        // above and differ only in the number passed to IFCZ and the name searched
                        // for. Handling another table means adding a block with both values
                        // changed to match.
                        if (IFCZ(40105000) == "N")
                        {
                            List<TS_BB_CheckRule> removelist = new List<TS_BB_CheckRule>();
                            for (int i = 0; i < checkRulelst.Count; i++)
                            {
                                if (checkRulelst[i].BJX2.Contains("TS_SD_A_N_105000") || checkRulelst[i].BJX1.Contains("TS_SD_A_N_105000"))
                                {
                                    removelist.Add(checkRulelst[i]);
                                }
                            }
                            for (int i = 0; i < removelist.Count; i++)
                            {
                                checkRulelst.Remove(removelist[i]);
                            }
                        }
                        if (IFCZ(40105010) == "N")
                        {
                            List<TS_BB_CheckRule> removelist = new List<TS_BB_CheckRule>();
                            for (int i = 0; i < checkRulelst.Count; i++)
                            {
                                if (checkRulelst[i].BJX2.Contains("TS_SD_A_N_105010") || checkRulelst[i].BJX1.Contains("TS_SD_A_N_105010"))
                                {
                                    removelist.Add(checkRulelst[i]);
                                }
                            }
                            for (int i = 0; i < removelist.Count; i++)
                            {
                                checkRulelst.Remove(removelist[i]);
                            }
                        }
                        if (IFCZ(40105020) == "N")
                        {
                            List<TS_BB_CheckRule> removelist = new List<TS_BB_CheckRule>();
                            for (int i = 0; i < checkRulelst.Count; i++)
                            {
                                if (checkRulelst[i].BJX2.Contains("TS_SD_A_N_105020") || checkRulelst[i].BJX1.Contains("TS_SD_A_N_105020"))
                                {
                                    removelist.Add(checkRulelst[i]);
                                }
                            }
                            for (int i = 0; i < removelist.Count; i++)
                            {
                                checkRulelst.Remove(removelist[i]);
                            }
                        }
                        if (IFCZ(40105030) == "N")
                        {
                            List<TS_BB_CheckRule> removelist = new List<TS_BB_CheckRule>();
                            for (int i = 0; i < checkRulelst.Count; i++)
                            {
                                if (checkRulelst[i].BJX2.Contains("TS_SD_A_N_105030") || checkRulelst[i].BJX1.Contains("TS_SD_A_N_105030"))
                                {
                                    removelist.Add(checkRulelst[i]);
                                }
                            }
                            for (int i = 0; i < removelist.Count; i++)
                            {
                                checkRulelst.Remove(removelist[i]);
                            }
                        }
                        if (IFCZ(40105040) == "N")
                        {
                            List<TS_BB_CheckRule> removelist = new List<TS_BB_CheckRule>();
                            for (int i = 0; i < checkRulelst.Count; i++)
                            {
                                if (checkRulelst[i].BJX2.Contains("TS_SD_A_N_105040") || checkRulelst[i].BJX1.Contains("TS_SD_A_N_105040"))
                                {
                                    removelist.Add(checkRulelst[i]);
                                }
                            }
                            for (int i = 0; i < removelist.Count; i++)
                            {
                                checkRulelst.Remove(removelist[i]);
                            }
                        }
                        if (IFCZ(40105060) == "N")
                        {
                            List<TS_BB_CheckRule> removelist = new List<TS_BB_CheckRule>();
                            for (int i = 0; i < checkRulelst.Count; i++)
                            {
                                if (checkRulelst[i].BJX2.Contains("TS_SD_A_N_105060") || checkRulelst[i].BJX1.Contains("TS_SD_A_N_105060"))
                                {
                                    removelist.Add(checkRulelst[i]);
                                }
                            }
                            for (int i = 0; i < removelist.Count; i++)
                            {
                                checkRulelst.Remove(removelist[i]);
                            }
                        }
                        if (IFCZ(40105100) == "N")
                        {
                            List<TS_BB_CheckRule> removelist = new List<TS_BB_CheckRule>();
                            for (int i = 0; i < checkRulelst.Count; i++)
                            {
                                if (checkRulelst[i].BJX2.Contains("TS_SD_A_N_105100") || checkRulelst[i].BJX1.Contains("TS_SD_A_N_105100"))
                                {
                                    removelist.Add(checkRulelst[i]);
                                }
                            }
                            for (int i = 0; i < removelist.Count; i++)
                            {
                                checkRulelst.Remove(removelist[i]);
                            }
                        }
                        if (IFCZ(40106000) == "N")
                        {
                            List<TS_BB_CheckRule> removelist = new List<TS_BB_CheckRule>();
                            for (int i = 0; i < checkRulelst.Count; i++)
                            {
                                if (checkRulelst[i].BJX2.Contains("TS_SD_A_N_106000") || checkRulelst[i].BJX1.Contains("TS_SD_A_N_106000"))
                                {
                                    removelist.Add(checkRulelst[i]);
                                }
                            }
                            for (int i = 0; i < removelist.Count; i++)
                            {
                                checkRulelst.Remove(removelist[i]);
                            }
                        }
                        if (IFCZ(40107050) == "N")
                        {
                            List<TS_BB_CheckRule> removelist = new List<TS_BB_CheckRule>();
                            for (int i = 0; i < checkRulelst.Count; i++)
                            {
                                if (checkRulelst[i].BJX2.Contains("TS_SD_A_N_107050") || checkRulelst[i].BJX1.Contains("TS_SD_A_N_107050"))
                                {
                                    removelist.Add(checkRulelst[i]);
                                }
                            }
                            for (int i = 0; i < removelist.Count; i++)
                            {
                                checkRulelst.Remove(removelist[i]);
                            }
                        }
                        if (IFCZ(40108010) == "N")
                        {
                            List<TS_BB_CheckRule> removelist = new List<TS_BB_CheckRule>();
                            for (int i = 0; i < checkRulelst.Count; i++)
                            {
                                if (checkRulelst[i].BJX2.Contains("TS_SD_A_N_108010") || checkRulelst[i].BJX1.Contains("TS_SD_A_N_108010"))
                                {
                                    removelist.Add(checkRulelst[i]);
                                }
                            }
                            for (int i = 0; i < removelist.Count; i++)
                            {
                                checkRulelst.Remove(removelist[i]);
                            }
                        }
                        if (IFCZ(40109000) == "N")
                        {
                            List<TS_BB_CheckRule> removelist = new List<TS_BB_CheckRule>();
                            for (int i = 0; i < checkRulelst.Count; i++)
                            {
                                if (checkRulelst[i].BJX2.Contains("TS_SD_A_N_109000") || checkRulelst[i].BJX1.Contains("TS_SD_A_N_109000"))
                                {
                                    removelist.Add(checkRulelst[i]);
                                }
                            }
                            for (int i = 0; i < removelist.Count; i++)
                            {
                                checkRulelst.Remove(removelist[i]);
                            }
                        }
                        // Each surviving rule is evaluated on its own; a failing rule adds one
                        // result and does not stop the loop.
                        for (int i = 0; i < checkRulelst.Count; i++)
                        {
                            // GetBXXModelFromName turns the names GetBMC returns for each
                            // expression into models, and those models select what each data set
                            // holds.
                            List<string> bmclistA = GetBMC(checkRulelst[i].BJX1);
                            List<string> bmclistB = GetBMC(checkRulelst[i].BJX2);
                            // Both data sets are queried for every rule with the company's G3_djxh
                            // and the same SSSQ, so two rules over the same tables still cause
                            // separate queries.
                            DataSet dsA = BLLFactory.BLLInstance.CreateTS_SB_SBXX().GetDataSetByBxxLst(PublicInfo.Sys_Comp.G3_djxh, GetBXXModelFromName(bmclistA), SSSQ);
                            DataSet dsB = BLLFactory.BLLInstance.CreateTS_SB_SBXX().GetDataSetByBxxLst(PublicInfo.Sys_Comp.G3_djxh, GetBXXModelFromName(bmclistB), SSSQ);
                            // The operator lists are read by position: symbolA[j - 1] is the
                            // operator applied when term j is folded into the running value. Each
                            // list therefore needs at least one entry fewer than its expression
                            // has terms, or the index goes out of range.
                            List<string> symbolA = getsymbol(checkRulelst[i].BJX1);
                            List<string> symbolB = getsymbol(checkRulelst[i].BJX2);


                            string _bjx = checkRulelst[i].BJX1;
                            // Splitting on all four operator characters gives the terms, so any
                            // '+', '-', '*' or '/' inside a term's own text would split it as
                            // well. For example, "T1.A(5)+T2.B(7)" yields "T1.A(5)" and "T2.B(7)".
                            string[] arrayA = _bjx.Split(new char[] { '+', '-', '*', '/' });
                            string[] arrayB = checkRulelst[i].BJX2.Split(new char[] { '+', '-', '*', '/' });
                            decimal valueA = 0;
                            decimal valueB = 0;
                            // Terms are folded strictly left to right by getjs, with no operator
                            // precedence, and each is rounded to two places first. A term is used
                            // only when IFCZ, given getbdh of the text before the term's first
                            // '.', returns "Y". A skipped term adds nothing, and if the first term
                            // is skipped the fold starts from 0. For "T1.A(5)+T2.B(7)" with both
                            // tables present, valueA is getjs of the rounded T1 value and the
                            // rounded T2 value with "+".
                            for (int j = 0; j < arrayA.Length; j++)
                            {
                                string[] bdharray = arrayA[j].Split(new char[] { '.' });
                                string bdh = "";
                                if (bdharray.Length > 0)
                                    bdh = bdharray[0];
                                if (IFCZ(getbdh(bdh)) == "Y")
                                {
                                    if (j == 0)
                                        valueA = Math.Round(GetCheckValueByRule(arrayA[j], dsA), 2);
                                    else
                                        valueA = getjs(valueA, Math.Round(GetCheckValueByRule(arrayA[j], dsA), 2), symbolA[j - 1]);
                                }
                            }
                            // The right-hand expression BJX2 is built the same way, against dsB
                            // and symbolB.
                            for (int j = 0; j < arrayB.Length; j++)
                            {
                                string[] bdharray = arrayB[j].Split(new char[] { '.' });
                                string bdh = "";
                                if (bdharray.Length > 0)
                                    bdh = bdharray[0];
                                if (IFCZ(getbdh(bdh)) == "Y")
                                {
                                    if (j == 0)
                                        valueB = Math.Round(GetCheckValueByRule(arrayB[j], dsB), 2);
                                    else
                                        valueB = getjs(valueB, Math.Round(GetCheckValueByRule(arrayB[j], dsB), 2), symbolB[j - 1]);
                                }
                            }
                            // A relation other than the five listed leaves flag true, so such a
                            // rule never reports a failure.
                            bool flag = true;
                            switch (checkRulelst[i].LJGX)
                            {
                                // Equality allows a tolerance: the rule passes when the two sides
                                // differ by at most JDValue, so A 100.00 and B 100.00 pass. The
                                // other four relations compare exactly.
                                case "=": { if (Math.Abs(valueA - valueB) > JDValue) flag = false; break; }
                                case ">": { if (valueA <= valueB) flag = false; break; }
                                case "<": { if (valueA >= valueB) flag = false; break; }
                                case ">=": { if (valueA < valueB) flag = false; break; }
                                case "<=": { if (valueA > valueB) flag = false; break; }
                            }
                            if (!flag)
                            {
                                // The failure is reported against the left-hand expression only.
                                // The text before its first '.' names the table looked up for BSM,
                                // and the text between its first '(' and first ')' becomes LC, so
                                // "T1.A(5)+T2.B(7)" gives "T1" and "5". A BJX1 without a '.', or
                                // without a '(' before a ')', makes Substring throw.
                                int index = checkRulelst[i].BJX1.IndexOf('.');
                                string _bxxname = checkRulelst[i].BJX1.Substring(0, index);

                                // GetModelByName must find the table, because BSM is read straight
                                // from its result.
                                string bsm = BLLFactory.BLLInstance.CreateTS_BB_BXX().GetModelByName(_bxxname).BSM;
                                int startindex = checkRulelst[i].BJX1.IndexOf('(');
                                int endindex = checkRulelst[i].BJX1.IndexOf(')');
                                string lc = checkRulelst[i].BJX1.Substring(startindex + 1, endindex - startindex - 1);
                                string shgx = string.Empty;
                                // SHGX 2 is labelled 表间 (between tables); every other value,
                                // including 0, is labelled 表内 (within a table).
                                if (checkRulelst[i].SHGX == 2)
                                    shgx = "表间";
                                else
                                    shgx = "表内";
                                string gzms = checkRulelst[i].GZMX;
                                TS_SB_SBResult tmpR = new TS_SB_SBResult { BSM = bsm, LC = lc, SHGX = shgx, GZMS = gzms };
                                list.Add(tmpR);
                            }
                        }
                    }
            }
            #endregion
            // Reached on every path, so callers always get a list, never null.
            return list;
        }
        /// <summary>
        /// Takes the same arguments as CheckData but does not use them and returns a new empty
        /// list, so callers see no failures from it.
        /// </summary>
        public static List<TS_SB_SBResult> Check_FS(string SZ, string SSSQ)//副税校验
        {
            List<TS_SB_SBResult> list = new List<TS_SB_SBResult>();
            //返回检查结果
            return list;
        }
        /// <summary>
        /// Like Check_FS, this returns a new empty list whatever SZ and SSSQ are.
        /// </summary>
        public static List<TS_SB_SBResult> CheckBNGX(string SZ, string SSSQ)//本年结束月检查
        {
            List<TS_SB_SBResult> list = new List<TS_SB_SBResult>();
            return list;
        }
    }
}
