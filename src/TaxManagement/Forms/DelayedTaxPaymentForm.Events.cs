/*
 * Event handlers for the delayed tax payment form, working across two spreadsheets. fpSpread2
 * lists attachment rows: its button column uploads a file and records the stored name and status,
 * and the confirm handler reads those cells back. The confirm handler runs in order:
 * required-attachment checks, the pending-matter lookup in Dbsx, building the attachment XML into
 * ClassLib.SxParm, then checks on the fpSpread1 footer and the checked detail rows. It then packs
 * header and detail rows into YQJNSK records for PrepaidTaxDetailForm. Edits and row deletion
 * recompute the deferred-amount total in the footer.
 */
#region using
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.IO;
using System.Web;
using System.Xml;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Chart;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using System.Drawing.Drawing2D;
using Spire.Xls;
#endregion
namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class DelayedTaxPaymentForm : Form
    {
        #region 文件上传
        /// <summary>
        /// Confirm handler. On fpSpread1, header fields sit in rows 2 to 11, detail rows run from
        /// 14 to RowCount - 6, and footer fields use the last five rows. Any failed check shows a
        /// warning and returns before anything is built or shown.
        /// </summary>
        private void tsbJC_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited so the Text values read below hold what the user just
            // typed.
            fpSpread1.StopCellEditing();
            #region 确认验证
            DateTime data1 = DateTime.Now;
            DateTime data3 = DateTime.Now;
            DateTime data4 = DateTime.Now;
            string wjxmdm = "";
            int cs = 0;
            // Rows 2 to 9 of fpSpread2 are required attachments and are checked top-down, so only
            // the first missing one is reported; later rows are optional.
            if (fpSpread2.ActiveSheet.Cells[2, 7].Text == "未上传")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n附列资料【延期缴纳税款申请审批表、税务行政许可申请表】必报项没有上传，请上传后再点击确认按钮！");
                return;
            } 
            else if (fpSpread2.ActiveSheet.Cells[3, 7].Text == "未上传")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n附列资料【税务行政许可申请表】必报项没有上传，请上传后再点击确认按钮！");
                return;
            }
            else if (fpSpread2.ActiveSheet.Cells[4, 7].Text == "未上传")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n附列资料【申请延期缴纳税款报告】必报项没有上传，请上传后再点击确认按钮！");
                return;
            }
            else if (fpSpread2.ActiveSheet.Cells[5, 7].Text == "未上传")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n附列资料【申请延期缴纳税款之日前一周内的所有银行存款对账单原件】必报项没有上传，请上传后再点击确认按钮！");
                return;
            }
            else if (fpSpread2.ActiveSheet.Cells[6, 7].Text == "未上传")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n附列资料必【资产负债表】必报项没有上传，请上传后再点击确认按钮！");
                return;
            }
            else if (fpSpread2.ActiveSheet.Cells[7, 7].Text == "未上传")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n附列资料【企业银行存款明细账、现金日记账等反映当期货币资金余额情况的账页复印件】必报项没有上传，请上传后再点击确认按钮！");
                return;
            }
            else if (fpSpread2.ActiveSheet.Cells[8, 7].Text == "未上传")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n附列资料必【上期已付社会保险费收据复印件或劳动部门提供的社会保险费应缴数额证明】必报项没有上传，请上传后再点击确认按钮！");
                return;
            }
            else if (fpSpread2.ActiveSheet.Cells[9, 7].Text == "未上传")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n附列资料【应付职工工资和社会保险费等资金支出预算说明】必报项没有上传，请上传后再点击确认按钮！");
                return;
            }


            #endregion
            #region 待办事项验证
            try
            {
                // Dbsx returns "1" when a matching pending matter exists and has already shown the
                // warning itself.
                if (Dbsx() == "1")
                {
                    return;
                }
            }
            catch
            {
            }
            #endregion


            #region 文件上传
            string sst = "";
            XmlDocument xDoc_WJMX = new XmlDocument();
            // The template is reloaded on every click, so nodes cloned by an earlier click do not
            // carry over.
            xDoc_WJMX.Load(Path.Combine(Application.StartupPath, "TaxManagement\\SBMB\\FLZL.xml"));
            XmlNode xDoc_WJMX_Grid = SBBW_XmlOpr.GetNodeByPath(xDoc_WJMX, "taxML/wjmxxxGrid");
            // The template's first child serves the first uploaded row. One clone is added for
            // each uploaded row from row 3 down, and row 2 already had to be uploaded, so there is
            // one node per uploaded row.
            for (int i = 3; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
                {  

                    if (fpSpread2.ActiveSheet.Cells[i, 7].Text == "已上传")
                    {
                        xDoc_WJMX_Grid.AppendChild(xDoc_WJMX_Grid.ChildNodes.Item(0).Clone());
                    }
                }

            // Fills the grid nodes in row order through the counter cs. The row index picks the
            // code: row 2 gives 00170001 and row 14 gives 00170013, so the suffix is i - 1.
            for (int i = 2; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                if (fpSpread2.ActiveSheet.Cells[i,7].Text=="已上传" )
                {
                if (i == 2)
                {
                    sst = "00170001";
                }
                if (i == 3)
                {
                    sst = "00170002";
                }
                if (i == 4)
                {
                    sst = "00170003";
                }
                if (i == 5)
                {
                    sst = "00170004";
                }
                if (i == 6)
                {
                    sst = "00170005";
                }
                if (i == 7)
                {
                    sst = "00170006";
                }
                if (i == 8)
                {
                    sst = "00170007";
                }
                if (i == 9)
                {
                    sst = "00170008";
                }
                if (i == 10)
                {
                    sst = "00170009";
                }
                if (i == 11)
                {
                    sst = "00170010";
                }
                if (i == 12)
                {
                    sst = "00170011";
                }
                if (i == 13)
                {
                    sst = "00170012";
                }
                if (i == 14)
                {
                    sst = "00170013";
                }
              
                
                
                
                
                // Column 10 holds the generated file name written by fpSpread2_ButtonClicked after
                // a successful upload.
                string wjlj = fpSpread2.ActiveSheet.Cells[i, 10].Text;
                // The first three children of each node receive the code, the fixed value "1" and
                // the stored file name, in that order.
                xDoc_WJMX_Grid.ChildNodes[cs].ChildNodes.Item(0).InnerText = sst;
                xDoc_WJMX_Grid.ChildNodes[cs].ChildNodes.Item(1).InnerText = "1";
                xDoc_WJMX_Grid.ChildNodes[cs].ChildNodes.Item(2).InnerText = wjlj;
                cs++;
                wjxmdm = wjxmdm + wjlj + ",";
                // Overwritten on each pass, so after the loop it holds the full grid XML, later
                // passed to PrepaidTaxDetailForm.
                ls_xml = xDoc_WJMX_Grid.InnerXml;
                }
            }
            ClassLib.SxParm.wjmx = xDoc_WJMX_Grid.InnerXml;//上传文件明细

            // Drops the trailing comma left by the loop, for example "a.jpg,b.zip," becomes
            // "a.jpg,b.zip"; an empty string stays empty.
            ClassLib.SxParm.wjbh = wjxmdm.EndsWith(",") ? wjxmdm.Substring(0, wjxmdm.Length - 1) : wjxmdm;
            #endregion

            #region 资产负债表相关信息以及滞纳金
            SheetView theSheetZCFZB = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            // Footer cells are addressed from the bottom of the sheet, so these checks still hit
            // the right rows after detail rows are added or deleted.
            if (theSheetZCFZB.Cells[theSheetZCFZB.RowCount - 5, 1].Text.ToString() == "" || theSheetZCFZB.Cells[theSheetZCFZB.RowCount - 5, 1].Text.ToString() == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n当期货币资金余额不能为空，请重新填写！");
                fpSpread1.ActiveSheet.SetActiveCell(5, 1);
                return;
            }
            if (theSheetZCFZB.Cells[theSheetZCFZB.RowCount - 5, 6].Text.ToString() == "" || theSheetZCFZB.Cells[theSheetZCFZB.RowCount - 5, 6].Text.ToString() == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n当期应付职工工资支出预算不能为空，请重新填写！");
                fpSpread1.ActiveSheet.SetActiveCell(6, 1);
                return;
            }
            if (theSheetZCFZB.Cells[theSheetZCFZB.RowCount - 4, 1].Text.ToString() == "" || theSheetZCFZB.Cells[theSheetZCFZB.RowCount - 4, 1].Text.ToString() == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n当期社会保险费支出预算不能为空，请重新填写！");
                fpSpread1.ActiveSheet.SetActiveCell(6, 6);
                return;
            }
            if (theSheetZCFZB.Cells[theSheetZCFZB.RowCount - 4, 6].Text.ToString() == "" || theSheetZCFZB.Cells[theSheetZCFZB.RowCount - 4, 6].Text.ToString() == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n是否调查不能为空，请重新填写！");
                fpSpread1.ActiveSheet.SetActiveCell(6, 6);
                return;
            }
            if (theSheetZCFZB.Cells[theSheetZCFZB.RowCount - 2, 1].Text.ToString() == "" || theSheetZCFZB.Cells[theSheetZCFZB.RowCount - 2, 1].Text.ToString() == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n申请理由不能为空，请重新填写！");
                fpSpread1.ActiveSheet.SetActiveCell(6, 6);
                return;
            }
            if (theSheetZCFZB.Cells[theSheetZCFZB.RowCount - 1, 1].Text.ToString() == "" || theSheetZCFZB.Cells[theSheetZCFZB.RowCount - 1, 1].Text.ToString() == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n申请人不能为空，请重新填写！");
                fpSpread1.ActiveSheet.SetActiveCell(6, 6);
                return;
            }
            #endregion
            #region 延期申请行信息
            // BusinessMode takes the same cell that is later stored as fddbrxm.
            BusinessMode = theSheetZCFZB.Cells[6, 1].Text.ToString();
            int ls_carry = 0;
            int c1 = 0;
            int c2 = 0;
            // Only rows whose checkbox in column 0 reads "True" are checked. Messages show i - 13,
            // so sheet row 14 appears as row 1.
            for (int i = 14; i <= theSheetZCFZB.RowCount - 6; i++)
            {
                if (fpSpread1.ActiveSheet.Cells[i, 0].Text == "True")
                {
                    if (fpSpread1.ActiveSheet.Cells[i, 9].Text == "" || fpSpread1.ActiveSheet.Cells[i, 9].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n第" + (i - 13).ToString() + "行延期缴纳税额不能为空，请重新填写！");
                        return;
                    }
                    if (ClassLib.TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 9].Text) > ClassLib.TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 8].Text))
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n第" + (i - 13).ToString() + "行延期缴纳税额不能大于应纳税额，请重新填写！");
                        return;
                    }
                    if (fpSpread1.ActiveSheet.Cells[i, 10].Text == "" || fpSpread1.ActiveSheet.Cells[i, 10].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n第" + (i - 13).ToString() + "行延期缴纳税期限不能为空，请重新填写！");
                        fpSpread1.ActiveSheet.SetActiveCell(i, 4);
                        return;
                    }
                    // data1 is the requested date at 23:50, data3 is the payment deadline from
                    // column 7, data2 is that deadline plus three months, dtTime is the requested
                    // date at midnight, and data4 is today with the time cut off. Text that does
                    // not parse as a date makes Convert.ToDateTime throw.
                    data1 = Convert.ToDateTime(fpSpread1.ActiveSheet.Cells[i, 10].Text + " 23:50:00");
                    data3 = Convert.ToDateTime(fpSpread1.ActiveSheet.Cells[i, 7].Text);
                    DateTime data2 = data3.AddMonths(3);
                    DateTime dtTime = Convert.ToDateTime(fpSpread1.ActiveSheet.Cells[i, 10].Text);
                    data4 = Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd"));
                    c1 = data1.Year - data3.Year;
                    c2 = (data1.Year - data3.Year) * 12 + (data1.Month - data3.Month);
                    // The requested date must be strictly later than the deadline.
                    if (!(DateTime.Compare(data1, data3) > 0))//jyqx <= jkqx
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n第" + (i - 13).ToString() + "行延期缴纳期限不能小于等于限缴期限，请重新填写！");
                        return;
                    }
                    // Today later than the deadline blocks the row; applying on the deadline day
                    // itself is allowed.
                    if (DateTime.Compare(data4, data3) > 0)//sysdate > jkqx
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n第" + (i - 13).ToString() + "行当前日期已经超过限缴期限，不能申请延期缴纳税款，请重新填写！");
                        return;
                    }
                    // AddMonths clamps to the month's end: a deadline on the 31st followed three
                    // months later by a 30-day month allows up to the 30th.
                    if (!(DateTime.Compare(dtTime, data2) <= 0))//jyqx <= 3 months
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n第" + (i - 13).ToString() + "行纳税人延期缴纳税款期限不能超过正常缴款期限三个月，请重新填写！");
                        return;
                    }
                    // Counts valid checked rows so the next step can require at least one.
                    ls_carry = ls_carry + 1;
                }
            }
            #endregion
            #region  界面置值
            if (ls_carry == 0)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n请选择申请需要缴纳的征收项目！");
                fpSpread1.ActiveSheet.SetActiveCell(6, 6);
                return;
            }
            List<YQJNSK> lst_sq = new List<YQJNSK>();
            YQJNSK lst = new YQJNSK();

            // One header record from fixed cells plus footer cells counted from the bottom. sfdc
            // takes the cell's Value rather than its Text, so a null Value throws here.
            lst = new YQJNSK { nsrsbh = theSheetZCFZB.Cells[2, 1].Text, nsrmc = theSheetZCFZB.Cells[2, 6].Text, sqsx = theSheetZCFZB.Cells[3, 1].Text, sqrlx = theSheetZCFZB.Cells[3, 6].Text, hzsx = theSheetZCFZB.Cells[4, 1].Text, sqdbh = theSheetZCFZB.Cells[4, 6].Text, fddbrxm = theSheetZCFZB.Cells[6, 1].Text, fddbryddh = theSheetZCFZB.Cells[6, 6].Text, yzbm = theSheetZCFZB.Cells[7, 1].Text,scjydz=theSheetZCFZB.Cells[7,6].Text, dlrxm = theSheetZCFZB.Cells[9, 1].Text, dlrdh = theSheetZCFZB.Cells[9, 6].Text, dlrsfzjlx = theSheetZCFZB.Cells[10, 1].Text, dlrsfzjhm = theSheetZCFZB.Cells[10, 6].Text, dlrzz = theSheetZCFZB.Cells[11, 1].Text, dqhbje = theSheetZCFZB.Cells[theSheetZCFZB.RowCount - 5, 1].Text, dqyfzggzzfys = theSheetZCFZB.Cells[theSheetZCFZB.RowCount - 5, 6].Text, dqshbxfzcys = theSheetZCFZB.Cells[theSheetZCFZB.RowCount - 4, 1].Text, sfdc = theSheetZCFZB.Cells[theSheetZCFZB.RowCount - 4, 6].Value.ToString(), sqly = theSheetZCFZB.Cells[theSheetZCFZB.RowCount - 2, 1].Text, sqr = theSheetZCFZB.Cells[theSheetZCFZB.RowCount - 1, 1].Text, sqrq = theSheetZCFZB.Cells[theSheetZCFZB.RowCount - 1, 6].Text };
            fpSpread1.StopCellEditing();
            lst_sq.Add(lst);

            List<YQJNSK> lst_mx = new List<YQJNSK>();
            YQJNSK mx = new YQJNSK();
            for (int i = 14; i <= theSheetZCFZB.RowCount - 6; i++)
            {
                if (theSheetZCFZB.Cells[i, 0].Text == "True")
                {
                    // Detail record per checked row. The codes come from Tags on columns 0, 3 and
                    // 4, so a row without a Tag throws. yjkqx receives column 0 text, which is
                    // "True" for every row reaching here. Dates are rewritten as yyyy-MM-dd.
                    mx = new YQJNSK { zsuuid = theSheetZCFZB.Cells[i, 0].Tag.ToString(), yjkqx = theSheetZCFZB.Cells[i, 0].Text, xh = theSheetZCFZB.Cells[i, 1].Text, sksx_dm = theSheetZCFZB.Cells[i, 2].Text, zsxm_dm = theSheetZCFZB.Cells[i, 3].Tag.ToString(), zspm_dm = theSheetZCFZB.Cells[i, 4].Tag.ToString(), skssqq = Convert.ToDateTime(theSheetZCFZB.Cells[i, 5].Text).ToString("yyyy-MM-dd"), skssqz = Convert.ToDateTime(theSheetZCFZB.Cells[i, 6].Text).ToString("yyyy-MM-dd"), jkqx = Convert.ToDateTime(theSheetZCFZB.Cells[i, 7].Text).ToString("yyyy-MM-dd"), ynse = theSheetZCFZB.Cells[i, 8].Text, yqjnse = theSheetZCFZB.Cells[i, 9].Text, yqjnqx = Convert.ToDateTime(theSheetZCFZB.Cells[i, 10].Text).ToString("yyyy-MM-dd") };
                    fpSpread1.StopCellEditing();
                    lst_mx.Add(mx);
                }
            }
            #endregion

            // Opened modally, so this handler returns only after the detail form closes.
            PrepaidTaxDetailForm frm = new PrepaidTaxDetailForm() { ApplicationRecords = lst_sq, ServiceRecords = lst_mx, ls_xml = ls_xml };
            frm.ShowDialog();
        }
        #endregion

        /// <summary>
        /// Add-row button: runs the three location helpers, then adds a line through
        /// AddInvoiceLine.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            int a = 0;
            location();
            location2();
            location1();
            // Commits any pending edit before the row is added.
            fpSpread1.StopCellEditing();
            SheetView sheetMain = fpSpread1.ActiveSheet;
        
                AddInvoiceLine();
                a++;
            if (a == 0)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n添加行失败，请点选想要添加行处，再进行添加！");
            }
        }
       

        /// <summary>
        /// Clicking row 10, column 1 (the cell later read as dlrsfzjlx) opens the "sfzjlx" code
        /// picker. The chosen name goes to Text and its code to Tag; cancelling leaves the cell as
        /// it was.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (e.Column == 1 && e.Row == 10)
            {
                frmTS_SX_ComLst frm = new frmTS_SX_ComLst("sfzjlx");
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = frm.CodeName.Name.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = frm.CodeName.Code.ToString();
                }
            }
        }

        /// <summary>
        /// Delete-row button: mirrors the add handler, deleting through DeleteLinePTFPJCCX.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            int a = 0;
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            SheetView sheetMain = fpSpread1.ActiveSheet;

                DeleteLinePTFPJCCX();
                a++;
            if (a  == 0)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n删除行失败，请点选想要删除行处（最后一样不能上出），再进行添加！");
            }
            else
            {
                // Recomputes the total after deletion, using the same rule as
                // fpSpread1_EditChange.
                decimal je = 0.00M;
                for (int i = 14; i <= fpSpread1.ActiveSheet.RowCount - 6; i++)
                {
                    je = je + TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 9].Text);
                }
                // The total lands in row RowCount - 3, column 2, counted from the bottom so it
                // follows the footer.
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 2].Text = je.ToString();
            }
        }
        #region 文件上传
        private void fpSpread2_CellClick(object sender, CellClickEventArgs e)
        {

        }
        /// <summary>
        /// Upload button in column 8 of fpSpread2. The file is sent under a new generated name, and
        /// the row's status, stored name and local path are recorded for the confirm handler.
        /// </summary>
        private void fpSpread2_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
             fpSpread2.StopCellEditing();
            if (e.Column == 8 && (e.Row >= 2 || e.Row <= 11))
            {
                // Format "N" gives 32 hex digits with no hyphens, so each upload gets a distinct
                // stored name.
                string sguid = System.Guid.NewGuid().ToString("N");
                OpenFileDialog OpenFile = new OpenFileDialog();
                string filepath = "";

                OpenFile.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip";
                int a = 0;
                string hzm = string.Empty;
                string fileName = string.Empty;
                if (OpenFile.ShowDialog() == DialogResult.OK)
                {
                    filepath = OpenFile.FileName;
                }
                else
                {
                    // Cancelling the dialog marks the row as not uploaded even if it was uploaded
                    // before, so confirm will then require it again.
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);

                    return;

                }
                // The extension keeps its dot: "scan.jpg" becomes the GUID plus ".jpg". A name
                // with no dot gives -1 here, and Substring then throws.
                a = OpenFile.FileName.LastIndexOf('.');
                hzm = OpenFile.FileName.Substring(a);
                string lsstr = sguid + hzm;
                // Both the FTP upload and the local copy use the same generated name, so column 10
                // identifies both.
                bool fileUploadstatus = FtpUpload.UploadFileByBW(OpenFile.FileName, lsstr);
                if (fileUploadstatus)
                {
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "已上传";
                    // Uploaded rows are shown in red text and rows that are not uploaded in black.
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);

                    fpSpread2.ActiveSheet.Cells[e.Row, 10].Text = lsstr;

                    if (!Directory.Exists(Application.StartupPath + @"\\flzl_temp"))
                    {
                        Directory.CreateDirectory(Application.StartupPath + @"\\flzl_temp");
                    }
                    //填充另存为路径
                    string str1 = OpenFile.FileName;
                    string str2 = Application.StartupPath + @"\\flzl_temp" + @"\\" + lsstr + "";
                    bool b = true;
                    // The third argument allows overwriting a file of the same name in flzl_temp.
                    System.IO.File.Copy(str1, str2, b);

                    //填充文件路径
                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = str1;

                    MessageEx.ShowOkMsg("系统提示：上传成功");
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示：上传失败");
                    // A failed upload resets the status to "未上传", so the required-row checks in
                    // tsbJC_Click will block confirmation.
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);

                }
                fpSpread2.StopCellEditing();
            }
        }

        #endregion


        /// <summary>
        /// Sums column 9, the deferred amount, over detail rows 14 to RowCount - 6 on each edit,
        /// and writes the result to the footer total cell.
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            decimal je = 0.00M;
            for (int i = 14; i <= fpSpread1.ActiveSheet.RowCount - 6; i++)
            {
                je = je + TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 9].Text);
            }
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 2].Text = je.ToString();
        }

        private void frmSX_YQJNSK_Load(object sender, EventArgs e)
        {

        }
        #region 待办事项验证
        /// <summary>
        /// Looks up the taxpayer's newest open record for matter code '0017' and returns "1" if one
        /// exists, otherwise "0". The query orders by tjsj descending and keeps rownum = 1, so at
        /// most one row is expected.
        /// </summary>
        private string Dbsx()
        {
            string sfsz = "";
            //获取纳税人识别号,用户注册登记号，用户代码

            Common.Model.Sys_Comp uLoginName = Common.Model.PublicInfo.Sys_Comp;
            StringBuilder sb = new StringBuilder();
            sb.Append("select tjsj,swsxmc,ztmc from( ");
            sb.Append("select t.tjsj,a.swsxmc,b.ztmc from sw_sx_bsy t,dm_dzswj_swsx a,dm_dzswj_zt b where t.swsxdm = a.swsxdm and t.clzt = b.ztdm ");
            // FxDjxh is concatenated with "" so a null becomes empty, and any single quote is
            // doubled before being placed inside the SQL literal.
            sb.Append("and t.djxh=' " + (uLoginName.FxDjxh + "").Replace("'", "''") + "' and t.swsxdm = '0017' and t.clzt not in('08','09','10','11') order by tjsj desc ) x where rownum = 1");
            // The SQL text is compressed and submitted through the SOAP client under a named
            // request; its result carries a Flag and an XML Value.
            SxResult sResult_info = new SxSoapClient().Submit_Request("SJJZ.TY.SDSXWCQKCX.Commom", SB_CompressStr.Compress(sb.ToString()));
            // When Flag is false, the method falls through and returns "0", so a failed request
            // does not block the caller.
            if (sResult_info.Flag)
            {
                XmlDocument xDoc_QGY_Info = new XmlDocument();
                xDoc_QGY_Info.LoadXml(sResult_info.Value);
                XmlDocument xDoc_T = new XmlDocument();
                xDoc_T.InnerXml = xDoc_QGY_Info.InnerXml;
                XmlNode xNode_QGY_Info = SBBW_XmlOpr.GetNodeByPath(xDoc_T, "tiripPackage/returnState/returnMessage");
                XmlElement xEle_Row2_QGY_Info = xDoc_QGY_Info.DocumentElement;
                XmlNodeList xNodeList_QGY_Info = xEle_Row2_QGY_Info.GetElementsByTagName("sxwcqkGridlb");
                if (xNodeList_QGY_Info.Count > 0)
                {
                    string tjsj = "";  //提交时间
                    string swsxmc = ""; //税务事项名称
                    string ztmc = ""; //状态名称
                    // Each grid element overwrites the three values, so only the last element's
                    // values reach the message; a missing child tag gives an empty string.
                    foreach (XmlNode dls_QGY_Info in xNodeList_QGY_Info)
                    {
                        XmlNodeList xList_OBJECT_Info = ((XmlElement)dls_QGY_Info).GetElementsByTagName("tjsj");
                        XmlNodeList xList_OBJECT_MC = ((XmlElement)dls_QGY_Info).GetElementsByTagName("swsxmc");
                        XmlNodeList xList_ztmc = ((XmlElement)dls_QGY_Info).GetElementsByTagName("ztmc");
                      
                        if (xList_OBJECT_Info[0]!=null)
                        {
                          tjsj = xList_OBJECT_Info[0].InnerText;
                        }
                       
                        else

                            tjsj = "";

                        if (xList_OBJECT_MC[0] != null)
                        {
                            swsxmc = xList_OBJECT_MC[0].InnerText;
                        }
                        else

                            swsxmc = "";
                        if (xList_ztmc[0] != null)
                        {
                            ztmc = xList_ztmc[0].InnerText;
                        }
                        else
                            ztmc = "";
                        

                    }
                    MessageEx.ShowWarnMsg("系统提示：\r\n您在" + tjsj + "已存在【" + swsxmc + "】待办信息,当前状态【" + ztmc + "】");
                    // Closes the shared wait form before returning "1", so the caller can simply
                    // return.
                    Pelbevio.eTax.TaxManagement.ClassLib.WaitFormService.CloseWaitForm();
                    return sfsz = "1";
                }
            }
            return sfsz = "0";
        }
        #endregion

        /// <summary>
        /// Disposes the designer's components container only when called from Dispose(), not from a
        /// finalizer, then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
