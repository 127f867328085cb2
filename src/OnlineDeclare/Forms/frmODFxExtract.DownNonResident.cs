/*
 * Fetches pre-filled data for non-resident enterprise income tax returns from the FxSoap service
 * and stores it as row lists in local report tables. Each DownFrom_ method calls a FxSoap init
 * method with the current season or year range and parses result.Value as XML only when Flag is
 * true. It then builds fixed-length row lists numbered by LC from 1, fills amounts from named or
 * positional XML nodes, and hands each list to a BLL DeleteAddTran call keyed by a BXH taken from
 * GetBsy. Failures are logged and returned as an FxResult with Flag false. The Load methods only
 * react to success, by moving progressBar1 to 70 and adding a green status row.
 */
#region



using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;


#region TaxService

using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;

#endregion

#endregion

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmODFxExtract : Form, IFxRfsQingce
    {
        /// <summary>
        /// 下载非居民企业（据实）季度主表
        /// </summary>
        private FxResult DownFrom_FJMJSJD()
        {
            // Everything sits inside the try, so an XML parse error or a null node dereference is
            // logged and becomes a failed FxResult instead of propagating to the caller.
            try
            {
                // Requests the quarterly data for the season from SeasonStartString to
                // SeasonEndString. Flag reports success, and Value holds either the XML payload or
                // the service's error text.
                FxResult result = new FxSoap().GetInitFJMJSJD(FxServiceID.Init_FJM_JS_JDSQ, OD_SB_Date.SeasonStartString, OD_SB_Date.SeasonEndString);
                if (result.Flag)
                {
                    XmlDocument xmldoc = new XmlDocument();
                    // Assigning InnerXml parses the payload. Malformed XML throws an XmlException,
                    // which the catch below turns into Flag false.
                    xmldoc.InnerXml = result.Value;

                    XmlNode testxmlnode = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdzb2015QcsVO");
                    List<OD_FJMQYSDS_JSSB_YJB_NSSBB> list = new List<OD_FJMQYSDS_JSSB_YJB_NSSBB>();
                    // The header returned for season SeasonStringL and code 20001 supplies the BXH
                    // that keys every row below and also selects which stored rows DeleteAddTran
                    // replaces.
                    OD_BB_BSY testbsymodel = GetBsy(OD_SB_Date.SeasonStringL, 20001);

                    // Pre-builds all 15 rows, LC 1 to 15, with both amounts zero, so any row the
                    // XML does not fill is stored as 0 rather than null.
                    for (int i = 0; i < 15; i++)
                    {
                        OD_FJMQYSDS_JSSB_YJB_NSSBB model = new OD_FJMQYSDS_JSSB_YJB_NSSBB();
                        
                        model.BXH = testbsymodel.BXH;
                        model.LC = i + 1;
                        model.BQJE = (decimal?)0.0;
                        model.LJJE = (decimal?)0.0;
                        list.Add(model);
                    }

                    
                    // Only the first element with this tag, Item(0), is read, wherever it sits in
                    // the document. If there is none, Item(0) is null and the ChildNodes access
                    // below throws, which ends in the catch.
                    XmlNodeList nodelist = xmldoc.GetElementsByTagName("sbFjmQysdsjssbJdzb2015QcsVO");
                    // The mapping is by child position, not by element name. Rows 0–6 take
                    // children 0–6, row 7 is a constant, and rows 8–14 take children 7–13, shifted
                    // back by one. For example, list[10], LC 11, reads child 9. The element
                    // therefore needs at least 14 children, in this order.
                    for (int i = 0; i < 15; i++)
                    {

                        if (i < 7)
                        {
                            // Only LJJE is filled from the service. BQJE stays at the zero set
                            // above for every row except row 7.
                            list[i].LJJE = OD_DataConvert.GetDecimalFromCellText(nodelist.Item(0).ChildNodes.Item(i).InnerText);
                        }
                        else if (i == 7)
                        {
                            // Row 7, LC 8, never comes from the XML. Both columns get the fixed
                            // value 0.25.
                            list[i].BQJE = OD_DataConvert.GetDecimalFromCellText("0.25");
                            list[i].LJJE = OD_DataConvert.GetDecimalFromCellText("0.25");
                        }
                        else if (i > 7)
                        {
                            list[i].LJJE = OD_DataConvert.GetDecimalFromCellText(nodelist.Item(0).ChildNodes.Item(i - 1).InnerText);
                        }
                    }
                    // Writes the main table before the tax-relief detail is read. If any step
                    // below throws, this table has already been replaced, and the method still
                    // reports failure.
                    BLLFactory.BLLInstance.CreateOD_FJMQYSDS_JSSB_YJB_NSSBB().DeleteAddTran(testbsymodel.BXH, list);
                    



                    // 读取 税收优惠明细表信息
                    testxmlnode = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO");

                    // The detail table has 28 rows, LC 1 to 28, keyed by a separate header fetched
                    // with code 20002.
                    List<OD_FJMQYSDS_JSSB_YJB_SSYHMXB> list2 = new List<OD_FJMQYSDS_JSSB_YJB_SSYHMXB>();
                    OD_BB_BSY testbsymodel2 = GetBsy(OD_SB_Date.SeasonStringL, 20002);


                    // 第一步取得空所有空行
                    for (int i = 0; i < 28; i++)
                    {
                        // Both text fields start as empty strings, and only QTJMXMJMXZDM is ever
                        // overwritten below. QTJMXMMC stays empty for every row.
                        OD_FJMQYSDS_JSSB_YJB_SSYHMXB model = new OD_FJMQYSDS_JSSB_YJB_SSYHMXB();
                        model.BXH = testbsymodel2.BXH;
                        model.LC = i + 1;
                        model.QTJMXMMC = "";
                        model.QTJMXMJMXZDM = "";
                        // Zero defaults matter here too, because rows with no matching amount node
                        // still need a stored value.
                        model.BQJE = (decimal?)0.0;
                        model.LJJE = (decimal?)0.0;
                        list2.Add(model);
                    }
                    // Every amount node is looked up by its full path under
                    // sbFjmQysdsjssbJdSsyhmxb2015QcsVO. The amount nodes are dereferenced below
                    // without a null check, so a missing amount element aborts the detail
                    // download. The code nodes, qtjmxmmcjjmxzdm1 to 10, are checked.
                    XmlNode msjjsrjjjkcljje = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/msjjsrjjjkcljje");
                    XmlNode mssrljje = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/mssrljje");

                    XmlNode gzlxsrljje = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/gzlxsrljje");
                    XmlNode gxhlljje = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/gxhlljje");
                    XmlNode fhtjdfylzzsrljje = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/fhtjdfylzzsrljje");


                    XmlNode dfzfzqlxsdhsrljje = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/dfzfzqlxsdhsrljje");

                    // The numbered qtjmxmmcjjmxzdmN and qtjmxmmcjjmxzdmljjeN nodes come in pairs.
                    // The first gives a code string and the second its amount, and together they
                    // fill one row.
                    XmlNode qtjmxmmcjjmxzdm1 = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/qtjmxmmcjjmxzdm1");


                    XmlNode qtjmxmmcjjmxzdmljje1 = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/qtjmxmmcjjmxzdmljje1");


                    XmlNode qtjmxmmcjjmxzdm2 = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/qtjmxmmcjjmxzdm2");


                    XmlNode qtjmxmmcjjmxzdmljje2 = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/qtjmxmmcjjmxzdmljje2");

                    XmlNode jjsrljje = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/jjsrljje");


                    XmlNode zhlyzysccpqddsrljje = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/zhlyzysccpqddsrljje");

                    XmlNode jrbxdjgqddsnlxbfsrljje = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/jrbxdjgqddsnlxbfsrljje");


                    XmlNode qddzgtljszqlxsrljje = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/qddzgtljszqlxsrljje");


                    XmlNode qtjmxmmcjjmxzdm3 = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/qtjmxmmcjjmxzdm3");


                    XmlNode qtjmxmmcjjmxzdmljje3 = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/qtjmxmmcjjmxzdmljje3");


                    XmlNode qtjmxmmcjjmxzdm4 = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/qtjmxmmcjjmxzdm4");


                    XmlNode qtjmxmmcjjmxzdmljje4 = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/qtjmxmmcjjmxzdmljje4");


                    XmlNode jjkcljje = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/jjkcljje");




                    XmlNode qtjmxmmcjjmxzdm5 = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/qtjmxmmcjjmxzdm5");


                    XmlNode qtjmxmmcjjmxzdmljje5 = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/qtjmxmmcjjmxzdmljje5");


                    XmlNode qtjmxmmcjjmxzdm6 = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/qtjmxmmcjjmxzdm6");


                    XmlNode qtjmxmmcjjmxzdmljje6 = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/qtjmxmmcjjmxzdmljje6");


                    XmlNode jmsdsljje = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/jmsdsljje");

                    XmlNode xbdqgllcyqyljje = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/xbdqgllcyqyljje");
                    XmlNode xdfwyhzqqyljje = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/xdfwyhzqqyljje");
                    XmlNode gjysjmsdsljje = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/gjysjmsdsljje");


                    XmlNode qtjmxmmcjjmxzdm7 = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/qtjmxmmcjjmxzdm7");


                    XmlNode qtjmxmmcjjmxzdmljje7 = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/qtjmxmmcjjmxzdmljje7");




                    XmlNode qtjmxmmcjjmxzdm8 = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/qtjmxmmcjjmxzdm8");


                    XmlNode qtjmxmmcjjmxzdmljje8 = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/qtjmxmmcjjmxzdmljje8");

                    XmlNode gdzcjszjkcljje = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/gdzcjszjkcljje");


                    XmlNode qtljje = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/qtljje");


                    XmlNode qtjmxmmcjjmxzdm9 = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/qtjmxmmcjjmxzdm9");


                    XmlNode qtjmxmmcjjmxzdmljje9 = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/qtjmxmmcjjmxzdmljje9");


                    XmlNode qtjmxmmcjjmxzdm10 = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/qtjmxmmcjjmxzdm10");


                    XmlNode qtjmxmmcjjmxzdmljje10 = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/qtjmxmmcjjmxzdmljje10");


                    XmlNode hjljje = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdsjssbJdSsyhmxb2015QcsVO/hjljje");


                    




                    // The row index is fixed per node, with list2[n] being LC n+1. Here the first
                    // node fills LC 1 and mssrljje fills LC 2.
                    list2[0].LJJE = OD_DataConvert.GetDecimalFromCellText(msjjsrjjjkcljje.InnerText);
                    list2[1].LJJE = OD_DataConvert.GetDecimalFromCellText(mssrljje.InnerText);
                    
                    list2[2].LJJE = OD_DataConvert.GetDecimalFromCellText(gzlxsrljje.InnerText);

                    list2[3].LJJE = OD_DataConvert.GetDecimalFromCellText(gxhlljje.InnerText);

                    list2[4].LJJE = OD_DataConvert.GetDecimalFromCellText(fhtjdfylzzsrljje.InnerText);

                    list2[5].LJJE = OD_DataConvert.GetDecimalFromCellText(dfzfzqlxsdhsrljje.InnerText);

                    // Ten rows take a pair: indexes 6, 7, 12, 13, 15, 16, 21, 22, 25 and 26. The
                    // code is copied only when its node exists and has non-empty text. Otherwise
                    // QTJMXMJMXZDM keeps its empty default, while the paired amount is still read
                    // unconditionally.
                    if (qtjmxmmcjjmxzdm1 != null && qtjmxmmcjjmxzdm1.InnerText != "")
                    {
                        list2[6].QTJMXMJMXZDM = qtjmxmmcjjmxzdm1.InnerText;
                    }
                    list2[6].LJJE = OD_DataConvert.GetDecimalFromCellText(qtjmxmmcjjmxzdmljje1.InnerText);

                    if (qtjmxmmcjjmxzdm2 != null && qtjmxmmcjjmxzdm2.InnerText != "")
                    {
                        list2[7].QTJMXMJMXZDM = qtjmxmmcjjmxzdm2.InnerText;
                    }
                    list2[7].LJJE = OD_DataConvert.GetDecimalFromCellText(qtjmxmmcjjmxzdmljje2.InnerText);

                    list2[8].LJJE = OD_DataConvert.GetDecimalFromCellText(jjsrljje.InnerText);

                    list2[9].LJJE = OD_DataConvert.GetDecimalFromCellText(zhlyzysccpqddsrljje.InnerText);

                    list2[10].LJJE = OD_DataConvert.GetDecimalFromCellText(jrbxdjgqddsnlxbfsrljje.InnerText);

                    list2[11].LJJE = OD_DataConvert.GetDecimalFromCellText(qddzgtljszqlxsrljje.InnerText);

                    // Pair 3 goes to list2[12], which is LC 13, after the four plain amount rows
                    // LC 9–12.
                    if (qtjmxmmcjjmxzdm3 != null && qtjmxmmcjjmxzdm3.InnerText != "")
                    {
                        list2[12].QTJMXMJMXZDM = qtjmxmmcjjmxzdm3.InnerText;
                    }
                    list2[12].LJJE = OD_DataConvert.GetDecimalFromCellText(qtjmxmmcjjmxzdmljje3.InnerText);

                    if (qtjmxmmcjjmxzdm4 != null && qtjmxmmcjjmxzdm4.InnerText != "")
                    {
                        list2[13].QTJMXMJMXZDM = qtjmxmmcjjmxzdm4.InnerText;
                    }
                    list2[13].LJJE = OD_DataConvert.GetDecimalFromCellText(qtjmxmmcjjmxzdmljje4.InnerText);

                    // jjkcljje sits between pairs 4 and 5 at index 14, LC 15, so the pairs are not
                    // contiguous. Keep these indexes aligned with the node order if rows are
                    // added.
                    list2[14].LJJE = OD_DataConvert.GetDecimalFromCellText(jjkcljje.InnerText);

                    if (qtjmxmmcjjmxzdm5 != null && qtjmxmmcjjmxzdm5.InnerText !="")
                    {
                        list2[15].QTJMXMJMXZDM = qtjmxmmcjjmxzdm5.InnerText;
                    }
                    list2[15].LJJE = OD_DataConvert.GetDecimalFromCellText(qtjmxmmcjjmxzdmljje5.InnerText);

                    if (qtjmxmmcjjmxzdm6 != null && qtjmxmmcjjmxzdm6.InnerText != "")
                    {
                        list2[16].QTJMXMJMXZDM = qtjmxmmcjjmxzdm6.InnerText;
                    }
                    list2[16].LJJE = OD_DataConvert.GetDecimalFromCellText(qtjmxmmcjjmxzdmljje6.InnerText);

                    // Indexes 17–20, LC 18–21, are plain amounts, followed by pairs 7 and 8 at LC
                    // 22–23.
                    list2[17].LJJE = OD_DataConvert.GetDecimalFromCellText(jmsdsljje.InnerText);

                    list2[18].LJJE = OD_DataConvert.GetDecimalFromCellText(xbdqgllcyqyljje.InnerText);

                    list2[19].LJJE = OD_DataConvert.GetDecimalFromCellText(xdfwyhzqqyljje.InnerText);
                    list2[20].LJJE = OD_DataConvert.GetDecimalFromCellText(gjysjmsdsljje.InnerText);
                    if (qtjmxmmcjjmxzdm7 != null && qtjmxmmcjjmxzdm7.InnerText != "") 
                    { 
                        list2[21].QTJMXMJMXZDM = qtjmxmmcjjmxzdm7.InnerText;
                    }
                    list2[21].LJJE = OD_DataConvert.GetDecimalFromCellText(qtjmxmmcjjmxzdmljje7.InnerText);


                    if (qtjmxmmcjjmxzdm8 != null && qtjmxmmcjjmxzdm8.InnerText != "")
                    {
                        list2[22].QTJMXMJMXZDM = qtjmxmmcjjmxzdm8.InnerText;
                    }
                    list2[22].LJJE = OD_DataConvert.GetDecimalFromCellText(qtjmxmmcjjmxzdmljje8.InnerText);

                    // Indexes 23 and 24, LC 24–25, are plain amounts. Pairs 9 and 10 then fill LC
                    // 26–27.
                    list2[23].LJJE = OD_DataConvert.GetDecimalFromCellText(gdzcjszjkcljje.InnerText);

                    list2[24].LJJE = OD_DataConvert.GetDecimalFromCellText(qtljje.InnerText);
                    if (qtjmxmmcjjmxzdm9!= null && qtjmxmmcjjmxzdm9.InnerText != "")
                    { 
                        list2[25].QTJMXMJMXZDM = qtjmxmmcjjmxzdm9.InnerText;
                    }
                    list2[25].LJJE = OD_DataConvert.GetDecimalFromCellText(qtjmxmmcjjmxzdmljje9.InnerText);

                    if (qtjmxmmcjjmxzdm10 != null && qtjmxmmcjjmxzdm10.InnerText != "") 
                    { 
                        list2[26].QTJMXMJMXZDM = qtjmxmmcjjmxzdm10.InnerText;
                    }
                    list2[26].LJJE = OD_DataConvert.GetDecimalFromCellText(qtjmxmmcjjmxzdmljje10.InnerText);

                    // The last row, index 27 (LC 28), takes hjljje straight from the service. It
                    // is not summed from the rows above.
                    list2[27].LJJE = OD_DataConvert.GetDecimalFromCellText(hjljje.InnerText);

                  

                   


					// 写表
                    BLLFactory.BLLInstance.CreateOD_FJMQYSDS_JSSB_YJB_SSYHMXB().DeleteAddTran(testbsymodel2.BXH, list2);

                }
                else
                {
                    // When the service reports failure, Value carries its error text. That text is
                    // logged, and the same FxResult is returned with Flag false.
                    Log.Error(result.Value);
                }
                // On success the caller receives the service's own result, with Value still
                // holding the raw XML.
                return result;
            }
            catch (Exception e)
            {

                // Any exception, from parsing, a null node or the BLL writes, is logged. Its
                // message is returned as Value with Flag false, so callers only need to check
                // Flag.
                Log.Error(e);
                return new FxResult() { Flag = false,Value=e.Message};
            }
            
        }

       
       


        /// <summary>
        /// Runs the annual download and reports it on the form. On failure nothing is shown here,
        /// because the failure was already logged inside DownFrom_FJMJSND.
        /// </summary>
        private void LoadFJMJSND()
        {
            Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
            FxResult result = new FxResult() { Flag = false, Value = string.Empty };
            result = DownFrom_FJMJSND();
            // Only success moves the progress bar, to a fixed 70, and adds a green row with the
            // annual success message.
            if (result.Flag)
            {
                this.progressBar1.Value = 70;
                AddDGVRow(string.Format("√提取非居民企业（据实申报）企业所得税年度申报成功", new object[0]), Color.Green);
            }
        }


        /// <summary>
        /// 获取非居民企业（据实申报）企业所得税年度申报
        /// </summary>
        private FxResult DownFrom_FJMJSND()
        {
            try
            {
                // The annual request uses YearStartString and YearEndString instead of the season
                // range.
                FxResult result = new FxSoap().GetInitFJMJSND(FxServiceID.Init_FJM_JS_NDSQ,OD_SB_Date.YearStartString,OD_SB_Date.YearEndString);
                if (result.Flag)
                {
                    XmlDocument xmldoc = new XmlDocument();
                    // The payload is parsed but nothing is written to any table. Success here
                    // means only that the service returned Flag true and the XML parsed. A parse
                    // failure becomes Flag false through the catch.
                    xmldoc.InnerXml = result.Value;
                }
                else
                {
                    // Service failures are logged with the returned text and passed back
                    // unchanged.
                    Log.Error(result.Value);
                }
                return result;
            }
            catch (Exception e)
            {

                Log.Error(e);
                // As in the quarterly method, the exception message becomes Value with Flag false.
                return new FxResult() { Flag = false, Value = e.Message };
            }
            
        }




        /// <summary>
        /// Runs the deemed-levy quarterly download. On success it sets the bar to 70 and adds a
        /// green row, and on failure it adds nothing, since the download already logged it.
        /// </summary>
        private void LoadFJMHDJD()
        {
            Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
            FxResult result = new FxResult() { Flag = false, Value = string.Empty };
            result = DownFrom_FJMHDJD();
            if (result.Flag)
            {
                this.progressBar1.Value = 70;
                AddDGVRow(string.Format("√提取非居民企业（核定征收）企业所得税季度成功", new object[0]), Color.Green);
            }
        }

        /// <summary>
        /// 下载非居民企业（核定征收）企业所得税季度申报表
        /// </summary>
        private FxResult DownFrom_FJMHDJD()
        {
            try
            {
                // Requests the deemed-levy quarterly data for the same season range as the other
                // quarterly call.
                FxResult result = new FxSoap().GetInitFJMHDJD(FxServiceID.Init_FJM_HD_JDSQ, OD_SB_Date.SeasonStartString, OD_SB_Date.SeasonEndString);
                if (result.Flag)
                {
                    XmlDocument xmldoc = new XmlDocument();
                    // A malformed payload throws here and ends in the catch before any of the
                    // three tables is written.
                    xmldoc.InnerXml = result.Value;

                    XmlNode testxmlnode = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdshdzshdzsqtxxVO");
                    /**************************************主表1******************************************************/

                   

                    List<OD_FJMQYSDS_HDZS_YJB_NSSBB1> list1 = new List<OD_FJMQYSDS_HDZS_YJB_NSSBB1>();
                    List<OD_FJMQYSDS_HDZS_YJB_NSSBB2> list2 = new List<OD_FJMQYSDS_HDZS_YJB_NSSBB2>();
                    List<OD_FJMQYSDS_HDZS_YJB_NSSBB3> list3 = new List<OD_FJMQYSDS_HDZS_YJB_NSSBB3>();
                
                
                    // All three tables below fetch their header with the same season and code
                    // 40001. Rows take BXH from this first header, while each DeleteAddTran call
                    // uses the BXH of its own fetch.
                    OD_BB_BSY testbsymodel = GetBsy(OD_SB_Date.SeasonStringL, 40001);

                    // Table 1 holds a single row, LC 1. Its text fields start empty and its HYHLX
                    // and three SFXSXDDY fields start at -1. Nothing from the XML is put into it.
                    for (int i = 0; i < 1; i++)
                    {
                        OD_FJMQYSDS_HDZS_YJB_NSSBB1 model = new OD_FJMQYSDS_HDZS_YJB_NSSBB1();
                        model.BXH = testbsymodel.BXH;
                        model.LC = i + 1;
                        model.NSRMC = "";
                        model.JMGDQMC = "";
                        model.JMGDQDM = "";
                        model.HYHLX = -1;
                        model.XMMC = "";
                        model.XMBH = "";
                        model.SFXSXDDY_S = -1;
                        model.SFXSXDDY_XDLX = -1;
                        model.SFXSXDDY_F = -1;
                        model.XDMC = "";
                        list1.Add(model);
                    }

                    // Table 1 is stored with only those initial values.
                    BLLFactory.BLLInstance.CreateOD_FJMQYSDS_HDZS_YJB_NSSBB1().DeleteAddTran(testbsymodel.BXH, list1);


                    /********************************************主表2*****************************************************/

                    OD_BB_BSY testbsymodel2 = GetBsy(OD_SB_Date.SeasonStringL, 40001);


                    // Table 2 is also a single row, LC 1, with empty text and zero amounts. It too
                    // is stored without any XML values.
                    for (int i = 0; i < 1; i++)
                    {
                        OD_FJMQYSDS_HDZS_YJB_NSSBB2 model = new OD_FJMQYSDS_HDZS_YJB_NSSBB2();
                        model.BXH = testbsymodel.BXH;
                        model.LC = i + 1;
                        model.XMMC = "";
                        model.SRE =0;
                        model.JSWJGHDDLRL = 0;
                        model.YNSSDE = 0;
                        model.YHBAHTXX = "";
                        model.XMBH = "";
                        list2.Add(model);
                    }

                    BLLFactory.BLLInstance.CreateOD_FJMQYSDS_HDZS_YJB_NSSBB2().DeleteAddTran(testbsymodel2.BXH, list2);



                    /********************************************主表3*****************************************************/

                    OD_BB_BSY testbsymodel3 = GetBsy(OD_SB_Date.SeasonStringL, 40001);

                    // Table 3 has 35 rows, LC 1 to 35, all with empty text and LJJE zero.
                    for (int i = 0; i < 35; i++)
                    {
                        OD_FJMQYSDS_HDZS_YJB_NSSBB3 model = new OD_FJMQYSDS_HDZS_YJB_NSSBB3();
                        model.BXH = testbsymodel.BXH;
                        model.LC = i + 1;
                        model.XM = "";
                        model.QTJMXMMC = "";
                        model.QTJMXMJMXZDM = "";
                        model.LJJE = (decimal?)0.0;
                        list3.Add(model);
                    }

                    // Index 23, LC 24, always gets the fixed value 0.25, whatever the service
                    // returned.
                    list3[23].LJJE = OD_DataConvert.GetDecimalFromCellText("0.25");

                    // Unlike the quarterly detail table, these lookups are null-checked. If sqyjje
                    // is missing, index 26 (LC 27) keeps its zero.
                    XmlNode sqyjje = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdshdzshdzsqtxxVO/sqyjje");
                    if (sqyjje != null)
                    {
                        list3[26].LJJE=OD_DataConvert.GetDecimalFromCellText(sqyjje.InnerText);
                    }

                    // lrl fills index 17, LC 18, when present. These two nodes and the constant
                    // are the only non-default values in table 3.
                    XmlNode lrl = XmlOpr.GetNodeByPath(xmldoc, "taxML/sbFjmQysdshdzshdzsqtxxVO/lrl");
                    if (lrl != null)
                    {
                        list3[17].LJJE = OD_DataConvert.GetDecimalFromCellText(lrl.InnerText);
                    }
                    
                    // Table 3 is written last. An exception here leaves tables 1 and 2 already
                    // stored while the method returns Flag false.
                    BLLFactory.BLLInstance.CreateOD_FJMQYSDS_HDZS_YJB_NSSBB3().DeleteAddTran(testbsymodel3.BXH, list3);


                }
                else
                {
                    // Service failures are logged and returned unchanged, and none of the three
                    // tables is touched.
                    Log.Error(result.Value);
                }
                // On success the result still carries the raw XML in Value.
                return result;
            }
            catch (Exception e)
            {

                // The exception is logged and turned into a failed FxResult carrying its message.
                Log.Error(e);
                return new FxResult() { Flag = false, Value = e.Message };
            }
            
        }
    }
}
