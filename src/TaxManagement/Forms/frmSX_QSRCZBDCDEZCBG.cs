/*
 * Collects, in a spreadsheet grid, the assets a taxpayer plans to dispose of, validates the rows
 * and passes them as records to a follow-up detail dialog. When the form is shown, the grid is
 * loaded from an XML file under the startup folder and the applicant date is prefilled. A server
 * query then checks for an existing pending item of the same kind and disables the toolbar if one
 * is found. Every handler assumes a fixed layout: title row 0, header row 1, data rows from 2 to
 * RowCount - 2, and an applicant row last with the name in column 2 and the date in column 5. Add
 * and delete insert or remove data rows and renumber column 0; clicking column 15 stores region
 * codes in cell tags, which Data_Transfer later splits when it rebuilds the shared record list for
 * saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_QSRCZBDCDEZCBG : Form
    {
        public string ls_xzqhsfdm = "";
        public string ls_xzqhsfmc = "";
        public string ls_xzqhdsdm = "";
        public string ls_xzqhdsmc = "";
        public string ls_xzqhqxdm = "";
        public string ls_xzqhqxmc = "";
        public string ls_jdxzdm = "";
        public string ls_jdxzmc = "";
        /// <summary>
        /// Record list shared by Data_Transfer, which clears and refills it from the grid, and
        /// tsbSave_Click, which hands it to the detail dialog.
        /// </summary>
        List<RealEstateTransferRecord> lst = new List<RealEstateTransferRecord>();
        public frmSX_QSRCZBDCDEZCBG()
        {
            InitializeComponent();
        }
        private void frmSX_QSRCZBDCDEZCBG_Shown(object sender, EventArgs e)
        {
            // The path resolves to
            // StartupPath\TaxManagement\BBBY\QSRCZBDCDEZCBG\SSSX_QSRCZBDCBG.xml. The handlers
            // below index cells by fixed positions, so the loaded sheet must keep the title,
            // header, data and applicant rows in that order.
            string filepath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath + "\\TaxManagement" + "\\BBBY" + "\\QSRCZBDCDEZCBG", "SSSX_QSRCZBDCBG.xml");
            fpSpread1.Open(filepath);
            Sys_Comp sys_comp = PublicInfo.Sys_Comp;


            fpSpread1.ActiveSheet.ColumnHeader.Visible = true;
            fpSpread1.ActiveSheet.RowHeader.Visible = true;
            // The last row is the applicant row and column 5 is its date cell. It gets today's
            // date as yyyy-MM-dd, so the required-date check in tsbSave_Click passes unless the
            // user clears it.
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 5].Text = DateTime.Now.ToString("yyyy-MM-dd");

            // Runs after the grid is loaded. The return value is not used here; when a pending
            // item exists, blocking happens only through the buttons it disables.
            Daiban_Check();
        }
        /// <summary>
        /// 窗体加载正常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSX_QSRCZBDCDEZCBG_Load(object sender, EventArgs e)
        {
        }
        private void tsbSave_Click(object sender, EventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;
            // Data rows are 2 to RowCount - 2, so the applicant row is excluded. The first failed
            // check warns and returns, so nothing is transferred until every row passes. The
            // message uses i + 1 as the 1-based sheet row, e.g. i = 2 is reported as row 3.
            for (int i = 2; i < fpSpread1.ActiveSheet.RowCount - 1; i++)
            {
                // In the designer layout, columns 1 and 10 are combo boxes whose Value is the item
                // code, such as 11 for the first asset type, so they are tested through Value. The
                // other required fields are tested through Text.
                if (TS_ObjectToString(sv.Cells[i, 1].Value) == string.Empty || TS_ObjectToString(sv.Cells[i, 1].Value) == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行资产种类为空，请选择！");
                    return;
                }
                if (sv.Cells[i, 2].Text == string.Empty || sv.Cells[i, 2].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行资产名称为空，请填写！");
                    return;
                }
                if (sv.Cells[i, 7].Text == string.Empty || sv.Cells[i, 7].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行数量为空，请填写！");
                    return;
                }
                if (sv.Cells[i, 8].Text == string.Empty || sv.Cells[i, 8].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行资产原值为空，请填写！");
                    return;
                }
                if (sv.Cells[i, 9].Text == string.Empty || sv.Cells[i, 9].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行资产净值为空，请填写！");
                    return;
                }
                if (TS_ObjectToString(sv.Cells[i, 10].Value) == string.Empty || TS_ObjectToString(sv.Cells[i, 10].Value) == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行处分方式为空，请选择！");
                    return;
                }
                if (sv.Cells[i, 11].Text == string.Empty || sv.Cells[i, 11].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行处分价格为空，请填写！");
                    return;
                }
                if (sv.Cells[i, 12].Text == string.Empty || sv.Cells[i, 12].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行接收人纳税人识别号为空，请填写！");
                    return;
                }
                if (sv.Cells[i, 13].Text == string.Empty || sv.Cells[i, 13].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行接收人纳税人名称为空，请填写！");
                    return;
                }
                string jsrdzls = sv.Cells[i, 16].Text;
                string jsrzz = sv.Cells[i, 17].Text;
                // Detailed address (column 16) and residence (column 17) are alternatives: the row
                // fails only when both are empty.
                if ((jsrdzls == string.Empty || jsrdzls == null) && (jsrzz == string.Empty || jsrzz == null))
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行详细地址和接收人住址为空，至少填写一项，请填写！");
                    return;
                }
                // The applicant name and date checks sit inside the row loop, so they are
                // evaluated once for each data row.
                if (sv.Cells[sv.RowCount - 1, 2].Text == string.Empty || sv.Cells[sv.RowCount - 1, 2].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n申请人为空，请填写！");
                    return;
                }
                if (sv.Cells[sv.RowCount - 1, 5].Text == string.Empty || sv.Cells[sv.RowCount - 1, 5].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n申请日期为空，请填写！");
                    return;
                }
            }
            // Builds lst from the validated grid. The detail dialog's Receipt flag then decides
            // whether this form is locked.
            Data_Transfer();
            frmSX_QSRCZBDCDEZCBG_MX frm = new frmSX_QSRCZBDCDEZCBG_MX();
            frm.lst = lst;
            frm.ShowDialog();
            if (frm.Receipt == false)
            {
                return;
            }
            // After a confirmed receipt, the add, delete and save buttons are hidden so the rows
            // cannot be edited or saved again from this form.
            this.Addline.Visible = false;
            this.Detelelin.Visible = false;
            this.tsbSave.Visible = false;
        }
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;
            // Commits any cell still in edit mode before the click is handled.
            fpSpread1.StopCellEditing();
            // Only column 15 (office address) on a data row opens the region picker; clicks on the
            // title, header and applicant rows are ignored.
            if (e.Column == 15 && e.Row >= 2 && e.Row < sv.RowCount - 1)
            {
                frmSX_DWZFBA_XZQH Xzqh = new frmSX_DWZFBA_XZQH();
                Xzqh.ShowDialog();
                if (Xzqh.Qutes)
                {
                    // The region name goes into the cell text and the region code into its Tag,
                    // which Data_Transfer splits into province, city and district codes. The
                    // street code goes into the Tag of column 16.
                    sv.Cells[e.Row, e.Column].Text = Xzqh.ls_xzqhmc;
                    sv.Cells[e.Row, e.Column].Tag = Xzqh.ls_xzqhdm;
                    sv.Cells[e.Row, e.Column + 1].Tag = Xzqh.ls_jdxzdm;
                }

            }
        }

        /// <summary>
        /// 判断数字型字符是否能转化成字符
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        protected bool isNumberic(string message)
        {
            int result = -1;
            try
            {
                // int.Parse throws for null, for non-integer text such as "1.5" and for values
                // outside the Int32 range. The catch turns each of these into false; for example,
                // "42" gives true.
                result = int.Parse(message);
                result = Convert.ToInt32(message);
                return true;
            }
            catch
            {
                return false;
            }
        }
        private void Addline_Click(object sender, EventArgs e)
        {

            SheetView sv = fpSpread1.ActiveSheet;
            // Trace with 4 rows: AddRows(2, 1) inserts a blank row at 2 and pushes the old data
            // row to 3. CopyRange copies row 3 back onto row 2, including cell types, and the loop
            // clears the text and tags of row 3. The net effect is an empty, formatted data row
            // just above the applicant row, with earlier entries keeping their order.
            sv.AddRows(sv.RowCount - 2, 1);
            sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
            for (int j = 0; j < sv.ColumnCount; j++)
            {
                sv.Cells[sv.RowCount - 2, j].Text = "";
                sv.Cells[sv.RowCount - 2, j].Tag = "";


            }
            // Renumbers the serial column of every data row as i - 1, so row 2 gets 1, and keeps
            // that column locked.
            for (int i = 2; i <= sv.RowCount - 2; i++)
            {
                sv.Cells[i, 0].Row.Height = 28;
                sv.Cells[i, 0].Text = Convert.ToString(i - 1);
                sv.Cells[i, 0].Locked = true;

            }

        }

        private void Detelelin_Click(object sender, EventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;
            // Deleting requires more than four rows, i.e. at least two data rows, so the last
            // remaining data row is never removed. The active row must also lie between 2 and
            // RowCount - 2.
            if (sv.RowCount > 4 && sv.ActiveCell.Row.Index < sv.RowCount - 1 && sv.ActiveCell.Row.Index >= 2)
            {
                sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
            }
            else
            {
                MessageEx.ShowInfoMsg("系统提示：\r\n\r\n非法操作,已超出删除范围！");
            }
            // Serials are rewritten after every attempt so they stay consecutive from 1 after a
            // removal.
            for (int i = 2; i <= sv.RowCount - 2; i++)
            {
                sv.Cells[i, 0].Text = Convert.ToString(i - 1);
            }

        }
        /// <summary>
        /// 添加行
        /// </summary>
        private void Add_Lin(int li_line)
        {
            SheetView sv = fpSpread1.ActiveSheet;
            // Inserts a blank, formatted row above the applicant row in the same way as
            // Addline_Click.
            sv.AddRows(sv.RowCount - 2, 1);
            sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
            for (int j = 0; j < sv.ColumnCount; j++)
            {
                sv.Cells[sv.RowCount - 2, j].Text = "";
                sv.Cells[sv.RowCount - 2, j].Tag = "";
            }
            for (int i = 0; i <= sv.RowCount - 2; i++)
            {
                sv.Cells[i + 2, 0].Row.Height = 25;
                sv.Cells[i + 2, 0].Text = Convert.ToString(i);
            }
        }

        private void Data_Transfer()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            Sys_Comp sys_comp = PublicInfo.Sys_Comp;
            // Cleared first so that repeated saves do not pile up records from earlier attempts.
            lst.Clear();
            for (int i = 2; i <= sv.RowCount - 2; i++)
            {
                RealEstateTransferRecord sd = new RealEstateTransferRecord();
                //读取行政区划名称
                string[] str = sv.Cells[i, 15].Text.Split('|');
                string xzqhmc = "";
                if (str.Length > 3)
                {
                    xzqhmc = str[3].ToString();
                }
                string xzqhsf = "";
                string xzqhds = "";
                string xzqhqx = "";
                // The tag written by fpSpread1_CellClick is the district code. Its first two
                // digits plus 0000 give the province code and its first four plus 00 the city
                // code, e.g. 123456 becomes 120000, 123400 and 123456. A non-empty tag must have
                // at least four characters for Substring to succeed.
                if (TS_ObjectToString(sv.Cells[i, 15].Tag) != string.Empty && TS_ObjectToString(sv.Cells[i, 15].Tag) != null)
                {
                    xzqhsf = TS_ObjectToString(sv.Cells[i, 15].Tag).Substring(0, 2) + "0000";
                    xzqhds = TS_ObjectToString(sv.Cells[i, 15].Tag).Substring(0, 4) + "00";
                    xzqhqx = TS_ObjectToString(sv.Cells[i, 15].Tag);
                }
                
                // Street code stored on column 16's tag by the region picker; it is empty when no
                // region was chosen or after the row was added.
                string jdxzdm = TS_ObjectToString( sv.Cells[i, 16].Tag);
                // Combo columns 1 and 10 are stored twice: as display text (zczl, cffs) and as the
                // item code from Value (zczldm, cffsdm). The applicant name and date come from the
                // last row and are copied into every record.
                sd = new RealEstateTransferRecord
                {
                    ewbhxh = sv.Cells[i, 0].Text,
                    djxh = sys_comp.G3_djxh,
                    nsrmc = sys_comp.NSRMC,
                    nsrsbh = sys_comp.NSRSBH,
                    zczl = sv.Cells[i, 1].Text,
                    zczldm=TS_ObjectToString(sv.Cells[i, 1].Value),
                    zcmc = sv.Cells[i, 2].Text,
                    bdccqzsh = sv.Cells[i, 3].Text,
                    bdczld = sv.Cells[i, 4].Text,
                    jzmj = sv.Cells[i, 5].Text,
                    zcxh = sv.Cells[i, 6].Text,
                    sl = sv.Cells[i, 7].Text,
                    zcyz = sv.Cells[i, 8].Text,
                    zcjz = sv.Cells[i, 9].Text,
                    cffs = sv.Cells[i, 10].Text,
                    cffsdm=TS_ObjectToString( sv.Cells[i, 10].Value),
                    cfjg = sv.Cells[i, 11].Text,
                    jsrnsrsbh = sv.Cells[i, 12].Text,
                    jsrnsrmc = sv.Cells[i, 13].Text,
                    jsrlxdh = sv.Cells[i, 14].Text,
                    xzqhsf = xzqhsf,
                    xzqhds = xzqhds,
                    xzqhqx = xzqhqx,
                    jdxzdm = jdxzdm,
                    jsrdzls = sv.Cells[i, 16].Text,
                    jsrbgdz = sv.Cells[i, 15].Text,
                    jsrzz = sv.Cells[i, 17].Text,
                    sqrmc = sv.Cells[sv.RowCount - 1, 2].Text,
                    sqrq = sv.Cells[sv.RowCount - 1, 5].Text,
                    insertbz = "Y"
                };
                fpSpread1.StopCellEditing();
                lst.Add(sd);
            }
        }

        /// <summary>
        /// 查询办理待办信息
        /// </summary>
        /// <returns></returns>
        public bool Daiban_Check()
        {
            Sys_Comp sys_comp = PublicInfo.Sys_Comp;
            StringBuilder sb = new StringBuilder();
            // Selects the newest row (rownum = 1 over the tjsj-descending subquery) for this
            // taxpayer's FxDjxh with item code 0116 and a status outside 08 to 11, joining the
            // item-name and status-name tables. Single quotes in the key are doubled so the value
            // stays inside its SQL literal.
            sb.Append("select tjsj,swsxmc,ztmc from( ");
            sb.Append("select t.tjsj,a.swsxmc,b.ztmc from sw_sx_bsy t,dm_dzswj_swsx a,dm_dzswj_zt b where t.swsxdm = a.swsxdm and t.clzt = b.ztdm ");
            sb.Append("and t.djxh= '" + (sys_comp.FxDjxh + "").Replace("'", "''") + "' and t.swsxdm = '0116' and t.clzt not in('08','09','10','11') order by tjsj desc ) x where rownum = 1");
            SxSoapClient sxsoap = new SxSoapClient();
            // The SQL text is compressed with SB_CompressStr and sent as the request for the named
            // service.
            SxResult result = sxsoap.Submit_Request("SJJZ.TY.SDSXWCQKCX.Commom", SB_CompressStr.Compress(sb.ToString()));
            // If the call fails (Flag false) or no grid element comes back, the method returns
            // true and the form stays editable.
            if (result.Flag == true)
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(result.Value);
                XmlDocument doc = new XmlDocument { InnerXml = xmlDoc.InnerXml };
                var returnMessage = SBBW_XmlOpr.GetNodeByPath(doc, "tiripPackage/returnState/returnMessage");
                XmlElement element = xmlDoc.DocumentElement;
                XmlNodeList nl_fpmxlb = element.GetElementsByTagName("sxwcqkGridlb");

                // Any sxwcqkGridlb element means a pending item exists.
                if (nl_fpmxlb.Count > 0)
                {
                    string ls_jfrq = "";
                    string ls_swsxmc = "";
                    string ls_ztmc = "";
                    // After the loop, the values of the last matching element remain. A missing
                    // child tag makes the indexer return null, and the caught exception leaves
                    // that field empty.
                    foreach (XmlNode nd_fpmx in nl_fpmxlb)
                    {

                        XmlNodeList nl_jfrq = ((XmlElement)nd_fpmx).GetElementsByTagName("tjsj");
                        XmlNodeList nl_swsxmc = ((XmlElement)nd_fpmx).GetElementsByTagName("swsxmc");
                        XmlNodeList nl_ztmc = ((XmlElement)nd_fpmx).GetElementsByTagName("ztmc");
                        try
                        {
                            ls_jfrq = nl_jfrq[0].InnerText;
                        }
                        catch
                        {
                            ls_jfrq = "";

                        }
                        try
                        {
                            ls_swsxmc = nl_swsxmc[0].InnerText;
                        }
                        catch
                        {
                            ls_swsxmc = "";

                        }
                        try
                        {
                            ls_ztmc = nl_ztmc[0].InnerText;
                        }
                        catch
                        {
                            ls_ztmc = "";

                        }
                    }
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n您在" + (ls_jfrq) + "已存在【" + ls_swsxmc + "】待办信息,当前状态【" + ls_ztmc + "】");
                    // Closes the wait form, then disables save, add and delete so no second report
                    // can be started while one is pending.
                    WaitFormService.CloseWaitForm();

                    tsbSave.Enabled = false;
                    Addline.Enabled = false;
                    Detelelin.Enabled = false;
                    return false;

                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 转换字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string TS_ObjectToString(object obj)
        {
            // Null and values whose ToString is empty both map to "", so callers always get a
            // non-null string.
            if (obj == null || obj.ToString() == String.Empty)
                return "";
            else
            {
                return obj.ToString();
            }

        }
    }
}
