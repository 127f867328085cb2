/*
 * Builds the request XML for a project registration filing by loading a fixed template from the
 * application's startup folder and writing record values into its nodes by child position.
 * GetBwData fills the single header node from the first project record, then fills two repeating
 * grids, one from ComponentRecords and one from SubcontractRecords, and returns the whole document
 * as a string. The three public lists are the shared state and must be set before GetBwData is
 * called. Each grid grows by deep-copying its first row until there is one row per record. An
 * empty or null list instead leaves one placeholder row filled with "-1" and today's date.
 */
using System;
using System.Collections.Generic;
using Pelbevio.eTax.Dalneren.Model;
using System.Xml;



namespace Pelbevio.eTax.Dalneren.Forms
{
    /// <summary>
    /// 填充项目登记申报信息
    /// </summary>
    public class PackData_JAXMDJ
    {
        /// <summary>
        /// Only the element at index 0 is read, so the list must hold at least one record or the
        /// indexing in GetBwData throws.
        /// </summary>
        public List<SW_SX_JAQYXMDJ> ProjectRecords;
        /// <summary>
        /// May be null or empty, in which case GetBwData writes a single placeholder row instead of
        /// data rows.
        /// </summary>
        public List<PaymentProjectDetail> ComponentRecords;
        /// <summary>
        /// Gets the same null-or-empty handling as ComponentRecords, for the second grid.
        /// </summary>
        public List<SW_SX_JAQYXMFBDJ> SubcontractRecords;

        /// <summary>
        /// Returns the filled template as serialized XML. Nothing is written back to the template
        /// file, so each call starts from a fresh copy of it.
        /// </summary>
        public string GetBwData()
        {
            XmlDocument xmldoc = new XmlDocument();
            // Clearing the resolver stops Load from fetching external DTDs or entities that the
            // template might reference.
            xmldoc.XmlResolver = null;
            List<string> lst_log = new List<string>();
            Common.Model.Sys_Comp _comp = Common.Model.PublicInfo.Sys_Comp;
           
               // The path is relative to the executable's folder. A missing or malformed file
               // makes Load throw before any field is written.
               xmldoc.Load(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"Dalneren\SBMB\DALNEREN_DJ_JAXMDJ_Request.xml"));
            // Values are placed by child index, not by element name, so the order of the
            // template's children must match the indexes below exactly. Inserting a node into the
            // template shifts every later field. Load drops insignificant whitespace by default,
            // so the indexes count element nodes only.
            XmlNode xnd_jamldj = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/JaxmdjVO");
           
            xnd_jamldj.ChildNodes.Item(0).InnerText = ProjectRecords[0].bxh;//表行号
            xnd_jamldj.ChildNodes.Item(1).InnerText = ProjectRecords[0].nsrsbh;//纳税人识别号
            xnd_jamldj.ChildNodes.Item(2).InnerText = ProjectRecords[0].djxh;//	登记序号
            xnd_jamldj.ChildNodes.Item(3).InnerText = ProjectRecords[0].nsrmc;//	纳税人名称
            xnd_jamldj.ChildNodes.Item(4).InnerText = ProjectRecords[0].xmdm;//	项目代码
            xnd_jamldj.ChildNodes.Item(5).InnerText = ProjectRecords[0].xmmc;//	项目名称
            xnd_jamldj.ChildNodes.Item(6).InnerText = ProjectRecords[0].xmdz;//项目坐落
            xnd_jamldj.ChildNodes.Item(7).InnerText = ProjectRecords[0].jsfs;//	建设方式
            xnd_jamldj.ChildNodes.Item(8).InnerText = ProjectRecords[0].jsdwmc;//	建设单位名称
            xnd_jamldj.ChildNodes.Item(9).InnerText = ProjectRecords[0].jsdwnsrsbh;
            xnd_jamldj.ChildNodes.Item(10).InnerText =ProjectRecords[0].xmxz;//	项目性质

            xnd_jamldj.ChildNodes.Item(11).InnerText = ProjectRecords[0].gcl;//	工程量
            xnd_jamldj.ChildNodes.Item(12).InnerText = ProjectRecords[0].xmys;//	项目预售
            xnd_jamldj.ChildNodes.Item(13).InnerText =ProjectRecords[0].htje;//	合同金额
            xnd_jamldj.ChildNodes.Item(14).InnerText = ProjectRecords[0].wgzmbh;//	外管证明编号
            xnd_jamldj.ChildNodes.Item(15).InnerText = ProjectRecords[0].wgzyxqz;//	外管证有效期至
            xnd_jamldj.ChildNodes.Item(16).InnerText =ProjectRecords[0].cbfs;//	承包方式

