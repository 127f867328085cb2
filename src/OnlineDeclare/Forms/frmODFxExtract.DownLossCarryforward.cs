/*
 * Pulls data for the current declaring year from the online tax service and saves it locally,
 * inside the extraction form. Each part follows the same path: fill an XML request from a template
 * or a fixed call, send it through FxSoap, read the reply with XmlOpr paths or tag lookups, then
 * write the values through the BLL factory or into OD_SB_Config. The two report loaders return the
 * service FxResult, or a failure carrying the exception message. The surcharge sync returns
 * nothing and reports only through progressBar1, AddDGVRow rows and the settings it stores. All
 * parts read the shared PublicInfo.Sys_Comp and the OD_SB_Date year strings.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Text;
using System.Drawing;
using System.Collections.Generic;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 功能说明:回录取数
    /// </summary>
    public partial class frmODFxExtract : Form, IFxRfsQingce
    {
        //2012年度表A106000数据 收取纳税调整减少额数据
        private FxResult DownFromDz_SD_A106000()
        {
            // Any failure is logged and turned into an FxResult with Flag false and the exception
            // message. This covers a missing template file, a missing tag, unparseable reply text,
            // or an exception from the service call. When it happens, the local table is not
            // rewritten.
            try
            {
                string nd = OD_SB_Date.YearString;
                // nd is the declaring year string. The selection list is fetched for the company's
                // NSRSBH, the fixed value 1440 and that year.
                List<OD_BB_BXXSel> buXuanList = BLLFactory.BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 1440, nd);
                // strBJ is a string of '0' flags. Each recognised form code in the selection list
                // turns one position to '1'. Positions the loop never sets, including any past
                // index 39, stay '0' and are sent as they are.
                string strBJ = "0000000000000000000000000000000000000000000000";

                // Every entry is tested against all forty codes. Codes map to positions 0 to 39 in
                // ascending code order: 40100000 is position 0, 40101010 is 1, and 40109010 is 39.
                // Entries with any other code change nothing, and an empty list leaves the string
                // all '0'.
                for (int i = 0; i < buXuanList.Count;i++)
			    {
                    if (buXuanList[i].BDH.ToString() == "40100000")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        // Replace with start index i and count 1 searches only that one character,
                        // so it sets position i to '1'. A duplicate code finds '1' there and does
                        // nothing. For example, a list holding 40101010 and 40106000 yields '1' at
                        // positions 1 and 22 only.
                        sb.Replace("0", "1", 0, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40101010")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 1, 1);
                        strBJ = sb.ToString(); 
                    }

                    if (buXuanList[i].BDH.ToString() == "40101020")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 2, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40102010")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 3, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40102020")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 4, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40103000")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 5, 1);
                        strBJ = sb.ToString(); 
                    }

                    if (buXuanList[i].BDH.ToString() == "40104000")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 6, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40105000")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 7, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40105010")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 8, 1);
                        strBJ = sb.ToString(); 
                    }

                    if (buXuanList[i].BDH.ToString() == "40105020")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 9, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40105030")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 10, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40105040")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 11, 1);
                        strBJ = sb.ToString(); 
                    }

                    if (buXuanList[i].BDH.ToString() == "40105050")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 12, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40105060")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 13, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40105070")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 14, 1);
                        strBJ = sb.ToString(); 
                    }

                    if (buXuanList[i].BDH.ToString() == "40105080")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 15, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40105081")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 16, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40105090")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 17, 1);
                        strBJ = sb.ToString(); 
                    }

                    if (buXuanList[i].BDH.ToString() == "40105091")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 18, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40105100")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 19, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40105110")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 20, 1);
                        strBJ = sb.ToString(); 
                    }

                    if (buXuanList[i].BDH.ToString() == "40105120")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 21, 1);
                        strBJ = sb.ToString(); 
                    }
                    // 40106000 is also the form number passed to GetBsy further down, so the rows
                    // written at the end belong to this same form.
                    if (buXuanList[i].BDH.ToString() == "40106000")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 22, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40107010")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 23, 1);
                        strBJ = sb.ToString(); 
                    }

                    if (buXuanList[i].BDH.ToString() == "40107011")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 24, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40107012")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 25, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40107013")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 26, 1);
                        strBJ = sb.ToString(); 
                    }

                    if (buXuanList[i].BDH.ToString() == "40107014")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 27, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40107020")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 28, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40107030")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 29, 1);
                        strBJ = sb.ToString(); 
                    }

                    if (buXuanList[i].BDH.ToString() == "40107040")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 30, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40107041")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 31, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40107042")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 32, 1);
                        strBJ = sb.ToString(); 
                    }

                    if (buXuanList[i].BDH.ToString() == "40107050")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 33, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40108000")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 34, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40108010")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 35, 1);
                        strBJ = sb.ToString(); 
                    }

                    if (buXuanList[i].BDH.ToString() == "40108020")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 36, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40108030")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 37, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40109000")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 38, 1);
                        strBJ = sb.ToString(); 
                    }
                    if (buXuanList[i].BDH.ToString() == "40109010")
                    {
                        StringBuilder sb = new StringBuilder(strBJ);
                        sb.Replace("0", "1", 39, 1);
                        strBJ = sb.ToString(); 
                    }
			    }


                FxResult result = new FxResult();



                XmlDocument doc50ywbText = new XmlDocument();


                // The request template is read from the application's startup folder. If the file
                // is missing, Load throws and the catch returns a failure.
                doc50ywbText.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBDz\\SD\\SDSNBQCSCX.xml"));



                string FxDJ = PublicInfo.Sys_Comp.FxDjxh;
                // The tax period runs from the first to the last day of the declaring year: for
                // year string Y, Y-01-01 and Y-12-31.
                string skssqq = OD_SB_Date.YearString + "-01-01";
                string skssqz = OD_SB_Date.YearString + "-12-31";

                // Each tag is filled only at its first occurrence, through Item(0). If the
                // template lacks a tag, Item(0) gives null and the assignment throws into the
                // catch.
                XmlNodeList nodeList = doc50ywbText.GetElementsByTagName("djxh");
                nodeList.Item(0).InnerText = FxDJ;

                XmlNodeList nodeListskssqq = doc50ywbText.GetElementsByTagName("skssqq");
                nodeListskssqq.Item(0).InnerText = skssqq;

                XmlNodeList nodeListskssqz = doc50ywbText.GetElementsByTagName("skssqz");
                nodeListskssqz.Item(0).InnerText = skssqz;

                XmlNodeList list3 = doc50ywbText.GetElementsByTagName("qysdsndsbtbb");
                // The flag string built above goes into qysdsndsbtbb without change.
                list3.Item(0).InnerText = strBJ;

                // sbsxDm1 and yzpzzlDm get fixed values that do not depend on the company or the
                // year.
                XmlNodeList nodeSbsxDm1 = doc50ywbText.GetElementsByTagName("sbsxDm1");
                nodeSbsxDm1.Item(0).InnerText  = "11";

                XmlNodeList nodeyzpzzlDm = doc50ywbText.GetElementsByTagName("yzpzzlDm");
                nodeyzpzzlDm.Item(0).InnerText = "BDA0610994";

               



                // The filled template is sent as its complete XML text.
                string xmlDm0 = doc50ywbText.InnerXml;
                

                // The query uses service ID SB_SD_A_N_QcsCx and the period from GetYJN(). This
                // FxResult is returned unchanged at the end, whether or not the local rows were
                // rewritten.
                FxResult result3 = new FxSoap().RunSbNew(FxServiceID.SB_SD_A_N_QcsCx, xmlDm0, GetYJN());
                

           





     // Only a successful reply is parsed. On Flag false, no local data changes and the service
     // message is passed back.
     if (result3.Flag)
                {
                    XmlDocument Shsfd_doc = new XmlDocument();
                    Shsfd_doc.InnerXml = result3.Value;


                    List<OD_SD_A_N_106000> Items = new List<OD_SD_A_N_106000>();


                    // The rows are keyed to the layout GetBsy returns for year nd and form
                    // 40106000. That BXH is stored on every row and passed to DeleteAddTran.
                    OD_BB_BSY bsy1 = this.GetBsy(nd, 40106000);
                    // Seven rows are made, LC 1 to 7, with every amount 0. Their ND labels are set
                    // by i+2012 to 2012 through 2018 whatever nd is. A row the reply does not fill
                    // keeps its zeros, and the seventh row (Items[6]) is never filled here.
                    for (int i = 0 ; i <7;i++)
                        {
                            OD_SD_A_N_106000 item = new OD_SD_A_N_106000();
                            item.BXH = bsy1.BXH;
                            item.LC = i + 1;
                            item.ND =(i+2012).ToString();
                            item.NSTZHSD = 0;



                            item.HBFL = 0;
                            item.DNKMB = 0;
                            item.YQSI = 0;
                            item.YQSAN = 0;
                            item.YQER = 0;
                            item.YQYI = 0;
                            item.YQHJ =0;
                            item.BNSJ = 0;
                            item.KJZ =0;

                            Items.Add(item);
                        }

                    // The reply carries the pairs ylehkse1..6 and dnkmbdsde1..6. Pair n fills
                    // Items[n-1]: NSTZHSD comes from ylehkse and DNKMB from dnkmbdsde.
                    XmlNode XmlNode1 = XmlOpr.GetNodeByPath(Shsfd_doc, "taxML/sbQysdsczzsndsbmbkstzxxVO/ylehkse1");
                    XmlNode XmlNode2 = XmlOpr.GetNodeByPath(Shsfd_doc, "taxML/sbQysdsczzsndsbmbkstzxxVO/dnkmbdsde1");
                    XmlNode XmlNode3 = XmlOpr.GetNodeByPath(Shsfd_doc, "taxML/sbQysdsczzsndsbmbkstzxxVO/ylehkse2");
                    XmlNode XmlNode4 = XmlOpr.GetNodeByPath(Shsfd_doc, "taxML/sbQysdsczzsndsbmbkstzxxVO/dnkmbdsde2");
                    XmlNode XmlNode5 = XmlOpr.GetNodeByPath(Shsfd_doc, "taxML/sbQysdsczzsndsbmbkstzxxVO/ylehkse3");
                    XmlNode XmlNode6 = XmlOpr.GetNodeByPath(Shsfd_doc, "taxML/sbQysdsczzsndsbmbkstzxxVO/dnkmbdsde3");
                    XmlNode XmlNode7 = XmlOpr.GetNodeByPath(Shsfd_doc, "taxML/sbQysdsczzsndsbmbkstzxxVO/ylehkse4");
                    XmlNode XmlNode8 = XmlOpr.GetNodeByPath(Shsfd_doc, "taxML/sbQysdsczzsndsbmbkstzxxVO/dnkmbdsde4");
                    XmlNode XmlNode9 = XmlOpr.GetNodeByPath(Shsfd_doc, "taxML/sbQysdsczzsndsbmbkstzxxVO/ylehkse5");
                    XmlNode XmlNode10 = XmlOpr.GetNodeByPath(Shsfd_doc, "taxML/sbQysdsczzsndsbmbkstzxxVO/dnkmbdsde5");
                    XmlNode XmlNode11 = XmlOpr.GetNodeByPath(Shsfd_doc, "taxML/sbQysdsczzsndsbmbkstzxxVO/ylehkse6");
                    XmlNode XmlNode12 = XmlOpr.GetNodeByPath(Shsfd_doc, "taxML/sbQysdsczzsndsbmbkstzxxVO/dnkmbdsde6");






                    // A pair is copied only when both of its nodes exist. If either is missing,
                    // that row keeps its zero amounts rather than half of the pair.
                    if (XmlNode1 != null && XmlNode2 != null)
                                    {
                                        // The first pair goes straight through
                                        // GetDecimalFromCellText, with no decimal.Parse step
                                        // before it.
                                        Items[0].NSTZHSD = OD_DataConvert.GetDecimalFromCellText(XmlNode1.InnerText);
                                        Items[0].DNKMB = OD_DataConvert.GetDecimalFromCellText(XmlNode2.InnerText);
                                    }
                    if (XmlNode3 != null && XmlNode4 != null)
                    {
                        // Pairs 2 to 6 are first parsed with NumberStyles.Float, so exponent text
                        // such as "1.5E3" becomes 1500, and that is turned back into text "1500"
                        // for GetDecimalFromCellText. Empty or non-numeric text makes
                        // decimal.Parse throw. The catch is then reached before DeleteAddTran, so
                        // no rows at all are saved.
                        decimal itemvalue1 = System.Convert.ToDecimal(decimal.Parse(XmlNode3.InnerText.ToString(), System.Globalization.NumberStyles.Float));
                        Items[1].NSTZHSD = OD_DataConvert.GetDecimalFromCellText(itemvalue1.ToString());

                        decimal itemvalue2 = System.Convert.ToDecimal(decimal.Parse(XmlNode4.InnerText.ToString(), System.Globalization.NumberStyles.Float));
                        Items[1].DNKMB = OD_DataConvert.GetDecimalFromCellText(itemvalue2.ToString());
                    }

                    if (XmlNode5 != null && XmlNode6 != null)
                    {
                        decimal itemvalue1 = System.Convert.ToDecimal(decimal.Parse(XmlNode5.InnerText.ToString(), System.Globalization.NumberStyles.Float));
                        Items[2].NSTZHSD = OD_DataConvert.GetDecimalFromCellText(itemvalue1.ToString());

                        decimal itemvalue2 = System.Convert.ToDecimal(decimal.Parse(XmlNode6.InnerText.ToString(), System.Globalization.NumberStyles.Float));
                        Items[2].DNKMB = OD_DataConvert.GetDecimalFromCellText(itemvalue2.ToString());
                    }

                    if (XmlNode7 != null && XmlNode8 != null)
                    {
                        decimal itemvalue1 = System.Convert.ToDecimal(decimal.Parse(XmlNode7.InnerText.ToString(), System.Globalization.NumberStyles.Float));
                        Items[3].NSTZHSD = OD_DataConvert.GetDecimalFromCellText(itemvalue1.ToString());

                        decimal itemvalue2 = System.Convert.ToDecimal(decimal.Parse(XmlNode8.InnerText.ToString(), System.Globalization.NumberStyles.Float));
                        Items[3].DNKMB = OD_DataConvert.GetDecimalFromCellText(itemvalue2.ToString());
                    }

                    if (XmlNode9 != null && XmlNode10 != null)
                    {
                        decimal itemvalue1 = System.Convert.ToDecimal(decimal.Parse(XmlNode9.InnerText.ToString(), System.Globalization.NumberStyles.Float));
                        Items[4].NSTZHSD = OD_DataConvert.GetDecimalFromCellText(itemvalue1.ToString());

                        decimal itemvalue2 = System.Convert.ToDecimal(decimal.Parse(XmlNode10.InnerText.ToString(), System.Globalization.NumberStyles.Float));
                        Items[4].DNKMB = OD_DataConvert.GetDecimalFromCellText(itemvalue2.ToString());
                    }

                    if (XmlNode11 != null && XmlNode12 != null)
                    {
                        decimal itemvalue1 = System.Convert.ToDecimal(decimal.Parse(XmlNode11.InnerText.ToString(), System.Globalization.NumberStyles.Float));
                        Items[5].NSTZHSD = OD_DataConvert.GetDecimalFromCellText(itemvalue1.ToString());

                        decimal itemvalue2 = System.Convert.ToDecimal(decimal.Parse(XmlNode12.InnerText.ToString(), System.Globalization.NumberStyles.Float));
                        Items[5].DNKMB = OD_DataConvert.GetDecimalFromCellText(itemvalue2.ToString());
                    }





                    // The seven rows are written only after every pair has been read, so a parse
                    // failure leaves the table as it was.
                    BLLFactory.BLLInstance.CreateOD_SD_A_N_106000().DeleteAddTran(bsy1.BXH, Items);
                }
                return result3;

      
              }
            catch (Exception ex)
            {
                // The log entry uses the fixed tag "LoadSfrd", and the caller gets the exception
                // message as the failure Value.
                Log.Error("LoadSfrd", ex);
                return new FxResult() { Flag = false, Value = ex.Message };
            }

        }

        /// <summary>
        /// Fetches the initial data for the annual B report for the current year's start and end,
        /// fills seventeen local rows and the company's prepayment method from it, then reports the
        /// outcome. It returns the service result, or a failure when an exception is thrown.
        /// </summary>
        private FxResult LoadCitAnnualReportB()
        {
            try
            {
                FxResult result = new FxResult();

                result = new FxSoap().GetInitsdsBNew(FxServiceID.Init_SD_B_YJ, OD_SB_Date.YearStartString, OD_SB_Date.YearEndString, "1");
                if (result.Flag)
                {
                    XmlDocument Shsfd_doc = new XmlDocument();
                    Shsfd_doc.InnerXml = result.Value;



                    string filename = Application.StartupPath + "\\OnlineDeclare\\SQSJ\\" + Report_CRC_Control_Name.sdssqsj;

                    //更新数据
                    List<OD_SD_YJNB_HDZS> Items = new List<OD_SD_YJNB_HDZS>();
                    string nd = string.Empty;

                    // This method keys its rows by YearStringL, unlike the carry-forward method,
                    // which uses YearString, and by layout 582.
                    nd = OD_SB_Date.YearStringL;
                    OD_BB_BSY bsy = this.GetBsy(nd, 582);
                    // Seventeen rows are made, LC 1 to 17. Amounts are 0, text fields are empty,
                    // HC and XM are null and GJXZHJZHY is 1. Any row the reply does not touch is
                    // saved with these defaults.
                    for (int i = 0; i < 17; i++)
                    {
                        OD_SD_YJNB_HDZS item = new OD_SD_YJNB_HDZS();
                        item.BXH = bsy.BXH;
                        item.LC = i + 1; ;
                        item.HC = null;
                        item.XM = null;
                        item.HDZSFS = 0;
                        item.BNLJJE = 0;
                        item.BQJE = 0;
                        item.XXWLQY = 0;
                        item.QMCYRS = 0;
                        item.SSHYMXDM = "";
                        item.GJXZHJZHY = 1;
                        item.CYRS ="";
                        item.ZCZE = 0;
                        item.BY1 = "";
                        item.BY2 = "";
                        item.BY3 = "";
                        item.BY4 = "";
                        item.BY5 = "";
                        Items.Add(item);

                    }



                    
                    // When yssdl is present, its value fills row 11 (Items[10]) and row 13
                    // (Items[12]) is set to the fixed 0.25. When yssdl is absent, both stay 0.
                    XmlNode NodeYssd = XmlOpr.GetNodeByPath(Shsfd_doc, "taxML/sbQysdshdzsyjdndsbqtxxVO/yssdl");
                    if (NodeYssd != null)
                    {


                        Items[10].BNLJJE = OD_DataConvert.GetDecimalFromCellText(NodeYssd.InnerText);
                        Items[12].BNLJJE = OD_DataConvert.GetDecimalFromCellText("0.25");

                    }



                    // sfxwqybz "1" gives XXWLQY 0 on row 1, and any other text, empty included,
                    // gives 1. If the node is absent, the default 0 remains.
                    XmlNode Nodesfxwqybz = XmlOpr.GetNodeByPath(Shsfd_doc, "taxML/sbQysdshdzsyjdndsbqtxxVO/sfxwqybz");
                    if (Nodesfxwqybz != null)
                    {
                        if (Nodesfxwqybz.InnerText == "1")
                        {
                            Items[0].XXWLQY = 0;
                        }
                        else
                        {
                            Items[0].XXWLQY = 1;
                        }

                    }

                    XmlNode Nodezsfs = XmlOpr.GetNodeByPath(Shsfd_doc, "taxML/sbQysdshdzsyjdndsbqtxxVO/zsfsDm");



                    // zsfsDm sets HDZSFS on row 1: 403 gives 0, 404 gives 1 and 402 gives 2. Any
                    // other code leaves the default 0, the same as 403.
                    if (Nodezsfs != null)
                    {
                        if (Nodezsfs.InnerText == "403")
                        {
                            Items[0].HDZSFS = 0;
                        }
                        else if (Nodezsfs.InnerText == "404")
                        {
                            //核定征收方式为：核定应税所得率征收
                            Items[0].HDZSFS = 1;
                            
                        }
                        else if (Nodezsfs.InnerText == "402")
                        {
                            //核定征收方式为：核定应纳所得税额
                            Items[0].HDZSFS = 2;
                        }
                    }

                    XmlNode Nodenhdsdse = XmlOpr.GetNodeByPath(Shsfd_doc, "taxML/sbQysdshdzsyjdndsbqtxxVO/nhdsdse");
                    XmlNode Nodesqyjje = XmlOpr.GetNodeByPath(Shsfd_doc, "taxML/sbQysdshdzsyjdndsbqtxxVO/sqyjje");

                    // The two amounts are added only when both nodes exist, and zsfsDm picks the
                    // target row. "402" goes to row 17 and any other code to row 16. For example,
                    // nhdsdse 1000 and sqyjje 200 with zsfsDm 404 give Items[15].BNLJJE 1200, and
                    // Items[16] stays 0.
                    if (Nodenhdsdse != null && Nodesqyjje != null)
                    {


                        if (Nodezsfs.InnerText == "402" )
                        {
                            //核定征收方式为：核定应纳所得税额
                            Items[16].BNLJJE = OD_DataConvert.GetDecimalFromCellText(Nodenhdsdse.InnerText) + OD_DataConvert.GetDecimalFromCellText(Nodesqyjje.InnerText);
                        }
                        else  //核定征收方式为：核定应税所得率征收
                        {
                            Items[15].BNLJJE = OD_DataConvert.GetDecimalFromCellText(Nodenhdsdse.InnerText) + OD_DataConvert.GetDecimalFromCellText(Nodesqyjje.InnerText);

                        }

                    }
                    

                    //更新数据
                    BLLFactory.BLLInstance.CreateOD_SD_YJNB_HDZS().DeleteAddTran(bsy.BXH, Items);

                    //更新获取的缴纳方式

                    XmlNode Nodejnfs = XmlOpr.GetNodeByPath(Shsfd_doc, "taxML/sbQysdsczzsyjdsbqtxxVO/yjfsDm");
                    // The payment method is read from the sbQysdsczzsyjdsbqtxxVO element, not from
                    // the element the other fields came from. The result is stored on the shared
                    // company model taken from PublicInfo.
                    Sys_Comp compModel = PublicInfo.Sys_Comp;
                    if (Nodejnfs != null)
                    {
                        // Trim keeps surrounding whitespace from pushing a code to the default.
                        // The mapping is: 01 and 02 give 1, 03 gives 3, 04 to 06 give 2, and any
                        // other code gives 1.
                        switch (Nodejnfs.InnerText.Trim())
                        {
                            case "01": compModel.QYSDSYJ_B_YJFS = 1; break;
                            case "02": compModel.QYSDSYJ_B_YJFS = 1; break;
                            case "03": compModel.QYSDSYJ_B_YJFS = 3; break;
                            case "04": compModel.QYSDSYJ_B_YJFS = 2; break;
                            case "05": compModel.QYSDSYJ_B_YJFS = 2; break;
                            case "06": compModel.QYSDSYJ_B_YJFS = 2; break;
                            default: compModel.QYSDSYJ_B_YJFS = 1; break;

                        }

                    }
                    else
                    {
                        // An absent yjfsDm node sets 1, the same as the default case, so the saved
                        // value is never left over from earlier.
                        compModel.QYSDSYJ_B_YJFS = 1;
                    }
                    // The company record is saved on every successful reply, even when only the
                    // default method was set.
                    Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Update(compModel);

                }

                if (result.Flag)
                {
                    // The progress bar moves to 70 in both outcomes, so later steps start from the
                    // same point.
                    progressBar1.Value = 70;
                    AddDGVRow(string.Format("√提取所得税年报B数据成功"), Color.Green);
                }
                else
                {
                    progressBar1.Value = 70;
                    // Braces in the service message are doubled because the text is used as the
                    // string.Format pattern. A single '{' would otherwise be read as a placeholder
                    // and throw FormatException.
                    AddDGVRow(string.Format("×提取所得税年报B数据失败\r\n" + result.Value.Replace("{", "{{").Replace("}", "}}")), Color.Red);
                }
                return result;

            }


            catch (Exception ex)
            {
                // The exception path does not touch the progress bar or the grid. The caller sees
                // only Flag false and the message.
                Log.Error(ex);
                return new FxResult() { Flag = false, Value = ex.Message };
            }

        }

        //附加税费

        private void SyncSurchargeSettings()
        {
            //增值税附加税费登记序号
            string djxh1 = "";
            //城建维护设费
            string fy_cjs = "0.00";
            //教育费附加
            string fy_jyf = "0.00";
            //地方教育费附加
            string fy_fjjyf = "0.00";
            // The three fee values start at "0.00" and the flag starts empty. These defaults are
            // what get stored whenever the reply does not supply the data.
            string xxwhzzsbqybz = "";
            
            // The method has no return value. Its outcome shows only in progressBar1, grid rows
            // and OD_SB_Config values. An exception is logged only, and settings already written
            // before it stay in place.
            try
            {

            
                string jsonData1 = "";

                XmlDocument doccjzdfs = new XmlDocument();

                doccjzdfs.Load(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "OnlineDeclare\\SBMBG3\\fjsf.xml"));  //基础附加税费认定登记序号获取

                string myjson1 = doccjzdfs.InnerXml.ToString();

                // The template is treated as plain text: the "---zzxm---" marker is replaced with
                // "10101" before the request is sent.
                myjson1 = myjson1.Replace("---zzxm---", "10101");
                // The registration lookup is a named service call using the VAT filing period from
                // GetVatFilingPeriod().
                FxResult result5 = new FxSoap().RunSbNew("C00.TY.SFYZ.djxhythdjxxcx", myjson1, GetVatFilingPeriod());

                if (result5.Flag)
                {
                    XmlDocument Zzsfjsf_doc = new XmlDocument();
                    Zzsfjsf_doc.InnerXml = result5.Value;


                    // djxh, sfsbbz and zgswjDm are each taken from the first matching tag with
                    // InnerXml. A missing tag gives null and throws into the catch.
                    XmlNodeList nodeListDjxh = Zzsfjsf_doc.GetElementsByTagName("djxh");
                    djxh1 = nodeListDjxh.Item(0).InnerXml;

                    XmlNodeList nodeListSfsbbz = Zzsfjsf_doc.GetElementsByTagName("sfsbbz");
                    xxwhzzsbqybz = nodeListSfsbbz.Item(0).InnerXml;

                    XmlNodeList nodeListzgswjDm = Zzsfjsf_doc.GetElementsByTagName("zgswjDm");
                    string zgsxjDm = nodeListzgswjDm.Item(0).InnerXml; // 01 国税 02地税
                    


                    // An empty djxh counts as a failed lookup. A non-empty one is stored as the
                    // VAT surcharge registration number before the fee records are scanned.
                    if (djxh1 != "")
                    {
                        new OD_SB_Config().SetValue(EnumOD_SB_Config.增值税附加登记序号, djxh1);

	     
                        XmlNodeList nodefjsfrdxx = Zzsfjsf_doc.GetElementsByTagName("fjsfrdxx");
                        // Each child of the first fjsfrdxx is one fee record, read by position:
                        // child 3 is the item code and child 9 the value. A record with fewer than
                        // ten children makes Item return null, which throws into the catch and
                        // skips the remaining settings.
                        int nodecount = nodefjsfrdxx.Item(0).ChildNodes.Count;
                        if (nodecount != 0)
                        {
                            for (int i = 0; i < nodecount; i++)
                            {
                                string zsxm = nodefjsfrdxx.Item(0).ChildNodes.Item(i).ChildNodes.Item(3).InnerText;

                                // Three codes count as the local education surcharge. The matching
                                // code is stored as the community flag setting, and its value goes
                                // to fy_fjjyf. If several records match, the last one read wins.
                                if (zsxm == "101090101" || zsxm == "101090201"||zsxm == "101090301")// 地方教育费附加
                                {
                                    new OD_SB_Config().SetValue(EnumOD_SB_Config.设置城建维护税地方社区标识, zsxm);

                                    fy_fjjyf = nodefjsfrdxx.Item(0).ChildNodes.Item(i).ChildNodes.Item(9).InnerText;

                                    
                                }

                                // 302030100 fills fy_cjs and 302160100 fills fy_jyf, and unlisted
                                // codes are ignored. For example, records 302030100 with "0.07"
                                // and 302160100 with "0.03" leave fy_cjs "0.07", fy_jyf "0.03" and
                                // fy_fjjyf "0.00".
                                if (zsxm == "302030100")
                                {
                                    //城市维护设费
                                    fy_cjs = nodefjsfrdxx.Item(0).ChildNodes.Item(i).ChildNodes.Item(9).InnerText;
                                }


                                if (zsxm == "302160100")
                                {
                                    //教育费
                                    fy_jyf = nodefjsfrdxx.Item(0).ChildNodes.Item(i).ChildNodes.Item(9).InnerText;
                                }



                            }
                            // The success row is added after the loop even if no record matched a
                            // known code, in which case all three fees stay "0.00".
                            progressBar1.Value = 80;
                            AddDGVRow(string.Format("√提取增值税附加税费信息成功"), Color.Green);

                        }
                        else
                        {
                            // With no fee records, an error row naming the registration number is
                            // shown. The fee values stay "0.00" and are written at the end.
                            progressBar1.Value = 80;
                            AddDGVRow(
		                        string.Format(
		                        "× 未获取到增值税的附加税费认定，请确定登记序号为" + djxh1 + "的认定信息是否正确或是主附税标志设置是否正确！"
		                        ), Color.Red);
                        }

                    }
                    else
                    {
                        // When djxh is empty, the three fee settings are written here with their
                        // defaults and written again after the branch with the same values.
                        new OD_SB_Config().SetValue(EnumOD_SB_Config.设置增值税附加公式1教育费附加, fy_jyf);
                        new OD_SB_Config().SetValue(EnumOD_SB_Config.设置增值税附加公式3城市维护建设费, fy_cjs);
                        new OD_SB_Config().SetValue(EnumOD_SB_Config.设置增值税附加公式2地方教育费附加, fy_fjjyf);

                        progressBar1.Value = 80;
                        AddDGVRow(
		                  string.Format(
		                  "×登记序号获取失败！"
		                  ), Color.Red);
                    }
                    // These two settings are written for every successful reply, in both the empty
                    // and non-empty djxh cases, using the reply text as it is.
                    new OD_SB_Config().SetValue(EnumOD_SB_Config.设置城建维护税纳税人缴纳,zgsxjDm);
                    new OD_SB_Config().SetValue(EnumOD_SB_Config.增值税附加减免备案表自动包含标识, xxwhzzsbqybz);

                }
                else
                {
                    progressBar1.Value = 80;
                    AddDGVRow(
		                  string.Format(
		                  "×登记序号获取失败!" + result5.Value
		                  ), Color.Red);
                    
                    // On a failed call, the flag depends on the message. Text containing
                    // "不能使用一体化申报" stores "N", and any other failure stores "Y".
                    string strmsg=result5.Value;
                    string stritem="不能使用一体化申报";
                    if(strmsg.Contains(stritem) )
                    {
                        xxwhzzsbqybz = "N";

                        new OD_SB_Config().SetValue(EnumOD_SB_Config.增值税附加减免备案表自动包含标识, xxwhzzsbqybz);

                    }
                    else
                    {
                        jsonData1 = result5.Value;
                        xxwhzzsbqybz="Y";
                        new OD_SB_Config().SetValue(EnumOD_SB_Config.增值税附加减免备案表自动包含标识, xxwhzzsbqybz);
                    }

                    



                }
                // This runs after both success and failure, so a failed call overwrites any
                // previously stored fees with "0.00" rather than keeping them.
                new OD_SB_Config().SetValue(EnumOD_SB_Config.设置增值税附加公式1教育费附加, fy_jyf);
                new OD_SB_Config().SetValue(EnumOD_SB_Config.设置增值税附加公式3城市维护建设费, fy_cjs);
                new OD_SB_Config().SetValue(EnumOD_SB_Config.设置增值税附加公式2地方教育费附加, fy_fjjyf);
                



            }
            catch (Exception ex)
            {
                // Only the log records the exception. No grid row is added and the progress bar is
                // not moved.
                Log.Error(ex);

                
            }
        }
    }

}
