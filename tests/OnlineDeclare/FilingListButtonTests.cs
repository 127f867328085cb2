/*
 * Checks the filing-list tree of the 国税申报 module. Each test adds a default company to a fresh
 * database copy and runs the shell through a UiRun that closes any frmODFxExtract form. It opens
 * the tree from the toolbar and calls the tree's private handlers in the order a user clicks:
 * first the header of the group tagged "1", which lays out that group's buttons, then one button.
 * Captions are read between the two calls, and the opened form is found in Application.OpenForms
 * and closed before the shell returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclareModule;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.ODModule
{
    /// <summary>
    /// 国税申报's 申报清册: the button of the financial-statement return (form code BDA0610100 without a levy item, which
    /// opens the statements of the company's accounting kind) is named after what it opens, and opens it; the filing
    /// list's local returns the tree opens (通用申报表（基金规费） BDA0610297, 房产税, ...) have their buttons, one a return, and
    /// 基金规费's opens the 通用申报 form.
    /// </summary>
    public class FilingListButtonTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets its own database copy,
        /// released last in Dispose.
        /// </summary>
        private readonly StartingDbCopy db = new StartingDbCopy();
        /// <summary>
        /// Shared by the second test, which writes it, and by Dispose, which deletes it. The
        /// taxpayer id in the name matches the NSRSBH both tests seed, and the month part comes
        /// from OD_SB_Date.MonthString, the same source as the row periods.
        /// </summary>
        private static readonly string SbqcFile = Path.Combine(Application.StartupPath, "FxTmp", "Sbqc-91230100000000004X-" + OD_SB_Date.MonthString + ".xml");

        public void Dispose()
        {
            // The static login state is set back to null so a later test does not start with this
            // test's company or user.
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            // Removes the filing list the second test wrote, so its rows cannot reach the tree of
            // a later test.
            File.Delete(SbqcFile);
            db.Dispose();
        }

        [Fact]
        public void TheStatementsButtonIsNamedForTheStatementsItOpens()
        {
            // The statement tests pair CW_LB = 1 with frmOD_CW_XQY, the form this test expects the
            // 财务报表 button to open.
            BLLInstance.CreateSys_Comp().Add(new PubMod.Sys_Comp { NSRSBH = "91230100000000004X", NSRMC = "国税申报测试企业", ZGSWJG = "12301000000", FxDjxh = "10112301000000000004",
                CIsDefault = 1, NSRLB = 1, CW_LB = 1, CW_YJNBZ = 1 });
            string[] names = null;
            Form opened = null;
            UiRun ui = new UiRun();
            // BeginInvoke queues the Close on the form's message loop, so it runs after this hook
            // returns rather than while the form is still being shown.
            ui.OnOtherForm = f => { if (f is frmODFxExtract) f.BeginInvoke(new Action(f.Close)); };
            ModuleShell.Run(ui, shell =>
            {
                Control tree = shell.ClickToolbar("国税申报");
                // "1".Equals(l.Tag) is false for a null or non-string Tag instead of throwing;
                // First throws if no label matches.
                Label header = ModuleShell.All(tree).OfType<Label>().First(l => "1".Equals(l.Tag));
                // The private handler gets the label as sender, as a real click would pass it; the
                // group's buttons are then read from the label's own parent.
                typeof(ODBootTree2View).GetMethod("lblGp_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { header, EventArgs.Empty });
                ButtonEx[] buttons = header.Parent.Controls.OfType<ButtonEx>().ToArray();
                names = buttons.Select(b => b.Text.Trim()).ToArray();
                // Single fails unless exactly one button is captioned 财务报表, so this also checks
                // the caption.
                typeof(ODBootTree2View).GetMethod("BTN_QC_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { buttons.Single(b => b.Text.Trim() == "财务报表"), EventArgs.Empty });
                // DoEvents lets the click's pending messages run, so the opened form is in
                // Application.OpenForms before the lookup.
                Application.DoEvents();
                opened = Application.OpenForms.OfType<frmOD_CW_XQY>().SingleOrDefault();
                if (opened != null) opened.Close();
            });
            Assert.DoesNotContain("《通用申报表（税及附征税费）》", names);
            Assert.NotNull(opened);
        }

        [Fact]
        public void TheLocalReturnsOfTheFilingListHaveTheirButtonsAndOpenTheirForms()
        {
            BLLInstance.CreateSys_Comp().Add(new PubMod.Sys_Comp { NSRSBH = "91230100000000004X", NSRMC = "国税申报测试企业", ZGSWJG = "12301000000", FxDjxh = "10112301000000000004",
                G3_djxh = "10112301000000000004", CIsDefault = 1, NSRLB = 1, CW_LB = 1, CW_YJNBZ = 1 });
            // the fee due this month, as 提取's 本月应申报 step stores it (the form reads its period), and the filing list as 提取 saves it (FxXmlFileName.Sbqc)
            Directory.CreateDirectory(Path.GetDirectoryName(SbqcFile));
            // Builds one sbqcGridlb row in which only the levy item, form code and form name vary,
            // e.g. row("10110", "BDA0610791", "房产税纳税申报表"). The period runs from OD_SB_Date's month
            // start to its month end, and the status is 未申报.
            Func<string, string, string, string> row = (zsxm, dm, mc) => "<sbqcGridlb><djxh>10112301000000000004</djxh><nsrsbh>91230100000000004X</nsrsbh><zsxmDm>" + zsxm
                + "</zsxmDm><zspmDm></zspmDm><yzpzzlDm>" + dm + "</yzpzzlDm><yzpzzlMc>" + mc + "</yzpzzlMc><skssqq>" + OD_SB_Date.MonthStartString + "</skssqq><skssqz>"
                + OD_SB_Date.MonthEndString + "</skssqz><nsqxDm>06</nsqxDm><sbztMc>未申报</sbztMc></sbqcGridlb>";
            // 房产税 and 附加税费 are local returns the tree opens, 附加税费 declared already (listed once, as the declaration gives it);
            // 增值税 is no local return: the list's own item stands for it
            File.WriteAllText(SbqcFile, "<taxML><sbqcGrid>" + row("30299", "BDA0610297", "通用申报表（基金规费）") + row("10110", "BDA0610791", "房产税纳税申报表")
                + row("10109", "BDA0610678", "城市维护建设税 教育费附加 地方教育附加申报表") + row("10101", "BDA0610606", "增值税纳税申报表（一般纳税人适用）") + "</sbqcGrid></taxML>");
            // A declaration of item 10109 with form BDA0610678 for the same month as that list
            // row.
            Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_SB_SBXX().Add(new Pelbevio.eTax.TaxService.Model.DeclarationInfo { NSRSBH = "91230100000000004X",
                DJXH = "10112301000000000004", ZSXM_DM = "10109", PZZL_DM = "BDA0610678", QSSQ = DateTime.Parse(OD_SB_Date.MonthStartString), ZZSQ = DateTime.Parse(OD_SB_Date.MonthEndString),
                SSSQ = OD_SB_Date.MonthString, SBRQ = DateTime.Now, LRRQ = DateTime.Now, CLTIMESTAMP = DateTime.Now });
            // The year and two-digit month of the current date, the keys under which the due-fee
            // rows are passed.
            string nd = DateTime.Now.ToString("yyyy"), yf = DateTime.Now.ToString("MM");
            // One due-fee row for item 30299, the item of the 通用申报表（基金规费） list row. Its period
            // strips the dashes from OD_SB_Date's month start and end, and SBQX is the 15th of the
            // current month.
            Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_YSBXX().DeleteAddTran("10112301000000000004", nd, yf, new System.Collections.Generic.List<Pelbevio.eTax.TaxService.Model.TS_YSBXX> {
                new Pelbevio.eTax.TaxService.Model.TS_YSBXX { SFZRDPZUUID = "F1", djxh = "10112301000000000004", ZSXM_DM = "30299", ZSPM_DM = "302990200", ZSDLFSDM = "0", ND = nd, YF = yf,
                    SKSSQQ = OD_SB_Date.MonthStartString.Replace("-", ""), SKSSQZ = OD_SB_Date.MonthEndString.Replace("-", ""), SBQX = DateTime.Now.ToString("yyyy-MM-15") } });
            string[] names = null;
            Form opened = null;
            UiRun ui = new UiRun();
            ui.OnOtherForm = f => { if (f is frmODFxExtract) f.BeginInvoke(new Action(f.Close)); };
            ModuleShell.Run(ui, shell =>
            {
                Control tree = shell.ClickToolbar("国税申报");
                Label header = ModuleShell.All(tree).OfType<Label>().First(l => "1".Equals(l.Tag));
                typeof(ODBootTree2View).GetMethod("lblGp_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { header, EventArgs.Empty });
                names = header.Parent.Controls.OfType<ButtonEx>().Select(b => b.Text.Trim()).ToArray();
                ButtonEx button = header.Parent.Controls.OfType<ButtonEx>().Single(b => b.Text.Trim() == "通用申报表（基金规费）");
                typeof(ODBootTree2View).GetMethod("BTN_QC_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { button, EventArgs.Empty });
                Application.DoEvents();
                opened = Application.OpenForms.OfType<frmTS_TYSB>().SingleOrDefault();
                if (opened != null) opened.Close();
            });
            // Only captions containing 增值税, 房产税 or 附加 are compared, and in order. The VAT return
            // shows only as the 增值税一般纳税人 item, and 附加税费 appears once; the row's longer form name,
            // which also contains 附加, has no button.
            Assert.Equal(new[] { "增值税一般纳税人", "房产税纳税申报表", "附加税费" }, names.Where(n => n.Contains("增值税") || n.Contains("房产税") || n.Contains("附加")));
            Assert.NotNull(opened);
        }
    }
}
