using System;
using System.Collections.Generic;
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
    /// The national financial statements (part E of the return data): each statement form the tree picks by the company's
    /// accounting system (Sys_Comp.CW_LB) opens its sheets from the report rows and layouts, checks a sheet as its code does
    /// and saves figures that show again in a new form.
    /// </summary>
    public class FinancialStatementTests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;

        public void Dispose()
        {
            PublicInfo.Sys_Comp = savedComp;
            db.Dispose();
        }

        private static void Company(int cwLb)
        {
            PublicInfo.Sys_Comp = new Sys_Comp { NSRSBH = "912301000000000001", NSRMC = "示例纳税人有限公司", G3_djxh = "10112301000000000001", FxDjxh = "10112301000000000001", CIsDefault = 1, CW_LB = cwLb, CW_YJNBZ = 2 };
        }

        private static void Call(Form form, string method, bool withArgs = true)
        {
            form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, new object[] { null, withArgs ? EventArgs.Empty : null });
        }

        /// <summary>Makes the sheet of report bdh the active one the way a tab click does, so that its layout and data load.</summary>
        private static SheetView Show(Form form, int bdh)
        {
            FpSpread spread = (FpSpread)form.GetType().GetField("fpSpread1", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
            SheetView sheet = spread.Sheets.Cast<SheetView>().Single(s => (int)s.Tag == bdh);
            Call(form, "fpSpread1_SheetTabClick", false);
            spread.ActiveSheet = sheet;
            Call(form, "fpSpread1_ActiveSheetChanged");
            return spread.ActiveSheet;
        }

        /// <summary>Opens the form, types the figures into sheet bdh and saves it with the form's 保存; then reads the cells in a new form.</summary>
        private static string[] SaveAndReload(Func<Form> make, int bdh, int[][] cells, string text, UiRun ui, Action<SheetView> fill = null)
        {
            string[] shown = null;
            ui.Run(() =>
            {
                for (int pass = 0; pass < 2; pass++)
                {
                    Form form = make();
                    form.Show();
                    Application.DoEvents();
                    SheetView sheet = Show(form, bdh);
                    if (pass == 0)
                    {
                        foreach (int[] c in cells)
                        {
                            Assert.False(sheet.Cells[c[0], c[1]].Locked, form.Name + " " + bdh + ": [" + c[0] + "," + c[1] + "] is not an input cell");
                            sheet.Cells[c[0], c[1]].Text = text;
                        }
                        if (fill != null) fill(sheet);
                        Call(form, "tsbSave_Click");
                    }
                    else
                    {
                        shown = cells.Select(c => sheet.Cells[c[0], c[1]].Text).ToArray();
                    }
                    form.Close();
                    form.Dispose();
                }
            });
            return shown;
        }

        [Fact]
        public void EachStatementFormSavesItsBalanceSheetAndShowsItAgain()
        {
            // CW_LB, the form the tree opens for it, the balance sheet and its two totals (assets; liabilities and equity), which the checks compare
            var forms = new List<Tuple<int, Func<Form>, int, int[][]>>
            {
                Tuple.Create<int, Func<Form>, int, int[][]>(1, () => new frmOD_CW_XQY(), 913, new[] { new[] { 36, 2 }, new[] { 36, 6 } }),
                Tuple.Create<int, Func<Form>, int, int[][]>(0, () => new frmOD_CW_YBQY(), 924, new[] { new[] { 39, 2 }, new[] { 45, 6 } }),
                Tuple.Create<int, Func<Form>, int, int[][]>(99, () => new frmOD_CW_JTQY(), 914, new[] { new[] { 39, 2 }, new[] { 45, 6 } }),
                Tuple.Create<int, Func<Form>, int, int[][]>(3, () => new frmOD_CW_YH(), 934, new[] { new[] { 40, 2 }, new[] { 40, 6 } }),
                Tuple.Create<int, Func<Form>, int, int[][]>(4, () => new frmOD_CW_BX(), 944, new[] { new[] { 47, 2 }, new[] { 47, 6 } }),
                Tuple.Create<int, Func<Form>, int, int[][]>(5, () => new frmOD_CW_ZQ(), 954, new[] { new[] { 43, 2 }, new[] { 43, 6 } }),
                Tuple.Create<int, Func<Form>, int, int[][]>(6, () => new frmOD_CW_DB(), 963, new[] { new[] { 53, 2 }, new[] { 53, 6 } }),
                Tuple.Create<int, Func<Form>, int, int[][]>(8, () => new frmOD_CW_SY(), 971, new[] { new[] { 33, 2 }, new[] { 33, 6 } }),
                Tuple.Create<int, Func<Form>, int, int[][]>(7, () => new frmOD_CW_FZ(), 994, new[] { new[] { 3, 2 }, new[] { 15, 3 } }),
            };
            foreach (var f in forms)
            {
                Company(f.Item1);
                UiRun ui = new UiRun();
                string[] shown = SaveAndReload(f.Item2, f.Item3, f.Item4, "1500", ui);
                Assert.True(ui.Messages.Contains("frmOkMsg: 保存成功！"), f.Item3 + ": " + string.Join(" | ", ui.Messages));
                Assert.True(shown.SequenceEqual(new[] { "1500.00", "1500.00" }), f.Item3 + ": " + string.Join(",", shown) + " | " + string.Join(" | ", ui.Messages) + " | " + Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Query("select group_concat(BXH||':'||BDH||':'||SSSQ) from OD_BB_BSY").Tables[0].Rows[0][0] + " | " + Pelbevio.eTax.Common.DBUtility.DbHelperSQL.Query("select group_concat(LC||'='||QMYE) from OD_CW_XQY_Zcfzb").Tables[0].Rows[0][0]);
            }
        }

        [Fact]
        public void TheRelatedPartyReportChecksItsSummaryAndSavesIt()
        {
            Company(0);
            // 列1 of the summary's first line wants G102000 chosen as well, which it is not
            UiRun refused = new UiRun();
            SaveAndReload(() => new frmOD_GL(), 8003, new[] { new[] { 5, 2 } }, "100", refused);
            Assert.Contains(refused.Messages, m => m.Contains("需要填写表G102000"));
            // 债资比例 needs no other sheet: with the 400 question answered (否), it is saved and shows again
            UiRun ui = new UiRun();
            string[] shown = SaveAndReload(() => new frmOD_GL(), 8003, new[] { new[] { 22, 0 }, new[] { 22, 3 } }, "250", ui, s => s.Cells[26, 2].Value = 1);
            Assert.True(ui.Messages.Contains("frmOkMsg: 保存成功！"), string.Join(" | ", ui.Messages));
            Assert.Equal(new[] { "250.00", "250.00" }, shown);
        }

        [Fact]
        public void TheLocalRelatedPartyReportSavesItsSummaryAndAPartyWithItsCountry()
        {
            Company(0);
            UiRun ui = new UiRun();
            string[] shown = SaveAndReload(() => new Pelbevio.eTax.TaxService.Forms.frmTS_GL(), 8003, new[] { new[] { 22, 0 } }, "80", ui, s => s.Cells[26, 2].Value = 1);
            Assert.True(ui.Messages.Contains("frmOkMsg: 保存成功！"), string.Join(" | ", ui.Messages));
            Assert.Equal(new[] { "80.00" }, shown);
            // a related party: its country cell starts as 中华人民共和国, which the local country list holds
            UiRun party = new UiRun();
            string[] named = SaveAndReload(() => new Pelbevio.eTax.TaxService.Forms.frmTS_GL(), 8004, new[] { new[] { 4, 1 } }, "示例关联企业", party,
                s => { s.Cells[4, 2].Text = "1 法人"; s.Cells[4, 4].Text = "税务登记证"; s.Cells[4, 5].Text = "912301000000000002"; s.Cells[4, 6].Text = "A"; s.Cells[4, 7].Text = "2026-01-01"; s.Cells[4, 8].Text = "2026-12-31"; });
            Assert.True(party.Messages.Contains("frmOkMsg: 保存成功！"), string.Join(" | ", party.Messages));
            Assert.Equal(new[] { "示例关联企业" }, named);
        }

        [Fact]
        public void TheSmallEnterpriseBalanceSheetIsRefusedWithoutItsTotal()
        {
            Company(1);
            UiRun ui = new UiRun();
            SaveAndReload(() => new frmOD_CW_XQY(), 913, new[] { new[] { 6, 2 } }, "10", ui);
            Assert.Contains(ui.Messages, m => m.StartsWith("frmWarnMsg: 资产负债表：") && m.EndsWith("30行“资产总计期末余额必须大于0.00”，保存失败"));
        }
    }
}
