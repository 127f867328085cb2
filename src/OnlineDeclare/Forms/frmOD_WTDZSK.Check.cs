/*
 * Checks and saves the sheets of a spreadsheet form, telling the sheet kinds apart by the integer
 * in each sheet's Tag: the report sheet (委托代征税款报告表) and the detail sheet (委托代征税款明细报告表). Check_Data
 * checks required cells and code/amount pairs on either kind. For the detail sheet it also builds
 * one record per row, groups the records by taxpayer ID and applies the threshold rule for the VAT
 * tax base. Save_SB_All first activates every sheet, then runs Check_Data on each loaded sheet and
 * only then saves, so one failing sheet stops the whole save. SFCFWTDZSK separately looks for
 * duplicate relief codes in records already saved for the current month.
 */
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    using FarPoint.Win;
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    using Pelbevio.eTax.Common.Interface;
    using Pelbevio.eTax.Common.Model;
    using Pelbevio.eTax.Common.Public;
    using Pelbevio.eTax.Common.Utility;
    using Pelbevio.eTax.OnlineDeclare.BLLFactory;
    using Pelbevio.eTax.OnlineDeclare.ClassLib;
    using Pelbevio.eTax.OnlineDeclare.IBLL;
    using Pelbevio.eTax.OnlineDeclare.Model;
    using NPOI.HSSF.Record;
    using NPOI.HSSF.UserModel;
    using NPOI.SS.UserModel;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public partial class frmOD_WTDZSK : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// Returns false and shows a warning at the first broken rule, and true when the sheet
        /// passes or its Tag matches neither kind. Cells are read through their display Text, so a
        /// value counts only as it is shown in the grid.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // Commits any cell still being edited so that its new text is included in the Text
            // values read below.
            this.fpSpread1.StopCellEditing();
            if (((int) sv.Tag) == (int)EnumOD_BB_BXX.委托代征税款报告表)
            {
                // The report sheet checks rows 5 through RowCount - 8; for example, RowCount 20
                // checks rows 5 to 12, and the trailing rows are left out.
                for (int i = 5; i < (sv.RowCount - 7); i++)
                {
                    string text = sv.Cells[i, 3].Text.Trim();
                    string str2 = sv.Cells[i, 4].Text.Trim();
                    if (string.IsNullOrEmpty(text))
                    {
                        MessageEx.ShowWarnMsg("被代征人税款所属期起不能为空，请重新选择");
                        return false;
                    }
                    if (string.IsNullOrEmpty(str2))
                    {
                        MessageEx.ShowWarnMsg("被代征人税款所属期止不能为空，请重新选择");
                        return false;
                    }
                }
            }
            if (((int) sv.Tag) == (int)EnumOD_BB_BXX.委托代征税款明细报告表)
            {
                // The detail rows run from 4 through RowCount - 3; with RowCount 10 that is rows 4
                // to 7, so the last two rows are not validated.
                for (int j = 4; j < (sv.RowCount - 2); j++)
                {
                    string str3 = sv.Cells[j, 0].Text.Trim();
                    string str4 = sv.Cells[j, 7].Text.Trim();
                    string str5 = sv.Cells[j, 8].Text.Trim();
                    string str6 = sv.Cells[j, 9].Text.Trim();
                    string str7 = sv.Cells[j, 11].Text.Trim();
                    string str8 = sv.Cells[j, 12].Text.Trim();
                    string jmxzdm = sv.Cells[j, 17].Text.Trim();
                    // Column 19 (0x13) holds the relief amount and column 22 (0x16) the
                    // small-scale reduction amount; both are parsed to decimals so that they can
                    // be compared with zero.
                    decimal jmse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j, 0x13].Text);
                    string str10 = sv.Cells[j, 20].Text.Trim();
                    decimal xgmjze = OD_DataConvert.GetDecimalFromCellText(sv.Cells[j, 0x16].Text);
                    // An empty ID has length 0 and fails here, so the ID is always required; 15
                    // and 20 characters both pass.
                    if ((str3.Length < 15) || (str3.Length > 20))
                    {
                        // The message adds 1 to the zero-based index so it shows the row number
                        // the user sees.
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n第" + (j + 1) + "行被代征纳税人识别号长度必须为15位至20位，保存失败!");
                        return false;
                    }
                    if (string.IsNullOrEmpty(str4))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n第" + (j + 1) + "行所属行业不能为空，保存失败!");
                        return false;
                    }
                    if (string.IsNullOrEmpty(str5))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n第" + (j + 1) + "行征收项目为空，保存失败!");
                        return false;
                    }
                    if (string.IsNullOrEmpty(str6))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n第" + (j + 1) + "行征收品目不能为空，保存失败!");
                        return false;
                    }
                    if (string.IsNullOrEmpty(str7))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n第" + (j + 1) + "行税款所属期起不能为空，保存失败!");
                        return false;
                    }
                    if (string.IsNullOrEmpty(str8))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n第" + (j + 1) + "行税款所属期止不能为空，保存失败!");
                        return false;
                    }
                    // A code and its amount go together: a nonzero amount with no code in column
                    // 17 (or column 20 for the second pair) is rejected.
                    if (string.IsNullOrEmpty(jmxzdm) && (jmse != 0M))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n第" + (j + 1) + "行“减免性质代码”为空则“减免税额”必须为0，保存失败!");
                        return false;
                    }
                    if (string.IsNullOrEmpty(str10) && (xgmjze != 0M))
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n第" + (j + 1) + "行“增值税小规模纳税人减免性质代码”为空则“增值税小规模纳税人减征额”必须为0，保存失败!");
                        return false;
                    }
                    if (!string.IsNullOrEmpty(str5))
                    {
                        string str11 = "";
                        // Only the text before the first space is compared; a cell reading "30203
                        // …" yields "30203", and a cell with no space is used whole.
                        string[] strArray = str5.Split(new char[] { ' ' });
                        str11 = strArray[0];
                        List<string> list = new List<string> {
                        "10107",
                        "10109",
                        "10111",
                        "10110",
                        "10112",
                        "10118",
                        "30203",
                        "30216",
                        "30127"
                    };
                        // For an item code not on the list, any small-scale relief code or nonzero
                        // small-scale reduction is rejected.
                        if (!list.Contains(str11) && (!string.IsNullOrEmpty(str10) || (xgmjze != 0M)))
                        {
                            MessageEx.ShowWarnMsg(sv.SheetName + "：第" + (j + 1) + "行“征收项目”代码不是“10107, 10109, 10111, 10110, 10112, 10118, 30203, 30216, 30127”时“增值税小规模纳税人减免性质代码”必须为空，且“增值税小规模纳税人减征额”必须为0，保存失败");
                            return false;
                        }
                    }
                }
                // list2 collects a record for every detail row; list3 is refilled with one
                // taxpayer's records on each pass of the cross-row check.
                List<OD_WTDZSK_MXBGB> list2 = new List<OD_WTDZSK_MXBGB>();
                List<OD_WTDZSK_MXBGB> list3 = new List<OD_WTDZSK_MXBGB>();
                // k + 3 runs from row 4 through RowCount - 1, so the records include the two
                // trailing rows that the validation loop skipped.
                for (int k = 1; k < (sv.RowCount - 3); k++)
                {
                    OD_WTDZSK_MXBGB item = new OD_WTDZSK_MXBGB();
                    item.BDZNSRSBH = sv.Cells[k + 3, 0].Text.Trim();
                    item.BDZNSRMC = sv.Cells[k + 3, 1].Text.Trim();
                    item.BDZCBMC = sv.Cells[k + 3, 2].Text.Trim();
                    item.BDZCBSBH = sv.Cells[k + 3, 3].Text.Trim();
                    string str12 = BLLFactory.BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sv.Cells[k + 3, 4].Text).gjdm;
                    // Flag1 stores the country text and its looked-up code as "text|code", or an
                    // empty string when the cell is blank.
                    if (sv.Cells[k + 3, 4].Text != "")
                    {
                        item.Flag1 = sv.Cells[k + 3, 4].Text + "|" + BLLFactory.BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sv.Cells[k + 3, 4].Text).gjdm;
                    }
                    else
                    {
                        item.Flag1 = "";
                    }
                    item.Flag2 = sv.Cells[k + 3, 5].Text.Trim();
                    item.Flag3 = sv.Cells[k + 3, 6].Text.Trim();
                    item.SSHY = sv.Cells[k + 3, 7].Text.Trim();
                    // ZSXM and ZSPM are stored as "text|code"; the later Contains checks match on
                    // the text part.
                    item.ZSXM = sv.Cells[k + 3, 8].Text.Trim() + "|" + BLLFactory.BLLInstance.CreateOD_BB_DM_Zspm().GetModelMC(sv.Cells[k + 3, 8].Text).ZSXMDM;
                    item.ZSPM = sv.Cells[k + 3, 9].Text.Trim() + "|" + BLLFactory.BLLInstance.CreateOD_BB_DM_Zspm().GetModelMC(sv.Cells[k + 3, 9].Text).ZSPMDM;
                    item.ZSZM = sv.Cells[k + 3, 10].Text.Trim();
                    // The period start and end come from columns 11 and 12 and pass through
                    // OD_DataConvert before the month span is computed from them.
                    item.SKSSQQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[k + 3, 11].Text.Trim());
                    item.SKSSQZ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[k + 3, 12].Text.Trim());
                    item.JSYJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[k + 3, 13].Text.Trim()).ToString();
                    item.SL = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[k + 3, 14].Text.Trim()));
                    item.DWSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[k + 3, 15].Text.Trim()));
                    item.YNSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[k + 3, 0x10].Text.Trim()));
                    item.JMXZDM = sv.Cells[k + 3, 0x11].Text.Trim();
                    item.JMSXMC = sv.Cells[k + 3, 0x12].Text.Trim();
                    item.JMSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[k + 3, 0x13].Text.Trim()));
                    item.YJSK = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[k + 3, 0x17].Text.Trim()));
                    item.YDZSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[k + 3, 0x18].Text.Trim()));
                    item.YJDZSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(sv.Cells[k + 3, 0x19].Text.Trim()));
                    item.SYBZ = sv.Cells[k + 3, 0x1a].Text.Trim();
                    item.SYBH = sv.Cells[k + 3, 0x1b].Text.Trim();
                    item.SYZL = sv.Cells[k + 3, 0x1c].Text.Trim();
                    // Cells containing "--" leave Flag5, Flag6 and Flag7 unset instead of storing
                    // that text.
                    if (!sv.Cells[k + 3, 20].Text.Trim().Contains("--"))
                    {
                        item.Flag5 = sv.Cells[k + 3, 20].Text.Trim();
                    }
                    if (!sv.Cells[k + 3, 0x15].Text.Trim().Contains("--"))
                    {
                        item.Flag6 = sv.Cells[k + 3, 0x15].Text.Trim();
                    }
                    if (!sv.Cells[k + 3, 0x16].Text.Trim().Contains("--"))
                    {
                        item.Flag7 = sv.Cells[k + 3, 0x16].Text.Trim();
                    }
                    list2.Add(item);
                }
                // The taxpayer ID is read from row m, covering the same rows as the validation
                // loop above.
                for (int m = 4; m < (sv.RowCount - 2); m++)
                {
                    // Every record whose ID equals this row's ID is selected, so the same group is
                    // checked again for each row that repeats the ID.
                    string str13 = sv.Cells[m, 0].Text.Trim();
                    list3 = (from o in list2
                             where o.BDZNSRSBH == str13
                             select o).ToList<OD_WTDZSK_MXBGB>();
                    if (list3 != null)
                    {
                        OD_WTDZSK_MXBGB e2 = new OD_WTDZSK_MXBGB();
                        OD_WTDZSK_MXBGB e3 = new OD_WTDZSK_MXBGB();
                        OD_WTDZSK_MXBGB e4 = new OD_WTDZSK_MXBGB();
                        OD_WTDZSK_MXBGB e5 = new OD_WTDZSK_MXBGB();
                        // Each lookup takes the first record whose item text contains that name; a
                        // taxpayer with two VAT rows is judged only by the first one.
                        e2 = (from o in list3
                              where o.ZSXM.Contains("增值税")
                              select o).FirstOrDefault<OD_WTDZSK_MXBGB>();
                        e3 = (from o in list3
                              where o.ZSXM.Contains("地方教育附加")
                              select o).FirstOrDefault<OD_WTDZSK_MXBGB>();
                        e4 = (from o in list3
                              where o.ZSXM.Contains("城市维护建设税")
                              select o).FirstOrDefault<OD_WTDZSK_MXBGB>();
                        e5 = (from o in list3
                              where o.ZSXM.Contains("教育费附加")
                              select o).FirstOrDefault<OD_WTDZSK_MXBGB>();
                        if (e2 != null)
                        {
                            // The VAT row's JSYJ string is converted back to a decimal, giving the
                            // tax base that is compared with the thresholds.
                            decimal decimalFromCellText = OD_DataConvert.GetDecimalFromCellText(e2.JSYJ);
                            DateTime time = Convert.ToDateTime(e2.SKSSQQ);
                            DateTime time2 = Convert.ToDateTime(e2.SKSSQZ);
                            // The span counts calendar months between the start month and the end
                            // month and ignores days; a start in month 1 and an end in month 3 of
                            // one year gives 0 * 12 + 3 - 1 = 2.
                            int monthSpan = ((((time2.Year - time.Year) * 12) + time2.Month) - time.Month ) ;
                            bool flag2 = false;
                            // When the start and end are exactly the same, the threshold checks
                            // are skipped.
                            if (time2 == time)
                            {
                                flag2 = true;
                            }
                            else
                            {
                                flag2 = false;
                            }
                            if (!flag2)
                            {
                                // A span of 0 (start and end in one month but not equal) uses the
                                // 100000 threshold: a VAT base at or below it requires a zero base
                                // on the three surcharge rows that are present.
                                if ((monthSpan >= 0) && (monthSpan < 1))
                                {
                                    if (decimalFromCellText <= 100000M)
                                    {
                                        if (e3 != null)
                                        {
                                            decimal dfjyfjJsyj = OD_DataConvert.GetDecimalFromCellText(e3.JSYJ);
                                            if (dfjyfjJsyj != 0M)
                                            {
                                                MessageEx.ShowWarnMsg("被代征纳税人识别号" + str13 + "当征收项目为“增值税”行的计税依据<=100000时；同一税号征收项目为“地方教育附加”行的“计税依据”必须为0,请修改后重新保存");
                                                return false;
                                            }
                                        }
                                        if (e4 != null)
                                        {
                                            decimal cswhjssJsyj = OD_DataConvert.GetDecimalFromCellText(e4.JSYJ);
                                            if (cswhjssJsyj != 0M)
                                            {
                                                MessageEx.ShowWarnMsg("被代征纳税人识别号" + str13 + "当征收项目为“增值税”行的计税依据<=100000时；同一税号征收项目为“城市维护建设税”行的“计税依据”必须为0,请修改后重新保存");
                                                return false;
                                            }
                                        }
                                        if (e5 != null)
                                        {
                                            decimal jyfjJsyj = OD_DataConvert.GetDecimalFromCellText(e5.JSYJ);
                                            if (jyfjJsyj != 0M)
                                            {
                                                MessageEx.ShowWarnMsg("被代征纳税人识别号" + str13 + "当征收项目为“增值税”行的计税依据<=100000时；同一税号征收项目为“教育费附加”行的“计税依据”必须为0,请修改后重新保存");
                                                return false;
                                            }
                                        }
                                    }
                                }
                                else if ((monthSpan > 1) && (monthSpan < 3))
                                {
                                    if (decimalFromCellText <= 300000M)
                                    {
                                        if (e3 != null)
                                        {
                                            decimal dfjyfjJsyj = OD_DataConvert.GetDecimalFromCellText(e3.JSYJ);
                                            if (dfjyfjJsyj != 0M)
                                            {
                                                MessageEx.ShowWarnMsg("被代征纳税人识别号" + str13 + "当征收项目为“增值税”行的计税依据<=300000时；同一税号征收项目为“地方教育附加”行的“计税依据”必须为0,请修改后重新保存");
                                                return false;
                                            }
                                        }
                                        if (e4 != null)
                                        {
                                            decimal cswhjssJsyj = OD_DataConvert.GetDecimalFromCellText(e4.JSYJ);
                                            if (cswhjssJsyj != 0M)
                                            {
                                                MessageEx.ShowWarnMsg("被代征纳税人识别号" + str13 + "当征收项目为“增值税”行的计税依据<=300000时；同一税号征收项目为“城市维护建设税”行的“计税依据”必须为0,请修改后重新保存");
                                                return false;
                                            }
                                        }
                                        if (e5 != null)
                                        {
                                            decimal jyfjJsyj = OD_DataConvert.GetDecimalFromCellText(e5.JSYJ);
                                            if (jyfjJsyj != 0M)
                                            {
                                                MessageEx.ShowWarnMsg("被代征纳税人识别号" + str13 + "当征收项目为“增值税”行的计税依据<=300000时；同一税号征收项目为“教育费附加”行的“计税依据”必须为0,请修改后重新保存");
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached when no rule failed, or when the Tag is neither sheet kind.
            return true;
        }

        /// <summary>
        /// Collects the first 10 characters of every cell in rows fromRow to toRow - 1 and columns
        /// fromColumn to toColumn - 1 whose text is longer than 10 characters.
        /// </summary>
        private List<string> GetCodeList(SheetView sheet, int fromRow, int toRow, int fromColumn, int toColumn)
        {
            List<string> list = new List<string>();
            for (int i = fromRow; i < toRow; i++)
            {
                for (int j = fromColumn; j < toColumn; j++)
                {
                    // Blank cells and "--" placeholders are skipped, and texts of 10 characters or
                    // fewer are never added, so the result can be empty.
                    if ((sheet.Cells[i, j].Text != "") && (sheet.Cells[i, j].Text != "--"))
                    {
                        if (sheet.Cells[i, j].Text.Length > 10)
                        {
                            string str = sheet.Cells[i, j].Text.Substring(0, 10);
                            list.Add(str);
                        }
                    }
                }
            }
            if (list != null)
            {
                return list;
            }
            return null;
        }

        /// <summary>
        /// Returns true after warning when a row's taxpayer ID and relief code pair occurs more
        /// than once among the records already saved for this month; it returns false when nothing
        /// is saved or the sheet is not the detail sheet.
        /// </summary>
        private bool SFCFWTDZSK(SheetView sv)
        {
            string monthString = OD_SB_Date.MonthString;
            // Looks up the saved report header for the company's taxpayer number, the detail
            // report type and the current month; without one there is nothing to compare.
            OD_BB_BSY model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_BB_BXX.委托代征税款明细报告表, monthString);
            if ((model != null) && (((int) sv.Tag) == (int)EnumOD_BB_BXX.委托代征税款明细报告表))
            {
                // The saved detail records are fetched through the header's BXH, so the check runs
                // against stored data and not against the other sheet rows.
                IList<OD_WTDZSK_MXBGB> modelList = BLLFactory.BLLInstance.CreateOD_WTDZSK_MXBGB().GetModelList("BXH=" + model.BXH);
                List<OD_WTDZSK_MXBGB> list2 = new List<OD_WTDZSK_MXBGB>();
                int rowCount = sv.RowCount;
                // Rows 4 through RowCount - 3 are scanned. Column 17 is read here as the relief
                // code, as in the detail check above.
                for (int i = 1; i < (rowCount - 5); i++)
                {
                    string bDZNSRSBH = sv.Cells[i + 3, 0].Text.Trim();
                    string jMXZDM = sv.Cells[i + 3, 0x11].Text.Trim();
                    list2.Clear();
                    for (int j = 0; j < modelList.Count; j++)
                    {
                        // A record counts only when both the ID and the relief code equal this
                        // row's values exactly, including when both are empty.
                        if ((modelList[j].BDZNSRSBH == bDZNSRSBH) && (modelList[j].JMXZDM == jMXZDM))
                        {
                            list2.Add(modelList[j]);
                        }
                    }
                    // list2 is cleared for each row, so only the current row's matches are
                    // counted.
                    if (list2.Count > 1)
                    {
                        MessageEx.ShowWarnMsg("被代征纳税人识别号" + bDZNSRSBH + "减免性质代码有重复项");
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Works in three phases: it activates each sheet, then validates each loaded sheet, then
        /// saves each sheet by its kind. A validation failure returns before anything is saved.
        /// </summary>
        private void Save_SB_All()
        {
            frmProgress progress = new frmProgress();
            try
            {
                progress = new frmProgress
                {
                    Text = "正在保存报表..."
                };
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    // Progress is a whole-number percentage; with 4 sheets it reads 0, 25, 50 and
                    // 75.
                    progress.ProValue = (i * 100) / this.fpSpread1.Sheets.Count;
                    progress.Text = string.Format("正在保存“{0}”...", this.pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // Each sheet is made active in turn and the tab-click and sheet-changed
                        // handlers are run; an error on one sheet is logged and the loop moves on.
                        this.fpSpread1_SheetTabClick(null, null);
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        this.fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception exception)
                    {
                        Log.Error(exception);
                    }
                }
                progress.Close();
                for (int j = 0; j < this.fpSpread1.Sheets.Count; j++)
                {
                    // The file info is matched to the sheet by comparing its BDH with the sheet's
                    // Tag.
                    OD_XMLFileInfoEx ex = (from o in this.pubXMLFileLst
                                           where o.OD_BB_BXX.BDH == ((int) this.fpSpread1.Sheets[j].Tag)
                                           select o).FirstOrDefault<OD_XMLFileInfoEx>();
                    // Only sheets whose IsLoadData is set are validated; the first failing sheet
                    // is made active so the user lands on it, and the return skips both saving and
                    // the operation log.
                    if (ex.IsLoadData && !this.Check_Data(this.fpSpread1.Sheets[j]))
                    {
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[j];
                        return;
                    }
                }

                // A fresh progress form is created and shown for the save phase.
                progress = new frmProgress { ProValue = 0, Text = "正在保存报表..." };

                progress.Show();
                for (int j = 0; j < this.fpSpread1.Sheets.Count; j++)
                {
                    progress.ProValue = (j * 100) / this.fpSpread1.Sheets.Count;
                    progress.Text = string.Format("正在保存“{0}”...", this.fpSpread1.Sheets[j].SheetName);
                    // The save routine is chosen by Tag, so a sheet of another kind is saved by
                    // neither branch but still has its editing flag cleared.
                    if (((int) this.fpSpread1.Sheets[j].Tag) == (int)EnumOD_BB_BXX.委托代征税款报告表)
                    {
                        this.SaveOD_WTDZSK_BGB(this.fpSpread1.Sheets[j]);
                    }
                    if (((int) this.fpSpread1.Sheets[j].Tag) == (int)EnumOD_BB_BXX.委托代征税款明细报告表)
                    {
                        this.SaveOD_WTDZSK_MXBGB(this.fpSpread1.Sheets[j]);
                    }
                    // After saving, the sheet's editing flag in pubXMLFileLst is set to false.
                    FpSOperater.Write_IsEditing(this.pubXMLFileLst, (int) this.fpSpread1.Sheets[j].Tag, false);
                }
                progress.Close();
                this.Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception exception2)
            {
                // Any exception during the save phase closes the progress form, is logged and ends
                // in a single error message.
                progress.Close();
                Log.Error(exception2);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // The operation log is written after a successful save or after an exception, but not
            // when validation returned early.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("委托代征税款-全部保存数据");
        }


    }
}
