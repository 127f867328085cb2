/*
 * Opens screens of the information-query tree while the TaxBureauServer answers the bureau calls,
 * and checks what each screen shows or writes. The Collection attribute places these tests in the
 * TaxBureau collection, so xUnit never runs them in parallel with other members of that
 * collection. Each test gets a fresh database copy, and through the constructor a default company
 * whose NSRSBH is TaxBureauServer.Nsrsbh. Dispose then clears the static user and company and
 * deletes the certificate files. Each test clicks through the shell inside ModuleShell.Run,
 * captures values there and asserts after it returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.FoundationInfomation.Forms;
using Pelbevio.eTax.TaxManagement.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Pelbevio.eTax.Tests.Remote;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.FoundationInfo
{
    /// <summary>
    /// 信息查询 (the FoundationInfomation module's tree) against the stand-in bureau: 登记信息 (frmFI_DJXX) fills its sheet from the registration
    /// query, 税务登记信息查询 (frmCX_SWDJXX) lists the taxpayer from the SQL it sends, and 完税证明开具 (frmCX_WKWSZ)
    /// lists the taxes paid, issues the certificate once and refuses a second one for the same period.
    /// </summary>
    [Collection("TaxBureau")]
    public class InformationQueryTests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();
        /// <summary>
        /// The certificate is written beside the application, so Dispose removes both the .xls and
        /// the .pdf with the same name.
        /// </summary>
        private readonly string certificate = Path.Combine(Application.StartupPath, "Wkwsz.xls");

        public InformationQueryTests()
        {
            // Runs before each test, because xUnit creates a new instance for every test.
            AddTaxpayer();
        }

        public void Dispose()
        {
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            db.Dispose();
            File.Delete(certificate);
            File.Delete(Path.ChangeExtension(certificate, ".pdf"));
        }

        /// <summary>The signed-in company: the taxpayer the stand-in's data file knows, in its normal state.</summary>
        public static void AddTaxpayer()
        {
            Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Add(new PubMod.Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", ZGSWJG = "12301000000", HYDM = "6510", CIsDefault = 1,
                FxDjxh = "10112301000000000001", G3_djxh = "10112301000000000001", FxNsrztDm = "03", G3_nsrztDm = "03",
                kqccsztdjbz = "N", G3_gdslxDm = 1, G3_zgswjDm = "12301000000", FxZgswjDm = "12301000000"
            });
        }

        /// <summary>Lets the UI thread run until the condition holds (at most 20 s).</summary>
        public static void Until(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            // When the deadline passes, Until simply returns, so a timeout shows up as the
            // following assertion failing.
            while (!condition() && DateTime.Now < end)
            {
                // Pumps the UI thread's messages so that work posted to it, such as loads and
                // BeginInvoke calls, can finish.
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>The form of this type, hosted in the view or open on its own.</summary>
        public static T Find<T>(Control view) where T : Form
        {
            // Looks in the view first, then falls back to any open form of that type.
            return ModuleShell.Hosted<T>(view) ?? Application.OpenForms.OfType<T>().FirstOrDefault();
        }

        [Fact]
        public void RegistrationSheetIsFilledFromTheBureau()
        {
            string nsrsbh = null, nsrmc = null, djzclx = null;
            ModuleShell.Run(new UiRun(), shell =>
            {
                Control tree = shell.ClickToolbar("信息查询");
                Control view = shell.ClickNode(tree, "FI_DJXXCmd");
                frmFI_DJXX form = Find<frmFI_DJXX>(view);
                // Presses the load button, which queries the bureau and fills the sheet.
                ModuleShell.Call(form, "tsbLoadJbxx_Click");
                SheetView sheet = ModuleShell.All(form).OfType<FpSpread>().Single().ActiveSheet;
                nsrsbh = sheet.Cells[1, 1].Text;
                nsrmc = sheet.Cells[1, 7].Text;
                djzclx = sheet.Cells[2, 4].Text;
            });
            Assert.Equal(TaxBureauServer.Nsrsbh, nsrsbh);
            Assert.Equal("示例纳税人有限公司", nsrmc);
            Assert.Equal("国有企业", djzclx);
        }

        [Fact]
        public void RegistrationDateIsShownWithoutTheTime()
        {
            string djrq = null, expected = null;
            ModuleShell.Run(new UiRun(), shell =>
            {
                // A short date pattern without leading zeros (zh-CN: 2018/3/1) is where the time used to leak in.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-CN");
                Control tree = shell.ClickToolbar("信息查询");
                Control view = shell.ClickNode(tree, "FI_DJXXCmd");
                frmFI_DJXX form = Find<frmFI_DJXX>(view);
                ModuleShell.Call(form, "tsbLoadJbxx_Click");
                djrq = ModuleShell.All(form).OfType<FpSpread>().Single().ActiveSheet.Cells[5, 1].Text;
                // The expected value is the date alone in that culture's short pattern, with no
                // time part.
                expected = new DateTime(2018, 3, 1).ToShortDateString();
            });
            Assert.Equal(expected, djrq);
        }

        [Fact]
        public void RegistrationQueryListsTheTaxpayer()
        {
            List<string> row = null;
            ModuleShell.Run(new UiRun(), shell =>
            {
                Control tree = shell.ClickToolbar("信息查询");
                Control view = shell.ClickNode(tree, "TM_CX_SWDJXXCmd");
                frmCX_SWDJXX form = Find<frmCX_SWDJXX>(view);
                ModuleShell.Call(form, "toolStripButton1_Click");
                // Lets the grid take in the query result before its rows are read.
                Application.DoEvents();
                DataGridView grid = ModuleShell.Field<DataGridView>(form, "dgvBXX");
                // The whole first row is taken as text, so the Contains checks do not depend on
                // column order.
                row = grid.Rows.Cast<DataGridViewRow>().First().Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToList();
            });
            Assert.Contains("示例纳税人有限公司", row);
            Assert.Contains("张三", row);
        }

        [Fact]
        public void TaxCertificateIsIssuedOnceForThePeriod()
        {
            UiRun ui = new UiRun();
            int previews = 0;
            ui.OnOtherForm = f =>
            {
                // Each certificate preview is counted and then closed after it opens, so the print
                // handler can return.
                if (f is frmCX_WKWSZ_Check)
                {
                    previews++;
                    f.BeginInvoke(new Action(f.Close));
                }
            };
            int rows = 0, left = -1;
            string firstTax = null, checkedFile = null;
            ModuleShell.Run(ui, shell =>
            {
                Control tree = shell.ClickToolbar("信息查询");
                Control view = shell.ClickNode(tree, "TM_CX_WKWSZCmd");
                frmCX_WKWSZ form = Find<frmCX_WKWSZ>(view);
                // Waits for the form's first load to fill the sheet, before the dates are changed.
                Until(() => ModuleShell.All(form).OfType<FpSpread>().Single().ActiveSheet.RowCount > 0);
                ModuleShell.Field<DateTimePicker>(form, "dt_start").Value = new DateTime(2026, 1, 1);
                ModuleShell.Field<DateTimePicker>(form, "dt_end").Value = new DateTime(2026, 12, 31);
                // Selects tax code 10109 for the search.
                ModuleShell.Field<ComboBox>(form, "CBox_SZ").SelectedValue = "10109";
                ModuleShell.Call(form, "toolStripButton1_Click");
                SheetView sheet = ModuleShell.All(form).OfType<FpSpread>().Single().ActiveSheet;
                rows = ModuleShell.Field<System.Collections.IList>(form, "lst_wkwsz").Count;
                // All of row 1's cells joined, so the checks can look for the tax name and the
                // amount anywhere in the row.
                firstTax = string.Join("|", Enumerable.Range(0, sheet.ColumnCount).Select(c => sheet.Cells[1, c].Text));

                // The first print issues the certificate and opens one preview.
                ModuleShell.Call(form, "tsb_print_Click");
                Until(() => previews > 0);
                // A second print for the same period does not preview again; the test waits for
                // the message about a certificate already issued.
                ModuleShell.Call(form, "tsb_print_Click");
                Until(() => ui.Messages.Any(m => m.Contains("已开据")));
                // a search that finds nothing leaves nothing to print
                ModuleShell.Field<DateTimePicker>(form, "dt_start").Value = new DateTime(2020, 1, 1);
                ModuleShell.Field<DateTimePicker>(form, "dt_end").Value = new DateTime(2020, 12, 31);
                ModuleShell.Call(form, "toolStripButton1_Click");
                // The 2020 search finds nothing, so the list becomes empty.
                left = ModuleShell.Field<System.Collections.IList>(form, "lst_wkwsz").Count;

                // 完税证明查验 shows the certificate 生成完税凭证 wrote
                frmCX_WKWSZ_Check check = Find<frmCX_WKWSZ_Check>(shell.ClickNode(tree, "TM_CX_WKWSZCYCmd"));
                Until(() => ModuleShell.Field<Control>(check, "axAcroPDF1") != null);
                // Reads the file name held by the check form's PDF control, which should be the
                // .pdf written beside Wkwsz.xls.
                checkedFile = ModuleShell.Field<string>(ModuleShell.Field<Control>(check, "axAcroPDF1"), "fileName");
            });
            Assert.Equal(1, rows);
            Assert.Equal(0, left);
            Assert.Contains("城市维护建设税", firstTax);
            Assert.Contains("227.5", firstTax);
            Assert.Equal(1, previews);
            Assert.True(File.Exists(certificate));
            Assert.Contains(ui.Messages, m => m.Contains("已开据完税证明"));
            Assert.Equal("Wkwsz.pdf", Path.GetFileName(checkedFile));
        }

        [Fact]
        public void DebtQueryOpenedTwiceLoadsTheSameAbsoluteAddress()
        {
            string first = null, second = null;
            ModuleShell.Run(new UiRun(), shell =>
            {
                Control tree = shell.ClickToolbar("信息查询");
                // The node is opened twice, and both Url values must be the same absolute address
                // ending with &swsxdm=0175.
                first = Find<frmOC_GYCmd>(shell.ClickNode(tree, "TM_CX_QKXXCmd")).Url;
                second = Find<frmOC_GYCmd>(shell.ClickNode(tree, "TM_CX_QKXXCmd")).Url;
            });
            Assert.True(Uri.IsWellFormedUriString(first, UriKind.Absolute), first);
            Assert.Equal(first, second);
            Assert.EndsWith("&swsxdm=0175", second);
        }
    }
}
