/*
 * Lets the user fill in the current company's registration details by hand and store them in
 * Sys_Comp. On load, each field of PublicInfo.Sys_Comp is copied into its text box, and NSRLB
 * values 1 to 4 select combo items 0 to 3, with any other value selecting item 3. On OK, the
 * trimmed texts are written back into that same object, which is then saved through Update and
 * recorded in the operation log. NSRSBH is displayed but not written back.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 填写基础数据：不能从税局提取基础数据时，手工填写当前纳税人的登记信息（名称、登记序号、纳税人类别、
    /// 地址、主管税务机关、银行账户等，即提取时由登记信息写入 Sys_Comp 的各项），保存到 Sys_Comp。
    /// </summary>
    public partial class frmOD_SB_LXSQSJ : Form
    {
        public frmOD_SB_LXSQSJ()
        {
            InitializeComponent();
        }

        private void frmOD_SB_LXSQSJ_Load(object sender, EventArgs e)
        {
            Sys_Comp comp = PublicInfo.Sys_Comp;
            // Without a current company the dialog closes before any field is filled.
            if (comp == null)
            {
                MessageEx.ShowErrorMsg("当前企业信息为空。");
                this.Close();
                return;
            }
            txtNSRSBH.Text = comp.NSRSBH;
            txtNSRMC.Text = comp.NSRMC;
            txtFxDjxh.Text = comp.FxDjxh;
            txtFRXM.Text = comp.FRXM;
            txtDJLX.Text = comp.DJLX;
            txtZCDZ.Text = comp.ZCDZ;
            txtYYDZ.Text = comp.YYDZ;
            txtYB.Text = comp.YB;
            txtDHHM.Text = comp.DHHM;
            txtZGSWJG.Text = comp.ZGSWJG;
            txtKHYH.Text = comp.KHYH;
            txtKHZH.Text = comp.KHZH;
            // 纳税人类别 1 一般纳税人，2 小规模纳税人，3 小规模定期定额户，4 无增值税
            cbNSRLB.SelectedIndex = comp.NSRLB >= 1 && comp.NSRLB <= 4 ? comp.NSRLB - 1 : 3;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The name is the only required field. Every other field may be saved empty.
            if (txtNSRMC.Text.Trim().Length == 0)
            {
                MessageEx.ShowWarnMsg("请填写纳税人名称。");
                return;
            }
            try
            {
                // The fields are assigned on the object returned by PublicInfo.Sys_Comp before
                // Update runs. If Update throws, nothing here reverts those assignments.
                Sys_Comp comp = PublicInfo.Sys_Comp;
                comp.NSRMC = txtNSRMC.Text.Trim();
                comp.FxDjxh = txtFxDjxh.Text.Trim();
                comp.FRXM = txtFRXM.Text.Trim();
                comp.DJLX = txtDJLX.Text.Trim();
                comp.ZCDZ = txtZCDZ.Text.Trim();
                comp.YYDZ = txtYYDZ.Text.Trim();
                comp.YB = txtYB.Text.Trim();
                comp.DHHM = txtDHHM.Text.Trim();
                comp.ZGSWJG = txtZGSWJG.Text.Trim();
                comp.KHYH = txtKHYH.Text.Trim();
                comp.KHZH = txtKHZH.Text.Trim();
                // This is the reverse of the load mapping. Item 1 is stored as NSRLB 2
                // (small-scale taxpayer).
                comp.NSRLB = cbNSRLB.SelectedIndex + 1;
                BLLInstance.CreateSys_Comp().Update(comp);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog(string.Format("填写基础数据“{0}”", comp.NSRSBH));
                MessageEx.ShowInfoMsg("保存成功！");
                // Setting DialogResult closes the modal dialog with OK. After a failure the dialog
                // stays open so the user can retry.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageEx.ShowInfoMsg("保存失败！\r\n" + ex.Message);
                Log.Error(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
