/*
 * Imports the data of one taxpayer company into the local store and authorises it, in one of three
 * modes chosen by radio buttons: a company XML file picked by hand, a file downloaded by taxpayer
 * number, or a number taken from a USB key. The radio handlers enable only the group box of the
 * chosen mode, and Load runs the same handler once so the boxes match the starting radio. On
 * confirm, btnOk_Click checks that mode's input, verifies and downloads where needed, deletes the
 * companies listed before the click, imports the file, then calls ImpAuth to write the company
 * code and authorisation. The chosen file path and taxpayer number are carried between handlers
 * only in lblCompPath, txtNSRSBH and lblNSRSBH.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Public;

using Pelbevio.eTax.TaxAgent.Model;

using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.TaxAgent.Forms
{
    /// <summary>
    /// 导入企业信息窗口类
    /// </summary>
    public partial class frmTAInitNC : Form
    {
        #region IDispose
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; the base call always
            // runs so the form's own handles are freed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Constructor
        public frmTAInitNC()
        {
            InitializeComponent();
        }
        #endregion
        #region GetUsbKeyNsrsbh
        /// <summary>
        /// 从 USBKey 中获取纳税人识别号。
        /// </summary>
        /// <returns></returns>
        public string GetUsbKeyNsrsbh()
        {
            try
            {
                string strNsrsbh = string.Empty;
                return strNsrsbh;
            }
            catch (Exception ex)
            {
                // Any failure is logged and shown, and the caller gets an empty string, which the
                // USB-key branch of btnOk_Click then rejects through its length check of at least
                // 8 characters.
                Log.Error(ex);
                MessageEx.ShowErrorMsg("从USBKey获取纳税人识别号失败。\r\n" + ex.Message);
                return string.Empty;
            }
        }
        #endregion
        #region ImpAuth
        /// <summary>
        /// 导入授权信息
        /// </summary>
        private void ImpAuth(string strNSRSBH)
        {
            // The company code comes from the first two characters only: "23…" gives 23, "22…"
            // gives 22 and anything else gives 0. Substring(0, 2) needs at least two characters;
            // the network and USB branches have already required eight.
            int QYDM = 0;
            //qydm, nsrsbhd前2为大于22表示是总公司，小于22表示是分公司
            if (strNSRSBH.Substring(0, 2) == "22")
            {
                QYDM = 22;
            }
            else if (strNSRSBH.Substring(0, 2) == "23")
            {
                QYDM = 23;
            }
            else
            {
                QYDM = 0;
            }
            /*--A  修改纳税人基本信息增加企业代码*/
            Sys_Comp modelSC = (Sys_Comp)BLLInstance.CreateSys_Comp().GetModel(strNSRSBH);
            // The company must already be stored, so ImpAuth has to run after the import;
            // otherwise it throws and nothing is written.
            if (modelSC == null)
            {
                throw new Exception("请先导入该纳税人基本信息！");
            }
            /*--B  修改纳税人基本信息增加企业代码*/
            modelSC.QYDM = QYDM;
            BLLInstance.CreateSys_Comp().Update(modelSC);
            /*--C  修改纳税人基本信息增加企业代码*/
            if (PublicInfo.Sys_Comp != null)
            {
                // The cached current company is read again by its own NSRSBH so that it carries
                // the new QYDM instead of the stale copy.
                PublicInfo.Sys_Comp = (Sys_Comp)BLLInstance.CreateSys_Comp().GetModel(PublicInfo.Sys_Comp.NSRSBH);
            }
            /*--D  修改纳税人基本信息增加企业代码*/
            //导入授权信息
            Sys_Auth modelSA = new Sys_Auth
            {
                NSRSBH = strNSRSBH,
                XTDM = "01",
                XTMC = "网上申报",
                SQ_CJ = Convert.ToInt32(1),
                SQ_JZRQ = new DateTime(DateTime.Now.Year + 3, 12, 31),
                SQ_JQXH = string.Empty
            };
            //删除所有授权信息：现在只支持授权单个直接服务的企业
            BLLInstance.CreateSys_Auth().Delete(modelSA.NSRSBH);
            // The authorisation expires on 31 December three years after the current year, e.g. a
            // run in year Y gives an expiry of 31 December of Y+3. Delete keyed by this NSRSBH
            // runs before Add.
            BLLInstance.CreateSys_Auth().Add(modelSA);
        }
        #endregion

        #region Events
        /// <summary>
        /// 加载
        /// </summary>
        private void frmTAInitNC_Load(object sender, EventArgs e)
        {
            this.Text = "导入公司信息(内测)";
            lblCompPath.Text = string.Empty;
            txtNSRSBH.Text = string.Empty;
            lblNSRSBH.Text = string.Empty;
            // Passing null sender and args just reuses the handler's logic; it reads only the
            // radio states, so the group boxes follow the designer's default choice of network
            // mode.
            chkShoudongWangluoUsbKey_CheckedChanged(null, null);
        }

        /// <summary>
        /// 显示后。。。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmTAInitNC_Shown(object sender, EventArgs e)
        {
            // Focus is set here rather than in Load, because a control on a form that is not yet
            // visible cannot take focus.
            txtNSRSBH.Focus();
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            //先删除所有企业信息：现在只支持导入授权单个直接服务的企业
            List<Sys_Comp> lst = BLLInstance.CreateSys_Comp().GetModelList(string.Empty);
            // Every company is deleted only after the mode's inputs, verification and download
            // have passed, just before the import.

            if (chkShoudong.Checked)
            {//手动方式
                //导入验证公司信息文件
                bool isSucc = false;
                // A blank path leaves the existing companies untouched and the dialog open.
                if (lblCompPath.Text.Trim() == string.Empty)
                {
                    MessageEx.ShowWarnMsg("请选公司信息文件。");
                }
                else
                {
                    DeleteComps(lst);
                    if (new ImpCompFromFile().ImpCompInfo(lblCompPath.Text.Trim()))
                    {
                        isSucc = true;
                    }
                    else
                    {
                        MessageEx.ShowErrorMsg("导入公司信息失败！\r\n公司信息文件路径：" + lblCompPath.Text.Trim());
                        return;
                    }

                    if (isSucc)
                    {//导入授权信息
                        // The list is read again after the import, and ImpAuth runs only when
                        // exactly one company is stored; with zero or several, a warning is shown,
                        // yet the success message and OK result still follow.
                        lst = BLLInstance.CreateSys_Comp().GetModelList(string.Empty);
                        if (lst != null && lst.Count == 1)
                        {
                            ImpAuth(lst[0].NSRSBH);
                        }
                        else
                        {
                            MessageEx.ShowWarnMsg("请先导入企业信息。");
                        }
                        MessageEx.ShowOkMsg("导入公司信息成功。");
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            else if (chkWangluo.Checked)
            {//网络方式获取验证公司信息文件
                bool isSucc = false;
                // The download target is built from the trimmed number, e.g. "12345678" gives
                // StartupPath\TaxAgent\12345678-eTaxComp.xml, and the same path is then handed to
                // the file import.
                string openFile = Path.Combine(Application.StartupPath, @"TaxAgent\" + txtNSRSBH.Text.Trim() + "-eTaxComp.xml");
                string nsrsbh = txtNSRSBH.Text.Trim();
                try
                {
                    // Numbers shorter than 8 characters after trimming are rejected before any
                    // network access.
                    if ((string.IsNullOrEmpty(txtNSRSBH.Text.Trim())) || txtNSRSBH.Text.Trim().Length < 8)
                    {
                        MessageEx.ShowInfoMsg("请输入纳税人识别号！");
                        return;
                    }
                    //访问eTax网络，验证该用户是否使用eTax
                    bool boo = SafeVerify.Verify(nsrsbh);
                    // A failed verification returns without a message from this handler and leaves
                    // all stored companies in place.
                    if (!boo)
                        return;
                    if (new GetCompFromNet().GetCompInfo(nsrsbh, openFile))
                    {
                        isSucc = true;
                    }
                    else
                    {
                        MessageEx.ShowErrorMsg("从网络获取公司信息失败！\r\n纳税人识别号：" + txtNSRSBH.Text.Trim());
                        return;
                    }

                    DeleteComps(lst);
                    if (new ImpCompFromFile().ImpCompInfo(openFile))
                    {
                        isSucc = true;
                    }
                    else
                    {
                        MessageEx.ShowErrorMsg("导入公司信息失败！\r\n纳税人识别号：" + nsrsbh);
                        return;
                    }
                }
                catch (Exception exc)
                {
                    // This catch covers verification, download, deletion and import, so an
                    // exception from any of them is shown with the taxpayer number, logged, and
                    // keeps the dialog open.
                    MessageEx.ShowErrorMsg(string.Format("从网络获取公司信息失败！\r\n纳税人识别号：{0}\r\n错误信息：{1}", txtNSRSBH.Text.Trim(), exc.Message));
                    Log.Error(exc);
                    return;
                }

                if (isSucc)
                {//导入授权信息
                    ImpAuth(txtNSRSBH.Text.Trim());
                    MessageEx.ShowOkMsg("导入公司信息成功。");
                    DialogResult = DialogResult.OK;
                }
            }
            else if (chkUsbKey.Checked)
            {
                //从USBKey获取纳税人识别号。
                bool isSucc = false;
                string openFile = Path.Combine(Application.StartupPath, @"TaxAgent\" + lblNSRSBH.Text.Trim() + "-eTaxComp.xml");
                // The chained assignment puts the key's number both in the read-only box and in
                // the local used for download and import.
                string nsrsbh = lblNSRSBH.Text = GetUsbKeyNsrsbh().Trim();
                try
                {
                    if ((string.IsNullOrEmpty(lblNSRSBH.Text.Trim())) || lblNSRSBH.Text.Trim().Length < 8)
                    {
                        MessageEx.ShowInfoMsg("请输入纳税人识别号！");
                        return;
                    }
                    // CAVerify receives the form's own control collection.
                    bool boo = OD_SB_Veryfy.CAVerify(Controls);
                    if (!boo)
                        return;
                    if (new GetCompFromNet().GetCompInfo(nsrsbh, openFile))
                    {
                        isSucc = true;
                    }
                    else
                    {
                        MessageEx.ShowErrorMsg("从网络获取公司信息失败！\r\n纳税人识别号：" + lblNSRSBH.Text.Trim());
                        return;
                    }

                    DeleteComps(lst);
                    if (new ImpCompFromFile().ImpCompInfo(openFile))
                    {
                        isSucc = true;
                    }
                    else
                    {
                        MessageEx.ShowErrorMsg("导入公司信息失败！\r\n纳税人识别号：" + nsrsbh);
                    }
                }
                catch (Exception exc)
                {
                    MessageEx.ShowErrorMsg(string.Format("从网络获取公司信息失败！\r\n纳税人识别号：{0}\r\n错误信息：{1}", lblNSRSBH.Text.Trim(), exc.Message));
                    Log.Error(exc);
                    return;
                }

                if (isSucc)
                {//导入授权信息
                    ImpAuth(lblNSRSBH.Text.Trim());
                    MessageEx.ShowOkMsg("导入公司信息成功。");
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it and returns Cancel to the
            // caller.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 删除所有企业信息
        /// </summary>
        private void DeleteComps(List<Sys_Comp> lst)
        {
            // A null or empty list deletes nothing; otherwise each company is deleted by its
            // NSRSBH, one call per entry.
            if (lst != null && lst.Count > 0)
            {
                foreach (Sys_Comp model in lst)
                {
                    BLLInstance.CreateSys_Comp().Delete(model.NSRSBH);
                }
            }
        }

        /// <summary>
        /// Both network and manual radios share this handler, so it runs for the radio being
        /// unchecked as well as the one being checked; because it only copies the current states it
        /// gives the same result either time.
        /// </summary>
        private void chkShoudongWangluoUsbKey_CheckedChanged(object sender, EventArgs e)
        {
            gpShoudong.Enabled = chkShoudong.Checked;
            gpWangluo.Enabled = chkWangluo.Checked;
            gbUsbkey.Enabled = chkUsbKey.Checked;
            // Only the manual and network modes move focus; USB-key mode has no editable field to
            // focus.
            if (chkShoudong.Checked)
            {
                btnSelCompFile.Focus();
            }
            else if (chkWangluo.Checked)
            {
                txtNSRSBH.Focus();
            }
        }

        private void chkUsbKey_CheckedChanged(object sender, EventArgs e)
        {
            // The shared handler runs first so the USB group box is enabled before its number box
            // is filled from the key.
            chkShoudongWangluoUsbKey_CheckedChanged(null, null);
            if (chkUsbKey.Checked)
                lblNSRSBH.Text = GetUsbKeyNsrsbh();
        }

        private void btnSelCompFile_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.Title = "选择公司信息文件";
            this.openFileDialog1.FilterIndex = 0;
            // The stored path changes only when the user confirms; cancelling keeps any earlier
            // choice in lblCompPath.
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                lblCompPath.Text = this.openFileDialog1.FileName;
            }
        }

        #endregion
    }
}
