/*
 * Imports one company's information in one of two ways: from an XML file the user picks, or by
 * fetching it over the network by taxpayer identifier and then importing the downloaded file. Both
 * radio buttons share one handler, which enables only the input for the chosen source. OK runs the
 * chosen path; on success it confirms and sets DialogResult to OK. Each failure shows a message or
 * returns, and the dialog stays open.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.TaxAgent.Forms
{
    /// <summary>
    /// 导入企业信息窗口类（从公司信息文件或网络导入一户企业；授权由服务商开具，本窗口不写授权）
    /// </summary>
    public partial class frmTAInitCommon : Form
    {
        public frmTAInitCommon()
        {
            InitializeComponent();
        }

        private void frmTAInitCommon_Load(object sender, EventArgs e)
        {
            lblCompPath.Text = string.Empty;
            txtNSRSBH.Text = string.Empty;
            // The handler is called with null arguments to set the enabled states once. The
            // designer checks rbShoudong before it attaches this handler, so the handler never ran
            // for that change.
            rbShoudong_CheckedChanged(null, null);
        }

        private void rbShoudong_CheckedChanged(object sender, EventArgs e)
        {
            btnSelCompFile.Enabled = rbShoudong.Checked;
            txtNSRSBH.Enabled = rbWangluo.Checked;
        }

        private void btnSelCompFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "选择公司信息文件";
            dlg.Filter = "公司信息文件(*.xml)|*.xml|所有文件(*.*)|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The label also stores the chosen path, which btnOk_Click reads back and trims.
                lblCompPath.Text = dlg.FileName;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (rbShoudong.Checked)
            {
                if (lblCompPath.Text.Trim() == string.Empty)
                {
                    MessageEx.ShowWarnMsg("请选公司信息文件。");
                    return;
                }
                if (!new ImpCompFromFile().ImpCompInfo(lblCompPath.Text.Trim()))
                {
                    MessageEx.ShowErrorMsg("导入公司信息失败！\r\n公司信息文件路径：" + lblCompPath.Text.Trim());
                    return;
                }
            }
            else
            {
                string nsrsbh = txtNSRSBH.Text.Trim();
                // Only the length is checked: any trimmed input under eight characters, such as
                // 1234567, is rejected.
                if (nsrsbh.Length < 8)
                {
                    MessageEx.ShowInfoMsg("请输入纳税人识别号！");
                    return;
                }
                // The download is written to StartupPath\TaxAgent\<id>-eTaxComp.xml, and that same
                // file is then imported. Exceptions are caught only on this network path.
                string openFile = Path.Combine(Application.StartupPath, @"TaxAgent\" + nsrsbh + "-eTaxComp.xml");
                try
                {
                    // A false result returns without any message from this form.
                    if (!SafeVerify.Verify(nsrsbh))
                        return;
                    if (!new GetCompFromNet().GetCompInfo(nsrsbh, openFile))
                    {
                        MessageEx.ShowErrorMsg("从网络获取公司信息失败！\r\n纳税人识别号：" + nsrsbh);
                        return;
                    }
                    if (!new ImpCompFromFile().ImpCompInfo(openFile))
                    {
                        MessageEx.ShowErrorMsg("导入公司信息失败！\r\n纳税人识别号：" + nsrsbh);
                        return;
                    }
                }
                catch (Exception exc)
                {
                    MessageEx.ShowErrorMsg(string.Format("从网络获取公司信息失败！\r\n纳税人识别号：{0}\r\n错误信息：{1}", nsrsbh, exc.Message));
                    Log.Error(exc);
                    return;
                }
            }
            MessageEx.ShowOkMsg("导入公司信息成功。");
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
