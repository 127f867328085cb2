/*
 * Downloads the income tax prepayment data for the current month or season from the remote service
 * and stores it as local report rows. DownFromDz_SD_A_YJ picks the period from
 * PublicInfo.Sys_Comp.QYSDSYJBZ (1 month, 2 season) and calls FxSoap.GetInitSDSJYA. It then parses
 * the returned taxML into 22 main report rows and, for a head office, a branch allocation table
 * with a totals row, each saved with DeleteAddTran under a BXH from GetBsy. It then maps the
 * prepayment method code onto Sys_Comp and saves it. When the response text reports a duplicate
 * declaration, two more service calls fetch the data already filed and import it, with GetSDSYJN
 * choosing the month, season or year period type for the second call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Utility;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmODFxExtract : Form, IFxRfsQingce
    { 
      #region FX
        /// <summary>
        /// 调函数
        /// </summary>
        /// <returns></returns>
        private FxResult DownFromDz_SD_A_YJ()
        {
            // Any exception below, including XML parse errors and failed number conversions, is
            // logged and turned into a failed FxResult whose Value is the exception message.
            try
            {
                FxResult fr = new FxResult();
                // QYSDSYJBZ selects the period sent to the service: 1 sends the month start and
                // end, 2 the season start and end; any other value makes no call and leaves the
                // newly constructed FxResult in fr.
                if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                {
                    fr = new FxSoap().GetInitSDSJYA(FxServiceID.Init_SD_A_YJ, OD_SB_Date.MonthStartString, OD_SB_Date.MonthEndString);
                }
                else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSYJBZ == 2)
                {
                    fr = new FxSoap().GetInitSDSJYA(FxServiceID.Init_SD_A_YJ, OD_SB_Date.SeasonStartString, OD_SB_Date.SeasonEndString);
                }
                // Only this block parses fr.Value as XML; the duplicate-declaration check after it
                // runs whether or not this block ran.
                if (fr.Flag)//成功
                {
                    XmlNodeList xnl = null;
                    string bsyNodeString = string.Empty;
                    // bsyNodeString is the matching month or season label, which GetBsy uses to
                    // find the report record whose BXH keys the saved rows.
                    if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                    {
                        bsyNodeString = OD_SB_Date.MonthStringL;
                    }
                    else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSYJBZ == 2)
                    {
                        bsyNodeString = OD_SB_Date.SeasonStringL;
                    }
                    #region 预缴_报表
                    // The whole service reply is loaded as one document; malformed XML throws into
                    // the catch.
                    XmlDocument xl = new XmlDocument();
                    xl.InnerXml = fr.Value;

                    List<OD_SD_YJA_ZB_YJNSSBB> yjnssbbList = new List<OD_SD_YJA_ZB_YJNSSBB>();

                    // 516 selects the main prepayment report; its BXH is given to all 22 rows and
                    // to the DeleteAddTran call that later replaces them.
                    OD_BB_BSY bsy = GetBsy(bsyNodeString, 516);
                    // Builds 22 blank rows with LC 1 to 22, so list index i is line LC i+1; later
                    // steps overwrite only row 0 and the rows at indexes 7, 12 and 13.
                    for (int i = 0; i < 22; i++)
                    {
                        OD_SD_YJA_ZB_YJNSSBB yjnssbb = new OD_SD_YJA_ZB_YJNSSBB();
                        yjnssbb.BXH = bsy.BXH;

                        yjnssbb.LC = i + 1;

                        yjnssbb.YJFS = 0;    //预缴方式 0按实际利润额预缴
                        yjnssbb.QYLX = 0;    //企业类型 0 全部 
                        yjnssbb.HC = ""; //行次             

                        yjnssbb.XM = "";//项目  

                        yjnssbb.BNLJJE = 0.0M;//本年累计金额      

                        yjnssbb.BQJE = 0.0M;//本期金额                                           
                        yjnssbb.XXWLQY = 0;//0是 1否           
                        // KJXZXQY, GXJSQY and JSRGDYNSSX start at -1 and are never set from the
                        // service data; XXWLQY starts at 0 and is changed only on row 0.
                        yjnssbb.KJXZXQY = -1;//0.20%,0是 1否

                        yjnssbb.GXJSQY = -1;//0是 1否          
                        yjnssbb.JSRGDYNSSX = -1;//1小型微利企业(从业人数),(1从业人数1)(2从业人数100)(3从业人数300)(4资产总额1)(5资产总额100)(6资产总额300)


                        yjnssbb.QMCYES = 0.0M;//0 全部职工平均人数 0.0M;        
                        yjnssbb.ZJGFTBL =0.0M;//总机构分摊比率0.0M;        
                        yjnssbb.CZJZFPBL =0.0M;//财政集中分配比率


                        yjnssbb.QBFZJGFTBL =0.0M;//0 全部分支机构分摊比例 0.0M;         
                        yjnssbb.ZJGJYZTSCJYZNBMFTBL =0.0M;//总机构具有主体生产经营职能的部门分摊比率0.0M;     
                        yjnssbb.FZJGBQFPBL =0.0M;//0 分支机构本期分配比例0.0M;      
                        yjnssbb.FZJGBQYBTSE =0.0M;//0 分支机构本期应补退税额 0.0M;


                        yjnssbb.BY1 = "";      
                        yjnssbb.BY2 = "";
                        yjnssbb.BY3 = "";
                        yjnssbb.BY4 = "";
                        yjnssbb.BY5 = "";
                        yjnssbb.BY6 = "";
                        yjnssbbList.Add(yjnssbb);

                    }

                    // node is used for the field reads, while xnl[0] is only tested for a first
                    // child; if the reply has no sbQysdsczzsyjdsbqtxxVO element, xnl[0] is null
                    // and the access ends in the catch.
                    XmlNode node = XmlOpr.GetNodeByPath(xl, @"taxML/sbQysdsczzsyjdsbqtxxVO");
                    xnl = xl.GetElementsByTagName("sbQysdsczzsyjdsbqtxxVO");
                    if (xnl[0].ChildNodes.Item(0) != null)
                    {
                        // Each field is read as GetNodeByPath(...).InnerText, so if GetNodeByPath
                        // returns null for a missing child, the access throws and the whole
                        // download fails through the catch.
                        string zfjglb = XmlOpr.GetNodeByPath(node, @"zfjglb").InnerText;//总分机构类型
                        string kdsAndkxqFlag = XmlOpr.GetNodeByPath(node, @"kdsAndkxqFlag").InnerText;
                        string jdftfzjgFlag = XmlOpr.GetNodeByPath(node, @"jdftfzjgFlag").InnerText;

                        string jdyjbl = XmlOpr.GetNodeByPath(node, @"jdyjbl").InnerText;
                        string jaqyYjze = XmlOpr.GetNodeByPath(node, @"jaqyYjze").InnerText;
                        // sqyjje and mbksehj go through ChangeDataToD here because they feed row
                        // amounts below; kyyjye stays text and is converted later with
                        // Convert.ToDecimal.
                        decimal sqyjje = ChangeDataToD(XmlOpr.GetNodeByPath(node, @"sqyjje").InnerText);
                        string kyyjye = XmlOpr.GetNodeByPath(node, @"kyyjye").InnerText;

                        string yyyjje = XmlOpr.GetNodeByPath(node, @"yyyjje").InnerText;
                        decimal mbksehj = ChangeDataToD(XmlOpr.GetNodeByPath(node, @"mbksehj").InnerText);
                        string yjfsDm = XmlOpr.GetNodeByPath(node, @"yjfsDm").InnerText;
                        string kdqsssrfpBz = XmlOpr.GetNodeByPath(node, @"kdqsssrfpBz").InnerText;

                        string djrq = XmlOpr.GetNodeByPath(node, @"djrq").InnerText;
                        string zyjbl = XmlOpr.GetNodeByPath(node, @"zyjbl").InnerText;
                        string zjgFtbl = XmlOpr.GetNodeByPath(node, @"zjgFtbl").InnerText;
                        string zjgCzjzFtbl = XmlOpr.GetNodeByPath(node, @"zjgCzjzFtbl").InnerText;

                        string fzjgFtbl = XmlOpr.GetNodeByPath(node, @"fzjgFtbl").InnerText;
                        string xzKdqbz = XmlOpr.GetNodeByPath(node, @"xzKdqbz").InnerText;
                        string yjfsDm_yjfs = XmlOpr.GetNodeByPath(node, @"yjfs").InnerText;
                        string sbqylx = XmlOpr.GetNodeByPath(node, @"sbqylx").InnerText;

                        string yqsbBz = XmlOpr.GetNodeByPath(node, @"yqsbBz").InnerText;
                        string yqsbMes = XmlOpr.GetNodeByPath(node, @"yqsbMes").InnerText;
                        string mbksKxgBz = XmlOpr.GetNodeByPath(node, @"mbksKxgBz").InnerText;
                        string synXclEjFzjg = XmlOpr.GetNodeByPath(node, @"synXclEjFzjg").InnerText;

                        string tsnsrlxDm = XmlOpr.GetNodeByPath(node, @"tsnsrlxDm").InnerText;

                        //企业类型
                        if (sbqylx == "0")//查账征收
                        {
                            // sbqylx sets row 0's QYLX and also stores the same code as SD_QYLX in
                            // OD_SB_Config for this taxpayer's NSRSBH; a value other than 0, 1 or
                            // 2 leaves QYLX at 0 and the config untouched.
                            yjnssbbList[0].QYLX = 0;
                            OD_SB_Config od_sb_config = new OD_SB_Config();
                            od_sb_config.SetValue(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.SD_QYLX, "0");
                        }
                        else if (sbqylx == "1")//总机构
                        {
                            yjnssbbList[0].QYLX = 1;
                            OD_SB_Config od_sb_config = new OD_SB_Config();
                            od_sb_config.SetValue(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.SD_QYLX, "1");
                            //分摊比例
                            yjnssbbList[0].ZJGFTBL = OD_DataConvert.GetDecimalFromCellText(zjgFtbl);
                            // Head office case: the head office, central fiscal and all-branch
                            // share ratios from the reply are copied into row 0 before the branch
                            // table is rebuilt.
                            yjnssbbList[0].CZJZFPBL = OD_DataConvert.GetDecimalFromCellText(zjgCzjzFtbl);
                            yjnssbbList[0].QBFZJGFTBL = OD_DataConvert.GetDecimalFromCellText(fzjgFtbl);
                            #region 分支机构
                            xnl = xl.GetElementsByTagName("fzjgxxGrid");
                            // The branch table is rebuilt only when fzjgxxGrid has at least one
                            // child; otherwise no DeleteAddTran runs and the stored branch rows
                            // stay as they were.
                            if (xnl[0].ChildNodes.Item(0) != null)
                            {
                                List<OD_SD_YJA_FZJG_HZNSFZJGFPB2> hznsfzjgfpb2List = new List<OD_SD_YJA_FZJG_HZNSFZJGFPB2>();
                                // 520 selects the branch allocation report, whose BXH keys every
                                // branch row and the DeleteAddTran call below.
                                OD_BB_BSY bsy_fzjg = GetBsy(bsyNodeString, 520);
                                //FZJG 纳税人识别号 名称 分支机构_营业收入 分支机构_应纳税所得额 分摊因素 分摊比例 分摊税额
                                //添加合计行
                                int count = xnl[0].ChildNodes.Count;//分支机构个数
                                // Runs count+1 times: indexes 0 to count-1 hold the branches in
                                // grid order and index count is the totals row; with 3 branches
                                // this gives LC 1 to 4, LC 4 being the total.
                                for (int i = 0; i <= count; i++)
                                {
                                    OD_SD_YJA_FZJG_HZNSFZJGFPB2 hznsfzjgfpb2 = new OD_SD_YJA_FZJG_HZNSFZJGFPB2();
                                    hznsfzjgfpb2.BXH = bsy_fzjg.BXH;
                                    hznsfzjgfpb2.LC = i + 1;
                                    hznsfzjgfpb2.FZJGNSRSBH = "";//纳税人识别号
                                    hznsfzjgfpb2.FZJGMC = "";//名称
                                    hznsfzjgfpb2.YYSR = 0.0M;//营业收入
                                    hznsfzjgfpb2.ZGXC = 0.0M;//职工薪酬
                                    hznsfzjgfpb2.ZCZE = 0.0M;//资产总额
                                    hznsfzjgfpb2.FPBL = 0.0M;//分配比例
                                    hznsfzjgfpb2.XSDFJMFD = "";//可享受的减免方      
                                    hznsfzjgfpb2.XSDFJMJE = 0.0M;
                                    hznsfzjgfpb2.FPSE = 0.0M;//分配税额
                                    hznsfzjgfpb2.BY1 = "";
                                    hznsfzjgfpb2.BY2 = "";
                                    hznsfzjgfpb2.BY3 = "";
                                    hznsfzjgfpb2List.Add(hznsfzjgfpb2);
                                }
                                //添加数据
                                double fzxs = 0.0;
                                // Column totals are summed as double and written back through
                                // ToString and GetDecimalFromCellText, so only the totals row
                                // passes through double; branch rows keep the ChangeDataToD
                                // decimals.
                                double zggsyt = 0.0;
                                double fzspf = 0.0;
                                double fzgzxc = 0.0;
                                double fptze = 0.0;
                                // Child positions 4 to 8 of each grid row are summed; for two
                                // branches whose position 4 holds 100 and 50, the totals row gets
                                // YYSR 150.
                                for (int j = 0; j < count; j++)
                                {
                                    fzxs = double.Parse(ChangeDataToD(xnl[0].ChildNodes.Item(j).ChildNodes.Item(4).InnerText).ToString()) + fzxs;
                                    zggsyt = double.Parse(ChangeDataToD(xnl[0].ChildNodes.Item(j).ChildNodes.Item(5).InnerText).ToString()) + zggsyt;
                                    fzspf = double.Parse(ChangeDataToD(xnl[0].ChildNodes.Item(j).ChildNodes.Item(6).InnerText).ToString()) + fzspf;
                                    fzgzxc = double.Parse(ChangeDataToD(xnl[0].ChildNodes.Item(j).ChildNodes.Item(7).InnerText).ToString()) + fzgzxc;
                                    fptze = double.Parse(ChangeDataToD(xnl[0].ChildNodes.Item(j).ChildNodes.Item(8).InnerText).ToString()) + fptze;
                                }
                                // Position 4 goes to YYSR, 5 to ZGXC, 6 to ZCZE, 7 to FPBL and 8
                                // to FPSE, both here in the totals row and in the branch rows
                                // below.
                                hznsfzjgfpb2List[count].YYSR = OD_DataConvert.GetDecimalFromCellText(fzxs.ToString());
                                hznsfzjgfpb2List[count].ZGXC = OD_DataConvert.GetDecimalFromCellText(zggsyt.ToString());
                                hznsfzjgfpb2List[count].ZCZE = OD_DataConvert.GetDecimalFromCellText(fzspf.ToString());
                                hznsfzjgfpb2List[count].FPBL = OD_DataConvert.GetDecimalFromCellText(fzgzxc.ToString());
                                hznsfzjgfpb2List[count].FPSE = OD_DataConvert.GetDecimalFromCellText(fptze.ToString());

                                for (int j = 0; j < count; j++)
                                {
                                    // Positions 0 and 2 give the branch identifier and name; every
                                    // value is taken by child position, not element name, so the
                                    // reply's child order must match this mapping.
                                    hznsfzjgfpb2List[j].FZJGNSRSBH = xnl[0].ChildNodes.Item(j).ChildNodes.Item(0).InnerText;
                                    hznsfzjgfpb2List[j].FZJGMC = xnl[0].ChildNodes.Item(j).ChildNodes.Item(2).InnerText;

                                    hznsfzjgfpb2List[j].YYSR = ChangeDataToD(xnl[0].ChildNodes.Item(j).ChildNodes.Item(4).InnerText);
                                    hznsfzjgfpb2List[j].ZGXC = ChangeDataToD(xnl[0].ChildNodes.Item(j).ChildNodes.Item(5).InnerText);
                                    hznsfzjgfpb2List[j].ZCZE = ChangeDataToD(xnl[0].ChildNodes.Item(j).ChildNodes.Item(6).InnerText);
                                    hznsfzjgfpb2List[j].FPBL = ChangeDataToD(xnl[0].ChildNodes.Item(j).ChildNodes.Item(7).InnerText);
                                    hznsfzjgfpb2List[j].FPSE = ChangeDataToD(xnl[0].ChildNodes.Item(j).ChildNodes.Item(8).InnerText);
                                }
                                // Replaces the stored branch rows for bsy_fzjg.BXH with this list,
                                // totals row included.
                                Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB2().DeleteAddTran(bsy_fzjg.BXH, hznsfzjgfpb2List);
                            }
                            #endregion
                        }
                        else if (sbqylx == "2")//跨地区经营汇总纳税企业分支机构
                        {
                            // Cross-region branch case: only the type is recorded; no ratios or
                            // branch table are written.
                            yjnssbbList[0].QYLX = 2;
                            OD_SB_Config od_sb_config = new OD_SB_Config();
                            od_sb_config.SetValue(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, Pelbevio.eTax.OnlineDeclare.ClassLib.EnumOD_SB_Config.SD_QYLX, "2");
                        }
                        
                        //预缴方式
                        if (yjfsDm_yjfs == "1")//按实际利润额预缴
                        {
                            // The reply's yjfs codes 1, 2 and 3 become YJFS 0, 1 and 2 on row 0;
                            // any other code leaves the starting value 0.
                            yjnssbbList[0].YJFS = 0;
                        }
                        else if (yjfsDm_yjfs == "2")//按实际利润额的一定比例
                        {
                            yjnssbbList[0].YJFS = 1;
                        }
                        else if (yjfsDm_yjfs == "3")//按液晶比例计算预缴
                        {
                            yjnssbbList[0].YJFS = 2;
                        }
                        // Index 7 (LC 8) takes mbksehj as its year-to-date amount.
                        yjnssbbList[7].BNLJJE = OD_DataConvert.GetDecimalFromCellText(mbksehj.ToString());
                        // Index 12 (LC 13) gets sqyjje plus kyyjye, a blank kyyjye counting as 0:
                        // sqyjje 1000 and kyyjye 200 give 1200; a non-numeric kyyjye makes
                        // Convert.ToDecimal throw.
                        yjnssbbList[12].BNLJJE = OD_DataConvert.GetDecimalFromCellText((Convert.ToDecimal(sqyjje.ToString()) + (string.IsNullOrWhiteSpace(kyyjye) ? 0.0M : Convert.ToDecimal(kyyjye.ToString()))).ToString());
                    }

                    XmlNode node2 = XmlOpr.GetNodeByPath(xl, @"taxML/sqsbxxVO");
                    xnl = xl.GetElementsByTagName("sqsbxxVO");
                    // Reads only when sqsbxxVO has a first child; otherwise index 13 and XXWLQY
                    // keep their starting values.
                    if (xnl[0].ChildNodes.Item(0) != null)
                    {
                        //土地转让部分
                        string tdywjsdynssdeLj = XmlOpr.GetNodeByPath(node2, @"tdywjsdynssdeLj").InnerText;//土地转让计算的应纳税所得额累计
                        // Only tdywyjzsdseLj is stored: index 13 (LC 14) takes it as its
                        // year-to-date amount.
                        string tdywyjzsdseLj = XmlOpr.GetNodeByPath(node2, @"tdywyjzsdseLj").InnerText;//土地转让已减征所得税额累计
                        //减、免所得额 累计
                        yjnssbbList[13].BNLJJE = OD_DataConvert.GetDecimalFromCellText(tdywyjzsdseLj);
                        
                        // sfsyxxwlqy is optional: "Y" sets XXWLQY to 0, while any other text or a
                        // missing element sets 1.
                        if (XmlOpr.GetNodeByPath(node2, @"sfsyxxwlqy") != null)
                        {
                            string xxwlqyNodeString = XmlOpr.GetNodeByPath(node2, @"sfsyxxwlqy").InnerText;//是否适用小型微利企业
                            if (xxwlqyNodeString == @"Y")
                            {
                                yjnssbbList[0].XXWLQY = 0;
                            }
                            else
                            {
                                yjnssbbList[0].XXWLQY = 1;
                            }
                        }
                        else
                        {
                            yjnssbbList[0].XXWLQY = 1;
                        }
                    }
                    // The 22 rows replace whatever is stored under bsy.BXH, whether or not the two
                    // optional blocks above filled any of them.
                    Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance.CreateOD_SD_YJA_ZB_YJNSSBB().DeleteAddTran(bsy.BXH, yjnssbbList);

                    // 同步预缴方式
                    XmlNode xmlNode = XmlOpr.GetNodeByPath(xl, @"taxML/sbQysdsczzsyjdsbqtxxVO/yjfsDm");
                    Sys_Comp sysComp = PublicInfo.Sys_Comp;
                    if (xmlNode != null)
                    {
                        // Trimmed yjfsDm values 01 and 02 map to 1, 03 to 3, and 04, 05 and 06 to
                        // 2; any other code, or a missing yjfsDm element, falls back to 1.
                        switch (xmlNode.InnerText.Trim())
                        {
                            case "01":  //按实际利润额预缴
                                sysComp.QYSDSYJ_A_YJFS = 1;
                                break;
                            case "02":  //按实际利润额的一定比例预缴 
                                sysComp.QYSDSYJ_A_YJFS = 1;
                                break;
                            case "03":  //按液晶比例计算预缴 
                                sysComp.QYSDSYJ_A_YJFS = 3;
                                break;
                            case "04":  //按照上一纳税年度应纳税额的月（季）度平均额预缴 
                                sysComp.QYSDSYJ_A_YJFS = 2;
                                break;
                            case "05":  //按照税务机关确定的其他方法预缴
                                sysComp.QYSDSYJ_A_YJFS = 2;
                                break;
                            case "06":  //稽查补征
                                sysComp.QYSDSYJ_A_YJFS = 2;
                                break;
                            default:
                                sysComp.QYSDSYJ_A_YJFS = 1;
                                break;
                        }
                    }
                    else
                    {
                        sysComp.QYSDSYJ_A_YJFS = 1;
                    }
                    // This save runs only after a successful download; the failure branch below
                    // just logs.
                    Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Update(sysComp);
                    #endregion
                }
                else
                {
                    // On failure fr.Value holds the service's reply text, which is logged and
                    // still checked below for the duplicate-declaration message.
                    Log.Error(fr.Value);
                }

                // The text 重复申报 marks a declaration that already exists for the period; the filed
                // data is then looked up and imported instead. A null fr.Value would make Contains
                // throw into the catch.
                if (fr.Value.Contains("重复申报"))
                {
                    #region 无SBUUID下的上报处理
                    XmlDocument xml = new XmlDocument();
                    string strNow = OD_SB_Date.MonthString;//当前申报所属期
                    string strNowStart = "";
                    string strNowEnd = "";
                    // Month or season bounds are chosen again by QYSDSYJBZ; with any other value
                    // strNowStart and strNowEnd stay empty and are substituted as such.
                    if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                    {
                        strNow = OD_SB_Date.MonthString;//当前申报所属期 
                        strNowStart = OD_SB_Date.MonthStartString;//当前申报所属期 
                        strNowEnd = OD_SB_Date.MonthEndString;//当前申报所属期                
                    }
                    else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSYJBZ == 2)
                    {
                        strNow = OD_SB_Date.SeasonString;//当前申报所属期 
                        strNowStart = OD_SB_Date.SeasonStartString;//当前申报所属期 
                        strNowEnd = OD_SB_Date.SeasonEndString;//当前申报所属期    
                    }
                    // Gz.xml under the application folder is a request template whose ---name---
                    // markers are filled by plain string Replace, so the template must contain
                    // exactly those markers.
                    xml.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\Gz.xml"));

                    string gz_xml = xml.InnerXml.ToString();
                    gz_xml = gz_xml.Replace("---sssqq---", strNowStart);//申报所属期起
                    gz_xml = gz_xml.Replace("---sssqz---", strNowEnd);//申报所属期祉
                    gz_xml = gz_xml.Replace("---yzpzzldm---", "BDA0611033");//凭证种类代码

                    // First lookup call for the existing declaration of the period; if its Flag is
                    // false nothing is imported and the method still returns the original fr.
                    FxResult fruuid1 = new FxSoap().RunSbNew(FxServiceID.SB_Sbuuidcx, gz_xml, GetYJN());
                    if (fruuid1.Flag)
                    {
                        #region 处理返回的申报统一编号
                        xml = new XmlDocument();
                        xml.InnerXml = fruuid1.Value.ToString();

                        XmlNode xn = XmlOpr.GetNodeByPath(xml, @"taxML/nsrxxVO");

                        // The voucher number and sbuuid are taken from children 0 and 1 of
                        // taxML/nsrxxVO by position, not by name.
                        string pzxh = xn.ChildNodes.Item(0).InnerText;
                        string sbuuid = xn.ChildNodes.Item(1).InnerText;

                        //根据申报统一编码查询申报数据
                        xml = new XmlDocument();
                        // Second template, filled with the registration number FxDjxh, the same
                        // period and voucher type code, and the pzxh and sbuuid just obtained.
                        xml.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\HXZGSB10121Request.xml"));

                        string fx_sds_gz_xml_test = xml.InnerXml.ToString();
                        fx_sds_gz_xml_test = fx_sds_gz_xml_test.Replace("---djxh---", PublicInfo.Sys_Comp.FxDjxh.ToString());//登记序号
                        fx_sds_gz_xml_test = fx_sds_gz_xml_test.Replace("---skssqq---", strNowStart);
                        fx_sds_gz_xml_test = fx_sds_gz_xml_test.Replace("---skssqz---", strNowEnd);
                        fx_sds_gz_xml_test = fx_sds_gz_xml_test.Replace("---sbsxDm1---", "11");//申报方式代码
                        fx_sds_gz_xml_test = fx_sds_gz_xml_test.Replace("---yzpzzlDm---", "BDA0611033");//凭证种类代码
                        fx_sds_gz_xml_test = fx_sds_gz_xml_test.Replace("---pzxh---", pzxh);//凭证号
                        fx_sds_gz_xml_test = fx_sds_gz_xml_test.Replace("---sbuuid---", sbuuid);


                        // GetSDSYJN decides whether this query is sent as a month, season or year
                        // request.
                        FxResult fr1 = new FxSoap().RunSbNew(FxServiceID.GzQysds2018YjdA, fx_sds_gz_xml_test, GetSDSYJN());
                        if (fr1.Flag)//成功 
                        {
                            // ImportIncomeTaxPrepaymentXml stores the returned data; its outcome
                            // does not change fr.
                            ImportIncomeTaxPrepaymentXml(fr1.Value);
                        }
                        #endregion
                    }
                    #endregion
                }

               
                // fr is the result of the first download call, so the returned Flag does not
                // reflect whether the duplicate-declaration import ran or succeeded.
                return fr;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new FxResult() { Flag = false, Value = ex.Message };
            }
        }

        /// <summary>
        /// 获取 EnumMonthSeasonYear
        /// </summary>
        /// <returns></returns>
        private EnumMonthSeasonYear GetSDSYJN()
        {
            // QYSDSYJLB A and B are handled alike: QYSDSYJBZ 1 gives MONTH and 2 gives SEASON.
            if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSYJLB == "A")//季度
            {
                if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSYJBZ == 1)//月
                {
                    return EnumMonthSeasonYear.MONTH;
                }
                else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSYJBZ == 2)//季
                {
                    return EnumMonthSeasonYear.SEASON;
                }
            }
            else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSYJLB == "B")//月度
            {
                if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSYJBZ == 1)//月
                {
                    return EnumMonthSeasonYear.MONTH;
                }
                else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSYJBZ == 2)//季
                {
                    return EnumMonthSeasonYear.SEASON;
                }
            }
            // Reached when QYSDSYJLB is neither A nor B or QYSDSYJBZ is neither 1 nor 2; then
            // QYSDSNLB other than A gives YEAR, otherwise MONTH. Example: QYSDSYJLB A, QYSDSYJBZ 3
            // and QYSDSNLB B return YEAR.
            if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSNLB != "A")
            {
                return EnumMonthSeasonYear.YEAR;
            }
            return EnumMonthSeasonYear.MONTH;
        }
        #endregion
    }
}
