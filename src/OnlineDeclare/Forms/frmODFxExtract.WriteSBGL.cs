/*
 * Records the outcome of a tax filing in the local SBXX filing store and provides a
 * fetch-or-create lookup for BSY rows. WriteSBGL first picks the period string and item code for
 * the filed tax, then deletes every stored row for this taxpayer, item code and period. The rest
 * runs only when the filing succeeded. In that case it builds one new row with the next sequence
 * number, sets its SZLB and PZZL_DM in the branch whose label equals SZ, deletes rows with the
 * same taxpayer, PZZL_DM and period, and then adds the new row. GetBsy returns the BSY row for a
 * taxpayer, BDH and period, inserting a default row first if none exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.HPSF;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Ionic.Zip;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    //040202010300_一般统一：批量申报-税费表保存，用于包含电局单笔申报，关联业务往来报告表
    public partial class frmODFxExtract : Form
        , IFxRfsQingce
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside the quoted literals of the filter
        /// strings built with string.Format below, for example O'Neil becomes O''Neil. Null passes
        /// through as null, which string.Format renders as an empty string.
        /// </summary>
        private static string EscapeSbxxFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// SZ is compared by exact string equality against the fixed labels below, and inSbResult
        /// against the success text. The first delete runs before the result check, so even a
        /// failed filing clears earlier rows for this item and period. For an SZ that matches no
        /// branch, the method deletes rows and saves nothing.
        /// </summary>
        private void WriteSBGL(string SZ, EnumMonthSeasonYear inMSY, string inSbResult)
        {
            Sys_Comp company = PublicInfo.Sys_Comp;
            string strSSSQ = string.Empty;
            // Chooses the period text from OD_SB_Date by period kind. If inMSY is none of the
            // three values, strSSSQ stays empty, and the filters then match SSSQ=''.
            if (inMSY == EnumMonthSeasonYear.Month)
            {
                strSSSQ = OD_SB_Date.MonthString;
            }
            else if (inMSY == EnumMonthSeasonYear.Season)
            {
                strSSSQ = OD_SB_Date.SeasonString;
            }
            else if (inMSY == EnumMonthSeasonYear.Year)
            {
                strSSSQ = OD_SB_Date.YearString;
            }
            // This item code is the key of the first delete and is also stored in the new row's
            // ZSXM_DM.
            string strZSXM_DM = FxOdConvert.GetYzpmdmFromOD(SZ, inMSY);

            //删除与此次申报相重复的税费信息
            List<OD_SB_SBXX> stDel = BLLFactory.BLLInstance.CreateOD_SB_SBXX()
                .GetModelList(string.Format("NSRSBH='{0}' and ZSXM_DM='{1}' and SSSQ='{2}'", EscapeSbxxFilterValue(PublicInfo.Sys_Comp.NSRSBH), EscapeSbxxFilterValue(strZSXM_DM), EscapeSbxxFilterValue(strSSSQ)));
            // Each matching row is removed by its BXH. A fresh BLL object is created for every
            // delete.
            foreach (OD_SB_SBXX sbxx in stDel)
            {
                OD_SB_SBXX sbSbxx = sbxx;
                BLLInstance.CreateOD_SB_SBXX().Delete(sbSbxx.BXH);
            }

            //---- 申报成功的，释放申报信息
            if (inSbResult != "申报成功") return;

            // Because strQJLSH is set to "1" just before the test, the branch below runs on every
            // call, so the saved row always carries CLYCDM "1".
            string strCLYCDM = "0";
            string strQJLSH = "1";
            if (strQJLSH == "1") //若首次申报，生成期间流水号
            {
                strCLYCDM = "1";
                // Called with an empty filter. When the result is null or empty, the sequence
                // number stays "1".
                IList<OD_SB_SBXX> olist = BLLInstance.CreateOD_SB_SBXX().GetModelList("");
                if (olist != null && olist.Count > 0)
                {
                    // Sorting by length and then by value puts numeric strings in numeric order.
                    // For example, "2", "10" and "9" sort as "2", "9", "10". The last entry, "10",
                    // gives the next number "11". A null QJLSH counts as length 0 and sorts first.
                    // If the last value is not a whole number, Convert.ToInt64 throws a
                    // FormatException.
                    olist = olist.OrderBy(o => (o.QJLSH ?? string.Empty).Length).ThenBy(o => o.QJLSH).ToList();
                    strQJLSH = (Convert.ToInt64(olist[olist.Count - 1].QJLSH) + 1).ToString();
                }
            }

            List<FxSbqcxx> lstQcxx = FxObjTemp.pubFxSbqcxx;
            // Every amount starts at 0, and most codes start as empty strings. PZZL_DM and SZLB
            // stay "" and 0 until a matching branch sets them. QSSQ and ZZSQ always come from the
            // month fields of OD_SB_Date, whatever inMSY is. ZZSQ is the last day of that month,
            // so month 2 of a leap year gives day 29.
            OD_SB_SBXX model = new OD_SB_SBXX()
            {
                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                PZZL_DM = "",
                ZSXM_DM = strZSXM_DM,
                SSSQ = strSSSQ,
                QJLSH = strQJLSH,
                SBBZ = 1,
                JZPath = "",
                SBRQ = DateTime.Now,
                QSSQ = OD_SB_Date.MonthDate,
                ZZSQ = new DateTime(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt,
                    DateTime.DaysInMonth(OD_SB_Date.MonthYearInt, OD_SB_Date.MonthMonthInt)),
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
                CLYCDM = strCLYCDM,
                YZPZXH = 0,
                QZSB = "",
                YHMC = "",
                KKZH = "",
                KKJG = "",
                PBBD_BZ = "",
                PBBD_NR = "",
                PBBD_MS = "",
                //电  子 回 单 号：无
                //打印文件保存路径名称：无
                SZLB = 0,
                //征收品目代码：无
                //银      行 ：无
                //账          号：无
                //账 号 验 证 码：无
                //扣款协议书编号：无
                //是否OEM编码产品：无
                //OEM 品牌名称：无
                //被合并纳税人识别号：无
                BDNR = string.Empty,
                BDQK = string.Empty,
                CSQK = string.Empty,
                FKSJ = string.Empty,
                JMZT = string.Empty
            };

            //增值税
            if (SZ == "增值税")
            {
                // The label checks are separate if statements, but the labels are all different,
                // so at most one branch runs per call. That branch completes the shared model
                // object. Here SZLB comes from the BXX record keyed 100, and reading .SZLB throws
                // if GetModel returns null. NSRLB equal to 1 selects PZZL_DM "106", and any other
                // value selects "280".
                model.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(100).SZLB;
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    model.PZZL_DM = 106.ToString();
                }
                else
                {
                    model.PZZL_DM = 280.ToString();
                }
                //删除与此次申报相重复的缴款信息
                List<OD_SB_SBXX> stDel1 = BLLInstance.CreateOD_SB_SBXX()
                    .GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSbxxFilterValue(PublicInfo.Sys_Comp.NSRSBH), EscapeSbxxFilterValue(model.PZZL_DM), EscapeSbxxFilterValue(model.SSSQ)));
                // This second delete is keyed on PZZL_DM instead of ZSXM_DM, so it also clears
                // rows for this form type and period that the first delete did not match. It has
                // to run before Add, or it would remove the row just inserted.
                foreach (OD_SB_SBXX sbxx in stDel1)
                {
                    OD_SB_SBXX sbSbxx = sbxx;
                    BLLInstance.CreateOD_SB_SBXX().Delete(sbSbxx.BXH);
                }

                // The model is stored only here or in one of the sibling branches, so each
                // successful call adds exactly one row, or none if SZ matches no label.
                BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
            //增值税预缴税款
            if (SZ == "增值税预缴税款")
            {
                // The prepaid VAT branch uses a fixed pair: the BXX key 131 and PZZL_DM "182". It
                // then repeats the delete-then-add sequence.
                model.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(131).SZLB;
                model.PZZL_DM = 182.ToString();
                //删除与此次申报相重复的缴款信息
                List<OD_SB_SBXX> stDel1 = BLLInstance.CreateOD_SB_SBXX()
                    .GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSbxxFilterValue(PublicInfo.Sys_Comp.NSRSBH), EscapeSbxxFilterValue(model.PZZL_DM), EscapeSbxxFilterValue(model.SSSQ)));
                foreach (OD_SB_SBXX sbxx in stDel1)
                {
                    OD_SB_SBXX sbSbxx = sbxx;
                    BLLInstance.CreateOD_SB_SBXX().Delete(sbSbxx.BXH);
                }

                BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
            //所得税
            if (SZ == "所得税")
            {
                // For income tax, the form code depends on both the period kind and a company
                // class. Year filings test QYSDSNLB, giving "324" for "A" and "305" otherwise.
                // Month and season filings test QYSDSYJLB, giving "262" for "A" and "264"
                // otherwise. Null or any other text takes the non-"A" code.
                model.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(5312).SZLB;
                if (inMSY == EnumMonthSeasonYear.Year) //所得税年报
                {
                    if (PublicInfo.Sys_Comp.QYSDSNLB == "A")
                    {
                        model.PZZL_DM = 324.ToString();
                    }
                    else
                    {
                        model.PZZL_DM = 305.ToString();
                    }
                }
                else //所得税月(季)报
                {
                    if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")
                    {
                        model.PZZL_DM = 262.ToString();
                    }
                    else
                    {
                        model.PZZL_DM = 264.ToString();
                    }
                }
                //删除与此次申报相重复的缴款信息
                List<OD_SB_SBXX> stDel1 = BLLInstance.CreateOD_SB_SBXX()
                    .GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSbxxFilterValue(PublicInfo.Sys_Comp.NSRSBH), EscapeSbxxFilterValue(model.PZZL_DM), EscapeSbxxFilterValue(model.SSSQ)));
                // The delete uses the PZZL_DM chosen above, so a year filing and a month filing
                // for the same period string clear different rows.
                foreach (OD_SB_SBXX sbxx in stDel1)
                {
                    OD_SB_SBXX sbSbxx = sbxx;
                    BLLInstance.CreateOD_SB_SBXX().Delete(sbSbxx.BXH);
                }

                BLLInstance.CreateOD_SB_SBXX().Add(model);
            }

            //----Begin 企业所得税A类4个新表 2017年3月9日
            //固定资产加速折旧
            if (SZ == "固定资产加速折旧")
            {
                // The accelerated depreciation branch uses the fixed BXX key 514 and PZZL_DM
                // "405".
                model.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(514).SZLB;
                model.PZZL_DM = 405.ToString();
                //删除与此次申报相重复的缴款信息
                List<OD_SB_SBXX> stDel1 = BLLInstance.CreateOD_SB_SBXX()
                    .GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSbxxFilterValue(PublicInfo.Sys_Comp.NSRSBH), EscapeSbxxFilterValue(model.PZZL_DM), EscapeSbxxFilterValue(model.SSSQ)));
                foreach (OD_SB_SBXX sbxx in stDel1)
                {
                    OD_SB_SBXX sbSbxx = sbxx;
                    BLLInstance.CreateOD_SB_SBXX().Delete(sbSbxx.BXH);
                }

                BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
            //分支机构年报
            if (SZ == "分支机构年报")
            {
                // The branch-office annual report uses BXX key 543 and PZZL_DM "402". It follows
                // the same delete-then-add sequence.
                model.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(543).SZLB;
                model.PZZL_DM = 402.ToString();
                //删除与此次申报相重复的缴款信息
                List<OD_SB_SBXX> stDel1 = BLLInstance.CreateOD_SB_SBXX()
                    .GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSbxxFilterValue(PublicInfo.Sys_Comp.NSRSBH), EscapeSbxxFilterValue(model.PZZL_DM), EscapeSbxxFilterValue(model.SSSQ)));
                foreach (OD_SB_SBXX sbxx in stDel1)
                {
                    OD_SB_SBXX sbSbxx = sbxx;
                    BLLInstance.CreateOD_SB_SBXX().Delete(sbSbxx.BXH);
                }

                BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
            //----End 企业所得税A类4个新表 2017年3月9日

            //消费税-成品油
            if (SZ == "消费税成品油")
            {
                // Each consumption tax label from here on has its own fixed BXX key and PZZL_DM,
                // such as 214 with "294" here. Each has the same delete-then-add body, so a change
                // to that sequence must be repeated in every branch.
                model.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(214).SZLB;
                model.PZZL_DM = 294.ToString();
                //删除与此次申报相重复的缴款信息
                List<OD_SB_SBXX> stDel1 = BLLInstance.CreateOD_SB_SBXX()
                    .GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSbxxFilterValue(PublicInfo.Sys_Comp.NSRSBH), EscapeSbxxFilterValue(model.PZZL_DM), EscapeSbxxFilterValue(model.SSSQ)));
                foreach (OD_SB_SBXX sbxx in stDel1)
                {
                    OD_SB_SBXX sbSbxx = sbxx;
                    BLLInstance.CreateOD_SB_SBXX().Delete(sbSbxx.BXH);
                }

                BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
            //消费税-烟类
            if (SZ == "消费税烟类")
            {
                model.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(230).SZLB;
                model.PZZL_DM = 295.ToString();
                //删除与此次申报相重复的缴款信息
                List<OD_SB_SBXX> stDel1 = BLLInstance.CreateOD_SB_SBXX()
                    .GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSbxxFilterValue(PublicInfo.Sys_Comp.NSRSBH), EscapeSbxxFilterValue(model.PZZL_DM), EscapeSbxxFilterValue(model.SSSQ)));
                foreach (OD_SB_SBXX sbxx in stDel1)
                {
                    OD_SB_SBXX sbSbxx = sbxx;
                    BLLInstance.CreateOD_SB_SBXX().Delete(sbSbxx.BXH);
                }

                // Adds the tobacco row only after the rows with PZZL_DM "295" for this period have
                // been removed.
                BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
            //消费税-卷烟批发
            if (SZ == "消费税卷烟批发")
            {
                model.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(240).SZLB;
                model.PZZL_DM = 296.ToString();
                //删除与此次申报相重复的缴款信息
                List<OD_SB_SBXX> stDel1 = BLLInstance.CreateOD_SB_SBXX()
                    .GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSbxxFilterValue(PublicInfo.Sys_Comp.NSRSBH), EscapeSbxxFilterValue(model.PZZL_DM), EscapeSbxxFilterValue(model.SSSQ)));
                foreach (OD_SB_SBXX sbxx in stDel1)
                {
                    OD_SB_SBXX sbSbxx = sbxx;
                    BLLInstance.CreateOD_SB_SBXX().Delete(sbSbxx.BXH);
                }

                BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
            //消费税-小汽车
            if (SZ == "消费税小汽车")
            {
                model.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(220).SZLB;
                model.PZZL_DM = 297.ToString();
                //删除与此次申报相重复的缴款信息
                List<OD_SB_SBXX> stDel1 = BLLInstance.CreateOD_SB_SBXX()
                    .GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSbxxFilterValue(PublicInfo.Sys_Comp.NSRSBH), EscapeSbxxFilterValue(model.PZZL_DM), EscapeSbxxFilterValue(model.SSSQ)));
                foreach (OD_SB_SBXX sbxx in stDel1)
                {
                    OD_SB_SBXX sbSbxx = sbxx;
                    BLLInstance.CreateOD_SB_SBXX().Delete(sbSbxx.BXH);
                }

                BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
            //消费税-涂料
            if (SZ == "消费税涂料")
            {
                model.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(270).SZLB;
                model.PZZL_DM = 298.ToString();
                //删除与此次申报相重复的缴款信息
                List<OD_SB_SBXX> stDel1 = BLLInstance.CreateOD_SB_SBXX()
                    .GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSbxxFilterValue(PublicInfo.Sys_Comp.NSRSBH), EscapeSbxxFilterValue(model.PZZL_DM), EscapeSbxxFilterValue(model.SSSQ)));
                foreach (OD_SB_SBXX sbxx in stDel1)
                {
                    OD_SB_SBXX sbSbxx = sbxx;
                    BLLInstance.CreateOD_SB_SBXX().Delete(sbSbxx.BXH);
                }

                // As in the sibling branches, this adds the shared model object completed by this
                // branch.
                BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
            //消费税-酒及酒精
            if (SZ == "消费税酒及酒精")
            {
                model.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(250).SZLB;
                model.PZZL_DM = 299.ToString();
                //删除与此次申报相重复的缴款信息
                List<OD_SB_SBXX> stDel1 = BLLInstance.CreateOD_SB_SBXX()
                    .GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSbxxFilterValue(PublicInfo.Sys_Comp.NSRSBH), EscapeSbxxFilterValue(model.PZZL_DM), EscapeSbxxFilterValue(model.SSSQ)));
                foreach (OD_SB_SBXX sbxx in stDel1)
                {
                    OD_SB_SBXX sbSbxx = sbxx;
                    BLLInstance.CreateOD_SB_SBXX().Delete(sbSbxx.BXH);
                }

                BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
            //消费税-电池
            if (SZ == "消费税电池")
            {
                model.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(260).SZLB;
                model.PZZL_DM = 300.ToString();
                //删除与此次申报相重复的缴款信息
                List<OD_SB_SBXX> stDel1 = BLLInstance.CreateOD_SB_SBXX()
                    .GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSbxxFilterValue(PublicInfo.Sys_Comp.NSRSBH), EscapeSbxxFilterValue(model.PZZL_DM), EscapeSbxxFilterValue(model.SSSQ)));
                foreach (OD_SB_SBXX sbxx in stDel1)
                {
                    OD_SB_SBXX sbSbxx = sbxx;
                    BLLInstance.CreateOD_SB_SBXX().Delete(sbSbxx.BXH);
                }

                BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
            //消费税-其他
            if (SZ == "消费税其他")
            {
                model.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(280).SZLB;
                model.PZZL_DM = 301.ToString();
                //删除与此次申报相重复的缴款信息
                List<OD_SB_SBXX> stDel1 = BLLInstance.CreateOD_SB_SBXX()
                    .GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSbxxFilterValue(PublicInfo.Sys_Comp.NSRSBH), EscapeSbxxFilterValue(model.PZZL_DM), EscapeSbxxFilterValue(model.SSSQ)));
                foreach (OD_SB_SBXX sbxx in stDel1)
                {
                    OD_SB_SBXX sbSbxx = sbxx;
                    BLLInstance.CreateOD_SB_SBXX().Delete(sbSbxx.BXH);
                }

                BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
            //文化事业建设费
            if (SZ == "文化事业")
            {
                // The cultural construction fee branch uses BXX key 310 and PZZL_DM "396". The
                // withholding variant below uses 320 and "397".
                model.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(310).SZLB;
                model.PZZL_DM = 396.ToString();
                //删除与此次申报相重复的缴款信息
                List<OD_SB_SBXX> stDel1 = BLLInstance.CreateOD_SB_SBXX()
                    .GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSbxxFilterValue(PublicInfo.Sys_Comp.NSRSBH), EscapeSbxxFilterValue(model.PZZL_DM), EscapeSbxxFilterValue(model.SSSQ)));
                foreach (OD_SB_SBXX sbxx in stDel1)
                {
                    OD_SB_SBXX sbSbxx = sbxx;
                    BLLInstance.CreateOD_SB_SBXX().Delete(sbSbxx.BXH);
                }

                BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
            //文化扣缴
            if (SZ == "文化扣缴")
            {
                model.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(320).SZLB;
                model.PZZL_DM = 397.ToString();
                //删除与此次申报相重复的缴款信息
                List<OD_SB_SBXX> stDel1 = BLLInstance.CreateOD_SB_SBXX()
                    .GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSbxxFilterValue(PublicInfo.Sys_Comp.NSRSBH), EscapeSbxxFilterValue(model.PZZL_DM), EscapeSbxxFilterValue(model.SSSQ)));
                foreach (OD_SB_SBXX sbxx in stDel1)
                {
                    OD_SB_SBXX sbSbxx = sbxx;
                    BLLInstance.CreateOD_SB_SBXX().Delete(sbSbxx.BXH);
                }

                BLLInstance.CreateOD_SB_SBXX().Add(model);
            }

            //废弃电子
            if (SZ == "废弃电子")
            {
                // The waste electronics branch uses BXX key 410 and PZZL_DM "394".
                model.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(410).SZLB; //废弃电子 410
                model.PZZL_DM = 394.ToString();//废弃电子 394
                //删除与此次申报相重复的缴款信息
                List<OD_SB_SBXX> stDel1 = BLLInstance.CreateOD_SB_SBXX()
                    .GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSbxxFilterValue(PublicInfo.Sys_Comp.NSRSBH), EscapeSbxxFilterValue(model.PZZL_DM), EscapeSbxxFilterValue(model.SSSQ)));
                foreach (OD_SB_SBXX sbxx in stDel1)
                {
                    OD_SB_SBXX sbSbxx = sbxx;
                    BLLInstance.CreateOD_SB_SBXX().Delete(sbSbxx.BXH);
                }

                BLLInstance.CreateOD_SB_SBXX().Add(model);
            }

            if (SZ == "财务报表")
            {
                // SZLB comes from the BXX record keyed 941, except when CW_LB is 7, which reads
                // the record keyed 991 instead.
                int rSZLB = BLLInstance.CreateOD_BB_BXX().GetModel(941).SZLB;
                if (PublicInfo.Sys_Comp.CW_LB == 7)
                {
                    rSZLB = BLLInstance.CreateOD_BB_BXX().GetModel(991).SZLB;
                }

                model.SZLB = rSZLB;
                // PZZL_DM is set only for CW_LB values 0, 1 and 3 through 8. Any other value, such
                // as 2, leaves the initializer's empty string. The delete below then filters on
                // PZZL_DM='' and the row is stored with an empty code. For example, CW_LB 7 gives
                // SZLB from record 991 and PZZL_DM "912".
                if (PublicInfo.Sys_Comp.CW_LB == 0)
                {
                    model.PZZL_DM = 913.ToString();
                }
                if (PublicInfo.Sys_Comp.CW_LB == 1)
                {
                    model.PZZL_DM = 911.ToString();
                }
                if (PublicInfo.Sys_Comp.CW_LB == 3)
                {
                    model.PZZL_DM = 914.ToString();
                }
                if (PublicInfo.Sys_Comp.CW_LB == 4)
                {
                    model.PZZL_DM = 915.ToString();
                }
                if (PublicInfo.Sys_Comp.CW_LB == 5)
                {
                    model.PZZL_DM = 917.ToString();
                }
                if (PublicInfo.Sys_Comp.CW_LB == 6)
                {
                    model.PZZL_DM = 916.ToString();
                }
                if (PublicInfo.Sys_Comp.CW_LB == 7)
                {
                    model.PZZL_DM = 912.ToString();
                }
                if (PublicInfo.Sys_Comp.CW_LB == 8)
                {
                    model.PZZL_DM = 918.ToString();
                }
                //删除与此次申报相重复的缴款信息
                List<OD_SB_SBXX> stDel1 = BLLInstance.CreateOD_SB_SBXX()
                    .GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSbxxFilterValue(PublicInfo.Sys_Comp.NSRSBH), EscapeSbxxFilterValue(model.PZZL_DM), EscapeSbxxFilterValue(model.SSSQ)));
                // Runs after PZZL_DM is final, so the filter uses whichever code the CW_LB tests
                // chose.
                foreach (OD_SB_SBXX sbxx in stDel1)
                {
                    OD_SB_SBXX sbSbxx = sbxx;
                    BLLInstance.CreateOD_SB_SBXX().Delete(sbSbxx.BXH);
                }
                BLLInstance.CreateOD_SB_SBXX().Add(model);
            }

            //----Begin 关联业务往来报告表 2017年3月9日
            if (SZ == "关联业务往来报告表")
            {
                // The related-party transaction report uses BXX key 8002 and PZZL_DM "808". Its
                // delete matches taxpayer, form code and period like the others.
                model.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(8002).SZLB;
                model.PZZL_DM = 808.ToString();
                //删除与此次申报相重复的信息
                List<OD_SB_SBXX> stDel1 = BLLInstance.CreateOD_SB_SBXX()
                    .GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'", EscapeSbxxFilterValue(PublicInfo.Sys_Comp.NSRSBH), EscapeSbxxFilterValue(model.PZZL_DM), EscapeSbxxFilterValue(model.SSSQ)));
                foreach (OD_SB_SBXX sbxx in stDel1)
                {
                    OD_SB_SBXX sbSbxx = sbxx;
                    BLLInstance.CreateOD_SB_SBXX().Delete(sbSbxx.BXH);
                }

                BLLInstance.CreateOD_SB_SBXX().Add(model);
            }
            //----End 关联业务往来报告表 2017年3月9日
        }

        #region 通知书回执
        /// <summary>
        /// Looks up the row by the current company's NSRSBH, BDH and strSQ. When none exists, it
        /// inserts a row with LRSJ set to now, empty JZSJ and QSSJ, and SFGSJY 1. It then reads the
        /// row back, so the caller gets the stored row rather than the local object. If that second
        /// read also returns null, null is returned.
        /// </summary>
        public OD_BB_BSY GetBsy(string strSQ, int BDH)
        {
            OD_BB_BSY mBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);
            if (mBSY == null)
            {
                if (mBSY == null)
                {
                    mBSY = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = BDH,
                        SSSQ = strSQ,
                        LRSJ = DateTime.Now,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty,
                        SFGSJY = 1
                    };
                    BLLInstance.CreateOD_BB_BSY().Add(mBSY);
                    mBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);
                }
            }
            return mBSY;
        }

        #endregion
    }
}
