/*
 * Turns XML reply strings into model objects. Each method collects every element whose local name
 * matches a row tag, at any depth, and builds one object per row; RetXY_CX also reads a single
 * header record by path. Row fields follow one rule: a missing child element, or one whose text is
 * the literal "null", becomes an empty string, and otherwise the element's text is kept. The
 * methods share no state and can be called in any order. Only RetXY_CX catches failures, showing a
 * message and returning null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Pelbevio.eTax.TaxProfessionService.Model;
using Pelbevio.eTax.TaxProfessionService.ClassLib;
using Pelbevio.eTax.Common.Utility;


namespace Pelbevio.eTax.TaxProfessionService.Forms
{
    static class DealWithResponse
    {
        /// <summary>
        /// Reads ssjgryxxVOGridlb rows and, unlike the two readers below, looks up child fields in
        /// the aw namespace. A child written without that namespace does not match and is read as
        /// an empty string.
        /// </summary>
        public static List<PersonInfo> RetRY_CX(string strXml)
        {
            //解析出业务数据
            List<PersonInfo> objLstPersonInfo = new List<PersonInfo>();
            // Malformed XML throws here and is not caught, so the exception reaches the caller;
            // the next two methods behave the same way.
            XDocument doc = XDocument.Parse(strXml);

            // Matching on LocalName alone finds row elements whatever their namespace or prefix. A
            // reply with no matching rows yields an empty list rather than null.
            var list = from element in doc.Descendants()
                       where element.Name.LocalName == "ssjgryxxVOGridlb"
                       select element;

            XNamespace aw = "http://www.chinatax.gov.cn/dataspec/";
            PersonInfo objPerson;
            foreach (XElement item in list)
            {
                // With <xm>null</xm> XM becomes "", with no xm element it is also "", and with
                // <xm>abc</xm> it is "abc". Value joins all text nested inside the element.
                objPerson = new PersonInfo
                {
                    ryxh = item.Element(aw + "ryxh") != null ? (item.Element(aw + "ryxh").Value == "null" ? "" : item.Element(aw + "ryxh").Value) : "",
                    XM = item.Element(aw + "xm") != null ? (item.Element(aw + "xm").Value == "null" ? "" : item.Element(aw + "xm").Value) : "",
                    SfzjzlDm = item.Element(aw + "sfzjzlDm") != null ? (item.Element(aw + "sfzjzlDm").Value == "null" ? "" : item.Element(aw + "sfzjzlDm").Value) : "",
                    Zjhm = item.Element(aw + "sfzjhm") != null ? (item.Element(aw + "sfzjhm").Value == "null" ? "" : item.Element(aw + "sfzjhm").Value) : ""

                };
                // Whether a row counts as a duplicate depends on PersonInfo's equality. If that is
                // reference equality, a freshly built object never matches and every row is added.
                if (!objLstPersonInfo.Contains(objPerson))
                    objLstPersonInfo.Add(objPerson);
            }
            return objLstPersonInfo;
        }
        /// <summary>
        /// 代理机构查询协议信息列表
        /// </summary>
        /// <param name="strXml"></param>
        /// <returns></returns>
        internal static List<ProInfo> RetXYList_CX(string strXml)
        {
            //解析出业务数据
            List<ProInfo> objLstProInfo = new List<ProInfo>();
            XDocument doc = XDocument.Parse(strXml);

            // Children are named aa through jj and looked up with no namespace, so they match only
            // if the reply leaves them unqualified. A row lacking one of them gets "" for that
            // field.
            var list = from element in doc.Descendants()
                       where element.Name.LocalName == "tyCx26Gridlb"
                       select element; //无命名空间的可以用这个,因为和具体的节点无关

            XNamespace aw = "http://www.chinatax.gov.cn/dataspec/";
            foreach (XElement item in list)
            {
                // The letter columns map by position: aa to Wtxyxxcjbh, bb to WtrxzqhDm, and on
                // through jj to SszyfwxyzxqkDm. A change in the reply's column order must be made
                // here too. Rows are added without the duplicate check used in RetRY_CX.
                objLstProInfo.Add(new ProInfo
                {
                    Wtxyxxcjbh = item.Element("aa") != null ? (item.Element("aa").Value == "null" ? "" : item.Element("aa").Value) : "",
                    WtrxzqhDm = item.Element("bb") != null ? (item.Element("bb").Value == "null" ? "" : item.Element("bb").Value) : "",
                    Wtrtyshxydm = item.Element("cc") != null ? (item.Element("cc").Value == "null" ? "" : item.Element("cc").Value) : "",
                    Wtrmc = item.Element("dd") != null ? (item.Element("dd").Value == "null" ? "" : item.Element("dd").Value) : "",
                    StrxzqhDm = item.Element("ee") != null ? (item.Element("ee").Value == "null" ? "" : item.Element("ee").Value) : "",
                    Strmc = item.Element("ff") != null ? (item.Element("ff").Value == "null" ? "" : item.Element("ff").Value) : "",
                    Strtyshxydm = item.Element("gg") != null ? (item.Element("gg").Value == "null" ? "" : item.Element("gg").Value) : "",
                    Fwqxq = item.Element("hh") != null ? (item.Element("hh").Value == "null" ? "" : item.Element("hh").Value) : "",
                    Fwqxz = item.Element("ii") != null ? (item.Element("ii").Value == "null" ? "" : item.Element("ii").Value) : "",
                    SszyfwxyzxqkDm = item.Element("jj") != null ? (item.Element("jj").Value == "null" ? "" : item.Element("jj").Value) : ""
                });
            }
            return objLstProInfo;
        }


        /// <summary>
        /// 委托代理机构查询执业人员信息列表 
        /// </summary>
        /// <param name="strXml"></param>
        internal static List<PersonInfo> RetRY_CXMX(string strXml)
        {
            //解析出业务数据
            List<PersonInfo> objLstPersonInfo = new List<PersonInfo>();
            XDocument doc = XDocument.Parse(strXml);

            // Uses the same tyCx26Gridlb row tag as RetXYList_CX, so the caller must pass the
            // reply meant for persons. Here the letter columns aa through hh map onto person
            // fields, aa to ryxh through hh to ZzmmDm.
            var list = from element in doc.Descendants()
                       where element.Name.LocalName == "tyCx26Gridlb"
                       select element;

            XNamespace aw = "http://www.chinatax.gov.cn/dataspec/";
            foreach (XElement item in list)
            {
                objLstPersonInfo.Add(new PersonInfo
                {
                    ryxh = item.Element("aa") != null ? (item.Element("aa").Value == "null" ? "" : item.Element("aa").Value) : "",
                    XM = item.Element("bb") != null ? (item.Element("bb").Value == "null" ? "" : item.Element("bb").Value) : "",
                    SfzjzlDm = item.Element("cc") != null ? (item.Element("cc").Value == "null" ? "" : item.Element("cc").Value) : "",
                    Zjhm = item.Element("dd") != null ? (item.Element("dd").Value == "null" ? "" : item.Element("dd").Value) : "",
                    XlDm = item.Element("ee") != null ? (item.Element("ee").Value == "null" ? "" : item.Element("ee").Value) : "",
                    Cssszyfwsj = item.Element("ff") != null ? (item.Element("ff").Value == "null" ? "" : item.Element("ff").Value) : "",
                    Yddh = item.Element("gg") != null ? (item.Element("gg").Value == "null" ? "" : item.Element("gg").Value) : "",
                    ZzmmDm = item.Element("hh") != null ? (item.Element("hh").Value == "null" ? "" : item.Element("hh").Value) : ""
                });
            }
            return objLstPersonInfo;
        }

        /// <summary>
        /// 代理机构查询执业税务示范文本
        /// </summary>
        /// <param name="strXml"></param>
        internal static ProtocolInfo RetXY_CX(string strXml)
        {
            // Created before the try so that rows can be added to its list. The Add below relies
            // on objLstProProjectInfo already existing on a new ProtocolInfo.
            ProtocolInfo objInfo = new ProtocolInfo();
            try
            {
                
                //解析出业务数据
                
                XDocument doc = XDocument.Parse(strXml);
                // Project rows are sszyfwxyxmVOGridlb elements, and their children are read in the
                // aw namespace, as in RetRY_CX.
                var list = from element in doc.Descendants()
                           where element.Name.LocalName == "sszyfwxyxmVOGridlb"
                           select element; 

                XNamespace aw = "http://www.chinatax.gov.cn/dataspec/";
                foreach (XElement item in list)
                {
                    // Each row becomes one ProProjectInfo under the same rule: missing or "null"
                    // becomes "".
                    objInfo.objLstProProjectInfo.Add(new ProProjectInfo
                    {
                        fwxmuuid = item.Element(aw + "fwxmuuid") != null ? (item.Element(aw + "fwxmuuid").Value == "null" ? "" : item.Element(aw + "fwxmuuid").Value) : "",
                        xyuuid = item.Element(aw + "xyuuid") != null ? (item.Element(aw + "xyuuid").Value == "null" ? "" : item.Element(aw + "xyuuid").Value) : "",
                        strdjxh = item.Element(aw + "strdjxh") != null ? (item.Element(aw + "strdjxh").Value == "null" ? "" : item.Element(aw + "strdjxh").Value) : "",
                        wtrdjxh = item.Element(aw + "wtrdjxh") != null ? (item.Element(aw + "wtrdjxh").Value == "null" ? "" : item.Element(aw + "wtrdjxh").Value) : "",
                        wtxyxxcjbh = item.Element(aw + "wtxyxxcjbh") != null ? (item.Element(aw + "wtxyxxcjbh").Value == "null" ? "" : item.Element(aw + "wtxyxxcjbh").Value) : "",
                        fwxm = item.Element(aw + "fwxm") != null ? (item.Element(aw + "fwxm").Value == "null" ? "" : item.Element(aw + "fwxm").Value) : "",
                        wtfwry = item.Element(aw + "wtfwry") != null ? (item.Element(aw + "wtfwry").Value == "null" ? "" : item.Element(aw + "wtfwry").Value) : "",
                        lrrDm = item.Element(aw + "lrrDm") != null ? (item.Element(aw + "lrrDm").Value == "null" ? "" : item.Element(aw + "lrrDm").Value) : "",
                        lrrq = item.Element(aw + "lrrq") != null ? (item.Element(aw + "lrrq").Value == "null" ? "" : item.Element(aw + "lrrq").Value) : "",
                        sjgsdq = item.Element(aw + "sjgsdq") != null ? (item.Element(aw + "sjgsdq").Value == "null" ? "" : item.Element(aw + "sjgsdq").Value) : "",
                        sszyfwwtxmdlDm = item.Element(aw + "sszyfwwtxmdlDm") != null ? (item.Element(aw + "sszyfwwtxmdlDm").Value == "null" ? "" : item.Element(aw + "sszyfwwtxmdlDm").Value) : ""

                    });
                }
                              
                // The same string is parsed a second time as an XmlDocument, because the header
                // record is read by slash path through XmlOpr.GetNodeByPath.
                XmlDocument xml = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities that the
                // string refers to.
                xml.XmlResolver = null;
                xml.LoadXml(strXml);
                // Header values are copied from InnerText as they stand, so a literal "null" text
                // is kept, unlike in the row fields. Only sftynwwtrtgsjfw is checked for a missing
                // node before it is read.
                objInfo.objProInfo = new ProInfo
                {
                    xyuuid = XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/xyuuid").InnerText,
                    Wtxyxxcjbh = XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/wtxyxxcjbh").InnerText,
                    Wtrtyshxydm = XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/wtrtyshxydm").InnerText,
                    Wtrmc = XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/wtrmc").InnerText,
                    Wtrdjxh = XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/wtrdjxh").InnerText,
                    WtrxzqhDm = XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/wtrxzqhDm").InnerText,
                    WtrzgswjgDm = XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/wtrzgswjgDm").InnerText,
                    Wtrzgswjgmc = XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/wtrzgswjgmc").InnerText,
                    Strtyshxydm = XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/strtyshxydm").InnerText,
                    Strmc = XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/strmc").InnerText,
                    Strdjxh = XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/strdjxh").InnerText,
                    StrxzqhDm = XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/strxzqhDm").InnerText,
                    StrzgswjgDm = XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/strzgswjgDm").InnerText,
                    Strzgswjgmc = XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/strzgswjgmc").InnerText,
                    SszyfwxyzxqkDm = XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/sszyfwxyzxqkDm").InnerText,
                    Fwqxq = XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/fwqxq").InnerText,
                    Fwqxz = XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/fwqxz").InnerText,
                    Htje = XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/htje").InnerText,
                    //保存成模板的时候，此元素可能不存在，因为我在模板的时候就已经把它的值给清空了
                    Sftynwwtrtgsjfw = XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/sftynwwtrtgsjfw")==null?"": XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/sftynwwtrtgsjfw").InnerText,
                    Wtnr= XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/wtnr").InnerText,
                    Jbr = XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/jbr").InnerText,
                    JsrDm= XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/jsrDm").InnerText,
                    Jsrq = XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/jsrq").InnerText,
                    JsswjgDm= XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/jsswjgDm").InnerText,
                    Lrrq = XmlOpr.GetNodeByPath(xml, "taxML/sszyfwxyxxbVO/lrrq").InnerText
                };
            }
            catch (Exception)
            {
                // Any exception from either parse, a row Add or a header lookup ends up here. Rows
                // already collected are dropped, because the user sees the message and then the
                // caller receives null.
                MessageEx.ShowInfoMsg(ModelInfo.SoftName + "协议无效");
                return null;
            }
            return objInfo;
        }    
    }
}
