/*
 * Noise source picker. The constructor takes the candidate records and the caller's row index, and
 * a null list is treated as empty. Load fills a three-column list and preselects the first entry.
 * OK or a double-click passes the selected record and that row index to objFreshDelegareEvent,
 * then closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 噪声源选择：列出传入的税源，确定后把所选税源和调用方的行号交给 objFreshDelegareEvent 回填
    /// </summary>
    public class frmTS_HBS_SYWH : Form
    {
        /// <summary>
        /// Callback that receives the chosen record and the constructor's row index; if it is left
        /// null, confirming still closes with OK but hands nothing back.
        /// </summary>
        public FreshDelegare objFreshDelegareEvent;

        private List<TaxSourceRecord> lstRecords;
        private int activeRow;
        private ListView lvItems;
        private Button btnOK;
        private Button btnCancel;

        public frmTS_HBS_SYWH(List<TaxSourceRecord> lst, int row)
        {
            lstRecords = lst ?? new List<TaxSourceRecord>();
            activeRow = row;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lvItems = new ListView() { Location = new Point(8, 8), Size = new Size(624, 320), View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, GridLines = true };
            lvItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvItems.Columns.Add("税源编号", 160);
            lvItems.Columns.Add("排放口名称", 200);
            lvItems.Columns.Add("排放口位置", 240);
            lvItems.DoubleClick += new EventHandler(btnOK_Click);
            btnOK = new Button() { Text = "确定", Location = new Point(476, 336), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnCancel = new Button() { Text = "取消", Location = new Point(557, 336), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.Add(lvItems);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 368);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmTS_HBS_SYWH";
            this.Text = "噪声源选择";
            this.Load += new EventHandler(frmTS_HBS_SYWH_Load);
            this.ResumeLayout(false);
        }

        private void frmTS_HBS_SYWH_Load(object sender, EventArgs e)
        {
            foreach (TaxSourceRecord record in lstRecords)
            {
                ListViewItem item = new ListViewItem(record.SYBH ?? "");
                item.SubItems.Add(record.PFKMC ?? "");
                item.SubItems.Add(record.PFKWZ ?? "");
                // The record is kept in Tag so that OK can pass back the object itself instead of
                // its text.
                item.Tag = record;
                lvItems.Items.Add(item);
            }
            if (lvItems.Items.Count > 0)
            {
                // Preselecting the first row lets Enter confirm at once; with an empty list
                // nothing is selected, so OK does nothing.
                lvItems.Items[0].Selected = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A double-click on empty space with nothing selected also ends here, and the dialog
            // stays open.
            if (lvItems.SelectedItems.Count == 0)
            {
                return;
            }
            if (objFreshDelegareEvent != null)
            {
                objFreshDelegareEvent((TaxSourceRecord)lvItems.SelectedItems[0].Tag, activeRow);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
