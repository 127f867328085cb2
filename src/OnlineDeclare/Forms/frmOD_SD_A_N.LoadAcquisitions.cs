/*
 * Fills three FarPoint SheetView forms from saved data for the current year, one private loader
 * per form. Each loader puts the label and NSRMC in row 2, then looks up an OD_BB_BSY header by
 * NSRSBH, a fixed numeric code and OD_SB_Date.YearString. If a header is found, it sets tsbFormula
 * from SFGSJY and loads the child lists that share the header's BXH. It then adds sheet lines for
 * the variable-length sections, reads the heading-row positions, and writes each list into cells
 * offset from those rows. With no header, it switches tsbFormula on and calls LoadSQSJ instead.
 */
namespace Pelbevio.eTax.OnlineDeclare.Forms {
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    using Pelbevio.eTax.Common.Interface;
    using Pelbevio.eTax.Common.Model;
    using Pelbevio.eTax.OnlineDeclare.BLLFactory;
    using Pelbevio.eTax.OnlineDeclare.ClassLib;
    using Pelbevio.eTax.OnlineDeclare.Model;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData {
        /// <summary>
        /// Loads the GQSGBGB sheet. It uses header code 40000019 and six GQSGBGB lists, four of
        /// which set how many lines are added before any cell is written.
        /// </summary>
        private void LoadGQSGBGB(SheetView sv) {
            int i;
            string yearString = OD_SB_Date.YearString;
            // Row 2, column 0 receives the label text followed by NSRMC on every call, whether or
            // not a saved header exists.
            sv.Cells[2, 0].Text = "企业名称（盖章）：" + PublicInfo.Sys_Comp.NSRMC;
            // A null result means nothing is saved for this NSRSBH, code and year, and the else
            // branch at the end runs instead of all the loading below.
            OD_BB_BSY gebsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000019, yearString);
            if (gebsy != null) {
                // An SFGSJY of 1 turns tsbFormula on, and any other value, including 0, turns it
                // off. The handler is then called directly with a null sender and null arguments,
                // so it must work with both being null.
                if (gebsy.SFGSJY == 1) {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // All six lists are filtered by the text "BXH = " followed by the header's BXH. An
                // empty list adds no lines and leaves its cells untouched.
                IList<OD_SD_A_N_GQSGBGB1> bsgqysqsh = BLLInstance.CreateOD_SD_A_N_GQSGBGB1().GetModelList("BXH = " + gebsy.BXH);
                IList<OD_SD_A_N_GQSGBGB2> qsgqfqsh = BLLInstance.CreateOD_SD_A_N_GQSGBGB2().GetModelList("BXH = " + gebsy.BXH);
                IList<OD_SD_A_N_GQSGBGB3> ytqsh = BLLInstance.CreateOD_SD_A_N_GQSGBGB3().GetModelList("BXH = " + gebsy.BXH);
                IList<OD_SD_A_N_GQSGBGB4> zcxse3 = BLLInstance.CreateOD_SD_A_N_GQSGBGB4().GetModelList("BXH = " + gebsy.BXH);
                IList<OD_SD_A_N_GQSGBGB5> zcqrdxse = BLLInstance.CreateOD_SD_A_N_GQSGBGB5().GetModelList("BXH = " + gebsy.BXH);
                IList<OD_SD_A_N_GQSGBGB6> czxse = BLLInstance.CreateOD_SD_A_N_GQSGBGB6().GetModelList("BXH = " + gebsy.BXH);
                if (qsgqfqsh.Count > 0) {
                    // Adds Count - 1 lines; for example, 4 saved rows add 3. The fill loop below
                    // writes all Count rows from transferorHeadingRow + 2, so the sheet must
                    // already hold one row for this section.
                    for (i = 0; i < (qsgqfqsh.Count - 1); i++) {
                        this.AddLineGQSGBGB1();
                    }
                }
                // Same rule as the section above. For example, 3 saved rows add 2 lines and 1 row
                // adds none, so the sheet must already hold one row for this section.
                if (ytqsh.Count > 0) {
                    for (i = 0; i < (ytqsh.Count - 1); i++) {
                        this.AddLineGQSGBGB2();
                    }
                }
                if (zcxse3.Count > 0) {
                    // This section adds Count - 2 lines, so 5 saved rows add 3. With 1 or 2 rows
                    // the limit is 0 or -1 and the loop does not run, so the section must already
                    // have two rows.
                    for (i = 0; i < (zcxse3.Count - 2); i++) {
                        this.AddLineGQSGBGB3();
                    }
                }
                if (czxse.Count > 0) {
                    // Adds Count - 6 lines; for example, 9 saved rows add 3. With 6 rows or fewer,
                    // nothing is added, and the six existing rows from acquirerHeadingRow + 5 take
                    // the items.
                    for (i = 0; i < (czxse.Count - 6); i++) {
                        this.AddLineGQSGBGB4();
                    }
                }
                // The heading rows are read only after every AddLine call, so the fill loops below
                // use the positions the sheet has once it has been sized.
                int transferorHeadingRow = this.GetGQSGBGBIndex1();
                int transferorItemHeadingRow = this.GetGQSGBGBIndex2();
                int transferorAssetHeadingRow = this.GetGQSGBGBIndex3();
                int acquisitionHeadingRow = this.GetGQSGBGBIndex4();
                int acquirerHeadingRow = this.GetGQSGBGBIndex5();
                // Rows 3 and 4 and the sheet's last row are fixed cells, so with several records
                // only the last one's values remain. sv.RowCount is read at write time, after the
                // AddLine calls.
                for (i = 0; i < bsgqysqsh.Count; i++) {
                    sv.Cells[3, 1].Text = bsgqysqsh[i].BSGQYMC;
                    sv.Cells[3, 3].Text = bsgqysqsh[i].BSGQYNSSBH;
                    sv.Cells[3, 5].Text = bsgqysqsh[i].BSGQYSSZGSWJG;
                    sv.Cells[4, 1].Text = bsgqysqsh[i].GQSGFMC;
                    sv.Cells[4, 3].Text = bsgqysqsh[i].GQSGFNSSBH;
                    sv.Cells[4, 5].Text = bsgqysqsh[i].GQSGFSSZGSWJG;
                    sv.Cells[sv.RowCount - 1, 2].Text = bsgqysqsh[i].TBR;
                    // TBRQ is tested by its ToString text. If that text contains the date literal
                    // checked here, the cell is emptied; otherwise the full text is shown.
                    if (bsgqysqsh[i].TBRQ.ToString().Contains("1900-01-01")) {
                        sv.Cells[sv.RowCount - 1, 5].Text = "";
                    }
                    else {
                        sv.Cells[sv.RowCount - 1, 5].Text = bsgqysqsh[i].TBRQ.ToString();
                    }
                }
                // Record i goes to row transferorHeadingRow + 2 + i. For example, with the heading
                // at row 10, records 0 to 3 land on rows 12 to 15, which the Count - 1 added lines
                // must cover.
                for (i = 0; i < qsgqfqsh.Count; i++) {
                    sv.Cells[i + transferorHeadingRow + 2, 0].Text = qsgqfqsh[i].GQZRFNSSBH;
                    sv.Cells[i + transferorHeadingRow + 2, 1].Text = qsgqfqsh[i].GQZRFMC;
                    sv.Cells[i + transferorHeadingRow + 2, 2].Text = qsgqfqsh[i].GQZRFSSZGSWJG;
                    sv.Cells[i + transferorHeadingRow + 2, 3].Text = qsgqfqsh[i].ZRBSGQYGQZQBGQBL.ToString();
                    sv.Cells[i + transferorHeadingRow + 2, 4].Text = qsgqfqsh[i].FGQZFDYDZCZRSDHSS.ToString();
                }
                // Same two-row offset, below transferorItemHeadingRow, with the five fields in
                // columns 0 to 4.
                for (i = 0; i < ytqsh.Count; i++) {
                    sv.Cells[i + transferorItemHeadingRow + 2, 0].Text = ytqsh[i].GQZRFNSSBH;
                    sv.Cells[i + transferorItemHeadingRow + 2, 1].Text = ytqsh[i].XMMC;
                    sv.Cells[i + transferorItemHeadingRow + 2, 2].Text = ytqsh[i].GYJZ.ToString();
                    sv.Cells[i + transferorItemHeadingRow + 2, 3].Text = ytqsh[i].ZMJZ.ToString();
                    sv.Cells[i + transferorItemHeadingRow + 2, 4].Text = ytqsh[i].YJSJC.ToString();
                }
                // Only columns 0, 1, 2 and 4 are written here. Column 3 of these rows keeps
                // whatever the sheet already holds.
                for (i = 0; i < zcxse3.Count; i++) {
                    sv.Cells[i + transferorAssetHeadingRow + 2, 0].Text = zcxse3[i].GQZRFNSSBH;
                    sv.Cells[i + transferorAssetHeadingRow + 2, 1].Text = zcxse3[i].XMMC;
                    sv.Cells[i + transferorAssetHeadingRow + 2, 2].Text = zcxse3[i].GYJZ.ToString();
                    sv.Cells[i + transferorAssetHeadingRow + 2, 4].Text = zcxse3[i].JSJC.ToString();
                }
                // The summary cells are fixed relative to acquisitionHeadingRow, so only the last
                // record stays visible. Value is used instead of Text for the two flag cells.
                for (i = 0; i < zcqrdxse.Count; i++) {
                    sv.Cells[acquisitionHeadingRow + 1, 2].Text = zcqrdxse[i].GQSGFGMDGQZQBGQDBL.ToString();
                    sv.Cells[acquisitionHeadingRow + 1, 4].Text = zcqrdxse[i].GQSGFGQZFJEZZFZEDBL.ToString();
                    sv.Cells[acquisitionHeadingRow + 2, 1].Text = zcqrdxse[i].GQSGJYZFZE.ToString();
                    sv.Cells[acquisitionHeadingRow + 2, 3].Text = zcqrdxse[i].QZGQZFE.ToString();
                    sv.Cells[acquisitionHeadingRow + 2, 5].Text = zcqrdxse[i].FGQZFE.ToString();
                    // The two date cells in row acquisitionHeadingRow + 3 use the same text test
                    // as TBRQ, each on its own.
                    if (zcqrdxse[i].GQZRHTSXR.ToString().Contains("1900-01-01")) {
                        sv.Cells[acquisitionHeadingRow + 3, 1].Text = "";
                    }
                    else {
                        sv.Cells[acquisitionHeadingRow + 3, 1].Text = zcqrdxse[i].GQZRHTSXR.ToString();
                    }
                    if (zcqrdxse[i].GQSGFSSGGQDGSBGDJR.ToString().Contains("1900-01-01")) {
                        sv.Cells[acquisitionHeadingRow + 3, 3].Text = "";
                    }
                    else {
                        sv.Cells[acquisitionHeadingRow + 3, 3].Text = zcqrdxse[i].GQSGFSSGGQDGSBGDJR.ToString();
                    }
                    sv.Cells[acquisitionHeadingRow + 3, 5].Value = zcqrdxse[i].ZRFYSGFSFWGLQY;
                    sv.Cells[acquisitionHeadingRow + 4, 4].Value = zcqrdxse[i].BSGQYYYGXJSJCSFBCBB;
                }
                // The first three cells are fixed, so the last record wins. Item rows start at
                // acquirerHeadingRow + 5, one per record.
                for (i = 0; i < czxse.Count; i++) {
                    sv.Cells[acquirerHeadingRow + 1, 2].Text = czxse[i].FGQZFDYDZCZRSDHSS.ToString();
                    sv.Cells[acquirerHeadingRow + 2, 3].Text = czxse[i].BSGQYGQGYJZ.ToString();
                    sv.Cells[acquirerHeadingRow + 2, 5].Text = czxse[i].BSGQYGQJSJC.ToString();
                    sv.Cells[i + (acquirerHeadingRow + 5), 0].Text = czxse[i].XMMC;
                    sv.Cells[i + (acquirerHeadingRow + 5), 2].Text = czxse[i].GYJZ.ToString();
                    sv.Cells[i + (acquirerHeadingRow + 5), 3].Text = czxse[i].ZMJZ.ToString();
                    sv.Cells[i + (acquirerHeadingRow + 5), 4].Text = czxse[i].YJSJC.ToString();
                }
            }
            else {
                // Without a saved header, the AddLine and fill steps are skipped, so the sheet
                // keeps its default rows. Formula checking is switched on before LoadSQSJ is
                // called.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
            }
        }

        /// <summary>
        /// Loads the ZCSGBGB sheet with header code 40000020 and six ZCSGBGB lists. It follows the
        /// same order as LoadGQSGBGB: header, formula flag, lists, AddLine calls, heading rows,
        /// then cell writes.
        /// </summary>
        private void LoadZCSGBGB(SheetView sv) {
            int i;
            string yearString = OD_SB_Date.YearString;
            sv.Cells[2, 0].Text = "企业名称（盖章）：" + PublicInfo.Sys_Comp.NSRMC;
            OD_BB_BSY gebsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000020, yearString);
            if (gebsy != null) {
                // As in the other loaders, only an SFGSJY of 1 checks tsbFormula, and the handler
                // is called directly with null arguments.
                if (gebsy.SFGSJY == 1) {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_A_N_ZCSGBGB1> gaclsgh = BLLInstance.CreateOD_SD_A_N_ZCSGBGB1().GetModelList("BXH = " + gebsy.BXH);
                IList<OD_SD_A_N_ZCSGBGB2> jkfxse = BLLInstance.CreateOD_SD_A_N_ZCSGBGB2().GetModelList("BXH = " + gebsy.BXH);
                IList<OD_SD_A_N_ZCSGBGB3> xmmcadl = BLLInstance.CreateOD_SD_A_N_ZCSGBGB3().GetModelList("BXH = " + gebsy.BXH);
                IList<OD_SD_A_N_ZCSGBGB4> ghzcbgb = BLLInstance.CreateOD_SD_A_N_ZCSGBGB4().GetModelList("BXH = " + gebsy.BXH);
                IList<OD_SD_A_N_ZCSGBGB5> fjkfxse = BLLInstance.CreateOD_SD_A_N_ZCSGBGB5().GetModelList("BXH = " + gebsy.BXH);
                IList<OD_SD_A_N_ZCSGBGB6> hzcbgb = BLLInstance.CreateOD_SD_A_N_ZCSGBGB6().GetModelList("BXH = " + gebsy.BXH);
                // Each grown section here adds Count - 2 lines. For example, 4 saved rows add 2,
                // while 1 or 2 rows add none, so each section must start with two rows.
                if (jkfxse.Count > 0) {
                    for (i = 0; i < (jkfxse.Count - 2); i++) {
                        this.AddLineZCSGBGB1();
                    }
                }
                if (xmmcadl.Count > 0) {
                    for (i = 0; i < (xmmcadl.Count - 2); i++) {
                        this.AddLineZCSGBGB2();
                    }
                }
                // AddLineZCSGBGB3 is driven by the ZCSGBGB5 list and AddLineZCSGBGB4 by the
                // ZCSGBGB6 list, so the numbers in the method names do not follow the list types.
                if (fjkfxse.Count > 0) {
                    for (i = 0; i < (fjkfxse.Count - 2); i++) {
                        this.AddLineZCSGBGB3();
                    }
                }
                if (hzcbgb.Count > 0) {
                    for (i = 0; i < (hzcbgb.Count - 2); i++) {
                        this.AddLineZCSGBGB4();
                    }
                }
                // The five heading rows are read after all AddLine calls, so every row offset
                // below is measured from the final layout.
                int transferorHeadingRow = this.GetZCSGBGBIndex1();
                int transferorAssetHeadingRow = this.GetZCSGBGBIndex2();
                int transferInfoHeadingRow = this.GetZCSGBGBIndex3();
                int transfereeHeadingRow = this.GetZCSGBGBIndex4();
                int transfereeAssetHeadingRow = this.GetZCSGBGBIndex5();
                // Rows 3 to 8 and the last row are fixed cells, so only the last record's values
                // remain. The transferor's name and NSSBH sit in column 1 of rows 3 and 4, and the
                // receiver's in rows 6 and 7.
                for (i = 0; i < gaclsgh.Count; i++) {
                    sv.Cells[3, 1].Text = gaclsgh[i].ZCZRFMC;
                    sv.Cells[4, 1].Text = gaclsgh[i].ZCZRFNSSBH;
                    sv.Cells[3, 5].Text = gaclsgh[i].ZCZRFSSZGSWJG;
                    sv.Cells[5, 1].Text = gaclsgh[i].ZCZRFQBZCDGYJZ.ToString();
                    sv.Cells[5, 3].Text = gaclsgh[i].ZCZRFSZRZCDGYJZ.ToString();
                    sv.Cells[5, 5].Text = gaclsgh[i].SZRZCZQBZCDBL.ToString();
                    sv.Cells[6, 1].Text = gaclsgh[i].ZCSRFMC;
                    sv.Cells[7, 1].Text = gaclsgh[i].ZCSRFNSSBH;
                    sv.Cells[6, 3].Text = gaclsgh[i].ZCSRFSSZGSWJG;
                    sv.Cells[6, 5].Text = gaclsgh[i].GQZFJEZJYZFZEDBL.ToString();
                    sv.Cells[8, 1].Text = gaclsgh[i].ZCSGJYZFZE.ToString();
                    sv.Cells[8, 3].Text = gaclsgh[i].QZGQZFE.ToString();
                    sv.Cells[8, 5].Text = gaclsgh[i].FGQZFE.ToString();
                    sv.Cells[sv.RowCount - 1, 1].Text = gaclsgh[i].TBR;
                    // The TBRQ cell in column 5 of the last row is cleared when its text contains
                    // the tested date literal.
                    if (gaclsgh[i].TBRQ.ToString().Contains("1900-01-01")) {
                        sv.Cells[sv.RowCount - 1, 5].Text = "";
                    }
                    else {
                        sv.Cells[sv.RowCount - 1, 5].Text = gaclsgh[i].TBRQ.ToString();
                    }
                }
                for (i = 0; i < jkfxse.Count; i++) {
                    // This section's rows start at transferorHeadingRow + 3, one row lower than the
                    // other sections.
                    sv.Cells[transferorHeadingRow + i + 3, 0].Text = jkfxse[i].XMMCADL;
                    sv.Cells[transferorHeadingRow + i + 3, 1].Text = jkfxse[i].GYJZ.ToString();
                    sv.Cells[transferorHeadingRow + i + 3, 2].Text = jkfxse[i].ZMJZ.ToString();
                    sv.Cells[transferorHeadingRow + i + 3, 3].Text = jkfxse[i].YJSJC.ToString();
                    sv.Cells[transferorHeadingRow + i + 3, 4].Text = jkfxse[i].FGQZFDYDZCZRSDHSS.ToString();
                }
                // Only columns 0, 2 and 4 are filled, starting two rows below
                // transferorAssetHeadingRow. This matches the layout written from the ZCSGBGB6
                // list further down.
                for (i = 0; i < xmmcadl.Count; i++) {
                    sv.Cells[transferorAssetHeadingRow + i + 2, 0].Text = xmmcadl[i].XMMC;
                    sv.Cells[transferorAssetHeadingRow + i + 2, 2].Text = xmmcadl[i].GYJZ.ToString();
                    sv.Cells[transferorAssetHeadingRow + i + 2, 4].Text = xmmcadl[i].JSJC.ToString();
                }
                // No AddLine call sizes this section. It relies on the rows the sheet already has
                // after transferInfoHeadingRow.
                for (i = 0; i < ghzcbgb.Count; i++) {
                    sv.Cells[transferInfoHeadingRow + i + 2, 0].Text = ghzcbgb[i].XMMCADL;
                    sv.Cells[transferInfoHeadingRow + i + 2, 1].Text = ghzcbgb[i].GYJZ.ToString();
                    sv.Cells[transferInfoHeadingRow + i + 2, 2].Text = ghzcbgb[i].ZMJZ.ToString();
                    sv.Cells[transferInfoHeadingRow + i + 2, 3].Text = ghzcbgb[i].YJSJC.ToString();
                    sv.Cells[transferInfoHeadingRow + i + 2, 4].Text = ghzcbgb[i].FGQZFDYDZCZRSDHSS.ToString();
                }
                // Rows start at transfereeHeadingRow + 1, not + 2.
                for (i = 0; i < fjkfxse.Count; i++) {
                    sv.Cells[transfereeHeadingRow + i + 1, 0].Text = fjkfxse[i].XMMCADL;
                    sv.Cells[transfereeHeadingRow + i + 1, 1].Text = fjkfxse[i].GYJZ.ToString();
                    sv.Cells[transfereeHeadingRow + i + 1, 2].Text = fjkfxse[i].ZMJZ.ToString();
                    sv.Cells[transfereeHeadingRow + i + 1, 3].Text = fjkfxse[i].YJSJC.ToString();
                    sv.Cells[transfereeHeadingRow + i + 1, 4].Text = fjkfxse[i].FGQZFDYDZCZRSDHSS.ToString();
                }
                // Record i goes to row transfereeAssetHeadingRow + 2 + i. For example, 3 records
                // use three rows, two present before loading and one added by AddLineZCSGBGB4.
                for (i = 0; i < hzcbgb.Count; i++) {
                    // Only the first record fills columns 3 and 5 of the row three above the end.
                    // Column 1 of that row is set through Value on every pass, so it ends with the
                    // last record's value.
                    if (i == 0) {
                        sv.Cells[sv.RowCount - 3, 3].Text = hzcbgb[i].YHYZXNX.ToString();
                        sv.Cells[sv.RowCount - 3, 5].Text = hzcbgb[i].YHSYNX.ToString();
                    }
                    sv.Cells[transfereeAssetHeadingRow + i + 2, 0].Text = hzcbgb[i].XMMCADL;
                    sv.Cells[transfereeAssetHeadingRow + i + 2, 2].Text = hzcbgb[i].GYJZ.ToString();
                    sv.Cells[transfereeAssetHeadingRow + i + 2, 4].Text = hzcbgb[i].JSJC.ToString();
                    sv.Cells[sv.RowCount - 3, 1].Value = hzcbgb[i].SFCZZCSGSJXMSDDSSYHCJ;
                }
            }
            else {
                // The fallback matches the other loaders: formula checking is turned on, then
                // LoadSQSJ runs, and nothing is added to the sheet here.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
            }
        }

        /// <summary>
        /// Loads the QYHBBGB sheet with header code 40000021 and five QYHBBGB lists. Three of the
        /// lists each add Count - 1 lines before the heading rows are read.
        /// </summary>
        private void LoadQYHBBGB(SheetView sv) {
            int i;
            string yearString = OD_SB_Date.YearString;
            sv.Cells[2, 0].Text = "企业名称（盖章）：" + PublicInfo.Sys_Comp.NSRMC;
            OD_BB_BSY gebsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000021, yearString);
            if (gebsy != null) {
                // SFGSJY decides tsbFormula the same way as above, with the handler called
                // directly and given null arguments.
                if (gebsy.SFGSJY == 1) {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_A_N_QYHBBGB1> bsgqysqsh = BLLInstance.CreateOD_SD_A_N_QYHBBGB1().GetModelList("BXH = " + gebsy.BXH);
                IList<OD_SD_A_N_QYHBBGB2> qsgqfqsh = BLLInstance.CreateOD_SD_A_N_QYHBBGB2().GetModelList("BXH = " + gebsy.BXH);
                IList<OD_SD_A_N_QYHBBGB3> ytqsh = BLLInstance.CreateOD_SD_A_N_QYHBBGB3().GetModelList("BXH = " + gebsy.BXH);
                IList<OD_SD_A_N_QYHBBGB4> zcxse3 = BLLInstance.CreateOD_SD_A_N_QYHBBGB4().GetModelList("BXH = " + gebsy.BXH);
                IList<OD_SD_A_N_QYHBBGB5> zcqrdxse = BLLInstance.CreateOD_SD_A_N_QYHBBGB5().GetModelList("BXH = " + gebsy.BXH);
                // Count - 1 lines are added here, so 3 saved rows add 2 and a single row adds
                // none. The sheet therefore starts with one row for this section.
                if (qsgqfqsh.Count > 0) {
                    for (i = 0; i < (qsgqfqsh.Count - 1); i++) {
                        this.AddLineQYHBBGB1();
                    }
                }
                if (ytqsh.Count > 0) {
                    for (i = 0; i < (ytqsh.Count - 1); i++) {
                        this.AddLineQYHBBGB2();
                    }
                }
                // The section grown by AddLineQYHBBGB3 is sized from the QYHBBGB5 list, which is
                // written at shareholderAssetHeadingRow.
                if (zcqrdxse.Count > 0) {
                    for (i = 0; i < (zcqrdxse.Count - 1); i++) {
                        this.AddLineQYHBBGB3();
                    }
                }
                // The four heading rows are read after the AddLine loops, and each fill loop
                // counts its rows from one of them.
                int mergedFirmHeadingRow = this.GetQYHBBGBIndex1();
                int mergedShareholderHeadingRow = this.GetQYHBBGBIndex2();
                int mergerInfoHeadingRow = this.GetQYHBBGBIndex3();
                int shareholderAssetHeadingRow = this.GetQYHBBGBIndex4();
                // Name and NSSBH go to row 4, columns 0 and 1, while SSZGSWJG goes to row 3,
                // column 3. These cells and the last-row pair are fixed, so the last record wins.
                // The date cell here is column 3, not column 5 as in the other two loaders.
                for (i = 0; i < bsgqysqsh.Count; i++) {
                    sv.Cells[4, 0].Text = bsgqysqsh[i].HBQYMC;
                    sv.Cells[4, 1].Text = bsgqysqsh[i].HBQYNSSBH;
                    sv.Cells[3, 3].Text = bsgqysqsh[i].HBQYSSZGSWJG;
                    sv.Cells[sv.RowCount - 1, 1].Text = bsgqysqsh[i].TBR;
                    // The same text test blanks TBRQ when it contains the checked date literal.
                    if (bsgqysqsh[i].TBRQ.ToString().Contains("1900-01-01")) {
                        sv.Cells[sv.RowCount - 1, 3].Text = "";
                    }
                    else {
                        sv.Cells[sv.RowCount - 1, 3].Text = bsgqysqsh[i].TBRQ.ToString();
                    }
                }
                // Records start two rows below mergedFirmHeadingRow and fill columns 0, 2 and 3,
                // leaving column 1 of each row as it was.
                for (i = 0; i < qsgqfqsh.Count; i++) {
                    sv.Cells[i + mergedFirmHeadingRow + 2, 0].Text = qsgqfqsh[i].BHBQYMC;
                    sv.Cells[i + mergedFirmHeadingRow + 2, 2].Text = qsgqfqsh[i].BHBQYNSSBH;
                    sv.Cells[i + mergedFirmHeadingRow + 2, 3].Text = qsgqfqsh[i].BHBQYSSZGSWJG;
                }
                // Record i lands on mergedShareholderHeadingRow + 2 + i. For example, 2 records
                // fill two rows, one present before loading and one added.
                for (i = 0; i < ytqsh.Count; i++) {
                    sv.Cells[i + mergedShareholderHeadingRow + 2, 0].Text = ytqsh[i].NSSBH;
                    sv.Cells[i + mergedShareholderHeadingRow + 2, 1].Text = ytqsh[i].BHBQYGDMC;
                    sv.Cells[i + mergedShareholderHeadingRow + 2, 2].Text = ytqsh[i].CGBL.ToString();
                    sv.Cells[i + mergedShareholderHeadingRow + 2, 3].Text = ytqsh[i].BHBQYGDSSZGSWJG.ToString();
                }
                // This is a fixed block of eleven rows after mergerInfoHeadingRow, so the last
                // record's values stay visible. The cell at mergerInfoHeadingRow + 4, column 1, is
                // set through Value as a flag.
                for (i = 0; i < zcxse3.Count; i++) {
                    sv.Cells[mergerInfoHeadingRow + 1, 1].Text = zcxse3[i].HBJYDZFZE.ToString();
                    sv.Cells[mergerInfoHeadingRow + 1, 3].Text = zcxse3[i].GQZFEZJYZFZEDBL.ToString();
                    sv.Cells[mergerInfoHeadingRow + 2, 1].Text = zcxse3[i].GQZFEGYJZ.ToString();
                    sv.Cells[mergerInfoHeadingRow + 2, 3].Text = zcxse3[i].GQZFEYJSJC.ToString();
                    sv.Cells[mergerInfoHeadingRow + 3, 1].Text = zcxse3[i].FGQZFEGYJZ.ToString();
                    sv.Cells[mergerInfoHeadingRow + 3, 3].Text = zcxse3[i].FGQZFEYJSJC.ToString();
                    sv.Cells[mergerInfoHeadingRow + 4, 1].Value = zcxse3[i].SFWTYKZXQBXYZFDJDHB;
                    sv.Cells[mergerInfoHeadingRow + 4, 3].Text = zcxse3[i].FGQZFDYDZCZRSDHSS.ToString();
                    sv.Cells[mergerInfoHeadingRow + 5, 1].Text = zcxse3[i].BHBQYSQSWMBDKSE.ToString();
                    sv.Cells[mergerInfoHeadingRow + 5, 3].Text = zcxse3[i].BHBQYJZCGYJZ.ToString();
                    sv.Cells[mergerInfoHeadingRow + 6, 1].Text = zcxse3[i].JZHBYWFSGZLL.ToString();
                    sv.Cells[mergerInfoHeadingRow + 6, 3].Text = zcxse3[i].KYHBQYMBDBHBQYKSDXE.ToString();
                    sv.Cells[mergerInfoHeadingRow + 7, 1].Text = zcxse3[i].BHBQYZCDYJSJC.ToString();
                    sv.Cells[mergerInfoHeadingRow + 7, 3].Text = zcxse3[i].HBQYJSBHBQYZCDJSJC.ToString();
                    sv.Cells[mergerInfoHeadingRow + 8, 1].Text = zcxse3[i].BHBQYFZDYJSJC.ToString();
                    sv.Cells[mergerInfoHeadingRow + 8, 3].Text = zcxse3[i].HBQYJSBHBQYFZDJSJC.ToString();
                    sv.Cells[mergerInfoHeadingRow + 9, 1].Text = zcxse3[i].WQRDZCSS.ToString();
                    sv.Cells[mergerInfoHeadingRow + 9, 3].Text = zcxse3[i].FQQRDSR.ToString();
                    sv.Cells[mergerInfoHeadingRow + 10, 1].Text = zcxse3[i].BHBQYYGXMSDYHDKSNX.ToString();
                    sv.Cells[mergerInfoHeadingRow + 10, 3].Text = zcxse3[i].BHBQYYGXMSDYHDJSNX.ToString();
                    // The last row of the block sets only column 3, and column 1 of that row is
                    // left as the sheet holds it.
                    sv.Cells[mergerInfoHeadingRow + 11, 3].Text = zcxse3[i].BHBQYYGXMSDYHDSYNX.ToString();
                }
                // Rows start at shareholderAssetHeadingRow + 2. For example, 4 records use rows +2
                // to +5, three of which were added by AddLineQYHBBGB3 earlier from this same
                // list's Count.
                for (i = 0; i < zcqrdxse.Count; i++) {
                    sv.Cells[shareholderAssetHeadingRow + i + 2, 0].Text = zcqrdxse[i].GDMC;
                    sv.Cells[shareholderAssetHeadingRow + i + 2, 1].Text = zcqrdxse[i].XMMC;
                    sv.Cells[shareholderAssetHeadingRow + i + 2, 2].Text = zcqrdxse[i].GYJZ.ToString();
                    sv.Cells[shareholderAssetHeadingRow + i + 2, 3].Text = zcqrdxse[i].JSJC.ToString();
                }
            }
            else {
                // With no header for code 40000021, the method turns formula checking on and calls
                // LoadSQSJ, and none of the five lists is read.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
            }
        }
    }
}
