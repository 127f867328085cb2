/*
 * Static helpers that drive FarPoint Spread sheets for tax report forms, working on the caller's
 * spread control and on a list of file entries that carries per-report flags (editing, formulas
 * enabled, loaded). LoadSpreadSheetEx first builds empty, protected placeholder sheets tagged with
 * each visible entry's BDH and removes sheets of hidden entries. LoadSpreadSheetActiveEx later
 * fills the active placeholder from its file on first view and records its formulas through
 * CacheFPSFormula; EnableFormula then needs that cache to restore or strip the formulas. Other
 * groups lock, unlock, colour and clear cell ranges using a cell Tag of "1" as a marker, and make
 * the active sheet read-only with a status badge according to the declaration state. The rest
 * prints or exports cloned sheets and fills combo-box cells from XML code lists that are read
 * again on every call; the class keeps no state of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using FarPoint.Win.Spread;
using FarPoint.Win;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using System.IO;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxService.BLL;
using TS_BB_ComLstItem = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_ComLstItem;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    public class FpSOperater
    {
        #region IsWrite_IsEditing
        /// <summary>
        /// 写正在编辑标识
        /// </summary>
        /// <param name="pubXMLFileLst"></param>
        /// <param name="inBDH"></param>
        /// <param name="inIsEditing"></param>
        public static void Write_IsEditing(IList<TS_XMLFileInfoEx> pubXMLFileLst, int inBDH, bool inIsEditing)
        {
            // Picks the first entry whose BDH matches. An entry with that BDH must exist, because
            // FirstOrDefault returns null when none does and the next line would then throw. Other
            // entries keep their IsEditing values, so several can be flagged at the same time.
            TS_XMLFileInfoEx xml = pubXMLFileLst.FirstOrDefault(o => o.TS_BB_BXX.BDH == inBDH);
            xml.IsEditing = inIsEditing;
        }

        /// <summary>
        /// 读正在编辑标识
        /// </summary>
        /// <param name="pubXMLFileLst"></param>
        /// <param name="inFPS"></param>
        /// <returns></returns>
        public static bool Get_IsEditing(IList<TS_XMLFileInfoEx> pubXMLFileLst, FpSpread inFPS)
        {
            // Any entry flagged through Write_IsEditing makes the result true, and the spread then
            // switches to the sheet of the first such entry.
            int iEditCount = pubXMLFileLst.Count(o => o.IsEditing == true);
            if (iEditCount > 0)
            {
                TS_XMLFileInfoEx xml = pubXMLFileLst.FirstOrDefault(o => o.IsEditing == true);
                for (int i = 0; i < inFPS.Sheets.Count; i++)
                {
                    // Every sheet Tag must hold a boxed int, which LoadSpreadSheetEx sets to the
                    // BDH, or this unboxing cast throws. If no sheet carries the BDH, the active
                    // sheet stays as it was and true is still returned.
                    if (xml.TS_BB_BXX.BDH == (int)inFPS.Sheets[i].Tag)
                    {
                        inFPS.ActiveSheet = inFPS.Sheets[i];
                        break;
                    }
                }
                return true;
            }
            else
            {
                // No entry is flagged, so the active sheet is left alone.
                return false;
            }
        }
        #endregion IsWrite_IsEditing

        #region Write_FormulaEn
        /// <summary>
        /// 写启用公式标识
        /// </summary>
        /// <param name="pubXMLFileLst"></param>
        /// <param name="fpSpread1"></param>
        /// <param name="inBDH"></param>
        /// <param name="inFormulaEn"></param>
        public static void Write_FormulaEn(IList<TS_XMLFileInfoEx> pubXMLFileLst, FpSpread fpSpread1, int inBDH, bool inFormulaEn)
        {
            // Only stores the flag on the first entry with this BDH, which must exist. The sheet
            // itself changes only when EnableFormula later reads IsFormulaEn.
            TS_XMLFileInfoEx xml = pubXMLFileLst.FirstOrDefault(o => o.TS_BB_BXX.BDH == inBDH);
            xml.IsFormulaEn = inFormulaEn;
        }
        #endregion Write_FormulaEn

        #region Load_FormulaEn
        /// <summary>
        /// 读启用公式标识
        /// </summary>
        /// <param name="pubXMLFileLst"></param>
        /// <param name="tsbFormula"></param>
        /// <param name="fpSpread1"></param>
        /// <param name="inBDH"></param>
        public static void Load_FormulaEn(IList<TS_XMLFileInfoEx> pubXMLFileLst, ToolStripButton tsbFormula, FpSpread fpSpread1, int inBDH)
        {
            TS_XMLFileInfoEx xml = pubXMLFileLst.FirstOrDefault(o => o.TS_BB_BXX.BDH == inBDH);
            // Mirrors the stored flag into the toolbar button's checked state. Like the writers,
            // it needs an entry with this BDH to exist.
            tsbFormula.Checked = xml.IsFormulaEn;
        }
        public static int Get_FormulaEn(IList<TS_XMLFileInfoEx> pubXMLFileLst, int inBDH)
        {
            TS_XMLFileInfoEx xml = pubXMLFileLst.FirstOrDefault(o => o.TS_BB_BXX.BDH == inBDH);
            // Turns the stored flag into 1 when formulas are enabled and 0 otherwise.
            int ieffective = xml.IsFormulaEn ? 1 : 0;
            return ieffective;
        }
        #endregion Load_FormulaEn
        #region PrintFPActiveSheet
        /// <summary>
        /// 打印报表
        /// </summary>
        /// <param name="fp"></param>
        public static void PrintFPActiveSheet(FpSpread fp)
        {
            // Any failure while preparing or showing the print is caught here, shown to the user
            // as a warning and logged, so the caller never receives the exception.
            try
            {
                FpSpread _fp = new FpSpread();
                // The print settings below go to the sheet object returned by Clone, which is
                // placed alone in the new _fp spread, and not to fp.ActiveSheet itself.
                SheetView sv = fp.ActiveSheet.Clone();
                frmFP_PrintDlg frmFpPrintDlg = new frmFP_PrintDlg();
                // Cell (0,0) of the copy is given a plain text cell type before printing.
                sv.Cells[0, 0].CellType = new TextCellType();
                sv.PrintInfo.Preview = true;
                // Each margin is raised to at least 20 while larger values are kept. A left margin
                // of 10 becomes 20, and one of 50 stays 50.
                sv.PrintInfo.Margin.Left = sv.PrintInfo.Margin.Left > 20 ? sv.PrintInfo.Margin.Left : 20;
                sv.PrintInfo.Margin.Right = sv.PrintInfo.Margin.Right > 20 ? sv.PrintInfo.Margin.Right : 20;
                sv.PrintInfo.Margin.Top = sv.PrintInfo.Margin.Top > 20 ? sv.PrintInfo.Margin.Top : 20;
                sv.PrintInfo.Margin.Bottom = sv.PrintInfo.Margin.Bottom > 20 ? sv.PrintInfo.Margin.Bottom : 20;
                // Header and footer space is removed, and centering, row and column headers,
                // colour and borders are all switched off for the printout.
                sv.PrintInfo.Margin.Header = 0;
                sv.PrintInfo.Margin.Footer = 0;
                sv.PrintInfo.Centering = Centering.None;
                sv.PrintInfo.HeaderHeight = 0;
                sv.PrintInfo.ShowColumnHeader = PrintHeader.Hide;
                sv.PrintInfo.FooterHeight = 0;
                sv.PrintInfo.ShowRowHeader = PrintHeader.Hide;
                sv.PrintInfo.ShowColor = false;
                sv.PrintInfo.ShowBorder = false;
                // GetZoomAuto reads the margins set just above, so those assignments must come
                // before this call.
                sv.PrintInfo.ZoomFactor = (float)GetZoomAuto(sv);
                sv.LockBackColor = System.Drawing.Color.White;
                // The copy is the only sheet in _fp, which is why PrintFPActiveSheetRefresh can
                // simply print Sheets[0].
                _fp.Sheets.Add(sv);
                frmFpPrintDlg.FpSpread = _fp;
                // Registers the custom dialog as this spread's print preview window before
                // printing starts.
                _fp.SetPrintPreview(frmFpPrintDlg);
                PrintFPActiveSheetRefresh(_fp);
            }
            catch (Exception e)
            {
                MessageEx.ShowWarnMsg("打印发生错误\r\n" + e.Message);
                Log.Error("打印发生错误", e);
            }
        }
        public static void PrintFPActiveSheetRefresh(FpSpread fs)
        {
            // Prints only the first sheet of fs. PrintFPActiveSheet hands it a spread whose single
            // sheet is the prepared copy.
            fs.PrintSheet(fs.Sheets[0]);
        }
        /// <summary>
        /// Computes a print zoom that fits the whole sheet on one page. It sums all column widths
        /// and row heights, picks a page size from the paper kind and orientation, and takes the
        /// smaller of the width and height fit ratios.
        /// </summary>
        private static double GetZoomAuto(SheetView SheetView)
        {
            double rtn, zoomW, zoomH;
            rtn = zoomW = zoomH = 1;
            float realWidth = 0;
            float realHeight = 0;

            // All columns and all rows of the sheet are summed, not only those holding data.
            for (int i = 0; i < SheetView.Columns.Count; i++)
                realWidth += SheetView.Columns[i].Width;

            for (int i = 0; i < SheetView.Rows.Count; i++)
                realHeight += SheetView.Rows[i].Height;

            float paperWidth = 0;
            float paperHeight = 0;
            // A missing paper size, an A4 kind, a width of 210 or the name "A4" each select this
            // branch. Any other paper takes the larger 2970 by 4200 branch below.
            if (SheetView.PrintInfo.PaperSize == null || SheetView.PrintInfo.PaperSize.Kind == System.Drawing.Printing.PaperKind.A4 || SheetView.PrintInfo.PaperSize.Width == 210 || SheetView.PrintInfo.PaperSize.PaperName == "A4")
            {
                if (SheetView.PrintInfo.Orientation != PrintOrientation.Landscape)
                {
                    // The constants go through ConvertCMToInch, which divides by 2.54, and the
                    // result is truncated to int. 2100 gives 826 and 2970 gives 1169, so a
                    // portrait page is 826 wide and 1169 high.
                    paperWidth = (int)ConvertCMToInch(2100);
                    paperHeight = (int)ConvertCMToInch(2970);
                }
                else//横向
                {
                    // Landscape swaps the two values, giving a page 1169 wide and 826 high.
                    paperWidth = (int)ConvertCMToInch(2970);
                    paperHeight = (int)ConvertCMToInch(2100);
                }
            }
            else
            {
                if (SheetView.PrintInfo.Orientation != PrintOrientation.Landscape)//竖向
                {
                    // For other papers, 2970 and 4200 become 1169 and 1653 (4200 / 2.54 = 1653.5,
                    // truncated), in portrait order here.
                    paperWidth = (int)ConvertCMToInch(2970);
                    paperHeight = (int)ConvertCMToInch(4200);
                }
                else
                {
                    // Landscape again swaps them, giving 1653 wide and 1169 high.
                    paperWidth = (int)ConvertCMToInch(4200);
                    paperHeight = (int)ConvertCMToInch(2970);
                }
            }

            // The margins come from PrintInfo. PrintFPActiveSheet has already raised them to at
            // least 20 per side, so each pair totals 40 or more when called from there.
            float marginWidth = SheetView.PrintInfo.Margin.Left + SheetView.PrintInfo.Margin.Right;
            float marginHeight = SheetView.PrintInfo.Margin.Top + SheetView.PrintInfo.Margin.Bottom;

            double resule = 1;

            // A sheet with no total width or height skips the division and keeps both ratios at 1.
            // The final result is then 1 − 0.02 = 0.98.
            if (realWidth == 0 || realHeight == 0)
                resule = 1;
            else
            {
                // Worked example: portrait A4, margins of 20 on each side, columns totalling 1000
                // and rows totalling 800. Then zoomW = (826 − 40) / 1000 = 0.786 and zoomH = (1169
                // − 40) / 800 ≈ 1.411.
                zoomW = (paperWidth - marginWidth) / realWidth;
                zoomH = (paperHeight - marginHeight) / realHeight;
            }

            // The smaller ratio is taken so that both directions fit; in the example above that is
            // 0.786.
            resule = zoomW < zoomH ? zoomW : zoomH;
            // The zoom is clamped to the range 0.25 to 4 before the final adjustment.
            if (resule > 4)
                resule = 4;
            if (resule < 0.25)
                resule = 0.25;

            // A fixed 0.02 is subtracted after clamping, so the returned value lies between 0.23
            // and 3.98. The example above returns 0.766.
            return resule - 0.02;
        }
        private static double ConvertCMToInch(double inCM)
        {
            // Divides by 2.54. GetZoomAuto passes in its paper constants and truncates what comes
            // back.
            return inCM / 2.54;
        }
        private static double ConvertInchToCM(double inInch)
        {
            return inInch * 2.54;
        }
        #endregion PrintFPActiveSheet

        // LoadSpreadSheet
        #region LoadSpreadSheet
        /// <summary>
        /// 加载FpSpread
        /// </summary>
        /// <param name="inFpSpread"></param>
        /// <param name="inXMLLst"></param>
        public static bool LoadSpreadSheetEx(Form inForm, FpSpread inFpSpread, IList<TS_XMLFileInfoEx> inXMLLst, bool inShowProgress = false)
        {
            // Builds the sheet tabs for the report list without reading any report file. Each
            // visible entry gets an empty, protected placeholder sheet tagged with its BDH, and
            // the sheets of hidden entries are removed. Filling a placeholder with content is left
            // to LoadSpreadSheetActiveEx.
            frmProgress progress = new frmProgress();
            try
            {
                inShowProgress = false;
                //显示进度条提示
                if (inShowProgress)
                {
                    progress.ProValue = 0;
                    progress.Text = "正在加载报表...";
                    progress.Show();
                }

                Form yw_form = inForm == null ? new Form() : inForm;

                //重置活动的表
                if (inFpSpread.Sheets.Count > 0)
                {
                    // Resets the active sheet to the first tab before any sheet is inserted or
                    // removed below.
                    inFpSpread.ActiveSheet = inFpSpread.Sheets[0];
                    inFpSpread.Refresh();
                }
                // Lets pending window messages, including the repaint queued by Refresh, run
                // before the control is hidden.
                Application.DoEvents();
                // The control stays hidden with layout suspended until all sheets are in place.
                // Both are restored at the end of the method or in the catch block.
                inFpSpread.Visible = false;
                inFpSpread.SuspendLayout();

                // There is no insert tab, and the tab strip takes 0.88 of the width it shares with
                // the horizontal scroll bar.
                inFpSpread.TabStripInsertTab = false;
                inFpSpread.TabStripRatio = 0.88;
                inFpSpread.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                inFpSpread.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                // Split boxes are never offered, so the view cannot be split into panes.
                inFpSpread.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
                inFpSpread.RowSplitBoxPolicy = SplitBoxPolicy.Never;
                // Permanent edit mode puts a cell into editing as soon as it is entered, and
                // replace mode makes typing overwrite its content.
                inFpSpread.EditModePermanent = true;
                inFpSpread.EditModeReplace = true;
                inFpSpread.TabStripPolicy = TabStripPolicy.AsNeeded;
                inFpSpread.TabStrip.ButtonPolicy = FarPoint.Win.Spread.TabStripButtonPolicy.AsNeeded;
                inFpSpread.TabStripPlacement = TabStripPlacement.Top;

                // First pass: add a placeholder for each visible entry that has no sheet yet.
                // Matching is by BDH in the sheet Tag, so repeated calls do not duplicate tabs.
                for (int i = 0; i < inXMLLst.Count; i++)
                {
                    // Progress is i·100/Count in integer arithmetic, so entry 3 of 8 gives 37.
                    progress.ProValue = i * 100 / inXMLLst.Count;
                    progress.Text = string.Format("正在加载报表...", inXMLLst[i].TS_BB_BXX.BJC);
                    // Hidden entries are skipped in this pass and handled in the second one.
                    if (inXMLLst[i].IsVisible)
                    {
                        bool IsExist = false;
                        for (int j = 0; j < inFpSpread.Sheets.Count; j++)
                        {
                            // Every sheet already in the spread must carry an int Tag for this
                            // cast. Sheets created here get one at creation.
                            if (inXMLLst[i].TS_BB_BXX.BDH == (int)inFpSpread.Sheets[j].Tag) { IsExist = true; break; }
                        }
                        // An existing tab is left untouched, including any content already loaded
                        // into it.
                        if (IsExist) continue;

                        #region 这种方式加载比较快，且加载到内存现实多了一层句柄
                        SheetView sheet = new SheetView();
                        sheet.SheetName = inXMLLst[i].TS_BB_BXX.BJC;
                        // Other methods in this class find the sheet through this int BDH, and
                        // they unbox it with a cast.
                        sheet.Tag = inXMLLst[i].TS_BB_BXX.BDH;
                        sheet.ColumnHeaderVisible = true;
                        sheet.RowHeaderVisible = true;
                        // With Protect on, cells marked Locked cannot be edited. The lock helpers
                        // in this class rely on this setting.
                        sheet.Protect = true;

                        // The position follows list order: the new sheet goes right after the
                        // sheet of the nearest earlier visible entry. Example: entries with BDH 5
                        // and 9 sit at sheet indexes 2 and 3. A new entry listed after BDH 9 gets
                        // 3 back and is inserted at 4.
                        int insertIndex = GetSpreadSheetInsertIndex(inFpSpread, inXMLLst, i, inXMLLst[i].TS_BB_BXX.BDH);
                        // A result of 0 appends at the end instead. That happens when no earlier
                        // visible entry has a sheet, and also when that entry's sheet is at index
                        // 0.
                        if (insertIndex != 0)
                        {
                            inFpSpread.Sheets.Insert(insertIndex + 1, sheet);
                        }
                        else
                        {
                            inFpSpread.Sheets.Add(sheet);
                        }
                        #endregion

                    }
                }

                //remove flags file to tabpage
                for (int i = 0; i < inXMLLst.Count; i++)
                {
                    //取得当前的进度
                    progress.ProValue = i * 100 / inXMLLst.Count;
                    progress.Text = string.Format("正在加载报表...", inXMLLst[i].TS_BB_BXX.BJC);

                    // Second pass: for each hidden entry, remove every sheet that carries its BDH
                    // and reset IsLoadData and IsLoadXML. Showing the entry again later therefore
                    // rebuilds the placeholder and reloads the file.
                    if (!inXMLLst[i].IsVisible)
                    {
                        // Walking from the last index down keeps the indexes still to be visited
                        // valid when a sheet is removed.
                        for (int j = inFpSpread.Sheets.Count - 1; j >= 0; j--)
                        {
                            if (inXMLLst[i].TS_BB_BXX.BDH == (int)inFpSpread.Sheets[j].Tag)
                            {
                                inXMLLst[i].IsVisible = false;
                                inXMLLst[i].IsLoadData = false;
                                inXMLLst[i].IsLoadXML = false;
                                // Controls hosted on the sheet are cleared before the sheet itself
                                // is removed.
                                inFpSpread.Sheets[j].ClearControls();
                                inFpSpread.Sheets.Remove(inFpSpread.Sheets[j]);
                            }
                        }
                    }
                }

                // Layout is resumed and the control shown again only after both passes, and true
                // is returned.
                inFpSpread.ResumeLayout(true);
                inFpSpread.Visible = true;
                inFpSpread.ResumeLayout(true);
                // The progress form is closed whether or not it was shown.
                progress.Close();
                return true;
            }
            catch (Exception ex)
            {
                // On any exception the spread is made visible and its layout resumed, the error is
                // logged, and false is returned. Without these steps an exception would leave the
                // spread hidden with its layout suspended.
                if (inShowProgress) progress.Close();
                inFpSpread.Visible = true;
                inFpSpread.ResumeLayout();
                Log.Error("加载SpreadSheet", ex);
                return false;
            }
        }
        /// <summary>
        /// 获取插入的位置
        /// </summary>
        /// <param name="inXMLLst"></param>
        /// <param name="inCurXMLIndex"></param>
        /// <param name="inBDH"></param>
        /// <returns></returns>
        private static int GetSpreadSheetInsertIndex(FpSpread inFpSpread, IList<TS_XMLFileInfoEx> inXMLLst, int inCurXMLIndex, int inBDH)
        {
            // Searches backwards from inCurXMLIndex for the nearest visible entry and takes its
            // BDH. If there is none, BDH stays 0.
            int BDH = 0;
            for (int k = inCurXMLIndex - 1; k >= 0; k--)
            {
                if (inXMLLst[k].IsVisible)
                {
                    BDH = inXMLLst[k].TS_BB_BXX.BDH;
                    break;
                }
            }
            int insertIndex = 0;
            // Returns the index of the last sheet whose Tag equals that BDH, or 0 when no sheet
            // matches. LoadSpreadSheetEx treats 0 as an append.
            for (int k = 0; k < inFpSpread.Sheets.Count; k++)
            {
                if ((int)inFpSpread.Sheets[k].Tag == BDH)
                {
                    insertIndex = k;
                }
            }
            return insertIndex;
        }
        /// <summary>
        /// 缓存当前表公式
        /// </summary>
        /// <param name="sv"></param>
        public static void CacheFPSFormula(SheetView sv, TS_XMLFileInfoEx xmlInfo)
        {
            // Replaces any earlier cache with a fresh list of every cell whose formula text is
            // non-empty, in row-major order. EnableFormula later uses this list to put back or
            // strip exactly these formulas.
            xmlInfo.FormulaList = new List<FPSFormula>();
            for (int i = 0; i < sv.RowCount; i++)
            {
                for (int j = 0; j < sv.ColumnCount; j++)
                {
                    if (sv.Cells[i, j].Formula != "")
                    {
                        xmlInfo.FormulaList.Add(new FPSFormula()
                        {
                            Row = i,
                            Col = j,
                            Formula = sv.Cells[i, j].Formula
                        });
                        // When PublicInfo.RunAsMode is 1, the formula text is also copied into the
                        // cell note, replacing any note the cell had.
                        if (PublicInfo.RunAsMode == 1) sv.Cells[i, j].Note = sv.Cells[i, j].Formula;
                    }
                }
            }
        }
        /// <summary>
        /// 加载当前FpSpreadSheet
        /// </summary>
        /// <param name="inFpSpread"></param>
        /// <param name="inXMLLst"></param>
        public static bool LoadSpreadSheetActiveEx(Form inForm, FpSpread inFpSpread, IList<TS_XMLFileInfoEx> inXMLLst)
        {
            try
            {
                // Fills the active sheet from its report file the first time the sheet is shown.
                // Its index and name are read first because the sheet at actIndex is replaced
                // below and then made active again.
                int actIndex = inFpSpread.ActiveSheetIndex;
                string actName = inFpSpread.ActiveSheet.SheetName;

                //表是否已经加载
                for (int i = 0; i < inXMLLst.Count; i++)
                {
                    // Entries are matched by sheet name (BJC), not by BDH. An entry already marked
                    // IsLoadXML ends the method at once with true, so the file is read only once
                    // until LoadSpreadSheetEx resets the flag for a hidden entry.
                    if (inXMLLst[i].TS_BB_BXX.BJC == actName)
                    {
                        if (inXMLLst[i].IsLoadXML) { return true; }
                        // The flag is set before the file is read.
                        inXMLLst[i].IsLoadXML = true;
                    }
                }

                Form yw_form = inForm == null ? new Form() : inForm;

                // Unlike LoadSpreadSheetEx, this method does not hide the control; only its layout
                // is suspended.
                inFpSpread.SuspendLayout();

                inFpSpread.TabStripInsertTab = false;
                inFpSpread.TabStripRatio = 0.88;
                inFpSpread.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                inFpSpread.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                inFpSpread.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
                inFpSpread.RowSplitBoxPolicy = SplitBoxPolicy.Never;
                inFpSpread.EditModePermanent = true;
                inFpSpread.EditModeReplace = true;
                inFpSpread.TabStripPolicy = TabStripPolicy.AsNeeded;
                inFpSpread.TabStrip.ButtonPolicy = FarPoint.Win.Spread.TabStripButtonPolicy.AsNeeded;
                inFpSpread.TabStripPlacement = TabStripPlacement.Top;

                // One temporary spread serves every match. Opening a file loads it there, and the
                // file's first sheet becomes the new content.
                FpSpread fpTemp = new FpSpread();
                SheetView svTemp = new SheetView();
                for (int i = 0; i < inXMLLst.Count; i++)
                {
                    if (inXMLLst[i].TS_BB_BXX.BJC == actName)
                    {
                        FileInfo fi = new FileInfo(inXMLLst[i].PathAbsolute);
                        // Opens the file at the entry's absolute path into fpTemp. Only Sheets[0]
                        // of that file is used.
                        fpTemp.Open(fi.FullName);
                        fpTemp.Sheets[0].Protect = true;
                        svTemp = fpTemp.Sheets[0];
                        // The sheet is removed from fpTemp before it is inserted into inFpSpread
                        // below.
                        fpTemp.Sheets.Remove(svTemp);
                        svTemp.SheetName = inXMLLst[i].TS_BB_BXX.BJC;
                        // Name and Tag are set again because the file's sheet replaces the
                        // placeholder, and the rest of this class finds sheets by BDH Tag or by
                        // name.
                        svTemp.Tag = inXMLLst[i].TS_BB_BXX.BDH;
                        svTemp.ColumnHeaderVisible = true;
                        svTemp.RowHeaderVisible = true;
                        svTemp.Protect = true;

                        // Removing and inserting at the same index replaces the placeholder
                        // without changing the tab order, and the active index is then restored.
                        inFpSpread.Sheets.RemoveAt(actIndex);
                        inFpSpread.Sheets.Insert(actIndex, svTemp);
                        inFpSpread.ActiveSheetIndex = actIndex;
                        // Caching has to follow the load, because EnableFormula later uses this
                        // list to add or strip formulas on this sheet.
                        CacheFPSFormula(svTemp, inXMLLst[i]);
                    }
                }

                inFpSpread.ResumeLayout();
                return true;
            }
            catch (Exception e)
            {
                // Visibility and layout are restored, the error is logged, and false is returned.
                inFpSpread.Visible = true;
                inFpSpread.ResumeLayout();
                Log.Error("加载SpreadSheet", e);
                return false;
            }
        }
        /// <summary>
        /// 加载FpSpread
        /// </summary>
        /// <param name="inFpSpread"></param>
        /// <param name="inXMLLst"></param>
        public static bool LoadSpreadSheetExDQY(Form inForm, FpSpread inFpSpread, IList<TS_XMLFileInfo> inXMLLst)
        {
            try
            {
                // Works like LoadSpreadSheetEx, but for entries matched by Text against the sheet
                // name, and every visible entry's file is read at once instead of on first view.
                // Sheets built here get no Tag. When inForm is null, the layout and cursor calls
                // go to a new Form created here.
                Form yw_form = inForm == null ? new Form() : inForm;

                yw_form.SuspendLayout();
                yw_form.Cursor = Cursors.WaitCursor;
                inFpSpread.SuspendLayout();

                inFpSpread.TabStripInsertTab = false;
                inFpSpread.TabStripRatio = 0.88;
                inFpSpread.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                inFpSpread.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                inFpSpread.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
                inFpSpread.RowSplitBoxPolicy = SplitBoxPolicy.Never;
                inFpSpread.EditModePermanent = true;
                inFpSpread.EditModeReplace = true;
                inFpSpread.TabStripPolicy = TabStripPolicy.AsNeeded;
                // Tab strip buttons are never shown here, while LoadSpreadSheetEx shows them as
                // needed.
                inFpSpread.TabStrip.ButtonPolicy = FarPoint.Win.Spread.TabStripButtonPolicy.Never;
                inFpSpread.TabStripPlacement = TabStripPlacement.Top;

                FpSpread fpTemp = new FpSpread();
                SheetView svTemp = new SheetView();
                for (int i = 0; i < inXMLLst.Count; i++)
                {
                    if (inXMLLst[i].IsVisible)
                    {
                        bool bExist = false;
                        for (int j = 0; j < inFpSpread.Sheets.Count; j++)
                        {
                            // An existing sheet with the same name is kept as it is and is not
                            // reloaded.
                            if (inXMLLst[i].Text == inFpSpread.Sheets[j].SheetName) { bExist = true; break; }
                        }
                        if (bExist) continue;

                        FileInfo fi = new FileInfo(inXMLLst[i].PathAbsolute);
                        // Each file's first sheet is taken, detached from fpTemp, renamed to the
                        // entry text and appended at the end. Tab order therefore follows list
                        // order only among the sheets added in this call.
                        fpTemp.Open(fi.FullName);
                        fpTemp.Sheets[0].Protect = true;
                        svTemp = fpTemp.Sheets[0];
                        fpTemp.Sheets.Remove(svTemp);
                        svTemp.SheetName = inXMLLst[i].Text;
                        svTemp.ColumnHeaderVisible = true;
                        svTemp.RowHeaderVisible = true;
                        svTemp.Protect = true;
                        inFpSpread.Sheets.Add(svTemp);
                    }
                    else
                    {
                        // For a hidden entry, the sheets with the same name are removed by index.
                        for (int j = 0; j < inFpSpread.Sheets.Count; j++)
                        {
                            if (inXMLLst[i].Text == inFpSpread.Sheets[j].SheetName)
                            {
                                inFpSpread.Sheets.RemoveAt(j);
                            }
                        }
                    }
                }

                inFpSpread.ResumeLayout();
                yw_form.Cursor = Cursors.Default;
                yw_form.ResumeLayout();
                return true;
            }
            catch (Exception)
            {
                // On failure the spread is made visible, layout is resumed and the cursor is
                // reset, and false is returned. The exception is not logged here.
                inFpSpread.Visible = true;
                inFpSpread.ResumeLayout();
                Form yw_form = inForm == null ? new Form() : inForm;
                yw_form.ResumeLayout();
                yw_form.Cursor = Cursors.Default;
                return false;
            }
        }

        /// <summary>
        /// 显示报表状态
        /// </summary>
        /// <param name="fp"></param>
        /// <param name="SSSQ"></param>
        public static void DisplayBBZT(FpSpread fp, string SSSQ)
        {
            // Asks TS_SB_Declare for the declaration state of the active sheet's report, using its
            // int Tag and the period SSSQ. It then draws the matching status badge through
            // GetSBBZCellType.
            int bbzt = new TS_SB_Declare().GetDeclareState((int)fp.ActiveSheet.Tag, SSSQ);
            GetSBBZCellType(fp, bbzt);
        }

        public static void DisplayBBZT(FpSpread fp, string SSSQ, string xmdm)
        {
            // Performs the same lookup narrowed by xmdm; the four-argument DeclareLocked uses this
            // overload.
            int bbzt = new TS_SB_Declare().GetDeclareState((int)fp.ActiveSheet.Tag, SSSQ, xmdm);
            GetSBBZCellType(fp, bbzt);
        }
        #endregion

        #region temp
        /// <summary>
        /// 与LoadSpreadSheetEx方法一样
        /// 加载FpSpread
        /// </summary>
        /// <param name="inFpSpread"></param>
        /// <param name="inXML"></param>
        private static bool LoadSpreadSheetSingleExzzzzzz(Form inForm, FpSpread inFpSpread, TS_XMLFileInfoEx inXML)
        {
            try
            {
                int actIndex = inFpSpread.ActiveSheetIndex;

                int insertIndex = -1;
                for (int i = 0; i < inFpSpread.Sheets.Count; i++)
                {
                    if (inFpSpread.Sheets[i].SheetName == inXML.TS_BB_BXX.BJC) { insertIndex = i; }
                }
                if (insertIndex == -1) return false;

                inXML.IsLoadXML = true;


                Form yw_form = inForm == null ? new Form() : inForm;

                inFpSpread.SuspendLayout();

                inFpSpread.TabStripInsertTab = false;
                inFpSpread.TabStripRatio = 0.88;
                inFpSpread.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                inFpSpread.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                inFpSpread.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
                inFpSpread.RowSplitBoxPolicy = SplitBoxPolicy.Never;
                inFpSpread.EditModePermanent = true;
                inFpSpread.EditModeReplace = true;
                inFpSpread.TabStripPolicy = TabStripPolicy.AsNeeded;
                inFpSpread.TabStrip.ButtonPolicy = FarPoint.Win.Spread.TabStripButtonPolicy.Never;
                inFpSpread.TabStripPlacement = TabStripPlacement.Top;

                FpSpread fpTemp = new FpSpread();
                SheetView svTemp = new SheetView();

                FileInfo fi = new FileInfo(inXML.PathAbsolute);
                fpTemp.Open(fi.FullName);
                fpTemp.Sheets[0].Protect = true;
                svTemp = fpTemp.Sheets[0];
                fpTemp.Sheets.Remove(svTemp);
                svTemp.SheetName = inXML.TS_BB_BXX.BJC;
                svTemp.Tag = inXML.TS_BB_BXX.BDH;
                svTemp.ColumnHeaderVisible = true;
                svTemp.RowHeaderVisible = true;
                svTemp.Protect = true;

                inFpSpread.Sheets.RemoveAt(insertIndex);
                inFpSpread.Sheets.Insert(insertIndex, svTemp);
                inFpSpread.ActiveSheetIndex = actIndex;

                inFpSpread.ResumeLayout();
                return true;
            }
            catch (Exception e)
            {
                inFpSpread.Visible = true;
                inFpSpread.ResumeLayout();
                Log.Error("加载SpreadSheet", e);
                return false;
            }
        }
        /// <summary>
        /// 与LoadSpreadSheetExDQY方法一样
        /// 加载FpSpread
        /// </summary>
        /// <param name="inFpSpread"></param>
        /// <param name="inXMLLst"></param>
        private static bool LoadSpreadSheetzzzz(Form inForm, FpSpread inFpSpread, IList<TS_XMLFileInfo> inXMLLst)
        {
            try
            {
                Form yw_form = inForm == null ? new Form() : inForm;

                yw_form.SuspendLayout();
                yw_form.Cursor = Cursors.WaitCursor;

                inFpSpread.SuspendLayout();

                inFpSpread.Sheets.Clear();

                inFpSpread.TabStripInsertTab = false;
                inFpSpread.TabStripRatio = 0.88;
                inFpSpread.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                inFpSpread.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                inFpSpread.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
                inFpSpread.RowSplitBoxPolicy = SplitBoxPolicy.Never;
                inFpSpread.EditModePermanent = true;
                inFpSpread.EditModeReplace = true;
                inFpSpread.TabStripPolicy = TabStripPolicy.AsNeeded;
                inFpSpread.TabStrip.ButtonPolicy = FarPoint.Win.Spread.TabStripButtonPolicy.Never;
                inFpSpread.TabStripPlacement = TabStripPlacement.Top;

                FpSpread fpTemp = new FpSpread();
                SheetView svTemp = new SheetView();
                for (int i = 0; i < inXMLLst.Count; i++)
                {
                    FileInfo fi = new FileInfo(inXMLLst[i].PathAbsolute);
                    fpTemp.Open(fi.FullName);
                    fpTemp.Sheets[0].Protect = true;
                    svTemp = fpTemp.Sheets[0];
                    fpTemp.Sheets.Remove(svTemp);
                    svTemp.SheetName = inXMLLst[i].Text;
                    svTemp.ColumnHeaderVisible = true;
                    svTemp.RowHeaderVisible = true;
                    svTemp.Protect = true;
                    inFpSpread.Sheets.Add(svTemp);
                }

                inFpSpread.ResumeLayout();
                yw_form.ResumeLayout();
                yw_form.Cursor = Cursors.Default;
                return true;
            }
            catch (Exception e)
            {
                inFpSpread.Visible = true;
                inFpSpread.ResumeLayout();
                Form yw_form = inForm == null ? new Form() : inForm;
                yw_form.ResumeLayout();
                yw_form.Cursor = Cursors.Default;
                Log.Error("加载SpreadSheet", e);
                return false;
            }
        }
        /// <summary>
        /// 与LoadSpreadSheetExDQY方法一样
        /// 加载FpSpread
        /// </summary>
        /// <param name="inFpSpread"></param>
        /// <param name="inXMLLst"></param>
        private static bool LoadSpreadSheetExss(Form inForm, FpSpread inFpSpread, IList<TS_XMLFileInfo> inXMLLst)
        {
            try
            {
                Form yw_form = inForm == null ? new Form() : inForm;

                yw_form.SuspendLayout();
                yw_form.Cursor = Cursors.WaitCursor;
                inFpSpread.SuspendLayout();

                inFpSpread.TabStripInsertTab = false;
                inFpSpread.TabStripRatio = 0.88;
                inFpSpread.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                inFpSpread.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                inFpSpread.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
                inFpSpread.RowSplitBoxPolicy = SplitBoxPolicy.Never;
                inFpSpread.EditModePermanent = true;
                inFpSpread.EditModeReplace = true;
                inFpSpread.TabStripPolicy = TabStripPolicy.AsNeeded;
                inFpSpread.TabStrip.ButtonPolicy = FarPoint.Win.Spread.TabStripButtonPolicy.Never;
                inFpSpread.TabStripPlacement = TabStripPlacement.Top;

                FpSpread fpTemp = new FpSpread();
                SheetView svTemp = new SheetView();
                for (int i = 0; i < inXMLLst.Count; i++)
                {
                    if (inXMLLst[i].IsVisible)
                    {
                        bool bExist = false;
                        for (int j = 0; j < inFpSpread.Sheets.Count; j++)
                        {
                            if (inXMLLst[i].Text == inFpSpread.Sheets[j].SheetName) { bExist = true; break; }
                        }
                        if (bExist) continue;

                        FileInfo fi = new FileInfo(inXMLLst[i].PathAbsolute);
                        fpTemp.Open(fi.FullName);
                        fpTemp.Sheets[0].Protect = true;
                        svTemp = fpTemp.Sheets[0];
                        fpTemp.Sheets.Remove(svTemp);
                        svTemp.SheetName = inXMLLst[i].Text;
                        svTemp.ColumnHeaderVisible = true;
                        svTemp.RowHeaderVisible = true;
                        svTemp.Protect = true;
                        inFpSpread.Sheets.Add(svTemp);
                    }
                    else
                    {
                        for (int j = 0; j < inFpSpread.Sheets.Count; j++)
                        {
                            if (inXMLLst[i].Text == inFpSpread.Sheets[j].SheetName)
                            {
                                inFpSpread.Sheets.RemoveAt(j);
                            }
                        }
                    }
                }

                inFpSpread.ResumeLayout();
                yw_form.ResumeLayout();
                yw_form.Cursor = Cursors.Default;
                return true;
            }
            catch (Exception e)
            {
                inFpSpread.Visible = true;
                inFpSpread.ResumeLayout();
                Form yw_form = inForm == null ? new Form() : inForm;
                yw_form.ResumeLayout();
                yw_form.Cursor = Cursors.Default;
                Log.Error("加载SpreadSheet", e);
                return false;
            }
        }

        /// <summary>
        /// 与LoadSpreadSheetActiveEx方法一样
        /// 加载当前FpSpreadSheet
        /// </summary>
        /// <param name="inFpSpread"></param>
        /// <param name="inXMLLst"></param>
        private static bool LoadSpreadSheetActiveaa(Form inForm, FpSpread inFpSpread, IList<TS_XMLFileInfo> inXMLLst)
        {
            try
            {
                int actIndex = inFpSpread.ActiveSheetIndex; ;
                string actName = inFpSpread.ActiveSheet.SheetName;
                for (int i = 0; i < inXMLLst.Count; i++)
                {
                    if (inXMLLst[i].Text == actName)
                    {
                        if (inXMLLst[i].IsLoadXML) { return true; }
                        inXMLLst[i].IsLoadXML = true;
                    }
                }


                Form yw_form = inForm == null ? new Form() : inForm;

                yw_form.SuspendLayout();
                yw_form.Cursor = Cursors.WaitCursor;
                inFpSpread.SuspendLayout();

                inFpSpread.TabStripInsertTab = false;
                inFpSpread.TabStripRatio = 0.88;
                inFpSpread.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                inFpSpread.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                inFpSpread.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
                inFpSpread.RowSplitBoxPolicy = SplitBoxPolicy.Never;
                inFpSpread.EditModePermanent = true;
                inFpSpread.EditModeReplace = true;
                inFpSpread.TabStripPolicy = TabStripPolicy.AsNeeded;
                inFpSpread.TabStrip.ButtonPolicy = FarPoint.Win.Spread.TabStripButtonPolicy.Never;
                inFpSpread.TabStripPlacement = TabStripPlacement.Top;

                FpSpread fpTemp = new FpSpread();
                SheetView svTemp = new SheetView();
                for (int i = 0; i < inXMLLst.Count; i++)
                {
                    if (inXMLLst[i].Text == actName)
                    {
                        FileInfo fi = new FileInfo(inXMLLst[i].PathAbsolute);
                        fpTemp.Open(fi.FullName);
                        fpTemp.Sheets[0].Protect = true;
                        svTemp = fpTemp.Sheets[0];
                        fpTemp.Sheets.Remove(svTemp);
                        svTemp.SheetName = inXMLLst[i].Text;
                        svTemp.ColumnHeaderVisible = true;
                        svTemp.RowHeaderVisible = true;
                        svTemp.Protect = true;
                        inFpSpread.Sheets.RemoveAt(actIndex);
                        inFpSpread.Sheets.Insert(actIndex, svTemp);
                        inFpSpread.ActiveSheetIndex = actIndex;
                    }
                }

                inFpSpread.ResumeLayout();
                yw_form.ResumeLayout();
                yw_form.Cursor = Cursors.Default;
                return true;
            }
            catch (Exception e)
            {
                inFpSpread.Visible = true;
                inFpSpread.ResumeLayout();
                Form yw_form = inForm == null ? new Form() : inForm;
                yw_form.ResumeLayout();
                yw_form.Cursor = Cursors.Default;
                Log.Error("加载SpreadSheet", e);
                return false;
            }
        }

        /// <summary>
        /// 设置前后端校验公式
        /// </summary>
        /// <param name="inFpSpread"></param>
        /// <param name="inEnableFormula"></param>
        private static void CheckFormula2222(FpSpread inFpSpread, bool inEnableFormula)
        {
        }

        /// <summary>
        /// 设置不带前后端校验公式
        /// </summary>
        /// <param name="inFpSpread"></param>
        /// <param name="inBDH"></param>
        /// <param name="inEnableFormula"></param>
        private static void CheckFormula1111(FpSpread inFpSpread, int inBDH, bool inEnableFormula)
        {
            SheetView sheet = null;
            for (int i = 0; i < inFpSpread.Sheets.Count; i++)
            {
                if (inBDH == (int)inFpSpread.Sheets[i].Tag) { sheet = inFpSpread.Sheets[i]; }
            }
            if (sheet == null) return;
            inFpSpread.AllowUserFormulas = false;
            sheet.AutoCalculation = inEnableFormula;

            for (int Row = 0; Row < sheet.RowCount; Row++)
            {
                for (int j = 0; j < sheet.ColumnCount; j++)
                {
                    if (sheet.Cells[Row, j].Formula != "")
                    {
                        if (!inEnableFormula)
                        {
                            sheet.Cells[Row, j].Locked = false;
                        }
                        else if (inEnableFormula)
                        {
                            sheet.Cells[Row, j].Locked = true;
                        }
                    }
                }
            }
        }
        #endregion temp

        /// <summary>
        /// 导出excel表格
        /// </summary>
        /// <param name="inFpSpread"></param>
        public static void ExportToExcel(FpSpread inFpSpread, string strTitle)
        {
            // The export copies below are built before the save dialog opens.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "源文件Excel Files(*.xls)|*.xls";
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.FileName = strTitle;

            FpSpread spreadExport = new FpSpread();
            foreach (SheetView fs in inFpSpread.Sheets)
            {
                // Each clone is unprotected and has its grid and headers hidden in its print
                // settings before it is added to spreadExport.
                SheetView svTemp = fs.Clone();
                svTemp.Protect = false;
                svTemp.PrintInfo.ShowGrid = false;
                svTemp.PrintInfo.ShowRowHeader = PrintHeader.Hide;
                svTemp.PrintInfo.ShowColumnFooter = PrintHeader.Hide;
                svTemp.PrintInfo.ShowColumnHeader = PrintHeader.Hide;
                spreadExport.Sheets.Add(svTemp);
            }
            spreadExport.ActiveSheetIndex = 0;
            // Nothing is written unless the user confirms the dialog with OK.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // FileMode.Create makes a new file or truncates an existing one of the same
                    // name. OverwritePrompt has already asked the user whether to overwrite.
                    FileStream myStream = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.ReadWrite);
                    spreadExport.SaveExcel(myStream);
                    myStream.Close();
                }
                catch (Exception e)
                {
                    // Every exception is logged and reported with one fixed message asking the
                    // user to close the file or choose another name, whatever the actual cause.
                    Log.Error(e);
                    MessageEx.ShowWarnMsg("已经存在同名的文件，并且处于编辑状态。请关闭当前文件，或者换新的文件名。");
                }
            }
        }

        /// <summary>
        /// 启用和禁用公式校验
        /// </summary>
        /// <param name="pubXMLFileLst"></param>
        /// <param name="inFpSpread"></param>
        /// <param name="inBDH"></param>
        public static void EnableFormula(IList<TS_XMLFileInfoEx> pubXMLFileLst, FpSpread inFpSpread, int inBDH)
        {
            // Finds the sheet whose Tag equals inBDH (the last match wins) and the entry with that
            // BDH. Both are used without null checks, so both must exist, and the entry's
            // FormulaList must already have been filled by CacheFPSFormula.
            SheetView sheet = null;
            for (int i = 0; i < inFpSpread.Sheets.Count; i++)
            {
                if ((int)inFpSpread.Sheets[i].Tag == inBDH) sheet = inFpSpread.Sheets[i];
            }
            TS_XMLFileInfoEx xml = pubXMLFileLst.FirstOrDefault(o => o.TS_BB_BXX.BDH == inBDH);
            // User-typed formulas stay disallowed whichever way the flag is set.
            inFpSpread.AllowUserFormulas = false;
            foreach (var item in xml.FormulaList)
            {
                // With IsFormulaEn on, each cached formula is written back and its cell locked.
                // With it off, the formula is cleared and the cell unlocked for typing. Example: a
                // cached entry at row 4, column 3 either becomes a locked formula cell again or is
                // emptied and opened for input.
                if (xml.IsFormulaEn)
                {
                    sheet.Cells[item.Row, item.Col].Formula = item.Formula;
                    sheet.Cells[item.Row, item.Col].Locked = true;
                }
                else
                {
                    sheet.Cells[item.Row, item.Col].Formula = string.Empty;
                    sheet.Cells[item.Row, item.Col].Locked = false;
                }
            }

            // Cells tagged "1" follow the same flag: they are locked when formulas are on and
            // editable when formulas are off.
            for (int i = 0; i < sheet.RowCount; i++)
            {
                for (int j = 0; j < sheet.ColumnCount; j++)
                {
                    if (sheet.Cells[i, j].Tag != null && sheet.Cells[i, j].Tag.ToString() == "1")
                    {
                        sheet.Cells[i, j].Locked = xml.IsFormulaEn;
                    }
                }
            }
            // Recalculates the whole sheet so that restored formulas show current results.
            sheet.RecalculateAll();
        }

        //加载报表框架
        #region 加载报表框架
        public static void DeclareLocked(FpSpread fs, string SZ, string SSSQ)
        {
            // Shows the declaration state badge, except when SZ is "22". It then makes every cell
            // of the active sheet unfocusable in red or focusable in black, according to the
            // stored declaration record. Any exception is logged and not passed on.
            try
            {
                if (SZ != 22.ToString())
                {
                    DisplayBBZT(fs, SSSQ);
                }
                Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX sbxxbll = new Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX();
                // Looks up the declaration record by the company's G3_djxh, SZ and SSSQ. With no
                // record the method returns, and the cells keep whatever state they had.
                Pelbevio.eTax.TaxService.Model.DeclarationInfo sbxx = sbxxbll.GetModel(PublicInfo.Sys_Comp.G3_djxh, SZ, SSSQ);

                if (sbxx == null)
                {
                    return;
                }
                // SBBZ values 1 and 3 lock the sheet; any other value unlocks it.
                if (sbxx.SBBZ == 1 || sbxx.SBBZ == 3)
                {
                    for (int i = 0; i < fs.ActiveSheet.RowCount; i++)
                    {
                        for (int j = 0; j < fs.ActiveSheet.ColumnCount; j++)
                        {
                            // For every cell, editing is stopped and the active cell moved to
                            // (0,0) before the cell is made unfocusable and its text turned red.
                            fs.StopCellEditing();
                            fs.ActiveSheet.SetActiveCell(0, 0);
                            fs.ActiveSheet.Cells[i, j].CanFocus = false;
                            fs.ActiveSheet.Cells[i, j].ForeColor = System.Drawing.Color.Red;
                        }
                    }
                }
                else
                {
                    // Any other SBBZ makes all cells focusable again with black text.
                    for (int i = 0; i < fs.ActiveSheet.RowCount; i++)
                    {
                        for (int j = 0; j < fs.ActiveSheet.ColumnCount; j++)
                        {
                            fs.StopCellEditing();
                            fs.ActiveSheet.Cells[i, j].CanFocus = true;
                            fs.ActiveSheet.Cells[i, j].ForeColor = System.Drawing.Color.Black;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        public static void DeclareLocked(FpSpread fs, string SZ, string SSSQ, string XMDM)
        {
            try
            {
                // Does the same as the three-argument overload, with XMDM added to both the badge
                // lookup and the record lookup.
                if (SZ != 22.ToString())
                {
                    DisplayBBZT(fs, SSSQ, XMDM);
                }
                Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX sbxxbll = new Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX();
                Pelbevio.eTax.TaxService.Model.DeclarationInfo sbxx = sbxxbll.GetModel(PublicInfo.Sys_Comp.G3_djxh, SZ, SSSQ, XMDM);

                // Here a missing record unlocks the sheet (focusable, black) before returning. The
                // three-argument overload leaves the cells untouched in that case.
                if (sbxx == null)
                {
                    for (int i = 0; i < fs.ActiveSheet.RowCount; i++)
                    {
                        for (int j = 0; j < fs.ActiveSheet.ColumnCount; j++)
                        {
                            fs.StopCellEditing();
                            fs.ActiveSheet.Cells[i, j].CanFocus = true;
                            fs.ActiveSheet.Cells[i, j].ForeColor = System.Drawing.Color.Black;
                        }
                    }
                    return;
                }

                if (sbxx.SBBZ == 1 || sbxx.SBBZ == 3)
                {
                    for (int i = 0; i < fs.ActiveSheet.RowCount; i++)
                    {
                        for (int j = 0; j < fs.ActiveSheet.ColumnCount; j++)
                        {
                            fs.StopCellEditing();
                            fs.ActiveSheet.SetActiveCell(0, 0);
                            fs.ActiveSheet.Cells[i, j].CanFocus = false;
                            fs.ActiveSheet.Cells[i, j].ForeColor = System.Drawing.Color.Red;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < fs.ActiveSheet.RowCount; i++)
                    {
                        for (int j = 0; j < fs.ActiveSheet.ColumnCount; j++)
                        {
                            fs.StopCellEditing();
                            fs.ActiveSheet.Cells[i, j].CanFocus = true;
                            fs.ActiveSheet.Cells[i, j].ForeColor = System.Drawing.Color.Black;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }


        /// <summary>
        /// 判断表里单元格是否为空
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="rowStart"></param>
        /// <param name="colIndex"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static bool IsCellEmpty(SheetView sv, int rowStart, int colIndex, int count)
        {
            // Checks count cells down column colIndex starting at rowStart. At the first cell
            // whose trimmed text is empty, it makes that cell active and returns false. True means
            // every checked cell has text, and a count of 0 or less returns true at once. Example:
            // rowStart 5 with count 3 checks rows 5, 6 and 7.
            for (int i = 0; i < count; i++)
            {

                if (string.IsNullOrEmpty(sv.Cells[rowStart + i, colIndex].Text.Trim()))
                {
                    //定位单元格
                    sv.SetActiveCell(rowStart + i, colIndex);
                    return false;
                }

            }
            return true;
        }

        #region 按区域
        /// <summary>
        /// 锁定表格
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="row1"></param>
        /// <param name="row2"></param>
        /// <param name="col1"></param>
        /// <param name="col2"></param>
        public static void LockBlock(SheetView sv, int row1, int row2, int col1, int col2)
        {
            // Bounds are inclusive and given as row1, row2, col1, col2, so (sv, 2, 4, 1, 1) locks
            // rows 2 to 4 of column 1. Locked cells get the grey 238,238,238 fill that this class
            // also uses for locked, untagged cells.
            for (int i = row1; i <= row2; i++)
            {
                for (int j = col1; j <= col2; j++)
                {
                    sv.Cells[i, j].Locked = true;
                    sv.Cells[i, j].BackColor = Color.FromArgb(238, 238, 238);
                }
            }
        }

        /// <summary>
        /// 锁定申报表格
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="row1"></param>
        /// <param name="row2"></param>
        /// <param name="col1"></param>
        /// <param name="col2"></param>
        public static void LockBlock2(SheetView sv, int row1, int row2, int col1, int col2)
        {
            // Uses the same inclusive ranges as LockBlock, but with the light blue 220,236,253
            // fill that the other helpers give to cells tagged "1".
            for (int i = row1; i <= row2; i++)
            {
                for (int j = col1; j <= col2; j++)
                {
                    sv.Cells[i, j].Locked = true;
                    sv.Cells[i, j].BackColor = Color.FromArgb(220, 236, 253);
                }
            }
        }
        /// <summary>
        /// 锁定表格并清空表里数据
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="row1"></param>
        /// <param name="row2"></param>
        /// <param name="col1"></param>
        /// <param name="col2"></param>
        public static void LockandClearBlock(SheetView sv, int row1, int row2, int col1, int col2)
        {
            // Locks every cell in the inclusive range and empties its text unless the text
            // contains "--". Cells holding "--" keep their content.
            for (int i = row1; i <= row2; i++)
            {
                for (int j = col1; j <= col2; j++)
                {
                    sv.Cells[i, j].Locked = true;
                    if (!sv.Cells[i, j].Text.Contains("--"))
                    {
                        sv.Cells[i, j].Text = "";
                    }
                    // The fill depends on the cell Tag: no Tag gives grey and "1" gives light
                    // blue. Any other Tag leaves the colour unchanged.
                    if (sv.Cells[i, j].Tag == null)
                    {
                        sv.Cells[i, j].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                    }
                    else if (sv.Cells[i, j].Tag != null && sv.Cells[i, j].Tag.ToString() == "1")
                    {
                        sv.Cells[i, j].BackColor = Color.FromArgb(220, 236, 253);
                    }
                }
            }
        }
        /// <summary>
        /// 解锁报表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="row1"></param>
        /// <param name="row2"></param>
        /// <param name="col1"></param>
        /// <param name="col2"></param>
        public static void UnLockBlock(SheetView sv, int row1, int row2, int col1, int col2)
        {
            // Cells whose text contains "--" are skipped entirely and keep their lock and colour.
            // All other cells in the inclusive range are unlocked.
            for (int i = row1; i <= row2; i++)
            {
                for (int j = col1; j <= col2; j++)
                {
                    if (!sv.Cells[i, j].Text.Contains("--"))
                    {
                        sv.Cells[i, j].Locked = false;
                        // Light blue cells keep their fill. Other cells tagged "1" are turned
                        // light blue and the rest white, which reverses the colours that
                        // LockandClearBlock applies.
                        if (sv.Cells[i, j].BackColor == Color.FromArgb(220, 236, 253))
                        {
                            continue;
                        }
                        else if (sv.Cells[i, j].Tag != null && sv.Cells[i, j].Tag.ToString() == "1")
                        {
                            sv.Cells[i, j].BackColor = Color.FromArgb(220, 236, 253);
                        }
                        else
                        {
                            // White is the fill for an unlocked, untagged cell.
                            sv.Cells[i, j].BackColor = Color.FromArgb(255, 255, 255);
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary> 
        /// 清空申报表Data里的数据
        /// </summary> 
        /// <param name="sv"></param>
        public static void ClearData(SheetView sv)
        {
            // Empties every cell on the sheet that is tagged "1" or is not locked; locked,
            // untagged cells keep their text. A cell that meets both rules is cleared twice, with
            // the same result.
            for (int i = 0; i < sv.RowCount; i++)
            {
                for (int j = 0; j < sv.ColumnCount; j++)
                {
                    if (sv.Cells[i, j].Tag != null)
                    {
                        if (sv.Cells[i, j].Tag.ToString() == "1")
                        {
                            sv.Cells[i, j].Text = "";
                        }
                    }

                    if (!sv.Cells[i, j].Locked)
                    {
                        sv.Cells[i, j].Text = "";
                    }

                }
            }
        }

        /// <summary>
        /// 清空局部数据
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="startRowIndex"></param>
        /// <param name="startColumnIndex"></param>
        /// <param name="endRowIndex"></param>
        /// <param name="endColumnIndex"></param>
        public static void ClearBufenData(SheetView sv, int startRowIndex, int startColumnIndex, int endRowIndex, int endColumnIndex)
        {
            // Applies the same rule as ClearData within an inclusive block. The argument order
            // here is start row, start column, end row, end column, unlike LockBlock's row1, row2,
            // col1, col2.
            for (int i = startRowIndex; i <= endRowIndex; i++)
            {
                for (int j = startColumnIndex; j <= endColumnIndex; j++)
                {
                    if (sv.Cells[i, j].Tag != null)
                    {
                        if (sv.Cells[i, j].Tag.ToString() == "1")
                        {
                            sv.Cells[i, j].Text = "";
                        }
                    }

                    if (!sv.Cells[i, j].Locked)
                    {
                        sv.Cells[i, j].Text = "";
                    }

                }
            }
        }

        /// <summary>
        /// 有些财务报表是局部锁死
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="p"></param>
        public static void Changelockstate(SheetView sv, bool p)
        {

            // Sets Locked to p only on cells tagged "1". Other cells are not touched, and colours
            // are not changed.
            for (int i = 0; i < sv.RowCount; i++)
            {
                for (int j = 0; j < sv.ColumnCount; j++)
                {
                    if (sv.Cells[i, j].Tag != null)
                    {
                        if (sv.Cells[i, j].Tag.ToString() == "1")
                        {
                            sv.Cells[i, j].Locked = p;
                        }
                    }

                }
            }
        }
        #endregion
        #region 按申报状态显示图片

        /// <summary>
        /// Replaces all drawing objects on the active sheet with a single 166 by 32 picture shape
        /// pinned to the sheet's top right corner. The shape's image depends on sbbzdm and on
        /// whether PublicInfo.VersionType is Free.
        /// </summary>
        protected static void GetSBBZCellType(FpSpread fp, int sbbzdm)
        {
            //初始化Picture类的对象Pic
            FarPoint.Win.Picture Pic = new FarPoint.Win.Picture();
            //指定Picture对象Pic在UI对应控件中的展示方式
            Pic.Style = FarPoint.Win.RenderStyle.Normal;
            //图片左移利用工作表的总宽度（列头宽度之和）与图片宽度之差
            double colWidth = 0;
            //计算列头总宽度
            foreach (FarPoint.Win.Spread.Column col in fp.ActiveSheet.ColumnHeader.Columns)
            {
                // The sum of all column widths gives the sheet's right edge.
                colWidth += col.Width;
            }

            FarPoint.Win.Spread.DrawingSpace.RectangleShape rs;
            //定义矩形状态对象 rs 并对其与该单元格相关的属性做相应配置
            FarPoint.Win.Spread.DrawingSpace.RectangleShape r =
                     new FarPoint.Win.Spread.DrawingSpace.RectangleShape();
            r.BackgroundImage = Pic;    //指定背景图片
            r.Width = 166;                  //图片宽度
            r.Height = 32;                 //图片高度
            r.Top = 0;                  //图片顶边距
            // The left edge is that total minus the shape width: ten columns of 80 give 800 − 166
            // = 634. A sheet narrower than 166 gives a negative left edge.
            r.Left = (int)colWidth - 166;      //图片左边距
            // The shape is not printed, cannot be moved, sized or focused, and ignores the mouse,
            // so it serves only as an on-screen marker.
            r.CanPrint = false;     //图片不可打印
            r.CanMove = FarPoint.Win.Spread.DrawingSpace.Moving.None;//不可移动
            r.CanFocus = false;//无焦点
            r.CanRenderText = true;
            r.CanSize = FarPoint.Win.Spread.DrawingSpace.Sizing.None;//大小不可调整
            r.CancelMouse = true;
            // White pixels of the image are drawn transparent, and the shape has no visible fill
            // or outline.
            r.PictureTransparencyColor = System.Drawing.Color.White;
            r.BackColor = Color.Transparent;  //指定背景色
            r.ShapeOutlineColor = Color.Transparent;  //指定SHAP边框的颜色

            //添加显示到各个工作表格下
            rs = r;
            // Codes 0 to 4 each map to a Free or a Common image resource. Any other code leaves
            // the picture without an image.
            switch (sbbzdm)
            {
                case 0:
                    if (PublicInfo.VersionType == EnumVersionType.Free) Pic.Image = Properties.Resources.sbbz0Free;
                    else Pic.Image = Properties.Resources.sbbz0Common;
                    break;
                case 1:
                    if (PublicInfo.VersionType == EnumVersionType.Free) Pic.Image = Properties.Resources.sbbz1Free;
                    else Pic.Image = Properties.Resources.sbbz1Common;
                    break;
                case 2:
                    if (PublicInfo.VersionType == EnumVersionType.Free) Pic.Image = Properties.Resources.sbbz2Free;
                    else Pic.Image = Properties.Resources.sbbz2Common;
                    break;
                case 3:
                    if (PublicInfo.VersionType == EnumVersionType.Free) Pic.Image = Properties.Resources.sbbz3Free;
                    else Pic.Image = Properties.Resources.sbbz3Common;
                    break;
                case 4:
                    if (PublicInfo.VersionType == EnumVersionType.Free) Pic.Image = Properties.Resources.sbbz4Free;
                    else Pic.Image = Properties.Resources.sbbz4Common;
                    break;
                default:
                    Pic.Image = null;
                    break;
            }
            // Clearing first removes every drawing object on the active sheet, including a badge
            // from an earlier call, so repeated calls leave a single badge.
            fp.ActiveSheet.DrawingContainer.ContainedObjects.Clear();
            fp.ActiveSheet.DrawingContainer.ContainedObjects.Add(rs, true);
        }
        #endregion

        /// <summary>
        /// tsbEdit_Click中调用的初始化下拉列表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="inRow"></param>
        /// <param name="inCol"></param>
        /// <param name="inType"></param>
        public static void SetComLstName(SheetView sv, int inRow, int inCol, string inType)
        {
            // Reads the code list file under the application folder on every call. The Name
            // attribute of each entry whose Type equals inType (both trimmed) becomes an item of a
            // non-editable drop-down on one cell.
            string xmlPath = System.IO.Path.Combine(Application.StartupPath, @"TaxService\XMLDB\XML_TS_BB_ComLst.xml");
            XmlDocument xmlDoc = new XmlDocument();
            // A null XmlResolver stops the load from fetching external resources such as a
            // referenced DTD.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlPath);
            ListBox lbox = new ListBox();
            // The blank first item appears at the top of the drop-down. Because of it, Count is at
            // least 1, so the cell gets a combo type even when no entry matches inType.
            lbox.Items.Add(string.Empty);
            // ChildNodes[1] is the document's second top-level node, taken as the element that
            // holds the list entries. Each of its children must carry Type and Name attributes, or
            // the attribute access throws.
            foreach (XmlNode node in xmlDoc.ChildNodes[1].ChildNodes)
            {
                if (node.Attributes["Type"].Value.Trim() == inType.Trim())
                {
                    lbox.Items.Add(node.Attributes["Name"].Value.Trim());
                }
            }

            if (lbox.Items.Count != 0)
            {
                ComboBoxCellType ctype = new ComboBoxCellType();
                ctype.ListControl = lbox;
                // With Editable off, only the listed items can be chosen.
                ctype.Editable = false;
                sv.Cells[inRow, inCol].CellType = ctype;
            }
        }


        /// <summary>
        /// 下拉列表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="inRow"></param>
        /// <param name="inCol"></param>
        /// <param name="inType"></param>
        public static void SetComLstNameTS(SheetView sv, int inRow, int inCol, string inType)
        {
            // Performs the same steps on the same file as SetComLstName and produces the same
            // Name-only list.
            string xmlPath = System.IO.Path.Combine(Application.StartupPath, @"TaxService\XMLDB\XML_TS_BB_ComLst.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlPath);
            ListBox lbox = new ListBox();
            lbox.Items.Add(string.Empty);
            foreach (XmlNode node in xmlDoc.ChildNodes[1].ChildNodes)
            {
                if (node.Attributes["Type"].Value.Trim() == inType.Trim())
                {
                    lbox.Items.Add(node.Attributes["Name"].Value.Trim());
                }
            }

            if (lbox.Items.Count != 0)
            {
                ComboBoxCellType ctype = new ComboBoxCellType();
                ctype.ListControl = lbox;
                ctype.Editable = false;
                sv.Cells[inRow, inCol].CellType = ctype;
            }
        }

        /// <summary>
        ///  获取下拉列表显示内容
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="inRow"></param>
        /// <param name="inCol"></param>
        /// <param name="inType"></param>
        public static void SetComLstCodeName(SheetView sv, int inRow, int inCol, string inType)
        {
            // Works like SetComLstName, but each item reads Code, a space, then Name, so an entry
            // with Code "01" and Name "ABC" shows as "01 ABC". Entries also need a Code attribute.
            string xmlPath = System.IO.Path.Combine(Application.StartupPath, @"TaxService\XMLDB\XML_TS_BB_ComLst.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlPath);
            ListBox lbox = new ListBox();
            lbox.Items.Add(string.Empty);
            foreach (XmlNode node in xmlDoc.ChildNodes[1].ChildNodes)
            {
                if (node.Attributes["Type"].Value.Trim() == inType.Trim())
                {
                    lbox.Items.Add(node.Attributes["Code"].Value.Trim() + " " + node.Attributes["Name"].Value.Trim());
                }
            }

            if (lbox.Items.Count != 0)
            {
                ComboBoxCellType ctype = new ComboBoxCellType();
                ctype.ListControl = lbox;
                ctype.Editable = false;
                sv.Cells[inRow, inCol].CellType = ctype;
            }
        }

        /// <summary>
        ///  获取下拉列表显示内容
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="inRow"></param>
        /// <param name="inCol"></param>
        /// <param name="inType"></param>
        public static void SetComLstCodeNameTS(SheetView sv, int inRow, int inCol, string inType)
        {
            // Uses the same steps and file as SetComLstCodeName and gives the same "Code Name"
            // items.
            string xmlPath = System.IO.Path.Combine(Application.StartupPath, @"TaxService\XMLDB\XML_TS_BB_ComLst.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlPath);
            ListBox lbox = new ListBox();
            lbox.Items.Add(string.Empty);
            foreach (XmlNode node in xmlDoc.ChildNodes[1].ChildNodes)
            {
                if (node.Attributes["Type"].Value.Trim() == inType.Trim())
                {
                    lbox.Items.Add(node.Attributes["Code"].Value.Trim() + " " + node.Attributes["Name"].Value.Trim());
                }
            }

            if (lbox.Items.Count != 0)
            {
                ComboBoxCellType ctype = new ComboBoxCellType();
                ctype.ListControl = lbox;
                ctype.Editable = false;
                sv.Cells[inRow, inCol].CellType = ctype;
            }
        }

        /// <summary>
        /// Builds parallel lists from the matching entries: names become the visible Items and
        /// codes become ItemData at the same index. With EditorValue set to ItemData, the cell's
        /// value is the code while the name is displayed, so choosing "ABC" stores "01".
        /// </summary>
        public static void SetComLstCodeNameTSDATA(SheetView sv, int inRow, int inCol, string inType)
        {
            string xmlPath = System.IO.Path.Combine(Application.StartupPath, @"TaxService\XMLDB\XML_TS_BB_ComLst.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlPath);
            // No blank item is added to these two lists, so the drop-down holds only matching
            // entries and is empty when none match.
            List<string> list1 = new List<string>();
            List<string> list2 = new List<string>();

            ListBox lbox = new ListBox();
            lbox.Items.Add(string.Empty);
            foreach (XmlNode node in xmlDoc.ChildNodes[1].ChildNodes)
            {
                if (node.Attributes["Type"].Value.Trim() == inType.Trim())
                {
                    list1.Add(node.Attributes["Name"].Value.Trim());
                    list2.Add(node.Attributes["Code"].Value.Trim());
                }
            }
            ComboBoxCellType ctype = new ComboBoxCellType();
            ctype.Editable = false;
            ctype.Items = list1.ToArray();
            ctype.ItemData = list2.ToArray();
            ctype.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
            sv.Cells[inRow, inCol].CellType = ctype;
        }

        /// <summary>
        /// Works like SetComLstCodeNameTSDATA but reads XML_TS_BB_ComLst_ZS.xml instead of the main
        /// code list file.
        /// </summary>
        public static void SetComLstCodeNameTSDATA_Zszm(SheetView sv, int inRow, int inCol, string inType)
        {
            string xmlPath = System.IO.Path.Combine(Application.StartupPath, @"TaxService\XMLDB\XML_TS_BB_ComLst_ZS.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlPath);
            List<string> list1 = new List<string>();
            List<string> list2 = new List<string>();

            ListBox lbox = new ListBox();
            lbox.Items.Add(string.Empty);
            foreach (XmlNode node in xmlDoc.ChildNodes[1].ChildNodes)
            {
                if (node.Attributes["Type"].Value.Trim() == inType.Trim())
                {
                    list1.Add(node.Attributes["Name"].Value.Trim());
                    list2.Add(node.Attributes["Code"].Value.Trim());
                }
            }
            ComboBoxCellType ctype = new ComboBoxCellType();
            ctype.Editable = false;
            ctype.Items = list1.ToArray();
            ctype.ItemData = list2.ToArray();
            ctype.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
            sv.Cells[inRow, inCol].CellType = ctype;
        }
        /// <summary>
        /// Looks up an entry by trimmed Code across all types. The loop does not stop at a match,
        /// so when several entries share the code the last one is returned; null means that none
        /// matched.
        /// </summary>
        public static TS_BB_ComLstItem GetComLstCodeNameItem(string inCode)
        {
            string xmlPath = System.IO.Path.Combine(Application.StartupPath, @"TaxService\XMLDB\XML_TS_BB_ComLst.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlPath);
            TS_BB_ComLstItem item = null;
            foreach (XmlNode node in xmlDoc.ChildNodes[1].ChildNodes)
            {
                if (node.Attributes["Code"].Value.Trim() == inCode.Trim())
                {
                    item = new TS_BB_ComLstItem();
                    // The ID attribute must be numeric text, because Convert.ToInt32 throws on
                    // anything else. The other attributes are trimmed.
                    item.ID = Convert.ToInt32(node.Attributes["ID"].Value);
                    item.Type = node.Attributes["Type"].Value.ToString().Trim();
                    item.Code = node.Attributes["Code"].Value.ToString().Trim();
                    item.Name = node.Attributes["Name"].Value.ToString().Trim();
                }
            }
            return item;
        }
        /// <summary>
        /// Performs the same lookup on the same file as GetComLstCodeNameItem.
        /// </summary>
        public static TS_BB_ComLstItem GetComLstCodeNameItemTS(string inCode)
        {
            string xmlPath = System.IO.Path.Combine(Application.StartupPath, @"TaxService\XMLDB\XML_TS_BB_ComLst.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlPath);
            TS_BB_ComLstItem item = null;
            foreach (XmlNode node in xmlDoc.ChildNodes[1].ChildNodes)
            {
                if (node.Attributes["Code"].Value.Trim() == inCode.Trim())
                {
                    item = new TS_BB_ComLstItem();
                    item.ID = Convert.ToInt32(node.Attributes["ID"].Value);
                    item.Type = node.Attributes["Type"].Value.ToString().Trim();
                    item.Code = node.Attributes["Code"].Value.ToString().Trim();
                    item.Name = node.Attributes["Name"].Value.ToString().Trim();
                }
            }
            return item;
        }

        /// <summary>
        /// 网上申报的税款减免下拉列表显示内容
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="inRow"></param>
        /// <param name="inCol"></param>
        /// <param name="inType"></param>
        public static void SetWTDZSKJmListName(SheetView sv, int inRow, int inCol, string inType)
        {
            // Reads the online-declare list file and shows "Code Name" strings for the matching
            // entries after a blank first item. Items and ItemData receive identical arrays, so
            // each item's data equals its text.
            string xmlPath = System.IO.Path.Combine(Application.StartupPath, @"OnlineDeclare\XMLDB\XML_OD_BB_WTDZSKJmList.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlPath);
            List<string> itemList = new List<string>();
            itemList.Add(string.Empty);
            foreach (XmlNode node in xmlDoc.ChildNodes[1].ChildNodes)
            {
                if (node.Attributes["Type"].Value.Trim() == inType.Trim())
                {
                    itemList.Add(node.Attributes["Code"].Value.Trim() + " " + node.Attributes["Name"].Value.Trim());
                }
            }

            // itemList always holds the blank first item, so this branch runs even when nothing
            // matches.
            if (itemList.Count != 0)
            {
                ComboBoxCellType ctype = new ComboBoxCellType();
                ctype.ItemData = itemList.ToArray();
                ctype.Items = itemList.ToArray();
                ctype.Editable = false;
                sv.Cells[inRow, inCol].CellType = ctype;
            }
        }
    }
}
