/*
 * Handles cell clicks on the report spreadsheet, loads saved detail rows into two report sheets,
 * and backs several toolbar buttons. A click is routed by the active sheet's Tag to a picker
 * dialog that receives the spread and the clicked cell; the rate picker's result is written back
 * here, and the row's lock state is reset. The loaders fetch an OD_BB_BSY record for the current
 * period, read detail lists by its BXH, reshape the sheet to fit, fill cells and call
 * fpSpread1_Change so dependent cells recompute. State shared with the rest of the form includes
 * fpSpread1, pubXMLFileLst, tsbFormula and bIsClickSheet. The loaders read the Tag from
 * fpSpread1.ActiveSheet but write to the sheet passed in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.ComponentModel.Design.Serialization;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Ionic.Zip;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.DBUtility;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YBYQ : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// 单击sheet后的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            //打开发生额计算表单
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;
            #region 单击增值税附加税费信息表
            // The sheet's Tag holds a number that picks the report layout, so each region below
            // acts only on its own layout. Convert.ToInt32 turns a null Tag into 0, which matches
            // no region.
            if (Convert.ToInt32(sheet.Tag) == 117)
            {
                // Only the first three columns of data rows (row index 8 and below) open the rate
                // picker; header rows 0–7 ignore clicks.
                if (e.Column >= 0 && e.Column <= 2 && e.Row >= 8)
                {
                    // A red foreground on cell [0,0] blocks the picker, so the row keeps its
                    // current values.
                    if (sheet.Cells[0, 0].ForeColor == Color.Red) 
                    {
                        return;
                    }
                    // The dialog's chosen item is read from OD_BB_DM_ZzSffxSl_Rst only when the
                    // dialog closes with OK; Cancel leaves the row unchanged.
                    frmOD_BB_DM_ZzSffxSl frm = new frmOD_BB_DM_ZzSffxSl();
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // DM and MC are joined with a char space, so the cell reads "DM MC".
                        sheet.Cells[e.Row, 0].Text = frm.OD_BB_DM_ZzSffxSl_Rst.DM + ' ' + frm.OD_BB_DM_ZzSffxSl_Rst.MC;
                        sheet.Cells[e.Row, 1].Text = frm.OD_BB_DM_ZzSffxSl_Rst.ZZ_SL.ToString();
                        sheet.Cells[e.Row, 2].Text = frm.OD_BB_DM_ZzSffxSl_Rst.YY_SL.ToString();
                        
                        // The two flags are also kept as text in columns 17 and 18 of the same
                        // row, so the row carries its own lock rules.
                        sheet.Cells[e.Row, 17].Text = frm.OD_BB_DM_ZzSffxSl_Rst.ZZ_Flag.ToString();
                        sheet.Cells[e.Row, 18].Text = frm.OD_BB_DM_ZzSffxSl_Rst.YY_Flag.ToString();
                        // ZZ_Flag 0 locks column 6 and forces it to "0" so no deduction can be
                        // entered; any other value unlocks it and keeps whatever text it had.
                        if (frm.OD_BB_DM_ZzSffxSl_Rst.ZZ_Flag == 0)
                        {
                            sheet.Cells[e.Row, 6].Locked = true;
                            sheet.Cells[e.Row, 6].Text = "0";
                        }
                        else
                        {
                            sheet.Cells[e.Row, 6].Locked = false;
                        }
                        // YY_Flag works the same way for columns 10 and 11: 0 locks and zeroes
                        // both, anything else unlocks both.
                        if (frm.OD_BB_DM_ZzSffxSl_Rst.YY_Flag == 0)
                        {
                            sheet.Cells[e.Row, 10].Locked = true;
                            sheet.Cells[e.Row, 11].Locked = true;
                            sheet.Cells[e.Row, 10].Text = "0";
                            sheet.Cells[e.Row, 11].Text = "0";
                        }
                        else
                        {
                            sheet.Cells[e.Row, 10].Locked = false;
                            sheet.Cells[e.Row, 11].Locked = false;
                        }
                        // Recalculation for columns 1 and 2 runs after the locks and zeros are
                        // set, so it sees the forced zeros.
                        SffxcsbFormula(e.Row, 1);
                        SffxcsbFormula(e.Row, 2);
                    }
                }
            }
            #endregion

            #region 单击减免税附表二 选择减免税
            if (Convert.ToInt32(sheet.Tag) == 114)
            {
                // GetJmmxbRg2RowStart finds where the second block starts; rows 7 up to that row
                // are the first block, and second-block rows that open the picker begin six rows
                // after it.
                int row2_start = GetJmmxbRg2RowStart(sheet);
                if (e.Row >= 7 && e.Row < row2_start && e.Column == 0)
                {
                    frmOD_BB_ComLst frm = new frmOD_BB_ComLst(this.fpSpread1, e.Row, e.Column);
                    // The Type string selects which list the dialog shows; the first block uses
                    // "zz_jmmxb_js" and the second "zz_jmmxb_ms".
                    frm.Type = "zz_jmmxb_js";
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                // Example: with the second block starting at row 9 and 20 rows, clicks on column 0
                // of rows 15–19 open this list.
                if (e.Row >= row2_start + 6 && e.Row < sheet.RowCount && e.Column == 0)
                {
                    frmOD_BB_ComLst frm = new frmOD_BB_ComLst(this.fpSpread1, e.Row, e.Column);
                    frm.Type = "zz_jmmxb_ms";
                    frm.Owner = this;
                    frm.ShowDialog();
                }
            }
            #endregion

            #region 单击已缴税费抵减发生额明细表 选择项目小类
            if (Convert.ToInt32(sheet.Tag) == 119)
            {
                // Column 15 of rows 10 through RowCount−7 is clickable; with 20 rows that is rows
                // 10–13.
                if (e.Column == 15 && (e.Row >= (1 + 9) && e.Row <= fpSpread1.ActiveSheet.RowCount - 7))
                {
                    // Column 0's text is turned into a code by OD_DM_ZSPM, and its first five
                    // characters choose the list; the code must be at least five characters for
                    // Substring(0, 5). A code matching none of the three prefixes opens nothing.
                    if (!string.IsNullOrEmpty(sheet.Cells[e.Row, 0].Text) &&
                        OD_BB_TextToCode.OD_DM_ZSPM(sheet.Cells[e.Row, 0].Text).Substring(0, 5) == "10109")
                    {
                        // The list name, "1", the spread and the clicked cell are passed; the
                        // three branches differ only in the list name.
                        frmOD_BB_ComLstset LstSet = new frmOD_BB_ComLstset("cjs_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        LstSet.Owner = this;
                        LstSet.ShowDialog();
                    }
                    else if (!string.IsNullOrEmpty(sheet.Cells[e.Row, 0].Text) &&
                        OD_BB_TextToCode.OD_DM_ZSPM(sheet.Cells[e.Row, 0].Text).Substring(0, 5) == "30203")
                    {
                        frmOD_BB_ComLstset LstSet = new frmOD_BB_ComLstset("jyffj_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        LstSet.Owner = this;
                        LstSet.ShowDialog();
                    }
                    else if (!string.IsNullOrEmpty(sheet.Cells[e.Row, 0].Text) &&
                        OD_BB_TextToCode.OD_DM_ZSPM(sheet.Cells[e.Row, 0].Text).Substring(0, 5) == "30216")
                    {
                        frmOD_BB_ComLstset LstSet = new frmOD_BB_ComLstset("dfjyffj_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        LstSet.Owner = this;
                        LstSet.ShowDialog();
                    }
                }
            }
            #endregion

            #region 单击附加税费减免税明细表 选择油品型号
            if (Convert.ToInt32(sheet.Tag) == 108)
            {
                // Column 0 of rows 8 through RowCount−3 opens the picker; with 12 rows that is
                // rows 8–9.
                if (e.Column == 0 && (e.Row >= (1 + 7) && e.Row <= fpSpread1.ActiveSheet.RowCount - 3))
                {
                    frmOD_BB_ComDXXLXX frmOD_BB_ComDXXLXX = new frmOD_BB_ComDXXLXX(this.fpSpread1, e.Row, e.Column);
                    // Xxlname and BDH are set before ShowDialog so the dialog knows which list and
                    // which sheet it serves.
                    frmOD_BB_ComDXXLXX.Xxlname = "油品型号";
                    frmOD_BB_ComDXXLXX.BDH = 108;
                    frmOD_BB_ComDXXLXX.Owner = this;
                    frmOD_BB_ComDXXLXX.ShowDialog();
                }
            }
            #endregion
        }

        /// <summary>
        /// Get-or-create: looks up the record for the current taxpayer NSRSBH, the given BDH and
        /// period; if none exists, it inserts one with LRSJ set to now, empty JZSJ and QSSJ and
        /// SFGSJY 0, then reads it back so the caller gets the stored row rather than the object
        /// built here.
        /// </summary>
        public OD_BB_BSY GetBsy(string strSQ, int BDH)
        {
            OD_BB_BSY ent = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);
            if (ent == null)
            {
                ent = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = BDH,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = 0,
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(ent);
                ent = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);
            }
            return ent;
        }

        /// <summary>
        /// Adds a detail line to the first sheet, whatever sheet is active, keeping the last two
        /// rows as footer.
        /// </summary>
        private void AddLine()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[0];
            // Example: with 10 rows, a row is inserted at index 8 and the count becomes 11.
            sv.AddRows(sv.RowCount - 2, 1);
            // Continuing the example, row 9 (the shifted former row 8) is copied across all
            // columns into the new row 8.
            sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
            // Then columns 0–6 of row 9 are cleared and column 0 receives the line number
            // RowCount−6, here 5, so row 9 becomes the blank new line.
            for (int i = 0; i <= 6; i++)
            {
                sv.Cells[sv.RowCount - 2, i].Text = "";
                sv.Cells[sv.RowCount - 2, 0].Text = (sv.RowCount - 6).ToString();
            }
        }

        private void toolStripLabel1_Click(object sender, EventArgs e)
        {

        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Any exception from the template download is shown as an error message instead of leaving
        /// the handler.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                UpExcel();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg(ex.Message);
            }
        }

        /// <summary>
        /// 下载Excel上传模板样式
        /// </summary>
        private void UpExcel()
        {
            // Writes the template embedded as Properties.Resources.ZZ_YB_HZ to a path the user
            // picks; nothing is written if the dialog is cancelled.
            SaveFileDialog file = new SaveFileDialog();
            file.Filter = "Excel 文件(*.xls)|*.xls";
            byte[] buf = Encoding.Default.GetBytes("汇总纳税企业增值税分配表");
            // The same text serves as the suggested file name and the dialog title.
            file.FileName = file.Title = "汇总纳税企业增值税分配表";
            //加载本地模板文件
            buf = Properties.Resources.ZZ_YB_HZ;
            if (file.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create overwrites an existing file of the same name.
                FileStream fs = new FileStream(file.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(buf, 0, buf.Length);
                fs.Close();
                MessageEx.ShowOkMsg("下载成功！");
            }
        }

        /// <summary>
        /// 打开企业财务信息窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbJCXX_Click(object sender, EventArgs e)
        {
            // Shows the company information dialog modally; its result is not read.
            frmOD_BB_Qyjcxx frmQyjcxx = new frmOD_BB_Qyjcxx();
            List<OD_XMLFileInfoEx> lstSb = new List<OD_XMLFileInfoEx>();
            frmQyjcxx.ShowDialog();
        }

        private void tsbYBSB_Click(object sender, EventArgs e)
        {
            // frm is a form-level dialog; only an OK result saves and declares.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Ending cell editing first commits a value still in the cell editor, so
                // Save_SB_All reads it; declaration then runs through the same handler as the
                // declare button.
                fpSpread1.StopCellEditing();
                Save_SB_All();
                tsbDeclare_Click(null, null);
            }
        }

        /// <summary>
        /// Same commit-then-save order as the toolbar path, without declaring.
        /// </summary>
        private void frm_SaveAndDeclare(object sender, EventArgsMethod e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// Identical to frm_SaveAndDeclare, for an event with plain EventArgs.
        /// </summary>
        private void frm_SaveAndDeclareDZ(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// LoadOD_XMLFileInfo must run before LoadSpreadSheetEx, which builds the sheets from
        /// pubXMLFileLst.
        /// </summary>
        private void LoadYBSBExtractData()
        {
            //加载XML融合上期报表数据
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            // bIsClickSheet is set before the loop so the handlers below run in that mode for
            // every sheet.
            bIsClickSheet = true;
            // Activates each sheet in turn so the per-sheet handlers run once for each; the
            // tab-click handler runs before the switch and the sheet-changed handler after it.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                fpSpread1_SheetTabClick(null, null);
                fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                fpSpread1_ActiveSheetChanged(null, null);
            }
        }
        
        /// <summary>
        /// Copies values from the saved main-table rows (BDH 1001) into the active sheet, following
        /// rules read from an XML file.
        /// </summary>
        private void YBExtact()
        {
            string xmlFileName = "XML_OD_YBSB_ExtractRule.xml";
            // Each rule names a source row id, a target BDH, a target row and column, and a
            // FormulaValue naming the source field.
            List<OD_ZZS_YBSBXml> lstYBSBXml = new Xml_Cfg_Reader().GetYBSBModelLst(xmlFileName);

            string strSq = GetSq();
            OD_BB_BSY bsyYBSB = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 1001, strSq);
            // With no record for the period, or no main-table rows for it, nothing is copied.
            if (bsyYBSB == null)
            {
                return;
            }
            //获取主表数据
            List<OD_ZZ_YBSB_ZB> lstYbsbZb =
                BLLFactory.BLLInstance.CreateOD_ZZ_YBSB_ZB().GetModelList("BXH = " + bsyYBSB.BXH);
            if (lstYbsbZb.Count <= 0)
            {
                return;
            }
            foreach (OD_ZZS_YBSBXml model1 in lstYBSBXml)
            {
                // OrigionQCOrYCJE is matched against ZBC to choose the source row for this rule.
                int id1 = model1.OrigionQCOrYCJE;
                OD_ZZ_YBSB_ZB entZb = lstYbsbZb.Find(item => item.ZBC == id1);
                // Rules for other layouts are skipped; only those whose OrigionBDH equals the
                // active sheet's Tag write cells.
                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == model1.OrigionBDH)
                {
                    // "ZBCOLUMN10" contains "ZBCOLUMN1", so the first test excludes it and a rule
                    // naming ZBCOLUMN10 falls through to the last branch; a FormulaValue naming no
                    // field writes nothing but still triggers the change event.
                    if (model1.FormulaValue.Contains("ZBCOLUMN1") && !model1.FormulaValue.Contains("ZBCOLUMN10"))
                        fpSpread1.ActiveSheet.Cells[model1.OrigionRow, model1.Origion_Col].Value = entZb.ZBCOLUMN1;
                    else if (model1.FormulaValue.Contains("ZBCOLUMN2"))
                        fpSpread1.ActiveSheet.Cells[model1.OrigionRow, model1.Origion_Col].Value = entZb.ZBCOLUMN2;
                    else if (model1.FormulaValue.Contains("ZBCOLUMN3"))
                        fpSpread1.ActiveSheet.Cells[model1.OrigionRow, model1.Origion_Col].Value = entZb.ZBCOLUMN3;
                    else if (model1.FormulaValue.Contains("ZBCOLUMN4"))
                        fpSpread1.ActiveSheet.Cells[model1.OrigionRow, model1.Origion_Col].Value = entZb.ZBCOLUMN4;
                    else if (model1.FormulaValue.Contains("ZBCOLUMN5"))
                        fpSpread1.ActiveSheet.Cells[model1.OrigionRow, model1.Origion_Col].Value = entZb.ZBCOLUMN5;
                    else if (model1.FormulaValue.Contains("ZBCOLUMN6"))
                        fpSpread1.ActiveSheet.Cells[model1.OrigionRow, model1.Origion_Col].Value = entZb.ZBCOLUMN6;
                    else if (model1.FormulaValue.Contains("ZBCOLUMN7"))
                        fpSpread1.ActiveSheet.Cells[model1.OrigionRow, model1.Origion_Col].Value = entZb.ZBCOLUMN7;
                    else if (model1.FormulaValue.Contains("ZBCOLUMN8"))
                        fpSpread1.ActiveSheet.Cells[model1.OrigionRow, model1.Origion_Col].Value = entZb.ZBCOLUMN8;
                    else if (model1.FormulaValue.Contains("ZBCOLUMN9"))
                        fpSpread1.ActiveSheet.Cells[model1.OrigionRow, model1.Origion_Col].Value = entZb.ZBCOLUMN9;
                    else if (model1.FormulaValue.Contains("ZBCOLUMN10"))
                        fpSpread1.ActiveSheet.Cells[model1.OrigionRow, model1.Origion_Col].Value = entZb.ZBCOLUMN10;
                    // Each written cell is pushed through the change handler at once, so dependent
                    // cells update before the next rule runs.
                    changeEventTrigger(model1.OrigionRow, model1.Origion_Col);
                }
            }
        }

        /// <summary>
        /// Builds ChangeEventArgs with a null view and null sender, so fpSpread1_Change runs as if
        /// the user edited cell (row, col); that handler must cope with both being null.
        /// </summary>
        public void changeEventTrigger(int row, int col)
        {
            FarPoint.Win.Spread.ChangeEventArgs e = new ChangeEventArgs(null, row, col);
            fpSpread1_Change(null, e);
        }

        /// <summary>
        /// Returns "Y" when any entry in pubXMLFileLst with the given BDH is visible, otherwise
        /// "N"; an empty list or no match gives "N", and the loop checks every entry.
        /// </summary>
        private string IFCZ(int bdh)
        {
            string res = "N";
            for (int index = 0; index < pubXMLFileLst.Count; index++)
            {
                if (bdh == pubXMLFileLst[index].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[index].IsVisible)
                    {
                        res = "Y";
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// 加载已生成的减免税表
        /// </summary>
        private void Load_YBSB_Jmxmb(FarPoint.Win.Spread.SheetView sv)
        {
            // Rows 1 and 2 get the period text and the taxpayer name; row 2 is replaced by the
            // fill-in date when a saved record exists.
            string strSq = this.GetSq();
            sv.Cells[1, 0].Text = this.GetSpanString();
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);

            List<string> strZZSQuestiObsoteJmmxbLst =
                new List<string>
                {
                    "0001129902",
                    "0001129914",
                    "0001129917",
                    "0001129924",
                    "0001011604",
                    "0001011605",
                    "0001013602",
                    "0001013603",
                    "0001013604",
                    "0001011705",
                    "0001011805",
                    "0001011808",
                    "0001012716",                    
                    "0001013605",
                    "0001081520",
                    "0001129932"
                };
            List<string> strQQSHeBingLst =
                new List<string>
                {
                    "0001129902",
                    "0001129914",
                    "0001129917",
                    "0001129924",
                    "0001013602",
                    "0001013603",
                    "0001013604",
                    "0001030302",
                    "0001012701",                    
                    "0001012706",
                    "0001021902",
                    "0001024102",
                    "0001024103",
                    "0001064204",
                    "0001064015",
                    "0001064016",
                    "0001083910",
                    "0001120401",
                    "0001121309",
                    "0001129901",
                    "0001103222",
                    "0001045301",
                    "0001045302",
                    "0001042801",
                    "0001042802",                    
                    "0001042803",
                    "0001042804"
                };
            // Saved data for this sheet is looked up by BDH 1002 for the current period.
            OD_BB_BSY bsyJmmxb = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 1002, strSq);
            // Row trimming happens only when the active sheet's Tag is 114, returning the layout
            // to its template size before refilling.
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 114)
            {
                #region 清空旧的减免税附表二 行
                // Removes rows just above the second block until it starts at row 8, leaving one
                // first-block data row (row 7); e.g. a start of 11 gives three removals.
                int row2_start = GetJmmxbRg2RowStart(sv);
                if (row2_start > 8)
                {//只有首先 行并且不是首行 才能删除
                    for (int i = row2_start; i > 8; i--)
                    {
                        // The start is looked up again on each pass because every removal moves it
                        // up one row.
                        sv.RemoveRows(GetJmmxbRg2RowStart(sv) - 1, 1);
                    }
                }
                // Trailing rows are removed until 15 remain; with the start at 8 that leaves
                // second-block rows 12–14.
                if (sv.RowCount > 15)
                {//只有首先 行并且不是首行 才能删除
                    for (int i = sv.RowCount; i > 15; i--)
                    {
                        sv.RemoveRows(sv.RowCount - 1, 1);
                    }
                }
                #endregion
            }
           // With a saved record, its rows are loaded; otherwise the else branch sets up automatic
           // totals.
           if (bsyJmmxb != null)
            {
                // A null LRSJ falls back to the current date for the displayed fill-in date.
                DateTime dad = bsyJmmxb.LRSJ ?? DateTime.Now;
                sv.Cells[2, 0].Text = string.Format("填表日期：{0}", dad.ToString("yyyy年MM月dd日"));

                // Calling the handler directly makes it run even when Checked already held the
                // chosen value.
                if (bsyJmmxb.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                List<OD_ZZ_Com_Jmmxb> lstJmmxb1 = BLLFactory.BLLInstance.CreateOD_ZZ_Com_Jmmxb().GetModelList("BXH = " + bsyJmmxb.BXH);
                // Both detail lists are read by the record's BXH.
                List<OD_ZZ_YBSB_Jmmxb1> lstJmmxb1_1 = BLLFactory.BLLInstance.CreateOD_ZZ_YBSB_Jmmxb1().GetModelList("BXH = " + bsyJmmxb.BXH);
                List<OD_ZZ_YBSB_Jmmxb2> lstJmmxb2_1 = BLLFactory.BLLInstance.CreateOD_ZZ_YBSB_Jmmxb2().GetModelList("BXH = " + bsyJmmxb.BXH);

                //填充减免明细附表一
                for (int index = 0; index < lstJmmxb1_1.Count - 1; index++)
                {
                    // The trimmed first block holds one data row, so count−1 lines are added; with
                    // four entries, three.
                    AddLineJmmxb1();
                }
                // Entries beyond three get extra second-block lines; e.g. five entries add two.
                for (int index = 0; index < lstJmmxb2_1.Count - 3; index++)
                {
                    AddLineJmmxb2();
                }
               
                // First-block entry i goes to row i+7; any target cell whose text contains "--" is
                // left as it is.
                for (int i = 0; i < lstJmmxb1_1.Count; i++)
                {
                    //如果统计代码包含了“--” 则不赋值
                    if (!sv.Cells[i + 7, 0].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 0].Text = lstJmmxb1_1[i].JMXZDMJMC;
                    }
                    if (!sv.Cells[i + 7, 4].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 4].Text = lstJmmxb1_1[i].BQFSE.ToString();
                    }
                    if (!sv.Cells[i + 7, 6].Text.Contains("--"))
                    {
                        sv.Cells[i + 7, 6].Text = lstJmmxb1_1[i].BQSJDJSE.ToString();
                    }
                }
               
                //3 MZZSXMXSE 免征增值税项目销售额
                //4 MSXSEKCXMBQSJKCJE  不含增值税本期实际扣除金额
                //5 KCHMSXSE  扣除后免税销售额
                //6 MSXSEDYDJXSE 免税销售额对应的进项税额
                //7 MSE  免税额
                int row2_start = GetJmmxbRg2RowStart(sv);
                // Entry i goes to row row2_start+4+i; entry 0 fills only column 3, later entries
                // fill columns 0 and 3–7.
                for (int i = 0; i < lstJmmxb2_1.Count; i++)
                {
                    //如果统计代码包含了“--” 则不赋值
                    if (i == 0)
                    {                        
                        //增值税免证额
                        if (!sv.Cells[i + row2_start + 4, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + row2_start + 4, 3].Text = lstJmmxb2_1[i].MZZSXMXSE.ToString();
                        }
                    }  
                    else
                    {
                        #region  检验数据是否被篡改
                        // Entry 1's name is checked only when longer than 8 characters, so
                        // Substring(0, 7) never meets a short string.
                        if (i == 1)
                        {
                            //判断是否符合相'其中：跨境服务增值税免征'
                            // 如果不符则中断加载，此时数据已丢失
                            if (lstJmmxb2_1[i].JmxzMC.Trim().Length > 8 && lstJmmxb2_1[i].JmxzMC.Substring(0, 7) != "其中：跨境服务")
                            {
                                // On a mismatch the method stops; rows already filled stay and the
                                // remaining entries are not loaded.
                                MessageEx.ShowWarnMsg("您的免税项目数据有误，没有加载。可能是升级之前保存的数据，请重新填写免税项目！");
                                return;
                            }
                        }
                        #endregion

                        //301对应的 表格行数
                        if (!sv.Cells[i + row2_start + 4, 0].Text.Contains("--"))
                        {
                            sv.Cells[i + row2_start + 4, 0].Text = lstJmmxb2_1[i].MSXZDMJMC;
                        }
                        //增值税免证额
                        if (!sv.Cells[i + row2_start + 4, 3].Text.Contains("--"))
                        {
                            sv.Cells[i + row2_start + 4, 3].Text = lstJmmxb2_1[i].MZZSXMXSE.ToString();
                        }
                        //不含增值税本期实际扣除
                        if (!sv.Cells[i + row2_start + 4, 4].Text.Contains("--"))
                        {
                            sv.Cells[i + row2_start + 4, 4].Text = lstJmmxb2_1[i].MSXSEKCXMBQSJKCJE.ToString();
                        }
                        //扣除后
                        if (!sv.Cells[i + row2_start + 4, 5].Text.Contains("--"))
                        {
                            sv.Cells[i + row2_start + 4, 5].Text = lstJmmxb2_1[i].KCHMSXSE.ToString();
                        }
                        //扣除后x进项税
                        if (!sv.Cells[i + row2_start + 4, 6].Text.Contains("--"))
                        {
                            sv.Cells[i + row2_start + 4, 6].Text = lstJmmxb2_1[i].MSXSEDYDJXSE.ToString();
                        }
                        //免税额
                        if (!sv.Cells[i + row2_start + 4, 7].Text.Contains("--"))
                        {
                            sv.Cells[i + row2_start + 4, 7].Text = lstJmmxb2_1[i].MSE.ToString();
                        }
                    }
                }
            }
            else
            {
                #region 如果数据没有生成，默认是自动计算的。
                // Without saved data, formulas are switched on and LoadSQSJ runs before the total
                // formulas are placed.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
                int row2_start = GetJmmxbRg2RowStart(sv);
                if (row2_start > 8)
                {//只有合并行并且 10>15 才计算
                    // Row 6 sums first-block rows using 1-based A1 references; with the start at
                    // 10, SUM(D8:D10) covers zero-based rows 7–9. Each formula is also copied into
                    // the cell's Note.
                    sv.Cells[6, 3].Formula = string.Format("SUM(D{0}:D{1})", 8, row2_start);
                    sv.Cells[6, 3].Note = sv.Cells[6, 3].Formula;
                    sv.Cells[6, 4].Formula = string.Format("SUM(E{0}:E{1})", 8, row2_start);
                    sv.Cells[6, 4].Note = sv.Cells[6, 4].Formula;
                    sv.Cells[6, 5].Formula = string.Format("SUM(F{0}:F{1})", 8, row2_start);
                    sv.Cells[6, 5].Note = sv.Cells[6, 5].Formula;
                    sv.Cells[6, 6].Formula = string.Format("SUM(G{0}:G{1})", 8, row2_start);
                    sv.Cells[6, 6].Note = sv.Cells[6, 6].Formula;
                    sv.Cells[6, 7].Formula = string.Format("SUM(H{0}:H{1})", 8, row2_start);
                    sv.Cells[6, 7].Note = sv.Cells[6, 7].Formula;
                }
                if (sv.RowCount > 15)
                {//只有合并行并且 10>15 才计算
                    // Row row2_start+3 sums from 1-based row row2_start+5 to the last row; with
                    // the start at 8 and 15 rows, SUM(D13:D15) in zero-based row 11.
                    sv.Cells[row2_start + 3, 3].Formula = string.Format("SUM(D{0}:D{1})", row2_start + 5, sv.Rows.Count);
                    sv.Cells[row2_start + 3, 3].Note = sv.Cells[row2_start + 3, 3].Formula;
                    sv.Cells[row2_start + 3, 4].Formula = string.Format("SUM(E{0}:E{1})", row2_start + 5, sv.Rows.Count);
                    sv.Cells[row2_start + 3, 4].Note = sv.Cells[row2_start + 3, 4].Formula;
                    sv.Cells[row2_start + 3, 5].Formula = string.Format("SUM(F{0}:F{1})", row2_start + 5, sv.Rows.Count);
                    sv.Cells[row2_start + 3, 5].Note = sv.Cells[row2_start + 3, 5].Formula;
                    sv.Cells[row2_start + 3, 6].Formula = string.Format("SUM(G{0}:G{1})", row2_start + 5, sv.Rows.Count);
                    sv.Cells[row2_start + 3, 6].Note = sv.Cells[row2_start + 3, 6].Formula;
                    sv.Cells[row2_start + 3, 7].Formula = string.Format("SUM(H{0}:H{1})", row2_start + 5, sv.Rows.Count);
                    sv.Cells[row2_start + 3, 7].Note = sv.Cells[row2_start + 3, 7].Formula;
                }
                #endregion

            }
        }

        /// <summary>
        /// 加载已生成的营改增税负分析测算明细表
        /// </summary>
        private void Load_YBSB_YgzSffx(FarPoint.Win.Spread.SheetView sv)
        {
            string strSq = GetSq();
            //正常
            {
                // This loader also reads the BDH 1002 record for the current period.
                OD_BB_BSY bsyYgzSffx = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 1002, strSq);
                sv.Cells[1, 0].Text = GetSpanString();
                sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
                //加载已有的流转税和附加 先删除默认行
                if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 117)
                {
                    // With Tag 117 active, rows past index 8 are removed, leaving one data row at
                    // row 8.
                    if (sv.RowCount > 9)
                    {
                        for (int i = sv.RowCount; i > 9; i--)
                        {
                            sv.RemoveRows(sv.RowCount - 1, 1);
                        }
                    }
                }
                if (bsyYgzSffx != null)
                {
                    // SFGSJY 1 turns formulas on and any other value turns them off; the handler
                    // is called directly either way.
                    if (bsyYgzSffx.SFGSJY == 1)
                    {
                        this.tsbFormula.Checked = true;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        this.tsbFormula.Checked = false;
                        this.tsbFormula_CheckedChanged(null, null);
                    }
                    // Rows are read by BXH; count−1 lines are added because one data row remains
                    // after trimming.
                    var lstYgzSffx = BLLFactory.BLLInstance.CreateOD_ZZ_YBSB_Ygzsffxcsmxb().GetModelList("BXH = " + bsyYgzSffx.BXH);
                    for (int j = 0; j < lstYgzSffx.Count - 1; j++)
                    {//复制多余行
                        tsbAddLine_Ygzsffx();
                    }
                    for (int i = 0; i < lstYgzSffx.Count; i++)
                    {
                        // Only entries with LC above 125 overwrite columns 0–2; for the others the
                        // template's text stays.
                        if (lstYgzSffx[i].LC > 125)
                        {//如果是自己手工添加的行 才加载统计字段
                            sv.Cells[i + 8, 0].Text = lstYgzSffx[i].YSXMDMJMC.ToString();
                            sv.Cells[i + 8, 1].Value = lstYgzSffx[i].ZZSSLHZSL;
                            sv.Cells[i + 8, 2].Text = lstYgzSffx[i].YYSSL.ToString();
                        }
                        // Amount columns 3, 4, 6, 10 and 11 are filled for every entry.
                        sv.Cells[i + 8, 3].Text = lstYgzSffx[i].BHSXSE.ToString();
                        sv.Cells[i + 8, 4].Text = lstYgzSffx[i].XXYNSE.ToString();
                        sv.Cells[i + 8, 6].Text = lstYgzSffx[i].FWBDCHWXZCKCXMBQSJKCJE.ToString();
                        sv.Cells[i + 8, 10].Text = lstYgzSffx[i].QCYE.ToString();
                        sv.Cells[i + 8, 11].Text = lstYgzSffx[i].BQFSE.ToString();
                        // Change events for columns 1 and 2 run the row's recalculation, and
                        // StopCellEditing then commits any open editor.
                        ChangeEventArgs eUserChange1 = new ChangeEventArgs(null, i + 8, 1);
                        fpSpread1_Change(null, eUserChange1);
                        ChangeEventArgs eUserChange2 = new ChangeEventArgs(null, i + 8, 2);
                        fpSpread1_Change(null, eUserChange2);
                        fpSpread1.StopCellEditing();

                        //数据加载后，再控制修改的权限
                        OD_BB_DM_ZzSffxSl ent = BLLFactory.BLLInstance.CreateOD_BB_DM_ZzSffxSl().GetModelDM(lstYgzSffx[i].YSXMDMJMC);
                        // Locks are applied after the recalculation, using the flags of the rate
                        // looked up by YSXMDMJMC; flag 0 locks and zeroes the same columns as the
                        // click handler.
                        if (ent.ZZ_Flag == 0)
                        {
                            sv.Cells[i + 8, 6].Locked = true;
                            sv.Cells[i + 8, 6].Text = "0";
                        }
                        else
                        {
                            sv.Cells[i + 8, 6].Locked = false;
                        }
                        if (ent.YY_Flag == 0)
                        {
                            sv.Cells[i + 8, 10].Locked = true;
                            sv.Cells[i + 8, 11].Locked = true;
                            sv.Cells[i + 8, 10].Text = "0";
                            sv.Cells[i + 8, 11].Text = "0";
                        }
                        else
                        {
                            sv.Cells[i + 8, 10].Locked = false;
                            sv.Cells[i + 8, 11].Locked = false;
                        }
                    }
                }
                else
                {
                    // Without a saved record, formulas are switched on and the single template row
                    // is left empty.
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
            }
        }
    }
}
