/*
 * Checks four 涉税办理 matters mostly by what reaches the TaxBureauServer rather than only by
 * messages. Filed reads the server's store file and returns each kept request for a service as
 * plain XML, so tests can assert on its contents and count. Each test builds a fresh database copy
 * and server and adds the default taxpayer. It then drives the matter's form through
 * ModuleShell.Run, with ui.OnOtherForm answering the dialogs the form raises, and most tests
 * finish by inspecting Filed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxManagement.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Pelbevio.eTax.Tests.Remote;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.TaxManagement
{
    /// <summary>
    /// 涉税办理 matters driven from the shell against the stand-in bureau: what 简并注销 files after its check, the
    /// attachment 财务会计制度备案's 确定 asks for, and 外埠纳税人经营地报验登记 filed once from its screen.
    /// </summary>
    public class TaxMatters5Tests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();
        private readonly TaxBureauServer bureau = new TaxBureauServer();

        /// <summary>
        /// Adds the default company with its NSRSBH taken from TaxBureauServer.Nsrsbh. Unlike
        /// TaxMatters4Tests, no NSRLB is set.
        /// </summary>
        public TaxMatters5Tests()
        {
            Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Add(new PubMod.Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", ZGSWJG = "12301000000", FxDjxh = "10112301000000000001",
                G3_djxh = "10112301000000000001", G3_gdslxDm = 1, G3_zgswjDm = "12301000000", FxZgswjDm = "12301000000",
                FxZgswskfjDm = "12301020000", FxNsrztDm = "03", kqccsztdjbz = "N", CIsDefault = 1
            });
        }

        /// <summary>
        /// Clears the static PublicInfo user and company before tearing down the server and
        /// database, so no sign-in carries into the next test.
        /// </summary>
        public void Dispose()
        {
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            bureau.Dispose();
            db.Dispose();
        }

        /// <summary>
        /// Invokes a handler, private ones included, with the target as sender and EventArgs.Empty.
        /// A name that is not found makes Invoke throw.
        /// </summary>
        private static void Call(object target, string name)
        {
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, new object[] { target, EventArgs.Empty });
        }

        /// <summary>the requests the stand-in kept for a service, unpacked</summary>
        private string[] Filed(string service)
        {
            // Reads TaxBureau.store.xml from the server's private folder field by reflection, so
            // each call sees every submission stored so far. A service with no submissions gives
            // an empty array.
            System.Xml.XmlDocument store = new System.Xml.XmlDocument();
            store.Load(Path.Combine((string)typeof(TaxBureauServer).GetField("folder", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bureau), "TaxBureau.store.xml"));
            return store.SelectNodes("//Submission[@ServiceId='" + service + "']/Request").Cast<System.Xml.XmlNode>().Select(n =>
            {
                string filed = n.InnerText;
                // Plain requests are returned as they are. Packaged ones have their base64 gzip
                // content decoded and decompressed.
                if (!filed.StartsWith("<sxPackage")) return filed;
                using (StreamReader r = new StreamReader(new System.IO.Compression.GZipStream(new MemoryStream(Convert.FromBase64String(new System.Xml.XmlDocument
                    { InnerXml = filed }.SelectSingleNode("sxPackage/content").InnerText)), System.IO.Compression.CompressionMode.Decompress))) return r.ReadToEnd();
            }).ToArray();
        }

        [Fact]
        public void SimpleCancellationFilesTheReasonAndExplanationChangedAfterItsCheck()
        {
            UiRun ui = new UiRun();
            ModuleShell.Run(ui, shell =>
            {
                Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxDestroy_JbCmd");
                CancelRegistrationForm form = ModuleShell.Hosted<CancelRegistrationForm>(v);
                SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                // The reason and explanation are set and checked, then both are changed before
                // saving. The filings must carry the second pair, so the save has to read the
                // sheet again rather than reuse what the check saw.
                sheet.Cells[2, 1].Text = "依法解散";
                sheet.Cells[4, 1].Text = "说明甲";
                Call(form, "toolStripButton1_Click");
                sheet.Cells[2, 1].Text = "依法合并";
                sheet.Cells[4, 1].Text = "说明乙";
                Call(form, "tsbSave_Click");
            });
            Assert.Contains(ui.Messages, m => m.Contains("简易注销保存成功"));
            // Both the save's SAVESQXXBANDQTZJXX request and the BCJYZXDJ submission are checked.
            // The loop passes with no iterations if nothing was stored, which is why the BCJYZXDJ
            // count is asserted afterwards.
            foreach (string filed in Filed("SJJZ.DJ.SAVESQXXBANDQTZJXX.Submit").Concat(Filed("SJJZ.DJ.BCJYZXDJ.Submit")))
            {
                // The code must be the one the test expects for the reason picked second, not for
                // 依法解散.
                Assert.Contains("<zxyyDm>02</zxyyDm>", filed);
                Assert.Contains("<zxyysm>说明乙</zxyysm>", filed);
            }
            Assert.Single(Filed("SJJZ.DJ.BCJYZXDJ.Submit"));
        }

        [Fact]
        public void AccountingSystemFilingMarksRequiredTheAttachmentItsConfirmAsksFor()
        {
            UiRun ui = new UiRun();
            string requirement = null;
            ui.OnOtherForm = f =>
            {
                // StartupDialog is answered with its OK so the form finishes opening.
                if (f is StartupDialog) f.BeginInvoke(new Action(() => Call(f, "btnOK_Click")));
            };
            ModuleShell.Run(ui, shell =>
            {
                Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_FinancialrecordCmd");
                AccountingDataForm form = ModuleShell.Hosted<AccountingDataForm>(v);
                // The requirement cell is read before saving. The save must then be refused,
                // because nothing was uploaded for the row marked 必报.
                requirement = ModuleShell.Field<FpSpread>(form, "fpSpread2").ActiveSheet.Cells[2, 6].Text;
                Call(form, "tsbSave_Click");
            });
            Assert.Contains(ui.Messages, m => m.Contains("请先上传附列资料"));
            Assert.Equal("必报", requirement);
        }

        [Fact]
        public void ExternalRegistrationCannotBeFiledAgainFromItsScreenOnceFiled()
        {
            UiRun ui = new UiRun();
            bool saveAfterReceipt = true;
            ui.OnOtherForm = f =>
            {
                if (f is StartupDialog2)
                {
                    // The certificate is chosen as the first item whose text contains the given
                    // year. FindIndex returns -1 when none matches, which leaves nothing selected.
                    ComboBox certificates = ModuleShell.All(f).OfType<ComboBox>().First(c => c.Name == "comboBox1");
                    certificates.SelectedIndex = certificates.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains("2017"));
                    // The check is posted, so it runs after the selection change has been handled.
                    f.BeginInvoke(new Action(() => Call(f, "tsbJC_Click")));
                }
                else if (f is OutboundBusinessDetailForm)
                    f.BeginInvoke(new Action(() => Call(f, "button1_Click")));
                else if (f is frmSX_Public_HZ)
                    f.BeginInvoke(new Action(f.Close));
            };
            ModuleShell.Run(ui, shell =>
            {
                Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxAddressRecordCmd");
                ExternalFilingRegistrationForm form = ModuleShell.Hosted<ExternalFilingRegistrationForm>(v);
                SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                // The two cells counted from the bottom and the one in row 7 are the fields the
                // form leaves empty.
                sheet.Cells[sheet.RowCount - 2, 1].Text = "李四";
                sheet.Cells[sheet.RowCount - 2, 3].Text = "13800000000";
                sheet.Cells[7, 1].Text = "区";
                ToolStripButton save = ModuleShell.Field<ToolStripButton>(form, "tsbSave");
                // PerformClick goes through the button as a user would, so it does nothing while
                // the button is disabled. After the receipt closes, the button must be disabled
                // and exactly one SP request must be stored.
                save.PerformClick();
                saveAfterReceipt = save.Enabled;
            });
            Assert.False(saveAfterReceipt);
            Assert.Single(Filed("SJJZ.DJ.BCWBNSRJYDBYDJBXX.SP"));
        }

        [Fact]
        public void DepositAccountConfirmationFilesTheAccountItWasGiven()
        {
            UiRun ui = new UiRun();
            ui.OnOtherForm = f => { if (f is frmSX_Public_HZ) f.BeginInvoke(new Action(f.Close)); };
            ModuleShell.Run(ui, shell =>
            {
                shell.ClickToolbar("涉税办理");
                // The confirm form is built directly with one new-account record. Show followed by
                // one DoEvents pass lets its shown-time messages run before button1_Click files.
                frmSX_ZGYMB_MX confirm = new frmSX_ZGYMB_MX { ls_lcslid = "", lst = new System.Collections.Generic.List<Pelbevio.eTax.TaxManagement.Model.DepositAccountRecord>
                {
                    new Pelbevio.eTax.TaxManagement.Model.DepositAccountRecord { nsrmc = "示例纳税人有限公司", nsrsbh = TaxBureauServer.Nsrsbh, czlx = "新增", zhxz_dm = "1120", xzqh_shi_dm = "2301", xzqh_q_dm = "03",
                        zhmc = "示例纳税人有限公司", yhhb_dm = "104", zh = "6217000000000000099", biz_dm = "CNY", yhkhdjh = "J2610000000099", khyh_dm = "104261000102", khrq = "20261201",
                        bgrq = "", zxrq = "", ffrq = "", bz = "", sfsxjskh = "否", sfybtszh = "否", sfcktszh = "否", ckzhuuid = "", lcslid = "", jbr = "张三", baogrq = "2026-12-01" }
                } };
                confirm.Show();
                Application.DoEvents();
                Call(confirm, "button1_Click");
            });
            // Single throws unless exactly one CKZHZHBG submission was stored, and that submission
            // must carry the account number given.
            Assert.Contains("6217000000000000099", Filed("SJJZ.DJ.CKZHZHBG.SP").Single());
        }
    }
}
