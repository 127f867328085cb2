/*
 * Fills a declaration XML template from the startup folder with the current company's identity
 * fields, period dates and saved table rows, and returns the finished document as a string.
 * GetBwData picks the period key from the month, season or year choice, writes fixed-position
 * header and taxpayer fields, then copies the saved rows found for that key into the grid and
 * totals sections. WriteSBFS runs last and sets the declaration-mode code. Every field is
 * addressed by child index, so the template's element order must match the indexes used here.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.IO;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public class SB_PackData_FQ : ISB_PackData
    {
        public string GetBwData(EnumMonthSeasonYear inMSY)
        {
            List<string> DZZ_SBB_MCs = new List<string>();
            string SB_YM = string.Empty;

            // Any value other than Month or Season falls through to the year string.
            if (inMSY == EnumMonthSeasonYear.Month)
            {
                SB_YM = OD_SB_Date.MonthString;
            }
            else if (inMSY == EnumMonthSeasonYear.Season)
            {
                SB_YM = OD_SB_Date.SeasonString;
            }
            else
            {
                SB_YM = OD_SB_Date.YearString;
            }

            XmlDocument xmlDoc = new XmlDocument();
            string FileName = string.Empty;
            Sys_Comp comp = PublicInfo.Sys_Comp;
            string strPath = Application.StartupPath + "\\Temp_OD_SB";
            xmlDoc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBDZ\\FQ\\taxML_Fqdqdzcpcljj.xml"));

            XmlNodeList xNL_sbbhead = xmlDoc.GetElementsByTagName("sbbhead");
            XmlNode xN_sbbhead = xNL_sbbhead.Item(0);

            // Child positions are fixed: index 0 is the tax number and 1 the name, as in the
            // template's sbbhead order.
            xN_sbbhead.ChildNodes[0].InnerText = comp.NSRSBH;
            xN_sbbhead.ChildNodes[1].InnerText = comp.NSRMC;
            xN_sbbhead.ChildNodes[2].InnerText = OD_SB_Date.MonthStartString;
            xN_sbbhead.ChildNodes[3].InnerText = OD_SB_Date.MonthEndString;
            xN_sbbhead.ChildNodes[4].InnerText = DateTime.Now.ToString("yyyy-MM-dd");

            XmlNodeList xNL_nsrxx = xmlDoc.GetElementsByTagName("nsrxx");
            XmlNode xN_nsrxx = xNL_nsrxx.Item(0);

            xN_nsrxx.ChildNodes[0].InnerText = comp.FxDjxh;
            xN_nsrxx.ChildNodes[1].InnerText = comp.NSRSBH;
            xN_nsrxx.ChildNodes[2].InnerText = comp.NSRMC;
            xN_nsrxx.ChildNodes[3].InnerText = comp.FxZgswjDm;
            xN_nsrxx.ChildNodes[4].InnerText = comp.FxZgswskfjDm;

            // Looks up the saved record for this company with the fixed code 410 and the period
            // key; its BXH then selects the row list.
            OD_BB_BSY model_bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(comp.NSRSBH, 410, SB_YM);

            if (model_bsy != null)
            {
                xNL_sbbhead = xmlDoc.GetElementsByTagName("sbsjxxGrid");
                xN_sbbhead = xNL_sbbhead.Item(0);

                List<OD_FQ_CLJJSBB> CLJJ = BLLFactory.BLLInstance.CreateOD_FQ_CLJJSBB().GetModelList(" BXH = " + model_bsy.BXH);

                // The list must hold at least 19 rows, or indexing throws
                // ArgumentOutOfRangeException. Row i fills position i under each of the first five
                // grid children, one child per CPZL column.
                for (int i = 0; i < 19; i++)
                {
                    xN_sbbhead.ChildNodes.Item(0).ChildNodes.Item(i).InnerText = CLJJ[i].CPZL1.ToString();
                    xN_sbbhead.ChildNodes.Item(1).ChildNodes.Item(i).InnerText = CLJJ[i].CPZL2.ToString();
                    xN_sbbhead.ChildNodes.Item(2).ChildNodes.Item(i).InnerText = CLJJ[i].CPZL3.ToString();
                    xN_sbbhead.ChildNodes.Item(3).ChildNodes.Item(i).InnerText = CLJJ[i].CPZL4.ToString();
                    xN_sbbhead.ChildNodes.Item(4).ChildNodes.Item(i).InnerText = CLJJ[i].CPZL5.ToString();
                }

                xNL_sbbhead = xmlDoc.GetElementsByTagName("sbsjHjxx");
                xN_sbbhead = xNL_sbbhead.Item(0);

                // Totals are offset: child 12 takes row 13's HJ, through child 17 taking row 18's,
                // so only rows 13 to 18 supply totals.
                xNL_sbbhead.Item(0).ChildNodes.Item(12).InnerText = CLJJ[13].HJ;
                xNL_sbbhead.Item(0).ChildNodes.Item(13).InnerText = CLJJ[14].HJ;
                xNL_sbbhead.Item(0).ChildNodes.Item(14).InnerText = CLJJ[15].HJ;
                xNL_sbbhead.Item(0).ChildNodes.Item(15).InnerText = CLJJ[16].HJ;
                xNL_sbbhead.Item(0).ChildNodes.Item(16).InnerText = CLJJ[17].HJ;
                xNL_sbbhead.Item(0).ChildNodes.Item(17).InnerText = CLJJ[18].HJ;

            }
            else
            {
                // Without a saved record no XML is produced, and the caller gets this exception
                // instead.
                throw new Exception("你有选择要申报的报表没有保存！\r\n 废弃电子");
            }

            WriteSBFS(xmlDoc);

            FileName = strPath + "\\" + Report_CRC_Control_Name.OD_FQDQDZ;
            DZZ_SBB_MCs.Add(FileName);

            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// 设置申报方式
        /// </summary>
        /// <param name="xmlDoc"></param>
        private void WriteSBFS(XmlDocument xmlDoc)
        {
            // Only settings 1 and 2 write a code. Any other value leaves the template's sbfsDm
            // text as loaded.
            if (PublicInfo.Sys_Comp.OD_SB_SBFS == 1)
            {
                // The indexer yields null when the template has no sbfsDm element, so the write is
                // skipped rather than throwing.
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
