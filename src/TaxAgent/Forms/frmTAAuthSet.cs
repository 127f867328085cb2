/*
 * Shows the authorization records stored for the current taxpayer; it only reads them. On load,
 * the grid is limited to its designer columns. LoadAuth then picks the owner identifier, queries
 * the matching Sys_Auth rows and binds them. Selecting a row fills the status label from that
 * row's auth info text and its VerifyAuth value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.BLLFactory;

namespace Pelbevio.eTax.TaxAgent.Forms
{
    /// <summary>
    /// 授权设置：显示当前纳税人的授权信息（Sys_Auth）。授权只经企业授权导入，本窗体不写授权。
    /// </summary>
    public partial class frmTAAuthSet : Form
    {
        public frmTAAuthSet()
        {
            InitializeComponent();
        }

        #region 方法

        private void LoadAuth()
        {
            // The same owner VerifyAuth uses: MID in the Hall edition, otherwise the current company.
            string strNSRSBH = null;
            if (PublicInfo.VersionType == EnumVersionType.Hall)
            {
                strNSRSBH = PublicInfo.MID;
            }
            else if (PublicInfo.Sys_Comp != null)
            {
                strNSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                gbAuth.Text = "授权信息：" + PublicInfo.Sys_Comp.NSRMC;
            }
            // This branch runs in the Hall edition when MID is null, or when no company is loaded.
            // An empty list is bound so the grid clears, and the failure text is shown.
            if (strNSRSBH == null)
            {
                dgvAuth.DataSource = new List<Sys_Auth>();
                lblAuthInfo.Text = "验证失败，未导入企业信息。";
                return;
            }
            // Single quotes are doubled so the identifier stays one quoted literal in the filter.
            // When rows are found, the label is left for SelectionChanged to fill.
            List<Sys_Auth> listAuth = BLLInstance.CreateSys_Auth().GetModelList(" NSRSBH = '" + strNSRSBH.Replace("'", "''") + "'");
            dgvAuth.DataSource = listAuth;
            if (listAuth.Count == 0)
            {
                lblAuthInfo.Text = "本模块没有授权，请联系服务商，开具授权。";
            }
        }

        #endregion

        #region 事件

        private void frmTAAuthSet_Load(object sender, EventArgs e)
        {
            // This must run before LoadAuth sets DataSource, or the grid would add its own column
            // for each Sys_Auth property.
            dgvAuth.AutoGenerateColumns = false;
            LoadAuth();
        }

        private void dgvAuth_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvAuth.SelectedRows.Count > 0)
            {
                Sys_Auth auth = dgvAuth.SelectedRows[0].DataBoundItem as Sys_Auth;
                Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                lblAuthInfo.Text = auth.XTMC + "：" + pi.GetAuthInfoText(auth.XTDM) + "\r\n" + pi.VerifyAuth(auth.XTDM).Value;
            }
        }

        #endregion
    }
}
