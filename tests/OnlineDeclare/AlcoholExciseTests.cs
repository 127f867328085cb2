/*
 * Drives the alcohol excise return through its whole cycle on the UI thread. It runs the
 * extraction form's private LoadSfrd to write the registrations, then opens frmOD_Xfs_Jjjj, either
 * through the 国税申报 tree after a simulated restart or directly. It works on the sheet tagged 250,
 * read through the private fpSpread1 field, where it types quantities and amounts, saves, reopens
 * and compares, then declares through frmOD_SB_Declare and queries the results. Each test gets its
 * own database copy and a replaced PublicInfo.Sys_Comp; Dispose deletes the Sfrd file, restores
 * the saved company and then disposes the copy. Private members are reached by reflection, so a
 * renamed handler or field fails only at run time, with a NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Xunit;

namespace Pelbevio.eTax.Tests.ODExcise
{
    /// <summary>
    /// 酒类应税消费品消费税纳税申报表 with the taxpayer's alcohol 征收品目 extracted: the form opens the goods lines of the
    /// registered items for typing, the sheet computes 应纳税额, 合计 and 本期应补（退）税额, the figures save and show again,
    /// the declaration sends the items with their figures, and 申报结果查询 names it 消费税.
    /// </summary>
    [Collection("TaxBureau")]
    public class AlcoholExciseTests : IDisposable
    {
        /// <summary>
        /// xUnit builds one instance per test, so each test gets its own database copy, disposed
        /// last in Dispose.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the company that
        /// was current before the test replaced it.
        /// </summary>
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;

        public AlcoholExciseTests()
        {
            // PublicInfo.Sys_Comp is static, process-wide state; the TaxBureau collection keeps
            // this class from running in parallel with other classes of that collection while it
            // is swapped.
            PublicInfo.Sys_Comp = new Sys_Comp { NSRSBH = "912301000000000001", NSRMC = "示例纳税人有限公司", NSRLB = 1, G3_djxh = "10112301000000000001", FxDjxh = "10112301000000000001", CIsDefault = 1,
                HYDM = "1512", HYDMMX = "1512", FxZcdzxzqhszDm = "230102", FxJdxzDm = "230102001", FxZgswskfjDm = "12301020000" };
            // The module's taxpayer number follows the test company; the restart test clears it
            // again later.
            Pelbevio.eTax.BootModule.FxParm.SH = PublicInfo.Sys_Comp.NSRSBH;
        }

        public void Dispose()
        {
            // Deleted before the database copy is released, so no later test inherits this test's
            // Sfrd file.
            File.Delete(FxXmlFileName.Sfrd);
            PublicInfo.Sys_Comp = savedComp;
            db.Dispose();
        }

        /// <summary>
        /// Calls a private instance handler with a null sender and EventArgs.Empty; a missing name
        /// makes GetMethod return null, so Invoke throws NullReferenceException.
        /// </summary>
        private static void Invoke(object owner, string method)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// 提取 ran in an earlier session: after a restart (nothing of it left in memory) the 国税申报 tree opens the return,
        /// whose goods lines of the registered items take typing (the 代收代缴 lines read the same registrations).
        /// </summary>
        [Fact]
        public void AfterARestartTheRegisteredItemsLinesTakeTyping()
        {
            // LoadSfrd runs on a throwaway extraction form, and the using block disposes it
            // straight away, so only what that call persisted is left for the shell.
            using (frmODFxExtract extract = new frmODFxExtract())
                typeof(frmODFxExtract).GetMethod("LoadSfrd", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(extract, null);
            // Clears the in-memory taxpayer number and stores the company in the table, so only
            // persisted data describe the taxpayer when the shell starts.
            Pelbevio.eTax.BootModule.FxParm.SH = string.Empty;
            Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Add(PublicInfo.Sys_Comp);
            // the month's extraction log, so 国税申报 does not start 提取 again
            Pelbevio.eTax.TaxService.ClassLib.ExtractLog.WriteLog();
            // Stays null if the shell callback never reaches the sheet, and the final assertion
            // then fails on it.
            bool[] locked = null;
            try
            {
                ModuleShell.Run(new UiRun(), shell =>
                {
                    // UpdateStategd gets the form category, a state and the item code; Single
                    // below then requires exactly one open frmOD_Xfs_Jjjj.
                    Control tree = shell.ClickToolbar("国税申报");
                    ((IViewState)tree).UpdateStategd("BDA0610744", "1", "10102");
                    Application.DoEvents();
                    frmOD_Xfs_Jjjj form = Application.OpenForms.OfType<frmOD_Xfs_Jjjj>().Single();
                    FpSpread spread = (FpSpread)typeof(frmOD_Xfs_Jjjj).GetField("fpSpread1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    // The Tag must box an int: the cast throws on any other Tag, and Single fails
                    // when no sheet or more than one sheet has Tag 250.
                    SheetView sv = spread.Sheets.Cast<SheetView>().Single(s => (int)s.Tag == 250);
                    // 粮食白酒's 销售数量 and 销售额, 啤酒's 销售数量
                    locked = new[] { sv.Cells[6, 3].Locked, sv.Cells[6, 4].Locked, sv.Cells[8, 3].Locked };
                    form.Close();
                });
            }
            finally
            {
                // The log name is built from the taxpayer number and the month; deleting it in
                // finally keeps later tests from skipping 提取, even when the shell run throws.
                File.Delete(Path.Combine(Application.StartupPath, "TaxService", "Extract", "ExtractLog_" + PublicInfo.Sys_Comp.NSRSBH + "_" + Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.MonthString + ".xml"));
            }
            Assert.Equal(new[] { false, false, false }, locked);
        }

        /// <summary>
        /// Two passes on fresh form instances: pass 0 types and saves, and pass 1 shows only what
        /// came back from storage, so both passes must read the same figures.
        /// </summary>
        [Fact]
        public void GoodsLinesOfTheRegisteredItemsAreTypedComputedSavedAndDeclared()
        {
            // 提取's 税费种认定 step writes the registrations the form reads its items from.
            using (frmODFxExtract extract = new frmODFxExtract())
                typeof(frmODFxExtract).GetMethod("LoadSfrd", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(extract, null);

            UiRun ui = new UiRun();
            var shown = new List<string>();
            ui.Run(() =>
            {
                // Each pass appends the same five cell texts to shown, so shown ends with ten
                // entries.
                for (int pass = 0; pass < 2; pass++)
                {
                    using (frmOD_Xfs_Jjjj form = new frmOD_Xfs_Jjjj())
                    {
                        form.Show();
                        Application.DoEvents();
                        FpSpread spread = (FpSpread)typeof(frmOD_Xfs_Jjjj).GetField("fpSpread1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                        SheetView sv = spread.Sheets.Cast<SheetView>().Single(s => (int)s.Tag == 250);
                        spread.ActiveSheet = sv;
                        if (pass == 0)
                        {
                            Assert.False(sv.Cells[6, 3].Locked || sv.Cells[6, 4].Locked || sv.Cells[8, 3].Locked, "粮食白酒/啤酒 are not input cells");
                            sv.Cells[6, 3].Value = 1000m;   // 粮食白酒 1000 斤 × 0.5
                            sv.Cells[6, 4].Value = 10000m;  // and 10000 × 20%
                            sv.Cells[8, 3].Value = 10m;     // 啤酒 10 吨 × 250
                            sv.Cells[17, 3].Value = 1000m;  // 12 本期预缴税额
                            Invoke(form, "tsbSave_Click");
                        }
                        // Expected read-back: row 6 col 5 = 1000 × 0.5 + 10000 × 0.2 = 500 + 2000
                        // = 2500; row 8 col 5 = 10 × 250 = 2500; row 12 col 5 = 5000 as 合计; row 18
                        // col 3 = 5000 − 1000 prepaid = 4000; and the typed 10000.
                        shown.AddRange(new[] { sv.Cells[6, 5].Text, sv.Cells[8, 5].Text, sv.Cells[12, 5].Text, sv.Cells[18, 3].Text, sv.Cells[6, 4].Text });
                        form.Close();
                    }
                }
            });
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            // Skip(5) is the reopened pass; it is checked first against fixed figures and then
            // against pass 0.
            Assert.Equal(new[] { "2500.00", "2500.00", "5000.00", "4000.00", "10000.00" }, shown.Skip(5));
            Assert.Equal(shown.Take(5), shown.Skip(5));

            UiRun declare = new UiRun();
            declare.Run(() =>
            {
                // The public declare handler is called directly, without a click; the boxes it
                // shows end up in declare.Messages.
                using (frmOD_SB_Declare form = new frmOD_SB_Declare { xfslb = "BDA0610744", EnumOD_SB_SZ = EnumOD_SB_SZLB.消费税酒及酒精 })
                {
                    form.Show();
                    form.tsbDeclare_Click(null, EventArgs.Empty);
                }
            });
            Assert.Contains("frmOkMsg: 申报成功！(请进入申报管理--税费缴纳模块进行扣款)", declare.Messages);
            // The month's declarations are listed from the bureau: the category and item code,
            // together with ybtse 4000, show that the saved figures were sent.
            string listed = new FxSoap().GetSbjgNew(OD_SB_Date.MonthStartString, OD_SB_Date.MonthEndString).Value;
            Assert.Contains("<yzpzzlDm>BDA0610744</yzpzzlDm><zsxmDm>10102</zsxmDm>", listed);
            Assert.Contains("<ybtse>4000", listed);

            // 申报结果查询 downloads the feedback and names the declaration's 税种.
            string named = null, picCode = Pelbevio.eTax.TaxService.ClassLib.SafeVerify.PicCode;
            // PicCode is static; it is set to "1" only for the result query and restored in
            // finally.
            Pelbevio.eTax.TaxService.ClassLib.SafeVerify.PicCode = "1";
            try
            {
                new UiRun().Run(() =>
                {
                    using (frmOD_SB_Result form = new frmOD_SB_Result())
                    {
                        form.Show();
                        Application.DoEvents();
                        // QuerySBJG is looked up on the base type frmTS_SB_Result, because
                        // GetMethod on a derived type does not return private methods declared in
                        // its base class.
                        Assert.True(form.UpdateFKXXALL());
                        var rows = (List<Pelbevio.eTax.TaxService.Model.DeclarationInfo>)typeof(Pelbevio.eTax.TaxService.Forms.frmTS_SB_Result).GetMethod("QuerySBJG", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(form, new object[] { "全部", DateTime.Now.Year.ToString(), DateTime.Now.Month.ToString(), "全部", "全部" });
                        // The grid is bound by hand to the query rows, and the SZ cell of the
                        // single row whose ZSXM_DM is 10102 is the name read.
                        DataGridView grid = (DataGridView)form.Controls.Find("dgvBXX", true).Single();
                        grid.DataSource = rows;
                        Application.DoEvents();
                        named = Convert.ToString(grid.Rows.Cast<DataGridViewRow>().Single(r => ((Pelbevio.eTax.TaxService.Model.DeclarationInfo)r.DataBoundItem).ZSXM_DM == "10102").Cells["SZ"].Value);
                    }
                });
            }
            finally
            {
                Pelbevio.eTax.TaxService.ClassLib.SafeVerify.PicCode = picCode;
            }
            Assert.Equal("消费税", named);
        }
    }
}
