/*
 * Checks the filed tax forms against their audit rules and reports each rule that fails. The
 * public check methods all go through CheckRules with a different filter on the rule's SHGX value,
 * and the key-tax-source variants then reshape the failures into their own result rows. CheckRules
 * takes the visible forms from XMLList and loads their rules. It evaluates both sides of each rule
 * with RuleSide, which reads the filed data for the forms a side names. Small helpers cover an
 * industry-code range test, a taxpayer list file, and infix-to-postfix conversion.
 */
using Pelbevio.eTax.OnlineDeclare.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    public partial class OD_SB_ExtractCheck
    {
        /// <summary>
        /// 数据校验-表间公式：所选报表(XMLList中可见的表)的校验规则(OD_BB_CheckRule)逐条校验
        /// </summary>
        public static List<OD_SB_SBResult> CheckBJGS(string SZ, string SSSQ)
        {
            return CheckRules(SSSQ, r => true);
        }

        /// <summary>
        /// 重点税源-表内关系校验
        /// </summary>
        public static List<OD_SB_ZDSY_SBSHResult> CheckZDSYBNGX(string SZ, string SSSQ)
        {
            return CheckRules(SSSQ, r => r.SHGX != 2).Select(ToZDSY).ToList();
        }

        /// <summary>
        /// 重点税源-表间关系校验
        /// </summary>
        public static List<OD_SB_ZDSY_SBSHResult> CheckZDSYBJGX(string SZ, string SSSQ)
        {
            return CheckRules(SSSQ, r => r.SHGX == 2).Select(ToZDSY).ToList();
        }

        /// <summary>
        /// 重点税源(2019)-表内关系校验
        /// </summary>
        public static List<OD_ZDSY_2019SBSHResult> CheckZDSYBNGX2019(string SZ, string SSSQ)
        {
            return CheckRules(SSSQ, r => r.SHGX != 2).Select(ToZDSY2019).ToList();
        }

        /// <summary>
        /// 重点税源(2019)-表间关系校验
        /// </summary>
        public static List<OD_ZDSY_2019SBSHResult> CheckZDSYBJGX2019(string SZ, string SSSQ)
        {
            return CheckRules(SSSQ, r => r.SHGX == 2).Select(ToZDSY2019).ToList();
        }

        // A failed rule as the key-tax-source audit lists show it (row = the rule's line number).
        private static OD_SB_ZDSY_SBSHResult ToZDSY(OD_SB_SBResult r)
        {
            // If LC does not parse as a number, lc stays 0 and SBBM becomes 0, while SBXM keeps
            // the original text.
            decimal lc;
            decimal.TryParse(r.LC, out lc);
            return new OD_SB_ZDSY_SBSHResult { BBMC = r.BSM, SBBM = lc, SBXM = r.LC, SHGX = r.SHGX == "表间" ? 2 : 1, GZMS = r.GZMS, WTGSHSM = r.GZMS, ISMUST = "Y", IsSaved = "Y" };
        }

        /// <summary>
        /// i comes from the indexed Select overload, so INDEX is the zero-based position of the
        /// failure in the filtered list.
        /// </summary>
        private static OD_ZDSY_2019SBSHResult ToZDSY2019(OD_SB_SBResult r, int i)
        {
            return new OD_ZDSY_2019SBSHResult { BBMC = r.BSM, BSM = r.BSM, LC = r.LC, SHGX = r.SHGX, GZMS = r.GZMS, WTGSHSM = r.GZMS, ISMUST = "Y", IsSaved = "Y", INDEX = i };
        }

        // The rules of the view codes of the visible forms, each side evaluated as CheckData does.
        private static List<OD_SB_SBResult> CheckRules(string SSSQ, Func<OD_BB_CheckRule, bool> inWhich)
        {
            List<OD_SB_SBResult> result = new List<OD_SB_SBResult>();
            // With no loaded form list there are no view codes, so an empty list is returned
            // rather than null.
            if (XMLList == null) return result;
            // Several visible forms may share a view code, and Distinct keeps rules from being
            // loaded twice for one code.
            List<int> szdms = XMLList.Where(x => x.IsVisible && x.OD_BB_BXX != null).Select(x => x.OD_BB_BXX.UISZDM).Distinct().ToList();
            List<OD_BB_CheckRule> rules = GetCheckRulelstByUISZDM(szdms).Where(inWhich).ToList();
            foreach (OD_BB_CheckRule rule in rules)
            {
                decimal? jg = RuleSide(rule.BJX1, SSSQ);
                decimal? jg1 = RuleSide(rule.BJX2, SSSQ);
                if (jg == null || jg1 == null) continue; // a side whose forms are not filed is not checked

                bool yz = true;
                // An operator not listed here leaves yz true, so that rule is treated as passing.
                switch (rule.LJGX)
                {
                    // Equality allows for the JDValue tolerance. For example, if JDValue is 1,
                    // then 100.50 against 101.20 differs by 0.70 and passes.
                    case "=": yz = Math.Abs(jg.Value - jg1.Value) <= JDValue; break;
                    case ">": yz = jg > jg1; break;
                    case "<": yz = jg < jg1; break;
                    case ">=": yz = jg >= jg1; break;
                    case "<=": yz = jg <= jg1; break;
                }
                if (yz) continue;

                // The reported form is the text of BJX1 before its first '.'. If no form model has
                // that name, the raw name is shown instead.
                string bmc = rule.BJX1.Substring(0, rule.BJX1.IndexOf('.'));
                OD_BB_BXX bxx = BLLInstance.CreateOD_BB_BXX().GetModelByName(bmc);
                // The reported line is the text between the first '(' and the first ')' of BJX1.
                int idws = rule.BJX1.IndexOf('(');
                int idwz = rule.BJX1.IndexOf(')');
                result.Add(new OD_SB_SBResult()
                {
                    BSM = bxx == null ? bmc : bxx.BSM,
                    LC = rule.BJX1.Substring(idws + 1, idwz - idws - 1),
                    SHGX = rule.SHGX == 2 ? "表间" : "表内",
                    GZMS = rule.GZMX
                });
            }
            return result;
        }

        // One side of a rule: its terms folded left to right with their operators; null when none of its forms is filed.
        private static decimal? RuleSide(string inSide, string SSSQ)
        {
            DataSet ds = BLLInstance.CreateOD_SB_SBXX().GetDataSetByBxxLst(PublicInfo.Sys_Comp.NSRSBH, GetBXXModelFromName(GetBMC(inSide)), SSSQ);
            // fh holds the side's operators in order, so fh[j - 1] is the operator written before
            // term j.
            List<string> fh = getsymbol(inSide);
            string[] terms = inSide.Split(new char[] { '+', '-', '*', '/' });
            decimal? jg = null;
            for (int j = 0; j < terms.Length; j++)
            {
                string bmc = terms[j].Split('.')[0];
                decimal v;
                if (terms[j].Contains("."))
                {
                    // Cell terms of forms for which IFCZ does not return "Y" are dropped, together
                    // with the operator in front of them.
                    if (IFCZ(getbdh(bmc)) != "Y") continue;
                    // Each cell value is rounded to two decimals before it is combined, so the
                    // comparison works on rounded figures.
                    v = decimal.Round(GetCheckValueByRule(terms[j], ds), 2);
                }
                else if (!decimal.TryParse(terms[j].Trim(), out v))
                {
                    continue;
                }
                // Terms are folded strictly left to right with no precedence, so "2+3*4" gives 20.
                // The first term actually used becomes the start value. For example, in
                // "A.x+B.y-5" with A skipped, the result is B.y then minus 5.
                jg = (jg == null || j == 0) ? v : getjs(jg.Value, v, fh[j - 1]);
            }
            return jg;
        }

        /// <summary>
        /// 行业代码在 0600-4690 之间（工业企业）
        /// </summary>
        private static bool Is06xx_4690(string HYDM)
        {
            int code;
            // Shorter or non-numeric codes fail the test. A leading zero still parses, so "0610"
            // reads as 610 and falls in range.
            if (string.IsNullOrEmpty(HYDM) || HYDM.Length < 4 || !int.TryParse(HYDM.Substring(0, 4), out code))
            {
                return false;
            }
            return code >= 600 && code <= 4690;
        }

        /// <summary>
        /// 增值税一般纳税人预征率不审核：本纳税人在 OnlineDeclare\ZZ_ZB_YZLMD.txt 名单中
        /// </summary>
        public static bool GetIsZZ_YBYZLNoSh()
        {
            // The list sits under the program's start folder, and when the file is absent every
            // taxpayer is audited.
            string path = Path.Combine(Application.StartupPath, "OnlineDeclare\\ZZ_ZB_YZLMD.txt");
            if (!File.Exists(path))
            {
                return false;
            }
            // A line matches only when its trimmed text equals the current taxpayer ID exactly.
            return File.ReadAllLines(path).Any(p => p.Trim() == PublicInfo.Sys_Comp.NSRSBH);
        }

        /// <summary>
        /// 中缀表达式（以空格分隔）转为后缀表达式
        /// </summary>
        private static List<string> getColuExpression(string inExpress)
        {
            List<string> output = new List<string>();
            Stack<string> ops = new Stack<string>();
            // Tokens must be separated by spaces, and "a+b" is treated as a single operand. For
            // example, "( a + b ) * c" becomes a b + c *.
            foreach (string tok in inExpress.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (tok == "(")
                {
                    ops.Push(tok);
                }
                else if (tok == ")")
                {
                    while (ops.Count > 0 && ops.Peek() != "(") output.Add(ops.Pop());
                    // The matching "(" is discarded, and a ")" with no partner is ignored.
                    if (ops.Count > 0) ops.Pop();
                }
                else if (tok == "+" || tok == "-" || tok == "*" || tok == "/")
                {
                    while (ops.Count > 0 && ops.Peek() != "(" && Priority(ops.Peek()) >= Priority(tok)) output.Add(ops.Pop());
                    ops.Push(tok);
                }
                else
                {
                    output.Add(tok);
                }
            }
            while (ops.Count > 0) output.Add(ops.Pop());
            return output;
        }

        /// <summary>
        /// Only "*" and "/" rank above the rest, and every other token gets priority 1.
        /// </summary>
        private static int Priority(string op)
        {
            return (op == "*" || op == "/") ? 2 : 1;
        }
    }
}
