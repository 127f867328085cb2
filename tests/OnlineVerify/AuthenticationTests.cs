/*
 * Runs the 网上认证 module end to end through ModuleShell: each test seeds invoices in OnlineVerify's
 * SQLite database, opens views from the module's tree, fires their button handlers by reflection,
 * and then asserts on the lists shown, on ui.Messages and on the rows left in the database. The
 * constructor saves a copy of eTaxDB.db, writes the taxpayer's key file from TaxBureau.xml and
 * adds the default company. Dispose clears the static PublicInfo sign-in, puts the saved database
 * back and deletes the working folders, so the next test starts from the saved database. In each
 * test the upload step comes first, because receive, recover and collect act on the package that
 * upload made.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.OnlineVerify.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.Remote;
using Xunit;
using CommonBLL = Pelbevio.eTax.Common.BLLFactory.BLLInstance;
using OVBLL = Pelbevio.eTax.OnlineVerify.BLLFactory.BLLInstance;
using OVModel = Pelbevio.eTax.OnlineVerify.Model;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.OnlineVerify
{
    /// <summary>
    /// 网上认证 against the stand-in authentication server, through the tree's views: 上传导出 seals and posts the invoices
    /// not yet sent (with the taxpayer's key file), 接收认证结果 receives their results, 数据恢复 restores a sent package,
    /// 运输发票 认证 uploads and receives a transport invoice, 汇总局端数据 collects the bureau's summary.
    /// </summary>
    [Collection("TaxBureau")]
    public class AuthenticationTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the temporary file already exists
        /// when File.Copy overwrites it with the database.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();
        private readonly string ovSaved = Path.GetTempFileName();
        /// <summary>
        /// This is OnlineVerify's own database under the program folder, and the tests write to it
        /// directly, which is why it is saved and then restored.
        /// </summary>
        private readonly string ovDb = Path.Combine(Application.StartupPath, "OnlineVerify", "DB", "eTaxDB.db");
        /// <summary>
        /// The key file name is built from the taxpayer number, so it matches the Nsrsbh that the
        /// company and the invoices below use.
        /// </summary>
        private readonly string key = Path.Combine(Application.StartupPath, "OnlineVerify", "key", "key" + TaxBureauServer.Nsrsbh + ".dat");
        private readonly UiRun ui = new UiRun();

        public AuthenticationTests()
        {
            // GlobalVariants finds OnlineVerify\Encrypt under AppDomain.BaseDirectory, which ends in a separator for the
            // program but not in the test runner's domain
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(AppDomain.CurrentDomain);
            // The separator is appended only when it is missing, so a base that is already correct
            // stays unchanged each time another test constructs this class.
            if (!setup.ApplicationBase.EndsWith(Path.DirectorySeparatorChar.ToString())) setup.ApplicationBase += Path.DirectorySeparatorChar;
            // The database is saved before any test writes to it, so Dispose can copy the starting
            // database back.
            File.Copy(ovDb, ovSaved, true);
            XmlDocument data = new XmlDocument();
            data.Load(Path.Combine(Application.StartupPath, "TaxBureau", "TaxBureau.xml"));
            Directory.CreateDirectory(Path.GetDirectoryName(key));
            // The XPath picks the OnlineVerify Key attribute of the Taxpayer whose NSRSBH is this
            // taxpayer; if TaxBureau.xml has no such node, SelectSingleNode returns null and the
            // constructor throws before the test runs.
            File.WriteAllText(key, data.SelectSingleNode("//Taxpayer[@NSRSBH='" + TaxBureauServer.Nsrsbh + "']/OnlineVerify/@Key").Value);
            // This is the default company (CIsDefault 1), whose number matches the key file and
            // the GF and NSR set on each seeded invoice.
            CommonBLL.CreateSys_Comp().Add(new PubMod.Sys_Comp { NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", CIsDefault = 1 });
        }

        public void Dispose()
        {
            // PublicInfo keeps the signed-in user and company in static members shared across
            // tests, and clearing them stops the next test from starting signed in.
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            // Pooled SQLite connections are closed first, so no open handle stops the database
            // file from being overwritten below.
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            db.Dispose();
            File.Copy(ovSaved, ovDb, true);
            File.Delete(ovSaved);
            // The working folders under OnlineVerify are deleted with their contents, including
            // the key folder the constructor made, so no files carry over to the next test.
            foreach (string dir in new[] { "key", "tmpfiles", "upload", "collect" })
            {
                string path = Path.Combine(Application.StartupPath, "OnlineVerify", dir);
                if (Directory.Exists(path)) Directory.Delete(path, true);
            }
        }

        /// <summary>
        /// Adds one OV_TaxDataZZ row with FN and JG empty, the state the upload starts from. SE is
        /// JE × 0.13, so 1000 gives 130 and 2000 gives 260. MW is the 21-character text repeated 4
        /// times, which makes 84 characters.
        /// </summary>
        private static void AddInvoice(string hm, decimal je)
        {
            OVBLL.CreateOV_TaxDataZZ().Add(new OVModel.OV_TaxDataZZ
            {
                SY = OVBLL.CreateOV_Parameter().GetIndexCode(), DM = "2300171130", HM = hm, GF = TaxBureauServer.Nsrsbh, XF = "912301000000000099",
                KPRQ = DateTime.Today, JE = je, SE = je * 0.13m, MW = string.Concat(Enumerable.Repeat("<0123456789+-*/>01234", 4)), BB = "01",
                HZFW = "N", MYTX = "01", JQBH = "", CZY = "Admin", NSR = TaxBureauServer.Nsrsbh, FN = "", JG = "", LRRQ = DateTime.Now
            });
        }

        /// <summary>
        /// Reads the whole table with an empty filter and keeps the row whose HM is hm. Single
        /// throws when there is no such row or more than one. Each call rereads the database, so it
        /// sees what the last UI step stored.
        /// </summary>
        private static OVModel.OV_TaxDataZZ Invoice(string hm)
        {
            return OVBLL.CreateOV_TaxDataZZ().GetModelList(string.Empty).Single(m => m.HM == hm);
        }

        [Fact]
        public void UploadedInvoicesAreAuthenticatedByReceive()
        {
            AddInvoice("10000001", 1000);
            AddInvoice("10000002", 2000);
            // These are filled inside the shell body and asserted after Run returns, once the
            // shell is closed.
            string[] shown = null, received = null;
            ModuleShell.Run(ui, shell =>
            {
                Control tree = shell.ClickToolbar("网上认证");
                // Upload runs first, so both invoices carry the FN that the receive list and the
                // later asserts look up.
                ModuleShell.Call(ModuleShell.Hosted<frmOV_ZZ_Export>(shell.ClickNode(tree, "OV_ZZ_ExportCmd")), "tspUpload_Click");
                frmOV_ZZ_Receive receive = ModuleShell.Hosted<frmOV_ZZ_Receive>(shell.ClickNode(tree, "OV_ZZ_ReceiveCmd"));
                ListView list = ModuleShell.Field<ListView>(receive, "livReceive");
                // Selects the package row whose column 4 shows the FN that upload gave invoice
                // 10000001; Single throws if the list shows it zero times or more than once.
                list.Items.Cast<ListViewItem>().Single(i => i.SubItems[4].Text == Invoice("10000001").FN).Selected = true;
                ModuleShell.Call(receive, "toolStripButton1_Click");
                // the results window the receive opens fills its list from a worker thread
                frmOV_ZZ_Search results = Application.OpenForms.OfType<frmOV_ZZ_Search>().Single();
                // rows is the number of invoices in that package, 2 here, and it is the count the
                // results list has to reach.
                int rows = OVBLL.CreateOV_TaxDataZZ().GetModelList(string.Empty).Count(m => m.FN == Invoice("10000001").FN);
                // Pumps messages every 20 ms until the worker has listed at least rows items or 10
                // seconds pass; on time-out the loop just ends and the asserts below report the
                // short list.
                for (DateTime until = DateTime.Now.AddSeconds(10); results.livSearch.Items.Count < rows && DateTime.Now < until; Thread.Sleep(20)) Application.DoEvents();
                // Keeps only rows whose column 4 starts with 1000000, which matches both 10000001
                // and 10000002, and pairs column 2 with column 9 for each.
                shown = results.livSearch.Items.Cast<ListViewItem>().Where(i => i.SubItems[4].Text.StartsWith("1000000")).Select(i => i.SubItems[2].Text + " " + i.SubItems[9].Text).ToArray();
                // Disposing the window leaves Application.OpenForms without a second
                // frmOV_ZZ_Search for any later Single() lookup.
                results.Dispose();
                // 查询已接收包 (查询时间段 ticked): the package with its 金额 and 税额
                ModuleShell.Field<CheckBox>(receive, "chkDate").Checked = true;
                ModuleShell.Call(receive, "tspQuery_Click");
                // Reads columns 5 and 6 of the package row, which sum both invoices: 1000 + 2000
                // gives 3000.00 and 130 + 260 gives 390.00.
                received = list.Items.Cast<ListViewItem>().Where(i => i.SubItems[4].Text == Invoice("10000001").FN).Select(i => i.SubItems[5].Text + " " + i.SubItems[6].Text).ToArray();
            });
            Assert.Contains(ui.Messages, m => m.Contains("上传成功"));
            Assert.Equal(new[] { "Admin 自动通过", "Admin 自动通过" }, shown);
            Assert.Equal(new[] { "3000.00 390.00" }, received);
            Assert.Equal("00", Invoice("10000001").JG);
            Assert.Equal("00", Invoice("10000002").JG);
            // The FileManager entry is looked up by the FN that both invoices share.
            Assert.Equal("3", OVBLL.CreateOV_FileManager().GetModel(Invoice("10000001").FN).FileStatus);
        }

        [Fact]
        public void RecoverPutsASentPackageBack()
        {
            AddInvoice("10000011", 500);
            string[] listed = null;
            ModuleShell.Run(ui, shell =>
            {
                Control tree = shell.ClickToolbar("网上认证");
                frmOV_ZZ_Export export = ModuleShell.Hosted<frmOV_ZZ_Export>(shell.ClickNode(tree, "OV_ZZ_ExportCmd"));
                ModuleShell.Call(export, "tspUpload_Click");
                frmOV_ZZ_Recover recover = ModuleShell.Hosted<frmOV_ZZ_Recover>(shell.ClickNode(tree, "OV_ZZ_RecoverCmd"));
                // Column 1 of the recover list holds the package FN; the row for the package just
                // uploaded is selected.
                ModuleShell.Field<ListView>(recover, "livRecover").Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == Invoice("10000011").FN).Selected = true;
                ModuleShell.Call(recover, "tspRecover_Click");
                // Refresh reloads the export list, so it shows the invoice that recovery handed
                // back.
                ModuleShell.Call(export, "tspRefresh_Click");
                listed = ModuleShell.Field<ListView>(export, "livExport").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray();
            });
            Assert.Contains(ui.Messages, m => m.Contains("数据恢复成功"));
            // Recovery sets FN back to empty, the same value AddInvoice seeds.
            Assert.Equal("", Invoice("10000011").FN);
            Assert.Contains("10000011", listed);
        }

        [Fact]
        public void TransportInvoiceIsUploadedAndReceivedAsMatching()
        {
            // Seeds a transport invoice in OV_TaxDataYS with JG 13; unlike in OV_TaxDataZZ, its
            // KPRQ is a yyyy-MM-dd string.
            OVBLL.CreateOV_TaxDataYS().Add(new OVModel.OV_TaxDataYS
            {
                SY = OVBLL.CreateOV_Parameter().GetIndexCode(), DM = "123001700001", HM = "20000001", KPRQ = DateTime.Today.ToString("yyyy-MM-dd"),
                JE = 1000, SE = 30, MW = new string('1', 144), SHRNSR = TaxBureauServer.Nsrsbh, FHRNSR = "912301000000000088",
                CURNSR = "912301000000000077", MCode = "661000000001", SWJGDM = "12301000000", DKDWDM = "123010000000001", FpKind = "02",
                Accept = TaxBureauServer.Nsrsbh, CJFS = "1", JG = "13", FN = "", CZY = "Admin", NSR = TaxBureauServer.Nsrsbh, LRRQ = DateTime.Now
            });
            string stored = null;
            ModuleShell.Run(ui, shell =>
            {
                frmOV_YS_Verify verify = ModuleShell.Hosted<frmOV_YS_Verify>(shell.ClickNode(shell.ClickToolbar("网上认证"), "OV_YS_VerifyCmd"));
                ModuleShell.Call(verify, "tspUpload_Click");
                // This is read between upload and receive, so stored is the JG that upload alone
                // leaves (asserted below as 14).
                stored = OVBLL.CreateOV_TaxDataYS().GetModelList("HM = '20000001'").Single().JG;
                ModuleShell.Call(verify, "tspReceive_Click");
                // The receive step opens a frmOV_YS_Search window, and it is disposed before the
                // shell closes.
                Application.OpenForms.OfType<frmOV_YS_Search>().Single().Dispose();
            });
            Assert.Equal("14", stored);
            OVModel.OV_TaxDataYS invoice = OVBLL.CreateOV_TaxDataYS().GetModelList("HM = '20000001'").Single();
            Assert.Equal("1", invoice.JG);
            Assert.Equal("认证相符", invoice.RZSM);
        }

        [Fact]
        public void CollectListsWhatTheBureauAuthenticated()
        {
            AddInvoice("10000021", 800);
            List<string> results = null;
            ModuleShell.Run(ui, shell =>
            {
                Control tree = shell.ClickToolbar("网上认证");
                ModuleShell.Call(ModuleShell.Hosted<frmOV_ZZ_Export>(shell.ClickNode(tree, "OV_ZZ_ExportCmd")), "tspUpload_Click");
                frmOV_ZZ_NetSearch search = ModuleShell.Hosted<frmOV_ZZ_NetSearch>(shell.ClickNode(tree, "OV_ZZ_NetSearchCmd"));
                // toolStripButton4 runs before toolStripButton1; the asserts below expect 汇总成功,
                // and no 查询异常, among the messages from both.
                ModuleShell.Call(search, "toolStripButton4_Click");
                ModuleShell.Call(search, "toolStripButton1_Click");
                results = ModuleShell.Field<DataGridView>(search, "dGVS").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)).ToList();
            });
            Assert.Contains(ui.Messages, m => m.Contains("汇总成功"));
            Assert.DoesNotContain(ui.Messages, m => m.Contains("查询异常"));
            // Single fails unless the collection left exactly one OV_TaxDataNet row for 10000021.
            OVModel.OV_TaxDataNet net = OVBLL.CreateOV_TaxDataNet().GetModelList("HM = '10000021'").Single();
            Assert.Equal("自动通过", net.RZJG);
            Assert.Equal(TaxBureauServer.Nsrsbh, net.VUser);
            Assert.Contains("自动通过", results);
        }
    }
}
