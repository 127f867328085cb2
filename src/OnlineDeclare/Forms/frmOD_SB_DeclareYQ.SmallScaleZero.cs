/*
 * Submits a small-scale taxpayer's monthly or quarterly VAT return to the tax service, and can
 * then file the surcharge return right after it. LoadXGM0SB first picks the period from the
 * company's filing type. It then optionally asks the service whether surcharge data is due and
 * runs a chain of VAT submissions, each driven by a flag read from the previous XML reply: the
 * plain submission, a comparison pass with one field cleared, and, if the comparison fails and the
 * dialog allows it, a resubmission carrying the dialog's BDBJ marker. On the full path it then
 * rewrites stored report rows, builds and sends the surcharge packet, writes a filing record and
 * refreshes the Qingce form. DeclareXgmWithBd runs only the submission and comparison chain and
 * takes over whenever the surcharge query is skipped or its sbbz flag is not "Y". Every service
 * call goes through FxSoap.RunSbNew with GetYJN() and returns an FxResult whose Flag marks
 * success.
 */
using System;
using System.Collections;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.IO;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using System.Xml;
using System.Collections.Generic;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Forms.SB;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Http4J;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_DeclareYQ : Form
    {
        #region 增值税小规模纳税人月季报
        // 增值税小规模纳税人月季报
        private FxResult LoadXGM0SB()
        {
            // The result is the FxResult of the last service call made on the path taken, or a
            // locally built failure. Any exception raised inside this try, including those
            // rethrown by the inner catch, ends in the catch at the bottom, which logs it and
            // returns Flag false with the exception message as Value.
            try
            {
                // 用户信息打包
                string custom = new SB_PackData_ZZ().GetBwData(GetYJN());
                // 进行申报
                FxResult frDec = new FxResult()
                {
                    Flag = false,
                    Value = String.Empty
                };
                // xDoc is reused: it first holds the surcharge query template and is later
                // reloaded with the first VAT reply. xDoc1 receives the comparison reply, and
                // xNode is reassigned for each sbbcTjqtxxVO lookup.
                XmlDocument xDoc= new XmlDocument();
                XmlDocument xDoc1 = new XmlDocument();
                XmlNode xNode = null;
                // sbnf is the period key passed to every GetModel and GetBsy call below. QSRQ and
                // JSRQ become the start and end dates in the surcharge header.
                string sbnf = string.Empty;
                // fxResult is returned only when the first reply's sfcbs is not "Y", with the
                // fixed message put into Value just before the return.
                FxResult fxResult = new FxResult()
                {
                    Flag = false,
                    Value = String.Empty
                };
                Sys_Comp sysComp = PublicInfo.Sys_Comp;
                String tempPath = System.Windows.Forms.Application.StartupPath + "\\Temp_OD_SB";
                String QSRQ = "";
                String JSRQ = "";
                #region 获取申报年份
                // A ZZ_XGMLX of 20 selects the month strings and 30 selects the quarter strings.
                // Any other value leaves sbnf, QSRQ and JSRQ empty, so the later lookups run with
                // an empty period key and the header dates are sent blank.
                if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                {
                    sbnf = OD_SB_Date.MonthString;
                    QSRQ = OD_SB_Date.MonthStartString;
                    JSRQ = OD_SB_Date.MonthEndString;
                }
                else if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                {
                    sbnf = OD_SB_Date.SeasonString;
                    QSRQ = OD_SB_Date.SeasonStartString;
                    JSRQ = OD_SB_Date.SeasonEndString;
                }
                #endregion
                #region 先查询附加税申报信息，再进行增值税申报
                //附加税xml
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.附加税抄报) == "Y")
                {
                    // Runs only when the 附加税抄报 setting is "Y". The query template is read from the
                    // application folder, and a missing or malformed file throws into the outer
                    // catch.
                    xDoc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\fjsf.xml"));

                    string strInXml111 = xDoc.InnerXml.ToString();
                    // The template carries the placeholder ---zzxm---, which is replaced as plain
                    // text by the fixed value 10101 before the query is sent.
                    strInXml111 = strInXml111.Replace("---zzxm---", "10101");
                    
                    
                    // Queries surcharge filing data with service id C00.TY.SFYZ.fjsfsbxxcx. The
                    // reply is parsed without checking Flag first, so a reply that is not XML
                    // throws into the outer catch.
                    FxResult fxResult111 = new FxSoap().RunSbNew("C00.TY.SFYZ.fjsfsbxxcx", strInXml111, GetYJN());
                    XmlDocument xmlDoc11 = new XmlDocument();
                    xmlDoc11.InnerXml = fxResult111.Value;
                    // Only the first sbbz element of the reply is read. "Y" continues to the full
                    // path below, which includes the surcharge filing, while any other text hands
                    // the whole job to DeclareXgmWithBd.
                    XmlNodeList nodes1 = xmlDoc11.GetElementsByTagName("sbbz");
                    string isSb = nodes1.Item(0).InnerXml;
                    if (isSb == "Y")
                    {
                        // First VAT submission, using the packet exactly as SB_PackData_ZZ built
                        // it. Both later submissions start again from this same custom string.
                        frDec = new FxSoap().RunSbNew(FxServiceID.SB_ZZ_XGM, custom, GetYJN());
                        // A failed first submission is returned unchanged from the matching else
                        // branch further down, and no comparison or surcharge step runs.
                        if (frDec.Flag)
                        {
                            // This inner try only rethrows, so failures inside it end in the outer
                            // catch exactly like failures elsewhere.
                            try
                            {
                                xDoc.LoadXml(frDec.Value);
                                // sfcbs in the first reply must be "Y" for the comparison to run.
                                // Any other text returns the fixed "一窗式比对失败" message with Flag
                                // false from the else branch below.
                                XmlNode node = XmlOpr.GetNodeByPath(xDoc, "taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/sfcbs");
                                if (node.InnerText == "Y")
                                {
                                    // 进行一窗式比对
                                    FxResult fxResult1111 = new FxResult()
                                    {
                                        Flag = false,
                                        Value = String.Empty
                                    };
                                    // The comparison pass parses a fresh copy of custom, so the
                                    // original string stays untouched for the resubmission that
                                    // may follow.
                                    XmlDocument xDoc111 = new XmlDocument();
                                    xDoc111.InnerXml = custom;
                                    xNode = SBBW_XmlOpr.GetNodeByPath(xDoc111, "taxML/sbbcTjqtxxVO");
                                    // Clears the ninth child (index 8) of sbbcTjqtxxVO for the
                                    // comparison pass. The slot is addressed only by position, so
                                    // the packet must keep its child order under that node. A
                                    // later resubmission puts the dialog's BDBJ into the same
                                    // slot.
                                    xNode.ChildNodes.Item(8).InnerText = "";
                                    // Second VAT submission, differing from the first only in the
                                    // cleared slot.
                                    fxResult1111 = new FxSoap().RunSbNew(FxServiceID.SB_ZZ_XGM, xDoc111.InnerXml, GetYJN());
                                    if (fxResult1111.Flag)
                                    {
                                        xDoc1.LoadXml(fxResult1111.Value);
                                        // Only returnBz from SBSaveReturnVO decides the next step.
                                        // "N" opens the comparison dialog, and any other value
                                        // skips the dialog and goes straight to the surcharge
                                        // section.
                                        XmlNode node1 = XmlOpr.GetNodeByPath(xDoc1, "taxML/SBSaveReturnVO/returnBz");
                                        XmlNode node11 = XmlOpr.GetNodeByPath(xDoc1, "taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/bdjgmxGrid");
                                        StringBuilder builder1 = new StringBuilder();
                                        if (node1.InnerText == "N")
                                        { // 比对结果
                                            // The dialog receives the full comparison reply as
                                            // XmlStr and is shown modally and topmost. Its zzl and
                                            // BDBJ properties are read only after ShowDialog
                                            // returns.
                                            frmOD_SB_BdMx form11 = new frmOD_SB_BdMx();
                                            form11.XmlStr = xDoc1.InnerXml;
                                            form11.TopMost = true;
                                            form11.ShowDialog();
                                            // fx3 becomes the resubmission's result when zzl is
                                            // "100". When zzl is "0" it is returned as created
                                            // here, with Flag false and an empty Value.
                                            FxResult fx3 = new FxResult()
                                            {
                                                Flag = false,
                                                Value = String.Empty
                                            };
                                            // zzl "100" resubmits and rewrites stored rows, and
                                            // zzl "0" returns at once. Any other value falls
                                            // through to the surcharge section with no
                                            // resubmission and no rewrite.
                                            if (form11.zzl.ToString() == "100")
                                            {
                                                XmlDocument xdoc13 = new XmlDocument();
                                                xdoc13.InnerXml = custom;
                                                xNode = SBBW_XmlOpr.GetNodeByPath(xdoc13, "taxML/sbbcTjqtxxVO");
                                                // Third VAT submission: a fresh copy of custom with
                                                // the dialog's BDBJ written into the slot that the
                                                // comparison pass cleared.
                                                xNode.ChildNodes.Item(8).InnerText = form11.BDBJ.ToString();
                                                fx3 = new FxSoap().RunSbNew(FxServiceID.SB_ZZ_XGM, xdoc13.InnerXml, GetYJN());
                                                // Only a successful resubmission leads to rewriting
                                                // the three stored report tables keyed 120, 121 and
                                                // 123. On failure fx3 is returned and nothing is
                                                // rewritten.
                                                if (fx3.Flag)
                                                {
                                                    // Starts the 120 table as 24 placeholder rows
                                                    // numbered LC 1 to 24, all four amounts zero, under
                                                    // the BXH of the record returned by GetBsy(sbnf,
                                                    // 120).
                                                    List<OD_ZZ_XGM_ZB> lstzb1 = new List<OD_ZZ_XGM_ZB>();
                                                    //第一步
                                                    OD_BB_BSY bsybBSY = GetBsy(sbnf, 120);
                                                    for (int i = 0; i < 24; i++)
                                                    {
                                                        OD_ZZ_XGM_ZB xgmzb = new OD_ZZ_XGM_ZB();
                                                        xgmzb.BXH = bsybBSY.BXH;
                                                        xgmzb.LC = i + 1;
                                                        xgmzb.BQYSFW = 0;
                                                        xgmzb.BQYSHW = 0;
                                                        xgmzb.LJYSFW = 0;
                                                        xgmzb.LJYSHW = 0;
                                                        lstzb1.Add(xgmzb);
                                                    }
                                                    // Existing rows are read through the BXH of the BSY
                                                    // record found by taxpayer number, type 120 and
                                                    // sbnf. The filter is built by concatenation, e.g.
                                                    // BXH 57 gives the string BXH=57.
                                                    OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().
                                                        GetModel(PublicInfo.Sys_Comp.NSRSBH, 120, sbnf);
                                                    IList<OD_ZZ_XGM_ZB> list = BLLInstance.CreateOD_ZZ_XGM_ZB().
                                                        GetModelList("BXH=" + model.BXH);
                                                    // Stored values are copied into the placeholders by
                                                    // list position, not by LC: the first stored row
                                                    // fills LC 1, the second LC 2, and so on.
                                                    // Placeholders without a stored row keep zero
                                                    // amounts. Each amount is turned into text and read
                                                    // back with GetDecimalFromCellText.
                                                    for (int i = 0; i < list.Count; i++)
                                                    {
                                                        lstzb1[i].BQYSHW = OD_DataConvert.GetDecimalFromCellText(list[i].BQYSHW.ToString());
                                                        lstzb1[i].BQYSFW = OD_DataConvert.GetDecimalFromCellText(list[i].BQYSFW.ToString());
                                                        lstzb1[i].LJYSHW = OD_DataConvert.GetDecimalFromCellText(list[i].LJYSHW.ToString());
                                                        lstzb1[i].LJYSFW = OD_DataConvert.GetDecimalFromCellText(list[i].LJYSFW.ToString());
                                                    }
                                                    // The complete 24-row list is passed to
                                                    // DeleteAddTran under bsybBSY.BXH.
                                                    BLLInstance.CreateOD_ZZ_XGM_ZB().DeleteAddTran(bsybBSY.BXH, lstzb1);
                                                    //第二步
                                                    List<OD_ZZ_XGM_FB01> lstzb2 = new List<OD_ZZ_XGM_FB01>();
                                                    // The 121 table holds a single row, so this loop
                                                    // runs once and builds one placeholder with every
                                                    // amount at zero.
                                                    OD_BB_BSY fb01Bsy = GetBsy(sbnf, 121);
                                                    for (int i = 0; i < 1; i++)
                                                    {
                                                        OD_ZZ_XGM_FB01 fb01 = new OD_ZZ_XGM_FB01();
                                                        fb01.BXH = fb01Bsy.BXH;
                                                        fb01.LC = i + 1;
                                                        fb01.QCYE = 0;
                                                        fb01.BQFSE = 0;
                                                        fb01.BQKCE1 = 0;
                                                        fb01.QMYE = 0;
                                                        fb01.QBSR = 0;
                                                        fb01.BQKCE2 = 0;
                                                        fb01.HSXSE = 0;
                                                        fb01.BHSXSE = 0;
                                                        fb01.L9Qcye = 0;
                                                        fb01.L10Bqfse = 0;
                                                        fb01.L11Bqkce = 0;
                                                        fb01.L12Qmye = 0;
                                                        fb01.L13Qbhssr = 0;
                                                        fb01.L14Bqkce = 0;
                                                        fb01.L15Hsxse = 0;
                                                        fb01.L16Bhsxse = 0;
                                                        lstzb2.Add(fb01);
                                                    }
                                                    // Same read and copy pattern as the 120 table:
                                                    // stored rows for 121 and sbnf fill the one-row list
                                                    // by position through GetDecimalFromCellText.
                                                    OD_BB_BSY model1 = BLLInstance.CreateOD_BB_BSY().
                                                        GetModel(PublicInfo.Sys_Comp.NSRSBH, 121, sbnf);
                                                    IList<OD_ZZ_XGM_FB01> list1 = BLLInstance.CreateOD_ZZ_XGM_FB01().
                                                        GetModelList("BXH=" + model1.BXH);
                                                    for (int i = 0; i < list1.Count; i++)
                                                    {
                                                        lstzb2[i].QCYE = OD_DataConvert.GetDecimalFromCellText(list1[i].QCYE.ToString());
                                                        lstzb2[i].BQFSE = OD_DataConvert.GetDecimalFromCellText(list1[i].BQFSE.ToString());
                                                        lstzb2[i].BQKCE1 = OD_DataConvert.GetDecimalFromCellText(list1[i].BQKCE1.ToString());
                                                        lstzb2[i].QMYE = OD_DataConvert.GetDecimalFromCellText(list1[i].QMYE.ToString());
                                                        lstzb2[i].QBSR = OD_DataConvert.GetDecimalFromCellText(list1[i].QBSR.ToString());
                                                        lstzb2[i].BQKCE2 = OD_DataConvert.GetDecimalFromCellText(list1[i].BQKCE2.ToString());
                                                        lstzb2[i].HSXSE = OD_DataConvert.GetDecimalFromCellText(list1[i].HSXSE.ToString());
                                                        lstzb2[i].BHSXSE = OD_DataConvert.GetDecimalFromCellText(list1[i].BHSXSE.ToString());
                                                        lstzb2[i].L9Qcye = OD_DataConvert.GetDecimalFromCellText(list1[i].L9Qcye.ToString());
                                                        lstzb2[i].L10Bqfse = OD_DataConvert.GetDecimalFromCellText(list1[i].L10Bqfse.ToString());
                                                        lstzb2[i].L11Bqkce = OD_DataConvert.GetDecimalFromCellText(list1[i].L11Bqkce.ToString());
                                                        lstzb2[i].L12Qmye = OD_DataConvert.GetDecimalFromCellText(list1[i].L12Qmye.ToString());
                                                        lstzb2[i].L13Qbhssr = OD_DataConvert.GetDecimalFromCellText(list1[i].L13Qbhssr.ToString());
                                                        lstzb2[i].L14Bqkce = OD_DataConvert.GetDecimalFromCellText(list1[i].L14Bqkce.ToString());
                                                        lstzb2[i].L15Hsxse = OD_DataConvert.GetDecimalFromCellText(list1[i].L15Hsxse.ToString());
                                                        lstzb2[i].L16Bhsxse = OD_DataConvert.GetDecimalFromCellText(list1[i].L16Bhsxse.ToString());
                                                    }
                                                    // The one-row list is passed to DeleteAddTran under
                                                    // fb01Bsy.BXH.
                                                    BLLInstance.CreateOD_ZZ_XGM_FB01().DeleteAddTran(fb01Bsy.BXH, lstzb2);
                                                    //第三步
                                                    List<OD_ZZ_Com_Jmmxb> lstzb3 = new List<OD_ZZ_Com_Jmmxb>();
                                                    // Unlike the fixed 24 and 1 rows above, the 123
                                                    // table gets one placeholder per stored row. An
                                                    // empty stored list therefore hands an empty list to
                                                    // DeleteAddTran.
                                                    OD_BB_BSY fb03Bsy = GetBsy(sbnf, 123);
                                                    OD_BB_BSY model2 = BLLInstance.CreateOD_BB_BSY().
                                                        GetModel(PublicInfo.Sys_Comp.NSRSBH, 123, sbnf);
                                                    IList<OD_ZZ_Com_Jmmxb> list3 = BLLInstance.CreateOD_ZZ_Com_Jmmxb().
                                                        GetModelList("BXH=" + model2.BXH);
                                                    for (int i = 0; i < list3.Count; i++)
                                                    {
                                                        // Each placeholder starts with JmType 0, empty
                                                        // JmxzDM and JmxzMC and zero amounts, numbered LC
                                                        // from 1, and is then overwritten by the second
                                                        // loop.
                                                        OD_ZZ_Com_Jmmxb xgmzb = new OD_ZZ_Com_Jmmxb();
                                                        xgmzb.BXH = fb03Bsy.BXH;
                                                        xgmzb.LC = i + 1;
                                                        xgmzb.JmType = 0;
                                                        xgmzb.JmxzDM = "";
                                                        xgmzb.JmxzMC = "";
                                                        xgmzb.QCYE = 0;
                                                        xgmzb.BQFSE = 0;
                                                        xgmzb.BQYDJSE = 0;
                                                        xgmzb.BQSJDJSE = 0;
                                                        xgmzb.QMYE = 0;
                                                        lstzb3.Add(xgmzb);
                                                    }
                                                    for (int i = 0; i < list3.Count; i++)
                                                    {
                                                        // JmType is copied as is, the two text fields go
                                                        // through ToString, and every amount is read back
                                                        // through GetDecimalFromCellText.
                                                        lstzb3[i].JmType = list3[i].JmType;
                                                        lstzb3[i].JmxzDM = list3[i].JmxzDM.ToString();
                                                        lstzb3[i].JmxzMC = list3[i].JmxzMC.ToString();
                                                        lstzb3[i].QCYE = OD_DataConvert.GetDecimalFromCellText(list3[i].QCYE.ToString());
                                                        lstzb3[i].BQFSE = OD_DataConvert.GetDecimalFromCellText(list3[i].BQFSE.ToString());
                                                        lstzb3[i].BQYDJSE = OD_DataConvert.GetDecimalFromCellText(list3[i].BQYDJSE.ToString());
                                                        lstzb3[i].BQSJDJSE = OD_DataConvert.GetDecimalFromCellText(list3[i].BQSJDJSE.ToString());
                                                        lstzb3[i].QMYE = OD_DataConvert.GetDecimalFromCellText(list3[i].QMYE.ToString());
                                                    }
                                                    // The rebuilt list is passed to DeleteAddTran under
                                                    // fb03Bsy.BXH, which completes the local rewrite
                                                    // before the surcharge step.
                                                    BLLInstance.CreateOD_ZZ_Com_Jmmxb().DeleteAddTran(fb03Bsy.BXH, lstzb3);
                                                }
                                                else
                                                {
                                                    // A failed resubmission is returned unchanged, and
                                                    // the surcharge step does not run.
                                                    return fx3;
                                                }
                                            }
                                            else if (form11.zzl.ToString() == "0")
                                            { // 返回
                                                // zzl "0" returns fx3 as created, with Flag false
                                                // and an empty Value, so the caller gets a failure
                                                // that carries no message.
                                                return fx3;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A failed comparison pass is returned unchanged.
                                        return fxResult1111;
                                    }
                                }
                                else
                                {
                                    // Fixed failure text for a first reply whose sfcbs is not "Y".
                                    fxResult.Value = "一窗式比对失败，未获取抄报税数据，请您先进行抄报税，再进行申报操作。";
                                    return fxResult;
                                }
                            }
                            catch (Exception)
                            {
                                // Rethrows with the original stack trace, leaving logging and
                                // conversion to the outer catch.
                                throw;
                            }

                            #region 附加税
                            // The surcharge section is reached after a comparison with returnBz
                            // other than "N", after a successful resubmission, or after a dialog
                            // that returned a zzl other than "100" or "0".
                            XmlDocument xDoc1111 = new XmlDocument();
                            XmlNode xNode11 = null;
                            FxResult fxResult2 = new FxResult();
                            // When 查看附加申报按钮 is "Y", nothing is sent here. Control leaves every
                            // enclosing block and the method returns frDec, the first VAT reply.
                            string fjssb = new OD_SB_Config().GetValue(EnumOD_SB_Config.查看附加申报按钮);
                            if (fjssb == "Y")
                            {
                            }
                            else
                            {
                                // Loads the surcharge request template, whose nodes are then
                                // filled by child index, so their order in the file must match the
                                // indexes used below.
                                xDoc1111.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\TaxMLBw_HXZG_SB_CJS_Request_V1.0.xml"));

                                // The BSY record for type 130 and sbnf gives the BXH of both
                                // stored surcharge tables. Fjsfb_1 supplies header fields from its
                                // first row, and Fjsfb_2 supplies one grid row per record.
                                OD_BB_BSY bsyModel = BLLInstance.CreateOD_BB_BSY().
                                    GetModel(PublicInfo.Sys_Comp.NSRSBH, 130, sbnf);

                                List<OD_ZZ_Com_Fjsfb_1> Fjslstzb1 = BLLInstance.CreateOD_ZZ_Com_Fjsfb_1().
                                    GetModelList("BXH=" + bsyModel.BXH.ToString());

                                List<OD_ZZ_Com_Fjsfb_2> Fjslstzb2 = BLLInstance.CreateOD_ZZ_Com_Fjsfb_2().
                                    GetModelList("BXH=" + bsyModel.BXH.ToString());

                                //xml开始
                                //填充申报表头（SBBTJ）
                                //申报表头
                                xNode11 = SBBW_XmlOpr.GetNodeByPath(xDoc1111, "taxML/fjsSbbdxxVO/fjssbb/fjsnsrxxForm");
                                // Header children by position: 0 takes the fixed "11", 1 the
                                // taxpayer number, 2 today's date as yyyy-MM-dd, 3 the taxpayer
                                // name, and 4 and 5 the period start and end chosen above.
                                xNode11.ChildNodes.Item(0).InnerText = "11";
                                xNode11.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                                xNode11.ChildNodes.Item(2).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                                xNode11.ChildNodes.Item(3).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                                xNode11.ChildNodes.Item(4).InnerText = QSRQ;
                                xNode11.ChildNodes.Item(5).InnerText = JSRQ;
                                // DJLB "0" in the first stored row sends "2" in child 6, and any
                                // other DJLB sends "1".
                                if (Fjslstzb1[0].DJLB.ToString() == "0")
                                {
                                    xNode11.ChildNodes.Item(6).InnerText = "2";
                                }
                                else
                                {
                                    xNode11.ChildNodes.Item(6).InnerText = "1";
                                }

                                // Child 7 receives the second space-separated token of DJZCLXDM,
                                // e.g. "A B" sends "B". An empty DJZCLXDM leaves the template text
                                // in place.
                                if (Fjslstzb1[0].DJZCLXDM.ToString() != "" && Fjslstzb1[0].DJZCLXDM.ToString() != null)
                                {
                                    string[] gjdq = Fjslstzb1[0].DJZCLXDM.ToString().Split(' ');
                                    xNode11.ChildNodes.Item(7).InnerText = gjdq[1].ToString();
                                }
                                // Maps the document-type name in SFZJLXDM to its code by exact
                                // string match, e.g. "单位" gives 100, and both "居民身份证" and "身份证"
                                // give 201. The tests are separate ifs, but the listed names are
                                // all different, so at most one matches. An unlisted or empty name
                                // leaves zjlx empty.
                                string zjlx = "";
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals(""))
                                {
                                    zjlx = "";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("单位"))
                                {
                                    zjlx = "100";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("组织机构代码证"))
                                {
                                    zjlx = "101";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("营业执照"))
                                {
                                    zjlx = "102";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("税务登记证"))
                                {
                                    zjlx = "103";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("其他单位证件"))
                                {
                                    zjlx = "199";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("个人"))
                                {
                                    zjlx = "200";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("居民身份证") || Fjslstzb1[0].SFZJLXDM.ToString().Equals("身份证"))
                                {
                                    zjlx = "201";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("军官证"))
                                {
                                    zjlx = "202";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("武警警官证"))
                                {
                                    zjlx = "203";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("士兵证"))
                                {
                                    zjlx = "204";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("军队离退休干部证"))
                                {
                                    zjlx = "205";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("残疾人证"))
                                {
                                    zjlx = "206";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("残疾军人证（1-8级）"))
                                {
                                    zjlx = "207";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("外国护照"))
                                {
                                    zjlx = "208";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("港澳居民来往内地通行证"))
                                {
                                    zjlx = "210";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("中华人民共和国往来港澳通行证"))
                                {
                                    zjlx = "212";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("台湾居民来往大陆通行证"))
                                {
                                    zjlx = "213";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("大陆居民往来台湾通行证"))
                                {
                                    zjlx = "214";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("外国人居留证"))
                                {
                                    zjlx = "215";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("外交官证"))
                                {
                                    zjlx = "216";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("使（领事）馆证"))
                                {
                                    zjlx = "217";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("海员证"))
                                {
                                    zjlx = "218";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("香港永久性居民身份证"))
                                {
                                    zjlx = "219";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("台湾身份证"))
                                {
                                    zjlx = "220";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("澳门特别行政区永久性居民身份证"))
                                {
                                    zjlx = "221";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("外国人身份证件"))
                                {
                                    zjlx = "222";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("就业失业登记证"))
                                {
                                    zjlx = "224";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("退休证"))
                                {
                                    zjlx = "225";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("离休证"))
                                {
                                    zjlx = "226";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("中国护照"))
                                {
                                    zjlx = "227";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("城镇退役士兵自谋职业证"))
                                {
                                    zjlx = "228";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("随军家属身份证明"))
                                {
                                    zjlx = "229";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("中国人民解放军军官转业证书"))
                                {
                                    zjlx = "230";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("中国人民解放军义务兵退出现役证"))
                                {
                                    zjlx = "231";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("中国人民解放军士官退出现役证"))
                                {
                                    zjlx = "232";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("外国人永久居留证"))
                                {
                                    zjlx = "233";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("就业创业证"))
                                {
                                    zjlx = "234";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("香港特别行政区护照"))
                                {
                                    zjlx = "235";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("澳门特别行政区护照"))
                                {
                                    zjlx = "236";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("医学出生证明"))
                                {
                                    zjlx = "291";
                                }
                                if (Fjslstzb1[0].SFZJLXDM.ToString().Equals("其他个人证件"))
                                {
                                    zjlx = "299";
                                }
                                // Child 8 takes the code chosen above and child 9 the first stored
                                // row's SFZJHM as text.
                                xNode11.ChildNodes.Item(8).InnerText = zjlx;
                                xNode11.ChildNodes.Item(9).InnerText = Fjslstzb1[0].SFZJHM.ToString();

                                // Child 10 takes the second space-separated token of SSHYDM, in
                                // the same way as child 7, and child 11 takes LXFS.
                                if (Fjslstzb1[0].SSHYDM.ToString() != "" && Fjslstzb1[0].SSHYDM.ToString() != null)
                                {
                                    string[] gjdq1 = Fjslstzb1[0].SSHYDM.ToString().Split(' ');
                                    xNode11.ChildNodes.Item(10).InnerText = gjdq1[1].ToString();
                                }
                                xNode11.ChildNodes.Item(11).InnerText = Fjslstzb1[0].LXFS.ToString();
         
                                ////申报表头结束
                                //附加税申报数据
                                xNode11 = SBBW_XmlOpr.GetNodeByPath(xDoc1111, "taxML/fjsSbbdxxVO/fjssbb/sbxxGrid");
                                // The template grid holds one row element, and N stored rows
                                // append N-1 copies of that first row, e.g. 3 rows append 2 copies
                                // for 3 in total. With no stored rows, the template row is sent
                                // unfilled.
                                if (Fjslstzb2.Count > 0)
                                {
                                 
                                    for (int i = 1; i < Fjslstzb2.Count; i++)
                                    {
                                        xNode11.AppendChild(xNode11.ChildNodes.Item(0).Clone());//复制节点
                                    }
                                    for (int i = 0; i < Fjslstzb2.Count; i++)
                                    {
                                        // Row children by position: 0 is the row number from 1, 1
                                        // the first five characters of SFZLX, and 2 the full
                                        // SFZLX. The money fields are written with format "0.00",
                                        // so 12.5 becomes "12.50".
                                        xNode11.ChildNodes[i].ChildNodes.Item(0).InnerText = Convert.ToString(i + 1);
                                        xNode11.ChildNodes[i].ChildNodes.Item(1).InnerText = Fjslstzb2[i].SFZLX.ToString().Substring(0, 5);
                                        xNode11.ChildNodes[i].ChildNodes.Item(2).InnerText = Fjslstzb2[i].SFZLX.ToString();
                                        xNode11.ChildNodes[i].ChildNodes.Item(3).InnerText = Fjslstzb2[i].YBZZS.Value.ToString("0.00");
                                        xNode11.ChildNodes[i].ChildNodes.Item(4).InnerText = Fjslstzb2[i].MDSE.Value.ToString("0.00");
                                        xNode11.ChildNodes[i].ChildNodes.Item(5).InnerText = Fjslstzb2[i].XFSE.Value.ToString("0.00");
                                        xNode11.ChildNodes[i].ChildNodes.Item(6).InnerText = Fjslstzb2[i].YYSE.Value.ToString("0.00");
                                        xNode11.ChildNodes[i].ChildNodes.Item(7).InnerText = Fjslstzb2[i].HJ.Value.ToString("0.00");
                                        // SLHZSL is multiplied by 100 as a double and sent without
                                        // a format, so 0.5 becomes "50".
                                        xNode11.ChildNodes[i].ChildNodes.Item(8).InnerText = (double.Parse(Fjslstzb2[i].SLHZSL.Value.ToString()) * 100).ToString();
                                        xNode11.ChildNodes[i].ChildNodes.Item(9).InnerText = Fjslstzb2[i].BQYNSE.Value.ToString("0.00");
                                        // JMXZDM is sent as text. JME, BQYJSE and BQYBTSE follow
                                        // as two-decimal amounts in children 11 to 13.
                                        xNode11.ChildNodes[i].ChildNodes.Item(10).InnerText = Fjslstzb2[i].JMXZDM.ToString();
                                        xNode11.ChildNodes[i].ChildNodes.Item(11).InnerText = Fjslstzb2[i].JME.Value.ToString("0.00");
                                        xNode11.ChildNodes[i].ChildNodes.Item(12).InnerText = Fjslstzb2[i].BQYJSE.Value.ToString("0.00");
                                        xNode11.ChildNodes[i].ChildNodes.Item(13).InnerText = Fjslstzb2[i].BQYBTSE.Value.ToString("0.00");
                                    }
                                }
                                //附加税申报数据结束

                                // <fjsslxxForm>
                                //填充受理信息
                                xNode11 = SBBW_XmlOpr.GetNodeByPath(xDoc1111, "taxML/fjsSbbdxxVO/fjssbb/fjsslxxForm");
                                // Children of fjsslxxForm: 0 takes NSRQZ and 1 takes DLRSFZH from
                                // the first stored row, 2 and 4 take fixed strings, and 3 takes
                                // today's date as yyyy-MM-dd.
                                xNode11.ChildNodes.Item(0).InnerText = Fjslstzb1[0].NSRQZ.ToString();
                                xNode11.ChildNodes.Item(1).InnerText = Fjslstzb1[0].DLRSFZH.ToString();
                                xNode11.ChildNodes.Item(2).InnerText = "22300gdfwt0";
                                xNode11.ChildNodes.Item(3).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                                xNode11.ChildNodes.Item(4).InnerText = "22300000000";

                                #region 省核心报文
                                XmlNode xmlNode = null;
                                // The first child of sbSBbcTjqtxxVO receives the company's FxDjxh
                                // before the packet is sent.
                                xmlNode = SBBW_XmlOpr.GetNodeByPath(xDoc1111, "taxML/sbSBbcTjqtxxVO");
                                xmlNode.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.FxDjxh;
                                // Sends the filled surcharge packet with service id
                                // SJJZ.SB.sbSubmit.FjsfYth.
                                fxResult2 = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.FjsfYth", xDoc1111.InnerXml, GetYJN());
                                // Both outcomes call WriteSBGLXGM with "增值税", "1" and
                                // GetSQ("增值税"), then rebuild the Qingce form and refresh it. Only
                                // success goes on to rewrite the stored surcharge tables, while
                                // failure returns fxResult2 right after the refresh.
                                if (!fxResult2.Flag)
                                {
                                    WriteSBGLXGM("增值税", "1", GetSQ("增值税"));
                                    new frmODWelcome().ConstructFxQingce();
                                    // The refresh runs only when FxObjTemp.FrmQingce implements
                                    // IFxRfsQingce, and is skipped without notice otherwise.
                                    IFxRfsQingce frmQingce = FxObjTemp.FrmQingce as IFxRfsQingce;
                                    if (frmQingce != null)
                                        frmQingce.RefreshQc();
                                    return fxResult2;
                                }
                                else
                                {
                                    WriteSBGLXGM("增值税", "1", GetSQ("增值税"));
                                    new frmODWelcome().ConstructFxQingce();
                                    IFxRfsQingce frmQingce = FxObjTemp.FrmQingce as IFxRfsQingce;
                                    if (frmQingce != null)
                                        frmQingce.RefreshQc();
                                }
                                #endregion
                                
                                #region 附加税FB1
                                // Rebuilds the Fjsfb_1 table as 24 placeholders with empty text
                                // and DJLB 0 under the BXH of GetBsy(sbnf, 130).
                                List<OD_ZZ_Com_Fjsfb_1> lstzb1 = new List<OD_ZZ_Com_Fjsfb_1>();
                                //第一步
                                OD_BB_BSY bsybBSY = GetBsy(sbnf, 130);
                                for (int i = 0; i < 24; i++)
                                {
                                    OD_ZZ_Com_Fjsfb_1 xgmzb = new OD_ZZ_Com_Fjsfb_1();
                                    xgmzb.BXH = bsybBSY.BXH;
                                    xgmzb.LC = i + 1;
                                    xgmzb.MC = "";
                                    xgmzb.DJLB = 0;
                                    xgmzb.DJZCLXMC = "";
                                    xgmzb.DJZCLXDM = "";
                                    xgmzb.SSHYMC = "";
                                    xgmzb.SSHYDM = "";
                                    xgmzb.SFZJLXMC = "";
                                    xgmzb.SFZJLXDM = "";
                                    xgmzb.SFZJHM = "";
                                    xgmzb.LXFS = "";
                                    xgmzb.NSRQZ = "";
                                    xgmzb.DLRQZ = "";
                                    xgmzb.DLRSFZH = "";
                                    lstzb1.Add(xgmzb);
                                }
                                OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().
                                    GetModel(PublicInfo.Sys_Comp.NSRSBH, 130, sbnf);
                                IList<OD_ZZ_Com_Fjsfb_1> list = BLLInstance.CreateOD_ZZ_Com_Fjsfb_1().
                                    GetModelList("BXH=" + model.BXH);
                                // Stored Fjsfb_1 rows are copied over the placeholders by
                                // position, with text fields through ToString and DJLB as is.
                                // Placeholders beyond the stored count stay empty.
                                for (int i = 0; i < list.Count; i++)
                                {
                                    lstzb1[i].MC = list[i].MC.ToString();
                                    lstzb1[i].DJLB = list[i].DJLB;
                                    lstzb1[i].DJZCLXMC = list[i].DJZCLXMC.ToString();
                                    lstzb1[i].DJZCLXDM = list[i].DJZCLXDM.ToString();
                                    lstzb1[i].SSHYMC = list[i].SSHYMC.ToString();
                                    lstzb1[i].SSHYDM = list[i].SSHYDM.ToString();
                                    lstzb1[i].SFZJLXMC = list[i].SFZJLXMC.ToString();
                                    lstzb1[i].SFZJLXDM = list[i].SFZJLXDM.ToString();
                                    lstzb1[i].SFZJHM = list[i].SFZJHM.ToString();
                                    lstzb1[i].LXFS = list[i].LXFS.ToString();
                                    lstzb1[i].NSRQZ = list[i].NSRQZ.ToString();
                                    lstzb1[i].DLRQZ = list[i].DLRQZ.ToString();
                                    lstzb1[i].DLRSFZH = list[i].DLRSFZH.ToString();
                                }
                                BLLInstance.CreateOD_ZZ_Com_Fjsfb_1().DeleteAddTran(bsybBSY.BXH, lstzb1);
                                #endregion

                                #region 附加税FB2
                                // Fjsfb_2 gets one placeholder per stored row, with no fixed
                                // count. The rows reuse bsybBSY.BXH from the Fjsfb_1 step rather
                                // than calling GetBsy again.
                                List<OD_ZZ_Com_Fjsfb_2> lstzb2 = new List<OD_ZZ_Com_Fjsfb_2>();
                                //第一步
                                OD_BB_BSY model3 = BLLInstance.CreateOD_BB_BSY().
                                    GetModel(PublicInfo.Sys_Comp.NSRSBH, 130, sbnf);
                                IList<OD_ZZ_Com_Fjsfb_2> list2 = BLLInstance.CreateOD_ZZ_Com_Fjsfb_2().
                                    GetModelList("BXH=" + model3.BXH);
                                for (int i = 0; i < list2.Count; i++)
                                {
                                    OD_ZZ_Com_Fjsfb_2 xgmzb = new OD_ZZ_Com_Fjsfb_2();
                                    xgmzb.BXH = bsybBSY.BXH;
                                    xgmzb.LC = i + 1;
                                    xgmzb.SFZMC = "";
                                    xgmzb.SFZLX = "";
                                    xgmzb.YBZZS = 0;
                                    xgmzb.MDSE = 0;
                                    xgmzb.XFSE = 0;
                                    xgmzb.YYSE = 0;
                                    xgmzb.HJ = 0;
                                    xgmzb.SLHZSL = 0;
                                    xgmzb.BQYNSE = 0;
                                    xgmzb.JMXZMC = "";
                                    xgmzb.JMXZDM = "";
                                    xgmzb.JME = 0;
                                    xgmzb.BQYJSE = 0;
                                    xgmzb.BQYBTSE = 0;
                                    lstzb2.Add(xgmzb);
                                }
                                // SFZLX is copied without conversion, the names and JMXZDM through
                                // ToString, and each amount through GetDecimalFromCellText.
                                for (int i = 0; i < list2.Count; i++)
                                {
                                    lstzb2[i].SFZMC = list2[i].SFZMC.ToString();
                                    lstzb2[i].SFZLX = list2[i].SFZLX;
                                    lstzb2[i].YBZZS = OD_DataConvert.GetDecimalFromCellText(list2[i].YBZZS.ToString());
                                    lstzb2[i].MDSE = OD_DataConvert.GetDecimalFromCellText(list2[i].MDSE.ToString());
                                    lstzb2[i].XFSE = OD_DataConvert.GetDecimalFromCellText(list2[i].XFSE.ToString());
                                    lstzb2[i].YYSE = OD_DataConvert.GetDecimalFromCellText(list2[i].YYSE.ToString());
                                    lstzb2[i].HJ = OD_DataConvert.GetDecimalFromCellText(list2[i].HJ.ToString());
                                    lstzb2[i].SLHZSL = OD_DataConvert.GetDecimalFromCellText(list2[i].SLHZSL.ToString());
                                    lstzb2[i].BQYNSE = OD_DataConvert.GetDecimalFromCellText(list2[i].BQYNSE.ToString());
                                    lstzb2[i].JMXZMC = list2[i].JMXZMC.ToString();
                                    lstzb2[i].JMXZDM = list2[i].JMXZDM.ToString();
                                    lstzb2[i].JME = OD_DataConvert.GetDecimalFromCellText(list2[i].JME.ToString());
                                    lstzb2[i].BQYJSE = OD_DataConvert.GetDecimalFromCellText(list2[i].BQYJSE.ToString());
                                    lstzb2[i].BQYBTSE = OD_DataConvert.GetDecimalFromCellText(list2[i].BQYBTSE.ToString());
                                }
                                // The rebuilt Fjsfb_2 list goes to DeleteAddTran under the same
                                // BXH as Fjsfb_1.
                                BLLInstance.CreateOD_ZZ_Com_Fjsfb_2().DeleteAddTran(bsybBSY.BXH, lstzb2);
                                #endregion
                                // On this path the caller receives the surcharge service's
                                // successful result, not the VAT reply.
                                return fxResult2;
                            }
                            #endregion
                        }
                        else
                        {
                            // The first VAT submission failed, so its result is returned
                            // unchanged.
                            return frDec;
                        }
                    }
                    else
                    {
                        // The surcharge query's sbbz was not "Y", so only the VAT submission and
                        // comparison run, with no local rewrite and no surcharge filing.
                        return DeclareXgmWithBd(custom);
                    }
                }
                else if (new OD_SB_Config().GetValue(EnumOD_SB_Config.附加税抄报) == "N"
                    || new OD_SB_Config().GetValue(EnumOD_SB_Config.附加税抄报) == "")
                {
                    // An 附加税抄报 setting of "N" or empty takes the same plain VAT path. Any other
                    // setting matches neither branch and ends at the return below.
                    return DeclareXgmWithBd(custom);
                }

                #endregion

                // Reached when 附加税抄报 has a value other than "Y", "N" or empty, in which case frDec
                // is still Flag false with an empty Value. It is also reached after the VAT path
                // when 查看附加申报按钮 is "Y", in which case it carries the first VAT reply.
                return frDec;
            }
            catch (Exception ex)
            {
                // Logs the exception and converts it into a failed FxResult, so callers of
                // LoadXGM0SB receive a result instead of an exception.
                Pelbevio.eTax.Common.Utility.Log.Error(ex);
                return new FxResult()
                {
                    Flag = false,
                    Value = ex.Message
                };
            }
        }

        // 进行增值税申报及一窗式比对（不回写报表数据）
        private FxResult DeclareXgmWithBd(string custom)
        {
            // This first submission sits outside the method's try, so an exception here reaches
            // the caller. When called from LoadXGM0SB, that caller's catch logs it.
            FxResult frDec = new FxSoap().RunSbNew(FxServiceID.SB_ZZ_XGM, custom, GetYJN());
            if (!frDec.Flag)
            {
                return frDec;
            }
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.LoadXml(frDec.Value);
                XmlNode node = XmlOpr.GetNodeByPath(xDoc, "taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/sfcbs");
                // The comparison runs only when sfcbs in the first reply is "Y". Any other text
                // returns the fixed message with Flag false.
                if (node.InnerText != "Y")
                {
                    return new FxResult()
                    {
                        Flag = false,
                        Value = "一窗式比对失败，未获取抄报税数据，请您先进行抄报税，再进行申报操作。"
                    };
                }
                // 进行一窗式比对
                XmlDocument xDocBd = new XmlDocument();
                // A fresh copy of custom is parsed for the comparison pass, so the later
                // resubmission can start again from the unchanged packet.
                xDocBd.InnerXml = custom;
                XmlNode xNode = SBBW_XmlOpr.GetNodeByPath(xDocBd, "taxML/sbbcTjqtxxVO");
                // The ninth child (index 8) of sbbcTjqtxxVO is cleared by position for the
                // comparison pass, as on the full path.
                xNode.ChildNodes.Item(8).InnerText = "";
                FxResult fxResultBd = new FxSoap().RunSbNew(FxServiceID.SB_ZZ_XGM, xDocBd.InnerXml, GetYJN());
                if (!fxResultBd.Flag)
                {
                    return fxResultBd;
                }
                XmlDocument xDocRet = new XmlDocument();
                xDocRet.LoadXml(fxResultBd.Value);
                XmlNode nodeBz = XmlOpr.GetNodeByPath(xDocRet, "taxML/SBSaveReturnVO/returnBz");
                // returnBz "N" opens the comparison dialog. Any other value skips it, and the
                // method ends by returning the first reply.
                if (nodeBz.InnerText == "N")
                { // 比对结果
                    frmOD_SB_BdMx formBd = new frmOD_SB_BdMx();
                    formBd.XmlStr = xDocRet.InnerXml;
                    formBd.TopMost = true;
                    formBd.ShowDialog();
                    FxResult fxResultCk = new FxResult()
                    {
                        Flag = false,
                        Value = String.Empty
                    };
                    // zzl "100" resubmits with the dialog's BDBJ in the cleared slot and returns
                    // that result directly. No stored rows are rewritten on this path.
                    if (formBd.zzl.ToString() == "100")
                    {
                        XmlDocument xDocCk = new XmlDocument();
                        xDocCk.InnerXml = custom;
                        xNode = SBBW_XmlOpr.GetNodeByPath(xDocCk, "taxML/sbbcTjqtxxVO");
                        xNode.ChildNodes.Item(8).InnerText = formBd.BDBJ.ToString();
                        return new FxSoap().RunSbNew(FxServiceID.SB_ZZ_XGM, xDocCk.InnerXml, GetYJN());
                    }
                    // zzl "0" returns a failure with Flag false and an empty Value, so the caller
                    // gets no message text.
                    if (formBd.zzl.ToString() == "0")
                    { // 返回
                        return fxResultCk;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions raised after the first submission are logged and returned as a failed
                // FxResult carrying the exception message.
                Pelbevio.eTax.Common.Utility.Log.Error(ex);
                return new FxResult()
                {
                    Flag = false,
                    Value = ex.Message
                };
            }
            // Reached when no dialog was needed or when the dialog returned another zzl value.
            // In each case the first submission's reply is returned.
            return frDec;
        }
        #endregion
    }
}
