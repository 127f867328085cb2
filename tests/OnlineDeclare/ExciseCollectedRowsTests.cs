/*
 * Checks the alcohol excise return's collected-tax sheet (report 251) end to end. The test saves
 * typed figures, declares, and then reads the last XfsJjjj request the bureau server stored in its
 * store file to inspect each grid row. A second test rebuilds the database through DbUpdate and
 * adds two taxpayers. It runs base-data extraction for each and scans only the log text written
 * meanwhile for "Exception". No IDisposable is used: each test saves and restores the global
 * company, files and connection string in its own finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.Remote;
using Xunit;
using CommonBLL = Pelbevio.eTax.Common.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.Tests.ODExcise
{
    /// <summary>
    /// 酒类消费税's 本期代收代缴税额计算表 as the declaration carries it, and 提取基础数据 for the taxpayers the stand-in holds
    /// no 财务报表 registration for.
    /// </summary>
    [Collection("TaxBureau")]
    public class ExciseCollectedRowsTests
    {
        /// <summary>
        /// Full path of the bureau server's store file, where its submissions are kept.
        /// </summary>
        private readonly string store;

        /// <summary>
        /// xUnit passes the collection's TaxBureauServer fixture; its private "folder" field is
        /// read by reflection to find the store file.
        /// </summary>
        public ExciseCollectedRowsTests(TaxBureauServer bureau)
        {
            store = Path.Combine((string)typeof(TaxBureauServer).GetField("folder", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bureau), "TaxBureau.store.xml");
        }

        [Fact]
        public void EveryCollectedRowGoesOutWithItsItemCodeAndRate()
        {
            Sys_Comp savedComp = PublicInfo.Sys_Comp;
            // Replaces the global company only for this test; finally at the end restores the
            // saved one.
            PublicInfo.Sys_Comp = new Sys_Comp { NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", NSRLB = 1, G3_djxh = "10112301000000000001", FxDjxh = "10112301000000000001", CIsDefault = 1,
                HYDM = "1512", HYDMMX = "1512", FxZcdzxzqhszDm = "230102", FxJdxzDm = "230102001", FxZgswskfjDm = "12301020000" };
            // FxParm.SH gets the same taxpayer number as the company.
            Pelbevio.eTax.BootModule.FxParm.SH = PublicInfo.Sys_Comp.NSRSBH;
            try
            {
                // The database copy is released before the store file is read; the store file is
                // outside the database.
                using (new StartingDbCopy())
                {
                    using (frmODFxExtract extract = new frmODFxExtract())
                        typeof(frmODFxExtract).GetMethod("LoadSfrd", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(extract, null);
                    // 本期代收代缴税额计算表 chosen for the month, as 选择报表 stores it
                    Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BXXSel().Add(new OD_BB_BXXSel { NSRSBH = TaxBureauServer.Nsrsbh, UISZDM = 305, BDH = 251, SSSQ = OD_SB_Date.MonthString, OrderNo = 2 });
                    UiRun ui = new UiRun();
                    ui.Run(() =>
                    {
                        using (frmOD_Xfs_Jjjj form = new frmOD_Xfs_Jjjj())
                        {
                            form.Show();
                            Application.DoEvents();
                            FpSpread spread = (FpSpread)typeof(frmOD_Xfs_Jjjj).GetField("fpSpread1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                            // Each sheet's Tag holds its report number, so Single fails unless
                            // exactly one sheet is report 251.
                            SheetView sv = spread.Sheets.Cast<SheetView>().Single(s => (int)s.Tag == 251);
                            spread.ActiveSheet = sv;
                            sv.Cells[8, 4].Value = 5m;      // 啤酒 250元/吨: 受托加工数量
                            sv.Cells[9, 4].Value = 8000m;   // 同类产品销售价格
                            sv.Cells[10, 4].Value = 2000m;  // 材料成本
                            // The save must run before the declaration, which packs what was
                            // saved.
                            typeof(frmOD_Xfs_Jjjj).GetMethod("tsbSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                            form.Close();
                        }
                        // xfslb and the tax kind select the alcohol excise return for declaring.
                        using (frmOD_SB_Declare form = new frmOD_SB_Declare { xfslb = "BDA0610744", EnumOD_SB_SZ = EnumOD_SB_SZLB.消费税酒及酒精 })
                        {
                            form.Show();
                            form.tsbDeclare_Click(null, EventArgs.Empty);
                        }
                    });
                    Assert.Contains("frmOkMsg: 申报成功！(请进入申报管理--税费缴纳模块进行扣款)", ui.Messages);
                }
            }
            finally
            {
                File.Delete(FxXmlFileName.Sfrd);
                PublicInfo.Sys_Comp = savedComp;
            }

            XmlDocument stored = new XmlDocument();
            stored.Load(store);
            XmlDocument request = new XmlDocument();
            // Last takes the newest XfsJjjj submission, since earlier tests in the collection may
            // have submitted too; its Request text is itself XML.
            request.LoadXml(stored.SelectNodes("Store/Submission[@ServiceId='SJJZ.SB.sbSubmit.XfsJjjj']/Request").Cast<XmlNode>().Last().InnerText);
            List<XmlNode> rows = request.GetElementsByTagName("bqdsdjsejsbjjjjGridlb").Cast<XmlNode>().ToList();
            // The declaration is expected to carry six collected rows.
            Assert.Equal(6, rows.Count);
            // A row missing its item code (c1) or rate (c3) fails, and its XML is shown.
            Assert.All(rows, r => Assert.False(r["c1"].InnerText == "" || r["c3"].InnerText == "", r.OuterXml));
            // The third row is expected to carry the figures typed in rows 8–10 of column 4: rate
            // 250, quantity 5, price 8000, cost 2000.
            Assert.Equal(new[] { "101020206", "250", "5", "8000", "2000" }, new[] { "c1", "c3", "c4", "c5", "c6" }.Select(c => rows[2][c].InnerText));
        }

        [Fact]
        public void ExtractionWithoutAStatementsRegistrationLogsNoException()
        {
            // the database as the start-up update leaves it (as Part0ExtractionTests makes it); each taxpayer as the
            // network import leaves it: 小企业会计准则 (CW_LB 1), statements quarterly (CW_YJNBZ 2)
            string dbFile = Path.Combine(Application.StartupPath, "DB", "eTaxDB.db"), savedConnection = PubConstant.ConnectionString;
            Sys_Comp savedComp = PublicInfo.Sys_Comp;
            // The day's log file, named yyyyMMdd; only its growth during the test is read.
            string log = Path.Combine(Application.StartupPath, "Logs", DateTime.Now.ToString("yyyyMMdd") + ".log");
            List<string> messages = new List<string>();
            string written = string.Empty;
            // Moving the existing database aside makes DoUpdate build a new one; finally deletes
            // that one and moves this one back.
            if (File.Exists(dbFile)) File.Move(dbFile, dbFile + ".aside");
            try
            {
                // DoUpdate runs on its own STA thread, which Windows Forms code needs. As a
                // background thread, a hung update does not keep the test process alive.
                Thread thread = new Thread(() => UpdateTool.DbUpdate.DoUpdate()) { IsBackground = true };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                // Join waits up to 120000 ms and returns false on timeout.
                Assert.True(thread.Join(120000), "DoUpdate did not finish");
                PubConstant.ConnectionString = "Data Source=DB\\eTaxDB.db";
                // The log length before extraction marks where this test's text starts.
                long before = File.Exists(log) ? new FileInfo(log).Length : 0;
                foreach (string nsrsbh in new[] { "912301000000000020", "912301000000000050" })
                {
                    // G3_djxh is "101" plus the number without its first character:
                    // "912301000000000020" gives "10112301000000000020".
                    CommonBLL.CreateSys_Comp().Add(new Sys_Comp { NSRSBH = nsrsbh, NSRMC = nsrsbh, NSRLB = 2, CW_LB = 1, CW_YJNBZ = 2, G3_djxh = "101" + nsrsbh.Substring(1) });
                    // Read back from the database so the global company holds what was stored.
                    PublicInfo.Sys_Comp = CommonBLL.CreateSys_Comp().GetModel(nsrsbh);
                    UiRun ui = new UiRun();
                    ui.Run(() =>
                    {
                        frmODFxExtract form = new frmODFxExtract();
                        form.Show();
                        Application.DoEvents();
                        typeof(frmODFxExtract).GetMethod("tsbExtract_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                    }, 120000);
                    messages.AddRange(ui.Messages);
                    // Each taxpayer's extract log for the month is deleted so no file is left
                    // behind.
                    File.Delete(Path.Combine(Application.StartupPath, "TaxService", "Extract", string.Format("ExtractLog_{0}_{1}.xml", nsrsbh, Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.MonthString)));
                }
                if (File.Exists(log))
                    using (FileStream fs = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        fs.Seek(before, SeekOrigin.Begin);
                        written = new StreamReader(fs).ReadToEnd();
                    }
            }
            finally
            {
                PublicInfo.Sys_Comp = savedComp;
                // The extraction fills this shared static list; it is reset so later tests start
                // empty.
                FxObjTemp.pubFxSbqcxx = new List<FxSbqcxx>();
                PubConstant.ConnectionString = savedConnection;
                File.Delete(dbFile);
                if (File.Exists(dbFile + ".aside")) File.Move(dbFile + ".aside", dbFile);
            }
            // Exactly two success messages, one for each taxpayer.
            Assert.Equal(2, messages.Count(m => m == "frmOkMsg: 基础数据提取完成！"));
            Assert.DoesNotContain("Exception", written);
        }
    }
}
