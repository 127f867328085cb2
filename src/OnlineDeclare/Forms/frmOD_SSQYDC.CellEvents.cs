/*
 * Handles spreadsheet events and cell helpers for a declaration form. When a dropdown in the
 * active sheet closes, the edit is committed and, only for the sheet whose Tag is 803, setCpmcdm
 * fills in a code. LockCell makes a rectangular cell range read-only and grey. changeEventTrigger
 * lets other code run the Change handler for one cell as if the user had edited it. BijiaoTime
 * checks that a start date is not later than an end date.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;

using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.BLLFactory;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SSQYDC : Form, IFormState, IOD_SB_DeclareState
    {
        #region fpSpread1及cell事件

        /// <summary>
        /// 点击鼠标进入cell的触发时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_MouseClick(object sender, MouseEventArgs e)
        {
        }
     
        /// <summary>
        /// 下拉框关闭时，对编号为803的表设置产品名称代码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_ComboCloseUp(object sender, EditorNotifyEventArgs e)
        {
            // Commit the pending combo edit so the cell holds its final value before setCpmcdm
            // reads the sheet.
            fpSpread1.StopCellEditing();

            SheetView sheetview = fpSpread1.ActiveSheet;
            // Tag holds the table number as a boxed int; a null or non-int Tag makes this cast
            // throw.
            int bdh = (int)sheetview.Tag;//获取当前sheet的编号

            //当前表不是803表的话就退回
            if (bdh != 803)
            {
                // Other tables need nothing done when a dropdown closes.
                return;
            }

            //设置产品名称代码
            setCpmcdm(sheetview);
        }
        
        #endregion

        #region 锁定表格单元格 －只读 －暗色

        /// <summary>
        /// 锁定表格单元格 －只读 －暗色
        /// </summary>
        /// <param name="sv">sheet对象</param>
        /// <param name="row_begin">开始锁定的行（包含）</param>
        /// <param name="row_end">结束行（不包含）</param>
        /// <param name="colum_begin">开始锁定的列（包含）</param>
        /// <param name="colum_end">结束列（不包含）</param>
        private void LockCell(SheetView sv, int row_begin, int row_end, int colum_begin, int colum_end)
        {
            // The end bounds are exclusive: LockCell(sv, 2, 4, 0, 3) locks rows 2–3 by columns
            // 0–2, six cells. If a begin is not below its end, nothing changes.
            for (int i = row_begin; i < row_end; i++)
            {
                for (int j = colum_begin; j < colum_end; j++)
                {
                    sv.Cells[i, j].Locked = true; //锁定
                    // RGB 238,238,238 is the grey used to mark locked cells.
                    sv.Cells[i, j].BackColor = Color.FromArgb(0xEE, 0xEE, 0xEE); //设置只读的颜色
                }
            }
        }
        #endregion

        /// <summary>
        /// 手动触发change事件
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        public void changeEventTrigger(int row, int col)
        {
            // The handler gets a null sender and a null view, so only row and col carry
            // information.
            ChangeEventArgs e = new ChangeEventArgs(null, row, col);
            fpSpread1_Change(null, e);
        }

        /// <summary>
        /// 判断开始日期 是否小于 结束日期
        /// </summary>
        /// <param name="kssj"></param>
        /// <param name="jssj"></param>
        /// <returns>kssj 小于等于 jssj 标示正确  返回true</returns>
        private bool BijiaoTime(string kssj, string jssj)
        {
            try
            {
                bool ispassed = true; ;
                if (!string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    DateTime dtKssj = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(kssj));
                    DateTime dtJssj = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(jssj));

                    // Equal dates pass because Compare returns 0; for example, a start of the 10th
                    // and an end of the 5th gives a positive result and fails.
                    if (DateTime.Compare(dtKssj, dtJssj) > 0)
                        ispassed = false;
                    else
                        ispassed = true;
                }
                else if (string.IsNullOrEmpty(kssj) && string.IsNullOrEmpty(jssj))
                    ispassed = true;
                else if (string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                    ispassed = true;

                // Missing either date counts as passing; only two parsed dates with the start
                // later return false.
                return ispassed;
            }
            catch (Exception ex)
            {
                Log.Error("比较时间" + ex);
                // Text that cannot be parsed is logged and treated as passing, so a bad date never
                // fails this check.
                return true;
            }
        }
    }
}
