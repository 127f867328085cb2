using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Pelbevio.eTax.Tests.Remote;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.TaxManagement
{
    /// <summary>
    /// 信息查询 → 办理进度查询 (frmSX_JDCX) lists a matter the stand-in bureau accepted (here 实名办税采集, filed as
    /// frmSX_SMRZ_MX files it) under its name and 受理 state.
    /// </summary>
    public class ProgressQueryTests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();
        private readonly TaxBureauServer bureau = new TaxBureauServer();

        public ProgressQueryTests()
        {
            Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Add(new PubMod.Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", ZGSWJG = "12301000000", FxDjxh = "10112301000000000001",
                G3_djxh = "10112301000000000001", G3_gdslxDm = 1, G3_zgswjDm = "12301000000", FxNsrztDm = "03", kqccsztdjbz = "N", CIsDefault = 1
            });
        }

        public void Dispose()
        {
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            bureau.Dispose();
            db.Dispose();
        }

        [Fact]
        public void ProgressQueryListsAnAcceptedRealNameFiling()
        {
            string[] listed = null;
            ModuleShell.Run(new UiRun(), shell =>
            {
                Control v = shell.ClickNode(shell.ClickToolbar("信息查询"), "TM_ProgressQueryCmd");
                SxParm.GetTranSeq("0099");
                Assert.True(new SxSoapClient().Submit_Request("SJJZ.RZ.SMCJ.Commom", string.Empty).Flag);
                frmSX_JDCX form = ModuleShell.Hosted<frmSX_JDCX>(v);
                typeof(frmSX_JDCX).GetMethod("toolStripButton1_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
                listed = ModuleShell.Field<DataGridView>(form, "dgvBXX").Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["sxxl"].Value + "/" + r.Cells["blxx"].Value).ToArray();
            });
            Assert.Contains("实名办税采集/等待预审", listed);
        }
    }
}
