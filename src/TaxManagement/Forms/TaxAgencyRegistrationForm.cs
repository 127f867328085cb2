/*
 * Runs a two-grid registration form built on FarPoint Spread. fpSpread1 holds the main register,
 * which has a partner/shareholder section and an other-qualified-staff section; each section is
 * found by the header text in column 0. fpSpread2 lists attachments that the user uploads one row
 * at a time. The row add and delete handlers first call location and location1 so that cj_count
 * and cj_count1 match the current header rows, and only then insert or remove rows inside those
 * sections. On confirmation, tsbJC_Click checks for a pending task through a SOAP query, builds
 * the attachment XML from fpSpread2, validates both sections and passes header, partner and staff
 * records to SwsDeclarationDetailForm.
 */
namespace Pelbevio.eTax.TaxManagement.Forms
{
    using AxAcroPDFLib;
    using FarPoint.Win;
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    using Pelbevio.eTax.Common.Model;
    using Pelbevio.eTax.Common.Utility;
    using Pelbevio.eTax.TaxManagement.BLL;
    using Pelbevio.eTax.TaxManagement.ClassLib;
    using Pelbevio.eTax.TaxManagement.Model;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    public partial class TaxAgencyRegistrationForm : Form
    {
        /// <summary>
        /// Row index in fpSpread1 of the first cell whose column 0 text equals "合伙人或股东人员信息", set by
        /// location. Partner rows start two rows below it. It is 0 until location finds a match,
        /// and it keeps its old value when no row matches.
        /// </summary>
        private int cj_count = 0;
        /// <summary>
        /// Row index of the "其他取得职业资格人员信息" header, set by location1. The partner section ends at
        /// cj_count1 - 1, and staff rows run from cj_count1 + 2 to RowCount - 6. AddPartnerRow
        /// reads this field without refreshing it, so location1 must run before that method.
        /// </summary>
        private int cj_count1 = 0;
        private int cj_count2 = 0;
        private IContainer components = null;
        private FpSpread fpSpread2;
        private string pendingText = "";
        private ToolStripButton tsbAddLine;
        private ToolStripButton tsbDeleteLine;
        private ToolStripButton tsbSave;
        private string ls_xml = "";
        private string regionName = "";
        private string regionCode = "";
        private string streetName = "";
        private string streetCode = "";
        private string isUploadedFlag = "";
        private string industryCode = "";
        private string businessMode = "";
        private string ls_ycts = "";
        private string reportFlag = "";
        private string declarantIdNumber = "";
        private string declarantIdType = "";
        private string declarantName = "";

        public TaxAgencyRegistrationForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Adds a blank row at the end of the partner section. A row is inserted above the last
        /// partner row, that row's content and format are copied up into it, and the shifted
        /// original row is then cleared. Example: with RowCount 20 and cj_count1 9, rowsFromEnd is
        /// 12 and a row is inserted at 8. RowCount becomes 21, row 9 is copied into row 8, row 9 is
        /// emptied, and the header moves to row 10.
        /// </summary>
        private void AddPartnerRow()
        {
            int rowsFromEnd = 0;
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            // rowsFromEnd is fixed before the insert, so RowCount - rowsFromEnd points one row
            // lower once RowCount has grown: first to the insert position, then to the shifted
            // row.
            rowsFromEnd = activeSheet.RowCount - this.cj_count1 + 1;
            this.fpSpread1.StopCellEditing();
            activeSheet.AddRows(activeSheet.RowCount - rowsFromEnd, 1);
            // The last argument is false, so formatting and cell types are copied along with the
            // data and the new row looks like its neighbours.
            activeSheet.CopyRange(activeSheet.RowCount - rowsFromEnd, 0, (activeSheet.RowCount - rowsFromEnd) - 1, 0, 1, activeSheet.ColumnCount, false);
            for (int i = 0; i <= (activeSheet.ColumnCount - 1); i++)
            {
                activeSheet.Cells[activeSheet.RowCount - rowsFromEnd, i].Text = "";
            }
            // Sets every row from 7 to the second-last row to a height of 29, not only the new
            // one. This includes the other section and its header.
            for (int j = 7; j <= (this.fpSpread1.ActiveSheet.RowCount - 2); j++)
            {
                activeSheet.Cells[j, 0].Row.Height = 29f;
            }
        }

        /// <summary>
        /// Inserts a row just above the last row of the sheet. The old last row is copied into the
        /// new row, and then the old row's text is cleared except for column 5. The sheet ends with
        /// a row that keeps its column 5 value and its layout. Row heights are set to 29 from the
        /// given row to the end.
        /// </summary>
        private void AddOtherRowFrom(int row)
        {
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            this.fpSpread1.StopCellEditing();
            activeSheet.AddRows(activeSheet.RowCount - 1, 1);
            activeSheet.CopyRange(activeSheet.RowCount - 1, 0, activeSheet.RowCount - 2, 0, 1, activeSheet.ColumnCount, false);
            for (int i = 0; i <= (activeSheet.ColumnCount - 1); i++)
            {
                if (i != 5)
                {
                    activeSheet.Cells[activeSheet.RowCount - 1, i].Text = "";
                }
            }
            for (int j = row; j <= (this.fpSpread1.ActiveSheet.RowCount - 1); j++)
            {
                activeSheet.Cells[j, 0].Row.Height = 29f;
            }
        }

        /// <summary>
        /// Adds a blank row at the end of the staff section, which ends six rows above the bottom.
        /// Example: with RowCount 30, a row is inserted at 24 and RowCount becomes 31. Row 25, the
        /// former last staff row, is copied into 24 and then cleared, so the blank row sits at 31 -
        /// 6 = 25 and the six trailing rows stay unchanged.
        /// </summary>
        private void AddOtherQualifiedRow()
        {
            location();
            location1();
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            this.fpSpread1.StopCellEditing();
            activeSheet.AddRows(activeSheet.RowCount - 6, 1);
            activeSheet.CopyRange(activeSheet.RowCount - 6, 0, (activeSheet.RowCount - 6) - 1, 0, 1, activeSheet.ColumnCount, false);
            for (int i = 0; i <= (activeSheet.ColumnCount - 1); i++)
            {
                activeSheet.Cells[activeSheet.RowCount - 6, i].Text = "";
            }
            // Heights are reset from the first partner row down to RowCount - 3; the last two rows
            // keep their own heights.
            for (int j = this.cj_count + 2; j <= (activeSheet.RowCount - 3); j++)
            {
                activeSheet.Cells[j, 0].Row.Height = 29f;
            }
        }

        /// <summary>
        /// Uses the same insert-and-clear step as AddOtherRowFrom, so the new last row copies the
        /// layout of the row above it. The new row gets "份" in column 1 and empty text elsewhere,
        /// and row heights from the first staff row to the end become 29.
        /// </summary>
        private void AddCopyRow()
        {
            location1();
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            this.fpSpread1.StopCellEditing();
            activeSheet.AddRows(activeSheet.RowCount - 1, 1);
            activeSheet.CopyRange(activeSheet.RowCount - 1, 0, activeSheet.RowCount - 2, 0, 1, activeSheet.ColumnCount, false);
            for (int i = 0; i <= (activeSheet.ColumnCount - 1); i++)
            {
                if (i == 1)
                {
                    activeSheet.Cells[activeSheet.RowCount - 1, i].Text = "份";
                }
                else
                {
                    activeSheet.Cells[activeSheet.RowCount - 1, i].Text = "";
                }
            }
            for (int j = this.cj_count1 + 2; j <= (activeSheet.RowCount - 1); j++)
            {
                activeSheet.Cells[j, 0].Row.Height = 29f;
            }
        }

        /// <summary>
        /// Returns "1" when the server reports at least one record for the company's FxDjxh with
        /// status "05" or "07" and item code "0178". In that case the user is warned and the wait
        /// form is closed first. It returns "0" when result.Flag is false or the reply has no
        /// jmbaGridlb element. Parsing errors are not caught here and reach the caller.
        /// </summary>
        private string CheckPendingTask()
        {
            string str = "";
            Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
            string str2 = DateTime.Now.ToString("yyyy-MM-dd");
            string str3 = DateTime.Now.ToString("yyyy-MM-dd");
            StringBuilder builder = new StringBuilder();
            builder.Append("select a.clzt   clztdm,a.tjsj   sj,'','','','','','' from hx_sf.sf_swsswsxzdjb@zhpt_75 t,etax.sw_sx_bsy a  ");
            builder.Append("where t.djxh = a.djxh and (a.clzt = '05' or a.clzt = '07') and  ");
            // Single quotes in the identifier are doubled so that the value stays inside its SQL
            // string literal.
            builder.Append(" t.djxh= '" + ("" + sys_Comp.FxDjxh).Replace("'", "''") + "' and a.swsxdm='0178' and t.ywlsh=a.ywlsh ");
            // The SQL text is compressed and sent under a named service id. result.Flag reports
            // whether the call succeeded, and result.Value carries the reply XML.
            SxResult result = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(builder.ToString()));
            if (result.Flag)
            {
                XmlDocument document = new XmlDocument();
                document.LoadXml(result.Value);
                XmlDocument copy = new XmlDocument { InnerXml = document.InnerXml };
                XmlNode nodeByPath = SBBW_XmlOpr.GetNodeByPath(copy, "tiripPackage/returnState/returnMessage");
                XmlElement element2 = document.DocumentElement;
                XmlNodeList elementsByTagName = element2.GetElementsByTagName("jmbaGridlb");
                if (elementsByTagName.Count <= 0)
                {
                    return (str = "0");
                }
                string innerText = "";
                string str6 = "";
                string statusText = "";
                // Each record overwrites innerText and statusText, so the warning shows the "bb"
                // value and status of the last record in document order. An "aa" value of "05"
                // gives "等待预审", and any other value gives "审批中".
                foreach (XmlNode node in elementsByTagName)
                {
                    XmlElement element4 = (XmlElement)node;
                    XmlNodeList list2 = element4.GetElementsByTagName("bb");
                    XmlNodeList list = element4.GetElementsByTagName("aa");
                    if (list[0].InnerText == "05")
                    {
                        statusText = "等待预审";
                    }
                    else
                    {
                        statusText = "审批中";
                    }
                    innerText = list2[0].InnerText;
                }
                MessageEx.ShowWarnMsg("系统提示：\r\n您在" + innerText + "已存在【发票缴销】待办信息,当前状态【" + statusText + "】");
                WaitFormService.CloseWaitForm();
                return (str = "1");
            }
            return (str = "0");
        }

