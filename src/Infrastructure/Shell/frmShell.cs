/*
 * Main application window. The constructor runs a login dialog before the form itself is built,
 * then sizes the window, loads product info and logs the sign-in. Edition DF uses frmLoginL and
 * pubfrmWelcomeL, and every other edition uses frmLogin and pubfrmWelcome; the welcome form stays
 * visible until Shown closes it and computes the machine ID. A one-second timer counts the
 * watchdog down and shows a lock dialog at zero, and closing is blocked during unsaved edits and
 * must be confirmed by the user.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Infrastructure.Layout;
using Microsoft.Practices.CompositeUI.WinForms;
using Paway.Windows.Forms;

namespace Pelbevio.eTax.Infrastructure.Shell
{
    public partial class frmShell : QQForm
    {
        /// <summary>
        /// Both welcome forms are created for every instance, but only the one matching the edition
        /// is shown and later closed.
        /// </summary>
        private frmWelcome pubfrmWelcome = new frmWelcome();
        private frmWelcomeL pubfrmWelcomeL = new frmWelcomeL();
        public frmShell()
        {
            #region 登录加载进度条窗体     

            if (PublicInfo.VersionType != EnumVersionType.DF)
            {
                frmLogin vfrmLogin = new frmLogin();
                // ShowDialog blocks until the login form closes; only an OK result lets
                // construction continue.
                if (vfrmLogin.ShowDialog() == DialogResult.OK)
                {
                    pubfrmWelcome.chkRemPwd.Checked = vfrmLogin.chkRemPwd.Checked;
                    pubfrmWelcome.Location = vfrmLogin.Location;
                    pubfrmWelcome.lblInfo.Text = "正在进入系统……";

                    pubfrmWelcome.txtUName.Text = vfrmLogin.txtUName.Text;
                    pubfrmWelcome.txtUPassword.Text = vfrmLogin.txtUPassword.Text;

                    pubfrmWelcome.Show();
                    // Pumps pending messages so the welcome form paints before InitializeComponent
                    // and the rest of construction occupy the UI thread.
                    Application.DoEvents();
                }
                else
                {
                    ProcessStartInfo psi = new ProcessStartInfo();
                    psi.WorkingDirectory = Environment.CurrentDirectory;
                    psi.FileName = Application.ExecutablePath;
                    psi.UseShellExecute = true;
                    psi.Verb = "runas";
                    // When login is not confirmed, the current process is terminated, so the shell
                    // is never shown.
                    Process.GetCurrentProcess().Kill();
                }
            }
            else if (PublicInfo.VersionType == EnumVersionType.DF)
            {
                frmLoginL vfrmLoginL = new frmLoginL();
                if (vfrmLoginL.ShowDialog() == DialogResult.OK)
                {
                    pubfrmWelcomeL.Location = vfrmLoginL.Location;
                    pubfrmWelcomeL.lblInfo.Text = "正在进入系统……";
                    pubfrmWelcomeL.txtNSRSBH.Text = vfrmLoginL.txtNSRSBH.Text;
                    pubfrmWelcomeL.txtUName.Text = vfrmLoginL.txtUName.Text;
                    pubfrmWelcomeL.txtUPassword.Text = vfrmLoginL.txtUPassword.Text;
                    // Upper-casing makes the check case-insensitive, so "admin" and "Admin" both
                    // tick chkAdmin.
                    if (PublicInfo.Sys_User.UName.ToUpper() == "ADMIN")
                    {
                        pubfrmWelcomeL.chkAdmin.Checked = true;
                    }
                    else
                    {
                        pubfrmWelcomeL.chkAdmin.Checked = false;
                    }
                    pubfrmWelcomeL.chkRemPwd.Checked = vfrmLoginL.chkRemPwd.Checked;
                    pubfrmWelcomeL.Show();
                    Application.DoEvents();
                }
                else
                {
                    ProcessStartInfo psi = new ProcessStartInfo();
                    psi.WorkingDirectory = Environment.CurrentDirectory;
                    psi.FileName = Application.ExecutablePath;
                    psi.UseShellExecute = true;
                    psi.Verb = "runas";
                    Process.GetCurrentProcess().Kill();
                }
            }
            else
            {
                throw new Exception("未知版本。");
            }
            #endregion

            InitializeComponent();

            this._layoutWorkspace.Name = "LayoutWorkspace";

            // Replaces the designer's fixed 1000x600 limits with a resizable, maximized window.
            AutoFitScreenSizeMax();

            LoadConfigInfo();
        }

        /// <summary>
        /// Sets a minimum size of 1024x744, clamped to the primary working area, removes the
        /// maximum (Size 0,0 means none) and maximizes. Example: a 1366x728 working area gives a
        /// minimum of 1024x728 and a location of (171, 0).
        /// </summary>
        private void AutoFitScreenSizeMax()
        {
            int vMinW = 1024;
            int vMinH = 744;

            if (Screen.PrimaryScreen.WorkingArea.Width < vMinW)
            {
                vMinW = Screen.PrimaryScreen.WorkingArea.Width;
            }

            if (Screen.PrimaryScreen.WorkingArea.Height < vMinH)
            {
                vMinH = Screen.PrimaryScreen.WorkingArea.Height;
            }

            this.MaximumSize = new System.Drawing.Size(0, 0);
            this.MinimumSize = new System.Drawing.Size(vMinW, vMinH);
            //设置窗口大小
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

            this.MaximizeBox = true;
            this.WindowState = FormWindowState.Maximized;

            int vScreenX = (Screen.PrimaryScreen.WorkingArea.Width - vMinW) / 2;
            int vScreenY = (Screen.PrimaryScreen.WorkingArea.Height - vMinH) / 2;
            //居中
            this.Location = new System.Drawing.Point(vScreenX, vScreenY);
        }

        /// <summary>
        /// Fixes the window at 1000x600, or at the working area if that is smaller, with maximizing
        /// disabled. Example: a 1280x720 working area gives a location of (140, 60).
        /// </summary>
        private void AutoFitScreenSizeFix()
        {
            int vMinW = 1000;
            int vMinH = 600;

            if (Screen.PrimaryScreen.WorkingArea.Width < vMinW)
            {
                vMinW = Screen.PrimaryScreen.WorkingArea.Width;
            }

            if (Screen.PrimaryScreen.WorkingArea.Height < vMinH)
            {
                vMinH = Screen.PrimaryScreen.WorkingArea.Height;
            }

            this.MaximumSize = new System.Drawing.Size(vMinW, vMinH);
            this.MinimumSize = new System.Drawing.Size(vMinW, vMinH);
            //设置窗口大小
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

            this.MaximizeBox = false;
            this.WindowState = FormWindowState.Normal;

            int vScreenX = (Screen.PrimaryScreen.WorkingArea.Width - vMinW) / 2;
            int vScreenY = (Screen.PrimaryScreen.WorkingArea.Height - vMinH) / 2;
            //居中
            this.Location = new System.Drawing.Point(vScreenX, vScreenY);
        }

        /// <summary>
        /// Set while the lock dialog is open, so timer ticks that arrive during its modal message
        /// loop do not open a second dialog.
        /// </summary>
        bool bIsLock = false;
        private void frmShell_Load(object sender, EventArgs e)
        {
            //免费版
            if (PublicInfo.VersionType == EnumVersionType.F
                || PublicInfo.VersionType == EnumVersionType.X)
                this.Icon = Pelbevio.eTax.Infrastructure.Shell.Properties.Resources.eTax9Free_Ico;
            else
                this.Icon = Pelbevio.eTax.Infrastructure.Shell.Properties.Resources.eTax_Ico;

            // Registers the shell and feeds the watchdog before the already-enabled timer starts
            // counting it down.
            FormTemp.ShellForm = this;

            WatchDog.Feed();

            //免费版
            if (PublicInfo.VersionType == EnumVersionType.F
                || PublicInfo.VersionType == EnumVersionType.X)
            {
                this.BackColor = Color.FromArgb(21, 98, 109);
                this._layoutWorkspace.BackColor = Color.FromArgb(21, 98, 109);
            }
        }

        #region 其他方法
        private void LoadConfigInfo()
        {
            // eTaxInfo must be loaded before the log line, which reads EName and EVersion; if
            // loading failed, null values format as empty text.
            this.Text = FormOp.GetText();

            eTaxInfo.LoadFormXML();
            Log.Info(string.Format("{0}v{1} {2} {3} {4}", eTaxInfo.EName,
                eTaxInfo.EVersion, PublicInfo.VersionTypeText, "系统登录", FormOp.GetText()));
        }
        #endregion


        private void frmShell_Shown(object sender, EventArgs e)
        {
            // Uses the same DF test as the constructor, so the welcome form that was shown is the
            // one that gets closed.
            if (PublicInfo.VersionType != EnumVersionType.DF)
            {
                pubfrmWelcome.Close();
            }
            else if (PublicInfo.VersionType == EnumVersionType.DF)
            {
                pubfrmWelcomeL.Close();
            }

            Application.DoEvents();

            #region MID计算

            try
            {
                // If MachineInfo throws, the user is warned, the error is logged and ExitThread
                // ends the UI message loop.
                PublicInfo.MID = new TaxAgent.ClassLib.MachineInfo().GetHWInfoMD5();
            }
            catch (Exception vEx)
            {
                MessageEx.ShowWarnMsg("获取授权码失败，请检查Windows Management Instrumentation服务是否启动，或联系技术人员。");
                Log.Error(vEx);
                Application.ExitThread();
            }
            #endregion
        }

        private void frmShell_FormClosing(object sender, FormClosingEventArgs e)
        {
            ShellLayoutView vView = this._layoutWorkspace.ActiveSmartPart as ShellLayoutView;
            // When IfIsEditingData returns false, the close is cancelled before the exit prompt
            // appears.
            if (!vView.IfIsEditingData())
            {
                MessageEx.ShowInfoMsg(string.Format("正在编辑数据，请先保存。"));
                e.Cancel = true;
                return;
            }

            if (MessageEx.ShowAskMsg("确定要退出吗？\r\n如有专用辅助安全设备，如USB KEY等，请取下。") == DialogResult.Cancel)
            {
                e.Cancel = true;
            }

            // The module name and the exit log entry are written whether or not the close was
            // cancelled at the prompt.
            PublicInfo.ModuleName = "系统框架";
            new Common.Public.PublicInfo().AddOprLog("退出系统");
        }

        private void frmShell_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ends this thread's message loop, which also closes any other forms still open on it.
            Application.ExitThread();
        }

        private void timWD_Tick(object sender, EventArgs e)
        {
            // While the watchdog is enabled, each 1000 ms tick lowers SecCount by one. Example:
            // with SecCount at 3, the lock dialog opens on the fourth tick.
            if (WatchDog.IsEnable)
            {
                if (WatchDog.SecCount <= 0)
                {
                    if (bIsLock == false)
                    {
                        bIsLock = true;

                        // Only an OK result feeds the watchdog and clears the flag. Any other
                        // result leaves bIsLock set, so no new dialog opens until SecCount is
                        // positive again and the else branch clears it.
                        if (new frmLock().ShowDialog() == DialogResult.OK)
                        {
                            WatchDog.Feed();
                            bIsLock = false;
                        }
                    }
                }
                else
                {
                    bIsLock = false;
                    WatchDog.SecCount--;
                }
            }
        }
    }
}
