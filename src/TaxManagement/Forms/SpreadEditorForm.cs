/*
 * Shows a two-sheet editor for a deposit account report, with fpSpread1 holding the report rows
 * and fpSpread2 the attachment list. When the form is first shown, both sheets load from XML
 * templates and header cells are filled from PublicInfo.Sys_Comp. Daiban_Check then asks a service
 * for a matter-0007 record outside states 08 to 11, and if it finds one it disables add, delete
 * and save. The row buttons add or remove data rows between the five header rows and the footer
 * row. Each upload stamps a generated file name into its status cell's Tag, which save gathers
 * into SxParm.wjmx and SxParm.wjbh before opening DepositAccountDetailForm.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.Common.Utility;
using System.Xml;
using System.IO;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class SpreadEditorForm : Form
    {
        public List<BankOutletRecord> lst_yhyywd = new List<BankOutletRecord>();
        public List<BankOutletRecord> lst_yhyywd_Select = new List<BankOutletRecord>();
        public SpreadEditorForm()
        {
            // Only builds and wires the controls; both sheets stay empty until the Shown handler
            // opens their templates, so code that reads cells must not run before the form is
            // first displayed.
            InitializeComponent();
        }

        private void frmSX_CKZHB_Shown(object sender, EventArgs e)
        {
            // The wait window opened here is closed inside Daiban_Check, which calls CloseWaitForm
            // on each of its branches; the catch only closes it again if creating it throws.
            try
            {
                WaitFormService.CreateWaitForm();
            }
            catch
            {
                WaitFormService.CloseWaitForm();
            }

            // Both templates sit in one folder under the startup directory and are opened by the
            // exact file names given here; the row and column positions used throughout this class
            // come from these files: five header rows, a footer as the last row, date columns 14
            // and 16, and status column 7.
            string file_Path = System.IO.Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\WAQSBDKZZS", "SSSX_WAQSBDKZZS.xml.xml");
            string file_Path_wjmx = System.IO.Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\WAQSBDKZZS", "SSSX_WAQSBDKZZS_FLZL.xml.xml");
            fpSpread1.Open(file_Path);
            fpSpread2.Open(file_Path_wjmx);
            Sys_Comp comp = PublicInfo.Sys_Comp;
            // Header cells get the company's NSRSBH, NSRMC, YYDZ and G3_cwfzryddh; cell (1,1) is
            // the one the save handler requires to be non-empty, so a blank NSRMC here makes save
            // stop with a warning once data rows exist.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = comp.NSRSBH;
            fpSpread1.ActiveSheet.Cells[1, 1].Text = comp.NSRMC;
            fpSpread1.ActiveSheet.Cells[1, 4].Text = comp.YYDZ;
            fpSpread1.ActiveSheet.Cells[2, 4].Text = comp.G3_cwfzryddh;
            // The footer is the last row at this moment, and Add_Lin inserts above it, so later
            // row additions keep these two footer cells in place. The date is written as
            // yyyy-MM-dd, unlike the yyyyMMdd format save expects in the data rows.
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 3].Text = comp.G3_fddbrxm;
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 6].Text = DateTime.Now.ToString("yyyy-MM-dd");
            // Runs after the sheets are filled, so a pending item leaves the form readable but
            // with add, delete and save disabled; the return only ends the method, since the
            // disabling happens inside the check.
            if (!Daiban_Check())
            {
                return;
            }
        }

        private void frmSX_CKZHB_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Validates the report and attachments, packs the uploaded files into SxParm, then opens
        /// the detail form modally. The pending-item check runs again first, so a matter that
        /// became pending after the form opened still blocks saving and disables the buttons. Any
        /// warning returns before anything is written to SxParm.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            FpSpread fp = fpSpread1;
            SheetView sheetView = fp.ActiveSheet;
            if (!Daiban_Check())
            {
                return;
            }

            // Data rows are 5 through RowCount-2, and row RowCount-1 is the footer; with RowCount
            // 8 that is rows 5 and 6. The name check inside the loop therefore runs only when at
            // least one data row exists.
            for (int i = 5; i <= fpSpread1.ActiveSheet.RowCount - 2; i++)
            {
                if (fpSpread1.ActiveSheet.Cells[1, 1].Text == string.Empty || fpSpread1.ActiveSheet.Cells[1, 1].Text == "")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n申请人名称为空，请输入！");
                    return;
                }
                // A row with no closing date in column 16 needs no date checks and is skipped,
                // even if its opening date is filled.
                if (fpSpread1.ActiveSheet.Cells[i, 16].Text == string.Empty || fpSpread1.ActiveSheet.Cells[i, 16].Text == null)
                {
                    continue;
                }
                else
                {
                    // The closing date must be exactly eight characters, matching the yyyyMMdd
                    // pattern parsed below; the message shows i+1 so users see 1-based row
                    // numbers, e.g. index 5 is reported as row 6.
                    if (fpSpread1.ActiveSheet.Cells[i, 16].Text.Length != 8)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行注销日期格式不正确，请按要求填写正确日期！");
                        return;
                    }
                    else
                    {
                        // Dates are compared only when the opening date in column 14 is also
                        // filled; otherwise an eight-character closing date passes without being
                        // parsed.
                        if (fpSpread1.ActiveSheet.Cells[i, 14].Text != string.Empty && fpSpread1.ActiveSheet.Cells[i, 14].Text != null)
                        {
                            string zxrq = fpSpread1.ActiveSheet.Cells[i, 16].Text.ToString().Trim();
                            string khrq = fpSpread1.ActiveSheet.Cells[i, 14].Text.ToString().Trim();
                            DateTime zxrq1 = DateTime.ParseExact(zxrq, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
                            DateTime khrq1;
                            // A malformed opening date such as 2023131 or 20231340 stops the save
                            // with a warning naming the row.
                            if (!DateTime.TryParseExact(khrq, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out khrq1))
                            {
                                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行开户日期格式不正确，请按要求填写正确日期！");
                                return;
                            }

                            // Same-day dates pass; closing 20230101 with opening 20230315 is
                            // rejected because 1 January is earlier.
                            if (zxrq1 < khrq1)
                            {
                                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行注销日期不应小于开户日期！");
                                return;
                            }
                        }
                    }
                }
            }

            //检测是否全部上传附件
            for (int i = 2; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                // Rows from 2 onward of the attachment sheet are file entries; a row marked 必报 in
                // column 6 whose column 7 status is still 未上传 blocks the save. The status text is
                // written by fpSpread2_ButtonClicked.
                if (fpSpread2.ActiveSheet.Cells[i, 6].Text.ToString() == "必报" && fpSpread2.ActiveSheet.Cells[i, 7].Text.ToString() == "未上传")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n请先上传附列资料！");
                    return;
                }
            }

            string wjbh = "";
            XmlDocument doc2 = new System.Xml.XmlDocument();
            // FLZL.xml supplies the XML skeleton; its wjmxxxGrid node must already hold one child
            // element with at least three children, which serves as the pattern for every
            // attachment row.
            string fil = Path.Combine(Application.StartupPath, "TaxManagement\\SBMB\\FLZL.xml");
            doc2.Load(fil);
            XmlNode node = SBBW_XmlOpr.GetNodeByPath(doc2, "taxML/wjmxxxGrid");

            // Starting from one child, clones the first child once per attachment row after the
            // first, so the grid ends with RowCount-2 children, one per sheet row 2..RowCount-1.
            // Example: RowCount 5 gives two clones and three children, matched to rows 2, 3 and 4
            // through index i-2.
            for (int i = 3; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                node.AppendChild(node.ChildNodes.Item(0).Clone());
            }
            for (int i = 2; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                // Only uploaded rows overwrite their child, with the first field taken from the
                // column 1 cell's Tag, the second set to the constant 1, and the third to the
                // generated file name kept in the status cell's Tag. Rows not uploaded keep the
                // cloned pattern values.
                if (fpSpread2.ActiveSheet.Cells[i, 7].Text == "已上传")
                {
                    string wjbhz = ((System.Object)fpSpread2.ActiveSheet.Cells[i, 7].Tag).ToString();
                    node.ChildNodes[i - 2].ChildNodes.Item(0).InnerText = ((System.Object)fpSpread2.ActiveSheet.Cells[i, 1].Tag).ToString();
                    node.ChildNodes[i - 2].ChildNodes.Item(1).InnerText = "1";
                    node.ChildNodes[i - 2].ChildNodes.Item(2).InnerText = wjbhz;
                    wjbh += wjbhz + ",";    //上传文件设置

                }
            }


            // wjmx gets the inner XML of the grid node, i.e. the child elements without the
            // wjmxxxGrid wrapper. wjbh joins the file names with commas and drops the trailing
            // one: a.jpg,b.zip, becomes a.jpg,b.zip; with no uploads it stays empty.
            SxParm.wjmx = node.InnerXml;    //附件
            SxParm.wjbh = wjbh.EndsWith(",") ? wjbh.Substring(0, wjbh.Length - 1) : wjbh;
            // Opened modally with this form's Records after both SxParm values are set, so they
            // are in place before the detail form appears.
            DepositAccountDetailForm fpym = new DepositAccountDetailForm();
            fpym.Records = this.Records;
            fpym.ShowDialog();
        }

        private void tsb_Addline_Click(object sender, EventArgs e)
        {

            Add_Lin();
        }

        /// <summary>
        /// Appends a blank, formatted data row just above the footer. AddRows inserts before the
        /// last data row, and CopyRange, with dataOnly false so formatting is copied too, copies
        /// that shifted row up into the new one. The shifted row is then blanked. Example: RowCount
        /// 8 with data rows 5 and 6 inserts at 6, so old row 6 moves to 7 and its copy lands in 6.
        /// Row 7 is then cleared, and the footer is now row 8.
        /// </summary>
        private void Add_Lin()
        {
            SheetView sheetView = fpSpread1.ActiveSheet;
            sheetView.AddRows(sheetView.RowCount - 2, 1);
            sheetView.CopyRange(sheetView.RowCount - 2, 0, sheetView.RowCount - 3, 0, 1, sheetView.ColumnCount, false);
            for (int c = 0; c < sheetView.ColumnCount; c++)
            {
                sheetView.Cells[sheetView.RowCount - 2, c].Text = "";
                sheetView.Cells[sheetView.RowCount - 2, c].Tag = "";
            }
            // Resets height 30 on rows 5 through RowCount-1, the data rows plus the footer; with
            // RowCount 9, h runs 0..3 and touches rows 5..8.
            for (int h = 0; h <= sheetView.RowCount - 6; h++)
            {
                sheetView.Cells[h + 5, 0].Row.Height = 30;
            }
        }

        private void tsb_Deleteline_Click(object sender, EventArgs e)
        {
            SheetView sheetView = fpSpread1.Sheets[0];
            // Deletes only a data row, at index 5 or more and below the footer at RowCount-1.
            // RowCount above 7 means at least two data rows, so one always remains; with RowCount
            // 7 every click is refused.
            if (sheetView.RowCount > 7 && sheetView.ActiveCell.Row.Index < sheetView.RowCount - 1 && sheetView.ActiveCell.Row.Index >= 5)
            {
                sheetView.RemoveRows(sheetView.ActiveCell.Row.Index, 1);
            }
            else
            {
                MessageEx.ShowInfoMsg("系统提示：\r\n\r\n非法操作,已超出删除范围！");
            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {

        }

        private void fpSpread2_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            #region 附列资料上传          
            // Column 8 holds the upload button, and rows 0 and 1 are header rows of the attachment
            // sheet and are ignored. Column 7 is the status cell, and column 9 shows the local
            // path.
            if (e.Column == 8 && e.Row >= 2)
            {
                // The remote name is a fresh GUID in N format, 32 hex digits without hyphens, plus
                // the original extension, so two files with the same local name get distinct names
                // on upload.
                Guid guid = System.Guid.NewGuid();
                string weizhi_guid = guid.ToString("N");   //guid

                OpenFileDialog ofd = new OpenFileDialog();
                string path = "";
                ofd.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip";
                int iSeek = 0;
                string exc = string.Empty;
                string file = string.Empty;

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    path = ofd.FileName;
                }
                else//取消上传
                {
                    // Cancelling the dialog marks the row as not uploaded in black and clears the
                    // path but leaves the status cell's Tag; save ignores that Tag because it only
                    // reads rows marked 已上传.
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = "";
                    return;
                }

                //获取文件格式
                iSeek = ofd.FileName.LastIndexOf('.');
                // The extension is taken from the last dot and includes it, so scan.v2.jpg gives
                // .jpg.
                exc = ofd.FileName.Substring(iSeek); //获取type值

                string name = weizhi_guid + exc;   //重命名后的名称

                FileInfo fileInfo = new FileInfo(path);

                //上传附件到数据管理平台
                bool fla = FtpUpload.UploadFileByBW(ofd.FileName, name);
                // On success the status turns to a red 已上传 and its Tag gets the generated name,
                // which save writes into wjmx and wjbh; a local copy under that name goes to
                // flzl_temp in the startup folder, which is created on first use.
                if (fla)
                {
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "已上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Tag = name;
                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = path;
                    if (!Directory.Exists(Application.StartupPath + "\\\\flzl_temp"))
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\\\flzl_temp");
                    }
                    string sourcefile = ofd.FileName;
                    string destefile = System.Windows.Forms.Application.StartupPath + "\\\\flzl_temp\\\\" + name;
                    bool failIfExists = true;
                    // File.Copy's third argument is the overwrite flag, so true replaces any
                    // existing file with this name in flzl_temp rather than failing.
                    File.Copy(sourcefile, destefile, failIfExists);
                    MessageEx.ShowOkMsg("系统提示：\r\n\r\n上传成功");
                }
                else
                {
                    // On failure the status is reset to 未上传 in black, but the Tag and the path
                    // column keep any values from an earlier successful upload of this row.
                    MessageEx.ShowWarnMsg(string.Format("系统提示：\r\n\r\n上传失败"));
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
                    return;
                }
            }
            #endregion
        }

        /// <summary>
        /// Sends the request packed by PackData_CKZHB_CSH and compressed by SB_CompressStr to the
        /// SJJZ.DJ.CKZHMXCX.Commom service. On success each ckzhzhbgGridlb element becomes one
        /// DepositAccountInitialRecord, and the list replaces DetailRecords.
        /// </summary>
        private void Initialization_Message()
        {
            PackData_CKZHB_CSH xml = new PackData_CKZHB_CSH();
            string str = SB_CompressStr.Compress(xml.GetBwData());
            SxResult result = new SxSoapClient().Submit_Request("SJJZ.DJ.CKZHMXCX.Commom", str);
            if (result.Flag == true)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(result.Value);
                XmlDocument doc2 = new System.Xml.XmlDocument();
                doc2.InnerXml = doc.InnerXml;
                XmlNode ret = SBBW_XmlOpr.GetNodeByPath(doc2, "tiripPackage/returnState/returnMessage");
                List<DepositAccountInitialRecord> list = new List<DepositAccountInitialRecord>();
                DepositAccountInitialRecord decl = null;
                XmlElement rootNode = doc.DocumentElement;
                // GetElementsByTagName searches all descendants, so every matching element
                // anywhere in the response counts, not only direct children of the root.
                XmlNodeList nodeList = rootNode.GetElementsByTagName("ckzhzhbgGridlb");
                if (nodeList.Count > 0)
                {
                    string ckzhuuid = "";
                    string djxh = "";
                    string lcslid = "";
                    string yhzhxzDm = "";
                    string xzqhszDm = "";
                    string zhmc = "";
                    string yhhbDm = "";
                    string yhzh = "";
                    string hbszDm = "";
                    string yhkhdjzh = "";
                    string ffrq = "";
                    string tszhbz = "";
                    string khrq = "";
                    string bgrq = "";
                    string zxrq = "";
                    string bz = "";
                    string yxqq = "";
                    string yxqz = "";
                    string yhyywdDm = "";
                    string sbjbjg = "";
                    string sbbm = "";
                    string sbfzhbz = "";
                    string sbdjxh = "";
                    string djkskzhbz = "";
                    string sxjfzhbz = "";
                    string sxjszhbz = "";
                    string tfzhbz = "";
                    string cktszhbz = "";
                    string yxbz = "";
                    string lrrDm = "";
                    string lrrq = "";
                    string xgrDm = "";
                    string xgrq = "";
                    string sjgsdq = "";
                    string khyhhh = "";
                    string qsyhhh = "";

                    foreach (XmlNode node in nodeList)
                    {

                        XmlNodeList ckzhuuidList = ((XmlElement)node).GetElementsByTagName("ckzhuuid");
                        XmlNodeList djxhList = ((XmlElement)node).GetElementsByTagName("djxh");
                        XmlNodeList lcslidList = ((XmlElement)node).GetElementsByTagName("lcslid");
                        XmlNodeList yhzhxzDmList = ((XmlElement)node).GetElementsByTagName("yhzhxzDm");
                        XmlNodeList xzqhszDmList = ((XmlElement)node).GetElementsByTagName("xzqhszDm");
                        XmlNodeList zhmcList = ((XmlElement)node).GetElementsByTagName("zhmc");
                        XmlNodeList yhhbDmList = ((XmlElement)node).GetElementsByTagName("yhhbDm");
                        XmlNodeList yhzhList = ((XmlElement)node).GetElementsByTagName("yhzh");
                        XmlNodeList hbszDmList = ((XmlElement)node).GetElementsByTagName("hbszDm");
                        XmlNodeList yhkhdjzhList = ((XmlElement)node).GetElementsByTagName("yhkhdjzh");
                        XmlNodeList ffrqList = ((XmlElement)node).GetElementsByTagName("ffrq");
                        XmlNodeList tszhbzList = ((XmlElement)node).GetElementsByTagName("tszhbz");
                        XmlNodeList khrqList = ((XmlElement)node).GetElementsByTagName("khrq");
                        XmlNodeList bgrqList = ((XmlElement)node).GetElementsByTagName("bgrq");
                        XmlNodeList zxrqList = ((XmlElement)node).GetElementsByTagName("zxrq");
                        XmlNodeList bzList = ((XmlElement)node).GetElementsByTagName("bz");
                        XmlNodeList yxqqList = ((XmlElement)node).GetElementsByTagName("yxqq");
                        XmlNodeList yxqzList = ((XmlElement)node).GetElementsByTagName("yxqz");
                        XmlNodeList yhyywdDmList = ((XmlElement)node).GetElementsByTagName("yhyywdDm");
                        XmlNodeList sbjbjgList = ((XmlElement)node).GetElementsByTagName("sbjbjg");
                        XmlNodeList sbbmList = ((XmlElement)node).GetElementsByTagName("sbbm");
                        XmlNodeList sbfzhbzList = ((XmlElement)node).GetElementsByTagName("sbfzhbz");
                        XmlNodeList sbdjxhList = ((XmlElement)node).GetElementsByTagName("sbdjxh");
                        XmlNodeList djkskzhbzList = ((XmlElement)node).GetElementsByTagName("djkskzhbz");
                        XmlNodeList sxjfzhbzList = ((XmlElement)node).GetElementsByTagName("sxjfzhbz");
                        XmlNodeList sxjszhbzList = ((XmlElement)node).GetElementsByTagName("sxjszhbz");
                        XmlNodeList tfzhbzList = ((XmlElement)node).GetElementsByTagName("tfzhbz");
                        XmlNodeList cktszhbzList = ((XmlElement)node).GetElementsByTagName("cktszhbz");
                        XmlNodeList yxbzList = ((XmlElement)node).GetElementsByTagName("yxbz");
                        XmlNodeList lrrDmList = ((XmlElement)node).GetElementsByTagName("lrrDm");
                        XmlNodeList lrrqList = ((XmlElement)node).GetElementsByTagName("lrrq");
                        XmlNodeList xgrDmList = ((XmlElement)node).GetElementsByTagName("xgrDm");
                        XmlNodeList xgrqList = ((XmlElement)node).GetElementsByTagName("xgrq");
                        XmlNodeList sjgsdqList = ((XmlElement)node).GetElementsByTagName("sjgsdq");
                        XmlNodeList khyhhhList = ((XmlElement)node).GetElementsByTagName("khyhhh");
                        XmlNodeList qsyhhhList = ((XmlElement)node).GetElementsByTagName("qsyhhh");

                        // When a tag is absent, the list's indexer returns null, InnerText throws,
                        // and the catch stores an empty string. Each field is reassigned in every
                        // iteration, in the try or the catch, so no value carries over from the
                        // previous element.
                        try
                        { ckzhuuid = ckzhuuidList[0].InnerText; }
                        catch { ckzhuuid = ""; }
                        try
                        { djxh = djxhList[0].InnerText; }
                        catch { djxh = ""; }
                        try
                        { lcslid = lcslidList[0].InnerText; }
                        catch { lcslid = ""; }
                        try
                        { yhzhxzDm = yhzhxzDmList[0].InnerText; }
                        catch { yhzhxzDm = ""; }
                        try
                        { xzqhszDm = xzqhszDmList[0].InnerText; }
                        catch { xzqhszDm = ""; }
                        try
                        { zhmc = zhmcList[0].InnerText; }
                        catch { zhmc = ""; }
                        try
                        { yhhbDm = yhhbDmList[0].InnerText; }
                        catch { yhhbDm = ""; }
                        try
                        { yhzh = yhzhList[0].InnerText; }
                        catch { yhzh = ""; }
                        try
                        { hbszDm = hbszDmList[0].InnerText; }
                        catch { hbszDm = ""; }
                        try
                        { yhkhdjzh = yhkhdjzhList[0].InnerText; }
                        catch { yhkhdjzh = ""; }
                        try
                        { ffrq = ffrqList[0].InnerText; }
                        catch { ffrq = ""; }
                        try
                        { tszhbz = tszhbzList[0].InnerText; }
                        catch { tszhbz = ""; }
                        try
                        { khrq = khrqList[0].InnerText; }
                        catch { khrq = ""; }
                        try
                        { bgrq = bgrqList[0].InnerText; }
                        catch { bgrq = ""; }
                        try
                        { zxrq = zxrqList[0].InnerText; }
                        catch { zxrq = ""; }
                        try
                        { bz = bzList[0].InnerText; }
                        catch { bz = ""; }
                        try
                        { yxqq = yxqqList[0].InnerText; }
                        catch { yxqq = ""; }
                        try
                        { yxqz = yxqzList[0].InnerText; }
                        catch { yxqz = ""; }
                        try
                        { yhyywdDm = yhyywdDmList[0].InnerText; }
                        catch { yhyywdDm = ""; }
                        try
                        { sbjbjg = sbjbjgList[0].InnerText; }
                        catch { sbjbjg = ""; }
                        try
                        { sbbm = sbbmList[0].InnerText; }
                        catch { sbbm = ""; }
                        try
                        { sbfzhbz = sbfzhbzList[0].InnerText; }
                        catch { sbfzhbz = ""; }
                        try
                        { sbdjxh = sbdjxhList[0].InnerText; }
                        catch { sbdjxh = ""; }
                        try
                        { djkskzhbz = djkskzhbzList[0].InnerText; }
                        catch { djkskzhbz = ""; }

                        try
                        { sxjfzhbz = sxjfzhbzList[0].InnerText; }
                        catch { sxjfzhbz = ""; }
                        try
                        { sxjszhbz = sxjszhbzList[0].InnerText; }
                        catch { sxjszhbz = ""; }
                        try
                        { tfzhbz = tfzhbzList[0].InnerText; }
                        catch { tfzhbz = ""; }
                        try
                        { cktszhbz = cktszhbzList[0].InnerText; }
                        catch { cktszhbz = ""; }
                        try
                        { yxbz = yxbzList[0].InnerText; }
                        catch { yxbz = ""; }
                        try
                        { lrrDm = lrrDmList[0].InnerText; }
                        catch { lrrDm = ""; }
                        try
                        { lrrq = lrrqList[0].InnerText; }
                        catch { lrrq = ""; }
                        try
                        { xgrDm = xgrDmList[0].InnerText; }
                        catch { xgrDm = ""; }
                        try
                        { xgrq = xgrqList[0].InnerText; }
                        catch { xgrq = ""; }
                        try
                        { sjgsdq = sjgsdqList[0].InnerText; }
                        catch { sjgsdq = ""; }
                        try
                        { khyhhh = khyhhhList[0].InnerText; }
                        catch { khyhhh = ""; }
                        try
                        { qsyhhh = qsyhhhList[0].InnerText; }
                        catch { qsyhhh = ""; }
                        decl = new DepositAccountInitialRecord();
                        decl = new DepositAccountInitialRecord() { ckzhuuid = ckzhuuid, djxh = djxh, lcslid = lcslid, yhzhxzDm = yhzhxzDm, xzqhszDm = xzqhszDm, zhmc = zhmc, yhhbDm = yhhbDm, yhzh = yhzh, hbszDm = hbszDm, yhkhdjzh = yhkhdjzh, ffrq = ffrq, tszhbz = tszhbz, khrq = khrq, bgrq = bgrq, zxrq = zxrq, bz = bz, yxqq = yxqq, yxqz = yxqz, yhyywdDm = yhyywdDm, sbjbjg = sbjbjg, sbbm = sbbm, sbfzhbz = sbfzhbz, sbdjxh = sbdjxh, djkskzhbz = djkskzhbz, sxjfzhbz = sxjfzhbz, sxjszhbz = sxjszhbz, tfzhbz = tfzhbz, cktszhbz = cktszhbz, yxbz = yxbz, lrrDm = lrrDm, lrrq = lrrq, xgrDm = xgrDm, xgrq = xgrq, sjgsdq = sjgsdq, khyhhh = khyhhh, qsyhhh = qsyhhh };


                        fpSpread1.StopCellEditing();

                        list.Add(decl);

                    }
                    // DetailRecords is replaced only when at least one element came back; an empty
                    // result closes the wait window and keeps the previous value.
                    DetailRecords = list;
                }
                else
                {
                    WaitFormService.CloseWaitForm();  //关闭等待窗口
                }
            }
            else
            {
                // A failed call shows the service's returned text as a warning and disables add,
                // delete and save.
                WaitFormService.CloseWaitForm();  //关闭等待窗口
                MessageEx.ShowWarnMsg(result.Value);
                tsb_Addline.Enabled = false;
                tsb_Deleteline.Enabled = false;
                tsbSave.Enabled = false;
                return;
            }
        }


        /// <summary>
        /// 加载
        /// </summary>
        private void Data_Loading()
        {

        }

        /// <summary>
        /// Returns false only when the service reports a matter-0007 row for this company outside
        /// states 08 to 11; it then warns with that row's time, name and state and disables add,
        /// delete and save. Every branch closes the wait window first. A call whose Flag is false
        /// returns true, so it does not block editing.
        /// </summary>
        public bool Daiban_Check()
        {
            SxParm.GetTranSeq("0007");     //根据税务事项代码获取交易编号
            Sys_Comp comp = PublicInfo.Sys_Comp;
            // FxDjxh is prefixed with an empty string so a null value becomes empty text, and
            // single quotes are doubled so the value stays inside its SQL string literal.
            string djxhValue = ("" + comp.FxDjxh).Replace("'", "''");
            StringBuilder sbSql = new StringBuilder();
            // The text selects only the newest row: the inner query sorts by tjsj descending, and
            // the outer filter rownum = 1 keeps the first.
            sbSql.Append("select tjsj,swsxmc,ztmc from( ");
            sbSql.Append("select t.tjsj,a.swsxmc,b.ztmc from sw_sx_bsy t,dm_dzswj_swsx a,dm_dzswj_zt b where t.swsxdm = a.swsxdm and t.clzt = b.ztdm ");
            sbSql.Append("and t.djxh=' " + djxhValue + "' and t.swsxdm = '0007' and t.clzt not in('08','09','10','11') order by tjsj desc ) x where rownum = 1");
            SxSoapClient _svc = new SxSoapClient();
            // The SQL text itself, compressed, is the request body for the
            // SJJZ.TY.SDSXWCQKCX.Commom service.
            SxResult fanhui = _svc.Submit_Request("SJJZ.TY.SDSXWCQKCX.Commom", SB_CompressStr.Compress(sbSql.ToString()));
            if (fanhui.Flag == true)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(fanhui.Value);
                XmlDocument doc2 = new System.Xml.XmlDocument();
                doc2.InnerXml = doc.InnerXml;
                XmlNode ret = SBBW_XmlOpr.GetNodeByPath(doc2, "tiripPackage/returnState/returnMessage");
                XmlElement rootNode = doc.DocumentElement;
                XmlNodeList nodeList = rootNode.GetElementsByTagName("sxwcqkGridlb");
                // Any sxwcqkGridlb element counts as a pending item; if several came back, the
                // loop leaves the last one's values for the message. Missing tags give empty
                // strings through the catches.
                if (nodeList.Count > 0)
                {

                    string tjsj = "";
                    string swsxmc = "";
                    string zt = "";
                    foreach (XmlNode node in nodeList)
                    {

                        XmlNodeList tjsjList = ((XmlElement)node).GetElementsByTagName("tjsj");
                        XmlNodeList swsxmcList = ((XmlElement)node).GetElementsByTagName("swsxmc");
                        XmlNodeList ztmcList = ((XmlElement)node).GetElementsByTagName("ztmc");
                        try
                        { tjsj = tjsjList[0].InnerText; }
                        catch { tjsj = ""; }
                        try
                        { swsxmc = swsxmcList[0].InnerText; }
                        catch { swsxmc = ""; }
                        try
                        { zt = ztmcList[0].InnerText; }
                        catch { zt = ""; }
                    }
                    WaitFormService.CloseWaitForm();  //关闭等待窗口
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n您在" + tjsj + "已存在【" + swsxmc + "】待办信息,当前状态【" + zt + "】");
                    tsb_Addline.Enabled = false;
                    tsb_Deleteline.Enabled = false;
                    tsbSave.Enabled = false;
                    return false;
                }
                else
                {
                    WaitFormService.CloseWaitForm();  //关闭等待窗口
                    return true;
                }
            }
            else
            {
                WaitFormService.CloseWaitForm();  //关闭等待窗口
                return true;
            }
        }
    }
}
