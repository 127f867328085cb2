/*
 * A dialog that lists Records in four columns, with each row's Tag holding its record. Records
 * must be set before the form loads, because Load reads the list only once. Pressing OK or
 * double-clicking copies the selected row into lst_10121021_Selected, sets Choice and closes with
 * DialogResult.OK. Cancel or Escape closes the dialog and leaves Choice false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 税源（排放口）选择：列出 Records，确定后 Choice 为 true，lst_10121021_Selected 为所选的税源
    /// </summary>
    public class TaxSourceEditForm : Form
    {
        public List<TaxSourceRecord> Records = new List<TaxSourceRecord>();
        public bool Choice = false;
        public List<TaxSourceRecord> lst_10121021_Selected = new List<TaxSourceRecord>();

        private ListView lvItems;
        private Button btnOK;
        private Button btnCancel;

        public TaxSourceEditForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lvItems = new ListView() { Location = new Point(8, 8), Size = new Size(624, 320), View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, GridLines = true };
            lvItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvItems.Columns.Add("排放口类型", 90);
            lvItems.Columns.Add("税源编号", 160);
            lvItems.Columns.Add("排放口编号", 120);
            lvItems.Columns.Add("排放口名称", 230);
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
            this.Name = "TaxSourceEditForm";
            this.Text = "税源选择";
            this.Load += new EventHandler(TaxSourceEditForm_Load);
            this.ResumeLayout(false);
        }

        private void TaxSourceEditForm_Load(object sender, EventArgs e)
        {
            foreach (TaxSourceRecord record in Records)
            {
                ListViewItem item = new ListViewItem(record.PFKDL ?? "");
                item.SubItems.Add(record.SYBH ?? "");
                item.SubItems.Add(record.PFKBH ?? "");
                item.SubItems.Add(record.PFKMC ?? "");
                item.Tag = record;
                lvItems.Items.Add(item);
            }
            if (lvItems.Items.Count > 0)
            {
                // Selects the first row in advance so that Enter or OK works without a click.
                lvItems.Items[0].Selected = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With nothing selected, the click is ignored and the dialog stays open.
            if (lvItems.SelectedItems.Count == 0)
            {
                return;
            }
            // Replaces any earlier result. Because MultiSelect is off, the list holds exactly one
            // record.
            lst_10121021_Selected = new List<TaxSourceRecord>();
            foreach (ListViewItem item in lvItems.SelectedItems)
            {
                lst_10121021_Selected.Add((TaxSourceRecord)item.Tag);
            }
            Choice = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
