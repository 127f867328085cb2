/*
 * A single-choice dialog. The caller sets lst_fpgc_mx, and Load adds one list row per item,
 * keeping the item itself in the row's Tag. OK, Enter or a double-click replaces the list with one
 * holding only the chosen item and returns DialogResult.OK. Cancel leaves the list as it was.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 发票挂失：从纳税人的发票领用明细（lst_fpgc_mx）中选一条；确定后lst_fpgc_mx只含所选的一条
    /// </summary>
    public class frmTS_FPGS_ComLst : Form
    {
        /// <summary>
        /// 可选的发票明细；确定后为所选的一条
        /// </summary>
        public List<SW_SX_FP_GS_MX> lst_fpgc_mx;

        private ListView lvItems;
        private Button btnOK;
        private Button btnCancel;

        public frmTS_FPGS_ComLst()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lvItems = new ListView() { Location = new Point(8, 8), Size = new Size(624, 320), View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, GridLines = true };
            lvItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvItems.Columns.Add("发票种类", 160);
            lvItems.Columns.Add("发票代码", 140);
            lvItems.Columns.Add("起始号码", 110);
            lvItems.Columns.Add("终止号码", 110);
            lvItems.Columns.Add("份数", 80);
            lvItems.DoubleClick += new EventHandler(btnOK_Click);
            btnOK = new Button() { Text = "确定", Location = new Point(476, 336), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnCancel = new Button() { Text = "取消", Location = new Point(557, 336), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.Add(lvItems);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 368);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmTS_FPGS_ComLst";
            this.Text = "发票选择";
            this.Load += new EventHandler(frmTS_FPGS_ComLst_Load);
            this.ResumeLayout(false);
        }

        private void frmTS_FPGS_ComLst_Load(object sender, EventArgs e)
        {
            // With no list the view stays empty, and OK then does nothing because nothing can be
            // selected.
            if (lst_fpgc_mx == null)
            {
                return;
            }
            foreach (SW_SX_FP_GS_MX item in lst_fpgc_mx)
            {
                ListViewItem lvi = new ListViewItem(item.fpzlmc);
                lvi.SubItems.Add(item.fpdmmc);
                lvi.SubItems.Add(item.fpqshm);
                lvi.SubItems.Add(item.fpzzhm);
                lvi.SubItems.Add(item.fs);
                lvi.Tag = item;
                lvItems.Items.Add(lvi);
            }
            if (lvItems.Items.Count > 0)
            {
                // Preselecting the first row lets Enter, the AcceptButton, choose it without a
                // click.
                lvItems.Items[0].Selected = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvItems.SelectedItems.Count == 0)
            {
                return;
            }
            // A new list object is assigned, so the caller must read the field again after
            // ShowDialog returns OK.
            lst_fpgc_mx = new List<SW_SX_FP_GS_MX> { (SW_SX_FP_GS_MX)lvItems.SelectedItems[0].Tag };
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
