/*
 * Checks which input cells of the annual branch return's sheet tagged 543 are locked while formula
 * checking is on and while it is off. The test reads the private fpSpread1 and tsbFormula fields,
 * unticks the button and calls its CheckedChanged handler directly, then reads the locks again. It
 * ends by calling the edit-mode handler and checks that the sheet still has its rows.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Xunit;

namespace Pelbevio.eTax.Tests.ODIncomeTax
{
    /// <summary>
    /// 企业所得税(分支机构年度): lines 13, 20 and 21 take typing whether 公式校验 is on or off; the other lines (1 to 19,
    /// marked as formula results) only while it is off.
    /// </summary>
    public class BranchAnnualInputTests : IDisposable
    {
        /// <summary>
        /// A database copy per test instance, disposed after the company is restored.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;

        public BranchAnnualInputTests()
        {
            // A company with only the fields this form needs; it replaces the static record until
            // Dispose.
            PublicInfo.Sys_Comp = new Sys_Comp { NSRSBH = "912301000000000040", NSRMC = "示例分支机构", NSRLB = 1, FxDjxh = "10112301000000000040", CIsDefault = 1 };
        }

        public void Dispose()
        {
            PublicInfo.Sys_Comp = savedComp;
            db.Dispose();
        }

        [Fact]
        public void FormulaLinesTakeTypingOnlyWithFormulaCheckingOff()
        {
            // Rows checked in column 6, in this order; the expected strings map onto it character
            // by character, so rows 19, 27 and 28 stay open in both modes, and rows 7, 8 and 21
            // are locked only while checking is on.
            string[] rows = { "19", "27", "28", "7", "8", "21" };
            string on = null, off = null;
            int rowCount = 0;
            new UiRun().Run(() =>
            {
                using (frmOD_SDS_NB_FZJG form = new frmOD_SDS_NB_FZJG())
                {
                    form.Show();
                    Application.DoEvents();
                    FpSpread fp = (FpSpread)typeof(frmOD_SDS_NB_FZJG).GetField("fpSpread1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    SheetView sv = fp.Sheets.Cast<SheetView>().First(s => Convert.ToInt32(s.Tag) == 543);
                    // One character per row: L when the cell is locked, - when it is open.
                    Func<string> locks = () => string.Concat(rows.Select(r => sv.Cells[int.Parse(r), 6].Locked ? "L" : "-"));
                    on = locks();
                    ToolStripButton formula = (ToolStripButton)typeof(frmOD_SDS_NB_FZJG).GetField("tsbFormula", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    // Checked is cleared first, and the handler is then invoked explicitly, so the
                    // lock state is recomputed from the unticked button.
                    formula.Checked = false;
                    typeof(frmOD_SDS_NB_FZJG).GetMethod("tsbFormula_CheckedChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                    off = locks();
                    // The edit-mode handler gets the spread as sender; the row count read after it
                    // shows whether editing changed the sheet.
                    typeof(frmOD_SDS_NB_FZJG).GetMethod("fpSpread1_EditModeOn", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { fp, EventArgs.Empty });
                    rowCount = sv.RowCount;
                    form.Close();
                }
            });
            Assert.Equal("---LLL", on);
            Assert.Equal("------", off);
            // editing runs no other sheet's checks: the sheet keeps its 29 rows
            Assert.Equal(29, rowCount);
        }
    }
}
