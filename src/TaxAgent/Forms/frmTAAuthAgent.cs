/*
 * A dialog that either imports a new agency record or edits an existing one, with the mode fixed
 * by the constructor. In edit mode the caller must set SQHM before the form loads, because Load
 * fetches the record by that ID and locks every field except phone and address. btnOk then either
 * re-reads and updates those two fields, or checks the required fields and the authorization
 * number before inserting a new TA_DL_Info row. Success sets DialogResult to OK.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxAgent.Model;
using Pelbevio.eTax.TaxAgent.ClassLib;

namespace Pelbevio.eTax.TaxAgent.Forms
{
    /// <summary>
    /// 代理版授权信息：导入（新增）或修改代理机构信息
    /// </summary>
    public partial class frmTAAuthAgent : Form
    {
        /// <summary>
        /// This is set once in the constructor and chooses the mode in both Load and btnOk_Click.
        /// </summary>
        private EnumEditState _editState;

        /// <summary>
        /// 授权号码（代理机构ID）
        /// </summary>
        public string SQHM
        {
            // The text is trimmed, so an ID typed with spaces around it still matches the stored
            // key.
            get { return txtSQHM.Text.Trim(); }
            set { txtSQHM.Text = value; }
        }

        public frmTAAuthAgent(EnumEditState inEditState)
        {
            InitializeComponent();
            _editState = inEditState;
        }

        private void frmTAAuthAgent_Load(object sender, EventArgs e)
        {
            // The item order matters because the code maps records to and from these indices
            // rather than to the item text.
            cmbQY.Items.AddRange(new object[] { "吉林", "黑龙江" });
            cmbJGLX.Items.AddRange(new object[] { "公司", "个人" });
            cmbQY.SelectedIndex = 0;
            cmbJGLX.SelectedIndex = 0;
            // A lookup through SQHM here only works if the caller assigned it before showing the
            // form.
            if (_editState == EnumEditState.Edit)
            {
                this.Text = "修改代理机构信息";
                TA_DL_Info dlInfo = TaxAgent.BLLFactory.BLLInstance.CreateTA_DL_Info().GetModel(SQHM);
                if (dlInfo == null)
                {
                    // Returning leaves the form open with default selections and fields still
                    // editable.
                    MessageEx.ShowErrorMsg("未找到代理机构信息：" + SQHM);
                    return;
                }
                // QYDM 23 selects index 1 and any other value index 0. Type 0 selects index 0 and
                // any other value index 1.
                cmbQY.SelectedIndex = dlInfo.QYDM == 23 ? 1 : 0;
                cmbJGLX.SelectedIndex = dlInfo.Type == 0 ? 0 : 1;
                txtZJMC.Text = dlInfo.ZJMC;
                txtZJHM.Text = dlInfo.ZJHM;
                txtTelNo.Text = dlInfo.TelNo;
                txtAddress.Text = dlInfo.Address;
                // 授权内容只读，只可修改联系方式。
                txtSQHM.ReadOnly = true;
                cmbQY.Enabled = false;
                cmbJGLX.Enabled = false;
                txtZJMC.ReadOnly = true;
                txtZJHM.ReadOnly = true;
            }
            else
            {
                this.Text = "导入代理版授权";
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (SQHM == string.Empty)
            {
                MessageEx.ShowInfoMsg("请输入授权号码！");
                return;
            }
            if (_editState == EnumEditState.Edit)
            {
                // The record is read again so that only phone and address change. Update writes
                // every column, so the other fields keep their stored values.
                TA_DL_Info dlInfo = TaxAgent.BLLFactory.BLLInstance.CreateTA_DL_Info().GetModel(SQHM);
                if (dlInfo == null)
                {
                    MessageEx.ShowErrorMsg("未找到代理机构信息：" + SQHM);
                    return;
                }
                dlInfo.TelNo = txtTelNo.Text.Trim();
                dlInfo.Address = txtAddress.Text.Trim();
                if (TaxAgent.BLLFactory.BLLInstance.CreateTA_DL_Info().Update(dlInfo))
                {
                    // Setting DialogResult on a modal dialog closes it with that result.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageEx.ShowErrorMsg("保存代理机构信息失败。");
                }
                return;
            }
            // Name and ID number are required only when adding; edit mode skips this check.
            if (txtZJMC.Text.Trim() == string.Empty || txtZJHM.Text.Trim() == string.Empty)
            {
                MessageEx.ShowInfoMsg("请输入名称和证件号码！");
                return;
            }
            string message;
            // A row is built only when Verify returns true. Its message is shown as given
            // otherwise.
            if (!TA_AuthAgentVerify.Verify(SQHM, out message))
            {
                MessageEx.ShowErrorMsg(message);
                return;
            }
            TA_DL_Info model = new TA_DL_Info();
            model.ID = SQHM;
            // This is the reverse of the mapping in Load: index 1 stores 23 and index 0 stores 22.
            model.QYDM = cmbQY.SelectedIndex == 1 ? 23 : 22;
            // The type is the selected index itself, 0 for the first item and 1 for the second.
            model.Type = cmbJGLX.SelectedIndex;
            model.ZJMC = txtZJMC.Text.Trim();
            model.ZJHM = txtZJHM.Text.Trim();
            model.TelNo = txtTelNo.Text.Trim();
            model.Address = txtAddress.Text.Trim();
            if (TaxAgent.BLLFactory.BLLInstance.CreateTA_DL_Info().Add(model))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageEx.ShowErrorMsg("保存代理机构信息失败。");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
