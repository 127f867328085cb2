/*
 * Runs checks on tax declaration forms. Several private helpers test whether the current system
 * month falls in a fixed set of months. A shared static list of form descriptors is searched to
 * find which forms are selected (visible) and to map a form name to its number. Small-enterprise
 * tests and a monthly/quarterly attachment check load stored form rows for the current taxpayer
 * and period. A completeness check reports each selected sub-table whose parent table is not
 * selected. XMLList must be set through getXMLlist before any lookup runs, because every lookup
 * reads XMLList.Count directly.
 */
using System;
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using System.Windows.Forms.VisualStyles;
using System.Collections;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;



namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 计算类
    /// </summary>
    public partial class OD_SB_ExtractCheck
    {
        /// <summary>
        /// Static, so one list serves every instance and every static check; IFCZ and getbdh scan
        /// it on each call.
        /// </summary>
        static public IList<OD_XMLFileInfoEx> XMLList;
        static public void getXMLlist(IList<OD_XMLFileInfoEx> xmllist)
        {
            // Stores the caller's list reference, so later changes the caller makes to that list
            // are seen by all lookups here.
            XMLList = xmllist;
        }        
        /// <summary>
        /// Backing field for jmqyqsSSSQ, which reads and writes it with no conversion or
        /// validation.
        /// </summary>
        private string jiaMengSSQ;//加盟起始时间

        public string jmqyqsSSSQ
        {
            get { return jiaMengSSQ; }
            set { jiaMengSSQ = value; }
        }
        /// <summary>
        /// 获取税种代码
        /// </summary>
        /// <param name="szdm"></param>
        static public void getszdm(int szdm)
        {
            // Writes the class-level static szdmnow, so the code applies process-wide until the
            // next call rather than per instance.
            szdmnow = szdm;
        }
        #region 日期
        /// <summary>
        /// 修改在征税月种 为 只能2月，5月，8月，11月
        /// </summary>
        /// <returns></returns>
        private bool GetZDSYNowMonth()
        {
            // DateTime.Now.Month is always 1 to 12 in local time; the catch only logs and reports
            // false, so callers cannot tell an error from an out-of-window month.
            try
            {
                if (DateTime.Now.Month == 2 || DateTime.Now.Month == 5 ||
                   DateTime.Now.Month == 8 || DateTime.Now.Month == 11)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception oe)
            {
                Log.Error(oe);
                return false;
            }

        }
        /// <summary>
        /// 修改在征税月种 为 只能1月，4月，7月，10月
        /// </summary>
        /// <returns></returns>
        static private bool GetZDSYNowMonthjb()
        {
            try
            {
                // True in the first month of each quarter (1, 4, 7, 10); any other month, or an
                // exception, gives false.
                if (DateTime.Now.Month == 1 || DateTime.Now.Month == 4 ||
                   DateTime.Now.Month == 7 || DateTime.Now.Month == 10)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception oe)
            {
                Log.Error(oe);
                return false;
            }

        }
        /// <summary>
        /// 修改在征税月种 为 只能3月，6月，9月，12月
        /// </summary>
        /// <returns></returns>
        private bool GetZDSYNowMonthSQ25811()
        {
            try
            {
                // True in the last month of each quarter (3, 6, 9, 12).
                if (DateTime.Now.Month == 3 || DateTime.Now.Month == 6 ||
                   DateTime.Now.Month == 9 || DateTime.Now.Month == 12)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception oe)
            {
                Log.Error(oe);
                return false;
            }

        }

        /// <summary>
        /// 修改在征税月种 为 只能3月，6月，9月
        /// </summary>
        /// <returns></returns>
        static private bool GetZDSYNowMonthSQ258()
        {
            try
            {
                // Like the previous check but without December, so in month 12 this returns false.
                if (DateTime.Now.Month == 3 || DateTime.Now.Month == 6 ||
                   DateTime.Now.Month == 9)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception oe)
            {
                Log.Error(oe);
                return false;
            }

        }

        /// <summary>
        /// 修改在征税月种 为 只能2月，3月，4月
        /// </summary>
        /// <returns></returns>
        static private bool GetZDSYSQ123()
        {
            try
            {
                // True only in February, March or April.
                if (DateTime.Now.Month == 2 || DateTime.Now.Month == 3 ||
                   DateTime.Now.Month == 4)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception oe)
            {
                Log.Error(oe);
                return false;
            }

        }
        /// <summary>
        /// 修改在征税月种 为 只能2月
        /// </summary>
        /// <returns></returns>
        static private bool GetZDSYSQ1()
        {
            try
            {
                // Same test as GetZDSYNowMonth2: true only in February.
                if (DateTime.Now.Month == 2)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception oe)
            {
                Log.Error(oe);
                return false;
            }

        }
        /// <summary>
        /// 修改在征税月种 为 只能4月
        /// </summary>
        /// <returns></returns>
        static private bool GetZDSYSQ3()
        {
            try
            {
                // True only in April.
                if (DateTime.Now.Month == 4)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception oe)
            {
                Log.Error(oe);
                return false;
            }

        }
        /// <summary>
        /// 修改在征税月种 为 只能12月
        /// </summary>
        /// <returns></returns>
        static private bool GetZDSYSQ11()
        {
            try
            {
                // True only in December.
                if (DateTime.Now.Month == 12)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception oe)
            {
                Log.Error(oe);
                return false;
            }

        }
        /// <summary>
        /// 修改在征税月种 为 只能6，9月
        /// </summary>
        /// <returns></returns>
        private bool GetZDSYNowMonth6and9()
        {
            try
            {
                // True only in June or September.
                if (DateTime.Now.Month == 6 ||
                   DateTime.Now.Month == 9)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception oe)
            {
                Log.Error(oe);
                return false;
            }

        }
        /// <summary>
        /// 修改在征税月种 为 只能1月
        /// </summary>
        /// <returns></returns>
        static private bool GetZDSYNowMonth1()
        {
            try
            {
                // True only in January.
                if (DateTime.Now.Month == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception oe)
            {
                Log.Error(oe);
                return false;
            }

        }
        /// <summary>
        /// 修改在征税月种 为 只能2月
        /// </summary>
        /// <returns></returns>
        static private bool GetZDSYNowMonth2()
        {
            try
            {
                if (DateTime.Now.Month == 2)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception oe)
            {
                Log.Error(oe);
                return false;
            }

        }
        /// <summary>
        /// 修改税款所属月 为 只能1月
        /// </summary>
        /// <returns></returns>
        private bool GetZDSYSSSQ1Month()
        {
            try
            {
                // Takes the fifth character (index 4) of OD_SB_Date.MonthString and requires it to
                // be "1" with total length at most 6. For example "201910" passes and "201909"
                // does not. Because Substring runs before the length test, a string shorter than
                // five characters throws, which is logged and gives false.
                if (OD_SB_Date.MonthString.Substring(4, 1) == "1" && OD_SB_Date.MonthString.Length <= 6)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception oe)
            {
                Log.Error(oe);
                return false;
            }

        }
        /// <summary>
        /// 修改在征税月种 为 只能2，3月
        /// </summary>
        /// <returns></returns>
        static private bool GetZDSYNowMonth2and3()
        {
            try
            {
                // True only in February or March.
                if (DateTime.Now.Month == 2 || DateTime.Now.Month == 3)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception oe)
            {
                Log.Error(oe);
                return false;
            }

        }
        /// <summary>
        /// 修改在征税月种 1，2，4，5，7，8，10，11月
        /// </summary>
        /// <returns></returns>
        static private bool GetZDSYNowMonth1to11()
        {
            try
            {
                // True in the first two months of each quarter: every month except 3, 6, 9 and 12,
                // so it is the complement of GetZDSYNowMonth36912.
                if (DateTime.Now.Month == 1 || DateTime.Now.Month == 2 ||
                   DateTime.Now.Month == 4 || DateTime.Now.Month == 5 ||
                   DateTime.Now.Month == 7 || DateTime.Now.Month == 8 ||
                   DateTime.Now.Month == 10 || DateTime.Now.Month == 11)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception oe)
            {
                Log.Error(oe);
                return false;
            }

        }
        /// <summary>
        /// 修改在征税月种 3，6，9，12月
        /// </summary>
        /// <returns></returns>
        static private bool GetZDSYNowMonth36912()
        {
            try
            {
                // True in months 3, 6, 9 and 12.
                if (DateTime.Now.Month == 3 || DateTime.Now.Month == 6 ||
                   DateTime.Now.Month == 9 || DateTime.Now.Month == 12)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception oe)
            {
                Log.Error(oe);
                return false;
            }

        }
        /// <summary>
        /// 修改在征税月种 4，7，10，1月
        /// </summary>
        /// <returns></returns>
        static private bool GetZDSYSQ36912()
        {
            try
            {
                // True in months 1, 4, 7 and 10, the same set as GetZDSYNowMonthjb.
                if (DateTime.Now.Month == 4 || DateTime.Now.Month == 7 ||
                   DateTime.Now.Month == 10 || DateTime.Now.Month == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception oe)
            {
                Log.Error(oe);
                return false;
            }

        }
        #endregion
        //检验当前表是否可见
        private static string IFCZ(int bdh)
        {
            // Returns "Y" when at least one XMLList entry with this form number has IsVisible
            // true, otherwise "N". The loop does not stop at the first match, so with duplicate
            // entries one visible copy is enough.
            string qd = "N";
            for (int j = 0; j < XMLList.Count; j++)
            {
                if (bdh == XMLList[j].OD_BB_BXX.BDH)
                {
                    if (XMLList[j].IsVisible == true)
                    {
                        qd = "Y";
                    }
                }
            }
            return qd;
        }
        /// <summary>
        /// 小微企业（免税所得额大于0小于等于100000）检验函数
        /// </summary>
        /// <param name="sq"></param>
        /// <returns></returns>
        public static string IFXW10(string sq)
        {
            // Returns "Y" when the enterprise qualifies and the amount is in range, "N" when the
            // data is present but fails the test, and "BQ" when either form is not selected or
            // either stored record is missing.
            string qd = "N";
            if (IFCZ(40000003) == "Y" && IFCZ(40100000) == "Y")
            {
                //A系表的实体类主表和从表
                OD_BB_BSY modelzb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000003, sq);
                OD_BB_BSY modelcb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40100000, sq);
                OD_SDSAN2017_A000000_1 SANZB = null;
                OD_SD_A_N_100000 SANCB = null;
                if (modelzb != null && modelcb != null)
                {
                    // Row 1 of the first form supplies industry code, staff count and total
                    // assets; row 23 of the second supplies the amount JE.
                    SANZB = BLLInstance.CreateOD_SDSAN2017_A000000_1().GetModel(modelzb.BXH, 1);//A200000
                    SANCB = BLLInstance.CreateOD_SD_A_N_100000().GetModel(modelcb.BXH, 23);//A106000主表
                    if (SANZB != null && SANCB != null)
                    {
                        // Only the first two characters of the industry code are used and parsed
                        // as an integer. A code shorter than two characters or not numeric throws
                        // here, and the exception reaches the caller because this method has no
                        // catch.
                        string szhymxdm = SANZB.SSHYMXDM102.Substring(0, 2);
                        // Requires GJXZJZHY105 to be 0. Codes 6 to 50 allow up to 100 staff and
                        // 3000 in assets; codes at or below 6 or at or above 50 allow up to 80 and
                        // 1000. Codes 6 and 50 match both branches, so the looser limits apply to
                        // them. JE must be above 0 and at most 100000. Example: code "39", 90
                        // staff, assets 2500, JE 80000 gives "Y"; the same with JE 0 gives "N".
                        if ((SANZB.GJXZJZHY105 == 0) &&
                        ((int.Parse(szhymxdm) >= int.Parse("06") &&
                        int.Parse(szhymxdm) <= int.Parse("50")
                        && SANZB.CYRS104 <= 100 && SANZB.ZCZE103 <= 3000) ||
                        ((int.Parse(szhymxdm) <= int.Parse("06") ||
                        int.Parse(szhymxdm) >= int.Parse("50")) && SANZB.CYRS104 <= 80 && SANZB.ZCZE103 <= 1000)) &&
                        (SANCB.JE <= 100000 && SANCB.JE > 0))
                        {
                            qd = "Y";
                        }
                        else
                            qd = "N";
                    }
                    else
                    {
                        qd = "BQ";
                    }
                }
                else
                {
                    qd = "BQ";
                }
            }
            else
            {
                qd = "BQ";
            }
            return qd;
        }
        /// <summary>
        /// 1030小微企业检验函数
        /// </summary>
        /// <param name="sq"></param>
        /// <returns></returns>
        public static string IFXW1030(string sq)
        {
            // Same result codes and enterprise test as IFXW10, but for the next amount band.
            string qd = "N";
            if (IFCZ(40000003) == "Y" && IFCZ(40100000) == "Y")
            {
                //A系表的实体类主表和从表
                OD_BB_BSY modelzb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000003, sq);
                OD_BB_BSY modelcb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40100000, sq);
                OD_SDSAN2017_A000000_1 SANZB = null;
                OD_SD_A_N_100000 SANCB = null;
                if (modelzb != null && modelcb != null)
                {
                    SANZB = BLLInstance.CreateOD_SDSAN2017_A000000_1().GetModel(modelzb.BXH, 1);//A200000
                    SANCB = BLLInstance.CreateOD_SD_A_N_100000().GetModel(modelcb.BXH, 23);//A106000主表
                    if (SANZB != null && SANCB != null)
                    {
                        string szhymxdm = SANZB.SSHYMXDM102.Substring(0, 2);
                        // JE must be above 100000 and at most 300000, so the two bands do not
                        // overlap. Example: JE 100000 gives "N" here and "Y" in IFXW10; JE 250000
                        // gives "Y" here.
                        if ((SANZB.GJXZJZHY105 == 0) &&
                        ((int.Parse(szhymxdm) >= int.Parse("06") &&
                        int.Parse(szhymxdm) <= int.Parse("50")
                        && SANZB.CYRS104 <= 100 && SANZB.ZCZE103 <= 3000) ||
                        ((int.Parse(szhymxdm) <= int.Parse("06") ||
                        int.Parse(szhymxdm) >= int.Parse("50")) && SANZB.CYRS104 <= 80 && SANZB.ZCZE103 <= 1000)) &&
                        (SANCB.JE <= 300000 && SANCB.JE > 100000))
                        {
                            qd = "Y";
                        }
                        else
                            qd = "N";
                    }
                    else
                    {
                        qd = "BQ";
                    }
                }
                else
                {
                    qd = "BQ";
                }
            }
            else
            {
                qd = "BQ";
            }
            return qd;
        }
        /// <summary>
        /// //查询表名称能够定位到表的bdh
        /// </summary>
        /// <param name="bmc"></param>
        /// <returns></returns>
        private static int getbdh(string bmc)
        {
            // Returns the number of the last XMLList entry whose name equals bmc, or 0 when none
            // matches. Visibility is not checked.
            int bdh = 0;
            for (int i = 0; i < XMLList.Count; i++)
            {
                if (XMLList[i].OD_BB_BXX.BMC == bmc)
                {
                    bdh = XMLList[i].OD_BB_BXX.BDH;
                }
            }
            return bdh;
        }

        /// <summary>
        /// //在附送报表的时候需要检验主表和附表是否正确
        /// </summary>
        /// <returns></returns>
        public static bool CheckTableAll()
        {
            // Every rule below runs even after an earlier one fails. This way the user sees one
            // message box per missing parent table, and the result is false if any rule failed.
            bool ifrt = true;
            //1.1和1.2检验附表送，主表必送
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
            // A105081 (40105081) needs A105080, which is form 40000006.
            if (IFCZ(40105081) == "Y")
            {
                if (IFCZ(40000006) == "N")
                {
                    MessageEx.ShowOkMsg("系统提示", "报表不完整，A105081被选中，A105080没有被选中，请选择并填写主表A105080");
                    ifrt = false;
                }
            }
            // A105091 (40105091) needs A105090, which is form 40000007.
            if (IFCZ(40105091) == "Y")
            {
                if (IFCZ(40000007) == "N")
                {
                    MessageEx.ShowOkMsg("系统提示", "报表不完整，A105091被选中，A105090没有被选中，请选择并填写A105090");
                    ifrt = false;
                }
            }
            // Any of these four sub-tables needs A107010, which is form 40000009.
            if (IFCZ(40000010) == "Y" || IFCZ(40000011) == "Y" || IFCZ(40107013) == "Y" || IFCZ(40107014) == "Y")
            {
                if (IFCZ(40000009) == "N")
                {
                    MessageEx.ShowOkMsg("系统提示", "报表不完整，子表被选中，A107010没有被选中，请选择并填写A107010");
                    ifrt = false;
                }
            }
            // Any of the three A108 sub-tables needs parent A108000 (40108000).
            if (IFCZ(40108010) == "Y" || IFCZ(40108020) == "Y" || IFCZ(40108030) == "Y")
            {
                if (IFCZ(40108000) == "N")
                {
                    MessageEx.ShowOkMsg("系统提示", "报表不完整，子表被选中，主表A108000没有被选中，请选择并填写主表A108000");
                    ifrt = false;
                }
            }
            // A109010 (40109010) needs parent A109000 (40109000).
            if (IFCZ(40109010) == "Y")
            {
                if (IFCZ(40109000) == "N")
                {
                    MessageEx.ShowOkMsg("系统提示", "报表不完整，A109010被选中，主表A109000没有被选中，请选择并填写主表A109000");
                    ifrt = false;
                }
            }
            return ifrt;
        }

        /// <summary>
        /// 及检验所得税A类月季附表三的函数格式 start
        /// </summary>
        /// <param name="SSSQ"></param>
        /// <returns></returns>
        public static bool CheckSDSYJAFB3(String SSSQ)
        {
           
            // Starts as passing; only the small-enterprise rule below can turn it to false.
            bool ifrt = true;
            

            // 获取是否属于小微企业
            OD_BB_BSY modelFB3 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, SSSQ);
            // If nothing is stored for table 510 in this period, or row 34 is missing, the
            // check passes without further tests.
            if (modelFB3 == null)
                return ifrt;
            // Row 34 of the stored form holds the small-enterprise flag in BQJE.
            OD_SD_YJ_ZB_CZZS zbModelFB3 = BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModel(modelFB3.BXH, 34);
            if (zbModelFB3 == null)
                return ifrt;
            // The decimal flag is later cast to int, which truncates toward zero. So 1.5 counts as
            // 1 (yes), while 0.9 or 2 does not.
            decimal r = zbModelFB3.BQJE;


            //（5）判断小微企业
            if ((int)r == 1)
            {
                // When the flag is 1, form 5103 must be selected (visible); otherwise a message is
                // shown and the check fails.
                if (IFCZ(5103) == "N")
                {
                    MessageEx.ShowOkMsg("系统提示", "所得税A类月季报 主表是否属于小微企业小微企业选择了是 必报附表三");
                    ifrt = false;
                    
                }
            }

            // True unless the flag is 1 and form 5103 is not selected; no stored data for the
            // period also counts as passing.
            return ifrt;
        }

    }
}
