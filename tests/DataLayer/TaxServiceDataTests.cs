/*
 * Exercises the tax-form data layer end to end. Each test gets a business object from the
 * BLLInstance factory, writes rows with Add, AddTran or DeleteAddTran, and reads them back with
 * GetModel or with GetModelList and a raw SQL condition. It then checks both the stored values and
 * which rows a replace or delete leaves behind. Almost every DeleteAddTran takes a key: it clears
 * the rows under that key and inserts the given list, so calling it again replaces rather than
 * appends. Rows under other keys are kept, and several tests write a second key only to prove
 * that.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Xunit;

namespace Pelbevio.eTax.Tests.DataLayer
{
    /// <summary>
    /// TaxService data layer: rows saved and read back through BLLInstance → BLL → DAL
    /// (TaxService.DataAccess) → SQLite on a copy of the starting database, one test per interface shape of TaxService.IBLL, with
    /// PublicInfo.DataSourceType left at its default (the local database).
    /// </summary>
    public class TaxServiceDataTests : DataLayerDb
    {
        [Fact]
        public void ListDeleteAddTranReplacesOneFormsLinesAndMapsEnglishNamedColumns()
        {
            // TS_SDSAN2017_A107042's model keeps English property names; its DAL maps them to the form's columns.
            var bll = BLLInstance.CreateTS_SDSAN2017_A107042();
            // A fixed date that the test compares after the round trip, to show StartYearDate is
            // stored and read back unchanged.
            var start = new DateTime(2017, 1, 1);
            // Form 7 is written first and left alone, so that the last assertion can show that
            // replacing and deleting form 8 never touched it.
            bll.DeleteAddTran(7, new List<TS_SDSAN2017_A107042> { new TS_SDSAN2017_A107042 { SerialNumber = 7, LineNumber = 1, SmallScaleEnterpriseNote = "七" } });
            bll.DeleteAddTran(8, new List<TS_SDSAN2017_A107042>
            {
                new TS_SDSAN2017_A107042 { SerialNumber = 8, LineNumber = 1, SmallScaleEnterpriseFlag = 1, SmallScaleEnterpriseNote = "小微", StartYearDate = start },
                new TS_SDSAN2017_A107042 { SerialNumber = 8, LineNumber = 2, NonSmallScaleEnterpriseNote = "非小微" },
            });

            // The condition is SQL in column names (BXH, LC), not the model's English properties,
            // and it can carry an order by; the ordering makes the expected [1, 2] deterministic.
            Assert.Equal(new[] { 1, 2 }, bll.GetModelList("BXH=8 order by LC").ConvertAll(r => r.LineNumber));
            TS_SDSAN2017_A107042 line = bll.GetModel(8, 1);
            Assert.Equal(1, line.SmallScaleEnterpriseFlag);
            Assert.Equal("小微", line.SmallScaleEnterpriseNote);
            Assert.Equal(start, line.StartYearDate);
            Assert.Null(bll.GetModel(8, 2).SmallScaleEnterpriseFlag);
            // A line that does not exist gives null rather than an exception.
            Assert.Null(bll.GetModel(8, 3));

            bll.DeleteAddTran(8, new List<TS_SDSAN2017_A107042> { new TS_SDSAN2017_A107042 { SerialNumber = 8, LineNumber = 1, SmallScaleEnterpriseNote = "改" } });
            Assert.Equal("改", Assert.Single(bll.GetModelList("BXH=8")).SmallScaleEnterpriseNote);
            // The one-argument Delete drops every line of form 8, while form 7 is still readable
            // afterwards.
            Assert.True(bll.Delete(8));
            Assert.Empty(bll.GetModelList("BXH=8"));
            Assert.Equal("七", bll.GetModel(7, 1).SmallScaleEnterpriseNote);
        }

        [Fact]
        public void ListDeleteAddTranWithLineDeleteRemovesOnlyThatLine()
        {
            var bll = BLLInstance.CreateTS_TDZZS_21307001();
            bll.DeleteAddTran(5, new List<TS_TDZZS_21307001>
            {
                new TS_TDZZS_21307001 { bxh = 5, lc = 1, bdh = 21307001, nsrmc = "房企", hbsr = 1000.25m },
                new TS_TDZZS_21307001 { bxh = 5, lc = 2, bdh = 21307001, nsrmc = "房企", jmse = null },
            });

            // Here the model's properties are lowercase column names, and a decimal with two
            // places (1000.25) must come back exactly.
            TS_TDZZS_21307001 first = bll.GetModel(5, 1);
            Assert.Equal("房企", first.nsrmc);
            Assert.Equal(1000.25m, first.hbsr);
            // A value explicitly set to null is stored as null.
            Assert.Null(bll.GetModel(5, 2).jmse);
            Assert.True(bll.Delete(5, 2));
            Assert.Equal(new[] { 1 }, bll.GetModelList("bxh=5").ConvertAll(r => r.lc));
        }

        [Fact]
        public void IListDeleteAddTranSavesFinancialAndEnvironmentalTaxLines()
        {
            var cw = BLLInstance.CreateTS_CW_ZQ_Syzqybdb();
            // This interface shape accepts an array, not only a List.
            cw.DeleteAddTran(3, new[] { new TS_CW_ZQ_Syzqybdb { BXH = 3, LC = 1, BN1 = 5000m, SN1 = 4000m }, new TS_CW_ZQ_Syzqybdb { BXH = 3, LC = 2, BN9 = -12.34m } });
            List<TS_CW_ZQ_Syzqybdb> rows = cw.GetModelList("BXH=3 order by LC");
            Assert.Equal(new[] { 5000m, 0m }, rows.ConvertAll(r => r.BN1));
            // A negative amount with two decimals keeps its sign and scale.
            Assert.Equal(-12.34m, rows[1].BN9);

            var hbs = BLLInstance.CreateTS_HBS_10121002();
            hbs.DeleteAddTran(4, new List<TS_HBS_10121002> { new TS_HBS_10121002 { bxh = 4, lc = 1, pfkmc = "排放口一", yf = "03", wrwpfl = 2.5m }, new TS_HBS_10121002 { bxh = 4, lc = 2, pfkmc = "排放口二" } });
            TS_HBS_10121002 one = hbs.GetModel(4, 1);
            Assert.Equal("排放口一", one.pfkmc);
            Assert.Equal(2.5m, one.wrwpfl);
            Assert.Null(hbs.GetModel(4, 2).wrwpfl);
            Assert.True(hbs.Delete(4, 1));
            Assert.Equal("排放口二", Assert.Single(hbs.GetModelList("bxh=4")).pfkmc);
        }

        [Fact]
        public void MultiListDeleteAddTranWritesEveryTableOfTheForm()
        {
            // One call writes one list into each of the form's three tables, each under BXH 21,
            // and each table is then read through its own factory.
            BLLInstance.CreateTS_SD_A_N_000000().DeleteAddTran(21,
                new List<TS_SD_A_N_000000_1> { new TS_SD_A_N_000000_1 { BXH = 21, LC = 1 } },
                new List<TS_SD_A_N_000000_2> { new TS_SD_A_N_000000_2 { BXH = 21, LC = 1 }, new TS_SD_A_N_000000_2 { BXH = 21, LC = 2 } },
                new List<TS_SD_A_N_000000_3> { new TS_SD_A_N_000000_3 { BXH = 21, LC = 3 } });
            Assert.Single(BLLInstance.CreateTS_SD_A_N_000000_1().GetModelList("BXH=21"));
            Assert.Equal(2, BLLInstance.CreateTS_SD_A_N_000000_2().GetModelList("BXH=21").Count);
            // Line numbers are stored as given, so table 3's only row keeps LC 3.
            Assert.Equal(3, Assert.Single(BLLInstance.CreateTS_SD_A_N_000000_3().GetModelList("BXH=21")).LC);

            var two = BLLInstance.CreateTS_SD_A_N_109010();
            two.DeleteAddTran(22, new List<TS_SD_A_N_109010_1> { new TS_SD_A_N_109010_1 { BXH = 22, LC = 1 } }, new List<TS_SD_A_N_109010_2> { new TS_SD_A_N_109010_2 { BXH = 22, LC = 1 } });
            // An empty second list still clears table _2 for BXH 22, so the multi-list replace
            // empties every table under the key, not only the ones it refills.
            two.DeleteAddTran(22, new List<TS_SD_A_N_109010_1> { new TS_SD_A_N_109010_1 { BXH = 22, LC = 2 } }, new List<TS_SD_A_N_109010_2>());
            Assert.Equal(2, Assert.Single(BLLInstance.CreateTS_SD_A_N_109010_1().GetModelList("BXH=22")).LC);
            Assert.Empty(BLLInstance.CreateTS_SD_A_N_109010_2().GetModelList("BXH=22"));
        }

        [Fact]
        public void ReturnHeaderAddGivesEachReturnItsOwnBxh()
        {
            // The forms add a TS_BB_BSY header, read it back by taxpayer (DJXH), form and period, and key the
            // form's rows by the BXH it got.
            var bsy = BLLInstance.CreateTS_BB_BSY();
            // The caller never sets BXH; Add leaves it to the database, and the test learns it by
            // reading the header back by taxpayer, form and period.
            Assert.True(bsy.Add(new TS_BB_BSY { DJXH = "D1", NSRSBH = "N1", BDH = 99021, SSSQ = "2024-01", LRSJ = new DateTime(2024, 2, 3) }));
            Assert.True(bsy.Add(new TS_BB_BSY { DJXH = "D1", NSRSBH = "N1", BDH = 99021, SSSQ = "2024-02" }));
            // XMDM is a fourth key, so the four-argument GetModel below only matches the header
            // saved with XM2.
            bsy.Add(new TS_BB_BSY { DJXH = "D1", BDH = 21401002, SSSQ = "2024-01", XMDM = "XM2" });

            TS_BB_BSY jan = bsy.GetModel("D1", 99021, "2024-01");
            TS_BB_BSY feb = bsy.GetModel("D1", 99021, "2024-02");
            Assert.True(jan.BXH > 0);
            // Two periods of the same form get distinct BXH values.
            Assert.NotEqual(jan.BXH, feb.BXH);
            Assert.Equal(new DateTime(2024, 2, 3), jan.LRSJ);
            // LRSJ was not set on the February header, so it reads back as null.
            Assert.Null(feb.LRSJ);
            Assert.Null(bsy.GetModel("D1", 99021, "2024-03"));
            Assert.NotNull(bsy.GetModel("D1", 21401002, "2024-01", "XM2"));
            Assert.Null(bsy.GetModel("D1", 21401002, "2024-01", "XM1"));

            jan.SFGSJY = 1;
            // Update saves the changed SFGSJY onto the existing January header, and the reread
            // shows the new value.
            Assert.True(bsy.Update(jan));
            Assert.Equal(1, bsy.GetModel("D1", 99021, "2024-01").SFGSJY);
            Assert.True(bsy.Delete(feb.BXH));
            // Three headers were added for D1, and removing February leaves 2.
            Assert.Equal(2, bsy.GetModelList("DJXH='D1'").Count);
        }

        [Fact]
        public void DeclarationRecordAddReturnsItsNewIdAndTheReturnsRowsAreGatheredByHeader()
        {
            var sbxx = BLLInstance.CreateTS_SB_SBXX();
            var day = new DateTime(2024, 4, 15);
            // Unlike TS_BB_BSY.Add, this Add returns the new record's id as a long; the next
            // assertion shows the ids rise in insert order.
            long first = sbxx.Add(new DeclarationInfo { DJXH = "D2", NSRSBH = "N2", SZLB = 1, SSSQ = "2024-03", QJLSH = "Q-1", YBTSE = 321.09m, SBRQ = day });
            long second = sbxx.Add(new DeclarationInfo { DJXH = "D2", NSRSBH = "N2", SZLB = 1, SSSQ = "2024-03", XMDM = "X9", QJLSH = "Q-2" });
            Assert.True(second > first && first > 0);

            // The tax kind is passed as the string "1" even though it was saved as the number 1.
            DeclarationInfo rec = sbxx.GetModel("D2", "1", "2024-03");
            Assert.Equal(first, rec.BXH);
            Assert.Equal(321.09m, rec.YBTSE);
            Assert.Equal(day, rec.SBRQ);
            // Passing XMDM selects the second record, which shares taxpayer, kind and period with
            // the first.
            Assert.Equal(second, sbxx.GetModel("D2", "1", "2024-03", "X9").BXH);
            // GetModelQJLSH finds a record by its QJLSH value alone.
            Assert.Equal(second, sbxx.GetModelQJLSH("Q-2").BXH);
            rec.FKSJ = "2024-04-16";
            Assert.True(sbxx.Update(rec));
            Assert.Equal("2024-04-16", sbxx.GetModelQJLSH("Q-1").FKSJ);
            Assert.True(sbxx.Delete(first));
            // The cast lines the ids up with the long values Add returned; only the second record
            // remains after the delete.
            Assert.Equal(new[] { second }, sbxx.GetModelList("DJXH='D2'").ConvertAll(r => (long)r.BXH));

            // GetDataSetByBxxLst (cross-form checks) gathers each named form's rows of the taxpayer and period.
            var bsy = BLLInstance.CreateTS_BB_BSY();
            // Two headers for the same form under different periods, each with one row of its own,
            // so the next query has a period to tell apart.
            bsy.Add(new TS_BB_BSY { DJXH = "D2", BDH = 21307001, SSSQ = "2024-03" });
            bsy.Add(new TS_BB_BSY { DJXH = "D2", BDH = 21307001, SSSQ = "2024-02" });
            int bxh = bsy.GetModel("D2", 21307001, "2024-03").BXH;
            int other = bsy.GetModel("D2", 21307001, "2024-02").BXH;
            BLLInstance.CreateTS_TDZZS_21307001().DeleteAddTran(bxh, new List<TS_TDZZS_21307001> { new TS_TDZZS_21307001 { bxh = bxh, lc = 1, nsrmc = "本期" } });
            BLLInstance.CreateTS_TDZZS_21307001().DeleteAddTran(other, new List<TS_TDZZS_21307001> { new TS_TDZZS_21307001 { bxh = other, lc = 1, nsrmc = "上期" } });
            // Each TS_BB_BXX names a form by BDH and its table by BMC, and the DataSet returns
            // that form's rows in a table named after BMC.
            DataSet ds = sbxx.GetDataSetByBxxLst("D2", new List<TS_BB_BXX> { new TS_BB_BXX { BDH = 21307001, BMC = "TS_TDZZS_21307001" } }, "2024-03");
            // Only the 2024-03 row comes back; the row under the 2024-02 header is left out.
            Assert.Equal("本期", Assert.Single(ds.Tables["TS_TDZZS_21307001"].Rows.Cast<DataRow>())["nsrmc"]);
        }

        [Fact]
        public void MainFormAddUpdateAndLineDelete()
        {
            var main = BLLInstance.CreateTS_DSSBB_MAIN();
            // Here rows are added one at a time, with the caller supplying bxh and lc.
            Assert.True(main.Add(new TS_DSSBB_MAIN { bxh = 9, lc = 1, bdh = 21101001, nsrmc = "甲", ptysmj = 12.5m }));
            main.Add(new TS_DSSBB_MAIN { bxh = 9, lc = 2, bdh = 21101001, nsrmc = "乙" });
            TS_DSSBB_MAIN one = main.GetModel(9, 1);
            Assert.Equal(12.5m, one.ptysmj);
            one.nsrmc = "甲改";
            Assert.True(main.Update(one));
            Assert.Equal("甲改", main.GetModel(9, 1).nsrmc);
            Assert.Equal("乙", main.GetModel(9, 2).nsrmc);
            Assert.True(main.Delete(9, 2));
            Assert.Null(main.GetModel(9, 2));
            main.DeleteAddTran(9, new List<TS_DSSBB_MAIN> { new TS_DSSBB_MAIN { bxh = 9, lc = 3, nsrmc = "丙" } });
            Assert.Equal("丙", Assert.Single(main.GetModelList("bxh=9")).nsrmc);
            Assert.True(main.Delete(9));
            Assert.Empty(main.GetModelList("bxh=9"));
        }

        [Fact]
        public void PaymentLinesAddTranAppendsAll()
        {
            var hkxx = BLLInstance.CreateTS_SB_HKXX();
            // AddTran takes no key and deletes nothing, so each batch is appended.
            hkxx.AddTran(new List<TS_SB_HKXX> { new TS_SB_HKXX { dzsphm = "P1", yzpzxh = "Y1", sjse = 10.5m }, new TS_SB_HKXX { dzsphm = "P2", yzpzxh = "Y1", ybtse = 3m } });
            // A second batch under another yzpzxh adds P3 without touching the Y1 rows.
            hkxx.AddTran(new List<TS_SB_HKXX> { new TS_SB_HKXX { dzsphm = "P3", yzpzxh = "Y2" } });
            // The order by keeps P1 before P2 so that the indexes below are fixed.
            List<TS_SB_HKXX> rows = hkxx.GetModelList("yzpzxh='Y1' order by dzsphm");
            Assert.Equal(new[] { "P1", "P2" }, rows.ConvertAll(r => r.dzsphm));
            Assert.Equal(10.5m, rows[0].sjse);
            Assert.Equal(3m, rows[1].ybtse);
        }

        [Fact]
        public void StringKeyedRecordsAreReplacedPerParentAndPeriod()
        {
            // Property-tax relief lines (uuid rows under a source ysuuid).
            var jm = BLLInstance.CreateTS_CXS_YSJMXZXX();
            // U0 sits under another parent, S0, and is not affected by the replaces for S1.
            Assert.True(jm.Add(new TS_CXS_YSJMXZXX { uuid = "U0", ysuuid = "S0", jmmj = 1m }));
            jm.DeleteAddTran("S1", new List<TS_CXS_YSJMXZXX> { new TS_CXS_YSJMXZXX { uuid = "U1", ysuuid = "S1", jmmj = 50.5m, ssjmxz_dm = "0008" }, new TS_CXS_YSJMXZXX { uuid = "U2", ysuuid = "S1" } });
            // The second replace for S1 removes U1 and U2, leaving only U3.
            jm.DeleteAddTran("S1", new List<TS_CXS_YSJMXZXX> { new TS_CXS_YSJMXZXX { uuid = "U3", ysuuid = "S1", jmmj = 7m } });
            Assert.Equal(new[] { "U3" }, jm.GetModelList("ysuuid='S1'").ConvertAll(r => r.uuid));
            Assert.Equal(7m, jm.GetModel("U3").jmmj);
            // jmed was never set, so it reads back as null.
            Assert.Null(jm.GetModel("U3").jmed);
            // Delete_ysuuid removes the rows by parent, and Delete removes one row by uuid; "1=1"
            // then selects the whole table to prove it is empty.
            Assert.True(jm.Delete_ysuuid("S1"));
            Assert.True(jm.Delete("U0"));
            Assert.Empty(jm.GetModelList("1=1"));

            // Stamp-tax basics per taxpayer, year and month, looked up by their certificate uuid, year and month.
            var ys = BLLInstance.CreateTS_YSBXX();
            // The key is taxpayer, year and month; the third call below replaces only May, so one
            // May row and one June row are left, 2 in total.
            ys.DeleteAddTran("D3", "2024", "05", new List<TS_YSBXX> { new TS_YSBXX { SFZRDPZUUID = "Z1", djxh = "D3", ND = "2024", YF = "05", ZSLHDWSE = 0.0005m } });
            ys.DeleteAddTran("D3", "2024", "06", new List<TS_YSBXX> { new TS_YSBXX { SFZRDPZUUID = "Z1", djxh = "D3", ND = "2024", YF = "06" } });
            ys.DeleteAddTran("D3", "2024", "05", new List<TS_YSBXX> { new TS_YSBXX { SFZRDPZUUID = "Z1", djxh = "D3", ND = "2024", YF = "05", ZSLHDWSE = 0.001m } });
            Assert.Equal(2, ys.GetModelList("DJXH='D3'").Count);
            // The lookup key is the certificate uuid, year and month, and it returns May's
            // replaced rate 0.001, not the first 0.0005.
            Assert.Equal(0.001m, ys.GetModel("Z1", "2024", "05").ZSLHDWSE);
            Assert.Null(ys.GetModel("Z1", "2024", "07"));

            // Cumulative prepayment amounts per taxpayer, kind and line.
            var lj = BLLInstance.CreateTS_SD_YJ_A_LJ();
            lj.DeleteAddTran("D3", new List<TS_SD_YJ_A_LJ> { new TS_SD_YJ_A_LJ { DJXH = "D3", LB = "1", LC = 4, LJJE1 = 99.99m } });
            // Replacing D4's lines leaves D3's line in place.
            lj.DeleteAddTran("D4", new List<TS_SD_YJ_A_LJ> { new TS_SD_YJ_A_LJ { DJXH = "D4", LB = "1", LC = 4, LJJE1 = 1m } });
            Assert.Equal(99.99m, lj.GetModel("D3", "1", 4).LJJE1);
            // Same taxpayer and line but kind "2" matches nothing.
            Assert.Null(lj.GetModel("D3", "2", 4));
        }

        [Fact]
        public void LandGradeRatesTableIsReplacedWholeAndLookedUpByGrade()
        {
            var tddwse = BLLInstance.CreateTS_DM_TDDWSE();
            // This replace takes no key, so each call replaces the whole table.
            tddwse.DeleteAddTran(new List<TS_DM_TDDWSE> { new TS_DM_TDDWSE { tddj_dm = "01", dwse = 30m }, new TS_DM_TDDWSE { tddj_dm = "02", dwse = 24m } });
            tddwse.DeleteAddTran(new List<TS_DM_TDDWSE> { new TS_DM_TDDWSE { tddj_dm = "01", dwse = 18m, yxbz = "Y" } });
            // After the second call only grade 01, with its new rate 18, remains, and grade 02 is
            // gone.
            Assert.Single(tddwse.GetModelList("1=1"));
            Assert.Equal(18m, tddwse.GetModel("01").dwse);
            Assert.Null(tddwse.GetModel("02"));
        }

        [Fact]
        public void CodeListsReadAllAndLookUpByName()
        {
            // the starting database ships both lists (TS_BB_BXX/E.sql); this reads two rows of its own
            Sql("delete from TS_BB_DM_Country");
            // Both lists are cleared first, so the count below is exactly the two rows inserted
            // here.
            Sql("delete from TS_BB_DM_HBDM");
            Sql("insert into TS_BB_DM_Country(GJMC,GJDM,PYJC,ORDERNUM,ID) values ('新加坡','702','XJP',2,20)");
            Sql("insert into TS_BB_DM_Country(GJMC,GJDM,PYJC,ORDERNUM,ID) values ('日本','392','RB',1,10)");
            Sql("insert into TS_BB_DM_HBDM(HBSZ_DM,MC) values ('156','人民币')");

            var country = BLLInstance.CreateTS_BB_DM_Country();
            Assert.Equal(2, country.GetModelListAll().Count);
            TS_BB_DM_Country sg = country.GetModelMC("新加坡");
            Assert.Equal("702", sg.gjdm);
            // Column GJDM reads back as gjdm, PYJC as PinyinAbbreviation and ID as the long id.
            Assert.Equal("XJP", sg.PinyinAbbreviation);
            Assert.Equal(20L, sg.id);
            // A name that is not in the list gives null.
            Assert.Null(country.GetModelMC("无此国"));
            Assert.Equal("156", BLLInstance.CreateTS_BB_DM_HBDM().GetModelMC("人民币").HBSZ_DM);
        }

        [Fact]
        public void TaxpayerSettingsKeyedByDjxhAndName()
        {
            var cfg = BLLInstance.CreateTS_SB_Config();
            // Settings are keyed by DJXH and Name, so B's SBFS is a separate row from A's.
            Assert.True(cfg.Add(new TS_SB_Confg { DJXH = "A", NSRSBH = "NA", Name = "SBFS", Value = "1" }));
            cfg.Add(new TS_SB_Confg { DJXH = "B", NSRSBH = "NB", Name = "SBFS", Value = "9" });
            // The single-model DeleteAddTran replaces A's SBFS value 1 with 2.
            cfg.DeleteAddTran(new TS_SB_Confg { DJXH = "A", NSRSBH = "NA", Name = "SBFS", Value = "2" });
            cfg.Add(new TS_SB_Confg { DJXH = "A", NSRSBH = "NA", Name = "KKYH", Value = "X" });
            Assert.Equal("2", cfg.GetModel("A", "SBFS").Value);
            // A now has SBFS and KKYH, so the old SBFS value was not kept alongside the new one.
            Assert.Equal(2, cfg.GetModelList("DJXH='A'").Count);

            // Update finds the row by DJXH and Name and changes only its Value.
            Assert.True(cfg.Update(new TS_SB_Confg { DJXH = "A", NSRSBH = "NA", Name = "KKYH", Value = "Y" }));
            Assert.Equal("Y", cfg.GetModel("A", "KKYH").Value);
            // This variant clears every setting under NSRSBH NA, both SBFS and KKYH, before adding
            // ZH.
            cfg.DeleteAddTranWithNsrsbh(new TS_SB_Confg { DJXH = "A", NSRSBH = "NA", Name = "ZH", Value = "Z" });
            Assert.Equal(new[] { "ZH" }, cfg.GetModelList("NSRSBH='NA'").ConvertAll(r => r.Name));
            // Taxpayer B's setting is unaffected by A's replaces.
            Assert.Equal("9", cfg.GetModel("B", "SBFS").Value);
            Assert.True(cfg.Delete("B", "SBFS"));
            Assert.Null(cfg.GetModel("B", "SBFS"));
        }

        [Fact]
        public void OptionalTablesChosenPerTaxpayerScreenAndPeriod()
        {
            var sel = BLLInstance.CreateTS_BB_BXXSel();
            // A choice is keyed by taxpayer, screen code (UISZDM), form (BDH) and period.
            Assert.True(sel.Add(new TS_BB_BXXSel { NSRSBH = "N", UISZDM = 99, BDH = 21307001, SSSQ = "2023", OrderNo = 2 }));
            sel.Add(new TS_BB_BXXSel { NSRSBH = "N", UISZDM = 99, BDH = 21302001, SSSQ = "2023", OrderNo = 1 });
            sel.Add(new TS_BB_BXXSel { NSRSBH = "N", UISZDM = 99, BDH = 21307001, SSSQ = "2022" });

            // The test sorts the BDH values itself, so the check depends neither on OrderNo nor on
            // the order of storage.
            Assert.Equal(new[] { 21302001, 21307001 }, sel.GetModelList("N", 99, "2023").Select(r => r.BDH).OrderBy(b => b));
            Assert.Equal(2, sel.GetModel("N", 99, 21307001, "2023").OrderNo);
            Assert.Null(sel.GetModel("N", 99, 21304001, "2023"));
            // Delete by taxpayer, screen and period removes only the 2023 choices, and 2022's
            // single row remains.
            Assert.True(sel.Delete("N", 99, "2023"));
            Assert.Empty(sel.GetModelList("N", 99, "2023"));
            Assert.Single(sel.GetModelList("N", 99, "2022"));
        }
    }
}
