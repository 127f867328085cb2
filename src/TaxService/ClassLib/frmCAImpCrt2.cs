/*
 * A dialog that installs a certificate file for the taxpayer number passed in through Nsrsbh. On
 * Load the number is shown in the read-only box; on Shown the form reports whether CAVerify finds
 * an installed key file. Each import button copies a file onto the path CAVerify.GetCaFilePathName
 * gives for that number: automatic import copies from CAVerify.PvkPathName, and manual import
 * copies a .crt file the user picks. On success the dialog closes with DialogResult.OK; an
 * exception is caught and shown as a warning, and the form stays open.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    public partial class frmCAImpCrt2 : Form
    {
        /// <summary>
        /// Set Nsrsbh before showing the form; Load copies it into lblNSRSBH, and both import
        /// handlers read the number back from that box rather than from this field.
        /// </summary>
        private string pubNsrsbh = string.Empty;

        public string Nsrsbh
        {
            get { return this.pubNsrsbh; }

            set { this.pubNsrsbh = value; }
        }

        #region 窗体事件处理函数

        public frmCAImpCrt2()
        {
            InitializeComponent();
        }

        private void LoadCAInfo()
        {
            if (!CAVerify.IfExistPvk())
            {
                this.lblAutoInfo.Text = "没有检测到安装的证书文件，不能进行自动导入。";
            }
            else
            {
                this.lblAutoInfo.Text = "检测到已安装的证书文件，可以进行自动导入。";
            }
        }

        private void frmCAImpCrt2_Load(object sender, EventArgs e)
        {
            this.Text = "导入证书文件";

            this.lblNSRSBH.Text = this.Nsrsbh;

            this.lblAutoInfo.Text = string.Empty;
            this.lblCrtPath.Text = string.Empty;
        }

        private void frmCAImpCrt2_Shown(object sender, EventArgs e)
        {
            // Runs on Shown rather than Load, because Load clears lblAutoInfo first and would
            // otherwise wipe this message.
            this.LoadCAInfo();

            lblAutoInfo.Focus();
        }

        private void frmCAImpCrt2_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btnImp0_Click(object sender, EventArgs e)
        {
            try
            {
                string szNsrsbh = this.lblNSRSBH.Text.Trim();

                string dstCaPwdFilePathName = CAVerify.PvkPathName;

                string dstCaFilePathName = CAVerify.GetCaFilePathName(szNsrsbh);

                // Overwrite is true, so an existing certificate for this number is replaced; if
                // the source file is absent the copy throws, and the catch below reports it.
                File.Copy(dstCaPwdFilePathName, dstCaFilePathName, true);

                MessageEx.ShowInfoMsg("证书文件导入成功！");

                this.DialogResult = System.Windows.Forms.DialogResult.OK;

                this.Close();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("证书文件导入失败！\r\n" + ex.Message);
            }
        }

        private void btnImp1_Click(object sender, EventArgs e)
        {
            try
            {
                openFileDialog1.Title = "选择证书文件文件";
                openFileDialog1.FilterIndex = 0;

                if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.lblCrtPath.Text = openFileDialog1.FileName;
                }
                else
                {
                    return;
                }
                string szNsrsbh = this.lblNSRSBH.Text.Trim();

                string dstCaPwdFilePathName = CAVerify.PvkPathName;

                string dstCaFilePathName = CAVerify.GetCaFilePathName(szNsrsbh);

                if (this.lblCrtPath.Text.Trim() == string.Empty)
                {
                    MessageEx.ShowWarnMsg("请选择证书文件！");
                    return;
                }

                File.Copy(this.lblCrtPath.Text.Trim(), dstCaFilePathName, true);

                MessageEx.ShowOkMsg("证书文件导入成功！");

                this.DialogResult = System.Windows.Forms.DialogResult.OK;

                this.Close();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("证书文件导入失败！\r\n" + ex.Message);
            }
        }

        #endregion 窗体事件处理函数
    }
}
