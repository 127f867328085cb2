/*
 * Pulls consumption-tax opening figures from a SOAP service and stores them as prepared report
 * rows, one method per kind of return. Each populated method follows the same path. It calls
 * FxSoap.GetInitXfsNew for the current month and parses the returned XML. It takes three amounts
 * from the xfszbqcsGrid row whose first child holds a fixed code, then finds or creates the
 * OD_BB_BSY header for the company and period. Finally it builds a fixed-length list of zeroed
 * rows, writes the three amounts into the YNSE of three set row numbers and passes the list to
 * DeleteAddTran. Every failure, whether reported by the service or thrown while parsing or saving,
 * is logged and returned as an FxResult with Flag false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using System.Xml;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Public;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 反馈表抽取接口类
    /// </summary>
    public partial class frmODFxExtract : System.Windows.Forms.Form, IFxRfsQingce
    {
        #region 消费税

        /// <summary>
        /// 获取消费税-交通运输业
        /// </summary>
        /// <returns></returns>
        private FxResult DownFromDz_XF_JJJJ()
        {
            // The try covers the whole method, so malformed XML, a missing child node, an
            // unparsable amount or a storage error all end in the catch below instead of reaching
            // the caller.
            try
            {
                // The query always covers the current month, from MonthStartString to
                // MonthEndString, even when the seasonal mode below files the data under a season
                // period.
                FxResult fr = new FxSoap().GetInitXfsNew(FxServiceID.Init_XF_JJJJ, OD_SB_Date.MonthStartString, OD_SB_Date.MonthEndString);
                // Flag false means the service call itself failed; fr.Value then holds the error
                // text and nothing is stored.
                if (fr.Flag)
                {
                    // On success fr.Value is the XML payload; assigning InnerXml parses it and
                    // throws XmlException if it is not well formed.
                    XmlDocument xmlDoc = new XmlDocument() { InnerXml = fr.Value };
                    XmlNode rootNode = XmlOpr.GetNodeByPath(xmlDoc, "taxML/xfszbqcsGrid");//征收主表
                    // These stay 0.00 when no grid row carries the wanted code, so the stored
                    // report then has zero tax in all three target rows.
                    decimal _XF_JJJJ_5 = 0.00M, _XF_JJJJ_6 = 0.00M, _XF_JJJJ_7 = 0.00M;//应纳消费税额
                    // Each child of the grid is one row; when several rows share the code, each
                    // later one overwrites the earlier values, so the last match wins.
                    for (int i = 0; i < rootNode.ChildNodes.Count; i++)
                    {
                        // The XmlNodeList indexer returns null past the end, so the null check
                        // skips a row element with no children instead of throwing.
                        XmlNode codeNode = rootNode.ChildNodes[i].ChildNodes[0];//税目代码   对应  是否减免 子节点
                        // Code "03" selects the row for this report; the other methods look for
                        // "01", "06", "02" and "07".
                        if (null != codeNode && codeNode.InnerText.Trim() == "03")
                        {
                            // The second to fourth children are read by position, so the service
                            // must keep that column order. An empty or non-numeric text throws
                            // FormatException, which the catch reports. Convert.ToDecimal(string)
                            // parses with the current culture.
                            _XF_JJJJ_5 = Convert.ToDecimal(rootNode.ChildNodes[i].ChildNodes[1].InnerText.Trim());
                            _XF_JJJJ_6 = Convert.ToDecimal(rootNode.ChildNodes[i].ChildNodes[2].InnerText.Trim());
                            _XF_JJJJ_7 = Convert.ToDecimal(rootNode.ChildNodes[i].ChildNodes[3].InnerText.Trim());
                        }
                    }
                    // The tax period defaults to the month string. With the seasonal filing mode
                    // set to "30" it becomes the season string, and the header lookup and insert
                    // below both use that value.
                    string sssq = OD_SB_Date.MonthStringL;
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.季节性经营者申报模式) == "30")
                    {
                        sssq = OD_SB_Date.SeasonStringL;
                    }
                    // 250 is the BDH that marks this report's header; GetModel looks the header up
                    // by company NSRSBH, BDH and period.
                    var model_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 250, sssq);
                    // A missing header is created here, so the rows below always have a BXH to
                    // attach to.
                    if (null == model_BB_BSY)
                    {
                        // The new header has empty QSSJ and JZSJ and SFGSJY 0. It is read back so
                        // model_BB_BSY is the stored row with its BXH; if the read still returns
                        // null, the BXH access below throws and is caught.
                        BLLInstance.CreateOD_BB_BSY().Add(new OD_BB_BSY() { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 250, SSSQ = sssq, LRSJ = DateTime.Now, QSSJ = "", JZSJ = "", SFGSJY = 0 });
                        model_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 250, sssq);
                    }
                    //插入数据  
                    List<OD_XF_JJJJ_NSSB> listNssb = new List<OD_XF_JJJJ_NSSB>();
                    // Fourteen rows numbered LC 1 to 14 are made with empty text and zero amounts,
                    // so the saved report always has its full row set even when only three rows
                    // carry values.
                    for (int i = 0; i < 14; i++)
                    {
                        listNssb.Add(new OD_XF_JJJJ_NSSB()
                        {
                            BXH = model_BB_BSY.BXH,
                            LC = i + 1,
                            PMDM = "",
                            XMMC = "",
                            BLSL = 0.00M,
                            DESL = 0.00M,
                            XSE = 0.00M,
                            XSSL = 0.00M,
                            YNSE = 0.00M
                        });
                    }
                    //人工构造 省地税数据明细
                    var nssbZbJson_3_4 = listNssb.Find(p => p.LC == 10);
                    // The three grid amounts go, in order, into YNSE of LC 10, 11 and 12. Find
                    // returns the one row with that LC, since the loop gives every row a distinct
                    // number. For example, grid values 120.50, 30.00 and 90.50 land in rows 10, 11
                    // and 12, while rows 1 to 9 and 13 to 14 keep 0.00.
                    nssbZbJson_3_4.YNSE = _XF_JJJJ_5;
                    var nssbZbJson_4_4 = listNssb.Find(p => p.LC == 11);
                    nssbZbJson_4_4.YNSE = _XF_JJJJ_6;
                    var nssbZbJson_5_4 = listNssb.Find(p => p.LC == 12);
                    nssbZbJson_5_4.YNSE = _XF_JJJJ_7;
                    //插入到数据对象
                    BLLInstance.CreateOD_XF_JJJJ_NSSB().DeleteAddTran(model_BB_BSY.BXH, listNssb);
                }
                else
                {
                    // A service-side failure is only logged; fr is still returned, so the caller
                    // sees Flag false and the message.
                    Log.Error(fr.Value);
                }
                // On success the caller gets the service's own result, whose Value is the raw XML
                // and not anything derived from the saved rows.
                return fr;
            }
            catch (Exception ex)
            {
                // The exception is logged in full, while the caller only receives its message with
                // Flag false.
                Log.Error(ex);
                return new FxResult() { Flag = false, Value = ex.Message };
            }
        }

        /// <summary>
        /// 获取消费税-娱乐业
        /// </summary>
        /// <returns></returns>
        private FxResult DownFromDz_XF_YL()
        {
            try
            {
                // Same flow as the first method, with a different service id, code "01", header
                // BDH 230, twelve rows and target rows 8 to 10.
                FxResult fr = new FxSoap().GetInitXfsNew(FxServiceID.Init_XF_YL, OD_SB_Date.MonthStartString, OD_SB_Date.MonthEndString);
                if (fr.Flag)
                {
                    XmlDocument xmlDoc = new XmlDocument() { InnerXml = fr.Value };
                    XmlNode rootNode = XmlOpr.GetNodeByPath(xmlDoc, "taxML/xfszbqcsGrid");//征收主表
                    decimal _XF_YL_5 = 0.00M, _XF_YL_6 = 0.00M, _XF_YL_7 = 0.00M;
                    // As above, when no row matches, all three amounts stay zero and the report is
                    // still saved.
                    for (int i = 0; i < rootNode.ChildNodes.Count; i++)
                    {
                        XmlNode codeNode = rootNode.ChildNodes[i].ChildNodes[0];//税目代码   对应  是否减免 子节点
                        if (null != codeNode && codeNode.InnerText.Trim() == "01")
                        {
                            // Here each amount is parsed as double first and then turned into
                            // decimal. Convert.ToDecimal(double) keeps at most 15 significant
                            // digits, so very long amount strings may be rounded, and empty text
                            // still throws FormatException.
                            _XF_YL_5 = Convert.ToDecimal(Convert.ToDouble(rootNode.ChildNodes[i].ChildNodes[1].InnerText.Trim()));
                            _XF_YL_6 = Convert.ToDecimal(Convert.ToDouble(rootNode.ChildNodes[i].ChildNodes[2].InnerText.Trim()));
                            _XF_YL_7 = Convert.ToDecimal(Convert.ToDouble(rootNode.ChildNodes[i].ChildNodes[3].InnerText.Trim()));
                        }
                    }
                    // Same period rule as the first method: "30" in the seasonal mode switches the
                    // header to the season string.
                    string sssq = OD_SB_Date.MonthStringL;
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.季节性经营者申报模式) == "30")
                    {
                        sssq = OD_SB_Date.SeasonStringL;
                    }
                    // Header BDH 230 keeps this report's rows apart from the other consumption-tax
                    // reports for the same company and period.
                    var model_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 230, sssq);
                    if (null == model_BB_BSY)
                    {
                        BLLInstance.CreateOD_BB_BSY().Add(new OD_BB_BSY() { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 230, SSSQ = sssq, LRSJ = DateTime.Now, QSSJ = "", JZSJ = "", SFGSJY = 0 });
                        model_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 230, sssq);
                    }
                    //插入数据  
                    List<OD_XF_YL_NSSB> listNssb = new List<OD_XF_YL_NSSB>();
                    // Twelve rows, LC 1 to 12, all starting at zero.
                    for (int i = 0; i < 12; i++)
                    {
                        listNssb.Add(new OD_XF_YL_NSSB()
                        {
                            BXH = model_BB_BSY.BXH,
                            LC = i + 1,
                            PMDM = "",
                            XMMC = "",
                            BLSL = 0.00M,
                            DESL = 0.00M,
                            XSE = 0.00M,
                            XSSL = 0.00M,
                            YNSE = 0.00M
                        });
                    }
                    //人工构造 省地税数据明细
                    var nssbZbJson_3_4 = listNssb.Find(p => p.LC == 8);
                    // The grid amounts map to LC 8, 9 and 10. For example, values 10, 20 and 30
                    // give row 8 YNSE 10, row 9 YNSE 20 and row 10 YNSE 30, with every other row
                    // left at zero.
                    nssbZbJson_3_4.YNSE = _XF_YL_5;
                    var nssbZbJson_4_4 = listNssb.Find(p => p.LC == 9);
                    nssbZbJson_4_4.YNSE = _XF_YL_6;
                    var nssbZbJson_5_4 = listNssb.Find(p => p.LC == 10);
                    nssbZbJson_5_4.YNSE = _XF_YL_7;
                    //插入到数据对象
                    BLLInstance.CreateOD_XF_YL_NSSB().DeleteAddTran(model_BB_BSY.BXH, listNssb);
                }
                else
                {
                    // Failure handling matches the first method: log, then return the service
                    // result unchanged.
                    Log.Error(fr.Value);
                }
                return fr;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new FxResult() { Flag = false, Value = ex.Message };
            }
        }

        /// <summary>
        /// 获取消费税-其他
        /// </summary>
        /// <returns></returns>
        private FxResult DownFromDz_XF_QT()
        {
            try
            {
                // Like the methods above, with code "06", header BDH 280, nine rows and target
                // rows 5 to 7. Amounts are parsed straight to decimal, as in the first method.
                FxResult fr = new FxSoap().GetInitXfsNew(FxServiceID.Init_XF_QT, OD_SB_Date.MonthStartString, OD_SB_Date.MonthEndString);
                if (fr.Flag)
                {
                    XmlDocument xmlDoc = new XmlDocument() { InnerXml = fr.Value };
                    XmlNode rootNode = XmlOpr.GetNodeByPath(xmlDoc, "taxML/xfszbqcsGrid");//征收主表
                    decimal _XF_QT_5 = 0.00M, _XF_QT_6 = 0.00M, _XF_QT_7 = 0.00M;//应纳消费税额
                    for (int i = 0; i < rootNode.ChildNodes.Count; i++)
                    {
                        XmlNode codeNode = rootNode.ChildNodes[i].ChildNodes[0];//税目代码   对应  是否减免 子节点
                        if (null != codeNode && codeNode.InnerText.Trim() == "06")
                        {
                            _XF_QT_5 = Convert.ToDecimal(rootNode.ChildNodes[i].ChildNodes[1].InnerText.Trim());
                            _XF_QT_6 = Convert.ToDecimal(rootNode.ChildNodes[i].ChildNodes[2].InnerText.Trim());
                            _XF_QT_7 = Convert.ToDecimal(rootNode.ChildNodes[i].ChildNodes[3].InnerText.Trim());
                        }
                    }
                    string sssq = OD_SB_Date.MonthStringL;
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.季节性经营者申报模式) == "30")
                    {
                        sssq = OD_SB_Date.SeasonStringL;
                    }
                    // BDH 280 identifies this report's header for the chosen period.
                    var model_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 280, sssq);
                    if (null == model_BB_BSY)
                    {
                        BLLInstance.CreateOD_BB_BSY().Add(new OD_BB_BSY() { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 280, SSSQ = sssq, LRSJ = DateTime.Now, QSSJ = "", JZSJ = "", SFGSJY = 0 });
                        model_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 280, sssq);
                    }
                    //插入数据  
                    List<OD_XF_QT_NSSB> listNssb = new List<OD_XF_QT_NSSB>();
                    // Nine rows, LC 1 to 9. This row type also carries XFPMC, XFPDM, SYSL and SL,
                    // all starting empty or zero.
                    for (int i = 0; i < 9; i++)
                    {
                        listNssb.Add(new OD_XF_QT_NSSB()
                        {
                            BXH = model_BB_BSY.BXH,
                            LC = i + 1,
                            XFPMC = "",
                            XFPDM = "",
                            SYSL = 0.00M,
                            XSSL = 0.00M,
                            XSE = 0.00M,
                            YNSE = 0.00M,
                            SL = 0.00M,
                            XMMC = "",
                            PMDM = ""
                        });
                    }
                    //填充反馈表
                    var nssbZbJson_3_4 = listNssb.Find(p => p.LC == 5);
                    // Rows 5, 6 and 7 take the three amounts in grid column order; rows 1 to 4, 8
                    // and 9 stay zero.
                    nssbZbJson_3_4.YNSE = _XF_QT_5;
                    var nssbZbJson_4_4 = listNssb.Find(p => p.LC == 6);
                    nssbZbJson_4_4.YNSE = _XF_QT_6;
                    var nssbZbJson_5_4 = listNssb.Find(p => p.LC == 7);
                    nssbZbJson_5_4.YNSE = _XF_QT_7;
                    // The full nine-row list goes to DeleteAddTran together with the header's BXH.
                    BLLInstance.CreateOD_XF_QT_NSSB().DeleteAddTran(model_BB_BSY.BXH, listNssb);
                }
                else
                {
                    Log.Error(fr.Value);
                }
                return fr;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new FxResult() { Flag = false, Value = ex.Message };
            }
        }

        /// <summary>
        /// 获取消费税-卷烟
        /// </summary>
        /// <returns></returns>
        private FxResult DownFromDz_XF_JY()
        {
            try
            {
                // Uses service id Init_XF_YLPF with code "02", header BDH 240 and ten
                // OD_XF_JYPF_NSSBPF rows; amounts go through double as in the second method.
                FxResult fr = new FxSoap().GetInitXfsNew(FxServiceID.Init_XF_YLPF, OD_SB_Date.MonthStartString, OD_SB_Date.MonthEndString);
                if (fr.Flag)
                {
                    XmlDocument xmlDoc = new XmlDocument() { InnerXml = fr.Value };
                    XmlNode rootNode = XmlOpr.GetNodeByPath(xmlDoc, "taxML/xfszbqcsGrid");//征收主表
                    decimal _XF_YL_5 = 0.00M, _XF_YL_6 = 0.00M, _XF_YL_7 = 0.00M;
                    for (int i = 0; i < rootNode.ChildNodes.Count; i++)
                    {
                        XmlNode codeNode = rootNode.ChildNodes[i].ChildNodes[0];//税目代码   对应  是否减免 子节点
                        if (null != codeNode && codeNode.InnerText.Trim() == "02")
                        {
                            // Going through double means, for example, text "1234.5" becomes
                            // 1234.5M, while more than 15 significant digits would be rounded.
                            _XF_YL_5 = Convert.ToDecimal(Convert.ToDouble(rootNode.ChildNodes[i].ChildNodes[1].InnerText.Trim()));
                            _XF_YL_6 = Convert.ToDecimal(Convert.ToDouble(rootNode.ChildNodes[i].ChildNodes[2].InnerText.Trim()));
                            _XF_YL_7 = Convert.ToDecimal(Convert.ToDouble(rootNode.ChildNodes[i].ChildNodes[3].InnerText.Trim()));
                        }
                    }
                    string sssq = OD_SB_Date.MonthStringL;
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.季节性经营者申报模式) == "30")
                    {
                        sssq = OD_SB_Date.SeasonStringL;
                    }
                    // BDH 240 identifies this report's header for the chosen period.
                    var model_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 240, sssq);
                    if (null == model_BB_BSY)
                    {
                        BLLInstance.CreateOD_BB_BSY().Add(new OD_BB_BSY() { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 240, SSSQ = sssq, LRSJ = DateTime.Now, QSSJ = "", JZSJ = "", SFGSJY = 0 });
                        model_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 240, sssq);
                    }
                    //插入数据  
                    List<OD_XF_JYPF_NSSBPF> listNssb = new List<OD_XF_JYPF_NSSBPF>();
                    // Ten rows holding only XSE, XSSL and YNSE, all zero until rows 5 to 7 are
                    // filled.
                    for (int i = 0; i < 10; i++)
                    {
                        listNssb.Add(new OD_XF_JYPF_NSSBPF()
                        {
                            BXH = model_BB_BSY.BXH,
                            LC = i + 1,
                            XSE = 0.00M,
                            XSSL = 0.00M,
                            YNSE = 0.00M
                        });
                    }
                    //人工构造 省地税数据明细
                    var nssbZbJson_3_4 = listNssb.Find(p => p.LC == 5);
                    // Grid columns one to three go into YNSE of LC 5, 6 and 7 in that order.
                    nssbZbJson_3_4.YNSE = _XF_YL_5;
                    var nssbZbJson_4_4 = listNssb.Find(p => p.LC == 6);
                    nssbZbJson_4_4.YNSE = _XF_YL_6;
                    var nssbZbJson_5_4 = listNssb.Find(p => p.LC == 7);
                    nssbZbJson_5_4.YNSE = _XF_YL_7;
                    //插入到数据对象
                    BLLInstance.CreateOD_XF_JYPF_NSSBPF().DeleteAddTran(model_BB_BSY.BXH, listNssb);
                }
                else
                {
                    Log.Error(fr.Value);
                }
                return fr;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new FxResult() { Flag = false, Value = ex.Message };
            }
        }

        /// <summary>
        /// 获取消费税-舞厅
        /// </summary>
        /// <returns></returns>
        private FxResult DownFromDz_XF_DC()
        {
            try
            {
                // Uses code "07", header BDH 260 and ten OD_XF_DC_ZB rows, with amounts parsed
                // through double and written to rows 5 to 7.
                FxResult fr = new FxSoap().GetInitXfsNew(FxServiceID.Init_XF_DC, OD_SB_Date.MonthStartString, OD_SB_Date.MonthEndString);
                if (fr.Flag)
                {
                    XmlDocument xmlDoc = new XmlDocument() { InnerXml = fr.Value };
                    XmlNode rootNode = XmlOpr.GetNodeByPath(xmlDoc, "taxML/xfszbqcsGrid");//征收主表
                    decimal _XF_WT_5 = 0.00M, _XF_WT_6 = 0.00M, _XF_WT_7 = 0.00M;
                    for (int i = 0; i < rootNode.ChildNodes.Count; i++)
                    {
                        XmlNode codeNode = rootNode.ChildNodes[i].ChildNodes[0];//税目代码   对应  是否减免 子节点
                        if (null != codeNode && codeNode.InnerText.Trim() == "07")
                        {
                            _XF_WT_5 = Convert.ToDecimal(Convert.ToDouble(rootNode.ChildNodes[i].ChildNodes[1].InnerText.Trim()));
                            _XF_WT_6 = Convert.ToDecimal(Convert.ToDouble(rootNode.ChildNodes[i].ChildNodes[2].InnerText.Trim()));
                            _XF_WT_7 = Convert.ToDecimal(Convert.ToDouble(rootNode.ChildNodes[i].ChildNodes[3].InnerText.Trim()));
                        }
                    }
                    string sssq = OD_SB_Date.MonthStringL;
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.季节性经营者申报模式) == "30")
                    {
                        sssq = OD_SB_Date.SeasonStringL;
                    }
                    // BDH 260 identifies this report's header; a missing one is created and read
                    // back as in the other methods.
                    var model_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 260, sssq);
                    if (null == model_BB_BSY)
                    {
                        BLLInstance.CreateOD_BB_BSY().Add(new OD_BB_BSY() { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 260, SSSQ = sssq, LRSJ = DateTime.Now, QSSJ = "", JZSJ = "", SFGSJY = 0 });
                        model_BB_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 260, sssq);
                    }
                    //插入数据  
                    List<OD_XF_DC_ZB> listNssb = new List<OD_XF_DC_ZB>();
                    // Ten rows, LC 1 to 10, each starting with zero XSE, XSSL and YNSE.
                    for (int i = 0; i < 10; i++)
                    {
                        listNssb.Add(new OD_XF_DC_ZB()
                        {
                            BXH = model_BB_BSY.BXH,
                            LC = i + 1,
                            XSE = 0.00M,
                            XSSL = 0.00M,
                            YNSE = 0.00M
                        });
                    }
                    //人工构造 省地税数据明细
                    var nssbZbJson_3_4 = listNssb.Find(p => p.LC == 5);
                    // Rows 5, 6 and 7 take the three amounts; rows 1 to 4 and 8 to 10 stay zero.
                    nssbZbJson_3_4.YNSE = _XF_WT_5;
                    var nssbZbJson_4_4 = listNssb.Find(p => p.LC == 6);
                    nssbZbJson_4_4.YNSE = _XF_WT_6;
                    var nssbZbJson_5_4 = listNssb.Find(p => p.LC == 7);
                    nssbZbJson_5_4.YNSE = _XF_WT_7;
                    //插入到数据对象
                    BLLInstance.CreateOD_XF_DC_ZB().DeleteAddTran(model_BB_BSY.BXH, listNssb);
                }
                else
                {
                    Log.Error(fr.Value);
                }
                return fr;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new FxResult() { Flag = false, Value = ex.Message };
            }
        }

        /// <summary>
        /// 获取消费税-摊位
        /// </summary>
        /// <returns></returns>
        private FxResult DownFromDz_XF_TL()
        {
            try
            {
                // Only the service call and its error handling run here. On success the result is
                // returned as received, with no XML parsed and no header or rows written.
                FxResult fr = new FxSoap().GetInitXfsNew(FxServiceID.Init_XF_TL, OD_SB_Date.MonthStartString, OD_SB_Date.MonthEndString);
                if (fr.Flag)
                {
                }
                else
                {
                    // As in the other methods, a service failure is logged and the unchanged
                    // result goes back with Flag false.
                    Log.Error(fr.Value);
                }
                return fr;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new FxResult() { Flag = false, Value = ex.Message };
            }
        }

        #endregion
    }
}
