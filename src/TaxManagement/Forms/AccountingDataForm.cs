/*
 * Lets a taxpayer fill in a financial and accounting system filing on two FarPoint Spread sheets
 * loaded from XML templates, attach supporting files, and pass the entered data to a detail form.
 * On Shown, the templates are opened, the taxpayer identity and today's date are filled in, and a
 * start dialog supplies the filing period; cancelling it disables saving and row editing. The main
 * sheet has fixed rows at the top, then a variable block of accounting-report rows starting at row
 * 17 that ends just above the row labelled 其他资料, then a variable block of other-material rows,
 * then the oil and gas extraction row and a signer row at the bottom. Because rows can be added
 * and removed, every handler finds these blocks again by scanning column 0 for the two labels.
 * Save validates the entries, packs the uploaded attachment rows into XML, calls Data_Transfer to
 * build three lists, and shows DetailForm with them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Windows;
using System.Linq;

using FarPoint.Win.Spread;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;

using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;

using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class AccountingDataForm : Form
    {
        private System.ComponentModel.IContainer components = null;

        public string TaxableGoodsSales = "";
        public string TaxableServiceSales = "";

        public AccountingDataForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form is first displayed, so both sheets are filled before the user can
        /// interact with them.
        /// </summary>
        private void frmSX_CWKJZDBA_Shown(object sender, EventArgs e)
        {
            string ls_path_xml = "";
            string ls_path_xml2 = "";

            //调用明细表xml获取路径
            ls_path_xml = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath + @"\TaxManagement\BBBY\CWKJZDBA", "SSSX_CWKJZDBA.xml");
            ls_path_xml2 = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath + @"\TaxManagement\BBBY\CWKJZDBA", "SSSX_CWKJZDBA_FLZL.xml");

            // Open loads each sheet's layout and content from its template, so it must come before
            // every cell write below.
            this.fpSpread1.Open(ls_path_xml);
            this.fpSpread2.Open(ls_path_xml2);

            Sys_Comp sysComp = PublicInfo.Sys_Comp;

            this.fpSpread1.ActiveSheet.ColumnHeader.Visible = true;
            this.fpSpread1.ActiveSheet.RowHeader.Visible = true;

            // Column 2 of rows 1 and 2 receives the taxpayer identification number and the
            // taxpayer name from the shared company record.
            this.fpSpread1.ActiveSheet.Cells[1, 2].Text = sysComp.NSRSBH;
            this.fpSpread1.ActiveSheet.Cells[2, 2].Text = sysComp.NSRMC;

             
            // The last row is the signer row; its column 5 gets today's date as a four-digit year,
            // month and day separated by hyphens, and Data_Transfer reads it back as bgrq.
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 5].Text = DateTime.Now.ToString("yyyy-MM-dd");

            //调用申请函，确定申请起期和止期
            StartupDialog frmcsh = new StartupDialog();
            // ShowDialog blocks until the start dialog closes, so Receipt, dt1 and dt2 are read
            // only after the user has finished with it.
            frmcsh.ShowDialog();

            // When Receipt is false, the save button and both row buttons are disabled and the
            // period cells stay empty; the sheets remain visible but cannot be submitted.
            if (frmcsh.Receipt == false)
            {
                this.tsbSave.Enabled = false;
                this.Addline.Enabled = false;
                this.Detelelin.Enabled = false;
                return;
            }
            else
            {
                // The chosen dates are kept in PeriodStart and PeriodEnd and copied to row 3,
                // columns 2 and 4, which Data_Transfer later reads as sqq and sqz.
                this.PeriodStart = frmcsh.dt1.ToString("yyyy-MM-dd");
                this.PeriodEnd = frmcsh.dt2.ToString("yyyy-MM-dd");

                this.fpSpread1.ActiveSheet.Cells[3, 2].Text = PeriodStart;
                this.fpSpread1.ActiveSheet.Cells[3, 4].Text = PeriodEnd;
            }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Commits any open edit, checks Daiban_Check, validates required cells, builds the
        /// attachment XML, then calls Data_Transfer and opens DetailForm with the three lists.
        /// Every failed check shows a warning and returns before SxParm is written.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // StopCellEditing pushes the text of an open editor into its cell; without it, the
            // value typed last would be missed by the checks below and by Data_Transfer.
            this.fpSpread1.StopCellEditing();
            if (!Daiban_Check())
                return;

            FarPoint.Win.Spread.SheetView currentSheet = this.fpSpread1.ActiveSheet;


            #region 财务会计制度备案—信息要求 

            //会计报送制度从第18行开始，第21行为其他资料,到32
            int ic = 17;    //会计报表从17开始
            // li_qc ends as the last accounting-report row, one row above the 其他资料 label, and
            // li_jc ends as the extraction label row. Both stay 0 when their label is absent, and
            // then the report loop below runs zero times.
            int li_qc = 0;  //从一直到其他资料
            int li_jc = 0;  //开采油气云资源企业

            // Row 2, column 7 of the attachment sheet holds the first attachment's status. Saving
            // is refused while it still reads 未上传 (not uploaded).
            if (fpSpread2.ActiveSheet.Cells[2, 7].Text.ToString() == "未上传")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n请先上传附列资料！");
                return;
            }

            // The scan starts at row 18 and keeps the last match, so a label that appears twice
            // resolves to the lower row. For example, a label found at row 20 gives li_qc = 19,
            // which means the report rows are 17 to 19.
            for (int i = 18; i < this.fpSpread1.ActiveSheet.RowCount; i++)
            {
                if (this.fpSpread1.ActiveSheet.Cells[i, 0].Text == "其他资料")
                {
                    li_qc = i-1;
                }
                if (this.fpSpread1.ActiveSheet.Cells[i, 0].Text == "开采油（气）资源企业")
                {
                    li_jc = i;
                }
            }


            // Column 2 of rows 7 to 10 holds the amortisation method, the depreciation category,
            // the depreciation subcategory and the cost accounting method. Each of these must be
            // non-empty before saving.
            if (this.fpSpread1.ActiveSheet.Cells[7, 2].Text == String.Empty || this.fpSpread1.ActiveSheet.Cells[7, 2].Text == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n低值易耗品摊销方法名称为空，请选择！");
                return;
            }
            if (this.fpSpread1.ActiveSheet.Cells[8, 2].Text == String.Empty || this.fpSpread1.ActiveSheet.Cells[8, 2].Text == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n折旧方法-大类为空，请选择！");
                return;
            }
            if (this.fpSpread1.ActiveSheet.Cells[9, 2].Text == String.Empty || this.fpSpread1.ActiveSheet.Cells[9, 2].Text == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n折旧方法-小类为空，请选择！");
                return;
            }
            if (this.fpSpread1.ActiveSheet.Cells[10, 2].Text == String.Empty || this.fpSpread1.ActiveSheet.Cells[10, 2].Text == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n成本和算法为空，请选择！");
                return;
            }

            // Each report row from 17 to li_qc must have a name, a submission time, a deadline and
            // a report type in columns 0 to 3. The message shows i + 1 so that the number matches
            // the one-based row header made visible in the Shown handler.
            for (int i = ic; i <= li_qc; i++)
            {
                if (this.fpSpread1.ActiveSheet.Cells[i, 0].Text == String.Empty || this.fpSpread1.ActiveSheet.Cells[i, 0].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n会计报表情况第" + (i + 1) + "行会计报表名称为空，请选择！");
                    return;

                }
                if (this.fpSpread1.ActiveSheet.Cells[i, 1].Text == String.Empty || this.fpSpread1.ActiveSheet.Cells[i, 1].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n会计报表情况第" + (i +1) + "行报送时间为空，请选择！");
                    return;
                }
                if (this.fpSpread1.ActiveSheet.Cells[i, 2].Text == String.Empty || this.fpSpread1.ActiveSheet.Cells[i, 2].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n会计报表情况第" + (i + 1) + "行报送期限为空，请选择！");
                    return;
                }
                if (this.fpSpread1.ActiveSheet.Cells[i, 3].Text == String.Empty || this.fpSpread1.ActiveSheet.Cells[i, 3].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n会计报表情况第" + (i + 1) + "行会计报表类型为空，请选择！");
                    return;
                }

            }

            // The last row must name the person handling the filing in column 1 and the
            // responsible person in column 3; its date in column 5 was already set on Shown.
            if (this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 1].Text == String.Empty || this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 1].Text == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n经办人为空，请选择！");
                return;

            }
            if (this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 3].Text == String.Empty || this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 3].Text == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n负责人为空，请选择！");
                return;

            }
       
            #endregion

            #region 财务会计制度备案—附列资料打包

            string ls_wjbh = "";
            // FLZL.xml is the request template. Its taxML/wjmxxxGrid node must already hold at
            // least one child, because that first child is cloned as the pattern for every
            // attachment row.
            string loadPath0 = System.Windows.Forms.Application.StartupPath + @"\TaxManagement\SBMB\FLZL.xml";
            XmlDocument xx = new XmlDocument();
            xx.Load(loadPath0);

            XmlNode xnSIP_REQ = SBBW_XmlOpr.GetNodeByPath(xx, "taxML/wjmxxxGrid");

            // One clone of the first child is appended for each sheet row after row 2. For
            // example, with RowCount 5, rows 2 to 4 are attachment rows, two clones are added, and
            // a template that starts with one child ends with three.
            for (int i = 3; i <= this.fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                xnSIP_REQ.AppendChild(xnSIP_REQ.ChildNodes.Item(0).Clone());
            }
            // Only rows marked 已上传 fill their child i - 2. The first subelement gets column 1's
            // Tag, the second gets the constant 1, and the third gets the uploaded file name that
            // the upload handler stored in column 7's Tag. Children for rows that were not
            // uploaded keep the content cloned from the template.
            for (int i = 2; i <= this.fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                if (fpSpread2.ActiveSheet.Cells[i, 7].Text == "已上传")
                {

                    string ls_wjlxdm1 = this.fpSpread2.ActiveSheet.Cells[i, 7].Tag.ToString();

                    xnSIP_REQ.ChildNodes[i - 2].ChildNodes.Item(0).InnerText = this.fpSpread2.ActiveSheet.Cells[i, 1].Tag.ToString();
                    xnSIP_REQ.ChildNodes[i - 2].ChildNodes.Item(1).InnerText = "1";
                    xnSIP_REQ.ChildNodes[i - 2].ChildNodes.Item(2).InnerText = ls_wjlxdm1;

                    // Each uploaded name is followed by a comma, so two uploads A and B give
                    // "A,B,"; the trailing comma is cut below.
                    ls_wjbh = ls_wjbh + ls_wjlxdm1 + ",";
                }
            }

            // SxParm receives the grid's inner XML and the comma-joined names. When nothing was
            // uploaded, ls_wjbh is empty, EndsWith is false, and the empty string is stored as it
            // is.
            SxParm.wjmx = xnSIP_REQ.InnerXml;
            SxParm.wjbh = ls_wjbh.EndsWith(",") == true ? ls_wjbh.Substring(0, ls_wjbh.Length - 1) : ls_wjbh;
            #endregion

            // Data_Transfer fills BasicInfoList, AccountingReportList and OtherDataList, so it
            // must run before those lists are handed to DetailForm.
            Data_Transfer();

            DetailForm CWKJBBZDBA = new DetailForm();
            CWKJBBZDBA.lst_cwkjzdba_jbxx = this.BasicInfoList;
            CWKJBBZDBA.lst_cwkjzdba_kjbbqk = this.AccountingReportList;
            CWKJBBZDBA.lst_cwkjzdba_qtzl = this.OtherDataList;

            // DetailForm is shown modally, so this handler returns only after it closes.
            CWKJBBZDBA.ShowDialog();
        }

       
        /// <summary>
        /// Rebuilds the combo box choices of the clicked cell from the value of the cell it depends
        /// on, so the options offered follow the current parent selection. Each time, it replaces
        /// the clicked cell's CellType with a new combo holding the allowed items.
        /// </summary>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {

            List<string> strlist1 = new List<string>();
            List<string> strlist2 = new List<string>();
            List<string> strlist3 = new List<string>();
            List<string> strlist4 = new List<string>();
            List<string> strlist5 = new List<string>();
            List<string> strlist6 = new List<string>();
            List<string> strlist7 = new List<string>();

            #region loadchangeem
            //报送周期改变，报送期限随之改变
            //会计报表第18行开始十三行，其他资料第三十一行开始，到三十六行，不足没有数据
            int ic = 17;    //会计报表从17开始
            int li_qc = 0;  //从一直到其他资料

            //确定其他资料的位置
            for (int i = 18; i < this.fpSpread1.ActiveSheet.RowCount; i++)
            {
                if (this.fpSpread1.ActiveSheet.Cells[i, 0].Text == "其他资料")
                {
                    li_qc = i - 1;
                }
            }

            // Applies only inside the report block. When 其他资料 is missing, li_qc is 0 and no row
            // qualifies.
            if (e.Row >= ic && e.Row <= li_qc)
            {

                // Clicking the submission time column clears the deadline in column 2, because the
                // deadline choices depend on the time chosen.
                if (e.Column == 1)
                {
                    this.fpSpread1.ActiveSheet.Cells[e.Row, 2].Text = "";
                     
                }
                // The deadline choices depend on column 1: 年报 offers three periods, while 季报 and
                // 月报 offer one each. Any other value leaves the cell type unchanged.
                if (e.Column == 2)
                {
                    if (this.fpSpread1.ActiveSheet.Cells[e.Row, 1].Text == "年报")
                    {
                        strlist2.Add("45日");
                        strlist2.Add("4个月");
                        strlist2.Add("5个月");

                        FarPoint.Win.Spread.CellType.ComboBoxCellType cbo = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                        cbo.Items = strlist2.ToArray();
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 2].CellType = cbo;

                    }
                    else if (this.fpSpread1.ActiveSheet.Cells[e.Row, 1].Text == "季报")
                    {
                        strlist3.Add("15日");

                        FarPoint.Win.Spread.CellType.ComboBoxCellType cbo = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                        cbo.Items = strlist3.ToArray();
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 2].CellType = cbo;

                    }
                    else if (this.fpSpread1.ActiveSheet.Cells[e.Row, 1].Text == "月报")
                    {
                        strlist4.Add("15日");

                        FarPoint.Win.Spread.CellType.ComboBoxCellType cbo = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                        cbo.Items = strlist4.ToArray();
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 2].CellType = cbo;
                    
                    }

                }

                // The report type choices also depend on column 1. An unrecognised or empty time
                // gets a combo with a single blank item, so no real type can be picked until a
                // time is set.
                if (e.Column == 3)
                {
                    if (this.fpSpread1.ActiveSheet.Cells[e.Row, 1].Text == "年报")
                    {
                        strlist5.Add("年报表");

                        FarPoint.Win.Spread.CellType.ComboBoxCellType cbo = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                        cbo.Items = strlist5.ToArray();
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 3].CellType = cbo;
                        
                    }
                    else if (this.fpSpread1.ActiveSheet.Cells[e.Row, 1].Text == "季报")
                    {
                        strlist6.Add("季报表");
                        strlist6.Add("月报表");

                        FarPoint.Win.Spread.CellType.ComboBoxCellType cbo = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                        cbo.Items = strlist6.ToArray();
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 3].CellType = cbo;
                    
                    }
                    else if (this.fpSpread1.ActiveSheet.Cells[e.Row, 1].Text == "月报")
                    {
                        strlist7.Add("年报表");
                        strlist7.Add("季报表");
                        strlist7.Add("月报表");
                      
                        FarPoint.Win.Spread.CellType.ComboBoxCellType cbo = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                        cbo.Items = strlist7.ToArray();
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 3].CellType = cbo;
                    }
                    else
                    {
                        strlist7.Add("");
                        FarPoint.Win.Spread.CellType.ComboBoxCellType cbo3 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                        cbo3.Items = strlist7.ToArray();
                        this.fpSpread1.ActiveSheet.Cells[e.Row, 3].CellType = cbo3;
                       
                    }

                }

            }


            //折旧方法改变，在改变折旧方法大类时
            if (e.Row == 8 && e.Column == 2)
            {
                  // Clicking the depreciation category cell clears the subcategory in row 9, so a
                  // subcategory from an earlier category cannot stay under a new one.
                  this.fpSpread1.ActiveSheet.Cells[9, 2].Text ="";
             }


            //折旧方法改变，在改变折旧方法小类时,检查大类是否为空
            if (e.Row == 9 && e.Column == 2 && this.fpSpread1.ActiveSheet.Cells[8, 2].Text.Trim() == string.Empty)
            {
                // With no category chosen, the subcategory cell gets a combo whose only item is
                // blank.
                strlist1.Add("");
                FarPoint.Win.Spread.CellType.ComboBoxCellType cbo1 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                cbo1.Items = strlist1.ToArray();
                this.fpSpread1.ActiveSheet.Cells[ 9, 2].CellType = cbo1;
                                        
            }

            //大类可选择，小类也可选择

            if (e.Row == 9 && e.Column == 2 && this.fpSpread1.ActiveSheet.Cells[8, 2].Text != string.Empty)
            {
                // Category 直线折旧法 offers three subcategories and 加速折旧法 offers seven. Any other
                // category leaves the subcategory cell type as it was.
                if (this.fpSpread1.ActiveSheet.Cells[8, 2].Text == "直线折旧法")
                {
                    strlist1.Add("平均年限法");
                    strlist1.Add("工作量法");
                    strlist1.Add("产量法");

                    FarPoint.Win.Spread.CellType.ComboBoxCellType cbo1 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                    cbo1.Items = strlist1.ToArray();
                    this.fpSpread1.ActiveSheet.Cells[9, 2].CellType = cbo1;
                    
                    
                }
                else if (this.fpSpread1.ActiveSheet.Cells[8, 2].Text == "加速折旧法")
                {
                    strlist2.Add("双倍余额递减法");
                    strlist2.Add("年数总和法");
                    strlist2.Add("盘算法");
                    strlist2.Add("重置法");
                    strlist2.Add("赔偿基金法");
                    strlist2.Add("年金法");
                    strlist2.Add("其他");

                    FarPoint.Win.Spread.CellType.ComboBoxCellType cbo1 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                    cbo1.Items = strlist2.ToArray();
                    this.fpSpread1.ActiveSheet.Cells[9, 2].CellType = cbo1;


                }
            }

        
            #endregion

        }

        /// <summary>
        /// Handles only the button in column 8 of the attachment sheet. The user picks a local
        /// file, it is uploaded under a new name, and the row's status, Tag and path cells record
        /// the outcome.
        /// </summary>
        private void fpSpread2_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            if (e.Column == 8)
            {
                // A GUID in N format (32 hex digits, no hyphens) becomes the remote base name, so
                // two uploads of files with the same local name get different remote names.
                string guid_uuid = System.Guid.NewGuid().ToString("N");

                //先打开本地文件
                System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();

                string localfilefullpath = "";

                //显示文件类型
                dialog.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip";

                int j = 0;
                string pcl = string.Empty;
                string wjlxdm = string.Empty;

                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    localfilefullpath = dialog.FileName;
                }
                else
                {
                    //如果点击取消按键没有选择文件的时候，不用执行下面的代码。
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    // Cancelling resets the row to not uploaded, shown in black, and clears the
                    // path in column 9. This discards any earlier uploaded status of that row, so
                    // save will skip it.
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);

                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = "";

                    return;
                }


                // The extension is taken from the last dot, with the dot included. For example,
                // scan.final.jpg gives .jpg, and the remote name becomes the GUID followed by
                // .jpg.
                j = dialog.FileName.LastIndexOf('.');
                pcl = dialog.FileName.Substring(j);
                string new_file_name = guid_uuid + pcl;

                System.IO.FileInfo fi = new System.IO.FileInfo(localfilefullpath);

                //上传文件
                bool successFlag = FtpUpload.UploadFileByBW(dialog.FileName, new_file_name);
                if (successFlag == true)
                {
                    // On success, the status turns to 已上传 in red, and the new name goes into
                    // column 7's Tag, where save reads it for the XML and for SxParm.wjbh. Column
                    // 9 shows the local path.
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "已上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);

                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Tag = new_file_name;
                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = localfilefullpath;

                    //复制到临时目录
                    if (!Directory.Exists(System.Windows.Forms.Application.StartupPath + @"\\flzl_temp"))
                    {
                        Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + @"\\flzl_temp");
                    }
                    System.IO.File.Copy(dialog.FileName, System.Windows.Forms.Application.StartupPath + @"\\flzl_temp\\" + new_file_name, true);

                    MessageEx.ShowOkMsg("系统提示：\r\n\r\n上传成功");
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n上传失败");
                    // On failure, the row goes back to not uploaded, but the path in column 9 and
                    // any earlier Tag are left as they were.
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
                }
            }
        }

        private void Data_Loading()
        {
           
        }

        /// <summary>
        /// 判断是否为数字
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        protected bool isNumberic(string message)
        {
            // Returns true only when the string parses as a 32-bit integer. Null, empty, decimal
            // or out-of-range input lands in the catch and returns false. For example, "42" gives
            // true, while "4.2" and "3000000000" give false.
            int result = -1;
            try
            {
                //方法一
                result = int.Parse(message);

                //方法二
                result = Convert.ToInt32(message);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 在指定的空白处行处增加空白行
        /// </summary>
        private void Addline_Click(object sender, EventArgs e)
        {

            // Finds the blocks as the other handlers do, then inserts a row through Add_Lin. It
            // inserts at the active row when that row is inside the report block (17 to li_qc) or
            // inside the other-material rows (li_qc + 3 up to li_jc).
            int li_qc = 0;  //从一直到其他资料
            int li_jc = 0;  //开采油气云资源企业
            int ic = 17;    //会计报表从17开始
          
            for (int i = 18; i < this.fpSpread1.ActiveSheet.RowCount; i++)
            {
                if (this.fpSpread1.ActiveSheet.Cells[i, 0].Text == "其他资料")
                {
                    li_qc = i - 1;
                }
                if (this.fpSpread1.ActiveSheet.Cells[i, 0].Text == "开采油（气）资源企业")
                {
                    li_jc = i;
                }              
            }
            if (this.fpSpread1.ActiveSheet.ActiveRowIndex >= ic && this.fpSpread1.ActiveSheet.ActiveRowIndex <= li_qc)
            {
                Add_Lin(this.fpSpread1.ActiveSheet.ActiveRowIndex);
            }
            else if (this.fpSpread1.ActiveSheet.ActiveRowIndex >= li_qc + 3 && this.fpSpread1.ActiveSheet.ActiveRowIndex < li_jc)
            {               
                Add_Lin(this.fpSpread1.ActiveSheet.ActiveRowIndex);
            }
            else
            {             
                // Any other active row, including the fixed rows at the top, inserts at row 17,
                // which extends the report block.
                Add_Lin(17);              
            }
            
        }

        /// <summary>
        /// 删除选中行
        /// </summary>
        private void Detelelin_Click(object sender, EventArgs e)
        {

            int li_qc = 0;  //从一直到其他资料
            int li_jc = 0;  //开采油气云资源企业
            int ic = 17;    //会计报表从17开始

            for (int i = 18; i < this.fpSpread1.ActiveSheet.RowCount; i++)
            {
                if (this.fpSpread1.ActiveSheet.Cells[i, 0].Text == "其他资料")
                {
                    li_qc = i - 1;
                }
                if (this.fpSpread1.ActiveSheet.Cells[i, 0].Text == "开采油（气）资源企业")
                {
                    li_jc = i;
                }
            }

            // Refuses to delete when the active row is 17 and it is the only report row (li_qc
            // equals 17), so the report block always keeps at least one row.
            if (this.fpSpread1.ActiveSheet.ActiveRowIndex == ic && li_qc - ic == 0)
            {
                MessageEx.ShowInfoMsg("系统提示：\r\n\r\n非法操作,已超出删除范围！");
                return;
            }

            // Removes the active row when it lies in the report block.
            if (this.fpSpread1.ActiveSheet.ActiveRowIndex >= ic && this.fpSpread1.ActiveSheet.ActiveRowIndex <= li_qc)
            {
                this.fpSpread1.ActiveSheet.RemoveRows(this.fpSpread1.ActiveSheet.ActiveCell.Row.Index, 1);
            }

            // Likewise refuses to delete when the active row is the only other-material row, which
            // is the case when li_jc - 1 equals li_qc + 3.
            if (this.fpSpread1.ActiveSheet.ActiveRowIndex == li_jc - 1 && li_qc + 3 - (li_jc - 1) == 0)
            {
                MessageEx.ShowInfoMsg("系统提示：\r\n\r\n非法操作,已超出删除范围！");
                return;
            }
            else if (this.fpSpread1.ActiveSheet.ActiveRowIndex >= li_qc + 3 && this.fpSpread1.ActiveSheet.ActiveRowIndex < li_jc)
            {
                // Removes the active row when it lies between li_qc + 3 and the row before the
                // extraction label.
                this.fpSpread1.ActiveSheet.RemoveRows(this.fpSpread1.ActiveSheet.ActiveCell.Row.Index, 1);
            }            
        }

        /// <summary>
        /// 在指定的li_line行处增加空白行
        /// </summary>
        private void Add_Lin(int li_line)
        {
            // AddRows pushes the original row at li_line down to li_line + 1. CopyRange then
            // copies it back up into the new row at li_line, and the loop blanks the lower one.
            // The net effect is that the data stays at li_line and an empty row with the same cell
            // types appears just below it.
            SheetView currentSheet = this.fpSpread1.ActiveSheet;

            //增加指定行
            currentSheet.AddRows(li_line, 1);
            currentSheet.CopyRange(li_line + 1, 0, li_line, 0, 1, currentSheet.ColumnCount, false);

            //清空该行数据
            for (int i = 0; i < currentSheet.ColumnCount; i++)
            {
                // Only Text is cleared, so the combo cell types of the copied row stay in place
                // for the blank row.
                currentSheet.Cells[li_line + 1, i].Text = "";

            }

            //设置行高
            currentSheet.Cells[li_line, 0].Row.Height = (float)30.00;

        }       
       
        /// <summary>
        /// 把表格中的数据固化到list的泛型里
        /// </summary>
        private void Data_Transfer()
        {

            #region 基本信息

            // Reads the sheet into three lists: one basic-information record, one record per
            // report row, and one per non-blank other-material row. Each code field is obtained by
            // passing the matching display text to a TS_SX_TextToCode method.
            List<AccountingSystemBasicInfo> lst_cwkjzdba_jbxx = new List<AccountingSystemBasicInfo>();
            List<AccountingReportRecord> lst_CwKjzdba_kjbbqk = new List<AccountingReportRecord>();
            List<AccountingOtherDocument> lst_CwKjzdba_qtzl = new List<AccountingOtherDocument>();

            AccountingSystemBasicInfo sw_sx_CwKjzdba_jbxx = new AccountingSystemBasicInfo();
                        
            // Fixed rows 3 to 14 supply the period, the system choices and the method choices. The
            // extraction row is read at RowCount - 2 and the signer row at RowCount - 1, so both
            // stay correct after rows are inserted or removed above them.
            sw_sx_CwKjzdba_jbxx = new AccountingSystemBasicInfo
            { //申请表-财会制度备案-基本信息-4
                                  
                sqq = this.fpSpread1.ActiveSheet.Cells[3, 2].Text,           //申请起期

                sqz = this.fpSpread1.ActiveSheet.Cells[3, 4].Text,      //申请止期
 
                kjzd_mc = this.fpSpread1.ActiveSheet.Cells[5, 2].Text,       //会计制度名称代码
                kjzd_dm = TS_SX_TextToCode.TS_CW_KJZD(this.fpSpread1.ActiveSheet.Cells[5, 2].Text),
                kjzd_bz = this.fpSpread1.ActiveSheet.Cells[5, 4].Text,       //会计制度备注
               
                cwzd_mc = this.fpSpread1.ActiveSheet.Cells[6, 2].Text,        //财务制度名称代码
                cwzd_dm = TS_SX_TextToCode.TS_CW_CWZD(this.fpSpread1.ActiveSheet.Cells[6, 2].Text),
                cwzd_bz = this.fpSpread1.ActiveSheet.Cells[6, 4].Text,        //财务制度备注

                dzyhptxff_mc = this.fpSpread1.ActiveSheet.Cells[7, 2].Text,    //低值易耗品摊销方法名称
                dzyhptxff_dm = TS_SX_TextToCode.TS_CW_TXFF(this.fpSpread1.ActiveSheet.Cells[7, 2].Text),
                dzyhptxff_bz = this.fpSpread1.ActiveSheet.Cells[7, 4].Text,     //低值易耗品摊销方法备注

                zjff_dl_mc = this.fpSpread1.ActiveSheet.Cells[8, 2].Text,       //折旧方法--大类
                zjff_dl_dm = TS_SX_TextToCode.TS_CW_ZJFFDL(this.fpSpread1.ActiveSheet.Cells[8, 2].Text),
                zjff_dl_bz = this.fpSpread1.ActiveSheet.Cells[8, 4].Text,        //折旧方法备注

                zjff_xl_mc = this.fpSpread1.ActiveSheet.Cells[9, 2].Text,        //折旧方法--小类
                zjff_xl_dm = TS_SX_TextToCode.TS_CW_ZJFFXL(this.fpSpread1.ActiveSheet.Cells[9, 2].Text),

                cbhsf_mc = this.fpSpread1.ActiveSheet.Cells[10, 2].Text,     //成本核算方法
                cbhsf_dm = TS_SX_TextToCode.TS_CW_CBHSFF(this.fpSpread1.ActiveSheet.Cells[10, 2].Text),
                cbhsf_bz = this.fpSpread1.ActiveSheet.Cells[10, 4].Text,     //成本核算方法备注

                cwbbbsxl_mc = this.fpSpread1.ActiveSheet.Cells[11, 2].Text,            //财务报表报送系列
                cwbbbsxl_dm = TS_SX_TextToCode.TS_CW_CWBBBSXL(this.fpSpread1.ActiveSheet.Cells[11, 2].Text),

                kjhsrj_mc = this.fpSpread1.ActiveSheet.Cells[14, 0].Text,      //会计核算软件
                kjhsrj_bbh = this.fpSpread1.ActiveSheet.Cells[14, 1].Text,
                kjhsrj_qysj = this.fpSpread1.ActiveSheet.Cells[14, 2].Text,
                kjhsrj_sjklx_mc = this.fpSpread1.ActiveSheet.Cells[14, 3].Text,
                kjhsrj_sjklx_dm = TS_SX_TextToCode.TS_CW_SJKLX(this.fpSpread1.ActiveSheet.Cells[14, 3].Text),
                kjhsrj_bz = this.fpSpread1.ActiveSheet.Cells[14, 4].Text,
                                  
                //开采油气资源企业
                kcyq_kqqyzczhff_mc = this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 2, 0].Text,    //开采油气资源企业--油气资源资产折耗方法名称
                kcyq_kqqyzczhff_dm = TS_SX_TextToCode.TS_CW_KQQYZCXHFF(this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 2, 0].Text),
                kcyq_ktzctxff_mc = this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 2, 1].Text,      //开采油气资源企业--井下开采形成的固定资产的折旧方法名称
                kcyq_ktzctxff_dm = TS_SX_TextToCode.TS_CW_KQQYZCXHFF(this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 2, 1].Text),
                kcyq_kfzczjff_mc = this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 2, 3].Text,      //地面开采形成固定资产的折旧方法名称
                kcyq_kfzczjff_dm = TS_SX_TextToCode.TS_CW_KQQYZCXHFF(this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 2, 3].Text),
                
               
                jbr = this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 1].Text,     //经办人
                fzr = this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 3].Text,     //负责人
                bgrq = this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 5].Text      //备考日期

            };

            // The save handler calls StopCellEditing before this method runs, which is what makes
            // the values read above current.
            this.fpSpread1.StopCellEditing();
            lst_cwkjzdba_jbxx.Add(sw_sx_CwKjzdba_jbxx);

             

            #endregion

            #region 会计报表情况

            //会计报送制度从第18行开始，第21行为其他资料,到32
            int ic = 17;    //会计报表从17开始
            int li_qc = 0;  //从一直到其他资料
            int li_jc = 0;  //开采油气云资源企业

            for (int i = 18; i < this.fpSpread1.ActiveSheet.RowCount; i++)
            {
                if (this.fpSpread1.ActiveSheet.Cells[i, 0].Text == "其他资料")
                {
                    li_qc = i - 1;
                }
                if (this.fpSpread1.ActiveSheet.Cells[i, 0].Text == "开采油（气）资源企业")
                {
                    li_jc = i;
                }
            }

            // Builds one report record per row from 17 to li_qc. The deadline code is looked up by
            // the time and the deadline joined with a hyphen, for example 年报-4个月, because a
            // deadline such as 15日 is offered under both 季报 and 月报.
            for (int i = ic; i <= li_qc; i++)
            {              
                AccountingReportRecord sw_sx_CwKjzdba_kjbbqk = new AccountingReportRecord();
                sw_sx_CwKjzdba_kjbbqk = new AccountingReportRecord
                {
                    kjbb_mc = this.fpSpread1.ActiveSheet.Cells[i, 0].Text,    //会计报表名称
                    kjbb_dm = TS_SX_TextToCode.TS_CW_KJBBMC(this.fpSpread1.ActiveSheet.Cells[i, 0].Text),

                    bssj_mc = this.fpSpread1.ActiveSheet.Cells[i, 1].Text,    //报送时间
                    bssj_dm = TS_SX_TextToCode.TS_CW_BSSJ(this.fpSpread1.ActiveSheet.Cells[i, 1].Text),

                    bsqx_mc = this.fpSpread1.ActiveSheet.Cells[i, 2].Text,    //报送期限
                    bsqx_dm = TS_SX_TextToCode.TS_CW_BSQX(this.fpSpread1.ActiveSheet.Cells[i, 1].Text + "-" + this.fpSpread1.ActiveSheet.Cells[i, 2].Text),

                    kjbblx_mc = this.fpSpread1.ActiveSheet.Cells[i, 3].Text,  //会计报表类型
                    kjbblx_dm = TS_SX_TextToCode.TS_CW_BBLX(this.fpSpread1.ActiveSheet.Cells[i, 3].Text),
 
                    bz = this.fpSpread1.ActiveSheet.Cells[i, 4].Text          //备注

                };
                this.fpSpread1.StopCellEditing();
                lst_CwKjzdba_kjbbqk.Add(sw_sx_CwKjzdba_kjbbqk);
            }

            // The other-material rows run from li_qc + 3 to the row before the extraction label. A
            // row is kept when either its name in column 0 or its remark in column 2 is non-empty,
            // so fully blank rows left by Add_Lin are dropped.
            for (int i = li_qc + 3; i < li_jc; i++)
            {
                string qtzl = "";
                string bz = "";

                qtzl = this.fpSpread1.ActiveSheet.Cells[i, 0].Text;
                bz = this.fpSpread1.ActiveSheet.Cells[i, 2].Text;
                if ((qtzl != "" && qtzl != string.Empty) || (bz != "" && bz != string.Empty))
                {
                    AccountingOtherDocument sw_sx_CwKjzdba_qtzl = new AccountingOtherDocument();
                    sw_sx_CwKjzdba_qtzl = new AccountingOtherDocument
                    {
                        qtzlmc = qtzl,        //其他资料
                        bz = bz               //备注

                    };
                    this.fpSpread1.StopCellEditing();
                    lst_CwKjzdba_qtzl.Add(sw_sx_CwKjzdba_qtzl);
                }
            }

            #endregion

            // Assigned last, so the form's three lists are replaced only after all of them have
            // been built.
            BasicInfoList = lst_cwkjzdba_jbxx;
            AccountingReportList = lst_CwKjzdba_kjbbqk;
            OtherDataList = lst_CwKjzdba_qtzl;
 
        }
    }
}
