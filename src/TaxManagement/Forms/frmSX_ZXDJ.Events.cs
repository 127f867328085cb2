/*
 * Runs a two-grid data-entry form. fpSpread1 holds the main sheet and fpSpread2 an attachment
 * list, and both are opened from XML templates when the form is first shown. The Shown handler
 * asks a modal frmSX_ZXDJ_CSH dialog for four values kept in the gs_ fields. Data_loding1 and
 * Initialization_Message then query a SOAP service and write the replies into fixed cells and
 * added rows. Attachment buttons upload chosen files and keep the generated names in cell Tags.
 * Saving validates the sheet, stores the attachment list in SxParm, packs the cells into
 * CancelRegBasicInfo and CancelRegOtherDocument lists and passes them, with lst_zxdj_zjzl, to a
 * frmSX_ZXDJ_MX dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using System.Xml;
using System.IO;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_ZXDJ : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The four gs_ values start empty and are copied from the frmSX_ZXDJ_CSH dialog in the
        /// Shown handler. gs_zxyy selects the branch in Data_loding1 and the cell locking in
        /// fpSpread1_CellClick. gs_xzqhdm is passed to the code picker, and gs_xnsrsbh goes into
        /// the GetBw_NSRDJXX request.
        /// </summary>
        public string   gs_xzqhdm          = "";
        public string   gs_xzqhmc          = "";
        public string   gs_xnsrsbh          = "";
        public string   gs_zxyy            = "";

        public frmSX_ZXDJ()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Load handler is empty, so all setup happens here. Both sheets must be opened before
        /// any cell is written, because every fixed row and column index used below refers to the
        /// template layout.
        /// </summary>
        private void frmSX_ZXDJ_Shown(object sender, EventArgs e)
        {
            
            //填充表格
            string _filePath = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\ZXDJ", "SSSX_ZXDJ.xml");
            this.fpSpread1.Open(_filePath);

            // SxParm.flow equal to "2" picks the _DS attachment template. Any other value,
            // including null, picks the plain one.
            if (SxParm.flow == "2")
            {
                string _filePath2 = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\ZXDJ", "SSSX_ZXDJ_FLZL_DS.xml");
                this.fpSpread2.Open(_filePath2);
            }
            else
            {
                string _filePath2 = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\ZXDJ", "SSSX_ZXDJ_FLZL.xml");
                this.fpSpread2.Open(_filePath2);
            }
           
            // PublicInfo.Sys_Comp supplies row 1: column 1 gets NSRSBH and column 4 gets NSRMC.
            Sys_Comp icomp = PublicInfo.Sys_Comp;
            this.fpSpread1.ActiveSheet.Cells[1, 1].Text = icomp.NSRSBH;
            this.fpSpread1.ActiveSheet.Cells[1, 4].Text = icomp.NSRMC;
            // The last row is the one later read for jbr and sqrq. Its column 4 gets today's date
            // as year-month-day joined by hyphens.
            this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount-1, 4].Text = System.DateTime.Now.ToString("yyyy-MM-dd");
            frmSX_ZXDJ_CSH ICSH = new frmSX_ZXDJ_CSH();            
            // ShowDialog blocks until the dialog closes, so its gs_ fields are final when they are
            // read below.
            ICSH.ShowDialog();

            // An empty reason leaves the form read-only: the add, delete and save buttons are
            // disabled and no service query is made.
            if (ICSH.gs_zxyy == "")
            {
                this.tsb_Addline.Enabled = false;
                this.tsb_Deleteline.Enabled = false;
                this.tsbSave.Enabled = false;               
            }
            else
            {
                // Copies the dialog results into this form's fields before Data_loding1 and the
                // request builders read them.
                gs_xnsrsbh = ICSH.gs_xnsrsbh;
                gs_xzqhdm = ICSH.gs_xzqhdm;
                gs_xzqhmc = ICSH.gs_xzqhmc;
                gs_zxyy = ICSH.gs_zxyy;

                this.fpSpread1.ActiveSheet.Cells[2, 1].Text = gs_zxyy;

                // Data_loding1 never closes the wait form. Initialization_Message closes it on
                // each of its return paths, either directly or through Data_Loading. This order
                // keeps the wait form up through both service calls.
                WaitFormService.CreateWaitForm();
                Data_loding1();
                this.Initialization_Message();
            }
        }

        private void frmSX_ZXDJ_Load(object sender, EventArgs e)
        {
           
        }

        #region 工具栏事件
        /// <summary>
        /// Checks run in a fixed order and stop at the first failure with a warning. SxParm is
        /// written and the detail dialog opened only after every check has passed.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            //【1】. 代办事项 未完成 拦截
            if (!this.Daiban_Check()) return;

            //【2】. 获取起始行
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            // rowStart is the row after the one whose column 0 reads "税务资料种类". The scan stops
            // before the last row. If no such row exists, rowStart stays 0 and the later loops
            // cover the whole sheet except its last row.
            int rowStart = 0;
            for (int i = 0; i < sheetView.RowCount - 1; i++)
            {
                if (sheetView.Cells[i, 0].Text == "税务资料种类")
                {
                    rowStart = i + 1;
                    break;
                }
            }            
           
            // Row 3 column 1 is later stored as zxyysm, and the last row's column 1 as jbr. Both
            // are mandatory.
            if (this.fpSpread1.ActiveSheet.Cells[3, 1].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[3, 1].Text == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n注销原因说明为空，请填写！");
                return;
            }
            
            if (this.fpSpread1.ActiveSheet.Cells[sheetView.RowCount - 1, 1].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[sheetView.RowCount - 1, 1].Text == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n经办人为空，请填写！");
                return;
            }
            
            // Each row between the header and the last row must have both column 0 and column 4
            // filled, or both empty. Fully empty rows are skipped here and again when the models
            // are built, so blank lines added by the add button never block saving.
            for (int i = rowStart; i < sheetView.RowCount - 1; i++)
            {
                if (this.fpSpread1.ActiveSheet.Cells[i, 0].Text == "" && this.fpSpread1.ActiveSheet.Cells[i, 4].Text == "")
                {
                    continue;
                }

                if (this.fpSpread1.ActiveSheet.Cells[i, 0].Text == "" && this.fpSpread1.ActiveSheet.Cells[i, 4].Text != "")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n收缴其他税务资料情况【数量】项目不为空时,请填写税务资料种类！");
                    return;
                }

                if (this.fpSpread1.ActiveSheet.Cells[i, 4].Text == "" && this.fpSpread1.ActiveSheet.Cells[i, 0].Text != "")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n收缴其他税务资料情况【税务资料种类】项目不为空时,请填写数量！");
                    return;
                }
                // This is reached only when column 4 has text. For example "3" passes, while "1.5"
                // or "three" brings the warning.
                if (!isNumberic(this.fpSpread1.ActiveSheet.Cells[i, 4].Text))
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n收缴其他税务资料情况【数量】项目只允许输入数值，请重新填写！");
                    return;
                }
            }
            
            //【4】. 逻辑验证
            if (this.fpSpread1.ActiveSheet.Cells[2, 1].Text == "因住所、经营地点变动而改变税务登记机关" && this.fpSpread1.ActiveSheet.Cells[4, 3].Text == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n迁达地主管税务机关为空，请选择！");
                return;
            }

            #region 获取附件文件明细
            //获取附件信息
            string _fjxx = "";

            // FLZL.xml supplies the wjmxxxGrid element, whose first child serves as the template
            // for one attachment entry.
            XmlDocument _xmlDoc = new XmlDocument();
            _xmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\FLZL.xml"));
            XmlNode XmlNode = SBBW_XmlOpr.GetNodeByPath(_xmlDoc, "taxML/wjmxxxGrid");            

            // Clones the first child once for each fpSpread2 row from 3 up, giving RowCount-2
            // children, one per grid row from row 2. For example, RowCount 6 adds three clones,
            // making four children for rows 2 to 5. All cloning happens before any child is
            // filled, so every clone is an unfilled copy of the template.
            for (int i = 3; i <= this.fpSpread2.ActiveSheet.RowCount-1;i++)
            {
                XmlNode.AppendChild(XmlNode.ChildNodes.Item(0).Clone());                
            }

            for (int i = 2; i <= this.fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                // Only rows marked "已上传" by fpSpread2_ButtonClicked are filled, and other children
                // keep the template text. Child i-2 belongs to grid row i. The file name comes
                // from the status cell Tag set on upload, and column 1 must carry a Tag for such
                // rows because ToString is called on it.
                if (this.fpSpread2.ActiveSheet.Cells[i, 7].Text == "已上传")
                {
                    string _wjbh = this.fpSpread2.ActiveSheet.Cells[i, 7].Tag.ToString();

                    XmlNode.ChildNodes[i - 2].ChildNodes.Item(0).InnerText = this.fpSpread2.ActiveSheet.Cells[i, 1].Tag.ToString();
                    XmlNode.ChildNodes[i - 2].ChildNodes.Item(1).InnerText = "1";
                    XmlNode.ChildNodes[i - 2].ChildNodes.Item(2).InnerText = _wjbh;

                    _fjxx += _wjbh + ",";
                }
            }

            // SxParm keeps both values for use outside this form. The grid XML holds one child per
            // attachment row, uploaded or not.
            SxParm.wjmx = XmlNode.InnerXml;
            // The trailing comma is trimmed, so two uploads give "a.jpg,b.zip" and no upload gives
            // an empty string.
            SxParm.wjbh = _fjxx.EndsWith(",") ? _fjxx.Substring(0, _fjxx.Length - 1) : _fjxx;
            #endregion

            List<CancelRegBasicInfo> lout = new List<CancelRegBasicInfo>();

            List<CancelRegOtherDocument> lout_qt = new List<CancelRegOtherDocument>();

            string bz = "";
            string cz = "";
            string dz = "";

            // Codes come from cell Tags and are read only when the cell has text. Row 4 column 1
            // gets its Tag in Data_loding1, row 4 column 3 from the picker in fpSpread1_CellClick,
            // and row 7 column 1 from the lookup in Data_loding1. Tag.ToString needs a Tag
            // whenever the text is set, while Convert.ToString for dz turns a missing Tag into an
            // empty string.
            if (sheetView.Cells[4, 1].Text == "" || sheetView.Cells[4, 1].Text == string.Empty)
            {
                bz = "";
            }
            else
            {
                bz = sheetView.Cells[4, 1].Tag.ToString();
            }

            if (sheetView.Cells[4, 3].Text == "" || sheetView.Cells[4, 3].Text == string.Empty)
            {
                cz = "";
            }
            else
            {
                cz = sheetView.Cells[4, 3].Tag.ToString();
            }
            
            if (sheetView.Cells[7, 1].Text == "" || sheetView.Cells[7, 1].Text == string.Empty)
            {
                dz = "";
            }
            else
            {
                dz = Convert.ToString(sheetView.Cells[7, 1].Tag);
            }

            CancelRegBasicInfo modeljbxx = new CancelRegBasicInfo();

            // Maps fixed template cells to fields. The _dm fields are derived from the displayed
            // text through TS_SX_CodeToText, and jbr and sqrq are read from whatever row is
            // currently last.
            modeljbxx = new CancelRegBasicInfo
                {
                    zxyy             = sheetView.Cells[2, 1].Text,
                    zxyy_dm          = TS_SX_CodeToText.TS_DM_ZXYY(sheetView.Cells[2, 1].Text),

                    hblx             = sheetView.Cells[2, 3].Text,
                    hblx_dm          = TS_SX_CodeToText.TS_DM_HBFLLX(sheetView.Cells[2, 3].Text),

                    sfbdfxs          = sheetView.Cells[2,5].Text,

                    zxyysm           = sheetView.Cells[3, 1].Text,

                    xzqhmc           = sheetView.Cells[4, 1].Text,
                    xzqhdm           = bz,
                    qddzgswjgmc      = sheetView.Cells[4, 3].Text,
                    qddzgswjgdm      = cz,                   

                    bdhdz            = sheetView.Cells[5, 1].Text,

                    pzjg             = sheetView.Cells[6, 1].Text,
                    pzwh             = sheetView.Cells[6, 3].Text,
                    pzrq             = sheetView.Cells[6, 5].Text,

                    xnsrsbh          = sheetView.Cells[7, 1].Text,
                    xnsrmc           = sheetView.Cells[7, 4].Text,
                    xnsrzgswjg       = sheetView.Cells[8, 1].Text,
                    xdjxh            = dz,                    

                    jbr              = sheetView.Cells[sheetView.RowCount - 1, 1].Text,
                    sqrq             = sheetView.Cells[sheetView.RowCount - 1, 4].Text,                   
                };

            this.fpSpread1.StopCellEditing();
            lout.Add(modeljbxx);

            #region          
            
            // Builds one CancelRegOtherDocument per non-empty row, using the same range and skip
            // rule as the validation loop. Every row collected here has therefore already passed
            // the pair and number checks.
            for (int i = rowStart; i < sheetView.RowCount - 1; i++)
            {
                if (this.fpSpread1.ActiveSheet.Cells[i, 0].Text == "" && this.fpSpread1.ActiveSheet.Cells[i, 4].Text == "")
                {
                    continue;
                }          

                CancelRegOtherDocument modelqtzj = new CancelRegOtherDocument();

                modelqtzj = new CancelRegOtherDocument
                    {
                        sjtaswzlzl   = sheetView.Cells[i, 0].Text,
                        sjqtswzlsl   = sheetView.Cells[i, 4].Text
                    };
                this.fpSpread1.StopCellEditing();
                lout_qt.Add(modelqtzj);
            }

            
            // The basic-info list always holds exactly one element. The certificate list is the
            // one Initialization_Message stored in lst_zxdj_zjzl.
            frmSX_ZXDJ_MX ifrm = new frmSX_ZXDJ_MX { lst_zxdj_jbxx = lout, lst_zxdj_qtzj = lout_qt, lst_zxdj_zjzl = this.lst_zxdj_zjzl };
            ifrm.ShowDialog();

           #endregion
        }

        /// <summary>
        /// Adds a blank row to the block of other documents through Add_Lin.
        /// </summary>
        private void tsb_Addline_Click(object sender, EventArgs e)
        {
            this.Add_Lin("其他税务资料");
        }

        private void tsb_Deleteline_Click(object sender, EventArgs e)
        {
            int rowStart = 0;

            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.Sheets[0];
            for (int i = 0; i < sheetView.RowCount; i++)
            {
                if (sheetView.Cells[i, 0].Text == "税务资料种类")
                {
                    rowStart = i + 1;
                    break;
                }
            }

            // A row may be removed only if it lies after the "税务资料种类" header and before the last
            // row. It must also leave more than two rows from rowStart to the end. With rowStart
            // 15 and RowCount 18 one deletion is allowed; after it, 17-15=2 blocks further ones,
            // so one data row always remains.
            if (sheetView.ActiveCell.Row.Index > rowStart - 1 && sheetView.ActiveCell.Row.Index < sheetView.RowCount - 1 && sheetView.RowCount - rowStart > 2)
            {
                sheetView.RemoveRows(sheetView.ActiveCell.Row.Index,1);
            }
            else
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n 非法操作,已超出删除范围！");
            }
        }
        #endregion

        #region 添加行
        /// <summary>
        /// Inserts a row by copying a neighbouring row's cells into it, then clears the editable
        /// columns. "税务证件" works near the fifth-from-last row and "其他税务资料" near the
        /// second-from-last; any other string does nothing.
        /// </summary>
        private void Add_Lin(string s)
        {
            FarPoint.Win.Spread.SheetView sheetView = this.fpSpread1.ActiveSheet;
            if (s == "税务证件")
            {

                // AddRows inserts at the old RowCount-5, which pushes that row down to the new
                // RowCount-5. CopyRange then copies the pushed-down row into the inserted one at
                // RowCount-6, and columns 0, 2 and 4 are cleared on the pushed-down row. With 20
                // rows before, row 15 becomes a copy of the old row 15, and row 16 is left blank
                // for the next entry.
                sheetView.AddRows(sheetView.RowCount - 5, 1);
                sheetView.CopyRange(sheetView.RowCount - 5, 0, sheetView.RowCount - 6, 0, 1, sheetView.ColumnCount, false);

                for (int _c = 0; _c < sheetView.ColumnCount; _c++)
                {
                    if (_c == 0 || _c == 2 || _c == 4)
                    {
                        sheetView.Cells[sheetView.RowCount - 5, _c].Text = "";
                    }
                }

                // Sets every row from 10 to the end to height 30, which includes the rows just
                // inserted.
                for (int i = 10; i <= sheetView.RowCount - 1; i++)
                {
                    sheetView.Cells[i, 0].Row.Height = 30;
                }
            }
            else if (s == "其他税务资料")
            {

                // Same pattern two rows from the end. With 20 rows before, the row inserted at 18
                // receives a copy of the old row 18, now at 19, and row 19 then has columns 0 and
                // 4 cleared. The last row stays last.
                sheetView.AddRows(sheetView.RowCount - 2, 1);
                sheetView.CopyRange(sheetView.RowCount - 2, 0, sheetView.RowCount - 3, 0, 1, sheetView.ColumnCount, false);

                for (int _c = 0; _c < sheetView.ColumnCount; _c++)
                {
                    if (_c == 0 || _c == 4)
                    {
                        sheetView.Cells[sheetView.RowCount - 2, _c].Text = "";
                    }
                }

                for (int i = 10; i <= sheetView.RowCount - 1; i++)
                {
                    sheetView.Cells[i, 0].Row.Height = 30;
                }
            }
        }
        #endregion

        #region fpSpread1网格处理
                                                           
        //网格单元格单击
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            #region 合并类型
            // Runs on every cell click, so the lock on row 2 column 5 follows the current text of
            // row 2 column 3. The cell is open only for the "依法合并" reason with "吸收合并" chosen;
            // otherwise it is cleared, locked and greyed.
            if (this.gs_zxyy == "依法合并" && this.fpSpread1.ActiveSheet.Cells[2, 3].Text == "吸收合并")
            {
                this.fpSpread1.ActiveSheet.Cells[2, 5].Locked = false;
                this.fpSpread1.ActiveSheet.Cells[2, 5].BackColor = Color.FromArgb(255, 255, 255);
            }
            else
            {
                this.fpSpread1.ActiveSheet.Cells[2, 5].Text = "";
                this.fpSpread1.ActiveSheet.Cells[2, 5].Locked = true;
                this.fpSpread1.ActiveSheet.Cells[2, 5].BackColor = Color.FromArgb(239, 239, 239);
            }
            #endregion
                       
            #region 迁出地税务机关
            // The picker opens only for the location-change reason, only when row 4 column 1
            // already has text, and only for a click on row 4 column 3. It is given gs_xzqhdm. On
            // OK the chosen Name becomes the cell text and Code its Tag, which save reads as
            // qddzgswjgdm; cancelling leaves the cell unchanged.
            if (this.gs_zxyy == "因住所、经营地点变动而改变税务登记机关" && this.fpSpread1.ActiveSheet.Cells[4, 1].Text != "" && this.fpSpread1.ActiveSheet.Cells[4, 1].Text != string.Empty && e.Row == 4 && e.Column == 3)
            {
                CodeListForm _frm = new CodeListForm("DM_GY_SWJG", this.gs_xzqhdm);
                _frm.Owner = this;

                if (_frm.ShowDialog() == DialogResult.OK)
                {
                    this.fpSpread1.ActiveSheet.Cells[4, 3].Text = _frm.CodeName.Name.ToString();
                    this.fpSpread1.ActiveSheet.Cells[4, 3].Tag = _frm.CodeName.Code.ToString();
                }
            }            
            #endregion
        }

        private void fpSpread2_CellClick(object sender, CellClickEventArgs e)
        {
        }

        //附件单元格按钮单击
        private void fpSpread2_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            // Column 8 holds the upload button. The status in column 7 and the local path in
            // column 9 of the same row are updated to match the outcome.
            if (e.Column == 8)
            {
                // The uploaded name is a fresh GUID in "N" form, 32 hex digits without hyphens,
                // plus the extension from the chosen file's last dot. For example "scan.v2.jpg" is
                // stored as the GUID followed by ".jpg", so repeated uploads of the same file get
                // distinct names.
                string filename = Guid.NewGuid().ToString("N");
                OpenFileDialog openFile = new OpenFileDialog();
                string s_filepath = "";
                openFile.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip";
                
                int lastindex = 0;
                string fileExtension = string.Empty;
                string s_file = string.Empty;

                // Cancelling the dialog resets the row to "未上传" in black and clears the path, even
                // if a file was uploaded for that row earlier, so save then skips it.
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    s_filepath = openFile.FileName;
                }
                else
                {
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = "";
                    return;
                }

                lastindex = openFile.FileName.LastIndexOf('.');
                fileExtension = openFile.FileName.Substring(lastindex);
                string file_name = filename + fileExtension;

                FileInfo fileInfo = new FileInfo(s_filepath);//文件物理路径            

                // UploadFileByBW reports success as a bool. Only on true does the row keep the
                // generated name in the status cell Tag, which tsbSave_Click reads for the
                // attachment grid.
                bool ifres = FtpUpload.UploadFileByBW(openFile.FileName, file_name);

                if (ifres)//文件上传成功
                {
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "已上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(255, 0, 0);
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Tag = file_name;

                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = s_filepath;

                    // A local copy with the same generated name is kept under flzl_temp in the
                    // startup folder. The folder is created on first use, and an existing file of
                    // that name is overwritten.
                    if (!Directory.Exists(Application.StartupPath + @"\\flzl_temp"))
                    {
                        Directory.CreateDirectory(Application.StartupPath + @"\\flzl_temp");
                    }
                    //拷贝文件
                    string sourceFile = openFile.FileName;
                    string desPath = Application.StartupPath + @"\\flzl_temp" + @"\\" + file_name;
                    bool isrewrite = true;
                    File.Copy(sourceFile, desPath, isrewrite);

                    MessageEx.ShowOkMsg("系统提示：\r\n\r\n上传成功");
                }
                else
                {
                    // On a failed upload only the status is reset; the path column keeps whatever
                    // it held.
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n上传失败");

                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                }
            }
        }
        #endregion

        /// <summary>
        /// Sends the compressed request from GetBw_SWDJZXX and turns each nsrzjjcxxGridlb element
        /// of the reply into a CancelRegCertificate. It stores the list in lst_zxdj_zjzl and writes
        /// it to the sheet through Data_Loading. Every path closes the wait form, and a rejected
        /// request also disables the add, delete and save buttons.
        /// </summary>
        private void Initialization_Message()
        {
            string xml_for_request = SB_CompressStr.Compress(GetBw_SWDJZXX());

            SxResult rtn = new SxSoapClient().Submit_Request("SJJZ.DJ.CXNSRYXSWDJZXX.Commom", xml_for_request);
            if (rtn.Flag)
            {
                XmlDocument NxmlDoc = new XmlDocument();
                NxmlDoc.LoadXml(rtn.Value);

                XmlDocument xdoc = new XmlDocument();
                xdoc.InnerXml = NxmlDoc.InnerXml;

                XmlNode rootNode = SBBW_XmlOpr.GetNodeByPath(xdoc, "tiripPackage/returnState/returnMessage");

                List<CancelRegCertificate> lout = new List<CancelRegCertificate>();
                XmlElement xe = NxmlDoc.DocumentElement;
                // GetElementsByTagName searches all descendants, so the elements are found at any
                // depth of the reply.
                XmlNodeList nodeList = xe.GetElementsByTagName("nsrzjjcxxGridlb");

                if (nodeList.Count > 0)
                {
                    //xml配置文件转成model集合              
                    string zjylyzybs = "";
                    string zjzlid = "";
                    string lcslid = "";
                    string ffrq = "";
                    string yxqq = "";
                    string swzjzlDm = "";
                    string yxqz = "";
                    string swzjhm = "";
                    string swzjglztDm = "";
                    string lrrDm = "";
                    string lrrq = "";
                    string xgrDm = "";
                    string xgrq = "";
                    string sjgsdq = "";

                    // Each value is read from the first matching descendant. A missing tag makes
                    // Item(0) return null, the InnerText access throws, and the catch stores an
                    // empty string. Every variable is reassigned in each pass, so nothing carries
                    // over from the previous element.
                    foreach (XmlNode node in nodeList)
                    {
                        XmlNodeList xmlnode1 = ((XmlElement)node).GetElementsByTagName("zjjcuuid");
                        XmlNodeList xmlnode2 = ((XmlElement)node).GetElementsByTagName("djxh");
                        XmlNodeList xmlnode3 = ((XmlElement)node).GetElementsByTagName("lcslid");
                        XmlNodeList xmlnode4 = ((XmlElement)node).GetElementsByTagName("ffrq");
                        XmlNodeList xmlnode5 = ((XmlElement)node).GetElementsByTagName("yxqq");
                        XmlNodeList xmlnode6 = ((XmlElement)node).GetElementsByTagName("swzjzlDm");
                        XmlNodeList xmlnode7 = ((XmlElement)node).GetElementsByTagName("yxqz");
                        XmlNodeList xmlnode8 = ((XmlElement)node).GetElementsByTagName("swzjhm");
                        XmlNodeList xmlnode9 = ((XmlElement)node).GetElementsByTagName("swzjglztDm");
                        XmlNodeList xmlnode10 = ((XmlElement)node).GetElementsByTagName("lrrDm");
                        XmlNodeList xmlnode11 = ((XmlElement)node).GetElementsByTagName("lrrq");
                        XmlNodeList xmlnode12 = ((XmlElement)node).GetElementsByTagName("xgrDm");
                        XmlNodeList xmlnode13 = ((XmlElement)node).GetElementsByTagName("xgrq");
                        XmlNodeList xmlnode14 = ((XmlElement)node).GetElementsByTagName("sjgsdq");

                        try
                        {
                            zjylyzybs = xmlnode1.Item(0).InnerText;
                        }
                        catch
                        {
                            zjylyzybs = "";
                        }
                        try
                        {
                            zjzlid = xmlnode2.Item(0).InnerText;
                        }
                        catch
                        {
                            zjzlid = "";
                        }
                        try
                        {
                            lcslid = xmlnode3.Item(0).InnerText;
                        }
                        catch
                        {
                            lcslid = "";
                        }
                        try
                        {
                            ffrq = xmlnode4.Item(0).InnerText;
                        }
                        catch
                        {
                            ffrq = "";
                        }
                        try
                        {
                            yxqq = xmlnode5.Item(0).InnerText;
                        }
                        catch
                        {
                            yxqq = "";
                        }
                        try
                        {
                            swzjzlDm = xmlnode6.Item(0).InnerText;
                        }
                        catch
                        {
                            swzjzlDm = "";
                        }
                        try
                        {
                            yxqz = xmlnode7.Item(0).InnerText;
                        }
                        catch
                        {
                            yxqz = "";
                        }
                        try
                        {
                            swzjhm = xmlnode8.Item(0).InnerText;
                        }
                        catch
                        {
                            swzjhm = "";
                        }
                        try
                        {
                            swzjglztDm = xmlnode9.Item(0).InnerText;
                        }
                        catch
                        {
                            swzjglztDm = "";
                        }
                        try
                        {
                            lrrDm = xmlnode10.Item(0).InnerText;
                        }
                        catch
                        {
                            lrrDm = "";
                        }
                        try
                        {
                            lrrq = xmlnode11.Item(0).InnerText;
                        }
                        catch
                        {
                            lrrq = "";
                        }
                        try
                        {
                            xgrDm = xmlnode12.Item(0).InnerText;
                        }
                        catch
                        {
                            xgrDm = "";
                        }
                        try
                        {
                            xgrq = xmlnode13.Item(0).InnerText;
                        }
                        catch
                        {
                            xgrq = "";
                        }
                        try
                        {
                            sjgsdq = xmlnode14.Item(0).InnerText;
                        }
                        catch
                        {
                            sjgsdq = "";
                        }

                        // zjylyzybs holds the zjjcuuid tag and zjzlid holds the djxh tag; both go
                        // back into the properties named after those tags.
                        CancelRegCertificate modelzxzyxxgrid = new CancelRegCertificate();

                        modelzxzyxxgrid = new CancelRegCertificate
                        {
                            zjjcuuid = zjylyzybs,
                            djxh = zjzlid,
                            lcslid = lcslid,
                            ffrq = ffrq,
                            yxqq = yxqq,
                            swzjzlDm = swzjzlDm,
                            yxqz = yxqz,
                            swzjhm = swzjhm,
                            swzjglztDm = swzjglztDm,
                            lrrDm = lrrDm,
                            lrrq = lrrq,
                            xgrDm = xgrDm,
                            xgrq = xgrq,
                            sjgsdq = sjgsdq
                        };
                        this.fpSpread1.StopCellEditing();
                        lout.Add(modelzxzyxxgrid);
                    }
                    
                    // The field is replaced only when the reply has rows. With none, the previous
                    // list stays and Data_Loading is not called.
                    lst_zxdj_zjzl = lout;
                    //加载数据
                    Data_Loading();
                }
                else
                {
                    WaitFormService.CloseWaitForm();
                    return;
                }
            }
            else
            {
                // When Flag is false, rtn.Value is shown as the message text.
                MessageEx.ShowWarnMsg(rtn.Value);
                this.tsb_Addline.Enabled = false;
                this.tsb_Deleteline.Enabled = false;
                this.tsbSave.Enabled = false;
                WaitFormService.CloseWaitForm();
                return;
            }       
        }                                         
        #region 加载数据
        /// <summary>
        /// Writes one certificate per sheet row starting at row 11. The first certificate uses the
        /// existing row, and each later one first adds a row with Add_Lin("税务证件"), so three
        /// certificates fill rows 11, 12 and 13. Column 0 gets the text converted from swzjzlDm,
        /// column 2 gets swzjhm and column 4 a fixed "1". The wait form is closed even when the
        /// list is empty.
        /// </summary>
        private void Data_Loading()
        {
            //增行
            if (lst_zxdj_zjzl.Count > 0)
            { 
                for (int i = 0; i <= lst_zxdj_zjzl.Count - 1; i++)
                {
                    if (i > 0)
                    {
                        this.Add_Lin("税务证件");
                    }

                    this.fpSpread1.ActiveSheet.Cells[i + 11, 0].Text = TS_SX_CodeToText.TS_DM_TYDJ_SWDJZL(lst_zxdj_zjzl[i].swzjzlDm);
                    this.fpSpread1.ActiveSheet.Cells[i + 11, 2].Text = lst_zxdj_zjzl[i].swzjhm;
                    this.fpSpread1.ActiveSheet.Cells[i + 11, 4].Text = "1";
                }
            }

            WaitFormService.CloseWaitForm();//关闭进度条
        }
        /// <summary>
        /// Prepares the sheet for the chosen reason. "依法合并" unlocks row 2 column 3 and queries by
        /// gs_xnsrsbh. The location-change reason unlocks row 5 column 1 and fills row 4 column 1
        /// from gs_xzqhmc and gs_xzqhdm. Any other reason changes nothing.
        /// </summary>
        private void Data_loding1()
        {
            if (this.gs_zxyy == "依法合并")
            {
                this.fpSpread1.ActiveSheet.Cells[2, 3].Text = "";
                this.fpSpread1.ActiveSheet.Cells[2, 3].Locked = false;
                this.fpSpread1.ActiveSheet.Cells[2, 3].BackColor = Color.FromArgb(255, 255, 255);

                this.fpSpread1.ActiveSheet.Cells[7, 1].Text = this.gs_xnsrsbh;

                string xml_for_request = SB_CompressStr.Compress(GetBw_NSRDJXX());

                // Sent only for "依法合并". The request and reply handling mirror
                // Initialization_Message, using the GetBw_NSRDJXX request.
                SxResult rtn = new SxSoapClient().Submit_Request("SJJZ.DJ.CXNSRXXANDZRRXXBYNSRSBH.Commom", xml_for_request);
                if (rtn.Flag)
                {
                    XmlDocument NxmlDoc = new XmlDocument();
                    NxmlDoc.LoadXml(rtn.Value);

                    XmlDocument xdoc = new XmlDocument();
                    xdoc.InnerXml = NxmlDoc.InnerXml;

                    XmlNode rootNode = SBBW_XmlOpr.GetNodeByPath(xdoc, "tiripPackage/returnState/returnMessage");
                    XmlElement xe = NxmlDoc.DocumentElement;
                    XmlNodeList nodeList = xe.GetElementsByTagName("nsrxxGridlb");

                    // With no nsrxxGridlb rows, row 8 column 1 and row 7 column 4 are cleared and
                    // unlocked for manual entry.
                    if (nodeList.Count <= 0 && nodeList.Count <= 0)
                    {
                        this.fpSpread1.ActiveSheet.Cells[8, 1].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[8, 1].Locked = false;
                        this.fpSpread1.ActiveSheet.Cells[8, 1].BackColor = Color.FromArgb(255, 255, 255);

                        this.fpSpread1.ActiveSheet.Cells[7, 4].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[7, 4].Locked = false;
                        this.fpSpread1.ActiveSheet.Cells[7, 4].BackColor = Color.FromArgb(255, 255, 255);
                    }
                    else
                    {
                        string nsrmc = "";
                        string swjgdm = "";
                        string djxh = "";

                        // Each pass overwrites the three values, so when there are several
                        // elements the last one wins.
                        foreach (XmlNode node in nodeList)
                        {
                            XmlNodeList xmlnode1 = ((XmlElement)node).GetElementsByTagName("nsrmc");
                            XmlNodeList xmlnode2 = ((XmlElement)node).GetElementsByTagName("zgswjDm");
                            XmlNodeList xmlnode3 = ((XmlElement)node).GetElementsByTagName("djxh");

                            try
                            {
                                nsrmc = xmlnode1.Item(0).InnerText;
                            }
                            catch
                            {
                                nsrmc = "";
                            }
                            try
                            {
                                swjgdm = xmlnode2.Item(0).InnerText;
                            }
                            catch
                            {
                                swjgdm = "";
                            }
                            try
                            {
                                djxh = xmlnode3.Item(0).InnerText;
                            }
                            catch
                            {
                                djxh = "";
                            }
                        }

                        //纳税人名称
                        this.fpSpread1.ActiveSheet.Cells[7, 4].Text = nsrmc;

                        // Looks up swjgdm among the children of the second top-level node of
                        // XML_TS_SX_ComLst.xml whose Type is DM_GY_SWJG. On a match, row 8 column
                        // 1 gets the Name, row 7 column 1's Tag gets djxh (saved as xdjxh) and row
                        // 7 column 4's Tag gets swjgdm. Without a match the Tags stay unset and
                        // row 8 column 1 keeps its text.
                        string xmlurl = Path.Combine(Application.StartupPath, @"TaxManagement\XMLDB\XML_TS_SX_ComLst.xml");
                        XmlDocument xmldoc = new XmlDocument();
                        xmldoc.Load(xmlurl);

                        foreach (XmlNode scode in xmldoc.ChildNodes[1].ChildNodes)
                        {
                            if (scode.Attributes["Type"].Value.Trim() == "DM_GY_SWJG" && scode.Attributes["Code1"].Value.Trim() == swjgdm)
                            {
                                this.fpSpread1.ActiveSheet.Cells[8, 1].Text = scode.Attributes["Name"].Value.Trim();

                                this.fpSpread1.ActiveSheet.Cells[7, 1].Tag = djxh;
                                this.fpSpread1.ActiveSheet.Cells[7, 4].Tag = swjgdm;
                            }
                        }
                    }
                }
                else
                {
                    // On a rejected request the two cells are unlocked so they can be typed in,
                    // but their text is left as it was.
                    MessageEx.ShowWarnMsg(rtn.Value);
                    this.fpSpread1.ActiveSheet.Cells[8, 1].Locked = false;
                    this.fpSpread1.ActiveSheet.Cells[8, 1].BackColor = Color.FromArgb(255, 255, 255);
                    this.fpSpread1.ActiveSheet.Cells[7, 4].Locked = false;
                    this.fpSpread1.ActiveSheet.Cells[7, 4].BackColor = Color.FromArgb(255, 255, 255);
                }
            }
            else if (this.gs_zxyy == "因住所、经营地点变动而改变税务登记机关")
            {
                this.fpSpread1.ActiveSheet.Cells[5, 1].Text = "";
                this.fpSpread1.ActiveSheet.Cells[5, 1].Locked = false;
                this.fpSpread1.ActiveSheet.Cells[5, 1].BackColor = Color.FromArgb(255, 255, 255);

                // Filling this cell also enables the picker in fpSpread1_CellClick, which needs
                // row 4 column 1 to be non-empty; its Tag is read on save as xzqhdm.
                this.fpSpread1.ActiveSheet.Cells[4, 1].Text = this.gs_xzqhmc;
                this.fpSpread1.ActiveSheet.Cells[4, 1].Tag = this.gs_xzqhdm;
            }            
        }
        #endregion

        #region backgroundWorker1事件
        /// <summary>
        /// Runs the same certificate query that the Shown handler runs, whenever this worker is
        /// started.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            this.Initialization_Message();
        }
        #endregion

        #region 生成呈报信息
        //生成上传到边务的xml
        public string GetBw_SWDJZXX()
        {
            // Puts the company's FxDjxh into the first child of taxML in the request template and
            // returns the document text, which Initialization_Message compresses before sending.
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_ZXDJ_SWDJZXX_Request.xml"));

            Sys_Comp icomp = PublicInfo.Sys_Comp;

            XmlNode XmlNode = SBBW_XmlOpr.GetNodeByPath(xdoc, "taxML");
            XmlNode.ChildNodes.Item(0).InnerText = icomp.FxDjxh;

            return xdoc.InnerXml;
        }

        /// <summary>
        /// Accepts only strings that int.Parse reads as a 32-bit integer. "42", "-3" and " 7 "
        /// pass, while "1.5", "", null and values beyond the int range return false.
        /// Convert.ToInt32 repeats the parse and does not change the result.
        /// </summary>
        protected bool isNumberic(string message)
        {
            int result = -1;
            try
            {
                result = int.Parse(message);
                result = Convert.ToInt32(message);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public string GetBw_NSRDJXX()
        {
            // Puts gs_xnsrsbh into the first child of plcxnsrxxGridlb, so this must run after the
            // Shown handler has copied that value from the dialog. Data_loding1 compresses and
            // sends the result.
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_ZXDJ_NSRDJXX_Request.xml"));

            XmlNode XmlNode = SBBW_XmlOpr.GetNodeByPath(xdoc, "taxML/plcxnsrxxGrid/plcxnsrxxGridlb");
            XmlNode.ChildNodes.Item(0).InnerText = this.gs_xnsrsbh;

            return xdoc.InnerXml;
        }
        #endregion
    }
}
