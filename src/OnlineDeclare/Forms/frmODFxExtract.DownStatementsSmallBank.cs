/*
 * Fetches opening figures for the current company from a SOAP service and writes them into local
 * row tables, with one routine for the XQY set and one for the YH set. Each routine picks a period
 * from CW_YJNBZ and makes a first call whose reply carries a zlbsuuid key (read by GetZlbsUuid).
 * It then makes a second call with that key and cuts the <data> payload out of the reply with
 * ExtractDataXml. Cells of the zcfzb, lrb and xjllb grids are read by fixed row and cell positions
 * into zero-filled row lists. Each list is saved with DeleteAddTran under the BXH that GetBsy
 * returns for the period string and a report code, and the outcome goes back as an FxResult.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmODFxExtract : System.Windows.Forms.Form, IFxRfsQingce
    {
        #region 请求财务

        //下载财务给小企业单位
        private FxResult DownFromDz_CW_XQY()
        {
            // comp supplies the taxpayer identifiers for the first call, while the period code
            // itself is read from PublicInfo.Sys_Comp each time it is tested.
            Sys_Comp comp = PublicInfo.Sys_Comp;

            try
            {
                FxResult r = new FxResult();
                FxResult r1 = new FxResult();
                // CW_YJNBZ picks the date range: 1 sends the CWMonth start and end strings, 2 the
                // CWSeason strings and 3 the Year strings; any other value makes no call and
                // leaves r as a fresh FxResult.
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    r = new FxSoap().GetInitCw(FxServiceID.Init_CW_XQY, OD_SB_Date.CWMonthStartString, OD_SB_Date.CWMonthEndString, comp.NSRSBH, comp.NSRMC, comp.FxZgswjDm, comp.FxZgswskfjDm);
                }
                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    r = new FxSoap().GetInitCw(FxServiceID.Init_CW_XQY, OD_SB_Date.CWSeasonStartString, OD_SB_Date.CWSeasonEndString, comp.NSRSBH, comp.NSRMC, comp.FxZgswjDm, comp.FxZgswskfjDm);
                }
                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    r = new FxSoap().GetInitCw(FxServiceID.Init_CW_XQY, OD_SB_Date.YearStartString, OD_SB_Date.YearEndString, comp.NSRSBH, comp.NSRMC, comp.FxZgswjDm, comp.FxZgswskfjDm);
                }

                // GetZlbsUuid swallows its own errors and hands back "" when no key can be read,
                // which is why the result is tested against "" rather than null.
                object suuid = GetZlbsUuid(r);//GetZlbsUuid为从大集中返回数据中获取主键值的方法
                // An empty key returns the first call's Flag and Value with nothing stored, so a
                // failed first call or an unmatched period code is not reported as success.
                if (!suuid.Equals(""))
                {
                    // The second call uses the shared Init_CW service id with the key, not the
                    // XQY-specific id used for the first call.
                    r1 = new FxSoap().GetInitCwstr(FxServiceID.Init_CW, suuid.ToString());
                    // Extraction runs before Flag is checked; on a failed call the extracted text
                    // is not used, and the raw Value is logged below instead.
                    object objstring = ExtractDataXml(r1.Value);  //得到数据类中<data>节点中的内容
                    if (r1.Flag)
                    {
                        XmlDocument doc = new XmlDocument();
                        // With no resolver set, the parser does not fetch external DTDs or
                        // entities named in the payload.
                        doc.XmlResolver = null;
                        doc.InnerXml = objstring.ToString();//objstring为<data>节点中的xml内容

                        // The whole download is gated on the syxqyzcfzb element; without it
                        // nothing is stored, yet r1 is still returned with the second call's Flag.
                        XmlNodeList nodezcfzb_hj = doc.GetElementsByTagName("syxqyzcfzb");//检验是否能得到相应节点
                        XmlNode zcfzb_hj = nodezcfzb_hj[0];
                        if (zcfzb_hj != null)
                        {
                            string cell;
                            string ssrq = "";
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                ssrq = OD_SB_Date.MonthStringL;
                            }
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                ssrq = OD_SB_Date.SeasonStringL;
                            }
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                            {
                                ssrq = OD_SB_Date.YearStringL;
                            }
                            List<OD_CW_XQY_Zcfzb> listZcfzb_Qc = new List<OD_CW_XQY_Zcfzb>();
                            // GetBsy turns the period string and report code 913 into the record
                            // whose BXH keys every row saved below.
                            OD_BB_BSY xqyzcfzbBsy = GetBsy(ssrq, 913);

                            //初始化集合
                            for (int i = 0; i < 53; i++)
                            {
                                OD_CW_XQY_Zcfzb objZcfzb1 = new OD_CW_XQY_Zcfzb();
                                objZcfzb1.BXH = xqyzcfzbBsy.BXH;
                                objZcfzb1.LC = i + 1;
                                objZcfzb1.NCYE = 0.0M;
                                objZcfzb1.QMYE = 0.0M;
                                listZcfzb_Qc.Add(objZcfzb1);
                            }
                            // Each child of the grid node is a row and each child of a row is a
                            // cell. An index past the end gives null, so a short grid throws here
                            // and ends in the catch block with Flag false.
                            XmlNode zcfzb_grid_qc = doc.GetElementsByTagName("syxqyzcfzbGrid")[0];
                            // The month of the season start picks the cell columns. "01" reads
                            // cells 2, 1 and 5; any other month reads one cell to the right (3, 2
                            // and 6). Only the non-January path goes on to the lrb and xjllb
                            // grids.
                            string skssxtime = Convert.ToDateTime(OD_SB_Date.SeasonStartString).ToString("MM");
                            if (skssxtime.Equals("01"))
                            {
                                //1-15行期初数值都取年初数
                                for (int i = 0; i < 15; i++)
                                {
                                    cell = zcfzb_grid_qc.ChildNodes[i].ChildNodes[2].InnerText;
                                    listZcfzb_Qc[i].NCYE = OD_DataConvert.GetDecimalFromCellText(cell);
                                }
                                // List row i reads grid row i+1, so grid row 15 is skipped on this
                                // side; i=16 reads row 17. The single case i=19 reads row 20 from
                                // cell 1 instead of cell 2.
                                for (int i = 15; i < 30; i++)
                                {
                                    if (i == 19)
                                    {
                                        cell = zcfzb_grid_qc.ChildNodes[i + 1].ChildNodes[1].InnerText;
                                        listZcfzb_Qc[i].NCYE = OD_DataConvert.GetDecimalFromCellText(cell);
                                    }
                                    else
                                    {
                                        cell = zcfzb_grid_qc.ChildNodes[i + 1].ChildNodes[2].InnerText;
                                        listZcfzb_Qc[i].NCYE = OD_DataConvert.GetDecimalFromCellText(cell);
                                    }
                                }
                                // Right-hand values come from cell 5 of grid rows 0 to 10; for
                                // example, list index 35 (LC 36) reads row 5.
                                for (int i = 30; i < 41; i++)
                                {
                                    cell = zcfzb_grid_qc.ChildNodes[i - 30].ChildNodes[5].InnerText;
                                    listZcfzb_Qc[i].NCYE = OD_DataConvert.GetDecimalFromCellText(cell);
                                }
                                // The offset i-29 maps list 41 to 43 onto grid rows 12 to 14, so
                                // grid row 11 is not read on this side.
                                for (int i = 41; i < 44; i++)
                                {
                                    cell = zcfzb_grid_qc.ChildNodes[i - 29].ChildNodes[5].InnerText;
                                    listZcfzb_Qc[i].NCYE = OD_DataConvert.GetDecimalFromCellText(cell);
                                }
                                // The offset i-22 maps list 47 to 52 onto grid rows 25 to 30. List
                                // 44 to 46 (LC 45 to 47) are never set in this branch and are
                                // saved as zero.
                                for (int i = 47; i < 53; i++)
                                {
                                    cell = zcfzb_grid_qc.ChildNodes[i - 22].ChildNodes[5].InnerText;
                                    listZcfzb_Qc[i].NCYE = OD_DataConvert.GetDecimalFromCellText(cell);
                                }
                                // The January path stores only this table and then returns r1; the
                                // lrb and xjllb grids are not read for it.
                                BLLInstance.CreateOD_CW_XQY_Zcfzb().DeleteAddTran(xqyzcfzbBsy.BXH, listZcfzb_Qc);
                            }
                            else
                            {
                                //1-15行期初数值都取年初数
                                for (int i = 0; i < 15; i++)
                                {
                                    // Same row mapping as the January path, but each read is one
                                    // cell further right.
                                    cell = zcfzb_grid_qc.ChildNodes[i].ChildNodes[3].InnerText;
                                    listZcfzb_Qc[i].NCYE = OD_DataConvert.GetDecimalFromCellText(cell);
                                }
                                //16-30行期初数值都取年初数
                                for (int i = 15; i < 30; i++)
                                {
                                    if (i == 19)
                                    {
                                        cell = zcfzb_grid_qc.ChildNodes[i + 1].ChildNodes[2].InnerText;
                                        listZcfzb_Qc[i].NCYE = OD_DataConvert.GetDecimalFromCellText(cell);
                                    }
                                    else
                                    {
                                        cell = zcfzb_grid_qc.ChildNodes[i + 1].ChildNodes[3].InnerText;
                                        listZcfzb_Qc[i].NCYE = OD_DataConvert.GetDecimalFromCellText(cell);
                                    }
                                }
                                //31-41行期初数值
                                for (int i = 30; i < 41; i++)
                                {
                                    cell = zcfzb_grid_qc.ChildNodes[i - 30].ChildNodes[6].InnerText;
                                    listZcfzb_Qc[i].NCYE = OD_DataConvert.GetDecimalFromCellText(cell);
                                }
                                //42-44行期初数值都取年初数
                                for (int i = 41; i < 44; i++)
                                {
                                    cell = zcfzb_grid_qc.ChildNodes[i - 29].ChildNodes[6].InnerText;
                                    listZcfzb_Qc[i].NCYE = OD_DataConvert.GetDecimalFromCellText(cell);
                                }
                                //48-53行期初数值都取年初数
                                for (int i = 47; i < 53; i++)
                                {
                                    cell = zcfzb_grid_qc.ChildNodes[i - 22].ChildNodes[6].InnerText;
                                    listZcfzb_Qc[i].NCYE = OD_DataConvert.GetDecimalFromCellText(cell);
                                }
                                // This branch also fills list 44 (LC 45) from cell 3 of grid row
                                // 15, the row the left-hand loop skips, and list 45 (LC 46) from
                                // cell 6 of row 16. List 46 (LC 47) stays zero.
                                cell = zcfzb_grid_qc.ChildNodes[15].ChildNodes[3].InnerText;
                                listZcfzb_Qc[44].NCYE = OD_DataConvert.GetDecimalFromCellText(cell);

                                cell = zcfzb_grid_qc.ChildNodes[16].ChildNodes[6].InnerText;
                                listZcfzb_Qc[45].NCYE = OD_DataConvert.GetDecimalFromCellText(cell);
                                // Each table is written by its own DeleteAddTran call as soon as
                                // it is filled, before the next element is looked up.
                                BLLInstance.CreateOD_CW_XQY_Zcfzb().DeleteAddTran(xqyzcfzbBsy.BXH, listZcfzb_Qc);

                                // The lrb and xjllb blocks are gated on separate elements, so a
                                // missing one skips only its own table.
                                XmlNodeList nodeLrb_hj = doc.GetElementsByTagName("syxqylrb");//检验是否能得到相应节点
                                XmlNode lrb_hj = nodeLrb_hj[0];
                                if (lrb_hj != null)
                                {
                                    // ssrq is rebuilt with the same rule as above, so both tables
                                    // get the same period string.
                                    ssrq = string.Empty;
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                                    {
                                        ssrq = OD_SB_Date.MonthStringL;
                                    }
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                                    {
                                        ssrq = OD_SB_Date.SeasonStringL;
                                    }
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                                    {
                                        ssrq = OD_SB_Date.YearStringL;
                                    }

                                    List<OD_CW_XQY_Lrb> listLrb = new List<OD_CW_XQY_Lrb>();
                                    // Report code 911 selects the record whose BXH keys the 32 lrb
                                    // rows.
                                    OD_BB_BSY xqylrbBsy = GetBsy(ssrq, 911);

                                    //初始化集合
                                    for (int i = 0; i < 32; i++)
                                    {
                                        OD_CW_XQY_Lrb objLrb = new OD_CW_XQY_Lrb();
                                        objLrb.BXH = xqylrbBsy.BXH;
                                        objLrb.LC = i + 1;
                                        objLrb.BQJE = 0.0M;
                                        objLrb.SNJE = 0.0M;
                                        listLrb.Add(objLrb);
                                    }
                                    XmlNode lrb_grid_qc = doc.GetElementsByTagName("syxqylrbGrid")[0];
                                    //1-32行上年金额
                                    for (int i = 0; i < 32; i++)
                                    {
                                        cell = lrb_grid_qc.ChildNodes[i].ChildNodes[2].InnerText;
                                        listLrb[i].SNJE = OD_DataConvert.GetDecimalFromCellText(cell);
                                    }
                                    BLLInstance.CreateOD_CW_XQY_Lrb().DeleteAddTran(xqylrbBsy.BXH, listLrb);
                                }

                                XmlNodeList nodeXjllb_hj = doc.GetElementsByTagName("syxqyxjllb");//检验是否能得到相应节点
                                XmlNode xjllb_hj = nodeXjllb_hj[0];
                                if (xjllb_hj != null)
                                {
                                    ssrq = string.Empty;
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                                    {
                                        ssrq = OD_SB_Date.MonthStringL;
                                    }
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                                    {
                                        ssrq = OD_SB_Date.SeasonStringL;
                                    }
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                                    {
                                        ssrq = OD_SB_Date.YearStringL;
                                    }

                                    List<OD_CW_XQY_Xjllb> listXjllb = new List<OD_CW_XQY_Xjllb>();
                                    // Report code 912 selects the record for the 22 xjllb rows.
                                    OD_BB_BSY xqyxjllbBsy = GetBsy(ssrq, 912);

                                    //初始化集合
                                    for (int i = 0; i < 22; i++)
                                    {
                                        OD_CW_XQY_Xjllb objLrb = new OD_CW_XQY_Xjllb();
                                        objLrb.BXH = xqyxjllbBsy.BXH;
                                        objLrb.LC = i + 1;
                                        objLrb.BQJE = 0.0M;
                                        objLrb.SNJE = 0.0M;
                                        listXjllb.Add(objLrb);
                                    }
                                    XmlNode xjllb_grid_qc = doc.GetElementsByTagName("xqyxjllbGrid")[0];
                                    //1-22行上年金额
                                    for (int i = 0; i < 22; i++)
                                    {
                                        // Unlike the lrb grid, these values come from cell 3 of
                                        // each row.
                                        cell = xjllb_grid_qc.ChildNodes[i].ChildNodes[3].InnerText;
                                        listXjllb[i].SNJE = OD_DataConvert.GetDecimalFromCellText(cell);
                                    }
                                    BLLInstance.CreateOD_CW_XQY_Xjllb().DeleteAddTran(xqyxjllbBsy.BXH, listXjllb);
                                }
                            }
                        }
                    }
                    else
                    {
                        // On a failed second call the raw reply is logged, and r1 goes back
                        // unchanged with its false Flag.
                        Log.Error(r1.Value);
                    }

                    // Whenever a key was found and no exception occurred, the caller gets the
                    // second call's result, even if no element matched and nothing was saved.
                    return r1;
                }
                else
                {
                    // With no key, the first call's Flag and Value are copied into r1 so its error
                    // text reaches the caller.
                    r1.Flag = r.Flag;
                    r1.Value = r.Value;
                    return r1;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the service calls, XML parsing, missing rows or cells, GetBsy or
                // the saves all end here as Flag false with the exception message. Tables already
                // saved before the throw stay as written.
                Log.Error(ex);
                FxResult r = new FxResult();
                r.Flag = false;
                r.Value = ex.Message;
                return r;
            }
        }

        /// <summary>
        /// Returns the text between the first literal "&lt;data&gt;" and the first "&lt;/data&gt;"
        /// in the raw reply, once the reply has been shown to parse and to contain a data element.
        /// If parsing fails or there is no such element, the input comes back unchanged, and a
        /// parse error is also logged.
        /// </summary>
        private object ExtractDataXml(string str)
        {
            string strxml = str;
            try
            {
                XmlDocument doc1 = new XmlDocument();
                doc1.XmlResolver = null;
                doc1.InnerXml = str;//str为xml文件内容
                XmlNodeList nodeq = doc1.GetElementsByTagName("data");//检验是否能得到相应节点
                XmlNode xmlNode = nodeq[0];
                if (xmlNode != null)
                {
                    // Positions come from the raw string, not the parsed node. For
                    // "<r><data>ab</data></r>", beginIndex is 3+6=9 and endIndex is 11. The two
                    // suffixes are 13 and 11 characters long, so leng is 2 and the result is "ab".
                    int beginIndex = str.IndexOf("<data>") + "<data>".Length;
                    int endIndex = str.IndexOf("</data>");

                    strxml = strxml.Substring(beginIndex);
                    str = str.Substring(endIndex);
                    int leng = strxml.Length - str.Length;

                    strxml = strxml.Substring(0, leng);

                    // Only these two escaped forms are turned back into angle brackets; any other
                    // entity in the payload is left as it is.
                    strxml = strxml.Replace("&amp;lt;", "<");
                    strxml = strxml.Replace("&amp;gt;", ">");
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return strxml;
        }

        /// <summary>
        /// Reads the InnerText of the first zlbsuuid element in the reply. An unparsable Value, or
        /// no such element, is logged and yields "", because XmlNodeList returns null for a missing
        /// index and InnerText then throws.
        /// </summary>
        private object GetZlbsUuid(FxResult rst)
        {
            string suuid = "";
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.InnerXml = rst.Value;

                XmlNodeList nodes = xmldoc.GetElementsByTagName("zlbsuuid");

                suuid = nodes[0].InnerText;
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return suuid;
        }

        //下载财务给银行单位
        private FxResult DownFromDz_CW_YH()
        {
            // Same flow as the XQY routine, but with the Init_CW_YH service id for the first call
            // and the YH grids and report codes.
            Sys_Comp comp = PublicInfo.Sys_Comp;

            try
            {
                FxResult r = new FxResult();
                FxResult r1 = new FxResult();
                // Same period choice as above: 1 month, 2 season, 3 year; any other code makes no
                // first call.
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    r = new FxSoap().GetInitCw(FxServiceID.Init_CW_YH, OD_SB_Date.CWMonthStartString, OD_SB_Date.CWMonthEndString, comp.NSRSBH, comp.NSRMC, comp.FxZgswjDm, comp.FxZgswskfjDm);
                }
                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    r = new FxSoap().GetInitCw(FxServiceID.Init_CW_YH, OD_SB_Date.CWSeasonStartString, OD_SB_Date.CWSeasonEndString, comp.NSRSBH, comp.NSRMC, comp.FxZgswjDm, comp.FxZgswskfjDm);
                }
                else if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    r = new FxSoap().GetInitCw(FxServiceID.Init_CW_YH, OD_SB_Date.YearStartString, OD_SB_Date.YearEndString, comp.NSRSBH, comp.NSRMC, comp.FxZgswjDm, comp.FxZgswskfjDm);
                }
                object suuid = GetZlbsUuid(r);//GetZlbsUuid为从大集中返回数据中获取主键值的方法
                if (!suuid.Equals(""))
                {
                    r1 = new FxSoap().GetInitCwstr(FxServiceID.Init_CW, suuid.ToString());
                    object objstring = ExtractDataXml(r1.Value);  //得到数据类中<data>节点中的内容
                    if (r1.Flag)
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null;
                        doc.InnerXml = objstring.ToString();//objstring为<data>节点中的xml内容

                        XmlNode zcfzb_js = XmlOpr.GetNodeByPath(doc, "taxML/initData/cwbbQcs/sbbqqcsnbyueji/syyhlzcfzbVO/syyhlzcfzdxxGrid");

                        // The YH download is gated on the syyhlzcfzbVO element; without it r1 is
                        // returned with nothing stored.
                        XmlNodeList nodezcfzb_hj = doc.GetElementsByTagName("syyhlzcfzbVO");
                        XmlNode zcfzb_hj = nodezcfzb_hj[0];

                        string cell;
                        if (zcfzb_hj != null)
                        {
                            string ssrq = "";
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                ssrq = OD_SB_Date.MonthStringL;
                            }
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                ssrq = OD_SB_Date.SeasonStringL;
                            }
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                            {
                                ssrq = OD_SB_Date.YearStringL;
                            }

                            List<OD_CW_YH_Zcfzb> listZcfzb_Qc = new List<OD_CW_YH_Zcfzb>();
                            // Report code 934 keys 61 rows, LC 1 to 61, all starting at zero.
                            OD_BB_BSY xqyzcfzbBsy = GetBsy(ssrq, 934);

                            //初始化集合
                            for (int i = 0; i < 61; i++)
                            {
                                OD_CW_YH_Zcfzb objZcfzb1 = new OD_CW_YH_Zcfzb();
                                objZcfzb1.BXH = xqyzcfzbBsy.BXH;
                                objZcfzb1.LC = i + 1;
                                objZcfzb1.NCYE = 0.0M;
                                objZcfzb1.QMYE = 0.0M;
                                listZcfzb_Qc.Add(objZcfzb1);
                            }

                            XmlNode zcfzb_grid_qc = doc.GetElementsByTagName("syyhlzcfzdxxGrid")[0];
                            // Here the column choice runs the other way from the XQY routine: a
                            // January season start reads cell 3 and other months read cell 2.
                            string skssxtime = Convert.ToDateTime(OD_SB_Date.SeasonStartString).ToString("MM");
                            if (skssxtime.Equals("01"))
                            {
                                //1-44行期初数值都取年初数
                                for (int i = 0; i < 44; i++)
                                {
                                    cell = zcfzb_grid_qc.ChildNodes[i].ChildNodes[3].InnerText;
                                    listZcfzb_Qc[i].NCYE = OD_DataConvert.GetDecimalFromCellText(cell);
                                }
                                //第46-62行数据存入45-61行，期初数值都取年初数
                                for (int i = 45; i < 62; i++)
                                {
                                    cell = zcfzb_grid_qc.ChildNodes[i].ChildNodes[3].InnerText;
                                    listZcfzb_Qc[i - 1].NCYE = OD_DataConvert.GetDecimalFromCellText(cell);
                                }
                                // As in the XQY routine, the January path stops after this table
                                // and skips lrb and xjllb.
                                BLLInstance.CreateOD_CW_YH_Zcfzb().DeleteAddTran(xqyzcfzbBsy.BXH, listZcfzb_Qc);
                            }
                            else
                            {
                                //1-44行期初数值
                                for (int i = 0; i < 44; i++)
                                {
                                    cell = zcfzb_grid_qc.ChildNodes[i].ChildNodes[2].InnerText;
                                    listZcfzb_Qc[i].NCYE = OD_DataConvert.GetDecimalFromCellText(cell);
                                }
                                //第46-62行数据存入45-61行
                                for (int i = 45; i < 62; i++)
                                {
                                    cell = zcfzb_grid_qc.ChildNodes[i].ChildNodes[2].InnerText;
                                    listZcfzb_Qc[i - 1].NCYE = OD_DataConvert.GetDecimalFromCellText(cell);
                                }
                                BLLInstance.CreateOD_CW_YH_Zcfzb().DeleteAddTran(xqyzcfzbBsy.BXH, listZcfzb_Qc);

                                // The lrb and xjllb tables are each stored only if their VO
                                // element is present, independently of each other.
                                XmlNodeList nodeLrb_hj = doc.GetElementsByTagName("syyhllrbVO");//检验是否能得到相应节点
                                XmlNode lrb_hj = nodeLrb_hj[0];
                                if (lrb_hj != null)
                                {
                                    ssrq = string.Empty;
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                                    {
                                        ssrq = OD_SB_Date.MonthStringL;
                                    }
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                                    {
                                        ssrq = OD_SB_Date.SeasonStringL;
                                    }
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                                    {
                                        ssrq = OD_SB_Date.YearStringL;
                                    }

                                    List<OD_CW_YH_Lrb> listLrb = new List<OD_CW_YH_Lrb>();
                                    // Report code 931 keys 33 lrb rows with BQJE and SNJE at zero.
                                    OD_BB_BSY xqylrbBsy = GetBsy(ssrq, 931);

                                    //初始化集合
                                    for (int i = 0; i < 33; i++)
                                    {
                                        OD_CW_YH_Lrb objLrb = new OD_CW_YH_Lrb();
                                        objLrb.BXH = xqylrbBsy.BXH;
                                        objLrb.LC = i + 1;
                                        objLrb.BQJE = 0.0M;
                                        objLrb.SNJE = 0.0M;
                                        listLrb.Add(objLrb);
                                    }
                                    XmlNode lrb_grid_qc = doc.GetElementsByTagName("syyhllrbxxGrid")[0];
                                    //1-26行上年金额
                                    for (int i = 0; i < 26; i++)
                                    {
                                        cell = lrb_grid_qc.ChildNodes[i].ChildNodes[2].InnerText;
                                        listLrb[i].SNJE = OD_DataConvert.GetDecimalFromCellText(cell);
                                    }
                                    //28-33行上年金额
                                    for (int i = 27; i < 33; i++)
                                    {
                                        cell = lrb_grid_qc.ChildNodes[i].ChildNodes[2].InnerText;
                                        listLrb[i].SNJE = OD_DataConvert.GetDecimalFromCellText(cell);
                                    }
                                    BLLInstance.CreateOD_CW_YH_Lrb().DeleteAddTran(xqylrbBsy.BXH, listLrb);
                                }

                                XmlNodeList nodeXjllb_hj = doc.GetElementsByTagName("syyhlxjllbVO");//检验是否能得到相应节点
                                XmlNode xjllb_hj = nodeXjllb_hj[0];
                                if (xjllb_hj != null)
                                {
                                    ssrq = string.Empty;
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                                    {
                                        ssrq = OD_SB_Date.MonthStringL;
                                    }
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                                    {
                                        ssrq = OD_SB_Date.SeasonStringL;
                                    }
                                    if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                                    {
                                        ssrq = OD_SB_Date.YearStringL;
                                    }

                                    List<OD_CW_YH_Xjllb> listXjllb = new List<OD_CW_YH_Xjllb>();
                                    // Report code 933 keys 41 xjllb rows with zero amounts.
                                    OD_BB_BSY xqyxjllbBsy = GetBsy(ssrq, 933);

                                    //初始化集合
                                    for (int i = 0; i < 41; i++)
                                    {
                                        OD_CW_YH_Xjllb objLrb = new OD_CW_YH_Xjllb();
                                        objLrb.BXH = xqyxjllbBsy.BXH;
                                        objLrb.LC = i + 1;
                                        objLrb.BQJE = 0.0M;
                                        objLrb.SNJE = 0.0M;
                                        listXjllb.Add(objLrb);
                                    }
                                    XmlNode xjllb_grid_qc = doc.GetElementsByTagName("syyhlxjllbxxGrid")[0];
                                    //2-15行上年金额
                                    for (int i = 1; i < 15; i++)
                                    {
                                        cell = xjllb_grid_qc.ChildNodes[i].ChildNodes[2].InnerText;
                                        listXjllb[i].SNJE = OD_DataConvert.GetDecimalFromCellText(cell);
                                    }
                                    //17-25行上年金额
                                    for (int i = 16; i < 25; i++)
                                    {
                                        cell = xjllb_grid_qc.ChildNodes[i].ChildNodes[2].InnerText;
                                        listXjllb[i].SNJE = OD_DataConvert.GetDecimalFromCellText(cell);
                                    }
                                    //27-41行上年金额
                                    for (int i = 26; i < 41; i++)
                                    {
                                        cell = xjllb_grid_qc.ChildNodes[i].ChildNodes[2].InnerText;
                                        listXjllb[i].SNJE = OD_DataConvert.GetDecimalFromCellText(cell);
                                    }
                                    BLLInstance.CreateOD_CW_YH_Xjllb().DeleteAddTran(xqyxjllbBsy.BXH, listXjllb);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A failed second call is logged and passed back as it is, with its false
                        // Flag.
                        Log.Error(r1.Value);
                    }

                    return r1;
                }
                else
                {
                    // With no key, the first call's Flag and Value are copied into r1 so its
                    // message reaches the caller.
                    r1.Flag = r.Flag;
                    r1.Value = r.Value;
                    return r1;
                }
            }
            catch (Exception ex)
            {
                // Any exception on the way turns into Flag false with the message. Tables saved
                // before the throw are left as written.
                Log.Error(ex);
                FxResult r = new FxResult();
                r.Flag = false;
                r.Value = ex.Message;
                return r;
            }
        }

        #endregion
    }
}
