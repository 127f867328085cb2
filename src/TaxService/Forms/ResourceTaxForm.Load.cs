/*
 * Loads data into and checks the declaration sheets of a FarPoint Spread form whose class is split
 * across partial files. Load_SB_Data finds the sheet whose Tag equals a table number and requires
 * that table's entry in pubXMLFileLst to have its XML loaded. It then reapplies formulas through
 * FpSOperater and, on the first load only, fills the listing sheet for table 21099001 from
 * TS_CXS_FYXXCJB records. Check_Data runs only while tsbFormula is checked. It applies per-table
 * rules to the rows of the sheet it is given and stops at the first rule that fails. Both methods
 * share fpSpread1, pubXMLFileLst with its IsLoadXML and IsLoadData flags, and PublicInfo.Sys_Comp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_FCSY : Form, IFormState,ITS_SB_DeclareState
    {
        /// <summary>
        /// Loads table inBDH. The data fill happens once per table: a later call still reapplies
        /// formulas but returns before refilling rows, because the first call sets IsLoadData. It
        /// throws if the matching XML entry has not been loaded.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {

            #region 赋值工作表

            // If no sheet's Tag equals inBDH, sv1 stays this new SheetView, which was not taken
            // from fpSpread1.
            SheetView sv1 = new SheetView();
            // The scan does not stop at a match, so if several sheets carry the same tag, the last
            // one is used. Each Tag is unboxed to int, so a sheet whose Tag is null or not an int
            // throws here.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv1 = fpSpread1.Sheets[i];
                }
            }

            #endregion 赋值工作表

            #region 加载XML
            // Every entry with this BDH must have IsLoadXML set. The first one without it throws,
            // so formulas are never applied to a table whose XML is missing.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            #endregion 加载XML

            #region 加载公式
            // Because of the break and the return, only the first list entry with a matching BDH
            // is handled.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // Formulas are loaded before the IsLoadData test, so they are reapplied on
                    // every call, including repeat loads of a table whose data is already in
                    // place. The whole list and inBDH are passed, not the single entry.
                    FpSOperater.Load_FormulaEn(this.pubXMLFileLst, tsbFormula, fpSpread1,inBDH );
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        // The table was filled on an earlier call, so the listing fill below is
                        // skipped and the sheet keeps its current contents, including any user
                        // edits.
                        return;
                    }
                    else
                    {
                        // The flag is set before the fill below runs, so any later call returns
                        // early even if that fill did not finish.
                        pubXMLFileLst[i].IsLoadData = true;
                    }
                    break;
                }
            }
            #endregion 加载公式
           
            #region 房源信息

            // Only table 21099001 has a data-fill step here. Any other table stops after its
            // formulas.
            if (inBDH == 21099001)
            {
                LoadFCSY21099001(sv1);
            }
            #endregion 房源信息
        }

        #region 加载房源信息
        /// <summary>
        /// Fills the listing sheet with the company's records. The header cells and the row reset
        /// go to fpSpread1.ActiveSheet, while the record rows go to sv, so they reach the same
        /// sheet only when the active sheet is the tagged one. Data rows start at row 3. Column 13
        /// keeps each record's fyxxuuid, and column 15 holds a "0"/"1" flag that matches the button
        /// label in column 11.
        /// </summary>
        private void LoadFCSY21099001(SheetView sv)
        {
            // Header row 1 shows NSRSBH in column 3 and NSRMC in column 6, both from
            // PublicInfo.Sys_Comp.
            fpSpread1.ActiveSheet.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            // Shrinks the sheet to four rows by removing RowCount - 4 rows starting at row 3,
            // keeping rows 0 to 2 and the former last row. For example, 10 rows means rows 3 to 8
            // are removed, and old row 9 becomes row 3, which is reset below.
            if (fpSpread1.ActiveSheet.RowCount > 4)
            {
                fpSpread1.ActiveSheet.RemoveRows(3, fpSpread1.ActiveSheet.RowCount - 4);
            }

            //第3行
            fpSpread1.ActiveSheet.Cells[3, 1].Value = "1";
            // Resets the single template row 3: serial "1", blank text columns and area "0". This
            // is what a company with no records sees.
            fpSpread1.ActiveSheet.Cells[3, 2].Value = "";
            fpSpread1.ActiveSheet.Cells[3, 3].Text = "";
            fpSpread1.ActiveSheet.Cells[3, 4].Text = "";
            fpSpread1.ActiveSheet.Cells[3, 5].Text = "";
            fpSpread1.ActiveSheet.Cells[3, 6].Text = "";
            fpSpread1.ActiveSheet.Cells[3, 7].Text = "0";
            fpSpread1.ActiveSheet.Cells[3, 13].Text = "";

            IList<TS_CXS_FYXXCJB> FYXXCJB_IList;

            // Fetches the company's records whose djxh equals G3_djxh and whose yxbz is 'Y'. The
            // filter text is built by string concatenation and passed to GetModelList.
            FYXXCJB_IList = BLLInstance.CreateTS_CXS_FYXXCJB().GetModelList("djxh='" + PublicInfo.Sys_Comp.G3_djxh + "' and yxbz='Y'");
            if (FYXXCJB_IList.Count > 0)
            {
                // The loop below runs sv.RowCount - 3 times and reads FYXXCJB_IList[k] each time.
                // So the row count left by this call sets how many records are shown, and the list
                // must hold at least that many entries.
                AddRowsFromModelToSheet0();

                // Row k + 3 receives record k with serial k + 1. For example, a sheet of 5 rows
                // fills rows 3 and 4 from records 0 and 1.
                for (int k = 0; k < sv.RowCount - 3; k++)
                {
                    sv.Cells[k + 3, 1].Text = (k + 1).ToString(); //序号

                    // Each field is read with ToString(), so a null property on a record throws
                    // NullReferenceException and stops the fill part way.
                    sv.Cells[k + 3, 2].Text = FYXXCJB_IList[k].fybh.ToString();//房源编号
                    sv.Cells[k + 3, 3].Text = FYXXCJB_IList[k].fwcqzsh.ToString();//房屋产权证书号
                    sv.Cells[k + 3, 4].Text = FYXXCJB_IList[k].fcmc.ToString();
                    sv.Cells[k + 3, 5].Text = FYXXCJB_IList[k].fwzldz.ToString();//房屋坐落地址
                    // csqdsj goes through its string form into Convert.ToDateTime and is shown as
                    // a short date in the current culture. Text that cannot be parsed throws
                    // FormatException.
                    sv.Cells[k + 3, 6].Text = Convert.ToDateTime(FYXXCJB_IList[k].csqdsj.ToString()).ToShortDateString().ToString();
                    sv.Cells[k + 3, 7].Text = FYXXCJB_IList[k].jzmj.ToString();
                    sv.Cells[k + 3, 13].Text = FYXXCJB_IList[k].fyxxuuid.ToString();


                    // A new ButtonCellType is made for each row so that each row's button can
                    // carry its own label.
                    ButtonCellType btn_51 = new ButtonCellType();


                    // A null, empty or all-blank czrsj gives the button its first label and sets
                    // column 15 to "0". Any other value gives the second label and "1".
                    if (FYXXCJB_IList[k].czrsj == null || FYXXCJB_IList[k].czrsj.Trim() == "")
                    {
                        btn_51.Text = "义务终止";
                        sv.Cells[k + 3, 15].Text = "0";
                    }
                    else
                    {
                        btn_51.Text = "《义务已终止》";
                        sv.Cells[k + 3, 15].Text = "1";
                    }
                    // The button sits in column 11, so that column shows a button rather than a
                    // value.
                    sv.Cells[k + 3, 11].CellType = btn_51;
                }
            }
            else
            {
                // With no records, the template row keeps serial "1", written again through sv.
                sv.Cells[3, 1].Text = "1";
            }
        }
        #endregion

        /// <summary>
        /// Returns true when every rule passes, when tsbFormula is unchecked, or when the sheet's
        /// tag matches none of the handled tables. Otherwise it shows a warning with
        /// MessageEx.ShowWarnMsg at the first failing rule and returns false, leaving later rows
        /// unchecked. Column names for messages come from header row 4 for tables 20701001 and
        /// 20702001, and from row 5 for the rest.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            #region 检查并停止编辑
            // Commits any cell still in edit mode so that the checks below read its latest text.
            fpSpread1.StopCellEditing();
            #endregion

            string s_columnname;//列名称
            string s_zspm_dm;//征收品目
            string s_zszm_dm;//征收子目
            
            decimal s_sjse = 0;//税额
            decimal jmbl_num = 0;//
            decimal s_ynse = 0;//应纳税额

            #region 关联码表
            // Code lists used by tables 20703002 and 20703003. They are searched with IndexOf, so
            // a code counts as listed if it occurs anywhere inside the list text.
            string ysp_mb = Get_xmlcode("zys_zspm_cj");
            string yk_mb = Get_xmlcode("zys_zspm_ykjk");
            string jk_mb = Get_xmlcode("zys_zszm_cj");
            #endregion 
            // When tsbFormula is unchecked, no check runs and the method returns true.
            if (tsbFormula.Checked)
            {
                #region 20701001

                // Checks rows 7 through RowCount - 7 inclusive. For example, 20 rows gives rows 7
                // to 13, and fewer than 14 rows gives none.
                if ((int)sv.Tag == 20701001)
                {
                    ///检查
                    for (int i = 7; i <= sv.RowCount - 7; i++)
                    {
                        #region 序号
                        s_columnname = sv.Cells[4, 1].Text;
                        // Messages identify the row by the text in its column 0, not by its index.
                        string s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                        if (sv.Cells[i, 1].Text == "" || sv.Cells[i, 1].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", s_message);
                            return false;
                        }
                        #endregion

                        #region 计税依据
                        s_columnname = sv.Cells[4, 6].Text;
                        s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空，请核实！";

                        // Column 6 is required only when the code in column 1 equals 101070304.
                        // The code is read from Value, so a cell whose Value is null throws here.
                        string validitemcode2 = sv.Cells[i, 1].Value.ToString().Trim();
                        if (validitemcode2 == "101070304")                        {
                            if (sv.Cells[i, 6].Text == "" || sv.Cells[i, 6].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", s_message);
                                return false;
                            }
                        }
                        #endregion

                        #region 适用税额
                        s_columnname = sv.Cells[4, 8].Text;
                        s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                        if (sv.Cells[i, 8].Text == "" || sv.Cells[i, 8].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", s_message);
                            return false;
                        }
                        #endregion

                        #region 本期应纳税额
                        s_columnname = sv.Cells[4, 10].Text;
                        s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                        if (sv.Cells[i, 10].Text == "" || sv.Cells[i, 10].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", s_message);
                            return false;
                        }
                        #endregion
                        #region 减免性质
                        // A message is built for column 14, but no check uses it; the next block
                        // overwrites s_message.
                        s_columnname = sv.Cells[4, 14].Text;
                        s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                        #endregion

                        #region 减免性质、本期减免税额、减征比例关系校验
                        // GetDecimalFromCellText turns cell text into a number: column 12 is the
                        // relief amount and column 11 the ratio.
                        s_sjse = TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);//本期减免税额 
                        jmbl_num = TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text);//本期减免比例

                        string s1 = sv.Cells[i, 14].Text.Trim();//s1 为减免性质代码
                        if (s1 == null)
                        {
                            s1 = "";
                        }
                        // If any one of code, amount or ratio is present, all three must be, and
                        // the amount must not exceed column 10. For example, an empty code with
                        // amount 50 fails the first test. Code present, amount 50, ratio 0.5 and
                        // column 10 at 40 fails the last test.
                        if (s1 != "" || s_sjse > 0 || jmbl_num > 0)
                        {
                            if (s1 == "")
                            {
                                s_message = "第" + sv.Cells[i, 0].Text + "行,列名称 减免性质代码 ，不能为空，请核实！";
                                MessageEx.ShowWarnMsg("系统提示", s_message);
                                return false;
                            }
                            if (s_sjse == 0)
                            {
                                s_message = "第" + sv.Cells[i, 0].Text + "行,列名称 本期减免税额 ，不能为空，请核实！";
                                MessageEx.ShowWarnMsg("系统提示", s_message);
                                return false;
                            }
                            if (jmbl_num == 0)
                            {
                                s_message = "第" + sv.Cells[i, 0].Text + "行,列名称 减征比例 ，不能为空，请核实！";
                                MessageEx.ShowWarnMsg("系统提示", s_message);
                                return false;
                            }

                            if (s_sjse > TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text))
                            {
                                s_message = "第" + sv.Cells[i, 0].Text + "行,减免税额不能大于本期应纳税额，请核实！";
                                MessageEx.ShowWarnMsg("系统提示", s_message);
                                return false;
                            }

                        }
                        #endregion
                    }
                }
                #endregion

                #region 20702001
                // Same row range as 20701001. Columns 1, 5 and 7 are always required.
                if ((int)sv.Tag == 20702001)
                {
                    for (int i = 7; i <= sv.RowCount - 7; i++)
                    {
                        s_columnname = sv.Cells[4, 1].Text;
                        string s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                        if (sv.Cells[i, 1].Text == "" || sv.Cells[i, 1].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", s_message);
                            return false;
                        }

                        s_columnname = sv.Cells[4, 5].Text;
                        s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                        if (sv.Cells[i, 5].Text == "" || sv.Cells[i, 5].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", s_message);
                            return false;
                        }

                        s_columnname = sv.Cells[4, 7].Text;
                        s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                        if (sv.Cells[i, 7].Text == "" || sv.Cells[i, 7].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", s_message);
                            return false;
                        }

                        s_columnname = sv.Cells[4, 11].Text;
                        s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                        // Column 11 is required only when column 10 is greater than 0.
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text) > 0)
                        {
                            if (sv.Cells[i, 11].Text == "" || sv.Cells[i, 11].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", s_message);
                                return false;
                            }
                        }

                        s_columnname = sv.Cells[4, 13].Text;
                        s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                        // This check and the next tie columns 11 and 13 together. A positive
                        // column 11 needs column 13 filled, and a filled column 13 needs a
                        // non-zero column 11.
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text) > 0)
                        {
                            if (sv.Cells[i, 13].Text == "" || sv.Cells[i, 13].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", s_message);
                                return false;
                            }
                        }

                        s_columnname = sv.Cells[4, 11].Text;
                        s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                        if (sv.Cells[i, 13].Text.Trim() != "" && sv.Cells[i, 13].Text != null)
                        {
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text) == 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", s_message);
                                return false;
                            }
                        }

                        // Column 11 must not exceed column 8. The message reuses the
                        // relief-exceeds-tax wording.
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text) > TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text))
                        {
                            s_message = "第" + sv.Cells[i, 0].Text + "行,减免税额不能大于本期应纳税额，请核实！";
                            MessageEx.ShowWarnMsg("系统提示", s_message);
                            return false;
                        }
                    }
                }
                #endregion

                #region 20703001
                // This table numbers rows in messages as i + 1, the one-based sheet row; for
                // example, i = 7 shows "8". Column names come from header row 5.
                if ((int)sv.Tag == 20703001)
                {
                    for (int i = 7; i <= sv.RowCount - 7; i++)
                    {
                        s_columnname = sv.Cells[5, 0].Text;
                        string s_message = "第" + (i + 1).ToString() + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                        if (sv.Cells[i, 0].Text == "" || sv.Cells[i, 0].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", s_message);
                            return false;
                        }

                        s_columnname = sv.Cells[5, 6].Text;
                        s_message = "第" + (i + 1).ToString() + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                        if (sv.Cells[i, 6].Text == "" || sv.Cells[i, 6].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", s_message);
                            return false;
                        }

                        s_columnname = sv.Cells[5, 7].Text;
                        s_message = "第" + (i + 1).ToString() + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                        if (sv.Cells[i, 7].Text == "" || sv.Cells[i, 7].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", s_message);
                            return false;
                        }

                        // The amount in column 8 must not exceed the tax in column 7.
                        s_sjse = TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                        s_ynse = TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                        if (s_sjse > s_ynse)
                        {
                            s_message = "第" + (i + 1).ToString() + "行,减免税额不能大于本期应纳税额，请核实！";
                            MessageEx.ShowWarnMsg("系统提示", s_message);
                            return false;
                        }
                    }
                }
                #endregion

                #region 20703002
                // Checks rows 7 through RowCount - 2, which leaves only the last row out. For
                // example, 12 rows gives rows 7 to 10.
                if ((int)sv.Tag == 20703002)
                {
                    for (int i = 7; i <= sv.RowCount - 2; i++)
                    {
                        s_columnname = sv.Cells[5, 1].Text;
                        string s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                        if (sv.Cells[i, 1].Text == "" || sv.Cells[i, 1].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", s_message);
                            return false;
                        }
                        // The item code comes from column 1's Value. A blank column 2 makes the
                        // subitem the literal text "null", and the query below compares ZSZM_DM
                        // with that text.
                        s_zspm_dm = sv.Cells[i, 1].Value.ToString();

                        s_columnname = sv.Cells[5, 2].Text;
                        s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                        if (sv.Cells[i, 2].Text == "" || sv.Cells[i, 2].Text == null)
                        {
                            s_zszm_dm = "null";
                        }
                        else
                        {
                            s_zszm_dm = sv.Cells[i, 2].Value.ToString();
                        }

                        ITS_SFZRDXXB sfzrdxxb = BLLInstance.CreateTS_SFZRDXXB();
                        // Requires a TS_SFZRDXXB record for this djxh, item and subitem, plus the
                        // fixed filter terms. Single quotes in the codes are doubled. With no
                        // record, the column 2 message is shown.
                        IList<TS_SFZRDXXB> SFZRDXXB_IList = sfzrdxxb.GetModelList("DJXH= '" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSPM_DM = '" + s_zspm_dm.Replace("'", "''") + "' and ZSZM_DM='" + s_zszm_dm.Replace("'", "''") + "' and zsdlfs_dm='0' and yxbz='Y' and RDYXQQ>='2016-07-01'");
                        if (SFZRDXXB_IList == null || SFZRDXXB_IList.Count < 1)
                        {
                            MessageEx.ShowWarnMsg("系统提示", s_message);
                            return false;
                        }

                        s_columnname = sv.Cells[5, 10].Text;
                        s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                        if (sv.Cells[i, 10].Text == "" || sv.Cells[i, 10].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", s_message);
                            return false;
                        }

                        // && binds tighter than ||, so this branch is taken when the item is in
                        // neither ysp_mb nor yk_mb, or when column 2's value is not in jk_mb. Then
                        // column 15 is required. Otherwise column 9 is required and the sales
                        // pairs below are checked.
                        if (ysp_mb.IndexOf(s_zspm_dm) < 0 && yk_mb.IndexOf(s_zspm_dm) < 0 || jk_mb.IndexOf(sv.Cells[i, 2].Value.ToString().Trim()) < 0)
                        {
                            s_columnname = sv.Cells[5, 15].Text;
                            s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空或者与征收品目不匹配，请核实！";
                            if (sv.Cells[i, 15].Text == "" || sv.Cells[i, 15].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", s_message);
                                return false;
                            }
                        }
                        else
                        {
                            s_columnname = sv.Cells[5, 9].Text;
                            s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                            if (sv.Cells[i, 9].Text == "" || sv.Cells[i, 9].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", s_message);
                                return false;
                            }

                            s_message = "第" + sv.Cells[i, 0].Text + "行,原矿销售量>0，则 原矿销售额必须〉0，请核实！";
                            // A positive quantity needs a positive amount: column 11 pairs with
                            // column 3, and column 12 with column 4. For example, column 11 at 100
                            // with column 3 at 0 fails.
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text) > 0 && TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text) <= 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", s_message);
                                return false;
                            }

                            s_message = "第" + sv.Cells[i, 0].Text + "行,精矿销售量>0，则 精矿销售额必须〉0，请核实！";
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text) > 0 && TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text) <= 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", s_message);
                                return false;
                            }
                        }
                    }
                }
                #endregion

                #region 20703003
                // Same row range, lookup and pair checks as 20703002, but with a different test
                // for choosing between column 15 and column 9.
                if ((int)sv.Tag == 20703003)
                {
                    for (int i = 7; i <= sv.RowCount - 2; i++)
                    {
                        s_columnname = sv.Cells[5, 1].Text;
                        string s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                        if (sv.Cells[i, 1].Text == "" || sv.Cells[i, 1].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", s_message);
                            return false;
                        }
                        s_zspm_dm = sv.Cells[i, 1].Value.ToString();

                        s_columnname = sv.Cells[5, 2].Text;
                        s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空或者与征收品目不匹配，请核实！";
                        if (sv.Cells[i, 2].Text == "" || sv.Cells[i, 2].Text == null)
                        {
                            s_zszm_dm = "null";
                        }
                        else
                        {
                            s_zszm_dm = sv.Cells[i, 2].Value.ToString();
                        }

                        ITS_SFZRDXXB sfzrdxxb = BLLInstance.CreateTS_SFZRDXXB();
                        IList<TS_SFZRDXXB> SFZRDXXB_IList = sfzrdxxb.GetModelList("DJXH= '" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSPM_DM = '" + s_zspm_dm.Replace("'", "''") + "' and ZSZM_DM='" + s_zszm_dm.Replace("'", "''") + "' and zsdlfs_dm='0' and yxbz='Y' and RDYXQQ>='2016-07-01'");
                        if (SFZRDXXB_IList == null || SFZRDXXB_IList.Count < 1)
                        {
                            MessageEx.ShowWarnMsg("系统提示", s_message);
                            return false;
                        }

                        s_columnname = sv.Cells[5, 10].Text;
                        s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                        if (sv.Cells[i, 10].Text == "" || sv.Cells[i, 10].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", s_message);
                            return false;
                        }

                        // Column 15 is required when the item is not in ysp_mb, or when the column
                        // 2 value equals this single subitem code. Otherwise column 9 and the
                        // sales pairs are checked.
                        if (ysp_mb.IndexOf(s_zspm_dm) < 0 || sv.Cells[i, 2].Value.ToString().Trim() == "1010732992230001")
                        {
                            s_columnname = sv.Cells[5, 15].Text;
                            s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                            if (sv.Cells[i, 15].Text == "" || sv.Cells[i, 15].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", s_message);
                                return false;
                            }
                        }
                        else
                        {
                            s_columnname = sv.Cells[5, 9].Text;
                            s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                            if (sv.Cells[i, 9].Text == "" || sv.Cells[i, 9].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", s_message);
                                return false;
                            }

                            s_message = "第" + sv.Cells[i, 0].Text + "行,原矿销售量>0，则 原矿销售额必须〉0，请核实！";
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text) > 0 && TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text) <= 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", s_message);
                                return false;
                            }

                            s_message = "第" + sv.Cells[i, 0].Text + "行,精矿销售量>0，则 精矿销售额必须〉0，请核实！";
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text) > 0 && TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text) <= 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", s_message);
                                return false;
                            }
                        }
                    }
                }
                #endregion

                #region 20703004
                // Columns 1, 7, 9 and 10 are required for each row from 7 through RowCount - 2.
                if ((int)sv.Tag == 20703004)
                {
                    for (int i = 7; i <= sv.RowCount - 2; i++)
                    {
                        s_columnname = sv.Cells[5, 1].Text;
                        string s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                        if (sv.Cells[i, 1].Text == "" || sv.Cells[i, 1].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", s_message);
                            return false;
                        }

                        s_columnname = sv.Cells[5, 7].Text;
                        s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                        if (sv.Cells[i, 7].Text == "" || sv.Cells[i, 7].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", s_message);
                            return false;
                        }

                        s_columnname = sv.Cells[5, 9].Text;
                        s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                        if (sv.Cells[i, 9].Text == "" || sv.Cells[i, 9].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", s_message);
                            return false;
                        }

                        s_columnname = sv.Cells[5, 10].Text;
                        s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                        if (sv.Cells[i, 10].Text == "" || sv.Cells[i, 10].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", s_message);
                            return false;
                        }

                        // Column 10 must not be negative. The message reuses the column 10 name
                        // still held in s_columnname.
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text) < 0)
                        {
                            s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能小于0，请核实！";
                            MessageEx.ShowWarnMsg("系统提示", s_message);
                            return false;
                        }

                        // Column 8 is required only when column 10 is positive, so a zero column
                        // 10 leaves it optional.
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text) > 0)
                        {
                            s_columnname = sv.Cells[5, 8].Text;
                            s_message = "第" + (sv.Cells[i, 0].Text) + "行,列名称 " + s_columnname + " ，不能为空，请核实！";
                            if (sv.Cells[i, 8].Text == "" || sv.Cells[i, 8].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", s_message);
                                return false;
                            }
                        }
                    }
                }
                #endregion

            }

            // Reached when no rule failed, when formulas were off, or when the tag matched none of
            // the tables above.
            return true;
        }

    }
}
