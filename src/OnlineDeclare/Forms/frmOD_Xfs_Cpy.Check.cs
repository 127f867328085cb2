/*
 * Validates and saves the sheets of a spreadsheet-based tax return form, choosing the rules and
 * the save routine for each sheet by its integer Tag. Save_SB_All first walks every sheet through
 * the form's tab-click and sheet-change handlers, then runs Check_Data on each sheet whose
 * pubXMLFileLst entry is marked loaded, and only if all pass sends each sheet to its Tag's save
 * method. Check_Data stops at the first failing cell, shows a message and returns false.
 * SaveSheet1 and SaveSheet2 find or create the header record for their Tag and filing period,
 * refresh it, then replace its detail rows in one DeleteAddTran call. GetCodeList and SFCF collect
 * 10-character codes from a cell range and report whether any repeat.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.Common.IBLL;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Http4J;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win;
using System.Security.Cryptography.X509Certificates;
using Ionic.Zip;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_Xfs_Cpy : Form, IFormState, IOD_SB_DeclareState
    {
        #region 保存主附表、校验并执行进度条
        /// <summary>
        /// Applies the rules for the given sheet's Tag (211, 213, 215, 288, and 219 only while
        /// tsbFormula is checked) and returns false at the first failure after showing a message;
        /// tags with no rules return true. Tag 211 is tested in several separate blocks, so its
        /// missing invoice code, number and date are reported in that order, before any format
        /// errors.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // Commits the cell being edited so that the Text values read below include what the
            // user has just typed.
            fpSpread1.StopCellEditing();
            if ((int)sv.Tag == 211)
            {
                // Detail rows of sheet 211 start at row 5 and run to the last row; with 8 rows,
                // rows 5, 6 and 7 are checked.
                for (int i = 5; i <= sv.RowCount - 1; i++)
                {
                    if (sv.Cells[i, 2].Text == "")
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n发票代码没有填写数据，不能保存！");
                        return false;
                    }
                }
            }
            if ((int)sv.Tag == 211)
            {
                for (int i = 5; i <= sv.RowCount - 1; i++)
                {
                    if (sv.Cells[i, 3].Text == "")
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n发票号码没有填写数据，不能保存！");
                        return false;
                    }
                }
            }
            if ((int)sv.Tag == 213)
            {
                // The call gets start row 5, column 0 and RowCount-6 as its last argument; a false
                // result is reported as a missing taxable item name.
                if (!FpSOperater.IsCellEmpty(sv, 5, 0, sv.RowCount - 6))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n应税消费品名称没有填写数据，不能保存！");
                    return false;
                }
            }
            if ((int)sv.Tag == 215)
            {
                // Sheet 215's detail rows start at row 4, one row higher than sheet 213's, so
                // these calls use 4 and RowCount-5.
                if (!FpSOperater.IsCellEmpty(sv, 4, 0, sv.RowCount - 5))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n应税消费品名称没有填写数据，不能保存！");
                    return false;
                }
                if (!FpSOperater.IsCellEmpty(sv, 4, 1, sv.RowCount - 5))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n凭证类别没有填写数据，不能保存！");
                    return false;
                }
                for (int i = 4; i <= sv.RowCount - 1; i++)
                {
                    if (sv.Cells[i, 3].Text == "")
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n开票日期没有填写数据，不能保存！");
                        return false;
                    }
                }
            }
            if ((int)sv.Tag == 211)
            {
                for (int i = 5; i <= sv.RowCount - 1; i++)
                {
                    if (sv.Cells[i, 4].Text == "")
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n开票日期没有填写数据，不能保存！");
                        return false;
                    }
                }
            }
            if ((int)sv.Tag == 211)
            {
                // Format checks run only after every row has passed the emptiness checks above.
                // Each failure reopens cell editing on the sheet so the user can correct the
                // entry.
                if (!FP_Str_Check.IsFitRule(sv, 5, 8, sv.RowCount - 6))
                {
                    MessageEx.ShowInfoMsg("纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                    fpSpread1.StartCellEditing(null, false);
                    return false;
                }
                if (!FP_Str_Check.IsFitFPDM(sv, 5, 2, sv.RowCount - 6))
                {
                    MessageEx.ShowInfoMsg("发票代码长度为10到12之间，且只需要输入数字，请重新录入。");
                    fpSpread1.StartCellEditing(null, false);
                    return false;
                }
                if (!FP_Str_Check.IsFitFPHM(sv, 5, 3, sv.RowCount - 6))
                {
                    MessageEx.ShowInfoMsg("发票号码长度为8到10之间，且只需要输入数字，请重新录入。");
                    fpSpread1.StartCellEditing(null, false);
                    return false;
                }
            }

            #region 消费税委托加工报告表及附表1
            if ((int)sv.Tag == 288)
            {
                // The two helpers return the row indexes that bound the sections of this sheet.
                // The three loops below read only the rows strictly between these boundaries.
                int row1 = GetBQWTJGBGBIndex1();
                int row2 = GetBQWTJGBGBIndex2();

                #region 本期委托加工报告表1部分
                // Covers rows 6 to row1-3; with row1 = 10, i runs 1 to 2, so rows 6 and 7 are
                // checked.
                for (int i = 1; i <= row1 - 8; i++)
                {
                    // The format check is skipped when the ID cell is empty, so an empty ID is
                    // reported by the emptiness check below instead of a format message.
                    if (!FP_Str_Check.IsFitRule(sv, i + 5, 2, 1)&&!string.IsNullOrEmpty(sv.Cells[i + 5, 2].Text))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + "一、代收代缴税款情况部分“委托方纳税人识别号”纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                        return false;
                    }
                    if (string.IsNullOrEmpty(sv.Cells[i + 5, 0].Text))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + "一、代收代缴税款情况部分“委托方纳税人名称”不能为空");
                        return false;
                    }
                    if (string.IsNullOrEmpty(sv.Cells[i + 5, 2].Text))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + "一、代收代缴税款情况部分“委托方纳税人识别号”不能为空");
                        return false;
                    }
                    if (string.IsNullOrEmpty(sv.Cells[i + 5, 5].Text))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + "一、代收代缴税款情况部分“商品和服务税收分类编码”不能为空");
                        return false;
                    }
                    if (string.IsNullOrEmpty(sv.Cells[i + 5, 6].Text))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + "一、代收代缴税款情况部分“适用税率”不能为空");
                        return false;
                    }
                }
                #endregion

                #region 本期委托加工报告表2部分
                // Covers rows row1+2 to row2-2; with row1 = 10 and row2 = 16, i runs 1 to 3, so
                // rows 12, 13 and 14 are checked.
                for (int i = 1; i <= row2 - row1 - 3; i++)
                {
                    if (!FP_Str_Check.IsFitRule(sv, i + row1 + 1, 1, 1)&&!string.IsNullOrEmpty(sv.Cells[i + row1 + 1, 1].Text))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + "1.受托方代扣代缴税款情况部分“受托方扣缴义务人识别号”纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                        return false;
                    }
                    if (string.IsNullOrEmpty(sv.Cells[i + row1 + 1, 0].Text))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + "1.受托方代扣代缴税款情况部分“受托方扣缴义务人名称”纳税人识别号不能为空，请重新录入。");
                        return false;
                    }
                    if (string.IsNullOrEmpty(sv.Cells[i + row1 + 1, 1].Text))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + "1.受托方代扣代缴税款情况部分“受托方扣缴义务人识别号”不能为空，请重新录入。");
                        return false;
                    }
                    if (string.IsNullOrEmpty(sv.Cells[i + row1 + 1, 2].Text))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + "1.受托方代扣代缴税款情况部分“税收缴款书（代扣代收专用）号码”不能为空，请重新录入。");
                        return false;
                    }
                    if (string.IsNullOrEmpty(sv.Cells[i + row1 + 1, 3].Text))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + "1.受托方代扣代缴税款情况部分“税收缴款书（代扣代收专用）开具日期”不能为空，请重新录入。");
                        return false;
                    }
                    if (string.IsNullOrEmpty(sv.Cells[i + row1 + 1, 5].Text))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + "1.受托方代扣代缴税款情况部分“商品和服务税收分类编码”不能为空，请重新录入。");
                        return false;
                    }
                    if (string.IsNullOrEmpty(sv.Cells[i + row1 + 1, 6].Text))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + "1.受托方代扣代缴税款情况部分“适用税率”不能为空，请重新录入。");
                        return false;
                    }
                    if (string.IsNullOrEmpty(sv.Cells[i + row1 + 1, 7].Text))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + "1.受托方代扣代缴税款情况部分“委托加工收回数量”不能为空，请重新录入。");
                        return false;
                    }
                }
                #endregion

                #region   委托加工收回的应税消费品领用存情况部分
                // Covers rows row2+2 to RowCount-2; with row2 = 16 and 22 rows, i runs 1 to 3, so
                // rows 18, 19 and 20 are checked.
                for (int i = 1; i <= sv.RowCount - row2 - 3; i++)
                {
                    if (string.IsNullOrEmpty(sv.Cells[i + row2 + 1, 1].Text))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + "2.委托加工收回的应税消费品领用存情况部分“商品和服务税收分类编码”不能为空，请重新录入。");
                        return false;
                    }
                    if (string.IsNullOrEmpty(sv.Cells[i + row2 + 1, 2].Text))
                    {
                        MessageEx.ShowInfoMsg(sv.SheetName + "2.委托加工收回的应税消费品领用存情况部分“适用税率”不能为空，请重新录入。");
                        return false;
                    }
                }
                #endregion
            }
            #endregion
            #region 检验消费税-工业印花申报表附表二
            // Sheet 219's checks run only while the formula option button is checked; otherwise
            // the sheet passes without them.
            if (tsbFormula.Checked)
            {
                if ((int)sv.Tag == 219)
                {
                    // The header cells sit in rows 3 to 5; the messages give 1-based row numbers,
                    // so row 3 appears as row 4.
                    if (sv.Cells[3, 6].Text == "" || sv.Cells[3, 6].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 4 + "行名称不能为空，请选择名称！");
                        return false;
                    }
                    if (sv.Cells[3, 17].Text == "" || sv.Cells[3, 17].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 4 + "行登记类别不能为空，请选择登记！");
                        return false;
                    }
                    if (sv.Cells[4, 18].Text == "" || sv.Cells[4, 18].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行身份证件类型不能为空，请选择身份证件类型！");
                        return false;
                    }
                    if (sv.Cells[4, 6].Text == "" || sv.Cells[4, 6].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行登记注册类型不能为空，请选择登记注册类型！");
                        return false;
                    }
                    if (sv.Cells[4, 14].Text == "" || sv.Cells[4, 14].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行所属行业不能为空，请选择所属行业！");
                        return false;
                    }
                    if (sv.Cells[4, 14].Text == "" || sv.Cells[4, 14].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行所属行业不能为空，请选择所属行业！");
                        return false;
                    }
                    if (sv.Cells[5, 6].Text == "" || sv.Cells[5, 6].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 6 + "行身份证件号码不能为空，请选择身份证件号码！");
                        return false;
                    }
                    if (sv.Cells[5, 15].Text == "" || sv.Cells[5, 15].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "第" + 6 + "行联系方式不能为空，请选择联系方式！");
                        return false;
                    }
                    // Detail rows run from row 10 to RowCount-7, which leaves the footer rows out.
                    // Messages report i+1 as the row number.
                    for (int i = 10; i <= sv.RowCount - 7; i++)
                    {
                        // A relief amount above zero in column 18 makes the relief code in column
                        // 15 required; a zero or empty relief amount leaves it optional.
                        if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text) > 0.00M)
                        {
                            if (sv.Cells[i, 15].Text == "" || sv.Cells[i, 15].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行减免性质代码不能为空，请选择减免性质代码！");
                                return false;
                            }
                        }
                        // Column 21 (paid) and column 18 (relief) may each be at most the payable
                        // amount in column 14. Each check applies only when its cell is filled in.
                        if (sv.Cells[i, 21].Text != "" && sv.Cells[i, 21].Text != null)
                        {
                            if (Convert.ToDecimal(sv.Cells[i, 21].Text.ToString()) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text))
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行本期已缴税（费）额不应大于本期应纳税（费）额");
                                return false;
                            }
                        }
                        if (sv.Cells[i, 18].Text != "" && sv.Cells[i, 18].Text != null)
                        {
                            if (Convert.ToDecimal(sv.Cells[i, 18].Text.ToString()) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text))
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "减免额必须小于等于本期应纳税（费）额");
                                return false;
                            }
                        }
                    }
                    // The choice in column 9 of row RowCount-6 must be set. A null value, a value
                    // that does not parse as an int, and a negative value such as -1 all bring the
                    // same prompt.
                    if (sv.Cells[sv.RowCount - 6, 9].Value == null)
                    {
                        MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                        return false;
                    }
                    try
                    {
                        if (int.Parse(sv.Cells[sv.RowCount - 6, 9].Value.ToString()) < 0)
                        {
                            MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                            return false;
                        }
                    }
                    catch
                    {
                        MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                        return false;
                    }
                }
            }
            #endregion

            return true;
        }
        //专门验证减免性质代码中判断是否有重复
        private List<string> GetCodeList(SheetView sheet, int fromRow, int toRow, int fromColumn, int toColumn)
        {
            // Scans rows fromRow to toRow-1 and columns fromColumn to toColumn-1, since both upper
            // bounds are exclusive. Empty cells and "--" placeholders are skipped, and each other
            // cell adds its first 10 characters.
            List<string> jmCodeList = new List<string>();
            for (int i = fromRow; i < toRow; i++)
            {
                for (int j = fromColumn; j < toColumn; j++)
                {
                    if (sheet.Cells[i, j].Text != "" && sheet.Cells[i, j].Text != "--" )
                    {
                            string str = sheet.Cells[i, j].Text.Substring(0, 10);//前面10位编码，后面为征收品目，暂时可以根据需求取编码为减免性质代码
                            jmCodeList.Add(str);
                    }
                }
            }
            if (jmCodeList != null) { return jmCodeList; } return null;
        }

        private bool SFCF(List<string> jmCodeList)
        {
            // Returns true only when some pair of entries in the list is equal; an empty list
            // returns false. Until the first match, count still equals the list size, so every
            // pair is scanned in order up to that match. The first duplicate pair is therefore
            // always found, and it lowers count below Count. For example, ["A","B","A"] matches at
            // i=0, j=2, count becomes 2, and the method returns true.
            int count = jmCodeList.Count;
            if (jmCodeList != null && jmCodeList.Count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    for (int j = i + 1; j < count; j++)
                    {
                        if (jmCodeList[i] == jmCodeList[j])
                        {
                            count--;
                        }
                    }
                }
                if (count < jmCodeList.Count)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 保存主附表
        /// </summary>
        private void Save_SB_All()
        {
            //更换方法使得依次迭代单个保存
            frmProgress pgBar = new frmProgress();

            // The validation return inside this try skips the operation log written after the
            // try/catch. A completed save and a caught exception both reach that log.
            try
            {

                // This first progress window is never shown; only its values are updated while the
                // sheets are visited.
                pgBar = new frmProgress()
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };
                // Makes each sheet active in turn by calling the form's tab-click and sheet-change
                // handlers directly. The bar label reads pubXMLFileLst[i], so the list must hold
                // an entry for each sheet, in sheet order. An exception on one sheet is logged and
                // the loop moves on to the next sheet.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    pgBar.ProValue = (i * 100) / fpSpread1.Sheets.Count;
                    pgBar.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex) { Log.Error(ex); }
                }
                pgBar.Close();

                // Only sheets whose pubXMLFileLst entry, matched on bdh against the sheet's Tag,
                // is marked IsLoadData are validated. The first sheet that fails is made active,
                // and the method returns before any sheet is saved.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    if (!pubXMLFileLst.FirstOrDefault(t => t.bdh == (int)fpSpread1.Sheets[i].Tag).IsLoadData) continue;
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }
                pgBar = new frmProgress()
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };
                pgBar.Show();


                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is the share of sheets already handled; with 4 sheets the bar shows
                    // 0, 25, 50 and 75.
                    pgBar.ProValue = (i * 100) / fpSpread1.Sheets.Count;
                    pgBar.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    // Each Tag calls its own save routine. A Tag not listed here is not saved, yet
                    // it is still marked as no longer editing below.
                    if ((int)fpSpread1.Sheets[i].Tag == 210) SaveSheet1(fpSpread1.Sheets[i]);//保存成品油消费纳税申报表
                    if ((int)fpSpread1.Sheets[i].Tag == 211) SaveSheet2(fpSpread1.Sheets[i]);//保存成品油销售明细表
                    if ((int)fpSpread1.Sheets[i].Tag == 212) SaveSheet3(fpSpread1.Sheets[i]);//保存成品油变动情况明细表
                    if ((int)fpSpread1.Sheets[i].Tag == 213) SaveSheet4(fpSpread1.Sheets[i]);//保存成品油减免税备案登记表
                    if ((int)fpSpread1.Sheets[i].Tag == 214) SaveSheet5(fpSpread1.Sheets[i]);//保存成品油减免税证明表
                    if ((int)fpSpread1.Sheets[i].Tag == 215) SaveSheet6(fpSpread1.Sheets[i]);//保存成品油发票查补登记表
                    if ((int)fpSpread1.Sheets[i].Tag == 217) SaveKCBGB(fpSpread1.Sheets[i]);//保存成品油库存变化表
                    if ((int)fpSpread1.Sheets[i].Tag == 216) SaveDKSKTZ(fpSpread1.Sheets[i]);//保存成品油代扣税款台账
                    if ((int)fpSpread1.Sheets[i].Tag == 218) Save_XF_Jmmxb(fpSpread1.Sheets[i]);//保存成品油减免税明细表
                    if ((int)fpSpread1.Sheets[i].Tag == 219) SaveOD_XF_Com_Fjsfb_CPY(fpSpread1.Sheets[i]);//保存城建税、教育费附加、地方教育附加税（费）申报表
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                pgBar.Close();
                this.Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                pgBar.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            Pelbevio.eTax.Common.Public.PublicInfo pubBasic = new Pelbevio.eTax.Common.Public.PublicInfo();
            pubBasic.AddOprLog("消费税-成品油-全部保存数据");
        }

        /// <summary>
        /// 保存成品油消费纳税申报表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet1(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;

            // The filing period key defaults to the month string. A configured filing frequency of
            // "30" switches it to the quarter string, and the same key is used to find or create
            // the header record.
            string ssrqq = OD_SB_Date.MonthString;//当期第一天
            //如果是按季度申报的
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.XSSM_SBPL) == "30")
            {
                ssrqq = OD_SB_Date.SeasonString;
            }

            //父表

            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 210, ssrqq);
            // When no header record exists for this taxpayer, table 210 and period, one is added
            // and then read back, so the code below works with the stored record and its BXH. If
            // the read-back still returns null, no detail rows are saved, but the operation log is
            // still written.
            if (model == null)
            {
                model = new OD_BB_BSY()
                 {
                     NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                     BDH = 210,
                     SSSQ = ssrqq,
                     LRSJ = DateTime.Now,
                     QSSJ = string.Empty,
                     JZSJ = string.Empty,
                     SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst,bdh)
                 };
                BLLInstance.CreateOD_BB_BSY().Add(model);
                model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 210, ssrqq);
            }
            if (model != null)
            {
                // The formula flag is copied from pubXMLFileLst and saved on every run, including
                // for a record that was just created.
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                //子表
                List<OD_XF_CPY_NSBB> rowlist = new List<OD_XF_CPY_NSBB>();
                for (int i = 1; i <= 19; i++)
                {
                    OD_XF_CPY_NSBB nsbbModel = new OD_XF_CPY_NSBB();
                    nsbbModel.BXH = model.BXH;
                    nsbbModel.LC = i;
                    if (i < 8)
                    {
                        nsbbModel.XSSL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i * 3 + 4, 2].Text);//销售数量
                        nsbbModel.YNSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i * 3 + 4, 3].Text);//应纳税额
                        nsbbModel.PMDM = sheet.Cells[i * 3 + 4, 4].Text.Trim();//品目代码
                        nsbbModel.SL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i * 3 + 4, 1].Text.Trim());//税率：用于存放适用的税率
                    }
                    else if (i == 8)
                    {
                        nsbbModel.XSSL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[26, 2].Text);//销售数量
                        nsbbModel.YNSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[26, 3].Text);//应纳税额

                    }
                    else
                    {
                        nsbbModel.XSSL = 0;//销售数量
                        nsbbModel.YNSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 18, 2].Text);//应纳税额
                    }

                    fpSpread1.StopCellEditing();

                    rowlist.Add(nsbbModel);
                }

                // Passes the header's BXH with the full list so that call can replace the stored
                // lines for this header in one transaction.
                BLLInstance.CreateOD_XF_CPY_NSBB().DeleteAddTran(model.BXH, rowlist);
            }
            Pelbevio.eTax.Common.Public.PublicInfo pubBasic = new Pelbevio.eTax.Common.Public.PublicInfo();
            pubBasic.AddOprLog("消费税-成品油-消费纳税申报表-保存数据");
        }

        /// <summary>
        /// 保存成品油销售明细表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet2(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;


            string ssrqq = OD_SB_Date.MonthString;//当期第一天
            //如果是按季度申报的
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.XSSM_SBPL) == "30")
            {
                ssrqq = OD_SB_Date.SeasonString;
            }

            //父表

            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 211, ssrqq);
            // Same find-or-create step as in SaveSheet1, keyed on table 211 and the same period
            // rule.
            if (model == null)
            {
                model = new OD_BB_BSY()
                 {
                     NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                     BDH = 211,
                     SSSQ = ssrqq,
                     LRSJ = DateTime.Now,
                     QSSJ = string.Empty,
                     JZSJ = string.Empty,
                     SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst,bdh)
                 };
                BLLInstance.CreateOD_BB_BSY().Add(model);
                model = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 211, ssrqq);
            }
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                //子表
                List<OD_XF_CPY_XSMXB> rowlist = new List<OD_XF_CPY_XSMXB>();
                for (int i = sheet.Rows.Count - 5, j = 1; j <= i; j++)
                {
                    OD_XF_CPY_XSMXB xsmxModel = new OD_XF_CPY_XSMXB()
                    {
                        BXH = model.BXH,
                        LC = j,
                        CPYMC = sheet.Cells[j + 4, 1].Text.ToString(),     //名称
                        FPDM = sheet.Cells[j + 4, 2].Text.ToString(),     //发票代码
                        FPHM = sheet.Cells[j + 4, 3].Text.ToString(),      //发票号码
                        KPRQ = sheet.Cells[j + 4, 4].Text.ToString(),   //开票日期
                        XL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 4, 5].Text),     //数量
                        XSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 4, 6].Text),        //金额
                        GHFNSRMC = sheet.Cells[j + 4, 7].Text.ToString(),   //购货方纳税人名称
                        GHFNSRSBH = sheet.Cells[j + 4, 8].Text.ToString() ,   //购货方纳税人识别号
                        BZ = sheet.Cells[j + 4, 9].Text.ToString()  //备注
                    };

                    // Cell editing is stopped again for each row before the record is added, as in
                    // SaveSheet1.
                    fpSpread1.StopCellEditing();
                    rowlist.Add(xsmxModel);
                }
                // Replaces the stored sales lines for this header with the rows just read, so rows
                // deleted from the sheet are removed from storage as well.
                BLLInstance.CreateOD_XF_CPY_XSMXB().DeleteAddTran(model.BXH, rowlist);
            }
            Pelbevio.eTax.Common.Public.PublicInfo pubBasic = new Pelbevio.eTax.Common.Public.PublicInfo();
            pubBasic.AddOprLog("消费税-成品油-成品油销售明细表-保存数据");
        }
        #endregion
    }
}
