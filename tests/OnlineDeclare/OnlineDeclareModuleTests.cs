using System;
using System.Collections.Generic;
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
    /// The OnlineDeclare module as the shell runs it: the 国税申报 toolbar button opens ODBootTree2View in
    /// LeftWorkspace for the current company, and a tree node's command opens its view hosting the OnlineDeclare form.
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
            BLLInstance.CreateSys_Comp().Add(new PubMod.Sys_Comp { NSRSBH = "91230100000000004X", NSRMC = "国税申报测试企业", ZGSWJG = "12301000000", FxDjxh = "10112301000000000004", CIsDefault = 1, NSRLB = 1 });
            Control tree = null;
            List<string> filingList = null;
            Control view = null;
            frmOD_CXCKLXSD hosted = null;
            UiRun ui = new UiRun();
            // The first opening of the tree for a company starts the base-data extraction dialog; it is closed here.
            ui.OnOtherForm = f => { if (f is frmODFxExtract) f.BeginInvoke(new Action(f.Close)); };
            ModuleShell.Run(ui, shell =>
            {
                tree = shell.ClickToolbar("国税申报");
                // Group 1, the filing list: a click on its header shows a button for each return due (a general VAT
                // payer files the VAT return).
                Label header = ModuleShell.All(tree).OfType<Label>().First(l => "1".Equals(l.Tag));
                typeof(ODBootTree2View).GetMethod("lblGp_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { header, EventArgs.Empty });
                filingList = header.Parent.Controls.OfType<ButtonEx>().Select(b => ((Pelbevio.eTax.OnlineDeclare.Model.FxSbqcxx)b.Tag).YzpzzlDm).ToList();
                // The tree's entries are ButtonEx buttons whose Tag is the command their click runs.
                ButtonEx button = ModuleShell.All(tree).OfType<ButtonEx>().First(b => "OD_CXCKLXSDCmd".Equals(b.Tag));
                typeof(ODBootTree2View).GetMethod("BTN_COM_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(tree, new object[] { button, EventArgs.Empty });
                Application.DoEvents();
                view = (Control)shell.Workspace("RightWorkspace");
                hosted = ModuleShell.Hosted<frmOD_CXCKLXSD>(view);
            });
            Assert.IsType<ODBootTree2View>(tree);
            Assert.Contains("BDA0610606", filingList);
            Assert.IsType<OD_CXCKLXSDView>(view);
            Assert.NotNull(hosted);
        }
    }
}
