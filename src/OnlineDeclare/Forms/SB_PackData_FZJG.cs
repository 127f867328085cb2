/*
 * Turns the stored annual return records for the current company into the XML request text that is
 * sent online. GetBwData picks a period string from the month, season or year choice, loads the
 * request template from the application's start folder, and asks the business layer for the stored
 * header model of that period. When a header exists, its line records fill the taxpayer, detail
 * and self-filled sections. The registration section is filled in every case. Each field is
 * written by its child position within a section, so the template's element order must match those
 * positions. The two private helpers duplicate a row node and parse numeric text.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.TaxService.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    #region 浙江企业所得税年度纳税申报表A类数据封装类
    /// <summary>
    /// 浙江企业所得税年度纳税申报表A类数据封装类
    /// </summary>
    public class SB_PackData_FZJG : ISB_PackData
    {
        public string GetBwData(EnumMonthSeasonYear inMSY)
        {
            string BZLX = string.Empty;

            // Any value other than Month or Season falls through to the year string.
            if (inMSY == EnumMonthSeasonYear.Month)
            {
                BZLX = OD_SB_Date.MonthString;
            }
            else
                if (inMSY == EnumMonthSeasonYear.Season)
                {
                    BZLX = OD_SB_Date.SeasonString;
                }
                else
                {
                    BZLX = OD_SB_Date.YearString;
                }
            Sys_Comp curComp = PublicInfo.Sys_Comp;

            XmlDocument ComboxXmlDoc = new XmlDocument();
            XmlNode found = null;

            ComboxXmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\HXZGSB10118Request.xml"));
            // The header is looked up by taxpayer number, the fixed code 543 and the period
            // string; when none is stored, the three return sections keep the template's contents.
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,543, BZLX);
            if (model != null)
            {
                // Records are filtered by the BXH of the stored model; each is found by its line
                // number (LC), whatever order they come back in.
                List<OD_SD_ND_ZB_FZJG> modelList = BLLInstance.CreateOD_SD_ND_ZB_FZJG().GetModelList("BXH=" + model.BXH);
                found = SBBW_XmlOpr.GetNodeByPath(ComboxXmlDoc, "taxML/qysdskdqhznsfzjgnbywbw/qysdsyjdyjnssbbal/nsrxxForm");//查找节点
                found.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                found.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                found.ChildNodes.Item(2).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                // The period covered is always the whole previous calendar year, so a run in year
                // Y writes Y-1 with 01-01 as the start and Y-1 with 12-31 as the end.
                found.ChildNodes.Item(3).InnerText = (DateTime.Now.Year - 1).ToString() + "-01-01";
                found.ChildNodes.Item(4).InnerText = (DateTime.Now.Year - 1).ToString() + "-12-31";
                found.ChildNodes.Item(5).InnerText = "11";//企业类型(11：国税查账征收居民企业)
                found.ChildNodes.Item(6).InnerText = "0";//是否跨地区总分机构纳税人（0：否；1：是）
                found.ChildNodes.Item(7).InnerText = "0";//是否分期预缴（0：否；1：是）
                found.ChildNodes.Item(8).InnerText = "";//分支机构40%就地预缴的比例 选填

                //第二部分：分支机构应分摊所得税明细表
                found = SBBW_XmlOpr.GetNodeByPath(ComboxXmlDoc, "taxML/qysdskdqhznsfzjgnbywbw/qysdsyjdyjnssbbal/sbbxxForm");//查找节点
                //应纳所得税总额、分支机构填报比例、应分摊所得税额
                foreach (OD_SD_ND_ZB_FZJG line in modelList)
                {
                    // Each record sets the element named h plus its line number, so a record with
                    // LC 5 writes its LJJE to h5; a line number with no such element makes
                    // SelectSingleNode return null.
                    found.SelectSingleNode("h" + line.LC).InnerText = line.LJJE.ToString();//第LC行
                }
                found.ChildNodes.Item(12).InnerText = modelList.Find(m => m.LC == 13).LJJE.ToString();//总公司A类所得税
                found.ChildNodes.Item(23).InnerText = modelList.Find(m => m.LC == 20).LJJE.ToString();//其他公司A类所得税
                found.ChildNodes.Item(24).InnerText = modelList.Find(m => m.LC == 21).LJJE.ToString();//本级A类所得税
                //第三部分：企业自行填写
                found = SBBW_XmlOpr.GetNodeByPath(ComboxXmlDoc, "taxML/qysdskdqhznsfzjgnbywbw/qysdsyjdyjnssbbal/nsrqtxxForm");//查找节点            
                // Positions 8 and 15 of the self-filled section both receive today's date.
                found.ChildNodes.Item(8).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                found.ChildNodes.Item(15).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            }

            // This runs whether or not a header was found, reusing found for the registration
            // section of the same document.
            found = SBBW_XmlOpr.GetNodeByPath(ComboxXmlDoc, "taxML/sbSBbcTjqtxxVO");
            found.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.FxDjxh.ToString();//税务登记主键
            found.ChildNodes.Item(1).InnerText = "";//登记日期
            found.ChildNodes.Item(2).InnerText = "";//申报人名称
            found.ChildNodes.Item(3).InnerText = "zcsb";//申报类型代码
            found.ChildNodes.Item(4).InnerText = PublicInfo.Sys_Comp.HYDMMX.ToString();//行业代码字符
            found.ChildNodes.Item(6).InnerText = PublicInfo.Sys_Comp.FxJdxzDm.ToString();//纳税人身份代码字符
            found.ChildNodes.Item(7).InnerText = PublicInfo.Sys_Comp.FxZgswskfjDm.ToString();//主管税务所（科、分局）代码
            found.ChildNodes.Item(8).InnerText = "";//征收方式

            // The result is the edited in-memory document; the template file on disk is not
            // changed.
            return ComboxXmlDoc.InnerXml;
        }
        private void CloneNode(XmlNode subxmlnode)
        {
            // Appends a deep copy of the first child to the same parent, so a node holding one row
            // gains a second identical row; the node needs at least one child.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }
        /// <summary>
        /// 字符转换为数字
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        private decimal ChangeDataToD(string strData)
        {
            decimal result = (decimal)0.0;
            // Text with an upper-case E, such as 1.5E3, is parsed in Float style to 1500; other
            // text goes through Convert.ToDecimal under the current culture.
            if (strData.Contains("E"))
            {
                result = Convert.ToDecimal(decimal.Parse(strData.ToString(), System.Globalization.NumberStyles.Float));
            }
            else
            {
                result = Convert.ToDecimal(strData);
            }
            return result;
        }
    }
    #endregion
}
