/*
 * Runs a two-sheet attachment form: on show it loads both spreadsheets from XML templates, fills
 * company details from PublicInfo.Sys_Comp and calls Daiban_Check, which disables editing if the
 * remote service reports a pending item for matter 0007. Coordinate derives two editable row
 * ranges of the first sheet from its 小计 rows, and it runs before the add, delete and formula code
 * reads those ranges. Each attachment row's button uploads a file and keeps its stored name in the
 * status cell's Tag. Saving validates both sheets, writes a file list and an XML manifest into
 * SxParm, then opens DepositAccountDetailForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using System.Xml;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class TaxAttachmentForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        public List<BankOutletRecord> BankReasonRecords = new List<BankOutletRecord>();
        public List<BankOutletRecord> lst_yhyywd_Select = new List<BankOutletRecord>();
        public TaxAttachmentForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The wait form opened here is closed inside Daiban_Check on each path that returns, or
        /// right away if creating it throws.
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
            // The cell writes below come after both loads so that the loaded content does not
            // overwrite them.
            string xmlPath1 = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath + "\\TaxManagement\\BBBY\\WAQSBDKZZS", "SSSX_WAQSBDKZZS.xml");
            string xmlPath2 = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath + "\\TaxManagement\\BBBY\\WAQSBDKZZS", "SSSX_WAQSBDKZZS_FLZL.xml");
            fpSpread1.Open(xmlPath1);
            fpSpread2.Open(xmlPath2);
            Sys_Comp compInfo = PublicInfo.Sys_Comp;
            // Rows 1 and 2 take NSRSBH, NSRMC, YYDZ and G3_cwfzryddh from the company record; the
            // last row gets G3_fddbrxm in column 3 and today's date as yyyy-MM-dd in column 6.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = compInfo.NSRSBH;
            fpSpread1.ActiveSheet.Cells[1, 1].Text = compInfo.NSRMC;
            fpSpread1.ActiveSheet.Cells[1, 4].Text = compInfo.YYDZ;
            fpSpread1.ActiveSheet.Cells[2, 4].Text = compInfo.G3_cwfzryddh;
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 3].Text = compInfo.G3_fddbrxm;
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 6].Text = DateTime.Now.ToString("yyyy-MM-dd");
            if (!Daiban_Check())
            {
                return;
            }
        }
        private void frmSX_CKZHB_Load(object sender, EventArgs e)
        {

        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            SheetView sheet = fpSpread1.ActiveSheet;
            if (!Daiban_Check())//检查待办
            {
                return;
            }
            // Rows 5 through RowCount-2 are checked, so the first five rows and the last row are
            // skipped; messages show i + 1 to match the one-based rows the user sees.
            for (int i = 5; i <= fpSpread1.ActiveSheet.RowCount - 2; i++)
            {
                if (fpSpread1.ActiveSheet.Cells[i, 3].Text == string.Empty || fpSpread1.ActiveSheet.Cells[i, 3].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行开户银行所在行政区划省级信息不能为空，请选择！");
                    return;
                }
                if (fpSpread1.ActiveSheet.Cells[i, 16].Text == string.Empty || fpSpread1.ActiveSheet.Cells[i, 16].Text == null)
                {
                    continue;
                }
                // Column 16 must be exactly eight characters, the length of the yyyyMMdd form
                // parsed below; an eight-digit value passes, while a dashed form such as yyyy-M-d
                // fails here.
                if (fpSpread1.ActiveSheet.Cells[i, 16].Text.Length != 8)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行注销日期格式不正确，请按要求填写正确日期！");
                    return;
                }
                if (fpSpread1.ActiveSheet.Cells[i, 14].Text != string.Empty && fpSpread1.ActiveSheet.Cells[i, 14].Text != null)//开户日期和注销日期大小校验
                {
                    // kh_time holds the parsed column 16 value and zx_time the column 14 value, so
                    // the warning fires when the column 16 date is earlier than the column 14
                    // date; equal dates pass.
                    string zx = fpSpread1.ActiveSheet.Cells[i, 16].Text.ToString().Trim();
                    string kh = fpSpread1.ActiveSheet.Cells[i, 14].Text.ToString().Trim();
                    DateTime kh_time = DateTime.ParseExact(zx, "yyyyMMdd", null);
                    DateTime zx_time = DateTime.ParseExact(kh, "yyyyMMdd", null);//解决 String 类型不能和 DateTime 类型比较
                    if (kh_time < zx_time)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n第" + (i + 1) + "行注销日期不应小于开户日期！");
                        return;
                    }
                }
            }
            for (int i = 2; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                if (fpSpread2.ActiveSheet.Cells[i, 7].Text.ToString() == "未上传")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n请先上传附列资料！");
                    return;
                }
            }
            string fileList = "";
            XmlDocument fzxml = new XmlDocument();
            fzxml.Load(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "TaxManagement\\SBMB\\FLZL.xml"));
            XmlNode nodeRoot = SBBW_XmlOpr.GetNodeByPath(fzxml, "taxML/wjmxxxGrid");
            // Starting from the template's first wjmxxxGrid entry, one clone is appended per
            // attachment row from row 3 on, so with a single starting entry child i - 2 lines up
            // with sheet row i; with RowCount 4, one clone is added and rows 2 and 3 fill children
            // 0 and 1.
            for (int i = 3; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                nodeRoot.AppendChild(nodeRoot.ChildNodes.Item(0).Clone());
            }
            for (int i = 2; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                if (fpSpread2.ActiveSheet.Cells[i, 7].Text == "已上传")
                {
                    string mc = fpSpread2.ActiveSheet.Cells[i, 7].Tag.ToString();
                    nodeRoot.ChildNodes[i - 2].ChildNodes.Item(0).InnerText = fpSpread2.ActiveSheet.Cells[i, 1].Tag.ToString();
                    nodeRoot.ChildNodes[i - 2].ChildNodes.Item(1).InnerText = "1";
                    nodeRoot.ChildNodes[i - 2].ChildNodes.Item(2).InnerText = mc;
                    fileList = fileList + mc + ",";
                }
            }
            SxParm.wjmx = nodeRoot.InnerXml;
            // The trailing comma is trimmed, so uploads a.jpg and b.zip give a.jpg,b.zip; with no
            // uploads the list stays empty.
            SxParm.wjbh = fileList.EndsWith(",") ? fileList.Substring(0, fileList.Length - 1) : fileList;

            new DepositAccountDetailForm() { Records = AccountRecords }.ShowDialog();
            return;
        }

        private void tsb_Addline_Click(object sender, EventArgs e)
        {
            Coordinate();//坐标
            Add_Lin();
        }
        /// <summary>
        /// The new row goes into the second section if the active row is within
        /// SecondPeriodStart..SecondPeriodEnd, and into the first section for any other active row.
        /// </summary>
        private void Add_Lin()
        {
            SheetView sheet = fpSpread1.ActiveSheet;
            if (sheet.ActiveRowIndex >= SecondPeriodStart && sheet.ActiveRowIndex <= SecondPeriodEnd)
            {
                // With RowCount N the row is inserted at N - 5, and the old row moves to N - 4; it
                // is copied back into N - 5, and then its columns from 1 on are cleared. For N =
                // 16 and SecondPeriodEnd 11, row 11 keeps its contents and a blank row 12 ends the
                // section above the shifted 小计.
                sheet.AddRows(sheet.RowCount - 5, 1);
                sheet.CopyRange(sheet.RowCount - 5, 0, sheet.RowCount - 6, 0, 1, sheet.ColumnCount, false);
                sheet.Cells[sheet.RowCount - 6, 0].Row.Height = 30;
                for (int i = 1; i < sheet.ColumnCount; i++)
                {
                    sheet.Cells[sheet.RowCount - 5, i].Text = "";
                    sheet.Cells[sheet.RowCount - 5, i].Tag = "";
                }
            }
            else
            {
                // Same pattern at FirstPeriodEnd: with FirstPeriodEnd 9, row 9 receives the old
                // row 9 (now 10), and row 10 is cleared, leaving the blank row just above the
                // first 小计.
                sheet.AddRows(FirstPeriodEnd, 1);
                sheet.CopyRange(FirstPeriodEnd + 1, 0, FirstPeriodEnd, 0, 1, sheet.ColumnCount, false);
                sheet.Cells[FirstPeriodEnd, 0].Row.Height = 30;
                for (int i = 1; i < sheet.ColumnCount; i++)
                {
                    sheet.Cells[FirstPeriodEnd + 1, i].Text = "";
                    sheet.Cells[FirstPeriodEnd + 1, i].Tag = "";
                }
            }
        }
        /// <summary>
        /// Only a row inside one of the two sections can be deleted, and only while that section
        /// has more than one row; with FirstPeriodStart and FirstPeriodEnd both 9, deleting row 9
        /// is refused.
        /// </summary>
        private void tsb_Deleteline_Click(object sender, EventArgs e)
        {
            Coordinate();//坐标
            SheetView sheet = fpSpread1.Sheets[0];
            if (sheet.ActiveRowIndex >= FirstPeriodStart && sheet.ActiveRowIndex <= FirstPeriodEnd)
            {
                if (FirstPeriodEnd - FirstPeriodStart == 0)
                {
                    MessageEx.ShowInfoMsg("系统提示：\r\n\r\n非法操作,已超出删除范围！");
                    return;
                }
                sheet.RemoveRows(sheet.ActiveCell.Row.Index, 1);
            }
            else if (sheet.ActiveRowIndex >= SecondPeriodStart && sheet.ActiveRowIndex <= SecondPeriodEnd)
            {
                if (SecondPeriodEnd - SecondPeriodStart == 0)
                {
                    MessageEx.ShowInfoMsg("系统提示：\r\n\r\n非法操作,已超出删除范围！");
                    return;
                }
                sheet.RemoveRows(sheet.ActiveCell.Row.Index, 1);
            }
            else
            {
                MessageEx.ShowInfoMsg("系统提示：\r\n\r\n非法操作,已超出删除范围！");
            }
        }

        /// <summary>
        /// Each click rebuilds the two column-G subtotal formulas from the current section bounds,
        /// so added or removed rows are counted. They are written in A1 notation, and + 1 turns
        /// zero-based indexes into A1 row numbers: FirstPeriodStart 9 and FirstPeriodEnd 9 give
        /// SUM(G10:G10) in row 10.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            Coordinate();//坐标
            SheetView sheet = fpSpread1.ActiveSheet;
            sheet.Cells[FirstPeriodEnd + 1, 6].Formula = "SUM(" + "G" + (FirstPeriodStart + 1) + ":G" + (FirstPeriodEnd + 1) + ")";
            sheet.Cells[SecondPeriodEnd + 1, 6].Formula = "SUM(" + "G" + (SecondPeriodStart + 1) + ":G" + (SecondPeriodEnd + 1) + ")";
        }

        private void fpSpread2_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            if (e.Column != 8)
            {
                return;
            }
            // The stored name is a fresh GUID in N format, which is 32 hex digits with no hyphens,
            // plus the original extension taken from the last dot, so two files with the same name
            // upload under different names.
            string xh = Guid.NewGuid().ToString("N");
            OpenFileDialog ofd = new OpenFileDialog();
            string fileNamePath = "";
            ofd.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip";
            int pos = 0;
            string Extension = string.Empty;
            string Extension1 = string.Empty;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                fileNamePath = ofd.FileName;
            }
            else
            {
                fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = "";
                return;
            }
            pos = ofd.FileName.LastIndexOf('.');
            Extension = ofd.FileName.Substring(pos);//获得文件扩展名
            string wjm = xh + Extension;
            FileInfo file = new FileInfo(fileNamePath);
            bool sc = FtpUpload.UploadFileByBW(ofd.FileName, wjm);
            if (sc)
            {
                fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "已上传";
                fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(255, 0, 0);
                // This Tag is the stored name that tsbSave_Click writes into the manifest, and the
                // 已上传 text is what its checks look for.
                fpSpread2.ActiveSheet.Cells[e.Row, 7].Tag = wjm;
                fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = fileNamePath;
                if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\\\flzl_temp"))
                {
                    System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\\\flzl_temp");
                }
                string sourcePath = ofd.FileName;
                string targetPath = System.Windows.Forms.Application.StartupPath + "\\\\flzl_temp\\\\" + wjm;
                bool overwrite = true;
                System.IO.File.Copy(sourcePath, targetPath, overwrite);
                MessageEx.ShowOkMsg("系统提示：\r\n\r\n上传成功");
            }
            else
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n上传失败");
                fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                return;
            }
        }

        private void Data_Loading()
        {

        }
        #region 内部方法
        /// <summary>
        /// 待办校验
        /// </summary>
        public bool Daiban_Check()
        {
            string curTime = SxParm.GetTranSeq("0007");
            Sys_Comp compInfo = PublicInfo.Sys_Comp;
            // The query selects the newest sw_sx_bsy row by tjsj for this company's FxDjxh, with
            // swsxdm 0007 and clzt outside 08 to 11. Ordering inside the subquery before rownum =
            // 1 is what picks the newest. Single quotes in FxDjxh are doubled, and null becomes
            // empty text.
            StringBuilder sql = new StringBuilder();
            sql.Append("select tjsj,swsxmc,ztmc from( ");
            sql.Append("select t.tjsj,a.swsxmc,b.ztmc from sw_sx_bsy t,dm_dzswj_swsx a,dm_dzswj_zt b where t.swsxdm = a.swsxdm and t.clzt = b.ztdm ");
            sql.Append("and t.djxh='" + (compInfo.FxDjxh ?? "").Replace("'", "''") + "'" + " and t.swsxdm = '0007' and t.clzt not in('08','09','10','11') order by tjsj desc ) x where rownum = 1");
            SxResult result = new SxSoapClient().Submit_Request("SJJZ.TY.SDSXWCQKCX.Commom", SB_CompressStr.Compress(sql.ToString()));
            if (result.Flag)
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(result.Value);
                XmlDocument returnState = new XmlDocument { InnerXml = xmlDoc.InnerXml };
                // 获取节点返回信息
                XmlNode returnMessage = SBBW_XmlOpr.GetNodeByPath(returnState, "tiripPackage/returnState/returnMessage");

                XmlElement root = xmlDoc.DocumentElement;
                XmlNodeList sxwcqk = root.GetElementsByTagName("sxwcqkGridlb");
                // Any sxwcqkGridlb element means a pending item exists; the fields come from the
                // last such element, and a missing child leaves that field empty through its
                // catch.
                if (sxwcqk.Count > 0)
                {
                    string tjsj = ""; string swsxmc = ""; string ztmc = "";
                    foreach (XmlNode node in sxwcqk)
                    {
                        XmlNodeList _tjsj = ((XmlElement)node).GetElementsByTagName("tjsj");
                        XmlNodeList _swsxmc = ((XmlElement)node).GetElementsByTagName("swsxmc");
                        XmlNodeList _ztmc = ((XmlElement)node).GetElementsByTagName("ztmc");
                        try { tjsj = _tjsj[0].InnerText; }
                        catch { tjsj = ""; }
                        try { swsxmc = _swsxmc[0].InnerText; }
                        catch { swsxmc = ""; }
                        try { ztmc = _ztmc[0].InnerText; }
                        catch { ztmc = ""; }
                    }
                    WaitFormService.CloseWaitForm();
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n您在" + tjsj + "已存在【" + swsxmc + "】待办信息,当前状态【" + ztmc + "】");
                    // Nothing in this form re-enables these buttons, so adding, deleting and
                    // saving stay off once a pending item is found.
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
            else//未查获取到待办信息
            {
                WaitFormService.CloseWaitForm();
                return true;
            }
        }
        /// <summary>
        /// 寻找第一大点与单体投资两者的指定坐标
        /// </summary>
        public void Coordinate()
        {
            // The scan has no break, so the last 小计 in column 0 within rows 1..RowCount-5 sets the
            // bounds. For a 16-row sheet with 小计 in rows 10 and 12, the scan ends at row 11 and
            // finds only row 10: FirstPeriodEnd 9, SecondPeriodStart 11 and SecondPeriodEnd 11.
            // Without a match, FirstPeriodEnd and SecondPeriodStart keep their earlier values.
            FirstPeriodStart = 9;//告知开始位置
            SecondPeriodEnd = fpSpread1.ActiveSheet.RowCount - 5;
            for (int i = 1; i <= fpSpread1.ActiveSheet.RowCount - 5; i++)
            {
                if (fpSpread1.ActiveSheet.Cells[i, 0].Text == "小计")//找到第一个小计
                {
                    FirstPeriodEnd = i - 1;//第一大点小计上面
                    SecondPeriodStart = i + 1;
                }
            }
        }
        #endregion
    }
}
