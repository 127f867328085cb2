/*
 * Fills an XML request template with a company's data and the saved report rows for one period,
 * then returns the document's XML text. GetBwData picks a period name and start/end strings from
 * the month, season or year choice, loads the template, and writes company fields from
 * PublicInfo.Sys_Comp. It then uses the period name to find the saved OD_BB_BSY record, whose BXH
 * keys the three row lists copied into the form and its grid. Every field is addressed by child
 * position, so the template's element order must match the indexes used here. If no saved record
 * exists, the method throws instead of returning partial XML.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 非居民季汇算 
    /// </summary>
    public class SB_PackData_FJM_HD_JDSB : ISB_PackData
    {
        #region ISB_PackData 成员

        /// <summary>
        /// 获取表文数据
        /// </summary>
        /// <returns></returns>
        public string GetBwData(EnumMonthSeasonYear inMSY)
        {
            List<string> FileNameList = new List<string>();
            string xmlPath = string.Empty;
            string ZipPath = System.Windows.Forms.Application.StartupPath + "\\Temp_OD_SB";
            string DQDate = DateTime.Now.ToString("yyyy-MM-dd").ToString();//申报日期
            string BsyName = "";
            Sys_Comp pCurrentComp = PublicInfo.Sys_Comp;
            XmlDocument xmlDoc = new XmlDocument();
            string ySktjy = "";
            string ySktjKsrq = "";
            string ySktjJsrq = ""; 
            // Month and Season each have their own branch, and any other value, Year included,
            // takes the year strings. BsyName becomes the lookup key for the saved record, and the
            // start/end pair goes into the header.
            if (inMSY == EnumMonthSeasonYear.Month)
            {
                BsyName = OD_SB_Date.MonthString;
                ySktjKsrq = OD_SB_Date.MonthStartString;
                ySktjJsrq = OD_SB_Date.MonthEndString;
            }
            else if (inMSY == EnumMonthSeasonYear.Season)
            {
                BsyName = OD_SB_Date.SeasonString;
                ySktjKsrq = OD_SB_Date.SeasonStartString;
                ySktjJsrq = OD_SB_Date.SeasonEndString;
            }
            else
            {
                BsyName = OD_SB_Date.YearString;
                ySktjKsrq = OD_SB_Date.YearStartString;
                ySktjJsrq = OD_SB_Date.YearEndString;
            }
            // The template is read from the OnlineDeclare\SBMBG3 folder under the startup path on
            // every call, so each call starts from an unfilled copy. A missing file makes Load
            // throw.
            xmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB01664Request.xml"));

            //得到sbSBbcTjqtxxVO的子节点
            XmlNode sbSBbcTjqtxxVO = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbSBbcTjqtxxVO");
            // Children are set by index (0, 4, 6, 7, 8). Children 1 to 3 and 5 keep whatever the
            // template holds, and reordering the template would put values into the wrong
            // elements.
            sbSBbcTjqtxxVO.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.FxDjxh.ToString();//非税系统登记序号
            sbSBbcTjqtxxVO.ChildNodes.Item(4).InnerText = PublicInfo.Sys_Comp.HYDMMX.ToString();// 所属行业
            sbSBbcTjqtxxVO.ChildNodes.Item(6).InnerText = PublicInfo.Sys_Comp.FxJdxzDm.ToString();
            sbSBbcTjqtxxVO.ChildNodes.Item(7).InnerText = PublicInfo.Sys_Comp.FxZgswskfjDm.ToString();// 所属主管税务机关
            sbSBbcTjqtxxVO.ChildNodes.Item(8).InnerText = "";//电子申报受理人


            XmlNode root = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbFjmqyhdzsqysdsndsbSbbdxxVO/fjmqysdsndnssbbjsSbb2015/sbheadVO");

            // Header children 0 to 5 receive NSRSBH, NSRMC, the period start and end chosen above,
            // a fixed code and today's date as yyyy-MM-dd.
            root.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
            root.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
            root.ChildNodes.Item(2).InnerText = ySktjKsrq;
            root.ChildNodes.Item(3).InnerText = ySktjJsrq;
            // The fixed "11" is written for every inMSY value, Month and Year included.
            root.ChildNodes.Item(4).InnerText = "11"; //季度
            root.ChildNodes.Item(5).InnerText = DQDate;
            //以上 写入头文件信息
            Model.OD_BB_BSY BbBsyModel = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40001, BsyName);
            if (BbBsyModel != null)
            {

                XmlNode root200 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbFjmqyhdzsqysdsndsbSbbdxxVO/fjmqysdsndnssbbjsSbb2015/fjmqysdsjdnssbbsyyhdzsqyFrom");
                // All three lists are filtered by the record's BXH, which is concatenated into the
                // filter text. The code below reads list1[0], list2[0] and list3[0] through
                // list3[34], so shorter lists make the indexing throw.
                IList<Model.OD_FJMQYSDS_HDZS_YJB_NSSBB1> list1 = BLLFactory.BLLInstance.CreateOD_FJMQYSDS_HDZS_YJB_NSSBB1().GetModelList(" BXH = " + BbBsyModel.BXH);
                IList<Model.OD_FJMQYSDS_HDZS_YJB_NSSBB2> list2 = BLLFactory.BLLInstance.CreateOD_FJMQYSDS_HDZS_YJB_NSSBB2().GetModelList(" BXH = " + BbBsyModel.BXH);
                IList<Model.OD_FJMQYSDS_HDZS_YJB_NSSBB3> list3 = BLLFactory.BLLInstance.CreateOD_FJMQYSDS_HDZS_YJB_NSSBB3().GetModelList(" BXH = " + BbBsyModel.BXH);


                root200.ChildNodes.Item(0).InnerText = "0";
                // HYHLX is shifted up by one: -1 gives "0", 0 gives "1", and so on up to 4 giving
                // "5". For example, HYHLX 2 writes "3", and any value outside -1 to 4 writes "0".
                if (list1[0].HYHLX.ToString() == "-1")
                {
                    root200.ChildNodes.Item(1).InnerText = "0";
                }
                else if (list1[0].HYHLX.ToString() == "0")
                {
                    root200.ChildNodes.Item(1).InnerText = "1";
                }
                else if (list1[0].HYHLX.ToString() == "1")
                {
                    root200.ChildNodes.Item(1).InnerText = "2";
                }
                else if (list1[0].HYHLX.ToString() == "2")
                {
                    root200.ChildNodes.Item(1).InnerText = "3";
                }
                else if (list1[0].HYHLX.ToString() == "3")
                {
                    root200.ChildNodes.Item(1).InnerText = "4";
                }
                else if (list1[0].HYHLX.ToString() == "4")
                {
                    root200.ChildNodes.Item(1).InnerText = "5";
                }
                else
                {
                    root200.ChildNodes.Item(1).InnerText = "0";
                }
                root200.ChildNodes.Item(2).InnerText = list1[0].XMMC.ToString();
                root200.ChildNodes.Item(3).InnerText = list1[0].XMBH.ToString();
                //是否适用协定（安排）税率和规定税率——---1存在2存在
                if (list1[0].SFXSXDDY_S.ToString() == "-1" && list1[0].SFXSXDDY_F.ToString() == "-1")
                {
                    // When SFXSXDDY_S and SFXSXDDY_F are both "-1", children 4 and 5 are both "0".
                    root200.ChildNodes.Item(4).InnerText = "0";
                    root200.ChildNodes.Item(5).InnerText = "0";
                }
                // The three tests exclude each other on the S/F pair. (0,-1) writes "1" and maps
                // SFXSXDDY_XDLX; (-1,0) writes "2" and "0". Any other pair, such as (0,0), leaves
                // children 4 and 5 as the template had them.
                if (list1[0].SFXSXDDY_S.ToString() == "0" && list1[0].SFXSXDDY_F.ToString() == "-1")
                {
                    root200.ChildNodes.Item(4).InnerText = "1";
                    // SFXSXDDY_XDLX values -1 to 2 become "0" to "3", so 1 writes "2". A value
                    // outside that range leaves child 5 untouched.
                    if (list1[0].SFXSXDDY_XDLX.ToString() == "-1")
                    {
                        root200.ChildNodes.Item(5).InnerText = "0";
                    }
                    else if (list1[0].SFXSXDDY_XDLX.ToString() == "0")
                    {
                        root200.ChildNodes.Item(5).InnerText = "1";
                    }
                    else if (list1[0].SFXSXDDY_XDLX.ToString() == "1")
                    {
                        root200.ChildNodes.Item(5).InnerText = "2";
                    }
                    else if (list1[0].SFXSXDDY_XDLX.ToString() == "2")
                    {
                        root200.ChildNodes.Item(5).InnerText = "3";
                    }
                }
                if (list1[0].SFXSXDDY_S.ToString() == "-1" && list1[0].SFXSXDDY_F.ToString() == "0")
                {
                    root200.ChildNodes.Item(4).InnerText = "2";
                    root200.ChildNodes.Item(5).InnerText = "0";
                }
                root200.ChildNodes.Item(6).InnerText = list1[0].XDMC.ToString();
                // Rows 0 to 32 of list3 put their LJJE into children 7 to 39. For example, i = 0
                // writes child 7 and i = 32 writes child 39.
                for (int i = 0; i < 33; i++)
                {
                    root200.ChildNodes.Item(i + 7).InnerText = list3[i].LJJE.ToString();
                }
                // Rows 33 and 34 each fill a pair of children, code then amount, at 40/41 and
                // 42/43. Children 44 to 49 are not written and keep their template values.
                root200.ChildNodes.Item(40).InnerText = list3[33].QTJMXMJMXZDM.ToString(); //二十七、二十八项基数
                root200.ChildNodes.Item(41).InnerText = list3[33].LJJE.ToString();
                root200.ChildNodes.Item(42).InnerText = list3[34].QTJMXMJMXZDM.ToString();
                root200.ChildNodes.Item(43).InnerText = list3[34].LJJE.ToString();
                root200.ChildNodes.Item(50).InnerText = list1[0].JMGDQDM.ToString();               
                // Only the first grid row is written, from list2[0]. No further rows are added for
                // other list2 entries, and children 4 to 10 are set empty.
                XmlNode root0 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbFjmqyhdzsqysdsndsbSbbdxxVO/fjmqysdsndnssbbjsSbb2015/fjmqysdsjdnssbbsyyhdzsqy2015Grid/fjmqysdsjdnssbbsyyhdzsqy2015Gridlb");
                root0.ChildNodes.Item(0).InnerText = list2[0].XMMC.ToString();
                root0.ChildNodes.Item(1).InnerText = list2[0].SRE.ToString();
                root0.ChildNodes.Item(2).InnerText = list2[0].JSWJGHDDLRL.ToString();
                root0.ChildNodes.Item(3).InnerText = list2[0].YNSSDE.ToString();
                root0.ChildNodes.Item(4).InnerText = "";
                root0.ChildNodes.Item(5).InnerText = "";
                root0.ChildNodes.Item(6).InnerText = "";
                root0.ChildNodes.Item(7).InnerText = "";
                root0.ChildNodes.Item(8).InnerText = "";
                root0.ChildNodes.Item(9).InnerText = "";  
                root0.ChildNodes.Item(10).InnerText = "";                

            }
            else
            {
                // Raised when no saved record matches the period, so the caller gets an exception
                // rather than a half-filled template.
                throw new Exception("你有选择要申报的报表没有保存！\r\n中华人民共和国非居民企业所得税季度纳税申报表！");
            }
            // Returns the in-memory document text; nothing is written to disk here.
            return xmlDoc.InnerXml;
        }
        /// <summary>
        /// 写入申报方式
        /// </summary>
        /// <param name="xmlDoc"></param>
        private void WriteSBFS(XmlDocument xmlDoc)
        {
            // Sets the first sbfsDm element anywhere in the document: OD_SB_SBFS 1 writes "32" and
            // 2 writes "34". Other values, or a document without sbfsDm, leave it as it is.
            if (Common.Model.PublicInfo.Sys_Comp.OD_SB_SBFS == 1)
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)
                    xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "32";
            }
            else if (Common.Model.PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)
                    xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "34";
            }
        }

        /// <summary>
        /// 克隆子节点
        /// </summary>
        /// <param name="subxmlnode"></param>
        private void CloneNode(XmlNode subxmlnode)
        {
            // Appends a deep copy of the first child after the last child, so the copy carries the
            // first row's values until they are overwritten. A node with no children makes Item(0)
            // null, and the call throws.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true)); //复制节点  
        }
        private void CloneNode1(XmlNode subxmlnode)
        {
            // Same as CloneNode but copies the second child, so the node needs at least two
            // children.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(1).CloneNode(true)); //复制节点  
        }
        #endregion

    }
}
