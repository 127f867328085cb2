/*
 * Handles the form's tool-strip and sheet events and the server queries they depend on. Each query
 * builds either SQL text or an XML request from the SBMB template, compresses it with
 * SB_CompressStr and sends it through SxSoapClient.Submit_Request under a service name. When the
 * result's Flag is set, the returned XML is parsed by element tag name into model lists or form
 * fields. Choosing a history filing stores it in Lst_lsbaxx_selected, whose element 0 Get_Htzfxx,
 * Data_Loading_lsbaxx and Get_ZgswjgDm then read; choosing a contract stores Lst_htxx_selected,
 * which Data_Loading_htxx copies onto fpSpread1. The history and new-contract buttons disable each
 * other, and Daiban_Check disables the editing buttons when a pending item exists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using System.Runtime.InteropServices;
using Spire.Xls;
using System.IO;


namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_DWZFBA : Form
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, for example
        /// a'b becomes a''b. A null value becomes an empty string through Convert.ToString.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private void fpSpread2_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            // Only the button at row 2, column 8 of the attachment sheet uploads. On that row,
            // column 7 shows the status and keeps the stored file name in its Tag, and column 9
            // shows the local path.
            if (e.Column == 8 && e.Row == 2)
            {
                // The GUID in "N" format, 32 hex digits without hyphens, becomes the stored file
                // name, so each upload gets a fresh name independent of the local one.
                string uuid = Guid.NewGuid().ToString("N");
                OpenFileDialog ofd = new OpenFileDialog();
                string filename = "";
                ofd.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip";

                int k = 0;
                string ss = string.Empty;
                string aa = string.Empty;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    filename = ofd.FileName;

                }
                else
                {
                    // Cancelling the dialog marks the row as not uploaded in black and clears the
                    // path before returning.
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = "";

                    return;
                }
                // 判断出文件格式
                k = ofd.FileName.LastIndexOf('.');
                // The extension is taken from the last dot and keeps the dot: picking scan.v2.jpg
                // gives .jpg, so reName is the GUID followed by .jpg.
                ss = ofd.FileName.Substring(k); //判断出文件的后缀
                //重命名文件
                string reName = uuid + ss;

                FileInfo theFile = new FileInfo(@filename);

                // After a successful upload, the status turns red, the Tag keeps reName, and a
                // local copy under that same name is written to the flzl_temp folder beside the
                // executable, overwriting any file of that name.
                if (FtpUpload.UploadFileByBW(ofd.FileName, reName))
                {
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "已上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(255, 0, 0);
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Tag = reName;
                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = filename;
                    // The folder is created first because File.Copy does not create missing
                    // directories.
                    if (!Directory.Exists(Application.StartupPath + "\\\\flzl_temp"))
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\\\flzl_temp");
                    }
                    string sourcePath =
                    ofd.FileName;
                    string targetPath = Application.StartupPath + "\\\\flzl_temp" + "\\\\" + reName;
                    System.IO.File.Copy(sourcePath, targetPath, true);
                    MessageEx.ShowOkMsg("系统提示：\r\n\r\n上传成功");
                }
                else
                {
                    // On failure, only the status text and colour are reset; the Tag and path
                    // cells keep their earlier values.
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示：\r\n\r\n上传失败");
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                }
            }
        }

        /// <summary>
        /// 修改历史备案信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsb_xglsbaxx_Click(object sender, EventArgs e)
        {
            // Opens the history-filing list modally; nothing on this form changes unless a choice
            // was confirmed there.
            frmSX_DWZFBA_LSBA _frmSX_DWZFBA_lsba = new frmSX_DWZFBA_LSBA();
            _frmSX_DWZFBA_lsba.ShowDialog();

            if (_frmSX_DWZFBA_lsba.Choice)
            {
                this.Choice = true;
                // Lst_lsbaxx_yssj and Lst_lsbaxx_selected now refer to the same list object, so a
                // later change made through one is seen through the other.
                Lst_lsbaxx_selected = _frmSX_DWZFBA_lsba.Lst_lsbaxx_selected;
                Lst_lsbaxx_yssj = _frmSX_DWZFBA_lsba.Lst_lsbaxx_selected;

                // Get_Htzfxx reads hthm from element 0 of the list just assigned, so it must run
                // after the assignment. Its bool result is not checked here, and
                // Data_Loading_lsbaxx then writes the filing onto the sheet.
                Get_Htzfxx();

                Data_Loading_lsbaxx();

                // Once a history filing is loaded, picking a new contract is blocked;
                // tsb_xzhtxx_Click does the reverse for the history button.
                tsb_xzhtxx.Enabled = false;
            }
        }

        /// <summary>
        /// 查询合同信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsb_cxhtxx_Click(object sender, EventArgs e)
        {
            FarPoint.Win.Spread.SheetView Sheet1 = fpSpread1.ActiveSheet;
            // Contract lookup applies only when cell 9,2 (境外收款人类型) reads 非居民企业; for any other type
            // the click does nothing and shows no message.
            if (Sheet1.Cells[9, 2].Text == "非居民企业")
            {
                frmSX_DWZFBA_HTXX_CX _frmSx_DWZFBA_htxx_cx = new frmSX_DWZFBA_HTXX_CX();
                _frmSx_DWZFBA_htxx_cx.ShowDialog();

                if (_frmSx_DWZFBA_htxx_cx.Choice)
                {
                    // The chosen contracts replace Lst_htxx_selected, and Data_Loading_htxx copies
                    // the first one onto the sheet.
                    Lst_htxx_selected = _frmSx_DWZFBA_htxx_cx.Lst_htxx_selected;
                    Data_Loading_htxx();
                }
            }
        }

        private void tsb_xzhtxx_Click(object sender, EventArgs e)
        {
            FarPoint.Win.Spread.SheetView Sheet1 = fpSpread1.ActiveSheet;
            if (Sheet1.Cells[9, 2].Text == "非居民企业")
            {
                frmSX_DWZFBA_HTXX_XZ _frmSx_DWZFBA_htxx_xz = new frmSX_DWZFBA_HTXX_XZ();
                _frmSx_DWZFBA_htxx_xz.ShowDialog();

                if (_frmSx_DWZFBA_htxx_xz.Choice)
                {
                    // The new-contract dialog's whole Lst_htxx is taken here. Data_Loading_htxx
                    // uses only its first element, and the history-filing button is then disabled.
                    Lst_htxx_selected = _frmSx_DWZFBA_htxx_xz.Lst_htxx;
                    Data_Loading_htxx();
                    tsb_xglsbaxx.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 待办事项查询
        /// </summary>
        public bool Daiban_Check()
        {
            // After SxParm.GetTranSeq("0103"), the SQL looks for records of matter 0103 for
            // PublicInfo.Sys_Comp.FxDjxh whose clzt is not 08, 09, 10 or 11. The outer rownum = 1
            // over the descending tjsj order keeps only the newest row.
            SxParm.GetTranSeq("0103");
            Sys_Comp comp = PublicInfo.Sys_Comp;
            StringBuilder sb = new StringBuilder();

            sb.Append("select tjsj,swsxmc,ztmc from( ");
            sb.Append(
                "select t.tjsj,a.swsxmc,b.ztmc from sw_sx_bsy t,dm_dzswj_swsx a,dm_dzswj_zt b where t.swsxdm = a.swsxdm and t.clzt = b.ztdm ");
            sb.Append("and t.djxh=' " + EscapeSqlValue(comp.FxDjxh) + "' and t.swsxdm = '0103' and t.clzt not in('08','09','10','11') order by tjsj desc ) x where rownum = 1");
            SxSoapClient ss = new SxSoapClient();
            // The reply's Value is XML whose sxwcqkGridlb elements are the result rows.
            SxResult sx_result = ss.Submit_Request("SJJZ.TY.SDSXWCQKCX.Commom",SB_CompressStr.Compress(sb.ToString()));
            if (sx_result.Flag)
            {
                XmlDocument _document = new XmlDocument();
                _document.LoadXml(sx_result.Value);
                XmlDocument doclogout = new XmlDocument();
                doclogout.InnerXml = _document.InnerXml;
                XmlNode nodelogout = SBBW_XmlOpr.GetNodeByPath(doclogout,
                        @"tiripPackage/returnState/returnMessage");
                XmlElement root = _document.DocumentElement;
                XmlNodeList htzfNodeList = root.GetElementsByTagName("sxwcqkGridlb");
                // Any returned row counts as pending: the form warns, disables the save, add-line,
                // delete-line, new-contract and history buttons, and returns false.
                if (htzfNodeList.Count > 0)
                {
                    string a = "";
                    string b = "";
                    string c = "";
                    // Each pass overwrites a, b and c, so the message shows the last row's values.
                    // A missing child tag leaves that value empty through the catch.
                    foreach (XmlNode _ListNode in htzfNodeList)
                    {
                        XmlNodeList XMLNode1 = ((XmlElement)_ListNode).GetElementsByTagName("tjsj");
                        XmlNodeList XMLNode2 = ((XmlElement)_ListNode).GetElementsByTagName("swsxmc");
                        XmlNodeList XMLNode3 = ((XmlElement)_ListNode).GetElementsByTagName("ztmc");
                        try
                        {
                            a = XMLNode1[0].InnerText;
                        }
                        catch
                        {
                            a = "";
                        }
                        try
                        {
                            b = XMLNode2[0].InnerText;
                        }
                        catch
                        {
                            b = "";
                        }
                        try
                        {
                            c = XMLNode3[0].InnerText;
                        }
                        catch
                        {
                            c = "";
                        }

                    }
                    WaitFormService.CloseWaitForm();
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示：\r\n\r\n您在" + a + "已存在【" + b + "】待办信息,当前状态【" + c + "】");
                    tsb_Addline.Enabled = false;
                    tsb_Deleteline.Enabled = false;
                    tsbSave.Enabled = false;
                    tsb_xzhtxx.Enabled = false;
                    tsb_xglsbaxx.Enabled = false;
                    return false;
                }

            }
            else
            {
                return true;
            }

            return true;
        }

        /// <summary>
        /// 查询客户银行
        /// </summary>
        public bool Select_Khyh()
        {
            // Selects bank outlets with xybz and yxbz both 'Y', ordered by yhhb_dm and yhyywd_dm.
            // In Oracle, substr(xzqhsz_dm,0,4) keeps the first four characters, for example 370102
            // gives 3701, and the four empty literals pad the select to eight columns.
            StringBuilder sb = new StringBuilder();
            Sys_Comp comp = PublicInfo.Sys_Comp;
            sb.Append("select yhhb_dm,yhyywd_dm,yhyywdmc,substr(xzqhsz_dm,0,4),'','','','' from hx_dm_zdy.dm_gy_yhyywd where xybz = 'Y' and yxbz = 'Y' order by  yhhb_dm,yhyywd_dm");

            SxSoapClient ss = new SxSoapClient();
            SxResult sx_result = ss.Submit_Request("SJJZ.TY.SDJMBACX.Commom",
                SB_CompressStr.Compress(sb.ToString()));
            if (sx_result.Flag)
            {
                XmlDocument _document = new XmlDocument();
                _document.LoadXml(sx_result.Value);
                XmlDocument doclogout = new XmlDocument();
                doclogout.InnerXml = _document.InnerXml;
                XmlNode nodelogout = SBBW_XmlOpr.GetNodeByPath(doclogout,
                        @"tiripPackage/returnState/returnMessage");
                List<BankOutletRecord> List_khyh = new List<BankOutletRecord>();
                XmlElement root = _document.DocumentElement;
                XmlNodeList GridlbNodeList = root.GetElementsByTagName("jmbaGridlb");
                if (GridlbNodeList.Count > 0)
                {
                    string yhyywd_dm = "";
                    string yhmc = "";
                    string zh = "";
                    string xzqhsz_dm = "";
                    foreach (XmlNode _ListNode in GridlbNodeList)
                    {
                        // The reply names its columns aa, bb, cc and dd. This code reads them as
                        // the first four selected columns, so aa holds yhhb_dm (kept in the
                        // variable zh) and dd holds the four-character xzqhsz_dm prefix.
                        XmlNodeList _yhhb_dm = ((XmlElement)_ListNode).GetElementsByTagName("aa");
                        XmlNodeList _yhyywd_dm = ((XmlElement)_ListNode).GetElementsByTagName("bb");
                        XmlNodeList _yhmc = ((XmlElement)_ListNode).GetElementsByTagName("cc");
                        XmlNodeList _xzqhsz_dm = ((XmlElement)_ListNode).GetElementsByTagName("dd");

                        zh = _yhhb_dm.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(_yhhb_dm[0].InnerText) : "";
                        yhyywd_dm = _yhyywd_dm.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(_yhyywd_dm[0].InnerText) : "";
                        yhmc = _yhmc.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(_yhmc[0].InnerText) : "";
                        xzqhsz_dm = _xzqhsz_dm.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(_xzqhsz_dm[0].InnerText) : "";

                        BankOutletRecord _khyh = new BankOutletRecord();

                        _khyh = new BankOutletRecord
                        {
                            YHHB_DM = zh,
                            YHYYWD_DM = yhyywd_dm,
                            YHYYWDMC = yhmc,
                            XZQHSZDM = xzqhsz_dm
                        };

                        List_khyh.Add(_khyh);
                    }

                    // lst_yhyywd is replaced as a whole only when at least one row came back. On
                    // an empty reply or a failed request it keeps its previous contents and the
                    // method returns false.
                    lst_yhyywd = List_khyh;
                    WaitFormService.CloseWaitForm();
                    return true;
                }
                else
                {
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示：\r\n\r\n获取银行营业网点子节点信息，请关闭窗口重新尝试！");
                    WaitFormService.CloseWaitForm();
                    return false;
                }
            }
            else
            {
                WaitFormService.CloseWaitForm();
                return false;
            }
        }

        /// <summary>
        /// 获取合同支付信息
        /// </summary>
        /// <returns></returns>
        public bool Get_Htzfxx()
        {
            XmlDocument psDoc = new XmlDocument();
            Sys_Comp comp = PublicInfo.Sys_Comp;
            // The request comes from an XML template whose taxML element must list djxh first and
            // hthm second, because both are filled by child position rather than by name.
            psDoc.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_DWZFBA_HTZFXX_Request.xml"));
            XmlNode nodeParam = SBBW_XmlOpr.GetNodeByPath(psDoc, @"taxML");
            nodeParam.ChildNodes.Item(0).InnerText = comp.G3_djxh;//djxh
            // Requires a chosen filing in Lst_lsbaxx_selected; its hthm selects the rows fetched.
            nodeParam.ChildNodes.Item(1).InnerText = Lst_lsbaxx_selected[0].hthm.ToString();//hthm

            var xml_Request = SB_CompressStr.Compress(psDoc.InnerXml.ToString());

            SxParm.GetTranSeq("0103");
            SxSoapClient ss = new SxSoapClient();
            SxResult sx_result = ss.Submit_Request("SJJZ.ZM.QUERYNSRLSBAXXBYHTHM.Commom", xml_Request);
            if (sx_result.Flag)
            {
                XmlDocument _document = new XmlDocument();
                _document.LoadXml(sx_result.Value);
                XmlDocument doclogout = new XmlDocument();
                doclogout.InnerXml = _document.InnerXml;
                XmlNode nodelogout = SBBW_XmlOpr.GetNodeByPath(doclogout,
                        @"tiripPackage/returnState/returnMessage");
                XmlElement root = _document.DocumentElement;
                XmlNodeList htzfNodeList = root.GetElementsByTagName("fwmydwzfzmhtjezfGridlb");
                if (htzfNodeList.Count > 0)
                {
                    // Lst_htzfxx is cleared only when the reply has rows, so an empty reply leaves
                    // the previous list in place.
                    if (Lst_htzfxx != null)
                    {
                        Lst_htzfxx.Clear();
                    }
                    string uuid = "";
                    string djxh = "";
                    string dwzfbauuid = "";
                    string htxyhzfzbzDm="";
                    string htxyhzfpzzje = "";
                    string htxyhzfpzzfbz = "";
                    string yzfje = "";
                    string yzfjebzszDm ="" ;
                    string bcfhje ="";
                    string bcfhjebzszDm = "";
                    string yjfhrq = "";
                    string yxbz = "";
                    string lrrDm = "";
                    string lrrq = "";
                    string xgrDm = "";
                    string xgrq = "";
                    string sjgsdq = "";
                    string zfbz2 = "";
                    foreach (XmlNode _ListNode in htzfNodeList)
                    {
                        XmlNodeList XMLNode_uuid = ((XmlElement)_ListNode).GetElementsByTagName("uuid");
                        XmlNodeList XMLNode_djxh = ((XmlElement)_ListNode).GetElementsByTagName("djxh");
                        XmlNodeList XMLNode_dwzfbauuid = ((XmlElement)_ListNode).GetElementsByTagName("dwzfbauuid");
                        XmlNodeList XMLNode_htxyhzfzbzDm = ((XmlElement)_ListNode).GetElementsByTagName("htxyhzfzbzDm");
                        XmlNodeList XMLNode_htxyhzfpzzje = ((XmlElement)_ListNode).GetElementsByTagName("htxyhzfpzzje");
                        XmlNodeList XMLNode_htxyhzfpzzfbz = ((XmlElement)_ListNode).GetElementsByTagName("htxyhzfpzzfbz");
                        XmlNodeList XMLNode_yzfje = ((XmlElement)_ListNode).GetElementsByTagName("yzfje");
                        XmlNodeList XMLNode_yzfjebzszDm = ((XmlElement)_ListNode).GetElementsByTagName("yzfjebzszDm");
                        XmlNodeList XMLNode_bcfhje = ((XmlElement)_ListNode).GetElementsByTagName("bcfhje");
                        XmlNodeList XMLNode_bcfhjebzszDm = ((XmlElement)_ListNode).GetElementsByTagName("bcfhjebzszDm");
                        XmlNodeList XMLNode_yjfhrq = ((XmlElement)_ListNode).GetElementsByTagName("yjfhrq");
                        XmlNodeList XMLNode_yxbz = ((XmlElement)_ListNode).GetElementsByTagName("yxbz");
                        XmlNodeList XMLNode_lrrq = ((XmlElement)_ListNode).GetElementsByTagName("lrrq");
                        XmlNodeList XMLNode_lrrDm = ((XmlElement)_ListNode).GetElementsByTagName("lrrDm");
                        XmlNodeList XMLNode_xgrq = ((XmlElement)_ListNode).GetElementsByTagName("xgrq");
                        XmlNodeList XMLNode_xgrDm = ((XmlElement)_ListNode).GetElementsByTagName("xgrDm");
                        XmlNodeList XMLNode_sjgsdq = ((XmlElement)_ListNode).GetElementsByTagName("sjgsdq");
                        XmlNodeList XMLNode_zfbz2 = ((XmlElement)_ListNode).GetElementsByTagName("zfbz2");
                        uuid = XMLNode_uuid.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(XMLNode_uuid[0].InnerText) : "";
                        djxh = XMLNode_djxh.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(XMLNode_djxh[0].InnerText) : "";
                        dwzfbauuid = XMLNode_dwzfbauuid.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(XMLNode_dwzfbauuid[0].InnerText) : "";
                        htxyhzfzbzDm = XMLNode_htxyhzfzbzDm.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(XMLNode_htxyhzfzbzDm[0].InnerText) : "";
                        htxyhzfpzzje = XMLNode_htxyhzfpzzje.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(XMLNode_htxyhzfpzzje[0].InnerText) : "";
                        htxyhzfpzzfbz = XMLNode_htxyhzfpzzfbz.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(XMLNode_htxyhzfpzzfbz[0].InnerText) : "";
                        yzfje = XMLNode_yzfje.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(XMLNode_yzfje[0].InnerText) : "";
                        yzfjebzszDm = XMLNode_yzfjebzszDm.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(XMLNode_yzfjebzszDm[0].InnerText) : "";
                        bcfhje = XMLNode_bcfhje.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(XMLNode_bcfhje[0].InnerText) : "";
                        bcfhjebzszDm = XMLNode_bcfhjebzszDm.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(XMLNode_bcfhjebzszDm[0].InnerText) : "";
                        // Non-blank date fields are parsed with Convert.ToDateTime under the
                        // current culture and rewritten as yyyy-MM-dd, dropping any time part;
                        // blank or missing ones stay empty.
                        yjfhrq = XMLNode_yjfhrq.Count > 0 && TS_SX_TextToCode.TS_NULLToEmpty(XMLNode_yjfhrq[0].InnerText).Trim() != "" ? Convert.ToDateTime(TS_SX_TextToCode.TS_NULLToEmpty(XMLNode_yjfhrq[0].InnerText)).ToString("yyyy-MM-dd") : "";
                        yxbz = XMLNode_yxbz.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(XMLNode_yxbz[0].InnerText) : "";
                        lrrq = XMLNode_lrrq.Count > 0 && TS_SX_TextToCode.TS_NULLToEmpty(XMLNode_lrrq[0].InnerText).Trim() != "" ? Convert.ToDateTime(TS_SX_TextToCode.TS_NULLToEmpty(XMLNode_lrrq[0].InnerText)).ToString("yyyy-MM-dd") : "";
                        lrrDm = XMLNode_lrrDm.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(XMLNode_lrrDm[0].InnerText) : "";
                        xgrDm = XMLNode_xgrDm.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(XMLNode_xgrDm[0].InnerText) : "";
                        xgrq = XMLNode_xgrq.Count > 0 && TS_SX_TextToCode.TS_NULLToEmpty(XMLNode_xgrq[0].InnerText).Trim() != "" ? Convert.ToDateTime(TS_SX_TextToCode.TS_NULLToEmpty(XMLNode_xgrq[0].InnerText)).ToString("yyyy-MM-dd") : "";
                        sjgsdq = XMLNode_sjgsdq.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(XMLNode_sjgsdq[0].InnerText) : "";
                        zfbz2 = XMLNode_zfbz2.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(XMLNode_zfbz2[0].InnerText) : "";

                        SW_SX_DWZFBA_HTZFXX _htzfxx = new SW_SX_DWZFBA_HTZFXX();
                        _htzfxx = new SW_SX_DWZFBA_HTZFXX
                        {
                            uuid = uuid,
                            djxh = djxh,
                            dwzfbauuid = dwzfbauuid,
                            htxyhzfzbzDm = htxyhzfzbzDm,
                            htxyhzfpzzje = htxyhzfpzzje,
                            htxyhzfpzzfbz = htxyhzfpzzfbz,
                            yzfje = yzfje,
                            yzfjebzszDm = yzfjebzszDm,
                            bcfhje = bcfhje,
                            bcfhjebzszDm = bcfhjebzszDm,
                            yjfhrq = yjfhrq,
                            yxbz = yxbz,
                            lrrDm = lrrDm,
                            lrrq = lrrq,
                            xgrDm = xgrDm,
                            xgrq = xgrq,
                            sjgsdq = sjgsdq,
                            zfbz2 = zfbz2
                        };

                        // Ends any cell edit in progress on fpSpread1 before each record is added.
                        fpSpread1.StopCellEditing();
                        Lst_htzfxx.Add(_htzfxx);
                    }
                }
                else
                {
                    // A reply with no fwmydwzfzmhtjezfGridlb rows is treated as failure: a
                    // warning, the wait form closed, and false.
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示：\r\n\r\n没有检测到有效的合同支付信息，请关闭重试！");
                    WaitFormService.CloseWaitForm();
                    return false;
                }
            }
            else
            {
                // When the service reports failure, its returned Value is shown as the warning
                // text.
                WaitFormService.CloseWaitForm();
                MessageEx.ShowWarnMsg(sx_result.Value);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 查询对方税务机关代码
        /// </summary>
        /// <returns></returns>
        public bool Get_ZgswjgDm()
        {
            StringBuilder sb = new StringBuilder();
            // SxParm.flow "2" selects the etaxysc database link and any other value selects
            // DLK_DSETAX. Both look up rows with the company's G3_ssdabh and nsrzt_dm '03'.
            if (SxParm.flow == "2")
            {
                sb.Append(
                    "select djxh,zgswj_dm,'','','','','','' from hx_dj.dj_nsrxx@etaxysc a where a.ssdabh = '" +
                    EscapeSqlValue(PublicInfo.Sys_Comp.G3_ssdabh) +
                    "' and a.nsrzt_dm = '03' ");
            }
            else
            {
                sb.Append(
                    "select djxh,zgswj_dm,'','','','','','' from hx_dj.dj_nsrxx@DLK_DSETAX a where a.ssdabh = '" +
                    EscapeSqlValue(PublicInfo.Sys_Comp.G3_ssdabh) +
                    "' and a.nsrzt_dm = '03' ");
            }
            
            SxSoapClient ss = new SxSoapClient();
            SxResult sx_result = ss.Submit_Request("SJJZ.TY.SDJMBACX.Commom",
                SB_CompressStr.Compress(sb.ToString()));
            if (sx_result.Flag)
            {
                XmlDocument _document = new XmlDocument();
                _document.LoadXml(sx_result.Value);
                XmlDocument doclogout = new XmlDocument();
                doclogout.InnerXml = _document.InnerXml;
                XmlNode nodelogout = SBBW_XmlOpr.GetNodeByPath(doclogout,
                        @"tiripPackage/returnState/returnMessage");
                XmlElement root = _document.DocumentElement;

                XmlNodeList GridlbNodeList = root.GetElementsByTagName("jmbaGridlb");
                // No matching row means failure with a warning, and the codes in element 0 are
                // left unchanged.
                if (GridlbNodeList.Count <= 0)
                {
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示：\r\n\r\n获取对方税务机关代码失败，请重新尝试！");
                    return false;
                }
                foreach (XmlNode _ListNode in GridlbNodeList)
                {
                    // Column bb is the looked-up zgswj_dm. With flow "2" the company's own
                    // G3_zgswjDm goes to zgswjgDsDm and the looked-up code to zgswjgGsDm;
                    // otherwise the two are swapped. Every row rewrites both, so with several rows
                    // the last one wins, and element 0 of Lst_lsbaxx_selected must exist.
                    XmlNodeList zgswjg_dm = ((XmlElement)_ListNode).GetElementsByTagName("bb");

                    if (SxParm.flow == "2")
                    {
                        Lst_lsbaxx_selected[0].zgswjgDsDm = PublicInfo.Sys_Comp.G3_zgswjDm;
                        Lst_lsbaxx_selected[0].zgswjgGsDm = zgswjg_dm.Count > 0
                            ? TS_SX_TextToCode.TS_NULLToEmpty(zgswjg_dm[0].InnerText)
                            : "";
                    }
                    else
                    {
                        Lst_lsbaxx_selected[0].zgswjgGsDm = PublicInfo.Sys_Comp.G3_zgswjDm;
                        Lst_lsbaxx_selected[0].zgswjgDsDm = zgswjg_dm.Count > 0
                            ? TS_SX_TextToCode.TS_NULLToEmpty(zgswjg_dm[0].InnerText)
                            : "";
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 数据加载  对方企业
        /// </summary>
        public void Data_Loading_htxx()
        {
            FarPoint.Win.Spread.SheetView Sheet = fpSpread1.ActiveSheet;
            // The code-list file is loaded on every call. Its second top-level node holds the
            // entries, each with Type, Code and Name attributes.
            string XmlPath1 = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "TaxManagement\\XMLDB\\XML_TS_SX_ComLst.xml");
            XmlDocument doc = new XmlDocument();
            doc.Load(XmlPath1);
            // Only the first selected contract is used; with an empty list the sheet is left
            // untouched.
            if (Lst_htxx_selected.Count > 0)
            {
                Sheet.Cells[10, 2].Text = Lst_htxx_selected[0].jwskfmc.ToString();
                Sheet.Cells[10, 6].Text = "中文名称";
                Sheet.Cells[11, 2].Text = Lst_htxx_selected[0].jwskfdz.ToString();
                Sheet.Cells[15, 2].Text = Lst_htxx_selected[0].bh.ToString();
                Sheet.Cells[15, 7].Text = Lst_htxx_selected[0].hthm.ToString();
                Sheet.Cells[16, 2].Text = Lst_htxx_selected[0].hthxymc.ToString();
                Sheet.Cells[16, 7].Text = Lst_htxx_selected[0].htzxqxq.ToString();
                Sheet.Cells[17, 2].Text = Lst_htxx_selected[0].htzxqxz.ToString();
                Sheet.Cells[20, 2].Text = Lst_htxx_selected[0].htxyhzfpzzje.ToString();
                Sheet.Cells[20, 3].Text = Lst_htxx_selected[0].htxyhzfpzzfbz.ToString();
                // Columns 4 and 6 of row 20, read back as yzfje and bcfhje, start at 0.00. Column
                // 8 is prefilled with the contract's htzxqxq.
                Sheet.Cells[20, 4].Text = "0.00";
                Sheet.Cells[20, 6].Text = "0.00";
                Sheet.Cells[20, 8].Text = Lst_htxx_selected[0].htzxqxq.ToString();

                // Every entry is scanned. A DM_GY_HB entry whose Code equals htxyhzfzbzDm sets the
                // same name and code on cells 20,1, 20,5 and 20,7, and a DM_GY_GHDQ entry matching
                // jwskfssgjhdqszDm fills cell 13,2. With no match, those cells keep their earlier
                // values.
                foreach (XmlNode _MappingNode in doc.ChildNodes[1].ChildNodes)
                {
                    if (_MappingNode.Attributes["Type"].Value.Trim() == "DM_GY_HB" && _MappingNode.Attributes["Code"].Value.Trim() == Lst_htxx_selected[0].htxyhzfzbzDm.ToString())
                    {
                        fpSpread1.ActiveSheet.Cells[20, 1].Text = _MappingNode.Attributes["Name"].Value.Trim();
                        fpSpread1.ActiveSheet.Cells[20, 5].Text = _MappingNode.Attributes["Name"].Value.Trim();
                        fpSpread1.ActiveSheet.Cells[20, 7].Text = _MappingNode.Attributes["Name"].Value.Trim();
                        fpSpread1.ActiveSheet.Cells[20, 1].Tag = Lst_htxx_selected[0].htxyhzfzbzDm.ToString();
                        fpSpread1.ActiveSheet.Cells[20, 5].Tag = Lst_htxx_selected[0].htxyhzfzbzDm.ToString();
                        fpSpread1.ActiveSheet.Cells[20, 7].Tag = Lst_htxx_selected[0].htxyhzfzbzDm.ToString();
                    }
                    if (_MappingNode.Attributes["Type"].Value.Trim() == "DM_GY_GHDQ" && _MappingNode.Attributes["Code"].Value.Trim() == Lst_htxx_selected[0].jwskfssgjhdqszDm.ToString())
                    {
                        Sheet.Cells[13, 2].Text = _MappingNode.Attributes["Name"].Value.Trim();
                        Sheet.Cells[13, 2].Tag = Lst_htxx_selected[0].jwskfssgjhdqszDm.ToString();
                    }
                }

                // Row 17 becomes read-only in columns 1 to 5 and 7; column 6 is left as it is.
                Sheet.Cells[17, 1].Locked = true;
                Sheet.Cells[17, 2].Locked = true;
                Sheet.Cells[17, 3].Locked = true;
                Sheet.Cells[17, 4].Locked = true;
                Sheet.Cells[17, 5].Locked = true;
                Sheet.Cells[17, 7].Locked = true;
            }
        }
    }
}
