/*
 * Checks that the vehicle and vessel tax return form keeps what is typed on it, through a save and
 * a later reopening. The constructor replaces the shared company profile in PublicInfo.Sys_Comp
 * with a fixed one, and Dispose restores the saved profile before disposing the database copy. The
 * test seeds one registration row and one due-return row for that company. It then opens the form
 * twice on the UiRun thread: first to type and save, then to read the saved values back and run
 * the extraction. The asserts run only after Run returns.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.Remote;
using Xunit;

namespace Pelbevio.eTax.Tests.TaxService
{
    /// <summary>
    /// 地税申报's 车船税纳税申报表: the 申报车辆总数 and 申报船舶总数 typed on the return are what it saves and shows reopened;
    /// 提取应申报信息 keeps the typed 代理人身份证号.
    /// </summary>
    [Collection("TaxBureau")]
    public class LocalTotalsTests : IDisposable
    {
        /// <summary>
        /// The same registration number fills FxDjxh and G3_djxh in the profile and the DJXH column
        /// of both seeded rows, so the form's lookups find the seeded rows.
        /// </summary>
        private const string Djxh = "10112301000000000001";
        private readonly StartingDbCopy db = new StartingDbCopy();
        /// <summary>
        /// Captured as the field initializer runs, before the constructor overwrites
        /// PublicInfo.Sys_Comp, so Dispose can put the previous profile back.
        /// </summary>
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;

        public LocalTotalsTests(TaxBureauServer bureau)
        {
            PublicInfo.Sys_Comp = new Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", HYDM = "1512", FxDjxh = Djxh, G3_djxh = Djxh, G3_nsrztDm = "03",
                FxZgswjDm = "12301020000", G3_zgswjDm = "12301020000", G3_lrrDm = "", ZGSWJG = "12301020000", OD_SB_SBFS = 1, CW_YJNBZ = 2,
                G3_scjydlxdh = "0451-00000000", G3_fddbrsfzjhm = "230102198001010011", G3_fddbrsfzjlxDm = "201", G3_djzclxDm = "110",
                OD_SB_DLRMC = "", OD_SB_DLRDZ = "", G3_fddbrxm = "张三", OD_SB_KJZG = "", G3_ssglyDm = "12301020101", G3_Zcdz = "哈尔滨市道里区示例路1号", DHHM = "0451-00000000", OD_SB_JBR = "王五", YYDZ = "哈尔滨市道里区示例路1号"
            };
        }

        public void Dispose()
        {
            PublicInfo.Sys_Comp = savedComp;
            db.Dispose();
        }

        /// <summary>
        /// Searches the whole control tree for the spread named fpSpread1 and picks the sheet whose
        /// Tag is the report number. Single throws if there is not exactly one spread or one
        /// matching sheet, and the cast throws on a Tag that is not an int.
        /// </summary>
        private static SheetView Sheet(Form form, int bdh)
        {
            return form.Controls.Find("fpSpread1", true).OfType<FpSpread>().Single().Sheets.Cast<SheetView>().Single(s => (int)s.Tag == bdh);
        }

        [Fact]
        public void VehicleReturnReopensWithTheTypedCounts()
        {
            // 车船税's monthly registration and its 应申报 record, as the extraction stores them
            DbHelperSQL.ExecuteSql("INSERT INTO TS_SFZRDXXB (DJXH, ZSXM_DM, ZSPM_DM, NSQX_DM, ZSDLFS_DM, YXBZ, HY_DM, RDYXQQ, RDYXQZ, SLHDWSE, RDPZUUID) VALUES ('"
                + Djxh + "', '10114', '101140101', '06', '0', 'Y', '1512', '2018-01-01', '9999-12-31', 0, '101140101')");
            // ND and YF come from the clock, but the period and deadline are fixed literals.
            DbHelperSQL.ExecuteSql("INSERT INTO TS_YSBXX (DJXH, NSRSBH, ZSXM_DM, ZSPM_DM, NSQXDM, ZSDLFSDM, ND, YF, SKSSQQ, SKSSQZ, SBQX) VALUES ('" + Djxh + "', '"
                + TaxBureauServer.Nsrsbh + "', '10114', '101140101', '06', '0', '" + DateTime.Now.Year + "', '" + DateTime.Now.Month.ToString("00") + "', '20261101', '20261130', '2026-12-15')");
            // Written inside the UI lambda and asserted only after ui.Run has returned.
            string reopened = null, agentId = null;
            UiRun ui = new UiRun();
            ui.Run(() =>
            {
                // Each pass builds a new form, so pass 1 sees only what pass 0's save persisted,
                // not values left in memory.
                for (int pass = 0; pass < 2; pass++)
                {
                    using (frmTS_CCS form = new frmTS_CCS())
                    {
                        form.Show();
                        Application.DoEvents();
                        SheetView s = Sheet(form, 21401001);
                        if (pass == 0)
                        {
                            // one vehicle typed on the return (no vehicle or vessel detail saved), then the two counts
                            string[] line = { "1", "黑A12345", "LSVAA4182E2000001", null, "", null, "1", "480", "480", "0", "", "", "0" };
                            // Starts at index 1, so column 0 is left as the form set it, and null
                            // entries are skipped. Those are the two combo cells, filled just
                            // below with each combo's first ItemData entry.
                            for (int i = 1; i < line.Length; i++) if (line[i] != null) s.Cells[8, i].Value = line[i];
                            s.Cells[8, 3].Value = ((FarPoint.Win.Spread.CellType.ComboBoxCellType)s.Cells[8, 3].CellType).ItemData[0];
                            s.Cells[8, 5].Value = ((FarPoint.Win.Spread.CellType.ComboBoxCellType)s.Cells[8, 5].CellType).ItemData[0];
                            // The count row is found from the bottom of the sheet, six rows up.
                            // Column 3 gets the vehicle count "1" and column 10 the vessel count
                            // "2", which gives the expected "1 2".
                            s.Cells[s.RowCount - 6, 3].Text = "1";
                            s.Cells[s.RowCount - 6, 10].Text = "2";
                            // The save handler is private, so it is invoked by reflection with a
                            // null sender.
                            form.GetType().GetMethod("tsbSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                        }
                        else
                        {
                            reopened = s.Cells[s.RowCount - 6, 3].Text + " " + s.Cells[s.RowCount - 6, 10].Text;
                            // 提取 saves the return's header from the sheet and shows it again
                            s.Cells[s.RowCount - 3, 16].Text = "230102199001010022";
                            form.GetType().GetMethod("tsbExtract_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                            agentId = s.Cells[s.RowCount - 3, 16].Text;
                        }
                        form.Close();
                    }
                }
            });
            Assert.Contains("frmOkMsg: 保存成功！", ui.Messages);
            Assert.Equal("1 2", reopened);
            Assert.Equal("230102199001010022", agentId);
        }
    }
}
