/*
 * Fills an identity-verification collection form and gathers its attachments. When the form is
 * shown, it runs the frmSX_SMRZ_CSH dialog to get the person data. It then loads two spreadsheet
 * templates and writes the person and company fields into the first. The second sheet lists
 * attachment rows 2–5. Each row's button uploads a JPEG of at most 100KB over FTP under a GUID
 * name and records that name in the row. The save action first asks the remote service for a
 * pending task. If there is none, it builds the attachment XML into SxParm from the uploaded rows
 * and opens frmSX_SMRZ_MX with the same model.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win;
using FarPoint.Win.Spread.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_SMRZ_CJ : Form
    {
        /// <summary>
        /// Designer-created controls: fpSpread1 holds the collected-information sheet and fpSpread2
        /// the attachment list.
        /// </summary>
        private ToolStrip toolStrip1;
        private ToolStripButton tsbSave;
        private SheetView sheetView1;
        private FpSpread fpSpread2;
        private SheetView fpSpread1_Sheet1;
        private FpSpread fpSpread1;
        private SplitContainer splitContainer1;
        private IContainer components = null;

        public frmSX_SMRZ_CJ()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Replaced by the setup dialog's model when the form is shown, and later handed to the
        /// detail form.
        /// </summary>
        public SMRZ_CJXX model_cjxx = new SMRZ_CJXX();

        private void frmSX_SMRZ_CJ_Shown(object sender, EventArgs e)
        {
            // The dialog is modal, so its model_cjxx and bz are read only after it closes.
            frmSX_SMRZ_CSH frm = new frmSX_SMRZ_CSH();
            frm.ShowDialog();

            model_cjxx = frm.model_cjxx;
            // When bz is "0", saving is disabled and neither template is loaded, so both sheets
            // stay empty.
            if (frm.bz == "0")
            {
                tsbSave.Enabled = false;
            }
            else
            {
                string filePath = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\SMRZ", "SMRZ_XXCJ.xml");
                fpSpread1.Open(filePath);

                string filePath1 = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\SMRZ", "SMRZ_XXCJ_FJZL.xml");
                fpSpread2.Open(filePath1);

                // The cell coordinates match the layout of SMRZ_XXCJ.xml: rows 2–3 hold person
                // data and rows 5–9 hold the current company from PublicInfo.Sys_Comp.
                fpSpread1.ActiveSheet.Cells[2, 1].Text = model_cjxx.XM;
                fpSpread1.ActiveSheet.Cells[2, 3].Text = model_cjxx.SFLXMC;
                fpSpread1.ActiveSheet.Cells[3, 1].Text = TS_SX_CodeToText.TS_DM_SFZJLX(model_cjxx.ZJLX);
                fpSpread1.ActiveSheet.Cells[3, 3].Text = model_cjxx.ZJHM;
                fpSpread1.ActiveSheet.Cells[3, 5].Text = model_cjxx.LXDH;
                fpSpread1.ActiveSheet.Cells[5, 1].Text = PublicInfo.Sys_Comp.NSRSBH;
                fpSpread1.ActiveSheet.Cells[5, 3].Text = PublicInfo.Sys_Comp.NSRMC;
                fpSpread1.ActiveSheet.Cells[5, 5].Text = TS_SX_CodeToText.TS_DM_NSRZT(PublicInfo.Sys_Comp.G3_nsrztDm);
                // Looks up the industry name by the company's HYDM code.
                fpSpread1.ActiveSheet.Cells[7, 1].Text = new BLL.TS_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM).MC.ToString();
                fpSpread1.ActiveSheet.Cells[7, 3].Text = TS_SX_CodeToText.TS_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm);
                fpSpread1.ActiveSheet.Cells[7, 5].Text = PublicInfo.Sys_Comp.G3_djrq;
                fpSpread1.ActiveSheet.Cells[8, 1].Text = PublicInfo.Sys_Comp.G3_Zcdz;
                fpSpread1.ActiveSheet.Cells[9, 1].Text = PublicInfo.Sys_Comp.G3_scjydz;
            }
        }

        private void tsbJC_Click(object sender, EventArgs e)
        {
            // An existing pending task of this type blocks the save and also disables the button.
            if (CheckPendingTask() == "1")
            {
                tsbSave.Enabled = false;
                return;
            }

            #region 上传附报资料

            string wjbz = "";
            string wjbh = "";
            string wzbh = "";

            System.Xml.XmlNode node = null;
            XmlDocument doc = new XmlDocument();
            // The FLZL.xml template supplies a wjmxxxGrid node whose first child is the entry
            // layout; further entries are clones of it.
            doc.Load(System.IO.Path.Combine(Application.StartupPath, "TaxManagement\\SBMB\\FLZL.xml"));
            node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/wjmxxxGrid");
            // Rows 2 to 5 are the attachment rows; the first two rows of the sheet are headers.
            for (int i = 2; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                if (fpSpread2.ActiveSheet.Cells[i, 5].Text == "已上传")
                {
                    // Each uploaded row gets a fixed attachment code by position. Rows 3–5 first
                    // append a clone of the first entry so that child i-2 exists before it is
                    // filled.
                    if (i == 2)
                    {
                        wjbz = "00990001";
                    }
                    else if (i == 3)
                    {
                        node.AppendChild(node.ChildNodes.Item(0).Clone());
                        wjbz = "00990002";
                    }
                    else if (i == 4)
                    {
                        node.AppendChild(node.ChildNodes.Item(0).Clone());
                        wjbz = "00990003";
                    }
                    else if (i == 5)
                    {
                        node.AppendChild(node.ChildNodes.Item(0).Clone());
                        wjbz = "00990004";
                    }

                    wjbh = fpSpread2.ActiveSheet.Cells[i, 8].Text;
                    // Child index i-2 matches the row only because rows 2–4 must all be uploaded
                    // before the loop gets past them. Each entry's three fields are the code, "1"
                    // and the uploaded file name from column 8.
                    node.ChildNodes[i - 2].ChildNodes.Item(0).InnerText = wjbz;
                    node.ChildNodes[i - 2].ChildNodes.Item(1).InnerText = "1";
                    node.ChildNodes[i - 2].ChildNodes.Item(2).InnerText = wjbh;
                    // For example, uploads named a.jpg, b.jpg and c.jpg give "a.jpg,b.jpg,c.jpg,",
                    // and the trailing comma is trimmed below.
                    wzbh = wzbh + wjbh + ",";
                }
                else
                {
                    // Rows 2–4 are required and row 5 is optional. The message numbers rows from
                    // 1, so sheet row 2 is reported as row 1.
                    if (i != 5)
                    {
                        MessageEx.ShowWarnMsg(" \r\n第" + (i - 1) + "行附列资料为必报，请先上传相关资料！");
                        return;
                    }
                }
            }


            // The grid XML and the comma-joined file names are stored in static SxParm fields
            // rather than passed to the next form.
            SxParm.wjmx = node.InnerXml;
            SxParm.wjbh = wzbh.EndsWith(",") ? wzbh.Substring(0, wzbh.Length - 1) : wzbh;

            #endregion 上传附报资料


            frmSX_SMRZ_MX frm = new frmSX_SMRZ_MX();
            frm.model_mx = model_cjxx;
            frm.ShowDialog();
        }

        private void fpSpread2_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            // Commits any in-progress cell edit before the handler reads or writes cells. The same
            // call at the end ends the edit state after the status cells change.
            fpSpread2.StopCellEditing();
            // Only the button in column 6 of the four attachment rows starts an upload.
            if (e.Column == 6 && e.Row >= 2 && e.Row <= 5)
            {
                // A 32-hex-digit GUID with no dashes becomes the remote file name, so repeated
                // uploads of the same file do not collide.
                string wjmc = Guid.NewGuid().ToString("N");

                OpenFileDialog openFileDialog = new OpenFileDialog();
                string ggg = "";

                openFileDialog.Filter = "文件类型（*.jpg;*.jpeg）|*.jpg;*.jpeg";

                int i = 0;
                string fileExName = string.Empty;
                string uploadfileExName = string.Empty;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ggg = openFileDialog.FileName;

                    System.IO.FileInfo fil = new System.IO.FileInfo(ggg);

                    // The limit is 102400 bytes. A 150000-byte file is rejected and reported as
                    // 146KB because the division is integer.
                    if (fil.Length > 102400)
                    {
                        MessageEx.ShowWarnMsg(" \r\n只能上传小于100KB的图片，当前图片大小为：" + fil.Length / 1024 + "KB");
                        return;
                    }
                }
                else
                {
                    // Cancelling the dialog resets the row to not uploaded, even if it was
                    // uploaded before.
                    fpSpread2.ActiveSheet.Cells[e.Row, 5].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 5].ForeColor = Color.FromArgb(0, 0, 0);
                    return;
                }

                // The extension is taken from the last dot and keeps the dot, so "scan.jpg" gives
                // ".jpg".
                i = openFileDialog.FileName.LastIndexOf('.');
                fileExName = openFileDialog.FileName.Substring(i);
                string wjmc_bj = wjmc + fileExName;


                bool b = FtpUpload.UploadFileByBW(openFileDialog.FileName, wjmc_bj);

                if (b)
                {
                    // A successful upload turns the status red. Column 8 keeps the remote name
                    // that the save action sends, and column 7 keeps the local source path.
                    fpSpread2.ActiveSheet.Cells[e.Row, 5].Text = "已上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 5].ForeColor = Color.FromArgb(255, 0, 0);
                    fpSpread2.ActiveSheet.Cells[e.Row, 8].Text = wjmc_bj;

                    if (!Directory.Exists(Application.StartupPath + "\\\\flzl_temp"))
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\\\flzl_temp");
                    }
                    string sourceFile = openFileDialog.FileName;
                    string destFile = Application.StartupPath + "\\\\flzl_temp\\\\" + wjmc_bj;
                    bool isrewrite = true; // true=覆盖已存在的同名文件,false则反之
                    // A local copy under the remote name goes into the flzl_temp folder beside the
                    // executable, overwriting any file with the same name.
                    System.IO.File.Copy(sourceFile, destFile, isrewrite); //指定路径下存储本地文件

                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = sourceFile;

                    MessageEx.ShowOkMsg("上传成功");
                }
                else
                {
                    // A failed upload also clears the row's uploaded state, so a row marked as
                    // uploaded never keeps the failure.
                    MessageEx.ShowOkMsg("上传失败");
                    fpSpread2.ActiveSheet.Cells[e.Row, 5].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 5].ForeColor = Color.FromArgb(0, 0, 0);
                }
                fpSpread2.StopCellEditing();
            }
        }

        /// <summary>
        /// Returns "1" after showing a warning when the service reports a pending task of type
        /// 0099, and "0" otherwise, including when the request itself fails.
        /// </summary>
        private string CheckPendingTask()
        {
            Sys_Comp model_Comp = PublicInfo.Sys_Comp;
            // Doubling single quotes keeps the registration number inside the SQL string literal,
            // and a null value becomes empty.
            string djxh = model_Comp.FxDjxh == null ? "" : model_Comp.FxDjxh.Replace("'", "''");
            StringBuilder SbSql = new StringBuilder();
            SbSql.Append("select tjsj,swsxmc,ztmc from( ");
            SbSql.Append("select t.tjsj,a.swsxmc,b.ztmc from sw_sx_bsy t,dm_dzswj_swsx a,dm_dzswj_zt b where t.swsxdm = a.swsxdm and t.clzt = b.ztdm ");
            // Statuses 08–11 are excluded. The newest remaining task by submission time is taken,
            // and rownum = 1 limits the result to at most one row.
            SbSql.Append("and t.djxh=' " + djxh + "' and t.swsxdm = '0099' and t.clzt not in('08','09','10','11') order by tjsj desc ) x where rownum = 1");
            SxResult result = new SxSoapClient().Submit_Request("SJJZ.TY.SDSXWCQKCX.Commom", SB_CompressStr.Compress(SbSql.ToString()));
            if (result.Flag)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(result.Value);

                XmlElement rootelem = doc.DocumentElement;
                XmlNodeList lb = rootelem.GetElementsByTagName("sxwcqkGridlb");
                if (lb.Count > 0)
                {
                    var tjsj = "";
                    var swsxmc = "";
                    var ztmc = "";
                    // When there are several grid entries, the warning shows the last one. A
                    // missing child tag makes the indexer throw, and the catch turns that field
                    // into an empty string.
                    foreach (XmlNode zzInfo in lb)
                    {
                        var xq1 = ((XmlElement)zzInfo).GetElementsByTagName("tjsj");
                        var xq2 = ((XmlElement)zzInfo).GetElementsByTagName("swsxmc");
                        var xq3 = ((XmlElement)zzInfo).GetElementsByTagName("ztmc");
                        try
                        {
                            tjsj = xq1[0].InnerText;
                        }
                        catch
                        {
                            tjsj = "";
                        }
                        try
                        {
                            swsxmc = xq2[0].InnerText;
                        }
                        catch
                        {
                            swsxmc = "";
                        }
                        try
                        {
                            ztmc = xq3[0].InnerText;
                        }
                        catch
                        {
                            ztmc = "";
                        }
                    }
                    MessageEx.ShowWarnMsg("电子税务局系统提示：\r\n您在" + tjsj + "已存在【" + swsxmc + "】待办信息,当前状态【" + ztmc + "】");
                    return "1";
                }
                else
                {
                    return "0";
                }
            }
            else
            {
                return "0";
            }
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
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
