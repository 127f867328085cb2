using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.TaxAgent.Forms;
using Pelbevio.eTax.TaxAgent.Model;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.TaxAgent
{
    /// <summary>
    /// The TaxAgent module as the shell runs it: 税务代理 opens TABootTreeView; 代理机构信息 opens TA_DL_InfoView
    /// hosting frmTA_DL_Info, which loads the agency licence from the database: with none stored it shows the
    /// unlicensed row, and only import is offered (to Admin).
    /// </summary>
    public class TaxAgentModuleTests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();

        public void Dispose()
        {
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            db.Dispose();
        }

        [Fact]
        public void AgencyInformationViewLoadsTheLicenceStateFromTheDatabase()
        {
            string viewName = null;
            List<TA_NameValuePair> rows = null;
            bool add = false, update = true, delete = true;
            ModuleShell.Run(new UiRun(), shell =>
            {
                Control view = shell.ClickNode(shell.ClickToolbar("税务代理"), "TA_DL_InfoCmd");
                viewName = view.GetType().Name;
                frmTA_DL_Info form = ModuleShell.Hosted<frmTA_DL_Info>(view);
                rows = (List<TA_NameValuePair>)ModuleShell.Field<DataGridView>(form, "dgvJCXX").DataSource;
                add = ModuleShell.Field<ToolStripButton>(form, "tsbAdd").Enabled;
                update = ModuleShell.Field<ToolStripButton>(form, "tsbUpdate").Enabled;
                delete = ModuleShell.Field<ToolStripButton>(form, "tsbDelete").Enabled;
            });
            Assert.Equal("TA_DL_InfoView", viewName);
            Assert.Single(rows);
            Assert.Equal("代理机构ID", rows[0].Name);
            Assert.Equal("未授权，请导入授权信息", rows[0].Value);
            Assert.True(add);
            Assert.False(update);
            Assert.False(delete);
        }
    }
}
