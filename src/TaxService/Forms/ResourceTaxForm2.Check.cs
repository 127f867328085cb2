/*
 * Checks the rows of the resource tax schedule sheets before they are accepted, and only when the
 * catalogue-declaration toggle is on. The sheet's Tag selects one of six rule sets, and each rule
 * set walks the data rows top to bottom. The first failing cell shows a warning built from that
 * column's header text and returns false, so the user fixes one problem at a time. The coal sheets
 * also query registration records through the BLL factory and reject duplicate item/sub-item
 * pairs. The salt sheet checks each reduction code against the period held in periodStart and
 * periodEnd.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Http4J;
using FarPoint.Win.Spread.UndoRedo;
using System.Collections;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Security;
using System.Data.SqlClient;
using System.Linq;
using FarPoint.Win;
using FarPoint.Excel;
using Pelbevio.eTax.Common.Interface;
using NPOI.SS.Formula.Functions;
using Pelbevio.eTax.Common.DBUtility;


namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_ZYS : Form,ITS_SB_DeclareState, IFormState
    {
        //资源税-目录审核
        private bool Check_Data(SheetView sv)
        {
            // Ends any cell edit in progress first, so the Text reads below see what the user just
            // typed rather than the value from before the edit.
            fpSpread1.StopCellEditing();
            
            // msg is reused for every warning. Most checks first build it from the column title on
            // the header row and then test the cell, so the text shown names the column that
            // failed. sfe and sfze are reused by several sheets with different column meanings.
            string msg=""; string ss;string t_mslbdm_str;
            decimal hj_je = 0;decimal sfe = 0;decimal sfze = 0;

            // These hold the current row's item code and sub-item code on the two coal sheets.
            // They live at method scope but are reassigned on every row before they are read.
            string _zdpm = "";
            string _zdzm = "";

            //征收品目代码
            string xmldm_zspm_cj = Get_xmlcode("zys_zspm_cj");//原矿
            string xmldm_zspm_ykjk = Get_xmlcode("zys_zspm_ykjk");//油（气）

            string xmldm_zszm_cj = Get_xmlcode("zys_zszm_cj"); //原矿
            
            //启用目录申报
            if (tsbFormula.Checked)
            {
                //税源明细默认【税源明细表(B类)】 20701001
                if ((int)sv.Tag == (int)EnumChild.zys_syhsxkfby_sbb)
                {
                    // All checks sit inside the tsbFormula toggle. When it is unchecked, or the
                    // Tag matches none of the six sheet kinds, the method returns true without
                    // reading a cell. A null Tag makes the int cast throw. Data rows start at 7
                    // and stop at RowCount - 7. For example, with RowCount 20, rows 7 through 13
                    // are checked and the trailing rows are not.
                    for (int row = 7; row <= sv.RowCount - 7; row++)
                    {
                        #region Validate
                        // Row 4 holds the column titles on this sheet. The row number in the
                        // message is whatever column 0 displays, not the grid index.
                        msg = sv.Cells[4, 1].Text;
                        msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                        if (sv.Cells[row, 1].Text == "" || sv.Cells[row, 1].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", msg);
                            return false; 
                        }
                        msg = sv.Cells[4, 6].Text;
                        msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                        // Compares the cell's stored Value, trimmed, rather than its displayed
                        // Text. Column 1 has just passed the emptiness check.
                        ss = sv.Cells[row, 1].Value.ToString().Trim();
                        // Column 6 is required only for this single item code. Rows with any other
                        // code may leave it blank.
                        if (ss=="101070304")//稀土
                        { 
                            if (sv.Cells[row, 6].Text == "" || sv.Cells[row, 6].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", msg);
                                return false;
                            }
                        }
                        msg = sv.Cells[4, 8].Text;
                        msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                        if (sv.Cells[row, 8].Text == "" || sv.Cells[row, 8].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", msg);
                            return false;
                        }
                        msg = sv.Cells[4, 10].Text;
                        msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                        if (sv.Cells[row, 10].Text == "" || sv.Cells[row, 10].Text == null )
                        {
                            MessageEx.ShowWarnMsg("系统提示", msg);
                            return false;
                        }
                        msg = sv.Cells[4, 14].Text;
                        msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                        // Per the later messages, column 12 is the current reduction amount and
                        // column 11 is the reduction ratio. The three inner checks build their own
                        // messages with fixed titles in place of the header-based one above.
                        sfe = TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 12].Text);
                        sfze = TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 11].Text);
                        t_mslbdm_str = sv.Cells[row, 14].Text.Trim();
                        if (t_mslbdm_str == null)
                        {
                            t_mslbdm_str = "";
                        }
                        // The three reduction fields go together. If the code is filled or either
                        // number is above zero, the code must be present, both numbers must be
                        // nonzero, and the amount must not exceed column 10. For example, a blank
                        // code with column 12 = 500 fails on the code first. A row with a blank
                        // code and neither number above zero skips the block.
                        if (t_mslbdm_str != "" || sfe > 0||sfze>0)
                        {
                            //减免税额不为空，则减免性质代码不写,则提示请重新填写 20150629
                            if (t_mslbdm_str == "")
                            {
                                msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + "减免性质代码" + " ，不能为空，请核实！";
                                MessageEx.ShowWarnMsg("系统提示", msg);
                                return false;
                            }
                            if (sfe == 0)
                            {
                                msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + "本期减免税额" + " ，不能为空，请核实！";
                                MessageEx.ShowWarnMsg("系统提示", msg);
                                return false;
                            }
                            if (sfze == 0)
                            {
                                msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + "减征比例" + " ，不能为空，请核实！";
                                MessageEx.ShowWarnMsg("系统提示", msg);
                                return false;
                            }
                            // The comparison is strict. With column 10 = 1000, an amount of 1000
                            // passes and 1200 is rejected.
                            if (sfe > TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 10].Text))
                            {
                                msg = "第" + sv.Cells[row, 0].Text + "行,减免税额不能大于本期应纳税额，请核实！";
                                MessageEx.ShowWarnMsg("系统提示", msg);
                                return false;
                            }
                        }
                        #endregion
                    }
                }
                
                //土地和海洋矿产品税源明细默认【土地和海洋矿产品税源明细表】 20702001
                if ((int)sv.Tag == (int)EnumChild.zys_tdhhykcppasymxb_sb)
                {
                    // Same row range and header row as the B-class sheet, but the columns have
                    // different meanings on this sheet.
                    for (int row = 7; row <= sv.RowCount - 7; row++)
                    {
                        #region Validate
                        msg = sv.Cells[4, 1].Text;
                        msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                        if (sv.Cells[row, 1].Text == "" || sv.Cells[row, 1].Text == null )
                        {
                            MessageEx.ShowWarnMsg("系统提示", msg);
                            return false; 
                        }
                        msg = sv.Cells[4, 4].Text;
                        msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                        // The message is rebuilt from the column 5 title, and that column is the
                        // one tested next.
                        msg = sv.Cells[4, 5].Text;
                        msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                        if (sv.Cells[row, 5].Text == "" || sv.Cells[row, 5].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", msg);
                            return false;
                        }
                        msg = sv.Cells[4, 7].Text;
                        msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                        if (sv.Cells[row, 7].Text == "" || sv.Cells[row, 7].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", msg);
                            return false;
                        }
                        msg = sv.Cells[4, 11].Text;
                        msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                        // Column 11 becomes required only when column 10 holds a positive number.
                        // A zero or blank column 10 leaves it optional.
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 10].Text) > 0)
                        {
                            if (sv.Cells[row, 11].Text == "" || sv.Cells[row, 11].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", msg);
                                return false;
                            }
                        }
                        msg = sv.Cells[4, 13].Text;
                        msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                        //减免税额不为空，则减免性质代码不写,则提示请重新填写 20150629
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 11].Text) > 0)
                        {
                            if (sv.Cells[row, 13].Text == "" || sv.Cells[row, 13].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", msg);
                                return false;
                            }
                        }
                        msg = sv.Cells[4, 11].Text;
                        msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                        //减免税额不为空，则减免性质代码为空返回错误20150629
                        if (sv.Cells[row, 13].Text.Trim() != "" && sv.Cells[row, 13].Text != null)
                        {
                            // With this check, a row that has a reduction code but zero in column
                            // 11 is rejected, and the message names the column 11 title.
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 11].Text) == 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", msg);
                                return false;
                            }
                        }
                        // Column 11 may not exceed column 8. For example, 300 against 200 fails,
                        // while equal values pass.
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 11].Text) > TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 8].Text))
                        {
                            msg = "第" + sv.Cells[row, 0].Text + "行,减免税额不能大于本期应纳税额，请核实！";
                            MessageEx.ShowWarnMsg("系统提示", msg);
                            return false;
                        }
                        #endregion 
                    }
                }
                
                //页岩油资源税税源明细默认【页岩油资源税税源明细表】 20703001
                if ((int)sv.Tag == (int)EnumChild.zys_yyyzyssyxkfby_sb)
                {
                    // On this sheet, data starts at row 8 and the titles are on row 5. The
                    // reported row number is the grid index plus one, not column 0's text, so grid
                    // row 8 is reported as row 9.
                    for (int row = 8; row <= sv.RowCount - 7; row++)
                    {
                        #region Validate
                        msg = sv.Cells[5, 0].Text;
                        msg = "第" + (row + 1).ToString() + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                        if (sv.Cells[row, 0].Text == "" || sv.Cells[row, 0].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", msg);
                            return false;
                        }
                        msg = sv.Cells[5, 6].Text;
                        msg = "第" + (row + 1).ToString() + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                        if (sv.Cells[row, 6].Text == "" || sv.Cells[row, 6].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", msg);
                            return false;
                        }
                        msg = sv.Cells[5, 7].Text;
                        msg = "第" + (row + 1).ToString() + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                        if (sv.Cells[row, 7].Text == "" || sv.Cells[row, 7].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", msg);
                            return false;
                        }
                        sfe = TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 8].Text);
                        sfze = TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 7].Text);
                        // Here sfe is column 8 and sfze is column 7, unlike the B-class sheet. The
                        // row fails when column 8 is larger than column 7.
                        if (sfe > sfze)
                        {
                            msg = "第" + (row + 1).ToString() + "行,减免税额不能大于本期应纳税额，请核实！";
                            MessageEx.ShowWarnMsg("系统提示", msg);
                            return false;
                        }
                        #endregion
                    }
                }
                //煤炭资源税税源明细默认【煤炭资源税税源明细表】 20703002
                if ((int)sv.Tag == (int)EnumChild.zys_mtzyssyxkfby_sb)
                {
                    // The coal sheets check rows 7 through RowCount - 2 with titles on row 5, so
                    // only the last row is left out.
                    for (int row = 7; row <= sv.RowCount - 2; row++)
                    {
                        #region Validate
                        msg = sv.Cells[5, 1].Text;
                        msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                        if (sv.Cells[row, 1].Text == "" || sv.Cells[row, 1].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", msg);
                            return false;
                        }
                        // The item code must be non-empty by this point. A blank sub-item in
                        // column 2 is normalised to "" so that the query and the duplicate test
                        // treat it as a value.
                        _zdpm = sv.Cells[row, 1].Value.ToString();
                        msg = sv.Cells[5, 2].Text;
                        msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                        if (sv.Cells[row, 2].Text == "" || sv.Cells[row, 2].Text == null)
                        {
                            _zdzm = "";
                        }
                        else
                        {
                            _zdzm = sv.Cells[row, 2].Value.ToString();
                        }
                        // A new BLL object is created and one query is run for every data row, so
                        // the cost grows with the number of rows.
                        ITS_SFZRDXXB its_sfzrdxxb_bll = BLLInstance.CreateTS_SFZRDXXB();

                        // Looks for an active record (yxbz 'Y', zsdlfs_dm '0') for the logged-in
                        // taxpayer's djxh with exactly this item and sub-item. Single quotes in
                        // the codes are doubled before being placed in the filter text. The
                        // ZSPM_DM bound is compared as a string.
                        IList<TS_SFZRDXXB> sfzrdxbList = its_sfzrdxxb_bll.GetModelList("DJXH= '" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSPM_DM = '" + _zdpm.Replace("'", "''") + "' and ZSZM_DM='" + _zdzm.Replace("'", "''") + "' and zsdlfs_dm='0' and yxbz='Y' and ZSPM_DM>='101070800'");
                        // Both a null list and an empty list stop validation. The warning reuses
                        // msg, which still holds the column 2 title message, so a missing record
                        // is reported as an empty or unmatched column 2.
                        if (sfzrdxbList != null)
                        {
                            if (sfzrdxbList.Count < 1)
                            {
                                MessageEx.ShowWarnMsg("系统提示", msg);
                                return false;
                            }
                        }
                        else
                        {
                            MessageEx.ShowWarnMsg("系统提示", msg);
                            return false;
                        }
                        string szpm="";string szzm="";
                        // Compares this row against every other data row in the same range, so
                        // each duplicate pair is caught when the first of the two rows is
                        // validated, and that row's number is reported. Convert.ToString turns a
                        // null Value into "", so two rows with the same item and blank sub-items
                        // count as duplicates.
                        for (int i = 7; i <= sv.RowCount - 2; i++)
                        {
                            if (i != row)
                            {
                                szpm = Convert.ToString(sv.Cells[i, 1].Value);
                                if (sv.Cells[i, 2].Text == "" || sv.Cells[i, 2].Text == null)
                                {
                                    szzm = "";
                                }
                                else
                                {
                                    szzm = sv.Cells[i, 2].Value.ToString();
                                }
                                if (_zdpm == szpm && _zdzm == szzm)
                                {
                                    msg = "第" + sv.Cells[row, 0].Text + "行,同一征收品目和同一征收子目只能有一条，请核实重复数据！";
                                    MessageEx.ShowWarnMsg("系统提示", msg);
                                    return false;
                                }
                            }
                        }
                        // Column 10 is required on every row, whichever branch below applies.
                        msg = sv.Cells[5, 10].Text;
                        msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                        if (sv.Cells[row, 10].Text == "" || sv.Cells[row, 10].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", msg);
                            return false;
                        }
                        // Column 15 is required when the item code appears in neither item list or
                        // the trimmed sub-item is not found in the sub-item list. Otherwise column
                        // 9 and the sales pairs are checked. Because IndexOf("") returns 0, a
                        // blank sub-item always passes the sub-item test.
                        if ((xmldm_zspm_cj.IndexOf(_zdpm) < 0 && xmldm_zspm_ykjk.IndexOf(_zdpm) < 0)||xmldm_zszm_cj.IndexOf(_zdzm.Trim()) < 0)
                        {
                            msg = sv.Cells[5, 15].Text;
                            msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空或者与征收品目不匹配，请核实！";
                            if (sv.Cells[row, 15].Text == "" || sv.Cells[row, 15].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", msg);
                                return false;
                            }
                        }
                        else
                        {
                            msg = sv.Cells[5, 9].Text;
                            msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                            if (sv.Cells[row, 9].Text == "" || sv.Cells[row, 9].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", msg);
                                return false;
                            }
                            // Each quantity needs a positive amount. Column 11 > 0 requires column
                            // 3 > 0, and column 12 > 0 requires column 4 > 0. A zero quantity
                            // leaves the amount unchecked. For example, a quantity of 5 with an
                            // amount of 0 fails.
                            msg = "第" + sv.Cells[row, 0].Text + "行,原矿销售量>0，则 原矿销售额必须〉0，请核实！";
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 11].Text) > 0 && TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 3].Text) <= 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", msg);
                                return false;
                            }
                            msg = "第" + sv.Cells[row, 0].Text + "行,精矿销售量>0，则 精矿销售额必须〉0，请核实！";
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 12].Text) > 0 && TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 4].Text) <= 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", msg);
                                return false;
                            }
                        }
                        #endregion
                    }
                }
                //原煤其他洗选煤及煤矸石综合利用发电纯低热值燃煤税税源明细默认【原煤其他洗选煤及煤矸石综合利用发电纯低热值燃煤资源税税源明细表】 20703003
                if ((int)sv.Tag == (int)EnumChild.zys_ymqtxxmjmgszhlyfdcddzrmzyssyxkfby_sb)
                {
                    // Same structure as the coal sheet above, but the branch rule for column 15
                    // differs, and the sub-item message also mentions a mismatch with the item.
                    for (int row = 7; row <= sv.RowCount - 2; row++)
                    {
                        #region Validate
                        msg = sv.Cells[5, 1].Text;
                        msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                        if (sv.Cells[row, 1].Text == "" || sv.Cells[row, 1].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", msg);
                            return false;
                        }
                        _zdpm = sv.Cells[row, 1].Value.ToString();
                        msg = sv.Cells[5, 2].Text;
                        msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空或者与征收品目不匹配，请核实！";
                        if (sv.Cells[row, 2].Text == "" || sv.Cells[row, 2].Text == null)
                        {
                            _zdzm = "";
                        }
                        else
                        {
                            _zdzm = sv.Cells[row, 2].Value.ToString();
                        }
                        ITS_SFZRDXXB its_sfzrdxxb_bll = BLLInstance.CreateTS_SFZRDXXB();

                        // Same registration lookup as on the coal sheet. A null or empty result is
                        // reported with the column 2 message built just above.
                        IList<TS_SFZRDXXB> sfzrdxbList = its_sfzrdxxb_bll.GetModelList("DJXH= '" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSPM_DM = '" + _zdpm.Replace("'", "''") + "' and ZSZM_DM='" + _zdzm.Replace("'", "''") + "' and zsdlfs_dm='0' and yxbz='Y' and ZSPM_DM>='101070800'");
                        if (sfzrdxbList != null)
                        {
                            if (sfzrdxbList.Count < 1)
                            {
                                MessageEx.ShowWarnMsg("系统提示", msg);
                                return false;
                            }
                        }
                        else
                        {
                            MessageEx.ShowWarnMsg("系统提示", msg);
                            return false;
                        }

                        string szpm = ""; string szzm = "";
                        // Duplicate item and sub-item pairs are rejected exactly as on the coal
                        // sheet, with a blank sub-item treated as "".
                        for (int i = 7; i <= sv.RowCount - 2; i++)
                        {
                            if (i != row)
                            {
                                szpm = Convert.ToString(sv.Cells[i, 1].Value);
                                if (sv.Cells[i, 2].Text == "" || sv.Cells[i, 2].Text == null)
                                {
                                    szzm = "";
                                }
                                else
                                {
                                    szzm = sv.Cells[i, 2].Value.ToString();
                                }
                                if (_zdpm == szpm && _zdzm == szzm)
                                {
                                    msg = "第" + sv.Cells[row, 0].Text + "行,同一征收品目和同一征收子目只能有一条，请核实重复数据！";
                                    MessageEx.ShowWarnMsg("系统提示", msg);
                                    return false;
                                }
                            }
                        }
                        msg = sv.Cells[5, 10].Text;
                        msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                        if (sv.Cells[row, 10].Text == "" || sv.Cells[row, 10].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", msg);
                            return false;
                        }
                        // Reads the same cell as before, so _zdpm does not change here.
                        _zdpm = sv.Cells[row, 1].Value.ToString();
                        // Only the first item list is consulted on this sheet. An item not found
                        // in it, or this one specific sub-item code, sends the row to the column
                        // 15 requirement. Every other row must fill column 9 and the sales pairs.
                        if ((xmldm_zspm_cj.IndexOf(_zdpm) < 0 )|| _zdzm.Trim() == "1010732992230001")
                        {
                            msg = sv.Cells[5, 15].Text;
                            msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                            if (sv.Cells[row, 15].Text == "" || sv.Cells[row, 15].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", msg);
                                return false;
                            }
                        }
                        else
                        {
                            msg = sv.Cells[5, 9].Text;
                            msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                            if (sv.Cells[row, 9].Text == "" || sv.Cells[row, 9].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", msg);
                                return false;
                            }
                            msg = "第" + sv.Cells[row, 0].Text + "行,原矿销售量>0，则 原矿销售额必须〉0，请核实！";
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 11].Text) > 0 && TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 3].Text) <= 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", msg);
                                return false;
                            }
                            msg = "第" + sv.Cells[row, 0].Text + "行,精矿销售量>0，则 精矿销售额必须〉0，请核实！";
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 12].Text) > 0 && TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 4].Text) <= 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", msg);
                                return false;
                            }
                        }

                        #endregion 
                    }

                }
                //盐税减免税申报表(A类)  20703004
                if ((int)sv.Tag == (int)EnumChild.zys_yssjmssqb_sb)
                {
                    // The salt reduction sheet uses the same row range and title row as the coal
                    // sheets.
                    for (int row = 7; row <= sv.RowCount - 2; row++)
                    {
                        #region Validate
                        msg = sv.Cells[5, 1].Text;
                        msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                        if (sv.Cells[row, 1].Text == "" || sv.Cells[row, 1].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", msg);
                            return false;
                        }
                        msg = sv.Cells[5, 7].Text;
                        msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                        if (sv.Cells[row, 7].Text == "" || sv.Cells[row, 7].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", msg);
                            return false;
                        }
                        msg = sv.Cells[5, 9].Text;
                        msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                        if (sv.Cells[row, 9].Text == "" || sv.Cells[row, 9].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", msg);
                            return false;
                        }
                        // Column 9 must lie in the range greater than 0 and at most 1. For
                        // example, 0.5 and 1 pass, while 0 and 1.2 fail.
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 9].Text) <= 0 || TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 9].Text) > 1)
                        {
                            msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + sv.Cells[5, 9].Text + " ，必须大于0且小于等于1，请核实！";
                            MessageEx.ShowWarnMsg("系统提示", msg);
                            return false;
                        }
                        msg = sv.Cells[5, 10].Text;
                        msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                        if (sv.Cells[row, 10].Text == "" || sv.Cells[row, 10].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", msg);
                            return false;
                        }
                        // Column 10 must be strictly positive, so a filled but zero or negative
                        // value is rejected even though the emptiness check passed.
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 10].Text) <= 0)
                        {
                            msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + sv.Cells[5, 10].Text + " ，不能小于等于0，请核实！";
                            MessageEx.ShowWarnMsg("系统提示", msg);
                            return false;
                        }

                        // Column 10 has already been shown to be positive at this point, so column
                        // 8 is required on every row that reaches here.
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 10].Text) > 0)
                        {
                            msg = sv.Cells[5, 8].Text;
                            msg = "第" + sv.Cells[row, 0].Text + "行," + "列名称 " + msg + " ，不能为空，请核实！";
                            if (sv.Cells[row, 8].Text == "" || sv.Cells[row, 8].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", msg);
                                return false;
                            }

                        }
                        string ssqq=""; string ssqz="";
                        string ss1 = "";

                        // periodStart and periodEnd must be at least 8 characters laid out as
                        // yyyyMMdd, or Substring throws. They are reshaped to yyyy-MM-dd before
                        // the code check. Both are recomputed on each row.
                        ss1 = periodStart.Substring(0, 4) + "-" + periodStart.Substring(4, 2) + "-" + periodStart.Substring(6, 2);
                        ssqq = ss1;
                        ss1 = periodEnd.Substring(0, 4) + "-" + periodEnd.Substring(4, 2) + "-" + periodEnd.Substring(6, 2);
                        ssqz = ss1;
                        // Passes the column 8 code and the two dates to TS_Check_Data.IsValid, and
                        // treats false as the code's validity period falling outside the
                        // declaration period. This message reports the zero-based grid index
                        // rather than column 0's text, and uses the one-argument warning call.
                        if (!TS_Check_Data.IsValid(sv.Cells[row, 8].Text, ssqq, ssqz))
                        {
                            MessageEx.ShowWarnMsg("数据项第" + row.ToString() + "行【减免性质代码】对应的有效期不在申报属期范围内，请核实！");
                            return false;
                        }
                        #endregion 
                    }
                }
            }
            // Reached when every checked row of the matching sheet passed, or when no rule set
            // applied.
            return true;
        }

        private void Save_SB_All()
        {
        }
    }
}
