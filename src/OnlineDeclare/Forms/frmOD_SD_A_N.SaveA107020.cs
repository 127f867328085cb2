/*
 * Reads the A107020 sheet of the annual income-tax return from a FarPoint SheetView and stores it
 * as one header record plus nine detail tables. The header is found by taxpayer number, report
 * code 40000012 and declaration year, and is created when missing; its SFGSJY field is then
 * refreshed, and its BXH key links every detail row. Nine consecutive row ranges, bounded by the
 * GetA107020Index1 to Index9 results and the total-row index, are each read into a model list,
 * with "--" cells stored as zero. Each list goes with BXH to its table's DeleteAddTran, and an
 * operation log entry follows.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using TD=Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Interface;

namespace Pelbevio.eTax.OnlineDeclare.Forms {
    /// <summary>
    ///  由于不同年度的纳税申报表页面大同小异，因此将会把程序统一放在这个窗口文件中，主要工作就是分析不同年度之间表格式的差异。
    /// </summary>
    public partial class frmOD_SD_A_N : Form , IFormState, IOD_SB_DeclareState, IFinalGetData {
        #region 保存方法

        /// <summary>
        /// Saves one A107020 sheet. sv.Tag must hold a boxed int that indexes this sheet's entry in
        /// pubXMLFileLst for Get_FormulaEn. The row layout comes entirely from the GetA107020Index
        /// helpers, so their results must match the rows currently on sv. Nothing is returned. If
        /// no header can be obtained, the method ends without saving any detail rows or writing a
        /// log entry.
        /// </summary>
        private void SaveSDSAN2017_A107020(SheetView sv) {
            #region init
            // This is an unboxing cast: a Tag that is null or not an int throws here, before
            // anything is read or written.
            int xh = (int)sv.Tag;
            // The declaration year string becomes SSSQ, so each year keeps its own header and its
            // own set of detail rows.
            string year = OD_SB_Date.YearString;
            // The header lookup is keyed by taxpayer number, the fixed report code 40000012 and
            // the year. The insert and the re-read below use the same three values, so the re-read
            // finds the record just added.
            OD_BB_BSY baseData = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40000012, year);
            // This branch handles the first save for this taxpayer and year. It builds a header
            // with empty QSSJ and JZSJ, the current time as LRSJ, and SFGSJY taken from the
            // sheet's formula data.
            if (baseData == null) {
                baseData = new OD_BB_BSY() { NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, BDH = 40000012, SSSQ = year, LRSJ = DateTime.Now, QSSJ = string.Empty, JZSJ = string.Empty, SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xh) };
                BLLInstance.CreateOD_BB_BSY().Add(baseData);
                // The header is re-read after Add because the new object never sets BXH. The
                // stored copy supplies the key that every detail model and every DeleteAddTran
                // call uses below.
                baseData = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40000012, year);
            }
            // If the header still can't be found, the whole save is skipped without an error. No
            // detail rows and no log entry are written in that case.
            if (baseData != null) {
                // SFGSJY is refreshed on every call, so an existing header picks up the sheet's
                // current formula data. For a header created just above, this repeats the value
                // already set in its initializer.
                baseData.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xh);
                // Update runs before any detail rows are built. The header change is therefore
                // saved even if reading the sheet later throws.
                BLLInstance.CreateOD_BB_BSY().Update(baseData);

                // There is one list per section. Sections 1 to 7 use the 2017 model types and
                // sections 8 and 9 the 2019 types, and each list goes to its own BLL below. A
                // section whose row range is empty still produces an empty list, and that list is
                // saved.
                List<OD_SDSAN2017_A107020_1> A107020_1List = new List<OD_SDSAN2017_A107020_1>();
                List<OD_SDSAN2017_A107020_2> A107020_2List = new List<OD_SDSAN2017_A107020_2>();
                List<OD_SDSAN2017_A107020_3> A107020_3List = new List<OD_SDSAN2017_A107020_3>();
                List<OD_SDSAN2017_A107020_4> A107020_4List = new List<OD_SDSAN2017_A107020_4>();
                List<OD_SDSAN2017_A107020_5> A107020_5List = new List<OD_SDSAN2017_A107020_5>();
                List<OD_SDSAN2017_A107020_6> A107020_6List = new List<OD_SDSAN2017_A107020_6>();
                List<OD_SDSAN2017_A107020_7> A107020_7List = new List<OD_SDSAN2017_A107020_7>();
                List<OD_SDSAN2019_A107020_8> A107020_8List = new List<OD_SDSAN2019_A107020_8>();
                List<OD_SDSAN2019_A107020_9> A107020_9List = new List<OD_SDSAN2019_A107020_9>();

                int jmxmIndex = GetA107020IndexJmxm();
                // These are the start rows of the nine sections. Section k covers rows indexk up
                // to but not including index(k+1), so the starts must ascend. If a later start is
                // not greater, that section's loop runs zero times. Example: index1 = 10 and
                // index2 = 13 give rows 10, 11 and 12 for section 1.
                int index1 = GetA107020Index1();
                int index2 = GetA107020Index2();
                int index3 = GetA107020Index3();
                int index4 = GetA107020Index4();
                int index5 = GetA107020Index5();
                int index6 = GetA107020Index6();
                int index7 = GetA107020Index7();
                int index8 = GetA107020Index8();
                int index9 = GetA107020Index9();
                // This is the last row of section 9. Unlike the other bounds, it is included in
                // its section rather than starting the next one.
                int hjIndex = GetA107020IndexHJ();

                #region 9个按钮的行数
                int btnIndex1 = GetA107020BTNIndex1();
                int btnIndex2 = GetA107020BTNIndex2();
                int btnIndex3 = GetA107020BTNIndex3();
                int btnIndex4 = GetA107020BTNIndex4();
                int btnIndex5 = GetA107020BTNIndex5();
                int btnIndex6 = GetA107020BTNIndex6();
                int btnIndex7 = GetA107020BTNIndex7();
                int btnIndex8 = GetA107020BTNIndex8();
                int btnIndex9 = GetA107020BTNIndex9();
                #endregion
                #endregion

                // Section 1 builds one model per row. LC is the zero-based position inside the
                // section, not the sheet row, so the row at index1 gets LC 0 wherever it sits on
                // the sheet.
                for (int i = 0; i < index2 - index1; i++) {
                    OD_SDSAN2017_A107020_1 model = new OD_SDSAN2017_A107020_1();
                    // BXH ties the row to the header read above. Every model in all nine lists
                    // gets this same value.
                    model.BXH = baseData.BXH;
                    model.LC = i;
                    // Columns 3 to 5 are copied as displayed text. Columns 6 to 13 hold the
                    // amounts and are converted one by one below.
                    model.XMMC = sv.Cells[index1 + i, 3].Text;
                    model.YHSXMC = sv.Cells[index1 + i, 4].Text;
                    model.YHFS = sv.Cells[index1 + i, 5].Text;
                    // A cell showing "--" is a placeholder and is stored as 0M. Any other text,
                    // including an empty cell, is handed to GetDecimalFromCellText, and that
                    // helper's result decides what the text becomes.
                    if (sv.Cells[index1 + i, 6].Text != "--") {
                        model.XMSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index1 + i, 6].Text);
                    } else {
                        // Placeholder cells are set to zero explicitly, so a "--" cell and a typed
                        // 0 save the same amount.
                        model.XMSR = 0M;
                    }
                    if (sv.Cells[index1 + i, 7].Text != "--") {
                        model.XMCB = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index1 + i, 7].Text);
                    } else {
                        model.XMCB = 0M;
                    }
                    if (sv.Cells[index1 + i, 8].Text != "--") {
                        model.XGSF = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index1 + i, 8].Text);
                    } else {
                        model.XGSF = 0M;
                    }
                    if (sv.Cells[index1 + i, 9].Text != "--") {
                        model.YFTQJFY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index1 + i, 9].Text);
                    } else {
                        model.YFTQJFY = 0M;
                    }
                    if (sv.Cells[index1 + i, 10].Text != "--") {
                        model.NSTZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index1 + i, 10].Text);
                    } else {
                        model.NSTZE = 0M;
                    }
                    if (sv.Cells[index1 + i, 11].Text != "--") {
                        model.XMSDMSXM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index1 + i, 11].Text);
                    } else {
                        model.XMSDMSXM = 0M;
                    }
                    if (sv.Cells[index1 + i, 12].Text != "--") {
                        model.XMSDJBXM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index1 + i, 12].Text);
                    } else {
                        model.XMSDJBXM = 0M;
                    }
                    // Column 13 is the last column read. Cells to the right of it are not stored
                    // in any of the nine tables.
                    if (sv.Cells[index1 + i, 13].Text != "--") {
                        model.JMSDE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index1 + i, 13].Text);
                    } else {
                        model.JMSDE = 0M;
                    }
                    // This ends any cell edit in progress on fpSpread1. Because the call sits
                    // inside the loop, it runs once per row, after that row's cells have already
                    // been read.
                    fpSpread1.StopCellEditing();
                    A107020_1List.Add(model);
                }

                // Section 2 reads rows index2 to index3 - 1 with the same column map as section 1,
                // and LC restarts at 0. Example: index2 = 13 and index3 = 15 give two models, for
                // rows 13 and 14, with LC 0 and 1.
                for (int i = 0; i < index3 - index2; i++) {
                    OD_SDSAN2017_A107020_2 model = new OD_SDSAN2017_A107020_2();
                    model.BXH = baseData.BXH;
                    model.LC = i;
                    model.XMMC = sv.Cells[index2 + i, 3].Text;
                    model.YHSXMC = sv.Cells[index2 + i, 4].Text;
                    model.YHFS = sv.Cells[index2 + i, 5].Text;
                    // The same rule as section 1 applies here: "--" becomes zero in every amount
                    // column.
                    if (sv.Cells[index2 + i, 6].Text != "--") {
                        model.XMSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index2 + i, 6].Text);
                    } else {
                        model.XMSR = 0M;
                    }
                    if (sv.Cells[index2 + i, 7].Text != "--") {
                        model.XMCB = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index2 + i, 7].Text);
                    } else {
                        model.XMCB = 0M;
                    }
                    if (sv.Cells[index2 + i, 8].Text != "--") {
                        model.XGSF = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index2 + i, 8].Text);
                    } else {
                        model.XGSF = 0M;
                    }
                    if (sv.Cells[index2 + i, 9].Text != "--") {
                        model.YFTQJFY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index2 + i, 9].Text);
                    } else {
                        model.YFTQJFY = 0M;
                    }
                    if (sv.Cells[index2 + i, 10].Text != "--") {
                        model.NSTZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index2 + i, 10].Text);
                    } else {
                        model.NSTZE = 0M;
                    }
                    if (sv.Cells[index2 + i, 11].Text != "--") {
                        model.XMSDMSXM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index2 + i, 11].Text);
                    } else {
                        model.XMSDMSXM = 0M;
                    }
                    if (sv.Cells[index2 + i, 12].Text != "--") {
                        model.XMSDJBXM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index2 + i, 12].Text);
                    } else {
                        model.XMSDJBXM = 0M;
                    }
                    if (sv.Cells[index2 + i, 13].Text != "--") {
                        model.JMSDE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index2 + i, 13].Text);
                    } else {
                        model.JMSDE = 0M;
                    }
                    fpSpread1.StopCellEditing();
                    A107020_2List.Add(model);
                }

                // Section 3 reads rows index3 to index4 - 1 with the same columns. When index4
                // equals index3, the range is empty and an empty list is saved.
                for (int i = 0; i < index4 - index3; i++) {
                    OD_SDSAN2017_A107020_3 model = new OD_SDSAN2017_A107020_3();
                    model.BXH = baseData.BXH;
                    model.LC = i;
                    model.XMMC = sv.Cells[index3 + i, 3].Text;
                    model.YHSXMC = sv.Cells[index3 + i, 4].Text;
                    model.YHFS = sv.Cells[index3 + i, 5].Text;
                    if (sv.Cells[index3 + i, 6].Text != "--") {
                        model.XMSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + i, 6].Text);
                    } else {
                        model.XMSR = 0M;
                    }
                    if (sv.Cells[index3 + i, 7].Text != "--") {
                        model.XMCB = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + i, 7].Text);
                    } else {
                        model.XMCB = 0M;
                    }
                    if (sv.Cells[index3 + i, 8].Text != "--") {
                        model.XGSF = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + i, 8].Text);
                    } else {
                        model.XGSF = 0M;
                    }
                    if (sv.Cells[index3 + i, 9].Text != "--") {
                        model.YFTQJFY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + i, 9].Text);
                    } else {
                        model.YFTQJFY = 0M;
                    }
                    if (sv.Cells[index3 + i, 10].Text != "--") {
                        model.NSTZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + i, 10].Text);
                    } else {
                        model.NSTZE = 0M;
                    }
                    if (sv.Cells[index3 + i, 11].Text != "--") {
                        model.XMSDMSXM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + i, 11].Text);
                    } else {
                        model.XMSDMSXM = 0M;
                    }
                    if (sv.Cells[index3 + i, 12].Text != "--") {
                        model.XMSDJBXM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + i, 12].Text);
                    } else {
                        model.XMSDJBXM = 0M;
                    }
                    if (sv.Cells[index3 + i, 13].Text != "--") {
                        model.JMSDE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index3 + i, 13].Text);
                    } else {
                        model.JMSDE = 0M;
                    }
                    fpSpread1.StopCellEditing();
                    A107020_3List.Add(model);
                }

                // Section 4 reads rows index4 to index5 - 1 in the same way, with LC counted from
                // 0 within the section.
                for (int i = 0; i < index5 - index4; i++) {
                    OD_SDSAN2017_A107020_4 model = new OD_SDSAN2017_A107020_4();
                    model.BXH = baseData.BXH;
                    model.LC = i;
                    model.XMMC = sv.Cells[index4 + i, 3].Text;
                    model.YHSXMC = sv.Cells[index4 + i, 4].Text;
                    model.YHFS = sv.Cells[index4 + i, 5].Text;
                    if (sv.Cells[index4 + i, 6].Text != "--") {
                        model.XMSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index4 + i, 6].Text);
                    } else {
                        model.XMSR = 0M;
                    }
                    if (sv.Cells[index4 + i, 7].Text != "--") {
                        model.XMCB = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index4 + i, 7].Text);
                    } else {
                        model.XMCB = 0M;
                    }
                    if (sv.Cells[index4 + i, 8].Text != "--") {
                        model.XGSF = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index4 + i, 8].Text);
                    } else {
                        model.XGSF = 0M;
                    }
                    if (sv.Cells[index4 + i, 9].Text != "--") {
                        model.YFTQJFY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index4 + i, 9].Text);
                    } else {
                        model.YFTQJFY = 0M;
                    }
                    if (sv.Cells[index4 + i, 10].Text != "--") {
                        model.NSTZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index4 + i, 10].Text);
                    } else {
                        model.NSTZE = 0M;
                    }
                    if (sv.Cells[index4 + i, 11].Text != "--") {
                        model.XMSDMSXM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index4 + i, 11].Text);
                    } else {
                        model.XMSDMSXM = 0M;
                    }
                    if (sv.Cells[index4 + i, 12].Text != "--") {
                        model.XMSDJBXM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index4 + i, 12].Text);
                    } else {
                        model.XMSDJBXM = 0M;
                    }
                    if (sv.Cells[index4 + i, 13].Text != "--") {
                        model.JMSDE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index4 + i, 13].Text);
                    } else {
                        model.JMSDE = 0M;
                    }
                    fpSpread1.StopCellEditing();
                    A107020_4List.Add(model);
                }

                // Section 5 reads rows index5 to index6 - 1 in the same way.
                for (int i = 0; i < index6 - index5; i++) {
                    OD_SDSAN2017_A107020_5 model = new OD_SDSAN2017_A107020_5();
                    model.BXH = baseData.BXH;
                    model.LC = i;
                    model.XMMC = sv.Cells[index5 + i, 3].Text;
                    model.YHSXMC = sv.Cells[index5 + i, 4].Text;
                    model.YHFS = sv.Cells[index5 + i, 5].Text;
                    if (sv.Cells[index5 + i, 6].Text != "--") {
                        model.XMSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index5 + i, 6].Text);
                    } else {
                        model.XMSR = 0M;
                    }
                    if (sv.Cells[index5 + i, 7].Text != "--") {
                        model.XMCB = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index5 + i, 7].Text);
                    } else {
                        model.XMCB = 0M;
                    }
                    if (sv.Cells[index5 + i, 8].Text != "--") {
                        model.XGSF = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index5 + i, 8].Text);
                    } else {
                        model.XGSF = 0M;
                    }
                    if (sv.Cells[index5 + i, 9].Text != "--") {
                        model.YFTQJFY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index5 + i, 9].Text);
                    } else {
                        model.YFTQJFY = 0M;
                    }
                    if (sv.Cells[index5 + i, 10].Text != "--") {
                        model.NSTZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index5 + i, 10].Text);
                    } else {
                        model.NSTZE = 0M;
                    }
                    if (sv.Cells[index5 + i, 11].Text != "--") {
                        model.XMSDMSXM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index5 + i, 11].Text);
                    } else {
                        model.XMSDMSXM = 0M;
                    }
                    if (sv.Cells[index5 + i, 12].Text != "--") {
                        model.XMSDJBXM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index5 + i, 12].Text);
                    } else {
                        model.XMSDJBXM = 0M;
                    }
                    if (sv.Cells[index5 + i, 13].Text != "--") {
                        model.JMSDE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index5 + i, 13].Text);
                    } else {
                        model.JMSDE = 0M;
                    }
                    fpSpread1.StopCellEditing();
                    A107020_5List.Add(model);
                }

                // Section 6 reads rows index6 to index7 - 1 in the same way.
                for (int i = 0; i < index7 - index6; i++) {
                    OD_SDSAN2017_A107020_6 model = new OD_SDSAN2017_A107020_6();
                    model.BXH = baseData.BXH;
                    model.LC = i;
                    model.XMMC = sv.Cells[index6 + i, 3].Text;
                    model.YHSXMC = sv.Cells[index6 + i, 4].Text;
                    model.YHFS = sv.Cells[index6 + i, 5].Text;
                    if (sv.Cells[index6 + i, 6].Text != "--") {
                        model.XMSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index6 + i, 6].Text);
                    } else {
                        model.XMSR = 0M;
                    }
                    if (sv.Cells[index6 + i, 7].Text != "--") {
                        model.XMCB = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index6 + i, 7].Text);
                    } else {
                        model.XMCB = 0M;
                    }
                    if (sv.Cells[index6 + i, 8].Text != "--") {
                        model.XGSF = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index6 + i, 8].Text);
                    } else {
                        model.XGSF = 0M;
                    }
                    if (sv.Cells[index6 + i, 9].Text != "--") {
                        model.YFTQJFY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index6 + i, 9].Text);
                    } else {
                        model.YFTQJFY = 0M;
                    }
                    if (sv.Cells[index6 + i, 10].Text != "--") {
                        model.NSTZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index6 + i, 10].Text);
                    } else {
                        model.NSTZE = 0M;
                    }
                    if (sv.Cells[index6 + i, 11].Text != "--") {
                        model.XMSDMSXM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index6 + i, 11].Text);
                    } else {
                        model.XMSDMSXM = 0M;
                    }
                    if (sv.Cells[index6 + i, 12].Text != "--") {
                        model.XMSDJBXM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index6 + i, 12].Text);
                    } else {
                        model.XMSDJBXM = 0M;
                    }
                    if (sv.Cells[index6 + i, 13].Text != "--") {
                        model.JMSDE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index6 + i, 13].Text);
                    } else {
                        model.JMSDE = 0M;
                    }
                    fpSpread1.StopCellEditing();
                    A107020_6List.Add(model);
                }

                // Section 7 reads rows index7 to index8 - 1. It is the last section stored with a
                // 2017 model type.
                for (int i = 0; i < index8 - index7; i++) {
                    OD_SDSAN2017_A107020_7 model = new OD_SDSAN2017_A107020_7();
                    model.BXH = baseData.BXH;
                    model.LC = i;
                    model.XMMC = sv.Cells[index7 + i, 3].Text;
                    model.YHSXMC = sv.Cells[index7 + i, 4].Text;
                    model.YHFS = sv.Cells[index7 + i, 5].Text;
                    if (sv.Cells[index7 + i, 6].Text != "--") {
                        model.XMSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index7 + i, 6].Text);
                    } else {
                        model.XMSR = 0M;
                    }
                    if (sv.Cells[index7 + i, 7].Text != "--") {
                        model.XMCB = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index7 + i, 7].Text);
                    } else {
                        model.XMCB = 0M;
                    }
                    if (sv.Cells[index7 + i, 8].Text != "--") {
                        model.XGSF = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index7 + i, 8].Text);
                    } else {
                        model.XGSF = 0M;
                    }
                    if (sv.Cells[index7 + i, 9].Text != "--") {
                        model.YFTQJFY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index7 + i, 9].Text);
                    } else {
                        model.YFTQJFY = 0M;
                    }
                    if (sv.Cells[index7 + i, 10].Text != "--") {
                        model.NSTZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index7 + i, 10].Text);
                    } else {
                        model.NSTZE = 0M;
                    }
                    if (sv.Cells[index7 + i, 11].Text != "--") {
                        model.XMSDMSXM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index7 + i, 11].Text);
                    } else {
                        model.XMSDMSXM = 0M;
                    }
                    if (sv.Cells[index7 + i, 12].Text != "--") {
                        model.XMSDJBXM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index7 + i, 12].Text);
                    } else {
                        model.XMSDJBXM = 0M;
                    }
                    if (sv.Cells[index7 + i, 13].Text != "--") {
                        model.JMSDE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index7 + i, 13].Text);
                    } else {
                        model.JMSDE = 0M;
                    }
                    fpSpread1.StopCellEditing();
                    A107020_7List.Add(model);
                }

                // Section 8 reads rows index8 to index9 - 1 into the 2019 model type, using the
                // same column map as the 2017 sections.
                for (int i = 0; i < index9 - index8; i++) {
                    OD_SDSAN2019_A107020_8 model = new OD_SDSAN2019_A107020_8();
                    model.BXH = baseData.BXH;
                    model.LC = i;
                    model.XMMC = sv.Cells[index8 + i, 3].Text;
                    model.YHSXMC = sv.Cells[index8 + i, 4].Text;
                    model.YHFS = sv.Cells[index8 + i, 5].Text;
                    if (sv.Cells[index8 + i, 6].Text != "--") {
                        model.XMSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index8 + i, 6].Text);
                    } else {
                        model.XMSR = 0M;
                    }
                    if (sv.Cells[index8 + i, 7].Text != "--") {
                        model.XMCB = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index8 + i, 7].Text);
                    } else {
                        model.XMCB = 0M;
                    }
                    if (sv.Cells[index8 + i, 8].Text != "--") {
                        model.XGSF = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index8 + i, 8].Text);
                    } else {
                        model.XGSF = 0M;
                    }
                    if (sv.Cells[index8 + i, 9].Text != "--") {
                        model.YFTQJFY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index8 + i, 9].Text);
                    } else {
                        model.YFTQJFY = 0M;
                    }
                    if (sv.Cells[index8 + i, 10].Text != "--") {
                        model.NSTZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index8 + i, 10].Text);
                    } else {
                        model.NSTZE = 0M;
                    }
                    if (sv.Cells[index8 + i, 11].Text != "--") {
                        model.XMSDMSXM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index8 + i, 11].Text);
                    } else {
                        model.XMSDMSXM = 0M;
                    }
                    if (sv.Cells[index8 + i, 12].Text != "--") {
                        model.XMSDJBXM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index8 + i, 12].Text);
                    } else {
                        model.XMSDJBXM = 0M;
                    }
                    if (sv.Cells[index8 + i, 13].Text != "--") {
                        model.JMSDE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index8 + i, 13].Text);
                    } else {
                        model.JMSDE = 0M;
                    }
                    fpSpread1.StopCellEditing();
                    A107020_8List.Add(model);
                }

                // Section 9 uses <=, so the row at hjIndex is included as its last model. Example:
                // index9 = 40 and hjIndex = 42 give rows 40, 41 and 42 with LC 0, 1 and 2. If
                // hjIndex is below index9, the list stays empty.
                for (int i = 0; i <= hjIndex - index9; i++) {
                    OD_SDSAN2019_A107020_9 model = new OD_SDSAN2019_A107020_9();
                    model.BXH = baseData.BXH;
                    model.LC = i;
                    model.XMMC = sv.Cells[index9 + i, 3].Text;
                    model.YHSXMC = sv.Cells[index9 + i, 4].Text;
                    model.YHFS = sv.Cells[index9 + i, 5].Text;
                    if (sv.Cells[index9 + i, 6].Text != "--") {
                        model.XMSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index9 + i, 6].Text);
                    } else {
                        model.XMSR = 0M;
                    }
                    if (sv.Cells[index9 + i, 7].Text != "--") {
                        model.XMCB = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index9 + i, 7].Text);
                    } else {
                        model.XMCB = 0M;
                    }
                    if (sv.Cells[index9 + i, 8].Text != "--") {
                        model.XGSF = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index9 + i, 8].Text);
                    } else {
                        model.XGSF = 0M;
                    }
                    if (sv.Cells[index9 + i, 9].Text != "--") {
                        model.YFTQJFY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index9 + i, 9].Text);
                    } else {
                        model.YFTQJFY = 0M;
                    }
                    if (sv.Cells[index9 + i, 10].Text != "--") {
                        model.NSTZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index9 + i, 10].Text);
                    } else {
                        model.NSTZE = 0M;
                    }
                    if (sv.Cells[index9 + i, 11].Text != "--") {
                        model.XMSDMSXM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index9 + i, 11].Text);
                    } else {
                        model.XMSDMSXM = 0M;
                    }
                    if (sv.Cells[index9 + i, 12].Text != "--") {
                        model.XMSDJBXM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index9 + i, 12].Text);
                    } else {
                        model.XMSDJBXM = 0M;
                    }
                    if (sv.Cells[index9 + i, 13].Text != "--") {
                        model.JMSDE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[index9 + i, 13].Text);
                    } else {
                        model.JMSDE = 0M;
                    }
                    fpSpread1.StopCellEditing();
                    A107020_9List.Add(model);
                }
                // The saves run in section order, each with the header's BXH and its own list.
                // They are separate calls, so if one throws, the later sections are not saved
                // while the earlier calls have already run.
                BLLInstance.CreateOD_SDSAN2017_A107020_1().DeleteAddTran(baseData.BXH, A107020_1List);
                BLLInstance.CreateOD_SDSAN2017_A107020_2().DeleteAddTran(baseData.BXH, A107020_2List);
                BLLInstance.CreateOD_SDSAN2017_A107020_3().DeleteAddTran(baseData.BXH, A107020_3List);
                BLLInstance.CreateOD_SDSAN2017_A107020_4().DeleteAddTran(baseData.BXH, A107020_4List);
                BLLInstance.CreateOD_SDSAN2017_A107020_5().DeleteAddTran(baseData.BXH, A107020_5List);
                BLLInstance.CreateOD_SDSAN2017_A107020_6().DeleteAddTran(baseData.BXH, A107020_6List);
                BLLInstance.CreateOD_SDSAN2017_A107020_7().DeleteAddTran(baseData.BXH, A107020_7List);
                // Sections 8 and 9 are saved through the 2019 BLLs, matching their model types.
                BLLInstance.CreateOD_SDSAN2019_A107020_8().DeleteAddTran(baseData.BXH, A107020_8List);
                BLLInstance.CreateOD_SDSAN2019_A107020_9().DeleteAddTran(baseData.BXH, A107020_9List);
                // The operation is logged under the form's name only after all nine saves have
                // returned without throwing.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税2017-A107020-所得减免优惠明细表");
            }
        }
        #endregion
    }
}
