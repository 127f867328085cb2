/*
 * Downloads the initial declaration data for a small-scale VAT taxpayer from the online tax
 * service and stores it as local report rows. The company's ZZ_XGMLX value picks the period: 20
 * uses the month's start and end dates, 30 uses the season's. The init XML fills the 24 lines of
 * the main return (report 120) and the relief detail rows (report 123). A second service call
 * supplies the assessed sales and tax; these set config flags and choose between
 * ImportPriorPeriodRecords and SyncSurchargeSettings. When the init response reports a duplicate
 * declaration, the existing declaration is fetched through two template-driven service calls and
 * passed to ImportDeclareXml.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Security;
using System.Security.Cryptography;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Model;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmODFxExtract : Form, IFxRfsQingce
    {
#region 网络抄报 2020-12-29

        /// <summary>
        ///  下载增值税小规模纳税人申报初始化数据
        /// </summary>
        private FxResult DownFromDz_ZZ_Xgm()
        {
            // Any exception inside, including a NullReferenceException from an expected XML
            // element that is absent, is logged and returned as a result with Flag false and the
            // exception message as Value.
            try
            {
                // If ZZ_XGMLX is neither 20 nor 30, no init call is made and this default result
                // is the one tested below.
                FxResult fxResult = new FxResult();
                if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                {
                    fxResult = new FxSoap().GetInitxgmNew(FxServiceID.Init_ZZ_XGM,
                                OD_SB_Date.MonthStartString, OD_SB_Date.MonthEndString);
                }
                else if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                {
                    fxResult = new FxSoap().GetInitxgmNew(FxServiceID.Init_ZZ_XGM,
                                OD_SB_Date.SeasonStartString, OD_SB_Date.SeasonEndString);
                }
                if (fxResult.Flag)
                {
                    // 991021 is reset to N on a successful init; only the duplicate-declaration
                    // branch further down sets it to Y.
                    new OD_SB_Config().SetValue(EnumOD_SB_Config.WLSBSL_991021, "N");
                    XmlNodeList objXmlNodeList = null;
                    // The whole init response is parsed once, and every later lookup reads from
                    // this tree.
                    XmlDocument doc = new XmlDocument { InnerXml = fxResult.Value };
                    var list = new List<OD_ZZ_XGM_ZB>();
                    var kssjl = string.Empty;
                    var kssjll = string.Empty;
                    var jzsjl = string.Empty;
                    // kssjl keys the report header lookups through GetBsy, while kssjll and jzsjl
                    // bound the prepayment overlap test. If ZZ_XGMLX is neither 20 nor 30, all
                    // three stay empty.
                    if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                    {
                        kssjl = OD_SB_Date.MonthStringL;     //获取当前所属期，跟系统无关
                        kssjll = OD_SB_Date.MonthStartString;
                        jzsjl = OD_SB_Date.MonthEndString;
                    }

                    if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                    {
                        kssjl = OD_SB_Date.SeasonStringL;     //获取当前所属期，跟系统无关
                        kssjll = OD_SB_Date.SeasonStartString;
                        jzsjl = OD_SB_Date.SeasonEndString;
                    }

                    // The header returned for report 120 supplies the BXH that ties all 24
                    // main-return rows together and is later passed to DeleteAddTran.
                    OD_BB_BSY bsyfx = GetBsy(kssjl, 120);
                    // All 24 lines are pre-built with zero amounts, so LC runs from 1 to 24 and
                    // list[n] is line n+1. Later steps overwrite only chosen cells, and any line
                    // the XML never mentions is saved as zero.
                    for (int i = 0; i < 24; i++)
                    {
                        var A = new OD_ZZ_XGM_ZB();
                        A.BXH = bsyfx.BXH;
                        A.LC = i + 1;
                        A.BQYSFW = 0;
                        A.BQYSHW = 0;
                        A.LJYSFW = 0;
                        A.LJYSHW = 0;
                        list.Add(A);
                    }

                    var bytes = Encoding.UTF8.GetBytes(doc.InnerXml);
                    objXmlNodeList = doc.GetElementsByTagName("zzsxgmnsrqcsxxGrid");
                    var iCount1 = objXmlNodeList.Count;
                    // This is the first child of the first zzsxgmnsrqcsxxGrid element and is used
                    // only as a presence check before the cumulative amounts are read. If the
                    // element is absent, Item(0) returns null and this line throws into the catch.
                    XmlNode sAttribNode = objXmlNodeList.Item(0).ChildNodes.Item(0);
                    double ynsjye = 0;
                    double ynse = 0;
                    XmlNodeList objXmlNodeList2 = doc.GetElementsByTagName("djzclxDm");
                    string djzclxDm = objXmlNodeList2.Item(0).InnerText;

                    // This second service call asks for the assessed amounts. The period end date
                    // is passed as both bounds.
                    FxResult djzclxDmResult = new FxResult();
                    if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                    {
                        djzclxDmResult = new FxSoap().GethdzxxgmNew(FxServiceID.hdzx_ZZ_XGM,
                                      OD_SB_Date.MonthEndString, OD_SB_Date.MonthEndString);
                    }
                    else if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                    {
                        djzclxDmResult = new FxSoap().GethdzxxgmNew(FxServiceID.hdzx_ZZ_XGM,
                                      OD_SB_Date.SeasonEndString, OD_SB_Date.SeasonEndString);
                    }
                    // Three paths lead to 991020 N and SyncSurchargeSettings: a failed call, an
                    // hdjgBz other than "0", or amounts that sum to zero or less. ynsjye and ynse
                    // are read only when hdjgBz is "0" and otherwise stay at 0.
                    if (djzclxDmResult.Flag)
                    {
                        var doc1 = new XmlDocument { InnerXml = djzclxDmResult.Value };
                        XmlNodeList hdjgBz = doc1.GetElementsByTagName("hdjgBz");
                        if (hdjgBz.Item(0).InnerText == "0")
                        {
                            XmlNodeList objXmlNodeListYnsjye = doc1.GetElementsByTagName("ynsjye");
                            XmlNodeList objXmlNodeListYnse = doc1.GetElementsByTagName("ynse");
                            ynsjye = Convert.ToDouble(objXmlNodeListYnsjye.Item(0).InnerText);
                            ynse = Convert.ToDouble(objXmlNodeListYnse.Item(0).InnerText);
                            // A positive total means assessed amounts exist. In that case 991020
                            // and 991006 are set to Y and prior-period records are imported. For
                            // example, ynsjye 30000 with ynse 900 gives 30900, which takes this
                            // path.
                            if (ynsjye + ynse > 0)
                            {
                                new OD_SB_Config().SetValue(EnumOD_SB_Config.WLSBSL_991020, "Y");
                                new OD_SB_Config().SetValue(EnumOD_SB_Config.WLSB_GZXSB_991006, "Y");

                                ImportPriorPeriodRecords();
                            }
                            else
                            {
                                new OD_SB_Config().SetValue(EnumOD_SB_Config.WLSBSL_991020, "N");
                                SyncSurchargeSettings();
                            }
                        }
                        else
                        {
                            new OD_SB_Config().SetValue(EnumOD_SB_Config.WLSBSL_991020, "N");
                            SyncSurchargeSettings();
                        }
                    }
                    else
                    {
                        new OD_SB_Config().SetValue(EnumOD_SB_Config.WLSBSL_991020, "N");
                        SyncSurchargeSettings();
                    }

                    if (sAttribNode != null)
                    {
                        //表格A
                        int row = objXmlNodeList.Item(0).ChildNodes.Item(0).ChildNodes.Count;
                        // The 24 cumulative amounts sit after a fixed number of leading children.
                        // With 26 children they start at index 2, and with 25 they start at index
                        // 1. Any other count leaves LJYSHW and LJYSFW at zero for every line.
                        if (row == 26)
                        {
                            // The grid's first child holds the goods column (LJYSHW) and its
                            // second child holds the services column (LJYSFW). Only the first
                            // child's count is checked, so the second child is assumed to have the
                            // same layout.
                            XmlNode sAttribNode2 = objXmlNodeList.Item(0);
                            for (int rowindex = 0; rowindex < 24; rowindex++)
                            {
                                var cellData = sAttribNode2.ChildNodes.Item(0).ChildNodes.Item(2 + rowindex).InnerText;
                                list[rowindex].LJYSHW = OD_DataConvert.GetDecimalFromCellText(cellData);
                            }
                            sAttribNode2 = objXmlNodeList.Item(0).ChildNodes.Item(1);
                            for (int rowindex = 0; rowindex < 24; rowindex++)
                            {
                                var cellData = sAttribNode2.ChildNodes.Item(2 + rowindex).InnerText;
                                list[rowindex].LJYSFW = OD_DataConvert.GetDecimalFromCellText(cellData);
                            }
                        }
                        if (row == 25)
                        {
                            XmlNode sAttribNode2 = objXmlNodeList.Item(0);
                            for (int rowindex = 0; rowindex < 24; rowindex++)
                            {
                                var cellData = sAttribNode2.ChildNodes.Item(0).ChildNodes.Item(1 + rowindex).InnerText;
                                list[rowindex].LJYSHW = OD_DataConvert.GetDecimalFromCellText(cellData);
                            }
                            sAttribNode2 = objXmlNodeList.Item(0).ChildNodes.Item(1);
                            for (int rowindex = 0; rowindex < 24; rowindex++)
                            {
                                var cellData = sAttribNode2.ChildNodes.Item(1 + rowindex).InnerText;
                                list[rowindex].LJYSFW = OD_DataConvert.GetDecimalFromCellText(cellData);
                            }
                        }
                    }

                    //4.3:yjxxGrid:预缴信息；yjxxGridlb:预缴信息列表
                    decimal yjseMand = 0;
                    XmlNode yjxxGridlb = doc.GetElementsByTagName("yjxxGridlb")[0];
                    if (yjxxGridlb != null)
                    {
                        XmlNode yjxxdata = doc.GetElementsByTagName("yjxxGrid")[0];
                        var doc2 = XmlOpr.GetNodeByPath(doc, "taxML/yjxxGrid");
                        int iCount2 = doc2.ChildNodes.Count;
                        for (int rowIndex = 0; rowIndex < iCount2; rowIndex++)
                        {
                            // Each yjxxGrid row is read by position: child 6 is the prepaid
                            // amount, child 1 the code compared below, child 4 the row's end date
                            // and child 5 its start date.
                            string sbyjdse = yjxxdata.ChildNodes.Item(rowIndex).ChildNodes.Item(6).InnerText;
                            string sbxq = yjxxdata.ChildNodes.Item(rowIndex).ChildNodes.Item(1).InnerText;
                            string sbjzsj = yjxxdata.ChildNodes.Item(rowIndex).ChildNodes.Item(4).InnerText;
                            string sbkssj = yjxxdata.ChildNodes.Item(rowIndex).ChildNodes.Item(5).InnerText;
                            //20201210 WLSBD0011:预缴信息，求和
                            if (sbxq == "10101"
                                && OD_DataConvert.GetDatetimeFromCellText2(kssjll) <= OD_DataConvert.GetDatetimeFromCellText2(sbjzsj)
                                && OD_DataConvert.GetDatetimeFromCellText2(jzsjl) >= OD_DataConvert.GetDatetimeFromCellText2(sbkssj))
                            {
                                // A row is added only when its code is 10101 and its date range
                                // overlaps the declaration period, meaning the period start is on
                                // or before the row end and the period end is on or after the row
                                // start. A row that ends before the period begins, or starts after
                                // it ends, is skipped.
                                yjseMand += Convert.ToDecimal(sbyjdse);
                            }
                        }
                        // ydbyhyyjse is added on top of the summed rows. Because this check sits
                        // inside the yjxxGridlb block, the value is ignored when that list is
                        // absent.
                        if (XmlOpr.GetNodeByPath(doc, "taxML/sbZzsxgmnsrqtxxVO/ydbyhyyjse") != null)//wlsbd0029
                        {
                            var ydbyhyyjse = XmlOpr.GetNodeByPath(doc, "taxML/sbZzsxgmnsrqtxxVO/ydbyhyyjse");
                            yjseMand += OD_DataConvert.GetDecimalFromCellText(ydbyhyyjse.InnerText); //与预填的值进行累加保存
                        }
                    }
                    if (XmlOpr.GetNodeByPath(doc, "taxML/sbZzsxgmnsrqtxxVO/yshwlwFpdkbhsxse") != null)
                    {
                        //文件字段：R135	C6	wlsbd0038	yjxxGrid	sbZzsxgmnsrqtxxVO	yshwlwFpdkbhsxse	1	产品销售额
                        //20210204:改为“货物或加工修理修配劳务适用免税规定销售额
                        var sbZzsxgmnsrqtxxVOyEle = XmlOpr.GetNodeByPath(doc, "taxML/sbZzsxgmnsrqtxxVO/yshwlwFpdkbhsxse");
                        list[1].BQYSHW = OD_DataConvert.GetDecimalFromCellText(sbZzsxgmnsrqtxxVOyEle.InnerText);
                    }
                    if (XmlOpr.GetNodeByPath(doc, "taxML/sbZzsxgmnsrqtxxVO/ysfwFpdkbhsxse") != null)
                    {
                        //文件字段：R157	C4	wlsbd0044	yjxxGrid	sbZzsxgmnsrqtxxVO	ysfwFpdkbhsxse	1	销售额
                        //20210204:改为“应税服务适用免税规定销售额”
                        var sbZzsxgmnsrqtxxVOyEle = XmlOpr.GetNodeByPath(doc, "taxML/sbZzsxgmnsrqtxxVO/ysfwFpdkbhsxse");
                        list[1].BQYSFW = OD_DataConvert.GetDecimalFromCellText(sbZzsxgmnsrqtxxVOyEle.InnerText);
                    }
                    if (XmlOpr.GetNodeByPath(doc, "taxML/sbZzsxgmnsrqtxxVO/ysfwFpdkbhsxse5") != null)
                    {
                        //文件字段：R179	C4	wlsbd0050	yjxxGrid	sbZzsxgmnsrqtxxVO	ysfwFpdkbhsxse5	1	销售额
                        //20210204:改为“应税服务(保险公司机动车代收车船税)适用免税规定销售额”
                        var sbZzsxgmnsrqtxxVOyEle = XmlOpr.GetNodeByPath(doc, "taxML/sbZzsxgmnsrqtxxVO/ysfwFpdkbhsxse5");
                        list[4].BQYSFW = OD_DataConvert.GetDecimalFromCellText(sbZzsxgmnsrqtxxVOyEle.InnerText);
                    }
                    // These two flags decide which columns receive the totals below. If either
                    // element is absent, reading InnerText throws into the catch, and the same
                    // applies to zzsqzd.
                    var yshwlwFwFlag = XmlOpr.GetNodeByPath(doc, "taxML/sbZzsxgmnsrqtxxVO/yshwlwBz");
                    var ysfwFwFlag = XmlOpr.GetNodeByPath(doc, "taxML/sbZzsxgmnsrqtxxVO/ysfwBz");
                    //WLSBD0008:增值税起征额(*),sbZzsxgmnsrqtxxVO/zzsqzd
                    double zzsqzd = Convert.ToDouble(XmlOpr.GetNodeByPath(doc, "taxML/sbZzsxgmnsrqtxxVO/zzsqzd").InnerText.ToString());
                    var yshwlwFwFlag2 = yshwlwFwFlag.InnerText;
                    var ysfwFwFlag2 = ysfwFwFlag.InnerText;

                    if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                    {
                        if (yshwlwFwFlag2.Equals("Y") && ysfwFwFlag2.Equals("Y"))
                        {
                            // The double and decimal values pass through ToString and
                            // GetDecimalFromCellText so they land in the decimal cells.
                            list[22].BQYSFW = OD_DataConvert.GetDecimalFromCellText(yjseMand.ToString());
                            list[14].BQYSFW = OD_DataConvert.GetDecimalFromCellText(ynsjye.ToString());
                            list[16].BQYSFW = OD_DataConvert.GetDecimalFromCellText(ynse.ToString());
                            list[22].BQYSHW = OD_DataConvert.GetDecimalFromCellText(yjseMand.ToString());
                            list[14].BQYSHW = OD_DataConvert.GetDecimalFromCellText(ynsjye.ToString());
                            list[16].BQYSHW = OD_DataConvert.GetDecimalFromCellText(ynse.ToString());
                        }

                        if (yshwlwFwFlag2.Equals("Y") && ysfwFwFlag2.Equals("N"))
                        {
                            list[22].BQYSHW = OD_DataConvert.GetDecimalFromCellText(yjseMand.ToString());
                            list[14].BQYSHW = OD_DataConvert.GetDecimalFromCellText(ynsjye.ToString());
                            list[16].BQYSHW = OD_DataConvert.GetDecimalFromCellText(ynse.ToString());
                        }

                        if (yshwlwFwFlag2.Equals("N") && ysfwFwFlag2.Equals("Y"))
                        {
                            list[22].BQYSFW = OD_DataConvert.GetDecimalFromCellText(yjseMand.ToString());
                            list[14].BQYSFW = OD_DataConvert.GetDecimalFromCellText(ynsjye.ToString());
                            list[16].BQYSFW = OD_DataConvert.GetDecimalFromCellText(ynse.ToString());
                        }
                    }
                    else if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                    {
                        if (yshwlwFwFlag2.Equals("Y") && ysfwFwFlag2.Equals("Y"))
                        {
                            list[22].BQYSFW = OD_DataConvert.GetDecimalFromCellText(yjseMand.ToString());
                            list[14].BQYSFW = OD_DataConvert.GetDecimalFromCellText((ynsjye * 3).ToString());
                            list[16].BQYSFW = OD_DataConvert.GetDecimalFromCellText((ynse * 3).ToString());
                            list[22].BQYSHW = OD_DataConvert.GetDecimalFromCellText(yjseMand.ToString());
                            list[14].BQYSHW = OD_DataConvert.GetDecimalFromCellText((ynsjye * 3).ToString());
                            list[16].BQYSHW = OD_DataConvert.GetDecimalFromCellText((ynse * 3).ToString());
                        }

                        if (yshwlwFwFlag2.Equals("Y") && ysfwFwFlag2.Equals("N"))
                        {
                            list[22].BQYSHW = OD_DataConvert.GetDecimalFromCellText(yjseMand.ToString());
                            list[14].BQYSHW = OD_DataConvert.GetDecimalFromCellText((ynsjye * 3).ToString());
                            list[16].BQYSHW = OD_DataConvert.GetDecimalFromCellText((ynse * 3).ToString());
                        }

                        if (yshwlwFwFlag2.Equals("N") && ysfwFwFlag2.Equals("Y"))
                        {
                            list[22].BQYSFW = OD_DataConvert.GetDecimalFromCellText(yjseMand.ToString());
                            list[14].BQYSFW = OD_DataConvert.GetDecimalFromCellText((ynsjye * 3).ToString());
                            list[16].BQYSFW = OD_DataConvert.GetDecimalFromCellText((ynse * 3).ToString());
                        }
                    }

                    // Persists the 24 main-return rows under the BXH of the report 120 header.
                    BLLInstance.CreateOD_ZZ_XGM_ZB().DeleteAddTran(bsyfx.BXH, list);

                    //下载减免税申报明细
                    var listFl2 = new List<OD_ZZ_Com_Jmmxb>();
                    // The relief detail report is keyed by the same period as the main return.
                    var bsyfl2 = GetBsy(kssjl, 123);
                    objXmlNodeList = doc.GetElementsByTagName("jmxxGridlb");
                    int iCount_jmxx1 = 0, iCount_jmxx2 = 0;
                    // Relief rows are built only when jmxxGridlb exists. Otherwise listFl2 stays
                    // empty, and the empty list is what gets saved under report 123.
                    if (objXmlNodeList[0] != null)
                    {
                        var doc2 = XmlOpr.GetNodeByPath(doc, "taxML/jmxxGrid");    //取申报数据中减免列表的行数：申报时应予构建多少行数据
                        int iCount3 = doc2.ChildNodes.Count;
                        for (int rowIndex = 0; rowIndex < iCount3; rowIndex++)
                        {
                            // The relief type code is positional: rows with more than 9 children
                            // carry it at child 9, shorter rows at child 3. Only two-character
                            // codes are counted, with "01" going to the first group and any other
                            // two-character code to the second.
                            if (doc2.ChildNodes.Item(rowIndex).ChildNodes.Count > 9)
                            {
                                if (doc2.ChildNodes.Item(rowIndex).ChildNodes.Item(9).InnerText.Length == 2)
                                {
                                    var cellText3 = doc2.ChildNodes.Item(rowIndex).ChildNodes.Item(9).InnerText;
                                    if (cellText3.ToString().Equals("01"))
                                    {
                                        iCount_jmxx1 += 1;
                                    }
                                    else
                                    {
                                        iCount_jmxx2 += 1;
                                    }
                                }
                            }
                            else
                            {
                                if (doc2.ChildNodes.Item(rowIndex).ChildNodes.Item(3).InnerText.Length == 2)
                                {
                                    var cellText3 = doc2.ChildNodes.Item(rowIndex).ChildNodes.Item(3).InnerText;
                                    if (cellText3.ToString().Equals("01"))
                                    {
                                        iCount_jmxx1 += 1;
                                    }
                                    else
                                    {
                                        iCount_jmxx2 += 1;
                                    }
                                }
                            }
                        }
                        //减免性质代码和名称
                        XmlNode sAttribNode3 = XmlOpr.GetNodeByPath(doc, "taxML/jmxxGrid");
                        iCount3 = sAttribNode3.ChildNodes.Count;
                        // Four more entries are allocated than there are grid rows. Indices below
                        // iCount_jmxx1 + 1 become type 0 with LC index+1, leaving index 0 as a
                        // total slot. The rest become type 1 with LC index+6. For example, 5 grid
                        // rows with two "01" codes give 9 entries: indices 0–2 are type 0 with LC
                        // 1–3, and indices 3–8 are type 1 with LC 9–14.
                        iCount3 += 4;
                        for (int rowIndex = 0; rowIndex < iCount3; rowIndex++)
                        {
                            if (rowIndex < iCount_jmxx1 + 1)
                            {
                                var A = new OD_ZZ_Com_Jmmxb();
                                A.BXH = bsyfl2.BXH;
                                A.LC = rowIndex + 1;
                                A.JmType = 0;
                                A.JmxzDM = "0";         // 1-小微企业免税或5-未达起征点免税时传的 减免性质代码
                                A.JmxzMC = "0";         //1-小微企业免税或5-未达起征点免税时传的 减免性质代码 对应名称
                                A.QCYE = 0;
                                A.BQFSE = 0;
                                A.BQYDJSE = 0;
                                A.BQSJDJSE = 0;
                                A.QMYE = 0;
                                listFl2.Add(A);
                            }
                            else
                            {
                                var A = new OD_ZZ_Com_Jmmxb();
                                A.BXH = bsyfl2.BXH;
                                A.LC = rowIndex + 6;
                                A.JmType = 1;
                                A.JmxzDM = "0";         // 1-小微企业免税或5-未达起征点免税时传的 减免性质代码
                                A.JmxzMC = "0";         //1-小微企业免税或5-未达起征点免税时传的 减免性质代码 对应名称
                                A.QCYE = 0;
                                A.BQFSE = 0;
                                A.BQYDJSE = 0;
                                A.BQSJDJSE = 0;
                                A.QMYE = 0;
                                listFl2.Add(A);
                            }
                        }
                    }

                    objXmlNodeList = doc.GetElementsByTagName("jmxxGridlb");
                    if (objXmlNodeList[0] != null)
                    {
                        // This second pass recounts the same codes, so iCount_jmxx1 and
                        // iCount_jmxx2 end with the same values as before. iCount_jmxx3 and
                        // iCount_jmxx4 are per-group write cursors.
                        int iCount_jmxx3 = 0, iCount_jmxx4 = 0;
                        iCount_jmxx2 = 0;
                        iCount_jmxx1 = 0;
                        var doc2 = XmlOpr.GetNodeByPath(doc, "taxML/jmxxGrid");    //取申报数据中减免列表的行数：申报时应予构建多少行数据
                        int iCount3 = doc2.ChildNodes.Count;
                        for (int rowIndex = 0; rowIndex < iCount3; rowIndex++)
                        {
                            if (doc2.ChildNodes.Item(rowIndex).ChildNodes.Count > 9)
                            {
                                if (doc2.ChildNodes.Item(rowIndex).ChildNodes.Item(9).InnerText.Length == 2)
                                {
                                    var cellText3 = doc2.ChildNodes.Item(rowIndex).ChildNodes.Item(9).InnerText;
                                    if (cellText3.ToString().Equals("01"))
                                    {
                                        iCount_jmxx1 += 1;
                                    }
                                    else
                                    {
                                        iCount_jmxx2 += 1;
                                    }
                                }
                            }
                            else
                            {
                                if (doc2.ChildNodes.Item(rowIndex).ChildNodes.Item(3).InnerText.Length == 2)
                                {
                                    var cellText3 = doc2.ChildNodes.Item(rowIndex).ChildNodes.Item(3).InnerText;
                                    if (cellText3.ToString().Equals("01"))
                                    {
                                        iCount_jmxx1 += 1;
                                    }
                                    else
                                    {
                                        iCount_jmxx2 += 1;
                                    }
                                }
                            }
                        }

                        var jmxxGrid = doc.GetElementsByTagName("jmxxGrid")[0];
                        doc2 = XmlOpr.GetNodeByPath(doc, "taxML/jmxxGrid");
                        iCount3 = doc2.ChildNodes.Count;
                        // Entry 0 becomes the total row, labelled with the total text in both the
                        // code and the name.
                        listFl2[0].LC = 1;
                        listFl2[0].JmType = 0;
                        listFl2[0].JmxzDM = "合计";
                        listFl2[0].JmxzMC = "合计";
                        // Only rows with more than 9 children receive a code here, taken from
                        // child 12. "01" rows fill entries from index 1 upward and "02" rows from
                        // index 4 upward. Other codes are counted above but fill nothing, and
                        // JmxzMC keeps "0" on every entry except the total row. In the earlier
                        // example, the two "01" rows fill entries 1 and 2 and the first "02" row
                        // fills entry 4.
                        for (int i = 0; i < iCount3; i++)
                        {
                            if (doc2.ChildNodes.Item(i).ChildNodes.Count > 9)
                            {
                                var cellText3 = jmxxGrid.ChildNodes.Item(i).ChildNodes.Item(9).InnerText;
                                if (cellText3.ToString().Equals("01"))//1-小微企业免税或者5-未达起征点免税,以1开头的行
                                {
                                    var doc5 = XmlOpr.GetNodeByPath(doc, "taxML/jmxxGrid");
                                    var cellText8 = doc5.ChildNodes.Item(i).ChildNodes.Item(12).InnerText.ToString();
                                    var z = listFl2[iCount_jmxx3 + 1];
                                    z.JmxzDM = cellText8.ToString();
                                    z.JmType = 0;
                                    iCount_jmxx3 += 1;
                                }
                                if (cellText3.ToString().Equals("02"))//3-其他,2开头行
                                {
                                    var doc6 = XmlOpr.GetNodeByPath(doc, "taxML/jmxxGrid");
                                    var cellText8 = doc6.ChildNodes.Item(i).ChildNodes.Item(12).InnerText.ToString();
                                    var A = listFl2[iCount_jmxx4 + 4];
                                    A.JmxzDM = cellText8.ToString();
                                    A.JmType = 1;
                                    iCount_jmxx4 += 1;
                                }
                            }
                        }
                    }
                    // Persists the relief rows under the BXH of the report 123 header.
                    BLLInstance.CreateOD_ZZ_Com_Jmmxb().DeleteAddTran(bsyfl2.BXH, listFl2);

                    XmlNode sAttribNodeYshwlwBz = XmlOpr.GetNodeByPath(doc, "taxML/sbZzsxgmnsrqtxxVO/yshwlwBz");
                    XmlNode sAttribNodeYsfwBz = XmlOpr.GetNodeByPath(doc, "taxML/sbZzsxgmnsrqtxxVO/ysfwBz");
                    var company = PublicInfo.Sys_Comp;
                    // flag ends as 01 when only the goods flag is Y and 02 when only the services
                    // flag is Y. It is 03 when both are Y, when neither is, or when either element
                    // is missing. The third test must come last because it overrides the first
                    // two.
                    var flag = "03";
                    if (sAttribNodeYshwlwBz != null && sAttribNodeYshwlwBz.InnerText.Trim() == "Y")
                    {
                        flag = "01";
                    }
                    if (sAttribNodeYsfwBz != null && sAttribNodeYsfwBz.InnerText.Trim() == "Y")
                    {
                        flag = "02";
                    }
                    if (sAttribNodeYshwlwBz != null && sAttribNodeYshwlwBz.InnerText.Trim() == "Y" && sAttribNodeYsfwBz != null && sAttribNodeYsfwBz.InnerText.Trim() == "Y")
                    {
                        flag = "03";
                    }
                    // The taxpayer-type flag is stored against the company's NSRSBH, and the
                    // company record is then written back.
                    new OD_SB_Config().SetValue(company.NSRSBH, EnumOD_SB_Config.WLSBNSRSF_991002, flag);
                    Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Update(company);
                }
                else
                {
                    // A failed init is only logged. The duplicate-declaration check below still
                    // runs on this same Value.
                    Log.Error(fxResult.Value);
                }
                // This check runs whether or not the init call succeeded, and it is a plain
                // substring test on the returned text.
                if (fxResult.Value.Contains("重复申报"))
                {
                    // The assessment lookup is repeated here. In this branch, a positive total
                    // sets only 991020, not 991006.
                    var fxSbReturnvalueNew = new FxResult();
                    if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                    {
                        fxSbReturnvalueNew = new FxSoap().GethdzxxgmNew(FxServiceID.hdzx_ZZ_XGM,
                                      OD_SB_Date.MonthEndString, OD_SB_Date.MonthEndString);
                    }
                    else if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                    {
                        fxSbReturnvalueNew = new FxSoap().GethdzxxgmNew(FxServiceID.hdzx_ZZ_XGM,
                                      OD_SB_Date.SeasonEndString, OD_SB_Date.SeasonEndString);
                    }
                    if (fxSbReturnvalueNew.Flag)
                    {
                        var hdzxDoc = new XmlDocument { InnerXml = fxSbReturnvalueNew.Value };
                        XmlNodeList hdjgBz = hdzxDoc.GetElementsByTagName("hdjgBz");
                        if (hdjgBz.Item(0).InnerText == "0")
                        {
                            XmlNodeList hdzxYnsjye = hdzxDoc.GetElementsByTagName("ynsjye");
                            XmlNodeList hdzxYnse = hdzxDoc.GetElementsByTagName("ynse");
                            double hdYnsjye = Convert.ToDouble(hdzxYnsjye.Item(0).InnerText);
                            double hdYnse = Convert.ToDouble(hdzxYnse.Item(0).InnerText);
                            if (hdYnsjye + hdYnse > 0)
                            {
                                new OD_SB_Config().SetValue(EnumOD_SB_Config.WLSBSL_991020, "Y");
                                ImportPriorPeriodRecords();
                            }
                            else
                            {
                                new OD_SB_Config().SetValue(EnumOD_SB_Config.WLSBSL_991020, "N");
                                SyncSurchargeSettings();
                            }
                        }
                        else
                        {
                            new OD_SB_Config().SetValue(EnumOD_SB_Config.WLSBSL_991020, "N");
                            SyncSurchargeSettings();
                        }
                    }
                    else
                    {
                        new OD_SB_Config().SetValue(EnumOD_SB_Config.WLSBSL_991020, "N");
                        SyncSurchargeSettings();
                    }
                    // 991021 Y marks that the duplicate path was taken. The else branch resets it
                    // to N.
                    new OD_SB_Config().SetValue(EnumOD_SB_Config.WLSBSL_991021, "Y");

                    var doc = new XmlDocument();
                    var sSkssqq = OD_SB_Date.MonthString;
                    var skssqMin = "";
                    var skssqMax = "";
                    if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                    {
                        sSkssqq = OD_SB_Date.MonthString;
                        skssqMin = OD_SB_Date.MonthStartString;
                        skssqMax = OD_SB_Date.MonthEndString;
                    }

                    if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                    {
                        sSkssqq = OD_SB_Date.SeasonString;
                        skssqMin = OD_SB_Date.SeasonStartString;
                        skssqMax = OD_SB_Date.SeasonEndString;
                    }

                    // The request templates are read from the application's startup folder, and
                    // their placeholders are filled by plain string replacement. This first
                    // request carries the period bounds and a fixed form code and is sent as
                    // SB_Sbuuidcx.
                    doc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\Gz.xml"));
                    string gz = doc.InnerXml.ToString();
                    gz = gz.Replace("---sssqq---", skssqMin);
                    gz = gz.Replace("---sssqz---", skssqMax);
                    gz = gz.Replace("---yzpzzldm---", "BDA0610611");
                    var sbStringResult = new FxSoap().RunSbNew(FxServiceID.SB_Sbuuidcx, gz, GetYJN());
                    if (sbStringResult.Flag)
                    {
                        doc = new XmlDocument { InnerXml = sbStringResult.Value.ToString() };
                        // nsrxxVO is read by position: its first child is used as pzxh and its
                        // second as sbuuid. A missing nsrxxVO throws into the catch.
                        XmlNode sAttribNode = XmlOpr.GetNodeByPath(doc, "taxML/nsrxxVO");
                        var pzxh = sAttribNode.ChildNodes.Item(0).InnerText;
                        var sbuuid = sAttribNode.ChildNodes.Item(1).InnerText;

                        // Load replaces the tree in doc with the second template. That template
                        // receives FxDjxh, the period bounds and the two values just read, and is
                        // sent as SB_sbInit_gzxgm.
                        doc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\HXZGSB00789Request.xml"));
                        string zf = doc.InnerXml.ToString();
                        zf = zf.Replace("---djxh---", PublicInfo.Sys_Comp.FxDjxh.ToString());
                        zf = zf.Replace("---skssqq---", skssqMin);
                        zf = zf.Replace("---skssqz---", skssqMax);
                        zf = zf.Replace("---pzxh---", pzxh);
                        zf = zf.Replace("---sbuuid---", sbuuid);

                        // The declaration XML reaches ImportDeclareXml only if both template calls
                        // succeed. If either fails, the import is skipped without logging.
                        var sbInitResult = new FxSoap().RunSbNew(FxServiceID.SB_sbInit_gzxgm, zf, GetYJN());
                        if (sbInitResult.Flag)
                        {
                            //增值税小规模纳税人(已使用发票纳税人)
                            ImportDeclareXml(sbInitResult.Value);
                        }
                    }
                }
                else
                {
                    new OD_SB_Config().SetValue(EnumOD_SB_Config.WLSBSL_991021, "N");
                }

                // The method returns the init call's result, not the results of the duplicate-path
                // calls, so the caller sees the init Flag even when an import took place.
                return fxResult;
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
