/*
 * Turns reply strings from the tax service into model objects, lists of records or single text
 * values. No state is kept between calls, so each method can be used on its own and in any order.
 * Most methods from the top through DealWithThreeResponse select records by unqualified tag name,
 * deleting the default dataspec namespace declaration as text where they need to, and read
 * required children directly, so one missing child or bad number aborts the whole call.
 * DealWithFpYJResponse and DealWithDKCommitResponse instead load an XmlDocument and fetch one node
 * by path through XmlOpr. The methods from RetFPLG_CX onward match records by local name and test
 * each child first, falling back to empty strings or zero, and many also treat the text "null" as
 * empty. Besides parsing, DealWithNsrDjxxResponse saves the taxpayer through BLL.FP_NSRXX,
 * DealWithSFRDResponse passes its list to DeleteAddTrans, DealWithDKZGResponse can hand text to
 * MessageEx, and RetFPDK_SPMXXXCX writes into the object it is given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Pelbevio.eTax.Fpyy.Model;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Utility;
using Microsoft.VisualBasic;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Model;
namespace Pelbevio.eTax.Fpyy.ClassLib
{
    /// <summary>
    /// Converts the tax office's XML replies into model records. Some methods also save what they
    /// read or show a message. Each parser finds its record elements by tag name. A missing
    /// required child element makes Element(...).Value throw a NullReferenceException.
    /// </summary>
    public class DealWithResponse
    {
        /// <summary>
        /// Parses the invoice stock check reply, including the invoice type name, face value and
        /// amount. An empty string gives an empty list. Any other text must be well-formed XML or
        /// XElement.Parse throws.
        /// </summary>
        public static List<FP_YJInfoExtend> DealWithFpJcResponse_FPZLMC(string strXml)
        {
            // Built before any test so that every early return hands back the same empty, non-null
            // list, which callers can iterate without a null check.
            List<FP_YJInfoExtend> arrByServer = new List<FP_YJInfoExtend>();
            // Only the exact empty string takes this short-cut. A null argument passes the test
            // and then fails on Replace with a NullReferenceException, and whitespace-only text
            // reaches XElement.Parse and throws there.
            if (strXml == "")
            {
                return arrByServer;
            }
            string returnMessage = strXml;
            // The default namespace declaration is removed as text, so the unqualified names used
            // in Descendants and Element match. If it stayed, every element would be in that
            // namespace and the lookups would find nothing.
            returnMessage = returnMessage.Replace("xmlns=\"http://www.chinatax.gov.cn/dataspec/\"", "");
            // XElement.Parse needs a single root element. Descendants below searches the whole
            // subtree of that root, not only its direct children, so stock records nested at any
            // depth are found.
            var root = XElement.Parse(returnMessage);

            // Each fpNsrfpjcVOListlb element is one stock record, and their order in the document
            // becomes the order of the returned list.
            IEnumerable<XElement> returnInvoiceXMLs = from p in root.Descendants("fpNsrfpjcVOListlb")
                                                      select p;
            // With no records the method returns before building anything, giving the same empty
            // list as the empty-input case.
            if (returnInvoiceXMLs.ToList().Count == 0)
            {
                return arrByServer;
            }
            List<XElement> lstReturnMessage = returnInvoiceXMLs.ToList();

            // The list is only returned after the loop finishes, so an exception on any record
            // leaves the caller with no partial result at all.
            for (int i = 0; i < lstReturnMessage.Count; i++)
            {
                // A fresh model is made for each record, so values from one record never carry
                // into the next one.
                FP_YJInfoExtend fpGetFromServerInfo = new FP_YJInfoExtend();
                // Keeps only the first 10 characters, the "yyyy-MM-dd" part, so any time portion
                // is dropped before conversion. A value shorter than 10 characters makes Substring
                // throw.
                fpGetFromServerInfo.Grrq = Convert.ToDateTime(lstReturnMessage[i].Element("lrrq").Value.Substring(0, 10));
                // Text fields are copied exactly as they appear, including surrounding whitespace
                // and empty text. Only a missing element makes these lines throw.
                fpGetFromServerInfo.StrFpzldm = lstReturnMessage[i].Element("fpzlDm").Value;
                fpGetFromServerInfo.StrFpdm = lstReturnMessage[i].Element("fpDm").Value;
                // Convert.ToDecimal throws on an empty or non-numeric count, so one bad record
                // aborts the whole list.
                fpGetFromServerInfo.Fs = Convert.ToDecimal(lstReturnMessage[i].Element("fs").Value);
                // The start and end numbers stay as text, so leading zeros in invoice numbers are
                // kept as they appear in the reply.
                fpGetFromServerInfo.StrFpQshm = lstReturnMessage[i].Element("fpqshm").Value;
                fpGetFromServerInfo.StrFpzzhm = lstReturnMessage[i].Element("fpzzhm").Value;
                fpGetFromServerInfo.StrFpState = lstReturnMessage[i].Element("fpztDm").Value;
                // fpzlmc, fpme and kpje are read only by this parser, not by DealWithFpJcResponse
                // below. A reply lacking any of them fails here but can still pass that method,
                // which needs mbfs instead.
                fpGetFromServerInfo.Strfpzlmc = lstReturnMessage[i].Element("fpzlmc").Value;
                fpGetFromServerInfo.StrFPME = lstReturnMessage[i].Element("fpme").Value;
                fpGetFromServerInfo.Kpje = Convert.ToDouble(lstReturnMessage[i].Element("kpje").Value);
                arrByServer.Add(fpGetFromServerInfo);
            }
            return arrByServer;
        }
        /// <summary>
        /// Same stock check reply as the method above, but it fills FP_YJInfo and reads "mbfs"
        /// instead of the type name, face value and amount.
        /// </summary>
        public static List<FP_YJInfo> DealWithFpJcResponse(string strXml)
        {
            List<FP_YJInfo> arrByServer = new List<FP_YJInfo>();
            if (strXml == "")
            {
                return arrByServer;
            }
            string returnMessage = strXml;
            // The replacement only matches this exact spelling with double quotes. A declaration
            // written with single quotes or with a prefix stays in place, the elements then sit in
            // that namespace, and the unqualified lookups find no records, giving an empty list
            // rather than an error.
            returnMessage = returnMessage.Replace("xmlns=\"http://www.chinatax.gov.cn/dataspec/\"", "");
            var root = XElement.Parse(returnMessage);

            IEnumerable<XElement> returnInvoiceXMLs = from p in root.Descendants("fpNsrfpjcVOListlb")
                                                      select p;
            if (returnInvoiceXMLs.ToList().Count == 0)
            {
                return arrByServer;
            }
            List<XElement> lstReturnMessage = returnInvoiceXMLs.ToList();

            for (int i = 0; i < lstReturnMessage.Count; i++)
            {
                FP_YJInfo fpGetFromServerInfo = new FP_YJInfo();
                // The date text is cut to 10 characters here as well, so this parser and
                // DealWithFpJcResponse_FPZLMC give the same Grrq for the same record.
                fpGetFromServerInfo.Grrq = Convert.ToDateTime(lstReturnMessage[i].Element("lrrq").Value.Substring(0, 10));
                fpGetFromServerInfo.StrFpzldm = lstReturnMessage[i].Element("fpzlDm").Value;
                fpGetFromServerInfo.StrFpdm = lstReturnMessage[i].Element("fpDm").Value;
                // Fs goes through Convert.ToDecimal, so both "10" and "10.0" succeed, while an
                // empty count throws FormatException.
                fpGetFromServerInfo.Fs = Convert.ToDecimal(lstReturnMessage[i].Element("fs").Value);
                fpGetFromServerInfo.StrFpQshm = lstReturnMessage[i].Element("fpqshm").Value;
                fpGetFromServerInfo.StrFpzzhm = lstReturnMessage[i].Element("fpzzhm").Value;
                fpGetFromServerInfo.StrFpState = lstReturnMessage[i].Element("fpztDm").Value;
                // mbfs is kept as text, so no numeric check happens on it and any value, including
                // an empty one, is accepted.
                fpGetFromServerInfo.Mbfs = lstReturnMessage[i].Element("mbfs").Value;
                arrByServer.Add(fpGetFromServerInfo);
            }
            return arrByServer;
        }
        /// <summary>
        /// Returns the text between the first "__" and the last two characters of swsxtzsnr. For
        /// "AB__hello__" (length 11), IndexOf gives 2, so the start is 4 and the count is 11 - 2 -
        /// 4 = 5, giving "hello".
        /// </summary>
        public static string DealWithFpYJResponse(string strXml)
        {
            // An XmlDocument is used instead of XElement because the node is located through
            // XmlOpr.GetNodeByPath with a slash-separated path.
            XmlDocument Xml = new XmlDocument();
            // There is no empty-input short-cut in this method. LoadXml throws XmlException for an
            // empty or malformed string.
            Xml.LoadXml(strXml);
#pragma warning disable 612, 618
            XmlNode node = XmlOpr.GetNodeByPath(Xml, "taxML/swsxtzsnr");
#pragma warning restore 612, 618
            // InnerText joins all text beneath swsxtzsnr, so any child markup is flattened into
            // one string before the search for "__".
            string swsxtzsnr = node.InnerText;
            // If "__" is absent, IndexOf returns -1, so the start becomes 1 and the count becomes
            // Length - 3. A text shorter than 3 characters makes Substring throw.
            int length = swsxtzsnr.IndexOf("__");
            // The last two characters are dropped even when they are not markers. For "X__ab"
            // (length 5), IndexOf gives 1, the start is 3 and the count is 5 - 1 - 4 = 0, giving
            // an empty string.
            return swsxtzsnr.Substring(length + 2, swsxtzsnr.Length - length - 4);
        }
        /// <summary>
        /// Parses the verification detail records. The namespace is not removed here, so the
        /// lookups only match if the reply's elements carry no namespace.
        /// </summary>
        public static List<FP_YJInfo> DealWithFpYJQueryResponse(string strXml)
        {
            // Returned empty for empty input, or when no fpyjjcyqkMxVOListlb record is found.
            List<FP_YJInfo> ComFapiao = new List<FP_YJInfo>();
            if (strXml == "")
            {
                return ComFapiao;
            }
            string returnMessage = strXml;
            // XElement.Parse throws ArgumentNullException for a null argument and XmlException for
            // malformed text. Neither of those cases is caught as an empty reply.
            var root = XElement.Parse(returnMessage);

            IEnumerable<XElement> returnInvoiceXMLs = from p in root.Descendants("fpyjjcyqkMxVOListlb")
                                                      select p;

            // The catch below only rethrows with "throw;", which keeps the original stack trace,
            // so every parse or conversion error still reaches the caller.
            try
            {
                // ToList runs the query once here and again on the next line. Both give the same
                // elements because the tree is not changed in between.
                if (returnInvoiceXMLs.ToList().Count == 0)
                {
                    return ComFapiao;
                }
                List<XElement> lstReturnMessage = returnInvoiceXMLs.ToList();

                // Records are handled strictly in document order, and each one either adds exactly
                // one model or aborts the whole call.
                for (int i = 0; i < lstReturnMessage.Count; i++)
                {
                    FP_YJInfo Fapiao = new FP_YJInfo();
                    // Only empty text is guarded. A missing "yjrq" element still throws before the
                    // comparison.
                    if (lstReturnMessage[i].Element("yjrq").Value != string.Empty)
                    {
                        // Convert.ToDateTime parses with the current culture. Text that is
                        // non-empty but not a date throws FormatException and ends the method with
                        // no list.
                        Fapiao.Yjrqq = Convert.ToDateTime(lstReturnMessage[i].Element("yjrq").Value);//验旧日期
                    }
                    // Turns the issuing-status code into its display label. A code outside 10, 20,
                    // 21, 22, 30 and 90 leaves StrFpkjqkdm at its default.
                    string strstrFpkjqkdm = (lstReturnMessage[i].Element("fpkjqkDm").Value != null) ? lstReturnMessage[i].Element("fpkjqkDm").Value : string.Empty;
                    // These are exact string comparisons, so "10 " with a trailing space or "010"
                    // matches no branch and leaves the label unset.
                    if (strstrFpkjqkdm == "10")
                    {
                        Fapiao.StrFpkjqkdm = "正常填开";
                    }
                    else if (strstrFpkjqkdm == "20")
                    {
                        Fapiao.StrFpkjqkdm = "作废";
                    }
                    else if (strstrFpkjqkdm == "21")
                    {
                        Fapiao.StrFpkjqkdm = "填用作废";
                    }
                    else if (strstrFpkjqkdm == "22")
                    {
                        Fapiao.StrFpkjqkdm = "空白票作废";
                    }
                    else if (strstrFpkjqkdm == "30")
                    {
                        Fapiao.StrFpkjqkdm = "未按规定开具其他票";
                    }
                    else if (strstrFpkjqkdm == "90")
                    {
                        Fapiao.StrFpkjqkdm = "其他";
                    }
                    // These four identifying fields have no test of any kind, so each child must
                    // be present in every record.
                    Fapiao.StrFpzldm = lstReturnMessage[i].Element("fpzlDm").Value;
                    Fapiao.StrFpdm = lstReturnMessage[i].Element("fpDm").Value;
                    Fapiao.StrFpQshm = lstReturnMessage[i].Element("fpqshm").Value;
                    Fapiao.StrFpzzhm = lstReturnMessage[i].Element("fpzzhm").Value;
                    // The amount and tax are set only when their text is non-empty, so empty
                    // values keep the model's defaults.
                    if (lstReturnMessage[i].Element("kpje").Value != string.Empty)
                    {
                        // Reached only for non-empty text. Non-numeric text still throws, and the
                        // value is read with the current culture's separators.
                        Fapiao.Kpje = Convert.ToDouble(lstReturnMessage[i].Element("kpje").Value);
                    }
                    if (lstReturnMessage[i].Element("se").Value != string.Empty)
                    {
                        Fapiao.Kpse = Convert.ToDouble(lstReturnMessage[i].Element("se").Value);
                    }
                    // int.Parse has no empty check, unlike the fields above, so an empty or
                    // decimal count such as "5.0" throws.
                    Fapiao.Fs = int.Parse(lstReturnMessage[i].Element("fs").Value);
                    // fpyjjgDm is stored as the raw code. fpkjqkDm above is turned into a label
                    // instead.
                    Fapiao.StrFpyjjgdm = lstReturnMessage[i].Element("fpyjjgDm").Value;
                    // Both the start and end issue dates are optional as text: empty values leave
                    // KpQsRq and KpZzRq at their defaults. The elements themselves must still
                    // exist.
                    if (lstReturnMessage[i].Element("kpqsrq").Value != null && lstReturnMessage[i].Element("kpqsrq").Value != string.Empty)
                    {
                        Fapiao.KpQsRq = Convert.ToDateTime(lstReturnMessage[i].Element("kpqsrq").Value);
                    }
                    if (lstReturnMessage[i].Element("kpjzrq").Value != null && lstReturnMessage[i].Element("kpjzrq").Value != string.Empty)
                    {
                        Fapiao.KpZzRq = Convert.ToDateTime(lstReturnMessage[i].Element("kpjzrq").Value);
                    }
                    // The child read here is named zfbz1. A record that carries only zfbz throws
                    // NullReferenceException on this line.
                    Fapiao.Zfbz = lstReturnMessage[i].Element("zfbz1").Value;
                    // slh is copied even when empty, so a record with no receipt number is still
                    // returned here. DealWithFpYJResult skips such records.
                    Fapiao.Slh = (lstReturnMessage[i].Element("slh").Value != null) ? lstReturnMessage[i].Element("slh").Value.ToString() : string.Empty;
                    // Because records are appended in document order, a list index matches the
                    // record's position among the fpyjjcyqkMxVOListlb elements.
                    ComFapiao.Add(Fapiao);
                }

            }
            catch (Exception)
            {
                throw;
            }
            return ComFapiao;
        }
        /// <summary>
        /// Parses the verification result. Only records with a non-empty "slh" are returned.
        /// </summary>
        public static List<FP_YJInfo> DealWithFpYJResult(string strXml)
        {
            // An empty string returns this list at once. A null argument goes on to XElement.Parse
            // and throws there.
            List<FP_YJInfo> ComFapiao = new List<FP_YJInfo>();
            if (strXml == "")
            {
                return ComFapiao;
            }
            string returnMessage = strXml;
            var root = XElement.Parse(returnMessage);
            // DealWithSLHResponse selects the same fpYjjcyqkVO records. Given one reply, this
            // method returns models only for records with a non-empty slh, while that method
            // returns every slh text, empty ones included, so the two counts can differ.
            IEnumerable<XElement> returnInvoiceXMLs = from p in root.Descendants("fpYjjcyqkVO")
                                                      select p;

            try
            {
                if (returnInvoiceXMLs.ToList().Count == 0)
                {
                    return ComFapiao;
                }
                List<XElement> lstReturnMessage = returnInvoiceXMLs.ToList();

               
                // The loop visits every record, but the continue below lets only records with an
                // slh into the result.
                for (int i = 0; i < lstReturnMessage.Count; i++)
                {
                    FP_YJInfo Fapiao = new FP_YJInfo();                   
                    // Empty slh text is tolerated, but the slh child itself is required. A record
                    // without it throws NullReferenceException before the skip can happen.
                    if (lstReturnMessage[i].Element("slh").Value != "")
                    {
                        Fapiao.Slh = lstReturnMessage[i].Element("slh").Value;
                    }
                    else
                    {
                        // Records without an slh are skipped completely, so the list can be
                        // shorter than the number of fpYjjcyqkVO elements.
                        continue;
                    }
                    // The check date cyrq goes into the same Yjrqq property that
                    // DealWithFpYJQueryResponse fills from yjrq. An empty cyrq leaves it at its
                    // default.
                    if (lstReturnMessage[i].Element("cyrq").Value != "")
                    {
                        Fapiao.Yjrqq = Convert.ToDateTime(lstReturnMessage[i].Element("cyrq").Value);//验旧日期
                    }
                    // An empty note leaves StrNote at its default instead of setting it to an
                    // empty string.
                    if (lstReturnMessage[i].Element("note").Value != "")
                    {
                        Fapiao.StrNote = lstReturnMessage[i].Element("note").Value;
                    }
                    // A flag of "3" is shown as a failed verification. Any other flag leaves
                    // StrFpyjjgdm unset.
                    if (lstReturnMessage[i].Element("flag").Value == "3")
                    {
                        Fapiao.StrFpyjjgdm = "验旧失败";
                    }
                    // Reached only for records whose slh was non-empty, so every model in this
                    // list has Slh set.
                    ComFapiao.Add(Fapiao);
                }

            }
            catch (Exception)
            {
                throw;
            }
            return ComFapiao;
        }
        /// <summary>
        /// Collects the "slh" of every fpYjjcyqkVO record in document order. Empty values and
        /// duplicates are kept.
        /// </summary>
        public static List<string> DealWithSLHResponse(string strXml)
        {
            // Returns bare strings, so callers get the receipt numbers without any other record
            // fields.
            List<string> arrslh = new List<string>();
            if (strXml == "")
            {
                return arrslh;
            }
            string returnMessage = strXml;
            var root = XElement.Parse(returnMessage);
            // Nothing is removed from the text before parsing, so this unqualified tag matches
            // only records outside any default namespace. A namespaced reply gives an empty list.
            IEnumerable<XElement> returnInvoiceXMLs = from p in root.Descendants("fpYjjcyqkVO")
                                                      select p;

            try
            {
                if (returnInvoiceXMLs.ToList().Count == 0)
                {
                    return arrslh;
                }
                List<XElement> lstReturnMessage = returnInvoiceXMLs.ToList();

              
                for (int i = 0; i < lstReturnMessage.Count; i++)
                {                    
                        // A record without an slh child throws NullReferenceException here. The
                        // catch rethrows it, so no partial list is returned.
                        arrslh.Add(lstReturnMessage[i].Element("slh").Value);                  
                }

            }
            catch (Exception)
            {
                throw;
            }
            return arrslh;
        }
        /// <summary>
        /// Reads the taxpayer registration and saves it locally. Only the first nsrxxGridlb record
        /// is used, and if there is none an empty FP_NSRXX is returned and nothing is saved.
        /// </summary>
        public static FP_NSRXX DealWithNsrDjxxResponse(string strXml)
        {
            string returnMessage = strXml;
            // Unlike the list parsers there is no empty-string test before this. An empty reply
            // fails in XElement.Parse, and a null one fails on Replace.
            returnMessage = returnMessage.Replace("xmlns=\"http://www.chinatax.gov.cn/dataspec/\"", "");

            var root = XElement.Parse(returnMessage);
            // Any number of nsrxxGridlb elements may match, but everything below reads index 0
            // only. Later records are ignored and are not saved.
            IEnumerable<XElement> fpdkJcxxVO = from p in root.Descendants("nsrxxGridlb")
                                               select p;
            List<XElement> lstfpdkJcxxVO = fpdkJcxxVO.ToList();
            // Created before the count test, so the no-record case still returns an object with
            // every property at its default.
            FP_NSRXX gmfnsr = new FP_NSRXX();
            // Each field is copied only when its element exists, so absent elements leave the
            // model's defaults. Numeric fields still throw if the element is present but its text
            // is empty or non-numeric.
            if (lstfpdkJcxxVO.Count != 0)
            {
                // Every optional field follows the same pattern: test for the element, then read
                // it again. A present but empty element copies an empty string into a text field.
                if (lstfpdkJcxxVO[0].Element("nsrsbh") != null)
                {
                    gmfnsr.NSRSBH = lstfpdkJcxxVO[0].Element("nsrsbh").Value;
                }
                if (lstfpdkJcxxVO[0].Element("bsrxm") != null)
                {
                    gmfnsr.BSRXM = lstfpdkJcxxVO[0].Element("bsrxm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("cwfzrsfzjzlDm") != null)
                {
                    gmfnsr.CWFZRSFZJLXDM = lstfpdkJcxxVO[0].Element("cwfzrsfzjzlDm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("cwfzrsfzjhm") != null)
                {
                    gmfnsr.CWFZRSFZHM = lstfpdkJcxxVO[0].Element("cwfzrsfzjhm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("bsryddh") != null)
                {
                    gmfnsr.BSRYDDH = lstfpdkJcxxVO[0].Element("bsryddh").Value;
                }
                if (lstfpdkJcxxVO[0].Element("cwfzrxm") != null)
                {
                    gmfnsr.CWFZRXM = lstfpdkJcxxVO[0].Element("cwfzrxm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("cwfzryddh") != null)
                {
                    gmfnsr.CWFZRYDDH = lstfpdkJcxxVO[0].Element("cwfzryddh").Value;
                }
                if (lstfpdkJcxxVO[0].Element("djrq") != null)
                {
                    gmfnsr.DJRQ = lstfpdkJcxxVO[0].Element("djrq").Value;
                }
                if (lstfpdkJcxxVO[0].Element("cyrs") != null)
                {
                    // Convert.ToInt32 on a string needs a whole number. "12" works, while "12.0"
                    // or empty text throws FormatException. Because saving comes after all fields,
                    // such an error means nothing is stored.
                    gmfnsr.CYRS = Convert.ToInt32(lstfpdkJcxxVO[0].Element("cyrs").Value);
                }
                if (lstfpdkJcxxVO[0].Element("djjgDm") != null)
                {
                    gmfnsr.DJJGDM = lstfpdkJcxxVO[0].Element("djjgDm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("djxh") != null)
                {
                    gmfnsr.DJXH = lstfpdkJcxxVO[0].Element("djxh").Value;
                }
                if (lstfpdkJcxxVO[0].Element("djzclxDm") != null)
                {
                    gmfnsr.DJZCLXDM = lstfpdkJcxxVO[0].Element("djzclxDm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("dwlsgxDm") != null)
                {
                    gmfnsr.DWLSGXDM = lstfpdkJcxxVO[0].Element("dwlsgxDm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("fddbrsfzjhm") != null)
                {
                    gmfnsr.FDDBRSFZH = lstfpdkJcxxVO[0].Element("fddbrsfzjhm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("fddbrxm") != null)
                {
                    gmfnsr.FDDBRXM = lstfpdkJcxxVO[0].Element("fddbrxm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("fddbrsfzjlxDm") != null)
                {
                    gmfnsr.FDDBRZJLXDM = lstfpdkJcxxVO[0].Element("fddbrsfzjlxDm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("fjmqybz") != null)
                {
                    gmfnsr.FJMQYBZ = lstfpdkJcxxVO[0].Element("fjmqybz").Value;
                }
                if (lstfpdkJcxxVO[0].Element("gdghlxDm") != null)
                {
                    gmfnsr.GDGHLXDM = lstfpdkJcxxVO[0].Element("gdghlxDm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("gdgrs") != null)
                {
                    gmfnsr.GDGRS = Convert.ToInt32(lstfpdkJcxxVO[0].Element("gdgrs").Value);
                }
                if (lstfpdkJcxxVO[0].Element("gdslxDm") != null)
                {
                    gmfnsr.GDSLXDM = lstfpdkJcxxVO[0].Element("gdslxDm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("hyDm") != null)
                {
                    gmfnsr.HYDM = lstfpdkJcxxVO[0].Element("hyDm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("ggrs") != null)
                {
                    gmfnsr.GGRS = Convert.ToInt32(lstfpdkJcxxVO[0].Element("ggrs").Value);
                }
                if (lstfpdkJcxxVO[0].Element("gjhdqszDm") != null)
                {
                    gmfnsr.GJHDQSZDM = lstfpdkJcxxVO[0].Element("gjhdqszDm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("gytzbl") != null)
                {
                    // Ratios and amounts use Convert.ToDecimal with the current culture. Empty
                    // text throws here just as it does for the integer fields.
                    gmfnsr.GYTZBL = Convert.ToDecimal(lstfpdkJcxxVO[0].Element("gytzbl").Value);
                }
                if (lstfpdkJcxxVO[0].Element("hhrs") != null)
                {
                    gmfnsr.HHRS = Convert.ToInt32(lstfpdkJcxxVO[0].Element("hhrs").Value);
                }
                if (lstfpdkJcxxVO[0].Element("jdxzDm") != null)
                {
                    gmfnsr.JDXZDM = lstfpdkJcxxVO[0].Element("jdxzDm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("jyfw") != null)
                {
                    gmfnsr.JYFW = lstfpdkJcxxVO[0].Element("jyfw").Value;
                }
                if (lstfpdkJcxxVO[0].Element("kjzdzzDm") != null)
                {
                    gmfnsr.KJZDZZDM = lstfpdkJcxxVO[0].Element("kjzdzzDm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("kqccsztdjbz") != null)
                {
                    gmfnsr.KQCCSZTDJBZ = lstfpdkJcxxVO[0].Element("kqccsztdjbz").Value;
                }
                if (lstfpdkJcxxVO[0].Element("kyslrq") != null)
                {
                    gmfnsr.KYSLRQ = lstfpdkJcxxVO[0].Element("kyslrq").Value;
                }
                if (lstfpdkJcxxVO[0].Element("kzztdjlxDm") != null)
                {
                    gmfnsr.KZZTDJLXDM = lstfpdkJcxxVO[0].Element("kzztdjlxDm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("lrrDm") != null)
                {
                    gmfnsr.LRRDM = lstfpdkJcxxVO[0].Element("lrrDm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("lrrq") != null)
                {
                    gmfnsr.LRRQ = lstfpdkJcxxVO[0].Element("lrrq").Value;
                }
                if (lstfpdkJcxxVO[0].Element("nsrmc") != null)
                {
                    gmfnsr.NSRMC = lstfpdkJcxxVO[0].Element("nsrmc").Value;
                }
                if (lstfpdkJcxxVO[0].Element("nsrztDm") != null)
                {
                    gmfnsr.NSRZTDM = lstfpdkJcxxVO[0].Element("nsrztDm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("scjydlxdh") != null)
                {
                    gmfnsr.SCJYDLXDH = lstfpdkJcxxVO[0].Element("scjydlxdh").Value;
                }
                if (lstfpdkJcxxVO[0].Element("scjydyzbm") != null)
                {
                    gmfnsr.SCJYDYZBM = lstfpdkJcxxVO[0].Element("scjydyzbm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("scjydz") != null)
                {
                    gmfnsr.SCJYDZ = lstfpdkJcxxVO[0].Element("scjydz").Value;
                }
                // "zcdzxzqhszDm" is also copied into ZCDZXZQHSZDM further down, so both properties
                // get the same value.
                if (lstfpdkJcxxVO[0].Element("zcdzxzqhszDm") != null)
                {
                    gmfnsr.SCJYQHSZDM = lstfpdkJcxxVO[0].Element("zcdzxzqhszDm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("sjgsdq") != null)
                {
                    gmfnsr.SJGSDQ = lstfpdkJcxxVO[0].Element("sjgsdq").Value;
                }
                if (lstfpdkJcxxVO[0].Element("ssdabh") != null)
                {
                    gmfnsr.SSDABH = lstfpdkJcxxVO[0].Element("ssdabh").Value;
                }
                if (lstfpdkJcxxVO[0].Element("ssglyDm") != null)
                {
                    gmfnsr.SSGLYDM = lstfpdkJcxxVO[0].Element("ssglyDm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("swdjblbz") != null)
                {
                    gmfnsr.SWDJBLBZ = lstfpdkJcxxVO[0].Element("swdjblbz").Value;
                }
                if (lstfpdkJcxxVO[0].Element("tzze") != null)
                {
                    gmfnsr.TZZE = Convert.ToDecimal(lstfpdkJcxxVO[0].Element("tzze").Value);
                }
                if (lstfpdkJcxxVO[0].Element("tzzebzeje") != null)
                {
                    gmfnsr.TZZEBZEJE = Convert.ToDecimal(lstfpdkJcxxVO[0].Element("tzzebzeje").Value);
                }
                if (lstfpdkJcxxVO[0].Element("tzzebzsje") != null)
                {
                    gmfnsr.TZZEBZSJE = Convert.ToDecimal(lstfpdkJcxxVO[0].Element("tzzebzsje").Value);
                }
                if (lstfpdkJcxxVO[0].Element("tzzebzyje") != null)
                {
                    gmfnsr.TZZEBZYJE = Convert.ToDecimal(lstfpdkJcxxVO[0].Element("tzzebzyje").Value);
                }
                if (lstfpdkJcxxVO[0].Element("wjcyrs") != null)
                {
                    // The tag wjcyrs is stored in the property WJCYRY, so the tag and the property
                    // name differ.
                    gmfnsr.WJCYRY = Convert.ToInt32(lstfpdkJcxxVO[0].Element("wjcyrs").Value);
                }
                if (lstfpdkJcxxVO[0].Element("wztzbl") != null)
                {
                    gmfnsr.WZTZBL = Convert.ToDecimal(lstfpdkJcxxVO[0].Element("wztzbl").Value);
                }
                if (lstfpdkJcxxVO[0].Element("ygznsrlxDm") != null)
                {
                    gmfnsr.YGZNSRLXDM = lstfpdkJcxxVO[0].Element("ygznsrlxDm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("zcdlxdh") != null)
                {
                    gmfnsr.ZCDLXDH = lstfpdkJcxxVO[0].Element("zcdlxdh").Value;
                }
                if (lstfpdkJcxxVO[0].Element("zcdyzbm") != null)
                {
                    gmfnsr.ZCDYZBM = lstfpdkJcxxVO[0].Element("zcdyzbm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("zcdz") != null)
                {
                    gmfnsr.ZCDZ = lstfpdkJcxxVO[0].Element("zcdz").Value;
                }
                if (lstfpdkJcxxVO[0].Element("zcdzxzqhszDm") != null)
                {
                    gmfnsr.ZCDZXZQHSZDM = lstfpdkJcxxVO[0].Element("zcdzxzqhszDm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("zczb") != null)
                {
                    gmfnsr.ZCZB = Convert.ToDecimal(lstfpdkJcxxVO[0].Element("zczb").Value);
                }
                if (lstfpdkJcxxVO[0].Element("zczbbzeje") != null)
                {
                    gmfnsr.ZCZBBZEJE = Convert.ToDecimal(lstfpdkJcxxVO[0].Element("zczbbzeje").Value);
                }
                if (lstfpdkJcxxVO[0].Element("zczbbzyje") != null)
                {
                    // The tag zczbbzyje is stored in the property ZCZBBZJE, so the tag and the
                    // property name differ.
                    gmfnsr.ZCZBBZJE = Convert.ToDecimal(lstfpdkJcxxVO[0].Element("zczbbzyje").Value);
                }
                if (lstfpdkJcxxVO[0].Element("zczbbzsje") != null)
                {
                    gmfnsr.ZCZBBZSJE = Convert.ToDecimal(lstfpdkJcxxVO[0].Element("zczbbzsje").Value);
                }
                if (lstfpdkJcxxVO[0].Element("zfjglxDm") != null)
                {
                    gmfnsr.ZFJGLXDM = lstfpdkJcxxVO[0].Element("zfjglxDm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("zgswjDm") != null)
                {
                    gmfnsr.ZGSWJDM = lstfpdkJcxxVO[0].Element("zgswjDm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("zgswjmc") != null)
                {
                    gmfnsr.ZGSWJMC = lstfpdkJcxxVO[0].Element("zgswjmc").Value;
                }
                if (lstfpdkJcxxVO[0].Element("zgswskfjDm") != null)
                {
                    gmfnsr.ZGSWSFJDM = lstfpdkJcxxVO[0].Element("zgswskfjDm").Value;
                }
                if (lstfpdkJcxxVO[0].Element("zgswskfjmc") != null)
                {
                    gmfnsr.ZGSWSFJMC = lstfpdkJcxxVO[0].Element("zgswskfjmc").Value;
                }
                if (lstfpdkJcxxVO[0].Element("zrrtzbl") != null)
                {
                    gmfnsr.ZRRTZBL = Convert.ToDecimal(lstfpdkJcxxVO[0].Element("zrrtzbl").Value);
                }
                if (lstfpdkJcxxVO[0].Element("zzjgDm") != null)
                {
                    gmfnsr.ZZJGDM = lstfpdkJcxxVO[0].Element("zzjgDm").Value;
                }

                // Upsert keyed on the taxpayer ID: Update if a row with this nsrsbh exists,
                // otherwise Add. This lookup has no null guard, so a record without "nsrsbh"
                // throws here.
                Pelbevio.eTax.Fpyy.BLL.FP_NSRXX gmfnsrBLL = new Pelbevio.eTax.Fpyy.BLL.FP_NSRXX();
                // Exists is called with the raw nsrsbh text from the reply, the same value copied
                // into NSRSBH at the top, so the stored row is keyed on that ID.
                if (gmfnsrBLL.Exists(lstfpdkJcxxVO[0].Element("nsrsbh").Value))
                {
                    // Update receives the whole model. Fields that were absent from this reply are
                    // passed in at their defaults.
                    gmfnsrBLL.Update(gmfnsr);
                }
                else
                {
                    // Add is used only when Exists reports no row for this ID.
                    gmfnsrBLL.Add(gmfnsr);
                }
            }

            // Returns the same instance that was saved, or an untouched default instance when no
            // nsrxxGridlb record was found.
            return gmfnsr;
        }
        /// <summary>
        /// Parses the tax-type records and stores them under strNsr. The taxpayer ID comes from the
        /// argument, not from the reply.
        /// </summary>
        public static List<FP_SFRDXX> DealWithSFRDResponse(string strXml, string strNsr)
        {
            // There is no empty-input short-cut. An empty string fails in XElement.Parse and a
            // null argument fails on Replace, both before anything is saved.
            string returnMessage = strXml;
            returnMessage = returnMessage.Replace("xmlns=\"http://www.chinatax.gov.cn/dataspec/\"", "");
            var root = XElement.Parse(returnMessage);
            // Every sfzrdxxGridlb element becomes one FP_SFRDXX, in document order.
            IEnumerable<XElement> sfrdJcxxVO = from p in root.Descendants("sfzrdxxGridlb")
                                               select p;
            List<XElement> lstsfrdJcxxVO = sfrdJcxxVO.ToList();
            List<FP_SFRDXX> sfrdxxs = new List<FP_SFRDXX>();
            foreach (XElement element in lstsfrdJcxxVO)
            {
                FP_SFRDXX sfrd = new FP_SFRDXX();
                // Text fields are read without null checks, so each of these children must exist
                // in every record. Otherwise the loop throws and DeleteAddTrans is never reached.
                sfrd.DJXH = element.Element("djxh").Value;
                sfrd.HYDM = element.Element("hyDm").Value;
                sfrd.JKQXDM = element.Element("jkqxDm").Value;
                sfrd.LRRDM = element.Element("lrrDm").Value;
                sfrd.LRRQ = element.Element("lrrq").Value;
                sfrd.NSQXDM = element.Element("nsqxDm").Value;
                // Every record gets the same NSRSBH from the argument, whatever taxpayer fields
                // the reply itself carries.
                sfrd.NSRSBH = strNsr;
                sfrd.RDPZUUID = element.Element("rdpzuuid").Value;
                sfrd.RDYXQQ = element.Element("rdyxqq").Value;
                sfrd.RDYXQZ = element.Element("rdyxqz").Value;
                sfrd.RDZSUUID = element.Element("rdzsuuid").Value;
                sfrd.SBQXDM = element.Element("sbqxDm").Value;
                sfrd.SJGSDQ = element.Element("sjgsdq").Value;
                sfrd.SKGKDM = element.Element("skgkDm").Value;
                // The tax amount and rate use Convert.ToDecimal, so an empty value in either
                // throws and nothing is saved.
                sfrd.SLHDWSE = Convert.ToDecimal(element.Element("slhdwse").Value);
                sfrd.XGRQ = element.Element("xgrq").Value;
                sfrd.YSFPBLDM = element.Element("ysfpblDm").Value;
                sfrd.YSKMDM = element.Element("yskmDm").Value;
                sfrd.YXBZ = element.Element("yxbz").Value;
                sfrd.ZFSBZ = element.Element("zfsbz").Value;
                sfrd.ZGSWSKFJDM = element.Element("zgswskfjDm").Value;
                sfrd.ZSDLFSDM = element.Element("zsdlfsDm").Value;
                // ZSL is parsed like SLHDWSE, so how a rate such as "0.03" is read depends on the
                // current culture's decimal separator.
                sfrd.ZSL = Convert.ToDecimal(element.Element("zsl").Value);
                sfrd.ZSXMDM = element.Element("zsxmDm").Value;
                sfrd.ZSPMDM = element.Element("zspmDm").Value;
                sfrdxxs.Add(sfrd);
            }

            // Hands the complete list for strNsr to DeleteAddTrans in one call. An empty reply
            // passes an empty list.
            new Pelbevio.eTax.Fpyy.BLL.FP_SFRDXX().DeleteAddTrans(sfrdxxs, strNsr);
            // The returned list is the same instance that was passed to DeleteAddTrans.
            return sfrdxxs;
        }
        /// <summary>
        /// flag 1 treats every check whose jkjgDm is not "1" as failed, shows all their messages
        /// together and returns false if there was any, otherwise true. flag 2 returns true only if
        /// the check AS_FP_JK_DJXH_SFZZSYBNSRANDDS_DK has result "2". Any other flag returns false.
        /// </summary>
        public static bool DealWithDKZGResponse(string strXml, int flag)
        {
            // Starts false, so any flag other than 1 or 2, and flag 2 with no matching check,
            // return false.
            bool _flag = false;
            string returnMessage = strXml;
            returnMessage = returnMessage.Replace("xmlns=\"http://www.chinatax.gov.cn/dataspec/\"", "");
            var root = XElement.Parse(returnMessage);
            // Each jkjgGridlb element is one check result. The namespace removal above is what
            // lets this unqualified name match.
            IEnumerable<XElement> fpdkJcxxVO = from p in root.Descendants("jkjgGridlb")
                                               select p;
            List<XElement> lstfpdkJcxxVO = fpdkJcxxVO.ToList();
            // All results are collected first, so whichever branch runs below can scan the
            // complete set.
            List<FP_RequirementXX> fpjgxxs = new List<FP_RequirementXX>();
            FP_RequirementXX fpjgxx;
            foreach (XElement element in lstfpdkJcxxVO)
            {
                fpjgxx = new FP_RequirementXX();
                // Every result must carry all seven children. One missing child throws before any
                // flag is evaluated, so no message is shown in that case.
                fpjgxx.jkxmDm = element.Element("jkxmDm").Value;
                fpjgxx.jkxmmc = element.Element("jkxmmc").Value;
                fpjgxx.jklxDm = element.Element("jklxDm").Value;
                fpjgxx.jklxmc = element.Element("jklxmc").Value;
                fpjgxx.jkjgDm = element.Element("jkjgDm").Value;
                fpjgxx.jkjgmc = element.Element("jkjgmc").Value;
                fpjgxx.gyxx = element.Element("gyxx").Value;
                fpjgxxs.Add(fpjgxx);
            }
            StringBuilder sb;
            if (flag == 1)
            {
                // Only failed checks add text to this builder.
                sb = new StringBuilder();
                foreach (FP_RequirementXX jgxx in fpjgxxs)
                {
                    fpjgxx = jgxx;
                    // Any code other than exactly "1" counts as a failure. For three results coded
                    // "1", "2" and "0", the gyxx texts of the second and third are appended and
                    // the method returns false.
                    if (fpjgxx.jkjgDm != "1")
                    {
                        // The messages are joined with no separator, so each gyxx must carry its
                        // own punctuation or line break.
                        sb.Append(fpjgxx.gyxx);
                    }
                }
                // The outcome depends on the joined text, not on the number of failures. If every
                // failing result has an empty gyxx, nothing is passed to MessageEx and true is
                // returned.
                if (sb.ToString().Length != 0)
                {
                    // The joined text goes to MessageEx.ShowInfoMsg before the method returns, so
                    // with flag 1 this parse can involve the UI.
                    MessageEx.ShowInfoMsg(sb.ToString());
                    _flag = false;
                }
                else
                {
                    _flag = true;
                }
            }
            else if (flag == 2)
            {
                // The loop has no break. Once a matching result sets _flag to true, later results
                // cannot set it back to false.
                foreach (FP_RequirementXX jgxx in fpjgxxs)
                {
                    fpjgxx = jgxx;
                    // The item code must match exactly, including case. Results for all other
                    // items are ignored in this branch.
                    if (fpjgxx.jkxmDm == "AS_FP_JK_DJXH_SFZZSYBNSRANDDS_DK")//小规模
                    {
                        // A result for that item with any code other than "2" leaves _flag
                        // unchanged. With two results for the item, coded "1" and then "2", the
                        // method returns true.
                        if (fpjgxx.jkjgDm == "2")
                        {
                            _flag = true;
                        }
                    }
                }
            }
            return _flag;
        }
        /// <summary>
        /// Parses the tax agreement records, which arrive wrapped in CDATA, into FP_Agreement
        /// objects in document order. Every listed child must be present in each record or the
        /// method throws.
        /// </summary>
        public static List<FP_Agreement> DealWithThreeResponse(string strXml)
        {

            // Removing the CDATA markers turns the embedded XML into real elements so Descendants
            // can reach sfxyxxGridlb. Any literal "]]>" or "<![CDATA[" in the text is removed as
            // well.
            string returnMessage = strXml.Replace("<![CDATA[", "").Replace("]]>", "").Replace("xmlns=\"http://www.chinatax.gov.cn/dataspec/\"", "");
            // Parsing happens after all three replacements, so content that was inside CDATA is
            // now part of the tree and is searched by Descendants.
            var root = XElement.Parse(returnMessage);
            IEnumerable<XElement> fpdkJcxxVO = from p in root.Descendants("sfxyxxGridlb")
                                               select p;
            List<XElement> lstfpdkJcxxVO = fpdkJcxxVO.ToList();
            List<FP_Agreement> agreements = new List<FP_Agreement>();
            // No agreement records gives an empty, non-null list.
            if (lstfpdkJcxxVO.Count == 0)
            {
                return agreements;
            }
            if (lstfpdkJcxxVO.Count >= 1)
            {
                foreach (XElement element in lstfpdkJcxxVO)
                {
                    FP_Agreement agreement = new FP_Agreement();
                    // Values are copied as text with no conversion, so no format error can occur.
                    // Only a missing child throws NullReferenceException.
                    agreement.Djxh = element.Element("djxh").Value;
                    agreement.Jkzh = element.Element("jkzh").Value;
                    agreement.Jkzhmc = element.Element("jkzhmc").Value;
                    agreement.Khyhhh = element.Element("khyhhh").Value;
                    agreement.Lrrdm = element.Element("lrrDm").Value;
                    // nsrsbh is read from each record, so agreements with different taxpayer IDs
                    // can appear in one list.
                    agreement.Nsrsbh = element.Element("nsrsbh").Value;
                    agreement.Pkbz = element.Element("pkbz").Value;
                    agreement.Sfxydjuuid = element.Element("sfxydjuuid").Value;
                    agreement.Sfxyh = element.Element("sfxyh").Value;
                    agreement.SfxyyztgRq = element.Element("sfxyyztgRq").Value;
                    agreement.Sfxyyzxx = element.Element("sfxyyzxx").Value;
                    agreement.SfxyztDm = element.Element("sfxyztDm").Value;
                    agreement.Sjgsdq = element.Element("sjgsdq").Value;
                    agreement.SkssswjgDm = element.Element("skssswjgDm").Value;
                    agreement.XgrDm = element.Element("xgrDm").Value;
                    agreement.Xgrq = element.Element("xgrq").Value;
                    agreement.XzqhszDm = element.Element("xzqhszDm").Value;
                    agreement.YhhbDm = element.Element("yhhbDm").Value;
                    agreement.YhyywdDm = element.Element("yhyywdDm").Value;
                    agreements.Add(agreement);
                }
            }
            return agreements;
        }
        public static void DealWithDKKKResponse(string strXml)
        {
        }
        /// <summary>
        /// Returns the text of taxML/dksquuid. The CDATA markers and namespace are removed first so
        /// the path lookup can match.
        /// </summary>
        public static string DealWithDKCommitResponse(string strXml)
        {
            string returnMessage = strXml.Replace("<![CDATA[", "").Replace("]]>", "").Replace("xmlns=\"http://www.chinatax.gov.cn/dataspec/\"", "");
            XmlDocument Xml = new XmlDocument();
            // LoadXml throws XmlException on an empty or malformed string, so this method has no
            // empty-input result.
            Xml.LoadXml(returnMessage);
#pragma warning disable 612, 618
            XmlNode node = XmlOpr.GetNodeByPath(Xml, "taxML/dksquuid");
#pragma warning restore 612, 618
            // If the path finds no node, InnerText is read on null and throws.
            return node.InnerText;
        }
        #region 发票领购接口

        /// <summary>
        /// 发票领购查询
        /// </summary>
        public static List<FP_FPLG_MainInfo> RetFPLG_CX(string strXml)
        {
            // These parsers match the record elements by LocalName, so the namespace does not
            // matter for them. Their children, though, are looked up by unqualified name.
            List<FP_FPLG_MainInfo> lstMainInfo = new List<FP_FPLG_MainInfo>();

            // XDocument.Parse accepts the reply with or without a declaration. An empty or null
            // string throws instead of giving an empty list.
            XDocument document = XDocument.Parse(strXml);
            // The Where filter is lazy, so the tree is scanned while the foreach runs, and every
            // matching element at any depth becomes one entry.
            var fplgs = document.Descendants().Where(element => element.Name.LocalName == "fplgxxGridlb");

            foreach (var fplg in fplgs)
            {

                // Each property falls back to an empty string when its child is missing. Only
                // thyy, sprq and yzdh also turn the text "null" into empty; for the other fields a
                // reply value of "null" is kept, so State can hold the four-character text "null".
                lstMainInfo.Add(new FP_FPLG_MainInfo()
                {
                    Phone = fplg.Element("sjdh") != null ? fplg.Element("sjdh").Value : "",
                    LpdtCode = fplg.Element("lpdt") != null ? fplg.Element("lpdt").Value : "",
                    Zjhm = fplg.Element("zjhm") != null ? fplg.Element("zjhm").Value : "",
                    Zjmc = fplg.Element("zjlx") != null ? fplg.Element("zjlx").Value : "",
                    Operator = fplg.Element("gpry") != null ? fplg.Element("gpry").Value : "",
                    NSRSBH = fplg.Element("nsrsbh") != null ? fplg.Element("nsrsbh").Value : "",
                    ApplyID = fplg.Element("sqdh") != null ? fplg.Element("sqdh").Value : "",
                    State = fplg.Element("zt") != null ? fplg.Element("zt").Value : "",
                    ApplyDate = fplg.Element("sqrq") != null ? fplg.Element("sqrq").Value : "",
                    GetWay = fplg.Element("lqfs") != null ? fplg.Element("lqfs").Value : "",
                    Caption = fplg.Element("thyy") != null ? ((fplg.Element("thyy").Value == "null") ? string.Empty : fplg.Element("thyy").Value) : "",
                    SailDate = fplg.Element("sprq") != null ? ((fplg.Element("sprq").Value == "null") ? string.Empty : fplg.Element("sprq").Value) : "",
                    Yzdh = fplg.Element("yzdh") != null ? ((fplg.Element("yzdh").Value == "null") ? string.Empty : fplg.Element("yzdh").Value) : "",
                });

            }


            // An empty list means no fplgxxGridlb element was found anywhere in the document.
            return lstMainInfo;
        }
        /// <summary>
        /// 发票领购明细查询
        /// </summary>
        public static List<FP_FPLG_Detail> RetFPLG_MZCX(string strXml)
        {
            List<FP_FPLG_Detail> lstMainInfo = new List<FP_FPLG_Detail>();

            // Like RetFPLG_CX, an empty or malformed reply throws here instead of returning an
            // empty list.
            XDocument document = XDocument.Parse(strXml);
            var fplgs = document.Descendants().Where(element => element.Name.LocalName == "fplgmxxxGridlb");

            foreach (var fplg in fplgs)
            {
                // Text fields turn both a missing child and the text "null" into empty. AmountThis
                // turns missing, empty or "null" into 0 and otherwise needs a whole number, so "5"
                // gives 5 while "5.0" throws. HighAmountThis goes through double and the cast
                // truncates, so "12.7" gives 12 and "-0.5" gives 0. Empty bczggpsl text throws,
                // because only "null" and a missing child become zero.
                lstMainInfo.Add(new FP_FPLG_Detail()
                {
                    ApplyID = fplg.Element("sqdh") != null ? ((fplg.Element("sqdh").Value == "null") ? string.Empty : fplg.Element("sqdh").Value) : "",
                    InvoiceTypeCode = fplg.Element("fpzl_dm") != null ? ((fplg.Element("fpzl_dm").Value == "null") ? string.Empty : fplg.Element("fpzl_dm").Value) : "",
                    InvoiceTypeName = fplg.Element("fpzl_mc") != null ? ((fplg.Element("fpzl_mc").Value == "null") ? string.Empty : fplg.Element("fpzl_mc").Value) : "",
                    InvoicCode = fplg.Element("fp_dm") != null ? ((fplg.Element("fp_dm").Value == "null") ? string.Empty : fplg.Element("fp_dm").Value) : "",
                    InvoiceNumQ = fplg.Element("fpqh") != null ? ((fplg.Element("fpqh").Value == "null") ? string.Empty : fplg.Element("fpqh").Value) : "",
                    InvoiceNumZ = fplg.Element("fpzh") != null ? ((fplg.Element("fpzh").Value == "null") ? string.Empty : fplg.Element("fpzh").Value) : "",
                    AmountThis = Convert.ToInt32(fplg.Element("sqsl") != null ? ((fplg.Element("sqsl").Value == string.Empty || fplg.Element("sqsl").Value == "null") ? "0" : fplg.Element("sqsl").Value) : "0"),
                    IsYJ = fplg.Element("yjbz") != null ? ((fplg.Element("yjbz").Value == "null") ? string.Empty : fplg.Element("yjbz").Value) : "",
                    Myzggpsl = fplg.Element("zggpsl") != null ? ((fplg.Element("zggpsl").Value == "null") ? string.Empty : fplg.Element("zggpsl").Value) : "",
                    Mczggpsl = fplg.Element("zglgsl") != null ? ((fplg.Element("zglgsl").Value == "null") ? string.Empty : fplg.Element("zglgsl").Value) : "",
                    Zgcpsl = fplg.Element("zgcpsl") != null ? ((fplg.Element("zgcpsl").Value == "null") ? string.Empty : fplg.Element("zgcpsl").Value) : "",
                    IsWriteIC = fplg.Element("sfic") != null ? ((fplg.Element("sfic").Value == "null") ? string.Empty : fplg.Element("sfic").Value) : "",
                    HighAmountThis = (int?)Convert.ToDouble(fplg.Element("bczggpsl") != null ? (fplg.Element("bczggpsl").Value == "null" ? "0" : fplg.Element("bczggpsl").Value) : "0"),
                });
            }
            // One entry per fplgmxxxGridlb element, in document order.
            return lstMainInfo;
        }
        /// <summary>
        /// 发票领购发售信息查询
        /// </summary>
        public static List<FP_FPLG_Detail> RetFPLG_FSXXCX(string strXml)
        {
            List<FP_FPLG_Detail> lstMainInfo = new List<FP_FPLG_Detail>();
            XDocument document = XDocument.Parse(strXml);
            // Records are found by local name, but their children are looked up in the dataspec
            // namespace below. A reply whose children carry no namespace therefore fills every
            // field with its empty or zero default instead of throwing.
            var fplgs = document.Descendants().Where(element => element.Name.LocalName == "fplgqcmxGridlb");
            // In this reply the child elements are namespace-qualified, so every Element lookup
            // adds ns.
            XNamespace ns = @"http://www.chinatax.gov.cn/dataspec/";
            foreach (var fplg in fplgs)
            {
                // AmountThis accepts decimal text here: fpsl is read as a double, then
                // Convert.ToInt32 rounds to the nearest whole number with ties going to even, so
                // "2.5" gives 2, "3.5" gives 4 and "3.4" gives 3. Empty fpsl text throws
                // FormatException.
                lstMainInfo.Add(new FP_FPLG_Detail()
                {
                    InvoiceTypeCode = fplg.Element(ns + "fpzlDm") != null ? (fplg.Element(ns + "fpzlDm").Value == "null" ? string.Empty : fplg.Element(ns + "fpzlDm").Value) : "",
                    InvoiceNumQ = fplg.Element(ns + "fpqshm") != null ? ((fplg.Element(ns + "fpqshm").Value == "null") ? string.Empty : fplg.Element(ns + "fpqshm").Value) : "",
                    InvoiceNumZ = fplg.Element(ns + "fpzzhm") != null ? ((fplg.Element(ns + "fpzzhm").Value == "null") ? string.Empty : fplg.Element(ns + "fpzzhm").Value) : "",
                    AmountThis = Convert.ToInt32(Convert.ToDouble(fplg.Element(ns + "fpsl") != null ? (fplg.Element(ns + "fpsl").Value == "null" ? "0" : fplg.Element(ns + "fpsl").Value) : "0")),
                    InvoicCode = fplg.Element(ns + "fpDm") != null ? ((fplg.Element(ns + "fpDm").Value == "null") ? string.Empty : fplg.Element(ns + "fpDm").Value) : "",
                });
            }
            // One entry per fplgqcmxGridlb element, in document order.
            return lstMainInfo;
        }
        #endregion
        #region 最高开票限额接口

        /// <summary>
        /// 发票最高开票信息查询
        /// </summary>
        /// <param name="strXml"></param>
        /// <returns></returns>
        public static List<FPXE_CX> RetFPXE_CX(string strXml)
        {
            List<FPXE_CX> lstMainInfo = new List<FPXE_CX>();

            // An empty or malformed reply throws in XDocument.Parse.
            XDocument document = XDocument.Parse(strXml);
            // Records are matched by local name, but unlike RetFPLG_FSXXCX their children are read
            // without a namespace.
            var fplgs = document.Descendants().Where(element => element.Name.LocalName == "fpxexxGridlb");
            XNamespace ns = @"http://www.chinatax.gov.cn/dataspec/";
            foreach (var fplg in fplgs)
            {
                // Dh falls back to a fixed placeholder label, not an empty string, when its child
                // is missing or "null". Every other field falls back to an empty string.
                lstMainInfo.Add(new FPXE_CX()
                {
                    Dh = fplg.Element("dh") != null ? ((fplg.Element("dh").Value == "null") ? "无" : fplg.Element("dh").Value) : "无",
                    Scjydyzbm = fplg.Element("scjydyzbm") != null ? ((fplg.Element("scjydyzbm").Value == "null") ? string.Empty : fplg.Element("scjydyzbm").Value) : "",
                    Sjgsdq = fplg.Element("sjgsdq") != null ? ((fplg.Element("sjgsdq").Value == "null") ? string.Empty : fplg.Element("sjgsdq").Value) : "",
                    Sqrlxdm = fplg.Element("sqrlxdm") != null ? ((fplg.Element("sqrlxdm").Value == "null") ? string.Empty : fplg.Element("sqrlxdm").Value) : "",
                    Sqrq = fplg.Element("sqrq") != null ? ((fplg.Element("sqrq").Value == "null") ? string.Empty : fplg.Element("sqrq").Value) : "",
                    Fddbrxm = fplg.Element("fddbrxm") != null ? ((fplg.Element("fddbrxm").Value == "null") ? string.Empty : fplg.Element("fddbrxm").Value) : "",
                    Fdqq = fplg.Element("fdqq") != null ? ((fplg.Element("fdqq").Value == "null") ? string.Empty : fplg.Element("fdqq").Value) : "",
                    Fdqz = fplg.Element("fdqz") != null ? ((fplg.Element("fdqz").Value == "null") ? string.Empty : fplg.Element("fdqz").Value) : "",
                    Jbr = fplg.Element("jbr") != null ? ((fplg.Element("jbr").Value == "null") ? string.Empty : fplg.Element("jbr").Value) : "",
                    Nsrmc = fplg.Element("nsrmc") != null ? ((fplg.Element("nsrmc").Value == "null") ? string.Empty : fplg.Element("nsrmc").Value) : "",
                    Nsrsbh = fplg.Element("nsrsbh") != null ? ((fplg.Element("nsrsbh").Value == "null") ? string.Empty : fplg.Element("nsrsbh").Value) : "",
                    Zcdz = fplg.Element("zcdz") != null ? ((fplg.Element("zcdz").Value == "null") ? string.Empty : fplg.Element("zcdz").Value) : "",
                });
            }
            // One FPXE_CX per fpxexxGridlb element. Because all fields stay text, no record can
            // fail on conversion.
            return lstMainInfo;
        }
        /// <summary>
        /// 纳税人购票人限额查询
        /// </summary>
        /// <param name="strXml"></param>
        /// <returns></returns>
        /// 
        public static List<FP_ZGKPXE_GPR> RetFPXE_GPRCX(string strXml)
        {
            List<FP_ZGKPXE_GPR> lstMainInfo = new List<FP_ZGKPXE_GPR>();

            XDocument document = XDocument.Parse(strXml);
            // Each fpxegprGridlb element anywhere in the reply gives one FP_ZGKPXE_GPR.
            var fplgs = document.Descendants().Where(element => element.Name.LocalName == "fpxegprGridlb");
            XNamespace ns = @"http://www.chinatax.gov.cn/dataspec/";
            foreach (var fplg in fplgs)
            {
                // Every field is text with an empty fallback, so no record can fail on conversion.
                // The ID type code is read from sfzjlx_dm into SfzjzlDm.
                lstMainInfo.Add(new FP_ZGKPXE_GPR()
                {
                    Fpzl_dm = fplg.Element("fpzl_dm") != null ? ((fplg.Element("fpzl_dm").Value == "null") ? string.Empty : fplg.Element("fpzl_dm").Value) : "",
                    Fpzlmc = fplg.Element("fpzlmc") != null ? ((fplg.Element("fpzlmc").Value == "null") ? string.Empty : fplg.Element("fpzlmc").Value) : "",
                    Gprxm = fplg.Element("gprxm") != null ? ((fplg.Element("gprxm").Value == "null") ? string.Empty : fplg.Element("gprxm").Value) : "",
                    Sfzjhm = fplg.Element("sfzjhm") != null ? ((fplg.Element("sfzjhm").Value == "null") ? string.Empty : fplg.Element("sfzjhm").Value) : "",
                    Sfzjlxmc = fplg.Element("sfzjlxmc") != null ? ((fplg.Element("sfzjlxmc").Value == "null") ? string.Empty : fplg.Element("sfzjlxmc").Value) : "",
                    SfzjzlDm = fplg.Element("sfzjlx_dm") != null ? ((fplg.Element("sfzjlx_dm").Value == "null") ? string.Empty : fplg.Element("sfzjlx_dm").Value) : "",
                });
            }
            // Returned in document order, and empty when no matching element exists.
            return lstMainInfo;
        }

        #endregion
        #region 发票预警
        /// <summary>
        /// 增票开具预警查询
        /// </summary>
        /// <param name="strXml"></param>
        /// <returns></returns>
        public static List<FP_SKYJ_Info> RetSKFPYJ_CX(string strXml)
        {
            List<FP_SKYJ_Info> lstMainInfo = new List<FP_SKYJ_Info>();
            XDocument document = XDocument.Parse(strXml);
            // Each skfpyjGridlb element anywhere in the reply gives one FP_SKYJ_Info.
            var fplgs = document.Descendants().Where(element => element.Name.LocalName == "skfpyjGridlb");
            XNamespace ns = @"http://www.chinatax.gov.cn/dataspec/";
            foreach (var fplg in fplgs)
            {
                // All ten fields stay text, including the amounts je and se and the count zs. No
                // numeric parsing happens, and number formats pass to the model unchanged.
                lstMainInfo.Add(new FP_SKYJ_Info()
                {
                    Bssj = fplg.Element("bssj") != null ? ((fplg.Element("bssj").Value == "null") ? string.Empty : fplg.Element("bssj").Value) : "",
                    Bsyf = fplg.Element("bsyf") != null ? ((fplg.Element("bsyf").Value == "null") ? string.Empty : fplg.Element("bsyf").Value) : "",
                    Fpfs = fplg.Element("fpfs") != null ? ((fplg.Element("fpfs").Value == "null") ? string.Empty : fplg.Element("fpfs").Value) : "",
                    Fpzlmc = fplg.Element("fpzlmc") != null ? ((fplg.Element("fpzlmc").Value == "null") ? string.Empty : fplg.Element("fpzlmc").Value) : "",
                    Je = fplg.Element("je") != null ? ((fplg.Element("je").Value == "null") ? string.Empty : fplg.Element("je").Value) : "",
                    Se = fplg.Element("se") != null ? ((fplg.Element("se").Value == "null") ? string.Empty : fplg.Element("se").Value) : "",
                    Xh = fplg.Element("xh") != null ? ((fplg.Element("xh").Value == "null") ? string.Empty : fplg.Element("xh").Value) : "",
                    Yjfs = fplg.Element("yjfs") != null ? ((fplg.Element("yjfs").Value == "null") ? string.Empty : fplg.Element("yjfs").Value) : "",
                    Zs = fplg.Element("zs") != null ? ((fplg.Element("zs").Value == "null") ? string.Empty : fplg.Element("zs").Value) : "",
                    Fpzldm = fplg.Element("fpzldm") != null ? ((fplg.Element("fpzldm").Value == "null") ? string.Empty : fplg.Element("fpzldm").Value) : "",
                });
            }
            // Returned in document order, and empty when no matching element exists.
            return lstMainInfo;
        }
        /// <summary>
        /// 发票预警明细查询
        /// </summary>
        /// <param name="strXml"></param>
        /// <returns></returns>
        public static List<FP_FPYJGDLSB> RetSKFPYJ_MXCX(string strXml)
        {
            List<FP_FPYJGDLSB> lstMainInfo = new List<FP_FPYJGDLSB>();
            XDocument document = XDocument.Parse(strXml);
            // Each skfpyjmxGridlb element anywhere in the reply gives one FP_FPYJGDLSB.
            var fplgs = document.Descendants().Where(element => element.Name.LocalName == "skfpyjmxGridlb");
            XNamespace ns = @"http://www.chinatax.gov.cn/dataspec/";
            foreach (var fplg in fplgs)
            {
                // KPRQQ and KPRQZ both read the single kprq child, so each record's start and end
                // dates are equal. The amounts turn a missing child or "null" into "0.00" before
                // Convert.ToDecimal, but empty text still throws, and "12.50" is read with the
                // current culture's separators.
                lstMainInfo.Add(new FP_FPYJGDLSB()
                {
                    FP_DM = fplg.Element("fpdm") != null ? ((fplg.Element("fpdm").Value == "null") ? string.Empty : fplg.Element("fpdm").Value) : "",
                    FP_HM = fplg.Element("fphm") != null ? ((fplg.Element("fphm").Value == "null") ? string.Empty : fplg.Element("fphm").Value) : "",
                    KPRQQ = fplg.Element("kprq") != null ? ((fplg.Element("kprq").Value == "null") ? string.Empty : fplg.Element("kprq").Value) : "",
                    KPRQZ = fplg.Element("kprq") != null ? ((fplg.Element("kprq").Value == "null") ? string.Empty : fplg.Element("kprq").Value) : "",
                    KPJE = Convert.ToDecimal(fplg.Element("je") != null ? ((fplg.Element("je").Value == "null") ? "0.00" : fplg.Element("je").Value) : "0.00"),
                    KPSE = Convert.ToDecimal(fplg.Element("se") != null ? ((fplg.Element("se").Value == "null") ? "0.00" : fplg.Element("se").Value) : "0.00"),
                    FPZL_DM = fplg.Element("fpzldm") != null ? ((fplg.Element("fpzldm").Value == "null") ? string.Empty : fplg.Element("fpzldm").Value) : "",
                    FPKJQK_DM = fplg.Element("fpkjqk_dm") != null ? ((fplg.Element("fpkjqk_dm").Value == "null") ? string.Empty : fplg.Element("fpkjqk_dm").Value) : "",
                    FPYJJG_DM = fplg.Element("fpyjjgDm") != null ? ((fplg.Element("fpyjjgDm").Value == "null") ? string.Empty : fplg.Element("fpyjjgDm").Value) : "",
                });
            }
            // Returned in document order. A conversion error on any record means no list is
            // returned.
            return lstMainInfo;
        }
        #endregion
        #region 代开增票

        /// <summary>
        /// 代开增票信息查询返回
        /// </summary>
        /// <param name="strXml"></param>
        public static void RetFPDK_SPMXXXCX(string strXml, FP_ZZSDK_FPMainInfo obj)
        {
            XDocument document = XDocument.Parse(strXml);
            // Several fpdkzbxxGridlb records can match. Each pass of the loop overwrites the same
            // obj, so the values of the last record in the document win.
            var fpdkzbxxGridlb = document.Descendants().Where(element => element.Name.LocalName == "fpdkzbxxGridlb");
            XNamespace ns = @"http://www.chinatax.gov.cn/dataspec/";
            // With no matching record the loop does not run and obj keeps whatever the caller put
            // in it. With at least one record, a null obj throws NullReferenceException on the
            // first assignment.
            foreach (var m in fpdkzbxxGridlb)
            {
                // Each text field turns a missing child or the text "null" into an empty string.
                // That overwrites any earlier value in obj, even when the reply lacks the field.
                obj.PurchasePhone = m.Element("ghflxdh") != null ? ((m.Element("ghflxdh").Value == "null") ? string.Empty : m.Element("ghflxdh").Value) : "";
                obj.PurchaseBank = m.Element("ghfyhhbmc") != null ? ((m.Element("ghfyhhbmc").Value == "null") ? string.Empty : m.Element("ghfyhhbmc").Value) : "";
                obj.PurchaseBankDm = m.Element("ghfyhhb_dm") != null ? ((m.Element("ghfyhhb_dm").Value == "null") ? string.Empty : m.Element("ghfyhhb_dm").Value) : "";
                obj.PurchaseBankNumber = m.Element("ghfyhzh") != null ? ((m.Element("ghfyhzh").Value == "null") ? string.Empty : m.Element("ghfyhzh").Value) : "";
                obj.PurchaseBankNet = m.Element("ghfyhyywdmc") != null ? ((m.Element("ghfyhyywdmc").Value == "null") ? string.Empty : m.Element("ghfyhyywdmc").Value) : "";
                obj.PurchaseNSRName = m.Element("ghfnsrmc") != null ? ((m.Element("ghfnsrmc").Value == "null") ? string.Empty : m.Element("ghfnsrmc").Value) : "";
                obj.PurchaserAddress = m.Element("ghfdz") != null ? ((m.Element("ghfdz").Value == "null") ? string.Empty : m.Element("ghfdz").Value) : "";
                obj.PurchaseNSRSBH = m.Element("ghfnsrsbh") != null ? ((m.Element("ghfnsrsbh").Value == "null") ? string.Empty : m.Element("ghfnsrsbh").Value) : "";
                obj.ApplyID = m.Element("sqdh") != null ? ((m.Element("sqdh").Value == "null") ? string.Empty : m.Element("sqdh").Value) : "";
                obj.DrawWay = m.Element("lqfs") != null ? ((m.Element("lqfs").Value == "null") ? string.Empty : m.Element("lqfs").Value) : "";
                obj.Xhfdjxh = m.Element("xhfdjxh") != null ? ((m.Element("xhfdjxh").Value == "null") ? string.Empty : m.Element("xhfdjxh").Value) : "";
                obj.SalePhone = m.Element("xhflxdh") != null ? ((m.Element("xhflxdh").Value == "null") ? string.Empty : m.Element("xhflxdh").Value) : "";
                obj.Operator = m.Element("jbr") != null ? ((m.Element("jbr").Value == "null") ? string.Empty : m.Element("jbr").Value) : "";
                obj.SaleBank = m.Element("xhfyhhbmc") != null ? ((m.Element("xhfyhhbmc").Value == "null") ? string.Empty : m.Element("xhfyhhbmc").Value) : "";
                obj.XhfBankDM = m.Element("xhfyhhb_dm") != null ? ((m.Element("xhfyhhb_dm").Value == "null") ? string.Empty : m.Element("xhfyhhb_dm").Value) : "";
                obj.SaleBankNumber = m.Element("xhfyhzh") != null ? ((m.Element("xhfyhzh").Value == "null") ? string.Empty : m.Element("xhfyhzh").Value) : "";
                obj.SaleBankNet = m.Element("xhfyhyywdmc") != null ? ((m.Element("xhfyhyywdmc").Value == "null") ? string.Empty : m.Element("xhfyhyywdmc").Value) : "";
                obj.SaleNSRName = m.Element("xhfnsrmc") != null ? ((m.Element("xhfnsrmc").Value == "null") ? string.Empty : m.Element("xhfnsrmc").Value) : "";
                obj.SaleAddress = m.Element("xhfdz") != null ? ((m.Element("xhfdz").Value == "null") ? string.Empty : m.Element("xhfdz").Value) : "";
                obj.SaleNSRSBH = m.Element("xhfnsrsbh") != null ? ((m.Element("xhfnsrsbh").Value == "null") ? string.Empty : m.Element("xhfnsrsbh").Value) : "";
                obj.Lpdtdm = m.Element("lpdt") != null ? ((m.Element("lpdt").Value == "null") ? string.Empty : m.Element("lpdt").Value) : "";
                obj.MakeOutMainType = m.Element("kpdl") != null ? ((m.Element("kpdl").Value == "null") ? string.Empty : m.Element("kpdl").Value) : "";
                // The three totals use "0.00" as the fallback before Convert.ToDecimal. An empty
                // jshj, hjse or hjje still throws, and by then the text fields above have already
                // been written into obj.
                obj.TaxAndAmount = Convert.ToDecimal(m.Element("jshj") != null ? ((m.Element("jshj").Value == "null") ? "0.00" : m.Element("jshj").Value) : "0.00");
                obj.TotalTax = Convert.ToDecimal(m.Element("hjse") != null ? ((m.Element("hjse").Value == "null") ? "0.00" : m.Element("hjse").Value) : "0.00");
                obj.TotalAmount = Convert.ToDecimal(m.Element("hjje") != null ? ((m.Element("hjje").Value == "null") ? "0.00" : m.Element("hjje").Value) : "0.00");
                obj.Remark = m.Element("bz") != null ? ((m.Element("bz").Value == "null") ? string.Empty : m.Element("bz").Value) : "";
                obj.FpState = m.Element("fpzt") != null ? ((m.Element("fpzt").Value == "null") ? string.Empty : m.Element("fpzt").Value) : "";
                obj.ImmovablePropertyAddress = m.Element("bdcxxdz") != null ? ((m.Element("bdcxxdz").Value == "null") ? string.Empty : m.Element("bdcxxdz").Value) : "";
                obj.GetInvoiceHall = m.Element("lpdtmc") != null ? ((m.Element("lpdtmc").Value == "null") ? string.Empty : m.Element("lpdtmc").Value) : "";
                obj.InvoiceCode = m.Element("fpdm") != null ? ((m.Element("fpdm").Value == "null") ? string.Empty : m.Element("fpdm").Value) : "";
                obj.InvoiceNumber = m.Element("fphm") != null ? ((m.Element("fphm").Value == "null") ? string.Empty : m.Element("fphm").Value) : "";
                obj.Checker = m.Element("fhr") != null ? ((m.Element("fhr").Value == "null") ? string.Empty : m.Element("fhr").Value) : "";
                obj.Receiver = m.Element("skr") != null ? ((m.Element("skr").Value == "null") ? string.Empty : m.Element("skr").Value) : "";
                obj.RecvName = m.Element("sjrxm") != null ? ((m.Element("sjrxm").Value == "null") ? string.Empty : m.Element("sjrxm").Value) : "";
                obj.RecvPhone = m.Element("sjrdh") != null ? ((m.Element("sjrdh").Value == "null") ? string.Empty : m.Element("sjrdh").Value) : "";
                // The last assignment of the pass. If every record converts without error, obj
                // ends up holding only the final record's values.
                obj.RecvAddress = m.Element("sjrdz") != null ? ((m.Element("sjrdz").Value == "null") ? string.Empty : m.Element("sjrdz").Value) : "";
            }
        }
        /// <summary>
        /// 发票代开商品明细查询
        /// </summary>
        /// <param name="strXml"></param>
        /// <returns></returns>
        public static List<FP_ZZSDK_GoodsDetail> RetFPDK_SPHWMXXXCX(string strXml)
        {
            List<FP_ZZSDK_GoodsDetail> lstMainInfo = new List<FP_ZZSDK_GoodsDetail>();
            XDocument document = XDocument.Parse(strXml);
            // Each fpdksphwxxGridlb element anywhere in the reply gives one goods line.
            var fplgs = document.Descendants().Where(element => element.Name.LocalName == "fpdksphwxxGridlb");
            XNamespace ns = @"http://www.chinatax.gov.cn/dataspec/";
            foreach (var fplg in fplgs)
            {
                // SequenceNumber needs a whole number from lc: "3" gives 3, while "3.0" or empty
                // text throws. Quantity, price and the three amounts use Convert.ToDecimal with a
                // "0.00" fallback, while the rate slzsl stays text. Unit takes the unit code
                // jldw_dm.
                lstMainInfo.Add(new FP_ZZSDK_GoodsDetail()
                {
                    SequenceNumber = Convert.ToInt32(fplg.Element("lc") != null ? ((fplg.Element("lc").Value == "null") ? "0" : fplg.Element("lc").Value) : "0"),
                    Name = fplg.Element("hwlwmc") != null ? ((fplg.Element("hwlwmc").Value == "null") ? "" : fplg.Element("hwlwmc").Value) : "",
                    GGXH = fplg.Element("ggxh") != null ? ((fplg.Element("ggxh").Value == "null") ? "" : fplg.Element("ggxh").Value) : "",
                    Unit = fplg.Element("jldw_dm") != null ? ((fplg.Element("jldw_dm").Value == "null") ? "" : fplg.Element("jldw_dm").Value) : "",
                    Quantity = Convert.ToDecimal(fplg.Element("hlsl") != null ? ((fplg.Element("hlsl").Value == "null") ? "0.00" : fplg.Element("hlsl").Value) : "0.00"),
                    UnitPrice = Convert.ToDecimal(fplg.Element("dj") != null ? ((fplg.Element("dj").Value == "null") ? "0.00" : fplg.Element("dj").Value) : "0.00"),
                    Percentage = fplg.Element("slzsl") != null ? ((fplg.Element("slzsl").Value == "null") ? "" : fplg.Element("slzsl").Value) : "",
                    TaxAmount = Convert.ToDecimal(fplg.Element("se") != null ? ((fplg.Element("se").Value == "null") ? "0.00" : fplg.Element("se").Value) : "0.00"),
                    Amount = Convert.ToDecimal(fplg.Element("je") != null ? ((fplg.Element("je").Value == "null") ? "0.00" : fplg.Element("je").Value) : "0.00"),
                    SaleAmount = Convert.ToDecimal(fplg.Element("xse") != null ? ((fplg.Element("xse").Value == "null") ? "0.00" : fplg.Element("xse").Value) : "0.00")
                });
            }
            // Lines are returned in document order, so SequenceNumber is not used for sorting.
            return lstMainInfo;
        }
        #endregion
        #region 增票验旧

        /// <summary>
        /// 税控增票开具预警逾期属性查询
        /// </summary>
        /// <param name="RetXmlNsrSBH"></param>
        public static List<string> RetSKFPNSRSBH_CX(string RetXmlNsrSBH)
        {
            List<string> lstNsrsbh = new List<string>();
            // XDocument.Parse throws on an empty or malformed reply, so callers get an exception
            // rather than an empty list.
            XDocument document = XDocument.Parse(RetXmlNsrSBH);
            var Nsrsbhs = document.Descendants().Where(element => element.Name.LocalName == "zgyjGridlb");
            XNamespace ns = @"";
            foreach (var model in Nsrsbhs)
            {
                // The value read is the sfcz child of each zgyjGridlb record. A missing child or
                // the text "null" becomes an empty string.
                string Nsrsbh = model.Element("sfcz") != null ? ((model.Element("sfcz").Value == "null") ? "" : model.Element("sfcz").Value) : "";
                // Empty values are skipped, so the list holds only non-empty sfcz texts, in
                // document order and with duplicates kept.
                if (Nsrsbh.Length > 0)
                {
                    lstNsrsbh.Add(Nsrsbh);
                }
            }
            // Empty when no zgyjGridlb record has a usable sfcz value.
            return lstNsrsbh;
        }

        #endregion
        #region 增票验旧

        /// <summary>
        /// 增票验旧
        /// </summary>
        /// <param name="RetXml"></param>
        public static List<FP_FPLG_Detail> RetFPYJ_TPCX(string RetXml)
        {
            List<FP_FPLG_Detail> lstNsrsbh = new List<FP_FPLG_Detail>();
            // XDocument.Parse throws on an empty or malformed reply, here as in the other
            // local-name parsers.
            XDocument document = XDocument.Parse(RetXml);
            var Nsrsbhs = document.Descendants().Where(element => element.Name.LocalName == "fpyjtpcxGridlb");
            foreach (var model in Nsrsbhs)
            {
                // sl must be a whole number or "null": a missing sl gives 0 and "4" gives 4, but
                // "4.0" or empty text throws FormatException. fpzldm and fpdm stay text with empty
                // fallbacks.
                lstNsrsbh.Add(new FP_FPLG_Detail()
                {
                    AmountThis = Convert.ToInt32(model.Element("sl") != null ? ((model.Element("sl").Value == "null") ? "0" : model.Element("sl").Value) : "0"),
                    InvoiceTypeCode = model.Element("fpzldm") != null ? ((model.Element("fpzldm").Value == "null") ? "" : model.Element("fpzldm").Value) : "",
                    InvoicCode = model.Element("fpdm") != null ? ((model.Element("fpdm").Value == "null") ? "" : model.Element("fpdm").Value) : ""
                });
            }
            // One FP_FPLG_Detail per fpyjtpcxGridlb element, in document order. Fields not read
            // here stay at their defaults.
            return lstNsrsbh;
        }

        #endregion
    }
}
