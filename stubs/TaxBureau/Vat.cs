// Answers of the VAT returns (国税申报: general taxpayer, small-scale taxpayer, prepayment): the declarations,
// their corrections and the query of the 加计抵减 policy statement. A declaration is read from the request the
// client's packers fill (OnlineDeclare\SBMBG3\TaxMLBw_HXZG_SB_00041/00045/ZzsYj_Request_V1.0.xml): the payable
// tax is taken from the cells the return carries it in, and the declaration is stored as Kind "sb" like the
// other declarations, so that the result, feedback and record queries list it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Xml;

namespace TaxBureau
{
    internal partial class Bureau
    {
        /// <summary>general taxpayer: main return line 34 (本期应补(退)税额), general plus refund-at-once columns of the month</summary>
        [Service("SJJZ.SB.sbSubmit.Zzsybnsr")]
        [Service("SJJZ.SB.sbSubmit2.Zzsybnsr")]
        private string VatGeneralReturn(Call call)
        {
            XmlNode grid = VatNode(call, "taxML/zzsybsbSbbdxxVO/zzssyyybnsr_zb/zbGrid");
            return grid == null ? null : VatAccept(call, VatLine(grid, 0, 34) + VatLine(grid, 2, 34));
        }

        /// <summary>small-scale taxpayer: main return line 24 (本期应补(退)税额), goods plus services columns of the period</summary>
        [Service("SJJZ.SB.sbSubmit.Zzsxgmnsr")]
        private string VatSmallScaleReturn(Call call)
        {
            XmlNode grid = VatNode(call, "taxML/zzssyyxgmnsrySbSbbdxxVO/zzssyyxgmnsr/zzsxgmGrid");
            return grid == null ? null : VatAccept(call, VatLine(grid, 0, 24) + VatLine(grid, 1, 24));
        }

        /// <summary>prepayment: the prepaid tax of every item row</summary>
        [Service("SJJZ.SB.sbSubmit.ZzsSbyj")]
        private string VatPrepayment(Call call)
        {
            XmlNode grid = VatNode(call, "taxML/zzsyjnssbSaveVO/yzxmGridVO");
            if (grid == null) return null;
            decimal sum = grid.ChildNodes.OfType<XmlElement>().Sum(row => VatAmount(row.ChildNodes.Item(6)));
            return VatAccept(call, sum);
        }

        /// <summary>corrections of a declared return: accepted only when the period holds a declaration of that return</summary>
        [Service("SJJZ.SB.sbSubmit.GzZzsybnsr")]
        [Service("SJJZ.SB.sbSubmit.GzZzsxgmnsr")]
        [Service("SJJZ.SB.sbSubmit.GzDqdezxsbbc")]
        private string VatCorrection(Call call)
        {
            string original = call.ServiceId.Replace(".Gz", ".");
            string q = FirstText(call.Content, "skssqq"), z = FirstText(call.Content, "skssqz");
            bool declared = Submissions(call.Nsrsbh).Any(s => Attr(s, "Kind") == "sb" && InPeriod(s, q, z)
                && (Attr(s, "ServiceId") == original || Attr(s, "ServiceId").StartsWith("SJJZ.SB.sbSubmit.Zzs", StringComparison.Ordinal)));
            if (!declared)
            {
                call.Error = "所属期" + q + "至" + z + "没有可更正的申报";
                return null;
            }
            decimal ybtse = 0;
            XmlDocument doc = VatDoc(call);
            XmlNode yb = doc == null ? null : doc.SelectSingleNode("taxML/zzsybsbSbbdxxVO/zzssyyybnsr_zb/zbGrid");
            XmlNode xgm = doc == null ? null : doc.SelectSingleNode("taxML/zzssyyxgmnsrySbSbbdxxVO/zzssyyxgmnsr/zzsxgmGrid");
            if (yb != null) ybtse = VatLine(yb, 0, 34) + VatLine(yb, 2, 34);
            else if (xgm != null) ybtse = VatLine(xgm, 0, 24) + VatLine(xgm, 1, 24);
            string answer = VatAccept(call, ybtse);
            return answer.Replace("</taxML>", "<SBSaveReturnVO><returnBz>Y</returnBz></SBSaveReturnVO><SBZzsSaveReturnVO><bdjgbz>Y</bdjgbz><sBSbbdBdjgVO><bdjgmxGrid /></sBSbbdBdjgVO></SBZzsSaveReturnVO></taxML>");
        }

