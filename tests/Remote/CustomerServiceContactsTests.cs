using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.Remote
{
    /// <summary>
    /// The customer-service contacts (frmQT_SvrInfo, 国税申报's 需求申请) post to the directory's own host; with the
    /// program's proxy setting (JProxy) pointed at the stand-in, the form takes the current company's office code from
    /// KfInfoOpr (which caches the contacts under TaxAgent\KfInfo) and lists the stand-in's directory as it loads.
    /// </summary>
    [Collection("TaxBureau")]
    public class CustomerServiceContactsTests
    {
        private readonly TaxBureauServer server;

        public CustomerServiceContactsTests(TaxBureauServer server)
        {
            this.server = server;
        }

        [Fact]
        public void ContactsListTheDirectoryThroughTheProxy()
        {
            string cache = Path.Combine(Application.StartupPath, "TaxAgent", "KfInfo", "12301000000-KfInfo.xml");
            PubMod.PublicInfo.Sys_Comp = new PubMod.Sys_Comp { NSRSBH = TaxBureauServer.Nsrsbh, ZGSWJG = "12301000000" };
            JProxy.Proxy = new WebProxy("127.0.0.1", server.Port);
            UiRun ui = new UiRun();
            string office = null;
            List<QT_SvrInfo> rows = null;
            try
            {
                ui.Run(() =>
                {
                    using (frmQT_SvrInfo form = new frmQT_SvrInfo())
                    {
                        form.Show();
                        Application.DoEvents();
                        office = ModuleShell.Field<ToolStripTextBox>(form, "txtSwjgdm").Text;
                        rows = (List<QT_SvrInfo>)ModuleShell.Field<DataGridView>(form, "dataGridView1").DataSource;
                    }
                });
                Assert.True(File.Exists(cache));
            }
            finally
            {
                JProxy.Proxy = null;
                PubMod.PublicInfo.Sys_Comp = null;
                File.Delete(cache);
            }
            Assert.Equal("12301000000", office);
            Assert.Equal("客服中心", rows.Single().KfmxName);
            Assert.Equal("0451-00000001", rows.Single().KfmxPhone);
            Assert.Empty(ui.Messages);
        }
    }
}
