/*
 * Builds the declaration packet for report type 191 as XML text for one reporting period.
 * GetBwData turns the period kind into a period key and looks up the company's stored return for
 * that key. If a return exists, it loads a request template and fills four forms in it by child
 * position, using the return's first detail row and the company settings. WriteSBFS then sets the
 * declaration-mode code from the company settings, and the document's XML is returned. Both
 * methods read the shared PublicInfo.Sys_Comp and keep no state of their own.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.OnlineDeclare.Forms;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// Implements ISB_PackData with no fields, so each GetBwData call builds and returns a fresh
    /// document.
    /// </summary>
    public class SB_PackData_Clgzs : ISB_PackData
    {
        /// <summary>
        /// Fills the vehicle purchase tax template from the stored return for report type 191 and
        /// returns the packet XML. When no record exists for the period, the returned XML is empty.
        /// </summary>
        public string GetBwData(EnumMonthSeasonYear inMSY)
        {
            XmlDocument tmpDoc = new XmlDocument();
            List<string> errList = new List<string>();
            string strXMLTemplete = string.Empty;
            // Only year-based periods leave the start and end strings empty.
            string InFilePath = Application.StartupPath + @"\Temp_OD_SB";
            Sys_Comp oSys_Comp = PublicInfo.Sys_Comp;

            string strYQ = string.Empty;
            string sMonthSeasonStart = "";
            string sMonthSeasonEnd = "";
            // Picks the period key. Month uses the month string, Quarter the season string, and
            // any other value, Year included, falls to the year string; only strYQ feeds the
            // lookup below.
            if (inMSY == EnumMonthSeasonYear.Month)
            {
                strYQ = OD_SB_Date.MonthString;
                sMonthSeasonStart = OD_SB_Date.MonthStartString;
                sMonthSeasonEnd = OD_SB_Date.MonthEndString;
            }
            else if (inMSY == EnumMonthSeasonYear.Quarter)
            {
                strYQ = OD_SB_Date.SeasonString;
                sMonthSeasonStart = OD_SB_Date.SeasonStartString;
                sMonthSeasonEnd = OD_SB_Date.SeasonEndString;
            }
            else
            {
                strYQ = OD_SB_Date.YearString;
            }
            // Looks up the return header by taxpayer number, report type 191 and period key. A
            // null result skips loading the template and the BXH query, so the document stays
            // empty.
            OD_BB_BSY oBBModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 191, strYQ);
            if (oBBModel != null)
            {
                // The template is read from the application folder; each form below is filled by
                // child position, so the order of its elements must match the indexes used here.
                tmpDoc.Load(System.IO.Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\HXZGSB00084Request.xml"));

                // Only the first row is used, and it must exist, otherwise ListMps[0] throws.
                // Every copied field must be non-null, because ToString is called on each one.
                List<OD_GZS_CLGZSNSSBB> ListMps = BLLInstance.CreateOD_GZS_CLGZSNSSBB().GetModelList(@" BXH = " + oBBModel.BXH);

                // XmlNodeList.Item returns null for an index past the end, and setting InnerText
                // on that throws, so nsrxxForm needs at least 9 child nodes; comment nodes in the
                // template count as positions too.
                XmlNode nsrxx = SBBW_XmlOpr.GetNodeByPath(tmpDoc, "taxML" + "/" + "clgzssbywbw" + "/" + "body" + "/" + "clgzssb" + "/" + "nsrxxForm");
                // Positions 0 to 2 take the taxpayer's own identity from the company settings, and
                // positions 3 to 8 come from the stored return.
                nsrxx.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.FxDjxh.ToString();
                // FxDjxh, NSRSBH and NSRMC come from the company settings at packing time, not
                // from values stored with the return.
                nsrxx.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                nsrxx.ChildNodes.Item(2).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();

                nsrxx.ChildNodes.Item(3).InnerText = ListMps[0].ZJMC.ToString();
                nsrxx.ChildNodes.Item(4).InnerText = ListMps[0].ZJHM.ToString();
                nsrxx.ChildNodes.Item(5).InnerText = ListMps[0].LXDH.ToString();
                nsrxx.ChildNodes.Item(6).InnerText = ListMps[0].DZ.ToString();

                nsrxx.ChildNodes.Item(7).InnerText = ListMps[0].HYMC.ToString();
                nsrxx.ChildNodes.Item(8).InnerText = ListMps[0].ZCLXDM.ToString();

                // clgzssbxxForm must hold at least 45 child nodes, indexes 0 to 44, or one of the
                // Item calls below returns null and the assignment throws.
                XmlNode clgznsbj = SBBW_XmlOpr.GetNodeByPath(tmpDoc, "taxML" + "/" + "clgzssbywbw" + "/" + "body" + "/" + "clgzssb" + "/" + "clgzssbxxForm");
                clgznsbj.ChildNodes.Item(0).InnerText = ListMps[0].CLSBDHCJH.ToString();
                clgznsbj.ChildNodes.Item(1).InnerText = ListMps[0].FDJH.ToString();
                // Positions set to "" are cleared on purpose, so no leftover template text is
                // sent.
                clgznsbj.ChildNodes.Item(2).InnerText = "";
                clgznsbj.ChildNodes.Item(3).InnerText = ListMps[0].HGZBH.ToString();
                clgznsbj.ChildNodes.Item(4).InnerText = "";
                clgznsbj.ChildNodes.Item(5).InnerText = ListMps[0].SCQYMC.ToString();
                clgznsbj.ChildNodes.Item(6).InnerText = ListMps[0].CLLBDM.ToString();

                clgznsbj.ChildNodes.Item(7).InnerText = "";
                clgznsbj.ChildNodes.Item(8).InnerText = ListMps[0].CPXH.ToString();
                clgznsbj.ChildNodes.Item(9).InnerText = "";
                clgznsbj.ChildNodes.Item(10).InnerText = ListMps[0].DW.ToString();
                clgznsbj.ChildNodes.Item(11).InnerText = ListMps[0].ZW.ToString();
                clgznsbj.ChildNodes.Item(12).InnerText = ListMps[0].PL.ToString();
                clgznsbj.ChildNodes.Item(13).InnerText = "";
                clgznsbj.ChildNodes.Item(14).InnerText = "";
                clgznsbj.ChildNodes.Item(15).InnerText = "";
                clgznsbj.ChildNodes.Item(16).InnerText = "";
                clgznsbj.ChildNodes.Item(17).InnerText = "";
                clgznsbj.ChildNodes.Item(18).InnerText = "";
                clgznsbj.ChildNodes.Item(19).InnerText = "";
                clgznsbj.ChildNodes.Item(20).InnerText = "";
                clgznsbj.ChildNodes.Item(21).InnerText = "";
                clgznsbj.ChildNodes.Item(22).InnerText = "";
                clgznsbj.ChildNodes.Item(23).InnerText = "";
                clgznsbj.ChildNodes.Item(24).InnerText = "";
                clgznsbj.ChildNodes.Item(25).InnerText = "";

                // Keeps the first 10 characters of the date's text; a string shorter than 10
                // throws.
                clgznsbj.ChildNodes.Item(26).InnerText = ListMps[0].GZRQ.ToString().Substring(0, 10);
                clgznsbj.ChildNodes.Item(27).InnerText = "";
                clgznsbj.ChildNodes.Item(28).InnerText = ListMps[0].JDCXSTYFPJG.ToString();
                clgznsbj.ChildNodes.Item(29).InnerText = "";
                clgznsbj.ChildNodes.Item(30).InnerText = "";
                clgznsbj.ChildNodes.Item(31).InnerText = ListMps[0].HGJKWSZYJKSHM.ToString();
                clgznsbj.ChildNodes.Item(32).InnerText =ListMps[0].GSWSJG.ToString();
                clgznsbj.ChildNodes.Item(33).InnerText = ListMps[0].GS.ToString();
                clgznsbj.ChildNodes.Item(34).InnerText = ListMps[0].XFS.ToString();
                clgznsbj.ChildNodes.Item(35).InnerText = "";
                clgznsbj.ChildNodes.Item(36).InnerText = ListMps[0].JWFYHJ.ToString();
                clgznsbj.ChildNodes.Item(37).InnerText = ListMps[0].HDJSJG.ToString();
                clgznsbj.ChildNodes.Item(38).InnerText = "";
                clgznsbj.ChildNodes.Item(39).InnerText = "";
                clgznsbj.ChildNodes.Item(40).InnerText = "";
                clgznsbj.ChildNodes.Item(41).InnerText = ListMps[0].QTYXPZMC.ToString();
                clgznsbj.ChildNodes.Item(42).InnerText = ListMps[0].QTYXPZHM.ToString();
                clgznsbj.ChildNodes.Item(43).InnerText = ListMps[0].QTYXPZJG.ToString();
                clgznsbj.ChildNodes.Item(44).InnerText = "";
 
                // fjxxForm needs at least 9 child nodes; only positions 0 and 1 carry values,
                // DLRMC and JBRXM, and positions 2 to 8 are blanked.
                XmlNode fjxxForm = SBBW_XmlOpr.GetNodeByPath(tmpDoc, "taxML" + "/" + "clgzssbywbw" + "/" + "body" + "/" + "clgzssb" + "/" + "fjxxForm");
                fjxxForm.ChildNodes.Item(0).InnerText = ListMps[0].DLRMC.ToString();
                fjxxForm.ChildNodes.Item(1).InnerText = ListMps[0].JBRXM.ToString();
                fjxxForm.ChildNodes.Item(2).InnerText = "";
                fjxxForm.ChildNodes.Item(3).InnerText = "";
                fjxxForm.ChildNodes.Item(4).InnerText = "";
                fjxxForm.ChildNodes.Item(5).InnerText = "";
                fjxxForm.ChildNodes.Item(6).InnerText = "";
                fjxxForm.ChildNodes.Item(7).InnerText = "";
                fjxxForm.ChildNodes.Item(8).InnerText = "";

                // clgzssbhzxxForm needs at least 13 child nodes. Row values land at positions 0,
                // 2, 3, 4, 5 and 8, and every other position is blanked.
                XmlNode clgzssbhz = SBBW_XmlOpr.GetNodeByPath(tmpDoc, "taxML" + "/" + "clgzssbywbw" + "/" + "body" + "/" + "clgzssb" + "/" + "clgzssbhzxxForm");
                clgzssbhz.ChildNodes.Item(0).InnerText = ListMps[0].SBJSJG.ToString();
                clgzssbhz.ChildNodes.Item(1).InnerText = "";
                clgzssbhz.ChildNodes.Item(2).InnerText = ListMps[0].SL.ToString();
                clgzssbhz.ChildNodes.Item(3).InnerText = ListMps[0].JMSE.ToString();
                clgzssbhz.ChildNodes.Item(4).InnerText = ListMps[0].YNSE.ToString();
                clgzssbhz.ChildNodes.Item(5).InnerText = ListMps[0].SNSE.ToString();
                clgzssbhz.ChildNodes.Item(6).InnerText = "";
                clgzssbhz.ChildNodes.Item(7).InnerText = "";
                clgzssbhz.ChildNodes.Item(8).InnerText = ListMps[0].ZLJJE.ToString();
                clgzssbhz.ChildNodes.Item(9).InnerText = "";
                clgzssbhz.ChildNodes.Item(10).InnerText = "";
                clgzssbhz.ChildNodes.Item(11).InnerText = "";
                clgzssbhz.ChildNodes.Item(12).InnerText = "";
             
            }

            // Runs even when no record was found; it then acts on the empty document, which has no
            // sbfsDm element.
            WriteSBFS(tmpDoc);
            // InnerXml serializes the whole document, including the sbfsDm change just made; when
            // nothing was loaded it is an empty string.
            return tmpDoc.InnerXml;
        }

        /// <summary>
        /// Overwrites the first sbfsDm element with a code chosen by OD_SB_SBFS: 1 gives "32", 2
        /// gives "34", and any other setting leaves the template's own value. If the template holds
        /// several sbfsDm elements, only the first is changed.
        /// </summary>
        private void WriteSBFS(XmlDocument xmlDoc)
        {
            if (PublicInfo.Sys_Comp.OD_SB_SBFS == 1)
            {
                // GetElementsByTagName returns an empty list when nothing matches, and indexing
                // past its end gives null. This check is what keeps the empty-document case from
                // throwing.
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
