/*
 * Sets the VAT and consumption-tax filing periods, monthly or quarterly, kept in OD_SB_Config.
 * Load reads both keys into the two combos, and OK writes both back. The two helpers translate
 * between stored codes and combo items.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 提取基础数据前的申报税期设置：增值税（EnumOD_SB_Config.增值税循环）与消费税（EnumOD_SB_Config.SB_SQ）
    /// 按月（"20"）或按季（"30"）申报，保存在当前纳税人的配置中。
    /// </summary>
    public partial class frmOD_SB_SQSJSZ : Form
    {
        public frmOD_SB_SQSJSZ()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any value other than "30", including null or empty, shows as item 0 (monthly).
        /// </summary>
        private static int ToIndex(string inValue)
        {
            return inValue == "30" ? 1 : 0;
        }

        /// <summary>
        /// Any index other than 1, including -1 when nothing is selected, is stored as "20".
        /// </summary>
        private static string ToValue(int inIndex)
        {
            return inIndex == 1 ? "30" : "20";
        }

        private void frmOD_SB_SQSJSZ_Load(object sender, EventArgs e)
        {
            OD_SB_Config config = new OD_SB_Config();
            cbZzs.SelectedIndex = ToIndex(config.GetValue(EnumOD_SB_Config.增值税循环));
            cbXfs.SelectedIndex = ToIndex(config.GetValue(EnumOD_SB_Config.SB_SQ));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                OD_SB_Config config = new OD_SB_Config();
                // Both keys are written on every save. If the second write throws, the first one
                // stays written.
                config.SetValue(EnumOD_SB_Config.增值税循环, ToValue(cbZzs.SelectedIndex));
                config.SetValue(EnumOD_SB_Config.SB_SQ, ToValue(cbXfs.SelectedIndex));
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
