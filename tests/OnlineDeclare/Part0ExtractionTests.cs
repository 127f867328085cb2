/*
 * Drives the base-data extraction form and the monthly list of returns due, each on a fresh
 * database, and checks what the extraction stores and shows. The constructor moves any existing
 * database aside, runs the start-up update, points the connection string at the new file and adds
 * a default company as PublicInfo.Sys_Comp. Dispose undoes this in reverse, clearing the shared
 * statics (the current company and FxObjTemp's filing list) so later tests in the collection start
 * clean. Each test builds its form inside UiRun, calls private members by reflection and reads the
 * messages UiRun collected from ui.Messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.Remote;
using Xunit;
using CommonBLL = Pelbevio.eTax.Common.BLLFactory.BLLInstance;
using OdBLL = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;
using PubMod = Pelbevio.eTax.Common.Model;
using TS_YSBXX = Pelbevio.eTax.TaxService.Model.TS_YSBXX;
using TsBLL = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.Tests.ODModule
{
    /// <summary>
    /// 国税申报's base-data extraction (frmODFxExtract, 提取) against the stand-in bureau for the taxpayer its data
    /// file knows, on the database the start-up update makes; and 本月应申报清单 (frmTS_QD_YSB) over what it stored.
    /// </summary>
    [Collection("TaxBureau")]
    public class Part0ExtractionTests : IDisposable
    {
        /// <summary>
        /// Seeded as the company's G3_djxh, expected back as FxDjxh after extraction, and used as
        /// the key of the due-list rows in the monthly list test.
        /// </summary>
        private const string Djxh = "10112301000000000001";
        private readonly string dbFile = Path.Combine(Application.StartupPath, "DB", "eTaxDB.db");
        /// <summary>
        /// Read during field initialisation, before the constructor body replaces the connection
        /// string, so Dispose can restore the caller's value.
        /// </summary>
        private readonly string savedConnection = PubConstant.ConnectionString;

        public Part0ExtractionTests()
        {
            // The database as the program has it after its start-up update (DbUpdate adds Sys_CompYhxx, which the
            // extraction fills); a DB\eTaxDB.db already there is moved aside and put back.
            if (File.Exists(dbFile)) File.Move(dbFile, dbFile + ".aside");
            // DoUpdate runs on its own single-threaded-apartment thread, as WinForms code
            // requires; the thread is a background thread, so if it hangs it does not keep the
            // test process alive after the join times out.
            Thread thread = new Thread(() => UpdateTool.DbUpdate.DoUpdate()) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Waits up to 120000 ms; a timeout fails the constructor, and so every test, with this
            // message.
            Assert.True(thread.Join(120000), "DoUpdate did not finish");
            // Set only after the update, so the company added next goes into the newly built
            // database.
            PubConstant.ConnectionString = "Data Source=DB\\eTaxDB.db";
            // A company as it stands before its first extraction: no registration number on the national side yet.
            CommonBLL.CreateSys_Comp().Add(new PubMod.Sys_Comp { NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", CIsDefault = 1, G3_djxh = Djxh });
            // The model is read back from the database, so it carries the stored values rather
            // than the object just passed to Add.
            PubMod.PublicInfo.Sys_Comp = CommonBLL.CreateSys_Comp().GetModel(TaxBureauServer.Nsrsbh);
        }

        /// <summary>
        /// The connection string is restored before the database file is deleted, and the
        /// moved-aside copy is put back last.
        /// </summary>
        public void Dispose()
        {
            // The name combines the taxpayer number and TS_SB_Date.MonthString, so it matches the
            // log the extraction writes for the current month.
            string log = Path.Combine(Application.StartupPath, "TaxService", "Extract", string.Format("ExtractLog_{0}_{1}.xml", TaxBureauServer.Nsrsbh, TS_SB_Date.MonthString));
            File.Delete(log);
            PubMod.PublicInfo.Sys_Comp = null;
            FxObjTemp.pubFxSbqcxx = new List<FxSbqcxx>();
            PubConstant.ConnectionString = savedConnection;
            File.Delete(dbFile);
            if (File.Exists(dbFile + ".aside")) File.Move(dbFile + ".aside", dbFile);
        }

        /// <summary>
        /// Reads a private instance field by name. A misspelt name makes GetField return null and
        /// GetValue throw; a field of another type makes the cast throw.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void ExtractionStoresTheRegistrationAndTheReturnsDueEveryStepSucceeding()
        {
            // Filled on the UI side by the closing handler and asserted after Run returns.
            List<string> steps = new List<string>();
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                frmODFxExtract form = new frmODFxExtract();
                // The form closes itself at the end of the extraction; its log rows are read as it closes.
                form.FormClosing += (s, e) => steps.AddRange(Field<DataGridView>(form, "dgvInfo").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)));
                form.Show();
                // Lets the form process its pending load and paint messages before the extract
                // handler runs.
                Application.DoEvents();
                // The handler is called directly with a null sender, as a click would call it.
                typeof(frmODFxExtract).GetMethod("tsbExtract_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            }, 120000);

            Assert.Contains("frmOkMsg: 基础数据提取完成！", ui.Messages);
            // The failure message joins every step, so a short log shows which rows were written.
            Assert.True(steps.Count > 5, string.Join(" | ", steps));
            // Every log row must begin with the check mark; any other first character fails the
            // test.
            Assert.All(steps, s => Assert.StartsWith("√", s));
            Assert.True(ExtractLog.GetLogFlag());

            // Sys_Comp: the registration record (registration number, tax office) and what the filing list implies.
            PubMod.Sys_Comp comp = CommonBLL.CreateSys_Comp().GetModel(TaxBureauServer.Nsrsbh);
            Assert.Equal(Djxh, comp.FxDjxh);
            Assert.Equal("12301020000", comp.FxZgswjDm);
            Assert.Equal(comp.FxSsdabh, comp.G3_ssdabh); // 简并注销 finds the local registration by it
            Assert.NotEmpty(comp.G3_ssdabh);
            Assert.Equal(1, comp.NSRLB);
            Assert.Equal(1, comp.SFSDS);
            Assert.Equal("A", comp.QYSDSYJLB);
            Assert.Equal(1, comp.SFXFS);
            Assert.Equal(2, comp.XF_LB);

            // The filing list the extraction stored (a module tree left open by another test may rebuild FxObjTemp's
            // list from the company's settings): the returns the stand-in's monthly registrations make due for the month.
            XmlDocument sbqc = new XmlDocument();
            sbqc.Load(FxXmlFileName.Sbqc);
            // Only entries whose nsqxDm is "06" are kept, in document order.
            List<XmlNode> due = sbqc.GetElementsByTagName("sbqcGridlb").Cast<XmlNode>().Where(q => q["nsqxDm"].InnerText == "06").ToList();
            // Assert.Equal compares the sequences element by element, so the stored list must hold
            // these codes in exactly this order.
            Assert.Equal(new[] { "BDA0610606", "BDA0610744", "BDA0611033", "BDA0610100", "BDA0610678", "BDA0610794", "BDA0610791", "BDA0610790",
                "BDA0610887", "BDA0610007", "BDA0610088", "BDA0610750", "BDA0610297", "BDA0610683", "BDA0610136", "BDA0610133", "BDA0611054", "BDA0611055" }, due.Select(q => q["yzpzzlDm"].InnerText));
            Assert.All(due, q => Assert.Equal(OD_SB_Date.MonthStartString, q["skssqq"].InnerText));
        }

        [Fact]
        public void SmallScaleExtractionTakesItsStatementsReportWithoutAnException()
        {
            // the small-scale taxpayer as its import leaves it: 小企业会计准则 (CW_LB 1), statements quarterly (CW_YJNBZ 2);
            // 提取 asks the bureau for the statements' report and GetZlbsUuid reads its zlbsuuid from the answer
            const string nsrsbh = "912301000000000030";
            // Added beside the default company and made current; Dispose resets
            // PublicInfo.Sys_Comp to null afterwards.
            CommonBLL.CreateSys_Comp().Add(new PubMod.Sys_Comp { NSRSBH = nsrsbh, NSRMC = "示例小规模商店有限公司", NSRLB = 2, CW_LB = 1, CW_YJNBZ = 2, G3_djxh = "10112301000000000030" });
            PubMod.PublicInfo.Sys_Comp = CommonBLL.CreateSys_Comp().GetModel(nsrsbh);
            string log = Path.Combine(Application.StartupPath, "Logs", DateTime.Now.ToString("yyyyMMdd") + ".log");
            // The log's length before the run is recorded, so only the text appended during this
            // extraction is examined later.
            long before = File.Exists(log) ? new FileInfo(log).Length : 0;
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                frmODFxExtract form = new frmODFxExtract();
                form.Show();
                Application.DoEvents();
                typeof(frmODFxExtract).GetMethod("tsbExtract_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            }, 120000);
            // This extraction log is named after this test's own taxpayer number, which Dispose
            // does not remove.
            File.Delete(Path.Combine(Application.StartupPath, "TaxService", "Extract", string.Format("ExtractLog_{0}_{1}.xml", nsrsbh, TS_SB_Date.MonthString)));
            Assert.Contains("frmOkMsg: 基础数据提取完成！", ui.Messages);
            string written = string.Empty;
            if (File.Exists(log))
                using (FileStream fs = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    fs.Seek(before, SeekOrigin.Begin);
                    written = new StreamReader(fs).ReadToEnd();
                }
            // Any logged exception text in the appended part fails the test, even though the form
            // reported success.
            Assert.DoesNotContain("Exception", written);
        }

        [Fact]
        public void DeclaredReturnTakesTheSerialAfterTheHighestOnceSerialsReachTwoDigits()
        {
            // 提取 records a return the filing list names as declared (申报成功) under one past the highest stored serial;
            // ten records stored, numbered 1 to 10
            DateTime day = DateTime.Now;
            // The serials are stored as the strings "1" to "10". By string order "9" would be
            // highest and give "10"; the expected "11" needs the numeric highest, 10, plus one.
            for (int i = 1; i <= 10; i++)
                OdBLL.CreateOD_SB_SBXX().Add(new OD_SB_SBXX { NSRSBH = TaxBureauServer.Nsrsbh, SZLB = 1, SSSQ = "2000-" + i, QJLSH = i.ToString(), SBRQ = day, LRRQ = day, XGRQ = day });
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                frmODFxExtract form = new frmODFxExtract();
                MethodInfo write = typeof(frmODFxExtract).GetMethod("WriteSBGL", BindingFlags.Instance | BindingFlags.NonPublic);
                // The enum's type is taken from the method's second parameter, so "Month" is
                // parsed without naming that type here.
                write.Invoke(form, new object[] { "增值税", Enum.Parse(write.GetParameters()[1].ParameterType, "Month"), "申报成功" });
                form.Dispose();
            });
            // Single also fails if the call stored no row for the current month or more than one.
            Assert.Equal("11", OdBLL.CreateOD_SB_SBXX().GetModelList("SSSQ='" + OD_SB_Date.MonthString + "'").Single().QJLSH);
        }

        [Fact]
        public void ImportedPrepaymentKeepsItsExemptIncomeScheduleUnderItsOwnForm()
        {
            // a prepayment the bureau already holds (重复申报) is read back with its A201010 schedule
            PubMod.PublicInfo.Sys_Comp.QYSDSYJBZ = 1;
            // Each name becomes an element holding 0, e.g. "yysrLj" gives "<yysrLj>0</yysrLj>",
            // filling the return's main form.
            string sbbxx = string.Concat(("yysrLj yycbLj lrzeLj tdywjsdynssdeLj bzssrLj mssrLj gdzcjszjkctjeLj mbyqndksLj sjlreLj slLj ynsdseLj jmsdseLj sjyyjsdseLj "
                + "tdywyjzsdseLj ybtsdseLj zjgybtsdseBq zjgftbl zjgyftsdseBq zjgczjzftbl czjzfpsdseBq fzjgftbl dlscjybmftbl zjgdlscjybmyftsdseBq fpbl fzjgfpsdseBq "
                + "sfsyxxwlqy sfkjxzxqy sfgxjsqy sffsjsrgdynssx qmcyrs").Split(' ').Select(n => "<" + n + ">0</" + n + ">"));
            // The A201010 schedule carries h1 = 100 and h2 = 20; these are the values checked
            // after the import.
            string xml = "<taxML><qysdsczzsyjdSbbdxxVO><A200000Ywbd><nsrxxForm><yjfs>1</yjfs><sbqylx>0</sbqylx></nsrxxForm><sbbxxForm>" + sbbxx
                + "</sbbxxForm></A200000Ywbd><dynsbabYwbd><dynsbabGrid/></dynsbabYwbd><A201010Ywbd><msjjsrjjkcjmyhmxbForm><h1>100</h1><h2>20</h2>"
                + "</msjjsrjjkcjmyhmxbForm></A201010Ywbd><A202000Ywbd><fzjgxx/></A202000Ywbd></qysdsczzsyjdSbbdxxVO></taxML>";
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                frmODFxExtract form = new frmODFxExtract();
                typeof(frmODFxExtract).GetMethod("ImportIncomeTaxPrepaymentXml", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { xml });
                form.Dispose();
            });
            // The import must have stored a header for the current month under 517; its BXH links
            // the schedule rows.
            OD_BB_BSY bsy = OdBLL.CreateOD_BB_BSY().GetModel(TaxBureauServer.Nsrsbh, 517, OD_SB_Date.MonthString);
            Assert.NotNull(bsy);
            // The rows' BNLJJE must come back as 100 then 20, the h1 and h2 values in that order.
            Assert.Equal(new[] { 100m, 20m }, OdBLL.CreateOD_SD_YJA_MSJJSDJMYHMXB().GetModelList("BXH = " + bsy.BXH).Select(m => m.BNLJJE));
        }

        [Fact]
        public void MonthlyListShowsTheRecordsTheExtractionStoredThoseWithoutSubItemIncluded()
        {
            // Four-digit year and two-digit month, matching how the rows are keyed for
            // replacement.
            string nd = DateTime.Now.ToString("yyyy"), yf = DateTime.Now.ToString("MM");
            // DeleteAddTran replaces this registration's rows for the year and month with one row
            // whose ZSZM_DM is empty, the case the test checks.
            TsBLL.CreateTS_YSBXX().DeleteAddTran(Djxh, nd, yf, new List<TS_YSBXX>
            {
                new TS_YSBXX { SFZRDPZUUID = "1", NSRSBH = TaxBureauServer.Nsrsbh, djxh = Djxh, ZSXM_DM = "10110", ZSPM_DM = "101100700", ZSZM_DM = "",
                    ZSLHDWSE = 0, ZFSBZ = "0", ZSUUID = "", NSQXDM = "06", ZSDLFSDM = "0", ZSFS_DM = "01", ND = nd, YF = yf, ZGSWSKFJ_DM = "", YZPZZLDM = "",
                    SKSSQQ = "20261101", SKSSQZ = "20261130", SBQX = "2026-12-15", SYBH = "", SYBZDM = "", SBRQ = "", GDSLXDM = "" }
            });
            int rows = 0;
            object item = null;
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                frmTS_QD_YSB form = new frmTS_QD_YSB();
                form.Show();
                // The button click loads the grid; DoEvents lets any queued updates finish before
                // the rows are read.
                Field<ToolStripButton>(form, "toolStripButton1").PerformClick();
                Application.DoEvents();
                DataGridView grid = Field<DataGridView>(form, "dgvBXX");
                rows = grid.Rows.Count;
                // Row count and cell are copied inside the UI run because the form is closed
                // before the assertions.
                item = rows > 0 ? grid.Rows[0].Cells["zspmdm"].Value : null;
                form.Close();
            });
            Assert.Empty(ui.Messages);
            Assert.Equal(1, rows);
            // The grid must show the name text for the stored item code, not the code itself.
            Assert.Equal("从价计征", item);
        }

        [Fact]
        public void FilingListTakesTheLocalDeclarationsOnceTheFeedbackNamedTheirLevyItem()
        {
            // 地税申报's declare dialog records a declaration without its levy item; 下载申报反馈 writes that in later
            DateTime q = DateTime.Parse(OD_SB_Date.MonthStartString), z = DateTime.Parse(OD_SB_Date.MonthEndString);
            // Two declarations of the same form for the month: one with an empty levy item, one
            // with "10111".
            foreach (string zsxm in new[] { "", "10111" })
                TsBLL.CreateTS_SB_SBXX().Add(new Pelbevio.eTax.TaxService.Model.DeclarationInfo { NSRSBH = TaxBureauServer.Nsrsbh, DJXH = Djxh, ZSXM_DM = zsxm, PZZL_DM = "BDA0610794",
                    QSSQ = q, ZZSQ = z, SSSQ = OD_SB_Date.MonthString, SBRQ = DateTime.Now, LRRQ = DateTime.Now, CLTIMESTAMP = DateTime.Now });
            List<FxSbqcxx> list = new dishuiQC().ZHCS_LoadQC_DS(OD_SB_Date.MonthStartString, OD_SB_Date.MonthEndString);
            // Only one entry is expected, the declaration whose levy item was filled in, shown by
            // its form name.
            Assert.Equal(new[] { "印花税" }, list.Select(f => f.YzpzzlMc));
        }
    }
}