            xnd_jamldj.ChildNodes.Item(17).InnerText = ProjectRecords[0].kgrq;//	开工日期
            xnd_jamldj.ChildNodes.Item(18).InnerText = ProjectRecords[0].yjjgrq;//预计竣工日期
            xnd_jamldj.ChildNodes.Item(19).InnerText =ProjectRecords[0].sjjgrq;//	实际竣工日期

            xnd_jamldj.ChildNodes.Item(20).InnerText =ProjectRecords[0].skfs;//	收款方式
            xnd_jamldj.ChildNodes.Item(21).InnerText =ProjectRecords[0].zqjszq;//	时间周期
            xnd_jamldj.ChildNodes.Item(22).InnerText = ProjectRecords[0].zqjsje;//	时点金额
            xnd_jamldj.ChildNodes.Item(23).InnerText =ProjectRecords[0].qtskfssm;//	其他收款方式说明
            xnd_jamldj.ChildNodes.Item(24).InnerText =ProjectRecords[0].htydgdskrq;//合同约定收款日期
            xnd_jamldj.ChildNodes.Item(25).InnerText =ProjectRecords[0].htydgdskje;//	合同约定收款金额
            xnd_jamldj.ChildNodes.Item(26).InnerText = ProjectRecords[0].jgswjg;//	机关事务机构
            xnd_jamldj.ChildNodes.Item(27).InnerText = ProjectRecords[0].xmswjg;//	项目税务机关

            xnd_jamldj.ChildNodes.Item(28).InnerText =ProjectRecords[0].zgkg;//	指挂靠
            // Positions 29 to 31, and 33 below, are always cleared rather than taken from the
            // record.
            xnd_jamldj.ChildNodes.Item(29).InnerText = "";
            xnd_jamldj.ChildNodes.Item(30).InnerText = "";
            xnd_jamldj.ChildNodes.Item(31).InnerText = "";
            xnd_jamldj.ChildNodes.Item(32).InnerText =ProjectRecords[0].lrrq;//	录入日期

            xnd_jamldj.ChildNodes.Item(33).InnerText = "";
            xnd_jamldj.ChildNodes.Item(34).InnerText =ProjectRecords[0].zt;//状态
            xnd_jamldj.ChildNodes.Item(35).InnerText = ProjectRecords[0].yxbz;//	有效标志
            xnd_jamldj.ChildNodes.Item(36).InnerText = ProjectRecords[0].xmswjgmc;//	项目税务机关名称
            xnd_jamldj.ChildNodes.Item(37).InnerText =ProjectRecords[0].fkxmdm;//	反馈登记项目代码
            xnd_jamldj.ChildNodes.Item(38).InnerText =ProjectRecords[0].fkxmmc;//	反馈登记项目名称

            xnd_jamldj.ChildNodes.Item(39).InnerText =ProjectRecords[0].xmlb;//	项目类别
            xnd_jamldj.ChildNodes.Item(40).InnerText = ProjectRecords[0].xmxzlx;//	项目性质类型
          
