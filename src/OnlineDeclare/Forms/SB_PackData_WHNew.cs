/*
 * Builds the XML declaration body for the cultural undertakings construction fee by loading a
 * fixed template from the startup folder and writing company, period and saved report values into
 * its nodes by child position. GetBwData first picks a quarter or month period, then fills the
 * header, the extra-info block and the main form from the saved 310 record. If an 311 record
 * exists it copies its detail rows into a grid; otherwise it removes the grid. WriteSBFS then sets
 * the filing-method code, and the finished document is returned as a string.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 文化事业建设费（新格式）
    /// </summary>
    public partial class SB_PackData_WHNew : ISB_PackData
    {

        #region ISB_PackData 成员

        /// <summary>
        /// 取得文化事业建设费xml
        /// </summary>
        /// <param name="inMSY"></param>
        /// <returns></returns>
        public string GetBwData(EnumMonthSeasonYear inMSY)
        {
            List<string> reportFiles = new List<string>();
            string SkssqQ;
            string SkssqZ;

            //文化事业建设费
            OD_BB_BSY modelBSY;
            #region  字段处理
            // Either branch of this test gives quarterly period strings, and every other
            // combination gives monthly ones. SkssqQ is also the key for every later GetModel and
            // IfExistsBxxSel call, so this choice decides which saved records are found.
            if ((PublicInfo.Sys_Comp.NSRLB == 2 &&
                PublicInfo.Sys_Comp.ZZ_XGMLX == 30)//登记注册类型为一般纳税人
                ||
                //登记注册类型为个体
                (PublicInfo.Sys_Comp.NSRLB == 1 && (new OD_SB_Config().GetValue(EnumOD_SB_Config.小规模纳税人开具资格) == "30")))
            {
                SkssqQ = OD_SB_Date.SeasonString;
                SkssqZ = OD_SB_Date.SeasonEndString;
            }
            else
            {
                SkssqQ = OD_SB_Date.MonthString;
                SkssqZ = OD_SB_Date.MonthEndString;
            }
            modelBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 924, SkssqQ);
            #endregion
            
            XmlDocument xmlDoc = new XmlDocument();
            XmlNodeList nodeList;
            XmlNode node;

            Sys_Comp CompInfo = PublicInfo.Sys_Comp;

            string TempPath = Application.StartupPath + "\\Temp_OD_SB";
            // The template is read fresh on each call, so values written here never carry over
            // into the next call. Every later write picks nodes by child index, so the template's
            // element order has to match those indexes.
            xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\taxML_WHSYJSF.xml"));
            // Header children 0, 1, 4 and 5 are filled by position, and children 2 and 3 keep the
            // template's values.
            node = xmlDoc.GetElementsByTagName("sbbhead").Item(0);
            node.ChildNodes.Item(0).InnerText = CompInfo.NSRSBH.ToString();
            node.ChildNodes.Item(1).InnerText = CompInfo.NSRMC.ToString();
            node.ChildNodes.Item(4).InnerText = "11";
            node.ChildNodes.Item(5).InnerText = DateTime.Now.ToString("yyyy-MM-dd");

            nodeList = xmlDoc.GetElementsByTagName("sbSBbcTjqtxxVO");
            node = nodeList.Item(0);
            // Only the first child gets a value; children 1 to 7 are emptied so no template text
            // goes out with the declaration.
            node.ChildNodes[0].InnerText = CompInfo.FxDjxh;
            node.ChildNodes[1].InnerText = "";
            node.ChildNodes[2].InnerText = "";
            node.ChildNodes[3].InnerText = "";
            node.ChildNodes[4].InnerText = "";
            node.ChildNodes[5].InnerText = "";
            node.ChildNodes[6].InnerText = "";
            node.ChildNodes[7].InnerText = "";

            // The main form is required, and a missing 310 record for the period stops the build
            // with the exception in the else branch.
            OD_BB_BSY modelBSY2 = BLLInstance.CreateOD_BB_BSY().GetModel(CompInfo.NSRSBH, 310, SkssqQ);
            if (modelBSY2 != null)
            {
                nodeList = xmlDoc.GetElementsByTagName("SbsjxxForm");
                // The row list is used by index with no count check, so fewer than 19 rows throws
                // ArgumentOutOfRangeException.
                List<OD_WH_ZB> wh_zblist = BLLInstance.CreateOD_WH_ZB().GetModelList(" BXH = " + modelBSY2.BXH);
                node = nodeList.Item(0);
                nodeList.Item(0).ChildNodes.Item(0).InnerText = "";
                nodeList.Item(0).ChildNodes.Item(1).InnerText = DateTime.Now.ToString("yyyy-MM-dd");

                // Row i supplies form children 2i+2 (BYS) and 2i+3 (BNLJ); for example row 5 fills
                // children 12 and 13, and row 18 fills 38 and 39.
                nodeList.Item(0).ChildNodes.Item(2).InnerText = wh_zblist[0].BYS.ToString();
                nodeList.Item(0).ChildNodes.Item(3).InnerText = wh_zblist[0].BNLJ.ToString();

                nodeList.Item(0).ChildNodes.Item(4).InnerText = wh_zblist[1].BYS.ToString();
                nodeList.Item(0).ChildNodes.Item(5).InnerText = wh_zblist[1].BNLJ.ToString();

                nodeList.Item(0).ChildNodes.Item(6).InnerText = wh_zblist[2].BYS.ToString();
                nodeList.Item(0).ChildNodes.Item(7).InnerText = wh_zblist[2].BNLJ.ToString();

                nodeList.Item(0).ChildNodes.Item(8).InnerText = wh_zblist[3].BYS.ToString();
                nodeList.Item(0).ChildNodes.Item(9).InnerText = wh_zblist[3].BNLJ.ToString();

                nodeList.Item(0).ChildNodes.Item(10).InnerText = wh_zblist[4].BYS.ToString();
                nodeList.Item(0).ChildNodes.Item(11).InnerText = wh_zblist[4].BNLJ.ToString();

                nodeList.Item(0).ChildNodes.Item(12).InnerText = wh_zblist[5].BYS.ToString();
                nodeList.Item(0).ChildNodes.Item(13).InnerText = wh_zblist[5].BNLJ.ToString();

                nodeList.Item(0).ChildNodes.Item(14).InnerText = wh_zblist[6].BYS.ToString();
                nodeList.Item(0).ChildNodes.Item(15).InnerText = wh_zblist[6].BNLJ.ToString();

                nodeList.Item(0).ChildNodes.Item(16).InnerText = wh_zblist[7].BYS.ToString();
                nodeList.Item(0).ChildNodes.Item(17).InnerText = wh_zblist[7].BNLJ.ToString();

                nodeList.Item(0).ChildNodes.Item(18).InnerText = wh_zblist[8].BYS.ToString();
                nodeList.Item(0).ChildNodes.Item(19).InnerText = wh_zblist[8].BNLJ.ToString();

                nodeList.Item(0).ChildNodes.Item(20).InnerText = wh_zblist[9].BYS.ToString();
                nodeList.Item(0).ChildNodes.Item(21).InnerText = wh_zblist[9].BNLJ.ToString();

                nodeList.Item(0).ChildNodes.Item(22).InnerText = wh_zblist[10].BYS.ToString();
                nodeList.Item(0).ChildNodes.Item(23).InnerText = wh_zblist[10].BNLJ.ToString();

                nodeList.Item(0).ChildNodes.Item(24).InnerText = wh_zblist[11].BYS.ToString();
                nodeList.Item(0).ChildNodes.Item(25).InnerText = wh_zblist[11].BNLJ.ToString();

                nodeList.Item(0).ChildNodes.Item(26).InnerText = wh_zblist[12].BYS.ToString();
                nodeList.Item(0).ChildNodes.Item(27).InnerText = wh_zblist[12].BNLJ.ToString();

                nodeList.Item(0).ChildNodes.Item(28).InnerText = wh_zblist[13].BYS.ToString();
                nodeList.Item(0).ChildNodes.Item(29).InnerText = wh_zblist[13].BNLJ.ToString();

                nodeList.Item(0).ChildNodes.Item(30).InnerText = wh_zblist[14].BYS.ToString();
                nodeList.Item(0).ChildNodes.Item(31).InnerText = wh_zblist[14].BNLJ.ToString();

                nodeList.Item(0).ChildNodes.Item(32).InnerText = wh_zblist[15].BYS.ToString();
                nodeList.Item(0).ChildNodes.Item(33).InnerText = wh_zblist[15].BNLJ.ToString();

                nodeList.Item(0).ChildNodes.Item(34).InnerText = wh_zblist[16].BYS.ToString();
                nodeList.Item(0).ChildNodes.Item(35).InnerText = wh_zblist[16].BNLJ.ToString();

                nodeList.Item(0).ChildNodes.Item(36).InnerText = wh_zblist[17].BYS.ToString();
                nodeList.Item(0).ChildNodes.Item(37).InnerText = wh_zblist[17].BNLJ.ToString();

                nodeList.Item(0).ChildNodes.Item(38).InnerText = wh_zblist[18].BYS.ToString();
                nodeList.Item(0).ChildNodes.Item(39).InnerText = wh_zblist[18].BNLJ.ToString();
                //上级主管税务机关地区代码
                nodeList.Item(0).ChildNodes.Item(48).InnerText = CompInfo.FxZgswjDm.ToString();
            }
            else
            {   // 文化事业 主表没有
                // The message names the missing table, and the exception reaches the caller before
                // anything is returned.
                throw new Exception("你有选择要申报的报表没有保存！\r\n 文化事业主表");
            }



            nodeList = xmlDoc.GetElementsByTagName("ysfwxmjcqdGrid");
            //是否存在明细
            bool flag = new OD_SB_Declare().IfExistsBxxSel(311, SkssqQ);
            if (flag)
            {
                OD_BB_BSY modelBSY_MX = BLLInstance.CreateOD_BB_BSY().GetModel(CompInfo.NSRSBH, 311, SkssqQ);
                if (modelBSY_MX != null)
                {
                    List<OD_WH_FB> wh_FB_List = BLLInstance.CreateOD_WH_FB().GetModelList("BXH=" + modelBSY_MX.BXH.ToString());

                    // Row is the number of saved detail records, and both loops below run up to
                    // Row - 1.
                    int Row = wh_FB_List.Count;

                    // 克隆 行
                    node = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/whsyjsfsbygzbdxxVO/ysfwxmjcqdGrid");
                    // Clones are only made for i from 1 to Row - 2, which adds Row - 2 copies of
                    // the grid's first row. With Row = 4, clones are made at i = 1 and 2. For Row
                    // of 0, 1 or 2, no clone is made.
                    for (int i = 0; i < Row - 1; i++)
                    {
                        if (i > 0)
                            CloneNode(node);
                    }


                    // This loop writes records 0 to Row - 2 into the first grid element found by
                    // tag name, one child row each. With Row = 4, records 0, 1 and 2 go into child
                    // rows 0, 1 and 2, and column 0 holds the 1-based sequence number.
                    for (int i = 0; i < Row - 1; i++)
                    {
                        nodeList.Item(0).ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                        nodeList.Item(0).ChildNodes.Item(i).ChildNodes.Item(1).InnerText = wh_FB_List[i].JE.ToString();
                        nodeList.Item(0).ChildNodes.Item(i).ChildNodes.Item(2).InnerText = wh_FB_List[i].PZHM.ToString();
                        // The voucher-type name maps to code 1, 2 or 3. For any other name, column
                        // 3 keeps the text the row already had from the template or the clone.
                        if (wh_FB_List[i].PZZLMC.ToString() == "发票")
                        {
                            nodeList.Item(0).ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "1";
                        }
                        if (wh_FB_List[i].PZZLMC.ToString() == "财政票据")
                        {
                            nodeList.Item(0).ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "2";
                        }
                        if (wh_FB_List[i].PZZLMC.ToString() == "境外支付单据")
                        {
                            nodeList.Item(0).ChildNodes.Item(i).ChildNodes.Item(3).InnerText = "3";
                        }
                        nodeList.Item(0).ChildNodes.Item(i).ChildNodes.Item(4).InnerText = wh_FB_List[i].FWXMMC.ToString();
                        nodeList.Item(0).ChildNodes.Item(i).ChildNodes.Item(5).InnerText = wh_FB_List[i].KPFDWMC.ToString();
                        nodeList.Item(0).ChildNodes.Item(i).ChildNodes.Item(6).InnerText = wh_FB_List[i].KPFNSRSBH.ToString();
                    }
                }
                else
                {
                    throw new Exception("你有选择要申报的报表没有保存！\r\n  应税服务扣除项目清单！");
                }
            }
            else
            {
                // If no detail record is saved, the empty grid element is removed from its parent
                // so it does not appear in the output.
                XmlNode tempNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/whsyjsfsbygzbdxxVO");
                XmlNode child = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/whsyjsfsbygzbdxxVO/ysfwxmjcqdGrid");
                tempNode.RemoveChild(child);
                //移除多余Grid
            }


            // This runs after all fields are filled, and it only changes sbfsDm when the company's
            // filing method matches one of the two IC card options.
            WriteSBFS(xmlDoc);

            string path = TempPath + "\\" + Report_CRC_Control_Name.OD_WHSY;
            reportFiles.Add(path);

            // The returned string is the whole template document with the fields written above.
            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// The filing method maps to sbfsDm "32" or "34". For any other method, the template's own
        /// value stays in place. Only the first sbfsDm element is checked and written.
        /// </summary>
        private void WriteSBFS(XmlDocument xmlDoc)
        {
            // 申报方式
            if (PublicInfo.Sys_Comp.OD_SB_SBFS == (int)EnumSB_SBFS.IC卡)
            {
                // The null check skips the write when the template has no sbfsDm element.
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)
                    xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "32";
            }
            else if (PublicInfo.Sys_Comp.OD_SB_SBFS == (int)EnumSB_SBFS.IC卡IP)
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)
                    xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "34";
            }
        }

        /// <summary>
        /// Appends a deep copy of the node's first child to the end of the same node, so each call
        /// adds one row cloned from the first row as it is at that moment. The node needs at least
        /// one child, or Item(0) returns null and the call throws.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }
        #endregion
    }
}
