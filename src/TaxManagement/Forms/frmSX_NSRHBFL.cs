/*
 * Drives a taxpayer merger (split) application. When first shown, it opens two spreadsheet
 * templates and takes the pre- and post-merge taxpayers chosen in the frmSX_NSRHBFL_CSH dialog. It
 * then asks the tax service for each pre-merge taxpayer's arrears and writes all three sections
 * into fpSpread1, growing each section with Add_line. fpSpread2 lists supporting documents; its
 * button column uploads a picked file under a GUID name and marks the row uploaded. Saving checks
 * the service for a pending application, validates required cells, packs uploaded attachment names
 * into ClassLib.SxParm, reads the sheet back and hands the four shared lists to frmSX_NSRHBFL_MX.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using Model = Pelbevio.eTax.TaxManagement.Model;
using ClassLib = Pelbevio.eTax.TaxManagement.ClassLib;
using BLL = Pelbevio.eTax.TaxManagement.BLL;

using FarPoint.Win.Spread;

using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_NSRHBFL : Form
    {
        /// <summary>
        /// Pre-merge taxpayers returned by the setup dialog. GetBw_QSXX_Return sets each entry's
        /// sfqs to "Y" or "N" depending on whether arrears rows came back, and Data_Loading turns
        /// that into the check box in column 5.
        /// </summary>
        public List<Model.MergerPreviousTaxpayer> lst_hbflq;

        /// <summary>
        /// Post-merge taxpayers: first the dialog's entries shown by Data_Loading, then replaced on
        /// save by the rows read back from the sheet.
        /// </summary>
        public List<Model.MergerResultingTaxpayer> lst_hbflh;
        
        /// <summary>
        /// Basic application information, built on save from fixed cells of fpSpread1; it holds a
        /// single entry.
        /// </summary>
        public List<Model.MergerBasicInfo> lst_jbxx;

        /// <summary>
        /// Arrears rows from the tax service; it stays null when no pre-merge taxpayer returned
        /// any, and Data_Loading then skips the arrears section.
        /// </summary>
        public List<Model.MergerArrearsInfo> lst_qsxx;

        /// <summary>
        /// Main application sheet. Its sections are found by heading text in column 0, and its last
        /// row holds the applicant (column 1) and the date (column 4).
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1;

        private System.Windows.Forms.ToolStrip toolStrip1;

        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;

        private System.Windows.Forms.ToolStripButton tsbSave;

        /// <summary>
        /// Attachment list starting at row 2. Column 1's Tag is copied into the attachment XML,
        /// column 7 holds the upload status with the stored file name in its Tag, column 8 holds
        /// the upload button and column 9 the local path.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread2;

        private FarPoint.Win.Spread.SheetView sheetView1;

        private System.Windows.Forms.Panel panel1;

		private int line_1 = 0;

		private int line_2 = 0;

        private System.ComponentModel.IContainer components = null;

		public frmSX_NSRHBFL()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Opens both templates before the dialog, because the dialog's results are written into
		/// cells the templates define. When Receipt is false nothing is filled and saving is
		/// disabled. Indexing PreMergeEntries[0] needs the dialog to return at least one pre-merge
		/// entry.
		/// </summary>
		private void frmSX_NSRHBFL_Shown(object sender, EventArgs e)
        {
            string fileName = System.IO.Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\NSRHBFL", "SSSX_NSRHBFL.xml");
            string FLZLXml = System.IO.Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\NSRHBFL", "SSSX_NSRHBFL_FLZL.xml");

            fpSpread1.Open(fileName);
            fpSpread2.Open(FLZLXml);
            frmSX_NSRHBFL_CSH frm = new frmSX_NSRHBFL_CSH();
            frm.ShowDialog();
            if (frm.Receipt)
            {
                FarPoint.Win.Spread.SheetView fs = this.fpSpread1.ActiveSheet;

                Sys_Comp comp = PublicInfo.Sys_Comp;

                fpSpread1.ActiveSheet.Cells[1, 1].Text = comp.NSRSBH;

                fpSpread1.ActiveSheet.Cells[1, 4].Text = comp.NSRMC;

                fpSpread1.ActiveSheet.Cells[2, 4].Text = frm.PreMergeEntries[0].bglx.ToString();

                // Today's date goes into the bottom row's column 4, which tsbSave_Click reads back
                // as bgrq.
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 4].Text = System.DateTime.Now.ToString("yyyy-MM-dd");
                
                this.lst_hbflq = frm.PreMergeEntries;

                this.lst_hbflh = frm.PostMergeEntries;

				// Both lists must be assigned first, because Data_Loading iterates them and
				// fetches arrears per pre-merge entry.
				this.Data_Loading();
            }
            else
            {
                this.tsbSave.Enabled = false;
            }
        }

		private void frmSX_NSRHBFL_Load(object sender, EventArgs e)
		{
			
		}
        
        /// <summary>
        /// Checks run in order and the first failure stops with a warning: pending-application
        /// check, first attachment uploaded, merger time, reason, approval document, applicant.
        /// Only after all of them pass are the attachment XML and the sheet data built.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
		{
            FarPoint.Win.Spread.SheetView fs = this.fpSpread1.ActiveSheet;
            if (!this.Daiban_Check())
            {
                return;
            }
            // Only row 2, the first attachment row, is tested for the not-uploaded status here.
            if (this.fpSpread2.ActiveSheet.Cells[2, 7].Text.ToString() == "未上传")
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示：\r\n\r\n请先上传附列资料！");
                return;
            }
            if (this.fpSpread1.ActiveSheet.Cells[2, 1].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[2, 1].Text == null)
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示：\r\n\r\n合并（分立）时间不能为空，请填写！");
                return;
            }
            if (this.fpSpread1.ActiveSheet.Cells[3, 1].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[3, 1].Text == null)
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示：\r\n\r\n合并（分立）原因不能为空，请填写！");
                return;
            }
            if (this.fpSpread1.ActiveSheet.Cells[4, 1].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[4, 1].Text == null)
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示：\r\n\r\n批准合并（分立）文件和决议不能为空，请填写！");
                return;
            }
            // The applicant sits in the last row, so its index follows any rows Add_line inserted.
            if (this.fpSpread1.ActiveSheet.Cells[fs.RowCount - 1, 1].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[fs.RowCount - 1, 1].Text == null)
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示：\r\n\r\n申请人不能为空，请填写！");
                return;
            }
            string wjbh = "";
            #region 附件明细整理

            //读取XML
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // The wjmxxxGrid element of this file supplies the row pattern for the attachment
            // details.
            doc.Load(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "TaxManagement\\SBMB\\FLZL.xml"));
            System.Xml.XmlNode wjmxxxGrid = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/wjmxxxGrid");
            // Clones the first child once for each attachment row after row 2. With 5 rows
            // (attachments in rows 2–4), two clones are appended, so children 0–2 line up with
            // rows 2–4 when the file holds a single row.
            for (int i = 3; i <= this.fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                wjmxxxGrid.AppendChild(wjmxxxGrid.ChildNodes.Item(0).Clone());
            }

            // Child i-2 receives row i's column 1 Tag, a fixed "1" and the stored file name. Rows
            // not marked uploaded leave their cloned child as it was, and each stored name is
            // appended to wjbh followed by a comma.
            for (int i = 2; i <= this.fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                if (this.fpSpread2.ActiveSheet.Cells[i, 7].Text == "已上传")
                {
                    string wjlmc = this.fpSpread2.ActiveSheet.Cells[i, 7].Tag.ToString();
                    wjmxxxGrid.ChildNodes[i - 2].ChildNodes.Item(0).InnerText = (this.fpSpread2.ActiveSheet.Cells[i, 1].Tag.ToString());
                    wjmxxxGrid.ChildNodes[i - 2].ChildNodes.Item(1).InnerText = ("1");
                    wjmxxxGrid.ChildNodes[i - 2].ChildNodes.Item(2).InnerText = (wjlmc);
                    wjbh = wjbh + wjlmc + ",";
                }
            }
            ClassLib.SxParm.wjmx = wjmxxxGrid.InnerXml;
            // Drops the trailing comma, e.g. "a.jpg,b.zip," becomes "a.jpg,b.zip"; with no uploads
            // the value stays empty.
            ClassLib.SxParm.wjbh = wjbh.EndsWith(",") ? wjbh.Substring(0, wjbh.Length - 1) : wjbh;
            #endregion

            List<Model.MergerResultingTaxpayer> _lst_hbflh = new List<Model.MergerResultingTaxpayer>();
            List<Model.MergerBasicInfo> _lst_jbxx = new List<Model.MergerBasicInfo>();

            int cz2 = 0;
            int cz3 = 0;
            int cz4 = 0;

            // Finds section headings in column 0; cz3 becomes the first post-merge data row, two
            // rows below its heading.
            for (int i = 0; i < fs.RowCount; i++)
            {
                if (fs.Cells[i, 0].Text == "合并（分立）前基本情况")
                {
                    cz2 = i + 2;
                }
                else if (fs.Cells[i, 0].Text == "合并（分立）时欠缴税款情况")
                {
                    cz4 = i;
                }
                else if (fs.Cells[i, 0].Text == "合并（分立）后基本情况")
                {
                    cz3 = i + 2;
                }
            }
            // Post-merge rows run from cz3 through RowCount-2, because Add_line(2) keeps the last
            // post-merge row directly above the applicant row.
            for (int i = cz3; i <= fs.RowCount - 2; i++)
            {
                Model.MergerResultingTaxpayer fl = new Model.MergerResultingTaxpayer();
                // djxh comes from column 0's Tag, which Data_Loading set; a row without a Tag
                // throws on ToString.
                fl = new Model.MergerResultingTaxpayer
                {
                    nsrsbh = fs.Cells[i, 0].Text.ToString(),

                    djxh = this.fpSpread1.ActiveSheet.Cells[i, 0].Tag.ToString(),

                    nsrmc = fs.Cells[i, 1].Text.ToString(),

                    fzr = fs.Cells[i, 2].Text.ToString(),

                    scjydz = fs.Cells[i, 3].Text.ToString(),

                    bz = fs.Cells[i, 5].Text.ToString()
                };

                this.fpSpread1.StopCellEditing();

                _lst_hbflh.Add(fl);
            }
            Model.MergerBasicInfo js = new Model.MergerBasicInfo();
            // bglx_dm is the code TS_DM_HBFLLX returns for the change-type text in cell [2,4], and
            // bgrq is the date written when the form was shown.
            js = new Model.MergerBasicInfo
            {
                nsrsbh = fs.Cells[1, 1].Text.ToString(),

                nsrmc = fs.Cells[1, 4].Text.ToString(),

                hbflsj = fs.Cells[2, 1].Text.ToString(),

                bglx = fs.Cells[2, 4].Text.ToString(),

                bglx_dm = TS_SX_TextToCode.TS_DM_HBFLLX(fs.Cells[2, 4].Text.ToString()),

                hbflyy = fs.Cells[3, 1].Text.ToString(),

                pzhbjy = fs.Cells[4, 1].Text.ToString(),

                wjsy = fs.Cells[5, 1].Text.ToString(),

                sqr = fs.Cells[fs.RowCount - 1, 1].Text.ToString(),

                bgrq = fs.Cells[fs.RowCount - 1, 4].Text.ToString()
            };
            this.fpSpread1.StopCellEditing();

            _lst_jbxx.Add(js);

            this.lst_hbflh = _lst_hbflh;

            this.lst_jbxx = _lst_jbxx;

            // The detail form gets the dialog's pre-merge list unchanged, the post-merge and basic
            // lists just read, and the arrears gathered during loading.
            new frmSX_NSRHBFL_MX
            {
                lst_hbflq=this.lst_hbflq,
                lst_hbflh=_lst_hbflh,
                lst_jbxx= _lst_jbxx,
                lst_qsxx = this.lst_qsxx
            }.ShowDialog();
		}

		private void tsbPrint_Click(object sender, EventArgs e)
		{
		}

		private void tsbExport_Click(object sender, EventArgs e)
		{
		}

		private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
		{
		}
        
        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
        }

        /// <summary>
        /// Only the button in column 8 acts. The file is stored under a GUID in "N" format (32 hex
        /// digits, no hyphens) plus the text from the last dot on. For example, "report.final.jpg"
        /// yields the GUID followed by ".jpg".
        /// </summary>
        private void fpSpread2_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            if (e.Column == 8)
            {
                string qmcode = System.Guid.NewGuid().ToString("N");
                System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
                string FileUrl = string.Empty;
                openFileDialog.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip";

                #region 获取文件格式
                int dot = 0;
                string Extension = string.Empty;
                string ds = string.Empty;
                #endregion
                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    FileUrl = openFileDialog.FileName;
                }
                else
                {
                    // Cancelling resets the row to not uploaded in black text and clears the shown
                    // local path.
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";

                    this.fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = "";
                    return;
                }

                dot = openFileDialog.FileName.LastIndexOf('.');
                Extension = openFileDialog.FileName.Substring(dot);

                string wjmc = qmcode + Extension;

                System.IO.FileInfo fileInfo = new FileInfo(FileUrl);
                #region FTP上传
                // On success the status turns red, the stored name goes into the status cell's Tag
                // for tsbSave_Click, and column 9 shows the local path.
                bool b = ClassLib.FtpUpload.UploadFileByBW(openFileDialog.FileName.ToString(), wjmc);
                if (b == true)
                {
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "已上传";
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 7].Tag = wjmc;



                    this.fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = FileUrl;


                    //添加文件生成到客户端附加目录文件夹
                    if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\\\flzl_temp"))
                    {
                        System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\\\flzl_temp");
                    }


                    // A copy under the stored name is kept in flzl_temp beside the executable,
                    // replacing any file of that name.
                    string sourceFile = openFileDialog.FileName, destFile = System.Windows.Forms.Application.StartupPath + "\\\\flzl_temp\\\\" + wjmc;

                    System.IO.File.Copy(sourceFile, destFile, true);

                    Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("系统提示：\r\n\r\n" + "上传成功");
                }
                else
                {
                    // On failure the status reverts to not uploaded; a Tag or path left from an
                    // earlier upload in that row stays, but save reads the Tag only for rows
                    // marked uploaded.
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示：\r\n\r\n" + "上传失败");
                    this.fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";

                    this.fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
                }
                #endregion
            }
        }

        private void Button_coordinates()
        {
        }
        
        /// <summary>
        /// Inserts one row at RowCount-len and shifts the current content down. The new row copies
        /// the row now below it, formatting included since dataOnly is false, and that lower row's
        /// text is then blanked for the next entry. Example: with 16 rows and len 8, a row goes in
        /// at 8, old row 8 moves to 9, is copied back into 8, and row 9 is cleared. Rows from 7
        /// down are then set to 30 high.
        /// </summary>
        private void Add_line(int len)
        {
            FarPoint.Win.Spread.SheetView fs = this.fpSpread1.ActiveSheet;

            fs.AddRows(fs.RowCount - len, 1);

            fs.CopyRange(fs.RowCount - len, 0, fs.RowCount - len - 1, 0, 1, fs.ColumnCount, false);

            for (int i = 0; i < fs.ColumnCount; i++)
            {
                fs.Cells[fs.RowCount - len, i].Text = "";
            }

            for (int i = 7; i <= fs.RowCount - 1; i++)
            {
                fs.Cells[i, 0].Row.Height = 30f;
            }
        }

        /// <summary>
        /// Arrears are fetched first so that sfqs and lst_qsxx are set. Sections are then filled
        /// top to bottom, so each later heading is searched only after the earlier sections have
        /// grown.
        /// </summary>
        private void Data_Loading()
        {
            this.GetBw_QSXX_Return();

            for (int i = 0; i < this.lst_hbflq.Count; i++)
            {
                // Each entry after the first calls Add_line. len is chosen so the previous entry's
                // row sits at RowCount-len, which lets entry i land at row i+8 (i+cz_2 and i+cz_3
                // in the later sections).
                if (this.lst_hbflq.Count > 1 && i >= 1)
                {
                    this.Add_line(8);
                }
                this.fpSpread1.ActiveSheet.Cells[i + 8, 0].Text = this.lst_hbflq[i].nsrsbh.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 8, 1].Text = this.lst_hbflq[i].nsrmc.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 8, 2].Text = this.lst_hbflq[i].fzr.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 8, 3].Text = this.lst_hbflq[i].scjydz.ToString();
                
                this.fpSpread1.ActiveSheet.Cells[i + 8, 0].Tag = this.lst_hbflq[i].djxh.ToString();

                // "Y" ticks the column 5 check box; any other sfqs value clears it.
                if (this.lst_hbflq[i].sfqs.ToString() == "Y")
                {
                    this.fpSpread1.ActiveSheet.Cells[i + 8, 5].Value = true;
                }
                else
                {
                    this.fpSpread1.ActiveSheet.Cells[i + 8, 5].Value = false;
                }
            }

            int cz_2 = 0;

            if (this.lst_qsxx != null)
            {
                // The heading search starts at row 9, below the first pre-merge row, and data
                // begins two rows below the heading.
                for (int i = 9; i < this.fpSpread1.ActiveSheet.RowCount; i++)
                {
                    if (this.fpSpread1.ActiveSheet.Cells[i, 0].Text == "合并（分立）时欠缴税款情况")
                    {
                        cz_2 = i + 2;
                        break;
                    }
                }
                for (int i = 0; i < this.lst_qsxx.Count; i++)
                {
                    if (this.lst_qsxx.Count > 1 && i >= 1)
                    {
                        this.Add_line(5);
                    }

                    this.fpSpread1.ActiveSheet.Cells[i + cz_2, 0].Text = this.lst_qsxx[i].nsrsbh.ToString();
                    this.fpSpread1.ActiveSheet.Cells[i + cz_2, 1].Text = this.lst_qsxx[i].nsrmc.ToString();
                    // The tax item code is shown as text through TS_DM_ZSXM.
                    this.fpSpread1.ActiveSheet.Cells[i + cz_2, 2].Text = ClassLib.TS_SX_CodeToText.TS_DM_ZSXM(this.lst_qsxx[i].sz.ToString());
                    this.fpSpread1.ActiveSheet.Cells[i + cz_2, 3].Text = this.lst_qsxx[i].se.ToString();
                    this.fpSpread1.ActiveSheet.Cells[i + cz_2, 4].Text = this.lst_qsxx[i].sqq.ToString();
                    this.fpSpread1.ActiveSheet.Cells[i + cz_2, 5].Text = this.lst_qsxx[i].sqz.ToString();
                }

            }

            int cz_3 = 0;
            // Searched only after the arrears rows are inserted, so cz_3 reflects their final
            // position.
            for (int i = 9; i < this.fpSpread1.ActiveSheet.RowCount; i++)
            {
                if (this.fpSpread1.ActiveSheet.Cells[i, 0].Text == "合并（分立）后基本情况")
                {
                    cz_3 = i + 2;
                    break;
                }
            }
            for (int i = 0; i < this.lst_hbflh.Count; i++)
            {
                if (this.lst_hbflh.Count > 1 && i >= 1)
                {
                    this.Add_line(2);
                }

                this.fpSpread1.ActiveSheet.Cells[i + cz_3, 0].Text = this.lst_hbflh[i].nsrsbh.ToString();

                this.fpSpread1.ActiveSheet.Cells[i + cz_3, 0].Tag = this.lst_hbflh[i].djxh.ToString();

                this.fpSpread1.ActiveSheet.Cells[i + cz_3, 1].Text = this.lst_hbflh[i].nsrmc.ToString();

                this.fpSpread1.ActiveSheet.Cells[i + cz_3, 2].Text = this.lst_hbflh[i].fzr.ToString();

                this.fpSpread1.ActiveSheet.Cells[i + cz_3, 3].Text = this.lst_hbflh[i].scjydz.ToString();
            }
        }

        /// <summary>
        /// Behind a wait form, compresses the request from GetBw_QSXX for each pre-merge taxpayer
        /// and submits it. A reply without qsxxGridcxlb elements sets sfqs to "N". Otherwise each
        /// element becomes a MergerArrearsInfo with that taxpayer's name, number and djxh, sfqs
        /// becomes "Y", and lst_qsxx is replaced by that taxpayer's list. A failed request leaves
        /// sfqs untouched.
        /// </summary>
        public void GetBw_QSXX_Return()
        {
            ClassLib.WaitFormService.CreateWaitForm();

            for (int i = 0; i < this.lst_hbflq.Count; i++)
            {
                string xmlStr = ClassLib.SB_CompressStr.Compress(GetBw_QSXX(this.lst_hbflq[i].djxh.ToString()));
                ClassLib.SxResult result = new ClassLib.SxSoapClient().Submit_Request("SJJZ.DJ.CXZXSWDJZSQBXXQSDJRDYH.Commom", xmlStr);
                
                if (result.Flag)
                {
                    System.Xml.XmlDocument docs = new System.Xml.XmlDocument();
                    docs.LoadXml(result.Value);

                    XmlDocument tempDoc = new XmlDocument();
                    tempDoc.InnerXml = docs.InnerXml;

                    System.Xml.XmlNode temps = SBBW_XmlOpr.GetNodeByPath(tempDoc, "tiripPackage/returnState/returnMessage");

                    List<Pelbevio.eTax.TaxManagement.Model.MergerArrearsInfo> _lst_qsxx = new List<Pelbevio.eTax.TaxManagement.Model.MergerArrearsInfo>();
                    System.Xml.XmlElement root = docs.DocumentElement;
                    System.Xml.XmlNodeList nsjslb = root.GetElementsByTagName("qsxxGridcxlb");
                    if (nsjslb.Count <= 0)
                    {
                        this.lst_hbflq[i].sfqs = "N";
                    }
                    else
                    {


                        string sbrqq = "";
                        string sbrqz = "";
                        string jdfse = "";
                        string szcc = "";

                        foreach (System.Xml.XmlNode node in nsjslb)
                        {

                            System.Xml.XmlNodeList sbrqq1 = ((System.Xml.XmlElement)node).GetElementsByTagName("skssqq");
                            System.Xml.XmlNodeList sbrqz1 = ((System.Xml.XmlElement)node).GetElementsByTagName("skssqz");
                            System.Xml.XmlNodeList jdfse1 = ((System.Xml.XmlElement)node).GetElementsByTagName("qsje");

                            System.Xml.XmlNodeList szcc1 = ((System.Xml.XmlElement)node).GetElementsByTagName("zsxmDm");
                            // A missing child element yields no node, so reading InnerText throws
                            // and the catch leaves that field empty.
                            try
                            {
                                sbrqq = sbrqq1[0].InnerText;
                            }
                            catch
                            {
                                sbrqq = "";
                            }
                            try
                            {
                                sbrqz = sbrqz1[0].InnerText;
                            }
                            catch
                            {
                                sbrqz = "";
                            }

                            try
                            {
                                jdfse = jdfse1[0].InnerText;
                            }
                            catch
                            {
                                jdfse = "";
                            }
                            try
                            {
                                szcc = szcc1[0].InnerText;
                            }
                            catch
                            {
                                szcc = "";
                            }
                            Pelbevio.eTax.TaxManagement.Model.MergerArrearsInfo qs = new Pelbevio.eTax.TaxManagement.Model.MergerArrearsInfo();

                            qs = new Pelbevio.eTax.TaxManagement.Model.MergerArrearsInfo
                            {
                                nsrmc = this.lst_hbflq[i].nsrmc,

                                nsrsbh = this.lst_hbflq[i].nsrsbh,

                                djxh = this.lst_hbflq[i].djxh,

                                sz = szcc,

                                se = jdfse,

                                sqq = sbrqq,

                                sqz = sbrqz
                            };

                            this.fpSpread1.StopCellEditing();

                            _lst_qsxx.Add(qs);

                        }

                        this.lst_hbflq[i].sfqs = "Y";

                        this.lst_qsxx = _lst_qsxx;

                    }
                }
            }
            ClassLib.WaitFormService.CloseWaitForm();
        }

        /// <summary>
        /// Loads the request file and writes djxh into the first child of taxML. The XML text is
        /// returned uncompressed; GetBw_QSXX_Return compresses it.
        /// </summary>
        public string GetBw_QSXX(string djxh)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();

            Sys_Comp comp = PublicInfo.Sys_Comp;

            doc.Load(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "TaxManagement\\SBMB\\SSSX_NSRHBFL_QSXX_Request.xml"));
            System.Xml.XmlNode configDemoNode = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");

            configDemoNode.ChildNodes.Item(0).InnerText = djxh;
            return doc.InnerXml;

        }

        //待办检查：
        //1.一个企业同时只能存在一个待办（直到申请至全部办结或作废）
        /// <summary>
        /// 待办检查
        /// </summary>
        /// <returns></returns>
        public bool Daiban_Check()
        {
            // Asks the service for this company's newest application with item code 0005 whose
            // status is not 08–11. The inner ORDER BY tjsj desc with rownum = 1 outside keeps only
            // the latest such row.
            Sys_Comp comp = PublicInfo.Sys_Comp;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("select tjsj,swsxmc,ztmc from( ");
            sb.Append("select t.tjsj,a.swsxmc,b.ztmc from sw_sx_bsy t,dm_dzswj_swsx a,dm_dzswj_zt b where t.swsxdm = a.swsxdm and t.clzt = b.ztdm ");
            // Single quotes in FxDjxh are doubled so the value stays inside the SQL literal, and a
            // null becomes an empty value.
            sb.Append("and t.djxh=' " + (comp.FxDjxh ?? "").Replace("'", "''") + "' and t.swsxdm = '0005' and t.clzt not in('08','09','10','11') order by tjsj desc ) x where rownum = 1");

            ClassLib.SxResult result = new ClassLib.SxSoapClient().Submit_Request("SJJZ.TY.SDSXWCQKCX.Commom", ClassLib.SB_CompressStr.Compress(sb.ToString()));
            
            
            if (result.Flag)
            {
                System.Xml.XmlDocument docs = new System.Xml.XmlDocument();
                docs.LoadXml(result.Value);

                XmlDocument tempDoc = new XmlDocument();
                tempDoc.InnerXml = docs.InnerXml;

                System.Xml.XmlNode temps = SBBW_XmlOpr.GetNodeByPath(tempDoc, "tiripPackage/returnState/returnMessage");

                System.Xml.XmlElement root = docs.DocumentElement;
                System.Xml.XmlNodeList nsjslb = root.GetElementsByTagName("sxwcqkGridlb");
                // No row means no pending application, so saving may go on; a failed request also
                // returns true.
                if (nsjslb.Count <= 0)
                {
                    return true;
                }
                else
                {
                    string tjsj = "";
                    string swsxmc = "";
                    string ztmc = "";
                    // The message uses the values of the last element; absent fields become empty
                    // through the catches.
                    foreach (System.Xml.XmlNode node in nsjslb)
                    {

                        System.Xml.XmlNodeList tjsj1 = ((System.Xml.XmlElement)node).GetElementsByTagName("tjsj");
                        System.Xml.XmlNodeList swsxmc1 = ((System.Xml.XmlElement)node).GetElementsByTagName("swsxmc");
                        System.Xml.XmlNodeList ztmc1 = ((System.Xml.XmlElement)node).GetElementsByTagName("ztmc");
                        try
                        {
                            tjsj = tjsj1[0].InnerText;
                        }
                        catch
                        {
                            tjsj = "";
                        }
                        try
                        {
                            swsxmc = swsxmc1[0].InnerText;
                        }
                        catch
                        {
                            swsxmc = "";
                        }

                        try
                        {
                            ztmc = ztmc1[0].InnerText;
                        }
                        catch
                        {
                            ztmc = "";
                        }

                    }
                    // After the warning, the wait form is closed and the save button is disabled
                    // before false is returned.
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示：\r\n\r\n您在" + tjsj + "已存在【" + swsxmc + "】待办信息,当前状态【" + ztmc + "】");
                    ClassLib.WaitFormService.CloseWaitForm();
                    this.tsbSave.Enabled = false;
                    return false;
                }
            }
            else
            {
                
                return true;
            }
        }

        /// <summary>
        /// Releases the component container only when disposing explicitly, not from a finalizer.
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
