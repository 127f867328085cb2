/*
 * Shows the current taxpayer's registration details as read-only label and value rows, one per
 * field of PublicInfo.Sys_Comp. The only action is closing.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 企业基础信息：显示当前纳税人（PublicInfo.Sys_Comp）的登记信息，只读。
    /// </summary>
    public partial class frmOD_BB_Qyjcxx : Form
    {
        public frmOD_BB_Qyjcxx()
        {
            InitializeComponent();
        }

        private void frmOD_BB_Qyjcxx_Load(object sender, EventArgs e)
        {
            Sys_Comp comp = PublicInfo.Sys_Comp;
            // With no taxpayer loaded the grid stays empty; otherwise eleven rows are added in
            // this fixed order.
            if (comp == null) return;
            dgvJcxx.Rows.Add("纳税人识别号", comp.NSRSBH);
            dgvJcxx.Rows.Add("纳税人名称", comp.NSRMC);
            dgvJcxx.Rows.Add("主管税务机关", comp.ZGSWJG);
            dgvJcxx.Rows.Add("行业代码", comp.HYDM);
            dgvJcxx.Rows.Add("登记注册类型", comp.DJLX);
            dgvJcxx.Rows.Add("法定代表人", comp.FRXM);
            dgvJcxx.Rows.Add("注册地址", comp.ZCDZ);
            dgvJcxx.Rows.Add("营业地址", comp.YYDZ);
            dgvJcxx.Rows.Add("开户银行", comp.KHYH);
            dgvJcxx.Rows.Add("银行账号", comp.KHZH);
            dgvJcxx.Rows.Add("电话号码", comp.DHHM);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
