/*
 * Builds this form's request XML from a template file and a list of records, and returns the
 * filled document as a string. GetBwData loads the template and sorts each record in TaxRecords by
 * its czfs value into one of three grids under taxML/Hbsdqswrcjxx: insert, update or delete. It
 * fills one row per record by child position. It then removes the template row from any grid that
 * received no records. TaxRecords must be assigned before GetBwData is called, and nothing is
 * written to disk here.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Ionic.Zip;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.DBUtility;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// Holds the records to send and turns them into the request XML; TaxRecords is its only state.
    /// </summary>
    public class PackData_HBS_10121022
    {
        #region 定义变量
        /// <summary>
        /// Input list read by GetBwData; it must be non-null because its Count is read directly,
        /// and each entry's czfs value decides which grid the entry lands in.
        /// </summary>
        public List<TS_HBS_10121022> TaxRecords;
        #endregion

        /// <summary>
        /// Returns the whole template document with the grids filled, as InnerXml text; it throws
        /// if the template file is missing or if a grid or its template row cannot be found.
        /// </summary>
        public string GetBwData()
        {
            XmlDocument xmlDoc = new XmlDocument();
            List<string> fileName = new List<string>();
            string wjmc;
            string zipPath = Application.StartupPath + "\\Temp_TS_SB";
            Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
            //1.载入模板
            xmlDoc.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\HBS\\" + "TaxMLBw_HXZG_SB_HBS_10121022_Request_V1.0.xml"));

            //2.表头

            XmlNode nd = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");

            //3.表体
            int ixz = 0;
            int iup = 0;
            int idel = 0;


            // Each record goes to at most one grid; a record whose czfs matches none of the three
            // strings is skipped without notice.
            for (int i = 0; i < TaxRecords.Count; i++)
            {
                if (TaxRecords[i].czfs == "新增")
                {
                    // The grid is looked up again for every record because nd is shared by all
                    // three branches and may still point at the grid used in the previous
                    // iteration.
                    nd = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/Hbsdqswrcjxx/insertDqswrwjcxxcjGrid");
                    ixz = ixz + 1;
                    // The template supplies exactly one row per grid, so the first record fills
                    // that row as is, and each later record first appends a deep copy of row 0 and
                    // then overwrites row 0.
                    if (ixz > 1)
                    {
                        nd.AppendChild(nd.ChildNodes.Item(0).Clone());
                    }

                    // Values are written by child position, so the template row's 17 child
                    // elements must keep exactly this order. ToString on a field holding null
                    // throws NullReferenceException. Since writes always target row 0 and the copy
                    // is taken just before, the newest record ends up first: for records A, B, C
                    // the rows read C, A, B.
                    nd.ChildNodes[0].ChildNodes.Item(0).InnerText = TaxRecords[i].dqswrwjcxxuuid.ToString();
                    nd.ChildNodes[0].ChildNodes.Item(1).InnerText = TaxRecords[i].syuuid.ToString();
                    nd.ChildNodes[0].ChildNodes.Item(2).InnerText = TaxRecords[i].ZSPM.ToString();//zspm;
                    nd.ChildNodes[0].ChildNodes.Item(3).InnerText = TaxRecords[i].XKPFNDXZ.ToString();//xkpfndxz;
                    nd.ChildNodes[0].ChildNodes.Item(4).InnerText = TaxRecords[i].BZPFXZ_ZXBZ.ToString();//bzpfxz_zxbz;
                    nd.ChildNodes[0].ChildNodes.Item(5).InnerText = TaxRecords[i].BZPFXZ_BZNDZ.ToString();//bzpfxz_bzndz;
                    nd.ChildNodes[0].ChildNodes.Item(6).InnerText = TaxRecords[i].WRWPFLJSFF.ToString();//wrwpfljsff;
                    nd.ChildNodes[0].ChildNodes.Item(7).InnerText = TaxRecords[i].yxbz.ToString();//yxbz;
                    nd.ChildNodes[0].ChildNodes.Item(8).InnerText = TaxRecords[i].PFKDL.ToString();//pfkdl;
                    nd.ChildNodes[0].ChildNodes.Item(9).InnerText = TaxRecords[i].SYBH.ToString();//sybh;
                    nd.ChildNodes[0].ChildNodes.Item(10).InnerText = TaxRecords[i].PFKBH.ToString();//pfkbh;
                    nd.ChildNodes[0].ChildNodes.Item(11).InnerText = TaxRecords[i].PFKMC.ToString();//pfkmc;
                    nd.ChildNodes[0].ChildNodes.Item(12).InnerText = TaxRecords[i].sbbz.ToString();//sbbz;
                    nd.ChildNodes[0].ChildNodes.Item(13).InnerText = TaxRecords[i].ZSZM.ToString();//zszm;
                    nd.ChildNodes[0].ChildNodes.Item(14).InnerText = TaxRecords[i].pfkwybm.ToString();//pfkwybm
                    nd.ChildNodes[0].ChildNodes.Item(15).InnerText = TaxRecords[i].pwxkzbh.ToString();//pwxkzbh
                    nd.ChildNodes[0].ChildNodes.Item(16).InnerText = TaxRecords[i].xkxzuuid.ToString();//xkxzuuid

                }
                // Uses the same position-by-position mapping as the insert grid, applied to the
                // update grid with its own counter iup, so the row ordering traced above applies
                // here too.
                if (TaxRecords[i].czfs == "修改")
                {
                    nd = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/Hbsdqswrcjxx/updateDqswrwjcxxcjGrid");
                    iup = iup + 1;
                    if (iup > 1)
                    {
                        nd.AppendChild(nd.ChildNodes.Item(0).Clone());
                    }
                    nd.ChildNodes[0].ChildNodes.Item(0).InnerText = TaxRecords[i].dqswrwjcxxuuid.ToString();
                    nd.ChildNodes[0].ChildNodes.Item(1).InnerText = TaxRecords[i].syuuid.ToString();
                    nd.ChildNodes[0].ChildNodes.Item(2).InnerText = TaxRecords[i].ZSPM.ToString();//zspm;
                    nd.ChildNodes[0].ChildNodes.Item(3).InnerText = TaxRecords[i].XKPFNDXZ.ToString();//xkpfndxz;
                    nd.ChildNodes[0].ChildNodes.Item(4).InnerText = TaxRecords[i].BZPFXZ_ZXBZ.ToString();//bzpfxz_zxbz;
                    nd.ChildNodes[0].ChildNodes.Item(5).InnerText = TaxRecords[i].BZPFXZ_BZNDZ.ToString();//bzpfxz_bzndz;
                    nd.ChildNodes[0].ChildNodes.Item(6).InnerText = TaxRecords[i].WRWPFLJSFF.ToString();//wrwpfljsff;
                    nd.ChildNodes[0].ChildNodes.Item(7).InnerText = TaxRecords[i].yxbz.ToString();//yxbz;
                    nd.ChildNodes[0].ChildNodes.Item(8).InnerText = TaxRecords[i].PFKDL.ToString();//pfkdl;
                    nd.ChildNodes[0].ChildNodes.Item(9).InnerText = TaxRecords[i].SYBH.ToString();//sybh;
                    nd.ChildNodes[0].ChildNodes.Item(10).InnerText = TaxRecords[i].PFKBH.ToString();//pfkbh;
                    nd.ChildNodes[0].ChildNodes.Item(11).InnerText = TaxRecords[i].PFKMC.ToString();//pfkmc;
                    nd.ChildNodes[0].ChildNodes.Item(12).InnerText = TaxRecords[i].sbbz.ToString();//sbbz;
                    nd.ChildNodes[0].ChildNodes.Item(13).InnerText = TaxRecords[i].ZSZM.ToString();//zszm;
                    nd.ChildNodes[0].ChildNodes.Item(14).InnerText = TaxRecords[i].pfkwybm.ToString();//pfkwybm
                    nd.ChildNodes[0].ChildNodes.Item(15).InnerText = TaxRecords[i].pwxkzbh.ToString();//pwxkzbh
                    nd.ChildNodes[0].ChildNodes.Item(16).InnerText = TaxRecords[i].xkxzuuid.ToString();//xkxzuuid

                }
                // Uses the same mapping again for the delete grid; all 17 fields are written even
                // for deletions, so the template's delete row needs all 17 children.
                if (TaxRecords[i].czfs == "删除")
                {
                    nd = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/Hbsdqswrcjxx/deleteDqswrwjcxxcjGrid");
                    idel = idel + 1;
                    if (idel > 1)
                    {
                        nd.AppendChild(nd.ChildNodes.Item(0).Clone());
                    }
                    nd.ChildNodes[0].ChildNodes.Item(0).InnerText = TaxRecords[i].dqswrwjcxxuuid.ToString();
                    nd.ChildNodes[0].ChildNodes.Item(1).InnerText = TaxRecords[i].syuuid.ToString();
                    nd.ChildNodes[0].ChildNodes.Item(2).InnerText = TaxRecords[i].ZSPM.ToString();//zspm;
                    nd.ChildNodes[0].ChildNodes.Item(3).InnerText = TaxRecords[i].XKPFNDXZ.ToString();//xkpfndxz;
                    nd.ChildNodes[0].ChildNodes.Item(4).InnerText = TaxRecords[i].BZPFXZ_ZXBZ.ToString();//bzpfxz_zxbz;
                    nd.ChildNodes[0].ChildNodes.Item(5).InnerText = TaxRecords[i].BZPFXZ_BZNDZ.ToString();//bzpfxz_bzndz;
                    nd.ChildNodes[0].ChildNodes.Item(6).InnerText = TaxRecords[i].WRWPFLJSFF.ToString();//wrwpfljsff;
                    nd.ChildNodes[0].ChildNodes.Item(7).InnerText = TaxRecords[i].yxbz.ToString();//yxbz;
                    nd.ChildNodes[0].ChildNodes.Item(8).InnerText = TaxRecords[i].PFKDL.ToString();//pfkdl;
                    nd.ChildNodes[0].ChildNodes.Item(9).InnerText = TaxRecords[i].SYBH.ToString();//sybh;
                    nd.ChildNodes[0].ChildNodes.Item(10).InnerText = TaxRecords[i].PFKBH.ToString();//pfkbh;
                    nd.ChildNodes[0].ChildNodes.Item(11).InnerText = TaxRecords[i].PFKMC.ToString();//pfkmc;
                    nd.ChildNodes[0].ChildNodes.Item(12).InnerText = TaxRecords[i].sbbz.ToString();//sbbz;
                    nd.ChildNodes[0].ChildNodes.Item(13).InnerText = TaxRecords[i].ZSZM.ToString();//zszm;
                    nd.ChildNodes[0].ChildNodes.Item(14).InnerText = TaxRecords[i].pfkwybm.ToString();//pfkwybm
                    nd.ChildNodes[0].ChildNodes.Item(15).InnerText = TaxRecords[i].pwxkzbh.ToString();//pwxkzbh
                    nd.ChildNodes[0].ChildNodes.Item(16).InnerText = TaxRecords[i].xkxzuuid.ToString();//xkxzuuid
                }
            }

            XmlNode nd1;

            // A grid that received no records would still carry the template row with its
            // placeholder contents. That row is removed, and the empty grid element stays in the
            // document.
            if (ixz == 0)
            {
                nd = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/Hbsdqswrcjxx/insertDqswrwjcxxcjGrid");
                // RemoveChild requires this row to be a direct child of the grid node found just
                // above, so the two paths must stay in step with the template.
                nd1 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/Hbsdqswrcjxx/insertDqswrwjcxxcjGrid/insertDqswrwjcxxcjGridlb");
                nd.RemoveChild(nd1);
            }
            if (iup == 0)
            {
                nd = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/Hbsdqswrcjxx/updateDqswrwjcxxcjGrid");
                nd1 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/Hbsdqswrcjxx/updateDqswrwjcxxcjGrid/updateDqswrwjcxxcjGridlb");
                nd.RemoveChild(nd1);
            }
            if (idel == 0)
            {
                nd = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/Hbsdqswrcjxx/deleteDqswrwjcxxcjGrid");
                nd1 = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/Hbsdqswrcjxx/deleteDqswrwjcxxcjGrid/deleteDqswrwjcxxcjGridlb");
                nd.RemoveChild(nd1);
            }
            // Only the markup string is returned; the XmlDocument built here goes no further.
            return xmlDoc.InnerXml;
        }
        /// <summary>
        /// Appends a deep copy of the node's first child to the same node, placing it last; it
        /// throws if the node has no children.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));

        }
    }
}
