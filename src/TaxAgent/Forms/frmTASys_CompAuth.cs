/*
 * Lists stored taxpayer companies in the left grid and, for the selected company, its
 * authorization records in the right grid, with toolbar actions to add, delete, re-download and
 * edit a company. LoadComp rebinds the company grid and dgvComp_SelectionChanged rebinds the
 * authorization grid from it. Each action that changes companies reloads the grid afterwards; add
 * and delete also call the selection handler directly so the right grid follows the new selection.
 * The form reads shared state from PublicInfo: the current user, version type, current company and
 * region code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.TaxAgent.ClassLib;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.IO;
using Pelbevio.eTax.Common.Security;


namespace Pelbevio.eTax.TaxAgent.Forms
{
    public partial class frmTASys_CompAuth : Form
    {
        public frmTASys_CompAuth()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 添加导入了企业（导入即设为当前企业）：宿主视图据此关闭其他界面，使其按新的当前企业重新打开
        /// </summary>
        public event EventHandler CompImported;

        /// <summary>
        /// Loads all companies sorted by NSRSBH. User "Admin" and the 专业代理机构 version see the full
        /// list. The 纳税人 version sees only rows matching the current company's NSRSBH, or an empty
        /// grid when no current company is set. Under any other version type the grid keeps its
        /// previous binding.
        /// </summary>
        private void LoadComp()
        {
            List<Sys_Comp> listComp = BLLInstance.CreateSys_Comp().GetModelList(string.Empty);
            //按照纳税人识别号排序
            listComp = listComp.OrderBy(o => o.NSRSBH).ToList();
            if (PublicInfo.Sys_User.UName == "Admin")
            {
                dgvComp.DataSource = listComp;
            }
            else
            {
                if (PublicInfo.VersionType == EnumVersionType.专业代理机构)
                {
                    dgvComp.DataSource = listComp;
                }
                else if (PublicInfo.VersionType == EnumVersionType.纳税人)
                {
                    if (PublicInfo.Sys_Comp != null)
                    {
                        List<Sys_Comp> list = listComp.FindAll(o => o.NSRSBH == PublicInfo.Sys_Comp.NSRSBH);
                        dgvComp.DataSource = list;
                    }
                    else
                    {
                        dgvComp.DataSource = null;
                    }
                }
            }
        }

        /// <summary>
        /// Downloads the company's data into an XML file, then imports it. For NSRSBH "123" the
        /// file is StartupPath\TaxAgent\123-eTaxComp.xml. Returns true only when the import
        /// succeeds.
        /// </summary>
        private bool UpdateComp(string strNSRSBH)
        {
            if (PublicInfo.RegionCode == 22)
            {
                MessageEx.ShowInfoMsg("吉林省用户不需要更新企业信息！");
            }
            string filePath = Path.Combine(Application.StartupPath, @"TaxAgent\" + strNSRSBH + @"-eTaxComp.xml");
            try
            {
                // When verification fails, this method returns false without showing a message of
                // its own.
                if (!SafeVerify.Verify(strNSRSBH))
                    return false;
                if (!new GetCompFromNet().GetCompInfo(strNSRSBH, filePath))
                {
                    MessageEx.ShowErrorMsg("从网络获取基本信息失败！\r\n纳税人识别号：" + strNSRSBH);
                    return false;
                }
                if (new ImpCompFromFile().ImpCompInfo(filePath))
                {
                    MessageEx.ShowOkMsg("更新企业信息成功！\r\n纳税人识别号：" + strNSRSBH);
                    // Re-reads the cached current company so the rest of the program sees the
                    // imported values.
                    if (PublicInfo.Sys_Comp != null && PublicInfo.Sys_Comp.NSRSBH == strNSRSBH)
                    {
                        PublicInfo.Sys_Comp = BLLInstance.CreateSys_Comp().GetModel(PublicInfo.Sys_Comp.NSRSBH);
                    }
                    return true;
                }
                else
                {
                    MessageEx.ShowErrorMsg("更新企业信息失败！\r\n纳税人识别号：" + strNSRSBH);
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg(string.Format("更新企业信息失败！\r\n纳税人识别号：{0}\r\n错误信息：{1}", strNSRSBH, ex.Message));
                Log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Turning off AutoGenerateColumns before the first binding keeps the grids to the designer
        /// columns, which map by DataPropertyName.
        /// </summary>
        private void frmTASys_CompAuth_Load(object sender, EventArgs e)
        {
            dgvComp.AutoGenerateColumns = false;
            dgvAuth.AutoGenerateColumns = false;
            LoadComp();
            // Region 22 hides the download button.
            if (PublicInfo.RegionCode == 22)
            {
                tsbCompDownload.Visible = false;
            }
            tsbModify.Enabled = true;
        }

        /// <summary>
        /// The grid is loaded again once the form is shown, after Load has already bound it once.
        /// </summary>
        private void frmTASys_CompAuth_Shown(object sender, EventArgs e)
        {
            LoadComp();
        }

        /// <summary>
        /// Adding is done in the frmTAInitCommon dialog. Only an OK result reloads the grid and
        /// notifies the host through CompImported.
        /// </summary>
        private void tsbAdd_Click(object sender, EventArgs e)
        {
            frmTAInitCommon frm = new frmTAInitCommon();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                LoadComp();
                // The handler ignores its arguments, so calling it with nulls refreshes the
                // authorization grid for whatever row is now selected.
                dgvComp_SelectionChanged(null, null);
                if (CompImported != null)
                {
                    CompImported(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Deletes both the company and its authorization records by NSRSBH, then writes an
        /// operation log entry.
        /// </summary>
        private void tsbDetete_Click(object sender, EventArgs e)
        {
            if (dgvComp.SelectedRows.Count == 0)
            {
                MessageEx.ShowInfoMsg("请选授权信息！");
                return;
            }
            Sys_Comp sysComp = dgvComp.SelectedRows[0].DataBoundItem as Sys_Comp;
            if (MessageEx.ShowAskMsg(string.Format("确定要删除当前纳税人的授权信息吗？\r\n{0}\r\n{1}", sysComp.NSRSBH, sysComp.NSRMC)) == DialogResult.OK)
            {
                BLLInstance.CreateSys_Comp().Delete(sysComp.NSRSBH);
                BLLInstance.CreateSys_Auth().Delete(sysComp.NSRSBH);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog(string.Format("删除授权“{0}”", sysComp.NSRSBH));
                LoadComp();
                dgvComp_SelectionChanged(null, null);
            }
        }

        private void dgvComp_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvComp.SelectedRows.Count > 0)
            {
                Sys_Comp comp = dgvComp.SelectedRows[0].DataBoundItem as Sys_Comp;
                gbAuth.Text = "授权信息：" + comp.NSRMC;
                // Single quotes are doubled inside the filter text. For example, O'K becomes
                // NSRSBH = 'O''K'.
                List<Sys_Auth> listAuth = BLLInstance.CreateSys_Auth().GetModelList(" NSRSBH = '" + (comp.NSRSBH ?? string.Empty).Replace("'", "''") + "'");
                dgvAuth.DataSource = listAuth;
            }
            else
            {
                gbAuth.Text = "授权信息";
                // An empty list, rather than null, clears the authorization grid while keeping its
                // columns.
                dgvAuth.DataSource = new List<Sys_Auth>();
            }
        }

        /// <summary>
        /// Reloads the company grid only when UpdateComp reports success.
        /// </summary>
        private void tsbCompDownload_Click(object sender, EventArgs e)
        {
            if (dgvComp.SelectedRows.Count > 0)
            {
                Sys_Comp comp = dgvComp.SelectedRows[0].DataBoundItem as Sys_Comp;
                if (UpdateComp(comp.NSRSBH))
                {
                    LoadComp();
                }
            }
            else
            {
                MessageEx.ShowErrorMsg("请选择纳税人识别号。");
            }
        }

        /// <summary>
        /// With no row selected, this does nothing.
        /// </summary>
        private void tsbModify_Click(object sender, EventArgs e)
        {
            if (dgvComp.SelectedRows.Count > 0)
            {
                Sys_Comp comp = dgvComp.SelectedRows[0].DataBoundItem as Sys_Comp;
                frmTASys_CompEdit frm = new frmTASys_CompEdit();
                frm.Sys_Comp = comp;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    LoadComp();
                }
            }
        }

        /// <summary>
        /// After every binding, each SQ_JQXH cell is replaced with the text that
        /// OV_ScanerType.GetTypeText returns for that row's value.
        /// </summary>
        private void dgvAuth_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvAuth.Rows.Count; i++)
            {
                Sys_Auth auth = dgvAuth.Rows[i].DataBoundItem as Sys_Auth;
                dgvAuth.Rows[i].Cells[this.colSQ_JQXH.Name].Value = OV_ScanerType.GetTypeText(auth.SQ_JQXH);
            }
        }
    }
}
