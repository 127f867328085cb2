/*
 * Checks that the firm-registration confirm form turns its header, partner and staff records into
 * request XML, and that its confirm button files the declaration and brings up the receipt form.
 * Firm() builds the same filled-in form for both tests. The first test only sets the static
 * PublicInfo.Sys_Comp around BuildXmlPayload. The second registers the company in a StartingDbCopy
 * database, drives the shell through ModuleShell.Run and reads the firm name off the receipt
 * through UiRun.OnOtherForm. Both tests clear the PublicInfo statics they set, so later tests
 * start with no current company.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using System.Xml;
using Pelbevio.eTax.TaxManagement.Forms;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Tests.CommonCore;
using Pelbevio.eTax.Tests.OnlineVerify;
using Pelbevio.eTax.Tests.Remote;
using Xunit;
using PubMod = Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.Tests.TaxManagement
{
    /// <summary>
    /// 税务师事务所行政登记's confirm form (SwsDeclarationDetailForm) builds its declaration from the request template
    /// DRAVORIO_SWSWSDJ.xml: the firm, and a row for each partner and each other qualified person; filed without attachments, it
    /// shows its receipt.
    /// </summary>
    public class FirmRegistrationTests
    {
        /// <summary>
        /// Returns a new, unshown form on each call, with one header record, one partner and two
        /// other staff. Index 1 in the first test therefore picks out the second staff record.
        /// </summary>
        private static SwsDeclarationDetailForm Firm()
        {
            return new SwsDeclarationDetailForm
            {
                HeaderRecords = new List<SW_SX_SWSWS_DJ> { new SW_SX_SWSWS_DJ { nsrsbh = "912301000000000060", nsrmc = "示例税务师事务所有限公司", zzxs = "合伙", fr = "孙七", jydz = "示例路60号", lxr = "孙七", lxdh = "0451-00000060", tbrq = "2026-12-15", swsqz = "孙七", gdqm = "李四", qtryqz = "王五" } },
                PartnerRecords = new List<SW_SX_SWSWS_DJ_MX> { new SW_SX_SWSWS_DJ_MX { xm = "李四", sfzhm = "230102198001010022", zyzgzs = "税务师职业资格证书", zyzgzssj = "2015-06-01", zyzbh = "ZS1", hybh = "HY1" } },
                StaffRecords = new List<SW_SX_SWSWS_DJ_MX1>
                {
                    new SW_SX_SWSWS_DJ_MX1 { xm = "王五", sfzhm = "230102198501010033", zyzgzs = "税务师职业资格证书", zyzgzssj = "2018-06-01", zyzbh = "ZS2", hybh = "HY2" },
                    new SW_SX_SWSWS_DJ_MX1 { xm = "赵六", sfzhm = "230102199001010044", zyzgzs = "税务师职业资格证书", zyzgzssj = "2020-06-01", zyzbh = "ZS3", hybh = "HY3" }
                }
            };
        }

        [Fact]
        public void FirmRegistrationDeclarationCarriesTheFirmAndEachPerson()
        {
            // BuildXmlPayload needs a current company in the static PublicInfo.Sys_Comp, so it is
            // set here and reset once the form is disposed.
            PubMod.PublicInfo.Sys_Comp = new PubMod.Sys_Comp { NSRSBH = "912301000000000060", NSRMC = "示例税务师事务所有限公司" };
            XmlDocument request = new XmlDocument();
            using (SwsDeclarationDetailForm form = Firm())
            {
                // The payload is parsed so the assertions can query it by XPath under its taxML
                // root.
                request.LoadXml(form.BuildXmlPayload());
            }
            // Cleared before the assertions, so a failing assertion can't leave the company set
            // for the tests that run after it.
            PubMod.PublicInfo.Sys_Comp = null;
            Assert.Equal("示例税务师事务所有限公司", request.SelectSingleNode("taxML/Grid_Jgxx/nsrmc").InnerText);
            Assert.Equal("李四", request.SelectSingleNode("taxML/Grid_Hhrhgdryxx/Grid_Hhrhgdryxxlb/xm").InnerText);
            // Each staff record yields one Grid_Qtqdzyzgryxxlb row, so two records give two rows,
            // and row index 1 is the second record.
            Assert.Equal(2, request.SelectNodes("taxML/Grid_Qtqdzyzgryxx/Grid_Qtqdzyzgryxxlb").Count);
            Assert.Equal("赵六", request.SelectNodes("taxML/Grid_Qtqdzyzgryxx/Grid_Qtqdzyzgryxxlb/xm")[1].InnerText);
        }

        [Fact]
        public void FirmRegistrationFiledWithoutAttachmentsShowsItsReceipt()
        {
            // Set from the receipt form's callback and asserted only after the shell run and the
            // using blocks have ended.
            string receiptFirm = null;
            using (StartingDbCopy db = new StartingDbCopy())
            using (TaxBureauServer bureau = new TaxBureauServer())
            {
                // Registers the firm as a company in the copied database, with its registration
                // and tax-office codes, so the filing runs with this firm as its company.
                Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Add(new PubMod.Sys_Comp
                {
                    NSRSBH = "912301000000000060", NSRMC = "示例税务师事务所有限公司", ZGSWJG = "12301000000", FxDjxh = "10112301000000000060",
                    G3_djxh = "10112301000000000060", G3_gdslxDm = 1, G3_zgswjDm = "12301000000", FxNsrztDm = "03", kqccsztdjbz = "N", CIsDefault = 1
                });
                UiRun ui = new UiRun();
                // Runs for each other form the run opens and handles only the receipt form. It
                // reads cell (2,3) and closes the form, queued by BeginInvoke so both steps run
                // once the form is up.
                ui.OnOtherForm = f =>
                {
                    if (f is frmSX_Public_HZ)
                        f.BeginInvoke(new Action(() => { receiptFirm = ModuleShell.Field<FpSpread>(f, "fpSpread1").ActiveSheet.Cells[2, 3].Text; f.Close(); }));
                };
                ModuleShell.Run(ui, shell =>
                {
                    shell.ClickToolbar("信息查询");
                    SwsDeclarationDetailForm form = Firm();
                    // The form is shown and DoEvents pumped so it finishes loading before its
                    // private button1_Click handler is invoked by reflection with the form as
                    // sender.
                    form.Show();
                    Application.DoEvents();
                    typeof(SwsDeclarationDetailForm).GetMethod("button1_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
                });
                // Both statics are cleared while the database copy and bureau server are still
                // open.
                PubMod.PublicInfo.Sys_User = null;
                PubMod.PublicInfo.Sys_Comp = null;
            }
            Assert.Equal("示例税务师事务所有限公司", receiptFirm);
        }
    }
}
