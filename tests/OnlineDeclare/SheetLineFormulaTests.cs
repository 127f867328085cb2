/*
 * Opens the general VAT return through the 国税申报 tree inside one ModuleShell.Run, types three
 * figures into the main sheet (tag 100) and reads back cells the sheet fills in itself. The
 * strings are captured inside the run and asserted only after it returns, when the forms are gone.
 * Dispose clears the static user and company and then disposes the database copy.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclareModule;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Pelbevio.eTax.Tests.Remote;
using Xunit;
using CommonBLL = Pelbevio.eTax.Common.BLLFactory.BLLInstance;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.ODModule
{
    /// <summary>The general VAT return's 主表 as the tree opens it shows its printed line names and computes the
    /// formulas they print (17=12+13-14-15+16, 18 the lesser of 17 and 11, 19=11-18, 20=17-18).</summary>
    [Collection("TaxBureau")]
    public class SheetLineFormulaTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each Fact, so each test gets its own copy.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();

        public SheetLineFormulaTests(TaxBureauServer server) { }

        public void Dispose()
        {
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            db.Dispose();
        }

        [Fact]
        public void GeneralVatMainSheetComputesItsPrintedLineFormulas()
        {
            CommonBLL.CreateSys_Comp().Add(new PubMod.Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", CIsDefault = 1, NSRLB = 1, ZZ_XGMLX = 20, HYDM = "1512",
                FxDjxh = "10112301000000000001", G3_djxh = "10112301000000000001", FxZgswjDm = "12301020000", ZGSWJG = "12301020000"
            });
            string name = null, line17 = null, line19 = null, line20 = null;
            UiRun ui = new UiRun();
            // BeginInvoke queues the Close of an extraction dialog for the message loop instead of
            // closing it inside this callback.
            ui.OnOtherForm = f => { if (f is frmODFxExtract) f.BeginInvoke(new Action(f.Close)); };
            ModuleShell.Run(ui, shell =>
            {
                Control tree = shell.ClickToolbar("国税申报");
                ui.AskAnswer = DialogResult.Cancel;
                ((IViewState)tree).UpdateState("BDA0610606");
                Application.DoEvents();
                Form form = ModuleShell.All((Control)shell.Workspace("RightWorkspace")).OfType<Form>().First();
                // Single throws unless exactly one sheet's Tag converts to 100.
                SheetView zb = ModuleShell.Field<FpSpread>(form, "fpSpread1").Sheets.Cast<SheetView>().Single(s => Convert.ToInt32(s.Tag) == 100);
                // line n is row n + 8; 销项税额 (11) 130, 进项税额 (12) 200, 进项税额转出 (14) 20
                zb.Cells[19, 3].Text = "130";
                zb.Cells[20, 3].Text = "200";
                zb.Cells[22, 3].Text = "20";
                name = zb.Cells[27, 1].Text;
                line17 = zb.Cells[25, 3].Text;
                line19 = zb.Cells[27, 3].Text;
                line20 = zb.Cells[28, 3].Text;
            });
            Assert.Equal("应纳税额（19=11-18）", name);
            // Traced: 17 = 200 + 0 − 20 − 0 + 0 = 180; 18 = the lesser of 180 and 130 = 130; 19 =
            // 130 − 130 = 0; 20 = 180 − 130 = 50.
            Assert.Equal(180m, decimal.Parse(line17));
            Assert.Equal(0m, decimal.Parse(line19));
            Assert.Equal(50m, decimal.Parse(line20));
        }
    }
}
