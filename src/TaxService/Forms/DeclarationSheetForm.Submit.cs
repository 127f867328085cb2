/*
 * Fetches the company's pending declaration records for the current year and month, asks the
 * remote tax service for each record's prior data, and stores what comes back as local report
 * rows. For each record the code fills an XML request template, compresses it and submits it
 * through DsSoap. On success it parses the reply, saves a fixed set of report rows through the
 * business-layer factory, and writes the shared company object in PublicInfo.Sys_Comp back. The
 * record's NSQXDM and the company's G3_sdslx or G3_sdsndlx value choose the template, the service
 * name and the target tables. ChangeDataToD turns the reply's numeric text, including exponent
 * forms, into decimals for these rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.Model;
using System.IO;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;
using System.Xml;
using System.Collections;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 申报明细界面
    /// </summary>
    public partial class frmTS_SD_A_YJ : Form, IFormState, ITS_SB_DeclareState
    {

		/// <summary>
		/// Works through the records returned by the query and returns nothing; its effects are the
		/// saved report rows, a config value and the company update. Records whose NSQXDM is not
		/// "10" take the G3_sdslx path. Records with "10" take the G3_sdsndlx path, which acts only
		/// when that value is "B". Errors inside the table-building blocks are logged and the loop
		/// continues. An error anywhere else, or an unknown G3_sdslx, ends the whole method and
		/// leaves later records untouched.
		/// </summary>
		private void SubmitEnterpriseIncomeTaxReturns()
		{
			// The outer try covers date formatting, template loading, the service call and parsing
			// the reply; an error there ends the loop rather than skipping a single record.
			try
			{
                // The current date is formatted as yyyyMMdd and cut up: the first four characters
                // give the year and the next two the zero-padded month, which are compared as text
                // with the nd and yf columns.
                String sNowYear = System.DateTime.Now.ToString("yyyyMMdd").Substring(0, 4);  //暂存年份
                string sNowMonth = System.DateTime.Now.ToString("yyyyMMdd").Substring(4, 2); //暂存月份
                IBLL.ITS_YSBXX bllsbye = BLLInstance.CreateTS_YSBXX();
                // A null registration value becomes an empty string, and each single quote is
                // doubled so the value stays inside the quoted literal of the filter below.
                string sDjxh = (PublicInfo.Sys_Comp.G3_djxh ?? "").Replace("'", "''");
                // The filter is plain SQL text built from the year, month, registration value and
                // fixed codes; it can return zero, one or many records, and each is processed in
                // turn.
                IList<TS_YSBXX> YSBXXxxall = bllsbye.GetModelList("djxh = '" + sDjxh + "' and nd = '" + sNowYear + "' and yf = '" + sNowMonth + "' and zsxm_dm = '10104' and zsdlfsdm = '0' ");
				// With an empty list the condition n <= -1 fails at once, so nothing is requested
				// or saved.
				for (int n = 0; n <=YSBXXxxall.Count - 1; n++)
				{
                    // Records with any NSQXDM other than "10" take this branch; "10" records go to
                    // the else branch at the end of the loop body.
                    if (YSBXXxxall[n].NSQXDM != "10")
                    {

                        // SKSSQQ and SKSSQZ must hold at least eight characters in yyyyMMdd form,
                        // and they are rewritten as yyyy-MM-dd for the template. Shorter or null
                        // text throws here, and the outer catch then ends the method.
                        string skssqq = YSBXXxxall[n].SKSSQQ.Substring(0, 4) + "-" + YSBXXxxall[n].SKSSQQ.Substring(4, 2) + "-" + YSBXXxxall[n].SKSSQQ.Substring(6, 2);
                        string skssqz = YSBXXxxall[n].SKSSQZ.Substring(0, 4) + "-" + YSBXXxxall[n].SKSSQZ.Substring(4, 2) + "-" + YSBXXxxall[n].SKSSQZ.Substring(6, 2);

                        string applyunLoadCountRequestCode = "";

                        // This document is loaded from the reply further down; a reply that is not
                        // well-formed XML throws there and reaches the outer catch.
                        XmlDocument applyunLoadCountRequestDoc = new XmlDocument();
                        DsResult SBDsResult = null;
                        // G3_sdslx picks the template file, the two fixed codes placed into it and
                        // the service name; the "A" and "B" arms differ only in those values and
                        // in the sequence key.
                        if (PublicInfo.Sys_Comp.G3_sdslx == "A")
                        {
                            XmlDocument xmldoc = new XmlDocument();
                            // The template is read from a path under the application's startup
                            // folder; a missing file throws and ends the method through the outer
                            // catch.
                            xmldoc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxService\SBMBG3\HXZGSB10102Request.xml"));
                            string strxml = xmldoc.InnerXml.ToString();

                            // Placeholders written as ---name--- are swapped by plain text
                            // replacement on the serialized XML. Each placeholder in the template
                            // must match these spellings exactly, or it is sent unchanged.
                            strxml = strxml.Replace("---skssqq---", skssqq);
                            strxml = strxml.Replace("---skssqz---", skssqz);
                            strxml = strxml.Replace("---sbsxDm1---", "11");
                            strxml = strxml.Replace("---yzpzzlDm---", "BDA0611033");
                            strxml = strxml.Replace("---djxh---", PublicInfo.Sys_Comp.G3_djxh);

                            string seq = DsParm.GetTranSeq("SDSA");
                            // The request text is compressed with SB_CompressStr before
                            // submission. The returned DsResult carries Flag for success and
                            // Value, which holds either the reply XML or the error text.
                            SBDsResult = new DsSoap().Submit_Request("SJJZ.SB.sbInit.Qysds2018YjdA", SB_CompressStr.Compress(strxml));
                        }
                        else if(PublicInfo.Sys_Comp.G3_sdslx == "B")
                        {
                            XmlDocument xmldoc = new XmlDocument();
                            xmldoc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxService\SBMBG3\HXZGSB10108Request.xml"));
                            string strxml = xmldoc.InnerXml.ToString();

                            strxml = strxml.Replace("---skssqq---", skssqq);
                            strxml = strxml.Replace("---skssqz---", skssqz);
                            strxml = strxml.Replace("---sbsxDm1---", "11");
                            strxml = strxml.Replace("---yzpzzlDm---", "BDA0611038");
                            strxml = strxml.Replace("---djxh---", PublicInfo.Sys_Comp.G3_djxh);

                            string seq = DsParm.GetTranSeq("SDSB");
                            SBDsResult = new DsSoap().Submit_Request("SJJZ.SB.sbInit.Qysds2018YJNdB", SB_CompressStr.Compress(strxml));
                        }
                        else
                        {
                            // This return leaves the whole method, so no later record is handled
                            // when G3_sdslx is neither "A" nor "B".
                            return;
                        }
                        
                        // A true Flag means Value is parsed as XML; on false, the else branch
                        // below only extracts a reason from Value.
                        if (SBDsResult.Flag)
                        {
                            applyunLoadCountRequestDoc.LoadXml(SBDsResult.Value);
                            // A second document holds the same reply, and the A and B blocks read
                            // all their values from this one.
                            XmlDocument applyunLoadCountResponseFile = new XmlDocument() { InnerXml = SBDsResult.Value };  //返回的文件，需要显示到申报表

                            // mComp refers to the shared company object from PublicInfo. It is
                            // written back through Update after the A or B block finishes, whether
                            // or not that block logged an error.
                            Sys_Comp mComp = PublicInfo.Sys_Comp;
                            XmlNode node = null;
                            // The same G3_sdslx test as above selects how the reply is read. A
                            // failure anywhere in this block is logged by its own catch, and the
                            // table save at its end is skipped.
                            if (PublicInfo.Sys_Comp.G3_sdslx == "A")
                            {
                                try
                                {
                                    XmlNodeList list = null;
                                    //以自然月还是季为期间显示申报信息
                                    string sSelSqsbEn = string.Empty;
                                    // NSQXDM "06" selects the month string and "08" the season
                                    // string as the period; any other code leaves the period empty
                                    // before it is passed to GetBsy.
                                    if (YSBXXxxall[n].NSQXDM == "06")
                                    {
                                        sSelSqsbEn = TS_SB_Date.MonthStringL;
                                    }
                                    else if (YSBXXxxall[n].NSQXDM == "08")
                                    {
                                        sSelSqsbEn = TS_SB_Date.SeasonStringL;
                                    } 
                                    List<TS_SD_YJA_ZB_YJNSSBB> list_zb_yjnssbb = new List<TS_SD_YJA_ZB_YJNSSBB>();
                                    // GetBsy is called with the period and 516, and the BXH of its
                                    // result is stamped on every row so the rows and the later
                                    // save share one key.
                                    TS_BB_BSY zb_yjnssbb_bsy = GetBsy(sSelSqsbEn, 516);
                                    // Twenty-two rows are built with neutral defaults: zero
                                    // amounts, empty texts, and flag fields set to 0 or -1. Later
                                    // steps overwrite only the header flags on index 0 and the
                                    // amounts on indexes 7, 12 and 13, so every other row is saved
                                    // with these defaults.
                                    for (int row = 0; row < 22; row++)
                                    {
                                        TS_SD_YJA_ZB_YJNSSBB item2 = new TS_SD_YJA_ZB_YJNSSBB();
                                        item2.BXH = zb_yjnssbb_bsy.BXH;
                                        item2.LC = row + 1;
                                        item2.YJFS = new int?(0);
                                        item2.QYLX = new int?(0);
                                        item2.HC = "";
                                        item2.XM = "";
                                        // new decimal(0, 0, 0, false, 1) is zero with a scale of
                                        // one, that is 0.0; it is the default for every amount and
                                        // ratio field.
                                        item2.BNLJJE = new decimal?(new decimal(0, 0, 0, false, 1));
                                        item2.BQJE = new decimal?(new decimal(0, 0, 0, false, 1));
                                        item2.XXWLQY = new int?(0);
                                        item2.KJXZXQY = new int?(-1);
                                        item2.GXJSQY = new int?(-1);
                                        item2.JSRGDYNSSX = new int?(-1);
                                        item2.QMCYES = new decimal?(new decimal(0, 0, 0, false, 1));
                                        item2.ZJGFTBL = new decimal?(new decimal(0, 0, 0, false, 1));
                                        item2.CZJZFPBL = new decimal?(new decimal(0, 0, 0, false, 1));
                                        item2.QBFZJGFTBL = new decimal?(new decimal(0, 0, 0, false, 1));
                                        item2.ZJGJYZTSCJYZNBMFTBL = new decimal?(new decimal(0, 0, 0, false, 1));
                                        item2.FZJGBQFPBL = new decimal?(new decimal(0, 0, 0, false, 1));
                                        item2.FZJGBQYBTSE = new decimal?(new decimal(0, 0, 0, false, 1));
                                        item2.BY1 = "";
                                        item2.BY2 = "";
                                        item2.BY3 = "";
                                        item2.BY4 = "";
                                        item2.BY5 = "";
                                        item2.BY6 = "";
                                        list_zb_yjnssbb.Add(item2);
                                    }
                                    // The node found here by path is the one read field by field
                                    // below; the tag lookup next only tests whether the element
                                    // exists and has children.
                                    XmlNode zb_yjnssbb_node = SBBW_XmlOpr.GetNodeByPath(applyunLoadCountResponseFile, "taxML/sbQysdsczzsyjdsbqtxxVO");
                                    list = applyunLoadCountResponseFile.GetElementsByTagName("sbQysdsczzsyjdsbqtxxVO");
                                    // If the reply lacks this element, list[0] is null and the
                                    // access throws. Control then goes to the catch below and none
                                    // of this table's rows are saved. An element without children
                                    // skips the header values and keeps the defaults.
                                    if (list[0].ChildNodes.Item(0) != null)
                                    {
                                        // Each child is read as text at once; sbqylx, yjfs, the
                                        // three ratio fields, mbksehj, sqyjje and kyyjye are the
                                        // ones that feed the rows below.
                                        string zfjglb = XmlOpr.GetNodeByPath(zb_yjnssbb_node, "zfjglb").InnerText;
                                        string kdsAndkxqFlag = XmlOpr.GetNodeByPath(zb_yjnssbb_node, "kdsAndkxqFlag").InnerText;
                                        string jdftfzjgFlag = XmlOpr.GetNodeByPath(zb_yjnssbb_node, "jdftfzjgFlag").InnerText;
                                        string jdyjbl = XmlOpr.GetNodeByPath(zb_yjnssbb_node, "jdyjbl").InnerText;
                                        string jaqyYjze = XmlOpr.GetNodeByPath(zb_yjnssbb_node, "jaqyYjze").InnerText;
                                        // sqyjje and mbksehj go through ChangeDataToD, so they
                                        // must hold numeric text; empty text throws and ends this
                                        // block through its catch.
                                        decimal sqyjje = ChangeDataToD(XmlOpr.GetNodeByPath(zb_yjnssbb_node, "sqyjje").InnerText);
                                        string kyyjye = XmlOpr.GetNodeByPath(zb_yjnssbb_node, "kyyjye").InnerText;
                                        string yyyjje = XmlOpr.GetNodeByPath(zb_yjnssbb_node, "yyyjje").InnerText;
                                        decimal mbksehj = ChangeDataToD(XmlOpr.GetNodeByPath(zb_yjnssbb_node, "mbksehj").InnerText);
                                        string yjfsDm = XmlOpr.GetNodeByPath(zb_yjnssbb_node, "yjfsDm").InnerText;
                                        string sfxwqybz = XmlOpr.GetNodeByPath(zb_yjnssbb_node, "sfxwqybz").InnerText;
                                        string kdqsssrfpBz = XmlOpr.GetNodeByPath(zb_yjnssbb_node, "kdqsssrfpBz").InnerText;
                                        string djrq = XmlOpr.GetNodeByPath(zb_yjnssbb_node, "djrq").InnerText;
                                        string zyjbl = XmlOpr.GetNodeByPath(zb_yjnssbb_node, "zyjbl").InnerText;
                                        string zjgFtbl = XmlOpr.GetNodeByPath(zb_yjnssbb_node, "zjgFtbl").InnerText;
                                        string zjgCzjzFtbl = XmlOpr.GetNodeByPath(zb_yjnssbb_node, "zjgCzjzFtbl").InnerText;
                                        string fzjgFtbl = XmlOpr.GetNodeByPath(zb_yjnssbb_node, "fzjgFtbl").InnerText;
                                        string xzKdqbz = XmlOpr.GetNodeByPath(zb_yjnssbb_node, "xzKdqbz").InnerText;
                                        string yjfs = XmlOpr.GetNodeByPath(zb_yjnssbb_node, "yjfs").InnerText;
                                        string sbqylx = XmlOpr.GetNodeByPath(zb_yjnssbb_node, "sbqylx").InnerText;
                                        string yqsbBz = XmlOpr.GetNodeByPath(zb_yjnssbb_node, "yqsbBz").InnerText;
                                        string yqsbMes = XmlOpr.GetNodeByPath(zb_yjnssbb_node, "yqsbMes").InnerText;
                                        string mbksKxgBz = XmlOpr.GetNodeByPath(zb_yjnssbb_node, "mbksKxgBz").InnerText;
                                        string synXclEjFzjg = XmlOpr.GetNodeByPath(zb_yjnssbb_node, "synXclEjFzjg").InnerText;
                                        string tsnsrlxDm = XmlOpr.GetNodeByPath(zb_yjnssbb_node, "tsnsrlxDm").InnerText;
                                        // sbqylx "0", "1" or "2" sets QYLX on the first row and
                                        // stores the same digit in the TS_SD_A_YJ_QYLX config
                                        // entry. Any other value leaves QYLX at 0 and the config
                                        // unchanged.
                                        if (sbqylx == "0")
                                        {
                                            list_zb_yjnssbb[0].QYLX = new int?(0);
                                            new TS_SB_Config().SetValue(EnumTS_SB_Config.TS_SD_A_YJ_QYLX, "0");
                                        }
                                        else if (sbqylx == "1")
                                        {
                                            // Only sbqylx "1" copies the three sharing ratios and
                                            // builds the branch table from fzjgxxGrid.
                                            list_zb_yjnssbb[0].QYLX = new int?(1);
                                            new TS_SB_Config().SetValue(EnumTS_SB_Config.TS_SD_A_YJ_QYLX, "1");
                                            list_zb_yjnssbb[0].ZJGFTBL = new decimal?(TS_DataConvert.GetDecimalFromCellText(zjgFtbl));
                                            list_zb_yjnssbb[0].CZJZFPBL = new decimal?(TS_DataConvert.GetDecimalFromCellText(zjgCzjzFtbl));
                                            list_zb_yjnssbb[0].QBFZJGFTBL = new decimal?(TS_DataConvert.GetDecimalFromCellText(fzjgFtbl));
                                            // Each child of fzjgxxGrid is one branch record whose
                                            // fields are read by position, not by name: child 0 is
                                            // the identifier, 2 the name, and 4 to 8 the five
                                            // amounts.
                                            list = applyunLoadCountResponseFile.GetElementsByTagName("fzjgxxGrid");
                                            if (list[0].ChildNodes.Item(0) != null)
                                            {
                                                List<TS_SD_YJA_FZJG_HZNSFZJGFPB2> list_hznsfzjgfpb3 = new List<TS_SD_YJA_FZJG_HZNSFZJGFPB2>();
                                                TS_BB_BSY bsy = GetBsy(sSelSqsbEn, 520);
                                                // addCount + 1 rows are made: indexes 0 to addCount
                                                // - 1 take the branch records and index addCount
                                                // holds the totals. With three branches, four rows
                                                // are built and index 3 holds the sums.
                                                int addCount = list[0].ChildNodes.Count;
                                                for (int i = 0; i < addCount + 1; i++)
                                                {
                                                    TS_SD_YJA_FZJG_HZNSFZJGFPB2 fzjg = new TS_SD_YJA_FZJG_HZNSFZJGFPB2();
                                                    fzjg.BXH = bsy.BXH;
                                                    fzjg.LC = i + 1;
                                                    fzjg.FZJGNSRSBH = "";
                                                    fzjg.FZJGMC = "";
                                                    fzjg.YYSR = new decimal?(new decimal(0, 0, 0, false, 1));
                                                    fzjg.ZGXC = new decimal?(new decimal(0, 0, 0, false, 1));
                                                    fzjg.ZCZE = new decimal?(new decimal(0, 0, 0, false, 1));
                                                    fzjg.FPBL = new decimal?(new decimal(0, 0, 0, false, 1));
                                                    fzjg.XSDFJMFD = "";
                                                    fzjg.XSDFJMJE = new decimal?(new decimal(0, 0, 0, false, 1));
                                                    fzjg.FPSE = new decimal?(new decimal(0, 0, 0, false, 1));
                                                    fzjg.BY1 = "";
                                                    fzjg.BY2 = "";
                                                    fzjg.BY3 = "";
                                                    list_hznsfzjgfpb3.Add(fzjg);
                                                }
                                                // The five sums are kept in double. Each field is
                                                // parsed by ChangeDataToD, and its decimal text is
                                                // parsed again as a double. For amounts 100.50 and
                                                // 200.25, the YYSR sum is 300.75.
                                                double dYYSR = 0.0;
                                                double dZGXC = 0.0;
                                                double dZCZE = 0.0;
                                                double dFPBL = 0.0;
                                                double dFPSE = 0.0;
                                                for (int i = 0; i < addCount; i++)
                                                {
                                                    dYYSR += double.Parse(ChangeDataToD(list[0].ChildNodes.Item(i).ChildNodes.Item(4).InnerText).ToString());
                                                    dZGXC += double.Parse(ChangeDataToD(list[0].ChildNodes.Item(i).ChildNodes.Item(5).InnerText).ToString());
                                                    dZCZE += double.Parse(ChangeDataToD(list[0].ChildNodes.Item(i).ChildNodes.Item(6).InnerText).ToString());
                                                    dFPBL += double.Parse(ChangeDataToD(list[0].ChildNodes.Item(i).ChildNodes.Item(7).InnerText).ToString());
                                                    dFPSE += double.Parse(ChangeDataToD(list[0].ChildNodes.Item(i).ChildNodes.Item(8).InnerText).ToString());
                                                }
                                                // The totals go through text and
                                                // GetDecimalFromCellText back to decimal and land on
                                                // the last row, which the per-branch loop below
                                                // never touches.
                                                list_hznsfzjgfpb3[addCount].YYSR = new decimal?(TS_DataConvert.GetDecimalFromCellText(dYYSR.ToString()));
                                                list_hznsfzjgfpb3[addCount].ZGXC = new decimal?(TS_DataConvert.GetDecimalFromCellText(dZGXC.ToString()));
                                                list_hznsfzjgfpb3[addCount].ZCZE = new decimal?(TS_DataConvert.GetDecimalFromCellText(dZCZE.ToString()));
                                                list_hznsfzjgfpb3[addCount].FPBL = new decimal?(TS_DataConvert.GetDecimalFromCellText(dFPBL.ToString()));
                                                list_hznsfzjgfpb3[addCount].FPSE = new decimal?(TS_DataConvert.GetDecimalFromCellText(dFPSE.ToString()));
                                                // This loop reads the same child positions 4 to 8 as
                                                // the sums above, so a change of position has to be
                                                // made in both loops.
                                                for (int i = 0; i < addCount; i++)
                                                {
                                                    list_hznsfzjgfpb3[i].FZJGNSRSBH = list[0].ChildNodes.Item(i).ChildNodes.Item(0).InnerText;
                                                    list_hznsfzjgfpb3[i].FZJGMC = list[0].ChildNodes.Item(i).ChildNodes.Item(2).InnerText;
                                                    list_hznsfzjgfpb3[i].YYSR = new decimal?(ChangeDataToD(list[0].ChildNodes.Item(i).ChildNodes.Item(4).InnerText));
                                                    list_hznsfzjgfpb3[i].ZGXC = new decimal?(ChangeDataToD(list[0].ChildNodes.Item(i).ChildNodes.Item(5).InnerText));
                                                    list_hznsfzjgfpb3[i].ZCZE = new decimal?(ChangeDataToD(list[0].ChildNodes.Item(i).ChildNodes.Item(6).InnerText));
                                                    list_hznsfzjgfpb3[i].FPBL = new decimal?(ChangeDataToD(list[0].ChildNodes.Item(i).ChildNodes.Item(7).InnerText));
                                                    list_hznsfzjgfpb3[i].FPSE = new decimal?(ChangeDataToD(list[0].ChildNodes.Item(i).ChildNodes.Item(8).InnerText));
                                                }
                                                // The branch rows are passed under the BXH that
                                                // GetBsy returned for 520; this runs only in the
                                                // sbqylx "1" arm, so other types save no branch
                                                // table here.
                                                BLLInstance.CreateTS_SD_YJA_FZJG_HZNSFZJGFPB2().DeleteAddTran(bsy.BXH, list_hznsfzjgfpb3);
                                            }
                                        }
                                        else if (sbqylx == "2")
                                        {
                                            list_zb_yjnssbb[0].QYLX = new int?(2);
                                            new TS_SB_Config().SetValue(EnumTS_SB_Config.TS_SD_A_YJ_QYLX, "2");
                                        }
                                        // yjfs "1", "2" and "3" become YJFS 0, 1 and 2, one less
                                        // than the reply code; any other value keeps the default
                                        // 0.
                                        if (yjfs == "1")
                                        {
                                            list_zb_yjnssbb[0].YJFS = new int?(0);
                                        }
                                        else if (yjfs == "2")
                                        {
                                            list_zb_yjnssbb[0].YJFS = new int?(1);
                                        }
                                        else if (yjfs == "3")
                                        {
                                            list_zb_yjnssbb[0].YJFS = new int?(2);
                                        }
                                        // mbksehj is already a decimal; it goes to text and back
                                        // through GetDecimalFromCellText before landing in the
                                        // eighth row.
                                        list_zb_yjnssbb[7].BNLJJE = new decimal?(TS_DataConvert.GetDecimalFromCellText(mbksehj.ToString()));
                                        // Row 13 holds the amount prepaid so far plus the usable
                                        // prepaid balance. For example, 1000.00 plus 200.00 gives
                                        // 1200.00. A blank kyyjye counts as zero.
                                        list_zb_yjnssbb[12].BNLJJE = new decimal?(TS_DataConvert.GetDecimalFromCellText((Convert.ToDecimal(sqyjje.ToString()) + (string.IsNullOrWhiteSpace(kyyjye) ? 0.0M : Convert.ToDecimal(kyyjye.ToString()))).ToString()));
                                    }
                                    // sqsbxxVO is handled like the element above. A missing
                                    // element makes list[0] null and throws into the catch; an
                                    // empty one leaves indexes 0 and 13 at their defaults.
                                    XmlNode sqsbxxVO = XmlOpr.GetNodeByPath(applyunLoadCountResponseFile, "taxML/sqsbxxVO");
                                    list = applyunLoadCountResponseFile.GetElementsByTagName("sqsbxxVO");
                                    if (list[0].ChildNodes.Item(0) != null)
                                    {
                                        string tdywjsdynssdeLj = XmlOpr.GetNodeByPath(sqsbxxVO, "tdywjsdynssdeLj").InnerText;
                                        string tdywyjzsdseLj = XmlOpr.GetNodeByPath(sqsbxxVO, "tdywyjzsdseLj").InnerText;
                                        string sfsyxxwlqy = XmlOpr.GetNodeByPath(sqsbxxVO, "sfsyxxwlqy").InnerText;
                                        // tdywyjzsdseLj goes to the BNLJJE of the fourteenth row.
                                        list_zb_yjnssbb[13].BNLJJE = new decimal?(TS_DataConvert.GetDecimalFromCellText(tdywyjzsdseLj));
                                        // "Y" gives XXWLQY 0, and any other value, blank included,
                                        // gives 1.
                                        if (sfsyxxwlqy == "Y")
                                        {
                                            list_zb_yjnssbb[0].XXWLQY = new int?(0);
                                        }
                                        else
                                        {
                                            list_zb_yjnssbb[0].XXWLQY = new int?(1);
                                        }
                                    }
                                    // The main rows are saved only after both reply sections were
                                    // read without error; any earlier exception skips this call.
                                    BLLInstance.CreateTS_SD_YJA_ZB_YJNSSBB().DeleteAddTran(zb_yjnssbb_bsy.BXH, list_zb_yjnssbb);
                                }
                                catch (Exception ex)
                                {
                                    // Only the message is logged; execution then goes on to the
                                    // company Update and the next record.
                                    Log.Error(ex.Message);
                                }
                            }
                            else if (PublicInfo.Sys_Comp.G3_sdslx == "B")
                            {
                                // This block builds the seventeen-row table for the "B" type; most
                                // values are taken only when their node is found, and defaults
                                // stay otherwise.
                                try
                                {
                                    XmlNodeList list = null;
                                    //以自然月还是季为期间显示申报信息
                                    string sSelSqsbEn = string.Empty;
                                    if (YSBXXxxall[n].NSQXDM == "06")
                                    {
                                        sSelSqsbEn = TS_SB_Date.MonthStringL;
                                    }
                                    else if (YSBXXxxall[n].NSQXDM == "08")
                                    {
                                        sSelSqsbEn = TS_SB_Date.SeasonStringL;
                                    } 
                                    
                                    List<TS_SD_YJNB_HDZS> list_zb_yjnssbb = new List<TS_SD_YJNB_HDZS>();
                                    // GetBsy is called with 581 here; its BXH keys all seventeen
                                    // rows and the save at the end.
                                    TS_BB_BSY zb_yjnssbb_bsy = GetBsy(sSelSqsbEn, 581);

                                    #region 外资 申报数据表

                                    // The defaults are zero amounts, XXWLQY 0 and GJXZHJZHY 1 as
                                    // the inline notes mark, HDZSFS 0, and null HC and XM rather
                                    // than the empty strings used in the A table.
                                    for (int row = 0; row < 17; row++)
                                    {
                                        TS_SD_YJNB_HDZS item2 = new TS_SD_YJNB_HDZS();

                                        item2.BXH = zb_yjnssbb_bsy.BXH;
                                        item2.LC = row + 1;
                                        item2.HC = null;
                                        item2.XM = null;
                                        item2.HDZSFS = new int?(0);
                                        item2.BNLJJE = new decimal?(0);
                                        item2.BQJE = new decimal?(0);
                                        item2.XXWLQY = new int?(0);// 否
                                        
                                        item2.QMCYRS = new decimal?(0);
                                        item2.SSHYMXDM = "";
                                        item2.GJXZHJZHY = new int?(1); // 是
                                        item2.CYRS = "";
                                        item2.ZCZE = new decimal?(0);

                                        item2.BY1 = "";
                                        item2.BY2 = "";
                                        item2.BY3 = "";
                                        item2.BY4 = "";
                                        item2.BY5 = "";

                                        list_zb_yjnssbb.Add(item2);
                                    }

                                    // When yssdl is present, its value goes to index 10 and the
                                    // fixed text 0.25 to index 12; without it, both rows keep
                                    // zero.
                                    XmlNode yssdlNode = XmlOpr.GetNodeByPath(applyunLoadCountResponseFile, "taxML/sbQysdshdzsyjdndsbqtxxVO/yssdl");
                                    if (yssdlNode != null)
                                    {
                                        list_zb_yjnssbb[10].BNLJJE = new decimal?(TS_DataConvert.GetDecimalFromCellText(yssdlNode.InnerText));
                                        list_zb_yjnssbb[12].BNLJJE = new decimal?(TS_DataConvert.GetDecimalFromCellText("0.25"));
                                    }
                                    
                                    // Unlike the A path, this flag is compared with "1". "1" gives
                                    // XXWLQY 0, any other text gives 1, and a missing node keeps
                                    // the default 0.
                                    XmlNode YSDYJBSBL = XmlOpr.GetNodeByPath(applyunLoadCountResponseFile, "taxML/sbQysdshdzsyjdndsbqtxxVO/sfxwqybz");
                                    if (YSDYJBSBL != null)
                                    {
                                        if (YSDYJBSBL.InnerText == "1")
                                        {
                                            list_zb_yjnssbb[0].XXWLQY = new int?(0);
                                        }
                                        else
                                        {
                                            list_zb_yjnssbb[0].XXWLQY = new int?(1);
                                        }
                                    }
                                    // zsfsDm "403", "404" and "402" map to HDZSFS 0, 1 and 2;
                                    // other codes keep 0.
                                    XmlNode dGDNSSDELJ = XmlOpr.GetNodeByPath(applyunLoadCountResponseFile, "taxML/sbQysdshdzsyjdndsbqtxxVO/zsfsDm");
                                    if (dGDNSSDELJ != null)
                                    {
                                        if (dGDNSSDELJ.InnerText == "403")
                                        {
                                            list_zb_yjnssbb[0].HDZSFS = new int?(0);
                                        }
                                        else if (dGDNSSDELJ.InnerText == "404")
                                        {
                                            list_zb_yjnssbb[0].HDZSFS = new int?(1);
                                        }
                                        else if (dGDNSSDELJ.InnerText == "402")
                                        {
                                            list_zb_yjnssbb[0].HDZSFS = new int?(2);
                                        }
                                    }

                                    // nhdsdse is placed according to the zsfsDm read above: code
                                    // "402" puts it in the seventeenth row (index 16), and any
                                    // other code in the sixteenth (index 15).
                                    XmlNode dQYSDSELJ = XmlOpr.GetNodeByPath(applyunLoadCountResponseFile, "taxML/sbQysdshdzsyjdndsbqtxxVO/nhdsdse");
                                    if (dQYSDSELJ != null)
                                    {
                                        if (dGDNSSDELJ.InnerText == "402")
                                        {
                                            list_zb_yjnssbb[16].BNLJJE = new decimal?(TS_DataConvert.GetDecimalFromCellText(dQYSDSELJ.InnerText));
                                        }
                                        else
                                        {
                                            list_zb_yjnssbb[15].BNLJJE = new decimal?(TS_DataConvert.GetDecimalFromCellText(dQYSDSELJ.InnerText));
                                        }
                                    }
                                    #endregion

                                    // All seventeen rows are saved in one call under the key from
                                    // GetBsy, after every optional field has been applied.
                                    BLLInstance.CreateTS_SD_YJNB_HDZS().DeleteAddTran(zb_yjnssbb_bsy.BXH, list_zb_yjnssbb);
                                }
                                catch (Exception ex)
                                {
                                    Log.Error(ex.Message);
                                }
                            }
                            else
                            {
                                return;
                            }

                            // The company object is written through the Common business factory,
                            // not the TaxService one used for the report tables.
                            Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Update(mComp);
                        }
                        else
                        {
                            // On a failed call only a reason string is derived; no rows are saved
                            // and the company is not updated for this record.
                            DsResult applyunLoadCountResponse = SBDsResult;
                            string failReason = applyunLoadCountResponse.Value;
                            // The reason is the text after the five-character marker, up to the
                            // first ASCII colon. For example, "...异常原因：上期未申报:..." gives "上期未申报".
                            // With no marker or no colon after it, the text is kept as it is.
                            int index = failReason.IndexOf("异常原因：");
                            if (index >= 0)
                            {
                                failReason = failReason.Substring(index + 5);
                            }
                            // The colon search runs on the text left after the marker is cut off,
                            // so a colon before the marker does not shorten the reason.
                            int Dindex = failReason.IndexOf(":");
                            if (Dindex >= 0)
                            {
                                failReason = failReason.Substring(0, Dindex);
                            }
                            if (failReason == "上期未申报")
                            {
                            }
                            else
                            {
                            }
                        }
                    }
                    else
                    {
                        // NSQXDM "10" records act only when G3_sdsndlx is "B"; any other value
                        // skips the record without a request.
                        if(PublicInfo.Sys_Comp.G3_sdsndlx == "B")
                        {
                            //下载报表
                            XmlDocument applyunLoadCountRequestDoc = new XmlDocument();  

                            DsResult SBDsResult = null;
                            string strxml = "";
                           
                            // A separate template, from the SBMB folder rather than SBMBG3, is
                            // loaded and filled by node position instead of by placeholders.
                            applyunLoadCountRequestDoc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxService\SBMB\TaxMLBw_HXZG_CSH_SDSB.xml"));
                            XmlNode applyunLoadCountRequest = SBBW_XmlOpr.GetNodeByPath(applyunLoadCountRequestDoc, "taxML/sbjmqysdshdzsyjdsbjcsjcxVO");

                            // Children 0, 1, 2 and 7 of the query element take the registration
                            // value, the year start and end strings, and "1". Reordering the
                            // template's children would put these values into the wrong fields.
                            applyunLoadCountRequest.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh;
                            applyunLoadCountRequest.ChildNodes.Item(1).InnerText = TS_SB_Date.YearStartString;
                            applyunLoadCountRequest.ChildNodes.Item(2).InnerText = TS_SB_Date.YearEndString;
                            applyunLoadCountRequest.ChildNodes.Item(7).InnerText = "1";
                            strxml = applyunLoadCountRequestDoc.InnerXml;
                            string seq = DsParm.GetTranSeq("SDSB");
                            // Unlike the other path, this request uses the year range from
                            // TS_SB_Date rather than the record's SKSSQQ and SKSSQZ.
                            SBDsResult = new DsSoap().Submit_Request("SJJZ.SB.JMQYHDZSQYSDSSB.Commom", SB_CompressStr.Compress(strxml));

                            if (SBDsResult.Flag)
                            {
                                // The reply replaces the request in the same document, and NEWSBZB
                                // below is read from it; a failed call does nothing further for
                                // this record.
                                applyunLoadCountRequestDoc.LoadXml(SBDsResult.Value);

                                Sys_Comp mComp = PublicInfo.Sys_Comp;
                                XmlNode node = null;
                                if (PublicInfo.Sys_Comp.G3_sdsndlx == "A")
                                {

                                }
                                else if (PublicInfo.Sys_Comp.G3_sdsndlx == "B")
                                {
                                    try
                                    {
                                        #region 企业设置自主预缴的征收方式
                                        XmlNode NEWSBZB = SBBW_XmlOpr.GetNodeByPath(applyunLoadCountRequestDoc, "taxML/sbQysdshdzsyjdndsbqtxxVO");

                                        string yssdl = "";
                                        // Any failure while reading yssdl, such as an absent tag
                                        // whose Item(0) is null, falls back to "0" so the table
                                        // can still be saved.
                                        try
                                        {
                                            yssdl = ((XmlElement)NEWSBZB).GetElementsByTagName("yssdl").Item(0).InnerText.ToString();
                                        }
                                        catch
                                        {
                                            yssdl = "0";
                                        }
                                         XmlDocument applyunLoadCountResponseFile = new XmlDocument() { InnerXml = SBDsResult.Value };  //返回的文件，需要显示到申报表
                                         List<TS_SD_HDZS> list_zb_yjnssbb = new List<TS_SD_HDZS>();
                                        string sSelSqsbEn = string.Empty;
                                        // The annual period string is used here, and GetBsy is
                                        // called with 580.
                                        sSelSqsbEn = TS_SB_Date.YearStringL;
                                        TS_BB_BSY zb_yjnssbb_bsy = GetBsy(sSelSqsbEn, 580);
                                        // Twenty-three rows start with LJJE at zero; only index 9,
                                        // the tenth row, gets a value, taken from yssdl.
                                        for (int i = 0; i < 23; i++)
                                        {
                                            TS_SD_HDZS item2 = new TS_SD_HDZS();
                                            item2.BXH = zb_yjnssbb_bsy.BXH;
                                            item2.LC = i + 1;
                                            item2.LJJE = new decimal(0);

                                            list_zb_yjnssbb.Add(item2);
                                        }

                                        list_zb_yjnssbb[9].LJJE = TS_DataConvert.GetDecimalFromCellText(yssdl.ToString());
                                       
                                        // The table is saved before zsfsDm is read, so it is
                                        // stored even if that later read throws.
                                        BLLInstance.CreateTS_SD_HDZS().DeleteAddTran(zb_yjnssbb_bsy.BXH, list_zb_yjnssbb);
                                       
                                        // zsfsDm sets QYSDSYJ_B_YJFS on the shared company object:
                                        // "402" gives 3, "403" or "405" gives 1, "404" or "406"
                                        // gives 2, and any other code gives 1. If the read throws,
                                        // the old value stays.
                                        string zsfsDm = ((XmlElement)NEWSBZB).GetElementsByTagName("zsfsDm").Item(0).InnerText.ToString();
                                        string sqyjje = ((XmlElement)NEWSBZB).GetElementsByTagName("sqyjje").Item(0).InnerText.ToString();
                                        if (zsfsDm == "402")
                                        {
                                            mComp.QYSDSYJ_B_YJFS = 3;
                                        }
                                        else if (zsfsDm == "405" || zsfsDm == "403")
                                        {
                                            mComp.QYSDSYJ_B_YJFS = 1;
                                        }
                                        else if (zsfsDm == "406" || zsfsDm == "404")
                                        {
                                            mComp.QYSDSYJ_B_YJFS = 2;
                                        }
                                        else
                                        {
                                            mComp.QYSDSYJ_B_YJFS = 1;
                                        }

                                        #endregion
                                    }
                                    catch (Exception ex)
                                    {
                                        // Only the message is logged; the company object is still
                                        // written back below with whatever was set before the
                                        // error.
                                        Log.Error(ex.Message);
                                    }

                                }
                                else
                                {
                                    return;
                                }

                                // Reached only after a successful call, so a failed request leaves
                                // the company record unwritten for this record.
                                Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Update(mComp);
                            }
                        }
                    }
                }
			}
            catch (Exception exception)
			{
                // The whole exception object is logged here, while the inner catches log only its
                // message.
                Log.Error(exception);
            }
        }

        /// <summary>
        /// Converts reply text to a decimal. Text with an uppercase E is parsed with
        /// NumberStyles.Float, which accepts exponents, so "1.5E3" gives 1500. Other text goes
        /// through Convert.ToDecimal with the current culture and standard number style, which
        /// rejects exponents. Null input throws at Contains, and empty or non-numeric text throws
        /// FormatException, so callers depend on their own catch blocks.
        /// </summary>
        private decimal ChangeDataToD(string strData)
        {
            // The starting 0.0 is replaced in both branches, so it is never returned.
            decimal bkse = new decimal(0, 0, 0, false, 1);
            if (strData.Contains("E"))
            {
                bkse = Convert.ToDecimal(decimal.Parse(strData.ToString(), System.Globalization.NumberStyles.Float));
            }
            else
            {
                bkse = Convert.ToDecimal(strData);
            }
            return bkse;
        }

      }
                         
	}
