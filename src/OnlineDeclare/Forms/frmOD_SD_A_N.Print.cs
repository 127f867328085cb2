/*
 * Handles printing and report selection for this declaration form, and finds caption rows on its
 * spreadsheet sheets. When the active sheet's tag is OD_40000000, printing first copies that
 * sheet's cell values into the checkboxes and labels of the p_print_info panel. It then saves the
 * panel as a bitmap under the startup path, and a PrintDocument page handler draws that file and
 * deletes it; other sheets go to FpSOperater.PrintFPActiveSheet. Report selection needs a saved
 * cover record and a saved A000000 list before it opens the selection dialog and reloads the
 * sheets from its result. The index helpers scan the active sheet for fixed captions, fall back to
 * fixed row numbers, and return 0 on other sheets.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Collections.Generic;
using System.Drawing.Printing;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Security;
using System.IO;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Forms;
using LBLL = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;
using DataGridView = System.Windows.Forms.DataGridView;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// 打印按钮事件
        /// </summary>  
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // The tag is cast straight to int, so every sheet that reaches this button is expected
            // to carry an integer table id in Tag.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_TableID.OD_40000000)
            {
                // Must run before the panel is captured below, because the bitmap is taken from
                // the checkboxes and labels this call fills from the current sheet.
                PRINT_INIT_DATA();

                string path = "";
                // The temp folder sits under the application's startup folder. If it is missing or
                // cannot be created, the user gets a message and nothing is printed.
                try
                {
                    path = Application.StartupPath;
                    if (!Directory.Exists(path + "\\OnlineDeclare\\Temp_Pic"))
                    {
                        Directory.CreateDirectory(path + "\\OnlineDeclare\\Temp_Pic");
                    }
                }
                catch
                {
                    MessageEx.ShowInfoMsg("系统创建临时路径不成功！打印失败，请与管理员联系！");
                    return;
                }
                try
                {
                    // File.Delete does not throw when the file is absent, so this only clears a
                    // leftover image from an earlier run before the new one is saved.
                    File.Delete(path + "\\OnlineDeclare\\Temp_Pic\\pic_t.bmp");
                    // The panel image is written to the same fixed path that pd_PrintPage reads
                    // back. If rendering or saving fails, the method stops before any print job is
                    // created.
                    OD_SB_PRINT.GetPanel(p_print_info).Save(path + "\\OnlineDeclare\\Temp_Pic\\pic_t.bmp");
                }
                catch (Exception ex)
                {
                    MessageEx.ShowInfoMsg("系统生成临时文件不成功！打印失败，请与管理员联系！");
                    return;
                }


                // A PrintDocument with default settings goes to the default printer. pd_PrintPage
                // never sets HasMorePages, so each job prints exactly one page.
                PrintDocument pd = new PrintDocument();
                try
                {
                    // The handler is attached to this one PrintDocument instance, so it never runs
                    // twice for the same job.
                    pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
                    // Print raises PrintPage synchronously. Any exception from the printer or from
                    // the handler lands in the catch below and becomes a single generic message.
                    pd.Print();
                }
                catch (Exception ex)
                {
                    MessageEx.ShowInfoMsg("打印时出现错误，打印失败，请与管理员联系！");
                }
            }
            else
            {
                // Sheets other than OD_40000000 skip the panel and bitmap steps completely.
                FpSOperater.PrintFPActiveSheet(fpSpread1);
            }
        }

        /// <summary>
        /// Handles the single page of the job by loading the bitmap saved by tsbPrint_Click and
        /// drawing it onto the page. It then releases and deletes the file so the next print starts
        /// clean.
        /// </summary>
        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // A Bitmap built from a file path keeps that file locked until it is disposed. This is
            // why Dispose comes before the delete at the end of the method.
            Bitmap img = new Bitmap(Application.StartupPath + "\\OnlineDeclare\\Temp_Pic\\pic_t.bmp");
            try
            {
                // The image is drawn at the top-left of the page graphics with no target size. Its
                // size on paper therefore follows the bitmap's own resolution, not the page
                // margins, and a drawing failure is swallowed, leaving a blank page.
                e.Graphics.DrawImage(img, 0, 0);
            }
            catch (Exception ex)
            {
            }

            // Dispose must come before File.Delete. Otherwise the lock held by the Bitmap would
            // make the delete fail.
            img.Dispose();

            File.Delete(Application.StartupPath + "\\OnlineDeclare\\Temp_Pic\\pic_t.bmp");
        }

        /// <summary>
        /// Copies the active sheet's answers into the print panel. For each question it clears a
        /// group of checkboxes, reads one cell, and checks at most one box from the cell's value.
        /// Each read has its own empty catch, so a blank or non-numeric cell leaves its group
        /// unchecked without stopping the later groups. The row and column numbers are fixed
        /// positions in the sheet layout; moving rows on the sheet means updating every index here.
        /// </summary>
        private void PRINT_INIT_DATA()
        {
            //附全部
            checkBox52.Checked = false;
            checkBox53.Checked = false;
            checkBox54.Checked = false;
            //是否在本报表适用的会计制度的基础上执行企业会计准则、事业单位会计准则或小企业会计制度
            try
            {
                // The cell at row 2, column 0 holds an integer code: 0 checks checkBox52, 1 checks
                // checkBox53, 2 checks checkBox54. Any other number leaves all three unchecked. A
                // value such as "1.0" makes int.Parse throw, and the empty catch leaves the group
                // cleared.
                if (fpSpread1.ActiveSheet.Cells[2, 0].Value != null)
                {
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[2, 0].Value.ToString()) == 0)
                    {
                        checkBox52.Checked = true;
                    }
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[2, 0].Value.ToString()) == 1)
                    {
                        checkBox53.Checked = true;
                    }
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[2, 0].Value.ToString()) == 2)
                    {
                        checkBox54.Checked = true;
                    }
                }
            }
            catch
            { }

            checkBox103.Checked = false;
            checkBox104.Checked = false;
            checkBox105.Checked = false;
            //是否存在关联申报
            try
            {
                // The code-to-box order is not sequential here: 0 checks checkBox103, 1 checks
                // checkBox105, and 2 checks checkBox104. Keep this mapping when editing either the
                // sheet or the panel.
                if (fpSpread1.ActiveSheet.Cells[4, 2].Value != null)
                {
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[4, 2].Value.ToString()) == 0)
                    {
                        checkBox103.Checked = true;
                    }
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[4, 2].Value.ToString()) == 1)
                    {
                        checkBox105.Checked = true;
                    }
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[4, 2].Value.ToString()) == 2)
                    {
                        checkBox104.Checked = true;
                    }
                }
            }
            catch
            { }
            //企业所得税合并纳税
            checkBox102.Checked = false;
            checkBox101.Checked = false;
            try
            {
                // Row 5, column 6 is a two-way code: 0 checks checkBox102, 1 checks checkBox101.
                if (fpSpread1.ActiveSheet.Cells[5, 6].Value != null)
                {
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[5, 6].Value.ToString()) == 0)
                    {
                        checkBox102.Checked = true;
                    }
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[5, 6].Value.ToString()) == 1)
                    {
                        checkBox101.Checked = true;
                    }
                }
            }
            catch
            { }
            //是否属于小型微利企业
            checkBox100.Checked = false;
            checkBox99.Checked = false;
            try
            {
                // Row 6, column 6: 0 checks checkBox100, 1 checks checkBox99.
                if (fpSpread1.ActiveSheet.Cells[6, 6].Value != null)
                {
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[6, 6].Value.ToString()) == 0)
                    {
                        checkBox100.Checked = true;
                    }
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[6, 6].Value.ToString()) == 1)
                    {
                        checkBox99.Checked = true;
                    }
                }
            }
            catch
            { }
            //是否属于上市公司
            checkBox98.Checked = false;
            checkBox97.Checked = false;
            try
            {
                // Row 7, column 6: 0 checks checkBox98, 1 checks checkBox97.
                if (fpSpread1.ActiveSheet.Cells[7, 6].Value != null)
                {
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[7, 6].Value.ToString()) == 0)
                    {
                        checkBox98.Checked = true;
                    }
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[7, 6].Value.ToString()) == 1)
                    {
                        checkBox97.Checked = true;
                    }
                }
            }
            catch
            { }
            //企业会计准则企业
            checkBox96.Checked = false;
            checkBox95.Checked = false;
            checkBox94.Checked = false;
            try
            {
                // This mapping is not in box-number order either: 0 checks checkBox94, 1 checks
                // checkBox96, and 2 checks checkBox95.
                if (fpSpread1.ActiveSheet.Cells[8, 6].Value != null)
                {
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[8, 6].Value.ToString()) == 0)
                    {
                        checkBox94.Checked = true;
                    }
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[8, 6].Value.ToString()) == 1)
                    {
                        checkBox96.Checked = true;
                    }
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[8, 6].Value.ToString()) == 2)
                    {
                        checkBox95.Checked = true;
                    }

                }
            }
            catch
            { }
            //预缴方式
            checkBox93.Checked = false;
            checkBox92.Checked = false;
            checkBox91.Checked = false;
            checkBox90.Checked = false;
            checkBox89.Checked = false;
            try
            {
            // Five-way code read with a switch: 0 through 4 map to checkBox93 down to checkBox89.
            // For example, a cell value of 3 checks checkBox90 only. Values outside 0 to 4 match
            // no case and leave all five cleared.
            if (fpSpread1.ActiveSheet.Cells[10, 4].Value != null)
            {
                switch (int.Parse(fpSpread1.ActiveSheet.Cells[10, 4].Value.ToString()))
                {
                    case 0:
                        checkBox93.Checked = true;
                        break;
                    case 1:
                        checkBox92.Checked = true;
                        break;
                    case 2:
                        checkBox91.Checked = true;
                        break;
                    case 3:
                        checkBox90.Checked = true;
                        break;
                    case 4:
                        checkBox89.Checked = true;
                        break;
                }
            }
            }
            catch
            { }
            //外资企业
            checkBox88.Checked = false;
            try
            {
                // Single-box question: only the code 0 checks checkBox88. Every other value,
                // including 1, leaves it unchecked.
                if (fpSpread1.ActiveSheet.Cells[11, 2].Value != null)
                {
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[11, 2].Value.ToString()) == 0)
                    {
                        checkBox88.Checked = true;
                    }
                }
            }
            catch
            { }
            //是否从事国家非限制和禁止行业
            checkBox87.Checked = false;
            try
            {
                // Only 0 in row 12, column 2 checks checkBox87.
                if (fpSpread1.ActiveSheet.Cells[12, 2].Value != null)
                {
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[12, 2].Value.ToString()) == 0)
                    {
                        checkBox87.Checked = true;
                    }
                }
            }
            catch
            { }
            //汇总纳税企业
            checkBox71.Checked = false;
            checkBox85.Checked = false;
            try
            {
                // Row 13, column 4: 0 checks checkBox71, 1 checks checkBox85.
                if (fpSpread1.ActiveSheet.Cells[13, 4].Value != null)
                {
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[13, 4].Value.ToString()) == 0)
                    {
                        checkBox71.Checked = true;
                    }
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[13, 4].Value.ToString()) == 1)
                    {
                        checkBox85.Checked = true;
                    }
                }
            }
            catch
            { }
            //选择适用80％
            checkBox84.Checked = false;
            checkBox83.Checked = false;
            checkBox82.Checked = false;
            checkBox81.Checked = false;
            try
            {
                // Four-way code in row 14, column 2: 0, 1, 2 and 3 check checkBox84, checkBox83,
                // checkBox82 and checkBox81 in that order.
                if (fpSpread1.ActiveSheet.Cells[14, 2].Value != null)
                {
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[14, 2].Value.ToString()) == 0)
                    {
                        checkBox84.Checked = true;
                    }
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[14, 2].Value.ToString()) == 1)
                    {
                        checkBox83.Checked = true;
                    }
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[14, 2].Value.ToString()) == 2)
                    {
                        checkBox82.Checked = true;
                    }
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[14, 2].Value.ToString()) == 3)
                    {
                        checkBox81.Checked = true;
                    }
                }
            }
            catch
            { }
            //本期是否适用技术先进型服务企业（服务外包）减免企业所得税政策
            checkBox80.Checked = false;
            try
            {
                // Rows 15 to 17 in column 2 each drive one box and use the same rule: only 0
                // checks it, so this box is checked only when row 15 holds 0.
                if (fpSpread1.ActiveSheet.Cells[15, 2].Value != null)
                {
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[15, 2].Value.ToString()) == 0)
                    {
                        checkBox80.Checked = true;
                    }
                }
            }
            catch
            { }
            //本期是否适用生产和装配伍佰人以上且有大学专科以上学历的人员占企业总人数的比例超过百分之六十的企业减免企业所得税政策
            checkBox79.Checked = false;
            try
            {
                // Row 16 drives checkBox79 with the same rule, where only 0 checks the box.
                if (fpSpread1.ActiveSheet.Cells[16, 2].Value != null)
                {
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[16, 2].Value.ToString()) == 0)
                    {
                        checkBox79.Checked = true;
                    }
                }
            }
            catch
            { }
            //本期是否适用生产和装配伍佰人以上且有大学专科以上学历的人员占企业总人数的比例超过百分之六十五的企业减免企业所得税政策
            checkBox78.Checked = false;
            try
            {
                // Row 17 drives checkBox78, again checked only by 0.
                if (fpSpread1.ActiveSheet.Cells[17, 2].Value != null)
                {
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[17, 2].Value.ToString()) == 0)
                    {
                        checkBox78.Checked = true;
                    }
                }
            }
            catch
            { }
            //本期是否适用生产和装配伍佰人以上且有大学专科以上学历的人员占企业总人数的比例超过百分之七十的企业减免企业所得税政策
            checkBox77.Checked = false;
            try
            {
                if (fpSpread1.ActiveSheet.Cells[18, 2].Value != null)
                {
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[18, 2].Value.ToString()) == 0)
                    {
                        checkBox77.Checked = true;
                    }
                }
            }
            catch
            { }
            //是否适用高新技术企业优惠情况
            checkBox76.Checked = false;
            checkBox75.Checked = false;
            try
            {
            // Rows 20 and 21 share a row on the sheet: column 2 drives checkBox76/checkBox75 here,
            // and column 6 drives checkBox74/checkBox73 in the next block.
            if (fpSpread1.ActiveSheet.Cells[20, 2].Value != null)
            {
                if (int.Parse(fpSpread1.ActiveSheet.Cells[20, 2].Value.ToString()) == 0)
                {
                    checkBox76.Checked = true;
                }
                if (int.Parse(fpSpread1.ActiveSheet.Cells[20, 2].Value.ToString()) == 1)
                {
                    checkBox75.Checked = true;
                }
            }
            }
            catch
            { }
            //是否享受技术先进型服务企业优惠情况
            checkBox74.Checked = false;
            checkBox73.Checked = false;
            try
            {
            // Row 20, column 6: 0 checks checkBox74, 1 checks checkBox73.
            if (fpSpread1.ActiveSheet.Cells[20, 6].Value != null)
            {
                if (int.Parse(fpSpread1.ActiveSheet.Cells[20, 6].Value.ToString()) == 0)
                {
                    checkBox74.Checked = true;
                }
                if (int.Parse(fpSpread1.ActiveSheet.Cells[20, 6].Value.ToString()) == 1)
                {
                    checkBox73.Checked = true;
                }
            }
            }
            catch
            { }

            //是否适用固定资产加速折旧（摊销）政策
            checkBox72.Checked = false;
            checkBox86.Checked = false;
            checkBox70.Checked = false;
            checkBox69.Checked = false;
            checkBox68.Checked = false;
            try
            {
                // From here the cells are read as booleans, not codes. A box is checked when the
                // cell's text, lowercased, equals "true", so "True" and "TRUE" both count. The
                // five cells in row 21 (columns 2, 3, 4, 6, 7 to checkBox72, checkBox86,
                // checkBox70, checkBox69, checkBox68) are independent, so any number of them can
                // be checked together.
                if (fpSpread1.ActiveSheet.Cells[21, 2].Value != null)
                {
                    if (fpSpread1.ActiveSheet.Cells[21, 2].Value.ToString().ToLower() == "true")
                    {
                        checkBox72.Checked = true;
                    }
                }
            }
            catch
            { }

            try
            {
                // Row 21, column 3 feeds checkBox86, even though this box sits in the middle of a
                // run of lower numbers.
                if (fpSpread1.ActiveSheet.Cells[21, 3].Value != null)
                {
                    if (fpSpread1.ActiveSheet.Cells[21, 3].Value.ToString().ToLower() == "true")
                    {
                        checkBox86.Checked = true;
                    }
                }
            }
            catch
            { }

            try
            {
                if (fpSpread1.ActiveSheet.Cells[21, 4].Value != null)
                {
                    if (fpSpread1.ActiveSheet.Cells[21, 4].Value.ToString().ToLower() == "true")
                    {
                        checkBox70.Checked = true;
                    }
                }
            }
            catch
            { }

            try
            {
                if (fpSpread1.ActiveSheet.Cells[21, 6].Value != null)
                {
                    if (fpSpread1.ActiveSheet.Cells[21, 6].Value.ToString().ToLower() == "true")
                    {
                        checkBox69.Checked = true;
                    }
                }
            }
            catch
            { }

            try
            {
                if (fpSpread1.ActiveSheet.Cells[21, 7].Value != null)
                {
                    if (fpSpread1.ActiveSheet.Cells[21, 7].Value.ToString().ToLower() == "true")
                    {
                        checkBox68.Checked = true;
                    }
                }
            }
            catch
            { }

            //是否适用100%加计扣除政策
            checkBox67.Checked = false;
            checkBox66.Checked = false;
            checkBox65.Checked = false;
            checkBox64.Checked = false;
            checkBox63.Checked = false;
            checkBox62.Checked = false;
            checkBox61.Checked = false;
            checkBox55.Checked = false;
            try
            {
                // Eight independent boolean cells feed this group. Row 22, columns 2, 3, 5 and 7
                // map to checkBox67 through checkBox64. Row 23, columns 2 to 5 map to checkBox63,
                // checkBox62, checkBox61 and checkBox55.
                if (fpSpread1.ActiveSheet.Cells[22, 2].Value != null)
                {
                    if (fpSpread1.ActiveSheet.Cells[22, 2].Value.ToString().ToLower() == "true")
                    {
                        checkBox67.Checked = true;
                    }
                }
            }
            catch
            { }

            try
            {
                if (fpSpread1.ActiveSheet.Cells[22, 3].Value != null)
                {
                    if (fpSpread1.ActiveSheet.Cells[22, 3].Value.ToString().ToLower() == "true")
                    {
                        checkBox66.Checked = true;
                    }
                }
            }
            catch
            { }

            try
            {
                if (fpSpread1.ActiveSheet.Cells[22, 5].Value != null)
                {
                    if (fpSpread1.ActiveSheet.Cells[22, 5].Value.ToString().ToLower() == "true")
                    {
                        checkBox65.Checked = true;
                    }
                }
            }
            catch
            { }

            try
            {
                if (fpSpread1.ActiveSheet.Cells[22, 7].Value != null)
                {
                    if (fpSpread1.ActiveSheet.Cells[22, 7].Value.ToString().ToLower() == "true")
                    {
                        checkBox64.Checked = true;
                    }
                }
            }
            catch
            { }

            try
            {
                if (fpSpread1.ActiveSheet.Cells[23, 2].Value != null)
                {
                    if (fpSpread1.ActiveSheet.Cells[23, 2].Value.ToString().ToLower() == "true")
                    {
                        checkBox63.Checked = true;
                    }
                }
            }
            catch
            { }

            try
            {
                if (fpSpread1.ActiveSheet.Cells[23, 3].Value != null)
                {
                    if (fpSpread1.ActiveSheet.Cells[23, 3].Value.ToString().ToLower() == "true")
                    {
                        checkBox62.Checked = true;
                    }
                }
            }
            catch
            { }

            try
            {
                if (fpSpread1.ActiveSheet.Cells[23, 4].Value != null)
                {
                    if (fpSpread1.ActiveSheet.Cells[23, 4].Value.ToString().ToLower() == "true")
                    {
                        checkBox61.Checked = true;
                    }
                }
            }
            catch
            { }

            try
            {
                // The last cell of the group, row 23 column 5, maps to checkBox55, which is
                // outside the numbering run of the other seven.
                if (fpSpread1.ActiveSheet.Cells[23, 5].Value != null)
                {
                    if (fpSpread1.ActiveSheet.Cells[23, 5].Value.ToString().ToLower() == "true")
                    {
                        checkBox55.Checked = true;
                    }
                }
            }
            catch
            { }

            //是否属于制造业企业
            checkBox60.Checked = false;
            checkBox59.Checked = false;
            checkBox58.Checked = false;
            checkBox57.Checked = false;
            checkBox56.Checked = false;
            try
            {
                // Row 24, column 2 sets only checkBox60 (code 0) or checkBox59 (code 1). The other
                // three boxes cleared just above are set by the next block.
                if (fpSpread1.ActiveSheet.Cells[24, 2].Value != null)
                {
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[24, 2].Value.ToString()) == 0)
                    {
                        checkBox60.Checked = true;
                    }
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[24, 2].Value.ToString()) == 1)
                    {
                        checkBox59.Checked = true;
                    }

                }
            }
            catch
            { }

            //制造业企业选项
            try
            {
                // Row 25, column 2 is read on its own, without checking row 24. A value of 0, 1 or
                // 2 checks checkBox58, checkBox57 or checkBox56 whatever the row 24 answer is.
                if (fpSpread1.ActiveSheet.Cells[25, 2].Value != null)
                {
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[25, 2].Value.ToString()) == 0)
                    {
                        checkBox58.Checked = true;
                    }
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[25, 2].Value.ToString()) == 1)
                    {
                        checkBox57.Checked = true;
                    }
                    if (int.Parse(fpSpread1.ActiveSheet.Cells[25, 2].Value.ToString()) == 2)
                    {
                        checkBox56.Checked = true;
                    }
                }
            }
            catch
            { }

            // Labels take Cells.Text, the formatted display text, rather than Value. The printout
            // therefore shows what the sheet shows, and these reads have no try/catch around them.
            label1.Text = fpSpread1.ActiveSheet.Cells[5, 2].Text;
            label2.Text = fpSpread1.ActiveSheet.Cells[6, 2].Text;
            label3.Text = fpSpread1.ActiveSheet.Cells[7, 2].Text;
            label4.Text = fpSpread1.ActiveSheet.Cells[8, 2].Text;

            label5.Text = fpSpread1.ActiveSheet.Cells[19, 2].Text;
            label6.Text = fpSpread1.ActiveSheet.Cells[19, 6].Text;

            // The row 30 labels run left to right over columns 0, 1, 3, 5, 6, 7 (label7 is column
            // 0 and label12 is column 7). Columns 2 and 4 are not copied.
            label7.Text = fpSpread1.ActiveSheet.Cells[30, 0].Text;
            label8.Text = fpSpread1.ActiveSheet.Cells[30, 1].Text;
            label9.Text = fpSpread1.ActiveSheet.Cells[30, 3].Text;
            label10.Text = fpSpread1.ActiveSheet.Cells[30, 5].Text;
            label11.Text = fpSpread1.ActiveSheet.Cells[30, 6].Text;
            label12.Text = fpSpread1.ActiveSheet.Cells[30, 7].Text;


            // From row 31 onward the order is reversed: each group of six labels starts at column
            // 7 and ends at column 0 (label13 is column 7, label18 is column 0). Keep this in mind
            // when matching labels to cells.
            label13.Text = fpSpread1.ActiveSheet.Cells[31, 7].Text;
            label14.Text = fpSpread1.ActiveSheet.Cells[31, 6].Text;
            label15.Text = fpSpread1.ActiveSheet.Cells[31, 5].Text;
            label16.Text = fpSpread1.ActiveSheet.Cells[31, 3].Text;
            label17.Text = fpSpread1.ActiveSheet.Cells[31, 1].Text;
            label18.Text = fpSpread1.ActiveSheet.Cells[31, 0].Text;

            label19.Text = fpSpread1.ActiveSheet.Cells[32, 7].Text;
            label20.Text = fpSpread1.ActiveSheet.Cells[32, 6].Text;
            label21.Text = fpSpread1.ActiveSheet.Cells[32, 5].Text;
            label22.Text = fpSpread1.ActiveSheet.Cells[32, 3].Text;
            label23.Text = fpSpread1.ActiveSheet.Cells[32, 1].Text;
            label24.Text = fpSpread1.ActiveSheet.Cells[32, 0].Text;

            label25.Text = fpSpread1.ActiveSheet.Cells[33, 7].Text;
            label26.Text = fpSpread1.ActiveSheet.Cells[33, 6].Text;
            label27.Text = fpSpread1.ActiveSheet.Cells[33, 5].Text;
            label28.Text = fpSpread1.ActiveSheet.Cells[33, 3].Text;
            label29.Text = fpSpread1.ActiveSheet.Cells[33, 1].Text;
            label30.Text = fpSpread1.ActiveSheet.Cells[33, 0].Text;


            label31.Text = fpSpread1.ActiveSheet.Cells[34, 7].Text;
            label32.Text = fpSpread1.ActiveSheet.Cells[34, 6].Text;
            label33.Text = fpSpread1.ActiveSheet.Cells[34, 5].Text;
            label34.Text = fpSpread1.ActiveSheet.Cells[34, 3].Text;
            label35.Text = fpSpread1.ActiveSheet.Cells[34, 1].Text;
            label36.Text = fpSpread1.ActiveSheet.Cells[34, 0].Text;

            // Rows 35 to 37 are not copied; the next block of labels begins at row 38 and keeps
            // the reversed column order through row 42.
            label37.Text = fpSpread1.ActiveSheet.Cells[38, 7].Text;
            label38.Text = fpSpread1.ActiveSheet.Cells[38, 6].Text;
            label39.Text = fpSpread1.ActiveSheet.Cells[38, 5].Text;
            label40.Text = fpSpread1.ActiveSheet.Cells[38, 3].Text;
            label41.Text = fpSpread1.ActiveSheet.Cells[38, 1].Text;
            label42.Text = fpSpread1.ActiveSheet.Cells[38, 0].Text;

            label43.Text = fpSpread1.ActiveSheet.Cells[39, 7].Text;
            label44.Text = fpSpread1.ActiveSheet.Cells[39, 6].Text;
            label45.Text = fpSpread1.ActiveSheet.Cells[39, 5].Text;
            label46.Text = fpSpread1.ActiveSheet.Cells[39, 3].Text;
            label47.Text = fpSpread1.ActiveSheet.Cells[39, 1].Text;
            label48.Text = fpSpread1.ActiveSheet.Cells[39, 0].Text;

            label49.Text = fpSpread1.ActiveSheet.Cells[40, 7].Text;
            label50.Text = fpSpread1.ActiveSheet.Cells[40, 6].Text;
            label51.Text = fpSpread1.ActiveSheet.Cells[40, 5].Text;
            label52.Text = fpSpread1.ActiveSheet.Cells[40, 3].Text;
            label53.Text = fpSpread1.ActiveSheet.Cells[40, 1].Text;
            label54.Text = fpSpread1.ActiveSheet.Cells[40, 0].Text;

            label55.Text = fpSpread1.ActiveSheet.Cells[41, 7].Text;
            label56.Text = fpSpread1.ActiveSheet.Cells[41, 6].Text;
            label57.Text = fpSpread1.ActiveSheet.Cells[41, 5].Text;
            label58.Text = fpSpread1.ActiveSheet.Cells[41, 3].Text;
            label59.Text = fpSpread1.ActiveSheet.Cells[41, 1].Text;
            label60.Text = fpSpread1.ActiveSheet.Cells[41, 0].Text;


            label61.Text = fpSpread1.ActiveSheet.Cells[42, 7].Text;
            label62.Text = fpSpread1.ActiveSheet.Cells[42, 6].Text;
            label63.Text = fpSpread1.ActiveSheet.Cells[42, 5].Text;
            label64.Text = fpSpread1.ActiveSheet.Cells[42, 3].Text;
            label65.Text = fpSpread1.ActiveSheet.Cells[42, 1].Text;
            label66.Text = fpSpread1.ActiveSheet.Cells[42, 0].Text;


        }
        /// <summary>
        /// 报表选择按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            // Both checks below look up saved records by the company's taxpayer id from PublicInfo
            // and the declaration year, and each one must pass before the selection dialog opens.
            string strYear = OD_SB_Date.YearString;
            // First prerequisite: a saved OD_400000 header record for this company and year, which
            // supplies the BXH key for the cover lookup.
            OD_BB_BSY od_bb_bsy_A000000 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_TableID.OD_400000, strYear);

            OD_SD_A_N_FM0000 model3 = null;

            if (od_bb_bsy_A000000 != null)
            {
                #region 如果不为空  查询封面表
                // The cover model is fetched by that record's BXH with a second argument of 1. A
                // null result counts as an unsaved cover, just like a missing header.
                model3 = BLLInstance.CreateOD_SD_A_N_FM0000().GetModel(od_bb_bsy_A000000.BXH, 1);
                if (model3 == null)
                {
                    MessageEx.ShowInfoMsg("系统提示", "封面信息表必须保存后才能选择报表，请先填写封面信息表");
                    // The flag is set before the handler is called directly with null arguments,
                    // so fpSpread1_ActiveSheetChanged must cope with null sender and args. The
                    // user is sent back to the first sheet.
                    bIsClickSheet = true;
                    fpSpread1.ActiveSheet = fpSpread1.Sheets[0];
                    fpSpread1_ActiveSheetChanged(null, null);
                    return;
                }
                #endregion
            }
            else
            {
                MessageEx.ShowInfoMsg("系统提示", "封面信息表必须保存后才能选择报表，请先填写封面信息表");
                bIsClickSheet = true;
                fpSpread1.ActiveSheet = fpSpread1.Sheets[0];
                fpSpread1_ActiveSheetChanged(null, null);
                return;
            }


            // Second prerequisite: a saved OD_40000003 record for the same company and year, whose
            // BXH is used to load the A000000 detail rows.
            OD_BB_BSY bll_b = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_TableID.OD_40000003, strYear);//先判断是否保存了A000000

            List<OD_SDSAN2019_A000000_1> listA107020 = null;
            if (bll_b != null)
            {
                // The filter is built as the text "BXH = " followed by the number. Only a null
                // list blocks the dialog, so an empty list returned by GetModelList lets selection
                // continue.
                listA107020 = BLLInstance.CreateOD_SDSAN2019_A000000_1().GetModelList("BXH = " + bll_b.BXH);
                if (listA107020 == null)
                {
                    MessageEx.ShowInfoMsg("系统提示", "A000000(基础信息表)必须保存后才能选择报表，请先填写A000000(基础信息表)");
                    bIsClickSheet = true;
                    // On failure the user is moved to the second sheet, at index 1, rather than
                    // the cover sheet.
                    fpSpread1.ActiveSheet = fpSpread1.Sheets[1];
                    fpSpread1_ActiveSheetChanged(null, null);
                    return;
                }
            }
            else
            {
                MessageEx.ShowInfoMsg("系统提示", "A000000(基础信息表)必须保存后才能选择报表，请先填写A000000(基础信息表)");
                bIsClickSheet = true;
                fpSpread1.ActiveSheet = fpSpread1.Sheets[1];
                fpSpread1_ActiveSheetChanged(null, null);
                return;
            }


            List<OD_XMLFileInfoEx> oldXMLFileInfoLst = new List<OD_XMLFileInfoEx>();
            //打开报表加载选项窗
            frmOD_BB_SelEx frm = new frmOD_BB_SelEx(OD_SB_Date.YearString);//报表加载窗口

            // The current list is saved, and pubXMLFileLst is replaced with a new empty list
            // before LoadOD_XMLFileInfo. The dialog gets whatever pubXMLFileLst holds after that
            // call. If the dialog is cancelled, the saved reference is put back at the end of the
            // method.
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();
            frm.pubXMLFileInfoLst = pubXMLFileLst;

            // Every selection dialog opened from this form gets this fixed UI code.
            frm.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.OD_SB_UISZDM1440;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> tempTempFileInfoLst = frm.pubXMLFileInfoLst;
                // Entries hidden in the dialog's result are skipped. Visible ones are compared by
                // BJC against the list loaded before the dialog.
                for (int i = 0; i < tempTempFileInfoLst.Count; i++)
                {
                    if (tempTempFileInfoLst[i].IsVisible == false)
                    {
                        continue;
                    }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == tempTempFileInfoLst[i].OD_BB_BXX.BJC && pubXMLFileLst[i].IsVisible == false)
                        {
                            oldXMLFileInfoLst.Add(tempTempFileInfoLst[i]);
                            break;
                        }
                    }
                }
                // After OK, the dialog's list becomes the form's list. The sheets are rebuilt from
                // it, and the sheet-change handler is called directly to refresh.
                pubXMLFileLst = tempTempFileInfoLst;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
                bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        private void ClearData()
        {
            // Walks every cell of the active sheet and empties the text only where the cell's Tag
            // string is "1". Cells with no tag or any other tag keep their contents.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                        }
                    }
                }
            }
            // The active cell is moved one row and one column forward and then back, so it ends
            // where it started. For example, a cell at row 4, column 2 goes to 5,3 and then
            // returns to 4,2.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        /**
        * @brief 获得间接抵免在基础信息表的索引
        * @return 
        **/
        private int GetJianjieIndex()
        {
            // Finds the OD_536 sheet and returns the row just below the one whose column 0 reads
            // "间接抵免". The loop does not break, so if several sheets have this tag the last one is
            // used. If none has it, the search runs on a freshly created, empty sheet.
            FarPoint.Win.Spread.SheetView A000000sheet = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_TableID.OD_536)
                {
                    A000000sheet = fpSpread1.Sheets[i];
                }
            }
            int nstart = 0;
            string strname = string.Empty;
            for (int i = 0; i < A000000sheet.Rows.Count; i++)
            {
                if (A000000sheet.Cells[i, 0].Text.Trim() == "间接抵免")
                {
                    nstart = i;
                    break;
                }
            }
            // The result is the row after the caption. A caption at row 10 gives 11, and a caption
            // that is not found gives 0 + 1 = 1.
            nstart = nstart + 1;
            return nstart;
        }


        /// <summary>
        /// Returns the row index of the first column 0 cell whose trimmed text is exactly
        /// "210科技型中小企业", but only when the active sheet is A000000 (OD_40000003). If the caption is
        /// missing it returns 15; on any other sheet it returns 0, which is also a valid row index.
        /// </summary>
        private int GetA000000Index210()
        {
            FarPoint.Win.Spread.SheetView sheet2 = fpSpread1.ActiveSheet;
            if ((int)sheet2.Tag == (int)EnumOD_TableID.OD_40000003) // 如果A000000选中
            {
                for (int i = 0; i < sheet2.RowCount; i++)
                {
                    if (sheet2.Cells[i, 0].Text.Trim() == "210科技型中小企业")
                        return i;
                }
                return 15;//如果没找到210科技型中小企业返回15
            }

            return 0;

        }
        /// <summary>
        /// Same search as GetA000000Index210 for the 211 high-tech certificate caption: exact
        /// trimmed match in column 0, first hit wins, 18 if not found, 0 when A000000 is not the
        /// active sheet.
        /// </summary>
        private int GetA000000Index211()
        {
            FarPoint.Win.Spread.SheetView sheet2 = fpSpread1.ActiveSheet;
            if ((int)sheet2.Tag == (int)EnumOD_TableID.OD_40000003) // 如果A000000选中
            {
                for (int i = 0; i < sheet2.RowCount; i++)
                {
                    if (sheet2.Cells[i, 0].Text.Trim() == "211高新技术企业申报所属期年度有效的高新技术企业证书")
                        return i;
                }
                return 18;//如果没找到返回18
            }

            return 0;

        }

        /// <summary>
        /// Same search for the "212重组事项税务处理方式" caption, falling back to 21 when it is missing and
        /// returning 0 on other sheets.
        /// </summary>
        private int GetA000000Index212()
        {
            FarPoint.Win.Spread.SheetView sheet2 = fpSpread1.ActiveSheet;
            if ((int)sheet2.Tag == (int)EnumOD_TableID.OD_40000003) // 如果A000000选中
            {
                for (int i = 0; i < sheet2.RowCount; i++)
                {
                    if (sheet2.Cells[i, 0].Text.Trim() == "212重组事项税务处理方式")
                        return i;
                }
                return 21;//如果没找到返回21
            }

            return 0;

        }


        //主要股东及分红情况
        private int GetA000000IndexZYGD()
        {
            // Finds the shareholder and dividend section header in column 0 of A000000. The match
            // must include the full-width parentheses exactly as written; otherwise the method
            // returns 27, and it returns 0 on other sheets.
            FarPoint.Win.Spread.SheetView sheet2 = fpSpread1.ActiveSheet;
            if ((int)sheet2.Tag == (int)EnumOD_TableID.OD_40000003) // 如果A000000选中
            {
                for (int i = 0; i < sheet2.RowCount; i++)
                {
                    if (sheet2.Cells[i, 0].Text.Trim() == "主要股东及分红情况（必填项目）")
                        return i;
                }
                return 27;//如果没找到主要股东及分红情况返回27
            }

            return 0;

        }

        /// <summary>
        /// 获得减免项目起始行
        /// </summary>
        /// <returns></returns>
        private int GetA107020IndexJmxm()
        {
            // A107020 lookups check the OD_40000012 tag and search column 1, not column 0. This
            // one returns the first row reading "减免项目", 3 if it is absent, or 0 if another sheet
            // is active.
            FarPoint.Win.Spread.SheetView sheet2 = fpSpread1.ActiveSheet;
            if ((int)sheet2.Tag == (int)EnumOD_TableID.OD_40000012) // 如果A107020选中
            {
                for (int i = 0; i < sheet2.RowCount; i++)
                {
                    if (sheet2.Cells[i, 1].Text.Trim() == "减免项目")
                        return i;
                }
                return 3;//如果没找到减免项目返回3
            }

            return 0;

        }

        /// <summary>
        /// 获得一、农、林、牧、渔业项目收入减免/免征额计算起始行
        /// </summary>
        /// <returns></returns>
        private int GetA107020Index1()
        {
            // Returns the row of the section one caption in column 1 of A107020. The text must
            // match exactly after trimming, including the Chinese enumeration commas; otherwise it
            // falls back to 6, and it returns 0 on other sheets.
            FarPoint.Win.Spread.SheetView sheet2 = fpSpread1.ActiveSheet;
            if ((int)sheet2.Tag == (int)EnumOD_TableID.OD_40000012) // 如果A107020选中
            {
                for (int i = 0; i < sheet2.RowCount; i++)
                {
                    if (sheet2.Cells[i, 1].Text.Trim() == "一、农、林、牧、渔业项目")
                        return i;
                }
                return 6;//如果没找到"一、农、林、牧、渔业项目"返回6
            }

            return 0;

        }

        /// <summary>
        /// 获得二、国家重点扶持的公共基础设施项目收入减免/免征额计算项目起始行
        /// </summary>
        /// <returns></returns>
        private int GetA107020Index2()
        {
            // Returns the row of the section two caption in column 1 of A107020. It falls back to
            // 8 when the caption is missing and returns 0 when another sheet is active.
            FarPoint.Win.Spread.SheetView sheet2 = fpSpread1.ActiveSheet;
            if ((int)sheet2.Tag == (int)EnumOD_TableID.OD_40000012) // 如果A107020选中
            {
                for (int i = 0; i < sheet2.RowCount; i++)
                {
                    if (sheet2.Cells[i, 1].Text.Trim() == "二、国家重点扶持的公共基础设施项目")
                        return i;
                }
                return 8;//如果没找到"二、国家重点扶持的公共基础设施项目"返回8
            }

            return 0;

        }

    }

}
