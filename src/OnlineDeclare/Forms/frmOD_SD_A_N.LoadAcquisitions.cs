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
        /// Fills the equity-acquisition schedule (report 40000019) for the current year. If a saved
        /// record exists, it restores the formula-check setting, adds enough lines for each list
        /// section and writes the saved rows. Otherwise it turns formula checking on and loads
        /// prior-period data.
        /// </summary>
        private void LoadGQSGBGB(SheetView sv) {
            int num;
            string yearString = OD_SB_Date.YearString;
            sv.Cells[2, 0].Text = "企业名称（盖章）：" + PublicInfo.Sys_Comp.NSRMC;
            OD_BB_BSY gebsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000019, yearString);
            if (gebsy != null) {
                if (gebsy.SFGSJY == 1) {
                    this.tsbFormula.Checked = true;
                    // The handler is called directly so the restored setting takes effect. It gets
                    // null sender and args.
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SD_A_N_GQSGBGB1> bsgqysqsh = BLLInstance.CreateOD_SD_A_N_GQSGBGB1().GetModelList("BXH = " + gebsy.BXH);
                IList<OD_SD_A_N_GQSGBGB2> qsgqfqsh = BLLInstance.CreateOD_SD_A_N_GQSGBGB2().GetModelList("BXH = " + gebsy.BXH);
                IList<OD_SD_A_N_GQSGBGB3> ytqsh = BLLInstance.CreateOD_SD_A_N_GQSGBGB3().GetModelList("BXH = " + gebsy.BXH);
                IList<OD_SD_A_N_GQSGBGB4> zcxse3 = BLLInstance.CreateOD_SD_A_N_GQSGBGB4().GetModelList("BXH = " + gebsy.BXH);
                IList<OD_SD_A_N_GQSGBGB5> zcqrdxse = BLLInstance.CreateOD_SD_A_N_GQSGBGB5().GetModelList("BXH = " + gebsy.BXH);
                IList<OD_SD_A_N_GQSGBGB6> czxse = BLLInstance.CreateOD_SD_A_N_GQSGBGB6().GetModelList("BXH = " + gebsy.BXH);
                // This uses the row count of the GQSGBGB2 list to size the section grown by
                // AddLineGQSGBGB1.
                if (qsgqfqsh.Count > 0) {
                    // Adds Count - 1 lines; for example, 4 saved rows add 3. The fill loop below
                    // writes all Count rows from index + 2, so the sheet must already hold one row
                    // for this section.
                    for (num = 0; num < (qsgqfqsh.Count - 1); num++) {
                        this.AddLineGQSGBGB1();
                    }
                }
                if (ytqsh.Count > 0) {
                    for (num = 0; num < (ytqsh.Count - 1); num++) {
                        this.AddLineGQSGBGB2();
                    }
                }
                if (zcxse3.Count > 0) {
                    // Adds Count - 2 lines, so the sheet must already hold two rows for this
                    // section. With 1 or 2 saved rows, nothing is added.
                    for (num = 0; num < (zcxse3.Count - 2); num++) {
                        this.AddLineGQSGBGB3();
                    }
                }
                if (czxse.Count > 0) {
                    // Adds Count - 6 lines; for example, 9 saved rows add 3. With 6 rows or fewer,
                    // nothing is added, and the six existing rows from num6 + 5 take the items.
                    for (num = 0; num < (czxse.Count - 6); num++) {
                        this.AddLineGQSGBGB4();
                    }
                }
                // These section positions are read only after every AddLine call, so rows inserted
                // above a section are counted in its start row. If they were read before the
                // loops, each list would be written too high.
                int index = this.GetGQSGBGBIndex1();
                int num3 = this.GetGQSGBGBIndex2();
                int num4 = this.GetGQSGBGBIndex3();
                int num5 = this.GetGQSGBGBIndex4();
                int num6 = this.GetGQSGBGBIndex5();
                // Header cells are fixed, so each record overwrites the same cells. With several
                // records, the last one wins.
                for (num = 0; num < bsgqysqsh.Count; num++) {
                    sv.Cells[3, 1].Text = bsgqysqsh[num].BSGQYMC;
                    sv.Cells[3, 3].Text = bsgqysqsh[num].BSGQYNSSBH;
                    sv.Cells[3, 5].Text = bsgqysqsh[num].BSGQYSSZGSWJG;
                    sv.Cells[4, 1].Text = bsgqysqsh[num].GQSGFMC;
                    sv.Cells[4, 3].Text = bsgqysqsh[num].GQSGFNSSBH;
                    sv.Cells[4, 5].Text = bsgqysqsh[num].GQSGFSSZGSWJG;
                    // The last sheet row holds the filler name and the filing date.
                    sv.Cells[sv.RowCount - 1, 2].Text = bsgqysqsh[num].TBR;
                    // 1900-01-01 marks an empty date and is shown as a blank cell.
                    if (bsgqysqsh[num].TBRQ.ToString().Contains("1900-01-01")) {
                        sv.Cells[sv.RowCount - 1, 5].Text = "";
                    }
                    else {
                        sv.Cells[sv.RowCount - 1, 5].Text = bsgqysqsh[num].TBRQ.ToString();
                    }
                }
                for (num = 0; num < qsgqfqsh.Count; num++) {
                    sv.Cells[num + index + 2, 0].Text = qsgqfqsh[num].GQZRFNSSBH;
                    sv.Cells[num + index + 2, 1].Text = qsgqfqsh[num].GQZRFMC;
                    sv.Cells[num + index + 2, 2].Text = qsgqfqsh[num].GQZRFSSZGSWJG;
                    sv.Cells[num + index + 2, 3].Text = qsgqfqsh[num].ZRBSGQYGQZQBGQBL.ToString();
                    sv.Cells[num + index + 2, 4].Text = qsgqfqsh[num].FGQZFDYDZCZRSDHSS.ToString();
                }
                for (num = 0; num < ytqsh.Count; num++) {
                    sv.Cells[num + num3 + 2, 0].Text = ytqsh[num].GQZRFNSSBH;
                    sv.Cells[num + num3 + 2, 1].Text = ytqsh[num].XMMC;
                    sv.Cells[num + num3 + 2, 2].Text = ytqsh[num].GYJZ.ToString();
                    sv.Cells[num + num3 + 2, 3].Text = ytqsh[num].ZMJZ.ToString();
                    sv.Cells[num + num3 + 2, 4].Text = ytqsh[num].YJSJC.ToString();
                }
                for (num = 0; num < zcxse3.Count; num++) {
                    sv.Cells[num + num4 + 2, 0].Text = zcxse3[num].GQZRFNSSBH;
                    sv.Cells[num + num4 + 2, 1].Text = zcxse3[num].XMMC;
                    sv.Cells[num + num4 + 2, 2].Text = zcxse3[num].GYJZ.ToString();
                    sv.Cells[num + num4 + 2, 4].Text = zcxse3[num].JSJC.ToString();
                }
                // The summary cells are fixed relative to num5, so only the last record stays
                // visible. Value is used instead of Text for the two flag cells.
                for (num = 0; num < zcqrdxse.Count; num++) {
                    sv.Cells[num5 + 1, 2].Text = zcqrdxse[num].GQSGFGMDGQZQBGQDBL.ToString();
                    sv.Cells[num5 + 1, 4].Text = zcqrdxse[num].GQSGFGQZFJEZZFZEDBL.ToString();
                    sv.Cells[num5 + 2, 1].Text = zcqrdxse[num].GQSGJYZFZE.ToString();
                    sv.Cells[num5 + 2, 3].Text = zcqrdxse[num].QZGQZFE.ToString();
                    sv.Cells[num5 + 2, 5].Text = zcqrdxse[num].FGQZFE.ToString();
                    if (zcqrdxse[num].GQZRHTSXR.ToString().Contains("1900-01-01")) {
                        sv.Cells[num5 + 3, 1].Text = "";
                    }
                    else {
                        sv.Cells[num5 + 3, 1].Text = zcqrdxse[num].GQZRHTSXR.ToString();
                    }
                    if (zcqrdxse[num].GQSGFSSGGQDGSBGDJR.ToString().Contains("1900-01-01")) {
                        sv.Cells[num5 + 3, 3].Text = "";
                    }
                    else {
                        sv.Cells[num5 + 3, 3].Text = zcqrdxse[num].GQSGFSSGGQDGSBGDJR.ToString();
                    }
                    sv.Cells[num5 + 3, 5].Value = zcqrdxse[num].ZRFYSGFSFWGLQY;
                    sv.Cells[num5 + 4, 4].Value = zcqrdxse[num].BSGQYYYGXJSJCSFBCBB;
                }
                // The first three cells are fixed, so the last record wins. Item rows start at
                // num6 + 5, one per record.
                for (num = 0; num < czxse.Count; num++) {
                    sv.Cells[num6 + 1, 2].Text = czxse[num].FGQZFDYDZCZRSDHSS.ToString();
                    sv.Cells[num6 + 2, 3].Text = czxse[num].BSGQYGQGYJZ.ToString();
                    sv.Cells[num6 + 2, 5].Text = czxse[num].BSGQYGQJSJC.ToString();
                    sv.Cells[num + (num6 + 5), 0].Text = czxse[num].XMMC;
                    sv.Cells[num + (num6 + 5), 2].Text = czxse[num].GYJZ.ToString();
                    sv.Cells[num + (num6 + 5), 3].Text = czxse[num].ZMJZ.ToString();
                    sv.Cells[num + (num6 + 5), 4].Text = czxse[num].YJSJC.ToString();
                }
            }
            else {
                // With no saved record for this year, formula checking is switched on and
                // prior-period data is loaded instead.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
            }
        }

        /// <summary>
        /// Fills the asset-acquisition schedule (report 40000020) the same way. Every list section
        /// here keeps two rows in the sheet, hence Count - 2 in each add loop.
        /// </summary>
        private void LoadZCSGBGB(SheetView sv) {
            int num;
            string yearString = OD_SB_Date.YearString;
            sv.Cells[2, 0].Text = "企业名称（盖章）：" + PublicInfo.Sys_Comp.NSRMC;
            OD_BB_BSY gebsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000020, yearString);
            if (gebsy != null) {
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
                // For example, 5 saved rows add 3 lines. With 1 or 2 rows, nothing is added.
                if (jkfxse.Count > 0) {
                    for (num = 0; num < (jkfxse.Count - 2); num++) {
                        this.AddLineZCSGBGB1();
                    }
                }
                if (xmmcadl.Count > 0) {
                    for (num = 0; num < (xmmcadl.Count - 2); num++) {
                        this.AddLineZCSGBGB2();
                    }
                }
                if (fjkfxse.Count > 0) {
                    for (num = 0; num < (fjkfxse.Count - 2); num++) {
                        this.AddLineZCSGBGB3();
                    }
                }
                if (hzcbgb.Count > 0) {
                    for (num = 0; num < (hzcbgb.Count - 2); num++) {
                        this.AddLineZCSGBGB4();
                    }
                }
                // Read after the add loops so inserted rows shift the positions.
                int index = this.GetZCSGBGBIndex1();
                int num3 = this.GetZCSGBGBIndex2();
                int num4 = this.GetZCSGBGBIndex3();
                int num5 = this.GetZCSGBGBIndex4();
                int num6 = this.GetZCSGBGBIndex5();
                // Fixed header cells are overwritten by each record, so the last one wins.
                for (num = 0; num < gaclsgh.Count; num++) {
                    sv.Cells[3, 1].Text = gaclsgh[num].ZCZRFMC;
                    sv.Cells[4, 1].Text = gaclsgh[num].ZCZRFNSSBH;
                    sv.Cells[3, 5].Text = gaclsgh[num].ZCZRFSSZGSWJG;
                    sv.Cells[5, 1].Text = gaclsgh[num].ZCZRFQBZCDGYJZ.ToString();
                    sv.Cells[5, 3].Text = gaclsgh[num].ZCZRFSZRZCDGYJZ.ToString();
                    sv.Cells[5, 5].Text = gaclsgh[num].SZRZCZQBZCDBL.ToString();
                    sv.Cells[6, 1].Text = gaclsgh[num].ZCSRFMC;
                    sv.Cells[7, 1].Text = gaclsgh[num].ZCSRFNSSBH;
                    sv.Cells[6, 3].Text = gaclsgh[num].ZCSRFSSZGSWJG;
                    sv.Cells[6, 5].Text = gaclsgh[num].GQZFJEZJYZFZEDBL.ToString();
                    sv.Cells[8, 1].Text = gaclsgh[num].ZCSGJYZFZE.ToString();
                    sv.Cells[8, 3].Text = gaclsgh[num].QZGQZFE.ToString();
                    sv.Cells[8, 5].Text = gaclsgh[num].FGQZFE.ToString();
                    sv.Cells[sv.RowCount - 1, 1].Text = gaclsgh[num].TBR;
                    if (gaclsgh[num].TBRQ.ToString().Contains("1900-01-01")) {
                        sv.Cells[sv.RowCount - 1, 5].Text = "";
                    }
                    else {
                        sv.Cells[sv.RowCount - 1, 5].Text = gaclsgh[num].TBRQ.ToString();
                    }
                }
                for (num = 0; num < jkfxse.Count; num++) {
                    // This section's rows start at index + 3, one row lower than the other
                    // sections.
                    sv.Cells[index + num + 3, 0].Text = jkfxse[num].XMMCADL;
                    sv.Cells[index + num + 3, 1].Text = jkfxse[num].GYJZ.ToString();
                    sv.Cells[index + num + 3, 2].Text = jkfxse[num].ZMJZ.ToString();
                    sv.Cells[index + num + 3, 3].Text = jkfxse[num].YJSJC.ToString();
                    sv.Cells[index + num + 3, 4].Text = jkfxse[num].FGQZFDYDZCZRSDHSS.ToString();
                }
                for (num = 0; num < xmmcadl.Count; num++) {
                    sv.Cells[num3 + num + 2, 0].Text = xmmcadl[num].XMMC;
                    sv.Cells[num3 + num + 2, 2].Text = xmmcadl[num].GYJZ.ToString();
                    sv.Cells[num3 + num + 2, 4].Text = xmmcadl[num].JSJC.ToString();
                }
                // No AddLine call sizes this section. It relies on the rows the sheet already has
                // after num4.
                for (num = 0; num < ghzcbgb.Count; num++) {
                    sv.Cells[num4 + num + 2, 0].Text = ghzcbgb[num].XMMCADL;
                    sv.Cells[num4 + num + 2, 1].Text = ghzcbgb[num].GYJZ.ToString();
                    sv.Cells[num4 + num + 2, 2].Text = ghzcbgb[num].ZMJZ.ToString();
                    sv.Cells[num4 + num + 2, 3].Text = ghzcbgb[num].YJSJC.ToString();
                    sv.Cells[num4 + num + 2, 4].Text = ghzcbgb[num].FGQZFDYDZCZRSDHSS.ToString();
                }
                // Rows start at num5 + 1, not + 2.
                for (num = 0; num < fjkfxse.Count; num++) {
                    sv.Cells[num5 + num + 1, 0].Text = fjkfxse[num].XMMCADL;
                    sv.Cells[num5 + num + 1, 1].Text = fjkfxse[num].GYJZ.ToString();
                    sv.Cells[num5 + num + 1, 2].Text = fjkfxse[num].ZMJZ.ToString();
                    sv.Cells[num5 + num + 1, 3].Text = fjkfxse[num].YJSJC.ToString();
                    sv.Cells[num5 + num + 1, 4].Text = fjkfxse[num].FGQZFDYDZCZRSDHSS.ToString();
                }
                // The years cells near the bottom come only from the first record. The flag cell
                // is rewritten by every record, so the last one wins.
                for (num = 0; num < hzcbgb.Count; num++) {
                    if (num == 0) {
                        // RowCount - 3 is counted from the bottom, so it stays correct after lines
                        // are inserted.
                        sv.Cells[sv.RowCount - 3, 3].Text = hzcbgb[num].YHYZXNX.ToString();
                        sv.Cells[sv.RowCount - 3, 5].Text = hzcbgb[num].YHSYNX.ToString();
                    }
                    sv.Cells[num6 + num + 2, 0].Text = hzcbgb[num].XMMCADL;
                    sv.Cells[num6 + num + 2, 2].Text = hzcbgb[num].GYJZ.ToString();
                    sv.Cells[num6 + num + 2, 4].Text = hzcbgb[num].JSJC.ToString();
                    sv.Cells[sv.RowCount - 3, 1].Value = hzcbgb[num].SFCZZCSGSJXMSDDSSYHCJ;
                }
            }
            else {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
            }
        }

        /// <summary>
        /// Fills the merger schedule (report 40000021) the same way, with one pre-existing row per
        /// list section.
        /// </summary>
        private void LoadQYHBBGB(SheetView sv) {
            int num;
            string yearString = OD_SB_Date.YearString;
            sv.Cells[2, 0].Text = "企业名称（盖章）：" + PublicInfo.Sys_Comp.NSRMC;
            OD_BB_BSY gebsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000021, yearString);
            if (gebsy != null) {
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
                // For example, 3 saved rows add 2 lines. With a single row, nothing is added.
                if (qsgqfqsh.Count > 0) {
                    for (num = 0; num < (qsgqfqsh.Count - 1); num++) {
                        this.AddLineQYHBBGB1();
                    }
                }
                if (ytqsh.Count > 0) {
                    for (num = 0; num < (ytqsh.Count - 1); num++) {
                        this.AddLineQYHBBGB2();
                    }
                }
                // The section grown by AddLineQYHBBGB3 is sized from the QYHBBGB5 list, which is
                // written at num5.
                if (zcqrdxse.Count > 0) {
                    for (num = 0; num < (zcqrdxse.Count - 1); num++) {
                        this.AddLineQYHBBGB3();
                    }
                }
                // Read after the add loops so inserted rows shift the positions.
                int index = this.GetQYHBBGBIndex1();
                int num3 = this.GetQYHBBGBIndex2();
                int num4 = this.GetQYHBBGBIndex3();
                int num5 = this.GetQYHBBGBIndex4();
                // Fixed header cells are overwritten by each record, so the last one wins.
                for (num = 0; num < bsgqysqsh.Count; num++) {
                    sv.Cells[4, 0].Text = bsgqysqsh[num].HBQYMC;
                    sv.Cells[4, 1].Text = bsgqysqsh[num].HBQYNSSBH;
                    sv.Cells[3, 3].Text = bsgqysqsh[num].HBQYSSZGSWJG;
                    sv.Cells[sv.RowCount - 1, 1].Text = bsgqysqsh[num].TBR;
                    // 1900-01-01 marks an empty date and is shown blank.
                    if (bsgqysqsh[num].TBRQ.ToString().Contains("1900-01-01")) {
                        sv.Cells[sv.RowCount - 1, 3].Text = "";
                    }
                    else {
                        sv.Cells[sv.RowCount - 1, 3].Text = bsgqysqsh[num].TBRQ.ToString();
                    }
                }
                for (num = 0; num < qsgqfqsh.Count; num++) {
                    sv.Cells[num + index + 2, 0].Text = qsgqfqsh[num].BHBQYMC;
                    sv.Cells[num + index + 2, 2].Text = qsgqfqsh[num].BHBQYNSSBH;
                    sv.Cells[num + index + 2, 3].Text = qsgqfqsh[num].BHBQYSSZGSWJG;
                }
                for (num = 0; num < ytqsh.Count; num++) {
                    sv.Cells[num + num3 + 2, 0].Text = ytqsh[num].NSSBH;
                    sv.Cells[num + num3 + 2, 1].Text = ytqsh[num].BHBQYGDMC;
                    sv.Cells[num + num3 + 2, 2].Text = ytqsh[num].CGBL.ToString();
                    sv.Cells[num + num3 + 2, 3].Text = ytqsh[num].BHBQYGDSSZGSWJG.ToString();
                }
                // This is a fixed block of eleven rows after num4, so the last record's values
                // stay visible. The cell at num4 + 4, column 1, is set through Value as a flag.
                for (num = 0; num < zcxse3.Count; num++) {
                    sv.Cells[num4 + 1, 1].Text = zcxse3[num].HBJYDZFZE.ToString();
                    sv.Cells[num4 + 1, 3].Text = zcxse3[num].GQZFEZJYZFZEDBL.ToString();
                    sv.Cells[num4 + 2, 1].Text = zcxse3[num].GQZFEGYJZ.ToString();
                    sv.Cells[num4 + 2, 3].Text = zcxse3[num].GQZFEYJSJC.ToString();
                    sv.Cells[num4 + 3, 1].Text = zcxse3[num].FGQZFEGYJZ.ToString();
                    sv.Cells[num4 + 3, 3].Text = zcxse3[num].FGQZFEYJSJC.ToString();
                    sv.Cells[num4 + 4, 1].Value = zcxse3[num].SFWTYKZXQBXYZFDJDHB;
                    sv.Cells[num4 + 4, 3].Text = zcxse3[num].FGQZFDYDZCZRSDHSS.ToString();
                    sv.Cells[num4 + 5, 1].Text = zcxse3[num].BHBQYSQSWMBDKSE.ToString();
                    sv.Cells[num4 + 5, 3].Text = zcxse3[num].BHBQYJZCGYJZ.ToString();
                    sv.Cells[num4 + 6, 1].Text = zcxse3[num].JZHBYWFSGZLL.ToString();
                    sv.Cells[num4 + 6, 3].Text = zcxse3[num].KYHBQYMBDBHBQYKSDXE.ToString();
                    sv.Cells[num4 + 7, 1].Text = zcxse3[num].BHBQYZCDYJSJC.ToString();
                    sv.Cells[num4 + 7, 3].Text = zcxse3[num].HBQYJSBHBQYZCDJSJC.ToString();
                    sv.Cells[num4 + 8, 1].Text = zcxse3[num].BHBQYFZDYJSJC.ToString();
                    sv.Cells[num4 + 8, 3].Text = zcxse3[num].HBQYJSBHBQYFZDJSJC.ToString();
                    sv.Cells[num4 + 9, 1].Text = zcxse3[num].WQRDZCSS.ToString();
                    sv.Cells[num4 + 9, 3].Text = zcxse3[num].FQQRDSR.ToString();
                    sv.Cells[num4 + 10, 1].Text = zcxse3[num].BHBQYYGXMSDYHDKSNX.ToString();
                    sv.Cells[num4 + 10, 3].Text = zcxse3[num].BHBQYYGXMSDYHDJSNX.ToString();
                    sv.Cells[num4 + 11, 3].Text = zcxse3[num].BHBQYYGXMSDYHDSYNX.ToString();
                }
                for (num = 0; num < zcqrdxse.Count; num++) {
                    sv.Cells[num5 + num + 2, 0].Text = zcqrdxse[num].GDMC;
                    sv.Cells[num5 + num + 2, 1].Text = zcqrdxse[num].XMMC;
                    sv.Cells[num5 + num + 2, 2].Text = zcqrdxse[num].GYJZ.ToString();
                    sv.Cells[num5 + num + 2, 3].Text = zcqrdxse[num].JSJC.ToString();
                }
            }
            else {
                // With no saved record, formula checking is turned on and prior-period data is
                // loaded.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
            }
        }
    }
}
