/*
 * Tests the 三方协议 settings form and the payment form against a database copy and the
 * TaxBureauServer fixture of the TaxBureau collection. UpdateFKXXALL downloads the agreements into
 * a grid bound to a List<TS_SB_SFXY>. A value written into a check cell is stored by the private
 * save handler, invoked by reflection, and a form opened afterwards reads it back from the
 * database. The constructor replaces the company and Dispose restores it, dropping the copy last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.Remote;
using Xunit;

namespace Pelbevio.eTax.Tests.TaxService
{
    /// <summary>
    /// 三方协议设置 (frmTS_SB_SFXY) downloads the taxpayer's agreements from the stand-in; the one ticked 税种划款适用 and
    /// saved is the agreement 申报划款 (frmTS_SB_HK) pays from.
    /// </summary>
    [Collection("TaxBureau")]
    public class TripartiteSettingsTests : IDisposable
    {
        /// <summary>
        /// Used as both FxDjxh and G3_djxh of the company, and in the query that reads the saved
        /// agreement.
        /// </summary>
        private const string Djxh = "10112301000000000001";
        private readonly StartingDbCopy db = new StartingDbCopy();
        /// <summary>
        /// Taken by the field initializer, before the constructor replaces the company.
        /// </summary>
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;

        public TripartiteSettingsTests()
        {
            PublicInfo.Sys_Comp = new Sys_Comp { NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", FxDjxh = Djxh, G3_djxh = Djxh };
        }

        public void Dispose()
        {
            PublicInfo.Sys_Comp = savedComp;
            db.Dispose();
        }

        [Fact]
        public void AgreementTickedForTaxesIsSavedAndTakenByThePayment()
        {
            UiRun ui = new UiRun();
            string taken = null;
            ui.Run(() =>
            {
                using (frmTS_SB_SFXY settings = new frmTS_SB_SFXY())
                {
                    settings.Show();
                    // The test goes on only if UpdateFKXXALL reports true. The rows below come
                    // from that download.
                    Assert.True(settings.UpdateFKXXALL());
                    DataGridView grid = settings.Controls.Find("dgvBXX", true).OfType<DataGridView>().Single();
                    // The grid's DataSource is the agreement list, so an index found in the list
                    // is used as the grid row index.
                    List<TS_SB_SFXY> listed = (List<TS_SB_SFXY>)grid.DataSource;
                    // the box ticked as the grid commits it under Mono: a bool into the bound flag
                    grid.Rows[listed.FindIndex(a => a.sfxyh == "23010012026000001")].Cells["dssz"].Value = true;
                    // Saving writes the tick to the database, where it is read below.
                    typeof(frmTS_SB_SFXY).GetMethod("tsbSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(settings, new object[] { null, EventArgs.Empty });
                    settings.Close();
                }
                using (frmTS_SB_HK payment = new frmTS_SB_HK())
                {
                    payment.Show();
                    Application.DoEvents();
                    // The payment form is read after DoEvents lets its load run. Its sfxyh control
                    // shows the agreement it pays from.
                    taken = payment.Controls.Find("sfxyh", true).Single().Text;
                    payment.Close();
                }
            });
            Assert.Contains(ui.Messages, m => m.Contains("三方协议信息保存成功"));
            // The stored dssz is the string "1", not a bool.
            Assert.Equal("1", BLLInstance.CreateTS_SB_SFXY().GetModelList("djxh='" + Djxh + "' and sfxyh='23010012026000001'").Single().dssz);
            Assert.Equal("23010012026000001", taken);
        }

        [Fact]
        public void TickedBoxesShowTickedAfterSavingAndOnReopening()
        {
            UiRun ui = new UiRun();
            List<object> shown = new List<object>();
            // Records the formatted values of both boxes on the agreement's row, so the check
            // compares what the grid shows.
            Action<DataGridView> look = grid =>
            {
                // Calling Equals on the literal keeps a null cell value from throwing. First
                // throws if the agreement is not listed.
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => "23010012026000001".Equals(r.Cells["sfxyh"].Value));
                shown.Add(row.Cells["dssz"].FormattedValue);
                shown.Add(row.Cells["dssbf"].FormattedValue);
            };
            ui.Run(() =>
            {
                using (frmTS_SB_SFXY settings = new frmTS_SB_SFXY())
                {
                    settings.Show();
                    Assert.True(settings.UpdateFKXXALL());
                    DataGridView grid = settings.Controls.Find("dgvBXX", true).OfType<DataGridView>().Single();
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => "23010012026000001".Equals(r.Cells["sfxyh"].Value));
                    // Both boxes are ticked this time, dssz and dssbf.
                    row.Cells["dssz"].Value = true;
                    row.Cells["dssbf"].Value = true;
                    typeof(frmTS_SB_SFXY).GetMethod("tsbSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(settings, new object[] { null, EventArgs.Empty });
                    // Read right after saving, on the same grid.
                    look(grid);
                    settings.Close();
                }
                using (frmTS_SB_SFXY settings = new frmTS_SB_SFXY())
                {
                    settings.Show();
                    Application.DoEvents();
                    // The reopened form gets no download, so these values come only from what was
                    // saved.
                    look(settings.Controls.Find("dgvBXX", true).OfType<DataGridView>().Single());
                    settings.Close();
                }
            });
            Assert.Contains(ui.Messages, m => m.Contains("三方协议信息保存成功"));
            // Four trues: both boxes after saving, then both after reopening.
            Assert.Equal(new object[] { true, true, true, true }, shown);
        }
    }
}