            // The same variable is reused for the second grid further down.
            XmlNode xnd_jamldj_zzmxb_list = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/JaxmdjVO_ZzmxbGrid");
            int i;
            // On the placeholder path only the first row is touched, and positions 8 and 9 keep
            // whatever text the template already holds.
            if (ComponentRecords == null || ComponentRecords.Count == 0)
            {
                xnd_jamldj_zzmxb_list.ChildNodes[0].ChildNodes.Item(0).InnerText = "-1";//	行号
                xnd_jamldj_zzmxb_list.ChildNodes[0].ChildNodes.Item(1).InnerText = "-1";//	楼栋
                xnd_jamldj_zzmxb_list.ChildNodes[0].ChildNodes.Item(2).InnerText = "-1";//	证照类型
                xnd_jamldj_zzmxb_list.ChildNodes[0].ChildNodes.Item(3).InnerText = "-1";//	证照名称
                xnd_jamldj_zzmxb_list.ChildNodes[0].ChildNodes.Item(4).InnerText = "-1";//	发证机关
                xnd_jamldj_zzmxb_list.ChildNodes[0].ChildNodes.Item(5).InnerText = "-1";//	证照编号
                xnd_jamldj_zzmxb_list.ChildNodes[0].ChildNodes.Item(6).InnerText = DateTime.Now.ToString("yyyy-MM-dd");//	录入日期
                xnd_jamldj_zzmxb_list.ChildNodes[0].ChildNodes.Item(7).InnerText = DateTime.Now.ToString("yyyy-MM-dd");//	分配日期
            }
            else
            {
                // Runs Count - 1 times, so with one template row the grid ends up with exactly
                // Count rows. For Count = 3 it appends two deep copies (Clone copies all
                // descendants), giving rows 0, 1 and 2. All copies are made before any row is
                // filled, so each one starts as a copy of the template row.
                for (i = 0; i < ComponentRecords.Count - 1; i++)
                {
                    xnd_jamldj_zzmxb_list.AppendChild(xnd_jamldj_zzmxb_list.ChildNodes.Item(0).Clone());
                }
                // ChildNodes[i] maps row i to record i. This relies on the grid node holding
                // nothing but its rows, in order, starting at index 0.
                for (i = 0; i <= ComponentRecords.Count - 1; i++)
                {
                    // The row number is left blank for every data row, not numbered here.
                    xnd_jamldj_zzmxb_list.ChildNodes[i].ChildNodes.Item(0).InnerText = "";//	行号
                    xnd_jamldj_zzmxb_list.ChildNodes[i].ChildNodes.Item(1).InnerText = ComponentRecords[i].lc;//	楼栋
                    xnd_jamldj_zzmxb_list.ChildNodes[i].ChildNodes.Item(2).InnerText = ComponentRecords[i].zzlx;//	证照类型
                    xnd_jamldj_zzmxb_list.ChildNodes[i].ChildNodes.Item(3).InnerText = ComponentRecords[i].zzmc;//	证照名称
                    xnd_jamldj_zzmxb_list.ChildNodes[i].ChildNodes.Item(4).InnerText = ComponentRecords[i].fzdw;//	发证机关
                    xnd_jamldj_zzmxb_list.ChildNodes[i].ChildNodes.Item(5).InnerText = ComponentRecords[i].zzbh;//	证照编号
                    // Entry and allocation dates are stamped with the current date in yyyy-MM-dd
                    // form, not read from the record.
                    xnd_jamldj_zzmxb_list.ChildNodes[i].ChildNodes.Item(6).InnerText = DateTime.Now.ToString("yyyy-MM-dd");//	录入日期
                    xnd_jamldj_zzmxb_list.ChildNodes[i].ChildNodes.Item(7).InnerText = DateTime.Now.ToString("yyyy-MM-dd");//	分配日期

                    // Positions 8 and 9 are written only on the data path; the placeholder branch
                    // leaves them as the template has them.
                    xnd_jamldj_zzmxb_list.ChildNodes[i].ChildNodes.Item(8).InnerText = ComponentRecords[i].sgdwmc;//	施工单位名称
                    xnd_jamldj_zzmxb_list.ChildNodes[i].ChildNodes.Item(9).InnerText = ComponentRecords[i].sgdwnsrsbh;//	施工单位纳税人识别号
                }
            }
             // The second grid uses the same clone-then-fill scheme, with fourteen positions per
             // row.
             xnd_jamldj_zzmxb_list = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/JaxmdjVO_fbxxGrid");
            // In the placeholder row, positions 7, 10, 12 and 13 get today's date and every other
            // position gets "-1".
            if (SubcontractRecords == null || SubcontractRecords.Count == 0)
            {
                xnd_jamldj_zzmxb_list.ChildNodes[0].ChildNodes.Item(0).InnerText = "-1";//	行号
                xnd_jamldj_zzmxb_list.ChildNodes[0].ChildNodes.Item(1).InnerText = "-1";//	楼栋
                xnd_jamldj_zzmxb_list.ChildNodes[0].ChildNodes.Item(2).InnerText = "-1";//	分包单位纳税人识别号
                xnd_jamldj_zzmxb_list.ChildNodes[0].ChildNodes.Item(3).InnerText = "-1";//	分包单位名称
                xnd_jamldj_zzmxb_list.ChildNodes[0].ChildNodes.Item(4).InnerText = "-1";//	分包工程名称
                xnd_jamldj_zzmxb_list.ChildNodes[0].ChildNodes.Item(5).InnerText = "-1";//	分包价金额
                xnd_jamldj_zzmxb_list.ChildNodes[0].ChildNodes.Item(6).InnerText = "-1";//	收款方式
                xnd_jamldj_zzmxb_list.ChildNodes[0].ChildNodes.Item(7).InnerText = DateTime.Now.ToString("yyyy-MM-dd");//	时间周期
                xnd_jamldj_zzmxb_list.ChildNodes[0].ChildNodes.Item(8).InnerText = "-1";//	时点金额
                xnd_jamldj_zzmxb_list.ChildNodes[0].ChildNodes.Item(9).InnerText = "-1";//	其他收账方式说明
                xnd_jamldj_zzmxb_list.ChildNodes[0].ChildNodes.Item(10).InnerText = DateTime.Now.ToString("yyyy-MM-dd");//	合同约定收款日期
                xnd_jamldj_zzmxb_list.ChildNodes[0].ChildNodes.Item(11).InnerText = "-1";//	合同约定金额
                xnd_jamldj_zzmxb_list.ChildNodes[0].ChildNodes.Item(12).InnerText = DateTime.Now.ToString("yyyy-MM-dd");//	录入日期
                xnd_jamldj_zzmxb_list.ChildNodes[0].ChildNodes.Item(13).InnerText = DateTime.Now.ToString("yyyy-MM-dd");//	分配日期
            }
            else
            {
                // With Count = 1 the loop body never runs, and the single template row is reused
                // as the only data row.
                for (i = 0; i < SubcontractRecords.Count - 1; i++)
                {
                    xnd_jamldj_zzmxb_list.AppendChild(xnd_jamldj_zzmxb_list.ChildNodes.Item(0).Clone());
                }
                for (i = 0; i <= SubcontractRecords.Count - 1; i++)
                {
                    xnd_jamldj_zzmxb_list.ChildNodes[i].ChildNodes.Item(0).InnerText = "";//	行号
                    xnd_jamldj_zzmxb_list.ChildNodes[i].ChildNodes.Item(1).InnerText = SubcontractRecords[i].lc;//	楼栋
                    xnd_jamldj_zzmxb_list.ChildNodes[i].ChildNodes.Item(2).InnerText = SubcontractRecords[i].fbnsrsbh;//	分包单位纳税人识别号
                    xnd_jamldj_zzmxb_list.ChildNodes[i].ChildNodes.Item(3).InnerText =SubcontractRecords[i].fbdwmc;//	分包单位名称
                    xnd_jamldj_zzmxb_list.ChildNodes[i].ChildNodes.Item(4).InnerText = SubcontractRecords[i].fbxmmc;//	分包工程名称
                    xnd_jamldj_zzmxb_list.ChildNodes[i].ChildNodes.Item(5).InnerText = SubcontractRecords[i].fbzzj;//	分包价金额
                    xnd_jamldj_zzmxb_list.ChildNodes[i].ChildNodes.Item(6).InnerText = SubcontractRecords[i].skfs;//	收款方式
                    xnd_jamldj_zzmxb_list.ChildNodes[i].ChildNodes.Item(7).InnerText = SubcontractRecords[i].zqjszq;//	时间周期
                    xnd_jamldj_zzmxb_list.ChildNodes[i].ChildNodes.Item(8).InnerText = SubcontractRecords[i].zqjsje;//	时点金额
                    xnd_jamldj_zzmxb_list.ChildNodes[i].ChildNodes.Item(9).InnerText = SubcontractRecords[i].qtskfssm;//	其他收帐方式说明
                    xnd_jamldj_zzmxb_list.ChildNodes[i].ChildNodes.Item(10).InnerText = SubcontractRecords[i].htydgdskrq;//	合同约定收款日期
                    xnd_jamldj_zzmxb_list.ChildNodes[i].ChildNodes.Item(11).InnerText = SubcontractRecords[i].htydgdskje;//	合同约定收款金额
                    // As in the first grid, both trailing dates come from the clock rather than
                    // from the subcontract record.
                    xnd_jamldj_zzmxb_list.ChildNodes[i].ChildNodes.Item(12).InnerText = DateTime.Now.ToString("yyyy-MM-dd");//	录入日期
                    xnd_jamldj_zzmxb_list.ChildNodes[i].ChildNodes.Item(13).InnerText = DateTime.Now.ToString("yyyy-MM-dd");//	分配日期
                }
            }

       
            // InnerXml of the document also includes any XML declaration present in the template.
            return xmldoc.InnerXml;
        }

        /// <summary>
        /// Appends a deep copy of the node's first child to the end of that same node. The node
        /// must already have at least one child, or Item(0) returns null and the call throws.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {

            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));

        }
    }
}
