/*
 * Fills the form's FarPoint spreadsheet with rows for environmental-tax sub-tables 10121004,
 * 10121005, 10121001 and 10121002. Two loaders read stored rows for a declaration header, and
 * three take rows from lists the form already holds from an import. Every loader follows the same
 * order. It writes the taxpayer id, name and period into header cells, then looks up the TS_BB_BSY
 * header by G3_djxh, table number and strSQ. If a header is found, it sets the formula-check
 * button from it and writes one sheet row per record, adding a row before each record after the
 * first. It ends by passing the spreadsheet and strSQ to FpSOperater.DisplayBBZT. The loaders
 * share fpSpread1, periodStart, periodEnd, strSQ and the import lists, so those must be set before
 * a loader runs.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_SBB : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// 加载10121004表数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadTS_HBS_10121004(SheetView sv)
        {
            int hb_zg = PublicInfo.Sys_Comp.CW_YJNBZ;
            // Data rows for this table start at sheet row 6, so the first data row is prepared
            // here before the header lookup, even when no record is found later.
            SetPeriodCombo(6);
            // Header cells hold the taxpayer id and name; their column positions differ between
            // tables, so each loader uses its own coordinates.
            fpSpread1.ActiveSheet.Cells[3, 11].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[3, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // periodStart and periodEnd must each be at least eight characters in yyyyMMdd form; a
            // value such as yyyyMMdd becomes yyyy年MM月dd日, and a shorter string makes Substring
            // throw ArgumentOutOfRangeException.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = periodStart.Substring(0, 4) + "年" + periodStart.Substring(4, 2) + "月" + periodStart.Substring(6, 2) + "日 至 "
                    + periodEnd.Substring(0, 4) + "年" + periodEnd.Substring(4, 2) + "月" + periodEnd.Substring(6, 2) + "日";
            // GetModel takes the registration key, the table number 10121004 and strSQ; a null
            // result means no stored header, and then nothing below runs except the final status
            // call.
            TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121004, strSQ);
            if (model != null)
            {
                // SFGSJY of exactly 1 checks the formula-check button, and any other value
                // unchecks it.
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;//[公式检验]按钮选中
                    // The handler is called directly in both branches. WinForms raises
                    // CheckedChanged only when the value actually changes, so this call makes the
                    // handler run even if Checked already had this value.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;//[公式检验]按钮不选中
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are fetched with a filter string built from the header's BXH, so
                // only rows belonging to this header are loaded.
                IList<TS_HBS_10121004> modelList = BLLFactory.BLLInstance.CreateTS_HBS_10121004().GetModelList("BXH=" + model.BXH);
                if (modelList.Count > 0)
                {
                    // Record i is written to sheet row i + 6. For example, three records fill rows
                    // 6, 7 and 8, with two extra rows added along the way.
                    for (int i = 0; i <= modelList.Count - 1; i++)
                    {
                        // The first record reuses the row already present in the template, so a
                        // row is added only from the second record on; skipping this would write
                        // past the sheet's last row.
                        if (i > 0)//从第二行起加行
                        {
                            Add_line_10121001();
                        }
                        // SetPeriodCombo is called on each row before its cells are filled,
                        // including rows that were just added.
                        SetPeriodCombo(i + 6);
                        sv.Cells[i + 6, 0].Text = modelList[i].yf;
                        sv.Cells[i + 6, 1].Text = modelList[i].sybh;
                        sv.Cells[i + 6, 2].Text = modelList[i].pfkmc;
                        // zysd "1" shows the daytime label and "2" the night-time label; any other
                        // value leaves the cell's existing text in column 3 unchanged.
                        if (modelList[i].zysd == "1")
                        {
                            sv.Cells[i + 6, 3].Text = "昼间（6时-22时）";
                        }
                        else if (modelList[i].zysd == "2")
                        {
                            sv.Cells[i + 6, 3].Text = "夜间（22时-次日6时）";
                        }
                        sv.Cells[i + 6, 4].Text = modelList[i].jcfbs.ToString();
                        sv.Cells[i + 6, 5].Text = modelList[i].bzxz.ToString();
                        sv.Cells[i + 6, 6].Text = modelList[i].cbfbs.ToString();
                        sv.Cells[i + 6, 7].Text = modelList[i].zspm_mc;
                        // Column 7 shows zspm_mc as text and keeps the code zspm in Tag, so the
                        // code can later be read back without parsing the displayed name.
                        sv.Cells[i + 6, 7].Tag = modelList[i].zspm;
                        // Columns 9 and 11 are assigned through Value instead of Text, so the cell
                        // holds the raw field value rather than a string; column 8 is never
                        // written by this loader.
                        sv.Cells[i + 6, 9].Value = modelList[i].cbbz15;//存储值
                        sv.Cells[i + 6, 10].Text = modelList[i].cbtsxs.ToString();
                        sv.Cells[i + 6, 11].Value = modelList[i].lcyscb;
                        sv.Cells[i + 6, 12].Text = modelList[i].bjcbxs.ToString();
                        sv.Cells[i + 6, 13].Text = modelList[i].jsyj.ToString();
                        sv.Cells[i + 6, 14].Text = modelList[i].syyxqq.ToString();
                        sv.Cells[i + 6, 15].Text = modelList[i].syyxqz.ToString();
                    }
                }
            }
            // This call runs on every path, including when no header was found, with the
            // spreadsheet and strSQ.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }
        /// <summary>
        /// 加载10121005减免表数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadTS_HBS_10121005(SheetView sv)
        {
            int hb_zg = PublicInfo.Sys_Comp.CW_YJNBZ;
            // In table 10121005 the header and period cells sit one row higher than in 10121004,
            // but data still starts at row 6.
            SetPeriodCombo(6);
            fpSpread1.ActiveSheet.Cells[2, 10].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[1, 1].Text = periodStart.Substring(0, 4) + "年" + periodStart.Substring(4, 2) + "月" + periodStart.Substring(6, 2) + "日 至 "
                    + periodEnd.Substring(0, 4) + "年" + periodEnd.Substring(4, 2) + "月" + periodEnd.Substring(6, 2) + "日";
            // The lookup uses table number 10121005 with the same key and strSQ as the other
            // loaders.
            TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121005, strSQ);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;//[公式检验]按钮选中
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;//[公式检验]按钮不选中
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are filtered by the header's BXH, the same way as for table
                // 10121004.
                IList<TS_HBS_10121005> modelList = BLLFactory.BLLInstance.CreateTS_HBS_10121005().GetModelList("BXH=" + model.BXH);
                if (modelList.Count > 0)
                {
                    for (int i = 0; i <= modelList.Count - 1; i++)
                    {
                        // Rows are added with Add_line_10121001 here as well, so record i lands on
                        // row i + 6.
                        if (i > 0)//从第二行起加行
                        {
                            Add_line_10121001();
                        }
                        SetPeriodCombo(i + 6);
                        sv.Cells[i + 6, 0].Text = modelList[i].yf;
                        sv.Cells[i + 6, 1].Text = modelList[i].sybh;
                        sv.Cells[i + 6, 2].Text = modelList[i].pfkmc;
                        sv.Cells[i + 6, 3].Text = modelList[i].zspm_mc;
                        // Columns 3 and 4 each show a name and keep the matching code in Tag.
                        sv.Cells[i + 6, 3].Tag = modelList[i].zspm;
                        sv.Cells[i + 6, 4].Text = modelList[i].zszm_mc;
                        sv.Cells[i + 6, 4].Tag = modelList[i].zszm;
                        // The method code is always stored in Tag first; the text label is then
                        // chosen from it.
                        sv.Cells[i + 6, 5].Tag = modelList[i].wrwpfljsff.ToString();
                        // Codes "1" to "4" each map to one method label. Any other non-empty code
                        // leaves the text as it was.
                        if (modelList[i].wrwpfljsff == "1")
                        {
                            sv.Cells[i + 6, 5].Text = "自动监测";
                        }
                        else if (modelList[i].wrwpfljsff == "2")
                        {
                            sv.Cells[i + 6, 5].Text = "监测机构监测";
                        }
                        else if (modelList[i].wrwpfljsff == "3")
                        {
                            sv.Cells[i + 6, 5].Text = "物料衡算";
                        }
                        else if (modelList[i].wrwpfljsff == "4")
                        {
                            sv.Cells[i + 6, 5].Text = "排污系数";
                        }
                        else if (modelList[i].wrwpfljsff == "")
                        {
                            // Only an empty method code unlocks columns 12 and 13 and gives them
                            // the background of cell [0,0]. Codes "1" to "4" leave the locking and
                            // colour of those cells as they were.
                            fpSpread1.ActiveSheet.Cells[i + 6, 12].Locked = false;
                            fpSpread1.ActiveSheet.Cells[i + 6, 12].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                            fpSpread1.ActiveSheet.Cells[i + 6, 13].Locked = false;
                            fpSpread1.ActiveSheet.Cells[i + 6, 13].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                        }
                        // Column 8 is never written here either.
                        sv.Cells[i + 6, 6].Text = modelList[i].dyyxyjz.ToString();
                        sv.Cells[i + 6, 7].Text = modelList[i].zgrjz.ToString();
                        sv.Cells[i + 6, 9].Text = modelList[i].bz1.ToString();
                        sv.Cells[i + 6, 10].Text = modelList[i].bzndz.ToString();
                        sv.Cells[i + 6, 11].Text = modelList[i].wrwpfl.ToString();
                        // Each of the seven jmdm codes maps to a fixed text naming the exemption
                        // or reduction and its legal basis. An unknown code leaves column 12's
                        // text unchanged, but the code is still stored in Tag below.
                        if (modelList[i].jmdm == "0016064001")
                        {
                            sv.Cells[i + 6, 12].Text = "农业生产（不包括规模化养殖）排放应税污染物的暂予免征环境保护税-《中华人民共和国环境保护税法》 中华人民共和国主席令第61号第十二条第（一）款";
                        }
                        else if (modelList[i].jmdm == "0016064002")
                        {
                            sv.Cells[i + 6, 12].Text = "机动车、铁路机车、非道路移动机械、船舶和航空器等流动污染源排放应税污染物的暂予免征环境保护税-《中华人民共和国环境保护税法》 中华人民共和国主席令第61号第十二条第（二）款";
                        }
                        else if (modelList[i].jmdm == "0016064003")
                        {
                            sv.Cells[i + 6, 12].Text = "依法设立的城乡污水集中处理、生活垃圾集中处理场所排放相应应税污染物，不超过国家和地方规定的排放标准的暂予免征环境保护税-《中华人民共和国环境保护税法》 中华人民共和国主席令第61号第十二条第（三）款";
                        }
                        else if (modelList[i].jmdm == "0016064004")
                        {
                            sv.Cells[i + 6, 12].Text = "纳税人综合利用的固体废物，符合国家和地方环境保护标准的暂予免征环境保护税-《中华人民共和国环境保护税法》 中华人民共和国主席令第61号第十二条第（四）款";
                        }
                        else if (modelList[i].jmdm == "0016064005")
                        {
                            sv.Cells[i + 6, 12].Text = "国务院批准免税的其他情形暂予免征环境保护税-《中华人民共和国环境保护税法》 中华人民共和国主席令第61号第十二条第（五）款";
                        }
                        else if (modelList[i].jmdm == "0016064006")
                        {
                            sv.Cells[i + 6, 12].Text = "纳税人排放应税大气污染物或者水污染物的浓度值低于国家和地方规定的污染物排放标准百分之三十的减征环境保护税-《中华人民共和国环境保护税法》 中华人民共和国主席令第61号第十三条";
                        }
                        else if (modelList[i].jmdm == "0016064007")
                        {
                            sv.Cells[i + 6, 12].Text = "纳税人排放应税大气污染物或者水污染物的浓度值低于国家和地方规定的污染物排放标准百分之五十的减征环境保护税-《中华人民共和国环境保护税法》 中华人民共和国主席令第61号第十三条";
                        }
                        // Tag holds jmdm whatever branch was taken, so the code is kept even when
                        // no text matched.
                        sv.Cells[i + 6, 12].Tag = modelList[i].jmdm;
                        sv.Cells[i + 6, 13].Text = modelList[i].jmwrdls.ToString();
                        sv.Cells[i + 6, 14].Text = modelList[i].dwse.ToString();
                        sv.Cells[i + 6, 15].Text = modelList[i].byjmse.ToString();
                        sv.Cells[i + 6, 16].Text = modelList[i].je1.ToString();
                        sv.Cells[i + 6, 17].Text = modelList[i].bz2.ToString();
                    }
                }
            }
            // The status call runs whether or not a header was found.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        /// <summary>
        /// 10121001导入数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadTS_HBS_10121001_dr(SheetView sv)
        {
            // The sheet is trimmed to its first eight rows, indices 0 to 7, leaving row 7 as the
            // single data row. For example, a sheet of 12 rows loses 4 rows starting at index 8; a
            // sheet of 8 rows or fewer is left alone.
            if (fpSpread1.ActiveSheet.RowCount > 8)
            {
                fpSpread1.ActiveSheet.RemoveRows(8, fpSpread1.ActiveSheet.RowCount - 8);
            }
            // Any cell edit in progress is ended before cells are rewritten, so the editor does
            // not hold a value for a row being replaced.
            fpSpread1.StopCellEditing();
            SetPeriodCombo(7);
            // Row 7's method cell gets a fresh combo-box cell type from ComboBoxCellType before
            // its value is cleared.
            fpSpread1.ActiveSheet.Cells[7, 5].CellType = this.ComboBoxCellType();
            fpSpread1.ActiveSheet.Cells[3, 9].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[3, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = periodStart.Substring(0, 4) + "年" + periodStart.Substring(4, 2) + "月" + periodStart.Substring(6, 2) + "日 至 "
                    + periodEnd.Substring(0, 4) + "年" + periodEnd.Substring(4, 2) + "月" + periodEnd.Substring(6, 2) + "日";
            // The method and pollutant cells of row 7 are emptied before any record is written, so
            // they stay empty when no record fills them.
            fpSpread1.ActiveSheet.Cells[7, 5].Value = "";
            fpSpread1.ActiveSheet.Cells[7, 3].Text = "";//污染物
            fpSpread1.ActiveSheet.Cells[7, 3].Tag = "";//污染物
            // The header lookup uses table number 10121001, but the rows themselves come from
            // lst_a_dr, not from the database.
            TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121001, strSQ);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;//[公式检验]按钮选中
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;//[公式检验]按钮不选中
                    tsbFormula_CheckedChanged(null, null);
                }
                // lst_a_dr must not be null at this point; only its Count is checked. Rows are
                // written only when a header exists, even if the list holds records.
                if (lst_a_dr.Count > 0)
                {
                    for (int i = 0; i <= lst_a_dr.Count - 1; i++)
                    {
                        // The first record goes to row 7, which survived the trim; each later
                        // record gets a new row, so record i lands on row i + 7.
                        if (i > 0)//从第二行起加行
                        {
                            Add_line_10121001();
                        }
                        SetPeriodCombo(i + 7);
                        sv.Cells[i + 7, 0].Text = lst_a_dr[i].yf;
                        sv.Cells[i + 7, 1].Text = lst_a_dr[i].sybh;
                        sv.Cells[i + 7, 2].Text = lst_a_dr[i].pfkmc;
                        sv.Cells[i + 7, 3].Text = lst_a_dr[i].zspm_mc;
                        sv.Cells[i + 7, 3].Tag = lst_a_dr[i].zspm;
                        sv.Cells[i + 7, 4].Text = lst_a_dr[i].zszm_mc;
                        sv.Cells[i + 7, 4].Tag = lst_a_dr[i].zszm;
                        // Column 5 keeps the method code in Tag, and the label and lock state are
                        // then set from it.
                        sv.Cells[i + 7, 5].Tag = lst_a_dr[i].wrwpfljsff;
                        // Code "1" unlocks column 12 and gives column 13 the background of cell
                        // [0,0]. Codes "2" to "4" lock column 12 and paint column 13 with RGB
                        // 238,238,238. Any other code leaves both cells as they were.
                        if (lst_a_dr[i].wrwpfljsff == "1")
                        {
                            sv.Cells[i + 7, 5].Text = "自动监测";
                            sv.Cells[i + 7, 12].Locked = false;
                            fpSpread1.ActiveSheet.Cells[i + 7, 13].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                        }
                        else if (lst_a_dr[i].wrwpfljsff == "2")
                        {
                            sv.Cells[i + 7, 5].Text = "监测机构监测";
                            sv.Cells[i + 7, 12].Locked = true;
                            fpSpread1.ActiveSheet.Cells[i + 7, 13].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        else if (lst_a_dr[i].wrwpfljsff == "3")
                        {
                            sv.Cells[i + 7, 5].Text = "物料衡算";
                            sv.Cells[i + 7, 12].Locked = true;
                            fpSpread1.ActiveSheet.Cells[i + 7, 13].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        else if (lst_a_dr[i].wrwpfljsff == "4")
                        {
                            sv.Cells[i + 7, 5].Text = "排污系数";
                            sv.Cells[i + 7, 12].Locked = true;
                            fpSpread1.ActiveSheet.Cells[i + 7, 13].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        // Cheng_kj is called after the branch with the method code, the row and
                        // column 5, so it sees the Tag and text just set.
                        Cheng_kj(lst_a_dr[i].wrwpfljsff, i + 7, 5);
                        sv.Cells[i + 7, 6].Text = lst_a_dr[i].fqpfl.ToString();
                        sv.Cells[i + 7, 7].Text = lst_a_dr[i].scndz.ToString();
                        sv.Cells[i + 7, 9].Text = lst_a_dr[i].jsjs.ToString();
                        sv.Cells[i + 7, 10].Text = lst_a_dr[i].cwxs.ToString();
                        sv.Cells[i + 7, 11].Text = lst_a_dr[i].pwxs.ToString();
                        sv.Cells[i + 7, 13].Text = lst_a_dr[i].wrwpfl.ToString();
                        sv.Cells[i + 7, 14].Text = lst_a_dr[i].wrdlz.ToString();
                        sv.Cells[i + 7, 15].Text = lst_a_dr[i].wrdls.ToString();
                        // Column 12's text is the label that TS_BB_CodeToText.TS_DM_JLDW returns
                        // for pwxs_dw. The next line then sets Value to the raw code, after the
                        // text.
                        sv.Cells[i + 7, 12].Text = TS_BB_CodeToText.TS_DM_JLDW(lst_a_dr[i].pwxs_dw.ToString());
                        sv.Cells[i + 7, 12].Value = lst_a_dr[i].pwxs_dw.ToString();
                        sv.Cells[i + 7, 16].Text = lst_a_dr[i].syyxqq.ToString();
                        sv.Cells[i + 7, 17].Text = lst_a_dr[i].syyxqz.ToString();
                    }
                }
            }
            // The status call runs after the import whether or not a header was found.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        /// <summary>
        /// 10121002导入数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadTS_HBS_10121002_dr(SheetView sv)
        {
            // The same eight-row trim as the 10121001 import leaves row 7 as the only data row.
            if (fpSpread1.ActiveSheet.RowCount > 8)
            {
                fpSpread1.ActiveSheet.RemoveRows(8, fpSpread1.ActiveSheet.RowCount - 8);
            }
            SetPeriodCombo(7);
            // Unlike the 10121001 import, this loader does not call StopCellEditing before
            // rewriting the sheet.
            fpSpread1.ActiveSheet.Cells[7, 5].CellType = this.ComboBoxCellType();
            // The taxpayer id sits in column 10 of row 3 for this table, one column further right
            // than in 10121001.
            fpSpread1.ActiveSheet.Cells[3, 10].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[3, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = periodStart.Substring(0, 4) + "年" + periodStart.Substring(4, 2) + "月" + periodStart.Substring(6, 2) + "日 至 "
                    + periodEnd.Substring(0, 4) + "年" + periodEnd.Substring(4, 2) + "月" + periodEnd.Substring(6, 2) + "日";
            fpSpread1.ActiveSheet.Cells[7, 5].Value = "";
            fpSpread1.ActiveSheet.Cells[7, 3].Text = "";//污染物
            fpSpread1.ActiveSheet.Cells[7, 3].Tag = "";//污染物
            TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121002, strSQ);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;//[公式检验]按钮选中
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;//[公式检验]按钮不选中
                    tsbFormula_CheckedChanged(null, null);
                }
                // lst_w_dr must not be null here; only its Count is checked. As with the other
                // import, rows are written only when a header exists.
                if (lst_w_dr.Count > 0)
                {
                    for (int i = 0; i <= lst_w_dr.Count - 1; i++)
                    {
                        if (i > 0)//从第二行起加行
                        {
                            Add_line_10121001();
                        }
                        SetPeriodCombo(i + 7);
                        sv.Cells[i + 7, 0].Text = lst_w_dr[i].yf;
                        sv.Cells[i + 7, 1].Text = lst_w_dr[i].sybh;
                        sv.Cells[i + 7, 2].Text = lst_w_dr[i].pfkmc;
                        sv.Cells[i + 7, 3].Text = lst_w_dr[i].zspm_mc;
                        sv.Cells[i + 7, 3].Tag = lst_w_dr[i].zspm;
                        sv.Cells[i + 7, 4].Text = lst_w_dr[i].zszm_mc;
                        sv.Cells[i + 7, 4].Tag = lst_w_dr[i].zszm;
                        // Here the method code goes into Value rather than Tag, unlike the other
                        // loaders.
                        sv.Cells[i + 7, 5].Value = lst_w_dr[i].wrwpfljsff;
                        // For this table the lock and colour pair is columns 13 and 14, one column
                        // right of the 10121001 layout. Code "1" unlocks column 13 and resets
                        // column 14's background; codes "2" to "4" lock column 13 and paint column
                        // 14 grey.
                        if (lst_w_dr[i].wrwpfljsff == "1")
                        {
                            sv.Cells[i + 7, 5].Text = "自动监测";
                            sv.Cells[i + 7, 13].Locked = false;
                            fpSpread1.ActiveSheet.Cells[i + 7, 14].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                        }
                        else if (lst_w_dr[i].wrwpfljsff == "2")
                        {
                            sv.Cells[i + 7, 5].Text = "监测机构监测";
                            sv.Cells[i + 7, 13].Locked = true;
                            fpSpread1.ActiveSheet.Cells[i + 7, 14].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        else if (lst_w_dr[i].wrwpfljsff == "3")
                        {
                            sv.Cells[i + 7, 5].Text = "物料衡算";
                            sv.Cells[i + 7, 13].Locked = true;
                            fpSpread1.ActiveSheet.Cells[i + 7, 14].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        else if (lst_w_dr[i].wrwpfljsff == "4")
                        {
                            sv.Cells[i + 7, 5].Text = "排污系数";
                            sv.Cells[i + 7, 13].Locked = true;
                            fpSpread1.ActiveSheet.Cells[i + 7, 14].BackColor = Color.FromArgb(238, 238, 238);
                        }
                        // Cheng_kj receives the same method code, row and column 5 as in the
                        // 10121001 import.
                        Cheng_kj(lst_w_dr[i].wrwpfljsff, i + 7, 5);
                        sv.Cells[i + 7, 6].Text = lst_w_dr[i].fspfl.ToString();
                        sv.Cells[i + 7, 7].Text = lst_w_dr[i].scndz.ToString();
                        sv.Cells[i + 7, 9].Text = lst_w_dr[i].jsjs.ToString();
                        sv.Cells[i + 7, 10].Text = lst_w_dr[i].cwxs.ToString();
                        sv.Cells[i + 7, 11].Text = lst_w_dr[i].pwxs.ToString();
                        // Column 13 shows the label for dw and keeps the raw code in Tag; this
                        // write happens after the lock state of column 13 was set above.
                        sv.Cells[i + 7, 13].Text = TS_BB_CodeToText.TS_DM_JLDW(lst_w_dr[i].dw.ToString());
                        sv.Cells[i + 7, 13].Tag = lst_w_dr[i].dw.ToString();
                        sv.Cells[i + 7, 14].Text = lst_w_dr[i].wrwpfl.ToString();
                        sv.Cells[i + 7, 15].Text = lst_w_dr[i].wrdlz.ToString();
                        sv.Cells[i + 7, 16].Text = lst_w_dr[i].wrdls.ToString();
                        // Column 12 gets the label for pwxs_dw as text, then the raw code as
                        // Value, in the same order as in the 10121001 import.
                        sv.Cells[i + 7, 12].Text = TS_BB_CodeToText.TS_DM_JLDW(lst_w_dr[i].pwxs_dw.ToString());
                        sv.Cells[i + 7, 12].Value = lst_w_dr[i].pwxs_dw.ToString();
                        sv.Cells[i + 7, 17].Text = lst_w_dr[i].syyxqq.ToString();
                        sv.Cells[i + 7, 18].Text = lst_w_dr[i].syyxqz.ToString();
                    }
                }
            }
            // The status call ends this loader on every path.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        /// <summary>
        /// 10121005导入减免数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadTS_HBS_10121005_dr(SheetView sv)
        {
            // The sheet is trimmed to seven rows, indices 0 to 6, because this table's data starts
            // at row 6. For example, 10 rows lose 3 starting at index 7.
            if (fpSpread1.ActiveSheet.RowCount > 7)
            {
                fpSpread1.ActiveSheet.RemoveRows(7, fpSpread1.ActiveSheet.RowCount - 7);
            }
            // No combo-box reset or row clearing is done here; row 6 keeps whatever it held until
            // a record overwrites it.
            SetPeriodCombo(6);
            fpSpread1.ActiveSheet.Cells[2, 10].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[1, 1].Text = periodStart.Substring(0, 4) + "年" + periodStart.Substring(4, 2) + "月" + periodStart.Substring(6, 2) + "日 至 "
                    + periodEnd.Substring(0, 4) + "年" + periodEnd.Substring(4, 2) + "月" + periodEnd.Substring(6, 2) + "日";
            // The header lookup uses table number 10121005, while the rows come from
            // ExemptionRecords.
            TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121005, strSQ);
            if (model != null)
            {
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;//[公式检验]按钮选中
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;//[公式检验]按钮不选中
                    tsbFormula_CheckedChanged(null, null);
                }
                // Of the import lists, only ExemptionRecords is checked for null; a null or empty
                // list writes no rows, and the sheet keeps only the trimmed template rows.
                if (ExemptionRecords != null)
                {
                    if (ExemptionRecords.Count > 0)
                    {
                        // Record i is written to row i + 6, with a row added before each record
                        // after the first.
                        for (int i = 0; i <= ExemptionRecords.Count - 1; i++)
                        {
                            if (i > 0)//从第二行起加行
                            {
                                Add_line_10121001();
                            }
                            SetPeriodCombo(i + 6);
                            sv.Cells[i + 6, 0].Text = ExemptionRecords[i].yf;
                            sv.Cells[i + 6, 1].Text = ExemptionRecords[i].sybh;
                            sv.Cells[i + 6, 2].Text = ExemptionRecords[i].pfkmc;
                            sv.Cells[i + 6, 3].Text = ExemptionRecords[i].zspm_mc;
                            sv.Cells[i + 6, 3].Tag = ExemptionRecords[i].zspm;
                            sv.Cells[i + 6, 4].Text = ExemptionRecords[i].zszm_mc;
                            sv.Cells[i + 6, 4].Tag = ExemptionRecords[i].zszm;
                            // The method code is stored in Tag before the label is chosen, as in
                            // the stored 10121005 loader.
                            sv.Cells[i + 6, 5].Tag = ExemptionRecords[i].wrwpfljsff.ToString();
                            if (ExemptionRecords[i].wrwpfljsff == "1")
                            {
                                sv.Cells[i + 6, 5].Text = "自动监测";
                            }
                            else if (ExemptionRecords[i].wrwpfljsff == "2")
                            {
                                sv.Cells[i + 6, 5].Text = "监测机构监测";
                            }
                            else if (ExemptionRecords[i].wrwpfljsff == "3")
                            {
                                sv.Cells[i + 6, 5].Text = "物料衡算";
                            }
                            else if (ExemptionRecords[i].wrwpfljsff == "4")
                            {
                                sv.Cells[i + 6, 5].Text = "排污系数";
                            }
                            else if (ExemptionRecords[i].wrwpfljsff == "")
                            {
                                // An empty method code unlocks columns 12 and 13 and gives them
                                // the background of cell [0,0]. Other codes leave those cells as
                                // they were.
                                fpSpread1.ActiveSheet.Cells[i + 6, 12].Locked = false;
                                fpSpread1.ActiveSheet.Cells[i + 6, 12].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                                fpSpread1.ActiveSheet.Cells[i + 6, 13].Locked = false;
                                fpSpread1.ActiveSheet.Cells[i + 6, 13].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                            }
                            sv.Cells[i + 6, 6].Text = ExemptionRecords[i].dyyxyjz.ToString();
                            sv.Cells[i + 6, 7].Text = ExemptionRecords[i].zgrjz.ToString();
                            sv.Cells[i + 6, 9].Text = ExemptionRecords[i].bz1.ToString();
                            sv.Cells[i + 6, 10].Text = ExemptionRecords[i].bzndz.ToString();
                            sv.Cells[i + 6, 11].Text = ExemptionRecords[i].wrwpfl.ToString();
                            // Each of the seven jmdm codes maps to the same texts as in the stored
                            // 10121005 loader; an unknown code leaves column 12's text unchanged.
                            if (ExemptionRecords[i].jmdm == "0016064001")
                            {
                                sv.Cells[i + 6, 12].Text = "农业生产（不包括规模化养殖）排放应税污染物的暂予免征环境保护税-《中华人民共和国环境保护税法》 中华人民共和国主席令第61号第十二条第（一）款";
                            }
                            else if (ExemptionRecords[i].jmdm == "0016064002")
                            {
                                sv.Cells[i + 6, 12].Text = "机动车、铁路机车、非道路移动机械、船舶和航空器等流动污染源排放应税污染物的暂予免征环境保护税-《中华人民共和国环境保护税法》 中华人民共和国主席令第61号第十二条第（二）款";
                            }
                            else if (ExemptionRecords[i].jmdm == "0016064003")
                            {
                                sv.Cells[i + 6, 12].Text = "依法设立的城乡污水集中处理、生活垃圾集中处理场所排放相应应税污染物，不超过国家和地方规定的排放标准的暂予免征环境保护税-《中华人民共和国环境保护税法》 中华人民共和国主席令第61号第十二条第（三）款";
                            }
                            else if (ExemptionRecords[i].jmdm == "0016064004")
                            {
                                sv.Cells[i + 6, 12].Text = "纳税人综合利用的固体废物，符合国家和地方环境保护标准的暂予免征环境保护税-《中华人民共和国环境保护税法》 中华人民共和国主席令第61号第十二条第（四）款";
                            }
                            else if (ExemptionRecords[i].jmdm == "0016064005")
                            {
                                sv.Cells[i + 6, 12].Text = "国务院批准免税的其他情形暂予免征环境保护税-《中华人民共和国环境保护税法》 中华人民共和国主席令第61号第十二条第（五）款";
                            }
                            else if (ExemptionRecords[i].jmdm == "0016064006")
                            {
                                sv.Cells[i + 6, 12].Text = "纳税人排放应税大气污染物或者水污染物的浓度值低于国家和地方规定的污染物排放标准百分之三十的减征环境保护税-《中华人民共和国环境保护税法》 中华人民共和国主席令第61号第十三条";
                            }
                            else if (ExemptionRecords[i].jmdm == "0016064007")
                            {
                                sv.Cells[i + 6, 12].Text = "纳税人排放应税大气污染物或者水污染物的浓度值低于国家和地方规定的污染物排放标准百分之五十的减征环境保护税-《中华人民共和国环境保护税法》 中华人民共和国主席令第61号第十三条";
                            }
                            // The jmdm code is kept in Tag for every record, whether or not a text
                            // matched.
                            sv.Cells[i + 6, 12].Tag = ExemptionRecords[i].jmdm;
                            sv.Cells[i + 6, 13].Text = ExemptionRecords[i].jmwrdls.ToString();
                            sv.Cells[i + 6, 14].Text = ExemptionRecords[i].dwse.ToString();
                            sv.Cells[i + 6, 15].Text = ExemptionRecords[i].byjmse.ToString();
                            sv.Cells[i + 6, 16].Text = ExemptionRecords[i].je1.ToString();
                            sv.Cells[i + 6, 17].Text = ExemptionRecords[i].bz2.ToString();
                        }
                    }
                }
            }
            // The status call ends the import on every path, including when no header was found.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }
    }
}
