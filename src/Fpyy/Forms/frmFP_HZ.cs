/*
 * A receipt dialog. The constructor puts the FP_HZ item name, submit time and serial number into
 * labels, then copies the submitted sheet's cell text into a read-only grid with no headers.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Fpyy.Model;

namespace Pelbevio.eTax.Fpyy.Forms
{
    /// <summary>
    /// 回执：显示已提交事项的名称、提交时间、业务流水号和提交的表格内容
    /// </summary>
    public class frmFP_HZ : Form
    {
        private Label lblSssxmc;
        private Label lblDateTime;
        private Label lblYwlsh;
        private DataGridView dgvContent;
        private Button btnClose;

        public frmFP_HZ(SheetView inSheet, FP_HZ inHZ)
        {
            InitializeComponent();
            lblSssxmc.Text = "事项名称：" + inHZ.Sssxmc;
            lblDateTime.Text = "提交时间：" + inHZ.DateTime;
            lblYwlsh.Text = "业务流水号：" + inHZ.Ywlsh;
            FillContent(inSheet);
        }

        private void FillContent(SheetView inSheet)
        {
            if (inSheet == null) return;
            // The grid gets one unnamed column per sheet column, so cells keep their sheet
            // positions.
            for (int c = 0; c < inSheet.ColumnCount; c++)
            {
                dgvContent.Columns.Add("c" + c, string.Empty);
            }
            for (int r = 0; r < inSheet.RowCount; r++)
            {
                object[] values = new object[inSheet.ColumnCount];
                bool hasText = false;
                for (int c = 0; c < inSheet.ColumnCount; c++)
                {
                    values[c] = inSheet.Cells[r, c].Text;
                    if (!string.IsNullOrEmpty(inSheet.Cells[r, c].Text)) hasText = true;
                }
                // Rows whose cells are all empty are left out, so the grid shows only rows that
                // hold some text.
                if (hasText) dgvContent.Rows.Add(values);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblSssxmc = new Label();
            this.lblDateTime = new Label();
            this.lblYwlsh = new Label();
            this.dgvContent = new DataGridView();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContent)).BeginInit();
            this.SuspendLayout();
            this.lblSssxmc.AutoSize = true;
            this.lblSssxmc.Location = new System.Drawing.Point(12, 12);
            this.lblSssxmc.Name = "lblSssxmc";
            this.lblDateTime.AutoSize = true;
            this.lblDateTime.Location = new System.Drawing.Point(12, 34);
            this.lblDateTime.Name = "lblDateTime";
            this.lblYwlsh.AutoSize = true;
            this.lblYwlsh.Location = new System.Drawing.Point(12, 56);
            this.lblYwlsh.Name = "lblYwlsh";
            this.dgvContent.AllowUserToAddRows = false;
            this.dgvContent.AllowUserToDeleteRows = false;
            this.dgvContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvContent.ColumnHeadersVisible = false;
            this.dgvContent.Location = new System.Drawing.Point(12, 80);
            this.dgvContent.Name = "dgvContent";
            this.dgvContent.ReadOnly = true;
            this.dgvContent.RowHeadersVisible = false;
            this.dgvContent.Size = new System.Drawing.Size(760, 400);
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new System.Drawing.Point(697, 490);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(784, 527);
            this.Controls.Add(this.lblSssxmc);
            this.Controls.Add(this.lblDateTime);
            this.Controls.Add(this.lblYwlsh);
            this.Controls.Add(this.dgvContent);
            this.Controls.Add(this.btnClose);
            this.Name = "frmFP_HZ";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "回执";
            ((System.ComponentModel.ISupportInitialize)(this.dgvContent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
