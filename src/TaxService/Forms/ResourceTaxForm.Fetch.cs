/*
 * Downloads a property's tax detail rows from the remote service, fetches the relief records for
 * each row, and replaces the local copies, and it also handles the buttons in the property sheet.
 * FetchRealEstateTaxItems fills a request template with the property uuid, submits it, and parses
 * two grids of the reply into TS_CXS_CJJZSYMXB and TS_CXS_CZJZSYMXB rows. For each row it keeps,
 * it calls FetchPropertyLandReliefs, which makes a similar request per row uuid and stores
 * TS_CXS_YSJMXZXX records. Both methods act only when the active sheet's Tag is 21099001 and
 * PublicInfo.Sys_Comp is set. fpSpread1_ButtonClick maps columns 8 to 12 of data rows to edit
 * dialogs, a prerequisite check, a fixed warning and voiding of the property.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Model;
using System.Xml;
using System.IO;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.BLL;
using TS_CXS_CJJZSYMXB = Pelbevio.eTax.TaxService.Model.TS_CXS_CJJZSYMXB;
using TS_CXS_CZJZSYMXB = Pelbevio.eTax.TaxService.Model.TS_CXS_CZJZSYMXB;
using TS_CXS_YSJMXZXX = Pelbevio.eTax.TaxService.Model.TS_CXS_YSJMXZXX;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_FCSY : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// 下载从价应税数据
        /// </summary>
        private void FetchRealEstateTaxItems(string FYXXUUID)
        {
            //根据key找到对应的Sheet
            if (((Int32)fpSpread1.ActiveSheet.Tag) == 21099001)
            {
                // Returns without any message when there is no current company, so the caller gets
                // no sign that nothing was fetched.
                if (PublicInfo.Sys_Comp == null) return;
                try
                {
                    XmlDocument GetCJCZYSMX_doc = new XmlDocument();
                    // The request template is read from a path under the application's startup
                    // folder, and a missing or broken file throws into the outer catch, which
                    // shows only the generic failure message.
                    string GetCJCZYSMX_dir = System.IO.Path.Combine(Application.StartupPath, "TaxService\\SBMB\\TaxMLBw_HXZG_SB_CXFCSYMX.xml");
                    GetCJCZYSMX_doc.Load(GetCJCZYSMX_dir);
                    XmlNode cjczysmx_taxml = SBBW_XmlOpr.GetNodeByPath(GetCJCZYSMX_doc, "taxML");
                    // The uuid is written into whatever element comes first under taxML, so the
                    // template's element order decides which request field carries it.
                    cjczysmx_taxml.ChildNodes.Item(0).InnerText = FYXXUUID;
                    string cjczysmx_innerXML = GetCJCZYSMX_doc.InnerXml;


                    DsSoap dsSoap = new DsSoap();
                    // The filled template is compressed with SB_CompressStr before sending, and
                    // the service name picks the query that runs on the server.
                    DsResult dsResult = dsSoap.Submit_Request("SJJZ.SB.QUERYFCSSYMXBYUUID.Commom", SB_CompressStr.Compress(cjczysmx_innerXML));
                    // If Flag is false, Value holds the server's error text, which the else branch
                    // shows to the user.
                    if (dsResult.Flag)
                    {
                        try
                        {
                            // The reply replaces the template in the same document, so every later
                            // path lookup reads the response and no longer reads the request.
                            GetCJCZYSMX_doc.LoadXml(dsResult.Value);
                        }
                        catch (Exception ex)
                        {
                            MessageEx.ShowWarnMsg("提取从价从租应税数据失败 错误信息：局端返回报文格式错误！");
                            Log.Error("加载从价从租应税信息返回报文异常", ex);
                            return;
                        }

                        
                        // These lists collect only the rows that pass the yxbz check, and they are
                        // what gets written to the local tables at the end.
                        List<TS_CXS_CJJZSYMXB> CJModels = new List<TS_CXS_CJJZSYMXB>();
                        List<TS_CXS_CZJZSYMXB> CZModels = new List<TS_CXS_CZJZSYMXB>();

                        //从价
                        cjczysmx_taxml = SBBW_XmlOpr.GetNodeByPath(GetCJCZYSMX_doc, "taxML/fcssyxxcjb/cjjzsymxbGrid");
                        // Each child element of the cjjzsymxbGrid node is one detail row, and its
                        // own children are the fields, matched by element name below.
                        for (int i = 0; i < cjczysmx_taxml.ChildNodes.Count; i++)
                        {
                            TS_CXS_CJJZSYMXB cjjzsymxb = new TS_CXS_CJJZSYMXB();
                            // Every field starts at a default before parsing. yxbz is "Y", so a
                            // row that has no yxbz element is still kept, bgbm is "1", decimals
                            // are 0 and other strings are empty.
                            cjjzsymxb = new TS_CXS_CJJZSYMXB
                            {
                                cjsyuuid = string.Empty,//cjsyuuid
                                fyxxuuid = string.Empty,//fyxxuuid
                                fcyz = 0,//fcyz
                                czwyz = 0,//czwyz
                                czfcmj = 0,//czfcmj
                                jsbl = 0,//jsbl
                                yxqq = string.Empty,//yxqq
                                yxqz = string.Empty,//yxqz
                                ycjsyuuid = string.Empty,//ycjsyuuid
                                zspm_dm = string.Empty,//zspm_dm
                                yxbz = "Y",//yxbz
                                bgbm = "1",//bgbm
                                lrr_dm = string.Empty,//lrr_dm
                                lrrq = string.Empty,//lrrq
                                xgr_dm = string.Empty,//xgr_dm
                                xgrq = string.Empty,//xgrq
                                sjgsdq = string.Empty,//sjgsdq
                                jmxzdmxx=string.Empty,//jmxzdmxx
                                jmshj=0,//jmshj
                            };
                            // A single try covers the whole field loop, so one bad value in any
                            // row ends the method with no rows saved.
                            try
                            {
                                for (int j = 0; j < cjczysmx_taxml.ChildNodes[i].ChildNodes.Count; j++)
                                {
                                    // Names are compared exactly and are case-sensitive. Elements
                                    // with names not listed here are ignored, and if a name
                                    // appears twice the later value overwrites the earlier one.
                                    if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "fyxxuuid")
                                    {
                                        cjjzsymxb.fyxxuuid = cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "cjsyuuid")
                                    {
                                        cjjzsymxb.cjsyuuid = cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "fcyz")
                                    {
                                        // Convert.ToDecimal throws on empty or non-numeric text,
                                        // for example "" or "abc", which lands in the catch below.
                                        // Text like "1250.00" becomes 1250.00m.
                                        cjjzsymxb.fcyz = Convert.ToDecimal(cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "czwyz")
                                    {
                                        cjjzsymxb.czwyz = Convert.ToDecimal(cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "czfcmj")
                                    {
                                        cjjzsymxb.czfcmj = Convert.ToDecimal(cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "jsbl")
                                    {
                                        cjjzsymxb.jsbl = Convert.ToDecimal(cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "yxqq")
                                    {
                                        // The period start and end in these rows are passed
                                        // through TS_BB_CodeToText.get_rq with "bq" before being
                                        // stored. The rent rows store their yxqq and yxqz as
                                        // received.
                                        cjjzsymxb.yxqq = TS_BB_CodeToText.get_rq(cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim(), "bq");
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "yxqz")
                                    {
                                        cjjzsymxb.yxqz = TS_BB_CodeToText.get_rq(cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim(), "bq");
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "yxbz")
                                    {
                                        cjjzsymxb.yxbz = cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "bgbm")
                                    {
                                        cjjzsymxb.bgbm = cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "jmxzdmxx")
                                    {
                                        cjjzsymxb.jmxzdmxx = cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "jmshj")
                                    {
                                        cjjzsymxb.jmshj = Convert.ToDecimal(cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Returning here discards every row gathered so far, and neither
                                // table is touched. Reliefs that FetchPropertyLandReliefs already
                                // stored for earlier rows stay in place.
                                MessageEx.ShowWarnMsg("提取从价应税信息数据失败！ 错误信息：解析报文格式错误1");
                                Log.Error(ex);
                                return;
                            }
                            // Only an exact "Y" keeps the row. Any other value, including "y" or
                            // "N", drops the row, and no reliefs are fetched for it.
                            if (cjjzsymxb.yxbz == "Y")
                            {
                                //通过从价应税UUID提取减免政信息
                                FetchPropertyLandReliefs(cjjzsymxb.cjsyuuid);
                                CJModels.Add(cjjzsymxb);
                            }
                        }

                        //从租
                        cjczysmx_taxml = SBBW_XmlOpr.GetNodeByPath(GetCJCZYSMX_doc, "taxML/fcssyxxcjb/czjzsymxbGrid");
                        // The rent grid is parsed in the same way, from the same reply, into
                        // TS_CXS_CZJZSYMXB rows.
                        for (int i = 0; i < cjczysmx_taxml.ChildNodes.Count; i++)
                        {
                            TS_CXS_CZJZSYMXB czjzsymxb = new TS_CXS_CZJZSYMXB();
                            // Same defaults as the rows above, plus pkbz set to "N" when the reply
                            // has no pkbz element.
                            czjzsymxb = new TS_CXS_CZJZSYMXB
                            {
                                czsyuuid = string.Empty,//czsyuuid
                                fyxxuuid = string.Empty,//fyxxuuid
                                czfnsrsbh = string.Empty,//czfnsrsbh
                                czfnsrmc = string.Empty,//czfnsrmc
                                czmj = 0,//czmj
                                htzjzsr = 0,//htzjzsr
                                htydzlqq = string.Empty,//htydzlqq
                                htydzlqz = string.Empty,//htydzlqz
                                sbzjsr = 0,//sbzjsr
                                sbzjsszlqq = string.Empty,//sbzjsszlqq
                                sbzjsszlqz = string.Empty,//sbzjsszlqz
                                sl_1 = 0,//sl_1
                                yxqq = string.Empty,//yxqq
                                yxqz = string.Empty,//yxqz
                                yczsyuuid = string.Empty,//yczsyuuid
                                yxbz = "Y",//yxbz
                                zspm_dm = string.Empty,//zspm_dm
                                bgbm = "1",//bgbm
                                lrr_dm = string.Empty,//lrr_dm
                                lrrq = string.Empty,//lrrq
                                xgr_dm = string.Empty,//xgr_dm
                                xgrq = string.Empty,//xgrq
                                sjgsdq = string.Empty,//sjgsdq
                                pkbz = "N",
                                jmxzdmxx = string.Empty,//jmxzdmxx
                                jmshj = 0,//jmshj
                            };
                            // As above, one unconvertible value in any rent row ends the method,
                            // and the rows already parsed in the grid above are not saved either.
                            try
                            {
                                for (int j = 0; j < cjczysmx_taxml.ChildNodes[i].ChildNodes.Count; j++)
                                {
                                    if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "fyxxuuid")
                                    {
                                        czjzsymxb.fyxxuuid = cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "czsyuuid")
                                    {
                                        czjzsymxb.czsyuuid = cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "czfnsrsbh")
                                    {
                                        czjzsymxb.czfnsrsbh = cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "czfnsrmc")
                                    {
                                        czjzsymxb.czfnsrmc = cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "czmj")
                                    {
                                        // czmj, htzjzsr, sbzjsr and jmshj have no empty-text check
                                        // here, so an empty element for any of them throws and
                                        // aborts the fetch.
                                        czjzsymxb.czmj = Convert.ToDecimal(cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "htzjzsr")
                                    {
                                        czjzsymxb.htzjzsr = Convert.ToDecimal(cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "htydzlqq")
                                    {
                                        // The contract dates htydzlqq and htydzlqz are stored as
                                        // received. The declared-rent period dates just below go
                                        // through get_rq with "bq".
                                        czjzsymxb.htydzlqq = cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "htydzlqz")
                                    {
                                        czjzsymxb.htydzlqz = cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "sbzjsr")
                                    {
                                        czjzsymxb.sbzjsr = Convert.ToDecimal(cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "sbzjsszlqq")
                                    {
                                        czjzsymxb.sbzjsszlqq = TS_BB_CodeToText.get_rq(cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim(), "bq");
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "sbzjsszlqz")
                                    {
                                        czjzsymxb.sbzjsszlqz = TS_BB_CodeToText.get_rq(cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim(), "bq");
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "yxqq")
                                    {
                                        // Unlike the rows above, yxqq and yxqz of the rent rows
                                        // are stored exactly as the reply gives them, with no
                                        // get_rq conversion.
                                        czjzsymxb.yxqq = cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "yxqz")
                                    {
                                        czjzsymxb.yxqz = cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "yxbz")
                                    {
                                        czjzsymxb.yxbz = cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "bgbm")
                                    {
                                        czjzsymxb.bgbm = cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "jmxzdmxx")
                                    {
                                        czjzsymxb.jmxzdmxx = cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "jmshj")
                                    {
                                        czjzsymxb.jmshj = Convert.ToDecimal(cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "yczsyuuid")
                                    {
                                        // Of the two grids, only these rent rows read a
                                        // previous-record uuid and a zspmDm element from the
                                        // reply. zspmDm is stored into the zspm_dm field.
                                        czjzsymxb.yczsyuuid = cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "zspmDm")
                                    {
                                        czjzsymxb.zspm_dm = cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "pkbz")
                                    {
                                        czjzsymxb.pkbz = cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].Name == "sl1")
                                    {
                                        // The check is on the untrimmed text, so only a truly
                                        // empty element keeps sl_1 at its default 0.
                                        if (cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText == "")
                                        { }
                                        else 
                                        {
                                            czjzsymxb.sl_1 = Convert.ToDecimal(cjczysmx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageEx.ShowWarnMsg("提取从租应税信息数据失败！ 错误信息：解析报文格式错误1");
                                Log.Error(ex);
                                return;
                            }

                            if (czjzsymxb.yxbz == "Y")
                            {
                                // The rent row's own uuid is sent to the relief fetch, so reliefs
                                // are stored under czsyuuid for these rows and under cjsyuuid for
                                // the rows above.
                                FetchPropertyLandReliefs(czjzsymxb.czsyuuid);
                                CZModels.Add(czjzsymxb);
                            }
                        }

                        string zz = "";
                        // Each kept row's local record is first deleted by its own uuid, so a row
                        // stored earlier under another property uuid is cleared before the bulk
                        // write below.
                        for (int i = 0; i < CJModels.Count; i++)
                        {
                            zz = "";
                            zz = CJModels[i].cjsyuuid.ToString();
                            BLLInstance.CreateTS_CXS_CJJZSYMXB().Delete(zz);
                        }
                        for (int i = 0; i < CZModels.Count; i++)
                        {
                            zz = "";
                            zz = CZModels[i].czsyuuid.ToString();
                            BLLInstance.CreateTS_CXS_CZJZSYMXB().Delete(zz);
                        }


                        // DeleteAddTran is keyed by the requested FYXXUUID and given the kept
                        // rows. The rows of the first grid are written first, then the rent rows;
                        // an empty list still goes through the call.
                        bool baa = BLLInstance.CreateTS_CXS_CJJZSYMXB().DeleteAddTran(FYXXUUID, CJModels);
                        bool bb = BLLInstance.CreateTS_CXS_CZJZSYMXB().DeleteAddTran(FYXXUUID, CZModels);
                    }
                    else
                    {
                        // Braces in the server text are doubled because string.Format treats
                        // single braces as placeholders. For example, "bad {x}" becomes "bad
                        // {{x}}" and is shown as "bad {x}".
                        MessageEx.ShowWarnMsg(string.Format("提取从价从租应税信息数据失败！ " + dsResult.Value.Replace("{", "{{").Replace("}", "}}")));
                    }
                }
                catch
                {
                    // This catch covers the template load, the request and the database calls, and
                    // it does not log. So a failure in any of these shows only this generic
                    // message.
                    MessageEx.ShowWarnMsg("提取从价从租应税信息数据异常！ ");
                }
            }
        }

        private void FetchPropertyLandReliefs(string YSUUID)
        {
            //根据key找到对应的Sheet
            if (((Int32)fpSpread1.ActiveSheet.Tag) == 21099001)
            {
                // The same sheet and company guards as the caller apply, and the caller has
                // already passed them during its loop.
                if (PublicInfo.Sys_Comp == null) return;
                try
                {
                    XmlDocument get_cjyskcx_xml = new XmlDocument();
                    // A different request template is used, and the row uuid goes into its first
                    // element under taxML.
                    string get_cjyskcx_path = System.IO.Path.Combine(Application.StartupPath, "TaxService\\SBMB\\TaxMLBw_HXZG_SB_GETYSJMXX.xml");
                    get_cjyskcx_xml.Load(get_cjyskcx_path);
                    XmlNode cjysjskcxxx_taxml = SBBW_XmlOpr.GetNodeByPath(get_cjyskcx_xml, "taxML");
                    cjysjskcxxx_taxml.ChildNodes.Item(0).InnerText = YSUUID;
                    string cjysjskcxxx_innerXML = get_cjyskcx_xml.InnerXml;


                    DsSoap dsSoap = new DsSoap();
                    // One compressed request goes to the server for each row uuid, and the reply
                    // lists the relief records tied to that row.
                    DsResult dsResult = dsSoap.Submit_Request("SJJZ.SB.GETYSJMXX.Submit", SB_CompressStr.Compress(cjysjskcxxx_innerXML));
                    if (dsResult.Flag)
                    {
                        try
                        {
                            // A reply that cannot be parsed is logged and warned about. The caller
                            // still adds its row and goes on to the next one.
                            get_cjyskcx_xml.LoadXml(dsResult.Value);
                        }
                        catch (Exception ex)
                        {
                            MessageEx.ShowWarnMsg("提取房产土地减免税应税数据失败 错误信息：局端返回报文格式错误！");
                            Log.Error("加载房产土地减免税应税信息返回报文异常", ex);
                            return;
                        }



                        // This list holds relief records, not the detail rows the name suggests,
                        // and only the ones whose yxbz is "Y".
                        List<TS_CXS_YSJMXZXX> CJModels = new List<TS_CXS_YSJMXZXX>();
                        

                        // Each child of jmxxList is one relief record, whose fields are matched by
                        // name as in the parsing loops above.
                        cjysjskcxxx_taxml = SBBW_XmlOpr.GetNodeByPath(get_cjyskcx_xml, "taxML/jmxxList");
                        for (int i = 0; i < cjysjskcxxx_taxml.ChildNodes.Count; i++)
                        {
                            TS_CXS_YSJMXZXX cjjzsymxb = new TS_CXS_YSJMXZXX();
                            // Defaults as before: yxbz is "Y", so a record without that element is
                            // kept, decimals are 0 and other strings are empty.
                            cjjzsymxb = new TS_CXS_YSJMXZXX
                            {
                                uuid = string.Empty,//uuid
                                ysuuid = string.Empty,//ysuuid
                                jmmj=0,//jmmj
                                yjmsje_1=0,//yjmsje_1
                                jmsxmmc_1=string.Empty,//jmsxmmc_1
                                ssjmxz_dm=string.Empty,//ssjmxz_dm
                                jmfs_dm=string.Empty,//jmfs_dm
                                jmsl=0,//jmsl
                                yxqq = string.Empty,//yxqq
                                yxqz = string.Empty,//yxqz
                                yxbz = "Y",//yxbz
                                lrr_dm = string.Empty,//lrr_dm
                                lrrq = string.Empty,//lrrq
                                xgr_dm = string.Empty,//xgr_dm
                                xgrq = string.Empty,//xgrq
                                sjgsdq = string.Empty,//sjgsdq
                                jmqxq = string.Empty,//jmqxq
                                jmqxz = string.Empty,//jmqxz
                                jmszjsr = 0,//jmszjsr
                                jmed = 0,//jmed
                                jmfd = 0,//jmfd
                                jmzlx_dm = string.Empty,//jmzlx_dm
                                jmslx_dm = string.Empty,//jmslx_dm
                                jmsfcyz=0,//jmsfcyz
                            };
                            try
                            {
                                for (int j = 0; j < cjysjskcxxx_taxml.ChildNodes[i].ChildNodes.Count; j++)
                                {
                                    // The reply uses camelCase names such as jmzlxDm, which are
                                    // stored into the snake_case fields such as jmzlx_dm. Names
                                    // not listed here are ignored.
                                    if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].Name == "jmzlxDm")
                                    {
                                        cjjzsymxb.jmzlx_dm = cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].Name == "uuid")
                                    {
                                        cjjzsymxb.uuid = cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].Name == "ysuuid")
                                    {
                                        cjjzsymxb.ysuuid = cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].Name == "jmfd")
                                    {
                                        // Every numeric relief field skips an exactly empty
                                        // element and keeps its default 0. Text made only of
                                        // spaces is not caught by this check.
                                        if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText == "")
                                        { }
                                        else
                                        {
                                            cjjzsymxb.jmfd = Convert.ToDecimal(cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                        }
                                    }
                                    else if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].Name == "jmszjsr")
                                    {
                                        if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText == "")
                                        { }
                                        else
                                        {
                                            cjjzsymxb.jmszjsr = Convert.ToDecimal(cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                        }
                                    }
                                    else if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].Name == "jmsl")
                                    {
                                        if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText == "")
                                        { }
                                        else
                                        {
                                            cjjzsymxb.jmsl = Convert.ToDecimal(cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                        }
                                    }
                                    else if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].Name == "yjmsje1")
                                    {
                                        if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText == "")
                                        { }
                                        else
                                        {
                                            cjjzsymxb.yjmsje_1 = Convert.ToDecimal(cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                        }
                                    }
                                    else if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].Name == "jmed")
                                    {
                                        if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText == "")
                                        { }
                                        else
                                        {
                                            cjjzsymxb.jmed = Convert.ToDecimal(cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                        }
                                    }
                                    else if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].Name == "yxqq")
                                    {
                                        cjjzsymxb.yxqq = TS_BB_CodeToText.get_rq(cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim(), "bq");
                                    }
                                    else if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].Name == "yxqz")
                                    {
                                        cjjzsymxb.yxqz = TS_BB_CodeToText.get_rq(cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim(), "bq");
                                    }
                                    else if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].Name == "yxbz")
                                    {
                                        cjjzsymxb.yxbz = cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].Name == "lrrDm")
                                    {
                                        cjjzsymxb.lrr_dm = cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].Name == "xgrDm")
                                    {
                                        cjjzsymxb.xgr_dm = cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].Name == "jmslxDm")
                                    {
                                        cjjzsymxb.jmslx_dm = cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].Name == "jmsxmmc1")
                                    {
                                        cjjzsymxb.jmsxmmc_1 = cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                    else if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].Name == "jmsfcyz")
                                    {
                                        if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText == "")
                                        { }
                                        else
                                        {
                                            // jmsfcyz is converted with
                                            // TS_DataConvert.GetDecimalFromCellText, whereas the
                                            // other numeric fields use Convert.ToDecimal.
                                            cjjzsymxb.jmsfcyz = TS_DataConvert.GetDecimalFromCellText(cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                        }
                                    }
                                    else if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].Name == "jmmj")
                                    {
                                        if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText == "")
                                        { }
                                        else
                                        {
                                            cjjzsymxb.jmmj = Convert.ToDecimal(cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                        }
                                    }
                                    else if (cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].Name == "ssjmxzDm")
                                    {
                                        cjjzsymxb.ssjmxz_dm = cjysjskcxxx_taxml.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // The message appends the record uuid as read so far plus YSUUID.
                                // If the failing element comes before uuid in the record, that
                                // part is still empty and only YSUUID shows.
                                MessageEx.ShowWarnMsg("提取房产土地减免信息数据失败！ 错误信息：解析报文格式错误1"+cjjzsymxb.uuid+YSUUID);
                                Log.Error(ex);
                                return;
                            }
                            // Records whose yxbz is anything but an exact "Y" are left out and are
                            // neither deleted nor stored below.
                            if (cjjzsymxb.yxbz == "Y")
                            {
                                CJModels.Add(cjjzsymxb);
                            }
                        }

                        string zz = "";
                        for (int i = 0; i < CJModels.Count; i++)
                        {
                            zz = "";
                            zz = CJModels[i].uuid.ToString();
                            // Each kept relief record is first deleted by its own uuid, so a copy
                            // stored under another row uuid is cleared before the bulk write.
                            BLLInstance.CreateTS_CXS_YSJMXZXX().Delete(zz);
                        }


                        // Writes the kept relief records under the row uuid that was requested.
                        // With an empty list, the call still runs.
                        bool baa = BLLInstance.CreateTS_CXS_YSJMXZXX().DeleteAddTran(YSUUID, CJModels);
                    }
                    else
                    {
                        // Shows the server's error text with its braces doubled, so string.Format
                        // displays them literally, as in the detail-row fetch.
                        MessageEx.ShowWarnMsg(string.Format("提取房产土地减免税应税信息数据失败！ " + dsResult.Value.Replace("{", "{{").Replace("}", "}}")));
                    }
                }
                catch
                {
                    // Any other exception in this method ends here without logging. The calling
                    // loop then adds its row and goes on.
                    MessageEx.ShowWarnMsg("提取房产土地减免税应税信息数据异常！ ");
                }
            }
        }

        private void fpSpread1_ButtonClick(object sender, EditorNotifyEventArgs e)
        {
            // Rows 0 to 2 are excluded, so only rows from index 3 to the last row react. Column 8
            // opens the property edit dialog.
            if (e.Column == 8 && e.Row >= 3 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1)
            {
                string fyxxuuid = "";
                // Column 13 of a data row holds the property uuid, and every button branch needs
                // it to be non-empty.
                fyxxuuid = fpSpread1.ActiveSheet.Cells[e.Row, 13].Text.ToString().Trim();
                if (fyxxuuid == "" || fyxxuuid == null)
                {
                    MessageEx.ShowWarnMsg("无房源信息，请核实！");
                    return;
                }
                // The dialog is opened in "mod" mode with the same uuid that was just checked.
                FormTS_FCSY_JBXX FormFCSY = new FormTS_FCSY_JBXX("mod", fpSpread1.ActiveSheet.Cells[e.Row, 13].Text.ToString().Trim());
                if (FormFCSY.ShowDialog() == DialogResult.OK)
                {
                    // After OK, the first sheet of the control is reloaded from storage, which
                    // need not be the active sheet.
                    LoadFCSY21099001(fpSpread1.Sheets[0]);
                }
            }
            if (e.Column == 9 && e.Row >= 3 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1)
            {
                string FCDZ = "";
                string SYDJDZ = "";
                string CQRXM = "";
                string fyxxuuid = "";
                string dz = "";
                // Columns 5, 6 and 7 and column 15 supply the text passed to the dialog, and all
                // are trimmed first.
                FCDZ = fpSpread1.ActiveSheet.Cells[e.Row, 5].Text.ToString().Trim();
                SYDJDZ = fpSpread1.ActiveSheet.Cells[e.Row, 6].Text.ToString().Trim();
                CQRXM = fpSpread1.ActiveSheet.Cells[e.Row, 7].Text.ToString().Trim();
                fyxxuuid = fpSpread1.ActiveSheet.Cells[e.Row, 13].Text.ToString().Trim();
                if (fyxxuuid == "" || fyxxuuid == null)
                {
                    MessageEx.ShowWarnMsg("无房源信息，请核实！");
                    return;
                }
                dz = fpSpread1.ActiveSheet.Cells[e.Row, 15].Text.ToString().Trim();
                FormTS_FCSY_CJYSXX frm = new FormTS_FCSY_CJYSXX(fyxxuuid, FCDZ, SYDJDZ, CQRXM, dz);
                // The dialog's result is not used, and the sheet is not reloaded after this dialog
                // closes.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                }
            }

            if (e.Column == 10 && e.Row >= 3 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1)
            {
                string FCDZ = "";
                string SYDJDZ = "";
                string CQRXM = "";
                string fyxxuuid = "";
                string dz = "";
                FCDZ = fpSpread1.ActiveSheet.Cells[e.Row, 5].Text.ToString().Trim();
                SYDJDZ = fpSpread1.ActiveSheet.Cells[e.Row, 6].Text.ToString().Trim();
                CQRXM = fpSpread1.ActiveSheet.Cells[e.Row, 7].Text.ToString().Trim();
                fyxxuuid = fpSpread1.ActiveSheet.Cells[e.Row, 13].Text.ToString().Trim();
                if (fyxxuuid == "" || fyxxuuid == null)
                {
                    MessageEx.ShowWarnMsg("无房源信息，请核实！");
                    return;
                }
                dz = fpSpread1.ActiveSheet.Cells[e.Row, 15].Text.ToString().Trim();
                // Single quotes in the uuid are doubled before it goes into the filter text, so
                // "a'b" becomes 'a''b' inside the condition. Only stored rows with yxbz 'Y' count.
                IList<TS_CXS_CJJZSYMXB> ysmodel = BLLInstance.CreateTS_CXS_CJJZSYMXB().GetModelList("fyxxuuid='" + fyxxuuid.Replace("'", "''") + "' and yxbz='Y'");
                // Rent data can be entered only when this property already has at least one kept
                // row of the kind fetched first above, TS_CXS_CJJZSYMXB. Otherwise the user is
                // warned.
                if (ysmodel.Count > 0)
                {
                    FormTS_FCSY_CZYSXX frm = new FormTS_FCSY_CZYSXX(fyxxuuid, FCDZ, SYDJDZ, CQRXM, dz);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                    }
                }
                else
                {
                    MessageEx.ShowWarnMsg("从价应税信息没有录入，不能录入从租应税信息！");
                }
            }

            if (e.Column == 11 && e.Row >= 3 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1)
            {
                // Column 11 does nothing but show this warning, whatever the row holds.
                MessageEx.ShowWarnMsg("纳税人义务终止只能去税务机关终止！");
            }

            if (e.Column == 12 && e.Row >= 3 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1)
            {
                string fyxxuuid = "";
                fyxxuuid = fpSpread1.ActiveSheet.Cells[e.Row, 13].Text.ToString().Trim();
                if (fyxxuuid == "" || fyxxuuid == null)
                {
                    MessageEx.ShowWarnMsg("无房源信息需要作废，请核实！");
                    return;
                }
                else
                {
                    // Any answer other than OK cancels the void before anything is deleted.
                    if (MessageEx.ShowAskMsg("是否作废该税源信息？") != DialogResult.OK)
                    {
                        return;
                    }
                    // fyxx_del signals failure by returning "error". Any other return value is
                    // treated as success.
                    if (fyxx_del(fyxxuuid) == "error")
                    {
                        MessageEx.ShowWarnMsg("房源信息作废失败");
                        return;
                    }
                    else
                    {
                        MessageEx.ShowOkMsg("房源信息作废成功");
                        // After a successful void, the first sheet is reloaded so the voided
                        // property reflects the stored state.
                        LoadFCSY21099001(fpSpread1.Sheets[0]);
                        return;
                    }
                }
            }
        }
    }
}
