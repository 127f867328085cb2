/*
 * Edits, in a dialog, the detail rows of one property record. The constructor loads the rows with
 * the given fyxxuuid and yxbz 'Y' into a BindingList bound to the grid. Adding and deleting change
 * only that list and a list of deleted keys, so nothing reaches the database until save. Save
 * deletes the queued keys, writes every remaining row and closes with OK, while close returns
 * Cancel without writing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 从价应税信息：一处房源（fyxxuuid）的从价计征明细，可新增、删除、修改；保存后返回 OK
    /// </summary>
    public partial class FormTS_FCSY_CJYSXX : Form
    {
        private string pubFyxxuuid = string.Empty;
        private BindingList<TS_CXS_CJJZSYMXB> pubRows = new BindingList<TS_CXS_CJJZSYMXB>();
        /// <summary>
        /// If a delete throws during save, this list is not cleared, so the next save tries those
        /// keys again.
        /// </summary>
        private List<string> pubDeleted = new List<string>();

        public FormTS_FCSY_CJYSXX(string fyxxuuid, string fcdz, string sydjdz, string cqrxm, string dz)
        {
            InitializeComponent();
            this.pubFyxxuuid = fyxxuuid;
            this.textBoxAddress.Text = fcdz;
            this.textBoxOwner.Text = cqrxm;
            this.textBoxRegAddress.Text = sydjdz;
            // The key is quote-escaped before it goes into the filter, and a null fyxxuuid throws
            // at Replace.
            foreach (TS_CXS_CJJZSYMXB row in BLLInstance.CreateTS_CXS_CJJZSYMXB().GetModelList("fyxxuuid='" + fyxxuuid.Replace("'", "''") + "' and yxbz='Y'"))
                pubRows.Add(row);
            this.dataGridView1.DataSource = pubRows;
        }

        private void button_new_Click(object sender, EventArgs e)
        {
            TS_CXS_CJJZSYMXB row = new TS_CXS_CJJZSYMXB();
            // Each new row gets its own key before its first save.
            row.cjsyuuid = Guid.NewGuid().ToString("N");
            row.fyxxuuid = pubFyxxuuid;
            row.yxbz = "Y";
            row.lrrq = DateTime.Now.ToString("yyyy-MM-dd");
            pubRows.Add(row);
        }

        private void button_del_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.CurrentRow == null || this.dataGridView1.CurrentRow.Index >= pubRows.Count)
                return;
            TS_CXS_CJJZSYMXB row = pubRows[this.dataGridView1.CurrentRow.Index];
            // The key is queued before the row leaves the list, so a row added and then deleted
            // before saving still queues a delete for a key never stored.
            pubDeleted.Add(row.cjsyuuid);
            pubRows.Remove(row);
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            // Commits any cell still being edited, so its value is in pubRows before the rows are
            // written.
            this.dataGridView1.EndEdit();
            try
            {
                foreach (string cjsyuuid in pubDeleted)
                    BLLInstance.CreateTS_CXS_CJJZSYMXB().Delete(cjsyuuid);
                pubDeleted.Clear();
                foreach (TS_CXS_CJJZSYMXB row in pubRows)
                {
                    row.xgrq = DateTime.Now.ToString("yyyy-MM-dd");
                    // Loaded and new rows take the same path, each written through DeleteAddTran
                    // under its own key.
                    BLLInstance.CreateTS_CXS_CJJZSYMXB().DeleteAddTran(row.cjsyuuid, new List<TS_CXS_CJJZSYMXB> { row });
                }
                MessageEx.ShowOkMsg("保存成功！");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // On failure the dialog stays open and DialogResult is not set to OK.
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
