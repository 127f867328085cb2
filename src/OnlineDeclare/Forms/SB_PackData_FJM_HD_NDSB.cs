/*
 * Builds one XML request string from a template file for a single saved report, choosing the
 * reporting period from the month, season or year value passed in. Company fields come from
 * PublicInfo.Sys_Comp, and the period strings come from OD_SB_Date. The period string and taxpayer
 * id locate a saved header record, whose BXH then loads three row lists that fill fixed child
 * positions of the template. The class keeps no fields, so each call reloads the template and is
 * independent of earlier calls.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public class SB_PackData_FJM_HD_NDSB : ISB_PackData
    {
        /// <summary>
        /// Every value is written by child position, so each index used below must match the
        /// element order in the template file; an element added to or removed from the template
        /// shifts later values into the wrong fields.
        /// </summary>
        public string GetBwData(EnumMonthSeasonYear inMSY)
        {
            //总局：用于反馈结果的报表类型index值
            List<string> resultvaleIndex = new List<string>();
            //文件路径
            string filefullname = string.Empty;
            //文件路径：临时文件
            string filepath = Application.StartupPath + @"\Temp_OD_SB";
            //设置系统日期
            string sysdate = DateTime.Now.ToString("yyyy-MM-dd").Substring(8).ToString();
            string SOURCE_SKSSQY = "";
            #region 获取表头
            Sys_Comp sys_comp = PublicInfo.Sys_Comp;
            XmlDocument xmlDoc = new XmlDocument();
            string xmlpath = "";
            string startDate = "";
            string endDate = "";


            // Any value other than Month or Season falls through to the year strings; the
            // SOURCE_SKSSQY chosen here is also the lookup key for the saved record below.
            if (inMSY == EnumMonthSeasonYear.Month)
            {
                //SOURCE_SKSSQY: eg："201410"
                SOURCE_SKSSQY = OD_SB_Date.MonthString;
                startDate = OD_SB_Date.MonthStartString;
                endDate = OD_SB_Date.MonthEndString;
            }
            else if (inMSY == EnumMonthSeasonYear.Season)
            {
                SOURCE_SKSSQY = OD_SB_Date.SeasonString;
                startDate = OD_SB_Date.SeasonStartString;
                endDate = OD_SB_Date.SeasonEndString;
            }
            else
            {
                SOURCE_SKSSQY = OD_SB_Date.YearString;
                startDate = OD_SB_Date.YearStartString;
                endDate = OD_SB_Date.YearEndString;
            }
            // The template path is relative to the executable's start folder, and XmlDocument.Load
            // throws if the file is missing or is not well-formed XML.
            xmlDoc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB01664Request.xml"));
            XmlNode sbbcTjqtxxVONode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbSBbcTjqtxxVO");
            // Only children 0, 4, 6, 7 and 8 of this element are set; the other positions keep
            // whatever the template file holds.
            sbbcTjqtxxVONode.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.FxDjxh.ToString();
            sbbcTjqtxxVONode.ChildNodes.Item(4).InnerText = PublicInfo.Sys_Comp.HYDMMX.ToString();
            sbbcTjqtxxVONode.ChildNodes.Item(6).InnerText = PublicInfo.Sys_Comp.FxJdxzDm.ToString();
            sbbcTjqtxxVONode.ChildNodes.Item(7).InnerText = PublicInfo.Sys_Comp.FxZgswskfjDm.ToString();
            sbbcTjqtxxVONode.ChildNodes.Item(8).InnerText = "";


            // Header children 0 to 5 receive taxpayer id, name, period start, period end, the
            // fixed "11" and the day string from above.
            XmlNode sbheadVONode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbFjmqyhdzsqysdsndsbSbbdxxVO/fjmqysdsndnssbbjsSbb2015/sbheadVO");
            sbheadVONode.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
            sbheadVONode.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
            sbheadVONode.ChildNodes.Item(2).InnerText = startDate;
            sbheadVONode.ChildNodes.Item(3).InnerText = endDate;
            sbheadVONode.ChildNodes.Item(4).InnerText = "11";
            sbheadVONode.ChildNodes.Item(5).InnerText = sysdate;
            #endregion
            #region 获取表1：非居民企业应纳所得税申报表
            // The record is found by taxpayer id, the constant 50001 and the period string; if
            // none is saved, the else branch throws and no XML is returned.
            OD_BB_BSY bbbsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 50001, SOURCE_SKSSQY);
            if (bbbsy != null)
            {
                //表1：非居民企业应纳所得税申报表：固定地敬
                XmlNode sbFjmqyhdzsqysdsndsbbSbbxxNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbFjmqyhdzsqysdsndsbSbbdxxVO/fjmqysdsndnssbbjsSbb2015/fjmqysdsjdnssbbsyyhdzsqyFrom");
                //主体数据
                List<OD_FJMQYSDS_HDZS_NB_NSSBB1> fjmqysdshdzsqysdsndtzdssskNewModelList = BLLInstance.CreateOD_FJMQYSDS_HDZS_NB_NSSBB1().GetModelList(" BXH = " + bbbsy.BXH);

                //生产经营所得和清算所得核定应税所得率明细表
                List<OD_FJMQYSDS_HDZS_NB_NSSBB2> fjmqysdshdzsqy2015GridNewModelList = BLLInstance.CreateOD_FJMQYSDS_HDZS_NB_NSSBB2().GetModelList(" BXH = " + bbbsy.BXH);

                //根据BXH获取非居民企业核定征收企业所得税年度减免税金额明细表
                List<OD_FJMQYSDS_HDZS_NB_NSSBB3> fjmqysdshdzsqy2015nmsGridNewModelList = BLLInstance.CreateOD_FJMQYSDS_HDZS_NB_NSSBB3().GetModelList(" BXH = " + bbbsy.BXH);

                // Position 0 is always "0", while position 1 depends on HYHLX below.
                sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(0).InnerText = "0";
                //核算类型 -1：未选择；0：收入总额；1：成本费用；2：收入核定率；3：收入额核定征收企业所得税计算公式；4：资产总额
                if (fjmqysdshdzsqysdsndtzdssskNewModelList[0].HYHLX.ToString() == "-1")
                {
                    sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(1).InnerText = "0";
                }
                else if (fjmqysdshdzsqysdsndtzdssskNewModelList[0].HYHLX.ToString() == "0")
                {//收入总额
                    sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(1).InnerText = "1";
                }
                else if (fjmqysdshdzsqysdsndtzdssskNewModelList[0].HYHLX.ToString() == "1")
                {//成本费用
                    sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(1).InnerText = "2";
                }
                else if (fjmqysdshdzsqysdsndtzdssskNewModelList[0].HYHLX.ToString() == "2")//收入核定率
                {
                    sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(1).InnerText = "3";
                }
                else if (fjmqysdshdzsqysdsndtzdssskNewModelList[0].HYHLX.ToString() == "3")//收入额核定征收企业所得税计算公式
                {
                    sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(1).InnerText = "4";
                }
                else if (fjmqysdshdzsqysdsndtzdssskNewModelList[0].HYHLX.ToString() == "4")//资产总额
                {
                    sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(1).InnerText = "5";
                }
                else
                {
                    sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(1).InnerText = "0";
                }


                sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(2).InnerText = fjmqysdshdzsqysdsndtzdssskNewModelList[0].XMMC.ToString();
                sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(3).InnerText = fjmqysdshdzsqysdsndtzdssskNewModelList[0].XMBH.ToString();


                // The SFXSXDDY_S and SFXSXDDY_F pair picks positions 4 and 5: (-1,-1) gives
                // "0","0"; (0,-1) gives "1" plus a mapped XDLX; (-1,0) gives "2","0". Any other
                // pair leaves both positions at their template values.
                if ((fjmqysdshdzsqysdsndtzdssskNewModelList[0].SFXSXDDY_S.ToString() == "-1") && (fjmqysdshdzsqysdsndtzdssskNewModelList[0].SFXSXDDY_F.ToString() == "-1"))
                    {
                        sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(4).InnerText = "0";
                        sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(5).InnerText = "0";
                    }
                //判断是否【省】
                if ((fjmqysdshdzsqysdsndtzdssskNewModelList[0].SFXSXDDY_S.ToString() == "0") && (fjmqysdshdzsqysdsndtzdssskNewModelList[0].SFXSXDDY_F.ToString() == "-1"))
                {
                    sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(4).InnerText = "1";
                    // XDLX values -1 to 2 become "0" to "3"; an XDLX outside that range leaves
                    // position 5 unchanged while position 4 is already "1".
                    if (fjmqysdshdzsqysdsndtzdssskNewModelList[0].SFXSXDDY_XDLX.ToString() == "-1")
                    {
                        sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(5).InnerText = "0";
                    }
                    else if (fjmqysdshdzsqysdsndtzdssskNewModelList[0].SFXSXDDY_XDLX.ToString() == "0")
                    {
                        sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(5).InnerText = "1";
                    }
                    else if (fjmqysdshdzsqysdsndtzdssskNewModelList[0].SFXSXDDY_XDLX.ToString() == "1")
                    {
                        sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(5).InnerText = "2";
                    }
                    else if (fjmqysdshdzsqysdsndtzdssskNewModelList[0].SFXSXDDY_XDLX.ToString() == "2")
                    {
                        sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(5).InnerText = "3";
                    }
                }

                //判断是否【市】
                if ((fjmqysdshdzsqysdsndtzdssskNewModelList[0].SFXSXDDY_S.ToString() == "-1") && (fjmqysdshdzsqysdsndtzdssskNewModelList[0].SFXSXDDY_F.ToString() == "0"))
                {
                    sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(4).InnerText = "2";
                    sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(5).InnerText = "0";
                
                }

                sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(6).InnerText = fjmqysdshdzsqysdsndtzdssskNewModelList[0].XDMC.ToString();
                #region 减免所得税优惠明细表
                //项目数量：33
                for (int i = 0; i < 33; i++)
                {
                    sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(7 + i).InnerText = fjmqysdshdzsqy2015nmsGridNewModelList[i].LJJE.ToString(); 
                }
                // Rows 33 and 34 each supply a code and an amount pair to children 40 to 43;
                // children 44 to 49 are not written and keep template values.
                sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(40).InnerText = fjmqysdshdzsqy2015nmsGridNewModelList[33].QTJMXMJMXZDM.ToString();
                sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(41).InnerText = fjmqysdshdzsqy2015nmsGridNewModelList[33].LJJE.ToString();
                sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(42).InnerText = fjmqysdshdzsqy2015nmsGridNewModelList[34].QTJMXMJMXZDM.ToString();
                sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(43).InnerText = fjmqysdshdzsqy2015nmsGridNewModelList[34].LJJE.ToString();
                // Child 50 is taken from the main list's first row, not from the relief list.
                sbFjmqyhdzsqysdsndsbbSbbxxNode.ChildNodes.Item(50).InnerText = fjmqysdshdzsqysdsndtzdssskNewModelList[0].JMGDQDM.ToString();
                #endregion

                #region 生产经营所得和清算所得核定应税所得率明细表
                // Only the first row of the second list is written, into a single grid row; the
                // list needs at least one row.
                XmlNode sbReturnTaxpayerGridNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbFjmqyhdzsqysdsndsbSbbdxxVO/fjmqysdsndnssbbjsSbb2015/fjmqysdsjdnssbbsyyhdzsqy2015Grid/fjmqysdsjdnssbbsyyhdzsqy2015Gridlb");
                sbReturnTaxpayerGridNode.ChildNodes.Item(0).InnerText = fjmqysdshdzsqy2015GridNewModelList[0].XMMC.ToString();
                sbReturnTaxpayerGridNode.ChildNodes.Item(1).InnerText = fjmqysdshdzsqy2015GridNewModelList[0].SRE.ToString();
                sbReturnTaxpayerGridNode.ChildNodes.Item(2).InnerText = fjmqysdshdzsqy2015GridNewModelList[0].JSWJGHDDLRL.ToString();
                sbReturnTaxpayerGridNode.ChildNodes.Item(3).InnerText = fjmqysdshdzsqy2015GridNewModelList[0].YNSSDE.ToString();
                // Children 4 to 10 of the grid row are cleared, so template values there are not
                // sent.
                sbReturnTaxpayerGridNode.ChildNodes.Item(4).InnerText = "";
                sbReturnTaxpayerGridNode.ChildNodes.Item(5).InnerText = "";
                sbReturnTaxpayerGridNode.ChildNodes.Item(6).InnerText = "";
                sbReturnTaxpayerGridNode.ChildNodes.Item(7).InnerText = "";
                sbReturnTaxpayerGridNode.ChildNodes.Item(8).InnerText = "";
                sbReturnTaxpayerGridNode.ChildNodes.Item(9).InnerText = "";
                sbReturnTaxpayerGridNode.ChildNodes.Item(10).InnerText = "";
                #endregion
                
            }
            else
            {
                // Thrown when no saved record exists for this taxpayer and period, which stops the
                // build before anything is serialized.
                throw new Exception("你有选择要申报的报表没有保存！\r\n中华人民共和国非居民企业所得税年度纳税申报表！");
            }

            #endregion

            // The whole filled document is returned as a string; nothing is written to disk here.
            return xmlDoc.InnerXml;
        }
        /// <summary>
        /// Sets the first sbfsDm element to "32" when OD_SB_SBFS is 1 or "34" when it is 2; any
        /// other setting leaves the element as it is.
        /// </summary>
        private void WriteSBFS(XmlDocument xmlDoc)
        {
            if (PublicInfo.Sys_Comp.OD_SB_SBFS == 1)
            {
                // XmlNodeList returns null for an index past its end, so this check skips
                // documents without an sbfsDm element instead of throwing.
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)

                    xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "32";
            }
            else if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)

                    xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "34";
            }
        }
        //克隆表格主表行
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }
        //克隆表格子表行
        private void CloneNode1(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(1).CloneNode(true));
        }
        /// <summary>
        /// 缺省构造函数
        /// </summary>
        public SB_PackData_FJM_HD_NDSB()
        {
        }
    }
}
