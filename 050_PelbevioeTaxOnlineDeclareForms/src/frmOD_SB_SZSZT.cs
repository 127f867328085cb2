using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 税种税期设置：增值税、消费税按月或按季申报（配置 ZZSGSZ / XFSGSZ，"30" 为按季，"10" 为按月）
    /// </summary>
    public partial class frmOD_SB_SZSZT : Form
    {
        private const string 按月 = "10";
        private const string 按季 = "30";

        public frmOD_SB_SZSZT()
        {
            InitializeComponent();
        }

        private void frmOD_SB_SZSZT_Load(object sender, EventArgs e)
        {
            OD_SB_Config config = new OD_SB_Config();
            cmbZZS.SelectedIndex = config.GetValue(EnumOD_SB_Config.ZZSGSZ) == 按季 ? 1 : 0;
            cmbXFS.SelectedIndex = config.GetValue(EnumOD_SB_Config.XFSGSZ) == 按季 ? 1 : 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            OD_SB_Config config = new OD_SB_Config();
            config.SetValue(EnumOD_SB_Config.ZZSGSZ, cmbZZS.SelectedIndex == 1 ? 按季 : 按月);
            config.SetValue(EnumOD_SB_Config.XFSGSZ, cmbXFS.SelectedIndex == 1 ? 按季 : 按月);
            MessageEx.ShowOkMsg("保存成功！");
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
