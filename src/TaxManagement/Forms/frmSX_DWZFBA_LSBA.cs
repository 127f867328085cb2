/*
 * Looks up the company's earlier outbound-payment filings by contract number and lets the user
 * pick one. btnQuery_Click fills a request template with G3_djxh and the contract number,
 * compresses it, submits it through SxSoapClient, and turns each returned record into an entry of
 * Lst_lsbaxx and a list row whose Tag holds that entry. btnOK_Click, also fired by double-clicking
 * the list, takes the selected row's record, marks it for update and returns it in
 * Lst_lsbaxx_selected with Choice set. A query must run before OK has anything to return.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 对外支付备案：历史备案选择。按合同号码向局端查询纳税人的历史备案（SJJZ.ZM.QUERYNSRLSBAXXBYHTHM.Commom，
    /// 请求同合同支付信息查询），列出后确定：Choice 为 true，Lst_lsbaxx_selected 为所选的一条
    /// </summary>
    public class frmSX_DWZFBA_LSBA : Form
    {
        public bool Choice = false;
        public List<SW_SX_DWZFBA_LSBAXX> Lst_lsbaxx = new List<SW_SX_DWZFBA_LSBAXX>();
        /// <summary>
        /// Holds zero or one record; frmSX_DWZFBA_HTXX_CX reads it to build contract info.
        /// </summary>
        public List<SW_SX_DWZFBA_LSBAXX> Lst_lsbaxx_selected = new List<SW_SX_DWZFBA_LSBAXX>();

        private TextBox txtHthm;
        private Button btnQuery;
        private ListView lvItems;
        private Button btnOK;
        private Button btnCancel;

        public frmSX_DWZFBA_LSBA()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            Label lblHthm = new Label() { Text = "合同号码", Location = new Point(8, 12), AutoSize = true };
            txtHthm = new TextBox() { Location = new Point(70, 8), Size = new Size(240, 21) };
            btnQuery = new Button() { Text = "查询", Location = new Point(318, 7), Size = new Size(75, 23) };
            btnQuery.Click += new EventHandler(btnQuery_Click);
            lvItems = new ListView() { Location = new Point(8, 38), Size = new Size(584, 290), View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, GridLines = true };
            lvItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvItems.Columns.Add("合同号码", 140);
            lvItems.Columns.Add("合同名称", 180);
            lvItems.Columns.Add("境外收款方", 160);
            lvItems.Columns.Add("付汇日期", 90);
            lvItems.DoubleClick += new EventHandler(btnOK_Click);
            btnOK = new Button() { Text = "确定", Location = new Point(436, 336), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnCancel = new Button() { Text = "取消", Location = new Point(517, 336), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.AddRange(new Control[] { lblHthm, txtHthm, btnQuery, lvItems, btnOK, btnCancel });
            this.AcceptButton = btnQuery;
            this.CancelButton = btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 368);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmSX_DWZFBA_LSBA";
            this.Text = "历史备案信息";
            this.ResumeLayout(false);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (txtHthm.Text.Trim() == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n请输入合同号码！");
                return;
            }
            XmlDocument psDoc = new XmlDocument();
            psDoc.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_DWZFBA_HTZFXX_Request.xml"));
            XmlNode nodeParam = SBBW_XmlOpr.GetNodeByPath(psDoc, @"taxML");
            // Values are written by child position, so the template's taxML element must have the
            // G3_djxh field first and the contract number second.
            nodeParam.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh;
            nodeParam.ChildNodes.Item(1).InnerText = txtHthm.Text.Trim();
            SxResult result = new SxSoapClient().Submit_Request("SJJZ.ZM.QUERYNSRLSBAXXBYHTHM.Commom", SB_CompressStr.Compress(psDoc.InnerXml));
            if (!result.Flag)
            {
                MessageEx.ShowWarnMsg(result.Value);
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(result.Value);
            // Clearing both the list and the view keeps Lst_lsbaxx and the rows in step when a
            // query is repeated.
            Lst_lsbaxx = new List<SW_SX_DWZFBA_LSBAXX>();
            lvItems.Items.Clear();
            foreach (XmlElement row in doc.DocumentElement.GetElementsByTagName("zmFwmydxmdwzfswbaVO"))
            {
                SW_SX_DWZFBA_LSBAXX ba = new SW_SX_DWZFBA_LSBAXX();
                // 节点名即备案信息的字段名
                foreach (System.Reflection.PropertyInfo p in typeof(SW_SX_DWZFBA_LSBAXX).GetProperties())
                {
                    XmlNodeList n = row.GetElementsByTagName(p.Name);
                    // Only writable string properties are filled. A property with no matching
                    // element becomes "", and if the element occurs more than once, the first
                    // match at any depth under the row is used.
                    if (p.CanWrite && p.PropertyType == typeof(string)) p.SetValue(ba, n.Count > 0 ? n[0].InnerText : "", null);
                }
                Lst_lsbaxx.Add(ba);
                ListViewItem lvi = new ListViewItem(ba.hthm);
                lvi.SubItems.Add(ba.hthxymc);
                lvi.SubItems.Add(ba.jwskfmc);
                lvi.SubItems.Add(ba.yjfhrq);
                lvi.Tag = ba;
                lvItems.Items.Add(lvi);
            }
            if (lvItems.Items.Count > 0)
            {
                // Preselecting the first row lets OK return it without another click.
                lvItems.Items[0].Selected = true;
            }
            else
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n没有查询到该合同号码的历史备案信息！");
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no selection, for example before any query or after one with no results, OK
            // does nothing and the dialog stays open.
            if (lvItems.SelectedItems.Count == 0)
            {
                return;
            }
            SW_SX_DWZFBA_LSBAXX ba = (SW_SX_DWZFBA_LSBAXX)lvItems.SelectedItems[0].Tag;
            // The flag is set on the record object itself, which is also the entry held in
            // Lst_lsbaxx.
            ba.isUpdate = "Y";
            Lst_lsbaxx_selected = new List<SW_SX_DWZFBA_LSBAXX> { ba };
            Choice = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
