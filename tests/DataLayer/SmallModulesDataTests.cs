/*
 * Tests the data layers of the smaller modules on the per-test database copy from DataLayerDb,
 * going through each module's BLLInstance factory or, for some Fpyy tables, through BLL classes
 * constructed directly. TaxAgent and Dalneren/Fpyy rows are saved and read back, and Fpyy's
 * invoice-check staging is grouped into runs of consecutive numbers. The OnlineVerify tests use
 * that module's own database, which DataLayerDb saves before each test and restores afterwards. A
 * second class, TaxManagementCodeListTests, needs no database: it writes the XML code-list files
 * its BLLs read and keeps each file's previous bytes, or notes that it was absent, so Dispose can
 * put things back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelbevio.eTax.Fpyy.Model;
using Pelbevio.eTax.OnlineVerify.Model;
using Xunit;
using DalnerenFP_Info = Pelbevio.eTax.Dalneren.Model.FP_Info;

namespace Pelbevio.eTax.Tests.DataLayer
{
    /// <summary>
    /// Data layers of the smaller modules, through the factories (PublicInfo.DataSourceType at its default) or the BLL classes
    /// the Fpyy forms construct: TaxAgent, Dalneren, Fpyy, OnlineVerify (its own database
    /// through DbHelperOV).
    /// </summary>
    public class SmallModulesDataTests : DataLayerDb
    {
        [Fact]
        public void TaxAgentClientsSaveReadBackAndInitClearsTheAgentsCompanies()
        {
            var bll = Pelbevio.eTax.TaxAgent.BLLFactory.BLLInstance.CreateTA_DL_Info();
            // The first client fills most fields; the second is kept sparse.
            Assert.True(bll.Add(new Pelbevio.eTax.TaxAgent.Model.TA_DL_Info { ID = "1", QYDM = 7, Type = 1, ZJMC = "代理机构", ZJHM = "Z1", GSSL = 3, TelNo = "123" }));
            bll.Add(new Pelbevio.eTax.TaxAgent.Model.TA_DL_Info { ID = "2", QYDM = 8, ZJMC = "另一家" });

            var one = bll.GetModel("1");
            Assert.Equal(3, one.GSSL);
            Assert.Equal("代理机构", one.ZJMC);
            one.TelNo = "456";
            Assert.True(bll.Update(one));
            Assert.Equal("456", bll.GetModel("1").TelNo);
            Assert.True(bll.Delete("2"));
            // GetModelList("") takes an empty filter and returns every row, here only client 1
            // after the delete.
            Assert.Equal(new[] { "1" }, bll.GetModelList("").Select(r => r.ID));

            // The agent's reset (frmTA_DL_Info) empties the agent record and the companies and rights it brought.
            Sql("insert into Sys_Comp(NSRSBH,NSRMC) values ('C1','甲')");
            // Leaves no TA_DL_Info rows and no Sys_Comp rows, the company inserted just above
            // included.
            bll.TA_Init();
            Assert.Empty(bll.GetModelList(""));
            Assert.Equal(0L, Convert.ToInt64(Pelbevio.eTax.Common.DBUtility.DbHelperSQL.GetSingle("select count(*) from Sys_Comp")));
        }

        [Fact]
        public void InvoiceAgentInfoSavedByDalnerenIsReadByFpyy()
        {
            var dalneren = Pelbevio.eTax.Dalneren.BLLFactory.BLLInstance.CreateFP_Info();
            var fpyy = Pelbevio.eTax.Fpyy.BLLFactory.BLLInstance.CreateFP_Info();
            // A row saved through Dalneren's factory is read, updated and deleted through Fpyy's,
            // and the other way round.
            Assert.True(dalneren.Add(new DalnerenFP_Info { ID = "F1", QYDM = 1, Type = 2, ZJMC = "身份证", ZJHM = "110", GSSL = 5, Address = "北京" }));

            // Fpyy's GetModel returns Dalneren's model type, hence the alias.
            DalnerenFP_Info row = fpyy.GetModel("F1");
            Assert.Equal("北京", row.Address);
            Assert.Equal(5, row.GSSL);
            row.ZJHM = "220";
            Assert.True(fpyy.Update(row));
            Assert.Equal("220", Assert.Single(dalneren.GetModelList("Type=2")).ZJHM);
            Assert.True(dalneren.Delete("F1"));
            Assert.Null(fpyy.GetModel("F1"));
        }

        [Fact]
        public void InvoiceCheckGroupsConsecutiveNumbersIntoRangesWithTheirTotals()
        {
            // frmFP_YJ/frmFP_SKYJ: the invoices to check are staged, then read back as runs of consecutive numbers per
            // kind, code, issue state and check result (list 1 gives each run's last, list 2 its first, paired by index),
            // and each run's amounts and dates are summed.
            Func<string, string, string, decimal, string, FP_FPYJGDLSB> fp = (dm, hm, kj, je, rq) => new FP_FPYJGDLSB
            { ID = dm + hm, FPZL_DM = "01", FP_DM = dm, FP_HM = hm, FPKJQK_DM = kj, FPYJJG_DM = "1", KPJE = je, KPSE = je / 10, KPRQQ = rq, KPRQZ = rq };
            // ID is the code followed by the number, so each staged invoice is distinct.
            var bll = new Pelbevio.eTax.Fpyy.BLL.FP_FPYJGDLSB();
            // This batch does not survive: the next DeleteAddTrans clears the staging before
            // adding, so 00000099 appears in none of the runs below.
            bll.DeleteAddTrans(new List<FP_FPYJGDLSB> { fp("A", "00000099", "1", 1m, "2024-01-01") });
            // For code A with issue state 1, the numbers 1, 2, 3, 5 and 6 arrive out of order and
            // form the runs 1-3 and 5-6. Number 4 belongs to code B, and number 7, with issue
            // state 0, forms its own run.
            bll.DeleteAddTrans(new List<FP_FPYJGDLSB>
            {
                fp("A", "00000003", "1", 30m, "2024-01-03"), fp("A", "00000001", "1", 10m, "2024-01-01"),
                fp("A", "00000002", "1", 20m, "2024-01-02"), fp("A", "00000006", "1", 60m, "2024-01-06"),
                fp("A", "00000005", "1", 50m, "2024-01-05"), fp("A", "00000007", "0", 70m, "2024-01-07"),
                fp("B", "00000004", "1", 40m, "2024-01-04"),
            });

            // Entry i of the first list is a run's last invoice and entry i of the second list is
            // that run's first.
            List<FP_FPYJGDLSB> ends = bll.GetGDDataList1(), starts = bll.GetGDDataList2();
            var runs = ends.Select((e, i) => e.FP_DM + ":" + starts[i].FP_HM + "-" + e.FP_HM + "/" + e.FPKJQK_DM).ToList();
            // Runs come out ordered by code, then by issue state (0 before 1), then by number.
            Assert.Equal(new[] { "A:00000007-00000007/0", "A:00000001-00000003/1", "A:00000005-00000006/1", "B:00000004-00000004/1" }, runs);

            // Over A 00000001 to 00000003: amounts 10 + 20 + 30 = 60, taxes 1 + 2 + 3 = 6, and
            // dates from the earliest (01-01) to the latest (01-03).
            GDCalculate sum = bll.Calculate("01", "A", "00000001", "00000003");
            Assert.Equal(60m, sum.Fpje);
            Assert.Equal(6m, sum.Fpse);
            Assert.Equal("2024-01-01", sum.Kprqq);
            Assert.Equal("2024-01-03", sum.Kprqz);
        }

        [Fact]
        public void AgencyInvoiceApplicationUpdatesAndDeletesWithItsGoods()
        {
            // Two applications, only M1 with goods lines, all inserted with raw SQL.
            Sql("insert into FP_ZZSDK_FPMainInfo(ID,ApplyID,FpState) values ('M1','AP1','0')");
            Sql("insert into FP_ZZSDK_FPMainInfo(ID,ApplyID,FpState) values ('M2','AP2','0')");
            Sql("insert into FP_ZZSDK_GoodsDetail(ID,SequenceNumber,Name,Amount) values ('M1',1,'货一',10)");
            Sql("insert into FP_ZZSDK_GoodsDetail(ID,SequenceNumber,Name,Amount) values ('M1',2,'货二',20.5)");
            var main = new Pelbevio.eTax.Fpyy.BLL.FP_ZZSDK_FPMainInfo();
            var goods = new Pelbevio.eTax.Fpyy.BLL.FP_ZZSDK_GoodsDetail();

            FP_ZZSDK_FPMainInfo m1 = main.GetModelList("ID='M1'").Single();
            m1.FpState = "2";
            m1.TotalAmount = 30.5m;
            Assert.True(main.Update(m1));
            // The updated state and total read back through a filter on the new state.
            Assert.Equal(30.5m, main.GetModelList("FpState='2'").Single().TotalAmount);
            List<FP_ZZSDK_GoodsDetail> lines = goods.GetModelList("ID='M1' order by SequenceNumber");
            Assert.Equal(20.5m, lines[1].Amount);

            // Deleting the application together with its lines removes both and leaves M2.
            Assert.True(main.MainAndDetailDeleteTrans(m1, lines));
            Assert.Empty(goods.GetModelList("ID='M1'"));
            Assert.Equal("M2", main.GetModelList("").Single().ID);
        }

        [Fact]
        public void VerifyImportSavesInvoicesWithTheirGoodsInOneTransaction()
        {
            // OV_ImportData: the imported invoices and their goods lines go into OnlineVerify's own database together.
            var tax = Pelbevio.eTax.OnlineVerify.BLLFactory.BLLInstance.CreateOV_TaxDataZZ();
            var goods = Pelbevio.eTax.OnlineVerify.BLLFactory.BLLInstance.CreateOV_GoodsDataZZ();
            var kprq = new DateTime(2024, 5, 6);
            // NewSave returns true once the invoice and both of its goods lines are written.
            Assert.True(tax.NewSave(
                new List<OV_TaxDataZZ> { new OV_TaxDataZZ { SY = "T1", DM = "4400", HM = "0001", KPRQ = kprq, JE = 100m, SE = 13m, GF = "G", XF = "X" } },
                new List<OV_GoodsDataZZ> { new OV_GoodsDataZZ { SY = "T1", GoodsNo = "1", WPMC = "钢材", WPSL = "2" }, new OV_GoodsDataZZ { SY = "T1", GoodsNo = "2", WPMC = "水泥" } }));

            OV_TaxDataZZ saved = tax.GetModel("T1");
            Assert.Equal(13m, saved.SE);
            Assert.Equal(kprq, saved.KPRQ);
            // The goods come back in GoodsNo order.
            Assert.Equal(new[] { "钢材", "水泥" }, goods.GetModelList("SY='T1' order by GoodsNo").Select(g => g.WPMC));

            // A second import of the same invoice fails as a whole: its new goods line is not left behind.
            Assert.ThrowsAny<Exception>(() => tax.NewSave(
                new List<OV_TaxDataZZ> { new OV_TaxDataZZ { SY = "T1", DM = "4400", HM = "0001", KPRQ = kprq } },
                new List<OV_GoodsDataZZ> { new OV_GoodsDataZZ { SY = "T1", GoodsNo = "3", WPMC = "木材" } }));
            // The count is still the two lines from the first import.
            Assert.Equal(2, goods.GetModelList("SY='T1'").Count);
        }

        [Fact]
        public void VerifyIndexCodesAreTodayPlusARisingSerial()
        {
            // frmOV_ZZ_ScanbyHand/frmOV_YS_ScanbyHand key each scanned invoice by GetIndexCode.
            var par = Pelbevio.eTax.OnlineVerify.BLLFactory.BLLInstance.CreateOV_Parameter();
            string first = par.GetIndexCode();
            // Two calls in a row give consecutive serials.
            string second = par.GetIndexCode();
            string today = DateTime.Now.ToString("yyyyMMdd");
            // The first eight characters are today's yyyyMMdd, followed by an eight-digit
            // zero-padded serial.
            Assert.Matches("^" + today + "[0-9]{8}$", first);
            Assert.Equal(long.Parse(first.Substring(8)) + 1, long.Parse(second.Substring(8)));
            // The IndexCode parameter holds the last serial without leading zeros; for example, a
            // serial of 00000012 is stored as 12.
            Assert.Equal(second.Substring(8).TrimStart('0'), par.GetModel("IndexCode").StrValue);
        }

        [Fact]
        public void VerifyFileListAddsAndDeletesInTransactions()
        {
            var files = Pelbevio.eTax.OnlineVerify.BLLFactory.BLLInstance.CreateOV_FileManager();
            var at = new DateTime(2024, 6, 1, 8, 30, 0);
            // AddTran writes both entries together.
            files.AddTran(new List<OV_FileManager>
            {
                new OV_FileManager { FileName = "a.dat", FileStatus = "0", OperatetTime = at, CZY = "u", NSH = "N" },
                new OV_FileManager { FileName = "b.dat", FileStatus = "1", OperatetTime = at, CZY = "u", NSH = "N" },
            });
            // OperatetTime keeps its time of day, not just the date.
            Assert.Equal(at, files.GetModel("a.dat").OperatetTime);
            // DeleteTran takes file names, not models.
            files.DeleteTran(new List<string> { "a.dat" });
            Assert.Equal("b.dat", files.GetModelList("NSH='N'").Single().FileName);
        }

        [Fact]
        public void VerifyQuestionAddReturnsItsCodeAndIsQueriedByKind()
        {
            var q = Pelbevio.eTax.OnlineVerify.BLLFactory.BLLInstance.CreateOV_Question();
            var day = new DateTime(2024, 7, 1);
            // Add returns the new question's code, and the next question's code is one higher.
            int first = q.Add(new OV_Question { LRRQ = day, TXWJ = "1.jpg", NSR = "N", QKIND = "ZZ" });
            int second = q.Add(new OV_Question { LRRQ = day, TXWJ = "2.jpg", NSR = "N", QKIND = "YS" });
            Assert.True(first > 0);
            Assert.Equal(first + 1, second);

            // QueryQuestion takes a filter and a kind; only the ZZ question matches here.
            Assert.Equal("1.jpg", q.QueryQuestion("NSR='N'", "ZZ").Tables[0].Rows.Cast<System.Data.DataRow>().Single()["TXWJ"]);
            // DeleteEx removes a question by its picture file name.
            Assert.True(q.DeleteEx("1.jpg"));
            // With an empty filter, kind ZZ now finds nothing while the YS question remains.
            Assert.Empty(q.QueryQuestion("", "ZZ").Tables[0].Rows.Cast<System.Data.DataRow>());
            Assert.Single(q.QueryQuestion("", "YS").Tables[0].Rows.Cast<System.Data.DataRow>());
        }

        [Fact]
        public void VerifyNetResultsAreKeyedByInvoiceCodeAndNumber()
        {
            var net = Pelbevio.eTax.OnlineVerify.BLLFactory.BLLInstance.CreateOV_TaxDataNet();
            var day = new DateTime(2024, 8, 2);
            Assert.True(net.Add(new OV_TaxDataNet { DM = "4400", HM = "0001", JE = 5m, KPRQ = day, RZRQ = day, RZJG = "0", VUser = "u" }));
            // Exists checks DM and HM together, so another number under the same code is not
            // found.
            Assert.True(net.Exists("4400", "0001"));
            Assert.False(net.Exists("4400", "0002"));

            // Update matches the row by DM and HM and replaces RZJG and JE.
            net.Update(new OV_TaxDataNet { DM = "4400", HM = "0001", JE = 6m, KPRQ = day, RZRQ = day, RZJG = "1", VUser = "u" });
            OV_TaxDataNet row = net.GetModelList("DM='4400'").Single();
            Assert.Equal("1", row.RZJG);
            Assert.Equal(6m, row.JE);
            // Only one row exists for the user, so the update did not add a second.
            Assert.Equal(1, net.GetRecordCount("VUser='u'"));
        }
    }
}

namespace Pelbevio.eTax.Tests.DataLayer
{
    /// <summary>
    /// TaxManagement (its BLL over its DAL): its code lists are XML files under TaxManagement/XMLDB beside the program;
    /// each test writes the files it reads (putting back any that were there).
    /// </summary>
    public class TaxManagementCodeListTests : IDisposable
    {
        /// <summary>
        /// The XMLDB folder under TaxManagement beside the program, where these BLLs read their XML
        /// code lists.
        /// </summary>
        private readonly string dir = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, System.IO.Path.Combine("TaxManagement", "XMLDB"));
        /// <summary>
        /// Maps each written path to its original bytes, or to null when the file did not exist.
        /// </summary>
        private readonly Dictionary<string, byte[]> saved = new Dictionary<string, byte[]>();

        private void Write(string name, string rows)
        {
            string path = System.IO.Path.Combine(dir, name);
            // The folder may not exist on a fresh build, so it is created before writing.
            System.IO.Directory.CreateDirectory(dir);
            // Only the first Write to a path records the original, so a second Write in the same
            // test cannot overwrite the true original.
            if (!saved.ContainsKey(path))
            {
                saved[path] = System.IO.File.Exists(path) ? System.IO.File.ReadAllBytes(path) : null;
            }
            // Each file is a single root element wrapping the given rows.
            System.IO.File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<root>" + rows + "</root>");
        }

        public void Dispose()
        {
            foreach (var file in saved)
            {
                // Files that were absent are deleted; the others are rewritten with their saved
                // bytes.
                if (file.Value == null) System.IO.File.Delete(file.Key); else System.IO.File.WriteAllBytes(file.Key, file.Value);
            }
        }

        [Fact]
        public void ItemListsKeepValidEntriesOfTheClassAndLookupsMatchExactly()
        {
            // Of the DM_SXZL entries, 02 has Yxbz N and 03 has Ssdl B, so only 01 is listed for
            // class A.
            Write("XML_TS_SX_ComLst_Sxdm.xml",
                "<r Type=\"DM_SXZL\" Code=\"01\" Name=\"甲\" Ssdl=\"A\" Sszl=\"x\" Yxbz=\"Y\"/>" +
                "<r Type=\"DM_SXZL\" Code=\"02\" Name=\"乙\" Ssdl=\"A\" Sszl=\"x\" Yxbz=\"N\"/>" +
                "<r Type=\"DM_SXZL\" Code=\"03\" Name=\"丙\" Ssdl=\"B\" Sszl=\"x\" Yxbz=\"Y\"/>");
            Write("XML_TS_SX_ComLst_ZS.xml",
                "<r Type=\"zsxm\" Code=\"10101\" Name=\"增值税\"/>" +
                "<r Type=\"zspm\" Code=\"101010101\" Name=\"货物\"/>" +
                "<r Type=\"zspm\" Code=\"102020101\" Name=\"货物\"/>");
            var bll = new Pelbevio.eTax.TaxManagement.BLL.TS_SX_ComLst();

            Assert.Equal(new[] { "01" }, bll.GetModelList("DM_SXZL", "A").Select(r => r.Code));
            Assert.Equal("增值税", bll.GetModel("zsxm", "10101").Name);
            // A missing code gives a model with an empty Name, not null.
            Assert.Equal(string.Empty, bll.GetModel("zsxm", "99999").Name);
            Assert.Equal("10101", bll.GetModelByName("zsxm", "增值税", null).Code);
            // Two zspm entries share the same name; passing 10202 picks 102020101, the one whose
            // code begins with it.
            Assert.Equal("102020101", bll.GetModelByName("zspm", "货物", "10202").Code);
        }

        [Fact]
        public void IndustryLookupFallsBackToOtherBusinessServices()
        {
            // One HYDM is written with spaces around it.
            Write("XML_TS_BB_DM_HYDMMX.xml", "<r HYDM=\" 6510 \" HYMC=\"软件开发\"/><r HYDM=\"7299\" HYMC=\"其他未列明商务服务业\"/>");
            var bll = new Pelbevio.eTax.TaxManagement.BLL.TS_BB_DM_HYDMMX();

            // The lookup for 6510 finds the entry stored as " 6510 ".
            Assert.Equal("软件开发", bll.GetModel("6510").MC);
            // An unknown code falls back to the 7299 entry.
            Assert.Equal("7299", bll.GetModel("0000").DM);
            // The listed codes come back without the surrounding spaces.
            Assert.Equal(new[] { "6510", "7299" }, bll.GetModelList("").Select(r => r.DM));
        }
    }
}