        /// <summary>
        /// Removes the active row only when the sheet has more than 13 rows and the active row is
        /// between 9 and RowCount - 4 inclusive. Example: with 20 rows, rows 9 through 16 can be
        /// removed. Any other position shows "这一行不能删除！".
        /// </summary>
        private void DeleteLinePTFPJCCX()
        {
            location();
            location1();
            this.fpSpread1.StopCellEditing();
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if (this.fpSpread1.ActiveSheet.RowCount > 13)
            {
                if ((activeSheet.ActiveCell.Row.Index >= 9) && (activeSheet.ActiveCell.Row.Index <= (this.fpSpread1.ActiveSheet.RowCount - 4)))
                {
                    if (activeSheet.RowCount > 11)
                    {
                        activeSheet.RemoveRows(activeSheet.ActiveCell.Row.Index, 1);
                    }
                    else
                    {
                        MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
                    }
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
                }
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
            }
        }

        /// <summary>
        /// Removes the active row when it lies from cj_count + 2 up to, but not including, RowCount
        /// - 3. It then renumbers column 0 of rows cj_count + 2 through the new RowCount - 3 as i -
        /// cj_count - 1. Example: with cj_count 5, row 7 gets "1" and row 8 gets "2".
        /// </summary>
        private void DeleteLinePTFPJCCX1()
        {
            location();
            location1();
            this.fpSpread1.StopCellEditing();
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if ((activeSheet.ActiveCell.Row.Index >= (this.cj_count + 2)) && (activeSheet.ActiveCell.Row.Index < (activeSheet.RowCount - 3)))
            {
                if (activeSheet.RowCount > (activeSheet.RowCount - 3))
                {
                    activeSheet.RemoveRows(activeSheet.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                    return;
                }
                for (int i = this.cj_count + 2; i <= (activeSheet.RowCount - 3); i++)
                {
                    this.fpSpread1.ActiveSheet.Cells[i, 0].Text = (i - this.cj_count - 1).ToString();
                }
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
        }

        private void fpSpread2_CellClick(object sender, CellClickEventArgs e)
        {
        }

        /// <summary>
        /// Acts only on the button in column 8 of fpSpread2 rows 2 and 3. The chosen .jpg, .jpeg,
        /// .rar or .zip file is uploaded under a new name. Column 7 holds the status text that
        /// tsbJC_Click reads back: "已上传" in red after a successful upload, "未上传" in black after a
        /// cancel or a failure. Column 10 receives the stored name and column 9 the local path.
        /// </summary>
        private void fpSpread2_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            this.fpSpread2.StopCellEditing();
            if ((e.Column == 8) && ((e.Row == 2) || (e.Row == 3)))
            {
                // Format "N" gives the GUID as 32 hex digits without hyphens, so every upload gets
                // a different stored name.
                string uploadName = Guid.NewGuid().ToString("N");
                OpenFileDialog dialog = new OpenFileDialog();
                string localPath = "";
                dialog.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip";
                int startIndex = 0;
                string extension = string.Empty;
                string destFileName = string.Empty;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    localPath = dialog.FileName;
                }
                else
                {
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                    return;
                }
                // The extension keeps its leading dot and only the last dot counts. "a.b.jpg"
                // gives ".jpg", so the stored name is the GUID followed by ".jpg".
                startIndex = dialog.FileName.LastIndexOf('.');
                extension = dialog.FileName.Substring(startIndex);
                string storedFileName = uploadName + extension;
                // The status cells are written only after the upload reports success, so a failed
                // upload never leaves "已上传" in column 7.
                if (FtpUpload.UploadFileByBW(dialog.FileName, storedFileName))
                {
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "已上传";
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0xff, 0, 0);
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 10].Text = storedFileName;
                    // A local copy of each uploaded file is kept in the flzl_temp folder under the
                    // startup path. The folder is created on first use, and an existing copy with
                    // the same stored name is overwritten.
                    if (!Directory.Exists(System.Windows.Forms.Application.StartupPath + @"\\flzl_temp"))
                    {
                        Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + @"\\flzl_temp");
                    }
                    string sourceFileName = dialog.FileName;
                    destFileName = System.Windows.Forms.Application.StartupPath + @"\\flzl_temp\\" + storedFileName;
                    bool overwrite = true;
                    File.Copy(sourceFileName, destFileName, overwrite);
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = sourceFileName;
                    MessageEx.ShowOkMsg("系统提示：上传成功");
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示：上传失败");
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                }
                this.fpSpread2.StopCellEditing();
            }
        }

        /// <summary>
        /// Loads both grid templates from the BBBY\SWSWS folder under the startup path. The add,
        /// delete and save buttons are then disabled when FxNsrztDm is not "03" or when
        /// LoadCompanyInfo returns "1". The wait form opened first is closed on every branch,
        /// including when the catch swallows an exception.
        /// </summary>
        private void frmSX_SWSWSDJ_Shown(object sender, EventArgs e)
        {
            try
            {
                WaitFormService.CreateWaitForm();
                Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
                string filename = Path.Combine(System.Windows.Forms.Application.StartupPath + @"\TaxManagement\BBBY\SWSWS", "SSSX_SWSDJB.xml");
                this.fpSpread1.Open(filename);
                string templatePath = Path.Combine(System.Windows.Forms.Application.StartupPath + @"\TaxManagement\BBBY\SWSWS", "SSSX_SWSDJB_FLZL.xml");
                this.fpSpread2.Open(templatePath);
                // A status other than "03" skips LoadCompanyInfo entirely; the user sees the
                // loaded templates but cannot change or submit them.
                if (sys_Comp.FxNsrztDm != "03")
                {
                    WaitFormService.CloseWaitForm();
                    MessageEx.ShowWarnMsg("系统提示：\r\n纳税人状态为非正常或注销户，不能操作！");
                    this.tsbAddLine.Enabled = false;
                    this.tsbDeleteLine.Enabled = false;
                    this.tsbSave.Enabled = false;
                }
                else if (this.LoadCompanyInfo() == "1")
                {
                    this.tsbAddLine.Enabled = false;
                    this.tsbDeleteLine.Enabled = false;
                    this.tsbSave.Enabled = false;
                    WaitFormService.CloseWaitForm();
                }
                else
                {
                    WaitFormService.CloseWaitForm();
                }
            }
            catch
            {
                WaitFormService.CloseWaitForm();
            }
        }

        /// <summary>
        /// Scans column 0 from the top and stores the first row that matches the partner header.
        /// Row-changing handlers call it first because inserting or removing rows above the header
        /// moves it.
        /// </summary>
        private void location()
        {
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            for (int i = 0; i <= (activeSheet.RowCount - 1); i++)
            {
                if (activeSheet.Cells[i, 0].Text == "合伙人或股东人员信息")
                {
                    this.cj_count = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Same scan as location, for the staff-section header. Because it stops at the first
        /// match, a duplicate header text lower in the sheet is ignored.
        /// </summary>
        private void location1()
        {
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            for (int i = 0; i <= (activeSheet.RowCount - 1); i++)
            {
                if (activeSheet.Cells[i, 0].Text == "其他取得职业资格人员信息")
                {
                    this.cj_count1 = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Adds a row to whichever section holds the active cell. Partner rows run from cj_count +
        /// 2 to cj_count1 - 1, and staff rows from cj_count1 + 2 to RowCount - 6. Header rows, the
        /// row below each header and the trailing rows therefore never trigger an add. If neither
        /// test matches, addedRows stays 0 and the user is asked to select a row first.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            int addedRows = 0;
            location();
            location1();
            this.fpSpread1.StopCellEditing();
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            if ((activeSheet.ActiveCell.Row.Index >= (this.cj_count + 2)) && (activeSheet.ActiveCell.Row.Index <= (this.cj_count1 - 1)))
            {
                this.AddPartnerRow();
                addedRows++;
            }
            // This test uses the cj_count1 value read before any partner row was added above it.
            if ((activeSheet.ActiveCell.Row.Index >= (this.cj_count1 + 2)) && (activeSheet.ActiveCell.Row.Index <= (activeSheet.RowCount - 6)))
            {
                this.AddOtherQualifiedRow();
                addedRows++;
            }
            if (addedRows == 0)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n添加行失败，请点选想要添加行处，再进行添加！");
            }
        }

        /// <summary>
        /// Runs the confirmation. The steps are: stop and disable the buttons if a task is pending,
        /// build the attachment XML, stop at the first missing mandatory attachment or faulty
        /// person cell, then collect the records and open the detail form modally. The outer catch
        /// swallows every exception, so a failure such as a null Tag in row 3, column 1 ends the
        /// click without a message.
        /// </summary>
        private void tsbJC_Click(object sender, EventArgs e)
        {
            string rowNumberText = "";
            string fileNumbers = "";
            int shortNameIndex = 0;
            int fullNameIndex = 0;
            this.location();
            this.location1();
            Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
            try
            {
                SheetView activeSheet = this.fpSpread1.ActiveSheet;
                try
                {
                    // An exception thrown by the pending-task check is ignored, and the
                    // confirmation continues as if nothing were pending.
                    if (this.CheckPendingTask() == "1")
                    {
                        this.tsbAddLine.Enabled = false;
                        this.tsbDeleteLine.Enabled = false;
                        this.tsbSave.Enabled = false;
                        return;
                    }
                }
                catch
                {
                }
                string innerXml = "";
                System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                // FLZL.xml under TaxManagement\SBMB supplies the wjmxxxGrid node; its first child
                // serves as the template for one attachment entry.
                document.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, "TaxManagement\\SBMB\\FLZL.xml"));
                System.Xml.XmlNode nodeByPath = SBBW_XmlOpr.GetNodeByPath(document, "taxML/wjmxxxGrid");
                // One clone of the first child is appended for each uploaded row from row 3 down.
                // Together with the original child, this gives an entry for row 2 and one for each
                // uploaded later row. Example: if rows 2 and 3 are both uploaded, the grid has two
                // children, filled below as children 0 and 1.
                for (int i = 3; i <= (this.fpSpread2.ActiveSheet.RowCount - 1); i++)
                {
                    if (this.fpSpread2.ActiveSheet.Cells[i, 7].Text == "已上传")
                    {
                        nodeByPath.AppendChild(nodeByPath.ChildNodes.Item(0).Clone());
                    }
                }
                // A row whose column 7 reads "未上传" and whose column 6 reads "必报" stops the
                // confirmation. The warning names the row by its column 0 text, and no records are
                // built.
                for (int j = 2; j <= (this.fpSpread2.ActiveSheet.RowCount - 1); j++)
                {
                    if ((this.fpSpread2.ActiveSheet.Cells[j, 7].Text == "未上传") && (this.fpSpread2.ActiveSheet.Cells[j, 6].Text == "必报"))
                    {
                        rowNumberText = this.fpSpread2.ActiveSheet.Cells[j, 0].Text;
                        MessageEx.ShowWarnMsg("系统提示：\r\n 第" + rowNumberText + "行报送要求为必报附列资料必报项没有上传，请上传后再点击确认按钮！");
                        return;
                    }
                }
                // For each uploaded row k, child k - 2 gets innerXml, "1" and the stored name from
                // column 10. innerXml is set to "01780001" only at k == 2 and is never reset.
                // Later rows therefore get that value when row 2 was uploaded, and an empty string
                // otherwise.
                for (int k = 2; k <= (this.fpSpread2.ActiveSheet.RowCount - 1); k++)
                {
                    if (this.fpSpread2.ActiveSheet.Cells[k, 7].Text == "已上传")
                    {
                        // isUploadedFlag becomes "Y" as soon as any row is uploaded, and later
                        // clicks do not clear it.
                        this.isUploadedFlag = "Y";
                        if (k == 2)
                        {
                            innerXml = "01780001";
                        }
                        string innerText = this.fpSpread2.ActiveSheet.Cells[k, 10].Text;
                        nodeByPath.ChildNodes[k - 2].ChildNodes.Item(0).InnerText = innerXml;
                        nodeByPath.ChildNodes[k - 2].ChildNodes.Item(1).InnerText = "1";
                        nodeByPath.ChildNodes[k - 2].ChildNodes.Item(2).InnerText = innerText;
                        fileNumbers = fileNumbers + innerText + ",";
                        // After the loop, ls_xml equals the final grid XML if any row was
                        // uploaded; otherwise it keeps its earlier value.
                        this.ls_xml = nodeByPath.InnerXml;
                    }
                }
                SxParm.wjmx = nodeByPath.InnerXml;
                // Stored names are joined with commas and the trailing comma is removed. "a.jpg"
                // and "b.zip" give "a.jpg,b.zip", and no uploads give an empty string.
                SxParm.wjbh = fileNumbers.EndsWith(",") ? fileNumbers.Substring(0, fileNumbers.Length - 1) : fileNumbers;
                this.fpSpread1.StopCellEditing();
                // A name containing "税务师事务所" also contains "税务师事务", so only names without the
                // shorter text are refused.
                shortNameIndex = sys_Comp.NSRMC.IndexOf("税务师事务");
                fullNameIndex = sys_Comp.NSRMC.IndexOf("税务师事务所");
                if ((fullNameIndex < 0) && (shortNameIndex < 0))
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n税务师事务所名称中不包括“税务师事务”或“税务师事务所”，不予受理！");
                }
                else
                {
                    // Partner rows run from row 7 to cj_count1 - 1. Each of columns 0 to 5 must be
                    // non-empty, and column 1 must be exactly 18 characters long. The first
                    // failing cell becomes the active cell and the click ends there.
                    for (int m = 7; m <= (this.cj_count1 - 1); m++)
                    {
                        if ((this.fpSpread1.ActiveSheet.Cells[m, 0].Text == "") || (this.fpSpread1.ActiveSheet.Cells[m, 0].Text == null))
                        {
                            MessageEx.ShowWarnMsg("系统提示：\r\n合伙人或股东人员信息-姓名不能为空，请重新填写！");
                            this.fpSpread1.ActiveSheet.SetActiveCell(m, 0);
                            return;
                        }
                        if ((this.fpSpread1.ActiveSheet.Cells[m, 1].Text == "") || (this.fpSpread1.ActiveSheet.Cells[m, 1].Text == null))
                        {
                            MessageEx.ShowWarnMsg("系统提示：\r\n合伙人或股东人员信息-身份证件号码不能为空，请重新填写！");
                            this.fpSpread1.ActiveSheet.SetActiveCell(m, 1);
                            return;
                        }
                        if (this.fpSpread1.ActiveSheet.Cells[m, 1].Text.Length != 0x12)
                        {
                            MessageEx.ShowWarnMsg("系统提示：\r\n合伙人或股东人员信息-身份证件号码不为18位，请重新填写！");
                            this.fpSpread1.ActiveSheet.SetActiveCell(m, 1);
                            return;
                        }
                        if ((this.fpSpread1.ActiveSheet.Cells[m, 2].Text == "") || (this.fpSpread1.ActiveSheet.Cells[m, 2].Text == null))
                        {
                            MessageEx.ShowWarnMsg("系统提示：\r\n合伙人或股东人员信息-职业资格证书名称不能为空，请重新填写！");
                            this.fpSpread1.ActiveSheet.SetActiveCell(m, 2);
                            return;
                        }
                        if ((this.fpSpread1.ActiveSheet.Cells[m, 3].Text == "") || (this.fpSpread1.ActiveSheet.Cells[m, 3].Text == null))
                        {
                            MessageEx.ShowWarnMsg("系统提示：\r\n合伙人或股东人员信息-职业资格证书时间不能为空，请重新填写！");
                            this.fpSpread1.ActiveSheet.SetActiveCell(m, 3);
                            return;
                        }
                        if ((this.fpSpread1.ActiveSheet.Cells[m, 4].Text == "") || (this.fpSpread1.ActiveSheet.Cells[m, 4].Text == null))
                        {
                            MessageEx.ShowWarnMsg("系统提示：\r\n合伙人或股东人员信息-职业资格证书编号不能为空，请重新填写！");
                            this.fpSpread1.ActiveSheet.SetActiveCell(m, 4);
                            return;
                        }
                        if ((this.fpSpread1.ActiveSheet.Cells[m, 5].Text == "") || (this.fpSpread1.ActiveSheet.Cells[m, 5].Text == null))
                        {
                            MessageEx.ShowWarnMsg("系统提示：\r\n合伙人或股东人员信息-行业协会会员编号不能为空，请重新填写！");
                            this.fpSpread1.ActiveSheet.SetActiveCell(m, 5);
                            return;
                        }
                    }
                    // Staff rows from cj_count1 + 2 to RowCount - 6 go through the same checks in
                    // the same column order.
                    for (int n = this.cj_count1 + 2; n <= (activeSheet.RowCount - 6); n++)
                    {
                        if ((this.fpSpread1.ActiveSheet.Cells[n, 0].Text == "") || (this.fpSpread1.ActiveSheet.Cells[n, 0].Text == null))
                        {
                            MessageEx.ShowWarnMsg("系统提示：\r\n其他取得职业资格人员信息-姓名不能为空，请重新填写！");
                            this.fpSpread1.ActiveSheet.SetActiveCell(n, 0);
                            return;
                        }
                        if ((this.fpSpread1.ActiveSheet.Cells[n, 1].Text == "") || (this.fpSpread1.ActiveSheet.Cells[n, 1].Text == null))
                        {
                            MessageEx.ShowWarnMsg("系统提示：\r\n其他取得职业资格人员信息-身份证件号码不能为空，请重新填写！");
                            this.fpSpread1.ActiveSheet.SetActiveCell(n, 1);
                            return;
                        }
                        if (this.fpSpread1.ActiveSheet.Cells[n, 1].Text.Length != 0x12)
                        {
                            MessageEx.ShowWarnMsg("系统提示：\r\n其他取得职业资格人员信息-身份证件号码不为18位，请重新填写！");
                            this.fpSpread1.ActiveSheet.SetActiveCell(n, 1);
                            return;
                        }
                        if ((this.fpSpread1.ActiveSheet.Cells[n, 2].Text == "") || (this.fpSpread1.ActiveSheet.Cells[n, 2].Text == null))
                        {
                            MessageEx.ShowWarnMsg("系统提示：\r\n其他取得职业资格人员信息-职业资格证书名称不能为空，请重新填写！");
                            this.fpSpread1.ActiveSheet.SetActiveCell(n, 2);
                            return;
                        }
                        if ((this.fpSpread1.ActiveSheet.Cells[n, 3].Text == "") || (this.fpSpread1.ActiveSheet.Cells[n, 3].Text == null))
                        {
                            MessageEx.ShowWarnMsg("系统提示：\r\n其他取得职业资格人员信息-职业资格证书时间不能为空，请重新填写！");
                            this.fpSpread1.ActiveSheet.SetActiveCell(n, 3);
                            return;
                        }
                        if ((this.fpSpread1.ActiveSheet.Cells[n, 4].Text == "") || (this.fpSpread1.ActiveSheet.Cells[n, 4].Text == null))
                        {
                            MessageEx.ShowWarnMsg("系统提示：\r\n其他取得职业资格人员信息-职业资格证书编号不能为空，请重新填写！");
                            this.fpSpread1.ActiveSheet.SetActiveCell(n, 4);
                            return;
                        }
                        if ((this.fpSpread1.ActiveSheet.Cells[n, 5].Text == "") || (this.fpSpread1.ActiveSheet.Cells[n, 5].Text == null))
                        {
                            MessageEx.ShowWarnMsg("系统提示：\r\n其他取得职业资格人员信息-行业协会会员编号不能为空，请重新填写！");
                            this.fpSpread1.ActiveSheet.SetActiveCell(n, 5);
                            return;
                        }
                    }
                    List<SW_SX_SWSWS_DJ> lst_zb = new List<SW_SX_SWSWS_DJ>();
                    List<SW_SX_SWSWS_DJ_MX> lst_mx = new List<SW_SX_SWSWS_DJ_MX>();
                    List<SW_SX_SWSWS_DJ_MX1> lst_mx1 = new List<SW_SX_SWSWS_DJ_MX1>();
                    // Header fields come from fixed cells in rows 3 and 4 and from rows counted up
                    // from the bottom (RowCount - 4, RowCount - 3 and RowCount - 1). Rows added
                    // inside either section therefore do not shift them. zzxs is read from the
                    // cell's Tag rather than its text.
                    SW_SX_SWSWS_DJ item = new SW_SX_SWSWS_DJ();
                    item = new SW_SX_SWSWS_DJ();
                    item.nsrsbh = sys_Comp.NSRSBH.ToString();
                    item.nsrmc = sys_Comp.NSRMC.ToString();
                    item.zzxs = this.fpSpread1.ActiveSheet.Cells[3, 1].Tag.ToString();
                    item.fr = this.fpSpread1.ActiveSheet.Cells[3, 3].Text.ToString();
                    item.jydz = this.fpSpread1.ActiveSheet.Cells[4, 1].Text.ToString();
                    item.gdqm = this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 4, 1].Text.ToString();
                    item.lxr = this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 4, 3].Text.ToString();
                    item.lxdh = this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 4, 5].Text.ToString();
                    item.swsqz = this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 3, 1].Text.ToString();
                    item.tbrq = this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 3, 3].Text.ToString();
                    item.qtryqz = this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 1].Text.ToString();
                    lst_zb.Add(item);
                    SW_SX_SWSWS_DJ_MX smx = new SW_SX_SWSWS_DJ_MX();
                    // Builds one partner record per row of the range validated above, in sheet
                    // order, with columns 0 to 5 mapped to the six fields.
                    for (int partnerRow = 7; partnerRow <= (this.cj_count1 - 1); partnerRow++)
                    {
                        smx = new SW_SX_SWSWS_DJ_MX();
                        smx.xm = this.fpSpread1.ActiveSheet.Cells[partnerRow, 0].Text;
                        smx.sfzhm = this.fpSpread1.ActiveSheet.Cells[partnerRow, 1].Text;
                        smx.zyzgzs = this.fpSpread1.ActiveSheet.Cells[partnerRow, 2].Text;
                        smx.zyzgzssj = this.fpSpread1.ActiveSheet.Cells[partnerRow, 3].Text;
                        smx.zyzbh = this.fpSpread1.ActiveSheet.Cells[partnerRow, 4].Text;
                        smx.hybh = this.fpSpread1.ActiveSheet.Cells[partnerRow, 5].Text;
                        lst_mx.Add(smx);
                    }
                    SW_SX_SWSWS_DJ_MX1 xmx = new SW_SX_SWSWS_DJ_MX1();
                    this.location1();
                    // Builds one staff record per row of the validated staff range, using the same
                    // column mapping as the partner records.
                    for (int staffRow = this.cj_count1 + 2; staffRow <= (activeSheet.RowCount - 6); staffRow++)
                    {
                        xmx = new SW_SX_SWSWS_DJ_MX1();
                        xmx.xm = this.fpSpread1.ActiveSheet.Cells[staffRow, 0].Text;
                        xmx.sfzhm = this.fpSpread1.ActiveSheet.Cells[staffRow, 1].Text;
                        xmx.zyzgzs = this.fpSpread1.ActiveSheet.Cells[staffRow, 2].Text;
                        xmx.zyzgzssj = this.fpSpread1.ActiveSheet.Cells[staffRow, 3].Text;
                        xmx.zyzbh = this.fpSpread1.ActiveSheet.Cells[staffRow, 4].Text;
                        xmx.hybh = this.fpSpread1.ActiveSheet.Cells[staffRow, 5].Text;
                        lst_mx1.Add(xmx);
                    }
                    // The detail form is shown modally with the three record lists, the attachment
                    // XML and the upload flag; this handler does nothing further after it closes.
                    new SwsDeclarationDetailForm { HeaderRecords = lst_zb, PartnerRecords = lst_mx, StaffRecords = lst_mx1, ls_xml = this.ls_xml, UploadFlag = this.isUploadedFlag }.ShowDialog();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes the active row only when the sheet has more than 16 rows. The active row must
        /// lie in the partner range (row 7 to cj_count1 - 1) or the staff range (cj_count1 + 2 to
        /// RowCount - 6), and that section must span at least two rows, so each section always
        /// keeps one row. Example: with cj_count 5 and cj_count1 9, the partner span is rows 7 to
        /// 8. Since 8 - 7 = 1 &gt; 0, a row is removed; afterwards the span is a single row and
        /// further deletes are refused.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            int firstRow = 0;
            int lastRow = 0;
            if (this.fpSpread1.ActiveSheet.RowCount > 0x10)
            {
                this.location();
                this.location1();
                firstRow = this.cj_count + 2;
                lastRow = this.cj_count1 - 1;
                this.fpSpread1.StopCellEditing();
                SheetView activeSheet = this.fpSpread1.ActiveSheet;
                // The active-row test uses the fixed row 7, while the span size uses cj_count + 2
                // from the header search.
                if ((activeSheet.ActiveCell.Row.Index >= 7) && (activeSheet.ActiveCell.Row.Index <= (this.cj_count1 - 1)))
                {
                    if ((lastRow - firstRow) > 0)
                    {
                        activeSheet.RemoveRows(activeSheet.ActiveCell.Row.Index, 1);
                    }
                    else
                    {
                        MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
                    }
                }
                else if ((activeSheet.ActiveCell.Row.Index >= (this.cj_count1 + 2)) && (activeSheet.ActiveCell.Row.Index <= (activeSheet.RowCount - 6)))
                {
                    // For the staff section, the bounds are recomputed from cj_count1 and the
                    // current RowCount before the two-row rule is applied.
                    firstRow = this.cj_count1 + 2;
                    lastRow = activeSheet.RowCount - 6;
                    if ((lastRow - firstRow) > 0)
                    {
                        activeSheet.RemoveRows(activeSheet.ActiveCell.Row.Index, 1);
                    }
                    else
                    {
                        MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
                    }
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
                }
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
            }
        }
    }
}
