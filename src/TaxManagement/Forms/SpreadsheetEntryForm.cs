/*
 * Collects a tax refund application in two spreadsheets and submits it: one sheet holds applicant
 * details plus a variable number of tax payment rows, the other lists supporting attachments. When
 * the form is shown it loads both sheet layouts from XML templates, pre-fills the company fields
 * and runs Daiban_Check, which disables editing if a pending request for matter code 0107 already
 * exists. Row add and delete actions keep the detail block contiguous and reapply the SUM formulas
 * through Cumulative. Attachment buttons upload files by FTP and keep a local copy. Saving
 * validates everything, writes the attachment list into SxParm, fills the two public lists through
 * Get_Loading and hands them to the detail dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.Common.Model;
using System.IO;
using System.Xml;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class SpreadsheetEntryForm : Form
    {
        /// <summary>
        /// Main sheet layout: rows 0-4 are header rows, detail rows run from 5 through RowCount-5,
        /// and the last four rows are footers (column 6 sum, total amount, remark, handler and
        /// date).
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.ToolStripButton tsb_Addline;
        private System.Windows.Forms.ToolStripButton tsb_Deleteline;
        private System.Windows.Forms.ToolStripButton tsbSave;
        /// <summary>
        /// Attachment sheet: data rows start at row 2, column 1's Tag holds the document code,
        /// column 6 marks required rows, column 7 holds upload status (Tag is the uploaded file
        /// name), column 8 is the upload button and column 9 is the local path.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread2;
        private System.ComponentModel.IContainer components = null;

       /// <summary>
       /// Filled by Get_Loading with exactly one header record, then passed by reference to
       /// frmSX_RKJMTDS_MX.
       /// </summary>
       public List<SW_SX_RKJMTDS> lst_rkjmtds = new List<SW_SX_RKJMTDS>();
       /// <summary>
       /// Filled by Get_Loading with one entry per detail row of fpSpread1.
       /// </summary>
       public List<SW_SX_RKJMTDS_MX> lst_rkjmtds_mx = new List<SW_SX_RKJMTDS_MX>();

        public SpreadsheetEntryForm()
        {
            InitializeComponent();
        }

        #region 初始化窗口
        /// <summary>
        /// Opens the wait form here; each return path of Daiban_Check closes it again unless the
        /// web request throws.
        /// </summary>
        private void frmSX_CKZHB_Shown(object sender, EventArgs e)
        {
            try
            {
                WaitFormService.CreateWaitForm();
            }
            catch
            {
                WaitFormService.CloseWaitForm();
            }

            // Both templates come from the same folder under the application directory, and
            // opening them replaces any layout the designer set.
            string path = System.IO.Path.Combine(Application.StartupPath+"\\TaxManagement\\BBBY\\RKJMTDS", "SSSX_RKJMTDS.xml");
            string path1 = System.IO.Path.Combine(Application.StartupPath+"\\TaxManagement\\BBBY\\RKJMTDS", "SSSX_RKJMTDS_FLZL.xml");
            fpSpread1.Open(path);
            fpSpread2.Open(path1);
            Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
            // Row 3 carries the taxpayer ID in column 4 and the taxpayer name in column 1.
            fpSpread1.ActiveSheet.Cells[3, 4].Text = sys_Comp.NSRSBH;
            fpSpread1.ActiveSheet.Cells[3, 1].Text = sys_Comp.NSRMC;

            // The footer date goes in column 5 of the last row, next to the handler name that the
            // save step reads from column 3.
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 5].Text = DateTime.Now.ToString("yyyy-MM-dd");
            
          // If a pending request is found, Daiban_Check has already disabled the add, delete and
          // save buttons, so the form stays read-only.
          if(!Daiban_Check())
            {
                return;
            }
        }

        private void frmSX_CKZHB_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region 新加数据行
        private void tsb_Addline_Click(object sender, EventArgs e)
        {
            Add_Lin();
        }
        /// <summary>
        /// Adds a blank detail row at the end of the detail block. Example with RowCount 10 (one
        /// detail row at 5): the new row is inserted at 5, the old row moves to 6 and is copied
        /// back into 5, then row 6 (now RowCount-5) is cleared. Existing data keeps its order and
        /// the blank row comes last.
        /// </summary>
        private void Add_Lin()
        {
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            sheetView.AddRows(sheetView.RowCount - 5, 1);
            // Copies the shifted last detail row into the inserted row so the new row has the same
            // cell setup. The copy must happen before the clearing loop below.
            sheetView.CopyRange(sheetView.RowCount - 5, 0, sheetView.RowCount - 6, 0, 1, sheetView.ColumnCount, false);
            for (int i = 0; i < sheetView.ColumnCount; i++)
            {
                // Tag is cleared too, because Get_Loading reads the codes from the Tag of columns
                // 0 and 2.
                sheetView.Cells[sheetView.RowCount - 5, i].Text = "";
                sheetView.Cells[sheetView.RowCount - 5, i].Tag = "";
            }
            // Sets the height of every detail row, including the new one, to 30.
            for (int i = 5; i <= sheetView.RowCount - 5; i++)
            {
                sheetView.Cells[i, 0].Row.Height = 30;
            }
            // The footer formulas have fixed ranges, so they must be rebuilt after every row count
            // change.
            Cumulative();
        }

        private void tsb_Deleteline_Click(object sender, EventArgs e)
        {
            SheetView sheetView = this.fpSpread1.Sheets[0];
            // Allows deletion only for rows from 5 up to, but not including, RowCount-5. The last
            // detail row can never be removed, so at least one detail row always remains for
            // Add_Lin to copy from.
            if (sheetView.RowCount > 5 && sheetView.ActiveCell.Row.Index < sheetView.RowCount - 5 && sheetView.ActiveCell.Row.Index >= 5)
            {
                sheetView.RemoveRows(sheetView.ActiveCell.Row.Index, 1);
                Cumulative();
            }
            else
            {
                MessageEx.ShowInfoMsg("系统提示：\r\n\r\n非法操作,已超出删除范围！");
                return;
            }
        }
        #endregion

        #region 单击事件
        /// <summary>
        /// Handles clicks only inside the detail block (rows 5 to RowCount-5). Column 0 picks the
        /// tax item and column 2 picks the item under it.
        /// </summary>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            if (e.Row >= 5 && e.Row <= this.fpSpread1.ActiveSheet.RowCount - 5)
            {
                if (e.Column == 0)
                {
                    
                    frmTS_SX_ComLst_SZ frmTS_SX_ComLst_SZ = new frmTS_SX_ComLst_SZ("zsxm");

                    if (frmTS_SX_ComLst_SZ.ShowDialog() == DialogResult.OK)
                    {
                        // The picker returns a code and a name. The name is shown as cell text and
                        // the code is stored in Tag for Get_Loading.
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 0].Text = frmTS_SX_ComLst_SZ.CodeName.Name.ToString().Trim();
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 0].Tag = frmTS_SX_ComLst_SZ.CodeName.Code.ToString().Trim();

                        // Column 2 depends on the column 0 choice, so it is cleared whenever
                        // column 0 is picked again.
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 2].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 2].Tag = "";
                    }
                    else
                    {
                        // Cancelling the picker clears both the item and the item under it rather
                        // than keeping the old values.
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 0].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 0].Tag = "";

                        this.fpSpread1.ActiveSheet.Cells[e.Row, 2].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 2].Tag = "";
                    }
                }
                if (e.Column == 2)
                {
                    if (fpSpread1.ActiveSheet.Cells[e.Row, 0].Text == "")
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n请先选择征收项目！");
                        return;
                    }
                    else
                    {
                        // The item list is filtered by the tax item code stored in column 0's Tag.
                        frmTS_SX_ComLst_SZ frmTS_SX_ComLst_SZ = new frmTS_SX_ComLst_SZ("ZSPM_New", fpSpread1.ActiveSheet.Cells[e.Row, 0].Tag.ToString());

                        if (frmTS_SX_ComLst_SZ.ShowDialog() == DialogResult.OK)
                        {
                            this.fpSpread1.ActiveSheet.Cells[e.Row, 2].Text = frmTS_SX_ComLst_SZ.CodeName.Name.ToString().Trim();
                            this.fpSpread1.ActiveSheet.Cells[e.Row, 2].Tag = frmTS_SX_ComLst_SZ.CodeName.Code.ToString().Trim();

                        }
                        else
                        {
                            this.fpSpread1.ActiveSheet.Cells[e.Row, 2].Text = "";
                            this.fpSpread1.ActiveSheet.Cells[e.Row, 2].Tag = "";
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// 上传附件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread2_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Reacts only to the column 8 button on attachment data rows.
            if (e.Column == 8 && e.Row >= 2)
            {
                // The "N" format gives 32 hex digits without hyphens. This becomes the stored file
                // name, so uploads of files with the same name do not collide.
                string uuid = Guid.NewGuid().ToString("N");
                OpenFileDialog dlg = new OpenFileDialog();
                string filepath = "";
                dlg.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip"; //设置打开文件的类型 
                int lastDot = 0;
                string fileSuffix = string.Empty;
                string upfilename = string.Empty;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    filepath = dlg.FileName;
                }
                else
                {
                    // Cancelling the dialog resets the row to not uploaded and clears the local
                    // path, even if a file was uploaded before.
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = "";
                    return;
                }
                lastDot = dlg.FileName.LastIndexOf('.');
                // Keeps the extension from the last dot onward, so "scan.v2.jpg" gives ".jpg" and
                // the upload name becomes the GUID followed by ".jpg".
                fileSuffix = dlg.FileName.Substring(lastDot);
                string Newfilename = uuid + fileSuffix;
                FileInfo fi = new FileInfo(filepath);
                bool up = FtpUpload.UploadFileByBW(dlg.FileName, Newfilename);
                if (up)
                {
                    //上传成功
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "已上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(255, 0, 0);
                    // The upload name stored here is what tsbSave_Click writes into the attachment
                    // XML and into SxParm.wjbh.
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Tag = Newfilename;
                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = filepath;
                    if (!System.IO.Directory.Exists(Application.StartupPath + "\\\\flzl_temp"))
                    {
                        System.IO.Directory.CreateDirectory(Application.StartupPath + "\\\\flzl_temp");
                    }
                    string SourceFile = dlg.FileName;
                    string destFile = Application.StartupPath + "\\\\flzl_temp\\\\" + Newfilename;
                    Boolean issign = true;
                    // The third argument is true, so an existing file of the same name in
                    // flzl_temp is overwritten.
                    File.Copy(SourceFile, destFile, issign);
                    MessageEx.ShowOkMsg("系统提示：\r\n\r\n上传成功");

                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n上传失败");
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                }
            }
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        private void Get_Loading()
        {
           
            // Both lists are emptied first, so repeated saves rebuild them from the current sheet
            // instead of appending.
            if (lst_rkjmtds != null)
            { lst_rkjmtds.Clear(); }
            if (lst_rkjmtds_mx != null)
            { lst_rkjmtds_mx.Clear(); }
            SheetView sheetView = this.fpSpread1.ActiveSheet;
            Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
            SW_SX_RKJMTDS sW_SX_RKJMTDS = new SW_SX_RKJMTDS();
         
            sW_SX_RKJMTDS = new SW_SX_RKJMTDS
            {
                nsrmc = sys_Comp.NSRMC,
                nsrsbh = sys_Comp.NSRSBH,
            };
            lst_rkjmtds.Add(sW_SX_RKJMTDS);
            lst_rkjmtds[0].sqrmc = sheetView.Cells[1, 1].Text.Trim();
            lst_rkjmtds[0].sqrlx = sheetView.Cells[1, 4].Text.Trim();
            lst_rkjmtds[0].lxrxm = sheetView.Cells[2, 1].Text.Trim();
            lst_rkjmtds[0].lxdh = sheetView.Cells[2, 4].Text.Trim();
            // The footer cells are read relative to RowCount: the total from RowCount-3, the
            // handler from RowCount-1 and the remark from RowCount-2. These positions stay correct
            // after rows are added or removed.
            lst_rkjmtds[0].sqjehj = sheetView.Cells[sheetView.RowCount - 3, 2].Text;
            lst_rkjmtds[0].jbr = sheetView.Cells[sheetView.RowCount - 1, 3].Text;
            lst_rkjmtds[0].bz = sheetView.Cells[sheetView.RowCount - 2, 2].Text;
            // Creates one detail record per row from 5 to RowCount-5, the same range that Add_Lin,
            // the delete check and the save validation use.
            for (int i = 5; i <= sheetView.RowCount - 5; i++)
            {
                SW_SX_RKJMTDS_MX sW_SX_RKJMTDS_MX = new SW_SX_RKJMTDS_MX { };

                sW_SX_RKJMTDS_MX = new SW_SX_RKJMTDS_MX
                {
                    zsxm = sheetView.Cells[i, 0].Tag.ToString(),
                    zsxm_mc = sheetView.Cells[i, 0].Text,
                    zspm = sheetView.Cells[i, 2].Tag.ToString(),
                    zspm_mc = sheetView.Cells[i, 2].Text,
                    sksssqq = sheetView.Cells[i, 3].Text,
                    sksssqz = sheetView.Cells[i, 4].Text,
                    sphm = sheetView.Cells[i, 5].Text,
                    sjje = sheetView.Cells[i, 6].Text,
                };
                lst_rkjmtds_mx.Add(sW_SX_RKJMTDS_MX);
            }
           
        }


        private void tsbSave_Click(object sender, EventArgs e)
        {
            FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.ActiveSheet;
            // Repeats the pending-request check at save time, so a request created after the form
            // opened still blocks submission.
            if(!Daiban_Check())
            {
                return;
            }
            if (fpSpread1.ActiveSheet.Cells[1, 1].Text == String.Empty || fpSpread1.ActiveSheet.Cells[1, 1].Text == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n申请人名称为空，请输入！");
                return;
            }
            if (fpSpread1.ActiveSheet.Cells[1, 4].Text == String.Empty || fpSpread1.ActiveSheet.Cells[1, 4].Text == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n纳税人类型为空，请选择！");
                return;
            }
            if (fpSpread1.ActiveSheet.Cells[2, 1].Text == String.Empty || fpSpread1.ActiveSheet.Cells[2, 1].Text == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n联系人姓名为空，请输入！");
                return;
            }
            if (fpSpread1.ActiveSheet.Cells[2, 4].Text == String.Empty || fpSpread1.ActiveSheet.Cells[2, 4].Text == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n联系电话为空，请输入！");
                return;
            }
            if (fpSpread1.ActiveSheet.Cells[activeSheet.RowCount - 1, 3].Text == String.Empty || fpSpread1.ActiveSheet.Cells[activeSheet.RowCount - 1, 3].Text == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n经办人为空，请输入！");
                return;
            }
            // Every detail row must have all of columns 0 and 2 through 6 filled. Column 1 is not
            // checked. The message shows i+1, so row index 5 is reported as row 6.
            for (int i = 5; i <= fpSpread1.ActiveSheet.RowCount - 5; i++)
            {
                if (fpSpread1.ActiveSheet.Cells[i, 0].Text == String.Empty || fpSpread1.ActiveSheet.Cells[i, 0].Text == "")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行税种为空，请选择！");
                    return;
                }
                if (fpSpread1.ActiveSheet.Cells[i, 2].Text == String.Empty || fpSpread1.ActiveSheet.Cells[i, 2].Text == "")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行品目名称为空，请选择！");
                    return;
                }
                if (fpSpread1.ActiveSheet.Cells[i, 3].Text == String.Empty || fpSpread1.ActiveSheet.Cells[i, 3].Text == "")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行税款所属时期起为空，请输入！");
                    return;
                }
                if (fpSpread1.ActiveSheet.Cells[i, 4].Text == String.Empty || fpSpread1.ActiveSheet.Cells[i, 4].Text == "")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行税款所属时期止为空，请输入！");
                    return;
                }
                if (fpSpread1.ActiveSheet.Cells[i, 5].Text == String.Empty || fpSpread1.ActiveSheet.Cells[i, 5].Text == "")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行税票号码为空，请输入！");
                    return;
                }
                if (fpSpread1.ActiveSheet.Cells[i, 6].Text == String.Empty || fpSpread1.ActiveSheet.Cells[i, 6].Text == "")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行实缴金额为空，请输入！");
                    return;
                }
            }
            //附件名称校验
            for (int j = 2; j <= fpSpread2.ActiveSheet.RowCount - 1; j++)
            {

                // Only rows marked as required are checked, and only for the "not uploaded" status
                // text.
                if (fpSpread2.ActiveSheet.Cells[j, 6].Text.ToString() == "必报")
                {
                    if (fpSpread2.ActiveSheet.Cells[j, 7].Text.ToString() == "未上传")
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n请先上传附列资料！");
                        return;
                    }
                }
            }

            //存储附件列表信息
            string wjbh = "";
            XmlDocument xmlDoc = new XmlDocument();
            // FLZL.xml is treated as a template whose wjmxxxGrid node starts with one child row.
            xmlDoc.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\FLZL.xml"));

            XmlNode wjmxGrid = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/wjmxxxGrid");
           
            // Clones the first child once for each attachment row after row 2, giving one grid
            // child per data row. Example: RowCount 5 gives data rows 2-4 and two clones, so three
            // children.
            for (int i = 3; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                wjmxGrid.AppendChild(wjmxGrid.ChildNodes.Item(0).Clone());
            }
            for (int i = 2; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                if (fpSpread2.ActiveSheet.Cells[i, 7].Text == "已上传")
                {
                    // Despite the variable name, this is the GUID-based upload name from the Tag,
                    // not a local path.
                    string filepath = fpSpread2.ActiveSheet.Cells[i, 7].Tag.ToString();

                    // Child i-2 matches sheet row i. Rows that were not uploaded keep the cloned
                    // template values.
                    wjmxGrid.ChildNodes[i - 2].ChildNodes.Item(0).InnerText = fpSpread2.ActiveSheet.Cells[i, 1].Tag.ToString();
                    wjmxGrid.ChildNodes[i - 2].ChildNodes.Item(1).InnerText = "1";
                    wjmxGrid.ChildNodes[i - 2].ChildNodes.Item(2).InnerText = filepath;
                    wjbh = wjbh + filepath + ",";
                }
            }
            SxParm.wjmx = wjmxGrid.InnerXml;
            // Drops the trailing comma, so "a.jpg,b.zip," becomes "a.jpg,b.zip". An empty string
            // stays empty.
            SxParm.wjbh = wjbh.EndsWith(",") ? wjbh.Substring(0, wjbh.Length - 1) : wjbh;
            this.Get_Loading();
            // The dialog gets the same list instances that Get_Loading just filled.
            frmSX_RKJMTDS_MX frmSX_RKJMTDS_ST = new frmSX_RKJMTDS_MX()
            {
                lst_rkjmtds = lst_rkjmtds,
                lst_rkjmtds_mx = lst_rkjmtds_mx
            };
            frmSX_RKJMTDS_ST.ShowDialog();

        }

        private void Cumulative()
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            // Column G is index 6. The 1-based last detail row is RowCount-4, so with RowCount 12
            // (detail rows 5-7) the formula is SUM(G6:G8). The same total is written to the footer
            // sum and to the amount cell at RowCount-3, column 2.
            sheetView.Cells[sheetView.RowCount - 4, 6].Formula = "SUM(G6:G" + (sheetView.RowCount - 4).ToString() + ")";
            sheetView.Cells[sheetView.RowCount - 3, 2].Formula = "SUM(G6:G" + (sheetView.RowCount - 4).ToString() + ")";
        }

        #region 待办检查
        /// <summary>
        /// Returns false and disables the add, delete and save buttons when the service reports a
        /// pending 0107 request. It returns true when there is none, and also when the request
        /// comes back with Flag false, so a failed query does not block entry.
        /// </summary>
        public bool Daiban_Check()
        {

            SxParm.GetTranSeq("0107");
            Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
            StringBuilder sbsql = new StringBuilder();
            sbsql.Append("select tjsj,swsxmc,ztmc from( ");
            sbsql.Append("select t.tjsj,a.swsxmc,b.ztmc from sw_sx_bsy t,dm_dzswj_swsx a,dm_dzswj_zt b where t.swsxdm = a.swsxdm and t.clzt = b.ztdm ");
            // Single quotes in the registration number are doubled before they go into the SQL
            // literal. The query excludes status codes 08-11, sorts by submission time descending
            // and keeps only the first row, so at most the latest matching request comes back.
            sbsql.Append("and t.djxh=' "+(sys_Comp.FxDjxh ?? "").Replace("'", "''")+"' and t.swsxdm = '0107' and t.clzt not in('08','09','10','11') order by tjsj desc ) x where rownum = 1");

           
            // The SQL text is compressed with SB_CompressStr before it is sent through the SOAP
            // client.
            SxResult sxResult = new SxSoapClient().Submit_Request("SJJZ.TY.SDSXWCQKCX.Commom", SB_CompressStr.Compress(sbsql.ToString()));
            if (sxResult.Flag)
            {
                XmlDocument xd = new XmlDocument();
                xd.XmlResolver = null;
                xd.LoadXml(sxResult.Value);
                XmlDocument xd_Message = new XmlDocument()
                {
                    XmlResolver = null,
                    InnerXml = xd.InnerXml
                };
                XmlNode Message = SBBW_XmlOpr.GetNodeByPath(xd_Message, "tiripPackage/returnState/returnMessage");

                XmlElement rootElement = xd.DocumentElement;
                XmlNodeList nodeList_sxwcqkGridlb = rootElement.GetElementsByTagName("sxwcqkGridlb");
                // Any sxwcqkGridlb element counts as a pending request.
                if (nodeList_sxwcqkGridlb.Count > 0)
                {
                    string s_tjsj = "";
                    string s_swsxmc = "";
                    string s_ztmc = "";
                    // If several elements come back, the values from the last one are shown.
                    foreach (XmlNode node_1 in nodeList_sxwcqkGridlb)
                    {
                        XmlNodeList nodeList_Fsscdm = ((XmlElement)node_1).GetElementsByTagName("tjsj");
                        XmlNodeList nodeList_Fsscdm_1 = ((XmlElement)node_1).GetElementsByTagName("swsxmc");
                        XmlNodeList nodeList_Fsscdm_2 = ((XmlElement)node_1).GetElementsByTagName("ztmc");
                        // A missing child element makes the indexer return null, so InnerText
                        // throws. The catch turns that into an empty string in the message.
                        try
                        {
                            s_tjsj = nodeList_Fsscdm[0].InnerText;
                        }
                        catch
                        {
                            s_tjsj = "";
                        }
                        try
                        {
                            s_swsxmc = nodeList_Fsscdm_1[0].InnerText;
                        }
                        catch
                        {
                            s_swsxmc = "";
                        }
                        try
                        {
                            s_ztmc = nodeList_Fsscdm_2[0].InnerText;
                        }
                        catch
                        {
                            s_ztmc = "";
                        }
                    }
                    // The wait form is closed before the warning box so the box is not hidden
                    // behind it.
                    WaitFormService.CloseWaitForm();
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n您在" + s_tjsj + "已存在【" + s_swsxmc + "】待办信息,当前状态【" + s_ztmc + "】");
                    tsb_Addline.Enabled = false;
                    tsb_Deleteline.Enabled = false;
                    tsbSave.Enabled = false;
                    return false;
                }
                else
                {
                    WaitFormService.CloseWaitForm();
                    return true;
                }
            }
            else
            {
                WaitFormService.CloseWaitForm();
                return true;
            }

        }
        #endregion
    }
}
