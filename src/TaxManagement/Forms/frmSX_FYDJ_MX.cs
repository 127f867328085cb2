/*
 * Shows a read-only confirmation sheet for a business-resumption registration and submits it. When
 * the form is shown, a spreadsheet template is opened from the program folder, and Data_Loading
 * writes the four public lists into it. The caller must assign those lists first. Sections are
 * found by the label text in column 0. Every list item after the first needs a new row, which the
 * AddLine methods insert after re-finding the section headings through the location methods and
 * the shared cj_count fields. Submitting packs the same lists, sends them compressed, and on
 * success passes them on to a summary form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Spire.Xls;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_FYDJ_MX : Form
    {
        public frmSX_FYDJ_MX()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Runs on Shown rather than Load, so the template is opened and filled after the form
        /// first appears.
        /// </summary>
        private void frmSX_FYDJ_MX_Shown(object sender, EventArgs e)
        {
            string strInPath = System.IO.Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\FYDJ", "SSSX_FYDJ_MX.xml");

            //打开书
            fpSpread1.Open(strInPath);

            // Data_Loading runs after Open so that it fills the loaded template rather than the
            // sheet built in InitializeComponent.
            Data_Loading();
        }

        private void frmSX_FYDJ_MX_Load(object sender, EventArgs e)
        {
            
        }


        #region 添加行删除行
        /// <summary>
        /// Row indices of section headings, found by location, location1 and location2. Each keeps
        /// its previous value when its label is not found, so callers rescan after any row
        /// insertion.
        /// </summary>
        private int cj_count = 0;
        private int cj_count1 = 0;
        private int cj_count2 = 0;
        /// <summary>
        /// 增加明细行
        /// </summary>
        private void AddLinePTFPJCCX()
        {
            location();
            location1();
            location2();
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
            // cj_count + (cj_count1 - cj_count) is simply cj_count1, the invoice heading row, so
            // the new row goes directly above it. Example: headings at 7 and 9 with one data row
            // at 8. A row is inserted at 8, the old data row moves to 9 and the heading moves to
            // 10.
            sv.AddRows(cj_count+(cj_count1-cj_count)-1, 1);
            // Copies the shifted old row (now at cj_count1) into the new row above it, formatting
            // included because dataOnly is false. The next loop then blanks the old row, which
            // leaves the blank row last in the section, where Data_Loading writes next.
            sv.CopyRange(cj_count + (cj_count1 - cj_count), 0, cj_count + (cj_count1 - cj_count) - 1, 0, 1, sv.ColumnCount, false);
            for (int i = 0; i <= sv.ColumnCount - 1; i++)
            {
                sv.Cells[cj_count + (cj_count1 - cj_count), i].Text = "";
            }
            // Uses the heading indices from before the insert, so rows cj_count+1 through
            // cj_count1 get the standard height.
            for (int j = cj_count+1; j <= cj_count1; j++)
            {
                sv.Cells[j, 0].Row.Height =29F;
            }
        }
        private void AddLinePTFPJCCX1()
        {
            location();
            location2();
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
            // Simplifies to cj_count - 1, so the new row goes above the other-materials heading,
            // at the end of the certificate section.
            sv.AddRows(cj_count2 + (cj_count - cj_count2) - 1, 1);
            // The insert moved the headings down by one, so they are rescanned before the copy
            // uses cj_count.
            location();
            location1();
            location2();
            // Copies the old last certificate row, now at cj_count - 1, up into the inserted row
            // at cj_count - 2. The loop then blanks cj_count - 1 for the next item.
            sv.CopyRange(cj_count2 + (cj_count - cj_count2) - 1, 0, cj_count2 + (cj_count - cj_count2)-2, 0, 1, sv.ColumnCount, false);
            for (int i = 0; i <= sv.ColumnCount - 1; i++)
            {
                sv.Cells[cj_count2 + (cj_count - cj_count2) - 1, i].Text = "";
            }
            // Starts at a fixed row 6, which assumes the certificate data begins there.
            for (int j = 6; j <= cj_count; j++)
            {
                sv.Cells[j, 0].Row.Height = 29F;
            }
        }
        private void AddLinePTFPJCCX2()
        {
            location1();
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
            // Assumes the invoice section ends the sheet. The row goes in before the last row, the
            // last row's format and text are copied up, and the last row is cleared except column
            // 1, which gets the unit text 份.
            sv.AddRows(sv.RowCount - 1, 1);
            sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
            for (int i = 0; i <= sv.ColumnCount - 1; i++)
            {
                sv.Cells[sv.RowCount - 1, i].Text = i == 1 ? "份" : "";
            }
            // Row cj_count1 + 2 is the first invoice data row, one past the column-title row that
            // follows the invoice heading.
            for (int j = cj_count1+2; j <= sv.RowCount-1; j++)
            {
                sv.Cells[j, 0].Row.Height = 29F;
            }
        }
        #region 删除行
        private void DeleteLinePTFPJCCX()
        {
            // Acts only when the first sheet is named 停业登记.
            if (fpSpread1.Sheets[0].SheetName == "停业登记")
            {
                location();
                fpSpread1.StopCellEditing();
                FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
                // The upper bound simplifies to cj_count - 1, so only rows from 6 up to two rows
                // above the other-materials heading can be removed.
                if (sv.ActiveCell.Row.Index >= 6 && sv.ActiveCell.Row.Index < fpSpread1.ActiveSheet.RowCount - (fpSpread1.ActiveSheet.RowCount - cj_count + 1))
                {
                    if (sv.RowCount > 5)
                    {
                        sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                    }
                    else
                    {
                        MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");

                    }
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");

                }
            }
        }
        #endregion

        private void location()
        {
            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
            // Scans column 0 from the top and stops at the first match.
            for (int ii = 0; ii <= sv.RowCount - 1; ii++)
            {
                if (sv.Cells[ii, 0].Text == "其他税务资料名称")//定位光标
                {
                    cj_count = ii;
                    break;
                }
            }
        }
        private void location1()
        {
            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
            for (int ii = 0; ii <= sv.RowCount - 1; ii++)
            {
                if (sv.Cells[ii, 0].Text == "领回发票情况")//定位光标
                {
                    cj_count1 = ii;
                    break;
                }
            }
        }
        private void location2()
        {
            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
            for (int ii = 0; ii <= sv.RowCount - 1; ii++)
            {
                if (sv.Cells[ii, 0].Text == "税务登记种类")//定位光标
                {
                    cj_count2 = ii;
                    break;
                }
            }
        }
        #endregion
        private void tsbJC_Click(object sender, EventArgs e)
        {          
        } 
        private void tsbPrint_Click(object sender, EventArgs e)
        {
        }
        private void tsbExport_Click(object sender, EventArgs e)
        {
            AddLinePTFPJCCX();
        }
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            DeleteLinePTFPJCCX();
        }

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {

        }

        private void fpSpread1_CellClick_1(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {

        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public List<SW_SX_FYDJ_FPXX> lst_fpxx;//发票信息
        public List<SW_SX_FYDJ_JBXX> lst_jbxx;//上传父页面的信息
        public List<SW_SX_FYDJ_QTZL> lst_qtzl;//其他资料
        public List<SW_SX_FYDJ_SWZJ> lst_swzj;//税务证件
        private void button1_Click(object sender, EventArgs e)
        {
            string strMsg = "";
            PackData_FYDJ pfdj = new PackData_FYDJ();
            pfdj.lst_jbxx = lst_jbxx;
            pfdj.lst_fpxx = lst_fpxx;
            pfdj.lst_qtzl = lst_qtzl;
            pfdj.lst_swzj = lst_swzj;
            // Compression runs before the try, so failures here are not caught by this handler.
            string strBW1 = Pelbevio.eTax.TaxManagement.ClassLib.SB_CompressStr.Compress(pfdj.GetBwData());
            
            try
            {
                SxSoapClient sx = new SxSoapClient();
                // Submits under the service code SJJZ.DJ.BCFYDJ.SP. Flag tells whether it
                // succeeded, and Value carries the message in both cases.
                SxResult result = sx.Submit_Request("SJJZ.DJ.BCFYDJ.SP", strBW1);
                strMsg = result.Value;
                if (result.Flag)
                {
                    // On success, the same lists and the type key go to the summary form, which is
                    // shown modally. This form closes only after that dialog returns.
                    frmSX_Public_HZ cf_hz = new frmSX_Public_HZ();                    

                    cf_hz.lst_fydj_jbxx = lst_jbxx;
                    cf_hz.lst_fydj_fpxx = lst_fpxx;
                    cf_hz.lst_fydj_qtzl = lst_qtzl;
                    cf_hz.lst_fydj_swzj = lst_swzj;
                    cf_hz.ls_lx = ls_lx;
                    cf_hz.ShowDialog();

                    this.Close();
                }
                else
                {
                    // On rejection, the returned message is shown and this form closes.
                    MessageEx.ShowWarnMsg(result.Value); this.Close();
                }
            }
            catch
            {
                // strMsg is still empty if the exception came before the result was read. In this
                // path the form stays open.
                MessageEx.ShowWarnMsg(strMsg);
            }
        }

        /// <summary>
        /// Type key passed to the summary form.
        /// </summary>
        private string ls_lx = "Fydj";
        private void Data_Loading()
        {
            // 税务登记种类
            int jj = 0;
            // jj becomes the first row under the label. If the label is missing, jj stays 0 and
            // the data is written from row 0.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                if (fpSpread1.ActiveSheet.Cells[i, 0].Text == "税务登记种类")
                {
                    jj = i + 1;
                    break;
                }
            }
            if (lst_swzj.Count > 0)//税务证件
            {
                for (int i = 0; i <= lst_swzj.Count - 1; i++)
                {
                    // The first item fills the template's existing row. Each later item first
                    // inserts a row, so that row i + jj exists.
                    if (i > 0)
                    {
                        AddLinePTFPJCCX1();
                    }
                    fpSpread1.ActiveSheet.Cells[i + jj, 0].Text = TS_SX_CodeToText.TS_DM_TYDJ_SWDJZL(lst_swzj[i].swzjzlDm);
                    fpSpread1.ActiveSheet.Cells[i + jj, 3].Text = lst_swzj[i].swzjhm;
           
                }
            }
            // 其他资料
            jj = 0;
            // Rescanned because certificate rows added above have moved this section down.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                if (fpSpread1.ActiveSheet.Cells[i, 0].Text == "其他税务资料名称")
                {
                    jj = i + 1;
                    break;
                }
            }
            if (lst_qtzl.Count > 0)//其他资料
            {
                for (int i = 0; i <= lst_qtzl.Count - 1; i++)
                {
                    if (i > 0)
                    {
                        AddLinePTFPJCCX();
                    }
                    fpSpread1.ActiveSheet.Cells[i + jj, 0].Text = lst_qtzl[i].jcqtswzlmc;
                    fpSpread1.ActiveSheet.Cells[i + jj, 3].Text = lst_qtzl[i].jcqtswzlsl;
                }
            }
            // 发票
            jj = 0;
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                if (fpSpread1.ActiveSheet.Cells[i, 0].Text == "发票种类")
                {
                    jj = i + 1;
                    break;
                }
            }
            if (lst_fpxx.Count > 0)//发票信息
            {
                for (int i = 0; i <= lst_fpxx.Count - 1; i++)
                {
                    if (i > 0)
                    {
                        AddLinePTFPJCCX2();
                    }
                    fpSpread1.ActiveSheet.Cells[i + jj, 2].Text = lst_fpxx[i].fpDm;
                    fpSpread1.ActiveSheet.Cells[i + jj, 3].Text = lst_fpxx[i].fpqshm;
                    fpSpread1.ActiveSheet.Cells[i + jj, 4].Text = lst_fpxx[i].fpzzhm;
                    fpSpread1.ActiveSheet.Cells[i + jj, 5].Text = lst_fpxx[i].fpsl;
                    // Column 0 shows text mapped from the invoice type code, not the code itself.
                    fpSpread1.ActiveSheet.Cells[i + jj, 0].Text = TS_SX_CodeToText.TS_DM_TYDJ_FPZLDM(lst_fpxx[i].jhfpzlDm);                    
                }
            }
            //总体信息
            if (lst_jbxx.Count > 0)
            {
                // Taxpayer id and name come from PublicInfo.Sys_Comp, not from the lists. Only the
                // first basic-info entry is used.
                Sys_Comp comp = PublicInfo.Sys_Comp;
                fpSpread1.ActiveSheet.Cells[1, 1].Text = comp.NSRSBH;
                fpSpread1.ActiveSheet.Cells[1, 4].Text = comp.NSRMC;
                fpSpread1.ActiveSheet.Cells[2, 1].Text = lst_jbxx[0].bgrq;
                fpSpread1.ActiveSheet.Cells[2, 4].Text = lst_jbxx[0].fyrq;                
                // Rebuilds the date from characters 0–3, 5–6 and 8–9 joined with hyphens, whatever
                // separators the source has at positions 4 and 7. A string shorter than 10
                // characters throws ArgumentOutOfRangeException.
                fpSpread1.ActiveSheet.Cells[3, 1].Text = lst_jbxx[0].hztyqxq.Substring(0, 4) + "-" + lst_jbxx[0].hztyqxq.Substring(5, 2) + "-" + lst_jbxx[0].hztyqxq.Substring(8, 2);
                fpSpread1.ActiveSheet.Cells[3, 4].Text = lst_jbxx[0].hztyqxz.Substring(0, 4) + "-" + lst_jbxx[0].hztyqxz.Substring(5, 2) + "-" + lst_jbxx[0].hztyqxz.Substring(8, 2);           
            }
        }      
    }
}
