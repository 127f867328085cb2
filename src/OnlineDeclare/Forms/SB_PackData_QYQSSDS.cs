/*
 * Builds the XML request for the enterprise liquidation income tax return from a fixed template,
 * filling one main form and three detail sections from four saved reports. Each report header is
 * found through GetModelByBDH by taxpayer id and a fixed number, and its BXH key selects the rows
 * that report's own BLL returns. The reports are handled in a fixed order, and the first missing
 * one throws, so later ones are never looked up. Grid sections are grown by cloning their first
 * row before being filled. Values are written by fixed child index, so the template layout and the
 * row counts in the saved data must agree.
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
    /// 企业清算所得税申报表_XML数据包格式
    /// </summary>
    public class SB_PackData_QYQSSDS:ISB_PackData
    {
        /// <summary>
        /// 获取报文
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

            string StartDate = "";
            string EndDate = "";
            string YearOrMonth = "";

            //月
            if (inMSY == EnumMonthSeasonYear.Month)
            {
                YearOrMonth = OD_SB_Date.MonthString;
                StartDate = OD_SB_Date.MonthStartString;
                EndDate = OD_SB_Date.MonthEndString;
            }
                //季
            else if (inMSY == EnumMonthSeasonYear.Season)
            {
                YearOrMonth = OD_SB_Date.SeasonString;
                StartDate = OD_SB_Date.SeasonStartString;
                EndDate = OD_SB_Date.SeasonEndString;
            }
                //年
            else
            {
                YearOrMonth = OD_SB_Date.YearString;
                StartDate = OD_SB_Date.YearStartString;
                EndDate = OD_SB_Date.YearEndString;
            }

            // The row counts below assume each grid in this template starts with exactly one row.
            // Clones copy that row, including any text it already carries.
            doc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB00199Request.xml"));

            //表内数据
            var od_BB_BSY_BLL1 = BLLInstance.CreateOD_BB_BSY();

            // No period is passed to this lookup, so the header found depends only on the taxpayer
            // id and the number 6001.
            OD_BB_BSY OD_BB_BSY_Model = od_BB_BSY_BLL1.GetModelByBDH(PublicInfo.Sys_Comp.NSRSBH, 6001); //调用获取报表报送头部中月份季度,获取申报报表明细 
            var OD_JMQYQSSDS_SBB_BLL1 = BLLInstance.CreateOD_JMQYQSSDS_SBB();
            XmlNode Node;
            if (OD_BB_BSY_Model != null)
            {
                // Rows 0 to 17 are read by index below, so at least 18 entries are required; fewer
                // throws ArgumentOutOfRangeException.
                List<OD_JMQYQSSDS_SBB> listJMQYQSSDS_SBB = OD_JMQYQSSDS_SBB_BLL1.GetModelList(" BXH = " + OD_BB_BSY_Model.BXH);
                //清算所得税申报表表头部分
                Node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/jmqyqsqysdssbSbbdxxVO/qyqssdssbb/qyqssdsNsrxxForm");
                // Header children 0 to 4 are the taxpayer id, taxpayer name, the two liquidation
                // dates below and today's date.
                Node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                Node.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();

                // Both dates are the 清算期间 the form's save stores from the sheet, not the reporting period computed
                // above. Both are converted and written as ten-character date strings.
                string sqbaqksrq = OD_DataConvert.GetDatetimeToString10(Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(new OD_SB_Config().GetValue(EnumOD_SB_Config.JMQYQSSDS_SSQQ))));
                string sqbaqssrq = OD_DataConvert.GetDatetimeToString10(Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(new OD_SB_Config().GetValue(EnumOD_SB_Config.JMQYQSSDS_SSQZ))));
                Node.ChildNodes.Item(2).InnerText = sqbaqksrq;
                Node.ChildNodes.Item(3).InnerText = sqbaqssrq;
                Node.ChildNodes.Item(4).InnerText = TbrqNow;

                //清算所得税申报表申报表信息部分
                XmlNode Node2 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/jmqyqsqysdssbSbbdxxVO/qyqssdssbb/qyqssdsSbbxxForm");
                // Entry i's JE goes to child i, one amount per form line.
                for (int i = 0; i < 18; i++)
                {
                    Node2.ChildNodes.Item(i).InnerText = listJMQYQSSDS_SBB[i].JE.ToString();
                }

            }
            else
            {
                throw new Exception("你有选择要申报的报表没有保存！\r\n中华人民共和国企业清算所得税申报表！");
            }

            //资产处置损益
            OD_BB_BSY OD_BB_BSY_Model2 = od_BB_BSY_BLL1.GetModelByBDH(PublicInfo.Sys_Comp.NSRSBH, 6002); //调用获取报表报送头部中月份季度,获取申报报表明细 
            XmlNode Node3;
            if (OD_BB_BSY_Model2 != null)
            {
                //生成一个克隆表格
                var OD_JMQYQSSDS_ZCCZSYMXB_BLL1 = BLLInstance.CreateOD_JMQYQSSDS_ZCCZSYMXB();
                // At least 32 entries are needed, because entries 0 to 31 are read in each of the
                // four loops below.
                List<OD_JMQYQSSDS_ZCCZSYMXB> OD_JMQYQSSDS_ZCCZSYMXB_list = OD_JMQYQSSDS_ZCCZSYMXB_BLL1.GetModelList(" BXH = " + OD_BB_BSY_Model2.BXH);

                //先克隆3行
                for (int i = 0; i < 3; i++)
                {
                    Node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/jmqyqsqysdssbSbbdxxVO/zcczsymxb/zcczsymxbxxGrid");
                    Node3.AppendChild(Node3.ChildNodes.Item(0).CloneNode(true));
                }
                Node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/jmqyqsqysdssbSbbdxxVO/zcczsymxb/zcczsymxbxxGrid");
                // Grid row r holds one quantity for every asset line. Child 0 is its sequence
                // number r+1 and child 1 is left as in the template. Children 2 to 33 take list
                // entries 0 to 31; for example, entry 5's JSJC lands in grid row 1, child 7.
                for (int i = 0; i < 32; i++)
                {
                    Node.ChildNodes.Item(0).ChildNodes.Item(0).InnerText = "1";
                    Node.ChildNodes.Item(0).ChildNodes.Item(i + 2).InnerText = OD_JMQYQSSDS_ZCCZSYMXB_list[i].ZMJZ.ToString();
                }
                for (int i = 0; i < 32; i++)
                {
                    Node.ChildNodes.Item(1).ChildNodes.Item(0).InnerText = "2";
                    Node.ChildNodes.Item(1).ChildNodes.Item(i + 2).InnerText = OD_JMQYQSSDS_ZCCZSYMXB_list[i].JSJC.ToString();
                }
                for (int i = 0; i < 32; i++)
                {
                    Node.ChildNodes.Item(2).ChildNodes.Item(0).InnerText = "3";
                    Node.ChildNodes.Item(2).ChildNodes.Item(i + 2).InnerText = OD_JMQYQSSDS_ZCCZSYMXB_list[i].KBXJZHJYJG.ToString();
                }
                for (int i = 0; i < 32; i++)
                {
                    Node.ChildNodes.Item(3).ChildNodes.Item(0).InnerText = "4";
                    Node.ChildNodes.Item(3).ChildNodes.Item(i + 2).InnerText = OD_JMQYQSSDS_ZCCZSYMXB_list[i].ZCCZSY.ToString();
                }
            }
            else
            {
                throw new Exception("你有选择要申报的报表没有保存！\r\n资产处置损益明细表！");
            }


            //负债清偿损益明细表
            OD_BB_BSY OD_BB_BSY_Model3 = od_BB_BSY_BLL1.GetModelByBDH(PublicInfo.Sys_Comp.NSRSBH, 6003); //调用获取报表报送头部中月份季度,获取申报报表明细 
            if (OD_BB_BSY_Model3 != null)
            {
                var OD_JMQYQSSDS_FZQCSYMXB_BLL1 = BLLInstance.CreateOD_JMQYQSSDS_FZQCSYMXB();
                // At least 23 entries are required, because entries 0 to 22 are read in each loop
                // below.
                List<OD_JMQYQSSDS_FZQCSYMXB> OD_JMQYQSSDS_FZQCSYMXB_list = OD_JMQYQSSDS_FZQCSYMXB_BLL1.GetModelList(" BXH = " + OD_BB_BSY_Model3.BXH);
                //先克隆3行
                for (int i = 0; i < 3; i++)
                {
                    Node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/jmqyqsqysdssbSbbdxxVO/fzqcsymxb/fzqcsymxbxxGrid");
                    Node3.AppendChild(Node3.ChildNodes.Item(0).CloneNode(true));
                }

                Node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/jmqyqsqysdssbSbbdxxVO/fzqcsymxb/fzqcsymxbxxGrid");
                // The positions differ from the asset table. The 23 entries fill children 0 to 22,
                // the sequence number goes in child 24, and child 23 keeps its template text. For
                // example, entry 4's QCJE lands in grid row 2, child 4.
                for (int i = 0; i < 23; i++)
                {
                    Node.ChildNodes.Item(0).ChildNodes.Item(i).InnerText = OD_JMQYQSSDS_FZQCSYMXB_list[i].ZMJZ.ToString();
                    Node.ChildNodes.Item(0).ChildNodes.Item(24).InnerText = "1";
                }
                for (int i = 0; i < 23; i++)
                {
                    Node.ChildNodes.Item(1).ChildNodes.Item(i).InnerText = OD_JMQYQSSDS_FZQCSYMXB_list[i].JSJC.ToString();
                    Node.ChildNodes.Item(1).ChildNodes.Item(24).InnerText = "2";
                }
                for (int i = 0; i < 23; i++)
                {
                    Node.ChildNodes.Item(2).ChildNodes.Item(i).InnerText = OD_JMQYQSSDS_FZQCSYMXB_list[i].QCJE.ToString();
                    Node.ChildNodes.Item(2).ChildNodes.Item(24).InnerText = "3";
                }
                for (int i = 0; i < 23; i++)
                {
                    Node.ChildNodes.Item(3).ChildNodes.Item(i).InnerText = OD_JMQYQSSDS_FZQCSYMXB_list[i].FZQCSY.ToString();
                    Node.ChildNodes.Item(3).ChildNodes.Item(24).InnerText = "4";
                }
            }
            else
            {
                throw new Exception("你有选择要申报的报表没有保存！\r\n负债清偿损益明细表！");
            }

            //剩余财产计算和分配
            OD_BB_BSY OD_BB_BSY_Model4 = od_BB_BSY_BLL1.GetModelByBDH(PublicInfo.Sys_Comp.NSRSBH, 6004); //调用获取报表报送头部中月份季度,获取申报报表明细 
            if (OD_BB_BSY_Model4 != null)
            {
                var OD_JMQYQSSDS_SYCCJSHFPMXB1_BLL1 = BLLInstance.CreateOD_JMQYQSSDS_SYCCJSHFPMXB1();
                List<OD_JMQYQSSDS_SYCCJSHFPMXB1> OD_JMQYQSSDS_SYCCJSHFPMXB1_list = OD_JMQYQSSDS_SYCCJSHFPMXB1_BLL1.GetModelList(" BXH = " + OD_BB_BSY_Model4.BXH);

                // Both lists are read with the same BXH from the single 6004 header. The first
                // supplies the fixed form and the second the variable-length grid.
                var OD_JMQYQSSDS_SYCCJSHFPMXB2_BLL1 = BLLInstance.CreateOD_JMQYQSSDS_SYCCJSHFPMXB2();
                List<OD_JMQYQSSDS_SYCCJSHFPMXB2> OD_JMQYQSSDS_SYCCJSHFPMXB2_list = OD_JMQYQSSDS_SYCCJSHFPMXB2_BLL1.GetModelList(" BXH = " + OD_BB_BSY_Model4.BXH);

                Node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/jmqyqsqysdssbSbbdxxVO/syccjshfpmxb/syccjshfpmxForm");
                // Entries 0 to 11 fill children 0 to 11, so the first list needs at least 12
                // entries.
                for (int i = 0; i < 12; i++)
                {
                    Node.ChildNodes.Item(i).InnerText = OD_JMQYQSSDS_SYCCJSHFPMXB1_list[i].JE.ToString();
                }

                //动态生成
                XmlNode tempNode = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/jmqyqsqysdssbSbbdxxVO/syccjshfpmxb/syccfpGrid");
                // Entry 0 of the second list is never written; grid row i takes entry i+1, so n
                // entries yield n-1 grid rows. With n = 4, two clones join the template row and
                // rows 0 to 2 take entries 1 to 3. With n of 0 or 1, no clone is made, nothing is
                // filled and the template row keeps its own text.
                int rowscount = OD_JMQYQSSDS_SYCCJSHFPMXB2_list.Count;

                for (int i = 0; i < rowscount - 2; i++)
                {
                    Node3 = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/jmqyqsqysdssbSbbdxxVO/syccjshfpmxb/syccfpGrid");
                    Node3.AppendChild(Node3.ChildNodes.Item(0).CloneNode(true));
                }
                for (int i = 0; i < rowscount - 1; i++)
                {
                    // Child 0 gets the position i+1, not a value stored with the entry.
                    tempNode.ChildNodes.Item(i).ChildNodes.Item(0).InnerText = (i + 1).ToString();
                    tempNode.ChildNodes.Item(i).ChildNodes.Item(1).InnerText = OD_JMQYQSSDS_SYCCJSHFPMXB2_list[i + 1].GDMC.ToString();
                    tempNode.ChildNodes.Item(i).ChildNodes.Item(2).InnerText = OD_JMQYQSSDS_SYCCJSHFPMXB2_list[i + 1].CYQSQYQYXCGBL.ToString();
                    tempNode.ChildNodes.Item(i).ChildNodes.Item(3).InnerText = OD_JMQYQSSDS_SYCCJSHFPMXB2_list[i + 1].TZE.ToString();
                    tempNode.ChildNodes.Item(i).ChildNodes.Item(4).InnerText = OD_JMQYQSSDS_SYCCJSHFPMXB2_list[i + 1].FPDCCJE.ToString();
                    tempNode.ChildNodes.Item(i).ChildNodes.Item(5).InnerText = OD_JMQYQSSDS_SYCCJSHFPMXB2_list[i + 1].QZQRWGXJE.ToString();
                }
            }
            else
            {
                throw new Exception("你有选择要申报的报表没有保存！\r\n剩余财产计算和分配明细表！");
            }
            //其他属性设置
            XmlNode DocNode = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/djxh");
            DocNode.InnerText = PublicInfo.Sys_Comp.FxDjxh.ToString();
            //是否代理申报
            XmlNode deleteNode = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/jmqyqsqysdssbSbbdxxVO/qyqssdssbb/qyqssdsBlxxForm/sfdlsb");
            // The node stays in the document; only its text is set, and it is "N" on every
            // request.
            deleteNode.InnerText = "N";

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
