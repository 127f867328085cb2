/*
 * Checks that the amounts on several declaration forms agree with their follow-up forms, for three
 * declaration kinds picked by SZ and one period string. CheckTNumWithTable reads the current
 * taxpayer's id from the shared PublicInfo.Sys_Comp state and loads each form's OD_BB_BSY record
 * for that id, a numeric form code and the period. It then fetches the form's detail rows by that
 * record's BXH and reads amounts by row number LC. When a tested amount is nonzero and IFCZ
 * returns "N" for the form the message names, it shows a message and clears the result flag.
 * Checks carry on after a failure, so one call can show several messages.
 */
using System;
using System.Collections.Generic;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.Xml.Schema;
using Pelbevio.eTax.Common.Public;
using FarPoint.Win.Spread;
using System.Xml.Serialization;
namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    public partial class OD_SB_ExtractCheck
    {
        /// <summary>
		/// 读取申报写表，进行校验
        /// </summary>
		/// <param name="SZ">申报表种</param>
		/// <param name="SSSQ">申报时区</param>
        /// <returns></returns>
        public static bool CheckTNumWithTable(string SZ, string SSSQ)
        {
            // Result flag: it starts true, and each failed check sets it to false without
            // returning, so the later checks still run and show their own messages.
            bool sTrue = true;
            // The three SZ branches are separate ifs, but SZ can equal only one literal, so at
            // most one branch runs. Any other SZ skips every check and returns true.
            if (SZ == "所得税")
            { 
            
                // The income tax checks run only for the yearly period string and only when the
                // company's QYSDSNLB is "A"; otherwise this branch adds nothing.
                if (SSSQ == OD_SB_Date.YearString)
                {
                    if (PublicInfo.Sys_Comp.QYSDSNLB == "A")
                    {
                        // GetModel takes the taxpayer id, a numeric form code and the period. A
                        // null result makes the matching block below skip its checks, while the
                        // IFCZ calls inside take only the form code.
                        OD_BB_BSY mod40000003 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000003, SSSQ);
                        int ti = 0;
                        int tii = 0;
                        if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 1)
                        {
                            ti = 1440;
                            tii = 14401;
                        }

                        // These records are all loaded before any check runs. Only 40100000,
                        // 40105000, 40109000 and 40000003 are tested for null below; the other
                        // codes reach the checks only through IFCZ.
                        OD_BB_BSY mod40100000 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40100000, SSSQ);
                        OD_BB_BSY mod40103000 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40103000, SSSQ);
                        OD_BB_BSY mod40104000 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40104000, SSSQ);
                        OD_BB_BSY mod40105000 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105000, SSSQ);
                        OD_BB_BSY mod40105010 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105010, SSSQ);
                        OD_BB_BSY mod40105020 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105020, SSSQ);
                        OD_BB_BSY mod40105030 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105030, SSSQ);
                        OD_BB_BSY mod40000004 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000004, SSSQ);
                        OD_BB_BSY mod40105060 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105060, SSSQ);
                        OD_BB_BSY mod40000005 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000005, SSSQ);
                        OD_BB_BSY mod40000006 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000006, SSSQ);
                        OD_BB_BSY mod40000007 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000007, SSSQ);
                        OD_BB_BSY mod40105100 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105100, SSSQ);
                        OD_BB_BSY mod40105110 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105110, SSSQ);
                        OD_BB_BSY mod40000008 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000008, SSSQ);
                        OD_BB_BSY mod40000012 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000012, SSSQ);
                        OD_BB_BSY mod40000014 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000014, SSSQ);
                        OD_BB_BSY mod40108000 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40108000, SSSQ);
                        OD_BB_BSY mod40108010 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40108010, SSSQ);
                        OD_BB_BSY mod40109000 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40109000, SSSQ);
                        OD_BB_BSY mod40109010 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40109010, SSSQ);
                        // Both conditions must hold before this block reads anything: the record
                        // must exist and IFCZ must return exactly "Y".
                        if (mod40000003 != null)
                        {
                            if (IFCZ(40000003) == "Y")
                            {

                                // Detail rows for a form are selected with a filter string made
                                // from the record's BXH, which links them to the record loaded
                                // above.
                                List<OD_SDSAN2019_A000000_1> Mod1 = BLLFactory.BLLInstance.CreateOD_SDSAN2019_A000000_1().GetModelList("BXH = " + mod40000003.BXH);
                                List<OD_SDSAN2019_A000000_2> Mod2 = BLLFactory.BLLInstance.CreateOD_SDSAN2019_A000000_2().GetModelList("BXH = " + mod40000003.BXH);
                                List<OD_SDSAN2019_A000000_3> Mod3 = BLLFactory.BLLInstance.CreateOD_SDSAN2019_A000000_3().GetModelList("BXH = " + mod40000003.BXH);
                                List<OD_SDSAN2019_A000000_4> Mod4 = BLLFactory.BLLInstance.CreateOD_SDSAN2019_A000000_4().GetModelList("BXH = " + mod40000003.BXH);


                                // The values are read from the first element of each list, so
                                // these lists are expected to hold at least one row.
                                int Y203 = Convert.ToInt32(Mod1[0].XZCYDJWSDDMFS203);
                                string Y204 = Mod1[0].YXHHZCYTZQYDFEHHR204;
                                string Y205 = Mod1[0].CYTZQY205;
                                string Y208 = Mod1[0].RJJCDLQYLXMC208;

                                string zsbh1 = Mod3[0].ZSBH1;
                                string zsbh2 = Mod3[0].ZSBH2;
                            }
                        }
                        if (mod40100000 != null)
                        {
                            if (IFCZ(40100000) == "Y")
                            {

                                // A100000's detail rows each carry a line number LC and an amount
                                // JE. The values are looked up by LC, not by list position, so the
                                // order of rows in the list does not matter.
                                List<OD_SD_A_N_100000> Mod1 = BLLFactory.BLLInstance.CreateOD_SD_A_N_100000().GetModelList("BXH = " + mod40100000.BXH);

                                decimal d1 = Mod1.Find(r => r.LC == 14).JE;
                                decimal d2 = Mod1.Find(r => r.LC == 15).JE;
                                decimal d3 = Mod1.Find(r => r.LC == 16).JE;
                                decimal d4 = Mod1.Find(r => r.LC == 17).JE;
                                decimal d5 = Mod1.Find(r => r.LC == 18).JE;
                                decimal d6 = Mod1.Find(r => r.LC == 20).JE;
                                decimal d7 = Mod1.Find(r => r.LC == 21).JE;
                                decimal d8 = Mod1.Find(r => r.LC == 22).JE;
                                decimal d9 = Mod1.Find(r => r.LC == 26).JE;
                                decimal d10 = Mod1.Find(r => r.LC == 27).JE;
                                decimal d11 = Mod1.Find(r => r.LC == 29).JE;
                                decimal d12 = Mod1.Find(r => r.LC == 30).JE;
                                decimal d13 = Mod1.Find(r => r.LC == 34).JE;
                                decimal d14 = Mod1.Find(r => r.LC == 35).JE;
                                decimal d15 = Mod1.Find(r => r.LC == 36).JE;

                                #region 对表A100000表CHK进行校验
                                if (d1 != 0)
                                {
                                    if (IFCZ(40108010) == "N")
                                    {
                                        MessageEx.ShowOkMsg("系统提示", "表A100000第14行数据不等于0时应填写对应子表，请选择并填写表A108010");
                                        sTrue = false;
                                    }
                                }
                                if (d3 != 0)
                                {
                                    if (IFCZ(40105000) == "N")
                                    {
                                        MessageEx.ShowOkMsg("系统提示", "表A100000第16行数据不等于0时应填写对应子表，请选择并填写表A105000");
                                        sTrue = false;
                                    }

                                }
                                if (d6 != 0)
                                {
                                    // The code passed to IFCZ is not always the code in the
                                    // message text. Here 40000012 is checked while the message
                                    // asks for A107020, and later 40000013 pairs with A107030 and
                                    // 40000014 with A107040.
                                    if (IFCZ(40000012) == "N")
                                    {
                                        MessageEx.ShowOkMsg("系统提示", "表A100000第20行数据不等于0时应填写对应子表，请选择并填写表A107020");
                                        sTrue = false;
                                    }
                                }
                                if (d8 != 0)
                                {
                                    // 40000013 has no record loaded above; the check depends only
                                    // on what IFCZ returns for that code.
                                    if (IFCZ(40000013) == "N")
                                    {
                                        MessageEx.ShowOkMsg("系统提示", "表A100000第22行数据不等于0时应填写对应子表，请选择并填写表A107030");
                                        sTrue = false;
                                    }
                                }
                                if (d9 != 0)
                                {
                                    if (IFCZ(40000014) == "N")
                                    {
                                        MessageEx.ShowOkMsg("系统提示", "表A100000第26行数据不等于0时应填写对应子表，请选择并填写表A107040");
                                        sTrue = false;
                                    }

                                    #endregion

                                }
                            }
                        }

                        if (mod40105000 != null)
                        {

                            if (IFCZ(40105000) == "Y")
                            {

                                // A105000's rows have several amount columns (ZZJE, SSJE, TZJE,
                                // TJJE), so each dN names both a line and a column.
                                List<OD_SD_A_N_105000> Mod1 = BLLFactory.BLLInstance.CreateOD_SD_A_N_105000().GetModelList("BXH = " + mod40105000.BXH);
                                decimal d1 = Mod1.Find(r => r.LC == 2).SSJE;
                                decimal d2 = Mod1.Find(r => r.LC == 2).TZJE;
                                decimal d3 = Mod1.Find(r => r.LC == 9).TZJE;
                                decimal d4 = Mod1.Find(r => r.LC == 9).TJJE;
                                decimal d5 = Mod1.Find(r => r.LC == 14).ZZJE;
                                decimal d6 = Mod1.Find(r => r.LC == 14).SSJE;
                                decimal d7 = Mod1.Find(r => r.LC == 14).TZJE;
                                decimal d8 = Mod1.Find(r => r.LC == 14).TJJE;
                                decimal d9 = Mod1.Find(r => r.LC == 37).TZJE;
                                decimal d10 = Mod1.Find(r => r.LC == 37).TJJE;
                                decimal d11 = Mod1.Find(r => r.LC == 38).TZJE;
                                decimal d12 = Mod1.Find(r => r.LC == 38).TJJE;
                                decimal d13 = Mod1.Find(r => r.LC == 39).TZJE;
                                decimal d14 = Mod1.Find(r => r.LC == 39).TJJE;
                                #region 对表A105000表CHK进行校验
                                if (d1 != 0 || d2 != 0)
                                {
                                    if (IFCZ(40105010) == "N")
                                    {
                                        MessageEx.ShowOkMsg("系统提示", "表A105000第2行数据全都不等于0时应填写对应子表，请选择并填写表A105010");
                                        sTrue = false;
                                    }
                                }
                                if (d3 != 0 || d4 != 0)
                                {
                                    if (IFCZ(40105040) == "N")
                                    {
                                        MessageEx.ShowOkMsg("系统提示", "表A105000第9行数据全都不等于0时应填写对应子表，请选择并填写表A105040");
                                        sTrue = false;
                                    }
                                }
                                if (d6 != 0 || d7 != 0)
                                {
                                    if (IFCZ(40000004) == "N")
                                    {
                                        MessageEx.ShowOkMsg("系统提示", "表A105000第14行数据全都不等于0时应填写对应子表，请选择并填写表A105050");
                                        sTrue = false;
                                    }
                                }
                                if (d9 != 0 || d10 != 0)
                                {
                                    if (IFCZ(40105100) == "N")
                                    {
                                        MessageEx.ShowOkMsg("系统提示", "表A105000第37行数据全都不等于0时应填写对应子表，请选择并填写表A105100");
                                        sTrue = false;
                                    }
                                }
                                if (d11 != 0 || d12 != 0)
                                {
                                    if (IFCZ(40105110) == "N")
                                    {
                                        MessageEx.ShowOkMsg("系统提示", "表A105000第38行数据全都不等于0时应填写对应子表，请选择并填写表A105110");
                                        sTrue = false;
                                    }
                                }
                                if (d13 != 0 || d14 != 0)
                                {
                                    if (IFCZ(40000008) == "N")
                                    {
                                        MessageEx.ShowOkMsg("系统提示", "表A105000第39行数据全都不等于0时应填写对应子表，请选择并填写表A105120");
                                        sTrue = false;
                                    }
                                }
                                #endregion
                            }
                        }
                        if (mod40109000 != null)
                        {
                            if (IFCZ(40109000) == "Y")
                            {
                                List<OD_SD_A_N_109000> Mod1 = BLLInstance.CreateOD_SD_A_N_109000().GetModelList("BXH = " + mod40109000.BXH);
                                decimal d1 = Mod1.Find(r => r.LC == 11).JE;

                                #region 对表A109000表CHK进行校验

                                if (d1 != 0)
                                {
                                    if (IFCZ(40109010) == "N")
                                    {
                                        MessageEx.ShowOkMsg("系统提示", "表A109000第11行数据不等于0时应填写对应子表，请选择并填写表A109010");
                                        sTrue = false;
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                }
            }
            // The related-party branch needs both forms 8019 and 8020 to have records and both to
            // return "Y" from IFCZ. If either is missing, the branch passes without checking.
            if (SZ == "关联业务往来报告表")
            {
                if (SSSQ == OD_SB_Date.YearString)
                {
                    OD_BB_BSY bbxx1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8019, SSSQ);
                    OD_BB_BSY bbxx2 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8020, SSSQ);
                    if (bbxx1 != null && bbxx2 != null)
                    {
                        if (IFCZ(8019) == "Y" && IFCZ(8020) == "Y")
                        {
                            List<OD_GL_G114020> Mod1 = BLLInstance.CreateOD_GL_G114020().GetModelList("BXH=" + bbxx1.BXH);
                            List<OD_GL_G114030> Mod2 = BLLInstance.CreateOD_GL_G114030().GetModelList("BXH=" + bbxx2.BXH);

                            // The note is read once, from the row of the second form whose LC is
                            // 1. After Trim, a note made only of whitespace counts as blank.
                            string fjsm = Mod2.Find(o => o.LC == 1).FJSM.Trim();
                            // The test runs for each row of the first form. Three rows with QT "1"
                            // and a blank note give three warnings; rows with any other QT value
                            // are never flagged.
                            for (int i = 0; i < Mod1.Count; i++)
                            {
                                if (Mod1[i].QT == "1" && fjsm == "")
                                {
                                    MessageEx.ShowWarnMsg("如果表G114020“主要业务活动”栏中勾选“其他”，应当在表G114030中说明该成员实体具体业务活动");
                                    sTrue = false;
                                }
                            }
                        }
                    }
                }
            }
            if (SZ == "重点税源")
            {
                // The key tax source checks run only for the monthly period string and need
                // records for both 802 and 803.
                if (SSSQ == OD_SB_Date.MonthString)
                {
                    List<OD_ZDSY_ZDSYQYSSXXB> Mod1 = null;
                    List<OD_ZDSY_ZDSYQYZYCPYSSXXB_LJ> Mod2 = null;

                    OD_BB_BSY bbxx1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 802, SSSQ);
                    OD_BB_BSY bbxx2 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 803, SSSQ);

                    if (bbxx1 != null && bbxx2 != null)
                    {
                        Mod1 = BLLInstance.CreateOD_ZDSY_ZDSYQYSSXXB().GetModelList("BXH=" + bbxx1.BXH);
                        Mod2 = BLLInstance.CreateOD_ZDSY_ZDSYQYZYCPYSSXXB_LJ().GetModelList("BXH=" + bbxx2.BXH);

                        decimal d7 = Mod1.Find(o => o.LC == 77).LJ1.Value + Mod1.Find(o => o.LC == 90).LJ1.Value;
                        decimal d8 = Mod1.Find(o => o.LC == 77).LJ2.Value + Mod1.Find(o => o.LC == 90).LJ2.Value;
                        for (int i = 0; i < Mod2.Count; i++)
                        {
                            decimal js1 = Mod2[i].YNSSSRBN.Value;
                            // A zero amount is never flagged. A nonzero amount must not exceed d7.
                            // Continuing the example, a product row with YNSSSRBN 7000 is greater
                            // than 6200 and is reported, while 6200 itself passes.
                            if (js1 != 0 && js1 > d7)
                            {
                                MessageEx.ShowInfoMsg("若主要产品与税收信息表累计第17列“应纳税收收入本年”不等于0，则应小于等于税收信息表" + ssxxbBennian + "累计列第77行+第90行应纳税额合计");
                                sTrue = false;
                            }
                            decimal js2 = Mod2[i].MSXSSRSN.Value;
                            // The second column is compared against the LJ2 total d8, not d7. Each
                            // product row can therefore add up to two messages.
                            if (js2 != 0 && js2 > d8)
                            {
                                MessageEx.ShowInfoMsg("若主要产品与税收信息表累计第16列“其中：免税销售收入上年”不等于0，则应小于等于税收信息表" + ssxxbShangnian + "累计列第77行+第90行应纳税额合计");
                                sTrue = false;
                            }
                        }
                    }
                }
            }
            // The result is false if any check above failed. It is true when every reached check
            // passed or when no branch matched SZ and the period.
            return sTrue;
        }


        /// <summary>
        /// Applies the operator given as a one-character string to v1 and v2. Example: getjs(10, 4,
        /// "-") gives 6 and getjs(10, 4, "/") gives 2.5. Any other fh returns 0 rather than
        /// throwing. With "/" a v2 of 0 throws DivideByZeroException, and decimal overflow from
        /// "+", "-" or "*" throws OverflowException.
        /// </summary>
        private static decimal getjs(decimal v1, decimal v2, string fh)
        {
            decimal aa = 0;
            switch (fh)
            {
                case "+":
                    aa = v1 + v2;
                    break;
                case "-":
                    aa = v1 - v2;
                    break;
                case "*":
                    aa = v1 * v2;
                    break;
                case "/":
                    aa = v1 / v2;
                    break;
                default:
                    aa = 0;
                    break;
            }
            return aa;
        }

        /// <summary>
        /// Scans sym one character at a time and collects the arithmetic operators in the order
        /// they occur, ignoring every other character. Example: "a+b*c-d" gives ["+", "*", "-"]. An
        /// empty string gives an empty list, and a null sym throws when Length is read. Each entry
        /// is one of the four strings that getjs accepts.
        /// </summary>
        private static List<string> getsymbol(string sym)
        {
            List<string> list = new List<string>();
            for (int i = 0; i < sym.Length; i++)
            {
                // The four tests are separate ifs, but one character can match at most one of
                // them, so each character adds at most one entry.
                if (sym.Substring(i, 1) == "+")
                {
                    list.Add("+");
                }
                if (sym.Substring(i, 1) == "-")
                {
                    list.Add("-");
                }
                if (sym.Substring(i, 1) == "*")
                {
                    list.Add("*");
                }
                if (sym.Substring(i, 1) == "/")
                {
                    list.Add("/");
                }
            }
            return list;
        }
        /// <summary>
        /// 系统发布使用
        /// </summary>
        /// <returns></returns>
        public static bool IsCheck()
        {
            // Returns true unconditionally; it reads no state and runs no check.
            return true;
        }
    }
}
