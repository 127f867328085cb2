/*
 * Exposes resources as static properties that build their value on each get: images come from
 * ResourcePlaceholder, and the XML and SOAP templates are verbatim string literals.
 */
using System.Drawing;
using Pelbevio.eTax.Common;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib.Properties
{
    /// <summary>
    /// Resources of this part: images are blank placeholders and Excel templates empty workbooks (no image or
    /// template file of the project exists); XML templates are the plainest documents the code reads.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap _11 { get { return ResourcePlaceholder.Image(); } }
        internal static Bitmap _12 { get { return ResourcePlaceholder.Image(); } }
        /// <summary>
        /// Every child element is self-closing, so each field reads as an empty InnerText until it
        /// is filled in.
        /// </summary>
        internal static string FxXmlNsrjbxx { get { return @"<nsrjbxx><nsrdzxlh /><djxh /><gdslxDm /><nsrsbh /><ynsrsbh /><nsrmc /><swdjlxDm /><djzclxDm /><zzjglxDm /><zzjgDm /><lsgxDm /><gdghlxDm /><djrq /><zczbze /><cyrs /><hsfs /><tbrq /><nsrztDm /><jdxzDm /><jdxzmc /><jydz /><zcdz /><sjgsdq /><yb /><swjgDm /><swjgMc /><zgswjDm /><zgswskfjDm /><ssglyDm /><dkdjbz /><wtdzbz /><hyDm /><frxm /><fddbrsfzjhm /><fddbrsfzjzldm /><fddbrsfzjlxmc /><dhhm /><zzsqylxDm /><hydm /><lrrDm /><scjydlxdh /><sbsxDm1 /><slr /></nsrjbxx>"; } }
        /// <summary>
        /// The ---ver--- token sits in plain element text, not CDATA, so text put in its place must
        /// be XML-escaped.
        /// </summary>
        internal static string SBVerVer { get { return @"<soap:Envelope xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/""><soap:Body><ns1:checkoutVersions xmlns:ns1=""http://service.wssb""><ns1:in0>---ver---</ns1:in0></ns1:checkoutVersions></soap:Body></soap:Envelope>"; } }
        /// <summary>
        /// The ten parameters in0 to in9 each hold a ---inN--- token. Only in5 and in6 are wrapped
        /// in CDATA, so markup there needs no escaping, but text containing ]]&gt; would end the
        /// section early. The others must be escaped.
        /// </summary>
        internal static string XmlHitRunSb { get { return @"<soap:Envelope xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/""><soap:Body><ns1:runSb xmlns:ns1=""http://service.wssb""><ns1:in0>---in0---</ns1:in0><ns1:in1>---in1---</ns1:in1><ns1:in2>---in2---</ns1:in2><ns1:in3>---in3---</ns1:in3><ns1:in4>---in4---</ns1:in4><ns1:in5><![CDATA[---in5---]]></ns1:in5><ns1:in6><![CDATA[---in6---]]></ns1:in6><ns1:in7>---in7---</ns1:in7><ns1:in8>---in8---</ns1:in8><ns1:in9>---in9---</ns1:in9></ns1:runSb></soap:Body></soap:Envelope>"; } }
    }
}
