using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.Remote;
using Xunit;

namespace Pelbevio.eTax.Tests.TaxService
{
    /// <summary>
    /// Local taxes B (return data part I): the returns 地税申报 opens for the month's 应申报 records the extraction stores,
    /// their report rows and layouts, and the declare dialog that sends a saved return to the stand-in bureau.
    /// </summary>
    [Collection("TaxBureau")]
    public class LocalTaxesPartITests : IDisposable
    {
        private const string Djxh = "10112301000000000001";
        private readonly StartingDbCopy db = new StartingDbCopy();
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;

        public LocalTaxesPartITests()
        {
            PublicInfo.Sys_Comp = new Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", HYDM = "1512", FxDjxh = Djxh, G3_djxh = Djxh, G3_nsrztDm = "03",
                FxZgswjDm = "12301020000", G3_zgswjDm = "12301020000", G3_lrrDm = "", ZGSWJG = "12301020000", OD_SB_SBFS = 1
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

        private static FpSpread Spread(Form form)
        {
            return (FpSpread)form.GetType().GetField("fpSpread1", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        /// <summary>the month's 应申报 record and the registration (its industry) of a local levy item, as the base-data extraction stores them</summary>
        private static void Due(string zsxm, string zspm, string yzpzzl)
        {
            DbHelperSQL.ExecuteSql("INSERT INTO TS_SFZRDXXB (DJXH, ZSXM_DM, ZSPM_DM, ZSDLFS_DM, YXBZ, HY_DM) VALUES ('" + Djxh + "', '" + zsxm + "', '" + zspm + "', '0', 'Y', '1512')");
            DbHelperSQL.ExecuteSql("INSERT INTO TS_YSBXX (DJXH, NSRSBH, ZSXM_DM, ZSPM_DM, NSQXDM, ZSDLFSDM, ND, YF, YZPZZLDM, SKSSQQ, SKSSQZ, SBQX) VALUES ('" + Djxh + "', '"
                + TaxBureauServer.Nsrsbh + "', '" + zsxm + "', '" + zspm + "', '06', '0', '" + DateTime.Now.Year + "', '" + DateTime.Now.Month.ToString("00") + "', '" + yzpzzl + "', '20261101', '20261130', '2026-12-15')");
        }

        [Fact]
        public void TobaccoReturnSavesItsPurchasesShowsThemAgainAndIsDeclaredThroughTheDeclareDialog()
        {
            Due("10120", "101200100", "BDA0610088");
            UiRun ui = new UiRun
            {
                // the declare dialog the form's 申报 opens: its own 申报, then closed (posted, so that the boxes it shows are answered)
                OnOtherForm = f => { if (f is frmTS_SB_Declare) f.BeginInvoke(new Action(() => { Call(f, "tsbDeclare_Click"); f.Close(); })); }
            };
            string shown = null;
            ui.Run(() =>
            {
                for (int pass = 0; pass < 2; pass++)
                {
                    using (frmTS_YANYS form = new frmTS_YANYS())
                    {
                        form.Show();
                        Application.DoEvents();
                        SheetView sheet = Spread(form).Sheets.Cast<SheetView>().Single(s => (int)s.Tag == 22001001);
                        if (pass == 0)
                        {
                            sheet.Cells[6, 0].Text = "10000";
                            sheet.Cells[6, 2].Text = "20";
                            Call(form, "tsbSave_Click");
                        }
                        else
                        {
                            shown = sheet.Cells[6, 0].Text;
                            Call(form, "tsbDeclare_Click");
                        }
                        form.Close();
                    }
                }
            });
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            Assert.Equal("10000.00", shown);
            Assert.Contains(ui.Messages, m => m.StartsWith("frmOkMsg: 申报成功"));
            Assert.Single(BLLInstance.CreateTS_SB_SBXX().GetModelList("SSSQ='20261101-20261130'"));
        }

        [Fact]
        public void EntrustedCollectionReportOpensWithItsLayoutsSheets()
        {
            UiRun ui = new UiRun();
            string[] labels = null;
            ui.Run(() =>
            {
                using (frmTS_WTDZSK form = new frmTS_WTDZSK())
                {
                    form.Show();
                    Application.DoEvents();
                    FpSpread spread = Spread(form);
                    Assert.Equal(new[] { "报告表", "明细报告表" }, spread.Sheets.Cast<SheetView>().Select(s => s.SheetName).ToArray());
                    SheetView report = spread.ActiveSheet;
                    labels = new[] { report.Cells[2, 0].Text, report.Cells[report.RowCount - 7, 0].Text };
                    form.Close();
                }
            });
            Assert.Equal(new[] { "代征人纳税人识别号", "合计" }, labels);
        }

        [Fact]
        public void VehicleTaxReturnTakesTheVehiclesFromTheBureauSavesThemAndIsDeclared()
        {
            Due("10114", "101140101", "BDA0610750");
            Sys_Comp comp = PublicInfo.Sys_Comp;
            comp.DHHM = comp.G3_scjydlxdh = "0451-00000000";
            comp.G3_fddbrxm = "张三";
            comp.G3_Zcdz = "哈尔滨市道里区示例路1号";
            comp.G3_fddbrsfzjhm = "230102198001010011";
            comp.G3_djzclxDm = "";
            comp.G3_fddbrsfzjlxDm = "201";
            UiRun ui = new UiRun
            {
                OnOtherForm = f => { if (f is frmTS_SB_Declare) f.BeginInvoke(new Action(() => { Call(f, "tsbDeclare_Click"); f.Close(); })); }
            };
            string[] shown = null;
            ui.Run(() =>
            {
                for (int pass = 0; pass < 2; pass++)
                {
                    using (frmTS_CCS form = new frmTS_CCS())
                    {
                        form.Show();
                        Application.DoEvents();
                        SheetView sheet = Spread(form).Sheets.Cast<SheetView>().Single(s => (int)s.Tag == 21401001);
                        if (pass == 0)
                        {
                            Call(form, "tsbExtract_Click");
                            Call(form, "tsbSave_Click");
                        }
                        else
                        {
                            shown = new[] { sheet.Cells[8, 2].Text, sheet.Cells[9, 2].Text, sheet.Cells[8, 8].Text };
                            Call(form, "tsbDeclare_Click");
                        }
                        form.Close();
                    }
                }
            });
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            Assert.Equal(new[] { "LSVAA4182E2000001", "LGBH52E02E0000002", "480.00" }, shown);
            Assert.Contains(ui.Messages, m => m.StartsWith("frmOkMsg: 申报成功"));
        }

        [Fact]
        public void IncomeTaxPrepaymentIsDeclaredForTheQuarterItWasSavedUnder()
        {
            Due("10104", "101040001", "BDA0611033");
            PublicInfo.Sys_Comp.QYSDSYJLB = "A";
            UiRun ui = new UiRun
            {
                OnOtherForm = f => { if (f is frmTS_SB_Declare) f.BeginInvoke(new Action(() => { Call(f, "tsbDeclare_Click"); f.Close(); })); }
            };
            ui.Run(() =>
            {
                for (int pass = 0; pass < 2; pass++)
                {
                    using (frmTS_SD_A_YJ form = new frmTS_SD_A_YJ(Pelbevio.eTax.OnlineDeclare.ClassLib.EnumMonthSeasonYear.SeasonDeclare))
                    {
                        form.Show();
                        Application.DoEvents();
                        Call(form, pass == 0 ? "tsbSave_Click" : "tsbDeclare_Click");
                        form.Close();
                    }
                }
            });
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            Assert.Contains(ui.Messages, m => m.StartsWith("frmOkMsg: 申报成功"));
            Assert.Single(BLLInstance.CreateTS_SB_SBXX().GetModelList("SSSQ='" + Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.SeasonString + "'"));
        }

        [Fact]
        public void FilingListLeavesOutALocalIncomeTaxRecordOfNeitherTheMonthNorTheQuarter()
        {
            DateTime q = DateTime.Parse(OD_SB_Date.MonthStartString), z = DateTime.Parse(OD_SB_Date.MonthEndString);
            foreach (string sssq in new[] { OD_SB_Date.MonthString, OD_SB_Date.YearString })
                BLLInstance.CreateTS_SB_SBXX().Add(new DeclarationInfo { NSRSBH = TaxBureauServer.Nsrsbh, DJXH = Djxh, ZSXM_DM = "10104", PZZL_DM = "BDA0611033",
                    QSSQ = q, ZZSQ = z, SSSQ = sssq, SBRQ = DateTime.Now, LRRQ = DateTime.Now, CLTIMESTAMP = DateTime.Now });
            Assert.Equal(new[] { "企业所得税月度(A类)" }, new dishuiQC().ZHCS_LoadQC_DS(OD_SB_Date.MonthStartString, OD_SB_Date.MonthEndString).Select(f => f.YzpzzlMc));
        }
    }
}
