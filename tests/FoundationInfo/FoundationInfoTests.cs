/*
 * Opens the prepayment-information screen through the application shell, types figures into its
 * FarPoint sheet, runs its export and reopens the written .xls with NPOI to check labels, figures
 * and the SUM formula. Work inside ModuleShell.Run only captures values into local variables, and
 * the assertions run after it returns. The save dialog the export opens is answered by a UiRun
 * hook that fills in this instance's temporary file name. Dispose clears the static signed-in user
 * and company, drops the database copy and deletes the export.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Pelbevio.eTax.FoundationInfomation.Forms;
using Pelbevio.eTax.FoundationInfomationModule;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.FoundationInfo
{
    /// <summary>
    /// The FoundationInfomation module from the shell: the 信息查询 toolbar button opens FIBootTree2View in LeftWorkspace, its
    /// 预缴信息 node runs FI_YJInfoCmd, which shows OD_YJ_BXView in the default workspace hosting frmFI_YJ with its
    /// BBBY layout; figures typed into the sheet update the SUM cell and the form's export writes an .xls with them.
    /// </summary>
    public class FoundationInfoTests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();
        /// <summary>
        /// A unique temporary name, so that repeated or concurrent runs do not clash; the save
        /// dialog is given this full path.
        /// </summary>
        private readonly string xls = Path.Combine(Path.GetTempPath(), "etax-fi-" + Guid.NewGuid().ToString("N") + ".xls");

        public void Dispose()
        {
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            db.Dispose();
            File.Delete(xls);
        }

        /// <summary>
        /// Invokes a method by name, private ones included, so the test can press form handlers
        /// that are not public; a wrong name makes GetMethod return null and the call throw.
        /// </summary>
        private static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, args);
        }

        /// <summary>
        /// Goes through start-edit, text, stop-edit as a user would, instead of setting the cell
        /// value directly, so the sheet's own edit handling runs.
        /// </summary>
        private static void Type(FpSpread spread, int row, int column, string text)
        {
            spread.ActiveSheet.SetActiveCell(row, column);
            Assert.True(spread.StartCellEditing(null, true));
            spread.EditingControl.Text = text;
            spread.StopCellEditing();
        }

        /// <summary>Fills in Mono's save dialog: the file name box, then its Save button.</summary>
        private void SaveAs(Form dialog)
        {
            // The file-name box is the dialog's only editable drop-down.
            ComboBox name = ModuleShell.All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            name.Text = xls;
            // "&" is stripped because the button text may carry an access-key marker.
            ModuleShell.All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
        }

        [Fact]
        public void ToolbarTreeOpensPrepaymentFormWhoseSheetSumsTypedFiguresAndExportsThem()
        {
            // The signed-in company: TaxManagement's handler of the tree's FIBootTree2ViewGet event reads it.
            Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Add(new PubMod.Sys_Comp { NSRSBH = "91230100000000002X", NSRMC = "信息查询测试企业", ZGSWJG = "12301000000", FxDjxh = "10112301000000000002", CIsDefault = 1 });
            UiRun ui = new UiRun();
            // Any window from the System.Windows.Forms namespace, here the save dialog, is filled
            // in through BeginInvoke, so the fill-in runs only after the dialog is shown and
            // pumping messages.
            ui.OnOtherForm = f =>
            {
                if (f.GetType().Namespace == "System.Windows.Forms")
                {
                    f.BeginInvoke(new Action(() => SaveAs(f)));
                }
            };

            object tree = null, view = null;
            string total = null, sheetName = null;
            ModuleShell.Run(ui, shell =>
            {
                tree = shell.ClickToolbar("信息查询");
                view = shell.ClickNode((Control)tree, "FI_YJInfoCmd");

                frmFI_YJ form = ModuleShell.All((Control)view).OfType<frmFI_YJ>().Single();
                FpSpread spread = ModuleShell.All(form).OfType<FpSpread>().Single();
                sheetName = spread.ActiveSheet.SheetName;
                Type(spread, 1, 0, "增值税");
                Type(spread, 1, 4, "1200.50");
                // Adds a second data row before row 2 is typed into.
                Call(form, "AddLineYJXXB");
                Type(spread, 2, 4, "300.25");
                // The SUM cell at row 0, column 6 should read 1200.50 + 300.25 = 1500.75.
                total = spread.ActiveSheet.Cells[0, 6].Text;

                // The export handler opens the save dialog, which OnOtherForm answers with the
                // temporary path.
                Call(form, "toolStripButton2_Click", form, EventArgs.Empty);
            });
            Assert.Equal("FIBootTree2View", tree.GetType().Name);
            Assert.IsType<OD_YJ_BXView>(view);
            Assert.Equal("预缴信息", sheetName);
            Assert.Equal("1500.75", total);

            ISheet sheet;
            using (FileStream fs = File.OpenRead(xls))
            {
                sheet = new HSSFWorkbook(fs).GetSheetAt(0);
            }
            Assert.Equal("预缴金额", sheet.GetRow(0).GetCell(4).StringCellValue);
            Assert.Equal("增值税", sheet.GetRow(1).GetCell(0).StringCellValue);
            Assert.Equal(1200.50, sheet.GetRow(1).GetCell(4).NumericCellValue);
            Assert.Equal(300.25, sheet.GetRow(2).GetCell(4).NumericCellValue);
            // Column E is sheet column 4, and row 2 is the first data row, since the header is row
            // 1 in Excel terms; only the start of the range is fixed.
            Assert.StartsWith("SUM(E2:", sheet.GetRow(0).GetCell(6).CellFormula);
            // The cached formula value is compared to 2 decimal places.
            Assert.Equal(1500.75, sheet.GetRow(0).GetCell(6).NumericCellValue, 2);
        }
    }
}
