/*
 * Fills cells of a tax return sheet from stored declaration data, driven by extraction rules.
 * ExtractData and ExtractDatanew read the form ID from the sheet's Tag and load that form's rules.
 * They drop or add rules according to company settings in PublicInfo.Sys_Comp and to which related
 * forms exist, then collect the table names the remaining formulas reference. One DataSet is
 * fetched for those tables. Each formula is evaluated by GetCheckValueByRule, which resolves every
 * table.column(row) reference through GetCheckValueBySql and passes the resulting arithmetic to
 * CalculateResult, and the value is written to the rule's row and column.
 */
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    public partial class OD_SB_ExtractCheck
    {

        #region 简易征收表单名称重新赋值
        /// <summary>
        /// 简易征收表单名称重新赋值
        /// </summary>
        /// <param name="inBMC"></param>
        /// <returns></returns>
        private static string ChuliXFSBMC(string inBMC)
        {
            // The suffix is chosen by the company's XF_LB category; for example, 3 turns
            // "OD_XF_Com_Jmmxb" into "OD_XF_Com_Jmmxb_YL". Value 6 and any unlisted value leave
            // the name unchanged, only replacing null with an empty string.
            switch (PublicInfo.Sys_Comp.XF_LB)
            {
                case 0://代开
                    inBMC += "_CPY";
                    break;
                case 1:
                    inBMC += "_XQC";//汽车
                    break;
                case 2://建筑
                    inBMC += "_JJJJ";
                    break;
                case 3://娱乐
                    inBMC += "_YL";
                    break;
                case 4://其他
                    inBMC += "_QT";
                    break;
                case 5://鉴药品服
                    inBMC += "_JYPF";
                    break;
                case 7://代理投保
                    inBMC += "_DC";
                    break;
                case 8://铁路运输
                    inBMC += "_TL";
                    break;
                default:
                    inBMC = inBMC ?? "";
                    break;
            }
            return inBMC;
        }
        #endregion


        #region 获取需要检查的表单名称：根据抽取规则获取相应的表单名称
        /// <summary>
        /// Collects the distinct table names referenced by the rules' formulas, in first-seen
        /// order. Each formula is split on operators and braces, and a piece contributes the text
        /// before its first '.'. For "OD_A.JE(3)*{100}" that gives "OD_A", while "100" has no dot
        /// and is skipped. The simplified-collection table name is mapped through ChuliXFSBMC so
        /// the lookup uses the category-specific table.
        /// </summary>
        private static List<string> GetBMClst(List<OD_BB_ExtractRule> ertemp)
        {
            List<string> bmclst = new List<string>();
            for (int i = 0; i < ertemp.Count; i++)
            {
                string[] items = ertemp[i].FormulaValue.Split('+', '-', '*', '/', '{','}');//增加{}的过滤
                for (int j = 0; j < items.Length; j++)//遍历抽取规则的数组
                {

                    int ind = items[j].IndexOf('.');//抽取规则中由抽取和公式组合形成的字符串
                    if (ind == -1)
                        continue;

                    string bmc = items[j].Substring(0, ind);//截取表单名称
                    
                    //简易征收
                    if (bmc.Equals("OD_XF_Com_Jmmxb"))
                    {  //如果是简易征收表
                        bmc = ChuliXFSBMC(bmc);//重新赋值
                    }

                    // Duplicates are kept out, so each table is requested once when the DataSet is
                    // fetched.
                    if (!bmclst.Contains(bmc))
                        bmclst.Add(bmc);

                }

            }
            return bmclst;
        }
        #endregion

        #region 获取需要检查的表单ID：根据抽取规则获取相应的表单名称
        /// <summary>
        ///根据抽取规则获取相应的本单ID
        /// </summary>
        /// <param name="ertemp"></param>
        /// <returns></returns>
        private static List<int> GetBDHlst(List<OD_BB_ExtractRule> ertemp)
        {
            List<int> bdhlst = new List<int>();
            for (int i = 0; i < ertemp.Count; i++)
            {
                string[] items = ertemp[i].FormulaValue.Split('+', '-', '*', '/', '{', '}');//增加{}的过滤
                for (int j = 0; j < items.Length; j++)//遍历抽取规则的数组
                {

                    int ind = items[j].IndexOf('.');//抽取规则中由抽取和公式组合形成的字符串
                    if (ind == -1)
                        continue;

                    // Unlike GetBMClst, the simplified-collection name is not remapped here.
                    string bmc = items[j].Substring(0, ind);//截取表单名称         
                    int bdhMc = 0;
                    // The full form list is loaded again for every formula piece that contains a
                    // dot.
                    List<OD_BB_BXX> bb = BLLInstance.CreateOD_BB_BXX().GetModelListAll();
                    List<OD_BB_BXX> BB = new List<OD_BB_BXX>();
                    for (int i_bb = 0; i_bb < bb.Count; i_bb++)
                    {
                        // The test is negated: each form whose name does not contain the extracted
                        // name has its ID added. Nothing removes duplicates, so a form is added
                        // once for each such piece.
                        if (!bb[i_bb].BMC.Contains(bmc))
                        {
                            bdhMc = bb[i_bb].BDH;
                            bdhlst.Add(bdhMc);
                        }
                    }

                }


            }
            return bdhlst;
        }
        #endregion



        #region 获取2017年所得税季报A类检查需要检查的表单ID：根据抽取规则获取相应的表单名称
        /// <summary>
        ///根据抽取规则获取相应的本单ID
        /// </summary>
        /// <param name="ertemp"></param>
        /// <returns></returns>
        private static List<OD_BB_BXX> GetBMClstSDS2017(List<OD_BB_ExtractRule> ertemp)
        {
            List<OD_BB_BXX> bxxMode = new List<OD_BB_BXX>();
            for (int i = 0; i < ertemp.Count; i++)
            {
                string[] items = ertemp[i].FormulaValue.Split('+', '-', '*', '/', '{', '}');//增加{}的过滤
                for (int j = 0; j < items.Length; j++)//遍历抽取规则的数组
                {

                    int ind = items[j].IndexOf('.');//抽取规则中由抽取和公式组合形成的字符串
                    if (ind == -1)
                        continue;

                    string bmc = items[j].Substring(0, ind);//截取表单名称         


                    //简易征收
                    if (bmc.Equals("OD_XF_Com_Jmmxb"))
                    {  //如果是简易征收表
                        bmc = ChuliXFSBMC(bmc);//重新赋值
                    }
                    OD_BB_BXX bbbxxmodellst = new OD_BB_BXX();//相关表单
                    // The full form list is loaded again for every formula piece that contains a
                    // dot.
                    List<OD_BB_BXX> bb = BLLInstance.CreateOD_BB_BXX().GetModelListAll();
                    for (int i_bb = 0; i_bb < bb.Count; i_bb++)
                    {
                        // Matching is by substring, so a name such as "OD_A" also matches
                        // "OD_A_X". A form is added once for every piece that matches it, so the
                        // result can hold duplicates.
                        if (bb[i_bb].BMC.Contains(bmc))
                            bxxMode.Add(bb[i_bb]);
                    }
                }
            }
            return bxxMode;
        }
        #endregion

        #region 抽取公式操作1 
        /// <summary>
        /// 报表计算公式 增加本单id的传参
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="SQ"></param>
        /// 申报起始日期
        public static void ExtractDatanew(SheetView sv, string SQ,int szdm)
        {
            //获取表ID
            int BDH = (int)sv.Tag;

            //根据表ID获取对应表需要检查的抽取规则
            List<OD_BB_ExtractRule> ertemp = BLLInstance.CreateOD_BB_ExtractRule().GetModelList(BDH);


            // Form 40100000 drops rules according to the accounting-method setting QYSDSN_A_KJLX.
            // Each branch removes every rule whose formula text contains one of the listed codes
            // anywhere, so the match is by substring rather than by table or cell.
            if (BDH == 40100000)
            {
                if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 1)//现金流量法
                {
                    // Matches are gathered first and removed afterwards, because removing inside
                    // the index loop would shift later rules down and skip one. A rule matching
                    // two codes is listed twice; the second Remove finds nothing and returns
                    // false.
                    List<OD_BB_ExtractRule> ertempnew = new List<OD_BB_ExtractRule>();
                    for (int i = 0; i < ertemp.Count; i++)
                    {
                        if (ertemp[i].FormulaValue.Contains("101020"))
                        {
                            ertempnew.Add(ertemp[i]);
                        }
                        if (ertemp[i].FormulaValue.Contains("102020"))
                        {
                            ertempnew.Add(ertemp[i]);
                        }
                        if (ertemp[i].FormulaValue.Contains("103000"))
                        {
                            ertempnew.Add(ertemp[i]);
                        }
                    }
                    for (int i = 0; i < ertempnew.Count; i++)
                    {
                        ertemp.Remove(ertempnew[i]);
                    }
                }
                // These are separate ifs, but KJLX holds a single value, so at most one branch
                // runs. A value outside 1 to 3 removes nothing.
                if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 2)//收支总额法
                {
                    List<OD_BB_ExtractRule> ertempnew = new List<OD_BB_ExtractRule>();
                    for (int i = 0; i < ertemp.Count; i++)
                    {
                        if (ertemp[i].FormulaValue.Contains("101010"))
                        {
                            ertempnew.Add(ertemp[i]);
                        }
                        if (ertemp[i].FormulaValue.Contains("102010"))
                        {
                            ertempnew.Add(ertemp[i]);
                        }
                        if (ertemp[i].FormulaValue.Contains("103000"))
                        {
                            ertempnew.Add(ertemp[i]);
                        }
                    }
                    for (int i = 0; i < ertempnew.Count; i++)
                    {
                        ertemp.Remove(ertempnew[i]);
                    }
                }
                if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 3)//以上方法均不使用
                {
                    List<OD_BB_ExtractRule> ertempnew = new List<OD_BB_ExtractRule>();
                    for (int i = 0; i < ertemp.Count; i++)
                    {
                        if (ertemp[i].FormulaValue.Contains("101010"))
                        {
                            ertempnew.Add(ertemp[i]);
                        }
                        if (ertemp[i].FormulaValue.Contains("101020"))
                        {
                            ertempnew.Add(ertemp[i]);
                        }
                        if (ertemp[i].FormulaValue.Contains("102010"))
                        {
                            ertempnew.Add(ertemp[i]);
                        }
                        if (ertemp[i].FormulaValue.Contains("102020"))
                        {
                            ertempnew.Add(ertemp[i]);
                        }
                    }
                    for (int i = 0; i < ertempnew.Count; i++)
                    {
                        ertemp.Remove(ertempnew[i]);
                    }
                }
            }
            // Each IFCZ block removes the rules that mention a related form's six-digit code when
            // IFCZ returns "N" for that form ID; for 40105000 the code searched is "105000". Any
            // other answer keeps the rules. The pairs are fixed here, and 40000004 is paired with
            // "105050".
            if (IFCZ(40104000) == "N")
            {
                List<OD_BB_ExtractRule> ertempnew = new List<OD_BB_ExtractRule>();
                for (int i = 0; i < ertemp.Count; i++)
                {
                    if (ertemp[i].FormulaValue.Contains("104000"))//生产经营所得
                    {
                        ertempnew.Add(ertemp[i]);
                    }
                }
                for (int i = 0; i < ertempnew.Count; i++)
                {
                    ertemp.Remove(ertempnew[i]);
                }
            }
            if (IFCZ(40105000) == "N")
            {
                List<OD_BB_ExtractRule> ertempnew = new List<OD_BB_ExtractRule>();
                for (int i = 0; i < ertemp.Count; i++)
                {
                    if (ertemp[i].FormulaValue.Contains("105000"))
                    {
                        ertempnew.Add(ertemp[i]);
                    }
                }
                for (int i = 0; i < ertempnew.Count; i++)
                {
                    ertemp.Remove(ertempnew[i]);
                }
            }
            if (IFCZ(40105010) == "N")
            {
                List<OD_BB_ExtractRule> ertempnew = new List<OD_BB_ExtractRule>();
                for (int i = 0; i < ertemp.Count; i++)
                {
                    if (ertemp[i].FormulaValue.Contains("105010"))
                    {
                        ertempnew.Add(ertemp[i]);
                    }
                }
                for (int i = 0; i < ertempnew.Count; i++)
                {
                    ertemp.Remove(ertempnew[i]);
                }
            }
            if (IFCZ(40105020) == "N")
            {
                List<OD_BB_ExtractRule> ertempnew = new List<OD_BB_ExtractRule>();
                for (int i = 0; i < ertemp.Count; i++)
                {
                    if (ertemp[i].FormulaValue.Contains("105020"))
                    {
                        ertempnew.Add(ertemp[i]);
                    }
                }
                for (int i = 0; i < ertempnew.Count; i++)
                {
                    ertemp.Remove(ertempnew[i]);
                }
            }
            if (IFCZ(40105030) == "N")
            {
                List<OD_BB_ExtractRule> ertempnew = new List<OD_BB_ExtractRule>();
                for (int i = 0; i < ertemp.Count; i++)
                {
                    if (ertemp[i].FormulaValue.Contains("105030"))
                    {
                        ertempnew.Add(ertemp[i]);
                    }
                }
                for (int i = 0; i < ertempnew.Count; i++)
                {
                    ertemp.Remove(ertempnew[i]);
                }
            }
            if (IFCZ(40105040) == "N")
            {
                List<OD_BB_ExtractRule> ertempnew = new List<OD_BB_ExtractRule>();
                for (int i = 0; i < ertemp.Count; i++)
                {
                    if (ertemp[i].FormulaValue.Contains("105040"))
                    {
                        ertempnew.Add(ertemp[i]);
                    }
                }
                for (int i = 0; i < ertempnew.Count; i++)
                {
                    ertemp.Remove(ertempnew[i]);
                }
            }
            if (IFCZ(40000004) == "N")
            {
                List<OD_BB_ExtractRule> ertempnew = new List<OD_BB_ExtractRule>();
                for (int i = 0; i < ertemp.Count; i++)
                {
                    if (ertemp[i].FormulaValue.Contains("105050"))
                    {
                        ertempnew.Add(ertemp[i]);
                    }
                }
                for (int i = 0; i < ertempnew.Count; i++)
                {
                    ertemp.Remove(ertempnew[i]);
                }
            }
            if (IFCZ(40105060) == "N")
            {
                List<OD_BB_ExtractRule> ertempnew = new List<OD_BB_ExtractRule>();
                for (int i = 0; i < ertemp.Count; i++)
                {
                    if (ertemp[i].FormulaValue.Contains("105060"))
                    {
                        ertempnew.Add(ertemp[i]);
                    }
                }
                for (int i = 0; i < ertempnew.Count; i++)
                {
                    ertemp.Remove(ertempnew[i]);
                }
            }
            if (IFCZ(40105100) == "N")
            {
                List<OD_BB_ExtractRule> ertempnew = new List<OD_BB_ExtractRule>();
                for (int i = 0; i < ertemp.Count; i++)
                {
                    if (ertemp[i].FormulaValue.Contains("105100"))
                    {
                        ertempnew.Add(ertemp[i]);
                    }
                }
                for (int i = 0; i < ertempnew.Count; i++)
                {
                    ertemp.Remove(ertempnew[i]);
                }
            }
            if (IFCZ(40106000) == "N")
            {
                List<OD_BB_ExtractRule> ertempnew = new List<OD_BB_ExtractRule>();
                for (int i = 0; i < ertemp.Count; i++)
                {
                    if (ertemp[i].FormulaValue.Contains("106000"))
                    {
                        ertempnew.Add(ertemp[i]);
                    }
                }
                for (int i = 0; i < ertempnew.Count; i++)
                {
                    ertemp.Remove(ertempnew[i]);
                }
            }
            if (IFCZ(40107050) == "N")
            {
                List<OD_BB_ExtractRule> ertempnew = new List<OD_BB_ExtractRule>();
                for (int i = 0; i < ertemp.Count; i++)
                {
                    if (ertemp[i].FormulaValue.Contains("107050"))
                    {
                        ertempnew.Add(ertemp[i]);
                    }
                }
                for (int i = 0; i < ertempnew.Count; i++)
                {
                    ertemp.Remove(ertempnew[i]);
                }
            }
            if (IFCZ(40108010) == "N")
            {
                List<OD_BB_ExtractRule> ertempnew = new List<OD_BB_ExtractRule>();
                for (int i = 0; i < ertemp.Count; i++)
                {
                    if (ertemp[i].FormulaValue.Contains("108010"))
                    {
                        ertempnew.Add(ertemp[i]);
                    }
                }
                for (int i = 0; i < ertempnew.Count; i++)
                {
                    ertemp.Remove(ertempnew[i]);
                }
            }

            // The table list is built only after all filtering, so tables referenced only by
            // removed rules are not fetched.
            List<string> bmclst = GetBMClst(ertemp);
            string SQL = SQ;
            // GetBXXModelFromName can place null for a name with no matching form. The list is
            // passed as is, together with the taxpayer ID and the date string SQ.
            DataSet ds = BLLInstance.CreateOD_SB_SBXX().GetDataSetByBxxLst(PublicInfo.Sys_Comp.NSRSBH, GetBXXModelFromName(bmclst), SQL);

            foreach (OD_BB_ExtractRule er in ertemp)
            {
                // Every rule is evaluated against the same DataSet, and a reference to a table
                // missing from it contributes 0.
                string str = GetCheckValueByRule(er.FormulaValue, ds).ToString();

                sv.Cells[er.ZB_Row, er.ZB_Col].Text = str;
            }

        }
        #endregion


        #region 抽取公式操作2
          /// <summary>
        /// 报表计算公式  不再只传入报表 修正为 需要申报起始日期
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="SQ"></param>
        /// 申报起始日期
        public static void ExtractData(SheetView sv, string SQ)
        {
            //获取表ID
            int BDH = (int)sv.Tag;

            //根据表ID获取对应表需要检查的抽取规则
            List<OD_BB_ExtractRule> ertemp = BLLInstance.CreateOD_BB_ExtractRule().GetModelList(BDH);

            //增值税表处理（清空与自己所选取服务业务无关的单元格）
            if (BDH == 100)
            {
                // Form 100 is adjusted by the service-business setting ZZ_YBYWFW. Value 0 drops
                // every rule targeting column 5 and appends the rule set stored under ID 10022;
                // value 1 drops column 3 and appends set 10011.
                if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 0) //1.现代服务业
                {
                    List<OD_BB_ExtractRule> ertempnew = new List<OD_BB_ExtractRule>();
                    for (int i = 0; i < ertemp.Count; i++)
                    {
                        if (ertemp[i].ZB_Col == 5)//销售服务
                        {
                            ertempnew.Add(ertemp[i]);
                        }
                    }
                    for (int i = 0; i < ertempnew.Count; i++)
                    {
                        ertemp.Remove(ertempnew[i]);
                    }
                    ertemp.AddRange(BLLInstance.CreateOD_BB_ExtractRule().GetModelList(10022));
                }
                else if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 1) //2.生活服务业
                {
                    List<OD_BB_ExtractRule> ertempnew = new List<OD_BB_ExtractRule>();
                    for (int i = 0; i < ertemp.Count; i++)
                    {
                        if (ertemp[i].ZB_Col == 3)//销售服务
                        {
                            ertempnew.Add(ertemp[i]);
                        }
                    }
                    for (int i = 0; i < ertempnew.Count; i++)
                    {
                        ertemp.Remove(ertempnew[i]);
                    }
                    ertemp.AddRange(BLLInstance.CreateOD_BB_ExtractRule().GetModelList(10011));
                }
                else if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 2)
                {
                    List<OD_BB_ExtractRule> ertempnew = new List<OD_BB_ExtractRule>();
                    for (int i = 0; i < ertemp.Count; i++)
                    {
                        // && binds before ||, so only column 5 at rows 20 and 22 is removed. No
                        // rules are appended for value 2.
                        if (ertemp[i].ZB_Col == 5 && ertemp[i].ZB_Row == 20 || ertemp[i].ZB_Col == 5 && ertemp[i].ZB_Row == 22)//销售服务
                        {
                            ertempnew.Add(ertemp[i]);
                        }
                    }
                    for (int i = 0; i < ertempnew.Count; i++)
                    {
                        ertemp.Remove(ertempnew[i]);
                    }
                }
            }

            // Forms 530, 533 and 538 append an extra rule set chosen by QYSDSN_A_KJLX, whose ID is
            // the form ID times ten plus the setting; for example, 533 with setting 2 loads set
            // 5332. Other setting values append nothing.
            if (BDH == 530)
            {
                if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 1)//现金流量法
                {
                    List<OD_BB_ExtractRule> ertali = BLLInstance.CreateOD_BB_ExtractRule().GetModelList(5301);
                    ertemp.AddRange(ertali);
                }
                else if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 2)//收支总额法
                {
                    List<OD_BB_ExtractRule> ertali = BLLInstance.CreateOD_BB_ExtractRule().GetModelList(5302);
                    ertemp.AddRange(ertali);
                }
                else if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 3)//以上方法均不使用
                {
                    List<OD_BB_ExtractRule> ertali = BLLInstance.CreateOD_BB_ExtractRule().GetModelList(5303);
                    ertemp.AddRange(ertali);
                }
            }

            if (BDH == 533)
            {
                if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 1)//现金流量法
                {
                    List<OD_BB_ExtractRule> ertali = BLLInstance.CreateOD_BB_ExtractRule().GetModelList(5331);
                    ertemp.AddRange(ertali);
                }
                else if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 2)//收支总额法
                {
                    List<OD_BB_ExtractRule> ertali = BLLInstance.CreateOD_BB_ExtractRule().GetModelList(5332);
                    ertemp.AddRange(ertali);
                }
                else if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 3)//以上方法均不使用
                {
                    List<OD_BB_ExtractRule> ertali = BLLInstance.CreateOD_BB_ExtractRule().GetModelList(5333);
                    ertemp.AddRange(ertali);
                }
            }

            if (BDH == 538)
            {
                if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 1)//现金流量法
                {
                    List<OD_BB_ExtractRule> ertali = BLLInstance.CreateOD_BB_ExtractRule().GetModelList(5381);
                    ertemp.AddRange(ertali);
                }
                else if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 2)//收支总额法
                {
                    List<OD_BB_ExtractRule> ertali = BLLInstance.CreateOD_BB_ExtractRule().GetModelList(5382);
                    ertemp.AddRange(ertali);
                }
                else if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 3)//以上方法均不使用
                {
                    List<OD_BB_ExtractRule> ertali = BLLInstance.CreateOD_BB_ExtractRule().GetModelList(5383);
                    ertemp.AddRange(ertali);
                }
            }

            if (BDH == 510)
            {
                // For form 510, SD_SFFZJG decides whether the rules of form 511 (value 1) or form
                // 513 (value 2) are appended. They are appended only when IfExistsBxxSel reports
                // that form as present for SQ.
                if (PublicInfo.Sys_Comp.SD_SFFZJG == 1)
                {
                    bool f_loc_511 = new OD_SB_Declare().IfExistsBxxSel(511, SQ);
                    if (f_loc_511 == true)
                    {
                        List<OD_BB_ExtractRule> ertemp_5 = BLLInstance.CreateOD_BB_ExtractRule().GetModelList(511);
                        ertemp.AddRange(ertemp_5);
                    }
                    

                }
                if (PublicInfo.Sys_Comp.SD_SFFZJG == 2)
                {
                    bool f_loc_513 = new OD_SB_Declare().IfExistsBxxSel(513, SQ);
                    if (f_loc_513 == true)
                    {
                        List<OD_BB_ExtractRule> ertemp_5 = BLLInstance.CreateOD_BB_ExtractRule().GetModelList(513);
                        ertemp.AddRange(ertemp_5);
                    }

                }
                
                //判断资产负债扩展表是否存在
                bool fblzs = new OD_SB_Declare().IfExistsBxxSel(5101, SQ);
                //判断固定资产取得来源明细表是否存在
                bool fbgdzc = new OD_SB_Declare().IfExistsBxxSel(5102, SQ);
                // Rules reading the extension tables are dropped when those tables' forms are
                // absent, matched by substring on the table name. This runs after the append, so
                // appended rules are filtered too.
                if (!fblzs)
                {
                    List<OD_BB_ExtractRule> ertemp_new = new List<OD_BB_ExtractRule>();
                    for (int i_5 = 0; i_5 < ertemp.Count; i_5++)
                    {
                        if (ertemp[i_5].FormulaValue.Contains("OD_SD_YJ_FB1Bzs"))
                        {
                            ertemp_new.Add(ertemp[i_5]);
                        }
                    }
                    for (int i_new = 0; i_new < ertemp_new.Count; i_new++)
                    {
                        ertemp.Remove(ertemp_new[i_new]);
                    }
                }
                if (!fbgdzc)
                {
                    List<OD_BB_ExtractRule> ertemp_new = new List<OD_BB_ExtractRule>();
                    for (int i_5 = 0; i_5 < ertemp.Count; i_5++)
                    {
                        if (ertemp[i_5].FormulaValue.Contains("OD_SD_YJ_FB2Gdzc"))
                        {
                            ertemp_new.Add(ertemp[i_5]);
                        }
                    }
                    for (int i_new = 0; i_new < ertemp_new.Count; i_new++)
                    {
                        ertemp.Remove(ertemp_new[i_new]);
                    }
                }

                //核定征收方式不适用A类表
                //分类方式不适用A类表
                if (PublicInfo.Sys_Comp.SD_SFFZJG == 2 || PublicInfo.Sys_Comp.QYSDSYJ_A_YJFS != 1)
                {
                    // When SD_SFFZJG is 2 or QYSDSYJ_A_YJFS is not 1, every rule whose own BDH is
                    // 510 is removed. Only rules carrying another BDH value remain for evaluation.
                    List<OD_BB_ExtractRule> ertemp_new = new List<OD_BB_ExtractRule>();
                    for (int i_5 = 0; i_5 < ertemp.Count; i_5++)
                    {
                        if (ertemp[i_5].BDH == 510)
                        {
                            ertemp_new.Add(ertemp[i_5]);
                        }
                    }
                    for (int i_new = 0; i_new < ertemp_new.Count; i_new++)
                    {
                        ertemp.Remove(ertemp_new[i_new]);
                    }
                }
            }

            //根据抽取规则所有能够取值的表，该方法集合申报信息表、辅助表、类表
            List<string> bmclst = GetBMClst(ertemp);

            string SQL = SQ;
            DataSet ds = BLLInstance.CreateOD_SB_SBXX().GetDataSetByBxxLst(PublicInfo.Sys_Comp.NSRSBH, GetBXXModelFromName(bmclst), SQL);
    

            // Every rule is evaluated against the same DataSet, and a reference to a table missing
            // from it contributes 0.
            foreach (OD_BB_ExtractRule er in ertemp)
            {
                string str = GetCheckValueByRule(er.FormulaValue, ds).ToString();

                sv.Cells[er.ZB_Row, er.ZB_Col].Text = str;
            }
        }
        #endregion

        #region 按抽取公式取数
        /// <summary>
        /// 按抽取公式取数
        /// </summary>
        /// <param name="ruleStr"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        private static decimal GetCheckValueByRule(string ruleStr, DataSet ds)
        {
            // Each reference piece is replaced in the formula text by its looked-up value, braces
            // are stripped, and the arithmetic goes to CalculateResult. Example:
            // "{100}*OD_A.JE(3)" with 250 in row 3 becomes "{100}*250", then "100 * 250", giving
            // 25000.
            string TableName = string.Empty;
            string ColumnName = string.Empty;

            string newRuleStr = ruleStr;
            string[] ruleItems = newRuleStr.Split('+', '-', '*', '/');
            // A null DataSet yields 0 for the whole formula before any lookup.
            if (ds == null)
                return 0;
            //判断抽取表达式是表达式还是只有sql
            for (int i = 0; i < ruleItems.Length; i++)
            {
                // Pieces in braces are literal constants and stay as text. A bare number without
                // braces would be sent to GetCheckValueBySql, which returns 0 for text with no dot
                // or parenthesis, so constants must be braced to keep their value.
                if (ruleItems[i].Contains('{') || ruleItems[i].Contains('}')) continue; //判断里面有吗有它们，有就跳过去
                // Replace substitutes every occurrence of the piece's text in the whole formula,
                // not only this position.
                newRuleStr = newRuleStr.Replace(ruleItems[i], GetCheckValueBySql(ruleItems[i], ds).ToString());
            }

            // Operators are padded because CalculateResult tokenizes on spaces. A negative value
            // such as -5 in "250+-5" becomes "250 + - 5", which CalculateResult rejoins into "250
            // + -5".
            newRuleStr = newRuleStr.Replace("+", " + ").Replace("-", " - ").Replace("*", " * ").Replace("/", " / ").Replace("{", "").Replace("}", "");

            double result = CalculateResult(newRuleStr);
            // The decimal cast would throw for NaN, infinity and doubles beyond decimal's range;
            // only NaN and infinity are mapped to 0 here.
            decimal value = (double.IsNaN(result) || double.IsInfinity(result)) ? 0 : (decimal)result;

            return value;
        }

        /// <summary>
        /// 按抽取表达式取数
        /// </summary>
        /// <param name="sqlStr">抽取表达式</param>
        /// <param name="ds">当前所有BXXSQL对应的返回数据集</param>
        /// <returns></returns>
        private static decimal GetCheckValueBySql(string sqlStr, DataSet ds)
        {
            if (sqlStr == "") return 0;

            // A reference has the form table.column(row): "OD_A.JE(3)" splits into "OD_A", "JE",
            // "3" and a trailing empty piece. Text with no dot or parenthesis yields a single part
            // and returns 0.
            string[] parts = sqlStr.Split('.', '(',')');
            if(parts.Length==1)
                return 0;
            string TableName = parts[0];
            string ColumnName = parts[1];
            string RowNumber = parts[2];
            decimal value = 0;

            // A table absent from the DataSet leaves the value at 0.
            if (ds.Tables.Contains(TableName))
            {
                // "max" stands for the table's row count, so "max" on a 12-row table means row 12.
                // Any + or - left after the substitution is spaced so CalculateResult can evaluate
                // it.
                if (RowNumber.Contains("max"))
                {
                    RowNumber=RowNumber.Replace("max",ds.Tables[TableName].Rows.Count.ToString()).Replace("+", " + ").Replace("-", " - ");
                }

                // Convert.ToInt32 rounds a fractional result to the nearest integer, with halves
                // going to the even neighbour.
                int rowNumber = Convert.ToInt32(CalculateResult(RowNumber));



                // Rows are matched by their LC column value, not by position. If several rows
                // share that value the last one wins, and no match leaves 0.
                for (int i = 0; i < ds.Tables[TableName].Rows.Count; i++)
                {
                    //此处行数判断条件的改变是抽取引用方法的添加：抽取行行号是相对的
                    if (ds.Tables[TableName].Rows[i]["LC"].ToString() == rowNumber.ToString())//从抽取行开始计算
                    {
                        // A DBNull in the column makes Convert.ToDecimal throw.
                        value = Convert.ToDecimal(ds.Tables[TableName].Rows[i][ColumnName]);
                   }
                }
            }
            
            return value;
        }
        #endregion

        /// <summary>
        /// Maps each table name to the first form whose BMC equals it exactly, keeping the input
        /// order. A name without a match adds a null entry, so the output has as many entries as
        /// the input.
        /// </summary>
        private static List<OD_BB_BXX> GetBXXModelFromName(List<string> bmclst)
        {
            List<OD_BB_BXX> bb = BLLInstance.CreateOD_BB_BXX().GetModelListAll();
            List<OD_BB_BXX> bxxMode = new List<OD_BB_BXX>();
            foreach (var name in bmclst)
            {
                bxxMode.Add(bb.FirstOrDefault(delegate(OD_BB_BXX m) { return m.BMC == name; }));
            }
            return bxxMode;
        }

        /// <summary>
        /// 获取2017年本单ID对应的表样
        /// </summary>
        /// <param name="bdhlst"></param>
        /// <returns></returns>
        private static List<OD_BB_BXX> GetBXXModelFromNameSDS2017(List<int> bdhlst)
        {
            // Same mapping by form ID. The lambda captures the loop variable i, but FirstOrDefault
            // runs before i changes, so each lookup sees the current index.
            List<OD_BB_BXX> bbbdh = BLLInstance.CreateOD_BB_BXX().GetModelListAll();
            List<OD_BB_BXX> bbbdhMode = new List<OD_BB_BXX>();
            for (int i = 0; i < bdhlst.Count; i++)
            {
                bbbdhMode.Add(bbbdh.FirstOrDefault(delegate(OD_BB_BXX m) { return m.BDH == bdhlst[i]; }));
            }
            return bbbdhMode;
        }


        /// <summary>
        /// 计算公式值  帮助方法
        /// </summary>
        /// <param name="inExpress"></param>
        /// <returns></returns>
        public static double CalculateResult(string inExpress)
        {
            // Evaluates an arithmetic string whose tokens must end up separated by single spaces.
            inExpress = inExpress.Trim();
            int i = 0;
            // Each pass roughly halves a run of spaces (four become two, then one), so repeated
            // passes reduce any run to one space.
            for (i = 0; i < 100; i++)
            {
                inExpress = inExpress.Replace("  ", " ");
            }

            // A minus after an operator or opening parenthesis is a sign, not an operator, so it
            // is joined to the following number: "250 + - 5" becomes "250 + -5".
            inExpress = inExpress.Replace("+ - ", "+ -");
            inExpress = inExpress.Replace("- - ", "- -");
            inExpress = inExpress.Replace("* - ", "* -");
            inExpress = inExpress.Replace("/ - ", "/ -");
            inExpress = inExpress.Replace("( - ", "( -");
            // A leading minus is joined the same way: "- 5 * 2" becomes "-5 * 2".
            if (inExpress.Length > 2 && inExpress.Substring(0, 2) == "- ")
            {
                inExpress = "-" + inExpress.Substring(2, inExpress.Length - 2);
            }

            double resultValue;
            try
            {
                // A string that is already a single number returns here. A parse failure is caught
                // and falls through to token evaluation.
                resultValue = Convert.ToDouble(inExpress);
                return resultValue;
            }
            catch { }

            // getColuExpression produces the token list that the loop below evaluates.
            List<string> colExp = getColuExpression(inExpress);


            try
            {
                double loc_value;
                // The list is read in postfix order, so each operator combines the two tokens
                // before it. Every pass finds the first operator, stores the result in place of
                // its left operand, removes the operator and the right operand, and restarts;
                // ["100","250","*"] becomes ["25000"].
                while (colExp.Count > 1)
                {
                    i = 0;

                    while (i < colExp.Count)
                    {
                        loc_value = 0;
                        // An operator with fewer than two tokens before it makes i - 2 negative
                        // and throws ArgumentOutOfRangeException, which is handled by the catch
                        // below.
                        if (colExp[i] == "+")
                            loc_value = Convert.ToDouble(colExp[i - 2]) + Convert.ToDouble(colExp[i - 1]);
                        else if (colExp[i] == "-")
                            loc_value = Convert.ToDouble(colExp[i - 2]) - Convert.ToDouble(colExp[i - 1]);
                        else if (colExp[i] == "*")
                            loc_value = Convert.ToDouble(colExp[i - 2]) * Convert.ToDouble(colExp[i - 1]);
                        else if (colExp[i] == "/")
                            loc_value = Convert.ToDouble(colExp[i - 2]) / Convert.ToDouble(colExp[i - 1]);
                        else
                        {
                            i++;
                            continue;
                        }

                        colExp[i - 2] = loc_value.ToString();
                        colExp.RemoveAt(i);
                        colExp.RemoveAt(i - 1);

                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The expression text is logged with the exception before it is rethrown, so a
                // failing formula can be identified from the log.
                Pelbevio.eTax.Common.Utility.Log.Error(inExpress, ex);
                throw ex;
            }

            // The last remaining token is the value. Division by zero produces infinity or NaN,
            // not an exception. The caller turns such a value into 0 before its cast to decimal.
            resultValue = Convert.ToDouble(colExp[0]);
            return resultValue;
        }
    }
}
