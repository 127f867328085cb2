using System;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Xunit;

namespace Pelbevio.eTax.Tests.Remote
{
    /// <summary>
    /// FxSoap (OnlineDeclare class library) against the stand-in bureau, as the declaration forms call it (frmOD_Xfs_Yl: RunSbNew with a
    /// sbSubmit service, then FxServiceID.SB_Sbuuidcx for the voucher; the result forms: GetSbjgMxNew), for the
    /// taxpayer PublicInfo.Sys_Comp names; the address comes from OnlineDeclare\DzCfg.xml.
    /// </summary>
    [Collection("TaxBureau")]
    public class FxSoapTests : IDisposable
    {
        private readonly Sys_Comp savedComp = PublicInfo.Sys_Comp;

        public FxSoapTests()
        {
            PublicInfo.Sys_Comp = new Sys_Comp { NSRSBH = TaxBureauServer.Nsrsbh, FxDjxh = "10112301000000000001" };
        }

        public void Dispose()
        {
            PublicInfo.Sys_Comp = savedComp;
        }

        private static string Node(string xml, string name)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlNode node = doc.SelectSingleNode("//" + name);
            Assert.True(node != null, name + " missing in " + xml);
            return node.InnerText;
        }

        [Fact]
        public void DeclarationSubmittedIsQueriedBackByPeriodAndVoucher()
        {
            FxSoap soap = new FxSoap();
            FxResult submitted = soap.RunSbNew("SJJZ.SB.sbSubmit.GzXfs",
                "<taxML><skssqq>2026-10-01</skssqq><skssqz>2026-10-31</skssqz><ybtse>1234.56</ybtse></taxML>", EnumMonthSeasonYear.Month);
            Assert.True(submitted.Flag, submitted.Value);
            string pzxh = Node(submitted.Value, "pzxh");

            FxResult voucher = soap.RunSbNew(FxServiceID.SB_Sbuuidcx,
                "<taxML><sssqq>2026-10-01</sssqq><sssqz>2026-10-31</sssqz></taxML>", EnumMonthSeasonYear.Month);
            Assert.True(voucher.Flag, voucher.Value);
            Assert.Equal(pzxh, Node(voucher.Value, "pzxh"));
            Assert.Equal("1234.56", Node(voucher.Value, "ybtse"));

            FxResult detail = soap.GetSbjgMxNew(pzxh);
            Assert.True(detail.Flag, detail.Value);
            Assert.Equal("2026-10-01", Node(detail.Value, "skssqq"));
            Assert.Contains("1234.56", Node(detail.Value, "sbxx"));
        }

        [Fact]
        public void BureauRefusalIsWhatTheDeclaredCheckAnswers()
        {
            // GetSbqkSingleResult: a failed call returns the bureau's message; a period with no record is "未申报".
            Assert.Equal("未申报", new FxSoap().GetSbqkSingleResult("2001-01-01", "2001-01-31", "10101", TaxBureauServer.Nsrsbh));

            PublicInfo.Sys_Comp = new Sys_Comp { NSRSBH = "910000000000000099" };
            string answer = new FxSoap().GetSbqkSingleResult("2026-10-01", "2026-10-31", "10101", "910000000000000099");
            Assert.Contains("910000000000000099", answer);
            Assert.Contains("不存在", answer);
        }
    }
}
