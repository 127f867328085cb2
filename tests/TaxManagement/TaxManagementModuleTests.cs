/*
 * Starts the shell, clicks the 涉税办理 toolbar button and one tree node, then checks which views were
 * shown and what the hosted frmCX_WKWSZ contains. Everything is captured inside the run and
 * asserted after it ends.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxManagement.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.TaxManagement
{
    /// <summary>
    /// The TaxManagement module as the shell runs it: the 涉税办理 toolbar button opens TMBootTree2View in
    /// LeftWorkspace, and a tree node's command opens its view in the default workspace hosting the TaxManagement form.
    /// </summary>
    public class TaxManagementModuleTests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();

        public void Dispose()
        {
            // Cleared so the company and user the shell loaded do not carry into later tests.
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            db.Dispose();
        }

        [Fact]
        public void ToolbarButtonOpensTheTreeAndATreeNodeOpensItsViewWithTheForm()
        {
            object treeShown = null;
            object viewShown = null;
            frmCX_WKWSZ hosted = null;
            string sheetName = null;
            int columns = 0;
            ModuleShell.Run(new UiRun(), shell =>
            {
                Control tree = shell.ClickToolbar("涉税办理");
                treeShown = tree;
                Control view = shell.ClickNode(tree, "TM_ZMKJ_WSZMKJ_BGSCmd");
                viewShown = view;
                hosted = ModuleShell.Hosted<frmCX_WKWSZ>(view);
                // When Hosted gives null the spread is not read, and Assert.NotNull below fails
                // instead.
                if (hosted != null)
                {
                    // ModuleShell.All walks the form's controls; First throws if the form holds no
                    // FpSpread.
                    FpSpread spread = ModuleShell.All(hosted).OfType<FpSpread>().First();
                    sheetName = spread.ActiveSheet.SheetName;
                    columns = spread.ActiveSheet.ColumnCount;
                }
            });
            Assert.Equal("TMBootTree2View", treeShown.GetType().Name);
            Assert.Equal("ZMKJ_WSZMKJ_BGSView", viewShown.GetType().Name);
            Assert.NotNull(hosted);
            Assert.True(hosted.Visible);
            Assert.Equal("完税证明开具明细", sheetName);
            Assert.Equal(8, columns);
        }
    }
}
