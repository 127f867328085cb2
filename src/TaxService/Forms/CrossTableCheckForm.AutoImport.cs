/*
 * Loads an environmental tax import workbook into an off-screen FpSpread, checks its summary sheet
 * against the form's current period and taxpayer, and turns the rows of its detail sheet into
 * declaration records. The first letter of column 2 sends each detail row down the air path or the
 * water path. On either path the code checks the required cells, the emission calculation method
 * and the tax source reported by Get_syxx_dr, works out the emission amount and the
 * pollution-equivalent count, and builds a detail line. Rows whose concentrations pass the
 * reduction test also produce a reduction line. The three declaration headers are looked up first
 * and created through the data layer when first needed, and one main record is built per table.
 * The form's list fields receive the collected records only when al_str is still "0" at the end,
 * and the returned "0" or "1" (plus importFlag on failure) reports the outcome.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Http4J;

using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.UndoRedo;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_SBB : System.Windows.Forms.Form, IFormState, ITS_SB_DeclareState
    {
        #region  导入文件模板，对基本信息有效性进行校对
        /// <summary>
        /// 导入文件模板，对基本信息有效性进行校对
        /// </summary>
        /// <param name="filepach"></param>
        private string Auto_DR(string filepach)
        {
            // Holds the raw text of one summary cell while its date is repacked. It is reused for
            // the start date and then the end date.
            string ls_str;
            // li_t and li_x count air and water rows that passed the month check. Each value
            // becomes the lc line number of the detail record built for that row, and the value 1
            // is what triggers building that table's main record.
            int li_t = 0;
            int li_x = 0;
            // Counts reduction lines across both air and water rows and supplies their lc numbers.
            int li_jm = 0;

            #region 主表字段

            //总表税款所属期起
            string ls_zb_sqq = "";
            //总表税款所属期止
            string ls_zb_sqz = "";
            //总表纳税人识别号
            string ls_zb_nsrsbh = "";
            //总表纳税人名称
            string ls_zb_nsrmc = "";
            //总表申报类型
            string ls_zb_sblx = "";
            //月份
            string ls_sf_yf = "";
            //税源编号
            string ls_sf_sybh = "";
            //征收品目
            string ls_sf_zspm = "";
            // Filled from Get_xmlcode_zspmmc using the 9-character item code, and set to empty
            // when the item cell is blank.
            string ls_sf_zspm_mc = "";
            //征收子目
            string ls_sf_zszm = "";
            // Never filled from the sheet. Each row sets it to empty before it is copied into the
            // detail and reduction records.
            string ls_sf_zszm_mc = "";
            //污染物排放量计算方法
            string ls_sf_wrwpfljsff = "";
            //排放量
            string ls_sf_wrwpfljsff1 = "";
            //实测浓度值
            string ls_sf_wrwpfljsff2 = "";
            //计算基数
            string ls_sf_wrwpfljsff3 = "";
            //排污系数类型
            string ls_sf_wrwpfljsff4 = "";
            //产污系数
            string ls_sf_wrwpfljsff5 = "";
            //排污系数
            string ls_sf_pwxs = "";
            //污染物单位
            string ss_dw = "";
            //污染当量值单位
            string df_pwxszdw = "";
            //污染物排放量
            string ls_sf_wrwpfl = "";
            //执行标准浓度值
            string ls_sf_wrwpfl1 = "";
            //月均浓度
            string ls_sf_yjnd = "";
            //最高日均值
            string ls_sf_zgrjz = "";
            //备注
            string ls_sf_wrwpflbz = "";
            // Both are set to periodStart and periodEnd on every row and stored as the validity
            // start and end of each detail line.
            string ss_sesz_q = "";
            string ss_sesz_z = "";
            // ss_zyfp holds the pollution equivalent value text from Get_zhi_dr, and ss_zyfs holds
            // the computed equivalent count as text. Both are cleared at the start of each row
            // before being recomputed.
            string ss_zyfp = "";
            string ss_zyfs = "";
            // Holds the method label for the current row. It is used only inside the warning
            // messages.
            string ls_sy = "";
            // Holds the reduction code chosen in the reduction block. It is not cleared between
            // rows, so its value comes from the band tests of the current reduction.
            string ls_jmdm = "";
            // Receives the code returned by Get_syxx_dr for the current row. The code is compared
            // against "1", "2", "4", "5" and "7".
            string ls_returns = "";

            // Holds the amount computed from flow and concentration under methods 1 and 2 before
            // it is written back into ls_sf_wrwpfl as text.
            decimal dd_wrwpfls = 0.000000m;
            // Starts at 0 and is only assigned by the unit tests for method 4 rows. If a method 4
            // row with a positive generation coefficient arrives before any listed unit code has
            // been seen, the division by this value throws. The row catch then marks the import
            // failed.
            decimal dd_wrwpfl = 0.000000m;
            // The per-row pollution-equivalent count: the emission amount divided by the
            // equivalent value, or 0 when that value is 0.
            decimal dd_wrdls = 0.000000m;
            // The reduced equivalent count for the current reduction line. It is the full count,
            // or a 25% or 50% share of it, depending on the concentration band.
            decimal ld_jmwrdls = 0.000000m;
            // The unit amount per equivalent: set to 1.2 for air reductions and 1.4 for water
            // reductions. The reduced tax is multiplied from it.
            decimal ld_dwse = 0.00m;
            decimal ld_byjmse = 0.000000m;
            // ld_tz_wrwpfl and ld_wj_wrwpfl hold 70% and 50% of the standard concentration for the
            // band tests of a reduction line.
            decimal ld_tz_wrwpfl = 0.000000m;
            decimal ld_wj_wrwpfl = 0.000000m;

            #endregion

            // Records are gathered in these local lists first. lst_a and lst_w hold air and water
            // detail lines, and lst_jm holds reduction lines. Each lst_main_ list receives at most
            // one main record, because it is added only when its counter equals 1.
            List<TS_HBS_10121001> lst_a = new List<TS_HBS_10121001>();
            List<TS_DSSBB_MAIN> lst_main_a = new List<TS_DSSBB_MAIN>();
            List<TS_HBS_10121002> lst_w = new List<TS_HBS_10121002>();
            List<TS_DSSBB_MAIN> lst_main_w = new List<TS_DSSBB_MAIN>();
            List<TS_HBS_10121005> lst_jm = new List<TS_HBS_10121005>();
            List<TS_DSSBB_MAIN> lst_main_jm = new List<TS_DSSBB_MAIN>();

            // Each table has one header record per taxpayer registration, table code and period. A
            // null result means none exists yet, and one is created when the first row of that
            // kind is imported.
            TS_BB_BSY et_q_bs = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121001, strSQ); //大气污染物申报表
            TS_BB_BSY et_z_bs = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121002, strSQ);  //水污染物申报表
            // These three lookups run before the file is read. Headers that already exist for the
            // period are therefore reused, and only missing ones are created inside the row loop
            // with the same registration key, table code and strSQ that GetModel filters on.
            TS_BB_BSY jm_z_bs = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121005, strSQ);  //减免申报表

            // The outcome flag. It stays "0" until any check or exception sets it to "1", and it
            // is both the return value and the gate for publishing the lists to the form.
            string al_str = "0";
            FarPoint.Win.Spread.FpSpread fp = new FarPoint.Win.Spread.FpSpread();

            // The workbook is loaded into an FpSpread created only for reading. It is never placed
            // on the form.
            fp.OpenExcel(filepach, FarPoint.Excel.ExcelOpenFlags.None);

            // Supplies the column layout that dr is created from. The per-row checks read the
            // values from dr.
            DataTable dt = new DataTable();
            //总表信息读取
            try
            {
                // Only zero-based rows 2 and 3 of the summary sheet are read. If the sheet ends
                // before row 3, the fields stay empty and the checks below reject the file.
                for (int j = 2; j < fp.Sheets[0].GetLastNonEmptyRow(NonEmptyItemFlag.Data) + 1; j++)
                {
                    // Only rows 2 and 3 have cases. Any other row in the range is visited but read
                    // from nowhere.
                    switch (j)
                    {
                        case 2:
                            // Row 2 holds the period start in column 1 and the period end in
                            // column 3.
                            ls_str = fp.Sheets[0].Cells[j, 1].Text.Trim();
                            // Dates are expected as yyyy-MM-dd text and are packed to yyyyMMdd so
                            // they can be compared with periodStart and periodEnd. Shorter text
                            // makes Substring throw, which the catch reports as a bad summary
                            // sheet.
                            ls_zb_sqq = ls_str.Substring(0, 4) + ls_str.Substring(5, 2) + ls_str.Substring(8, 2);
                            ls_str = fp.Sheets[0].Cells[j, 3].Text.Trim();
                            ls_zb_sqz = ls_str.Substring(0, 4) + ls_str.Substring(5, 2) + ls_str.Substring(8, 2);
                            break;
                        case 3:
                            // Row 3 holds the taxpayer identification number in column 3, the name
                            // in column 5 and the declaration type in column 1. Text shorter than
                            // two characters in the type cell makes Substring throw into the catch
                            // below.
                            ls_zb_nsrsbh = fp.Sheets[0].Cells[j, 3].Text.Trim();//纳税人识别号
                            ls_zb_nsrmc = fp.Sheets[0].Cells[j, 5].Text.Trim();  //纳税人名称
                            // Only the first two characters of the declaration type cell are kept.
                            // The check below accepts only "11".
                            ls_zb_sblx = fp.Sheets[0].Cells[j, 1].Text.Trim().Substring(0, 2);
                            break;

                    }
                }
            }
            catch
            {
                // One message covers every exception while reading the summary rows, whether from
                // a short date text or a short type cell.
                MessageEx.ShowOkMsg("导入失败！请查看总表填写是否正确。");
                al_str = "1";
                // Header failures set importFlag to 3 and return immediately. The detail sheet is
                // never read, and no record or header has been created yet.
                importFlag = 3;
                return al_str;
            }

            //总表信息校对
            if (ls_zb_sqq != periodStart)
            {
                // The comparison is exact text equality against the packed yyyyMMdd value. The
                // file passes only if periodStart holds the same eight characters.
                MessageEx.ShowOkMsg("总表属期起不在当前属期范围内，请核实后再进行导入。");
                al_str = "1";
                importFlag = 3;
                return al_str;
            }
            if (ls_zb_sqz != periodEnd)
            {
                MessageEx.ShowOkMsg("总表属期止不在当前属期范围内，请核实后再进行导入。");
                al_str = "1";
                importFlag = 3;
                return al_str;
            }
            // The trimmed cell must equal the form's taxpayer number text exactly. A difference in
            // case or in inner spacing is rejected.
            if (ls_zb_nsrsbh != PublicInfo.Sys_Comp.NSRSBH.ToString())
            {
                MessageEx.ShowOkMsg("总表纳税人识别号不正确，请核实后再进行导入。");
                al_str = "1";
                importFlag = 3;
                return al_str;
            }
            // The name is compared the same way, as exact trimmed text against the form's taxpayer
            // name.
            if (ls_zb_nsrmc != PublicInfo.Sys_Comp.NSRMC.ToString())
            {
                MessageEx.ShowOkMsg("总表纳税人名称，请核实后再进行导入。");
                al_str = "1";
                importFlag = 3;
                return al_str;
            }
            // This is the last summary check. Passing it is the only way to reach the detail
            // sheet.
            if (ls_zb_sblx != "11")
            {
                MessageEx.ShowOkMsg("总表申报类型必须为正常申报，请核实后再进行导入。");
                al_str = "1";
                importFlag = 3;
                return al_str;
            }

            try
            {
                // One DataTable column is added for each used column of the detail sheet, so that
                // dr can hold every cell by index below.
                for (int li_col = 1; li_col <= fp.Sheets[1].GetLastNonEmptyColumn(NonEmptyItemFlag.Data) + 1; li_col++)
                {
                    // Example: if the last used column index on the detail sheet is 16, columns
                    // col1 to col17 are added, which matches the 17 cells, indexes 0 to 16, copied
                    // into each dr below.
                    dt.Columns.Add("col" + li_col.ToString());
                }

                // Detail data starts at zero-based row 5. Messages show i + 1 so the user sees the
                // row number as it appears in Excel.
                for (int i = 5; i < fp.Sheets[1].GetLastNonEmptyRow(NonEmptyItemFlag.Data) + 1; i++)
                {
                    //进度状态显示
                    DataRow dr;
                    // A fresh row is made for each sheet row, so nothing from the previous row
                    // remains in dr.
                    dr = dt.NewRow();
                    string tes_zfdr = "";
                    for (int i1 = 0; i1 < fp.Sheets[1].GetLastNonEmptyColumn(NonEmptyItemFlag.Data)+1; i1++)
                    {
                        // The cell texts are concatenated only to tell whether the row is entirely
                        // blank.
                        tes_zfdr = tes_zfdr + fp.Sheets[1].Cells[i, i1].Text;
                        dr[i1] = fp.Sheets[1].Cells[i, i1].Text;
                    }
                    // A row is added to dt only if at least one cell has text. The same dr is
                    // still checked below either way.
                    if (tes_zfdr!="")
                        dt.Rows.Add(dr);
 
                    // DoEvents lets the progress label repaint during the long loop. Its counter
                    // runs from 1 to the number of data rows after the first five.
                    Application.DoEvents();
                    // The label is made visible again on every row. Each failure path hides it.
                    label1.Visible = true;
                    label1.Text = "开始导入。。。。。。" + (i - 4).ToString() + "/" + (fp.Sheets[1].GetLastNonEmptyRow(NonEmptyItemFlag.Data) - 4).ToString();

                    // Each row has its own try. An exception here is caught by the row catch,
                    // which marks the import failed but does not break, so later rows are still
                    // checked and may show more warnings. Examples are Substring on text shorter
                    // than expected, an ItemArray index beyond the sheet's last column, or an
                    // empty column 2 in a blank row inside the data range.
                    try
                    {
                        // The first letter of column 2 decides the table: A for air, W for water.
                        // Rows starting with anything else are skipped without an error.
                        if (dr.ItemArray[2].ToString().Substring(0, 1) == "A")
                        {
                            // The month in column 0 must lie within the current period, as decided
                            // by pd_yf returning "1".
                            if (pd_yf(dr.ItemArray[0].ToString()) != "1")
                            {
                                // The message shows i + 1, the row number as the user sees it in
                                // Excel.
                                MessageEx.ShowWarnMsg("系统提示", "环保税导入模板，第" + (i + 1).ToString() + "月份不在属期范围内，请核实后再进行导入。");
                                al_str = "1";
                                label1.Visible = false;
                                // Every break inside the row loop leaves the whole loop, not just
                                // this row. The first invalid row therefore stops the import, and
                                // al_str "1" later discards everything collected so far.
                                break;
                            }

                            // Incremented only after the month check passes. A row that then fails
                            // another check breaks the loop, so the gap in numbering never reaches
                            // a stored record.
                            li_t++;

                            // The header record is added and then read back, so that et_q_bs
                            // carries the BXH key assigned on save. The detail rows below use that
                            // key.
                            if (et_q_bs == null)
                            {
                                // The new header carries the taxpayer number, table code 10121001,
                                // strSQ and the registration key. SFGSJY is 1, and the two
                                // time-range texts are empty.
                                TS_BB_BSY tsb = new TS_BB_BSY()
                                {
                                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                                    BDH = 10121001,
                                    SSSQ = strSQ,
                                    LRSJ = DateTime.Now,
                                    QSSJ = String.Empty,
                                    JZSJ = String.Empty,
                                    SFGSJY = 1,
                                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                                };

                                // Nothing in this method removes a header added here if a later
                                // row fails. Only the in-memory lists are reset on failure.
                                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(tsb);

                                et_q_bs = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121001, strSQ);
                            }

                            // If the header still cannot be read back, the air row is passed over
                            // with no record and no message. al_str is not changed.
                            if (et_q_bs != null)
                            {
                                // The declaration main record for the air table is built only for
                                // the first air row. Later rows just add detail lines under the
                                // same BXH.
                                if (li_t == 1)
                                {
                                    // The header found or created is passed to Update once, on the
                                    // first air row only.
                                    BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(et_q_bs);

                                    TS_DSSBB_MAIN tds1 = new TS_DSSBB_MAIN();


                                    // The main record takes the header's BXH, line number 1, the
                                    // table code, the taxpayer number, name and industry, and the
                                    // current period. Every other text field is empty and every
                                    // numeric field is zero.
                                    tds1 = new TS_DSSBB_MAIN()
                                    {
                                        bxh = et_q_bs.BXH,
                                        lc = 1,
                                        bdh = 10121001,
                                        glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                                        nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                                        nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                                        xmdm = "",
                                        xmmc = "",
                                        sqq = periodStart,
                                        sqz = periodEnd,
                                        tbrq = "",
                                        nsrlb = "",
                                        zclx = "",
                                        hy = PublicInfo.Sys_Comp.HYDM,
                                        sfzjlx = "",
                                        sfzjmc = "",
                                        sfzjhm = "",
                                        lxr = "",
                                        lxfs = "",
                                        nsrdz = "",
                                        xmdz = "",
                                        yzbm = "",
                                        khyh = "",
                                        yhzh = "",
                                        zgbm = "",
                                        sfqswp = "",
                                        ksmj = 0.00m,
                                        zyczmj = 0.00m,
                                        ysmj = 0.00m,
                                        ptysmj = 0.00m,
                                        fptysmj = 0.00m,
                                        qtysmj = 0.00m,
                                        sbclsl = 0,
                                        sbcbsl = 0,
                                        sgsl = 0.00m,
                                        sgjk = 0.00m,
                                        qccjlx = 0.00m,
                                        yslxzj = 0.00m,
                                        bsqr = "",
                                        sqr = "",
                                        bsqrdz = "",
                                        smr = "",
                                        bsry = "",
                                        cwfzr = "",
                                        fddbr = "",
                                        fddbrlxdh = "",
                                        dlr = "",
                                        dlrsfzh = "",
                                        dlrdz = "",
                                        jbr = "",
                                        jbrlxdh = "",
                                        dlrgz = "",
                                        slr = "",
                                        slrq = "",
                                        sljg = "",
                                        bz = ""
                                    };

                                    // This is the only place lst_main_a grows. Since li_t only
                                    // increases, it holds at most one record.
                                    lst_main_a.Add(tds1);

                                }
                                // The coefficient, unit and monitoring fields are cleared for
                                // every row, so that values from the previous row do not carry
                                // into a row that leaves those cells empty.
                                ls_sf_wrwpfljsff5 = "";
                                ls_sf_wrwpfljsff4 = "";
                                ls_sf_pwxs = "";
                                ss_dw = "";
                                df_pwxszdw = "";
                                ls_sf_wrwpfljsff1 = "";
                                ls_sf_wrwpfljsff2 = "";

                                // Column 0 is the month and column 1 is the source number, both
                                // taken as text without trimming.
                                ls_sf_yf = dr.ItemArray[0].ToString();//月份
                                ls_sf_sybh = dr.ItemArray[1].ToString();//税源编号
                                if (dr.ItemArray[3].ToString() != "")
                                {
                                    // The item cell holds a code followed by text. The first 9
                                    // characters are taken as the item code, and the name is
                                    // looked up from it.
                                    ls_sf_zspm = dr.ItemArray[3].ToString().Substring(0, 9);//征收品目
                                    // Item text shorter than 9 characters makes Substring throw,
                                    // and the row catch marks the import failed.
                                    ls_sf_zspm_mc = Get_xmlcode_zspmmc(dr.ItemArray[3].ToString().Substring(0, 9));
                                }
                                else
                                {
                                    ls_sf_zspm = "";
                                    ls_sf_zspm_mc = "";
                                }

                                // The sub-item in column 4 is taken as it stands. It is only
                                // checked for PH rows below.
                                ls_sf_zszm = dr.ItemArray[4].ToString();//征收子目
                                ls_sf_zszm_mc = "";
                                //计算方式
                                //--------
                                if (dr.ItemArray[5].ToString() != "")
                                {
                                    // Only the first character of the method cell is kept. It must
                                    // be 1 (automatic monitoring), 2 (monitoring agency), 3
                                    // (material balance) or 4 (coefficient).
                                    ls_sf_wrwpfljsff = dr.ItemArray[5].ToString().Substring(0, 1);//污染物排放量计算方法
                                }
                                else
                                {
                                    ls_sf_wrwpfljsff = "";
                                }

                                // Columns 6, 7 and 8 hold flow, measured concentration and base.
                                // They stay as text until parsed by GetDecimalFromCellText.
                                ls_sf_wrwpfljsff1 = dr.ItemArray[6].ToString();//排放量
                                ls_sf_wrwpfljsff2 = dr.ItemArray[7].ToString();//实测浓度值
                                ls_sf_wrwpfljsff3 = dr.ItemArray[8].ToString();//计算基数
                                // Only the first character of column 9 is used as the coefficient
                                // type. When column 9 is blank, both coefficient fields stay empty
                                // from the reset above.
                                if (dr.ItemArray[9].ToString() != "")
                                {
                                    ls_sf_wrwpfljsff4 = dr.ItemArray[9].ToString().Substring(0, 1);//排污系数类型
                                    // The coefficient in column 10 goes to the generation
                                    // coefficient for type 1 and to the discharge coefficient for
                                    // type 2. Any other type leaves both empty.
                                    if (ls_sf_wrwpfljsff4 == "1")
                                    {
                                        ls_sf_wrwpfljsff5 = dr.ItemArray[10].ToString();//产污系数
                                    }
                                    else if (ls_sf_wrwpfljsff4 == "2")
                                    {
                                        ls_sf_pwxs = dr.ItemArray[10].ToString();//排污系数
                                    }
                                }

                                if (dr.ItemArray[11].ToString() != "")
                                {
                                    // Unit cells start with a three-digit code. A leading "0" is
                                    // added to make the four-digit code, for example "208…"
                                    // becomes "0208".
                                    ss_dw = "0" + dr.ItemArray[11].ToString().Substring(0, 3);//污染物单位
                                }
                                if (dr.ItemArray[12].ToString() != "")
                                {
                                    df_pwxszdw = "0" + dr.ItemArray[12].ToString().Substring(0, 3);//污染当量值单位
                                }
                                // Column 13 is the emission amount as entered. The method branches
                                // below may replace it with a computed value.
                                ls_sf_wrwpfl = dr.ItemArray[13].ToString();//污染物排放量
                                ss_sesz_q = periodStart;
                                ss_sesz_z = periodEnd;

                                ss_zyfp = "";
                                ss_zyfs = "";
                                // The monthly average concentration is always the measured
                                // concentration from column 7. No separate column is read for it.
                                ls_sf_yjnd = ls_sf_wrwpfljsff2;
                                ls_sf_zgrjz = dr.ItemArray[14].ToString();
                                ls_sf_wrwpflbz = dr.ItemArray[15].ToString();//备注
                                // Column 16 is the standard concentration. Several checks treat an
                                // empty value here as "no standard given".
                                ls_sf_wrwpfl1 = dr.ItemArray[16].ToString();//执行标准浓度值

                                // The required-field checks run in this order: month, source
                                // number, equivalent unit, item, PH sub-item, method. Because each
                                // one breaks the loop, only the first failure is reported.
                                if (ls_sf_yf == "")
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，月份不为空，请核实后再进行导入！");
                                    al_str = "1";
                                    label1.Visible = false;
                                    break;
                                }
                                if (ls_sf_sybh == "")
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，税源编号不为空，请核实后再进行导入！");
                                    al_str = "1";
                                    label1.Visible = false;
                                    break;
                                }
                                // Only air rows require the equivalent-unit cell. Water rows read
                                // it without this test.
                                if (df_pwxszdw == "")
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染当量值单位不为空，请核实后再进行导入！");
                                    al_str = "1";
                                    label1.Visible = false;
                                    break;
                                }
                                if (ls_sf_zspm == "")
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，征收品目不为空，请核实后再进行导入！");
                                    al_str = "1";
                                    label1.Visible = false;
                                    break;
                                }
                                // PH rows (item 101212301) must also name a sub-item.
                                if (ls_sf_zspm == "101212301")
                                {
                                    if (ls_sf_zszm == "")
                                    {
                                        MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，征收品目为PH值（水）时，征收子目不能为空，请核实后再进行导入！");
                                        al_str = "1";
                                        label1.Visible = false;
                                        break;
                                    }
                                }
                                // A method character other than 1 to 4 passes this check and
                                // matches none of the branches below. For such a row the emission
                                // amount is used as entered.
                                if (ls_sf_wrwpfljsff == "")
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量计算方法不为空，请核实后再进行导入！");
                                    al_str = "1";
                                    label1.Visible = false;
                                    break;
                                }
                                if (TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2) != TS_DataConvert.GetDecimalFromCellText(ls_sf_yjnd) && ls_sf_wrwpfl1 != "")
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，实测浓度值/实测浓度值（毫克/升）与月均浓度不一致，请核实后再进行导入！");
                                    al_str = "1";
                                    label1.Visible = false;
                                    break;
                                }

                                // The method-specific checks and calculations run only when the
                                // emission amount in column 13 is not negative.
                                if ((TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfl) >= 0))
                                {
                                    if (ls_sf_wrwpfljsff == "1")
                                    {
                                        ls_sy = "自动监测";
                                        // Negative flow or concentration is rejected. Zero passes
                                        // this test.
                                        if ((TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff1) < 0) || (TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2) < 0))
                                        {
                                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量计算方法为:" + ls_sy + "情况下，废气排放量(万标立方米)、实测浓度值（毫克/标立方米）不能小于等于0，请重新填写！");
                                            al_str = "1";
                                            label1.Visible = false;
                                            break;
                                        }

                                        // Automatic monitoring rows must leave every
                                        // coefficient-method field empty: pollutant unit, both
                                        // coefficients and the base.
                                        if (ss_dw != "" || ls_sf_wrwpfljsff5 != "" || ls_sf_pwxs != "" || ls_sf_wrwpfljsff3 != "")
                                        {
                                            // This check rejects a method 1 row that also fills
                                            // the pollutant unit, either coefficient or the base.
                                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量计算方法为:" + ls_sy + "情况下，排污系数计算中不能有相应的信息,请重新填写！");
                                            al_str = "1";
                                            label1.Visible = false;
                                            break;
                                        }
                                        if (ls_sf_wrwpfl == "")
                                        {
                                            // Under method 1, the amount is computed only if
                                            // column 13 is blank. A value the user typed in is
                                            // kept. Example: flow 50 * concentration 20 / 100 =
                                            // 10, rounded to 6 places.
                                            dd_wrwpfls = Math.Round((TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff1) * TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2)) / 100, 6);
                                            ls_sf_wrwpfl = dd_wrwpfls.ToString();
                                        }
                                    }
                                    else if (ls_sf_wrwpfljsff == "2")
                                    {
                                        // Method 2 is checked like method 1 for negative values.
                                        // Unlike method 1, it does not check for
                                        // coefficient-method fields.
                                        ls_sy = "监测机构监测";
                                        if ((TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff1) < 0) || (TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2) < 0))
                                        {
                                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量计算方法为:" + ls_sy + "情况下，废气排放量(万标立方米)、实测浓度值（毫克/标立方米）不能小于等于0，请核实后再进行导入！");
                                            al_str = "1";
                                            label1.Visible = false;
                                            break;
                                        }

                                        // Under method 2, the amount is always recomputed as flow
                                        // times concentration / 100, overwriting any value in
                                        // column 13.
                                        dd_wrwpfls = Math.Round((TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff1) * TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2)) / 100, 6);
                                        ls_sf_wrwpfl = dd_wrwpfls.ToString();
                                    }
                                    else if (ls_sf_wrwpfljsff == "4")
                                    {
                                        // Method 4 rows may have zero flow and concentration. Only
                                        // values above zero are rejected.
                                        ls_sy = "排污系数";
                                        // Coefficient-method rows must have no flow or
                                        // concentration above zero. They also need a pollutant
                                        // unit, a base that is not negative, and a coefficient
                                        // type.
                                        if ((TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff1) > 0) || (TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2) > 0))
                                        {
                                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量计算方法为:" + ls_sy + "情况下，监测计算中不能有相应的信息,请重新填写！");
                                            al_str = "1";
                                            label1.Visible = false;
                                            break;
                                        }

                                        if (ss_dw == "")
                                        {
                                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量计算方法为:" + ls_sy + "情况下，污染物单位不为空，请核实后再进行导入！");
                                            al_str = "1";
                                            label1.Visible = false;
                                            break;
                                        }
                                        // An empty base parses through GetDecimalFromCellText and
                                        // passes this test, since only values below zero are
                                        // rejected.
                                        if (TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff3) < 0)
                                        {
                                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量计算方法为:" + ls_sy + "情况下，计税基数不能小于0！");
                                            al_str = "1";
                                            label1.Visible = false;
                                            break;
                                        }
                                        // A type is required. However, only type 1 or 2 fills a
                                        // coefficient, so any other type leaves both coefficients
                                        // empty and the amount from column 13 is kept.
                                        if (ls_sf_wrwpfljsff4 == "")
                                        {
                                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量计算方法为:" + ls_sy + "情况下，系数类型不能为空，请核实后再进行导入！");
                                            al_str = "1";
                                            label1.Visible = false;
                                            break;
                                        }
                                        // Method 4 divides by a factor picked from the pollutant
                                        // unit code: 0208 uses 1000000, 0209 and 0211 use 1000,
                                        // and 0210 uses 1. Any other code leaves dd_wrwpfl at
                                        // whatever value it held before, because the variable
                                        // lives outside the row loop.
                                        if (ss_dw == "0208")
                                        {
                                            // Example: unit cell "209 …" became "0209" above and
                                            // selects 1000 here. The value then stays in dd_wrwpfl
                                            // for later rows.
                                            dd_wrwpfl = 1000000;
                                        }
                                        if (ss_dw == "0209")
                                        {
                                            dd_wrwpfl = 1000;
                                        }
                                        if (ss_dw == "0211")
                                        {
                                            dd_wrwpfl = 1000;
                                        }
                                        if (ss_dw == "0210")
                                        {
                                            dd_wrwpfl = 1;
                                        }
                                        
                                        // The emission amount is recomputed only when a generation
                                        // coefficient (type 1) is above zero. Example: base 2000 *
                                        // coefficient 3 / 1000 (unit 0209) = 6. With a discharge
                                        // coefficient (type 2), column 13 is kept as entered.
                                        if (TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff5) > 0)
                                        {
                                            ls_sf_wrwpfl = (Math.Round((TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff3) * TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff5)) / dd_wrwpfl, 6)).ToString();
                                        }
                                    }
                                    else if (ls_sf_wrwpfljsff == "3")
                                    {
                                        // Method 3 rejects any monitoring or coefficient input. It
                                        // does not require the pollutant unit.
                                        ls_sy = "物料衡算";
                                        // Material balance rows must carry no monitoring or
                                        // coefficient inputs. Their emission amount is taken from
                                        // column 13 as entered.
                                        if (TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff1) > 0 || TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2) > 0
                                            || ls_sf_wrwpfljsff5 != "" || ls_sf_pwxs != "" || ls_sf_wrwpfljsff3 != "")
                                        {
                                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量计算方法为:" + ls_sy + "情况下，监测计算、排污系数计算中不能有相应的信息,请重新填写！");
                                            al_str = "1";
                                            label1.Visible = false;
                                            break;
                                        }
                                    }
                                }

                                // The pollution equivalent value for the item comes from
                                // Get_zhi_dr as text and is stored back as a decimal string. When
                                // the value is 0, the equivalent count is forced to 0 so that the
                                // division below is never attempted.
                                ss_zyfp = TS_DataConvert.GetDecimalFromCellText(Get_zhi_dr(ls_sf_zspm)).ToString();
                                if (TS_DataConvert.GetDecimalFromCellText(ss_zyfp) == 0)
                                {
                                    dd_wrdls = 0;
                                }
                                else
                                {
                                    //直
                                    dd_wrdls = Math.Round(TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfl) / TS_DataConvert.GetDecimalFromCellText(ss_zyfp), 6);
                                }
                                // Example: an amount of 10 with an equivalent value of 0.95 gives
                                // 10 / 0.95 = 10.526316, rounded to 6 places, and that text is
                                // kept in ss_zyfs.
                                ss_zyfs = dd_wrdls.ToString();

                                //判断税源编号与征收品目，污染当量值是否匹配
                                ls_returns = "";
                                // The source record is looked up by month, the first letter of the
                                // item cell, source number, item, method, equivalent value,
                                // standard concentration and the row type cell. Return codes 1, 2,
                                // 4, 5 and 7 are rejections. Any other return lets the row
                                // through.
                                ls_returns = Get_syxx_dr(ls_sf_yf, dr.ItemArray[3].ToString().Substring(0, 1), ls_sf_sybh, ls_sf_zspm, ls_sf_wrwpfljsff, ss_zyfp, ls_sf_wrwpfl1, dr.ItemArray[2].ToString());
                                // Get_syxx_dr takes the first character of the item cell and the
                                // full type cell. An empty item cell never gets this far, because
                                // the item check above breaks first.
                                if (ls_returns == "1")
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "环保税导入模板，第" + (i + 1).ToString() + "税源编号不存在，请核实后再进行导入。");
                                    al_str = "1";
                                    label1.Visible = false;
                                    break;
                                }
                                // Code 2 means the source number and the item do not match.
                                if (ls_returns == "2")
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "环保税导入模板，第" + (i + 1).ToString() + "税源编号所对应征收品目不匹配，请核实后再进行导入。");
                                    al_str = "1";
                                    label1.Visible = false;
                                    break;
                                }
                                // Code 4 means the equivalent value passed in does not match the
                                // item.
                                if (ls_returns == "4")
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "环保税导入模板，第" + (i + 1).ToString() + "征收品目所对应污染当量直不匹配，请核实后再进行导入。");
                                    al_str = "1";
                                    label1.Visible = false;
                                    break;
                                }
                                // A return of 5 (standard concentration mismatch) only rejects an
                                // air row when column 16 is filled in. Air rows with no standard
                                // concentration pass this check.
                                if (ls_returns == "5" && ls_sf_wrwpfl1 != "")
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "环保税导入模板，第" + (i + 1).ToString() + "税源编号所对应执行标准浓度值不匹配，请核实后再进行导入。");
                                    al_str = "1";
                                    label1.Visible = false;
                                    break;
                                }
                                // Code 7 means the source's validity does not cover the current
                                // period.
                                if (ls_returns == "7")
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "环保税导入模板，第" + (i + 1).ToString() + "税源编号所对应税源有效期限不在当前属期范围内，请核实后再进行导入。");
                                    al_str = "1";
                                    label1.Visible = false;
                                    break;
                                }

                                // lc numbers the air detail lines 1, 2, 3… in import order. The
                                // validity period of each line is set to the current period rather
                                // than read from the file.
                                TS_HBS_10121001 tds = new TS_HBS_10121001()
                                {
                                    bxh = et_q_bs.BXH,
                                    lc = li_t,
                                    yf = ls_sf_yf,
                                    sybh = ls_sf_sybh,
                                    pfkmc = emissionItemName,
                                    zspm = ls_sf_zspm,
                                    zspm_mc = ls_sf_zspm_mc,
                                    zszm = ls_sf_zszm,
                                    zszm_mc = ls_sf_zszm_mc,
                                    wrwpfljsff = ls_sf_wrwpfljsff,
                                    fqpfl = TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff1),
                                    scndz = TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2),
                                    jsjs = TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff3),
                                    cwxs = TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff5),
                                    pwxs = TS_DataConvert.GetDecimalFromCellText(ls_sf_pwxs),
                                    wrwpfl = TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfl),
                                    wrdlz =  TS_DataConvert.GetDecimalFromCellText(ss_zyfp),
                                    wrdls = TS_DataConvert.GetDecimalFromCellText(ss_zyfs),
                                    syyxqq = ss_sesz_q,
                                    syyxqz = ss_sesz_z,
                                    pwxs_dw = ss_dw
                                };

                                // The detail line is added before the reduction test. A row that
                                // qualifies therefore produces both a detail line and a reduction
                                // line.
                                lst_a.Add(tds);
                                //减免处理
                                //--------
                                if (TS_DataConvert.GetDecimalFromCellText(ls_sf_zgrjz) > TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2)
                                    && TS_DataConvert.GetDecimalFromCellText(ls_sf_yjnd) < TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfl1) * 0.7m
                                    && (ls_sf_wrwpfljsff == "1" || ls_sf_wrwpfljsff == "2"))
                                {
                                    if (ls_sf_zspm != "101212301" || ls_sf_zspm != "101212302" || ls_sf_zspm != "101212303" || ls_sf_zspm != "101212304")
                                    {
                                        // The bounds are recomputed from the current row's
                                        // standard, so no band carries over from an earlier row.
                                        ld_tz_wrwpfl = TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfl1) * 0.7m;
                                        ld_wj_wrwpfl = TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfl1) * 0.5m;
                                        // Code 0016064003 reduces the full pollution equivalent.
                                        // It applies only when the concentration does not exceed
                                        // the standard and calcFinishedFlag is "Y". The next test
                                        // is a separate if, so a concentration in the 50%–70% band
                                        // overrides it with 0016064006.
                                        if (TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2) <= TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfl1) && calcFinishedFlag == "Y")
                                        {
                                            ls_jmdm = "0016064003";
                                            // Unlike the equivalent count above, this division has
                                            // no zero test. A zero ss_zyfp throws
                                            // DivideByZeroException, and the row catch marks the
                                            // import failed.
                                            ld_jmwrdls = Math.Round(TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfl) / TS_DataConvert.GetDecimalFromCellText(ss_zyfp), 6);
                                        }
                                        // The bands are taken against the standard concentration.
                                        // Example with a standard of 100: the 70% bound is 70 and
                                        // the 50% bound is 50. A concentration of 60 gets code
                                        // 0016064006 and 25% of the equivalents. A concentration
                                        // of 40 gets code 0016064007 and 50% of the equivalents.
                                        if (TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2) >= ld_wj_wrwpfl && TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2) < ld_tz_wrwpfl)
                                        {
                                            // ls_sf_yjnd equals the measured concentration, and
                                            // the entry test already requires it to be below 70%
                                            // of the standard. So either this branch or the
                                            // else-if below runs, and ls_jmdm and ld_jmwrdls are
                                            // set for every reduction line.
                                            ls_jmdm = "0016064006";
                                            ld_jmwrdls = Math.Round(TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfl) / TS_DataConvert.GetDecimalFromCellText(ss_zyfp) * 0.25m, 6);
                                        }
                                        else if (TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2) < ld_wj_wrwpfl)
                                        {
                                            // Example: with a standard of 100, a concentration of
                                            // 40 is below the 50 bound, so half of the full
                                            // equivalents are used. For 10.526316 equivalents,
                                            // that is 5.263158.
                                            ls_jmdm = "0016064007";
                                            ld_jmwrdls = Math.Round(TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfl) / TS_DataConvert.GetDecimalFromCellText(ss_zyfp) * 0.50m, 6);
                                        }
                                        // Air rows use a unit amount of 1.2 per pollution
                                        // equivalent.
                                        ld_dwse = 1.2m;
                                        // The reduced tax is the reduced equivalents times the
                                        // unit amount, rounded to 2 places. Example: 10.526316
                                        // equivalents * 0.25 = 2.631579, and 2.631579 * 1.2 =
                                        // 3.157895, which rounds to 3.16.
                                        ld_byjmse = Math.Round((ld_jmwrdls * ld_dwse), 2);
                                        // li_jm is shared by air and water rows. Reduction lines
                                        // are therefore numbered in one sequence across both
                                        // tables, and the reduction table header record is built
                                        // only for the first reduction found.
                                        li_jm = li_jm + 1;
                                        // The reduction table header follows the same pattern: it
                                        // is created on first need and read back for its BXH.
                                        if (jm_z_bs == null)
                                        {
                                            // The reduction header uses table code 10121005 with
                                            // the same registration key and strSQ, so the
                                            // read-back GetModel finds it.
                                            TS_BB_BSY tsb = new TS_BB_BSY()
                                            {
                                                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                                                BDH = 10121005,
                                                SSSQ = strSQ,
                                                LRSJ = DateTime.Now,
                                                QSSJ = String.Empty,
                                                JZSJ = String.Empty,
                                                SFGSJY = 1,
                                                DJXH = PublicInfo.Sys_Comp.G3_djxh
                                            };

                                            // As with the air header, this Add is not undone if a
                                            // later row fails.
                                            BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(tsb);

                                            jm_z_bs = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121005, strSQ);
                                        }
                                        if (li_jm == 1 && jm_z_bs != null)
                                        {
                                            // Update is called on the reduction header once, for
                                            // the first reduction line only, whether that line
                                            // comes from an air row or a water row.
                                            BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(jm_z_bs);

                                            TS_DSSBB_MAIN tds3 = new TS_DSSBB_MAIN();
                                            // Built the same way as the air main record but tied
                                            // to the reduction header's BXH and table code
                                            // 10121005.
                                            tds3 = new TS_DSSBB_MAIN()
                                            {
                                                bxh = jm_z_bs.BXH,
                                                lc = 1,
                                                bdh = 10121005,
                                                glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                                                nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                                                nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                                                xmdm = "",
                                                xmmc = "",
                                                sqq = periodStart,
                                                sqz = periodEnd,
                                                tbrq = "",
                                                nsrlb = "",
                                                zclx = "",
                                                hy = PublicInfo.Sys_Comp.HYDM,
                                                sfzjlx = "",
                                                sfzjmc = "",
                                                sfzjhm = "",
                                                lxr = "",
                                                lxfs = "",
                                                nsrdz = "",
                                                xmdz = "",
                                                yzbm = "",
                                                khyh = "",
                                                yhzh = "",
                                                zgbm = "",
                                                sfqswp = "",
                                                ksmj = 0.00m,
                                                zyczmj = 0.00m,
                                                ysmj = 0.00m,
                                                ptysmj = 0.00m,
                                                fptysmj = 0.00m,
                                                qtysmj = 0.00m,
                                                sbclsl = 0,
                                                sbcbsl = 0,
                                                sgsl = 0.00m,
                                                sgjk = 0.00m,
                                                qccjlx = 0.00m,
                                                yslxzj = 0.00m,
                                                bsqr = "",
                                                sqr = "",
                                                bsqrdz = "",
                                                smr = "",
                                                bsry = "",
                                                cwfzr = "",
                                                fddbr = "",
                                                fddbrlxdh = "",
                                                dlr = "",
                                                dlrsfzh = "",
                                                dlrdz = "",
                                                jbr = "",
                                                jbrlxdh = "",
                                                dlrgz = "",
                                                slr = "",
                                                slrq = "",
                                                sljg = "",
                                                bz = ""
                                            };

                                            // lst_main_jm receives at most one record, because
                                            // li_jm equals 1 only once.
                                            lst_main_jm.Add(tds3);
                                        }
                                        // If the reduction header cannot be read back, li_jm has
                                        // still been incremented, but no reduction line is added
                                        // and no message is shown.
                                        if (jm_z_bs != null)
                                        {
                                            // bz2 keeps the emission amount as text and je1 keeps
                                            // the full pollution equivalents, alongside the
                                            // reduced equivalents and the reduced tax.
                                            TS_HBS_10121005 tds5 = new TS_HBS_10121005()
                                            {
                                                bxh = jm_z_bs.BXH,
                                                lc = li_jm,
                                                yf = ls_sf_yf,
                                                sybh = ls_sf_sybh,
                                                pfkmc = emissionItemName,
                                                zspm = ls_sf_zspm,
                                                zspm_mc = ls_sf_zspm_mc,
                                                zszm = ls_sf_zszm,
                                                zszm_mc = ls_sf_zszm_mc,
                                                wrwpfljsff = ls_sf_wrwpfljsff,
                                                dyyxyjz = TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2),
                                                zgrjz = TS_DataConvert.GetDecimalFromCellText(ls_sf_zgrjz),
                                                bzndz = TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfl1),
                                                wrwpfl = TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfl),
                                                jmdm = ls_jmdm,
                                                jmwrdls = ld_jmwrdls,
                                                dwse = ld_dwse,
                                                byjmse = ld_byjmse,
                                                bz1 = ls_sf_wrwpflbz,
                                                je1 = TS_DataConvert.GetDecimalFromCellText(ss_zyfs),
                                                bz2 = ls_sf_wrwpfl
                                            };
                                            // Reduction lines are only added to lst_jm here. They
                                            // reach the form only if the whole import succeeds.
                                            lst_jm.Add(tds5);
                                        }
                                    }
                                }
                            }
                        }
                        else if (dr.ItemArray[2].ToString().Substring(0, 1) == "W")
                        {
                            // Water rows go through the same month check as air rows, through
                            // pd_yf returning "1".
                            if (pd_yf(dr.ItemArray[0].ToString()) != "1")
                            {
                                MessageEx.ShowWarnMsg("系统提示", "环保税导入模板，第" + (i + 1).ToString() + "月份不在属期范围内，请核实后再进行导入。");
                                al_str = "1";
                                label1.Visible = false;
                                break;
                            }

                            // Counted separately from li_t, so water line numbers start at 1
                            // regardless of how many air rows came before.
                            li_x = li_x + 1;

                            if (et_z_bs == null)
                            {
                                // Built with table code 10121002. Otherwise it matches the air
                                // header, so the read-back GetModel with 10121002 finds it.
                                TS_BB_BSY tsb = new TS_BB_BSY()
                                {
                                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                                    BDH = 10121002,
                                    SSSQ = strSQ,
                                    LRSJ = DateTime.Now,
                                    QSSJ = String.Empty,
                                    JZSJ = String.Empty,
                                    SFGSJY = 1,
                                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                                };

                                // Like the air header, this is added during the loop and is not
                                // removed if the import later fails.
                                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(tsb);

                                et_z_bs = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121002, strSQ);
                            }

                            if (et_z_bs != null)
                            {
                                // As with air rows, the main record for the water table is built
                                // only for the first water row.
                                if (li_x == 1)
                                {
                                    // Update runs once on the water header, on the first water
                                    // row.
                                    BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(et_z_bs);

                                    TS_DSSBB_MAIN tds1 = new TS_DSSBB_MAIN();

                                    // Same layout as the air main record, tied to the water
                                    // header's BXH and table code 10121002.
                                    tds1 = new TS_DSSBB_MAIN()
                                    {
                                        bxh = et_z_bs.BXH,
                                        lc = 1,
                                        bdh = 10121002,
                                        glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                                        nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                                        nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                                        xmdm = "",
                                        xmmc = "",
                                        sqq = periodStart,
                                        sqz = periodEnd,
                                        tbrq = "",
                                        nsrlb = "",
                                        zclx = "",
                                        hy = PublicInfo.Sys_Comp.HYDM,
                                        sfzjlx = "",
                                        sfzjmc = "",
                                        sfzjhm = "",
                                        lxr = "",
                                        lxfs = "",
                                        nsrdz = "",
                                        xmdz = "",
                                        yzbm = "",
                                        khyh = "",
                                        yhzh = "",
                                        zgbm = "",
                                        sfqswp = "",
                                        ksmj = 0.00m,
                                        zyczmj = 0.00m,
                                        ysmj = 0.00m,
                                        ptysmj = 0.00m,
                                        fptysmj = 0.00m,
                                        qtysmj = 0.00m,
                                        sbclsl = 0,
                                        sbcbsl = 0,
                                        sgsl = 0.00m,
                                        sgjk = 0.00m,
                                        qccjlx = 0.00m,
                                        yslxzj = 0.00m,
                                        bsqr = "",
                                        sqr = "",
                                        bsqrdz = "",
                                        smr = "",
                                        bsry = "",
                                        cwfzr = "",
                                        fddbr = "",
                                        fddbrlxdh = "",
                                        dlr = "",
                                        dlrsfzh = "",
                                        dlrdz = "",
                                        jbr = "",
                                        jbrlxdh = "",
                                        dlrgz = "",
                                        slr = "",
                                        slrq = "",
                                        sljg = "",
                                        bz = ""
                                    };

                                    lst_main_w.Add(tds1);
                                }

                                // The same per-row reset as the air path, so coefficient and unit
                                // values cannot carry over from a previous row of either kind.
                                ls_sf_wrwpfljsff5 = "";
                                ls_sf_wrwpfljsff4 = "";
                                ls_sf_pwxs = "";
                                ss_dw = "";
                                df_pwxszdw = "";
                                ls_sf_wrwpfljsff1 = "";
                                ls_sf_wrwpfljsff2 = "";
                                ls_sf_yf = dr.ItemArray[0].ToString();//月份
                                ls_sf_sybh = dr.ItemArray[1].ToString();//税源编号
                                // Water rows trim before the empty test, so an item cell holding
                                // only spaces counts as empty. The Substring below still reads the
                                // untrimmed text.
                                if (dr.ItemArray[3].ToString().Trim() != "")
                                {
                                    ls_sf_zspm = dr.ItemArray[3].ToString().Substring(0, 9);//征收品目
                                    ls_sf_zspm_mc = Get_xmlcode_zspmmc(dr.ItemArray[3].ToString().Substring(0, 9));
                                }
                                else
                                {
                                    ls_sf_zspm = "";
                                    ls_sf_zspm_mc = "";
                                }

                                ls_sf_zszm = dr.ItemArray[4].ToString();//征收子目
                                ls_sf_zszm_mc = "";
                                //计算方式
                                //--------
                                if (dr.ItemArray[5].ToString() != "")
                                {
                                    // The method is the first character of column 5, with the same
                                    // meaning of 1 to 4 as on the air path.
                                    ls_sf_wrwpfljsff = dr.ItemArray[5].ToString().Substring(0, 1);//计算方式
                                }
                                else
                                {
                                    ls_sf_wrwpfljsff = "";
                                }
                                ls_sf_wrwpfljsff1 = dr.ItemArray[6].ToString();//排放量
                                ls_sf_wrwpfljsff2 = dr.ItemArray[7].ToString();//实测浓度值
                                ls_sf_wrwpfljsff3 = dr.ItemArray[8].ToString();//计算基数

                                // The coefficient type test also trims. Type 1 fills the
                                // generation coefficient and type 2 fills the discharge
                                // coefficient from column 10.
                                if (dr.ItemArray[9].ToString().Trim() != "")
                                {
                                    ls_sf_wrwpfljsff4 = dr.ItemArray[9].ToString().Substring(0, 1);//排污系数类型
                                    if (ls_sf_wrwpfljsff4 == "1")
                                    {
                                        ls_sf_wrwpfljsff5 = dr.ItemArray[10].ToString();//产污系数
                                    }
                                    else if (ls_sf_wrwpfljsff4 == "2")
                                    {
                                        ls_sf_pwxs = dr.ItemArray[10].ToString();//排污系数
                                    }
                                }
                                // The pollutant unit gets the same leading "0" as on the air path,
                                // for example "209 …" becomes "0209".
                                if (dr.ItemArray[11].ToString().Trim() != "")
                                {
                                    ss_dw = "0" + dr.ItemArray[11].ToString().Substring(0, 3);//污染物单位
                                }
                                // Unlike air rows, the equivalent-unit cell is read without an
                                // empty check. No later check tests df_pwxszdw for water rows.
                                df_pwxszdw = "0" + dr.ItemArray[12].ToString().Substring(0, 3);//污染当量值单位
                                // Column 13 is the entered emission amount, which the method
                                // branches may replace.
                                ls_sf_wrwpfl = dr.ItemArray[13].ToString();//污染物排放量
                                ss_sesz_q = periodStart;
                                ss_sesz_z = periodEnd;

                                ss_zyfp = "";
                                ss_zyfs = "";
                                // As on the air path, the monthly average is taken from the
                                // measured concentration in column 7.
                                ls_sf_yjnd = ls_sf_wrwpfljsff2;
                                ls_sf_zgrjz = dr.ItemArray[14].ToString();
                                ls_sf_wrwpflbz = dr.ItemArray[15].ToString();
                                ls_sf_wrwpfl1 = dr.ItemArray[16].ToString();

                                // The water checks run in this order: month, source number, item,
                                // PH sub-item, method. There is no equivalent-unit test and no
                                // concentration-equality test on this path.
                                if (ls_sf_yf == "")
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，月份不为空，请核实后再进行导入！");
                                    al_str = "1";
                                    label1.Visible = false;
                                    break;
                                }
                                if (ls_sf_sybh == "")
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，税源编号不为空，请核实后再进行导入！");
                                    al_str = "1";
                                    label1.Visible = false;
                                    break;
                                }
                                if (ls_sf_zspm == "")
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，征收品目不为空，请核实后再进行导入！");
                                    al_str = "1";
                                    label1.Visible = false;
                                    break;
                                }
                                if (ls_sf_zspm == "101212301")
                                {
                                    if (ls_sf_zszm == "")
                                    {
                                        MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，征收品目为PH值（水）时，征收子目不能为空，请核实后再进行导入！");
                                        al_str = "1";
                                        label1.Visible = false;
                                        break;
                                    }
                                }
                                if (ls_sf_wrwpfljsff == "")
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量计算方法不为空，请核实后再进行导入！");
                                    al_str = "1";
                                    label1.Visible = false;
                                    break;
                                }

                                // A negative emission amount skips every method check and
                                // calculation, and the row goes straight on to the equivalent
                                // count and the source check.
                                if (TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfl) >= 0)
                                {
                                    if (ls_sf_wrwpfljsff == "1")
                                    {
                                        ls_sy = "自动监测";
                                        if (TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff1) < 0 || TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2) < 0)
                                        {
                                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量计算方法为:" + ls_sy + "情况下，实测浓度值（毫克/标立方米）不能小于等于0，请重新填写！");
                                            al_str = "1";
                                            label1.Visible = false;
                                            break;
                                        }

                                        // Method 1 water rows must leave the pollutant unit, both
                                        // coefficients and the base empty.
                                        if (ss_dw != "" || ls_sf_wrwpfljsff5 != "" || ls_sf_pwxs != "" || ls_sf_wrwpfljsff3 != "")
                                        {
                                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量计算方法为:" + ls_sy + "情况下，排污系数计算中不能有相应的信息,请重新填写！");
                                            al_str = "1";
                                            label1.Visible = false;
                                            break;
                                        }
                                        if (ls_sf_wrwpfl == "")
                                        {
                                            // For water rows under method 1, the divisor is 100,
                                            // the same as for air rows. The amount is only
                                            // computed when column 13 was left blank.
                                            dd_wrwpfls = Math.Round((TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff1) * TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2)) / 100, 6);
                                            ls_sf_wrwpfl = dd_wrwpfls.ToString();
                                        }
                                    }
                                    else if (ls_sf_wrwpfljsff == "2")
                                    {
                                        ls_sy = "监测机构监测";
                                        // Negative flow or concentration is rejected. Zero values
                                        // pass.
                                        if (TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff1) < 0 || TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2) < 0)
                                        {
                                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量计算方法为:" + ls_sy + "情况下，废气排放量(万标立方米)、实测浓度值（毫克/标立方米）不能小于等于0，请核实后再进行导入！");
                                            al_str = "1";
                                            label1.Visible = false;
                                            break;
                                        }

                                        // For water rows under method 2, the emission amount is
                                        // flow times concentration divided by 1000, rounded to 6
                                        // places. Example: 50 * 20 / 1000 = 1. Air rows divide by
                                        // 100 here.
                                        dd_wrwpfls = Math.Round((TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff1) * TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2)) / 1000, 6);
                                        ls_sf_wrwpfl = dd_wrwpfls.ToString();
                                    }
                                    else if (ls_sf_wrwpfljsff == "4")
                                    {
                                        ls_sy = "排污系数";
                                        // Method 4 water rows may not have flow or concentration
                                        // above zero.
                                        if ((TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff1) > 0) || (TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2) > 0))
                                        {
                                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量计算方法为:" + ls_sy + "情况下，监测计算、排污系数计算中不能有相应的信息,请重新填写！");
                                            al_str = "1";
                                            label1.Visible = false;
                                            break;
                                        }
                                        if (ss_dw == "")
                                        {
                                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量计算方法为:" + ls_sy + "情况下，污染物单位不为空，请核实后再进行导入！");
                                            al_str = "1";
                                            label1.Visible = false;
                                            break;
                                        }
                                        if (TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff3) < 0)
                                        {
                                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量计算方法为:" + ls_sy + "情况下，计税基数不能小于0！");
                                            al_str = "1";
                                            label1.Visible = false;
                                            break;
                                        }
                                        if (ls_sf_wrwpfljsff4 == "")
                                        {
                                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量计算方法为:" + ls_sy + "情况下，系数类型不能为空，请核实后再进行导入！");
                                            al_str = "1";
                                            label1.Visible = false;
                                            break;
                                        }
                                        // These are the same unit factors as on the air path, and
                                        // they write to the same dd_wrwpfl. An unlisted unit on a
                                        // water row reuses whatever an earlier air or water row
                                        // set.
                                        if (ss_dw == "0208")
                                        {
                                            dd_wrwpfl = 1000000;
                                        }
                                        if (ss_dw == "0209")
                                        {
                                            dd_wrwpfl = 1000;
                                        }
                                        if (ss_dw == "0211")
                                        {
                                            dd_wrwpfl = 1000;
                                        }
                                        if (ss_dw == "0210")
                                        {
                                            dd_wrwpfl = 1;
                                        }
                                        // Same rule as for air rows: the amount is recomputed from
                                        // base times generation coefficient over the unit factor
                                        // only when the generation coefficient is positive.
                                        if (TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff5) > 0)
                                        {
                                            // Example: base 500 times generation coefficient 2
                                            // over 1000 for unit 0209 gives 1, rounded to 6
                                            // places.
                                            ls_sf_wrwpfl = (Math.Round((TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff3) * TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff5)) / dd_wrwpfl, 6)).ToString();
                                        }
                                    }
                                    else if (ls_sf_wrwpfljsff == "3")
                                    {
                                        // Method 3 water rows follow the air rule: no monitoring
                                        // or coefficient input, and the amount is kept as entered.
                                        ls_sy = "物料衡算";
                                        if (TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff1) > 0 || TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2) > 0
                                            || ls_sf_wrwpfljsff5 != "" || ls_sf_pwxs != "" || ls_sf_wrwpfljsff3 != "")
                                        {
                                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，污染物排放量计算方法为:" + ls_sy + "情况下，监测计算、排污系数计算中不能有相应的信息,请重新填写！");
                                            al_str = "1";
                                            label1.Visible = false;
                                            break;
                                        }
                                    }
                                }

                                // The equivalent value comes from Get_zhi_dr as on the air path. A
                                // zero value again forces the equivalent count to 0 instead of
                                // dividing.
                                ss_zyfp = TS_DataConvert.GetDecimalFromCellText(Get_zhi_dr(ls_sf_zspm)).ToString();
                                if (TS_DataConvert.GetDecimalFromCellText(ss_zyfp) == 0)
                                {
                                    dd_wrdls = 0;
                                }
                                else
                                {
                                    //直
                                    dd_wrdls = Math.Round(TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfl) / TS_DataConvert.GetDecimalFromCellText(ss_zyfp), 6);
                                }
                                // Kept as text so it can be stored in wrdls and, for reductions,
                                // in je1.
                                ss_zyfs = dd_wrdls.ToString();

                                //判断税源编号与征收品目，污染当量值是否匹配
                                ls_returns = "";
                                // Same source check as for air rows, with one difference: a return
                                // of 5 (standard concentration mismatch) rejects a water row even
                                // when the standard concentration cell is blank.
                                ls_returns = Get_syxx_dr(ls_sf_yf, dr.ItemArray[3].ToString().Substring(0, 1), ls_sf_sybh, ls_sf_zspm, ls_sf_wrwpfljsff, ss_zyfp, ls_sf_wrwpfl1, dr.ItemArray[2].ToString());
                                // The same source lookup as on the air path, including the first
                                // character of the item cell and the full type cell.
                                if (ls_returns == "1")
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "环保税导入模板，第" + (i + 1).ToString() + "税源编号不存在，请核实后再进行导入。");
                                    al_str = "1";
                                    label1.Visible = false;
                                    break;
                                }
                                if (ls_returns == "2")
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "环保税导入模板，第" + (i + 1).ToString() + "税源编号所对应征收品目不匹配，请核实后再进行导入。");
                                    al_str = "1";
                                    label1.Visible = false;
                                    break;
                                }
                                if (ls_returns == "4")
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "环保税导入模板，第" + (i + 1).ToString() + "征收品目所对应污染当量直不匹配，请核实后再进行导入。");
                                    al_str = "1";
                                    label1.Visible = false;
                                    break;
                                }
                                if (ls_returns == "5")
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "环保税导入模板，第" + (i + 1).ToString() + "税源编号所对应执行标准浓度值不匹配，请核实后再进行导入。");
                                    al_str = "1";
                                    label1.Visible = false;
                                    break;
                                }
                                // Code 7 rejects a water row whose source validity does not cover
                                // the current period.
                                if (ls_returns == "7")
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "环保税导入模板，第" + (i + 1).ToString() + "税源编号所对应税源有效期限不在当前属期范围内，请核实后再进行导入。");
                                    al_str = "1";
                                    label1.Visible = false;
                                    break;
                                }
                                // Water lines also store the equivalent unit and zero amounts in
                                // je1 and je2. lc numbers them separately from air lines.
                                TS_HBS_10121002 tds2 = new TS_HBS_10121002()
                                {
                                    bxh = et_z_bs.BXH,
                                    lc = li_x,
                                    yf = ls_sf_yf,
                                    sybh = ls_sf_sybh,
                                    pfkmc = emissionItemName,
                                    zspm = ls_sf_zspm,
                                    zspm_mc = ls_sf_zspm_mc,
                                    zszm = ls_sf_zszm,
                                    zszm_mc = ls_sf_zszm_mc,
                                    wrwpfljsff = ls_sf_wrwpfljsff,
                                    fspfl = TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff1),
                                    scndz = TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2),
                                    jsjs = TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff3),
                                    cwxs = TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff5),
                                    pwxs = TS_DataConvert.GetDecimalFromCellText(ls_sf_pwxs),
                                    wrwpfl = TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfl),
                                    wrdlz = TS_DataConvert.GetDecimalFromCellText(ss_zyfp),
                                    wrdls = TS_DataConvert.GetDecimalFromCellText(ss_zyfs),
                                    je1 = 0.00m,
                                    je2 = 0.00m,
                                    syyxqq = ss_sesz_q,
                                    syyxqz = ss_sesz_z,
                                    pwxs_dw = ss_dw,
                                    dw = df_pwxszdw
                                };

                                // Water lines also record the equivalent unit in dw, which air
                                // lines do not carry.
                                lst_w.Add(tds2);

                                //减免处理
                                //--------
                                if (TS_DataConvert.GetDecimalFromCellText(ls_sf_zgrjz) > TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2)
                                    && TS_DataConvert.GetDecimalFromCellText(ls_sf_yjnd) < TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfl1) * 0.7m
                                    && (ls_sf_wrwpfljsff == "1" || ls_sf_wrwpfljsff == "2"))
                                {
                                    // Water rows skip the reduction entirely for items 101212301
                                    // to 101212304.
                                    if (ls_sf_zspm != "101212301" && ls_sf_zspm != "101212302" && ls_sf_zspm != "101212303" && ls_sf_zspm != "101212304")
                                    {
                                        // The bounds come from the standard in column 16. Example:
                                        // a standard of 100 gives 70 and 50.
                                        ld_tz_wrwpfl = TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfl1) * 0.7m;
                                        ld_wj_wrwpfl = TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfl1) * 0.5m;
                                        // For water rows this branch also requires the item code
                                        // to start with 101212. Because the next test is a
                                        // separate if rather than an else-if, a concentration that
                                        // also falls in the 50%–70% band replaces code 0016064003
                                        // with 0016064006.
                                        if (TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2) <= TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfl1) && calcFinishedFlag == "Y" && ls_sf_zspm.Substring(0, 6) == "101212")
                                        {
                                            // ls_sf_zspm is 9 characters here, since it came from
                                            // Substring(0, 9), so the 6-character prefix test
                                            // cannot throw.
                                            ls_jmdm = "0016064003";
                                            ld_jmwrdls = Math.Round(TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfl) / TS_DataConvert.GetDecimalFromCellText(ss_zyfp), 6);
                                        }
                                        if (TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2) >= ld_wj_wrwpfl && TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2) < ld_tz_wrwpfl)
                                        {
                                            // As on the air path, the entry test keeps the
                                            // concentration below the 70% bound, so either this
                                            // branch or the else-if sets the code and the reduced
                                            // equivalents.
                                            ls_jmdm = "0016064006";
                                            ld_jmwrdls = Math.Round(TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfl) / TS_DataConvert.GetDecimalFromCellText(ss_zyfp) * 0.25m, 6);
                                        }
                                        else if (TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2) < ld_wj_wrwpfl)
                                        {
                                            ls_jmdm = "0016064007";
                                            ld_jmwrdls = Math.Round(TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfl) / TS_DataConvert.GetDecimalFromCellText(ss_zyfp) * 0.50m, 6);
                                        }
                                        // Water rows use a unit amount of 1.4 per pollution
                                        // equivalent. Air rows use 1.2.
                                        ld_dwse = 1.4m;
                                        // Example: 10.526316 equivalents at 25% gives 2.631579.
                                        // Times 1.4 that is 3.6842106, which rounds to 3.68.
                                        ld_byjmse = Math.Round((ld_jmwrdls * ld_dwse), 2);

                                        // This continues the same reduction counter used by air
                                        // rows, so water reductions follow air reductions in line
                                        // order.
                                        li_jm = li_jm + 1;
                                        // If no reduction header existed before the file was read
                                        // and no air row created one, it is created here on the
                                        // first water reduction.
                                        if (jm_z_bs == null)
                                        {
                                            TS_BB_BSY tsb = new TS_BB_BSY()
                                            {
                                                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                                                BDH = 10121005,
                                                SSSQ = strSQ,
                                                LRSJ = DateTime.Now,
                                                QSSJ = String.Empty,
                                                JZSJ = String.Empty,
                                                SFGSJY = 1,
                                                DJXH = PublicInfo.Sys_Comp.G3_djxh
                                            };

                                            BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(tsb);

                                            jm_z_bs = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121005, strSQ);
                                        }

                                        // The main reduction record is built only when this water
                                        // row gives the first reduction line overall. If an air
                                        // row already did, li_jm is above 1 here.
                                        if (li_jm == 1 && jm_z_bs != null)
                                        {
                                            BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(jm_z_bs);


                                            TS_DSSBB_MAIN tds3 = new TS_DSSBB_MAIN();
                                            // Same main record as on the air path for table
                                            // 10121005.
                                            tds3 = new TS_DSSBB_MAIN()
                                            {
                                                bxh = jm_z_bs.BXH,
                                                lc = 1,
                                                bdh = 10121005,
                                                glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                                                nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                                                nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                                                xmdm = "",
                                                xmmc = "",
                                                sqq = periodStart,
                                                sqz = periodEnd,
                                                tbrq = "",
                                                nsrlb = "",
                                                zclx = "",
                                                hy = PublicInfo.Sys_Comp.HYDM,
                                                sfzjlx = "",
                                                sfzjmc = "",
                                                sfzjhm = "",
                                                lxr = "",
                                                lxfs = "",
                                                nsrdz = "",
                                                xmdz = "",
                                                yzbm = "",
                                                khyh = "",
                                                yhzh = "",
                                                zgbm = "",
                                                sfqswp = "",
                                                ksmj = 0.00m,
                                                zyczmj = 0.00m,
                                                ysmj = 0.00m,
                                                ptysmj = 0.00m,
                                                fptysmj = 0.00m,
                                                qtysmj = 0.00m,
                                                sbclsl = 0,
                                                sbcbsl = 0,
                                                sgsl = 0.00m,
                                                sgjk = 0.00m,
                                                qccjlx = 0.00m,
                                                yslxzj = 0.00m,
                                                bsqr = "",
                                                sqr = "",
                                                bsqrdz = "",
                                                smr = "",
                                                bsry = "",
                                                cwfzr = "",
                                                fddbr = "",
                                                fddbrlxdh = "",
                                                dlr = "",
                                                dlrsfzh = "",
                                                dlrdz = "",
                                                jbr = "",
                                                jbrlxdh = "",
                                                dlrgz = "",
                                                slr = "",
                                                slrq = "",
                                                sljg = "",
                                                bz = ""
                                            };

                                            lst_main_jm.Add(tds3);
                                        }

                                        // The reduction line copies the row's month, source, item,
                                        // method and concentrations. It stores the full
                                        // equivalents in je1 and the amount text in bz2.
                                        if (jm_z_bs != null)
                                        {
                                            TS_HBS_10121005 tds5 = new TS_HBS_10121005()
                                            {
                                                bxh = jm_z_bs.BXH,
                                                lc = li_jm,
                                                yf = ls_sf_yf,
                                                sybh = ls_sf_sybh,
                                                pfkmc = emissionItemName,
                                                zspm = ls_sf_zspm,
                                                zspm_mc = ls_sf_zspm_mc,
                                                zszm = ls_sf_zszm,
                                                zszm_mc = ls_sf_zszm_mc,
                                                wrwpfljsff = ls_sf_wrwpfljsff,
                                                dyyxyjz = TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfljsff2),
                                                zgrjz = TS_DataConvert.GetDecimalFromCellText(ls_sf_zgrjz),
                                                bzndz = TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfl1),
                                                wrwpfl = TS_DataConvert.GetDecimalFromCellText(ls_sf_wrwpfl),
                                                jmdm = ls_jmdm,
                                                jmwrdls = ld_jmwrdls,
                                                dwse = ld_dwse,
                                                byjmse = ld_byjmse,
                                                bz1 = ls_sf_wrwpflbz,
                                                je1 = TS_DataConvert.GetDecimalFromCellText(ss_zyfs),
                                                bz2 = ls_sf_wrwpfl
                                            };
                                            // Water reduction lines join the same lst_jm as air
                                            // reductions, in file order.
                                            lst_jm.Add(tds5);
                                        }
                                    }
                                }


                            }

                        }
                    }
                    catch
                    {

                        // The row catch shows no message of its own. The general failure message
                        // at the end is the only notice for an exception.
                        al_str = "1";
                        label1.Visible = false;
                    }

                }
                // The collected lists are published to the form's fields only when every row
                // passed. Otherwise the fields get fresh empty lists, so a failed import never
                // leaves a partial set of records.
                if (al_str == "0")
                {
                    // The form fields take the local lists as they are. The records stay in memory
                    // until something else saves them.
                    lst_a_dr = lst_a;
                    lst_main_a_dr = lst_main_a;
                    lst_w_dr = lst_w;
                    lst_main_w_dr = lst_main_w;
                    ExemptionRecords = lst_jm;
                    lst_main_jm_dr = lst_main_jm;
                }
                else
                {
                    // Each field gets a new empty list, so any list the form held from an earlier
                    // import is dropped.
                    lst_a_dr = new List<TS_HBS_10121001>();
                    lst_main_a_dr = new List<TS_DSSBB_MAIN>();
                    lst_w_dr = new List<TS_HBS_10121002>();
                    lst_main_w_dr = new List<TS_DSSBB_MAIN>();
                    ExemptionRecords = new List<TS_HBS_10121005>();
                    lst_main_jm_dr = new List<TS_DSSBB_MAIN>();
                }
                label1.Visible = false;
            }
            catch
            {
                // Catches exceptions outside the per-row try, such as those from setting up the
                // DataTable columns, and resets the form's lists the same way as a failed row.
                al_str = "1";
                lst_a_dr = new List<TS_HBS_10121001>();
                lst_main_a_dr = new List<TS_DSSBB_MAIN>();
                lst_w_dr = new List<TS_HBS_10121002>();
                lst_main_w_dr = new List<TS_DSSBB_MAIN>();
                ExemptionRecords = new List<TS_HBS_10121005>();
                lst_main_jm_dr = new List<TS_DSSBB_MAIN>();
                label1.Visible = false;
            }
            // Row-level failures show one general message here, in addition to any specific
            // warning already shown, and reset importFlag to 0. Header failures return earlier
            // with importFlag 3 and never reach this point.
            if (al_str == "1")
            {
                // Shown after any row-level warning, so a rejected file produces at least this
                // message.
                MessageEx.ShowWarnMsg("导入失败，请检查导入模板数据填写是否正确。");
                label1.Visible = false;
                importFlag = 0;
            }
            else if (al_str == "0")
            {
                // This only builds the records in memory. The message tells the user that the
                // declaration tables still have to be checked and saved before the main table can
                // use them.
                MessageEx.ShowOkMsg("导入成功！请到导入信息对应的申报计算表进行核对并且保存，否则无法在主表提取、保存、申报。");
                // This message is the only feedback on success, and importFlag is not changed on
                // this path.
                label1.Visible = false;
            }

            // Returns "0" when every visited row passed and "1" otherwise. The summary-sheet
            // failures above return "1" earlier.
            return al_str;
        }
        #endregion

    }
}
