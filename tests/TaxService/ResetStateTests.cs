/*
 * Checks the reset form against a copy of the starting database. Three filings, all marked
 * declared (SBBZ 1), are added for one registration number; the form's 修改 handler is invoked by
 * reflection on the UI thread; then each filing's stored SBBZ is read back. The company in
 * PublicInfo is swapped for the test and restored in finally, inside the copy's using block, so
 * the restore runs before the copy is disposed.
 */
using System;
using System.Reflection;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Tests.CommonCore;
using Xunit;

namespace Pelbevio.eTax.Tests.TaxService
{
    /// <summary>frmTS_SB_ResetState (重置申报表): its 修改 button puts the chosen tax's filing of the current period
    /// back to 未申报 (SBBZ 0) in the local database, and leaves other taxes and other periods as they were.</summary>
    public class ResetStateTests
    {
        /// <summary>
        /// Stores one filing as already declared (SBBZ 1) with a fresh GUID as its QJLSH, so each
        /// call makes a distinct record. It returns the key Add gives back, which Sbbz then looks
        /// up as BXH.
        /// </summary>
        private static long AddFiling(string djxh, EnumTS_SB_SZLB szlb, string sssq)
        {
            return BLLInstance.CreateTS_SB_SBXX().Add(new DeclarationInfo
            {
                DJXH = djxh, SZLB = (int)szlb, SSSQ = sssq, SBBZ = 1, SBRQ = DateTime.Now, QJLSH = Guid.NewGuid().ToString("N")
            });
        }

        /// <summary>
        /// Reads the stored SBBZ of the filing with that BXH. Indexing [0] throws if no record
        /// matches, so a deleted filing fails the test instead of reading as reset.
        /// </summary>
        private static int Sbbz(long bxh)
        {
            return BLLInstance.CreateTS_SB_SBXX().GetModelList("BXH=" + bxh)[0].SBBZ;
        }

        [Fact]
        public void ModifyResetsOnlyTheChosenTaxOfThisPeriodToNotDeclared()
        {
            Sys_Comp savedComp = PublicInfo.Sys_Comp;
            using (new StartingDbCopy())
            {
                try
                {
                    const string djxh = "10113301000000000077";
                    PublicInfo.Sys_Comp = new Sys_Comp { NSRSBH = "913301000000000077", G3_djxh = djxh };
                    // 附加税费 with no pending-filing record takes the current calendar month as its period.
                    string period = TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1;
                    long surtax = AddFiling(djxh, EnumTS_SB_SZLB.CJS, period);
                    // Same period as surtax but another tax, so the reset must match on tax.
                    long stamp = AddFiling(djxh, EnumTS_SB_SZLB.YHS, period);
                    // Same tax as surtax but an earlier period, so the reset must match on period
                    // too.
                    long earlier = AddFiling(djxh, EnumTS_SB_SZLB.CJS, "20170101-20170131");

                    UiRun ui = new UiRun();
                    ui.Run(() =>
                    {
                        using (frmTS_SB_ResetState form = new frmTS_SB_ResetState())
                        {
                            form.Show();
                            // The form has to open on 附加税费 before 修改 is invoked, because the reset
                            // acts on the tax the combo shows.
                            Assert.Equal("附加税费", form.Controls.Find("cmbShuizhong", true)[0].Text);
                            // tsbModify_Click is private, so it is found by reflection and called
                            // with a null sender.
                            typeof(frmTS_SB_ResetState).GetMethod("tsbModify_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                                .Invoke(form, new object[] { null, EventArgs.Empty });
                            form.Close();
                        }
                    });

                    Assert.Equal(0, Sbbz(surtax));
                    Assert.Equal(1, Sbbz(stamp));
                    Assert.Equal(1, Sbbz(earlier));
                }
                finally
                {
                    PublicInfo.Sys_Comp = savedComp;
                }
            }
        }
    }
}
