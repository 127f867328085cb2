/*
 * Builds the XML text of a filing package by filling a template file with the current company's
 * saved report tables. GetBwData loads the template and folds the user's table selections into a
 * 22-character flag string. It then handles each table number from 8002 to 8020: it reads the
 * saved record for the company, number and period, and copies its rows into forms and grids. A
 * required or selected table with no save makes it throw, and an unselected optional table, plus a
 * few fixed sections, is removed. Grids grow through CloneNode. The static XMLList, set by
 * getXMLlistGL, is the shared state that IFCZ reads.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// SB_PackData_GL 的摘要说明
    /// </summary>
    public class SB_PackData_GL : ISB_PackData
    {

        /// <summary>
        /// 当前页面使用
        /// </summary>
        private static IList<OD_XMLFileInfoEx> _xmlList;
        /// <summary>
        /// 当前页面使用
        /// </summary>
        public static IList<OD_XMLFileInfoEx> XMLList
        {
            // The field is static, so every instance and every later call reads the same list. It
            // stays null until getXMLlistGL or this setter assigns it, and any reader that touches
            // Count before then throws.
            get { return SB_PackData_GL._xmlList; }
            // Assigning stores the reference only. Later changes to the caller's list object are
            // therefore visible through this property, and the new value replaces the old one for
            // all instances at once.
            set { SB_PackData_GL._xmlList = value; }
        }


        /// <summary>
        /// 生成报表数据
        /// </summary>
        /// <param name="inMSY"></param>
        /// <returns></returns>
        public string GetBwData(EnumMonthSeasonYear inMSY)
        {
            // strTotalTime is the period key passed to every GetModel and IfExistsBxxSel call
            // below. The empty start value never survives, because the final else catches every
            // value that is neither month nor season.
            string strTotalTime = string.Empty;

            #region 申报期

            // The period string is used only to look up the saved tables. Monthly and seasonal
            // values follow the same path as yearly ones.
            if (inMSY == EnumMonthSeasonYear.月)
            {
                // A month period uses OD_SB_Date.MonthString. Saved tables and selections are
                // found only if they were stored under this exact string.
                strTotalTime = OD_SB_Date.MonthString;
            }
            else if (inMSY == EnumMonthSeasonYear.季)
            {
                // A season period uses SeasonString the same way. The dates written into the XML
                // still come from YearString, whichever of the three strings is picked here.
                strTotalTime = OD_SB_Date.SeasonString;
            }
            else
            {
                // Every other enum value, the year case included, lands here, so strTotalTime is
                // always set before the lookups run.
                strTotalTime = OD_SB_Date.YearString;
            }

            #endregion

            #region 变量声明
            //公共信息
            Sys_Comp sys_Comp = PublicInfo.Sys_Comp;

            // Every region edits this one document in place, and its InnerXml is the result. A
            // section removed or a row cloned in one region is therefore already in effect for
            // every later region.
            XmlDocument xmlDoc = new XmlDocument();
            // subxmlnode is reassigned to each form or grid just before that part is filled. A
            // write always targets the node fetched most recently, so leaving out a reassignment
            // would send values into the previous section.
            XmlNode subxmlnode = null;
            // The template is read from a fixed folder under the application's start path. Load
            // runs before the try block, so a missing or malformed file throws here without
            // passing through the Log.Error call at the end.
            xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBDz\GL\GLYWWL.xml"));
            // bbd is a 22-character flag string sent in tbbd, one position per report table.
            // Position 0 is 8002, up to position 16 for 8018. 8019 sets position 18 and 8020 sets
            // position 20, so positions 17, 19 and 21 are never set here. The length must stay at
            // 22, or the Replace calls below go out of range.
            string bbd = "0000000000000000000000";
            // The selections are read with OD_SB_Date.YearString even when inMSY selects a month
            // or season period. The table lookups below use strTotalTime instead.
            List<OD_BB_BXXSel> list = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 800, OD_SB_Date.YearString);
            // Each selection record is tested against the table numbers in order. Because the
            // branches are chained with else-if, one record sets at most one flag, and records are
            // handled independently of their order in the list.
            for(int i=0;i<list.Count;i++)
            {
                // Whatever type BDH has, only its ToString text is compared. A value whose text is
                // "8002" matches, and leading zeros or spaces would make it match nothing.
                if (list[i].BDH.ToString() == "8002")
                {
                    // Each branch builds a fresh StringBuilder from the current bbd, so flags set
                    // by earlier records are carried into the new builder.
                    StringBuilder sb =new StringBuilder(bbd);
                    // Replace with startIndex and count 1 flips only that one character. A table
                    // listed twice just sets the same flag again. For example, selecting 8002 and
                    // 8004 gives "101" followed by 19 zeros.
                    sb.Replace("0", "1", 0, 1);
                    // Writing the builder back into bbd is what keeps this flag for the next
                    // iteration and, in the end, for the tbbd cell written in the G000000 section.
                    bbd = sb.ToString();
                }
                else if (list[i].BDH.ToString() == "8003")
                {
                    StringBuilder sb = new StringBuilder(bbd);
                    sb.Replace("0", "1", 1, 1);
                    bbd = sb.ToString();
                }
                else if (list[i].BDH.ToString() == "8004")
                {
                    StringBuilder sb = new StringBuilder(bbd);
                    sb.Replace("0", "1", 2, 1);
                    bbd = sb.ToString();
                }
                else if (list[i].BDH.ToString() == "8005")
                {
                    StringBuilder sb = new StringBuilder(bbd);
                    sb.Replace("0", "1", 3, 1);
                    bbd = sb.ToString();
                }
                else if (list[i].BDH.ToString() == "8006")
                {
                    StringBuilder sb = new StringBuilder(bbd);
                    sb.Replace("0", "1", 4, 1);
                    bbd = sb.ToString();
                }
                else if (list[i].BDH.ToString() == "8007")
                {
                    StringBuilder sb = new StringBuilder(bbd);
                    sb.Replace("0", "1", 5, 1);
                    bbd = sb.ToString();
                }
                else if (list[i].BDH.ToString() == "8008")
                {
                    StringBuilder sb = new StringBuilder(bbd);
                    sb.Replace("0", "1", 6, 1);
                    bbd = sb.ToString();
                }
                else if (list[i].BDH.ToString() == "8009")
                {
                    StringBuilder sb = new StringBuilder(bbd);
                    sb.Replace("0", "1", 7, 1);
                    bbd = sb.ToString();
                }
                else if (list[i].BDH.ToString() == "8010")
                {
                    StringBuilder sb = new StringBuilder(bbd);
                    sb.Replace("0", "1", 8, 1);
                    bbd = sb.ToString();
                }
                else if (list[i].BDH.ToString() == "8011")
                {
                    StringBuilder sb = new StringBuilder(bbd);
                    sb.Replace("0", "1", 9, 1);
                    bbd = sb.ToString();
                }
                else if (list[i].BDH.ToString() == "8012")
                {
                    StringBuilder sb = new StringBuilder(bbd);
                    sb.Replace("0", "1", 10, 1);
                    bbd = sb.ToString();
                }
                else if (list[i].BDH.ToString() == "8013")
                {
                    StringBuilder sb = new StringBuilder(bbd);
                    sb.Replace("0", "1", 11, 1);
                    bbd = sb.ToString();
                }
                else if (list[i].BDH.ToString() == "8014")
                {
                    StringBuilder sb = new StringBuilder(bbd);
                    sb.Replace("0", "1", 12, 1);
                    bbd = sb.ToString();
                }
                else if (list[i].BDH.ToString() == "8015")
                {
                    StringBuilder sb = new StringBuilder(bbd);
                    sb.Replace("0", "1", 13, 1);
                    bbd = sb.ToString();
                }
                else if (list[i].BDH.ToString() == "8016")
                {
                    StringBuilder sb = new StringBuilder(bbd);
                    sb.Replace("0", "1", 14, 1);
                    bbd = sb.ToString();
                }
                else if (list[i].BDH.ToString() == "8017")
                {
                    StringBuilder sb = new StringBuilder(bbd);
                    sb.Replace("0", "1", 15, 1);
                    bbd = sb.ToString();
                }
                else if (list[i].BDH.ToString() == "8018")
                {
                    StringBuilder sb = new StringBuilder(bbd);
                    sb.Replace("0", "1", 16, 1);
                    bbd = sb.ToString();
                }  else if (list[i].BDH.ToString() == "8019")
                {
                    StringBuilder sb = new StringBuilder(bbd);
                    sb.Replace("0", "1", 18, 1);
                    bbd = sb.ToString();
                }   else if (list[i].BDH.ToString() == "8020")
                {
                    StringBuilder sb = new StringBuilder(bbd);
                    sb.Replace("0", "1", 20, 1);
                    bbd = sb.ToString();
                }
                else
                {
                    // A table number outside 8002 to 8020 leaves the flags unchanged.
                    continue;
                }
                           
            }

            // The filing's djxh comes from company settings, not from any saved table. It is set
            // before the try block, so a missing node here is not logged by the catch below.
            XmlNode node = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/SBSBbcTjqtxxVO/djxh");
            // Setting InnerText escapes any markup characters in FxDjxh, so the value is stored as
            // text content and never parsed into child elements.
            node.InnerText = sys_Comp.FxDjxh;

            #endregion

            // Everything in this block, the explicit "not saved" exceptions included, reaches the
            // catch, which logs and rethrows. When any table fails, no XML is returned at all, not
            // even a partial package.
            try
            {
                #region G000000报告企业信息表

                // G000000, G100000 and G101000 are always required. A missing save stops the whole
                // build with this table's message, and the check against the user's selection
                // applies only to the later tables.
                OD_BB_BSY model1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8002, strTotalTime);
                // A null record means nothing was saved for 8002 under strTotalTime. The else
                // branch then throws rather than leaving the template's G000000 section unfilled.
                if (model1 != null)
                {
                    // All four lists use the same BXH filter, so they all come from the one saved
                    // 8002 record. Basic-info rows feed jbxxForm, branch rows feed qybmxxGrid,
                    // manager rows feed qygjglryxxGrid and shareholder rows feed qygdxxGrid.
                    List<OD_GL_G000000_1> g000000BasicInfoRows = BLLInstance.CreateOD_GL_G000000_1().GetModelList("BXH=" + model1.BXH);
                    List<OD_GL_G000000_2> g000000BranchRows = BLLInstance.CreateOD_GL_G000000_2().GetModelList("BXH=" + model1.BXH);
                    List<OD_GL_G000000_3> g000000ManagerRows = BLLInstance.CreateOD_GL_G000000_3().GetModelList("BXH=" + model1.BXH);
                    // The FindAll test compares the type text with "" exactly, so a type made only
                    // of spaces is kept and its first character, a space, is what the type cell
                    // receives.
                    List<OD_GL_G000000_4> g000000ShareholderRows = BLLInstance.CreateOD_GL_G000000_4().GetModelList("BXH=" + model1.BXH).FindAll(r => r.GDLX402.ToString() != "");
                    //股东信息 股东行
                    subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G000000/qygdxxGrid");
                    // With three non-blank shareholder records, the template row takes record 0
                    // and two clones take records 1 and 2, giving a grid of three rows.
                    for (int i = 0; i < g000000ShareholderRows.Count; i++)
                    {
                        // FindAll has already removed blank types, so this test passes for every
                        // index in this loop.
                        if (g000000ShareholderRows[i].GDLX402.ToString() != "")
                        {
                            // Rows are cloned only when i > 0, so the template's own first row
                            // takes record 0. Records with a blank type are dropped when
                            // g000000ShareholderRows is read, so rows stay in step with i.
                            if (i > 0) CloneNode(subxmlnode);

                            //中文名称401
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = g000000ShareholderRows[i].GDMC401.ToString();
                            //类型 402
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = g000000ShareholderRows[i].GDLX402.ToString().Substring(0, 1);
                            //国家 403
                            if (string.IsNullOrEmpty(g000000ShareholderRows[i].GJ403.ToString()))
                            {
                                // The cell is cleared explicitly because a cloned row starts as a
                                // copy of row 0, which was filled on the first pass. Leaving it
                                // unset would repeat row 0's country on this row.
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = "";
                            }
                            else
                            {
                                // Country values are stored as a code, a space, then a name, and
                                // only the part after the first space is sent. A value with no
                                // space makes temp1[1] go out of range and stops the build.
                                string[] temp1 = g000000ShareholderRows[i].GJ403.ToString().Split(' ');
                                // Only the second part of the split is sent, so "A B C" gives "B".
                                // Two spaces in a row make temp1[1] an empty string, which is then
                                // written as is.
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = temp1[1];
                            }
                            //单位纳税人登记注册类型 404
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = g000000ShareholderRows[i].DJZCLX404.ToString().Substring(0, 3);
                            //证件种类 405
                            string ZJZL_DM_405 = "";
                            // These tests are separate ifs rather than else-if, so every name is
                            // checked in turn. String.Equals here is ordinal and case-sensitive,
                            // and a name with extra spaces matches nothing and leaves the code
                            // empty.
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals(""))
                            {
                                // An empty stored name keeps the empty code that ZJZL_DM_405
                                // started with.
                                ZJZL_DM_405 = "";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("单位"))
                            {
                                // The same name-to-code table appears again for the manager grid
                                // and for G101000. A name added to one copy is still sent as an
                                // empty code by the others until it is added there too.
                                ZJZL_DM_405 = "100";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("组织机构代码证"))
                            {
                                ZJZL_DM_405 = "101";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("营业执照"))
                            {
                                ZJZL_DM_405 = "102";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("税务登记证"))
                            {
                                ZJZL_DM_405 = "103";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("其他单位证件"))
                            {
                                ZJZL_DM_405 = "199";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("个人"))
                            {
                                ZJZL_DM_405 = "200";
                            }
                            // Two spellings map to 201, the only code in this table reached by
                            // more than one name.
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("居民身份证") || g000000ShareholderRows[i].ZJZL405.ToString().Equals("身份证"))
                            {
                                ZJZL_DM_405 = "201";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("军官证"))
                            {
                                ZJZL_DM_405 = "202";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("武警警官证"))
                            {
                                ZJZL_DM_405 = "203";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("士兵证"))
                            {
                                ZJZL_DM_405 = "204";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("军队离退休干部证"))
                            {
                                ZJZL_DM_405 = "205";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("残疾人证"))
                            {
                                ZJZL_DM_405 = "206";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("残疾军人证（1-8级）"))
                            {
                                ZJZL_DM_405 = "207";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("外国护照"))
                            {
                                ZJZL_DM_405 = "208";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("港澳居民来往内地通行证"))
                            {
                                ZJZL_DM_405 = "210";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("中华人民共和国往来港澳通行证"))
                            {
                                ZJZL_DM_405 = "212";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("台湾居民来往大陆通行证"))
                            {
                                ZJZL_DM_405 = "213";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("大陆居民往来台湾通行证"))
                            {
                                ZJZL_DM_405 = "214";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("外国人居留证"))
                            {
                                ZJZL_DM_405 = "215";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("外交官证"))
                            {
                                ZJZL_DM_405 = "216";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("使（领事）馆证"))
                            {
                                ZJZL_DM_405 = "217";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("海员证"))
                            {
                                ZJZL_DM_405 = "218";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("香港永久性居民身份证"))
                            {
                                ZJZL_DM_405 = "219";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("台湾身份证"))
                            {
                                ZJZL_DM_405 = "220";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("澳门特别行政区永久性居民身份证"))
                            {
                                ZJZL_DM_405 = "221";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("外国人身份证件"))
                            {
                                ZJZL_DM_405 = "222";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("就业失业登记证"))
                            {
                                ZJZL_DM_405 = "224";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("退休证"))
                            {
                                ZJZL_DM_405 = "225";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("离休证"))
                            {
                                ZJZL_DM_405 = "226";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("中国护照"))
                            {
                                ZJZL_DM_405 = "227";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("城镇退役士兵自谋职业证"))
                            {
                                ZJZL_DM_405 = "228";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("随军家属身份证明"))
                            {
                                ZJZL_DM_405 = "229";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("中国人民解放军军官转业证书"))
                            {
                                ZJZL_DM_405 = "230";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("中国人民解放军义务兵退出现役证"))
                            {
                                ZJZL_DM_405 = "231";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("中国人民解放军士官退出现役证"))
                            {
                                ZJZL_DM_405 = "232";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("外国人永久居留证"))
                            {
                                ZJZL_DM_405 = "233";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("就业创业证"))
                            {
                                ZJZL_DM_405 = "234";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("香港特别行政区护照"))
                            {
                                ZJZL_DM_405 = "235";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("澳门特别行政区护照"))
                            {
                                ZJZL_DM_405 = "236";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("医学出生证明"))
                            {
                                ZJZL_DM_405 = "291";
                            }
                            if (g000000ShareholderRows[i].ZJZL405.ToString().Equals("其他个人证件"))
                            {
                                // A name that matched none of the tests leaves ZJZL_DM_405 empty,
                                // and no error is raised for it.
                                ZJZL_DM_405 = "299";
                            }
                            // Cell 4 always takes the code, never the stored name. An unknown name
                            // therefore produces an empty cell rather than its text.
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = ZJZL_DM_405;
                            //证件号码 406
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = g000000ShareholderRows[i].NSRSBHHSFZH406.ToString();
                            //初次投资日期 407
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = g000000ShareholderRows[i].CGQSRQ407.Value.ToShortDateString();
                            //初次投资比例 408
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = g000000ShareholderRows[i].CGBL408.ToString();
                        }
                    }
                    //关键管理人员 信息  人员行
                    subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G000000/qygjglryxxGrid");
                    // Manager records are read in stored order, and each one written goes to the
                    // grid row with the same index.
                    for (int i = 0; i < g000000ManagerRows.Count; i++)
                    {
                        // Manager rows are written only when an ID number is present.
                        if (g000000ManagerRows[i].SFZJHM305.ToString() != "")
                        {
                            // The clone has to come before the writes, because Item(i) only exists
                            // once the grid holds i + 1 rows. For i = 2, the template row and two
                            // clones must already be present.
                            if (i > 0) CloneNode(subxmlnode);

                            //职务名称 301
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = g000000ManagerRows[i].ZWMC301.ToString();
                            //姓名 302
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = g000000ManagerRows[i].XM302.ToString();
                            //国家或地区代码 303
                            if (string.IsNullOrEmpty(g000000ManagerRows[i].GJ303.ToString()))
                            {
                                // The country is cleared for the same reason as the shareholder
                                // country: a cloned row would otherwise keep row 0's value.
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = "";
                            }
                            else
                            {
                                // This is the same code, space, name split as the shareholder
                                // country. A non-empty value without a space makes temp1[1] throw,
                                // and the build stops with that exception.
                                string[] temp1 = g000000ManagerRows[i].GJ303.ToString().Split(' ');
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = temp1[1];
                            }

                            //身份证件种类 304
                            string ZJZL_DM_404 = "";
                            // This is the same mapping chain as for shareholders, applied to
                            // SFZJMC304.
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals(""))
                            {
                                ZJZL_DM_404 = "";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("单位"))
                            {
                                ZJZL_DM_404 = "100";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("组织机构代码证"))
                            {
                                ZJZL_DM_404 = "101";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("营业执照"))
                            {
                                ZJZL_DM_404 = "102";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("税务登记证"))
                            {
                                ZJZL_DM_404 = "103";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("其他单位证件"))
                            {
                                ZJZL_DM_404 = "199";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("个人"))
                            {
                                ZJZL_DM_404 = "200";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("居民身份证") || g000000ManagerRows[i].SFZJMC304.ToString().Equals("身份证"))
                            {
                                ZJZL_DM_404 = "201";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("军官证"))
                            {
                                ZJZL_DM_404 = "202";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("武警警官证"))
                            {
                                ZJZL_DM_404 = "203";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("士兵证"))
                            {
                                ZJZL_DM_404 = "204";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("军队离退休干部证"))
                            {
                                ZJZL_DM_404 = "205";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("残疾人证"))
                            {
                                ZJZL_DM_404 = "206";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("残疾军人证（1-8级）"))
                            {
                                ZJZL_DM_404 = "207";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("外国护照"))
                            {
                                ZJZL_DM_404 = "208";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("港澳居民来往内地通行证"))
                            {
                                ZJZL_DM_404 = "210";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("中华人民共和国往来港澳通行证"))
                            {
                                ZJZL_DM_404 = "212";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("台湾居民来往大陆通行证"))
                            {
                                ZJZL_DM_404 = "213";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("大陆居民往来台湾通行证"))
                            {
                                ZJZL_DM_404 = "214";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("外国人居留证"))
                            {
                                ZJZL_DM_404 = "215";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("外交官证"))
                            {
                                ZJZL_DM_404 = "216";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("使（领事）馆证"))
                            {
                                ZJZL_DM_404 = "217";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("海员证"))
                            {
                                ZJZL_DM_404 = "218";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("香港永久性居民身份证"))
                            {
                                ZJZL_DM_404 = "219";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("台湾身份证"))
                            {
                                ZJZL_DM_404 = "220";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("澳门特别行政区永久性居民身份证"))
                            {
                                ZJZL_DM_404 = "221";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("外国人身份证件"))
                            {
                                ZJZL_DM_404 = "222";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("就业失业登记证"))
                            {
                                ZJZL_DM_404 = "224";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("退休证"))
                            {
                                ZJZL_DM_404 = "225";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("离休证"))
                            {
                                ZJZL_DM_404 = "226";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("中国护照"))
                            {
                                ZJZL_DM_404 = "227";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("城镇退役士兵自谋职业证"))
                            {
                                ZJZL_DM_404 = "228";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("随军家属身份证明"))
                            {
                                ZJZL_DM_404 = "229";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("中国人民解放军军官转业证书"))
                            {
                                ZJZL_DM_404 = "230";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("中国人民解放军义务兵退出现役证"))
                            {
                                ZJZL_DM_404 = "231";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("中国人民解放军士官退出现役证"))
                            {
                                ZJZL_DM_404 = "232";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("外国人永久居留证"))
                            {
                                ZJZL_DM_404 = "233";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("就业创业证"))
                            {
                                ZJZL_DM_404 = "234";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("香港特别行政区护照"))
                            {
                                ZJZL_DM_404 = "235";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("澳门特别行政区护照"))
                            {
                                ZJZL_DM_404 = "236";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("医学出生证明"))
                            {
                                ZJZL_DM_404 = "291";
                            }
                            if (g000000ManagerRows[i].SFZJMC304.ToString().Equals("其他个人证件"))
                            {
                                ZJZL_DM_404 = "299";
                            }
                            // The code goes into cell 3 of the manager row, one position earlier
                            // than in the shareholder row. Moving it would shift every later cell
                            // of this grid.
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = ZJZL_DM_404;
                            //身份证件号码 305
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = g000000ManagerRows[i].SFZJHM305.ToString();
                            //任职起始日期 306
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = g000000ManagerRows[i].RZQSRQ306.Value.ToShortDateString();
                            //任职截止日期 307
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = g000000ManagerRows[i].RZJZRQ307.Value.ToShortDateString();
                            //任免方名称 308
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = g000000ManagerRows[i].WRFMC308.ToString();
                        }
                    }
                    //企业拥有主要机构 、场所信息  XX企业信息行
                    subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G000000/qybmxxGrid");
                    // Branch records are written in stored order into qybmxxGrid, one template or
                    // cloned row per record that passes the test.
                    for (int i = 0; i < g000000BranchRows.Count; i++)
                    {
                        // Branch rows are written only when the address or scope text is set.
                        if (g000000BranchRows[i].BMLXDZJYWFW202.ToString() != "")
                        {
                            // Cloning before the writes makes Item(i) exist. As in the other
                            // grids, the clone copies row 0 as already filled.
                            if (i > 0) CloneNode(subxmlnode);
                            //企业机构名称 201
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = g000000BranchRows[i].BMMC201.ToString();
                            //地址或经营范围 202
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = g000000BranchRows[i].BMLXDZJYWFW202.ToString();
                            //员工数量 203
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = g000000BranchRows[i].YGSL203.ToString();
                            //所有权关系 204
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = g000000BranchRows[i].SYJBMMC204.ToString();
                        }
                    }
                    //受理信息

                    subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G000000/slxxForm");
                    // Cell 0 always gets this fixed label text, never a value from settings or
                    // saved rows.
                    subxmlnode.ChildNodes.Item(0).InnerText = "受理人";
                    // Cell 1 comes from company settings, so every filing of this company carries
                    // the same value.
                    subxmlnode.ChildNodes.Item(1).InnerText = sys_Comp.OD_SB_JBRZYZJ;
                    // The acceptance dates are the time the package is built, not the report
                    // period.
                    subxmlnode.ChildNodes.Item(2).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                    // This fixed literal is written unchanged on every build.
                    subxmlnode.ChildNodes.Item(3).InnerText = "12301030000";
                    subxmlnode.ChildNodes.Item(4).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                    // Cell 5 takes ZGSWRY_DM from company settings, converted to text.
                    subxmlnode.ChildNodes.Item(5).InnerText = sys_Comp.ZGSWRY_DM.ToString();

                    //纳税人信息

                    subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G000000/nsrxxForm");

                    // The id and name here come from company settings, not from the saved 8002
                    // rows. They can therefore differ from NSRSBH102 and NSRMC101, which go into
                    // jbxxForm below.
                    subxmlnode.ChildNodes.Item(0).InnerText = sys_Comp.NSRSBH;
                    subxmlnode.ChildNodes.Item(1).InnerText = sys_Comp.NSRMC;
                    //开始年月
                    subxmlnode.ChildNodes.Item(2).InnerText = OD_SB_Date.YearString + "-01-01";
                    //结束年月
                    subxmlnode.ChildNodes.Item(3).InnerText = OD_SB_Date.YearEndString;
                    //法人 法人负责人
                    subxmlnode.ChildNodes.Item(4).InnerText = sys_Comp.FxFddbrhfzrhyzxm;
                    //主管税务机关
                    subxmlnode.ChildNodes.Item(5).InnerText = sys_Comp.FxZgswjMc;
                    // Cells 6 and 7 both hold the build date in yyyy-MM-dd form, like the dates in
                    // the acceptance form above.
                    subxmlnode.ChildNodes.Item(6).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                    subxmlnode.ChildNodes.Item(7).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                    // Cell 8 gets a fixed literal that depends on neither the period nor the
                    // company.
                    subxmlnode.ChildNodes.Item(8).InnerText = "11";

                    //报告企业信息表 基本信息
                    subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G000000/jbxxForm");

                    // jbxxForm is a single form, not a grid, so each record overwrites the last
                    // and only the final record of g000000BasicInfoRows remains.
                    for (int i = 0; i < g000000BasicInfoRows.Count; i++)
                    {
                        // jbxxForm cells are addressed by fixed positions, so the template's child
                        // order must match these indexes. XmlNodeList.Item returns null for an
                        // index past the end, and assigning InnerText to it would then throw.
                        subxmlnode.ChildNodes.Item(0).InnerText = g000000BasicInfoRows[i].NSRMC101.ToString();//纳税人名称
                        // temp1 is shared by the registered and business address country fields,
                        // and each use reassigns it before reading.
                        string[] temp1;
                        //注册地 国家 
                        if (string.IsNullOrEmpty(g000000BasicInfoRows[i].ZCDZ103GJ))
                        {
                            // Cleared explicitly so that any text the template holds in this cell
                            // is not sent.
                            subxmlnode.ChildNodes.Item(1).InnerText = "";
                        }
                        else
                        {
                            // Same code, space, name split as in the grids. The part after the
                            // first space becomes the registered country.
                            temp1 = g000000BasicInfoRows[i].ZCDZ103GJ.Split(' ');
                            subxmlnode.ChildNodes.Item(1).InnerText = temp1[1];//注册地国家
                        }
                        //注册地省份
                        if (!string.IsNullOrEmpty(g000000BasicInfoRows[i].ZCDZ103SF))
                        {
                            // The province and city cells take the first six characters of the
                            // stored value. A shorter value throws.
                            subxmlnode.ChildNodes.Item(2).InnerText = g000000BasicInfoRows[i].ZCDZ103SF.Substring(0, 6).ToString();
                        }
                        else
                        {
                            // With no province stored, the cell is emptied rather than left with
                            // template text.
                            subxmlnode.ChildNodes.Item(2).InnerText = "";
                        }
                        //注册地级市
                        if (!string.IsNullOrEmpty(g000000BasicInfoRows[i].ZCDZ103DJS))
                        {
                            // A city value of eight characters sends its first six and drops the
                            // rest. A non-empty value shorter than six characters throws.
                            subxmlnode.ChildNodes.Item(3).InnerText = g000000BasicInfoRows[i].ZCDZ103DJS.Substring(0, 6).ToString();
                        }
                        else
                        {
                            subxmlnode.ChildNodes.Item(3).InnerText = "";
                        }

                        //纳税人识别号
                        subxmlnode.ChildNodes.Item(4).InnerText = g000000BasicInfoRows[i].NSRSBH102.ToString();
                        //经营地址 国家
                        if (string.IsNullOrEmpty(g000000BasicInfoRows[i].JYDZ104GJ.ToString()))
                        {
                            // An empty business-address country clears cell 5.
                            subxmlnode.ChildNodes.Item(5).InnerText = "";
                        }
                        else
                        {
                            // The business-address country uses the same split, and temp1[1] again
                            // needs at least one space in the value.
                            temp1 = g000000BasicInfoRows[i].JYDZ104GJ.ToString().Split(' ');
                            subxmlnode.ChildNodes.Item(5).InnerText = temp1[1];
                        }

                        //经营地址 省份
                        if (!string.IsNullOrEmpty(g000000BasicInfoRows[i].JYDZ104SF))
                        {
                            // The business-address province follows the same six-character rule as
                            // the registered province.
                            subxmlnode.ChildNodes.Item(6).InnerText = g000000BasicInfoRows[i].JYDZ104SF.ToString().Substring(0, 6).ToString();
                        }
                        else
                        {
                            subxmlnode.ChildNodes.Item(6).InnerText = "";
                        }
                        if (!string.IsNullOrEmpty(g000000BasicInfoRows[i].JYDZ104DJS))
                        {
                            // The business-address city follows the same six-character rule,
                            // written into cell 7.
                            subxmlnode.ChildNodes.Item(7).InnerText = g000000BasicInfoRows[i].JYDZ104DJS.ToString().Substring(0, 6).ToString();
                        }
                        else
                        {
                            subxmlnode.ChildNodes.Item(7).InnerText = "";
                        }
                        //经营范围
                        subxmlnode.ChildNodes.Item(8).InnerText = g000000BasicInfoRows[i].JYFW105.ToString();
                        //最终所属国家或地区
                        subxmlnode.ChildNodes.Item(9).InnerText = g000000BasicInfoRows[i].ZGGSJG106.ToString();
                        //注册资本 币种
                        if (string.IsNullOrEmpty(g000000BasicInfoRows[i].ZCZB108BZ.ToString()))
                        {
                            // An empty registered-capital currency clears cell 10.
                            subxmlnode.ChildNodes.Item(10).InnerText = "";
                        }
                        else
                        {
                            // A fresh temp array is declared in each currency block, and only its
                            // second part is used.
                            string[] temp = g000000BasicInfoRows[i].ZCZB108BZ.ToString().Split(' ');

                            subxmlnode.ChildNodes.Item(10).InnerText = temp[1];
                        }
                        // The amount is written with its default ToString, without rounding or a
                        // fixed number format.
                        subxmlnode.ChildNodes.Item(11).InnerText = g000000BasicInfoRows[i].ZCZB108JE.ToString();
                        //单位纳税人登记注册类型
                        if (!string.IsNullOrEmpty(g000000BasicInfoRows[i].DJZCLX110.Trim()))
                        {
                            // Only the first three characters are sent, so "ABCD" becomes "ABC". A
                            // non-empty value shorter than three characters throws.
                            subxmlnode.ChildNodes.Item(12).InnerText = g000000BasicInfoRows[i].DJZCLX110.ToString().Substring(0, 3);
                        }
                        else
                        {
                            subxmlnode.ChildNodes.Item(12).InnerText = "";
                        }
                        //最终对其进行控股的单位和个人
                        if (!string.IsNullOrEmpty(g000000BasicInfoRows[i].ZGDSJG107.Trim()))
                        {
                            // The controlling-party text is sent whole, with no split or cut.
                            subxmlnode.ChildNodes.Item(13).InnerText = g000000BasicInfoRows[i].ZGDSJG107.ToString();
                        }
                        else
                        {
                            subxmlnode.ChildNodes.Item(13).InnerText = "";
                        }
                        //投资总额 币种
                        if (string.IsNullOrEmpty(g000000BasicInfoRows[i].TZZE109BZ.ToString()))
                        {
                            subxmlnode.ChildNodes.Item(14).InnerText = "";
                        }
                        else
                        {
                            string[] temp = g000000BasicInfoRows[i].TZZE109BZ.ToString().Split(' ');

                            // The investment-total currency uses the same second-part rule as the
                            // registered-capital currency.
                            subxmlnode.ChildNodes.Item(14).InnerText = temp[1];
                        }

                        // The investment amount is written with its default ToString, like the
                        // capital amount in cell 11.
                        subxmlnode.ChildNodes.Item(15).InnerText = g000000BasicInfoRows[i].TZZE109JE.ToString();
                        //所属行业
                        if (string.IsNullOrEmpty(g000000BasicInfoRows[i].SSHY111.ToString()))
                        {
                            subxmlnode.ChildNodes.Item(16).InnerText = "";
                        }
                        else
                        {
                            string[] temp = g000000BasicInfoRows[i].SSHY111.Split(' ');
                            // For the industry, everything after the first space is sent trimmed,
                            // not just the next word. This keeps names that contain spaces whole.
                            // The split into temp is not used.
                            string hydm = g000000BasicInfoRows[i].SSHY111.Substring(g000000BasicInfoRows[i].SSHY111.IndexOf(" ")).Trim();
                            // For "X Y Z", Substring gives " Y Z" and Trim gives "Y Z". A value
                            // with no space makes IndexOf return -1, and Substring(-1) throws.
                            subxmlnode.ChildNodes.Item(16).InnerText = hydm;
                        }

                        //法定代表人或负责人是否为非中国居民 112
                        string DLFR = "";
                        // The stored flag uses 0 for yes and 1 for no, and the filing uses 1 for
                        // yes and 0 for no. Any other stored value is sent as 0.
                        if (g000000BasicInfoRows[i].DLFR112.ToString() == "0")
                        {
                            // A stored "0" becomes "1", the reverse of the stored encoding.
                            subxmlnode.ChildNodes.Item(17).InnerText = "1";
                        }
                        else if (g000000BasicInfoRows[i].DLFR112.ToString() == "1")
                        {
                            subxmlnode.ChildNodes.Item(17).InnerText = "0";
                        }
                        else
                        {
                            subxmlnode.ChildNodes.Item(17).InnerText = "0";
                        }
                        //法定代表人或负责人姓名 113
                        subxmlnode.ChildNodes.Item(18).InnerText = g000000BasicInfoRows[i].FDDBR113.ToString();
                        //法定代表人或负责人身份证件是否为非中国居民 114
                        if (g000000BasicInfoRows[i].DLHS114.ToString() == "0")
                        {
                            // Cell 19 uses the same inversion as cell 17: "0" becomes "1", and "1"
                            // or anything else becomes "0".
                            subxmlnode.ChildNodes.Item(19).InnerText = "1";
                        }
                        else if (g000000BasicInfoRows[i].DLHS114.ToString() == "1")
                        {
                            subxmlnode.ChildNodes.Item(19).InnerText = "0";
                        }
                        else
                        {
                            subxmlnode.ChildNodes.Item(19).InnerText = "0";
                        }
                        //实益拥有人 115
                        string SYDKJZZStr = g000000BasicInfoRows[i].SYDKJZZ115.ToString();
                        // SYDKJZZ115 is a comma list of at least eight fields. Index 0 is the
                        // beneficial owner's name, with -1 meaning none, and index 3 is the
                        // controller's name. The other indexes are flags where 0 means yes and -1
                        // means no. Fewer than eight fields throws IndexOutOfRange.
                        string[] SYDKJZZ_IS = SYDKJZZStr.Split(',');
                        // Index 0 holds -1 when there is no name, in which case the cell is
                        // cleared. Any other text is sent as the name unchanged.
                        if (SYDKJZZ_IS[0].ToString() == "-1")
                        {
                            subxmlnode.ChildNodes.Item(20).InnerText = "";
                        }
                        else
                        {
                            subxmlnode.ChildNodes.Item(20).InnerText = SYDKJZZ_IS[0].ToString();
                        }
                        // For this field only "no" and unknown values are both sent as empty, not
                        // as "N".
                        if (SYDKJZZ_IS[1].ToString() == "0")
                        {
                            // A stored "0" becomes "Y".
                            subxmlnode.ChildNodes.Item(21).InnerText = "Y";
                        }
                        else if (SYDKJZZ_IS[1].ToString() == "-1")
                        {
                            subxmlnode.ChildNodes.Item(21).InnerText = "";
                        }
                        else
                        {
                            subxmlnode.ChildNodes.Item(21).InnerText = "";
                        }

                        //是否持股0至7.99%的所有人重复归属该实益拥有人	是/否

                        if (SYDKJZZ_IS[2].ToString() == "0")
                        {
                            // Here "0" gives "Y", and both -1 and any other value give "N".
                            subxmlnode.ChildNodes.Item(22).InnerText = "Y";
                        }
                        else if (SYDKJZZ_IS[2].ToString() == "-1")
                        {
                            subxmlnode.ChildNodes.Item(22).InnerText = "N";
                        }
                        else
                        {
                            subxmlnode.ChildNodes.Item(22).InnerText = "N";
                        }
                        //实际控制人姓名 116
                        if (SYDKJZZ_IS[3].ToString() == "-1")
                        {
                            // Index 3 follows the same -1 rule as index 0: -1 clears the cell, and
                            // any other text is the name.
                            subxmlnode.ChildNodes.Item(23).InnerText = "";
                        }
                        else
                        {
                            subxmlnode.ChildNodes.Item(23).InnerText = SYDKJZZ_IS[3].ToString();
                        }
                        //是否持股8%至15%的所有人重复归属该实际控制人	是/否
                        if (SYDKJZZ_IS[4].ToString() == "0")
                        {
                            // Each list index k goes to cell 20 + k, so index 4 lands in cell 24.
                            // Adding a field to the stored list would shift this mapping.
                            subxmlnode.ChildNodes.Item(24).InnerText = "Y";
                        }
                        else if (SYDKJZZ_IS[4].ToString() == "-1")
                        {
                            subxmlnode.ChildNodes.Item(24).InnerText = "N";
                        }
                        else
                        {
                            subxmlnode.ChildNodes.Item(24).InnerText = "N";
                        }
                        //是否持股0至7.99%的所有人重复归属该实际控制人	是/否	

                        if (SYDKJZZ_IS[5].ToString() == "0")
                        {
                            // Index 5 goes to cell 25 with the same Y/N rule.
                            subxmlnode.ChildNodes.Item(25).InnerText = "Y";
                        }
                        else if (SYDKJZZ_IS[5].ToString() == "-1")
                        {
                            subxmlnode.ChildNodes.Item(25).InnerText = "N";
                        }
                        else
                        {
                            subxmlnode.ChildNodes.Item(25).InnerText = "N";
                        }
                        //是否为上市企业	是/否  
                        if (SYDKJZZ_IS[6].ToString() == "0")
                        {
                            // Index 6 goes to cell 26 with the same Y/N rule.
                            subxmlnode.ChildNodes.Item(26).InnerText = "Y";
                        }
                        else if (SYDKJZZ_IS[6].ToString() == "-1")
                        {
                            subxmlnode.ChildNodes.Item(26).InnerText = "N";
                        }
                        else
                        {
                            subxmlnode.ChildNodes.Item(26).InnerText = "N";
                        }
                        //是否为政府机构	是/否	

                        if (SYDKJZZ_IS[7].ToString() == "0")
                        {
                            // Index 7, the last one read, goes to cell 27. This is why the stored
                            // list needs at least eight fields.
                            subxmlnode.ChildNodes.Item(27).InnerText = "Y";
                        }
                        else if (SYDKJZZ_IS[7].ToString() == "-1")
                        {
                            subxmlnode.ChildNodes.Item(27).InnerText = "N";
                        }
                        else
                        {
                            subxmlnode.ChildNodes.Item(27).InnerText = "N";
                        }
                        //附状态码：0表示true,-1表示false
                        //是否为上市公司 117
                        if (g000000BasicInfoRows[i].SSGS116.ToString() == "0")
                        {
                            // SSGS116 is a separate field, not part of the comma list. It uses the
                            // 0/1 inversion, so a stored "0" sends "1".
                            subxmlnode.ChildNodes.Item(28).InnerText = "1";
                        }
                        else if (g000000BasicInfoRows[i].SSGS116.ToString() == "1")
                        {
                            subxmlnode.ChildNodes.Item(28).InnerText = "0";
                        }
                        else
                        {
                            subxmlnode.ChildNodes.Item(28).InnerText = "0";
                        }
                        //股票代码 118
                        subxmlnode.ChildNodes.Item(29).InnerText = g000000BasicInfoRows[i].SSGPDM117.ToString();
                        //股票市场 119
                        subxmlnode.ChildNodes.Item(30).InnerText = g000000BasicInfoRows[i].SSJYS118.ToString();
                        //记账本位币 120
                        if (string.IsNullOrEmpty(g000000BasicInfoRows[i].JZBWB119))
                        {
                            // An empty bookkeeping currency clears cell 31.
                            subxmlnode.ChildNodes.Item(31).InnerText = "";
                        }
                        else
                        {
                            string[] temp = g000000BasicInfoRows[i].JZBWB119.Split(' ');

                            // Only the part after the first space is sent, so the value must
                            // contain a space.
                            subxmlnode.ChildNodes.Item(31).InnerText = temp[1];
                        }
                        //是否为企业集团最终控股企业 121
                        if (g000000BasicInfoRows[i].QYJTZZKGQY120.ToString() == "0")
                        {
                            // The group-holding flag is inverted into cell 32 in the same way as
                            // SSGS116.
                            subxmlnode.ChildNodes.Item(32).InnerText = "1";
                        }
                        else if (g000000BasicInfoRows[i].QYJTZZKGQY120.ToString() == "1")
                        {
                            subxmlnode.ChildNodes.Item(32).InnerText = "0";
                        }
                        else
                        {
                            subxmlnode.ChildNodes.Item(32).InnerText = "0";
                        }
                        //企业集团名称 122
                        subxmlnode.ChildNodes.Item(33).InnerText = g000000BasicInfoRows[i].QYJTZZKGQYMC121.ToString();
                        //企业集团所在国家 123
                        if (string.IsNullOrEmpty(g000000BasicInfoRows[i].QYJTZZKGQYSZGJ122))
                        {
                            // An empty group country clears cell 34.
                            subxmlnode.ChildNodes.Item(34).InnerText = "";
                        }
                        else
                        {
                            string[] temp = g000000BasicInfoRows[i].QYJTZZKGQYSZGJ122.Split(' ');

                            // The group country uses the second part of the split, like the other
                            // country fields.
                            subxmlnode.ChildNodes.Item(34).InnerText = temp[1];
                        }
                        //报告企业是否为报告期内境外关联交易所涉各方中的特定境外控股企业 124
                        if (g000000BasicInfoRows[i].BZDWGBBGDBSQY123.ToString() == "0")
                        {
                            // The flag is inverted into cell 35: "0" gives "1", and everything
                            // else gives "0".
                            subxmlnode.ChildNodes.Item(35).InnerText = "1";
                        }
                        else if (g000000BasicInfoRows[i].BZDWGBBGDBSQY123.ToString() == "1")
                        {
                            subxmlnode.ChildNodes.Item(35).InnerText = "0";
                        }
                        else
                        {
                            subxmlnode.ChildNodes.Item(35).InnerText = "0";
                        }
                        //若是特定境外控股企业，是本年度的第几个年度报告 125
                        if (g000000BasicInfoRows[i].BNDZBTQZL124.ToString() == "0")
                        {
                            // Values 0 to 3 are copied through unchanged, and anything else, empty
                            // included, sends "0". For example, "2" sends "2" and "5" sends "0".
                            subxmlnode.ChildNodes.Item(36).InnerText = "0";
                        }
                        else if (g000000BasicInfoRows[i].BNDZBTQZL124.ToString() == "1")
                        {
                            subxmlnode.ChildNodes.Item(36).InnerText = "1";
                        }
                        else if (g000000BasicInfoRows[i].BNDZBTQZL124.ToString() == "2")
                        {
                            subxmlnode.ChildNodes.Item(36).InnerText = "2";
                        }
                        else if (g000000BasicInfoRows[i].BNDZBTQZL124.ToString() == "3")
                        {
                            subxmlnode.ChildNodes.Item(36).InnerText = "3";
                        }
                        else
                        {
                            subxmlnode.ChildNodes.Item(36).InnerText = "0";
                        }
                        //报告企业是否存在架构性、暂时性差异 126
                        if (g000000BasicInfoRows[i].ZXYYDJAP125.ToString() == "0")
                        {
                            // The flag is inverted into cell 37 in the same way.
                            subxmlnode.ChildNodes.Item(37).InnerText = "1";
                        }
                        else if (g000000BasicInfoRows[i].ZXYYDJAP125.ToString() == "1")
                        {
                            subxmlnode.ChildNodes.Item(37).InnerText = "0";
                        }
                        else
                        {
                            subxmlnode.ChildNodes.Item(37).InnerText = "0";
                        }
                        //报告企业是否进行成本分摊协议谈签或执行 127
                        if (g000000BasicInfoRows[i].QDHZZXCBFTXY126.ToString() == "0")
                        {
                            // Cell 38, the last one this form writes, uses the same inversion.
                            subxmlnode.ChildNodes.Item(38).InnerText = "1";
                        }
                        else if (g000000BasicInfoRows[i].QDHZZXCBFTXY126.ToString() == "1")
                        {
                            subxmlnode.ChildNodes.Item(38).InnerText = "0";
                        }
                        else
                        {
                            subxmlnode.ChildNodes.Item(38).InnerText = "0";
                        }
                    }
                    //填报表单
                    subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G000000/tbbd");
                    // tbbd is written only inside the G000000 branch, after all selections have
                    // been folded into bbd above.
                    subxmlnode.InnerText = bbd;
                }
                else
                {
                    // The message names the missing table. The catch below logs it and rethrows,
                    // so this text reaches the caller.
                    throw new Exception("你有选择要申报的报表没有保存！\r\nG000000 报告企业信息表！");
                }
                
                #endregion 

                #region 关联交易往来汇总表8003

                // 8003 is fetched without an IfExistsBxxSel check, so a saved record is required
                // whether or not the user selected it.
                OD_BB_BSY model2 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8003, strTotalTime);
                if (model2 != null)
                {
                    // Transaction rows drive gljyxxGrid. The other three lists feed only the
                    // single qtglxxForm, which reads their first rows.
                    List<OD_GL_G100000_1> g100000TransactionRows = BLLInstance.CreateOD_GL_G100000_1().GetModelList("BXH=" + model2.BXH);
                    List<OD_GL_G100000_2> g100000InvestmentRows = BLLInstance.CreateOD_GL_G100000_2().GetModelList("BXH=" + model2.BXH);
                    List<OD_GL_G100000_3> g100000CostSharingRows = BLLInstance.CreateOD_GL_G100000_3().GetModelList("BXH=" + model2.BXH);
                    List<OD_GL_G100000_4> g100000DocumentationRows = BLLInstance.CreateOD_GL_G100000_4().GetModelList("BXH=" + model2.BXH);
                    //其他信息
                    subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G100000/qtglxxForm");
                    // Only the first row of each list is used. An empty list throws, so a saved
                    // G100000 must have at least one row in g100000InvestmentRows,
                    // g100000CostSharingRows and g100000DocumentationRows.
                    subxmlnode.ChildNodes.Item(0).InnerText = g100000InvestmentRows[0].NDPJGLZQTZJE201.ToString();
                    // Cells 0 to 2 all come from the same first investment row.
                    subxmlnode.ChildNodes.Item(1).InnerText = g100000InvestmentRows[0].NDPJQYTZJE202.ToString();
                    //直接持股比例
                    subxmlnode.ChildNodes.Item(2).InnerText = g100000InvestmentRows[0].ZZBL203.ToString();

                    //是否谈签或执行成本分摊协议
                    if (g100000CostSharingRows[0].QDHZZXCBFTXY301.ToString() == "0")
                    {
                        // The cost-sharing flag is inverted into cell 3: "0" gives "1", and "1" or
                        // anything else gives "0".
                        subxmlnode.ChildNodes.Item(3).InnerText = "1";
                    }
                    else if (g100000CostSharingRows[0].QDHZZXCBFTXY301.ToString() == "1")
                    {
                        subxmlnode.ChildNodes.Item(3).InnerText = "0";
                    }
                    else
                    {
                        subxmlnode.ChildNodes.Item(3).InnerText = "0";
                    }

                    //当年实际发生的成本分摊协议项目涉及的成本额
                    subxmlnode.ChildNodes.Item(4).InnerText = g100000CostSharingRows[0].BNDSJFTCBJE302.ToString();
                    //当年进入资产负债表的主要成本分摊贷项金额
                    subxmlnode.ChildNodes.Item(5).InnerText = g100000CostSharingRows[0].BNDJRZFJE303.ToString();
                    //当年成本分摊协议产出均分额
                    subxmlnode.ChildNodes.Item(6).InnerText = g100000CostSharingRows[0].BNDTCBCJE304.ToString();
                    //本年度准备同期资料类别
                    if (g100000DocumentationRows[0].BNDZBTQZL400.ToString() == "0")
                    {
                        // This is the same copy-through of 0 to 3 as BNDZBTQZL124. Any other value
                        // sends "0".
                        subxmlnode.ChildNodes.Item(7).InnerText = "0";
                    }
                    else if (g100000DocumentationRows[0].BNDZBTQZL400.ToString() == "1")
                    {
                        subxmlnode.ChildNodes.Item(7).InnerText = "1";
                    }
                    else if (g100000DocumentationRows[0].BNDZBTQZL400.ToString() == "2")
                    {
                        subxmlnode.ChildNodes.Item(7).InnerText = "2";
                    }
                    else if (g100000DocumentationRows[0].BNDZBTQZL400.ToString() == "3")
                    {
                        subxmlnode.ChildNodes.Item(7).InnerText = "3";
                    }
                    else
                    {
                        subxmlnode.ChildNodes.Item(7).InnerText = "0";
                    }
                    //关联交易往来信息
                    subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G100000/gljyxxGrid");
                    // Rows are written in stored order, and each record gets one row.
                    for (int i = 0; i < g100000TransactionRows.Count; i++)
                    {

                        // This grid has no skip test, so the row count always equals
                        // g100000TransactionRows.Count. An empty list leaves the template's single
                        // row as it was.
                        if (i > 0) CloneNode(subxmlnode);
                        //序号
                        subxmlnode.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                        // Both numbering cells get the same 1-based value. For example, the third
                        // record shows "3" and "3".
                        subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = (i + 1).ToString();

                        //境外关联交易金额
                        subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = g100000TransactionRows[i].JWGLJYJE.ToString();
                        //境内关联交易金额
                        subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = g100000TransactionRows[i].JNGLJYJE.ToString();
                        //关联交易合计
                        subxmlnode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = g100000TransactionRows[i].GLJYHJ.ToString();
                        //交易总金额
                        subxmlnode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = g100000TransactionRows[i].JYZJE.ToString();

                    }

                }
                else
                {
                    // The message names G100000, and the catch rethrows it to the caller.
                    throw new Exception("你有选择要申报的报表没有保存！\r\nG100000 中华人民共和国企业年度关联业务往来汇总表！");
                }

                #endregion 

                #region  关联关系表8004

                // 8004 is required like 8002 and 8003, with no selection check.
                OD_BB_BSY model3 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8004, strTotalTime);

                if (model3 != null)
                {
                    // All relation rows for the saved record are used, with no filter.
                    List<OD_GL_G101000> g101000Rows = BLLInstance.CreateOD_GL_G101000().GetModelList("BXH=" + model3.BXH);
                    subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G101000/glgxbGrid");
                    // There is no skip test, so grid rows match records one to one.
                    for (int i = 0; i < g101000Rows.Count; i++)
                    {
                        // The clone runs before the writes, so row i exists when it is addressed.
                        if (i > 0) CloneNode(subxmlnode);
                        //关联方名称
                        if (!string.IsNullOrEmpty(g101000Rows[i].GLFMC.Trim()) && g101000Rows[i].GLFMC != null)
                        {
                            // An empty name leaves the cell untouched, so on a cloned row row 0's
                            // name stays.
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = g101000Rows[i].GLFMC.ToString();
                        }


                        //关联方类型
                        if (!string.IsNullOrEmpty(g101000Rows[i].GLFLX.Trim()) && g101000Rows[i].GLFLX != null)
                        {
                            // Only the first character of the type is sent, for example "A" from
                            // "Abc".
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = g101000Rows[i].GLFLX.Substring(0, 1).ToString();
                        }

                        //国家
                        if (!string.IsNullOrEmpty(g101000Rows[i].GJ.Trim()) && g101000Rows[i].GJ != null)
                        {
                            // For "A B", number is 1 and the cell gets "B".
                            int number = g101000Rows[i].GJ.ToString().IndexOf(" ");
                            // Here everything after the first space is taken with Substring rather
                            // than Split. With no space, number is -1 and the whole trimmed value
                            // is sent.
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = g101000Rows[i].GJ.ToString().TrimEnd().Substring(number + 1);
                        }
                        //证件种类
                        string ZJZL_DM_405 = "";
                        // G101000 uses the same name-to-code chain, applied to ZJZL.
                        if (g101000Rows[i].ZJZL.ToString().Equals(""))
                        {
                            ZJZL_DM_405 = "";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("单位"))
                        {
                            ZJZL_DM_405 = "100";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("组织机构代码证"))
                        {
                            ZJZL_DM_405 = "101";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("营业执照"))
                        {
                            ZJZL_DM_405 = "102";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("税务登记证"))
                        {
                            ZJZL_DM_405 = "103";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("其他单位证件"))
                        {
                            ZJZL_DM_405 = "199";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("个人"))
                        {
                            ZJZL_DM_405 = "200";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("居民身份证") || g101000Rows[i].ZJZL.ToString().Equals("身份证"))
                        {
                            ZJZL_DM_405 = "201";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("军官证"))
                        {
                            ZJZL_DM_405 = "202";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("武警警官证"))
                        {
                            ZJZL_DM_405 = "203";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("士兵证"))
                        {
                            ZJZL_DM_405 = "204";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("军队离退休干部证"))
                        {
                            ZJZL_DM_405 = "205";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("残疾人证"))
                        {
                            ZJZL_DM_405 = "206";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("残疾军人证（1-8级）"))
                        {
                            ZJZL_DM_405 = "207";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("外国护照"))
                        {
                            ZJZL_DM_405 = "208";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("港澳居民来往内地通行证"))
                        {
                            ZJZL_DM_405 = "210";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("中华人民共和国往来港澳通行证"))
                        {
                            ZJZL_DM_405 = "212";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("台湾居民来往大陆通行证"))
                        {
                            ZJZL_DM_405 = "213";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("大陆居民往来台湾通行证"))
                        {
                            ZJZL_DM_405 = "214";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("外国人居留证"))
                        {
                            ZJZL_DM_405 = "215";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("外交官证"))
                        {
                            ZJZL_DM_405 = "216";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("使（领事）馆证"))
                        {
                            ZJZL_DM_405 = "217";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("海员证"))
                        {
                            ZJZL_DM_405 = "218";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("香港永久性居民身份证"))
                        {
                            ZJZL_DM_405 = "219";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("台湾身份证"))
                        {
                            ZJZL_DM_405 = "220";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("澳门特别行政区永久性居民身份证"))
                        {
                            ZJZL_DM_405 = "221";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("外国人身份证件"))
                        {
                            ZJZL_DM_405 = "222";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("就业失业登记证"))
                        {
                            ZJZL_DM_405 = "224";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("退休证"))
                        {
                            ZJZL_DM_405 = "225";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("离休证"))
                        {
                            ZJZL_DM_405 = "226";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("中国护照"))
                        {
                            ZJZL_DM_405 = "227";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("城镇退役士兵自谋职业证"))
                        {
                            ZJZL_DM_405 = "228";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("随军家属身份证明"))
                        {
                            ZJZL_DM_405 = "229";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("中国人民解放军军官转业证书"))
                        {
                            ZJZL_DM_405 = "230";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("中国人民解放军义务兵退出现役证"))
                        {
                            ZJZL_DM_405 = "231";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("中国人民解放军士官退出现役证"))
                        {
                            ZJZL_DM_405 = "232";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("外国人永久居留证"))
                        {
                            ZJZL_DM_405 = "233";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("就业创业证"))
                        {
                            ZJZL_DM_405 = "234";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("香港特别行政区护照"))
                        {
                            ZJZL_DM_405 = "235";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("澳门特别行政区护照"))
                        {
                            ZJZL_DM_405 = "236";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("医学出生证明"))
                        {
                            ZJZL_DM_405 = "291";
                        }
                        if (g101000Rows[i].ZJZL.ToString().Equals("其他个人证件"))
                        {
                            ZJZL_DM_405 = "299";
                        }
                        // The code goes into cell 3 of the relation row. An unmatched name sends
                        // an empty code.
                        subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = ZJZL_DM_405;
                        //纳税人识别号
                        subxmlnode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = g101000Rows[i].NSRSBHHSFZHM.ToString();
                        //关联关系类型
                        if (!string.IsNullOrEmpty(g101000Rows[i].GLGXLX.Trim()) && g101000Rows[i].GLGXLX.ToString() != null)
                        {
                            // Several relation types are stored separated by "|". The first two
                            // characters of each are joined with commas; for example "A1x|B2y"
                            // gives "A1,B2". Each part needs at least two characters.
                            if (!g101000Rows[i].GLGXLX.Trim().Contains("|"))
                            {
                                // Without a separator, only the first two characters are sent, so
                                // "A1x" gives "A1".
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = g101000Rows[i].GLGXLX.ToString().Substring(0, 2).ToString();
                            }
                            else
                            {
                                // The trimmed value is split on "|", and each part is handled
                                // separately.
                                string[] tempc = g101000Rows[i].GLGXLX.Trim().Split('|');
                                StringBuilder stb = new StringBuilder();
                                // Each part contributes its first two characters. A part shorter
                                // than two characters throws.
                                for (int j = 0; j < tempc.Length; j++)
                                {
                                    stb.Append(tempc[j].ToString().Substring(0, 2));
                                    // A comma follows every part, the last one included, and
                                    // Remove strips it afterwards.
                                    stb.Append(",");
                                }
                                // Remove drops the trailing comma that the loop always appends.
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = stb.Remove(stb.Length - 1, 1).ToString();
                            }

                        }
                        //关联关系存在起点日期
                        subxmlnode.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = g101000Rows[i].QSRQ.Value.ToShortDateString();
                        //关联关系存在截止日期
                        subxmlnode.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = g101000Rows[i].JZRQ.Value.ToShortDateString();

                    }
                }
                else
                {
                    // The message names G101000, and the catch rethrows it.
                    throw new Exception("你有选择要申报的报表没有保存！\r\nG101000 关联关系表！");
                }

                #endregion 

                #region 有形资产所有权交易表8005

                // The record is fetched before the selection check, so the lookup runs even for a
                // table whose section ends up removed.
                OD_BB_BSY model4 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8005, strTotalTime);
                // Optional tables need both a selection (IfExistsBxxSel) and a saved record.
                // Selected but unsaved throws. Not selected removes the section from the package,
                // whether or not a record exists.
                bool BTSL5 = new OD_SB_Declare().IfExistsBxxSel(8005, strTotalTime);
                // The selection is checked with strTotalTime through a new OD_SB_Declare. This is
                // a separate lookup from the list that set bbd.
                if (BTSL5)
                {
                    if (model4 != null)
                    {
                        // Every row for the saved record is written, with no filter.
                        List<OD_GL_G102000> g102000Rows = BLLInstance.CreateOD_GL_G102000().GetModelList("BXH=" + model4.BXH);
                        // The grid lives under the G102000 section, which is still present because
                        // the table is selected.
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G102000/yxzcsyqjybGrid");
                        for (int i = 0; i < g102000Rows.Count; i++)
                        {
                            if (i > 0) CloneNode(subxmlnode);

                            // The two numbering cells hold the same 1-based index.
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = (i + 1).ToString();

                            //关联方名称
                            if (!string.IsNullOrEmpty(g102000Rows[i].GLFMC.ToString().Trim()))
                            {
                                // The stored name is sent untrimmed, although the emptiness test
                                // trims it.
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = g102000Rows[i].GLFMC.ToString();
                            }
                            else
                            {
                                // An empty name clears cell 2 rather than keeping row 0's copy.
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = "";
                            }
                            //关联交易内容
                            if (!string.IsNullOrEmpty(g102000Rows[i].GLJYNR.ToString().Trim()))
                            {
                                // For the "其他关联方" row the content cell stays empty even when
                                // content is stored. Otherwise the first six characters form the
                                // content code.
                                if (g102000Rows[i].GLFMC.ToString().Trim().Equals("其他关联方"))
                                {
                                    // The "其他关联方" test compares the trimmed name exactly, so any
                                    // other spelling gets a content code.
                                    subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "";
                                }
                                else
                                {
                                    // Content "ABCDEFGH" sends "ABCDEF". Non-empty content shorter
                                    // than six characters throws.
                                    subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = g102000Rows[i].GLJYNR.ToString().Substring(0, 6).ToString();
                                }

                            }
                            else
                            {
                                // Empty content clears cell 3.
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "";
                            }
                            //金额
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = g102000Rows[i].JYJE.ToString();
                            //比例
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = g102000Rows[i].BL.ToString();
                        }
                    }
                    else
                    {
                        // The message names G102000, and the catch rethrows it.
                        throw new Exception("你有选择要申报的报表没有保存！\r\nG102000 有形资产所有权交易表！");
                    }
                }
                else
                {
                    // The parent is looked up fresh in each removal block, so each block works on
                    // its own.
                    XmlNode xmlBsy = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw");
                    // The section node must be found under the parent for RemoveChild to succeed.
                    // XmlNode.RemoveChild throws ArgumentException when the node is not its child.
                    XmlNode xmlBxx = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G102000");
                    // RemoveChild needs the section still to be a direct child of
                    // qyndglywwlbgywbw. Each section is removed at most once, so the order of the
                    // regions can change without double removal.
                    xmlBsy.RemoveChild(xmlBxx);
                }

                #endregion 

                #region 无形资产所有权交易表8006

                // The record lookup for 8006 runs whether or not the table is selected.
                OD_BB_BSY model5 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8006, strTotalTime);
                // Same rule as 8005: selected means a save is required, and not selected means the
                // section is removed.
                bool BTSL6 = new OD_SB_Declare().IfExistsBxxSel(8006, strTotalTime);
                if (BTSL6)
                {
                    if (model5 != null)
                    {
                        List<OD_GL_G103000> g103000Rows = BLLInstance.CreateOD_GL_G103000().GetModelList("BXH=" + model5.BXH);
                        // G103000 rows use the same six-cell layout as G102000.
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G103000/wxzcsyqjybGrid");
                        for (int i = 0; i < g103000Rows.Count; i++)
                        {
                            // The clone runs before the writes, as in every grid.
                            if (i > 0) CloneNode(subxmlnode);
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = (i + 1).ToString();
                            //关联方名称
                            if (g103000Rows[i].GLFMC.ToString().Trim() != "")
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = g103000Rows[i].GLFMC.ToString();
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = "";
                            }
                            //关联交易内容
                            if (!string.IsNullOrEmpty(g103000Rows[i].GLJYNR.ToString().Trim()))
                            {
                                // The "其他关联方" row keeps empty content here too.
                                if (g103000Rows[i].GLFMC.ToString().Trim().Equals("其他关联方"))
                                {
                                    subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "";
                                }
                                else
                                {
                                    // The first six characters of the content are sent, and
                                    // shorter content throws.
                                    subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = g103000Rows[i].GLJYNR.ToString().Substring(0, 6).ToString();
                                }
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "";
                            }
                            //金额
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = g103000Rows[i].JYJE.ToString();
                            //比例
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = g103000Rows[i].BL.ToString();


                        }
                    }
                    else
                    {
                        // The message names G103000, and the catch rethrows it.
                        throw new Exception("你有选择要申报的报表没有保存！\r\nG103000 无形资产所有权交易表！");
                    }
                }
                else
                {
                    XmlNode xmlBsy = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw");
                    XmlNode xmlBxx = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G103000");
                    // Removes the whole G103000 section, so no empty table is sent.
                    xmlBsy.RemoveChild(xmlBxx);
                }
                #endregion 

                #region 有形资产使用权交易表8007

                // The lookup for 8007 also runs before the selection check.
                OD_BB_BSY model6 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8007, strTotalTime);
                // 8007 follows the same select-then-save rule as 8005 and 8006.
                bool BTSL7 = new OD_SB_Declare().IfExistsBxxSel(8007, strTotalTime);
                if (BTSL7)
                {
                    if (model6 != null)
                    {
                        List<OD_GL_G104000> g104000Rows = BLLInstance.CreateOD_GL_G104000().GetModelList("BXH=" + model6.BXH);
                        // G104000 uses the same six-cell row layout.
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G104000/yxzcshyqjybGrid");
                        for (int i = 0; i < g104000Rows.Count; i++)
                        {
                            if (i > 0) CloneNode(subxmlnode);
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = (i + 1).ToString();
                            //关联方名称
                            if (g104000Rows[i].GLFMC.ToString().Trim() != "")
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = g104000Rows[i].GLFMC.ToString();
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = "";
                            }
                            //关联交易内容
                            if (!string.IsNullOrEmpty(g104000Rows[i].GLJYNR.ToString().Trim()))
                            {
                                // The "其他关联方" rule is the same as in the earlier asset tables.
                                if (g104000Rows[i].GLFMC.ToString().Trim().Equals("其他关联方"))
                                {
                                    subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "";
                                }
                                else
                                {
                                    // Six-character content code, as in G102000.
                                    subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = g104000Rows[i].GLJYNR.ToString().Substring(0, 6).ToString();
                                }
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "";
                            }
                            //金额
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = g104000Rows[i].JYJE.ToString();
                            //比例
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = g104000Rows[i].BL.ToString();

                        }
                    }
                    else
                    {
                        // The message names G104000, and the catch rethrows it.
                        throw new Exception("你有选择要申报的报表没有保存！\r\nG104000 有形资产使用权交易表！");
                    }
                }
                else
                {
                    XmlNode xmlBsy = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw");
                    XmlNode xmlBxx = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G104000");
                    // Removes the G104000 section when 8007 is not selected.
                    xmlBsy.RemoveChild(xmlBxx);
                }
                #endregion 

                #region 无形资产使用权交易表8008

                // The lookup for 8008 also runs before the selection check.
                OD_BB_BSY model7 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8008, strTotalTime);
                // 8008 follows the same select-then-save rule.
                bool BTSL8 = new OD_SB_Declare().IfExistsBxxSel(8008, strTotalTime);
                if (BTSL8)
                {
                    if (model7 != null)
                    {
                        List<OD_GL_G105000> g105000Rows = BLLInstance.CreateOD_GL_G105000().GetModelList("BXH=" + model7.BXH);
                        // G105000 uses the same six-cell row layout.
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G105000/wxzcshyqjybGrid");
                        for (int i = 0; i < g105000Rows.Count; i++)
                        {
                            if (i > 0) CloneNode(subxmlnode);
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = (i + 1).ToString();
                            //关联方名称

                            if (!string.IsNullOrEmpty(g105000Rows[i].GLFMC.ToString().Trim()))
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = g105000Rows[i].GLFMC.ToString();
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = "";
                            }
                            //关联交易内容
                            if (!string.IsNullOrEmpty(g105000Rows[i].GLJYNR.ToString().Trim()))
                            {
                                // The "其他关联方" rule again clears the content cell.
                                if (g105000Rows[i].GLFMC.ToString().Trim().Equals("其他关联方"))
                                {
                                    subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "";
                                }
                                else
                                {
                                    // Six-character content code, as in the other asset tables.
                                    subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = g105000Rows[i].GLJYNR.ToString().Substring(0, 6).ToString();
                                }
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "";
                            }



                            //金额
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = g105000Rows[i].JYJE.ToString();
                            //比例
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = g105000Rows[i].BL.ToString();

                        }
                    }
                    else
                    {
                        // The message names G105000, and the catch rethrows it.
                        throw new Exception("你有选择要申报的报表没有保存！\r\nG105000 无形资产使用权交易表！");
                    }
                }
                else
                {
                    XmlNode xmlBsy = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw");
                    XmlNode xmlBxx = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G105000");
                    // Removes the G105000 section when 8008 is not selected.
                    xmlBsy.RemoveChild(xmlBxx);
                }

                #endregion 

                #region 金融资产交易表8009

                // The lookup for 8009 also runs before the selection check.
                OD_BB_BSY model8 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8009, strTotalTime);
                // 8009 follows the same select-then-save rule.
                bool BTSL9 = new OD_SB_Declare().IfExistsBxxSel(8009, strTotalTime);
                if (BTSL9)
                {
                    if (model8 != null)
                    {
                        List<OD_GL_G106000> g106000Rows = BLLInstance.CreateOD_GL_G106000().GetModelList("BXH=" + model8.BXH);
                        // G106000 uses the same six-cell row layout.
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G106000/jrzcjybGrid");
                        for (int i = 0; i < g106000Rows.Count; i++)
                        {
                            if (i > 0) CloneNode(subxmlnode);
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = (i + 1).ToString();
                            //关联方名称

                            if (!string.IsNullOrEmpty(g106000Rows[i].GLFMC.ToString().Trim()))
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = g106000Rows[i].GLFMC.ToString();
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = "";
                            }
                            //关联交易内容

                            if (!string.IsNullOrEmpty(g106000Rows[i].GLJYNR.ToString().Trim()))
                            {
                                // The "其他关联方" rule again clears the content cell.
                                if (g106000Rows[i].GLFMC.ToString().Trim().Equals("其他关联方"))
                                {
                                    subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "";
                                }
                                else
                                {
                                    // Six-character content code, as in the other tables.
                                    subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = g106000Rows[i].GLJYNR.ToString().Substring(0, 6).ToString();
                                }
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "";
                            }
                            //金额
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = g106000Rows[i].JYJE.ToString();
                            //比例
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = g106000Rows[i].BL.ToString();

                        }
                    }
                    else
                    {
                        // The message names G106000, and the catch rethrows it.
                        throw new Exception("你有选择要申报的报表没有保存！\r\nG106000 金融资产交易表！");
                    }
                }
                else
                {
                    XmlNode xmlBsy = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw");
                    XmlNode xmlBxx = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G106000");
                    // Removes the G106000 section when 8009 is not selected.
                    xmlBsy.RemoveChild(xmlBxx);
                }
                #endregion 

                #region 融通资金表8010

                OD_BB_BSY model9 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8010, strTotalTime);
                bool BTSL10 = new OD_SB_Declare().IfExistsBxxSel(8010, strTotalTime);
                if (BTSL10)
                {
                    // G107000 fills two grids, one for each direction, from two row lists of the
                    // same saved record.
                    if (model9 != null)
                    {
                        // Rows with blank content are dropped before counting, so the indexes
                        // below refer to the filtered list.
                        List<OD_GL_G107000_1> g107000InflowRows = BLLInstance.CreateOD_GL_G107000_1().GetModelList("BXH=" + model9.BXH).FindAll(r => r.GLJYNR.ToString().Trim() != "");
                        List<OD_GL_G107000_2> g107000OutflowRows = BLLInstance.CreateOD_GL_G107000_2().GetModelList("BXH=" + model9.BXH).FindAll(r => r.GLJYNR.ToString().Trim() != "");
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G107000/glrrzjGrid");
                        // This is the inflow grid's template row, held so that it can be removed
                        // when no inflow row will be written.
                        XmlNode subxmlnode1 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G107000/glrrzjGrid/glrrzjGridlbVO");
                        // The outflow grid and its template row are held in the same way.
                        XmlNode subxmlnode2 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G107000/glrczjGrid");
                        XmlNode subxmlnode3 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G107000/glrczjGrid/glrczjGridlbVO");
                        // main counts the named inflow records and main1 the named outflow
                        // records.
                        int main = 0;
                        int main1 = 0;
                        // The loop stops at Count - 1, so the last record left after the FindAll
                        // filter is never counted here or written below. For example, with 4
                        // non-blank rows only indexes 0 to 2 are used.
                        for (int i = 0; i < g107000InflowRows.Count - 1; i++)
                        {
                            // Only a non-empty name is counted. Content was already checked by the
                            // FindAll filter.
                            if (!string.IsNullOrEmpty(g107000InflowRows[i].GLFMC)) main++;
                        }
                        for (int i = 0; i < g107000OutflowRows.Count - 1; i++)
                        {
                            // Counting for the outflow list follows the same rule as for inflows.
                            if (!string.IsNullOrEmpty(g107000OutflowRows[i].GLFMC)) main1++;
                        }
                        // The template row is removed only when no counted record has a name.
                        // Otherwise it stays and receives record 0.
                        if (main == 0)
                        {
                            // With main at 0, the inflow grid is left with no rows, and the write
                            // loop below does not run either.
                            subxmlnode.RemoveChild(subxmlnode1);
                        }
                        if (main1 == 0)
                        {
                            // The outflow template row is removed on the same condition, using
                            // main1.
                            subxmlnode2.RemoveChild(subxmlnode3);
                        }
                        // Named records are written one per row, starting at the template row,
                        // which is kept whenever main > 0.
                        g107000InflowRows = g107000InflowRows.Take(g107000InflowRows.Count - 1).Where(r => !string.IsNullOrEmpty(r.GLFMC)).ToList();
                        // Example: filtered inflows A (named), B (unnamed), C (named) and D give
                        // Take(3) = A, B, C and Where = A, C, so main is 2. A fills the template
                        // row and C a clone. main always equals the count left here, so the
                        // removal and the writes agree.
                        g107000OutflowRows = g107000OutflowRows.Take(g107000OutflowRows.Count - 1).Where(r => !string.IsNullOrEmpty(r.GLFMC)).ToList();
                        for (int i = 0; i < g107000InflowRows.Count; i++)//grid
                        {
                            // Each record past index 0 gets its own cloned row.
                            if (i > 0) CloneNode(subxmlnode);
                            // Cell 0 carries a fixed direction label, and the outflow grid uses
                            // its own label.
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = "关联融入资金";
                            // The name is never empty here, because the Where above removed
                            // unnamed records.
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = g107000InflowRows[i].GLFMC.ToString();
                            //关联交易内容 008
                            if (g107000InflowRows[i].GLJYNR.ToString().Trim().Equals("合计"))
                            {
                                // A content of "合计" sends empty content instead of a code.
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = "";
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(g107000InflowRows[i].GLJYNR))
                                {
                                    // Other content sends its first six characters, and shorter
                                    // text throws.
                                    subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = g107000InflowRows[i].GLJYNR.ToString().Substring(0, 6).ToString();
                                }
                                else
                                {
                                    subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = "";
                                }
                            }
                            //借、贷方 009
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = g107000InflowRows[i].JDJE.ToString();
                            //本年实际占用天数 010
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = g107000InflowRows[i].BNSJZYTS.ToString();
                            //境外融通资金 011
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = g107000InflowRows[i].JWGLJYJE.ToString();
                            //境内融通资金 012
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = g107000InflowRows[i].JNGLJYJE.ToString();
                            //所涉年度平均国内债权投资金额 013
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = g107000InflowRows[i].NDPJGNZQTZJE.ToString();
                        }
                        // This mirrors the loop above for the outgoing-funds grid. It also
                        // excludes the last filtered record and clones onto subxmlnode2.
                        for (int i = 0; i < g107000OutflowRows.Count; i++)
                        {
                            // Clones are appended to the outflow grid, which is separate from the
                            // inflow grid.
                            if (i > 0) CloneNode(subxmlnode2);
                            // The outflow label differs from the inflow one. Cells 1 to 7 follow
                            // the same layout.
                            subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = "关联融出资金";
                            subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = g107000OutflowRows[i].GLFMC.ToString();
                            //关联交易内容 103
                            if (g107000OutflowRows[i].GLJYNR.ToString().Trim().Equals("合计"))
                            {
                                subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = "";
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(g107000OutflowRows[i].GLJYNR))
                                {
                                    // Six-character content code, as for inflows.
                                    subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = g107000OutflowRows[i].GLJYNR.ToString().Substring(0, 6).ToString();
                                }
                                else
                                {
                                    subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = "";
                                }
                            }
                            //借、贷方 104
                            subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = g107000OutflowRows[i].JDJE.ToString();
                            //本年实际占用天数 105
                            subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = g107000OutflowRows[i].BNSJZYTS.ToString();
                            //境外融通资金 106
                            subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = g107000OutflowRows[i].JWGLJYJE.ToString();
                            //境内融通资金 107
                            subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = g107000OutflowRows[i].JNGLJYJE.ToString();
                            //所涉年度平均国内债权投资金额 108
                            subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = g107000OutflowRows[i].NDPJGNZQTZJE.ToString();
                        }
                    }
                    else
                    {
                        // The message names G107000, and the catch rethrows it.
                        throw new Exception("你有选择要申报的报表没有保存！\r\nG107000 融通资金表！");
                    }
                }
                else
                {
                    XmlNode xmlBsy = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw");
                    XmlNode xmlBxx = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G107000");
                    // Removes the whole G107000 section, both grids included.
                    xmlBsy.RemoveChild(xmlBxx);
                }
                #endregion 

                #region 关联劳务表8011

                // The lookup for 8011 also runs before the selection check.
                OD_BB_BSY model10 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8011, strTotalTime);
                // 8011 follows the same select-then-save rule.
                bool BTSL11 = new OD_SB_Declare().IfExistsBxxSel(8011, strTotalTime);
                if (BTSL11)
                {
                    if (model10 != null)
                    {
                        List<OD_GL_G108000> g108000Rows = BLLInstance.CreateOD_GL_G108000().GetModelList("BXH=" + model10.BXH);
                        // G108000 uses the same six-cell row layout as the asset tables.
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G108000/gllwbGrid");
                        for (int i = 0; i < g108000Rows.Count; i++)
                        {
                            if (i > 0) CloneNode(subxmlnode);

                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = (i + 1).ToString();
                            //关联方名称

                            if (!string.IsNullOrEmpty(g108000Rows[i].GLFMC.ToString().Trim()))
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = g108000Rows[i].GLFMC.ToString();
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = "";
                            }
                            //关联交易内容

                            if (!string.IsNullOrEmpty(g108000Rows[i].GLJYNR.ToString().Trim()))
                            {
                                // The "其他关联方" row keeps empty content.
                                if (g108000Rows[i].GLFMC.ToString().Trim().Equals("其他关联方"))
                                {
                                    subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "";
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(g108000Rows[i].GLJYNR))
                                    {
                                        // Six-character content code. The surrounding test has
                                        // already ensured the content is non-empty.
                                        subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = g108000Rows[i].GLJYNR.ToString().Substring(0, 6).ToString();
                                    }
                                    else
                                    {
                                        subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "";
                                    }
                                }
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "";
                            }
                            //金额
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = g108000Rows[i].JYJE.ToString();
                            //比例
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = g108000Rows[i].BL.ToString();
                        }
                    }
                    else
                    {
                        // The message names G108000, and the catch rethrows it.
                        throw new Exception("你有选择要申报的报表没有保存！\r\nG108000 关联劳务表！");
                    }
                }
                else
                {
                    XmlNode xmlBsy = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw");
                    XmlNode xmlBxx = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G108000");
                    // Removes the G108000 section when 8011 is not selected.
                    xmlBsy.RemoveChild(xmlBxx);
                }
                #endregion 

                #region 权益性投资表8012

                // The lookup for 8012 also runs before the selection check.
                OD_BB_BSY model11 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8012, strTotalTime);
                // 8012 follows the same select-then-save rule.
                bool BTSL12 = new OD_SB_Declare().IfExistsBxxSel(8012, strTotalTime);
                if (BTSL12)
                {
                    if (model11 != null)
                    {
                        List<OD_GL_G109000_1> g109000InvestmentRows = BLLInstance.CreateOD_GL_G109000_1().GetModelList("BXH=" + model11.BXH);
                        // Dividend rows feed the single gxhlfpForm, investment rows feed
                        // qyxtzbGrid and shareholder rows feed qwwgdqkGrid.
                        List<OD_GL_G109000_2> g109000DividendRows = BLLInstance.CreateOD_GL_G109000_2().GetModelList("BXH=" + model11.BXH);
                        // Shareholder rows with a blank type are dropped, so clone and index stay
                        // in step for this grid.
                        List<OD_GL_G109000_3> g109000ShareholderRows = BLLInstance.CreateOD_GL_G109000_3().GetModelList("BXH=" + model11.BXH).FindAll(r => r.GDLX.ToString().Trim() != "");
                        // gxhlfpForm is a form, so its cells are addressed without a row index.
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G109000/gxhlfpForm");
                        // The shareholder grid grows by clones of its own first row.
                        XmlNode subxmlnode1 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G109000/qwwgdqkGrid");
                        // The equity-investment grid grows the same way.
                        XmlNode subxmlnode2 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G109000/qyxtzbGrid");
                        //股息红利分配情况
                        for (int i = 0; i < g109000DividendRows.Count; i++)
                        {
                            // gxhlfpForm is a single form, so only the last g109000DividendRows
                            // record remains.
                            subxmlnode.ChildNodes.Item(0).InnerText = g109000DividendRows[i].GXHLJE.ToString();
                            // Cells 1 to 4 split the dividend total across four categories, each
                            // copied with its default ToString.
                            subxmlnode.ChildNodes.Item(1).InnerText = g109000DividendRows[i].JWGNFGD.ToString();
                            subxmlnode.ChildNodes.Item(2).InnerText = g109000DividendRows[i].JWFGNFGD.ToString();
                            subxmlnode.ChildNodes.Item(3).InnerText = g109000DividendRows[i].JNGNFGD.ToString();
                            subxmlnode.ChildNodes.Item(4).InnerText = g109000DividendRows[i].JNFGNFGD.ToString();
                        }
                        //前五位股东信息股权 GRID
                        for (int i = 0; i < g109000ShareholderRows.Count; i++)
                        {
                            // The clone runs before the writes, so row i exists when addressed.
                            if (i > 0) CloneNode(subxmlnode1);
                            // The shareholder name is copied with no trimming.
                            subxmlnode1.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = g109000ShareholderRows[i].GDMC.ToString();
                            //股东类型 201
                            if (!string.IsNullOrEmpty(g109000ShareholderRows[i].GDLX.Trim()) && g109000ShareholderRows[i].GDLX != null)
                            {
                                // Only the first character of the shareholder type is sent.
                                subxmlnode1.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = g109000ShareholderRows[i].GDLX.ToString().Substring(0, 1).ToString();
                            }
                            //国家 202
                            if (!string.IsNullOrEmpty(g109000ShareholderRows[i].GJ.Trim()) && g109000ShareholderRows[i].GJ != null)
                            {
                                // The space is found on the trimmed value but the substring is
                                // taken from the untrimmed one. Leading spaces therefore shift the
                                // cut point.
                                int number = g109000ShareholderRows[i].GJ.ToString().Trim().IndexOf(" ");
                                subxmlnode1.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = g109000ShareholderRows[i].GJ.ToString().Substring(number + 1);
                            }
                            else
                            {
                                // With no country, the cell is cleared rather than keeping row 0's
                                // copy.
                                subxmlnode1.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = "";
                            }

                            //股息红利金额 203
                            subxmlnode1.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = g109000ShareholderRows[i].GXHLJE.ToString();
                        }
                        // One row per equity-investment record, numbered from 1 in the first two
                        // cells.
                        for (int i = 0; i <= g109000InvestmentRows.Count - 1; i++)
                        {
                            // Equity rows are cloned onto their own grid, separate from the
                            // shareholder grid.
                            if (i > 0) CloneNode(subxmlnode2);
                            // Both numbering cells get the 1-based index, for example "1" and "1"
                            // for the first record.
                            subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                            subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = (i + 1).ToString();
                            // Cells 2 to 5 copy four amounts from the record with their default
                            // ToString.
                            subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = g109000InvestmentRows[i].SYZQYJE.ToString();
                            subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = g109000InvestmentRows[i].SSZBJE.ToString();
                            subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = g109000InvestmentRows[i].ZBGJJE.ToString();
                            subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = g109000InvestmentRows[i].PJQYTZJE.ToString();
                        }

                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\nG109000 权益性投资表！");
                    }
                }
                else
                {
                    XmlNode xmlBsy = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw");
                    XmlNode xmlBxx = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G109000");
                    xmlBsy.RemoveChild(xmlBxx);
                }
                #endregion 

                #region 成本分摊协议表8013

                // The lookup for 8013 also runs before the selection check.
                OD_BB_BSY model12 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8013, strTotalTime);
                // 8013 follows the same select-then-save rule.
                bool BTSL13 = new OD_SB_Declare().IfExistsBxxSel(8013, strTotalTime);
                if (BTSL13)
                {
                    if (model12 != null)
                    {
                        // Agreement records with a blank name after trimming are dropped, so
                        // jbxxGrid rows stay in step with their index.
                        List<OD_GL_G110000_1> g110000AgreementRows = BLLInstance.CreateOD_GL_G110000_1().GetModelList("BXH=" + model12.BXH).FindAll(r => r.CBFTXYMC.ToString().Trim() != "");
                        // Participant and other-info rows are used unfiltered.
                        List<OD_GL_G110000_2> g110000ParticipantRows = BLLInstance.CreateOD_GL_G110000_2().GetModelList("BXH=" + model12.BXH);
                        List<OD_GL_G110000_3> g110000OtherInfoRows = BLLInstance.CreateOD_GL_G110000_3().GetModelList("BXH=" + model12.BXH);
                        // cyfxxGrid holds participants, qtxxForm holds the other-info form and
                        // jbxxGrid holds agreements.
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G110000/cyfxxGrid");
                        XmlNode subxmlnode1 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G110000/qtxxForm");
                        XmlNode subxmlnode2 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G110000/jbxxGrid");
                        //参与方信息
                        for (int i = 0; i < g110000ParticipantRows.Count - 1; i++)
                        {
                            // The clone runs before the writes, so row i exists when addressed.
                            if (i > 0) CloneNode(subxmlnode);
                            //成本分摊协议名称 401
                            if (g110000ParticipantRows[i].CBFTXYMC != null)
                            {
                                // Only a null name is replaced by empty, and an empty name is sent
                                // as is.
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = g110000ParticipantRows[i].CBFTXYMC.ToString();
                            }
                            else
                            {
                                // Cleared so a cloned row does not repeat row 0's name.
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = "";
                            }
                            //协议各方成员名称 402
                            if (g110000ParticipantRows[i].XYGFCYMC != null)
                            {
                                // Member names follow the same null rule as the agreement name.
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = g110000ParticipantRows[i].XYGFCYMC.ToString();
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = "";
                            }
                            //国家 403
                            if (!string.IsNullOrEmpty(g110000ParticipantRows[i].GJ.Trim()) && g110000ParticipantRows[i].GJ != null)
                            {
                                // number is found on the trimmed value, so a value with leading
                                // spaces still cuts at its first inner space.
                                int number = g110000ParticipantRows[i].GJ.Trim().IndexOf(" ");
                                // For "A B", this sends "B". With no space, number is -1 and the
                                // whole trimmed value is sent.
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = g110000ParticipantRows[i].GJ.Trim().ToString().Substring(number + 1);
                            }

                            //关联关系类型 404
                            if (g110000ParticipantRows[i].GLGXLX.ToString().Trim() == "" || g110000ParticipantRows[i].GLGXLX.ToString().Trim() == "--")
                            {
                                // An empty value or "--" is passed through unchanged, untrimmed.
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = g110000ParticipantRows[i].GLGXLX.ToString();
                            }
                            else
                            {
                                // Any other value sends its first two characters, so it needs at
                                // least two.
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = g110000ParticipantRows[i].GLGXLX.ToString().Substring(0, 2).ToString();
                            }
                            //成本分摊协议起始日期 405
                            if (!string.IsNullOrEmpty(g110000ParticipantRows[i].CYXYQSRQ.ToString()))
                            {
                                // Nullable ToString returns empty when there is no value, so this
                                // test works as a HasValue check. ToShortDateString follows the
                                // current culture's short date pattern.
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = g110000ParticipantRows[i].CYXYQSRQ.Value.ToShortDateString();
                            }
                            else
                            {
                                // A missing start date is sent as 1900-01-01 rather than left
                                // empty.
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = "1900-01-01";
                            }
                            //成本分摊截止日期 406
                            if (!string.IsNullOrEmpty(g110000ParticipantRows[i].CYXYJZRQ.ToString()))
                            {
                                // The end date uses the same nullable test and culture-based
                                // format.
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = g110000ParticipantRows[i].CYXYJZRQ.Value.ToShortDateString();
                            }
                            else
                            {
                                // A missing end date is also sent as 1900-01-01.
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = "1900-01-01";
                            }
                            //当年实际发生的成本分摊协议涉及的成本 币种407
                            if (g110000ParticipantRows[i].BNDSJFTCBJEBZ.Trim() != "" && g110000ParticipantRows[i].BNDSJFTCBJEBZ != null)
                            {
                                // The currency text is cut after its first space, as with the
                                // country field.
                                int number = g110000ParticipantRows[i].BNDSJFTCBJEBZ.Trim().IndexOf(" ");
                                // With no space in the currency, the whole trimmed value is sent.
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = g110000ParticipantRows[i].BNDSJFTCBJEBZ.Trim().ToString().Substring(number + 1);
                            }
                            //发生额408
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = g110000ParticipantRows[i].BNDSJFTCBJEJE.ToString();
                            //折合人民币409
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = g110000ParticipantRows[i].BNDSJFTCBJERMBJE.ToString();
                            //当年成本分摊协议进入资产负债表的主要成本分摊贷差 币种 410
                            if (g110000ParticipantRows[i].BNDJRZFJEBZ.Trim() != "" && g110000ParticipantRows[i].BNDJRZFJEBZ != null)
                            {
                                // The balance currency follows the same first-space rule.
                                int number = g110000ParticipantRows[i].BNDJRZFJEBZ.Trim().IndexOf(" ");
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = g110000ParticipantRows[i].BNDJRZFJEBZ.Trim().ToString().Substring(number + 1);
                            }
                            //发生额 411
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = g110000ParticipantRows[i].BNDJRZFJEJE.ToString();
                            //折合人民币 412
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = g110000ParticipantRows[i].BNDJRZFJEEMBJE.ToString();
                            //当年成本分摊协议成果的主要分摊额 币种 413
                            if (g110000ParticipantRows[i].BNDTCBCJEBZ.Trim() != "" && g110000ParticipantRows[i].BNDTCBCJEBZ != null)
                            {
                                // The output currency follows the same first-space rule.
                                int number = g110000ParticipantRows[i].BNDTCBCJEBZ.Trim().IndexOf(" ");
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(12).InnerText = g110000ParticipantRows[i].BNDTCBCJEBZ.Trim().ToString().Substring(number + 1);
                            }

                            //发生额 
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(13).InnerText = g110000ParticipantRows[i].BNDTCBCJEJE.ToString();
                            //成果主要分摊额
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(14).InnerText = g110000ParticipantRows[i].BNDTCBCJERMBJE.ToString();
                        }
                        //其他信息
                        for (int i = 0; i < g110000OtherInfoRows.Count; i++)
                        {
                            // The three ifs are independent, and an unmatched code leaves the cell
                            // as in the template. The flag's 0 becomes 1 and its 1 becomes 0.
                            if (g110000OtherInfoRows[i].BNDCZFXYCYFSYXYCG300.ToString() == "-1")
                            {
                                // The separate ifs mean "-1" clears the cell and "0" or "1" swap,
                                // while any other value keeps the template text.
                                subxmlnode1.ChildNodes.Item(0).InnerText = "";
                            }
                            if (g110000OtherInfoRows[i].BNDCZFXYCYFSYXYCG300.ToString() == "0")
                            {
                                subxmlnode1.ChildNodes.Item(0).InnerText = "1";
                            }
                            if (g110000OtherInfoRows[i].BNDCZFXYCYFSYXYCG300.ToString() == "1")
                            {
                                subxmlnode1.ChildNodes.Item(0).InnerText = "0";
                            }
                            // The note text is copied raw, and a later record overwrites it
                            // because this is a form.
                            subxmlnode1.ChildNodes.Item(1).InnerText = g110000OtherInfoRows[i].FJSM300;
                            //成本分摊协议变更终止情况
                            if (g110000OtherInfoRows[i].CBFTXYBGZZQK400.ToString() == "-1")
                            {
                                subxmlnode1.ChildNodes.Item(2).InnerText = "";
                            }
                            if (g110000OtherInfoRows[i].CBFTXYBGZZQK400.ToString() == "0")
                            {
                                // For the change flag, "0" becomes "1", "1" becomes "2" and "2"
                                // becomes "0".
                                subxmlnode1.ChildNodes.Item(2).InnerText = "1";
                            }
                            if (g110000OtherInfoRows[i].CBFTXYBGZZQK400.ToString() == "1")
                            {
                                subxmlnode1.ChildNodes.Item(2).InnerText = "2";
                            }
                            if (g110000OtherInfoRows[i].CBFTXYBGZZQK400.ToString() == "2")
                            {
                                subxmlnode1.ChildNodes.Item(2).InnerText = "0";
                            }
                            // The second note is copied raw. Like every cell in this form, only
                            // the last record's values remain.
                            subxmlnode1.ChildNodes.Item(3).InnerText = g110000OtherInfoRows[i].FJSM400;

                        }
                        //基本信息
                        for (int i = 0; i < g110000AgreementRows.Count; i++)
                        {
                            // One row per agreement left after the FindAll filter.
                            if (i > 0) CloneNode(subxmlnode2);
                            //成本分摊协议名称 501
                            subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = g110000AgreementRows[i].CBFTXYMC.ToString();
                            //协议涉及内容 502
                            if (g110000AgreementRows[i].XYSJNR.ToString().Trim() != "")
                            {
                                // Content sends its first two characters, and non-empty content
                                // shorter than two throws.
                                subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = g110000AgreementRows[i].XYSJNR.ToString().Substring(0, 2).ToString();
                            }
                            else
                            {
                                // Blank content is sent as stored, spaces included.
                                subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = g110000AgreementRows[i].XYSJNR.ToString();
                            }
                            //签署日期 503
                            if (!string.IsNullOrEmpty(g110000AgreementRows[i].QDRQ.ToString()))
                            {
                                // The signing date is written in the fixed yyyy-MM-dd form,
                                // unlike the ToShortDateString used elsewhere.
                                subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = g110000AgreementRows[i].QDRQ.Value.ToString("yyyy-MM-dd");
                            }
                            else
                            {
                                // A missing signing date is sent as 1900-01-01.
                                subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = "1900-01-01";
                            }
                            //协议期限起始日期 504
                            if (!string.IsNullOrEmpty(g110000AgreementRows[i].XYQXQSRQ.ToString()))
                            {
                                // The term start date uses the culture-based short date format,
                                // unlike the signing date.
                                subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = g110000AgreementRows[i].XYQXQSRQ.Value.ToShortDateString();
                            }
                            else
                            {
                                // A missing term start date is sent as 1900-01-01.
                                subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "1900-01-01";
                            }
                            //协议期限截止日期 505
                            if (!string.IsNullOrEmpty(g110000AgreementRows[i].XYQXJZRQ.ToString()))
                            {
                                // The term end date uses the same culture-based format.
                                subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = g110000AgreementRows[i].XYQXJZRQ.Value.ToShortDateString();
                            }
                            else
                            {
                                // A missing term end date is sent as 1900-01-01.
                                subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = "1900-01-01";
                            }
                            //本年度预期收益总额 币种 506
                            if (!string.IsNullOrEmpty(g110000AgreementRows[i].BNDYQSYZEBZ.Trim()) && g110000AgreementRows[i].BNDYQSYZEBZ != null)
                            {
                                // The expected-return currency is cut after its first space, or
                                // sent whole if there is none.
                                int number = g110000AgreementRows[i].BNDYQSYZEBZ.Trim().IndexOf(" ");
                                subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = g110000AgreementRows[i].BNDYQSYZEBZ.Trim().Substring(number + 1);
                            }
                            //发生额 507
                            subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = g110000AgreementRows[i].BNDYQSYZEJE.ToString();
                            //本年度实际发生成本总额币种 508
                            if (!string.IsNullOrEmpty(g110000AgreementRows[i].BNDSJFSCBZEBZ.Trim()) && g110000AgreementRows[i].BNDSJFSCBZEBZ != null)
                            {
                                // The actual-cost currency follows the same first-space rule.
                                int number = g110000AgreementRows[i].BNDSJFSCBZEBZ.Trim().IndexOf(" ");
                                subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = g110000AgreementRows[i].BNDSJFSCBZEBZ.Trim().ToString().Substring(number + 1);
                            }
                            //发生额 509
                            subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = g110000AgreementRows[i].BNDSJSYZEJE.ToString();
                            //本年度实际收益总额币种 510
                            if (!string.IsNullOrEmpty(g110000AgreementRows[i].BNDSJSYZEBZ.Trim()) && g110000AgreementRows[i].BNDSJSYZEBZ != null)
                            {
                                // The actual-return currency follows the same first-space rule.
                                int number = g110000AgreementRows[i].BNDSJSYZEBZ.Trim().IndexOf(" ");
                                subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = g110000AgreementRows[i].BNDSJSYZEBZ.Trim().ToString().Substring(number + 1);

                            }

                            //发生额 511
                            subxmlnode2.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = g110000AgreementRows[i].BNDSJSYZEJE.ToString();
                        }
                    }
                    else
                    {
                        // The message names G110000, and the catch rethrows it.
                        throw new Exception("你有选择要申报的报表没有保存！\r\nG110000 成本分摊协议表！");
                    }
                }
                else
                {
                    XmlNode xmlBsy = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw");
                    XmlNode xmlBxx = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G110000");
                    // Removes the G110000 section when 8013 is not selected.
                    xmlBsy.RemoveChild(xmlBxx);
                }
                // This removal runs after the 8013 branch on every build, selected or not.
                XmlNode xmlfatherqt = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw");
                // The hj node must still be present under qyndglywwlbgywbw, which holds because
                // nothing earlier removes it.
                XmlNode xmlqt = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G110000hj");
                // The G110000hj section is always removed, whatever the selection.
                xmlfatherqt.RemoveChild(xmlqt);
                #endregion 

                #region 对外支付款项情况表8014
                // The lookup for 8014 also runs before the selection check.
                OD_BB_BSY model14 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8014, strTotalTime);
                // 8014 follows the same select-then-save rule.
                bool BTSL14 = new OD_SB_Declare().IfExistsBxxSel(8014, strTotalTime);
                if (BTSL14)
                {
                    if (model14 != null)
                    {
                        List<OD_GL_G111000> g111000Rows = BLLInstance.CreateOD_GL_G111000().GetModelList("BXH=" + model14.BXH);
                        // dwzfkxqkbGrid gets one row per saved record, with labels set by
                        // position.
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G111000/dwzfkxqkbGrid");
                        //表格数据
                        for (int i = 0; i < g111000Rows.Count; i++)
                        {
                            // The clone runs before the writes. Each clone copies row 0, label
                            // included.
                            if (i > 0) CloneNode(subxmlnode);
                            //序号
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                            // Row labels are fixed by position from 0 to 8, so the saved rows must
                            // be in this order. Rows past index 8 keep the label cloned from row
                            // 0.
                            if (i == 0)
                            {
                                // Row 0's label is written on the first pass, and later clones
                                // start with it.
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = "股息、红利";
                            }
                            else if (i == 1)
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = "劳务费支出";
                            }
                            else if (i == 2)
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = "财产转让支出";
                            }
                            else if (i == 3)
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = "利息";
                            }
                            else if (i == 4)
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = "租金";
                            }
                            else if (i == 5)
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = "特许权使用费";
                            }
                            else if (i == 6)
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = "捐赠支出";
                            }
                            else if (i == 7)
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = "其他";
                            }
                            else if (i == 8)
                            {
                                // Index 8 is the last labelled position, so a full table has nine
                                // rows.
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = "合计";
                            }

                            //对应所属年度需支付的金额 006
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = g111000Rows[i].BNDXJWZFKXJE.ToString();
                            //累计本年度已实际支付金额 007
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = g111000Rows[i].QZBNDXJWGLFZFKXJE.ToString();

                        }
                    }
                    else
                    {
                        // The message names G111000, and the catch rethrows it.
                        throw new Exception("你有选择要申报的报表没有保存！\r\nG111000 对外支付款项情况表！");
                    }
                }
                else
                {
                    XmlNode xmlBsy = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw");
                    XmlNode xmlBxx = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G111000");
                    // Removes the G111000 section when 8014 is not selected.
                    xmlBsy.RemoveChild(xmlBxx);
                }

                #endregion 

                #region 境外关联方信息表8015

                // The lookup for 8015 also runs before the selection check.
                OD_BB_BSY model15 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8015, strTotalTime);
                // 8015 follows the same select-then-save rule.
                bool BTSL15 = new OD_SB_Declare().IfExistsBxxSel(8015, strTotalTime);
                if (BTSL15)
                {
                    if (model15 != null)
                    {
                        List<OD_GL_G112000> g112000Rows = BLLInstance.CreateOD_GL_G112000().GetModelList("BXH=" + model15.BXH);
                        // This path points at the grid inside the G112000hj section, and the
                        // section removed when the table is not selected is that hj node too.
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G112000hj/glfxxhj");
                        // Every row for the saved record is written, with no filter.
                        for (int i = 0; i < g112000Rows.Count; i++)
                        {
                            // The clone runs before the writes, so row i exists.
                            if (i > 0) CloneNode(subxmlnode);

                            // Name and id in cells 0 and 1 come from the saved row, not from
                            // company settings.
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = g112000Rows[i].NSRMC.ToString();

                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = g112000Rows[i].NSRSBH.ToString();
                            //注册地国家 
                            if (!string.IsNullOrEmpty(g112000Rows[i].ZCDZGJ.Trim()) && g112000Rows[i].ZCDZGJ != null)
                            {
                                // The registered country is cut after its first space in the
                                // trimmed value.
                                int number = g112000Rows[i].ZCDZGJ.Trim().IndexOf(" ");
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = g112000Rows[i].ZCDZGJ.Trim().ToString().Substring(number + 1);
                            }
                            //经营地国家 
                            if (!string.IsNullOrEmpty(g112000Rows[i].JYDZGJ.Trim()) && g112000Rows[i].JYDZGJ != null)
                            {
                                // The business country follows the same first-space rule.
                                int number = g112000Rows[i].JYDZGJ.Trim().IndexOf(" ");
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = g112000Rows[i].JYDZGJ.Trim().ToString().Substring(number + 1);
                            }

                            // Cells 4 to 6 copy text fields with their default ToString.
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = g112000Rows[i].JYFW.ToString();
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = g112000Rows[i].SYSDSXZDSZMC.ToString();
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = g112000Rows[i].SJSF.ToString();
                            //注册资本币种 
                            if (!string.IsNullOrEmpty(g112000Rows[i].ZCZBBZ.Trim()) && g112000Rows[i].ZCZBBZ != null)
                            {
                                // The capital currency follows the first-space rule.
                                int number = g112000Rows[i].ZCZBBZ.Trim().IndexOf(" ");
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = g112000Rows[i].ZCZBBZ.Trim().ToString().Substring(number + 1);
                            }
                            // The capital amount is copied with its default ToString.
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = g112000Rows[i].ZCZBJE.ToString();
                            //投资总额币种 
                            if (!string.IsNullOrEmpty(g112000Rows[i].TZZEBZ.Trim()) && g112000Rows[i].TZZEBZ != null)
                            {
                                // The investment currency follows the first-space rule.
                                int number = g112000Rows[i].TZZEBZ.Trim().IndexOf(" ");
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = g112000Rows[i].TZZEBZ.Trim().ToString().Substring(number + 1);
                            }
                            // The investment amount is copied with its default ToString.
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = g112000Rows[i].TZZEJE.ToString();
                            //所属行业
                            if (!string.IsNullOrEmpty(g112000Rows[i].SSHY.Trim()) && g112000Rows[i].SSHY != null)
                            {
                                // The industry text is split on single spaces.
                                string[] temp = g112000Rows[i].SSHY.Split(' ');
                                // Here the part before the space goes to cell 11 and the next word
                                // to cell 12, so a value without a space fails on temp[1].
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = temp[0].ToString();
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(12).InnerText = temp[1].ToString();
                            }


                            // Optional dates and flags below are written only when set. Otherwise
                            // the cloned cell keeps its first row's value, since row 0 was filled
                            // earlier.
                            if (g112000Rows[i].SZGNSNDQSRQ.HasValue)
                            {
                                // Start and end dates use the culture-based short date format.
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(13).InnerText = g112000Rows[i].SZGNSNDQSRQ.Value.ToShortDateString();
                            }
                            if (g112000Rows[i].SZGNSNDJZRQ.HasValue)
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(14).InnerText = g112000Rows[i].SZGNSNDJZRQ.Value.ToShortDateString();
                            }
                            //法定代表人或负责人是否为中国居民
                            if (g112000Rows[i].DLFR.ToString() == "0")
                            {
                                // "0" becomes "1". Any other value, a missing one included,
                                // becomes "0".
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(15).InnerText = "1";
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(15).InnerText = "0";
                            }
                            // The representative's name is copied as stored.
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(16).InnerText = g112000Rows[i].FDDBRHFZR.ToString();
                            //法定代表人或负责人身份证件是否为中国居民 
                            if (g112000Rows[i].DLHS.HasValue)
                            {
                                if (g112000Rows[i].DLHS.ToString() == "0")
                                {
                                    // Inside HasValue, "0" becomes "1" and every other value
                                    // becomes "0".
                                    subxmlnode.ChildNodes.Item(i).ChildNodes.Item(17).InnerText = "1";
                                }
                                else
                                {
                                    subxmlnode.ChildNodes.Item(i).ChildNodes.Item(17).InnerText = "0";
                                }
                            }
                            //是否有报表 bzgbcwbb
                            if (g112000Rows[i].BZGBCWBB.HasValue)
                            {
                                if (g112000Rows[i].BZGBCWBB.ToString() == "0")
                                {
                                    // The report flag follows the same inversion.
                                    subxmlnode.ChildNodes.Item(i).ChildNodes.Item(18).InnerText = "1";
                                }
                                else
                                {
                                    subxmlnode.ChildNodes.Item(i).ChildNodes.Item(18).InnerText = "0";
                                }
                            }

                            //是否上市
                            if (g112000Rows[i].SSGS.HasValue)
                            {
                                if (g112000Rows[i].SSGS.ToString() == "0")
                                {
                                    // The listed flag follows the same inversion.
                                    subxmlnode.ChildNodes.Item(i).ChildNodes.Item(19).InnerText = "1";
                                }
                                else
                                {
                                    subxmlnode.ChildNodes.Item(i).ChildNodes.Item(19).InnerText = "0";
                                }
                            }
                            // Stock code and market are copied as stored.
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(20).InnerText = g112000Rows[i].SSGPDM.ToString();
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(21).InnerText = g112000Rows[i].SSJYS.ToString();
                            if (!string.IsNullOrEmpty(g112000Rows[i].JZBWB.Trim()) && g112000Rows[i].JZBWB != null)
                            {
                                int number = g112000Rows[i].JZBWB.Trim().IndexOf(" ");
                                // The bookkeeping currency follows the first-space rule.
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(22).InnerText = g112000Rows[i].JZBWB.Trim().Substring(number + 1);
                            }

                        }

                    }
                    else
                    {
                        // The message names G112000, and the catch rethrows it.
                        throw new Exception("你有选择要申报的报表没有保存！\r\nG112000 境外关联方信息表！");
                    }
                }
                else
                {
                    XmlNode xmlBsy = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw");
                    XmlNode xmlBxx = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G112000hj");
                    // The hj section is removed here, the same node whose grid the selected branch
                    // fills.
                    xmlBsy.RemoveChild(xmlBxx);
                }


                #endregion 

                #region 年度关联交易财务状况分析表(报告企业个别)8016

                // The lookup for 8016 also runs before the selection check.
                OD_BB_BSY model16 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8016, strTotalTime);
                // 8016 follows the same select-then-save rule.
                bool BTSL16 = new OD_SB_Declare().IfExistsBxxSel(8016, strTotalTime);
                if (BTSL16)
                {
                    if (model16 != null)
                    {
                        // All rows of the saved record are written, in stored order.
                        List<OD_GL_G113010> g113010Rows = BLLInstance.CreateOD_GL_G113010().GetModelList("BXH=" + model16.BXH);
                        // Cells 2 to 6 of each row carry the four amounts and their total.
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G113010/ndgljycwzkGrid");
                        for (int i = 0; i < g113010Rows.Count; i++)
                        {
                            // The clone runs before the writes, so row i exists.
                            if (i > 0) CloneNode(subxmlnode);
                            //序号
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                            // Both numbering cells hold the 1-based index.
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = (i + 1).ToString();
                            //801
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = g113010Rows[i].JWGNJY.ToString();
                            //802
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = g113010Rows[i].JWFGNJY.ToString();
                            //803
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = g113010Rows[i].JNGNJY.ToString();
                            //804
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = g113010Rows[i].JNFGNJY.ToString();
                            //合计805
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = g113010Rows[i].HJ.ToString();
                        }
                        //备注
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G113010/bz");
                        // The note comes from the first row, so a saved table with no rows throws
                        // here.
                        subxmlnode.InnerText = g113010Rows[0].HFBZSM;
                        //税款所属起止年月
                        string skssqqYear = OD_SB_Date.YearString;
                        // The tax period is always the whole calendar year of YearString.
                        string skssqq = skssqqYear + "-01-01";
                        // For YearString "2020", the cells get "2020-01-01" and "2020-12-31".
                        string skssqz = skssqqYear + "-12-31";
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G113010/skssqq");
                        // skssqq and skssqz are plain text nodes, set directly on the section.
                        subxmlnode.InnerText = skssqq;
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G113010/skssqz");
                        subxmlnode.InnerText = skssqz;
                    }
                    else
                    {
                        // The message names G113010, and the catch rethrows it.
                        throw new Exception("你有选择要申报的报表没有保存！\r\nG113010年度关联交易财务状况分析表(报告企业个别)！");
                    }
                }
                else
                {
                    XmlNode xmlBsy = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw");
                    XmlNode xmlBxx = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G113010");
                    // Removes the G113010 section when 8016 is not selected.
                    xmlBsy.RemoveChild(xmlBxx);
                }

                #endregion 

                #region 年度关联交易财务状况分析表(报告企业合并)8017
                // The lookup for 8017 also runs before the selection check.
                OD_BB_BSY model17 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8017, strTotalTime);
                // 8017 follows the same select-then-save rule.
                bool BTSL17 = new OD_SB_Declare().IfExistsBxxSel(8017, strTotalTime);
                if (BTSL17)
                {
                    if (model17 != null)
                    {
                        // Rows use the same layout as G113010.
                        List<OD_GL_G113020> g113020Rows = BLLInstance.CreateOD_GL_G113020().GetModelList("BXH=" + model17.BXH);
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G113020/ndgljycwzkhbGrid");
                        for (int i = 0; i < g113020Rows.Count; i++)
                        {
                            // The clone runs before the writes, so row i exists.
                            if (i > 0) CloneNode(subxmlnode);
                            //序号
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = (i + 1).ToString();
                            //801
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = g113020Rows[i].JWGNJY.ToString();
                            //802
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = g113020Rows[i].JWFGNJY.ToString();
                            //803
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = g113020Rows[i].JNGNJY.ToString();
                            //804
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = g113020Rows[i].JNFGNJY.ToString();
                            //合计805
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = g113020Rows[i].HJ.ToString();
                        }
                        //备注
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G113020/bz");
                        // The note comes from the first row, so a saved table with no rows throws
                        // here as well.
                        subxmlnode.InnerText = g113020Rows[0].HFBZSM;
                        //税款所属起止年月
                        string skssqqYear = OD_SB_Date.YearString;
                        string skssqq = skssqqYear + "-01-01";
                        // The period covers the whole calendar year of YearString.
                        string skssqz = skssqqYear + "-12-31";
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G113020/skssqq");
                        subxmlnode.InnerText = skssqq;
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G113020/skssqz");
                        subxmlnode.InnerText = skssqz;
                    }
                    else
                    {
                        throw new Exception("你有选择要申报的报表没有保存！\r\nG113010年度关联交易财务状况分析表(报告企业合并)！");
                    }
                }
                else
                {
                    XmlNode xmlBsy = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw");
                    XmlNode xmlBxx = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G113020");
                    // Removes the G113020 section when 8017 is not selected.
                    xmlBsy.RemoveChild(xmlBxx);
                }

                #endregion 

                #region 国别报告－所得、税收和业务活动国别分布表8018

                // The lookup for 8018 also runs before the selection check.
                OD_BB_BSY model18 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8018, strTotalTime);
                // 8018 follows the same select-then-save rule.
                bool BTSL18 = new OD_SB_Declare().IfExistsBxxSel(8018, strTotalTime);
                if (BTSL18)
                {
                    if (model18 != null)
                    {
                        // Every row of the saved record goes into gbbgGrid.
                        List<OD_GL_G114010> g114010Rows = BLLInstance.CreateOD_GL_G114010().GetModelList("BXH=" + model18.BXH);
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G114010/gbbgGrid");
                        for (int i = 0; i < g114010Rows.Count; i++)
                        {
                            // The clone runs before the writes, so row i exists.
                            if (i > 0) CloneNode(subxmlnode);
                            //国家
                            if (g114010Rows[i].GJ.Trim() != "" && g114010Rows[i].GJ != null)
                            {
                                int number = g114010Rows[i].GJ.Trim().ToString().IndexOf(" ");
                                // The country is cut after its first space, or sent whole if there
                                // is none.
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = g114010Rows[i].GJ.Trim().Substring(number + 1);
                            }
                            // Cells 1 to 10 copy ten numeric or text fields with their default
                            // ToString.
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = g114010Rows[i].SRFGLF.ToString();
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = g114010Rows[i].SRGLF.ToString();
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = g114010Rows[i].SRZJ.ToString();
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = g114010Rows[i].SQLR.ToString();
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = g114010Rows[i].YJNQYSDS.ToString();
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = g114010Rows[i].BNDJTDQYSDS.ToString();
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = g114010Rows[i].ZCZB.ToString();
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = g114010Rows[i].LCSY.ToString();
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = g114010Rows[i].GYRS.ToString();
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = g114010Rows[i].YXZC.ToString();
                        }
                        // kgqyjtmc is a plain text node on the section.
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G114010/kgqyjtmc");
                        // The group name is always the company's own name from settings.
                        subxmlnode.InnerText = PublicInfo.Sys_Comp.NSRMC;
                        //税款所属年度
                        string skssqYear = OD_SB_Date.YearString;
                        // The period covers the calendar year of YearString.
                        string skssqq = skssqYear + "-01-01";
                        string skssqz = skssqYear + "-12-31";
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G114010/skssqq");
                        subxmlnode.InnerText = skssqq;
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G114010/skssqz");
                        subxmlnode.InnerText = skssqz;
                    }

                    else
                    {
                        // The message names G114010, and the catch rethrows it.
                        throw new Exception("你有选择要申报的报表没有保存！\r\nG114010国别报告－所得、税收和业务活动国别分布表！");
                    }
                }
                else
                {

                    XmlNode xmlBsy = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw");
                    XmlNode xmlBxx = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G114010");
                    // Removes the G114010 section when 8018 is not selected.
                    xmlBsy.RemoveChild(xmlBxx);
                }
                #endregion 

                #region 删除G114011
                // This removal runs on every build, regardless of any selection.
                XmlNode xmlfatherqt23 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw");
                XmlNode xmlqt23 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G114011");
                // G114011 is always removed from the template, as are G114021 and G114031 below.
                xmlfatherqt23.RemoveChild(xmlqt23);
                #endregion 

                #region 国别报告－跨国企业集团成员实体名单8019

                // The lookup for 8019 also runs before the selection check.
                OD_BB_BSY model19 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8019, strTotalTime);
                // 8019 follows the same select-then-save rule.
                bool BTSL19 = new OD_SB_Declare().IfExistsBxxSel(8019, strTotalTime);
                if (BTSL19)
                {
                    if (model19 != null)
                    {
                        // Every member row of the saved record is written.
                        List<OD_GL_G114020> g114020Rows = BLLInstance.CreateOD_GL_G114020().GetModelList("BXH=" + model19.BXH);
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G114020/kgqyywhdxxGrid");
                        for (int i = 0; i < g114020Rows.Count; i++)
                        {
                            // The clone runs before the writes, so row i exists.
                            if (i > 0) CloneNode(subxmlnode);
                            //国家
                            if (g114020Rows[i].GJ.Trim() != "" && g114020Rows[i].GJ.Trim() != null)
                            {
                                // The country is cut after its first space in the trimmed value.
                                int number = g114020Rows[i].GJ.Trim().ToString().IndexOf(" ");
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = g114020Rows[i].GJ.Trim().Substring(number + 1);
                            }
                            //跨国集团成员实体名称
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = g114020Rows[i].GGJDCYSTMC.ToString();
                            //成员实体注册成立地
                            subxmlnode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = g114020Rows[i].CYSTZCCLD.ToString();
                            //研发
                            if (g114020Rows[i].YF.ToString() == "-1")
                            {
                                // Each activity flag sends "0" only for "-1". Every other value,
                                // "0" included, sends "1".
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "0";
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "1";
                            }
                            if (g114020Rows[i].CYHGLWXZC.ToString() == "-1")
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = "0";
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = "1";
                            }
                            if (g114020Rows[i].CG.ToString() == "-1")
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = "0";
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = "1";
                            }
                            if (g114020Rows[i].SCZZ.ToString() == "-1")
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = "0";
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(6).InnerText = "1";
                            }
                            if (g114020Rows[i].XSSCYXHFX.ToString() == "-1")
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = "0";
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(7).InnerText = "1";
                            }
                            if (g114020Rows[i].XZGLHZCFW.ToString() == "-1")
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = "0";
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(8).InnerText = "1";
                            }
                            if (g114020Rows[i].XFGLFTGLW.ToString() == "-1")
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = "0";
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(9).InnerText = "1";
                            }
                            if (g114020Rows[i].JTNBRZ.ToString() == "-1")
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = "0";
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(10).InnerText = "1";
                            }
                            if (g114020Rows[i].JRFW.ToString() == "-1")
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = "0";
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(11).InnerText = "1";
                            }
                            if (g114020Rows[i].BX.ToString() == "-1")
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(12).InnerText = "0";
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(12).InnerText = "1";
                            }
                            if (g114020Rows[i].CYGFHQTQYGJ.ToString() == "-1")
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(13).InnerText = "0";
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(13).InnerText = "1";
                            }
                            if (g114020Rows[i].FYYQY.ToString() == "-1")
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(14).InnerText = "0";
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(14).InnerText = "1";
                            }
                            if (g114020Rows[i].QT.ToString() == "-1")
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(15).InnerText = "0";
                            }
                            else
                            {
                                subxmlnode.ChildNodes.Item(i).ChildNodes.Item(15).InnerText = "1";
                            }
                        }
                        // The group-name cell gets the company's own name from settings.
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G114020/kgqyjtmc");
                        subxmlnode.InnerText = PublicInfo.Sys_Comp.NSRMC;
                        //税款所属年度
                        string skssqYear = OD_SB_Date.YearString;
                        // The period covers the calendar year of YearString.
                        string skssqq = skssqYear + "-01-01";
                        string skssqz = skssqYear + "-12-31";
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G114020/skssqq");
                        subxmlnode.InnerText = skssqq;
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G114020/skssqz");
                        subxmlnode.InnerText = skssqz;
                    }
                    else
                    {
                        // The message names G114020, and the catch rethrows it.
                        throw new Exception("你有选择要申报的报表没有保存！\r\nG114020国别报告－跨国企业集团成员实体名单！");
                    }
                }
                else
                {
                    XmlNode xmlBsy = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw");
                    XmlNode xmlBxx = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G114020");
                    // Removes the G114020 section when 8019 is not selected.
                    xmlBsy.RemoveChild(xmlBxx);
                }

                XmlNode xmlfatherqt22 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw");
                XmlNode xmlqt22 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G114021");
                // G114021 is removed on every build, whatever the selection.
                xmlfatherqt22.RemoveChild(xmlqt22);

                #endregion 

                #region 附加说明8020

                // The lookup for 8020 also runs before the selection check.
                OD_BB_BSY model20 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8020, strTotalTime);
                // 8020 follows the same select-then-save rule.
                bool BTSL20 = new OD_SB_Declare().IfExistsBxxSel(8020, strTotalTime);
                if (BTSL20)
                {
                    if (model20 != null)
                    {
                        // Each note row rewrites the same four form cells.
                        List<OD_GL_G114030> g114030Rows = BLLInstance.CreateOD_GL_G114030().GetModelList("BXH=" + model20.BXH);
                        Sys_Comp saveComp = PublicInfo.Sys_Comp;
                        //添加基础信息
                        subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G114030/fjsmbForm");
                        //税款所属年度
                        string skssqyear = OD_SB_Date.YearString;
                        // The note form's period covers the calendar year of YearString.
                        string skssq = skssqyear + "-01-01";
                        string skszq = skssqyear + "-12-31";
                        // fjsmbForm is a single form, so only the last note record is kept.
                        for (int i = 0; i < g114030Rows.Count; i++)
                        {
                            // The name and period cells are rewritten on every pass with the same
                            // values, and only cell 3 changes.
                            subxmlnode.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRMC;
                            subxmlnode.ChildNodes.Item(1).InnerText = skssq;
                            subxmlnode.ChildNodes.Item(2).InnerText = skszq;
                            // The last record's note is the one that remains.
                            subxmlnode.ChildNodes.Item(3).InnerText = g114030Rows[i].FJSM.ToString();
                        }
                    }
                    else
                    {
                        // The message names G114030, and the catch rethrows it.
                        throw new Exception("你有选择要申报的报表没有保存！\r\nG114030附加说明表！");
                    }
                }
                else
                {
                    XmlNode xmlBsy = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw");
                    XmlNode xmlBxx = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G114030");
                    // Removes the G114030 section when 8020 is not selected.
                    xmlBsy.RemoveChild(xmlBxx);
                }

                XmlNode xmlfatherqt21 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw");
                XmlNode xmlqt21 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qyndglywwlbgywbw/qyndglywwlbg2016_G114031");
                // G114031 is removed on every build, after the 8020 section is handled.
                xmlfatherqt21.RemoveChild(xmlqt21);
                #endregion 
            }
            catch (Exception ex)
            {
                // The exception is logged before it is rethrown, so the log holds its full stack
                // trace.
                Log.Error(ex);
                // Rethrowing with "throw ex" resets the stack trace. The full trace is in the
                // logged exception, and the caller receives the table message.
                throw ex;
            }

            // This returns the document text without an XML declaration.
            return xmlDoc.InnerXml;
        }


        #region 辅助函数

        /// <summary>
        /// 克隆节点
        /// </summary>
        /// <param name="subxmlnode"></param>
        private void CloneNode(XmlNode subxmlnode)
        {
            // Every grid row is a copy of the template's first row. The deep clone carries all
            // child cells, so a new row has the same cell positions that the
            // Item(i).ChildNodes.Item(n) writes depend on. If the grid has no first row, this call
            // fails.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }

        /// <summary>
        /// 判断表格是否存在
        /// </summary>
        /// <param name="bdh">表单号</param>
        /// <returns></returns>
        private string IFCZ(int bdh)
        {
            // The result starts as "N" and becomes "Y" only through a visible match.
            string xz = "N";
            // This touches XMLList.Count, so getXMLlistGL must have run first or this throws.
            for (int i = 0; i < XMLList.Count; i++)
            {
                // Entries are matched on the BDH of each entry's OD_BB_BXX.
                if (bdh == XMLList[i].OD_BB_BXX.BDH)
                {
                    // A matching entry counts only when IsVisible is true.
                    if (XMLList[i].IsVisible == true)
                    {
                        // The loop does not stop at a match, but no branch resets the result to
                        // "N", so one visible match is enough.
                        xz = "Y";
                    }
                }
            }
            // Returns "Y" or "N". An empty list returns "N".
            return xz;
        }

        /// <summary>
        /// The list is stored in a static field, so it is shared by every instance and by later
        /// calls.
        /// </summary>
        public static void getXMLlistGL(IList<OD_XMLFileInfoEx> xmllist)
        {
            // This replaces the shared list for every instance, through the static property.
            XMLList = xmllist;
        }
        #endregion 
    }
}
