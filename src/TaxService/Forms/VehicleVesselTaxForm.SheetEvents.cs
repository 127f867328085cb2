/*
 * Drives the interactive parts of a multi-sheet tax declaration spreadsheet in a FarPoint Spread
 * control, where each sheet's Tag holds an int report code that many handlers branch on. Clicks in
 * the detail rows of the sheet tagged 21402001 open code-picker dialogs. For the rate columns,
 * they query rate records through BLLFactory to refill columns 21 to 23 before totals are
 * recomputed. Those calculations pass values through the fields currentCode, currentParentCode,
 * d_dwse, calcMethodCode and unitAmount, which keep their contents between clicks. Other handlers
 * export every sheet to Excel, toggle formulas, import or download .xls data with NPOI, format the
 * report list grid, lock the declaration for a period and insert numbered rows into the detail
 * sheets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.TaxService.ClassLib;
using System.Collections.Generic;
using System.IO;
using Pelbevio.eTax.Common.BLLFactory;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Public;
using FarPoint.Win.Spread;
using TS_BB_BSY = Pelbevio.eTax.TaxService.Model.TS_BB_BSY;
using TS_CCS_21401001 = Pelbevio.eTax.TaxService.Model.TS_CCS_21401001;
using TS_CCS_21401002 = Pelbevio.eTax.TaxService.Model.TS_CCS_21401002;
using TS_CCS_21401003 = Pelbevio.eTax.TaxService.Model.TS_CCS_21401003;
using TS_CS_GY_GLB_ZSPM = Pelbevio.eTax.TaxService.Model.TS_CS_GY_GLB_ZSPM;
using TS_CS_GY_GLB_ZSZM = Pelbevio.eTax.TaxService.Model.TS_CS_GY_GLB_ZSZM;
namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary> 车船税申报表 </summary>
    public partial class frmTS_CCS : Form, Common.Interface.IFormState, ITS_SB_DeclareState
    {
        #region 相关操作
        /// <summary>
        /// Acts only on the sheet tagged 21402001 and only in rows 8 through RowCount-6 inclusive;
        /// with 30 rows that is rows 8 to 24. Each picker column opens frmTS_BB_ComLst with its own
        /// code-list key and stores the chosen code trimmed, and cancelling leaves the cell as it
        /// was. The dialogs are modal, so the rate recalculation further down sees the value just
        /// picked. TotalSheet21402001 runs after every click on this sheet, whatever the column.
        /// </summary>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // The Tag is unboxed straight to int, so every sheet must carry a boxed int Tag; a
            // null or other type would throw here before any column test.
            if ((int)fpSpread1.ActiveSheet.Tag == 21402001)
            {
                if (e.Column == 27 && (e.Row >= 8 && e.Row <= fpSpread1.ActiveSheet.RowCount - 6))
                {
                    // Column 27 uses the "ccs_jmxzdm" list; CodeName.Code must be set after OK,
                    // since ToString is called on it directly.
                    frmTS_BB_ComLst f = new frmTS_BB_ComLst("ccs_jmxzdm");
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = f.CodeName.Code.ToString().Trim();
                    }
                }
                else
                {
                    if (e.Column == 27 && (e.Row >= 8 && e.Row <= fpSpread1.ActiveSheet.RowCount - 6))
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";
                    }
                }
                // Columns 12, 14, 15, 21 and 2 follow the same pattern below, each with its own
                // list key; column 21 is also overwritten by the rate recalculation when column
                // 18, 19 or 20 is clicked.
                if (e.Column == 12 && (e.Row >= 8 && e.Row <= fpSpread1.ActiveSheet.RowCount - 6))
                {
                    frmTS_BB_ComLst f = new frmTS_BB_ComLst("ccs_jdczl");
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = f.CodeName.Code.ToString().Trim();
                    }
                }
                else
                {
                    if (e.Column == 12 && (e.Row >= 8 && e.Row <= fpSpread1.ActiveSheet.RowCount - 6))
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";
                    }
                }
                if (e.Column == 14 && (e.Row >= 8 && e.Row <= fpSpread1.ActiveSheet.RowCount - 6))  //使用性质
                {
                    frmTS_BB_ComLst f = new frmTS_BB_ComLst("ccs_syxz");
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = f.CodeName.Code.ToString().Trim();
                    }
                }
                else
                {
                    if (e.Column == 14 && (e.Row >= 8 && e.Row <= fpSpread1.ActiveSheet.RowCount - 6))
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";
                    }
                }
                if (e.Column == 15 && (e.Row >= 8 && e.Row <= fpSpread1.ActiveSheet.RowCount - 6))
                {
                    frmTS_BB_ComLst f = new frmTS_BB_ComLst("ccs_rlzl");
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = f.CodeName.Code.ToString().Trim();
                    }
                }
                else
                {
                    if (e.Column == 15 && (e.Row >= 8 && e.Row <= fpSpread1.ActiveSheet.RowCount - 6))
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";
                    }
                }

                if (e.Column == 21 && (e.Row >= 8 && e.Row <= fpSpread1.ActiveSheet.RowCount - 6))  //计量单位
                {
                    frmTS_BB_ComLst f = new frmTS_BB_ComLst("ccs_jzdw");
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = f.CodeName.Code.ToString().Trim();
                    }
                }
                else
                {
                    if (e.Column == 21 && (e.Row >= 8 && e.Row <= fpSpread1.ActiveSheet.RowCount - 6))
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";
                    }
                }

                if (e.Column == 2 && (e.Row >= 8 && e.Row <= fpSpread1.ActiveSheet.RowCount - 6))  //证件类型
                {
                    frmTS_BB_ComLst f = new frmTS_BB_ComLst("sfzjlx");
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = f.CodeName.Code.ToString().Trim();
                    }
                }
                else
                {
                    if (e.Column == 2 && (e.Row >= 8 && e.Row <= fpSpread1.ActiveSheet.RowCount - 6))
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";
                    }
                }
                //请选择项目===================
                if (e.Column == 19 && (e.Row >= 8 && e.Row <= fpSpread1.ActiveSheet.RowCount - 6))  //税率
                {
                    frmTS_BB_ComLst f = new frmTS_BB_ComLst("zspm_ccs_xl");
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = f.CodeName.Code.ToString().Trim();
                        // A column 19 code outside these five clears column 20, because the column
                        // 20 picker below is offered only while column 19 holds one of these five
                        // codes.
                        if (fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value.ToString().Trim() != "101140101" && fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value.ToString().Trim() != "101140102" && fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value.ToString().Trim() != "101140103" && fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value.ToString().Trim() != "101140104" && fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value.ToString().Trim() != "101140105")
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 20].Value = "";
                        }
                    }
                }
                else
                {
                    if (e.Column == 19 && (e.Row >= 8 && e.Row <= fpSpread1.ActiveSheet.RowCount - 6))
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";
                    }
                }

                if (e.Column == 20 && (e.Row >= 8 && e.Row <= fpSpread1.ActiveSheet.RowCount - 6))
                {
                    // Column 19 is tested by Text before Value.ToString is used, so an empty
                    // column 19 skips the picker instead of calling ToString on a missing value.
                    if (fpSpread1.ActiveSheet.Cells[e.Row, 19].Text != "")
                    {
                        // Only for these five codes does column 20 open the "zspm_ccs_xl_zm"
                        // picker; for any other column 19 code a click on column 20 opens no
                        // dialog.
                        if (fpSpread1.ActiveSheet.Cells[e.Row, 19].Value.ToString().Trim() == "101140101" || fpSpread1.ActiveSheet.Cells[e.Row, 19].Value.ToString().Trim() == "101140102" || fpSpread1.ActiveSheet.Cells[e.Row, 19].Value.ToString().Trim() == "101140103" || fpSpread1.ActiveSheet.Cells[e.Row, 19].Value.ToString().Trim() == "101140104" || fpSpread1.ActiveSheet.Cells[e.Row, 19].Value.ToString().Trim() == "101140105")  //税率(小)
                        {
                            frmTS_BB_ComLst f = new frmTS_BB_ComLst("zspm_ccs_xl_zm");
                            if (f.ShowDialog() == DialogResult.OK)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = f.CodeName.Code.ToString().Trim();
                            }
                        }
                        else
                        {
                            if (e.Column == 19 && (e.Row >= 8 && e.Row <= fpSpread1.ActiveSheet.RowCount - 6))
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";
                            }
                        }
                    }
                }

                // Runs after the column 19 picker even when it was cancelled, so a click on column
                // 19 always recomputes columns 21 to 23 from whatever code the cell now holds.
                if (e.Column == 19 && (e.Row >= 8 && e.Row <= fpSpread1.ActiveSheet.RowCount - 6))//税率的运算
                {
                    // Convert.ToString turns a null cell value into an empty string, which the
                    // check below treats as nothing to compute.
                    currentCode = Convert.ToString(fpSpread1.ActiveSheet.Cells[e.Row, 19].Value).Trim();
                    currentParentCode = fpSpread1.ActiveSheet.Cells[e.Row, 20].Text;
                    // currentParentCode becomes "0" when column 20 is empty and otherwise the
                    // column 19 code itself, not the column 20 text. For example, column 19
                    // "101140101" with column 20 filled queries ZSZM with ZSPM_DM=101140101, and
                    // with column 20 empty it queries ZSPM_DM=0.
                    if (currentParentCode == "")  //税率(小)为空时
                    {
                        currentParentCode = "0";
                    }
                    else  //不为空时
                    {
                        currentParentCode = currentCode;
                    }
                    if (currentCode != "")
                    {
                        // Both filters are built as SQL text: the item code goes through SqlText
                        // inside quotes and the parent code through SqlNumber as a bare number.
                        IList<TS_CS_GY_GLB_ZSPM> k = BLLFactory.BLLInstance.CreateTS_CS_GY_GLB_ZSPM().GetModelList("ZSPM_DM='" + SqlText(currentCode) + "'");
                        IList<TS_CS_GY_GLB_ZSZM> l = BLLFactory.BLLInstance.CreateTS_CS_GY_GLB_ZSZM().GetModelList("ZSPM_DM=" + SqlNumber(currentParentCode));
                        //重新向计税税率,计税单位和单位税额赋值
                        if (k != null)
                        {
                            if (l.Count > 0)  //小子目中能查到税率，征收品目有税率也取小目的
                            {
                                // GetDecimalFromCellText turns the rate's string form into the
                                // decimal later written to the unit tax column 23.
                                d_dwse = TS_DataConvert.GetDecimalFromCellText(l[0].FDSL.ToString());
                            }
                            else   //小子目中查不到,取征收品目的
                            {
                                d_dwse = TS_DataConvert.GetDecimalFromCellText(k[0].SL_1.ToString());
                            }
                            // Defaults are set before the XGR_DM test, so any value other than "L"
                            // or "D" is handled like "L": method 1008 with a unit amount of 1.
                            calcMethodCode = "1008";
                            unitAmount = 1;
                            if (k[0].XGR_DM.ToString() == "L")  //从量 应纳税费额=课征数量×档次税率
                            {
                                calcMethodCode = "1008";
                                unitAmount = 1;
                            }
                            if (k[0].XGR_DM.ToString() == "D")  //从价 应纳税费额=课征金额×档次税率
                            {
                                calcMethodCode = "0211";
                                // For "D" the unit amount is copied from column 18 of the same
                                // row; a row with 50000 in column 18 writes 50000 to column 22.
                                unitAmount = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[e.Row, 18].Text);
                            }
                        }
                        // The three cells are written even when k is null; the values then come
                        // from whatever the fields held from an earlier calculation.
                        fpSpread1.ActiveSheet.Cells[e.Row, 21].Value = calcMethodCode.Trim();  //计量单位
                        fpSpread1.ActiveSheet.Cells[e.Row, 22].Text = unitAmount.ToString(); //计量单位的值
                        fpSpread1.ActiveSheet.Cells[e.Row, 23].Text = d_dwse.ToString();   //单位税额
                    }
                }

                // Clicking column 20 repeats the lookup using the column 19 code for both queries,
                // so the sub-item table is searched by the item code rather than by the column 20
                // value.
                if (e.Column == 20 && (e.Row >= 8 && e.Row <= fpSpread1.ActiveSheet.RowCount - 6))//税率(小）的运算
                {
                    // Reading Text first avoids calling ToString on a null Value when column 19 is
                    // empty.
                    currentCode = fpSpread1.ActiveSheet.Cells[e.Row, 19].Text;
                    if (currentCode != "")
                    {
                        currentCode = fpSpread1.ActiveSheet.Cells[e.Row, 19].Value.ToString().Trim();
                    }
                    if (currentCode != "")
                    {
                        IList<TS_CS_GY_GLB_ZSPM> k = BLLFactory.BLLInstance.CreateTS_CS_GY_GLB_ZSPM().GetModelList("ZSPM_DM='" + SqlText(currentCode) + "'");
                        IList<TS_CS_GY_GLB_ZSZM> l = BLLFactory.BLLInstance.CreateTS_CS_GY_GLB_ZSZM().GetModelList("ZSPM_DM=" + SqlNumber(currentCode));
                        //重新向计税税率,计税单位和单位税额赋值
                        if (k != null)
                        {
                            if (l.Count > 0)  //小子目中能查到税率，征收品目有税率也取小目的
                            {
                                d_dwse = TS_DataConvert.GetDecimalFromCellText(l[0].FDSL.ToString());
                            }
                            else   //小子目中查不到,取征收品目的
                            {
                                d_dwse = TS_DataConvert.GetDecimalFromCellText(k[0].SL_1.ToString());
                            }
                            // Unlike the column 19 branch, no defaults are set before this test,
                            // so an XGR_DM other than "L" or "D" leaves calcMethodCode and
                            // unitAmount as an earlier click set them.
                            if (k[0].XGR_DM.ToString() == "L")  //从量 应纳税费额=课征数量×档次税率
                            {
                                calcMethodCode = "1008";
                                unitAmount = 1;
                            }
                            if (k[0].XGR_DM.ToString() == "D")  //从价 应纳税费额=课征金额×档次税率
                            {
                                calcMethodCode = "0211";
                                unitAmount = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[e.Row, 18].Text);
                            }
                        }
                        fpSpread1.ActiveSheet.Cells[e.Row, 21].Value = calcMethodCode.Trim();  //计量单位
                        fpSpread1.ActiveSheet.Cells[e.Row, 22].Text = unitAmount.ToString(); //计量单位的值
                        fpSpread1.ActiveSheet.Cells[e.Row, 23].Text = d_dwse.ToString();   //单位税额
                    }
                }
                //当输入单位税额时，自动赋值
                if ((e.Column == 18) && (e.Row >= 8 && e.Row <= fpSpread1.ActiveSheet.RowCount - 6))//税率的运算
                {
                    // A click on column 18 refreshes the same three cells from the item rate SL_1
                    // alone, without the sub-item table; for "D" items column 22 picks up the
                    // current column 18 text.
                    currentCode = Convert.ToString(fpSpread1.ActiveSheet.Cells[e.Row, 19].Value).Trim();
                    if (currentCode != "")
                    {
                        IList<TS_CS_GY_GLB_ZSPM> k = BLLFactory.BLLInstance.CreateTS_CS_GY_GLB_ZSPM().GetModelList("ZSPM_DM='" + SqlText(currentCode) + "'");
                        //重新向计税税率,计税单位和单位税额赋值
                        if (k != null)
                        {
                            d_dwse = TS_DataConvert.GetDecimalFromCellText(k[0].SL_1.ToString());
                            calcMethodCode = "1008";
                            unitAmount = 1;
                            if (k[0].XGR_DM.ToString() == "L")  //从量 应纳税费额=课征数量×档次税率
                            {
                                calcMethodCode = "1008";
                                unitAmount = 1;
                            }
                            if (k[0].XGR_DM.ToString() == "D")  //从价 应纳税费额=课征金额×档次税率
                            {
                                calcMethodCode = "0211";
                                unitAmount = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[e.Row, 18].Text);
                            }
                        }
                        fpSpread1.ActiveSheet.Cells[e.Row, 21].Value = calcMethodCode.Trim();  //计量单位
                        fpSpread1.ActiveSheet.Cells[e.Row, 22].Text = unitAmount.ToString(); //计量单位的值
                        fpSpread1.ActiveSheet.Cells[e.Row, 23].Text = d_dwse.ToString();   //单位税额
                    }
                }
                //请选择项目===================
                TotalSheet21402001();
            }
        }

        /// <summary> 转义查询条件中的文本值 </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal; null
            // becomes an empty string. Example: a'b becomes a''b.
            return (value ?? "").Replace("'", "''");
        }

        /// <summary> 查询条件中的数字代码，非数字时取0 </summary>
        private static string SqlNumber(string value)
        {
            // Only strings made wholly of ASCII digits pass unchanged. Null, empty, or anything
            // with another character, such as "12a", "-5" or " 7", yields "0". The length is not
            // limited.
            if (string.IsNullOrEmpty(value))
            {
                return "0";
            }
            foreach (char c in value)
            {
                if (c < '0' || c > '9')
                {
                    return "0";
                }
            }
            return value;
        }
        #endregion
        #region 导出Excel
        //导出Excel
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // The progress dialog is closed on both the normal and the failure path before the
            // workbook is written.
            frmProgress f = new frmProgress();
            f.ProValue = 0;
            f.Text = "正在保存报表...";
            try
            {
                f.Show();
                // Each sheet in turn becomes active between calls to the tab-click and
                // active-sheet-changed handlers, which get null sender and arguments and so must
                // work without them. A failure on one sheet is logged and the loop moves on.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is i*100/count in integer math: with 3 sheets it shows 0, 33 and 66
                    // and never reaches 100 inside the loop.
                    f.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // pubXMLFileLst is indexed in step with Sheets, so it needs at least as many
                    // entries as there are sheets.
                    f.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                f.Close();
            }
            catch (Exception ex)
            {
                // An error outside the per-sheet handling closes the dialog, warns and returns, so
                // no export takes place.
                f.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }
            // The export runs only after every sheet has been cycled, and it receives the form
            // title.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }
        #endregion
        #region 修改之后重新计算
        /// <summary>
        /// Recalculates totals after an edit only while the formula switch is on, and only for
        /// sheets tagged 21402001 or 21401001; edits on other sheets trigger nothing here.
        /// </summary>
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            if (tsbFormula.Checked)
            {
                if ((int)this.fpSpread1.ActiveSheet.Tag == 21402001)
                {
                    TotalSheet21402001();
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 21401001)
                {
                    TotalSheet21401001();
                }
            }
        }
        /// <summary>
        /// Flips the review button and shows the second panel of ReviewSplitContainer exactly when
        /// the button ends up checked.
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            ReviewButton.Checked = !ReviewButton.Checked;
            ReviewSplitContainer.Panel2Collapsed = !ReviewButton.Checked;
        }
        #endregion
        #region 公式
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // The open cell edit is ended first so its value is committed before the formula state
            // changes; setting Checked raises the button's CheckedChanged event.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
        }
        /// <summary> 操作公式开关 </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The switch state is written for the active sheet's tag before EnableFormula applies
            // it to that sheet; red text marks the on state.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }
        #endregion
        #region 读取excel封装
        //excel导入
        private void ExcelImport()
        {
            // Only .xls files are offered, which matches the HSSF workbook reader used below; the
            // first worksheet of the file is the one read.
            OpenFileDialog d = new OpenFileDialog();
            d.Filter = "Excel 文件(*.xls)|*.xls";

            if (d.ShowDialog() == DialogResult.OK)
            { // 根据路径通过已存在的excel来创建HSSFWorkbook，即整个excel文档
                // The file is opened read-only. The target cells are chosen by the active sheet's
                // Tag, and a tag with no block below copies nothing.
                FileStream file = new FileStream(d.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook hssfworkbook = new HSSFWorkbook(file);
                HSSFSheet sheet = (HSSFSheet)hssfworkbook.GetSheetAt(0);//取0号sheet
                //根据报表的tag来判断是那个报表
                #region 年度---(财务报表)小企业会计准则
                if ((int)fpSpread1.ActiveSheet.Tag == 911)
                {
                    // For tag 911, workbook rows 5 to 36 fill the same spreadsheet rows.
                    // Spreadsheet columns 2 and 3 take the entries at positions 3 and 4 of the
                    // row's Cells list, and cells showing "--" are left as they are.
                    for (int i = 5; i <= 36; i++)
                    {
                        HSSFRow row = (HSSFRow)sheet.GetRow(i);
                        for (int k = 2; k <= 3; k++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, k].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, k].Text = HSSFOp.GetCellString(row.Cells[k + 1]);
                            }
                        }
                    }
                    // A log entry records the import once the rows are copied.
                    new Common.Public.PublicInfo().AddOprLog("财务报表-小企业-利润表-导入数据");
                }
                // Tag 912 uses rows 6 to 29 with the same one-position shift between spreadsheet
                // column and Cells position.
                if ((int)fpSpread1.ActiveSheet.Tag == 912)
                {
                    for (int i = 6; i <= 29; i++)
                    {
                        HSSFRow row = (HSSFRow)sheet.GetRow(i);
                        for (int k = 2; k <= 3; k++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, k].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, k].Text = HSSFOp.GetCellString(row.Cells[k + 1]);
                            }
                        }
                    }
                    new Common.Public.PublicInfo().AddOprLog("财务报表-小企业-现金流量表-导入数据");
                }
                // Tag 913 copies two column pairs, 2-3 and 6-7, over rows 6 to 36 with no shift:
                // column k takes the entry at position k of the row's Cells list.
                if ((int)fpSpread1.ActiveSheet.Tag == 913)
                {
                    for (int i = 6; i <= 36; i++)
                    {
                        HSSFRow row = (HSSFRow)sheet.GetRow(i);
                        for (int k = 2; k <= 3; k++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, k].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, k].Text = HSSFOp.GetCellString(row.Cells[k]);
                            }
                        }
                        for (int k = 6; k <= 7; k++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, k].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, k].Text = HSSFOp.GetCellString(row.Cells[k]);
                            }
                        }
                    }
                    new Common.Public.PublicInfo().AddOprLog("财务报表-小企业-资产负债表-导入数据");
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 21401001)
                {
                    string xm_dm = "";
                    for (int i = 10; i <= 11; i++)
                    {

                        HSSFRow row = (HSSFRow)sheet.GetRow(i);
                    }
                    new Common.Public.PublicInfo().AddOprLog("财务报表-小企业-资产负债表-导入数据");
                }
                #endregion
            }
        }
        /// <summary>
        /// Any exception from the import, such as a row or cell the workbook lacks, ends in one
        /// generic warning; the exception itself is not shown.
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！");
            }
        }

        /// <summary>
        /// Only tags 911, 912 and 913 have a template name. Any other tag throws before the dialog
        /// opens, and tsbExcelDownload_Click shows that exception's message.
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog d = new SaveFileDialog();
            d.Filter = "Excel 文件(*.xls)|*.xls";

            // The file content is this fixed text encoded with the system default code page, the
            // same for each of the three tags.
            byte[] bt = System.Text.Encoding.Default.GetBytes("财务报表-保险类-下载模板");
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 911:
                    d.Title = d.FileName = "财务报表-小企业-利润表";
                    break;
                case 912:
                    d.Title = d.FileName = "财务报表-小企业-现金流量表";
                    break;
                case 913:
                    d.Title = d.FileName = "财务报表-小企业-资产负债表";
                    break;
                default:
                    throw new Exception("表代号错误");
            }

            if (d.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create replaces an existing file of the same name.
                FileStream f = new FileStream(d.FileName, FileMode.Create, FileAccess.Write);
                f.Write(bt, 0, bt.Length);
                f.Close();
            }
        }
        //excel导出
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// Fills the display-only columns after data binding. Each bound item must be a
        /// TS_SB_SBReport with a set TS_BB_BXX, since the as-cast result is used without a check;
        /// the label has the form BJC(BSM).
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < this.ReportInfoGrid.Rows.Count; i++)
            {
                TS_SB_SBReport m = this.ReportInfoGrid.Rows[i].DataBoundItem as TS_SB_SBReport;
                //显示表别
                this.ReportInfoGrid.Rows[i].Cells[this.colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", m.TS_BB_BXX.BJC, m.TS_BB_BXX.BSM);
                // Required reports get a check mark and the rest a blank; unsaved rows then get a
                // red cross and saved rows a check mark.
                if (m.IsMust)
                {
                    this.ReportInfoGrid.Rows[i].Cells[this.colIsMust.Name].Value = "√";
                }
                else
                {
                    this.ReportInfoGrid.Rows[i].Cells[this.colIsMust.Name].Value = "";
                }
                if (m.IsSaved)
                {
                    this.ReportInfoGrid.Rows[i].Cells[this.colIsSaved.Name].Value = "√";
                }
                else
                {
                    this.ReportInfoGrid.Rows[i].Cells[this.colIsSaved.Name].Value = "×";
                    this.ReportInfoGrid.Rows[i].Cells[this.colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        #region 最大化最小化
        /// <summary>
        /// Toggles full screen for this form through the helper, which also receives the button.
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            Pelbevio.eTax.OnlineDeclare.ClassLib.FullScreenForm.FullUnFull(this, this.tsbFullScreen);
        }
        private void frmOD_CW_XQY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape runs the same toggle as the button, so it switches in either direction, not
            // only out of full screen.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }
        #endregion
        #region UpdateSBState() 更新申报状态 页面接口,在SaveFjb时执行
        /// <summary>
        /// 更新申报状态 页面接口
        /// 在SaveFjb时执行
        /// </summary>
        public void UpdateSBState()
        {
            // The period passed to DeclareLocked follows CW_YJNBZ: 1 gives MonthString, 2
            // SeasonString, 3 YearString, and any other value falls back to MonthString.
            switch (Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    Pelbevio.eTax.TaxService.ClassLib.FpSOperater.DeclareLocked(this.fpSpread1, "4", Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.MonthString);
                    break;
                case 2:
                    Pelbevio.eTax.TaxService.ClassLib.FpSOperater.DeclareLocked(this.fpSpread1, "4", Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.SeasonString);
                    break;
                case 3:
                    Pelbevio.eTax.TaxService.ClassLib.FpSOperater.DeclareLocked(this.fpSpread1, "4", Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.YearString);
                    break;
                default:
                    Pelbevio.eTax.TaxService.ClassLib.FpSOperater.DeclareLocked(this.fpSpread1, "4", Pelbevio.eTax.TaxService.ClassLib.TS_SB_Date.MonthString);
                    break;
            }
        }
        #endregion
        /// <summary>
        /// Ends any open edit, returns when no sheet is active, then calls the add-line method
        /// matching the active sheet's Tag; other tags add nothing.
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            // The null check sits before the Tag casts, which could not run without an active
            // sheet.
            if (this.fpSpread1.ActiveSheet == null)
            {
                return;
            }
            if ((int)this.fpSpread1.ActiveSheet.Tag == 21401001)
            {
                AddLine_TS_CCS21401001();
            }
            if ((int)this.fpSpread1.ActiveSheet.Tag == 21401002)
            {
                AddLine_TS_CCS21401002();
            }
            if ((int)this.fpSpread1.ActiveSheet.Tag == 21401003)
            {
                AddLine_TS_CCS21401003();
            }
            if ((int)this.fpSpread1.ActiveSheet.Tag == 21402001)
            {
                AddLine_TS_CCS21402001();
            }
        }
        #region 添加行
        /// <summary>
        /// 添加行   每增加一行重新排序
        /// </summary>
        private void AddLine_TS_CCS21401001()
        {
            // Only the first sheet tagged 21401001 is changed, because the loop breaks after it.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == 21401001)
                {
                    FarPoint.Win.Spread.SheetView sheetview = this.fpSpread1.Sheets[i];
                    // The row is inserted above the last eight rows and then sits at RowCount-9.
                    // CopyRange copies the following row, RowCount-8, into it with styles, since
                    // dataOnly is false, and the loop then sets columns 1 onward of RowCount-8 to
                    // a space. Example: with 20 rows a row goes in at 12, the count becomes 21,
                    // row 13 is copied into row 12 and row 13 is blanked.
                    sheetview.AddRows(sheetview.RowCount - 8, 1);
                    sheetview.CopyRange(sheetview.RowCount - 8, 0, sheetview.RowCount - 9, 0, 1, sheetview.ColumnCount, false);
                    for (int j = 0; j < sheetview.ColumnCount - 1; j++)
                    {
                        sheetview.Cells[sheetview.RowCount - 8, j + 1].Text = " ";
                    }
                    break;
                }
            }
            // Writes 1 to RowCount-15 into column 0 of rows 8 onward of the active sheet; with 21
            // rows, rows 8 to 13 get 1 to 6. This relies on the active sheet being the one just
            // changed, which tsbAddLine_Click ensures by dispatching on its Tag.
            for (int i = 1; i < this.fpSpread1.ActiveSheet.RowCount - 14; i++)
            {
                this.fpSpread1.ActiveSheet.Cells[i + 7, 0].Text = i.ToString();
            }
        }
        /// <summary>
        /// Grows the active sheet by one row less than the number of matches found for this
        /// period's 21401001 records. Each record's hphm counts once if 21401002 has a row with
        /// that hphm, and once if 21401003 has a row whose cbdjh equals it.
        /// </summary>
        private void AddLine_TS_CCS21401001_tq()
        {
            // The period key passed to the BSY lookups comes from MonthString.
            string ls_year = TS_SB_Date.MonthString;
            int iRowCount = 0;
            string hphm = "";

            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == 21401001)
                {
                    // Rows are added to the active sheet, not to Sheets[i]; the loop only checks
                    // that some sheet carries tag 21401001.
                    FarPoint.Win.Spread.SheetView sheetview = this.fpSpread1.ActiveSheet;
                    // With no BSY entry for this company, table and period, or no records under
                    // its BXH, nothing is added and the loop goes on to any further sheet with the
                    // same tag.
                    TS_BB_BSY modelBxh = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.G3_djxh, 21401001, ls_year);
                    if (modelBxh != null)
                    {
                        IList<TS_CCS_21401001> List = BLLFactory.BLLInstance.CreateTS_CCS_21401001().GetModelList("BXH=" + modelBxh.BXH);
                        if (List.Count > 0)
                        {
                            // This loop visits every record of the list, and each one is
                            // checked against the other two tables.
                            for (int j = 0; j < List.Count; j++)
                            {
                                hphm = List[j].hphm.ToString();
                                TS_BB_BSY modelBxh_t1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.G3_djxh, 21401002, ls_year);
                                // Matches are searched by the hphm value alone, escaped for the
                                // quoted literal.
                                IList<TS_CCS_21401002> List_t1 = BLLFactory.BLLInstance.CreateTS_CCS_21401002().GetModelList("hphm='" + SqlText(hphm) + "'");
                                if (List_t1.Count > 0)
                                {
                                    iRowCount = iRowCount + 1;
                                }
                                TS_BB_BSY modelBxh_t2 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.G3_djxh, 21401003, ls_year);
                                IList<TS_CCS_21401003> List_t2 = BLLFactory.BLLInstance.CreateTS_CCS_21401003().GetModelList("cbdjh= '" + SqlText(hphm) + "'");
                                if (List_t2.Count > 0)
                                {
                                    iRowCount = iRowCount + 1;
                                }
                            }
                            // Example: three records with two matches in 21401002 and one in
                            // 21401003 give 3, minus 1, so two rows are added; with no matches the
                            // count becomes -1 and no rows are added.
                            iRowCount = iRowCount - 1;
                            for (int k = 0; k < iRowCount; k++)
                            {
                                sheetview.AddRows(sheetview.RowCount - 8, 1);
                                sheetview.CopyRange(sheetview.RowCount - 8, 0, sheetview.RowCount - 9, 0, 1, sheetview.ColumnCount, false);
                                // The number goes into row RowCount-8 as RowCount-15; with 21 rows
                                // that is row 13 numbered 6, matching the renumbering in
                                // AddLine_TS_CCS21401001.
                                sheetview.Cells[sheetview.RowCount - 8, 0].Text = (sheetview.RowCount - 15).ToString();
                            }
                            // Blanking happens once after all inserts, and only on row RowCount-8.
                            for (int j = 0; j < sheetview.ColumnCount - 1; j++)
                            {
                                sheetview.Cells[sheetview.RowCount - 8, j + 1].Text = " ";
                            }
                            // Returns after the first sheet whose records were found, so later
                            // sheets are not handled.
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same insert, copy and blank steps as AddLine_TS_CCS21401001 but without the
        /// break, so every sheet tagged 21401001 gets a row.
        /// </summary>
        private void AddLine_TS_CCS21401001_tj()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == 21401001)
                {
                    FarPoint.Win.Spread.SheetView sheetview = this.fpSpread1.Sheets[i];
                    sheetview.AddRows(sheetview.RowCount - 8, 1);
                    sheetview.CopyRange(sheetview.RowCount - 8, 0, sheetview.RowCount - 9, 0, 1, sheetview.ColumnCount, false);
                    for (int j = 0; j < sheetview.ColumnCount - 1; j++)
                    {
                        sheetview.Cells[sheetview.RowCount - 8, j + 1].Text = " ";
                    }
                }
            }
            // Numbering then runs on the active sheet only: rows 8 onward get 1 to RowCount-15.
            for (int i = 1; i < this.fpSpread1.ActiveSheet.RowCount - 14; i++)
            {
                this.fpSpread1.ActiveSheet.Cells[i + 7, 0].Text = i.ToString();
            }
        }
        /// <summary>
        /// 总表中添加行   每增加一行重新排序
        /// </summary>
        private void AddLine_TS_CCS21401002()
        {
            // For tag 21401002 the row goes in above the last row and then sits at RowCount-2. It
            // receives a copy of the last row, which is then blanked from column 1 on.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)this.fpSpread1.Sheets[i].Tag == 21401002)
                {
                    FarPoint.Win.Spread.SheetView sheetview = this.fpSpread1.Sheets[i];
                    sheetview.AddRows(sheetview.RowCount - 1, 1);
                    sheetview.CopyRange(sheetview.RowCount - 1, 0, sheetview.RowCount - 2, 0, 1, sheetview.ColumnCount, false);
                    for (int j = 0; j < sheetview.ColumnCount - 1; j++)
                    {
                        sheetview.Cells[sheetview.RowCount - 1, j + 1].Text = " ";
                    }
                    break;
                }
            }
            // Rows 3 onward get 1 to RowCount-3, and cell (1,3) receives that same count; with 11
            // rows, rows 3 to 10 are numbered 1 to 8 and cell (1,3) shows 8.
            for (int i = 1; i < this.fpSpread1.ActiveSheet.RowCount - 2; i++)
            {
                this.fpSpread1.ActiveSheet.Cells[i + 2, 0].Text = i.ToString();
            }
            this.fpSpread1.ActiveSheet.Cells[1, 3].Text = (this.fpSpread1.ActiveSheet.RowCount - 3).ToString();
        }
        #endregion
    }
}
