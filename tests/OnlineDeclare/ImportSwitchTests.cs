/*
 * Opens the 国税申报 and 网上认证 toolbar entries in one ModuleShell, then triggers the extraction button
 * of the 国税申报 tree. UiRun counts and closes each frmODFxExtract window. A default company is added
 * first. Dispose clears the user and company globals before dropping the database copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclareModule;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.ODModule
{
    /// <summary>
    /// 国税申报's open-return guard: a 网上认证 screen left in the right workspace is no return, so 提取基础数据 opens.
    /// </summary>
    public class ImportSwitchTests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();

        public void Dispose()
        {
            // Both globals are set to null instead of restored.
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            db.Dispose();
        }

        [Fact]
        public void OnlineVerifyScreenDoesNotBlockExtraction()
        {
            BLLInstance.CreateSys_Comp().Add(new PubMod.Sys_Comp { NSRSBH = "91230100000000008X", NSRMC = "国税申报测试企业", ZGSWJG = "12301000000", CIsDefault = 1, NSRLB = 1 });
            int extractions = 0;
            // Each extraction window is counted, then closed through BeginInvoke once the callback
            // returns.
            UiRun ui = new UiRun { OnOtherForm = f => { if (f is frmODFxExtract) { extractions++; f.BeginInvoke(new Action(f.Close)); } } };
            ModuleShell.Run(ui, shell =>
            {
                Control tree = shell.ClickToolbar("国税申报");     // opens 提取 by itself (no extraction log)
                shell.ClickNode(shell.ClickToolbar("网上认证"), "OV_ZZ_InputByHandCmd");
                ModuleShell.Call(tree, "btnJCSJExtract_Click"); // 申报管理 → 提取基础数据
            });
            Assert.DoesNotContain(ui.Messages, m => m.Contains("请先保存并关闭已经打开的报表"));
            // Two windows are expected: one when 国税申报 opens and one from the button.
            Assert.Equal(2, extractions);
        }
    }
}
