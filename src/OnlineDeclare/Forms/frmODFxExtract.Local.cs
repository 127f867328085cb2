/*
 * Downloads the current month's filing list and turns it into local state, with small helpers for
 * registration counting and code display. LoadQingceNew sends the taxpayer id, registration number
 * and month bounds to the service and saves the response to FxXmlFileName.Sbqc. It then reads each
 * sbqcGridlb row into an FxSbqcxx through ChildText and stores the list in FxObjTemp.pubFxSbqcxx.
 * After that it records the excise codes and calls QingceToComp and then QingceToSbxx. Service
 * failures and exceptions are logged and come back as Flag false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmODFxExtract
    {
        /// <summary>
        /// 下载期初数据时所存报表的表单号（EnumOD_SB_BDH）：非居民企业核定征收年报、减免税企业清算所得税申报表、
        /// 税收调查企业表。
        /// </summary>
        private enum FxType
        {
            /// <summary>
            /// Each member's value equals its EnumOD_SB_BDH form code, so casting between the two
            /// enums keeps the number.
            /// </summary>
            FJM_NB_HD_NormalNormal = (int)EnumOD_SB_BDH.OD_SB_FJMQYSDS_HDZS_NB,
            JMQY_QSSDS_NormalNormal = (int)EnumOD_SB_BDH.OD_JMQYQSSDS_SBB,
            TJYZ = (int)EnumOD_SB_BDH.OD_SSQYDC_QYB
        }

        /// <summary>
        /// 减免性质代码转为表内显示的“代码 名称”（代码表中查不到时原样返回代码）。
        /// </summary>
        private static string ResolveCodeName(string code)
        {
            OD_BB_ComLstItem item = FpSOperater.GetComLstCodeNameItem(code);
            return item == null ? code : item.Code + " " + item.Name;
        }
            /// <summary>
        /// 登记信息（taxML/nsrjbxx）中有效登记（状态03、非1500类）的条数；多于一条时由用户选择登记序号。
        /// </summary>
        private int UpdateFxCompCount(XmlNode inNode)
        {
            int count = 0;
            foreach (XmlNode item in inNode.ChildNodes)
            {
                XmlNode zt = XmlOpr.GetNodeByPath(item, "nsrztDm");
                XmlNode lx = XmlOpr.GetNodeByPath(item, "kzztdjlxDm");
                // The status and type texts are trimmed before comparing. A child without nsrztDm
                // is not counted, while a child without kzztdjlxDm still counts when its status is
                // "03".
                if (zt != null && zt.InnerText.Trim() == "03" && (lx == null || lx.InnerText.Trim() != "1500"))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 下载本申报月的申报清册（应申报的税种、表种与所属期），存到 FxXmlFileName.Sbqc，
        /// 放入 FxObjTemp.pubFxSbqcxx，再据清册写企业配置（QingceToComp）与申报信息（QingceToSbxx）。
        /// 清册为空时不改企业配置。
        /// </summary>
        private FxResult LoadQingceNew()
        {
            try
            {
                // Only the taxpayer id and registration number are XML-escaped, with null sent as
                // empty; the month bounds go in as they are.
                string bw = string.Format("<taxML><nsrsbh>{0}</nsrsbh><djxh>{1}</djxh><sssqq>{2}</sssqq><sssqz>{3}</sssqz></taxML>",
                    System.Security.SecurityElement.Escape(PublicInfo.Sys_Comp.NSRSBH ?? string.Empty), System.Security.SecurityElement.Escape(PublicInfo.Sys_Comp.FxDjxh ?? string.Empty),
                    OD_SB_Date.MonthStartString, OD_SB_Date.MonthEndString);
                FxResult res = new FxSoap().Submit_Request("SJJZ.SB.SBQCCX.Commom", JSoapService.Compress(bw));
                if (res.Flag)
                {
                    XmlDocument sbqc = new XmlDocument();
                    sbqc.XmlResolver = null;
                    sbqc.InnerXml = res.Value;
                    // The response is saved before any rows are read, so the file is rewritten
                    // even when the list later proves empty.
                    sbqc.Save(FxXmlFileName.Sbqc);

                    List<FxSbqcxx> lst = new List<FxSbqcxx>();
                    // Rows are found at any depth; a missing child field becomes an empty string
                    // rather than failing.
                    foreach (XmlNode row in sbqc.GetElementsByTagName("sbqcGridlb"))
                    {
                        FxSbqcxx item = new FxSbqcxx();
                        item.Djxh = ChildText(row, "djxh");
                        item.Nsrsbh = ChildText(row, "nsrsbh");
                        item.ZsxmDm = ChildText(row, "zsxmDm");
                        item.ZspmDm = ChildText(row, "zspmDm");
                        item.ZspmMc = ChildText(row, "zspmMc");
                        item.YzpzzlDm = ChildText(row, "yzpzzlDm");
                        item.YzpzzlMc = ChildText(row, "yzpzzlMc");
                        item.Skssqq = ChildText(row, "skssqq");
                        item.Skssqz = ChildText(row, "skssqz");
                        item.NsqxDm = ChildText(row, "nsqxDm");
                        item.SbResult = ChildText(row, "sbztMc");
                        lst.Add(item);
                    }
                    // An empty list returns here, before pubFxSbqcxx, the config value and the
                    // later updates change, so the previous list stays in place.
                    if (lst.Count == 0)
                    {
                        return new FxResult() { Flag = false, Value = "未获取到申报清册。" };
                    }
                    FxObjTemp.pubFxSbqcxx = lst;
                    // The excise returns of the list, each code followed by a comma: with two or more, 申报清册 lists each (ConstructFxQingce).
                    new OD_SB_Config().SetValue(EnumOD_SB_Config.XFS应税消费品, string.Concat(lst.Where(q => q.ZsxmDm == "10102").Select(q => q.YzpzzlDm).Distinct().Select(c => c + ",")));
                    QingceToComp();
                    QingceToSbxx();
                }
                else
                {
                    Pelbevio.eTax.Common.Utility.Log.Error(res);
                }
                // On success Value is still the raw list XML from the service.
                return res;
            }
            catch (Exception ex)
            {
                Pelbevio.eTax.Common.Utility.Log.Error("LoadQingceNew", ex);
                // Malformed XML and file save errors also end here, with the exception message as
                // Value.
                return new FxResult() { Flag = false, Value = ex.Message };
            }
        }

        private static string ChildText(XmlNode inRow, string inName)
        {
            XmlNode node = XmlOpr.GetNodeByPath(inRow, inName);
            return node == null ? string.Empty : node.InnerText.Trim();
        }
    }
}
