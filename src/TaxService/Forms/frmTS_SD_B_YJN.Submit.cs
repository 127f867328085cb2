/*
 * Fetches this company's income-tax prepayment filing records for the current year and month, asks
 * the tax service for prefill data on each one, and stores the reply as local report rows. For
 * each record whose NSQXDM is not "10", it fills an A-type or B-type request template, chosen by
 * PublicInfo.Sys_Comp.G3_sdslx, and sends it compressed through DsSoap. On success it maps reply
 * fields into a fresh list of default rows, which DeleteAddTran saves under the BXH that GetBsy
 * returns. Records with NSQXDM "10" take an annual path, which runs only when G3_sdsndlx is "B"
 * and also sets the prepayment method on the company model. After each successful reply the shared
 * PublicInfo.Sys_Comp is written back through Update, while errors during mapping are logged per
 * record and errors elsewhere end the whole loop through the outer catch.
 */
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 描述：符合小微的2018年度汇算清缴为准的正常企业所得税预缴月（季）度申报表（A类B类） 
    /// </summary>   
    public partial class frmTS_SD_B_YJN : Form, IFormState, ITS_SB_DeclareState
    {
        #region 一键申请函数
        /// <summary>
        /// Takes no arguments and returns nothing. It reads its inputs from PublicInfo.Sys_Comp,
        /// the clock and the server replies, and every failure is only logged, so the caller gets
        /// no signal of success or failure.
        /// </summary>
        void SubmitIncomeTaxPrepayments()
        {
            #region 变量定义

            // Both values are cut from one yyyyMMdd string. The first four characters give the
            // four-digit year and characters 4 and 5 give the zero-padded month, which matches the
            // nd and yf columns of the query below. Here SKSSQQ and SKSSQZ hold only these two
            // parts, not the full period dates that the records carry under the same names.
            string SKSSQQ = DateTime.Now.ToString("yyyyMMdd").Substring(0, 4);
            string SKSSQZ = DateTime.Now.ToString("yyyyMMdd").Substring(4, 2);

            #endregion

            // Everything outside the inner try blocks lands in the catch at the end, which stops
            // processing of all remaining records.
            try
            {
                // Created once and used only for the lookup that follows.
                ITS_YSBXX S_SBXXDAL = BLLFactory.BLLInstance.CreateTS_YSBXX();

                //查询是否申报
                IList<TS_YSBXX> siList = S_SBXXDAL.GetModelList("djxh = '" + (PublicInfo.Sys_Comp.G3_djxh ?? "").Replace("'", "''") + "' and nd = '" + SKSSQQ + "' and yf = '" + SKSSQZ + "' and zsxm_dm = '10104' and zsdlfsdm = '0' ");
                // i is declared outside the loop because the nested branches index siList[i] again
                // to choose the period string. An empty list means no request is sent and nothing
                // is saved.
                int i;
                for (i = 0; i <= siList.Count - 1; i++)
                {
                    // Any NSQXDM other than "10" is handled as a monthly or quarterly return here;
                    // "10" goes to the annual branch at the bottom.
                    if (siList[i].NSQXDM != "10")
                    {
                        #region 申请
                        //申报时间
                        string sbfromt = siList[i].SKSSQQ.Substring(0, 4) + "-" + siList[i].SKSSQQ.Substring(4, 2) + "-" + siList[i].SKSSQQ.Substring(6, 2);
                        // Like sbfromt just above, reformats the record's yyyyMMdd value as
                        // yyyy-MM-dd, so YYYYMMDD becomes YYYY-MM-DD for the template. A value
                        // shorter than eight characters throws here, outside the inner try, so the
                        // outer catch ends the loop for every remaining record.
                        string sbendt = siList[i].SKSSQZ.Substring(0, 4) + "-" + siList[i].SKSSQZ.Substring(4, 2) + "-" + siList[i].SKSSQZ.Substring(6, 2);

                        #region 受理

                        // Created before the type check so that both the A and B mappings below
                        // read the same reply document once it is loaded.
                        XmlDocument xmlDoc_Submit = new XmlDocument();
                        // Stays null only when the type is neither A nor B, and in that case the
                        // method returns before dsR is read.
                        DsResult dsR = null;
                        //1、企业所得税A类上传申请
                        if (PublicInfo.Sys_Comp.G3_sdslx == "A")
                        {
                            // The A-type template is read from disk and then handled as plain
                            // text. Each ---name--- marker is swapped by string replacement, so
                            // the markers must appear in the file exactly as written here.
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\HXZGSB10102Request.xml"));
                            string RequestXml = xmlDoc.InnerXml.ToString();
                            RequestXml = RequestXml.Replace("---skssqq---", sbfromt);
                            RequestXml = RequestXml.Replace("---skssqz---", sbendt);
                            RequestXml = RequestXml.Replace("---sbsxDm1---", "11");
                            RequestXml = RequestXml.Replace("---yzpzzlDm---", "BDA0611033");
                            // If G3_djxh is null, String.Replace with a null value simply removes
                            // the marker, whereas the query above substituted an empty string.
                            RequestXml = RequestXml.Replace("---djxh---", PublicInfo.Sys_Comp.G3_djxh);
                            // GetTranSeq is called before each request with a prefix per filing
                            // type: SDSA here, and SDSB for the B and annual requests.
                            DsParm.GetTranSeq("SDSA");
                            DsSoap dsSoap = new DsSoap();
                            // The finished XML is compressed by SB_CompressStr before sending. The
                            // result carries Flag for success, and Value holds either the reply
                            // XML or the error text.
                            dsR = dsSoap.Submit_Request("SJJZ.SB.sbInit.Qysds2018YjdA", SB_CompressStr.Compress(RequestXml));
                        }
                        //2、企业所得税B类上传申请
                        else if (PublicInfo.Sys_Comp.G3_sdslx == "B")
                        {
                            // Same steps as the A branch. Only the template file, the yzpzzlDm
                            // value, the sequence prefix and the service name differ.
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\HXZGSB10108Request.xml"));
                            string RequestXml = xmlDoc.InnerXml.ToString();
                            RequestXml = RequestXml.Replace("---skssqq---", sbfromt);
                            RequestXml = RequestXml.Replace("---skssqz---", sbendt);
                            RequestXml = RequestXml.Replace("---sbsxDm1---", "11");
                            RequestXml = RequestXml.Replace("---yzpzzlDm---", "BDA0611038");
                            RequestXml = RequestXml.Replace("---djxh---", PublicInfo.Sys_Comp.G3_djxh);
                            DsParm.GetTranSeq("SDSB");
                            DsSoap dsSoap = new DsSoap();
                            dsR = dsSoap.Submit_Request("SJJZ.SB.sbInit.Qysds2018YJNdB", SB_CompressStr.Compress(RequestXml));
                        }
                        else
                        {
                            // An unrecognised G3_sdslx leaves the whole method, so later records
                            // in siList are not processed either.
                            return;
                        }
                        #endregion

                        // Reply fields are mapped only when Flag is set; otherwise the error
                        // branch near the end of this block runs.
                        if (dsR.Flag)
                        {
                            // LoadXml throws on text that is not well-formed XML. Since this
                            // happens outside the inner try, the outer catch logs it and the loop
                            // stops.
                            xmlDoc_Submit.LoadXml(dsR.Value);
                            // model is taken before mapping and handed to Update once the type
                            // branch below finishes, even when that branch logged an error.
                            Sys_Comp model = PublicInfo.Sys_Comp;
                            #region 企业所得税预缴A类月季报begin
                            // Picks the mapping that fits the template sent above, as long as
                            // G3_sdslx has not changed in between.
                            if (PublicInfo.Sys_Comp.G3_sdslx == "A")
                            {
                                // This inner try logs only the message. A mapping failure
                                // therefore skips saving the rows for this record, but Update and
                                // the next record still run.
                                try
                                {
                                    #region 表头
                                    // Reused later for the tag lookup of sqsbxxVO.
                                    XmlNodeList zbyja = null;
                                    string time = String.Empty;
                                    // NSQXDM "06" selects the month string and "08" the season
                                    // string; any other code leaves time empty when it is passed
                                    // to GetBsy.
                                    if (siList[i].NSQXDM == "06")
                                    {
                                        time = TS_SB_Date.MonthStringL;
                                    }
                                    else if (siList[i].NSQXDM == "08")
                                    {
                                        time = TS_SB_Date.SeasonStringL;
                                    }
                                    // Each of the 22 rows starts with zeros and empty strings, and
                                    // LC numbers them 1 to 22, so list index k is row LC k+1. The
                                    // reply later overwrites only a few cells, such as index 7 (LC
                                    // 8) and index 12 (LC 13).
                                    var bw_sjgs_10016_YJA_ZB = new List<TS_SD_YJA_ZB_YJNSSBB>();
                                    // The BXH of the record that GetBsy returns for this period
                                    // and 516 is stamped on every row and passed to DeleteAddTran
                                    // along with them.
                                    TS_BB_BSY B_bsymodel = GetBsy(time, 516);
                                    for (int m = 0; m < 22; m++)
                                    {
                                        TS_SD_YJA_ZB_YJNSSBB B_mode = new TS_SD_YJA_ZB_YJNSSBB();
                                        B_mode.BXH = B_bsymodel.BXH;
                                        B_mode.LC = m + 1;
                                        B_mode.YJFS = 0;
                                        B_mode.QYLX = 0;
                                        B_mode.HC = "";
                                        B_mode.XM = "";
                                        B_mode.BNLJJE = 0.0M;
                                        B_mode.BQJE = 0.0M;
                                        B_mode.XXWLQY = 0;
                                        // KJXZXQY, GXJSQY and JSRGDYNSSX start at -1 rather than
                                        // 0, and nothing in this method changes them.
                                        B_mode.KJXZXQY = -1;
                                        B_mode.GXJSQY = -1;
                                        B_mode.JSRGDYNSSX = -1;
                                        B_mode.QMCYES = 0.0M;
                                        B_mode.ZJGFTBL = 0.0M;
                                        B_mode.CZJZFPBL = 0.0M;
                                        B_mode.QBFZJGFTBL = 0.0M;
                                        B_mode.ZJGJYZTSCJYZNBMFTBL = 0.0M;
                                        B_mode.FZJGBQFPBL = 0.0M;
                                        B_mode.FZJGBQYBTSE = 0.0M;
                                        B_mode.BY1 = "";
                                        B_mode.BY2 = "";
                                        B_mode.BY3 = "";
                                        B_mode.BY4 = "";
                                        B_mode.BY5 = "";
                                        B_mode.BY6 = "";
                                        bw_sjgs_10016_YJA_ZB.Add(B_mode);
                                    }
                                    // headXn is the node used for the field reads below, while
                                    // zbyja serves only the presence check; both look up the same
                                    // element name.
                                    XmlNode headXn = SBBW_XmlOpr.GetNodeByPath(xmlDoc_Submit, @"taxML/sbQysdsczzsyjdsbqtxxVO");
                                    zbyja = xmlDoc_Submit.GetElementsByTagName("sbQysdsczzsyjdsbqtxxVO");

                                    // If the element has no children, the header mapping is
                                    // skipped but the default rows are still saved at the end.
                                    if (zbyja[0].ChildNodes.Item(0) != null)
                                    {
                                        // Each field is read with InnerText directly off the
                                        // lookup, so each one must exist in the reply. A single
                                        // missing child aborts this record's mapping through the
                                        // catch below.
                                        string zfjgLb = XmlOpr.GetNodeByPath(headXn, "zfjglb").InnerText;
                                        string kdsAndkxqFlag = XmlOpr.GetNodeByPath(headXn, "kdsAndkxqFlag").InnerText;
                                        string jdFtFlag = XmlOpr.GetNodeByPath(headXn, "jdftfzjgFlag").InnerText;
                                        string JdYjbl = XmlOpr.GetNodeByPath(headXn, "jdyjbl").InnerText;
                                        string jaqyYjze = XmlOpr.GetNodeByPath(headXn, "jaqyYjze").InnerText;
                                        // Only sqyjje and mbksehj are converted to decimals here,
                                        // through ChangeDataToD; they end up in rows 12 and 7.
                                        decimal sqyjje = ChangeDataToD(XmlOpr.GetNodeByPath(headXn, "sqyjje").InnerText);
                                        string kyyjye = XmlOpr.GetNodeByPath(headXn, "kyyjye").InnerText;
                                        string kceyjsk = XmlOpr.GetNodeByPath(headXn, "yyyjje").InnerText;
                                        decimal mbksehj = ChangeDataToD(XmlOpr.GetNodeByPath(headXn, "mbksehj").InnerText);
                                        string yjfsDm = XmlOpr.GetNodeByPath(headXn, "yjfsDm").InnerText;
                                        string sfxwqybz = XmlOpr.GetNodeByPath(headXn, "sfxwqybz").InnerText;
                                        string kdqsssrfpbj = XmlOpr.GetNodeByPath(headXn, "kdqsssrfpBz").InnerText;
                                        string djrq = XmlOpr.GetNodeByPath(headXn, "djrq").InnerText;
                                        string zyjbl = XmlOpr.GetNodeByPath(headXn, "zyjbl").InnerText;
                                        string zjgFtbl = XmlOpr.GetNodeByPath(headXn, "zjgFtbl").InnerText;
                                        string zjgCzjzFtbl = XmlOpr.GetNodeByPath(headXn, "zjgCzjzFtbl").InnerText;
                                        string fzjgFtbl = XmlOpr.GetNodeByPath(headXn, "fzjgFtbl").InnerText;
                                        string xzKdqbz = XmlOpr.GetNodeByPath(headXn, "xzKdqbz").InnerText;
                                        string yjfs = XmlOpr.GetNodeByPath(headXn, "yjfs").InnerText;
                                        string sbqylx = XmlOpr.GetNodeByPath(headXn, "sbqylx").InnerText;
                                        string yqsbbz = XmlOpr.GetNodeByPath(headXn, "yqsbBz").InnerText;
                                        string yqsbMes = XmlOpr.GetNodeByPath(headXn, "yqsbMes").InnerText;
                                        string mbksKxgBz = XmlOpr.GetNodeByPath(headXn, "mbksKxgBz").InnerText;
                                        string synXclEjFzjg = XmlOpr.GetNodeByPath(headXn, "synXclEjFzjg").InnerText;
                                        string tsnsrlxDm = XmlOpr.GetNodeByPath(headXn, "tsnsrlxDm").InnerText;
                                        // An sbqylx of "0", "1" or "2" is copied to QYLX of the
                                        // first row and also stored as text under S_2018_QYLX in
                                        // TS_SB_Config. Any other value leaves QYLX at 0 and the
                                        // stored setting unchanged.
                                        if (sbqylx == "0")
                                        {
                                            //企业类型
                                            bw_sjgs_10016_YJA_ZB[0].QYLX = 0;
                                            // A new TS_SB_Config is created for each write, and
                                            // the stored text matches the QYLX set on the line
                                            // above.
                                            new TS_SB_Config().SetValue(EnumTS_SB_Config.S_2018_QYLX, "0");
                                        }
                                        else if (sbqylx == "1")
                                        {
                                            bw_sjgs_10016_YJA_ZB[0].QYLX = 1;

                                            new TS_SB_Config().SetValue(EnumTS_SB_Config.S_2018_QYLX, "1");

                                            // Only type "1" carries the three ratio values. Each
                                            // is parsed with GetDecimalFromCellText into the first
                                            // row.
                                            bw_sjgs_10016_YJA_ZB[0].ZJGFTBL = TS_DataConvert.GetDecimalFromCellText(zjgFtbl);

                                            bw_sjgs_10016_YJA_ZB[0].CZJZFPBL = TS_DataConvert.GetDecimalFromCellText(zjgCzjzFtbl);

                                            bw_sjgs_10016_YJA_ZB[0].QBFZJGFTBL = TS_DataConvert.GetDecimalFromCellText(fzjgFtbl);
                                            // Each child of the first fzjgxxGrid element is read
                                            // as one entry of the allocation table built below. If
                                            // the grid has no children, the table is neither built
                                            // nor saved.
                                            XmlNodeList fzjdztbnsjt = xmlDoc_Submit.GetElementsByTagName("fzjgxxGrid");
                                            if (fzjdztbnsjt[0].ChildNodes.Item(0) != null)
                                            {

                                                List<TS_SD_YJA_FZJG_HZNSFZJGFPB2> B_modelFHZNSFZJGFPBL = new List<TS_SD_YJA_FZJG_HZNSFZJGFPB2>();
                                                #region 资产总额与所得税分配表之汉总纳税人
                                                TS_BB_BSY B_bsymodelFZJG = GetBsy(time, 520);

                                                // Allocates FZJGjs entry rows plus one total row.
                                                // With 3 entries the list has 4 rows, LC 1 to 4:
                                                // indices 0 to 2 take the entries and index 3 takes
                                                // the sums.
                                                int FZJGjs = fzjdztbnsjt[0].ChildNodes.Count;

                                                for (int m = 0; m < FZJGjs + 1; m++)
                                                {
                                                    TS_SD_YJA_FZJG_HZNSFZJGFPB2 B_mode = new TS_SD_YJA_FZJG_HZNSFZJGFPB2();

                                                    B_mode.BXH = B_bsymodelFZJG.BXH;
                                                    B_mode.LC = m + 1;
                                                    B_mode.FZJGNSRSBH = "";
                                                    B_mode.FZJGMC = "";
                                                    B_mode.YYSR = 0.0M;
                                                    B_mode.ZGXC = 0.0M;
                                                    B_mode.ZCZE = 0.0M;
                                                    B_mode.FPBL = 0.0M;
                                                    B_mode.XSDFJMFD = "";
                                                    B_mode.XSDFJMJE = 0.0M;
                                                    B_mode.FPSE = 0.0M;
                                                    B_mode.BY1 = "";
                                                    B_mode.BY2 = "";
                                                    B_mode.BY3 = "";
                                                    B_modelFHZNSFZJGFPBL.Add(B_mode);
                                                }

                                                //获取子节点值
                                                double YYSRzhj = 0, ZGXCzj = 0, ZCZEhj = 0, FPBLzj = 0, FPSEzj = 0;
                                                // The sums run in double: each child's text goes
                                                // through ChangeDataToD, then to a string and
                                                // through double.Parse. Children are read by
                                                // position, with indices 4 to 8 holding income, pay,
                                                // assets, ratio and tax, so the reply must keep that
                                                // element order.
                                                for (int m = 0; m < FZJGjs; m++)
                                                {
                                                    YYSRzhj += double.Parse(ChangeDataToD(fzjdztbnsjt[0].ChildNodes.Item(m).ChildNodes.Item(4).InnerText).ToString());//营业收入
                                                    ZGXCzj += double.Parse(ChangeDataToD(fzjdztbnsjt[0].ChildNodes.Item(m).ChildNodes.Item(5).InnerText).ToString());//职工薪酬
                                                    ZCZEhj += double.Parse(ChangeDataToD(fzjdztbnsjt[0].ChildNodes.Item(m).ChildNodes.Item(6).InnerText).ToString());//资产
                                                    FPBLzj += double.Parse(ChangeDataToD(fzjdztbnsjt[0].ChildNodes.Item(m).ChildNodes.Item(7).InnerText).ToString()); //分配比例
                                                    FPSEzj += double.Parse(ChangeDataToD(fzjdztbnsjt[0].ChildNodes.Item(m).ChildNodes.Item(8).InnerText).ToString());//分配税额

                                                }
                                                //合计行
                                                B_modelFHZNSFZJGFPBL[FZJGjs].YYSR = TS_DataConvert.GetDecimalFromCellText(YYSRzhj.ToString());
                                                // Like YYSR on the line above, each total goes back
                                                // to decimal through ToString and
                                                // GetDecimalFromCellText and lands in the extra last
                                                // row at index FZJGjs.
                                                B_modelFHZNSFZJGFPBL[FZJGjs].ZGXC = TS_DataConvert.GetDecimalFromCellText(ZGXCzj.ToString());
                                                B_modelFHZNSFZJGFPBL[FZJGjs].ZCZE = TS_DataConvert.GetDecimalFromCellText(ZCZEhj.ToString());
                                                B_modelFHZNSFZJGFPBL[FZJGjs].FPBL = TS_DataConvert.GetDecimalFromCellText(FPBLzj.ToString());
                                                B_modelFHZNSFZJGFPBL[FZJGjs].FPSE = TS_DataConvert.GetDecimalFromCellText(FPSEzj.ToString());

                                                // Entry rows take the identifier from child 0 and
                                                // the name from child 2, then the same five amounts
                                                // as decimals, without the double round trip used
                                                // for the totals.
                                                for (int m = 0; m < FZJGjs; m++)
                                                {
                                                    B_modelFHZNSFZJGFPBL[m].FZJGNSRSBH = fzjdztbnsjt[0].ChildNodes.Item(m).ChildNodes.Item(0).InnerText;
                                                    B_modelFHZNSFZJGFPBL[m].FZJGMC = fzjdztbnsjt[0].ChildNodes.Item(m).ChildNodes.Item(2).InnerText;
                                                    B_modelFHZNSFZJGFPBL[m].YYSR = ChangeDataToD(fzjdztbnsjt[0].ChildNodes.Item(m).ChildNodes.Item(4).InnerText);
                                                    B_modelFHZNSFZJGFPBL[m].ZGXC = ChangeDataToD(fzjdztbnsjt[0].ChildNodes.Item(m).ChildNodes.Item(5).InnerText);
                                                    B_modelFHZNSFZJGFPBL[m].ZCZE = ChangeDataToD(fzjdztbnsjt[0].ChildNodes.Item(m).ChildNodes.Item(6).InnerText);
                                                    B_modelFHZNSFZJGFPBL[m].FPBL = ChangeDataToD(fzjdztbnsjt[0].ChildNodes.Item(m).ChildNodes.Item(7).InnerText);
                                                    B_modelFHZNSFZJGFPBL[m].FPSE = ChangeDataToD(fzjdztbnsjt[0].ChildNodes.Item(m).ChildNodes.Item(8).InnerText);
                                                }
                                                // Saved before the main table, under the BXH that
                                                // GetBsy returned for 520, and only when the grid
                                                // had at least one entry.
                                                BLLFactory.BLLInstance.CreateTS_SD_YJA_FZJG_HZNSFZJGFPB2().DeleteAddTran(B_bsymodelFZJG.BXH, B_modelFHZNSFZJGFPBL);
                                                #endregion
                                            }

                                        }
                                        else if (sbqylx == "2")
                                        {
                                            bw_sjgs_10016_YJA_ZB[0].QYLX = 2;
                                            new TS_SB_Config().SetValue(EnumTS_SB_Config.S_2018_QYLX, "2");
                                        }
                                        #region 预缴方式
                                        // A yjfs of "1", "2" or "3" becomes YJFS 0, 1 or 2, one
                                        // less than the reply value; any other value keeps the
                                        // default 0.
                                        if (yjfs == "1")
                                        {
                                            bw_sjgs_10016_YJA_ZB[0].YJFS = 0;
                                        }
                                        else if (yjfs == "2")
                                        {
                                            bw_sjgs_10016_YJA_ZB[0].YJFS = 1;
                                        }
                                        else if (yjfs == "3")
                                        {
                                            bw_sjgs_10016_YJA_ZB[0].YJFS = 2;
                                        }
                                        #endregion
                                        // Index 7 is LC 8 and index 12 is LC 13. Both decimals go
                                        // through ToString and back through
                                        // GetDecimalFromCellText.
                                        bw_sjgs_10016_YJA_ZB[7].BNLJJE = TS_DataConvert.GetDecimalFromCellText(mbksehj.ToString());
                                        bw_sjgs_10016_YJA_ZB[12].BNLJJE = TS_DataConvert.GetDecimalFromCellText(sqyjje.ToString());
                                    }
                                    #endregion
                                    #region 其他部分税款计算
                                    // Uses the same presence check as the header: if the element
                                    // has no children, the XXWLQY default of 0 is kept.
                                    XmlNode sqsbxxVONode = XmlOpr.GetNodeByPath(xmlDoc_Submit, @"taxML/sqsbxxVO");
                                    zbyja = xmlDoc_Submit.GetElementsByTagName("sqsbxxVO");
                                    if (zbyja[0].ChildNodes.Item(0) != null)
                                    {
                                        string tdywjsdynssdeLj = XmlOpr.GetNodeByPath(sqsbxxVONode, "tdywjsdynssdeLj").InnerText;
                                        string tdywyjzsdseLj = XmlOpr.GetNodeByPath(sqsbxxVONode, "tdywyjzsdseLj").InnerText;
                                        string sfxwqybz1 = XmlOpr.GetNodeByPath(sqsbxxVONode, "sfsyxxwlqy").InnerText;
                                        // The flag is inverted into XXWLQY: "Y" gives 0, and
                                        // anything else, including an empty value, gives 1.
                                        if (sfxwqybz1 == "Y")
                                        {
                                            bw_sjgs_10016_YJA_ZB[0].XXWLQY = 0;
                                        }
                                        else
                                        {
                                            bw_sjgs_10016_YJA_ZB[0].XXWLQY = 1;
                                        }
                                    }
                                    #endregion
                                    // Runs only when every step above succeeded, writing all 22
                                    // rows under B_bsymodel.BXH; this is the last save before
                                    // Update in the A path.
                                    BLLFactory.BLLInstance.CreateTS_SD_YJA_ZB_YJNSSBB().DeleteAddTran(B_bsymodel.BXH, bw_sjgs_10016_YJA_ZB);
                                }
                                catch (Exception ex)
                                {
                                    // Keeps only the message, not the full exception that the
                                    // outer catch logs.
                                    Log.Error(ex.Message);
                                }
                            }
                            #endregion
                            #region 企业所得税预缴B类月季报begin
                            else if (PublicInfo.Sys_Comp.G3_sdslx == "B")
                            {
                                try
                                {
                                    // The B mapping fills a single 17-row table. The period string
                                    // follows NSQXDM in the same way as in the A path.
                                    string time = String.Empty;

                                    if (siList[i].NSQXDM == "06")
                                    {
                                        time = TS_SB_Date.MonthStringL;
                                    }
                                    else if (siList[i].NSQXDM == "08")
                                    {
                                        time = TS_SB_Date.SeasonStringL;
                                    }
                                    List<TS_SD_YJNB_HDZS> B_modelHDZS = new List<TS_SD_YJNB_HDZS>();

                                    // Every row below is keyed by the BXH that GetBsy returns for
                                    // this period and 581.
                                    TS_BB_BSY B_bsymodel = GetBsy(time, 581);

                                    // All 17 rows start empty, with HC and XM set to null rather
                                    // than empty strings and GJXZHJZHY set to 1; index k is row LC
                                    // k+1.
                                    for (int m = 0; m < 17; m++)
                                    {
                                        TS_SD_YJNB_HDZS B_mode = new TS_SD_YJNB_HDZS();
                                        B_mode.BXH = B_bsymodel.BXH;
                                        B_mode.LC = m + 1;
                                        B_mode.HC = null;
                                        B_mode.XM = null;
                                        B_mode.HDZSFS = 0;
                                        //本年累计金额
                                        B_mode.BNLJJE = 0.0M;
                                        B_mode.BQJE = 0.0M;
                                        B_mode.XXWLQY = 0;
                                        B_mode.QMCYRS = 0.0M;
                                        B_mode.SSHYMXDM = "";
                                        B_mode.GJXZHJZHY = 1;
                                        B_mode.CYRS = "";
                                        B_mode.ZCZE = 0.0M;
                                        B_mode.BY1 = "";
                                        B_mode.BY2 = "";
                                        B_mode.BY3 = "";
                                        B_mode.BY4 = "";
                                        B_mode.BY5 = "";
                                        B_modelHDZS.Add(B_mode);
                                    }
                                    // yssdl goes into index 10 (LC 11). Only when yssdl is present
                                    // does index 12 (LC 13) get the fixed rate text 0.25.
                                    XmlNode YSSDLNode = XmlOpr.GetNodeByPath(xmlDoc_Submit, @"taxML/sbQysdshdzsyjdndsbqtxxVO/yssdl");

                                    if (YSSDLNode != null)
                                    {
                                        B_modelHDZS[10].BNLJJE = TS_DataConvert.GetDecimalFromCellText(YSSDLNode.InnerText);
                                        B_modelHDZS[12].BNLJJE = TS_DataConvert.GetDecimalFromCellText("0.25");//企业所得税税率
                                    }
                                    XmlNode SFXWQYBZNode = XmlOpr.GetNodeByPath(xmlDoc_Submit, @"taxML/sbQysdshdzsyjdndsbqtxxVO/sfxwqybz");
                                    if (SFXWQYBZNode != null)
                                    {
                                        // An sfxwqybz of "1" maps to XXWLQY 0 and any other text
                                        // maps to 1, the same inversion the A path applies to "Y".
                                        if (SFXWQYBZNode.InnerText == "1")
                                        {
                                            B_modelHDZS[0].XXWLQY = 0;
                                        }
                                        else
                                            B_modelHDZS[0].XXWLQY = 1;
                                    }

                                    XmlNode ZSFSDMNode = XmlOpr.GetNodeByPath(xmlDoc_Submit, @"taxML/sbQysdshdzsyjdndsbqtxxVO/zsfsDm");
                                    if (ZSFSDMNode != null)
                                    {
                                        // A zsfsDm of 403, 404 or 402 maps to HDZSFS 0, 1 or 2 on
                                        // the first row; any other code keeps 0.
                                        if (ZSFSDMNode.InnerText == "403")
                                        {   //应税所得额
                                            B_modelHDZS[0].HDZSFS = 0;

                                        }
                                        else if (ZSFSDMNode.InnerText == "404")
                                        {  //成本费用
                                            B_modelHDZS[0].HDZSFS = 1;
                                        }
                                        else if (ZSFSDMNode.InnerText == "402")
                                        {  //收入总额
                                            B_modelHDZS[0].HDZSFS = 2;
                                        }

                                    }
                                    XmlNode SDSESQNode = XmlOpr.GetNodeByPath(xmlDoc_Submit, @"taxML/sbQysdshdzsyjdndsbqtxxVO/nhdsdse");
                                    if (SDSESQNode != null)
                                    {

                                        // nhdsdse goes to index 16 (LC 17) when zsfsDm is 402, and
                                        // to index 15 (LC 16) for every other code.
                                        if (ZSFSDMNode.InnerText == "402")
                                        {   //本年累计金额
                                            B_modelHDZS[16].BNLJJE = TS_DataConvert.GetDecimalFromCellText(SDSESQNode.InnerText);
                                        }
                                        else
                                        {   //本年累计金额
                                            B_modelHDZS[15].BNLJJE = TS_DataConvert.GetDecimalFromCellText(SDSESQNode.InnerText);
                                        }
                                    }
                                    // Saves all 17 rows under B_bsymodel.BXH; this is skipped if
                                    // any read above threw.
                                    BLLFactory.BLLInstance.CreateTS_SD_YJNB_HDZS().DeleteAddTran(B_bsymodel.BXH, B_modelHDZS);
                                }

                                catch (Exception ex)
                                {
                                    Log.Error(ex.Message);

                                }
                            }
                            #endregion
                            else
                            {
                                return;
                            }
                            // Written back after every successful reply, whether the A or B
                            // mapping finished or was logged and skipped.
                            Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Update(model);
                        }
                        else
                        {
                            // In the failure branch, takes the text after the five-character
                            // marker 异常原因： and cuts it at the next ASCII colon. No rows are saved
                            // and Update is not called for this record.
                            string sberr = dsR.Value;
                            int n = sberr.IndexOf("异常原因：");
                            sberr = sberr.Substring(n + 5);
                            int m = sberr.IndexOf(":");
                            sberr = sberr.Substring(0, m);
                        }
                        #endregion
                    }
                    else//年报
                    {
                        // An annual record is handled only when G3_sdsndlx is "B". For any other
                        // value the record is skipped without leaving the loop, unlike an unknown
                        // type in the monthly path.
                        if (PublicInfo.Sys_Comp.G3_sdsndlx == "B")
                        {
                            XmlDocument xmlDoc = new XmlDocument();
                            DsResult dsR = null;
                            string reqXml = "";
                            xmlDoc.Load(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "TaxService\\SBMB\\TaxMLBw_HXZG_CSH_SDSB.xml"));
                            // The request is built from another template by filling children of
                            // this node by position: child 0 gets the djxh, children 1 and 2 the
                            // year start and end strings, and child 7 the fixed code noted below.
                            // The template's child order must therefore stay fixed.
                            XmlNode jdqKD = SBBW_XmlOpr.GetNodeByPath(xmlDoc, @"taxML/sbjmqysdshdzsyjdsbjcsjcxVO");
                            jdqKD.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh;
                            jdqKD.ChildNodes.Item(1).InnerText = TS_SB_Date.YearStartString;
                            jdqKD.ChildNodes.Item(2).InnerText = TS_SB_Date.YearEndString;
                            jdqKD.ChildNodes.Item(7).InnerText = "1";//skfs ,图示空的按照1（查账征收）处理
                            reqXml = xmlDoc.InnerXml;
                            // Uses the same SDSB prefix as the monthly B request, then sends to
                            // its own service name.
                            DsParm.GetTranSeq("SDSB");
                            DsSoap dsSoap = new DsSoap();
                            dsR = dsSoap.Submit_Request("SJJZ.SB.JMQYHDZSQYSDSSB.Commom", SB_CompressStr.Compress(reqXml));
                            if (dsR.Flag)
                            {
                                // xmlDoc, which held the request template, is replaced by the
                                // reply. SBQYLXnode is taken from it, while the field reads below
                                // use a second copy parsed from the same text.
                                xmlDoc.LoadXml(dsR.Value);
                                Sys_Comp model = PublicInfo.Sys_Comp;
                                XmlNode SBQYLXnode = null;
                                //企业所得税预缴B类年报
                                if (PublicInfo.Sys_Comp.G3_sdsndlx == "B")
                                {
                                    try
                                    {
                                        // If the reply lacks this node, the cast and lookup below
                                        // throw. The catch then logs the message, and Update still
                                        // runs afterwards.
                                        SBQYLXnode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, @"taxML/sbQysdshdzsyjdndsbqtxxVO");

                                        XmlDocument xmlDoc_Submit = new XmlDocument();
                                        #region 读取回执
                                        xmlDoc_Submit.InnerXml = dsR.Value;
                                        #endregion
                                        string time = String.Empty;

                                        // The annual path always uses the year string, whatever
                                        // the record's NSQXDM.
                                        time = TS_SB_Date.YearStringL;
                                        // zsfsDm sets the prepayment method on the company model:
                                        // 402 gives 3, 403 or 405 gives 1, 404 or 406 gives 2, and
                                        // any other code falls back to 1. The value is persisted
                                        // by the Update call after this block.
                                        string zsfs = ((XmlElement)SBQYLXnode).GetElementsByTagName("zsfsDm").Item(0).InnerText.ToString();
                                        if (zsfs == "402")
                                        {
                                            model.QYSDSYJ_B_YJFS = 3;
                                        }
                                        else if (zsfs == "405" || zsfs == "403")
                                        {
                                            model.QYSDSYJ_B_YJFS = 1;
                                        }
                                        else if (zsfs == "406" || zsfs == "404")
                                        {
                                            model.QYSDSYJ_B_YJFS = 2;
                                        }
                                        else
                                        {
                                            model.QYSDSYJ_B_YJFS = 1;//预缴征收方式
                                        }
                                        #region 采集核定征收汇总纳税企业年度企业信息填报表
                                        List<TS_SD_YJNB_HDZS> B_modelHDZS1 = new List<TS_SD_YJNB_HDZS>();
                                        // Uses the same 17-row layout as the monthly B table, but
                                        // under the BXH that GetBsy returns for the year string
                                        // and 582.
                                        TS_BB_BSY B_bsymodel = GetBsy(time, 582);
                                        for (int m = 0; m < 17; m++)
                                        {
                                            TS_SD_YJNB_HDZS B_mode = new TS_SD_YJNB_HDZS();
                                            B_mode.BXH = B_bsymodel.BXH;
                                            B_mode.LC = m + 1;
                                            B_mode.HC = null;
                                            B_mode.XM = null;
                                            B_mode.HDZSFS = 0;
                                            //本年累计金额
                                            B_mode.BNLJJE = 0.0M;
                                            B_mode.BQJE = 0.0M;
                                            B_mode.XXWLQY = 0;
                                            B_mode.QMCYRS = 0.0M;
                                            B_mode.SSHYMXDM = "";
                                            B_mode.GJXZHJZHY = 1;
                                            B_mode.CYRS = "";
                                            B_mode.ZCZE = 0.0M;
                                            B_mode.BY1 = "";
                                            B_mode.BY2 = "";
                                            B_mode.BY3 = "";
                                            B_mode.BY4 = "";
                                            B_mode.BY5 = "";
                                            B_modelHDZS1.Add(B_mode);
                                        }
                                        // The cell mapping from here on repeats the monthly B
                                        // path. yssdl goes to index 10 with the 0.25 rate at index
                                        // 12, the inverted small-enterprise flag and the HDZSFS
                                        // code go on the first row, and nhdsdse goes to index 16
                                        // or 15 depending on zsfsDm.
                                        XmlNode YSSDLNode = XmlOpr.GetNodeByPath(xmlDoc_Submit, @"taxML/sbQysdshdzsyjdndsbqtxxVO/yssdl");

                                        if (YSSDLNode != null)
                                        {
                                            B_modelHDZS1[10].BNLJJE = TS_DataConvert.GetDecimalFromCellText(YSSDLNode.InnerText);
                                            B_modelHDZS1[12].BNLJJE = TS_DataConvert.GetDecimalFromCellText("0.25");//企业所得税税率
                                        }
                                        XmlNode SFXWQYBZNode = XmlOpr.GetNodeByPath(xmlDoc_Submit, @"taxML/sbQysdshdzsyjdndsbqtxxVO/sfxwqybz");
                                        if (SFXWQYBZNode != null)
                                        {
                                            if (SFXWQYBZNode.InnerText == "1")
                                            {
                                                B_modelHDZS1[0].XXWLQY = 0;
                                            }
                                            else
                                                B_modelHDZS1[0].XXWLQY = 1;
                                        }

                                        XmlNode ZSFSDMNode = XmlOpr.GetNodeByPath(xmlDoc_Submit, @"taxML/sbQysdshdzsyjdndsbqtxxVO/zsfsDm");
                                        if (ZSFSDMNode != null)
                                        {
                                            if (ZSFSDMNode.InnerText == "403")
                                            {   //应税所得额
                                                B_modelHDZS1[0].HDZSFS = 0;

                                            }
                                            else if (ZSFSDMNode.InnerText == "404")
                                            {  //成本费用
                                                B_modelHDZS1[0].HDZSFS = 1;
                                            }
                                            else if (ZSFSDMNode.InnerText == "402")
                                            {  //收入总额
                                                B_modelHDZS1[0].HDZSFS = 2;
                                            }

                                        }
                                        XmlNode SDSESQNode = XmlOpr.GetNodeByPath(xmlDoc_Submit, @"taxML/sbQysdshdzsyjdndsbqtxxVO/nhdsdse");
                                        if (SDSESQNode != null)
                                        {

                                            if (ZSFSDMNode.InnerText == "402")
                                            {   //本年累计金额
                                                B_modelHDZS1[16].BNLJJE = TS_DataConvert.GetDecimalFromCellText(SDSESQNode.InnerText);
                                            }
                                            else
                                            {   //本年累计金额
                                                B_modelHDZS1[15].BNLJJE = TS_DataConvert.GetDecimalFromCellText(SDSESQNode.InnerText);
                                            }
                                        }
                                        // Saves the 17 annual rows. HDZSFS here recognises only
                                        // 402, 403 and 404, while the model field set above also
                                        // accepts 405 and 406.
                                        BLLFactory.BLLInstance.CreateTS_SD_YJNB_HDZS().DeleteAddTran(B_bsymodel.BXH, B_modelHDZS1);

                                        #endregion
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
                                // Runs only when the annual request succeeded; a failed annual
                                // reply leaves both the rows and the model untouched.
                                Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Update(model);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches anything thrown outside the inner try blocks, such as template loading,
                // the request, reply parsing or the period substrings, and logs the whole
                // exception. The remaining records are then not processed.
                Log.Error(ex);

            }
        }
        #endregion
    }
}
