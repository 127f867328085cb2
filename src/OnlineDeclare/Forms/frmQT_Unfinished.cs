/*
 * Lists the entries of the shared FxObjTemp.pubFxSbqcxx collection whose SbResult is not "申报成功",
 * one ListView row per entry, with name, both period bounds and status. Load fills the list the
 * first time, and UpdateSBState rebuilds it so callers can refresh the view after a declaration
 * changes state.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 未完成申报：列出申报清册中尚未申报成功的报表
    /// </summary>
    public partial class frmQT_Unfinished : Form, IFormState, IOD_SB_DeclareState
    {
        public frmQT_Unfinished()
        {
            InitializeComponent();
        }

        private void frmQT_Unfinished_Load(object sender, EventArgs e)
        {
            LoadUnfinished();
        }

        /// <summary>
        /// 按申报清册（FxObjTemp.pubFxSbqcxx）重新列出未申报成功的报表
        /// </summary>
        private void LoadUnfinished()
        {
            // The list is cleared first so that repeated calls from UpdateSBState rebuild it
            // rather than append duplicate rows.
            lvUnfinished.Items.Clear();
            if (FxObjTemp.pubFxSbqcxx == null) return;
            foreach (FxSbqcxx qc in FxObjTemp.pubFxSbqcxx)
            {
                // This is an exact string match, so any other value, including null or a
                // differently written status, keeps the row.
                if (qc.SbResult == "申报成功") continue;
                ListViewItem item = new ListViewItem(qc.YzpzzlMc);
                item.SubItems.Add(qc.Skssqq);
                item.SubItems.Add(qc.Skssqz);
                item.SubItems.Add(qc.SbResult);
                lvUnfinished.Items.Add(item);
            }
        }

        /// <summary>
        /// The form has no editable fields, so it never reports pending edits.
        /// </summary>
        public bool IsEditing()
        {
            return false;
        }

        public void UpdateSBState()
        {
            LoadUnfinished();
        }
    }
}
