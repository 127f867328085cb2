/*
 * Fills in the relief-filing form's lookups and attachments. Three loaders each read a local code
 * table from the TaxManagement folder under the startup path. Each finds the entry whose aa text
 * equals a code held on the form, copies its bb text into row 6 of fpSpread1, and keeps the code
 * in the cell Tag. A button handler on fpSpread2 uploads a chosen attachment under a GUID name and
 * records its status, server name and local path in that row. CheckPendingApplications asks the
 * server for open filings of the same tax item and warns the user when one exists. All three
 * loaders reuse the form's xmlDoc, so each Load replaces whatever the previous lookup read.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Spire.Xls;
namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class ExemptionDeclarationForm : Form
    {
        /// <summary>
        /// Attachment grid: from row 2 on, column 8 holds the upload button, column 7 the upload
        /// status, column 9 the local file path and column 10 the uploaded file name.
        /// </summary>
        private FpSpread fpSpread2;
        /// <summary>
        /// Main form grid; the three lookups write into row 6, columns 8 to 11.
        /// </summary>
        private FpSpread fpSpread1;
        /// <summary>
        /// 减免重点行业优惠备案 -- 减免性质
        /// </summary>
        public void LoadReliefCategory()
        {
            StringBuilder xmlBuilder = new StringBuilder();


            // Category code "03" returns at once: no table is read, and the name and the row 6
            // cells stay as they were.
            if (ReliefCategoryCode == "03")
            {
                return;
            }
            // Load throws if the file is missing, and it discards anything xmlDoc held from an
            // earlier lookup.
            xmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, "TaxManagement\\DM_YH_JMZLX.XML"));
            XmlElement root = xmlDoc.DocumentElement;
            XmlNodeList nodeList = root.GetElementsByTagName("jmbaGridlb");

            // The first match wins and ends the scan. With no match, ReliefCategoryName keeps the
            // value it had before this call, and that value is still written below. The lookup
            // relies on every entry having aa and bb children.
            foreach (XmlNode product in nodeList)
            {

                XmlNodeList elemList = ((XmlElement)product).GetElementsByTagName("aa");
                XmlNodeList elemList1 = ((XmlElement)product).GetElementsByTagName("bb");
                //转换与程序相关的代码
                if (ReliefCategoryCode == elemList[0].InnerText)
                {

                    ReliefCategoryName = elemList1[0].InnerText;
                    break;

                }

            }
            // The name goes into both columns 8 and 9 with the code in each Tag, so display text
            // and code travel together, and both cells are shaded grey (238, 238, 238).
            fpSpread1.ActiveSheet.Cells[6, 8].Value = ReliefCategoryName;//赋值给减免性质
            fpSpread1.ActiveSheet.Cells[6, 8].Tag = ReliefCategoryCode;
            fpSpread1.ActiveSheet.Cells[6, 9].Value = ReliefCategoryName;//赋值给减免性质
            fpSpread1.ActiveSheet.Cells[6, 9].Tag = ReliefCategoryCode;
            fpSpread1.ActiveSheet.Cells[6, 8].BackColor = Color.FromArgb(238, 238, 238);
            fpSpread1.ActiveSheet.Cells[6, 9].BackColor = Color.FromArgb(238, 238, 238);



        }
        /// <summary>
        /// Same lookup as LoadReliefCategory against the relief type table, but with no
        /// early-return code; the result lands in row 6, column 10.
        /// </summary>
        public void LoadReliefType()
        {
            xmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, "TaxManagement\\DM_YH_JMLX.XML"));
            XmlElement root = xmlDoc.DocumentElement;
            XmlNodeList nodeList = root.GetElementsByTagName("jmbaGridlb");

            foreach (XmlNode product in nodeList)
            {

                XmlNodeList elemList = ((XmlElement)product).GetElementsByTagName("aa");
                XmlNodeList elemList1 = ((XmlElement)product).GetElementsByTagName("bb");
                //转换与程序相关的代码
                if (ReliefTypeCode == elemList[0].InnerText)
                {

                    ReliefTypeName = elemList1[0].InnerText;
                    break;

                }

            }
            fpSpread1.ActiveSheet.Cells[6, 10].Value = ReliefTypeName;//赋值给减免类型
            fpSpread1.ActiveSheet.Cells[6, 10].Tag = ReliefTypeCode;
            fpSpread1.ActiveSheet.Cells[6, 10].BackColor = Color.FromArgb(238, 238, 238);
        }
        /// <summary>
        /// Same lookup against the relief method table; the result lands in row 6, column 11. An
        /// unmatched code leaves the previous ReliefMethodName in place, as in the other loaders.
        /// </summary>
        public void LoadReliefMethod()
        {
            xmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, "TaxManagement\\DM_YH_JMFS.XML"));
            XmlElement root = xmlDoc.DocumentElement;
            XmlNodeList nodeList = root.GetElementsByTagName("jmbaGridlb");

            foreach (XmlNode product in nodeList)
            {

                XmlNodeList elemList = ((XmlElement)product).GetElementsByTagName("aa");
                XmlNodeList elemList1 = ((XmlElement)product).GetElementsByTagName("bb");
                //转换与程序相关的代码
                if (ReliefMethodCode == elemList[0].InnerText)
                {

                    ReliefMethodName = elemList1[0].InnerText;
                    break;

                }

            }
            fpSpread1.ActiveSheet.Cells[6, 11].Value = ReliefMethodName;//赋值给减免方式
            fpSpread1.ActiveSheet.Cells[6, 11].Tag = ReliefMethodCode;
            fpSpread1.ActiveSheet.Cells[6, 11].BackColor = Color.FromArgb(238, 238, 238);
        }

        private void fpSpread2_EditChange(object sender, EditorNotifyEventArgs e)
        {

        }
        /// <summary>
        /// 上传附件材料
        /// </summary>
        private void fpSpread2_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            // Commits any open cell edit before the row's cells are read or rewritten.
            fpSpread2.StopCellEditing();
            // Only button column 8 reacts, and rows 0 and 1 are skipped; attachment rows start at
            // row 2.
            if ((e.Column == 8) && e.Row >= 2)
            {

                // The stored name is the GUID in "N" form (32 hex digits, no hyphens) plus the
                // picked file's extension, so the server name does not depend on the user's file
                // name.
                String lss_guid = Guid.NewGuid().ToString("N");
                OpenFileDialog open = new OpenFileDialog();
                string lss_file = "";
                open.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip";
                int ls_pos = 0;
                string ls_lx = string.Empty;
                string ls_yslwfl = string.Empty;

                // Cancelling the dialog resets the row to the not-uploaded status in black and
                // stops; nothing is uploaded or copied.
                if (open.ShowDialog() == DialogResult.OK)
                {
                    lss_file = open.FileName;
                }
                else
                {
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                    return;
                }
                // The extension is taken from the last dot, e.g. C:\scan\id.card.jpg gives .jpg
                // and a name like <32 hex>.jpg. A name with no dot makes LastIndexOf return -1,
                // which Substring rejects.
                ls_pos = open.FileName.LastIndexOf('.');
                ls_lx = open.FileName.Substring(ls_pos);
                string lss_name = lss_guid + ls_lx;
                //上传附件服务器
                bool b = Pelbevio.eTax.TaxManagement.ClassLib.FtpUpload.UploadFileByBW(open.FileName, lss_name);
                // On success the status turns red, and column 10 records the server name so the
                // row can be matched to the uploaded file.
                if (b)
                {
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "已上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(255, 0, 0);

                    fpSpread2.ActiveSheet.Cells[e.Row, 10].Text = lss_name;
                    //复制本地增加隐藏列
                    if (!Directory.Exists(Application.StartupPath + "\\\\flzl_temp"))
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\\\flzl_temp");
                    }
                    String destfilename = open.FileName;
                    String srcfilename = Application.StartupPath + "\\\\flzl_temp\\\\" + lss_name;
                    bool overwrite = true;
                    // overwrite true lets a later copy with the same name replace the earlier one
                    // instead of throwing. File.Copy runs after the upload has already succeeded,
                    // so an exception here leaves the server file in place.
                    File.Copy(destfilename, srcfilename, overwrite);
                    // Column 9 keeps the user's original path, held in destfilename, not the path
                    // of the copy.
                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = destfilename;
                    MessageEx.ShowOkMsg("系统提示：上传成功");
                }
                else
                {
                    // A failed upload shows a warning and resets the row as if nothing had been
                    // chosen; no local copy is made and column 10 is not touched.
                    MessageEx.ShowWarnMsg("系统提示：上传失败");
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                }



            }
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. O'Brien
        /// becomes O''Brien; null becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 待办检查
        /// </summary>
        /// <returns></returns>
        private string CheckPendingApplications()
        {
            // Returns "1" when an open filing exists and "0" otherwise, including when the request
            // fails or returns no rows.
            string lss_result = "";
            string ls_zsxm = "";
            Sys_Comp SysModel = PublicInfo.Sys_Comp;
            StringBuilder sb_xmlBuilder = new StringBuilder();
            // Joins the submission, filing, filing-detail and status tables and selects the
            // distinct submission time and status name, padded with six empty columns. Only matter
            // code '0014' with a clzt outside 08 to 11 counts.
            sb_xmlBuilder.Append("select distinct a.tjsj,d.ztmc,'','','','','','' from etax.sw_sx_bsy a ,etax.sw_sx_jmsba b,etax.sw_sx_jmsba_mx c,etax.dm_dzswj_zt d where a.djxh = b.djxh and a.bxh = b.bxh  and a.swsxdm = b.swsxdm  and b.bxh = c.bxh ");
            sb_xmlBuilder.Append("and a.dqzt=d.ztdm and a.swsxdm = '0014' and a.clzt not in('08','09','10','11') ");
            // Both values spliced into the statement pass through EscapeSql, since the whole query
            // is sent as text.
            sb_xmlBuilder.Append("and a.djxh=' " + EscapeSql(SysModel.FxDjxh) + "' and c.zsxm_dm ='" + EscapeSql(TaxItemCode) + "'");
            // The SQL is compressed with SB_CompressStr and sent to the named service; rs.Flag
            // reports whether the call succeeded and rs.Value carries the reply XML.
            SxResult rs = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(sb_xmlBuilder.ToString()));
            if (rs.Flag)
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(rs.Value);
                XmlDocument packageXmlDocument = new XmlDocument() { InnerXml = xmlDocument.InnerXml };
                XmlNode returnMessageNode = SBBW_XmlOpr.GetNodeByPath(packageXmlDocument, "tiripPackage/returnState/returnMessage");
                XmlElement root = xmlDocument.DocumentElement;
                XmlNodeList nodeList = root.GetElementsByTagName("jmbaGridlb");
                // Any returned row means a pending filing exists.
                if (nodeList.Count > 0)
                {
                    string djh = "";
                    string zt = "";
                    // Each row overwrites djh and zt, so the message reports the last row. A row
                    // lacking aa or bb gives an empty string through the catch blocks.
                    foreach (XmlNode product in nodeList)
                    {
                        XmlNodeList elemList = ((XmlElement)product).GetElementsByTagName("aa");
                        XmlNodeList elemList1 = ((XmlElement)product).GetElementsByTagName("bb");
                        //转换与程序相关的代码
                        try
                        {
                            djh = elemList[0].InnerText;
                        }
                        catch
                        {
                            djh = "";

                        }
                        try
                        {
                            zt = elemList1[0].InnerText;
                        }
                        catch
                        {
                            zt = "";
                        }

                    }

                    // xmlDocument is reused to load the local tax-item table, since djh and zt are
                    // already taken from the reply. If TaxItemCode has no entry, ls_zsxm stays
                    // empty in the message.
                    xmlDocument.Load(System.IO.Path.Combine(Application.StartupPath, "TaxManagement\\CS_YH_DM_GY_ZSXM.XML"));
                    root = xmlDocument.DocumentElement;
                    XmlNodeList nodeList_xm = root.GetElementsByTagName("jmbaGridlb");
                    foreach (XmlNode product in nodeList_xm)
                    {
                        XmlNodeList elemList = ((XmlElement)product).GetElementsByTagName("aa");
                        XmlNodeList elemList1 = ((XmlElement)product).GetElementsByTagName("bb");
                        //转换与程序相关的代码
                        if (elemList[0].InnerText == TaxItemCode)
                        {
                            ls_zsxm = elemList1[0].InnerText;
                            break;
                        }
                    }

                    MessageEx.ShowWarnMsg("系统提示：\r\n您在" + djh + "已存在【纳税人减免备案】中征收项目为" + ls_zsxm + "存在待办信息,当前状态【" + zt + "】");
                    // The wait form is closed only on this path; on the "0" paths it is left to
                    // the caller.
                    WaitFormService.CloseWaitForm();
                    return lss_result = "1";
                }


            }
            return lss_result = "0";
        }
    }
}
