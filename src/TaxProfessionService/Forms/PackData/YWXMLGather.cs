/*
 * Builds XML request strings for personnel registration, entrustment agreements and their change
 * or termination, practice and annual reports, agency registration, and several short requests
 * that carry only one or two key values. Each builder loads a template string from
 * Properties.Resources into an XmlDocument and overwrites the inner text of fixed paths under
 * taxML. The values come from its arguments, the static PublicInfo.Sys_Comp record, FxParm.LrrDM
 * or today's date, and the filled document is then read back through InnerXml. Builders with
 * repeating rows reparse that text as an XElement, append one namespaced row per list item under
 * each matching grid container, and prepend an XML declaration. Nothing is cached between calls,
 * so each result reflects Sys_Comp and the clock as they stand when the method runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Linq;
using Pelbevio.eTax.TaxProfessionService.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Fpyy.ClassLib;
using Pelbevio.eTax.TaxProfessionService.ClassLib;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxProfessionService.Forms.PackData
{
    /// <summary>
    /// 涉税专业服务相关XML生成及解析类
    /// </summary>
    internal static class YWXMLGather
    {
        #region 人员台账登记
        /// <summary>
        /// 人员台账登记信息
        /// </summary>
        /// <param name="objPerson"></param>
        /// <param name="JGXH"></param>
        /// <returns></returns>
        public static string GetPersonInfo(Person objPerson, String JGXH)
        {
            // The template is parsed fresh on every call, so the resource string is never modified
            // and repeated calls start from the same blank layout. Every path set below is
            // expected to exist in Yw_PersonGather, because the node returned by GetNodeByPath is
            // used without a check.
            string personInfoXml = Properties.Resources.Yw_PersonGather;
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(personInfoXml);

            //机构序号
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwjgxh").InnerText = JGXH;

            //开具人员
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/ryuuid").InnerText = "";
            // The identity, contact and education fields are read from objPerson.objPersonInfo, so
            // both objPerson and objPersonInfo must be non-null before the first assignment runs.
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/xm").InnerText = objPerson.objPersonInfo.XM;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/sfzjzlDm").InnerText = objPerson.objPersonInfo.SfzjzlDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/zjhm").InnerText = objPerson.objPersonInfo.Zjhm;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/xbDm").InnerText = "1"; ;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/cssszyfwsj").InnerText = objPerson.objPersonInfo.Cssszyfwsj;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/yddh").InnerText = objPerson.objPersonInfo.Yddh;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/email").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/gjDm").InnerText = objPerson.objPersonInfo.Gjdm;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/xlDm").InnerText = objPerson.objPersonInfo.XlDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/zzmmDm").InnerText = objPerson.objPersonInfo.ZzmmDm;
            // The creator code comes from the static FxParm.LrrDM rather than from objPerson. The
            // same code is written again to cjryDm, so lrrDm and cjryDm always hold the same value
            // in the output.
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/lrrDm").InnerText = FxParm.LrrDM;
            // The custom format yyyy-MM-dd contains only literal hyphens, so it gives a
            // zero-padded four-digit year, month and day, for example 0-padded months such as 03.
            // DateTime.Now is read separately for lrrq and cjrq1, so a call made exactly at
            // midnight could stamp the two fields with different days.
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/lrrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/xgrDm").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/xgrq").InnerText = "";
            // zfbz1 is the only flag in this block that gets a fixed non-empty value, N. zfrq1 and
            // zfrDm beside it are cleared.
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/zfbz1").InnerText = "N";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/zfrq1").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/zfrDm").InnerText = "";
            // sjgsdq is taken from the shared PublicInfo.Sys_Comp record, so Sys_Comp must already
            // be loaded when this builder runs.
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/sjgsdq").InnerText = PublicInfo.Sys_Comp.FxSjgsdq;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/sfssbz").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/ryxh").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/cjryDm").InnerText = FxParm.LrrDM;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/cjrq1").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            // JGXH is written both at taxML/sszyfwjgxh and inside the person block, so the
            // root-level and block-level agency numbers always match.
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/sszyfwjgxh").InnerText = JGXH;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/ssfwrycyqkDm").InnerText = "";
            // rzrq2 is copied as the string held in objPersonInfo, with no date reformatting,
            // unlike lrrq and cjrq1 above, which are built from the clock.
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/rzrq2").InnerText = objPerson.objPersonInfo.rzrq2;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/ssfwryjgnsf").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/sfdzbsjdzfzr").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/sszyfwrycyqk").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/jgrygluuid").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/ywlcDm").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwryxxbVO/rylbbz").InnerText = "";

            // InnerXml turns the filled DOM back into text. That text is reparsed with LINQ to XML
            // below, because appending repeating certificate rows is simpler with XElement
            // construction than with XmlDocument nodes.
            personInfoXml = xml.InnerXml;
            // Every row element is created in this namespace. Descendants matches on the full
            // namespaced name, so a grid container in any other namespace would match nothing and
            // the rows would be dropped without an error.
            XNamespace ns = "http://www.chinatax.gov.cn/dataspec/";
            XElement je = XElement.Parse(personInfoXml);

            // One certificate row is produced per entry of lstPersonCerts, in list order. An empty
            // list leaves the certificate grid exactly as the template has it, while a null list
            // throws as soon as the foreach starts.
            foreach (PersonInfoCert item in objPerson.lstPersonCerts)
            {
                // Only the certificate type code, certificate number and hyxhhybh come from the
                // item. The remaining children are emitted as empty elements, so every row carries
                // the same set of child names in the same order.
                XElement City = new XElement(ns + "sszyfwryzsxxGridlb",
                  new XElement(ns + "zyfwzsuuid", ""),
                  new XElement(ns + "ryxh", ""),
                  new XElement(ns + "zyzgzslxDm", item.ZyzgzslxDm),
                  new XElement(ns + "zyzgzsbh", item.Zyzgzsbh),
                  new XElement(ns + "zsfzjg", ""),
                  new XElement(ns + "zsqdsj", ""),
                  new XElement(ns + "hyxhhybh", item.Hyxhhybh),
                  new XElement(ns + "lrrDm", ""),
                  new XElement(ns + "lrrq", ""),
                  new XElement(ns + "xgrDm", ""),
                  new XElement(ns + "xgrq", ""),
                  new XElement(ns + "zfbz1", ""),
                  new XElement(ns + "zfrDm", ""),
                  new XElement(ns + "zfrq1", ""),
                  new XElement(ns + "sjgsdq", ""),
                  new XElement(ns + "xm", ""),
                  new XElement(ns + "sfzjzlDm", ""),
                  new XElement(ns + "zjhm", ""),
                  new XElement(ns + "ryuuid", ""));
                // The query is deferred and rebuilt inside the loop, so the whole tree is walked
                // again for each certificate. With n certificates and one container named
                // sszyfwryzsxxGrid, that container ends up with n rows in list order.
                var lvCitys = from p in je.Descendants(ns + "sszyfwryzsxxGrid")
                              select p;
                var lvCity = from p in lvCitys
                             select p;
                foreach (XElement xe in lvCity)
                {
                    XElement tttCity = (XElement)xe;
                    // If the template held more than one matching container, the row would already
                    // have a parent after the first Add. LINQ to XML then adds a copy, so each
                    // container receives its own instance of the row.
                    tttCity.Add(City);
                }
            }
            // XElement.ToString indents its output and writes no XML declaration, so the
            // declaration is written by hand in front of it. The result is a .NET string, and the
            // encoding named in the declaration is only text inside it.
            StringBuilder staff_builder = new StringBuilder();
            staff_builder.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            staff_builder.Append(je.ToString());
            return staff_builder.ToString();
        }
        #endregion

        #region 人员查询
        /// <summary>
        /// 查询报告机构人员（2.0版本）
        /// </summary>
        /// <returns></returns>
        public static string CX_Person2(string xzdjxh)
        {
            // Fills the single xzdjxh field of Yw_SF_000036Request and returns InnerXml straight
            // away, with no XElement round trip. The output therefore keeps whatever declaration
            // and layout the template carries.
            string personInfoXml = Properties.Resources.Yw_SF_000036Request;
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(personInfoXml);

            // Here xzdjxh sits directly under taxML, whereas CX_Person writes its argument to
            // taxML/cxvo/xzdjxh. The two templates differ in shape even though each fills one
            // xzdjxh node.
            XmlOpr.GetNodeByPath(xml, @"taxML/xzdjxh").InnerText = xzdjxh;

            personInfoXml = xml.InnerXml;
            return personInfoXml;
        }


        /// <summary>
        /// 查询报告机构人员
        /// </summary>
        /// <returns></returns>
        public static string CX_Person(string strDjxh)
        {
            // Fills Yw_PersonCX with one value and returns InnerXml unchanged in layout. Like
            // CX_Person2, it adds no declaration beyond what the template already has.
            string personInfoXml = Properties.Resources.Yw_PersonCX;
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(personInfoXml);

            XmlOpr.GetNodeByPath(xml, @"taxML/cxvo/xzdjxh").InnerText = strDjxh;

            personInfoXml = xml.InnerXml;
            return personInfoXml;
        }


        #endregion

        #region 查询纳税人
        public static string CX_NSR(string strDjxh, string zcdxzqh)
        {
            // The first argument, strDjxh, is written to the shxydm node and not to any djxh node.
            // The second argument goes to zcdxzqh, and both nodes sit directly under taxML.
            string personInfoXml = Properties.Resources.Yw_GetInfo;
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(personInfoXml);

            XmlOpr.GetNodeByPath(xml, @"taxML/shxydm").InnerText = strDjxh;
            XmlOpr.GetNodeByPath(xml, @"taxML/zcdxzqh").InnerText = zcdxzqh;

            personInfoXml = xml.InnerXml;
            return personInfoXml;
        }
        #endregion

        #region 获取纳税人基本信息---生成涉税中介服务机构登记的时候自动带出该企业基本信息
        public static string GetNsrXXInfo(string nsrsbh, string djxh = "")
        {
            // djxh defaults to an empty string, so a caller passing only nsrsbh still sends an
            // empty djxh element rather than omitting it. gdslxDm is always set to 1, whatever the
            // arguments.
            string personInfoXml = Properties.Resources.Yw_GetNsrXX;
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(personInfoXml);

            XmlOpr.GetNodeByPath(xml, @"taxML/djxh").InnerText = djxh;
            XmlOpr.GetNodeByPath(xml, @"taxML/nsrsbh").InnerText = nsrsbh;
            XmlOpr.GetNodeByPath(xml, @"taxML/gdslxDm").InnerText = "1";


            personInfoXml = xml.InnerXml;
            return personInfoXml;
        }
        #endregion

        #region  中介服务委托协议登记
        /// <summary>
        /// 委托协议登记
        /// </summary>
        /// <returns></returns>
        public static string SetPrtclEleInfo(ProtocolInfo objProtocolInfo, String JGXH)
        {
            // Fills the agreement block sszyfwxyxxbVO from objProtocolInfo.objProInfo and JGXH. It
            // fills the registration block ksdjSwdjbxxVO almost entirely from PublicInfo.Sys_Comp,
            // then appends one project row per ProProjectInfo. objProtocolInfo and objProInfo must
            // be non-null, and Sys_Comp must be loaded.
            string personInfoXml = Properties.Resources.Yw_PrtclEleInfoSet;
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(personInfoXml);
            #region 加值
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/wtrtyshxydm").InnerText = objProtocolInfo.objProInfo.Wtrtyshxydm;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/wtrmc").InnerText = objProtocolInfo.objProInfo.Wtrmc;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/wtrdjxh").InnerText = objProtocolInfo.objProInfo.Wtrdjxh;
            // The region code keeps its first two characters and replaces the rest with four
            // zeros, so 123456 becomes 12 plus 0000, which is 120000. A value shorter than two
            // characters throws ArgumentOutOfRangeException, and a null value throws
            // NullReferenceException, before any XML is returned.
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/wtrxzqhDm").InnerText = objProtocolInfo.objProInfo.WtrxzqhDm.Substring(0, 2) + "0000";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/wtrzgswjgDm").InnerText = objProtocolInfo.objProInfo.WtrzgswjgDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/wtrzgswjgmc").InnerText = objProtocolInfo.objProInfo.Wtrzgswjgmc;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/strtyshxydm").InnerText = objProtocolInfo.objProInfo.Strtyshxydm;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/strmc").InnerText = objProtocolInfo.objProInfo.Strmc;
            // strdjxh takes the JGXH argument, not a field of objProInfo, so the agency number in
            // the agreement block is always the one the caller passes.
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/strdjxh").InnerText = JGXH;
            // The same two-character truncation and zero padding is applied to StrxzqhDm. For
            // example, 123456 becomes 120000, with the same exceptions for short or null input.
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/strxzqhDm").InnerText = objProtocolInfo.objProInfo.StrxzqhDm.Substring(0, 2) + "0000";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/strzgswjgDm").InnerText = objProtocolInfo.objProInfo.StrzgswjgDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/strzgswjgmc").InnerText = objProtocolInfo.objProInfo.Strzgswjgmc;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/sszyfwxyzxqkDm").InnerText = objProtocolInfo.objProInfo.SszyfwxyzxqkDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/fwqxq").InnerText = objProtocolInfo.objProInfo.Fwqxq;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/fwqxz").InnerText = objProtocolInfo.objProInfo.Fwqxz;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/htje").InnerText = objProtocolInfo.objProInfo.Htje;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/sftynwwtrtgsjfw").InnerText = objProtocolInfo.objProInfo.Sftynwwtrtgsjfw;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/wtnr").InnerText = objProtocolInfo.objProInfo.Wtnr;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/jbr").InnerText = objProtocolInfo.objProInfo.Jbr;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/jsrDm").InnerText = objProtocolInfo.objProInfo.JsrDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/jsrmc").InnerText = objProtocolInfo.objProInfo.Jsrmc;
            // jsrq is stamped with today's date from the local clock, while lrrq further down
            // keeps the objProInfo.Lrrq string exactly as supplied.
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/jsrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/jsswjgDm").InnerText = objProtocolInfo.objProInfo.JsswjgDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/jsswjgmc").InnerText = objProtocolInfo.objProInfo.Jsswjgmc;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/fjuuid").InnerText = objProtocolInfo.objProInfo.Fjuuid;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/lrrDm").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/fjuuid").InnerText = objProtocolInfo.objProInfo.Fjuuid;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/lrrq").InnerText = objProtocolInfo.objProInfo.Lrrq;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/sjgsdq").InnerText = "";
            // sszyfwjglbDm is fixed at 01 and isExistFj at the literal text false for every
            // agreement, so this builder never signals attached files.
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxyxxbVO/sszyfwjglbDm").InnerText = "01";
            XmlOpr.GetNodeByPath(xml, @"taxML/isExistFj").InnerText = "false";

            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/gdslxDm").InnerText = "1";
            // nsrsbh in the registration block comes from the protocol's Strtyshxydm. nsrmc and
            // nearly every other field in the block come from Sys_Comp, so the block mixes the
            // caller's protocol data with the shared company record.
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/nsrsbh").InnerText = objProtocolInfo.objProInfo.Strtyshxydm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/nsrmc").InnerText = PublicInfo.Sys_Comp.NSRMC;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/fddbrsfzjlxDm").InnerText = PublicInfo.Sys_Comp.FxFddbrhfzrhyzsfzjzlDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/kqccsztdjbz").InnerText = PublicInfo.Sys_Comp.kqccsztdjbz;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/zgswjDm").InnerText = PublicInfo.Sys_Comp.FxZgswjDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/zgswjmc").InnerText = PublicInfo.Sys_Comp.FxZgswjMc;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/scjydz").InnerText = PublicInfo.Sys_Comp.FxScjydz;
            // zcdzxzqhszDm, and scjydzxzqhszDm below, receive the full StrxzqhDm. Only strxzqhDm
            // in the agreement block is cut to two characters plus zeros.
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/zcdzxzqhszDm").InnerText = objProtocolInfo.objProInfo.StrxzqhDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/jdxzDm").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/gdghlxDm").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/ssglyDm").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/nsrztDm").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/hyDm").InnerText = "";
            // djxh, djrq, zzjgDm and most of the remaining registration fields come straight from
            // Sys_Comp, so their values depend on what was loaded into that shared record before
            // this call.
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/djxh").InnerText = PublicInfo.Sys_Comp.FxDjxh;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/djrq").InnerText = PublicInfo.Sys_Comp.FxDjrq.ToString();
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/zzjgDm").InnerText = PublicInfo.Sys_Comp.FxZzjgDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/scjydzxzqhszDm").InnerText = objProtocolInfo.objProInfo.StrxzqhDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/djjgDm").InnerText = PublicInfo.Sys_Comp.G3_djjgDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/fddbrxm").InnerText = PublicInfo.Sys_Comp.G3_fddbrxm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/dwlsgxDm").InnerText = PublicInfo.Sys_Comp.FxDwlsgxDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/lrrDm").InnerText = PublicInfo.Sys_Comp.FxLrrDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/swdjblbz").InnerText = PublicInfo.Sys_Comp.FxSwdjlxDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/kzztdjlxDm").InnerText = PublicInfo.Sys_Comp.G3_kzztdjlxDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/djzclxDm").InnerText = PublicInfo.Sys_Comp.FxDjzclxDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/fddbrsfzjhm").InnerText = PublicInfo.Sys_Comp.FxFddbrhfzrhyzsfzjhm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/zcdz").InnerText = PublicInfo.Sys_Comp.ZCDZ;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/xgrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/sjgsdq").InnerText = PublicInfo.Sys_Comp.FxSjgsdq;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/zgswskfjDm").InnerText = PublicInfo.Sys_Comp.FxZgswskfjDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/zgswskfjmc").InnerText = PublicInfo.Sys_Comp.FxZgswjMc;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/fjmqybz").InnerText = PublicInfo.Sys_Comp.G3_fjmqybz;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/ssdabh").InnerText = PublicInfo.Sys_Comp.FxSsdabh;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/lrrq").InnerText = PublicInfo.Sys_Comp.G3_lrrq;
            // Members such as G3_hhrs, G3_ggrs, the G3 ratios and the G3 amounts are turned into
            // text with the parameterless ToString. If they are numeric types, their formatting
            // follows the current culture of the running thread.
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/hhrs").InnerText = PublicInfo.Sys_Comp.G3_hhrs.ToString();
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/ggrs").InnerText = PublicInfo.Sys_Comp.G3_ggrs.ToString();
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/swdlrdzxx").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/gytzbl").InnerText = PublicInfo.Sys_Comp.G3_gytzbl.ToString();
            // DHHM fills every phone field in this block: bsryddh, fddbryddh, zcdlxdh, fddbrgddh,
            // cwfzrgddh and cwfzryddh. One stored number therefore appears six times.
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/bsryddh").InnerText = PublicInfo.Sys_Comp.DHHM;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/lsswdjyxqq").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/zczbbzyje").InnerText = PublicInfo.Sys_Comp.G3_zczbbzyje.ToString();
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/yhsjnfsDm").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/jyfw").InnerText = PublicInfo.Sys_Comp.G3_jyfw;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/zczbbzsje").InnerText = PublicInfo.Sys_Comp.G3_zczbbzsje.ToString();
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/tzzebzeDm").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/zzsjylb").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/gjhdqszDm").InnerText = PublicInfo.Sys_Comp.G3_gjhdqszDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/zfjglxDm").InnerText = PublicInfo.Sys_Comp.G3_zfjglxDm.ToString();
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/cwfzrsfzjzlDm").InnerText = PublicInfo.Sys_Comp.G3_cwfzrsfzjzlDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/lsswdjyxqz").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/wz").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/bzfsDm").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/fddbryddh").InnerText = PublicInfo.Sys_Comp.DHHM;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/bsrxm").InnerText = PublicInfo.Sys_Comp.bsrxm;
            // bsrdzxx and cwfzrdzxx both take OD_SB_DLRDZ, while fddbrdzxx takes ZCDZ.
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/bsrdzxx").InnerText = PublicInfo.Sys_Comp.OD_SB_DLRDZ;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/zczbbzeDm").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/zczbbzsDm").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/zczbbzeje").InnerText = PublicInfo.Sys_Comp.G3_zczbbzeje.ToString();
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/tzzebzyje").InnerText = PublicInfo.Sys_Comp.G3_tzzebzyje.ToString();
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/hjszd").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/zcdlxdh").InnerText = PublicInfo.Sys_Comp.DHHM;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/scjydyzbm").InnerText = PublicInfo.Sys_Comp.G3_scjydyzbm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/hsfsDm").InnerText = PublicInfo.Sys_Comp.FxHsfsDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/cyrs").InnerText = PublicInfo.Sys_Comp.FxCyrs;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/gdgrs").InnerText = PublicInfo.Sys_Comp.G3_gdgrs.ToString();
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/zzjglxDm").InnerText = PublicInfo.Sys_Comp.FxZzjglxDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/fddbrdzxx").InnerText = PublicInfo.Sys_Comp.ZCDZ;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/cwfzrsfzjhm").InnerText = PublicInfo.Sys_Comp.G3_cwfzrsfzjhm;
            // The two bsr identity fields reuse the G3_cwfzr values, so bsrsfzjzlDm and bsrsfzjhm
            // always equal cwfzrsfzjzlDm and cwfzrsfzjhm in the output.
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/bsrsfzjzlDm").InnerText = PublicInfo.Sys_Comp.G3_cwfzrsfzjzlDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/bsrsfzjhm").InnerText = PublicInfo.Sys_Comp.G3_cwfzrsfzjhm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/zczbbzyDm").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/zrrtzbl").InnerText = PublicInfo.Sys_Comp.G3_zrrtzbl.ToString();
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/gykglxDm").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/tzzebzsDm").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/whsyjsfjfxxdjbz").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/zsxmcxbzDm").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/zzsqylxDm").InnerText = PublicInfo.Sys_Comp.FxZzsqylxDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/ygznsrlxDm").InnerText = PublicInfo.Sys_Comp.G3_ygznsrlxDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/zcdyzbm").InnerText = PublicInfo.Sys_Comp.FxZcdyzbm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/kjzdzzDm").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/swdlrlxdh").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/zczb").InnerText = PublicInfo.Sys_Comp.FxZczb;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/tzze").InnerText = PublicInfo.Sys_Comp.G3_tzze.ToString();
            // swdlrmc takes NSRMC and swdlrnsrsbh takes NSRSBH, the same company name and number
            // that Sys_Comp supplies elsewhere in the block.
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/swdlrmc").InnerText = PublicInfo.Sys_Comp.NSRMC;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/tzzebzyDm").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/scjydlxdh").InnerText = PublicInfo.Sys_Comp.FxScjydlxdh;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/wztzbl").InnerText = PublicInfo.Sys_Comp.G3_wztzbl.ToString();
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/fddbrgddh").InnerText = PublicInfo.Sys_Comp.DHHM;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/cwfzrgddh").InnerText = PublicInfo.Sys_Comp.DHHM;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/cwfzryddh").InnerText = PublicInfo.Sys_Comp.DHHM;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/cwfzrdzxx").InnerText = PublicInfo.Sys_Comp.OD_SB_DLRDZ;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/swdlrnsrsbh").InnerText = PublicInfo.Sys_Comp.NSRSBH;
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/tzzebzeje").InnerText = PublicInfo.Sys_Comp.G3_tzzebzeje.ToString();
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/tzzebzsje").InnerText = PublicInfo.Sys_Comp.G3_tzzebzsje.ToString();
            XmlOpr.GetNodeByPath(xml, @"taxML/ksdjSwdjbxxVO/kyslrq").InnerText = PublicInfo.Sys_Comp.G3_kyslrq;
            #endregion

            // The filled DOM is serialised and reparsed so that the project rows can be appended
            // with XElement construction, as in GetPersonInfo.
            personInfoXml = xml.InnerXml;
            XNamespace ns = "http://www.chinatax.gov.cn/dataspec/";
            XElement je = XElement.Parse(personInfoXml);

            // One row is added per ProProjectInfo in list order, and an empty list leaves
            // sszyfwxyxmGrid unchanged. strdjxh and wtrdjxh are read from each item rather than
            // from JGXH or objProInfo, so row values can differ from those in the agreement block.
            foreach (ProProjectInfo item in objProtocolInfo.objLstProProjectInfo)
            {
                XElement City = new XElement(ns + "sszyfwxyxmGridlb",
                  new XElement(ns + "fwxmuuid", ""),
                  new XElement(ns + "xyuuid", ""),
                  new XElement(ns + "strdjxh", item.strdjxh),
                  new XElement(ns + "wtrdjxh", item.wtrdjxh),
                  new XElement(ns + "wtxyxxcjbh", ""),
                  new XElement(ns + "fwxm", item.fwxm),
                  new XElement(ns + "wtfwry", item.wtfwry),
                  new XElement(ns + "lrrDm", ""),
                  new XElement(ns + "lrrrq", ""),
                  new XElement(ns + "xgrDm", ""),
                  new XElement(ns + "sjgsdq", ""));
                // Rows are matched on sszyfwxyxmGrid in the namespace above. If the template's
                // container had another name or namespace, the rows would not be written.
                var lvCitys = from p in je.Descendants(ns + "sszyfwxyxmGrid")
                              select p;
                var lvCity = from p in lvCitys
                             select p;
                foreach (XElement xe in lvCity)
                {
                    XElement tttCity = (XElement)xe;
                    tttCity.Add(City);
                }
            }
            // The declaration is prepended by hand because XElement.ToString does not emit one.
            StringBuilder staff_builder = new StringBuilder();
            staff_builder.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            staff_builder.Append(je.ToString());
            return staff_builder.ToString();
        }

        #endregion

        #region 涉税专业服务年度执业情况报告

        /// <summary>
        /// 设置年度报告XML
        /// </summary>
        /// <returns></returns>
        public static string SetAnnual(NDBG objNDBG, List<YWXX> lstYWXX)
        {
            // Fills jgjbxxForm and sszyfwndbgVO from objNDBG and Sys_Comp, then fills the fixed
            // ywxxForm cells from the first 18 entries of lstYWXX. Finally it appends every
            // lstYWXX entry as an ywxxGrid row, so the same business figures appear both as fixed
            // cells and as grid rows.
            string personInfoXml = Properties.Resources.Yw_AnnualReportSet;
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(personInfoXml);

            #region 加值
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/tyshxydm").InnerText = PublicInfo.Sys_Comp.NSRSBH;
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/ssjgmc").InnerText =PublicInfo.Sys_Comp.NSRMC;
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/djzclxDm").InnerText = PublicInfo.Sys_Comp.FxDjzclxDm;
            // A null FxDjrq gives an empty clrq. Otherwise the value is cast to DateTime and
            // written as yyyy-MM-dd.
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/clrq").InnerText = PublicInfo.Sys_Comp.FxDjrq == null?"": ((DateTime)PublicInfo.Sys_Comp.FxDjrq).ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/gdsl").InnerText = objNDBG.gdsl;
            // zcze, and zczj a few lines down, both take FxZczb, so the two elements always carry
            // the same value.
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/zcze").InnerText = PublicInfo.Sys_Comp.FxZczb;
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/fddbrxm").InnerText = PublicInfo.Sys_Comp.G3_fddbrxm;
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/swsrs").InnerText = objNDBG.swssl;
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/lsrs").InnerText = objNDBG.lsrs;
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/zckjsrs").InnerText = objNDBG.zckjsrs;
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/cyrs").InnerText = objNDBG.cyrs;
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/ssqyDm").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/zczj").InnerText = PublicInfo.Sys_Comp.FxZczb;
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/ssjgdz").InnerText = PublicInfo.Sys_Comp.ZCDZ;
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/sszyfwxypf").InnerText = "";
            // The flag is derived from the length of the free text. An empty bnsfsdxzcf gives N,
            // and any text at all, even one space, gives Y. A null value throws
            // NullReferenceException. The full text is copied again to bnsfsdxzcf and shdxzcfqk in
            // sszyfwndbgVO.
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/bnsfsdxzcf").InnerText = objNDBG.bnsfsdxzcf.Length == 0 ? "N" : "Y";
            // The same rule is applied to bnsfsdhyxhcj: empty text gives N and anything else gives
            // Y. Its text is also written to hyxhjcqk here and to bnsfsdhyxhcj and hyxhjcqk in
            // sszyfwndbgVO.
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/bnsfsdhyxhcj").InnerText = objNDBG.bnsfsdhyxhcj.Length == 0 ? "N" : "Y";
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/gsjk").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/qtsm").InnerText = "";
            // jsrDm takes FxZgswskfjDm while jsswjgDm takes FxZgswjDm. The same pairing is
            // repeated in sszyfwndbgVO and in SetZYReport.
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/jsrDm").InnerText = PublicInfo.Sys_Comp.FxZgswskfjDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/jsswjgDm").InnerText = PublicInfo.Sys_Comp.FxZgswjDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/jbr").InnerText = objNDBG.jbr;
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/jsrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/swjgmc").InnerText = PublicInfo.Sys_Comp.FxZgswjMc;
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/hyxhjcqk").InnerText = objNDBG.bnsfsdhyxhcj;
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/fddbrlxdh").InnerText = PublicInfo.Sys_Comp.DHHM;
            // csssfwry repeats objNDBG.cyrs, which has already gone into cyrs above, so the two
            // elements always agree.
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/csssfwry").InnerText = objNDBG.cyrs;
            XmlOpr.GetNodeByPath(xml, @"taxML/jgjbxxForm/csssfwwjrys").InnerText = objNDBG.cywjrs;

            // The sszyfwndbgVO block repeats several jgjbxxForm values: jbr, jsrDm, jsswjgDm, cyrs
            // and cywjrs. Changing the source of one of these in one block without the other would
            // make the two blocks disagree.
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwndbgVO/nd").InnerText = objNDBG.nd;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwndbgVO/ndbgbh").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwndbgVO/sszyfwjgxh").InnerText = "41412300010000000008";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwndbgVO/sszyfwxypf").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwndbgVO/ssqyDm").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwndbgVO/bnsfsdxzcf").InnerText = objNDBG.bnsfsdxzcf;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwndbgVO/bnsfsdhyxhcj").InnerText = objNDBG.bnsfsdhyxhcj;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwndbgVO/gsjk").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwndbgVO/qtsm").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwndbgVO/gzlxDm").InnerText = "1";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwndbgVO/jbr").InnerText = objNDBG.jbr;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwndbgVO/jsrDm").InnerText = PublicInfo.Sys_Comp.FxZgswskfjDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwndbgVO/jsrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwndbgVO/jsswjgDm").InnerText = PublicInfo.Sys_Comp.FxZgswjDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwndbgVO/shdxzcfqk").InnerText = objNDBG.bnsfsdxzcf;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwndbgVO/hyxhjcqk").InnerText = objNDBG.bnsfsdhyxhcj;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwndbgVO/csssfwry").InnerText = objNDBG.cyrs;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwndbgVO/csssfwwjrys").InnerText = objNDBG.cywjrs;

            // i runs from 1 to 18 and j from 2 to 4, so 54 cells from h1l2 to h18l4 are filled.
            // For i equal to 3 and j equal to 4, the path is taxML/ywxxForm/h3l4 and takes
            // lstYWXX[2].ywsr. lstYWXX needs at least 18 entries, or indexing at i minus 1 throws
            // ArgumentOutOfRangeException. Entries beyond the eighteenth are ignored here.
            for (int i = 1; i < 19; i++)
            {
                for (int j = 2; j < 5; j++)
                {
                    // Column 2 takes hs, column 3 ywje and column 4 ywsr. Any column 1 cell in the
                    // template is never touched by this loop and keeps its template text.
                    string key = "taxML/ywxxForm/h" + i + "l" + j;
                    if (j == 2)
                    {
                        XmlOpr.GetNodeByPath(xml, key).InnerText = lstYWXX[i - 1].hs;
                    }
                    else if (j == 3)
                    {
                        XmlOpr.GetNodeByPath(xml, key).InnerText = lstYWXX[i - 1].ywje;
                    }
                    else if (j == 4)
                    {
                        XmlOpr.GetNodeByPath(xml, key).InnerText = lstYWXX[i - 1].ywsr;
                    }
                }
            }
            #endregion

            // The reparse lets the grid rows be appended after all the fixed cells have been set
            // in the DOM.
            personInfoXml = xml.InnerXml;
            XNamespace ns = "http://www.chinatax.gov.cn/dataspec/";
            XElement je = XElement.Parse(personInfoXml);

            // Every entry in lstYWXX becomes a row, including any beyond the eighteenth, so the
            // grid can hold more rows than there are fixed cells. hc and hmc, which the cell loop
            // never writes, appear only here.
            foreach (YWXX item in lstYWXX)
            {
                XElement City = new XElement(ns + "ywxxGridlb",
                  new XElement(ns + "ndbgywxxuuid", ""),
                  new XElement(ns + "ndbguuid", ""),
                  new XElement(ns + "hc", item.hc),
                  new XElement(ns + "hmc", item.hmc),
                  new XElement(ns + "hs", item.hs),
                  new XElement(ns + "ywje", item.ywje),
                  new XElement(ns + "ywsr", item.ywsr));
                // Rows are matched on ywxxGrid in the namespace above. If no container matches,
                // the row is discarded and the loop continues without error.
                var lvCitys = from p in je.Descendants(ns + "ywxxGrid")
                              select p;
                var lvCity = from p in lvCitys
                             select p;
                foreach (XElement xe in lvCity)
                {
                    XElement tttCity = (XElement)xe;
                    tttCity.Add(City);
                }
            }
            // The declaration is prepended because XElement.ToString writes none.
            StringBuilder staff_builder = new StringBuilder();
            staff_builder.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            staff_builder.Append(je.ToString());
            return staff_builder.ToString();
        }

        #endregion

        #region 委托协议查询------000019
        internal static string CX_XYXX(string XYBH)
        {
            // Writes XYBH into the single wtxycjbh field of Yw_XYCX and returns InnerXml unchanged
            // in layout, with no declaration added.
            string personInfoXml = Properties.Resources.Yw_XYCX;
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(personInfoXml);

            XmlOpr.GetNodeByPath(xml, @"taxML/wtxycjbh").InnerText = XYBH;

            personInfoXml = xml.InnerXml;
            return personInfoXml;
        }
        #endregion

        #region 涉税专业服务执业报告
        /// <summary>
        /// 涉税专业服务执业报告
        /// </summary>
        /// <returns></returns>
        public static string SetZYReport(ProtocolInfo objProtocolInfo, String JGXH, ZXReport objZXReport, List<WTMX> lstWTMX, List<YwbgQsr> lstYwbgQsr)
        {
            // Fills sszyfwzxbgVO from JGXH, the protocol's Wtxyxxcjbh, objZXReport and Sys_Comp,
            // then appends rows to two separate grids. Only Wtxyxxcjbh is read from
            // objProtocolInfo, so its objProInfo must be non-null even though the rest of the
            // protocol is unused.
            string personInfoXml = Properties.Resources.Yw_ZXReportSet;
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(personInfoXml);

            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwzxbgVO/sszyfwjgxh").InnerText = JGXH;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwzxbgVO/wtxyxxcjbh").InnerText = objProtocolInfo.objProInfo.Wtxyxxcjbh;
            // Both report-number fields are sent empty, and gzlxDm is fixed at 01.
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwzxbgVO/sszyfwzxbgbh").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwzxbgVO/ysszyfwzxbgbh").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwzxbgVO/jsje1").InnerText = objZXReport.jsje1;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwzxbgVO/ywwcrq").InnerText = objZXReport.ywwcrq;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwzxbgVO/fwqkzy").InnerText = objZXReport.fwqkzy;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwzxbgVO/gzlxDm").InnerText = "01";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwzxbgVO/sszyfwwtxmdlDm").InnerText = objZXReport.sszyfwwtxmdlDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwzxbgVO/jbr").InnerText = objZXReport.jbr;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwzxbgVO/jsrDm").InnerText = PublicInfo.Sys_Comp.FxZgswskfjDm;
            // jsrq is today's date from the local clock. ywwcrq is copied from objZXReport as
            // given.
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwzxbgVO/jsrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwzxbgVO/jsswjgDm").InnerText = PublicInfo.Sys_Comp.FxZgswjDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwzxbgVO/wtxm").InnerText = objZXReport.wtxm;
            // tyshxydm sits at taxML root level and takes NSRSBH from Sys_Comp, not from the
            // protocol.
            XmlOpr.GetNodeByPath(xml, @"taxML/tyshxydm").InnerText = PublicInfo.Sys_Comp.NSRSBH;

            personInfoXml = xml.InnerXml;
            XNamespace ns = "http://www.chinatax.gov.cn/dataspec/";
            XElement je = XElement.Parse(personInfoXml);

            // One wtmxVOGrid row is added per WTMX entry in list order, and an empty list leaves
            // that grid unchanged. Each row carries its own ywbgqsr value, separate from the
            // second grid below.
            foreach (WTMX item in lstWTMX)
            {
                XElement City = new XElement(ns + "wtmxVOGridlb",
                  new XElement(ns + "wtxmuuid", ""),
                  new XElement(ns + "zxbguuid", ""),
                  new XElement(ns + "sszyfwwtxmDm", item.sszyfwwtxmDm),
                  new XElement(ns + "ywje", item.ywje),
                  new XElement(ns + "ywsrje", item.ywsrje),
                  new XElement(ns + "ywbgqsr", item.ywbgqsr));
                var lvCitys = from p in je.Descendants(ns + "wtmxVOGrid")
                              select p;
                var lvCity = from p in lvCitys
                             select p;
                foreach (XElement xe in lvCity)
                {
                    XElement tttCity = (XElement)xe;
                    tttCity.Add(City);
                }
            }

            // YwbgQsr rows are added only after all WTMX rows. The two lists are independent:
            // sszyfwwtxmDm is the only field the row types share, and nothing here checks that
            // each YwbgQsr code appears in lstWTMX.
            foreach (YwbgQsr item in lstYwbgQsr)
            {
                XElement City = new XElement(ns + "ywbgqsrGridlb",
                  new XElement(ns + "ywqsuuid", ""),
                  new XElement(ns + "wtxmuuid", ""),
                  new XElement(ns + "sszyfwwtxmDm", item.sszyfwwtxmDm),
                  new XElement(ns + "ywbgqsr", item.ywbgqsr));
                // Rows are matched on ywbgqsrGrid in the namespace above. If no container matches,
                // the row is discarded without error.
                var lvCitys = from p in je.Descendants(ns + "ywbgqsrGrid")
                              select p;
                var lvCity = from p in lvCitys
                             select p;
                foreach (XElement xe in lvCity)
                {
                    XElement tttCity = (XElement)xe;
                    tttCity.Add(City);
                }
            }

            // The declaration is prepended because XElement.ToString writes none.
            StringBuilder staff_builder = new StringBuilder();
            staff_builder.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            staff_builder.Append(je.ToString());
            return staff_builder.ToString();
        }
        #endregion

        #region 中介机构登记
        /// <summary>
        /// 设置中介机构登记XML
        /// </summary>
        /// <returns></returns>
        internal static string SetInsInfo1(InsInfo objInsInfo)
        {
            // Fills the single ssfwjgxxVO block with no repeating rows. Almost every value comes
            // from Sys_Comp, and only jyfw, sfsldzb, sszyfwjglbDm, zzlxdm, jgzsbm and jbry are
            // read from objInsInfo.
            string personInfoXml = Properties.Resources.Yw_InsSet;
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(personInfoXml);

            #region 加值
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/shxydm").InnerText =PublicInfo.Sys_Comp.NSRSBH;
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/swsswsmc").InnerText = PublicInfo.Sys_Comp.NSRMC;
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/zxswhhrhfddbrxm").InnerText = PublicInfo.Sys_Comp.G3_fddbrxm;
            // jycs takes YYDZ, whereas the address fields in the other builders take ZCDZ.
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/jycs").InnerText = PublicInfo.Sys_Comp.YYDZ;
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/ywfw").InnerText = objInsInfo.jyfw;
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/lxrxm").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/lxdh").InnerText = PublicInfo.Sys_Comp.DHHM;
            // A null FxDjrq yields an empty djrq. Otherwise the value is cast to DateTime and
            // written as yyyy-MM-dd.
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/djrq").InnerText = PublicInfo.Sys_Comp.FxDjrq == null ? "" : ((DateTime)PublicInfo.Sys_Comp.FxDjrq).ToString("yyyy-MM-dd");//开业时间
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/swdjxh").InnerText = PublicInfo.Sys_Comp.FxDjxh;
            // sszyjgdjztDm is copied from FxNsrztDm in Sys_Comp.
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/sszyjgdjztDm").InnerText = PublicInfo.Sys_Comp.FxNsrztDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/sfsldzb").InnerText = objInsInfo.sfsldzb;
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/sszyfwjglbDm").InnerText = objInsInfo.sszyfwjglbDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/zzlxDm").InnerText = objInsInfo.zzlxdm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/jgzsbm").InnerText = objInsInfo.jgzsbm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/zsfzjg").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/fzrq").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/jbry").InnerText = objInsInfo.jbry;
            // cjrq1 and lrrq are both stamped with today's date, read from the clock in two
            // separate calls.
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/cjrq1").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/zcze").InnerText = PublicInfo.Sys_Comp.FxZczb;
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/gdhhhrrs").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/yxbz").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/lrrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/sffzjg").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/cyrs").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/gszgswjDm").InnerText = PublicInfo.Sys_Comp.FxZgswjDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/ssfwjgxxVO/gszgswskfjDm").InnerText = PublicInfo.Sys_Comp.FxZgswskfjDm;
            #endregion

            // With no rows to add, the XElement round trip only re-indents the XML and drops any
            // declaration the template had, before the fixed declaration is prepended.
            personInfoXml = xml.InnerXml;
            XNamespace ns = "http://www.chinatax.gov.cn/dataspec/";
            XElement je = XElement.Parse(personInfoXml);
            StringBuilder staff_builder = new StringBuilder();
            staff_builder.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            staff_builder.Append(je.ToString());
            return staff_builder.ToString();
        }
        #endregion

        #region 查询小规模纳税人是否可以登记 2018.4.24
        /// <summary>
        /// 查询纳税人
        /// </summary>
        /// <returns></returns>
        internal static string CX_NSR2(string nsrsbh)
        {
            // Writes nsrsbh into the shxydm field of Yw_SF_000049Request and returns InnerXml
            // unchanged in layout.
            string personInfoXml = Properties.Resources.Yw_SF_000049Request;
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(personInfoXml);

            XmlOpr.GetNodeByPath(xml, @"taxML/shxydm").InnerText = nsrsbh;

            personInfoXml = xml.InnerXml;
            return personInfoXml;
        }

        #endregion


        #region 委托协议终止
        /// <summary>
        /// 填充委托协议终止XML
        /// </summary>
        internal static string SetXYChangeEnd()
        {
            return string.Empty;
        }
        #endregion

        #region 委托协议变更
        /// <summary>
        /// 委托协议变更
        /// </summary>
        /// <returns></returns>
        internal static string SetPrtclEleChange(ProtocolInfo objProtocolInfo, List<BGXM> lstBGXM, List<BGRY> lstBGRYInsert,
                                                 List<BGRY> lstBGRYUpdate, List<BGRY> lstBGRYDelete)
        {
            // Shares the Yw_XYChange template with SetPrtclEleEnd and differs in czlxDm and in the
            // blocks it fills. It fills the header from objProtocolInfo and Sys_Comp, then appends
            // rows to bgxmGrid, insertBgryGrid, updateBgryGrid and deleteBgryGrid. All four lists
            // must be non-null, since each is enumerated.
            string personInfoXml = Properties.Resources.Yw_XYChange;
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(personInfoXml);

            #region 加值
            XmlOpr.GetNodeByPath(xml, @"taxML/czlxDm").InnerText = "1";    //01 委托协议变更  2  委托协议终止   
            XmlOpr.GetNodeByPath(xml, @"taxML/isExistFj").InnerText = "false";

            // xyuuid and Wtxyxxcjbh from objProInfo are the keys that tie the change to an
            // existing agreement.
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/xyuuid").InnerText = objProtocolInfo.objProInfo.xyuuid;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/wtxyxxcjbh").InnerText = objProtocolInfo.objProInfo.Wtxyxxcjbh;
            // zzrq, xyzxqk and zzyy are cleared on a change. SetPrtclEleEnd fills these three
            // fields from EndXY instead.
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/zzrq").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/xyzxqk").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/zzyy").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/jbr").InnerText = objProtocolInfo.objProInfo.Jbr;
            // jsrDm and swjgDm both take FxZgswjDm, unlike SetZYReport, which puts FxZgswskfjDm in
            // jsrDm.
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/jsrDm").InnerText = PublicInfo.Sys_Comp.FxZgswjDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/jsrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/swjgDm").InnerText = PublicInfo.Sys_Comp.FxZgswjDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/fjuuid").InnerText = "";
            // lrrq keeps the agreement's original Lrrq string while xgrq is stamped with today.
            // lrrDm and xgrDm both take FxLrrDm.
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/lrrq").InnerText = objProtocolInfo.objProInfo.Lrrq;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/lrrDm").InnerText = PublicInfo.Sys_Comp.FxLrrDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/xgrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/xgrDm").InnerText = PublicInfo.Sys_Comp.FxLrrDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/sjgsdq").InnerText = PublicInfo.Sys_Comp.FxSjgsdq;

            #endregion

            // The filled header is serialised and reparsed so that the four row lists can be
            // appended with XElement construction.
            personInfoXml = xml.InnerXml;
            XNamespace ns = "http://www.chinatax.gov.cn/dataspec/";
            XElement je = XElement.Parse(personInfoXml);

            // Each BGXM row carries its own codes and before, after and remark text. Its audit
            // children repeat the header's lrrq, FxLrrDm and FxSjgsdq and today's date, so every
            // row's audit values match the header.
            foreach (BGXM item in lstBGXM)
            {
                XElement City = new XElement(ns + "bgxmGridlb",
                  new XElement(ns + "bgbmxuuid", ""),
                  new XElement(ns + "bgbuuid", ""),
                  new XElement(ns + "sszyfwjgrybgxmDm", item.sszyfwjgrybgxmDm),
                  new XElement(ns + "sszyfwxyxxbgxmDm", item.sszyfwxyxxbgxmDm),
                  new XElement(ns + "bgqnr", item.bgqnr),
                  new XElement(ns + "bghnr", item.bghnr),
                  new XElement(ns + "bgsm", item.bgsm),
                  new XElement(ns + "lrrq", objProtocolInfo.objProInfo.Lrrq),
                  new XElement(ns + "lrrDm", PublicInfo.Sys_Comp.FxLrrDm),
                  new XElement(ns + "xgrq", DateTime.Now.ToString("yyyy-MM-dd")),
                  new XElement(ns + "xgrDm", PublicInfo.Sys_Comp.FxLrrDm),
                  new XElement(ns + "sjgsdq", PublicInfo.Sys_Comp.FxSjgsdq));
                // Rows are matched on bgxmGrid in the namespace above. If no container matches,
                // the row is discarded without error.
                var lvCitys = from p in je.Descendants(ns + "bgxmGrid")
                              select p;
                var lvCity = from p in lvCitys
                             select p;
                foreach (XElement xe in lvCity)
                {
                    XElement tttCity = (XElement)xe;
                    tttCity.Add(City);
                }
            }

            // Insert, update and delete rows share one layout and differ only in the row element
            // name and in ywtfwryuuid. For inserts, ywtfwryuuid is always empty, while update and
            // delete rows take it from the item.
            foreach (BGRY item in lstBGRYInsert)
            {
                BGRY va = (BGRY)item;
                // lrrq and xgrq in each row are both today's date, not the agreement's original
                // Lrrq that the header and bgxm rows use.
                XElement City = new XElement(ns + "insertBgryGridlb",
                  new XElement(ns + "xyxmrybguuid", ""),
                  new XElement(ns + "bgbmxuuid", ""),
                  new XElement(ns + "sszyfwwtxmdlDm", va.sszyfwwtxmdlDm),
                  new XElement(ns + "sszyfwwtxmzlDm", va.sszyfwwtxmzlDm),
                  new XElement(ns + "xmbgqnr", va.xmbgqnr),
                  new XElement(ns + "xmbgqnrmc", va.xmbgqnrmc),
                  new XElement(ns + "xmbghnr", va.xmbghnr),
                  new XElement(ns + "xmbghnrmc", va.xmbghnrmc),
                  new XElement(ns + "rybgqnr", va.rybgqnr),
                  new XElement(ns + "rybgqnrmc", va.rybgqnrmc),
                  new XElement(ns + "rybqhnr", va.rybqhnr),
                  new XElement(ns + "rybqhnrmc", va.rybqhnrmc),
                  new XElement(ns + "lrrDm", PublicInfo.Sys_Comp.FxLrrDm),
                  new XElement(ns + "lrrq", DateTime.Now.ToString("yyyy-MM-dd")),
                  new XElement(ns + "xgrDm", PublicInfo.Sys_Comp.FxLrrDm),
                  new XElement(ns + "xgrq", DateTime.Now.ToString("yyyy-MM-dd")),
                  new XElement(ns + "sjgsdq", PublicInfo.Sys_Comp.FxSjgsdq),
                  new XElement(ns + "ywtfwryuuid", ""));
                var lvCitys = from p in je.Descendants(ns + "insertBgryGrid")
                              select p;
                var lvCity = from p in lvCitys
                             select p;
                foreach (XElement xe in lvCity)
                {
                    XElement tttCity = (XElement)xe;
                    tttCity.Add(City);
                }
            }

            // Update rows copy ywtfwryuuid from the item, so each update entry needs that value
            // for the row to point at an existing person.
            foreach (BGRY item in lstBGRYUpdate)
            {
                BGRY va = (BGRY)item;
                XElement City = new XElement(ns + "updateBgryGridlb",
                  new XElement(ns + "xyxmrybguuid", ""),
                  new XElement(ns + "bgbmxuuid", ""),
                  new XElement(ns + "sszyfwwtxmdlDm", va.sszyfwwtxmdlDm),
                  new XElement(ns + "sszyfwwtxmzlDm", va.sszyfwwtxmzlDm),
                  new XElement(ns + "xmbgqnr", va.xmbgqnr),
                  new XElement(ns + "xmbgqnrmc", va.xmbgqnrmc),
                  new XElement(ns + "xmbghnr", va.xmbghnr),
                  new XElement(ns + "xmbghnrmc", va.xmbghnrmc),
                  new XElement(ns + "rybgqnr", va.rybgqnr),
                  new XElement(ns + "rybgqnrmc", va.rybgqnrmc),
                  new XElement(ns + "rybqhnr", va.rybqhnr),
                  new XElement(ns + "rybqhnrmc", va.rybqhnrmc),
                  new XElement(ns + "lrrDm", PublicInfo.Sys_Comp.FxLrrDm),
                  new XElement(ns + "lrrq", DateTime.Now.ToString("yyyy-MM-dd")),
                  new XElement(ns + "xgrDm", PublicInfo.Sys_Comp.FxLrrDm),
                  new XElement(ns + "xgrq", DateTime.Now.ToString("yyyy-MM-dd")),
                  new XElement(ns + "sjgsdq", PublicInfo.Sys_Comp.FxSjgsdq),
                  new XElement(ns + "ywtfwryuuid", va.ywtfwryuuid));
                // Rows are matched on updateBgryGrid. An empty lstBGRYUpdate leaves that grid as
                // the template has it.
                var lvCitys = from p in je.Descendants(ns + "updateBgryGrid")
                              select p;
                var lvCity = from p in lvCitys
                             select p;
                foreach (XElement xe in lvCity)
                {
                    XElement tttCity = (XElement)xe;
                    tttCity.Add(City);
                }
            }

            // Delete rows are built exactly like update rows apart from the element name
            // deleteBgryGridlb, and they also carry the item's ywtfwryuuid.
            foreach (BGRY item in lstBGRYDelete)
            {
                BGRY va = (BGRY)item;
                XElement City = new XElement(ns + "deleteBgryGridlb",
                  new XElement(ns + "xyxmrybguuid", ""),
                  new XElement(ns + "bgbmxuuid", ""),
                  new XElement(ns + "sszyfwwtxmdlDm", va.sszyfwwtxmdlDm),
                  new XElement(ns + "sszyfwwtxmzlDm", va.sszyfwwtxmzlDm),
                  new XElement(ns + "xmbgqnr", va.xmbgqnr),
                  new XElement(ns + "xmbgqnrmc", va.xmbgqnrmc),
                  new XElement(ns + "xmbghnr", va.xmbghnr),
                  new XElement(ns + "xmbghnrmc", va.xmbghnrmc),
                  new XElement(ns + "rybgqnr", va.rybgqnr),
                  new XElement(ns + "rybgqnrmc", va.rybgqnrmc),
                  new XElement(ns + "rybqhnr", va.rybqhnr),
                  new XElement(ns + "rybqhnrmc", va.rybqhnrmc),
                  new XElement(ns + "lrrDm", PublicInfo.Sys_Comp.FxLrrDm),
                  new XElement(ns + "lrrq", DateTime.Now.ToString("yyyy-MM-dd")),
                  new XElement(ns + "xgrDm", PublicInfo.Sys_Comp.FxLrrDm),
                  new XElement(ns + "xgrq", DateTime.Now.ToString("yyyy-MM-dd")),
                  new XElement(ns + "sjgsdq", PublicInfo.Sys_Comp.FxSjgsdq),
                  new XElement(ns + "ywtfwryuuid", va.ywtfwryuuid));
                // Rows are matched on deleteBgryGrid. An empty lstBGRYDelete leaves that grid as
                // the template has it.
                var lvCitys = from p in je.Descendants(ns + "deleteBgryGrid")
                              select p;
                var lvCity = from p in lvCitys
                             select p;
                foreach (XElement xe in lvCity)
                {
                    XElement tttCity = (XElement)xe;
                    tttCity.Add(City);
                }
            }

            // The declaration is prepended because XElement.ToString writes none. The grids appear
            // in the order the template lists them, whatever order the lists were processed in.
            StringBuilder staff_builder = new StringBuilder();
            staff_builder.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            staff_builder.Append(je.ToString());
            return staff_builder.ToString();
        }
        #endregion

        #region 委托协议终止
        /// <summary>
        /// 委托协议终止
        /// </summary>
        /// <returns></returns>
        internal static string SetPrtclEleEnd(ProtocolInfo objProtocolInfo, EndXY objEndXY)
        {
            // Loads the same Yw_XYChange template as SetPrtclEleChange but sets czlxDm to 2. It
            // fills only the header block and appends no grid rows.
            string personInfoXml = Properties.Resources.Yw_XYChange;
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(personInfoXml);

            #region 加值
            XmlOpr.GetNodeByPath(xml, @"taxML/czlxDm").InnerText = "2";    //01 委托协议变更  2  委托协议终止   
            XmlOpr.GetNodeByPath(xml, @"taxML/isExistFj").InnerText = "false";

            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/xyuuid").InnerText = objProtocolInfo.objProInfo.xyuuid;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/wtxyxxcjbh").InnerText = objProtocolInfo.objProInfo.Wtxyxxcjbh;
            // zzrq, xyzxqk and zzyy come from objEndXY, so objEndXY must be non-null. These are
            // the fields the change builder leaves empty.
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/zzrq").InnerText = objEndXY.zzrq;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/xyzxqk").InnerText = objEndXY.xyzxqk;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/zzyy").InnerText = objEndXY.zzyy;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/jbr").InnerText = objProtocolInfo.objProInfo.Jbr;
            // jsrDm and swjgDm both take FxZgswjDm, matching the change builder.
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/jsrDm").InnerText = PublicInfo.Sys_Comp.FxZgswjDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/jsrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/swjgDm").InnerText = PublicInfo.Sys_Comp.FxZgswjDm;
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/fjuuid").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/lrrq").InnerText = objProtocolInfo.objProInfo.Lrrq;
            // lrrDm, xgrDm and sjgsdq are cleared here, whereas SetPrtclEleChange fills them from
            // Sys_Comp. xgrq is still stamped with today's date.
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/lrrDm").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/xgrq").InnerText = DateTime.Now.ToString("yyyy-MM-dd");
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/xgrDm").InnerText = "";
            XmlOpr.GetNodeByPath(xml, @"taxML/sszyfwxybgzzxxVO/sjgsdq").InnerText = "";

            #endregion

            // The result is taken from InnerXml with no XElement round trip. The output therefore
            // keeps the template's own declaration and layout, and the grid containers stay as the
            // template has them.
            personInfoXml = xml.InnerXml;
            return personInfoXml;
        }
        #endregion
    }
}
