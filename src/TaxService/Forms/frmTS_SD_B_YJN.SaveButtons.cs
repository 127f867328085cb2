/*
 * Handles the load, save and clear actions of a spreadsheet-based tax declaration form, and
 * fetches or creates its declaration record. When the form is shown, it loads the sheet
 * definitions into pubXMLFileLst, fills the spreadsheet, runs the sheet-change handler and locks
 * cells on the active sheet. Save, clear and lock logic all branch on the integer Tag of
 * fpSpread1's active sheet, so that Tag decides which cells and routines apply. Save validates,
 * runs the save routine for the active sheet and resets the editing flag in pubXMLFileLst. Clear
 * checks the period token and asks the user before resetting cells.
 */
using System;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Public;
using FarPoint.Win;
using FarPoint.Win.Spread;


using FarPoint.Win.Spread.CellType;

//处理excel用
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.HSSF.Util;
using NPOI.HSSF.Model;

using Pelbevio.eTax.Common.Http4J;
using NPOI.HSSF.Extractor;
using NPOI.POIFS.FileSystem;
using Pelbevio.eTax.Common.Security;
using System.Data.Odbc;



using FarPoint.PluginCalendar.WinForms;

using Pelbevio.eTax.Common.DBUtility;

using FarPoint.Excel;
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SD_B_YJN : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// 获得帐表对象
        /// </summary>
        public static TS_BB_BSY GetBsy(string strSQ, int BDH)
        {
            // Looks the record up by the company's G3_djxh, the form number BDH and the period
            // string strSQ.
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, BDH, strSQ);
            if (bsy == null)
            {
                if (bsy == null)
                {
                    // No record exists yet, so one is built with the current time as LRSJ, empty
                    // start and end times and SFGSJY set to 0.
                    bsy = new TS_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = BDH,
                        SSSQ = strSQ,
                        LRSJ = DateTime.Now,
                        JZSJ = string.Empty,
                        QSSJ = string.Empty,
                        SFGSJY = 0,
                        DJXH = PublicInfo.Sys_Comp.G3_djxh
                    };
                    BLLInstance.CreateTS_BB_BSY().Add(bsy);

                    // Re-reads with the same three keys, so the caller gets the object the lookup
                    // returns rather than the one built here; if the lookup still finds nothing,
                    // null is returned.
                    bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, BDH, strSQ);
                }
            }
            return bsy;
        }


        #region 企业所得税月报、季报

        private void frmTS_SD_B_YJN_Shown(object sender, EventArgs e)
        {
            //读取XMLFILEINFOEX
            LoadTS_XMLFileInfo();
            // Depends on pubXMLFileLst having just been filled by LoadTS_XMLFileInfo, so these two
            // calls must stay in this order.
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            //清空界面时，出现 “索引超出数组界限 异常。ts_sd_yjnslhdzs  无法加载 tableInfo"
            bIsClickSheet = true;
            // Sets the flag first, then calls the sheet-change handler directly with null
            // arguments so that the initial active sheet is set up as if the user had clicked it.
            fpSpread1_ActiveSheetChanged(null, null);

            #region 锁表

            // Cells are locked only for the monthly and seasonal periods; the yearly period leaves
            // the sheet as loaded.
            if (MonthSeasonYear != EnumMonthSeasonYear.Year)
            {
                //预缴方式
                if ((int)fpSpread1.ActiveSheet.Tag == 580)//企业所得税预缴纳税申报表_月（季）度预缴表（2018版）
                {
                    // The locked block depends on the company's QYSDSYJ_B_YJFS setting; any value
                    // other than 1, 2 or 3 locks nothing in this branch.
                    if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 1)
                    {
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 17, 19, 9, 9);
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 27, 27, 9, 9);
                    }
                    else if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 2)
                    {
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 6, 16, 9, 9);
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 27, 27, 9, 9);
                    }
                    else if (PublicInfo.Sys_Comp.QYSDSYJ_B_YJFS == 3)
                    {
                        FpSOperater.LockBlock(fpSpread1.ActiveSheet, 6, 19, 9, 9);
                    }
                }
            }

            #region 完善锁表
            // These locks apply to the same sheet whatever the QYSDSYJ_B_YJFS value is.
            if (MonthSeasonYear != EnumMonthSeasonYear.Year)
            {
                if ((int)fpSpread1.ActiveSheet.Tag == 580)
                {
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 29, 30, 4, 4);
                    FpSOperater.LockBlock(fpSpread1.ActiveSheet, 29, 30, 9, 9);
                }
            }
            #endregion
            #endregion

        }

        /// <summary>
        /// 保存
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            //保存时结束单元格编辑，解决不能保存问题 
            fpSpread1.StopCellEditing();
            // Any exception from validation or a save routine is logged and shown as a warning, so
            // the success message and flag reset run only after a save that throws nothing.
            try
            {
                // If validation fails, the handler returns without saving and without a message of
                // its own.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 580)//企业所得税预缴纳税申报表_月（季）度预缴表（2018版）
                {
                    Save_SDS_YJHD(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 582)
                {
                    Save_TS_SD_YJNB_HDZS2018jiu(fpSpread1.ActiveSheet);
                }


                if ((int)fpSpread1.ActiveSheet.Tag == 581)
                {
                    Save_TS_SD_YJNB_HDZS(fpSpread1.ActiveSheet);
                }



                MessageEx.ShowOkMsg("保存成功！");
                // Clears the editing flag for this sheet's Tag in pubXMLFileLst, and only after a
                // save has succeeded.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception exp)
            {
                Log.Error(exp);
                MessageEx.ShowWarnMsg("保存过程中出现错误！\r\n" + exp.Message);
            }
        }

        /// <summary>
        /// 保存所有
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            //保存时结束单元格编辑，解决不能保存问题 
            fpSpread1.StopCellEditing();
            // Unlike the single-sheet save, this path has no check or try block here and leaves
            // both to Save_SB_All.
            Save_SB_All();
        }

        /// <summary>
        /// 清空
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // The token names the current period type; it stays empty if MonthSeasonYear matches
            // none of the three cases.
            string token = string.Empty;
            if (MonthSeasonYear == EnumMonthSeasonYear.Month)
                token = TS_SB_Date.MonthString;
            else if (MonthSeasonYear == EnumMonthSeasonYear.Season)
                token = TS_SB_Date.SeasonString;
            else if (MonthSeasonYear == EnumMonthSeasonYear.Year)
                token = TS_SB_Date.YearString;

            //判断能否清空重填以及已申报数据提醒
            bool isCanEdit = TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, token);
            // Stops here when IfCanEditMsg reports that the sheet may not be refilled for this
            // token.
            if (!isCanEdit) return;

            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();

                if ((int)fpSpread1.ActiveSheet.Tag == 580)//企业所得税预缴纳税申报表_月（季）度预缴表（2018版）
                {
                    // Clears column 9 for rows 6 to 25, skipping row 20 (i = 15), so that one row
                    // keeps its value.
                    for (int i = 1; i <= 20; i++)
                    {
                        if (i != 15)
                        {
                            fpSpread1.ActiveSheet.Cells[i + 5, 9].Text = string.Empty;
                        }
                    }
                    fpSpread1.ActiveSheet.Cells[27, 9].Text = "";

                    // After clearing, these cells get fixed default texts rather than being left
                    // empty.
                    fpSpread1.ActiveSheet.Cells[28, 5].Text = "是";
                    fpSpread1.ActiveSheet.Cells[29, 4].Text = "其他";
                    fpSpread1.ActiveSheet.Cells[29, 9].Text = "";
                    fpSpread1.ActiveSheet.Cells[30, 4].Text = "";
                    fpSpread1.ActiveSheet.Cells[30, 9].Text = "否";
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 582)
                {
                    // Clears column 4 for rows 5 to 21, skipping row 17 (i = 13).
                    for (int i = 1; i <= 17; i++)
                    {
                        if (i != 13)
                        {
                            fpSpread1.ActiveSheet.Cells[i + 4, 4].Text = string.Empty;
                        }
                    }
                    // Reloads data first, then sets the default texts, then runs the change
                    // handler so that on-screen formulas are recalculated from the reset values.
                    LoadzzsYBSQSJDb();
                    fpSpread1.ActiveSheet.Cells[22, 2].Text = "是";
                    fpSpread1.ActiveSheet.Cells[23, 4].Text = "否";
                    //设置界面公式计算
                    fpSpread1_Change(null, null);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 581)
                {
                    // Uses the same row range and skipped row as the 582 sheet, and also empties
                    // four extra cells in rows 23 and 24.
                    for (int i = 1; i <= 17; i++)
                    {
                        if (i != 13)
                        {
                            fpSpread1.ActiveSheet.Cells[i + 4, 4].Text = string.Empty;
                        }
                    }
                    fpSpread1.ActiveSheet.Cells[23, 1].Text = "";
                    fpSpread1.ActiveSheet.Cells[23, 3].Text = "";
                    fpSpread1.ActiveSheet.Cells[24, 1].Text = "";
                    fpSpread1.ActiveSheet.Cells[24, 3].Text = "";

                    LoadzzsYBSQSJDb();
                    fpSpread1.ActiveSheet.Cells[22, 2].Text = "是";
                    fpSpread1.ActiveSheet.Cells[23, 4].Text = "否";
                    fpSpread1.ActiveSheet.Cells[25, 1].Text = "否";
                    //设置界面公式计算
                    fpSpread1_Change(null, null);
                }
            }

            // Runs after the dialog whether the user confirmed or not, and for every sheet Tag.
            LoadzzsYBSQSJDb();


        }

        #endregion
    }
}
