/*
 * Copies what the user typed on the active environmental-tax page into the form's record lists so
 * they can be sent on. The outlet, emission-limit and coefficient pages each either build a fresh
 * list, when nothing has been loaded, or merge the rows into the loaded list by matching a key
 * held in a cell or in its Tag. The solid-waste and noise pages are passed to their own packing
 * methods. The outlet header, kept at index 0 of list_hbs_10121021_main, is state shared across
 * pages: its hbsjcxxuuid is copied into coefficient and solid-waste records, so the header must
 * exist before those pages are saved.
 */
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxService.IBLL;
using System.IO;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using FarPoint.Win.Spread.CellType;


namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_CJB : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Saves the active spreadsheet page into the in-memory lists for that page. The sheet's
        /// Tag is cast to int and picks the page: 10121021 outlets and permits, 10121022 emission
        /// limits, 10121023 solid waste, 10121024 noise, and 10121025 emission coefficients. It
        /// returns false only when the solid-waste page holds no pending change. Any other tag
        /// falls through and returns true without touching data.
        /// </summary>
        private bool Data_Transfer()
        {
            // sheetview and fpSpread1.ActiveSheet refer to the same sheet object, and the code
            // below uses both names interchangeably.
            FarPoint.Win.Spread.SheetView sheetview = fpSpread1.ActiveSheet;
            // The combo-list XML is resolved under the application startup folder. Load throws if
            // the file is absent, so a missing file aborts the save before any list changes.
            string fileName = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst.xml");
            XmlDocument doc = new XmlDocument();

            doc.Load(fileName);

            //代保存数据 ----10121021

            List<TaxSourceRecord> list21_save = new List<TaxSourceRecord>();
            // Used only when no header is loaded; after one record is added it becomes
            // list_hbs_10121021_main.
            List<TS_HBS_10121021_MAIN> list21_main_save = new List<TS_HBS_10121021_MAIN>();

            //代保存数据 ----10121022

            List<TS_HBS_10121022> list22_save = new List<TS_HBS_10121022>();


            //代保存数据 ----10121023

            List<TS_HBS_10121023_FZSS> list23_fzss_save = new List<TS_HBS_10121023_FZSS>();
            List<TS_HBS_10121023_GTFW> list23_gtfw_save = new List<TS_HBS_10121023_GTFW>();
            List<TS_HBS_10121023_JSWT> list23_jswt_save = new List<TS_HBS_10121023_JSWT>();
            List<TS_HBS_10121023_MAIN> list23_main_save = new List<TS_HBS_10121023_MAIN>();

            //代保存数据 ----10121024

            List<TS_HBS_10121024> list24_save = new List<TS_HBS_10121024>();

            //代保存数据 ----10121025

            List<TS_HBS_10121025> list25_save = new List<TS_HBS_10121025>();



            // The cast to int throws if the active sheet's Tag is null or not a boxed int, so
            // every page must be tagged when it is built.
            if ((int)fpSpread1.ActiveSheet.Tag == 10121021)
            {
                // A null loaded list means nothing has come back from the server for this page
                // yet. Every data row is then built as a new record. Otherwise rows are merged
                // into the loaded list.
                if (list_hbs_10121021 == null)
                {
                    // The null check lets the first save run before any selection list exists.
                    if (list_hbs_10121021_select != null)
                    {
                        // This empties the previous selection before it is replaced. If the
                        // selection shares its instance with another list, that list is emptied
                        // too.
                        list_hbs_10121021_select.Clear();
                    }
                    #region 添加
                    // Data rows start at row 5, after the header block. The bound RowCount - 5
                    // leaves the trailing rows out, and the signer name is read from RowCount - 2.
                    // With 20 rows, rows 5 to 15 are read.
                    for (int i = 5; i <= sheetview.RowCount - 5; i++)
                    {
                        string jd = "0";
                        string jd1 = "";
                        string wd = "0";
                        string wd1 = "";

                        // Both tests compare against the same value, since "" and string.Empty are
                        // equal strings, so the branch runs exactly when the cell text is not
                        // empty. An empty cell leaves jd at "0" and jd1 empty.
                        if (sheetview.Cells[i, 13].Text != "" || sheetview.Cells[i, 13].Text != string.Empty)
                        {
                            // The longitude cell holds its code in Tag and its display name in
                            // Text. The code stays "0" unless this branch runs, so JD converts to
                            // 0 for that default. Tag must be non-null whenever this branch is
                            // entered.
                            jd = sheetview.Cells[i, 13].Tag.ToString();
                            jd1 = sheetview.Cells[i, 13].Text.ToString();
                        }

                        if (sheetview.Cells[i, 14].Text != "" || sheetview.Cells[i, 14].Text != string.Empty)
                        {
                            // The latitude cell follows the same Tag and Text pairing as the
                            // longitude cell, defaulting to "0" and an empty name.
                            wd = sheetview.Cells[i, 14].Tag.ToString();
                            wd1 = sheetview.Cells[i, 14].Text.ToString();
                        }

                        // PFKDL calls Value.ToString() on column 4, so that cell needs a value.
                        // Convert.ToDecimal throws if a coordinate Tag is not a number; a Tag of
                        // "116.5" gives 116.5.
                        TaxSourceRecord list21_one = new TaxSourceRecord();

                        // Combo columns 10, 11, 19 and 20 call Tag.ToString() without a null
                        // check, so these cells need a Tag on every data row. Columns 15 to 18 are
                        // converted from display text to codes through the named combo lists.
                        list21_one = new TaxSourceRecord()
                        {
                            PWXKZBH = sheetview.Cells[i, 0].Text.Trim(),
                            SCJYCSDZ = sheetview.Cells[i, 1].Text.Trim(),
                            XKZYXQXQ = sheetview.Cells[i, 2].Text,
                            XKZYXQXZ = sheetview.Cells[i, 3].Text,
                            PFKDL = TS_SX_TextToCode.TS_NULLToEmpty(sheetview.Cells[i, 4].Value.ToString()),
                            SYBH = sheetview.Cells[i, 5].Text.Trim(),
                            SYYXQXQ = sheetview.Cells[i, 6].Text.Trim(),
                            SYYXQXZ = sheetview.Cells[i, 7].Text.Trim(),
                            PFKBH = sheetview.Cells[i, 8].Text.Trim(),
                            PFKMC = sheetview.Cells[i, 9].Text.Trim(),
                            XZQH = sheetview.Cells[i, 10].Tag.ToString(),
                            YL1 = sheetview.Cells[i, 10].Text.ToString(),
                            JDXZ = sheetview.Cells[i, 11].Tag.ToString(),
                            YL2 = sheetview.Cells[i, 11].Text.ToString(),
                            PFKWZ = sheetview.Cells[i, 12].Text.Trim(),
                            JD_MC = jd1,
                            JD = Convert.ToDecimal(jd),
                            WD_MC = wd1,
                            WD = Convert.ToDecimal(wd),
                            PFFS = TS_BB_TextToCode.TS_ComlLstData("HBS_PFFS", TS_BB_TextToCode.TS_ObjectToString(sheetview.Cells[i, 15].Value)),
                            PSQX = TS_BB_TextToCode.TS_ComlLstData("HBS_PFQX", TS_BB_TextToCode.TS_ObjectToString(sheetview.Cells[i, 16].Value)),
                            XKZGKYQ = TS_BB_TextToCode.TS_ComlLstData("HBS_XKZGKYQ", TS_BB_TextToCode.TS_ObjectToString(sheetview.Cells[i, 17].Value)),
                            DQWRWPFKLB = TS_BB_TextToCode.TS_ComlLstData("HBS_PFKLB", TS_BB_TextToCode.TS_ObjectToString(sheetview.Cells[i, 18].Value)),
                            HJBHZGBM = sheetview.Cells[i, 19].Tag.ToString(),
                            YL3 = sheetview.Cells[i, 19].Text.Trim(),
                            ZGSWJ = sheetview.Cells[i, 20].Tag.ToString(),
                            czfs = sheetview.Cells[i, 21].Text.ToString(),
                            hbsjcxxuuid = "",
                            pfkwybm = "",
                            sbbz = "",
                            syuuid = "",
                            xkzfbwybm = "",
                            yxbz = "Y",
                            wbjhpfkuuid = sheetview.Cells[i, 1].Tag == null ? "" : sheetview.Cells[i, 1].Tag.ToString()
                        };
                        // Records keep sheet order, one per data row; the loop skips no row.
                        list21_save.Add(list21_one);
                    }
                    // The selection now refers to the freshly built list rather than a copy of it.
                    list_hbs_10121021_select = list21_save;
                    #endregion
                }
                else
                {
                    #region 修改
                    // In update mode the selection is the same list instance as the loaded data.
                    // Adds and in-place edits below change list_hbs_10121021 directly.
                    list_hbs_10121021_select = list_hbs_10121021;
                    // Rows are scanned over the same range as in the add branch, from row 5 to
                    // RowCount - 5.
                    for (int i = 5; i <= sheetview.RowCount - 5; i++)
                    {
                        // A row with an empty column 5 (SYBH) is treated as new and appended. A
                        // row that has one is matched to existing records by that number.
                        if (fpSpread1.ActiveSheet.Cells[i, 5].Text == "" || fpSpread1.ActiveSheet.Cells[i, 5].Text == string.Empty)
                        {

                            // A new row is built exactly as in the add branch, with empty ids and
                            // yxbz "Y".
                            string jd = "0";
                            string jd1 = "";
                            string wd = "0";
                            string wd1 = "";

                            if (sheetview.Cells[i, 13].Text != "" || sheetview.Cells[i, 13].Text != string.Empty)
                            {
                                jd = sheetview.Cells[i, 13].Tag.ToString();
                                jd1 = sheetview.Cells[i, 13].Text.ToString();
                            }

                            if (sheetview.Cells[i, 14].Text != "" || sheetview.Cells[i, 14].Text != string.Empty)
                            {
                                wd = sheetview.Cells[i, 14].Tag.ToString();
                                wd1 = sheetview.Cells[i, 14].Text.ToString();
                            }
                            TaxSourceRecord list21_one = new TaxSourceRecord();

                            list21_one = new TaxSourceRecord()
                            {
                                PWXKZBH = sheetview.Cells[i, 0].Text.Trim(),
                                SCJYCSDZ = sheetview.Cells[i, 1].Text.Trim(),
                                XKZYXQXQ = sheetview.Cells[i, 2].Text,
                                XKZYXQXZ = sheetview.Cells[i, 3].Text,
                                PFKDL = TS_SX_TextToCode.TS_NULLToEmpty(sheetview.Cells[i, 4].Value.ToString()),
                                SYBH = sheetview.Cells[i, 5].Text.Trim(),
                                SYYXQXQ = sheetview.Cells[i, 6].Text.Trim(),
                                SYYXQXZ = sheetview.Cells[i, 7].Text.Trim(),
                                PFKBH = sheetview.Cells[i, 8].Text.Trim(),
                                PFKMC = sheetview.Cells[i, 9].Text.Trim(),
                                XZQH = sheetview.Cells[i, 10].Tag.ToString(),
                                YL1 = sheetview.Cells[i, 10].Text.ToString(),
                                JDXZ = sheetview.Cells[i, 11].Tag.ToString(),
                                YL2 = sheetview.Cells[i, 11].Text.ToString(),
                                PFKWZ = sheetview.Cells[i, 12].Text.Trim(),
                                JD_MC = jd1,
                                JD = Convert.ToDecimal(jd),
                                WD_MC = wd1,
                                WD = Convert.ToDecimal(wd),
                                PFFS = TS_BB_TextToCode.TS_ComlLstData("HBS_PFFS", TS_BB_TextToCode.TS_ObjectToString(sheetview.Cells[i, 15].Value)),
                                PSQX = TS_BB_TextToCode.TS_ComlLstData("HBS_PFQX", TS_BB_TextToCode.TS_ObjectToString(sheetview.Cells[i, 16].Value)),
                                XKZGKYQ = TS_BB_TextToCode.TS_ComlLstData("HBS_XKZGKYQ", TS_BB_TextToCode.TS_ObjectToString(sheetview.Cells[i, 17].Value)),
                                DQWRWPFKLB = TS_BB_TextToCode.TS_ComlLstData("HBS_PFKLB", TS_BB_TextToCode.TS_ObjectToString(sheetview.Cells[i, 18].Value)),
                                HJBHZGBM = sheetview.Cells[i, 19].Tag.ToString(),
                                YL3 = sheetview.Cells[i, 19].Text.Trim(),
                                ZGSWJ = sheetview.Cells[i, 20].Tag.ToString(),
                                czfs = sheetview.Cells[i, 21].Text.ToString(),
                                hbsjcxxuuid = "",
                                pfkwybm = "",
                                sbbz = "",
                                syuuid = "",
                                xkzfbwybm = "",
                                yxbz = "Y",
                                wbjhpfkuuid = sheetview.Cells[i, 1].Tag == null ? "" : sheetview.Cells[i, 1].Tag.ToString()
                            };
                            // Appending here also grows list_hbs_10121021, because the selection
                            // is that same list instance.
                            list_hbs_10121021_select.Add(list21_one);
                        }

                        else
                        {
                            // Every record whose SYBH equals the cell text is overwritten, so
                            // duplicate numbers all receive this row's values. A row whose number
                            // matches nothing is ignored, and it is neither added nor reported.
                            for (int j = 0; j <= list_hbs_10121021_select.Count - 1; j++)
                            {
                                // The cell text is compared untrimmed with the stored SYBH, so a
                                // match needs the two to be exactly equal, spaces included.
                                if (fpSpread1.ActiveSheet.Cells[i, 5].Text.ToString() == list_hbs_10121021_select[j].SYBH.ToString())
                                {
                                    string jd = "0";
                                    string jd1 = "";
                                    string wd = "0";
                                    string wd1 = "";

                                    if (sheetview.Cells[i, 13].Text != "" || sheetview.Cells[i, 13].Text != string.Empty)
                                    {
                                        jd = sheetview.Cells[i, 13].Tag.ToString();
                                        jd1 = sheetview.Cells[i, 13].Text.ToString();
                                    }

                                    if (sheetview.Cells[i, 14].Text != "" || sheetview.Cells[i, 14].Text != string.Empty)
                                    {
                                        wd = sheetview.Cells[i, 14].Tag.ToString();
                                        wd1 = sheetview.Cells[i, 14].Text.ToString();
                                    }

                                    // Only the fields backed by the sheet are overwritten.
                                    // hbsjcxxuuid, syuuid, pfkwybm, xkzfbwybm, sbbz, yxbz and
                                    // wbjhpfkuuid keep their loaded values.
                                    list_hbs_10121021_select[j].PWXKZBH = sheetview.Cells[i, 0].Text.Trim();
                                    list_hbs_10121021_select[j].SCJYCSDZ = sheetview.Cells[i, 1].Text.Trim();
                                    list_hbs_10121021_select[j].XKZYXQXQ = sheetview.Cells[i, 2].Text;
                                    list_hbs_10121021_select[j].XKZYXQXZ = sheetview.Cells[i, 3].Text;
                                    list_hbs_10121021_select[j].PFKDL = TS_SX_TextToCode.TS_NULLToEmpty(sheetview.Cells[i, 4].Value.ToString());
                                    // SYBH is rewritten with the trimmed text, and later rows in
                                    // this loop are matched against that new value.
                                    list_hbs_10121021_select[j].SYBH = sheetview.Cells[i, 5].Text.Trim();
                                    list_hbs_10121021_select[j].SYYXQXQ = sheetview.Cells[i, 6].Text.Trim();
                                    list_hbs_10121021_select[j].SYYXQXZ = sheetview.Cells[i, 7].Text.Trim();
                                    list_hbs_10121021_select[j].PFKBH = sheetview.Cells[i, 8].Text.Trim();
                                    list_hbs_10121021_select[j].PFKMC = sheetview.Cells[i, 9].Text.Trim();
                                    list_hbs_10121021_select[j].XZQH = sheetview.Cells[i, 10].Tag.ToString();
                                    list_hbs_10121021_select[j].YL1 = sheetview.Cells[i, 10].Text.ToString();
                                    list_hbs_10121021_select[j].JDXZ = sheetview.Cells[i, 11].Tag.ToString();
                                    list_hbs_10121021_select[j].YL2 = sheetview.Cells[i, 11].Text.ToString();
                                    list_hbs_10121021_select[j].PFKWZ = sheetview.Cells[i, 12].Text.Trim();
                                    list_hbs_10121021_select[j].JD_MC = jd1;
                                    // The coordinates convert as in the add branch, so a cell left
                                    // empty resets JD or WD to 0.
                                    list_hbs_10121021_select[j].JD = Convert.ToDecimal(jd);
                                    list_hbs_10121021_select[j].WD_MC = wd1;
                                    list_hbs_10121021_select[j].WD = Convert.ToDecimal(wd);
                                    // This branch converts the Text of columns 15 to 18 through
                                    // the combo lists, while the add branches convert the cell
                                    // Value.
                                    list_hbs_10121021_select[j].PFFS = TS_BB_TextToCode.TS_ComlLstData("HBS_PFFS", sheetview.Cells[i, 15].Text);
                                    list_hbs_10121021_select[j].PSQX = TS_BB_TextToCode.TS_ComlLstData("HBS_PFQX", sheetview.Cells[i, 16].Text);
                                    list_hbs_10121021_select[j].XKZGKYQ = TS_BB_TextToCode.TS_ComlLstData("HBS_XKZGKYQ", sheetview.Cells[i, 17].Text);
                                    list_hbs_10121021_select[j].DQWRWPFKLB = TS_BB_TextToCode.TS_ComlLstData("HBS_PFKLB", sheetview.Cells[i, 18].Text);
                                    list_hbs_10121021_select[j].HJBHZGBM = sheetview.Cells[i, 19].Tag.ToString();
                                    list_hbs_10121021_select[j].YL3 = sheetview.Cells[i, 19].Text.Trim();
                                    list_hbs_10121021_select[j].ZGSWJ = sheetview.Cells[i, 20].Tag.ToString();
                                    list_hbs_10121021_select[j].czfs = sheetview.Cells[i, 21].Text.ToString();
                                }
                            }

                        }
                    }
                    #endregion
                }
                // The company header is a single record, and the code always reads and writes it
                // at index 0. Company identity fields come from PublicInfo.Sys_Comp. Yes/no flags
                // come from the Value of cells in rows 1 and 2, and those cells must not be empty.
                if (list_hbs_10121021_main == null)
                {
                    #region
                    // tbrq and lrrq both get today's date in yyyy-MM-dd form, and tbrxm and jbr
                    // both take the signer name from RowCount - 2.
                    TS_HBS_10121021_MAIN list21_main_one = new TS_HBS_10121021_MAIN();
                    // hbsjcxxuuid starts empty here, so while this record is the header, the pages
                    // that copy it receive an empty id.
                    list21_main_one = new TS_HBS_10121021_MAIN()
                    {
                        nsrmc = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC.ToString(),
                        djxh = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh.ToString(),
                        hblxr = sheetview.Cells[2, 7].Text,
                        lxdh = sheetview.Cells[2, 10].Text,
                        zywrwlbsDm = sheetview.Cells[2, 2].Tag.ToString(),
                        sfcycycsfjsbz = sheetview.Cells[1, 12].Value.ToString(),
                        sfqdpwxkzbz = sheetview.Cells[2, 17].Value.ToString(),
                        tbrq = DateTime.Now.ToString("yyyy-MM-dd"),
                        tbrxm = sheetview.Cells[fpSpread1.ActiveSheet.RowCount - 2, 2].Text.Trim(),
                        zgswjgDm = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_zgswjDm.ToString(),
                        jbr = sheetview.Cells[fpSpread1.ActiveSheet.RowCount - 2, 2].Text.Trim(),
                        nsrsbh = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString(),
                        lrrq = DateTime.Now.ToString("yyyy-MM-dd"),
                        sfscxwsjzclcs = sheetview.Cells[1, 17].Value.ToString(),
                        jdxzDm = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_jdxzDm.ToString(),
                        xzqhszDm = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_scjydzxzqhszDm.ToString(),
                        zgswskfjDm = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_zgswskfjDm.ToString(),
                        hbsjcxxuuid = "",
                        sfczhygc = sheetview.Cells[2, 12].Value.ToString(),
                        sfsshljjzclcs = "",
                        gtfwsbbz = ""
                    };
                    list21_main_save.Add(list21_main_one);
                    // From here on list_hbs_10121021_main is non-null, so the next save of this
                    // page takes the in-place branch.
                    list_hbs_10121021_main = list21_main_save;
                    #endregion
                }
                else
                {
                    #region
                    // Update mode rewrites the header fields in place and leaves hbsjcxxuuid
                    // alone. That keeps the identifier the coefficient page copies from this
                    // record.
                    list_hbs_10121021_main[0].nsrmc = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC.ToString();
                    // tbrq keeps its stored value in this branch, while lrrq is reset to today's
                    // date on every save.
                    list_hbs_10121021_main[0].djxh = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh.ToString();
                    list_hbs_10121021_main[0].hblxr = sheetview.Cells[2, 7].Text;
                    list_hbs_10121021_main[0].lxdh = sheetview.Cells[2, 10].Text;
                    list_hbs_10121021_main[0].zywrwlbsDm = sheetview.Cells[2, 2].Tag.ToString();
                    list_hbs_10121021_main[0].sfcycycsfjsbz = sheetview.Cells[1, 12].Value.ToString();
                    list_hbs_10121021_main[0].sfqdpwxkzbz = sheetview.Cells[2, 17].Value.ToString();
                    list_hbs_10121021_main[0].tbrxm = sheetview.Cells[fpSpread1.ActiveSheet.RowCount - 2, 2].Text.Trim();
                    list_hbs_10121021_main[0].zgswjgDm = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_zgswjDm.ToString();
                    list_hbs_10121021_main[0].jbr = sheetview.Cells[fpSpread1.ActiveSheet.RowCount - 2, 2].Text.Trim();
                    list_hbs_10121021_main[0].nsrsbh = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
                    list_hbs_10121021_main[0].lrrq = DateTime.Now.ToString("yyyy-MM-dd");
                    list_hbs_10121021_main[0].sfscxwsjzclcs = sheetview.Cells[1, 17].Value.ToString();
                    list_hbs_10121021_main[0].jdxzDm = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_jdxzDm.ToString();
                    list_hbs_10121021_main[0].xzqhszDm = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_scjydzxzqhszDm.ToString();
                    list_hbs_10121021_main[0].zgswskfjDm = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_zgswskfjDm.ToString();
                    list_hbs_10121021_main[0].sfczhygc = sheetview.Cells[2, 12].Value.ToString();
                    #endregion
                }
                // The outlet page reports success on every path that does not throw.
                return true;


            }
            else if ((int)fpSpread1.ActiveSheet.Tag == 10121022)
            {
                // The emission-limit page follows the outlet page's pattern: a null loaded list
                // means every row is built as new; otherwise rows are merged into the loaded list.
                if (list_hbs_10121022 == null)
                {
                    if (list_hbs_10121022_select != null)
                    {
                        list_hbs_10121022_select.Clear();
                    }
                    #region
                    // On this page data rows start at row 4 and run through the last row, with no
                    // footer excluded.
                    for (int i = 4; i <= sheetview.RowCount - 1; i++)
                    {
                        // Columns 1, 2 and 3 each give text plus an id in their Tag (syuuid,
                        // pwxkzbh and pfkwybm), and columns 5 and 6 give codes in their Tags, so
                        // all five Tags must be set. Only column 7's Tag may be null, which gives
                        // an empty xkxzuuid. With 10 rows, rows 4 to 9 are read.
                        TS_HBS_10121022 list22_one = new TS_HBS_10121022();
                        list22_one = new TS_HBS_10121022()
                        {
                            LC = TS_DataConvert.GetInt32FromCellText(sheetview.Cells[i, 0].Text),
                            PFKDL = sheetview.Cells[i, 1].Value.ToString(),
                            SYBH = sheetview.Cells[i, 2].Text.Trim(),
                            PFKBH = sheetview.Cells[i, 3].Text.Trim(),
                            PFKMC = sheetview.Cells[i, 4].Text.Trim(),
                            YL1 = sheetview.Cells[i, 5].Text.ToString(),
                            ZSPM = sheetview.Cells[i, 5].Tag.ToString(),
                            YL2 = sheetview.Cells[i, 6].Text.ToString(),
                            ZSZM = sheetview.Cells[i, 6].Tag.ToString(),
                            XKPFNDXZ = TS_DataConvert.GetDecimalFromCellText(sheetview.Cells[i, 7].Text.Trim()),
                            BZPFXZ_ZXBZ = sheetview.Cells[i, 8].Text.Trim(),
                            BZPFXZ_BZNDZ = TS_DataConvert.GetDecimalFromCellText(sheetview.Cells[i, 9].Text.Trim()),
                            WRWPFLJSFF = sheetview.Cells[i, 10].Value.ToString(),
                            czfs = sheetview.Cells[i, 11].Text.ToString(),
                            yxbz = "Y",
                            dqswrwjcxxuuid = "",
                            syuuid = sheetview.Cells[i, 1].Tag.ToString(),
                            pfkwybm = sheetview.Cells[i, 3].Tag.ToString(),
                            pwxkzbh = sheetview.Cells[i, 2].Tag.ToString(),
                            sbbz = "",
                            xkxzuuid = sheetview.Cells[i, 7].Tag == null ? "" : sheetview.Cells[i, 7].Tag.ToString()
                        };
                        list22_save.Add(list22_one);
                    }
                    list_hbs_10121022_select = list22_save;
                    #endregion
                }
                else
                {
                    #region
                    // The selection is the loaded list itself, so the merge below edits and
                    // extends list_hbs_10121022 in place.
                    list_hbs_10121022_select = list_hbs_10121022;
                    for (int i = 4; (i <= sheetview.RowCount - 1); i++)
                    {
                        // The Tag on column 0 holds the record id. A null Tag marks the row as
                        // new. The string.Empty test compares references, so it only matches the
                        // interned empty string itself.
                        if (fpSpread1.ActiveSheet.Cells[i, 0].Tag == null || fpSpread1.ActiveSheet.Cells[i, 0].Tag == (object)string.Empty)
                        {
                            TS_HBS_10121022 list22_one = new TS_HBS_10121022();
                            list22_one = new TS_HBS_10121022()
                            {
                                LC = TS_DataConvert.GetInt32FromCellText(sheetview.Cells[i, 0].Text),
                                PFKDL = sheetview.Cells[i, 1].Value.ToString(),
                                SYBH = sheetview.Cells[i, 2].Text.Trim(),
                                PFKBH = sheetview.Cells[i, 3].Text.Trim(),
                                PFKMC = sheetview.Cells[i, 4].Text.Trim(),
                                YL1 = sheetview.Cells[i, 5].Text.ToString(),
                                ZSPM = sheetview.Cells[i, 5].Tag.ToString(),
                                YL2 = sheetview.Cells[i, 6].Text.ToString(),
                                ZSZM = sheetview.Cells[i, 6].Tag.ToString(),
                                XKPFNDXZ = TS_DataConvert.GetDecimalFromCellText(sheetview.Cells[i, 7].Text.Trim()),
                                BZPFXZ_ZXBZ = sheetview.Cells[i, 8].Text.Trim(),
                                BZPFXZ_BZNDZ = TS_DataConvert.GetDecimalFromCellText(sheetview.Cells[i, 9].Text.Trim()),
                                WRWPFLJSFF = sheetview.Cells[i, 10].Value.ToString(),
                                yxbz = "Y",
                                czfs = sheetview.Cells[i, 11].Text.ToString(),
                                dqswrwjcxxuuid = "",
                                syuuid = sheetview.Cells[i, 1].Tag.ToString(),
                                pfkwybm = sheetview.Cells[i, 3].Tag.ToString(),
                                pwxkzbh = sheetview.Cells[i, 2].Tag.ToString(),
                                sbbz = "",
                                xkxzuuid = sheetview.Cells[i, 7].Tag == null ? "" : sheetview.Cells[i, 7].Tag.ToString()
                            };

                            // New rows join the loaded list with an empty dqswrwjcxxuuid and yxbz
                            // "Y".
                            list_hbs_10121022_select.Add(list22_one);
                        }
                        else
                        {
                            // Loaded records are matched on dqswrwjcxxuuid against the Tag of
                            // column 0. Unmatched rows are dropped silently, and duplicate ids all
                            // receive this row's values.
                            for (int j = 0; j <= list_hbs_10121022_select.Count - 1; j++)
                            {
                                if (fpSpread1.ActiveSheet.Cells[i, 0].Tag.ToString() == list_hbs_10121022_select[j].dqswrwjcxxuuid.ToString())
                                {
                                    // The merge leaves LC, yxbz, sbbz, dqswrwjcxxuuid and xkxzuuid
                                    // as loaded. It stores SYBH untrimmed, where the add branches
                                    // trim it.
                                    list_hbs_10121022_select[j].PFKDL = sheetview.Cells[i, 1].Value.ToString();
                                    list_hbs_10121022_select[j].SYBH = sheetview.Cells[i, 2].Text.ToString();
                                    list_hbs_10121022_select[j].PFKBH = sheetview.Cells[i, 3].Text.Trim();
                                    list_hbs_10121022_select[j].PFKMC = sheetview.Cells[i, 4].Text.Trim();
                                    list_hbs_10121022_select[j].YL1 = sheetview.Cells[i, 5].Text.ToString();
                                    list_hbs_10121022_select[j].ZSPM = sheetview.Cells[i, 5].Tag.ToString();
                                    list_hbs_10121022_select[j].YL2 = sheetview.Cells[i, 6].Text.ToString();
                                    list_hbs_10121022_select[j].ZSZM = sheetview.Cells[i, 6].Tag.ToString();
                                    list_hbs_10121022_select[j].XKPFNDXZ = TS_DataConvert.GetDecimalFromCellText(sheetview.Cells[i, 7].Text.Trim());
                                    list_hbs_10121022_select[j].BZPFXZ_ZXBZ = sheetview.Cells[i, 8].Text.Trim();
                                    list_hbs_10121022_select[j].BZPFXZ_BZNDZ = TS_DataConvert.GetDecimalFromCellText(sheetview.Cells[i, 9].Text.Trim());
                                    list_hbs_10121022_select[j].WRWPFLJSFF = sheetview.Cells[i, 10].Value.ToString();
                                    list_hbs_10121022_select[j].czfs = sheetview.Cells[i, 11].Text.ToString();
                                    // pwxkzbh is taken from column 2's Tag and pfkwybm from
                                    // column 3's Tag, where the outlet picker and the loader put them.
                                    list_hbs_10121022_select[j].syuuid = sheetview.Cells[i, 1].Tag.ToString();
                                    list_hbs_10121022_select[j].pwxkzbh = sheetview.Cells[i, 2].Tag.ToString();
                                    list_hbs_10121022_select[j].pfkwybm = sheetview.Cells[i, 3].Tag.ToString();
                                }
                            }
                        }
                    }
                    #endregion
                }
                return true;
            }
            else if ((int)fpSpread1.ActiveSheet.Tag == 10121023)
            {

                // PackData_Solid_10121023 fills the add, update and delete lists on
                // objTS_HBS_Solid_10121023. Those lists are inspected right after it runs.
                PackData_Solid_10121023();

                // When all nine lists are empty there is nothing to send. The user is told to fill
                // in detail rows or to check the operation-mode column, and the save is refused.
                if (objTS_HBS_Solid_10121023.Addlist_hbs_10121023_fzss.Count == 0 && objTS_HBS_Solid_10121023.Addlist_hbs_10121023_gtfw.Count == 0 && objTS_HBS_Solid_10121023.Addlist_hbs_10121023_jswt.Count == 0 &&
                    objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_fzss.Count == 0 && objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_gtfw.Count == 0 && objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_jswt.Count == 0 &&
                    objTS_HBS_Solid_10121023.Deletelist_hbs_10121023_fzss.Count == 0 && objTS_HBS_Solid_10121023.Deletelist_hbs_10121023_gtfw.Count == 0 && objTS_HBS_Solid_10121023.Deletelist_hbs_10121023_jswt.Count == 0)
                {

                    MessageEx.ShowInfoMsg("系统提示：请填写固体废物基础信息采集表具体明细信息或请检查【操作方式】是否为空后，再保存！");
                    return false;
                }

                // At least one of the nine lists holds a change, so the solid-waste page counts as
                // ready.
                return true;
            }
            else if ((int)fpSpread1.ActiveSheet.Tag == 10121024)
            {
                // The noise page is packed by PackData_Noise_10121024 and always reports success
                // here.
                PackData_Noise_10121024();
                return true;
            }
            else if ((int)fpSpread1.ActiveSheet.Tag == 10121025)
            {
                // The coefficient page follows the same new-or-merge pattern as the emission-limit
                // page, with data rows from row 4 to the last row.
                if (list_hbs_10121025 == null)
                {
                    if (list_hbs_10121025_select != null)
                    {
                        list_hbs_10121025_select.Clear();
                    }

                    #region 添加

                    // Column 0 is not read for the record fields here; on this page only its Tag
                    // is used, as the row id in the merge branch.
                    for (int i = 4; i <= sheetview.RowCount - 1; i++)
                    {
                        // zywrwlbDm and WRWDW call Value.ToString() on columns 5 and 9, and ZSPM
                        // and ZSZM read the Tags of columns 6 and 7, so all four cells need
                        // content on every row.
                        TS_HBS_10121025 list25_one = new TS_HBS_10121025();
                        // hbsjcxxuuid is copied from list_hbs_10121021_main[0], so the outlet
                        // header must be saved or loaded before this page is saved, or the index
                        // fails.
                        list25_one = new TS_HBS_10121025()
                        {
                            CPMC = sheetview.Cells[i, 1].Text.Trim(),
                            YLMC = sheetview.Cells[i, 2].Text.Trim(),
                            GYMC = sheetview.Cells[i, 3].Text.Trim(),
                            GMDJ = sheetview.Cells[i, 4].Text.Trim(),
                            zywrwlbDm = sheetview.Cells[i, 5].Value.ToString(),
                            YL1 = sheetview.Cells[i, 6].Text.Trim(),
                            ZSPM = sheetview.Cells[i, 6].Tag.ToString(),
                            YL2 = sheetview.Cells[i, 7].Text.Trim(),
                            ZSZM = sheetview.Cells[i, 7].Tag.ToString(),
                            JSJS = sheetview.Cells[i, 8].Text.Trim(),
                            WRWDW = sheetview.Cells[i, 9].Value.ToString(),
                            CWXS = TS_DataConvert.GetDecimalFromCellText(sheetview.Cells[i, 10].Text.Trim()),
                            MDJSMC = sheetview.Cells[i, 11].Text.Trim(),
                            PWXS = TS_DataConvert.GetDecimalFromCellText(sheetview.Cells[i, 12].Text.Trim()),
                            czfs = sheetview.Cells[i, 13].Text.Trim(),
                            hbsjcxxuuid = list_hbs_10121021_main[0].hbsjcxxuuid,
                            yxbz = "Y",
                            PWXSUUID = "",
                            SBBZ = ""
                        };
                        list25_save.Add(list25_one);
                    }
                    list_hbs_10121025_select = list25_save;

                    #endregion
                }
                else
                {
                    #region 修改

                    // As on the other pages, the selection is the loaded list itself, so the merge
                    // edits list_hbs_10121025 directly.
                    list_hbs_10121025_select = list_hbs_10121025;
                    for (int i = 4; (i <= sheetview.RowCount - 1); i++)
                    {
                        // A null or empty Tag on column 0 marks a new row. Otherwise the Tag is
                        // matched against PWXSUUID on the loaded records.
                        if (fpSpread1.ActiveSheet.Cells[i, 0].Tag == null || fpSpread1.ActiveSheet.Cells[i, 0].Tag == (object)string.Empty)
                        {
                            TS_HBS_10121025 list25_one = new TS_HBS_10121025();
                            list25_one = new TS_HBS_10121025()
                            {
                                CPMC = sheetview.Cells[i, 1].Text.Trim(),
                                YLMC = sheetview.Cells[i, 2].Text.Trim(),
                                GYMC = sheetview.Cells[i, 3].Text.Trim(),
                                GMDJ = sheetview.Cells[i, 4].Text.Trim(),
                                zywrwlbDm = sheetview.Cells[i, 5].Value.ToString(),
                                YL1 = sheetview.Cells[i, 6].Text.Trim(),
                                ZSPM = sheetview.Cells[i, 6].Tag.ToString(),
                                YL2 = sheetview.Cells[i, 7].Text.Trim(),
                                ZSZM = sheetview.Cells[i, 7].Tag.ToString(),
                                JSJS = sheetview.Cells[i, 8].Text.Trim(),
                                WRWDW = sheetview.Cells[i, 9].Value.ToString(),
                                CWXS = TS_DataConvert.GetDecimalFromCellText(sheetview.Cells[i, 10].Text.Trim()),
                                MDJSMC = sheetview.Cells[i, 11].Text.Trim(),
                                PWXS = TS_DataConvert.GetDecimalFromCellText(sheetview.Cells[i, 12].Text.Trim()),
                                czfs = sheetview.Cells[i, 13].Text.Trim(),
                                hbsjcxxuuid = list_hbs_10121021_main[0].hbsjcxxuuid,
                                yxbz = "Y",
                                PWXSUUID = "",
                                SBBZ = ""
                            };

                            // Appended rows get an empty PWXSUUID and the header's current
                            // hbsjcxxuuid.
                            list_hbs_10121025_select.Add(list25_one);
                        }
                        else
                        {
                            for (int j = 0; j <= list_hbs_10121025_select.Count - 1; j++)
                            {
                                // New records are created with an empty PWXSUUID. Until the server
                                // assigns an id, they cannot be matched by a later row Tag.
                                if (fpSpread1.ActiveSheet.Cells[i, 0].Tag.ToString() == list_hbs_10121025_select[j].PWXSUUID.ToString())
                                {
                                    // Only the fields backed by the sheet are rewritten; PWXSUUID,
                                    // hbsjcxxuuid, yxbz and SBBZ keep their loaded values.
                                    list_hbs_10121025_select[j].CPMC = sheetview.Cells[i, 1].Text.Trim();
                                    list_hbs_10121025_select[j].YLMC = sheetview.Cells[i, 2].Text.Trim();
                                    list_hbs_10121025_select[j].GYMC = sheetview.Cells[i, 3].Text.Trim();
                                    list_hbs_10121025_select[j].GMDJ = sheetview.Cells[i, 4].Text.Trim();
                                    list_hbs_10121025_select[j].zywrwlbDm = sheetview.Cells[i, 5].Value.ToString();
                                    list_hbs_10121025_select[j].YL1 = sheetview.Cells[i, 6].Text.Trim();
                                    list_hbs_10121025_select[j].ZSPM = sheetview.Cells[i, 6].Tag.ToString();
                                    list_hbs_10121025_select[j].YL2 = sheetview.Cells[i, 7].Text.Trim();
                                    list_hbs_10121025_select[j].ZSZM = sheetview.Cells[i, 7].Tag.ToString();
                                    list_hbs_10121025_select[j].JSJS = sheetview.Cells[i, 8].Text.Trim();
                                    list_hbs_10121025_select[j].WRWDW = sheetview.Cells[i, 9].Value.ToString();
                                    list_hbs_10121025_select[j].CWXS = TS_DataConvert.GetDecimalFromCellText(sheetview.Cells[i, 10].Text.Trim());
                                    list_hbs_10121025_select[j].MDJSMC = sheetview.Cells[i, 11].Text.Trim();
                                    list_hbs_10121025_select[j].PWXS = TS_DataConvert.GetDecimalFromCellText(sheetview.Cells[i, 12].Text.Trim());
                                    // czfs is trimmed on this page, while the outlet and
                                    // emission-limit pages store column text as it stands.
                                    list_hbs_10121025_select[j].czfs = sheetview.Cells[i, 13].Text.Trim();
                                }
                            }
                        }
                    }
                    #endregion
                }
                return true;
            }
            return true;
        }
    }
}
