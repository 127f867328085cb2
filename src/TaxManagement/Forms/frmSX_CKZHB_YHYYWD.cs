/*
 * Lists the bank outlets that match a bank-type code and a city-level region code, and hands the
 * picked outlet back to the caller. The caller fills ls_xzqh, ls_yhhb and lst_yhyywd before
 * showing the form. Load filters the list into the ListView. OK or a double-click copies the
 * selected outlet's code and name into the public fields, sets Choice and closes with OK. Cancel
 * leaves Choice false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 银行营业网点选择：从存款账户报告读到的网点列表中列出所选行政区划（市）和银行行别下的网点，
    /// 确定后 Choice 为 true，ls_yhyywddm / ls_yhyywdmc 为所选网点的代码和名称
    /// </summary>
    public class frmSX_CKZHB_YHYYWD : Form
    {
        /// <summary>
        /// 行政区划（市）代码
        /// </summary>
        public string ls_xzqh = "";
        /// <summary>
        /// 银行行别代码
        /// </summary>
        public string ls_yhhb = "";
        public List<BankOutletRecord> lst_yhyywd = new List<BankOutletRecord>();
        public bool Choice = false;
        public string ls_yhyywddm = "";
        public string ls_yhyywdmc = "";

        private ListView lvItems;
        private Button btnOK;
        private Button btnCancel;

        public frmSX_CKZHB_YHYYWD()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lvItems = new ListView() { Location = new Point(8, 8), Size = new Size(464, 320), View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, GridLines = true };
            lvItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvItems.Columns.Add("网点代码", 140);
            lvItems.Columns.Add("网点名称", 300);
            lvItems.DoubleClick += new EventHandler(btnOK_Click);
            btnOK = new Button() { Text = "确定", Location = new Point(316, 336), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnCancel = new Button() { Text = "取消", Location = new Point(397, 336), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.Add(lvItems);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 368);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmSX_CKZHB_YHYYWD";
            this.Text = "银行营业网点";
            this.Load += new EventHandler(frmSX_CKZHB_YHYYWD_Load);
            this.ResumeLayout(false);
        }

        private void frmSX_CKZHB_YHYYWD_Load(object sender, EventArgs e)
        {
            // 市级代码去掉末尾的 0 作前缀，市下各区县的网点都列出
            string xzqh = (ls_xzqh ?? "").Trim().TrimEnd('0');
            // For example, city code "370200" trims to "3702", so an outlet with region code
            // "370203" is listed.
            foreach (BankOutletRecord item in lst_yhyywd)
            {
                if ((item.YHHB_DM ?? "").Trim() != (ls_yhhb ?? "").Trim()) continue;
                if (!(item.XZQHSZDM ?? "").Trim().StartsWith(xzqh)) continue;
                ListViewItem lvi = new ListViewItem(item.YHYYWD_DM);
                lvi.SubItems.Add(item.YHYYWDMC);
                lvi.Tag = item;
                lvItems.Items.Add(lvi);
            }
            // Preselecting the first match lets Enter (the AcceptButton) choose it at once.
            if (lvItems.Items.Count > 0)
            {
                lvItems.Items[0].Selected = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With nothing selected, OK does nothing and the dialog stays open.
            if (lvItems.SelectedItems.Count == 0)
            {
                return;
            }
            BankOutletRecord item = (BankOutletRecord)lvItems.SelectedItems[0].Tag;
            ls_yhyywddm = item.YHYYWD_DM ?? "";
            ls_yhyywdmc = item.YHYYWDMC ?? "";
            Choice = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
