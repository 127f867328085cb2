/*
 * Prints and exports FarPoint Spread sheets, and switches a hosted form between docked and
 * full-screen display. For printing, the active sheet is cloned into a new FpSpread. The clone
 * gets minimum margins and loses its headers, colour and borders. A zoom is then computed from the
 * paper size and the sheet's size, and the sheet is previewed and printed. For export, every sheet
 * is cloned into a new FpSpread and saved as an Excel stream to a path the user picks. The
 * full-screen toggle stores the form's parent in its Tag, so each restore depends on an earlier
 * toggle having stored it.
 */
using System;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineVerify.ClassLib;
using FarPoint.Win.Spread;
using System.Windows.Forms;
using System.IO;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win;
using frmFP_PrintDlg = Pelbevio.eTax.TaxService.ClassLib.frmFP_PrintDlg;


namespace Pelbevio.eTax.OnlineVerify.Forms
{
    public class FPSpreadOperater
    {
        public static void PrintFPActiveSheet(FarPoint.Win.Spread.FpSpread fp)
        {
            FpSpread newFpSpread = new FpSpread();
            // Because the work is done on a clone, the margin, header and zoom changes below do
            // not touch the caller's sheet.
            SheetView newFpSpreadSheet = fp.ActiveSheet.Clone();
            frmFP_PrintDlg frmPrint = new frmFP_PrintDlg();//假如需要在打印预览窗口自定义内容，获取设定好的属性是可以覆盖的

            newFpSpreadSheet.PrintInfo.Preview = true;//显示打印预览界面

            //设置边距
            newFpSpreadSheet.PrintInfo.Margin.Left = newFpSpreadSheet.PrintInfo.Margin.Left > 20 ? newFpSpreadSheet.PrintInfo.Margin.Left : 20;
            newFpSpreadSheet.PrintInfo.Margin.Right = newFpSpreadSheet.PrintInfo.Margin.Right > 20 ? newFpSpreadSheet.PrintInfo.Margin.Right : 20;
            newFpSpreadSheet.PrintInfo.Margin.Top = newFpSpreadSheet.PrintInfo.Margin.Top > 20 ? newFpSpreadSheet.PrintInfo.Margin.Top : 20;
            newFpSpreadSheet.PrintInfo.Margin.Bottom = newFpSpreadSheet.PrintInfo.Margin.Bottom > 20 ? newFpSpreadSheet.PrintInfo.Margin.Bottom : 20;
            newFpSpreadSheet.PrintInfo.Margin.Header = 0;
            newFpSpreadSheet.PrintInfo.Margin.Footer = 0;
            newFpSpreadSheet.PrintInfo.Centering = Centering.None;
            //头部信息区域大小设置为0，不显示任何信息。
            newFpSpreadSheet.PrintInfo.HeaderHeight = 0;
            newFpSpreadSheet.PrintInfo.ShowColumnHeader = PrintHeader.Hide;
            newFpSpreadSheet.PrintInfo.FooterHeight = 0;
            newFpSpreadSheet.PrintInfo.ShowRowHeader = PrintHeader.Hide;

            //设置自动缩放属性
            newFpSpreadSheet.PrintInfo.ShowColor = false;
            newFpSpreadSheet.PrintInfo.ShowBorder = false;
            // The zoom is computed only after the margins are fixed, because GetZoomAuto subtracts
            // the sheet's current margins. Each margin here is at least 20, so a left margin of 5
            // becomes 20 while a margin of 35 is kept.
            newFpSpreadSheet.PrintInfo.ZoomFactor = (float)GetZoomAuto(newFpSpreadSheet);
            newFpSpreadSheet.LockBackColor = System.Drawing.Color.White;

            newFpSpread.Sheets.Add(newFpSpreadSheet);

            frmPrint.FpSpread = newFpSpread;

            //打印指定的工作表
            newFpSpread.SetPrintPreview(frmPrint);
            // With Preview set and the preview form registered above, PrintFPActiveSheetRefresh
            // prints Sheets[0] of the new spread.
            PrintFPActiveSheetRefresh(newFpSpread);

        }

        public static void PrintFPActiveSheetRefresh(FarPoint.Win.Spread.FpSpread fs)
        {
            fs.PrintSheet(fs.Sheets[0]);
        }

