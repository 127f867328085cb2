/*
 * Runs a query screen for tax returns that were filed before. Each spreadsheet sheet is one return
 * table, and its Tag holds that table's number. The load and shown handlers set up the tax-type
 * box and the period pickers, read the XML table list into pubXMLFileLst, build the sheets from
 * that list and run the sheet-change handler once. The search handler checks the inputs through
 * Check_Data and then either runs GetWqsjcxNew or passes the active sheet's Tag to Load_SB_Data.
 * Load_SB_Data picks loaders from the tax-type text, the rbLB category buttons, the month span and
 * the table number, and those loaders fill the matching sheet. Check_Data rejects a search while
 * no sheet exists, so the sheets must be built before any search can succeed.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        #region 加载

        /// <summary>
        /// Sets up the query screen on load. Index 0 is selected first and then the text is
        /// cleared, so the tax-type box shows empty. An empty box is treated as "no tax type
        /// chosen" by Check_Data and tsbSearch_Click.
        /// </summary>
        private void frmOD_WQ_WQSJCXNew_Load(object sender, EventArgs e)
        {
            // Index 0 needs at least one item already in the box. On an empty ComboBox this
            // assignment throws ArgumentOutOfRangeException, and the rest of this handler,
            // including the wheel hook and the Comp assignment, does not run.
            this.cmbShuizhong.SelectedIndex = 0;
            this.cmbShuizhong.Text = "";
            // Hooks the wheel so scrolling over the tax-type box cannot quietly change the
            // selected tax type.
            this.cmbShuizhong.MouseWheel += new MouseEventHandler(cmbShuizhong_MouseWheel);
            // These three controls start hidden, and none of the handlers here makes them visible
            // again.
            this.tsbFormula.Visible = false;
            this.tsbSearch.Visible = false;
            this.panel5.Visible = false;
            // Keeps the current company settings on the form.
            Comp = PublicInfo.Sys_Comp;
        }

        /// <summary>
        /// Setting Handled stops the ComboBox from moving its selection on a wheel event. The cast
        /// is checked because only HandledMouseEventArgs carries a Handled flag.
        /// </summary>
        private void cmbShuizhong_MouseWheel(object sender, MouseEventArgs e)
        {
            // The as cast yields null for a plain MouseEventArgs instead of throwing. The null
            // test then leaves that event alone, so in that case the box handles the wheel in its
            // default way.
            HandledMouseEventArgs mouse = e as HandledMouseEventArgs;
            if (mouse != null)
                mouse.Handled = true;
        }

        /// <summary>
        /// Runs after the form is visible. It fills the period pickers, builds the sheets from the
        /// XML file list, and then runs the sheet-change logic once for the first sheet.
        /// </summary>
        private void frmOD_WQ_WQSJCXNew_Shown(object sender, EventArgs e)
        {
            // Any exception from the setup below goes to the catch and is thrown again to whatever
            // raised the Shown event. This method does not log it or show a message for it.
            try
            {
                // The default period is the whole current calendar month. For example, on
                // 2024-02-15 this gives 2024-02-01 to 2024-02-29, because the first day of next
                // month minus one day is the last day of this month.
                DateTime now = DateTime.Now;
                DateTime dtToStart = new DateTime(now.Year, now.Month, 1);
                DateTime dtThatMonthEnd = dtToStart.AddMonths(1).AddDays(-1);
                // These two pickers are the start and end that Check_Data reads later. The default
                // whole-month range passes every check there without a change: the years match,
                // the start is before the end, the quarter test is skipped because the months are
                // equal, and the single-month rule sets the end to the day it already holds.
                dateTimePicker1.Value = dtToStart;
                dateTimePicker2.Value = dtThatMonthEnd;

                this.WindowState = FormWindowState.Maximized;
                // The XML file list must be loaded before LoadSpreadSheetEx, because that call
                // builds the sheets from pubXMLFileLst.
                LoadOD_XMLFileInfo();
                // The sheets built here are the ones whose Tags Load_SB_Data and tsbSearch_Click
                // later unbox to int. Each sheet therefore needs an int table number as its Tag,
                // or those later casts throw.
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
                // The flag is set before the direct call below, so the change handler acts as if
                // the user had clicked a sheet.
                this.bIsClickSheet = true;
                // Both sender and event arguments are null here, so fpSpread1_Change must not read
                // either of them on this path. If it did, the call would throw, and the catch
                // below would throw the exception again.
                fpSpread1_Change(null, null);
                // The label takes the value of DJXH at this moment. None of the handlers here
                // write it again, so it does not follow later changes to DJXH.
                this.labDJXH.Text = "当前登记序号：" + DJXH;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Checks the query inputs and may adjust dateTimePicker2 as a side effect. It returns
        /// false after showing a warning when the input is not accepted.
        /// </summary>
        private bool Check_Data()
        {
            // Both picker values are read once, at the start. The later writes to dateTimePicker2
            // in this method therefore do not change dtEnd, and every test below works on the
            // dates as the user entered them.
            DateTime dtStart = this.dateTimePicker1.Value;
            DateTime dtEnd = this.dateTimePicker2.Value;
            DateTime now = DateTime.Now;
            DateTime dtToStart = new DateTime(now.Year, now.Month, 1);
            DateTime dtThatMonthEnd = dtStart.AddMonths(1).AddDays(-1);

            // An empty tax type stops the query. The load handler leaves this box empty on
            // purpose.
            if (this.cmbShuizhong.Text.Trim() == "")
            {
                MessageEx.ShowWarnMsg("请选择要查询的税种");
                return false;
            }
            // Load_SB_Data and the search read ActiveSheet.Tag, so at least one sheet must exist.
            if (!(this.fpSpread1.Sheets.Count > 0))
            {
                MessageEx.ShowWarnMsg("请选择报表");
                return false;
            }

            // The start date may equal the end date, but it may not come after it.
            if (DateTime.Compare(dtStart, dtEnd) > 0)
            {
                // Unlike the year test below, this branch changes no date. The user has to correct
                // the range before the next search.
                MessageEx.ShowWarnMsg("税款所属期起应小于税款所属期止");
                return false;
            }
            // Start and end must fall in the same calendar year. This compares only the year
            // numbers, so 2023-12-01 to 2024-01-31 is rejected even though it is two months long.
            // When rejected, the end date is moved to December 31 of the start year, and false is
            // still returned so the user can confirm the new range.
            if (Math.Abs(dtEnd.Year - dtStart.Year) > 0)
            {
                MessageEx.ShowWarnMsg("所属期起止差距超过一年，请确认所查询税期区间。");
                // The new end falls in the start year, so the next search passes this test. For
                // example, a start of 2023-12-01 and an end of 2024-01-31 change the end to
                // 2023-12-31. A range of only two days, 2023-12-31 to 2024-01-01, is rejected here
                // in the same way.
                dateTimePicker2.Value = DateTime.Parse(string.Format("{0}-12-31", dtStart.Year));
                return false;
            }
            // A range across several months must begin on a quarter start (January, April, July or
            // October). For example, 2024-04-01 to 2024-06-30 passes, while 2024-05-01 to
            // 2024-06-30 is rejected. Only the start month is checked, so 2024-01-01 to 2024-12-31
            // passes as an annual range.
            if (Math.Abs(dtEnd.Month - dtStart.Month) > 0
               && dtStart.Month != 1
               && dtStart.Month != 4
               && dtStart.Month != 7
               && dtStart.Month != 10)
            {
                // The warning asks for a quarter or year start, but this branch returns false
                // without moving either date, unlike the year test.
                MessageEx.ShowWarnMsg("如果你想要查询季报数据，税款属期起应为1月、4月、7月或者10月，分别对应第一季度、第二季度、第三季度与第四季度。\r\n如果你想要查询年报报数据，税款属期起应为1月。");
                return false;
            }
            // A single-month range always ends on the last day of that month. For example, a start
            // of 2024-02-03 and an end of 2024-02-10 becomes an end of 2024-02-29. The month is
            // padded to two digits to build the date string.
            if (Math.Abs(dtEnd.Month - dtStart.Month) == 0)
            {
                // The day part needs no padding, because DaysInMonth always returns 28 to 31,
                // which is two digits. Only the end changes. The start keeps its own day, such as
                // the 3rd in 2024-02-03, so the accepted range still begins mid-month.
                dateTimePicker2.Value = DateTime.Parse(string.Format("{0}-{1}-{2}", dtStart.Year, dtStart.Month.ToString().PadLeft(2, '0'), DateTime.DaysInMonth(dtStart.Year, dtStart.Month)));
            }
            // A range over several months that reaches this point keeps the end exactly as picked.
            // For example, 2024-04-01 to 2024-05-15 returns true, and its end is not moved to a
            // month end.
            return true;
        }

        /// <summary>
        /// Search button. Validation runs first, and the query is then sent either to GetWqsjcxNew
        /// or to the loader for the sheet that is currently active.
        /// </summary>
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // A false result has already shown its own warning, so the handler returns here
                // without a second message.
                if (!Check_Data())
                {
                    return;
                }

                // Check_Data has already returned false for empty or blank text, so on this path
                // the test is always true when it is reached.
                if (this.cmbShuizhong.Text.Trim() != "")
                {
                    // radJdcx and the table-based query are two separate query modes. Only the
                    // second one goes through Load_SB_Data with the sheet's Tag.
                    if (radJdcx.Checked)
                    {
                        // This mode takes no table number, so it does not read the active sheet's
                        // Tag, and the Tag cast in the other branch is not reached.
                        GetWqsjcxNew();
                    }
                    else
                    {
                        // The sheet Tag must hold a boxed int, which is the table number (BDH).
                        // Any other type makes this cast throw, and that exception ends in the
                        // catch below.
                        Load_SB_Data((int)this.fpSpread1.ActiveSheet.Tag);
                    }
                }
            }
            catch (Exception ex)
            {
                // This catch also gets the exception that Load_SB_Data throws for a table whose
                // XML is not loaded, and any exception a loader throws. The user sees only the
                // general retry message, and the details go to the log.
                Log.Error("查询往期失败", ex);
                MessageEx.ShowWarnMsg("查询出错，请稍后重试。");
            }
        }

        #region 根据BDH加载表

        /// <summary>
        /// Fills the sheet whose Tag equals inBDH with previously filed data. The loader is chosen
        /// by the tax type text, the category radio buttons and the date span, and inBDH picks one
        /// table within that group. Every test is a separate if rather than else-if. The same
        /// number can therefore mean different tables in different groups; for example, 124 is one
        /// table for general taxpayers and another for small-scale taxpayers.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // If no sheet carries the Tag, the loaders below get this new, detached SheetView, so
            // nothing on screen changes. If several sheets match, the last one wins.
            SheetView 表单名 = new SheetView();
            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                // Every sheet's Tag is unboxed to int, even after a match has been found. One
                // sheet with a null Tag throws NullReferenceException, and one holding another
                // boxed type throws InvalidCastException, before any loader runs.
                if ((int)this.fpSpread1.Sheets[i].Tag == inBDH)
                {
                    表单名 = this.fpSpread1.Sheets[i];
                }
            }

            // The table's XML definition must already be loaded. A matching entry that is not
            // loaded throws here, before any loader runs. A BDH with no entry in the list passes
            // this check.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                // Each entry is reached through OD_BB_BXX, so an entry whose OD_BB_BXX is null
                // throws here. If several entries share the BDH, the method throws when any one of
                // them is not loaded.
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        // Nothing in this method catches this exception. On the search path it
                        // reaches the catch in tsbSearch_Click, which logs it and shows the
                        // general message.
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            // Data is only loaded in rabBdcx mode. In any other mode the method returns without
            // filling the sheet.
            if (rabBdcx.Checked)
            {
                // On the search path Check_Data has already rejected blank text. This test still
                // keeps the switch from running when some other caller has skipped that
                // validation.
                if (!string.IsNullOrEmpty(this.cmbShuizhong.Text.Trim()))
                {
                    // A C# switch on a string compares the values ordinally and with case. The
                    // trimmed text must match a label character for character, and any other value
                    // falls to default.
                    switch (this.cmbShuizhong.Text.Trim())
                    {
                        case "增值税":
                            // rbLB0 selects the general-taxpayer tables. Every other category
                            // falls through to the small-scale taxpayer set below.
                            if (rbLB0.Checked)
                            {
                                #region 增值税一般纳税人申报
                                // In this general-taxpayer block each number maps to one loader,
                                // except 7003, 7005, 7006, 7007 and 7008, which run several. The
                                // tests are not in numeric order, so finding a number means
                                // reading the whole block.
                                if (inBDH == 100)
                                {
                                    Load_SB_1ZB(表单名);
                                }

                                // Tables 101 and 103, together with their 1610 variants, call
                                // SetZZSshuilvweizi before loading.
                                if (inBDH == 101)
                                {
                                    // SetZZSshuilvweizi runs before the loader, so whatever it
                                    // sets is already in place when the sheet is filled. Tables
                                    // 102 and 104 and their 1610 forms load without this call.
                                    SetZZSshuilvweizi();
                                    Load_SB_2FLZL1(表单名);
                                }
                                // The seven-digit numbers 1011610, 1021610, 1031610 and 1041610
                                // begin with the base numbers 101 to 104. Each still has its own
                                // loader and its own sheet Tag, so a base number and its longer
                                // form never share a branch.
                                if (inBDH == 1011610)
                                {
                                    SetZZSshuilvweizi();
                                    Load_SB_2FLZL1_1610(表单名);
                                }
                                if (inBDH == 102)
                                {
                                    Load_SB_3FLZL2(表单名);
                                }
                                if (inBDH == 1021610)
                                {
                                    Load_SB_3FLZL2_1610(表单名);
                                }
                                if (inBDH == 103)
                                {
                                    SetZZSshuilvweizi();
                                    Load_SB_4FLZL3(表单名);
                                }
                                if (inBDH == 1031610)
                                {
                                    SetZZSshuilvweizi();
                                    Load_SB_4FLZL3_1610(表单名);
                                }
                                if (inBDH == 104)
                                {
                                    Load_SB_5FLZL4(表单名);
                                }
                                if (inBDH == 1041610)
                                {
                                    Load_SB_5FLZL4_1610(表单名);
                                }
                                if (inBDH == 110)
                                {
                                    Load_SB_FLZL5(表单名);
                                }
                                if (inBDH == 124)
                                {
                                    // This is the general-taxpayer loader for table 124. When
                                    // another category is checked, the same Tag goes to
                                    // Load_SB_FLZL6XGM in the small-scale block instead.
                                    Load_SB_FLZL6(表单名);
                                }
                                if (inBDH == 105)
                                {
                                    Load_SB_6GDZCB(表单名);
                                }
                                if (inBDH == 107)
                                {
                                    Load_SB_7ZCFZB(表单名);
                                }
                                if (inBDH == 106)
                                {
                                    Load_SB_8SYB(表单名);
                                }
                                if (inBDH == 108)
                                {
                                    Load_SB_9CPYGXCMX(表单名);
                                }
                                if (inBDH == 109)
                                {
                                    Load_SB_10YSFP(表单名);
                                }
                                if (inBDH == 112)
                                {
                                    Load_SB_11DKSEJSB(表单名);
                                }
                                if (inBDH == 113)
                                {
                                    Load_SB_Cpxstj(表单名);
                                }
                                if (inBDH == 114)
                                {
                                    Load_SB_Jmxmb(表单名);
                                }
                                if (inBDH == 115)
                                {
                                    Load_FLZL5Ygz(表单名);
                                }
                                if (inBDH == 116)
                                {
                                    Load_Jxjgmxb(表单名);
                                }
                                if (inBDH == 117)
                                {
                                    Load_YgzSffx(表单名);
                                }
                                // Table 7004 uses a single loader, unlike the other numbers from
                                // 7003 to 7008, which each run two to four loaders on one sheet.
                                if (inBDH == 7004)
                                {
                                    Load_SB_DX1(表单名);
                                }
                                if (inBDH == 118)
                                {
                                    OD_ZZ_Hznsqyfpb(表单名);
                                }
                                // One table number can fill one sheet from several loaders. They
                                // run in the order written here, and each writes into the same
                                // sheet.
                                if (inBDH == 7003)
                                {
                                    // DL1 to DL4 all write into the same sheet object. When two of
                                    // them set the same cell, the value from the later call is the
                                    // one that stays.
                                    Load_SB_DL1(表单名);
                                    Load_SB_DL2(表单名);
                                    Load_SB_DL3(表单名);
                                    Load_SB_DL4(表单名);
                                }

                                if (inBDH == 7005)
                                {
                                    // Same pattern as 7003: HK1 and then HK2 fill one sheet in
                                    // that order. The same holds for TL1 and TL2 under 7007 and
                                    // YZ1 and YZ2 under 7008.
                                    Load_SB_HK1(表单名);
                                    Load_SB_HK2(表单名);
                                }
                                if (inBDH == 7007)
                                {
                                    Load_SB_TL1(表单名);
                                    Load_SB_TL2(表单名);
                                }
                                if (inBDH == 7008)
                                {
                                    Load_SB_YZ1(表单名);
                                    Load_SB_YZ2(表单名);
                                }
                                if (inBDH == 7006)
                                {
                                    // For 7006 the three loaders HZ1 to HZ3 run in order. An
                                    // exception in an earlier one stops the later ones, because
                                    // nothing here catches it, so the sheet can be left partly
                                    // filled.
                                    Load_SB_HZ1(表单名);
                                    Load_SB_HZ2(表单名);
                                    Load_SB_HZ3(表单名);
                                }
                                if (inBDH == 125)
                                {
                                    // Tables 125 to 129 map one to one, in number order, to
                                    // Load_SB_Hdkcsbbfj1 through Load_SB_Hdkcsbbfj5.
                                    Load_SB_Hdkcsbbfj1(表单名);
                                }
                                if (inBDH == 126)
                                {
                                    Load_SB_Hdkcsbbfj2(表单名);
                                }
                                if (inBDH == 127)
                                {
                                    Load_SB_Hdkcsbbfj3(表单名);
                                }
                                if (inBDH == 128)
                                {
                                    Load_SB_Hdkcsbbfj4(表单名);
                                }
                                if (inBDH == 129)
                                {
                                    Load_SB_Hdkcsbbfj5(表单名);
                                }
                                if (inBDH == 119)
                                {
                                    // A number not tested in this block loads nothing while rbLB0
                                    // is checked. An example is 120, a small-scale table, whose
                                    // sheet is left as it was.
                                    LoadOD_ZZ_YB_Com_Fjsfb(表单名);
                                }
                                #endregion
                            }
                            else
                            {
                                #region 增值税小规模纳税人申报
                                // The small-scale set uses 120 to 124, 130 and 132. While a
                                // category other than rbLB0 is checked, general-taxpayer numbers
                                // such as 100 or 7003 load nothing.
                                if (inBDH == 120)
                                {
                                    Load_ZZ_ZB(表单名);
                                }
                                if (inBDH == 121)
                                {
                                    Load_ZZ_FB01(表单名);
                                }
                                if (inBDH == 122)
                                {
                                    Load_ZZ_FB02(表单名);
                                }
                                if (inBDH == 124)
                                {
                                    Load_SB_FLZL6XGM(表单名);
                                }
                                if (inBDH == 123)
                                {
                                    Load_SB_JmxmbXGM(表单名);
                                }
                                if (inBDH == 130)
                                {
                                    LoadOD_ZZ_XGM_Com_Fjsfb(表单名);
                                }
                                if (inBDH == 132)
                                {
                                    LoadOD_ZZ_XGM_DQDEZXSBB(表单名);
                                }
                                #endregion
                            }
                            break;
                        case "增值税预缴税款":
                            // Prepaid VAT has only table 131. The tax type alone decides it, and
                            // neither the category buttons nor the period span are read.
                            if (inBDH == 131)
                            {
                                Load_SB_ZZSYJ(表单名);
                            }
                            break;
                        case "所得税":
                            // For income tax, a month span greater than 3 means an annual return.
                            // For example, January to December gives 12 - 1 = 11, which is annual.
                            // January to March gives 2, which is the quarterly or monthly branch.
                            // This check assumes Check_Data has already kept both dates in the
                            // same year.
                            if (GetMonthSpan() > 3)
                            {
                                if (rbLB0.Checked)
                                {
                                    // This repeats the span test from the enclosing branch, so it
                                    // is always true when reached.
                                    if (GetMonthSpan() > 3)
                                    {
                                        #region 国税A表
                                        // 400000, with six digits, and 40000000, with eight, are
                                        // different table numbers with different loaders, so one
                                        // missing or extra zero leads to the other loader or to
                                        // none.
                                        if (inBDH == 400000)
                                        {
                                            Load_SDS_A_N_FM0000(表单名);
                                        }
                                        if (inBDH == 40000000)
                                        {
                                            // The message is shown every time this table is
                                            // loaded, after the data has been filled in.
                                            Load_SDS_A_N_000000(表单名);
                                            MessageEx.ShowOkMsg("请注意：基础信息表A000000中102、105项目单位为万元币种为人民币！");
                                        }
                                        if (inBDH == 40100000)
                                        {
                                            // From 40100000 to 40105091 each number has one loader
                                            // whose name ends with the number's last six digits.
                                            // For example, 40105081 goes to Load_SDS_A_N_105081.
                                            Load_SDS_A_N_100000(表单名);
                                        }
                                        if (inBDH == 40104000)
                                        {
                                            Load_SDS_A_N_104000(表单名);
                                        }
                                        if (inBDH == 40105000)
                                        {
                                            Load_SDS_A_N_105000(表单名);
                                        }
                                        if (inBDH == 40105010)
                                        {
                                            Load_SDS_A_N_105010(表单名);
                                        }
                                        if (inBDH == 40105020)
                                        {
                                            Load_SDS_A_N_105020(表单名);
                                        }
                                        if (inBDH == 40105030)
                                        {
                                            Load_SDS_A_N_105030(表单名);
                                        }
                                        if (inBDH == 40105040)
                                        {
                                            Load_SDS_A_N_105040(表单名);
                                        }
                                        if (inBDH == 40105050)
                                        {
                                            Load_SDS_A_N_105050(表单名);
                                        }
                                        if (inBDH == 40105060)
                                        {
                                            Load_SDS_A_N_105060(表单名);
                                        }
                                        if (inBDH == 40105070)
                                        {
                                            Load_SDS_A_N_105070(表单名);
                                        }
                                        if (inBDH == 40105080)
                                        {
                                            Load_SDS_A_N_105080(表单名);
                                        }
                                        if (inBDH == 40105081)
                                        {
                                            Load_SDS_A_N_105081(表单名);
                                        }
                                        if (inBDH == 40105090)
                                        {
                                            Load_SDS_A_N_105090(表单名);
                                        }
                                        if (inBDH == 40105091)
                                        {
                                            Load_SDS_A_N_105091(表单名);
                                        }
                                        // From here on, the income-tax annual tables choose their
                                        // loader by the active sheet's Tag instead of inBDH, and
                                        // they fill fpSpread1.ActiveSheet instead of the sheet
                                        // found above.
                                        if ((int)fpSpread1.ActiveSheet.Tag == 40105100)
                                        {
                                            // On the search path inBDH is the active sheet's Tag,
                                            // so these tests choose the same tables an inBDH test
                                            // would. A caller that passes a different number still
                                            // has the active sheet filled here. Each test unboxes
                                            // ActiveSheet.Tag again, so a null Tag throws at the
                                            // first one.
                                            Load_SD_A_N_105100(fpSpread1.ActiveSheet);
                                        }
                                        if ((int)fpSpread1.ActiveSheet.Tag == 40105110)
                                        {
                                            Load_SD_A_N_105110(fpSpread1.ActiveSheet);
                                        }
                                        if ((int)fpSpread1.ActiveSheet.Tag == 40105120)
                                        {
                                            Load_SD_A_N_105120(fpSpread1.ActiveSheet);
                                        }
                                        if ((int)fpSpread1.ActiveSheet.Tag == 40106000)
                                        {
                                            Load_SD_A_N_106000(fpSpread1.ActiveSheet);
                                        }
                                        if ((int)fpSpread1.ActiveSheet.Tag == 40107010)
                                        {
                                            Load_SD_A_N_107010(fpSpread1.ActiveSheet);
                                        }
                                        if ((int)fpSpread1.ActiveSheet.Tag == 40107011)
                                        {
                                            Load_SD_A_N_107011(fpSpread1.ActiveSheet);
                                        }
                                        if ((int)fpSpread1.ActiveSheet.Tag == 40107012)
                                        {
                                            Load_SD_A_N_107012(fpSpread1.ActiveSheet);
                                        }
                                        if ((int)fpSpread1.ActiveSheet.Tag == 40107013)
                                        {
                                            Load_SD_A_N_107013(fpSpread1.ActiveSheet);
                                        }
                                        if ((int)fpSpread1.ActiveSheet.Tag == 40107014)
                                        {
                                            Load_SD_A_N_107014(fpSpread1.ActiveSheet);
                                        }
                                        if ((int)fpSpread1.ActiveSheet.Tag == 40107020)
                                        {
                                            Load_SD_A_N_107020(fpSpread1.ActiveSheet);
                                        }
                                        if ((int)fpSpread1.ActiveSheet.Tag == 40107030)
                                        {
                                            Load_SD_A_N_107030(fpSpread1.ActiveSheet);
                                        }
                                        if ((int)fpSpread1.ActiveSheet.Tag == 40107040)
                                        {
                                            Load_SD_A_N_107040(fpSpread1.ActiveSheet);
                                        }
                                        if ((int)fpSpread1.ActiveSheet.Tag == 40107041)
                                        {
                                            Load_SD_A_N_107041(fpSpread1.ActiveSheet);
                                        }
                                        if ((int)fpSpread1.ActiveSheet.Tag == 40107042)
                                        {
                                            Load_SD_A_N_107042(fpSpread1.ActiveSheet);
                                        }
                                        if ((int)fpSpread1.ActiveSheet.Tag == 40107050)
                                        {
                                            Load_SD_A_N_107050(fpSpread1.ActiveSheet);
                                        }
                                        if ((int)fpSpread1.ActiveSheet.Tag == 40108000)
                                        {
                                            Load_SD_A_N_108000(fpSpread1.ActiveSheet);
                                        }
                                        if ((int)fpSpread1.ActiveSheet.Tag == 40108010)
                                        {
                                            Load_SD_A_N_108010(fpSpread1.ActiveSheet);
                                        }
                                        if ((int)fpSpread1.ActiveSheet.Tag == 40108020)
                                        {
                                            Load_SD_A_N_108020(fpSpread1.ActiveSheet);
                                        }
                                        if ((int)fpSpread1.ActiveSheet.Tag == 40108030)
                                        {
                                            Load_SD_A_N_108030(fpSpread1.ActiveSheet);
                                        }
                                        if ((int)fpSpread1.ActiveSheet.Tag == 40109000)
                                        {
                                            Load_SD_A_N_109000(fpSpread1.ActiveSheet);
                                        }
                                        if ((int)fpSpread1.ActiveSheet.Tag == 40109010)
                                        {
                                            Load_SD_A_N_109010(fpSpread1.ActiveSheet);
                                        }
                                        // From 40105100 on, the loader names use the Load_SD_A_N
                                        // prefix and end with the Tag's last six digits. The one
                                        // exception is 40000001, which goes to
                                        // Load_SD_A_N_YFXMQKGJB.
                                        if ((int)fpSpread1.ActiveSheet.Tag == 40000001)
                                        {
                                            Load_SD_A_N_YFXMQKGJB(fpSpread1.ActiveSheet);
                                        }
                                        //会计制度不同的表
                                        if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 1)
                                        {
                                            if (inBDH == 40101010)
                                            {
                                                Load_SDS_A_N_101010(表单名);
                                            }
                                            if (inBDH == 40102010)
                                            {
                                                Load_SDS_A_N_102010(表单名);
                                            }
                                            if (inBDH == 5311)
                                            {
                                                Load_SDS_YBFB1(表单名);
                                            }
                                            if (inBDH == 5321)
                                            {
                                                Load_SDS_YBFB2(表单名);
                                            }
                                        }
                                        else if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 2)
                                        {
                                            if (inBDH == 40101020)
                                            {
                                                Load_SDS_A_N_101020(表单名);
                                            }
                                            if (inBDH == 40102020)
                                            {
                                                Load_SDS_A_N_102020(表单名);
                                            }
                                            if (inBDH == 5312)
                                            {
                                                Load_SDS_JRFB1(表单名);
                                            }
                                            if (inBDH == 5322)
                                            {
                                                Load_SDS_JRFB2(表单名);
                                            }
                                        }
                                        // This test is a separate if and not part of the else-if
                                        // chain above. The value cannot be both 3 and 1 or 2, so
                                        // at most one of the three sets runs for a search.
                                        if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 3)
                                        {
                                            // Type 3 has one table in this range, 40103000, and
                                            // types 1 and 2 each have two, which end in 010 and
                                            // 020.
                                            if (inBDH == 40103000)
                                            {
                                                Load_SDS_A_N_103000(表单名);
                                            }
                                            if (inBDH == 5313)
                                            {
                                                Load_SDS_SYFB1(表单名);
                                            }
                                            if (inBDH == 5323)
                                            {
                                                Load_SDS_SYFB2(表单名);
                                            }
                                        }
                                        #endregion

                                        #region 地方表
                                        // The local tables, 530 and 533 to 542, load on every
                                        // annual rbLB0 search whatever the accounting type is. 531
                                        // and 532 are not among them.
                                        if (inBDH == 533)
                                        {
                                            Load_SDS_FB03(表单名);
                                        }
                                        if (inBDH == 534)
                                        {
                                            Load_SDS_FB04(表单名);
                                        }
                                        if (inBDH == 535)
                                        {
                                            Load_SDS_FB05(表单名);
                                        }
                                        if (inBDH == 536)
                                        {
                                            Load_SDS_FB06(表单名);
                                        }
                                        if (inBDH == 537)
                                        {
                                            Load_SDS_FB07(表单名);
                                        }
                                        if (inBDH == 538)
                                        {
                                            Load_SDS_FB08(表单名);
                                        }
                                        if (inBDH == 539)
                                        {
                                            Load_SDS_FB09(表单名);
                                        }
                                        if (inBDH == 540)
                                        {
                                            Load_SDS_FB10(表单名);
                                        }
                                        if (inBDH == 541)
                                        {
                                            Load_SDS_FB11(表单名);
                                        }
                                        if (inBDH == 530)
                                        {
                                            Load_SDS_ZB(表单名);
                                        }
                                        if (inBDH == 542)
                                        {
                                            Load_SDS_FZJGFPB(表单名);
                                        }
                                        #endregion
                                    }
                                }
                                else
                                {
                                    // Categories other than rbLB0 only have tables 580 and 581.
                                    // The same pair is handled on both the annual and the
                                    // non-annual path.
                                    if (inBDH == 580)
                                    {
                                        Load_SDS_YJHD(表单名);
                                    }
                                    if (inBDH == 581)
                                    {
                                        Load_OD_SD_YJNB_HDZS(表单名);
                                    }
                                }
                            }
                            else
                            {
                                if (rbLB0.Checked)
                                {
                                    #region 月度

                                    // The short-span rbLB0 set covers 510 to 513, 515 to 520 and
                                    // 5101 to 5103. Annual numbers such as 40100000 load nothing
                                    // when the span is 3 or less.
                                    if (inBDH == 510)
                                    {
                                        Load_SDS_SBBA(表单名);
                                    }
                                    if (inBDH == 512)
                                    {
                                        Load_SDS_KJBG(表单名);
                                    }
                                    if (inBDH == 511)
                                    {
                                        Load_SDS_ZJG_JGFP(表单名);
                                    }
                                    if (inBDH == 513)
                                    {
                                        Load_SDS_FZJG_JGFP(表单名);
                                    }
                                    if (inBDH == 5101)
                                    {
                                        // The four-digit numbers 5101 to 5103 begin with 510 but
                                        // are separate tables from 510, each with its own loader.
                                        Load_SDS_FB1(表单名);
                                    }
                                    if (inBDH == 5102)
                                    {
                                        Load_SDS_FB2(表单名);
                                    }
                                    if (inBDH == 5103)
                                    {
                                        Load_SDS_FB3(表单名);
                                    }
                                    if (inBDH == 515)
                                    {
                                        Load_SDS_DYNSBAB(表单名);
                                    }
                                    if (inBDH == 516)
                                    {
                                        // Tables 516 to 520 are tested in the order 516, 517, 519,
                                        // 518, 520. The order has no effect, because each test
                                        // compares one number and runs one loader.
                                        LoadOD_SD_YJA_ZB_YJNSSBB(表单名);
                                    }
                                    if (inBDH == 517)
                                    {
                                        LoadOD_SD_YJA_MSJJSDJMYHMXB(表单名);
                                    }
                                    if (inBDH == 519)
                                    {
                                        LoadOD_SD_YJA_JMSDSYHMXB(表单名);
                                    }
                                    if (inBDH == 518)
                                    {
                                        LoadOD_SD_YJA_GDZCJSZJYHMXB(表单名);
                                    }
                                    if (inBDH == 520)
                                    {
                                        LoadOD_SD_YJA_FZJG_HZNSFZJGFPB(表单名);
                                    }
                                    #endregion
                                }
                                else
                                {
                                    if (inBDH == 580)
                                    {
                                        Load_SDS_YJHD(表单名);
                                    }
                                    if (inBDH == 581)
                                    {
                                        Load_OD_SD_YJNB_HDZS(表单名);
                                    }
                                }
                            }
                            break;
                        // Branch annual returns do not look at the category buttons, so 543 and
                        // 544 load for any category once the span is large enough.
                        case "分支机构年报":
                            // Branch annual returns are loaded only when the span is greater than
                            // 3 months, as with income tax. Shorter ranges load nothing.
                            if (GetMonthSpan() > 3)
                            {
                                #region 分支机构所得税年度纳税申报楚
                                if (inBDH == 543)
                                {
                                    Load_SDS_FZJG_ZB(表单名);
                                }
                                if (inBDH == 544)
                                {
                                    Load_SDS_FZJG_FPB(表单名);
                                }
                                #endregion
                            }
                            break;
                        case "消费税":
                            // Excise tax uses one radio button per product category. The checks
                            // are independent ifs, and each category owns its own range of table
                            // numbers: 210s, 220s, 230s, 240s, 250s, 260s, 270s and 280s.
                            if (rbLB0.Checked)//消费税一般人
                            {
                                #region 消费税一般人
                                // The rbLB0 set uses 210 to 219. 217 is tested before 216, which
                                // changes nothing, because only one number can match.
                                if (inBDH == 210)
                                {
                                    Load_CPY_NSZB(表单名);
                                }
                                if (inBDH == 211)
                                {
                                    Load_CPY_XSMX(表单名);
                                }
                                if (inBDH == 212)
                                {
                                    Load_CPY_KCSE(表单名);
                                }
                                if (inBDH == 213)
                                {
                                    Load_CPY_JMSE(表单名);
                                }
                                if (inBDH == 214)
                                {
                                    Load_CPY_DSDJ(表单名);
                                }
                                if (inBDH == 215)
                                {
                                    Load_CPY_KSPZ(表单名);
                                }
                                if (inBDH == 217)
                                {
                                    Load_CPY_KCBGB(表单名);
                                }
                                if (inBDH == 216)
                                {
                                    Load_CPY_DKSKTZ(表单名);
                                }
                                if (inBDH == 218)
                                {
                                    Load_XF_JmmxbXFSCPY(表单名);
                                }
                                if (inBDH == 219)
                                {
                                    LoadOD_XF_Com_Fjsfb_CPY(表单名);
                                }
                                #endregion
                            }
                            // rbLB1 is tested even when rbLB0 was checked. Its numbers, 220 to
                            // 224, lie outside 210 to 219, so for a given number at most one
                            // loader in all the excise blocks runs.
                            if (rbLB1.Checked)//消费税小汽车
                            {
                                #region 消费税小汽车
                                if (inBDH == 220)
                                {
                                    Load_XQC_NSZB(表单名);
                                }
                                if (inBDH == 221)
                                {
                                    Load_XQC_DSDJ(表单名);
                                }
                                if (inBDH == 222)
                                {
                                    Load_XQC_SCJY(表单名);
                                }
                                if (inBDH == 223)
                                {
                                    Load_XF_JmmxbXQC(表单名);
                                }
                                if (inBDH == 224)
                                {
                                    LoadOD_XF_Com_Fjsfb_XQC(表单名);
                                }
                                #endregion
                            }
                            // The blocks do not follow button order: rbLB4's 250s come before
                            // rbLB2's 230s. This has no effect, because the number ranges do not
                            // overlap.
                            if (rbLB4.Checked)//消费税酒
                            {
                                #region 消费税酒
                                if (inBDH == 250)
                                {
                                    Load_JJ_NSZB(表单名);
                                }
                                if (inBDH == 251)
                                {
                                    Load_JJ_DSDJ(表单名);
                                }
                                if (inBDH == 252)
                                {
                                    Load_JJ_DJSE(表单名);
                                }
                                if (inBDH == 253)
                                {
                                    Load_JJ_SCJY(表单名);
                                }
                                if (inBDH == 254)
                                {
                                    Load_JJ_BJSB(表单名);
                                }
                                if (inBDH == 255)
                                {
                                    Load_JJ_ZDJS(表单名);
                                }
                                if (inBDH == 256)
                                {
                                    Load_XF_JmmxbJJJJ(表单名);
                                }
                                if (inBDH == 257)
                                {
                                    LoadOD_XF_Com_Fjsfb_JJJJ(表单名);
                                }
                                #endregion
                            }
                            if (rbLB2.Checked)//消费税油
                            {
                                #region 消费税油
                                if (inBDH == 230)
                                {
                                    Load_YL_NSZB(表单名);
                                }
                                if (inBDH == 231)
                                {
                                    Load_YL_DSDJ(表单名);
                                }
                                if (inBDH == 232)
                                {
                                    Load_YL_KCSE(表单名);
                                }
                                if (inBDH == 233)
                                {
                                    Load_YL_XSMX(表单名);
                                }
                                if (inBDH == 234)
                                {
                                    Load_YL_JSJG(表单名);
                                }
                                if (inBDH == 235)
                                {
                                    Load_XF_JmmxbYL(表单名);
                                }
                                if (inBDH == 236)
                                {
                                    LoadOD_XF_Com_Fjsfb_YL(表单名);
                                }
                                #endregion
                            }
                            // rbLB7 uses 280 to 286, the widest excise range after rbLB0's.
                            if (rbLB7.Checked)//消费税其他
                            {
                                #region 消费税除以上外
                                if (inBDH == 280)
                                {
                                    Load_QT_NSZB(表单名);
                                }
                                if (inBDH == 281)
                                {
                                    Load_QT_DSDJ(表单名);
                                }
                                if (inBDH == 282)
                                {
                                    Load_QT_KCSE(表单名);
                                }
                                if (inBDH == 283)
                                {
                                    Load_QT_SCJY(表单名);
                                }
                                if (inBDH == 284)
                                {
                                    Load_QT_KCPZ(表单名);
                                }
                                if (inBDH == 285)
                                {
                                    Load_XF_JmmxbXFSQT(表单名);
                                }
                                if (inBDH == 286)
                                {
                                    LoadOD_XF_Com_Fjsfb_QT(表单名);
                                }
                                #endregion
                            }
                            // rbLB3 loads only 240 to 242 here, three tables, against five to ten
                            // for the other excise categories.
                            if (rbLB3.Checked)//消费税卷烟批发
                            {
                                #region 消费税卷烟批发
                                if (inBDH == 240)
                                {
                                    Load_YLPF_NSZB(表单名);
                                }
                                if (inBDH == 241)
                                {
                                    Load_YLPF_XSQD(表单名);
                                }
                                if (inBDH == 242)
                                {
                                    LoadOD_XF_Com_Fjsfb_JYPF(表单名);
                                }
                                #endregion
                            }
                            // rbLB5 uses 260 to 264, and rbLB6 below uses 270 to 274. The two sets
                            // have the same layout, with a main table, two further tables, an
                            // exemption table and an extra-charges table.
                            if (rbLB5.Checked)//消费税电池
                            {
                                #region 消费税电池
                                if (inBDH == 260)
                                {
                                    Load_DC_ZB(表单名);
                                }
                                if (inBDH == 261)
                                {
                                    Load_DC_JM(表单名);
                                }
                                if (inBDH == 262)
                                {
                                    Load_DC_DSDJ(表单名);
                                }
                                if (inBDH == 263)
                                {
                                    Load_XF_JmmxbXFSDC(表单名);
                                }
                                if (inBDH == 264)
                                {
                                    LoadOD_XF_Com_Fjsfb_DC(表单名);
                                }
                                #endregion
                            }
                            if (rbLB6.Checked)//消费税涂料
                            {
                                #region 消费税涂料
                                if (inBDH == 270)
                                {
                                    Load_TL_ZB(表单名);
                                }
                                if (inBDH == 271)
                                {
                                    Load_TL_JM(表单名);
                                }
                                if (inBDH == 272)
                                {
                                    Load_TL_DSDJ(表单名);
                                }
                                if (inBDH == 273)
                                {
                                    Load_XF_JmmxbXFSTL(表单名);
                                }
                                if (inBDH == 274)
                                {
                                    LoadOD_XF_Com_Fjsfb_TL(表单名);
                                }
                                #endregion
                            }
                            break;
                        case "财务报表":
                            // The financial statement number ranges depend on the category: 92x
                            // for rbLB0, 91x and 99x for rbLB1, 93x for rbLB2, 94x for rbLB3, 95x
                            // for rbLB4, 96x for rbLB5 and 97x for rbLB6.
                            if (rbLB0.Checked)
                            {
                                // Within rbLB0, 924 is tested before 921 to 923. The order does
                                // not matter, because each number matches one test.
                                if (inBDH == 924)
                                {
                                    LoadCW_YBQY_ZCFZ(表单名);
                                }
                                if (inBDH == 921)
                                {
                                    LoadCW_YBQY_LRB(表单名);
                                }
                                if (inBDH == 923)
                                {
                                    LoadCW_YBQY_XJLL(表单名);
                                }
                                if (inBDH == 922)
                                {
                                    LoadCW_YBQY_QYBD(表单名);
                                }

                            }
                            // rbLB1 has two ranges, 911 to 913 and 991 to 997, ten tables in all,
                            // which is more than any other financial category.
                            if (rbLB1.Checked)
                            {
                                if (inBDH == 913)
                                {
                                    LoadCW_XQY_ZCFZ(表单名);
                                }
                                if (inBDH == 911)
                                {
                                    LoadCW_XQY_LRB(表单名);
                                }
                                if (inBDH == 912)
                                {
                                    LoadCW_XQY_XJLL(表单名);
                                }
                                if (inBDH == 991)
                                {
                                    LoadCW_Chpl(表单名);
                                }
                                if (inBDH == 992)
                                {
                                    LoadCW_Dqtzpl(表单名);
                                }
                                if (inBDH == 993)
                                {
                                    LoadCW_Gdzcpl(表单名);
                                }
                                if (inBDH == 994)
                                {
                                    LoadCW_Lrfpb(表单名);
                                }
                                if (inBDH == 995)
                                {
                                    LoadCW_Yfzgxcmxb(表单名);
                                }
                                if (inBDH == 996)
                                {
                                    LoadCW_Yjsfmxb(表单名);
                                }
                                if (inBDH == 997)
                                {
                                    LoadCW_Yszkazljgpl(表单名);
                                }

                            }
                            if (rbLB2.Checked)
                            {
                                if (inBDH == 934)
                                {
                                    LoadCW_YH_ZCFZ(表单名);
                                }
                                if (inBDH == 931)
                                {
                                    LoadCW_YH_LRB(表单名);
                                }
                                if (inBDH == 933)
                                {
                                    LoadCW_YH_XJLL(表单名);
                                }
                                if (inBDH == 932)
                                {
                                    LoadCW_YH_QYBD(表单名);
                                }
                            }
                            // rbLB3 and rbLB4 each have four tables, 941 to 944 and 951 to 954,
                            // tested in a mixed order that has no effect.
                            if (rbLB3.Checked)
                            {
                                if (inBDH == 941)
                                {
                                    LoadCW_BX_LRB(表单名);
                                }
                                if (inBDH == 944)
                                {
                                    LoadCW_BX_ZCFZ(表单名);
                                }
                                if (inBDH == 943)
                                {
                                    LoadCW_BX_XJLL(表单名);
                                }
                                if (inBDH == 942)
                                {
                                    LoadCW_BX_QYBD(表单名);
                                }
                            }
                            if (rbLB4.Checked)
                            {
                                if (inBDH == 954)
                                {
                                    LoadCW_ZQ_ZCFZ(表单名);
                                }
                                if (inBDH == 951)
                                {
                                    LoadCW_ZQ_LRB(表单名);
                                }
                                if (inBDH == 953)
                                {
                                    LoadCW_ZQ_XJLL(表单名);
                                }
                                if (inBDH == 952)
                                {
                                    LoadCW_ZQ_QYBD(表单名);
                                }
                            }
                            // rbLB5 has three tables, 961 to 963, and rbLB6 has 971 to 973. The
                            // 92x to 95x sets each have four.
                            if (rbLB5.Checked)
                            {
                                if (inBDH == 963)
                                {
                                    LoadCW_DB_ZCFZ(表单名);
                                }
                                if (inBDH == 961)
                                {
                                    LoadCW_DB_LRB(表单名);
                                }
                                if (inBDH == 962)
                                {
                                    LoadCW_DB_QYBD(表单名);
                                }
                            }
                            if (rbLB6.Checked)
                            {
                                if (inBDH == 971)
                                {
                                    LoadCW_SY_ZCFZ(表单名);
                                }
                                if (inBDH == 972)
                                {
                                    LoadCW_SY_SRZC(表单名);
                                }
                                if (inBDH == 973)
                                {
                                    LoadCW_SY_CZBZSRZCB(表单名);
                                }
                            }
                            break;
                        case "文化事业":
                            // This tax type and the ones below it, with tables 320, 410, 801 to
                            // 806, 1501 and 1502, read neither the category buttons nor the period
                            // span. The tax type and the number alone choose the loader.
                            if (inBDH == 310)
                            {
                                Load_WHSY_ZB(表单名);
                            }
                            if (inBDH == 311)
                            {
                                Load_WHSY_FB(表单名);
                            }
                            break;
                        case "文化扣缴":
                            if (inBDH == 320)
                            {
                                Load_WHKJ_SYKJ(表单名);
                            }
                            break;
                        case "废弃电子":
                            if (inBDH == 410)
                            {
                                Load_FQ_DQDZ(表单名);
                            }
                            break;
                        case "重点税源":
                            if (inBDH == 801)
                            {
                                // The row header is hidden only for tables 801, 802 and 804, and
                                // it is hidden before loading. The other key tax-source tables
                                // keep their row header.
                                表单名.RowHeader.Visible = false;
                                Load_SB_OD_ZDSYQY_JBXXB(表单名);
                            }
                            if (inBDH == 802)
                            {
                                // RowHeader is set on the sheet found by Tag. When no sheet
                                // carries that Tag, it is set on the detached SheetView created
                                // above, and nothing on screen changes.
                                表单名.RowHeader.Visible = false;
                                Load_SB_OD_ZDSYQY_SSXXB(表单名);
                            }
                            if (inBDH == 803)
                            {
                                Load_SB_OD_ZDSYQY_ZYCPYSSXXB(表单名);
                            }
                            if (inBDH == 804)
                            {
                                表单名.RowHeader.Visible = false;
                                Load_SB_OD_ZDSYQY_CWXXB(表单名);
                            }
                            if (inBDH == 805)
                            {
                                Load_SB_OD_ZDSYQY_JQDCWJB(表单名);
                            }
                            if (inBDH == 806)
                            {
                                Load_SB_OD_ZDSYQY_SBSHResult(表单名);
                            }
                            break;
                        case "委托代征":
                            if (inBDH == 1501)
                            {
                                // 1501 and 1502 are the only numbers under this tax type. Any
                                // other Tag loads nothing and shows no warning.
                                LoadOD_WTDZSK_BGB(表单名);
                            }
                            if (inBDH == 1502)
                            {
                                LoadOD_WTDZSK_MXBGB(表单名);
                            }
                            break;
                        // Tax type text that matches none of the cases loads nothing, and no
                        // warning is shown.
                        default:
                            break;
                    }
                }
            }
        }

        #endregion

        #endregion

    }
}
