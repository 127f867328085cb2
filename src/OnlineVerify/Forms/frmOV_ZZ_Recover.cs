/*
 * Lists the packages that GetPackageName returns for an empty first argument and the current user
 * and company, and restores one on request. LoadPackage rebuilds the list on Load, on Refresh and
 * after a restore, adding for each name a totals row from GetTotalList and the pack time from
 * OV_FileManager. A restore calls RecoverPackage, then deletes the package's OV_FileManager
 * record, reloads the list and writes an operation log entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineVerify.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineVerify.Forms
{
    using BLLFactory = Pelbevio.eTax.OnlineVerify.BLLFactory.BLLInstance;

    /// <summary>
    /// 增值税专用发票数据恢复：列出已上传、尚未接收认证结果的数据包，恢复选中的数据包，
    /// 包中的发票回到未上传状态，可以重新上传
    /// </summary>
    public class frmOV_ZZ_Recover : Form
    {
        #region 字段
        private ListView livRecover;
        private ColumnHeader cohXuhao;
        private ColumnHeader cohDatName;
        private ColumnHeader cohTime;
        private ColumnHeader cohFpCount;
        private ColumnHeader cohJE;
        private ColumnHeader cohSE;
        private ToolStrip toolStrip1;
        private ToolStripButton tspRecover;
        private ToolStripButton tspRefresh;
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private IContainer components = null;
        #endregion

        #region 构造函数
        public frmOV_ZZ_Recover()
        {
            // Errors from InitializeComponent are shown but not rethrown, so construction always
            // finishes.
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg(ex.Message);
            };
        }
        #endregion

        #region 方法
        /// <summary>
        /// 加载已上传、尚未接收认证结果的数据包
        /// </summary>
        public void LoadPackage()
        {
            try
            {
                // Row numbers restart at 1 on every reload, since each is the current item count
                // plus one.
                livRecover.Items.Clear();
                List<string> lst = new List<string>();
                // 尚无认证结果(JG为空)的包；GetPackageName只在本地库的BLL中，不在IOV_TaxDataZZ中
                new Pelbevio.eTax.OnlineVerify.BLL.OV_TaxDataZZ().GetPackageName(string.Empty, ref lst, PublicInfo.Sys_User.UName, PublicInfo.Sys_Comp.NSRSBH);
                foreach (string strName in lst)
                {
                    // Only the first totals row is used; an empty result throws, ending the load
                    // at that package with earlier rows kept.
                    IList<SumOV_TaxDataZZ> sum = BLLFactory.CreateOV_TaxDataZZ().GetTotalList(strName);
                    OV_FileManager fileinfo = BLLFactory.CreateOV_FileManager().GetModel(strName);
                    ListViewItem item = new ListViewItem((livRecover.Items.Count + 1).ToString());
                    item.SubItems.Add(strName);
                    // A package without an OV_FileManager record still gets a row, with an empty
                    // time.
                    item.SubItems.Add(fileinfo == null ? string.Empty : fileinfo.OperatetTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    item.SubItems.Add(sum[0].SCount);
                    // Two decimals, so 1500 shows as 1500.00.
                    item.SubItems.Add(sum[0].SJE.ToString("f2"));
                    item.SubItems.Add(sum[0].SSE.ToString("f2"));
                    livRecover.Items.Add(item);
                }
            }
            catch (Exception err)
            {
                Log.Error("增值税数据恢复窗体加载数据包异常!", err);
                MessageEx.ShowErrorMsg("加载数据包失败!");
            }
        }

        /// <summary>
        /// 恢复选中的数据包
        /// </summary>
        private void tspRecover_Click(object sender, EventArgs e)
        {
            try
            {
                if (livRecover.SelectedItems.Count == 0)
                {
                    MessageEx.ShowInfoMsg("请选择要恢复的数据包!");
                    return;
                }
                // MultiSelect is off, so at most one row is selected; column 1 holds the package
                // name.
                string strTitle = livRecover.SelectedItems[0].SubItems[1].Text;
                if (MessageEx.ShowAskMsg(string.Format("恢复数据包{0}后，包中的发票可以重新上传，确定恢复吗？", strTitle)) != DialogResult.OK)
                {
                    return;
                }
                // If RecoverPackage throws, Delete is not reached; if Delete throws, the restore
                // has already happened and the list is not reloaded.
                BLLFactory.CreateOV_TaxDataZZ().RecoverPackage(strTitle);
                BLLFactory.CreateOV_FileManager().Delete(strTitle);
                LoadPackage();
                MessageEx.ShowInfoMsg("数据恢复成功!");
                #region 记录日志
                Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                pi.AddOprLog("用户使用了增值税数据恢复界面恢复功能");
                #endregion
            }
            catch (Exception ex)
            {
                Log.Error("增值税数据恢复窗体中恢复事件异常!", ex);
                MessageEx.ShowErrorMsg("数据恢复失败!");
            }
        }
        #endregion

        #region 事件
        private void frmOV_ZZ_Recover_Load(object sender, EventArgs e)
        {
            LoadPackage();
        }

        private void tspRefresh_Click(object sender, EventArgs e)
        {
            LoadPackage();
        }
        #endregion

        #region 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.livRecover = new System.Windows.Forms.ListView();
            this.cohXuhao = new System.Windows.Forms.ColumnHeader();
            this.cohDatName = new System.Windows.Forms.ColumnHeader();
            this.cohTime = new System.Windows.Forms.ColumnHeader();
            this.cohFpCount = new System.Windows.Forms.ColumnHeader();
            this.cohJE = new System.Windows.Forms.ColumnHeader();
            this.cohSE = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tspRecover = new System.Windows.Forms.ToolStripButton();
            this.tspRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // livRecover
            // 
            this.livRecover.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.livRecover.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cohXuhao,
            this.cohDatName,
            this.cohTime,
            this.cohFpCount,
            this.cohJE,
            this.cohSE});
            this.livRecover.FullRowSelect = true;
            this.livRecover.GridLines = true;
            this.livRecover.HideSelection = false;
            this.livRecover.Location = new System.Drawing.Point(0, 30);
            this.livRecover.MultiSelect = false;
            this.livRecover.Name = "livRecover";
            this.livRecover.Size = new System.Drawing.Size(858, 438);
            this.livRecover.TabIndex = 3;
            this.livRecover.UseCompatibleStateImageBehavior = false;
            this.livRecover.View = System.Windows.Forms.View.Details;
            // 
            // cohXuhao
            // 
            this.cohXuhao.Text = "序号";
            // 
            // cohDatName
            // 
            this.cohDatName.Text = "DAT文件名";
            this.cohDatName.Width = 280;
            // 
            // cohTime
            // 
            this.cohTime.Text = "打包时间";
            this.cohTime.Width = 140;
            // 
            // cohFpCount
            // 
            this.cohFpCount.Text = "发票数";
            this.cohFpCount.Width = 80;
            // 
            // cohJE
            // 
            this.cohJE.Text = "金额";
            this.cohJE.Width = 100;
            // 
            // cohSE
            // 
            this.cohSE.Text = "税额";
            this.cohSE.Width = 100;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspRecover,
            this.tspRefresh});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(858, 27);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tspRecover
            // 
            this.tspRecover.Name = "tspRecover";
            this.tspRecover.Size = new System.Drawing.Size(113, 24);
            this.tspRecover.Text = "恢复数据包  ";
            this.tspRecover.Click += new System.EventHandler(this.tspRecover_Click);
            // 
            // tspRefresh
            // 
            this.tspRefresh.Name = "tspRefresh";
            this.tspRefresh.Size = new System.Drawing.Size(65, 24);
            this.tspRefresh.Text = "刷新  ";
            this.tspRefresh.Click += new System.EventHandler(this.tspRefresh_Click);
            // 
            // frmOV_ZZ_Recover
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = false;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(858, 480);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.livRecover);
            this.Name = "frmOV_ZZ_Recover";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据恢复";
            this.Load += new System.EventHandler(this.frmOV_ZZ_Recover_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
