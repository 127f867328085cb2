/*
 * Builds the XML request for the non-resident enterprise income tax quarterly return. It loads a
 * fixed template from the application folder and overwrites the text of its child nodes by
 * position. Company details come from PublicInfo.Sys_Comp and the period from OD_SB_Date. The
 * figures come from two saved reports: each is found through an OD_BB_BSY header, then read row by
 * row through its own BLL list query. The main report must be found before the relief detail
 * report is looked up, and a missing report stops the build with an exception naming it. The
 * filled document is returned as a string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 非企业所得税月（季）度纳税申报表（适用于非居民企业）_2015版_XML数据包格式
    /// </summary>
    public class SB_PackData_FJM_JS_JDSB : ISB_PackData
    {
        /// <summary>
        ///获取报文(_自然季度)
        /// </summary>
        /// <returns></returns>
        public string GetBwData(EnumMonthSeasonYear inMSY)
        {
            List<string> ModelFile = new List<string>(); //模块文件列表（只承载，文件名）  ，用来存储所有代报模块
            string strWarnings = string.Empty;
            // 所有代报模块,主要为zip文件路径
            string TempPath = System.Windows.Forms.Application.StartupPath + @"\Temp_OD_SB";

            //"2009-08-12"
            string TbrqNow = DateTime.Now.ToString("yyyy-MM-dd").ToString();
            //保存应用层的xml报文，用于报送
            string appSbData = "";

            Sys_Comp inNsrxx = PublicInfo.Sys_Comp;

            XmlDocument doc = new XmlDocument();

            // StartDate, EndDate and YearOrMonth stay empty unless inMSY is Month or Season. For
            // Year, the header dates are written empty and both report lookups below receive an
            // empty period string.
            string StartDate = "";
            string EndDate = "";
            // YearOrMonth is the period key passed to both report lookups, so the saved reports
            // must have been stored under this same string to be found.
            string YearOrMonth = "";

            //月(此报表不存在月份)
            if (inMSY == EnumMonthSeasonYear.Month)
            {
                YearOrMonth = OD_SB_Date.MonthString;
                StartDate = OD_SB_Date.MonthStartString;
                EndDate = OD_SB_Date.MonthEndString;
            }
            //季
            else if (inMSY == EnumMonthSeasonYear.Season)
            {
                // These start and end strings become the header dates at children 2 and 3 of
                // headFrom.
                YearOrMonth = OD_SB_Date.SeasonString;
                StartDate = OD_SB_Date.SeasonStartString;
                EndDate = OD_SB_Date.SeasonEndString;
            }

            // Every later step addresses nodes by fixed child index, so the template's child order
            // must match these indices exactly. An element added to or removed from the template
            // shifts every value written after it.
            doc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB01665Request.xml"));

            //预缴申报表基本信息
            XmlNode Node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/sbSBbcTjqtxxVO");
            // Children 0, 4, 6 and 7 of the basic-info node come from the company record and child
            // 8 is cleared. Children 1 to 3 and 5 keep whatever text the template holds.
            Node.ChildNodes[0].InnerText = PublicInfo.Sys_Comp.FxDjxh.ToString();
            Node.ChildNodes[4].InnerText = PublicInfo.Sys_Comp.HYDMMX.ToString();
            Node.ChildNodes[6].InnerText = PublicInfo.Sys_Comp.FxJdxzDm.ToString();
            Node.ChildNodes[7].InnerText = PublicInfo.Sys_Comp.FxZgswskfjDm.ToString();
            Node.ChildNodes[8].InnerText = "";

            //表内数据
            XmlNode Node1 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/fjmqysdsjdnssbbjsSbbdxx2015VO/fjmqysdsjdnssbbsyyjssbqy2015/headFrom");
            // Header children 0 to 5 in order: taxpayer id, taxpayer name, period start, period
            // end, the fixed code "11", and today's date formatted as yyyy-MM-dd.
            Node1.ChildNodes[0].InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
            Node1.ChildNodes[1].InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
            Node1.ChildNodes[2].InnerText = StartDate;
            Node1.ChildNodes[3].InnerText = EndDate;
            Node1.ChildNodes[4].InnerText = "11";
            Node1.ChildNodes[5].InnerText = TbrqNow;

            // One BLL instance serves both header lookups in this method.
            var od_BB_BSY_BLL1 = BLLInstance.CreateOD_BB_BSY();
            // The main report header is found by taxpayer id, the fixed number 20001 and the
            // period string. Its BXH key then selects the detail rows.
            OD_BB_BSY OD_BB_BSY_Model = od_BB_BSY_BLL1.GetModel(PublicInfo.Sys_Comp.NSRSBH, 20001, YearOrMonth); //调用获取报表报送头部中月份季度,获取申报报表明细 
            // A null header means no saved report matches this period. The else branch then throws
            // before any figures are written and before the second report is looked up.
            if (OD_BB_BSY_Model != null)
            {
                // Node2 receives the main form's amounts in children 0 to 35, all addressed by
                // index.
                XmlNode Node2 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/fjmqysdsjdnssbbjsSbbdxx2015VO/fjmqysdsjdnssbbsyyjssbqy2015/fjmqysdsjdnssbbsyyjssbqy2015From");
                var OD_FJMQYSDS_JSSB_YJB_NSSBB_BLL1 = BLLInstance.CreateOD_FJMQYSDS_JSSB_YJB_NSSBB();
                // The filter text is built by concatenating the numeric BXH. Rows 0 to 14 are
                // indexed directly below, so the list must hold at least 15 entries in sheet-row
                // order. A shorter list throws ArgumentOutOfRangeException part way through, with
                // the document only partly filled.
                List<OD_FJMQYSDS_JSSB_YJB_NSSBB> listFJMQYSDS_JSSB_YJB_NSSBB = OD_FJMQYSDS_JSSB_YJB_NSSBB_BLL1.GetModelList(" BXH = " + OD_BB_BSY_Model.BXH);
                // Row k writes BQJE to child 2k and LJJE to child 2k+1. For example, row 3 fills
                // children 6 and 7, and row 14 fills children 28 and 29.
                Node2.ChildNodes.Item(0).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[0].BQJE.ToString();
                Node2.ChildNodes.Item(1).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[0].LJJE.ToString();
                Node2.ChildNodes.Item(2).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[1].BQJE.ToString();
                Node2.ChildNodes.Item(3).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[1].LJJE.ToString();
                Node2.ChildNodes.Item(4).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[2].BQJE.ToString();
                Node2.ChildNodes.Item(5).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[2].LJJE.ToString();
                Node2.ChildNodes.Item(6).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[3].BQJE.ToString();
                Node2.ChildNodes.Item(7).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[3].LJJE.ToString();
                Node2.ChildNodes.Item(8).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[4].BQJE.ToString();
                Node2.ChildNodes.Item(9).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[4].LJJE.ToString();
                Node2.ChildNodes.Item(10).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[5].BQJE.ToString();
                Node2.ChildNodes.Item(11).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[5].LJJE.ToString();
                Node2.ChildNodes.Item(12).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[6].BQJE.ToString();
                Node2.ChildNodes.Item(13).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[6].LJJE.ToString();
                Node2.ChildNodes.Item(14).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[7].BQJE.ToString();
                Node2.ChildNodes.Item(15).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[7].LJJE.ToString();
                Node2.ChildNodes.Item(16).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[8].BQJE.ToString();
                Node2.ChildNodes.Item(17).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[8].LJJE.ToString();
                Node2.ChildNodes.Item(18).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[9].BQJE.ToString();
                Node2.ChildNodes.Item(19).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[9].LJJE.ToString();
                Node2.ChildNodes.Item(20).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[10].BQJE.ToString();
                Node2.ChildNodes.Item(21).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[10].LJJE.ToString();
                Node2.ChildNodes.Item(22).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[11].BQJE.ToString();
                Node2.ChildNodes.Item(23).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[11].LJJE.ToString();
                Node2.ChildNodes.Item(24).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[12].BQJE.ToString();
                Node2.ChildNodes.Item(25).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[12].LJJE.ToString();
                Node2.ChildNodes.Item(26).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[13].BQJE.ToString();
                Node2.ChildNodes.Item(27).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[13].LJJE.ToString();
                Node2.ChildNodes.Item(28).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[14].BQJE.ToString();
                Node2.ChildNodes.Item(29).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[14].LJJE.ToString();
                // Children 30 to 34 are sent empty whatever text the template holds.
                Node2.ChildNodes.Item(30).InnerText = "";
                Node2.ChildNodes.Item(31).InnerText = "";
                Node2.ChildNodes.Item(32).InnerText = "";
                Node2.ChildNodes.Item(33).InnerText = "";
                Node2.ChildNodes.Item(34).InnerText = "";
                // The last child, 35, takes JMGDQDM from row 0 rather than from a row of its own.
                Node2.ChildNodes.Item(35).InnerText = listFJMQYSDS_JSSB_YJB_NSSBB[0].JMGDQDM.ToString();
            }
            else
            {
                throw new Exception("你有选择要申报的报表没有保存！\r\n中华人民共和国非居民企业所得税季度纳税申报表！");
            }
            //中华人民共和国非居民企业所得税优惠事项减免税额明细表
            OD_BB_BSY OD_BB_BSY_Model2 = od_BB_BSY_BLL1.GetModel(PublicInfo.Sys_Comp.NSRSBH, 20002, YearOrMonth); //调用获取报表报送头部中月份季度,获取申报报表明细 
            if (OD_BB_BSY_Model2 != null)
            {
                // Node3 receives the relief detail figures in children 0 to 65.
                XmlNode Node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/fjmqysdsjdnssbbjsSbbdxx2015VO/fjmqysdsjdnssbbsyyjssbqyssyhmxb2015/fjmqysdsjssbjdsbssyhmxb2015Form");
                var OD_FJMQYSDS_JSSB_YJB_SSYHMXB_BLL1 = BLLInstance.CreateOD_FJMQYSDS_JSSB_YJB_SSYHMXB();
                // Rows 0 to 27 are read by index below, so at least 28 entries are needed or
                // ArgumentOutOfRangeException is thrown mid-way.
                List<OD_FJMQYSDS_JSSB_YJB_SSYHMXB> listFJMQYSDS_JSSB_YJB_SSYHMXB = OD_FJMQYSDS_JSSB_YJB_SSYHMXB_BLL1.GetModelList(" BXH = " + OD_BB_BSY_Model2.BXH);
                // Rows 6, 7, 12, 13, 15, 16, 21, 22, 25 and 26 write three children each:
                // QTJMXMJMXZDM, BQJE and LJJE. Every other row writes only BQJE and LJJE. Each
                // three-child row shifts all later rows by one, so row 8 starts at child 18
                // instead of 16, and the 28 rows end at child 65.
                Node3.ChildNodes.Item(0).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[0].BQJE.ToString();
                Node3.ChildNodes.Item(1).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[0].LJJE.ToString();
                Node3.ChildNodes.Item(2).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[1].BQJE.ToString();
                Node3.ChildNodes.Item(3).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[1].LJJE.ToString();
                Node3.ChildNodes.Item(4).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[2].BQJE.ToString();
                Node3.ChildNodes.Item(5).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[2].LJJE.ToString();
                Node3.ChildNodes.Item(6).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[3].BQJE.ToString();
                Node3.ChildNodes.Item(7).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[3].LJJE.ToString();
                Node3.ChildNodes.Item(8).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[4].BQJE.ToString();
                Node3.ChildNodes.Item(9).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[4].LJJE.ToString();
                Node3.ChildNodes.Item(10).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[5].BQJE.ToString();
                Node3.ChildNodes.Item(11).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[5].LJJE.ToString();
                // Row 6 is the first three-child row: its code goes to child 12 and its amounts to
                // 13 and 14.
                Node3.ChildNodes.Item(12).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[6].QTJMXMJMXZDM.ToString();
                Node3.ChildNodes.Item(13).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[6].BQJE.ToString();
                Node3.ChildNodes.Item(14).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[6].LJJE.ToString();
                // Row 7 follows directly at 15 to 17, pushing row 8 to start at child 18.
                Node3.ChildNodes.Item(15).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[7].QTJMXMJMXZDM.ToString();
                Node3.ChildNodes.Item(16).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[7].BQJE.ToString();
                Node3.ChildNodes.Item(17).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[7].LJJE.ToString();
                Node3.ChildNodes.Item(18).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[8].BQJE.ToString();
                Node3.ChildNodes.Item(19).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[8].LJJE.ToString();
                Node3.ChildNodes.Item(20).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[9].BQJE.ToString();
                Node3.ChildNodes.Item(21).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[9].LJJE.ToString();
                Node3.ChildNodes.Item(22).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[10].BQJE.ToString();
                Node3.ChildNodes.Item(23).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[10].LJJE.ToString();
                Node3.ChildNodes.Item(24).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[11].BQJE.ToString();
                Node3.ChildNodes.Item(25).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[11].LJJE.ToString();
                // Rows 12 and 13 both carry codes, so they occupy children 26 to 31 and row 14
                // starts at 32.
                Node3.ChildNodes.Item(26).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[12].QTJMXMJMXZDM.ToString();
                Node3.ChildNodes.Item(27).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[12].BQJE.ToString();
                Node3.ChildNodes.Item(28).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[12].LJJE.ToString();
                Node3.ChildNodes.Item(29).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[13].QTJMXMJMXZDM.ToString();
                Node3.ChildNodes.Item(30).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[13].BQJE.ToString();
                Node3.ChildNodes.Item(31).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[13].LJJE.ToString();
                Node3.ChildNodes.Item(32).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[14].BQJE.ToString();
                Node3.ChildNodes.Item(33).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[14].LJJE.ToString();
                Node3.ChildNodes.Item(34).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[15].QTJMXMJMXZDM.ToString();
                Node3.ChildNodes.Item(35).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[15].BQJE.ToString();
                Node3.ChildNodes.Item(36).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[15].LJJE.ToString();
                Node3.ChildNodes.Item(37).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[16].QTJMXMJMXZDM.ToString();
                Node3.ChildNodes.Item(38).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[16].BQJE.ToString();
                Node3.ChildNodes.Item(39).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[16].LJJE.ToString();
                Node3.ChildNodes.Item(40).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[17].BQJE.ToString();
                Node3.ChildNodes.Item(41).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[17].LJJE.ToString();
                Node3.ChildNodes.Item(42).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[18].BQJE.ToString();
                Node3.ChildNodes.Item(43).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[18].LJJE.ToString();
                Node3.ChildNodes.Item(44).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[19].BQJE.ToString();
                Node3.ChildNodes.Item(45).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[19].LJJE.ToString();
                Node3.ChildNodes.Item(46).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[20].BQJE.ToString();
                Node3.ChildNodes.Item(47).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[20].LJJE.ToString();
                // Rows 21 and 22 carry codes again, at children 48 to 53; rows 23 and 24 return to
                // two children each.
                Node3.ChildNodes.Item(48).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[21].QTJMXMJMXZDM.ToString();
                Node3.ChildNodes.Item(49).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[21].BQJE.ToString();
                Node3.ChildNodes.Item(50).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[21].LJJE.ToString();
                Node3.ChildNodes.Item(51).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[22].QTJMXMJMXZDM.ToString();
                Node3.ChildNodes.Item(52).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[22].BQJE.ToString();
                Node3.ChildNodes.Item(53).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[22].LJJE.ToString();
                Node3.ChildNodes.Item(54).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[23].BQJE.ToString();
                Node3.ChildNodes.Item(55).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[23].LJJE.ToString();
                Node3.ChildNodes.Item(56).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[24].BQJE.ToString();
                Node3.ChildNodes.Item(57).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[24].LJJE.ToString();
                Node3.ChildNodes.Item(58).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[25].QTJMXMJMXZDM.ToString();
                Node3.ChildNodes.Item(59).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[25].BQJE.ToString();
                Node3.ChildNodes.Item(60).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[25].LJJE.ToString();
                Node3.ChildNodes.Item(61).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[26].QTJMXMJMXZDM.ToString();
                Node3.ChildNodes.Item(62).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[26].BQJE.ToString();
                Node3.ChildNodes.Item(63).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[26].LJJE.ToString();
                // Row 27 is the last row read and fills the final two children, 64 and 65.
                Node3.ChildNodes.Item(64).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[27].BQJE.ToString();
                Node3.ChildNodes.Item(65).InnerText = listFJMQYSDS_JSSB_YJB_SSYHMXB[27].LJJE.ToString();
            }
            else
            {
                throw new Exception("你有选择要申报的报表没有保存！\r\n税收优惠明细表！");
            }

            // Returns the serialised document; the template file on disk is only read, never
            // changed.
            return doc.InnerXml;
        }
        private void WriteSBFS(XmlDocument xmlDoc)
        {
            // 将申报方式读入sbData节点数据中
            // 1为自行申报(32)；2为汇总申报(34)
            if (PublicInfo.Sys_Comp.OD_SB_SBFS == 1)
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)
                {
                    xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "32";//自行申报
                }
            }
            else if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)
                {
                    xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "34";//汇总申报（合并申报）
                }
            }
        }

        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }

        private void CloneNode1(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(1).CloneNode(true));
        }
    }
}
