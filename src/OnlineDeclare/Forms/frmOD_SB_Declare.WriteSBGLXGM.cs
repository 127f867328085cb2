/*
 * Rebuilds the declaration header row for one tax kind and period. It maps the kind name and the
 * company's period setting to a levy code, deletes matching header rows and works out a sequence
 * number. It then builds a new header and, only for the value-added tax kind, removes clashing
 * rows by voucher type before saving it. GetBsy fetches, or creates and re-reads, a per-form
 * record keyed by taxpayer, form number and period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_Declare : Form
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside the quoted literals of the filter
        /// strings below, e.g. a'b becomes a''b; null passes through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("'", "''");
        }

        public void WriteSBGLXGM(string SZ, string qjlsh, string sssq)
        {

            // Month is the default, so any ZZ_XGMLX other than 30, not only 20, keeps Month; only
            // 30 switches to Season.
            EnumMonthSeasonYear enumMonthSeasonYear = EnumMonthSeasonYear.Month;
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                enumMonthSeasonYear = EnumMonthSeasonYear.Month;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                enumMonthSeasonYear = EnumMonthSeasonYear.Season;
            }
            // The levy code depends on both the tax name and the period kind, so the same SZ can
            // yield different codes.
            string zsxmdm = FxOdConvert.GetYzpmdmFromOD(SZ, enumMonthSeasonYear);

            //删除
            List<OD_SB_SBXX> list = BLLInstance.CreateOD_SB_SBXX()
                .GetModelList(string.Format("NSRSBH='{0}' and ZSXM_DM='{1}' and SSSQ='{2}'",
                EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(zsxmdm), EscapeSql(sssq)));

            // Rows for this taxpayer, code and period are deleted before the new number is
            // computed, so their QJLSH values are not counted in the maximum below.
            foreach (var item in list)
            {
                OD_SB_SBXX o = item;
                BLLInstance.CreateOD_SB_SBXX().Delete(o.BXH);
            }


            string clzt = "0";
            // Passing "1" asks for a fresh number. The mark becomes "1" and qjlsh becomes one more
            // than the largest QJLSH across every header row of every taxpayer, e.g. stored "3"
            // and "12" give "13". If the table is empty it stays "1". Any other qjlsh is kept as
            // given and the mark stays "0".
            if (qjlsh == "1")
            {
                clzt = "1";
                //取该主表中流水号的最大值加1
                IList<OD_SB_SBXX> li = BLLInstance.CreateOD_SB_SBXX().GetModelList("");
                if (li != null && li.Count > 0)
                {
                    // QJLSH is ordered by its numeric value, so the last row holds the largest
                    // number; Convert.ToInt64 throws if it is not numeric.
                    li = li.OrderBy(o => Convert.ToInt64(o.QJLSH)).ToList();

                    qjlsh = (Convert.ToInt64(li[li.Count - 1].QJLSH) + 1).ToString();
                }
            }
            // The period end is the last day of the month held in OD_SB_Date, e.g. month 2 of a
            // leap year ends on the 29th. The start, entry, change and timestamp fields all take
            // MonthDate.
            OD_SB_SBXX sb = new OD_SB_SBXX
            {
                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                PZZL_DM = "",
                ZSXM_DM = zsxmdm,
                SSSQ = sssq,
                QJLSH = qjlsh,
                SBBZ = 1,
                JZPath = "",
                SBRQ = DateTime.Now,
                QSSQ = OD_SB_Date.MonthDate,
                ZZSQ = new DateTime(
                                OD_SB_Date.MonthYearInt,
                                OD_SB_Date.MonthMonthInt,
                                DateTime.DaysInMonth(
                                    OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt)),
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
                CLYCDM = clzt,
                YZPZXH = 0,
                QZSB = "",
                YHMC = "",
                KKZH = "",
                KKJG = "",
                PBBD_BZ = "",
                PBBD_NR = "",
                PBBD_MS = "",
                SZLB = 0,
                BDNR=string.Empty,
                BDQK=string.Empty,
                CSQK=string.Empty,
                FKSJ=string.Empty,
                JMZT=string.Empty
            };
            // Only this branch saves the header; for any other SZ the method just deletes the
            // earlier rows.
            if (SZ == "增值税")
            {
                sb.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(100).SZLB; //税种类别
                // An NSRLB of 1 selects voucher type 106, and every other value selects 280.
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    //一般纳税人
                    sb.PZZL_DM = 106.ToString();
                }
                else
                {
                    sb.PZZL_DM = 280.ToString();
                }

                //判断表头中，同已保存的增值税月度数据，是否已存在
                List<OD_SB_SBXX> zzsList = BLLInstance.CreateOD_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'",
                EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(sb.PZZL_DM), EscapeSql(sb.SSSQ)));
                // This second delete matches by voucher type and period instead of levy code, so
                // rows for this taxpayer and period stored under another levy code are removed too
                // before the Add.
                foreach (var item in zzsList)
                {
                    OD_SB_SBXX o = item;
                    BLLInstance.CreateOD_SB_SBXX().Delete(o.BXH);
                }
                BLLInstance.CreateOD_SB_SBXX().Add(sb);
            }
        }


        /// <summary>
        /// Returns the stored record for the current taxpayer, form number and period, adding a
        /// default one first when none is found.
        /// </summary>
        public static OD_BB_BSY GetBsy(string strSQ, int BDH)
        {
            OD_BB_BSY dj = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);
            if (dj == null)
            {
                if (dj == null)
                {
                    dj = new OD_BB_BSY
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = BDH,
                        SSSQ = strSQ,
                        LRSJ = DateTime.Now,
                        JZSJ = "",
                        QSSJ = "",
                        SFGSJY = 1
                    };
                    BLLInstance.CreateOD_BB_BSY().Add(dj);

                    // The record is read back from storage after Add rather than returning the
                    // object built above.
                    dj = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);
                }
            }
            return dj;
        }

        /// <summary>
        /// Designer components are released only on an explicit dispose, and the base Form always
        /// runs its own cleanup afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
