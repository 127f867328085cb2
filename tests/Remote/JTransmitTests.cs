/*
 * Drives the bureau server's servlets through JTransmit and the OnlineDeclare registration
 * download. Each servlet address joins the host and port from TS_SB_Method with the path that
 * TaxService\wlpz.XML holds under the servlet's tag. The first test posts a payment and unpacks
 * the reply. It then files a declaration through DsSoap under a transaction number taken
 * beforehand, and asks the feedback servlet for that number. PublicInfo.Sys_Comp is swapped only
 * around the DsSoap call and is put back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.TaxService.ClassLib;
using Xunit;
using ODGetCompFromNet = Pelbevio.eTax.OnlineDeclare.ClassLib.GetCompFromNet;

namespace Pelbevio.eTax.Tests.Remote
{
    /// <summary>
    /// JTransmit (Common.Http4J) against the stand-in bureau, as the local-tax forms join it: the address from
    /// TS_SB_Method and the servlet names of TaxService\wlpz.XML (frmTS_SBSB posts servlet_dosb and reads the
    /// SB_CompressStr-packed returnCode; frmTS_SB_Result asks servlet_fktb with TS_SB_Declare.getFKArrayLst's
    /// fields for the declarations sent under a transaction number), and the registration download of
    /// OnlineDeclare's GetCompFromNet with its own error path.
    /// </summary>
    [Collection("TaxBureau")]
    public class JTransmitTests
    {
        /// <summary>
        /// Uses the first element with the servlet's tag name; when the tag is absent, the indexer
        /// yields null and reading InnerText throws NullReferenceException.
        /// </summary>
        private static string Url(string servlet)
        {
            XmlDocument cfg = new XmlDocument();
            cfg.Load(Path.Combine(Application.StartupPath, "TaxService", "wlpz.XML"));
            return "http://" + TS_SB_Method.NetworkIP + ":" + TS_SB_Method.NetworkPort + cfg.GetElementsByTagName(servlet)[0].InnerText;
        }

        /// <summary>
        /// Every field in these tests goes out as EnumJDataType.JString, including amounts such as
        /// KPJE.
        /// </summary>
        private static JDataBody Field(string name, string value)
        {
            return new JDataBody(EnumJDataType.JString, name, value);
        }

        [Fact]
        public void PensionPaymentIsAcceptedAndADeclarationIsListedByTheFeedbackQuery()
        {
            // SBJH is a fixed prefix, the current year and month as six digits, and a ^~^ tail, so
            // its value changes from month to month.
            JResult sent = new JTransmit(Url("servlet_dosb")).PostDataWC(new List<JDataBody>
            {
                Field("NSRSBH", TaxBureauServer.Nsrsbh), Field("SBJH", "SBJH82" + DateTime.Now.ToString("yyyyMM") + "^~^"), Field("SFXY", "23010012026000001"), Field("KPJE", "4800.00")
            }, "S1");
            Assert.Equal(EnumJFlag.Success, sent.Flag);
            XmlDocument reply = new XmlDocument();
            // The reply body comes back packed by SB_CompressStr and must be unpacked before it
            // can be parsed as XML.
            reply.LoadXml(SB_CompressStr.UnCompress(sent.Value));
            Assert.Equal("000", reply.GetElementsByTagName("returnCode")[0].InnerText);

            Pelbevio.eTax.Common.Model.Sys_Comp savedComp = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;
            Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp = new Pelbevio.eTax.Common.Model.Sys_Comp { NSRSBH = TaxBureauServer.Nsrsbh, FxDjxh = "10112301000000000001" };
            // The transaction number is fetched before the submit, and the feedback query at the
            // end asks for exactly this number.
            string qjlsh = DsParm.GetTranSeq("DSSB");
            try
            {
                // The payload is packed with SB_CompressStr before sending, matching how the
                // payment reply above is unpacked.
                Assert.True(new DsSoap().Submit_Request("SJJZ.SB.sbSubmit.Fjsf", SB_CompressStr.Compress("<NewDataSet>" + Pelbevio.eTax.Tests.TaxService.DeclareTests.Month(-4) + "<row><bqybse>88.00</bqybse></row></NewDataSet>")).Flag);
            }
            finally
            {
                // Restored even when the submit assertion fails, so later tests in the collection
                // see the previous company.
                Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp = savedComp;
            }

            JResult feedback = new JTransmit(Url("servlet_fktb")).PostDataWC(new List<JDataBody>
            {
                Field("NSRSBH", TaxBureauServer.Nsrsbh), Field("SBRQ", DateTime.Now.ToString("yyyyMM")), Field("QJLSH", qjlsh)
            }, "S1");
            Assert.Equal(EnumJFlag.Success, feedback.Flag);
            XmlDocument rows = new XmlDocument();
            rows.LoadXml(feedback.Value);
            // Comparing whole arrays requires exactly one qjlsh row; any leftover row under
            // another number fails the test.
            Assert.Equal(new[] { qjlsh }, rows.GetElementsByTagName("qjlsh").Cast<XmlNode>().Select(n => n.InnerText).ToArray());
            // The tax due in the feedback must equal the bqybse amount sent in the declaration.
            Assert.Equal("88.00", rows.GetElementsByTagName("ynse")[0].InnerText);
        }

        [Fact]
        public void RegistrationDownloadWritesTheFileOrThrowsForAnUnknownTaxpayer()
        {
            // A GUID in the file name keeps parallel or repeated runs from sharing a file.
            string file = Path.Combine(Path.GetTempPath(), "etax-comp-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                Assert.True(new ODGetCompFromNet().GetCompInfo(TaxBureauServer.Nsrsbh, file));
                XmlDocument comp = new XmlDocument();
                comp.Load(file);
                Assert.Equal("示例纳税人有限公司", comp.SelectSingleNode("DZSBB/SB_NSRJBXX/SB_NSRJBXX_NSRMC").InnerText);

                // The unknown taxpayer gets its own target name, so the check below can show that
                // the failure wrote nothing.
                Exception refused = Assert.ThrowsAny<Exception>(() => new ODGetCompFromNet().GetCompInfo("910000000000000099", file + ".2"));
                Assert.Equal("该纳税人尚未开户。", refused.Message);
                Assert.False(File.Exists(file + ".2"));
            }
            finally
            {
                // File.Delete does not throw when the file is missing, so this cleanup also holds
                // if the download failed.
                File.Delete(file);
            }
        }
    }
}
