/*
 * Helpers for the declaration form that build an nsrxxVO XML fragment, read an amount out of
 * declaration XML, and record a local declaration entry (OD_SB_SBXX). WriteSBGL picks a month or
 * season period type from the company's QYSDSYJBZ flag. It maps that to a levy-item code, deletes
 * earlier records for the same taxpayer, item and period, and assigns a sequence number. It then
 * builds the model and, for 所得税, replaces matching rows and inserts it. SqlEscape is used by every
 * query string built here, and GetSQ picks the matching period string from the same flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Xml;

using Pelbevio.eTax.Common.Interface;

using Pelbevio.eTax.OnlineDeclare.Model;

using Pelbevio.eTax.OnlineDeclare.ClassLib;

using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Common.Public;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_YJYQ : Form,
        IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 私有方法
        /// <summary>
        /// 生成发送报文
        /// </summary>
        /// <param name="pzxh"></param>
        /// <param name="sbuuid"></param>
        /// <param name="scenceCs"></param>
        /// <param name="djxh"></param>
        /// <param name="sbrq1"></param>
        /// <param name="yzpzzlDm"></param>
        /// <param name="sbsxDm1"></param>
        /// <returns></returns>
        private string PostNsrxxVO(string pzxh, string sbuuid, string scenceCs,
              string djxh, string sbrq1,
          string yzpzzlDm, string sbsxDm1)
        {
            // Values are concatenated without XML escaping, so each argument must already be valid
            // element text. Element order here is the order of the fragment.
            StringBuilder sb = new StringBuilder();

            sb.Append("<nsrxxVO>");
            sb.Append("<pzxh>" + pzxh + "</pzxh>");

            sb.Append("<sbuuid>" + sbuuid + "</sbuuid>");

            sb.Append("<scenceCs>" + scenceCs + "</scenceCs>");

            sb.Append("<djxh>" + djxh + "</djxh>");

            sb.Append("<sbrq1>" + sbrq1 + "</sbrq1>");

            sb.Append("<yzpzzlDm>" + yzpzzlDm + "</yzpzzlDm>");

            sb.Append("<sbsxDm1>" + sbsxDm1 + "</sbsxDm1>");
            sb.Append("</nsrxxVO>");
            // This closes a taxML root that this method never opens, so the result is only
            // well-formed when appended after text that already began taxML.
            sb.Append("</taxML>");
            return sb.ToString();
        }

        /// <summary>
        /// 判断是否免填表
        /// </summary>
        /// <param name="xml">申报xml</param>
        /// <returns></returns>
        private string Pd(string xml)
        {
            // This is the only value read from the XML; it stays 0 if parsing fails.
            double dSbzsfe = 0;//本期应退税额--取应补(退)税额

            // Nothing in this method assigns this value, so it stays 0 and the returned sum equals
            // the parsed amount.
            double dLsdjsdeyjse = 0;//本期累积递减算定额已交税额

            try
            {
                XmlDocument xe = new XmlDocument();
                xe.InnerXml = xml;
                //获取本期应退税额
                XmlNodeList xlYjse = xe.GetElementsByTagName("sbbxxForm");
                // The amount is taken by position, as the text of the 15th child (index 14) of the
                // first sbbxxForm element. An element missing there, or text that is not a number,
                // throws into the catch below.
                string sYjse = xlYjse[0].ChildNodes.Item(14).InnerText.ToString();
                dSbzsfe = Convert.ToDouble(sYjse);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a bad document yields "0" rather than an
                // exception.
                Log.Error(ex);
            }

            return (dSbzsfe + dLsdjsdeyjse).ToString();


        }

        /// <summary>
        /// 转义查询条件中的单引号
        /// </summary>
        private static string SqlEscape(string value)
        {
            // Doubling each quote keeps the value inside a quoted SQL literal, for example a'b
            // becomes a''b. Null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion

        /// <summary>
        /// 生成申报记录
        /// </summary>
        public void WriteSBGL(string SZ, string qjlsh, string sssq)
        {
            //填充申报纪录
            int QYSDSYLX = 1;
            // Flag 1 gives a monthly type and flag 2 a seasonal one; any other flag leaves the
            // initial 1 and casts it as it is.
            if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
            {
                QYSDSYLX = (int)EnumMonthSeasonYear.Month;
            }
            else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.QYSDSYJBZ == 2)
            {
                QYSDSYLX = (int)EnumMonthSeasonYear.Season;
            }

            // This code becomes ZSXM_DM on the new record and is the key for the first deletion
            // below.
            string yzpzzl = FxOdConvert.GetYzpmdmFromOD(SZ, (EnumMonthSeasonYear)(QYSDSYLX));

            //删除旧的记录
            List<OD_SB_SBXX> ListOldModel = BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and ZSXM_DM='{1}' and SSSQ='{2}'", SqlEscape(PublicInfo.Sys_Comp.NSRSBH), SqlEscape(yzpzzl), SqlEscape(sssq)));
            // The deletion runs before the sequence lookup below, so deleted rows are not counted
            // when the next QJLSH is chosen.
            foreach (var SBTemp in ListOldModel)
            {
                OD_SB_SBXX SbTemp = SBTemp;
                BLLInstance.CreateOD_SB_SBXX().Delete(SbTemp.BXH);
            }

            //申报模块写数据
            string cljgdm = "0";
            // Passing "1" asks for the next free sequence number and also sets CLYCDM to "1". Any
            // other value is stored unchanged with CLYCDM "0".
            if (qjlsh == "1")
            {
                cljgdm = "1";
                var LISTSBXX = BLLInstance.CreateOD_SB_SBXX().GetModelList("");
                if (LISTSBXX != null && LISTSBXX.Count > 0)
                {
                    // QJLSH is ordered by its numeric value, so the last item is the numeric
                    // maximum. Convert.ToInt64 throws on a non-numeric value.
                    LISTSBXX = LISTSBXX.OrderBy(o => { long v; long.TryParse(o.QJLSH, out v); return v; }).ToList();
                    // The list is sorted numerically, with non-numeric values treated as 0 in the
                    // sort. So for existing values "9" and "10" the last item is "10" and the new
                    // number is "11". With no records, qjlsh stays "1".
                    qjlsh = (Convert.ToInt64(LISTSBXX[LISTSBXX.Count - 1].QJLSH) + 1).ToString();
                }
            }
            // ZZSQ is the last day of the declared month, from DaysInMonth; for month 4 that is
            // day 30. QSSQ, LRRQ, XGRQ and CLTIMESTAMP all take OD_SB_Date.MonthDate.
            OD_SB_SBXX model = new OD_SB_SBXX
            {
                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                PZZL_DM = "",
                ZSXM_DM = yzpzzl,
                SSSQ = sssq,
                QJLSH = qjlsh,
                SBBZ = 1,
                JZPath = "",
                SBRQ = DateTime.Now,
                QSSQ = OD_SB_Date.MonthDate,
                ZZSQ = new DateTime(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt, DateTime.DaysInMonth(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt)),
                MSXSE = 0,
                CKMSXSE = 0,
                CKMDTXSE = 0,
                QMLDS = 0,
                QBXSSR = 0,
                YSXSSR = 0,
                YNSE = 0,
                YJSE = 0,
                YBTSE = 0,
                JMSR = 0,
                JMSE = 0,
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
                KKJE = 0,
                CLTIMESTAMP = OD_SB_Date.MonthDate,
                CLYCDM = cljgdm,
                YZPZXH = 0,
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

            // Only this branch saves the model. For any other SZ the method ends after the
            // deletion above and adds nothing.
            if (SZ == "所得税")
            {
                // SZLB is copied from the OD_BB_BXX record with key 5312, and PZZL_DM becomes
                // "262".
                model.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(5312).SZLB;
                model.PZZL_DM = 262 + "";
                //删除旧的记录
                List<OD_SB_SBXX> ListOldModelSDS = BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", SqlEscape(PublicInfo.Sys_Comp.NSRSBH), SqlEscape(model.PZZL_DM), SqlEscape(model.SSSQ)));
                foreach (var SBTemp in ListOldModelSDS)
                {
                    OD_SB_SBXX SbTemp = SBTemp;
                    BLLInstance.CreateOD_SB_SBXX().Delete(SbTemp.BXH);
                }

                // The insert follows a second deletion, keyed on PZZL_DM instead of ZSXM_DM, so
                // one record remains for this taxpayer, PZZL_DM and period.
                BLLInstance.CreateOD_SB_SBXX().Add(model);
            }

        }

        /// <summary>
        /// 获取申报期
        /// </summary>
        /// <param name="SZ"></param>
        /// <returns></returns>
        private string GetSQ(string SZ)
        {
            switch (SZ)
            {
                case "所得税":
                    // This uses the same flag as WriteSBGL, but here any value other than 1,
                    // including 2, gives the season string. Tax types other than 所得税 return null.
                    if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                        return OD_SB_Date.MonthString;
                    else
                        return OD_SB_Date.SeasonString;
                default:
                    return null;
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on an explicit dispose, and only
            // if it was created. The base Form cleanup always runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
