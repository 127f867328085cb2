/*
 * Shows one notice page in an embedded browser and lets the user send a read confirmation to the
 * server from a toolbar button. On load, the page address is built from the server IP and port
 * held by TS_SB_Method and the notice's ID. An already-read notice (SFYD "Y") gets its button
 * disabled and its hint hidden. The click handler takes the servlet path from wlpz.XML and posts
 * the taxpayer fields from PublicInfo.Sys_Comp with the session id. It then decompresses and
 * parses the reply, and a confirmed read locks the toolbar the same way. Failures while posting or
 * handling the reply show a warning and leave the toolbar unchanged.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.ClassLib;
using System.Xml;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using System.Collections.Generic;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// Shows one notice and lets the taxpayer confirm having read it.
    /// </summary>
    public class NoticeDetailForm : Form
    {
        private System.Windows.Forms.Panel pnlParent;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.WebBrowser wb_tgzz;
        private System.Windows.Forms.ToolStripButton tsbRead;
        private System.Windows.Forms.ToolStripLabel tsb_SM;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Backing field for model_tz; both the load handler and the click handler dereference it,
        /// reading its ID and, on load, its SFYD.
        /// </summary>
        TS_TZGG notice;
        public TS_TZGG model_tz
        {
            get { return notice; }
            set { notice = value; }
        }
        string noticeId;
        public string ID
        {
            get { return noticeId; }
            set { noticeId = value; }
        }
        
        public NoticeDetailForm()
        {
            this.InitializeComponent();
        }

        private void NoticeDetailForm_Load(object sender, EventArgs e)
        {
            // model_tz must be set before the form loads, because the page name comes from the
            // notice ID.
            string url = string.Format("http://{0}:{1}/wssb/qxgl/tzgl/TZGG_{2}.html", TS_SB_Method.NetworkIP, TS_SB_Method.NetworkPort, this.model_tz.ID);
            // The designer set an empty relative Uri, so assigning this absolute one is what
            // navigates to the notice page.
            this.wb_tgzz.Url = new System.Uri(url, UriKind.Absolute);
            //判断是否已阅读，已阅读则不支持再次阅读，也不显示提示
            if (this.model_tz.SFYD == "Y")
            { 
                this.tsbRead.Enabled = false;
                this.tsb_SM.Visible = false;
            }
        }

        private void tsbRead_Click(object sender, EventArgs e)
        {
            string Url = string.Empty;
            XmlDocument configDoc = new XmlDocument();
            configDoc.Load(System.IO.Path.Combine(Application.StartupPath, "TaxService\\wlpz.XML"));
            // The servlet path from wlpz.XML is appended right after the port, so it must begin
            // with a slash. Only the first servlet_ydtzgg element is used, and a missing file or
            // element throws here, before any try block.
            Url = "http://" + TS_SB_Method.NetworkIP + ":" + TS_SB_Method.NetworkPort + configDoc.GetElementsByTagName("servlet_ydtzgg").Item(0).InnerText/*webpath*/;
            string NSRSBH = PublicInfo.Sys_Comp.NSRSBH.ToString();
            string DJZCLXDM = PublicInfo.Sys_Comp.G3_djxh.ToString();
            string ZGSWJG_DM = string.Empty;
            string PZXH = string.Empty;
            string TXT = string.Empty;
            string NSRZT = string.Empty;
            // The request body starts from the list GetExtractSfzrdList builds from the taxpayer
            // number, G3_djxh, the literal "2" and three empty strings. The ID entry below is
            // appended to that same list.
            List<Pelbevio.eTax.Common.Http4J.JDataBody> jdbList = new TS_SB_Declare().GetExtractSfzrdList(NSRSBH, DJZCLXDM, "2", NSRZT, ZGSWJG_DM, TXT);
            // The notice ID is posted along with the taxpayer identifiers.
            JDataBody id = new JDataBody(EnumJDataType.PLAIN, "ID", this.model_tz.ID.ToString()); //ID
            jdbList.Add(id);
            // Preset to FAIL so that only an actual SUCCESS from the post leads on to reply
            // parsing.
            JResult jr = new JResult { Flag = EnumJFlag.FAIL };//访问过程异常
            JTransmit jTransmit;
            // Any exception from building the transmitter or posting is reported as a wrong IP or
            // port, whatever its real cause.
            try
            {
                jTransmit = new JTransmit(Url);
                jr = jTransmit.PostDataWC(jdbList, SafeVerify.VsessionId);
            }
            catch
            {
                jr.Flag = EnumJFlag.FAIL;
                jr.Value = "请确认IP和端口号是否正确！";
                MessageEx.ShowWarnMsg("请确认IP和端口号是否正确！");
                return;
            }
            if (jr.Flag == EnumJFlag.SUCCESS)
            {
                try
                {
                    // The reply arrives compressed. Failures in decompression, in parsing or from
                    // a missing flag element all land in the catch below.
                    jr.Value = SB_CompressStr.UnCompress(jr.Value);
                    // The URL has already been built, so the config document can be reloaded with
                    // the reply.
                    configDoc.LoadXml(jr.Value);
                    // Only the first flag element is read. With no flag element, Item(0) returns
                    // null and the dereference throws into the catch below.
                    string flag = configDoc.GetElementsByTagName("flag").Item(0).InnerText.ToString();
                    // Only flag "0" counts as a confirmed read and locks the button. Any other
                    // value is reported as no new notice.
                    if (flag == "0")
                    {
                        MessageEx.ShowOkMsg("您已阅读！");
                        // Disabling the button stops a second confirmation for this notice while
                        // the form stays open, matching the already-read state set on load.
                        this.tsbRead.Enabled = false;
                        this.tsb_SM.Visible = false;
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg("当前没有最新的通知公告！");
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageEx.ShowWarnMsg("解析局端返回报文失败！");
                    Log.Error("获取公告异常", ex);
                    return;
                }
            }
            else
            {
                // The logged message is the numeric flag followed directly by the reply value,
                // with no separator.
                Log.Error("HttpClient", new Exception(((int)jr.Flag).ToString() + jr.Value));
                MessageEx.ShowWarnMsg("连接局端失败\r\n请检查网络！");
                return;
            }
        }

        /// <summary>
        /// Disposes the designer's component container only when called from Dispose. The base
        /// class then disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, which holds the confirm button and a red reminder label, and a panel
        /// whose docked browser fills the rest of the form. The Load handler is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlParent = new System.Windows.Forms.Panel();
            this.wb_tgzz = new System.Windows.Forms.WebBrowser();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbRead = new System.Windows.Forms.ToolStripButton();
            this.tsb_SM = new System.Windows.Forms.ToolStripLabel();
            this.pnlParent.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlParent
            // 
            this.pnlParent.AutoScroll = true;
            this.pnlParent.Controls.Add(this.wb_tgzz);
            this.pnlParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlParent.Location = new System.Drawing.Point(0, 27);
            this.pnlParent.Name = "pnlParent";
            this.pnlParent.Size = new System.Drawing.Size(839, 473);
            this.pnlParent.TabIndex = 2;
            // 
            // wb_tgzz
            // 
            this.wb_tgzz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wb_tgzz.Location = new System.Drawing.Point(0, 0);
            this.wb_tgzz.MinimumSize = new System.Drawing.Size(20, 20);
            this.wb_tgzz.Name = "wb_tgzz";
            this.wb_tgzz.Size = new System.Drawing.Size(839, 473);
            this.wb_tgzz.TabIndex = 0;
            this.wb_tgzz.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRead,
            this.tsb_SM});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(839, 27);
            this.toolStrip1.TabIndex = 25;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbRead
            // 
            this.tsbRead.Image = Pelbevio.eTax.TaxService.Forms.Properties.Resources._11;
            this.tsbRead.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRead.Name = "tsbRead";
            this.tsbRead.Size = new System.Drawing.Size(92, 24);
            this.tsbRead.Text = "确认已阅读";
            this.tsbRead.Click += new System.EventHandler(this.tsbRead_Click);
            // 
            // tsb_SM
            // 
            this.tsb_SM.ForeColor = System.Drawing.Color.Red;
            this.tsb_SM.Name = "tsb_SM";
            this.tsb_SM.Size = new System.Drawing.Size(288, 24);
            this.tsb_SM.Text = "注意:在阅读完通知内容后,请点击\"确认已阅读\"按钮。";
            // 
            // NoticeDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(839, 500);
            this.Controls.Add(this.pnlParent);
            this.Controls.Add(this.toolStrip1);
            this.Name = "NoticeDetailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通知公告";
            this.Load += new System.EventHandler(this.NoticeDetailForm_Load);
            this.pnlParent.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
