/*
 * Validates scanned invoice data and provides the helpers that validation relies on:
 * character-class checks, strict date-format checks and tax-to-amount plausibility tests.
 * CheckFpData is the central routine. It calls JugeDateFormat, IsNum1, IsChar, IsAsc, IsOnlyNum
 * and the two dot-splitting helpers, and for btag values other than 0 it counts saved records
 * through BLLFactory using filters built with EscapeSql. Other members read values from wlpz XML
 * files under the startup folder, fill an XML template for export, populate an operator combo box
 * from user rights, and reshape date strings. Public fields hold per-instance state such as the
 * scanned row count, the page number and the scan-active flag.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System;
using System.Xml;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Microsoft.VisualBasic;
namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    public class CCommon
    {
        /// <summary>
        /// 当前扫描成功的行数
        /// </summary>
        public int intCurrow = 0;

        /// <summary>
        /// 当前可填写发票的页数
        /// </summary>
        public int intCurpage = 0;

        /// <summary>
        /// 发票类型
        /// </summary>
        public string m_fptype;

        /// <summary>
        ///保存发票时查询的代码
        /// </summary>
        public string m_fpFLDM;
        /// <summary>
        ///保存发票时查询的号码
        /// </summary>
        public string m_fppzh;
        /// <summary>
        /// 保存发票时插入数据的操作员
        /// </summary>
        public string m_czy;
        /// <summary>
        /// 保存扫描的数据时判断扫描框是否开启
        /// </summary>
        public bool beginScan = false;
        public string UpFilename;
        /// <summary>
        /// Captured when the instance is constructed; GetAppID, ExportXml and GetVersion read
        /// Application.StartupPath directly rather than this field.
        /// </summary>
        public string apppath = Application.StartupPath;
        public CCommon()
        {
        }

        /// <summary>
        /// Returns true only when se/je, as a percentage, lies within 0.05 points of one of the
        /// rates 3, 6, 7, 11, 13 or 17. A zero je returns false before the division.
        /// </summary>
        public bool CheckJE(double je, double se)
        {
            double dict = 0;
            double minJE = 0, maxJE = 0;
            if (je == 0) return false;
            // Example: je 1000 and se 60 give dict 6, which selects the 5.95 to 6.05 branch.
            dict = (se / je) * 100;

            if (dict < 3.05 && dict > 2.95)
            {
                minJE = je * 0.0295;
                maxJE = je * 0.0305;
            }
            else
            {
                if (dict < 6.05 && dict > 5.95)
                {
                    minJE = je * 0.0595;
                    maxJE = je * 0.0605;
                }
                else
                {
                    if (dict < 7.05 && dict > 6.95)
                    {
                        minJE = je * 0.0695;
                        maxJE = je * 0.0705;
                    }
                    else
                    {
                        if (dict < 13.05 && dict > 12.95)
                        {
                            minJE = je * 0.1295;
                            maxJE = je * 0.1305;
                        }
                        else
                        {
                            if (dict < 17.05 && dict > 16.95)
                            {
                                minJE = je * 0.1695;
                                maxJE = je * 0.1705;
                            }
                            else
                            {
                                if (dict < 11.05 && dict > 10.95)
                                {
                                    minJE = je * 0.1095;
                                    maxJE = je * 0.1105;
                                }
                                else
                                {
                                    // Any ratio outside the six windows is rejected here without
                                    // further tests.
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            // The bounds are strict and scale with je: for je 1000 at rate 6 they are 59.5 and
            // 60.5, so se 60 passes. With a negative je the minimum exceeds the maximum, so only a
            // positive je can return true.
            if (se < maxJE && se > minJE)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 检查税信息是否符合税率要求
        /// </summary>
        /// <param name="je">金额</param>
        /// <param name="se">税额</param>
        /// <returns></returns>
        public bool CheckTaxRate(double je, double se)
        {
            double dict = 0;
            if (je == 0)
            {
                return false;
            }
            dict = (se / je) * 100;
            // The percentage is rounded to a whole number with format f0, and the rounded values
            // 18, 4, 8, 12 and 14 are then mapped down by one. Example: je 100 and se 17.6 give
            // 17.6, which rounds to "18" and is mapped to "17", so the result is true. se 9.8
            // rounds to "10", which is not accepted.
            String sd = dict.ToString("f0");
            if (sd == "18")//兼容系统会把17%的取整成18
            {
                sd = "17";

            }
            if (sd == "4")//兼容系统会把3%的取整成4
            {
                sd = "3";
            }
            if (sd == "8")//兼容系统会把7%的取整成8
            {
                sd = "7";
            }
            if (sd == "12")//兼容系统会把11%的取整成12
            {
                sd = "11";
            }
            if (sd == "14")//兼容系统会把13%的取整成14
            {
                sd = "13";
            }
            // After mapping, only 3, 5, 6, 7, 11, 13 and 17 pass. Unlike CheckJE, this set
            // includes 5, and the test uses whole-number rounding rather than a 0.05 window.
            if (sd != "17" && sd != "3" && sd != "6" && sd != "7" && sd != "11" && sd != "13" && sd != "5")
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 判重
        /// </summary>
        /// <param name="strDM"></param>
        /// <param name="strHM"></param>
        /// <returns></returns>
        public bool IsRepeat(List<OnlineVerify.Model.OV_TaxDataZZ> lst, string strDM, string strHM)
        {
            // Linear scan for the first entry whose DM and HM both equal the given values, using
            // ordinal string equality; an empty list yields false. The OV_TaxDataYS overload below
            // works the same way.
            bool isRepeat = false;
            foreach (OnlineVerify.Model.OV_TaxDataZZ model in lst)
            {
                if (model.DM == strDM && model.HM == strHM)
                {
                    isRepeat = true;
                    break;
                }
            }
            return isRepeat;
        }
        /// <summary>
        /// 判重
        /// </summary>
        /// <param name="strDM"></param>
        /// <param name="strHM"></param>
        /// <returns></returns>
        public bool IsRepeat(List<OnlineVerify.Model.OV_TaxDataYS> lst, string strDM, string strHM)
        {
            bool isRepeat = false;
            foreach (OnlineVerify.Model.OV_TaxDataYS model in lst)
            {
                if (model.DM == strDM && model.HM == strHM)
                {
                    isRepeat = true;
                    break;
                }
            }
            return isRepeat;
        }
        /// <summary>
        /// 检查发票信息
        /// </summary>
        /// <returns></returns>
        public bool CheckFpData(OnlineVerify.Model.TaxDataZZ data, ref string message, int btag)//TaxDataZZ
        {
            // Every check runs even after one fails. Each problem appends its text to message and
            // clears isValid, so the caller receives all errors at once. message is only ever
            // appended to here, never reset.
            int kprq, MinTime, MaxTime;
            string StrMixTime, StrMaxTime;
            DateTime date;
            // Only the date part of now is used, so the window below is counted in whole days.
            DateTime strNow = DateTime.Now.Date;
            StringBuilder sbTemp = new StringBuilder();//临时字符串
            bool isValid = true;//标志位方便查出全部错误

            #region 发票日期
            // A true result guarantees a 10-character YYYY-MM-DD string, so the fixed Substring
            // offsets below always fall inside the string.
            if (JugeDateFormat(data.strKR))//首先对日期格式进行验证
            {
                sbTemp.Append(data.strKR.Substring(0, 4));
                sbTemp.Append(data.strKR.Substring(5, 2));
                sbTemp.Append(data.strKR.Substring(8, 2));
                // Dropping the dashes turns YYYY-MM-DD into the integer YYYYMMDD. Integers in that
                // form compare in the same order as the dates, so plain < and > comparisons work.
                kprq = Convert.ToInt32(sbTemp.ToString());//
                // The accepted range runs from today minus 180 days to today, both inclusive,
                // because only strictly smaller or strictly larger values are rejected.
                date = strNow - TimeSpan.FromDays(180);
                StrMixTime = date.ToString("yyyyMMdd");
                MinTime = Convert.ToInt32(StrMixTime);
                StrMaxTime = strNow.ToString("yyyyMMdd");
                MaxTime = Convert.ToInt32(StrMaxTime);
                if (kprq < MinTime)
                {
                    message += "发票开票日期距今超过了180天!";
                    isValid = false;
                }
                else if (kprq > MaxTime)
                {
                    message += "发票开票日期超过了当前日期!";
                    isValid = false;
                }
            }
            else
            {
                message += "开票日期的格式不正确，正确的格式为YYYY-MM-DD,\r\n或者年月日不符合各自的周期";
                isValid = false;
            }
            #endregion
            //判断发票代码和发票号码
            double fpJE = 0;
            double fpSE = 0;
            // The invoice code must be exactly 10 ASCII digits and the number exactly 8. The
            // length test is what rejects an empty string, since IsNum1 returns true for one.
            if (data.strDM.Length != 10 || !IsNum1(data.strDM))//发票代码
            {
                message += "发票代码长度不是10位,或者不都是数字!";
                isValid = false;
            }
            if (data.strHM.Length != 8 || !IsNum1(data.strHM))//发票号码
            {
                message += "发票号码长度不是8位，或者不都是数字!";
                isValid = false;
            }
            // btag 0 skips both database lookups, btag 1 runs only the SY-based lookup, and every
            // other value runs only the ValidFlag lookup.
            if (btag != 0)//不是识别返回的时候 btag == 0
            {
                if (btag != 1)//btag == 1是post方法，由于要检查是否填入的时候已经保存了和是否发票信息被修改 所以省去了查询一次
                {
                    #region MyRegion
                    try
                    {
                        // Counts records with this number and code whose ValidFlag is '1'; any
                        // match marks the invoice as already saved. Both values pass through
                        // EscapeSql because they are spliced into the filter text.
                        string filter = string.Format("hm = '{0}' and dm = '{1}'and ValidFlag = '1'",
                                                            EscapeSql(data.strHM), EscapeSql(data.strDM));
                        int count1 = BLLFactory.BLLInstance.CreateOV_TaxDataZZ().GetRecordCount(filter);
                        if (count1 > 0)
                        {
                            message += "该发票已保存过！";
                            isValid = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed lookup is logged and reported as a validation failure instead
                        // of being thrown to the caller.
                        Log.Error(ex);
                        message += "检查发票信息异常!";
                        isValid = false;
                    }
                    #endregion
                }
                if (btag == 1)
                {
                    try
                    {
                        // Counts records with the same number and code whose SY differs from
                        // data.strSY, so a record carrying the invoice's own SY value is not
                        // counted.
                        string filter = string.Format("hm = '{0}' and dm = '{1}'and SY not in ('{2}')",
                                                          EscapeSql(data.strHM), EscapeSql(data.strDM), EscapeSql(data.strSY));
                        int count1 = BLLFactory.BLLInstance.CreateOV_TaxDataZZ().GetRecordCount(filter);
                        if (count1 > 0)
                        {
                            message += "该代码和号码的发票已经保存过，\r\n您如果确认无误，请先删除原有发票重新修改保存！";
                            isValid = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        message += "检查发票信息异常!";
                        isValid = false;
                    }
                }
            }
            #region 判断密文信息等
            // HZFW "N" takes the MW1-only cipher path. Any other value, including null, takes the
            // path that joins MW1 to MW4.
            if (data.StrHZFW == "N")
            {
                // Each length is measured after Trim, so surrounding whitespace does not count
                // toward 84, 108 or 112.
                if (data.strMW1.Trim().Length != 84 && data.strMW1.Trim().Length != 108 && data.strMW1.Trim().Length != 112)
                {
                    message += "发票密文长度非法!目前支持84位、108位、780位！";
                    isValid = false;
                }
                else
                {
                    if (IsChar(data.strMW1))//密文中含字母等非法字符时返回true
                    {
                        message += "发票密文中不能有小写字母和大写字母";
                        isValid = false;
                    }
                }
            }
            else
            {

                if (btag != 1)
                {
                    // The four parts are joined before trimming, so only whitespace at the outer
                    // ends is ignored. btag 1 skips this length test.
                    String strTemp = data.strMW1 + data.strMW2 + data.strMW3 + data.strMW4;
                    if (strTemp.Trim().Length != 780)//如果是双向防伪 检查密文的长度
                    {
                        message += "二维码发票的密文长度为780位！";
                        isValid = false;
                    }
                }
                // The declared line count strHS must equal StrARow. This test runs for every btag.
                if (data.strHS != data.StrARow)
                {
                    message += "二维码发票的物品信息行数与实际行数不一致!";
                    isValid = false;
                }
            }

            if (data.strBB.Length != 2)
            {
                message += "加密版本长度非法！";
                isValid = false;
            }
            // The buyer ID must have 15, 17, 18, 19 or 20 characters before trimming. The next
            // test also requires it to equal the company tax ID in PublicInfo.Sys_Comp after
            // trimming.
            if (data.strGF.Length != 15 && data.strGF.Length != 18 && data.strGF.Length != 20 && data.strGF.Length != 17 && data.strGF.Length != 19)//购方纳税人识别号
            {
                message += "购方纳税人识别号的长度不是15、17、18、20位!";
                isValid = false;
            }
            if (!data.strGF.Trim().Equals(PublicInfo.Sys_Comp.NSRSBH))
            {
                message += "发票的购方纳税人识别号与系统的纳税人识别号不一致!";
                isValid = false;
            }
            if (data.strXF.Length != 15 && data.strXF.Length != 18 && data.strXF.Length != 20 && data.strXF.Length != 17 && data.strXF.Length != 19)//销方纳税人识别号
            {
                message += "销方纳税人识别号的长度不是15、17、18、19、20位!";
                isValid = false;
            }
            else
            {
                // The seller ID is checked for characters only after its length is accepted, and
                // it may contain only ASCII digits and uppercase A to Z.
                if (!IsAsc(data.strXF))
                {
                    message += "销方纳税人识别号包含着非法字符，只能是数字或大写字母!";
                    isValid = false;
                }
            }

            #region 金额税额
            if (data.strJE.Length == 0)
            {
                message += "金额合计不能为空！";
                isValid = false;
            }
            else
            {
                // The amount is split at its last dot, and both sides must be digits only.
                // Example: "12.34" splits into "12" and "34" and passes; its length 5 minus dot
                // index 2 is 3, so it is accepted. "123" has no dot, so both helpers return an
                // empty string, which IsOnlyNum accepts; 3 minus -1 gives 4, so the two-decimals
                // error is raised.
                if (IsOnlyNum(FindDotBeforeName(data.strJE)))
                {
                    if (IsOnlyNum(FindFileNameExt(data.strJE)))
                    {
                        fpJE = Convert.ToDouble(data.strJE);
                        int dotIndex = data.strJE.IndexOf('.');
                        if (data.strJE.Length - dotIndex != 3)
                        {
                            message += "金额应该为两位小数!";
                            isValid = false;
                        }
                    }
                    else
                    {
                        message += "金额的格式不正确!";
                        isValid = false;
                    }
                }
                else
                {
                    message += "金额的格式不正确!";
                    isValid = false;
                }
            }
            if (data.strSE.Length == 0)
            {
                message += "税额合计不能为空!";
                isValid = false;
            }
            else
            {
                // The same rules as for the amount above are applied to the tax total.
                if (IsOnlyNum(FindDotBeforeName(data.strSE)))
                {
                    if (IsOnlyNum(FindFileNameExt(data.strSE)))
                    {
                        fpSE = Convert.ToDouble(data.strSE);
                        int dotIndex = data.strSE.IndexOf('.');
                        if (data.strSE.Length - dotIndex != 3)
                        {
                            message += "税额应该为两位小数!";
                            isValid = false;
                        }
                    }
                    else
                    {
                        message += "税额的格式不正确!";
                        isValid = false;
                    }
                }
                else
                {
                    message += "税额的格式不正确!";
                    isValid = false;
                }
            }

            // The closing text is added whenever message is non-empty at this point, and that
            // includes text already in message when the method was called.
            if (message != string.Empty)
            {
                message += "不能保存!";
            }
            #endregion
            #endregion
            return isValid;
        }
        /// <summary>
        /// 转义查询条件中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so that a value cannot end the quoted literal it is placed
            // in. A null value is returned unchanged.
            return value == null ? value : value.Replace("'", "''");
        }
        #region 获取pdf
        #region 由一个字符串求字符串扩展名
        /// <summary>
        /// 由一个字符串求字符串扩展名
        /// </summary>
        /// <param name="name">文件名</param>
        /// <returns>非法返回空</returns>
        public String FindFileNameExt(String name)
        {
            // Scans from the end, so only the text after the last dot is returned: "a.b.c" gives
            // "c". With no dot the result is empty, the same as for a trailing dot.
            int nameLen = name.Length;
            for (int i = nameLen - 1; i >= 0; --i)
            {
                if (name[i] == '.')
                {
                    return name.Substring(i + 1);
                }
            }
            return String.Empty;
        }
        #endregion

        #region 由一个字符串求字符串的名字部分
        /// <summary>
        /// 由一个字符串求字符串的名字部分
        /// </summary>
        /// <param name="name">文件名</param>
        /// <returns>非法返回空</returns>
        public String FindDotBeforeName(String name)
        {
            // Counterpart of FindFileNameExt: returns everything before the last dot, so "a.b.c"
            // gives "a.b". The result is empty when there is no dot or when the dot is the first
            // character.
            int nameLen = name.Length;
            for (int i = nameLen - 1; i >= 0; --i)
            {
                if (name[i] == '.')
                {
                    return name.Substring(0, i);
                }
            }
            return "";
        }

        #endregion

        /// <summary>
        /// 获取接受时间
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public string GetDateOfReceive(String strName)
        {
            int nameLen = strName.Length;
            for (int i = nameLen - 1; i >= 0; --i)
            {
                if (strName[i] == '.')
                {
                   // Returns the 14 characters just before the last dot. At least 14 characters
                   // must precede that dot, otherwise Substring throws
                   // ArgumentOutOfRangeException.
                   return strName.Substring(i - 14, 14);
                }
            }
            return "";
        }
        #endregion

        #region 初始化扫描执行人下拉框
        /// <summary>
        /// 初始化扫描执行人下拉框
        /// </summary>
        /// <param name="com"></param>
        public void InitCombox(ComboBox com,string strNSR,string strCurUser)//当前登陆用户 strCurUser
        {
            // Existing items are cleared first, so repeated calls rebuild the list rather than add
            // to it.
            com.Items.Clear();
            string curUser = strCurUser;
            string comp = strNSR;
            IList<string> operators = new List<string>();
            // The empty filter requests every user. Only users whose URight has the bit value 2
            // set become candidates.
            List<Sys_User> sys_Users = Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_User().GetModelList(string.Empty);
            foreach (Sys_User sys_User in sys_Users)
            {
                if (IsHaveRight(sys_User.URight, 2))
                {
                    operators.Add(sys_User.UName);
                }
            }

            // In the group version, a user name that is neither "Admin" nor contains @ adds no
            // items and does not set the box text.
            if (PublicInfo.VersionType == EnumVersionType.GROUP_VERSION)
            {
                if (curUser == "Admin")
                {
                    #region Admin权限的集团版用户，显示所有拥有扫描操作员权限的用户
                    foreach (string strOperate in operators)
                    {
                        string strAddition = strOperate;
                        com.Items.Add(strAddition);
                    }
                    com.Text = strCurUser;
                    #endregion
                }
                else if (curUser.Contains('@'))   //用户名@税号 形式的用户取@前面的部分
                {
                    #region 其他类型名字开头  当前用户和登陆用户不相同
                    // The part before the first @ is the displayed name, and it becomes the box
                    // text below.
                    int index = curUser.IndexOf('@');
                    string adminName = curUser.Substring(0, index);
                    if (adminName == "Admin")
                    {
                        #region 权限名为Admin 显示当前公司下所有权限的Admin
                        IList<string> userName = new List<string>();
                        foreach (string prefix in operators)
                        {
                            string temp = prefix;
                            int i = temp.IndexOf('@');
                            // Keeps operators whose text after the first @ equals strNSR and lists
                            // them without that suffix, so an Admin@taxID user sees only that
                            // company's operators.
                            string suffix = temp.Substring(i + 1);//获取公司的税号
                            if (suffix == comp)
                            {
                                userName.Add(temp.Substring(0, i));
                            }
                        }

                        foreach (string strOperate in userName)
                        {
                            string strAddition = strOperate;
                            com.Items.Add(strAddition);
                        }
                        #endregion
                    }
                    else
                    {
                        // A non-Admin group user sees only their own name.
                        com.Items.Add(adminName);
                    }
                    com.Text = adminName;
                    #endregion
                }
            }
            else
            {
                // Standalone version: Admin sees every candidate operator and anyone else sees
                // only their own name. In either case curUser becomes the box text.
                if (curUser == "Admin")
                {
                    #region 单机版且权限为Admin的用户，显示所有权限包含该操作的用户

                    foreach (string strOperate in operators)
                    {
                        string strAddition = strOperate;
                        com.Items.Add(strAddition);
                    }
                    #endregion
                }
                else
                {
                    com.Items.Add(curUser);
                }
                com.Text = curUser;
            }
        }

        #endregion
        #region 判断某一操作员是否有某一权限
        /// <summary>
        /// 判断某一操作员是否有某一权限
        /// </summary>
        /// <param name="daihao"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public bool IsHaveRight(long daihao, long right)
        {
            // Bitwise test that is true when daihao and right share any set bit. Example: 6 & 2 is
            // 2, so the result is true; 5 & 2 is 0, so the result is false.
            if ((daihao & right) > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 判断扫描返回值
        public void ScanPrompt(int code)
        {
            try
            {
                // Only codes 1 and 2 change state; every other code, whether listed or not, does
                // nothing.
                switch (code)
                {
                    case 0:
                        break;
                    case 1://读取到一张图片
                        // Clears the flag on GlobalVariants.common, which is not necessarily the
                        // instance this method is called on.
                        GlobalVariants.common.beginScan = false;
                        break;
                    case 2://读取整个批次成功
                        GlobalVariants.common.beginScan = false;
                        break;
                    case 4://没有找到识别引擎

                        break;
                    case 5://层数过多

                        break;
                    case 6://识别引擎没有响应

                        break;
                    case 10://被识别图片层数过多
                        break;
                    case 20://其他错误
                        break;
                    case 16://不支持该评审版本的识别
                        break;
                    case 3://登陆激活时，缺少File2=的安装文件信息
                        break;
                    case 7://未读取验证文件

                        break;
                    case 8://  读取验证信息失败

                        break;
                    case 9://注册信息错误

                        break;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowInfoMsg("判断识别返回值出现问题!");
            }
        }

        #endregion

        #region 获取AppID
        /// <summary>
        ///获取扫描识别Dll所需的AppID密钥
        /// </summary>
        /// <returns></returns>
        public string GetAppID()
        {
            // Reads SB_wlpzxx/applicationID from wlpz.XML in the OnlineVerify folder under the
            // startup path and returns it after DESService.DESDeCode. A missing file makes Load
            // throw, and a missing node leaves node null, so reading InnerText throws
            // NullReferenceException.
            XmlDocument myXmlDocument = new XmlDocument();
            string wlpzPath = Application.StartupPath + @"\OnlineVerify\wlpz.XML";
            myXmlDocument.Load(wlpzPath);

            XmlNode node = myXmlDocument.SelectSingleNode("SB_wlpzxx/applicationID");
            string idOnlyStr = Pelbevio.eTax.Common.Security.DESService.DESDeCode(node.InnerText);
            return idOnlyStr;
        }
        #endregion

        #region 导出物理移送单
        /// <summary>
        /// 导出XML文件
        /// </summary>
        /// <param name="strCommXmlFile">XML文件</param> 
        /// <param name="strTechBase64">技术块的BASE64字符串</param>
        /// <param name="strBusiBase64">业务逻辑块的BASE64字符串</param>
        /// <param name="strAbasBase64">物理移送的HASH值的BASE64字符串</param>
        public void ExportXml(string strCommXmlFile, string strTechBase64,
            string strBusiBase64, string strAbasBase64)
        {
            // Loads the OVzzbwModel.xml template, writes the three Base64 strings into its
            // technology, businessContent and signature/messageDigest nodes, and saves the result
            // to strCommXmlFile, leaving the template on disk unchanged. Each of the three nodes
            // must exist in the template.
            string strPath = Application.StartupPath + @"\OnlineVerify\OVzzbwModel.xml";
            XmlDocument xmlDoc1 = new XmlDocument();
            xmlDoc1.Load(strPath);
            XmlNode xmlNode = xmlDoc1.SelectSingleNode("tripPackage/technology");
            xmlNode.InnerText = strTechBase64;

            xmlNode = xmlDoc1.SelectSingleNode("tripPackage/businessContent");
            xmlNode.InnerText = strBusiBase64;

            xmlNode = xmlDoc1.SelectSingleNode("tripPackage/signature/messageDigest");
            xmlNode.InnerText = strAbasBase64;

            // Save overwrites strCommXmlFile if that file already exists.
            xmlDoc1.Save(strCommXmlFile);

        }
        #endregion

        #region   这是十六进制转10进制的函数
        /// <summary>
        /// 十六进制转字符数组
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        public byte[] strToHexByte(string hexString)
        {
            // Spaces are removed first, then each pair of characters is parsed as one base-16
            // byte. Example: "0A FF" becomes "0AFF" and yields the bytes 0x0A and 0xFF.
            hexString = hexString.Replace(" ", "");
            if ((hexString.Length % 2) != 0)
                hexString += " ";

            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            return returnBytes;
        }
        #endregion

        #region 获取版本
        /// <summary>
        /// 获取本机版本
        /// </summary>
        /// <returns></returns>
        public string GetVersion()
        {
            XmlDocument myXmlDocument = new XmlDocument();
            // The path is built from Application.StartupPath, as in GetAppID.
            myXmlDocument.Load(Application.StartupPath + @"\OnlineVerify\wlpz.xml");

            // Returns the version node text as stored, without the DES decoding that GetAppID
            // applies.
            XmlNode mySelectedNode = myXmlDocument.SelectSingleNode("SB_wlpzxx/version");
            string verValue = mySelectedNode.InnerText;
            return verValue;
        }
        #endregion

        #region 判断字符串是否只有数字
        /// <summary>
        /// 判断字符串是否只有数字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public bool IsOnlyNum(string str)
        {
            int nums = 0;
            int strLen = str.Length;
            for (int i = 0; i < strLen; ++i)
            {
                // Counts characters with codes 48 to 57, the ASCII digits, and returns true only
                // if every character was counted. An empty string therefore returns true.
                if (Strings.Asc(str[i]) >= 48 && Strings.Asc(str[i]) <= 57)
                {
                    ++nums;
                }
            }
            if (nums == strLen)
                return true;
            else
                return false;
        }
        #endregion

        #region 时间格式设置
        /// <summary>
        /// 时间格式默认添加20
        /// </summary>
        /// <param name="strTemp"></param>
        /// <returns></returns>
        public string DateFormat(ref string strTemp)
        {
            try
            {
                StringBuilder time = new StringBuilder();
                // Six-character "YYMMDD" input becomes "20YYMMDD", and dashes are then inserted to
                // give "20YY-MM-DD". Input of any other length is returned with only the "20"
                // prefix added.
                time.Append("20" + strTemp);
                if (time.ToString().Length == 8)
                {
                    time.Insert(4, "-");
                    // The second index is 7, not 6, because the first insert has already shifted
                    // the month one place to the right.
                    time.Insert(7, "-");
                }
                return time.ToString();
            }
            catch (Exception ex)
            {
                // On an exception, the error is logged, a message box is shown and null is
                // returned.
                Log.Error("增值税扫描窗体中设置时间格式异常!", ex);
                MessageEx.ShowInfoMsg("时间格式错误!");
                return null;
            }
        }
        /// <summary>
        /// 转换时间类型
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public DateTime strToDate(string date)
        {
            StringBuilder strTemp = new StringBuilder();
            strTemp.Append(date);
            // Eight-character "YYYYMMDD" input is reshaped to "YYYY-MM-DD"; any other input is
            // passed on as it is.
            if (strTemp.ToString().Length == 8)
            {
                strTemp.Insert(4, "-");
                strTemp.Insert(7, "-");
            }
            // Convert.ToDateTime parses using the current culture and throws FormatException when
            // the text is not a date.
            return Convert.ToDateTime(strTemp.ToString());
        }
        /// <summary>
        /// 严格判断时间格式
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public bool JugeDateFormat(string date)
        {
            // Accepts only exact "YYYY-MM-DD" text: ten characters, a digit year, a dash at index
            // 4, a month from 01 to 12, a dash at index 7, and a day within the month's length.
            if (date.Length == 10)
            {
                string strYear = date.Substring(0, 4);
                int intYear = 0;
                if (!IsNum1(strYear))
                {
                    return false;
                }
                else//是全数字
                {
                    intYear = Convert.ToInt32(strYear);
                    string strSeparetor1 = date.Substring(4, 1);
                    if (strSeparetor1 == "-")
                    {
                        string strMonth = date.Substring(5, 2);
                        int intMonth = 0;
                        if (!IsNum1(strMonth))// 月份是全数字
                        {
                            return false;
                        }
                        else
                        {
                            intMonth = Convert.ToInt32(strMonth);
                            if (intMonth <= 0 || intMonth > 12)
                                return false;
                            else
                            {
                                string strDay = date.Substring(8, 2);
                                if (!IsNum1(strDay))
                                {
                                    return false;
                                }
                                else
                                {
                                    int intDay = Convert.ToInt32(strDay);
                                    // DateTime.DaysInMonth takes leap years into account, so the
                                    // 29th of February passes only in a leap year.
                                    if (intDay <= 0 || intDay > DateTime.DaysInMonth(intYear, intMonth))
                                    {
                                        return false;
                                    }
                                    // The second separator is checked last, after the day digits
                                    // have been validated.
                                    string strSeparetor2 = date.Substring(7, 1);
                                    if (strSeparetor2 == "-")
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
        }

        #endregion
        #region 判断字符串中是不是都是数字
        /// <summary>
        /// 判断字符串中是不是都是数字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public bool IsNum(string str)
        {
            // With no dot, IndexOf returns -1, so the first loop does not run and the second loop
            // checks the whole string. A leading dot returns false, and any second dot fails the
            // second loop. char.IsNumber also accepts non-ASCII numeric characters, and an empty
            // string returns true.
            int index = str.IndexOf('.');
            if (index == 0)
                return false;
            else
            {
                for (int i = 0; i < index; i++)
                {
                    if (!char.IsNumber(str[i]))
                        return false;
                }
                for (int i = index + 1; i < str.Length; i++)
                {
                    if (!char.IsNumber(str[i]))
                        return false;
                }
            }
            return true;
        }
        #region
        /// <summary>
        /// 没有小数点的数字的判断
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public bool IsNum1(string str)
        {
            // Accepts only '0' to '9' by direct char comparison. An empty string returns true, so
            // callers check the length separately.
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] < '0' || str[i] > '9')
                    return false;
            }
            return true;
        }
        #endregion
        #endregion
        #region 统计字符串中小数点的个数
        /// <summary>
        /// 统计字符串中小数点的个数
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public int CountDot(string str)
        {
            int counter = 0;
            // A null string counts as zero dots.
            if (str != null)
            {
                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i] == '.')
                    {
                        counter++;
                    }
                }
            }
            else
            {
                counter = 0;
            }
            return counter;
        }
        #endregion
        #region 字符串是不是只有大写字母和数字
        public bool IsAsc(string str)
        {
            int nums = 0;
            int strLen = str.Length;
            for (int i = 0; i < strLen; ++i)
            {
                // Accepts only codes 48 to 57 and 65 to 90, which are ASCII digits and uppercase
                // letters. An empty string returns true.
                if ((Strings.Asc(str[i]) >= 48 && Strings.Asc(str[i]) <= 57)
                    || (Strings.Asc(str[i]) >= 65 && Strings.Asc(str[i]) <= 90))
                {
                    ++nums;
                }
            }
            if (nums == strLen)
                return true;
            else
                return false;
        }
        #endregion

        #region 判断字符串中是否有小写字母和大写字母
        /// <summary>
        /// 判断字符串中是否有小写字母和大写字母
        /// </summary>
        /// <param name="str"></param>
        /// <returns>含有字母等非法字符返回True，否则返回False</returns>
        public bool IsChar(string str)
        {
            int strLen = str.Length;


            bool hasChar = false;
            for (int i = 0; i < strLen; ++i)
            {
                // Flags any character with a code in 32 to 41, 63 to 91 or 93 to 125, stopping at
                // the first hit. Digits, the characters with codes 42 to 47 and 58 to 62 (such as
                // '*', '+', '/', '<', '=' and '>'), and the backslash do not set the flag.
                if ((Strings.Asc(str[i]) >= 93 && Strings.Asc(str[i]) <= 125)
                    || (Strings.Asc(str[i]) >= 63 && Strings.Asc(str[i]) <= 91)
                    || (Strings.Asc(str[i]) >= 32 && Strings.Asc(str[i]) <= 41))
                {
                    hasChar = true;
                    break;
                }
            }

            return hasChar;
        }
        /// <summary>
        /// 过滤字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string GetNewString(string str)
        {
            string s = string.Empty;
            // Looks only at the first four characters, so str must have at least four. Each of
            // those characters that falls in IsChar's ranges is replaced with '9', and the rest
            // are kept.
            for (int i = 0; i < 4; i++)
            {
                if ((Strings.Asc(str[i]) >= 93 && Strings.Asc(str[i]) <= 125)
                    || (Strings.Asc(str[i]) >= 63 && Strings.Asc(str[i]) <= 91)
                    || (Strings.Asc(str[i]) >= 32 && Strings.Asc(str[i]) <= 41))
                {
                    s += '9';
                    continue;
                }

                s += str[i];
            }
            return s;

        }
        #endregion

        #region   日期格式去掉空格和分隔符
        public string  DateDelete(string strDate)  //strDate为"2015-11-18"
        {
            string  str=strDate;
            // Removes the dash at index 4. The second dash, originally at index 7, has now shifted
            // to index 6 and is removed next, so "YYYY-MM-DD" becomes "YYYYMMDD". Input shorter
            // than 8 characters makes Remove throw.
            string noFirstDash = str.Remove(4, 1);
            return noFirstDash.Remove(6, 1);
        }

        #endregion
    }
}
