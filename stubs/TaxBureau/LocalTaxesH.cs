// Answers of the local-tax returns of part H (地税申报: 城建税/附加, 印花税, 房产税, 城镇土地使用税, 土地增值税, 房源/宗地,
// 通用申报, 非税收入) that Declare.cs and Extraction.cs do not give: the queries the forms send while they open or check
// (the taxpayer's national registrations behind the surtax, ...), read from the taxpayer's elements in TaxBureau.xml.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace TaxBureau
{
    internal partial class Bureau
    {
        /// <summary>
        /// 城建税认定 (frmTS_CJS before it declares): the taxpayer's registration with its tax office and whether it holds a
        /// national VAT (zzsrd) and excise (xfsrd) registration in force, the levy items the surtax is paid on
        /// </summary>
        [Service("SJJZ.SB.sbCommom.Tywtdz")]
        private string SurtaxRegistration(Call call)
        {
            string nsrsbh = FirstText(call.Content, "nsrsbh");
            XmlElement djxx = Djxx(nsrsbh);
            if (djxx == null) { call.Error = "没有查询到纳税人" + nsrsbh + "的登记信息"; return null; }
            List<XmlElement> rds = Sfzrd(nsrsbh, DateTime.Today).Where(r => Attr(r, "gdslxDm") == "1").ToList();
            return "<taxML><wtdzdjGrid><wtdzdjGridlb>" + Elements(new[] { "djxh", Text(djxx["djxh"]), "swjgmc", Text(djxx["zgswjgMc"]),
                "zzsrd", rds.Any(r => Attr(r, "zsxmDm") == "10101") ? "Y" : "N", "xfsrd", rds.Any(r => Attr(r, "zsxmDm") == "10102") ? "Y" : "N" })
                + "</wtdzdjGridlb></wtdzdjGrid></taxML>";
        }

        /// <summary>
        /// 印花税核定 of a period (frmTS_YHS as it opens, nsrcx djxh/skssqq/skssqz): the taxpayer's YhsHd elements
        /// (zspmDm the item, hdlx2 the kind of 核定, hdbl the ratio, hdde the amount) in force on the period's last day
        /// </summary>
        [Service("SJJZ.SB.YHSSBSBSQJKJQCSHQ")]
        private string StampDutyAssessment(Call call)
        {
            XmlElement tp = Taxpayer(call.Nsrsbh);
            if (tp == null) { call.Error = "没有查询到纳税人" + call.Nsrsbh + "的登记信息"; return null; }
            DateTime day = DayOf(FirstText(call.Content, "skssqz"));
            StringBuilder sb = new StringBuilder("<taxML><hdxxGrid>");
            foreach (XmlElement hd in tp.SelectNodes("YhsHd").OfType<XmlElement>().Where(h => DayOf(Attr(h, "yxqq")) <= day && day <= DayOf(Attr(h, "yxqz"))))
                sb.Append("<hdxxGridlb>" + Elements(hd, "zspmDm", "hdlx2", "hdbl", "hdde") + "</hdxxGridlb>");
            return sb.Append("</hdxxGrid></taxML>").ToString();
        }
    }
}
