/*
 * Picks an administrative area level by level, province, city, district, then street or township,
 * each through a code-list dialog filtered by the code chosen one level up. codes and boxes hold
 * each level's code and name. Picking a level clears every level below it, so a lower choice never
 * belongs to an old parent. OK requires the district level and returns its code and name, the
 * joined province-city-district name, and the optional street level.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 行政区划选择：依次选省、市、区县、街道乡镇（各级用代码选择框，下级按上级代码列出）。确定后 Qutes 为 true，
    /// ls_xzqhdm / ls_xzqhmc 为区县的代码和名称，ls_xzqhmc1 为省市区县全称，ls_jdxzdm / ls_jdxzmc 为街道乡镇
    /// </summary>
    public class frmSX_DWZFBA_XZQH : Form
    {
        public bool Qutes = false;
        public string ls_xzqhdm = "";
        public string ls_xzqhmc = "";
        public string ls_xzqhmc1 = "";
        public string ls_jdxzdm = "";
        public string ls_jdxzmc = "";

        // 各级的代码类别（XML_TS_SX_ComLst 的 Type），与存款账户报告、三方协议选行政区划所用的相同
        private static readonly string[] Types = { "DM_CKZHB_XZQH_S", "DM_CKZHB_XZQH_SH", "DM_WCJY_XZQH_QU", "DM_WCJY_XZQH_JD" };
        private static readonly string[] Labels = { "省", "市", "区县", "街道乡镇" };
        private readonly TextBox[] boxes = new TextBox[4];
        /// <summary>
        /// One slot per level, 0 to 3; null or empty means that level is not chosen yet.
        /// </summary>
        private readonly string[] codes = new string[4];
        private Button btnOK;
        private Button btnCancel;

        public frmSX_DWZFBA_XZQH()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            for (int i = 0; i < 4; i++)
            {
                int level = i;
                this.Controls.Add(new Label() { Text = Labels[i], Location = new Point(12, 17 + 32 * i), AutoSize = true });
                boxes[i] = new TextBox() { Location = new Point(80, 13 + 32 * i), Size = new Size(300, 21), ReadOnly = true };
                Button pick = new Button() { Text = "选择", Location = new Point(386, 12 + 32 * i), Size = new Size(54, 23) };
                pick.Click += (s, e) => Pick(level);
                this.Controls.Add(boxes[i]);
                this.Controls.Add(pick);
            }
            btnOK = new Button() { Text = "确定", Location = new Point(284, 144), Size = new Size(75, 23) };
            btnCancel = new Button() { Text = "取消", Location = new Point(365, 144), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(452, 180);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmSX_DWZFBA_XZQH";
            this.Text = "行政区划";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 选一级：省不限上级，其余按上一级的代码列出；改选后下级清空
        /// </summary>
        private void Pick(int level)
        {
            // A lower level cannot be opened until the one above has a code; the click is then
            // ignored without a message.
            if (level > 0 && string.IsNullOrEmpty(codes[level - 1]))
            {
                return;
            }
            frmTS_SX_ComLst frm = level == 0 ? new frmTS_SX_ComLst(Types[0]) : new frmTS_SX_ComLst(Types[level], codes[level - 1]);
            if (frm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // 区县代码为市代码加Code1两位，街道乡镇代码为Code1（代码表读者同样拼读）
            codes[level] = level == 2 ? frm.CodeName.Code + frm.CodeName.Code1 : level == 3 ? frm.CodeName.Code1 : frm.CodeName.Code;
            boxes[level].Text = frm.CodeName.Name;
            for (int i = level + 1; i < 4; i++)
            {
                codes[i] = null;
                boxes[i].Text = "";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Without a district, OK is ignored. The street level may stay empty, and ls_jdxzdm
            // then becomes "".
            if (string.IsNullOrEmpty(codes[2]))
            {
                return;
            }
            ls_xzqhdm = codes[2];
            ls_xzqhmc = boxes[2].Text;
            // Names are joined with no separator, for example "X省" + "Y市" + "Z区" gives "X省Y市Z区".
            ls_xzqhmc1 = boxes[0].Text + boxes[1].Text + boxes[2].Text;
            ls_jdxzdm = codes[3] ?? "";
            ls_jdxzmc = boxes[3].Text;
            Qutes = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
