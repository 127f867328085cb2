/*
 * Fetches the company file for the test bureau's taxpayer into a temporary file, imports it, and
 * checks that the extension fields reached the stored company. Membership in the TaxBureau
 * collection keeps this class from running in parallel with other tests that use that server. Each
 * instance has its own database copy.
 */
using System;
using System.IO;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.Remote;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.TaxAgent
{
    /// <summary>
    /// 企业基本信息下载 / 从网络获取 as 企业管理 runs them: GetCompFromNet writes the bureau's company file and
    /// ImpCompFromFile.ImpCompInfo imports it, registration extension (nsrxxkz) included.
    /// </summary>
    [Collection("TaxBureau")]
    public class CompanyDownloadTests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();

        public void Dispose()
        {
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            db.Dispose();
        }

        [Fact]
        public void TheDownloadedCompanyFileImportsWhole()
        {
            string file = Path.Combine(Path.GetTempPath(), "etax-comp-" + Guid.NewGuid().ToString("N") + ".xml");
            // The import needs a current user, and only the name is set.
            PubMod.PublicInfo.Sys_User = new PubMod.Sys_User { UName = "Admin" };
            try
            {
                Assert.True(new GetCompFromNet().GetCompInfo(TaxBureauServer.Nsrsbh, file));
                Assert.True(new ImpCompFromFile().ImpCompInfo(file));
            }
            finally
            {
                // The temporary file is removed even when the fetch or the import fails.
                File.Delete(file);
            }
            PubMod.Sys_Comp comp = BLLInstance.CreateSys_Comp().GetModel(TaxBureauServer.Nsrsbh);
            // Comparing one array shows all four extension fields at once on a mismatch.
            Assert.Equal(new[] { "150010", "1", "86", "5000000" }, new[] { comp.FxZcdyzbm, comp.FxHsfsDm, comp.FxCyrs, comp.FxZczb });
        }
    }
}
