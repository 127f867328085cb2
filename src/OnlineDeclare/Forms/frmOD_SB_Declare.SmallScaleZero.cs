/*
 * Submits a small-scale taxpayer VAT declaration to the remote filing service and handles its
 * comparison reply, all inside one method of the partial form class. The declaration XML is built
 * once, sent, and its reply is checked for the pre-filled data flag. A second send with one field
 * cleared returns a comparison verdict. On a mismatch, a dialog shows the details and can trigger
 * a resubmission with the dialog's marker. A configuration switch decides whether the service is
 * first asked if additional taxes must also be declared; if so, stored local tables fill a second
 * XML template that is submitted as well, and stored rows are rewritten under fresh BXH values.
 * Every exception ends up logged and returned as a failed FxResult rather than thrown to the
 * caller.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.Forms.SB;
using System.Xml;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using System.IO;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Ionic.Zip;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_Declare : Form
    {
        /// <summary>
        /// Returns the FxResult of whichever submission ends the flow: the first VAT send, the
        /// comparison send, the confirmed resubmission, or the additional-tax send. Flag false with
        /// a text Value marks failure; Flag false with an empty Value comes back when the user
        /// declines in the comparison dialog or when the configuration value matches no branch.
        /// </summary>
        private FxResult LoadXGM0SB()
        {
            // The outer try turns any exception from the nested steps, including those rethrown by
            // the inner catch blocks, into a logged failed result.
            try
            {
                //生成申报数据文件
                String strsbxml = new SB_PackData_ZZ().GetBwData(GetYJN());
                // result keeps the reply of the first VAT submission; the closing return sends it
                // back when no branch returns earlier.
                FxResult result = new FxResult { Flag = false, Value = String.Empty };
                // XmlDoc is reused: first it holds the query template, then the first reply, then
                // the additional-tax template.
                XmlDocument XmlDoc = new XmlDocument();
                XmlDocument xmlBdJg = new XmlDocument();
                // XmlSbNSRJB is a scratch node pointer, moved to each section before its children
                // are written by position.
                XmlNode XmlSbNSRJB = null;
                // strSZSMBH is the period key used to look up BSY records; it stays empty when the
                // company type is neither 20 nor 30.
                String strSZSMBH = String.Empty;
                // Returned when the first reply lacks the pre-filled data flag, so the caller gets
                // Flag false with a fixed message in Value.
                FxResult fjsfResult = new FxResult { Flag = false, Value = string.Empty };
                // Period start and end go into the additional-tax header; like strSZSMBH, they
                // stay empty for any type other than 20 or 30.
                String szskssj_q = "";
                String szskssj_z = "";

                // Type 20 takes the monthly period strings from OD_SB_Date.
                if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                {
                    strSZSMBH = OD_SB_Date.MonthString;
                    szskssj_q = OD_SB_Date.MonthStartString;
                    szskssj_z = OD_SB_Date.MonthEndString;
                }
                // Type 30 takes the quarterly period strings. The two checks are separate ifs, but
                // only one value can match.
                if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                {
                    strSZSMBH = OD_SB_Date.SeasonString;
                    szskssj_q = OD_SB_Date.SeasonStartString;
                    szskssj_z = OD_SB_Date.SeasonEndString;
                }

                // The additional-tax switch has three outcomes: "Y" runs the query branch, "N" or
                // an empty string runs the plain VAT branch, and any other value skips both, so
                // the method returns the initial result with Flag false and an empty Value.
                string fjsfConfig = new OD_SB_Config().GetValue(EnumOD_SB_Config.ZZ_XGM_FJSF_Flag);
                // In the "Y" branch, the service decides at run time whether additional taxes are
                // declared together with VAT.
                if (fjsfConfig == "Y")
                {
                    //查询附加税费申报标志
                    XmlDoc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\fjsf.xml"));
                    // The query template is loaded from the program folder, and its placeholder is
                    // swapped for a fixed code by plain text replacement before sending.
                    string fjsfcxXml = XmlDoc.InnerXml.ToString();
                    fjsfcxXml = fjsfcxXml.Replace("---zzxm---", "10101");
                    // The query reply is parsed without checking Flag first. A failed reply whose
                    // Value is not XML throws, and the outer catch handles it.
                    FxResult fjsfcxResult = new FxSoap().RunSbNew("C00.TY.SFYZ.fjsfsbxxcx", fjsfcxXml, GetYJN());
                    XmlDocument fjsfcxDoc = new XmlDocument { InnerXml = fjsfcxResult.Value };
                    // Reads the first sbbz element. If the reply has none, Item(0) returns null
                    // and the property access throws into the outer catch.
                    string sbbz = fjsfcxDoc.GetElementsByTagName("sbbz").Item(0).InnerXml;

                    // "Y" means additional taxes must be filed. Any other value takes the else
                    // branch, which is the same sequence as the plain VAT branch.
                    if (sbbz == "Y")
                    {
                        // First VAT send uses the declaration XML unchanged. A failed send is
                        // returned as is, before any comparison work.
                        result = new FxSoap().RunSbNew(FxServiceID.SB_ZZ_XGM, strsbxml, GetYJN());
                        if (!result.Flag)
                        {
                            return result;
                        }

                        try
                        {
                            // The successful reply is parsed to find the flag that says whether
                            // pre-filled data was received for this period.
                            XmlDoc = new XmlDocument { InnerXml = result.Value };
                            XmlNode sfcbsNode = XmlOpr.GetNodeByPath(XmlDoc, "taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/sfcbs");
                            // Anything other than "Y" stops the flow here with the fixed message.
                            // Nothing is resent and no local table is touched.
                            if (sfcbsNode.InnerText != "Y")
                            {
                                fjsfResult.Value = "一窗式比对失败，未获取抄报税数据，请您先进行抄报税，再进行申报操作。";
                                return fjsfResult;
                            }

                            // The declaration is parsed again from the original string, so changes
                            // to this copy do not carry into the later resubmission copy.
                            XmlDocument bdDoc = new XmlDocument { InnerXml = strsbxml };
                            XmlSbNSRJB = SBBW_XmlOpr.GetNodeByPath(bdDoc, "taxML/sbbcTjqtxxVO");
                            // Child 8 of sbbcTjqtxxVO is cleared before the comparison send and
                            // later set to the dialog's BDBJ on resubmission. Indexing is
                            // positional, so the template's child order must stay fixed.
                            XmlSbNSRJB.ChildNodes.Item(8).InnerText = "";
                            // Second VAT send, used to get the comparison verdict. Its failure is
                            // returned directly.
                            FxResult bdResult = new FxSoap().RunSbNew(FxServiceID.SB_ZZ_XGM, bdDoc.InnerXml, GetYJN());
                            if (!bdResult.Flag)
                            {
                                return bdResult;
                            }

                            xmlBdJg = new XmlDocument { InnerXml = bdResult.Value };
                            // returnBz "N" means the comparison found differences. Any other value
                            // skips the dialog and goes on to the additional-tax step, or to the
                            // final return when that step is switched off.
                            XmlNode returnBz = XmlOpr.GetNodeByPath(xmlBdJg, "taxML/SBSaveReturnVO/returnBz");
                            if (returnBz.InnerText == "N")
                            {
                                // The comparison reply is handed to the dialog, which reads it
                                // from XmlStr. TopMost keeps it above the main form while
                                // ShowDialog blocks until the user closes it.
                                frmOD_SB_BdMx frmBdMx = new frmOD_SB_BdMx { XmlStr = xmlBdJg.InnerXml };
                                frmBdMx.TopMost = true;
                                frmBdMx.ShowDialog();
                                // Returned unchanged, with Flag false and an empty Value, when the
                                // dialog's zzl reads "0".
                                FxResult resubmitResult = new FxResult { Flag = false, Value = string.Empty };
                                // zzl compared as text: "100" resubmits, "0" aborts. Any other
                                // value falls through to the additional-tax step with result still
                                // holding the first send's reply.
                                if (frmBdMx.zzl.ToString() == "100")
                                {
                                    XmlDocument resubmitDoc = new XmlDocument { InnerXml = strsbxml };
                                    XmlSbNSRJB = SBBW_XmlOpr.GetNodeByPath(resubmitDoc, "taxML/sbbcTjqtxxVO");
                                    // The dialog's BDBJ fills the field that was cleared for the
                                    // comparison send.
                                    XmlSbNSRJB.ChildNodes.Item(8).InnerText = frmBdMx.BDBJ.ToString();
                                    // Only in this branch does a successful resubmission go on to
                                    // rebuild the local main table, schedule one and the relief
                                    // detail table. The plain branches return the resubmission
                                    // reply at once.
                                    resubmitResult = new FxSoap().RunSbNew(FxServiceID.SB_ZZ_XGM, resubmitDoc.InnerXml, GetYJN());
                                    if (!resubmitResult.Flag)
                                    {
                                        return resubmitResult;
                                    }

                                    //主表
                                    List<OD_ZZ_XGM_ZB> zbList = new List<OD_ZZ_XGM_ZB>();
                                    // The new rows take their BXH from GetBsy for table code 120,
                                    // while the old rows are read through the BXH of the stored
                                    // BSY record for the same code and period.
                                    OD_BB_BSY zbBsy = GetBsy(strSZSMBH, 120);
                                    // The main table is always rebuilt with exactly 24 rows (LC 1
                                    // to 24), all amounts zero, before stored values overwrite
                                    // them by position.
                                    for (int mc = 0; mc < 24; mc++)
                                    {
                                        zbList.Add(new OD_ZZ_XGM_ZB
                                        {
                                            BXH = zbBsy.BXH,
                                            LC = mc + 1,
                                            BQYSFW = 0m,
                                            BQYSHW = 0m,
                                            LJYSFW = 0m,
                                            LJYSHW = 0m
                                        });
                                    }
                                    // If no BSY record exists for code 120 and this period,
                                    // zbOldBsy.BXH throws and the outer catch returns the failure.
                                    OD_BB_BSY zbOldBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 120, strSZSMBH);
                                    var zbOldList = BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList("BXH=" + zbOldBsy.BXH);
                                    // Copies the four amounts row by row through the cell text
                                    // converter. Stored row i goes to LC i+1, so the copy relies
                                    // on the stored list holding at most 24 rows; otherwise the
                                    // index throws.
                                    for (int mc = 0; mc < zbOldList.Count; mc++)
                                    {
                                        zbList[mc].BQYSHW = OD_DataConvert.GetDecimalFromCellText(zbOldList[mc].BQYSHW.ToString());
                                        zbList[mc].BQYSFW = OD_DataConvert.GetDecimalFromCellText(zbOldList[mc].BQYSFW.ToString());
                                        zbList[mc].LJYSHW = OD_DataConvert.GetDecimalFromCellText(zbOldList[mc].LJYSHW.ToString());
                                        zbList[mc].LJYSFW = OD_DataConvert.GetDecimalFromCellText(zbOldList[mc].LJYSFW.ToString());
                                    }
                                    // DeleteAddTran is given the new BXH and all 24 rows,
                                    // including untouched zero rows. The same pattern repeats for
                                    // each table below.
                                    BLLInstance.CreateOD_ZZ_XGM_ZB().DeleteAddTran(zbBsy.BXH, zbList);

                                    //附表一
                                    List<OD_ZZ_XGM_FB01> fb01List = new List<OD_ZZ_XGM_FB01>();
                                    // Schedule one uses table code 121 and gets a single row (LC
                                    // 1), since the loop runs once.
                                    OD_BB_BSY fb01Bsy = GetBsy(strSZSMBH, 121);
                                    for (int mc = 0; mc < 1; mc++)
                                    {
                                        fb01List.Add(new OD_ZZ_XGM_FB01
                                        {
                                            BXH = fb01Bsy.BXH,
                                            LC = mc + 1,
                                            QCYE = 0m,
                                            BQFSE = 0m,
                                            BQKCE1 = 0m,
                                            QMYE = 0m,
                                            QBSR = 0m,
                                            BQKCE2 = 0m,
                                            HSXSE = 0m,
                                            BHSXSE = 0m,
                                            L9Qcye = 0m,
                                            L10Bqfse = 0m,
                                            L11Bqkce = 0m,
                                            L12Qmye = 0m,
                                            L13Qbhssr = 0m,
                                            L14Bqkce = 0m,
                                            L15Hsxse = 0m,
                                            L16Bhsxse = 0m
                                        });
                                    }
                                    OD_BB_BSY fb01OldBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 121, strSZSMBH);
                                    var fb01OldList = BLLInstance.CreateOD_ZZ_XGM_FB01().GetModelList("BXH=" + fb01OldBsy.BXH);
                                    // Copies all sixteen amount columns of the stored schedule-one
                                    // rows into the single new row by position, so only one stored
                                    // row fits.
                                    for (int mc = 0; mc < fb01OldList.Count; mc++)
                                    {
                                        fb01List[mc].QCYE = OD_DataConvert.GetDecimalFromCellText(fb01OldList[mc].QCYE.ToString());
                                        fb01List[mc].BQFSE = OD_DataConvert.GetDecimalFromCellText(fb01OldList[mc].BQFSE.ToString());
                                        fb01List[mc].BQKCE1 = OD_DataConvert.GetDecimalFromCellText(fb01OldList[mc].BQKCE1.ToString());
                                        fb01List[mc].QMYE = OD_DataConvert.GetDecimalFromCellText(fb01OldList[mc].QMYE.ToString());
                                        fb01List[mc].QBSR = OD_DataConvert.GetDecimalFromCellText(fb01OldList[mc].QBSR.ToString());
                                        fb01List[mc].BQKCE2 = OD_DataConvert.GetDecimalFromCellText(fb01OldList[mc].BQKCE2.ToString());
                                        fb01List[mc].HSXSE = OD_DataConvert.GetDecimalFromCellText(fb01OldList[mc].HSXSE.ToString());
                                        fb01List[mc].BHSXSE = OD_DataConvert.GetDecimalFromCellText(fb01OldList[mc].BHSXSE.ToString());
                                        fb01List[mc].L9Qcye = OD_DataConvert.GetDecimalFromCellText(fb01OldList[mc].L9Qcye.ToString());
                                        fb01List[mc].L10Bqfse = OD_DataConvert.GetDecimalFromCellText(fb01OldList[mc].L10Bqfse.ToString());
                                        fb01List[mc].L11Bqkce = OD_DataConvert.GetDecimalFromCellText(fb01OldList[mc].L11Bqkce.ToString());
                                        fb01List[mc].L12Qmye = OD_DataConvert.GetDecimalFromCellText(fb01OldList[mc].L12Qmye.ToString());
                                        fb01List[mc].L13Qbhssr = OD_DataConvert.GetDecimalFromCellText(fb01OldList[mc].L13Qbhssr.ToString());
                                        fb01List[mc].L14Bqkce = OD_DataConvert.GetDecimalFromCellText(fb01OldList[mc].L14Bqkce.ToString());
                                        fb01List[mc].L15Hsxse = OD_DataConvert.GetDecimalFromCellText(fb01OldList[mc].L15Hsxse.ToString());
                                        fb01List[mc].L16Bhsxse = OD_DataConvert.GetDecimalFromCellText(fb01OldList[mc].L16Bhsxse.ToString());
                                    }
                                    BLLInstance.CreateOD_ZZ_XGM_FB01().DeleteAddTran(fb01Bsy.BXH, fb01List);

                                    //减免明细表
                                    List<OD_ZZ_Com_Jmmxb> jmmxbList = new List<OD_ZZ_Com_Jmmxb>();
                                    // Relief detail rows use table code 123. Unlike the main table
                                    // and schedule one, the list is variable length: one new row
                                    // per stored row, with LC renumbered from 1.
                                    OD_BB_BSY jmmxbBsy = GetBsy(strSZSMBH, 123);
                                    OD_BB_BSY jmmxbOldBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 123, strSZSMBH);
                                    var jmmxbOldList = BLLInstance.CreateOD_ZZ_Com_Jmmxb().GetModelList("BXH=" + jmmxbOldBsy.BXH);
                                    for (int mc = 0; mc < jmmxbOldList.Count; mc++)
                                    {
                                        // Relief type, code and name are copied as they are. The
                                        // four amounts go through the cell text converter, the
                                        // same as the other tables.
                                        jmmxbList.Add(new OD_ZZ_Com_Jmmxb
                                        {
                                            BXH = jmmxbBsy.BXH,
                                            LC = mc + 1,
                                            JmType = jmmxbOldList[mc].JmType,
                                            JmxzDM = jmmxbOldList[mc].JmxzDM.ToString(),
                                            JmxzMC = jmmxbOldList[mc].JmxzMC.ToString(),
                                            QCYE = OD_DataConvert.GetDecimalFromCellText(jmmxbOldList[mc].QCYE.ToString()),
                                            BQFSE = OD_DataConvert.GetDecimalFromCellText(jmmxbOldList[mc].BQFSE.ToString()),
                                            BQYDJSE = OD_DataConvert.GetDecimalFromCellText(jmmxbOldList[mc].BQYDJSE.ToString()),
                                            BQSJDJSE = OD_DataConvert.GetDecimalFromCellText(jmmxbOldList[mc].BQSJDJSE.ToString()),
                                            QMYE = OD_DataConvert.GetDecimalFromCellText(jmmxbOldList[mc].QMYE.ToString())
                                        });
                                    }
                                    // With no stored relief rows, an empty list is passed for the
                                    // new BXH.
                                    BLLInstance.CreateOD_ZZ_Com_Jmmxb().DeleteAddTran(jmmxbBsy.BXH, jmmxbList);
                                }
                                else if (frmBdMx.zzl.ToString() == "0")
                                {
                                    // User declined: returns Flag false with an empty Value, and
                                    // nothing is rewritten locally.
                                    return resubmitResult;
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // Rethrows with the original stack, so the outer catch logs it and
                            // turns it into a failed result.
                            throw;
                        }

                        // A setting of "Y" skips the additional-tax submission entirely, and the
                        // method returns the first VAT reply after the try block.
                        if (new OD_SB_Config().GetValue(EnumOD_SB_Config.ZZ_XGM_FJSF_NoSubmit) != "Y")
                        {
                            //附加税费申报
                            XmlDoc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\TaxMLBw_HXZG_SB_CJS_Request_V1.0.xml"));
                            // Header and grid data come from the stored table-130 rows of this
                            // period. Both lists are read by that record's BXH, and list 1 must
                            // have at least one row because row 0 is read unguarded.
                            OD_BB_BSY fjsfBsyModel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 130, strSZSMBH);
                            var fjsfb1List = BLLInstance.CreateOD_ZZ_Com_Fjsfb_1().GetModelList("BXH=" + fjsfBsyModel.BXH.ToString());
                            var fjsfb2List = BLLInstance.CreateOD_ZZ_Com_Fjsfb_2().GetModelList("BXH=" + fjsfBsyModel.BXH.ToString());

                            // Writes the taxpayer header by child position: a fixed "11", tax ID,
                            // today's date, company name, then period start and end.
                            XmlSbNSRJB = SBBW_XmlOpr.GetNodeByPath(XmlDoc, "taxML/fjsSbbdxxVO/fjssbb/fjsnsrxxForm");
                            XmlSbNSRJB.ChildNodes.Item(0).InnerText = "11";
                            XmlSbNSRJB.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                            // Today's date is written in the yyyy-MM-dd form, for example
                            // 2024-03-05. The same format is used for the date in the form section
                            // below.
                            XmlSbNSRJB.ChildNodes.Item(2).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                            XmlSbNSRJB.ChildNodes.Item(3).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();
                            XmlSbNSRJB.ChildNodes.Item(4).InnerText = szskssj_q;
                            XmlSbNSRJB.ChildNodes.Item(5).InnerText = szskssj_z;
                            // DJLB is turned into a two-way code: stored 0 gives "2", and any
                            // other value, such as 1, gives "1".
                            XmlSbNSRJB.ChildNodes.Item(6).InnerText = fjsfb1List[0].DJLB.ToString() == "0" ? "2" : "1";

                            string djzclxdm = fjsfb1List[0].DJZCLXDM.ToString();
                            // When the value is non-empty, the second space-separated token is
                            // written. Stored "ABC 123" gives "123". A non-empty value without a
                            // space throws on [1], which the outer catch handles.
                            if (djzclxdm != "" && djzclxdm != null)
                            {
                                XmlSbNSRJB.ChildNodes.Item(7).InnerText = djzclxdm.Split(' ')[1].ToString();
                            }

                            string sfzjlxdm = "";
                            // Maps the stored certificate type name to its numeric code by exact
                            // text match. Both listed spellings of the resident ID card map to
                            // "201".
                            switch (fjsfb1List[0].SFZJLXDM.ToString())
                            {
                                case "单位":
                                    sfzjlxdm = "100";
                                    break;
                                case "组织机构代码证":
                                    sfzjlxdm = "101";
                                    break;
                                case "营业执照":
                                    sfzjlxdm = "102";
                                    break;
                                case "税务登记证":
                                    sfzjlxdm = "103";
                                    break;
                                case "其他单位证件":
                                    sfzjlxdm = "199";
                                    break;
                                case "个人":
                                    sfzjlxdm = "200";
                                    break;
                                case "居民身份证":
                                case "身份证":
                                    sfzjlxdm = "201";
                                    break;
                                case "军官证":
                                    sfzjlxdm = "202";
                                    break;
                                case "武警警官证":
                                    sfzjlxdm = "203";
                                    break;
                                case "士兵证":
                                    sfzjlxdm = "204";
                                    break;
                                case "军队离退休干部证":
                                    sfzjlxdm = "205";
                                    break;
                                case "残疾人证":
                                    sfzjlxdm = "206";
                                    break;
                                case "残疾军人证（1-8级）":
                                    sfzjlxdm = "207";
                                    break;
                                case "外国护照":
                                    sfzjlxdm = "208";
                                    break;
                                case "港澳居民来往内地通行证":
                                    sfzjlxdm = "210";
                                    break;
                                case "中华人民共和国往来港澳通行证":
                                    sfzjlxdm = "212";
                                    break;
                                case "台湾居民来往大陆通行证":
                                    sfzjlxdm = "213";
                                    break;
                                case "大陆居民往来台湾通行证":
                                    sfzjlxdm = "214";
                                    break;
                                case "外国人居留证":
                                    sfzjlxdm = "215";
                                    break;
                                case "外交官证":
                                    sfzjlxdm = "216";
                                    break;
                                case "使（领事）馆证":
                                    sfzjlxdm = "217";
                                    break;
                                case "海员证":
                                    sfzjlxdm = "218";
                                    break;
                                case "香港永久性居民身份证":
                                    sfzjlxdm = "219";
                                    break;
                                case "台湾身份证":
                                    sfzjlxdm = "220";
                                    break;
                                case "澳门特别行政区永久性居民身份证":
                                    sfzjlxdm = "221";
                                    break;
                                case "外国人身份证件":
                                    sfzjlxdm = "222";
                                    break;
                                case "就业失业登记证":
                                    sfzjlxdm = "224";
                                    break;
                                case "退休证":
                                    sfzjlxdm = "225";
                                    break;
                                case "离休证":
                                    sfzjlxdm = "226";
                                    break;
                                case "中国护照":
                                    sfzjlxdm = "227";
                                    break;
                                case "城镇退役士兵自谋职业证":
                                    sfzjlxdm = "228";
                                    break;
                                case "随军家属身份证明":
                                    sfzjlxdm = "229";
                                    break;
                                case "中国人民解放军军官转业证书":
                                    sfzjlxdm = "230";
                                    break;
                                case "中国人民解放军义务兵退出现役证":
                                    sfzjlxdm = "231";
                                    break;
                                case "中国人民解放军士官退出现役证":
                                    sfzjlxdm = "232";
                                    break;
                                case "外国人永久居留证":
                                    sfzjlxdm = "233";
                                    break;
                                case "就业创业证":
                                    sfzjlxdm = "234";
                                    break;
                                case "香港特别行政区护照":
                                    sfzjlxdm = "235";
                                    break;
                                case "澳门特别行政区护照":
                                    sfzjlxdm = "236";
                                    break;
                                case "医学出生证明":
                                    sfzjlxdm = "291";
                                    break;
                                case "其他个人证件":
                                    sfzjlxdm = "299";
                                    break;
                            }
                            // A name that matches no case leaves sfzjlxdm empty, so child 8 is
                            // written as an empty string.
                            XmlSbNSRJB.ChildNodes.Item(8).InnerText = sfzjlxdm;
                            XmlSbNSRJB.ChildNodes.Item(9).InnerText = fjsfb1List[0].SFZJHM.ToString();

                            string sshydm = fjsfb1List[0].SSHYDM.ToString();
                            // Same second-token rule as the registration type above. An empty
                            // industry value leaves child 10 as the template had it.
                            if (sshydm != "" && sshydm != null)
                            {
                                XmlSbNSRJB.ChildNodes.Item(10).InnerText = sshydm.Split(' ')[1].ToString();
                            }
                            XmlSbNSRJB.ChildNodes.Item(11).InnerText = fjsfb1List[0].LXFS.ToString();

                            // The grid template holds one row element. It is copied so the grid
                            // holds one row per stored list-2 record.
                            XmlSbNSRJB = SBBW_XmlOpr.GetNodeByPath(XmlDoc, "taxML/fjsSbbdxxVO/fjssbb/sbxxGrid");
                            // With no list-2 records, the template row is sent unfilled.
                            if (fjsfb2List.Count > 0)
                            {
                                // Clones are made before any row is filled, so each clone is a
                                // blank copy of the template row. Three records, for example, give
                                // two clones appended after the original.
                                for (int mc = 1; mc < fjsfb2List.Count; mc++)
                                {
                                    XmlSbNSRJB.AppendChild(XmlSbNSRJB.ChildNodes.Item(0).Clone());
                                }
                                for (int mc = 0; mc < fjsfb2List.Count; mc++)
                                {
                                    // Row mc of the grid is filled from record mc. The first child
                                    // holds the 1-based sequence number.
                                    XmlNode rowNode = XmlSbNSRJB.ChildNodes[mc];
                                    var fjsfb2 = fjsfb2List[mc];
                                    rowNode.ChildNodes.Item(0).InnerText = Convert.ToString(mc + 1);
                                    // The first five characters of SFZLX go to child 1 and the
                                    // full text to child 2. A value shorter than five characters
                                    // makes Substring throw.
                                    rowNode.ChildNodes.Item(1).InnerText = fjsfb2.SFZLX.ToString().Substring(0, 5);
                                    rowNode.ChildNodes.Item(2).InnerText = fjsfb2.SFZLX.ToString();
                                    // Amounts are written with two decimals, for example 1234.5 as
                                    // "1234.50". Reading Value on these nullable fields requires
                                    // them to be set.
                                    rowNode.ChildNodes.Item(3).InnerText = fjsfb2.YBZZS.Value.ToString("0.00");
                                    rowNode.ChildNodes.Item(4).InnerText = fjsfb2.MDSE.Value.ToString("0.00");
                                    rowNode.ChildNodes.Item(5).InnerText = fjsfb2.XFSE.Value.ToString("0.00");
                                    rowNode.ChildNodes.Item(6).InnerText = fjsfb2.YYSE.Value.ToString("0.00");
                                    rowNode.ChildNodes.Item(7).InnerText = fjsfb2.HJ.Value.ToString("0.00");
                                    // The stored rate is scaled by 100 through double, so 0.05 is
                                    // written as "5", with no fixed decimal format.
                                    rowNode.ChildNodes.Item(8).InnerText = (double.Parse(fjsfb2.SLHZSL.Value.ToString()) * 100d).ToString();
                                    rowNode.ChildNodes.Item(9).InnerText = fjsfb2.BQYNSE.Value.ToString("0.00");
                                    rowNode.ChildNodes.Item(10).InnerText = fjsfb2.JMXZDM.ToString();
                                    rowNode.ChildNodes.Item(11).InnerText = fjsfb2.JME.Value.ToString("0.00");
                                    rowNode.ChildNodes.Item(12).InnerText = fjsfb2.BQYJSE.Value.ToString("0.00");
                                    rowNode.ChildNodes.Item(13).InnerText = fjsfb2.BQYBTSE.Value.ToString("0.00");
                                }
                            }

                            // Writes the signer section: taxpayer signature and agent ID from
                            // stored row 0, then two fixed values written as they stand around
                            // today's date.
                            XmlSbNSRJB = SBBW_XmlOpr.GetNodeByPath(XmlDoc, "taxML/fjsSbbdxxVO/fjssbb/fjsslxxForm");
                            XmlSbNSRJB.ChildNodes.Item(0).InnerText = fjsfb1List[0].NSRQZ.ToString();
                            XmlSbNSRJB.ChildNodes.Item(1).InnerText = fjsfb1List[0].DLRSFZH.ToString();
                            XmlSbNSRJB.ChildNodes.Item(2).InnerText = "22300gdfwt0";
                            XmlSbNSRJB.ChildNodes.Item(3).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                            XmlSbNSRJB.ChildNodes.Item(4).InnerText = "22300000000";

                            // The registration number from the company settings goes in the first
                            // child of the trailing info section.
                            XmlSbNSRJB = SBBW_XmlOpr.GetNodeByPath(XmlDoc, "taxML/sbSBbcTjqtxxVO");
                            XmlSbNSRJB.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.FxDjxh;

                            // The additional-tax submission goes to its own service ID. Its result
                            // is what the method returns from here on.
                            FxResult fjsfSubmitResult = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.FjsfYth", XmlDoc.InnerXml, GetYJN());

                            // The declaration record is written and the task list is refreshed
                            // before the submission's Flag is checked, so both happen even when
                            // this submission failed.
                            WriteSBGLXGM("增值税", "1", GetSQ("增值税"));
                            frmODWelcome odFrmWelcome = new frmODWelcome();
                            // ConstructFxQingce runs on a new welcome form. Then the shared
                            // FrmQingce instance is refreshed, but only if it implements
                            // IFxRfsQingce.
                            odFrmWelcome.ConstructFxQingce();
                            IFxRfsQingce rflh = FxObjTemp.FrmQingce as IFxRfsQingce;
                            if (rflh != null)
                                rflh.RefreshQc();

                            // A failed submission returns here, before the table-130 rows are
                            // rewritten.
                            if (!fjsfSubmitResult.Flag)
                            {
                                return fjsfSubmitResult;
                            }

                            //附加税费申报表一
                            List<OD_ZZ_Com_Fjsfb_1> fjsfb1NewList = new List<OD_ZZ_Com_Fjsfb_1>();
                            // GetBsy supplies the BXH for the rewritten rows, and the stored BSY
                            // record supplies the BXH of the rows read back. Both use code 130 and
                            // this period.
                            OD_BB_BSY fjsfBsy = GetBsy(strSZSMBH, 130);
                            OD_BB_BSY fjsfb1OldBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 130, strSZSMBH);
                            var fjsfb1OldList = BLLInstance.CreateOD_ZZ_Com_Fjsfb_1().GetModelList("BXH=" + fjsfb1OldBsy.BXH);
                            // Table 1 is rebuilt as 24 rows with empty strings and DJLB 0, and
                            // stored rows then overwrite them by position. This relies on at most
                            // 24 stored rows.
                            for (int mc = 0; mc < 24; mc++)
                            {
                                fjsfb1NewList.Add(new OD_ZZ_Com_Fjsfb_1
                                {
                                    BXH = fjsfBsy.BXH,
                                    LC = mc + 1,
                                    MC = "",
                                    DJLB = 0,
                                    DJZCLXMC = "",
                                    DJZCLXDM = "",
                                    SSHYMC = "",
                                    SSHYDM = "",
                                    SFZJLXMC = "",
                                    SFZJLXDM = "",
                                    SFZJHM = "",
                                    LXFS = "",
                                    NSRQZ = "",
                                    DLRQZ = "",
                                    DLRSFZH = ""
                                });
                            }
                            for (int mc = 0; mc < fjsfb1OldList.Count; mc++)
                            {
                                // Copies every text field and DJLB from stored row i into new row
                                // i. Rows beyond the stored count keep their empty defaults.
                                fjsfb1NewList[mc].MC = fjsfb1OldList[mc].MC.ToString();
                                fjsfb1NewList[mc].DJLB = fjsfb1OldList[mc].DJLB;
                                fjsfb1NewList[mc].DJZCLXMC = fjsfb1OldList[mc].DJZCLXMC.ToString();
                                fjsfb1NewList[mc].DJZCLXDM = fjsfb1OldList[mc].DJZCLXDM.ToString();
                                fjsfb1NewList[mc].SSHYMC = fjsfb1OldList[mc].SSHYMC.ToString();
                                fjsfb1NewList[mc].SSHYDM = fjsfb1OldList[mc].SSHYDM.ToString();
                                fjsfb1NewList[mc].SFZJLXMC = fjsfb1OldList[mc].SFZJLXMC.ToString();
                                fjsfb1NewList[mc].SFZJLXDM = fjsfb1OldList[mc].SFZJLXDM.ToString();
                                fjsfb1NewList[mc].SFZJHM = fjsfb1OldList[mc].SFZJHM.ToString();
                                fjsfb1NewList[mc].LXFS = fjsfb1OldList[mc].LXFS.ToString();
                                fjsfb1NewList[mc].NSRQZ = fjsfb1OldList[mc].NSRQZ.ToString();
                                fjsfb1NewList[mc].DLRQZ = fjsfb1OldList[mc].DLRQZ.ToString();
                                fjsfb1NewList[mc].DLRSFZH = fjsfb1OldList[mc].DLRSFZH.ToString();
                            }
                            // Replaces table 1 under the new BXH with all 24 rows.
                            BLLInstance.CreateOD_ZZ_Com_Fjsfb_1().DeleteAddTran(fjsfBsy.BXH, fjsfb1NewList);

                            //附加税费申报表二
                            List<OD_ZZ_Com_Fjsfb_2> fjsfb2NewList = new List<OD_ZZ_Com_Fjsfb_2>();
                            // The same stored BSY record is looked up again for table 2. Its rows
                            // are re-read from storage, not taken from fjsfb2List above.
                            OD_BB_BSY fjsfb2OldBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 130, strSZSMBH);
                            var fjsfb2OldList = BLLInstance.CreateOD_ZZ_Com_Fjsfb_2().GetModelList("BXH=" + fjsfb2OldBsy.BXH);
                            // Table 2 is variable length: one new row per stored row, with LC
                            // renumbered from 1. Amounts go through the cell text converter, and
                            // the rate is kept as a stored fraction, not scaled by 100.
                            for (int mc = 0; mc < fjsfb2OldList.Count; mc++)
                            {
                                fjsfb2NewList.Add(new OD_ZZ_Com_Fjsfb_2
                                {
                                    BXH = fjsfBsy.BXH,
                                    LC = mc + 1,
                                    SFZMC = fjsfb2OldList[mc].SFZMC.ToString(),
                                    SFZLX = fjsfb2OldList[mc].SFZLX,
                                    YBZZS = OD_DataConvert.GetDecimalFromCellText(fjsfb2OldList[mc].YBZZS.ToString()),
                                    MDSE = OD_DataConvert.GetDecimalFromCellText(fjsfb2OldList[mc].MDSE.ToString()),
                                    XFSE = OD_DataConvert.GetDecimalFromCellText(fjsfb2OldList[mc].XFSE.ToString()),
                                    YYSE = OD_DataConvert.GetDecimalFromCellText(fjsfb2OldList[mc].YYSE.ToString()),
                                    HJ = OD_DataConvert.GetDecimalFromCellText(fjsfb2OldList[mc].HJ.ToString()),
                                    SLHZSL = OD_DataConvert.GetDecimalFromCellText(fjsfb2OldList[mc].SLHZSL.ToString()),
                                    BQYNSE = OD_DataConvert.GetDecimalFromCellText(fjsfb2OldList[mc].BQYNSE.ToString()),
                                    JMXZMC = fjsfb2OldList[mc].JMXZMC.ToString(),
                                    JMXZDM = fjsfb2OldList[mc].JMXZDM.ToString(),
                                    JME = OD_DataConvert.GetDecimalFromCellText(fjsfb2OldList[mc].JME.ToString()),
                                    BQYJSE = OD_DataConvert.GetDecimalFromCellText(fjsfb2OldList[mc].BQYJSE.ToString()),
                                    BQYBTSE = OD_DataConvert.GetDecimalFromCellText(fjsfb2OldList[mc].BQYBTSE.ToString())
                                });
                            }
                            // Replaces table 2 under the same new BXH used for table 1.
                            BLLInstance.CreateOD_ZZ_Com_Fjsfb_2().DeleteAddTran(fjsfBsy.BXH, fjsfb2NewList);

                            // Returns the successful additional-tax reply, not the VAT reply held
                            // in result.
                            return fjsfSubmitResult;
                        }
                    }
                    else
                    {
                        // The flag is not "Y", so only VAT is declared. The steps match the plain
                        // branch below: first send, pre-filled data check, comparison send and
                        // optional resubmission.
                        result = new FxSoap().RunSbNew(FxServiceID.SB_ZZ_XGM, strsbxml, GetYJN());
                        if (!result.Flag)
                        {
                            return result;
                        }

                        try
                        {
                            // Same pre-filled data check as in the joint-filing path. A missing
                            // flag returns the fixed message without a resend.
                            XmlDoc = new XmlDocument { InnerXml = result.Value };
                            XmlNode sfcbsNode = XmlOpr.GetNodeByPath(XmlDoc, "taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/sfcbs");
                            if (sfcbsNode.InnerText != "Y")
                            {
                                fjsfResult.Value = "一窗式比对失败，未获取抄报税数据，请您先进行抄报税，再进行申报操作。";
                                return fjsfResult;
                            }

                            XmlDocument bdDoc = new XmlDocument { InnerXml = strsbxml };
                            XmlSbNSRJB = SBBW_XmlOpr.GetNodeByPath(bdDoc, "taxML/sbbcTjqtxxVO");
                            XmlSbNSRJB.ChildNodes.Item(8).InnerText = "";
                            FxResult bdResult = new FxSoap().RunSbNew(FxServiceID.SB_ZZ_XGM, bdDoc.InnerXml, GetYJN());
                            if (!bdResult.Flag)
                            {
                                return bdResult;
                            }

                            xmlBdJg = new XmlDocument { InnerXml = bdResult.Value };
                            XmlNode returnBz = XmlOpr.GetNodeByPath(xmlBdJg, "taxML/SBSaveReturnVO/returnBz");
                            // In this path a comparison mismatch leads either to a direct
                            // resubmission or to an abort, and no local table is rewritten.
                            if (returnBz.InnerText == "N")
                            {
                                frmOD_SB_BdMx frmBdMx = new frmOD_SB_BdMx { XmlStr = xmlBdJg.InnerXml };
                                frmBdMx.TopMost = true;
                                frmBdMx.ShowDialog();
                                FxResult resubmitResult = new FxResult { Flag = false, Value = string.Empty };
                                // "100" resubmits with the dialog's BDBJ in child 8 and returns
                                // that reply directly, whether or not it succeeded.
                                if (frmBdMx.zzl.ToString() == "100")
                                {
                                    XmlDocument resubmitDoc = new XmlDocument { InnerXml = strsbxml };
                                    XmlSbNSRJB = SBBW_XmlOpr.GetNodeByPath(resubmitDoc, "taxML/sbbcTjqtxxVO");
                                    XmlSbNSRJB.ChildNodes.Item(8).InnerText = frmBdMx.BDBJ.ToString();
                                    return new FxSoap().RunSbNew(FxServiceID.SB_ZZ_XGM, resubmitDoc.InnerXml, GetYJN());
                                }
                                // "0" returns the empty failed result. Any other zzl value falls
                                // through to the final return of the first VAT reply.
                                if (frmBdMx.zzl.ToString() == "0")
                                {
                                    return resubmitResult;
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // Rethrown to the outer catch, which logs the exception and returns
                            // its message.
                            throw;
                        }
                    }
                }
                else if (fjsfConfig == "N" || fjsfConfig == "")
                {
                    // Taken for an "N" or empty setting. The flag query and the additional-tax
                    // step are both skipped.
                    result = new FxSoap().RunSbNew(FxServiceID.SB_ZZ_XGM, strsbxml, GetYJN());
                    if (!result.Flag)
                    {
                        return result;
                    }

                    try
                    {
                        // The first send's reply must carry the pre-filled data flag "Y" before
                        // the comparison send is made.
                        XmlDoc = new XmlDocument { InnerXml = result.Value };
                        XmlNode sfcbsNode = XmlOpr.GetNodeByPath(XmlDoc, "taxML/SBZzsSaveReturnVO/sBSbbdBdjgVO/sfcbs");
                        if (sfcbsNode.InnerText != "Y")
                        {
                            fjsfResult.Value = "一窗式比对失败，未获取抄报税数据，请您先进行抄报税，再进行申报操作。";
                            return fjsfResult;
                        }

                        XmlDocument bdDoc = new XmlDocument { InnerXml = strsbxml };
                        XmlSbNSRJB = SBBW_XmlOpr.GetNodeByPath(bdDoc, "taxML/sbbcTjqtxxVO");
                        XmlSbNSRJB.ChildNodes.Item(8).InnerText = "";
                        FxResult bdResult = new FxSoap().RunSbNew(FxServiceID.SB_ZZ_XGM, bdDoc.InnerXml, GetYJN());
                        if (!bdResult.Flag)
                        {
                            return bdResult;
                        }

                        xmlBdJg = new XmlDocument { InnerXml = bdResult.Value };
                        XmlNode returnBz = XmlOpr.GetNodeByPath(xmlBdJg, "taxML/SBSaveReturnVO/returnBz");
                        // "N" opens the comparison dialog. Any other value goes to the final
                        // return of the first VAT reply.
                        if (returnBz.InnerText == "N")
                        {
                            frmOD_SB_BdMx frmBdMx = new frmOD_SB_BdMx { XmlStr = xmlBdJg.InnerXml };
                            frmBdMx.TopMost = true;
                            frmBdMx.ShowDialog();
                            FxResult resubmitResult = new FxResult { Flag = false, Value = string.Empty };
                            if (frmBdMx.zzl.ToString() == "100")
                            {
                                XmlDocument resubmitDoc = new XmlDocument { InnerXml = strsbxml };
                                XmlSbNSRJB = SBBW_XmlOpr.GetNodeByPath(resubmitDoc, "taxML/sbbcTjqtxxVO");
                                XmlSbNSRJB.ChildNodes.Item(8).InnerText = frmBdMx.BDBJ.ToString();
                                // The resubmission copy is parsed from the original declaration
                                // string, with only child 8 replaced by BDBJ, and its reply is
                                // returned directly.
                                return new FxSoap().RunSbNew(FxServiceID.SB_ZZ_XGM, resubmitDoc.InnerXml, GetYJN());
                            }
                            // zzl "0" returns Flag false with an empty Value, the same as the
                            // other branches.
                            if (frmBdMx.zzl.ToString() == "0")
                            {
                                return resubmitResult;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Rethrows with the original stack so the outer handler deals with it.
                        throw;
                    }
                }

                // This is reached when the comparison passed, or when the dialog returned neither
                // choice. In each case the first
                // submission's reply is returned.
                return result;
            }
            catch (Exception ex)
            {
                // Any exception in the flow, such as a missing node, a reply that is not XML, an
                // index out of range or a failed lookup, is logged here.
                Log.Error(ex);
                // The exception message becomes Value with Flag false, so callers see every
                // failure through FxResult and never as a thrown exception.
                return new FxResult { Flag = false, Value = ex.Message };
            }
        }
    }
}
