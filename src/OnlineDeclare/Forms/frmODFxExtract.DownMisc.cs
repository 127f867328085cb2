/*
 * Fetches initial data from a SOAP service for three filings (the non-resident deemed-levy annual
 * income tax, the resident liquidation income tax and the national tax survey) and stores it in
 * local report tables. Each Load method calls its DownFrom method. That method requests XML
 * through FxSoap and resolves the report header with GetBsy for the period and form type. It
 * builds a fixed number of rows with LC from 1 and zero or blank defaults, overwrites a few cells
 * from the XML, and replaces the stored rows with DeleteAddTran keyed by the header's BXH. GetSQ
 * maps a tax-type string to a period string from company settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using System.Xml;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.BLLFactory;
using Ionic.Zip;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmODFxExtract : Form, IFxRfsQingce
    {
        #region FJM

        #region 提取 非居民企业（核定征收）
        /// <summary>
        /// Runs the non-resident deemed-levy download and reports success in the grid; a failed
        /// result adds no row here, because DownFrom_FJMHDND has already logged it.
        /// </summary>
        private void LoadNonResidentDeemedCit()
        {
            Sys_Comp comp = PublicInfo.Sys_Comp;
            FxResult result = new FxResult() { Flag = false, Value = string.Empty };
            result = DownFrom_FJMHDND();
            if (result.Flag)
            {
                // The bar is set to a fixed 70 on success and is not advanced on failure.
                progressBar1.Value = 70;
                AddDGVRow(string.Format("√提取非居民企业（核定征收）企业所得税年度成功"), Color.Green);
            }
        }

        /// <summary>
        /// Fills three tables from one response: the taxable-income-rate form and the tax-amount
        /// form get one blank row each, and the attachment gets 35 rows with three cells set.
        /// </summary>
        private FxResult DownFrom_FJMHDND()
        {
            try
            {
                // This form is requested for the year span, and its header is looked up by the
                // year string.
                FxResult result = new FxSoap().GetInitFJMHDND(FxServiceID.Init_FJM_HD_JDSQ, OD_SB_Date.YearStartString, OD_SB_Date.YearEndString);
                if (result.Flag)
                {
                    XmlDocument doc = new XmlDocument() { InnerXml = result.Value };

                    #region 非居民企业（核定征收）企业所得税年度纳税申报表（适用于核定应税所得率征收企业）
                    XmlNode mainNode = XmlOpr.GetNodeByPath(doc, "taxML/sbFjmQysdshdzshdzsqtxxVO");
                    List<OD_FJMQYSDS_HDZS_NB_NSSBB1> list1 = new List<OD_FJMQYSDS_HDZS_NB_NSSBB1>();
                    List<OD_FJMQYSDS_HDZS_NB_NSSBB2> list2 = new List<OD_FJMQYSDS_HDZS_NB_NSSBB2>();
                    List<OD_FJMQYSDS_HDZS_NB_NSSBB3> list3 = new List<OD_FJMQYSDS_HDZS_NB_NSSBB3>();

                    // The header's BXH is the key for all three tables in this method, and each
                    // row's BXH is taken from this header.
                    OD_BB_BSY model = GetBsy(OD_SB_Date.YearStringL, (int)FxType.FJM_NB_HD_NormalNormal);

                    // A single row is built, with -1 in the code fields and empty strings in the
                    // text fields as unset values.
                    for (int i = 0; i < 1; i++)
                    {
                        OD_FJMQYSDS_HDZS_NB_NSSBB1 data = new OD_FJMQYSDS_HDZS_NB_NSSBB1();
                        data.BXH = model.BXH;
                        data.LC = i + 1;
                        data.NSRMC = "";
                        data.JMGDQMC = "";
                        data.JMGDQDM = "";
                        data.HYHLX = -1;
                        data.XMMC = "";
                        data.XMBH = "";
                        data.SFXSXDDY_S = -1;
                        data.SFXSXDDY_XDLX = -1;
                        data.SFXSXDDY_F = -1;
                        data.XDMC = "";
                        list1.Add(data);
                    }
                    // DeleteAddTran replaces whatever rows are stored under this BXH with the list
                    // just built.
                    BLLInstance.CreateOD_FJMQYSDS_HDZS_NB_NSSBB1().DeleteAddTran(model.BXH, list1);
                    #endregion

                    #region 非居民企业（核定征收）企业所得税年度纳税申报表（适用于核定应纳所得税额征收企业）
                    OD_BB_BSY bsy = GetBsy(OD_SB_Date.YearStringL, (int)FxType.FJM_NB_HD_NormalNormal);

                    for (int i = 0; i < 1; i++)
                    {
                        OD_FJMQYSDS_HDZS_NB_NSSBB2 data = new OD_FJMQYSDS_HDZS_NB_NSSBB2();
                        data.BXH = model.BXH;
                        data.LC = i + 1;
                        data.XMMC = "";
                        data.SRE = 0m;
                        data.JSWJGHDDLRL = 0m;
                        data.YNSSDE = 0m;
                        data.YHBAHTXX = "";
                        data.XMBH = "";
                        list2.Add(data);
                    }
                    BLLInstance.CreateOD_FJMQYSDS_HDZS_NB_NSSBB2().DeleteAddTran(bsy.BXH, list2);
                    #endregion

                    #region 非居民企业（核定征收）企业所得税年度纳税申报表（附表）
                    OD_BB_BSY model1 = GetBsy(OD_SB_Date.YearStringL, (int)FxType.FJM_NB_HD_NormalNormal);
                    // Rows are numbered LC 1 to 35, so list index i holds line i + 1 of the
                    // attachment.
                    for (int i = 0; i < 35; i++)
                    {
                        OD_FJMQYSDS_HDZS_NB_NSSBB3 data = new OD_FJMQYSDS_HDZS_NB_NSSBB3();
                        data.BXH = model.BXH;
                        data.LC = i + 1;
                        data.XM = "";
                        data.QTJMXMMC = "";
                        data.QTJMXMJMXZDM = "";
                        data.LJJE = 0.0m;
                        list3.Add(data);
                    }
                    list3[23].LJJE = OD_DataConvert.GetDecimalFromCellText("0.25");
                    XmlNode jbsxco = XmlOpr.GetNodeByPath(doc, "taxML/sbFjmQysdshdzshdzsqtxxVO/sqyjje");
                    if (jbsxco != null)
                        list3[26].LJJE = OD_DataConvert.GetDecimalFromCellText(jbsxco.InnerText);
                    XmlNode ZZJGDSDDSVOXCO = XmlOpr.GetNodeByPath(doc, "taxML/sbFjmQysdshdzshdzsqtxxVO/lrl");
                    if (ZZJGDSDDSVOXCO != null)
                        list3[17].LJJE = OD_DataConvert.GetDecimalFromCellText(ZZJGDSDDSVOXCO.InnerText);
                    BLLInstance.CreateOD_FJMQYSDS_HDZS_NB_NSSBB3().DeleteAddTran(model1.BXH, list3);
                    #endregion
                }
                else
                {
                    // On a service failure nothing is written, and the service's message is
                    // logged.
                    Log.Error(result.Value);
                }
                // The result is returned unchanged, so the caller sees the service's Flag and
                // message.
                return result;
            }
            catch (Exception ex)
            {
                // Any exception, including XML that does not parse or a failed save, is turned
                // into a failed result that carries its message.
                Log.Error(ex);
                return new FxResult() { Flag = false, Value = ex.Message };
            }
        }
        #endregion

        #region 提取 清算企业所得税
        /// <summary>
        /// Runs the liquidation income tax download for the month span and reports success in the
        /// grid.
        /// </summary>
        private void LoadLiquidationCit()
        {
            Sys_Comp comp = PublicInfo.Sys_Comp;
            FxResult result = new FxResult() { Flag = false, Value = string.Empty };
            result = DownFrom_QSSQSJ();
            if (result.Flag)
            {
                progressBar1.Value = 70;
                AddDGVRow(string.Format("√提取居民企业清算企业所得税成功"), Color.Green);
            }
        }

        private FxResult DownFrom_QSSQSJ()
        {
            try
            {
                FxResult result = new FxSoap().GetInitQSSQSJ(FxServiceID.Init_QSSQSJ, OD_SB_Date.MonthStartString, OD_SB_Date.MonthEndString);
                if (result.Flag)
                {
                    XmlDocument doc = new XmlDocument() { InnerXml = result.Value };
                    List<OD_JMQYQSSDS_SBB> list = new List<OD_JMQYQSSDS_SBB>();
                    OD_BB_BSY model = GetBsy(OD_SB_Date.MonthStringL, (int)FxType.JMQY_QSSDS_NormalNormal);
                    for (int i = 0; i < 18; i++)
                    {
                        OD_JMQYQSSDS_SBB data = new OD_JMQYQSSDS_SBB();
                        data.BXH = model.BXH;
                        data.LC = i + 1;
                        data.JE = 0.0m;
                        list.Add(data);
                    }

                    XmlNodeList querynodes = doc.GetElementsByTagName("mbksehj");
                    list[9].JE = OD_DataConvert.GetDecimalFromCellText(querynodes.Item(0).ChildNodes.Item(0).InnerText);
                    BLLInstance.CreateOD_JMQYQSSDS_SBB().DeleteAddTran(model.BXH, list);
                }
                else
                {
                    Log.Error(result.Value);
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new FxResult() { Flag = false, Value = ex.Message };
            }
        }
        #endregion

        #region 提取 全国税收调查
        /// <summary>
        /// Runs the national tax survey download for the year and reports success in the grid.
        /// </summary>
        private void LoadTaxSurvey()
        {
            Sys_Comp comp = PublicInfo.Sys_Comp;
            FxResult result = new FxResult() { Flag = false, Value = string.Empty };
            result = DownFrom_TJ();
            if (result.Flag)
            {
                progressBar1.Value = 70;
                AddDGVRow(string.Format("√提取全国税收调查表成功"), Color.Green);
            }
        }

        /// <summary>
        /// Builds 410 survey rows under the year header and copies one value per grid row from the
        /// response.
        /// </summary>
        private FxResult DownFrom_TJ()
        {
            try
            {
                FxResult result = new FxSoap().GetInitTJ(FxServiceID.Init_Qyssdc, OD_SB_Date.YearString);
                if (result.Flag)
                {
                    XmlDocument doc = new XmlDocument() { InnerXml = result.Value };
                    List<OD_SSQYDC_QYB> list = new List<OD_SSQYDC_QYB>();
                    OD_BB_BSY model = GetBsy(OD_SB_Date.YearStringL, (int)FxType.TJYZ);

                    XmlNodeList querynodes = doc.GetElementsByTagName("qgqyssdcbqybGrid");
                    {
                        // Every line starts at 0, so lines that the response does not cover are
                        // still stored as zero.
                        for (int i = 0; i < 410; i++)
                        {
                            OD_SSQYDC_QYB data = new OD_SSQYDC_QYB();
                            data.BXH = model.BXH;
                            data.LC = i + 1;
                            data.QNLJSHQCQMS = 0.0m;
                            list.Add(data);
                        }

                        for (int i = 0; i < querynodes.Item(0).ChildNodes.Count; i++)
                        {
                            list[i].QNLJSHQCQMS = OD_DataConvert.GetDecimalFromCellText(querynodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(2).InnerText);
                        }
                        BLLInstance.CreateOD_SSQYDC_QYB().DeleteAddTran(model.BXH, list);
                    }
                }
                else
                {
                    Log.Error(result.Value);
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new FxResult() { Flag = false, Value = ex.Message };
            }
        }
        #endregion

        /// <summary>
        /// Only the "增值税" case is handled; the period it returns depends on the company's NSRLB and
        /// on either a config value or ZZ_XGMLX.
        /// </summary>
        private string GetSQ(string SZ)
        {
            switch (SZ)
            {
                case "增值税":
                    if (PublicInfo.Sys_Comp.NSRLB == (int)EnumCommon.NSRLB.YBNSRJQYNSRZZSXGMNSRFLB )
                    {
                        // For this category the season string is used only when SYS_SFSZQP reads
                        // exactly "30"; any other value gives the month string.
                        if (new OD_SB_Config().GetValue(EnumOD_SB_Config.SYS_SFSZQP) == "30")
                        {
                            return OD_SB_Date.SeasonString;
                        }
                        return OD_SB_Date.MonthString;
                    }
                    if (PublicInfo.Sys_Comp.NSRLB == (int)EnumCommon.NSRLB.XGMNSRJQYNSRZZSXGMNSR)
                    {
                        // ZZ_XGMLX 20 selects the month string and 30 the season string; any other
                        // value gives an empty string.
                        if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                            return OD_SB_Date.MonthString;
                        if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                            return OD_SB_Date.SeasonString;
                        return "";
                    }
                    // An empty string means the tax type is known but no period applies to this
                    // company's NSRLB.
                    return "";
                default:
                    // Null is returned for any tax type other than "增值税", which keeps it apart
                    // from the empty-string case.
                    return null;
            }
        }

        #endregion
    }
}
