using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 纳税人合并分立情况报告初始化：选变更类型（TS_SX_TextToCode.TS_DM_HBFLLX 的名称），填合并（分立）前和合并（分立）后的
    /// 纳税人（识别号、名称、负责人、生产经营地址）；合并（分立）前预先列出本纳税人。确定后 Receipt 为 true，PreMergeEntries /
    /// PostMergeEntries 为两组纳税人（各项不为 null，变更类型记在每一项的 bglx）
    /// </summary>
    public class frmSX_NSRHBFL_CSH : Form
    {
        public bool Receipt = false;
        public List<MergerPreviousTaxpayer> PreMergeEntries = new List<MergerPreviousTaxpayer>();
        public List<MergerResultingTaxpayer> PostMergeEntries = new List<MergerResultingTaxpayer>();

        private static readonly string[] Heads = { "纳税人识别号", "纳税人名称", "负责人", "生产经营地址" };
        private ComboBox cbBglx;
        private DataGridView dgvBefore;
        private DataGridView dgvAfter;
        private Button btnOK;
        private Button btnCancel;

        public frmSX_NSRHBFL_CSH()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            Label l1 = new Label() { Text = "变更类型", Location = new Point(12, 17), AutoSize = true };
            cbBglx = new ComboBox() { Location = new Point(90, 13), Size = new Size(200, 20), DropDownStyle = ComboBoxStyle.DropDownList };
            cbBglx.Items.AddRange(new object[] { "合并", "吸收合并", "新设分立", "分立", "其他" });
            Label l2 = new Label() { Text = "合并（分立）前纳税人", Location = new Point(12, 45), AutoSize = true };
            dgvBefore = Grid(new Point(12, 63));
            Label l3 = new Label() { Text = "合并（分立）后纳税人", Location = new Point(12, 213), AutoSize = true };
            dgvAfter = Grid(new Point(12, 231));
            btnOK = new Button() { Text = "确定", Location = new Point(522, 384), Size = new Size(75, 23) };
            btnCancel = new Button() { Text = "取消", Location = new Point(603, 384), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.AddRange(new Control[] { l1, cbBglx, l2, dgvBefore, l3, dgvAfter, btnOK, btnCancel });
            this.CancelButton = btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(690, 420);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmSX_NSRHBFL_CSH";
            this.Text = "纳税人合并分立情况报告";
            this.Load += new EventHandler(frmSX_NSRHBFL_CSH_Load);
            this.ResumeLayout(false);
        }

        private static DataGridView Grid(Point location)
        {
            DataGridView dgv = new DataGridView() { Location = location, Size = new Size(666, 140), RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            foreach (string head in Heads)
            {
                dgv.Columns.Add(head, head);
            }
            return dgv;
        }

        private void frmSX_NSRHBFL_CSH_Load(object sender, EventArgs e)
        {
            Sys_Comp comp = PublicInfo.Sys_Comp;
            if (comp != null)
            {
                int row = dgvBefore.Rows.Add(comp.NSRSBH, comp.NSRMC, comp.FxFddbrhfzrhyzxm, comp.ZCDZ);
                dgvBefore.Rows[row].Tag = comp.FxDjxh;
            }
        }

        private static string Cell(DataGridViewRow row, int col)
        {
            object v = row.Cells[col].Value;
            return v == null ? "" : v.ToString().Trim();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cbBglx.SelectedIndex < 0)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n请选择变更类型！");
                return;
            }
            List<MergerPreviousTaxpayer> before = new List<MergerPreviousTaxpayer>();
            foreach (DataGridViewRow row in dgvBefore.Rows)
            {
                if (!row.IsNewRow && Cell(row, 0) != "")
                {
                    before.Add(new MergerPreviousTaxpayer { nsrsbh = Cell(row, 0), nsrmc = Cell(row, 1), fzr = Cell(row, 2), scjydz = Cell(row, 3), bglx = cbBglx.Text, sfqs = "N", djxh = (row.Tag ?? "").ToString() });
                }
            }
            List<MergerResultingTaxpayer> after = new List<MergerResultingTaxpayer>();
            foreach (DataGridViewRow row in dgvAfter.Rows)
            {
                if (!row.IsNewRow && Cell(row, 0) != "")
                {
                    after.Add(new MergerResultingTaxpayer { nsrsbh = Cell(row, 0), nsrmc = Cell(row, 1), fzr = Cell(row, 2), scjydz = Cell(row, 3), bglx = cbBglx.Text, bz = "", djxh = "" });
                }
            }
            if (before.Count == 0 || after.Count == 0)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n合并（分立）前和合并（分立）后的纳税人都至少要填一户！");
                return;
            }
            PreMergeEntries = before;
            PostMergeEntries = after;
            Receipt = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
