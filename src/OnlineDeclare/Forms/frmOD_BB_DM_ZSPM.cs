/*
 * Shows levy item codes in a grid, optionally narrowed to one levy project, and writes the chosen
 * "code name" text into a cell of the caller's spreadsheet. Szlb must be set before the form
 * loads, because Load reads it once to filter and sort the list into zspm_l, which the search then
 * narrows further. Any close without OK, including the cancel button, clears the target cell in
 * FormClosed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 征收品目代码选择：Szlb 为 "xfs"（消费税）或 "yys"（营业税）时只列该征收项目的品目；
    /// 选中后把 "品目代码 品目名称" 写回调用表格的单元格，取消时清空该单元格。
    /// </summary>
    public class frmOD_BB_DM_ZSPM : Form
    {
        private ToolStrip toolStrip1;
        private ToolStripButton tsbOK;
        private ToolStripButton tsbCancel;
        private TextBox txtSearch;
        private DataGridView dgvZspm;
        private DataGridViewTextBoxColumn colDM;
        private DataGridViewTextBoxColumn colMC;

        private List<OD_BB_DM_Zspm> zspm_l = new List<OD_BB_DM_Zspm>();
        /// <summary>
        /// Set only by tsbOK_Click and reset by Load; FormClosed checks it to decide whether to
        /// blank the cell.
        /// </summary>
        private bool confirmed = false;

        public FpSpread Fp { get; set; }
        public int RowIndex { get; set; }
        public int ColIndex { get; set; }

        /// <summary>
        /// 税种类别：xfs 消费税，yys 营业税
        /// </summary>
        public string Szlb { get; set; }

        public frmOD_BB_DM_ZSPM(FpSpread fs, int row, int col)
        {
            InitializeComponent();
            this.ControlBox = false;
            Fp = fs;
            RowIndex = row;
            ColIndex = col;
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.tsbOK = new ToolStripButton();
            this.tsbCancel = new ToolStripButton();
            this.txtSearch = new TextBox();
            this.dgvZspm = new DataGridView();
            this.colDM = new DataGridViewTextBoxColumn();
            this.colMC = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZspm)).BeginInit();
            this.SuspendLayout();
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbOK, this.tsbCancel });
            this.toolStrip1.Name = "toolStrip1";
            this.tsbOK.Name = "tsbOK";
            this.tsbOK.Text = "确定";
            this.tsbOK.Click += new EventHandler(this.tsbOK_Click);
            this.tsbCancel.Name = "tsbCancel";
            this.tsbCancel.Text = "取消";
            this.tsbCancel.Click += new EventHandler(this.tsbCancel_Click);
            this.txtSearch.Dock = DockStyle.Top;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.KeyPress += new KeyPressEventHandler(this.txtSearch_KeyPress);
            this.dgvZspm.AllowUserToAddRows = false;
            this.dgvZspm.AllowUserToDeleteRows = false;
            this.dgvZspm.AutoGenerateColumns = false;
            this.dgvZspm.Columns.AddRange(new DataGridViewColumn[] { this.colDM, this.colMC });
            this.dgvZspm.Dock = DockStyle.Fill;
            this.dgvZspm.Name = "dgvZspm";
            this.dgvZspm.ReadOnly = true;
            this.dgvZspm.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvZspm.DoubleClick += new EventHandler(this.tsbOK_Click);
            this.colDM.DataPropertyName = "ZSPMDM";
            this.colDM.HeaderText = "品目代码";
            this.colDM.Name = "colDM";
            this.colDM.Width = 120;
            this.colMC.DataPropertyName = "ZSPMMC";
            this.colMC.HeaderText = "品目名称";
            this.colMC.Name = "colMC";
            this.colMC.Width = 300;
            this.ClientSize = new System.Drawing.Size(460, 400);
            this.Controls.Add(this.dgvZspm);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmOD_BB_DM_ZSPM";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "征收品目代码";
            this.Load += new EventHandler(this.frmOD_BB_DM_ZSPM_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmOD_BB_DM_ZSPM_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgvZspm)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmOD_BB_DM_ZSPM_Load(object sender, EventArgs e)
        {
            // 征收项目代码：消费税 10102，营业税 10103
            string zsxmdm = Szlb == "xfs" ? "10102" : Szlb == "yys" ? "10103" : null;
            // Any Szlb other than xfs or yys leaves zsxmdm null, so every item is listed; results
            // are ordered by code.
            zspm_l = BLLInstance.CreateOD_BB_DM_Zspm().GetModelListAll()
                .Where(r => zsxmdm == null || r.ZSXMDM == zsxmdm)
                .OrderBy(r => r.ZSPMDM).ToList();
            dgvZspm.DataSource = null;
            dgvZspm.DataSource = zspm_l;
            confirmed = false;
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The search runs only on Enter. It matches the trimmed text as a case-sensitive
            // substring of the code or the name, and empty text restores the full list.
            if (e.KeyChar == '\r')
            {
                string key = txtSearch.Text.Trim();
                dgvZspm.DataSource = null;
                dgvZspm.DataSource = key == "" ? zspm_l : zspm_l.Where(r => (r.ZSPMDM ?? "").Contains(key) || (r.ZSPMMC ?? "").Contains(key)).ToList();
            }
        }

        private void tsbOK_Click(object sender, EventArgs e)
        {
            OD_BB_DM_Zspm item = dgvZspm.CurrentRow == null ? null : dgvZspm.CurrentRow.DataBoundItem as OD_BB_DM_Zspm;
            if (item == null)
            {
                return;
            }
            Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = item.ZSPMDM + " " + item.ZSPMMC;
            confirmed = true;
            Close();
        }

        private void tsbCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmOD_BB_DM_ZSPM_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!confirmed)
            {
                Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = "";
            }
        }
    }
}
