/*
 * Shows the single agency authorization record as a two-column name/value grid and lets the user
 * import, update or delete it. The Shown handler calls LoadDL_Info, which queries the business
 * layer, builds the rows, keeps the first record in the grid's Tag and decides which toolbar
 * buttons are enabled. Import and update open an authorization dialog and reload on OK, while
 * delete calls TA_Init and reloads. The button states set in Load are overwritten by that first
 * load, because Shown runs after Load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.TaxAgent.Model;
using Pelbevio.eTax.TaxAgent.ClassLib;
using Pelbevio.eTax.TaxAgent.IBLL;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxAgent.Forms {
    /// <summary>
    /// 系统参数-代理机构信息
    /// </summary>
    public partial class frmTA_DL_Info : Form {
        public frmTA_DL_Info() {
            InitializeComponent();
        }
        /// <summary>
        /// 加载要列表显示代理机构信息
        /// </summary>
        private void LoadDL_Info() {
            // Only the first record returned is displayed; any further records are ignored.
            List<TA_DL_Info> dlList = TaxAgent.BLLFactory.BLLInstance.CreateTA_DL_Info().GetModelList("");
            List<TA_NameValuePair> viewList = new List<TA_NameValuePair>();
            if (dlList == null || dlList.Count == 0) {
                tsbAdd.Enabled = true;
                tsbUpdate.Enabled = false;
                tsbDelete.Enabled = false;
                // With no record, a single placeholder row is shown and only import can be
                // enabled.
                viewList.Add(new TA_NameValuePair() { Name = "代理机构ID", Value = "未授权，请导入授权信息" });
            } else {
                tsbAdd.Enabled = false;
                tsbUpdate.Enabled = true;
                tsbDelete.Enabled = true;
                TA_DL_Info dlInfo = dlList[0];
                // The Tag keeps the displayed record so tsbUpdate_Click can pass its ID to the
                // edit dialog.
                dgvJCXX.Tag = dlInfo;

                viewList.Add(new TA_NameValuePair() { Name = "代理机构ID", Value = dlInfo.ID });
                // The region label depends on whether QYDM equals 23, while the type label and the
                // name row's caption depend on whether QYDM equals 0. For example, QYDM 23 shows
                // 黑龙江, 个人 and 姓名.
                viewList.Add(new TA_NameValuePair() { Name = "所属区域", Value = dlInfo.QYDM == 23 ? "黑龙江" : "吉林" });
                viewList.Add(new TA_NameValuePair() { Name = "机构类型", Value = dlInfo.QYDM == 0 ? "公司" : "个人" });
                viewList.Add(new TA_NameValuePair() { Name = dlInfo.QYDM == 0 ? "公司名称" : "姓名", Value = dlInfo.ZJMC });
                viewList.Add(new TA_NameValuePair() { Name = "代证件号码", Value = dlInfo.ZJHM });
                viewList.Add(new TA_NameValuePair() { Name = "被代理公司数量", Value = dlInfo.GSSL.ToString() });
                viewList.Add(new TA_NameValuePair() { Name = "电话号码", Value = dlInfo.TelNo });
                viewList.Add(new TA_NameValuePair() { Name = "地址", Value = dlInfo.Address });
            }
            // This check runs after the data-based settings, so non-Admin users never get import
            // or update enabled. Delete is left as the data set it.
            if (Common.Model.PublicInfo.Sys_User.UName != "Admin") {
                tsbAdd.Enabled = false;
                tsbUpdate.Enabled = false;
            }
            dgvJCXX.DataSource = viewList;
        }

        private void frmTA_DL_Info_Load(object sender, EventArgs e) {
            this.Text = "代理机构信息";
            if (Common.Model.PublicInfo.Sys_User.UName == "Admin") {
                tsbAdd.Enabled = true;
                tsbUpdate.Enabled = true;
            } else {
                tsbAdd.Enabled = false;
                tsbUpdate.Enabled = false;
            }
        }
        private void frmTA_DL_Info_Shown(object sender, EventArgs e) {
            LoadDL_Info();
        }

        #region 导入
        private void tsbAdd_Click(object sender, EventArgs e) {
            // The business layer is queried again instead of relying on button state, so import is
            // refused whenever a record already exists.
            List<TA_DL_Info> dlList = TaxAgent.BLLFactory.BLLInstance.CreateTA_DL_Info().GetModelList("");
            List<TA_NameValuePair> viewList = new List<TA_NameValuePair>();
            if (dlList != null && dlList.Count > 0) {
                MessageEx.ShowWarnMsg("已经存在代理版授权信息，请先删除。\r\n同一套软件只能同时存在一套代理版授权。");
                return;
            }
            frmTAAuthAgent auth = new frmTAAuthAgent(Common.Model.EnumEditState.AddNew);
            if (auth.ShowDialog() == DialogResult.OK) {
                LoadDL_Info();
            }
        }
        #endregion
        #region 修改
        private void tsbUpdate_Click(object sender, EventArgs e) {
            // Tag is null until a record has been loaded, so the click does nothing before then.
            if (dgvJCXX.Tag == null) return;
            TA_DL_Info dlInfo = dgvJCXX.Tag as TA_DL_Info;
            frmTAAuthAgent auth = new frmTAAuthAgent(Common.Model.EnumEditState.Edit);
            auth.SQHM = dlInfo.ID;
            if (auth.ShowDialog() == DialogResult.OK) {
                LoadDL_Info();
            }
        }
        #endregion

        #region 删除
        private void tsbDelete_Click(object sender, EventArgs e) {
            try {
                if (MessageEx.ShowAskMsg("您确定要删除吗？\r\n本操作将企业信息、授权信息、用户企业管理信息、代理信息一起删除。") == DialogResult.OK) {
                    // TA_Init runs only after the user confirms, and any exception it throws is
                    // shown by the catch below.
                    TaxAgent.BLLFactory.BLLInstance.CreateTA_DL_Info().TA_Init();
                    LoadDL_Info();
                } else {
                    return;
                }
            } catch (Exception ex) {
                MessageEx.ShowErrorMsg("删除代理信息出错。\r\n" + ex.Message);
            }
        }
        #endregion
    }
}
