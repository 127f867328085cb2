/*
 * Runs the TaxService module inside ModuleShell on the UI thread against a database copy. Each
 * test clicks the module's toolbar button, then a tree node by its command name, and checks which
 * view comes up and which form it hosts. Dispose clears the user and company in PublicInfo before
 * dropping the copy, because the second test sets the company.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxServiceModule;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.TaxService
{
    /// <summary>
    /// The TaxService module as the shell runs it: its toolbar button ("地税申报") opens TSBootTree2View in the
    /// LeftWorkspace, and a tree node's command opens its view in the default workspace with its TaxService form inside.
    /// </summary>
    public class TaxServiceModuleTests : IDisposable
    {
        /// <summary>
        /// A fresh copy for each test instance, disposed last in Dispose.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();

        public void Dispose()
        {
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            db.Dispose();
        }

        [Fact]
        public void ToolbarButtonOpensTreeAndTreeNodeOpensViewHostingItsForm()
        {
            Control tree = null;
            Control view = null;
            frmTS_QD_YSB form = null;
            ModuleShell.Run(new UiRun(), shell =>
            {
                tree = shell.ClickToolbar("地税申报");
                // The node is looked up in the tree control that the toolbar click returned.
                view = shell.ClickNode(tree, "TS_QD_YSBCmd");
                form = ModuleShell.Hosted<frmTS_QD_YSB>(view);
            });
            Assert.IsType<TSBootTree2View>(tree);
            Assert.IsType<TS_QD_YSBView>(view);
            Assert.NotNull(form);
        }

        [Fact]
        public void MonthlyIncomeTaxANodeOpensItsFormForTheMonth()
        {
            string period = null;
            // The company the monthly form opens under. Dispose clears it.
            PubMod.PublicInfo.Sys_Comp = new PubMod.Sys_Comp { NSRSBH = "912301000000000001", G3_djxh = "10112301000000000001" };
            ModuleShell.Run(new UiRun(), shell =>
            {
                Control view = shell.ClickNode(shell.ClickToolbar("地税申报"), "TS_SDS_YB_ACmd");
                // Reads the hosted form's private pubSQ, the period it opened for, so it can be
                // compared with TS_SB_Date.MonthString.
                period = ModuleShell.Field<string>(ModuleShell.Hosted<frmTS_SD_A_YJ>(view), "pubSQ");
            });
            Assert.Equal(Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.MonthString, period);
        }
    }
}
