/*
 * Downloads the environmental-tax base data for the spreadsheet's active sheet from remote
 * services and keeps the parsed records in the form's list fields. The active sheet's Tag decides
 * which of three requests run: tag 10121021 runs all three in order, 10121022 runs only the
 * second, 10121025 runs only the third, and any other tag runs none. Each request sends the output
 * of Get_Bw passed through SB_CompressStr.Compress. On success the reply is loaded as XML, the
 * child values of each repeated grid element are read into model objects, and the matching list
 * field is replaced with the new list. A failed request shows the reply text as a warning and
 * disables the form, and a failure in the first or second request also stops the requests after
 * it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using TS_HBS_10121022 = Pelbevio.eTax.TaxService.Model.TS_HBS_10121022;
using TS_HBS_10121025 = Pelbevio.eTax.TaxService.Model.TS_HBS_10121025;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_CJB : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Takes no arguments. Its only input is fpSpread1's active sheet. Its only effects are on
        /// the list_hbs_10121021, list_hbs_10121021_main, list_hbs_10121022 and list_hbs_10121025
        /// fields, on message boxes and on the form's Enabled state. A field is swapped for a
        /// freshly built list only when the reply contains at least one grid row, so a reply
        /// without rows leaves the earlier data in place.
        /// </summary>
        void Data_Download()
        {
            SheetView sheet1 = fpSpread1.ActiveSheet;
            // Concatenating with an empty string turns a null Tag into "". An untagged sheet
            // therefore matches none of the codes below, and the method ends without sending any
            // request. A non-string Tag is compared through its ToString text.
            string tag = fpSpread1.ActiveSheet.Tag + "";
            // These three locals are shared by all blocks. Each block assigns them before reading
            // them, so no value from an earlier request is read by a later block.
            string sb_Xml;
            string MqString;
            DsResult drRs;

            // Only the combined tag enters this block. The same tag is also accepted by the two
            // blocks after it, so a 10121021 sheet triggers three requests in sequence, each with
            // a body built from a fresh Get_Bw call.
            if (tag == "10121021")
            {
                #region 环保税共性信息采集表

                // Get_Bw is called again here and in each later block. Its result goes through
                // SB_CompressStr.Compress and is then used as the request body.
                sb_Xml = SB_CompressStr.Compress(Get_Bw());
                MqString = sb_Xml;
                // The first argument names the remote service for this block. When drRs.Flag is
                // set, drRs.Value is parsed as the reply XML. When Flag is clear, Value is shown
                // to the user unchanged in the else branch.
                drRs = new DsSoap().Submit_Request("SJJZ.SB.HBS.HBSHJBHJCXXCJ.Commom", MqString);
                if (drRs.Flag)
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    // A null resolver stops LoadXml from resolving any external DTD or entity that
                    // the reply refers to.
                    xmlDocument.XmlResolver = null;
                    // LoadXml throws XmlException if a reply marked successful is not well-formed
                    // XML, and nothing in this method catches it.
                    xmlDocument.LoadXml(drRs.Value);
                    XmlDocument xmlDocResult = new XmlDocument();
                    xmlDocResult.XmlResolver = null;
                    // Assigning InnerXml reparses the serialized text into a separate document,
                    // and the return-state message node is then looked up in that copy by path.
                    xmlDocResult.InnerXml = xmlDocument.InnerXml;
                    XmlNode Err_Msg = SBBW_XmlOpr.GetNodeByPath(xmlDocResult, "tiripPackage/returnState/returnMessage");
                    List<TaxSourceRecord> lisSB = new List<TaxSourceRecord>();
                    List<TS_HBS_10121021_MAIN> lisSB_main = new List<TS_HBS_10121021_MAIN>();
                    XmlElement xe = xmlDocument.DocumentElement;
                    // GetElementsByTagName matches descendants at any depth, not only direct
                    // children, so grid elements nested anywhere under the root are collected.
                    XmlNodeList nodeList = xe.GetElementsByTagName("HjbhsSyxxGridlb");
                    XmlNodeList nodeList_main = xe.GetElementsByTagName("DJHbsjcxxcjbVO");
                    // The right-hand test holds for any count, so this branch runs whenever at
                    // least one HjbhsSyxxGridlb element exists, and the main list may then come
                    // out empty. For example, a reply with two grid rows and no DJHbsjcxxcjbVO
                    // element yields two source records and zero main records.
                    if (nodeList.Count > 0 && nodeList_main.Count >= 0)
                    {
                        // Declared outside the loop, so each iteration overwrites them.
                        // hbsjcxxuuid, jdxzDm, xzqhszDm and zgswskfjDm are assigned again by the
                        // main-record loop further down.
                        string syuuid = "";
                        string hbsjcxxuuid = "";
                        string pwxkzbh = "";
                        string scjydz = "";
                        string yxqq = "";
                        string yxqz = "";
                        string zywrwlbDm = "";
                        string hgbhssybh = "";
                        string pfkbh = "";
                        string pfkmc = "";
                        string jdxzDm = "";
                        string pfkwz = "";
                        string jd2 = "";
                        string wd = "";
                        string pffsDm = "";
                        string wspfqxDm = "";
                        string pfklxDm = "";
                        string dqwrwpfklbDm = "";
                        string zgswskfjDm = "";
                        string gjhbjgDm = "";
                        string syyxqq = "";
                        string syyxqz = "";
                        string xzqhszDm = "";
                        string yxbz = "";
                        string pfkwybm = "";
                        string sbbz = "";
                        string xkzfbwybm = "";
                        string wbjhpfkuuid = "";
                        // One TaxSourceRecord is built for each grid element, in document order.
                        foreach (XmlNode node in nodeList)
                        {
                            // Each lookup searches every descendant of this grid element. If a tag
                            // occurs more than once inside one row, only the first match in
                            // document order is used below.
                            XmlNodeList syuuids = ((XmlElement) node).GetElementsByTagName("syuuid");
                            XmlNodeList hbsjcxxuuids = ((XmlElement) node).GetElementsByTagName("hbsjcxxuuid");
                            XmlNodeList pwxkzbhs = ((XmlElement) node).GetElementsByTagName("pwxkzbh");
                            XmlNodeList scjydzs = ((XmlElement) node).GetElementsByTagName("scjydz");
                            XmlNodeList yxqqs = ((XmlElement) node).GetElementsByTagName("yxqq");
                            XmlNodeList yxqzs = ((XmlElement) node).GetElementsByTagName("yxqz");
                            XmlNodeList zywrwlbDms = ((XmlElement) node).GetElementsByTagName("zywrwlbDm");
                            XmlNodeList hgbhssybhs = ((XmlElement) node).GetElementsByTagName("hgbhssybh");
                            XmlNodeList pfkbhs = ((XmlElement) node).GetElementsByTagName("pfkbh");
                            XmlNodeList pfkmcs = ((XmlElement) node).GetElementsByTagName("pfkmc");
                            XmlNodeList jdxzDms = ((XmlElement) node).GetElementsByTagName("jdxzDm");
                            XmlNodeList pfkwzs = ((XmlElement) node).GetElementsByTagName("pfkwz");
                            XmlNodeList jd2s = ((XmlElement) node).GetElementsByTagName("jd2");
                            XmlNodeList wds = ((XmlElement) node).GetElementsByTagName("wd");
                            XmlNodeList pffsDms = ((XmlElement) node).GetElementsByTagName("pffsDm");
                            XmlNodeList wspfqxDms = ((XmlElement) node).GetElementsByTagName("wspfqxDm");
                            XmlNodeList pfklxDms = ((XmlElement) node).GetElementsByTagName("pfklxDm");
                            XmlNodeList dqwrwpfklbDms = ((XmlElement) node).GetElementsByTagName("dqwrwpfklbDm");
                            XmlNodeList zgswskfjDms = ((XmlElement) node).GetElementsByTagName("zgswskfjDm");
                            XmlNodeList gjhbjgDms = ((XmlElement) node).GetElementsByTagName("gjhbjgDm");
                            XmlNodeList syyxqqs = ((XmlElement) node).GetElementsByTagName("syyxqq");
                            XmlNodeList syyxqzs = ((XmlElement) node).GetElementsByTagName("syyxqz");
                            XmlNodeList xzqhszDms = ((XmlElement) node).GetElementsByTagName("xzqhszDm");
                            XmlNodeList yxbzs = ((XmlElement) node).GetElementsByTagName("yxbz");
                            XmlNodeList pfkwybms = ((XmlElement) node).GetElementsByTagName("pfkwybm");
                            XmlNodeList sbbzs = ((XmlElement) node).GetElementsByTagName("sbbz");
                            XmlNodeList xkzfbwybms = ((XmlElement) node).GetElementsByTagName("xkzfbwybm");
                            XmlNodeList wbjhpfkuuids = ((XmlElement) node).GetElementsByTagName("wbjhpfkuuid");

                            // Every field here follows the same rule. A missing element gives an
                            // empty string. Otherwise the InnerText of the first match passes
                            // through TS_BB_TextToCode.TS_NULLToEmpty.
                            syuuid = syuuids.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((syuuids[0].InnerText)) : "";
                            hbsjcxxuuid = hbsjcxxuuids.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((hbsjcxxuuids[0].InnerText)) : "";
                            pwxkzbh = pwxkzbhs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((pwxkzbhs[0].InnerText)) : "";
                            scjydz = scjydzs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((scjydzs[0].InnerText)) : "";
                            yxqq = yxqqs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((yxqqs[0].InnerText)) : "";
                            yxqz = yxqzs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((yxqzs[0].InnerText)) : "";
                            zywrwlbDm = zywrwlbDms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((zywrwlbDms[0].InnerText)) : "";
                            hgbhssybh = hgbhssybhs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((hgbhssybhs[0].InnerText)) : "";
                            pfkbh = pfkbhs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((pfkbhs[0].InnerText)) : "";
                            pfkmc = pfkmcs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((pfkmcs[0].InnerText)) : "";
                            jdxzDm = jdxzDms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((jdxzDms[0].InnerText)) : "";
                            pfkwz = pfkwzs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((pfkwzs[0].InnerText)) : "";
                            // Unlike the other fields, jd2 and wd fall back to "0" both when the
                            // element is missing and when its text is empty or whitespace. These
                            // two values are later passed to Convert.ToDecimal, which throws
                            // FormatException on an empty string. For example, <jd2> </jd2> yields
                            // "0" and JD becomes 0m. Non-numeric text still reaches
                            // Convert.ToDecimal, which parses with the current culture and throws
                            // if the text is not a number.
                            jd2 = jd2s.Count > 0 && !string.IsNullOrWhiteSpace(jd2s[0].InnerText) ? TS_BB_TextToCode.TS_NULLToEmpty((jd2s[0].InnerText)) : "0";
                            wd = wds.Count > 0 && !string.IsNullOrWhiteSpace(wds[0].InnerText) ? TS_BB_TextToCode.TS_NULLToEmpty((wds[0].InnerText)) : "0";
                            pffsDm = pffsDms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((pffsDms[0].InnerText)) : "";
                            wspfqxDm = wspfqxDms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((wspfqxDms[0].InnerText)) : "";
                            pfklxDm = pfklxDms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((pfklxDms[0].InnerText)) : "";
                            dqwrwpfklbDm = dqwrwpfklbDms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((dqwrwpfklbDms[0].InnerText)) : "";
                            zgswskfjDm = zgswskfjDms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((zgswskfjDms[0].InnerText)) : "";
                            gjhbjgDm = gjhbjgDms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((gjhbjgDms[0].InnerText)) : "";
                            syyxqq = syyxqqs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((syyxqqs[0].InnerText)) : "";
                            syyxqz = syyxqzs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((syyxqzs[0].InnerText)) : "";
                            xzqhszDm = xzqhszDms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((xzqhszDms[0].InnerText)) : "";
                            yxbz = yxbzs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((yxbzs[0].InnerText)) : "";
                            pfkwybm = pfkwybms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((pfkwybms[0].InnerText)) : "";
                            sbbz = sbbzs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((sbbzs[0].InnerText)) : "";
                            xkzfbwybm = xkzfbwybms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((xkzfbwybms[0].InnerText)) : "";
                            wbjhpfkuuid = wbjhpfkuuids.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((wbjhpfkuuids[0].InnerText)) : "";

                            TaxSourceRecord model = new TaxSourceRecord();
                            // Several XML tags are stored under differently named properties:
                            // zywrwlbDm goes to PFKDL, hgbhssybh to SYBH, xzqhszDm to XZQH,
                            // pfklxDm to XKZGKYQ, gjhbjgDm to HJBHZGBM and zgswskfjDm to ZGSWJ.
                            // Tags and properties must therefore be matched through this
                            // initializer rather than by spelling. czfs gets the same fixed
                            // literal on every downloaded record.
                            model = new TaxSourceRecord
                            {
                                PWXKZBH = pwxkzbh,
                                SCJYCSDZ = scjydz,
                                XKZYXQXQ = yxqq,
                                XKZYXQXZ = yxqz,
                                PFKDL = zywrwlbDm,
                                SYBH = hgbhssybh,
                                SYYXQXQ = syyxqq,
                                SYYXQXZ = syyxqz,
                                PFKBH = pfkbh,
                                PFKMC = pfkmc,
                                XZQH = xzqhszDm,
                                JDXZ = jdxzDm,
                                PFKWZ = pfkwz,
                                JD = Convert.ToDecimal(jd2),
                                WD = Convert.ToDecimal(wd),
                                PFFS = pffsDm,
                                PSQX = wspfqxDm,
                                XKZGKYQ = pfklxDm,
                                DQWRWPFKLB = dqwrwpfklbDm,
                                HJBHZGBM = gjhbjgDm,
                                ZGSWJ = zgswskfjDm,
                                czfs = "修改",
                                hbsjcxxuuid = hbsjcxxuuid,
                                pfkwybm = pfkwybm,
                                sbbz = sbbz,
                                syuuid = syuuid,
                                xkzfbwybm = xkzfbwybm,
                                yxbz = yxbz,
                                wbjhpfkuuid = wbjhpfkuuid
                            };
                            // Ends any cell edit in progress on the spreadsheet control. It runs
                            // once for each parsed record, before the record is added to the list.
                            fpSpread1.StopCellEditing();
                            lisSB.Add(model);
                        }

                        // Values for the main record. They are declared outside the loop as well,
                        // but each iteration looks every one of them up again and builds its own
                        // model, so one main record is produced for each DJHbsjcxxcjbVO element.
                        string nsrsbh = "";
                        string nsrmc = "";
                        string djxh = "";
                        string hblxr = "";
                        string lxdh = "";
                        string zywrwlbsDm = "";
                        string sfcycycsfjsbz = "";
                        string sfqdpwxkzbz = "";
                        string tbrq = "";
                        string tbrxm = "";
                        string zgswjgDm = "";
                        string jbr = "";
                        string lrrq = "";
                        string sfscxwsjzclcs = "";
                        string sfsshljjzclcs = "";
                        string sfczhygc = "";
                        string gtfwsbbz = "";
                        // This loop also assigns hbsjcxxuuid, jdxzDm, xzqhszDm and zgswskfjDm,
                        // which were declared for the grid loop above. The source records were
                        // already built from those values before this point, so the new
                        // assignments do not alter them.
                        foreach (XmlNode node in nodeList_main)
                        {
                            // As in the grid loop, each lookup searches all descendants of this
                            // element and only the first match is used.
                            XmlNodeList nsrsbhs = ((XmlElement) node).GetElementsByTagName("nsrsbh");
                            XmlNodeList nsrmcs = ((XmlElement) node).GetElementsByTagName("nsrmc");
                            XmlNodeList hbsjcxxuuids = ((XmlElement) node).GetElementsByTagName("hbsjcxxuuid");
                            XmlNodeList djxhs = ((XmlElement) node).GetElementsByTagName("djxh");
                            XmlNodeList hblxrs = ((XmlElement) node).GetElementsByTagName("hblxr");
                            XmlNodeList lxdhs = ((XmlElement) node).GetElementsByTagName("lxdh");
                            XmlNodeList zywrwlbsDms = ((XmlElement) node).GetElementsByTagName("zywrwlbsDm");
                            XmlNodeList sfcycycsfjsbzs = ((XmlElement) node).GetElementsByTagName("sfcycycsfjsbz");
                            XmlNodeList sfqdpwxkzbzs = ((XmlElement) node).GetElementsByTagName("sfqdpwxkzbz");
                            XmlNodeList tbrqs = ((XmlElement) node).GetElementsByTagName("tbrq");
                            XmlNodeList tbrxms = ((XmlElement) node).GetElementsByTagName("tbrxm");
                            XmlNodeList zgswjgDms = ((XmlElement) node).GetElementsByTagName("zgswjgDm");
                            XmlNodeList jbrs = ((XmlElement) node).GetElementsByTagName("jbr");
                            XmlNodeList lrrqs = ((XmlElement) node).GetElementsByTagName("lrrq");
                            XmlNodeList sfscxwsjzclcss = ((XmlElement) node).GetElementsByTagName("sfscxwsjzclcs");
                            XmlNodeList sfsshljjzclcss = ((XmlElement) node).GetElementsByTagName("sfsshljjzclcs");
                            XmlNodeList sfczhygcs = ((XmlElement) node).GetElementsByTagName("sfczhygc");
                            XmlNodeList jdxzDms = ((XmlElement) node).GetElementsByTagName("jdxzDm");
                            XmlNodeList xzqhszDms = ((XmlElement) node).GetElementsByTagName("xzqhszDm");
                            XmlNodeList zgswskfjDms = ((XmlElement) node).GetElementsByTagName("zgswskfjDm");
                            XmlNodeList gtfwsbbzs = ((XmlElement) node).GetElementsByTagName("gtfwsbbz");

                            // Same missing-element rule as the grid loop, with no numeric
                            // fallback. Every value here is assigned to the model as a string,
                            // without conversion.
                            hbsjcxxuuid = hbsjcxxuuids.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((hbsjcxxuuids[0].InnerText)) : "";
                            djxh = djxhs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((djxhs[0].InnerText)) : "";
                            hblxr = hblxrs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((hblxrs[0].InnerText)) : "";
                            lxdh = lxdhs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((lxdhs[0].InnerText)) : "";
                            zywrwlbsDm = zywrwlbsDms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((zywrwlbsDms[0].InnerText)) : "";
                            sfcycycsfjsbz = sfcycycsfjsbzs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((sfcycycsfjsbzs[0].InnerText)) : "";
                            sfqdpwxkzbz = sfqdpwxkzbzs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((sfqdpwxkzbzs[0].InnerText)) : "";
                            tbrq = tbrqs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((tbrqs[0].InnerText)) : "";
                            tbrxm = tbrxms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((tbrxms[0].InnerText)) : "";
                            zgswjgDm = zgswjgDms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((zgswjgDms[0].InnerText)) : "";
                            jbr = jbrs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((jbrs[0].InnerText)) : "";
                            nsrsbh = nsrsbhs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((nsrsbhs[0].InnerText)) : "";
                            nsrmc = nsrmcs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((nsrmcs[0].InnerText)) : "";
                            lrrq = lrrqs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((lrrqs[0].InnerText)) : "";
                            sfscxwsjzclcs = sfscxwsjzclcss.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((sfscxwsjzclcss[0].InnerText)) : "";
                            sfsshljjzclcs = sfsshljjzclcss.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((sfsshljjzclcss[0].InnerText)) : "";
                            sfczhygc = sfczhygcs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((sfczhygcs[0].InnerText)) : "";
                            jdxzDm = jdxzDms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((jdxzDms[0].InnerText)) : "";
                            xzqhszDm = xzqhszDms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((xzqhszDms[0].InnerText)) : "";
                            zgswskfjDm = zgswskfjDms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((zgswskfjDms[0].InnerText)) : "";
                            gtfwsbbz = gtfwsbbzs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((gtfwsbbzs[0].InnerText)) : "";
                            TS_HBS_10121021_MAIN model = new TS_HBS_10121021_MAIN();
                            // The properties of this model keep the XML tag names, unlike
                            // TaxSourceRecord above, so each tag maps to the property of the same
                            // name.
                            model = new TS_HBS_10121021_MAIN
                            {
                                nsrmc = nsrmc,
                                djxh = djxh,
                                hblxr = hblxr,
                                lxdh = lxdh,
                                zywrwlbsDm = zywrwlbsDm,
                                sfcycycsfjsbz = sfcycycsfjsbz,
                                sfqdpwxkzbz = sfqdpwxkzbz,
                                tbrq = tbrq,
                                tbrxm = tbrxm,
                                zgswjgDm = zgswjgDm,
                                jbr = jbr,
                                nsrsbh = nsrsbh,
                                lrrq = lrrq,
                                sfscxwsjzclcs = sfscxwsjzclcs,
                                jdxzDm = jdxzDm,
                                xzqhszDm = xzqhszDm,
                                zgswskfjDm = zgswskfjDm,
                                hbsjcxxuuid = hbsjcxxuuid,
                                sfczhygc = sfczhygc,
                                sfsshljjzclcs = sfsshljjzclcs,
                                gtfwsbbz = gtfwsbbz
                            };
                            // Ends any pending cell edit before the main record is added, just as
                            // in the grid loop.
                            fpSpread1.StopCellEditing();
                            lisSB_main.Add(model);
                        }

                        // Both fields are replaced only after both loops finish. If
                        // Convert.ToDecimal throws inside the grid loop, the previously downloaded
                        // lists are left untouched.
                        if (list_hbs_10121021 == null)
                        {
                            list_hbs_10121021 = lisSB;
                        }
                        else
                        {
                            // Clear empties the old list object itself, so any other code still
                            // holding that reference sees zero records. Only after that is the
                            // field pointed at the new list.
                            list_hbs_10121021.Clear();
                            list_hbs_10121021 = lisSB;
                        }
                        if (list_hbs_10121021_main == null)
                        {
                            list_hbs_10121021_main = lisSB_main;
                        }
                        else
                        {
                            // Same handling for the main-record list: the old list object is
                            // emptied, then replaced by the list built here.
                            list_hbs_10121021_main.Clear();
                            list_hbs_10121021_main = lisSB_main;
                        }
                    }
                    else
                    {
                        // With no grid rows, the warning to close and retry is shown only when
                        // both lists were loaded earlier. On a first download whose reply has no
                        // rows, both fields stay null and no message appears.
                        if (list_hbs_10121021 != null && list_hbs_10121021_main != null)
                        {
                            MessageEx.ShowWarnMsg("尝试获取环保税基础信息失败。请关闭后重试！");
                            // Disabling the form blocks further input. Unlike a failed request,
                            // this path does not return, so the later requests for a 10121021
                            // sheet still run.
                            this.Enabled = false;
                        }
                    }
                }
                else
                {
                    // On a failed request the reply text itself becomes the warning. The form is
                    // disabled, and the return skips the pollutant and coefficient requests that a
                    // 10121021 sheet would otherwise make.
                    MessageEx.ShowWarnMsg(drRs.Value);
                    this.Enabled = false;
                    return;
                }
                #endregion
            }

            // Runs for a 10121022 sheet alone, or as the second request for a 10121021 sheet. In
            // the second case it is reached only if the first request succeeded.
            if (tag == "10121022" || tag == "10121021")
            {
                #region 大气、水污染物基础信息采集表

                // Builds a fresh request body, in the same way as the first block, rather than
                // reusing the earlier sb_Xml value.
                sb_Xml = SB_CompressStr.Compress(Get_Bw());
                MqString = sb_Xml;
                // Uses a different service name. Reply handling mirrors the first block but reads
                // a single grid element type and builds no main record.
                drRs = new DsSoap().Submit_Request("SJJZ.SB.HBS.HBSDQSWRXXCJ.Commom", MqString);
                if (drRs.Flag)
                {

                    var xmlDocument = new XmlDocument();
                    // As in the first block, a null resolver keeps LoadXml from resolving external
                    // references in the reply.
                    xmlDocument.XmlResolver = null;
                    xmlDocument.LoadXml(drRs.Value);
                    var xmlDocResult = new XmlDocument();
                    xmlDocResult.XmlResolver = null;
                    xmlDocResult.InnerXml = xmlDocument.InnerXml;
                    var Err_Msg = SBBW_XmlOpr.GetNodeByPath(xmlDocResult, "tiripPackage/returnState/returnMessage");
                    var lisSB = new List<TS_HBS_10121022>();
                    var xe = xmlDocument.DocumentElement;
                    // Only DqswrwjcxxcjGridlb elements are read, and each one becomes one
                    // TS_HBS_10121022.
                    var nodeList = xe.GetElementsByTagName("DqswrwjcxxcjGridlb");

                    // With no rows, list_hbs_10121022 keeps its previous contents, or stays null
                    // if nothing was loaded before.
                    if (nodeList.Count > 0)
                    {
                        // Overwritten on each iteration. Several tags map to renamed fields:
                        // zspmDm goes to ZSPM, zxbz1 to BZPFXZ_ZXBZ, bzndz to BZPFXZ_BZNDZ,
                        // wrwpfljsffDm to WRWPFLJSFF, zywrwlbDm to PFKDL and zszmDm to ZSZM.
                        string dqswrwjcxxuuid = "";
                        string syuuid = "";
                        string ZSPM = "";
                        string XKPFNDXZ = "";
                        string BZPFXZ_ZXBZ = "";
                        string BZPFXZ_BZNDZ = "";
                        string WRWPFLJSFF = "";
                        string yxbz = "";
                        string PFKDL = "";
                        string SYBH = "";
                        string PFKBH = "";
                        string PFKMC = "";
                        string sbbz = "";
                        string ZSZM = "";
                        string pfkwybm = "";
                        string pwxkzbh = "";
                        string xkxzuuid = "";
                        foreach (XmlNode node in nodeList)
                        {
                            // Descendant lookups; only the first match of each tag within the row
                            // is used below.
                            XmlNodeList dqswrwjcxxuuids = ((XmlElement) node).GetElementsByTagName("dqswrwjcxxuuid");
                            XmlNodeList syuuids = ((XmlElement) node).GetElementsByTagName("syuuid");
                            XmlNodeList zspmDms = ((XmlElement) node).GetElementsByTagName("zspmDm");
                            XmlNodeList xkpfndxzs = ((XmlElement) node).GetElementsByTagName("xkpfndxz");
                            XmlNodeList zxbz1s = ((XmlElement) node).GetElementsByTagName("zxbz1");
                            XmlNodeList bzndzs = ((XmlElement) node).GetElementsByTagName("bzndz");
                            XmlNodeList wrwpfljsffDms = ((XmlElement) node).GetElementsByTagName("wrwpfljsffDm");
                            XmlNodeList yxbzs = ((XmlElement) node).GetElementsByTagName("yxbz");
                            XmlNodeList zywrwlbDms = ((XmlElement) node).GetElementsByTagName("zywrwlbDm");
                            XmlNodeList hgbhssybhs = ((XmlElement) node).GetElementsByTagName("hgbhssybh");
                            XmlNodeList pfkbhs = ((XmlElement) node).GetElementsByTagName("pfkbh");
                            XmlNodeList pfkmcs = ((XmlElement) node).GetElementsByTagName("pfkmc");
                            XmlNodeList sbbzs = ((XmlElement) node).GetElementsByTagName("sbbz");
                            XmlNodeList zszmDms = ((XmlElement) node).GetElementsByTagName("zszmDm");
                            XmlNodeList pfkwybms = ((XmlElement) node).GetElementsByTagName("pfkwybm");
                            XmlNodeList pwxkzbhs = ((XmlElement) node).GetElementsByTagName("pwxkzbh");
                            XmlNodeList xkxzuuids = ((XmlElement) node).GetElementsByTagName("xkxzuuid");

                            dqswrwjcxxuuid = dqswrwjcxxuuids.Count > 0
                                ? TS_BB_TextToCode.TS_NULLToEmpty((dqswrwjcxxuuids[0].InnerText))
                                : "";
                            syuuid = syuuids.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((syuuids[0].InnerText)) : "";
                            ZSPM = zspmDms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((zspmDms[0].InnerText)) : "";
                            // XKPFNDXZ and BZPFXZ_BZNDZ default to "0" only when the element is
                            // missing. An element that is present but empty passes through
                            // TS_NULLToEmpty and is handed to ChangeDataToD as returned. This
                            // differs from the whitespace check used for jd2 and wd in the first
                            // block.
                            XKPFNDXZ = xkpfndxzs.Count > 0
                                ? TS_BB_TextToCode.TS_NULLToEmpty((xkpfndxzs[0].InnerText))
                                : "0";
                            BZPFXZ_ZXBZ = zxbz1s.Count > 0
                                ? TS_BB_TextToCode.TS_NULLToEmpty((zxbz1s[0].InnerText))
                                : "";
                            BZPFXZ_BZNDZ = bzndzs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((bzndzs[0].InnerText)) : "0";
                            WRWPFLJSFF = wrwpfljsffDms.Count > 0
                                ? TS_BB_TextToCode.TS_NULLToEmpty((wrwpfljsffDms[0].InnerText))
                                : "";
                            yxbz = yxbzs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((yxbzs[0].InnerText)) : "";
                            PFKDL = zywrwlbDms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((zywrwlbDms[0].InnerText)) : "";
                            SYBH = hgbhssybhs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((hgbhssybhs[0].InnerText)) : "";
                            PFKBH = pfkbhs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((pfkbhs[0].InnerText)) : "";
                            PFKMC = pfkmcs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((pfkmcs[0].InnerText)) : "";
                            sbbz = sbbzs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((sbbzs[0].InnerText)) : "";
                            ZSZM = zszmDms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((zszmDms[0].InnerText)) : "";
                            pfkwybm = pfkwybms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((pfkwybms[0].InnerText)) : "";
                            pwxkzbh = pwxkzbhs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((pwxkzbhs[0].InnerText)) : "";
                            xkxzuuid = xkxzuuids.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((xkxzuuids[0].InnerText)) : "";

                            // Only XKPFNDXZ and BZPFXZ_BZNDZ go through ChangeDataToD. All other
                            // values are stored as the strings read above.
                            var model = new TS_HBS_10121022
                            {
                                dqswrwjcxxuuid = dqswrwjcxxuuid,
                                syuuid = syuuid,
                                ZSPM = ZSPM,
                                XKPFNDXZ = ChangeDataToD(XKPFNDXZ),
                                BZPFXZ_ZXBZ = BZPFXZ_ZXBZ,
                                BZPFXZ_BZNDZ = ChangeDataToD(BZPFXZ_BZNDZ),
                                WRWPFLJSFF = WRWPFLJSFF,
                                yxbz = yxbz,
                                PFKDL = PFKDL,
                                SYBH = SYBH,
                                PFKBH = PFKBH,
                                PFKMC = PFKMC,
                                sbbz = sbbz,
                                ZSZM = ZSZM,
                                pfkwybm = pfkwybm,
                                pwxkzbh = pwxkzbh,
                                xkxzuuid = xkxzuuid
                            };
                            // Ends any pending cell edit before each pollutant record is added.
                            fpSpread1.StopCellEditing();
                            lisSB.Add(model);
                        }
                        // The field is replaced only after every row has been parsed, so an
                        // exception inside the loop leaves the previous list in place.
                        if (list_hbs_10121022 == null)
                        {
                            list_hbs_10121022 = lisSB;
                        }
                        else
                        {
                            // Empties the old list object for any other holder of that reference,
                            // then points the field at the new list.
                            list_hbs_10121022.Clear();
                            list_hbs_10121022 = lisSB;
                        }
                    }
                    else
                    {
                        // The warning to close and retry appears only if an earlier download
                        // exists. A first reply without rows leaves the field null and shows no
                        // message.
                        if (list_hbs_10121022 != null)
                        {
                            MessageEx.ShowWarnMsg("尝试获取大气、水污染物基础信息采集表失败。请关闭后重试！");
                            this.Enabled = false;
                        }
                    }
                }
                else
                {
                    // A failure here disables the form and returns, so a 10121021 sheet never
                    // reaches the coefficient request.
                    MessageEx.ShowWarnMsg(drRs.Value);
                    this.Enabled = false;
                    return;
                }
                #endregion
            }

            // Runs for a 10121025 sheet alone, or last for a 10121021 sheet. In the second case it
            // is reached only if both earlier requests succeeded.
            if (tag == "10121025" || tag == "10121021")
            {
                #region 产排污系数基础信息采集表

                // Builds a fresh request body for this service, as the earlier blocks do.
                sb_Xml = SB_CompressStr.Compress(Get_Bw());
                MqString = sb_Xml;
                // Third service name. The reply is parsed in the same way as the pollutant block,
                // with one grid element type and no main record.
                drRs = new DsSoap().Submit_Request("SJJZ.SB.HBS.HBSCPWXSXXCJ.Commom", MqString);
                if (drRs.Flag)
                {

                    var xmlDocument = new XmlDocument();
                    xmlDocument.XmlResolver = null;
                    xmlDocument.LoadXml(drRs.Value);
                    var xmlDocResult = new XmlDocument();
                    xmlDocResult.XmlResolver = null;
                    xmlDocResult.InnerXml = xmlDocument.InnerXml;
                    var Err_Msg = SBBW_XmlOpr.GetNodeByPath(xmlDocResult, "tiripPackage/returnState/returnMessage");
                    var lisSB = new List<TS_HBS_10121025>();
                    var xe = xmlDocument.DocumentElement;
                    // Each PwxsjcxxcjGridlb element becomes one TS_HBS_10121025.
                    var nodeList = xe.GetElementsByTagName("PwxsjcxxcjGridlb");

                    if (nodeList.Count > 0)
                    {
                        // Several tags map to renamed fields: cpmc1 goes to CPMC, ylmc1 to YLMC,
                        // mdzljsmc to MDJSMC, jsjsdw to JSJS, wrwdwDm to WRWDW and zszmDm to ZSZM.
                        string PWXSUUID = "";
                        string CPMC = "";
                        string YLMC = "";
                        string GYMC = "";
                        string ZSPM = "";
                        string MDJSMC = "";
                        string CWXS = "";
                        string PWXS = "";
                        string yxbz = "";
                        string JSJS = "";
                        string SBBZ = "";
                        string GMDJ = "";
                        string WRWDW = "";
                        string ZSZM = "";
                        string zywrwlbDm = "";
                        string hbsjcxxuuid = "";

                        foreach (XmlNode node in nodeList)
                        {
                            // Descendant lookups within this row; only the first match of each tag
                            // is used.
                            var pwxsuuids = ((XmlElement) node).GetElementsByTagName("pwxsuuid");
                            var cpmc1s = ((XmlElement) node).GetElementsByTagName("cpmc1");
                            var ylmc1s = ((XmlElement) node).GetElementsByTagName("ylmc1");
                            var gymcs = ((XmlElement) node).GetElementsByTagName("gymc");
                            var zspmDms = ((XmlElement) node).GetElementsByTagName("zspmDm");
                            var mdzljsmcs = ((XmlElement) node).GetElementsByTagName("mdzljsmc");
                            var cwxss = ((XmlElement) node).GetElementsByTagName("cwxs");
                            var pwxss = ((XmlElement) node).GetElementsByTagName("pwxs");
                            var yxbzs = ((XmlElement) node).GetElementsByTagName("yxbz");
                            var jsjsdws = ((XmlElement) node).GetElementsByTagName("jsjsdw");
                            var sbbzs = ((XmlElement) node).GetElementsByTagName("sbbz");
                            var gmdjs = ((XmlElement) node).GetElementsByTagName("gmdj");
                            var wrwdwDms = ((XmlElement) node).GetElementsByTagName("wrwdwDm");
                            var zszmDms = ((XmlElement) node).GetElementsByTagName("zszmDm");
                            var zywrwlbDms = ((XmlElement) node).GetElementsByTagName("zywrwlbDm");
                            var hbsjcxxuuids = ((XmlElement) node).GetElementsByTagName("hbsjcxxuuid");


                            // Same missing-element rule as before. Only cwxs and pwxs default to
                            // "0", and those two go through ChangeDataToD when the model is built.
                            PWXSUUID = pwxsuuids.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((pwxsuuids[0].InnerText)) : "";
                            CPMC = cpmc1s.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((cpmc1s[0].InnerText)) : "";
                            YLMC = ylmc1s.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((ylmc1s[0].InnerText)) : "";
                            GYMC = gymcs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((gymcs[0].InnerText)) : "";
                            ZSPM = zspmDms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((zspmDms[0].InnerText)) : "";
                            MDJSMC = mdzljsmcs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((mdzljsmcs[0].InnerText)) : "";
                            // For example, a row without a cwxs element gives CWXS =
                            // ChangeDataToD("0"). A row with an empty <cwxs></cwxs> instead passes
                            // whatever TS_NULLToEmpty returns for the empty text.
                            CWXS = cwxss.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((cwxss[0].InnerText)) : "0";
                            PWXS = pwxss.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((pwxss[0].InnerText)) : "0";
                            yxbz = yxbzs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((yxbzs[0].InnerText)) : "";
                            JSJS = jsjsdws.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((jsjsdws[0].InnerText)) : "";
                            SBBZ = sbbzs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((sbbzs[0].InnerText)) : "";
                            GMDJ = gmdjs.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((gmdjs[0].InnerText)) : "";
                            WRWDW = wrwdwDms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((wrwdwDms[0].InnerText)) : "";
                            ZSZM = zszmDms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((zszmDms[0].InnerText)) : "";
                            zywrwlbDm = zywrwlbDms.Count > 0 ? TS_BB_TextToCode.TS_NULLToEmpty((zywrwlbDms[0].InnerText)) : "";
                            hbsjcxxuuid = hbsjcxxuuids.Count > 0
                                ? TS_BB_TextToCode.TS_NULLToEmpty((hbsjcxxuuids[0].InnerText))
                                : "";

                            TS_HBS_10121025 model = new TS_HBS_10121025();
                            model = new TS_HBS_10121025
                            {
                                PWXSUUID = PWXSUUID,
                                CPMC = CPMC,
                                YLMC = YLMC,
                                GYMC = GYMC,
                                ZSPM = ZSPM,
                                MDJSMC = MDJSMC,
                                CWXS = ChangeDataToD(CWXS),
                                PWXS = ChangeDataToD(PWXS),
                                yxbz = yxbz,
                                JSJS = JSJS,
                                SBBZ = SBBZ,
                                GMDJ = GMDJ,
                                WRWDW = WRWDW,
                                ZSZM = ZSZM,
                                zywrwlbDm = zywrwlbDm,
                                hbsjcxxuuid = hbsjcxxuuid
                            };
                            // Ends any pending cell edit before each coefficient record is added.
                            fpSpread1.StopCellEditing();
                            lisSB.Add(model);
                        }
                        // The field is replaced after the loop completes, so an exception inside
                        // the loop keeps the previous list in place.
                        if (list_hbs_10121025 == null)
                        {
                            list_hbs_10121025 = lisSB;
                        }
                        else
                        {
                            // Empties the old list object before the field is pointed at the new
                            // one.
                            list_hbs_10121025.Clear();
                            list_hbs_10121025 = lisSB;
                        }
                    }
                    else
                    {
                        // The warning to close and retry appears only when an earlier download
                        // exists. Otherwise the field stays null and no message is shown.
                        if (list_hbs_10121025 != null)
                        {
                            MessageEx.ShowWarnMsg("尝试获取产排污系数基础信息采集表失败。请关闭后重试！");
                            this.Enabled = false;
                        }
                    }
                }
                else
                {
                    // As the last block, a failure here needs no return. The reply text is shown,
                    // the form is disabled and the method ends.
                    MessageEx.ShowWarnMsg(drRs.Value);
                    this.Enabled = false;
                }
                #endregion
            }
        }
    }
}
