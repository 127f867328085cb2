/*
 * Lets the user pick one deposit account from lists the caller fills before showing the form. Load
 * turns each account into a row whose outlet column is looked up by code. OK, double-click and
 * Enter all run btnOK_Click, which returns the chosen record through lst_ckzhb_selected and sets
 * Choice. Cancel closes with Choice still false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 三方协议缴税账户选择：列出纳税人已报告的存款账户（lst_ckzhb，营业网点名称取自 lst_yhyywd），确定后 Choice 为 true，
    /// lst_ckzhb_selected 为所选的一个账户
    /// </summary>
    public class frmSX_WQSFXY_CKZHXX : Form
    {
        public List<DepositAccountInitialRecord> lst_ckzhb = new List<DepositAccountInitialRecord>();
        public List<BankOutletRecord> lst_yhyywd = new List<BankOutletRecord>();
        public bool Choice = false;
        public List<DepositAccountInitialRecord> lst_ckzhb_selected = new List<DepositAccountInitialRecord>();

        private ListView lvItems;
        private Button btnOK;
        private Button btnCancel;

        public frmSX_WQSFXY_CKZHXX()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lvItems = new ListView() { Location = new Point(8, 8), Size = new Size(584, 320), View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, GridLines = true };
            lvItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvItems.Columns.Add("账户名称", 180);
            lvItems.Columns.Add("银行账号", 180);
            lvItems.Columns.Add("银行营业网点", 200);
            lvItems.DoubleClick += new EventHandler(btnOK_Click);
            btnOK = new Button() { Text = "确定", Location = new Point(436, 336), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnCancel = new Button() { Text = "取消", Location = new Point(517, 336), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.Add(lvItems);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 368);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmSX_WQSFXY_CKZHXX";
            this.Text = "存款账户信息";
            this.Load += new EventHandler(frmSX_WQSFXY_CKZHXX_Load);
            this.ResumeLayout(false);
        }

        private void frmSX_WQSFXY_CKZHXX_Load(object sender, EventArgs e)
        {
            foreach (DepositAccountInitialRecord item in lst_ckzhb)
            {
                ListViewItem lvi = new ListViewItem(item.zhmc);
                lvi.SubItems.Add(item.yhzh);
                // Find returns the first outlet with a matching code; when none matches, the raw
                // code is shown instead of a name.
                BankOutletRecord outlet = lst_yhyywd.Find(o => o.YHYYWD_DM == item.yhyywdDm);
                lvi.SubItems.Add(outlet == null ? item.yhyywdDm : outlet.YHYYWDMC);
                lvi.Tag = item;
                lvItems.Items.Add(lvi);
            }
            if (lvItems.Items.Count > 0)
            {
                // Preselecting the first row lets OK or Enter succeed without a click.
                lvItems.Items[0].Selected = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvItems.SelectedItems.Count == 0)
            {
                return;
            }
            // The Tag set in Load carries the record back; MultiSelect is off, so index 0 is the
            // only selection.
            lst_ckzhb_selected = new List<DepositAccountInitialRecord> { (DepositAccountInitialRecord)lvItems.SelectedItems[0].Tag };
            Choice = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
