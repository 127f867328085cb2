/*
 * Drives a spreadsheet form. On first show it loads two sheet layouts from XML files under the
 * startup folder. It runs a setup dialog, then calls a remote SOAP service three times: once to
 * warn about overdue items and twice to set the two string flags. If the dialog gives no value or
 * "yc", the first service reply fails, or the taxpayer checks reject, setup stops early and the
 * three toolbar buttons are disabled. The row helpers insert and remove detail rows counted from
 * the sheet's end. The location methods scan cell text for section title rows and store those row
 * indexes in the cj_count fields, which the numbering and delete bounds read, so they run before
 * those bounds are used.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using System.Xml;
using System.Web;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_KQYSXBG : Form
    {
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbAddLine;
        private System.Windows.Forms.ToolStripButton tsbDeleteLine;
        private FarPoint.Win.Spread.SheetView sheetView1;
        private FarPoint.Win.Spread.FpSpread fpSpread2;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        #region 属性
        /// <summary>
        /// Row index of the first column-0 cell whose text equals the goods section title, set by
        /// location; numbering and deletion limits start at cj_count + 2, and it keeps its old
        /// value (initially 0) when no row matches.
        /// </summary>
        private int cj_count = 0;
        /// <summary>
        /// Row index of the contract amount title found by location1; AddUnitDetailRow sets row
        /// heights from two rows below it.
        /// </summary>
        private int cj_count1 = 0;
        /// <summary>
        /// Row index of the first column-1 cell matching the text searched by location2.
        /// </summary>
        private int cj_count2 = 0;
        /// <summary>
        /// Filled from the setup dialog; empty or null stops the Shown setup, otherwise it is
        /// written into cell [5,1].
        /// </summary>
        private string ls_wcjycsh = "";
        private string ls_xhqh_mc = "";
        private string ls_xhqh_dm = "";
        private string ls_jdxz_mc = "";
        private string ls_jdxz_dm = "";
        private string ls_sfscbz = "";
        private string ls_hydm = "";
        private string ls_jyfs = "";
        private string ls_xml="";
        /// <summary>
        /// Also from the setup dialog; the value "yc" stops setup the same way an empty ls_wcjycsh
        /// does.
        /// </summary>
        private string ls_ycts="";
        /// <summary>
        /// Becomes "Y" as soon as any reply row of the first query reads "Y", and "N" when rows
        /// exist without a "Y" or the query throws; it stays "" when the reply has no rows.
        /// </summary>
        private string ls_dalneren_bs = "";
        /// <summary>
        /// Holds the last sfcz value read, with the loop stopping at "1", so it ends "1" if any row
        /// has it, otherwise the last row's value; "0" when the query throws.
        /// </summary>
        private string ls_qysds_bs = "";
        #endregion
        private System.ComponentModel.IContainer components = null;
        public frmSX_KQYSXBG()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can be placed inside a quoted SQL literal, for
        /// example O'Hara becomes O''Hara; null yields an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Runs once when the form first appears; the dialog must come before the checks because
        /// its values decide whether the rest runs and fill the default cells.
        /// </summary>
        private void frmSX_KQYSXBG_Shown(object sender, EventArgs e)
        {
            DateTime dt= DateTime.Now;
            DateTime dt1 = DateTime.Now;
            int day = 0;

            // The folder is built by string concatenation and only the file name goes through
            // Path.Combine; the same folder holds the second layout.
            string ls_path = System.IO.Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\KQY", "SSSX_KQY.xml");
            fpSpread1.Open(ls_path);

            string ls_path1 = System.IO.Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\KQY", "SSSX_KQY_FJZL.xml");
            fpSpread2.Open(ls_path1);

            fpSpread1.ActiveSheet.ColumnHeader.Visible = true;
            fpSpread1.ActiveSheet.RowHeader.Visible = true;
            fpSpread2.ActiveSheet.ColumnHeader.Visible = true;
            fpSpread2.ActiveSheet.RowHeader.Visible = true;
            // Modal: execution waits here, and the fields are copied whatever way the dialog was
            // closed.
            frmSX_KQYSXBG_CSH dlg = new frmSX_KQYSXBG_CSH();
            dlg.ShowDialog();
            ls_wcjycsh = dlg.ls_wcjycsh;
            ls_xhqh_mc = dlg.ls_xhqh_mc;
            ls_xhqh_dm = dlg.ls_xhqh_dm;
            ls_jdxz_mc = dlg.ls_jdxz_mc;
            ls_jdxz_dm = dlg.ls_jdxz_dm;
            ls_ycts = dlg.ls_ycts;

            if (ls_wcjycsh == "" || ls_wcjycsh == null || ls_ycts=="yc") {
                tsbAddLine.Enabled = false;
                tsbDeleteLine.Enabled = false;
                tsbSave.Enabled = false;
                return;
            }

            //检查是否存在逾期未核销的事项申请,通知你将外管情况核销。
            try
            {
                PackData_WCJYHX_CSH oPackData_WCJYHX_CSH = new PackData_WCJYHX_CSH();
                XmlNodeList oXmlNodeList;
                string ls_xml_hx = "";
                SxSoapClient ws_hx = new SxSoapClient();
                SxResult oSxResult_hx;
                ls_xml_hx = oPackData_WCJYHX_CSH.GetBwData();
                SxParm.GetTranSeq("0093");
                // The request text is compressed before being sent; the reply's Flag tells success
                // and Value carries XML or an error message.
                oSxResult_hx = ws_hx.Submit_Request("SJJZ.ZM.CXNSRWCJYHDSSGLZMXXDJXH.Commom", SB_CompressStr.Compress(ls_xml_hx));
                XmlDocument oXmlDocument;
                XmlDocument oXmlDoc;
                oXmlDocument = new XmlDocument();
                // Value is parsed before Flag is checked, so a non-XML Value throws into the empty
                // catch below, skipping the else branch and leaving the buttons enabled.
                oXmlDocument.LoadXml(oSxResult_hx.Value);
                oXmlDoc = new XmlDocument();
                oXmlDoc.InnerXml = oXmlDocument.InnerXml;
                SBBW_XmlOpr.GetNodeByPath(oXmlDoc, "tiripPackage/returnState/returnMessage");
                if (oSxResult_hx.Flag)
                {
                    XmlElement root;
                    root = oXmlDocument.DocumentElement;
                    oXmlNodeList = root.GetElementsByTagName("wcjyzmkjWjzxxGridlb");
                    XmlNodeList oXmlNodeList2 = root.GetElementsByTagName("wcjyzmkjWjzxxGridlb");
                    foreach (XmlNode oXmlNode in oXmlNodeList2)
                    {
                        XmlNodeList oXmlWzList = ((XmlElement)oXmlNode).GetElementsByTagName("zmyxqxz");
                        if (oXmlWzList.Count == 1)
                        {
                            // Days is the whole-day part of the difference, truncated: a deadline
                            // 11 days ago gives 11 and warns, one 10 days 23 hours ago gives 10
                            // and does not.
                            dt1 = Convert.ToDateTime(oXmlWzList[0].InnerText);
                            day = (dt - dt1).Days;
                            if (day > 10)
                            {
                                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示：\r\n该纳税人存在逾期未核销的《跨区域涉税事项申请》");
                                // Stops at the first overdue entry so the warning appears only
                                // once.
                                break;
                            }

                        }
                    }
                }
                else
                {
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示：\r\n" + oSxResult_hx.Value);
                    tsbAddLine.Enabled = false;
                    tsbDeleteLine.Enabled = false;
                    tsbSave.Enabled = false;
                    return;
                }
            }
            catch
            {
            }
            //默认值
            fpSpread1.ActiveSheet.Cells[1, 6].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH;
            fpSpread1.ActiveSheet.Cells[1, 1].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC;
            fpSpread1.ActiveSheet.Cells[2, 1].Text = "";
            fpSpread1.ActiveSheet.Cells[3, 1].Tag = "";
            fpSpread1.ActiveSheet.Cells[3, 3].Text = "";
            fpSpread1.ActiveSheet.Cells[3, 6].Text = "";
            fpSpread1.ActiveSheet.Cells[4, 1].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.FxFddbrhfzrhyzxm;
            fpSpread1.ActiveSheet.Cells[4, 3].Text = "";
            fpSpread1.ActiveSheet.Cells[4, 6].Text = "";
            fpSpread1.ActiveSheet.Cells[5, 1].Text = ls_wcjycsh;
            fpSpread1.ActiveSheet.Cells[5, 6].Text = ls_jdxz_mc;
            // The last row's column 6 gets today's date as yyyy-MM-dd text.
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 6].Text = System.DateTime.Now.ToString("yyyy-MM-dd");//申报日期
            //申报日期改成时间格式
            Pelbevio.eTax.Common.Model.Sys_Comp SysComp = PublicInfo.Sys_Comp;
            // One DateTimeCellType instance is assigned to both cells, so they share its settings.
            FarPoint.Win.Spread.CellType.DateTimeCellType dateTimeCel = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            dateTimeCel.TimeDefault = DateTime.Now;
            fpSpread1.ActiveSheet.Cells[10, 4].CellType = dateTimeCel;
            fpSpread1.ActiveSheet.Cells[10, 6].CellType = dateTimeCel;

            //查纳税人的行业代码行业
            ls_hydm = SysComp.HYDM;
            //检查纳税人状态及跨区财产税登记标志
            if (SysComp.FxNsrztDm != "03" && SysComp.FxNsrztDm!= "04" || SysComp.kqccsztdjbz!="N")
            {
                // Because && binds tighter than ||, this fires when the status code is neither
                // "03" nor "04", or when kqccsztdjbz is anything but "N".
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示：\r\n纳税人状态为非正常或不是跨区财产税登记纳税人，不能操作！");
                tsbAddLine.Enabled = false;
                tsbDeleteLine.Enabled = false;
                tsbSave.Enabled = false;
                return;
            }
            try
            {
                StringBuilder strSql = new StringBuilder();
                // Returns flag Y when a currently valid record's industry code, or the registered
                // industry code, maps to mldm 'E'; the key is passed through SqlText.
                strSql.Append("select case when exists (select b.mldm from zhpt.dm_gy_hy b where a.hy_dm = b.hy_dm and b.mldm = 'E'  )then 'Y' when exists (select b.mldm from zhpt.dm_gy_hy b where c.hy_dm = b.hy_dm and b.mldm = 'E') then 'Y' else 'N' end flag ,'','','','','','','' from hx_rd.rd_sfzrdxxb a,hx_dj.dj_nsrxx c where a.yxbz = 'Y' and a.rdyxqq < sysdate and a.rdyxqz > sysdate and a.djxh = c.djxh  and a.djxh ='" + SqlText(PublicInfo.Sys_Comp.G3_djxh) + "'   ");
                SxResult oSxResult = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(strSql.ToString()));
                XmlDocument oXmlDocument;
                XmlDocument oXmlDoc;
                XmlNode oNode;
                XmlNodeList oXmlNodeList;
                oXmlDocument = new XmlDocument();
                oXmlDocument.LoadXml(oSxResult.Value);
                if (oSxResult.Flag)
                {
                    oXmlDoc = new XmlDocument();
                    oXmlDoc.InnerXml = oXmlDocument.InnerXml;
                    SBBW_XmlOpr.GetNodeByPath(oXmlDoc, "tiripPackage/returnState/returnMessage");
                    XmlElement root;
                    root = oXmlDocument.DocumentElement;
                    oXmlNodeList = root.GetElementsByTagName("jmbaGridlb");
                    foreach (XmlNode oXmlNode in oXmlNodeList)
                    {
                        oNode = (XmlNode)oXmlNode;
                        // The reply column is read as element "aa"; if a row lacks it the indexer
                        // gives null, InnerText throws, and the catch sets "N".
                        XmlNodeList oXmlWzList = ((XmlElement)oNode).GetElementsByTagName("aa");
                        if (oXmlWzList[0].InnerText == "Y")
                        {
                            ls_dalneren_bs = "Y";
                            break;
                        }
                        else
                        {
                            ls_dalneren_bs = "N";
                        }
                    }
                }
            }
            catch
            {
                ls_dalneren_bs = "N";
            }
            try
            {
                StringBuilder strSql = new StringBuilder();
                // The UNION asks the same question of the local tables and of the tables over the
                // dlk_dsetax link, yielding 1, 2 or both, with DISTINCT removing duplicates within
                // each part.
                strSql.Append("select distinct 1 from hx_rd.rd_sfzrdxxb a ,hx_dj.dj_nsrxx s where a.djxh=s.djxh and s.nsrsbh='" + SqlText(PublicInfo.Sys_Comp.NSRSBH) + "' and a.yxbz='Y' and s.nsrzt_dm='03' and a.rdyxqz>=sysdate and a.zsxm_dm='10104' ");
                strSql.Append("union ");
                strSql.Append("select distinct 2 from hx_rd.rd_sfzrdxxb@dlk_dsetax a ,hx_dj.dj_nsrxx@dlk_dsetax s where a.djxh=s.djxh and s.nsrsbh='" + SqlText(PublicInfo.Sys_Comp.NSRSBH) + "' and a.yxbz='Y'  and s.nsrzt_dm='03'  and a.rdyxqz>=sysdate and a.zsxm_dm='10104' ");
                SxResult oSxResult = new SxSoapClient().Submit_Request("SJJZ.TY.SDGZZGJYCX.Commom", SB_CompressStr.Compress(strSql.ToString()));
                string rtn = oSxResult.Value;
               XmlDocument oXmlDocument;
               XmlDocument oXmlDoc;
               XmlNode oPNameNode;
               XmlNode oNode;
               XmlNodeList oXmlNodeList;
                oXmlDocument = new XmlDocument();
                oXmlDocument.LoadXml(oSxResult.Value);
                if (oSxResult.Flag)
                {
                    oXmlDoc = new XmlDocument();
                    oXmlDoc.InnerXml = oXmlDocument.InnerXml;
                    oPNameNode = SBBW_XmlOpr.GetNodeByPath(oXmlDoc, "tiripPackage/returnState/returnMessage");
                    XmlElement root;
                    root = oXmlDocument.DocumentElement;
                    oXmlNodeList = root.GetElementsByTagName("zgyjGridlb");
                    foreach (XmlNode oXmlNode in oXmlNodeList)
                    {
                        oNode = (XmlNode)oXmlNode;
                        XmlNodeList oXmlWzList = ((XmlElement)oNode).GetElementsByTagName("sfcz");
                        // Overwritten on every row; the break on "1" makes any "1" win over later
                        // rows.
                        ls_qysds_bs = oXmlWzList[0].InnerText;

                        if (ls_qysds_bs == "1")
                        {
                            break;
                        }
                    }
                }
            }
            catch
            {
                ls_qysds_bs = "0";
            }
          
        }
        /// <summary>
        /// Inserts a row above the last four. With 20 rows: the insert at 16 makes 21 rows; row 17
        /// (the old 16) is copied into 16, then row 17 is cleared except column 5. The net result
        /// is the old content followed by a blank row.
        /// </summary>
        private void AddPlainDetailRow()
        {
            SheetView sv = this.fpSpread1.ActiveSheet;
            this.fpSpread1.StopCellEditing();
            sv.AddRows(this.fpSpread1.ActiveSheet.RowCount-4, 1);
            sv.CopyRange(this.fpSpread1.ActiveSheet.RowCount-4, 0, this.fpSpread1.ActiveSheet.RowCount-5, 0, 1, this.fpSpread1.ActiveSheet.ColumnCount, false);
            for (int i = 0; i <= this.fpSpread1.ActiveSheet.ColumnCount - 1; i++)
            {
                if (i != 5)
                {
                    sv.Cells[this.fpSpread1.ActiveSheet.RowCount - 4, i].Text = "";
                }
            }
            // Row heights from row 4 through the second-to-last row are reset to 29 so the
            // inserted row matches.
            for (int i = 4; i <= this.fpSpread1.ActiveSheet.RowCount-2; i++)
            {
                sv.Cells[i, 0].Row.Height = 29f;
            }
            
        }
        /// <summary>
        /// Refreshes the section indexes first, because the numbering below depends on cj_count.
        /// The insert happens above the last three rows, by the same copy-then-clear pattern, but
        /// every column of the lower row is cleared.
        /// </summary>
        private void AddNumberedDetailRow()
        {
            location();
            location1();
            location2();
            SheetView sv = this.fpSpread1.ActiveSheet;
            this.fpSpread1.StopCellEditing();
            sv.AddRows(this.fpSpread1.ActiveSheet.RowCount - 3, 1);
            sv.CopyRange(this.fpSpread1.ActiveSheet.RowCount - 3, 0, this.fpSpread1.ActiveSheet.RowCount - 4, 0, 1, this.fpSpread1.ActiveSheet.ColumnCount, false);
            for (int i = 0; i <= this.fpSpread1.ActiveSheet.ColumnCount - 1; i++)
            {
                sv.Cells[this.fpSpread1.ActiveSheet.RowCount - 3, i].Text = "";
            }
            //栏次行序号
            for (int i = cj_count + 2; i <= this.fpSpread1.ActiveSheet.RowCount - 3; i++)
            {
                sv.Cells[i, 0].Row.Height = 29f;
                {
                    fpSpread1.ActiveSheet.Cells[i, 0].Text = (i-cj_count-1).ToString();
                }
            }
        }
        /// <summary>
        /// Adds a row just above the last row. The last row's formatting and text are copied into
        /// the new row. The last row is then cleared, and its column 1 is set to the "份" label.
        /// </summary>
        private void AddUnitDetailRow()
        {
            location1();
            SheetView sv = this.fpSpread1.ActiveSheet;
            this.fpSpread1.StopCellEditing();
            sv.AddRows(this.fpSpread1.ActiveSheet.RowCount - 1, 1);
            sv.CopyRange(this.fpSpread1.ActiveSheet.RowCount - 1, 0, this.fpSpread1.ActiveSheet.RowCount - 2, 0, 1, this.fpSpread1.ActiveSheet.ColumnCount, false);
            for (int i = 0; i <= this.fpSpread1.ActiveSheet.ColumnCount - 1; i++)
            {
                if (i == 1)
                {
                    sv.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, i].Text = "份";
                }
                else
                {
                    sv.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, i].Text = "";
                }
            }
            // Heights are reset from two rows below the contract amount title to the end of the
            // sheet.
            for (int i = cj_count1 + 2; i <= this.fpSpread1.ActiveSheet.RowCount - 1; i++)
            {
                sv.Cells[i, 0].Row.Height = 29f;
            }

        }
        //删除栏目
        private void DeleteLinePTFPJCCX()
        {
            // Deletion is allowed only when the sheet has more than 13 rows and the active row is
            // between 9 and RowCount-4; with 15 rows that means rows 9 to 11.
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if (fpSpread1.ActiveSheet.RowCount > 13)
            {
                if (sv.ActiveCell.Row.Index >= 9 && sv.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 4)
                {
                    if (sv.RowCount > 11)
                    {
                        sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                    }
                    else
                    {
                        Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
                    }
                }
                else
                {
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
                }
            }
            else
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
            }

        }
        /// <summary>
        /// Deletes a numbered detail row. The active row must lie from cj_count+2 up to RowCount-4,
        /// and rows are removed only while RowCount-4 exceeds cj_count+2. With cj_count 8, 15 rows
        /// allow deleting row 10 or 11, but 14 rows are refused.
        /// </summary>
        private void DeleteLinePTFPJCCX1()
        {
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if (sv.ActiveCell.Row.Index >= cj_count+2 && sv.ActiveCell.Row.Index < sv.RowCount-3)
            {
                if (sv.RowCount - 4 > cj_count + 2)
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
                else
                {
            // Returning here skips the renumbering because nothing was removed.
            Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                    return;
                }
                // After a removal the remaining rows are renumbered from 1 so there is no gap;
                // with cj_count 8 and 14 rows left, rows 10 and 11 read 1 and 2.
                for (int i = cj_count + 2; i <= sv.RowCount-3; i++)
                {
                    fpSpread1.ActiveSheet.Cells[i, 0].Text = (i - cj_count - 1).ToString();
                }
            }
            else
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
            }
        }
        //定位各分区标题所在行
        private void location()
        {
            // Matches the exact cell text and keeps the first hit; if the title text in the layout
            // file changes, cj_count keeps a stale value.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sv.RowCount - 1; i++)
            {
                if (sv.Cells[i, 0].Text == "外出经营活动情况(货物)")
                {
                    cj_count = i;
                    break;
                }
            }
        }
        private void location1()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sv.RowCount - 1; i++)
            {
                if (sv.Cells[i, 0].Text == "* 合同开具金额")
                {
                    cj_count1 = i;
                    break;
                }
            }
        }
        private void location2()
        {
            // Unlike the other two scans, this one reads column 1.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sv.RowCount - 1; i++)
            {
                if (sv.Cells[i, 1].Text == "应税劳务")
                {
                    cj_count2 = i;
                    break;
                }
            }
        }

    }
}
