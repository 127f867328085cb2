/*
 * Records a finished tax declaration in the local declaration store, writing at most one
 * DeclarationInfo per call to WriteSBGL. The method first settles the sequence number: when the
 * caller passes "1", it takes the highest stored numeric QJLSH plus one. It then fills a record
 * whose shared fields come from PublicInfo.Sys_Comp, the form's Xmdm and DsParm, and
 * TS_SB_Date.MonthDate. The branch whose literal equals SZ sets SZLB from a TS_BB_BXX model and
 * PZZL_DM from the Pzzl enum, and a few branches also take ZSXM_DM from declaredZsxm or choose by
 * radio-button state. When OD_SB_SBFS is 2, that branch first deletes earlier records with the
 * same NSRSBH, PZZL_DM and SSSQ, so afterwards only the new record matches that filter; EscapeSql
 * quotes the values placed in the filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.BLL;
using System.Collections;
using System.Linq;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using TaxUI.SbBll;
using Pelbevio.eTax.Common.Security;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SB_Declare
    {
        /// <summary>
        /// Doubles every single quote so that a value can sit inside the '...' literals of the
        /// filter strings built in WriteSBGL; for example a'b becomes a''b. A null input stays
        /// null, and string.Format renders null as nothing, so a null value ends up filtering on
        /// ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 写申报记录到本地记录
        /// </summary>
        /// <param name="SZ">实际申报表</param>
        /// <param name="qjlsh">流水号</param>
        /// <param name="sssq">所属时期</param>
        /// <param name="yzpzxh">凭证序号（财务报表专用）</param>
        /// <param name="ybtse">应补退税额</param>
        private void WriteSBGL(string SZ, string qjlsh, string sssq, string yzpzxh, decimal ybtse)
        {
            // CLYCDM ends up "1" when the caller passes qjlsh "1", which asks for a computed
            // number, and "0" otherwise. SZ must equal one of the literal strings tested below
            // exactly. If it matches none, the record is built but never stored, and the method
            // returns without error.
            string tempCLYCDM = "0";

            // Only the exact text "1" triggers the lookup. Any other qjlsh, including an empty
            // one, is stored in QJLSH as given.
            if (qjlsh == "1")
            {
                tempCLYCDM = "1";
                //获取实际的起记流水号
                IList<DeclarationInfo> lists = BLLInstance.CreateTS_SB_SBXX().GetModelList("");
                // When the store is empty (or GetModelList returns null), the lookup is skipped
                // and qjlsh stays "1", so the first stored record gets number 1.
                if (lists != null && lists.Count > 0)
                {
                    // The records are ordered by QJLSH as numbers, and the last one's QJLSH plus
                    // one becomes the new number. For example, a last QJLSH of "7" gives "8".
                    // Convert.ToInt64 throws if that QJLSH is not numeric.
                    lists = lists.OrderBy<DeclarationInfo, long>(o => { long v; long.TryParse(o.QJLSH, out v); return v; }).ToList<DeclarationInfo>();
                    // Numeric ordering matters here because in plain string order "9" sorts after
                    // "10". With stored values "3", "10" and "9", TryParse orders them 3, 9, 10,
                    // so the last is "10" and the new number is "11". A non-numeric QJLSH parses
                    // as 0 and sorts first, so it is only picked when no numeric value exists.
                    qjlsh = (Convert.ToInt64(lists[lists.Count - 1].QJLSH) + 1).ToString();
                }
            }

            // This assignment also writes the empty string back to the form's Xmdm, so XMDM is
            // never null in the stored record and later reads of the field see "" as well.
            if (Xmdm == null)
                Xmdm = "";
            // The fields shared by every kind of declaration are filled here. Each SZ branch below
            // then sets SZLB and PZZL_DM, which start as 0 and "". SBRQ takes the actual clock
            // time, QSSQ and ZZSQ the period declared (GetSQ's, which PackData sent, or the one
            // 委托代征's packer sent; else the month), while the other date fields take TS_SB_Date.MonthDate.
            bool periodSent = DsParm.sqq != string.Empty && DsParm.sqz != string.Empty;
            // The sent period is used only when both DsParm.sqq and DsParm.sqz differ from the
            // empty string, and Convert.ToDateTime throws FormatException if either text is not a
            // date. In the fallback, ZZSQ is MonthDate plus one month minus one day, so a
            // MonthDate on the 1st of a 30-day month gives the 30th. Every amount except YBTSE is
            // zero, and YBTSE carries the caller's ybtse. YZPZXH is copied from yzpzxh whatever SZ
            // is.
            DeclarationInfo ts_sb_sbxx = new DeclarationInfo()
            {
                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,//企业社会统一信用代码
                DJXH = PublicInfo.Sys_Comp.G3_djxh,
                XMDM = Xmdm,
                PZZL_DM = "",
                ZSXM_DM = "",
                SSSQ = sssq,
                QJLSH = qjlsh,//自定义
                SBBZ = 1,
                JZPath = "",
                SBRQ = DateTime.Now,
                QSSQ = periodSent ? Convert.ToDateTime(DsParm.sqq) : TS_SB_Date.MonthDate,
                ZZSQ = periodSent ? Convert.ToDateTime(DsParm.sqz) : TS_SB_Date.MonthDate.AddMonths(1).AddDays(-1),

                MSXSE = (decimal)0.00,
                CKMSXSE = (decimal)0.00,
                CKMDTXSE = (decimal)0.00,
                QMLDS = (decimal)0.00,
                QBXSSR = (decimal)0.00,
                YSXSSR = (decimal)0.00,
                YNSE = (decimal)0.00,
                YJSE = (decimal)0.00,
                YBTSE = ybtse,
                JMSR = (decimal)0.00,
                JMSE = (decimal)0.00,
                DJZCLX_DM = "",
                HY_DM = "",//行业代码
                SBFS_DM = "32",//申报方式代码

                YXBZ = "",
                KKBZ = "",
                CSBZ = "",
                FKBZ = "",
                FKNOTE = "",
                ZGSWRY_DM = "",
                SWJG_DM = "",
                LRRQ = TS_SB_Date.MonthDate,
                XGRQ = TS_SB_Date.MonthDate,
                KKJE = 0,
                CLTIMESTAMP = TS_SB_Date.MonthDate,

                CLYCDM = tempCLYCDM,
                YZPZXH = yzpzxh,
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

            // These two locals are shared by every branch. ts_sb_sbxxs holds the earlier records
            // found for replacement, and ts_sb_sbxx1 holds the one being deleted. The if blocks
            // are independent rather than else-if, but SZ can equal only one literal, so at most
            // one branch runs its Add.
            List<DeclarationInfo> ts_sb_sbxxs;
            DeclarationInfo ts_sb_sbxx1;
            if (SZ == "营业税")
            {
                // Each branch reads SZLB from the TS_BB_BXX model returned for a fixed number. If
                // GetModel returns null, reading .SZLB throws NullReferenceException before
                // anything is deleted or added.
                ts_sb_sbxx.SZLB = BLLInstance.CreateTS_BB_BXX().GetModel(20301001).SZLB;
                ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Ysw).ToString();
                // OD_SB_SBFS 2 turns the write into a replacement: earlier records for the same
                // taxpayer, type code and period are removed by BXH first. With any other value
                // the new record is simply added, so repeated declarations for one period
                // accumulate.
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    // PZZL_DM has to be assigned before this line, because the filter reads it
                    // back from ts_sb_sbxx rather than from the enum.
                    ts_sb_sbxxs = BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(ts_sb_sbxx.PZZL_DM), EscapeSql(ts_sb_sbxx.SSSQ)));
                    foreach (DeclarationInfo model in ts_sb_sbxxs)
                    {
                        ts_sb_sbxx1 = model;
                        BLLInstance.CreateTS_SB_SBXX().Delete(ts_sb_sbxx1.BXH);
                    }
                }
                // Add has to follow the deletes. In the reverse order, the filter would also match
                // the new record, which shares all three values, and would remove it.
                BLLInstance.CreateTS_SB_SBXX().Add(ts_sb_sbxx);
            }
            if (SZ == "附加税费")
            {
                // Only the report number and the Pzzl member differ from the 营业税 branch. The
                // replace-then-add steps are the same.
                ts_sb_sbxx.SZLB = BLLInstance.CreateTS_BB_BXX().GetModel(20901001).SZLB;
                ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Fjsf).ToString();
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    ts_sb_sbxxs = BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(ts_sb_sbxx.PZZL_DM), EscapeSql(ts_sb_sbxx.SSSQ)));
                    foreach (DeclarationInfo model in ts_sb_sbxxs)
                    {
                        ts_sb_sbxx1 = model;
                        BLLInstance.CreateTS_SB_SBXX().Delete(ts_sb_sbxx1.BXH);
                    }
                }
                BLLInstance.CreateTS_SB_SBXX().Add(ts_sb_sbxx);
            }
            if (SZ == "资源税")
            {
                // SZLB and PZZL_DM are looked up independently, one from the stored report model
                // and one from the enum, so changing one source does not change the other.
                ts_sb_sbxx.SZLB = BLLInstance.CreateTS_BB_BXX().GetModel(20703001).SZLB;
                ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Zys).ToString();
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    ts_sb_sbxxs = BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(ts_sb_sbxx.PZZL_DM), EscapeSql(ts_sb_sbxx.SSSQ)));
                    foreach (DeclarationInfo model in ts_sb_sbxxs)
                    {
                        ts_sb_sbxx1 = model;
                        BLLInstance.CreateTS_SB_SBXX().Delete(ts_sb_sbxx1.BXH);
                    }
                }
                BLLInstance.CreateTS_SB_SBXX().Add(ts_sb_sbxx);
            }
            if (SZ == "房产税")
            {
                ts_sb_sbxx.SZLB = BLLInstance.CreateTS_BB_BXX().GetModel(21001001).SZLB;
                ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Fcs).ToString();
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    // The filter compares SSSQ text for equality with sssq, so only earlier
                    // records whose SSSQ text matches exactly are found and deleted.
                    ts_sb_sbxxs = BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(ts_sb_sbxx.PZZL_DM), EscapeSql(ts_sb_sbxx.SSSQ)));
                    foreach (DeclarationInfo model in ts_sb_sbxxs)
                    {
                        ts_sb_sbxx1 = model;
                        BLLInstance.CreateTS_SB_SBXX().Delete(ts_sb_sbxx1.BXH);
                    }
                }
                BLLInstance.CreateTS_SB_SBXX().Add(ts_sb_sbxx);
            }
            if (SZ == "土地使用税")
            {
                ts_sb_sbxx.SZLB = BLLInstance.CreateTS_BB_BXX().GetModel(21201002).SZLB;
                ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Tdsys).ToString();
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    ts_sb_sbxxs = BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(ts_sb_sbxx.PZZL_DM), EscapeSql(ts_sb_sbxx.SSSQ)));
                    foreach (DeclarationInfo model in ts_sb_sbxxs)
                    {
                        ts_sb_sbxx1 = model;
                        // Deletion proceeds one record at a time by BXH. If a Delete throws
                        // partway, the earlier deletes stay done and the Add below is skipped.
                        BLLInstance.CreateTS_SB_SBXX().Delete(ts_sb_sbxx1.BXH);
                    }
                }
                BLLInstance.CreateTS_SB_SBXX().Add(ts_sb_sbxx);
            }
            if (SZ == "土地增值税")
            {
                ts_sb_sbxx.SZLB = BLLInstance.CreateTS_BB_BXX().GetModel(21301001).SZLB;
                ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Tdzz).ToString();
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    ts_sb_sbxxs = BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(ts_sb_sbxx.PZZL_DM), EscapeSql(ts_sb_sbxx.SSSQ)));
                    foreach (DeclarationInfo model in ts_sb_sbxxs)
                    {
                        ts_sb_sbxx1 = model;
                        BLLInstance.CreateTS_SB_SBXX().Delete(ts_sb_sbxx1.BXH);
                    }
                }
                BLLInstance.CreateTS_SB_SBXX().Add(ts_sb_sbxx);
            }
            if (SZ == "印花税")
            {
                // As in the other branches, ZSXM_DM stays the empty string set in the initializer.
                ts_sb_sbxx.SZLB = BLLInstance.CreateTS_BB_BXX().GetModel(21101001).SZLB;
                ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Yhs).ToString();
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    ts_sb_sbxxs = BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(ts_sb_sbxx.PZZL_DM), EscapeSql(ts_sb_sbxx.SSSQ)));
                    foreach (DeclarationInfo model in ts_sb_sbxxs)
                    {
                        ts_sb_sbxx1 = model;
                        BLLInstance.CreateTS_SB_SBXX().Delete(ts_sb_sbxx1.BXH);
                    }
                }
                BLLInstance.CreateTS_SB_SBXX().Add(ts_sb_sbxx);
            }
            if (SZ == "车船税")
            {
                ts_sb_sbxx.SZLB = BLLInstance.CreateTS_BB_BXX().GetModel(21401001).SZLB;
                // 车船税 and 车船税代收代缴 both use Pzzl.Ccs and differ only in their report number.
                ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Ccs).ToString();;
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    ts_sb_sbxxs = BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(ts_sb_sbxx.PZZL_DM), EscapeSql(ts_sb_sbxx.SSSQ)));
                    foreach (DeclarationInfo model in ts_sb_sbxxs)
                    {
                        ts_sb_sbxx1 = model;
                        BLLInstance.CreateTS_SB_SBXX().Delete(ts_sb_sbxx1.BXH);
                    }
                }
                BLLInstance.CreateTS_SB_SBXX().Add(ts_sb_sbxx);
            }
            if (SZ == "车船税代收代缴")
            {
                ts_sb_sbxx.SZLB = BLLInstance.CreateTS_BB_BXX().GetModel(21402001).SZLB;
                ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Ccs).ToString(); ;
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    // Because the filter does not look at SZLB, a replacement here also deletes
                    // 车船税 records of the same SSSQ, and the 车船税 branch deletes these in turn.
                    ts_sb_sbxxs = BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(ts_sb_sbxx.PZZL_DM), EscapeSql(ts_sb_sbxx.SSSQ)));
                    foreach (DeclarationInfo model in ts_sb_sbxxs)
                    {
                        ts_sb_sbxx1 = model;
                        BLLInstance.CreateTS_SB_SBXX().Delete(ts_sb_sbxx1.BXH);
                    }
                }
                BLLInstance.CreateTS_SB_SBXX().Add(ts_sb_sbxx);
            }
            if (SZ == "烟叶税")
            {
                // The report number and the Pzzl member are the only values specific to this
                // branch.
                ts_sb_sbxx.SZLB = BLLInstance.CreateTS_BB_BXX().GetModel(22001001).SZLB;
                ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Yse).ToString();
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    ts_sb_sbxxs = BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(ts_sb_sbxx.PZZL_DM), EscapeSql(ts_sb_sbxx.SSSQ)));
                    foreach (DeclarationInfo model in ts_sb_sbxxs)
                    {
                        ts_sb_sbxx1 = model;
                        BLLInstance.CreateTS_SB_SBXX().Delete(ts_sb_sbxx1.BXH);
                    }
                }
                BLLInstance.CreateTS_SB_SBXX().Add(ts_sb_sbxx);
            }
            if (SZ == "契税")
            {
                // The same replace-then-add steps apply, keyed on Pzzl.Qs.
                ts_sb_sbxx.SZLB = BLLInstance.CreateTS_BB_BXX().GetModel(21901001).SZLB;
                ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Qs).ToString(); ;
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    ts_sb_sbxxs = BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(ts_sb_sbxx.PZZL_DM), EscapeSql(ts_sb_sbxx.SSSQ)));
                    foreach (DeclarationInfo model in ts_sb_sbxxs)
                    {
                        ts_sb_sbxx1 = model;
                        BLLInstance.CreateTS_SB_SBXX().Delete(ts_sb_sbxx1.BXH);
                    }
                }
                BLLInstance.CreateTS_SB_SBXX().Add(ts_sb_sbxx);
            }
            if (SZ == "耕地占用税")
            {
                // The same replace-then-add steps apply, keyed on Pzzl.Cdzyss.
                ts_sb_sbxx.SZLB = BLLInstance.CreateTS_BB_BXX().GetModel(21801001).SZLB;
                ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Cdzyss).ToString();
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    ts_sb_sbxxs = BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(ts_sb_sbxx.PZZL_DM), EscapeSql(ts_sb_sbxx.SSSQ)));
                    foreach (DeclarationInfo model in ts_sb_sbxxs)
                    {
                        ts_sb_sbxx1 = model;
                        BLLInstance.CreateTS_SB_SBXX().Delete(ts_sb_sbxx1.BXH);
                    }
                }
                BLLInstance.CreateTS_SB_SBXX().Add(ts_sb_sbxx);
            }
            if (SZ == "文化事业建设费")
            {
                // The same replace-then-add steps apply, keyed on Pzzl.Wsyjsf.
                ts_sb_sbxx.SZLB = BLLInstance.CreateTS_BB_BXX().GetModel(22601001).SZLB;
                ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Wsyjsf).ToString();
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    ts_sb_sbxxs = BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(ts_sb_sbxx.PZZL_DM), EscapeSql(ts_sb_sbxx.SSSQ)));
                    foreach (DeclarationInfo model in ts_sb_sbxxs)
                    {
                        ts_sb_sbxx1 = model;
                        BLLInstance.CreateTS_SB_SBXX().Delete(ts_sb_sbxx1.BXH);
                    }
                }
                BLLInstance.CreateTS_SB_SBXX().Add(ts_sb_sbxx);
            }
            if (SZ == "政府基金（费）-其他")
            {
                ts_sb_sbxx.SZLB = BLLInstance.CreateTS_BB_BXX().GetModel(20002001).SZLB;
                // the levy picked on the sheet (its first line's, as PackData sent it) names the declaration
                ts_sb_sbxx.ZSXM_DM = declaredZsxm;
                // Within this method, ZSXM_DM is set only here and in the 委托代征 branch, both from
                // declaredZsxm. The 非税收入通用申报 branch leaves it empty.
                ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Qtzffj).ToString();
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    // ZSXM_DM is not part of the filter, so in mode 2 a declaration for one levy
                    // deletes every earlier Qtzffj record of the same SSSQ, whatever levy that
                    // record names.
                    ts_sb_sbxxs = BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(ts_sb_sbxx.PZZL_DM), EscapeSql(ts_sb_sbxx.SSSQ)));
                    foreach (DeclarationInfo model in ts_sb_sbxxs)
                    {
                        ts_sb_sbxx1 = model;
                        BLLInstance.CreateTS_SB_SBXX().Delete(ts_sb_sbxx1.BXH);
                    }
                }
                BLLInstance.CreateTS_SB_SBXX().Add(ts_sb_sbxx);
            }
            if (SZ == "政府基金（费）-残疾人就业保障金")
            {
                // This branch has its own report number and Pzzl.Cjrjybzj, and it leaves ZSXM_DM
                // empty, unlike the 政府基金（费）-其他 branch.
                ts_sb_sbxx.SZLB = BLLInstance.CreateTS_BB_BXX().GetModel(20001001).SZLB;
                ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Cjrjybzj).ToString();
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    ts_sb_sbxxs = BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(ts_sb_sbxx.PZZL_DM), EscapeSql(ts_sb_sbxx.SSSQ)));
                    foreach (DeclarationInfo model in ts_sb_sbxxs)
                    {
                        ts_sb_sbxx1 = model;
                        BLLInstance.CreateTS_SB_SBXX().Delete(ts_sb_sbxx1.BXH);
                    }
                }
                BLLInstance.CreateTS_SB_SBXX().Add(ts_sb_sbxx);
            }
            if (SZ == "代扣代缴")
            {
                // The same replace-then-add steps apply, keyed on Pzzl.Dtdj.
                ts_sb_sbxx.SZLB = BLLInstance.CreateTS_BB_BXX().GetModel(29901001).SZLB;
                ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Dtdj).ToString();
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    ts_sb_sbxxs = BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(ts_sb_sbxx.PZZL_DM), EscapeSql(ts_sb_sbxx.SSSQ)));
                    foreach (DeclarationInfo model in ts_sb_sbxxs)
                    {
                        ts_sb_sbxx1 = model;
                        BLLInstance.CreateTS_SB_SBXX().Delete(ts_sb_sbxx1.BXH);
                    }
                }
                BLLInstance.CreateTS_SB_SBXX().Add(ts_sb_sbxx);
            }
            if (SZ == "委托代征")
            {
                // 委托代征 and 通用申报 fill ZSXM_DM. Every other kind of declaration
                // keeps it as an empty string. 委托代征 takes its first line's levy, as sent.
                ts_sb_sbxx.SZLB = BLLInstance.CreateTS_BB_BXX().GetModel(1502).SZLB;
                ts_sb_sbxx.ZSXM_DM = declaredZsxm;
                ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Wtdz).ToString(); ;
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    // As in the 政府基金（费）-其他 branch, the filter ignores ZSXM_DM, so earlier Wtdz
                    // records of this period are replaced whatever levy they carry.
                    ts_sb_sbxxs = BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(ts_sb_sbxx.PZZL_DM), EscapeSql(ts_sb_sbxx.SSSQ)));
                    foreach (DeclarationInfo model in ts_sb_sbxxs)
                    {
                        ts_sb_sbxx1 = model;
                        BLLInstance.CreateTS_SB_SBXX().Delete(ts_sb_sbxx1.BXH);
                    }
                }
                BLLInstance.CreateTS_SB_SBXX().Add(ts_sb_sbxx);
            }
            if (SZ == "财务报表")
            {
                // Only SZLB is read from the returned model. Model 941 is the default, and model
                // 991 replaces it only when CW_LB is 7 and radioXqyfzReport is checked.
                var repourl = BLLInstance.CreateTS_BB_BXX().GetModel(941);
                if (PublicInfo.Sys_Comp.CW_LB == 7 && radioXqyfzReport.Checked)
                    repourl = BLLInstance.CreateTS_BB_BXX().GetModel(991);
                ts_sb_sbxx.SZLB = repourl.SZLB;
                // CW_LB selects PZZL_DM one value to one enum member for 0, 1 and 3 through 35; at
                // most one test matches, since CW_LB has a single value. For CW_LB 2 or any value
                // outside 0 to 35, PZZL_DM keeps the "" from the initializer. For example, CW_LB 7
                // gives Swgljbfzh_qyhjqyfz.
                if (PublicInfo.Sys_Comp.CW_LB == 0)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_qyhjqydszxx).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 1)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_qyhjqydsbzxqy).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 3)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_qyhjqydsqyhjjs).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 4)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_qyhjqydsqyhjqy).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 5)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_bsq).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 6)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_ggssyy).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 7)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_qyhjqyfz).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 8)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_sqsyxx).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 9)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_bqybsqd).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 10)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_dwhzjs).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 11)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_dwzfyss).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 12)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_xzjyfls).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 13)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_dwzzsy).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 14)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_gxhj).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 15)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_jjhzsy).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 16)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_zlzblf).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 17)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_gshzjs).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 18)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_gdhzs).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 19)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_jthzsy).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 20)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_sydwgdzc).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 21)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_sydwzj).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 22)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_shztzfzzc).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 23)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_shztzfzzj).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 24)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_xsdgdzc).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 25)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_xsdzj).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 26)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_shzzdbfzzc).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 27)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_shzzdbfzj).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 28)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_sjdhsfzc).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 29)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_sjdhsfzj).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 30)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_gggyjycy).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 31)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_xszfrt).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 32)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_gzfsbh).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 33)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_qyzhjskqgx).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 34)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_qymdzwlzlss).ToString();
                if (PublicInfo.Sys_Comp.CW_LB == 35)
                    ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Swgljbfzh_ggssdwznjc).ToString();
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    // When no CW_LB test matched, the filter reads PZZL_DM='' and so matches
                    // earlier records of this taxpayer and SSSQ whose code is also empty.
                    ts_sb_sbxxs = BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(ts_sb_sbxx.PZZL_DM), EscapeSql(ts_sb_sbxx.SSSQ)));
                    foreach (DeclarationInfo model in ts_sb_sbxxs)
                    {
                        ts_sb_sbxx1 = model;
                        BLLInstance.CreateTS_SB_SBXX().Delete(ts_sb_sbxx1.BXH);
                    }
                }
                BLLInstance.CreateTS_SB_SBXX().Add(ts_sb_sbxx);
            }
            if (SZ == "所得税")
            {
                // A yearly declaration takes SZLB straight from FromSZLB.Sds_Njsb, without a model
                // lookup. Any other choice reads the SZLB of model 5312.
                if (rbYear.Checked)
                    ts_sb_sbxx.SZLB = (int)FromSZLB.Sds_Njsb;
                else
                    ts_sb_sbxx.SZLB = BLLInstance.CreateTS_BB_BXX().GetModel(5312).SZLB;

                if (rbYear.Checked)
                {
                    // Any value of G3_sdsndlx other than "A", including null, selects the B code.
                    if (PublicInfo.Sys_Comp.G3_sdsndlx == "A")
                        ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Qyssds_A).ToString();
                    else
                        ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Qyssds_B).ToString();
                }
                else
                {
                    // The prepayment code is picked in the same way, this time from QYSDSYJLB: "A"
                    // selects Qyssds_yj_A and anything else selects Qyssds_yj_B.
                    if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")
                        ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Qyssds_yj_A).ToString();
                    else
                        ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Qyssds_yj_B).ToString();
                }
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    // The filter uses whichever of the four codes was picked above, so which
                    // earlier records are replaced depends on both rbYear and the company's A/B
                    // setting.
                    ts_sb_sbxxs = BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(ts_sb_sbxx.PZZL_DM), EscapeSql(ts_sb_sbxx.SSSQ)));
                    foreach (DeclarationInfo model in ts_sb_sbxxs)
                    {
                        ts_sb_sbxx1 = model;
                        BLLInstance.CreateTS_SB_SBXX().Delete(ts_sb_sbxx1.BXH);
                    }
                }
                BLLInstance.CreateTS_SB_SBXX().Add(ts_sb_sbxx);
            }
            if (SZ == "环保税申报表（A表）")
            {
                // The A and B forms each have their own report number and Pzzl member, so each one
                // is replaced only by a declaration of the same form.
                ts_sb_sbxx.SZLB = BLLInstance.CreateTS_BB_BXX().GetModel(10121000).SZLB;
                ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Hbs_A).ToString();
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    ts_sb_sbxxs = BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(ts_sb_sbxx.PZZL_DM), EscapeSql(ts_sb_sbxx.SSSQ)));
                    foreach (DeclarationInfo model in ts_sb_sbxxs)
                    {
                        ts_sb_sbxx1 = model;
                        BLLInstance.CreateTS_SB_SBXX().Delete(ts_sb_sbxx1.BXH);
                    }
                }
                BLLInstance.CreateTS_SB_SBXX().Add(ts_sb_sbxx);
            }
            if (SZ == "环保税申报表（B表）")
            {
                ts_sb_sbxx.SZLB = BLLInstance.CreateTS_BB_BXX().GetModel(10121006).SZLB;
                ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Hbs_B).ToString();
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    ts_sb_sbxxs = BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(ts_sb_sbxx.PZZL_DM), EscapeSql(ts_sb_sbxx.SSSQ)));
                    foreach (DeclarationInfo model in ts_sb_sbxxs)
                    {
                        ts_sb_sbxx1 = model;
                        BLLInstance.CreateTS_SB_SBXX().Delete(ts_sb_sbxx1.BXH);
                    }
                }
                BLLInstance.CreateTS_SB_SBXX().Add(ts_sb_sbxx);
            }
            if (SZ == "非税收入通用申报")
            {
                // This branch leaves ZSXM_DM empty, so declaredZsxm plays no part in the record it
                // stores.
                ts_sb_sbxx.SZLB = BLLInstance.CreateTS_BB_BXX().GetModel(30149).SZLB;
                ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Fsrtyzs).ToString();
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    ts_sb_sbxxs = BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(ts_sb_sbxx.PZZL_DM), EscapeSql(ts_sb_sbxx.SSSQ)));
                    foreach (DeclarationInfo model in ts_sb_sbxxs)
                    {
                        ts_sb_sbxx1 = model;
                        BLLInstance.CreateTS_SB_SBXX().Delete(ts_sb_sbxx1.BXH);
                    }
                }
                BLLInstance.CreateTS_SB_SBXX().Add(ts_sb_sbxx);
            }
            if (SZ == "石油特别收益金申报")
            {
                // This is the last branch. When SZ matches none of the literals above, the method
                // returns without writing anything.
                ts_sb_sbxx.SZLB = BLLInstance.CreateTS_BB_BXX().GetModel(30710).SZLB;
                ts_sb_sbxx.PZZL_DM = ((int)Pzzl.Sytbsyj).ToString();
                if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
                {
                    ts_sb_sbxxs = BLLInstance.CreateTS_SB_SBXX().GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH), EscapeSql(ts_sb_sbxx.PZZL_DM), EscapeSql(ts_sb_sbxx.SSSQ)));
                    foreach (DeclarationInfo model in ts_sb_sbxxs)
                    {
                        ts_sb_sbxx1 = model;
                        BLLInstance.CreateTS_SB_SBXX().Delete(ts_sb_sbxx1.BXH);
                    }
                }
                // WriteSBGL returns nothing, so a failed Add or Delete reaches the caller only as
                // an exception thrown by the business layer.
                BLLInstance.CreateTS_SB_SBXX().Add(ts_sb_sbxx);
            }
        }
    }
}
