/*
 * Builds the XML request text for a payment project registration by loading a fixed template from
 * the application's startup folder and writing values into it by child position. The caller first
 * assigns ProjectRecords, of which only the first entry is read, and optionally ProjectDetails,
 * then calls GetBwData. GetBwData fills the FkxmdjVO element from that record plus today's date
 * and fixed flags, fills the FkxmdjVO_ZzmxbGrid rows from the details, and returns the whole
 * document as a string. The template file is reloaded on every call.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;

using Pelbevio.eTax.Dalneren.Model;

namespace Pelbevio.eTax.Dalneren.Forms
{
    /// <summary>
    /// Holds no state beyond the two input lists, and each GetBwData call starts from a fresh
    /// template load, so repeated calls do not accumulate cloned grid rows.
    /// </summary>
    public class PackData_FKXMDJ
    {

        #region 申报报文
        
        /// <summary>
        /// Must hold at least one record before GetBwData runs, because index 0 is read unguarded;
        /// a null or empty list throws, and entries after the first are ignored.
        /// </summary>
        public List<PaymentProjectRecord> ProjectRecords = null;
        /// <summary>
        /// May be null or empty, in which case the grid gets one placeholder row instead of detail
        /// rows.
        /// </summary>
        public List<PaymentProjectDetail> ProjectDetails = null;
        
        /// <summary>
        /// Returns the filled template's InnerXml; a missing template file, a missing node path or
        /// a template with too few child elements makes the call throw.
        /// </summary>
        public string GetBwData()
        {
            XmlDocument xmldoc = new XmlDocument();
            List<string> parlist = new List<string>();
            string newFile = Application.StartupPath + "\\Temp_TS_SB";
            Pelbevio.eTax.Common.Model.Sys_Comp mysys = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;
            // The template path is relative to the executable's folder, so the file must sit under
            // Dalneren\SBMB next to it.
            xmldoc.Load(Path.Combine(Application.StartupPath, @"Dalneren\SBMB\DALNEREN_DJ_FKXMDJ_Request.xml"));//xml文件路徑

            // Every assignment below addresses children by index, so the template's element order
            // is the field mapping: inserting or removing an element in the template shifts every
            // later field.
            XmlNode node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/FkxmdjVO");

            // Index 0 is not written and keeps whatever the template holds.
            node.ChildNodes.Item(1).InnerText = ProjectRecords[0].nsrsbh;
            node.ChildNodes.Item(2).InnerText = ProjectRecords[0].djxh;
            node.ChildNodes.Item(3).InnerText = ProjectRecords[0].nsrmc;
            node.ChildNodes.Item(4).InnerText = ProjectRecords[0].xmdm;
            node.ChildNodes.Item(5).InnerText = ProjectRecords[0].xmmc;
            node.ChildNodes.Item(6).InnerText = ProjectRecords[0].xmdz;
            node.ChildNodes.Item(7).InnerText = ProjectRecords[0].jsdwmc;
            node.ChildNodes.Item(8).InnerText = ProjectRecords[0].jsdwnsrsbh;

            node.ChildNodes.Item(9).InnerText = ProjectRecords[0].sgdwmc;
            node.ChildNodes.Item(10).InnerText = ProjectRecords[0].sgdwnsrsbh;
            node.ChildNodes.Item(11).InnerText = ProjectRecords[0].tdsyzffdw;
            node.ChildNodes.Item(12).InnerText = ProjectRecords[0].tdsyzbh;
            node.ChildNodes.Item(13).InnerText = ProjectRecords[0].ghxkzkfdw;
            node.ChildNodes.Item(14).InnerText = ProjectRecords[0].ghxkzbh;
            node.ChildNodes.Item(15).InnerText = ProjectRecords[0].xsxkzfzjg;
            node.ChildNodes.Item(16).InnerText = ProjectRecords[0].xsxkzbh;
            node.ChildNodes.Item(17).InnerText = ProjectRecords[0].jsydghxkzffdw;
            node.ChildNodes.Item(18).InnerText = ProjectRecords[0].jsydghxkzbh;
            node.ChildNodes.Item(19).InnerText = ProjectRecords[0].sgxkzffjg;
            node.ChildNodes.Item(20).InnerText = ProjectRecords[0].sgxkzbh;
            node.ChildNodes.Item(21).InnerText = ProjectRecords[0].jzmj;
            node.ChildNodes.Item(22).InnerText = ProjectRecords[0].fwts;
            node.ChildNodes.Item(23).InnerText = ProjectRecords[0].xmztze;
            node.ChildNodes.Item(24).InnerText = ProjectRecords[0].ggzzj;
            node.ChildNodes.Item(25).InnerText = ProjectRecords[0].zdmj;

            node.ChildNodes.Item(26).InnerText = ProjectRecords[0].kgrq;
            node.ChildNodes.Item(27).InnerText = ProjectRecords[0].yjjgrq;
            node.ChildNodes.Item(28).InnerText = ProjectRecords[0].sjjgrq;
            node.ChildNodes.Item(29).InnerText = ProjectRecords[0].yjxsrq;
            node.ChildNodes.Item(30).InnerText = ProjectRecords[0].jsfs_dm;
            node.ChildNodes.Item(31).InnerText = ProjectRecords[0].zqjszq_dm;
            node.ChildNodes.Item(32).InnerText = ProjectRecords[0].zftdzrj;
            node.ChildNodes.Item(33).InnerText = ProjectRecords[0].xzfzffy;
            node.ChildNodes.Item(34).InnerText = ProjectRecords[0].xdwgrzfy;
            node.ChildNodes.Item(35).InnerText = ProjectRecords[0].csjcssptf;
            //fkfs处理
            node.ChildNodes.Item(36).InnerText = ProjectRecords[0].fkfs_dm;

            node.ChildNodes.Item(37).InnerText = ProjectRecords[0].zqjsje;
            node.ChildNodes.Item(38).InnerText = ProjectRecords[0].qtskfssm;
            // Date fields are stamped with today's date in yyyy-MM-dd form rather than taken from
            // the record.
            node.ChildNodes.Item(39).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
            node.ChildNodes.Item(40).InnerText = "0";
            // This value comes from the shared company settings in PublicInfo, not from the
            // project record.
            node.ChildNodes.Item(41).InnerText = mysys.G3_zgswskfjDm.ToString();
            node.ChildNodes.Item(42).InnerText = ProjectRecords[0].xmswjg_dm;
            // Indexes 43, 44 and 48 are not written, so those elements keep their template text.
            node.ChildNodes.Item(45).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
            node.ChildNodes.Item(46).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
            node.ChildNodes.Item(47).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
            node.ChildNodes.Item(49).InnerText = ProjectRecords[0].rjl;
            node.ChildNodes.Item(50).InnerText = "xf";
            node.ChildNodes.Item(51).InnerText = ProjectRecords[0].xmswjg;
            node.ChildNodes.Item(52).InnerText = "Y";
            node.ChildNodes.Item(53).InnerText = ProjectRecords[0].xmxz_dm;

            // The grid template is expected to contain one row element whose first ten children
            // are the columns filled below.
            node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/FkxmdjVO_ZzmxbGrid");
            // Null and empty details produce the same single placeholder row, with "-1" in the
            // text columns and today's date in the two date columns.
            if (ProjectDetails == null)
            {//一行空数据
                node.ChildNodes[0].ChildNodes.Item(0).InnerText = "-1";
                node.ChildNodes[0].ChildNodes.Item(1).InnerText = "-1";
                node.ChildNodes[0].ChildNodes.Item(2).InnerText = "-1";
                node.ChildNodes[0].ChildNodes.Item(3).InnerText = "-1";
                node.ChildNodes[0].ChildNodes.Item(4).InnerText = "-1";
                node.ChildNodes[0].ChildNodes.Item(5).InnerText = "-1";
                node.ChildNodes[0].ChildNodes.Item(6).InnerText =System.DateTime.Now.ToString("yyyy-MM-dd");
                node.ChildNodes[0].ChildNodes.Item(7).InnerText =System.DateTime.Now.ToString("yyyy-MM-dd");
                node.ChildNodes[0].ChildNodes.Item(8).InnerText = "-1";
                node.ChildNodes[0].ChildNodes.Item(9).InnerText = "-1";
            }
            else
            {
                if (ProjectDetails.Count == 0)
                {
                    node.ChildNodes[0].ChildNodes.Item(0).InnerText = "-1";
                    node.ChildNodes[0].ChildNodes.Item(1).InnerText = "-1";
                    node.ChildNodes[0].ChildNodes.Item(2).InnerText = "-1";
                    node.ChildNodes[0].ChildNodes.Item(3).InnerText = "-1";
                    node.ChildNodes[0].ChildNodes.Item(4).InnerText = "-1";
                    node.ChildNodes[0].ChildNodes.Item(5).InnerText = "-1";
                    node.ChildNodes[0].ChildNodes.Item(6).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                    node.ChildNodes[0].ChildNodes.Item(7).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                    node.ChildNodes[0].ChildNodes.Item(8).InnerText = "-1";
                    node.ChildNodes[0].ChildNodes.Item(9).InnerText = "-1";
                }
                else
                {
                    // Appends Count-1 deep copies of the first row so the grid has one row per
                    // detail, assuming the template holds exactly one row; for three details, two
                    // copies are appended and rows 0 to 2 are filled. The copies are taken before
                    // any row is filled, so they start with template text that the next loop
                    // overwrites.
                    for(int i=0;i<ProjectDetails.Count-1;i++)
                        node.AppendChild(node.ChildNodes.Item(0).Clone());
                    for (int i = 0; i <= ProjectDetails.Count - 1; i++)
                    {
                        // Column 0 is cleared for real rows, whereas the placeholder row puts "-1"
                        // there.
                        node.ChildNodes[i].ChildNodes.Item(0).InnerText = "";
                        node.ChildNodes[i].ChildNodes.Item(1).InnerText =ProjectDetails[i].lc;
                        node.ChildNodes[i].ChildNodes.Item(2).InnerText = ProjectDetails[i].zzlx;
                        node.ChildNodes[i].ChildNodes.Item(3).InnerText = ProjectDetails[i].zzmc;
                        node.ChildNodes[i].ChildNodes.Item(4).InnerText = ProjectDetails[i].fzdw;
                        node.ChildNodes[i].ChildNodes.Item(5).InnerText = ProjectDetails[i].zzbh;
                        node.ChildNodes[i].ChildNodes.Item(6).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                        node.ChildNodes[i].ChildNodes.Item(7).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                        node.ChildNodes[i].ChildNodes.Item(8).InnerText = ProjectDetails[i].sgdwmc;
                        node.ChildNodes[i].ChildNodes.Item(9).InnerText = ProjectDetails[i].sgdwnsrsbh;
                     }

                }
            }
            return xmldoc.InnerXml;
        }
        #endregion

        /// <summary>
        /// Appends a deep copy of the node's first child to the node itself, the same row
        /// duplication that GetBwData performs inline with Clone.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true)); 
        }
    }
}
