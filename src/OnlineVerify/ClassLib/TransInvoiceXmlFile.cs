/*
 * Builds the XML files sent to the online invoice verification service and reads its replies back.
 * The export methods walk the shared public list m_arData, and the query export also reads m_head,
 * so callers fill those fields before calling them. The two invoice exports tag their root with a
 * workId, and the two business importers check for that same value on the reply. Outgoing payloads
 * are layered: a business file with base64 text under root/context, a technology header, and a
 * tripPackage that holds technology, business content and a digest as base64. Replies are
 * unwrapped in the reverse order, and each method other than the constructor catches its own
 * exceptions, logs them and shows a message box.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic;
using System.Data;
using System.IO;
using Pelbevio.eTax.OnlineVerify.Model;
using System.Text;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using System.Collections.Generic;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    /// <summary>
    /// 设置xml报文
    /// </summary>
    public class TransInvoiceXmlFile
    {
        /// <summary>
        /// 运输发票信息
        /// </summary>
        public List<TransInvoiceData> m_arData = new List<TransInvoiceData>();
        /// <summary>
        /// 运输发票头信息
        /// </summary>
        public TaxHead m_head = new TaxHead();

        /// <summary>
        /// 构造函数
        /// </summary>
        public TransInvoiceXmlFile()
        {
            // Nothing to set up here, because both public fields are initialised where they are
            // declared; a new instance starts with an empty invoice list and a fresh TaxHead.
            ;
        }

        /// <summary>
        /// 生成认证发票的xml文件
        /// </summary>
        /// <param name="szFileName">xml文件全路径名称</param>
        public void ExportFileRenZheng(string szFileName)
        {
            // Writes one fpmx element for each entry of m_arData under a root tagged workId
            // getRzjgDm, the value ImportDownloadFileReceiveBusiness looks for on the reply's
            // root. Each entry contributes exactly five children in a fixed order (fpdm, fphm,
            // cyrsbh, yfxj, rzcs), copied from its string fields without checks. An empty list
            // still produces a saved file holding only the declaration and an empty root. Any
            // exception, including one from Save, is logged and shown as a message, and the caller
            // gets no result.
            try
            {
                XmlDocument objDoc = new XmlDocument();
                // The declaration text names GBK, and it is appended before the root element
                // because an XML declaration has to come first in the document.
                XmlProcessingInstruction objN = objDoc.CreateProcessingInstruction("xml", "version=\"1.0\" encoding=\"GBK\"");
                objDoc.AppendChild(objN);

                XmlElement xelRoot;
                XmlElement xelNode;
                XmlElement xelItem;

                xelRoot = objDoc.CreateElement("fpxms");
                xelRoot.SetAttribute("workId", "getRzjgDm");
                objDoc.AppendChild(xelRoot);

                for (int i = 0; i < m_arData.Count; i++)
                {
                    // Every node is created through OwnerDocument so that it belongs to objDoc;
                    // AppendChild rejects nodes that were created by another document.
                    xelNode = xelRoot.OwnerDocument.CreateElement("fpmx");
                    xelRoot.AppendChild(xelNode);

                    //包含5个子结点
                    //结点1 -- 发票代码
                    xelItem = xelNode.OwnerDocument.CreateElement("fpdm");
                    XmlText xlt1 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strDM);
                    xelItem.AppendChild(xlt1);
                    xelNode.AppendChild(xelItem);


                    //结点2 -- 发票号码
                    xelItem = xelNode.OwnerDocument.CreateElement("fphm");
                    XmlText xlt2 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strHM);
                    xelItem.AppendChild(xlt2);
                    xelNode.AppendChild(xelItem);

                    //结点3 -- 承运人识别号
                    xelItem = xelNode.OwnerDocument.CreateElement("cyrsbh");
                    XmlText xlt3 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strCarrierID);
                    xelItem.AppendChild(xlt3);
                    xelNode.AppendChild(xelItem);

                    //结点4 -- 应付金额(小写)
                    xelItem = xelNode.OwnerDocument.CreateElement("yfxj");
                    XmlText xlt4 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strJE);
                    xelItem.AppendChild(xlt4);
                    xelNode.AppendChild(xelItem);

                    //结点5 -- 认证次数
                    xelItem = xelNode.OwnerDocument.CreateElement("rzcs");
                    XmlText xlt5 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strRZCS);
                    xelItem.AppendChild(xlt5);
                    xelNode.AppendChild(xelItem);

                }

                //保存表单到xml文件
                objDoc.Save(szFileName);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("操作错误");
            }
        }

        /// <summary>
        /// 生成代认证发票的xml文件
        /// </summary>
        /// <param name="szFileName">表单文件名</param>
        public void ExportFileDaiRenZheng(string szFileName)
        {
            // Builds the file for the insertFprzxx request: root fpmxs with workId insertFprzxx
            // and version 1.0, which ImportFileReceiveBusiness checks on the reply. Each invoice
            // yields fifteen children in a fixed order. Most are copied verbatim, while sprsbh,
            // kjse and dkdwdm take their value from a field chosen by the invoice type parsed from
            // strGD. An strGD that is not a number throws, which sends the whole export to the
            // catch without saving, so one bad row stops the file from being written.
            try
            {
                XmlDocument objDoc = new XmlDocument();
                XmlProcessingInstruction objN = objDoc.CreateProcessingInstruction("xml", "version=\"1.0\" encoding=\"GBK\"");
                objDoc.AppendChild(objN);

                XmlElement xelRoot;
                XmlElement xelNode;
                XmlElement xelItem;

                xelRoot = objDoc.CreateElement("fpmxs");
                xelRoot.SetAttribute("workId", "insertFprzxx");
                xelRoot.SetAttribute("version", "1.0");
                objDoc.AppendChild(xelRoot);

                for (int i = 0; i < m_arData.Count; i++)
                {
                    xelNode = xelRoot.OwnerDocument.CreateElement("fpmx");
                    xelRoot.AppendChild(xelNode);

                    //结点1 -- 发票代码
                    xelItem = xelNode.OwnerDocument.CreateElement("fpdm");
                    XmlText xlt1 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strDM);
                    xelItem.AppendChild(xlt1);
                    xelNode.AppendChild(xelItem);

                    //结点2 -- 发票号码
                    xelItem = xelNode.OwnerDocument.CreateElement("fphm");
                    XmlText xlt2 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strHM);
                    xelItem.AppendChild(xlt2);
                    xelNode.AppendChild(xelItem);

                    //结点3 -- 机器编号
                    xelItem = xelNode.OwnerDocument.CreateElement("jqbh");
                    XmlText xlt3 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strMachineNo);
                    xelItem.AppendChild(xlt3);
                    xelNode.AppendChild(xelItem);

                    //结点4 -- 开票日期
                    xelItem = xelNode.OwnerDocument.CreateElement("kprq");
                    XmlText xlt4 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strKR);
                    xelItem.AppendChild(xlt4);
                    xelNode.AppendChild(xelItem);

                    //结点5 -- 受理机关代码
                    xelItem = xelNode.OwnerDocument.CreateElement("swjgdm");
                    XmlText xlt5 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strTaxDepCode);
                    xelItem.AppendChild(xlt5);
                    xelNode.AppendChild(xelItem);

                    //结点6 -- 校验码
                    xelItem = xelNode.OwnerDocument.CreateElement("skm");
                    XmlText xlt6 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strMW);
                    xelItem.AppendChild(xlt6);
                    xelNode.AppendChild(xelItem);

                    //结点7 -- 承运人识别号、货物发货人纳税人识别号、买方/收票方纳税人识别号
                    xelItem = xelNode.OwnerDocument.CreateElement("cyrsbh");
                    // Here strGD must hold the numeric type code, for example "04", which converts
                    // to 4 before the cast. A null string converts to 0, and text such as a
                    // display label throws FormatException. The enum cast does not check that the
                    // number names a defined member.
                    string strFplx = m_arData[i].strGD;
                    Int32 iFplx = Convert.ToInt32(strFplx);
                    OV_Enum_YSType emFplx = (OV_Enum_YSType)iFplx;
                    if (OV_Enum_YSType.JDCTRANSINVOICE == emFplx)
                    {
                        xlt3 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strCarrierID);
                    }
                    else
                    {
                        xlt3 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strCarrierID);
                    }
                    xelItem.AppendChild(xlt3);
                    xelNode.AppendChild(xelItem);

                    //结点8 -- 货物收货人纳税人识别号、开票方纳税名称、售票方纳税人名称
                    xelItem = xelNode.OwnerDocument.CreateElement("sprsbh");
                    // Chooses the source of sprsbh by type: ZKTRANSINVOICE and DKTRANSINVOICE take
                    // strXF, JDCTRANSINVOICE takes strGF, and the two HYZZSFP types take
                    // strTicketCollectorNo.
                    switch (emFplx)
                    {
                        case OV_Enum_YSType.ZKTRANSINVOICE:
                        case OV_Enum_YSType.DKTRANSINVOICE:
                            xlt3 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strXF);
                            break;
                        case OV_Enum_YSType.JDCTRANSINVOICE:
                            xlt3 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strGF);
                            break;
                        case OV_Enum_YSType.HYZZSFPZKTRANSINVOICE:
                        case OV_Enum_YSType.HYZZSFPDKTRANSINVOICE:
                            xlt3 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strTicketCollectorNo);
                            break;

                    }
                    xelItem.AppendChild(xlt3);
                    xelNode.AppendChild(xelItem);

                    //结点9 -- 价税合计(大写)
                    xelItem = xelNode.OwnerDocument.CreateElement("yfxj");
                    xlt4 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strJE);
                    xelItem.AppendChild(xlt4);
                    xelNode.AppendChild(xelItem);

                    //结点10 -- 税额
                    xelItem = xelNode.OwnerDocument.CreateElement("kjse");
                    // ZKTRANSINVOICE writes a single space instead of strSE, and each of the other
                    // four listed types sends the stored tax amount.
                    switch (emFplx)
                    {
                        case OV_Enum_YSType.ZKTRANSINVOICE:
                            xlt4 = xelItem.OwnerDocument.CreateTextNode(" ");
                            break;
                        case OV_Enum_YSType.DKTRANSINVOICE:
                        case OV_Enum_YSType.JDCTRANSINVOICE:
                        case OV_Enum_YSType.HYZZSFPZKTRANSINVOICE:
                        case OV_Enum_YSType.HYZZSFPDKTRANSINVOICE:
                            xlt4 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strSE);
                            break;
                    }
                    xelItem.AppendChild(xlt4);
                    xelNode.AppendChild(xelItem);

                    //结点11 -- 代开单位代码
                    xelItem = xelNode.OwnerDocument.CreateElement("dkdwdm");
                    // Only DKTRANSINVOICE and JDCTRANSINVOICE carry strAgentCode; ZKTRANSINVOICE
                    // and both HYZZSFP types send empty text.
                    switch (emFplx)
                    {
                        case OV_Enum_YSType.ZKTRANSINVOICE:
                        case OV_Enum_YSType.HYZZSFPZKTRANSINVOICE:
                        case OV_Enum_YSType.HYZZSFPDKTRANSINVOICE:
                            xlt4 = xelItem.OwnerDocument.CreateTextNode("");
                            break;
                        case OV_Enum_YSType.DKTRANSINVOICE:
                            xlt4 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strAgentCode);
                            break;
                        case OV_Enum_YSType.JDCTRANSINVOICE:
                            xlt4 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strAgentCode);
                            break;

                    }
                    xelItem.AppendChild(xlt4);
                    xelNode.AppendChild(xelItem);

                    //结点12 -- 发票类型代码
                    xelItem = xelNode.OwnerDocument.CreateElement("fplxdm");
                    // The raw strGD is echoed as fplxdm, so the type code appears here in the same
                    // numeric form that was parsed above.
                    xlt4 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strGD);
                    xelItem.AppendChild(xlt4);
                    xelNode.AppendChild(xelItem);

                    //结点13 -- 数据采集方式
                    xelItem = xelNode.OwnerDocument.CreateElement("sjcjfs");
                    xlt4 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strCJ);
                    xelItem.AppendChild(xlt4);
                    xelNode.AppendChild(xelItem);

                    //结点14 -- 认证方式
                    xelItem = xelNode.OwnerDocument.CreateElement("bsfs");
                    // bsfs is fixed at "2" for every row, whatever the invoice data holds.
                    xlt4 = xelItem.OwnerDocument.CreateTextNode("2");
                    xelItem.AppendChild(xlt4);
                    xelNode.AppendChild(xelItem);

                    //结点15 -- 税率
                    xelItem = xelNode.OwnerDocument.CreateElement("sl");
                    switch (emFplx)
                    {
                        case OV_Enum_YSType.JDCTRANSINVOICE:
                            xlt4 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].StrSL);
                            break;
                        default:
                            xlt4 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].StrSL);
                            break;
                    }
                    xelItem.AppendChild(xlt4);
                    xelNode.AppendChild(xelItem);
                }

                //保存表单到xml文件
                objDoc.Save(szFileName);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("操作错误");
            }
        }

        /// <summary>
        /// Builds the query file: a body root holding a head block filled from m_head, followed by
        /// a data block of rows from m_arData. The head is filled before the data. If either helper
        /// returns false, this method returns false at once and does not save. The helpers have
        /// already logged the error and shown their own message, so this method adds nothing in
        /// that case. It returns true only after Save succeeds, and the declaration here names
        /// UTF-8.
        /// </summary>
        public bool ExportInfoQuery(string szFileName)
        {
            try
            {
                XmlDocument objDoc = new XmlDocument();
                bool bRes = false;
                XmlProcessingInstruction objN = objDoc.CreateProcessingInstruction("xml", "version=\"1.0\" encoding=\"UTF-8\"");
                objDoc.AppendChild(objN);
                // CreateComment produces a comment node, so the DOCTYPE-like text is written
                // inside a comment; parsers treat it as a comment and never load the named DTD.
                XmlComment objC = objDoc.CreateComment(" DOCTYPE RZ00102 SYSTEM \"RZ00102.dtd\" ");
                objDoc.AppendChild(objC);


                XmlElement xelRoot;
                XmlElement xelNode;

                xelRoot = objDoc.CreateElement("body");
                objDoc.AppendChild(xelRoot);

                xelNode = xelRoot.OwnerDocument.CreateElement("head");
                xelRoot.AppendChild(xelNode);
                // The head element is attached to body before it is filled, which fixes the order
                // head then data. On failure the unsaved document is simply discarded.
                bRes = SaveHeadQuery(xelNode);
                if (bRes == false)
                    return false;

                xelNode = xelRoot.OwnerDocument.CreateElement("data");
                xelRoot.AppendChild(xelNode);
                bRes = SaveDataQuery(xelNode);

                if (bRes == false)
                    return false;

                //保存表单到xml文件
                objDoc.Save(szFileName);

                return true;
            }
            catch (Exception ex)
            {
                Log.Error("查询窗体的报文封装异常!", ex);

                MessageEx.ShowInfoMsg("报文封装失败!");

                return false;
            }
        }


        /// <summary>
        /// Appends six text children to parent in a fixed order, copied from m_head: code, title,
        /// nsr, qymc, scrq and rows. The rows value is whatever strRows holds; nothing here counts
        /// m_arData, so whether rows matches the data section depends on the caller. Because
        /// parent's OwnerDocument creates every child, parent must already belong to a document.
        /// Any exception returns false after logging and showing a message.
        /// </summary>
        public bool SaveHeadQuery(XmlElement parent)
        {
            try
            {
                XmlElement xelNode;
                XmlText xlt1;

                //结点1 -- 查询代码
                xelNode = parent.OwnerDocument.CreateElement("code");
                xlt1 = xelNode.OwnerDocument.CreateTextNode(m_head.strCode);
                xelNode.AppendChild(xlt1);
                parent.AppendChild(xelNode);

                //结点2 -- 查询名称
                xelNode = parent.OwnerDocument.CreateElement("title");
                xlt1 = xelNode.OwnerDocument.CreateTextNode(m_head.strTitle);
                xelNode.AppendChild(xlt1);
                parent.AppendChild(xelNode);

                //结点3 -- 纳税人识别号
                xelNode = parent.OwnerDocument.CreateElement("nsr");
                xlt1 = xelNode.OwnerDocument.CreateTextNode(m_head.strNSR);
                xelNode.AppendChild(xlt1);
                parent.AppendChild(xelNode);

                //结点4 -- 企业名称
                xelNode = parent.OwnerDocument.CreateElement("qymc");
                xlt1 = xelNode.OwnerDocument.CreateTextNode(m_head.strQYMC);
                xelNode.AppendChild(xlt1);
                parent.AppendChild(xelNode);

                //结点5 -- 生产日期
                xelNode = parent.OwnerDocument.CreateElement("scrq");
                xlt1 = xelNode.OwnerDocument.CreateTextNode(m_head.strSCRQ);
                xelNode.AppendChild(xlt1);
                parent.AppendChild(xelNode);

                //结点6 -- 记录行数
                xelNode = parent.OwnerDocument.CreateElement("rows");
                xlt1 = xelNode.OwnerDocument.CreateTextNode(m_head.strRows);
                xelNode.AppendChild(xlt1);
                parent.AppendChild(xelNode);

                return true;
            }
            catch (Exception ex)
            {
                Log.Error("封装增值税发票的头结点异常!", ex);

                MessageEx.ShowErrorMsg("封装头结点报文失败!");

                return false;
            }
        }

        /// <summary>
        /// 查询窗体封装数据结点
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public bool SaveDataQuery(XmlElement parent)
        {
            // Writes one row element for each invoice under parent and numbers them with an id
            // attribute that starts at 1 (i = 0 gives "1", i = 2 gives "3"). The fifteen children
            // match ExportFileDaiRenZheng in names and order. The difference is that strGD here
            // holds a display label, which is mapped to a type number by text match rather than
            // parsed. ExportInfoQuery calls this after the head block; an empty list leaves data
            // empty and still returns true.
            try
            {
                XmlElement xelNode;
                XmlElement xelItem;
                XmlText xlt1;
                string szItemID = string.Empty;

                //发票属性结点
                for (int i = 0; i < m_arData.Count; i++)
                {
                    szItemID = string.Format("{0}", i + 1);
                    xelNode = parent.OwnerDocument.CreateElement("row");
                    xelNode.SetAttribute("id", szItemID);
                    parent.AppendChild(xelNode);

                    //发票代码
                    xelItem = xelNode.OwnerDocument.CreateElement("fpdm");
                    xlt1 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strDM);
                    xelItem.AppendChild(xlt1);
                    xelNode.AppendChild(xelItem);

                    //发票号码
                    xelItem = xelNode.OwnerDocument.CreateElement("fphm");
                    xlt1 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strHM);
                    xelItem.AppendChild(xlt1);
                    xelNode.AppendChild(xelItem);

                    //机器编号
                    xelItem = xelNode.OwnerDocument.CreateElement("jqbh");
                    xlt1 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strMachineNo);
                    xelItem.AppendChild(xlt1);
                    xelNode.AppendChild(xelItem);

                    //开票日期
                    xelItem = xelNode.OwnerDocument.CreateElement("kprq");
                    xlt1 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strKR);
                    xelItem.AppendChild(xlt1);
                    xelNode.AppendChild(xelItem);

                    //受理机关代码
                    xelItem = xelNode.OwnerDocument.CreateElement("swjgdm");
                    xlt1 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strTaxDepCode);
                    xelItem.AppendChild(xlt1);
                    xelNode.AppendChild(xelItem);

                    //校验码
                    xelItem = xelNode.OwnerDocument.CreateElement("skm");
                    xlt1 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strMW);
                    xelItem.AppendChild(xlt1);
                    xelNode.AppendChild(xelItem);

                    //承运人识别号、货物发货人纳税人识别号、买方/收票方纳税人识别号
                    xelItem = xelNode.OwnerDocument.CreateElement("cyrsbh");
                    string x = m_arData[i].strGD;
                    Int32 emFplx = 0;
                    // Maps the label to a type number by exact text match: "公路、内河代开(02)" becomes 2
                    // and "机动车发票(04)" becomes 4. Any other text, including a bare code such as
                    // "04", leaves 0, so this method does not accept the numeric form that
                    // ExportFileDaiRenZheng parses.
                    switch (x)
                    {
                        case "公路、内河自开(01)":
                            emFplx = 1;
                            break;
                        case "公路、内河代开(02)":
                            emFplx = 2;
                            break;
                        case "机动车发票(04)":
                            emFplx = 4;
                            break;
                        case "增值税自开(08)":
                            emFplx = 8;
                            break;
                        case "增值税代开(09)":
                            emFplx = 9;
                            break;

                    }
                    // The number is cast without a range check, and the switches below choose
                    // fields from the resulting member exactly as ExportFileDaiRenZheng does.
                    OV_Enum_YSType emFPLX = (OV_Enum_YSType)emFplx;
                    if (OV_Enum_YSType.JDCTRANSINVOICE == emFPLX)
                    {
                        xlt1 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strCarrierID);
                    }
                    else
                    {
                        xlt1 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strCarrierID);
                    }
                    xelItem.AppendChild(xlt1);
                    xelNode.AppendChild(xelItem);

                    //货物收货人纳税人识别号、开票方纳税名称、售票方纳税人名
                    xelItem = xelNode.OwnerDocument.CreateElement("sprsbh");
                    switch (emFPLX)
                    {
                        case OV_Enum_YSType.ZKTRANSINVOICE:
                        case OV_Enum_YSType.DKTRANSINVOICE:
                            xlt1 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strXF);
                            break;
                        case OV_Enum_YSType.JDCTRANSINVOICE:
                            xlt1 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strGF);
                            break;
                        case OV_Enum_YSType.HYZZSFPZKTRANSINVOICE:
                        case OV_Enum_YSType.HYZZSFPDKTRANSINVOICE:
                            xlt1 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strTicketCollectorNo);
                            break;
                    }
                    xelItem.AppendChild(xlt1);
                    xelNode.AppendChild(xelItem);

                    //价税合计(大写)
                    xelItem = xelNode.OwnerDocument.CreateElement("yfxj");
                    xlt1 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strJE);
                    xelItem.AppendChild(xlt1);
                    xelNode.AppendChild(xelItem);

                    //税额
                    xelItem = xelNode.OwnerDocument.CreateElement("kjse");
                    switch (emFPLX)
                    {
                        case OV_Enum_YSType.ZKTRANSINVOICE:
                            xlt1 = xelItem.OwnerDocument.CreateTextNode(" ");
                            break;
                        case OV_Enum_YSType.DKTRANSINVOICE:
                        case OV_Enum_YSType.JDCTRANSINVOICE:
                        case OV_Enum_YSType.HYZZSFPZKTRANSINVOICE:
                        case OV_Enum_YSType.HYZZSFPDKTRANSINVOICE:
                            xlt1 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strSE);
                            break;
                    }
                    xelItem.AppendChild(xlt1);
                    xelNode.AppendChild(xelItem);

                    //代开单位代码
                    xelItem = xelNode.OwnerDocument.CreateElement("dkdwdm");
                    switch (emFPLX)
                    {
                        case OV_Enum_YSType.ZKTRANSINVOICE:
                        case OV_Enum_YSType.HYZZSFPZKTRANSINVOICE:
                        case OV_Enum_YSType.HYZZSFPDKTRANSINVOICE:
                            xlt1 = xelItem.OwnerDocument.CreateTextNode("");
                            break;
                        case OV_Enum_YSType.DKTRANSINVOICE:
                            xlt1 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strAgentCode);
                            break;
                        case OV_Enum_YSType.JDCTRANSINVOICE:
                            xlt1 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strAgentCode);
                            break;
                    }
                    xelItem.AppendChild(xlt1);
                    xelNode.AppendChild(xelItem);

                    //发票类型代码
                    xelItem = xelNode.OwnerDocument.CreateElement("fplxdm");
                    // fplxdm receives the original label text, not the mapped number, so this file
                    // carries a value such as "增值税自开(08)" where ExportFileDaiRenZheng writes a
                    // string that parsed as a number.
                    xlt1 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strGD);
                    xelItem.AppendChild(xlt1);
                    xelNode.AppendChild(xelItem);


                    //数据采集方式
                    xelItem = xelNode.OwnerDocument.CreateElement("sjcjfs");
                    xlt1 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].strCJ);
                    xelItem.AppendChild(xlt1);
                    xelNode.AppendChild(xelItem);

                    //认证方式：认证
                    xelItem = xelNode.OwnerDocument.CreateElement("bsfs");
                    xlt1 = xelItem.OwnerDocument.CreateTextNode("2");
                    xelItem.AppendChild(xlt1);
                    xelNode.AppendChild(xelItem);

                    //税率
                    xelItem = xelNode.OwnerDocument.CreateElement("sl");
                    switch (emFPLX)
                    {
                        case OV_Enum_YSType.JDCTRANSINVOICE:
                            xlt1 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].StrSL);
                            break;
                        default:
                            xlt1 = xelItem.OwnerDocument.CreateTextNode(m_arData[i].StrSL);
                            break;
                    }
                    xelItem.AppendChild(xlt1);
                    xelNode.AppendChild(xelItem);

                }

                return true;
            }
            catch (Exception ex)
            {

                Log.Error("查询窗体的报文封装异常！", ex);

                MessageEx.ShowInfoMsg("封装数据结点报文失败!");

                return false;
            }
        }

        /// <summary>
        /// 业务报文头
        /// </summary>
        /// <param name="strBusinessContentBase64"></param>
        /// <param name="strBusXmlFileName"></param>
        public void ExportFileBusiness(string strBusinessContentBase64,string strBusXmlFileName)
        {
            // Wraps an already base64-encoded business payload in a root tagged id hyfpwsrz.
            // digitalEnvelope and zip are both fixed at "0", and the payload becomes the text of
            // context. The root/context path is the same one the two business importers read and
            // base64-decode from replies. The string is written as given, without encoding or
            // checking. Errors are logged and shown, and the caller gets no result.
            try
            {
                XmlDocument objDoc = new XmlDocument();
                XmlProcessingInstruction objProc = objDoc.CreateProcessingInstruction("xml", "version=\"1.0\" encoding=\"GBK\"");
                objDoc.AppendChild(objProc);

                XmlElement xelRoot;
                XmlElement xelNode;

                xelRoot = objDoc.CreateElement("root");
                xelRoot.SetAttribute("id", "hyfpwsrz"); 
                objDoc.AppendChild(xelRoot);


                xelNode = xelRoot.OwnerDocument.CreateElement("digitalEnvelope");
                XmlText schildNodeZ = xelNode.OwnerDocument.CreateTextNode("0");
                xelNode.AppendChild(schildNodeZ);
                xelRoot.AppendChild(xelNode);

                xelNode = xelRoot.OwnerDocument.CreateElement("zip");
                XmlText schildNodeZ1 = xelNode.OwnerDocument.CreateTextNode("0");
                xelNode.AppendChild(schildNodeZ1);
                xelRoot.AppendChild(xelNode);

                xelNode = xelRoot.OwnerDocument.CreateElement("context");
                XmlText schildNodeZ2 = xelNode.OwnerDocument.CreateTextNode(strBusinessContentBase64);
                xelNode.AppendChild(schildNodeZ2);
                xelRoot.AppendChild(xelNode);

                objDoc.Save(strBusXmlFileName);
            }
            catch (Exception ex)
            {

                Log.Error("生成业务报文异常!", ex);

                MessageEx.ShowErrorMsg("操作错误");
            }
        }

        /// <summary>
        /// 技术报文头
        /// </summary>
        /// <param name="strTechXmlFile"></param>
        public void ExportFileTechnology(string strTechXmlFile)
        {
            // Writes the technology header: a tripTechnologyPackage with version 1.0 and one
            // identity block. Its children hold the application id from CCommon.GetAppID, a fixed
            // service id, the company taxpayer number from PublicInfo.Sys_Comp, a fixed sender
            // name, the send time, a business id and the command SEND. If Sys_Comp is null,
            // reading NSRSBH throws and the catch shows an error without saving.
            try
            {
                XmlDocument objDoc = new XmlDocument();
                if (objDoc == null)
                {
                    MessageEx.ShowInfoMsg("无法创建XMLDocument对象!");
                    return;
                }

                XmlElement xelRoot;
                XmlElement xelNode;
                XmlElement xelItem;
                XmlText xlt1;

                XmlProcessingInstruction objN = objDoc.CreateProcessingInstruction("xml", "version=\"1.0\" encoding=\"UTF-8\"");
                objDoc.AppendChild(objN);

                xelRoot = objDoc.CreateElement("tripTechnologyPackage");
                xelRoot.SetAttribute("version", "1.0");
                objDoc.AppendChild(xelRoot);


                xelNode = xelRoot.OwnerDocument.CreateElement("identity");
                xelRoot.AppendChild(xelNode);

                xelItem = xelNode.OwnerDocument.CreateElement("applicationId");
                CCommon cc = new CCommon();
                string strAppID = cc.GetAppID();
                xlt1 = xelItem.OwnerDocument.CreateTextNode(strAppID);
                xelItem.AppendChild(xlt1);
                xelNode.AppendChild(xelItem);

                xelItem = xelNode.OwnerDocument.CreateElement("serviceId");
                string strServiceID = "hyfp_wsrz";
                xlt1 = xelItem.OwnerDocument.CreateTextNode(strServiceID);
                xelItem.AppendChild(xlt1);
                xelNode.AppendChild(xelItem);
               
                xelItem = xelNode.OwnerDocument.CreateElement("nsrsbh");
                string strStaxNo = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH;
                xlt1 = xelItem.OwnerDocument.CreateTextNode(strStaxNo);
                xelItem.AppendChild(xlt1);
                xelNode.AppendChild(xelItem);

                xelItem = xelNode.OwnerDocument.CreateElement("senderName");
                string szSenderName = "HRB";
                xlt1 = xelItem.OwnerDocument.CreateTextNode(szSenderName);
                xelItem.AppendChild(xlt1);
                xelNode.AppendChild(xelItem);

                xelItem = xelNode.OwnerDocument.CreateElement("sendTime");
                // One timestamp feeds both sendTime and globalBusinessId, so the two always agree.
                // sendTime uses "yyyyMMdd HH:mm:ss" with a space and colons, while the id uses the
                // compact 14-digit "yyyyMMddHHmmss".
                DateTime vdToday = System.DateTime.Now.ToLocalTime();
                string szSendTimeFormat = vdToday.ToString("yyyyMMdd HH:mm:ss");
                xlt1 = xelItem.OwnerDocument.CreateTextNode(szSendTimeFormat);
                xelItem.AppendChild(xlt1);
                xelNode.AppendChild(xelItem);

                xelItem = xelNode.OwnerDocument.CreateElement("globalBusinessId");
                string vdSendDateFormat = vdToday.ToString("yyyyMMddHHmmss");
                // The business id is the taxpayer number, an underscore and the compact time. Two
                // packages built for the same company within the same second therefore get the
                // same id.
                string szDataRan = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH + "_" + vdSendDateFormat;
                xlt1 = xelItem.OwnerDocument.CreateTextNode(szDataRan);
                xelItem.AppendChild(xlt1);
                xelNode.AppendChild(xelItem);

                xelItem = xelNode.OwnerDocument.CreateElement("command");
                xlt1 = xelItem.OwnerDocument.CreateTextNode("SEND");
                xelItem.AppendChild(xlt1);
                xelNode.AppendChild(xelItem);


                objDoc.Save(strTechXmlFile);

            }
            catch (Exception ex)
            {

                Log.Error("生成技术报文异常!", ex);

                MessageEx.ShowErrorMsg("操作错误");
            }
        }

        /// <summary>
        /// 通信报文封装
        /// </summary>
        /// <param name="strCommXmlFile"></param>
        /// <param name="strTechBase64"></param>
        /// <param name="strBusiBase64"></param>
        /// <param name="strAbasBase64"></param>
        public void ExportFileCommunication(string strCommXmlFile, string strTechBase64, string strBusiBase64, string strAbasBase64)
        {
            // Assembles the outer tripPackage (version 1.0, ssl OA) from three base64 strings
            // supplied by the caller: the technology header, the business content, and a message
            // digest nested under signature. ImportFileResponseCommunicationXml reads these same
            // paths (tripPackage/technology, tripPackage/businessContent and
            // tripPackage/signature/messageDigest) from a reply, so both directions share this
            // layout. The strings are inserted as text without decoding or validation.
            try
            {
                XmlDocument objDoc = new XmlDocument();
                if (objDoc == null)
                {
                    MessageEx.ShowInfoMsg("创建XML文件错误");
                    return;
                }

                XmlElement xelRoot;
                XmlElement xelNode;
                XmlElement xelItem;
                XmlText xlt1;

                XmlProcessingInstruction objN = objDoc.CreateProcessingInstruction("xml", "version=\"1.0\" encoding=\"UTF-8\"");
                objDoc.AppendChild(objN);


                xelRoot = objDoc.CreateElement("tripPackage");
                xelRoot.SetAttribute("version", "1.0");
                xelRoot.SetAttribute("ssl", "OA");
                objDoc.AppendChild(xelRoot);


                xelNode = xelRoot.OwnerDocument.CreateElement("technology");
                xlt1 = xelNode.OwnerDocument.CreateTextNode(strTechBase64);
                xelNode.AppendChild(xlt1);
                xelRoot.AppendChild(xelNode);

                xelNode = xelRoot.OwnerDocument.CreateElement("businessContent");
                xlt1 = xelNode.OwnerDocument.CreateTextNode(strBusiBase64);
                xelNode.AppendChild(xlt1);
                xelRoot.AppendChild(xelNode);

                xelNode = xelRoot.OwnerDocument.CreateElement("signature");
                xelRoot.AppendChild(xelNode);
                

                xelItem = xelNode.OwnerDocument.CreateElement("messageDigest");
                xlt1 = xelItem.OwnerDocument.CreateTextNode(strAbasBase64);
                xelItem.AppendChild(xlt1);
                xelNode.AppendChild(xelItem);                

                //保存表单到xml文件
                objDoc.Save(strCommXmlFile);
            }
            catch (Exception ex)
            {

                Log.Error("生成通信报文异常!", ex);

                MessageEx.ShowErrorMsg("操作错误");
            }
        }

        /// <summary>
        /// Reads a reply to the getRzjgDm request. It loads the outer file, base64-decodes the text
        /// of root/context and reparses that text as the inner document. Only when the inner root's
        /// first attribute equals getRzjgDm are its fpmx children turned into
        /// TransInvoiceDownloadResponseData entries; any other value adds nothing and still returns
        /// true. Results are appended to the caller's list, which is not cleared here. A missing
        /// context node, bad base64 or malformed inner XML ends in the catch and returns false.
        /// </summary>
        public bool ImportDownloadFileReceiveBusiness(string currResponseBusiFile, List<TransInvoiceDownloadResponseData> transInvoicesResponseArray)
        {
            bool bRes = false;
            try
            {
                XmlDocument objDoc = new XmlDocument();
                // With no resolver, Load does not fetch external entities or DTDs that the file
                // refers to.
                objDoc.XmlResolver = null;
                objDoc.Load(currResponseBusiFile);

                //读取根结点
                XmlNode xmlNode = objDoc.SelectSingleNode("root/context");//根节点

                string strData; //base64编码加密后的base64编码
                strData = xmlNode.InnerText;
                byte[] bytArray;
                bytArray = new byte[strData.Length * 2];
                //从base64编码加密后的base64编码中截取加密前的base64编码
                bytArray = Convert.FromBase64String(strData);
                string strProCont = System.Text.Encoding.Default.GetString(bytArray);

                // LoadXml replaces the whole content of objDoc, so the outer root/context node is
                // gone after this call; its text was already copied into strData.
                objDoc.LoadXml(strProCont);
                XmlNode objRoot = objDoc.DocumentElement;

                //根节点
                XmlNode objNode = objRoot;
                // The test compares whichever attribute comes first on the root, not workId by
                // name. A root with no attributes makes this lookup fail, and the method returns
                // false through the catch.
                if (objNode.Attributes[0].Value == "getRzjgDm")
                {
                    XmlNodeList fpmxList = objNode.ChildNodes;
                    for (int i = 0; i < fpmxList.Count; i++)
                    {
                        objNode = fpmxList[i];
                        // Children with any other name, such as comment nodes, are skipped.
                        if (objNode.Name == "fpmx")
                        {
                            TransInvoiceDownloadResponseData transInvoiceResponseData = new TransInvoiceDownloadResponseData();
                            // Children are matched by name in any order, and unknown names are
                            // ignored. A missing child leaves that field at the response object's
                            // initial value. rzjgdm fills strRKJG and rzjgsm fills strRKJGSM.
                            for (int j = 0; j < objNode.ChildNodes.Count; j++)
                            {
                                string x = objNode.ChildNodes[j].Name;
                                if (x == "fpdm")
                                {
                                    transInvoiceResponseData.strFpDM = objNode.ChildNodes[j].InnerText;
                                }
                                else if (x == "fphm")
                                {
                                    transInvoiceResponseData.strFpHM = objNode.ChildNodes[j].InnerText;
                                }
                                else if (x == "rzjgdm")
                                {
                                    transInvoiceResponseData.strRKJG = objNode.ChildNodes[j].InnerText;
                                }
                                else if (x == "rzjgsm")
                                {
                                    transInvoiceResponseData.strRKJGSM = objNode.ChildNodes[j].InnerText;
                                }
                                else if (x == "rzsj")
                                {
                                    transInvoiceResponseData.strRZSJ = objNode.ChildNodes[j].InnerText;
                                }
                            }
                            // One entry is appended for each fpmx, even if none of the expected
                            // children were present. If the caller passed a null list, this call
                            // throws and the method returns false.
                            transInvoicesResponseArray.Add(transInvoiceResponseData);
                        }
                    }
                }
                bRes = true;
            }
            catch (Exception ex)
            {
                Log.Error("接收认证报文异常!", ex);
                MessageEx.ShowErrorMsg("操作错误");
                bRes = false;
            }
            return bRes;
        }


        /// <summary>
        /// Reads the reply to the insertFprzxx request the same way: it decodes root/context from
        /// base64, reparses it and checks the root's first attribute. Each fpmx yields a
        /// TransInvoiceResponseData that holds only rkjg, rkjgsm and rzsj; no invoice code or
        /// number is read into the entries. A root whose first attribute differs adds nothing and
        /// still returns true. Errors return false after a message.
        /// </summary>
        public bool ImportFileReceiveBusiness(string currResponseBusiFile, List<TransInvoiceResponseData> transInvoicesResponseArray)
        {
            bool bRes = false;
            try
            {
                XmlDocument objDoc = new XmlDocument();
                objDoc.XmlResolver = null;
				objDoc.Load(System.Windows.Forms.Application.StartupPath + "\\OnlineVerify\\upload\\response_bus.xml");
                //读取根结点
                XmlNode x = objDoc.SelectSingleNode("root/context");//根节点

                string strData; //base64编码加密后的base64编码
                strData = x.InnerText;
                byte[] bytData;
                bytData = new byte[strData.Length * 2];
                //从base64编码加密后的base64编码中截取加密前的base64编码
                bytData = Convert.FromBase64String(strData);
                string strProCont = System.Text.Encoding.Default.GetString(bytData);

                // As above, LoadXml discards the outer document, which is why the context text is
                // copied out first.
                objDoc.LoadXml(strProCont);
                XmlNode objRoot = objDoc.DocumentElement;

                //根节点
                XmlNode objNode = objRoot;
                if (objNode.Attributes[0].Value == "insertFprzxx")
                {
                    XmlNodeList fpmxList = objNode.ChildNodes;
                    for (int i = 0; i < fpmxList.Count; i++)
                    {
                        objNode = fpmxList[i];
                        if (objNode.Name == "fpmx")
                        {
                            TransInvoiceResponseData transInvoiceResponseData = new TransInvoiceResponseData();
                            for (int j = 0; j < objNode.ChildNodes.Count; j++)
                            {
                                string x1 = objNode.ChildNodes[j].Name;
                                if (x1 == "rkjg")
                                {
                                    transInvoiceResponseData.strRKJG = objNode.ChildNodes[j].InnerText;
                                }
                                else if (x1 == "rkjgsm")
                                {
                                    transInvoiceResponseData.strRKJGSM = objNode.ChildNodes[j].InnerText;
                                }
                                else if (x1 == "rzsj")
                                {
                                    transInvoiceResponseData.strRZSJ = objNode.ChildNodes[j].InnerText;
                                }
                            }
                            transInvoicesResponseArray.Add(transInvoiceResponseData);
                        }
                    }
                }

                bRes = true;
            }
            catch (Exception ex)
            {
                Log.Error("接收入库认证报文异常!", ex);
                MessageEx.ShowErrorMsg("服务端异常！");
                bRes = false;
            }
            return bRes;
        }

        /// <summary>
        /// Unpacks a reply tripPackage with a single XmlDocument. The digest, technology and
        /// business texts are all read from the outer package first, because LoadXml of the
        /// technology text later replaces it. The method returns true when businessContent is
        /// present and decodes, and hands its text out through strBusi. currResCode comes from
        /// tripTechnologyPackage/response/responseCode inside the decoded technology header. The
        /// decoded header is also written to OnlineVerify\tmpfiles\response_tech.xml under the
        /// startup folder.
        /// </summary>
        public bool ImportFileResponseCommunicationXml(string strSaveFile, out string strBusi, out int currResCode)
        {
            bool IsSuccess = false;
            try
            {
                XmlDocument objDoc = new XmlDocument();
                objDoc.XmlResolver = null;
                objDoc.Load(strSaveFile);

                // A reply without signature/messageDigest throws here and returns through the
                // catch, so the digest element is required before business content is even
                // examined.
                XmlNode x = objDoc.SelectSingleNode("tripPackage/signature/messageDigest");
                string strSignature = x.InnerText;
                byte[] bytArraySign;
                bytArraySign = new byte[strSignature.Length * 2];
                bytArraySign = Convert.FromBase64String(strSignature);


                XmlNode xmlTech = objDoc.SelectSingleNode("tripPackage/technology");
                string strTech = xmlTech.InnerText;//base64编码加密后的base64编码
                byte[] bytArray = new byte[strTech.Length * 2];
                bytArray = Convert.FromBase64String(strTech);
                // The technology text is decoded once with Encoding.Default and kept as a string
                // for both the response-code lookup and the file written below.
                string strTechTmp = System.Text.Encoding.Default.GetString(bytArray);

                //取根节点
                XmlNode XMLBusiNode = objDoc.SelectSingleNode("tripPackage/businessContent");

                string strBusiBaseContent = string.Empty;
                byte[] bytMergeWord;
                // businessContent is optional. When it is absent, the result becomes false and
                // strBusi empty, but processing continues, so currResCode is still filled and the
                // header file is still written.
                if (XMLBusiNode != null)
                {
                    strBusiBaseContent = XMLBusiNode.InnerText;//base64编码加密后的base64编码

                    bytMergeWord = new byte[strBusiBaseContent.Length * 2];
                    bytMergeWord = Convert.FromBase64String(strBusiBaseContent);
                    strBusi = System.Text.Encoding.Default.GetString(bytMergeWord);

                    IsSuccess = true;
                }
                else
                {
                    strBusi = string.Empty;
                    IsSuccess = false;
                }


                // From here on, objDoc holds the technology header instead of the outer package,
                // and lookups of tripPackage paths would find nothing.
                objDoc.LoadXml(strTechTmp);
                XmlNode xmlTechCode = objDoc.SelectSingleNode("tripTechnologyPackage/response/responseCode");
                string strTechCode = xmlTechCode.InnerText;
                // Convert.ToInt32 throws on non-numeric text, and the catch then sets currResCode
                // to -1. strBusi may already have been decoded by that point, but the catch resets
                // it to empty and the method returns false.
                currResCode = Convert.ToInt32(strTechCode);

                string strFilePath = "OnlineVerify\\tmpfiles\\response_tech.xml";
                string strFullName = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, strFilePath);
                System.IO.FileStream fs;
                // FileMode.Create truncates an existing response_tech.xml, so each call keeps only
                // the latest header. If the tmpfiles folder does not exist, the constructor throws
                // and the method returns false through the catch.
                fs = new System.IO.FileStream(strFullName, System.IO.FileMode.Create);
                byte[] bytTechTmp = new byte[strFullName.Length * 2];
                // The header is written back with the same Encoding.Default that was used to
                // decode it from base64.
                bytTechTmp = System.Text.Encoding.Default.GetBytes(strTechTmp);
                fs.Write(bytTechTmp, 0, bytTechTmp.Length);
                fs.Flush();
                fs.Close();

            }
            catch (Exception ex)
            {

                Log.Error("接收通信报文异常!", ex);

                MessageEx.ShowErrorMsg("服务端异常!");

                // Setting both out parameters here is what lets the method return from the catch,
                // because C# requires every out parameter to be assigned on every path.
                currResCode = -1;
                strBusi = string.Empty;
                IsSuccess = false;
            }
            return IsSuccess;
        }
    }
}
