/*
 * Fills a fixed XML request template from the first entry of Lst_lsbaxx and the current company
 * (PublicInfo.Sys_Comp), and returns the result as a string. GetBwData loads the template from the
 * application folder, looks up four node paths, and writes each value into a child chosen by
 * position, not by element name. Lst_lsbaxx must hold at least one entry before GetBwData is
 * called. The template's child order must match the indexes used here, or values land in the wrong
 * elements.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public class PackData_DWZFBA_XZ
    {
        #region GetBwData
        /**************************************************************

       * 函 数 名 ：GetBwData
       * 功能说明 ：取得保文信息
       ************************************************************/

        public List<Pelbevio.eTax.TaxManagement.Model.SW_SX_DWZFBA_LSBAXX> Lst_lsbaxx = new List<Model.SW_SX_DWZFBA_LSBAXX>();
        public List<Pelbevio.eTax.TaxManagement.Model.SW_SX_DWZFBA_HTZFXX> Lst_htzfxx = new List<Model.SW_SX_DWZFBA_HTZFXX>();

        public string GetBwData()
        {
            ///申请报文的根节点
            XmlDocument Xmldoc = new XmlDocument();
            List<string> uuidlist = new List<string>();
            string dgfpath = Application.StartupPath + "\\Temp_TS_SB";

            //获取企业信息
            Sys_Comp lsComp = PublicInfo.Sys_Comp; 

            // A missing template file makes Load throw. Reordering or inserting elements in the
            // template shifts every index-based write below.
            Xmldoc.Load(Path.Combine(Application.StartupPath, "TaxManagement\\SBMB\\SSSX_DWZFBA_Request_XZ.xml"));
            XmlNode subxmlnode = SBBW_XmlOpr.GetNodeByPath(Xmldoc, "taxML/zmFwmydxmdwzfswbaVO");
            // Only Lst_lsbaxx[0] is read: an empty list throws ArgumentOutOfRangeException here,
            // and any later entries are ignored.
            subxmlnode.ChildNodes.Item(0).InnerText = Lst_lsbaxx[0].dwzfbauuid;
            subxmlnode.ChildNodes.Item(1).InnerText = Lst_lsbaxx[0].jnzfrnsrsbh;
            subxmlnode.ChildNodes.Item(2).InnerText = Lst_lsbaxx[0].jnzfrdmc;
            subxmlnode.ChildNodes.Item(3).InnerText = Lst_lsbaxx[0].jnzfrlxrxm;
            subxmlnode.ChildNodes.Item(4).InnerText = Lst_lsbaxx[0].jnzfrlxdh;
            subxmlnode.ChildNodes.Item(5).InnerText = Lst_lsbaxx[0].jnzfrdzhzs;
            subxmlnode.ChildNodes.Item(6).InnerText = Lst_lsbaxx[0].xzqhszDm;
            subxmlnode.ChildNodes.Item(7).InnerText = Lst_lsbaxx[0].jnzfrfhyxDm;
            subxmlnode.ChildNodes.Item(8).InnerText = Lst_lsbaxx[0].yhyywdDm;
            subxmlnode.ChildNodes.Item(9).InnerText = Lst_lsbaxx[0].jnzfrfhzh;
            subxmlnode.ChildNodes.Item(10).InnerText = Lst_lsbaxx[0].jwskfmc;
            subxmlnode.ChildNodes.Item(11).InnerText = Lst_lsbaxx[0].jwskfdz;
            subxmlnode.ChildNodes.Item(12).InnerText = Lst_lsbaxx[0].jwskrshyxmc;
            subxmlnode.ChildNodes.Item(13).InnerText = Lst_lsbaxx[0].jwskrshzh;
            subxmlnode.ChildNodes.Item(14).InnerText = Lst_lsbaxx[0].jwskfssgjhdqszDm;
            // Child 15 gets the fixed text "1" instead of a value from the entry.
            subxmlnode.ChildNodes.Item(15).InnerText = "1";
            subxmlnode.ChildNodes.Item(16).InnerText = Lst_lsbaxx[0].hthm;
            subxmlnode.ChildNodes.Item(17).InnerText = Lst_lsbaxx[0].hthxymc;
            subxmlnode.ChildNodes.Item(18).InnerText = Lst_lsbaxx[0].htzxqxq;
            subxmlnode.ChildNodes.Item(19).InnerText = Lst_lsbaxx[0].htzxqxz;
            // Child 20 is never written, so it keeps whatever the template holds. Children 22 and
            // 26 are cleared to empty text.
            subxmlnode.ChildNodes.Item(21).InnerText = lsComp.G3_zgswjDm;
            subxmlnode.ChildNodes.Item(22).InnerText = "";
            subxmlnode.ChildNodes.Item(23).InnerText = Lst_lsbaxx[0].swwstybh;
            subxmlnode.ChildNodes.Item(24).InnerText = Lst_lsbaxx[0].jwskrlxDm;
            subxmlnode.ChildNodes.Item(25).InnerText = Lst_lsbaxx[0].syyhmc1;
            subxmlnode.ChildNodes.Item(26).InnerText = "";
            subxmlnode.ChildNodes.Item(27).InnerText = Lst_lsbaxx[0].lcslid;

            subxmlnode = SBBW_XmlOpr.GetNodeByPath(Xmldoc, "taxML/djYsqywslxxbVO");

            // This block gets a fixed process code, the local date formatted as yyyy-MM-dd (for
            // example 2024-03-05), and the company's tax office and region codes.
            subxmlnode.ChildNodes.Item(0).InnerText = "LCSXA051011001";

            subxmlnode.ChildNodes.Item(1).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            subxmlnode.ChildNodes.Item(2).InnerText = lsComp.G3_zgswjDm;
            subxmlnode.ChildNodes.Item(3).InnerText = lsComp.G3_sjgsdq;

            subxmlnode = SBBW_XmlOpr.GetNodeByPath(Xmldoc, "taxML");
            // Children 2 and 3 of the taxML root take the company's registration number and tax
            // office code; child 6 is written at the end of the method from isUpdate.
            subxmlnode.ChildNodes.Item(2).InnerText = lsComp.G3_djxh;
            subxmlnode.ChildNodes.Item(3).InnerText = lsComp.G3_zgswjDm;

            // Only the first fwmydwzfzmhtjezfGridlb row is filled. Amounts and currency codes are
            // copied as the strings stored in the entry, with no formatting.
            subxmlnode = SBBW_XmlOpr.GetNodeByPath(Xmldoc, "taxML/fwmydwzfzmhtjezfGrid/fwmydwzfzmhtjezfGridlb");

            subxmlnode.ChildNodes.Item(0).InnerText = Lst_lsbaxx[0].bcfhje;
            subxmlnode.ChildNodes.Item(1).InnerText = Lst_lsbaxx[0].dwzfbauuid;
            subxmlnode.ChildNodes.Item(2).InnerText = Lst_lsbaxx[0].bcfhjebzszDm;
            // Child 3 of the grid row is always the fixed flag "Y".
            subxmlnode.ChildNodes.Item(3).InnerText = "Y";
            subxmlnode.ChildNodes.Item(4).InnerText = lsComp.G3_djxh;
            subxmlnode.ChildNodes.Item(5).InnerText = Lst_lsbaxx[0].htzje;
            subxmlnode.ChildNodes.Item(6).InnerText = Lst_lsbaxx[0].htxyhzfpzzfbz;
            subxmlnode.ChildNodes.Item(7).InnerText = Lst_lsbaxx[0].yjfhrq;
            subxmlnode.ChildNodes.Item(8).InnerText = Lst_lsbaxx[0].htuuid;
            subxmlnode.ChildNodes.Item(9).InnerText = Lst_lsbaxx[0].yzfje;
            subxmlnode.ChildNodes.Item(10).InnerText = Lst_lsbaxx[0].yzfjebzszDm;
            subxmlnode.ChildNodes.Item(11).InnerText = Lst_lsbaxx[0].htzjebzszDm;
            subxmlnode.ChildNodes.Item(12).InnerText = Lst_lsbaxx[0].lrrq;

            subxmlnode = SBBW_XmlOpr.GetNodeByPath(Xmldoc, "taxML");
            subxmlnode.ChildNodes.Item(6).InnerText = Lst_lsbaxx[0].isUpdate;

            // The filled document is returned uncompressed as InnerXml. The loaded template file
            // itself is not changed on disk.
            return Xmldoc.InnerXml;
        }

        /// <summary>
        /// Appends a deep copy of the node's first child to the same node, so the first row appears
        /// once more as the last child.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }
        #endregion

    }
}
