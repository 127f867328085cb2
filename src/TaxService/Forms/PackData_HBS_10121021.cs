/*
 * Builds an outgoing XML request string from a template file shipped under the application folder
 * and two lists supplied by the caller. GetBwData loads the template and writes each record of lst
 * into the insert, update or delete grid that its czfs value picks. It then removes the
 * placeholder row of any grid that received no records, and fills two single-record sections from
 * the first entry of lst_main and from PublicInfo.Sys_Comp. Both public lists must be set before
 * GetBwData is called. Every value is placed by child position, so the output depends on the
 * element order of the template.
 */
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// Input arrives through public fields rather than through arguments. Each call to GetBwData
    /// loads a fresh XmlDocument, so repeated calls start again from the template and do not add
    /// rows to earlier output.
    /// </summary>
    public class PackData_HBS_10121021
    {
        /// <summary>
        /// Detail records. Each record whose czfs equals "新增", "修改" or "删除" becomes one grid row.
        /// Records with any other czfs value are skipped without error.
        /// </summary>
        public List<TaxSourceRecord> lst;

        /// <summary>
        /// Only element 0 is read. An empty list makes GetBwData throw ArgumentOutOfRangeException
        /// when it reaches the header sections, after the grids have already been filled.
        /// </summary>
        public List<TS_HBS_10121021_MAIN> lst_main;

        /// <summary>
        /// Returns the finished document as a string. Nothing is written to disk by this method.
        /// </summary>
        public string GetBwData()
        {
            #region 送报文

            XmlDocument myxmldocument = new XmlDocument();
            List<string> backList = new List<string>();

            string strPath = Application.StartupPath + "\\Temp_TS_SB";

            // Company settings supply the value in position 18 of every grid row, so all rows
            // share that value whatever record they hold.
            Sys_Comp compmodel = PublicInfo.Sys_Comp;

            // The template must already contain one placeholder row in each of the three grids.
            // XmlDocument.Load throws if the file cannot be found or parsed.
            myxmldocument.Load(System.IO.Path.Combine(Application.StartupPath, "TaxService\\SBMB\\HBS\\TaxMLBw_HXZG_SB_HBS_10121021_Request_V1.0.xml"));

            // This lookup only gives xn a starting value. Every branch below reassigns xn before
            // it uses it.
            XmlNode xn = (SBBW_XmlOpr.GetNodeByPath(myxmldocument, "taxML"));

            // Each grid has its own counter, used in two places. Inside the loop it decides when
            // the row must be duplicated before writing. After the loop, a count of zero marks a
            // grid whose placeholder row is removed.
            int iHjbhsSyxxGrid_insert = 0;
            int iHjbhsSyxxGrid_update = 0;
            int iHjbhsSyxxGrid_delete = 0;

            //表体数据通用
            for (int i = 0; i < lst.Count; i++)
            {
                //新增
                if (lst[i].czfs == "新增")
                {
                    // The lookup is repeated for every matching record, so xn always points at the
                    // insert grid here, even if the previous record went to a different grid.
                    xn = (SBBW_XmlOpr.GetNodeByPath(myxmldocument, "taxML/Hjbhssydjb/insertHjbhsSyxxGrid"));
                    iHjbhsSyxxGrid_insert++;
                    // From the second record on, a deep copy of row 0 (still holding the previous
                    // record) is appended, and then row 0 is overwritten. With records A, B, C the
                    // grid goes [A], then [B, A], then [C, A, B]. The newest record always sits
                    // first, and the earlier ones follow in arrival order.
                    if (iHjbhsSyxxGrid_insert > 1)
                    {
                        xn.AppendChild(xn.ChildNodes.Item(0).Clone());

                    }

                    //表体数据
                    xn.ChildNodes[0].ChildNodes.Item(0).InnerText = lst[i].syuuid.ToString();
                    // Fields are placed by child index 0 to 27 of row 0, so the record's fields
                    // must line up with the element order of the template row. Adding or removing
                    // an element in the template row shifts every later value.
                    xn.ChildNodes[0].ChildNodes.Item(1).InnerText = lst[i].hbsjcxxuuid.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(2).InnerText = lst[i].PWXKZBH.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(3).InnerText = lst[i].SCJYCSDZ.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(4).InnerText = lst[i].XKZYXQXQ.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(5).InnerText = lst[i].XKZYXQXZ.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(6).InnerText = lst[i].PFKDL.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(7).InnerText = lst[i].SYBH.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(8).InnerText = lst[i].PFKBH.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(9).InnerText = lst[i].PFKMC.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(10).InnerText = lst[i].JDXZ.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(11).InnerText = lst[i].PFKWZ.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(12).InnerText = lst[i].JD.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(13).InnerText = lst[i].WD.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(14).InnerText = lst[i].PFFS.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(15).InnerText = lst[i].PSQX.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(16).InnerText = lst[i].XKZGKYQ.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(17).InnerText = lst[i].DQWRWPFKLB.ToString();
                    // Slot 18 is the only slot in the row not taken from the record; it comes from
                    // the shared company settings.
                    xn.ChildNodes[0].ChildNodes.Item(18).InnerText = compmodel.G3_zgswskfjDm.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(19).InnerText = lst[i].HJBHZGBM.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(20).InnerText = lst[i].SYYXQXQ.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(21).InnerText = lst[i].SYYXQXZ.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(22).InnerText = lst[i].XZQH.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(23).InnerText = lst[i].yxbz.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(24).InnerText = lst[i].pfkwybm.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(25).InnerText = lst[i].sbbz.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(26).InnerText = lst[i].xkzfbwybm.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(27).InnerText = lst[i].wbjhpfkuuid.ToString();
                }
                //修改
                if (lst[i].czfs == "修改")
                {
                    xn = (SBBW_XmlOpr.GetNodeByPath(myxmldocument, "taxML/Hjbhssydjb/updateHjbhsSyxxGrid"));
                    iHjbhsSyxxGrid_update++;
                    // Uses the same duplicate-then-overwrite step as the insert grid. The separate
                    // counter means update rows only multiply when there are two or more updates,
                    // whatever the number of inserts.
                    if (iHjbhsSyxxGrid_update > 1)
                    {
                        xn.AppendChild(xn.ChildNodes.Item(0).Clone());

                    }

                    //表体数据
                    xn.ChildNodes[0].ChildNodes.Item(0).InnerText = lst[i].syuuid.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(1).InnerText = lst[i].hbsjcxxuuid.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(2).InnerText = lst[i].PWXKZBH.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(3).InnerText = lst[i].SCJYCSDZ.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(4).InnerText = lst[i].XKZYXQXQ.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(5).InnerText = lst[i].XKZYXQXZ.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(6).InnerText = lst[i].PFKDL.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(7).InnerText = lst[i].SYBH.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(8).InnerText = lst[i].PFKBH.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(9).InnerText = lst[i].PFKMC.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(10).InnerText = lst[i].JDXZ.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(11).InnerText = lst[i].PFKWZ.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(12).InnerText = lst[i].JD.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(13).InnerText = lst[i].WD.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(14).InnerText = lst[i].PFFS.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(15).InnerText = lst[i].PSQX.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(16).InnerText = lst[i].XKZGKYQ.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(17).InnerText = lst[i].DQWRWPFKLB.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(18).InnerText = compmodel.G3_zgswskfjDm.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(19).InnerText = lst[i].HJBHZGBM.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(20).InnerText = lst[i].SYYXQXQ.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(21).InnerText = lst[i].SYYXQXZ.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(22).InnerText = lst[i].XZQH.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(23).InnerText = lst[i].yxbz.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(24).InnerText = lst[i].pfkwybm.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(25).InnerText = lst[i].sbbz.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(26).InnerText = lst[i].xkzfbwybm.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(27).InnerText = lst[i].wbjhpfkuuid.ToString();
                }
                //作废
                if (lst[i].czfs == "删除")
                {
                    xn = (SBBW_XmlOpr.GetNodeByPath(myxmldocument, "taxML/Hjbhssydjb/deleteHjbhsSyxxGrid"));
                    iHjbhsSyxxGrid_delete++;
                    // Deleted records carry the full field set, exactly as inserts and updates do.
                    // Only the target grid differs.
                    if (iHjbhsSyxxGrid_delete > 1)
                    {
                        xn.AppendChild(xn.ChildNodes.Item(0).Clone());

                    }

                    //表体数据
                    xn.ChildNodes[0].ChildNodes.Item(0).InnerText = lst[i].syuuid.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(1).InnerText = lst[i].hbsjcxxuuid.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(2).InnerText = lst[i].PWXKZBH.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(3).InnerText = lst[i].SCJYCSDZ.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(4).InnerText = lst[i].XKZYXQXQ.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(5).InnerText = lst[i].XKZYXQXZ.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(6).InnerText = lst[i].PFKDL.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(7).InnerText = lst[i].SYBH.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(8).InnerText = lst[i].PFKBH.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(9).InnerText = lst[i].PFKMC.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(10).InnerText = lst[i].JDXZ.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(11).InnerText = lst[i].PFKWZ.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(12).InnerText = lst[i].JD.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(13).InnerText = lst[i].WD.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(14).InnerText = lst[i].PFFS.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(15).InnerText = lst[i].PSQX.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(16).InnerText = lst[i].XKZGKYQ.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(17).InnerText = lst[i].DQWRWPFKLB.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(18).InnerText = compmodel.G3_zgswskfjDm.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(19).InnerText = lst[i].HJBHZGBM.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(20).InnerText = lst[i].SYYXQXQ.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(21).InnerText = lst[i].SYYXQXZ.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(22).InnerText = lst[i].XZQH.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(23).InnerText = lst[i].yxbz.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(24).InnerText = lst[i].pfkwybm.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(25).InnerText = lst[i].sbbz.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(26).InnerText = lst[i].xkzfbwybm.ToString();
                    xn.ChildNodes[0].ChildNodes.Item(27).InnerText = lst[i].wbjhpfkuuid.ToString();
                }
            }

            //若无新增，则删除相应结点
            XmlNode xnew;
            // Without this step, a grid with no records would still hold the template's
            // placeholder row with its template values. Removing the row leaves the grid element
            // in place but empty.
            if (iHjbhsSyxxGrid_insert == 0)
            {
                xn = (SBBW_XmlOpr.GetNodeByPath(myxmldocument, "taxML/Hjbhssydjb/insertHjbhsSyxxGrid"));
                xnew = (SBBW_XmlOpr.GetNodeByPath(myxmldocument, "taxML/Hjbhssydjb/insertHjbhsSyxxGrid/insertHjbhsSyxxGridlb"));
                xn.RemoveChild(xnew);
            }
            //若无修改，则删除相应结点
            if (iHjbhsSyxxGrid_update == 0)
            {
                // The update grid gets the same treatment independently, so any mix of empty and
                // filled grids is possible.
                xn = (SBBW_XmlOpr.GetNodeByPath(myxmldocument, "taxML/Hjbhssydjb/updateHjbhsSyxxGrid"));
                xnew = (SBBW_XmlOpr.GetNodeByPath(myxmldocument, "taxML/Hjbhssydjb/updateHjbhsSyxxGrid/updateHjbhsSyxxGridlb"));
                xn.RemoveChild(xnew);
            }
            //若无作废，则删除相应结点
            if (iHjbhsSyxxGrid_delete == 0)
            {
                xn = (SBBW_XmlOpr.GetNodeByPath(myxmldocument, "taxML/Hjbhssydjb/deleteHjbhsSyxxGrid"));
                xnew = (SBBW_XmlOpr.GetNodeByPath(myxmldocument, "taxML/Hjbhssydjb/deleteHjbhsSyxxGrid/deleteHjbhsSyxxGridlb"));
                xn.RemoveChild(xnew);
            }

            // Header section. Only the listed positions are written, and every other child keeps
            // its template value. The writes are out of order (4 and 5 before 3), but each targets
            // its own position, so the order has no effect.
            xn = (SBBW_XmlOpr.GetNodeByPath(myxmldocument, "taxML/Hjbhssydjb/DJYsqywslxxbVO"));
            xn.ChildNodes.Item(1).InnerText = lst_main[0].djxh.ToString();
            // A fixed code string, written again at position 18.
            xn.ChildNodes.Item(4).InnerText = "22300WSBS00";
            // Positions 5, 16 and 19 each take the local date with a four-digit year and a
            // zero-padded month and day. Each is read from the clock separately.
            xn.ChildNodes.Item(5).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
            // Positions 3 and 22 come from the company settings, not from the main record.
            xn.ChildNodes.Item(3).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_zgswjDm.ToString();
            // The same jbr value fills positions 12, 14 and 15.
            xn.ChildNodes.Item(12).InnerText = lst_main[0].jbr.ToString();
            xn.ChildNodes.Item(14).InnerText = lst_main[0].jbr.ToString();
            xn.ChildNodes.Item(15).InnerText = lst_main[0].jbr.ToString();
            xn.ChildNodes.Item(16).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
            xn.ChildNodes.Item(18).InnerText = "22300WSBS00";
            xn.ChildNodes.Item(19).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
            xn.ChildNodes.Item(22).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_sjgsdq.ToString();
            // Position 24 takes the contact number from the main record. The same lxdh also goes
            // to position 3 of the next section.
            xn.ChildNodes.Item(24).InnerText = lst_main[0].lxdh.ToString();

            // Positions 0 to 20 are filled in sequence from lst_main[0]. The hbsjcxxuuid written
            // here belongs to the main record, while each grid row carries the hbsjcxxuuid of its
            // own detail record in slot 1.
            xn = (SBBW_XmlOpr.GetNodeByPath(myxmldocument, "taxML/Hjbhssydjb/DJHbsjcxxcjbVO"));
            xn.ChildNodes.Item(0).InnerText = lst_main[0].hbsjcxxuuid.ToString();
            xn.ChildNodes.Item(1).InnerText = lst_main[0].djxh.ToString();
            xn.ChildNodes.Item(2).InnerText = lst_main[0].hblxr.ToString();
            xn.ChildNodes.Item(3).InnerText = lst_main[0].lxdh.ToString();
            xn.ChildNodes.Item(4).InnerText = lst_main[0].zywrwlbsDm.ToString();
            xn.ChildNodes.Item(5).InnerText = lst_main[0].sfcycycsfjsbz.ToString();
            xn.ChildNodes.Item(6).InnerText = lst_main[0].sfqdpwxkzbz.ToString();
            xn.ChildNodes.Item(7).InnerText = lst_main[0].tbrq.ToString();
            xn.ChildNodes.Item(8).InnerText = lst_main[0].tbrxm.ToString();
            xn.ChildNodes.Item(9).InnerText = lst_main[0].zgswjgDm.ToString();
            xn.ChildNodes.Item(10).InnerText = lst_main[0].jbr.ToString();
            xn.ChildNodes.Item(11).InnerText = lst_main[0].nsrsbh.ToString();
            xn.ChildNodes.Item(12).InnerText = lst_main[0].nsrmc.ToString();
            xn.ChildNodes.Item(13).InnerText = lst_main[0].lrrq.ToString();
            xn.ChildNodes.Item(14).InnerText = lst_main[0].sfscxwsjzclcs.ToString();
            xn.ChildNodes.Item(15).InnerText = lst_main[0].sfsshljjzclcs.ToString();
            xn.ChildNodes.Item(16).InnerText = lst_main[0].sfczhygc.ToString();
            xn.ChildNodes.Item(17).InnerText = lst_main[0].jdxzDm.ToString();
            xn.ChildNodes.Item(18).InnerText = lst_main[0].xzqhszDm.ToString();
            // This comes from the main record, whereas grid rows take their slot 18 from the
            // company settings.
            xn.ChildNodes.Item(19).InnerText = lst_main[0].zgswskfjDm.ToString();
            xn.ChildNodes.Item(20).InnerText = lst_main[0].gtfwsbbz.ToString();

            // InnerXml covers the whole document, including any XML declaration the template
            // carries.
            return myxmldocument.InnerXml;
            #endregion 送报文
        }

        /// <summary>
        /// Appends a deep copy of the first child of subxmlnode to its end, the same step the grid
        /// branches perform inline with Clone. It throws NullReferenceException if subxmlnode has
        /// no children, because Item(0) then returns null.
        /// </summary>
        private void CloneNode(XmlNode subxmlnode)
        {
            //复制子节点
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }
    }
}
