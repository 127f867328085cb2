/*
 * Lists the invoices that the current operator entered for the current taxpayer and that have no
 * package name yet, and uploads them for verification. On upload they are written to an RZ00100
 * business XML, which is zipped and then encrypted with the taxpayer's key file through the loaded
 * native library. The result is wrapped in technology and communication messages and posted over a
 * hidden SSL ActiveX control. Only when the server's response code is "0" is each invoice stamped
 * with the package file name, which takes it off the unsent list. The package is then recorded
 * with status "0" for the receive step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Web.Security;
using System.Xml;
using AxZSSLLib;
using Pelbevio.eTax.OnlineVerify.Model;
using Pelbevio.eTax.OnlineVerify.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;

namespace Pelbevio.eTax.OnlineVerify.Forms
{
    using BLLFactory = Pelbevio.eTax.OnlineVerify.BLLFactory.BLLInstance;

    /// <summary>
    /// 增值税专用发票上传导出：把尚未上传的发票打成认证数据包（RZ00100），加密后上传到认证服务器，
    /// 数据包记为待接收，由“接收认证结果”（frmOV_ZZ_Receive）按包名接收认证结果
    /// </summary>
    public class frmOV_ZZ_Export : Form
    {
        #region 字段
        /// <summary>
        /// Holds one row per unsent invoice. Its subitems are added in the same order as the
        /// columns set up in InitializeComponent.
        /// </summary>
        private ListView livExport;
        private ColumnHeader cohXuhao;
        private ColumnHeader cohDM;
        private ColumnHeader cohHM;
        private ColumnHeader cohXF;
        private ColumnHeader cohKPRQ;
        private ColumnHeader cohJE;
        private ColumnHeader cohSE;
        private ToolStrip toolStrip1;
        private ToolStripButton tspUpload;
        private ToolStripButton tspRefresh;
        private ToolStripButton tspKey;
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private IContainer components = null;
        #endregion

        #region 构造函数
        public frmOV_ZZ_Export()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                // A designer failure is only shown to the user, so the form is still constructed,
                // possibly without its controls.
                MessageEx.ShowErrorMsg(ex.Message);
            };
        }
        #endregion

        #region 方法
        /// <summary>
        /// 当前操作员在当前纳税人下尚未打包上传的发票
        /// </summary>
        private List<OV_TaxDataZZ> GetUnSentData()
        {
            // An empty FN means the invoice is not packaged yet. Matches are then filtered in
            // memory to the current company's taxpayer ID and the current user name.
            return BLLFactory.CreateOV_TaxDataZZ().GetModelList("FN = ''")
                .Where(d => d.NSR == PublicInfo.Sys_Comp.NSRSBH && d.CZY == PublicInfo.Sys_User.UName).ToList();
        }

        /// <summary>
        /// 加载尚未上传的发票
        /// </summary>
        public void LoadUnSentData()
        {
            try
            {
                // Clearing first keeps a refresh from appending duplicate rows.
                livExport.Items.Clear();
                foreach (OV_TaxDataZZ data in GetUnSentData())
                {
                    // The row number comes from the current item count, so the first row shows
                    // "1".
                    ListViewItem item = new ListViewItem((livExport.Items.Count + 1).ToString());
                    item.SubItems.Add(data.DM);
                    item.SubItems.Add(data.HM);
                    item.SubItems.Add(data.XF);
                    item.SubItems.Add(data.KPRQ.ToString("yyyy-MM-dd"));
                    // Amounts are shown with two decimals, so 1234.5 is shown as "1234.50".
                    item.SubItems.Add(data.JE.ToString("f2"));
                    item.SubItems.Add(data.SE.ToString("f2"));
                    livExport.Items.Add(item);
                }
            }
            catch (Exception err)
            {
                // On an exception the list may be left partly filled.
                Log.Error("增值税上传导出窗体加载未上传数据异常!", err);
                MessageEx.ShowErrorMsg("加载未上传数据失败!");
            }
        }

        /// <summary>
        /// 把通信报文发给认证服务器（wlpz.xml中的地址），应答存入strSaveFile；失败时已提示
        /// </summary>
        internal static bool PostToServer(Control host, string strPostFile, string strSaveFile)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // wlpz.xml supplies the host (yhip), the port (dk) and a DES-encoded servlet path. If
            // a node is missing, InnerText throws, and the exception reaches the caller.
            xmlDoc.Load(Application.StartupPath + "\\OnlineVerify\\wlpz.xml");
            string strFwqIP = xmlDoc.SelectSingleNode("SB_wlpzxx/yhip").InnerText;
            int nFwqPort = Convert.ToInt32(xmlDoc.SelectSingleNode("SB_wlpzxx/dk").InnerText);
            string strServlet = DESService.DESDeCode(xmlDoc.SelectSingleNode("SB_wlpzxx/servlet").InnerText);
            // Stops with a message before the ActiveX wrapper is created if the SSL control file
            // is absent.
            if (!File.Exists(Application.StartupPath + "\\OnlineVerify\\SSL\\ZssL.ocx"))
            {
                MessageEx.ShowInfoMsg("没有安装SSL传输控件!");
                return false;
            }
            AxZssL axzr = new AxZssL();
            ((ISupportInitialize)(axzr)).BeginInit();
            // The control is initialised while attached to the host's Controls so that it has a
            // parent window. It stays hidden because it only does the transfer.
            host.Controls.Add(axzr);
            ((ISupportInitialize)(axzr)).EndInit();
            axzr.Visible = false;
            try
            {
                // Checking the connection first gives a separate message for an unreachable server
                // and for a failed transfer.
                if (!axzr.IsServerCanConnect(strFwqIP, nFwqPort))
                {
                    MessageEx.ShowInfoMsg("连接服务器失败！");
                    return false;
                }
                if (!axzr.PostFileToSSLAndSaveFile(strFwqIP, nFwqPort, strServlet, strPostFile, strSaveFile))
                {
                    MessageEx.ShowInfoMsg("上传失败!");
                    return false;
                }
                return true;
            }
            finally
            {
                // This runs on every exit, including the early returns and exceptions, so the
                // control never stays on the host.
                host.Controls.Remove(axzr);
                axzr.Dispose();
            }
        }

        /// <summary>
        /// 技术报文与业务内容（均为BASE64）的摘要：SHA1后的BASE64
        /// </summary>
        internal static string Digest(string strTechBase64, string strBusiBase64)
        {
            // The technology text must come before the business text. The SHA1 hex string is
            // converted by strToHexByte and then Base64-encoded.
            string strHashPass = FormsAuthentication.HashPasswordForStoringInConfigFile(strTechBase64 + strBusiBase64, "SHA1");
            return Convert.ToBase64String(new CCommon().strToHexByte(strHashPass));
        }

        /// <summary>
        /// 打包、加密并上传尚未上传的发票
        /// </summary>
        private void tspUpload_Click(object sender, EventArgs e)
        {
            try
            {
                List<OV_TaxDataZZ> lstData = GetUnSentData();
                // With nothing to send, no files are created.
                if (lstData.Count == 0)
                {
                    MessageEx.ShowInfoMsg("没有需要上传的发票!");
                    return;
                }
                string strNSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                // One key file per taxpayer, named key plus the taxpayer ID. The key button
                // imports it.
                string strKey = Application.StartupPath + "\\OnlineVerify\\key\\key" + strNSRSBH + ".dat";
                if (!File.Exists(strKey))
                {
                    MessageEx.ShowInfoMsg("key文件夹中没有符合要求的key文件，请重新导入key文件!");
                    return;
                }
                // A zero handle means the encryption library was never loaded, and encryption
                // needs this handle.
                if (GlobalVariants.hLib == IntPtr.Zero)
                {
                    MessageEx.ShowInfoMsg("加载rzutil.dll失败!");
                    return;
                }
                string strTmp = Application.StartupPath + "\\OnlineVerify\\tmpfiles\\";
                string strUpload = Application.StartupPath + "\\OnlineVerify\\upload\\";
                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(strTmp);
                Directory.CreateDirectory(strUpload);
                // 数据包名：RZ00100_纳税人识别号_打包时间
                string strTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                // strTime also goes into the header's SCRQ, so the name and the header agree. Two
                // uploads in the same second produce the same name.
                string strName = "RZ00100_" + strNSRSBH + "_" + strTime;

                // 业务报文
                OV_ZZ_BWInterface exp = new OV_ZZ_BWInterface();
                foreach (OV_TaxDataZZ data in lstData)
                {
                    TaxDataZZ bt = new TaxDataZZ();
                    bt.strSY = data.SY;
                    bt.strDM = data.DM;
                    bt.strHM = data.HM;
                    bt.strGF = data.GF;
                    bt.strXF = data.XF;
                    // The invoice date is sent as yyyyMMdd, while the list shows yyyy-MM-dd.
                    bt.strKR = data.KPRQ.ToString("yyyyMMdd");
                    bt.strJE = data.JE.ToString("f2");
                    bt.strSE = data.SE.ToString("f2");
                    bt.strMW1 = data.MW;
                    // Only the first MW field is filled; the other three are sent empty.
                    bt.strMW2 = string.Empty;
                    bt.strMW3 = string.Empty;
                    bt.strMW4 = string.Empty;
                    bt.strBB = data.BB;
                    bt.StrHZFW = data.HZFW;
                    bt.StrMYTX = data.MYTX;
                    bt.StrJQBH = data.JQBH;
                    bt.strSN = data.XFMC;
                    bt.strBN = data.GFMC;
                    bt.strHS = data.WPHS;
                    exp.m_arData.Add(bt);
                }
                exp.m_head.strCode = "RZ00100";
                exp.m_head.strTitle = "增值税专用发票抵扣联信息企业采集认证数据";
                exp.m_head.strNSR = strNSRSBH;
                exp.m_head.strQYMC = PublicInfo.Sys_Comp.NSRMC;
                exp.m_head.strSCRQ = strTime;
                // The row count must equal the number of invoices added above.
                exp.m_head.strRows = Convert.ToString(exp.m_arData.Count);
                string strXml = strTmp + strName + ".xml";
                if (!exp.ExportFileDaiRenZheng(strXml))
                {
                    // This method adds no message of its own when the export fails.
                    return;
                }

                // 压缩、加密
                string strZip = strTmp + strName + ".zip";
                string strDat = strUpload + strName + ".dat";
                // ArchiveNew, AddNewFile and ArchiveClose must run in this order to produce a zip
                // with the single XML entry.
                OV_ZZ_Zipdll.ArchiveNew(strZip);
                OV_ZZ_Zipdll.AddNewFile(strXml);
                OV_ZZ_Zipdll.ArchiveClose();
                // A nonzero result means failure. The encrypted .dat goes to the upload folder,
                // not the temp folder.
                if (OV_ZZ_TaxEncode.f_dat_exp_jm(GlobalVariants.hLib, strNSRSBH, strZip, strKey, strDat) != 0)
                {
                    MessageEx.ShowInfoMsg("文件加密失败!");
                    return;
                }
                // The zip and XML are deleted only after encryption succeeds.
                File.Delete(strZip);
                File.Delete(strXml);

                // 技术报文、通信报文
                string strTech = strTmp + "technology.xml";
                // The technology message names the package file by its .dat name. Its fixed file
                // name is overwritten on each upload.
                exp.ExportFileTechnology(strTech, strName + ".dat", true);
                string strTechBase64 = Convert.ToBase64String(File.ReadAllBytes(strTech));
                string strBusiBase64 = Convert.ToBase64String(File.ReadAllBytes(strDat));
                // Substring(7) strips the 7-character "RZ00100", so RZ00100_<id>_<time> becomes
                // RZ00102_<id>_<time>.xml.
                string strComm = strTmp + "RZ00102" + strName.Substring(7) + ".xml";
                exp.ExportFileCommunication(strComm, strTechBase64, strBusiBase64, Digest(strTechBase64, strBusiBase64));

                // 上传
                string strAnswer = strTmp + "RZ00103" + strName.Substring(7) + ".xml";
                bool bIsSucess = PostToServer(this, strComm, strAnswer);
                // The communication file is removed whether or not the post succeeded.
                File.Delete(strComm);
                if (!bIsSucess)
                {
                    // Removing the .dat on failure leaves the invoices unsent, so they can be
                    // packaged again.
                    File.Delete(strDat);
                    return;
                }
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(strAnswer);
                File.Delete(strAnswer);
                // The answer's technology node is Base64 of a UTF-8 XML document, which replaces
                // the outer document in the same XmlDocument.
                xmlDoc.LoadXml(System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(xmlDoc.SelectSingleNode("tripPackage/technology").InnerText)));
                string strCode = xmlDoc.SelectSingleNode("tripTechnologyPackage/response/responseCode").InnerText;
                // Only "0" counts as success. Any other code removes the package.
                if (strCode != "0")
                {
                    File.Delete(strDat);
                    MessageEx.ShowInfoMsg(string.Format("上传失败，服务器返回的错误代码为{0}", strCode));
                    return;
                }

                // 发票记上包名，数据包待接收
                foreach (OV_TaxDataZZ data in lstData)
                {
                    // Setting FN is what excludes these invoices from GetUnSentData. Each invoice
                    // is updated separately, so an exception partway through leaves the earlier
                    // ones marked.
                    data.FN = strName + ".dat";
                    BLLFactory.CreateOV_TaxDataZZ().Update(data);
                }
                OV_FileManager fileinfo = new OV_FileManager();
                fileinfo.FileName = strName + ".dat";
                // Status "0" marks the package as waiting for the receive step.
                fileinfo.FileStatus = "0";
                fileinfo.NSH = strNSRSBH;
                fileinfo.CZY = PublicInfo.Sys_User.UName;
                // The round trip through a string drops fractional seconds from the stored time.
                fileinfo.OperatetTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                BLLFactory.CreateOV_FileManager().Add(fileinfo);
                // Reloading shows whatever is still unsent.
                LoadUnSentData();
                MessageEx.ShowInfoMsg(string.Format("上传成功，共{0}张发票，请在“接收认证结果”中接收认证结果", lstData.Count));
                #region 记录日志
                Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                pi.AddOprLog("用户使用了增值税上传导出界面上传功能");
                #endregion
            }
            catch (Exception ex)
            {
                // The exception is logged and shown as a generic upload failure.
                Log.Error("增值税上传导出窗体中上传事件异常!", ex);
                MessageEx.ShowErrorMsg("上传失败!");
            }
        }
        #endregion

        #region 事件
        private void frmOV_ZZ_Export_Load(object sender, EventArgs e)
        {
            // Fills the list when the form first loads.
            LoadUnSentData();
        }

        private void tspRefresh_Click(object sender, EventArgs e)
        {
            // Reloads the list on demand.
            LoadUnSentData();
        }

        private void tspKey_Click(object sender, EventArgs e)
        {
            // Import places the taxpayer key file that the upload looks for.
            OV_ImportKey.Import();
        }
        #endregion

        #region 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer's component container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout that wires the three toolbar buttons and the Load event to the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.livExport = new System.Windows.Forms.ListView();
            this.cohXuhao = new System.Windows.Forms.ColumnHeader();
            this.cohDM = new System.Windows.Forms.ColumnHeader();
            this.cohHM = new System.Windows.Forms.ColumnHeader();
            this.cohXF = new System.Windows.Forms.ColumnHeader();
            this.cohKPRQ = new System.Windows.Forms.ColumnHeader();
            this.cohJE = new System.Windows.Forms.ColumnHeader();
            this.cohSE = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tspUpload = new System.Windows.Forms.ToolStripButton();
            this.tspRefresh = new System.Windows.Forms.ToolStripButton();
            this.tspKey = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // livExport
            // 
            this.livExport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.livExport.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cohXuhao,
            this.cohDM,
            this.cohHM,
            this.cohXF,
            this.cohKPRQ,
            this.cohJE,
            this.cohSE});
            this.livExport.FullRowSelect = true;
            this.livExport.GridLines = true;
            this.livExport.Location = new System.Drawing.Point(0, 30);
            this.livExport.Name = "livExport";
            this.livExport.Size = new System.Drawing.Size(858, 438);
            this.livExport.TabIndex = 3;
            this.livExport.UseCompatibleStateImageBehavior = false;
            this.livExport.View = System.Windows.Forms.View.Details;
            // 
            // cohXuhao
            // 
            this.cohXuhao.Text = "序号";
            // 
            // cohDM
            // 
            this.cohDM.Text = "发票代码";
            this.cohDM.Width = 110;
            // 
            // cohHM
            // 
            this.cohHM.Text = "发票号码";
            this.cohHM.Width = 90;
            // 
            // cohXF
            // 
            this.cohXF.Text = "销方识别号";
            this.cohXF.Width = 160;
            // 
            // cohKPRQ
            // 
            this.cohKPRQ.Text = "开票日期";
            this.cohKPRQ.Width = 100;
            // 
            // cohJE
            // 
            this.cohJE.Text = "金额";
            this.cohJE.Width = 100;
            // 
            // cohSE
            // 
            this.cohSE.Text = "税额";
            this.cohSE.Width = 100;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspUpload,
            this.tspRefresh,
            this.tspKey});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(858, 27);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tspUpload
            // 
            this.tspUpload.Name = "tspUpload";
            this.tspUpload.Size = new System.Drawing.Size(113, 24);
            this.tspUpload.Text = "上传认证  ";
            this.tspUpload.Click += new System.EventHandler(this.tspUpload_Click);
            // 
            // tspRefresh
            // 
            this.tspRefresh.Name = "tspRefresh";
            this.tspRefresh.Size = new System.Drawing.Size(65, 24);
            this.tspRefresh.Text = "刷新  ";
            this.tspRefresh.Click += new System.EventHandler(this.tspRefresh_Click);
            // 
            // tspKey
            // 
            this.tspKey.Name = "tspKey";
            this.tspKey.Size = new System.Drawing.Size(113, 24);
            this.tspKey.Text = "导入key文件  ";
            this.tspKey.Click += new System.EventHandler(this.tspKey_Click);
            // 
            // frmOV_ZZ_Export
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = false;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(858, 480);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.livExport);
            this.Name = "frmOV_ZZ_Export";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "上传导出";
            this.Load += new System.EventHandler(this.frmOV_ZZ_Export_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
