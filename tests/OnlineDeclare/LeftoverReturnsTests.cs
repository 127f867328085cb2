/*
 * Opens the related-party form against a fresh database copy and checks the 关联关系类型 picker. It goes
 * to the sheet tagged 8004 and clicks cell (4,6), which opens the picker dialog. The UiRun hook
 * reads the options, ticks two rows and confirms. The test then checks the offered list and the
 * text the cell receives. The company is set on the shared PublicInfo for the test, and Dispose
 * puts the previous one back.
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

namespace Pelbevio.eTax.Tests.ODFinancial
{
    /// <summary>
    /// Leftovers of the return data (parts B, D and E): 国税申报's related-party report picks the 关联关系类型 of a party
    /// in G101000 from the options its picker lists.
    /// </summary>
    public class LeftoverReturnsTests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();
        /// <summary>
        /// Captured before the test replaces it, so Dispose can restore the process-wide company
        /// that other tests read.
        /// </summary>
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;

        public void Dispose()
        {
            PublicInfo.Sys_Comp = savedComp;
            db.Dispose();
        }

        private static void Call(object owner, string method, params object[] args)
        {
            // Public and non-public instance methods are both searched, so private event handlers
            // can be run by name. An unknown name gives a null method and fails with
            // NullReferenceException.
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        [Fact]
        public void TheRelationTypePickerListsTheTypesAndFillsTheTickedOnes()
        {
            PublicInfo.Sys_Comp = new Sys_Comp { NSRSBH = "912301000000000001", NSRMC = "示例纳税人有限公司", G3_djxh = "10112301000000000001", FxDjxh = "10112301000000000001", CIsDefault = 1 };
            string[] offered = null;
            string chosen = null;
            UiRun ui = new UiRun();
            ui.OnOtherForm = f =>
            {
                // Only the picker dialog is handled; any other form is left alone.
                if (!(f is frmOD_BB_ComXLXX)) return;
                DataGridView grid = (DataGridView)f.GetType().GetField("dgvXXMCDM", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                // Records the XXMC text of every row in grid order.
                offered = grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["XXMC"].Value)).ToArray();
                // Column 0 is the tick column; rows 0 and 6 are "01 控股关联" and "99 其他关联" in the
                // expected list.
                grid.Rows[0].Cells[0].Value = true;
                grid.Rows[6].Cells[0].Value = true;
                Call(f, "toolStripButton1_Click", null, EventArgs.Empty);
            };
            ui.Run(() =>
            {
                frmOD_GL form = new frmOD_GL();
                form.Show();
                Application.DoEvents();
                FpSpread spread = (FpSpread)form.GetType().GetField("fpSpread1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                // Follows a user's order: the tab-click handler, then the sheet switch, then the
                // change handler.
                Call(form, "fpSpread1_SheetTabClick", null, null);
                // The (int) cast runs on every sheet's Tag, so each must be a boxed int. Single
                // throws unless exactly one sheet is tagged 8004.
                spread.ActiveSheet = spread.Sheets.Cast<SheetView>().Single(s => (int)s.Tag == 8004);
                Call(form, "fpSpread1_ActiveSheetChanged", null, EventArgs.Empty);
                // Built through a non-public constructor. The arguments are a null view, row 4,
                // column 6, position 0,0, the left button and two false flags.
                CellClickEventArgs click = (CellClickEventArgs)Activator.CreateInstance(typeof(CellClickEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null,
                    new object[] { null, 4, 6, 0, 0, MouseButtons.Left, false, false }, null);
                Call(form, "fpSpread1_CellClick", null, click);
                // Read after the picker has closed and written its choice.
                chosen = spread.ActiveSheet.Cells[4, 6].Text;
                form.Close();
                form.Dispose();
            });
            Assert.Equal(new[] { "01 控股关联", "02 融资关联", "05 生产经营特许权控制关联", "08 购销、劳务控制关联", "09 任命、委派高管关联", "10 家族、亲属关系关联", "99 其他关联" }, offered);
            // The two ticked options, in row order and joined by "|".
            Assert.Equal("01 控股关联|99 其他关联", chosen);
        }
    }
}
