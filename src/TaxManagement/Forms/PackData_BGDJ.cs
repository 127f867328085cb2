/*
 * Builds a change-registration XML request by loading a template from the application's startup
 * folder and filling its elements by child position. Company data come from PublicInfo.Sys_Comp,
 * and the header and every grid row come from lst. One GUID made per call links the header, the
 * bgslxxvo block and each detail row. The detail grid's template row is cloned once for each extra
 * list entry. Entries with bgxmdm 004, 008, 009 or 010 also get a row in updategsbgjlxxGrid. lst
 * must be set and non-empty before GetBwData is called, and the filled document comes back as a
 * string.
 */
namespace Pelbevio.eTax.TaxManagement.Forms
{
    using Pelbevio.eTax.Common.Model;
    using Pelbevio.eTax.TaxManagement.ClassLib;
    using Pelbevio.eTax.TaxManagement.Model;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    public class PackData_BGDJ
    {
        public string ls_cgbs = "";
        /// <summary>
        /// Element 0 also supplies the header's pzjglxdm, pzuuid and bsrxm, so an empty list makes
        /// GetBwData throw before any grid is touched.
        /// </summary>
        public List<TS_BGDJ> lst;

        public string GetBwData()
        {
            string ls_dm = "";
            int changeRow = 0;
            XmlDocument document = new XmlDocument();
            // Format "N" gives 32 hex digits with no hyphens; the same value is written to all
            // three places so the parts of the request refer to one change record.
            string bguuid = Guid.NewGuid().ToString("N");
            document.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_BGDJ_Request.xml"));
            Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
            XmlNode nodeByPath = SBBW_XmlOpr.GetNodeByPath(document, "taxML/bgswdjb");
            // Every field is addressed by its position in the template, so adding or reordering
            // elements in SSSX_BGDJ_Request.xml shifts all later assignments. Positions skipped
            // here keep the template's own text.
            nodeByPath.ChildNodes.Item(2).InnerText = sys_Comp.FxDjxh;
            nodeByPath.ChildNodes.Item(3).InnerText = bguuid;
            nodeByPath.ChildNodes.Item(4).InnerText = this.lst[0].pzjglxdm.ToString();
            nodeByPath.ChildNodes.Item(5).InnerText = sys_Comp.FxZgswjDm;
            nodeByPath.ChildNodes.Item(6).InnerText = this.lst[0].pzuuid.ToString();
            nodeByPath = SBBW_XmlOpr.GetNodeByPath(document, "taxML/bgswdjb/bgslxxvo");
            nodeByPath.ChildNodes.Item(1).InnerText = sys_Comp.FxDjxh;
            nodeByPath.ChildNodes.Item(2).InnerText = "SLSXA011002002";
            nodeByPath.ChildNodes.Item(3).InnerText = bguuid;
            nodeByPath.ChildNodes.Item(4).InnerText = sys_Comp.FxLrrDm;
            nodeByPath.ChildNodes.Item(5).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            nodeByPath.ChildNodes.Item(6).InnerText = sys_Comp.FxZgswjDm;
            nodeByPath.ChildNodes.Item(15).InnerText = this.lst[0].bsrxm.ToString();
            nodeByPath.ChildNodes.Item(0x10).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            nodeByPath.ChildNodes.Item(0x12).InnerText = SxParm.Entry_Clerk.ToString();
            nodeByPath.ChildNodes.Item(0x13).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            nodeByPath.ChildNodes.Item(0x16).InnerText = sys_Comp.FxSjgsdq;
            nodeByPath = SBBW_XmlOpr.GetNodeByPath(document, "taxML/bgswdjb/bgdjmxGrid");
            // Starts at 1 because the template already holds one row: for 3 entries two clones are
            // appended, giving rows 0 to 2. All clones are made before any filling, so each starts
            // as a copy of the untouched template row.
            for (int i = 1; i <= (this.lst.Count - 1); i++)
            {
                nodeByPath.AppendChild(nodeByPath.ChildNodes.Item(0).Clone());
            }
            XmlNode newChild = null;
            for (int i = 0; i < this.lst.Count; i++)
            {
                nodeByPath.ChildNodes[i].ChildNodes.Item(1).InnerText = sys_Comp.FxDjxh;
                nodeByPath.ChildNodes[i].ChildNodes.Item(2).InnerText = bguuid;
                nodeByPath.ChildNodes[i].ChildNodes.Item(3).InnerText = this.lst[i].bgxmdm.ToString();
                nodeByPath.ChildNodes[i].ChildNodes.Item(4).InnerText = this.lst[i].bgxm.ToString();
                nodeByPath.ChildNodes[i].ChildNodes.Item(5).InnerText = this.lst[i].bgh_dm.ToString();
                nodeByPath.ChildNodes[i].ChildNodes.Item(6).InnerText = this.lst[i].pzjg.ToString();
                nodeByPath.ChildNodes[i].ChildNodes.Item(7).InnerText = this.lst[i].pzwj.ToString();
                nodeByPath.ChildNodes[i].ChildNodes.Item(8).InnerText = sys_Comp.FxLrrDm;
                nodeByPath.ChildNodes[i].ChildNodes.Item(9).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                nodeByPath.ChildNodes[i].ChildNodes.Item(12).InnerText = sys_Comp.FxSjgsdq;
                ls_dm = this.lst[i].bgxmdm.ToString();
                // i walks the whole list, while changeRow counts only the entries that match here,
                // so their rows in the second grid stay consecutive even when other entries sit
                // between them.
                if (((ls_dm == "004") || (ls_dm == "008")) || ((ls_dm == "009") || (ls_dm == "010")))
                {
                    newChild = SBBW_XmlOpr.GetNodeByPath(document, "taxML/bgswdjb/updategsbgjlxxGrid");
                    // The template supplies the first row, so cloning starts with the second
                    // match. That clone copies row 0 after it has already been filled, and its
                    // columns 0 to 11 are then overwritten.
                    if (changeRow >= 1)
                    {
                        newChild.AppendChild(newChild.ChildNodes.Item(0).Clone());
                    }
                    // A 1-based sequence: the first match gets "1" and the second gets "2".
                    newChild.ChildNodes[changeRow].ChildNodes.Item(0).InnerText = (changeRow + 1).ToString();
                    newChild.ChildNodes[changeRow].ChildNodes.Item(1).InnerText = "";
                    newChild.ChildNodes[changeRow].ChildNodes.Item(2).InnerText = sys_Comp.NSRSBH;
                    newChild.ChildNodes[changeRow].ChildNodes.Item(3).InnerText = this.lst[i].zzhm.ToString();
                    newChild.ChildNodes[changeRow].ChildNodes.Item(4).InnerText = "";
                    newChild.ChildNodes[changeRow].ChildNodes.Item(5).InnerText = this.lst[i].bgxmdm.ToString();
                    newChild.ChildNodes[changeRow].ChildNodes.Item(6).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                    newChild.ChildNodes[changeRow].ChildNodes.Item(7).InnerText = this.lst[i].bgxm.ToString();
                    newChild.ChildNodes[changeRow].ChildNodes.Item(8).InnerText = this.lst[i].bgh_dm.ToString();
                    newChild.ChildNodes[changeRow].ChildNodes.Item(9).InnerText = "Y";
                    newChild.ChildNodes[changeRow].ChildNodes.Item(10).InnerText = "";
                    newChild.ChildNodes[changeRow].ChildNodes.Item(11).InnerText = "Y";
                    changeRow++;
                }
            }
            // Both child 1 and child 3 receive FxDjxh, and positions 0x10 and 0x11 are 16 and 17.
            nodeByPath = SBBW_XmlOpr.GetNodeByPath(document, "taxML/bgswdjb/djZjgxxvo");
            nodeByPath.ChildNodes.Item(1).InnerText = sys_Comp.FxDjxh;
            nodeByPath.ChildNodes.Item(3).InnerText = sys_Comp.FxDjxh;
            nodeByPath.ChildNodes.Item(12).InnerText = sys_Comp.FxLrrDm;
            nodeByPath.ChildNodes.Item(13).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            nodeByPath.ChildNodes.Item(0x10).InnerText = sys_Comp.FxSjgsdq;
            nodeByPath.ChildNodes.Item(0x11).InnerText = "Y";
            // Only the markup string leaves the method; the XmlDocument itself is discarded.
            return document.InnerXml;
        }
    }
}
