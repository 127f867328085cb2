/*
 * Fills three tax-schedule grids from a taxpayer's saved return for the current filing year. Each
 * loader first fetches the main return record by taxpayer ID, a fixed sheet code and the year. It
 * uses that record's SFGSJY flag to set the shared tsbFormula switch through
 * tsbFormula_CheckedChanged. With no main record, the switch goes on and the grid keeps its
 * template. Otherwise the loader fetches the detail rows tied to the record's BXH and copies them
 * into cells, leaving any cell that holds a "--" marker alone. The 107020 loader must insert its
 * extra rows before it reads its block start rows, since those inserts shift the later blocks.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Model;
using FarPoint.Win.Spread;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Interface;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : System.Windows.Forms.Form, Pelbevio.eTax.Common.Interface.IFormState, Pelbevio.eTax.OnlineDeclare.ClassLib.IOD_SB_DeclareState, Pelbevio.eTax.Common.Interface.IFinalGetData
    {
        /// <summary>
        /// Loads the nine saved 107020 sub-lists for this taxpayer and year into one sheet. Each
        /// sub-list fills its own block of rows. The row-insert calls must run before the Index
        /// getters are read, because inserting rows moves every later block down.
        /// </summary>
        private void Load_SD_A_N_107020(SheetView sv)
        {
            // The year string is used only in the main-record lookup. The detail lists are tied to
            // the year only through the BXH of the record found here.
            string YearString = OD_SB_Date.YearString;
            //主表
            OD_BB_BSY osd = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000012, YearString);
            // The header cells are filled before the main record is checked, so a year with no
            // saved data still shows the taxpayer.
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            // Both header cells are set by plain assignment, so loading the sheet again replaces
            // the labels instead of appending to them.
            sv.Cells[2, 0].Text = "纳税人名称：" + PublicInfo.Sys_Comp.NSRMC;
            // The sheet code passed to GetModel selects this schedule's main record. A different
            // code would load another schedule's header and its BXH.
            if (osd != null)
            {
                // The saved auto-formula state is applied before any cells are filled. The handler
                // is called directly, with null arguments, so that its work runs here. Any code in
                // the handler that reads sender or e must handle null.
                if (osd.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    // Checked is set before the handler runs, so anything inside the handler that
                    // reads the switch sees the restored state.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    // Any SFGSJY other than exactly 1, whether 0 or some other number, turns the
                    // switch off.
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
            }
            else
            {
                // When there is no main record for this year, the switch is turned on and the
                // method returns. The grids keep their template rows, and there is no BXH to look
                // up detail rows with.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                // Returning here also skips the row inserts, so every block keeps the size the
                // template gives it.
                return;
            }

            // Each detail list is filtered on the main record's BXH, which is concatenated into
            // the query text.
            IList<OD_SDSAN2017_A107020_1> a107020_1List = BLLInstance.CreateOD_SDSAN2017_A107020_1().GetModelList("BXH = " + osd.BXH);
            // All nine lists are fetched before any row is inserted, because the insert loops
            // below depend on each list's Count.
            IList<OD_SDSAN2017_A107020_2> a107020_2List = BLLInstance.CreateOD_SDSAN2017_A107020_2().GetModelList("BXH = " + osd.BXH);
            IList<OD_SDSAN2017_A107020_3> a107020_3List = BLLInstance.CreateOD_SDSAN2017_A107020_3().GetModelList("BXH = " + osd.BXH);
            IList<OD_SDSAN2017_A107020_4> a107020_4List = BLLInstance.CreateOD_SDSAN2017_A107020_4().GetModelList("BXH = " + osd.BXH);
            IList<OD_SDSAN2017_A107020_5> a107020_5List = BLLInstance.CreateOD_SDSAN2017_A107020_5().GetModelList("BXH = " + osd.BXH);
            IList<OD_SDSAN2017_A107020_6> a107020_6List = BLLInstance.CreateOD_SDSAN2017_A107020_6().GetModelList("BXH = " + osd.BXH);
            IList<OD_SDSAN2017_A107020_7> a107020_7List = BLLInstance.CreateOD_SDSAN2017_A107020_7().GetModelList("BXH = " + osd.BXH);
            // Blocks 8 and 9 come back as List rather than IList. The code below uses only Count
            // and the indexer, so they are handled the same way as the other blocks.
            List<OD_SDSAN2019_A107020_8> a107020_8List = BLLInstance.CreateOD_SDSAN2019_A107020_8().GetModelList("BXH = " + osd.BXH);
            // Every list is read through Count with no null check, so each query must return an
            // empty list, not null, when nothing is saved.
            List<OD_SDSAN2019_A107020_9> a107020_9List = BLLInstance.CreateOD_SDSAN2019_A107020_9().GetModelList("BXH = " + osd.BXH);

            // The template appears to come with two empty rows per block, so only rows beyond
            // those two are inserted. For example, 5 saved rows means 3 inserts. When a list holds
            // 0, 1 or 2 rows, Count - 2 is zero or negative and nothing is inserted.
            for (int i = 0; i < a107020_1List.Count - 2; i++)
            {
                // Each call adds one row to block 1. With 4 saved rows the loop runs twice and the
                // block grows from two rows to four.
                AddLineSDS2017A107020_1();
            }

            for (int i = 0; i < a107020_2List.Count - 2; i++)
            {
                AddLineSDS2017A107020_2();
            }

            for (int i = 0; i < a107020_3List.Count - 2; i++)
            {
                AddLineSDS2017A107020_3();
            }

            for (int i = 0; i < a107020_4List.Count - 2; i++)
            {
                AddLineSDS2017A107020_4();
            }

            for (int i = 0; i < a107020_5List.Count - 2; i++)
            {
                AddLineSDS2017A107020_5();
            }

            for (int i = 0; i < a107020_6List.Count - 2; i++)
            {
                AddLineSDS2017A107020_6();
            }

            for (int i = 0; i < a107020_7List.Count - 2; i++)
            {
                AddLineSDS2017A107020_7();
            }

            for (int i = 0; i < a107020_8List.Count - 2; i++)
            {
                // Block 8 uses the same two-row rule as blocks 1 to 7, even though its list comes
                // from the 2019 model type.
                AddLineSDS2017A107020_8();
            }

            // Block 9 reserves three rows instead of two. Its last saved entry is written
            // separately to the sheet's final row, not into the block's own rows.
            for (int i = 0; i < a107020_9List.Count - 3; i++)
            {
                // With 5 saved block 9 entries the loop runs twice, giving the block five rows.
                // With 3 or fewer entries nothing is inserted.
                AddLineSDS2017A107020_9();
            }

            // These start rows are read only after every insert has finished, so they reflect the
            // grown blocks. Index1 and IndexHJ are fetched here but are not used below; block 1 is
            // written from a fixed row 6.
            int Index1 = GetA107020Index1();
            // Index2 to Index9 are the first sheet rows of blocks 2 to 9. Each fill loop adds the
            // entry's list position to its block's index, so entry 0 lands on that first row.
            int Index2 = GetA107020Index2();
            int Index3 = GetA107020Index3();
            int Index4 = GetA107020Index4();
            int Index5 = GetA107020Index5();
            int Index6 = GetA107020Index6();
            int Index7 = GetA107020Index7();
            int Index8 = GetA107020Index8();
            int Index9 = GetA107020Index9();
            int IndexHJ = GetA107020IndexHJ();

            // Block 1 starts at fixed row 6 rather than at Index1. This works only while nothing
            // above block 1 changes in size. Every cell showing "--" keeps its marker, and only
            // the other cells take the saved value.
            for (int i = 0; i < a107020_1List.Count; i++)
            {
                // The marker test is an exact comparison with "--". A cell holding "--" together
                // with other text counts as an ordinary cell and is overwritten.
                if (sv.Cells[i + 6, 3].Text != "--")
                {
                    // Columns 3 to 13 take the same eleven fields in the same order in every block
                    // and in the last-row code. Changing the field for one column means making
                    // that change in all ten places.
                    sv.Cells[i + 6, 3].Text = a107020_1List[i].XMMC.ToString();
                }
                if (sv.Cells[i + 6, 4].Text != "--")
                {
                    sv.Cells[i + 6, 4].Text = a107020_1List[i].YHSXMC.ToString();
                }
                if (sv.Cells[i + 6, 5].Text != "--")
                {
                    sv.Cells[i + 6, 5].Text = a107020_1List[i].YHFS.ToString();
                }
                if (sv.Cells[i + 6, 6].Text != "--")
                {
                    // With 5 saved entries and the three rows inserted above, this loop writes
                    // sheet rows 6 through 10, one entry per row in list order.
                    sv.Cells[i + 6, 6].Text = a107020_1List[i].XMSR.ToString();
                }
                if (sv.Cells[i + 6, 7].Text != "--")
                {
                    sv.Cells[i + 6, 7].Text = a107020_1List[i].XMCB.ToString();
                }
                if (sv.Cells[i + 6, 8].Text != "--")
                {
                    sv.Cells[i + 6, 8].Text = a107020_1List[i].XGSF.ToString();
                }
                if (sv.Cells[i + 6, 9].Text != "--")
                {
                    sv.Cells[i + 6, 9].Text = a107020_1List[i].YFTQJFY.ToString();
                }
                if (sv.Cells[i + 6, 10].Text != "--")
                {
                    sv.Cells[i + 6, 10].Text = a107020_1List[i].NSTZE.ToString();
                }
                if (sv.Cells[i + 6, 11].Text != "--")
                {
                    sv.Cells[i + 6, 11].Text = a107020_1List[i].XMSDMSXM.ToString();
                }
                if (sv.Cells[i + 6, 12].Text != "--")
                {
                    sv.Cells[i + 6, 12].Text = a107020_1List[i].XMSDJBXM.ToString();
                }
                if (sv.Cells[i + 6, 13].Text != "--")
                {
                    sv.Cells[i + 6, 13].Text = a107020_1List[i].JMSDE.ToString();
                }
            }

            // Block 2 starts at Index2 rather than at a fixed row, so it follows block 1 wherever
            // the inserts have pushed it.
            for (int i = 0; i < a107020_2List.Count; i++)
            {
                // If Index2 were 12 and block 2 held 3 entries, the entries would go to rows 12,
                // 13 and 14 in list order.
                if (sv.Cells[i + Index2, 3].Text != "--")
                {
                    sv.Cells[i + Index2, 3].Text = a107020_2List[i].XMMC.ToString();
                }
                if (sv.Cells[i + Index2, 4].Text != "--")
                {
                    sv.Cells[i + Index2, 4].Text = a107020_2List[i].YHSXMC.ToString();
                }
                if (sv.Cells[i + Index2, 5].Text != "--")
                {
                    sv.Cells[i + Index2, 5].Text = a107020_2List[i].YHFS.ToString();
                }
                if (sv.Cells[i + Index2, 6].Text != "--")
                {
                    sv.Cells[i + Index2, 6].Text = a107020_2List[i].XMSR.ToString();
                }
                if (sv.Cells[i + Index2, 7].Text != "--")
                {
                    sv.Cells[i + Index2, 7].Text = a107020_2List[i].XMCB.ToString();
                }
                if (sv.Cells[i + Index2, 8].Text != "--")
                {
                    sv.Cells[i + Index2, 8].Text = a107020_2List[i].XGSF.ToString();
                }
                if (sv.Cells[i + Index2, 9].Text != "--")
                {
                    sv.Cells[i + Index2, 9].Text = a107020_2List[i].YFTQJFY.ToString();
                }
                if (sv.Cells[i + Index2, 10].Text != "--")
                {
                    sv.Cells[i + Index2, 10].Text = a107020_2List[i].NSTZE.ToString();
                }
                if (sv.Cells[i + Index2, 11].Text != "--")
                {
                    sv.Cells[i + Index2, 11].Text = a107020_2List[i].XMSDMSXM.ToString();
                }
                if (sv.Cells[i + Index2, 12].Text != "--")
                {
                    sv.Cells[i + Index2, 12].Text = a107020_2List[i].XMSDJBXM.ToString();
                }
                if (sv.Cells[i + Index2, 13].Text != "--")
                {
                    sv.Cells[i + Index2, 13].Text = a107020_2List[i].JMSDE.ToString();
                }
            }
            // Rows are matched to entries purely by list position, so the order the query returns
            // decides which sheet row each saved entry lands on.
            for (int i = 0; i < a107020_3List.Count; i++)
            {
                if (sv.Cells[i + Index3, 3].Text != "--")
                {
                    sv.Cells[i + Index3, 3].Text = a107020_3List[i].XMMC.ToString();
                }
                if (sv.Cells[i + Index3, 4].Text != "--")
                {
                    sv.Cells[i + Index3, 4].Text = a107020_3List[i].YHSXMC.ToString();
                }
                if (sv.Cells[i + Index3, 5].Text != "--")
                {
                    sv.Cells[i + Index3, 5].Text = a107020_3List[i].YHFS.ToString();
                }
                if (sv.Cells[i + Index3, 6].Text != "--")
                {
                    sv.Cells[i + Index3, 6].Text = a107020_3List[i].XMSR.ToString();
                }
                if (sv.Cells[i + Index3, 7].Text != "--")
                {
                    sv.Cells[i + Index3, 7].Text = a107020_3List[i].XMCB.ToString();
                }
                if (sv.Cells[i + Index3, 8].Text != "--")
                {
                    sv.Cells[i + Index3, 8].Text = a107020_3List[i].XGSF.ToString();
                }
                if (sv.Cells[i + Index3, 9].Text != "--")
                {
                    sv.Cells[i + Index3, 9].Text = a107020_3List[i].YFTQJFY.ToString();
                }
                if (sv.Cells[i + Index3, 10].Text != "--")
                {
                    sv.Cells[i + Index3, 10].Text = a107020_3List[i].NSTZE.ToString();
                }
                if (sv.Cells[i + Index3, 11].Text != "--")
                {
                    sv.Cells[i + Index3, 11].Text = a107020_3List[i].XMSDMSXM.ToString();
                }
                if (sv.Cells[i + Index3, 12].Text != "--")
                {
                    sv.Cells[i + Index3, 12].Text = a107020_3List[i].XMSDJBXM.ToString();
                }
                if (sv.Cells[i + Index3, 13].Text != "--")
                {
                    sv.Cells[i + Index3, 13].Text = a107020_3List[i].JMSDE.ToString();
                }
            }
            // Nothing clears the rows after the last saved entry, so template rows beyond Count
            // keep the text they already held.
            for (int i = 0; i < a107020_4List.Count; i++)
            {
                if (sv.Cells[i + Index4, 3].Text != "--")
                {
                    sv.Cells[i + Index4, 3].Text = a107020_4List[i].XMMC.ToString();
                }
                if (sv.Cells[i + Index4, 4].Text != "--")
                {
                    sv.Cells[i + Index4, 4].Text = a107020_4List[i].YHSXMC.ToString();
                }
                if (sv.Cells[i + Index4, 5].Text != "--")
                {
                    sv.Cells[i + Index4, 5].Text = a107020_4List[i].YHFS.ToString();
                }
                if (sv.Cells[i + Index4, 6].Text != "--")
                {
                    sv.Cells[i + Index4, 6].Text = a107020_4List[i].XMSR.ToString();
                }
                if (sv.Cells[i + Index4, 7].Text != "--")
                {
                    sv.Cells[i + Index4, 7].Text = a107020_4List[i].XMCB.ToString();
                }
                if (sv.Cells[i + Index4, 8].Text != "--")
                {
                    sv.Cells[i + Index4, 8].Text = a107020_4List[i].XGSF.ToString();
                }
                if (sv.Cells[i + Index4, 9].Text != "--")
                {
                    sv.Cells[i + Index4, 9].Text = a107020_4List[i].YFTQJFY.ToString();
                }
                if (sv.Cells[i + Index4, 10].Text != "--")
                {
                    sv.Cells[i + Index4, 10].Text = a107020_4List[i].NSTZE.ToString();
                }
                if (sv.Cells[i + Index4, 11].Text != "--")
                {
                    sv.Cells[i + Index4, 11].Text = a107020_4List[i].XMSDMSXM.ToString();
                }
                if (sv.Cells[i + Index4, 12].Text != "--")
                {
                    sv.Cells[i + Index4, 12].Text = a107020_4List[i].XMSDJBXM.ToString();
                }
                if (sv.Cells[i + Index4, 13].Text != "--")
                {
                    sv.Cells[i + Index4, 13].Text = a107020_4List[i].JMSDE.ToString();
                }
            }
            // An empty list skips its loop entirely, and that block's template rows stay
            // unchanged.
            for (int i = 0; i < a107020_5List.Count; i++)
            {
                if (sv.Cells[i + Index5, 3].Text != "--")
                {
                    sv.Cells[i + Index5, 3].Text = a107020_5List[i].XMMC.ToString();
                }
                if (sv.Cells[i + Index5, 4].Text != "--")
                {
                    sv.Cells[i + Index5, 4].Text = a107020_5List[i].YHSXMC.ToString();
                }
                if (sv.Cells[i + Index5, 5].Text != "--")
                {
                    sv.Cells[i + Index5, 5].Text = a107020_5List[i].YHFS.ToString();
                }
                if (sv.Cells[i + Index5, 6].Text != "--")
                {
                    sv.Cells[i + Index5, 6].Text = a107020_5List[i].XMSR.ToString();
                }
                if (sv.Cells[i + Index5, 7].Text != "--")
                {
                    sv.Cells[i + Index5, 7].Text = a107020_5List[i].XMCB.ToString();
                }
                if (sv.Cells[i + Index5, 8].Text != "--")
                {
                    sv.Cells[i + Index5, 8].Text = a107020_5List[i].XGSF.ToString();
                }
                if (sv.Cells[i + Index5, 9].Text != "--")
                {
                    sv.Cells[i + Index5, 9].Text = a107020_5List[i].YFTQJFY.ToString();
                }
                if (sv.Cells[i + Index5, 10].Text != "--")
                {
                    sv.Cells[i + Index5, 10].Text = a107020_5List[i].NSTZE.ToString();
                }
                if (sv.Cells[i + Index5, 11].Text != "--")
                {
                    sv.Cells[i + Index5, 11].Text = a107020_5List[i].XMSDMSXM.ToString();
                }
                if (sv.Cells[i + Index5, 12].Text != "--")
                {
                    sv.Cells[i + Index5, 12].Text = a107020_5List[i].XMSDJBXM.ToString();
                }
                if (sv.Cells[i + Index5, 13].Text != "--")
                {
                    sv.Cells[i + Index5, 13].Text = a107020_5List[i].JMSDE.ToString();
                }
            }
            // The marker is checked per cell, so a single row can mix saved values with kept "--"
            // markers.
            for (int i = 0; i < a107020_6List.Count; i++)
            {
                if (sv.Cells[i + Index6, 3].Text != "--")
                {
                    sv.Cells[i + Index6, 3].Text = a107020_6List[i].XMMC.ToString();
                }
                if (sv.Cells[i + Index6, 4].Text != "--")
                {
                    sv.Cells[i + Index6, 4].Text = a107020_6List[i].YHSXMC.ToString();
                }
                if (sv.Cells[i + Index6, 5].Text != "--")
                {
                    sv.Cells[i + Index6, 5].Text = a107020_6List[i].YHFS.ToString();
                }
                if (sv.Cells[i + Index6, 6].Text != "--")
                {
                    sv.Cells[i + Index6, 6].Text = a107020_6List[i].XMSR.ToString();
                }
                if (sv.Cells[i + Index6, 7].Text != "--")
                {
                    sv.Cells[i + Index6, 7].Text = a107020_6List[i].XMCB.ToString();
                }
                if (sv.Cells[i + Index6, 8].Text != "--")
                {
                    sv.Cells[i + Index6, 8].Text = a107020_6List[i].XGSF.ToString();
                }
                if (sv.Cells[i + Index6, 9].Text != "--")
                {
                    sv.Cells[i + Index6, 9].Text = a107020_6List[i].YFTQJFY.ToString();
                }
                if (sv.Cells[i + Index6, 10].Text != "--")
                {
                    sv.Cells[i + Index6, 10].Text = a107020_6List[i].NSTZE.ToString();
                }
                if (sv.Cells[i + Index6, 11].Text != "--")
                {
                    sv.Cells[i + Index6, 11].Text = a107020_6List[i].XMSDMSXM.ToString();
                }
                if (sv.Cells[i + Index6, 12].Text != "--")
                {
                    sv.Cells[i + Index6, 12].Text = a107020_6List[i].XMSDJBXM.ToString();
                }
                if (sv.Cells[i + Index6, 13].Text != "--")
                {
                    sv.Cells[i + Index6, 13].Text = a107020_6List[i].JMSDE.ToString();
                }
            }
            // Block 7 is the last block built on the 2017 model types. Blocks 8 and 9 use 2019
            // types that have the same field names, so the column mapping stays the same.
            for (int i = 0; i < a107020_7List.Count; i++)
            {
                if (sv.Cells[i + Index7, 3].Text != "--")
                {
                    sv.Cells[i + Index7, 3].Text = a107020_7List[i].XMMC.ToString();
                }
                if (sv.Cells[i + Index7, 4].Text != "--")
                {
                    sv.Cells[i + Index7, 4].Text = a107020_7List[i].YHSXMC.ToString();
                }
                if (sv.Cells[i + Index7, 5].Text != "--")
                {
                    sv.Cells[i + Index7, 5].Text = a107020_7List[i].YHFS.ToString();
                }
                if (sv.Cells[i + Index7, 6].Text != "--")
                {
                    sv.Cells[i + Index7, 6].Text = a107020_7List[i].XMSR.ToString();
                }
                if (sv.Cells[i + Index7, 7].Text != "--")
                {
                    sv.Cells[i + Index7, 7].Text = a107020_7List[i].XMCB.ToString();
                }
                if (sv.Cells[i + Index7, 8].Text != "--")
                {
                    sv.Cells[i + Index7, 8].Text = a107020_7List[i].XGSF.ToString();
                }
                if (sv.Cells[i + Index7, 9].Text != "--")
                {
                    sv.Cells[i + Index7, 9].Text = a107020_7List[i].YFTQJFY.ToString();
                }
                if (sv.Cells[i + Index7, 10].Text != "--")
                {
                    sv.Cells[i + Index7, 10].Text = a107020_7List[i].NSTZE.ToString();
                }
                if (sv.Cells[i + Index7, 11].Text != "--")
                {
                    sv.Cells[i + Index7, 11].Text = a107020_7List[i].XMSDMSXM.ToString();
                }
                if (sv.Cells[i + Index7, 12].Text != "--")
                {
                    sv.Cells[i + Index7, 12].Text = a107020_7List[i].XMSDJBXM.ToString();
                }
                if (sv.Cells[i + Index7, 13].Text != "--")
                {
                    sv.Cells[i + Index7, 13].Text = a107020_7List[i].JMSDE.ToString();
                }
            }
            // Block 8 writes every saved entry into its own rows. Unlike block 9, it holds no
            // entry back for a separate row.
            for (int i = 0; i < a107020_8List.Count; i++)
            {
                if (sv.Cells[i + Index8, 3].Text != "--")
                {
                    sv.Cells[i + Index8, 3].Text = a107020_8List[i].XMMC.ToString();
                }
                if (sv.Cells[i + Index8, 4].Text != "--")
                {
                    sv.Cells[i + Index8, 4].Text = a107020_8List[i].YHSXMC.ToString();
                }
                if (sv.Cells[i + Index8, 5].Text != "--")
                {
                    sv.Cells[i + Index8, 5].Text = a107020_8List[i].YHFS.ToString();
                }
                if (sv.Cells[i + Index8, 6].Text != "--")
                {
                    sv.Cells[i + Index8, 6].Text = a107020_8List[i].XMSR.ToString();
                }
                if (sv.Cells[i + Index8, 7].Text != "--")
                {
                    sv.Cells[i + Index8, 7].Text = a107020_8List[i].XMCB.ToString();
                }
                if (sv.Cells[i + Index8, 8].Text != "--")
                {
                    sv.Cells[i + Index8, 8].Text = a107020_8List[i].XGSF.ToString();
                }
                if (sv.Cells[i + Index8, 9].Text != "--")
                {
                    sv.Cells[i + Index8, 9].Text = a107020_8List[i].YFTQJFY.ToString();
                }
                if (sv.Cells[i + Index8, 10].Text != "--")
                {
                    sv.Cells[i + Index8, 10].Text = a107020_8List[i].NSTZE.ToString();
                }
                if (sv.Cells[i + Index8, 11].Text != "--")
                {
                    sv.Cells[i + Index8, 11].Text = a107020_8List[i].XMSDMSXM.ToString();
                }
                if (sv.Cells[i + Index8, 12].Text != "--")
                {
                    sv.Cells[i + Index8, 12].Text = a107020_8List[i].XMSDJBXM.ToString();
                }
                if (sv.Cells[i + Index8, 13].Text != "--")
                {
                    sv.Cells[i + Index8, 13].Text = a107020_8List[i].JMSDE.ToString();
                }
            }
            // All but the last entry of block 9 go into the block's own rows. The last entry goes
            // to sheet row RowCount - 1, see below.
            for (int i = 0; i < a107020_9List.Count - 1; i++)
            {
                // With a single block 9 entry this loop runs zero times, and that entry is written
                // only to the last sheet row.
                if (sv.Cells[i + Index9, 3].Text != "--")
                {
                    sv.Cells[i + Index9, 3].Text = a107020_9List[i].XMMC.ToString();
                }
                if (sv.Cells[i + Index9, 4].Text != "--")
                {
                    sv.Cells[i + Index9, 4].Text = a107020_9List[i].YHSXMC.ToString();
                }
                if (sv.Cells[i + Index9, 5].Text != "--")
                {
                    sv.Cells[i + Index9, 5].Text = a107020_9List[i].YHFS.ToString();
                }
                if (sv.Cells[i + Index9, 6].Text != "--")
                {
                    sv.Cells[i + Index9, 6].Text = a107020_9List[i].XMSR.ToString();
                }
                if (sv.Cells[i + Index9, 7].Text != "--")
                {
                    sv.Cells[i + Index9, 7].Text = a107020_9List[i].XMCB.ToString();
                }
                if (sv.Cells[i + Index9, 8].Text != "--")
                {
                    sv.Cells[i + Index9, 8].Text = a107020_9List[i].XGSF.ToString();
                }
                if (sv.Cells[i + Index9, 9].Text != "--")
                {
                    sv.Cells[i + Index9, 9].Text = a107020_9List[i].YFTQJFY.ToString();
                }
                if (sv.Cells[i + Index9, 10].Text != "--")
                {
                    sv.Cells[i + Index9, 10].Text = a107020_9List[i].NSTZE.ToString();
                }
                if (sv.Cells[i + Index9, 11].Text != "--")
                {
                    sv.Cells[i + Index9, 11].Text = a107020_9List[i].XMSDMSXM.ToString();
                }
                if (sv.Cells[i + Index9, 12].Text != "--")
                {
                    sv.Cells[i + Index9, 12].Text = a107020_9List[i].XMSDJBXM.ToString();
                }
                if (sv.Cells[i + Index9, 13].Text != "--")
                {
                    sv.Cells[i + Index9, 13].Text = a107020_9List[i].JMSDE.ToString();
                }
            }
            // The final saved 107020_9 entry is written to the sheet's last row, so this code
            // expects that row to be the last one in the layout. If a107020_9List is empty, the
            // last row keeps its template values.
            if (a107020_9List.Count == 0)
            {
                // This is the last step of the method, so returning here only skips the last-row
                // writes. Without it, an empty list would make Count - 1 equal to -1 and the
                // indexer would fail.
                return;
            }
            // No rows are added after the inserts, so RowCount - 1 names the same row in each of
            // these checks.
            if (sv.Cells[sv.RowCount - 1, 3].Text != "--")
            {
                // Count - 1 picks the final entry. With 5 entries, entry 4 lands here, while
                // entries 0 to 3 went to the block's own rows.
                sv.Cells[sv.RowCount - 1, 3].Text = a107020_9List[a107020_9List.Count - 1].XMMC.ToString();
            }
            if (sv.Cells[sv.RowCount - 1, 4].Text != "--")
            {
                sv.Cells[sv.RowCount - 1, 4].Text = a107020_9List[a107020_9List.Count - 1].YHSXMC.ToString();
            }
            if (sv.Cells[sv.RowCount - 1, 5].Text != "--")
            {
                sv.Cells[sv.RowCount - 1, 5].Text = a107020_9List[a107020_9List.Count - 1].YHFS.ToString();
            }
            if (sv.Cells[sv.RowCount - 1, 6].Text != "--")
            {
                sv.Cells[sv.RowCount - 1, 6].Text = a107020_9List[a107020_9List.Count - 1].XMSR.ToString();
            }
            if (sv.Cells[sv.RowCount - 1, 7].Text != "--")
            {
                sv.Cells[sv.RowCount - 1, 7].Text = a107020_9List[a107020_9List.Count - 1].XMCB.ToString();
            }
            if (sv.Cells[sv.RowCount - 1, 8].Text != "--")
            {
                sv.Cells[sv.RowCount - 1, 8].Text = a107020_9List[a107020_9List.Count - 1].XGSF.ToString();
            }
            if (sv.Cells[sv.RowCount - 1, 9].Text != "--")
            {
                sv.Cells[sv.RowCount - 1, 9].Text = a107020_9List[a107020_9List.Count - 1].YFTQJFY.ToString();
            }
            if (sv.Cells[sv.RowCount - 1, 10].Text != "--")
            {
                sv.Cells[sv.RowCount - 1, 10].Text = a107020_9List[a107020_9List.Count - 1].NSTZE.ToString();
            }
            if (sv.Cells[sv.RowCount - 1, 11].Text != "--")
            {
                sv.Cells[sv.RowCount - 1, 11].Text = a107020_9List[a107020_9List.Count - 1].XMSDMSXM.ToString();
            }
            if (sv.Cells[sv.RowCount - 1, 12].Text != "--")
            {
                sv.Cells[sv.RowCount - 1, 12].Text = a107020_9List[a107020_9List.Count - 1].XMSDJBXM.ToString();
            }
            if (sv.Cells[sv.RowCount - 1, 13].Text != "--")
            {
                // Column 13 completes the same eleven-column set that every block uses.
                sv.Cells[sv.RowCount - 1, 13].Text = a107020_9List[a107020_9List.Count - 1].JMSDE.ToString();
            }
        }

        /// <summary>
        /// Loads the saved 107030 figures for this taxpayer and year into the sheet. When no main
        /// record exists, it turns the auto-formula switch on and leaves the grid as laid out.
        /// Unlike the other two loaders, it does not write the taxpayer ID and name into the header
        /// cells.
        /// </summary>
        private void Load_SD_A_N_107030(SheetView sv)
        {
            // As in the 107020 loader, the year serves only for the main-record lookup. The detail
            // query uses the record's BXH.
            string YearString = OD_SB_Date.YearString;
            //主表
            OD_BB_BSY osd = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000013, YearString);
            // Sheet code 40000013 picks this schedule's main record.
            if (osd != null)
            {
                if (osd.SFGSJY == 1)
                {
                    // The flag is restored the same way as in the 107020 loader: only a value of 1
                    // turns formulas on.
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    // Any stored flag other than 1 leaves formulas off for this sheet.
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                // Returning here also skips the "0.7" writes at the end, so row 7 keeps whatever
                // the template holds.
                return;
            }
            //主表
            IList<OD_SDSAN2017_A107030> a107030List = BLLInstance.CreateOD_SDSAN2017_A107030().GetModelList("BXH = " + osd.BXH);
            // Entries are placed by list position, not by a line-number field. If one saved line
            // is absent, every later entry shifts up one row.
            for (int i = 0; i < a107030List.Count; i++)
            {
                // The saved rows are numbered consecutively, but the sheet places one extra layout
                // row after saved index 7 and another after index 13. The row offset therefore
                // steps from +6 to +7 to +8. For example, saved index 8 lands on sheet row 15 and
                // index 14 lands on row 22. Changing the template's row layout means changing
                // these thresholds together with their offsets.
                if (i > 13)
                {
                    // Column 2 is written even when it shows "--". Only columns 3 and 4 are
                    // protected by that guard.
                    sv.Cells[i + 8, 2].Text = a107030List[i].HJJE.ToString();
                    // Indexes 14 and above land from row 22 on. For example, index 15 lands on row
                    // 23.
                    if (sv.Cells[i + 8, 3].Text != "--")
                    {
                        sv.Cells[i + 8, 3].Text = a107030List[i].TZYWSSZXGXJSQY.ToString();
                    }
                    if (sv.Cells[i + 8, 4].Text != "--")
                    {
                        sv.Cells[i + 8, 4].Text = a107030List[i].TZYZZQCCQKJXQY.ToString();
                    }
                }
                else if (i > 7)
                {
                    // Indexes 8 to 13 go to rows 15 to 20, so sheet row 14 receives no saved data.
                    sv.Cells[i + 7, 2].Text = a107030List[i].HJJE.ToString();
                    if (sv.Cells[i + 7, 3].Text != "--")
                    {
                        sv.Cells[i + 7, 3].Text = a107030List[i].TZYWSSZXGXJSQY.ToString();
                    }
                    if (sv.Cells[i + 7, 4].Text != "--")
                    {
                        sv.Cells[i + 7, 4].Text = a107030List[i].TZYZZQCCQKJXQY.ToString();
                    }
                }
                else
                {
                    // Indexes 0 to 7 go to rows 6 to 13. Index 1's row is overwritten afterwards
                    // in columns 2 to 4.
                    sv.Cells[i + 6, 2].Text = a107030List[i].HJJE.ToString();
                    if (sv.Cells[i + 6, 3].Text != "--")
                    {
                        sv.Cells[i + 6, 3].Text = a107030List[i].TZYWSSZXGXJSQY.ToString();
                    }
                    if (sv.Cells[i + 6, 4].Text != "--")
                    {
                        sv.Cells[i + 6, 4].Text = a107030List[i].TZYZZQCCQKJXQY.ToString();
                    }
                }
            }
            // Row 7 is the first offset row: saved index 1 lands on 1 + 6 = 7. These three cells
            // are set to "0.7" after the loop, so this value replaces whatever was loaded into row
            // 7, whether or not the cell showed "--". Moving these lines above the loop would let
            // the saved values win instead.
            sv.Cells[7, 2].Text = "0.7";
            // Columns 3 and 4 get the same fixed text as column 2, even when they had shown "--".
            sv.Cells[7, 3].Text = "0.7";
            sv.Cells[7, 4].Text = "0.7";
        }

        /// <summary>
        /// Loads the saved 107040 figures. Each saved line is placed by its LC value rather than by
        /// its position in the list. A saved line k goes to sheet row k + 3, so line 1 lands on row
        /// 4 and line 34 lands on row 37.
        /// </summary>
        private void Load_SD_A_N_107040(SheetView sv)
        {
            // The year string keys only the main-record lookup below.
            string YearString = OD_SB_Date.YearString;
            //主表
            OD_BB_BSY osd = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000014, YearString);
            // The header rows show the taxpayer ID and name every time, even when no saved data
            // exists.
            sv.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH;
            // The ID goes in row 1 and the name in row 2, both in column 0, replacing any earlier
            // text.
            sv.Cells[2, 0].Text = "纳税人名称：" + PublicInfo.Sys_Comp.NSRMC;
            // Sheet code 40000014 picks this schedule's main record.
            if (osd != null)
            {
                if (osd.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                // With no main record the method ends before the detail query, so no saved line
                // reaches the grid.
                return;
            }

            // Because placement uses LC, the order in which the query returns rows does not affect
            // where they land, unlike the 107030 loader.
            IList<OD_SDSAN2017_A107040> a107040List = BLLInstance.CreateOD_SDSAN2017_A107040().GetModelList("BXH = " + osd.BXH);
            // Two entries with the same LC write to the same cell, and the one later in the list
            // wins.
            for (int i = 0; i < a107040List.Count; i++)
            {
                // Lines 1 to 34 take JE as text.
                if (a107040List[i].LC >= 1 && a107040List[i].LC <= 34)
                {
                    sv.Cells[a107040List[i].LC + 3, 2].Text = a107040List[i].JE.ToString();
                }
                else if (a107040List[i].LC + 3 == 38)
                {
                    // Only LC 35 reaches this branch, since 35 + 3 = 38. Its cell gets the
                    // JZMZ31_1 field assigned as a Value, rather than JE as text.
                    sv.Cells[a107040List[i].LC + 3, 2].Value = a107040List[i].JZMZ31_1;
                }
                else
                {
                    sv.Cells[a107040List[i].LC + 3, 2].Text = a107040List[i].JE.ToString();
                }
            }
        }

    }
}
