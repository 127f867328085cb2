/*
 * Writes a zero-amount tax declaration record for the current company and reads a tax figure out
 * of declaration XML. WriteSBGL deletes existing rows matching the company, the tax item code
 * derived from SZ and the period. It then builds a record with every amount set to zero, but only
 * saves it when SZ is "所得税", after a second delete keyed on PZZL_DM. Pd reads the first bnybtSdse
 * element and returns its number as text, or "0" if parsing fails. Dispose releases the designer
 * components.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Collections;
using Pelbevio.eTax.Common.DBUtility;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 调账和非调账通用的申报窗体
    /// </summary>
    public partial class frmOD_SD_A_N : Form, Pelbevio.eTax.Common.Interface.IFormState,
                                             Pelbevio.eTax.OnlineDeclare.ClassLib.IOD_SB_DeclareState,
                                             IFinalGetData
    {
        #region 零申报时写数据库
        /// <summary>
        /// 零申报时写数据库
        /// </summary>
        public void WriteSBGL(string SZ, string qjlsh, string sssq)
        {

            // The quarterly period type is passed to the converter, so the code looked up is the
            // quarterly one whatever the period.
            EnumMonthSeasonYear _swblTypes = EnumMonthSeasonYear.季;
            string PZZL_DM = FxOdConvert.GetYzpmdmFromOD(SZ, _swblTypes);

            // Every value is escaped by SqlText before going into the filter string, because the
            // condition is built by string formatting.
            List<OD_SB_SBXX> ls = BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and ZSXM_DM='{1}' and SSSQ='{2}'", SqlText(PublicInfo.Sys_Comp.NSRSBH), SqlText(PZZL_DM), SqlText(sssq)));
            foreach (OD_SB_SBXX bxh in ls)
            {
                OD_SB_SBXX ss = bxh;
                // Deleting by BXH clears earlier records for the same company, item and period, so
                // calling again replaces rather than duplicates.
                BLLInstance.CreateOD_SB_SBXX().Delete(ss.BXH);
            }
            // This flag is stored as CLYCDM and becomes "1" only when the caller passes qjlsh "1".
            string apple = "0";
            if (qjlsh == "1")
            {
                apple = "1";
                IList<OD_SB_SBXX> imKeys = BLLInstance.CreateOD_SB_SBXX().GetModelList("");
                if (imKeys != null && imKeys.Count > 0)
                {
                    // Serials are sorted by their numeric value, so the last item is the largest.
                    imKeys = imKeys.OrderBy(o => { long v; long.TryParse(o.QJLSH, out v); return v; }).ToList();
                    // For example, serials "9" and "10" sort as 9, 10, giving "11". If no rows
                    // come back, qjlsh stays "1".
                    qjlsh = (Convert.ToInt64(imKeys[imKeys.Count - 1].QJLSH) + 1).ToString();
                }

            }

            // ZZSQ is the last day of the OD_SB_Date month; for example, month 2 of a non-leap
            // year gives day 28.
            OD_SB_SBXX theOnly = new OD_SB_SBXX()
              {
                  NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                  PZZL_DM = "",
                  ZSXM_DM = PZZL_DM,
                  SSSQ = sssq,
                  QJLSH = qjlsh,
                  SBBZ = 1,
                  JZPath = "",
                  SBRQ = DateTime.Now,
                  QSSQ = OD_SB_Date.MonthDate,
                  ZZSQ = new DateTime(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt, DateTime.DaysInMonth(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt)),
                  MSXSE = Convert.ToDecimal(0),
                  CKMSXSE = Convert.ToDecimal(0),
                  CKMDTXSE = Convert.ToDecimal(0),
                  QMLDS = Convert.ToDecimal(0),
                  QBXSSR = Convert.ToDecimal(0),
                  YSXSSR = Convert.ToDecimal(0),
                  YNSE = Convert.ToDecimal(0),
                  YJSE = Convert.ToDecimal(0),
                  YBTSE = Convert.ToDecimal(0),
                  JMSR = Convert.ToDecimal(0),
                  JMSE = Convert.ToDecimal(0),
                  DJZCLX_DM = "",
                  HY_DM = "",
                  SBFS_DM = "34",
                  YXBZ = "",
                  KKBZ = "",
                  CSBZ = "",
                  FKBZ = "",
                  FKNOTE = "",
                  ZGSWRY_DM = "",
                  SWJG_DM = "",
                  LRRQ = OD_SB_Date.MonthDate,
                  XGRQ = OD_SB_Date.MonthDate,
                  KKJE = Convert.ToDecimal(0),
                  CLTIMESTAMP = OD_SB_Date.MonthDate,
                  CLYCDM = apple,
                  YZPZXH = Convert.ToDecimal(0),
                  QZSB = "",
                  YHMC = "",
                  KKZH = "",
                  KKJG = "",
                  PBBD_BZ = "",
                  PBBD_NR = "",
                  PBBD_MS = "",
                  SZLB = 0,
                  BDNR = "",
                  BDQK = "",
                  CSQK = "",
                  FKSJ = "",
                  JMZT = ""
              };
            // Only this branch saves the record, so for any other SZ the method ends after the
            // deletes.
            if (SZ == "所得税")
            {
                // SZLB is copied from the record fetched with key 5312.
                theOnly.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(5312).SZLB;
                // PZZL_DM becomes "324" only when QYSDSNLB is "A"; otherwise it stays empty and
                // the next query filters on an empty code.
                if (PublicInfo.Sys_Comp.QYSDSNLB == "A")
                {
                    theOnly.PZZL_DM = 324.ToString();
                }
                // This second delete matches on PZZL_DM, while the first matched on ZSXM_DM, so
                // rows left by the first pass for this form code are also removed before the
                // insert.
                List<OD_SB_SBXX> di = BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", SqlText(PublicInfo.Sys_Comp.NSRSBH), SqlText(theOnly.PZZL_DM), SqlText(theOnly.SSSQ)));
                foreach (OD_SB_SBXX bxh in di)
                {
                    OD_SB_SBXX jj = bxh;
                    BLLInstance.CreateOD_SB_SBXX().Delete(jj.BXH);
                }
                BLLInstance.CreateOD_SB_SBXX().Add(theOnly);
            }


        }

        /// <summary>
        /// 转义查询条件中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Single quotes are doubled, so "a'b" becomes "a''b"; a null value is returned as
            // null.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
        #region 判断应纳税额
        /// <summary>
        /// 判断应纳税额
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        private string Pd(string xml)
        {
            // temp is never changed, so the result equals tempBNYB alone.
            double temp = 0;
            double tempBNYB = 0;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.InnerXml = xml;
                XmlNodeList nodes = doc.GetElementsByTagName("bnybtSdse");

                // If no bnybtSdse element exists, nodes[0] throws; the catch logs the error and
                // tempBNYB stays 0, giving "0".
                string apple = nodes[0].InnerText.ToString();
                tempBNYB = Convert.ToDouble(apple);

            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            // The sum is formatted with the current culture's double formatting.
            return (temp + tempBNYB).ToString();
        }
        #endregion

        /// <summary>
        /// 释放内存
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, and only if the designer created
            // it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
