/*
 * Checks and fills tax declaration tables before filing, working from the table list that
 * getXMLlist stores in XMLList. IFCZ and getbdh look tables up in that list, and the
 * small-enterprise tests, CheckTableAll and CheckBJGS use them to learn which tables are selected.
 * CheckBJGS and ExtractData share one pipeline. GetBMC pulls table names out of a formula,
 * GetBXXModelFromName and GetDataSetByBxxLst load the saved data for those tables, and
 * GetCheckValueByRule puts each term's cell value into the formula and evaluates it with
 * DataTable.Compute. CheckBJGS compares two such values per rule and reports each failure, while
 * ExtractData writes each value into a sheet cell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 申报前的表间校验：所选报表列表、可见性判断、校验规则的取数与计算
    /// </summary>
    public partial class TS_SB_ExtractCheck
    {
        /// <summary>
        /// 当前校验的界面设置代码
        /// </summary>
        static int szdmnow = 0;
        /// <summary>
        /// 等式校验允许的误差
        /// </summary>
        static decimal JDValue = 0.9m;

        /// <summary>
        /// 记下申报窗体的报表列表，IFCZ/getbdh据此判断
        /// </summary>
        public static void getXMLlist(IList<TS_XMLFileInfoEx> xmllist)
        {
            // Only the reference is kept, so visibility changes made later to the same list
            // objects are seen by IFCZ. IFCZ and getbdh index XMLList without a null check, so
            // this must run before them.
            XMLList = xmllist;
        }

        /// <summary>
        /// 表号为bdh的报表是否已选（可见）："Y"/"N"
        /// </summary>
        private static string IFCZ(int bdh)
        {
            // The loop does not stop at the first hit, so a table counts as selected if any entry
            // with that number is visible.
            string qd = "N";
            for (int j = 0; j < XMLList.Count; j++)
            {
                if (bdh == XMLList[j].TS_BB_BXX.BDH && XMLList[j].IsVisible)
                {
                    qd = "Y";
                }
            }
            return qd;
        }

        /// <summary>
        /// 表名称对应的表号，找不到为0
        /// </summary>
        private static int getbdh(string bmc)
        {
            // When several entries share a name, the last match wins. An unknown name gives 0, and
            // IFCZ(0) then answers "N" unless some entry has table number 0.
            int bdh = 0;
            for (int i = 0; i < XMLList.Count; i++)
            {
                if (XMLList[i].TS_BB_BXX.BMC == bmc)
                {
                    bdh = XMLList[i].TS_BB_BXX.BDH;
                }
            }
            return bdh;
        }

        /// <summary>
        /// 小微企业（主表A100000第23行大于0小于等于10万）："Y"/"N"，表或数据不全为"BQ"
        /// </summary>
        public static string IFXW10(string sq)
        {
            return IFXW(sq, 0m, 100000m);
        }

        /// <summary>
        /// 小微企业（主表A100000第23行大于10万小于等于30万）："Y"/"N"，表或数据不全为"BQ"
        /// </summary>
        public static string IFXW1030(string sq)
        {
            return IFXW(sq, 100000m, 300000m);
        }

        /// <summary>
        /// Both tables must be selected and saved for period sq, and both rows must exist.
        /// Otherwise the answer is "BQ", which callers must keep apart from "N".
        /// </summary>
        private static string IFXW(string sq, decimal low, decimal high)
        {
            if (IFCZ(40000003) != "Y" || IFCZ(40100000) != "Y")
                return "BQ";
            TS_BB_BSY modelzb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 40000003, sq);
            TS_BB_BSY modelcb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 40100000, sq);
            if (modelzb == null || modelcb == null)
                return "BQ";
            TS_SDSAN2017_A000000_1 SANZB = BLLInstance.CreateTS_SDSAN2017_A000000_1().GetModel(modelzb.BXH, 1);
            TS_SD_A_N_100000 SANCB = BLLInstance.CreateTS_SD_A_N_100000().GetModel(modelcb.BXH, 23);
            if (SANZB == null || SANCB == null)
                return "BQ";
            // The first two characters of IndustryDetailCode must be digits, or int.Parse throws.
            int hy = int.Parse(SANZB.IndustryDetailCode.Substring(0, 2));
            // Codes 6 to 50 allow at most 100 staff and 3000 in assets. Other codes allow 80 and
            // 1000, and at exactly 6 or 50 either branch may hold. For example, code 30 with 90
            // staff and assets of 2500 passes.
            bool gm = (hy >= 6 && hy <= 50 && SANZB.CYRS104 <= 100 && SANZB.TotalAssets <= 3000)
                || ((hy <= 6 || hy >= 50) && SANZB.CYRS104 <= 80 && SANZB.TotalAssets <= 1000);
            // The range excludes low and includes high. With IFXW10, a JE of 100000 gives "Y" and
            // a JE of 0 gives "N". With IFXW1030, 100000.01 gives "Y".
            if (SANZB.NationalKeyIndustryCode == 0 && gm && SANCB.JE <= high && SANCB.JE > low)
                return "Y";
            return "N";
        }

        /// <summary>
        /// 附表被选而主表未选时提示，全部齐全返回true
        /// </summary>
        public static bool CheckTableAll()
        {
            bool ifrt = true;
            // Every failing condition shows its own message, and none returns early, so the user
            // sees all missing parent tables in one pass.
            if (IFCZ(40105010) == "Y" || IFCZ(40105020) == "Y" || IFCZ(40105030) == "Y" || IFCZ(40105040) == "Y"
                || IFCZ(40000004) == "Y" || IFCZ(40105060) == "Y" || IFCZ(40000005) == "Y" || IFCZ(40000006) == "Y"
                || IFCZ(40105081) == "Y" || IFCZ(40000007) == "Y" || IFCZ(40105091) == "Y" || IFCZ(40105100) == "Y"
                || IFCZ(40000008) == "Y")
            {
                if (IFCZ(40105000) == "N")
                {
                    MessageEx.ShowOkMsg("系统提示", "报表不完整，子表被选中，主表A105000没有被选中，请选择并填写主表A105000");
                    ifrt = false;
                }
            }
            if (IFCZ(40105081) == "Y" && IFCZ(40000006) == "N")
            {
                MessageEx.ShowOkMsg("系统提示", "报表不完整，A105081被选中，A105080没有被选中，请选择并填写主表A105080");
                ifrt = false;
            }
            if (IFCZ(40105091) == "Y" && IFCZ(40000007) == "N")
            {
                MessageEx.ShowOkMsg("系统提示", "报表不完整，A105091被选中，A105090没有被选中，请选择并填写A105090");
                ifrt = false;
            }
            if ((IFCZ(40000010) == "Y" || IFCZ(40000011) == "Y" || IFCZ(40107013) == "Y" || IFCZ(40107014) == "Y") && IFCZ(40000009) == "N")
            {
                MessageEx.ShowOkMsg("系统提示", "报表不完整，子表被选中，A107010没有被选中，请选择并填写A107010");
                ifrt = false;
            }
            if ((IFCZ(40108010) == "Y" || IFCZ(40108020) == "Y" || IFCZ(40108030) == "Y") && IFCZ(40108000) == "N")
            {
                MessageEx.ShowOkMsg("系统提示", "报表不完整，子表被选中，主表A108000没有被选中，请选择并填写主表A108000");
                ifrt = false;
            }
            if (IFCZ(40109010) == "Y" && IFCZ(40109000) == "N")
            {
                MessageEx.ShowOkMsg("系统提示", "报表不完整，A109010被选中，主表A109000没有被选中，请选择并填写主表A109000");
                ifrt = false;
            }
            return ifrt;
        }

        /// <summary>
        /// 表间公式校验：按所选报表的界面设置代码取校验规则，只校验所涉报表都已选的规则，每条不成立的规则一条结果
        /// </summary>
        public static List<TS_SB_SBResult> CheckBJGS(string SZ, string SSSQ)
        {
            List<int> szdmLst = new List<int>();
            // Each visible table adds its UI setting code once, so rules shared by several tables
            // of the same code are loaded only once.
            if (XMLList != null)
            {
                for (int i = 0; i < XMLList.Count; i++)
                {
                    if (XMLList[i].IsVisible && !szdmLst.Contains(XMLList[i].TS_BB_BXX.UISZDM))
                        szdmLst.Add(XMLList[i].TS_BB_BXX.UISZDM);
                }
            }
            List<TS_BB_CheckRule> rules = GetCheckRulelstByUISZDM(szdmLst);
            List<TS_SB_SBResult> list = new List<TS_SB_SBResult>();
            foreach (TS_BB_CheckRule rule in rules)
            {
                // A rule is skipped unless every table named on both sides is selected. A rule
                // with no table terms passes this test because All is true on an empty sequence.
                bool allSelected = GetBMC(rule.BJX1).Concat(GetBMC(rule.BJX2)).All(n => IFCZ(getbdh(n)) == "Y");
                if (!allSelected)
                    continue;
                DataSet dsA = BLLInstance.CreateTS_SB_SBXX().GetDataSetByBxxLst(PublicInfo.Sys_Comp.G3_djxh, GetBXXModelFromName(GetBMC(rule.BJX1)), SSSQ);
                DataSet dsB = BLLInstance.CreateTS_SB_SBXX().GetDataSetByBxxLst(PublicInfo.Sys_Comp.G3_djxh, GetBXXModelFromName(GetBMC(rule.BJX2)), SSSQ);
                // Both sides are rounded to 2 decimals before comparing.
                decimal valueA = Math.Round(GetCheckValueByRule(rule.BJX1, dsA), 2);
                decimal valueB = Math.Round(GetCheckValueByRule(rule.BJX2, dsB), 2);
                bool flag = true;
                switch (rule.LJGX)
                {
                    // Equality allows a gap of up to JDValue. 100.00 against 100.85 passes, but
                    // against 100.95 it fails. An operator not listed here leaves flag true, so
                    // the rule counts as met.
                    case "=": flag = Math.Abs(valueA - valueB) <= JDValue; break;
                    case ">": flag = valueA > valueB; break;
                    case "<": flag = valueA < valueB; break;
                    case ">=": flag = valueA >= valueB; break;
                    case "<=": flag = valueA <= valueB; break;
                }
                if (flag)
                    continue;
                // BJX1 must contain '.', or Substring throws. The result row is reported under the
                // first table named on the left side.
                string bmc = rule.BJX1.Substring(0, rule.BJX1.IndexOf('.'));
                TS_BB_BXX bxx = BLLInstance.CreateTS_BB_BXX().GetModelByName(bmc);
                // LC is the text inside the first parentheses of BJX1, so "X.JE(5)+Y.JE(2)" gives
                // "5". Without a pair it is empty.
                int s = rule.BJX1.IndexOf('(');
                int e = rule.BJX1.IndexOf(')');
                list.Add(new TS_SB_SBResult
                {
                    BSM = bxx == null ? bmc : bxx.BSM,
                    LC = (s >= 0 && e > s) ? rule.BJX1.Substring(s + 1, e - s - 1) : "",
                    SHGX = rule.SHGX == 2 ? "表间" : "表内",
                    GZMS = rule.GZMX
                });
            }
            return list;
        }

        /// <summary>
        /// 各界面设置代码的校验规则依次合并
        /// </summary>
        private static List<TS_BB_CheckRule> GetCheckRulelstByUISZDM(List<int> UISZDMlst)
        {
            List<TS_BB_CheckRule> rstlst = new List<TS_BB_CheckRule>();
            for (int i = 0; i < UISZDMlst.Count; i++)
            {
                rstlst.AddRange(BLLInstance.CreateTS_BB_CheckRule().GetModelList(UISZDMlst[i]));
            }
            return rstlst;
        }

        /// <summary>
        /// 校验式中各项（表名.列(行)）的表名，常数与{}项除外
        /// </summary>
        private static List<string> GetBMC(string crtemp)
        {
            List<string> rstlst = new List<string>();
            // Splitting on '-' also splits off negative numbers and any "max-1" row term. Parts
            // without a '.' are dropped, so "A.JE(1)+B.JE(2)-{100}" gives ["A","B"].
            foreach (string item in crtemp.Split('+', '-', '*', '/'))
            {
                decimal d;
                if (item.Contains('{') || item.Contains('}') || decimal.TryParse(item, out d) || item.IndexOf('.') < 0)
                    continue;
                string bmc = item.Substring(0, item.IndexOf('.'));
                if (!rstlst.Contains(bmc))
                    rstlst.Add(bmc);
            }
            return rstlst;
        }

        private static List<TS_BB_BXX> GetBXXModelFromName(List<string> bmclst)
        {
            List<TS_BB_BXX> all = BLLInstance.CreateTS_BB_BXX().GetModelListAll();
            List<TS_BB_BXX> rst = new List<TS_BB_BXX>();
            foreach (string name in bmclst)
            {
                // The order of bmclst is kept. An unknown name adds null instead of being dropped.
                rst.Add(all.FirstOrDefault(m => m.BMC == name));
            }
            return rst;
        }

        private static decimal getjs(decimal v1, decimal v2, string fh)
        {
            switch (fh)
            {
                case "+": return v1 + v2;
                case "-": return v1 - v2;
                case "*": return v1 * v2;
                case "/": return v1 / v2;
                default: return 0;
            }
        }

        /// <summary>
        /// 校验式中的运算符，按出现次序
        /// </summary>
        private static List<string> getsymbol(string sym)
        {
            List<string> list = new List<string>();
            foreach (char c in sym)
            {
                if (c == '+' || c == '-' || c == '*' || c == '/')
                    list.Add(c.ToString());
            }
            return list;
        }

        /// <summary>
        /// 校验式取数后计算：每项换成数据集中该表该列该行的值
        /// </summary>
        private static decimal GetCheckValueByRule(string ruleStr, DataSet ds)
        {
            // A missing data set makes every term and the whole formula 0.
            if (ds == null)
                return 0;
            string newRuleStr = ruleStr;
            foreach (string item in ruleStr.Split('+', '-', '*', '/'))
            {
                if (item.Contains('{') || item.Contains('}') || item == "")
                    continue;
                // A plain constant such as 100 has no '.', so GetCheckValueBySql returns 0 for it
                // and it becomes "0". A constant has to be written in braces to reach Compute
                // unchanged.
                newRuleStr = newRuleStr.Replace(item, GetCheckValueBySql(item, ds).ToString());
            }
            // Braces are removed only after substitution. With A.JE row 1 equal to 50,
            // "A.JE(1)+{100}" becomes "50+100" and yields 150.
            newRuleStr = newRuleStr.Replace("{", "").Replace("}", "");
            return Convert.ToDecimal(new DataTable().Compute(newRuleStr, ""));
        }

        /// <summary>
        /// 表名.列(行)：LC为该行的那一行的列值；行可写max（末行）加减
        /// </summary>
        private static decimal GetCheckValueBySql(string sqlStr, DataSet ds)
        {
            // "A.JE(max-1)" splits into ["A","JE","max-1",""]. Anything with fewer than three
            // parts counts as 0.
            string[] str = sqlStr.Split('.', '(', ')');
            if (str.Length < 3)
                return 0;
            string TableName = str[0];
            string ColumnName = str[1];
            string RowNumber = str[2];
            decimal value = 0;
            if (ds.Tables.Contains(TableName))
            {
                // With 12 rows in table A, "max-1" becomes "12-1", and Compute gives row 11.
                RowNumber = RowNumber.Replace("max", ds.Tables[TableName].Rows.Count.ToString());
                int rowNumber = Convert.ToInt32(new DataTable().Compute(RowNumber, ""));
                foreach (DataRow row in ds.Tables[TableName].Rows)
                {
                    // The row is matched by its LC column, not by its position. If several rows
                    // match, the last one wins, and no match leaves 0.
                    if (row["LC"].ToString() == rowNumber.ToString())
                        value = Convert.ToDecimal(row[ColumnName]);
                }
            }
            return value;
        }

        /// <summary>
        /// 按表号（sv.Tag）的提取规则，从所属期SQ已保存的各表取数，算出每条规则的值填入规则指定的单元格
        /// </summary>
        public static void ExtractData(FarPoint.Win.Spread.SheetView sv, string SQ)
        {
            // sv.Tag must hold the table number as something Convert.ToInt32 accepts.
            int BDH = Convert.ToInt32(sv.Tag);
            List<TS_BB_ExtractRule> ertemp = BLLInstance.CreateTS_BB_ExtractRule().GetModelList(BDH);
            List<string> bmclst = new List<string>();
            foreach (TS_BB_ExtractRule er in ertemp)
            {
                foreach (string bmc in GetBMC(er.FormulaValue))
                {
                    if (!bmclst.Contains(bmc))
                        bmclst.Add(bmc);
                }
            }
            // Data for all tables named in any rule is loaded in one call, and every rule is then
            // computed from that single data set.
            DataSet ds = BLLInstance.CreateTS_SB_SBXX().GetDataSetByBxxLst(PublicInfo.Sys_Comp.G3_djxh, GetBXXModelFromName(bmclst), SQ);
            foreach (TS_BB_ExtractRule er in ertemp)
            {
                // Each rule overwrites the text of its target cell. If two rules target the same
                // cell, the later one wins.
                sv.Cells[er.ZB_Row, er.ZB_Col].Text = GetCheckValueByRule(er.FormulaValue, ds).ToString();
            }
        }
    }
}
