/*
 * Runs the project's wrappers over native libraries against real files. A declaration package is
 * zipped through TS_SB_Zipdll and unzipped through OV_ZZ_Zipdll, then the extracted contents are
 * compared with the sources. The crypto control only has to construct without throwing. AxZssL
 * first checks reachability on an empty port and on the configured port. It then posts a request
 * file to the server named in OnlineVerify\wlpz.xml and parses the answer file it saves. xUnit
 * builds a new instance for each fact, so each test works in its own temporary folder, which the
 * constructor creates and Dispose removes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using AxZSSLLib;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.OnlineVerify.ClassLib;
using Pelbevio.eTax.TaxService.ClassLib;
using Xunit;

namespace Pelbevio.eTax.Tests.Remote
{
    /// <summary>
    /// The project's own wrappers over the outside libraries, called as their callers call them: the declaration
    /// package packed through TS_SB_Zipdll (TS_SB_Declare) and unpacked through OV_ZZ_Zipdll (frmOV_ZZ_Receive,
    /// frmOV_ZZ_NetSearch), the security-control probe of frmTS_SB_Declare (AxCryptOCX construction), and
    /// frmOV_ZZ_Receive.DownFile's AxZssL exchange with the server that OnlineVerify\wlpz.xml names.
    /// </summary>
    [Collection("TaxBureau")]
    public class OutsideControlTests : IDisposable
    {
        /// <summary>
        /// The GUID makes the folder unique per test instance.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "etax-outside-" + Guid.NewGuid().ToString("N"));

        public OutsideControlTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // Only IOException is swallowed, so a file still held open does not fail the test;
            // other errors from the delete still propagate.
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        [Fact]
        public void DeclarationPackageZipsAndUnzips()
        {
            File.WriteAllText(Path.Combine(folder, "SB_10.xml"), "<sb><nsrsbh>912301000000000001</nsrsbh><ybtse>12.30</ybtse></sb>", Encoding.UTF8);
            File.WriteAllText(Path.Combine(folder, "SB_10.crc"), "申报数据校验", Encoding.UTF8);
            // The wrappers receive paths joined with backslashes, unlike the Path.Combine paths
            // used for the test's own file access.
            string zip = folder + "\\SB_10.zip";

            // The steps run in a fixed order: create the archive, add each file, then close it.
            Assert.True(TS_SB_Zipdll.ArchiveNew(zip));
            Assert.True(TS_SB_Zipdll.AddNewFile(folder + "\\SB_10.xml"));
            Assert.True(TS_SB_Zipdll.AddNewFile(folder + "\\SB_10.crc"));
            Assert.True(TS_SB_Zipdll.ArchiveClose());

            // The archive is closed before OV_ZZ_Zipdll opens it, so the two wrappers never hold
            // it at once.
            Assert.True(OV_ZZ_Zipdll.ArchiveOpen(zip));
            // Extraction goes into a tmpfiles subfolder, which keeps the extracted copies apart
            // from the source files they are compared with.
            Assert.True(OV_ZZ_Zipdll.ActionExtract(folder + "\\tmpfiles\\"));
            Assert.True(OV_ZZ_Zipdll.ArchiveClose());
            Assert.Equal(File.ReadAllBytes(Path.Combine(folder, "SB_10.xml")), File.ReadAllBytes(Path.Combine(folder, "tmpfiles", "SB_10.xml")));
            // Reading the .crc back as UTF-8 checks that the Chinese text survives the round trip
            // unchanged.
            Assert.Equal("申报数据校验", File.ReadAllText(Path.Combine(folder, "tmpfiles", "SB_10.crc"), Encoding.UTF8));
        }

        [Fact]
        public void SecurityControlProbeFindsTheControlInstalled()
        {
            // frmTS_SB_Declare (Shanghai, CA on): a constructor that throws means "not installed" and stops declaring.
            AxCRYPTOCXLib.AxCryptOCX ca = null;
            // Record.Exception returns null when the constructor does not throw, and the lambda
            // keeps the created control in ca.
            Exception error = Record.Exception(() => ca = new AxCRYPTOCXLib.AxCryptOCX());
            Assert.Null(error);
            Assert.NotNull(ca);
        }

        [Fact]
        public void ZssLPostsTheFileAndSavesTheServerAnswer()
        {
            XmlDocument cfg = new XmlDocument();
            cfg.Load(Path.Combine(Application.StartupPath, "OnlineVerify", "wlpz.xml"));
            string ip = cfg.SelectSingleNode("SB_wlpzxx/yhip").InnerText;
            // The collection fixture has already rewritten the dk value in this file to the
            // server's current port.
            int port = Convert.ToInt32(cfg.SelectSingleNode("SB_wlpzxx/dk").InnerText);
            // The servlet path is stored DES-encoded and is decoded with the default key before
            // use.
            string servlet = DESService.DESDeCode(cfg.SelectSingleNode("SB_wlpzxx/servlet").InnerText);
            // The business content travels as Base64 of its UTF-8 bytes inside the request XML.
            string business = Convert.ToBase64String(Encoding.UTF8.GetBytes("<fpxx><fpdm>2300000000</fpdm></fpxx>"));
            string post = folder + "\\RZ00101test.xml", save = folder + "\\RZ00103test.xml";
            File.WriteAllText(Path.Combine(folder, "RZ00101test.xml"),
                "<tripPackage><nsrsbh>" + TaxBureauServer.Nsrsbh + "</nsrsbh><businessContent>" + business + "</businessContent></tripPackage>");

            // The BeginInit/EndInit pair on the following lines completes the ActiveX host's
            // initialisation without placing it on a form.
            AxZssL axzr = new AxZssL();
            ((ISupportInitialize)axzr).BeginInit();
            ((ISupportInitialize)axzr).EndInit();
            try
            {
                // FreePort returns a port that nothing listens on, so this check must report
                // false.
                Assert.False(axzr.IsServerCanConnect("127.0.0.1", TaxBureauServer.FreePort()));
                Assert.True(axzr.IsServerCanConnect(ip, port));
                Assert.True(axzr.PostFileToSSLAndSaveFile(ip, port, servlet, post, save));
            }
            finally
            {
                axzr.Dispose();
            }

            XmlDocument answer = new XmlDocument();
            answer.Load(Path.Combine(folder, "RZ00103test.xml"));
            // the file has no technology package and no digest: the server answers so in its technology response
            string technology = Encoding.UTF8.GetString(Convert.FromBase64String(answer.SelectSingleNode("tripPackage/technology").InnerText));
            Assert.Contains("<responseCode>-2</responseCode>", technology);
        }
    }
}
