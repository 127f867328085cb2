/*
 * Builds an XML declaration message for one reporting period by loading a fixed request template
 * and filling its nodes by position from one company profile and one stored declaration with its
 * detail rows. GetBwData picks the period key and date range, looks up the declaration, fills four
 * template sections, and then calls WriteSBFS to set the filing-method code. Company data comes
 * from the shared PublicInfo.Sys_Comp. If no declaration is found, no template is loaded and the
 * returned XML is that of an empty document.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public class SB_PackData_KJCXCKLX : ISB_PackData
    {
        /// <summary>
        /// Returns the filled template as an XML string. Every write goes to a child index, so the
        /// code depends on the template's child order exactly matching the sequence used here.
        /// </summary>
        public string GetBwData(EnumMonthSeasonYear inMSY)
        {
            XmlDocument xmlDoc = new XmlDocument();
            List<string> plzr = new List<string>();
            string CRCStrx = string.Empty;
            string WriteDir = Application.StartupPath + @"\Temp_OD_SB"; ;

            Sys_Comp myComp = PublicInfo.Sys_Comp;
            string SBRQ = string.Empty;

            string startDate = ""; //申报属期起
            string endDate = "";  //申报属期止
            // Month and season supply both a period key and a start/end date string; any other
            // value takes the year key and leaves both dates empty, so the date nodes below are
            // written as empty text.
            if (inMSY == EnumMonthSeasonYear.Month)
            {
                SBRQ = OD_SB_Date.MonthString;

                startDate = OD_SB_Date.MonthStartString;
                endDate = OD_SB_Date.MonthEndString;
            }
            else if (inMSY == EnumMonthSeasonYear.Season)
            {
                SBRQ = OD_SB_Date.SeasonString;

                startDate = OD_SB_Date.SeasonStartString;
                endDate = OD_SB_Date.SeasonEndString;
            }
            else
            {
                SBRQ = OD_SB_Date.YearString;
            }

            //根据纳税人识别号和申报时间查询出对应的一条数据
            OD_BB_BSY smbszub = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 181, SBRQ);
            // A null result skips every template step, and WriteSBFS then runs on an empty
            // document.
            if (smbszub != null)
            {
                // The template path is relative to the application's startup folder, so a missing
                // template file makes Load throw.
                xmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\HXZGSB00473Request.xml"));
                XmlNode _xn = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/dkdcklxsdfrsdsSBVO/dkdjcklx/kjzbvoGrid"); ;
                // The filter is built by plain string concatenation of the declaration's BXH, and
                // the rows are used in the order the list returns them.
                List<OD_CXCKLXSD_KJGRSDSBGB> lx = BLLInstance.CreateOD_CXCKLXSD_KJGRSDSBGB().GetModelList(" BXH = " + smbszub.BXH);

                // At least six detail rows are required, or indexing lx throws. Rows 0 to 2 each
                // fill nine consecutive children, so row 1 starts at 9 and row 2 at 18.
                _xn.ChildNodes.Item(0).InnerText = lx[0].BQJFLXE_RMB.ToString();
                _xn.ChildNodes.Item(1).InnerText = lx[0].BQJFLXE_WBZHRMB.ToString();
                _xn.ChildNodes.Item(2).InnerText = lx[0].BQJFLXE_HJ.ToString();
                _xn.ChildNodes.Item(3).InnerText = lx[0].SL.ToString();
                _xn.ChildNodes.Item(4).InnerText = lx[0].KJSDSE.ToString();
                _xn.ChildNodes.Item(5).InnerText = lx[0].KJSRC_BS.ToString();
                _xn.ChildNodes.Item(6).InnerText = lx[0].BQQMCXCKYE_RMB.ToString();
                _xn.ChildNodes.Item(7).InnerText = lx[0].BQQMCXCKYE_WBZHRMB.ToString();
                _xn.ChildNodes.Item(8).InnerText = lx[0].BQQMCXCKYE_HJ.ToString();

                _xn.ChildNodes.Item(9).InnerText = lx[1].BQJFLXE_RMB.ToString();
                _xn.ChildNodes.Item(10).InnerText = lx[1].BQJFLXE_WBZHRMB.ToString();
                _xn.ChildNodes.Item(11).InnerText = lx[1].BQJFLXE_HJ.ToString();
                _xn.ChildNodes.Item(12).InnerText = lx[1].SL.ToString();
                _xn.ChildNodes.Item(13).InnerText = lx[1].KJSDSE.ToString();
                _xn.ChildNodes.Item(14).InnerText = lx[1].KJSRC_BS.ToString();
                _xn.ChildNodes.Item(15).InnerText = lx[1].BQQMCXCKYE_RMB.ToString();
                _xn.ChildNodes.Item(16).InnerText = lx[1].BQQMCXCKYE_WBZHRMB.ToString();
                _xn.ChildNodes.Item(17).InnerText = lx[1].BQQMCXCKYE_HJ.ToString();

                _xn.ChildNodes.Item(18).InnerText = lx[2].BQJFLXE_RMB.ToString();
                _xn.ChildNodes.Item(19).InnerText = lx[2].BQJFLXE_WBZHRMB.ToString();
                _xn.ChildNodes.Item(20).InnerText = lx[2].BQJFLXE_HJ.ToString();
                _xn.ChildNodes.Item(21).InnerText = lx[2].SL.ToString();
                _xn.ChildNodes.Item(22).InnerText = lx[2].KJSDSE.ToString();
                _xn.ChildNodes.Item(23).InnerText = lx[2].KJSRC_BS.ToString();
                _xn.ChildNodes.Item(24).InnerText = lx[2].BQQMCXCKYE_RMB.ToString();
                _xn.ChildNodes.Item(25).InnerText = lx[2].BQQMCXCKYE_WBZHRMB.ToString();
                _xn.ChildNodes.Item(26).InnerText = lx[2].BQQMCXCKYE_HJ.ToString();

                // Row 3 has no SL value, so it fills only eight children, 27 to 34.
                _xn.ChildNodes.Item(27).InnerText = lx[3].BQJFLXE_RMB.ToString();
                _xn.ChildNodes.Item(28).InnerText = lx[3].BQJFLXE_WBZHRMB.ToString();
                _xn.ChildNodes.Item(29).InnerText = lx[3].BQJFLXE_HJ.ToString();
                _xn.ChildNodes.Item(30).InnerText = lx[3].KJSDSE.ToString();
                _xn.ChildNodes.Item(31).InnerText = lx[3].KJSRC_BS.ToString();
                _xn.ChildNodes.Item(32).InnerText = lx[3].BQQMCXCKYE_RMB.ToString();
                _xn.ChildNodes.Item(33).InnerText = lx[3].BQQMCXCKYE_WBZHRMB.ToString();
                _xn.ChildNodes.Item(34).InnerText = lx[3].BQQMCXCKYE_HJ.ToString();

                // Rows 4 and 5 also drop KJSDSE and KJSRC_BS and fill six children each: row 4
                // takes 35 to 40 and row 5 takes 41 to 46.
                _xn.ChildNodes.Item(35).InnerText = lx[4].BQJFLXE_RMB.ToString();
                _xn.ChildNodes.Item(36).InnerText = lx[4].BQJFLXE_WBZHRMB.ToString();
                _xn.ChildNodes.Item(37).InnerText = lx[4].BQJFLXE_HJ.ToString();
                _xn.ChildNodes.Item(38).InnerText = lx[4].BQQMCXCKYE_RMB.ToString();
                _xn.ChildNodes.Item(39).InnerText = lx[4].BQQMCXCKYE_WBZHRMB.ToString();
                _xn.ChildNodes.Item(40).InnerText = lx[4].BQQMCXCKYE_HJ.ToString();

                _xn.ChildNodes.Item(41).InnerText = lx[5].BQJFLXE_RMB.ToString();
                _xn.ChildNodes.Item(42).InnerText = lx[5].BQJFLXE_WBZHRMB.ToString();
                _xn.ChildNodes.Item(43).InnerText = lx[5].BQJFLXE_HJ.ToString();
                _xn.ChildNodes.Item(44).InnerText = lx[5].BQQMCXCKYE_RMB.ToString();
                _xn.ChildNodes.Item(45).InnerText = lx[5].BQQMCXCKYE_WBZHRMB.ToString();
                _xn.ChildNodes.Item(46).InnerText = lx[5].BQQMCXCKYE_HJ.ToString();

                // The BZ values of all six rows follow the amounts in row order, at children 47 to
                // 52.
                _xn.ChildNodes.Item(47).InnerText = lx[0].BZ.ToString();
                _xn.ChildNodes.Item(48).InnerText = lx[1].BZ.ToString();
                _xn.ChildNodes.Item(49).InnerText = lx[2].BZ.ToString();
                _xn.ChildNodes.Item(50).InnerText = lx[3].BZ.ToString();
                _xn.ChildNodes.Item(51).InnerText = lx[4].BZ.ToString();
                _xn.ChildNodes.Item(52).InnerText = lx[5].BZ.ToString();
                // Children 53 and 55 to 57 are fixed at "0.00", and only the first row's SLBZ goes
                // into child 54.
                _xn.ChildNodes.Item(53).InnerText = "0.00";
                _xn.ChildNodes.Item(54).InnerText = lx[0].SLBZ.ToString();
                _xn.ChildNodes.Item(55).InnerText = "0.00";
                _xn.ChildNodes.Item(56).InnerText = "0.00";
                _xn.ChildNodes.Item(57).InnerText = "0.00";

                // The taxpayer section takes its ID and name from the company profile, today's
                // date, the period bounds chosen above and the first row's DH.
                _xn = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/dkdcklxsdfrsdsSBVO/dkdjcklx/nsrxxForm");
                _xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                _xn.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                // DateTime.Now is local time, formatted as a four-digit year, then month and day
                // with dashes.
                _xn.ChildNodes.Item(2).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                _xn.ChildNodes.Item(3).InnerText = startDate.ToString();
                _xn.ChildNodes.Item(4).InnerText = endDate.ToString();
                _xn.ChildNodes.Item(5).InnerText = lx[0].DH.ToString();


                // Children 1 to 3 and 8 of this section are cleared to empty text, and the others
                // are copied from the company profile.
                _xn = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/sbSBbcTjqtxxVO");
                _xn.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.FxDjxh.ToString();
                _xn.ChildNodes.Item(1).InnerText = "";
                _xn.ChildNodes.Item(2).InnerText = "";
                _xn.ChildNodes.Item(3).InnerText = "";
                _xn.ChildNodes.Item(4).InnerText = PublicInfo.Sys_Comp.HYDMMX.ToString();
                _xn.ChildNodes.Item(5).InnerText = PublicInfo.Sys_Comp.FxZcdzxzqhszDm.ToString();
                _xn.ChildNodes.Item(6).InnerText = PublicInfo.Sys_Comp.FxJdxzDm.ToString();
                _xn.ChildNodes.Item(7).InnerText = PublicInfo.Sys_Comp.FxZgswskfjDm.ToString();
                _xn.ChildNodes.Item(8).InnerText = "";


                // The acceptance section takes today's date twice, at children 0 and 4, along with
                // fixed text and the profile's codes.
                _xn = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/dkdcklxsdfrsdsSBVO/dkdjcklx/slxxform");
                _xn.ChildNodes.Item(0).InnerText = DateTime.Now.ToString("yyyy-MM-dd"); ;
                _xn.ChildNodes.Item(1).InnerText = "12300gdfwt0";
                _xn.ChildNodes.Item(2).InnerText = PublicInfo.Sys_Comp.G3_zgswjDm.ToString();
                // With a null value, child 3 keeps whatever text the template already holds.
                if (PublicInfo.Sys_Comp.G3_ssglyDm != null)
                {
                    _xn.ChildNodes.Item(3).InnerText = PublicInfo.Sys_Comp.G3_ssglyDm.ToString();
                }
                _xn.ChildNodes.Item(4).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                _xn.ChildNodes.Item(5).InnerText = "同意，通过";


                // This node is addressed directly, and its own text is set rather than a child's.
                _xn = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/drBz");
                _xn.InnerText = "N";
            }

            // Runs after all other filling and also when no declaration was found, in which case
            // the document has no elements to change.
            WriteSBFS(xmlDoc);

            CRCStrx = WriteDir + @"\" + Report_CRC_Control_Name.OD_ZZ_ReportName;
            plzr.Add(CRCStrx);
            // InnerXml gives the markup without formatting, and it reflects every change made
            // above.
            return xmlDoc.InnerXml;
        }
        /// <summary>
        /// Sets the first sbfsDm element in the whole document from the company's filing-method
        /// setting.
        /// </summary>
        private void WriteSBFS(XmlDocument xmlDoc)//写申报方式
        {
            // A setting of 1 writes "32" and 2 writes "34"; any other value, or a document with no
            // sbfsDm element, leaves the document unchanged because the indexer returns null when
            // the list is empty.
            if (PublicInfo.Sys_Comp.OD_SB_SBFS == 1)                           //申报方式   
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null) xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = Convert.ToString(32);
            }
            else if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null) xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = Convert.ToString(34);
            }
        }
    }
}
