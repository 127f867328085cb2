/*
 * Sends transport invoices of the current operator and taxpayer to the verification server and
 * takes back their results. Records whose result code is 13 are uploaded as one package. Each
 * record then gets the returned storage result and the package file name. Records with code 14 are
 * sent as a result request, and the parsed reply is handed to the search form. Recover sets code
 * 14 records of a chosen package back to 13 and clears their package name, so the next upload
 * sends them again. Every exchange goes through Send, and each action ends by reloading the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineVerify.Model;
using Pelbevio.eTax.OnlineVerify.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineVerify.Forms
{
    using BLLFactory = Pelbevio.eTax.OnlineVerify.BLLFactory.BLLInstance;

    /// <summary>
    /// 运输发票认证：未入库的发票上传到认证服务器入库（insertFprzxx，按包记下），待接收的发票接收认证结果
    /// （getRzjgDm，结果由查询窗体显示），已入库待接收的数据包可以恢复为未入库
    /// </summary>
    public class frmOV_YS_Verify : Form
    {
        #region 字段
        private ListView livVerify;
        private ColumnHeader cohXuhao;
        private ColumnHeader cohDM;
        private ColumnHeader cohHM;
        private ColumnHeader cohKind;
        private ColumnHeader cohKPRQ;
        private ColumnHeader cohJE;
        private ColumnHeader cohSE;
        private ColumnHeader cohJG;
        private ColumnHeader cohFN;
        private ToolStrip toolStrip1;
        private ToolStripButton tspUpload;
        private ToolStripButton tspReceive;
        private ToolStripButton tspRecover;
        private ToolStripButton tspRefresh;
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private IContainer components = null;
        #endregion

        #region 构造函数
        public frmOV_YS_Verify()
        {
            try
            {
                // Errors from building the controls are shown rather than thrown, so the form is
                // still constructed.
                InitializeComponent();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg(ex.Message);
            };
        }
        #endregion

        #region 方法
        /// <summary>
        /// 当前操作员在当前纳税人下处于某认证结果的运输发票
        /// </summary>
        private List<OV_TaxDataYS> GetData(string strJG)
        {
            // The database query returns every code 13 or 14 record. The exact code, taxpayer and
            // operator are filtered in memory, and each call queries again.
            return BLLFactory.CreateOV_TaxDataYS().GetModelList("JG in ('13', '14')")
                .Where(d => d.JG == strJG && d.NSR == PublicInfo.Sys_Comp.NSRSBH && d.CZY == PublicInfo.Sys_User.UName).ToList();
        }

        /// <summary>
        /// 加载未入库（13）和待接收（14）的运输发票
        /// </summary>
        public void LoadData()
        {
            try
            {
                livVerify.Items.Clear();
                NumToCH numtoJG = new NumToCH();
                // Code 13 rows come first, then code 14 rows. The serial number is the current
                // item count plus one, giving 1, 2, 3 across both groups.
                foreach (OV_TaxDataYS data in GetData("13").Concat(GetData("14")))
                {
                    ListViewItem item = new ListViewItem((livVerify.Items.Count + 1).ToString());
                    item.SubItems.Add(data.DM);
                    item.SubItems.Add(data.HM);
                    item.SubItems.Add(numtoJG.TypeStr(data.FpKind, OV_Enum_Invoice.HWYS));
                    item.SubItems.Add(data.KPRQ);
                    item.SubItems.Add(data.JE.ToString("f2"));
                    item.SubItems.Add(data.SE.ToString("f2"));
                    item.SubItems.Add(numtoJG.ResultStr(data.JG, OV_Enum_Invoice.HWYS));
                    // The package name sits in sub-item 8, which Recover reads from the selected
                    // row.
                    item.SubItems.Add(data.FN);
                    livVerify.Items.Add(item);
                }
            }
            catch (Exception err)
            {
                Log.Error("运输发票认证窗体加载数据异常!", err);
                MessageEx.ShowErrorMsg("加载数据失败!");
            }
        }

        /// <summary>
        /// 发票的报文数据
        /// </summary>
        private static TransInvoiceData ToTransInvoiceData(OV_TaxDataYS data)
        {
            TransInvoiceData currData = new TransInvoiceData();
            currData.strSY = data.SY;
            currData.strDM = data.DM;
            currData.strHM = data.HM;
            currData.strKR = data.KPRQ;
            currData.strMW = data.MW;
            // The receiver's taxpayer number fills the buyer field and the sender's fills the
            // seller field, matching the edit form's labels.
            currData.strGF = data.SHRNSR;
            currData.strXF = data.FHRNSR;
            currData.strCarrierID = data.CURNSR;
            currData.strTaxDepCode = data.SWJGDM;
            currData.strAgentCode = data.DKDWDM;
            currData.strGD = data.FpKind;
            currData.strTicketCollectorNo = data.Accept;
            currData.strMachineNo = data.MCode;
            currData.strJE = data.JE.ToString("f2");
            currData.strSE = data.SE.ToString("f2");
            currData.StrSL = data.SL.ToString();
            currData.strCJ = data.CJFS;
            return currData;
        }

        /// <summary>
        /// 把业务文件发给认证服务器，返回应答中的业务报文；失败时已提示，返回null
        /// </summary>
        private string Send(TransInvoiceXmlFile xmlFile, string strFile)
        {
            // The temporary file names are fixed, so each send overwrites the files of the
            // previous one.
            string strTmp = Application.StartupPath + "\\OnlineVerify\\tmpfiles\\";
            string strBus = strTmp + "hyfp_bus.xml";
            string strTech = strTmp + "hyfp_tech.xml";
            string strComm = strTmp + "hyfp_comm.xml";
            string strAnswer = strTmp + "hyfp_answer.xml";
            // The order matters. The package is base64-wrapped into the business file and the
            // technology file is written. Both are then read back as base64 and wrapped, with
            // their digest, into the communication file that is posted.
            xmlFile.ExportFileBusiness(Convert.ToBase64String(File.ReadAllBytes(strFile)), strBus);
            xmlFile.ExportFileTechnology(strTech);
            string strTechBase64 = Convert.ToBase64String(File.ReadAllBytes(strTech));
            string strBusiBase64 = Convert.ToBase64String(File.ReadAllBytes(strBus));
            xmlFile.ExportFileCommunication(strComm, strTechBase64, strBusiBase64, frmOV_ZZ_Export.Digest(strTechBase64, strBusiBase64));
            // The server's reply is written to the answer file. A false result stops the exchange
            // with null.
            if (!frmOV_ZZ_Export.PostToServer(this, strComm, strAnswer))
            {
                return null;
            }
            string strBusi;
            int currResCode;
            if (!xmlFile.ImportFileResponseCommunicationXml(strAnswer, out strBusi, out currResCode))
            {
                return null;
            }
            // A nonzero response code is reported with its number, and null is returned, so
            // callers change nothing.
            if (currResCode != 0)
            {
                MessageEx.ShowInfoMsg(string.Format("认证失败，服务器返回的错误代码为{0}", currResCode));
                return null;
            }
            return strBusi;
        }

        /// <summary>
        /// 未入库的发票上传认证服务器入库
        /// </summary>
        private void tspUpload_Click(object sender, EventArgs e)
        {
            try
            {
                List<OV_TaxDataYS> lstData = GetData("13");
                if (lstData.Count == 0)
                {
                    MessageEx.ShowInfoMsg("没有需要上传的发票!");
                    return;
                }
                Directory.CreateDirectory(Application.StartupPath + "\\OnlineVerify\\tmpfiles");
                Directory.CreateDirectory(Application.StartupPath + "\\OnlineVerify\\upload");
                // 数据包名：HYFP打包时间
                string strName = "HYFP" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml";
                string strFile = Application.StartupPath + "\\OnlineVerify\\upload\\" + strName;
                TransInvoiceXmlFile xmlFile = new TransInvoiceXmlFile();
                xmlFile.m_arData = lstData.Select(ToTransInvoiceData).ToList();
                xmlFile.ExportFileDaiRenZheng(strFile);
                string strBusi = Send(xmlFile, strFile);
                if (strBusi == null)
                {
                    return;
                }
                // The raw business reply is kept as response_bus.xml in the upload folder.
                File.WriteAllText(Application.StartupPath + "\\OnlineVerify\\upload\\response_bus.xml", strBusi);
                List<TransInvoiceResponseData> lstResponse = new List<TransInvoiceResponseData>();
                if (!xmlFile.ImportFileReceiveBusiness(strFile, lstResponse))
                {
                    return;
                }
                // 入库结果按发票的顺序返回
                for (int i = 0; i < lstResponse.Count && i < lstData.Count; i++)
                {
                    // The record's result becomes the returned storage result, and the package
                    // name is stored so Recover can find the record.
                    BLLFactory.CreateOV_TaxDataYS().UpdateData(string.Empty, lstResponse[i].strRKJG, lstData[i].SY);
                    BLLFactory.CreateOV_TaxDataYS().updateRZJGFileName(strName, lstData[i].SY);
                }
                LoadData();
                MessageEx.ShowInfoMsg(string.Format("上传成功，共{0}张发票，请接收认证结果", lstResponse.Count));
                #region 记录日志
                Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                pi.AddOprLog("用户使用了运输发票认证界面上传功能");
                #endregion
            }
            catch (Exception ex)
            {
                Log.Error("运输发票认证窗体中上传事件异常!", ex);
                MessageEx.ShowErrorMsg("上传失败!");
            }
        }

        /// <summary>
        /// 待接收的发票接收认证结果，结果由查询窗体写入并显示
        /// </summary>
        private void tspReceive_Click(object sender, EventArgs e)
        {
            try
            {
                List<OV_TaxDataYS> lstData = GetData("14");
                if (lstData.Count == 0)
                {
                    MessageEx.ShowInfoMsg("没有待接收认证结果的发票!");
                    return;
                }
                Directory.CreateDirectory(Application.StartupPath + "\\OnlineVerify\\tmpfiles");
                // The request file is reused: it is overwritten with the reply's business text
                // before that text is parsed.
                string strFile = Application.StartupPath + "\\OnlineVerify\\tmpfiles\\hyfp_get.xml";
                TransInvoiceXmlFile xmlFile = new TransInvoiceXmlFile();
                xmlFile.m_arData = lstData.Select(ToTransInvoiceData).ToList();
                xmlFile.ExportFileRenZheng(strFile);
                string strBusi = Send(xmlFile, strFile);
                if (strBusi == null)
                {
                    return;
                }
                File.WriteAllText(strFile, strBusi);
                List<TransInvoiceDownloadResponseData> lstResponse = new List<TransInvoiceDownloadResponseData>();
                if (!xmlFile.ImportDownloadFileReceiveBusiness(strFile, lstResponse))
                {
                    return;
                }
                // The search form is shown without blocking. It receives the parsed responses
                // together with the index numbers in request order.
                frmOV_YS_Search frm = new frmOV_YS_Search();
                frm.Show();
                frm.ShowStorageData(lstResponse, lstData.Select(d => d.SY).ToList());
                // The list is reloaded so it shows the result codes now stored.
                LoadData();
                #region 记录日志
                Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                pi.AddOprLog("用户使用了运输发票认证界面接收认证结果功能");
                #endregion
            }
            catch (Exception ex)
            {
                Log.Error("运输发票认证窗体中接收认证结果事件异常!", ex);
                MessageEx.ShowErrorMsg("接收数据失败!");
            }
        }

        /// <summary>
        /// 选中发票所在的待接收数据包恢复为未入库
        /// </summary>
        private void tspRecover_Click(object sender, EventArgs e)
        {
            try
            {
                // The package name comes from column 8 of the selected row. No selection or an
                // empty name stops here with a prompt.
                string strName = livVerify.SelectedItems.Count == 0 ? string.Empty : livVerify.SelectedItems[0].SubItems[8].Text;
                if (strName == string.Empty)
                {
                    MessageEx.ShowInfoMsg("请选择待接收数据包中的发票!");
                    return;
                }
                if (MessageEx.ShowAskMsg(string.Format("恢复数据包{0}后，包中的发票可以重新上传，确定恢复吗？", strName)) != DialogResult.OK)
                {
                    return;
                }
                // Only code 14 records with that package name are reset; code 13 rows are never
                // changed.
                foreach (OV_TaxDataYS data in GetData("14").Where(d => d.FN == strName))
                {
                    // Setting the code back to 13 and clearing the package name puts the record
                    // among the next upload's invoices.
                    BLLFactory.CreateOV_TaxDataYS().UpdateData(string.Empty, "13", data.SY);
                    BLLFactory.CreateOV_TaxDataYS().updateRZJGFileName(string.Empty, data.SY);
                }
                LoadData();
                MessageEx.ShowInfoMsg("数据恢复成功!");
            }
            catch (Exception ex)
            {
                Log.Error("运输发票认证窗体中恢复事件异常!", ex);
                MessageEx.ShowErrorMsg("数据恢复失败!");
            }
        }
        #endregion

        #region 事件
        private void frmOV_YS_Verify_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void tspRefresh_Click(object sender, EventArgs e)
        {
            LoadData();
        }
        #endregion

        #region 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the controls are released by
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.livVerify = new System.Windows.Forms.ListView();
            this.cohXuhao = new System.Windows.Forms.ColumnHeader();
            this.cohDM = new System.Windows.Forms.ColumnHeader();
            this.cohHM = new System.Windows.Forms.ColumnHeader();
            this.cohKind = new System.Windows.Forms.ColumnHeader();
            this.cohKPRQ = new System.Windows.Forms.ColumnHeader();
            this.cohJE = new System.Windows.Forms.ColumnHeader();
            this.cohSE = new System.Windows.Forms.ColumnHeader();
            this.cohJG = new System.Windows.Forms.ColumnHeader();
            this.cohFN = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tspUpload = new System.Windows.Forms.ToolStripButton();
            this.tspReceive = new System.Windows.Forms.ToolStripButton();
            this.tspRecover = new System.Windows.Forms.ToolStripButton();
            this.tspRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // livVerify
            // 
            this.livVerify.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.livVerify.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cohXuhao,
            this.cohDM,
            this.cohHM,
            this.cohKind,
            this.cohKPRQ,
            this.cohJE,
            this.cohSE,
            this.cohJG,
            this.cohFN});
            this.livVerify.FullRowSelect = true;
            this.livVerify.GridLines = true;
            this.livVerify.HideSelection = false;
            this.livVerify.Location = new System.Drawing.Point(0, 30);
            this.livVerify.MultiSelect = false;
            this.livVerify.Name = "livVerify";
            this.livVerify.Size = new System.Drawing.Size(858, 438);
            this.livVerify.TabIndex = 3;
            this.livVerify.UseCompatibleStateImageBehavior = false;
            this.livVerify.View = System.Windows.Forms.View.Details;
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
            // cohKind
            // 
            this.cohKind.Text = "发票种类";
            this.cohKind.Width = 110;
            // 
            // cohKPRQ
            // 
            this.cohKPRQ.Text = "开票日期";
            this.cohKPRQ.Width = 90;
            // 
            // cohJE
            // 
            this.cohJE.Text = "金额";
            this.cohJE.Width = 90;
            // 
            // cohSE
            // 
            this.cohSE.Text = "税额";
            this.cohSE.Width = 80;
            // 
            // cohJG
            // 
            this.cohJG.Text = "认证结果";
            this.cohJG.Width = 80;
            // 
            // cohFN
            // 
            this.cohFN.Text = "数据包";
            this.cohFN.Width = 160;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspUpload,
            this.tspReceive,
            this.tspRecover,
            this.tspRefresh});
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
            // tspReceive
            // 
            this.tspReceive.Name = "tspReceive";
            this.tspReceive.Size = new System.Drawing.Size(113, 24);
            this.tspReceive.Text = "接收认证结果  ";
            this.tspReceive.Click += new System.EventHandler(this.tspReceive_Click);
            // 
            // tspRecover
            // 
            this.tspRecover.Name = "tspRecover";
            this.tspRecover.Size = new System.Drawing.Size(113, 24);
            this.tspRecover.Text = "数据恢复  ";
            this.tspRecover.Click += new System.EventHandler(this.tspRecover_Click);
            // 
            // tspRefresh
            // 
            this.tspRefresh.Name = "tspRefresh";
            this.tspRefresh.Size = new System.Drawing.Size(65, 24);
            this.tspRefresh.Text = "刷新  ";
            this.tspRefresh.Click += new System.EventHandler(this.tspRefresh_Click);
            // 
            // frmOV_YS_Verify
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = false;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(858, 480);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.livVerify);
            this.Name = "frmOV_YS_Verify";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "运输发票认证";
            this.Load += new System.EventHandler(this.frmOV_YS_Verify_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