        /// <summary>
        /// 根据纸张和当前工作表的大小自动对表格进行缩放
        /// </summary>
        /// <param name="SheetView">FPSpread工作表</param>
        /// <returns>缩放系数</returns>
        static private double GetZoomAuto(FarPoint.Win.Spread.SheetView SheetView)
        {
            // Both ratios start at 1.0 and keep that value when the total width or height is zero,
            // so the method then returns 1.0 - 0.02 = 0.98.
            double zoom1 = 1.0, zoom2 = 1.0;

            float w = 0;
            float h = 0;

            for (int i = 0; i < SheetView.Columns.Count; i++)
            {
                w += SheetView.Columns[i].Width;
            }

            for (int i = 0; i < SheetView.Rows.Count; i++)
            {
                h += SheetView.Rows[i].Height;
            }

            float m_paperWidth = 0f;
            float m_paperHeight = 0f;

            // PaperSize is checked for null first, so the later property reads are skipped when it
            // is null. A null size, the A4 kind, a width of 210 or the name A4 all select the 2100
            // by 2970 pair; any other paper selects 2970 by 4200.
            if (SheetView.PrintInfo.PaperSize == null || SheetView.PrintInfo.PaperSize.Kind == System.Drawing.Printing.PaperKind.A4 || SheetView.PrintInfo.PaperSize.Width == 210 || SheetView.PrintInfo.PaperSize.PaperName == "A4")
            {
                if (SheetView.PrintInfo.Orientation != PrintOrientation.Landscape)
                {
                    // Each value is divided by 2.54 and truncated: 2100 gives 826, 2970 gives 1169
                    // and 4200 gives 1653. Landscape only swaps width and height.
                    m_paperWidth = (int)ConvertCMToInch(2100);
                    m_paperHeight = (int)ConvertCMToInch(2970);

                }
                else
                {
                    m_paperWidth = (int)ConvertCMToInch(2970);
                    m_paperHeight = (int)ConvertCMToInch(2100);
                }
            }
            else
            {
                if (SheetView.PrintInfo.Orientation != PrintOrientation.Landscape)
                {
                    m_paperWidth = (int)ConvertCMToInch(2970);
                    m_paperHeight = (int)ConvertCMToInch(4200);

                }
                else
                {
                    m_paperWidth = (int)ConvertCMToInch(4200);
                    m_paperHeight = (int)ConvertCMToInch(2970);
                }
            }


            float mleft = SheetView.PrintInfo.Margin.Left + SheetView.PrintInfo.Margin.Right;
            float mtop = SheetView.PrintInfo.Margin.Top + SheetView.PrintInfo.Margin.Bottom;


            double zoom = 1.0f;

            //被除数不为零
            if (w == 0 || h == 0)
            {
                zoom = 1.0f;
            }
            else
            {
                zoom1 = (m_paperWidth - mleft) / w;
                zoom2 = (m_paperHeight - mtop) / h;
            }


            // The smaller ratio is used so the sheet fits in both directions. Example: portrait A4
            // with margins of 20, and a sheet 1000 wide and 500 high. Width gives (826-40)/1000 =
            // 0.786 and height gives (1169-40)/500 = 2.258, so 0.786 is chosen.
            zoom = zoom1 < zoom2 ? zoom1 : zoom2;
            // The zoom is clamped to the range 0.25 to 4.0 before 0.02 is subtracted, so the
            // result lies between 0.23 and 3.98. The example above returns 0.766.
            if (zoom > 4.0f)
            {
                zoom = 4.0f;
            }
            if (zoom < 0.25)
            {
                zoom = 0.25;
            }

            return zoom - 0.02;

        }

        static private double ConvertCMToInch(double inCM)
        {
            return inCM / 2.54;
        }

        static private double ConvertInchToCM(double inInch)
        {
            return inInch * 2.54;
        }

        #region 导出Excel功能
        public static void ExportToExcel(FarPoint.Win.Spread.FpSpread inFpSpread, string strTitle)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "源文件Excel Files(*.xls)|*.xls";   //文件类型
            // Overwrite prompting makes the user confirm replacing a file, and the stream below
            // uses FileMode.Create, which truncates that file.
            sfd.OverwritePrompt = true;
            sfd.FileName = strTitle;

            FpSpread outFpSpread = new FpSpread();
            SheetView tempSheet;

            foreach (SheetView sheetV in inFpSpread.Sheets)
            {
                // Each clone is unprotected and has grid and header printing turned off, while the
                // source sheets stay as they are. The first clone is made active before saving.
                tempSheet = sheetV.Clone();
                tempSheet.Protect = false;
                tempSheet.PrintInfo.ShowGrid = false;
                tempSheet.PrintInfo.ShowRowHeader = PrintHeader.Hide;
                tempSheet.PrintInfo.ShowColumnFooter = PrintHeader.Hide;
                tempSheet.PrintInfo.ShowColumnHeader = PrintHeader.Hide;
                outFpSpread.Sheets.Add(tempSheet);
            }
            outFpSpread.ActiveSheetIndex = 0;

           
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                FileStream scstream;
                try
                {
                    scstream = new FileStream(sfd.FileName, FileMode.Create, FileAccess.ReadWrite);
                    outFpSpread.SaveExcel(scstream);
                    scstream.Close();
                }
                catch (Exception ex)
                {
                    // Any failure while opening or saving is logged and reported with the same
                    // warning about a same-named file being edited.
                    Log.Error(ex);
                    MessageEx.ShowWarnMsg("已经存在同名的文件，并且处于编辑状态。请关闭当前文件，或者换新的文件名。");
                }

            }
        }
        #endregion


        #region 窗体全屏

        public static void FullUnFull(
            System.Windows.Forms.Form inFrm, ToolStripButton inTsb)
        {
            // The button's Checked state serves as the mode flag: it is flipped first, then true
            // enters full screen and false restores the form.
            inTsb.Checked = !inTsb.Checked;
            if (inTsb.Checked)
            {
                // The current parent is saved in Tag, replacing any earlier Tag value. Parent is
                // cleared before TopLevel is set so the form can become a separate maximised
                // window.
                inFrm.Tag = inFrm.Parent;
                inFrm.Parent = null;
                inFrm.TopLevel = true;
                inFrm.ShowInTaskbar = true;
                inFrm.Dock = DockStyle.None;
                inFrm.WindowState = FormWindowState.Maximized;
                inTsb.Text = "取消全屏";
            }
            else
            {
                // TopLevel is cleared before Parent is restored, because WinForms rejects a parent
                // for a top-level control. The cast relies on Tag still holding the control saved
                // on entry.
                inFrm.TopLevel = false;
                inFrm.Parent = (Control)inFrm.Tag;
                inFrm.ShowInTaskbar = false;
                inFrm.WindowState = FormWindowState.Normal;
                inFrm.Dock = DockStyle.Fill;
                inTsb.Text = "全屏";
            }
        }
        #endregion
    }
}
