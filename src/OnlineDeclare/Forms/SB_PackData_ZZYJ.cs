/*
 * Builds the request XML for the VAT-and-surcharge prepayment declaration (business code 131) by
 * loading a template and filling its nodes in place. Taxpayer and acceptance fields come from the
 * company record and configuration. The period saved by the prepayment form locates the stored
 * report header, whose BXH then fetches one summary row and the detail rows. The summary flag
 * chooses the rate set for the project grid, WriteSBFS sets the declaration-mode code, and the
 * filled document is returned as a string without writing the template file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 增值税及附加税费预缴申报报文的业务类
    /// </summary>
    public class SB_PackData_ZZYJ : ISB_PackData
    {
        /// <summary>
        /// 生成申报报文供接口调用
        /// </summary>
        /// <param name="inMSY">月季年标识，正常申报传入空</param>
        /// <returns>申报报文xml</returns>
        public string GetBwData(EnumMonthSeasonYear inMSY)
        {
            XmlDocument doc = new XmlDocument();
            List<string> sl = new List<string>();
            string tmepPath = string.Empty;
            //混合企业申报 需要的两个xml文件的路径
            string strXmlFilePath = Application.StartupPath + "\\Temp_OD_SB";
            Sys_Comp comp = PublicInfo.Sys_Comp;
            //如果申报接口是月季年申报 重新得到所属期
            string skssqq = "";
            if (inMSY == EnumMonthSeasonYear.Month)
                skssqq = OD_SB_Date.MonthString;
            else if (inMSY == EnumMonthSeasonYear.Season)
                skssqq = OD_SB_Date.SeasonString;
            else 
                skssqq = OD_SB_Date.YearString;

            //导出业务编码：131 增值税及附加税费预缴
            doc.Load(System.IO.Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\TaxMLBw_HXZG_SB_ZzsYj_Request_V1.0.xml"));

            // Children of nsrxxVO are addressed by position, so the template's child order must
            // match the indexes used here and below: 0 takes the company's FxDjxh, 1 the contact,
            // 2 the phone, and 3 to 8 the project and flag fields.
            XmlNode nsrxxVO = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsyjnssbSaveVO/nsrxxVO");
            nsrxxVO.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.FxDjxh.ToString();
            nsrxxVO.ChildNodes.Item(1).InnerText = new OD_SB_Config().GetValue(EnumOD_SB_Config.企业联系人);
            nsrxxVO.ChildNodes.Item(2).InnerText = new OD_SB_Config().GetValue(EnumOD_SB_Config.企业联系人电话);

            // Acceptance fields are positional as well; index 2 receives today's date formatted as
            // yyyy-MM-dd.
            XmlNode slxxVO = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsyjnssbSaveVO/slxxVO");
            slxxVO.ChildNodes.Item(0).InnerText = "Y";
            slxxVO.ChildNodes.Item(1).InnerText = "12300000000";
            slxxVO.ChildNodes.Item(3).InnerText = "12300000000";
            slxxVO.ChildNodes.Item(2).InnerText = DateTime.Now.ToString("yyyy-MM-dd");


            // The period key used for the report lookup is the declaring period the prepayment form
            // saves under (SL_A0000_DECLARE_SQQSSJ). When that entry is empty, today's date as a
            // 10-character string is used instead.
            skssqq = new OD_SB_Config().GetValue(EnumOD_SB_Config.SL_A0000_DECLARE_SQQSSJ);
            if (string.IsNullOrEmpty(skssqq)) skssqq = OD_DataConvert.GetDatetimeToString10_01(DateTime.Now);

            // The header is looked up by taxpayer id, business code 131 and that period. When none
            // is saved, every later branch is skipped, and both the project fields of nsrxxVO and
            // the yzxmGridVO grid keep the template's contents.
            OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 131, skssqq);
            IList<OD_ZZ_YJ_0> zzglList;
            if (bsyModel != null)
            {
                // Rows are selected by a filter string built from the header's BXH; only the first
                // summary row is ever read.
                zzglList = BLLInstance.CreateOD_ZZ_YJ_0().GetModelList("BXH = " + bsyModel.BXH);

                if (zzglList.Count > 0)
                {
                    // SFYBJSFF equal to "是" writes Y to child 6, and any other value writes N. The
                    // same test later picks the grid rates, so the two must stay in step.
                    if (zzglList[0].SFYBJSFF.ToString().Equals("是"))
                    {
                        nsrxxVO.ChildNodes.Item(6).InnerText = "Y";//是否适用小规模纳税人减征政策   Y    


                    }
                    else
                    {
                        nsrxxVO.ChildNodes.Item(6).InnerText = "N";//是否适用小规模纳税人减征政策   Y 
                    }
                    nsrxxVO.ChildNodes.Item(3).InnerText = zzglList[0].XMBH.Trim(); // 项目编号  
                    nsrxxVO.ChildNodes.Item(4).InnerText = zzglList[0].XMMC.Trim(); // 项目名称  
                    nsrxxVO.ChildNodes.Item(5).InnerText = zzglList[0].XMDZ.Trim(); //项目地址
                    // Children 7 and 8 take fixed values whenever a summary row exists, whatever
                    // the flag says.
                    nsrxxVO.ChildNodes.Item(7).InnerText = "Y";//增量留抵退税申请  Y
                    nsrxxVO.ChildNodes.Item(8).InnerText = "41";//申请退税事项
                }
            }
            //yzxmGridVO节点1-》3
            nsrxxVO = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsyjnssbSaveVO/yzxmGridVO");
            // From here on nsrxxVO points at the yzxmGridVO node, so the index chains below
            // address grid rows rather than taxpayer fields.
            IList<OD_ZZ_YJ_1> zzmxList;
            //预征项目  创建节点
            if (bsyModel != null)
            {
                // As in the block above, only a summary row sets the flag; without one the
                // rows take the rates of the other branch.
                zzglList = BLLInstance.CreateOD_ZZ_YJ_0().GetModelList("BXH = " + bsyModel.BXH);
                zzmxList = BLLInstance.CreateOD_ZZ_YJ_1().GetModelList("BXH = " + bsyModel.BXH);
               
                // Two deep copies of the first grid row are appended, giving the grid two more
                // rows than the template held. The copies carry the first row's template text
                // until the loop overwrites them.
                for (int i = 0; i < 2; i++)
                {
                    XmlNode nodeKCLB = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/zzsyjnssbSaveVO/yzxmGridVO");
                    nodeKCLB.AppendChild(nodeKCLB.ChildNodes.Item(0).CloneNode(true));
                }
                // The summary list is read again here rather than reused. If it is empty, the else
                // branch runs and the 0.03/0.05 rates apply.
                if (zzglList.Count > 0 && zzglList[0].SFYBJSFF.ToString().Equals("是"))
                {
                    // Grid row i takes detail row i: child 0 gets the item code, 1 the rate, 2
                    // XSE, 3 KCJE, 4 YZL, 5 a fixed 0.00 and 6 YZSE. The loop stops at Count - 1,
                    // so 3 detail rows fill grid rows 0 and 1, and 0 or 1 detail rows fill none.
                    // An index above 2 matches no branch and sets only children 2 to 6.
                    for (int i = 0; i < zzmxList.Count - 1; i++)
                    {
                        //建安
                        if (i == 0)
                        {
                            nsrxxVO.ChildNodes[i].ChildNodes[0].InnerText = "101017100";
                            nsrxxVO.ChildNodes[i].ChildNodes[1].InnerText = "0.09";
                            nsrxxVO.ChildNodes[i].ChildNodes[4].InnerText = zzmxList[i].YZL.ToString();
                        }
                        else if (i == 1)
                        {
                            nsrxxVO.ChildNodes[i].ChildNodes[0].InnerText = "101017700";
                            nsrxxVO.ChildNodes[i].ChildNodes[1].InnerText = "0.09";
                            nsrxxVO.ChildNodes[i].ChildNodes[4].InnerText = zzmxList[i].YZL.ToString();
                        }
                        else if (i == 2)
                        {
                            nsrxxVO.ChildNodes[i].ChildNodes[0].InnerText = "101016600";
                            nsrxxVO.ChildNodes[i].ChildNodes[1].InnerText = "0.09";
                            nsrxxVO.ChildNodes[i].ChildNodes[4].InnerText = zzmxList[i].YZL.ToString();
                        }
                        nsrxxVO.ChildNodes[i].ChildNodes[2].InnerText = zzmxList[i].XSE.ToString();
                        nsrxxVO.ChildNodes[i].ChildNodes[3].InnerText = zzmxList[i].KCJE.ToString();
                        nsrxxVO.ChildNodes[i].ChildNodes[6].InnerText = zzmxList[i].YZSE.ToString();
                        nsrxxVO.ChildNodes[i].ChildNodes[5].InnerText = "0.00";

                    }
                }
                else
                {
                    // Without the flag the same row mapping applies, but the rates differ by row:
                    // 0.03 for row 0 and 0.05 for rows 1 and 2.
                    for (int i = 0; i < zzmxList.Count - 1; i++)
                    {
                        //建安
                        if (i == 0)
                        {
                            nsrxxVO.ChildNodes[i].ChildNodes[0].InnerText = "101017100";
                            nsrxxVO.ChildNodes[i].ChildNodes[1].InnerText = "0.03";
                            nsrxxVO.ChildNodes[i].ChildNodes[4].InnerText = zzmxList[i].YZL.ToString();
                        }
                        else if (i == 1)
                        {
                            nsrxxVO.ChildNodes[i].ChildNodes[0].InnerText = "101017700";
                            nsrxxVO.ChildNodes[i].ChildNodes[1].InnerText = "0.05";
                            nsrxxVO.ChildNodes[i].ChildNodes[4].InnerText = zzmxList[i].YZL.ToString();
                        }
                        else if (i == 2)
                        {
                            nsrxxVO.ChildNodes[i].ChildNodes[0].InnerText = "101016600";
                            nsrxxVO.ChildNodes[i].ChildNodes[1].InnerText = "0.05";
                            nsrxxVO.ChildNodes[i].ChildNodes[4].InnerText = zzmxList[i].YZL.ToString();
                        }
                        nsrxxVO.ChildNodes[i].ChildNodes[2].InnerText = zzmxList[i].XSE.ToString();
                        nsrxxVO.ChildNodes[i].ChildNodes[3].InnerText = zzmxList[i].KCJE.ToString();
                        nsrxxVO.ChildNodes[i].ChildNodes[6].InnerText = zzmxList[i].YZSE.ToString();
                        nsrxxVO.ChildNodes[i].ChildNodes[5].InnerText = "0.00";

                    }
                }
            }
            //一般纳税人0.09 建安，0.09 房地产  小规模纳税人0.03 建安0.05 房地产


            this.WriteSBFS(doc);

            tmepPath = strXmlFilePath + "\\" + Report_CRC_Control_Name.OD_ZZ_ReportName;
            sl.Add(tmepPath);

            // Only the in-memory document has changed; the template file stays exactly as it was
            // loaded.
            return doc.InnerXml;

        }

        /// <summary>
        /// 为节点赋值，用于接口
        /// </summary>
        /// <param name="xmlDoc">xml数据文件</param>
        private void WriteSBFS(XmlDocument xmlDoc)
        {
            // Only the first sbfsDm element is touched: OD_SB_SBFS 1 writes 32, 2 writes 34, and
            // any other value leaves the template's text. The null check covers templates that
            // lack the tag, because indexing an empty XmlNodeList returns null.
            if (PublicInfo.Sys_Comp.OD_SB_SBFS == 1)
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)
                    xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "32";
            }
            else if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)
                    xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "34";
            }
        }
    }
}
