/*
 * Login dialog for the application. Load picks the icon and background from PublicInfo.VersionType
 * and pre-fills the credentials from PwdRem. Shown then fills the user-name list from the Sys_User
 * business object and forces a password change when Admin's stored hash equals a fixed value. The
 * OK handler checks the input, saves the remember-password state, verifies the name against the
 * MD5 of the typed password, and records the logged-in user in PubMod.PublicInfo.Sys_User before
 * setting DialogResult to OK. Wrong passwords are counted, and database or other errors end the UI
 * thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections;
using System.Collections.Generic;

using Paway.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.UIElements;

using FarPoint.Win.Spread;

using PubMod = Pelbevio.eTax.Common.Model;
using PubSys = Pelbevio.eTax.Common.Public;
using PubFac = Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using BLL = Pelbevio.eTax.Common.BLLFactory.BLLInstance;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Updater;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.SystemSetting.Forms;
using System.ServiceModel;




namespace Pelbevio.eTax.Infrastructure.Shell
{
    /// <summary>
    /// DialogResult becomes OK only after verification succeeds and the date prompt is not
    /// cancelled. btnCancel sets Cancel.
    /// </summary>
    public class frmLogin : Paway.Windows.Forms.QQMsgForm
    {
        private Paway.Windows.Forms.QQButton btnCancel;
        private Paway.Windows.Forms.QQButton btnOk;
        public System.Windows.Forms.TextBox txtUPassword;
        /// <summary>
        /// A ComboBox despite its name. Its items are user names added in frmLogin_Shown, and those
        /// items also feed the SuggestAppend auto-complete.
        /// </summary>
        internal System.Windows.Forms.ComboBox txtUName;
        public System.Windows.Forms.CheckBox chkRemPwd;
        private System.Windows.Forms.LinkLabel linkLabel1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Incremented on each rejected login. When it reaches 5, btnOk_Click ends the UI thread.
        /// </summary>
        int pubintFailCount = 0;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Setting AcceptButton to btnOk makes Enter start the login. The Load, Shown and
        /// LocationChanged handlers wired here drive the form's lifecycle.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
            this.txtUPassword = new System.Windows.Forms.TextBox();
            this.btnCancel = new Paway.Windows.Forms.QQButton();
            this.btnOk = new Paway.Windows.Forms.QQButton();
            this.txtUName = new System.Windows.Forms.ComboBox();
            this.chkRemPwd = new System.Windows.Forms.CheckBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // txtUPassword
            // 
            this.txtUPassword.BackColor = System.Drawing.Color.White;
            this.txtUPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUPassword.Font = new System.Drawing.Font("新宋体", 10F);
            this.txtUPassword.Location = new System.Drawing.Point(482, 155);
            this.txtUPassword.Name = "txtUPassword";
            this.txtUPassword.PasswordChar = '*';
            this.txtUPassword.Size = new System.Drawing.Size(132, 16);
            this.txtUPassword.TabIndex = 2;
            this.txtUPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUPassword_KeyPress);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DownImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.DownImage")));
            this.btnCancel.Font = new System.Drawing.Font("新宋体", 10F);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Image = null;
            this.btnCancel.IsShowBorder = true;
            this.btnCancel.Location = new System.Drawing.Point(521, 223);
            this.btnCancel.MoveImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.MoveImage")));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.NormalImage")));
            this.btnCancel.Size = new System.Drawing.Size(65, 31);
            this.btnCancel.TabIndex = 99;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.DownImage = ((System.Drawing.Image)(resources.GetObject("btnOk.DownImage")));
            this.btnOk.Font = new System.Drawing.Font("新宋体", 10F);
            this.btnOk.ForeColor = System.Drawing.Color.Black;
            this.btnOk.Image = null;
            this.btnOk.IsShowBorder = true;
            this.btnOk.Location = new System.Drawing.Point(450, 223);
            this.btnOk.MoveImage = ((System.Drawing.Image)(resources.GetObject("btnOk.MoveImage")));
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnOk.NormalImage")));
            this.btnOk.Size = new System.Drawing.Size(65, 31);
            this.btnOk.TabIndex = 98;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtUName
            // 
            this.txtUName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtUName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.txtUName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.txtUName.FormattingEnabled = true;
            this.txtUName.Location = new System.Drawing.Point(482, 103);
            this.txtUName.Name = "txtUName";
            this.txtUName.Size = new System.Drawing.Size(132, 20);
            this.txtUName.TabIndex = 103;
            this.txtUName.SelectedIndexChanged += new System.EventHandler(this.txtUName_SelectedIndexChanged);
            // 
            // chkRemPwd
            // 
            this.chkRemPwd.AutoSize = true;
            this.chkRemPwd.BackColor = System.Drawing.Color.Transparent;
            this.chkRemPwd.Location = new System.Drawing.Point(482, 190);
            this.chkRemPwd.Name = "chkRemPwd";
            this.chkRemPwd.Size = new System.Drawing.Size(72, 16);
            this.chkRemPwd.TabIndex = 104;
            this.chkRemPwd.Text = "记住密码";
            this.chkRemPwd.UseVisualStyleBackColor = false;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.Location = new System.Drawing.Point(561, 191);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(53, 12);
            this.linkLabel1.TabIndex = 105;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "忘了密码";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // frmLogin
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(0, 109, 204);
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.chkRemPwd);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtUPassword);
            this.Controls.Add(this.txtUName);
            this.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.White;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(700, 400);
            this.Name = "frmLogin";
            this.Padding = new System.Windows.Forms.Padding(3, 26, 3, 3);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmLogin";
            this.Load += new System.EventHandler(this.frmLogin_Load);
            this.Shown += new System.EventHandler(this.frmLogin_Shown);
            this.LocationChanged += new System.EventHandler(this.frmLogin_LocationChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public frmLogin()
        {
            InitializeComponent();
        }

        private void frmLogin_Load(object sender, EventArgs e)
        {
            if (PubMod.PublicInfo.VersionType == PubMod.EnumVersionType.Free || PubMod.PublicInfo.VersionType == PubMod.EnumVersionType.AgentFree)//版本区分
                this.Icon = Pelbevio.eTax.Infrastructure.Shell.Properties.Resources.eTax9Free_Ico;
            else
                this.Icon = Pelbevio.eTax.Infrastructure.Shell.Properties.Resources.eTax_Ico;

            PubMod.PublicInfo.ModuleName = "系统登陆";
            this.Text = FormOp.GetText();

            this.ForeColor = Color.White;

            // Both fields are cleared first, so nothing is shown when no password was remembered.
            this.txtUName.Text = string.Empty;
            this.txtUPassword.Text = string.Empty;

            // Reads the saved remember-password state before the checkbox and fields are set from
            // it.
            PwdRem.LoadFormXML();

            this.chkRemPwd.Checked = PwdRem.IsRem;
            if (PwdRem.IsRem)
            {
                this.txtUName.Text = PwdRem.UName;
                this.txtUPassword.Text = PwdRem.UPwd;
            }

            // RunAsMode 1 comes after the remembered values, so its fixed credentials override
            // them.
            if (PubMod.PublicInfo.RunAsMode == 1)
            {
                this.txtUName.Text = "Admin";
                this.txtUPassword.Text = "aaaa1111";
            }

            // Each listed version gets its own background. Every other value, None included, falls
            // to LoginBg0Common.
            switch (PubMod.PublicInfo.VersionType)
            {
                case PubMod.EnumVersionType.AgentNormal:
                    this.BackgroundImage = Properties.Resources.LoginBg2Agent;
                    break;

                case PubMod.EnumVersionType.Hall:
                    this.BackgroundImage = Properties.Resources.LoginBg3Hall;
                    break;

                case PubMod.EnumVersionType.NC:
                    this.BackgroundImage = Properties.Resources.LoginBg7NC;
                    break;

                case PubMod.EnumVersionType.Free:
                    this.BackgroundImage = Properties.Resources.LoginBg9Free;
                    break;
                case PubMod.EnumVersionType.AgentFree:
                    this.BackgroundImage = Properties.Resources.LoginBg8YgzAgent;
                    break;
                default:
                    this.BackgroundImage = Properties.Resources.LoginBg0Common;
                    break;
            }
        }

        /// <summary>
        /// Runs once the form is visible. The DoEvents calls let the form paint before the blocking
        /// data calls that follow.
        /// </summary>
        private void frmLogin_Shown(object sender, EventArgs e)
        {
            //首次运行，绑定用户列表
            try
            {
                Application.DoEvents();

                // Every user name returned is added as an item, in the order the list gives them.
                IList<PubMod.Sys_User> userList = BLL.CreateSys_User().GetModelList(string.Empty);
                //绑定数据源到组合列表框到txtUName中   
                foreach (PubMod.Sys_User user in userList)
                {
                    this.txtUName.Items.Add(user.UName);
                }

                Application.DoEvents();

                JProxy.LoadFormXML();

                //检查Admin的默认密码是否已经修改
                PubMod.Sys_User userAdmin = BLL.CreateSys_User().GetModel("Admin");
                // Stores the Admin record in the global state before the change-password dialog
                // may open.
                PubMod.PublicInfo.Sys_User = userAdmin;
                // When Admin's stored hash equals this fixed value, the change-password dialog
                // opens with a fixed current password filled in and its field locked.
                if (userAdmin.UPassword == "81aaec388138a8a2b5d0e79943c660c6")
                {
                    MessageEx.ShowInfoMsg("友情提示：\r\n首次登陆，请设置密码\r\n默认用户名：Admin。");
                    frmSys_ChangePwd frm = new frmSys_ChangePwd();
                    frm.txtPwdCurrent.Text = "1234";
                    frm.txtPwdCurrent.Enabled = false;

                    // OK puts Admin and the new password into the fields and calls btnOk_Click
                    // directly, so login runs without a click. Any other result ends the message
                    // loop with ExitThread.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        this.txtUName.Text = "Admin";
                        this.txtUPassword.Text = frm.txtPwdNew1.Text;
                        btnOk_Click(null, null);
                    }
                    else
                    {
                        Application.ExitThread();
                    }
                }

                linkLabel1.Visible = (PubMod.PublicInfo.VersionType == PubMod.EnumVersionType.None);//仅经典版支持密码重置功能。
                linkLabel1.Visible = false;//临时使用。
            }
            catch (System.ServiceModel.EndpointNotFoundException exx)
            {
                MessageEx.ShowWarnMsg("登陆失败，无法连接到WCF服务器。\r\n" + exx.Message);
                Log.Error("frmLogin_Shown", exx);
                Application.Exit();
            }
            catch (Exception ex)
            {
                Exception bx = ex.GetBaseException();

                MessageEx.ShowWarnMsg("登陆失败\r\n" + ex.Message);
                Log.Error("frmLogin_Shown", ex);
                Application.Exit();
            }
        }

        /// <summary>
        /// Re-centres the form on the primary screen's working area after every move, so it cannot
        /// be dragged away. Example: a 1920x1040 working area and a 700x400 form give (1220/2,
        /// 640/2) = (610, 320).
        /// </summary>
        private void frmLogin_LocationChanged(object sender, EventArgs e)
        {
            this.Location = new Point(
                (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2,
                (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only the user name is trimmed for this check, so a password of spaces passes the
            // check below.
            if (this.txtUName.Text.Trim() == string.Empty)
            {
                MessageEx.ShowWarnMsg("请输入用户名。");
                this.txtUName.Focus();
                return;
            }

            if (this.txtUPassword.Text == string.Empty)
            {
                MessageEx.ShowWarnMsg("请输入密码。");
                this.txtUPassword.Focus();
                return;
            }

            // The remember state is saved before verification, so a failed attempt also overwrites
            // the stored name and password.
            PwdRem.LoadFormXML();
            PwdRem.UName = txtUName.Text;
            PwdRem.UPwd = txtUPassword.Text;
            PwdRem.IsRem = this.chkRemPwd.Checked;
            PwdRem.SaveToXML();

            try
            {
                // If verification fails, this placeholder holding the typed name and password
                // stays in PublicInfo.Sys_User while the failure is logged.
                PubMod.Sys_User user = new PubMod.Sys_User();
                user.UName = this.txtUName.Text.Trim();
                user.UPassword = this.txtUPassword.Text.Trim();
                PubMod.PublicInfo.Sys_User = user;

                string strUName = this.txtUName.Text.Trim();
                // The MD5 of the password as typed, untrimmed, is what gets verified.
                string strUPassword = MD5Service.GetMD5FromString(this.txtUPassword.Text);
                if (BLL.CreateSys_User().VerifyUserPassowrd(strUName, strUPassword))
                {
                    // Replaces the placeholder with the full record from the store.
                    PubMod.PublicInfo.Sys_User = BLL.CreateSys_User().GetModel(this.txtUName.Text);

                    // The name is compared case-insensitively. Admin gets URight set to
                    // long.MaxValue, and this is written back on every login.
                    if (PubMod.PublicInfo.Sys_User.UName.ToUpper() == "ADMIN")
                    {
                        PubMod.PublicInfo.Sys_User.URight = long.MaxValue;
                        BLL.CreateSys_User().Update(PubMod.PublicInfo.Sys_User);
                    }

                    // Company information is loaded for every version except Hall.
                    if (PubMod.PublicInfo.VersionType != PubMod.EnumVersionType.Hall)
                    {
                        PubSys.PublicInfo paw = new PubSys.PublicInfo();
                        paw.LoadSys_Comp();
                    }
                    PubSys.PublicInfo pubInfo = new PubSys.PublicInfo();
                    pubInfo.AddOprLog("登陆成功");

                    if (PubMod.PublicInfo.RunAsMode == 1)
                        Log.Info(PubConstant.DbType);

                    // Typing this password forces the change dialog. On OK, btnOk_Click runs again
                    // with the new password, and after that nested call returns, this call still
                    // goes on to the date prompt below.
                    if (this.txtUPassword.Text == "1234")
                    {
                        frmSys_ChangePwd frm = new frmSys_ChangePwd();
                        frm.txtPwdCurrent.Text = "1234";
                        frm.txtPwdCurrent.Enabled = false;

                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            this.txtUName.Text = strUName;
                            this.txtUPassword.Text = frm.txtPwdNew1.Text;
                            btnOk_Click(null, null);
                        }
                        else
                        {
                            // Cancelling the change keeps the login form open and the user not
                            // logged in.
                            return;
                        }
                    }

                    // Cancel leaves the form open. Any other answer continues to the successful
                    // result.
                    if (MessageEx.ShowAskMsg("当前系统日期为：" + DateTime.Now.ToString("yyyy-MM-dd") + "是否正确？") == DialogResult.Cancel)
                    {
                        return;
                    }

                    // For a form shown with ShowDialog, setting DialogResult closes it.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    PubSys.PublicInfo pubInfo = new PubSys.PublicInfo();
                    pubInfo.AddOprLog("登陆失败");

                    if (PubMod.PublicInfo.RunAsMode == 1)
                        Log.Info(PubConstant.DbType);

                    MessageEx.ShowWarnMsg("用户名或密码不正确！");
                    this.txtUPassword.Text = string.Empty;
                    this.txtUPassword.Focus();

                    // Example: the count goes from 4 to 5 on the fifth rejection, and the thread
                    // ends after the warning.
                    pubintFailCount++;
                    if (pubintFailCount >= 5)
                    {
                        MessageEx.ShowWarnMsg("连续登录失败次数达到5次，请稍后重试。");
                        Application.ExitThread();
                    }

                    return;
                }
            }
            catch (OleDbException oleEx)
            {
                MessageEx.ShowWarnMsg("数据库连接失败，请用管理员账号登陆操作系统，重新打开软件。\r\n" + oleEx.Message);
                if (PubMod.PublicInfo.RunAsMode == 1)
                    Log.Info(PubConstant.DbType);
                Log.Error(oleEx);
                Application.ExitThread();
            }
            catch (System.Data.SqlClient.SqlException odbcEx)
            {
                MessageEx.ShowWarnMsg("数据库连接失败，请用管理员账号登陆操作系统，重新打开软件。\r\n" + odbcEx.Message);
                if (PubMod.PublicInfo.RunAsMode == 1)
                    Log.Info(PubConstant.DbType);
                Log.Error(odbcEx);
                Application.ExitThread();
            }
            catch (System.Data.SQLite.SQLiteException sqlEx)
            {
                MessageEx.ShowWarnMsg("数据库连接失败，请用管理员账号登陆操作系统，重新打开软件。\r\n" + sqlEx.Message);
                if (PubMod.PublicInfo.RunAsMode == 1)
                    Log.Info(PubConstant.DbType);
                Log.Error(sqlEx);
                Application.ExitThread();
            }
            catch (System.Data.OracleClient.OracleException oraEx)
            {
                MessageEx.ShowWarnMsg("数据库连接失败，请用管理员账号登陆操作系统，重新打开软件。\r\n" + oraEx.Message);
                if (PubMod.PublicInfo.RunAsMode == 1)
                    Log.Info(PubConstant.DbType);
                Log.Error(oraEx);
                Application.ExitThread();
            }
            catch (MySql.Data.MySqlClient.MySqlException myEx)
            {
                MessageEx.ShowWarnMsg("数据库连接失败，请用管理员账号登陆操作系统，重新打开软件。\r\n" + myEx.Message);
                if (PubMod.PublicInfo.RunAsMode == 1)
                    Log.Info(PubConstant.DbType);
                Log.Error(myEx);
                Application.ExitThread();
            }
            catch (Exception exx)
            {
                MessageEx.ShowWarnMsg("程序出错，请用管理员账号登陆操作系统，然后重新打开软件。\r\n" + exx.Message);
                if (PubMod.PublicInfo.RunAsMode == 1)
                    Log.Info(PubConstant.DbType);
                Log.Error(exx);
                Application.ExitThread();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Lets through only ASCII digits, ASCII letters and backspace (char 8). Every other typed
        /// character is swallowed by setting Handled.
        /// </summary>
        private void txtUPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9')
                || (e.KeyChar >= 'A' && e.KeyChar <= 'Z')
                || (e.KeyChar >= 'a' && e.KeyChar <= 'z')
                || (e.KeyChar == Convert.ToChar(8)))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtUName_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets the Admin record as current and loads company information unless the version is
        /// Hall. When no company record is loaded, it warns and returns.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PubMod.PublicInfo.Sys_User = BLL.CreateSys_User().GetModel("Admin");
            if (PubMod.PublicInfo.VersionType != PubMod.EnumVersionType.Hall)
            {
                PubSys.PublicInfo paw = new PubSys.PublicInfo();
                paw.LoadSys_Comp();
            }

            if (PubMod.PublicInfo.Sys_Comp == null)
            {
                MessageEx.ShowWarnMsg("系统没有初始化，不能使用重置密码功能！");
                return;
            }
        }
    }
}
