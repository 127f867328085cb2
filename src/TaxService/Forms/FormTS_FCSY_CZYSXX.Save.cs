/*
 * Builds and submits a save request for one rental record edited in fpSpread2, then copies the
 * records in the service's reply into local storage; a second method inserts rows in fpSpread1 to
 * match the stored records. fyysxx_save loads an XML template and writes cell values and its
 * arguments into fixed child positions. It adds one reduction row per filled reduction line,
 * writes the request to a log file, compresses and submits it, and parses the czjzsymxbGrid reply
 * into TS_CXS_CZJZSYMXB and TS_CXS_YSJMXZXX records. postData is both the method's progress marker
 * and its return value. AddRow_fpSpread1 reads the stored records for pubFyxxuuid and inserts rows
 * into the first sheet of fpSpread1. Both methods depend on form state held elsewhere in the
 * partial class: the two spreads, pubFyxxuuid and the pubOldjmsuuid1 to pubOldjmsuuid4 fields.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Collections;
using FarPoint.Win.Spread.CellType;
using System.IO;
using BLLInstance = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance;
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class FormTS_FCSY_CZYSXX : Form
    {
        /// <summary>
        /// Saves one rented-out record: fills the template request from fpSpread2, submits it, then
        /// replaces local records with what the service returns. Returns "error" if it fails before
        /// the request text is built. Returns the request XML if it fails after that but before the
        /// reply parses. Returns "success" once the reply parses, except that an unexpected
        /// exception while storing the returned records makes it return "error".
        /// </summary>
        private string fyysxx_save(string bgrq, string fyxxuuid,string ysuuid,string jmxzdm)
        {
            // Folder that receives the request log file. XmlDocument.Save throws if the folder
            // does not exist, and because the request text is already in postData by then, the
            // outer catch returns the request XML.
            string path = Application.StartupPath + "\\Temp_TS_SB";
            string strLogName = string.Empty;
            string Xrq = "";
            string Zrq = "";

            // Xrq is the text of cell (3,2) with "-01" appended. It is never parsed, so it is sent
            // exactly as built, both in the main form and in every reduction row.
            Xrq = fpSpread2.ActiveSheet.Cells[3, 2].Text + "-01";
            // Zrq starts from the end-month cell (3,4), also with "-01" appended. It is passed
            // through get_rq with "xq", moved back one day, then passed through get_rq with "bq".
            Zrq = fpSpread2.ActiveSheet.Cells[3, 4].Text + "-01";
            Zrq = TS_BB_CodeToText.get_rq(Zrq, "xq");

            // Convert.ToDateTime throws on text it cannot read. This line is outside the try
            // block, so such an exception reaches the caller rather than becoming an "error"
            // return.
            DateTime addDay = Convert.ToDateTime(Zrq);
            // Subtracting one day from the first day of a month gives the last day of the month
            // before it, so the end date is inclusive.
            addDay = addDay.AddDays(-1);
            Zrq = addDay.ToString("yyyy-MM-dd");
            Zrq = TS_BB_CodeToText.get_rq(Zrq, "bq");

            // The outer catch returns postData unchanged unless it already reads "success".
            // Starting with "error" is therefore what makes an early failure report "error".
            string postData = "error";

            //申报
            try
            {
                XmlDocument request = new XmlDocument();
                // The template is read fresh from the application folder on every call, so the
                // edits below affect only this in-memory copy. A missing or malformed template
                // throws into the outer catch and returns "error".
                request.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\FCSY\\HXZG_SB_01708保存房产税从租计征税源明细业务报文.xml"));
                XmlNode taxMLNode;
                // czmxForm fields are written by child position, not by element name, so the
                // template's element order must match these indexes. Children not written here,
                // such as positions 12 to 15 and 18, keep whatever text the template holds.
                taxMLNode = SBBW_XmlOpr.GetNodeByPath(request, "taxML/czmxForm");
                // The first two children receive the record uuid and the property uuid passed by
                // the caller. The same ysuuid is repeated in every reduction row below.
                taxMLNode.ChildNodes.Item(0).InnerText = ysuuid.ToString();
                taxMLNode.ChildNodes.Item(1).InnerText = fyxxuuid.ToString();
                taxMLNode.ChildNodes.Item(2).InnerText = fpSpread2.ActiveSheet.Cells[2, 2].Text;
                taxMLNode.ChildNodes.Item(3).InnerText = fpSpread2.ActiveSheet.Cells[2, 4].Text;
                // Numeric cells are converted with GetDecimalFromCellText and turned back into a
                // string, so the request carries the converted decimal's text rather than the
                // cell's displayed text.
                taxMLNode.ChildNodes.Item(4).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[0, 2].Text).ToString();
                taxMLNode.ChildNodes.Item(5).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[0, 4].Text).ToString();
                taxMLNode.ChildNodes.Item(6).InnerText = fpSpread2.ActiveSheet.Cells[1, 2].Text;
                taxMLNode.ChildNodes.Item(7).InnerText = fpSpread2.ActiveSheet.Cells[1, 4].Text;
                taxMLNode.ChildNodes.Item(8).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[4, 4].Text).ToString();
                taxMLNode.ChildNodes.Item(9).InnerText = Xrq;
                taxMLNode.ChildNodes.Item(10).InnerText = Zrq;
                // A fixed value written regardless of what the sheet shows.
                taxMLNode.ChildNodes.Item(11).InnerText = "0.12";
                taxMLNode.ChildNodes.Item(16).InnerText = "Y";
                taxMLNode.ChildNodes.Item(17).InnerText = "1";
                // The caller's reduction code is written even when it is empty. The branch below
                // tests the same value to decide whether reduction rows are sent.
                taxMLNode.ChildNodes.Item(19).InnerText = jmxzdm;
                taxMLNode.ChildNodes.Item(20).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[5, 6].Text).ToString();
                // bgrq comes straight from the caller and is not checked or reformatted here.
                taxMLNode.ChildNodes.Item(21).InnerText = bgrq;
                //申报减免
                if (jmxzdm != "" && jmxzdm!=null)
                {
                    // Reduction rows come from fpSpread2 rows 7 to 10. A row counts as filled when
                    // its column 1 text is non-empty, and that text goes into child 5 of the grid
                    // row. If a code is given but all four rows are empty, the template's grid row
                    // is sent as the template holds it.
                    taxMLNode = SBBW_XmlOpr.GetNodeByPath(request, "taxML/fcsjmxxGrid");

                    string jmsje11 = "";
                    string jmsje12 = "";
                    string jmsje13 = "";
                    string jmsje14 = "";
                    string jmsje15 = "";
                    // cellTxtCount is both the number of grid rows filled so far and the index of
                    // the next one, so filled sheet rows pack into consecutive grid rows and empty
                    // ones are skipped. For example, if rows 7 and 9 are filled and row 8 is
                    // empty, row 7 fills grid row 0 and row 9 fills a clone appended at index 1.
                    int cellTxtCount = 0;

                    jmsje11 = fpSpread2.ActiveSheet.Cells[7, 1].Text;
                    if (jmsje11 != "" && jmsje11 != null)
                    {
                        // Each of the four blocks uses its own pubOldjmsuuid field as the
                        // reduction row's uuid and the caller's ysuuid as its parent link. Values
                        // come from columns 2, 3 and 7 of the same sheet row.
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(0).InnerText = pubOldjmsuuid1;//uuid
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(1).InnerText = ysuuid;//ysuuid
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(2).InnerText = "0";
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(3).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[7, 3].Text).ToString();
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(5).InnerText = jmsje11;
                        // Every reduction row gets the same Xrq and Zrq period as the main form.
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(8).InnerText = Xrq;
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(9).InnerText = Zrq;
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(10).InnerText = "Y";
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(13).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[7, 2].Text).ToString();
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(16).InnerText = fpSpread2.ActiveSheet.Cells[7, 7].Text;
                        cellTxtCount = cellTxtCount + 1;
                    }

                    jmsje12 = fpSpread2.ActiveSheet.Cells[8, 1].Text;
                    if (jmsje12 != "" && jmsje12 != null)
                    {
                        // The first filled row reuses the template's existing grid row, and each
                        // later one appends a clone of child 0. That child already holds the first
                        // filled row's values, so positions this block does not overwrite, such as
                        // 4, 6 and 7, carry those values into the clone.
                        if (cellTxtCount >= 1)
                        {
                            taxMLNode.AppendChild(taxMLNode.ChildNodes.Item(0).Clone());
                        }
                        // The index is cellTxtCount, not a fixed 1. If row 7 was empty, row 8
                        // writes into the template's own row without cloning.
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(0).InnerText = pubOldjmsuuid2;
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(1).InnerText = ysuuid;//ysuuid
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(2).InnerText = "0";
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(3).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[8, 3].Text).ToString();
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(5).InnerText = jmsje12;
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(8).InnerText = Xrq;
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(9).InnerText = Zrq;
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(10).InnerText = "Y";
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(13).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[8, 2].Text).ToString();
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(16).InnerText = fpSpread2.ActiveSheet.Cells[8, 7].Text;
                        cellTxtCount = cellTxtCount + 1;
                    }

                    // Same steps for sheet row 9, using pubOldjmsuuid3.
                    jmsje13 = fpSpread2.ActiveSheet.Cells[9, 1].Text;
                    if (jmsje13 != "" && jmsje13 != null)
                    {
                        if (cellTxtCount >= 1)
                        {
                            taxMLNode.AppendChild(taxMLNode.ChildNodes.Item(0).Clone());
                        }
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(0).InnerText = pubOldjmsuuid3;
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(1).InnerText = ysuuid;//ysuuid
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(2).InnerText = "0";
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(3).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[9, 3].Text).ToString();
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(5).InnerText = jmsje13;
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(8).InnerText = Xrq;
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(9).InnerText = Zrq;
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(10).InnerText = "Y";
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(13).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[9, 2].Text).ToString();
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(16).InnerText = fpSpread2.ActiveSheet.Cells[9, 7].Text;
                        cellTxtCount = cellTxtCount + 1;
                    }

                    // Same steps for sheet row 10, using pubOldjmsuuid4. After this block
                    // cellTxtCount is between 0 and 4.
                    jmsje14 = fpSpread2.ActiveSheet.Cells[10, 1].Text;
                    if (jmsje14 != "" && jmsje14 != null)
                    {
                        if (cellTxtCount >= 1)
                        {
                            taxMLNode.AppendChild(taxMLNode.ChildNodes.Item(0).Clone());
                        }
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(0).InnerText = pubOldjmsuuid4;
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(1).InnerText = ysuuid;//ysuuid
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(2).InnerText = "0";
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(3).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[10, 3].Text).ToString();
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(5).InnerText = jmsje14;
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(8).InnerText = Xrq;
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(9).InnerText = Zrq;
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(10).InnerText = "Y";
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(13).InnerText = TS_DataConvert.GetDecimalFromCellText(fpSpread2.ActiveSheet.Cells[10, 2].Text).ToString();
                        taxMLNode.ChildNodes[cellTxtCount].ChildNodes.Item(16).InnerText = fpSpread2.ActiveSheet.Cells[10, 7].Text;
                        cellTxtCount = cellTxtCount + 1;
                    }
                }
                else//不存在减免
                {
                    // With no reduction code, the template's first grid row is removed so it is
                    // not sent with the main form.
                    taxMLNode = SBBW_XmlOpr.GetNodeByPath(request, "taxML/fcsjmxxGrid");
                    taxMLNode.RemoveChild(taxMLNode.ChildNodes.Item(0));
                }
                   
                // From here until the reply parses, postData holds the request XML. That text is
                // returned on a failed submission, an unreadable reply or an exception in between.
                postData = request.InnerXml;

                // The log name is built from the season boundaries in TS_SB_Date and the company's
                // NSRSBH. Saves for the same season and company therefore overwrite the same file.
                strLogName = path + "\\request_" + TS_SB_Date.SeasonStartString + "_" + TS_SB_Date.SeasonEndString + "_" + Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH + "_TS_FCSY_CZYSXX.xml";
                request.Save(strLogName);

                XmlDocument objXML = new XmlDocument();
            
                // Only the submitted copy is compressed; postData keeps the plain XML that callers
                // may receive back.
                DsResult dsResult = new DsSoap().Submit_Request("SJJZ.SB.SAVEFCSCZJZSYMX.Submit", SB_CompressStr.Compress(postData));
                if (dsResult.Flag)
                {
                    try
                    {
                        // If the reply is not well-formed XML, an error is shown and logged and
                        // the request XML is returned. Nothing local has been changed at that
                        // point.
                        objXML.LoadXml(dsResult.Value);
                    }
                    catch (Exception err)
                    {
                        MessageEx.ShowErrorMsg("！错误信息-jssq：返回数据格式错误");//服务器返回数据格式错误
                        Log.Error(err);
                        return postData;
                    }
                    // From here on every return yields "success", including the parse-failure
                    // returns below, because postData is never reassigned after this; only the
                    // outer catch turns it into "error".
                    postData = "success";

                    //保存到数据库
                    //1.保存从价控制从租应税信息
                    XmlNode CZJZSYMX = SBBW_XmlOpr.GetNodeByPath(objXML, "taxML/czjzsymxbGrid");
                    // Each child of czjzsymxbGrid is one returned record, parsed and stored before
                    // the next. A failure part way through therefore leaves earlier records
                    // already stored and later ones untouched.
                    for (int i = 0; i < CZJZSYMX.ChildNodes.Count; i++)
                    {
                        // The defaults apply to any element the reply omits. yxbz starts as "Y",
                        // so a record with no yxbz element passes the keep check below.
                        TS_CXS_CZJZSYMXB czjzsymx = new TS_CXS_CZJZSYMXB
                        {
                            czsyuuid = string.Empty,
                            fyxxuuid = string.Empty,
                            czfnsrsbh = string.Empty,
                            czfnsrmc = string.Empty,
                            czmj = 0,
                            htzjzsr = 0,
                            htydzlqq = string.Empty,
                            htydzlqz = string.Empty,
                            sbzjsr = 0,
                            sbzjsszlqq = string.Empty,
                            sbzjsszlqz = string.Empty,
                            sl_1 = 0,
                            yxqq = string.Empty,
                            yxqz = string.Empty,
                            yczsyuuid = string.Empty,
                            yxbz = "Y",
                            zspm_dm = string.Empty,
                            bgbm = "1",
                            lrr_dm = string.Empty,
                            lrrq = string.Empty,
                            xgr_dm = string.Empty,
                            xgrq = string.Empty,
                            sjgsdq = string.Empty,
                            pkbz = "N",

                            jmxzdmxx = string.Empty,
                            jmshj = 0
                        };
                        try
                        {
                            // Elements are matched by name, so their order in the reply does not
                            // matter and unrecognised elements are skipped.
                            for (int j = 0; j < CZJZSYMX.ChildNodes[i].ChildNodes.Count; j++)
                            {
                                if (CZJZSYMX.ChildNodes[i].ChildNodes[j].Name == "fyxxuuid")
                                {
                                    czjzsymx.fyxxuuid = CZJZSYMX.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                }
                                else if (CZJZSYMX.ChildNodes[i].ChildNodes[j].Name == "czsyuuid")
                                {
                                    czjzsymx.czsyuuid = CZJZSYMX.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                }
                                else if (CZJZSYMX.ChildNodes[i].ChildNodes[j].Name == "czfnsrsbh")
                                {
                                    czjzsymx.czfnsrsbh = CZJZSYMX.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                }
                                else if (CZJZSYMX.ChildNodes[i].ChildNodes[j].Name == "czfnsrmc")
                                {
                                    czjzsymx.czfnsrmc = CZJZSYMX.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                }
                                else if (CZJZSYMX.ChildNodes[i].ChildNodes[j].Name == "czmj")
                                {
                                    czjzsymx.czmj = TS_DataConvert.GetDecimalFromCellText(CZJZSYMX.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                }
                                else if (CZJZSYMX.ChildNodes[i].ChildNodes[j].Name == "htzjzsr")
                                {
                                    czjzsymx.htzjzsr = TS_DataConvert.GetDecimalFromCellText(CZJZSYMX.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                }
                                else if (CZJZSYMX.ChildNodes[i].ChildNodes[j].Name == "htydzlqq")
                                {
                                    // The four lease-period dates are passed through get_rq with
                                    // "bq". yxqq and yxqz further down are stored exactly as the
                                    // reply gives them, only trimmed.
                                    czjzsymx.htydzlqq = TS_BB_CodeToText.get_rq(CZJZSYMX.ChildNodes[i].ChildNodes[j].InnerText.Trim(), "bq");
                                    
                                }
                                else if (CZJZSYMX.ChildNodes[i].ChildNodes[j].Name == "htydzlqz")
                                {
                                    czjzsymx.htydzlqz = TS_BB_CodeToText.get_rq(CZJZSYMX.ChildNodes[i].ChildNodes[j].InnerText.Trim(), "bq");
                                    
                                }
                                else if (CZJZSYMX.ChildNodes[i].ChildNodes[j].Name == "sbzjsr")
                                {
                                    czjzsymx.sbzjsr = TS_DataConvert.GetDecimalFromCellText(CZJZSYMX.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                }
                                else if (CZJZSYMX.ChildNodes[i].ChildNodes[j].Name == "sbzjsszlqq")
                                {
                                    czjzsymx.sbzjsszlqq = TS_BB_CodeToText.get_rq(CZJZSYMX.ChildNodes[i].ChildNodes[j].InnerText.Trim(), "bq");
                                    
                                }
                                else if (CZJZSYMX.ChildNodes[i].ChildNodes[j].Name == "sbzjsszlqz")
                                {
                                    czjzsymx.sbzjsszlqz = TS_BB_CodeToText.get_rq(CZJZSYMX.ChildNodes[i].ChildNodes[j].InnerText.Trim(), "bq");
                                    
                                }
                                else if (CZJZSYMX.ChildNodes[i].ChildNodes[j].Name == "yxqq")
                                {
                                    czjzsymx.yxqq = CZJZSYMX.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                }
                                else if (CZJZSYMX.ChildNodes[i].ChildNodes[j].Name == "yxqz")
                                {
                                    czjzsymx.yxqz = CZJZSYMX.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                }
                                else if (CZJZSYMX.ChildNodes[i].ChildNodes[j].Name == "yxbz")
                                {
                                    czjzsymx.yxbz = CZJZSYMX.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                }
                                else if (CZJZSYMX.ChildNodes[i].ChildNodes[j].Name == "bgbm")
                                {
                                    czjzsymx.bgbm = CZJZSYMX.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                }
                                else if (CZJZSYMX.ChildNodes[i].ChildNodes[j].Name == "jmxzdmxx")
                                {
                                    czjzsymx.jmxzdmxx = CZJZSYMX.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                }
                                else if (CZJZSYMX.ChildNodes[i].ChildNodes[j].Name == "jmshj")
                                {
                                    czjzsymx.jmshj = TS_DataConvert.GetDecimalFromCellText(CZJZSYMX.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                }
                                else if (CZJZSYMX.ChildNodes[i].ChildNodes[j].Name == "yczsyuuid")
                                {
                                    czjzsymx.yczsyuuid = CZJZSYMX.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                }
                                else if (CZJZSYMX.ChildNodes[i].ChildNodes[j].Name == "zspmDm")
                                {
                                    // The reply's zspmDm element maps to zspm_dm, and sl1 further
                                    // down maps to sl_1, so reply names and model names differ for
                                    // these fields.
                                    czjzsymx.zspm_dm = CZJZSYMX.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                }
                                else if (CZJZSYMX.ChildNodes[i].ChildNodes[j].Name == "pkbz")
                                {
                                    czjzsymx.pkbz = CZJZSYMX.ChildNodes[i].ChildNodes[j].InnerText.Trim();
                                }
                                else if (CZJZSYMX.ChildNodes[i].ChildNodes[j].Name == "sl1")
                                {
                                    // Exactly empty sl1 text leaves sl_1 at its default of 0.
                                    if (CZJZSYMX.ChildNodes[i].ChildNodes[j].InnerText == "")
                                    { continue; }
                                    czjzsymx.sl_1 = TS_DataConvert.GetDecimalFromCellText(CZJZSYMX.ChildNodes[i].ChildNodes[j].InnerText.Trim());
                                }
                                else
                                {
                                    continue;
                                }
                            }
                        }
                        catch (Exception err)
                        {
                            // This return stops processing of every later record; records handled
                            // before this one stay stored.
                            MessageEx.ShowWarnMsg("保存从租应税信息数据失败！ 错误信息：解析报文格式错误1");
                            Log.Error(err);
                            return postData;
                        }

                        // The local copy keyed by czsyuuid is deleted first and re-added only when
                        // yxbz is "Y". A record that the reply flags otherwise ends up removed
                        // locally and not replaced.
                        BLLInstance.CreateTS_CXS_CZJZSYMXB().Delete(czjzsymx.czsyuuid);
                        if (czjzsymx.yxbz == "Y")
                        {
                            BLLInstance.CreateTS_CXS_CZJZSYMXB().Add(czjzsymx);
                            // Reduction details are stored only when the returned jmshj total is
                            // positive. For a record with zero, this method neither deletes nor
                            // adds its local reduction rows.
                            if (czjzsymx.jmshj > 0 && czjzsymx.jmshj != null)
                            {
                                // Unlike the record fields above, the reduction list is read by
                                // position, as the 22nd child of each returned record, so it
                                // depends on the reply's element order. If a record has fewer
                                // children this throws, and the outer catch returns "error" with
                                // the remaining records unsaved.
                                for (int o = 0; o < CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes.Count; o++)
                                {
                                    // Each child of that 22nd element is one reduction entry. It
                                    // is built with defaults, like its parent, and filled by
                                    // element name.
                                    TS_CXS_YSJMXZXX ysjmxx = new TS_CXS_YSJMXZXX
                                    {
                                        uuid = string.Empty,
                                        ysuuid = string.Empty,
                                        jmmj = 0,
                                        yjmsje_1 = 0,
                                        jmsxmmc_1 = string.Empty,
                                        ssjmxz_dm = string.Empty,
                                        jmfs_dm = string.Empty,
                                        jmsl = 0,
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
                                        // Matching by name again, so the entry's element order
                                        // does not matter and unknown elements are skipped.
                                        for (int k = 0; k < CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes.Count; k++)
                                        {
                                            if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].Name == "jmzlxDm")
                                            {
                                                ysjmxx.jmzlx_dm = CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText.Trim();
                                            }
                                            else if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].Name == "uuid")
                                            {
                                                ysjmxx.uuid = CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText.Trim();
                                            }
                                            else if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].Name == "ysuuid")
                                            {
                                                ysjmxx.ysuuid = CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText.Trim();
                                            }
                                            else if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].Name == "jmfd")
                                            {
                                                // Numeric reduction fields skip exactly empty text
                                                // and keep their default of 0. The same rule applies
                                                // to jmszjsr, jmsl, yjmsje1, jmed, jmsfcyz and jmmj.
                                                if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText == "")
                                                { continue; }
                                                ysjmxx.jmfd = TS_DataConvert.GetDecimalFromCellText(CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText.Trim());
                                            }
                                            else if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].Name == "jmszjsr")
                                            {
                                                if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText == "")
                                                { continue; }
                                                ysjmxx.jmszjsr = TS_DataConvert.GetDecimalFromCellText(CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText.Trim());
                                            }
                                            else if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].Name == "jmsl")
                                            {
                                                if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText == "")
                                                { continue; }
                                                ysjmxx.jmsl = TS_DataConvert.GetDecimalFromCellText(CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText.Trim());
                                            }
                                            else if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].Name == "yjmsje1")
                                            {
                                                if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText == "")
                                                { continue; }
                                                ysjmxx.yjmsje_1 = TS_DataConvert.GetDecimalFromCellText(CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText.Trim());
                                            }
                                            else if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].Name == "jmed")
                                            {
                                                if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText == "")
                                                { continue; }
                                                ysjmxx.jmed = TS_DataConvert.GetDecimalFromCellText(CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText.Trim());
                                            }
                                            else if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].Name == "yxqq")
                                            {
                                                // Unlike the parent record's yxqq and yxqz, the
                                                // reduction's validity dates are passed through
                                                // get_rq with "bq".
                                                ysjmxx.yxqq = TS_BB_CodeToText.get_rq(CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText.Trim(), "bq");
                                                
                                            }
                                            else if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].Name == "yxqz")
                                            {
                                                ysjmxx.yxqz = TS_BB_CodeToText.get_rq(CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText.Trim(), "bq");
                                                
                                            }
                                            else if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].Name == "yxbz")
                                            {
                                                ysjmxx.yxbz = CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText.Trim();
                                            }
                                            else if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].Name == "lrrDm")
                                            {
                                                // lrrDm and xgrDm are copied into lrr_dm and xgr_dm.
                                                // The date fields lrrq and xgrq keep their empty
                                                // defaults because they are not read here.
                                                ysjmxx.lrr_dm = CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText.Trim();
                                            }
                                            else if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].Name == "xgrDm")
                                            {
                                                ysjmxx.xgr_dm = CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText.Trim();
                                            }
                                            else if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].Name == "jmslxDm")
                                            {
                                                ysjmxx.jmslx_dm = CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText.Trim();
                                            }
                                            else if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].Name == "jmsxmmc1")
                                            {
                                                ysjmxx.jmsxmmc_1 = CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText.Trim();
                                            }
                                            else if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].Name == "jmsfcyz")
                                            {
                                                if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText == "")
                                                { continue; }
                                                ysjmxx.jmsfcyz = TS_DataConvert.GetDecimalFromCellText(CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText.Trim());
                                            }
                                            else if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].Name == "jmmj")
                                            {
                                                if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText == "")
                                                { continue; }
                                                ysjmxx.jmmj = TS_DataConvert.GetDecimalFromCellText(CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText.Trim());
                                            }
                                            else if (CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].Name == "ssjmxzDm")
                                            {
                                                ysjmxx.ssjmxz_dm = CZJZSYMX.ChildNodes[i].ChildNodes[21].ChildNodes[o].ChildNodes[k].InnerText.Trim();
                                            }
                                            else
                                            {
                                                continue;
                                            }
                                        }
                                    }
                                    catch (Exception err)
                                    {
                                        // As with the parent record, this return leaves earlier
                                        // records and reductions stored and skips everything after
                                        // this entry.
                                        MessageEx.ShowWarnMsg("保存房产土地减免信息数据失败！ 错误信息：解析报文格式错误1");
                                        Log.Error(err);
                                        return postData;
                                    }

                                    //保存
                                    BLLInstance.CreateTS_CXS_YSJMXZXX().Delete(ysjmxx.uuid);

                                    if (ysjmxx.yxbz == "Y")
                                    {
                                        BLLInstance.CreateTS_CXS_YSJMXZXX().Add(ysjmxx);
                                    }
                                }
                            }

                        }
                    }
                }
                else
                {
                    // A false Flag covers any unsuccessful submission. No local data changes, and
                    // the request XML is returned so the caller still has the text that was sent.
                    MessageEx.ShowWarnMsg("房源应税信息保存失败。\r\n\r\n请检查网络是否畅通。-jssq");
                    return postData;
                }

            }
            catch (Exception err)
            {
                // The check on "success" lets the caller tell a storage failure ("error") from a
                // failure during submission, which returns the request XML or, before the request
                // was built, "error".
                Log.Error(err);
                if (postData == "success")
                {
                    return "error";
                }
                return postData;
            }
            // Reached after every returned record is processed, including when the reply's grid
            // has no children; postData reads "success" here.
            return postData;
        }

        /// <summary>
        /// Inserts one row fewer than the number of stored records with yxbz 'Y' for pubFyxxuuid,
        /// placing them above the last row of fpSpread1's first sheet. It then clears that last row
        /// from column 1 onwards.
        /// </summary>
        private void AddRow_fpSpread1()
        {
            int fsnums = 0;
            // The return at the end of the body means at most one pass runs, and that pass always
            // uses Sheets[0]. With no sheets, nothing happens.
            for (int spreadcount = 0; spreadcount < fpSpread1.Sheets.Count; spreadcount++)
            {
                SheetView fm = fpSpread1.Sheets[0];
                // pubFyxxuuid is placed inside the filter text with its single quotes doubled, and
                // a null value is treated as an empty string.
                IList<TS_CXS_CZJZSYMXB> Model = BLLInstance.CreateTS_CXS_CZJZSYMXB().GetModelList("fyxxuuid='" + (pubFyxxuuid ?? "").Replace("'", "''") + "' and yxbz='Y'");
                fsnums=Model.Count;
                // With N records the loop runs N - 1 times, so 0 or 1 record adds nothing. For N =
                // 3 on a 5-row sheet, one row is inserted at index 4, then another at index 4
                // again, leaving 7 rows.
                for (int z = 0; z <= fsnums - 2; z++)
                {
                    // Inserting at RowCount - 1 - z places each new row directly above the rows
                    // added so far. CopyRange then fills it with the row just below it across all
                    // columns: the last row on the first pass, the previously inserted row after
                    // that.
                    fm.AddRows(fm.RowCount - 1 - z, 1);
                    fm.CopyRange(fm.RowCount - 1 - z, 0, fm.RowCount - 2 - z, 0, 1, fm.ColumnCount, false);
                }

                // Clears columns 1 onwards of the last row; column 0 keeps its text.
                for (int j = 0; j < fm.ColumnCount - 1; j++)
                {
                    fm.Cells[fm.RowCount - 1, j + 1].Text = "";
                }
                return;
            }
        }

    }
}
