/*
 * Fills the sheets of a spreadsheet-based declaration form and sets the form up when it opens.
 * Each loader reads the report type code from the sheet's Tag and looks for a saved OD_BB_BSY
 * record for the company, that type and GetSqP(). With no record, the sheet gets a zero
 * declaration made of company details, configured defaults and derived dates. With a record, the
 * saved formula-check flag and rows are written back into fixed sheet positions. Both loaders
 * change tsbFormula and then call its handler directly, and the surcharge loader and the Shown
 * handler call fpSpread1_Change to recompute. Exceptions are logged and swallowed, so a sheet can
 * be left partly filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using System.Collections;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_XGMLSB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 附加税费表
        /// <summary>
        /// Fills the surcharge sheet. Company header cells are written before the branch, so both
        /// the zero-declaration path and the saved-data path start from live company details.
        /// </summary>
        private void LoadOD_ZZ_XGM_Com_Fjsfb(SheetView sv)
        {
            try
            {
                // Tag must hold a boxed int. Any other value throws here, and the catch below only
                // logs it, so nothing is filled.
                int bbzl = (int)sv.Tag;

                // GetSq() is used only for the type-120 lookup further down. The main record
                // lookup uses GetSqP() instead.
                string currentTaskKey = GetSq();
                // Returns null when nothing has been saved for this company, report type and key.
                // That null selects the zero-declaration branch below.
                OD_BB_BSY mainModel_Com_Fjsfb = BLLInstance.CreateOD_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.NSRSBH, bbzl, GetSqP());
                sv.Cells["A3"].Text = GetSpanString();
                sv.Cells["B2"].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                sv.Cells["H3"].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                // Shows the registration type text followed by its raw code, separated by a space.
                sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm)
                    + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
                OD_BB_DM_HYDMMX model_OD_BB_DM_HYDMMX = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                // If the industry code has no matching record, the industry cell is cleared
                // instead of keeping a stale value.
                if (model_OD_BB_DM_HYDMMX != null)
                {
                    sv.Cells[4, 14].Text = model_OD_BB_DM_HYDMMX.MC + " " + model_OD_BB_DM_HYDMMX.DM;
                }
                else
                {
                    sv.Cells[4, 14].Text = "";
                }
                sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();

                // Agent cells are addressed from the bottom of the sheet (RowCount - 3), so they
                // follow the sheet's last rows rather than a fixed index.
                sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();

                #region 零申报
                if (mainModel_Com_Fjsfb == null)
                {
                    sv.Cells["A3"].Text = GetSpanString();
                    sv.Cells["B2"].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    sv.Cells["H3"].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                    sv.Cells[4, 6].Text = OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm)
                        + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
                    model_OD_BB_DM_HYDMMX = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                    if (model_OD_BB_DM_HYDMMX != null)
                    {
                        sv.Cells[4, 14].Text = model_OD_BB_DM_HYDMMX.MC + " " + model_OD_BB_DM_HYDMMX.DM;
                    }
                    else
                    {
                        sv.Cells[4, 14].Text = "";
                    }
                    sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                    sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                    sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();

                    sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                    sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();
                    // Column 15 of rows 10, 11 and 12 each gets its own configured default. A new
                    // OD_SB_Config is created for every read.
                    string jmxzDm10 = new OD_SB_Config().GetValue(EnumOD_SB_Config.YJSBJMXZDM10);
                    sv.Cells[10, 15].Text = jmxzDm10;
                    string jmxzDm11 = new OD_SB_Config().GetValue(EnumOD_SB_Config.YJSBJMXZDM11);
                    sv.Cells[11, 15].Text = jmxzDm11;
                    string jmxzDm12 = new OD_SB_Config().GetValue(EnumOD_SB_Config.CJSJSBJMXZDM);
                    sv.Cells[12, 15].Text = jmxzDm12;
                    // Only report type 130 pre-fills its bases, and only when IFCZ(120) answers
                    // "Y". The data comes from the type-120 record found with GetSq().
                    if ((int)sv.Tag == 130)
                    {
                        if(IFCZ(120)=="Y")
                        {
                            OD_BB_BSY modelOfHZ = BLLInstance.CreateOD_BB_BSY().GetModel(
                                PublicInfo.Sys_Comp.NSRSBH, 120, currentTaskKey);
                            if (modelOfHZ != null)
                            {
                                // The filter is a plain string built from BXH, such as "BXH = 57".
                                IList<OD_ZZ_XGM_ZB> LstModelOfHZ = BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList(
                                    "BXH = " + modelOfHZ.BXH);
                                if (LstModelOfHZ != null && LstModelOfHZ.Count > 0)
                                {

                                    // The base is the sum of BQYSHW and BQYSFW on the LC 22 row,
                                    // for example 1000 + 500 = 1500. The same value goes into C11,
                                    // C12 and C13.
                                    decimal blywtsde = Convert.ToDecimal(LstModelOfHZ.FirstOrDefault((o) => o.LC == 22).BQYSHW)
                                        + Convert.ToDecimal(LstModelOfHZ.FirstOrDefault((o) => o.LC == 22).BQYSFW);
                                    sv.Cells["C11"].Text = blywtsde.ToString();
                                    sv.Cells["C12"].Text = blywtsde.ToString();
                                    sv.Cells["C13"].Text = blywtsde.ToString();
                                }
                            }
                        }
                    }
                }
                #endregion
                #region 填申报数据
                else if (mainModel_Com_Fjsfb != null)
                {

                    // Restores the saved formula-check state. The handler is called explicitly so
                    // the sheet applies that state right away.
                    if (mainModel_Com_Fjsfb.SFGSJY == 1)
                    {
                        this.tsbFormula.Checked = true;
                        this.tsbFormula_CheckedChanged(null, null);

                    }
                    else
                    {
                        this.tsbFormula.Checked = false;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    // Fjsfb_1 holds header data and Fjsfb_2 holds tax detail rows. Both are keyed
                    // by the saved record's BXH.
                    IList<OD_ZZ_Com_Fjsfb_1> list_Fjsfb_1 = BLLInstance.CreateOD_ZZ_Com_Fjsfb_1().GetModelList("BXH = " + mainModel_Com_Fjsfb.BXH);
                    IList<OD_ZZ_Com_Fjsfb_2> list_Fjsfb_2 = BLLInstance.CreateOD_ZZ_Com_Fjsfb_2().GetModelList("BXH = " + mainModel_Com_Fjsfb.BXH);
                    // Only the first header record is used. Its saved codes and contacts replace
                    // the live company values written above, so the sheet shows what was declared.
                    if (list_Fjsfb_1.Count > 0)
                    {
                        sv.Cells["B2"].Text = string.Format(PublicInfo.Sys_Comp.NSRSBH);
                        sv.Cells["A3"].Text = GetSpanString();
                        sv.Cells["H3"].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        sv.Cells["G4"].Text = list_Fjsfb_1[0].MC;
                        // R4 is set through Value rather than Text, so the cell's own type handles
                        // the stored DJLB.
                        sv.Cells["R4"].Value = list_Fjsfb_1[0].DJLB;
                        sv.Cells["G5"].Text = list_Fjsfb_1[0].DJZCLXDM;
                        sv.Cells["O5"].Text = list_Fjsfb_1[0].SSHYDM;
                        sv.Cells["S5"].Text = list_Fjsfb_1[0].SFZJLXDM;
                        sv.Cells["G6"].Text = list_Fjsfb_1[0].SFZJHM;
                        sv.Cells["P6"].Text = list_Fjsfb_1[0].LXFS;

                        sv.Cells[14, 1].Text = list_Fjsfb_1[0].NSRQZ;
                        sv.Cells[sv.RowCount - 3, 6].Text = list_Fjsfb_1[0].DLRQZ.ToString();
                        sv.Cells[sv.RowCount - 3, 16].Text = list_Fjsfb_1[0].DLRSFZH.ToString();
                    }
                    if (list_Fjsfb_2.Count > 0)
                    {
                        // Detail record i goes to sheet row i + 10, so the third record lands on
                        // row 12. Records keep their list order.
                        for (int i = 0; i < list_Fjsfb_2.Count(); i++)
                        {
                            // The tax category decides which base columns are editable. "增值税"
                            // (VAT) unlocks columns 2 and 3, "营业税" (business tax) unlocks column
                            // 7, and "消费税" (consumption tax) unlocks column 4. Each locked cell is
                            // grey (238) and each editable cell white. Any other category leaves
                            // the lock state as it was.
                            if (OD_BB_CodeToText.OD_DM_ZSPM_LB(list_Fjsfb_2[i].SFZLX) == "增值税")
                            {
                                sv.Cells[i + 10, 2].Locked = false;
                                sv.Cells[i + 10, 2].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 3].Locked = false;
                                sv.Cells[i + 10, 3].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 4].Locked = true;
                                sv.Cells[i + 10, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 7].Locked = true;
                                sv.Cells[i + 10, 7].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                            }
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(list_Fjsfb_2[i].SFZLX) == "营业税")
                            {
                                sv.Cells[i + 10, 2].Locked = true;
                                sv.Cells[i + 10, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 3].Locked = true;
                                sv.Cells[i + 10, 3].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 4].Locked = true;
                                sv.Cells[i + 10, 4].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 7].Locked = false;
                                sv.Cells[i + 10, 7].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                            }
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(list_Fjsfb_2[i].SFZLX) == "消费税")
                            {
                                sv.Cells[i + 10, 2].Locked = true;
                                sv.Cells[i + 10, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 3].Locked = true;
                                sv.Cells[i + 10, 3].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 4].Locked = false;
                                sv.Cells[i + 10, 4].BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 7].Locked = true;
                                sv.Cells[i + 10, 7].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                            }
                            // The raw levy code is kept in the first cell's Tag while the cell
                            // shows its name, so the code stays available after the display text
                            // changes.
                            sv.Cells[i + 10, 0].Tag = list_Fjsfb_2[i].SFZLX.ToString();
                            sv.Cells[i + 10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(list_Fjsfb_2[i].SFZLX.ToString());
                            // A cell already showing "--" is a placeholder and keeps it; saved
                            // values are written only into other cells.
                            if (!sv.Cells[i + 10, 2].Text.Contains("--"))
                                sv.Cells[i + 10, 2].Text = list_Fjsfb_2[i].YBZZS.ToString();
                            if (!sv.Cells[i + 10, 3].Text.Contains("--"))
                                sv.Cells[i + 10, 3].Text = list_Fjsfb_2[i].MDSE.ToString();
                            if (!sv.Cells[i + 10, 4].Text.Contains("--"))
                                sv.Cells[i + 10, 4].Text = list_Fjsfb_2[i].XFSE.ToString();
                            if (!sv.Cells[i + 10, 7].Text.Contains("--"))
                                sv.Cells[i + 10, 7].Text = list_Fjsfb_2[i].YYSE.ToString();
                            if (!sv.Cells[i + 10, 8].Text.Contains("--"))
                                sv.Cells[i + 10, 8].Text = list_Fjsfb_2[i].HJ.ToString();
                            if (!sv.Cells[i + 10, 11].Text.Contains("--"))
                                sv.Cells[i + 10, 11].Text = (list_Fjsfb_2[i].SLHZSL != null) ? (list_Fjsfb_2[i].SLHZSL * 100).ToString() : string.Empty;
                            if (!sv.Cells[i + 10, 14].Text.Contains("--"))
                                sv.Cells[i + 10, 14].Text = list_Fjsfb_2[i].BQYNSE.ToString();
                            if (!sv.Cells[i + 10, 15].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 15].Text = list_Fjsfb_2[i].JMXZDM.ToString();
                            }
                            if (!sv.Cells[i + 10, 18].Text.Contains("--"))
                                sv.Cells[i + 10, 18].Text = list_Fjsfb_2[i].JME.ToString();
                            if (!sv.Cells[i + 10, 20].Text.Contains("--"))
                                sv.Cells[i + 10, 20].Text = list_Fjsfb_2[i].BQYJSE.ToString();
                            if (!sv.Cells[i + 10, 22].Text.Contains("--"))
                                sv.Cells[i + 10, 22].Text = list_Fjsfb_2[i].BQYBTSE.ToString();
                        }
                        // Recomputes the sheet after all rows are filled, with the formula state
                        // already set above.
                        fpSpread1_Change(null, null);
                    }
                    else
                    {
                        // When there are no detail rows, formula checking is forced on, whatever
                        // SFGSJY says.
                        this.tsbFormula.Checked = true;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                }
                #endregion

                // This runs after either branch. When the config value is present, it overrides
                // the A11 label, including any name restored from saved data.
                string zjlxdm = new OD_SB_Config().GetValue(EnumOD_SB_Config.SFZHZJLXDM);
                if (!string.IsNullOrEmpty(zjlxdm))
                {
                    sv.Cells["A11"].Text = OD_BB_CodeToText.OD_DM_ZSPM(zjlxdm);
                }

            }
            catch (Exception ex)
            {
                // Errors are logged only. Whatever was written before the exception stays on the
                // sheet.
                Log.Error("增值税小规模附加税费表", ex);
            }
        }
        #endregion

        #region 对低额征税申报表
        /// <summary>
        /// Fills the fixed-quota self-declaration sheet. Data rows start at sheet row 4, and extra
        /// lines are added before saved rows are written.
        /// </summary>
        private void LoadOD_ZZ_XGM_DQDEZXSBB(SheetView sv)
        {
            try
            {
                int bbzl = (int)sv.Tag;

                string szdqdecdm = new OD_SB_Config().GetValue(EnumOD_SB_Config.SZDQDECDM);
                // && binds tighter than ||, so this is true when the config value is "N" or
                // empty/null. Then columns 0–2 of row 4 are unlocked. Any other value keeps the
                // template's lock state.
                if (!string.IsNullOrEmpty(szdqdecdm) && szdqdecdm == "N" || string.IsNullOrEmpty(szdqdecdm))
                {
                    for (int i = 0; i <= 2; i++)
                    {
                        sv.Cells[4, i].Locked = false;
                    }
                }

                string currentTaskKey = GetSq();

                OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(
                    PublicInfo.Sys_Comp.NSRSBH, bbzl, GetSqP());
                // The header cells hold labelled text with the ID and name embedded, not bare
                // values.
                sv.Cells["A2"].Text = (string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH.ToString()));
                sv.Cells["K2"].Text = GetSpanString();
                sv.Cells["A3"].Text = (string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC.ToString()));
                #region 零申报
                // Zero declaration: formula checking is turned on, LoadSQSJ() runs, and the tax
                // period dates are filled on every data row.
                if (model == null)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                    LoadSQSJ();
                    string skssqq = "";
                    string skssqz = "";
                    //小规模企业类型：月报/季报
                    if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                    {
                        // Type 20 uses the month bounds and type 30 the season bounds. Any other
                        // type leaves both strings empty before they are converted.
                        skssqq = OD_SB_Date.MonthStartString;
                        skssqz = OD_SB_Date.MonthEndString;
                    }
                    if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                    {
                        skssqq = OD_SB_Date.SeasonStartString;
                        skssqz = OD_SB_Date.SeasonEndString;
                    }
                    // Covers rows 4 through RowCount - 2 inclusive. With RowCount 8 that is rows
                    // 4, 5 and 6, leaving the last row untouched.
                    for (int i = 4; i <= sv.RowCount - 2; i++)
                    {
                        sv.Cells[i, 5].Value = OD_DataConvert.GetDatetimeFromCellText2(skssqq);

                        sv.Cells[i, 6].Value = OD_DataConvert.GetDatetimeFromCellText2(skssqz);
                    }
                }
                #endregion
                #region 申报数据
                else if (model != null)
                {
                    // Restores the saved formula-check state, the same way as on the surcharge
                    // sheet.
                    if (model.SFGSJY == 1)
                    {
                        this.tsbFormula.Checked = true;
                        this.tsbFormula_CheckedChanged(null, null);

                    }
                    else
                    {
                        this.tsbFormula.Checked = false;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    List<OD_ZZ_XGM_DQDEZXSBB> list_OD_ZZ_XGM_DQDEZXSBB = BLLInstance.CreateOD_ZZ_XGM_DQDEZXSBB().GetModelList("BXH = " + model.BXH);

                    // Adds one line for each record beyond the first two, so 5 records mean 3
                    // calls. With two or fewer records the loop does not run.
                    for (int i = 0; i < list_OD_ZZ_XGM_DQDEZXSBB.Count - 2; i++)
                    {
                        tsbAddLine_OD_ZZ_XGMLSB_DQDEZXSBB();
                    }
                    if (list_OD_ZZ_XGM_DQDEZXSBB.Count > 0)
                    {
                        for (int i = 0; i < list_OD_ZZ_XGM_DQDEZXSBB.Count; i++)
                        {
                            // The text columns 0–2 are always overwritten. The numeric and date
                            // columns below keep any "--" placeholder.
                            sv.Cells[i + 4, 0].Text = list_OD_ZZ_XGM_DQDEZXSBB[i].ZSXM;
                            sv.Cells[i + 4, 1].Text = list_OD_ZZ_XGM_DQDEZXSBB[i].ZSPM;
                            sv.Cells[i + 4, 2].Text = list_OD_ZZ_XGM_DQDEZXSBB[i].ZSZM;
                            if (!sv.Cells[i + 4, 3].Text.Contains("--"))
                                sv.Cells[i + 4, 3].Text = list_OD_ZZ_XGM_DQDEZXSBB[i].YSX.ToString();
                            if (!sv.Cells[i + 4, 4].Text.Contains("--"))
                                sv.Cells[i + 4, 4].Text = list_OD_ZZ_XGM_DQDEZXSBB[i].JSYJ.ToString();
                            if (!sv.Cells[i + 4, 5].Text.Contains("--"))
                            {
                                // A date whose text contains "1900" counts as unset and is not
                                // written, so the cell keeps its current content.
                                if (!list_OD_ZZ_XGM_DQDEZXSBB[i].SKSSQQ.ToString().Contains("1900"))
                                    sv.Cells[i + 4, 5].Text = list_OD_ZZ_XGM_DQDEZXSBB[i].SKSSQQ.ToString();
                            }
                            if (!sv.Cells[i + 4, 6].Text.Contains("--"))
                            {
                                if (!list_OD_ZZ_XGM_DQDEZXSBB[i].SKSSQZ.ToString().Contains("1900"))
                                    sv.Cells[i + 4, 6].Text = list_OD_ZZ_XGM_DQDEZXSBB[i].SKSSQZ.ToString();
                            }
                            if (!sv.Cells[i + 4, 7].Text.Contains("--"))
                                sv.Cells[i + 4, 7].Text = list_OD_ZZ_XGM_DQDEZXSBB[i].HDJSYJ.ToString();
                            if (!sv.Cells[i + 4, 8].Text.Contains("--"))
                                sv.Cells[i + 4, 8].Text = list_OD_ZZ_XGM_DQDEZXSBB[i].SLZSL.ToString();
                            if (!sv.Cells[i + 4, 9].Text.Contains("--"))
                                sv.Cells[i + 4, 9].Text = list_OD_ZZ_XGM_DQDEZXSBB[i].BQYNSE.ToString();
                            if (!sv.Cells[i + 4, 10].Text.Contains("--"))
                                sv.Cells[i + 4, 10].Text = list_OD_ZZ_XGM_DQDEZXSBB[i].HDYNSE.ToString();
                            // The relief code in column 11 is written without the "--" check the
                            // other value columns use.
                            sv.Cells[i + 4, 11].Text = list_OD_ZZ_XGM_DQDEZXSBB[i].JMXZ;
                            if (!sv.Cells[i + 4, 12].Text.Contains("--"))
                                sv.Cells[i + 4, 12].Text = list_OD_ZZ_XGM_DQDEZXSBB[i].JMSE.ToString();
                            if (!sv.Cells[i + 4, 13].Text.Contains("--"))
                                sv.Cells[i + 4, 13].Text = list_OD_ZZ_XGM_DQDEZXSBB[i].BQYJSE.ToString();
                            if (!sv.Cells[i + 4, 14].Text.Contains("--"))
                                sv.Cells[i + 4, 14].Text = list_OD_ZZ_XGM_DQDEZXSBB[i].BQYBTSE.ToString();
                            if (!sv.Cells[i + 4, 15].Text.Contains("--"))
                                sv.Cells[i + 4, 15].Text = list_OD_ZZ_XGM_DQDEZXSBB[i].BY1.ToString();
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Logged only, so lines already added and values already written stay in place.
                Log.Error("增值税定期定额自行申报表", ex);
            }

        }
        #endregion

        /// <summary>
        /// Sets the window title and hides toolbar buttons this zero-declaration form does not use.
        /// </summary>
        private void frmOD_ZZS_XGMLSB_Load(object sender, EventArgs e)
        {
            this.Text = "增值税小规模一键零申报";
            tsbExtrSvr.Visible = false;
            tsbJmXZDMXZ.Visible = false;
            tsbJmHelp.Visible = false;
            tsbGetData.Visible = false;
        }
        /// <summary>
        /// Order matters here: LoadOD_XMLFileInfo must fill pubXMLFileLst before LoadSpreadSheetEx
        /// builds the sheets from it. bIsClickSheet is set before ActiveSheetChanged is called by
        /// hand.
        /// </summary>
        private void frmOD_ZZS_XGMLSB_Shown(object sender, EventArgs e)
        {
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            this.WindowState = FormWindowState.Maximized;
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            scTBSM.Panel2Collapsed = true;
            // Integer division runs first, so a height of 601 gives 601 / 3 * 2 = 400.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            // Automatic column generation is turned off, so each grid shows only the columns it
            // already defines.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;
            // Runs one recalculation after the sheets are loaded and the active sheet is set.
            fpSpread1_Change(null, null);
            tsbExtract.Visible = false;
        }
    }
}
