/*
 * Runs two dependent service queries and turns their XML replies into the typed lists this form
 * keeps in its fields. Each query follows the same path: fill a pack object, compress its message,
 * submit it by service id, test the returned Flag, load the reply into an XmlDocument, gather
 * section elements by tag name and copy each child's text into a record. The certificate reply
 * fills four lists of OutboundCertificateInfo, ServiceItemInfo, GoodsItemInfo and
 * AcceptingAuthorityInfo records, and the djxh of the first OutboundCertificateInfo then keys the
 * registration query, whose reply fills the TaxpayerRegistrationInfo and TaxpayerIndustryInfo
 * lists. Each reply's lists are built locally and published to the fields only once that whole
 * reply has parsed, so a stop partway leaves the earlier field values in place. Data_Loading runs
 * only at the very end, after both replies have been published.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using Pelbevio.eTax.Common.Utility;

using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class ExternalFilingRegistrationForm : Form
    {
        /// <summary>
        /// Loads the certificate named by certificateUuid and then the taxpayer registration for
        /// it, in that order. The second request takes its registration number from the first
        /// result. Any failed query or missing section shows a warning, disables tsbSave, closes
        /// the wait form and stops before Data_Loading runs.
        /// </summary>
        private void Initialization_Message()
        {
            #region 税收管理信息（外出经营活动税收管理证明）

            #region 接口请求

            //基于材料申请流程ID查询证明（主表内容）
            PackData_WBBYDJ_CSH_UUID packdata = new PackData_WBBYDJ_CSH_UUID();
            // li_uuid carries certificateUuid unchanged into the request. Nothing before the
            // submit tests it, so an empty id still costs a full service round trip. The empty
            // case is caught later, and only when the reply holds at least one header element.
            packdata.li_uuid = certificateUuid;

            // The request body is the packed message compressed before submission. The service id
            // string selects the certificate query by uuid.
            string str = SB_CompressStr.Compress(packdata.GetBwData());

            // Submit_Request hands its SxResult straight back, so the method waits here for the
            // reply before any parsing starts. A fresh SxSoapClient is created for this call and
            // another for the registration query further down, so the two requests share no client
            // instance.
            SxResult Result = new SxSoapClient().Submit_Request("SJJZ.ZM.WCZMUUIDCXZMXX.Commom", str);
            #endregion

            #region 结果解析

            // Flag false means the call failed. Value then holds the message shown to the user
            // instead of XML.
            if (Result.Flag)
            {
                //创建XmlDocument对象，将响应reback文件xml转化为XmlDocument类型对象
                //方便操作xml
                XmlDocument xmldoc = new XmlDocument();
                // LoadXml throws on malformed XML. Nothing here catches that, so it would leave
                // the method with the wait form still open.
                xmldoc.LoadXml(Result.Value);
                //从响应reback文件内容转化为XmlDocument对象，获取当前XML对象根
                XmlDocument XmlDocument_tmp = new XmlDocument();
                // A second document is built from the same markup and used only for the
                // return-state lookup. The section parsing reads xmldoc.
                XmlDocument_tmp.InnerXml = xmldoc.InnerXml;
                // Whether parsing goes on is decided by the section tag counts further down. The
                // returnMessage node found on the next line plays no part in that choice, so a
                // reply that carries only a return message and no sections ends at the
                // missing-section warning.
                XmlNode XmlNode_temp;

                //验证返回信息（公共信息不完整）
                XmlNode_temp = SBBW_XmlOpr.GetNodeByPath(XmlDocument_tmp, "tiripPackage/returnState/returnMessage");

                //实例化list
                List<OutboundCertificateInfo> lsqbbxx = new List<OutboundCertificateInfo>();     //申请表信息
                // These four lists are local to this call. They reach the form's fields only after
                // all four loops have finished, so an exception or a return before that point
                // leaves whatever those fields held before untouched.
                List<ServiceItemInfo> llwxx = new List<ServiceItemInfo>();     //劳务信息
                List<GoodsItemInfo> lhwxx = new List<GoodsItemInfo>();     //货物信息
                // Every list starts empty on each call, so records from an earlier load can never
                // be mixed into the new ones.
                List<AcceptingAuthorityInfo> lsljg = new List<AcceptingAuthorityInfo>();     //受理机关

                //创建临时节点来获取Xmldoc的子节点
                XmlElement ele = xmldoc.DocumentElement;
                //根据节点名称获取相应节点
                XmlNodeList WCZM_list = ele.GetElementsByTagName("zmWcjyhdssglzmxxVO");
                // GetElementsByTagName matches names exactly, case included, and searches every
                // descendant of the root at any depth. This tag begins with an upper-case W while
                // the goods tag on the next line begins with a lower-case w. Each must match the
                // reply's spelling exactly, or its list comes back empty with no error raised.
                XmlNodeList ZMLW_list = ele.GetElementsByTagName("WcjyzmlwxxGridlb");
                // Goods elements are gathered from the whole tree, just like the service items, so
                // their place in the reply does not tie them to a header element.
                XmlNodeList ZMHW_list = ele.GetElementsByTagName("wcjyzmhwxxGridlb");
                // SwjgVO elements feed the accepting-authority records. Because the search covers
                // the whole tree, an SwjgVO nested anywhere in the reply, including inside a
                // header element, is picked up here as well.
                XmlNodeList SLJG_list = ele.GetElementsByTagName("SwjgVO");


                //判断申请表信息节点是否存在
                if (WCZM_list.Count > 0 || ZMLW_list.Count > 0 || ZMHW_list.Count > 0 || SLJG_list.Count > 0)
                {
                    //循环判断是否存在相应的子节点，存在则向下层进行节点查询
                    string wcjyzmuuid = "";
                    // The header values live outside the loop and are overwritten on every pass.
                    // After the loop they still hold the last header element's text, but only the
                    // records already added to lsqbbxx are carried forward.
                    string djxh = "";
                    string lcslid = "";
                    string wcjydxzqhszdm = "";
                    string wcjyd = "";
                    string swjgjg = "";
                    string zg = "";
                    string nh = "";
                    string wh = "";
                    string bylcslid = "";
                    string wcjyhdssglzmbh = "";
                    string swdjd = "";
                    string swdjdswjgyj = "";
                    string ywcjyhdssglzmbh = "";
                    string jyfsdmjh = "";
                    string jdxzdm = "";
                    string swjgjbrxm = "";
                    string swjgjbrqzrq = "";
                    string swjgfzrxm = "";
                    string swjgfzrqzrq = "";
                    string zmyxqxq = "";
                    string zmyxqxz = "";
                    string wszzrq = "";
                    string wcjyhtzje = "";
                    string hxrq = "";
                    string hxlcslid = "";
                    string byrq = "";
                    string ywpzuuid = "";
                    string zfbz1 = "";
                    string zfrdm = "";
                    string zfrq1 = "";
                    string lrrdm = "";
                    string lrrq = "";
                    string xgrdm = "";
                    string xgrq = "";
                    string sjgsdq = "";
                    string dzwgzbz = "";
                    string jydswjgdm = "";
                    string jydswjgmc = "";
                    string wcjyhdssglzmffdw = "";
                    string yxbz = "";
                    string jyfsdmjhmc = "";
                    string sqr = "";
                    string wszzgzdm = "";
                    string sfyjbybz = "";
                    string swjgmc = "";
                    string lxr = "";
                    string lxdh = "";
                    string wcjyzhydm = "";
                    string swjglxdh = "";
                    string htdfnsrsbh = "";
                    string htdfnsrdjxh = "";
                    string htdfnsrmc = "";

                    // One OutboundCertificateInfo is built per header element, in document order.
                    // When the reply holds more than one, all of them are kept in the list, yet
                    // only the record at index 0 supplies the djxh for the registration query.
                    foreach (XmlNode NodeOfWCZM_list in WCZM_list)
                    {
                        //获取目标节点子节点
                        XmlNodeList xwcjyzmuuid = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("wcjyzmuuid");
                        // Each lookup searches every descendant of this header element, and the
                        // [0] index takes the first hit in document order. Tags such as djxh, yxbz
                        // and lrrq also occur in the item sections, so if those were nested inside
                        // a header element, an item's value could be read here whenever it comes
                        // before the header's own tag.
                        XmlNodeList xdjxh = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("djxh");
                        XmlNodeList xlcslid = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("lcslid");
                        XmlNodeList xwcjydxzqhszdm = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("wcjydxzqhszDm");
                        XmlNodeList xwcjyd = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("wcjyd");
                        XmlNodeList xswjgjg = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("swjgjg");
                        XmlNodeList xzg = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("zg");
                        XmlNodeList xnh = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("nh");
                        XmlNodeList xwh = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("wh");
                        XmlNodeList xbylcslid = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("bylcslid");
                        // Tag matching compares whole names, so this lookup never returns a
                        // ywcjyhdssglzmbh element even though that name ends with this one. The
                        // two values land in separate fields.
                        XmlNodeList xwcjyhdssglzmbh = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("wcjyhdssglzmbh");
                        XmlNodeList xswdjd = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("swdjd");
                        XmlNodeList xswdjdswjgyj = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("swdjdswjgyj");
                        XmlNodeList xywcjyhdssglzmbh = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("ywcjyhdssglzmbh");
                        XmlNodeList xjyfsdmjh = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("jyfsdmjh");
                        XmlNodeList xjdxzDm = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("jdxzDm");
                        XmlNodeList xswjgjbrxm = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("swjgjbrxm");
                        XmlNodeList xswjgjbrqzrq = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("swjgjbrqzrq");
                        XmlNodeList xswjgfzrxm = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("swjgfzrxm");
                        XmlNodeList xswjgfzrqzrq = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("swjgfzrqzrq");
                        XmlNodeList xzmyxqxq = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("zmyxqxq");
                        XmlNodeList xzmyxqxz = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("zmyxqxz");
                        XmlNodeList xwszzrq = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("wszzrq");
                        // The total-amount tag is fetched here beside the date tags but is later
                        // stored as plain text, not parsed as a date or a number.
                        XmlNodeList xwcjyhtzje = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("wcjyhtzje");
                        XmlNodeList xhxrq = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("hxrq");
                        XmlNodeList xhxlcslid = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("hxlcslid");
                        XmlNodeList xbyrq = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("byrq");
                        XmlNodeList xywpzuuid = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("ywpzuuid");
                        XmlNodeList xzfbz1 = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("zfbz1");
                        XmlNodeList xzfrDm = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("zfrDm");
                        XmlNodeList xzfrq1 = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("zfrq1");
                        XmlNodeList xlrrDm = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("lrrDm");
                        XmlNodeList xlrrq = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("lrrq");
                        XmlNodeList xxgrDm = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("xgrDm");
                        XmlNodeList xxgrq = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("xgrq");
                        XmlNodeList xsjgsdq = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("sjgsdq");
                        XmlNodeList xdzwgzbz = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("dzwgzbz");
                        XmlNodeList xjydswjgdm = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("jydswjgDm");
                        XmlNodeList xjydswjgmc = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("jydswjgmc");
                        XmlNodeList xwcjyhdssglzmffdw = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("wcjyhdssglzmffdw");
                        XmlNodeList xyxbz = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("yxbz");
                        XmlNodeList xjyfsdmjhmc = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("jyfsdmjhmc");
                        XmlNodeList xsqr = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("sqr");
                        XmlNodeList xwszzgzdm = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("wszzgzDm");
                        XmlNodeList xsfyjbybz = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("sfyjbybz");
                        XmlNodeList xswjgmc = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("swjgmc");
                        XmlNodeList xlxr = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("lxr");
                        XmlNodeList xlxdh = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("lxdh");
                        XmlNodeList xwcjyzhydm = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("wcjyzhyDm");
                        XmlNodeList xswjglxdh = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("swjglxdh");
                        // The three htdfnsr tags are read independently of one another. A reply
                        // can fill one and leave the others out, and nothing here checks that they
                        // agree or are all present.
                        XmlNodeList xhtdfnsrsbh = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("htdfnsrsbh");
                        XmlNodeList xhtdfnsrdjxh = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("htdfnsrdjxh");
                        XmlNodeList xhtdfnsrmc = ((XmlElement)NodeOfWCZM_list).GetElementsByTagName("htdfnsrmc");

                        //赋值
                        wcjyzmuuid = xwcjyzmuuid[0].InnerText;
                        // The header loop returns here when certificateUuid is empty. It does not
                        // disable saving or close the wait form, unlike the other early exits in
                        // this method.
                        if (certificateUuid == "" || certificateUuid == string.Empty)
                        {
                            // This line is reached only from inside the header loop, and only
                            // after wcjyzmuuid was read outside any try, so a header element
                            // without that tag throws before this check. With no header elements
                            // at all the check never runs, and an empty id is stopped later by the
                            // ApplicationInfoList count check, which shows the same text.
                            MessageEx.ShowWarnMsg("电子税务局系统提示：\r\n\r\n没有查询到有效的外出经营活动税收管理明细信息！");
                            // Returning here leaves all four local lists unpublished, so the
                            // form's list fields keep their earlier contents and Data_Loading is
                            // not called.
                            return;
                        }

                        // Each field is read the same way. Indexing an XmlNodeList past its end
                        // returns null, so InnerText throws, and the catch turns a missing tag
                        // into an empty string. Every variable is assigned on each pass, so no
                        // value carries over from an earlier element.
                        try
                        {
                            // This djxh is the value later sent as li_djxh for the registration
                            // lookup. A missing tag stores an empty string, and that is sent as it
                            // is, because the later code only checks that a header record exists,
                            // not that its djxh holds any text.
                            djxh = xdjxh[0].InnerText;
                        }
                        catch
                        {
                            djxh = "";
                        }
                        try
                        {
                            lcslid = xlcslid[0].InnerText;
                        }
                        catch
                        {
                            lcslid = "";
                        }
                        try
                        {
                            wcjydxzqhszdm = xwcjydxzqhszdm[0].InnerText;
                        }
                        catch
                        {
                            wcjydxzqhszdm = "";
                        }
                        try
                        {
                            // Text values such as this one are copied exactly as InnerText returns
                            // them, with no trimming, so leading or trailing whitespace in the
                            // reply is kept.
                            wcjyd = xwcjyd[0].InnerText;
                        }
                        catch
                        {
                            wcjyd = "";
                        }
                        try
                        {
                            swjgjg = xswjgjg[0].InnerText;
                        }
                        catch
                        {
                            swjgjg = "";
                        }
                        try
                        {
                            zg = xzg[0].InnerText;
                        }
                        catch
                        {
                            zg = "";
                        }
                        try
                        {
                            nh = xnh[0].InnerText;
                        }
                        catch
                        {
                            nh = "";
                        }
                        try
                        {
                            wh = xwh[0].InnerText;
                        }
                        catch
                        {
                            wh = "";
                        }
                        try
                        {
                            bylcslid = xbylcslid[0].InnerText;
                        }
                        catch
                        {
                            bylcslid = "";
                        }
                        try
                        {
                            wcjyhdssglzmbh = xwcjyhdssglzmbh[0].InnerText;
                        }
                        catch
                        {
                            wcjyhdssglzmbh = "";
                        }
                        try
                        {
                            swdjd = xswdjd[0].InnerText;
                        }
                        catch
                        {
                            swdjd = "";
                        }
                        try
                        {
                            swdjdswjgyj = xswdjdswjgyj[0].InnerText;
                        }
                        catch
                        {
                            swdjdswjgyj = "";
                        }
                        try
                        {
                            ywcjyhdssglzmbh = xywcjyhdssglzmbh[0].InnerText;
                        }
                        catch
                        {
                            ywcjyhdssglzmbh = "";
                        }
                        try
                        {
                            jyfsdmjh = xjyfsdmjh[0].InnerText;
                        }
                        catch
                        {
                            jyfsdmjh = "";
                        }
                        try
                        {
                            jdxzdm = xjdxzDm[0].InnerText;
                        }
                        catch
                        {
                            jdxzdm = "";
                        }
                        try
                        {
                            swjgjbrxm = xswjgjbrxm[0].InnerText;
                        }
                        catch
                        {
                            swjgjbrxm = "";
                        }
                        try
                        {
                            swjgjbrqzrq = xswjgjbrqzrq[0].InnerText;
                        }
                        catch
                        {
                            swjgjbrqzrq = "";
                        }
                        try
                        {
                            swjgfzrxm = xswjgfzrxm[0].InnerText;
                        }
                        catch
                        {
                            swjgfzrxm = "";
                        }
                        try
                        {
                            swjgfzrqzrq = xswjgfzrqzrq[0].InnerText;
                        }
                        catch
                        {
                            swjgfzrqzrq = "";
                        }
                        // Date fields go through Convert.ToDateTime with the current culture and
                        // are rewritten as yyyy-MM-dd. That drops any time part. Text that is
                        // missing or will not parse becomes an empty string instead of the raw
                        // value.
                        try
                        {
                            // Parsing follows the current culture of the client, so the same reply
                            // can give a date on one machine and an empty field on another whose
                            // culture reads day and month in a different order. Text that carries
                            // a time of day keeps only its year, month and day after formatting.
                            wszzrq = System.Convert.ToDateTime(xwszzrq[0].InnerText).ToString("yyyy-MM-dd");
                        }
                        catch
                        {
                            wszzrq = "";
                        }
                        try
                        {
                            // Start and end of validity are formatted independently. Nothing here
                            // checks that both are present or that the start does not fall after
                            // the end.
                            zmyxqxq = System.Convert.ToDateTime(xzmyxqxq[0].InnerText).ToString("yyyy-MM-dd");
                        }
                        catch
                        {
                            zmyxqxq = "";
                        }
                        try
                        {
                            zmyxqxz = System.Convert.ToDateTime(xzmyxqxz[0].InnerText).ToString("yyyy-MM-dd");
                        }
                        catch
                        {
                            zmyxqxz = "";
                        }
                        try
                        {
                            // The amount stays a string. No numeric parsing or rounding is done,
                            // so whatever digits and separators the reply used are passed on
                            // unchanged.
                            wcjyhtzje = xwcjyhtzje[0].InnerText;
                        }
                        catch
                        {
                            wcjyhtzje = "";
                        }
                        try
                        {
                            hxrq = System.Convert.ToDateTime(xhxrq[0].InnerText).ToString("yyyy-MM-dd");
                        }
                        catch
                        {
                            hxrq = "";
                        }
                        try
                        {
                            hxlcslid = xhxlcslid[0].InnerText;
                        }
                        catch
                        {
                            hxlcslid = "";
                        }
                        try
                        {
                            // Each formatted date has its own try, so one bad date empties only
                            // its own field and does not stop the dates or text fields around it.
                            byrq = System.Convert.ToDateTime(xbyrq[0].InnerText).ToString("yyyy-MM-dd");
                        }
                        catch
                        {
                            byrq = "";
                        }
                        try
                        {
                            ywpzuuid = xywpzuuid[0].InnerText;
                        }
                        catch
                        {
                            ywpzuuid = "";
                        }
                        try
                        {
                            zfbz1 = xzfbz1[0].InnerText;
                        }
                        catch
                        {
                            zfbz1 = "";
                        }
                        try
                        {
                            zfrdm = xzfrDm[0].InnerText;
                        }
                        catch
                        {
                            zfrdm = "";
                        }
                        // zfrq1 is kept as the raw text, while the other header dates here are
                        // normalised to yyyy-MM-dd.
                        try
                        {
                            zfrq1 = xzfrq1[0].InnerText;
                        }
                        catch
                        {
                            zfrq1 = "";
                        }
                        try
                        {
                            lrrdm = xlrrDm[0].InnerText;
                        }
                        catch
                        {
                            lrrdm = "";
                        }
                        try
                        {
                            // The entry and change dates of the header are formatted like the
                            // other header dates, which means a time part in either is dropped at
                            // this point.
                            lrrq = System.Convert.ToDateTime(xlrrq[0].InnerText).ToString("yyyy-MM-dd");
                        }
                        catch
                        {
                            lrrq = "";
                        }
                        try
                        {
                            xgrdm = xxgrDm[0].InnerText;
                        }
                        catch
                        {
                            xgrdm = "";
                        }
                        try
                        {
                            xgrq = System.Convert.ToDateTime(xxgrq[0].InnerText).ToString("yyyy-MM-dd");
                        }
                        catch
                        {
                            xgrq = "";
                        }
                        try
                        {
                            sjgsdq = xsjgsdq[0].InnerText;
                        }
                        catch
                        {
                            sjgsdq = "";
                        }
                        try
                        {
                            dzwgzbz = xdzwgzbz[0].InnerText;
                        }
                        catch
                        {
                            dzwgzbz = "";
                        }
                        try
                        {
                            // The same jydswjgDm and jydswjgmc tags are read again in the
                            // authority loop further down. Each loop searches only under its own
                            // element, so a header record and an authority record can hold
                            // different values for them.
                            jydswjgdm = xjydswjgdm[0].InnerText;
                        }
                        catch
                        {
                            jydswjgdm = "";
                        }
                        try
                        {
                            jydswjgmc = xjydswjgmc[0].InnerText;
                        }
                        catch
                        {
                            jydswjgmc = "";
                        }
                        try
                        {
                            wcjyhdssglzmffdw = xwcjyhdssglzmffdw[0].InnerText;
                        }
                        catch
                        {
                            wcjyhdssglzmffdw = "";
                        }
                        try
                        {
                            yxbz = xyxbz[0].InnerText;
                        }
                        catch
                        {
                            yxbz = "";
                        }
                        try
                        {
                            jyfsdmjhmc = xjyfsdmjhmc[0].InnerText;
                        }
                        catch
                        {
                            jyfsdmjhmc = "";
                        }
                        try
                        {
                            sqr = xsqr[0].InnerText;
                        }
                        catch
                        {
                            sqr = "";
                        }
                        try
                        {
                            wszzgzdm = xwszzgzdm[0].InnerText;
                        }
                        catch
                        {
                            wszzgzdm = "";
                        }
                        try
                        {
                            sfyjbybz = xsfyjbybz[0].InnerText;
                        }
                        catch
                        {
                            sfyjbybz = "";
                        }
                        try
                        {
                            swjgmc = xswjgmc[0].InnerText;
                        }
                        catch
                        {
                            swjgmc = "";
                        }
                        try
                        {
                            lxr = xlxr[0].InnerText;
                        }
                        catch
                        {
                            lxr = "";
                        }
                        try
                        {
                            // Values like this one are kept as text, so leading zeros, letters and
                            // punctuation in the reply all survive.
                            lxdh = xlxdh[0].InnerText;
                        }
                        catch
                        {
                            lxdh = "";
                        }
                        try
                        {
                            wcjyzhydm = xwcjyzhydm[0].InnerText;
                        }
                        catch
                        {
                            wcjyzhydm = "";
                        }
                        try
                        {
                            swjglxdh = xswjglxdh[0].InnerText;
                        }
                        catch
                        {
                            swjglxdh = "";
                        }
                        try
                        {
                            htdfnsrsbh = xhtdfnsrsbh[0].InnerText;
                        }
                        catch
                        {
                            htdfnsrsbh = "";
                        }
                        try
                        {
                            htdfnsrdjxh = xhtdfnsrdjxh[0].InnerText;
                        }
                        catch
                        {
                            htdfnsrdjxh = "";
                        }
                        try
                        {
                            htdfnsrmc = xhtdfnsrmc[0].InnerText;
                        }
                        catch
                        {
                            htdfnsrmc = "";
                        }

                        // The first instance is replaced at once by the initializer. Only the
                        // populated object is added.
                        OutboundCertificateInfo ss = new OutboundCertificateInfo();
                        // Every property is set from the local strings in one initializer. Each
                        // local is either InnerText, a formatted date or an empty string, so no
                        // property of the record is left null.
                        ss = new OutboundCertificateInfo
                        {
                            wcjyzmuuid = wcjyzmuuid,
                            djxh = djxh,
                            lcslid = lcslid,
                            wcjydxzqhszdm = wcjydxzqhszdm,
                            wcjyd = wcjyd,
                            swjgjg = swjgjg,
                            zg = zg,
                            nh = nh,
                            wh = wh,
                            bylcslid = bylcslid,
                            wcjyhdssglzmbh = wcjyhdssglzmbh,
                            swdjd = swdjd,
                            swdjdswjgyj = swdjdswjgyj,
                            ywcjyhdssglzmbh = ywcjyhdssglzmbh,
                            jyfsdmjh = jyfsdmjh,
                            jdxzdm = jdxzdm,
                            swjgjbrxm = swjgjbrxm,
                            swjgjbrqzrq = swjgjbrqzrq,
                            swjgfzrxm = swjgfzrxm,
                            swjgfzrqzrq = swjgfzrqzrq,
                            wszzrq = wszzrq,
                            zmyxqxq = zmyxqxq,
                            zmyxqxz = zmyxqxz,
                            wcjyhtzje = wcjyhtzje,
                            hxrq = hxrq,
                            hxlcslid = hxlcslid,
                            byrq = byrq,
                            ywpzuuid = ywpzuuid,
                            zfbz1 = zfbz1,
                            zfrdm = zfrdm,
                            zfrq1 = zfrq1,
                            lrrdm = lrrdm,
                            lrrq = lrrq,
                            xgrdm = xgrdm,
                            xgrq = xgrq,
                            sjgsdq = sjgsdq,
                            dzwgzbz = dzwgzbz,
                            jydswjgdm = jydswjgdm,
                            jydswjgmc = jydswjgmc,
                            wcjyhdssglzmffdw = wcjyhdssglzmffdw,
                            yxbz = yxbz,
                            jyfsdmjhmc = jyfsdmjhmc,
                            sqr = sqr,
                            wszzgzdm = wszzgzdm,
                            sfyjbybz = sfyjbybz,
                            swjgmc = swjgmc,
                            lxr = lxr,
                            lxdh = lxdh,
                            wcjyzhydm = wcjyzhydm,
                            swjglxdh = swjglxdh,
                            htdfnsrsbh = htdfnsrsbh,
                            htdfnsrdjxh = htdfnsrdjxh,
                            htdfnsrmc = htdfnsrmc,
                        };
                        // Ends any active cell edit in fpSpread1 on each record. This has no
                        // effect on the parsed values.
                        this.fpSpread1.StopCellEditing();
                        // Records are appended in the order their header elements appear, so index
                        // 0 later means the first header element in the reply.
                        lsqbbxx.Add(ss);
                    }

                    // The service item locals carry a 1 suffix because they are declared in the
                    // same block as the header locals, and C# does not allow two locals with the
                    // same name in one scope, for example djxh and djxh1.
                    string wcjyzmuuid1 = "";
                    string djxh1 = "";
                    string lcslid1 = "";
                    string wcjylwmc = "";
                    string wcjylwdd = "";
                    string wcjylwyxqxq = "";
                    string wcjylwyxqxz = "";
                    string wcjylwdhtje = "";
                    string yxbz1 = "";
                    string lrrdm1 = "";
                    string lrrq1 = "";
                    string xgrdm1 = "";
                    string xgrq1 = "";
                    string sjgsdq1 = "";
                    string lwuuid = "";

                    // One ServiceItemInfo is built per WcjyzmlwxxGridlb element found anywhere in
                    // the reply. Items are not matched to a header by nesting; their only link
                    // back to a certificate is the wcjyzmuuid text each item carries, which is
                    // stored but not compared with the requested id here.
                    foreach (XmlNode NodeOfZMLW_list in ZMLW_list)
                    {
                        //获取目标节点子节点
                        XmlNodeList xlwuuid = ((XmlElement)NodeOfZMLW_list).GetElementsByTagName("lwuuid");
                        // wcjyzmuuid is looked up again under each item, so every item holds its
                        // own copy of the certificate id as the reply gave it, not the header's
                        // value.
                        XmlNodeList xwcjyzmuuid1 = ((XmlElement)NodeOfZMLW_list).GetElementsByTagName("wcjyzmuuid");
                        XmlNodeList xdjxh1 = ((XmlElement)NodeOfZMLW_list).GetElementsByTagName("djxh");
                        XmlNodeList xlcslid1 = ((XmlElement)NodeOfZMLW_list).GetElementsByTagName("lcslid");
                        XmlNodeList xwcjylwmc = ((XmlElement)NodeOfZMLW_list).GetElementsByTagName("wcjylwmc");
                        XmlNodeList xwcjylwdd = ((XmlElement)NodeOfZMLW_list).GetElementsByTagName("wcjylwdd");
                        XmlNodeList xwcjylwyxqxq = ((XmlElement)NodeOfZMLW_list).GetElementsByTagName("wcjylwyxqxq");
                        XmlNodeList xwcjylwyxqxz = ((XmlElement)NodeOfZMLW_list).GetElementsByTagName("wcjylwyxqxz");
                        XmlNodeList xwcjylwdhtje = ((XmlElement)NodeOfZMLW_list).GetElementsByTagName("wcjylwdhtje");
                        XmlNodeList xyxbz1 = ((XmlElement)NodeOfZMLW_list).GetElementsByTagName("yxbz");
                        XmlNodeList xlrrdm1 = ((XmlElement)NodeOfZMLW_list).GetElementsByTagName("lrrDm");
                        XmlNodeList xlrrq1 = ((XmlElement)NodeOfZMLW_list).GetElementsByTagName("lrrq");
                        XmlNodeList xxgrdm1 = ((XmlElement)NodeOfZMLW_list).GetElementsByTagName("xgrDm");
                        XmlNodeList xxgrq1 = ((XmlElement)NodeOfZMLW_list).GetElementsByTagName("xgrq");
                        XmlNodeList xsjgsdq1 = ((XmlElement)NodeOfZMLW_list).GetElementsByTagName("sjgsdq");

                        //赋值
                        try
                        {
                            // The item's lwuuid falls back to an empty string like every other
                            // field in this loop, so an item can be added to the list with no id
                            // at all.
                            lwuuid = xlwuuid[0].InnerText;
                        }
                        catch
                        {
                            lwuuid = "";
                        }
                        try
                        {
                            wcjyzmuuid1 = xwcjyzmuuid1[0].InnerText;
                        }
                        catch
                        {
                            wcjyzmuuid1 = "";
                        }
                        try
                        {
                            djxh1 = xdjxh1[0].InnerText;
                        }
                        catch
                        {
                            djxh1 = "";
                        }
                        try
                        {
                            lcslid1 = xlcslid1[0].InnerText;
                        }
                        catch
                        {
                            lcslid1 = "";
                        }
                        try
                        {
                            // A missing or empty tag gives an empty string here, and the record is
                            // still added, so the list length always equals the number of item
                            // elements, whatever their content.
                            wcjylwmc = xwcjylwmc[0].InnerText;
                        }
                        catch
                        {
                            wcjylwmc = "";
                        }
                        try
                        {
                            wcjylwdd = xwcjylwdd[0].InnerText;
                        }
                        catch
                        {
                            wcjylwdd = "";
                        }
                        try
                        {
                            // The service item period dates are kept as the raw text. Only some of
                            // the goods item dates are reformatted.
                            wcjylwyxqxq = xwcjylwyxqxq[0].InnerText;
                        }
                        catch
                        {
                            wcjylwyxqxq = "";
                        }
                        try
                        {
                            wcjylwyxqxz = xwcjylwyxqxz[0].InnerText;
                        }
                        catch
                        {
                            wcjylwyxqxz = "";
                        }
                        try
                        {
                            // The amount for a service item stays text, just like the header's
                            // total amount, so no sum or comparison between them is made here.
                            wcjylwdhtje = xwcjylwdhtje[0].InnerText;
                        }
                        catch
                        {
                            wcjylwdhtje = "";
                        }
                        try
                        {
                            yxbz1 = xyxbz1[0].InnerText;
                        }
                        catch
                        {
                            yxbz1 = "";
                        }
                        try
                        {
                            lrrdm1 = xlrrdm1[0].InnerText;
                        }
                        catch
                        {
                            lrrdm1 = "";
                        }
                        try
                        {
                            // lrrq1 and xgrq1 are stored unformatted here, while the goods section
                            // below formats the same tags.
                            lrrq1 = xlrrq1[0].InnerText;
                        }
                        catch
                        {
                            lrrq1 = "";
                        }
                        try
                        {
                            xgrdm1 = xxgrdm1[0].InnerText;
                        }
                        catch
                        {
                            xgrdm1 = "";
                        }
                        try
                        {
                            xgrq1 = xxgrq1[0].InnerText;
                        }
                        catch
                        {
                            xgrq1 = "";
                        }
                        try
                        {
                            sjgsdq1 = xsjgsdq1[0].InnerText;
                        }
                        catch
                        {
                            sjgsdq1 = "";
                        }

                        // The initializer maps the suffixed locals back onto the unsuffixed
                        // property names, for example djxh1 into djxh and yxbz1 into yxbz.
                        ServiceItemInfo ss = new ServiceItemInfo();
                        ss = new ServiceItemInfo
                        {
                            lwuuid = lwuuid,
                            wcjyzmuuid = wcjyzmuuid1,
                            djxh = djxh1,
                            lcslid = lcslid1,
                            wcjylwmc = wcjylwmc,
                            wcjylwdd = wcjylwdd,
                            wcjylwyxqxq = wcjylwyxqxq,
                            wcjylwyxqxz = wcjylwyxqxz,
                            wcjylwdhtje = wcjylwdhtje,
                            yxbz = yxbz1,
                            lrrdm = lrrdm1,
                            lrrq = lrrq1,
                            xgrdm = xgrdm1,
                            xgrq = xgrq1,
                            sjgsdq = sjgsdq1,
                        };
                        this.fpSpread1.StopCellEditing();
                        // Items are appended in document order, so list position matches the order
                        // of the elements in the reply.
                        llwxx.Add(ss);
                    }

                    // The goods locals use a 2 suffix for the same scoping reason as the service
                    // item locals, since all three sets share one block.
                    string wcjyzmuuid2 = "";
                    string djxh2 = "";
                    string lcslid2 = "";
                    string wcjyhwmc = "";
                    string wcjyhwsl = "";
                    string wcjyhwxsdd = "";
                    string wcjyhwyxqxq = "";
                    string wcjyhwyxqxz = "";
                    string wcjyhwzz = "";
                    string yxbz2 = "";
                    string lrrdm2 = "";
                    string lrrq2 = "";
                    string xgrdm2 = "";
                    string xgrq2 = "";
                    string sjgsdq2 = "";
                    string hwuuid = "";

                    // One GoodsItemInfo is built per goods element, in document order. Unlike the
                    // service item loop, this loop formats its period dates and its entry and
                    // change dates.
                    foreach (XmlNode NodeOfZMHW_list in ZMHW_list)
                    {
                        //获取目标节点子节点
                        XmlNodeList xhwuuid = ((XmlElement)NodeOfZMHW_list).GetElementsByTagName("hwuuid");
                        XmlNodeList xwcjyzmuuid2 = ((XmlElement)NodeOfZMHW_list).GetElementsByTagName("wcjyzmuuid");
                        XmlNodeList xdjxh2 = ((XmlElement)NodeOfZMHW_list).GetElementsByTagName("djxh");
                        XmlNodeList xlcslid2 = ((XmlElement)NodeOfZMHW_list).GetElementsByTagName("lcslid");
                        XmlNodeList xwcjyhwmc = ((XmlElement)NodeOfZMHW_list).GetElementsByTagName("wcjyhwmc");
                        XmlNodeList xwcjyhwsl = ((XmlElement)NodeOfZMHW_list).GetElementsByTagName("wcjyhwsl");
                        XmlNodeList xwcjyhwxsdd = ((XmlElement)NodeOfZMHW_list).GetElementsByTagName("wcjyhwxsdd");
                        XmlNodeList xwcjyhwyxqxq = ((XmlElement)NodeOfZMHW_list).GetElementsByTagName("wcjyhwyxqxq");
                        XmlNodeList xwcjyhwyxqxz = ((XmlElement)NodeOfZMHW_list).GetElementsByTagName("wcjyhwyxqxz");
                        XmlNodeList xwcjyhwzz = ((XmlElement)NodeOfZMHW_list).GetElementsByTagName("wcjyhwzz");
                        XmlNodeList xyxbz2 = ((XmlElement)NodeOfZMHW_list).GetElementsByTagName("yxbz");
                        XmlNodeList xlrrdm2 = ((XmlElement)NodeOfZMHW_list).GetElementsByTagName("lrrDm");
                        XmlNodeList xlrrq2 = ((XmlElement)NodeOfZMHW_list).GetElementsByTagName("lrrq");
                        XmlNodeList xxgrdm2 = ((XmlElement)NodeOfZMHW_list).GetElementsByTagName("xgrDm");
                        XmlNodeList xxgrq2 = ((XmlElement)NodeOfZMHW_list).GetElementsByTagName("xgrq");
                        XmlNodeList xsjgsdq2 = ((XmlElement)NodeOfZMHW_list).GetElementsByTagName("sjgsdq");

                        try
                        {
                            // hwuuid follows the same fallback as lwuuid above, so a goods record
                            // can also have an empty id.
                            hwuuid = xhwuuid[0].InnerText;
                        }
                        catch
                        {
                            hwuuid = "";
                        }
                        try
                        {
                            wcjyzmuuid2 = xwcjyzmuuid2[0].InnerText;
                        }
                        catch
                        {
                            wcjyzmuuid2 = "";
                        }
                        try
                        {
                            djxh2 = xdjxh2[0].InnerText;
                        }
                        catch
                        {
                            djxh2 = "";
                        }
                        try
                        {
                            lcslid2 = xlcslid2[0].InnerText;
                        }
                        catch
                        {
                            lcslid2 = "";
                        }
                        try
                        {
                            wcjyhwmc = xwcjyhwmc[0].InnerText;
                        }
                        catch
                        {
                            wcjyhwmc = "";
                        }
                        try
                        {
                            // The quantity is stored as text with no numeric check, so a blank or
                            // non-numeric value is passed through unchanged.
                            wcjyhwsl = xwcjyhwsl[0].InnerText;
                        }
                        catch
                        {
                            wcjyhwsl = "";
                        }
                        try
                        {
                            wcjyhwxsdd = xwcjyhwxsdd[0].InnerText;
                        }
                        catch
                        {
                            wcjyhwxsdd = "";
                        }
                        try
                        {
                            // Goods period dates go through the same culture-dependent parse as
                            // the header dates. Text that does not parse turns into an empty field
                            // here, whereas the matching service item dates would have kept the
                            // raw text.
                            wcjyhwyxqxq = System.Convert.ToDateTime(xwcjyhwyxqxq[0].InnerText).ToString("yyyy-MM-dd");
                        }
                        catch
                        {
                            wcjyhwyxqxq = "";
                        }
                        try
                        {
                            wcjyhwyxqxz = System.Convert.ToDateTime(xwcjyhwyxqxz[0].InnerText).ToString("yyyy-MM-dd");
                        }
                        catch
                        {
                            wcjyhwyxqxz = "";
                        }
                        try
                        {
                            // This goods value is stored raw, since only the four date fields in
                            // this loop go through Convert.ToDateTime.
                            wcjyhwzz = xwcjyhwzz[0].InnerText;
                        }
                        catch
                        {
                            wcjyhwzz = "";
                        }
                        try
                        {
                            yxbz2 = xyxbz2[0].InnerText;
                        }
                        catch
                        {
                            yxbz2 = "";
                        }
                        try
                        {
                            lrrdm2 = xlrrdm2[0].InnerText;
                        }
                        catch
                        {
                            lrrdm2 = "";
                        }
                        try
                        {
                            lrrq2 = System.Convert.ToDateTime(xlrrq2[0].InnerText).ToString("yyyy-MM-dd");
                        }
                        catch
                        {
                            lrrq2 = "";
                        }
                        try
                        {
                            xgrdm2 = xxgrdm2[0].InnerText;
                        }
                        catch
                        {
                            xgrdm2 = "";
                        }
                        try
                        {
                            // The change date is formatted like the entry date above, and each
                            // sits in its own try, so either can be empty while the other is
                            // filled.
                            xgrq2 = System.Convert.ToDateTime(xxgrq2[0].InnerText).ToString("yyyy-MM-dd");
                        }
                        catch
                        {
                            xgrq2 = "";
                        }
                        try
                        {
                            sjgsdq2 = xsjgsdq2[0].InnerText;
                        }
                        catch
                        {
                            sjgsdq2 = "";
                        }

                        GoodsItemInfo ss = new GoodsItemInfo();
                        ss = new GoodsItemInfo
                        {
                            hwuuid = hwuuid,
                            wcjyzmuuid = wcjyzmuuid2,
                            djxh = djxh2,
                            lcslid = lcslid2,
                            wcjyhwmc = wcjyhwmc,
                            wcjyhwsl = wcjyhwsl,
                            wcjyhwxsdd = wcjyhwxsdd,
                            wcjyhwyxqxq = wcjyhwyxqxq,
                            wcjyhwyxqxz = wcjyhwyxqxz,
                            wcjyhwzz = wcjyhwzz,
                            yxbz = yxbz2,
                            lrrdm = lrrdm2,
                            lrrq = lrrq2,
                            xgrdm = xgrdm2,
                            xgrq = xgrq2,
                            sjgsdq = sjgsdq2,
                        };
                        this.fpSpread1.StopCellEditing();
                        // Goods records are appended in document order, in the same way as the
                        // header and service item lists.
                        lhwxx.Add(ss);
                    }

                    // Authority locals get a 1 suffix only where a header local already uses the
                    // name, such as zmyxqxq1 and jydswjgdm1. Names used nowhere earlier in the
                    // block, such as slrdm and slrq, need no suffix.
                    string uuid = "";
                    string zmyxqxq1 = "";
                    string zmyxqxz1 = "";
                    string jydswjgdm1 = "";
                    string jydswjgmc1 = "";
                    string slrdm = "";
                    string slrmc = "";
                    string slswjgdm = "";
                    string slswjgmc = "";
                    string slrq = "";

                    // One AcceptingAuthorityInfo is built per SwjgVO element. The search for
                    // SwjgVO runs over the whole document, so these records are not tied to any
                    // particular header element.
                    foreach (XmlNode NodeOfSLJG_list in SLJG_list)
                    {
                        //获取目标节点子节点
                        XmlNodeList xuuid = ((XmlElement)NodeOfSLJG_list).GetElementsByTagName("uuid");
                        XmlNodeList xzmyxqxq1 = ((XmlElement)NodeOfSLJG_list).GetElementsByTagName("zmyxqxq");
                        XmlNodeList xzmyxqxz1 = ((XmlElement)NodeOfSLJG_list).GetElementsByTagName("zmyxqxz");
                        XmlNodeList xjydswjgdm1 = ((XmlElement)NodeOfSLJG_list).GetElementsByTagName("jydswjgDm");
                        XmlNodeList xjydswjgmc1 = ((XmlElement)NodeOfSLJG_list).GetElementsByTagName("jydswjgmc");
                        XmlNodeList xslrdm = ((XmlElement)NodeOfSLJG_list).GetElementsByTagName("slrDm");
                        XmlNodeList xslrmc = ((XmlElement)NodeOfSLJG_list).GetElementsByTagName("slrmc");
                        XmlNodeList xslswjgdm = ((XmlElement)NodeOfSLJG_list).GetElementsByTagName("slswjgDm");
                        XmlNodeList xslswjgmc = ((XmlElement)NodeOfSLJG_list).GetElementsByTagName("slswjgmc");
                        XmlNodeList xslrq = ((XmlElement)NodeOfSLJG_list).GetElementsByTagName("slrq");


                        //赋值
                        try
                        {
                            uuid = xuuid[0].InnerText;
                        }
                        catch
                        {
                            uuid = "";
                        }
                        try
                        {
                            // Validity dates on accepting authorities are kept as raw text, unlike
                            // the same tag names in the header.
                            zmyxqxq1 = xzmyxqxq1[0].InnerText;
                        }
                        catch
                        {
                            zmyxqxq1 = "";
                        }
                        try
                        {
                            zmyxqxz1 = xzmyxqxz1[0].InnerText;
                        }
                        catch
                        {
                            zmyxqxz1 = "";
                        }
                        try
                        {
                            // The authority's jydswjgDm is read under its own SwjgVO element and
                            // stored separately from the header's value of the same tag.
                            jydswjgdm1 = xjydswjgdm1[0].InnerText;
                        }
                        catch
                        {
                            jydswjgdm1 = "";
                        }
                        try
                        {
                            jydswjgmc1 = xjydswjgmc1[0].InnerText;
                        }
                        catch
                        {
                            jydswjgmc1 = "";
                        }
                        try
                        {
                            slrdm = xslrdm[0].InnerText;
                        }
                        catch
                        {
                            slrdm = "";
                        }
                        try
                        {
                            slrmc = xslrmc[0].InnerText;
                        }
                        catch
                        {
                            slrmc = "";
                        }
                        try
                        {
                            slswjgdm = xslswjgdm[0].InnerText;
                        }
                        catch
                        {
                            slswjgdm = "";
                        }
                        try
                        {
                            slswjgmc = xslswjgmc[0].InnerText;
                        }
                        catch
                        {
                            slswjgmc = "";
                        }
                        try
                        {
                            // The acceptance date slrq is kept as returned too, so no date in the
                            // authority loop is parsed or reformatted.
                            slrq = xslrq[0].InnerText;
                        }
                        catch
                        {
                            slrq = "";
                        }

                        // All ten properties are set from the locals, each either tag text or an
                        // empty string, so none is null.
                        AcceptingAuthorityInfo ss = new AcceptingAuthorityInfo();
                        ss = new AcceptingAuthorityInfo
                        {
                            uuid = uuid,
                            zmyxqxq = zmyxqxq1,
                            zmyxqxz = zmyxqxz1,
                            jydswjgdm = jydswjgdm1,
                            jydswjgmc = jydswjgmc1,
                            slrdm = slrdm,
                            slrmc = slrmc,
                            slswjgdm = slswjgdm,
                            slswjgmc = slswjgmc,
                            slrq = slrq,
                        };
                        this.fpSpread1.StopCellEditing();
                        lsljg.Add(ss);
                    }

                    //给全局list赋值
                    ApplicationInfoList = lsqbbxx;
                    ServiceInfoList = llwxx;
                    GoodsInfoList = lhwxx;
                    AcceptanceInfos = lsljg;
                }
                else
                {
                    // This branch is reached when none of the four section tags exist, even though
                    // the call itself succeeded.
                    MessageEx.ShowWarnMsg("电子税务局系统提示：\r\n\r\n获取外出经营活动税收管理证明明细信息子节点失败！");
                    // Save is turned off before returning so the toolbar's save action cannot run
                    // after a load that stopped here. Nothing in this method turns it back on.
                    tsbSave.Enabled = false;
                    // The wait form must be closed on this path, because the return skips both
                    // Data_Loading and the closing call at the end of the method.
                    WaitFormService.CloseWaitForm();
                    return;
                }


            }
            else
            {
                // Shows the service's failure text as-is and blocks saving, because the
                // certificate could not be loaded.
                MessageEx.ShowWarnMsg(Result.Value);
                tsbSave.Enabled = false;
                WaitFormService.CloseWaitForm();
                // Returning here also skips the registration query, which could not run anyway
                // without a djxh from the certificate reply.
                return;
            }

            #endregion

            #endregion

            #region 预警提示信息（纳税人登记相关信息）

            #region 接口请求

            //基于登记序号查询纳税人登记信息
            PackData_WBBYDJ_NSRDJXX packdatadjxx = new PackData_WBBYDJ_NSRDJXX();
            // This uses the first header record only. It needs ApplicationInfoList to hold at
            // least one entry. The check above passes when any one of the four sections is
            // present, so the header section alone may still be empty.
            if (ApplicationInfoList.Count == 0)
            {
                // The text matches the empty-id warning in the header loop, so the user sees the
                // same message whether the id was empty or the reply had no header element.
                MessageEx.ShowWarnMsg("电子税务局系统提示：\r\n\r\n没有查询到有效的外出经营活动税收管理明细信息！");
                tsbSave.Enabled = false;
                WaitFormService.CloseWaitForm();
                return;
            }
            // djxh was filled through the try/catch pattern, so it is never null here and ToString
            // only passes the text on. An empty djxh yields an empty li_djxh, which is still
            // submitted.
            packdatadjxx.li_djxh = ApplicationInfoList[0].djxh.ToString();

            // Same pack, compress and submit pattern as the certificate query, this time against
            // the registration lookup service.
            string strdjxx = SB_CompressStr.Compress(packdatadjxx.GetBwData());

            // This second round trip starts only after the first reply has been fully parsed and
            // published, so the two calls run strictly one after the other.
            SxResult Resultdjxx = new SxSoapClient().Submit_Request("SJJZ.DJ.DJXXCX.Submit", strdjxx);
            #endregion

            #region 结果解析

            // The registration query failing blocks saving just like a failed certificate query.
            if (Resultdjxx.Flag)
            {
                //创建XmlDocument对象，将响应reback文件xml转化为XmlDocument类型对象
                //方便操作xml
                XmlDocument xmldoc = new XmlDocument();
                // As with the first reply, malformed XML here throws out of the method. By that
                // point the certificate lists have already been published, while the registration
                // lists have not.
                xmldoc.LoadXml(Resultdjxx.Value);
                //从响应reback文件内容转化为XmlDocument对象，获取当前XML对象根
                XmlDocument XmlDocument_tmp = new XmlDocument();
                XmlDocument_tmp.InnerXml = xmldoc.InnerXml;
                // As in the certificate branch, the choice to continue rests on the section counts
                // that follow, not on the returnMessage node found next.
                XmlNode XmlNode_temp;

                //验证返回信息（公共信息不完整）
                XmlNode_temp = SBBW_XmlOpr.GetNodeByPath(XmlDocument_tmp, "tiripPackage/returnState/returnMessage");

                //实例化list
                List<TaxpayerRegistrationInfo> lnsrdjxx = new List<TaxpayerRegistrationInfo>();     //纳税人登记信息
                // Both registration lists start empty on each call and are filled independently,
                // so their lengths need not match and no row of one is linked to a row of the
                // other.
                List<TaxpayerIndustryInfo> lnsrdjxx_fyxx = new List<TaxpayerIndustryInfo>();     //纳税人登记信息复业信息

                //创建临时节点来获取Xmldoc的子节点
                XmlElement ele = xmldoc.DocumentElement;
                //根据节点名称获取相应节点
                XmlNodeList NSRDJXX_list = ele.GetElementsByTagName("nsrxxGridlb");
                // Registration and industry rows are found by tag anywhere in the reply, in the
                // same way as the certificate sections.
                XmlNodeList NSRDJXX_FYXX_list = ele.GetElementsByTagName("djnsrfyhyGridlb");


                //判断申请表信息节点是否存在
                if (NSRDJXX_list.Count > 0 || NSRDJXX_FYXX_list.Count > 0)
                {
                    //循环判断是否存在相应的子节点，存在则向下层进行节点查询
                    string nsrsbh = "";
                    // Locals such as jdxzDm differ only in case from the header's jdxzdm. C#
                    // treats those as distinct identifiers, and the header locals sit in another
                    // block anyway, so the names do not clash.
                    string nsrmc = "";
                    string djzclxdm = "";
                    string fddbrxm = "";
                    string fddbrsfzjlxDm = "";
                    string fddbrsfzjhm = "";
                    string nsrztDm = "";
                    string hyDm = "";
                    string dwlsgxDm = "";
                    string djrq = "";
                    string zgswjDm = "";
                    string zgswjmc = "";
                    string zgswskfjDm = "";
                    string zgswskfjmc = "";
                    string scjydzxzqhszDm = "";
                    string jdxzDm = "";
                    string ssglyDm = "";
                    string shxydm = "";
                    string gdslxdm = "";
                    string dsssdabh = "";

                    // One TaxpayerRegistrationInfo is created for each nsrxxGridlb element, in
                    // document order.
                    foreach (XmlNode NodeOfNSRDJXX_list in NSRDJXX_list)
                    {
                        //获取目标节点子节点
                        XmlNodeList xnsrsbh = ((XmlElement)NodeOfNSRDJXX_list).GetElementsByTagName("nsrsbh");
                        XmlNodeList xnsrmc = ((XmlElement)NodeOfNSRDJXX_list).GetElementsByTagName("nsrmc");
                        XmlNodeList xdjzclxDm = ((XmlElement)NodeOfNSRDJXX_list).GetElementsByTagName("djzclxDm");
                        XmlNodeList xfddbrxm = ((XmlElement)NodeOfNSRDJXX_list).GetElementsByTagName("fddbrxm");
                        XmlNodeList xfddbrsfzjlxDm = ((XmlElement)NodeOfNSRDJXX_list).GetElementsByTagName("fddbrsfzjlxDm");
                        XmlNodeList xfddbrsfzjhm = ((XmlElement)NodeOfNSRDJXX_list).GetElementsByTagName("fddbrsfzjhm");
                        XmlNodeList xnsrztDm = ((XmlElement)NodeOfNSRDJXX_list).GetElementsByTagName("nsrztDm");
                        XmlNodeList xhyDm = ((XmlElement)NodeOfNSRDJXX_list).GetElementsByTagName("hyDm");
                        XmlNodeList xdwlsgxDm = ((XmlElement)NodeOfNSRDJXX_list).GetElementsByTagName("dwlsgxDm");
                        XmlNodeList xdjrq = ((XmlElement)NodeOfNSRDJXX_list).GetElementsByTagName("djrq");
                        XmlNodeList xzgswjDm = ((XmlElement)NodeOfNSRDJXX_list).GetElementsByTagName("zgswjDm");
                        XmlNodeList xzgswjmc = ((XmlElement)NodeOfNSRDJXX_list).GetElementsByTagName("zgswjmc");
                        XmlNodeList xzgswskfjDm = ((XmlElement)NodeOfNSRDJXX_list).GetElementsByTagName("zgswskfjDm");
                        XmlNodeList xzgswskfjmc = ((XmlElement)NodeOfNSRDJXX_list).GetElementsByTagName("zgswskfjmc");
                        XmlNodeList xscjydzxzqhszDm = ((XmlElement)NodeOfNSRDJXX_list).GetElementsByTagName("scjydzxzqhszDm");
                        XmlNodeList xjdxzDm = ((XmlElement)NodeOfNSRDJXX_list).GetElementsByTagName("jdxzDm");
                        XmlNodeList xssglyDm = ((XmlElement)NodeOfNSRDJXX_list).GetElementsByTagName("ssglyDm");
                        XmlNodeList xshxydm = ((XmlElement)NodeOfNSRDJXX_list).GetElementsByTagName("shxydm");
                        XmlNodeList xgdslxDm = ((XmlElement)NodeOfNSRDJXX_list).GetElementsByTagName("gdslxDm");
                        XmlNodeList xssdabh = ((XmlElement)NodeOfNSRDJXX_list).GetElementsByTagName("ssdabh");

                        try
                        {
                            // Values are kept as text, so leading zeros and letters survive
                            // exactly as the reply sent them.
                            nsrsbh = xnsrsbh[0].InnerText;
                        }
                        catch
                        {
                            nsrsbh = "";
                        }
                        try
                        {
                            nsrmc = xnsrmc[0].InnerText;
                        }
                        catch
                        {
                            nsrmc = "";
                        }
                        try
                        {
                            // Tags spelled with a capital D, such as djzclxDm and gdslxDm, are
                            // stored in properties spelled with a lower-case d; the lookup itself
                            // must still use the reply's exact spelling.
                            djzclxdm = xdjzclxDm[0].InnerText;
                        }
                        catch
                        {
                            djzclxdm = "";
                        }
                        try
                        {
                            fddbrxm = xfddbrxm[0].InnerText;
                        }
                        catch
                        {
                            fddbrxm = "";
                        }
                        try
                        {
                            fddbrsfzjlxDm = xfddbrsfzjlxDm[0].InnerText;
                        }
                        catch
                        {
                            fddbrsfzjlxDm = "";
                        }
                        try
                        {
                            fddbrsfzjhm = xfddbrsfzjhm[0].InnerText;
                        }
                        catch
                        {
                            fddbrsfzjhm = "";
                        }
                        try
                        {
                            nsrztDm = xnsrztDm[0].InnerText;
                        }
                        catch
                        {
                            nsrztDm = "";
                        }
                        try
                        {
                            hyDm = xhyDm[0].InnerText;
                        }
                        catch
                        {
                            hyDm = "";
                        }
                        try
                        {
                            dwlsgxDm = xdwlsgxDm[0].InnerText;
                        }
                        catch
                        {
                            dwlsgxDm = "";
                        }
                        try
                        {
                            // The registration date is stored as returned, without date parsing.
                            djrq = xdjrq[0].InnerText;
                        }
                        catch
                        {
                            djrq = "";
                        }
                        try
                        {
                            zgswjDm = xzgswjDm[0].InnerText;
                        }
                        catch
                        {
                            zgswjDm = "";
                        }
                        try
                        {
                            zgswjmc = xzgswjmc[0].InnerText;
                        }
                        catch
                        {
                            zgswjmc = "";
                        }
                        try
                        {
                            zgswskfjDm = xzgswskfjDm[0].InnerText;
                        }
                        catch
                        {
                            zgswskfjDm = "";
                        }
                        try
                        {
                            zgswskfjmc = xzgswskfjmc[0].InnerText;
                        }
                        catch
                        {
                            zgswskfjmc = "";
                        }
                        try
                        {
                            scjydzxzqhszDm = xscjydzxzqhszDm[0].InnerText;
                        }
                        catch
                        {
                            scjydzxzqhszDm = "";
                        }
                        try
                        {
                            jdxzDm = xjdxzDm[0].InnerText;
                        }
                        catch
                        {
                            jdxzDm = "";
                        }
                        try
                        {
                            ssglyDm = xssglyDm[0].InnerText;
                        }
                        catch
                        {
                            ssglyDm = "";
                        }
                        try
                        {
                            // This value is also stored raw, with no length or format check, so an
                            // empty string means the tag was missing.
                            shxydm = xshxydm[0].InnerText;
                        }
                        catch
                        {
                            shxydm = "";
                        }
                        try
                        {
                            gdslxdm = xgdslxDm[0].InnerText;
                        }
                        catch
                        {
                            gdslxdm = "";
                        }
                        try
                        {
                            // The ssdabh tag is stored in the dsssdabh field.
                            dsssdabh = xssdabh[0].InnerText;
                        }
                        catch
                        {
                            dsssdabh = "";
                        }

                        // Every property receives a non-null string, either the tag's text or an
                        // empty string from its catch.
                        TaxpayerRegistrationInfo ss = new TaxpayerRegistrationInfo();
                        ss = new TaxpayerRegistrationInfo
                        {
                            nsrsbh = nsrsbh,
                            nsrmc = nsrmc,
                            djzclxdm = djzclxdm,
                            fddbrxm = fddbrxm,
                            fddbrsfzjlxDm = fddbrsfzjlxDm,
                            fddbrsfzjhm = fddbrsfzjhm,
                            nsrztDm = nsrztDm,
                            hyDm = hyDm,
                            dwlsgxDm = dwlsgxDm,
                            djrq = djrq,
                            zgswjDm = zgswjDm,
                            zgswjmc = zgswjmc,
                            zgswskfjDm = zgswskfjDm,
                            zgswskfjmc = zgswskfjmc,
                            scjydzxzqhszDm = scjydzxzqhszDm,
                            jdxzDm = jdxzDm,
                            ssglyDm = ssglyDm,
                            shxydm = shxydm,
                            gdslxdm = gdslxdm,
                            dsssdabh = dsssdabh,
                        };
                        this.fpSpread1.StopCellEditing();
                        // Rows are added in document order with no de-duplication, so two
                        // identical registration elements yield two records.
                        lnsrdjxx.Add(ss);
                    }

                    // hyDm3 must differ from the hyDm declared above in the same block, and the
                    // other industry locals carry a 3 or 4 suffix in the same way.
                    string fyhyuuid = "";
                    string djxh4 = "";
                    string xh = "";
                    string hyDm3 = "";
                    string yxbz3 = "";
                    string lrrDm4 = "";
                    string lrrq4 = "";
                    string xgrDm4 = "";
                    string xgrq4 = "";
                    string sjgsdq4 = "";

                    // One TaxpayerIndustryInfo is created for each djnsrfyhyGridlb element. Their
                    // djxh values are taken from the response and not compared with the requested
                    // one.
                    foreach (XmlNode NodeOfNSRDJXX_FYXX_list in NSRDJXX_FYXX_list)
                    {
                        //获取目标节点子节点
                        XmlNodeList xfyhyuuid = ((XmlElement)NodeOfNSRDJXX_FYXX_list).GetElementsByTagName("fyhyuuid");
                        XmlNodeList xdjxh4 = ((XmlElement)NodeOfNSRDJXX_FYXX_list).GetElementsByTagName("djxh");
                        XmlNodeList xxh = ((XmlElement)NodeOfNSRDJXX_FYXX_list).GetElementsByTagName("xh");
                        XmlNodeList xhyDm3 = ((XmlElement)NodeOfNSRDJXX_FYXX_list).GetElementsByTagName("hyDm");
                        XmlNodeList xyxbz3 = ((XmlElement)NodeOfNSRDJXX_FYXX_list).GetElementsByTagName("yxbz");
                        XmlNodeList xlrrDm4 = ((XmlElement)NodeOfNSRDJXX_FYXX_list).GetElementsByTagName("lrrDm");
                        XmlNodeList xlrrq4 = ((XmlElement)NodeOfNSRDJXX_FYXX_list).GetElementsByTagName("lrrq");
                        XmlNodeList xxgrDm4 = ((XmlElement)NodeOfNSRDJXX_FYXX_list).GetElementsByTagName("xgrDm");
                        XmlNodeList xxgrq4 = ((XmlElement)NodeOfNSRDJXX_FYXX_list).GetElementsByTagName("xgrq");
                        XmlNodeList xsjgsdq4 = ((XmlElement)NodeOfNSRDJXX_FYXX_list).GetElementsByTagName("sjgsdq");

                        // Every field in the industry loop is stored raw, including lrrq4 and
                        // xgrq4, while the goods loop formats tags with the same names.
                        try
                        {
                            fyhyuuid = xfyhyuuid[0].InnerText;
                        }
                        catch
                        {
                            fyhyuuid = "";
                        }
                        try
                        {
                            djxh4 = xdjxh4[0].InnerText;
                        }
                        catch
                        {
                            djxh4 = "";
                        }
                        try
                        {
                            xh = xxh[0].InnerText;
                        }
                        catch
                        {
                            xh = "";
                        }
                        try
                        {
                            hyDm3 = xhyDm3[0].InnerText;
                        }
                        catch
                        {
                            hyDm3 = "";
                        }
                        try
                        {
                            yxbz3 = xyxbz3[0].InnerText;
                        }
                        catch
                        {
                            yxbz3 = "";
                        }
                        try
                        {
                            lrrDm4 = xlrrDm4[0].InnerText;
                        }
                        catch
                        {
                            lrrDm4 = "";
                        }
                        try
                        {
                            lrrq4 = xlrrq4[0].InnerText;
                        }
                        catch
                        {
                            lrrq4 = "";
                        }
                        try
                        {
                            xgrDm4 = xxgrDm4[0].InnerText;
                        }
                        catch
                        {
                            xgrDm4 = "";
                        }
                        try
                        {
                            xgrq4 = xxgrq4[0].InnerText;
                        }
                        catch
                        {
                            xgrq4 = "";
                        }
                        try
                        {
                            sjgsdq4 = xsjgsdq4[0].InnerText;
                        }
                        catch
                        {
                            sjgsdq4 = "";
                        }

                        // The industry records keep the reply's casing for lrrDm and xgrDm in
                        // their property names, unlike the certificate records, which store those
                        // values as lrrdm and xgrdm.
                        TaxpayerIndustryInfo ss = new TaxpayerIndustryInfo();
                        ss = new TaxpayerIndustryInfo
                        {
                            fyhyuuid = fyhyuuid,
                            djxh = djxh4,
                            xh = xh,
                            hyDm = hyDm3,
                            yxbz = yxbz3,
                            lrrDm = lrrDm4,
                            lrrq = lrrq4,
                            xgrDm = xgrDm4,
                            xgrq = xgrq4,
                            sjgsdq = sjgsdq4,
                        };
                        this.fpSpread1.StopCellEditing();
                        // Industry rows are appended in document order, and their count is
                        // independent of the number of registration rows.
                        lnsrdjxx_fyxx.Add(ss);
                    }

                    //给全局list赋值
                    TaxpayerRegistrationInfos = lnsrdjxx;
                    // Once this runs, all six list fields set by this method hold results from
                    // this call's two replies.
                    TaxpayerRegistrationAttachmentList = lnsrdjxx_fyxx;
                }
                else
                {
                    // Reached when the response has neither registration nor industry elements.
                    MessageEx.ShowWarnMsg("电子税务局系统提示：\r\n\r\n获取纳税人登记信息子节点失败！");
                    // Save is turned off here, yet the certificate lists published a moment
                    // earlier stay in their fields. Only the registration lists keep their
                    // previous values.
                    tsbSave.Enabled = false;
                    WaitFormService.CloseWaitForm();
                    return;
                }


            }
            else
            {
                // The registration failure text is shown unchanged, and, as in the branch above,
                // the certificate lists already assigned remain in the fields even though the load
                // stops.
                MessageEx.ShowWarnMsg(Resultdjxx.Value);
                tsbSave.Enabled = false;
                WaitFormService.CloseWaitForm();
                return;
            }

            #endregion
            #endregion

            // Runs only after both queries succeeded and all lists are assigned. The wait form is
            // closed afterwards on this path.
            Data_Loading();
            // The wait form is closed only after Data_Loading returns, so it stays up while
            // Data_Loading runs. If Data_Loading throws, this call is skipped.
            WaitFormService.CloseWaitForm();

        }
    }
}
