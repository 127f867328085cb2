/*
 * Two small dialogs share one layout builder that gives each two count boxes, one for the direct
 * section and one for the indirect section. On OK, each dialog calls its owner's add or delete
 * method once per unit of each count, then closes with OK. They act only when Owner is a
 * frmTS_SDS_NB_FZJG, so the caller must show them with that form as owner; otherwise OK closes
 * without changing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 分支机构年报：按输入的行数给“直接使用”“间接使用”两段各增行（调用所属窗体 frmTS_SDS_NB_FZJG 的增行方法）
    /// </summary>
    public class frmTS_RowsAddSds : Form
    {
        /// <summary>
        /// Public so the caller can read the counts or change their limits after construction.
        /// </summary>
        public NumericUpDown nudRows1;
        public NumericUpDown nudRows2;
        private Button btnOK;
        private Button btnCancel;

        public frmTS_RowsAddSds()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            RowsSdsLayout.Build(this, "增加行", out nudRows1, out nudRows2, out btnOK, out btnCancel);
            btnOK.Click += new EventHandler(btnOK_Click);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Owner is set by showing the dialog with an owner form or by assigning Owner; with
            // any other owner, or none, no rows are added.
            frmTS_SDS_NB_FZJG owner = this.Owner as frmTS_SDS_NB_FZJG;
            if (owner != null)
            {
                // The int counter is compared with the decimal value; the boxes have no decimal
                // places, so a value of 3 calls the method three times and 0 skips it.
                for (int i = 0; i < nudRows1.Value; i++)
                    owner.AddLineZhijie();
                // The indirect section is handled only after all direct-section rows are added.
                for (int i = 0; i < nudRows2.Value; i++)
                    owner.AddLineJianjie();
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

    /// <summary>
    /// 分支机构年报：按输入的行数从“直接使用”“间接使用”两段各删行（行数上限由调用方设在 nudRows1/nudRows2 的 Maximum）
    /// </summary>
    public class frmTS_RowsDeleteSds : Form
    {
        /// <summary>
        /// The layout creates this box with Maximum 100, so any tighter limit the caller sets must
        /// come after construction.
        /// </summary>
        public NumericUpDown nudRows1;
        public NumericUpDown nudRows2;
        private Button btnOK;
        private Button btnCancel;

        public frmTS_RowsDeleteSds()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            RowsSdsLayout.Build(this, "删除行", out nudRows1, out nudRows2, out btnOK, out btnCancel);
            btnOK.Click += new EventHandler(btnOK_Click);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            frmTS_SDS_NB_FZJG owner = this.Owner as frmTS_SDS_NB_FZJG;
            if (owner != null)
            {
                // All deletions in the direct section run before any in the indirect section.
                for (int i = 0; i < nudRows1.Value; i++)
                    owner.DeleteLineZhijie();
                for (int i = 0; i < nudRows2.Value; i++)
                    owner.DeleteLineJianjie();
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

    /// <summary>
    /// 两个增删行对话框共用的布局
    /// </summary>
    internal static class RowsSdsLayout
    {
        /// <summary>
        /// Creates the labels, count boxes and buttons, hands the boxes and buttons back through
        /// out parameters for the dialog's own fields, and sets the accept and cancel buttons.
        /// Wiring OK's click handler is left to each dialog, while Cancel closes the dialog through
        /// its DialogResult.
        /// </summary>
        internal static void Build(Form frm, string title, out NumericUpDown nud1, out NumericUpDown nud2, out Button ok, out Button cancel)
        {
            frm.SuspendLayout();
            Label lbl1 = new Label() { Text = "直接使用行数：", Location = new Point(12, 16), AutoSize = true };
            Label lbl2 = new Label() { Text = "间接使用行数：", Location = new Point(12, 48), AutoSize = true };
            // The range is 0 to 100, so one confirmation changes at most 100 rows per section, and
            // 0 leaves that section untouched.
            nud1 = new NumericUpDown() { Location = new Point(110, 12), Size = new Size(80, 21), Minimum = 0, Maximum = 100 };
            nud2 = new NumericUpDown() { Location = new Point(110, 44), Size = new Size(80, 21), Minimum = 0, Maximum = 100 };
            ok = new Button() { Text = "确定", Location = new Point(30, 80), Size = new Size(75, 23) };
            cancel = new Button() { Text = "取消", Location = new Point(115, 80), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            frm.Controls.AddRange(new Control[] { lbl1, lbl2, nud1, nud2, ok, cancel });
            frm.AcceptButton = ok;
            frm.CancelButton = cancel;
            frm.ClientSize = new Size(220, 115);
            frm.FormBorderStyle = FormBorderStyle.FixedDialog;
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.MinimizeBox = false;
            frm.MaximizeBox = false;
            frm.ShowInTaskbar = false;
            frm.Text = title;
            // Layout is suspended while the controls are added and then applied once here.
            frm.ResumeLayout(false);
            frm.PerformLayout();
        }
    }
}
