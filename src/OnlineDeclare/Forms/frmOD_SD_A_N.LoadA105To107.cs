/*
 * Fills several annual income-tax declaration sheets (FarPoint SheetViews) with saved data for the
 * current taxpayer and declaration year. Each loader looks up a saved report header record by
 * taxpayer number, a numeric sheet code and OD_SB_Date.YearString. When a record exists, the
 * loader restores the formula-check button from its SFGSJY flag and copies the detail rows keyed
 * by the record's BXH into fixed cell positions. When no record exists, it switches formula
 * checking on and leaves the template values. Every branch calls tsbFormula_CheckedChanged right
 * after setting tsbFormula.Checked, so the chosen formula mode is applied before or instead of any
 * cell loading.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.OnlineDeclare.Model.SD;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model.SoftParam;
using Pelbevio.eTax.Common.DBUtility;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms {
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData {
        /// <summary>
        /// Writes the taxpayer number into the header cell and appends a fill date. The date is the
        /// saved record's LRSJ when a record exists, and today's date otherwise. Saved JE values
        /// then go into column 2 in the order GetModelList returns them. Position comes only from
        /// list order, so a change in query ordering moves values between rows.
        /// </summary>
        private void Load_SD_A_N_105110(SheetView sv) {
            string year = OD_SB_Date.YearString;
            OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105110, year);
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (bb_bsy != null)
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(bb_bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (bb_bsy != null)
            {
                // SFGSJY equal to 1 turns formula checking on, and any other value turns it off.
                // The handler is called directly with null sender and args, so it must not depend
                // on them. Calling it directly also applies the mode when Checked already held the
                // value.
                if (bb_bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // The filter is built by appending BXH to the text, so BXH must print as a valid
                // literal for the query.
                IList<OD_SD_A_N_105110> n105110List = BLLInstance.CreateOD_SD_A_N_105110().GetModelList("BXH = " + bb_bsy.BXH);
                // The loop index is 1-based, so list item 0 lands in row 3. For example, 4 saved
                // rows fill rows 3 to 6.
                for (int i = 1; i <= n105110List.Count; ++i)
                {
                    sv.Cells[i + 2, 2].Text = n105110List[i - 1].JE.ToString();
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Writes the taxpayer number and name as two header lines, with no fill date. Unlike the
        /// 105110 loader, each saved row is placed by its own LC value at row LC + 4, so list order
        /// does not matter. For example, LC 1 goes to row 5 and LC 12 goes to row 16.
        /// </summary>
        private void Load_SDS_A_N_105120(SheetView sv)
        {
            string year = OD_SB_Date.YearString;
            OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000008, year);
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            sv.Cells[2, 0].Text = "纳税人名称：" + PublicInfo.Sys_Comp.NSRMC;

            if (bb_bsy != null)
            {
                if (bb_bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SDSAN2017_A105120> n105120List = BLLInstance.CreateOD_SDSAN2017_A105120().GetModelList("BXH = " + bb_bsy.BXH);
                for (int i = 0; i < n105120List.Count; ++i)
                {
                    int j = n105120List[i].LC;
                    // Template cells whose text contains the marker are kept and not overwritten.
                    // Columns 4 and 5 are tested for "--" and column 6 for "*", so a saved value
                    // only reaches cells the template leaves open.
                    if (!sv.Cells[j + 4, 4].Text.Contains("--"))
                    {
                        sv.Cells[j + 4, 4].Text = n105120List[i].ZZJE.ToString();
                    }
                    if (!sv.Cells[j + 4, 5].Text.Contains("--"))
                    {
                        sv.Cells[j + 4, 5].Text = n105120List[i].SSJE.ToString();
                    }
                    if (!sv.Cells[j + 4, 6].Text.Contains("*"))
                    {
                        sv.Cells[j + 4, 6].Text = n105120List[i].NSTZJE.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Adds the same header and fill-date rule as the 105110 loader. It also fills a year
        /// column of eleven consecutive years in rows 6 to 16 of column 2, ending at a base year.
        /// With base 2020, i = 1 writes 2020 − 10 = 2010 to row 6, and i = 11 writes 2020 to row
        /// 16.
        /// </summary>
        private void Load_SD_A_N_106000(SheetView sv) {
            string year = OD_SB_Date.YearString;
            OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40106000, year);
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            if (bb_bsy != null)
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", Convert.ToDateTime(bb_bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[1, 0].Text += "   " + string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (bb_bsy != null)
            {
                if (bb_bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // The base year comes from a second header record (sheet code 400000) and its
                // FM0000 item with key 1. The first four characters of that item's CValue are
                // used. CValue must print at least four digits, because Substring and int.Parse
                // throw otherwise.
                OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 400000, year);
                if (bsy != null)
                {
                    OD_SD_A_N_FM0000 nFM0000 = BLLInstance.CreateOD_SD_A_N_FM0000().GetModel(bsy.BXH, 1);
                    if (nFM0000 != null)
                    {
                        string SSND = nFM0000.CValue.ToString().Substring(0, 4);
                        for (int i = 1; i <= 11; i++)
                        {
                            sv.Cells[i + 5, 2].Text = (int.Parse(SSND) - (11 - i)).ToString();
                        }
                    }
                    else
                    {
                        // Without that item, the base year is the declaration year string with
                        // every "G" removed. The remainder must parse as an integer.
                        string SSND = year;
                        if (year.Contains("G"))
                        {
                            SSND = SSND.Replace("G", "");
                        }
                        for (int i = 1; i <= 11; i++)
                        {
                            sv.Cells[i + 5, 2].Text = (int.Parse(SSND) - (11 - i)).ToString();
                        }
                    }
                }
                else
                {
                    // The same declaration-year fallback is used when the 400000 record itself is
                    // missing.
                    string SSND = year;
                    if (year.Contains("G"))
                    {
                        SSND = SSND.Replace("G", "");
                    }
                    for (int i = 1; i <= 11; i++)
                    {
                        sv.Cells[i + 5, 2].Text = (int.Parse(SSND) - (11 - i)).ToString();
                    }
                }
                // Saved row i goes to sheet row 6 + i, columns 3 to 12. Each cell is skipped when
                // its text is exactly "*". This is an exact match, unlike the Contains test in the
                // 105120 loader, so cells holding "*" plus other text are overwritten.
                IList<OD_SDSAN2019_A106000> n106000List = BLLInstance.CreateOD_SDSAN2019_A106000().GetModelList("BXH = " + bb_bsy.BXH);
                for (int i = 0; i < n106000List.Count; i++)
                {
                    if (sv.Cells[6 + i, 3].Text!="*")
                    {
                        sv.Cells[6 + i, 3].Text = n106000List[i].DNJNSDE2.ToString();
                    }
                    if (sv.Cells[6 + i, 4].Text != "*")
                    {
                        sv.Cells[6 + i, 4].Text = n106000List[i].FLZCDKSE3.ToString();
                    }
                    if (sv.Cells[6 + i, 5].Text != "*")
                    {
                        sv.Cells[6 + i, 5].Text = n106000List[i].KMBNX5N4.ToString();
                    }
                    if (sv.Cells[6 + i, 6].Text != "*")
                    {
                        sv.Cells[6 + i, 6].Text = n106000List[i].KMBNX10N5.ToString();
                    }
                    if (sv.Cells[6 + i, 7].Text != "*")
                    {
                        sv.Cells[6 + i, 7].Text = n106000List[i].MBKSQYLX6.ToString();
                    }
                    if (sv.Cells[6 + i, 8].Text != "*")
                    {
                        sv.Cells[6 + i, 8].Text = n106000List[i].DNKSE7.ToString();
                    }
                    if (sv.Cells[6 + i, 9].Text != "*")
                    {
                        sv.Cells[6 + i, 9].Text = n106000List[i].DNDMBDKSE8.ToString();
                    }
                    if (sv.Cells[6 + i, 10].Text != "*")
                    {
                        sv.Cells[6 + i, 10].Text = n106000List[i].SYJNSDMB9.ToString();
                    }
                    if (sv.Cells[6 + i, 11].Text != "*")
                    {
                        sv.Cells[6 + i, 11].Text = n106000List[i].SYJWSDMB10.ToString();
                    }
                    if (sv.Cells[6 + i, 12].Text != "*")
                    {
                        sv.Cells[6 + i, 12].Text = n106000List[i].DNKJZYHNDMBDKSE11.ToString();
                    }
                }
                // Assumes at least one saved row, because the total is read from the first row's
                // HJ into row 17, column 12.
                sv.Cells[17, 12].Text = n106000List[0].HJ.ToString();
                // Runs only after every saved value and the total are in place, so it sees the
                // fully loaded cells. The arguments are passed as they stand.
                this.changeEventTrigger(7, 9);
            }
            else
            {
                // With no saved record, LoadSQSJ runs first and formula checking is switched on.
                // The year column is written afterwards, so rows 6 to 16 of column 2 end up
                // holding the computed years whatever ran before.
                LoadSQSJ();
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 400000, year);
                if (bsy != null)
                {
                    OD_SD_A_N_FM0000 nFM0000 = BLLInstance.CreateOD_SD_A_N_FM0000().GetModel(bsy.BXH, 1);
                    if (nFM0000 != null)
                    {
                        string SSND = nFM0000.CValue.ToString().Substring(0, 4);
                        for (int i = 1; i <= 11; i++)
                        {
                            sv.Cells[i + 5, 2].Text = (int.Parse(SSND) - (11 - i)).ToString();
                        }
                    }
                    else
                    {
                        string SSND = year;
                        if (year.Contains("G"))
                        {
                            SSND = SSND.Replace("G", "");
                        }
                        for (int i = 1; i <= 11; i++)
                        {
                            sv.Cells[i + 5, 2].Text = (int.Parse(SSND) - (11 - i)).ToString();
                        }
                    }
                }
                else
                {
                    string SSND = year;
                    if (year.Contains("G"))
                    {
                        SSND = SSND.Replace("G", "");
                    }
                    for (int i = 1; i <= 11; i++)
                    {
                        sv.Cells[i + 5, 2].Text = (int.Parse(SSND) - (11 - i)).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the number and name header lines. Saved JE values then go into column 2 in list
        /// order, with item 0 in row 4. For example, 3 rows fill rows 4 to 6.
        /// </summary>
        private void Load_SD_A_N_107010(SheetView sv)
        {
            string year = OD_SB_Date.YearString;
            OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000009, year);
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            sv.Cells[2, 0].Text = "纳税人名称：" + PublicInfo.Sys_Comp.NSRMC;
            if (bb_bsy != null)
            {
                if (bb_bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SDSAN2017_A107010> n107010List = BLLInstance.CreateOD_SDSAN2017_A107010().GetModelList("BXH = " + bb_bsy.BXH);
                for (int i = 0; i < n107010List.Count; ++i)
                {
                    sv.Cells[i + 4, 2].Text = n107010List[i].JE.ToString();
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Loads a sheet with a variable number of detail lines starting at row 6. It has no header
        /// text. When no record exists, row 6, column 5 gets today's date and formula checking is
        /// switched on.
        /// </summary>
        private void Load_SD_A_N_107011(SheetView sv) {
            string year = OD_SB_Date.YearString;
            OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000010, year);
            if (bb_bsy != null)
            {
                if (bb_bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SDSAN2017_A107011> n107011List = BLLInstance.CreateOD_SDSAN2017_A107011().GetModelList("BXH = " + bb_bsy.BXH);
                if (n107011List != null)
                {
                    // Calls AddLineSDS2017A10711 one time fewer than the count, so the template
                    // must already hold one detail line. For example, 3 saved rows lead to 2 added
                    // lines, and data fills rows 6 to 8. An empty list adds nothing.
                    for (int i = 0; i < n107011List.Count - 1; i++)
                    {
                        AddLineSDS2017A10711();
                    }
                    for (int i = 0; i < n107011List.Count; i++)
                    {
                        // Each saved row fills columns 1 to 17 of row i + 6. Every field is turned
                        // into text with ToString, so none of them may be null.
                        sv.Cells[i + 6, 1].Text = n107011List[i].BTZQY.ToString();
                        sv.Cells[i + 6, 2].Text = n107011List[i].NSRSBH.ToString();
                        sv.Cells[i + 6, 3].Text = n107011List[i].TZXZ.ToString();
                        sv.Cells[i + 6, 4].Text = n107011List[i].TZCB.ToString();
                        sv.Cells[i + 6, 5].Text = n107011List[i].TZBL.ToString();
                        sv.Cells[i + 6, 6].Text = n107011List[i].BTZQYZGSJ.ToString();
                        sv.Cells[i + 6, 7].Text = n107011List[i].YGDGSYXHLSYJE.ToString();
                        sv.Cells[i + 6, 8].Text = n107011List[i].FDDBTZQYQSSYZC.ToString();
                        sv.Cells[i + 6, 9].Text = n107011List[i].BQSQYWFPLRGJBF.ToString();
                        sv.Cells[i + 6, 10].Text = n107011List[i].YQRDGXSD.ToString();
                        sv.Cells[i + 6, 11].Text = n107011List[i].BTZQYCHHJSTZQDDZC.ToString();
                        sv.Cells[i + 6, 12].Text = n107011List[i].JSTZBL.ToString();
                        sv.Cells[i + 6, 13].Text = n107011List[i].SHCSTZCB.ToString();
                        sv.Cells[i + 6, 14].Text = n107011List[i].QDZCZCGHSTZCBDBF.ToString();
                        sv.Cells[i + 6, 15].Text = n107011List[i].CHHJSTZYXYWFPLRHLJYYGJ.ToString();
                        sv.Cells[i + 6, 16].Text = n107011List[i].YQRGXSD.ToString();
                        sv.Cells[i + 6, 17].Text = n107011List[i].HJ17LINE.ToString();
                    }
                }
                else
                {
                    // A null list gets the same default as a missing record: today's date in row
                    // 6, column 5.
                    sv.Cells[6, 5].Text = System.DateTime.Now.ToString("yyyy-MM-dd");
                }
                // The Count > 0 guard is required because the summary values are read from the
                // last element at index Count − 1.
                if (n107011List != null && n107011List.Count > 0)
                {
                    // The three summary rows follow the detail lines, at rows Count + 6 to Count +
                    // 8 of column 17. They move down as lines are added. For example, with 3 saved
                    // rows they are rows 9, 10 and 11, and all three values come from the last
                    // saved row.
                    sv.Cells[n107011List.Count + 6, 17].Text = n107011List[n107011List.Count - 1].HJ2GPTZ.ToString();
                    sv.Cells[n107011List.Count + 7, 17].Text = n107011List[n107011List.Count - 1].QZGPTZHGTHG.ToString();
                    sv.Cells[n107011List.Count + 8, 17].Text = n107011List[n107011List.Count - 1].QZGPTZSGTHG.ToString();
                }
            }
            else
            {
                sv.Cells[6, 5].Text = System.DateTime.Now.ToString("yyyy-MM-dd");
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Restores formula mode like the other loaders. It then copies saved JE values in list
        /// order into column 2, starting at row 4. The loop bound Count − 1 with &lt;= is the same
        /// as &lt; Count, and a null list writes nothing.
        /// </summary>
        private void Load_SD_A_N_107012(SheetView sv) {
            string year = OD_SB_Date.YearString;
            OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000011, year);
            if (bb_bsy != null)
            {
                if (bb_bsy.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_SDSAN2017_A107012> n107012List = BLLInstance.CreateOD_SDSAN2017_A107012().GetModelList("BXH = " + bb_bsy.BXH);
                if (n107012List != null)
                {
                    for (int i = 0; i <= n107012List.Count - 1; i++)
                    {
                        sv.Cells[i + 4, 2].Text = n107012List[i].JE.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
    }
}
