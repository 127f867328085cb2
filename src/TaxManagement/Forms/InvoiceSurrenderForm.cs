/*
 * A Windows form for applying to surrender special VAT invoices issued on behalf of others for
 * goods transport. It uses two FarPoint Spread grids whose layouts are opened from XML files when
 * the form is shown. fpSpread1 holds the seller and buyer header and the goods detail rows, and
 * fpSpread2 holds checkbox flags, invoice codes and numbers. Row helpers find marker rows by their
 * cell text and store the positions in the cj_count fields, which the add, delete and renumber
 * helpers then use. The check handler queries a remote service for pending items, validates the
 * grid, builds header and detail records and hands them to a dialog. csh and Get_bsr_info fill the
 * grid from service responses.
 */
using System;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using Microsoft.Win32;
using System.Xml;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// <br>description: 涉税事宜 - 货物运输代开增值税专用发票缴销申请</br>
    /// </summary>
    public partial class InvoiceSurrenderForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbAddLine;
        private System.Windows.Forms.ToolStripButton tsbDeleteLine;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Row index of the first column-0 cell whose text equals the marker sought by location().
        /// It starts at 0 and keeps its last value when the marker is not found. AddLinePTFPJCCX1,
        /// DeleteLinePTFPJCCX1 and Clear treat the rows from cj_count + 2 onward as numbered detail
        /// rows.
        /// </summary>
        private int cj_count = 0;  
        /// <summary>
        /// Row index set by location1() from a column-0 match. AddLinePTFPJCCX2 starts its
        /// row-height loop at cj_count1 + 2.
        /// </summary>
        private int cj_count1 = 0;
        /// <summary>
        /// Row index set by location2() from a match in column 1 rather than column 0.
        /// </summary>
        private int cj_count2 = 0;
        private string ls_wcjycsh = "";
        private string ls_xhqh_mc = "";
        private string ls_xhqh_dm = "";
        private string ls_jdxz_mc = "";
        private string ls_jdxz_dm = "";
        private string ls_sfscbz = "";
        private string ls_hydm = "";
        private string ls_jyfs = "";
        private string ls_xml = "";
        private string ls_ycts = "";

        private string ls_dalneren_bs = "";
        /// <summary>
        /// Declarant ID number, ID type code and name. Get_bsr_info fills them from the service
        /// response and resets them to "" on its failure paths, and csh copies them into the header
        /// cells.
        /// </summary>
        string cs_bsr_zjhm = "";
        string cs_bsr_zjlx = "";
        string cs_bsrxm = "";

        #region 构造函数

        public InvoiceSurrenderForm()
        {
            InitializeComponent();
        }
        #endregion

        #region 窗体Shown事件
        /// <summary>
        /// 窗体初始化时
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">触发事件</param>
        private void frmSX_KJHZFP_Shown(object sender, EventArgs e)
        {
            // Any exception here, such as a missing layout file, goes to the catch below, which
            // only closes the wait dialog, so no message is shown.
            try
            {
                // Every exit path closes this wait dialog: the status branch, the normal path
                // after the header is filled, and the catch.
                WaitFormService.CreateWaitForm();

                Sys_Comp comp = PublicInfo.Sys_Comp;

                // Both layouts come from TaxManagement\BBBY\FP under the startup folder. All the
                // fixed cell coordinates used in this form assume these two layouts.
                string xmlPath = System.IO.Path.Combine((Application.StartupPath + "\\TaxManagement\\BBBY\\FP"), "SSSX_KJHZFP.xml");
                fpSpread1.Open(xmlPath);
                string xmlPath1 = System.IO.Path.Combine((Application.StartupPath + "\\TaxManagement\\BBBY\\FP"), "SSSX_KJHZFP_1.xml");
                fpSpread2.Open(xmlPath1);
                // Any status code other than "03" stops setup. A warning is shown and the three
                // toolbar buttons are disabled before returning, so the identity cells stay empty
                // and the fpSpread2 locks below are not applied.
                if (comp.FxNsrztDm != "03")
                {
                    WaitFormService.CloseWaitForm();
                    MessageEx.ShowWarnMsg("系统提示：\r\n纳税人状态为非正常或注销户，不能操作！");
                    tsbAddLine.Enabled = false;
                    tsbDeleteLine.Enabled = false;
                    tsbSave.Enabled = false;
                    return;
                }
                // The taxpayer ID goes to row 2, column 3 and the name to row 1, column 3.
                // tsbJC_Click reads these same cells back into nsrsbh and nsrmc.
                fpSpread1.ActiveSheet.Cells[2, 3].Text = comp.NSRSBH.ToString();
                fpSpread1.ActiveSheet.Cells[1, 3].Text = comp.NSRMC.ToString();
                WaitFormService.CloseWaitForm();

                // Of the fpSpread2 cells listed, only row 5, column 2 is set unlocked. tsbJC_Click
                // reads all of these cells as checkbox texts.
                FpSpread fp = fpSpread2;
            
                fp.ActiveSheet.Cells[2, 2].Locked = true;
                fp.ActiveSheet.Cells[3, 2].Locked = true;
                fp.ActiveSheet.Cells[3, 4].Locked = true;
                fp.ActiveSheet.Cells[3, 6].Locked = true;
                fp.ActiveSheet.Cells[3, 8].Locked = true;
                fp.ActiveSheet.Cells[3, 10].Locked = true;
                fp.ActiveSheet.Cells[5, 2].Locked = false;
                fp.ActiveSheet.Cells[5, 4].Locked = true;
                fp.ActiveSheet.Cells[5, 6].Locked = true;
            }
            catch
            {
                WaitFormService.CloseWaitForm();
                return;
            }
        }
        #endregion

        #region 发票缴销明细添加行
        /// <summary>
        /// 发票缴销明细添加行
        /// </summary>
        private void AddLinePTFPJCCX()
        {
            // Inserts a blank row just before the final row, carrying over the formatting of the
            // rows around it. Example with RowCount 10: AddRows(8) makes RowCount 11 and pushes
            // old row 8 to 9. CopyRange then copies row 9 back into new row 8, and the loop clears
            // row 9. The old row 8 content stays at 8, a blank row sits at 9, and the old last row
            // is at 10.
            SheetView cs = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            cs.AddRows(cs.RowCount - 2, 1);
            cs.CopyRange(cs.RowCount - 2, 0, cs.RowCount - 3, 0, 1, cs.ColumnCount, false);
            for (int j = 0; j <= cs.ColumnCount - 1; j++)
            {
                cs.Cells[cs.RowCount - 2, j].Text = "";
            }
            // Resets row heights to 29 from row 4 to the end, covering the inserted row and any
            // copied heights.
            for (int i = 4; i <= fpSpread1.ActiveSheet.RowCount - 1; i++)
            {
                cs.Cells[i, 0].Row.Height = 29;
            }
        }
        /// <summary>
        /// 发票缴销明细添加行
        /// </summary>
        private void AddLinePTFPJCCX_1(int row)
        {
            // Same insert pattern, but relative to the final row. Example with RowCount 10: the
            // insert at 9 moves the old last row to 10, row 10 is copied into 9, and row 10 is
            // then cleared except column 5. Column 5 of the new last row keeps its copied text.
            // The row argument only sets where the height loop starts.
            SheetView cs = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            cs.AddRows(cs.RowCount - 1, 1);
            cs.CopyRange(cs.RowCount - 1, 0, cs.RowCount - 2, 0, 1, cs.ColumnCount, false);
            for (int j = 0; j <= cs.ColumnCount - 1; j++)
            {
                if (j != 5)
                {
                    cs.Cells[cs.RowCount - 1, j].Text = "";
                }
            }

            for (int i = row; i <= fpSpread1.ActiveSheet.RowCount - 1; i++)
            {
                cs.Cells[i, 0].Row.Height = 29;
            }
        }
        #endregion

        #region 发票缴销明细添加行
        /// <summary>
        /// 发票缴销明细添加行
        /// </summary>
        private void AddLinePTFPJCCX1()
        {
                // Refreshes the marker rows, then inserts before the last three rows. The
                // copy-then-clear pattern used by AddLinePTFPJCCX leaves the blank row at index
                // RowCount - 3.
                location();
                location1();
                location2();
                SheetView cs = fpSpread1.ActiveSheet;
                fpSpread1.StopCellEditing();
                cs.AddRows(cs.RowCount - 3, 1);
                cs.CopyRange(cs.RowCount - 3, 0, cs.RowCount - 4, 0, 1, cs.ColumnCount, false);
                for (int j = 0; j <= cs.ColumnCount - 1; j++)
                {
                    cs.Cells[cs.RowCount - 3, j].Text = "";
                }


                // Renumbers column 0 as 1, 2, 3 and so on from cj_count + 2 up to, but not
                // including, RowCount - 3. Example: with cj_count 6 and RowCount 14 after the
                // insert, rows 8, 9 and 10 get "1", "2" and "3", since i - cj_count - 1 gives 8 -
                // 6 - 1 = 1.
                for (int i = cj_count + 2; i < cs.RowCount - 3; i++)
                {
                    cs.Cells[i, 0].Row.Height = 29;
                    fpSpread1.ActiveSheet.Cells[i, 0].Text = (i - cj_count - 1).ToString();
                }
        }
        #endregion


        #region 合同开具金额添加行
        /// <summary>
        /// 合同开具金额添加行
        /// </summary>
        private void AddLinePTFPJCCX2()
        {
                // Inserts a row before the final row, as AddLinePTFPJCCX_1 does. The cleared row
                // gets "份" in column 1 instead of an empty string, and heights are reset from
                // cj_count1 + 2.
                location1();
                SheetView cs = fpSpread1.ActiveSheet;
                fpSpread1.StopCellEditing();
                cs.AddRows(cs.RowCount - 1, 1);
                cs.CopyRange(cs.RowCount - 1, 0, cs.RowCount - 2, 0, 1, cs.ColumnCount, false);
                for (int j = 0; j <= cs.ColumnCount - 1; j++)
                {
                    if (j == 1)
                    {
                        cs.Cells[cs.RowCount - 1, j].Text = "份";
                    }
                    else
                    {
                        cs.Cells[cs.RowCount - 1, j].Text = "";
                    }
                }


                for (int i = cj_count1 + 2; i <= cs.RowCount - 1; i++)
                {
                    cs.Cells[i, 0].Row.Height = 29;
                }
        }
        #endregion

        #region 发票缴销明细删除行
        /// <summary>
        /// 发票缴销明细删除行
        /// </summary>
        private void DeleteLinePTFPJCCX()
        {
            // Refreshes the marker rows, though the range checks below use fixed numbers. The
            // active row is removed only when the sheet has more than 13 rows and the row lies
            // between 9 and RowCount - 4. Example: with RowCount 15, rows 9 to 11 can be deleted.
            // Every other case shows the "cannot delete" message.
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            SheetView cs = fpSpread1.ActiveSheet;
            if (fpSpread1.ActiveSheet.RowCount > 13)
            {
                if (cs.ActiveCell.Row.Index >= 9 && cs.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 4)
                {
                        if (cs.RowCount > 11)
                        {
                            cs.RemoveRows(cs.ActiveCell.Row.Index, 1);
                        }
                        else
                        {
                            MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
                        }
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
                }
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
            }

        }
        #endregion

        #region 发票缴销明细删除行
        /// <summary>
        /// 发票缴销明细删除行
        /// </summary>
        private void DeleteLinePTFPJCCX1()
        {
            // The deletable range depends on the marker row: from cj_count + 2 up to, but not
            // including, RowCount - 3. This is the same range AddLinePTFPJCCX1 numbers. Example:
            // with cj_count 6 and RowCount 14, rows 8 to 10 qualify.
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            SheetView cs = fpSpread1.ActiveSheet;
            if (cs.ActiveCell.Row.Index >= cj_count + 2 && cs.ActiveCell.Row.Index < cs.RowCount - 3)
            {
                    if (cs.RowCount > cs.RowCount-3)
                    {
                        cs.RemoveRows(cs.ActiveCell.Row.Index, 1);
                    }
                    else
                    {
                        MessageEx.ShowOkMsg( "系统提示","这一行不能删除！");
                        return;
                    }
                    // Renumbers the remaining detail rows after the removal. Continuing the
                    // example, RowCount is now 13, so rows 8 and 9 become "1" and "2".
                    for (int i = cj_count + 2; i < cs.RowCount - 3; i++)
                    {
                        fpSpread1.ActiveSheet.Cells[i, 0].Text = (i - cj_count - 1).ToString();
                    }
            }
            else
            {
                MessageEx.ShowOkMsg( "系统提示","这一行不能删除！");
            }
            
        }
        #endregion

        #region 找到行
        /// <summary>
        /// 找到行
        /// </summary>
        private void location()
        {
            // Scans column 0 from the top and stops at the first cell whose text matches exactly.
            // If nothing matches, cj_count is left unchanged.
            SheetView sht = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sht.RowCount - 1; i++)
            {
                if (sht.Cells[i, 0].Text == "发票缴销申请明细")
                {
                    cj_count = i;
                    return;
                }
            }
        }
        #endregion
        #region 找到行1
        /// <summary>
        /// 找到行1
        /// </summary>
        private void location1()
        {
            // The match is exact, including the leading "* ". A changed label in the layout leaves
            // cj_count1 at its previous value.
            SheetView sht = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sht.RowCount - 1; i++)
            {
                if (sht.Cells[i, 0].Text == "* 合同开具金额")
                {
                    cj_count1 = i;
                    return;
                }
            }
        }
        #endregion

        #region 找到行2
        /// <summary>
        /// 找到行2
        /// </summary>
        private void location2()
        {
            // Searches column 1, not column 0, and keeps the first match in cj_count2.
            SheetView sht = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sht.RowCount - 1; i++)
            {
                if (sht.Cells[i, 1].Text == "应税劳务")
                {
                    cj_count2 = i;
                    return;
                }
            }
        }
        #endregion

        private void tsbJC_Click(object sender, EventArgs e)
        {
            Sys_Comp comp = PublicInfo.Sys_Comp;
            // When the checkbox text in fpSpread2 row 0, column 2 is "True", cells (2,2) and (3,2)
            // of fpSpread1 are locked before any validation runs.
            if (fpSpread2.ActiveSheet.Cells[0, 2].Text == "True")
            {
                fpSpread1.ActiveSheet.Cells[2, 2].Locked = true;
                fpSpread1.ActiveSheet.Cells[3, 2].Locked = true;
            }
            // Dbsx returns "1" when a pending surrender item already exists. In that case the
            // toolbar is disabled and the handler stops. Any exception from the remote query is
            // swallowed, and validation continues as if nothing were pending.
            try
            {
                if (Dbsx() == "1")
                {
                    tsbAddLine.Enabled = false;
                    tsbDeleteLine.Enabled = false;
                    tsbSave.Enabled = false;
                    return;
                }
            }
            catch
            {

            }
            #region 验证
            // Commits any edit in progress so that the Text values checked below include what the
            // user just typed.
            fpSpread1.StopCellEditing();
            // Header checks run in order, and the first empty cell shows its warning and ends the
            // handler. For the buyer cells in column 7, focus is also moved to the failing cell.
            if (fpSpread1.ActiveSheet.Cells[1, 3].Text.ToString() == "" || fpSpread1.ActiveSheet.Cells[1, 3].Text.ToString() == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n销售方纳税人识别号不能为空，请重新填写！");
                return;
            }
            else if (fpSpread1.ActiveSheet.Cells[2, 3].Text.ToString() == "" || fpSpread1.ActiveSheet.Cells[2, 3].Text.ToString() == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n销售方纳税人名称不能为空，请重新填写！");
                return;
            }
            else if (fpSpread1.ActiveSheet.Cells[1, 7].Text.ToString() == "" || fpSpread1.ActiveSheet.Cells[1, 7].Text.ToString() == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n购买方申请人不能为空，请重新填写！");
                fpSpread1.ActiveSheet.SetActiveCell(1, 7);
                return;
            }
            else if (fpSpread1.ActiveSheet.Cells[2, 7].Text.ToString() == "" || fpSpread1.ActiveSheet.Cells[2, 7].Text.ToString() == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n购买方申请日期不能为空，请重新填写！");
                fpSpread1.ActiveSheet.SetActiveCell(2, 7);
                return;
            }
                // Every detail row from 5 to RowCount - 2 must have text in columns 0, 3, 4, 5, 6
                // and 7. The final row and columns 1 and 2 are not checked. The first empty cell
                // found, scanning row by row, gets focus and ends the handler.
                int i = 5;
                for (; i <= fpSpread1.ActiveSheet.RowCount - 2; i++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, 0].Text == "" || fpSpread1.ActiveSheet.Cells[i, 0].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n货物（劳务服务）名称不能为空，请重新填写！");
                        fpSpread1.ActiveSheet.SetActiveCell(i, 0);
                        return;
                    }
                    else if (fpSpread1.ActiveSheet.Cells[i, 3].Text == "" || fpSpread1.ActiveSheet.Cells[i, 3].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n数量不能为空，请重新填写！");
                        fpSpread1.ActiveSheet.SetActiveCell(i, 3);
                        return;
                    }
                    else if (fpSpread1.ActiveSheet.Cells[i, 4].Text == "" || fpSpread1.ActiveSheet.Cells[i, 4].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n单价不能为空，请重新填写！");
                        fpSpread1.ActiveSheet.SetActiveCell(i, 4);
                        return;
                    }
                    else if (fpSpread1.ActiveSheet.Cells[i, 5].Text == "" || fpSpread1.ActiveSheet.Cells[i, 5].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n金额不能为空，请重新填写！");
                        fpSpread1.ActiveSheet.SetActiveCell(i, 5);
                        return;
                    }
                    else if (fpSpread1.ActiveSheet.Cells[i, 6].Text == "" || fpSpread1.ActiveSheet.Cells[i, 6].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n税率不能为空，请重新填写！");
                        fpSpread1.ActiveSheet.SetActiveCell(i, 6);
                        return;
                    }
                    else if (fpSpread1.ActiveSheet.Cells[i, 7].Text == "" || fpSpread1.ActiveSheet.Cells[i, 7].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n税额不能为空，请重新填写！");
                        fpSpread1.ActiveSheet.SetActiveCell(i, 7);
                        return;
                    }
                }
                // Reads the fpSpread2 flags and codes by fixed position. A checked checkbox cell
                // reports the text "True", while code and number cells are taken as typed.
                string gf_dk = fpSpread2.ActiveSheet.Cells[0, 2].Text;
                string gf_ydk = fpSpread2.ActiveSheet.Cells[2, 2].Text;
                string gf_wdk = fpSpread2.ActiveSheet.Cells[3, 2].Text;
                string gf_wdk_1 = fpSpread2.ActiveSheet.Cells[3, 4].Text;
                string gf_wdk_2 = fpSpread2.ActiveSheet.Cells[3, 6].Text;
                string gf_wdk_3 = fpSpread2.ActiveSheet.Cells[3, 8].Text;
                string gf_wdk_4 = fpSpread2.ActiveSheet.Cells[3, 10].Text;
                string gf_wdk_fpdm = fpSpread2.ActiveSheet.Cells[4, 3].Text;
                string gf_wdk_hm = fpSpread2.ActiveSheet.Cells[4, 5].Text;
                string xsf = fpSpread2.ActiveSheet.Cells[5, 2].Text;
                string xsf_1 = fpSpread2.ActiveSheet.Cells[5, 4].Text;
                string xsf_2 = fpSpread2.ActiveSheet.Cells[5, 6].Text;
                string xsf_fpdm = fpSpread2.ActiveSheet.Cells[6, 3].Text;
                string xsf_hm = fpSpread2.ActiveSheet.Cells[6, 5].Text;

                // Each flag maps "True" to "1", and anything else, including "False" or "", maps
                // to "0".
                if (gf_dk == "True")
                {
                    gf_dk = "1";
                }
                else
                {
                    gf_dk = "0";
                }
                if (gf_ydk == "True")
                {
                    gf_ydk = "1";
                }
                else
                {
                    gf_ydk = "0";
                }
                if (gf_wdk == "True")
                {
                    gf_wdk = "1";
                }
                else
                {
                    gf_wdk = "0";
                }
                if (gf_wdk_1 == "True")
                {
                    gf_wdk_1 = "1";
                }
                else
                {
                    gf_wdk_1 = "0"; ;
                }
                if (gf_wdk_2 == "True")
                {
                    gf_wdk_2 = "1";
                }
                else
                {
                    gf_wdk_2 = "0";
                }
                if (gf_wdk_3 == "True")
                {
                    gf_wdk_3 = "1";
                }
                else
                {
                    gf_wdk_3 = "0"; ;
                }
                if (gf_wdk_4 == "True")
                {
                    gf_wdk_4 = "1";
                }
                else
                {
                    gf_wdk_4 = "0";
                }
                if (xsf == "True")
                {
                    xsf = "1";
                }
                else
                {
                    xsf = "0"; ;
                }
                if (xsf_1 == "True")
                {
                    xsf_1 = "1";
                }
                else
                {
                    xsf_1 = "0";
                }
                if (xsf_2 == "True")
                {
                    xsf_2 = "1";
                }
                else
                {
                    xsf_2 = "0"; ;
                }
                // The header list holds exactly one record. The detail list is built from the same
                // row range validated above, so every detail entry has its required cells filled.
                List<SW_SX_KJHZFP> lst_zb = new List<SW_SX_KJHZFP>();
                List<SW_SX_KJHZFP_MX> lst_mxb = new List<SW_SX_KJHZFP_MX>();

            
                 // The taxpayer cells match where the Shown handler wrote them. The buyer values
                 // come from column 7, and bh is read from fpSpread2 row 7, column 2.
                 SW_SX_KJHZFP fp = new SW_SX_KJHZFP();
                 fp = new SW_SX_KJHZFP()
                 {
                     nsrsbh = fpSpread1.ActiveSheet.Cells[2, 3].Text,
                     nsrmc = fpSpread1.ActiveSheet.Cells[1, 3].Text,
                     nsrsbh1 = fpSpread1.ActiveSheet.Cells[2, 7].Text,
                     nsrmc1 = fpSpread1.ActiveSheet.Cells[1, 7].Text,
                     gf_dk = gf_dk,
                     gf_ydk = gf_ydk,
                     gf_wdk = gf_wdk,
                     gf_wdk_1 = gf_wdk_1,
                     gf_wdk_2 = gf_wdk_2,
                     gf_wdk_3 = gf_wdk_3,
                     gf_wdk_4 = gf_wdk_4,
                     gf_wdk_fpdm = gf_wdk_fpdm,
                     gf_wdk_hm = gf_wdk_hm,
                     xsf = xsf,
                     xsf_1 = xsf_1,
                     xsf_2 = xsf_2,
                     xsf_fpdm = xsf_fpdm,
                     xsf_hm = xsf_hm,
                     bh = fpSpread2.ActiveSheet.Cells[7, 2].Text
                 };

                 lst_zb.Add(fp);
                 SW_SX_KJHZFP_MX fp_mx = new SW_SX_KJHZFP_MX();

                 #region 明细
                 // Reuses the counter from the validation loop. Values are copied as text with no
                 // numeric parsing, so quantity, price, amount, rate and tax reach the dialog
                 // exactly as typed.
                 for (i = 5; i <= fpSpread1.ActiveSheet.RowCount - 2; i++)
                 {
                     fp_mx = new SW_SX_KJHZFP_MX()
                     {
                         mc = fpSpread1.ActiveSheet.Cells[i, 0].Text,
                         sl = fpSpread1.ActiveSheet.Cells[i, 3].Text,
                         dj = fpSpread1.ActiveSheet.Cells[i, 4].Text,
                         je = fpSpread1.ActiveSheet.Cells[i, 5].Text,
                         sll = fpSpread1.ActiveSheet.Cells[i, 6].Text,
                         se  = fpSpread1.ActiveSheet.Cells[i, 7].Text
                     };

                     lst_mxb.Add(fp_mx);
                 }
                 #endregion

                 // Hands both lists to the frmSX_KJHZFP_MX dialog. ShowDialog blocks until that
                 // dialog closes, and this handler does nothing afterwards.
                 frmSX_KJHZFP_MX frm = new frmSX_KJHZFP_MX()
                 {
                     lst_zb  = lst_zb,
                     lst_mxb = lst_mxb
                 };

                 frm.ShowDialog();
            #endregion
        }
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Refreshes the marker rows and commits the current edit, then appends a blank row
            // before the final row through AddLinePTFPJCCX. Where the row goes does not depend on
            // the active cell.
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            int as_gx = 0;
            SheetView cs = fpSpread1.ActiveSheet;
            AddLinePTFPJCCX();
            as_gx = as_gx + 1;
            if (as_gx == 0)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n添加行失败，请点选想要添加行处，再进行添加！");
                return;
            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {

        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Deletes the active row only within the detail range that tsbJC_Click validates, rows
            // 5 to RowCount - 2. Example: with RowCount 8, rows 5 and 6 qualify, while rows 0 to 4
            // and the final row are kept.
            if (fpSpread1.ActiveSheet.RowCount > 6)
            {
                fpSpread1.StopCellEditing();
                SheetView cs = fpSpread1.ActiveSheet;
                if (cs.ActiveCell.Row.Index >= 5 && cs.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 2)
                {
                    if (cs.RowCount > 7)
                    {
                        cs.RemoveRows(cs.ActiveCell.Row.Index, 1);
                    }
                    else
                    {
                        MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
                    }
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
                }
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
            }
        }

        private void fpSpread2_CellClick(object sender, CellClickEventArgs e)
        {
            // On every click, these two cells are given the cell type returned by
            // InitCheckBoxCellType. Their checked state is what tsbJC_Click reads as the text
            // "True".
            fpSpread2.ActiveSheet.Cells[0, 2].CellType = InitCheckBoxCellType();
            fpSpread2.ActiveSheet.Cells[3, 2].CellType = InitCheckBoxCellType();
        }

        private void fpSpread2_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
        }
        private string Dbsx()
        {
            string str = "";
            Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
            string BeginTime = DateTime.Now.ToString("yyyy-MM-dd");
            string EndTime = DateTime.Now.ToString("yyyy-MM-dd");
            StringBuilder stringBuilder2 = new StringBuilder();
            // Builds the query text by joining the two tables on djxh and ywlsh and filtering on
            // status '05' or '07', on swsxdm '0174' and on the company's FxDjxh. A null FxDjxh
            // becomes "", and single quotes are doubled before the value is embedded.
            stringBuilder2.Append("select a.clzt   clztdm,a.tjsj   sj,'','','','','','' from etax.sw_sx_hzzzszyfpkjsq t,etax.sw_sx_bsy a  ");
            stringBuilder2.Append("where t.djxh = a.djxh and (a.clzt = '05' or a.clzt = '07') and  ");
            stringBuilder2.Append(" t.djxh= '" + (sys_Comp.FxDjxh ?? "").Replace("'", "''") + "' and a.swsxdm='0174' and t.ywlsh=a.ywlsh  ");
            // The query is compressed and submitted under a service identifier. When Flag is
            // false, the method falls through and returns "0".
            SxResult SendParm9 = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(stringBuilder2.ToString()));
            if (SendParm9.Flag)
            {
                XmlDocument xmlDocument = new XmlDocument();
                // A null XmlResolver stops XmlDocument from fetching external resources such as
                // DTDs while parsing the response.
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(SendParm9.Value);
                XmlDocument xmlDocument2 = new XmlDocument();
                xmlDocument2.XmlResolver = null;
                xmlDocument2.InnerXml = xmlDocument.InnerXml;
                XmlNode nodeByPath = SBBW_XmlOpr.GetNodeByPath(xmlDocument2, "tiripPackage/returnState/returnMessage");
                XmlElement documentElement = xmlDocument.DocumentElement;
                XmlNodeList elementsByTagName = documentElement.GetElementsByTagName("jmbaGridlb");
                if (elementsByTagName.Count > 0)
                {
                    string tjsj = "";
                    string clztmc = "";
                    // Each result row's first "aa" child is compared with "05" to choose the
                    // status label, and its first "bb" child is shown as the time. With several
                    // rows, each pass overwrites the previous values, so the message reports the
                    // last row.
                    foreach (XmlNode item in elementsByTagName)
                    {
                        XmlNodeList elementsByTagName2 = ((XmlElement)item).GetElementsByTagName("bb");
                        XmlNodeList elementsByTagName3 = ((XmlElement)item).GetElementsByTagName("aa");
                        if (elementsByTagName3[0].InnerText == "05")
                        {
                            clztmc = "等待预审";
                        }
                        else
                        {
                            clztmc = "审批中";
                        }
                        tjsj = elementsByTagName2[0].InnerText;
                    }
                    MessageEx.ShowWarnMsg("系统提示：" + "\r\n" + "您在" + tjsj + "已存在【发票缴销】待办信息,当前状态【" + clztmc + "】");
                    WaitFormService.CloseWaitForm();
                    // Any result row at all produces "1". The wait dialog is closed here in case a
                    // caller opened one.
                    return str = "1";
                }
            } return str = "0";
        }

        private void csh()
        {
            try
            {
                // Must run first, because it fills the cs_bsr fields that the header cells below
                // receive.
                Get_bsr_info();
                Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
                // Attaches a code list named "sfzjlx" to cell (3,3), which then receives the ID
                // type code through Value.
                FpSOperater.SetComLstCodeNameTSDATA(fpSpread1.ActiveSheet, 3, 3, "sfzjlx");
                fpSpread1.ActiveSheet.Cells[1, 3].Text = sys_Comp.NSRSBH.ToString();
                fpSpread1.ActiveSheet.Cells[2, 3].Text = sys_Comp.NSRMC.ToString();
                fpSpread1.ActiveSheet.Cells[2, 3].Text = cs_bsrxm;
                fpSpread1.ActiveSheet.Cells[2, 9].Text = DateTime.Now.ToString("yyyy-MM-dd");
                fpSpread1.ActiveSheet.Cells[3, 3].Value = cs_bsr_zjlx;
                fpSpread1.ActiveSheet.Cells[3, 9].Text = cs_bsr_zjhm;
                string Xmlstr = "";
                int index = 0;
                XmlDocument xmldom = new XmlDocument();
                xmldom.XmlResolver = null;
                List<string> lst_Xml = new List<string>();
                // Loads the request template and writes FxDjxh into the first child of its taxML
                // node before the request is compressed and sent.
                xmldom.Load(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"TaxManagement\SBMB\SSSX_FPJC_CSH.xml"));
                XmlNode newNode7 = SBBW_XmlOpr.GetNodeByPath(xmldom, "taxML");
                newNode7.ChildNodes.Item(0).InnerText = sys_Comp.FxDjxh;
                Xmlstr = xmldom.InnerXml;
                SxResult SendParm9 = new SxSoapClient().Submit_Request("SJJZ.FP.CXNSRFPJC.Commom", SB_CompressStr.Compress(Xmlstr));
                XmlDocument sjdom = new XmlDocument();
                if (SendParm9.Flag)
                {
                    xmldom.LoadXml(SendParm9.Value);
                    XmlElement xe = xmldom.DocumentElement;
                    List<SW_SX_FP_JC> lst_JC = new List<SW_SX_FP_JC>();
                    XmlNodeList xnfpjc = xe.GetElementsByTagName("fpNsrfpjcVOListlb");
                    // Each result element becomes one record with a 1-based xh. An element missing
                    // any of the eight tags throws on [0].InnerText, which ends the whole method
                    // in the outer catch with the rows written so far.
                    foreach (XmlNode xn in xnfpjc)
                    {
                        index = index + 1;
                        XmlNodeList xnfpzlDm = ((XmlElement)xn).GetElementsByTagName("fpzlDm");
                        XmlNodeList xnfpzlmc = ((XmlElement)xn).GetElementsByTagName("fpzlmc");
                        XmlNodeList xnfpDm = ((XmlElement)xn).GetElementsByTagName("fpDm");
                        XmlNodeList xnfpdmmc = ((XmlElement)xn).GetElementsByTagName("fpdmmc");
                        XmlNodeList xnjldwDm = ((XmlElement)xn).GetElementsByTagName("jldwDm");
                        XmlNodeList xnfs = ((XmlElement)xn).GetElementsByTagName("fs");
                        XmlNodeList xnfpqshm = ((XmlElement)xn).GetElementsByTagName("fpqshm");
                        XmlNodeList xnfpzzhm = ((XmlElement)xn).GetElementsByTagName("fpzzhm");
                        SW_SX_FP_JC jc = new SW_SX_FP_JC();
                        jc = new SW_SX_FP_JC()
                        {
                            xh = index.ToString(),
                            fpzlDm = xnfpzlDm[0].InnerText,
                            fpzlmc = xnfpzlmc[0].InnerText,
                            fpDm = xnfpDm[0].InnerText,
                            fpdmmc = xnfpdmmc[0].InnerText,
                            jldwDm = xnjldwDm[0].InnerText,
                            fs = xnfs[0].InnerText,
                            fpqshm = xnfpqshm[0].InnerText,
                            fpzzhm = xnfpzzhm[0].InnerText,
                            kczt = "",
                        };
                        lst_JC.Add(jc);
                    }
                    // Record i goes to row i + 7. For every record after the first, a row is
                    // inserted first. Example: with three records, two rows are added and the data
                    // lands in rows 7, 8 and 9.
                    for (int i = 0; i < lst_JC.Count; i++)
                    {
                        if (lst_JC.Count > 1 && i >= 1)
                        {
                            AddLinePTFPJCCX();
                        }
                        fpSpread1.ActiveSheet.Cells[i + 7, 0].Text = lst_JC[i].xh.ToString();
                        fpSpread1.ActiveSheet.Cells[i + 7, 1].Text = lst_JC[i].fpzlDm.ToString();
                        fpSpread1.ActiveSheet.Cells[i + 7, 3].Text = lst_JC[i].fpzlmc.ToString();
                        fpSpread1.ActiveSheet.Cells[i + 7, 4].Text = lst_JC[i].fpDm.ToString();
                        fpSpread1.ActiveSheet.Cells[i + 7, 5].Text = lst_JC[i].fpdmmc.ToString();
                        // The unit code is converted to display text by CodeToTextinfo before it
                        // is written to column 7.
                        fpSpread1.ActiveSheet.Cells[i + 7, 7].Text = CodeToTextinfo(lst_JC[i].jldwDm.ToString());
                        fpSpread1.ActiveSheet.Cells[i + 7, 8].Text = lst_JC[i].fs.ToString();
                        fpSpread1.ActiveSheet.Cells[i + 7, 9].Text = lst_JC[i].fpqshm.ToString();
                        fpSpread1.ActiveSheet.Cells[i + 7, 10].Text = lst_JC[i].fpzzhm.ToString();
                    }

                }
                else
                {
                    // A failed request shows the service's returned text and disables all three
                    // toolbar buttons.
                    MessageEx.ShowWarnMsg("系统提示：\r\n" + SendParm9.Value);
                    tsbAddLine.Enabled = false;
                    tsbDeleteLine.Enabled = false;
                    tsbSave.Enabled = false;
                    return;
                }
            }
            catch
            {
            }
        }

        private void Get_bsr_info()
        {

            string aa = "";
            try
            {
                XmlDocument XmlDom = new XmlDocument();
                XmlDom.XmlResolver = null;
                // Loads the request template and writes G3_djxh into the first child of taxML. The
                // service response then replaces the document contents.
                XmlDom.Load(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"TaxManagement\SBMB\SSSX_BGDJ_CSH_Request.xml"));
                XmlNode newNode7 = SBBW_XmlOpr.GetNodeByPath(XmlDom, "taxML");
                newNode7.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();
                string Xmlstr = XmlDom.InnerXml;
                XmlDocument sjxxdom = new XmlDocument();
                SxResult SendParm9 = new SxSoapClient().Submit_Request("SJJZ.DJ.BGXMMCX.Commom", SB_CompressStr.Compress(Xmlstr));
                if (SendParm9.Flag)
                {
                    XmlDom.LoadXml(SendParm9.Value);
                    XmlElement xe = XmlDom.DocumentElement;
                    XmlNodeList xnlist = xe.GetElementsByTagName("bgcxDJSwdjbxxVO");
                    // With several matching elements, the last one processed decides the final
                    // values.
                    foreach (XmlNode xn in xnlist)
                    {
                        XmlNodeList xnRyxm = ((XmlElement)xn).GetElementsByTagName("bsrxm");
                        XmlNodeList xnbsrsfzjzlDm = ((XmlElement)xn).GetElementsByTagName("bsrsfzjzlDm");
                        XmlNodeList xnRybs = ((XmlElement)xn).GetElementsByTagName("bsrsfzjhm");
                        // The three fields are read only when exactly one name tag is present, and
                        // each is read in its own try, so a missing tag blanks just that field.
                        // Otherwise the ID number and type are cleared, and the name keeps its
                        // earlier value.
                        if (xnRyxm.Count == 1)
                        {
                            try
                            {
                                cs_bsrxm = xnRyxm[0].InnerText.ToString();
                            }
                            catch
                            {
                                cs_bsrxm = "";
                            } try
                            {
                                cs_bsr_zjhm = xnRybs[0].InnerText;
                            }
                            catch
                            {
                                cs_bsr_zjhm = "";
                            } try
                            {
                                cs_bsr_zjlx = xnbsrsfzjzlDm[0].InnerText;
                            }
                            catch
                            {
                                cs_bsr_zjlx = "";
                            }
                        }
                        else
                        {
                            cs_bsr_zjhm = ""; cs_bsr_zjlx = "";
                        }
                    }
                }
                else
                {
                    // On a failed request, the fields are cleared and the service text is shown
                    // before returning.
                    cs_bsr_zjhm = ""; cs_bsr_zjlx = "";
                    MessageEx.ShowWarnMsg(SendParm9.Value);
                    aa = SendParm9.Value;
                    return;
                }
            }
            catch
            {
                // On any exception the ID fields are cleared and a warning is shown with the text
                // held in aa.
                cs_bsr_zjhm = ""; cs_bsr_zjlx = "";
                MessageEx.ShowWarnMsg(aa);
            }
        }
        private void Clear()
        {
            location();
            int index = 0;
            // Renumbers column 0 from cj_count + 2 through the final row, starting at 1. Unlike
            // AddLinePTFPJCCX1, it does not stop three rows short. Example: with cj_count 6 and
            // RowCount 12, rows 8 to 11 get "1" to "4".
            for (int i = cj_count + 2; i <= fpSpread1.ActiveSheet.RowCount - 1; i++)
            {
                index = index + 1;
                fpSpread1.ActiveSheet.Cells[i, 0].Text = index.ToString();
            }
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
        }

    }
}
