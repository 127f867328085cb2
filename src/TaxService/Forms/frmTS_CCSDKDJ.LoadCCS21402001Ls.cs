/*
 * Builds the on-screen return for form 21402001 from stored data for the period in the form field
 * strSQ. The code writes header cells through fpSpread1.ActiveSheet and row cells through sv, and
 * its row arithmetic only lines up when sv is that active sheet. Control runs top to bottom: trim
 * the sheet, write the header from PublicInfo.Sys_Comp, bind code lists on row 8, overwrite the
 * header from the first TS_DSSBB_MAIN record under the stored return's BXH, then load
 * TS_CCS_21402001 rows for that BXH. Rows with dm '01' take precedence, and rows with dm '00' load
 * only when there are none. The local counter l links the row loop to tsbDeclare and cell (0,0),
 * and the form fields strSQ, sq_q and sq_z must be set before the call.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using TS_BB_BSY = Pelbevio.eTax.TaxService.Model.TS_BB_BSY;
using TS_YSBXX = Pelbevio.eTax.TaxService.Model.TS_YSBXX;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 类名：frmTS_CCSDKDJ
    /// 功能：车船使用税代扣代缴、委托代征申报(自激活)功能
    /// 详细：車船使用税代扣代徵、委託代徵申報(自激活)功能
    /// 创建日期 Create Date：2014－12-16
    /// </summary>

    public partial class frmTS_CCSDKDJ : Form, IFormState, ITS_SB_DeclareState
    {
        #region 私有方法

        #region 車船使用稅代徵代扣稅 顯示Log
        /// <summary>
        /// Fills the vehicle and vessel tax return grid. It writes the header from the company
        /// profile, replaces it with the stored header when one exists, then loads the stored
        /// vehicle rows. Rows the tax office returned with dm '01' are painted red, and the declare
        /// button stays disabled while any such row is shown. The steps run in order: clear,
        /// header, rows, totals, status.
        /// </summary>
        private void LoadCCS21402001_ls(SheetView sv)
        {
            ///顯示頁面公共部分，也包括必要數據
            int bp = PublicInfo.Sys_Comp.CW_YJNBZ;
            // l counts loaded rows whose dm reads "01". It starts at zero on each call, and only
            // one of the two row branches runs, so it reflects that branch's rows alone. Any value
            // above zero after a row disables tsbDeclare.
            int l = 0;
            string strMsg = string.Empty;
            // YearSpanString is read from the TS_SB_Date class itself, so the value is whatever
            // that class holds at the moment of the call. It is not derived from strSQ.
            strMsg = Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.YearSpanString;
            // DeclareLocked receives the spread, a literal code and strSQ before any cell is
            // cleared or written. Whatever it applies to fpSpread1 is therefore already in place
            // when the header and rows are filled below.
            FpSOperater.DeclareLocked(fpSpread1, "10115", strSQ);
            //先清空FarPoint控件上的內容，重新加載汇总行，主表类型代码为20，小类为202001，所以在取数据时过滤出主表数据
            if (this.fpSpread1.ActiveSheet.RowCount > 14)
            {
                // Keeps a 14-row template: eight header rows, the single data row at index 8, and
                // the trailing rows below it. Everything added after the first data row is
                // removed, starting at index 9. For example, a 20-row sheet loses 6 rows (indices
                // 9 to 14) and returns to 14. A sheet of 14 rows or fewer is left untouched.
                fpSpread1.ActiveSheet.RemoveRows(9, this.fpSpread1.ActiveSheet.RowCount - 14);
            }

            //申报年月
            string yf = System.DateTime.Now.Month.ToString("00");
            // Together with yf, this limits the query to the current calendar month, not the tax
            // period in strSQ.
            string nd = System.DateTime.Now.Year.ToString();
            // zsxmdm is a fixed literal and is used here only to build strWhere. Changing it
            // changes which TS_YSBXX records the query returns and nothing else in this method.
            string zsxmdm = "10114";
            #region

            //获取已订阅并且审核通过的实时数据
            string strWhere = string.Format("djxh = '{0}' and zsxm_dm = '{1}' and nd = '{2}' and yf = '{3}'",
                PublicInfo.Sys_Comp.G3_djxh, zsxmdm, nd, yf);
            // Filters on the registration number, zsxmdm, and the current year and month.
            IList<TS_YSBXX> strYSBXX = BLLInstance.CreateTS_YSBXX().GetModelList(strWhere);


            // These header values come from the company profile. If a stored header exists for
            // this period, the block below overwrites them.
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // sq_q and sq_z must hold at least eight characters in yyyyMMdd form. A shorter string
            // throws ArgumentOutOfRangeException from Substring. For example, "20141201" becomes
            // 2014年12月01日.
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "税款所属期限:" + sq_q.Substring(0, 4) + "年" + sq_q.Substring(4, 2) + "月" + sq_q.Substring(6, 2) + "日" + " 至 " + sq_z.Substring(0, 4) + "年" + sq_z.Substring(4, 2) + "月" + sq_z.Substring(6, 2) + "日";
            // The fill date comes from the machine clock at load time, in yyyy年MM月dd日 form with MM
            // and dd zero-padded, and goes into (2,6).
            fpSpread1.ActiveSheet.Cells[2, 6].Text = string.Format("填表日期：{0}", System.DateTime.Now.ToString("yyyy年MM月dd日"));
            // NSRMC goes into (3,3). Each profile field here is converted with ToString, so a null
            // field throws NullReferenceException and stops the load before any vehicle row is
            // read.
            fpSpread1.ActiveSheet.Cells[3, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // DHHM lands in (4,11) and YYDZ in (3,11). The stored-header branch writes lxfs and
            // nsrdz into these same two cells.
            fpSpread1.ActiveSheet.Cells[4, 11].Text = PublicInfo.Sys_Comp.DHHM.ToString();
            // OD_SB_JBR fills (4,3), the cell that lxr from the stored header replaces when a
            // header record is found.
            fpSpread1.ActiveSheet.Cells[4, 3].Text = PublicInfo.Sys_Comp.OD_SB_JBR.ToString();
            fpSpread1.ActiveSheet.Cells[3, 11].Text = PublicInfo.Sys_Comp.YYDZ.ToString();
            // The drop-down lists are bound to row 8, the first data row, before any values are
            // written. This lets the Value assignments below pick from these code lists.
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 20, "zspm_ccs_xl");//税目
            // Each column bound here must stay in step with a column that later receives Value
            // rather than Text: 20 takes zspm, 21 zszm, 2 sfzjlx, 12 jdczl, 14 syxz, 15 rlzl and
            // 22 jsdw. Moving a binding means moving its Value writes in both row loops as well.
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 21, "zspm_ccs_xl_zm");//註
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 2, "sfzjlx");//证件类型
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 12, "ccs_jdczl");//机动车种类
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 14, "ccs_syxz");//使用性质
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 15, "ccs_rlzl");//燃料种类
            // This is the last of the seven bindings. All of them are made on row 8 only, before
            // AddLine_TS_CCS21402001 is called for any further rows.
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 22, "ccs_jzdw");//计税单位
            #endregion
            //**暂时用的--从税局回传的横表数据

            #region 申报信息
            TS_BB_BSY model_BSY;
            // Looks up the stored return for form 21402001 in period strSQ. When it is null, the
            // company-profile header stays and no rows are loaded.
            model_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21402001, strSQ);
            // A null result leaves the company-profile header in place and skips the TS_DSSBB_MAIN
            // lookup completely.
            if (model_BSY != null)
            {
                // Only the first header record is used.
                var lstHB = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + model_BSY.BXH);
                // An empty list leaves every profile header value written above unchanged. BXH is
                // joined into the filter text as "BXH=" followed by its string form.
                if (lstHB.Count > 0)
                {
                    // The line keeps the same 纳税人识别号 prefix as the profile line, so only the
                    // number changes when a stored header exists.
                    fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号:" + lstHB[0].nsrsbh.ToString();
                    // sqq, sqz and tbrq must each be at least eight characters in yyyyMMdd form,
                    // or Substring throws.
                    fpSpread1.ActiveSheet.Cells[2, 0].Text = "税款所属期限:" + lstHB[0].sqq.ToString().Substring(0, 4) + "年" + lstHB[0].sqq.ToString().Substring(4, 2) + "月" + lstHB[0].sqq.ToString().Substring(6, 2) + "日" + " 至 " + lstHB[0].sqz.ToString().Substring(0, 4) + "年" + lstHB[0].sqz.ToString().Substring(4, 2) + "月" + lstHB[0].sqz.ToString().Substring(6, 2) + "日";
                    // The stored fill date goes to (2,5), while the load-time fill date was
                    // written to (2,6) and is not cleared here. After a stored header loads, both
                    // cells hold text.
                    fpSpread1.ActiveSheet.Cells[2, 5].Text = "填表日期：" + lstHB[0].tbrq.Substring(0, 4) + "年" + lstHB[0].tbrq.Substring(4, 2) + "月" + lstHB[0].tbrq.Substring(6, 2) + "日";
                    // nsrmc, lxr, nsrdz and lxfs replace the profile values in the same four cells
                    // written earlier: (3,3), (4,3), (3,11) and (4,11). A stored header therefore
                    // fully overrides the company profile in those cells.
                    fpSpread1.ActiveSheet.Cells[3, 3].Text = lstHB[0].nsrmc.ToString();
                    fpSpread1.ActiveSheet.Cells[4, 3].Text = lstHB[0].lxr.ToString();
                    fpSpread1.ActiveSheet.Cells[3, 11].Text = lstHB[0].nsrdz.ToString();
                    fpSpread1.ActiveSheet.Cells[4, 11].Text = lstHB[0].lxfs.ToString();
                    // The vehicle count cell is found from the bottom of the sheet. At this point
                    // the sheet is still the 14-row template, because no data lines have been
                    // added yet, so this resolves to row 10.
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 4, 10].Text = lstHB[0].sbclsl.ToString();
                }
            }
            #endregion
            #region
            // The same return is fetched a second time to drive the row loading. It uses the same
            // keys as the header lookup.
            TS_BB_BSY model_1 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21402001, strSQ);
            // When model_1 is null, neither row branch runs. Row 8 keeps whatever it held, because
            // the trim above removes rows only from index 9, and this method does not change
            // tsbDeclare or cell (0,0).
            if (model_1 != null)
            {
                // Only rows flagged dm='01' are read first. These are the rows the tax office
                // rejected. The dm='00' rows are loaded only when there are no rejected rows.
                var lst2 = BLLInstance.CreateTS_CCS_21402001().GetModelList("BXH=" + model_1.BXH + "  and dm='01' ");
                // A non-empty result means the dm='00' rows under the same BXH are not shown on
                // this load, even if they exist.
                if (lst2.Count() > 0)
                {
                    // The template already holds one data row at index 8, so Count-1 lines are
                    // added. For example, 3 records add 2 lines and fill rows 8 to 10.
                    for (int z = 0; z <= lst2.Count - 2; z++)
                    {
                        // With one record the bound is 1 - 2 = -1, so the body does not run and
                        // the record goes into template row 8. With 5 records the body runs for z
                        // = 0 to 3, which is four calls.
                        AddLine_TS_CCS21402001();
                    }
                    // Record a goes into row 8 + a. This loop therefore expects the lines added
                    // above to sit directly under row 8, as rows 9, 10 and so on.
                    for (int a = 0; a < lst2.Count; a++)
                    {
                        // Each field is converted with ToString, so every field must be non-null
                        // or a NullReferenceException stops the load. Row 8+a maps record a to the
                        // grid.
                        sv.Cells[8 + a, 0].Text = lst2[a].lc.ToString();
                        sv.Cells[8 + a, 1].Text = lst2[a].mc.ToString();
                        // Code-list columns receive Value rather than Text, so the bound list can
                        // show the matching name.
                        sv.Cells[8 + a, 2].Value = lst2[a].sfzjlx.ToString();
                        // sfzjhm and the following fields up to ppxh in column 11 are plain Text
                        // with no code list bound to their columns.
                        sv.Cells[8 + a, 3].Text = lst2[a].sfzjhm.ToString();
                        sv.Cells[8 + a, 4].Text = lst2[a].bxdh.ToString();
                        sv.Cells[8 + a, 5].Text = lst2[a].bxqq.ToString();
                        sv.Cells[8 + a, 6].Text = lst2[a].bxqz.ToString();
                        sv.Cells[8 + a, 7].Text = lst2[a].qdrq.ToString();
                        sv.Cells[8 + a, 8].Text = lst2[a].hphm.ToString();
                        sv.Cells[8 + a, 9].Text = lst2[a].clsbh.ToString();
                        sv.Cells[8 + a, 10].Text = lst2[a].fdjhm.ToString();
                        sv.Cells[8 + a, 11].Text = lst2[a].ppxh.ToString();
                        // jdczl goes in as a Value into column 12, the column bound to ccs_jdczl
                        // on row 8.
                        sv.Cells[8 + a, 12].Value = lst2[a].jdczl.ToString();
                        sv.Cells[8 + a, 13].Text = lst2[a].djrq.ToString();
                        // syxz and rlzl pair with the ccs_syxz and ccs_rlzl lists bound to columns
                        // 14 and 15.
                        sv.Cells[8 + a, 14].Value = lst2[a].syxz.ToString();
                        sv.Cells[8 + a, 15].Value = lst2[a].rlzl.ToString();
                        sv.Cells[8 + a, 16].Text = lst2[a].pql.ToString();
                        sv.Cells[8 + a, 17].Text = lst2[a].hdzk.ToString();
                        sv.Cells[8 + a, 18].Text = lst2[a].zbzl.ToString();
                        // Columns 20 to 22 take zspm, zszm and jsdw as Values against the
                        // zspm_ccs_xl, zspm_ccs_xl_zm and ccs_jzdw lists. Column 19 is filled
                        // later from ssnd.
                        sv.Cells[8 + a, 20].Value = lst2[a].zspm.ToString();
                        sv.Cells[8 + a, 21].Value = lst2[a].zszm.ToString();
                        sv.Cells[8 + a, 22].Value = lst2[a].jsdw.ToString();
                        sv.Cells[8 + a, 23].Text = lst2[a].jsdwsl.ToString();
                        sv.Cells[8 + a, 24].Text = lst2[a].dwse.ToString();
                        sv.Cells[8 + a, 26].Text = lst2[a].nynse.ToString();
                        sv.Cells[8 + a, 27].Text = lst2[a].bnjmse.ToString();
                        sv.Cells[8 + a, 28].Text = lst2[a].jmzmh.ToString();
                        sv.Cells[8 + a, 29].Text = lst2[a].jmxzdm.ToString();
                        sv.Cells[8 + a, 30].Text = lst2[a].bnjmse1.ToString();
                        sv.Cells[8 + a, 31].Text = lst2[a].jmzmh1.ToString();
                        sv.Cells[8 + a, 32].Text = lst2[a].jmxzdm1.ToString();
                        sv.Cells[8 + a, 33].Text = lst2[a].wszh.ToString();
                        sv.Cells[8 + a, 34].Text = lst2[a].kjswjg.ToString();
                        sv.Cells[8 + a, 35].Text = lst2[a].jjxx.ToString();
                        sv.Cells[8 + a, 36].Text = lst2[a].dnynse.ToString();
                        sv.Cells[8 + a, 37].Text = lst2[a].wnbjse.ToString();
                        sv.Cells[8 + a, 40].Text = lst2[a].znj.ToString();
                        // hj goes to column 43, between znj at 40 and bdknsrsbh at 44. Columns 41
                        // and 42 are filled at the end of the record.
                        sv.Cells[8 + a, 43].Text = lst2[a].hj.ToString();
                        sv.Cells[8 + a, 44].Text = lst2[a].bdknsrsbh.ToString();
                        sv.Cells[8 + a, 45].Text = lst2[a].gj.ToString();
                        // djxh comes from the record, so each row carries its own stored value
                        // rather than the one in PublicInfo.Sys_Comp.
                        sv.Cells[8 + a, 46].Text = lst2[a].djxh.ToString();
                        // dm is written as text. The colour test below reads the record field, not
                        // this cell.
                        sv.Cells[8 + a, 47].Text = lst2[a].dm.ToString();
                        // Column 47 holds the status code and column 48 holds the reason returned
                        // with it.
                        sv.Cells[8 + a, 48].Text = lst2[a].yy.ToString();
                        // These six columns, 19, 25, 38, 39, 41 and 42, are filled last. Together
                        // with the writes above, every column from 0 to 48 of the row receives a
                        // value.
                        sv.Cells[8 + a, 19].Text = lst2[a].ssnd.ToString();
                        sv.Cells[8 + a, 25].Text = lst2[a].nynyf.ToString();
                        sv.Cells[8 + a, 38].Text = lst2[a].bjskssq.ToString();
                        sv.Cells[8 + a, 39].Text = lst2[a].bjskssz.ToString();
                        sv.Cells[8 + a, 41].Text = lst2[a].znjssq.ToString();
                        // znjssz is the last field written, and column 42 completes the 0 to 48
                        // range before the colour test.
                        sv.Cells[8 + a, 42].Text = lst2[a].znjssz.ToString();
                        // The query above selects only dm='01', so every row in this branch takes
                        // the red path and increments l.
                        if (lst2[a].dm.ToString() == "01")
                        {
                            // l rises once per red row, so after the loop it equals the number of
                            // records whose dm reads exactly "01".
                            l++;
                            // The red fill covers columns 0 to 48, the same range the record was
                            // written into.
                            sv.Cells[8 + a, 0].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 1].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 2].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 3].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 4].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 5].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 6].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 7].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 8].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 9].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 10].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 11].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 12].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 13].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 14].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 15].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 16].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 17].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 18].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 19].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 20].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 21].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 22].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 23].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 24].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 25].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 26].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 27].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 28].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 29].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 30].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 31].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 32].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 33].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 34].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 35].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 36].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 37].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 38].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 39].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 40].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 41].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 42].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 43].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 44].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 45].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 46].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            sv.Cells[8 + a, 47].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                            // Column 48 is the last one painted. Columns beyond 48 keep whatever
                            // back colour they already had.
                            sv.Cells[8 + a, 48].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);


                        }
                        else
                        {
                            // A grey fill marks rows the tax office accepted.
                            sv.Cells[8 + a, 0].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            // The grey fill uses the same 0 to 48 column range as the red fill, so
                            // every loaded row is fully painted one way or the other.
                            sv.Cells[8 + a, 1].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 3].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 5].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 6].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 7].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 8].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 9].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 10].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 11].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 12].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 13].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 14].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 15].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 16].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 17].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 18].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 19].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 20].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 21].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 22].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 23].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 24].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 25].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 26].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 27].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 28].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 29].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 30].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 31].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 32].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 33].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 34].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 35].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 36].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 37].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 38].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 39].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 40].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 41].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 42].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 43].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 44].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 45].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 46].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 47].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                            sv.Cells[8 + a, 48].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;



                        }
                        // This check runs after each row. Once l is above zero it stays there, so
                        // the button remains disabled for the rest of the load. The message goes
                        // into cell (0,0) over the title row.
                        if (l > 0)
                        {
                            // This test sits inside the loop, so the button is updated after every
                            // row. The first "01" row disables it, and later rows cannot re-enable
                            // it, because l never decreases.
                            tsbDeclare.Enabled = false;
                            // Once l is above zero, the same message is written again on each
                            // following row.
                            sv.Cells[0, 0].Text = "有错误数据(错误原因在47列)，请处理完毕后重新导入，再进行申报！";

                        }
                        else
                        {
                            // This line runs only while l is still zero, that is, only for leading
                            // rows whose dm does not read exactly "01".
                            tsbDeclare.Enabled = true;
                        }
                    }

                }
                else
                {//第二次进来不是查询成功获取的信息
                    // This branch runs when no rejected rows exist, and loads the rows flagged
                    // dm='00' instead.
                    var lst3 = BLLInstance.CreateTS_CCS_21402001().GetModelList("BXH=" + model_1.BXH + "  and dm='00' ");
                    // A null list skips the row load, so l stays zero and this method leaves
                    // tsbDeclare unchanged. An empty, non-null list also leaves it unchanged,
                    // because the loop body that sets it does not run.
                    if (lst3 != null)
                    {
                        // With zero records the loop does not run and the template data row stays
                        // empty. With one record no line is added.
                        for (int z = 0; z <= lst3.Count - 2; z++)
                        {
                            // The sizing rule matches the rejected-row branch: Count - 1 calls, so
                            // 3 records give 2 calls and fill rows 8 to 10.
                            AddLine_TS_CCS21402001();
                        }
                        // This block writes the same columns in the same order as the rejected-row
                        // loop. A column change in one must be made in the other, or the two views
                        // of the return disagree.
                        for (int a = 0; a < lst3.Count; a++)
                        {
                            sv.Cells[8 + a, 0].Text = lst3[a].lc.ToString();
                            sv.Cells[8 + a, 1].Text = lst3[a].mc.ToString();
                            // sfzjlx goes in as a Value into column 2, matching the sfzjlx list
                            // bound on row 8.
                            sv.Cells[8 + a, 2].Value = lst3[a].sfzjlx.ToString();
                            sv.Cells[8 + a, 3].Text = lst3[a].sfzjhm.ToString();
                            sv.Cells[8 + a, 4].Text = lst3[a].bxdh.ToString();
                            sv.Cells[8 + a, 5].Text = lst3[a].bxqq.ToString();
                            sv.Cells[8 + a, 6].Text = lst3[a].bxqz.ToString();
                            sv.Cells[8 + a, 7].Text = lst3[a].qdrq.ToString();
                            sv.Cells[8 + a, 8].Text = lst3[a].hphm.ToString();
                            sv.Cells[8 + a, 9].Text = lst3[a].clsbh.ToString();
                            sv.Cells[8 + a, 10].Text = lst3[a].fdjhm.ToString();
                            sv.Cells[8 + a, 11].Text = lst3[a].ppxh.ToString();
                            // jdczl, syxz and rlzl in columns 12, 14 and 15 use Value for the same
                            // list matching as in the other branch.
                            sv.Cells[8 + a, 12].Value = lst3[a].jdczl.ToString();
                            sv.Cells[8 + a, 13].Text = lst3[a].djrq.ToString();
                            sv.Cells[8 + a, 14].Value = lst3[a].syxz.ToString();
                            sv.Cells[8 + a, 15].Value = lst3[a].rlzl.ToString();
                            sv.Cells[8 + a, 16].Text = lst3[a].pql.ToString();
                            sv.Cells[8 + a, 17].Text = lst3[a].hdzk.ToString();
                            sv.Cells[8 + a, 18].Text = lst3[a].zbzl.ToString();
                            // zspm, zszm and jsdw go into columns 20 to 22 as Values against the
                            // lists bound to those columns.
                            sv.Cells[8 + a, 20].Value = lst3[a].zspm.ToString();
                            sv.Cells[8 + a, 21].Value = lst3[a].zszm.ToString();
                            sv.Cells[8 + a, 22].Value = lst3[a].jsdw.ToString();
                            sv.Cells[8 + a, 23].Text = lst3[a].jsdwsl.ToString();
                            sv.Cells[8 + a, 24].Text = lst3[a].dwse.ToString();
                            sv.Cells[8 + a, 26].Text = lst3[a].nynse.ToString();
                            sv.Cells[8 + a, 27].Text = lst3[a].bnjmse.ToString();
                            sv.Cells[8 + a, 28].Text = lst3[a].jmzmh.ToString();
                            sv.Cells[8 + a, 29].Text = lst3[a].jmxzdm.ToString();
                            sv.Cells[8 + a, 30].Text = lst3[a].bnjmse1.ToString();
                            sv.Cells[8 + a, 31].Text = lst3[a].jmzmh1.ToString();
                            sv.Cells[8 + a, 32].Text = lst3[a].jmxzdm1.ToString();
                            sv.Cells[8 + a, 33].Text = lst3[a].wszh.ToString();
                            sv.Cells[8 + a, 34].Text = lst3[a].kjswjg.ToString();
                            sv.Cells[8 + a, 35].Text = lst3[a].jjxx.ToString();
                            sv.Cells[8 + a, 36].Text = lst3[a].dnynse.ToString();
                            sv.Cells[8 + a, 37].Text = lst3[a].wnbjse.ToString();
                            sv.Cells[8 + a, 40].Text = lst3[a].znj.ToString();
                            sv.Cells[8 + a, 43].Text = lst3[a].hj.ToString();
                            sv.Cells[8 + a, 44].Text = lst3[a].bdknsrsbh.ToString();
                            sv.Cells[8 + a, 45].Text = lst3[a].gj.ToString();
                            sv.Cells[8 + a, 46].Text = lst3[a].djxh.ToString();
                            sv.Cells[8 + a, 47].Text = lst3[a].dm.ToString();
                            // yy is copied into column 48 for these rows too, so any text stored
                            // with a dm '00' record also appears in the grid.
                            sv.Cells[8 + a, 48].Text = lst3[a].yy.ToString();
                            sv.Cells[8 + a, 19].Text = lst3[a].ssnd.ToString();
                            sv.Cells[8 + a, 25].Text = lst3[a].nynyf.ToString();
                            sv.Cells[8 + a, 38].Text = lst3[a].bjskssq.ToString();
                            sv.Cells[8 + a, 39].Text = lst3[a].bjskssz.ToString();
                            sv.Cells[8 + a, 41].Text = lst3[a].znjssq.ToString();
                            // After this write, every column from 0 to 48 in row 8 + a holds the
                            // record's data, the same coverage as the other branch.
                            sv.Cells[8 + a, 42].Text = lst3[a].znjssz.ToString();
                            // A dm='01' row can only appear here if the dm='00' filter returns it,
                            // so normally every row takes the grey path.
                            if (lst3[a].dm.ToString() == "01")
                            {
                                // In this branch l rises only here, so after the loop it equals
                                // the number of records whose dm field reads "01".
                                l++;
                                sv.Cells[8 + a, 0].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 1].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 2].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 3].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 4].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 5].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 6].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 7].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 8].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 9].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 10].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 11].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 12].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 13].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 14].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 15].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 16].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 17].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 18].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 19].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 20].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 21].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 22].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 23].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 24].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 25].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 26].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 27].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 28].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 29].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 30].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 31].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 32].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 33].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 34].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 35].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 36].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 37].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 38].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 39].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 40].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 41].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 42].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 43].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 44].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 45].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 46].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 47].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                sv.Cells[8 + a, 48].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);


                            }
                            else
                            {
                                // The grey fill repaints all 49 columns, so a row left red by an
                                // earlier load of the same sheet is returned to grey.
                                sv.Cells[8 + a, 0].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 1].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 3].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 5].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 6].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 7].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 8].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 9].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 10].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 11].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 12].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 13].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 14].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 15].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 16].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 17].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 18].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 19].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 20].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 21].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 22].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 23].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 24].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 25].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 26].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 27].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 28].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 29].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 30].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 31].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 32].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 33].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 34].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 35].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 36].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 37].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 38].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 39].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 40].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 41].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 42].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 43].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 44].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 45].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 46].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 47].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;
                                sv.Cells[8 + a, 48].BackColor = System.Drawing.Color.FromArgb(238, 238, 238); ;



                            }
                            // Unlike the rejected-row branch, this path clears the warning text in
                            // (0,0) so a message from an earlier load does not remain.
                            if (l > 0)
                            {
                                // Once any "01" row has been seen, the button stays disabled and
                                // the message is rewritten on every following row.
                                tsbDeclare.Enabled = false;
                                sv.Cells[0, 0].Text = "有错误数据(错误原因在47列)，请处理完毕后重新导入，再进行申报！";

                            }
                            else
                            {
                                // While l is zero, each row re-enables the button, so after a dm
                                // '00' load with no "01" rows tsbDeclare ends enabled.
                                tsbDeclare.Enabled = true;
                                // Clearing happens per row, so with at least one record the cell
                                // is empty after the loop. With zero records this line does not
                                // run.
                                sv.Cells[0, 0].Text = "";
                            }





                        }



                    }




                }
            }





            #endregion


            // Totals are computed only after all data rows are written, so they include every
            // loaded line.
            Hz_21402001();






            // The return status is shown last, after the grid content is final.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }
        #endregion

        #endregion
    }
}
