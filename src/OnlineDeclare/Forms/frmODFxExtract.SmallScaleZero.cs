/*
 * Submits the small-scale VAT declaration message built by SB_PackData_ZZ to the tax service
 * through FxSoap and reports the outcome as an FxResult; the method is one part of the
 * frmODFxExtract form. LoadXGM0SB sends the same message up to three times: first unchanged, then
 * with the level field cleared to run the one-window comparison, then with the level the user
 * picks in ComparisonResultForm. The OnlieDeclareSxcx setting picks the path. With "Y", a
 * surcharge status query decides whether the run also rewrites the local main, FB01 and relief
 * tables and then posts a surcharge return built from the stored surcharge rows. Exceptions are
 * logged and turned into a failed FxResult that carries the exception message.
 */
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.DBUtility;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclare.Forms.Declaration;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.POIFS.FileSystem;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmODFxExtract : Form, IFxRfsQingce
    {
        #region --中小微--
        /// <summary>
        /// 生成式样按钮，获取增信息并，写入表
        /// </summary>
        /// <returns></returns>
        private FxResult LoadXGM0SB()
        {
            // The outer try spans the whole body. Exceptions that the inner catches do not handle
            // end in the catch at the bottom as a failed FxResult holding ex.Message. These
            // include failures in the config reads, the surcharge query and the whole surcharge
            // step.
            try
            {
                // bw is built once and never changed. Each later submission starts from it, either
                // sent as it is or parsed into a fresh XmlDocument, so edits made for one call
                // never carry into another.
                string bw = new SB_PackData_ZZ().GetBwData(GetYJN());
                // result starts as a failure with an empty Value. If OnlieDeclareSxcx holds
                // something other than "Y", "N" or empty, no branch runs and this initial value is
                // what the method returns at the end.
                FxResult result = new FxResult
                {
                    Flag = false,
                    Value = String.Empty
                };
                XmlDocument resultXmlSoap = new XmlDocument();//定义http接口xml返回结果
                XmlDocument resultXmlYC = new XmlDocument();//结果 一窗报税
                XmlNode tmpNode = null;
                string bsyzq = string.Empty;//报税月（20）报税季（30）

                // result1 only carries the message for the case where no tax-copy data exists. It
                // keeps Flag false so the caller treats that case as a failure.
                FxResult result1 = new FxResult
                {
                    Flag = false,
                    Value = String.Empty
                };

                Pelbevio.eTax.Common.Model.Sys_Comp NSRXX = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;
                string SBMBG3 = Application.StartupPath + @"\Temp_OD_SB";

                string BGN = "";
                string END = "";

                // Only 20 and 30 fill in the period. Any other ZZ_XGMLX leaves bsyzq, BGN and END
                // empty, so every later record lookup uses an empty period and the surcharge
                // header gets empty start and end dates.
                if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                {
                    bsyzq = OD_SB_Date.MonthString;
                    BGN = OD_SB_Date.MonthStartString;
                    END = OD_SB_Date.MonthEndString;

                }
                // Both checks read the same field and 20 and 30 exclude each other, so at most one
                // of the two blocks runs.
                if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                {
                    bsyzq = OD_SB_Date.SeasonString;
                    BGN = OD_SB_Date.SeasonStartString;
                    END = OD_SB_Date.SeasonEndString;
                }

                // With "Y", a surcharge status query runs before the declaration. Its sbbz answer
                // chooses between two paths. The full path also saves the local tables and sends
                // the surcharge return. The other path only declares.
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.OnlieDeclareSxcx) == "Y")
                {
                    // The fjsf.xml template is loaded into resultXmlSoap only to obtain its text.
                    // resultXmlSoap is later reassigned to the parsed declaration response.
                    resultXmlSoap.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\fjsf.xml"));
                    string xmlStrCxsx = resultXmlSoap.InnerXml.ToString();
                    // The single placeholder in the template is replaced with a fixed code before
                    // the query is sent. No other part of the template is changed.
                    xmlStrCxsx = xmlStrCxsx.Replace("---zzxm---", "10101");
                    FxResult resultCx = new FxSoap().RunSbNew("C00.TY.SFYZ.fjsfsbxxcx", xmlStrCxsx, GetYJN());
                    // The answer text is parsed as it comes back. A failed query whose Value is
                    // not XML throws here and reaches the outer catch.
                    XmlDocument xmlcx = new XmlDocument { InnerXml = resultCx.Value };
                    XmlNodeList sbbzNodes = xmlcx.GetElementsByTagName("sbbz");
                    // Only the first sbbz element is read. If the answer has none, Item(0) returns
                    // null and reading InnerXml throws into the outer catch.
                    string bbcx = sbbzNodes.Item(0).InnerXml;
                    // Only the exact text "Y" takes the full path. Any other text, including an
                    // empty one, takes the declaration-only path in the else below.
                    if (bbcx == "Y")
                    {
                        // The first submission sends the unchanged message. Its response tells
                        // whether tax-copy data exists for the comparison. A failed submission is
                        // returned as it is by the else further down.
                        result = new FxSoap().RunSbNew(FxServiceID.SB_ZZ_XGM, bw, GetYJN());//主表
                        if (result.Flag == true)
                        {
                            try
                            {
                                resultXmlSoap = new XmlDocument { InnerXml = result.Value };//定义http接口xml返回结果
                                // The first response must hold "Y" in sfcbs. Otherwise the method
                                // stops with result1's message, and nothing is saved or sent
                                // further.
                                XmlNode sfcbs = XmlOpr.GetNodeByPath(resultXmlSoap, "taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/sfcbs");
                                if (sfcbs.InnerText == "Y")
                                {
                                    FxResult resultYC = new FxResult
                                    {
                                        Flag = false,
                                        Value = String.Empty
                                    };//定义http接口xml返回结果
                                    // Each submission parses its own copy of bw, so the level
                                    // written into one document never reaches the next one.
                                    XmlDocument doc = new XmlDocument { InnerXml = bw };   //获得taxml文本
                                    // The ninth child of sbbcTjqtxxVO holds the declaration level.
                                    // Clearing it makes this second submission a comparison run
                                    // without a chosen level. The field is found only by position,
                                    // so the message's child order must stay as it is.
                                    tmpNode = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/sbbcTjqtxxVO");
                                    tmpNode.ChildNodes.Item(8).InnerText = ""; //表明申报的等级为空
                                    // This second submission returns the comparison outcome. A
                                    // failure is returned by the else below, before any table is
                                    // touched.
                                    resultYC = new FxSoap().RunSbNew(FxServiceID.SB_ZZ_XGM, doc.InnerXml, GetYJN()); //调用一窗比对通过一窗比对
                                    if (resultYC.Flag == true)
                                    {


                                        resultXmlYC = new XmlDocument { InnerXml = resultYC.Value };//定义http接口xml返回结果
                                        XmlNode returnBz = XmlOpr.GetNodeByPath(resultXmlYC, "taxML/SBSaveReturnVO/returnBz");
                                        XmlNode bdjg = XmlOpr.GetNodeByPath(resultXmlYC, "taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/bdjgmxGrid");
                                        StringBuilder Bdjg = new StringBuilder();

                                        // Only returnBz "N" opens the dialog. Any other value
                                        // skips it. On this path, control then goes straight to
                                        // the surcharge step and does not rewrite the local
                                        // tables.
                                        if (returnBz.InnerText == "N")
                                        {


                                            //加入比对结果表
                                            ComparisonResultForm frmSbbd = new ComparisonResultForm { XmlStr = resultXmlYC.InnerXml };
                                            frmSbbd.TopMost = true;
                                            // ShowDialog blocks until the user closes the dialog.
                                            // ContinueCode and ComparisonFlag are read only after
                                            // that. TopMost keeps the dialog above other windows
                                            // while it is open.
                                            frmSbbd.ShowDialog();

                                            // resultBC stays a failure with an empty Value unless
                                            // the third submission runs. The "0" branch returns it
                                            // in that state.
                                            FxResult resultBC = new FxResult
                                            {
                                                Flag = false,
                                                Value = String.Empty
                                            };//定义http接口xml返回结果

                                            // "100" resubmits with the level the user chose. "0"
                                            // stops with an empty failure. Any other code falls
                                            // through to the surcharge step without saving tables.
                                            if (frmSbbd.ContinueCode.ToString() == "100")
                                            {
                                                XmlDocument docbc = new XmlDocument { InnerXml = bw };   //获得taxml文本
                                                tmpNode = SBBW_XmlOpr.GetNodeByPath(docbc, "taxML/sbbcTjqtxxVO");
                                                // The level chosen in the dialog goes into the same
                                                // ninth child, written into a fresh copy of bw.
                                                tmpNode.ChildNodes.Item(8).InnerText = frmSbbd.ComparisonFlag.ToString() ?? ""; //表明本次申报的等级
                                                resultBC = new FxSoap().RunSbNew(FxServiceID.SB_ZZ_XGM, docbc.InnerXml, GetYJN()); //调用一窗比对通过一窗比对
                                                // Only a successful third submission rewrites the
                                                // local tables. If it fails, the method returns
                                                // before anything is saved.
                                                if (resultBC.Flag == true)
                                                {



                                                    //保存数据
                                                    List<OD_ZZ_XGM_ZB> mList = new List<OD_ZZ_XGM_ZB>();
                                                    // Main table: 24 zero rows numbered LC 1 to 24 are
                                                    // created under the BXH that GetBsy returns. They
                                                    // are then overlaid, by position, with the rows
                                                    // already stored for this period.
                                                    OD_BB_BSY bsyMx = GetBsy(bsyzq, (int)OD_ZZ_XGM_Bxid._ZB);//报送ID  
                                                    for (int i = 0; i < 24; i++)
                                                    {
                                                        OD_ZZ_XGM_ZB Model = new OD_ZZ_XGM_ZB();
                                                        Model.BXH = bsyMx.BXH;
                                                        Model.LC = i + 1; 
                                                        Model.BQYSFW = 0;
                                                        Model.BQYSHW = 0;
                                                        Model.LJYSFW = 0;
                                                        Model.LJYSHW = 0;
                                                        mList.Add(Model);
                                                    }
                                                    //删除后重新添加
                                                    OD_BB_BSY Mode0 = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, (int)OD_ZZ_XGM_Bxid._ZB, bsyzq);//报送ID           
                                                    // Stored rows are read through the BXH of the record
                                                    // that GetModel finds for the same taxpayer, table
                                                    // and period. Stored row i overwrites mList[i], so
                                                    // the first stored row fills LC 1. More than 24
                                                    // stored rows would index past mList and throw,
                                                    // ending in the inner catch.
                                                    IList<OD_ZZ_XGM_ZB> ModelList0 = BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList("BXH=" + Mode0.BXH);
                                                    for (int i = 0; i < ModelList0.Count; i++)
                                                    {
                                                        // Each stored amount is turned into text and back
                                                        // through GetDecimalFromCellText before it is
                                                        // written again, so the rewrite keeps the stored
                                                        // values.
                                                        mList[i].BQYSHW = (decimal?)OD_DataConvert.GetDecimalFromCellText(ModelList0[i].BQYSHW.ToString());
                                                        mList[i].BQYSFW = (decimal?)OD_DataConvert.GetDecimalFromCellText(ModelList0[i].BQYSFW.ToString());
                                                        mList[i].LJYSHW = (decimal?)OD_DataConvert.GetDecimalFromCellText(ModelList0[i].LJYSHW.ToString());
                                                        mList[i].LJYSFW = (decimal?)OD_DataConvert.GetDecimalFromCellText(ModelList0[i].LJYSFW.ToString());
                                                    }
                                                    // The full 24-row list is handed to DeleteAddTran
                                                    // under bsyMx.BXH. The key used to read the old rows
                                                    // is Mode0.BXH, from the separate GetModel lookup.
                                                    BLLInstance.CreateOD_ZZ_XGM_ZB().DeleteAddTran(bsyMx.BXH, mList);

                                                    //4.2
                                                    //保存数据
                                                    List<OD_ZZ_XGM_FB01> mList2 = new List<OD_ZZ_XGM_FB01>();
                                                    // The FB01 table keeps a single row because the loop
                                                    // runs once. Only one stored row can be overlaid; a
                                                    // second stored row would index past mList2 and
                                                    // throw into the inner catch. The L9 to L16 amount
                                                    // columns are cleared and copied the same way as the
                                                    // first eight.
                                                    OD_BB_BSY bsyMx2 = GetBsy(bsyzq, (int)OD_ZZ_XGM_Bxid._FB01);//报送ID  
                                                    for (int i = 0; i < 1; i++)
                                                    {
                                                        OD_ZZ_XGM_FB01 Model = new OD_ZZ_XGM_FB01();
                                                        Model.BXH = bsyMx2.BXH;
                                                        Model.LC = i + 1;
                                                        Model.QCYE = new decimal(0);
                                                        Model.BQFSE = new decimal(0);
                                                        Model.BQKCE1 = new decimal(0);
                                                        Model.QMYE = new decimal(0);
                                                        Model.QBSR = new decimal(0);
                                                        Model.BQKCE2 = new decimal(0);
                                                        Model.HSXSE = new decimal(0);
                                                        Model.BHSXSE = new decimal(0);
                                                        /*-- 大包增加金额列 --*/
                                                        Model.L9Qcye = new decimal(0);
                                                        Model.L10Bqfse = new decimal(0);
                                                        Model.L11Bqkce = new decimal(0);
                                                        Model.L12Qmye = new decimal(0);
                                                        Model.L13Qbhssr = new decimal(0);
                                                        Model.L14Bqkce = new decimal(0); 
                                                        Model.L15Hsxse = new decimal(0);
                                                        Model.L16Bhsxse = new decimal(0);
                                                        mList2.Add(Model);
                                                    }
                                                    //删除后重新添加
                                                    OD_BB_BSY Mode2 = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, (int)OD_ZZ_XGM_Bxid._FB01, bsyzq);//报送ID           
                                                    IList<OD_ZZ_XGM_FB01> ModelList2 = BLLInstance.CreateOD_ZZ_XGM_FB01().GetModelList("BXH=" + Mode2.BXH);
                                                    for (int i = 0; i < ModelList2.Count; i++)
                                                    {
                                                        mList2[i].QCYE = OD_DataConvert.GetDecimalFromCellText(ModelList2[i].QCYE.ToString());
                                                        mList2[i].BQFSE = OD_DataConvert.GetDecimalFromCellText(ModelList2[i].BQFSE.ToString());
                                                        mList2[i].BQKCE1 = OD_DataConvert.GetDecimalFromCellText(ModelList2[i].BQKCE1.ToString());
                                                        mList2[i].QMYE = OD_DataConvert.GetDecimalFromCellText(ModelList2[i].QMYE.ToString());
                                                        mList2[i].QBSR = OD_DataConvert.GetDecimalFromCellText(ModelList2[i].QBSR.ToString());
                                                        mList2[i].BQKCE2 = OD_DataConvert.GetDecimalFromCellText(ModelList2[i].BQKCE2.ToString());
                                                        mList2[i].HSXSE = OD_DataConvert.GetDecimalFromCellText(ModelList2[i].HSXSE.ToString());
                                                        mList2[i].BHSXSE = OD_DataConvert.GetDecimalFromCellText(ModelList2[i].BHSXSE.ToString());
                                                        /*-- 大包增加金额列 --*/
                                                        mList2[i].L9Qcye = OD_DataConvert.GetDecimalFromCellText(ModelList2[i].L9Qcye.ToString());
                                                        mList2[i].L10Bqfse = OD_DataConvert.GetDecimalFromCellText(ModelList2[i].L10Bqfse.ToString());
                                                        mList2[i].L11Bqkce = OD_DataConvert.GetDecimalFromCellText(ModelList2[i].L11Bqkce.ToString());
                                                        mList2[i].L12Qmye = OD_DataConvert.GetDecimalFromCellText(ModelList2[i].L12Qmye.ToString());
                                                        mList2[i].L13Qbhssr = OD_DataConvert.GetDecimalFromCellText(ModelList2[i].L13Qbhssr.ToString());
                                                        mList2[i].L14Bqkce = OD_DataConvert.GetDecimalFromCellText(ModelList2[i].L14Bqkce.ToString());
                                                        mList2[i].L15Hsxse = OD_DataConvert.GetDecimalFromCellText(ModelList2[i].L15Hsxse.ToString());
                                                        mList2[i].L16Bhsxse = OD_DataConvert.GetDecimalFromCellText(ModelList2[i].L16Bhsxse.ToString());
                                                    }
                                                    BLLInstance.CreateOD_ZZ_XGM_FB01().DeleteAddTran(bsyMx2.BXH, mList2);

                                                    //4.3
                                                    //保存数据
                                                    List<OD_ZZ_Com_Jmmxb> mList3 = new List<OD_ZZ_Com_Jmmxb>();
                                                    // The relief table differs from the two above: it
                                                    // gets one blank row per stored row, so its row
                                                    // count follows what is stored. With no stored rows,
                                                    // an empty list is passed to DeleteAddTran.
                                                    OD_BB_BSY bsyMx3 = GetBsy(bsyzq, (int)OD_ZZ_XGM_Bxid._JMMXB);//报送ID   
                                                    OD_BB_BSY Mode3 = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, (int)OD_ZZ_XGM_Bxid._JMMXB, bsyzq);//报送ID           
                                                    IList<OD_ZZ_Com_Jmmxb> ModelList3 = BLLInstance.CreateOD_ZZ_Com_Jmmxb().GetModelList("BXH=" + Mode3.BXH);
                                                    for (int i = 0; i < ModelList3.Count; i++)
                                                    {
                                                        OD_ZZ_Com_Jmmxb Model = new OD_ZZ_Com_Jmmxb();
                                                        Model.BXH = bsyMx3.BXH;
                                                        // LC is renumbered from 1 in stored order, whatever
                                                        // LC values the stored rows had.
                                                        Model.LC = i + 1;
                                                        Model.JmType = 0;
                                                        Model.JmxzDM = "";
                                                        Model.JmxzMC = "";
                                                        Model.QCYE = new decimal(0);
                                                        Model.BQFSE = new decimal(0);
                                                        Model.BQYDJSE = new decimal(0);
                                                        Model.BQSJDJSE = new decimal(0);
                                                        Model.QMYE = new decimal(0);
                                                        mList3.Add(Model);
                                                    }
                                                    //删除后重新添加
                                                    for (int i = 0; i < ModelList3.Count; i++)
                                                    {
                                                        // JmType is copied directly. The code and name
                                                        // fields go through ToString, and the five amounts
                                                        // go through GetDecimalFromCellText.
                                                        mList3[i].JmType = ModelList3[i].JmType;
                                                        mList3[i].JmxzDM = ModelList3[i].JmxzDM.ToString();
                                                        mList3[i].JmxzMC = ModelList3[i].JmxzMC.ToString();
                                                        mList3[i].QCYE = OD_DataConvert.GetDecimalFromCellText(ModelList3[i].QCYE.ToString());
                                                        mList3[i].BQFSE = OD_DataConvert.GetDecimalFromCellText(ModelList3[i].BQFSE.ToString());
                                                        mList3[i].BQYDJSE = OD_DataConvert.GetDecimalFromCellText(ModelList3[i].BQYDJSE.ToString());
                                                        mList3[i].BQSJDJSE = OD_DataConvert.GetDecimalFromCellText(ModelList3[i].BQSJDJSE.ToString());
                                                        mList3[i].QMYE = OD_DataConvert.GetDecimalFromCellText(ModelList3[i].QMYE.ToString());

                                                    }
                                                    // The relief rows are written under bsyMx3.BXH. This
                                                    // completes the local rewrite before the surcharge
                                                    // step below.
                                                    BLLInstance.CreateOD_ZZ_Com_Jmmxb().DeleteAddTran(bsyMx3.BXH, mList3);
                                                }
                                                else
                                                {
                                                    // A failed third submission is returned as it is,
                                                    // and the local tables stay untouched.
                                                    return resultBC;
                                                }
                                            }
                                            else if (frmSbbd.ContinueCode.ToString() == "0")
                                            {
                                                // Choosing "0" returns the empty failure. This skips
                                                // both the table rewrite and the surcharge return.
                                                return resultBC;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A failed comparison submission is returned, and nothing
                                        // has been saved.
                                        return resultYC;
                                    }
                                }
                                else //没有抄报税结果
                                {
                                    // This message goes back with Flag false. No further
                                    // submission is made when the first response lacks the
                                    // tax-copy flag.
                                    result1.Value = @"一窗式比对失败，未获取抄报税数据，请您先进行抄报税，再进行申报操作。";
                                    return result1;
                                }
                            }
                            catch (Exception ex)
                            {
                                // This catch covers response parsing and the table rewrite above.
                                // The surcharge step below lies outside it, so its exceptions
                                // reach the outer catch instead.
                                Log.Error(ex);
                                return new FxResult { Flag = false, Value = ex.Message };
                            }


                            XmlDocument resultXmlSoap1 = new XmlDocument();//定义http接口xml返回结果

                            // When OnlieDeclareFxLf is "Y", the surcharge return is skipped.
                            // Control then leaves every block, and the method returns the first
                            // submission's result at the end.
                            string sw_cjs_yth = new OD_SB_Config().GetValue(EnumOD_SB_Config.OnlieDeclareFxLf);

                            if (sw_cjs_yth != "Y")
                            {
                                // The surcharge request starts from a template file and is filled
                                // in place. Every field below is found by its child position, so
                                // the template's element order has to match these indexes.
                                resultXmlSoap1.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\TaxMLBw_HXZG_SB_CJS_Request_V1.0.xml"));
                                // Header data come from the first stored Fjsfb_1 row, and the
                                // detail grid comes from all Fjsfb_2 rows of the period. Both
                                // lists are read through the BXH of Mode11. If the Fjsfb_1 list is
                                // empty, ModelList11[0] throws into the outer catch.
                                OD_BB_BSY Mode11 = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, (int)OD_ZZ_XGM_Bxid._FJSSB, bsyzq);//报送ID
                                IList<OD_ZZ_Com_Fjsfb_1> ModelList11 = BLLInstance.CreateOD_ZZ_Com_Fjsfb_1().GetModelList("BXH=" + Mode11.BXH);
                                IList<OD_ZZ_Com_Fjsfb_2> ModelList12 = BLLInstance.CreateOD_ZZ_Com_Fjsfb_2().GetModelList("BXH=" + Mode11.BXH);

                                // The twelve header fields are set by index 0 to 11, in this
                                // order: a fixed value, taxpayer number, current local date,
                                // taxpayer name, period start and end, then registration category,
                                // registration type, certificate type and number, industry, and
                                // contact.
                                tmpNode = SBBW_XmlOpr.GetNodeByPath(resultXmlSoap1, "taxML/fjsSbbdxxVO/fjssbb/fjsnsrxxForm");
                                tmpNode.ChildNodes.Item(0).InnerText = "11";
                                tmpNode.ChildNodes.Item(1).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
                                tmpNode.ChildNodes.Item(2).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                                tmpNode.ChildNodes.Item(3).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC.ToString();
                                tmpNode.ChildNodes.Item(4).InnerText = BGN;
                                tmpNode.ChildNodes.Item(5).InnerText = END;
                                // A stored DJLB of "0" writes "2"; every other value writes "1".
                                if (ModelList11[0].DJLB.ToString() == "0")
                                {
                                    tmpNode.ChildNodes.Item(6).InnerText = "2";
                                }
                                else
                                {
                                    tmpNode.ChildNodes.Item(6).InnerText = "1";
                                }
                                // An empty code leaves the template's text in place. Otherwise the
                                // stored text is split on spaces and its second part is written,
                                // so a stored "A B" sends "B". Text with no space has no second
                                // part, and DJLX[1] then throws into the outer catch.
                                if (ModelList11[0].DJZCLXDM.ToString() != "" && ModelList11[0].DJZCLXDM.ToString() != null)
                                {
                                    string[] DJLX = ModelList11[0].DJZCLXDM.ToString().Split(' ');
                                    tmpNode.ChildNodes.Item(7).InnerText = DJLX[1].ToString();
                                }

                                //证件类型代码
                                string SFZDMZ = "";
                                // The stored certificate type name is mapped to its code by exact
                                // text match. Both resident ID card spellings map to one code. A
                                // name with no matching case leaves SFZDMZ empty, and the empty
                                // code is written to the request.
                                switch (ModelList11[0].SFZJLXDM.ToString())
                                {
                                    case "单位": SFZDMZ = "100"; break;
                                    case "组织机构代码证": SFZDMZ = "101"; break;
                                    case "营业执照": SFZDMZ = "102"; break;
                                    case "税务登记证": SFZDMZ = "103"; break;
                                    case "其他单位证件": SFZDMZ = "199"; break;
                                    case "个人": SFZDMZ = "200"; break;
                                    case "居民身份证":
                                    case "身份证": SFZDMZ = "201"; break;
                                    case "军官证": SFZDMZ = "202"; break;
                                    case "武警警官证": SFZDMZ = "203"; break;
                                    case "士兵证": SFZDMZ = "204"; break;
                                    case "军队离退休干部证": SFZDMZ = "205"; break;
                                    case "残疾人证": SFZDMZ = "206"; break;
                                    case "残疾军人证（1-8级）": SFZDMZ = "207"; break;
                                    case "外国护照": SFZDMZ = "208"; break;
                                    case "港澳居民来往内地通行证": SFZDMZ = "210"; break;
                                    case "中华人民共和国往来港澳通行证": SFZDMZ = "212"; break;
                                    case "台湾居民来往大陆通行证": SFZDMZ = "213"; break;
                                    case "大陆居民往来台湾通行证": SFZDMZ = "214"; break;
                                    case "外国人居留证": SFZDMZ = "215"; break;
                                    case "外交官证": SFZDMZ = "216"; break;
                                    case "使（领事）馆证": SFZDMZ = "217"; break;
                                    case "海员证": SFZDMZ = "218"; break;
                                    case "香港永久性居民身份证": SFZDMZ = "219"; break;
                                    case "台湾身份证": SFZDMZ = "220"; break;
                                    case "澳门特别行政区永久性居民身份证": SFZDMZ = "221"; break;
                                    case "外国人身份证件": SFZDMZ = "222"; break;
                                    case "就业失业登记证": SFZDMZ = "224"; break;
                                    case "退休证": SFZDMZ = "225"; break;
                                    case "离休证": SFZDMZ = "226"; break;
                                    case "中国护照": SFZDMZ = "227"; break;
                                    case "城镇退役士兵自谋职业证": SFZDMZ = "228"; break;
                                    case "随军家属身份证明": SFZDMZ = "229"; break;
                                    case "中国人民解放军军官转业证书": SFZDMZ = "230"; break;
                                    case "中国人民解放军义务兵退出现役证": SFZDMZ = "231"; break;
                                    case "中国人民解放军士官退出现役证": SFZDMZ = "232"; break;
                                    case "外国人永久居留证": SFZDMZ = "233"; break;
                                    case "就业创业证": SFZDMZ = "234"; break;
                                    case "香港特别行政区护照": SFZDMZ = "235"; break;
                                    case "澳门特别行政区护照": SFZDMZ = "236"; break;
                                    case "医学出生证明": SFZDMZ = "291"; break;
                                    case "其他个人证件": SFZDMZ = "299"; break;
                                }

                                tmpNode.ChildNodes.Item(8).InnerText = SFZDMZ;
                                tmpNode.ChildNodes.Item(9).InnerText = ModelList11[0].SFZJHM.ToString();
                                // The industry code follows the same rule as the registration
                                // type: the second space-separated part is written, and an empty
                                // value leaves the template text alone.
                                if (ModelList11[0].SSHYDM.ToString() != "" && ModelList11[0].SSHYDM.ToString() != null)
                                {
                                    string[] SSHY = ModelList11[0].SSHYDM.ToString().Split(' ');
                                    tmpNode.ChildNodes.Item(10).InnerText = SSHY[1].ToString();
                                }
                                tmpNode.ChildNodes.Item(11).InnerText = ModelList11[0].LXFS.ToString();
                                // From here tmpNode points at the detail grid, whose children
                                // become one row per stored Fjsfb_2 record.
                                tmpNode = SBBW_XmlOpr.GetNodeByPath(resultXmlSoap1, "taxML/fjsSbbdxxVO/fjssbb/sbxxGrid");

                                // The first grid child serves as the row prototype. For 3 stored
                                // rows the first loop appends 2 clones, so a template holding one
                                // row ends with 3. With no stored detail rows, the grid stays as
                                // the template has it.
                                if (ModelList12.Count > 0)
                                {
                                    for (int i = 1; i < ModelList12.Count; i++)
                                    {
                                        tmpNode.AppendChild(tmpNode.ChildNodes.Item(0).Clone());
                                    }
                                    for (int i = 0; i < ModelList12.Count; i++)
                                    {
                                        // Each row's fields are set by position. The row number
                                        // counts from 1. The first five characters of SFZLX go in
                                        // as the code, followed by the full text. Amounts are sent
                                        // as two-decimal text.
                                        tmpNode.ChildNodes[i].ChildNodes.Item(0).InnerText = Convert.ToString(i + 1);
                                        // An SFZLX shorter than five characters makes Substring
                                        // throw. The same happens when an amount below has no
                                        // value and .Value is read. Both cases end in the outer
                                        // catch.
                                        tmpNode.ChildNodes[i].ChildNodes.Item(1).InnerText = ModelList12[i].SFZLX.ToString().Substring(0, 5);
                                        tmpNode.ChildNodes[i].ChildNodes.Item(2).InnerText = ModelList12[i].SFZLX.ToString();
                                        tmpNode.ChildNodes[i].ChildNodes.Item(3).InnerText = ModelList12[i].YBZZS.Value.ToString("0.00");
                                        tmpNode.ChildNodes[i].ChildNodes.Item(4).InnerText = ModelList12[i].MDSE.Value.ToString("0.00");
                                        tmpNode.ChildNodes[i].ChildNodes.Item(5).InnerText = ModelList12[i].XFSE.Value.ToString("0.00");
                                        tmpNode.ChildNodes[i].ChildNodes.Item(6).InnerText = ModelList12[i].YYSE.Value.ToString("0.00");
                                        tmpNode.ChildNodes[i].ChildNodes.Item(7).InnerText = ModelList12[i].HJ.Value.ToString("0.00");
                                        // The rate is parsed as a double and multiplied by 100,
                                        // then written with default formatting. A stored 0.25 is
                                        // sent as 25.
                                        tmpNode.ChildNodes[i].ChildNodes.Item(8).InnerText = (Double.Parse(ModelList12[i].SLHZSL.Value.ToString()) * 100).ToString();
                                        tmpNode.ChildNodes[i].ChildNodes.Item(9).InnerText = ModelList12[i].BQYNSE.Value.ToString("0.00");
                                        tmpNode.ChildNodes[i].ChildNodes.Item(10).InnerText = ModelList12[i].JMXZDM.ToString();
                                        tmpNode.ChildNodes[i].ChildNodes.Item(11).InnerText = ModelList12[i].JME.Value.ToString("0.00");
                                        tmpNode.ChildNodes[i].ChildNodes.Item(12).InnerText = ModelList12[i].BQYJSE.Value.ToString("0.00");
                                        tmpNode.ChildNodes[i].ChildNodes.Item(13).InnerText = ModelList12[i].BQYBTSE.Value.ToString("0.00");
                                    }
                                }

                                // The acceptance section takes the taxpayer signature and agent ID
                                // from the first Fjsfb_1 row, plus the current local date and two
                                // fixed literals that are written as they stand.
                                tmpNode = SBBW_XmlOpr.GetNodeByPath(resultXmlSoap1, "taxML/fjsSbbdxxVO/fjssbb/fjsslxxForm");
                                tmpNode.ChildNodes.Item(0).InnerText = ModelList11[0].NSRQZ.ToString();
                                tmpNode.ChildNodes.Item(1).InnerText = ModelList11[0].DLRSFZH.ToString();
                                tmpNode.ChildNodes.Item(2).InnerText = "22300gdfwt0";
                                tmpNode.ChildNodes.Item(3).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                                tmpNode.ChildNodes.Item(4).InnerText = "22300000000";

                                tmpNode = SBBW_XmlOpr.GetNodeByPath(resultXmlSoap1, "taxML/sbSBbcTjqtxxVO");
                                // The registration sequence held in Sys_Comp.FxDjxh goes into the
                                // first child of sbSBbcTjqtxxVO.
                                tmpNode.ChildNodes.Item(0).InnerText = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.FxDjxh;
                                // ResultCs, not the VAT result, becomes the method's return value
                                // on this path, whether it succeeds or fails.
                                FxResult ResultCs = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.FjsfYth", resultXmlSoap1.InnerXml, GetYJN());

                                IFxRfsQingce qingce;
                                // The declaration record and the list refresh run whether the
                                // surcharge return succeeds or not. A failure returns right after
                                // them and skips re-saving the surcharge tables.
                                if (ResultCs.Flag == false)
                                {
                                    WriteSBGLXGM("增值税", "1", GetSQ("增值税"));
                                    // ConstructFxQingce is called before FxObjTemp.FrmQingce is
                                    // read. The as-cast leaves qingce null when FrmQingce does not
                                    // implement IFxRfsQingce, and the refresh is then skipped.
                                    new frmODWelcome().ConstructFxQingce();
                                    qingce = FxObjTemp.FrmQingce as IFxRfsQingce;
                                    if (qingce != null) qingce.RefreshQc();
                                    return ResultCs;
                                }

                                // The success path passes the same arguments to WriteSBGLXGM and
                                // repeats the refresh, then goes on to rewrite the surcharge
                                // tables.
                                WriteSBGLXGM("增值税", "1", GetSQ("增值税"));
                                new frmODWelcome().ConstructFxQingce();
                                qingce = FxObjTemp.FrmQingce as IFxRfsQingce;
                                if (qingce != null) qingce.RefreshQc();

                                //附加税费申报表
                                List<OD_ZZ_Com_Fjsfb_1> fjsfbList = new List<OD_ZZ_Com_Fjsfb_1>();
                                // Fjsfb_1 is rebuilt as 24 blank rows and overlaid by position
                                // with the stored rows, which are read through fjsfbMode.BXH. More
                                // than 24 stored rows would index past the list and throw into the
                                // outer catch.
                                OD_BB_BSY fjsfbBsy = GetBsy(bsyzq, (int)OD_ZZ_XGM_Bxid._FJSSB);//报送ID
                                OD_BB_BSY fjsfbMode = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, (int)OD_ZZ_XGM_Bxid._FJSSB, bsyzq);//报送ID
                                IList<OD_ZZ_Com_Fjsfb_1> fjsfbOldList = BLLInstance.CreateOD_ZZ_Com_Fjsfb_1().GetModelList("BXH=" + fjsfbMode.BXH);
                                for (int i = 0; i < 24; i++)
                                {
                                    OD_ZZ_Com_Fjsfb_1 Model = new OD_ZZ_Com_Fjsfb_1();
                                    Model.BXH = fjsfbBsy.BXH;
                                    Model.LC = i + 1;
                                    Model.MC = "";
                                    Model.DJLB = 0;
                                    Model.DJZCLXMC = "";
                                    Model.DJZCLXDM = "";
                                    Model.SSHYMC = "";
                                    Model.SSHYDM = "";
                                    Model.SFZJLXMC = "";
                                    Model.SFZJLXDM = "";
                                    Model.SFZJHM = "";
                                    Model.LXFS = "";
                                    Model.NSRQZ = "";
                                    Model.DLRQZ = "";
                                    Model.DLRSFZH = "";
                                    fjsfbList.Add(Model);
                                }
                                //删除后重新添加
                                for (int i = 0; i < fjsfbOldList.Count; i++)
                                {
                                    fjsfbList[i].MC = fjsfbOldList[i].MC.ToString();
                                    fjsfbList[i].DJLB = fjsfbOldList[i].DJLB;
                                    fjsfbList[i].DJZCLXMC = fjsfbOldList[i].DJZCLXMC.ToString();
                                    fjsfbList[i].DJZCLXDM = fjsfbOldList[i].DJZCLXDM.ToString();
                                    fjsfbList[i].SSHYMC = fjsfbOldList[i].SSHYMC.ToString();
                                    fjsfbList[i].SSHYDM = fjsfbOldList[i].SSHYDM.ToString();
                                    fjsfbList[i].SFZJLXMC = fjsfbOldList[i].SFZJLXMC.ToString();
                                    fjsfbList[i].SFZJLXDM = fjsfbOldList[i].SFZJLXDM.ToString();
                                    fjsfbList[i].SFZJHM = fjsfbOldList[i].SFZJHM.ToString();
                                    fjsfbList[i].LXFS = fjsfbOldList[i].LXFS.ToString();
                                    fjsfbList[i].NSRQZ = fjsfbOldList[i].NSRQZ.ToString();
                                    fjsfbList[i].DLRQZ = fjsfbOldList[i].DLRQZ.ToString();
                                    fjsfbList[i].DLRSFZH = fjsfbOldList[i].DLRSFZH.ToString();
                                }
                                // The header rows are written under fjsfbBsy.BXH, the key from
                                // GetBsy.
                                BLLInstance.CreateOD_ZZ_Com_Fjsfb_1().DeleteAddTran(fjsfbBsy.BXH, fjsfbList);

                                //附加税费申报明细
                                List<OD_ZZ_Com_Fjsfb_2> fjsfbMxList = new List<OD_ZZ_Com_Fjsfb_2>();
                                // fjsfbMxMode repeats the header lookup. The detail list gets one
                                // blank row per stored row, with LC renumbered from 1, and is
                                // written under the same fjsfbBsy.BXH as the header rows.
                                OD_BB_BSY fjsfbMxMode = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, (int)OD_ZZ_XGM_Bxid._FJSSB, bsyzq);//报送ID
                                IList<OD_ZZ_Com_Fjsfb_2> fjsfbMxOldList = BLLInstance.CreateOD_ZZ_Com_Fjsfb_2().GetModelList("BXH=" + fjsfbMxMode.BXH);
                                for (int i = 0; i < fjsfbMxOldList.Count; i++)
                                {
                                    OD_ZZ_Com_Fjsfb_2 Model = new OD_ZZ_Com_Fjsfb_2();
                                    Model.BXH = fjsfbBsy.BXH;
                                    Model.LC = i + 1;
                                    Model.SFZMC = "";
                                    Model.SFZLX = "";
                                    Model.YBZZS = 0;
                                    Model.MDSE = 0;
                                    Model.XFSE = 0;
                                    Model.YYSE = 0;
                                    Model.HJ = 0;
                                    Model.SLHZSL = 0;
                                    Model.BQYNSE = 0;
                                    Model.JMXZMC = "";
                                    Model.JMXZDM = "";
                                    Model.JME = 0;
                                    Model.BQYJSE = 0;
                                    Model.BQYBTSE = 0;
                                    fjsfbMxList.Add(Model);
                                }
                                //删除后重新添加
                                for (int i = 0; i < fjsfbMxOldList.Count; i++)
                                {
                                    fjsfbMxList[i].SFZMC = fjsfbMxOldList[i].SFZMC.ToString();
                                    // SFZLX is copied as it is, unlike the other text fields,
                                    // which go through ToString.
                                    fjsfbMxList[i].SFZLX = fjsfbMxOldList[i].SFZLX;
                                    fjsfbMxList[i].YBZZS = OD_DataConvert.GetDecimalFromCellText(fjsfbMxOldList[i].YBZZS.ToString());
                                    fjsfbMxList[i].MDSE = OD_DataConvert.GetDecimalFromCellText(fjsfbMxOldList[i].MDSE.ToString());
                                    fjsfbMxList[i].XFSE = OD_DataConvert.GetDecimalFromCellText(fjsfbMxOldList[i].XFSE.ToString());
                                    fjsfbMxList[i].YYSE = OD_DataConvert.GetDecimalFromCellText(fjsfbMxOldList[i].YYSE.ToString());
                                    fjsfbMxList[i].HJ = OD_DataConvert.GetDecimalFromCellText(fjsfbMxOldList[i].HJ.ToString());
                                    fjsfbMxList[i].SLHZSL = OD_DataConvert.GetDecimalFromCellText(fjsfbMxOldList[i].SLHZSL.ToString());
                                    fjsfbMxList[i].BQYNSE = OD_DataConvert.GetDecimalFromCellText(fjsfbMxOldList[i].BQYNSE.ToString());
                                    fjsfbMxList[i].JMXZMC = fjsfbMxOldList[i].JMXZMC.ToString();
                                    fjsfbMxList[i].JMXZDM = fjsfbMxOldList[i].JMXZDM.ToString();
                                    fjsfbMxList[i].JME = OD_DataConvert.GetDecimalFromCellText(fjsfbMxOldList[i].JME.ToString());
                                    fjsfbMxList[i].BQYJSE = OD_DataConvert.GetDecimalFromCellText(fjsfbMxOldList[i].BQYJSE.ToString());
                                    fjsfbMxList[i].BQYBTSE = OD_DataConvert.GetDecimalFromCellText(fjsfbMxOldList[i].BQYBTSE.ToString());
                                }
                                BLLInstance.CreateOD_ZZ_Com_Fjsfb_2().DeleteAddTran(fjsfbBsy.BXH, fjsfbMxList);

                                // On this path the caller receives the surcharge submission
                                // result, with the VAT declaration already sent earlier.
                                return ResultCs;
                            }


                        }
                        else
                        {
                            // A failed first submission is returned unchanged, before any
                            // comparison is made.
                            return result;
                        }
                    }
                    else
                    {
                        // The declaration-only path runs the same three submissions and the same
                        // dialog, but writes no local tables and sends no surcharge return.
                        result = new FxSoap().RunSbNew(FxServiceID.SB_ZZ_XGM, bw, GetYJN());//主表
                        if (result.Flag == true)
                        {
                            try
                            {
                                resultXmlSoap = new XmlDocument { InnerXml = result.Value };//定义http接口xml返回结果
                                XmlNode sfcbs = XmlOpr.GetNodeByPath(resultXmlSoap, "taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/sfcbs");
                                if (sfcbs.InnerText == "Y")
                                {
                                    FxResult resultYC = new FxResult
                                    {
                                        Flag = false,
                                        Value = String.Empty
                                    };//定义http接口xml返回结果
                                    XmlDocument doc = new XmlDocument { InnerXml = bw };   //获得taxml文本
                                    tmpNode = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/sbbcTjqtxxVO");
                                    tmpNode.ChildNodes.Item(8).InnerText = ""; //表明申报的等级为空
                                    resultYC = new FxSoap().RunSbNew(FxServiceID.SB_ZZ_XGM, doc.InnerXml, GetYJN()); //调用一窗比对通过一窗比对
                                    if (resultYC.Flag == true)
                                    {
                                        resultXmlYC = new XmlDocument { InnerXml = resultYC.Value };//定义http接口xml返回结果
                                        XmlNode returnBz = XmlOpr.GetNodeByPath(resultXmlYC, "taxML/SBSaveReturnVO/returnBz");
                                        XmlNode bdjg = XmlOpr.GetNodeByPath(resultXmlYC, "taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/bdjgmxGrid");
                                        StringBuilder Bdjg = new StringBuilder();

                                        if (returnBz.InnerText == "N")
                                        {

                                            //加入比对结果表

                                            ComparisonResultForm frmSbbd = new ComparisonResultForm { XmlStr = resultXmlYC.InnerXml };
                                            frmSbbd.TopMost = true;
                                            frmSbbd.ShowDialog();

                                            FxResult resultBC = new FxResult
                                            {
                                                Flag = false,
                                                Value = String.Empty
                                            };//定义http接口xml返回结果

                                            if (frmSbbd.ContinueCode.ToString() == "100")
                                            {
                                                XmlDocument docbc = new XmlDocument { InnerXml = bw };   //获得taxml文本
                                                tmpNode = SBBW_XmlOpr.GetNodeByPath(docbc, "taxML/sbbcTjqtxxVO");
                                                tmpNode.ChildNodes.Item(8).InnerText = frmSbbd.ComparisonFlag.ToString() ?? ""; //表明本次申报的等级
                                                resultBC = new FxSoap().RunSbNew(FxServiceID.SB_ZZ_XGM, docbc.InnerXml, GetYJN()); //调用一窗比对通过一窗比对
                                                // Both outcomes of the third submission are returned
                                                // as they are, so the caller reads success from
                                                // resultBC.Flag.
                                                if (resultBC.Flag == true)
                                                {
                                                    return resultBC;
                                                }
                                                else
                                                {
                                                    return resultBC;
                                                }
                                            }
                                            else if (frmSbbd.ContinueCode.ToString() == "0")
                                            {
                                                // "0" returns the empty failure. Any other code
                                                // leaves the block, and the method returns the first
                                                // submission's result at the end. The same happens
                                                // when returnBz is not "N".
                                                return resultBC;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        return resultYC;//申报结果
                                    }
                                }
                                else //没有抄报税结果
                                {
                                    // Same stop as on the full path: without the tax-copy flag, no
                                    // comparison is attempted.
                                    result1.Value = @"一窗式比对失败，未获取抄报税数据，请您先进行抄报税，再进行申报操作。";
                                    return result1;
                                }
                            }
                            catch (Exception ex)
                            {
                                Log.Error(ex);
                                // Parse errors from the declaration or comparison responses end
                                // here as a failed FxResult.
                                return new FxResult { Flag = false, Value = ex.Message };
                            }
                        }
                        else
                        {
                            return result;
                        }
                    }
                }
                else if (new OD_SB_Config().GetValue(EnumOD_SB_Config.OnlieDeclareSxcx) == "N" || new OD_SB_Config().GetValue(EnumOD_SB_Config.OnlieDeclareSxcx) == "")
                {
                    // "N" or an empty setting takes the same declaration-only flow as above. The
                    // setting is read again for each comparison, so it is read up to three times
                    // in all.
                    result = new FxSoap().RunSbNew(FxServiceID.SB_ZZ_XGM, bw, GetYJN());//主表
                    if (result.Flag == true)
                    {
                        try
                        {
                            resultXmlSoap = new XmlDocument { InnerXml = result.Value };//定义http接口xml返回结果
                            XmlNode sfcbs = XmlOpr.GetNodeByPath(resultXmlSoap, "taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/sfcbs");
                            if (sfcbs.InnerText == "Y")
                            {
                                FxResult resultYC = new FxResult
                                {
                                    Flag = false,
                                    Value = String.Empty
                                };//定义http接口xml返回结果
                                XmlDocument doc = new XmlDocument { InnerXml = bw };   //获得taxml文本
                                tmpNode = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/sbbcTjqtxxVO");
                                tmpNode.ChildNodes.Item(8).InnerText = ""; //表明申报的等级为空
                                resultYC = new FxSoap().RunSbNew(FxServiceID.SB_ZZ_XGM, doc.InnerXml, GetYJN()); //调用一窗比对通过一窗比对
                                if (resultYC.Flag == true)
                                {
                                    resultXmlYC = new XmlDocument { InnerXml = resultYC.Value };//定义http接口xml返回结果
                                    XmlNode returnBz = XmlOpr.GetNodeByPath(resultXmlYC, "taxML/SBSaveReturnVO/returnBz");
                                    XmlNode bdjg = XmlOpr.GetNodeByPath(resultXmlYC, "taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/bdjgmxGrid");
                                    StringBuilder Bdjg = new StringBuilder();

                                    // As above, only returnBz "N" shows the dialog. Any other
                                    // value falls through to the final return of the first
                                    // submission's result.
                                    if (returnBz.InnerText == "N")
                                    {

                                        //加入比对结果表
                                        ComparisonResultForm frmSbbd = new ComparisonResultForm { XmlStr = resultXmlYC.InnerXml };
                                        frmSbbd.TopMost = true;
                                        frmSbbd.ShowDialog();

                                        FxResult resultBC = new FxResult
                                        {
                                            Flag = false,
                                            Value = String.Empty
                                        };//定义http接口xml返回结果

                                        if (frmSbbd.ContinueCode.ToString() == "100")
                                        {
                                            XmlDocument docbc = new XmlDocument { InnerXml = bw };   //获得taxml文本
                                            tmpNode = SBBW_XmlOpr.GetNodeByPath(docbc, "taxML/sbbcTjqtxxVO");
                                            // The chosen level is written into a fresh copy of bw,
                                            // so the cleared copy used for the comparison is not
                                            // reused.
                                            tmpNode.ChildNodes.Item(8).InnerText = frmSbbd.ComparisonFlag.ToString() ?? ""; //表明本次申报的等级
                                            resultBC = new FxSoap().RunSbNew(FxServiceID.SB_ZZ_XGM, docbc.InnerXml, GetYJN()); //调用一窗比对通过一窗比对
                                            if (resultBC.Flag == true)
                                            {
                                                return resultBC;
                                            }
                                            else
                                            {
                                                return resultBC;
                                            }
                                        }
                                        else if (frmSbbd.ContinueCode.ToString() == "0")
                                        {
                                            // Choosing "0" returns the empty failure without a
                                            // third submission.
                                            return resultBC;
                                        }
                                    }
                                }
                                else
                                {
                                    return resultYC; //返回申报结果
                                }
                            }
                            else //没有抄报税结果
                            {
                                result1.Value = @"一窗式比对失败，未获取抄报税数据，请您先进行抄报税，再进行申报操作。";
                                return result1;
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Error(ex);
                            // Exceptions from parsing the responses or from the dialog end here
                            // with the exception message.
                            return new FxResult { Flag = false, Value = ex.Message };
                        }
                    }
                    else
                    {
                        return result;
                    }
                }
                // Reached when a branch ends without returning. This happens after the dialog was
                // skipped or closed with an unlisted code, or when the surcharge step is switched
                // off; the first submission's result is then returned. It also happens when
                // OnlieDeclareSxcx holds another value, and result is then still the initial empty
                // failure.
                return result;//申报结果
            }

            catch (Exception ex)
            {
                // Anything that escaped the inner catches, including errors from the surcharge
                // step, is logged and returned as a failure holding the exception message.
                Log.Error(ex);
                return new FxResult { Flag = false, Value = ex.Message };
            }
        }
        #endregion
    }
}
