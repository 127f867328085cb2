/*
 * Part of a form that keeps local records of online tax declarations. WriteSBGL replaces the
 * stored OD_SB_SBXX rows for the current taxpayer, tax item and period with one new row, and can
 * assign it the next serial number. GetYJN and GetSQ choose a monthly or quarterly period from the
 * company settings in PublicInfo.Sys_Comp and the period values in OD_SB_Date. PostNsrxxVO builds
 * the closing XML fragment of a request. Pd sums one column from the first two rows of a
 * zzsxgmGrid in a returned XML document.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using System.Xml;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Security;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_XGM : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// Values are appended as given, in a fixed element order, with no XML escaping.
        /// </summary>
        private string PostNsrxxVO(string pzxh, string sbuuid, string scenceCs, string djxh, string sbrq1, string yzpzzlDm, string sbsxDm1)
        {
            StringBuilder nsrxxVO = new StringBuilder();
            nsrxxVO.Append("<nsrxxVO>");
            nsrxxVO.Append("<pzxh>" + pzxh + "</pzxh>");
            nsrxxVO.Append("<sbuuid>" + sbuuid + "</sbuuid>");
            nsrxxVO.Append("<scenceCs>" + scenceCs + "</scenceCs>");
            nsrxxVO.Append("<djxh>" + djxh + "</djxh>");
            nsrxxVO.Append("<sbrq1>" + sbrq1 + "</sbrq1>");
            nsrxxVO.Append("<yzpzzlDm>" + yzpzzlDm + "</yzpzzlDm>");
            nsrxxVO.Append("<sbsxDm1>" + sbsxDm1 + "</sbsxDm1>");
            nsrxxVO.Append("</nsrxxVO>");
            // Closes a taxML element that is not opened here, so the caller must put the opening
            // tag and any earlier content in front of this fragment.
            nsrxxVO.Append("</taxML>");
            return nsrxxVO.ToString();
        }

        private EnumMonthSeasonYear GetYJN()
        {
            // Only ZZ_XGMLX 30 selects quarterly. Every other value, including 20, falls through
            // to monthly.
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                return EnumMonthSeasonYear.Season;
            }
            return EnumMonthSeasonYear.Month;
        }

        private static string EscapeSql(string value)
        {
            // Doubles single quotes so a value can sit inside the quoted filter strings below, for
            // example O'Neil becomes O''Neil. Null is returned as null, which string.Format writes
            // as nothing.
            return value == null ? null : value.Replace("'", "''");
        }

        private void WriteSBGL(string SZ, string qjlsh, string sssq)
        {
            EnumMonthSeasonYear yjn = GetYJN();
            string yzpmdmFromOD = FxOdConvert.GetYzpmdmFromOD(SZ, yjn);
            // Deletes every existing row for the same taxpayer, tax item code and period first, so
            // a repeated write leaves only the row added below.
            List<OD_SB_SBXX> list = BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and ZSXM_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(yzpmdmFromOD), EscapeSql(sssq)));
            foreach (OD_SB_SBXX item in list)
            {
                BLLInstance.CreateOD_SB_SBXX().Delete(item.BXH);
            }
            string cLYCBZ = "0";
            // A serial of "1" asks for the next free serial across all stored rows, and it also
            // sets the CLYCDM flag to "1". Any other value is stored as passed.
            if (qjlsh == "1")
            {
                cLYCBZ = "1";
                IList<OD_SB_SBXX> modelList = BLLInstance.CreateOD_SB_SBXX().GetModelList("");
                if (modelList != null && modelList.Count > 0)
                {
                    // QJLSH is a string, so the rows are ordered by its numeric value; in string
                    // order "10" would sort before "9". Text that does not parse counts as 0. With
                    // stored serials "9" and "10", the last is "10" and the new serial is "11".
                    // With no stored rows, the serial stays "1".
                    modelList = modelList.OrderBy((OD_SB_SBXX o) => { long v; long.TryParse(o.QJLSH, out v); return v; }).ToList();
                    qjlsh = (Convert.ToInt64(modelList[modelList.Count - 1].QJLSH) + 1).ToString();
                }
            }
            OD_SB_SBXX sbxx = new OD_SB_SBXX
            {
                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                PZZL_DM = "",
                ZSXM_DM = yzpmdmFromOD,
                SSSQ = sssq,
                QJLSH = qjlsh,
                SBBZ = 1,
                JZPath = "",
                SBRQ = System.DateTime.Now,
                QSSQ = OD_SB_Date.MonthDate,
                ZZSQ = new DateTime(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt, DateTime.DaysInMonth(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt)),
                MSXSE = 0M,
                CKMSXSE = 0M,
                CKMDTXSE = 0M,
                QMLDS = 0M,
                QBXSSR = 0M,
                YSXSSR = 0M,
                YNSE = 0M,
                YJSE = 0M,
                YBTSE = 0M,
                JMSR = 0M,
                JMSE = 0M,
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
                KKJE = 0M,
                CLTIMESTAMP = OD_SB_Date.MonthDate,
                CLYCDM = cLYCBZ,
                YZPZXH = 0M,
                QZSB = "",
                YHMC = "",
                KKZH = "",
                KKJG = "",
                PBBD_BZ = "",
                PBBD_NR = "",
                PBBD_MS = "",
                SZLB = 0,
                BDNR = string.Empty,
                BDQK = string.Empty,
                CSQK = string.Empty,
                FKSJ = string.Empty,
                JMZT = string.Empty
            };
            // Only this branch adds the new row. For any other tax name, the matching rows are
            // deleted and nothing is added.
            if (SZ == "增值税")
            {
                sbxx.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(100).SZLB;
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    // NSRLB 1 stores voucher type 106, and every other NSRLB value stores 280.
                    sbxx.PZZL_DM = 106.ToString();
                }
                else
                {
                    sbxx.PZZL_DM = 280.ToString();
                }
                // A second delete is keyed on the voucher type instead of the tax item code, to
                // remove rows for the same period that the first query did not match.
                List<OD_SB_SBXX> list2 = BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(sbxx.PZZL_DM), EscapeSql(sbxx.SSSQ)));
                foreach (OD_SB_SBXX item2 in list2)
                {
                    BLLInstance.CreateOD_SB_SBXX().Delete(item2.BXH);
                }
                BLLInstance.CreateOD_SB_SBXX().Add(sbxx);
            }
        }

        private string GetSQ(string SZ)
        {
            string text = SZ;
            // Tax names other than "增值税" give null, while an unmatched NSRLB or ZZ_XGMLX gives an
            // empty string, so callers can tell the two cases apart.
            if (text != null && text == "增值税")
            {
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    // For NSRLB 1, the period comes from the stored GMNBXZZSXGM_SDM setting
                    // instead of ZZ_XGMLX.
                    string value = new OD_SB_Config().GetValue(EnumOD_SB_Config.GMNBXZZSXGM_SDM);
                    if (value == "30")
                    {
                        return OD_SB_Date.SeasonString;
                    }
                    return OD_SB_Date.MonthString;
                }
                if (PublicInfo.Sys_Comp.NSRLB == 2)
                {
                    if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                    {
                        return OD_SB_Date.MonthString;
                    }
                    if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                    {
                        return OD_SB_Date.SeasonString;
                    }
                    return "";
                }
                return "";
            }
            return null;
        }

        private string Pd(string xml)
        {
            double firstValue = 0.0;
            double secondValue = 0.0;
            try
            {
                XmlDocument xmlDocument = new XmlDocument
                {
                    InnerXml = xml
                };
                XmlNodeList elementsByTagName = xmlDocument.GetElementsByTagName("zzsxgmGrid");
                // Reads the 26th child (index 25) of each of the first two rows of the first
                // zzsxgmGrid.
                string firstText = elementsByTagName[0].ChildNodes.Item(0).ChildNodes.Item(25).InnerText;
                string secondText = elementsByTagName[0].ChildNodes.Item(1).ChildNodes.Item(25).InnerText;
                firstValue = Convert.ToDouble(firstText);
                secondValue = Convert.ToDouble(secondText);
            }
            catch (Exception exception)
            {
                // Any error is logged and the values already set are kept. A failed lookup gives
                // "0", and if only the second conversion fails, the first value alone is returned.
                Log.Error(exception);
            }
            // The sum is formatted with the current culture's double format.
            return (firstValue + secondValue).ToString();
        }

        private void tsbYJLSB_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
