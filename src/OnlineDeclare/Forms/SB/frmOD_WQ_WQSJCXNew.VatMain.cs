/*
 * These partial-class methods fill and lock three FarPoint sheets of a VAT declaration form. Each
 * one writes header text from PublicInfo.Sys_Comp and GetSpanStringByPick1, then looks up a saved
 * OD_BB_BSY record by NSRSBH, the period from GetShuiQi and a sheet code (100, 101 or 102). When a
 * record exists, its detail rows are copied into cells at LC plus a fixed row offset, skipping any
 * cell whose text contains "--", and its SFGSJY flag sets tsbFormula before the handler is run
 * directly. Cell Locked flags are then set from company settings such as ZZ_YBYWFW, QYDM, a stored
 * config entry and a text file of NSRSBH values. Load_SB_2FLZL1_1610 repeats Load_SB_2FLZL1 on a
 * layout shifted one row down.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.IO;
using Pelbevio.eTax.Common.Model;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        /// <summary>
        /// Fills the sheet whose Tag is compared with 100. Every step sits inside one try block, so
        /// a failure (for example a Tag that is not a boxed int, or an LRSJ that cannot be
        /// converted) stops the load at that point. The cells filled before the failure keep their
        /// values, and the user gets a warning box while the exception is logged.
        /// </summary>
        private void Load_SB_1ZB(SheetView sv)
        {
            try
            {
                // shuiqi is the period key passed with NSRSBH and 100 to find the saved OD_BB_BSY
                // header. A null result means nothing was saved for this taxpayer and period, and
                // the sheet keeps its template values.
                string shuiqi = GetShuiQi();
                sv.Cells[3, 2].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
                OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, shuiqi);
                sv.Cells[3, 0].Text = GetSpanStringByPick1();
                // The fill date shows today when there is no saved record and the record's LRSJ
                // otherwise. Convert.ToDateTime throws on a value it cannot parse, and the catch
                // below handles that.
                if (bsy == null)
                {
                   sv.Cells[3, 2].Text = string.Format("填表日期：{0}",DateTime.Now.ToString("yyyy年MM月dd日"));
                }
                else
                {
                   sv.Cells[3, 2].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
                }
                sv.Cells[4, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
                OD_BB_DM_HYDMMX hy = BLLFactory.BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                // When no industry row is found, the label is still written with an empty value,
                // so the cell always shows the label.
                if (hy != null)
                {
                    sv.Cells[4, 2].Text = string.Format("所属行业：{0}", hy.MC);
                }
                else
                {
                    sv.Cells[4, 2].Text = string.Format("所属行业：{0}", string.Empty);
                }
                sv.Cells[5, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[5, 2].Text = string.Format("法定代表人姓名：{0}", PublicInfo.Sys_Comp.FxFddbrhfzrhyzxm);
                sv.Cells[5, 3].Text = string.Format("注册地址：{0}", PublicInfo.Sys_Comp.ZCDZ);
                sv.Cells[5, 5].Text = string.Format("营业地址：{0}", PublicInfo.Sys_Comp.YYDZ);
                string khzh = PublicInfo.Sys_Comp.KHZH;
                // Accounts longer than 8 characters keep their first and last four characters and
                // replace the middle with stars. For example, "123456789012" (12 characters)
                // becomes "1234" + "****" + "9012". Null, empty or shorter values are shown as
                // they are, because Substring needs at least 8 characters here.
                if (!string.IsNullOrEmpty(khzh) && khzh.Length > 8)
                {
                    sv.Cells[6, 0].Text = string.Format("开户银行及账号：{0} {1}", PublicInfo.Sys_Comp.KHYH
                    , (khzh.Substring(0, 4) + string.Empty.PadRight(khzh.Length - 8, '*') + khzh.Substring(khzh.Length - 4, 4))
                    );
                }
                else
                {
                    sv.Cells[6, 0].Text = string.Format("开户银行及账号：{0} {1}", PublicInfo.Sys_Comp.KHYH, khzh);
                }
                sv.Cells[6, 3].Text = string.Format("登记注册类型：{0}", OD_BB_CodeToText.OD_ZZ_DJLXMC(PublicInfo.Sys_Comp.DJLX));
                sv.Cells[6, 5].Text = string.Format("电话号码：{0}", PublicInfo.Sys_Comp.DHHM);
                // Each of rows 4 to 6 takes its preferred height with a floor of 20. A preferred
                // height of 15 gives 20, and 34 stays 34, so rows with long names or addresses can
                // grow while short rows never shrink below 20.
                sv.Rows[4].Height = sv.Rows[4].GetPreferredHeight() < 20 ? 20 : sv.Rows[4].GetPreferredHeight();
                sv.Rows[5].Height = sv.Rows[5].GetPreferredHeight() < 20 ? 20 : sv.Rows[5].GetPreferredHeight();
                sv.Rows[6].Height = sv.Rows[6].GetPreferredHeight() < 20 ? 20 : sv.Rows[6].GetPreferredHeight();

                if (bsy != null)
                {
                    // The saved SFGSJY value decides tsbFormula. The handler is then called
                    // directly with null sender and args, so the formula state for the new Checked
                    // value is applied during loading.
                    if ((int?)bsy.SFGSJY == (int)YesOrNoMode.Yes)
                    {
                        tsbFormula.Checked = true;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    // GetModelList receives a filter string built from BXH. Each returned line
                    // goes to sheet row LC + 8, so LC 1 lands on row 9, and columns 3 to 6 take
                    // YBBYS, YBBNLJ, JZJTBYS and JZJTBNLJ.
                    var zbM = BLLFactory.BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH = " + bsy.BXH);
                    for (int i = 0; i < zbM.Count; i++)
                    {
                        // A template cell whose text contains "--" keeps that text; only the other
                        // cells receive the saved value.
                        if (!sv.Cells[zbM[i].LC + 8, 3].Text.Contains("--"))
                        {
                            sv.Cells[zbM[i].LC + 8, 3].Text = zbM[i].YBBYS.ToString();
                        }
                        if (!sv.Cells[zbM[i].LC + 8, 4].Text.Contains("--"))
                        {
                            sv.Cells[zbM[i].LC + 8, 4].Text = zbM[i].YBBNLJ.ToString();
                        }
                        if (!sv.Cells[zbM[i].LC + 8, 5].Text.Contains("--"))
                        {
                            sv.Cells[zbM[i].LC + 8, 5].Text = zbM[i].JZJTBYS.ToString();
                        }
                        if (!sv.Cells[zbM[i].LC + 8, 6].Text.Contains("--"))
                        {
                            sv.Cells[zbM[i].LC + 8, 6].Text = zbM[i].JZJTBNLJ.ToString();
                        }
                    }
                }
                int row;
                //一般存货机构只填写不带划线部分，兼营存货机构填写所有内容
                if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 0)
                {
                    for (row = 9; row <= 46; row++)
                    {
                        for (int col = 5; col <= 6; col++)
                        {
                            sv.Cells[row, col].Locked = true;
                        }
                    }
                    sv.Cells[31, 3].Locked = false;
                }
                else if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 1)
                {
                    for (row = 9; row <= 46; row++)
                    {
                        for (int col = 3; col <= 4; col++)
                        {
                            sv.Cells[row, col].Locked = true;
                        }
                    }
                }
                else
                {
                    sv.Cells[31, 3].Locked = false;
                }
                // The cast requires Tag to hold a boxed int. Cell (21,3) is opened only on the
                // sheet tagged 100 when ZZ_QXSQLD is 1.
                if ((int)sv.Tag == 100)
                {
                    if (PublicInfo.Sys_Comp.ZZ_QXSQLD == 1)
                    {
                        sv.Cells[21, 3].Locked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception message follows a line break after the fixed prefix, and the full
                // exception goes to the log.
                MessageEx.ShowWarnMsg("加载主表出错。" + Environment.NewLine + ex.Message);
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Fills the sheet looked up with code 101. Unlike Load_SB_1ZB, this method has no try
        /// block, so any exception propagates to the caller.
        /// </summary>
        private void Load_SB_2FLZL1(SheetView sv)
        {
            string shuiqi = GetShuiQi();
            string u7eaevalu = null;
            // The rate is read from config only when Tag is 101. Otherwise u7eaevalu stays null,
            // and the labels at (20,2) and (21,2) keep their template text.
            if ((int)sv.Tag == 101)
            {
                u7eaevalu = (new OD_SB_Config()).GetValue(EnumOD_SB_Config.OD_ZZS_ZCSZZS_YEYZZYXXGZCEBL);
            }
            if (!string.IsNullOrEmpty(u7eaevalu))
            {
                // The config value is treated as a fraction and shown as a percent. For example,
                // "0.03" times 100 gives the decimal 3.00, producing "预征率3.00%". A non-numeric
                // value throws a FormatException here.
                sv.Cells[20, 2].Text = string.Format("预征率{0}%",(Convert.ToDecimal(u7eaevalu) * Convert.ToDecimal(100)));
                sv.Cells[21, 2].Text = string.Format("预征率{0}%", (Convert.ToDecimal(u7eaevalu) * Convert.ToDecimal(100)));
            }
            sv.Cells[2, 0].Text = GetSpanStringByPick1();
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 101, shuiqi);
            if (bsy != null)
            {
                if ((int?)bsy.SFGSJY == (int)YesOrNoMode.Yes)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Saved lines with LC above 22 are ignored. The others go to row LC + 6, so LC 1
                // lands on row 7 and LC 22 on row 28. Columns 4 to 17 receive the fourteen stored
                // fields in the order listed below.
                var bQ = BLLFactory.BLLInstance.CreateOD_ZZ_FLZL1().GetModelList("BXH = " + bsy.BXH);
                int jQ = 6;
                for (int iQ = 0; iQ < bQ.Count; iQ++)
                {
                    if (bQ[iQ].LC > 22)
                    {
                        continue;
                    }
                    // jQ is reset to 6 on every pass, so the row offset never changes between
                    // records.
                    jQ = 6;
                    if (!sv.Cells[bQ[iQ].LC + jQ, 4].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 4].Text = bQ[iQ].KJSKZZSZYFP_XSE.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 5].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 5].Text = bQ[iQ].KJSKZZSZYFP_YNSE.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 6].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 6].Text = bQ[iQ].KJQTFP_XSE.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 7].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 7].Text = bQ[iQ].KJQTFP_YNSE.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 8].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 8].Text = bQ[iQ].WKJFP_XSE.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 9].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 9].Text = bQ[iQ].WKJFP_YNSE.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 10].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 10].Text = bQ[iQ].NSJCTZ_XSE.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 11].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 11].Text = bQ[iQ].NSJCTZ_YNSE.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 12].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 12].Text = bQ[iQ].HJ_XSE.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 13].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 13].Text = bQ[iQ].HJ_YNSE.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 14].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 14].Text = bQ[iQ].JSHJ.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 15].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 15].Text = bQ[iQ].YSFWKCXMBJSJKCJE.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 16].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 16].Text = bQ[iQ].KCH_XSE.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 17].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 17].Text = bQ[iQ].KCH_YNSE.ToString();
                    }
                }
            }
            else
            {
                // With no saved record for this period, formula mode is switched on and its
                // handler is run.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }

            // Only for the YQ_Shipping QYDM, one pair of rows in columns 4 to 17 is locked. When
            // the config entry is missing, or its value reads as 1, the pair is chosen by the text
            // file below. When the entry exists with any other value, nothing is locked here.
            if (PublicInfo.Sys_Comp.QYDM == Pelbevio.eTax.Common.Model.QYDM.QYDMMode.YQ_Shipping)
            {
                OD_SB_Confg confg = BLLFactory.BLLInstance.CreateOD_SB_Config().GetModel(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.OD_ZZSFB1_SFKZYJJSBGDYBZYNSE.ToString());
                if (confg != null)
                {
                    int yszl_check = OD_DataConvert.GetInt32FromCellText(confg.Value);
                    if ((yszl_check) == 1)
                    {
                        int kz = 1;
                        #region 修改锁定
                        // The file is read as one NSRSBH per line. A line must equal NSRSBH
                        // exactly, with no trimming, so a line with trailing spaces does not
                        // match. Any match sets kz to 2, and later lines cannot set it back.
                        if (System.IO.File.Exists(Application.StartupPath + "\\OnlineDeclare\\" + "zzsfb1kz.txt"))
                        {
                            var yszll = System.IO.File.ReadAllLines(Path.Combine(Application.StartupPath, "OnlineDeclare\\zzsfb1kz.txt"));
                            foreach (var yszl in yszll)
                            {
                                if (PublicInfo.Sys_Comp.NSRSBH == yszl)
                                {
                                    kz = 2;
                                }
                            }

                        }
                        #endregion
                        // kz 1 locks rows 21 and 22, and kz 2 locks rows 20 and 22. Row 22 is
                        // therefore locked in both cases.
                        if (kz == 1)
                        {
                            FpSOperater.LockBlock(sv, 21, 21, 4, 17);
                            FpSOperater.LockBlock(sv, 22, 22, 4, 17);
                        }
                        else if (kz == 2)
                        {
                            FpSOperater.LockBlock(sv, 20, 20, 4, 17);
                            FpSOperater.LockBlock(sv, 22, 22, 4, 17);
                        }
                    }
                }
                else
                {
                    #region 补充修改锁定
                    // This is the same file check and locking as above, used when no config entry
                    // exists for this NSRSBH.
                    int kz = 1;
                    if (System.IO.File.Exists(Application.StartupPath + "\\OnlineDeclare\\" + "zzsfb1kz.txt"))
                    {
                        var yszll = System.IO.File.ReadAllLines(Path.Combine(Application.StartupPath, "OnlineDeclare\\zzsfb1kz.txt"));
                        foreach (var yszl in yszll)
                        {
                            if (PublicInfo.Sys_Comp.NSRSBH == yszl)
                            {
                                kz = 2;
                            }
                        }

                    }
                    if (kz == 1)
                    {
                        FpSOperater.LockBlock(sv, 21, 21, 4, 17);
                        FpSOperater.LockBlock(sv, 22, 22, 4, 17);
                    }
                    else if (kz == 2)
                    {
                        FpSOperater.LockBlock(sv, 20, 20, 4, 17);
                        FpSOperater.LockBlock(sv, 22, 22, 4, 17);
                    }
                    #endregion
                }
            }
            #region 特殊行项目，自动计算，不进行匹配校验和异常提示
            // Column 3 holds the row labels. For rows 7 to 28 (i from 1 to 22), a trimmed label in
            // this list keeps columns 12, 13, 14 and 16 editable, and every other row gets those
            // four columns locked. Column 15 is not touched by this loop.
            List<string> sr567 = new List<string>() { "6", "7", "14", "15", "13a", "13b", "13c" };
            for (int i = 1; i <= 22; i++)
            {
                string BBYS = sv.Cells[i + 6, 3].Text.Trim();
                if (sr567.Contains(BBYS))
                {
                    continue;
                }
                sv.Cells[i + 6, 12].Locked = true;
                sv.Cells[i + 6, 13].Locked = true;
                sv.Cells[i + 6, 14].Locked = true;
                sv.Cells[i + 6, 16].Locked = true;
            }
            // With ZZ_YBYWFW 0, rows 12, 13, 23 and 24 are locked from column 4 through the last
            // column.
            if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 0)
            {
                for (int i = 4; i < sv.ColumnCount; i++)
                {
                    sv.Cells[12, i].Locked = true;
                    sv.Cells[13, i].Locked = true;
                    sv.Cells[23, i].Locked = true;
                    sv.Cells[24, i].Locked = true;
                }
            }
            // Column 17 is opened on rows 10, 11, 16 and 19 whatever its template state. None of
            // the earlier loops lock column 17 on these rows, so the order does not change the
            // result.
            sv.Cells[10, 17].Locked = false;
            sv.Cells[11, 17].Locked = false;
            sv.Cells[16, 17].Locked = false;
            sv.Cells[19, 17].Locked = false;
            // Row 14 is locked from column 4 to the last column in every case.
            for (int i = 4; i < sv.ColumnCount; i++)
            {
                sv.Cells[14, i].Locked = true;
            }
            #endregion
        }

        /// <summary>
        /// Follows the same steps as Load_SB_2FLZL1, with the same sheet code 101, on a layout one
        /// row lower. Rate labels sit on rows 21 and 22, records up to LC 23 are accepted, and
        /// shipping locks use rows 21 to 23. Saved records still go to row LC + 6.
        /// </summary>
        private void Load_SB_2FLZL1_1610(SheetView sv)
        {
            string shuiqi = GetShuiQi();
            string u7eaevalu = null;
            if ((int)sv.Tag == 101)
            {
                u7eaevalu = (new OD_SB_Config()).GetValue(EnumOD_SB_Config.OD_ZZS_ZCSZZS_YEYZZYXXGZCEBL);
            }
            if (!string.IsNullOrEmpty(u7eaevalu))
            {
                sv.Cells[21, 2].Text = string.Format("预征率{0}%", (Convert.ToDecimal(u7eaevalu) * Convert.ToDecimal(100)));
                sv.Cells[22, 2].Text = string.Format("预征率{0}%", (Convert.ToDecimal(u7eaevalu) * Convert.ToDecimal(100)));
            }
            sv.Cells[2, 0].Text = GetSpanStringByPick1();
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 101, shuiqi);
            if (bsy != null)
            {
                if ((int?)bsy.SFGSJY == (int)YesOrNoMode.Yes)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                var bQ = BLLFactory.BLLInstance.CreateOD_ZZ_FLZL1().GetModelList("BXH = " + bsy.BXH);
                int jQ = 6;
                for (int iQ = 0; iQ < bQ.Count; iQ++)
                {
                    // LC up to 23 is accepted here, so LC 23 lands on row 29.
                    if (bQ[iQ].LC > 23)
                    {
                        continue;
                    }
                    jQ = 6;
                    if (!sv.Cells[bQ[iQ].LC + jQ, 4].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 4].Text = bQ[iQ].KJSKZZSZYFP_XSE.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 5].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 5].Text = bQ[iQ].KJSKZZSZYFP_YNSE.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 6].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 6].Text = bQ[iQ].KJQTFP_XSE.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 7].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 7].Text = bQ[iQ].KJQTFP_YNSE.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 8].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 8].Text = bQ[iQ].WKJFP_XSE.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 9].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 9].Text = bQ[iQ].WKJFP_YNSE.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 10].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 10].Text = bQ[iQ].NSJCTZ_XSE.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 11].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 11].Text = bQ[iQ].NSJCTZ_YNSE.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 12].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 12].Text = bQ[iQ].HJ_XSE.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 13].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 13].Text = bQ[iQ].HJ_YNSE.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 14].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 14].Text = bQ[iQ].JSHJ.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 15].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 15].Text = bQ[iQ].YSFWKCXMBJSJKCJE.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 16].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 16].Text = bQ[iQ].KCH_XSE.ToString();
                    }
                    if (!sv.Cells[bQ[iQ].LC + jQ, 17].Text.Contains("--"))
                    {
                        sv.Cells[bQ[iQ].LC + jQ, 17].Text = bQ[iQ].KCH_YNSE.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }

            if (PublicInfo.Sys_Comp.QYDM == Pelbevio.eTax.Common.Model.QYDM.QYDMMode.YQ_Shipping)
            {
                OD_SB_Confg confg = BLLFactory.BLLInstance.CreateOD_SB_Config().GetModel(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.OD_ZZSFB1_SFKZYJJSBGDYBZYNSE.ToString());
                if (confg != null)
                {
                    int yszl_check = OD_DataConvert.GetInt32FromCellText(confg.Value);
                    if ((yszl_check) == 1)
                    {
                        int kz = 1;

                        #region 修改锁定
                        if (System.IO.File.Exists(Application.StartupPath + "\\OnlineDeclare\\" + "zzsfb1kz.txt"))
                        {
                            var yszll = System.IO.File.ReadAllLines(Path.Combine(Application.StartupPath, "OnlineDeclare\\zzsfb1kz.txt"));
                            foreach (var yszl in yszll)
                            {
                                if (PublicInfo.Sys_Comp.NSRSBH == yszl)
                                {
                                    kz = 2;
                                }
                            }

                        }
                        #endregion


                        // kz 1 locks rows 22 and 23, and kz 2 locks rows 21 and 23. Row 23 is
                        // therefore locked in both cases.
                        if (kz == 1)
                        {
                            FpSOperater.LockBlock(sv, 22, 22, 4, 17);
                            FpSOperater.LockBlock(sv, 23, 23, 4, 17);
                        }
                        else if (kz == 2)
                        {
                            FpSOperater.LockBlock(sv, 21, 21, 4, 17);
                            FpSOperater.LockBlock(sv, 23, 23, 4, 17);
                        }
                    }
                }
                else
                {
                    #region 补充修改锁定
                    int kz = 1;
                    if (System.IO.File.Exists(Application.StartupPath + "\\OnlineDeclare\\" + "zzsfb1kz.txt"))
                    {
                        var yszll = System.IO.File.ReadAllLines(Path.Combine(Application.StartupPath, "OnlineDeclare\\zzsfb1kz.txt"));
                        foreach (var yszl in yszll)
                        {
                            if (PublicInfo.Sys_Comp.NSRSBH == yszl)
                            {
                                kz = 2;
                            }
                        }

                    }
                    if (kz == 1)
                    {
                        FpSOperater.LockBlock(sv, 22, 22, 4, 17);
                        FpSOperater.LockBlock(sv, 23, 23, 4, 17);
                    }
                    else if (kz == 2)
                    {
                        FpSOperater.LockBlock(sv, 21, 21, 4, 17);
                        FpSOperater.LockBlock(sv, 23, 23, 4, 17);
                    }
                    #endregion
                }
            }
            #region 特殊行项目，自动计算，不进行匹配校验和异常提示
            // i from 0 to 22 maps to rows 7 to 29. Indexes 6, 7 and 14 to 18 (rows 13, 14 and 21
            // to 25) keep columns 12, 13, 14 and 16 editable. Rows are picked by position here,
            // not by the column 3 label as in Load_SB_2FLZL1.
            for (int i = 0; i <= 22; i++)
            {
                switch (i)
                {
                    case 6:
                    case 7:
                    case 14:
                    case 15:
                    case 16: //代征金额     --直征部分数据无需输入
                    case 17: //代征税额   --直征部分数据无需输入
                    case 18: //查补缴库税额  --直征部分数据无需输入
                        break;
                    default:
                        {
                            sv.Cells[i + 7, 12].Locked = true;
                            sv.Cells[i + 7, 13].Locked = true;
                            sv.Cells[i + 7, 14].Locked = true;
                            sv.Cells[i + 7, 16].Locked = true;
                            break;
                        }
                }
            }
            // With ZZ_YBYWFW 0, rows 13, 14, 24 and 25 are locked from column 4 through the last
            // column.
            if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 0)
            {
                for (int i = 4; i < sv.ColumnCount; i++)
                {
                    sv.Cells[13, i].Locked = true;
                    sv.Cells[14, i].Locked = true;
                    sv.Cells[24, i].Locked = true;
                    sv.Cells[25, i].Locked = true;
                }
            }

            // Column 17 is opened on rows 9, 11, 12, 17 and 20.
            sv.Cells[9, 17].Locked = false;
            sv.Cells[11, 17].Locked = false;
            sv.Cells[12, 17].Locked = false;
            sv.Cells[17, 17].Locked = false;
            sv.Cells[20, 17].Locked = false;

            for (int i = 4; i < sv.ColumnCount; i++)
            {
                sv.Cells[15, i].Locked = true;
            }
            // This line runs after the reopening above, so cell (9,17) ends up locked. Row 15 has
            // already been locked from column 4 onward.
            sv.Cells[9, 17].Locked = true;
            #endregion
        }

        /// <summary>
        /// Fills the sheet looked up with code 102. Saved records are placed by their position in
        /// the returned list, in four groups that each use a larger row offset. This method has no
        /// try block.
        /// </summary>
        private void Load_SB_3FLZL2(SheetView sv)
        {
            int i;
            // For the YQ_Agriculture QYDM with SFFDQ_BZ set to No, row 8 is locked in columns 5 to
            // 7 before any saved data is written.
            if (PublicInfo.Sys_Comp.QYDM == Pelbevio.eTax.Common.Model.QYDM.QYDMMode.YQ_Agriculture)
            {
                if (PublicInfo.Sys_Comp.SFFDQ_BZ == (int)YesOrNoMode.No)
                {
                    for (i = 0; i < 3; i++)
                    {
                        sv.Cells[8, 5 + i].Locked = true;
                    }
                }
            }

            string shuiqi = GetShuiQi();
            sv.Cells[2, 0].Text = GetSpanStringByPick1();
            sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 102, shuiqi);
            if (bsy != null)
            {
                if ((int?)bsy.SFGSJY == (int)YesOrNoMode.Yes)
                {
                    tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                var bQ = BLLFactory.BLLInstance.CreateOD_ZZ_FLZL2().GetModelList("BXH = " + bsy.BXH);
                // The group is decided by list index, not by LC, so the returned order must match
                // the sheet layout. Indexes 0 to 12 go to row LC + 5, with FS, JE and SE in
                // columns 5, 6 and 7, so LC 1 lands on row 6. The i < bQ.Count test stops early on
                // short lists, and entries past index 36 are never read.
                for (i = 0; i <= 12 && i < bQ.Count; i++)
                {
                    if (!sv.Cells[bQ[i].LC + 5, 5].Text.Contains("--"))
                    {
                        sv.Cells[bQ[i].LC + 5, 5].Text = bQ[i].FS.ToString();
                    }
                    if (!sv.Cells[bQ[i].LC + 5, 6].Text.Contains("--"))
                    {
                        sv.Cells[bQ[i].LC + 5, 6].Text = bQ[i].JE.ToString();
                    }
                    if (!sv.Cells[bQ[i].LC + 5, 7].Text.Contains("--"))
                    {
                        sv.Cells[bQ[i].LC + 5, 7].Text = bQ[i].SE.ToString();
                    }
                }
                // For indexes 13 to 23, only SE is written, into column 5 of row LC + 7.
                for (i = 13; i <= 23 && i < bQ.Count; i++)
                {
                    if (!sv.Cells[bQ[i].LC + 7, 5].Text.Contains("--"))
                    {
                        sv.Cells[bQ[i].LC + 7, 5].Text = bQ[i].SE.ToString();
                    }
                }
                // Records 24 to 34 use row LC + 9.
                for (i = 24; i <= 34 && i < bQ.Count; i++)
                {
                    if (!sv.Cells[bQ[i].LC + 9, 5].Text.Contains("--"))
                    {
                        sv.Cells[bQ[i].LC + 9, 5].Text = bQ[i].FS.ToString();
                    }
                    if (!sv.Cells[bQ[i].LC + 9, 6].Text.Contains("--"))
                    {
                        sv.Cells[bQ[i].LC + 9, 6].Text = bQ[i].JE.ToString();
                    }
                    if (!sv.Cells[bQ[i].LC + 9, 7].Text.Contains("--"))
                    {
                        sv.Cells[bQ[i].LC + 9, 7].Text = bQ[i].SE.ToString();
                    }
                }
                // The last group, indexes 35 and 36, uses row LC + 11 with the same three columns.
                for (i = 35; i <= 36 && i < bQ.Count; i++)
                {
                    if (!sv.Cells[bQ[i].LC + 11, 5].Text.Contains("--"))
                    {
                        sv.Cells[bQ[i].LC + 11, 5].Text = bQ[i].FS.ToString();
                    }
                    if (!sv.Cells[bQ[i].LC + 11, 6].Text.Contains("--"))
                    {
                        sv.Cells[bQ[i].LC + 11, 6].Text = bQ[i].JE.ToString();
                    }
                    if (!sv.Cells[bQ[i].LC + 11, 7].Text.Contains("--"))
                    {
                        sv.Cells[bQ[i].LC + 11, 7].Text = bQ[i].SE.ToString();
                    }
                }
            }
            else
            {
                // With no saved record, formula mode is switched on and its handler is run.
                tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }

            // When SD_SFFSDKDJYW is No, row 12 is locked in columns 5 to 7, the columns that
            // receive FS, JE and SE. This happens after the saved values are written, so they
            // still show.
            if (PublicInfo.Sys_Comp.SD_SFFSDKDJYW == (int)YesOrNoMode.No)
            {               
                FpSOperater.LockBlock(sv, 12, 12, 5,7);
            }
        }
    }
}
