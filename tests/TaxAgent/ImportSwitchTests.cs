/*
 * Checks that adding a company in 企业管理 makes it current and rebuilds the 国税申报 screen. A first
 * company is stored as default so sign-in picks it, and a company file for the second is written
 * to a temporary file. Whenever the extraction form appears, the UiRun handler records the current
 * company's number and closes the form. When the import form appears, the handler fills in the
 * file path and presses OK. The test opens 国税申报, adds through 企业管理, checks that the first tree was
 * disposed, then opens 国税申报 again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.TaxAgent.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.TaxAgent
{
    /// <summary>
    /// 企业管理 → 添加 makes the imported company current: as 切换纳税人 does, the other screens close, so 国税申报's tree
    /// reopens for the imported company and its 提取基础数据 opens by itself (it has no extraction log yet).
    /// </summary>
    public class ImportSwitchTests : IDisposable
    {
        /// <summary>
        /// First is the company signed in to; Second is the one in the import file.
        /// </summary>
        private const string First = "912301000000000071", Second = "912301000000000072";
        private readonly StartingDbCopy db = new StartingDbCopy();

        public void Dispose()
        {
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            db.Dispose();
        }

        [Fact]
        public void ImportedCompanyGetsItsOwnNationalTreeAndExtraction()
        {
            PubMod.Sys_Comp comp = BLLInstance.CreateSys_Comp().GetNewObj(First);
            comp.NSRMC = "示例纳税人有限公司";
            comp.ZGSWJG = "12301000000";
            // Marked as default so sign-in loads this company.
            comp.CIsDefault = 1;
            BLLInstance.CreateSys_Comp().Add(comp);
            string file = Path.Combine(Path.GetTempPath(), "etax-comp-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><DZSBB><SB_NSRJBXX><nsrsbh>" + Second + "</nsrsbh><SB_NSRJBXX_NSRMC>示例小规模商店有限公司</SB_NSRJBXX_NSRMC>"
                + "<SB_NSRJBXX_ZGSWJG>12301000000</SB_NSRJBXX_ZGSWJG></SB_NSRJBXX></DZSBB>");
            List<string> extractedFor = new List<string>();
            UiRun ui = new UiRun
            {
                OnOtherForm = f =>
                {
                    if (f is frmODFxExtract)
                    {
                        extractedFor.Add(PubMod.PublicInfo.Sys_Comp.NSRSBH);
                        // The close is posted with BeginInvoke, so it runs from the form's own
                        // message loop after this handler returns.
                        f.BeginInvoke(new Action(f.Close));
                    }
                    frmTAInitCommon init = f as frmTAInitCommon;
                    if (init == null) return;
                    ModuleShell.Field<Label>(init, "lblCompPath").Text = file;
                    // Posted so btnOk_Click runs inside the import form's modal loop rather than
                    // inside this handler.
                    init.BeginInvoke(new Action(() => ModuleShell.Call(init, "btnOk_Click")));
                }
            };
            bool firstTreeClosed = false;
            try
            {
                ModuleShell.Run(ui, shell =>
                {
                    Control tree = shell.ClickToolbar("国税申报");
                    Control view = shell.ClickNode(shell.ClickToolbar("税务代理"), "TASys_CompCmd");
                    ModuleShell.Call(ModuleShell.Hosted<frmTASys_CompAuth>(view), "tsbAdd_Click");
                    // Read right after the add and before the toolbar is clicked again, since that
                    // click builds a new tree.
                    firstTreeClosed = tree.IsDisposed;
                    shell.ClickToolbar("国税申报");
                });
            }
            finally
            {
                File.Delete(file);
            }
            Assert.True(firstTreeClosed);
            // One extraction per company, in this order, shows that the reopened tree belongs to
            // the imported company.
            Assert.Equal(new[] { First, Second }, extractedFor);
        }
    }
}
