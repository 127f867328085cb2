/*
 * Fills the 委托代征税款明细报告表 sheet of frmOD_WTDZSK from saved data. LoadOD_WTDZSK_MXBGB writes the
 * taxpayer header lines and looks up the saved report header for the period. If one exists, it
 * sets the formula toggle from that header, grows the sheet to fit the detail records and copies
 * each record into one row from row 4 down. With no saved header it turns formulas on and goes
 * through LoadSQSJ, which runs LoadzzsYBSQSJ_DB on the active sheet with its own period string and
 * then SaveSQLJ. Both loaders share the same record-to-column mapping and the form fields
 * tsbFormula, cbcthydm, cbctzsxm and cbctzspm.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.UI;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

#endregion

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_WTDZSK : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// 委托代征付款凭证明细表(委托单位+受托单位)
        /// </summary>
        private void LoadOD_WTDZSK_MXBGB(SheetView sv)
        {
            // Only a sheet whose Tag holds the 委托代征税款明细报告表 report id is filled; any other sheet
            // passes through unchanged. The Tag must hold a boxed int, since unboxing null or
            // another type throws.
            if ((int)sv.Tag == (int)EnumOD_BB_BXX.委托代征税款明细报告表)
            {
                // Period key for the header lookup below; it comes from OD_SB_WTDZSKMonth(), while
                // LoadzzsYBSQSJ_DB uses OD_SB_Date.WTDZSKMonthStringL instead, so the two loaders
                // can look up different periods.
                string sSkssq = OD_SB_Date.OD_SB_WTDZSKMonth();
                // Rows 1 and 2 of column 0 are header lines; the taxpayer id and name from
                // PublicInfo.Sys_Comp are appended after the fixed labels, replacing whatever text
                // those cells held.
                sv.Cells[1, 0].Text = string.Format("纳税人识别号{0}", PublicInfo.Sys_Comp.NSRSBH);
                sv.Cells[2, 0].Text = string.Format("纳税人名称：（盖章）{0}", PublicInfo.Sys_Comp.NSRMC);
                try
                {
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
                // Looks up the saved report header by taxpayer id, report id and period; null
                // means nothing is saved for that period, which selects the else branch further
                // down.
                OD_BB_BSY m_bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_BB_BXX.委托代征税款明细报告表, sSkssq);
                if (m_bb_bsy != null)
                {
                    // SFGSJY equal to 1 turns the formula toggle on; any other value turns it off.
                    if (m_bb_bsy.SFGSJY == 1)
                    {
                        this.tsbFormula.Checked = true;
                        // The handler is called directly with null arguments so the formula state
                        // is applied even when assigning Checked raised no event because the value
                        // did not change.
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        this.tsbFormula.Checked = false;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    //获取申报数据（委托代征付款凭证明细表）
                    IList<OD_WTDZSK_MXBGB> lm_od_wtdzsk_mxbgb = BLLInstance.CreateOD_WTDZSK_MXBGB().GetModelList("BXH=" + m_bb_bsy.BXH);
                    //增加行
                    int iCount = sv.RowCount;
                    // Adds one line per record beyond the second, so the sheet is expected to
                    // already hold two data rows: 5 records give calls at i2 = 3, 4 and 5, three
                    // new lines, while 0 to 2 records add none.
                    for (int i2 = 1; i2 <= lm_od_wtdzsk_mxbgb.Count; i2++)
                    {
                        if (i2 > 2)
                        {
                            tsbAddLine_OD_WTDZSK_MXBGB();
                        }
                    }
                    // Record j goes to row j + 4, so the first record lands on row 4 and the fifth
                    // on row 8. An empty list writes nothing and only AddLineFormula runs after
                    // the loop.
                    for (int j = 0; j < lm_od_wtdzsk_mxbgb.Count; j++)
                    {
                        // Each cell is written only if its current text has no "--"; cells showing
                        // that mark keep their content. The same check guards every column below.
                        if (!sv.Cells[j + 4, 0].Text.Contains("--"))
                        {
                            // Column 0 carries Flag4 in the cell Tag next to the BDZNSRSBH text,
                            // so that value travels with the row without being displayed.
                            sv.Cells[j + 4, 0].Tag = lm_od_wtdzsk_mxbgb[j].Flag4;
                            sv.Cells[j + 4, 0].Text = lm_od_wtdzsk_mxbgb[j].BDZNSRSBH;
                        }

                        if (!sv.Cells[j + 4, 1].Text.Contains("--"))
                        {
                            sv.Cells[j + 4, 1].Text = lm_od_wtdzsk_mxbgb[j].BDZNSRMC;
                        }
                        if (!sv.Cells[j + 4, 2].Text.Contains("--"))
                        {
                            sv.Cells[j + 4, 2].Text = lm_od_wtdzsk_mxbgb[j].BDZCBMC;
                        }
                        if (!sv.Cells[j + 4, 3].Text.Contains("--"))
                        {
                            sv.Cells[j + 4, 3].Text = lm_od_wtdzsk_mxbgb[j].BDZCBSBH;
                        }
                        if (!sv.Cells[j + 4, 4].Text.Contains("--"))
                        {
                            // Flag1 holds '|'-separated text and only the part before the first
                            // '|' is shown: "A|B" shows "A", and a value without '|' shows whole.
                            // An empty Flag1 clears the cell.
                            if (lm_od_wtdzsk_mxbgb[j].Flag1.ToString() != "")
                            {
                                var ss = lm_od_wtdzsk_mxbgb[j].Flag1.ToString();
                                string[] temp = ss.Split('|');
                                sv.Cells[j + 4, 4].Text = temp[0];

                            }
                            else
                            {
                                sv.Cells[j + 4, 4].Text = "";
                            }
                        }
                        if (!sv.Cells[j + 4, 5].Text.Contains("--"))
                        {
                            // Column 5 is set through Value rather than Text, so Flag2 reaches the
                            // cell as an object instead of being turned into a string first.
                            sv.Cells[j + 4, 5].Value = lm_od_wtdzsk_mxbgb[j].Flag2;
                        }
                        if (!sv.Cells[j + 4, 6].Text.Contains("--"))
                        {
                            sv.Cells[j + 4, 6].Text = lm_od_wtdzsk_mxbgb[j].Flag3;
                        }
                        if (!sv.Cells[j + 4, 7].Text.Contains("--"))
                        {
                            // The combo cell type cbcthydm is attached before any text is set,
                            // even when SSHY is empty; in that case the cell keeps its previous
                            // text. Otherwise the text before the first '|' of SSHY is shown.
                            sv.Cells[j + 4, 7].CellType = cbcthydm;

                            if (lm_od_wtdzsk_mxbgb[j].SSHY.ToString() != "")
                            {
                                var ss = lm_od_wtdzsk_mxbgb[j].SSHY.ToString();
                                string[] temp = ss.Split('|');
                                sv.Cells[j + 4, 7].Text = temp[0];
                            }
                        }
                        if (!sv.Cells[j + 4, 8].Text.Contains("--"))
                        {
                            // Same pattern as column 7, using cbctzsxm and the part of ZSXM before
                            // the first '|'.
                            sv.Cells[j + 4, 8].CellType = cbctzsxm;
                            if (lm_od_wtdzsk_mxbgb[j].ZSXM.ToString() != "")
                            {

                                var ss = lm_od_wtdzsk_mxbgb[j].ZSXM.ToString();
                                string[] temp = ss.Split('|');
                                sv.Cells[j + 4, 8].Text = temp[0];
                            }
                        }
                        if (!sv.Cells[j + 4, 9].Text.Contains("--"))
                        {
                            // Same pattern again with cbctzspm and ZSPM; for "X|Y" the cell shows
                            // "X".
                            sv.Cells[j + 4, 9].CellType = cbctzspm;
                            if (lm_od_wtdzsk_mxbgb[j].ZSPM.ToString() != "")
                            {

                                var ss = lm_od_wtdzsk_mxbgb[j].ZSPM.ToString();
                                string[] temp = ss.Split('|');
                                sv.Cells[j + 4, 9].Text = temp[0];
                            }
                        }
                        if (!sv.Cells[j + 4, 10].Text.Contains("--"))
                        {
                            sv.Cells[j + 4, 10].Text = lm_od_wtdzsk_mxbgb[j].ZSZM;
                        }
                        if (!sv.Cells[j + 4, 11].Text.Contains("--"))
                        {
                            // A start date equal to 1900-01-01 counts as absent and leaves the
                            // cell as it was; any other date is written through
                            // DateTime.ToString(), so its text follows the current culture.
                            if (lm_od_wtdzsk_mxbgb[j].SKSSQQ != null && lm_od_wtdzsk_mxbgb[j].SKSSQQ != DateTime.Parse("1900-01-01"))
                            {
                                sv.Cells[j + 4, 11].Text = lm_od_wtdzsk_mxbgb[j].SKSSQQ.ToString();
                            }
                        }
                        if (!sv.Cells[j + 4, 12].Text.Contains("--"))
                        {
                            // End dates follow the same rule as start dates in column 11.
                            if (lm_od_wtdzsk_mxbgb[j].SKSSQZ != null && lm_od_wtdzsk_mxbgb[j].SKSSQZ != DateTime.Parse("1900-01-01"))
                            {
                                sv.Cells[j + 4, 12].Text = lm_od_wtdzsk_mxbgb[j].SKSSQZ.ToString();
                            }
                        }
                        if (!sv.Cells[j + 4, 13].Text.Contains("--"))
                        {
                            // From here on each value is written as its default ToString() form;
                            // no number formatting is applied in this method.
                            sv.Cells[j + 4, 13].Text = lm_od_wtdzsk_mxbgb[j].JSYJ.ToString();
                        }
                        if (!sv.Cells[j + 4, 14].Text.Contains("--"))
                        {
                            sv.Cells[j + 4, 14].Text = lm_od_wtdzsk_mxbgb[j].SL.ToString();
                        }
                        if (!sv.Cells[j + 4, 15].Text.Contains("--"))
                        {
                            sv.Cells[j + 4, 15].Text = lm_od_wtdzsk_mxbgb[j].DWSE.ToString();
                        }
                        if (!sv.Cells[j + 4, 16].Text.Contains("--"))
                        {
                            sv.Cells[j + 4, 16].Text = lm_od_wtdzsk_mxbgb[j].YNSE.ToString();
                        }
                        if (!sv.Cells[j + 4, 17].Text.Contains("--"))
                        {
                            sv.Cells[j + 4, 17].Text = lm_od_wtdzsk_mxbgb[j].JMXZDM.ToString();
                        }
                        if (!sv.Cells[j + 4, 18].Text.Contains("--"))
                        {
                            sv.Cells[j + 4, 18].Text = lm_od_wtdzsk_mxbgb[j].JMXZDM.ToString();
                        }
                        if (!sv.Cells[j + 4, 19].Text.Contains("--"))
                        {
                            sv.Cells[j + 4, 19].Text = lm_od_wtdzsk_mxbgb[j].JMSE.ToString();
                        }
                        if (!sv.Cells[j + 4, 23].Text.Contains("--"))
                        {
                            sv.Cells[j + 4, 23].Text = lm_od_wtdzsk_mxbgb[j].YJSK.ToString();
                        }
                        if (!sv.Cells[j + 4, 24].Text.Contains("--"))
                        {
                            sv.Cells[j + 4, 24].Text = lm_od_wtdzsk_mxbgb[j].YDZSE.ToString();
                        }
                        if (!sv.Cells[j + 4, 25].Text.Contains("--"))
                        {
                            sv.Cells[j + 4, 25].Text = lm_od_wtdzsk_mxbgb[j].YJDZSE.ToString();
                        }
                        if (!sv.Cells[j + 4, 26].Text.Contains("--"))
                        {
                            sv.Cells[j + 4, 26].Text = lm_od_wtdzsk_mxbgb[j].SYBZ.ToString();
                        }
                        if (!sv.Cells[j + 4, 27].Text.Contains("--"))
                        {
                            sv.Cells[j + 4, 27].Text = lm_od_wtdzsk_mxbgb[j].SYBH.ToString();
                        }
                        if (!sv.Cells[j + 4, 28].Text.Contains("--"))
                        {
                            sv.Cells[j + 4, 28].Text = lm_od_wtdzsk_mxbgb[j].SYZL.ToString();
                        }

                        if (!sv.Cells[j + 4, 20].Text.Contains("--"))
                        {
                            sv.Cells[j + 4, 20].Text = lm_od_wtdzsk_mxbgb[j].Flag5.ToString();
                        }
                        if (!sv.Cells[j + 4, 21].Text.Contains("--"))
                        {
                            sv.Cells[j + 4, 21].Text = lm_od_wtdzsk_mxbgb[j].Flag6.ToString();
                        }
                        if (!sv.Cells[j + 4, 22].Text.Contains("--"))
                        {
                            sv.Cells[j + 4, 22].Text = lm_od_wtdzsk_mxbgb[j].Flag7.ToString();
                        }
                    }
                    // Called once after the loop, when every needed row has been added and filled.
                    this.AddLineFormula();
                }
                else
                {
                    // With no saved header, formulas are switched on and the handler run directly,
                    // as in the branch above, before LoadSQSJ tries the database again.
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                    // LoadSQSJ repeats the header lookup with WTDZSKMonthStringL as period and
                    // fills the active sheet if that finds a record. Afterwards the start and end
                    // date cells of row RowCount - 3 default to now (with 9 rows that is row 6);
                    // both must carry a DateTimeCellType or the cast throws.
                    LoadSQSJ();
                    ((DateTimeCellType)sv.Cells[sv.RowCount - 3, 11].CellType).DateDefault = DateTime.Now;
                    ((DateTimeCellType)sv.Cells[sv.RowCount - 3, 12].CellType).DateDefault = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Order matters here: the database load fills the active sheet first, and SaveSQLJ runs on
        /// it second.
        /// </summary>
        private void LoadSQSJ()
        {
            LoadzzsYBSQSJ_DB();
            SaveSQLJ();
        }

        /// <summary>
        /// 数据库保存模式
        /// </summary>
        private void LoadzzsYBSQSJ_DB()
        {
            // Works on fpSpread1.ActiveSheet rather than a passed sheet, so the report sheet must
            // be active when this runs; the Tag check below skips any other sheet.
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag == (int)EnumOD_BB_BXX.委托代征税款明细报告表)
            {
                // Period string from WTDZSKMonthStringL, not OD_SB_WTDZSKMonth(); the lookup below
                // finds a header only for the period this property yields.
                string m_Skssq = OD_SB_Date.WTDZSKMonthStringL;
                OD_BB_BSY m_bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_BB_BXX.委托代征税款明细报告表, m_Skssq);
                // When a header exists, the toggle, row growth and column mapping match
                // LoadOD_WTDZSK_MXBGB; a change to either mapping has to be made in both to keep
                // the two loads alike.
                if (m_bb_bsy != null)
                {
                    if (m_bb_bsy.SFGSJY == 1)
                    {
                        this.tsbFormula.Checked = true;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        this.tsbFormula.Checked = false;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    // The filter is built by appending BXH to "BXH=", so the list holds the detail
                    // rows tied to this header.
                    IList<OD_WTDZSK_MXBGB> lm_od_wtdzsk_mxbgb = BLLInstance.CreateOD_WTDZSK_MXBGB().GetModelList("BXH=" + m_bb_bsy.BXH);

                    //增加行
                    int iCount = sv.RowCount;
                    // Same growth rule: a list of more than two records adds count - 2 lines, so 4
                    // records add 2 lines and 2 records add none.
                    for (int i = 1; i <= lm_od_wtdzsk_mxbgb.Count; i++)
                    {
                        if (i > 2)
                        {
                            tsbAddLine_OD_WTDZSK_MXBGB();
                        }
                    }

                    // Same mapping as the first loader: record i goes to row i + 4, and cells
                    // containing "--" are left as they are.
                    for (int i = 0; i < lm_od_wtdzsk_mxbgb.Count; i++)
                    {
                        if (!sv.Cells[i + 4, 0].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 0].Tag = lm_od_wtdzsk_mxbgb[i].Flag4;
                            sv.Cells[i + 4, 0].Text = lm_od_wtdzsk_mxbgb[i].BDZNSRSBH;
                        }

                        if (!sv.Cells[i + 4, 1].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 1].Text = lm_od_wtdzsk_mxbgb[i].BDZNSRMC;
                        }
                        if (!sv.Cells[i + 4, 2].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 2].Text = lm_od_wtdzsk_mxbgb[i].BDZCBMC;
                        }
                        if (!sv.Cells[i + 4, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 3].Text = lm_od_wtdzsk_mxbgb[i].BDZCBSBH;
                        }
                        if (!sv.Cells[i + 4, 4].Text.Contains("--"))
                        {
                            if (lm_od_wtdzsk_mxbgb[i].Flag1.ToString() != "")
                            {
                                var ss = lm_od_wtdzsk_mxbgb[i].Flag1.ToString();
                                string[] temp = ss.Split('|');
                                sv.Cells[i + 4, 4].Text = temp[0];

                            }
                            else
                            {
                                sv.Cells[i + 4, 4].Text = "";
                            }
                        }
                        if (!sv.Cells[i + 4, 5].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 5].Value = lm_od_wtdzsk_mxbgb[i].Flag2;
                        }
                        if (!sv.Cells[i + 4, 6].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 6].Text = lm_od_wtdzsk_mxbgb[i].Flag3;
                        }
                        if (!sv.Cells[i + 4, 7].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 7].CellType = cbcthydm;

                            if (lm_od_wtdzsk_mxbgb[i].SSHY.ToString() != "")
                            {
                                var ss = lm_od_wtdzsk_mxbgb[i].SSHY.ToString();
                                string[] temp = ss.Split('|');
                                sv.Cells[i + 4, 7].Text = temp[0];
                            }
                        }
                        if (!sv.Cells[i + 4, 8].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 8].CellType = cbctzsxm;
                            if (lm_od_wtdzsk_mxbgb[i].ZSXM.ToString() != "")
                            {

                                var ss = lm_od_wtdzsk_mxbgb[i].ZSXM.ToString();
                                string[] temp = ss.Split('|');
                                sv.Cells[i + 4, 8].Text = temp[0];
                            }
                        }
                        if (!sv.Cells[i + 4, 9].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 9].CellType = cbctzspm;
                            if (lm_od_wtdzsk_mxbgb[i].ZSPM.ToString() != "")
                            {

                                var ss = lm_od_wtdzsk_mxbgb[i].ZSPM.ToString();
                                string[] temp = ss.Split('|');
                                sv.Cells[i + 4, 9].Text = temp[0];
                            }
                        }
                        if (!sv.Cells[i + 4, 10].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 10].Text = lm_od_wtdzsk_mxbgb[i].ZSZM;
                        }
                        if (!sv.Cells[i + 4, 11].Text.Contains("--"))
                        {
                            if (lm_od_wtdzsk_mxbgb[i].SKSSQQ != null && lm_od_wtdzsk_mxbgb[i].SKSSQQ != DateTime.Parse("1900-01-01"))
                            {
                                sv.Cells[i + 4, 11].Text = lm_od_wtdzsk_mxbgb[i].SKSSQQ.ToString();
                            }
                        }
                        if (!sv.Cells[i + 4, 12].Text.Contains("--"))
                        {
                            if (lm_od_wtdzsk_mxbgb[i].SKSSQZ != null && lm_od_wtdzsk_mxbgb[i].SKSSQZ != DateTime.Parse("1900-01-01"))
                            {
                                sv.Cells[i + 4, 12].Text = lm_od_wtdzsk_mxbgb[i].SKSSQZ.ToString();
                            }
                        }
                        if (!sv.Cells[i + 4, 13].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 13].Text = lm_od_wtdzsk_mxbgb[i].JSYJ.ToString();
                        }
                        if (!sv.Cells[i + 4, 14].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 14].Text = lm_od_wtdzsk_mxbgb[i].SL.ToString();
                        }
                        if (!sv.Cells[i + 4, 15].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 15].Text = lm_od_wtdzsk_mxbgb[i].DWSE.ToString();
                        }
                        if (!sv.Cells[i + 4, 16].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 16].Text = lm_od_wtdzsk_mxbgb[i].YNSE.ToString();
                        }
                        if (!sv.Cells[i + 4, 17].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 17].Text = lm_od_wtdzsk_mxbgb[i].JMXZDM.ToString();
                        }
                        if (!sv.Cells[i + 4, 18].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 18].Text = lm_od_wtdzsk_mxbgb[i].JMXZDM.ToString();
                        }
                        if (!sv.Cells[i + 4, 19].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 19].Text = lm_od_wtdzsk_mxbgb[i].JMSE.ToString();
                        }
                        if (!sv.Cells[i + 4, 23].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 23].Text = lm_od_wtdzsk_mxbgb[i].YJSK.ToString();
                        }
                        if (!sv.Cells[i + 4, 24].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 24].Text = lm_od_wtdzsk_mxbgb[i].YDZSE.ToString();
                        }
                        if (!sv.Cells[i + 4, 25].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 25].Text = lm_od_wtdzsk_mxbgb[i].YJDZSE.ToString();
                        }
                        if (!sv.Cells[i + 4, 26].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 26].Text = lm_od_wtdzsk_mxbgb[i].SYBZ.ToString();
                        }
                        if (!sv.Cells[i + 4, 27].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 27].Text = lm_od_wtdzsk_mxbgb[i].SYBH.ToString();
                        }
                        if (!sv.Cells[i + 4, 28].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 28].Text = lm_od_wtdzsk_mxbgb[i].SYZL.ToString();
                        }

                        if (!sv.Cells[i + 4, 20].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 20].Text = lm_od_wtdzsk_mxbgb[i].Flag5.ToString();
                        }
                        if (!sv.Cells[i + 4, 21].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 21].Text = lm_od_wtdzsk_mxbgb[i].Flag6.ToString();
                        }
                        if (!sv.Cells[i + 4, 22].Text.Contains("--"))
                        {
                            sv.Cells[i + 4, 22].Text = lm_od_wtdzsk_mxbgb[i].Flag7.ToString();
                        }
                    }
                    // Runs only when a header was found, after all rows are added and filled.
                    this.AddLineFormula();
                }
                // Called for this report whether or not a header was found, after any rows and
                // formulas are in place.
                this.changeEventTrigger(4, 19);
            }
        }

        private void LoadzzsYBSQSJXml()
        {
            SheetView sheet = fpSpread1.ActiveSheet;
        }

        #region SaveSQLJ()
        /// <summary>
        /// Called by LoadSQSJ after the database load; as written it only fetches the active sheet
        /// and changes no cell.
        /// </summary>
        private void SaveSQLJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;
        }
        /// <summary>
        /// Reads the active sheet and OD_SB_Date.MonthStringL, the general month string, not the
        /// WTDZSK-specific one the database loader uses.
        /// </summary>
        private void SaveSQSJ()
        {
            SheetView sheet = fpSpread1.ActiveSheet;
            String Skssq = OD_SB_Date.MonthStringL;
        }
        #endregion
    }
}
