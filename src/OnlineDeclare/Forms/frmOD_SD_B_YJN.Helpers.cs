/*
 * Helper part of the online declaration form. It formats the bound report-list grid and toggles
 * full screen, with Escape as a shortcut. It locks the spreadsheet for the current period and
 * fetches or creates the stored report-body record. It also handles spreadsheet click, enter and
 * change events keyed on the active sheet's integer Tag, and adds small value helpers. The members
 * share fpSpread1, dgvBXX, pubXMLFileLst and MonthSeasonYear with the rest of the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.DBUtility;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_B_YJN : Form, IFormState, IOD_SB_DeclareState
    {
        #region 本窗体事件

        /// <summary>
        /// Runs after binding and rewrites the display columns of every row. Each row's
        /// DataBoundItem must be an OD_SB_SBReport, or the `as` cast yields null and the next line
        /// throws.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport obj = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                // Combines the report's BJC and BSM as "BJC(BSM)"; for example, BJC "A" and BSM
                // "7" display as "A(7)".
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", obj.OD_BB_BXX.BJC, obj.OD_BB_BXX.BSM);

                #region 是否必填

                // Required reports get a check mark and the rest an empty cell, so only required
                // ones stand out.
                if (obj.IsMust == true)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }

                #endregion

                #region 是否保存

                if (obj.IsSaved == true)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    // Unsaved reports show a red cross so they can be spotted before submitting.
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }

                #endregion
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // FullUnFull switches between full-screen and normal layout and is given the toolbar
            // button as well as the form.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmOD_SD_B_YJN_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            //ESC按键退出全屏
            if (e.KeyCode == Keys.Escape)
            {
                // Escape reuses the button handler, which ignores its sender and args, so passing
                // nulls is harmless.
                tsbFullScreen_Click(null, null);
            }
        }

        //删除条目
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region 保存更新申报表状态

        /// <summary>
        /// 保存更新申报表状态
        /// </summary>
        public void UpdateSBState()
        {

            // Chooses the period string from MonthSeasonYear, while the declare type passed is
            // Month in every branch. Any other value falls back to MonthString.
            if (this.MonthSeasonYear == EnumMonthSeasonYear.Month)
            {
                FpSOperater.DeclareLocked(fpSpread1, EnumDeclareType.Month.ToString(), OD_SB_Date.MonthString);
            }
            else if (this.MonthSeasonYear == EnumMonthSeasonYear.Season)
            {
                FpSOperater.DeclareLocked(fpSpread1, EnumDeclareType.Month.ToString(), OD_SB_Date.SeasonString);
            }
            else if (this.MonthSeasonYear == EnumMonthSeasonYear.Year)
            {
                FpSOperater.DeclareLocked(fpSpread1, EnumDeclareType.Month.ToString(), OD_SB_Date.YearString);
            }
            else
            {
                FpSOperater.DeclareLocked(fpSpread1, EnumDeclareType.Month.ToString(), OD_SB_Date.MonthString);
            }
        }

        private void tSBAddData_Click(object sender, EventArgs e)
        {

        }
        #endregion
        #region 获取新建表体

        /// <summary>
        /// 获取新建表体
        /// </summary>
        /// <param name="strSQ"></param>
        /// <param name="BDH"></param>
        /// <returns></returns>
        public OD_BB_BSY GetBsy(string strSQ, int BDH)
        {
            // Looks the record up by taxpayer number, BDH and period. When none exists, it inserts
            // a new one stamped with the current time and reads it back, so the caller gets the
            // stored copy rather than the in-memory object.
            OD_BB_BSY BSY = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);
            if (BSY == null)
            {
                if (BSY == null)
                {
                    BSY = new OD_BB_BSY
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = BDH,
                        SSSQ = strSQ
                        ,
                        LRSJ = DateTime.Now
                        ,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty
                        , SFGSJY = 0
                    };

                    BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(BSY);
                    BSY = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, strSQ);
                }
            }
            return BSY;
        }
        #endregion

        #region 点击事件
        void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {

            SheetView sheet = fpSpread1.ActiveSheet;

            // Unboxes the active sheet's Tag, so every sheet must carry an int Tag or the cast
            // throws.
            switch ((int)sheet.Tag)
            {
                case 580:

                    break;
                case 581:

                    break;
            }
        }
        #endregion
        #region 进入单元格事件

        void fpSpread1_EnterCell(object sender, EnterCellEventArgs e)
        {
            FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
            switch ((int)sheetView.Tag)
            {
                case 580:
                    // On sheet 580, entering the zero-based cell at row 30, column 4 shows a
                    // reminder that total assets in the income tax B annual report are entered in
                    // units of ten thousand yuan.
                    if (sheetView.ActiveCell.Row.Index == 30 && sheetView.ActiveCell.Column.Index == 4)
                    {
                        MessageEx.ShowInfoMsg("请注意：所得税B年报“资产总额”单位为万元");
                    }
                    break;
            }
        }
        /// <summary>
        /// 锁定cell
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="row_begin"></param>
        /// <param name="row_end"></param>
        /// <param name="colum_begin"></param>
        /// <param name="colum_end"></param>
        void LockCell(SheetView sv, int row_begin, int row_end, int colum_begin, int colum_end)
        {

            // Both end bounds are exclusive; for example, rows 2 to 5 lock rows 2, 3 and 4. Locked
            // cells are painted light grey so they read as read-only.
            for (int t = row_begin; t < row_end; t++)
            {
                for (int y = colum_begin; y < colum_end; y++)
                {
                    sv.Cells[t, y].Locked = true;
                    sv.Cells[t, y].BackColor = Color.FromArgb(238, 238, 238);
                }
            }

        }
        #endregion


        public void changeEventTrigger(int row, int col)
        {
            // Builds change args with no view and calls the change handler directly, which reruns
            // the per-cell recalculation for a cell updated from code.
            ChangeEventArgs e = new ChangeEventArgs(null, row, col);
            this.fpSpread1_Change(null, e);
        }
        #region 显示在线申报时用到的函数。比如小微企业、存在问题：gd格式等
        /// <summary>
        /// 本期是否存在且不能隐藏报表--文件中的报表是可见的，再判断本期是否存在
        /// </summary>
        /// <param name="bdh"></param>
        /// <returns></returns>
        private string IFCZ(int bdh)
        {
            string zt = "N";
            // Scans the whole list without stopping early and returns "Y" if any entry with this
            // BDH is visible. A missing BDH or an empty list gives "N".
            for (int i = 0; i < this.pubXMLFileLst.Count; i++)
            {
                if (bdh == this.pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if ((this.pubXMLFileLst[i].IsVisible))
                    {
                        zt = "Y";
                    }
                }
            }
            return zt;
        }
        //取小数
        private string MinData(decimal s1, decimal s2)
        {
            // Returns the smaller value rounded to two places as text; for example, 3.456 and 5
            // give "3.46". Math.Round on decimal uses banker's rounding, so 1.125 gives "1.12",
            // and ToString follows the current culture.
            if (s1 >= s2)
            {
                return Math.Round(s2, 2).ToString();
            }
            else
            {
                return Math.Round(s1, 2).ToString();
            }
        }
        /// <summary>
        /// 比较时间
        /// </summary>
        /// <param name="kssj"></param>
        /// <param name="jssj"></param>
        /// <returns></returns>
        private bool BijiaoTime(string kssj, string jssj)
        {
            try
            {
                bool bl = true;
                // Returns false only when both dates are present and the start is after the end,
                // for example 2-1 against 1-31. Every other combination of empty values keeps
                // true.
                if (!string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    DateTime ksrq = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(kssj));
                    DateTime jsrq = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(jssj));
                    if (ksrq > jsrq)
                    {
                        bl = false;
                    }
                    else
                    {
                        bl = true;
                    }
                }
                else if (string.IsNullOrEmpty(kssj) && string.IsNullOrEmpty(jssj))
                {
                    bl = true;
                }
                else if (string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    bl = true;
                }
                return bl;
            }
            catch (Exception ex)
            {
                Log.Error("比较时间" + ex);
                // A date that fails to convert is logged and treated as passing rather than
                // blocking input.
                return true;
            }

        }
        #endregion

    }
}
