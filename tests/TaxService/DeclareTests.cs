/*
 * Runs the declaring and paying screens of the tax service against the bureau server shared by the
 * TaxBureau collection and checks what they record locally. Surtax data saved by SaveSurtaxReturn
 * is declared through the declare dialog and read back from the declaration table. A declaration
 * submitted straight over SOAP is paid through the payment screen. Two pension screens are
 * exercised with a tripartite agreement that enables fees rather than taxes. Handlers are invoked
 * by reflection with Click, so no real mouse input is involved. The constructor swaps in a test
 * company and Dispose puts back the one found before.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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
    /// 地税申报's declaring screens against the stand-in bureau: the declare dialog (frmTS_SB_Declare) sends the period's
    /// saved surtax return and records the voucher and amount the bureau answers; 申报划款 (frmTS_SB_HK) lists what is
    /// declared and unpaid and pays it from the tripartite agreement set for taxes; 其他社保费申报划款 (frmTS_QTSBSB) fetches the
    /// month's social-insurance plan and pays a chosen line from the agreement set for fees.
    /// </summary>
    [Collection("TaxBureau")]
    public class DeclareTests : IDisposable
    {
        private const string Djxh = "10112301000000000001";
        private const string Period = "20261101-20261130";
        private readonly StartingDbCopy db = new StartingDbCopy();
        /// <summary>
        /// Captured when the field initialises, before the constructor replaces
        /// PublicInfo.Sys_Comp, so Dispose can restore the previous company.
        /// </summary>
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;
        private readonly string data;

        /// <summary>
        /// The server comes from the collection fixture and is shared with other classes, so every
        /// change to its data file must be undone, as PensionPaymentOfTwoPlanLinesPaysBothLines
        /// does.
        /// </summary>
        public DeclareTests(TaxBureauServer bureau)
        {
            // Reads the server's private folder field to locate the XML file it serves its data
            // from.
            data = System.IO.Path.Combine((string)typeof(TaxBureauServer).GetField("folder", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bureau), "TaxBureau.xml");
            PublicInfo.Sys_Comp = new Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", HYDM = "6510", FxDjxh = Djxh, G3_djxh = Djxh, G3_nsrztDm = "03",
                FxZgswjDm = "12301000000", G3_zgswjDm = "12301000000", G3_lrrDm = "", ZGSWJG = "12301000000", OD_SB_SBFS = 1
            };
        }

        public void Dispose()
        {
            PublicInfo.Sys_Comp = savedComp;
            db.Dispose();
        }

        /// <summary>the surtax return of the period: its report row (part H's, while the schema lacks it), saved with two lines</summary>
        private static void SaveSurtaxReturn()
        {
            // Inserted only when absent, so calling this twice on one database adds no duplicate
            // report row.
            if (BLLInstance.CreateTS_BB_BXX().GetModel(20901001) == null)
                DbHelperSQL.ExecuteSql("INSERT INTO TS_BB_BXX (BDH, UISZDM, BJC, BMC, BSM, IsMust, OrderNo, SZ, SZLB, XmlPath, PZZLDM) VALUES (20901001, 20901, '申报表', 'TS_CJS_20901001', '', 1, 1, '', 10109, '', 'BDA0610678')");
            // the month's 应申报 record of the surtax (the extraction's), monthly
            DbHelperSQL.ExecuteSql("INSERT INTO TS_YSBXX (DJXH, NSRSBH, ZSXM_DM, ZSPM_DM, NSQXDM, ZSDLFSDM, ND, YF, YZPZZLDM, SKSSQQ, SKSSQZ) VALUES ('" + Djxh + "', '"
                + TaxBureauServer.Nsrsbh + "', '10109', '101090101', '06', '0', '" + DateTime.Now.Year + "', '" + DateTime.Now.Month.ToString("00") + "', 'BDA0610678', '20261101', '20261130')");
            // The BSY row marks the report as saved for Period; its generated BXH is read back
            // because the lines are keyed by it.
            BLLInstance.CreateTS_BB_BSY().Add(new TS_BB_BSY { DJXH = Djxh, NSRSBH = TaxBureauServer.Nsrsbh, BDH = 20901001, SSSQ = Period, LRSJ = DateTime.Now, XMDM = "" });
            int bxh = BLLInstance.CreateTS_BB_BSY().GetModel(Djxh, 20901001, Period).BXH;
            // DeleteAddTran replaces any lines under this BXH. The two lines owe 70 and 30, so the
            // declared amount checked later is 100.
            new Pelbevio.eTax.TaxService.BLL.TS_CJS_20901001().DeleteAddTran(bxh, new List<TS_CJS_20901001>
            {
                new TS_CJS_20901001 { bxh = bxh, lc = 1, szdm = "10109", szmc = "城市维护建设税", zzse = 1000m, hj = 1000m, sl = 0.07m, bqynse = 70m, bqybse = 70m, jmxzdm = "", rdpzuuid = "" },
                new TS_CJS_20901001 { bxh = bxh, lc = 2, szdm = "30203", szmc = "教育费附加", zzse = 1000m, hj = 1000m, sl = 0.03m, bqynse = 30m, bqybse = 30m, jmxzdm = "", rdpzuuid = "" }
            });
        }

        private static void Click(Form form, string handler)
        {
            // Searches only non-public instance methods and passes a null sender, unlike the
            // tax-management tests.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void SavedSurtaxReturnIsDeclaredAndRecordedWithTheBureausVoucherAndAmount()
        {
            SaveSurtaxReturn();
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                // The levy and period are set in the initializer, before anything below reads the
                // form.
                using (frmTS_SB_Declare form = new frmTS_SB_Declare { EnumTS_SB_SZ = EnumTS_SB_SZLB.附加税费, CJS_sqq = "20261101", CJS_sqz = "20261130" })
                {
                    form.Controls.Find("cmbShuizhong", true).OfType<ComboBox>().Single().SelectedItem = "附加税费";
                    // Holds only because SaveSurtaxReturn wrote the BSY row for report 20901001
                    // and Period.
                    Assert.True(form.LstReport.Single(r => r.TS_BB_BXX.BDH == 20901001).IsSaved);
                    Click(form, "tsbDeclare_Click");
                }
            });

            Assert.Contains("frmOkMsg: 申报成功！(请进入申报管理--申报划款模块进行扣款)", ui.Messages);
            // Single also requires that the period holds exactly one declaration, so a second
            // filing would fail this test.
            DeclarationInfo recorded = BLLInstance.CreateTS_SB_SBXX().GetModelList("SSSQ='" + Period + "'").Single();
            // 70 + 30 from the two saved lines gives 100.
            Assert.Equal(100m, recorded.YBTSE);
            Assert.StartsWith("10", recorded.YZPZXH);
        }

        [Fact]
        public void FarmlandOccupationTaxIsPackagedUnderANameOfItsOwnBesideTheSurtaxPackage()
        {
            string farmland = null, surtax = null;
            new UiRun().Run(() =>
            {
                using (frmTS_SB_Declare form = new frmTS_SB_Declare { EnumTS_SB_SZ = EnumTS_SB_SZLB.耕地占用税 })
                {
                    // GetPackFileName is private, so it is called by reflection once per levy name
                    // on the same form.
                    MethodInfo name = typeof(frmTS_SB_Declare).GetMethod("GetPackFileName", BindingFlags.Instance | BindingFlags.NonPublic);
                    farmland = (string)name.Invoke(form, new object[] { "耕地占用税" });
                    surtax = (string)name.Invoke(form, new object[] { "附加税费" });
                }
            });
            Assert.NotEqual(surtax, farmland);
        }

        [Fact]
        public void ResourceTaxWithNoPendingFilingRowOpensWithTheReturnSavedForTheFilingMonth()
        {
            // with no 应申报 record of this month the 资源税 form saves its return under the filing month
            BLLInstance.CreateTS_BB_BSY().Add(new TS_BB_BSY { DJXH = Djxh, NSRSBH = TaxBureauServer.Nsrsbh, BDH = 20703001, SSSQ = TS_SB_Date.MonthStartString1 + "-" + TS_SB_Date.MonthEndString1, LRSJ = DateTime.Now, XMDM = "" });
            bool saved = false;
            new UiRun().Run(() =>
            {
                using (frmTS_SB_Declare form = new frmTS_SB_Declare { EnumTS_SB_SZ = EnumTS_SB_SZLB.资源税 })
                {
                    form.Controls.Find("cmbShuizhong", true).OfType<ComboBox>().Single().SelectedItem = "资源税";
                    saved = form.LstReport.Single(r => r.TS_BB_BXX.BDH == 20703001).IsSaved;
                }
            });
            Assert.True(saved);
        }

        /// <summary>the period of a month before this one (a declaration of its own: the bureau refuses a second one of a period)</summary>
        internal static string Month(int months)
        {
            // AddDays(1 - Day) moves to the first of this month; on the 17th that is AddDays(-16).
            // AddMonths(months) then steps back, and the end is one month on, less a day, the last
            // day of that month.
            DateTime first = DateTime.Today.AddDays(1 - DateTime.Today.Day).AddMonths(months);
            return "<skssqq>" + first.ToString("yyyy-MM-dd") + "</skssqq><skssqz>" + first.AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd") + "</skssqz>";
        }

        [Fact]
        public void DeclaredAmountIsListedUnpaidAndPaidFromTheAgreementForTaxes()
        {
            // Month(-3) gives this declaration a period no other test files, since the bureau
            // refuses a second declaration of a period.
            DsResult declared = new DsSoap().Submit_Request("SJJZ.SB.sbSubmit.Fjsf",
                SB_CompressStr.Compress("<NewDataSet>" + Month(-3) + "<TS_CJS_20901001><szmc>城市维护建设税</szmc><bqybse>35</bqybse></TS_CJS_20901001></NewDataSet>"));
            Assert.True(declared.Flag, declared.Value);
            // The voucher number the bureau returns is the key used to find the row on the payment
            // screen.
            string pzxh = new System.Xml.XmlDocument { InnerXml = declared.Value }.GetElementsByTagName("yzpzxh")[0].InnerText;
            // dssz "1" with dssbf "0" enables the agreement for taxes only, the case this payment
            // needs.
            BLLInstance.CreateTS_SB_SFXY().DeleteAddTran(Djxh, new List<TS_SB_SFXY>
            {
                new TS_SB_SFXY { djxh = Djxh, nsrsbh = TaxBureauServer.Nsrsbh, sfxyh = "23010012026000001", jkzh = "6200000000000000", jkzhmc = "示例纳税人有限公司", dssz = "1", dssbf = "0", dsqt = "0", gssz = "", gsqt = "0" }
            });

            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                using (frmTS_SB_HK form = new frmTS_SB_HK())
                {
                    form.Show();
                    Assert.True(form.UpdateFKXXALL());
                    DataGridView grid = form.Controls.Find("dgvBXX", true).OfType<DataGridView>().Single();
                    List<TS_SB_CXHK> listed = (List<TS_SB_CXHK>)grid.DataSource;
                    TS_SB_CXHK unpaid = listed.Single(r => r.yzpzxh == pzxh);
                    Assert.Equal(35m, unpaid.ybtse);
                    // Grid rows follow the DataSource order, so the list index picks the row to
                    // tick.
                    grid.Rows[listed.IndexOf(unpaid)].Cells["sfxz"].Value = true;
                    Click(form, "tsbHK_Click");
                    // The grid's DataSource may be null after paying; an empty list then stands in
                    // so the assert still runs.
                    Assert.DoesNotContain(((List<TS_SB_CXHK>)grid.DataSource) ?? new List<TS_SB_CXHK>(), r => r.yzpzxh == pzxh);
                    form.Close();
                }
            });
            Assert.Contains("frmOkMsg: 划款成功！", ui.Messages);
            // The payment record for the voucher carries the declared 35 as the amount actually
            // paid.
            Assert.Equal(35m, BLLInstance.CreateTS_SB_HKXX().GetModelList("yzpzxh='" + pzxh + "'").Single().sjse);
        }

        [Fact]
        public void PensionPaymentScreensConfirmationNamesThePensionInsurance()
        {
            // dssbf "1" enables the agreement for fees and not taxes, which the pension screen
            // needs.
            BLLInstance.CreateTS_SB_SFXY().DeleteAddTran(Djxh, new List<TS_SB_SFXY>
            {
                new TS_SB_SFXY { djxh = Djxh, nsrsbh = TaxBureauServer.Nsrsbh, sfxyh = "23010012026000001", jkzh = "6200000000000000", jkzhmc = "示例纳税人有限公司", dssz = "0", dssbf = "1", dsqt = "0", gssz = "", gsqt = "0" }
            });
            string shown = null;
            // Captures the welcome form's title and message text, then presses OK so the screen
            // can go on.
            UiRun ui = new UiRun { OnOtherForm = f => { if (f is frmTS_SBF_WELCOME_YLBX) { shown = f.Text + f.Controls.Find("lblInfo", true).Single().Text; Click(f, "btnOK_Click"); } } };
            ui.Run(() =>
            {
                using (frmTS_SBSB form = new frmTS_SBSB())
                {
                    form.Show();
                    // Pumps messages for at most 50 rounds of 50 ms, about 2.5 seconds, stopping
                    // once the welcome form has been seen.
                    for (int i = 0; i < 50 && shown == null; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                    form.Close();
                }
            });
            Assert.Contains("养老", shown);
            Assert.DoesNotContain("医疗", shown);
        }

        [Fact]
        public void PensionPaymentOfTwoPlanLinesPaysBothLines()
        {
            // the month's plan holds two pension lines of their own (the data file's one is left unpaid for the other tests)
            byte[] saved = System.IO.File.ReadAllBytes(data);
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(data);
            // The first plan entry with XZ 82 is renamed, and a clone with another JHLSH is
            // inserted after it, giving two pension lines.
            System.Xml.XmlElement pension = (System.Xml.XmlElement)doc.SelectSingleNode("//SocialInsurancePlan[@XZ='82']");
            pension.SetAttribute("JHLSH", "SBJH82A");
            System.Xml.XmlElement second = (System.Xml.XmlElement)pension.CloneNode(true);
            second.SetAttribute("JHLSH", "SBJH82B");
            pension.ParentNode.InsertAfter(second, pension);
            doc.Save(data);
            // Set on the company made in the constructor, so Dispose's restore also undoes it.
            PublicInfo.Sys_Comp.G3_djzclxDm = "110";
            BLLInstance.CreateTS_SB_SFXY().DeleteAddTran(Djxh, new List<TS_SB_SFXY>
            {
                new TS_SB_SFXY { djxh = Djxh, nsrsbh = TaxBureauServer.Nsrsbh, sfxyh = "23010012026000001", jkzh = "6200000000000000", jkzhmc = "示例纳税人有限公司", dssz = "0", dssbf = "1", dsqt = "0", gssz = "", gsqt = "0" }
            });
            UiRun ui = new UiRun { OnOtherForm = f => { if (f is frmTS_SBF_WELCOME_YLBX || f is frmTS_SBF_WELCOME) Click(f, "btnOK_Click"); } };
            List<TS_SB_SBJH> left = null;
            try
            {
                ui.Run(() =>
                {
                    using (frmTS_SBSB form = new frmTS_SBSB())
                    {
                        form.Show();
                        Application.DoEvents();
                        Assert.True(form.UpdateFKXXALL());
                        DataGridView grid = form.Controls.Find("dgvBXX", true).OfType<DataGridView>().Single();
                        // Both pension lines must be listed, one grid row each.
                        Assert.Equal(2, grid.Rows.Count);
                        foreach (DataGridViewRow row in grid.Rows)
                        {
                            // Each row gets the same headcount and base, so the total in the
                            // message comes from two equal lines.
                            row.Cells["LR_SBRS"].Value = 5m;
                            row.Cells["LR_DWJS"].Value = 20000m;
                        }
                        Click(form, "tsbHK_Click");
                        left = (List<TS_SB_SBJH>)grid.DataSource;
                        form.Close();
                    }
                });
            }
            finally
            {
                // Runs even when the run above fails, so the other tests on the shared server
                // still see the original plan.
                System.IO.File.WriteAllBytes(data, saved);
            }
            Assert.Contains("frmOkMsg: 划款成功，金额9600.0元", ui.Messages);
            // An empty grid after paying shows both lines were paid.
            Assert.Empty(left);
        }

        [Fact]
        public void OtherSocialInsurancePlanIsFetchedAndAChosenLinePaidFromTheAgreementForFees()
        {
            BLLInstance.CreateTS_SB_SFXY().DeleteAddTran(Djxh, new List<TS_SB_SFXY>
            {
                new TS_SB_SFXY { djxh = Djxh, nsrsbh = TaxBureauServer.Nsrsbh, sfxyh = "23010012026000001", jkzh = "6200000000000000", jkzhmc = "示例纳税人有限公司", dssz = "0", dssbf = "1", dsqt = "0", gssz = "", gsqt = "0" }
            });
            UiRun ui = new UiRun { OnOtherForm = f => { if (f is frmTS_SBF_WELCOME) Click(f, "btnOK_Click"); } };
            List<TS_SB_SBJH> plan = null;
            ui.Run(() =>
            {
                using (frmTS_QTSBSB form = new frmTS_QTSBSB())
                {
                    form.Show();
                    Application.DoEvents();
                    Click(form, "tsbSearch_Click");
                    DataGridView grid = form.Controls.Find("dgvBXX", true).OfType<DataGridView>().Single();
                    // Copied before paying, so the asserts below see the plan as fetched and not
                    // what the grid holds afterwards.
                    plan = ((List<TS_SB_SBJH>)grid.DataSource).ToList();
                    // Ticks the XZ box of the line whose XZDM is 83, found by its index in the
                    // fetched list.
                    grid.Rows[plan.FindIndex(p => p.XZDM == "83")].Cells["XZ"].Value = true;
                    Click(form, "tsbHK_Click");
                    form.Close();
                }
            });
            // The other-fees screen leaves out the pension line (XZDM 82) that the plan file
            // holds.
            Assert.DoesNotContain(plan, p => p.XZDM == "82");
            Assert.Equal(200m, plan.Single(p => p.XZDM == "83").JEHJ);
            Assert.Contains("frmOkMsg: 划款成功，金额200.00元", ui.Messages);
        }
    }
}
