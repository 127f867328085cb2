/*
 * Fetches land-use tax assessment records and their relief records from the remote service, stores
 * them in local tables, and handles the action buttons in the grid's land rows. get_tdysmx fills
 * an XML template with a source id, submits it compressed, and parses each returned record. For
 * each record whose yxbz is "Y" it calls get_fctdjmsxx with that record's ysuuid, so the relief
 * rows are written before the assessment rows. fpSpread1_ButtonClick reacts to columns 8, 9, 11
 * and 12, opening edit dialogs or voiding a source through tdxx_del, which deletes remotely and
 * then locally. get_tdyssyxxcx returns one state value, and Dispose releases the designer
 * components.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Security;
using System.Xml;
using System.Windows.Forms;
using FarPoint.Excel;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 纳税申报 - 土地使用税年度申报表 - 附表三 - 主页面
    /// </summary>
    public partial class frmTS_TDSY : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// （房产、土地）取缴费期限、减免税应税信息
        /// </summary>
        private void get_tdysmx(string SYUUID)
        {
            // Nothing runs unless the active sheet's Tag converts to 21299001. This check sits
            // outside the try, so a Tag that Convert.ToInt32 cannot parse throws straight to the
            // caller.
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 21299001)
            {
                // Without a current company context no request is sent and the local tables stay
                // as they are.
                if (PublicInfo.Sys_Comp == null)
                {
                    return;
                }
                 try
                {
                    XmlDocument xmldoc = new XmlDocument();
                    // The request template is read from disk on every call. If the file is
                    // missing, Load throws and only the generic message in the outer catch
                    // appears.
                    xmldoc.Load(Path.Combine(Application.StartupPath, @"TaxService\SBMB\TaxMLBw_HXZG_SB_GETYSXXBYZD.xml"));

                    XmlNode xmltemp = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML");

                    // The template's first child of taxML receives the source id by position, not
                    // by name, so reordering the template's elements would put the id into a
                    // different field.
                    xmltemp.ChildNodes.Item(0).InnerText = SYUUID;//税源编号

                    string sXml = xmldoc.InnerXml;
                    // The request XML is compressed before it is submitted under this service
                    // name. Flag reports success, and Value carries either the reply body or the
                    // error text.
                    DsResult dsresult = new DsSoap().Submit_Request("SJJZ.SB.GETYSXXBYZD.Submit", SB_CompressStr.Compress(sXml));
                    if (dsresult.Flag)//此代码段解析返回报文
                    {
                        try
                        {
                            // The reply replaces the template content in the same document. If the
                            // reply is not well-formed XML, the method returns before touching any
                            // local table.
                            xmldoc.LoadXml(dsresult.Value); //返回结果
                            
                        }
                        catch (Exception k)
                        {
                            MessageEx.ShowWarnMsg("提取土地应税数据失败 错误信息：局端返回报文格式错误！");
                            Log.Error("加载土地应税信息返回报文异常", k);
                            return;
                        }
                        List<TS_CXS_TDSYYSXX> modellist = new List<TS_CXS_TDSYYSXX>();   //model集合

                        // Each child of taxML/ysxx is one assessment record.
                        xmltemp = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/ysxx");
                        
                        for (int n = 0; n < xmltemp.ChildNodes.Count; n++)
                        {
                            //clear
                            TS_CXS_TDSYYSXX model = new TS_CXS_TDSYYSXX();
                            // These defaults stand wherever the reply lacks an element. A record
                            // with no yxbz element therefore counts as valid ("Y"), and bgbm stays
                            // "1".
                            model = new TS_CXS_TDSYYSXX()
                            {
                                ysuuid = string.Empty,
                                syuuid = string.Empty,
                                zspm_dm = string.Empty,
                                tddj_dm = string.Empty,
                                ystdmj = 0,
                                dwse = 0,
                                yxqq = string.Empty,
                                yxqz = string.Empty,
                                yysuuid = string.Empty,
                                bgbm = "1",
                                yxbz = "Y",
                                lrr_dm = string.Empty,
                                lrrq = string.Empty,
                                xgr_dm = string.Empty,
                                xgrq = string.Empty,
                                sjgsdq = string.Empty,
                                jmxxuuid1 = string.Empty,
                                jmxxuuid2 = string.Empty,
                                jmxxuuid3 = string.Empty,
                                jmxzdmxx = string.Empty,
                                jmshj = 0

                            };
                            try
                            {
                                // Child elements are matched by name, so their order in the reply
                                // does not matter. Unknown names fall into the empty else, and a
                                // repeated name overwrites the earlier value. Reply names such as
                                // zspmDm map onto properties such as zspm_dm.
                                for (int d = 0; d < xmltemp.ChildNodes[n].ChildNodes.Count; d++)
                                {
                                    if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "syuuid")
                                    {
                                        model.syuuid = xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim();
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "ysuuid")
                                    {
                                        model.ysuuid = xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim();
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "ystdmj")
                                    {
                                        // Unlike the relief parser, empty numeric text is not
                                        // skipped here. An empty ystdmj makes Convert.ToDecimal
                                        // throw, which sends control to the catch below.
                                        model.ystdmj = Convert.ToDecimal(xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim());
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "dwse")
                                    {
                                        model.dwse = Convert.ToDecimal(xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim());
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "zspmDm")
                                    {
                                        model.zspm_dm = xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim();
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "tddjDm")
                                    {
                                        model.tddj_dm = xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim();
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "yxqq")
                                    {
                                        // Both validity dates are stored as get_rq returns them
                                        // for the "bq" mode, not as the raw reply text.
                                        model.yxqq = TS_BB_CodeToText.get_rq(xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim(), "bq");
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "yxqz")
                                    {
                                        model.yxqz = TS_BB_CodeToText.get_rq(xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim(), "bq");
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "yxbz")
                                    {
                                        model.yxbz = xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim();
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "bgbm")
                                    {
                                        model.bgbm = xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim();
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "jmxzdmxx")
                                    {
                                        model.jmxzdmxx = xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim();
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "jmshj")
                                    {
                                        model.jmshj = Convert.ToDecimal(xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim());
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "yysuuid")
                                    {
                                        model.yysuuid = xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim();
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "lrrDm")
                                    {
                                        model.lrr_dm = xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim();
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "xgrDm")
                                    {
                                        model.xgr_dm = xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim();
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "sjgsdq")
                                    {
                                        model.sjgsdq = xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim();
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "jmxxuuid1")
                                    {
                                        model.jmxxuuid1 = xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim();
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "jmxxuuid2")
                                    {
                                        model.jmxxuuid2 = xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim();
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "jmxxuuid3")
                                    {
                                        model.jmxxuuid3 = xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim();
                                    }
                                    else
                                    {
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A parse error in any one record ends the whole method and
                                // nothing from this reply is stored. Relief rows already written
                                // by earlier get_fctdjmsxx calls remain.
                                MessageEx.ShowWarnMsg("提取土地应税信息数据失败！ 错误信息：解析报文格式错误1");
                                Log.Error(ex);
                                return;
                            }
                            // Only trimmed, case-sensitive "Y" keeps a record. The relief data for
                            // that record is fetched and stored right away, before the assessment
                            // list itself is saved.
                            if (model.yxbz == "Y")
                            {
                                get_fctdjmsxx(model.ysuuid);
                                modellist.Add(model);
                                
                            }
                           
                        }
                        // An empty list leaves the local assessment table untouched. Otherwise,
                        // the rows for the first kept record's syuuid are removed, then the list
                        // is passed to DeleteAddTran with "wu".
                        if (modellist.Count > 0)
                        {
                            // 删除之前相同税源id的数据
                            BLLInstance.CreateTS_CXS_TDSYYSXX().Delete_syuuid(modellist[0].syuuid.ToString());

                            // 修改报表主id
                           bool retrue=  BLLInstance.CreateTS_CXS_TDSYYSXX().DeleteAddTran("wu",modellist);
                        }

                    }
                    else
                    {
                        // The braces are doubled because string.Format treats its argument as a
                        // format string. A reply such as "a{b}" becomes "a{{b}}" and prints as
                        // "a{b}", where the raw text would make Format throw.
                        MessageEx.ShowWarnMsg(string.Format("提取土地应税信息数据失败！ " + dsresult.Value.Replace("{", "{{").Replace("}", "}}")));
                    }
                }
                catch
                {
                    // Every exception not caught inside, such as a missing template or a missing
                    // node, ends here with a generic message and no log entry.
                    MessageEx.ShowWarnMsg("提取土地应税信息数据异常！ ");
                }
            }
        }
         /// <summary>
        /// （房产、土地）取减免性质及减免坡度
        /// </summary>
        private void get_fctdjmsxx(string YSUUID)
        {
            // The method has the same sheet and company gate as get_tdysmx. It is called once per
            // kept assessment record, so N kept records mean N extra round trips.
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 21299001)
            {
                if (PublicInfo.Sys_Comp == null)
                {
                    return;
                }
                try
                {
                    XmlDocument xmldoc = new XmlDocument();
                    // The relief request is built from its own template, with the assessment's
                    // ysuuid placed in the first child of taxML.
                    xmldoc.Load(Path.Combine(Application.StartupPath, @"TaxService\SBMB\TaxMLBw_HXZG_SB_GETYSJMXX.xml"));

                    XmlNode xmltemp = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML");

                    xmltemp.ChildNodes.Item(0).InnerText = YSUUID;//应税UUID

                    string sXml = xmldoc.InnerXml;
                    DsResult dsresult = new DsSoap().Submit_Request("SJJZ.SB.GETYSJMXX.Submit", SB_CompressStr.Compress(sXml));
                    if (dsresult.Flag)//此代码段解析返回报文
                    {
                        try
                        {
                            // If the relief reply is not well-formed XML, the method returns
                            // before deleting or adding any relief row.
                            xmldoc.LoadXml(dsresult.Value); //返回结果

                        }
                        catch (Exception k)
                        {
                            MessageEx.ShowWarnMsg("提取房产土地减免税应税数据失败 错误信息：局端返回报文格式错误！");
                            Log.Error("加载房产土地减免税应税信息返回报文异常", k);
                            return;
                        }
                        List<TS_CXS_YSJMXZXX> modellist = new List<TS_CXS_YSJMXZXX>();   //model集合

                        // Each child of taxML/jmxxList is one relief record for the requested
                        // ysuuid.
                        xmltemp = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/jmxxList");

                        for (int n = 0; n < xmltemp.ChildNodes.Count; n++)
                        {
                            //clear
                            TS_CXS_YSJMXZXX model = new TS_CXS_YSJMXZXX();
                            // Numeric fields default to 0 and yxbz defaults to "Y", so elements
                            // missing from the reply leave these values in the stored row.
                            model = new TS_CXS_YSJMXZXX()
                            {
                                uuid = string.Empty,
                                ysuuid = string.Empty,
                                jmmj = 0,
                                yjmsje_1 = 0,
                                jmsxmmc_1 = string.Empty,
                                ssjmxz_dm = string.Empty,
                                jmfs_dm = string.Empty,
                                jmsl =0,
                                yxqq = string.Empty,
                                yxqz = string.Empty,
                                yxbz = "Y",
                                lrr_dm = string.Empty,
                                lrrq = string.Empty,
                                xgr_dm = string.Empty,
                                xgrq = string.Empty,
                                sjgsdq = string.Empty,
                                jmqxq = string.Empty,
                                jmqxz = string.Empty,
                                jmszjsr = 0,
                                jmed = 0,
                                jmfd = 0,
                                jmzlx_dm = string.Empty,
                                jmslx_dm = string.Empty,
                                jmsfcyz = 0
                            };
                            try
                            {
                                for (int d = 0; d < xmltemp.ChildNodes[n].ChildNodes.Count; d++)
                                {
                                    if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "jmzlxDm")
                                    {
                                        model.jmzlx_dm = xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim();
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "uuid")
                                    {
                                        model.uuid = xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim();
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "ysuuid")
                                    {
                                        model.ysuuid = xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim();
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "jmfd")
                                    {
                                        // An element whose text is exactly empty is skipped, and
                                        // continue moves to the next child, so the field keeps 0.
                                        // The test looks at untrimmed text, so whitespace-only
                                        // text passes it, trims to "", and then makes
                                        // Convert.ToDecimal throw.
                                        if (xmltemp.ChildNodes[n].ChildNodes[d].InnerText == "")
                                        {
                                            continue;
                                        }
                                        model.jmfd = Convert.ToDecimal(xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim());
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "jmszjsr")
                                    {
                                        if (xmltemp.ChildNodes[n].ChildNodes[d].InnerText == "")
                                        {
                                            continue;
                                        }
                                        model.jmszjsr = Convert.ToDecimal(xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim());
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "jmsl")
                                    {
                                        if (xmltemp.ChildNodes[n].ChildNodes[d].InnerText == "")
                                        {
                                            continue;
                                        }
                                        model.jmsl = Convert.ToDecimal(xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim());
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "yjmsje1")
                                    {
                                        if (xmltemp.ChildNodes[n].ChildNodes[d].InnerText == "")
                                        {
                                            continue;
                                        }
                                        model.yjmsje_1 = Convert.ToDecimal(xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim());
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "jmed")
                                    {
                                        if (xmltemp.ChildNodes[n].ChildNodes[d].InnerText == "")
                                        {
                                            continue;
                                        }
                                        model.jmed = Convert.ToDecimal(xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim());
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "yxqq")
                                    {
                                        // Relief validity dates go through get_rq with "bq", the
                                        // same as the assessment dates.
                                        model.yxqq = TS_BB_CodeToText.get_rq(xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim(), "bq");
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "yxqz")
                                    {
                                        model.yxqz = TS_BB_CodeToText.get_rq(xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim(), "bq");
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "yxbz")
                                    {
                                        model.yxbz = xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim();
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "lrrDm")
                                    {
                                        model.lrr_dm = xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim();
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "xgrDm")
                                    {
                                        model.xgr_dm = xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim();
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "jmslxDm")
                                    {
                                        model.jmslx_dm = xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim();
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "jmsxmmc1")
                                    {
                                        model.jmsxmmc_1 = xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim();
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "jmsfcyz")
                                    {
                                        if (xmltemp.ChildNodes[n].ChildNodes[d].InnerText == "")
                                        {
                                            continue;
                                        }
                                        model.jmsfcyz = Convert.ToDecimal(xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim());
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "jmmj")
                                    {
                                        if (xmltemp.ChildNodes[n].ChildNodes[d].InnerText == "")
                                        {
                                            continue;
                                        }
                                        model.jmmj = Convert.ToDecimal(xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim());
                                    }
                                    else if (xmltemp.ChildNodes[n].ChildNodes[d].Name == "ssjmxzDm")
                                    {
                                        model.ssjmxz_dm = xmltemp.ChildNodes[n].ChildNodes[d].InnerText.Trim();
                                    }
                                    else
                                    {
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // One malformed relief record aborts the call before any delete or
                                // add, so none of this reply's relief rows are stored.
                                MessageEx.ShowWarnMsg("提取房产土地减免信息数据失败！ 错误信息：解析报文格式错误1");
                                Log.Error(ex);
                                return;
                            }
                            // Only relief records flagged "Y" are kept.
                            if (model.yxbz == "Y")
                            {
                                modellist.Add(model);

                            }

                        }
                        // Each kept record's uuid is deleted one at a time before the batch call.
                        // With an empty list the loop does nothing, but DeleteAddTran is still
                        // called with that empty list.
                        string jImId = "";
                        for (int i = 0; i < modellist.Count; i++)
                        {
                            jImId = modellist[i].uuid.ToString();
                            BLLInstance.CreateTS_CXS_YSJMXZXX().Delete(jImId);
                        }
                        bool bl = BLLInstance.CreateTS_CXS_YSJMXZXX().DeleteAddTran("wu", modellist);
                        

                    }
                    else
                    {
                        // The braces are doubled for the same reason as in get_tdysmx, so that
                        // string.Format leaves them literal.
                        MessageEx.ShowWarnMsg(string.Format("提取房产土地减免税应税信息数据失败！ " + dsresult.Value.Replace("{", "{{").Replace("}", "}}")));
                    }
                }
                catch
                {
                    // A template load failure or a missing node lands here with a generic message
                    // and no log entry.
                    MessageEx.ShowWarnMsg("提取房产土地减免税应税信息数据异常！ ");
                }
            }
        }

        /// <summary>
        /// 【按钮监听事件】
        /// </summary>
        private void fpSpread1_ButtonClick(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            //数据维护
            if (e.Column == 8 && e.Row >= 3 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1)
            {
                // Column 8 maintains the land data, for rows from 3 through the last row. Column
                // 13 holds the key that the dialog and the void step use.
                string cellHidValue = "";
                cellHidValue = fpSpread1.ActiveSheet.Cells[e.Row, 13].Text.ToString().Trim(); //土地数据uuid
                // A row whose column 13 is blank has no land record behind it, so no dialog opens.
                if (cellHidValue == "" || cellHidValue == null)
                {
                    MessageEx.ShowWarnMsg("无土地信息，请核实！");
                    return;
                }
                // The land dialog opens in "mod" mode for this key. Only an OK result reloads the
                // first sheet through LoadTDSY21299001, and Cancel leaves the grid as it was.
                FormTS_TDSY_JBXX form = new FormTS_TDSY_JBXX("mod", fpSpread1.ActiveSheet.Cells[e.Row, 13].Text.ToString().Trim());
                //要刷新Grid
                if (form.ShowDialog() == DialogResult.OK)
                {

                    LoadTDSY21299001(this.fpSpread1.Sheets[0]);
                }
            }

            //税源维护
            if (e.Column == 9 && e.Row >= 3 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1)
            {
                //取传入应税UUID、使用税名称、计税依据、税额标准、使用税税率、是否有减免
                string TDQSLX_MC = "";
                // Column 9 opens the assessment dialog, passing the column 13 key and the texts of
                // columns 5, 6, 7 and 15 in that order.
                string TDQDZJ = "";
                string ZQZCDWS = "";
                string JSYJ = "";
                string cellHidValue = "";
                TDQSLX_MC = fpSpread1.ActiveSheet.Cells[e.Row, 5].Text.ToString().Trim();
                TDQDZJ = fpSpread1.ActiveSheet.Cells[e.Row, 6].Text.ToString().Trim();
                ZQZCDWS = fpSpread1.ActiveSheet.Cells[e.Row, 7].Text.ToString().Trim();
                // The blank-key check comes before column 15 is read, so a row without a land
                // record never opens the dialog.
                cellHidValue = fpSpread1.ActiveSheet.Cells[e.Row, 13].Text.ToString().Trim();
                if (cellHidValue == "" || cellHidValue == null)
                {
                    MessageEx.ShowWarnMsg("无土地信息，请核实！");
                    return;
                }
                JSYJ = fpSpread1.ActiveSheet.Cells[e.Row, 15].Text.ToString().Trim();

                FormTS_TDSY_YSXX form = new FormTS_TDSY_YSXX(cellHidValue, TDQSLX_MC,
                      TDQDZJ, ZQZCDWS, JSYJ);

                // The grid is not reloaded after this dialog, whatever result it returns.
                if (form.ShowDialog() == DialogResult.OK)
                {
                }
            }

            //纳税人义务终止
            if (e.Column == 11 && e.Row >= 3 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1)
            {
                // Column 11 only shows a warning and changes no data.
                MessageEx.ShowWarnMsg("纳税人义务终止只能去税务机关终止！");
            }

            //税源作废
            if (e.Column == 12 && e.Row >= 3 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1)
            {

                string cellHidValue = "";
                // Column 12 voids the source in three steps: a blank check on column 13, a
                // confirmation, and then tdxx_del with that key.
                cellHidValue = fpSpread1.ActiveSheet.Cells[e.Row, 13].Text.ToString().Trim();//获取syuuid
                if (cellHidValue == "" || cellHidValue == null)
                {
                    MessageEx.ShowWarnMsg("无土地信息需要作废，请核实！");
                    return;
                }
                // Any result other than OK cancels the void.
                DialogResult Result = Pelbevio.eTax.Common.Utility.MessageEx.ShowAskMsg("是否作废该税源信息？");
                if (Result != DialogResult.OK)
                    return;
                // tdxx_del returns "error" on every failure path and "sucess" on success. Only the
                // exact text "error" is treated as failure here.
                string str = tdxx_del(cellHidValue);
                if (str == "error")
                {
                    MessageEx.ShowWarnMsg("土地信息作废失败");
                    return;

                }
                else
                {
                    MessageEx.ShowOkMsg("土地信息作废成功");


                    // The sheet is reloaded only after a successful void, so the removed row
                    // disappears.
                    LoadTDSY21299001(this.fpSpread1.Sheets[0]);
                    
                }

            }
        }

        /// <summary>
        /// 土地信息删除
        /// </summary>
        private string tdxx_del(string syuuid)
        {
            //（1）调用删除宗地信息业务接口
            string temppath = Application.StartupPath + "\\Temp_TS_SB";
            string request = string.Empty;
            // The result starts as "error" and changes only after the remote delete and the local
            // removals have all finished.
            string strRusult = "error";
            // Single quotes are doubled so the id can sit inside the quoted filter text; for
            // example, ab'c becomes ab''c. A null id becomes empty.
            string safeSyuuid = (syuuid ?? string.Empty).Replace("'", "''");
            IList<TS_CXS_TDSYXXCJB> lisstCxsModel = new List<TS_CXS_TDSYXXCJB>();

            // Exactly one local land row must match this syuuid. Zero or several both stop with a
            // warning and return "error" without contacting the service.
            lisstCxsModel = BLLFactory.BLLInstance.CreateTS_CXS_TDSYXXCJB().GetModelList("syuuid='" + safeSyuuid + "'");
            if (lisstCxsModel.Count != 1)
            {
                MessageEx.ShowWarnMsg("土地信息syuuid不唯一！");
                return strRusult;
            }
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(Path.Combine(Application.StartupPath, @"TaxService\SBMB\FCSY\HXZG_SB_01718删除宗地信息业务报文.xml"));

                // The children of zdxxGridlb are filled by position. Each index must match the
                // template's element order, and any index not set here keeps the template's own
                // text.
                XmlNode xmltemp = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/zdxxGrid/zdxxGridlb");

                // If any of these record fields is null, ToString throws, and the catch below
                // returns "error" without showing a message.
                xmltemp.ChildNodes.Item(1).InnerText = lisstCxsModel[0].zytdmj1.ToString();//占用土地面积
                xmltemp.ChildNodes.Item(3).InnerText = lisstCxsModel[0].tdyt_dm.ToString();//土地用途
                xmltemp.ChildNodes.Item(4).InnerText = lisstCxsModel[0].tdqdfs_dm.ToString();//土地取得方式
                xmltemp.ChildNodes.Item(7).InnerText = lisstCxsModel[0].tbrq.ToString();//填报日期
                xmltemp.ChildNodes.Item(10).InnerText = lisstCxsModel[0].qzqdtdsyqzfje.ToString();//契证取得土地使用权证发证金额
                xmltemp.ChildNodes.Item(11).InnerText = lisstCxsModel[0].jdxz_dm.ToString();//街道乡镇代码
                xmltemp.ChildNodes.Item(12).InnerText = lisstCxsModel[0].nsrsbh.ToString();//纳税人识别号
                // The validity flag is always sent as "Y", not copied from the local record.
                xmltemp.ChildNodes.Item(14).InnerText = "Y";//数据有效标志
                xmltemp.ChildNodes.Item(17).InnerText = lisstCxsModel[0].xzqhsz_dm.ToString();//行政区划代码
                xmltemp.ChildNodes.Item(18).InnerText = lisstCxsModel[0].tdxz_dm.ToString();//土地所属乡镇代码
                xmltemp.ChildNodes.Item(19).InnerText = lisstCxsModel[0].tdsybh.ToString();//土地税源编号
                xmltemp.ChildNodes.Item(20).InnerText = lisstCxsModel[0].qztdkfcb.ToString();//契证取得土地开发成本
                xmltemp.ChildNodes.Item(21).InnerText = lisstCxsModel[0].tdsyqrnsrsbh.ToString();//所属纳税人识别号
                xmltemp.ChildNodes.Item(22).InnerText = lisstCxsModel[0].dh_1.ToString();//联系电话
                // Index 23 takes G3_djxh from the current company instead of from the record. A
                // null Sys_Comp throws here and ends in the silent "error" return.
                xmltemp.ChildNodes.Item(23).InnerText = PublicInfo.Sys_Comp.G3_djxh;//管理类型
                xmltemp.ChildNodes.Item(24).InnerText = lisstCxsModel[0].syuuid.ToString();//税源ID
                xmltemp.ChildNodes.Item(26).InnerText = lisstCxsModel[0].tdsyzbh.ToString();//土地税源主编号
                xmltemp.ChildNodes.Item(27).InnerText = "22300WSBS00";//登记注册类型代码
                xmltemp.ChildNodes.Item(31).InnerText = lisstCxsModel[0].csqdsj.ToString();//初始取得时间
                xmltemp.ChildNodes.Item(32).InnerText = lisstCxsModel[0].tddj.ToString();//土地等级
                xmltemp.ChildNodes.Item(33).InnerText = lisstCxsModel[0].nsrlx.ToString();//纳税人类型
                xmltemp.ChildNodes.Item(35).InnerText = "22300WSBS00";//国民经济行业代码
                xmltemp.ChildNodes.Item(37).InnerText = lisstCxsModel[0].tdzldz.ToString();//土地坐落地址
                xmltemp.ChildNodes.Item(38).InnerText = lisstCxsModel[0].zgswskfj_dm.ToString();//主管税务所（科、分局）
                xmltemp.ChildNodes.Item(39).InnerText = lisstCxsModel[0].tdsyqrmc.ToString();//土地使用权人名称
                xmltemp.ChildNodes.Item(40).InnerText = lisstCxsModel[0].tdmc_1.ToString();//土地名称

                string sXml = xmldoc.InnerXml;
                // A copy of the request is saved under Temp_TS_SB as
                // request_<seasonStart>_<seasonEnd>_<NSRSBH>_TS_FCSY_CZYSXX.xml. Later calls in
                // the same season overwrite it, and a missing folder makes Save throw before
                // anything is submitted.
                request = temppath + "\\request_" + TS_SB_Date.SeasonStartString + "_" + TS_SB_Date.SeasonEndString + "_" + PublicInfo.Sys_Comp.NSRSBH + "_TS_FCSY_CZYSXX.xml";
                xmldoc.Save(request);

              // The submitted text is the InnerXml captured before the save, so the file and the
              // request hold the same content.
              DsResult dsresult = (new DsSoap()).Submit_Request("SJJZ.SB.DELETETDXX.Submit", SB_CompressStr.Compress(sXml));

                //调用成功
                if (dsresult.Flag)//此代码段解析返回报文
                {
                    // After the remote delete succeeds, local cleanup removes each assessment row
                    // for this syuuid and the relief rows tied to its ysuuid, then the land row
                    // itself.
                    IList<TS_CXS_TDSYYSXX> listyssj= BLLFactory.BLLInstance.CreateTS_CXS_TDSYYSXX().GetModelList("syuuid='" + safeSyuuid + "'");
                    //删除本地土地应税及减免数据
                    for(int i=0;i<listyssj.Count;i++)
                    {
                       BLLFactory.BLLInstance.CreateTS_CXS_TDSYYSXX().Delete(listyssj[i].ysuuid);
                       BLLFactory.BLLInstance.CreateTS_CXS_YSJMXZXX().Delete_ysuuid(listyssj[i].ysuuid);
                    }
                    // The land row is deleted with the unescaped syuuid; the escaped copy was used
                    // only in the filter strings.
                    BLLFactory.BLLInstance.CreateTS_CXS_TDSYXXCJB().Delete(syuuid);
                    strRusult = "sucess";
                }
                else
                {
                    // A remote failure shows the reply text and returns "error" with the local
                    // data unchanged.
                    MessageEx.ShowWarnMsg("土地信息作废失败。\r\n" + dsresult.Value);
                    return strRusult;
                }
            }

            catch
            {
                // Any exception returns "error" with no message. If it happens during local
                // cleanup after a remote success, some local rows are already gone while the
                // result still reads "error".
                return strRusult;
            }

            return strRusult;
        }

        /// <summary>
        /// 坡度查询接口
        /// </summary>
        private string get_tdyssyxxcx(string YSUUID)
        {
            // The method returns the ysState text from the reply, or "error" on every failure. A
            // false Flag also yields "error", but without any message.
            string YSST = "error";
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                // The state query uses its own template, with the ysuuid placed in the first child
                // of taxML.
                xmldoc.Load(Path.Combine(Application.StartupPath, @"TaxService\SBMB\TaxMLBw_HXZG_SB_TDYSSYZT.xml"));

                XmlNode xmltemp = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML");
                xmltemp.ChildNodes.Item(0).InnerText = YSUUID;//应税UUID

                string sXml = xmldoc.InnerXml;
                // The service name is sent exactly as written, including its "Commom" ending.
                DsResult dsresult = new DsSoap().Submit_Request("SJJZ.SB.QUERYTDYSSYZT.Commom", SB_CompressStr.Compress(sXml));
                if (dsresult.Flag)
                {

                    try
                    {
                        xmldoc.LoadXml(dsresult.Value); //返回结果

                    }
                    catch (Exception k)
                    {
                        MessageEx.ShowWarnMsg("提取应税使用信息数据失败 错误信息：局端返回报文格式错误！");
                        Log.Error("加载应税使用信息返回报文异常", k);
                        return YSST;
                    }
                    // This reads the first ysState element anywhere in the reply. If there is
                    // none, Item(0) is null and the resulting exception reaches the outer catch,
                    // which shows a message and returns "error".
                    YSST = xmldoc.GetElementsByTagName("ysState").Item(0).InnerText.ToString();
                }
            }
            catch
            {
                MessageEx.ShowWarnMsg("提取应税使用信息数据异常！ ");
                return YSST;
            }
            return YSST;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not during
            // finalization, and only when the form created one.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base Form is disposed after the components, for both the disposing and the
            // finalizing path.
            base.Dispose(disposing);
        }
    }
}
