/*
 * Tests drive the external business registration matter from the shell. Each test gets its own
 * database copy and TaxBureauServer, and the constructor inserts the taxpayer company record.
 * UiRun.OnOtherForm answers the forms opened during saving: the startup dialog gets a certificate
 * and its check handler, and the detail form is either confirmed or read. The first test saves
 * twice, first with the filer missing and then complete, and reads the receipt. The second test
 * packs the detail form's lists into request XML and closes the form without filing.
 */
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
    /// 涉税办理 matters of TaxMatters3.cs, driven from the shell against the stand-in bureau: each is refused with a
    /// required field empty, then filed through its confirm form, and its receipt (frmSX_Public_HZ) shows what was filed.
    /// </summary>
    public class TaxMatters3Tests : IDisposable
    {
        private readonly StartingDbCopy db = new StartingDbCopy();
        /// <summary>
        /// Both resources are per-test; Dispose releases the bureau before the database copy, after
        /// clearing the static user and company.
        /// </summary>
        private readonly TaxBureauServer bureau = new TaxBureauServer();

        public TaxMatters3Tests()
        {
            // The company's NSRSBH is TaxBureauServer.Nsrsbh and it carries CIsDefault = 1; it is
            // inserted before any test body runs.
            Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Add(new PubMod.Sys_Comp
            {
                NSRSBH = TaxBureauServer.Nsrsbh, NSRMC = "示例纳税人有限公司", ZGSWJG = "12301000000", FxDjxh = "10112301000000000001",
                G3_djxh = "10112301000000000001", G3_gdslxDm = 1, G3_zgswjDm = "12301000000", FxNsrztDm = "03", kqccsztdjbz = "N", CIsDefault = 1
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
            // Looks up public or non-public instance handlers by name and invokes them with the
            // target as sender and EventArgs.Empty. A misspelled name leaves GetMethod null, and
            // exceptions from the handler arrive wrapped in TargetInvocationException.
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, new object[] { target, EventArgs.Empty });
        }

        [Fact]
        public void ExternalRegistrationIsRefusedWithoutItsFilerThenFiledAndItsReceiptShowsTheGoods()
        {
            UiRun ui = new UiRun();
            string receiptGoods = null, notice = null, receiptTitle = null;
            ui.OnOtherForm = f =>
            {
                if (f is StartupDialog2)
                {
                    ComboBox certificates = ModuleShell.All(f).OfType<ComboBox>().First(c => c.Name == "comboBox1");
                    // FindIndex returns -1 when no item text contains "2017", which leaves the
                    // combo box with no selection.
                    certificates.SelectedIndex = certificates.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains("2017"));
                    f.BeginInvoke(new Action(() => Call(f, "tsbJC_Click")));
                }
                else if (f is OutboundBusinessDetailForm)
                    f.BeginInvoke(new Action(() => Call(f, "button1_Click")));
                else if (f is frmSX_Public_HZ)
                    f.BeginInvoke(new Action(() =>
                    {
                        // The receipt is read on its own UI thread inside the queued action: goods
                        // from row 11, column 0, the notice from fpSpread2 and the title from the
                        // top-left cell. The form is then closed so the shell run can finish.
                        receiptGoods = ModuleShell.Field<FpSpread>(f, "fpSpread1").ActiveSheet.Cells[11, 0].Text;
                        notice = ModuleShell.Field<FpSpread>(f, "fpSpread2").ActiveSheet.Cells[4, 0].Text;
                        receiptTitle = ModuleShell.Field<FpSpread>(f, "fpSpread1").ActiveSheet.Cells[0, 0].Text;
                        f.Close();
                    }));
            };
            ModuleShell.Run(ui, shell =>
            {
                shell.ClickToolbar("信息查询");
                Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxAddressRecordCmd");
                ExternalFilingRegistrationForm form = ModuleShell.Hosted<ExternalFilingRegistrationForm>(v);
                SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                // First save runs before the filer row is filled and must raise the
                // empty-filer-name message.
                Call(form, "tsbSave_Click");
                // The filer row is the second-last row, with the name in column 1 and the phone in
                // column 3.
                sheet.Cells[sheet.RowCount - 2, 1].Text = "李四";
                sheet.Cells[sheet.RowCount - 2, 3].Text = "13800000000";
                // Row 7, column 1 holds the affiliation choice.
                sheet.Cells[7, 1].Text = "市";
                Call(form, "tsbSave_Click");
            });
            Assert.Contains(ui.Messages, m => m.Contains("办税人姓名不能为空"));
            Assert.Equal("办公设备销售", receiptGoods);
            Assert.Contains("《外埠纳税人经营地报验登记》申请，系统已受理成功", notice);
            Assert.Equal("外埠纳税人经营地报验登记", receiptTitle);
        }

        [Fact]
        public void ExternalRegistrationFilesTheAffiliationChosenOnTheForm()
        {
            UiRun ui = new UiRun();
            System.Xml.XmlDocument request = new System.Xml.XmlDocument();
            ui.OnOtherForm = f =>
            {
                if (f is StartupDialog2)
                {
                    ComboBox certificates = ModuleShell.All(f).OfType<ComboBox>().First(c => c.Name == "comboBox1");
                    certificates.SelectedIndex = certificates.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains("2017"));
                    f.BeginInvoke(new Action(() => Call(f, "tsbJC_Click")));
                }
                else if (f is OutboundBusinessDetailForm)
                {
                    OutboundBusinessDetailForm d = (OutboundBusinessDetailForm)f;
                    // Packs the detail form's application, goods, registration and expense lists
                    // with PackData_WBBYDJ.GetBwData, so the test sees the request built from the
                    // form.
                    request.LoadXml(new PackData_WBBYDJ
                    {
                        lst_sqbxx = d.ApplicationInfoList, lst_hwxx = d.GoodsInfoList, lst_nsrdjxx = d.TaxpayerRegistrationList,
                        lst_nsrdjxx_fyxx = d.RegistrationExpenseList
                    }.GetBwData());
                    // Closes the detail form instead of pressing its confirm button, so no
                    // registration is filed in this test.
                    f.BeginInvoke(new Action(f.Close));
                }
            };
            ModuleShell.Run(ui, shell =>
            {
                Control v = shell.ClickNode(shell.ClickToolbar("涉税办理"), "TM_TaxAddressRecordCmd");
                ExternalFilingRegistrationForm form = ModuleShell.Hosted<ExternalFilingRegistrationForm>(v);
                SheetView sheet = ModuleShell.Field<FpSpread>(form, "fpSpread1").ActiveSheet;
                sheet.Cells[sheet.RowCount - 2, 1].Text = "李四";
                sheet.Cells[sheet.RowCount - 2, 3].Text = "13800000000";
                sheet.Cells[7, 1].Text = "区";
                Call(form, "tsbSave_Click");
            });
            // the registration's own 单位隶属关系 is 90; the form's choice 区 is 51
            Assert.Equal("51", request.SelectSingleNode("//BydjjbxxVO/lsgxDm").InnerText);
        }
    }
}
