/*
 * Builds the XML declaration package for the cultural construction fee by loading an XML template
 * from disk and overwriting its text nodes by child position. It fills the public header and
 * taxpayer block from PublicInfo.Sys_Comp, then fills the main form from stored OD_WH_ZB rows. If
 * a deduction list is selected for the period, its OD_WH_FB rows are added as grid rows; otherwise
 * that section is removed. Stored records are looked up by tax number, a table number and a period
 * string. That period string is picked once, at the start, from configuration. GetBwData throws
 * when a needed table has not been saved, and returns the finished document as a string.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 文化事业建设费的申报表数据打包类
    /// </summary>
    public class SB_PackData_WH : ISB_PackData
    {
        /// <summary>
        /// Returns xmlDoc.InnerXml. It reads static state from PublicInfo.Sys_Comp and OD_SB_Date,
        /// so both must be set up before the call.
        /// </summary>
        public string GetBwData(EnumMonthSeasonYear inMSY)
        {
            List<string> outfilelist = new List<string>();

            //xml节点
            XmlNodeList xnl=null;
            //xml文档
            XmlDocument xmlDoc = new XmlDocument();
            string outfile = string.Empty;
            Sys_Comp pInfo = PublicInfo.Sys_Comp;
            string czsj = String.Empty;

            string tempFilePath = Application.StartupPath + "\\Temp_OD_SB";
            // Every later write picks nodes by child index, so the element order in this template
            // must match the indexes used below.
            xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBDz\WH\taxML_WHSYJSF.xml"));//操作的文件

            //获取频度
            if ((PublicInfo.Sys_Comp.NSRLB == 2 && PublicInfo.Sys_Comp.ZZ_XGMLX == 30) || (PublicInfo.Sys_Comp.NSRLB == 1 && new OD_SB_Config().GetValue(EnumOD_SB_Config.SB_PATTERN) == "30"))
            {
                // The quarter string is used when NSRLB is 2 with ZZ_XGMLX 30, or when NSRLB is 1
                // and the SB_PATTERN setting is "30". Otherwise the month string is used. czsj is
                // the period key for every record lookup below.
                czsj = OD_SB_Date.SeasonString;
            }
            else
            {
                czsj = OD_SB_Date.MonthString;
            }

            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 924, czsj);

            //创建头
            #region wait
            xnl = xmlDoc.GetElementsByTagName("publicHead");

            // Header children 0–3 are written here and child 4 keeps its template value. Child 5
            // holds two children for the start and end dates.
            XmlNode bodyN = xnl.Item(0);
            bodyN.ChildNodes.Item(0).InnerText = pInfo.FxDjxh;//第0个子节点
            bodyN.ChildNodes.Item(1).InnerText = pInfo.NSRSBH.ToString();//第1个子节点（分行报 税号也要有主行的）
            bodyN.ChildNodes.Item(2).InnerText = pInfo.NSRMC.ToString();
            bodyN.ChildNodes.Item(3).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");

            bodyN.ChildNodes.Item(5).ChildNodes[0].InnerText = OD_SB_Date.MonthStartString;//开始日期
            bodyN.ChildNodes.Item(5).ChildNodes[1].InnerText = OD_SB_Date.MonthEndString;//结束日期

            // The first five children of nsrxx take the registration number, tax number, name and
            // the two tax-office codes, in that order.
            xnl = xmlDoc.GetElementsByTagName("nsrxx");
            XmlNode headN = xnl.Item(0);
            headN.ChildNodes[0].InnerText = pInfo.FxDjxh;
            headN.ChildNodes[1].InnerText = pInfo.NSRSBH;
            headN.ChildNodes[2].InnerText = pInfo.NSRMC;
            headN.ChildNodes[3].InnerText = pInfo.FxZgswjDm;
            headN.ChildNodes[4].InnerText = pInfo.FxZgswskfjDm;

            #endregion
            //创建内容
            #region wait
            OD_BB_BSY bsy_wh = BLLInstance.CreateOD_BB_BSY().GetModel(pInfo.NSRSBH, 310, czsj);

            // The main table record must exist for this period; without it the method throws
            // instead of sending an empty form.
            if(bsy_wh!=null)
            {
                xnl = xmlDoc.GetElementsByTagName("sbbxxForm");
                bodyN = xnl.Item(0);

                // Rows are matched to form nodes only by list position, so the query must return
                // at least 19 rows (indexes 0–18) in the stored order, or indexing throws. Many
                // rows are written twice, to a total node and to its "of which" node. For example,
                // listWH[3].BYS goes to children 3 and 4.
                List<OD_WH_ZB> listWH = BLLInstance.CreateOD_WH_ZB().GetModelList(" BXH = " + bsy_wh.BXH);
                //服务收入
                xnl.Item(0).ChildNodes.Item(0).InnerText = listWH[0].BYS.ToString();
                xnl.Item(0).ChildNodes.Item(1).InnerText = listWH[0].BYS.ToString();

                //娱乐业收入
                xnl.Item(0).ChildNodes.Item(29).InnerText = listWH[1].BYS.ToString();
                xnl.Item(0).ChildNodes.Item(30).InnerText = listWH[1].BYS.ToString();

                // Rows 2, 8, 10, 16 and 17 each fill only one node; they have no "of which" line.
                xnl.Item(0).ChildNodes.Item(2).InnerText = listWH[2].BYS.ToString();
                //铁路运输
                xnl.Item(0).ChildNodes.Item(3).InnerText = listWH[3].BYS.ToString();
                xnl.Item(0).ChildNodes.Item(4).InnerText = listWH[3].BYS.ToString();


                //广告
                xnl.Item(0).ChildNodes.Item(5).InnerText = listWH[4].BYS.ToString();
                xnl.Item(0).ChildNodes.Item(6).InnerText = listWH[4].BYS.ToString();

                //有线网
                xnl.Item(0).ChildNodes.Item(31).InnerText = listWH[5].BYS.ToString();
                xnl.Item(0).ChildNodes.Item(32).InnerText = listWH[5].BYS.ToString();

                //无柒网
                xnl.Item(0).ChildNodes.Item(7).InnerText = listWH[6].BYS.ToString();
                xnl.Item(0).ChildNodes.Item(8).InnerText = listWH[6].BYS.ToString();

                xnl.Item(0).ChildNodes.Item(9).InnerText = listWH[7].BYS.ToString();
                //其中学习费
                xnl.Item(0).ChildNodes.Item(10).InnerText = listWH[7].BYS.ToString();

                xnl.Item(0).ChildNodes.Item(11).InnerText = listWH[8].BYS.ToString();
                xnl.Item(0).ChildNodes.Item(12).InnerText = listWH[9].BYS.ToString();
                //其中房租
                xnl.Item(0).ChildNodes.Item(13).InnerText = listWH[9].BYS.ToString();

                xnl.Item(0).ChildNodes.Item(14).InnerText = listWH[10].BYS.ToString();
                xnl.Item(0).ChildNodes.Item(15).InnerText = listWH[11].BYS.ToString();
                //其中房地产销售收入
                xnl.Item(0).ChildNodes.Item(16).InnerText = listWH[11].BYS.ToString();

                xnl.Item(0).ChildNodes.Item(17).InnerText = listWH[12].BYS.ToString();
                //其中房地产中介服务
                xnl.Item(0).ChildNodes.Item(18).InnerText = listWH[12].BYS.ToString();

                xnl.Item(0).ChildNodes.Item(19).InnerText = listWH[13].BYS.ToString();
                //其中建筑安装
                xnl.Item(0).ChildNodes.Item(20).InnerText = listWH[13].BYS.ToString();

                xnl.Item(0).ChildNodes.Item(21).InnerText = listWH[14].BYS.ToString();
                //其中土地使用权转让
                xnl.Item(0).ChildNodes.Item(22).InnerText = listWH[14].BYS.ToString();

                xnl.Item(0).ChildNodes.Item(23).InnerText = listWH[15].BYS.ToString();
                //其中不动产租赁
                xnl.Item(0).ChildNodes.Item(24).InnerText = listWH[15].BYS.ToString();

                xnl.Item(0).ChildNodes.Item(25).InnerText = listWH[16].BYS.ToString();

                xnl.Item(0).ChildNodes.Item(26).InnerText = listWH[17].BYS.ToString();
                xnl.Item(0).ChildNodes.Item(27).InnerText = listWH[18].BYS.ToString();
                //其中增值已纳税服务
                xnl.Item(0).ChildNodes.Item(28).InnerText = listWH[18].BYS.ToString();
            }
            else
            {
                throw new Exception("你有选择要申报的报表没有保存！\r\n 文化事业主表");
            }
            #endregion
            //外层表单
            #region wait
            xnl = xmlDoc.GetElementsByTagName("ysfwkcxmqdGrid");

            // A selected deduction list (table 311) must also have a saved record, or the method
            // throws. An unselected list is removed from the output.
            bool IfExist = new OD_SB_Declare().IfExistsBxxSel(311, czsj);
            if (IfExist)
            {
                OD_BB_BSY bsy_qd = BLLInstance.CreateOD_BB_BSY().GetModel(pInfo.NSRSBH, 311, czsj);
                if (bsy_qd != null)
                {
                    List<OD_WH_FB> listQD = BLLInstance.CreateOD_WH_FB().GetModelList("BXH=" + bsy_qd.BXH);
                    //xnl一共有 i行，0~(i-1)，理论上第0行是表头不算做行（不能生成xml）
                    //然后增行 listQD.Count是所有行数，包括合计行（与xml合计行隔一行对应）
                    //对应xml而言是fb.count行，要减去2行
                    //然后 listQD.Count-2的值与xml当前最大角标一致，即i=listQD.Count-2,但从1开始
                    //然后 i=listQD.Count-1是合计行

                    int total = listQD.Count;
                    // The template grid starts with one row at child 0. This loop inserts total−2
                    // deep copies after it, giving total−1 detail rows. For example, with total 5
                    // the loop runs for i=1..3, so the grid holds 4 rows filled from listQD[0..3].
                    // listQD[4] is the summary row.
                    for (int i = 1; i < (total - 1); i++)
                    {
                        xnl.Item(0).InsertAfter(xnl.Item(0).ChildNodes.Item(0).Clone(), xnl.Item(0).ChildNodes.Item(0));
                    }
                    for (int i = 0; i < (total - 1); i++)
                    {
                        xnl.Item(0).ChildNodes.Item(i).ChildNodes.Item(0).InnerText = listQD[i].KPFNSRSBH.ToString();
                        xnl.Item(0).ChildNodes.Item(i).ChildNodes.Item(1).InnerText = listQD[i].KPFDWMC.ToString();
                        xnl.Item(0).ChildNodes.Item(i).ChildNodes.Item(2).InnerText = listQD[i].FWXMMC.ToString();
                        xnl.Item(0).ChildNodes.Item(i).ChildNodes.Item(3).InnerText = listQD[i].PZZLMC.ToString();
                        xnl.Item(0).ChildNodes.Item(i).ChildNodes.Item(4).InnerText = listQD[i].PZHM.ToString();
                        xnl.Item(0).ChildNodes.Item(i).ChildNodes.Item(5).InnerText = listQD[i].JE.ToString();
                        xnl.Item(0).ChildNodes.Item(i).ChildNodes.Item(6).InnerText = listQD[i].PZZLDM.ToString();
                    }

                    // The loop body runs only for the last element, whose JE becomes the hjje
                    // total. With an empty list it reads index −1 and throws.
                    for (int i = (total - 1); i < total; i++)
                    {
                        xmlDoc.GetElementsByTagName("hjje").Item(0).ChildNodes.Item(0).InnerText = listQD[i].JE.ToString();
                    }
                }
                else
                {
                    throw new Exception("你有选择要申报的报表没有保存！\r\n  应税服务扣除项目清单！");
                }
            }
            else
            {
                // Removes the second child of formContent, the deduction-list section, so the
                // output holds only the main form.
                xmlDoc.GetElementsByTagName("formContent").Item(0).RemoveChild(xmlDoc.GetElementsByTagName("formContent").Item(0).ChildNodes.Item(1));
            }
            #endregion

            // Must run after the template is filled and before InnerXml is read.
            WriteSBFS(xmlDoc);
            outfile = tempFilePath + "\\" + Report_CRC_Control_Name.OD_WHSY;
            outfilelist.Add(outfile);
            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// Sets only the first sbfsDm element, and only when OD_SB_SBFS is 1 or 2; any other value
        /// keeps the template's code. The null check covers a template without that element.
        /// </summary>
        private void WriteSBFS(XmlDocument xmlDoc)
        {
            if (PublicInfo.Sys_Comp.OD_SB_SBFS == 1)
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null) xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "32";
            }
            else if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null) xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "34";
            }
        }
    }
}
