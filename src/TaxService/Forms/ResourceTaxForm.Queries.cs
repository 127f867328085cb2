/*
 * Builds request messages from XML templates under the application folder, sends them compressed
 * through DsSoap.Submit_Request, and acts on the reply. The delete path first reads exactly one
 * local row matching fyxxuuid and copies its fields into the template. It saves a copy of the
 * request under Temp_TS_SB and removes the matching local rows only after the remote call reports
 * success. The status query writes one id into a template and returns the ysState text from the
 * reply. Both methods report failure by returning the string "error" instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_FCSY : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted filter literal, e.g.
        /// O'Neil becomes O''Neil; null yields an empty string, so the filter then compares against
        /// an empty literal.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the literal "sucess" only when the remote delete is accepted and the local rows
        /// are removed; every other outcome returns "error".
        /// </summary>
        private string fyxx_del(string fyxxuuid)
        {
            string tempDir = Application.StartupPath + "\\Temp_TS_SB";
            string requestFile = string.Empty;
            string error = "error";
            // The same filter is reused on both detail tables after success, so those tables are
            // queried by a fyxxuuid column too.
            string filter = "fyxxuuid='" + EscapeSqlLiteral(fyxxuuid) + "'";
            IList<TS_CXS_FYXXCJB> fyxxList = BLLInstance.CreateTS_CXS_FYXXCJB().GetModelList(filter);
            // Zero matches and duplicates are both rejected with a warning before anything is
            // sent.
            if (fyxxList.Count != 1)
            {
                MessageEx.ShowWarnMsg("房源信息fyxxuuid不唯一！");
                return error;
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\FCSY\\HXZG_SB_01716删除房产税房源信息业务报文.xml"));
                XmlNode node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/fwxxGrid/fwxxGridlb");
                TS_CXS_FYXXCJB fyxx = fyxxList[0];
                // Children are filled by position, so the template's child order defines the
                // mapping; children 10, 11, 13 and 21 to 29 keep whatever the template holds, and
                // a null field makes ToString throw, ending in the catch below.
                node.ChildNodes.Item(0).InnerText = fyxxuuid.ToString();
                node.ChildNodes.Item(1).InnerText = fyxx.fybh.ToString();
                node.ChildNodes.Item(2).InnerText = PublicInfo.Sys_Comp.G3_djxh;
                node.ChildNodes.Item(3).InnerText = fyxx.tbrq_1.ToString();
                node.ChildNodes.Item(4).InnerText = fyxx.tbr.ToString();
                node.ChildNodes.Item(5).InnerText = fyxx.fwcqzsh.ToString();
                node.ChildNodes.Item(6).InnerText = fyxx.fcmc.ToString();
                node.ChildNodes.Item(7).InnerText = fyxx.xzqhsz_dm.ToString();
                node.ChildNodes.Item(8).InnerText = fyxx.jdxz_dm.ToString();
                node.ChildNodes.Item(9).InnerText = fyxx.fwzldz.ToString();
                node.ChildNodes.Item(12).InnerText = fyxx.zgswskfj_dm.ToString();
                node.ChildNodes.Item(14).InnerText = fyxx.fcsnsrlx.ToString();
                node.ChildNodes.Item(15).InnerText = fyxx.qsrnsrsbh.ToString();
                node.ChildNodes.Item(16).InnerText = fyxx.qsrnsrmc.ToString();
                node.ChildNodes.Item(17).InnerText = fyxx.tdsybh.ToString();
                node.ChildNodes.Item(18).InnerText = fyxx.fcyt_dm.ToString();
                node.ChildNodes.Item(19).InnerText = fyxx.jzmj.ToString();
                node.ChildNodes.Item(20).InnerText = fyxx.csqdsj.ToString();
                // Child 30 is always set to Y, whatever the stored row holds.
                node.ChildNodes.Item(30).InnerText = "Y";
                string requestXml = doc.InnerXml;
                // The name combines season start, season end and taxpayer id, so a later delete in
                // the same season overwrites the saved file; if the Temp_TS_SB folder does not
                // exist, Save throws and the server is never contacted.
                requestFile = tempDir + "\\request_" + TS_SB_Date.SeasonStartString + "_" + TS_SB_Date.SeasonEndString + "_" + PublicInfo.Sys_Comp.NSRSBH + "_TS_FCSY_CZYSXX.xml";
                doc.Save(requestFile);
                DsResult dsResult = new DsSoap().Submit_Request("SJJZ.SB.DELETEFCSFYXX.Submit", SB_CompressStr.Compress(requestXml));
                // Local rows change only after the server accepts, so a rejected call leaves local
                // data untouched; each detail row's own uuid also keys the rows removed by
                // Delete_ysuuid, and the parent row is deleted last.
                if (dsResult.Flag)
                {
                    IList<TS_CXS_CJJZSYMXB> cjList = BLLInstance.CreateTS_CXS_CJJZSYMXB().GetModelList(filter);
                    for (int i = 0; i < cjList.Count; i++)
                    {
                        BLLInstance.CreateTS_CXS_CJJZSYMXB().Delete(cjList[i].cjsyuuid);
                        BLLInstance.CreateTS_CXS_YSJMXZXX().Delete_ysuuid(cjList[i].cjsyuuid);
                    }
                    IList<TS_CXS_CZJZSYMXB> czList = BLLInstance.CreateTS_CXS_CZJZSYMXB().GetModelList(filter);
                    for (int i = 0; i < czList.Count; i++)
                    {
                        BLLInstance.CreateTS_CXS_CZJZSYMXB().Delete(czList[i].czsyuuid);
                        BLLInstance.CreateTS_CXS_YSJMXZXX().Delete_ysuuid(czList[i].czsyuuid);
                    }
                    BLLInstance.CreateTS_CXS_FYXXCJB().Delete(fyxxuuid);
                    return "sucess";
                }
                MessageEx.ShowWarnMsg("房源信息作废失败。\r\n" + dsResult.Value);
                return error;
            }
            catch
            {
                // Any exception returns "error" with no message, and rows already deleted before
                // it stay deleted.
                return error;
            }
        }

        /// <summary>
        /// Returns the text of the first ysState element in the reply, or "error" when the call
        /// fails or the reply is unusable; a rejected call (Flag false) returns "error" without a
        /// message.
        /// </summary>
        private string get_fcyssyxxcx(string YSUUID)
        {
            string result = "error";
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\TaxMLBw_HXZG_SB_FCSSYZT.xml"));
                XmlNode root = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");
                // The id goes into the first child of taxML, so the template must keep that
                // element first.
                root.ChildNodes.Item(0).InnerText = YSUUID;
                string requestXml = doc.InnerXml;
                DsResult dsResult = new DsSoap().Submit_Request("SJJZ.SB.QUERYFCSYSSYZT.Commom", SB_CompressStr.Compress(requestXml));
                if (dsResult.Flag)
                {
                    // A malformed reply gets its own message and log entry; a reply with no
                    // ysState element makes Item(0) return null and falls to the outer catch.
                    try
                    {
                        doc.LoadXml(dsResult.Value);
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowWarnMsg("提取应税使用信息数据失败 错误信息：局端返回报文格式错误！");
                        Log.Error("加载应税使用信息返回报文异常", ex);
                        return result;
                    }
                    result = doc.GetElementsByTagName("ysState").Item(0).InnerText.ToString();
                }
            }
            catch
            {
                MessageEx.ShowWarnMsg("提取应税使用信息数据异常！ ");
                return result;
            }
            return result;
        }
    }
}
