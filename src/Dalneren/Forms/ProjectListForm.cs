/*
 * Asks for a single year and month and hands it back through public fields. OK writes the picker
 * value as yyyy-MM into ls_sq and sets Receipt. Cancel only clears Receipt and leaves ls_sq as it
 * was, so callers check Receipt after ShowDialog before reading ls_sq.
 */
using System;
using System.Windows.Forms;

namespace Pelbevio.eTax.Dalneren.Forms
{
    /// <summary>
    /// 选择申请年月：确定后 Receipt 为 true，ls_sq 为所选年月（yyyy-MM）
    /// </summary>
    public partial class ProjectListForm : Form
    {
        /// <summary>
        /// 是否确定
        /// </summary>
        public bool Receipt = false;

        /// <summary>
        /// 申请年月
        /// </summary>
        public string ls_sq = "";

        public ProjectListForm()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ls_sq = dtp_sq.Value.ToString("yyyy-MM");
            Receipt = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Receipt = false;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