        /// <summary>the 加计抵减 policy statement of a year, kept in the data file as &lt;Vat&gt;&lt;Jjdjsm Nd="yyyy" /&gt;; an empty answer when there is none</summary>
        [Service("SJJZ.SB.sbInit.QUERYZCSMBYDJXHANDND")]
        private string VatDeductionStatement(Call call)
        {
            string nd = FirstText(call.Content, "nd");
            XmlElement tp = Taxpayer(call.Nsrsbh);
            XmlElement sm = tp == null ? null : tp.SelectNodes("Vat/Jjdjsm").OfType<XmlElement>().FirstOrDefault(e => Attr(e, "Nd") == nd);
            if (sm == null) return string.Empty;
            return "<taxML><zcsmxxGrid><zcsmxxGridlb><djxh>" + SecurityElement.Escape(call.Djxh) + "</djxh><nd>" + SecurityElement.Escape(nd) + "</nd><hy>"
                + SecurityElement.Escape(Attr(sm, "Hy")) + "</hy></zcsmxxGridlb></zcsmxxGrid></taxML>";
        }

        private XmlDocument VatDoc(Call call)
        {
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            try { doc.LoadXml(call.Content); }
            catch (XmlException) { return null; }
            return doc;
        }

        private XmlNode VatNode(Call call, string path)
        {
            XmlDocument doc = VatDoc(call);
            XmlNode n = doc == null ? null : doc.SelectSingleNode(path);
            if (n == null) call.Error = "申报数据不完整：缺少" + path.Substring(path.LastIndexOf('/') + 1);
            return n;
        }

        /// <summary>line n of a column group of a main-return grid: each group holds two heading cells, then lines 1, 2, ...</summary>
        private static decimal VatLine(XmlNode grid, int group, int line)
        {
            XmlNode g = grid.ChildNodes.Item(group);
            return g == null ? 0 : VatAmount(g.ChildNodes.Item(line + 1));
        }

        private static decimal VatAmount(XmlNode n)
        {
            decimal d;
            return n != null && decimal.TryParse(n.InnerText.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        /// <summary>stores the declaration (Kind "sb") and answers as every accepted declaration is answered</summary>
        private string VatAccept(Call call, decimal ybtse)
        {
            string sssqq = FirstText(call.Content, "skssqq"), sssqz = FirstText(call.Content, "skssqz");
            string pzxh = "10" + call.Lsh;
            string tax = ybtse.ToString("0.00", CultureInfo.InvariantCulture);
            string answer = "<taxML>" + NsrxxVO(pzxh, call.Lsh, call.Djxh, DateTime.Now.ToString("yyyy-MM-dd"), call.ServiceId) + "<lsh>" + call.Lsh + "</lsh><pzxh>" + pzxh
                + "</pzxh><ybtse>" + tax + "</ybtse><SBWbcsHqbdxxJgVO><bdjg>Y</bdjg><SBWbcsHqbdxxJgNrGrid/></SBWbcsHqbdxxJgVO><returnMessage>申报成功</returnMessage></taxML>";
            Store("sb", call.Nsrsbh, call.ServiceId, call.Content, answer, call.Lsh,
                new Dictionary<string, string> { { "Sssqq", sssqq }, { "Sssqz", sssqz }, { "Pzxh", pzxh }, { "Ybtse", tax } });
            return answer;
        }
    }
}
