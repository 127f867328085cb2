/*
 * Declares general, withholding and quarterly income tax returns through their own forms. It then
 * checks how query, payment, filing-list and feedback screens name and list them. Due writes the
 * registration and due-filing rows a form needs before it opens. Declare shows a form, lets the
 * test fill and save its sheets, and answers the declare dialog through the resource-tax helper.
 * Sheet and Line locate and fill a sheet by the report number in its Tag. The constructor installs
 * a company with the fields these forms read, and Dispose restores the previous one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.Remote;
using Xunit;

namespace Pelbevio.eTax.Tests.TaxService
{
    /// <summary>
    /// 地税申报's records of a declaration: 通用申报 is named (申报查询) and 通用申报 and 通用代扣代缴 are paid (申报划款) under
    /// the levy picked on their sheets, a declared 通用申报 is paid under its form and listed in 申报清册 as 政府基金-其他, and a quarterly return's 申报反馈 shows its quarter before its feedback is downloaded.
    /// </summary>
    [Collection("TaxBureau")]
    public class GeneralLevyTests : IDisposable
    {
        private const string Djxh = "10112301000000000001";
        private readonly StartingDbCopy db = new StartingDbCopy();
        /// <summary>
        /// Captured before the constructor replaces the company, so Dispose can put it back.
        /// </summary>
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;

        public GeneralLevyTests()
        {
            PublicInfo.Sys_Comp = new Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", HYDM = "1512", FxDjxh = Djxh, G3_djxh = Djxh, G3_nsrztDm = "03",
                FxZgswjDm = "12301020000", G3_zgswjDm = "12301020000", G3_lrrDm = "", ZGSWJG = "12301020000", OD_SB_SBFS = 1,
                G3_scjydlxdh = "0451-00000000", G3_fddbrsfzjhm = "230102198001010011", G3_fddbrsfzjlxDm = "201", G3_djzclxDm = "110",
                OD_SB_DLRMC = "", OD_SB_DLRDZ = "", G3_fddbrxm = "张三", OD_SB_KJZG = "", G3_ssglyDm = "12301020101", G3_bsrxm = "张三", G3_Zcdz = "哈尔滨", G3_scjydz = "哈尔滨",
                QYSDSYJLB = "A"
            };
        }

        public void Dispose()
        {
            PublicInfo.Sys_Comp = savedComp;
            db.Dispose();
        }

        private static void Call(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static SheetView Sheet(Form form, int bdh)
        {
            // Sheets carry their report number in Tag; Single needs exactly one match, and the
            // cast throws on a sheet whose Tag is not an int.
            return form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single().Sheets.Cast<SheetView>().Single(s => (int)s.Tag == bdh);
        }

        /// <summary>the registration of a levy item and its 应申报 record of this month (zsdlfs 0 own, 1 withheld), as the extraction stores them</summary>
        private static void Due(string zsxm, string zspm, string nsqx, string zsdlfs)
        {
            // The registration stays valid from its start to the far end date, so it covers any
            // month the test runs in.
            DbHelperSQL.ExecuteSql("INSERT INTO TS_SFZRDXXB (DJXH, ZSXM_DM, ZSPM_DM, NSQX_DM, ZSDLFS_DM, YXBZ, HY_DM, RDYXQQ, RDYXQZ) VALUES ('" + Djxh + "', '" + zsxm + "', '" + zspm + "', '" + nsqx + "', '" + zsdlfs + "', 'Y', '1512', '2018-01-01', '9999-12-31')");
            DbHelperSQL.ExecuteSql("INSERT INTO TS_YSBXX (DJXH, NSRSBH, ZSXM_DM, ZSPM_DM, NSQXDM, ZSDLFSDM, ND, YF, SKSSQQ, SKSSQZ, SBQX) VALUES ('" + Djxh + "', '"
                + TaxBureauServer.Nsrsbh + "', '" + zsxm + "', '" + zspm + "', '" + nsqx + "', '" + zsdlfs + "', '" + DateTime.Now.Year + "', '" + DateTime.Now.Month.ToString("00") + "', '20261101', '20261130', '2026-12-15')");
        }

        private static void Line(SheetView s, int row, params string[] cells)
        {
            // A null entry leaves that cell as the form filled it, so callers can skip leading
            // columns.
            for (int c = 0; c < cells.Length; c++)
                if (cells[c] != null) s.Cells[row, c].Text = cells[c];
        }

        /// <summary>opens the form, lets fill save its sheets and declares it through the declare dialog</summary>
        private static void Declare(UiRun ui, Func<Form> open, Action<Form> fill)
        {
            // Every declare dialog that opens is handed to the resource-tax tests' helper with a
            // callback that does nothing.
            ui.OnOtherForm = f => { if (f is frmTS_SB_Declare) ResourceTaxReliefTests.DeclareWhenListed(f, () => { }); };
            ui.Run(() =>
            {
                using (Form form = open())
                {
                    form.Show();
                    // DoEvents lets the form's load handlers run before fill touches its sheets.
                    Application.DoEvents();
                    fill(form);
                    Call(form, "tsbDeclare_Click");
                    form.Close();
                }
            });
        }

        [Fact]
        public void GeneralReturnIsNamedAndItAndWithholdingArePaidUnderTheLevyPickedOnTheirSheets()
        {
            // One own-filed general levy (zsdlfs 0) and one withheld resource tax (zsdlfs 1), each
            // due this month.
            Due("39900", "399001010", "11", "0");
            Due("10107", "101071101", "06", "1");
            // dssz "1" enables the agreement for taxes, so both declarations can be listed for
            // payment.
            BLLInstance.CreateTS_SB_SFXY().DeleteAddTran(Djxh, new List<TS_SB_SFXY>
            {
                new TS_SB_SFXY { djxh = Djxh, nsrsbh = TaxBureauServer.Nsrsbh, sfxyh = "23010012026000001", jkzh = "6200000000000000", jkzhmc = "示例纳税人有限公司", dssz = "1", dssbf = "0", dsqt = "0", gssz = "", gsqt = "0" }
            });
            UiRun ui = new UiRun();
            Declare(ui, () => new frmTS_TYSB(), f =>
            {
                SheetView s = Sheet(f, 20002001);
                Line(s, 5, null, null, null, null, "10000", "0", "10000", "1", "0", "100", "0", "0", "100");
                // The last row takes an ID type code in column 3 and an ID number in column 9.
                s.Cells[s.RowCount - 1, 3].Value = "201";
                s.Cells[s.RowCount - 1, 9].Text = "230102198001010011";
                Call(f, "tsbSave_Click");
            });
            // 通用代扣代缴: the 报告表 and its 明细 keep the 征收项目 by the name they show
            Declare(ui, () => new frmTS_DKDJ(), f =>
            {
                Line(Sheet(f, 29901001), 4, "资源税", "101071101", "2026-11-01", "2026-11-30", "煤炭", "10000", "", "0.06", "0", "600", "600");
                Call(f, "tsbSave_Click");
                // The private flag is set before the active sheet switches to the detail sheet, so
                // the save below works on that sheet.
                f.GetType().GetField("bIsClickSheet", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, true);
                f.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single().ActiveSheet = Sheet(f, 29901002);
                Line(Sheet(f, 29901002), 5, "1", "91230100000000000X", "示例供货商", "资源税", "101071101", "2026-11-01", "2026-11-30", "煤炭", "", "10000", "", "", "0.06", "", "", "600", "600");
                Call(f, "tsbSave_Click");
            });
            string[] named = null, paid = null;
            ui.Run(() =>
            {
                using (frmTS_SB_Result result = new frmTS_SB_Result())
                {
                    result.Show();
                    Call(result, "toolStripButton1_Click");
                    // Names are sorted so the comparison does not depend on grid order.
                    named = result.Controls.Find("dgvBXX", true).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["SZ"].Value).OrderBy(n => n).ToArray();
                    result.Close();
                }
                using (frmTS_SB_HK form = new frmTS_SB_HK())
                {
                    form.Show();
                    Assert.True(form.UpdateFKXXALL());
                    // as string leaves a null entry for any cell whose value is not a string.
                    paid = form.Controls.Find("dgvBXX", true).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => r.Cells["zsxmdm"].Value as string).ToArray();
                    form.Close();
                }
            });
            // Both declarations, the general return and the withholding report, must have
            // succeeded.
            Assert.Equal(2, ui.Messages.Count(m => m.StartsWith("frmOkMsg: 申报成功")));
            Assert.Equal(new[] { "代扣代缴、代收代缴税款报告表", "其他收入" }, named);
            Assert.Contains("其他收入", paid);
            Assert.Contains("资源税", paid);
        }

        [Fact]
        public void DeclaredGeneralReturnIsPaidUnderItsFormAndListedAsGovernmentFundOther()
        {
            // May's 通用申报: a period no other test declares 通用申报 for to the shared stand-in
            Due("39900", "399001010", "11", "0");
            // Moves every due-filing row, including the one Due just wrote, so the return is filed
            // for a month no other test declares.
            DbHelperSQL.ExecuteSql("UPDATE TS_YSBXX SET SKSSQQ = '20260501', SKSSQZ = '20260531'");
            BLLInstance.CreateTS_SB_SFXY().DeleteAddTran(Djxh, new List<TS_SB_SFXY> { new TS_SB_SFXY { djxh = Djxh, nsrsbh = TaxBureauServer.Nsrsbh, sfxyh = "23010012026000001", jkzh = "6200000000000000", jkzhmc = "示例纳税人有限公司", dssz = "1", dssbf = "0", dsqt = "0", gssz = "", gsqt = "0" } });
            UiRun ui = new UiRun();
            Declare(ui, () => new frmTS_TYSB(), f =>
            {
                SheetView s = Sheet(f, 20002001);
                Line(s, 5, null, null, null, null, "10000", "0", "10000", "1", "0", "100", "0", "0", "100");
                s.Cells[s.RowCount - 1, 3].Value = "201";
                s.Cells[s.RowCount - 1, 9].Text = "230102198001010011";
                Call(f, "tsbSave_Click");
            });
            // The static month is kept so it can be restored after the filing list has been loaded
            // for the declared month.
            string form = null, month = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.MonthString;
            List<string> listed = null;
            ui.Run(() =>
            {
                using (frmTS_SB_HK hk = new frmTS_SB_HK())
                {
                    hk.Show();
                    Assert.True(hk.UpdateFKXXALL());
                    // Single requires exactly one payment row with that period start and levy
                    // name.
                    form = hk.Controls.Find("dgvBXX", true).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                        .Single(r => "2026-05-01".Equals(r.Cells["sqq"].Value) && "其他收入".Equals(r.Cells["zsxmdm"].Value)).Cells["yzpzzlmc"].Value as string;
                    hk.Close();
                }
                using (frmTS_SB_Result result = new frmTS_SB_Result())
                {
                    result.Show();
                    Assert.True(result.UpdateFKXXALL());
                    result.Close();
                }
                // Switching the static month makes MonthStartString and MonthEndString cover the
                // declared month for the filing-list query.
                Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.MonthString = "2026-5";
                listed = new Pelbevio.eTax.OnlineDeclare.ClassLib.dishuiQC().ZHCS_LoadQC_DS(Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.MonthStartString, Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.MonthEndString).Select(q => q.YzpzzlMc + " " + q.YzpzzlDm).ToList();
                Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Date.MonthString = month;
            });
            Assert.Equal("《政府基金(费)》", form);
            // 申报清册 lists it once, under the code of the filing list's 通用申报表（基金规费）, which it stands for
            Assert.Equal(new[] { "政府基金-其他 BDA0610297" }, listed);
        }

        [Fact]
        public void QuarterlyIncomeTaxFeedbackShowsItsQuarterBeforeTheFeedbackIsDownloaded()
        {
            // NSQX 08 registers the income tax as due quarterly, which the season-declare form
            // reads.
            Due("10104", "101040001", "08", "0");
            UiRun ui = new UiRun();
            Declare(ui, () => new frmTS_SD_A_YJ(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumMonthSeasonYear.SeasonDeclare), f =>
            {
                SheetView s = Sheet(f, 516);
                s.Cells[7, 6].Text = "5000";
                s.Cells[9, 6].Text = "1000";
                s.Cells[17, 6].Text = "250";
                // The cells typed are the income figures and the choice the quarterly form needs
                // before it can be saved.
                s.Cells[35, 5].Value = 1;
                Call(f, "tsbSave_Click");
            });
            string period = null;
            ui.Run(() =>
            {
                // SZLB=2 selects the single declaration just made; its QJLSH tells the feedback
                // form which declaration to show.
                using (frmTS_SB_Feedback feedback = new frmTS_SB_Feedback { QJLSH = BLLInstance.CreateTS_SB_SBXX().GetModelList("SZLB=2").Single().QJLSH })
                {
                    feedback.Show();
                    SheetView s = feedback.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single().ActiveSheet;
                    // Row 2 shows the start of the period in column 1 and its end in column 3.
                    period = s.Cells[2, 1].Text + " " + s.Cells[2, 3].Text;
                    feedback.Close();
                }
            });
            Assert.Contains(ui.Messages, m => m.StartsWith("frmOkMsg: 申报成功"));
            // The quarter runs from SeasonDate to three months later less a day, so a quarter
            // starting on the 1st ends on the last day of its third month.
            Assert.Equal(TS_SB_Date.SeasonDate.ToString("yyyy年MM月dd日") + " " + TS_SB_Date.SeasonDate.AddMonths(3).AddDays(-1).ToString("yyyy年MM月dd日"), period);
        }
    }
}
