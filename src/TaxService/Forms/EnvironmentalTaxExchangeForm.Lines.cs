/*
 * Adds and removes rows in the spreadsheet sheets of this form. It finds sections either by
 * heading text or by named anchor cells, and it keeps cross-section references on the solid waste
 * sheet consistent. The active sheet's integer Tag picks sheet-specific behaviour for sheets
 * 10121021, 10121022, 10121023 and 10121025. A new row is made by inserting a row, copying a
 * neighbouring row into it with formatting, and blanking one of the two; the new row's status
 * column is set to "新增". On sheet 10121023 the button handler runs add or delete for the section
 * that holds the active row. After a delete in the first or last section, DealZspm rebuilds the
 * code list from GetZSPM_Solid and blanks middle-section entries whose codes are gone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLL;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using FarPoint.PluginCalendar.WinForms.CellType;
using System.Xml;
using Pelbevio.eTax.Common.Public;

namespace Pelbevio.eTax.TaxService.Forms {
    /// <summary>
    /// 危险废物管理企业经营情况记录表
    /// </summary>
    public partial class frmTS_HBS_CJB : Form, IFormState, ITS_SB_DeclareState {

        public string MonthStringLast {
            get {
                return lastMonthString;
            }
            set {
                lastMonthString = value;
            }
        }

        /// <summary>
        /// 添加行
        /// </summary>
        private void Add_line_TY() {
            FarPoint.Win.Spread.SheetView fpSheet = this.fpSpread1.ActiveSheet;
            // AddRows inserts at RowCount-1, which pushes the former last row down. CopyRange then
            // copies that row into the new slot, with formatting because dataOnly is false, and
            // the loop blanks the bottom row. Example: with 6 rows, a row is inserted at 5, row 6
            // is copied into 5 and row 6 is cleared.
            fpSheet.AddRows(fpSheet.RowCount - 1, 1);
            fpSheet.CopyRange(fpSheet.RowCount - 1, 0, fpSheet.RowCount - 2, 0, 1, fpSheet.ColumnCount, false);
            for (int i = 0; i < fpSheet.ColumnCount; i++) {
                fpSheet.Cells[fpSheet.RowCount - 1, i].Text = "";
                fpSheet.Cells[fpSheet.RowCount - 1, i].Tag = "";
            }
            // Data rows start at index 4, so column 0 is renumbered from 1: with 7 rows, rows 4, 5
            // and 6 get 1, 2 and 3.
            for (int j = 4; j <= fpSheet.RowCount - 1; j++) {
                fpSheet.Cells[j, 0].Text = Convert.ToString(j - 3);
            }
            // The Tag must hold a boxed int. The status marker goes to column 11 on sheet 10121022
            // and to column 13 on sheet 10121025; other sheets get none.
            if ((int)fpSpread1.ActiveSheet.Tag == 10121022) {
                fpSheet.Cells[fpSheet.RowCount - 1, 11].Text = "新增";
            } else if ((int)fpSpread1.ActiveSheet.Tag == 10121025) {
                fpSheet.Cells[fpSheet.RowCount - 1, 13].Text = "新增";
            }
        }

        /// <summary>
        /// 十六个点处理危险废物转移企业表_行统计功能
        /// </summary>
        private void Add_line_10121021() {
            // The XML code list is loaded from the startup folder on every call. Its entries map a
            // tax office code to the display name shown in column 20.
            string strFile = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"TaxService\XMLDB\XML_TS_BB_ComLst.xml");
            var xmlDoc = new XmlDocument();
            xmlDoc.Load(strFile);
            FarPoint.Win.Spread.SheetView fpSheet = this.fpSpread1.ActiveSheet;
            // Inserting five rows from the bottom keeps the last four rows below the data area.
            // After insertion RowCount has grown by one, so RowCount-5 addresses the row just
            // below the inserted one; that row is copied up and then blanked. Example: with 15
            // rows, insertion at 10 gives 16 rows, row 11 is copied into 10 and row 11 is cleared.
            fpSheet.AddRows(fpSheet.RowCount - 5, 1);
            fpSheet.CopyRange(fpSheet.RowCount - 5, 0, fpSheet.RowCount - 6, 0, 1, fpSheet.ColumnCount, false);
            for (int i = 0; i < fpSheet.ColumnCount; i++) {
                fpSheet.Cells[fpSheet.RowCount - 5, i].Text = "";
                fpSheet.Cells[fpSheet.RowCount - 5, i].Tag = "";
            }
            // Defaults for the new row: status "新增", fixed start and end date strings in columns 6
            // and 7, and the company's tax office code as the tag of column 20.
            fpSheet.Cells[fpSheet.RowCount - 5, 21].Text = "新增";
            fpSheet.Cells[fpSheet.RowCount - 5, 6].Text = "2018-01-01";
            fpSheet.Cells[fpSheet.RowCount - 5, 7].Text = "2099-12-31";
            fpSheet.Cells[fpSheet.RowCount - 5, 20].Tag = PublicInfo.Sys_Comp.G3_zgswskfjDm.ToString();
            
            // The document's second top-level node is taken as the root. An entry whose Type
            // matches and whose Code1 equals the company's code supplies the name; if several
            // match, the last wins, and if none match the text stays empty.
            foreach (XmlNode nodeLXDH in xmlDoc.ChildNodes[1].ChildNodes) {
                if (nodeLXDH.Attributes["Type"].Value.Trim() == "DM_GY_ZGSWJG_FJ_BM" && nodeLXDH.Attributes["Code1"].Value.Trim() == PublicInfo.Sys_Comp.G3_zgswskfjDm.ToString()) {
                    fpSheet.Cells[fpSheet.RowCount - 5, 20].Text = nodeLXDH.Attributes["Name"].Value.Trim();
                }
            }
            fpSheet.Cells[fpSheet.RowCount - 5, 20].Tag = PublicInfo.Sys_Comp.G3_zgswskfjDm.ToString();
        }

        /// <summary>
        /// 固废产生情况表_行统计功能
        /// </summary>
        private void Add_line_10121023(int line, int line1, string LX) {
            // line1 is the insert point and line is the first row of the section being numbered.
            // The inserted row gets a copy of the row pushed to line1+1. That row is then blanked
            // from column 2 (LX 1–3) or from column 3 (LX 0 or 4), so its leading columns stay
            // filled.
            FarPoint.Win.Spread.SheetView fpSheet = this.fpSpread1.ActiveSheet;
            fpSheet.AddRows(line1, 1);
            fpSheet.CopyRange(line1 + 1, 0, line1, 0, 1, fpSheet.ColumnCount, false);
            if (LX == "1" || LX == "2" || LX == "3") {
                for (int i = 2; i < fpSheet.ColumnCount; i++) {
                    fpSheet.Cells[line1 + 1, i].Text = "";
                    fpSheet.Cells[line1 + 1, i].Tag = "";
                }
            }
            else if (LX == "0" || LX == "4") {
                for (int i = 3; i < fpSheet.ColumnCount; i++) {
                    fpSheet.Cells[line1 + 1, i].Text = "";
                    fpSheet.Cells[line1 + 1, i].Tag = "";
                }
                for (int i = line; i <= line1 + 1; i++) {
                    this.fpSpread1.ActiveSheet.Cells[i, 2].Text = Convert.ToString(i - line + 1);
                }
            }
            fpSheet.Cells[line1 + 1, 11].Text = "新增";
            fpSheet.Cells[line1 + 1, 1].Locked = false;
        }

        /// <summary>
        /// 删除行
        /// </summary>
        private void Delete_line_TY() {
            FarPoint.Win.Spread.SheetView fpSheet = this.fpSpread1.ActiveSheet;
            // Only rows from index 4 on qualify; the upper bound holds for any valid active row.
            // With 5 rows or fewer just one data row exists, so nothing is removed and no message
            // is shown, though renumbering still runs.
            if (fpSheet.ActiveCell.Row.Index >= 4 && fpSheet.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 1) {
                if (fpSheet.RowCount > 5) {
                    // A non-empty column 0 tag marks rows loaded as initial data, and those are
                    // refused. Only rows whose tag is null or empty, as the add methods leave it,
                    // are deleted.
                    if (fpSheet.Cells[fpSheet.ActiveCell.Row.Index, 0].Tag == null || fpSheet.Cells[fpSheet.ActiveCell.Row.Index, 0].Tag == string.Empty) {
                        fpSheet.RemoveRows(fpSheet.ActiveCell.Row.Index, 1);
                    } else {
                        Common.Utility.MessageEx.ShowErrorMsg("系统提示", "当前行不允许删除！\r\n\r\n注：金三初始化数据只能通过操作方式选择修改或删除！");
                        return;
                    }
                }
            } else {
                Common.Utility.MessageEx.ShowOkMsg("系统提示", "不能删除该行数据！");
                return;
            }
            // Renumbering after a removal keeps column 0 continuous from 1, starting at row 4.
            for (int j = 4; j <= fpSheet.RowCount - 1; j++) {
                fpSheet.Cells[j, 0].Text = Convert.ToString(j - 3);
            }
        }

        /// <summary>
        /// 十六个点处理危险废物转移企业表_行统计功能
        /// </summary>
        private void Delete_line_10121021() {
            FarPoint.Win.Spread.SheetView fpSheet = this.fpSpread1.ActiveSheet;
            // The editable range is rows 5 through RowCount-5, which spans RowCount-9 rows.
            // Requiring more than 10 rows puts at least two rows in it, so a deletion always
            // leaves one. No renumbering follows here.
            if (fpSheet.ActiveCell.Row.Index >= 5 && fpSheet.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 5) {
                if (fpSheet.RowCount > 10) {
                    if (fpSheet.Cells[fpSheet.ActiveCell.Row.Index, 0].Tag == null || fpSheet.Cells[fpSheet.ActiveCell.Row.Index, 0].Tag == string.Empty) {
                        fpSheet.RemoveRows(fpSheet.ActiveCell.Row.Index, 1);
                    }
                    else
                    {
                        Common.Utility.MessageEx.ShowErrorMsg("系统提示", "当前行不允许删除！\r\n\r\n注：金三初始化数据只能通过操作方式选择修改或删除！");
                        return;
                    }
                }
            } else {
                Common.Utility.MessageEx.ShowOkMsg("系统提示", "不能删除该行数据！");
                return;
            }
        }

        /// <summary>
        /// 固废产生情况表_行统计功能
        /// </summary>
        private System.Array Return_10121023() {
            // Each row of the 5x2 array holds one section's first and last data row. The start is
            // its heading row plus 2, the end is the next heading row minus 1, and the last
            // section runs to the final row. Example: headings at rows 6 and 20 give line[0,0]=8
            // and line[0,1]=19. A heading that is not found leaves 0. Callers must cast the
            // System.Array back to int[,].
            int[,] line = new int[5, 2];
            for (int line2 = 4; line2 <= this.fpSpread1.ActiveSheet.RowCount - 1; line2++) {
                if (this.fpSpread1.ActiveSheet.Cells[line2, 0].Text == "二、固体废物产生情况") {
                    line[0, 0] = line2 + 2;
                }
                if (this.fpSpread1.ActiveSheet.Cells[line2, 0].Text == "三、固体废物污染防治设施") {
                    line[0, 1] = line2 - 1;
                }
                // Only the numbered subheadings are compared after Trim; the main headings must
                // match exactly, with no surrounding spaces.
                if (this.fpSpread1.ActiveSheet.Cells[line2, 0].Text.Trim() == "1、合规综合利用设施") {
                    line[1, 0] = line2 + 2;
                }
                if (this.fpSpread1.ActiveSheet.Cells[line2, 0].Text.Trim() == "2、合规处置设施") {
                    line[1, 1] = line2 - 1;
                }
                if (this.fpSpread1.ActiveSheet.Cells[line2, 0].Text.Trim() == "2、合规处置设施") {
                    line[2, 0] = line2 + 2;
                }
                if (this.fpSpread1.ActiveSheet.Cells[line2, 0].Text.Trim() == "3、合规贮存场所（设施）") {
                    line[2, 1] = line2 - 1;
                }
                if (this.fpSpread1.ActiveSheet.Cells[line2, 0].Text.Trim() == "3、合规贮存场所（设施）") {
                    line[3, 0] = line2 + 2;
                }
                if (this.fpSpread1.ActiveSheet.Cells[line2, 0].Text == "四、接受或委托外单位处理情况") {
                    line[3, 1] = line2 - 1;
                }
                if (this.fpSpread1.ActiveSheet.Cells[line2, 0].Text == "四、接受或委托外单位处理情况") {
                    line[4, 0] = line2 + 2;
                    line[4, 1] = this.fpSpread1.ActiveSheet.RowCount - 1;
                }
            }
            return line;
        }

        /// <summary>
        /// 处理隶属关系需要减去的子帐号
        /// </summary>
        /// <returns></returns>
        private List<String> GetZSPM_Solid() {
            // Gathers the distinct codes of filled rows, meaning rows whose column 11 is
            // non-empty. The first section, from below GTFWCSQK to three rows above HGZHLYSS,
            // gives column 3 tags. The rows after JSHWT to the end give column 6 tags. Empty tags
            // and repeats are skipped, and order follows first appearance.
            List<String> listZSPM = new List<string>();
            FarPoint.Win.Spread.SheetView fpSheet = this.fpSpread1.ActiveSheet;
            for (int i = fpSheet.Cells["GTFWCSQK"].Row.Index + 1; i <= fpSheet.Cells["HGZHLYSS"].Row.Index - 3; i++) {
                if (fpSheet.Cells[i, 11].Value != null && fpSheet.Cells[i, 11].Value.ToString().Length != 0) {
                    if (fpSheet.Cells[i, 3].Tag != null && fpSheet.Cells[i, 3].Tag.ToString().Length != 0) {
                        if (!listZSPM.Contains(fpSheet.Cells[i, 3].Tag.ToString())) {
                            listZSPM.Add(fpSheet.Cells[i, 3].Tag.ToString());
                        }
                    }
                }
            }
            for (int i = fpSheet.Cells["JSHWT"].Row.Index + 1; i <= fpSheet.RowCount - 1; i++) {
                if (fpSheet.Cells[i, 11].Value != null && fpSheet.Cells[i, 11].Value.ToString().Length != 0) {
                    if (fpSheet.Cells[i, 6].Tag != null && fpSheet.Cells[i, 6].Tag.ToString().Length != 0) {
                        if (!listZSPM.Contains(fpSheet.Cells[i, 6].Tag.ToString())) {
                            listZSPM.Add(fpSheet.Cells[i, 6].Tag.ToString());
                        }
                    }
                }
            }
            return listZSPM;
        }

        /// <summary>
        /// 处理隶属关系需要减去的子帐号
        /// </summary>
        /// <returns></returns>
        private List<String> GetZSZM_Solid() {
            // Uses the same ranges and column 11 filter as GetZSPM_Solid. The first section
            // contributes column 5 text instead of a tag, and the last section contributes column
            // 7 tags.
            List<String> listZSZM = new List<string>();
            FarPoint.Win.Spread.SheetView fpSheet = this.fpSpread1.ActiveSheet;
            for (int i = fpSheet.Cells["GTFWCSQK"].Row.Index + 1; i <= fpSheet.Cells["HGZHLYSS"].Row.Index - 3; i++) {
                if (fpSheet.Cells[i, 11].Value != null && fpSheet.Cells[i, 11].Value.ToString().Length != 0) {
                    if (fpSheet.Cells[i, 5].Text != null && fpSheet.Cells[i, 5].Text.ToString().Length != 0) {
                        if (!listZSZM.Contains(fpSheet.Cells[i, 5].Text.ToString())) {
                            listZSZM.Add(fpSheet.Cells[i, 5].Text.ToString());
                        }
                    }
                }
            }
            for (int i = fpSheet.Cells["JSHWT"].Row.Index + 1; i <= fpSheet.RowCount - 1; i++) {
                if (fpSheet.Cells[i, 11].Value != null && fpSheet.Cells[i, 11].Value.ToString().Length != 0) {
                    if (fpSheet.Cells[i, 7].Tag != null && fpSheet.Cells[i, 7].Tag.ToString().Length != 0) {
                        if (!listZSZM.Contains(fpSheet.Cells[i, 7].Tag.ToString())) {
                            listZSZM.Add(fpSheet.Cells[i, 7].Tag.ToString());
                        }
                    }
                }
            }
            return listZSZM;
        }

        /// <summary>
        /// 处理总子盘相同的情况，将子数据删除
        /// </summary>
        private void DealZspm() {
            FarPoint.Win.Spread.SheetView fpSheet = this.fpSpread1.ActiveSheet;
            //判断子帐号和总盘是否相同
            List<String> listZSPM_solid = GetZSPM_Solid();

            // In each middle section, a row whose code cell tag is non-null but not in the list
            // has that cell and the next one cleared. Sections one and two use columns 5–6 and the
            // third uses columns 7–8. A tag that is already empty is cleared again.
            for (int i = fpSheet.Cells["HGZHLYSS"].Row.Index + 1; i <= fpSheet.Cells["HGCZSH"].Row.Index - 2; i++) {
                if (fpSheet.Cells[i, 5].Tag != null) {
                    if (!listZSPM_solid.Contains(fpSheet.Cells[i, 5].Tag.ToString())) {
                        fpSheet.Cells[i, 5].Tag = "";
                        fpSheet.Cells[i, 5].Text = "";
                        fpSheet.Cells[i, 6].Tag = "";
                        fpSheet.Cells[i, 6].Text = "";
                    }
                }
            }
            for (int i = fpSheet.Cells["HGCZSH"].Row.Index + 1; i <= fpSheet.Cells["HGZCCS"].Row.Index - 2; i++) {
                if (fpSheet.Cells[i, 5].Tag != null) {
                    if (!listZSPM_solid.Contains(fpSheet.Cells[i, 5].Tag.ToString())) {
                        fpSheet.Cells[i, 5].Tag = "";
                        fpSheet.Cells[i, 5].Text = "";
                        fpSheet.Cells[i, 6].Tag = "";
                        fpSheet.Cells[i, 6].Text = "";
                    }
                }
            }
            for (int i = fpSheet.Cells["HGZCCS"].Row.Index + 1; i <= fpSheet.Cells["JSHWT"].Row.Index - 2; i++) {
                if (fpSheet.Cells[i, 7].Tag != null) {
                    if (!listZSPM_solid.Contains(fpSheet.Cells[i, 7].Tag.ToString())) {
                        fpSheet.Cells[i, 7].Tag = "";
                        fpSheet.Cells[i, 7].Text = "";
                        fpSheet.Cells[i, 8].Tag = "";
                        fpSheet.Cells[i, 8].Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// 十六个点处理危险废物转移企业表_按钮功能
        /// </summary>
        private void fpSpread1_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e) {
            FarPoint.Win.Spread.SheetView fpSheet = this.fpSpread1.ActiveSheet;

            // Only sheet 10121023 reacts to buttons. Column 0 acts as add and column 1 as delete,
            // and the section is chosen by comparing the active row with the anchor cells' rows.
            if ((int)fpSpread1.ActiveSheet.Tag == 10121023) {
                //如果是固体废物产生情况按钮的需要重新编写代码
                if (this.fpSpread1.ActiveSheet.ActiveRowIndex >= fpSheet.Cells["GTFWCSQK"].Row.Index + 1 && this.fpSpread1.ActiveSheet.ActiveRowIndex <= fpSheet.Cells["HGZHLYSS"].Row.Index - 3) {
                    if (this.fpSpread1.ActiveSheet.ActiveColumnIndex == 0) {
                        // The add target is a row index just above the next section's anchor. The
                        // first and last sections pass true and the middle ones pass false.
                        AddButtonClick(fpSheet.Cells["HGZHLYSS"].Row.Index - 2, 0, true);
                    }
                    if (this.fpSpread1.ActiveSheet.ActiveColumnIndex == 1) {
                        // A delete in the first section changes the code set, so DealZspm then
                        // blanks middle-section references to codes that are gone.
                        DeleteButtonClick(fpSheet.Cells["GTFWCSQK"].Row.Index + 1, fpSheet.Cells["HGZHLYSS"].Row.Index - 3, true);
                        DealZspm();
                    }
                } else if (this.fpSpread1.ActiveSheet.ActiveRowIndex >= fpSheet.Cells["HGZHLYSS"].Row.Index + 1 && this.fpSpread1.ActiveSheet.ActiveRowIndex <= fpSheet.Cells["HGCZSH"].Row.Index - 2) {
                    if (this.fpSpread1.ActiveSheet.ActiveColumnIndex == 0) {
                        AddButtonClick(fpSheet.Cells["HGCZSH"].Row.Index - 1, 0, false);
                    }
                    if (this.fpSpread1.ActiveSheet.ActiveColumnIndex == 1) {
                        DeleteButtonClick(fpSheet.Cells["HGZHLYSS"].Row.Index + 1, fpSheet.Cells["HGCZSH"].Row.Index - 2, false);
                    }
                } else if (this.fpSpread1.ActiveSheet.ActiveRowIndex >= fpSheet.Cells["HGCZSH"].Row.Index + 1 && this.fpSpread1.ActiveSheet.ActiveRowIndex <= fpSheet.Cells["HGZCCS"].Row.Index - 2) {
                    if (this.fpSpread1.ActiveSheet.ActiveColumnIndex == 0) {
                        AddButtonClick(fpSheet.Cells["HGZCCS"].Row.Index - 1, 0, false);
                    }
                    if (this.fpSpread1.ActiveSheet.ActiveColumnIndex == 1) {
                        DeleteButtonClick(fpSheet.Cells["HGCZSH"].Row.Index + 1, fpSheet.Cells["HGZCCS"].Row.Index - 2, false);
                    }
                } else if (this.fpSpread1.ActiveSheet.ActiveRowIndex >= fpSheet.Cells["HGZCCS"].Row.Index + 1 && this.fpSpread1.ActiveSheet.ActiveRowIndex <= fpSheet.Cells["JSHWT"].Row.Index - 2) {
                    if (this.fpSpread1.ActiveSheet.ActiveColumnIndex == 0) {
                        AddButtonClick(fpSheet.Cells["JSHWT"].Row.Index - 1, 0, false);
                    }
                    if (this.fpSpread1.ActiveSheet.ActiveColumnIndex == 1) {
                        DeleteButtonClick(fpSheet.Cells["HGZCCS"].Row.Index + 1, fpSheet.Cells["JSHWT"].Row.Index - 3, false);
                    }
                } else if (this.fpSpread1.ActiveSheet.ActiveRowIndex >= fpSheet.Cells["JSHWT"].Row.Index + 1) {
                    if (this.fpSpread1.ActiveSheet.ActiveColumnIndex == 0) {
                        // The last section has no closing anchor, so its add position is the row
                        // count and its delete range ends at the final row; DealZspm follows the
                        // delete, as in the first section.
                        AddButtonClick(fpSheet.Rows.Count, 0, true);
                    }
                    if (this.fpSpread1.ActiveSheet.ActiveColumnIndex == 1) {
                        DeleteButtonClick(fpSheet.Cells["JSHWT"].Row.Index + 1, fpSheet.RowCount - 1, true);
                        DealZspm();
                    }
                }
            }

        }
    }
}
