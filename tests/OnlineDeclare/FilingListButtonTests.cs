using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclareModule;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.ODModule
{
    /// <summary>
    /// 国税申报's 申报清册: the button of the financial-statement return (form code BDA0610100 without a levy item, which
    /// opens the statements of the company's accounting kind) is named after what it opens, and opens it.
    /// </summary>
    public class FilingListButtonTests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();

        public void Dispose()
        {
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            db.Dispose();
        }

        [Fact]
        public void TheStatementsButtonIsNamedForTheStatementsItOpens()
        {
            BLLInstance.CreateSys_Comp().Add(new PubMod.Sys_Comp { NSRSBH = "91230100000000004X", NSRMC = "国税申报测试企业", ZGSWJG = "12301000000", FxDjxh = "10112301000000000004",
                CIsDefault = 1, NSRLB = 1, CW_LB = 1, CW_YJNBZ = 1 });
            string[] names = null;
            Form opened = null;
            UiRun ui = new UiRun();
            ui.OnOtherForm = f => { if (f is frmODFxExtract) f.BeginInvoke(new Action(f.Close)); };
            ModuleShell.Run(ui, shell =>
            {
                Control tree = shell.ClickToolbar("国税申报");
                Label header = ModuleShell.All(tree).OfType<Label>().First(l => "1".Equals(l.Tag));
                typeof(ODBootTree2View).GetMethod("lblGp_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { header, EventArgs.Empty });
                ButtonEx[] buttons = header.Parent.Controls.OfType<ButtonEx>().ToArray();
                names = buttons.Select(b => b.Text.Trim()).ToArray();
                typeof(ODBootTree2View).GetMethod("BTN_QC_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { buttons.Single(b => b.Text.Trim() == "财务报表"), EventArgs.Empty });
                Application.DoEvents();
                opened = Application.OpenForms.OfType<frmOD_CW_XQY>().SingleOrDefault();
                if (opened != null) opened.Close();
            });
            Assert.DoesNotContain("《通用申报表（税及附征税费）》", names);
            Assert.NotNull(opened);
        }
    }
}
