/*
 * Edits the basic details of one company record and writes them back through the Sys_Comp business
 * layer. A caller may set the Sys_Comp property before showing the form. Otherwise, Load fetches
 * the current company fresh by its identifier, and closes the form if none is found. LoadData
 * copies the record into the text boxes, and ConstructData copies the trimmed edits back. Save
 * then updates the store, reloads the cached current company when it is the one edited, and writes
 * an operation log.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.BLLFactory;

namespace Pelbevio.eTax.TaxAgent.Forms
{
    /// <summary>
    /// 企业信息：修改纳税人基本信息（Sys_Comp）
    /// </summary>
    public partial class frmTASys_CompEdit : Form
    {
        public frmTASys_CompEdit()
        {
            InitializeComponent();
        }

        #region 成员

        private Sys_Comp comp;

        /// <summary>
        /// 要修改的纳税人；不设置时修改当前纳税人
        /// </summary>
        public Sys_Comp Sys_Comp
        {
            get { return comp; }
            // The object is held by reference, so a record supplied by the caller receives the
            // edits in place once Save runs ConstructData.
            set { comp = value; }
        }

        #endregion

        #region 方法

        private void LoadData()
        {
            txtNSRSBH.Text = comp.NSRSBH;
            txtNSRMC.Text = comp.NSRMC;
            txtFRXM.Text = comp.FRXM;
            txtZCDZ.Text = comp.ZCDZ;
            txtYYDZ.Text = comp.YYDZ;
            txtKHYH.Text = comp.KHYH;
            txtKHZH.Text = comp.KHZH;
            txtSSYH.Text = comp.SSYH;
            txtYB.Text = comp.YB;
            txtDHHM.Text = comp.DHHM;
        }

        /// <summary>
        /// The identifier is not copied back because its box is read-only, so the record keeps its
        /// key.
        /// </summary>
        private void ConstructData()
        {
            comp.NSRMC = txtNSRMC.Text.Trim();
            comp.FRXM = txtFRXM.Text.Trim();
            comp.ZCDZ = txtZCDZ.Text.Trim();
            comp.YYDZ = txtYYDZ.Text.Trim();
            comp.KHYH = txtKHYH.Text.Trim();
            comp.KHZH = txtKHZH.Text.Trim();
            comp.SSYH = txtSSYH.Text.Trim();
            comp.YB = txtYB.Text.Trim();
            comp.DHHM = txtDHHM.Text.Trim();
        }

        #endregion

        #region 事件

        private void frmTASys_CompEdit_Load(object sender, EventArgs e)
        {
            if (comp == null)
            {
                if (PublicInfo.Sys_Comp == null)
                {
                    MessageEx.ShowInfoMsg("未导入企业信息。");
                    // Closing from Load ends the form before it shows. The return stops LoadData
                    // from reading a null record.
                    this.Close();
                    return;
                }
                comp = BLLInstance.CreateSys_Comp().GetModel(PublicInfo.Sys_Comp.NSRSBH);
                if (comp == null)
                {
                    MessageEx.ShowInfoMsg("未导入企业信息。");
                    this.Close();
                    return;
                }
            }
            LoadData();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the name is required; every other field may be saved empty after trimming.
            if (txtNSRMC.Text.Trim() == string.Empty)
            {
                MessageEx.ShowInfoMsg("请输入纳税人名称。");
                txtNSRMC.Focus();
                return;
            }
            try
            {
                ConstructData();
                // ConstructData has already changed comp, so on a false result the in-memory
                // record still holds the unsaved values.
                if (!BLLInstance.CreateSys_Comp().Update(comp))
                {
                    MessageEx.ShowErrorMsg("保存企业信息失败！");
                    return;
                }
                // The cached current company is reloaded so that it carries the saved values.
                if (PublicInfo.Sys_Comp != null && PublicInfo.Sys_Comp.NSRSBH == comp.NSRSBH)
                {
                    PublicInfo.Sys_Comp = BLLInstance.CreateSys_Comp().GetModel(comp.NSRSBH);
                }
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog(string.Format("修改企业信息“{0}”", comp.NSRSBH));
                MessageEx.ShowOkMsg("保存成功。");
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("保存企业信息失败！\r\n" + ex.Message);
                Log.Error(ex);
            }
        }

        #endregion
    }
}
