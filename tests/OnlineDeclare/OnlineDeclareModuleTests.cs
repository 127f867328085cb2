using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclareModule;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.ODModule
{
    /// <summary>
    /// The OnlineDeclare module (053) as the shell runs it: the 国税申报 toolbar button opens ODBootTree2View in
    /// LeftWorkspace for the current company, and a tree node's command opens its view hosting the 050 form.
    /// </summary>
    public class OnlineDeclareModuleTests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();

        public void Dispose()
        {
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            db.Dispose();
        }

        [Fact]
        public void ToolbarButtonOpensTheTreeAndATreeNodeOpensItsView()
        {
            BLLInstance.CreateSys_Comp().Add(new PubMod.Sys_Comp { NSRSBH = "91230100000000004X", NSRMC = "国税申报测试企业", ZGSWJG = "12301000000", FxDjxh = "10112301000000000004", CIsDefault = 1 });
            Control tree = null;
            Control view = null;
            frmOD_CXCKLXSD hosted = null;
            UiRun ui = new UiRun();
            // The first opening of the tree for a company starts the base-data extraction dialog; it is closed here.
            ui.OnOtherForm = f => { if (f is frmODFxExtract) f.BeginInvoke(new Action(f.Close)); };
            ModuleShell.Run(ui, shell =>
            {
                tree = shell.ClickToolbar("国税申报");
                // The tree's entries are ButtonEx buttons whose Tag is the command their click runs.
                ButtonEx button = ModuleShell.All(tree).OfType<ButtonEx>().First(b => "OD_CXCKLXSDCmd".Equals(b.Tag));
                typeof(ODBootTree2View).GetMethod("BTN_COM_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(tree, new object[] { button, EventArgs.Empty });
                Application.DoEvents();
                view = (Control)shell.Workspace("RightWorkspace");
                hosted = ModuleShell.Hosted<frmOD_CXCKLXSD>(view);
            });
            Assert.IsType<ODBootTree2View>(tree);
            Assert.IsType<OD_CXCKLXSDView>(view);
            Assert.NotNull(hosted);
        }
    }
}
