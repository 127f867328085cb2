using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 环保税税源选择：列出调用方放入 lst_sq 的候选项，确定后 lst_sq 只剩所选的一项
    /// </summary>
    public class frmTS_HBS_ComLst_Sy<T> : Form
    {
        /// <summary>
        /// 打开前为候选项；确定后为所选项
        /// </summary>
        public List<T> lst_sq = new List<T>();
        private DataGridView dgvSq;
        private Button btnOK;
        private Button btnCancel;

        public frmTS_HBS_ComLst_Sy()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            dgvSq = new DataGridView() { Location = new Point(8, 8), Size = new Size(664, 320), ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoGenerateColumns = true };
            dgvSq.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvSq.CellDoubleClick += new DataGridViewCellEventHandler(dgvSq_CellDoubleClick);
            btnOK = new Button() { Text = "确定", Location = new Point(516, 336), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnCancel = new Button() { Text = "取消", Location = new Point(597, 336), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.Add(dgvSq);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(680, 367);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "税源信息选择";
            this.Load += new EventHandler(frmTS_HBS_ComLst_Sy_Load);
            this.ResumeLayout(false);
        }

        /// <summary>税源各项的列名（环保税采集表所用名称）</summary>
        private static readonly Dictionary<string, string> Heads = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "sybh", "税源编号" }, { "pfkbh", "排放口编号" }, { "pfkmc", "排放口名称" }, { "sqq", "有效期起" }, { "sqz", "有效期止" },
            { "zspm", "征收品目代码" }, { "zspm_mc", "征收品目" }, { "zszm", "征收子目代码" }, { "zszm_mc", "征收子目" },
            { "jsff", "计算方法代码" }, { "jsffmc", "计算方法" }, { "bzzzj", "标准值（昼间）" }, { "bzzyj", "标准值（夜间）" },
            { "yf", "月份" }, { "pfl", "排放量" }, { "zxbz", "执行标准" }, { "pfndz", "排放浓度值" }, { "bzndz", "标准浓度值" },
            { "cpmc", "产品名称" }, { "ylmc", "原料名称" }, { "gymc", "工艺名称" }, { "dw", "计量单位" }, { "cwxs", "产污系数" }, { "pwxs", "排污系数" }
        };

        private void frmTS_HBS_ComLst_Sy_Load(object sender, EventArgs e)
        {
            // Binding happens here, so lst_sq must be filled before the dialog is shown; the
            // columns come from T's public properties because AutoGenerateColumns is on.
            dgvSq.DataSource = lst_sq;
            string head;
            // The header lookup ignores case, so a property SYBH matches the key sybh; columns
            // with no entry keep their generated header.
            foreach (DataGridViewColumn column in dgvSq.Columns)
                if (Heads.TryGetValue(column.DataPropertyName, out head)) column.HeaderText = head;
        }

        private void dgvSq_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so double-clicking a column header does not
            // confirm.
            if (e.RowIndex >= 0)
                btnOK_Click(sender, e);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no current row or an index past the list (for example an empty list), the click
            // does nothing and the dialog stays open.
            if (dgvSq.CurrentRow == null || dgvSq.CurrentRow.Index < 0 || dgvSq.CurrentRow.Index >= lst_sq.Count)
                return;
            // The row index is used directly as the list index because the grid is bound straight
            // to lst_sq.
            T selected = lst_sq[dgvSq.CurrentRow.Index];
            // A new list replaces the field instead of clearing the old one, so a list the caller
            // assigned keeps all its candidates; the result must be read from this form's lst_sq.
            lst_sq = new List<T> { selected };
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

    /// <summary>
    /// 大气、水污染物税源选择
    /// </summary>
    public class frmTS_HBS_ComLst_dqs : frmTS_HBS_ComLst_Sy<TS_HBS_10121001_dqs>
    {
    }

    /// <summary>
    /// 噪声税源选择
    /// </summary>
    public class frmTS_HBS_ComLst_zs : frmTS_HBS_ComLst_Sy<TS_HBS_10121004_zs>
    {
    }

    /// <summary>
    /// 减免税税源选择
    /// </summary>
    public class frmTS_HBS_ComLst_dqs_jm : frmTS_HBS_ComLst_Sy<TS_HBS_10121001_dqs_jm>
    {
    }

    /// <summary>
    /// 产排污系数选择
    /// </summary>
    public class frmTS_HBS_ComLst_cpw : frmTS_HBS_ComLst_Sy<TS_HBS_10121001_cpw>
    {
    }
}
