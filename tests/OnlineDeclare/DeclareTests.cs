/*
 * Runs the declaring and voiding forms against the shared TaxBureauServer fixture of the
 * "TaxBureau" collection, one fresh database copy and one replaced PublicInfo.Sys_Comp per test.
 * Each test seeds or types a return, runs the forms inside UiRun and calls private click handlers
 * by reflection through Invoke. It then checks three things: what the form listed, the messages
 * UiRun gathered (strings such as "frmOkMsg: ..."), and what FxSoap.GetSbjgNew reports for the
 * period. Dispose restores the global company and drops the database copy, so tests that edit the
 * company in place leave nothing behind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclare.Forms.SB;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.Remote;
using Pelbevio.eTax.TaxService.ClassLib;
using System.Windows.Forms;
using Xunit;

namespace Pelbevio.eTax.Tests.ODDeclare
{
    /// <summary>
    /// 国税申报's declaring screens against the stand-in bureau: 纳税申报 (frmOD_SB_Declare) packs the period's saved
    /// small-scale VAT return through SB_PackData_ZZNew's template and records the declaration the bureau accepted; 作废申报
    /// (frmOD_SB_ZFSBB) lists a period's declarations and its detail (frmOD_SB_ZFSBB_MX) voids one.
    /// </summary>
    [Collection("TaxBureau")]
    public class DeclareTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own database copy,
        /// which Dispose releases.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the company that was
        /// global before the constructor replaces it.
        /// </summary>
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;

        public DeclareTests()
        {
            // A new object each time, because tests 2 and 4 change its fields in place; the
            // taxpayer number is the one TaxBureauServer exposes.
            PublicInfo.Sys_Comp = new Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", NSRLB = 2, ZZ_XGMLX = 20, HYDM = "6510", HYDMMX = "6510",
                FxDjxh = "10112301000000000001", FxZgswjDm = "12301000000", FxZcdzxzqhszDm = "230102", FxJdxzDm = "230102001", FxZgswskfjDm = "12301020000", G3_djxh = "10112301000000000001", OD_SB_SBFS = 1, CIsDefault = 1
            };
        }

        public void Dispose()
        {
            // Puts the original object back rather than undoing the field edits; the edited copy
            // is simply dropped.
            PublicInfo.Sys_Comp = savedComp;
            db.Dispose();
        }

        /// <summary>saves the VAT reports of the period: every must-report row of the VAT category, the main table 120 with its lines</summary>
        private static void SaveSmallScaleVatReturn(string sssq, decimal dueGoods, decimal dueServices)
        {
            // The category comes from report row 100, so the must-report filter follows whatever
            // category that row holds in the database.
            int szlb = BLLInstance.CreateOD_BB_BXX().GetModel(100).SZLB;
            // Report 120 is appended and Distinct drops the duplicate if it is already a must
            // report, so each report gets exactly one header row.
            IEnumerable<int> reports = BLLInstance.CreateOD_BB_BXX().GetModelListAll().Where(b => b.SZLB == szlb && b.IsMust == 1).Select(b => b.BDH).Concat(new[] { 120 }).Distinct();
            foreach (int bdh in reports)
            {
                // One OD_BB_BSY row per report for the period; the test later expects every must
                // report the dialog lists to show as saved.
                BLLInstance.CreateOD_BB_BSY().Add(new OD_BB_BSY { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = bdh, SSSQ = sssq, LRSJ = DateTime.Now, QSSJ = "", JZSJ = "" });
            }
            // BXH is assigned on Add, so it is read back by taxpayer, report 120 and period before
            // the lines can point at it.
            int bxh = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 120, sssq).BXH;
            List<OD_ZZ_XGM_ZB> lines = Enumerable.Range(1, 24).Select(lc => new OD_ZZ_XGM_ZB
            {
                BXH = bxh, LC = lc, BQYSHW = lc == 24 ? dueGoods : 0, BQYSFW = lc == 24 ? dueServices : 0, LJYSHW = lc == 24 ? dueGoods * 3 : 0, LJYSFW = 0
            }).ToList();
            // Replaces every line of that header in one transaction, so a repeated call does not
            // double the lines.
            BLLInstance.CreateOD_ZZ_XGM_ZB().DeleteAddTran(bxh, lines);
            // the 减免税申报明细表 as its sheet saves it empty: the reduction block's lines (JmType 0), then the exemption block's
            OD_BB_BSY jm = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 123, sssq);
            // Report 123 only has a header when it was among the saved reports; otherwise no
            // reduction lines are written.
            if (jm != null)
            {
                // LC 1–4 are the first block and LC 5–8 the second, four lines each.
                BLLInstance.CreateOD_ZZ_Com_Jmmxb().DeleteAddTran(jm.BXH, Enumerable.Range(1, 8).Select(lc => new OD_ZZ_Com_Jmmxb { BXH = jm.BXH, LC = lc, JmType = lc <= 4 ? 0 : 1, JmxzDM = "", JmxzMC = "" }).ToList());
            }
        }

        [Fact]
        public void SavedReturnIsDeclaredAndRecordedWithTheVoucherTheBureauGave()
        {
            // The same month string keys the seeded rows and the OD_SB_SBXX lookup below, so both
            // refer to one period.
            string sssq = OD_SB_Date.MonthString;
            SaveSmallScaleVatReturn(sssq, 120.50m, 79.50m);

            UiRun ui = new UiRun();
            List<OD_SB_SBReport> listed = null;
            ui.Run(() =>
            {
                // The tax kind is set in the initializer, before the tax combo is chosen.
                using (frmOD_SB_Declare form = new frmOD_SB_Declare { EnumOD_SB_SZ = EnumOD_SB_SZLB.ZZS })
                {
                    // Choosing the combo item makes the form rebuild LstReport for that tax.
                    form.Controls.Find("cmbShuizhong", true).OfType<System.Windows.Forms.ComboBox>().Single().SelectedItem = "增值税";
                    // ToList copies the list before declaring, so the asserts see what was
                    // offered, not what declaring leaves.
                    listed = form.LstReport.ToList();
                    // The handler is public and called directly; the null sender is not read by
                    // the test.
                    form.tsbDeclare_Click(null, EventArgs.Empty);
                }
            });

            Assert.NotEmpty(listed);
            // A report may be unsaved only when it is optional.
            Assert.All(listed, r => Assert.True(r.IsSaved || !r.IsMust));
            // without SZQC the form opens no sheet 132, so the dialog does not ask for it
            Assert.DoesNotContain(listed, r => r.OD_BB_BXX.BDH == 132);
            Assert.Contains("frmOkMsg: 申报成功！(请进入申报管理--税费缴纳模块进行扣款)", ui.Messages);
            // Single fails unless exactly one declaration row was recorded for the period.
            OD_SB_SBXX recorded = BLLInstance.CreateOD_SB_SBXX().GetModelList("SSSQ='" + sssq + "'").Single();
            Assert.Equal(1, recorded.SBBZ);

            // The bureau lists the period's small-scale VAT declaration (the amount due its VAT answer reads is part A's).
            FxResult list = new FxSoap().GetSbjgNew(OD_SB_Date.MonthStartString, OD_SB_Date.MonthEndString);
            XmlDocument doc = new XmlDocument();
            // The answer's Value is itself XML and is parsed to search its grid rows.
            doc.LoadXml(list.Value);
            Assert.Contains(doc.SelectNodes("//sbqkGridlb").Cast<XmlNode>(), n => n.SelectSingleNode("yzpzzlDm").InnerText == "BDA0610611");
        }

        [Fact]
        public void IncomeTaxPrepaymentIsListedWithItsOwnCategoryAndDeclared()
        {
            // The constructor's company object, edited in place; Dispose still restores the
            // original.
            Sys_Comp comp = PublicInfo.Sys_Comp;
            comp.NSRLB = 1; comp.SFSDS = 1; comp.QYSDSYJLB = "A"; comp.QYSDSYJBZ = 1; comp.SFSDSNB = 1; comp.QYSDSNLB = "A"; comp.QYSDSN_A_KJLX = 1;
            comp.ZGSWJG = "12301000000"; comp.FxFddbrhfzrhyzxm = "张三";
            // Triples of row, column and text. For example, the first triple writes "按照实际利润额预缴"
            // into row 3, column 1 of the active sheet.
            object[] cells = { 3, 1, "按照实际利润额预缴", 4, 1, "一般企业", 7, 6, "100000", 8, 6, "60000", 9, 6, "40000", 15, 6, "40000", 17, 6, "10000",
                21, 6, "10000", 30, 1, "否", 30, 3, "否", 31, 1, "否", 33, 1, "350", 33, 5, "400", 34, 1, "100", 34, 5, "120", 35, 1, "否", 35, 5, "否" };
            UiRun ui = new UiRun();
            List<OD_SB_SBReport> listed = null;
            ui.Run(() =>
            {
                using (Form form = new frmOD_SD_A_YJ(EnumMonthSeasonYear.Month))
                {
                    // Show raises Load, and DoEvents lets queued messages run before fpSpread1 is
                    // looked up.
                    form.Show();
                    Application.DoEvents();
                    FarPoint.Win.Spread.SheetView sv = form.Controls.Find("fpSpread1", true).OfType<FarPoint.Win.Spread.FpSpread>().Single().ActiveSheet;
                    // Steps by three so that i, i+1 and i+2 are always one triple's row, column
                    // and text.
                    for (int i = 0; i < cells.Length; i += 3)
                    {
                        sv.Cells[(int)cells[i], (int)cells[i + 1]].Text = (string)cells[i + 2];
                    }
                    Invoke(form, "tsbSave_Click", null, EventArgs.Empty);
                }
                // No tax kind is set here; the month radio and the "所得税" combo choose the reports
                // instead.
                using (frmOD_SB_Declare form = new frmOD_SB_Declare())
                {
                    form.Controls.Find("rbMonth", true).OfType<RadioButton>().Single().Checked = true;
                    form.Controls.Find("cmbShuizhong", true).OfType<ComboBox>().Single().SelectedItem = "所得税";
                    listed = form.LstReport.ToList();
                    form.tsbDeclare_Click(null, EventArgs.Empty);
                }
            }, 120000);

            // the prepayment's own reports (category 421 without its 2015 set), not the annual return's must reports
            Assert.All(listed, r => Assert.True(r.OD_BB_BXX.UISZDM == 421 && r.OD_BB_BXX.BDH != 510));
            // Report 516 counts as saved only because of the prepayment form's save above.
            Assert.Contains(listed, r => r.OD_BB_BXX.BDH == 516 && r.IsSaved);
            Assert.Contains("frmOkMsg: 申报成功！(请进入申报管理--税费缴纳模块进行扣款)", ui.Messages);
        }

        [Fact]
        public void DeclarationIsListedForVoidAndItsDetailVoidsIt()
        {
            // a month of its own: the bureau refuses a second surtax declaration of a period
            DateTime month = DateTime.Today.AddDays(1 - DateTime.Today.Day).AddMonths(-5);
            // q is the month's first day and z its last: for a 30-day month, AddMonths(1) then
            // AddDays(-1) lands on the 30th.
            string q = month.ToString("yyyy-MM-dd"), z = month.AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
            // The surtax declaration is submitted straight through DsSoap with a compressed XML
            // body, without any form, so the void screen has something to find.
            DsResult declared = new DsSoap().Submit_Request("SJJZ.SB.sbSubmit.Fjsf", SB_CompressStr.Compress(
                "<NewDataSet><TS_CJS_20901001><skssqq>" + q + "</skssqq><skssqz>" + z + "</skssqz><bqybse>35</bqybse></TS_CJS_20901001></NewDataSet>"));
            // On failure the bureau's answer text is shown as the assert message.
            Assert.True(declared.Flag, declared.Value);
            // The voucher number is the first yzpzxh element of the answer; the void later looks
            // for it.
            string pzxh = new XmlDocument { InnerXml = declared.Value }.GetElementsByTagName("yzpzxh")[0].InnerText;

            // the detail is answered after the tick that found it: its void asks first, and a tick does not run inside itself
            UiRun ui = new UiRun { OnOtherForm = f => { if (f is frmOD_SB_ZFSBB_MX) f.BeginInvoke((Action)(() => Invoke(f, "btnZf_Click", null, EventArgs.Empty))); } };
            List<string> listed = null, left = null;
            ui.Run(() =>
            {
                using (frmOD_SB_ZFSBB form = new frmOD_SB_ZFSBB())
                {
                    form.Show();
                    // The range must cover the month submitted above, or the search lists nothing.
                    form.Controls.Find("dateTimePicker1", true).OfType<DateTimePicker>().Single().Value = DateTime.Parse(q);
                    form.Controls.Find("dateTimePicker2", true).OfType<DateTimePicker>().Single().Value = DateTime.Parse(z);
                    Invoke(form, "tsbSearch_Click", null, EventArgs.Empty);
                    DataGridView grid = form.Controls.Find("dgvBXX", true).OfType<DataGridView>().Single();
                    // Column 0 of each grid row holds a voucher number.
                    listed = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToList();
                    // The double-clicked row is the position of the submitted voucher among the
                    // listed numbers.
                    Invoke(form, "dgvBXX_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, listed.IndexOf(pzxh)));
                    // Read again after the detail's void has run, which should have removed the
                    // voucher's row.
                    left = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToList();
                }
            });

            Assert.Contains(pzxh, listed);
            Assert.Contains("frmOkMsg: 作废成功！", ui.Messages);
            Assert.DoesNotContain(pzxh, left);
            // Searches the bureau's raw answer text for the same range, so the voucher must be
            // gone anywhere in it.
            Assert.DoesNotContain(pzxh, new FxSoap().GetSbjgNew(q, z).Value);
        }

        [Fact]
        public void VoidOfABPrepaymentStopsAtTheFailedDetailQuery()
        {
            // the bureau's address of that deployment (8006) turns on the deadline checks; a taxpayer with no declaration
            string cfg = System.IO.Path.Combine(Application.StartupPath, "DzCfg.xml");
            // The config file's bytes are kept so finally can write them back exactly.
            byte[] saved = System.IO.File.ReadAllBytes(cfg);
            System.IO.File.WriteAllText(cfg, System.Text.Encoding.UTF8.GetString(saved).Replace("/wssb/", "/8006/wssb/"));
            // Edits the constructor's company object, which Dispose replaces with the original.
            PublicInfo.Sys_Comp.NSRSBH = "912301000000000050";
            UiRun ui = new UiRun();
            try
            {
                ui.Run(() =>
                {
                    using (frmOD_SB_ZFSBB form = new frmOD_SB_ZFSBB())
                    {
                        form.Show();
                        DataGridView grid = form.Controls.Find("dgvBXX", true).OfType<DataGridView>().Single();
                        // A hand-made row; column 0 holds the voucher number the failed query
                        // message names.
                        grid.Rows.Add("10000000000000000001", "企业所得税（核定征收）月季度预缴纳税申报表（B类）", DateTime.Today.ToString("yyyy-MM-dd"), "", "", 0d, "网上申报", "1");
                        // Row 0 is the hand-made row.
                        Invoke(form, "dgvBXX_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, 0));
                    }
                });
            }
            finally
            {
                // Restores the config even when Run throws, so later tests use the usual address.
                System.IO.File.WriteAllBytes(cfg, saved);
            }

            // Exactly one message, so nothing else is shown after the failed detail query.
            Assert.Equal(new[] { "frmErrorMsg: 没有查询到凭证序号为10000000000000000001的申报记录" }, ui.Messages);
        }

        /// <summary>
        /// Looks up a non-public instance method by name and calls it. A wrong name leaves
        /// GetMethod null, and an exception thrown by the handler arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        private static void Invoke(Form form, string handler, params object[] args)
        {
            form.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, args);
        }
    }
}
