/*
 * Drives the 实名认证 confirm form and the 办理进度查询 view together in one shell run against a
 * TaxBureauServer, then checks three things: the confirm sheet, the receipt it leads to, and the
 * progress list. The progress view is opened first. The confirm form is then built, shown, read
 * and submitted through its private click handler, and the progress view is queried last. The
 * receipt is caught by the UiRun hook, which reads it and closes it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Pelbevio.eTax.Tests.Remote;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.TaxManagement
{
    /// <summary>
    /// 实名认证's 确认表 (frmSX_SMRZ_MX) shows the person and files the 采集, its receipt shows the person, and 信息查询 →
    /// 办理进度查询 (frmSX_JDCX) lists the accepted 实名办税采集 under its name and 受理 state.
    /// </summary>
    public class ProgressQueryTests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();
        private readonly TaxBureauServer bureau = new TaxBureauServer();

        public ProgressQueryTests()
        {
            // Seeds the database copy with the company the shell runs as, marked default through
            // CIsDefault = 1; its NSRSBH is the number the server exposes as
            // TaxBureauServer.Nsrsbh.
            Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Add(new PubMod.Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", ZGSWJG = "12301000000", FxDjxh = "10112301000000000001",
                G3_djxh = "10112301000000000001", G3_gdslxDm = 1, G3_zgswjDm = "12301000000", FxNsrztDm = "03", kqccsztdjbz = "N", CIsDefault = 1
            });
        }

        public void Dispose()
        {
            // PublicInfo's user and company are static and outlive this test instance, so they are
            // cleared before the server and the database copy are disposed.
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            bureau.Dispose();
            db.Dispose();
        }

        [Fact]
        public void RealNameCollectionIsConfirmedFiledAndListedInProgress()
        {
            string[] listed = null;
            string confirmed = null, received = null;
            UiRun ui = new UiRun();
            // The hook acts only on the receipt: it reads cell [2,1] and closes the form through
            // BeginInvoke, so the close runs from the message loop after the hook returns.
            ui.OnOtherForm = f =>
            {
                if (!(f is frmSX_Public_HZ)) return;
                received = ModuleShell.Field<FarPoint.Win.Spread.FpSpread>(f, "fpSpread1").ActiveSheet.Cells[2, 1].Text;
                f.BeginInvoke(new Action(f.Close));
            };
            ModuleShell.Run(ui, shell =>
            {
                Control v = shell.ClickNode(shell.ClickToolbar("信息查询"), "TM_ProgressQueryCmd");
                frmSX_SMRZ_MX confirm = new frmSX_SMRZ_MX();
                confirm.model_mx = new Pelbevio.eTax.TaxManagement.Model.SMRZ_CJXX { XM = "张三", SFLXMC = "法定代表人", ZJLX = "201", ZJHM = "230102198001010011", LXDH = "13800000000" };
                confirm.Show();
                Application.DoEvents();
                confirmed = ModuleShell.Field<FarPoint.Win.Spread.FpSpread>(confirm, "fpSpread1").ActiveSheet.Cells[2, 1].Text;
                // bt_submit_Click is private, so it is found with NonPublic | Instance and invoked
                // with the form as sender; the receipt it leads to is handled by the hook above.
                typeof(frmSX_SMRZ_MX).GetMethod("bt_submit_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(confirm, new object[] { confirm, EventArgs.Empty });
                frmSX_JDCX form = ModuleShell.Hosted<frmSX_JDCX>(v);
                typeof(frmSX_JDCX).GetMethod("toolStripButton1_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
                // Each row becomes "sxxl/blxx", so the assertion checks a matter and its state on
                // the same row.
                listed = ModuleShell.Field<DataGridView>(form, "dgvBXX").Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["sxxl"].Value + "/" + r.Cells["blxx"].Value).ToArray();
            });
            Assert.Equal("张三", confirmed);
            Assert.Equal("张三", received);
            Assert.Contains("实名办税采集/等待预审", listed);
        }
    }
}
