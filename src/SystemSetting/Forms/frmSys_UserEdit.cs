/*
 * Edits one user account in a dialog: the caller sets EnumEditState and, for an edit, the Sys_User
 * to change, then shows the form. When it is shown, LoadData fills the name, remark and permission
 * check boxes from the user's URight bit mask. On OK, CheckInput validates the name, ConstructData
 * turns the boxes back into a mask, and ExecuteEdit adds or updates the user through BLLInstance
 * and writes an operation log. Cancel just closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Security;
namespace Pelbevio.eTax.SystemSetting.Forms
{
    public partial class frmSys_UserEdit : Form
    {
        public frmSys_UserEdit()
        {
            InitializeComponent();
        }

        #region  内部变量
        /// <summary>
        /// Holds the user being edited. In Modify mode ConstructData changes this same object in
        /// place, so the caller's instance carries the new values even if saving fails.
        /// </summary>
        private Sys_User _entityObject;
        /// <summary>
        /// Chooses add or modify behaviour in LoadData, ConstructData and ExecuteEdit. It must be
        /// set before the form is shown.
        /// </summary>
        private EnumEditState _EnumEditState;

        public Sys_User Sys_User
        {
            get { return _entityObject; }
            set { _entityObject = value; }
        }

        public EnumEditState EnumEditState
        {
            get { return _EnumEditState; }
            set { _EnumEditState = value; }
        }

        #endregion

        #region  内部函数

        /// <summary>
        /// Builds the user to save. AddNew starts from a new object and stores an MD5 hash of the
        /// typed password. Modify reuses Sys_User and leaves its password as loaded. URight is
        /// reset to 0 and rebuilt from the check boxes. For example, if 税费申报及缴纳, 发票使用 and 用户管理 are
        /// ticked, the mask is 1|8|536870912 = 536870921.
        /// </summary>
        public Sys_User ConstructData(EnumEditState op)
        {
            Sys_User obj = this.Sys_User;
            if (op == EnumEditState.AddNew)
            {
                obj = new Sys_User();
                obj.UPassword = MD5Service.GetMD5FromString(txtUPassword.Text);
            }
            obj.UName = txtUName.Text.Trim();
            obj.URemark = txtRemark.Text.Trim();
            
            // Clearing first means an unticked box drops that bit, rather than keeping it from the
            // previous mask.
            obj.URight = 0 ;
            if (chkOnlineDeclare.Checked )
            {
                obj.URight |= 1L;
            }
            if (chkOnlineVerify.Checked)
            {
                obj.URight |= 2L;
            }
       
            if (chkTaxDisc.Checked)
            {
                obj.URight |= 8L;
            }
        
            if (chkRiskAnalysis.Checked)
            {
                obj.URight |= 16L;
            }
          
            if (chkFinanceExchange.Checked)
            {
                obj.URight |= 32L;
            }
            if (chkElecDocument.Checked)
            {
                obj.URight |= 64L;
            }
         
            if (chkKeyTax.Checked)
            {
                obj.URight |= 128L;
            }

            if (chkLawRule.Checked)
            {
                obj.URight |= 256L;
            }
            if (chkTaxAgent.Checked )
            {
                obj.URight |= 512L;
            }
            if (chkSys_User.Checked)
            {
                // The user-management right uses bit 29, well away from the low bits used by the
                // other boxes. LoadData tests the same value.
                obj.URight |= 536870912L;
            }

            if (chkTeamWork.Checked)
            {
                obj.URight |= 1024L;//实际使用“增值税抵扣”权限位置
            }
            if (chkTeamSetting .Checked)
            {
                obj.URight |= 2048L;
            }
            if (chkTeamSetting.Checked)
            {
                obj.URight |= 2048L;
            }
            if (chkYYDJAP.Checked)
            {
                obj.URight |= 4096L;
            }
            if (chkNSXY.Checked)
            {
                obj.URight |= 8192L;
            }
            if (chkSSZYFWGL.Checked)
            {
                obj.URight |= 16384L;
            }
            if (chkFLZZYJJSX.Checked)
            {
                obj.URight |= 32768L;
            }
            if (chkQT.Checked)
            {
                obj.URight |= 65536L;
            }
            if (chkSYWH.Checked)
            {
                obj.URight |= 131072L;
            }
            if (chkDALNEREN.Checked)
            {
                obj.URight |= 262144L;
            }
            if (chkKQYSSSX.Checked)
            {
                obj.URight |= 524288L;
            }

            // An account named "admin", in any case, ignores the ticked boxes and is saved with
            // int.MaxValue, which sets every bit from 0 to 30.
            if (obj.UName.ToUpper() == "ADMIN")
            {
                obj.URight = int.MaxValue;//管理员的所有权限

            }

            return obj;
        }
        /// <summary>
        /// Reads the mode from the EnumEditState property, not from op. In AddNew mode it only
        /// makes the name editable and returns, so every field keeps its designer default. Modify
        /// mode fills the fields and ticks the boxes for each set bit.
        /// </summary>
        public void LoadData(EnumEditState op)
        {
            Sys_User obj = this.Sys_User;

            if (this.EnumEditState == EnumEditState.Modify)
            {
                //不允许修改原有用户名
                txtUName.ReadOnly = true;
                // For "admin" this writes the full mask back to the store at once, before the user
                // saves anything, and disables the rights group so the mask cannot be edited here.
                if (obj.UName.ToUpper() == "ADMIN")
                {
                    obj.URight = int.MaxValue;//管理员的所有权限
                    BLLInstance.CreateSys_User().Update(obj);
                    gbURight.Enabled = false;
                }
                //管理员用户的邮箱
                try
                {
                    // Names such as "admin@something", where the text before the first "@" is
                    // "admin", get long.MaxValue and are saved the same way. Position > 0 skips
                    // names that start with "@" or contain none. A failed Update shows its
                    // message, and loading continues.
                    int Position = obj.UName.IndexOf("@");
                    if (Position > 0)
                    {
                        string comId = obj.UName.Substring(0, Position);
                        if (comId.ToUpper() == "ADMIN")
                        {
                            obj.URight = long.MaxValue;
                            BLLInstance.CreateSys_User().Update(obj);
                            gbURight.Enabled = false;
                        }
                    }
                   
                }
                catch (Exception ex) {
                    MessageEx.ShowErrorMsg(ex.Message);
                }
                // Hiding the password box uncovers lblUPassword, which sits in the same place, so
                // passwords are not changed from this form.
                txtUPassword.Visible = false;
            }
            else
            {
                txtUName.ReadOnly = false;
                
                return;
            }
            txtUName.Text = Sys_User.UName;
            txtUPassword.Text = Sys_User.UPassword;
            txtRemark.Text = Sys_User.URemark;

            // Each test only ever sets Checked to true. It relies on the new form starting with
            // all boxes unticked. The bit values match those in ConstructData.
            if ((obj.URight & 1L) > 0)
            {
                chkOnlineDeclare.Checked = true;
            }
            if ((obj.URight & 2L) > 0)
            {
                chkOnlineVerify.Checked = true;
            }
          
          
            if ((obj.URight & 8L) > 0)
            {
                chkTaxDisc.Checked = true;
            }
           

            if ((obj.URight & 16L) > 0)
            {
                chkRiskAnalysis.Checked = true;
            }
           
          
            if ((obj.URight & 32L) > 0)
            {
                chkFinanceExchange.Checked = true;
            }
           
            if ((obj.URight & 64L) > 0)
            {
                chkElecDocument.Checked = true;
            }
            if ((obj.URight & 128L) > 0)
            {
                chkKeyTax.Checked = true;
            }
           
            if ((obj.URight & 256L) > 0)
            {
                chkLawRule.Checked = true;
            }

            if ((obj.URight & 512L) > 0)
            {
                chkTaxAgent.Checked = true;
            }
            if ((obj.URight & 536870912L) > 0)
            {
                chkSys_User.Checked = true;
            }
  
  
            if ((obj.URight & 1024L) > 0)
            {
                chkTeamWork.Checked = true;
            }
            if ((obj.URight & 2048L) > 0)
            {
                chkTeamSetting.Checked = true;
            }
            if ((obj.URight & 4096L) > 0)
            {
                chkYYDJAP.Checked = true;
            }
            if ((obj.URight & 8192L) > 0)
            {
                chkNSXY.Checked = true;
            }
            if ((obj.URight & 16384L) > 0)
            {
                chkSSZYFWGL.Checked = true;
            }
            if ((obj.URight & 32768L) > 0)
            {
                chkFLZZYJJSX.Checked = true;
            }
            if ((obj.URight & 65536L) > 0)
            {
                chkQT.Checked = true;
            }
            if ((obj.URight & 131072L) > 0)
            {
                chkSYWH.Checked = true;
            }
            if ((obj.URight & 262144L) > 0)
            {
                chkDALNEREN.Checked = true;
            }
            if ((obj.URight & 524288L) > 0)
            {
                chkKQYSSSX.Checked = true;
            }
        }

        /// <summary>
        /// 检查用户的输入是否合法
        /// </summary>
        /// <returns></returns>
        public bool CheckInput(EnumEditState op)
        {
            // Only the trimmed user name is checked. An empty password is accepted, and op is not
            // used.
            if (this.txtUName.Text.Trim()==string .Empty )
            {
                MessageEx.ShowInfoMsg("请填写用户名称。");
                return false;
            }
           
            return true;
        }

        /// <summary>
        /// Returns true on success. On any exception it shows and logs the error and returns false,
        /// so the dialog stays open.
        /// </summary>
        public bool ExecuteEdit(EnumEditState op, Sys_User obj)
        {
            try
            {
                if (op == EnumEditState.AddNew)
                {
                    BLLInstance.CreateSys_User().Add(obj);
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog(string.Format("添加用户“{0}”", obj.UName));
                }
                else if (op == EnumEditState.Modify)
                {
                    BLLInstance.CreateSys_User().Update(obj);
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog(string.Format("修改用户“{0}”", obj.UName));

                    //如果修改本身的权限，则替换掉当前登录用户的权限
                    if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_User.UName == obj.UName)
                    {
                        Pelbevio.eTax.Common.Model.PublicInfo.Sys_User = obj;
                    }
                }
                return true;

            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("用户操作\r\n" + ex.Message);
                Log.Error(ex);
                return false;
            }

        }

        #endregion

        #region  事件处理

        private void frmOI_UserEdit_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loading runs on Shown, so the properties the caller set after construction are in place.
        /// An unset mode only shows a message and leaves the form empty.
        /// </summary>
        private void frmOI_UserEdit_Shown(object sender, EventArgs e)
        {
            if (this.EnumEditState == EnumEditState.AddNew)
            {
                this.Text = "添加 用户";
                LoadData(EnumEditState);

            }
            else if (EnumEditState == EnumEditState.Modify)
            {
                this.Text = "修改 用户";
                LoadData(EnumEditState);

            }
            else
            {
                MessageEx.ShowInfoMsg("EnumEditState 没有赋值！");
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The steps run in order: validate, build, save. The form sets DialogResult.OK and
            // hides only after a successful save.
            if (!CheckInput(EnumEditState)) return;

            if (ExecuteEdit(EnumEditState, ConstructData(EnumEditState)))
            {
                this.DialogResult = DialogResult.OK;
                this.Hide(); 
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
