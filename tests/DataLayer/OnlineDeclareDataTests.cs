/*
 * Exercises the OnlineDeclare business layer on the per-test database copy that DataLayerDb sets
 * up and removes. Each test takes its BLL from the BLLInstance factory, writes rows with Add or
 * with the DeleteAddTran family (one, two, three or five lists per form number BXH, or per member
 * BJXH), and reads them back through GetModel and filtered GetModelList calls. The assertions pin
 * down which rows a save replaces, that nullable decimals and dates come back as null, and how a
 * return header hands out the BXH that keys the return's other tables. Filters are written as SQL
 * where-clause text, some with an order by appended.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Xunit;

namespace Pelbevio.eTax.Tests.DataLayer
{
    /// <summary>
    /// OnlineDeclare data layer: rows saved and read back through BLLInstance → BLL → DAL →
    /// SQLite on a copy of the starting database, one test per interface shape of OnlineDeclare.IBLL, with PublicInfo.DataSourceType
    /// left at its default (the local database).
    /// </summary>
    public class OnlineDeclareDataTests : DataLayerDb
    {
        [Fact]
        public void SingleListDeleteAddTranReplacesOneFormsLinesOnly()
        {
            // BXH identifies the form and LC the line within it; GetModel(bxh, lc) looks up a line
            // by both.
            var bll = BLLInstance.CreateOD_GL_G105000();
            // Form 7 gets one line and form 8 gets two, so later steps can show that saving form 8
            // leaves form 7's line in place.
            bll.DeleteAddTran(7, new List<OD_GL_G105000> { new OD_GL_G105000 { BXH = 7, LC = 1, GLFMC = "甲公司", BL = 0.25m, JYJE = 100.5m } });
            bll.DeleteAddTran(8, new List<OD_GL_G105000>
            {
                new OD_GL_G105000 { BXH = 8, LC = 1, GLFMC = "乙公司", GLJYNR = "购销", BL = 0.3m, JYJE = 1234.56m },
                new OD_GL_G105000 { BXH = 8, LC = 2, GLFMC = "丙公司", JYJE = 20m },
            });

            // The order by is part of the filter text, which returns the lines in LC order.
            List<OD_GL_G105000> rows = bll.GetModelList("BXH=8 order by LC");
            Assert.Equal(new[] { "乙公司", "丙公司" }, rows.ConvertAll(r => r.GLFMC));
            OD_GL_G105000 line = bll.GetModel(8, 1);
            Assert.Equal(1234.56m, line.JYJE);
            Assert.Equal(0.3m, line.BL);
            Assert.Equal("购销", line.GLJYNR);
            Assert.Null(bll.GetModel(8, 3));

            // Saving the form again replaces its lines; the other form keeps its own.
            bll.DeleteAddTran(8, new List<OD_GL_G105000> { new OD_GL_G105000 { BXH = 8, LC = 1, GLFMC = "丁公司", JYJE = 1m } });
            // Only one line is left, so form 8's two earlier lines were deleted rather than merged
            // with the new one.
            Assert.Equal("丁公司", Assert.Single(bll.GetModelList("BXH=8")).GLFMC);
            // GetModel with BXH alone finds form 7's single line.
            Assert.Equal("甲公司", bll.GetModel(7).GLFMC);

            // Delete(bxh) removes every line of the form and reports true, while form 7 keeps its
            // one line.
            Assert.True(bll.Delete(8));
            Assert.Empty(bll.GetModelList("BXH=8"));
            Assert.Single(bll.GetModelList("BXH=7"));
        }

        [Fact]
        public void FinancialStatementIListDeleteAddTranKeepsNullPriorYearAmounts()
        {
            var bll = BLLInstance.CreateOD_CW_YBQY_Lrb();
            bll.DeleteAddTran(3, new List<OD_CW_YBQY_Lrb>
            {
                new OD_CW_YBQY_Lrb { BXH = 3, LC = 1, BQJE = 5000m, SNJE = 4000m },
                new OD_CW_YBQY_Lrb { BXH = 3, LC = 2, BQJE = -12.34m, SNJE = null },
            });

            List<OD_CW_YBQY_Lrb> rows = bll.GetModelList("BXH=3 order by LC");
            Assert.Equal(2, rows.Count);
            Assert.Equal(4000m, rows[0].SNJE);
            Assert.Equal(-12.34m, rows[1].BQJE);
            // A null SNJE is stored and read back as null, not as zero.
            Assert.Null(rows[1].SNJE);
            Assert.True(bll.Delete(3));
            Assert.Empty(bll.GetModelList("BXH=3"));
        }

        [Fact]
        public void TwoListDeleteAddTranWritesBothTablesOfTheForm()
        {
            // One DeleteAddTran on OD_GL_LW fills two tables, and each is read back through its
            // own BLL.
            BLLInstance.CreateOD_GL_LW().DeleteAddTran(11,
                new List<OD_GL_LW_Jwlwjy> { new OD_GL_LW_Jwlwjy { BXH = 11, GLFMC = "境外甲", GJMC = "新加坡", ISGL = 1, LWZL = 2, JYJE = 88m } },
                new List<OD_GL_LW_Lwjyb> { new OD_GL_LW_Lwjyb { BXH = 11, SR_JNSR = 10m, SR_JWSR = 20m, SR_ZE = 30m } });

            OD_GL_LW_Jwlwjy jw = Assert.Single(BLLInstance.CreateOD_GL_LW_Jwlwjy().GetModelList("BXH=11"));
            Assert.Equal("新加坡", jw.GJMC);
            Assert.Equal(88m, jw.JYJE);
            // Lwjyb is read by BXH alone, since this form has one row there.
            Assert.Equal(30m, BLLInstance.CreateOD_GL_LW_Lwjyb().GetModel(11).SR_ZE);
        }

        [Fact]
        public void ThreeListDeleteAddTranWritesTheAnnualReturnsBasicInfoTables()
        {
            // The three lists go to the three basic-info tables under BXH 21.
            BLLInstance.CreateOD_SD_A_N_000000().DeleteAddTran(21,
                new List<OD_SD_A_N_000000_1> { new OD_SD_A_N_000000_1 { BXH = 21, LC = 1, SBLX = 100, ZCZB102 = 500m, SSHY103 = "6510" } },
                new List<OD_SD_A_N_000000_2>
                {
                    new OD_SD_A_N_000000_2 { BXH = 21, GDMC = "股东一", TZBL = 60m },
                    new OD_SD_A_N_000000_2 { BXH = 21, GDMC = "股东二", TZBL = 40m },
                },
                new List<OD_SD_A_N_000000_3> { new OD_SD_A_N_000000_3 { BXH = 21, BTZZ = "子公司", TZJE = 99.9m } });

            OD_SD_A_N_000000_1 basic = BLLInstance.CreateOD_SD_A_N_000000_1().GetModel(21, 1);
            Assert.Equal("6510", basic.SSHY103);
            Assert.Equal(500m, basic.ZCZB102);
            // Both shareholder rows were saved: 60 + 40 = 100.
            Assert.Equal(100m, BLLInstance.CreateOD_SD_A_N_000000_2().GetModelList("BXH=21").ConvertAll(r => r.TZBL).Sum());
            Assert.Equal(99.9m, Assert.Single(BLLInstance.CreateOD_SD_A_N_000000_3().GetModelList("BXH=21")).TZJE);
        }

        [Fact]
        public void FiveListDeleteAddTranRewritesEveryTableAndEmptyListsClearThem()
        {
            var dwtz = BLLInstance.CreateOD_GL_DWTZ();
            // A fixed date keeps the date round-trip assertions exact.
            var start = new DateTime(2020, 1, 1);
            dwtz.DeleteAddTran(31,
                new List<OD_GL_DWTZ_Gdxx> { new OD_GL_DWTZ_Gdxx { BXH = 31, GDMC = "股东", StraTime = start, EndTime = start.AddYears(1), ZGBL = 12.5m } },
                new List<OD_GL_DWTZ_Gfxx> { new OD_GL_DWTZ_Gfxx { BXH = 31, LC = 1, ZStarTime = start, ZEndTime = null, ZYStarTime = start, ZYNum = 3 } },
                new List<OD_GL_DWTZ_Gxqk> { new OD_GL_DWTZ_Gxqk { BXH = 31, BL = 1m, BNSJGX = 2m, BNYDGX = 3m } },
                new List<OD_GL_DWTZ_Sfxx> { new OD_GL_DWTZ_Sfxx { BXH = 31, LC = 1, YNSSDE = 1000m, SDSL = 0.25m } },
                new List<OD_GL_DWTZ_Xxb> { new OD_GL_DWTZ_Xxb { BXH = 31, NSRSBH = "91110000X", QYMC = "外国子公司", CLSJ = start, NSNDQ = start, NSNDZ = start.AddMonths(11), SYB_SRZE = 7m } });

            Assert.Equal(12.5m, Assert.Single(BLLInstance.CreateOD_GL_DWTZ_Gdxx().GetModelList("BXH=31")).ZGBL);
            OD_GL_DWTZ_Gfxx gf = BLLInstance.CreateOD_GL_DWTZ_Gfxx().GetModel(31, 1);
            Assert.Equal(start, gf.ZStarTime);
            // ZEndTime was saved as null and reads back as null.
            Assert.Null(gf.ZEndTime);
            Assert.Equal(3m, Assert.Single(BLLInstance.CreateOD_GL_DWTZ_Gxqk().GetModelList("BXH=31")).BNYDGX);
            Assert.Equal(1000m, BLLInstance.CreateOD_GL_DWTZ_Sfxx().GetModel(31, 1).YNSSDE);
            // Xxb rows are looked up by BXH together with the taxpayer number.
            OD_GL_DWTZ_Xxb xx = BLLInstance.CreateOD_GL_DWTZ_Xxb().GetModel(31, "91110000X");
            Assert.Equal("外国子公司", xx.QYMC);
            Assert.Equal(start.AddMonths(11), xx.NSNDZ);

            // A single Gfxx line can be deleted through its own BLL.
            Assert.True(BLLInstance.CreateOD_GL_DWTZ_Gfxx().Delete(31, 1));
            Assert.Null(BLLInstance.CreateOD_GL_DWTZ_Gfxx().GetModel(31, 1));

            // Saving with five empty lists still deletes: the form's rows are gone, as checked
            // here for the first and last tables.
            dwtz.DeleteAddTran(31, new List<OD_GL_DWTZ_Gdxx>(), new List<OD_GL_DWTZ_Gfxx>(), new List<OD_GL_DWTZ_Gxqk>(),
                new List<OD_GL_DWTZ_Sfxx>(), new List<OD_GL_DWTZ_Xxb>());
            Assert.Empty(BLLInstance.CreateOD_GL_DWTZ_Gdxx().GetModelList("BXH=31"));
            Assert.Empty(BLLInstance.CreateOD_GL_DWTZ_Xxb().GetModelList("BXH=31"));
        }

        [Fact]
        public void ReturnHeaderBsyAddsAndIsFoundByTaxpayerFormAndPeriod()
        {
            var bsy = BLLInstance.CreateOD_BB_BSY();
            // No BXH is given; Add assigns one, which is found below by taxpayer, form number BDH
            // and period SSSQ.
            Assert.True(bsy.Add(new OD_BB_BSY { NSRSBH = "440300000000001", BDH = 101, SSSQ = "2024-01", QSSJ = "2024-01-01", JZSJ = "2024-01-31", LRSJ = new DateTime(2024, 2, 3) }));
            Assert.True(bsy.Add(new OD_BB_BSY { NSRSBH = "440300000000001", BDH = 101, SSSQ = "2024-02", QSSJ = "2024-02-01", JZSJ = "2024-02-29" }));

            OD_BB_BSY jan = bsy.GetModel("440300000000001", 101, "2024-01");
            OD_BB_BSY feb = bsy.GetModel("440300000000001", 101, "2024-02");
            Assert.True(jan.BXH > 0);
            // Each period's header gets its own BXH.
            Assert.NotEqual(jan.BXH, feb.BXH);
            Assert.Equal(new DateTime(2024, 2, 3), jan.LRSJ);
            // February's header never had LRSJ set, so it reads back null.
            Assert.Null(feb.LRSJ);
            Assert.Null(bsy.GetModel("440300000000001", 101, "2024-03"));
            // GetModelByBDH finds a header without being given a period.
            Assert.NotNull(bsy.GetModelByBDH("440300000000001", 101));

            jan.SFGSJY = 1;
            Assert.True(bsy.Update(jan));
            Assert.Equal(1, bsy.GetModel("440300000000001", 101, "2024-01").SFGSJY);
            // Deleting by BXH removes February's header and leaves only January's for the
            // taxpayer.
            Assert.True(bsy.Delete(feb.BXH));
            Assert.Single(bsy.GetModelList("NSRSBH='440300000000001'"));
        }

        [Fact]
        public void ReturnRowsAreGatheredByTheirHeaderForTheFormsTables()
        {
            // A return's rows are keyed by the BXH its OD_BB_BSY header gets; OD_SB_SBXX.GetDataSetByBxxLst gathers
            // them per table (OD_BB_BXX.BMC) for the taxpayer, form and period, as the declaration package does.
            var bsy = BLLInstance.CreateOD_BB_BSY();
            // Two periods of the same form, so the gathering has to choose by period.
            bsy.Add(new OD_BB_BSY { NSRSBH = "NSR1", BDH = 105000, SSSQ = "2023" });
            bsy.Add(new OD_BB_BSY { NSRSBH = "NSR1", BDH = 105000, SSSQ = "2022" });
            int bxh = bsy.GetModel("NSR1", 105000, "2023").BXH;
            int other = bsy.GetModel("NSR1", 105000, "2022").BXH;
            BLLInstance.CreateOD_GL_G105000().DeleteAddTran(bxh, new List<OD_GL_G105000> { new OD_GL_G105000 { BXH = bxh, LC = 1, GLFMC = "本期" } });
            BLLInstance.CreateOD_GL_G105000().DeleteAddTran(other, new List<OD_GL_G105000> { new OD_GL_G105000 { BXH = other, LC = 1, GLFMC = "上期" } });

            // The same table named twice in the list still yields one DataTable, holding only the
            // rows of the 2023 header.
            DataSet ds = BLLInstance.CreateOD_SB_SBXX().GetDataSetByBxxLst("NSR1",
                new List<OD_BB_BXX> { new OD_BB_BXX { BDH = 105000, BMC = "OD_GL_G105000" }, new OD_BB_BXX { BDH = 105000, BMC = "OD_GL_G105000" } }, "2023");
            DataTable table = Assert.Single(ds.Tables.Cast<DataTable>());
            Assert.Equal("OD_GL_G105000", table.TableName);
            // The 2022 row, stored under the other BXH, is left out.
            Assert.Equal("本期", Assert.Single(table.Rows.Cast<DataRow>())["GLFMC"]);
        }

        [Fact]
        public void DeclarationRecordAddReturnsTheNewIdUsedByItsLookups()
        {
            var sbxx = BLLInstance.CreateOD_SB_SBXX();
            var day = new DateTime(2024, 4, 15);
            // Add returns the new record's BXH as a long, and the second record's value is larger.
            long first = sbxx.Add(new OD_SB_SBXX { NSRSBH = "NSR2", SZLB = 1, SSSQ = "2024-03", QJLSH = "Q-1", YBTSE = 321.09m, SBRQ = day, LRRQ = day, XGRQ = day });
            long second = sbxx.Add(new OD_SB_SBXX { NSRSBH = "NSR2", SZLB = 2, SSSQ = "2024-03", QJLSH = "Q-2", SBRQ = day, LRRQ = day, XGRQ = day });
            Assert.True(second > first && first > 0);

            // The lookup takes SZLB as the string "1", although it was saved as a number.
            OD_SB_SBXX rec = sbxx.GetModel("NSR2", "1", "2024-03");
            Assert.Equal(first, rec.BXH);
            Assert.Equal(321.09m, rec.YBTSE);
            // GetModelQJLSH finds a record by its QJLSH alone.
            Assert.Equal(second, sbxx.GetModelQJLSH("Q-2").BXH);

            rec.SBBZ = 1;
            rec.FKSJ = "2024-04-16";
            Assert.True(sbxx.Update(rec));
            Assert.Equal("2024-04-16", sbxx.GetModel("NSR2", "1", "2024-03").FKSJ);
            Assert.True(sbxx.Delete(first));
            // After the delete, only the second record is left for the taxpayer.
            Assert.Equal(new[] { second }, sbxx.GetModelList("NSRSBH='NSR2'").ConvertAll(r => r.BXH));
        }

        [Fact]
        public void CodeListsReadAllAndLookUpByCodeAndName()
        {
            // Code-list rows come from outside the program, so they are inserted with raw SQL.
            Sql("insert into OD_BB_DM_Zspm(SL,ZSPMDM,ZSPMMC,ZSXMDM) values (0.13,'101014001','货物','10101')");
            Sql("insert into OD_BB_DM_Zspm(SL,ZSPMDM,ZSPMMC,ZSXMDM) values (0.06,'101016001','服务','10101')");

            var zspm = BLLInstance.CreateOD_BB_DM_Zspm();
            // Filtering on ZSXMDM keeps any rows already in the list out of the count.
            Assert.Equal(2, zspm.GetModelListAll().FindAll(z => z.ZSXMDM == "10101").Count);
            Assert.Equal("服务", zspm.GetModelByDM("101016001").ZSPMMC);
            // GetModelByMC and GetModelMC both look up by name; the first is checked for its rate,
            // the second for its code.
            Assert.Equal(0.13m, zspm.GetModelByMC("货物").SL);
            Assert.Equal("101016001", zspm.GetModelMC("服务").ZSPMDM);
            // An unknown code gives null.
            Assert.Null(zspm.GetModelByDM("nope"));
        }

        [Fact]
        public void TaxpayerSettingsKeyedByTaxpayerAndName()
        {
            var cfg = BLLInstance.CreateOD_SB_Config();
            // Once all four saves are done, taxpayer A has exactly two rows (SBFS 3, KKYH X) and B
            // still has 9, so a save only touches its own taxpayer's rows.
            Assert.True(cfg.Add(new OD_SB_Confg { NSRSBH = "A", Name = "SBFS", Value = "1" }));
            cfg.Add(new OD_SB_Confg { NSRSBH = "B", Name = "SBFS", Value = "9" });
            cfg.DeleteAddTran(new OD_SB_Confg { NSRSBH = "A", Name = "SBFS", Value = "2" });
            cfg.TranDeleteAdd(new List<OD_SB_Confg> { new OD_SB_Confg { NSRSBH = "A", Name = "KKYH", Value = "X" }, new OD_SB_Confg { NSRSBH = "A", Name = "SBFS", Value = "3" } });

            Assert.Equal("3", cfg.GetModel("A", "SBFS").Value);
            Assert.Equal("9", cfg.GetModel("B", "SBFS").Value);
            Assert.Equal(2, cfg.GetModelList("NSRSBH='A'").Count);
            // Update matches the row by taxpayer and name.
            Assert.True(cfg.Update(new OD_SB_Confg { NSRSBH = "A", Name = "KKYH", Value = "Y" }));
            Assert.Equal("Y", cfg.GetModel("A", "KKYH").Value);
            Assert.True(cfg.Delete("A", "KKYH"));
            Assert.Null(cfg.GetModel("A", "KKYH"));
        }

        [Fact]
        public void MemberKeyedDeleteAddTranReplacesOneMembersRowsOfTheForm()
        {
            // frmOD_GL_G112000 keeps one set of rows per member (BJXH) of the form and reads them back with an
            // unquoted "BJXH=n" filter.
            var bll = BLLInstance.CreateOD_GL_G112000();
            // Member 1 is saved twice; the second save replaces its row and leaves member 2's in
            // place.
            bll.DeleteAddTranWithBJXH(41, "1", new List<OD_GL_G112000> { new OD_GL_G112000 { BXH = 41, LC = 1, BJXH = "1", NSRMC = "成员一", ZCZBJE = 10m } });
            bll.DeleteAddTranWithBJXH(41, "2", new List<OD_GL_G112000> { new OD_GL_G112000 { BXH = 41, LC = 1, BJXH = "2", NSRMC = "成员二", SZGNSNDJZRQ = new DateTime(2023, 12, 31) } });
            bll.DeleteAddTranWithBJXH(41, "1", new List<OD_GL_G112000> { new OD_GL_G112000 { BXH = 41, LC = 1, BJXH = "1", NSRMC = "成员一改" } });

            Assert.Equal("成员一改", Assert.Single(bll.GetModelListWithBJXH("BXH = 41 and BJXH=1")).NSRMC);
            OD_GL_G112000 two = bll.GetModelWithBJXH(41, "2");
            Assert.Equal(new DateTime(2023, 12, 31), two.SZGNSNDJZRQ);
            // SSGS was never set, so it stays null.
            Assert.Null(two.SSGS);
            Assert.True(bll.DeleteWithBJXH(41, "2"));
            // After member 2 is deleted, only member 1's row remains on form 41.
            Assert.Equal(new[] { "1" }, bll.GetModelList("BXH=41").ConvertAll(r => r.BJXH));
        }

        [Fact]
        public void OptionalTablesChosenPerTaxpayerScreenAndPeriod()
        {
            var sel = BLLInstance.CreateOD_BB_BXXSel();
            // OrderNo is given only for the 2023 rows.
            Assert.True(sel.Add(new OD_BB_BXXSel { NSRSBH = "N", UISZDM = 1440, BDH = 105000, SSSQ = "2023", OrderNo = 2 }));
            sel.Add(new OD_BB_BXXSel { NSRSBH = "N", UISZDM = 1440, BDH = 106000, SSSQ = "2023", OrderNo = 1 });
            sel.Add(new OD_BB_BXXSel { NSRSBH = "N", UISZDM = 1440, BDH = 105000, SSSQ = "2022" });

            // The BDH values are sorted here because the list's own order is not what is being
            // tested.
            Assert.Equal(new[] { 105000, 106000 }, sel.GetModelList("N", 1440, "2023").Select(r => r.BDH).OrderBy(b => b));
            Assert.Equal(2, sel.GetModel("N", 1440, 105000, "2023").OrderNo);
            Assert.Null(sel.GetModel("N", 1440, 107000, "2023"));
            // Deleting by taxpayer, screen UISZDM and period removes both 2023 rows and leaves the
            // 2022 one.
            Assert.True(sel.Delete("N", 1440, "2023"));
            Assert.Empty(sel.GetModelList("N", 1440, "2023"));
            Assert.Single(sel.GetModelList("N", 1440, "2022"));
        }
    }
}
