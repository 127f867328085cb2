/*
 * Drives the invoice cancellation application screen, built on two FarPoint spreadsheets:
 * fpSpread1 holds the application and fpSpread2 the list of attached documents, both opened from
 * template files when the form is shown. Rows in fpSpread1 are found by marker text rather than
 * fixed indexes: the location methods scan for header cells and cache their row numbers in the
 * cj_count fields, and each add, delete, click and check routine refreshes them before use.
 * Clicking an invoice stock row above the detail header copies it into the detail section below.
 * Uploading an attachment from fpSpread2 records a generated file name in that sheet. The check
 * button asks the remote service whether a cancellation is already pending, validates attachments,
 * header cells and selected detail rows, then builds header, stock and detail lists and hands
 * them, with the attachment XML, to a modal detail form.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Drawing;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.BLL;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;


namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    ///发票缴销申请界面
    /// </summary>
    public partial class TaxInvoiceCancelForm : Form
    {

        public TaxInvoiceCancelForm()
        {
            InitializeComponent();

        }
        //添加行所在位置的变量
        int cj_count = 0;//“发票缴销申请明细”所在位置
        int cj_count1 = 0;//“* 合同开具金额”所在
        int cj_count2 = 0;//“应税劳务”所在的位置
        string initialNotice = "";
        string streetName = "";
        string streetCode = "";
        string townName = "";
        string townCode = "";
        /// <summary>
        /// Set to "Y" when tsbJC_Click finds any attachment row marked uploaded, and passed to the
        /// detail form as ls_sfscbz.
        /// </summary>
        string uploadedFlag = "";//附件标识
        string industryCode = "";//行业代码
        string operationMode = "";//经营方式代码
        /// <summary>
        /// Holds the attachment grid XML as it stood after the last uploaded row that tsbJC_Click
        /// processed, and is passed to the detail form; the value carries over between checks.
        /// </summary>
        string ls_xml = "";//申请要提交的xml
        string ls_ycts="";
        string paymentFlag = "";
        string handlerIdNumber = "";
        string handlerIdType = "";
        string handlerName = "";

        #region 打开页面加载
        /// <summary>
        /// Runs once the form is visible, so the wait dialog can show while the templates load.
        /// Both sheets are opened before the status check, so a taxpayer whose FxNsrztDm is not
        /// "03" still sees the templates but with add, delete and save disabled. An exception only
        /// closes the wait dialog; no message is shown.
        /// </summary>
        private void frmSX_FP_JX_Shown(object sender, EventArgs e)
        {
            try
            {
                WaitFormService.CreateWaitForm();

                Sys_Comp comp = PublicInfo.Sys_Comp;               

                //加载附件资料
                string filepath = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\FP", "SSSX_FPJX.xml");
                // The templates are read from fixed paths under the application folder; later code
                // reads cells of both sheets by fixed row and column numbers, so the layouts must
                // match those indexes.
                fpSpread1.Open(filepath);
                string filepath1 = Path.Combine(Application.StartupPath+"\\TaxManagement\\BBBY\\FP", "SSSX_FPJX_FJZL.xml");
                fpSpread2.Open(filepath1);

                // The wait form is closed before the warning because the early return skips the
                // closing call further down.
                if (comp.FxNsrztDm != "03")
                {
                    WaitFormService.CloseWaitForm();
                    MessageEx.ShowWarnMsg("系统提示：\r\n纳税人状态为非正常或注销户，不能操作！");
                    this.tsbAddLine.Enabled = false;
                    this.tsbDeleteLine.Enabled = false;
                    this.tsbSave.Enabled = false;
                    return;
                }

                InitializeForm();

                WaitFormService.CloseWaitForm();
            }
            catch
            {
                
                WaitFormService.CloseWaitForm();
            }

        }

        /// <summary>
        ///添加行
        /// </summary>
        private void AddDetailLine()//添加行
        {
            SheetView cgridView = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            // Inserting at RowCount - 4 puts the new row above the last four rows. After the
            // insert RowCount has grown by one, so RowCount - 4 names the displaced row and
            // RowCount - 5 the new one: with 20 rows the insert is at 16, the count becomes 21,
            // row 17 holds the old row 16 and row 16 is new.
            cgridView.AddRows(cgridView.RowCount - 4, 1);
            // The copy duplicates the displaced row, formatting included because dataOnly is
            // false, into the new row; the loop then blanks the displaced row except column 5, so
            // the visible result is an empty row below the copy that keeps only column 5.
            cgridView.CopyRange(cgridView.RowCount - 4, 0, cgridView.RowCount - 5, 0, 1, cgridView.ColumnCount, false);
            for (int i = 0; i <= cgridView.ColumnCount - 1; i++)
            {
                if (i != 5)
                {
                    cgridView.Cells[cgridView.RowCount - 4, i].Text = "";
                }
               
            }
            // Heights from row 4 to the second-to-last row are reset to 29, covering both rows
            // just touched.
            for (int i = 4; i <= fpSpread1.ActiveSheet.RowCount - 2; i++)
            {
                
                cgridView.Cells[i, 0].Row.Height = 29;
            }
        }
        #endregion

        /// <summary>
        ///单击时生成表格添加的方法
        /// </summary>
        private void AddDetailLineAt(int  row)//添加行
        {
            SheetView cgridView = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            // Same insert, copy and clear pattern as AddDetailLine, one row from the bottom: with
            // 15 rows the insert is at 14, the old last row moves to 15 and is copied back into
            // 14, then row 15 is blanked except column 5. Callers thus keep the filled last row
            // and get an empty last row to write into.
            cgridView.AddRows(cgridView.RowCount - 1, 1);
            cgridView.CopyRange(cgridView.RowCount - 1, 0, cgridView.RowCount - 2, 0, 1, cgridView.ColumnCount, false);
            for (int i = 0; i <= cgridView.ColumnCount - 1; i++)
            {
                if (i != 5)
                {
                    cgridView.Cells[cgridView.RowCount-1, i].Text = "";
                }
                
            }
            // row is the last index from before the insert, so heights are set on the copied row
            // and on the new last row.
            for (int i = row; i <= fpSpread1.ActiveSheet.RowCount-1; i++)
            {
               
                cgridView.Cells[i, 0].Row.Height = 29;
            }
            
        }

        
        /// <summary>
        ///添加带序号的行
        /// </summary>
        private void AddNumberedDetailLine()//添加行
        {
            //调用定位的语句
            location();
            location1();
            location2();
            // Only cj_count from the marker scans is used here; it must be current because the
            // numbering below starts from it.
            SheetView cgridView = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            // Inserts above the last three rows; afterwards RowCount - 3 is the displaced row and
            // RowCount - 4 the new one, so the copy moves the displaced row's content and format
            // up into the new row.
            cgridView.AddRows((cgridView.RowCount-3), 1);
            //复制上一行的格式到新添加的行
            cgridView.CopyRange(cgridView.RowCount -3, 0, cgridView.RowCount - 4, 0, 1, cgridView.ColumnCount, false);
            // Unlike the other add methods, every column of the displaced row is blanked, column 5
            // included.
            for (int i = 0; i <= cgridView.ColumnCount - 1; i++)
            {
                
                cgridView.Cells[cgridView.RowCount - 3, i].Text = "";
                
            } 
            // Detail rows start two below the marker and are numbered from 1: with cj_count 8, row
            // 10 gets "1", row 11 gets "2", and so on up to the row above the last two.
            for (int i = cj_count + 2; i <= cgridView.RowCount-3; i++)
            {

                cgridView.Cells[i, 0].Row.Height = 29;
                fpSpread1.ActiveSheet.Cells[i, 0].Text = (i-cj_count-1).ToString();
            }                            
        }

        /// <summary>
        ///添加计量单位为“份”的行
        /// </summary>
        private void AddUnitDetailLine()//添加行
        {
            // Only the "* 合同开具金额" marker is needed, because heights are reset from two rows below
            // it.
            location1();
            SheetView cgridView = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            // Inserts before the last row and copies the shifted last row into the new one; the
            // last row is then cleared, column 5 included, and its column 1 set to the unit "份".
            cgridView.AddRows(cgridView.RowCount - 1, 1);
            cgridView.CopyRange(cgridView.RowCount - 1, 0, cgridView.RowCount - 2, 0, 1, cgridView.ColumnCount, false);
            for (int i = 0; i <= cgridView.ColumnCount - 1; i++)
            {
                if (i == 1)
                {
                    cgridView.Cells[cgridView.RowCount - 1, i].Text = "份";
                }
                else
                {
                    cgridView.Cells[cgridView.RowCount - 1, i].Text = "";
                }
            }
            for (int i = cj_count1 + 2; i <= cgridView.RowCount - 1; i++)
            {
                cgridView.Cells[i, 0].Row.Height = 29;
            }
        }

        /// <summary>
        /// 删除行的方法
        /// </summary>
        private void DeleteLinePTFPJCCX()
        {
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            SheetView cgridView = fpSpread1.ActiveSheet;
            // A removal needs more than 13 rows and an active row from 9 to the fourth-from-last
            // row; any other case shows the cannot-delete message and leaves the sheet unchanged.
            // This window is fixed and does not use the marker rows refreshed above.
            if (fpSpread1.ActiveSheet.RowCount > 13)
            {
                if (cgridView.ActiveCell.Row.Index >= 9 && cgridView.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 4)
                {
                    if (cgridView.RowCount > 10 + 1)
                    {
                        cgridView.RemoveRows(cgridView.ActiveCell.Row.Index, 1);
                    }
                    else
                    {
                        MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
                        return;
                    }
                }
                else
                {                   
                    MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
                    return;
                }
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
                return;
            }
        }
        /// <summary>
        ///删除的方法
        /// </summary>
        private void DeleteLinePTFPJCCX1()//删除行
        {
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            SheetView cgridView = fpSpread1.ActiveSheet;
            // The active row must lie in the detail section, from two rows below the "发票缴销申请明细"
            // marker up to but excluding the last three rows; otherwise nothing is removed.
            if (cgridView.ActiveCell.Row.Index >= cj_count + 2 && cgridView.ActiveCell.Row.Index < cgridView.RowCount - 3)
            {
                if (cgridView.RowCount > (cgridView.RowCount - 3)) //判断有几行
                {
                    cgridView.RemoveRows(cgridView.ActiveCell.Row.Index, 1);
                }
                else
                {

                    MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                    return;
                }
                 // After a removal, the remaining detail rows are renumbered from 1 with the same
                 // formula as AddNumberedDetailLine, so the sequence numbers stay contiguous.
                 for (int i = cj_count + 2; i <= cgridView.RowCount-3; i++)
                 {
                     fpSpread1.ActiveSheet.Cells[i, 0].Text = (i - cj_count - 1).ToString();
                                       
                 }
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
            }
        }

        /// <summary>
        ///定位“发票缴销申请明细”所在行
        /// </summary>
        private void location()
        {
            // Stores the first row whose column 0 reads exactly "发票缴销申请明细". If no row matches,
            // cj_count keeps its previous value, which is 0 on a new form, so callers starting at
            // cj_count + 2 would then begin at row 2.
            SheetView cgridView = fpSpread1.ActiveSheet;
            for (int i = 0; i <= cgridView.RowCount - 1; i++)
            {
                if (cgridView.Cells[i, 0].Text == "发票缴销申请明细")
                {
                    cj_count = i;
                    break;
                }
            }
        }
        /// <summary>
        /// Finds the first row whose column 0 reads "* 合同开具金额" and stores it in cj_count1; as in
        /// location, a miss leaves the previous value.
        /// </summary>
        private void location1()
        {
            SheetView cgridView = fpSpread1.ActiveSheet;
            for (int i = 0; i <= cgridView.RowCount - 1; i++)
            {
                if (cgridView.Cells[i, 0].Text == "* 合同开具金额")
                {
                    cj_count1 = i;
                    break;
                }
            }
        }
        /// <summary>
        /// Scans column 1 rather than column 0, for the first "应税劳务" cell, storing its row in
        /// cj_count2; a miss leaves the previous value.
        /// </summary>
        private void location2()
        {
            SheetView cgridView = fpSpread1.ActiveSheet;
            for (int i = 0; i <= cgridView.RowCount - 1; i++)
            {

                if (cgridView.Cells[i, 1].Text == "应税劳务")
                {
                    cj_count2 = i;
                    break;
                }
            }
        }
        #region 校检
        /// <summary>
        /// The steps run in a fixed order, and each failing step warns and returns:
        /// pending-application check, required attachments, header cells, selected detail rows,
        /// then data assembly and the modal detail form.
        /// </summary>
        private void tsbJC_Click(object sender, EventArgs e)
        {
            int j = 0;
            //校验附件
            int count = 0;
            string errorStr = "";
            string str = "";
            Sys_Comp comp = PublicInfo.Sys_Comp;
            SheetView Sheet1 = fpSpread1.ActiveSheet; 

            try
            {
                // A "1" means a cancellation is already pending; editing is disabled and nothing
                // else runs. Any exception from the check is caught and ignored, and validation
                // then continues as if nothing were pending.
                if (CheckPendingApplication() == "1")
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
           
            string strWJMXDM = "";            
            
            //添加已上传的行
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            // The attachment grid starts from the FLZL.xml template. Its first child is cloned
            // once for each uploaded fpSpread2 row from row 3 on, so that attachment row i can
            // later be written into child i - 2.
            xmldoc.Load(Path.Combine(Application.StartupPath, "TaxManagement\\SBMB\\FLZL.xml"));
            XmlNode root = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/wjmxxxGrid");
            for (int j1 = 3; j1 <= fpSpread2.ActiveSheet.RowCount - 1; j1++)
            {
                if (fpSpread2.ActiveSheet.Cells[j1, 7].Text == "已上传")
                {
                    root.AppendChild(root.ChildNodes.Item(0).Clone());
                }
            }

            //校验必报附列资料是否已上传
            for (int j2 = 2; j2 <= fpSpread2.ActiveSheet.RowCount - 1; j2++)
            {
                // Attachment rows start at row 2. A row marked required in column 6 and still
                // "未上传" in column 7 stops the check, and the warning quotes its column 0 value as
                // the row number.
                if (fpSpread2.ActiveSheet.Cells[j2, 7].Text == "未上传" && fpSpread2.ActiveSheet.Cells[j2, 6].Text == "必报")
                {
                    str = fpSpread2.ActiveSheet.Cells[j2, 0].Text;
                    MessageEx.ShowWarnMsg("系统提示：\r\n 第" + str + "行报送要求为必报附列资料必报项没有上传，请上传后再点击确认按钮！");
                    return;
                }
            }

            //已上传的行赋值
            for (int i = 2; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                if (fpSpread2.ActiveSheet.Cells[i, 7].Text == "已上传")
                {
                    uploadedFlag = "Y";
                    // The attachment type code depends only on the row position: rows 2, 3 and 4
                    // each map to a fixed code.
                    if (i == 2)
                    {
                        strWJMXDM = "00220001";
                    }
                    else if (i == 3)
                    {
                        strWJMXDM = "00220002";
                    }
                    else if (i == 4)
                    {
                        strWJMXDM = "00220003";
                    }

                    // Column 10 holds the generated file name that fpSpread2_ButtonClicked writes
                    // after a successful upload.
                    string wjbh = fpSpread2.ActiveSheet.Cells[i, 10].Text;

                    // Child i - 2 gets the code, a fixed "1" and the file name in its first three
                    // children; ls_xml is overwritten on each uploaded row, so it ends with the
                    // grid as of the last one.
                    root.ChildNodes[i - 2].ChildNodes.Item(0).InnerText = strWJMXDM;
                    root.ChildNodes[i - 2].ChildNodes.Item(1).InnerText = "1";
                    root.ChildNodes[i - 2].ChildNodes.Item(2).InnerText = wjbh;

                    errorStr += wjbh + ",";
                    ls_xml = root.InnerXml;
                }
            }
            //把通用的xml赋值到SxParm类里
            SxParm.wjmx = root.InnerXml;
            SxParm.wjbh = errorStr.EndsWith(",") ? errorStr.Substring(0, errorStr.Length - 1) : errorStr;

            
            fpSpread1.StopCellEditing();
            // Header cells are checked for rows 1 to 4, the left value in column 3 and the right
            // value in column 9, and the first empty one stops the check. Row 4 column 9 is read
            // into dyfs below but is not required.
            if (Sheet1.Cells[1, 3].Text.ToString() == "" || Sheet1.Cells[1, 3].Text.ToString() == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n纳税人识别号不能为空，请重新填写！");
                return;
            }
            if (Sheet1.Cells[1, 9].Text.ToString() == "" || Sheet1.Cells[1, 9].Text.ToString() == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n纳税人名称不能为空，请重新填写！");
                return;
            }
            if (Sheet1.Cells[2, 3].Text.ToString() == "" || Sheet1.Cells[2, 3].Text.ToString() == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n申请人不能为空，请重新填写！");
                return;
            }
            if (Sheet1.Cells[2, 9].Text.ToString() == "" || Sheet1.Cells[2, 9].Text.ToString() == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n申请日期不能为空，请重新填写！");
                return;
            }
            if (Sheet1.Cells[3, 3].Text.ToString() == "" || Sheet1.Cells[3, 3].Text.ToString() == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n办理人员证件类型不能为空，请重新填写！");
                return;
            }
            if (Sheet1.Cells[3, 9].Text.ToString() == "" || Sheet1.Cells[3, 9].Text.ToString() == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n办理人员证件号码不能为空，请重新填写！");
                return;
            }
            if (Sheet1.Cells[4, 3].Text.ToString() == "" || Sheet1.Cells[4, 3].Text.ToString() == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n缴销原因不能为空，请重新填写！");
                return;
            }
            else
            {
                //调用定位的语句
                location();
                // A detail row counts as selected when column 0 has a sequence number and the
                // checkbox text in column 1 is not "False". Each selected row needs a cancellation
                // object in column 2 and a cancellation type in column 6. j counts the selected
                // rows, and zero stops the check.
                j = 0;
                for (int i = cj_count + 2; i <= fpSpread1.ActiveSheet.RowCount - 1; i++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, 0].Text != "" && fpSpread1.ActiveSheet.Cells[i, 1].Text != "False")
                    {
                        #region  如果为发票缴销开始
                        j = j + 1;
                        if (fpSpread1.ActiveSheet.Cells[i, 2].Text == "" || fpSpread1.ActiveSheet.Cells[i, 2].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示：\r\n【大票缴销申请明细】序号为" + fpSpread1.ActiveSheet.Cells[i, 0].Text + "缴销对象不能为空，请重新填写！");
                            return;
                        }
                        if (fpSpread1.ActiveSheet.Cells[i, 6].Text == "" || fpSpread1.ActiveSheet.Cells[i, 6].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示：\r\n【大票缴销申请明细】序号为" + fpSpread1.ActiveSheet.Cells[i, 0].Text + "缴销类型不能为空，请重新填写！");
                            return;
                        }

                        #endregion
                    }
                }
                if (j == 0)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n没有选择发票缴销申请明细或者发票缴销申请明细为空，请重新选择！");
                    return;
                }


                #region 组装申请数据
                List<SW_SX_FP_JC_ZB> lst_fpjc_zb = new List<SW_SX_FP_JC_ZB>();
                List<SW_SX_FP_JC> lst_fpjc = new List<SW_SX_FP_JC>();
                List<SW_SX_FP_JC_MX> lst_fpjc_mx = new List<SW_SX_FP_JC_MX>();

                SW_SX_FP_JC_ZB SW_SX_FP_JC_ZBOBJ = new SW_SX_FP_JC_ZB();
                // The header record takes the taxpayer number from the logged-in company, not from
                // the sheet cell validated above; the other fields come from rows 1 to 4.
                SW_SX_FP_JC_ZBOBJ = new SW_SX_FP_JC_ZB
                {
                    nsrsbh = comp.NSRSBH.ToString(),
                    nsrmc = fpSpread1.ActiveSheet.Cells[1, 9].Text,
                    sqr = fpSpread1.ActiveSheet.Cells[2, 3].Text,
                    sqrq = fpSpread1.ActiveSheet.Cells[2, 9].Text,
                    zjlx = fpSpread1.ActiveSheet.Cells[3, 3].Text,
                    zjhm = fpSpread1.ActiveSheet.Cells[3, 9].Text,
                    jxyy = fpSpread1.ActiveSheet.Cells[4, 3].Text,
                    dyfs = fpSpread1.ActiveSheet.Cells[4, 9].Text
                };
                lst_fpjc_zb.Add(SW_SX_FP_JC_ZBOBJ);

                SW_SX_FP_JC SW_SX_FP_JCOBJ = new SW_SX_FP_JC();
                // Stock rows run from row 7 up to the row just above the detail marker, and each
                // becomes one SW_SX_FP_JC with its cells copied as text.
                for (int i = 7; i <= cj_count - 1; i++)
                {
                    SW_SX_FP_JCOBJ = new SW_SX_FP_JC
                    {
                        xh = fpSpread1.ActiveSheet.Cells[i, 0].Text,
                        fpzlDm = fpSpread1.ActiveSheet.Cells[i, 1].Text,
                        fpzlmc = fpSpread1.ActiveSheet.Cells[i, 3].Text,
                        fpDm = fpSpread1.ActiveSheet.Cells[i, 4].Text,
                        fpdmmc = fpSpread1.ActiveSheet.Cells[i, 5].Text,
                        jldwDm = fpSpread1.ActiveSheet.Cells[i, 7].Text,
                        fs = fpSpread1.ActiveSheet.Cells[i, 8].Text,
                        fpqshm = fpSpread1.ActiveSheet.Cells[i, 9].Text,
                        fpzzhm = fpSpread1.ActiveSheet.Cells[i, 10].Text,
                        kczt = fpSpread1.ActiveSheet.Cells[i, 11].Text
                    };
                    lst_fpjc.Add(SW_SX_FP_JCOBJ);
                }

                SW_SX_FP_JC_MX SW_SX_FP_JC_MXOBJ = new SW_SX_FP_JC_MX();
                // Every row below the detail header goes into the list, selected or not, with the
                // column 1 checkbox text carried in xz. The object and type columns pass through
                // TextToCodeinfo, and their display text is kept in the _mc fields. Column 12
                // holds the stock type code that fpSpread1_CellClick copied in.
                for (int i = cj_count + 2; i <= fpSpread1.ActiveSheet.RowCount - 1; i++)
                {
                    SW_SX_FP_JC_MXOBJ = new SW_SX_FP_JC_MX
                    {
                        xh = fpSpread1.ActiveSheet.Cells[i, 0].Text,
                        xz = fpSpread1.ActiveSheet.Cells[i, 1].Text,
                        jxdx = TextToCodeinfo(fpSpread1.ActiveSheet.Cells[i, 2].Text.ToString()),
                        jxdx_mc = fpSpread1.ActiveSheet.Cells[i, 2].Text.ToString(),
                        fpzlmc = fpSpread1.ActiveSheet.Cells[i, 3].Text,
                        fpDm = fpSpread1.ActiveSheet.Cells[i, 4].Text,
                        fpdmmc = fpSpread1.ActiveSheet.Cells[i, 5].Text,
                        jxzl = TextToCodeinfo(fpSpread1.ActiveSheet.Cells[i, 6].Text.ToString()),
                        jxzl_mc = fpSpread1.ActiveSheet.Cells[i, 6].Text.ToString(),
                        jldwDm = fpSpread1.ActiveSheet.Cells[i, 7].Text,
                        fs = fpSpread1.ActiveSheet.Cells[i, 8].Text,
                        fpqshm = fpSpread1.ActiveSheet.Cells[i, 9].Text,
                        fpzzhm = fpSpread1.ActiveSheet.Cells[i, 10].Text,
                        je = fpSpread1.ActiveSheet.Cells[i, 11].Text,
                        fpzlDm = fpSpread1.ActiveSheet.Cells[i, 12].Text
                    };
                    lst_fpjc_mx.Add(SW_SX_FP_JC_MXOBJ);
                }
                #endregion

                // The lists, the attachment XML and the upload flag are set as fields on the
                // detail form before it is shown modally; this form does not read a result back.
                frmSX_FP_JX_MX frm_fppjx_mx = new frmSX_FP_JX_MX();
                frm_fppjx_mx.lst_fpjc_zb = lst_fpjc_zb;
                frm_fppjx_mx.lst_fpjc = lst_fpjc;
                frm_fppjx_mx.lst_fpjc_mx = lst_fpjc_mx;
                frm_fppjx_mx.ls_xml = ls_xml;
                frm_fppjx_mx.ls_sfscbz = uploadedFlag;
                frm_fppjx_mx.ShowDialog();
            }
        }
        #endregion

        #region  添加行
        /// <summary>
        /// Refreshes the marker rows and adds one blank detail row through AddDetailLine; editing
        /// is stopped first so that a value being typed is committed before rows shift.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            int count = 0;

            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            SheetView Sheet1 = fpSpread1.ActiveSheet;
            AddDetailLine();
            count++;
            if (count == 0)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n添加行失败，请点选想要添加行处，再进行添加！");
            }
        }
        #endregion

        #region 点击单元格添加明细
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            string txl_sph = "";

            string txl_xh = "";
            string txl_fpzldm = "";
            string txl_fpzlmc = "";
            string txl_fpdm = "";
            string txl_fpdmmc = "";
            string txl_jldwdm = "";
            string txl_fs = "";
            string txl_qshm = "";
            string txl_zzhm = "";
            string txl_flag = "";

                this.location();
                // Only clicks on the invoice stock rows, from row 6 to the row above the detail
                // marker, copy anything; other clicks do nothing.
                if (e.Row >= 6 && e.Row <= cj_count - 1)
                {
                    txl_xh = fpSpread1.ActiveSheet.Cells[e.Row, 0].Text;
                    txl_fpzldm = fpSpread1.ActiveSheet.Cells[e.Row, 1].Text;
                    txl_fpzlmc = fpSpread1.ActiveSheet.Cells[e.Row, 3].Text;
                    txl_fpdm = fpSpread1.ActiveSheet.Cells[e.Row, 4].Text;
                    txl_fpdmmc = fpSpread1.ActiveSheet.Cells[e.Row, 5].Text;
                    txl_jldwdm = fpSpread1.ActiveSheet.Cells[e.Row, 7].Text;
                    txl_fs = fpSpread1.ActiveSheet.Cells[e.Row, 8].Text;
                    txl_qshm = fpSpread1.ActiveSheet.Cells[e.Row, 9].Text;
                    txl_zzhm = fpSpread1.ActiveSheet.Cells[e.Row, 10].Text;
                    fpSpread1.StopCellEditing();
                
                    //增加发票起手号唯一性校验
                    for (int i = cj_count + 2; i <= fpSpread1.ActiveSheet.RowCount - 1; i++)
                    {
                        // A stock row counts as already added when some detail row has the same
                        // start number in column 9 and end number in column 10; in that case
                        // nothing is copied.
                        if (txl_qshm == fpSpread1.ActiveSheet.Cells[i, 9].Text && txl_zzhm == fpSpread1.ActiveSheet.Cells[i, 10].Text )
                        {
                            txl_flag = "1";
                            break;
                        }
                    }

                    if (txl_flag != "1")
                    {
                        // When the last row already has a sequence number, AddDetailLineAt keeps
                        // it by moving it up and leaving an empty last row. The stock values are
                        // then written into the last row, with the stock type code from column 1
                        // placed in column 12.
                        if (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 0].Text != "")
                        {
                            AddDetailLineAt(fpSpread1.ActiveSheet.RowCount - 1);//添加行
                        }

                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 0].Text = txl_xh;
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 3].Text = txl_fpzlmc;
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 4].Text = txl_fpdm;
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 5].Text = txl_fpdmmc;
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 7].Text = txl_jldwdm;
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 8].Text = txl_fs;
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 9].Text = txl_qshm;
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 10].Text = txl_zzhm;
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 12].Text = txl_fpzldm;
                    }
                    Clear();//点击单元格增删行的数据清空方法
                }
        }
        /// <summary>
        /// Removes each detail row whose checkbox column reads "True" and that has a sequence
        /// number. After a removal i is decremented because the next row has moved into index i.
        /// The last row is never removed; whenever the loop reaches it, the cannot-delete message
        /// is shown. Rows are not renumbered.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            location();
            for (int i = cj_count + 2; i <= fpSpread1.ActiveSheet.RowCount - 1; i++)
            {
                if (i == fpSpread1.ActiveSheet.RowCount - 1)
                {
                    MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
                }
                else
                {
                    if (fpSpread1.ActiveSheet.Cells[i, 1].Text == "True" && fpSpread1.ActiveSheet.Cells[i, 0].Text != "")
                    {
                        fpSpread1.ActiveSheet.RemoveRows(i, 1);
                        i--;
                    }
                }
            }

            Clear();//点击单元格增删行的数据清空方法
        }

        #endregion

        #region 附列资料上传
        private void fpSpread2_CellClick(object sender, CellClickEventArgs e)
        {
        }

        private void fpSpread2_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            fpSpread2.StopCellEditing();
            // Only the button in column 8 of attachment rows 2 and 3 starts an upload.
            if (e.Column == 8 && (e.Row == 2 || e.Row == 3))
            {
                string guid = System.Guid.NewGuid().ToString("N");
                OpenFileDialog openFileDialog = new OpenFileDialog();
                string fileName = "";
                openFileDialog.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip";
                int index = 0;
                string extension = string.Empty;
                string unused = string.Empty;
                // Cancelling the dialog resets the row to "未上传" in black.
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    fileName = openFileDialog.FileName;
                }
                else
                {
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                    return;
                }
                // The extension is taken from the last '.' and appended to a fresh GUID in "N"
                // format (32 hex digits), so the uploaded name is unique but keeps the file type.
                index = openFileDialog.FileName.LastIndexOf('.');
                extension = openFileDialog.FileName.Substring(index);
                string newFileName = guid + extension;
                // On success the status turns to a red "已上传", and column 10 gets the generated
                // name that tsbJC_Click later sends as the attachment number; on failure the row
                // is reset the same way as on cancel.
                bool uploaded = FtpUpload.UploadFileByBW(openFileDialog.FileName, newFileName);
                if (uploaded)
                {
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "已上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(255, 0, 0);
                    fpSpread2.ActiveSheet.Cells[e.Row, 10].Text = newFileName;
                    //本地保存一份附件副本
                    if (!Directory.Exists(Application.StartupPath + "\\\\flzl_temp"))
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\\\flzl_temp");
                    }
                    string sourceFile = openFileDialog.FileName;
                    string destFile = Application.StartupPath + "\\\\flzl_temp\\\\" + newFileName;
                    bool overwrite = true;
                    File.Copy(sourceFile, destFile, overwrite);
                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = sourceFile;
                    MessageEx.ShowOkMsg("系统提示：上传成功");
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示：上传失败");
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                }
                fpSpread2.StopCellEditing();
            }
        }
        #endregion

        #region 校检待办
        #region 校检是否发票缴销
        /// <summary>
        /// Returns "1" when the service reports a cancellation record in status '05' or '07', and
        /// "0" otherwise, including when the request comes back with Flag false.
        /// </summary>
        private string CheckPendingApplication()
        {
            string body = "";

            Sys_Comp comp = PublicInfo.Sys_Comp;
            // Both dates are today, so a record matches only when its validity window starts on or
            // before today and ends on or after today.
            string currDate = System.DateTime.Now.ToString("yyyy-MM-dd");//系统当前时间
            string newcurrDate = System.DateTime.Now.ToString("yyyy-MM-dd");

            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("select a.clzt   clztdm,a.tjsj   sj,'','','','','','' from etax.sw_sx_wcjyhdssglzm t,etax.sw_sx_bsy a  ");
            strSQL.Append("where t.djxh = a.djxh and (a.clzt = '05' or a.clzt = '07') and  ");
            // The company registration number is inserted into the SQL text with single quotes
            // doubled, and null is treated as empty; only item code '0022' is queried.
            strSQL.Append(" t.djxh= '" + (comp.FxDjxh ?? "").Replace("'", "''") + "' and a.swsxdm='0022' and " +
                          "t.ywlsh=a.ywlsh  and t.zmyxqxq <=to_date('" + currDate + "','yyyy-mm-dd') " +
                          " and t.zmyxqxz >=to_date('" + newcurrDate + "','yyyy-mm-dd')");

            // The SQL text is compressed and sent through the SOAP client; the reply's Value is
            // XML that is parsed only when Flag is true.
            SxResult sxresult = (new SxSoapClient()).Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(strSQL.ToString()));

            if (sxresult.Flag)
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(sxresult.Value);
                XmlDocument xmlDocTemp = new XmlDocument();
                xmlDocTemp.InnerXml = xmldoc.InnerXml;
                XmlNode node = SBBW_XmlOpr.GetNodeByPath(xmlDocTemp, "tiripPackage/returnState/returnMessage");

                System.Xml.XmlElement root = xmldoc.DocumentElement;
                System.Xml.XmlNodeList nodelist = root.GetElementsByTagName("jmbaGridlb");//节点名称
                // Each jmbaGridlb element supplies a date in bb and a status in aa; "05" is shown
                // as waiting for pre-review and any other status as under approval. With several
                // elements, only the last one's values reach the message.
                if (nodelist.Count > 0)//如果列表中的数据不小于0的话
                {
                    string bb = "";//办理日期
                    string aa = "";//办理状态
                    string sj = "";

                    foreach (System.Xml.XmlNode xitem in nodelist)
                    {
                        System.Xml.XmlNodeList Lists = ((System.Xml.XmlElement)xitem).GetElementsByTagName("bb");
                        System.Xml.XmlNodeList Lists1 = ((System.Xml.XmlElement)xitem).GetElementsByTagName("aa");

                        if (Lists1[0].InnerText == "05")
                        {
                            sj = "等待预审";
                        }
                        else
                        {
                            sj = "审批中";
                        }
                        bb = Lists[0].InnerText;
                    }
                    MessageEx.ShowWarnMsg("系统提示：\r\n您在" + bb + "已存在【发票缴销】待办信息,当前状态【" + sj + "】");
                    WaitFormService.CloseWaitForm();

                    return body = "1";

                }
            }
            return body = "0";
        }
        #endregion
        #endregion
    }
}
