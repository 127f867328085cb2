/*
 * Drives three follow-up screens by calling their private handlers through reflection, while UiRun
 * runs the UI and hands every other form that opens to the OnOtherForm callback, which reads it
 * and closes or declares it. The constructor swaps PublicInfo.Sys_Comp for one fixed taxpayer and
 * Dispose puts the earlier profile back. xUnit builds a fresh instance for each test, so each test
 * gets its own StartingDbCopy, disposed with it. The overdue test compares the period shown in the
 * listing grid with the period the opened return holds. The surtax tests first submit a return and
 * pay it through DsSoap, then query the correction list through Listed and open a row by its
 * voucher number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.Remote;
using Xunit;

namespace Pelbevio.eTax.Tests.ODDeclare
{
    /// <summary>
    /// Screens that follow a declaration up, against the stand-in bureau: 逾期申报 (OverdueDeclarationForm) opens an overdue
    /// return for the period it lists; 城建、附加更正申报 (frmTS_SB_GZ) lists a paid surtax declaration and opens it in its
    /// correction window (WageDeclarationForm) with the lines declared, which sends the corrected lines.
    /// </summary>
    [Collection("TaxBureau")]
    public class FollowUpScreensTests : IDisposable
    {
        /// <summary>
        /// The same registration number fills both FxDjxh and G3_djxh, so either lookup on the
        /// profile finds one taxpayer.
        /// </summary>
        private const string Djxh = "10112301000000000001";
        private readonly StartingDbCopy db = new StartingDbCopy();
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the profile in
        /// place before the test replaces it, and Dispose can restore it.
        /// </summary>
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;

        public FollowUpScreensTests()
        {
            // NSRSBH comes from TaxBureauServer.Nsrsbh, so the requests these screens send carry
            // the taxpayer number that class defines.
            PublicInfo.Sys_Comp = new Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", NSRLB = 1, HYDM = "6510", HYDMMX = "6510", FxDjxh = Djxh, G3_djxh = Djxh,
                FxZgswjDm = "12301000000", G3_zgswjDm = "12301000000", G3_nsrztDm = "03", ZGSWJG = "12301000000", OD_SB_SBFS = 1, CIsDefault = 1
            };
        }

        public void Dispose()
        {
            // The profile is restored before the database copy is disposed, so nothing after this
            // test sees the fixed taxpayer.
            PublicInfo.Sys_Comp = savedComp;
            db.Dispose();
        }

        [Fact]
        public void OverdueReturnOpensForThePeriodItsListShows()
        {
            string listedFrom = null, listedTo = null, openedFrom = null, openedTo = null;
            // The callback ignores every form but frmOD_ZZS_YBYQ. For that form it records the
            // period the form was opened with.
            UiRun ui = new UiRun
            {
                AskAnswer = DialogResult.Cancel,
                OnOtherForm = f =>
                {
                    frmOD_ZZS_YBYQ opened = f as frmOD_ZZS_YBYQ;
                    if (opened == null) return;
                    openedFrom = opened.SSSQStr;
                    openedTo = opened.SSSZStr;
                    // Close is posted through BeginInvoke instead of called here, so the form
                    // closes on the message loop once the callback has returned.
                    opened.BeginInvoke((Action)opened.Close);
                }
            };
            ui.Run(() =>
            {
                using (OverdueDeclarationForm form = new OverdueDeclarationForm())
                {
                    form.Show();
                    // DoEvents lets the work queued by Show run before the grid is read.
                    Application.DoEvents();
                    SheetView sheet = form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single().ActiveSheet;
                    // Only odd rows are searched, and Single demands exactly one odd row whose
                    // first cell reads 增值税一般纳税人. No match, or two matches, ends the test with an
                    // exception.
                    int row = Enumerable.Range(0, sheet.RowCount).Single(r => r % 2 == 1 && sheet.Cells[r, 0].Text == "增值税一般纳税人");
                    // Columns 3 and 4 of that row hold the listed start and end of the period.
                    listedFrom = sheet.Cells[row, 3].Text;
                    listedTo = sheet.Cells[row, 4].Text;
                    // The private click handler is called with a null sender and the args of a
                    // click on column 1 of the found row. The test expects this call to open
                    // frmOD_ZZS_YBYQ, which OnOtherForm then catches.
                    form.GetType().GetMethod("fpSpread1_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, CellClick(row, 1) });
                    form.Close();
                }
            });

            // A yyyy-MM-dd shape is required, so a null or blank listing cannot pass merely by
            // equalling an equally empty opened period.
            Assert.Matches(new Regex(@"^\d{4}-\d{2}-\d{2}$"), listedFrom);
            Assert.Equal(listedFrom, openedFrom);
            Assert.Equal(listedTo, openedTo);
        }

        [Fact]
        public void PaidSurtaxDeclarationIsListedForCorrectionAndOpensWithItsLines()
        {
            // The return is for Month(-2), with one city construction tax line (base 1000 × rate
            // 0.07 = 70) and a second element carrying only the totals. The XML is compressed by
            // SB_CompressStr before sending.
            DsResult declared = new DsSoap().Submit_Request("SJJZ.SB.sbSubmit.Fjsf", SB_CompressStr.Compress(
                "<NewDataSet>" + Pelbevio.eTax.Tests.TaxService.DeclareTests.Month(-2) + "<TS_CJS_20901001><szdm>101090101</szdm><szmc>城市维护建设税</szmc><zzse>1000</zzse><sl>0.07</sl><bqynse>70</bqynse><bqybse>70</bqybse></TS_CJS_20901001><TS_CJS_20901001><bqynse>70</bqynse><bqybse>70</bqybse></TS_CJS_20901001></NewDataSet>"));
            // Value is passed as the assertion message, so a refusal shows the server's text.
            Assert.True(declared.Flag, declared.Value);
            // The voucher number is read from the first yzpzxh element of the reply; it keys both
            // the payment and the correction list.
            string pzxh = new XmlDocument { InnerXml = declared.Value }.GetElementsByTagName("yzpzxh")[0].InnerText;

            // An unpaid declaration is expected to be missing from the correction list.
            List<string> unpaid = Listed(new UiRun());
            Assert.DoesNotContain(pzxh, unpaid);
            // Pays the voucher under the agreement number sfxyh. A kkfhDm of 000 in the reply is
            // what the test takes as a completed payment.
            DsResult paid = new DsSoap().Submit_Request("SJJZ.ZS.NFJK.Submit.nfjk", SB_CompressStr.Compress("<taxML><sfxyh>23010012026000001</sfxyh><yzpzxh>" + pzxh + "</yzpzxh></taxML>"));
            Assert.Contains("<kkfhDm>000</kkfhDm>", paid.Value);

            List<TS_GZ_CJS_SBB> lines = null;
            string[] computed = null, named = null;
            UiRun ui = new UiRun
            {
                OnOtherForm = f =>
                {
                    WageDeclarationForm correction = f as WageDeclarationForm;
                    if (correction == null) return;
                    // Copies only zsxmDm and bqybtse of each line as the form loaded them, before
                    // any edit below.
                    lines = correction.lst_sbb.Select(l => new TS_GZ_CJS_SBB { zsxmDm = l.zsxmDm, bqybtse = l.bqybtse }).ToList();
                    // The lines are on the second sheet, index 1.
                    SheetView sheet = correction.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single().Sheets[1];
                    // A column is found by the ending of its header text in header row 0, and
                    // Single demands exactly one header with that ending.
                    Func<string, int> column = name => Enumerable.Range(0, sheet.ColumnCount).Single(c => sheet.ColumnHeader.Cells[0, c].Text.EndsWith(name));
                    named = new[] { sheet.Cells[0, column("税（费）种")].Text, sheet.Cells[0, column("征收品目")].Text };
                    // Typing 1200 as the base is expected to recompute the row: 合计 becomes 1200,
                    // and 1200 × 0.07 gives 84 as the amount due.
                    sheet.Cells[0, column("一般增值税")].Text = "1200";
                    computed = new[] { sheet.Cells[0, column("合计")].Text, sheet.Cells[0, column("本期应纳税（费）额")].Text };
                    // The declare handler is queued with BeginInvoke, so it runs after this
                    // callback has read the sheet, and its messages land in ui.Messages.
                    correction.BeginInvoke((Action)(() => Click(correction, "tsbDeclare_Click", null, EventArgs.Empty)));
                }
            };
            // Passing pzxh makes Listed double-click that voucher's row, which opens the
            // correction window handled above.
            List<string> listed = Listed(ui, pzxh);

            Assert.Contains(pzxh, listed);
            TS_GZ_CJS_SBB line = lines.Single(); // the total row the form sends has no tax item and is no line
            Assert.Equal("10109", line.zsxmDm);
            Assert.Equal("70", line.bqybtse);
            // the lines are named and computed as the surtax return's (5=1+2+3+4, 7=5×6, 12=7-9-10-11) from the base typed;
            // the correction is a declaration of its own for that amount; a second one is refused (once for this form)
            Assert.Equal(new[] { "1200", "84" }, computed);
            Assert.Equal(new[] { "城市维护建设税", "城维税(市区增值税附征)" }, named);
            Assert.Contains(ui.Messages, m => m.Contains("更正成功") && m.Contains("应补（退）税额：84.00"));
            // A fresh UiRun holds only the messages of the second correction attempt.
            UiRun again = new UiRun();
            Listed(again, pzxh);
            Assert.Contains(again.Messages, m => m.Contains("更正次数为1次"));
        }

        [Fact]
        public void PaidSurtaxDeclarationOpensForCorrectionWhenTheSearchEndsWithAnUnpaidOne()
        {
            // Submits two returns, for months -8 and -9. pzxh[0] holds the voucher of the -8
            // return and pzxh[1] the voucher of the -9 return.
            string[] pzxh = new[] { -8, -9 }.Select(m => new XmlDocument { InnerXml = new DsSoap().Submit_Request("SJJZ.SB.sbSubmit.Fjsf", SB_CompressStr.Compress(
                "<NewDataSet>" + Pelbevio.eTax.Tests.TaxService.DeclareTests.Month(m) + "<TS_CJS_20901001><szdm>101090101</szdm><szmc>城市维护建设税</szmc><zzse>1000</zzse><sl>0.07</sl><bqynse>70</bqynse><bqybse>70</bqybse></TS_CJS_20901001><TS_CJS_20901001><bqynse>70</bqynse><bqybse>70</bqybse></TS_CJS_20901001></NewDataSet>")).Value }
                .GetElementsByTagName("yzpzxh")[0].InnerText).ToArray();
            // Only the first voucher is paid; the second stays unpaid.
            Assert.Contains("<kkfhDm>000</kkfhDm>", new DsSoap().Submit_Request("SJJZ.ZS.NFJK.Submit.nfjk", SB_CompressStr.Compress("<taxML><sfxyh>23010012026000001</sfxyh><yzpzxh>" + pzxh[0] + "</yzpzxh></taxML>")).Value);

            // the paid return's row opens its correction though the last return the search checked is unpaid
            bool opened = false;
            // The correction window is only noted and closed, never declared, so the database
            // keeps no correction from this test.
            UiRun ui = new UiRun { OnOtherForm = f => { if (f is WageDeclarationForm) { opened = true; f.BeginInvoke((Action)f.Close); } } };
            List<string> listed = Listed(ui, pzxh[0]);

            // The unpaid voucher must stay off the list, and the paid row must open with no 申报未划款
            // message.
            Assert.DoesNotContain(pzxh[1], listed);
            Assert.DoesNotContain(ui.Messages, m => m.Contains("申报未划款"));
            Assert.True(opened);
        }

        /// <summary>queries 城建、附加更正申报 for the surtax form; with a voucher number, opens that row's correction</summary>
        private static List<string> Listed(UiRun ui, string open = null)
        {
            // Every form is created, queried and closed inside ui.Run; only the voucher list
            // leaves the closure.
            List<string> listed = null;
            ui.Run(() =>
            {
                using (frmTS_SB_GZ form = new frmTS_SB_GZ())
                {
                    form.Show();
                    Application.DoEvents();
                    // The query button's handler fills dgvBXX.
                    Click(form, "toolStripButton1_Click", null, EventArgs.Empty);
                    DataGridView grid = form.Controls.Find("dgvBXX", true).OfType<DataGridView>().Single();
                    // The grid's DataSource is expected to be a List<TS_SB_CXZF>. Any other source
                    // type throws InvalidCastException here.
                    List<TS_SB_CXZF> rows = ((List<TS_SB_CXZF>)grid.DataSource).ToList();
                    listed = rows.Select(r => r.pzxh).ToList();
                    if (open != null)
                    {
                        // The row index comes from IndexOf, so a voucher that is not listed is
                        // passed on as row -1.
                        Click(form, "dgvBXX_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, listed.IndexOf(open)));
                    }
                    form.Close();
                }
            });
            return listed;
        }

        private static void Click(Form form, string handler, params object[] args)
        {
            // The handler must be a non-public instance method. If GetMethod finds no such name it
            // returns null, and Invoke then throws NullReferenceException.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        private static CellClickEventArgs CellClick(int row, int column)
        {
            // CellClickEventArgs is built through its non-public constructor with eight arguments:
            // a null view, the row, the column, x and y of 0, the left mouse button and two false
            // flags.
            return (CellClickEventArgs)Activator.CreateInstance(typeof(CellClickEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null,
                new object[] { null, row, column, 0, 0, MouseButtons.Left, false, false }, null);
        }
    }
}
