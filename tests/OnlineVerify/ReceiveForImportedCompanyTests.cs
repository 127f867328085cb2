/*
 * Checks recover and receive for a company stored with QYDM 23, driving the module through
 * ModuleShell as AuthenticationTests does. The constructor repeats that class's setup: the
 * ApplicationBase separator, the saved eTaxDB.db, the key file from TaxBureau.xml and the default
 * company. Dispose restores the database and deletes the working folders, which here include
 * hljPlateForm. The single test opens 数据恢复 before uploading two invoices as one package, opens it
 * again, then receives the results, and asserts on the recover list and the rows left in the
 * database.
 */
using System;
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
    /// 网上认证 for the company as 企业管理 imports it (QYDM 23 for a taxpayer of 23…): 数据恢复, opened before the
    /// upload, lists the sent package when it is shown again, and 接收认证结果 reads the results that WD_DataToXML
    /// unpacks for the Web receive (BSFS 1) from OnlineVerify\tmpfiles.
    /// </summary>
    [Collection("TaxBureau")]
    public class ReceiveForImportedCompanyTests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();
        private readonly string ovSaved = Path.GetTempFileName();
        private readonly string ovDb = Path.Combine(Application.StartupPath, "OnlineVerify", "DB", "eTaxDB.db");

        public ReceiveForImportedCompanyTests()
        {
            // as AuthenticationTests: OnlineVerify\Encrypt is found under an ApplicationBase ending in a separator
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(AppDomain.CurrentDomain);
            // The separator is appended only when it is missing, so a later construction leaves
            // the base unchanged.
            if (!setup.ApplicationBase.EndsWith(Path.DirectorySeparatorChar.ToString())) setup.ApplicationBase += Path.DirectorySeparatorChar;
            File.Copy(ovDb, ovSaved, true);
            XmlDocument data = new XmlDocument();
            data.Load(Path.Combine(Application.StartupPath, "TaxBureau", "TaxBureau.xml"));
            string key = Path.Combine(Application.StartupPath, "OnlineVerify", "key", "key" + TaxBureauServer.Nsrsbh + ".dat");
            Directory.CreateDirectory(Path.GetDirectoryName(key));
            File.WriteAllText(key, data.SelectSingleNode("//Taxpayer[@NSRSBH='" + TaxBureauServer.Nsrsbh + "']/OnlineVerify/@Key").Value);
            // QYDM 23 is the one setting that sets this company apart from the one
            // AuthenticationTests adds.
            CommonBLL.CreateSys_Comp().Add(new PubMod.Sys_Comp { NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", CIsDefault = 1, QYDM = 23 });
        }

        public void Dispose()
        {
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            db.Dispose();
            File.Copy(ovSaved, ovDb, true);
            File.Delete(ovSaved);
            // hljPlateForm is removed here in place of the collect folder that AuthenticationTests
            // deletes.
            foreach (string dir in new[] { "key", "tmpfiles", "upload", "hljPlateForm" })
            {
                string path = Path.Combine(Application.StartupPath, "OnlineVerify", dir);
                if (Directory.Exists(path)) Directory.Delete(path, true);
            }
        }

        [Fact]
        public void RecoverListsTheSentPackageAndReceiveStoresItsResults()
        {
            // Adds two invoices, each with JE 1000 and SE 130, and with empty FN, so a single
            // upload sends both.
            foreach (string hm in new[] { "10003801", "10003802" })
            {
                OVBLL.CreateOV_TaxDataZZ().Add(new OVModel.OV_TaxDataZZ
                {
                    SY = OVBLL.CreateOV_Parameter().GetIndexCode(), DM = "2300171130", HM = hm, GF = TaxBureauServer.Nsrsbh, XF = "912301000000000099",
                    KPRQ = DateTime.Today, JE = 1000, SE = 130, MW = string.Concat(Enumerable.Repeat("<0123456789+-*/>01234", 4)), BB = "01",
                    HZFW = "N", MYTX = "01", JQBH = "", CZY = "Admin", NSR = TaxBureauServer.Nsrsbh, FN = "", JG = "", LRRQ = DateTime.Now
                });
            }
            string[] recoverable = null;
            ModuleShell.Run(new UiRun(), shell =>
            {
                Control tree = shell.ClickToolbar("网上认证");
                // Opening 数据恢复 before anything is uploaded is the step under test: the view, shown
                // again after the upload, still has to list the package.
                shell.ClickNode(tree, "OV_ZZ_RecoverCmd");
                ModuleShell.Call(ModuleShell.Hosted<frmOV_ZZ_Export>(shell.ClickNode(tree, "OV_ZZ_ExportCmd")), "tspUpload_Click");
                frmOV_ZZ_Recover recover = ModuleShell.Hosted<frmOV_ZZ_Recover>(shell.ClickNode(tree, "OV_ZZ_RecoverCmd"));
                // Collects column 1 of each recover row, which is expected to hold only the one
                // package's FN.
                recoverable = ModuleShell.Field<ListView>(recover, "livRecover").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                frmOV_ZZ_Receive receive = ModuleShell.Hosted<frmOV_ZZ_Receive>(shell.ClickNode(tree, "OV_ZZ_ReceiveCmd"));
                // The first row is taken, the package this test just uploaded.
                ModuleShell.Field<ListView>(receive, "livReceive").Items[0].Selected = true;
                ModuleShell.Call(receive, "toolStripButton1_Click");
                // the results window the receive opens fills its list from a worker thread
                frmOV_ZZ_Search results = Application.OpenForms.OfType<frmOV_ZZ_Search>().Single();
                // Waits up to 10 seconds, pumping messages every 20 ms, for the worker to list
                // both invoices.
                for (DateTime until = DateTime.Now.AddSeconds(10); results.livSearch.Items.Count < 2 && DateTime.Now < until; Thread.Sleep(20)) Application.DoEvents();
                results.Dispose();
            });
            // This is read after the shell closes, so FN is the value the upload stored.
            OVModel.OV_TaxDataZZ first = OVBLL.CreateOV_TaxDataZZ().GetModelList(string.Empty).Single(m => m.HM == "10003801");
            Assert.Equal(new[] { first.FN }, recoverable);
            // Every row in that package, two here, has to carry JG 00 after the receive.
            Assert.Equal(new[] { "00", "00" }, OVBLL.CreateOV_TaxDataZZ().GetModelList(string.Empty).Where(m => m.FN == first.FN).Select(m => m.JG).ToArray());
            Assert.Equal("3", OVBLL.CreateOV_FileManager().GetModel(first.FN).FileStatus);
        }
    }
}
