using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxManagement.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Pelbevio.eTax.Tests.Remote;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.TaxManagement
{
    /// <summary>
    /// The 涉税办理 / 信息查询 views that host the forms of issue 29, driven from the shell against the stand-in bureau:
    /// 信息查询 is opened first (its tree sets the matter parameters the 涉税办理 forms send), then the 涉税办理 node.
    /// </summary>
    public class TaxManagementViewsTests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();
        private readonly TaxBureauServer bureau = new TaxBureauServer();

        public TaxManagementViewsTests()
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

        /// <summary>Calls the instance method of that name, declared by the target's class or one it derives from.</summary>
        private static object Call(object target, string name, params object[] args)
        {
            for (Type t = target.GetType(); ; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(target, args);
            }
        }

        private static void Type(FpSpread spread, int row, int column, string text)
        {
            spread.ActiveSheet.SetActiveCell(row, column);
            Assert.True(spread.StartCellEditing(null, true));
            spread.EditingControl.Text = text;
            spread.StopCellEditing();
        }

        /// <summary>Opens 信息查询 (the matter parameters), then the 涉税办理 node; returns the view shown.</summary>
        private static Control OpenMatter(ModuleShell shell, string command)
        {
            shell.ClickToolbar("信息查询");
            return shell.ClickNode(shell.ClickToolbar("涉税办理"), command);
        }

        [Fact]
        public void ExtensionReportPicksACertificateRefusesAnEmptyEndDateAndFilesTheExtension()
        {
            UiRun ui = new UiRun();
            ui.OnOtherForm = f =>
            {
                if (f is CrossRegionDelayInitForm)
                {
                    ComboBox certificates = ModuleShell.All(f).OfType<ComboBox>().First(c => c.Name == "comboBox1");
                    certificates.SelectedIndex = 0;
                    f.BeginInvoke(new Action(() => Call(f, "tsbJC_Click", f, EventArgs.Empty)));
                }
                else if (f is DetailUploadForm)
                {
                    f.BeginInvoke(new Action(() => Call(f, "btnSubmit_Click", f, EventArgs.Empty)));
                }
            };
            string view = null, certificate = null, goods = null;
            ModuleShell.Run(ui, shell =>
            {
                Control v = OpenMatter(shell, "TM_TaxCrossregionaldelay");
                view = v.GetType().Name;
                ExtensionReportForm form = ModuleShell.Hosted<ExtensionReportForm>(v);
                FpSpread spread = ModuleShell.Field<FpSpread>(form, "fpSpread1");
                certificate = spread.ActiveSheet.Cells[3, 1].Text;
                goods = spread.ActiveSheet.Cells[7, 0].Text;
                Call(form, "tsbSave_Click", form, EventArgs.Empty);
                Type(spread, 7, 5, "2027-07-31");
                Call(form, "tsbSave_Click", form, EventArgs.Empty);
            });
            Assert.Equal("SX_KQYYQBGView", view);
            Assert.Equal("黑国税跨报〔2026〕1号", certificate);
            Assert.Equal("钢结构安装", goods);
            Assert.Contains(ui.Messages, m => m.Contains("最新有效期限止不能为空"));
            Assert.Contains(ui.Messages, m => m.Contains("跨区域涉税事项延期报告已提交"));
        }
    }
}
