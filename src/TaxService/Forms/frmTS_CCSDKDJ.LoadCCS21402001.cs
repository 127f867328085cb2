/*
 * Fills the declaration sheet for table 21402001 with the saved data for the period in strSQ. It
 * first writes the header cells from the company profile in PublicInfo.Sys_Comp. If a BSY record
 * exists for this taxpayer, the table and strSQ, the first main record found by that record's BXH
 * overwrites those cells. Detail records are then read by the same BXH: rows with dm '01' are
 * loaded when any exist, and rows with dm '00' otherwise. The template's row 8 takes the first
 * record and AddLine_TS_CCS21402001 adds a line for each further one, while tsbDeclare and cell
 * [0,0] follow the count of '01' rows. Hz_21402001 and FpSOperater.DisplayBBZT run last, whether
 * or not saved data was found.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms.Properties;
using Pelbevio.eTax.TaxService.Model;
using IO = System.IO;
using System.Data.SqlClient;
using System.Data.OleDb;
using Ionic.Zip;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.Util;
using System.Collections;
using TS_BB_BSY = Pelbevio.eTax.TaxService.Model.TS_BB_BSY;
using TS_CCS_21402001 = Pelbevio.eTax.TaxService.Model.TS_CCS_21402001;
using TS_DSSBB_MAIN = Pelbevio.eTax.TaxService.Model.TS_DSSBB_MAIN;
using TS_YSBXX = Pelbevio.eTax.TaxService.Model.TS_YSBXX;

#endregion

namespace Pelbevio.eTax.TaxService.Forms {
    public partial class frmTS_CCSDKDJ : Form, IFormState, ITS_SB_DeclareState {
        /// <summary>
        /// Header cells and the bottom sbclsl cell are written through fpSpread1.ActiveSheet, while
        /// the dropdown setup and the detail rows go through sv. If sv is not the active sheet, the
        /// two groups land on different sheets. The method reads the fields strSQ, sq_q and sq_z,
        /// so it must run after they are set. Lines are added Count - 1 times no matter how many
        /// data rows the sheet already holds, so the row layout relies on the sheet starting with
        /// only its reserved row at 8.
        /// </summary>
        private void LoadCCS21402001(SheetView sv)
        {
            int gjhj = PublicInfo.Sys_Comp.CW_YJNBZ;
            // Record index for both fill loops. Record i1_check is written to sheet row 8 +
            // i1_check, so the fourth record, index 3, lands on row 11.
            int i1_check = 0;
            int i1_check1 = 0;
            // Counts the loaded rows whose dm is '01'. It is not reset between rows, so once it
            // passes zero the declare button stays disabled for the rest of the load.
            int i_check11 = 0;

            // Counter for the line-adding loops only. Its value plays no part in row positions,
            // which come from i1_check.
            int i_line = 0;
            string s_nd = string.Empty;

            s_nd = TS_SB_Date.YearSpanString;

            // The fixed header is locked according to whether data exists for the period in strSQ,
            // before any cells are written.
            FpSOperater.DeclareLocked(fpSpread1, 10115.ToString(), strSQ);//固定表头根据有无数据锁定列

            #region 获取主表实体

            // This holds the current month as two digits, for example "03", and the next variable
            // holds the four-digit year. The filter below uses them as nd = year and yf = month.
            string nowYear = DateTime.Now.Month.ToString("00");
            string nowMonth = DateTime.Now.Year.ToString();
            string zsxm_dm = "10114";

            // The filter is built as one SQL-style condition string. The values are placed inside
            // single quotes, and GetModelList receives the whole text.
            string sTemp = string.Format("djxh = '{0}' and zsxm_dm = '{1}' and nd = '{2}' and yf = '{3}'",
               PublicInfo.Sys_Comp.G3_djxh, zsxm_dm, nowMonth, nowYear);

            IList<TS_YSBXX> modelysbsbxx = BLLInstance.CreateTS_YSBXX().GetModelList(sTemp);
            #endregion
           
            // These header cells first get the company profile values. If a saved main record is
            // found below, it overwrites the same cells, so this order lets saved data win.
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // sq_q and sq_z must be at least eight characters in yyyyMMdd form. A shorter string
            // makes Substring throw before the header is filled.
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "税款所属期限:" + sq_q.Substring(0, 4) + "年" + sq_q.Substring(4, 2) + "月" + sq_q.Substring(6, 2) + "日 至 " +
                                                     sq_z.Substring(0, 4) + "年" + sq_z.Substring(4, 2) + "月" + sq_z.Substring(6, 2) + "日";
            // Default fill date from the local clock: a four-digit year, a two-digit month and a
            // two-digit day, joined by the Chinese year, month and day characters. A saved tbrq
            // replaces it in the same cell.
            fpSpread1.ActiveSheet.Cells[2, 6].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            // The company name goes to [3,3]. Then the phone goes to [4,11], the contact person to
            // [4,3] and the address to [3,11]. ToString is called on each profile field, so each
            // one must be non-null for the header to finish.
            fpSpread1.ActiveSheet.Cells[3, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // DHHM fills the right-hand cell of row 4 and OD_SB_JBR the left-hand one. The
            // saved-record block below writes these same two cells.
            fpSpread1.ActiveSheet.Cells[4, 11].Text = PublicInfo.Sys_Comp.DHHM.ToString();
            fpSpread1.ActiveSheet.Cells[4, 3].Text = PublicInfo.Sys_Comp.OD_SB_JBR.ToString();
            // YYDZ fills [3,11], opposite the name in [3,3]. The saved nsrdz later takes this
            // cell.
            fpSpread1.ActiveSheet.Cells[3, 11].Text = PublicInfo.Sys_Comp.YYDZ.ToString();

            // Dropdown lists are attached to template row 8 before any data is written. The coded
            // columns are later filled through Value so the stored code matches a list entry.
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 20, "zspm_ccs_xl");
            // Columns 20 and 21 each get their own list, one for each coded field written later:
            // zspm goes to column 20 and zszm to column 21.
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 21, "zspm_ccs_xl_zm");

            // Columns 2, 12, 14, 15, 20, 21 and 22 are dropdown columns. The fill loops write
            // these columns with Value, not Text.
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 2, "sfzjlx");
            // Each call binds the list named by its last argument to one column of row 8. The fill
            // loops then put the matching code field in that column: sfzjlx in 2, jdczl in 12,
            // syxz in 14, rlzl in 15 and jsdw in 22.
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 12, "ccs_jdczl");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 14, "ccs_syxz");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 15, "ccs_rlzl");
            FpSOperater.SetComLstCodeNameTSDATA(sv, 8, 22, "ccs_jzdw");

            #region 缴款导入
            // The BSY record for this taxpayer, the table 21402001 and the period strSQ is the
            // link to saved data. A null result means nothing was saved, and only the profile
            // header is shown.
            TS_BB_BSY modelbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,
                            21402001, strSQ);
            // modelbsy feeds only this header step. The detail load below makes its own lookup
            // into modelbsy1 with the same three keys, so the two steps do not share this
            // reference.
            if (modelbsy != null)
            {
                // Receives the main records whose BXH equals the BSY record's BXH. The filter text
                // is built by appending that BXH directly after "BXH=".
                IList<TS_DSSBB_MAIN> list_main;

                // The main record is selected by the BXH of the BSY record found above.
                list_main = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + modelbsy.BXH);
                // A BSY record with no main record behaves like no saved header: the profile
                // values written above stay in place. The detail rows below are still read,
                // because they depend only on the BSY lookup.
                if (list_main.Count > 0)
                {

                    // Values from the first saved main record replace the profile defaults written
                    // above. Only list_main[0] is used, even when several records share the BXH.
                    fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号:" + list_main[0].nsrsbh.ToString();
                    // sqq and sqz must convert to strings of at least eight characters in yyyyMMdd
                    // form, or Substring throws.
                    fpSpread1.ActiveSheet.Cells[2, 0].Text = "税款所属期限:" + list_main[0].sqq.ToString().Substring(0, 4) + "年" + list_main[0].sqq.ToString().Substring(4, 2) + "月" + list_main[0].sqq.ToString().Substring(6, 2) + "日 至 " +
                                                             list_main[0].sqz.ToString().Substring(0, 4) + "年" + list_main[0].sqz.ToString().Substring(4, 2) + "月" + list_main[0].sqz.ToString().Substring(6, 2) + "日";
                    // tbrq must also be at least eight characters in yyyyMMdd form. It replaces the
                    // default fill date above, in column 6.
                    fpSpread1.ActiveSheet.Cells[2, 6].Text = "填表日期：" + list_main[0].tbrq.Substring(0, 4) + "年" + list_main[0].tbrq.Substring(4, 2) + "月" +list_main[0].tbrq.Substring(6, 2) + "日" ;
                    // Each saved field replaces the profile value in the same cell: nsrmc over
                    // NSRMC at [3,3], lxr over OD_SB_JBR at [4,3], nsrdz over YYDZ at [3,11] and
                    // lxfs over DHHM at [4,11].
                    fpSpread1.ActiveSheet.Cells[3, 3].Text = list_main[0].nsrmc.ToString();
                    fpSpread1.ActiveSheet.Cells[4, 3].Text = list_main[0].lxr.ToString();
                    fpSpread1.ActiveSheet.Cells[3, 11].Text = list_main[0].nsrdz.ToString();
                    fpSpread1.ActiveSheet.Cells[4, 11].Text = list_main[0].lxfs.ToString();
                    // The row index is counted from the bottom of the sheet at the moment this
                    // runs, four rows above the last row.
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 4, 10].Text = list_main[0].sbclsl.ToString();
                }
            }
            #endregion 缴款导入

            #region Datable数据

            // The counters go back to zero before the row load, so i_check11 counts only the rows
            // written by this load.
            i1_check = 0;
            i1_check1 = 0;
            i_check11 = 0;
            // Holds whichever detail list is loaded: first the dm '01' rows and, if that list is
            // empty, the dm '00' rows.
            IList<TS_CCS_21402001> modellt_21402001;
            // The BSY record is read again with the same keys. Rows are loaded only when one
            // exists, so with no saved filing the sheet keeps its template row.
            TS_BB_BSY modelbsy1 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh,
                            21402001, strSQ);
            // A null record here skips the whole row load. i_check11 then stays at zero, and
            // neither tsbDeclare nor cell [0,0] is touched.
            if (modelbsy1 != null)
               {
                   // Only rows with dm '01' are read first, so error rows take priority over
                   // normal rows.
                   modellt_21402001 =
                       BLLInstance.CreateTS_CCS_21402001().GetModelList("BXH=" + modelbsy1.BXH + "  and dm='01' ");
                   // A non-empty dm '01' list picks the error path, and the dm '00' rows are then
                   // not queried at all. Count() is the LINQ extension, which for an IList gives
                   // the same number as Count.
                   if (modellt_21402001.Count() > 0)
                   {
                       // The template already holds one data row, so only Count - 1 rows are
                       // added. For example, 3 rows add 2 lines, and the data then fills sheet
                       // rows 8, 9 and 10. With a single row, nothing is added.
                       for (i_line = 0;
                            i_line <= modellt_21402001.Count - 1 - 1;
                            i_line++) //原模板上已经保留了一行
                       {
                           // The bound Count - 1 - 1 is inclusive, so the loop runs Count - 1
                           // times. With Count = 4, i_line takes 0, 1 and 2, three lines are
                           // added, and the records fill rows 8 through 11.
                           AddLine_TS_CCS21402001();
                       }

                       // Data rows start at sheet row 8, the row just below the fixed header, so
                       // record i goes to row 8 + i.
                       for (i1_check = 0; i1_check < modellt_21402001.Count; i1_check++)
                       {
                           //main
                           sv.Cells[8 + i1_check, 0].Text = modellt_21402001[i1_check].lc.ToString();
                           // ToString is called directly on every field of the record. A null
                           // field stops the fill at that cell, with the rows and cells before it
                           // already written.
                           sv.Cells[8 + i1_check, 1].Text = modellt_21402001[i1_check].mc.ToString();
                           // Value is used so the dropdown cell takes the code itself.
                           sv.Cells[8 + i1_check, 2].Value = modellt_21402001[i1_check].sfzjlx.ToString();
                           // The ID number goes to column 3 as text, next to its type code in
                           // column 2.
                           sv.Cells[8 + i1_check, 3].Text = modellt_21402001[i1_check].sfzjhm.ToString();
                           sv.Cells[8 + i1_check, 4].Text = modellt_21402001[i1_check].bxdh.ToString();
                           // Dates and periods such as bxqq, bxqz, qdrq and djrq are written as
                           // text in whatever form their ToString gives. Nothing here reformats
                           // them.
                           sv.Cells[8 + i1_check, 5].Text = modellt_21402001[i1_check].bxqq.ToString();
                           sv.Cells[8 + i1_check, 6].Text = modellt_21402001[i1_check].bxqz.ToString();
                           sv.Cells[8 + i1_check, 7].Text = modellt_21402001[i1_check].qdrq.ToString();
                           // hphm, clsbh, fdjhm and ppxh fill columns 8 to 11 as plain text, in
                           // that order.
                           sv.Cells[8 + i1_check, 8].Text = modellt_21402001[i1_check].hphm.ToString();
                           sv.Cells[8 + i1_check, 9].Text = modellt_21402001[i1_check].clsbh.ToString();
                           sv.Cells[8 + i1_check, 10].Text = modellt_21402001[i1_check].fdjhm.ToString();
                           sv.Cells[8 + i1_check, 11].Text = modellt_21402001[i1_check].ppxh.ToString();
                           // jdczl goes in by Value to match the list bound to column 12. Columns
                           // 14 and 15 follow the same rule for syxz and rlzl.
                           sv.Cells[8 + i1_check, 12].Value = modellt_21402001[i1_check].jdczl.ToString();
                           sv.Cells[8 + i1_check, 13].Text = modellt_21402001[i1_check].djrq.ToString();
                           sv.Cells[8 + i1_check, 14].Value = modellt_21402001[i1_check].syxz.ToString();
                           sv.Cells[8 + i1_check, 15].Value = modellt_21402001[i1_check].rlzl.ToString();
                           // pql, hdzk and zbzl go to columns 16 to 18 as text, just before column
                           // 19, which this block skips.
                           sv.Cells[8 + i1_check, 16].Text = modellt_21402001[i1_check].pql.ToString();
                           sv.Cells[8 + i1_check, 17].Text = modellt_21402001[i1_check].hdzk.ToString();
                           sv.Cells[8 + i1_check, 18].Text = modellt_21402001[i1_check].zbzl.ToString();
                           // Column 19 is skipped here, and ssnd is written to it after this
                           // block. zspm and zszm go in by Value to match the lists bound to
                           // columns 20 and 21.
                           sv.Cells[8 + i1_check, 20].Value = modellt_21402001[i1_check].zspm.ToString();
                           sv.Cells[8 + i1_check, 21].Value = modellt_21402001[i1_check].zszm.ToString();
                           sv.Cells[8 + i1_check, 22].Value = modellt_21402001[i1_check].jsdw.ToString();
                           // jsdwsl and dwse are written as text in columns 23 and 24. Column 25
                           // is left open for nynyf below.
                           sv.Cells[8 + i1_check, 23].Text = modellt_21402001[i1_check].jsdwsl.ToString();
                           sv.Cells[8 + i1_check, 24].Text = modellt_21402001[i1_check].dwse.ToString();
                           sv.Cells[8 + i1_check, 26].Text = modellt_21402001[i1_check].nynse.ToString();
                           sv.Cells[8 + i1_check, 27].Text = modellt_21402001[i1_check].bnjmse.ToString();
                           sv.Cells[8 + i1_check, 28].Text = modellt_21402001[i1_check].jmzmh.ToString();
                           sv.Cells[8 + i1_check, 29].Text = modellt_21402001[i1_check].jmxzdm.ToString();
                           // Columns 27 to 29 and 30 to 32 hold two groups of the same three kinds
                           // of field. The fields of the second group carry a trailing 1 in their
                           // names.
                           sv.Cells[8 + i1_check, 30].Text = modellt_21402001[i1_check].bnjmse1.ToString();
                           sv.Cells[8 + i1_check, 31].Text = modellt_21402001[i1_check].jmzmh1.ToString();
                           sv.Cells[8 + i1_check, 32].Text = modellt_21402001[i1_check].jmxzdm1.ToString();
                           // Columns 33 to 37 take wszh, kjswjg, jjxx, dnynse and wnbjse as text.
                           sv.Cells[8 + i1_check, 33].Text = modellt_21402001[i1_check].wszh.ToString();
                           sv.Cells[8 + i1_check, 34].Text = modellt_21402001[i1_check].kjswjg.ToString();
                           sv.Cells[8 + i1_check, 35].Text = modellt_21402001[i1_check].jjxx.ToString();
                           sv.Cells[8 + i1_check, 36].Text = modellt_21402001[i1_check].dnynse.ToString();
                           sv.Cells[8 + i1_check, 37].Text = modellt_21402001[i1_check].wnbjse.ToString();
 
                           // Columns 38 and 39 are skipped here and filled after this block.
                           // Column 40 takes znj.
                           sv.Cells[8 + i1_check, 40].Text = modellt_21402001[i1_check].znj.ToString();
                           // Columns 41 and 42 are also filled later, so hj lands in column 43.
                           sv.Cells[8 + i1_check, 43].Text = modellt_21402001[i1_check].hj.ToString();
                           // Columns 44 to 46 take bdknsrsbh, gj and djxh as text.
                           sv.Cells[8 + i1_check, 44].Text = modellt_21402001[i1_check].bdknsrsbh.ToString();
                           sv.Cells[8 + i1_check, 45].Text = modellt_21402001[i1_check].gj.ToString();
                           sv.Cells[8 + i1_check, 46].Text = modellt_21402001[i1_check].djxh.ToString();
                           // Column 47 holds the dm code and column 48 holds the yy text for the
                           // row. The message set in cell [0,0] below points the user to these
                           // columns.
                           sv.Cells[8 + i1_check, 47].Text = modellt_21402001[i1_check].dm.ToString();
                           // yy in column 48 is the last field of this block. The period fields
                           // that follow fill the columns left open above.
                           sv.Cells[8 + i1_check, 48].Text = modellt_21402001[i1_check].yy.ToString();

                           //main
                           sv.Cells[8 + i1_check, 19].Text = modellt_21402001[i1_check].ssnd.ToString();
                           // nynyf fills column 25, between dwse in 24 and nynse in 26.
                           sv.Cells[8 + i1_check, 25].Text = modellt_21402001[i1_check].nynyf.ToString();
                           // bjskssq and bjskssz take columns 38 and 39, the pair skipped before
                           // znj in 40.
                           sv.Cells[8 + i1_check, 38].Text = modellt_21402001[i1_check].bjskssq.ToString();
                           sv.Cells[8 + i1_check, 39].Text = modellt_21402001[i1_check].bjskssz.ToString();
                           // znjssq and znjssz take columns 41 and 42, the pair skipped before hj
                           // in 43.
                           sv.Cells[8 + i1_check, 41].Text = modellt_21402001[i1_check].znjssq.ToString();
                           sv.Cells[8 + i1_check, 42].Text = modellt_21402001[i1_check].znjssz.ToString();

                           // The query above keeps only rows whose dm is '01', so in this branch
                           // the test is always true. Every loaded row is painted red, counted in
                           // i_check11 and blocks the declare button.
                           if ((modellt_21402001[i1_check].dm.ToString()) == "01" )
                           {
                               // The count grows by one for each red row, so three loaded error
                               // rows leave it at 3.
                               i_check11 = i_check11 + 1;
                               // The red fill covers all 49 columns, 0 through 48, so the whole
                               // row stands out.
                               sv.Cells[8 + i1_check, 0].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 1].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 2].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 3].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 4].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 5].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 6].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 7].BackColor =System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 8].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 9].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 10].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 11].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 12].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 13].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 14].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 15].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 16].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 17].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 18].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 19].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 20].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 21].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 22].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 23].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 24].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 25].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 26].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 27].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 28].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 29].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 30].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 31].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 32].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 33].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 34].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 35].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 36].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 37].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 38].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 39].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 40].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 41].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 42].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 43].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 44].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 45].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 46].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               sv.Cells[8 + i1_check, 47].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               // Column 48, the yy text, is the last column both written and
                               // painted, so the colored span matches the filled span.
                               sv.Cells[8 + i1_check, 48].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                           }
                           else
                           {
                               // Grey is the normal fill for a loaded row and covers the same 49
                               // columns as the red fill.
                               sv.Cells[8 + i1_check, 0].BackColor = Color.FromArgb(238, 238, 238);
                               // This branch covers the same columns 0 to 48, so each row written
                               // here ends up with one color across its whole width.
                               sv.Cells[8 + i1_check, 1].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 2].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 3].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 4].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 5].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 6].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 7].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 8].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 9].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 10].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 11].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 12].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 13].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 14].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 15].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 16].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 17].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 18].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 19].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 20].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 21].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 22].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 23].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 24].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 25].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 26].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 27].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 28].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 29].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 30].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 31].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 32].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 33].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 34].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 35].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 36].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 37].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 38].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 39].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 40].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 41].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 42].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 43].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 44].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 45].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 46].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 47].BackColor = Color.FromArgb(238, 238, 238);
                               sv.Cells[8 + i1_check, 48].BackColor = Color.FromArgb(238, 238, 238);
                           }

                           // The button state is set again on every pass of the loop, not once at
                           // the end. Because i_check11 only grows, one error row keeps the button
                           // disabled for every later row. With no error rows, each pass
                           // re-enables it.
                           if (i_check11 > 0)
                           {
                               // Declaring is blocked while any error row is shown. The message in
                               // cell [0,0] asks for the data to be fixed and imported again.
                               tsbDeclare.Enabled = false;
                               // Because the counter only grows, this text is written on every
                               // pass after the first error row, and it is the value left in [0,0]
                               // after the loop.
                               sv.Cells[0, 0].Text = "有错误数据(错误原因在47列)，请处理完毕后重新导入，再进行申报！";
                           }
                           else
                           {
                               // With no error rows so far, the button is enabled and the message
                               // cell is cleared.
                               tsbDeclare.Enabled = true;
                               // Setting the text to empty also removes any message left in [0,0]
                               // by an earlier load, but only while no error row has been counted
                               // in this one.
                               sv.Cells[0, 0].Text = "";
                           }
                       }
                   }
                   else
                   {
                       // This branch is reached only when no dm '01' rows exist, so the sheet then
                       // shows the rows with dm '00' instead. Error rows and normal rows are never
                       // shown together.
                       modellt_21402001 =
                           BLLInstance.CreateTS_CCS_21402001().GetModelList("BXH=" + modelbsy1.BXH + "  and dm='00' ");
                       // Only a null list is checked here. An empty list falls through both loops
                       // without touching the sheet.
                       if (modellt_21402001 != null)
                       {
                           // This uses the same Count - 1 rule as the error branch, because the
                           // template's reserved row takes the first record. An empty list adds no
                           // lines and leaves the template row blank.
                           for (i_line = 0;
                                i_line <= modellt_21402001.Count - 1 - 1;
                                i_line++) //原模板上已经保留了一行
                           {
                               // With Count = 1 the inclusive bound is -1, so no line is added and
                               // the single record uses the template row.
                               AddLine_TS_CCS21402001();
                           }

                           // This fill mirrors the error branch column for column. A layout change
                           // must be made in both loops, or the two paths will place fields
                           // differently.
                           for (i1_check = 0; i1_check < modellt_21402001.Count; i1_check++)
                           {
                               //main
                               sv.Cells[8 + i1_check, 0].Text = modellt_21402001[i1_check].lc.ToString();
                               sv.Cells[8 + i1_check, 1].Text = modellt_21402001[i1_check].mc.ToString();
                               // The code columns 2, 12, 14, 15, 20, 21 and 22 use Value here too,
                               // so the dropdowns hold the saved codes.
                               sv.Cells[8 + i1_check, 2].Value = modellt_21402001[i1_check].sfzjlx.ToString();
                               sv.Cells[8 + i1_check, 3].Text = modellt_21402001[i1_check].sfzjhm.ToString();
                               sv.Cells[8 + i1_check, 4].Text = modellt_21402001[i1_check].bxdh.ToString();
                               sv.Cells[8 + i1_check, 5].Text = modellt_21402001[i1_check].bxqq.ToString();
                               sv.Cells[8 + i1_check, 6].Text = modellt_21402001[i1_check].bxqz.ToString();
                               sv.Cells[8 + i1_check, 7].Text = modellt_21402001[i1_check].qdrq.ToString();
                               sv.Cells[8 + i1_check, 8].Text = modellt_21402001[i1_check].hphm.ToString();
                               sv.Cells[8 + i1_check, 9].Text = modellt_21402001[i1_check].clsbh.ToString();
                               sv.Cells[8 + i1_check, 10].Text = modellt_21402001[i1_check].fdjhm.ToString();
                               sv.Cells[8 + i1_check, 11].Text = modellt_21402001[i1_check].ppxh.ToString();
                               sv.Cells[8 + i1_check, 12].Value = modellt_21402001[i1_check].jdczl.ToString();
                               sv.Cells[8 + i1_check, 13].Text = modellt_21402001[i1_check].djrq.ToString();
                               sv.Cells[8 + i1_check, 14].Value = modellt_21402001[i1_check].syxz.ToString();
                               sv.Cells[8 + i1_check, 15].Value = modellt_21402001[i1_check].rlzl.ToString();
                               sv.Cells[8 + i1_check, 16].Text = modellt_21402001[i1_check].pql.ToString();
                               sv.Cells[8 + i1_check, 17].Text = modellt_21402001[i1_check].hdzk.ToString();
                               sv.Cells[8 + i1_check, 18].Text = modellt_21402001[i1_check].zbzl.ToString();
                               sv.Cells[8 + i1_check, 20].Value = modellt_21402001[i1_check].zspm.ToString();
                               sv.Cells[8 + i1_check, 21].Value = modellt_21402001[i1_check].zszm.ToString();
                               sv.Cells[8 + i1_check, 22].Value = modellt_21402001[i1_check].jsdw.ToString();
                               sv.Cells[8 + i1_check, 23].Text = modellt_21402001[i1_check].jsdwsl.ToString();
                               sv.Cells[8 + i1_check, 24].Text = modellt_21402001[i1_check].dwse.ToString();
                               sv.Cells[8 + i1_check, 26].Text = modellt_21402001[i1_check].nynse.ToString();
                               sv.Cells[8 + i1_check, 27].Text = modellt_21402001[i1_check].bnjmse.ToString();
                               sv.Cells[8 + i1_check, 28].Text = modellt_21402001[i1_check].jmzmh.ToString();
                               sv.Cells[8 + i1_check, 29].Text = modellt_21402001[i1_check].jmxzdm.ToString();
                               sv.Cells[8 + i1_check, 30].Text = modellt_21402001[i1_check].bnjmse1.ToString();
                               sv.Cells[8 + i1_check, 31].Text = modellt_21402001[i1_check].jmzmh1.ToString();
                               sv.Cells[8 + i1_check, 32].Text = modellt_21402001[i1_check].jmxzdm1.ToString();
                               sv.Cells[8 + i1_check, 33].Text = modellt_21402001[i1_check].wszh.ToString();
                               sv.Cells[8 + i1_check, 34].Text = modellt_21402001[i1_check].kjswjg.ToString();
                               sv.Cells[8 + i1_check, 35].Text = modellt_21402001[i1_check].jjxx.ToString();
                               sv.Cells[8 + i1_check, 36].Text = modellt_21402001[i1_check].dnynse.ToString();
                               sv.Cells[8 + i1_check, 37].Text = modellt_21402001[i1_check].wnbjse.ToString();
 
                               // As in the error branch, columns 38, 39, 41 and 42 are skipped
                               // here and filled by the period block below.
                               sv.Cells[8 + i1_check, 40].Text = modellt_21402001[i1_check].znj.ToString();
                               sv.Cells[8 + i1_check, 43].Text = modellt_21402001[i1_check].hj.ToString();
                               sv.Cells[8 + i1_check, 44].Text = modellt_21402001[i1_check].bdknsrsbh.ToString();
                               sv.Cells[8 + i1_check, 45].Text = modellt_21402001[i1_check].gj.ToString();
                               sv.Cells[8 + i1_check, 46].Text = modellt_21402001[i1_check].djxh.ToString();
                               // By the query filter, dm is '00' for each row here, and this is
                               // the text the check below compares against '01'.
                               sv.Cells[8 + i1_check, 47].Text = modellt_21402001[i1_check].dm.ToString();
                               sv.Cells[8 + i1_check, 48].Text = modellt_21402001[i1_check].yy.ToString();

                               // The period block again fills the gaps at 19, 25, 38, 39, 41 and
                               // 42, so all 49 columns hold a value.
                               sv.Cells[8 + i1_check, 19].Text = modellt_21402001[i1_check].ssnd.ToString();
                               sv.Cells[8 + i1_check, 25].Text = modellt_21402001[i1_check].nynyf.ToString();
                               sv.Cells[8 + i1_check, 38].Text = modellt_21402001[i1_check].bjskssq.ToString();
                               sv.Cells[8 + i1_check, 39].Text = modellt_21402001[i1_check].bjskssz.ToString();
                               sv.Cells[8 + i1_check, 41].Text = modellt_21402001[i1_check].znjssq.ToString();
                               sv.Cells[8 + i1_check, 42].Text = modellt_21402001[i1_check].znjssz.ToString();

                               // Rows here come from the dm '00' query, so the grey branch is the
                               // one normally taken. The red branch is kept so both branches paint
                               // rows by the same rule.
                               if ((modellt_21402001[i1_check].dm.ToString()) == "01")
                               {
                                   // i_check11 is still zero when this branch is reached, because
                                   // the counters were reset before the load and the error branch
                                   // was not entered.
                                   i_check11 = i_check11 + 1;
                                   // This red fill uses the same color and the same 49 columns as
                                   // in the error branch.
                                   sv.Cells[8 + i1_check, 0].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 1].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 2].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 3].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 4].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 5].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 6].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 7].BackColor =System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 8].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 9].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 10].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 11].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 12].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 13].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 14].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 15].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 16].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 17].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 18].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 19].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 20].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 21].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 22].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 23].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 24].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 25].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 26].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 27].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 28].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 29].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 30].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 31].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 32].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 33].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 34].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 35].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 36].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 37].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 38].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 39].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 40].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 41].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 42].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 43].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 44].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 45].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 46].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 47].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                                   sv.Cells[8 + i1_check, 48].BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
                               }
                               else
                               {
                                   // Grey marks each row that comes from the dm '00' query.
                                   sv.Cells[8 + i1_check, 0].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 1].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 2].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 3].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 4].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 5].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 6].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 7].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 8].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 9].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 10].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 11].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 12].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 13].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 14].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 15].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 16].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 17].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 18].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 19].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 20].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 21].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 22].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 23].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 24].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 25].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 26].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 27].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 28].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 29].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 30].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 31].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 32].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 33].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 34].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 35].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 36].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 37].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 38].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 39].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 40].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 41].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 42].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 43].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 44].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 45].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 46].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 47].BackColor = Color.FromArgb(238, 238, 238);
                                   sv.Cells[8 + i1_check, 48].BackColor = Color.FromArgb(238, 238, 238);
                               }

                               // If the dm '00' list is empty, this loop never runs. The declare
                               // button and the message in cell [0,0] then keep whatever state
                               // they had before this method was called.
                               if (i_check11 > 0)
                               {
                                   // This uses the same blocking rule as the error branch, so the
                                   // button and the message stay consistent whichever list was
                                   // loaded.
                                   tsbDeclare.Enabled = false;
                                   // When reached, this is the same text the error branch writes,
                                   // so the wording is the same whichever query supplied the rows.
                                   sv.Cells[0, 0].Text = "有错误数据(错误原因在47列)，请处理完毕后重新导入，再进行申报！";
                               }
                               else
                               {
                                   // Because dm '00' rows keep i_check11 at zero, each pass
                                   // enables the button and clears [0,0]. After a normal load,
                                   // declaring is therefore allowed.
                                   tsbDeclare.Enabled = true;
                                   sv.Cells[0, 0].Text = "";
                               }
                           }
                       }
                   }
               }
               #endregion Datable数据

               // Totals are recalculated only after all rows are written, so they include every
               // loaded line. This step also runs when no saved data was found.
               Hz_21402001();
               // The filing status is shown last, after the header, rows and totals are in place.
               FpSOperater.DisplayBBZT(fpSpread1, strSQ);//申报状态
        }
    }
}
