/*
 * Sets which taxes the current company declares and their periods, storing the result partly in
 * OD_SB_Config and partly in Sys_Comp. Where the VAT period is stored depends on NSRLB. For NSRLB
 * 1 it uses the same config key that frmOD_SB_SQSJSZ edits, and for NSRLB 2 it uses
 * Sys_Comp.ZZ_XGMLX. For any other NSRLB the VAT box is disabled and nothing is saved for it. The
 * consumption-tax period always goes to config, while the remaining flags go to Sys_Comp, which is
 * saved with Update.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 税种税期设置：当前纳税人申报哪些税种、各按月还是按季申报。增值税一般纳税人的申报期存在配置
    /// （EnumOD_SB_Config.增值税循环），小规模纳税人的存在 Sys_Comp.ZZ_XGMLX；消费税、企业所得税
    /// （SFXFS、SFSDS、QYSDSYJLB、QYSDSYJBZ）与财务报表（CW_YJNBZ）存在 Sys_Comp。
    /// </summary>
    public partial class frmOD_SB_SZSZT : Form
    {
        public frmOD_SB_SZSZT()
        {
            InitializeComponent();
        }

        private void frmOD_SB_SZSZT_Load(object sender, EventArgs e)
        {
            Sys_Comp comp = PublicInfo.Sys_Comp;
            if (comp == null)
            {
                MessageEx.ShowErrorMsg("当前企业信息为空。");
                this.Close();
                return;
            }

            // 增值税：一般纳税人按配置，小规模纳税人按 ZZ_XGMLX；20 按月，30 按季
            if (comp.NSRLB == 1)
            {
                cbZzs.SelectedIndex = new OD_SB_Config().GetValue(EnumOD_SB_Config.增值税循环) == "30" ? 1 : 0;
            }
            else if (comp.NSRLB == 2)
            {
                cbZzs.SelectedIndex = comp.ZZ_XGMLX == 30 ? 1 : 0;
            }
            else
            {
                // The disabled box has no selection. btnOk skips VAT for these categories, so
                // nothing is stored.
                cbZzs.Enabled = false;
            }

            chkXfs.Checked = comp.SFXFS == 1;
            // The period is loaded and saved even when consumption tax is unchecked.
            cbXfs.SelectedIndex = new OD_SB_Config().GetValue(EnumOD_SB_Config.SB_SQ) == "30" ? 1 : 0;

            chkSds.Checked = comp.SFSDS == 1;
            cbSdsLb.SelectedIndex = comp.QYSDSYJLB == "B" ? 1 : 0;
            cbSds.SelectedIndex = comp.QYSDSYJBZ == 2 ? 1 : 0;

            // CW_YJNBZ values 2 and 3 select items 1 and 2. Anything else, including 0, selects
            // item 0 (monthly).
            cbCw.SelectedIndex = comp.CW_YJNBZ == 2 ? 1 : (comp.CW_YJNBZ == 3 ? 2 : 0);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                Sys_Comp comp = PublicInfo.Sys_Comp;
                if (comp.NSRLB == 1)
                {
                    // This config write happens before Update. If Update then fails, the new VAT
                    // period stays stored.
                    new OD_SB_Config().SetValue(EnumOD_SB_Config.增值税循环, cbZzs.SelectedIndex == 1 ? "30" : "20");
                }
                else if (comp.NSRLB == 2)
                {
                    comp.ZZ_XGMLX = cbZzs.SelectedIndex == 1 ? 30 : 20;
                }

                comp.SFXFS = chkXfs.Checked ? 1 : 0;
                new OD_SB_Config().SetValue(EnumOD_SB_Config.SB_SQ, cbXfs.SelectedIndex == 1 ? "30" : "20");

                comp.SFSDS = chkSds.Checked ? 1 : 0;
                comp.QYSDSYJLB = cbSdsLb.SelectedIndex == 1 ? "B" : "A";
                // Only 1 or 2 is written here. A loaded value other than 2 is therefore saved back
                // as 1.
                comp.QYSDSYJBZ = cbSds.SelectedIndex == 1 ? 2 : 1;

                // Items 0 to 2 are stored as 1 to 3. A CW_YJNBZ of 0 therefore comes back as 1
                // after saving.
                comp.CW_YJNBZ = cbCw.SelectedIndex + 1;

                BLLInstance.CreateSys_Comp().Update(comp);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog(string.Format("修改税种税期设置“{0}”", comp.NSRSBH));
                MessageEx.ShowInfoMsg("保存成功！");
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
