/*
 * Builds an annual declaration XML message: it loads a fixed template from the application folder,
 * writes company fields and saved table rows into the template's nodes by child position, and
 * removes the blocks of schedules that are not declared. GetBwData first chooses the period
 * strings from OD_SB_Date, then fills the header and the mandatory main return. It then walks the
 * schedules in a fixed order: each saved record is found by a numeric code plus the period string,
 * its rows are fetched by the record's BXH, and row fields are copied into the matching form node.
 * A missing record for a required or selected schedule throws an Exception whose message names the
 * table. WriteSBFS and the two CloneNode helpers act only on the document or node passed to them;
 * the class has no fields.
 */
using System;
using System.Collections.Generic;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.Xml;
using System.IO;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// Holds no state between calls. Every value is read at call time from PublicInfo.Sys_Comp,
    /// OD_SB_Date and the business layer, and the template is reloaded each time, so repeated calls
    /// start from a fresh document and reflect whatever is saved at that moment.
    /// </summary>
    public class SB_PackData_FJM_JS_NDSB : ISB_PackData
    {
        /// <summary>
        /// inMSY decides which period strings are used, both for finding saved records and for the
        /// period fields in the message. The result is the full XML text of the edited template.
        /// Besides the named exceptions for unsaved tables, a row list shorter than the indexes
        /// read throws ArgumentOutOfRangeException. A template with fewer child elements than the
        /// positions written throws NullReferenceException, because XmlNodeList.Item returns null
        /// past the end.
        /// </summary>
        public string GetBwData(EnumMonthSeasonYear inMSY)
        {
            List<string> bsbb = new List<string>();
            string xmlStr = string.Empty;//报文字串

            string TempFlash = Application.StartupPath + "\\Temp_OD_SB";

            string TerminalInfo;

            //当前日期中的日(两位)，如2011-06-02取02
            DateTime dt = System.DateTime.Now;
            // The "yyyy-MM-dd" format puts "yyyy-MM-" in the first eight characters, so
            // Substring(8) keeps exactly the two-digit day that dd produces. The day comes from
            // local time via DateTime.Now and becomes the first field of the acceptance block.
            TerminalInfo = dt.ToString("yyyy-MM-dd").Substring(8).ToString();
            string _MonthString = string.Empty;

            Sys_Comp _Sys_Comp = PublicInfo.Sys_Comp;


            XmlDocument xmlDoc = new XmlDocument();
            //获取月度或季度或年字符
            string _ND = string.Empty, _StartTime = string.Empty, _EndTime = string.Empty;
            // The three strings chosen here work as a set. _MonthString is the lookup key for
            // every saved-record query below, while _StartTime and _EndTime go into the taxpayer
            // block. Only Month and Season are tested explicitly; Year and any other enum value
            // fall through to the year strings.
            if (inMSY == EnumMonthSeasonYear.Month)
            {
                // Each branch takes the label plus the start and end strings of the same period
                // from OD_SB_Date, so the key and the written dates always describe one period.
                _MonthString = OD_SB_Date.MonthString;
                _StartTime = OD_SB_Date.MonthStartString;
                _EndTime = OD_SB_Date.MonthEndString;
            }
            else if (inMSY == EnumMonthSeasonYear.Season)
            {
                _MonthString = OD_SB_Date.SeasonString;
                _StartTime = OD_SB_Date.SeasonStartString;
                _EndTime = OD_SB_Date.SeasonEndString;
            }
            else
            {
                _MonthString = OD_SB_Date.YearString;
                _StartTime = OD_SB_Date.YearStartString;
                _EndTime = OD_SB_Date.YearEndString;
            }
            //载入申报XML
            xmlDoc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB01675Request.xml"));
            //申报_TaxStatus_BaseInfoNode
            XmlNode TaxStatus_BaseInfoNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbFjmQysdsjssbNdsbTjqtxxVO");

            // The template has just been loaded from the OnlineDeclare folder under the
            // executable's directory, and Load throws if the file is missing. The header block is
            // filled by position: child 0 gets the company's FxDjxh, and children 1 to 3 are
            // emptied so no template placeholder text is sent. Because positions rather than
            // element names are used, inserting or reordering elements in the template shifts
            // every value.
            TaxStatus_BaseInfoNode.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.FxDjxh.ToString();
            TaxStatus_BaseInfoNode.ChildNodes.Item(1).InnerText = "";
            TaxStatus_BaseInfoNode.ChildNodes.Item(2).InnerText = "";
            TaxStatus_BaseInfoNode.ChildNodes.Item(3).InnerText = "";


            //非居民企业所得税年度纳税申报表
            OD_BB_BSY od_bb_bsy_nssbb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 30001, _MonthString);
            // The main return (code 30001) has no IfExistsBxxSel check, so it is always required.
            // A null record jumps to the exception in the else branch before any schedule block is
            // touched.
            if (od_bb_bsy_nssbb != null)
            {
                // Rows are fetched with the filter string " BXH = " plus the saved record's BXH.
                // The order of the returned list is what maps rows to cells, because rows are read
                // by index. This block reads slist[0] through slist[29], so at least 30 rows must
                // come back.
                List<OD_FJMQYSDS_JSSB_NB_NSSBB> slist = BLLInstance.CreateOD_FJMQYSDS_JSSB_NB_NSSBB().GetModelList(" BXH = " + od_bb_bsy_nssbb.BXH);
                // The taxpayer block takes the identifier and name from the company record and the
                // period start and end chosen above, in that child order.
                XmlNode nssb_nsrxx = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO/fjmqysdsNdnssbb/nsrxxForm");
                nssb_nsrxx.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();//纳税人识别号
                nssb_nsrxx.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称
                nssb_nsrxx.ChildNodes.Item(2).InnerText = _StartTime;//税款所属期起
                nssb_nsrxx.ChildNodes.Item(3).InnerText = _EndTime;//税款所属期止
                // The industry value in this block is a fixed literal, whereas the main form
                // further down takes HYDM from the company record.
                nssb_nsrxx.ChildNodes.Item(4).InnerText = "11";//行业代码，暂不经过代码表

                //受理序列
                XmlNode nssb_slxx = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO/fjmqysdsNdnssbb/slxxForm");
                // The day string is the only value written to the acceptance block. Children 1
                // through 13 are set to empty text, which replaces any content the template had
                // there, so nothing left in the template is carried into the message.
                nssb_slxx.ChildNodes.Item(0).InnerText = TerminalInfo;//受理序列号
                nssb_slxx.ChildNodes.Item(1).InnerText = ""; ;//申报日期
                nssb_slxx.ChildNodes.Item(2).InnerText = ""; ;//银行交易序列号
                nssb_slxx.ChildNodes.Item(3).InnerText = "";
                nssb_slxx.ChildNodes.Item(4).InnerText = "";
                nssb_slxx.ChildNodes.Item(5).InnerText = "";
                nssb_slxx.ChildNodes.Item(6).InnerText = "";
                nssb_slxx.ChildNodes.Item(7).InnerText = "";
                nssb_slxx.ChildNodes.Item(8).InnerText = "";
                nssb_slxx.ChildNodes.Item(9).InnerText = "";
                nssb_slxx.ChildNodes.Item(10).InnerText = "";
                nssb_slxx.ChildNodes.Item(11).InnerText = "";
                nssb_slxx.ChildNodes.Item(12).InnerText = "";
                nssb_slxx.ChildNodes.Item(13).InnerText = "";

                //申报
                XmlNode nssb_fjmQysdsndnssbbJsForm = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO/fjmqysdsNdnssbb/fjmqysdsNdnssbbForm");
                // The main form starts with two company values, FxDjxh at position 0 and HYDM at
                // position 1. Saved rows begin at position 2.
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.FxDjxh.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.HYDM.ToString();//行业代码

                // Row 0 supplies two cells, JMGDQDM at 2 and JE at 3. After that each row supplies
                // only JE, at position n + 3 for row n. For example, slist[5].JE lands at 8 and
                // slist[29].JE at 32, the last position written in this form.
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(2).InnerText = slist[0].JMGDQDM.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(3).InnerText = slist[0].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(4).InnerText = slist[1].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(5).InnerText = slist[2].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(6).InnerText = slist[3].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(7).InnerText = slist[4].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(8).InnerText = slist[5].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(9).InnerText = slist[6].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(10).InnerText = slist[7].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(11).InnerText = slist[8].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(12).InnerText = slist[9].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(13).InnerText = slist[10].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(14).InnerText = slist[11].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(15).InnerText = slist[12].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(16).InnerText = slist[13].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(17).InnerText = slist[14].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(18).InnerText = slist[15].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(19).InnerText = slist[16].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(20).InnerText = slist[17].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(21).InnerText = slist[18].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(22).InnerText = slist[19].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(23).InnerText = slist[20].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(24).InnerText = slist[21].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(25).InnerText = slist[22].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(26).InnerText = slist[23].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(27).InnerText = slist[24].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(28).InnerText = slist[25].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(29).InnerText = slist[26].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(30).InnerText = slist[27].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(31).InnerText = slist[28].JE.ToString();
                nssb_fjmQysdsndnssbbJsForm.ChildNodes.Item(32).InnerText = slist[29].JE.ToString();
            }
            else
            {
                // Thrown when no saved record exists for code 30001 in this period. The message
                // says a table chosen for declaration was not saved and names the annual return.
                // No text is returned, and the partly filled document is discarded.
                throw new Exception("你有选择要申报的报表没有保存！\r\n中华人民共和国非居民企业所得税年度纳税申报表！");
            }



            #region 根据会计制度会计类型过滤报表

            //如果会计制度选为一般会计企业,需要一般企业成本支出明细表和一般企业成本收入明细表
            if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 1)
            {
                
                //一般企业收入明细表
                OD_BB_BSY od_bb_bsy_ybqysrmxb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 30002, _MonthString);
                // QYSDSN_A_KJLX chooses between two pairs of schedules. Value 1 fills the general
                // income (30002) and general cost (30004) schedules and removes the two financial
                // blocks. Value 2 fills the financial pair and removes the general pair. Any other
                // value fills none of the four and removes none, so all four blocks stay in the
                // output with their template content.
                if (od_bb_bsy_ybqysrmxb != null)
                {
                    // Like the main return, these schedules have no IfExistsBxxSel check: under
                    // value 1 both saved records must exist or packing stops with an exception.
                    List<OD_FJMQYSDS_JSSB_NB_YBQYSRMXB> slist = BLLInstance.CreateOD_FJMQYSDS_JSSB_NB_YBQYSRMXB().GetModelList(" BXH = " + od_bb_bsy_ybqysrmxb.BXH);

                    XmlNode ybqysrmxb = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO/fjmqysdsYbqysrmxb/fjmqysdsYbqysrmxbForm");
                    // A straight copy: row i's JE goes to child i for i from 0 to 25. The form
                    // therefore needs 26 children and the list at least 26 rows; any further rows
                    // are ignored.
                    for (int i = 0; i < 26; i++)
                    {
                        ybqysrmxb.ChildNodes.Item(i).InnerText = slist[i].JE.ToString();
                    }
                }
                else
                {
                    // The message names the general income schedule so the user knows which table
                    // to save before retrying.
                    throw new Exception("你有选择要申报的报表没有保存！\r\n一般企业成本收入明细表！");
                }

                //一般企业成本支出明细表
                OD_BB_BSY od_bb_bsy_ybqycbzcmxb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 30004, _MonthString);
                if (od_bb_bsy_ybqycbzcmxb != null)
                {
                    // Same shape as the income schedule: rows are fetched by the record's BXH and
                    // copied positionally.
                    List<OD_FJMQYSDS_JSSB_NB_YBQYCBZCMXB> slist = BLLInstance.CreateOD_FJMQYSDS_JSSB_NB_YBQYCBZCMXB().GetModelList(" BXH = " + od_bb_bsy_ybqycbzcmxb.BXH);

                    XmlNode result = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO/fjmqysdsYbqycbzcmxb/fjmqysdsYbqycbzcmxbForm");
                    // Again 26 cells, one JE per row. Row i goes to child i, so the row order from
                    // GetModelList must match the form's child order.
                    for (int i = 0; i < 26; i++)
                    {
                        result.ChildNodes.Item(i).InnerText = slist[i].JE.ToString();
                    }
                }
                else
                {
                    throw new Exception("你有选择要申报的报表没有保存！\r\n一般企业成本支出明细表！");
                }


                //还需把金融企业收入明细表和金融企业成本支出明细表移除
                XmlNode jsonVO = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO");
                // The financial blocks are removed only after both general schedules are filled. A
                // missing general record therefore throws before the document structure changes.
                // Removing the blocks keeps the unused schedules out of the message entirely,
                // rather than sending them empty.
                XmlNode jinrongnode1 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO/fjmqysdsJrqysrmxb");
                XmlNode jinrongnode2 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO/fjmqysdsJrqyzcmxb");

                // RemoveChild needs the node to be a direct child of jsonVO; both paths point
                // exactly one level below it.
                jsonVO.RemoveChild(jinrongnode1);
                jsonVO.RemoveChild(jinrongnode2);
            }

            //如果会计制度选为金融会计企业,需要金融企业收入明细表和金融企业成本支出明细表
            else if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 2)
            {
                //金融企业收入明细表
                OD_BB_BSY od_bb_bsy_jrysrmxb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 30003, _MonthString);
                // In the financial branch the income schedule (30003) and the cost schedule
                // (30005) are filled the same way. The loop bounds differ, 33 versus 26, and each
                // bound must equal its form's child count and not exceed its row count.
                if (od_bb_bsy_jrysrmxb != null)
                {
                    List<OD_FJMQYSDS_JSSB_NB_JRQYSRMXB> slist = BLLInstance.CreateOD_FJMQYSDS_JSSB_NB_JRQYSRMXB().GetModelList(" BXH = " + od_bb_bsy_jrysrmxb.BXH);

                    XmlNode result = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO/fjmqysdsJrqysrmxb/fjmqysdsJrqysrmxbForm");
                    for (int i = 0; i < 33; i++)
                    {
                        // Row i's JE fills child i for i from 0 to 32, so this list must hold at
                        // least 33 rows.
                        result.ChildNodes.Item(i).InnerText = slist[i].JE.ToString();
                    }
                }
                else
                {
                    throw new Exception("你有选择要申报的报表没有保存！\r\n金融企业收入明细表！");
                }


                // The financial cost record is looked up with the same company identifier and
                // period key as every other schedule; only the code differs.
                OD_BB_BSY od_bb_bsy_jrqyzcmxb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 30005, _MonthString);
                if (od_bb_bsy_jrqyzcmxb != null)
                {
                    List<OD_FJMQYSDS_JSSB_NB_JRQYCBZCMXB> slist = BLLInstance.CreateOD_FJMQYSDS_JSSB_NB_JRQYCBZCMXB().GetModelList(" BXH = " + od_bb_bsy_jrqyzcmxb.BXH);

                    XmlNode result = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO/fjmqysdsJrqyzcmxb/fjmqysdsJrqyzcmxbForm");
                    // 26 positional cells, as in the general cost schedule.
                    for (int i = 0; i < 26; i++)
                    {
                        result.ChildNodes.Item(i).InnerText = slist[i].JE.ToString();
                    }
                }
                else
                {
                    // The message names the financial cost schedule.
                    throw new Exception("你有选择要申报的报表没有保存！\r\n金融企业支出明细表！");
                }


                //再把企业收入明细表和企业成本支出明细表移除
                XmlNode jsonVO = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO");
                // Mirror of the general branch: the two general blocks are removed only after both
                // financial schedules were filled without error.
                XmlNode nonjrnode1 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO/fjmqysdsYbqycbzcmxb");
                XmlNode nonjrnode2 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO/fjmqysdsYbqysrmxb");

                jsonVO.RemoveChild(nonjrnode1);
                jsonVO.RemoveChild(nonjrnode2);

            }
            #endregion

            #region 期间费用明细表
            // The five schedules that follow (codes 30006 to 30010) share one pattern.
            // IfExistsBxxSel with the code and period decides whether the schedule belongs to this
            // declaration. When it is true, the saved record must exist or an exception names the
            // table. When it is false, the whole schedule block is removed from the parent so it
            // does not appear in the message.
            bool Flag_QJFYMXB = new OD_SB_Declare().IfExistsBxxSel(30006, _MonthString);
            if (Flag_QJFYMXB == true)
            {
                OD_BB_BSY od_bb_bsy_code = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 30006, _MonthString);
                if (od_bb_bsy_code != null)
                {
                    // Expense schedule: 26 rows (slist[0] to slist[25]) feed 81 children (0 to
                    // 80). Each row writes some of XSFY, XSFY_QZJEZF, GLFY, GLFY_QZJEZF, CWFY and
                    // CWFY_QZJEZF, always in that order and skipping the columns that row does not
                    // carry.
                    List<OD_FJMQYSDS_JSSB_NB_QJFYMXB> slist = BLLInstance.CreateOD_FJMQYSDS_JSSB_NB_QJFYMXB().GetModelList(" BXH = " + od_bb_bsy_code.BXH);
                    XmlNode result = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO/fjmqysdsQjfymxb/fjmqysdsQjfymxbForm");
                    // Trace of the start: row 0 gives two values (positions 0 and 1), rows 1 and 2
                    // give four each (2 to 9), rows 3 and 4 give two each (10 to 13), and row 5
                    // gives all six (14 to 19). Adding or dropping one column in any row shifts
                    // every later position by one.
                    result.ChildNodes.Item(0).InnerText = slist[0].XSFY.ToString();
                    result.ChildNodes.Item(1).InnerText = slist[0].GLFY.ToString();
                    result.ChildNodes.Item(2).InnerText = slist[1].XSFY.ToString();
                    result.ChildNodes.Item(3).InnerText = slist[1].XSFY_QZJEZF.ToString();
                    result.ChildNodes.Item(4).InnerText = slist[1].GLFY.ToString();
                    result.ChildNodes.Item(5).InnerText = slist[1].GLFY_QZJEZF.ToString();
                    result.ChildNodes.Item(6).InnerText = slist[2].XSFY.ToString();
                    result.ChildNodes.Item(7).InnerText = slist[2].XSFY_QZJEZF.ToString();
                    result.ChildNodes.Item(8).InnerText = slist[2].GLFY.ToString();
                    result.ChildNodes.Item(9).InnerText = slist[2].GLFY_QZJEZF.ToString();
                    result.ChildNodes.Item(10).InnerText = slist[3].XSFY.ToString();
                    result.ChildNodes.Item(11).InnerText = slist[3].GLFY.ToString();
                    result.ChildNodes.Item(12).InnerText = slist[4].XSFY.ToString();
                    result.ChildNodes.Item(13).InnerText = slist[4].GLFY.ToString();
                    result.ChildNodes.Item(14).InnerText = slist[5].XSFY.ToString();
                    result.ChildNodes.Item(15).InnerText = slist[5].XSFY_QZJEZF.ToString();
                    result.ChildNodes.Item(16).InnerText = slist[5].GLFY.ToString();
                    result.ChildNodes.Item(17).InnerText = slist[5].GLFY_QZJEZF.ToString();
                    result.ChildNodes.Item(18).InnerText = slist[5].CWFY.ToString();
                    result.ChildNodes.Item(19).InnerText = slist[5].CWFY_QZJEZF.ToString();
                    result.ChildNodes.Item(20).InnerText = slist[6].XSFY.ToString();
                    result.ChildNodes.Item(21).InnerText = slist[6].GLFY.ToString();
                    result.ChildNodes.Item(22).InnerText = slist[7].XSFY.ToString();
                    result.ChildNodes.Item(23).InnerText = slist[7].GLFY.ToString();
                    result.ChildNodes.Item(24).InnerText = slist[8].XSFY.ToString();
                    result.ChildNodes.Item(25).InnerText = slist[8].GLFY.ToString();
                    result.ChildNodes.Item(26).InnerText = slist[9].XSFY.ToString();
                    result.ChildNodes.Item(27).InnerText = slist[9].GLFY.ToString();
                    result.ChildNodes.Item(28).InnerText = slist[10].XSFY.ToString();
                    result.ChildNodes.Item(29).InnerText = slist[10].XSFY_QZJEZF.ToString();
                    result.ChildNodes.Item(30).InnerText = slist[10].GLFY.ToString();
                    result.ChildNodes.Item(31).InnerText = slist[10].GLFY_QZJEZF.ToString();
                    result.ChildNodes.Item(32).InnerText = slist[11].XSFY.ToString();
                    result.ChildNodes.Item(33).InnerText = slist[11].GLFY.ToString();
                    result.ChildNodes.Item(34).InnerText = slist[12].XSFY.ToString();
                    result.ChildNodes.Item(35).InnerText = slist[12].GLFY.ToString();
                    result.ChildNodes.Item(36).InnerText = slist[13].XSFY.ToString();
                    result.ChildNodes.Item(37).InnerText = slist[13].GLFY.ToString();
                    result.ChildNodes.Item(38).InnerText = slist[14].XSFY.ToString();
                    result.ChildNodes.Item(39).InnerText = slist[14].XSFY_QZJEZF.ToString();
                    result.ChildNodes.Item(40).InnerText = slist[14].GLFY.ToString();
                    result.ChildNodes.Item(41).InnerText = slist[14].GLFY_QZJEZF.ToString();
                    result.ChildNodes.Item(42).InnerText = slist[15].XSFY.ToString();
                    result.ChildNodes.Item(43).InnerText = slist[15].XSFY_QZJEZF.ToString();
                    result.ChildNodes.Item(44).InnerText = slist[15].GLFY.ToString();
                    result.ChildNodes.Item(45).InnerText = slist[15].GLFY_QZJEZF.ToString();
                    result.ChildNodes.Item(46).InnerText = slist[16].XSFY.ToString();
                    result.ChildNodes.Item(47).InnerText = slist[16].GLFY.ToString();
                    result.ChildNodes.Item(48).InnerText = slist[17].XSFY.ToString();
                    result.ChildNodes.Item(49).InnerText = slist[17].XSFY_QZJEZF.ToString();
                    result.ChildNodes.Item(50).InnerText = slist[17].GLFY.ToString();
                    result.ChildNodes.Item(51).InnerText = slist[17].GLFY_QZJEZF.ToString();
                    result.ChildNodes.Item(52).InnerText = slist[18].XSFY.ToString();
                    result.ChildNodes.Item(53).InnerText = slist[18].XSFY_QZJEZF.ToString();
                    result.ChildNodes.Item(54).InnerText = slist[18].GLFY.ToString();
                    result.ChildNodes.Item(55).InnerText = slist[18].GLFY_QZJEZF.ToString();
                    result.ChildNodes.Item(56).InnerText = slist[19].XSFY.ToString();
                    result.ChildNodes.Item(57).InnerText = slist[19].GLFY.ToString();
                    // Rows 20 and 21 carry only CWFY with CWFY_QZJEZF, and row 22 only CWFY, at
                    // 62. The closing rows 23 to 25 carry all six columns, filling 63 to 80.
                    result.ChildNodes.Item(58).InnerText = slist[20].CWFY.ToString();
                    result.ChildNodes.Item(59).InnerText = slist[20].CWFY_QZJEZF.ToString();
                    result.ChildNodes.Item(60).InnerText = slist[21].CWFY.ToString();
                    result.ChildNodes.Item(61).InnerText = slist[21].CWFY_QZJEZF.ToString();
                    result.ChildNodes.Item(62).InnerText = slist[22].CWFY.ToString();
                    result.ChildNodes.Item(63).InnerText = slist[23].XSFY.ToString();
                    result.ChildNodes.Item(64).InnerText = slist[23].XSFY_QZJEZF.ToString();
                    result.ChildNodes.Item(65).InnerText = slist[23].GLFY.ToString();
                    result.ChildNodes.Item(66).InnerText = slist[23].GLFY_QZJEZF.ToString();
                    result.ChildNodes.Item(67).InnerText = slist[23].CWFY.ToString();
                    result.ChildNodes.Item(68).InnerText = slist[23].CWFY_QZJEZF.ToString();
                    result.ChildNodes.Item(69).InnerText = slist[24].XSFY.ToString();
                    result.ChildNodes.Item(70).InnerText = slist[24].XSFY_QZJEZF.ToString();
                    result.ChildNodes.Item(71).InnerText = slist[24].GLFY.ToString();
                    result.ChildNodes.Item(72).InnerText = slist[24].GLFY_QZJEZF.ToString();
                    result.ChildNodes.Item(73).InnerText = slist[24].CWFY.ToString();
                    result.ChildNodes.Item(74).InnerText = slist[24].CWFY_QZJEZF.ToString();
                    result.ChildNodes.Item(75).InnerText = slist[25].XSFY.ToString();
                    result.ChildNodes.Item(76).InnerText = slist[25].XSFY_QZJEZF.ToString();
                    result.ChildNodes.Item(77).InnerText = slist[25].GLFY.ToString();
                    result.ChildNodes.Item(78).InnerText = slist[25].GLFY_QZJEZF.ToString();
                    result.ChildNodes.Item(79).InnerText = slist[25].CWFY.ToString();
                    result.ChildNodes.Item(80).InnerText = slist[25].CWFY_QZJEZF.ToString();
                }
                else
                {
                    throw new Exception("你有选择要申报的报表没有保存！\r\n期间费用明细表！");
                }
            }
            else
            {
                // Reached when the expense schedule is not selected. Its block is removed, so no
                // empty form is sent for it.
                XmlNode jsonVO = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO");
                XmlNode s1n9 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO/fjmqysdsQjfymxb");
                jsonVO.RemoveChild(s1n9);
            }

            #endregion

            #region  纳税调整项目明细表
            bool Flag_NSTZXMMXB = new OD_SB_Declare().IfExistsBxxSel(30007, _MonthString);
            if (Flag_NSTZXMMXB == true)
            {
                OD_BB_BSY od_bb_bsy_code = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 30007, _MonthString);
                if (od_bb_bsy_code != null)
                {
                    // Adjustment schedule: 44 rows (slist[0] to slist[43]) feed 119 children (0 to
                    // 118). Each row writes a subset of ZZJE, SSJE, TZJE and TJJE, always in that
                    // order.
                    List<OD_FJMQYSDS_JSSB_NB_NSTZXMMXB> slist = BLLInstance.CreateOD_FJMQYSDS_JSSB_NB_NSTZXMMXB().GetModelList(" BXH = " + od_bb_bsy_code.BXH);

                    XmlNode result = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO/fjmqysdsNstzxmmxb/fjmqysdsNstzxmmxbForm");
                    // Trace of the start: row 0 gives TZJE and TJJE at 0 and 1, row 1 gives SSJE
                    // and TZJE at 2 and 3, rows 2 and 3 give all four (4 to 11), and row 4 only
                    // TJJE at 12.
                    result.ChildNodes.Item(0).InnerText = slist[0].TZJE.ToString();
                    result.ChildNodes.Item(1).InnerText = slist[0].TJJE.ToString();
                    result.ChildNodes.Item(2).InnerText = slist[1].SSJE.ToString();
                    result.ChildNodes.Item(3).InnerText = slist[1].TZJE.ToString();
                    result.ChildNodes.Item(4).InnerText = slist[2].ZZJE.ToString();
                    result.ChildNodes.Item(5).InnerText = slist[2].SSJE.ToString();
                    result.ChildNodes.Item(6).InnerText = slist[2].TZJE.ToString();
                    result.ChildNodes.Item(7).InnerText = slist[2].TJJE.ToString();
                    result.ChildNodes.Item(8).InnerText = slist[3].ZZJE.ToString();
                    result.ChildNodes.Item(9).InnerText = slist[3].SSJE.ToString();
                    result.ChildNodes.Item(10).InnerText = slist[3].TZJE.ToString();
                    result.ChildNodes.Item(11).InnerText = slist[3].TJJE.ToString();
                    result.ChildNodes.Item(12).InnerText = slist[4].TJJE.ToString();
                    result.ChildNodes.Item(13).InnerText = slist[5].TZJE.ToString();
                    result.ChildNodes.Item(14).InnerText = slist[6].ZZJE.ToString();
                    result.ChildNodes.Item(15).InnerText = slist[6].TZJE.ToString();
                    result.ChildNodes.Item(16).InnerText = slist[6].TJJE.ToString();
                    result.ChildNodes.Item(17).InnerText = slist[7].TZJE.ToString();
                    result.ChildNodes.Item(18).InnerText = slist[7].TJJE.ToString();
                    result.ChildNodes.Item(19).InnerText = slist[8].TZJE.ToString();
                    result.ChildNodes.Item(20).InnerText = slist[8].TJJE.ToString();
                    result.ChildNodes.Item(21).InnerText = slist[9].ZZJE.ToString();
                    result.ChildNodes.Item(22).InnerText = slist[9].SSJE.ToString();
                    result.ChildNodes.Item(23).InnerText = slist[9].TZJE.ToString();
                    result.ChildNodes.Item(24).InnerText = slist[9].TJJE.ToString();
                    result.ChildNodes.Item(25).InnerText = slist[10].ZZJE.ToString();
                    result.ChildNodes.Item(26).InnerText = slist[10].SSJE.ToString();
                    result.ChildNodes.Item(27).InnerText = slist[10].TZJE.ToString();
                    result.ChildNodes.Item(28).InnerText = slist[10].TJJE.ToString();
                    result.ChildNodes.Item(29).InnerText = slist[11].TZJE.ToString();
                    result.ChildNodes.Item(30).InnerText = slist[11].TJJE.ToString();
                    result.ChildNodes.Item(31).InnerText = slist[12].SSJE.ToString();
                    result.ChildNodes.Item(32).InnerText = slist[12].TJJE.ToString();
                    result.ChildNodes.Item(33).InnerText = slist[13].ZZJE.ToString();
                    result.ChildNodes.Item(34).InnerText = slist[13].SSJE.ToString();
                    result.ChildNodes.Item(35).InnerText = slist[13].TZJE.ToString();
                    result.ChildNodes.Item(36).InnerText = slist[13].TJJE.ToString();
                    result.ChildNodes.Item(37).InnerText = slist[14].ZZJE.ToString();
                    result.ChildNodes.Item(38).InnerText = slist[14].SSJE.ToString();
                    result.ChildNodes.Item(39).InnerText = slist[14].TZJE.ToString();
                    result.ChildNodes.Item(40).InnerText = slist[15].TZJE.ToString();
                    result.ChildNodes.Item(41).InnerText = slist[15].TJJE.ToString();
                    result.ChildNodes.Item(42).InnerText = slist[16].ZZJE.ToString();
                    result.ChildNodes.Item(43).InnerText = slist[16].SSJE.ToString();
                    result.ChildNodes.Item(44).InnerText = slist[16].TZJE.ToString();
                    result.ChildNodes.Item(45).InnerText = slist[17].ZZJE.ToString();
                    result.ChildNodes.Item(46).InnerText = slist[17].SSJE.ToString();
                    result.ChildNodes.Item(47).InnerText = slist[17].TZJE.ToString();
                    result.ChildNodes.Item(48).InnerText = slist[17].TJJE.ToString();
                    result.ChildNodes.Item(49).InnerText = slist[18].ZZJE.ToString();
                    result.ChildNodes.Item(50).InnerText = slist[18].TZJE.ToString();
                    result.ChildNodes.Item(51).InnerText = slist[19].ZZJE.ToString();
                    result.ChildNodes.Item(52).InnerText = slist[19].TZJE.ToString();
                    result.ChildNodes.Item(53).InnerText = slist[20].ZZJE.ToString();
                    result.ChildNodes.Item(54).InnerText = slist[20].TZJE.ToString();
                    result.ChildNodes.Item(55).InnerText = slist[21].ZZJE.ToString();
                    result.ChildNodes.Item(56).InnerText = slist[21].SSJE.ToString();
                    result.ChildNodes.Item(57).InnerText = slist[21].TZJE.ToString();
                    result.ChildNodes.Item(58).InnerText = slist[21].TJJE.ToString();
                    result.ChildNodes.Item(59).InnerText = slist[22].ZZJE.ToString();
                    result.ChildNodes.Item(60).InnerText = slist[22].SSJE.ToString();
                    result.ChildNodes.Item(61).InnerText = slist[22].TZJE.ToString();
                    result.ChildNodes.Item(62).InnerText = slist[23].TZJE.ToString();
                    result.ChildNodes.Item(63).InnerText = slist[24].TZJE.ToString();
                    result.ChildNodes.Item(64).InnerText = slist[25].ZZJE.ToString();
                    result.ChildNodes.Item(65).InnerText = slist[25].SSJE.ToString();
                    result.ChildNodes.Item(66).InnerText = slist[25].TZJE.ToString();
                    result.ChildNodes.Item(67).InnerText = slist[25].TJJE.ToString();
                    result.ChildNodes.Item(68).InnerText = slist[26].ZZJE.ToString();
                    result.ChildNodes.Item(69).InnerText = slist[26].TZJE.ToString();
                    result.ChildNodes.Item(70).InnerText = slist[27].TZJE.ToString();
                    result.ChildNodes.Item(71).InnerText = slist[28].ZZJE.ToString();
                    result.ChildNodes.Item(72).InnerText = slist[28].SSJE.ToString();
                    result.ChildNodes.Item(73).InnerText = slist[28].TZJE.ToString();
                    result.ChildNodes.Item(74).InnerText = slist[28].TJJE.ToString();
                    result.ChildNodes.Item(75).InnerText = slist[29].TZJE.ToString();
                    result.ChildNodes.Item(76).InnerText = slist[29].TJJE.ToString();
                    // Rows 30 and 31 carry all four columns, while row 32 skips SSJE, which is why
                    // row 33 starts at 88 rather than 89.
                    result.ChildNodes.Item(77).InnerText = slist[30].ZZJE.ToString();
                    result.ChildNodes.Item(78).InnerText = slist[30].SSJE.ToString();
                    result.ChildNodes.Item(79).InnerText = slist[30].TZJE.ToString();
                    result.ChildNodes.Item(80).InnerText = slist[30].TJJE.ToString();
                    result.ChildNodes.Item(81).InnerText = slist[31].ZZJE.ToString();
                    result.ChildNodes.Item(82).InnerText = slist[31].SSJE.ToString();
                    result.ChildNodes.Item(83).InnerText = slist[31].TZJE.ToString();
                    result.ChildNodes.Item(84).InnerText = slist[31].TJJE.ToString();
                    result.ChildNodes.Item(85).InnerText = slist[32].ZZJE.ToString();
                    result.ChildNodes.Item(86).InnerText = slist[32].TZJE.ToString();
                    result.ChildNodes.Item(87).InnerText = slist[32].TJJE.ToString();
                    result.ChildNodes.Item(88).InnerText = slist[33].ZZJE.ToString();
                    result.ChildNodes.Item(89).InnerText = slist[33].SSJE.ToString();
                    result.ChildNodes.Item(90).InnerText = slist[33].TZJE.ToString();
                    result.ChildNodes.Item(91).InnerText = slist[33].TJJE.ToString();
                    result.ChildNodes.Item(92).InnerText = slist[34].ZZJE.ToString();
                    result.ChildNodes.Item(93).InnerText = slist[34].SSJE.ToString();
                    result.ChildNodes.Item(94).InnerText = slist[34].TZJE.ToString();
                    result.ChildNodes.Item(95).InnerText = slist[34].TJJE.ToString();
                    result.ChildNodes.Item(96).InnerText = slist[35].TZJE.ToString();
                    result.ChildNodes.Item(97).InnerText = slist[35].TJJE.ToString();
                    result.ChildNodes.Item(98).InnerText = slist[36].ZZJE.ToString();
                    result.ChildNodes.Item(99).InnerText = slist[36].SSJE.ToString();
                    result.ChildNodes.Item(100).InnerText = slist[36].TZJE.ToString();
                    result.ChildNodes.Item(101).InnerText = slist[36].TJJE.ToString();
                    result.ChildNodes.Item(102).InnerText = slist[37].TZJE.ToString();
                    result.ChildNodes.Item(103).InnerText = slist[37].TJJE.ToString();
                    result.ChildNodes.Item(104).InnerText = slist[38].ZZJE.ToString();
                    result.ChildNodes.Item(105).InnerText = slist[38].SSJE.ToString();
                    result.ChildNodes.Item(106).InnerText = slist[38].TZJE.ToString();
                    result.ChildNodes.Item(107).InnerText = slist[38].TJJE.ToString();
                    result.ChildNodes.Item(108).InnerText = slist[39].SSJE.ToString();
                    result.ChildNodes.Item(109).InnerText = slist[39].TZJE.ToString();
                    result.ChildNodes.Item(110).InnerText = slist[39].TJJE.ToString();
                    // The last four rows, 40 to 43, each give TZJE then TJJE, ending at position
                    // 118. So the list must hold at least 44 rows.
                    result.ChildNodes.Item(111).InnerText = slist[40].TZJE.ToString();
                    result.ChildNodes.Item(112).InnerText = slist[40].TJJE.ToString();
                    result.ChildNodes.Item(113).InnerText = slist[41].TZJE.ToString();
                    result.ChildNodes.Item(114).InnerText = slist[41].TJJE.ToString();
                    result.ChildNodes.Item(115).InnerText = slist[42].TZJE.ToString();
                    result.ChildNodes.Item(116).InnerText = slist[42].TJJE.ToString();
                    result.ChildNodes.Item(117).InnerText = slist[43].TZJE.ToString();
                    result.ChildNodes.Item(118).InnerText = slist[43].TJJE.ToString();
                }
                else
                {
                    throw new Exception("你有选择要申报的报表没有保存！\r\n纳税调整项目明细表！");
                }
            }
            else
            {
                // Reached when the adjustment schedule is not selected; its block is removed.
                XmlNode jsonVO = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO");
                XmlNode s1n9 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO/fjmqysdsNstzxmmxb");
                jsonVO.RemoveChild(s1n9);
            }

            #endregion

            #region 税收优惠明细表
            bool Flag_SSYHMXB = new OD_SB_Declare().IfExistsBxxSel(30008, _MonthString);
            if (Flag_SSYHMXB == true)
            {
                OD_BB_BSY od_bb_bsy_ssyhmxb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 30008, _MonthString);
                if (od_bb_bsy_ssyhmxb != null)
                {
                    // Tax incentive schedule: 34 rows (slist[0] to slist[33]) feed 46 children (0
                    // to 45). Most rows write only JE. Rows 8, 9, 14, 15, 18, 19, 24, 25, 28, 29,
                    // 31 and 32 write QTJMXMJMXZDM first and then JE, taking two positions each,
                    // which accounts for the 12 extra cells.
                    List<OD_FJMQYSDS_JSSB_NB_SSYHMXB> slist = BLLInstance.CreateOD_FJMQYSDS_JSSB_NB_SSYHMXB().GetModelList(" BXH = " + od_bb_bsy_ssyhmxb.BXH);

                    XmlNode result = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO/fjmqysdsSsyhmxb/fjmqysdsSsyhmxbForm");
                    result.ChildNodes.Item(0).InnerText = slist[0].JE.ToString();
                    result.ChildNodes.Item(1).InnerText = slist[1].JE.ToString();
                    result.ChildNodes.Item(2).InnerText = slist[2].JE.ToString();
                    result.ChildNodes.Item(3).InnerText = slist[3].JE.ToString();
                    result.ChildNodes.Item(4).InnerText = slist[4].JE.ToString();
                    result.ChildNodes.Item(5).InnerText = slist[5].JE.ToString();
                    result.ChildNodes.Item(6).InnerText = slist[6].JE.ToString();
                    result.ChildNodes.Item(7).InnerText = slist[7].JE.ToString();
                    // Trace: rows 0 to 7 fill positions 0 to 7 one-for-one. Row 8 takes 8 and 9,
                    // and row 9 takes 10 and 11, so row 10's JE lands at 12.
                    result.ChildNodes.Item(8).InnerText = slist[8].QTJMXMJMXZDM.ToString();
                    result.ChildNodes.Item(9).InnerText = slist[8].JE.ToString();
                    result.ChildNodes.Item(10).InnerText = slist[9].QTJMXMJMXZDM.ToString();
                    result.ChildNodes.Item(11).InnerText = slist[9].JE.ToString();
                    result.ChildNodes.Item(12).InnerText = slist[10].JE.ToString();
                    result.ChildNodes.Item(13).InnerText = slist[11].JE.ToString();
                    result.ChildNodes.Item(14).InnerText = slist[12].JE.ToString();
                    result.ChildNodes.Item(15).InnerText = slist[13].JE.ToString();
                    result.ChildNodes.Item(16).InnerText = slist[14].QTJMXMJMXZDM.ToString();
                    result.ChildNodes.Item(17).InnerText = slist[14].JE.ToString();
                    result.ChildNodes.Item(18).InnerText = slist[15].QTJMXMJMXZDM.ToString();
                    result.ChildNodes.Item(19).InnerText = slist[15].JE.ToString();
                    result.ChildNodes.Item(20).InnerText = slist[16].JE.ToString();
                    result.ChildNodes.Item(21).InnerText = slist[17].JE.ToString();
                    result.ChildNodes.Item(22).InnerText = slist[18].QTJMXMJMXZDM.ToString();
                    result.ChildNodes.Item(23).InnerText = slist[18].JE.ToString();
                    result.ChildNodes.Item(24).InnerText = slist[19].QTJMXMJMXZDM.ToString();
                    result.ChildNodes.Item(25).InnerText = slist[19].JE.ToString();
                    result.ChildNodes.Item(26).InnerText = slist[20].JE.ToString();
                    result.ChildNodes.Item(27).InnerText = slist[21].JE.ToString();
                    result.ChildNodes.Item(28).InnerText = slist[22].JE.ToString();
                    result.ChildNodes.Item(29).InnerText = slist[23].JE.ToString();
                    result.ChildNodes.Item(30).InnerText = slist[24].QTJMXMJMXZDM.ToString();
                    result.ChildNodes.Item(31).InnerText = slist[24].JE.ToString();
                    result.ChildNodes.Item(32).InnerText = slist[25].QTJMXMJMXZDM.ToString();
                    result.ChildNodes.Item(33).InnerText = slist[25].JE.ToString();
                    result.ChildNodes.Item(34).InnerText = slist[26].JE.ToString();
                    result.ChildNodes.Item(35).InnerText = slist[27].JE.ToString();
                    result.ChildNodes.Item(36).InnerText = slist[28].QTJMXMJMXZDM.ToString();
                    result.ChildNodes.Item(37).InnerText = slist[28].JE.ToString();
                    result.ChildNodes.Item(38).InnerText = slist[29].QTJMXMJMXZDM.ToString();
                    result.ChildNodes.Item(39).InnerText = slist[29].JE.ToString();
                    result.ChildNodes.Item(40).InnerText = slist[30].JE.ToString();
                    result.ChildNodes.Item(41).InnerText = slist[31].QTJMXMJMXZDM.ToString();
                    result.ChildNodes.Item(42).InnerText = slist[31].JE.ToString();
                    result.ChildNodes.Item(43).InnerText = slist[32].QTJMXMJMXZDM.ToString();
                    result.ChildNodes.Item(44).InnerText = slist[32].JE.ToString();
                    result.ChildNodes.Item(45).InnerText = slist[33].JE.ToString();

                }
                else
                {
                    throw new Exception("你有选择要申报的报表没有保存！\r\n税收优惠明细表！");
                }
            }
            else
            {
                // Reached when the tax incentive schedule is not selected; its block is removed.
                XmlNode jsonVO = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO");
                XmlNode s1n9 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO/fjmqysdsSsyhmxb");
                jsonVO.RemoveChild(s1n9);
            }


            #endregion

            #region 企业所得税弥补亏损明细表
            bool Flag_JssbMbksmxsbb = new OD_SB_Declare().IfExistsBxxSel(30009, _MonthString);
            if (Flag_JssbMbksmxsbb == true)
            {
                OD_BB_BSY od_bb_bsy_ssyhmxb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 30009, _MonthString);
                if (od_bb_bsy_ssyhmxb != null)
                {
                    // Loss schedule: 7 rows feed 44 children. The form path must match the
                    // template's element name exactly as spelled here, ending in "From".
                    List<OD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB> slist = BLLInstance.CreateOD_FJMQYSDS_JSSB_NB_QYSDSMBKSMXB().GetModelList(" BXH = " + od_bb_bsy_ssyhmxb.BXH);

                    XmlNode result = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO/fjmqysdsJssbMbksmxsbb/fjmqysdsJssbMbksmxsbbFrom");
                    // Each row writes ND1, NSTZHSD and DNKMBDKSE, then a shrinking set of the four
                    // earlier-year columns, then HJ_YQNDKSYMBE, BNDSJMBDYQNDKSE and KJZYHNDMBDKSE
                    // where present. Rows 0 and 1 take nine positions each (0 to 17), row 2 takes
                    // eight (18 to 25), row 3 seven (26 to 32), and rows 4 and 5 five each (33 to
                    // 42). Row 6 writes only KJZYHNDMBDKSE, at 43.
                    result.ChildNodes.Item(0).InnerText = slist[0].ND1.ToString();
                    result.ChildNodes.Item(1).InnerText = slist[0].NSTZHSD.ToString();
                    result.ChildNodes.Item(2).InnerText = slist[0].DNKMBDKSE.ToString();
                    result.ChildNodes.Item(3).InnerText = slist[0].QSiND_YQNDKSYMBE.ToString();
                    result.ChildNodes.Item(4).InnerText = slist[0].QSanND_YQNDKSYMBE.ToString();
                    result.ChildNodes.Item(5).InnerText = slist[0].QErND_YQNDKSYMBE.ToString();
                    result.ChildNodes.Item(6).InnerText = slist[0].QYiND_YQNDKSYMBE.ToString();
                    result.ChildNodes.Item(7).InnerText = slist[0].HJ_YQNDKSYMBE.ToString();
                    result.ChildNodes.Item(8).InnerText = slist[0].BNDSJMBDYQNDKSE.ToString();
                    result.ChildNodes.Item(9).InnerText = slist[1].ND1.ToString();
                    result.ChildNodes.Item(10).InnerText = slist[1].NSTZHSD.ToString();
                    result.ChildNodes.Item(11).InnerText = slist[1].DNKMBDKSE.ToString();
                    result.ChildNodes.Item(12).InnerText = slist[1].QSanND_YQNDKSYMBE.ToString();
                    result.ChildNodes.Item(13).InnerText = slist[1].QErND_YQNDKSYMBE.ToString();
                    result.ChildNodes.Item(14).InnerText = slist[1].QYiND_YQNDKSYMBE.ToString();
                    result.ChildNodes.Item(15).InnerText = slist[1].HJ_YQNDKSYMBE.ToString();
                    result.ChildNodes.Item(16).InnerText = slist[1].BNDSJMBDYQNDKSE.ToString();
                    result.ChildNodes.Item(17).InnerText = slist[1].KJZYHNDMBDKSE.ToString();
                    result.ChildNodes.Item(18).InnerText = slist[2].ND1.ToString();
                    result.ChildNodes.Item(19).InnerText = slist[2].NSTZHSD.ToString();
                    result.ChildNodes.Item(20).InnerText = slist[2].DNKMBDKSE.ToString();
                    result.ChildNodes.Item(21).InnerText = slist[2].QErND_YQNDKSYMBE.ToString();
                    result.ChildNodes.Item(22).InnerText = slist[2].QYiND_YQNDKSYMBE.ToString();
                    result.ChildNodes.Item(23).InnerText = slist[2].HJ_YQNDKSYMBE.ToString();
                    result.ChildNodes.Item(24).InnerText = slist[2].BNDSJMBDYQNDKSE.ToString();
                    result.ChildNodes.Item(25).InnerText = slist[2].KJZYHNDMBDKSE.ToString();
                    result.ChildNodes.Item(26).InnerText = slist[3].ND1.ToString();
                    result.ChildNodes.Item(27).InnerText = slist[3].NSTZHSD.ToString();
                    result.ChildNodes.Item(28).InnerText = slist[3].DNKMBDKSE.ToString();
                    result.ChildNodes.Item(29).InnerText = slist[3].QYiND_YQNDKSYMBE.ToString();
                    result.ChildNodes.Item(30).InnerText = slist[3].HJ_YQNDKSYMBE.ToString();
                    result.ChildNodes.Item(31).InnerText = slist[3].BNDSJMBDYQNDKSE.ToString();
                    result.ChildNodes.Item(32).InnerText = slist[3].KJZYHNDMBDKSE.ToString();
                    result.ChildNodes.Item(33).InnerText = slist[4].ND1.ToString();
                    result.ChildNodes.Item(34).InnerText = slist[4].NSTZHSD.ToString();
                    result.ChildNodes.Item(35).InnerText = slist[4].DNKMBDKSE.ToString();
                    result.ChildNodes.Item(36).InnerText = slist[4].BNDSJMBDYQNDKSE.ToString();
                    result.ChildNodes.Item(37).InnerText = slist[4].KJZYHNDMBDKSE.ToString();
                    result.ChildNodes.Item(38).InnerText = slist[5].ND1.ToString();
                    result.ChildNodes.Item(39).InnerText = slist[5].NSTZHSD.ToString();
                    result.ChildNodes.Item(40).InnerText = slist[5].DNKMBDKSE.ToString();
                    result.ChildNodes.Item(41).InnerText = slist[5].BNDSJMBDYQNDKSE.ToString();
                    result.ChildNodes.Item(42).InnerText = slist[5].KJZYHNDMBDKSE.ToString();
                    result.ChildNodes.Item(43).InnerText = slist[6].KJZYHNDMBDKSE.ToString();
                }
                else
                {
                    throw new Exception("你有选择要申报的报表没有保存！\r\n企业所得税弥补亏损明细表！");
                }
            }
            else
            {
                // Reached when the loss schedule is not selected; its block is removed.
                XmlNode jsonVO = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO");
                XmlNode s1n9 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO/fjmqysdsJssbMbksmxsbb");
                jsonVO.RemoveChild(s1n9);
            }
            #endregion

            #region 对外合作开采石油企业勘探开发费用年度明细表
            bool Flag_DWHZKCSYQYKTKFFYNDMXB = new OD_SB_Declare().IfExistsBxxSel(30010, _MonthString);
            if (Flag_DWHZKCSYQYKTKFFYNDMXB == true)
            {
                OD_BB_BSY od_bb_bsy_ssyhmxb = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 30010, _MonthString);
                if (od_bb_bsy_ssyhmxb != null)
                {
                    // Exploration cost schedule: unlike the fixed-size forms above, the number of
                    // written cells grows with the number of rows returned.
                    List<OD_FJMQYSDS_JSSB_NB_DWHZKCSYQYKTKFFYNDMXB> slist = BLLInstance.CreateOD_FJMQYSDS_JSSB_NB_DWHZKCSYQYKTKFFYNDMXB().GetModelList(" BXH = " + od_bb_bsy_ssyhmxb.BXH);

                    XmlNode result = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO/fjmqysdsDwhzkcsyqyktkffyndmxb/fjmqysdsDwhzkcsyqyktkffyndmxbForm");
                    // The three HTQH values are written once, from row 0 only, into positions 0 to
                    // 2. An empty list throws here, before the loop runs.
                    result.ChildNodes.Item(0).InnerText = slist[0].HTQH1.ToString();
                    result.ChildNodes.Item(1).InnerText = slist[0].HTQH2.ToString();
                    result.ChildNodes.Item(2).InnerText = slist[0].HTQH3.ToString();
                    // jj is a running cursor that starts after the three header cells and advances
                    // by nine per row, so row i occupies positions 3 + 9i to 11 + 9i. For example,
                    // two rows fill 3 to 11 and 12 to 20. The form therefore needs at least 3 + 9
                    // × Count children, or the write past the end hits a null node.
                    int jj = 3;
                    for (int i = 0; i < slist.Count; i++)
                    {
                        result.ChildNodes.Item(jj).InnerText = slist[i].CGBL1.ToString(); jj++;
                        result.ChildNodes.Item(jj).InnerText = slist[i].CGBL2.ToString(); jj++;
                        result.ChildNodes.Item(jj).InnerText = slist[i].CGBL3.ToString(); jj++;
                        result.ChildNodes.Item(jj).InnerText = slist[i].BQHJS_CLHZBFTFY.ToString(); jj++;
                        result.ChildNodes.Item(jj).InnerText = slist[i].LJZS_CLHZBFTFY.ToString(); jj++;
                        result.ChildNodes.Item(jj).InnerText = slist[i].GSJTFTD_BNLRLHZBDFY.ToString(); jj++;
                        result.ChildNodes.Item(jj).InnerText = slist[i].DDFSD_BNLRLHZBDFY.ToString(); jj++;
                        result.ChildNodes.Item(jj).InnerText = slist[i].BQHJ_BNLRLHZBDFY.ToString(); jj++;
                        result.ChildNodes.Item(jj).InnerText = slist[i].LJZS_BNLRLHZBDFY.ToString(); jj++;

                    }
                }
                else
                {
                    throw new Exception("你有选择要申报的报表没有保存！\r\n对外合作开采石油企业勘探开发费用年度明细表！");
                }
            }
            else
            {
                // Reached when the exploration cost schedule is not selected; its block is
                // removed.
                XmlNode jsonVO = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO");
                XmlNode s1n9 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO/fjmqysdsDwhzkcsyqyktkffyndmxb");
                jsonVO.RemoveChild(s1n9);
            }
            #endregion

            #region 固定信息

            XmlNode sss, kkk;
            // This block is removed on every call, whatever the period or company settings, and
            // nothing in this method fills it. It never appears in the returned message.
            sss = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO");
            kkk = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/fjmqysdsndnssbbjsSbbdxxVO/hsyqscssqzfqkb");
            sss.RemoveChild(kkk);
            #endregion

            // InnerXml serializes the whole edited document, including the filled forms and
            // without the removed blocks. Nothing is written to disk.
            return xmlDoc.InnerXml;

        }

        //20130411根据申报方式控制报文中的sbfsDm节点的值
        private void WriteSBFS(XmlDocument xmlDoc)
        {
            // 2税控IC卡方式申报 1网络版

            if (PublicInfo.Sys_Comp.OD_SB_SBFS == 1)
            {
                // Only OD_SB_SBFS values 1 and 2 change anything. They write a fixed code into the
                // first sbfsDm element found anywhere in the document; any other value leaves that
                // element as the template had it. The null test handles documents with no sbfsDm
                // element, since the list indexer returns null past the end.
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null) xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "32";
            }
            else if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
            {

                // Same lookup as the value-1 branch, writing a different code for value 2.
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null) xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "34";

            }

        }
        /// <summary>
        /// 复制第一个子节点并追加到末尾
        /// </summary>
        /// <param name="subxmlnode">复制块</param>
        private void CloneNode(XmlNode subxmlnode)
        {
            // CloneNode(true) deep-copies the first child with all its descendants and current
            // text, and AppendChild adds the copy as the last child, so a repeating block grows by
            // one entry. A node with no children makes Item(0) return null, and the clone call
            // then throws.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }
        private void CloneNode1(XmlNode subxmlnode)
        {
            // Same as CloneNode, but it copies the second child, index 1. The node must have at
            // least two children.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(1).CloneNode(true));
        }

    }
}
