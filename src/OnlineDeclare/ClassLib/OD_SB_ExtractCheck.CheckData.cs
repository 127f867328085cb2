/*
 * Checks extracted declaration data against stored check rules and returns one OD_SB_SBResult for
 * each rule that fails. CheckData acts only on the type A corporate income tax annual return. It
 * loads the rule group for the company's accounting type and drops rules that name tables the
 * company has no data for, where IFCZ returns "N". It then evaluates each remaining rule's left
 * and right arithmetic expressions from stored report data and compares them with the rule's
 * relation operator. Check_FS scans one VAT schedule's rows for negative amounts. Both methods
 * read the current company from PublicInfo.Sys_Comp and fetch records through BLLInstance
 * factories keyed by taxpayer number, table code and period SSSQ.
 */
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Fpyy.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 在线申报 报表数据校验类（申报点击提取后的校验）
    /// </summary>
    public partial class OD_SB_ExtractCheck
    {
        #region 表检验部分

        /// <summary>
        /// 数据校验
        /// </summary>
        /// <param name="SZ">税种名称</param>
        /// <param name="SSSQ">起始时间 例如：2013年4月--20134</param>
        /// <returns></returns>
        public static List<OD_SB_SBResult> CheckData(string SZ, string SSSQ)
        {
            // Gets one entry for each failed rule; every path that is not the type A income tax
            // annual return leaves it empty.
            List<OD_SB_SBResult> result = new List<OD_SB_SBResult>();//返回结果
            List<int> szdms = new List<int>();//申报税种税目集合
            List<OD_BB_CheckRule> BBCheckRulelst = new List<OD_BB_CheckRule>();//校验规则
            string AQF = "0";

            // Only the income tax branch has checks here; any other SZ returns the empty list.
            if (SZ == "所得税")
            {
                // SSSQ must equal the annual period string, so monthly or quarterly periods
                // produce no checks.
                if (SSSQ == OD_SB_Date.YearString)//年报校验
                {
                    // Both stay null unless the type A branch below finds filed records for the
                    // period.
                    OD_BB_BSY sdsBSY = null;
                    OD_BB_BSY sdsjdBSY = null;
                    // Only companies filing the A version of the annual return are checked; any
                    // other QYSDSNLB value leaves the result empty.
                    if (PublicInfo.Sys_Comp.QYSDSNLB == "A")
                    {
                        // The two lookups use different table codes for the same taxpayer and
                        // period; either may come back null when nothing is filed, and the loads
                        // below are guarded for that.
                        sdsBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000000, SSSQ);//查询本期存在报税记录
                        sdsjdBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40100000, SSSQ);//查询主表存在报送记录

                        List<OD_SDSAN2019_A000000_1> lst = new List<OD_SDSAN2019_A000000_1>();
                        List<OD_SDSAN2019_A000000_2> lst1 = new List<OD_SDSAN2019_A000000_2>();
                        List<OD_SDSAN2019_A000000_3> lst2 = new List<OD_SDSAN2019_A000000_3>();
                        List<OD_SDSAN2019_A000000_4> lst3 = new List<OD_SDSAN2019_A000000_4>();
                        List<OD_SD_A_N_100000> lst4 = new List<OD_SD_A_N_100000>();
                        List<OD_SD_A_N_101010> lst5 = new List<OD_SD_A_N_101010>();
                        string HYDM = PublicInfo.Sys_Comp.HYDM;
                        // Rows are loaded by the record's BXH key; without a record lst stays
                        // empty, which turns off the size test further down.
                        if (sdsBSY != null)
                        {
                            lst = BLLInstance.CreateOD_SDSAN2019_A000000_1()
                                  .GetModelList("BXH = " + sdsBSY.BXH);
                            lst1 = BLLInstance.CreateOD_SDSAN2019_A000000_2()
                                  .GetModelList("BXH = " + sdsBSY.BXH);
                        }

                        if (sdsjdBSY != null)
                        {
                            lst4 = BLLInstance.CreateOD_SD_A_N_100000()
                                  .GetModelList("BXH = " + sdsjdBSY.BXH);

                        }

                        //加载sdsan表内校验规则 sp001
                        szdmnow = 1440;

                        // The accounting type picks which extra rule group joins the common group
                        // 1440: 1 adds 14401, 2 adds 14402, and any other value adds 14403.
                        if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 1)
                        {
                            szdms.Add(1440);
                            szdms.Add(14401);
                            // The rules for both codes replace the empty list; the pruning passes
                            // below then remove items from this same list in place.
                            BBCheckRulelst = GetCheckRulelstByUISZDM(szdms);
                        }
                        else if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 2)
                        {
                            szdms.Add(1440);
                            szdms.Add(14402);
                            BBCheckRulelst = GetCheckRulelstByUISZDM(szdms);
                        }
                        else
                        {
                            szdms.Add(1440);
                            szdms.Add(14403);
                            BBCheckRulelst = GetCheckRulelstByUISZDM(szdms);
                        }


                        // The size test reads the first A000000_1 row, so lst.Count > 0 guards the
                        // index as well as the null record.
                        if (sdsBSY != null && lst.Count > 0)
                        {
                            #region 判断[101000存在]
                            OD_SDSAN2019_A000000_1 A000000_1 = lst[0];
                            // Size test: where Is06xx_4690 holds for the industry code, the limits
                            // are total assets ZCZE103 up to 3000 and headcount CYRS104 up to 100;
                            // otherwise they are 1000 and 80. For example, 2500 and 90 pass only
                            // in the first group, because 2500 exceeds 1000.
                            if ((Is06xx_4690(HYDM) && A000000_1.ZCZE103 <= 3000 && A000000_1.CYRS104 <= 100) || (!Is06xx_4690(HYDM) && A000000_1.ZCZE103 <= 1000 && A000000_1.CYRS104 <= 80))
                            {
                                // IFCZ answers "Y" or "N" for whether a table code has data; here
                                // it tests table 40104000.
                                if (IFCZ(40104000) == "N")
                                {
                                    // Matches are gathered first and removed afterwards, because
                                    // removing inside the index loop would shift later items and
                                    // skip the one after each removal.
                                    List<OD_BB_CheckRule> tts = new List<OD_BB_CheckRule>();
                                    for (int i = 0; i < BBCheckRulelst.Count; i++)
                                    {
                                        // Only the right-hand expression BJX2 is searched here, so
                                        // a rule that names 104000 only on its left side survives
                                        // this pass.
                                        if (BBCheckRulelst[i].BJX2.Contains("OD_SD_A_N_104000"))
                                        {

                                            tts.Add(BBCheckRulelst[i]);
                                        }
                                    }
                                    for (int i = 0; i < tts.Count; i++)
                                    {
                                        BBCheckRulelst.Remove(tts[i]);
                                    }
                                }
                            }
                            #endregion
                        }

                        #region 判断[101010存在]
                        // Each region below follows the same pattern for one table. When IFCZ
                        // reports no data for the table code, every rule whose expression names
                        // the matching OD_SD_A_N_ table is dropped, so no rule is evaluated
                        // against a table the company did not fill.
                        if (IFCZ(40101010) == "N")
                        {
                            List<OD_BB_CheckRule> tts = new List<OD_BB_CheckRule>();
                            for (int i = 0; i < BBCheckRulelst.Count; i++)
                            {
                                // Up to the first 104000 region only BJX2 is searched; from the
                                // next 104000 region onward both sides are searched, so a table
                                // named only in BJX1 is pruned only for those later tables.
                                if (BBCheckRulelst[i].BJX2.Contains("OD_SD_A_N_101010"))
                                {

                                    tts.Add(BBCheckRulelst[i]);
                                }
                            }
                            for (int i = 0; i < tts.Count; i++)
                            {
                                BBCheckRulelst.Remove(tts[i]);
                            }
                        }
                        #endregion

                        #region 判断[101020存在]

                        if (IFCZ(40101020) == "N")
                        {
                            List<OD_BB_CheckRule> tts = new List<OD_BB_CheckRule>();
                            for (int i = 0; i < BBCheckRulelst.Count; i++)
                            {
                                if (BBCheckRulelst[i].BJX2.Contains("OD_SD_A_N_101020"))
                                {

                                    tts.Add(BBCheckRulelst[i]);
                                }
                            }
                            for (int i = 0; i < tts.Count; i++)
                            {
                                BBCheckRulelst.Remove(tts[i]);
                            }
                        }
                        #endregion

                        #region 判断[102010存在]
                        if (IFCZ(40102010) == "N")
                        {
                            List<OD_BB_CheckRule> tts = new List<OD_BB_CheckRule>();
                            for (int i = 0; i < BBCheckRulelst.Count; i++)
                            {
                                if (BBCheckRulelst[i].BJX2.Contains("OD_SD_A_N_102010"))
                                {

                                    tts.Add(BBCheckRulelst[i]);
                                }
                            }
                            for (int i = 0; i < tts.Count; i++)
                            {
                                BBCheckRulelst.Remove(tts[i]);
                            }
                        }
                        #endregion

                        #region 判断[102020存在]

                        if (IFCZ(40102020) == "N")
                        {
                            List<OD_BB_CheckRule> tts = new List<OD_BB_CheckRule>();
                            for (int i = 0; i < BBCheckRulelst.Count; i++)
                            {
                                if (BBCheckRulelst[i].BJX2.Contains("OD_SD_A_N_102020"))
                                {

                                    tts.Add(BBCheckRulelst[i]);
                                }
                            }
                            for (int i = 0; i < tts.Count; i++)
                            {
                                BBCheckRulelst.Remove(tts[i]);
                            }
                        }
                        #endregion

                        #region 判断[103000存在]

                        if (IFCZ(40103000) == "N")
                        {
                            List<OD_BB_CheckRule> tts = new List<OD_BB_CheckRule>();
                            for (int i = 0; i < BBCheckRulelst.Count; i++)
                            {
                                if (BBCheckRulelst[i].BJX2.Contains("OD_SD_A_N_103000"))
                                {

                                    tts.Add(BBCheckRulelst[i]);
                                }
                            }
                            for (int i = 0; i < tts.Count; i++)
                            {
                                BBCheckRulelst.Remove(tts[i]);
                            }
                        }
                        #endregion

                        #region 判断[104000存在]

                        if (IFCZ(40104000) == "N")
                        {
                            List<OD_BB_CheckRule> tts = new List<OD_BB_CheckRule>();
                            for (int i = 0; i < BBCheckRulelst.Count; i++)
                            {
                                if (BBCheckRulelst[i].BJX2.Contains("OD_SD_A_N_104000"))
                                {

                                    tts.Add(BBCheckRulelst[i]);
                                }
                            }
                            for (int i = 0; i < tts.Count; i++)
                            {
                                BBCheckRulelst.Remove(tts[i]);
                            }
                        }
                        #endregion

                        #region 判断[104000存在]

                        // This repeats the 104000 test but also matches BJX1. It catches rules
                        // whose left side names that table, which the BJX2-only pass above kept.
                        if (IFCZ(40104000) == "N")
                        {
                            List<OD_BB_CheckRule> tts = new List<OD_BB_CheckRule>();
                            for (int i = 0; i < BBCheckRulelst.Count; i++)
                            {
                                if (BBCheckRulelst[i].BJX2.Contains("OD_SD_A_N_104000") || BBCheckRulelst[i].BJX1.Contains("OD_SD_A_N_104000"))
                                {

                                    tts.Add(BBCheckRulelst[i]);
                                }
                            }
                            for (int i = 0; i < tts.Count; i++)
                            {
                                BBCheckRulelst.Remove(tts[i]);
                            }
                        }
                        #endregion

                        #region 判断[105000存在]

                        if (IFCZ(40105000) == "N")
                        {
                            List<OD_BB_CheckRule> tts = new List<OD_BB_CheckRule>();
                            for (int i = 0; i < BBCheckRulelst.Count; i++)
                            {
                                if (BBCheckRulelst[i].BJX2.Contains("OD_SD_A_N_105000") || BBCheckRulelst[i].BJX1.Contains("OD_SD_A_N_105000"))
                                {

                                    tts.Add(BBCheckRulelst[i]);
                                }
                            }
                            for (int i = 0; i < tts.Count; i++)
                            {
                                BBCheckRulelst.Remove(tts[i]);
                            }
                        }
                        #endregion

                        #region 判断[105010存在]

                        if (IFCZ(40105010) == "N")
                        {
                            List<OD_BB_CheckRule> tts = new List<OD_BB_CheckRule>();
                            for (int i = 0; i < BBCheckRulelst.Count; i++)
                            {
                                if (BBCheckRulelst[i].BJX2.Contains("OD_SD_A_N_105010") || BBCheckRulelst[i].BJX1.Contains("OD_SD_A_N_105010"))
                                {

                                    tts.Add(BBCheckRulelst[i]);
                                }
                            }
                            for (int i = 0; i < tts.Count; i++)
                            {
                                BBCheckRulelst.Remove(tts[i]);
                            }
                        }
                        #endregion

                        #region 判断[105020存在]

                        if (IFCZ(40105020) == "N")
                        {
                            List<OD_BB_CheckRule> tts = new List<OD_BB_CheckRule>();
                            for (int i = 0; i < BBCheckRulelst.Count; i++)
                            {
                                if (BBCheckRulelst[i].BJX2.Contains("OD_SD_A_N_105020") || BBCheckRulelst[i].BJX1.Contains("OD_SD_A_N_105020"))
                                {

                                    tts.Add(BBCheckRulelst[i]);
                                }
                            }
                            for (int i = 0; i < tts.Count; i++)
                            {
                                BBCheckRulelst.Remove(tts[i]);
                            }
                        }
                        #endregion

                        #region 判断[105030存在]

                        if (IFCZ(40105030) == "N")
                        {
                            List<OD_BB_CheckRule> tts = new List<OD_BB_CheckRule>();
                            for (int i = 0; i < BBCheckRulelst.Count; i++)
                            {
                                if (BBCheckRulelst[i].BJX2.Contains("OD_SD_A_N_105030") || BBCheckRulelst[i].BJX1.Contains("OD_SD_A_N_105030"))
                                {

                                    tts.Add(BBCheckRulelst[i]);
                                }
                            }
                            for (int i = 0; i < tts.Count; i++)
                            {
                                BBCheckRulelst.Remove(tts[i]);
                            }
                        }
                        #endregion

                        #region 判断[105040存在]

                        if (IFCZ(40105040) == "N")
                        {
                            List<OD_BB_CheckRule> tts = new List<OD_BB_CheckRule>();
                            for (int i = 0; i < BBCheckRulelst.Count; i++)
                            {
                                if (BBCheckRulelst[i].BJX2.Contains("OD_SD_A_N_105040") || BBCheckRulelst[i].BJX1.Contains("OD_SD_A_N_105040"))
                                {

                                    tts.Add(BBCheckRulelst[i]);
                                }
                            }
                            for (int i = 0; i < tts.Count; i++)
                            {
                                BBCheckRulelst.Remove(tts[i]);
                            }
                        }
                        #endregion

                        #region 判断[105060存在]

                        if (IFCZ(40105060) == "N")
                        {
                            List<OD_BB_CheckRule> tts = new List<OD_BB_CheckRule>();
                            for (int i = 0; i < BBCheckRulelst.Count; i++)
                            {
                                if (BBCheckRulelst[i].BJX2.Contains("OD_SD_A_N_105060") || BBCheckRulelst[i].BJX1.Contains("OD_SD_A_N_105060"))
                                {

                                    tts.Add(BBCheckRulelst[i]);
                                }
                            }
                            for (int i = 0; i < tts.Count; i++)
                            {
                                BBCheckRulelst.Remove(tts[i]);
                            }
                        }
                        #endregion

                        #region 判断[105100存在]

                        if (IFCZ(40105100) == "N")
                        {
                            List<OD_BB_CheckRule> tts = new List<OD_BB_CheckRule>();
                            for (int i = 0; i < BBCheckRulelst.Count; i++)
                            {
                                if (BBCheckRulelst[i].BJX2.Contains("OD_SD_A_N_105100") || BBCheckRulelst[i].BJX1.Contains("OD_SD_A_N_105100"))
                                {

                                    tts.Add(BBCheckRulelst[i]);
                                }
                            }
                            for (int i = 0; i < tts.Count; i++)
                            {
                                BBCheckRulelst.Remove(tts[i]);
                            }
                        }
                        #endregion

                        #region 判断[106000存在]

                        if (IFCZ(40106000) == "N")
                        {
                            List<OD_BB_CheckRule> tts = new List<OD_BB_CheckRule>();
                            for (int i = 0; i < BBCheckRulelst.Count; i++)
                            {
                                if (BBCheckRulelst[i].BJX2.Contains("OD_SD_A_N_106000") || BBCheckRulelst[i].BJX1.Contains("OD_SD_A_N_106000"))
                                {

                                    tts.Add(BBCheckRulelst[i]);
                                }
                            }
                            for (int i = 0; i < tts.Count; i++)
                            {
                                BBCheckRulelst.Remove(tts[i]);
                            }
                        }
                        #endregion

                        #region 判断[107050存在]

                        if (IFCZ(40107050) == "N")
                        {
                            List<OD_BB_CheckRule> tts = new List<OD_BB_CheckRule>();
                            for (int i = 0; i < BBCheckRulelst.Count; i++)
                            {
                                if (BBCheckRulelst[i].BJX2.Contains("OD_SD_A_N_107050") || BBCheckRulelst[i].BJX1.Contains("OD_SD_A_N_107050"))
                                {

                                    tts.Add(BBCheckRulelst[i]);
                                }
                            }
                            for (int i = 0; i < tts.Count; i++)
                            {
                                BBCheckRulelst.Remove(tts[i]);
                            }
                        }
                        #endregion

                        #region 判断[108010存在]

                        if (IFCZ(40108010) == "N")
                        {
                            List<OD_BB_CheckRule> tts = new List<OD_BB_CheckRule>();
                            for (int i = 0; i < BBCheckRulelst.Count; i++)
                            {
                                if (BBCheckRulelst[i].BJX2.Contains("OD_SD_A_N_108010") || BBCheckRulelst[i].BJX1.Contains("OD_SD_A_N_108010"))
                                {

                                    tts.Add(BBCheckRulelst[i]);
                                }
                            }
                            for (int i = 0; i < tts.Count; i++)
                            {
                                BBCheckRulelst.Remove(tts[i]);
                            }
                        }
                        #endregion

                        #region 判断[109000存在]

                        // This is the last pruning pass; whatever remains in BBCheckRulelst is
                        // evaluated below in its stored order.
                        if (IFCZ(40109000) == "N")
                        {
                            List<OD_BB_CheckRule> tts = new List<OD_BB_CheckRule>();
                            for (int i = 0; i < BBCheckRulelst.Count; i++)
                            {
                                if (BBCheckRulelst[i].BJX2.Contains("OD_SD_A_N_109000") || BBCheckRulelst[i].BJX1.Contains("OD_SD_A_N_109000"))
                                {

                                    tts.Add(BBCheckRulelst[i]);
                                }
                            }
                            for (int i = 0; i < tts.Count; i++)
                            {
                                BBCheckRulelst.Remove(tts[i]);
                            }
                        }

                        #endregion

                        // Each surviving rule compares the left expression BJX1 with the right
                        // expression BJX2 under the relation in LJGX; failures are added to
                        // result, and passing rules leave no trace.
                        for (int i = 0; i < BBCheckRulelst.Count; i++) //逐个校验
                        {
                            // GetBMC yields the table names referenced by each side, and
                            // GetBXXModelFromName turns them into the table models used to fetch
                            // stored values, one DataSet per side.
                            List<string> indexlst = GetBMC(BBCheckRulelst[i].BJX1);
                            List<string> indexlst1 = GetBMC(BBCheckRulelst[i].BJX2);

                            // Both DataSets are filtered by the company's NSRSBH and SSSQ, so
                            // every value comes from the period being checked; they are fetched
                            // again for each rule.
                            DataSet myDSbxx = BLLInstance.CreateOD_SB_SBXX().GetDataSetByBxxLst(PublicInfo.Sys_Comp.NSRSBH, GetBXXModelFromName(indexlst), SSSQ);
                            DataSet myDSbxx1 = BLLInstance.CreateOD_SB_SBXX().GetDataSetByBxxLst(PublicInfo.Sys_Comp.NSRSBH, GetBXXModelFromName(indexlst1), SSSQ);
                            // getsymbol supplies each expression's operators. Entry j-1 is used as
                            // the operator in front of operand j, so its order must match the
                            // order of the split operands.
                            List<string> bjfh = getsymbol(BBCheckRulelst[i].BJX1);
                            List<string> bjfh1 = getsymbol(BBCheckRulelst[i].BJX2);

                            #region myDSbxx, myDSbxx1 可执行校验

                            // Splitting on the four operators leaves only the operands. For
                            // example, "T1.A(1)+T2.B(3)-T1.C(5)" gives three operands, which are
                            // joined with the operators at bjfh[0] and bjfh[1].
                            string[] ryc = BBCheckRulelst[i].BJX1.Split(new char[] { '+', '-', '*', '/' });
                            string[] ryc1 = BBCheckRulelst[i].BJX2.Split(new char[] { '+', '-', '*', '/' });
                            // Each side starts at 0, and a side keeps 0 when none of its operands
                            // belongs to a table with data.
                            decimal jg = 0;
                            decimal jg1 = 0;
                            #region 左边
                            // Operands are folded strictly left to right into jg with no operator
                            // precedence, and each value is rounded to two decimals before it is
                            // combined.
                            for (int j = 0; j < ryc.Length; j++)
                            {

                                // The text before the first '.' is the table name; getbdh maps it
                                // to a table code so IFCZ can check that the table has data.
                                string[] mss = ryc[j].Split('.');
                                string ms1 = "";
                                if (mss.Length > 0)
                                {
                                    ms1 = mss[0];
                                }
                                // An operand from a table without data is skipped, so it neither
                                // sets nor changes jg. If operand 0 is skipped, jg stays 0 and
                                // operand 1 is combined with that 0 using bjfh[0].
                                if (IFCZ(getbdh(ms1)) == "Y")
                                {
                                    if (j == 0)
                                    {
                                        // The first operand seeds the running value instead of
                                        // being combined with it.
                                        jg = decimal.Round(GetCheckValueByRule(ryc[j], myDSbxx), 2);
                                    }
                                    else
                                    {
                                        jg = getjs(jg, decimal.Round(GetCheckValueByRule(ryc[j], myDSbxx), 2), bjfh[j - 1]);
                                    }
                                }
                            }
                            #endregion

                            #region 右边
                            // The right side is evaluated the same way, against myDSbxx1 and the
                            // operators in bjfh1.
                            for (int j = 0; j < ryc1.Length; j++)
                            {
                                string[] mss = ryc1[j].Split('.');
                                string ms1 = "";
                                if (mss.Length > 0)
                                {
                                    ms1 = mss[0];
                                }
                                if (IFCZ(getbdh(ms1)) == "Y")
                                {
                                    if (j == 0)
                                    {
                                        jg1 = decimal.Round(GetCheckValueByRule(ryc1[j], myDSbxx1), 2);
                                    }
                                    else
                                    {
                                        jg1 = getjs(jg1, decimal.Round(GetCheckValueByRule(ryc1[j], myDSbxx1), 2), bjfh1[j - 1]);
                                    }
                                }
                            }
                            #endregion

                            // A rule passes unless its relation is broken. An LJGX value that
                            // matches no case leaves yz true, so such a rule never reports.
                            bool yz = true;
                            switch (BBCheckRulelst[i].LJGX)
                            {
                                case "=":
                                    // Equality allows a tolerance: the rule fails only when the
                                    // sides differ by more than JDValue, so a difference of
                                    // exactly JDValue still passes.
                                    if (Math.Abs(jg - jg1) > JDValue)
                                    {
                                        yz = false;

                                    }
                                    break;
                                case ">":
                                    // The other relations compare the rounded totals exactly with
                                    // no tolerance; for example, with '>' two equal sides fail.
                                    if (jg <= jg1)
                                    {
                                        yz = false;

                                    }
                                    break;
                                case "<":
                                    if (jg >= jg1)
                                    {
                                        yz = false;

                                    }
                                    break;
                                case ">=":
                                    if (jg < jg1)
                                    {
                                        yz = false;

                                    }
                                    break;
                                case "<=":
                                    if (jg > jg1)
                                    {
                                        yz = false;

                                    }
                                    break;

                            }


                            if (yz == false)
                            {
                                // The failure location comes from BJX1 only: the table name before
                                // the first '.' and the text between the first '(' and the first
                                // ')'. For "T1.A(5)+T2.B(3)" that gives table T1 and LC "5". BJX1
                                // needs both a '.' and a bracket pair, or Substring throws.
                                int iftime = BBCheckRulelst[i].BJX1.IndexOf('.');
                                string ss = BBCheckRulelst[i].BJX1.Substring(0, iftime);
                                // BSM is read from the OD_BB_BXX record found by that table name;
                                // if the lookup returns null, reading BSM throws.
                                string ss1 = BLLInstance.CreateOD_BB_BXX().GetModelByName(ss).BSM;
                                int idws = BBCheckRulelst[i].BJX1.IndexOf('(');
                                int idwz = BBCheckRulelst[i].BJX1.IndexOf(')');
                                string wz = BBCheckRulelst[i].BJX1.Substring(idws + 1, idwz - idws - 1);

                                string gx = string.Empty;
                                // SHGX 2 marks a cross-table rule; any other value is reported as
                                // within-table.
                                if (BBCheckRulelst[i].SHGX == 2)
                                {
                                    gx = "表间";
                                }
                                else
                                {
                                    gx = "表内";
                                }
                                // GZMX, the rule's stored description, becomes the message shown
                                // with this failure.
                                string nst = BBCheckRulelst[i].GZMX;
                                OD_SB_SBResult jg3 = new OD_SB_SBResult() { BSM = ss1, LC = wz, SHGX = gx, GZMS = nst };
                                result.Add(jg3);
                            }

                            #endregion
                        }
                    }

                }
            }
            // The list holds one entry for each failed rule, in rule order; an empty list means
            // every evaluated rule passed or no check applied.
            return result;
        }

        /// <summary>
        /// 附加校验
        /// </summary>
        /// <param name="SZ"></param>
        /// <param name="SSSQ"></param>
        /// <returns></returns>
        public static List<OD_SB_SBResult> Check_FS(string SZ, string SSSQ)
        {
            List<OD_SB_SBResult> result = new List<OD_SB_SBResult>();//返回结果
            // ivi starts at 1 and drops to 0 the first time a checked amount is negative; later
            // rows never set it back.
            int ivi = 1;
            // Only VAT has a check in this method; any other SZ returns the empty list.
            switch (SZ)
            {
                case "增值税":
                    List<OD_ZZ_FLZL1> zzs1 = null;
                    // The VAT record for this taxpayer and period is looked up with table code
                    // 101; without a record the scan is skipped.
                    OD_BB_BSY zzbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 101, SSSQ);
                    if (zzbsy != null)
                    {
                        // Schedule rows are loaded by the record's BXH key.
                        zzs1 = BLLInstance.CreateOD_ZZ_FLZL1().GetModelList("BXH=" + zzbsy.BXH);
                        if (zzs1 != null)
                        {
                            // The loop reads indexes 0 to 21, so the schedule must hold at least
                            // 22 rows or the indexer throws.
                            for (int j = 0; j < 22; j++)
                            {
                                // The amounts are nullable, and a lifted '<' on null yields false,
                                // so empty cells never clear the flag. The four issued-invoice
                                // columns are checked on every row.
                                if (zzs1[j].KJSKZZSZYFP_XSE < 0 && zzs1[j].KJSKZZSZYFP_XSE != null) ivi = 0;
                                if (zzs1[j].KJSKZZSZYFP_YNSE < 0 && zzs1[j].KJSKZZSZYFP_YNSE != null) ivi = 0;
                                if (zzs1[j].KJQTFP_XSE < 0 && zzs1[j].KJQTFP_XSE != null) ivi = 0;
                                if (zzs1[j].KJQTFP_YNSE < 0 && zzs1[j].KJQTFP_YNSE != null) ivi = 0;
                                // The remaining columns skip the row at index 12 and any row whose
                                // LC is 132, so those rows may hold negative values in these
                                // columns without clearing the flag.
                                if (zzs1[j].WKJFP_XSE < 0 && zzs1[j].WKJFP_XSE != null && j != 12 && zzs1[j].LC != 132) ivi = 0;
                                if (zzs1[j].WKJFP_YNSE < 0 && zzs1[j].WKJFP_YNSE != null && j != 12 && zzs1[j].LC != 132) ivi = 0;
                                if (zzs1[j].NSJCTZ_XSE < 0 && zzs1[j].NSJCTZ_XSE != null && j != 12 && zzs1[j].LC != 132) ivi = 0;
                                if (zzs1[j].NSJCTZ_YNSE < 0 && zzs1[j].NSJCTZ_YNSE != null && j != 12 && zzs1[j].LC != 132) ivi = 0;
                                if (zzs1[j].HJ_XSE < 0 && zzs1[j].HJ_XSE != null && j != 12 && zzs1[j].LC != 132) ivi = 0;
                                if (zzs1[j].HJ_YNSE < 0 && zzs1[j].HJ_YNSE != null && j != 12 && zzs1[j].LC != 132) ivi = 0;
                                if (zzs1[j].JSHJ < 0 && zzs1[j].JSHJ != null && j != 12 && zzs1[j].LC != 132) ivi = 0;
                                if (zzs1[j].YSFWKCXMBJSJKCJE < 0 && zzs1[j].YSFWKCXMBJSJKCJE != null && j != 12 && zzs1[j].LC != 132) ivi = 0;
                                if (zzs1[j].KCH_XSE < 0 && zzs1[j].KCH_XSE != null && j != 12 && zzs1[j].LC != 132) ivi = 0;
                                if (zzs1[j].KCH_YNSE < 0 && zzs1[j].KCH_YNSE != null && j != 12 && zzs1[j].LC != 132) ivi = 0;
                            }
                        }

                    }
                    break;

            }
            return result;
        }
        #endregion
    }
}
