/*
 * Builds a request XML string from a template file. It loads the template and fills two report
 * grids with the same accounting statement rows. It then fills an other-materials grid and writes
 * the basic-information and application nodes from the first basic-info record plus the current
 * company's details. Callers must set the public lists before calling GetBwData:
 * AccountingStatementList and BasicInfoList are read without null checks, while OtherMaterialList
 * may be null. Every value is placed by child position, so the template's element order must match
 * the indexes used here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// Holds the input lists and turns them into one request document per GetBwData call.
    /// </summary>
    public class PackData_CWKJZDBA
    {
        /// <summary>
        /// Only the element at index 0 is read, so an empty list makes GetBwData throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public  List<AccountingSystemBasicInfo>  BasicInfoList;
        /// <summary>
        /// Feeds both report grids, so each statement appears twice in the output.
        /// </summary>
        public List<AccountingReportRecord> AccountingStatementList;
        /// <summary>
        /// Optional: null or empty leaves the other-materials grid without rows.
        /// </summary>
        public List<AccountingOtherDocument> OtherMaterialList;

        //受理请求文号
        private string lcslid = Guid.NewGuid().ToString("N");

         /// <summary>
         /// Returns the filled template as one string via InnerXml. Each call reloads the template
         /// from disk, so earlier calls leave no rows behind.
         /// </summary>
         public string GetBwData()
        {
            //临时文件存放路径
            string TempTS_SB = Application.StartupPath + "\\Temp_TS_SB";
            //使用XML解析
            XmlDocument xmldoc = new XmlDocument();
            List<string> lx = new List<string>();
            //加载XML模板，XML文件名和该类名一致
            xmldoc.Load(Path.Combine(Application.StartupPath, "TaxManagement\\SBMB\\SSSX_CWKJZDBA_Request.xml"));
            // Supplies the FxDjxh value written into every grid row and node, and the NSRSBH value
            // for the basic-info node.
            Pelbevio.eTax.Common.Model.Sys_Comp comp = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;

            //变更会计核算的模块
            System.Xml.XmlNode xml_node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/cwkjzdjhsrbabgsVO/insertkjbbqkGrid");
            for (int i = 0; i < AccountingStatementList.Count; i++)
            {
                //说明：第一行数据不创建结点，后面的数据需复制第一个结点
                if (i > 0)
                {
                    // XmlNode.Clone is a deep copy, so the new row gets all child fields with the
                    // previous record's values. Only the first row is then overwritten. With
                    // records A, B, C the rows end as C, A, B: each clone keeps the record that
                    // was just moved out of row one.
                    xml_node.AppendChild(xml_node.ChildNodes.Item(0).Clone());
                }
                // Items 1 to 11 and 13 are set by position. Items 0 and 12 keep whatever the
                // template row holds. With an empty list the loop never runs and the template row
                // stays unchanged.
                xml_node.ChildNodes[0].ChildNodes.Item(1).InnerText = AccountingStatementList[i].kjbb_dm.ToString();
                xml_node.ChildNodes[0].ChildNodes.Item(2).InnerText = AccountingStatementList[i].kjbb_mc.ToString();
                xml_node.ChildNodes[0].ChildNodes.Item(3).InnerText = AccountingStatementList[i].bssj_dm.ToString();
                xml_node.ChildNodes[0].ChildNodes.Item(4).InnerText = AccountingStatementList[i].bssj_mc.ToString();
                xml_node.ChildNodes[0].ChildNodes.Item(5).InnerText = AccountingStatementList[i].bsqx_dm.ToString();
                xml_node.ChildNodes[0].ChildNodes.Item(6).InnerText = AccountingStatementList[i].bsqx_mc.ToString();
                xml_node.ChildNodes[0].ChildNodes.Item(7).InnerText = AccountingStatementList[i].kjbblx_mc.ToString();
                xml_node.ChildNodes[0].ChildNodes.Item(8).InnerText = AccountingStatementList[i].bz.ToString();
                xml_node.ChildNodes[0].ChildNodes.Item(9).InnerText = AccountingStatementList[i].kjbblx_dm.ToString();
                xml_node.ChildNodes[0].ChildNodes.Item(10).InnerText = comp.FxDjxh;
                xml_node.ChildNodes[0].ChildNodes.Item(11).InnerText = SxParm.Entry_Clerk.ToString();
                // Today's local date in four-digit year, month, day form with hyphens, taken anew
                // on each pass.
                xml_node.ChildNodes[0].ChildNodes.Item(13).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            }

            //不需变更会计核算的模块
            xml_node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/cwkjzdjhsrbabgsVO/noStatuskjbbqkGrid");
            // Same clone-then-overwrite-first-row scheme and field positions as the grid above,
            // fed from the same list.
            for (int i = 0; i < AccountingStatementList.Count; i++)
            {
                //说明：第一行数据不创建结点，后面的数据需复制第一个结点
                if (i > 0)
                {
                    xml_node.AppendChild(xml_node.ChildNodes.Item(0).Clone());
                }
                xml_node.ChildNodes[0].ChildNodes.Item(1).InnerText = AccountingStatementList[i].kjbb_dm.ToString();
                xml_node.ChildNodes[0].ChildNodes.Item(2).InnerText = AccountingStatementList[i].kjbb_mc.ToString();
                xml_node.ChildNodes[0].ChildNodes.Item(3).InnerText = AccountingStatementList[i].bssj_dm.ToString();
                xml_node.ChildNodes[0].ChildNodes.Item(4).InnerText = AccountingStatementList[i].bssj_mc.ToString();
                xml_node.ChildNodes[0].ChildNodes.Item(5).InnerText = AccountingStatementList[i].bsqx_dm.ToString();
                xml_node.ChildNodes[0].ChildNodes.Item(6).InnerText = AccountingStatementList[i].bsqx_mc.ToString();
                xml_node.ChildNodes[0].ChildNodes.Item(7).InnerText = AccountingStatementList[i].kjbblx_mc.ToString();
                xml_node.ChildNodes[0].ChildNodes.Item(8).InnerText = AccountingStatementList[i].bz.ToString();
                xml_node.ChildNodes[0].ChildNodes.Item(9).InnerText = AccountingStatementList[i].kjbblx_dm.ToString();
                xml_node.ChildNodes[0].ChildNodes.Item(10).InnerText = comp.FxDjxh;
                xml_node.ChildNodes[0].ChildNodes.Item(11).InnerText = SxParm.Entry_Clerk.ToString();
                xml_node.ChildNodes[0].ChildNodes.Item(13).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            }

           //其他资料
            xml_node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/cwkjzdjhsrbabgsVO/insertqtzlGrid");
            // A null list skips filling. The template row is removed further down in that case.
            if (OtherMaterialList != null)
            {            

                for (int i = 0; i < OtherMaterialList.Count; i++)
                {
                    //说明：第一行数据不创建结点，后面的数据需复制第一个结点
                    if (i > 0)
                    {
                        xml_node.AppendChild(xml_node.ChildNodes.Item(0).Clone());
                    }
                    // This grid uses positions 0 to 3 and 5. Position 4 keeps its template text.
                    xml_node.ChildNodes[0].ChildNodes.Item(0).InnerText = OtherMaterialList[i].qtzlmc.ToString();
                    xml_node.ChildNodes[0].ChildNodes.Item(1).InnerText = OtherMaterialList[i].bz.ToString();
                    xml_node.ChildNodes[0].ChildNodes.Item(2).InnerText = comp.FxDjxh;
                    xml_node.ChildNodes[0].ChildNodes.Item(3).InnerText = SxParm.Entry_Clerk.ToString();
                    xml_node.ChildNodes[0].ChildNodes.Item(5).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                }
            }
            #region  【基本信息】
            // One flat node with 36 positional children, filled from BasicInfoList[0] and the
            // company record.
            xml_node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/cwkjzdjhsrbabgsVO/cwkjzdjhsrjbabgsVO");
            xml_node.ChildNodes.Item(0).InnerText = comp.FxDjxh;
            // The GUID is made once when the object is created, in "N" form (32 hex digits, no
            // hyphens). Repeated calls on one instance reuse it.
            xml_node.ChildNodes.Item(1).InnerText = lcslid;
            xml_node.ChildNodes.Item(2).InnerText = comp.NSRSBH;
            xml_node.ChildNodes.Item(3).InnerText = BasicInfoList[0].kjzd_bz.ToString();
            xml_node.ChildNodes.Item(4).InnerText = BasicInfoList[0].dzyhptxff_dm.ToString();
            xml_node.ChildNodes.Item(5).InnerText = BasicInfoList[0].dzyhptxff_mc.ToString();
            xml_node.ChildNodes.Item(6).InnerText = BasicInfoList[0].dzyhptxff_bz.ToString();
            xml_node.ChildNodes.Item(7).InnerText = BasicInfoList[0].zjff_dl_bz.ToString();
            xml_node.ChildNodes.Item(8).InnerText = BasicInfoList[0].cbhsf_bz.ToString();
            xml_node.ChildNodes.Item(9).InnerText = BasicInfoList[0].kjhsrj_mc.ToString();
            xml_node.ChildNodes.Item(10).InnerText = BasicInfoList[0].kjhsrj_bz.ToString();
            xml_node.ChildNodes.Item(11).InnerText = BasicInfoList[0].kjhsrj_bbh.ToString();
            // An empty string form leaves item 12 with its template text. Otherwise the value is
            // parsed by Convert.ToDateTime under the current culture and rewritten as yyyy-MM-dd.
            if ((object)BasicInfoList[0].kjhsrj_qysj.ToString() == null || BasicInfoList[0].kjhsrj_qysj.ToString() == String.Empty)
            {
            }
            else
            {
                xml_node.ChildNodes.Item(12).InnerText = Convert.ToDateTime(BasicInfoList[0].kjhsrj_qysj).ToString("yyyy-MM-dd");
            }
            xml_node.ChildNodes.Item(13).InnerText = BasicInfoList[0].kjhsrj_sjklx_dm.ToString();
            xml_node.ChildNodes.Item(14).InnerText = BasicInfoList[0].kjhsrj_sjklx_mc.ToString();
            xml_node.ChildNodes.Item(15).InnerText = BasicInfoList[0].zjff_dl_dm.ToString();
            xml_node.ChildNodes.Item(16).InnerText = BasicInfoList[0].zjff_dl_mc.ToString();
            xml_node.ChildNodes.Item(17).InnerText = BasicInfoList[0].zjff_xl_dm.ToString();
            xml_node.ChildNodes.Item(18).InnerText = BasicInfoList[0].zjff_xl_mc.ToString();
            xml_node.ChildNodes.Item(19).InnerText = BasicInfoList[0].cbhsf_dm.ToString();
            xml_node.ChildNodes.Item(20).InnerText = BasicInfoList[0].cbhsf_mc.ToString();
            xml_node.ChildNodes.Item(21).InnerText = BasicInfoList[0].kjzd_dm.ToString();
            xml_node.ChildNodes.Item(22).InnerText = BasicInfoList[0].kjzd_mc.ToString();
            xml_node.ChildNodes.Item(23).InnerText = BasicInfoList[0].cwzd_dm.ToString();
            xml_node.ChildNodes.Item(24).InnerText = BasicInfoList[0].cwzd_mc.ToString();
            xml_node.ChildNodes.Item(25).InnerText = BasicInfoList[0].cwzd_bz.ToString();
            xml_node.ChildNodes.Item(26).InnerText = BasicInfoList[0].cwbbbsxl_dm.ToString();
            xml_node.ChildNodes.Item(27).InnerText = BasicInfoList[0].cwbbbsxl_mc.ToString();
            xml_node.ChildNodes.Item(28).InnerText = BasicInfoList[0].kcyq_ktzctxff_dm.ToString();
            xml_node.ChildNodes.Item(29).InnerText = BasicInfoList[0].kcyq_ktzctxff_mc.ToString();
            xml_node.ChildNodes.Item(30).InnerText = BasicInfoList[0].kcyq_kqqyzczhff_dm.ToString();
            xml_node.ChildNodes.Item(31).InnerText = BasicInfoList[0].kcyq_kqqyzczhff_mc.ToString();
            xml_node.ChildNodes.Item(32).InnerText = BasicInfoList[0].kcyq_kfzczjff_dm.ToString();
            xml_node.ChildNodes.Item(33).InnerText = BasicInfoList[0].kcyq_kfzczjff_mc.ToString();
            // Unlike item 12, these two dates have no empty check, so a value Convert.ToDateTime
            // cannot parse throws here.
            xml_node.ChildNodes.Item(34).InnerText =Convert.ToDateTime( BasicInfoList[0].sqq).ToString("yyyy-MM-dd");
            xml_node.ChildNodes.Item(35).InnerText = Convert.ToDateTime(BasicInfoList[0].sqz).ToString("yyyy-MM-dd");


            #endregion

            #region 【申请\请求基本信息】
            xml_node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/cwkjzdjhsrbabgsVO/ysqywslxxbVO");
            xml_node.ChildNodes.Item(0).InnerText = comp.FxDjxh;
            // Items 2 to 4 of this node are not written and keep their template text.
            xml_node.ChildNodes.Item(1).InnerText = "SLSXA011030001"; //业务类型代码
            xml_node.ChildNodes.Item(5).InnerText = BasicInfoList[0].jbr.ToString();
            xml_node.ChildNodes.Item(6).InnerText = BasicInfoList[0].fzr.ToString();
            xml_node.ChildNodes.Item(7).InnerText = DateTime.Now.ToString("yyyy-MM-dd");//申请日期
            #endregion



            //如果没有其他资料删除节点
            XmlNode subxmlnode;
            // Runs after the grid fill so a grid that got rows is left intact. Only the
            // null-or-empty case drops the template row.
            if (OtherMaterialList == null || OtherMaterialList.Count == 0)
            {
                xml_node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/cwkjzdjhsrbabgsVO/insertqtzlGrid");
                subxmlnode = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/cwkjzdjhsrbabgsVO/insertqtzlGrid/qtzlGridlb");
                // RemoveChild needs subxmlnode to be a direct child of xml_node, which the two
                // paths above provide.
                xml_node.RemoveChild(subxmlnode);
            }
            // InnerXml returns the whole document, including any declaration the template file
            // carries.
            return xmldoc.InnerXml;
        }
         /// <summary>
         /// Appends a deep copy of the node's first child to the node itself, the same
         /// row-duplication step the grid loops do inline.
         /// </summary>
         private void CloneNode(XmlNode subxmlnode)
         {
             // Item(0) returns null when the node has no children, so the CloneNode call then
             // throws NullReferenceException.
             subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
         }

    }
}
