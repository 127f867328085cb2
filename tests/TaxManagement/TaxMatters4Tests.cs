using System;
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
    /// 涉税办理 matters whose request templates came last, driven from the shell against the stand-in bureau: each is
    /// refused with a required field empty, then filed through its confirm form, and its receipt shows what was filed.
    /// </summary>
    public class TaxMatters4Tests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();
        private readonly TaxBureauServer bureau = new TaxBureauServer();

        public TaxMatters4Tests()
        {
            Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Add(new PubMod.Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", ZGSWJG = "12301000000", FxDjxh = "10112301000000000001",
                G3_djxh = "10112301000000000001", G3_gdslxDm = 1, G3_zgswjDm = "12301000000", FxZgswjDm = "12301000000",
                FxZgswskfjDm = "12301020000", FxNsrztDm = "03", kqccsztdjbz = "N", CIsDefault = 1
            });
        }

        public void Dispose()
        {
            PubMod.PublicInfo.Sys_User = null;
            PubMod.PublicInfo.Sys_Comp = null;
            bureau.Dispose();
            db.Dispose();
        }

        private static void Call(object target, string name)
        {
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, new object[] { target, EventArgs.Empty });
        }

        [Fact]
        public void OutboundApplicationIsRefusedWithoutItsModeThenFiledAndItsReceiptShowsTheLine()
        {
            UiRun ui = new UiRun();
            string receiptLine = null, notice = null;
            ui.OnOtherForm = f =>
            {
                if (f is frmSX_KQYSXBG_CSH)
                {
                    frmSX_KQYSXBG_CSH d = (frmSX_KQYSXBG_CSH)f;
                    d.Qutes = true;
                    d.ls_xzqhdm = "230103";
                    d.ls_xzqhmc = "南岗区";
                    d.ls_xzqhmc1 = "黑龙江省哈尔滨市南岗区";
                    f.DialogResult = DialogResult.OK;
                }
                else if (f is frmSX_WCJYSQ_MX)
                    f.BeginInvoke(new Action(() => Call(f, "button1_Click")));
                else if (f is frmSX_Public_HZ)
                    f.BeginInvoke(new Action(() =>
                    {
                        receiptLine = ModuleShell.Field<FpSpread>(f, "fpSpread1").ActiveSheet.Cells[9, 0].Text;
                        notice = ModuleShell.Field<FpSpread>(f, "fpSpread2").ActiveSheet.Cells[4, 0].Text;
                        f.Close();
                    }));
            };
            ModuleShell.Run(ui, shell =>
            {
                Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxForBusinessCmd");
                OutOfTownTaxCertApplicationForm form = ModuleShell.Hosted<OutOfTownTaxCertApplicationForm>(v);
                SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                Call(form, "tsbJC_Click");
                sheet.Cells[6, 1].Text = "批发零售";
                sheet.Cells[6, 1].Tag = "01";
                sheet.Cells[6, 6].Text = "其他机械设备及电子产品批发";
                sheet.Cells[9, 0].Text = "办公设备";
                sheet.Cells[9, 2].Text = "哈尔滨市南岗区";
                sheet.Cells[9, 4].Text = DateTime.Today.ToString("yyyy-MM-dd");
                sheet.Cells[9, 6].Text = DateTime.Today.AddDays(30).ToString("yyyy-MM-dd");
                sheet.Cells[9, 7].Text = "50000";
                sheet.Cells[sheet.RowCount - 3, 2].Text = "50000";
                sheet.Cells[sheet.RowCount - 2, 2].Text = "示例采购有限公司";
                sheet.Cells[sheet.RowCount - 1, 2].Text = "张三";
                Call(form, "tsbJC_Click");
            });
            Assert.Contains(ui.Messages, m => m.Contains("经营方式不能为空"));
            Assert.Equal("办公设备", receiptLine);
            Assert.Contains("《外出经营活动税收管理证明申请》申请，系统已受理成功", notice);
        }
    }
}
