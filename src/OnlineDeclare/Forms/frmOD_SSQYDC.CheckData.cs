/*
 * Validates one sheet of the declaration workbook before it is saved, and picks the rule set from
 * the sheet's integer Tag: 70001, 70002 or 70003. For 70001 it reads trimmed dropdown and text
 * cells, requires a set of them to be filled, and checks that related selections agree, comparing
 * either the code before the first space or the whole display text. For 70002 it converts 240
 * fixed cells of column 5 to decimals up front, then checks sums, orderings, absolute caps and
 * rounded ratio windows between them. For 70003 it walks the data rows and checks each row's code
 * column, a column sum, and code-dependent exact values, ranges and price windows. Every rule
 * shows its warning through MessageEx.ShowWarnMsg and returns false at the first failure, so one
 * call shows at most one warning.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
	public partial class frmOD_SSQYDC : Form, IFormState,IOD_SB_DeclareState
	{
		#region 窗体功能方法
		#region Other 其他相关方法
		/// <summary>
		/// 申报保存数据前验证
		/// </summary>
		/// <param name="sv"></param>
		/// <returns></returns>
		private bool Check_Data(SheetView sv)
        {
            // Commits any cell still being edited, so the Text values read below include what the
            // user just typed rather than the last committed value.
            this.fpSpread1.StopCellEditing();
            // All three sheet blocks sit inside this try, so a failed Tag unboxing or cell read
            // leaves the method through the catch below, not through a false result. The three Tag
            // tests are separate if statements rather than an else-if chain. A Tag holds one
            // value, though, so at most one block's rules run in a call.
            try
			{
                #region 表一 数据验证
                // The sheet's Tag is unboxed as an Int32, so a null or non-integer Tag throws here
                // and reaches the catch block below. Sheets tagged with any value other than
                // 70001, 70002 or 70003 pass through every block and the method returns true.
                if ((Int32)sv.Tag == 70001)
				//验证
                {
                    #region 意外申报
                    #region 非空验证
                    
                    // Every field is read from a fixed row and column of the sheet. Inserting or
                    // moving rows in the sheet layout silently changes which cell each rule
                    // checks.
                    string cur_txt_djzclx = sv.Cells[7, 3].Text.Trim();
                    // Each _DM string starts empty. It is filled only where a logic rule below
                    // splits its cell's text to take the code part, and the rule compares that
                    // code part.
                    string cur_txt_djzclx_DM = "";
                    // Row 8, column 3 holds the registration type. It must be non-blank. Its code
                    // part, the text before the first space, later decides whether the affiliation
                    // cell becomes required, and whether the listing-region and legal-entity cells
                    // are checked.
                    string cur_ssglsxdjzlx = sv.Cells[8, 3].Text.Trim();//ssglsxdjzlx
                    string cur_ssglsxdjzlx_DM = "";
                    // Row 9, column 3 has no required-field check. Its whole text matters only
                    // when the registration code is 161, 162 or 163, and then it must read exactly
                    // "2 法人企业".
                    string cur_cbbdqy = sv.Cells[9, 3].Text.Trim();//cbbdqy
                    string cur_cbbdqy_DM = "";
                    // Row 10, column 3 holds the affiliation. Its code part sets the direction of
                    // the central-enterprise rule: code 10 requires row 11, any other code forbids
                    // it, and a blank affiliation skips that rule entirely.
                    string cur_dwzss_zyqy = sv.Cells[10, 3].Text.Trim();//dwzss_zyqy
                    string cur_dwzss_zyqy_DM = "";
                    // Row 11, column 3 is only ever tested for being blank or filled. Its content
                    // is not parsed or compared with any list, so any non-blank text satisfies the
                    // code-10 requirement.
                    string cur_yjs_swjg_zzjgdm = sv.Cells[11, 3].Text.Trim();//yjs_swjg_zzjgdm
                    string cur_yjs_swjg_zzjgdm_DM = "";
                    // The listing region and the stock code share sheet row 12, in columns 4 and
                    // 6, unlike the other fields, which sit in column 3. Both are optional on
                    // their own. A filled region other than the one listed literal requires the
                    // stock code.
                    string cur_ssShangshiQuyu = sv.Cells[12, 4].Text.Trim();//ssShangshiQuyu
                    string cur_ssShangshiQuyu_DM = "";
                    // The stock code is only tested for being blank. Its format and length are not
                    // checked by this method.
                    string cur_ssGudongID = sv.Cells[12, 6].Text.Trim();//ssGudongID
                    string cur_ssGudongID_DM = "";
                    // Row 14, column 3 is the VAT payment method. Besides being required, its full
                    // display text is compared with "0 非增值税纳税人" by three separate rules below,
                    // each triggered by a different cell on this sheet.
                    string cur_zzsjnfs = sv.Cells[14, 3].Text.Trim();//zzsjnfs
                    string cur_zzsjnfs_DM = "";
                    // Row 15, column 3 is read like the other cells, but no rule below compares
                    // its text.
                    string cur_xfsjnfs = sv.Cells[15, 3].Text.Trim();//xfsjnfs
                    string cur_xfsjnfs_DM = "";
                    // Row 16, column 3 has no required-field check. When it is filled, its code
                    // part is compared with "0" to decide whether the VAT cell may read "0
                    // 非增值税纳税人".
                    string cur_zzs_cktstshngs = sv.Cells[16, 3].Text.Trim();//zzs_cktstshngs
                    string cur_zzs_cktstshngs_DM = "";
                    string cur_zwskhgjdqymc = sv.Cells[17, 3].Text.Trim();//zwskhgjdqymc
                    string cur_zwskhgjdqymc_DM = "";
                    string cur_chsjnfs = sv.Cells[18, 3].Text.Trim();//chsjnfs
                    string cur_chsjnfs_DM = "";
                    // Row 19, column 3 is required, and its code part "0000" triggers the rule
                    // that keeps the VAT cell from reading "0 非增值税纳税人".
                    string cur_jyfjsjnfs = sv.Cells[19, 3].Text.Trim();//jyfjsjnfs
                    string cur_jyfjsjnfs_DM = "";
                    // Row 20, column 3 is required. When its whole text equals one listed item,
                    // the VAT cell may not be "0 非增值税纳税人", so both cells must agree.
                    string cur_fcsjnfs_yysskslqydz = sv.Cells[20, 3].Text.Trim();//fcsjnfs_yysskslqydz
                    string cur_fcsjnfs_yysskslqydz_DM = "";
                    string cur_cztdsjnfs_yysskslqydz = sv.Cells[21, 3].Text.Trim();//cztdsjnfs_yysskslqydz
                    string cur_cztdsjnfs_yysskslqydz_DM = "";
                    // Rows 22 and 23 (this cell and the next) are compared with each other as a
                    // pair in two mirrored rules. Only row 22 goes through the required-field
                    // check.
                    string cur_qyssdsjnfs = sv.Cells[22, 3].Text.Trim();//qyssdsjnfs
                    string cur_qyssdsjnfs_DM = "";
                    string cur_cjssjnfs = sv.Cells[23, 3].Text.Trim();//cjssjnfs
                    string cur_cjssjnfs_DM = "";
                    // From this cell through row 31, and also row 21, each cell is only tested for
                    // being non-blank in the required-field block. No logic rule below reads its
                    // content, so any selected item passes.
                    string cur_tdzzssjnfs = sv.Cells[24, 3].Text.Trim();//tdzzssjnfs
                    string cur_tdzzssjnfs_DM = "";
                    string cur_gdzysjnfs = sv.Cells[25, 3].Text.Trim();//gdzysjnfs
                    string cur_gdzysjnfs_DM = "";
                    string cur_hssjnfs = sv.Cells[26, 3].Text.Trim();//hssjnfs
                    string cur_hssjnfs_DM = "";
                    string cur_dwzssjnfs = sv.Cells[27, 3].Text.Trim();//dwzssjnfs
                    string cur_dwzssjnfs_DM = "";
                    string cur_sfbzxjllb = sv.Cells[28, 3].Text.Trim();//sfbzxjllb
                    string cur_sfbzxjllb_DM = "";
                    string cur_lianxirdh = sv.Cells[29, 3].Text.Trim();//lianxirdh
                    string cur_lianxirdh_DM = "";
                    string cur_sfdsswnsrgy = sv.Cells[30, 3].Text.Trim();//sfdsswnsrgy
                    string cur_sfdsswnsrgy_DM = "";
                    string cur_kyssj = sv.Cells[31, 3].Text.Trim();//kyssj
                    // Row 32 holds two contact values, in columns 6 and 8. Neither is required on
                    // its own. The last logic rule on this sheet needs at least one of them to be
                    // non-blank, and their format is not checked.
                    string cur_yddh = sv.Cells[32, 6].Text.Trim();//yddh
                    string cur_email = sv.Cells[32, 8].Text.Trim();//email

                    // The checks run in sequence and the first failure returns false. Only one
                    // warning is ever shown, and the order of these blocks decides which one the
                    // user sees.
                    if (string.IsNullOrEmpty(cur_ssglsxdjzlx))//验证单位属性
                    {
                        // Each value was trimmed when read, so a cell holding only spaces fails
                        // here just like an empty cell. The warning is shown before returning, and
                        // no later check on this sheet runs.
                        MessageEx.ShowWarnMsg("“纳税人登记注册类型代码”不能为空,保存失败");
                        return false;
                    }
                    if (string.IsNullOrEmpty(cur_zzsjnfs))//验证_增值税缴纳方式
                    {
                        MessageEx.ShowWarnMsg("“增值税缴纳方式代码”不能为空,保存失败");
                        return false;
                    }
                    if (string.IsNullOrEmpty(cur_jyfjsjnfs))//验证_海关特殊监管区域
                    {
                        MessageEx.ShowWarnMsg("“海关特殊监管区域和场所代码”不能为空,保存失败");
                        return false;
                    }
                    // Row 20 is required here. Its whole display text is also used later in an
                    // exact-match rule against the VAT cell.
                    if (string.IsNullOrEmpty(cur_fcsjnfs_yysskslqydz))//验证_消费税缴纳方式
                    {
                        MessageEx.ShowWarnMsg("“消费税缴纳方式代码”不能为空,保存失败");
                        return false;
                    }
                    if (string.IsNullOrEmpty(cur_cztdsjnfs_yysskslqydz))//验证_城建税缴纳方式
                    {
                        MessageEx.ShowWarnMsg("“城市维护建设税缴纳方式代码”不能为空,保存失败");
                        return false;
                    }
                    // Row 22 is required here, but its partner on row 23 has no required check. So
                    // the two pairing rules below must accept a blank row 23, and they do, because
                    // each one guards on non-blank before comparing.
                    if (string.IsNullOrEmpty(cur_qyssdsjnfs))//验证_企业税缴纳方式
                    {
                        MessageEx.ShowWarnMsg("“企业所得税缴纳方式代码”不能为空,保存失败");
                        return false;
                    }
                    if (string.IsNullOrEmpty(cur_tdzzssjnfs))//验证_房产税缴纳方式和地址
                    {
                        MessageEx.ShowWarnMsg("“房产税缴纳方式和应税房产座落地代码”不能为空,保存失败");
                        return false;
                    }
                    if (string.IsNullOrEmpty(cur_gdzysjnfs))//验证_土地税缴纳方式和地址
                    {
                        MessageEx.ShowWarnMsg("“城镇土地使用税缴纳方式和应税土地座落地代码”不能为空,保存失败");
                        return false;
                    }
                    if (string.IsNullOrEmpty(cur_hssjnfs))//验证_车船税缴纳方式和地址
                    {
                        MessageEx.ShowWarnMsg("“车船税缴纳方式代码”不能为空,保存失败");
                        return false;
                    }
                    if (string.IsNullOrEmpty(cur_dwzssjnfs))//验证_土地增值税缴纳方式
                    {
                        MessageEx.ShowWarnMsg("“土地增值税缴纳方式代码”不能为空,保存失败");
                        return false;
                    }
                    if (string.IsNullOrEmpty(cur_sfbzxjllb))//验证_耕地占用税缴纳方式
                    {
                        MessageEx.ShowWarnMsg("“耕地占用税缴纳方式代码”不能为空,保存失败");
                        return false;
                    }
                    if (string.IsNullOrEmpty(cur_lianxirdh))//验证_契税缴纳方式
                    {
                        MessageEx.ShowWarnMsg("“契税缴纳方式代码”不能为空,保存失败");
                        return false;
                    }
                    if (string.IsNullOrEmpty(cur_sfdsswnsrgy))//验证_是否编制现金流量表
                    {
                        MessageEx.ShowWarnMsg("“是否编制现金流量表”不能为空,保存失败");
                        return false;
                    }
                    // The opening date cell is only tested for being non-blank. This method does
                    // not parse it or check its format.
                    if (string.IsNullOrEmpty(cur_kyssj))//验证_开业时间
                    {
                        MessageEx.ShowWarnMsg("“开业（成立）时间”不能为空,保存失败");
                        return false;
                    }
                    #endregion
                    #region 逻辑验证
                    // This test always holds, because an empty value already returned false in the
                    // required-field checks above.
                    if (!string.IsNullOrEmpty(cur_ssglsxdjzlx))
                    {
                        // Dropdown text is treated as "code description", and the code is
                        // everything before the first space. Text with no space yields the whole
                        // string as the code.
                        string[] str = cur_ssglsxdjzlx.Split(' ');
                        // Example: the text "151 xxx" yields "151", which is in the list below.
                        // Split(' ') divides only on the space character, so a code followed by a
                        // tab or a full-width space would stay joined to its description and match
                        // nothing.
                        cur_ssglsxdjzlx_DM = str[0];
                        // Contains on a string array uses ordinal string equality, so the code
                        // must match exactly. For example, "1510" would not match "151".
                        string[] strArray = new string[] { "110", "120", "151", "161", "162", "164", "165" };

                        // For these registration codes the affiliation cell becomes required.
                        if (strArray.Contains(cur_ssglsxdjzlx_DM))
                        {
                            // Reached only for the seven listed registration codes. For them a
                            // blank affiliation cell blocks the save, whatever the other cells
                            // hold.
                            if (string.IsNullOrEmpty(cur_dwzss_zyqy))
                            {
                                MessageEx.ShowWarnMsg("“国有企业、集体企业、国有独资公司、国有绝对或相对控股企业必须填写企业隶属关系”,保存失败");
                                return false;
                            }
                        }
                    }
                    // This rule runs for every registration type, not only the listed ones. Any
                    // filled affiliation cell is checked against the central-enterprise cell, so
                    // an unlisted registration type with a filled affiliation is still held to the
                    // code-10 pairing.
                    if (!string.IsNullOrEmpty(cur_dwzss_zyqy))
                    {
                        string[] str = cur_dwzss_zyqy.Split(' ');
                        // Example: affiliation text "10 xxx" yields "10" and takes the first
                        // branch. Text "100 xxx" yields "100", which is not equal to "10" and
                        // takes the else branch.
                        cur_dwzss_zyqy_DM = str[0];
                        // Code "10" and a filled central-enterprise cell must go together. Any
                        // other affiliation code rejects a filled central-enterprise cell, and an
                        // empty affiliation skips both branches.
                        if (cur_dwzss_zyqy_DM == "10")
                        {
                            // Affiliation code 10 together with a blank central-enterprise cell is
                            // rejected here.
                            if (string.IsNullOrEmpty(cur_yjs_swjg_zzjgdm))
                            {
                                MessageEx.ShowWarnMsg("“企业隶属关系代码为10的企业必须填写中央企业代码！”,保存失败");
                                return false;
                            }
                        }
                        else
                        {
                            // Any affiliation code other than 10 together with a filled
                            // central-enterprise cell is rejected here. Clearing the
                            // central-enterprise cell is the only way to pass with such a code.
                            if (!string.IsNullOrEmpty(cur_yjs_swjg_zzjgdm))
                            {
                                MessageEx.ShowWarnMsg("“企业隶属关系代码为10的企业才能填写中央企业代码！”,保存失败");
                                return false;
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(cur_jyfjsjnfs))
                    {
                        string[] str = cur_jyfjsjnfs.Split(' ');
                        // Example: a text beginning "0000 " gives "0000" and runs the VAT
                        // comparison. Any other code part skips it, so the VAT cell may then read
                        // "0 非增值税纳税人".
                        cur_jyfjsjnfs_DM = str[0];
                        // Only the part before the first space is compared with "0000". The VAT
                        // cell is then compared by its full display text.
                        if (cur_jyfjsjnfs_DM == "0000")
                        {
                            // The VAT cell is compared by its full text, so the rule fires only
                            // when the selected item reads exactly "0 非增值税纳税人". A description that
                            // differs by even one character lets the rule pass.
                            if (cur_zzsjnfs == "0 非增值税纳税人")
                            {
                                MessageEx.ShowWarnMsg("“海关特殊监管区域和场所代码是“0000 非海关监管区域内企业”时，增值税缴纳方式代码不能为“0 非增值税纳税人””,保存失败");
                                return false;
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(cur_zzs_cktstshngs))
                    {
                        string[] str = cur_zzs_cktstshngs.Split(' ');
                        // Example: a text beginning "0 " gives "0", which skips the rule. Any
                        // other code part, such as "1" or "2", requires that the VAT cell not read
                        // "0 非增值税纳税人".
                        cur_zzs_cktstshngs_DM = str[0];
                        if (cur_zzs_cktstshngs_DM != "0")
                        {
                            // Here the full display text, code plus description, is compared. A
                            // change to the dropdown's description text stops this rule from
                            // matching.
                            if (cur_zzsjnfs == "0 非增值税纳税人")
                            {
                                MessageEx.ShowWarnMsg("“增值税出口退（免）税方式代码不是“0 未实行出口退税的纳税人”时，增值税缴纳方式代码不能为“0 非增值税纳税人””,保存失败");
                                return false;
                            }
                        } 
                    }
                    // Row 20 is required, so this guard holds whenever execution reaches it. The
                    // rule itself then depends on an exact text match.
                    if (!string.IsNullOrEmpty(cur_fcsjnfs_yysskslqydz))
                    {
                        // This is an exact whole-text match on the selected item, so any other
                        // item skips the rule.
                        if (cur_fcsjnfs_yysskslqydz == "1 消费税纳税人或代扣（收）代缴义务人")
                        {
                            if (cur_zzsjnfs == "0 非增值税纳税人")
                            {
                                MessageEx.ShowWarnMsg("“消费税缴纳方式代码是“1 消费税纳税人或代扣（收）代缴义务人”时，增值税缴纳方式代码不能为“0 非增值税纳税人””,保存失败");
                                return false;
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(cur_qyssdsjnfs))
                    {
                        // This rule and the next one make the two cells mutually consistent. If
                        // either cell is not "0 ...", the other must not be "0 ...". The second
                        // cell has no required-field check, so an empty value passes both rules.
                        if (cur_qyssdsjnfs != "0 非企业所得税纳税人")
                        {
                            // Example: row 22 reads "1 xxx" and row 23 reads "0 非企业所得税纳税人". This
                            // is rejected here. A blank row 23 passes, because it does not equal
                            // the literal.
                            if (cur_cjssjnfs == "0 非企业所得税纳税人")
                            {
                                MessageEx.ShowWarnMsg("“企业所得税缴纳方式代码不是“0 非企业所得税纳税人”时，企业所得税征收机关代码不能为“0 非企业所得税纳税人””,保存失败");
                                return false;
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(cur_cjssjnfs))
                    {
                        if (cur_cjssjnfs != "0 非企业所得税纳税人")
                        {
                            // Mirror of the rule above. Example: row 23 reads "1 xxx" and row 22
                            // reads "0 非企业所得税纳税人", which is rejected. When both cells read the "0"
                            // literal, both rules pass.
                            if (cur_qyssdsjnfs == "0 非企业所得税纳税人")
                            {
                                MessageEx.ShowWarnMsg("“企业所得税征收机关代码不是“0 非企业所得税纳税人”时，企业所得税缴纳方式代码不能为“0 非企业所得税纳税人””,保存失败");
                                return false;
                            }
                        }
                    }
                    // The code is split again rather than reusing the earlier result. The value is
                    // the same, because the cell text has not changed.
                    if (!string.IsNullOrEmpty(cur_ssglsxdjzlx))//国民行业验证
                    {
                        string[] arrStr = cur_ssglsxdjzlx.Split(' ');
                        cur_ssglsxdjzlx_DM = arrStr[0];

                        // This list differs from the one used for the affiliation rule. 163
                        // appears only here, while 110, 120, 151, 164 and 165 appear only there.
                        // 161 and 162 are in both, so those codes face both sets of requirements.
                        string[] strArray = new string[] { "161", "162", "163" };
                        if (strArray.Contains(cur_ssglsxdjzlx_DM))
                        {
                            // For codes 161, 162 and 163 the listing region must be filled. This
                            // is checked before the legal-entity text, so a row missing both
                            // reports the region first.
                            if (string.IsNullOrEmpty(cur_ssShangshiQuyu))
                            {
                                MessageEx.ShowWarnMsg("“国民经济行业类别代码为上市公司时必须填写上市区域代码”,保存失败");
                                return false;
                            }
                            // Exact text match: the description must read exactly as written for
                            // the rule to pass.
                            if (cur_cbbdqy != "2 法人企业")
                            {
                                MessageEx.ShowWarnMsg("“国民经济行业类别代码为上市公司时是“否为法人企业”必须选“2 法人企业”,保存失败");
                                return false;
                            }
                        }
                    }
                    // A region that is blank or equal to the listed literal does not require a
                    // stock code.
                    if (!string.IsNullOrEmpty(cur_ssShangshiQuyu) && cur_ssShangshiQuyu != "ZQ00001 非上市公司")
                    {
                        // Example: the region "ZQ00001 非上市公司" passes with a blank stock code. Any
                        // other non-blank region with a blank stock code is rejected. A blank
                        // region skips the rule, unless the registration code rule above already
                        // required a region.
                        if (string.IsNullOrEmpty(cur_ssGudongID))
                        {
                            MessageEx.ShowWarnMsg("“上市区域不为空时，必须填写股票代码”,保存失败");
                            return false;
                        }
                    }
                    // At least one of the two contact cells must be non-blank after trimming.
                    if (string.IsNullOrEmpty(cur_yddh) && string.IsNullOrEmpty(cur_email))//验证_纳税人填表人联系方式电话或手机号
                    {
                        // This is the last first-sheet rule. If it passes, the block ends, the
                        // other two Tag tests do not match, and the method returns true.
                        MessageEx.ShowWarnMsg("纳税人填表人联系方式电话或手机号至少应填写一种,保存失败");
                        return false;
                    }
                    #endregion
                    #endregion
                }
                #endregion
                #region 表二 数据验证
                // The Tag is unboxed again here. It is the same value as before, so this block
                // runs only when the first one did not.
                if ((Int32)sv.Tag == 70002)
                {
                    #region 意外申报
                    // Every figure on this sheet is converted once, up front, from column 5 of its
                    // row. The rules below then compare only these local values. The row numbers
                    // in the variable names do not match the row numbers shown in the messages;
                    // the messages use their own numbering.
                    decimal txt_Hang02_LeiXing01_ShuiLv03_DT_HJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 5].Text);
                    decimal txt_Hang03_LeiXing01_ShuiLv09_HQ_HJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 5].Text);
                    decimal txt_Hang04_LeiXing01_ShuiLv17_HQ_HJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 5].Text);
                    // The number in a variable name is not a reliable guide to the cell it reads.
                    // This one reads row 15, the txt_Hang87 value reads row 86, and the
                    // txt_Hang357 value reads row 357. Changing a rule means following the
                    // variable back to its cell indices.
                    decimal txt_Hang12_Hang01_Hang07_Hang09_Hang10_Hang15_Hang17_Hang18_XJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 5].Text);
                    // Hang13 and Hang14 are linked by two ordering rules below, first on their own
                    // and then with Hang15 added to Hang14.
                    decimal txt_Hang13_Hang14_ZRSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 5].Text);
                    decimal txt_Hang14_Hang15_Hang16_ZRSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 5].Text);
                    decimal txt_Hang15_JKFPXY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 5].Text);
                    decimal txt_Hang16_JDKXYJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[19, 5].Text);
                    decimal txt_Hang17_SJGHBCSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[20, 5].Text);
                    decimal txt_Hang18_Hang19_Hang20_XJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[21, 5].Text);
                    decimal txt_Hang19_Hang17_Hang18_ZRSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[22, 5].Text);
                    decimal txt_Hang20_XSGYSYYYSLGZRSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[23, 5].Text);
                    decimal txt_Hang21_XSSMGZRSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[24, 5].Text);
                    decimal txt_Hang22_ZHSJFDS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[25, 5].Text);
                    // Hang25 and Hang27 are compared only with each other, in the
                    // reversed-direction rule that keeps Hang27 at or below Hang25.
                    decimal txt_Hang25_BQYSJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[28, 5].Text);
                    decimal txt_Hang27_JSUIDZSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[30, 5].Text);
                    decimal txt_Hang28_JSUIDSDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[31, 5].Text);
                    decimal txt_Hang30_JMUIDJMSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[33, 5].Text);
                    decimal txt_Hang31_JMUIDJZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[34, 5].Text);
                    decimal txt_Hang33_YEDKSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[36, 5].Text);
                    decimal txt_Hang34_GFSSENSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[37, 5].Text);
                    decimal txt_Hang35_DKSSSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[38, 5].Text);
                    decimal txt_Hang36_DCGMJJKCSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 5].Text);
                    decimal txt_Hang37_Hang38_XJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, 5].Text);
                    decimal txt_Hang38_YEDKSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[41, 5].Text);
                    decimal txt_Hang40_SEJZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[43, 5].Text);
                    decimal txt_Hang41_SEJZSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[44, 5].Text);
                    decimal txt_Hang68_Hang02_Hang03_Hang04_XJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[65, 5].Text);
                    decimal txt_Hang74_CLYSP_DHSP = OD_DataConvert.GetDecimalFromCellText(sv.Cells[71, 5].Text);
                    decimal txt_Hang78_CYYYYJZC_DRJCSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[75, 5].Text);
                    decimal txt_Hang79_CZDWJCQYJXYSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[76, 5].Text);
                    decimal txt_Hang80_GGSTWHJSSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[77, 5].Text);
                    decimal txt_Hang81_GASYXYQD = OD_DataConvert.GetDecimalFromCellText(sv.Cells[78, 5].Text);
                    decimal txt_Hang87_SJJSUIFEDCSPXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[86, 5].Text);
                    decimal txt_Hang88_SJSUIFEHBZKSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[87, 5].Text);
                    decimal txt_Hang89_Hang02_Hang04_Hang11_JBZCJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[88, 5].Text);
                    decimal txt_Hang91_JKCKJYDSPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[90, 5].Text);
                    decimal txt_Hang92_Hang93_XJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[91, 5].Text);
                    decimal txt_Hang93_JKCKJYCKSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[92, 5].Text);
                    decimal txt_Hang94_YYYSUIDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[93, 5].Text);
                    decimal txt_Hang95_JMUID_XJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[94, 5].Text);
                    decimal txt_Hang96_ZRSLZMS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[95, 5].Text);
                    decimal txt_Hang97_ZRSLXZMS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[96, 5].Text);
                    decimal txt_Hang98_QYHNDYDSSDE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[97, 5].Text);
                    decimal txt_Hang99_YNSDE_LR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[98, 5].Text);
                    decimal txt_Hang100_YNSDE_HZJCBK = OD_DataConvert.GetDecimalFromCellText(sv.Cells[99, 5].Text);
                    decimal txt_Hang102_MZQYDSPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[101, 5].Text);
                    decimal txt_Hang103_QYWCHSDE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[102, 5].Text);
                    decimal txt_Hang104_ZFTJPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[103, 5].Text);
                    decimal txt_Hang106_YNSDEQYTCDBCZC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[105, 5].Text);
                    decimal txt_Hang107_YNSDEKCLS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[106, 5].Text);
                    decimal txt_Hang108_YNSDEQLSZC_HXPTZC_JZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[107, 5].Text);
                    decimal txt_Hang109_YNSDE_JSFJYJQJDMJD = OD_DataConvert.GetDecimalFromCellText(sv.Cells[108, 5].Text);
                    decimal txt_Hang110_Hang106_Hang107_Hang108_Hang109_JMZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[109, 5].Text);
                    decimal txt_Hang111_YNSDESSGCLS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[110, 5].Text);
                    decimal txt_Hang112_YNSDSQYDORS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[111, 5].Text);
                    decimal txt_Hang113_YNSDEJMGS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[112, 5].Text);
                    decimal txt_Hang114_JKJNZZJSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[113, 5].Text);
                    decimal txt_Hang115_JKJNZZQKC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[114, 5].Text);
                    decimal txt_Hang116_JKJNZZZC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[115, 5].Text);
                    decimal txt_Hang117_JKJNZZDTC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[116, 5].Text);
                    decimal txt_Hang118_JKJNZZXX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[117, 5].Text);
                    decimal txt_Hang119_JKJNZZQT = OD_DataConvert.GetDecimalFromCellText(sv.Cells[118, 5].Text);
                    decimal txt_Hang120_JKJNZZLZZJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[119, 5].Text);
                    decimal txt_Hang121_JKJNZZHDC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[120, 5].Text);
                    decimal txt_Hang122_JMZE_JNSXZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[121, 5].Text);
                    decimal txt_Hang123_NXGTFJSXZJMZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[122, 5].Text);
                    decimal txt_Hang126_YNSDE_QYJSZZXCJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[125, 5].Text);
                    decimal txt_Hang128_JMZE_SZF = OD_DataConvert.GetDecimalFromCellText(sv.Cells[127, 5].Text);
                    decimal txt_Hang129_Hang130_PX_RY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[128, 5].Text);
                    decimal txt_Hang130_Hang131_Hang132_Hang133_JZXM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[129, 5].Text);
                    decimal txt_Hang131_SJNFYGZZC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[130, 5].Text);
                    decimal txt_Hang132_SJNFYGZZYS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[131, 5].Text);
                    decimal txt_Hang133_Hang129_Hang130_JXZJJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[132, 5].Text);
                    decimal txt_Hang134_Hang129_Hang130_Hang131_Hang132_Hang133_Hang136_JXGZZF = OD_DataConvert.GetDecimalFromCellText(sv.Cells[133, 5].Text);
                    decimal txt_Hang135_Hang129_JFCZ38BCZCKJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[134, 5].Text);
                    decimal txt_Hang136_DGRYFLCZHSTTDDWZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[135, 5].Text);
                    decimal txt_Hang137_Hang129_Hang130_Hang131_Hang132_Hang133_HZTTZC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[136, 5].Text);
                    decimal txt_Hang138_Hang129_Hang130_Hang131_Hang132_Hang133_Hang140_BFJLZC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[137, 5].Text);
                    decimal txt_Hang139_DSBCZCKJDDSKCXBFZCJJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[138, 5].Text);
                    decimal txt_Hang140_JJHDGRTZSSYZZQY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[139, 5].Text);
                    decimal txt_Hang141_CZBMGDQYWFLZFSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[140, 5].Text);
                    decimal txt_Hang142_JMZE_JSYWZZJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[141, 5].Text);
                    decimal txt_Hang144_Hang03_Hang14_FCP = OD_DataConvert.GetDecimalFromCellText(sv.Cells[143, 5].Text);
                    decimal txt_Hang145_ZXSYZZSJFES = OD_DataConvert.GetDecimalFromCellText(sv.Cells[144, 5].Text);
                    decimal txt_Hang146_JMHZSYSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[145, 5].Text);
                    decimal txt_Hang147_Hang144_Hang145_Hang146_YJJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[146, 5].Text);
                    decimal txt_Hang148_Hang144_Hang145_Hang146_JMHZSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[147, 5].Text);
                    decimal txt_Hang151_Hang148_Hang150_CBZCJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[150, 5].Text);
                    decimal txt_Hang154_SYSDSDSDCZC_GRQRSDS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[153, 5].Text);
                    decimal txt_Hang155_Hang156_Hang157_FDDBKCJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[154, 5].Text);
                    decimal txt_Hang156_QYGTZSJRCBPGFJSXZBKJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[155, 5].Text);
                    decimal txt_Hang157_DDBKCJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[156, 5].Text);
                    decimal txt_Hang160_KYCSJMDSJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[159, 5].Text);
                    decimal txt_Hang161_SRBBFSDSDZC_ZCLXJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[160, 5].Text);
                    decimal txt_Hang162_ZFGJLAJJHTZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[161, 5].Text);
                    decimal txt_Hang167_Hang168_JZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[166, 5].Text);
                    decimal txt_Hang168_QYTCDQLYYZC_JZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[167, 5].Text);
                    decimal txt_Hang169_Hang170_QLNZK = OD_DataConvert.GetDecimalFromCellText(sv.Cells[168, 5].Text);
                    decimal txt_Hang170_QTCSNPZXCJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[169, 5].Text);
                    decimal txt_Hang171_YHKJQODJQE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[170, 5].Text);
                    decimal txt_Hang172_Hang173_ZXCJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[171, 5].Text);
                    decimal txt_Hang173 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[172, 5].Text);
                    decimal txt_Hang174 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[173, 5].Text);
                    decimal txt_Hang175_Hang176_Hang177_Hang178_Hang179_KCSXM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[174, 5].Text);
                    decimal txt_Hang178_JSBKJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[177, 5].Text);
                    decimal txt_Hang179_DGRYFLCZZJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[178, 5].Text);
                    decimal txt_Hang180_BNNDSDJCJZBHTZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[179, 5].Text);
                    decimal txt_Hang181 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[180, 5].Text);
                    decimal txt_Hang182_TZRFGBCZC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[181, 5].Text);
                    decimal txt_Hang183_CYYYJJZK_LzkChulis = OD_DataConvert.GetDecimalFromCellText(sv.Cells[182, 5].Text);
                    decimal txt_Hang184_QYZZXDBZDZCJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[183, 5].Text);
                    decimal txt_Hang185_Hang186_Hang187_Hang188_Hang189_Hang190_XCKJXM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[184, 5].Text);
                    decimal txt_Hang186_ZDKJDCCZZSB = OD_DataConvert.GetDecimalFromCellText(sv.Cells[185, 5].Text);
                    decimal txt_Hang187_LYSLCZZSB = OD_DataConvert.GetDecimalFromCellText(sv.Cells[186, 5].Text);
                    decimal txt_Hang188_SCSZCX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[187, 5].Text);
                    decimal txt_Hang189_SJRDKBNNSDEDJJC10D = OD_DataConvert.GetDecimalFromCellText(sv.Cells[188, 5].Text);
                    decimal txt_Hang190_HJYWFFYYZC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[189, 5].Text);
                    decimal txt_Hang191_GDNDZJJRHBCCZC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[190, 5].Text);
                    decimal txt_Hang192_Hang193_ZGYZYJSSJXYJF = OD_DataConvert.GetDecimalFromCellText(sv.Cells[191, 5].Text);
                    decimal txt_Hang193_Hang194_SSJEXY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[192, 5].Text);
                    decimal txt_Hang194_Hang195_GDNDZJJRZJEB = OD_DataConvert.GetDecimalFromCellText(sv.Cells[193, 5].Text);
                    decimal txt_Hang195_ZCJSSSQSSNDLJJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[194, 5].Text);
                    decimal txt_Hang196_LXSDDSDJM = OD_DataConvert.GetDecimalFromCellText(sv.Cells[195, 5].Text);
                    decimal txt_Hang220_QYLXEYZSJEB30BZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[219, 5].Text);
                    decimal txt_Hang234_BRJMJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[233, 5].Text);
                    decimal txt_Hang245_LXS_PLKDSDE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[244, 5].Text);
                    decimal txt_Hang248_XZKES_PLKDBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[247, 5].Text);
                    decimal txt_Hang251_CSDSSDZMAES_PLKDBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[250, 5].Text);
                    decimal txt_Hang255_JCSYDSDZDJJZFAJBMS_JHFSDJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[254, 5].Text);
                    decimal txt_Hang258_DLJMASJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[257, 5].Text);
                    decimal txt_Hang259_TCFPJMASJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[258, 5].Text);
                    decimal txt_Hang262_XQFPJMASJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[261, 5].Text);
                    decimal txt_Hang263_faxed = OD_DataConvert.GetDecimalFromCellText(sv.Cells[262, 5].Text);
                    decimal txt_Hang264_zjnfbcnf = OD_DataConvert.GetDecimalFromCellText(sv.Cells[263, 5].Text);
                    decimal txt_Hang265_other = OD_DataConvert.GetDecimalFromCellText(sv.Cells[264, 5].Text);
                    decimal txt_Hang266_other1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[265, 5].Text);
                    decimal txt_Hang267_cybmjjh = OD_DataConvert.GetDecimalFromCellText(sv.Cells[266, 5].Text);
                    decimal txt_Hang268_Hang264_Hang265_Hang266_Hang267_XJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[267, 5].Text);
                    decimal txt_Hang269bcjsdjmjszj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[268, 5].Text);
                    decimal txt_Hang278_Hang279_qssdsydghdcljcdhhdsnyxdksje = OD_DataConvert.GetDecimalFromCellText(sv.Cells[277, 5].Text);
                    decimal txt_Hang279_qssdsydgdbnydksje = OD_DataConvert.GetDecimalFromCellText(sv.Cells[278, 5].Text);
                    decimal txt_Hang280_Hang281_qssdszkljmse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[279, 5].Text);
                    decimal txt_Hang281_qyssdceqdkcje = OD_DataConvert.GetDecimalFromCellText(sv.Cells[280, 5].Text);
                    decimal txt_Hang288_Hang292_Hang293_Hang295_Hang296_Hang297_Hang298_Hang299_Hang300_Hang303_qyssdsfpssnsEYNSDE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[287, 5].Text);
                    decimal txt_Hang289_Hang292_Hang293_Hang295_Hang296_Hang297_Hang298_Hang299_Hang300_qyssdsfpssnscbzse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[288, 5].Text);
                    decimal txt_Hang290_Hang292_Hang293_Hang295_Hang296_Hang297_Hang298_Hang299_Hang300_qyssdsfpssnssds = OD_DataConvert.GetDecimalFromCellText(sv.Cells[289, 5].Text);
                    decimal txt_Hang291_fzjg_yzfpzt = OD_DataConvert.GetDecimalFromCellText(sv.Cells[290, 5].Text);
                    decimal txt_Hang292_yzfpjgsse_fzjg = OD_DataConvert.GetDecimalFromCellText(sv.Cells[291, 5].Text);
                    decimal txt_Hang293_gbz_qtdwjzje = OD_DataConvert.GetDecimalFromCellText(sv.Cells[292, 5].Text);
                    decimal txt_Hang294_Hang295_Hang296_Hang297_Hang298_Hang299_Hang300_Hang302_BFTSZF = OD_DataConvert.GetDecimalFromCellText(sv.Cells[293, 5].Text);
                    decimal txt_Hang295_qslyzbfpsse_gbzjzf = OD_DataConvert.GetDecimalFromCellText(sv.Cells[294, 5].Text);
                    decimal txt_Hang297_qtbmtszfzj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[296, 5].Text);
                    decimal txt_Hang298_TSZFZRCBL_ZF = OD_DataConvert.GetDecimalFromCellText(sv.Cells[297, 5].Text);
                    decimal txt_Hang299_Hang300_FZTSCXPJQY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[298, 5].Text);
                    decimal txt_Hang300_LYTT_ZFTCJPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[299, 5].Text);
                    decimal txt_Hang301_Hang3002_Hang303_ZFTCJPSQQDZC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[300, 5].Text);
                    decimal txt_Hang302_ZFTCJPSQMDAEBFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[301, 5].Text);
                    decimal txt_Hang303_BBSNDJEJY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[302, 5].Text);
                    decimal txt_Hang304_Hang305_a = OD_DataConvert.GetDecimalFromCellText(sv.Cells[303, 5].Text);
                    decimal txt_Hang305 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[304, 5].Text);
                    decimal txt_Hang306_Hang307_b = OD_DataConvert.GetDecimalFromCellText(sv.Cells[305, 5].Text);
                    decimal txt_Hang308 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[307, 5].Text);
                    decimal txt_Hang309_c = OD_DataConvert.GetDecimalFromCellText(sv.Cells[308, 5].Text);
                    decimal txt_Hang310 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[309, 5].Text);
                    decimal txt_Hang311_Hang312 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[310, 5].Text);
                    decimal txt_Hang313 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[312, 5].Text);
                    decimal txt_Hang314_qydsjexsjdzeyfwjldyydzechulis = OD_DataConvert.GetDecimalFromCellText(sv.Cells[313, 5].Text);
                    decimal txt_Hang315_fjqy_dzljjf = OD_DataConvert.GetDecimalFromCellText(sv.Cells[314, 5].Text);
                    decimal txt_Hang316_193WKSREBHQY_ZHSJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[315, 5].Text);
                    decimal txt_Hang319 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[318, 5].Text);
                    decimal txt_Hang321_CGTZRSE_CGZBJZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[320, 5].Text);
                    decimal txt_Hang322_TZFSE_DLTYZJJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[321, 5].Text);
                    decimal txt_Hang323_chunongmin_faxedjsbj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[322, 5].Text);
                    decimal txt_Hang324_Hang325_ZFTZZJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[323, 5].Text);
                    decimal txt_Hang325 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[324, 5].Text);
                    decimal txt_Hang326 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[325, 5].Text);
                    decimal txt_Hang327 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[326, 5].Text);
                    decimal txt_Hang333_Hang334_AKKAJMORKKSSLZNJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[332, 5].Text);
                    decimal txt_Hang334 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[333, 5].Text);
                    decimal txt_Hang335_Hang333_Hang334_JMZNJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[334, 5].Text);
                    decimal txt_Hang336 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[335, 5].Text);
                    decimal txt_Hang337_Hang338 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[336, 5].Text);
                    decimal txt_Hang338 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[337, 5].Text);
                    decimal txt_Hang339 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[338, 5].Text);
                    decimal txt_Hang340_Hang341_xjInputFormat = OD_DataConvert.GetDecimalFromCellText(sv.Cells[339, 5].Text);
                    decimal txt_Hang341 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[340, 5].Text);
                    decimal txt_Hang342_YNJTYQJNBCFQYJTYJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[341, 5].Text);
                    decimal txt_Hang343_YNGPRZFSRPTSMRYFPJTXXLZGZSMHSSYHCSLEZD30RDMYZPWCJEZDJHKBJMRXT = OD_DataConvert.GetDecimalFromCellText(sv.Cells[342, 5].Text);
                    decimal txt_Hang345 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[344, 5].Text);
                    decimal txt_Hang346_touziqiyejmhdcljsbjqye = OD_DataConvert.GetDecimalFromCellText(sv.Cells[345, 5].Text);
                    decimal txt_Hang347_DJCHLYGDL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[346, 5].Text);
                    decimal txt_Hang348_SWGKSBMTHDC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[347, 5].Text);
                    decimal txt_Hang349_buweisedbmcslgzrcjsde = OD_DataConvert.GetDecimalFromCellText(sv.Cells[348, 5].Text);
                    decimal txt_Hang350_SWGKBLTJHLYQY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[349, 5].Text);
                    decimal txt_Hang351_XNNYGKNYQYYYJSSY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[350, 5].Text);
                    decimal txt_Hang352_ZHYWFFYSEBZCHTZSBJZC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[351, 5].Text);
                    decimal txt_Hang353_QYJGQXKAZHFWJGF = OD_DataConvert.GetDecimalFromCellText(sv.Cells[352, 5].Text);
                    decimal txt_Hang354_csyyqyyxglxrrxqqssjyjwycclysdzdxdlyqxSYYZC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[353, 5].Text);
                    decimal txt_Hang355 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[354, 5].Text);
                    decimal txt_Hang357_YNDFFSLXSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[357, 5].Text);
                    decimal txt_Hang358_YNDXHSGSBWYQZSJHW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[358, 5].Text);
                    decimal txt_Hang359_GYQZNDXBFHSFCQKXJXJJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[359, 5].Text);
                    decimal txt_Hang360_ndjqddxdctfsywjxsjhwqyjsrvjwfxjqd30d = OD_DataConvert.GetDecimalFromCellText(sv.Cells[360, 5].Text);
                    decimal txt_Hang361_QYSGJXXXJSSS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[361, 5].Text);
                    decimal txt_Hang363 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[362, 5].Text);
                    decimal txt_Hang364 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[363, 5].Text);
                    decimal txt_Hang365 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[364, 5].Text);
                    decimal txt_Hang372_XXFSCLYSZSDMJSLQDRGDZGFJZYKFKJGCZMJSLXS60 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[371, 5].Text);
                    decimal txt_Hang374_DTGJGJTQYGFBNSDCSG30D = OD_DataConvert.GetDecimalFromCellText(sv.Cells[373, 5].Text);
                    decimal txt_Hang375_FPRGYJTDJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[374, 5].Text);
                    decimal txt_Hang376 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[375, 5].Text);
                    decimal txt_Hang377 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[376, 5].Text);
                    decimal txt_Hang378 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[377, 5].Text);
                    decimal txt_Hang379 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[378, 5].Text);
                    decimal txt_Hang380 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[379, 5].Text);
                    decimal txt_Hang381_FxedXKFYJSR_PTYGXZSSKXSSLXNZHGLZZSGXMFFYZK = OD_DataConvert.GetDecimalFromCellText(sv.Cells[380, 5].Text);
                    decimal txt_Hang382_LZZCSGBLXXTHTDMSYXJJXYFFWXZMZSYRJJXJJIY75M = OD_DataConvert.GetDecimalFromCellText(sv.Cells[381, 5].Text);
                    decimal txt_Hang383 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[382, 5].Text);
                    decimal txt_Hang384_JJL_QKZCJSJY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[383, 5].Text);
                    decimal txt_Hang385_ZXCJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[384, 5].Text);
                    decimal txt_Hang386_QYCHZCHSCHJEZH1EY50W = OD_DataConvert.GetDecimalFromCellText(sv.Cells[385, 5].Text);
                    decimal txt_Hang387_Hang388_JSBSDLBJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[386, 5].Text);
                    decimal txt_Hang389_JSBSHJZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[388, 5].Text);
                    decimal txt_Hang390 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[389, 5].Text);
                    decimal txt_Hang391_bysbhjybkchse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[390, 5].Text);
                    decimal txt_Hang392_Hang393_XJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[391, 5].Text);
                    decimal txt_Hang393_bcjsbszckc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[392, 5].Text);
                    decimal txt_Hang398_faxedxxpfqycsdnbf = OD_DataConvert.GetDecimalFromCellText(sv.Cells[397, 5].Text);
                    decimal txt_Hang399_XH990bnkcse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[398, 5].Text);
                    decimal txt_Hang400_Hang401_Hang402_zffcjzchj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[399, 5].Text);
                    decimal txt_Hang401_Hang402_fbcjzc = OD_DataConvert.GetDecimalFromCellText(sv.Cells[400, 5].Text);
                    decimal txt_Hang402_qdcjzz = OD_DataConvert.GetDecimalFromCellText(sv.Cells[401, 5].Text);
                    decimal txt_Hang403_mzqyzffcjzz = OD_DataConvert.GetDecimalFromCellText(sv.Cells[402, 5].Text);
                    decimal txt_Hang404_bcczbs = OD_DataConvert.GetDecimalFromCellText(sv.Cells[403, 5].Text);
                    decimal txt_Hang405_Hang406_Hang407 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[404, 5].Text);
                    decimal txt_Hang406_SCJSGGYFWJZFWHBCDSHBCCJZZCJZCFWZDCD10DSHANG = OD_DataConvert.GetDecimalFromCellText(sv.Cells[405, 5].Text);
                    decimal txt_Hang408 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[407, 5].Text);
                    decimal txt_Hang409_Hang410_faxedlqsg = OD_DataConvert.GetDecimalFromCellText(sv.Cells[408, 5].Text);
                    decimal txt_Hang410_qfczzzpqdcsdszje10D = OD_DataConvert.GetDecimalFromCellText(sv.Cells[409, 5].Text);

                    #region Hang28_Hang29_PDes
                    // When the row-12 total is positive, at least one of the listed components
                    // must also be positive. If all of them are zero or negative, the save is
                    // refused.
                    if (txt_Hang12_Hang01_Hang07_Hang09_Hang10_Hang15_Hang17_Hang18_XJ > 0)
                    {
                        // Example: Hang12 = 500 with Hang13, Hang17, Hang20, Hang21 and Hang22 all
                        // 0 is rejected. Raising any one of them to 0.01 passes this rule, but the
                        // later total rule still requires Hang12 to cover their sum.
                        if(txt_Hang13_Hang14_ZRSL <= 0 && txt_Hang17_SJGHBCSE <= 0 && txt_Hang20_XSGYSYYYSLGZRSL <= 0 && txt_Hang21_XSSMGZRSL <= 0 && txt_Hang22_ZHSJFDS <= 0)
                        {
                            MessageEx.ShowWarnMsg("本表数据应满足以下条件“第12行>0时，第13、17、20、21、22）行不能都<=0”，保存失败");
                            return false;
                        }                
                    }
                    // This rule is implied by the next one whenever row 15 is non-negative. It
                    // stays as a separate message so the user sees the simpler condition first.
                    if (txt_Hang13_Hang14_ZRSL < txt_Hang14_Hang15_Hang16_ZRSL)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第13行应>=第14行）”，保存失败");
                        return false;
                    }
                    // Example: Hang13 = 100, Hang14 = 60 and Hang15 = 50 give 110 on the right.
                    // This is rejected even though the simpler rule just above passed.
                    if (txt_Hang13_Hang14_ZRSL < txt_Hang14_Hang15_Hang16_ZRSL + txt_Hang15_JKFPXY)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第13行应>=第14行+第15行）”，保存失败");
                        return false;
                    }
                    // Hang15 must be at least Hang16. With the rule above, this bounds Hang16
                    // indirectly by Hang13 − Hang14. Example: Hang13 = 100 and Hang14 = 60 leave
                    // at most 40 for Hang15, and so at most 40 for Hang16.
                    if (txt_Hang15_JKFPXY < txt_Hang16_JDKXYJE)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第15行应>=第16行）”，保存失败");
                        return false;
                    }
                    // The comparison is >=, so equality passes. Example: 17 = 100 with 18 + 19 =
                    // 100 is accepted, while 18 + 19 = 100.01 is rejected.
                    if (txt_Hang17_SJGHBCSE < txt_Hang18_Hang19_Hang20_XJ + txt_Hang19_Hang17_Hang18_ZRSL)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第17行应>=第18行+第19行）”，保存失败");
                        return false;
                    }
                    // This total is checked after its parts' own rules, so parts that pass their
                    // own checks can still be rejected here. Example: Hang12 = 100 with Hang13 =
                    // 60 and Hang17 = 50 gives 110 on the right, which is rejected.
                    if(txt_Hang12_Hang01_Hang07_Hang09_Hang10_Hang15_Hang17_Hang18_XJ < txt_Hang13_Hang14_ZRSL + txt_Hang17_SJGHBCSE + txt_Hang20_XSGYSYYYSLGZRSL + txt_Hang21_XSSMGZRSL + txt_Hang22_ZHSJFDS)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“本年进项税额（12>=13+17+20+21+22）”，保存失败");
                        return false;
                    }
                    // Reversed direction: row 27 must not exceed row 25.
                    if (txt_Hang27_JSUIDZSE > txt_Hang25_BQYSJSE)//当第27行＞第25行，验证不合规
                    {
                        // Example: Hang25 = 100 and Hang27 = 100.01 is rejected. Equal values
                        // pass, and a zero Hang27 passes against any non-negative Hang25.
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第27行应<=第25行）”，保存失败");
                        return false;
                    }
                    // Uses the non-short-circuit &. Both comparisons are simple, so the result
                    // equals &&. The ×10 bound applies only when both rows are non-zero.
                    if (txt_Hang30_JMUIDJMSE != 0 & txt_Hang35_DKSSSE != 0)
                    {
                        // Example: with 30 = 100, 31 = 50 and 33 = 50, row 35 may be up to (100 +
                        // 50 + 50) × 10 = 2000.
                        if (txt_Hang35_DKSSSE > (txt_Hang30_JMUIDJMSE + txt_Hang31_JMUIDJZE + txt_Hang33_YEDKSE) * 10)//（第30行不为0时并且第35行不为0时，则第35行应<=(第30+31+33行）*10；
                        {
                            // The bound multiplies the sum by 10, so a negative sum of Hang30,
                            // Hang31 and Hang33 makes the bound negative. Then any positive Hang35
                            // fails, as long as both guard values are non-zero.
                            MessageEx.ShowWarnMsg("本表数据应满足以下条件“第35行应<=(第30+31+33行）*10”，保存失败");
                            return false;
                        }
                    }
                    // Hang33 also appears in the ratio bound above. That bound is checked first,
                    // so a Hang35 that is too large is reported before an ordering fault between
                    // Hang33 and Hang34.
                    if (txt_Hang33_YEDKSE < txt_Hang34_GFSSENSE)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第33行应>=第34行）”，保存失败");
                        return false;
                    }
                    // This is an absolute cap independent of the ratio rule above. Both must hold.
                    if (txt_Hang35_DKSSSE > 10000000)
                    {
                        // Example: exactly 10000000 passes and 10000000.01 fails. This cap applies
                        // even when the ratio rule above was skipped because Hang30 or Hang35 was
                        // zero.
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第35行应<=10000000）”，保存失败");
                        return false;
                    }
                    // Example: Hang36 = 50 with Hang37 = 30 and Hang38 = 30 gives 60 on the right,
                    // which is rejected. Equality, 60 against 60, passes.
                    if (txt_Hang36_DCGMJJKCSE < txt_Hang37_Hang38_XJ + txt_Hang38_YEDKSE)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第36行应>=第37行+第38行）”，保存失败");
                        return false;
                    }
                    // A plain ordering rule: Hang41 may not exceed Hang40. A negative Hang40
                    // therefore needs Hang41 to be at least as negative.
                    if (txt_Hang40_SEJZE < txt_Hang41_SEJZSE)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第40行应>=第41行）”，保存失败");
                        return false;
                    }
                    // The message names row 68, but the value compared is the one read from cell
                    // row 71.
                    if (txt_Hang74_CLYSP_DHSP > txt_Hang02_LeiXing01_ShuiLv03_DT_HJ + txt_Hang03_LeiXing01_ShuiLv09_HQ_HJ + txt_Hang04_LeiXing01_ShuiLv17_HQ_HJ)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第68行应<=第2+3+4行）”，保存失败");
                        return false;
                    }
                    // Hang87 must cover Hang88. Hang87 is also the base of the ratio rule that
                    // follows, so both rules constrain it from different sides.
                    if (txt_Hang87_SJJSUIFEDCSPXSE < txt_Hang88_SJSUIFEHBZKSE)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第83行应>=第84行）”，保存失败");
                        return false;
                    }
                    // The ratio cap applies only when both values are non-zero. A zero on either
                    // side skips it, and the absolute cap further down still applies.
                    if (txt_Hang87_SJJSUIFEDCSPXSE != 0 && txt_Hang93_JKCKJYCKSE != 0)
                    {
                        if (txt_Hang93_JKCKJYCKSE > txt_Hang87_SJJSUIFEDCSPXSE * 10)
                        {
                            // Example: Hang87 = 100 allows Hang93 up to 1000, and 1000.01 is
                            // rejected. Because the rule is skipped when Hang87 is zero, a zero
                            // Hang87 leaves Hang93 bounded only by the absolute cap further down.
                            MessageEx.ShowWarnMsg("本表数据应满足以下条件“第89行应<=第83行*10）”，保存失败");
                            return false;
                        }
                    }
                    // Same pattern: the ×10 cap is checked only if both sides are non-zero.
                    if (txt_Hang89_Hang02_Hang04_Hang11_JBZCJE != 0 && txt_Hang95_JMUID_XJ != 0)
                    {
                        if (txt_Hang95_JMUID_XJ > txt_Hang89_Hang02_Hang04_Hang11_JBZCJE * 10)
                        {
                            // Example: Hang89 = 20 allows Hang95 up to 200. A negative Hang89
                            // makes the bound negative, so any positive Hang95 then fails.
                            MessageEx.ShowWarnMsg("本表数据应满足以下条件“第91行应<=第85行*10）”，保存失败");
                            return false;
                        }
                    }
                    // A plain ordering rule between Hang91 and Hang92. Equal values pass.
                    if (txt_Hang91_JKCKJYDSPSE < txt_Hang92_Hang93_XJ)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第87行应>=第88行）”，保存失败");
                        return false;
                    }
                    // This absolute cap applies to Hang93 whether or not the ratio rule above ran.
                    // Example: Hang87 = 2000000 would allow 20000000 by ratio, but 10000000.01
                    // still fails here.
                    if (txt_Hang93_JKCKJYCKSE > 10000000)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第89行应<=10000000）”，保存失败");
                        return false;
                    }
                    // Example: Hang94 = 100 with Hang95 = 40, Hang96 = 30 and Hang97 = 30 gives
                    // 100, which is accepted. Any increase on the right side is rejected.
                    if (txt_Hang94_YYYSUIDSE < txt_Hang95_JMUID_XJ + txt_Hang96_ZRSLZMS + txt_Hang97_ZRSLXZMS)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第90行应>=第91+92+93行）”，保存失败");
                        return false;
                    }
                    // A plain ordering rule: Hang100 may not exceed Hang99.
                    if (txt_Hang99_YNSDE_LR < txt_Hang100_YNSDE_HZJCBK)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第95行应>=第96行）”，保存失败");
                        return false;
                    }
                    // Hang103 must cover Hang104. Hang103 is also used in the ×20 rule and in the
                    // negative-pair rule below.
                    if (txt_Hang103_QYWCHSDE < txt_Hang104_ZFTJPSE)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第99行应>=第100行）”，保存失败");
                        return false;
                    }
                    //“公式：第99 + 105行>0时，第98行应<=（第99 + 105行）*20”
                    if ((txt_Hang103_QYWCHSDE + txt_Hang109_YNSDE_JSFJYJQJDMJD >0) && (txt_Hang102_MZQYDSPSE >
                        Math.Round((txt_Hang103_QYWCHSDE + txt_Hang109_YNSDE_JSFJYJQJDMJD) * 20, 5, MidpointRounding.AwayFromZero)))
                    {
                        // Reached when Hang103 + Hang109 is positive and Hang102 exceeds twenty
                        // times that sum, rounded to 5 decimals away from zero. Example: Hang103 =
                        // 10 and Hang109 = 5 allow Hang102 up to 300, and 300.01 fails. When the
                        // sum is zero or negative the rule is skipped.
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第99 + 105行>0时，第98行应<=（第99 + 105行）*20”，保存失败");
                        return false;
                    }
                    // The ×10 ratio is enforced only when both rows are non-zero.
                    if (txt_Hang108_YNSDEQLSZC_HXPTZC_JZE != 0 && txt_Hang113_YNSDEJMGS != 0)
                    {
                        // Example: Hang108 = 50 allows Hang113 up to 500, and 500.01 fails. When
                        // either value is zero the ratio is not enforced, but both still count
                        // toward the 5000000 sum below.
                        if (txt_Hang113_YNSDEJMGS > txt_Hang108_YNSDEQLSZC_HXPTZC_JZE * 10)//第109行<=第104行*10
                        {
                            MessageEx.ShowWarnMsg("本表数据应满足以下条件“第109行应<=第104行*10）”，保存失败");
                            return false;
                        }
                    }
                    // The sum of these eleven figures must not exceed 5,000,000. Negative entries
                    // reduce the sum.
                    if (txt_Hang108_YNSDEQLSZC_HXPTZC_JZE + txt_Hang113_YNSDEJMGS + txt_Hang118_JKJNZZXX + txt_Hang126_YNSDE_QYJSZZXCJ + txt_Hang146_JMHZSYSE +
                        txt_Hang156_QYGTZSJRCBPGFJSXZBKJE + txt_Hang162_ZFGJLAJJHTZ + txt_Hang167_Hang168_JZE + txt_Hang168_QYTCDQLYYZC_JZE + txt_Hang174 + txt_Hang184_QYZZXDBZDZCJSE > 5000000)
                    {
                        // Example: if ten of the eleven values are 500000 and the eleventh is 0,
                        // the sum is 5000000 and passes. One more cent anywhere fails.
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第104 + 109 + 114 + 122 + 142 + 152 + 158 + 163 + 164 + 170 + 180行应<=5000000”，保存失败");
                        return false;
                    }
                    // The condition rejects only a strictly negative row 102. A zero row 102
                    // passes even when the others are positive.
                    if (txt_Hang106_YNSDEQYTCDBCZC + txt_Hang107_YNSDEKCLS + txt_Hang111_YNSDESSGCLS + txt_Hang112_YNSDSQYDORS > 0 && txt_Hang102_MZQYDSPSE < 0)//当第102、103、107、108行的任意一行＞0时，第98行也应＞0，否则本表数据不合规；
                    {
                        // Example: Hang106 = 10 with Hang102 = −1 is rejected, while Hang102 = 0
                        // passes. The test is on the sum, so Hang106 = 10 and Hang107 = −10 give 0
                        // and skip the rule.
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第102+103+107+108行>0时，第98行应>0）”，保存失败");
                        return false;
                    }
                    // Same shape on a smaller set: a positive Hang111 + Hang112 rejects only a
                    // negative Hang109. Example: Hang111 = 3 with Hang109 = −0.01 fails, and
                    // Hang109 = 0 passes.
                    if (txt_Hang111_YNSDESSGCLS + txt_Hang112_YNSDSQYDORS > 0 && txt_Hang109_YNSDE_JSFJYJQJDMJD < 0)//当第107、108两行的任意一行＞0时，第105行也应＞0，否则本表数据不合规
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第107+108行>0时，第105行应>0）”，保存失败");
                        return false;
                    }
                    // Both rows 103 and 104 must be negative for the rule to fail. One negative
                    // row alone is accepted.
                    if ((txt_Hang106_YNSDEQYTCDBCZC + txt_Hang107_YNSDEKCLS > 0) && (txt_Hang103_QYWCHSDE < 0 && txt_Hang104_ZFTJPSE < 0))//当第102、103两行的任意一行＞0时，第99行、第100行也应＞0，否则本表数据不合规
                    {
                        // Example: Hang106 = 5 with Hang103 = −1 and Hang104 = 0 passes, because
                        // only one is negative. Hang103 = −1 with Hang104 = −1 is rejected.
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第102+103行>0时，第99行、第100行应>0）”，保存失败");
                        return false;
                    }
                    // Hang109 is the base of the 0.04–0.12 window computed just below. This
                    // ordering check on Hang109 and Hang110 runs before that window.
                    if (txt_Hang109_YNSDE_JSFJYJQJDMJD < txt_Hang110_Hang106_Hang107_Hang108_Hang109_JMZE)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第105行应>=第106行）”，保存失败");
                        return false;
                    }
                    //“公式：（第105行×0.04-第107行）≤第108行≤（第105行×0.12-第107行）
                    #region Hang108_YNSDEQLSZC_HXPT_JZE_PDes
                    decimal dy_cal = Math.Round(txt_Hang109_YNSDE_JSFJYJQJDMJD * 0.04M, 5, MidpointRounding.AwayFromZero) - txt_Hang111_YNSDESSGCLS;
                    // The window for Hang112 is [Hang109 × 0.04 − Hang111, Hang109 × 0.12 −
                    // Hang111]. Each product is rounded to 5 decimals, away from zero, before the
                    // subtraction. Example: Hang109 = 1000 and Hang111 = 10 give [30, 110]. With
                    // Hang109 and Hang111 both 0 the window is [0, 0], so Hang112 must be exactly
                    // 0.
                    decimal dy_Cal = Math.Round(txt_Hang109_YNSDE_JSFJYJQJDMJD * 0.12M, 5, MidpointRounding.AwayFromZero) - txt_Hang111_YNSDESSGCLS;
                    // Both bounds are inclusive. A value equal to either end is accepted.
                    if (txt_Hang112_YNSDSQYDORS < dy_cal || txt_Hang112_YNSDSQYDORS > dy_Cal)
                    {
                        // A negative Hang109 makes the lower product larger than the upper one.
                        // Example: Hang109 = −100 and Hang111 = 0 give a lower bound of −4 and an
                        // upper bound of −12, so every Hang112 falls outside and is rejected.
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第108行应>=第105行0.04-第107行并且第108行应<=第105行*0.12-第107行）”，保存失败");
                        return false;
                    }
                    #endregion
                    // A plain ordering rule: Hang115 may not exceed Hang114. Hang115 is then the
                    // base of the window below.
                    if (txt_Hang114_JKJNZZJSR < txt_Hang115_JKJNZZQKC)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第110行应>=第111行）”，保存失败");
                        return false;
                    }
                    // The rule fails only when rows 114 and 115 are both negative.
                    if (txt_Hang116_JKJNZZZC + txt_Hang117_JKJNZZDTC > 0 && (txt_Hang114_JKJNZZJSR < 0 && txt_Hang115_JKJNZZQKC < 0))//当第112、113两行的任意一行＞0时，第110行、第111行也应＞0，否则本表数据不合规
                    {
                        // Example: Hang116 = 10 with Hang114 = −1 and Hang115 = −1 is rejected. A
                        // single negative value among the two passes this rule.
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第112+113行>0时，第110行、第111行应>0）”，保存失败");
                        return false;
                    }

                    //“公式：（第111行×0.6×0.7×0.001- 第112行）≤第113行≤（第111行×30×0.001- 第112行）；”
                    #region Hang113_YNSDEJMGS_PDes
                    dy_cal = Math.Round(txt_Hang115_JKJNZZQKC * 0.6M * 0.7M * 0.001M, 5, MidpointRounding.AwayFromZero) - txt_Hang116_JKJNZZZC;
                    // The window for Hang117 is [Hang115 × 0.6 × 0.7 × 0.001 − Hang116, Hang115 ×
                    // 30 × 0.001 − Hang116], with each product rounded to 5 decimals. Example:
                    // Hang115 = 100000 and Hang116 = 0 give [42, 3000]. With Hang115 and Hang116
                    // both 0, Hang117 must be 0.
                    dy_Cal = Math.Round(txt_Hang115_JKJNZZQKC * 30 * 0.001M, 5, MidpointRounding.AwayFromZero) - txt_Hang116_JKJNZZZC;
                    // dy_cal and dy_Cal are reused from the previous window and were just
                    // reassigned above.
                    if (txt_Hang117_JKJNZZDTC < dy_cal || txt_Hang117_JKJNZZDTC > dy_Cal)
                    {
                        // As with the previous window, a negative Hang115 puts the lower bound
                        // above the upper bound. Example: Hang115 = −100000 and Hang116 = 0 give a
                        // lower bound of −42 and an upper bound of −3000, so every Hang117 is
                        // rejected.
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第113行应>=第111行*0.6*0.7*0.001-第112行并且第113行应<=第111行*30*0.001-第112行）”，保存失败");
                        return false;
                    }
                    #endregion
                    // A non-zero row 128 requires either a non-zero sum of rows 129 and 130, or a
                    // non-zero row 131. Only when both are zero is the save refused.
                    if (txt_Hang128_JMZE_SZF != 0 && (txt_Hang129_Hang130_PX_RY + txt_Hang130_Hang131_Hang132_Hang133_JZXM == 0 && txt_Hang131_SJNFYGZZC == 0))
                    {
                        // Example: Hang128 = 10 with Hang129 = 5, Hang130 = −5 (sum 0) and Hang131
                        // = 0 is rejected. Setting Hang131 = 1 alone would pass.
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第124行不为0时第125+126行不能为0或第127行不能为0”，保存失败");
                        return false;
                    }
                    // This is the converse: a positive sum of rows 129–131 needs row 128 to be
                    // strictly positive.
                    if (txt_Hang129_Hang130_PX_RY + txt_Hang130_Hang131_Hang132_Hang133_JZXM + txt_Hang131_SJNFYGZZC > 0 && txt_Hang128_JMZE_SZF <= 0)
                    {
                        // Example: Hang129 = 1 with Hang128 = 0 is rejected. The test is on the
                        // sum, so Hang129 = 5 with Hang131 = −5 gives 0 and skips the rule.
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第125+126+127行>0时第124行应>0时”，保存失败");
                        return false;
                    }
                    // A plain ordering rule: Hang132 may not exceed Hang131.
                    if (txt_Hang131_SJNFYGZZC < txt_Hang132_SJNFYGZZYS)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第127行应>=第128行）”，保存失败");
                        return false;
                    }
                    // Example: Hang133 = 1000 passes when the eight items sum to exactly 1000, and
                    // fails when they sum to 1000.01. Hang138 is one of these items and is also
                    // capped by the 20% rule below, which runs afterwards.
                    if (txt_Hang133_Hang129_Hang130_JXZJJ < txt_Hang134_Hang129_Hang130_Hang131_Hang132_Hang133_Hang136_JXGZZF + txt_Hang135_Hang129_JFCZ38BCZCKJ + txt_Hang136_DGRYFLCZHSTTDDWZ + txt_Hang137_Hang129_Hang130_Hang131_Hang132_Hang133_HZTTZC + txt_Hang138_Hang129_Hang130_Hang131_Hang132_Hang133_Hang140_BFJLZC + txt_Hang139_DSBCZCKJDDSKCXBFZCJJ + txt_Hang140_JJHDGRTZSSYZZQY + txt_Hang141_CZBMGDQYWFLZFSR)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“扣除项目金额合计（129>=130+131+132+133+134+135+136+137）”，保存失败");
                        return false;
                    }
                    // Row 138 is compared as a maximum of (134 + 135) × 0.2. Example: 134 + 135 =
                    // 500 allows row 138 to be at most 100.
                    if (txt_Hang138_Hang129_Hang130_Hang131_Hang132_Hang133_Hang140_BFJLZC > Math.Round((txt_Hang134_Hang129_Hang130_Hang131_Hang132_Hang133_Hang136_JXGZZF + txt_Hang135_Hang129_JFCZ38BCZCKJ) * 0.2M, 5, MidpointRounding.AwayFromZero))
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“财政部规定的其他扣除项目（第134行<=（第130+131行）*20%）”，保存失败");
                        return false;
                    }
                    // && binds tighter than ||, so this reads as (A non-zero and B zero) or (A
                    // zero and B non-zero). The two rows must be zero together or non-zero
                    // together.
                    if (txt_Hang148_Hang144_Hang145_Hang146_JMHZSE != 0 && txt_Hang154_SYSDSDSDCZC_GRQRSDS == 0 || txt_Hang148_Hang144_Hang145_Hang146_JMHZSE == 0 && txt_Hang154_SYSDSDSDCZC_GRQRSDS != 0)
                    {
                        // Example: Hang148 = 0 with Hang154 = 5 is rejected, and so is Hang148 = 5
                        // with Hang154 = 0. Both zero, or both non-zero of any sign, pass.
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第144行和第150行必须同时为0或者同时不为0”，保存失败");
                        return false;
                    }

                    #region txt_Hang151_CBZCJSE_PDes
                    // Window for row 155 is [151 × 0.01 − 154, 151 × 0.1125 − 154]. Example: 151 =
                    // 1000 and 154 = 0 give [10, 112.5]. When 151 and 154 are both 0, row 155 must
                    // be exactly 0.
                    dy_cal = Math.Round(txt_Hang151_Hang148_Hang150_CBZCJSE * 0.01M, 5, MidpointRounding.AwayFromZero) - txt_Hang154_SYSDSDSDCZC_GRQRSDS;
                    dy_Cal = Math.Round(txt_Hang151_Hang148_Hang150_CBZCJSE * 0.1125M, 5, MidpointRounding.AwayFromZero) - txt_Hang154_SYSDSDSDCZC_GRQRSDS;
                    if (txt_Hang155_Hang156_Hang157_FDDBKCJE < dy_cal || txt_Hang155_Hang156_Hang157_FDDBKCJE > dy_Cal)
                    {
                        // When Hang151 is 0, both bounds equal −Hang154. Example: Hang154 = 10
                        // gives [−10, −10], so Hang155 must be exactly −10. Hang154 shifts both
                        // ends equally, and the gap between the ends grows with Hang151.
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第151行应>=第147行*0.01-第150行并且第151行应<=第147行*0.1125-第150行）”，保存失败");
                        return false;
                    }
                    #endregion
                    // Only a negative row 157 is rejected here. Zero passes.
                    if (txt_Hang160_KYCSJMDSJE + txt_Hang161_SRBBFSDSDZC_ZCLXJE > 0 && txt_Hang157_DDBKCJE < 0)
                    {
                        // Example: Hang160 = 5 with Hang157 = −1 is rejected. Hang157 = 0 passes
                        // here, but the window rule below then needs Hang161 to equal −Hang160.
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第156+157行>0时，第153行应>0）”，保存失败");
                        return false;
                    }

                    #region txt_Hang157_DDBKCJE_PDe
                    // Window for row 161 is [157 × 0.03 − 160, 157 × 0.05 − 160]. Example: 157 =
                    // 1000 and 160 = 5 give [25, 45].
                    dy_cal = Math.Round(txt_Hang157_DDBKCJE * 0.03M, 5, MidpointRounding.AwayFromZero) - txt_Hang160_KYCSJMDSJE;
                    dy_Cal = Math.Round(txt_Hang157_DDBKCJE * 0.05M, 5, MidpointRounding.AwayFromZero) - txt_Hang160_KYCSJMDSJE;
                    if (txt_Hang161_SRBBFSDSDZC_ZCLXJE < dy_cal || txt_Hang161_SRBBFSDSDZC_ZCLXJE > dy_Cal)
                    {
                        // With Hang157 negative, the 0.03 product is larger than the 0.05 product,
                        // so the lower bound exceeds the upper bound and no Hang161 passes.
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第157行应>=第153行*0.03-第156行并且第157行应<=第153行*0.05-第156行）”，保存失败");
                        return false;
                    }
                    #endregion
                    // Hang169 must cover Hang170 plus Hang173. The next rule makes Hang170 cover
                    // Hang171 plus Hang172, so the values form a chain.
                    if (txt_Hang169_Hang170_QLNZK < txt_Hang170_QTCSNPZXCJE + txt_Hang173)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第165行应>=第166+169行”，保存失败");
                        return false;
                    }
                    // Example: Hang170 = 50 with Hang171 = 30 and Hang172 = 30 gives 60 on the
                    // right, which is rejected.
                    if (txt_Hang170_QTCSNPZXCJE < txt_Hang171_YHKJQODJQE + txt_Hang172_Hang173_ZXCJE)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第166行应>=第167+168行”，保存失败");
                        return false;
                    }
                    // Example: Hang174 = 100 with Hang175 = 120 is rejected. Hang174 is also part
                    // of the 5000000 sum rule above.
                    if (txt_Hang174 < txt_Hang175_Hang176_Hang177_Hang178_Hang179_KCSXM)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第170行应>=第171行”，保存失败");
                        return false;
                    }
                    // This adds two figures read from much later cells, rows 399 and 401, into the
                    // same total.
                    if (txt_Hang178_JSBKJE < txt_Hang179_DGRYFLCZZJ + txt_Hang180_BNNDSDJCJZBHTZ + txt_Hang181 + txt_Hang182_TZRFGBCZC + txt_Hang183_CYYYJJZK_LzkChulis + txt_Hang399_XH990bnkcse + txt_Hang401_Hang402_fbcjzc)
                    {
                        // Example: Hang178 = 100 passes when the seven items sum to exactly 100,
                        // and fails when they sum to 100.01. Negative items lower the sum.
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“本年应交各种行政事业性收费、政府性基金（174>=175+176+177+178+179+395+397）”，保存失败");
                        return false;
                    }
                    // Likewise includes rows 400 and 402 from further down the sheet.
                    if (txt_Hang184_QYZZXDBZDZCJSE < txt_Hang185_Hang186_Hang187_Hang188_Hang189_Hang190_XCKJXM + txt_Hang186_ZDKJDCCZZSB + txt_Hang187_LYSLCZZSB + txt_Hang188_SCSZCX + txt_Hang189_SJRDKBNNSDEDJJC10D + txt_Hang400_Hang401_Hang402_zffcjzchj + txt_Hang402_qdcjzz)
                    {
                        // Example: Hang184 = 70 with seven items of 10 each passes. Hang184 is
                        // also part of the 5000000 sum rule above.
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“本年已纳各种行政事业性收费、政府性基金（180>=181+182+183+184+185+396+398）”，保存失败");
                        return false;
                    }
                    // Example: Hang190 = 60 with six items of 10 each passes. Raising any one of
                    // them to 10.01 fails.
                    if (txt_Hang190_HJYWFFYYZC < txt_Hang191_GDNDZJJRHBCCZC + txt_Hang192_Hang193_ZGYZYJSSJXYJF + txt_Hang193_Hang194_SSJEXY + txt_Hang194_Hang195_GDNDZJJRZJEB + txt_Hang195_ZCJSSSQSSNDLJJE + txt_Hang196_LXSDDSDJM)//第186行应>=第187+188+189+190+191+192行
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第186行应>=第187+188+189+190+191+192行”，保存失败");
                        return false;
                    }
                    // Zero is allowed. Only a negative value fails.
                    if (txt_Hang220_QYLXEYZSJEB30BZ < 0)//第216行应>=0
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第216行应>=0”，保存失败");
                        return false;
                    }
                    // The combined cap is 50,000,000.
                    if (txt_Hang234_BRJMJE + txt_Hang251_CSDSSDZMAES_PLKDBL + txt_Hang255_JCSYDSDZDJJZFAJBMS_JHFSDJE > 50000000)//第230行、第247行、第251行，扣减额合计数不能＞5000万元。
                    {
                        // Example: Hang234 = 30000000, Hang251 = 20000000 and Hang255 = 0 total
                        // exactly 50000000, and this passes.
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第230+247+251行应<=50000000”，保存失败");
                        return false;
                    }
                    // The ratio range [0.03, 0.3] is checked only for positive entries. Zero and
                    // negative values skip it.
                    if (txt_Hang245_LXS_PLKDSDE > 0)
                    {
                        // Example: 0.03 and 0.3 both pass, 0.31 fails, and a value of 3 fails the
                        // upper bound. So a ratio typed as a whole percentage is rejected.
                        if (txt_Hang245_LXS_PLKDSDE < 0.03M || txt_Hang245_LXS_PLKDSDE > 0.3M)//0.03<=第241行<=0.3
                        {
                            MessageEx.ShowWarnMsg("本表数据应满足以下条件“0.03<=第241行<=0.3”，保存失败");
                            return false;
                        }
                    }
                    // Same range rule, again applied only when the value is positive.
                    if (txt_Hang248_XZKES_PLKDBL > 0)
                    {
                        // Example: 0.029 fails the lower bound and 0.15 passes. A negative entry
                        // skips the range entirely.
                        if (txt_Hang248_XZKES_PLKDBL < 0.03M || txt_Hang248_XZKES_PLKDBL > 0.3M)//0.03<=第244行<=0.3
                        {
                            MessageEx.ShowWarnMsg("本表数据应满足以下条件“0.03<=第244行<=0.3”，保存失败");
                            return false;
                        }
                    }
                    // The cap is inclusive: exactly 10,000,000 passes.
                    if (txt_Hang258_DLJMASJE > 10000000)//第254行应<=10000000；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第254行应<=10000000”，保存失败");
                        return false;
                    }
                    // This is an inclusive cap of 100000000, ten times the cap on the previous
                    // rule.
                    if (txt_Hang259_TCFPJMASJE > 100000000)//第255行应<=100000000
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第255行应<=100000000”，保存失败");
                        return false;
                    }
                    // Example: Hang267 = 100 with Hang268 = 60 and Hang269 = 50 gives 110 on the
                    // right, which is rejected.
                    if (txt_Hang267_cybmjjh < txt_Hang268_Hang264_Hang265_Hang266_Hang267_XJ + txt_Hang269bcjsdjmjszj)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第263行应>=第264+265行”，保存失败");
                        return false;
                    }
                    // A plain ordering rule: Hang279 may not exceed Hang278.
                    if (txt_Hang278_Hang279_qssdsydghdcljcdhhdsnyxdksje < txt_Hang279_qssdsydgdbnydksje)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第274行应>=第275行”，保存失败");
                        return false;
                    }
                    // A plain ordering rule: Hang281 may not exceed Hang280.
                    if (txt_Hang280_Hang281_qssdszkljmse < txt_Hang281_qyssdceqdkcje)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第276行应>=第277行”，保存失败");
                        return false;
                    }
                    // Together with the next rule this forms a chain, Hang288 ≥ Hang292 ≥ Hang293.
                    // The first link is checked first, so its failure is the one reported when
                    // both fail.
                    if (txt_Hang288_Hang292_Hang293_Hang295_Hang296_Hang297_Hang298_Hang299_Hang300_Hang303_qyssdsfpssnsEYNSDE < txt_Hang292_yzfpjgsse_fzjg)//第284行应>=第288行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第284行应>=第288行”，保存失败");
                        return false;
                    }
                    if (txt_Hang292_yzfpjgsse_fzjg < txt_Hang293_gbz_qtdwjzje)//第288行应>=第289行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第288行应>=第289行”，保存失败");
                        return false;
                    }
                    // Hang292 appears on the right here too, after already being bounded above by
                    // Hang288. Example: Hang289 = 100 with Hang290 = 50, Hang291 = 30 and Hang292
                    // = 30 gives 110, which is rejected.
                    if (txt_Hang289_Hang292_Hang293_Hang295_Hang296_Hang297_Hang298_Hang299_Hang300_qyssdsfpssnscbzse < txt_Hang290_Hang292_Hang293_Hang295_Hang296_Hang297_Hang298_Hang299_Hang300_qyssdsfpssnssds + txt_Hang291_fzjg_yzfpzt + txt_Hang292_yzfpjgsse_fzjg)//第285行应>=第286行+第287行+第288行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第285行应>=第286行+第287行+第288行”，保存失败");
                        return false;
                    }
                    // A plain ordering rule: Hang295 may not exceed Hang294.
                    if (txt_Hang294_Hang295_Hang296_Hang297_Hang298_Hang299_Hang300_Hang302_BFTSZF < txt_Hang295_qslyzbfpsse_gbzjzf)//第290行应>=第291行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第290行应>=第291行”，保存失败");
                        return false;
                    }
                    // Hang300 appears on the right here, and the next rule bounds it below by
                    // Hang301. So Hang297 ≥ Hang300 ≥ Hang301 holds when both pass, given
                    // non-negative other terms.
                    if (txt_Hang297_qtbmtszfzj < txt_Hang298_TSZFZRCBL_ZF + txt_Hang299_Hang300_FZTSCXPJQY + txt_Hang300_LYTT_ZFTCJPSE)//第293行应>=第294行+第295行+第296行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第293行应>=第294行+第295行+第296行”，保存失败");
                        return false;
                    }
                    if (txt_Hang300_LYTT_ZFTCJPSE < txt_Hang301_Hang3002_Hang303_ZFTCJPSQQDZC)//第296行应>=第297行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第296行应>=第297行”，保存失败");
                        return false;
                    }
                    // A plain ordering rule: Hang303 may not exceed Hang302.
                    if (txt_Hang302_ZFTCJPSQMDAEBFSE < txt_Hang303_BBSNDJEJY)//第298行应>=第299行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第298行应>=第299行”，保存失败");
                        return false;
                    }
                    // Hang341 is bounded from several sides. Hang303 here and Hang306 below must
                    // each be at least Hang341, and further down Hang341 must cover Hang342 plus
                    // Hang343.
                    if (txt_Hang303_BBSNDJEJY < txt_Hang341)//第299行应>=第337行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第299行应>=第337行”，保存失败");
                        return false;
                    }
                    // Row 306 may be at most the difference 304 − 305. Example: 304 = 100 and 305
                    // = 30 allow at most 70.
                    if (txt_Hang306_Hang307_b > txt_Hang304_Hang305_a - txt_Hang305)//公式：第302行应<=第300行-第301行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第302行应<=第300行-第301行”，保存失败");
                        return false;
                    }
                    // The same comparison is repeated further down. A failure here stops execution
                    // first, so the later copy can only be reached when this one passed.
                    if (txt_Hang345 > txt_Hang305)//第341行应<=第301行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第341行应<=第301行”，保存失败");
                        return false;
                    }
                    // Combined with the rule above, Hang341 ≤ Hang306 ≤ Hang304 − Hang305 must
                    // hold. Example: Hang304 = 100 and Hang305 = 30 allow Hang306 up to 70, and
                    // Hang341 up to Hang306.
                    if (txt_Hang306_Hang307_b < txt_Hang341)//第302行应>=第337行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第302行应>=第337行”，保存失败");
                        return false;
                    }
                    // A plain ordering rule: Hang309 may not exceed Hang308.
                    if (txt_Hang308 < txt_Hang309_c)//第304行应>=第305行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第304行应>=第305行”，保存失败");
                        return false;
                    }
                    // A plain ordering rule: Hang311 may not exceed Hang310.
                    if (txt_Hang310 < txt_Hang311_Hang312)//第306行应>=第307行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第306行应>=第307行”，保存失败");
                        return false;
                    }
                    // A plain ordering rule: Hang314 may not exceed Hang313.
                    if (txt_Hang313 < txt_Hang314_qydsjexsjdzeyfwjldyydzechulis)//第309行应>=第310行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第309行应>=第310行”，保存失败");
                        return false;
                    }
                    // A plain ordering rule: Hang316 may not exceed Hang315.
                    if (txt_Hang315_fjqy_dzljjf < txt_Hang316_193WKSREBHQY_ZHSJ)//第311行应>=第312行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第311行应>=第312行”，保存失败");
                        return false;
                    }
                    // Only a negative Hang319 fails. Zero passes.
                    if (txt_Hang319 < 0)//第315行应>=0；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第315行应>=0”，保存失败");
                        return false;
                    }
                    // Example: Hang321 = 100 with Hang322 = 60 and Hang323 = 40 passes. 40.01 in
                    // Hang323 fails.
                    if (txt_Hang321_CGTZRSE_CGZBJZE < txt_Hang322_TZFSE_DLTYZJJ + txt_Hang323_chunongmin_faxedjsbj)//第317行应>=第318行+第319行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第317行应>=第318行+第319行”，保存失败");
                        return false;
                    }
                    // Example: Hang324 = 90 with Hang325, Hang326 and Hang327 at 30 each passes.
                    // 30.01 in any one of them fails.
                    if (txt_Hang324_Hang325_ZFTZZJ < txt_Hang325 + txt_Hang326 + txt_Hang327)//第320行应>=第321行+第322行+第323行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第320行应>=第321行+第322行+第323行”，保存失败");
                        return false;
                    }
                    // The message's row numbers are offset from the cells read here, as with the
                    // other rules on this sheet.
                    if (txt_Hang337_Hang338 < txt_Hang333_Hang334_AKKAJMORKKSSLZNJE + txt_Hang334 + txt_Hang335_Hang333_Hang334_JMZNJE + txt_Hang336)
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第333行应>=第329+330+331+332行”，保存失败");
                        return false;
                    }
                    if (txt_Hang345 > txt_Hang305)//第341行应<=第301行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第341行应<=第301行”，保存失败");
                        return false;
                    }
                    // With the Hang305 cap above, this gives Hang346 + Hang347 ≤ Hang345 ≤
                    // Hang305. Example: Hang305 = 100 lets Hang345 be at most 100, and so its two
                    // parts together at most 100.
                    if (txt_Hang345 < txt_Hang346_touziqiyejmhdcljsbjqye + txt_Hang347_DJCHLYGDL)//第341行应>=第342行+第343行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第341行应>=第342行+第343行”，保存失败");
                        return false;
                    }
                    // Hang337 must cover Hang338, and the next rule makes Hang338 cover Hang339
                    // plus Hang340. Hang337 was already bounded below by the four-term sum above.
                    if (txt_Hang337_Hang338 < txt_Hang338)//第333行应>=第334行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第333行应>=第334行”，保存失败");
                        return false;
                    }
                    if (txt_Hang338 < txt_Hang339 + txt_Hang340_Hang341_xjInputFormat)//第334行应>=第335行+第336行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第334行应>=第335行+第336行”，保存失败");
                        return false;
                    }
                    // Example: Hang341 = 50 with Hang342 = 30 and Hang343 = 30 gives 60 on the
                    // right, which is rejected.
                    if (txt_Hang341 < txt_Hang342_YNJTYQJNBCFQYJTYJ + txt_Hang343_YNGPRZFSRPTSMRYFPJTXXLZGZSMHSSYHCSLEZD30RDMYZPWCJEZDJHKBJMRXT)//第337行应>=第338行+第339行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第337行应>=第338行+第339行”，保存失败");
                        return false;
                    }
                    // Example: Hang348 = 90 with Hang349, Hang350 and Hang351 at 30 each passes.
                    // Hang350 also takes part in the sign rules below.
                    if (txt_Hang348_SWGKSBMTHDC < txt_Hang349_buweisedbmcslgzrcjsde + txt_Hang350_SWGKBLTJHLYQY + txt_Hang351_XNNYGKNYQYYYJSSY)//第344行应>=第345行+第346行+第347行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第344行应>=第345行+第346行+第347行”，保存失败");
                        return false;
                    }
                    // Fails only when rows 393 and 398 are both negative. Either being zero or
                    // positive satisfies the rule.
                    if (txt_Hang350_SWGKBLTJHLYQY > 0 && (txt_Hang393_bcjsbszckc < 0 && txt_Hang398_faxedxxpfqycsdnbf < 0))//第346行>0时,第389行或第394行也要>0
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第346行>0时，第389行或第394行也要>0”，保存失败");
                        return false;
                    }
                    // Example: Hang357 = 100 with Hang358 = 70 and Hang359 = 40 gives 110 on the
                    // right, which is rejected.
                    if (txt_Hang357_YNDFFSLXSR < txt_Hang358_YNDXHSGSBWYQZSJHW + txt_Hang359_GYQZNDXBFHSFCQKXJXJJ)//第354行应>=第355行+第356行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第354行应>=第355行+第356行”，保存失败");
                        return false;
                    }
                    // Example: Hang360 = 40 with Hang361, Hang363, Hang364 and Hang365 at 10 each
                    // passes. 10.01 in any one of them fails.
                    if (txt_Hang360_ndjqddxdctfsywjxsjhwqyjsrvjwfxjqd30d < txt_Hang361_QYSGJXXXJSSS + txt_Hang363 + txt_Hang364 + txt_Hang365)//第357行应>=第358行+第359行+第360行+第361行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第357行应>=第358行+第359行+第360行+第361行”，保存失败");
                        return false;
                    }
                    // A plain ordering rule: Hang375 may not exceed Hang374.
                    if (txt_Hang374_DTGJGJTQYGFBNSDCSG30D < txt_Hang375_FPRGYJTDJZ)//第370行应>=第371行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第370行应>=第371行”，保存失败");
                        return false;
                    }
                    // Example: Hang376 = 30 with Hang377, Hang378 and Hang379 at 10 each passes.
                    // 10.01 in any one of them fails.
                    if (txt_Hang376 < txt_Hang377 + txt_Hang378 + txt_Hang379)//第372行应>=第373行+第374行+第375行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第372行应>=第373行+第374行+第375行”，保存失败");
                        return false;
                    }
                    // Only a strictly negative row 386 fails. Zero passes.
                    if (txt_Hang389_JSBSHJZE > 0 && txt_Hang386_QYCHZCHSCHJEZH1EY50W < 0)//第384行>0时,第382行也要>=0
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第384行>0时，第382行也要>0”，保存失败");
                        return false;
                    }
                    // A plain ordering rule: Hang390 may not exceed Hang389. The sign rule just
                    // above also reads Hang389.
                    if (txt_Hang389_JSBSHJZE < txt_Hang390)//第385行应>=第386行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第385行应>=第386行”，保存失败");
                        return false;
                    }
                    // Reversed direction: row 392 must not exceed row 391.
                    if (txt_Hang392_Hang393_XJ > txt_Hang391_bysbhjybkchse)//第388行应<=第387行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第388行应<=第387行”，保存失败");
                        return false;
                    }
                    // This and the next rule reject only a negative row 350.
                    if (txt_Hang393_bcjsbszckc > 0 && txt_Hang350_SWGKBLTJHLYQY < 0)//第389行>0时,第346行也要>0
                    {
                        // With the next rule, a positive Hang393 or Hang398 needs Hang350 to be
                        // zero or positive. The earlier rule guarded by Hang350 covers the reverse
                        // direction.
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第389行>0时，第346行也要>0”，保存失败");
                        return false;
                    }
                    if (txt_Hang398_faxedxxpfqycsdnbf > 0 && txt_Hang350_SWGKBLTJHLYQY < 0)//第394行>0时,第346行也要>0
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第394行>0时，第346行也要>0”，保存失败");
                        return false;
                    }
                    // Example: Hang404 = 100 with Hang405 = 60 and Hang406 = 50 gives 110 on the
                    // right, which is rejected.
                    if (txt_Hang404_bcczbs < txt_Hang405_Hang406_Hang407 + txt_Hang406_SCJSGGYFWJZFWHBCDSHBCCJZZCJZCFWZDCD10DSHANG)//第400行应>=第401行+第402行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第400行应>=第401行+第402行”，保存失败");
                        return false;
                    }
                    // This is the last second-sheet rule. If it passes, the block ends, the third
                    // Tag test does not match, and the method returns true.
                    if (txt_Hang408 < txt_Hang409_Hang410_faxedlqsg + txt_Hang410_qfczzzpqdcsdszje10D)//第404行应>=第405行+第406行；
                    {
                        MessageEx.ShowWarnMsg("本表数据应满足以下条件“第404行应>=第405行+第406行”，保存失败");
                        return false;
                    }
                    #endregion
                    #endregion
                }
                #endregion
                #region 表三 数据验证
                // A Tag of 70003 selects the row-by-row checks. This block reads no rows before
                // index 8.
                if ((Int32)sv.Tag == 70003)
                {
                    #region 第8到27行
                    // Rows from index 8 through RowCount − 2 are checked, and the last row of the
                    // sheet is never visited. With 9 or fewer rows the loop body never runs.
                    // Messages show rowNum + 1 as a 1-based row number.
                    for (int rowNum = 8; rowNum <= sv.RowCount - 2; rowNum++)
                    {
                        #region 非空验证
                        // An empty code in any row of the range blocks the save, so blank rows
                        // must not lie inside the range.
                        if (string.IsNullOrEmpty(sv.Cells[rowNum, 0].Text.Trim()))//“一、货物劳务服务代码”
                        {
                            // Example: a blank code at row index 8 reports "第9栏". The method
                            // returns at the first blank row, so rows after it are not checked in
                            // this call.
                            MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”不能为空，保存失败");
                            return false;
                        }
                        #endregion
                        #region 数据判定

                        #region 第10列>=第11+12+13+14+15列之和
                        // Columns 11 through 16 are converted for every row before any code test.
                        // The sum rule they feed applies to each row whatever its code.
                        decimal txt_Hang09_sx_fpse_fhfplk = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowNum, 11].Text);
                        decimal txt_Hang10_sx_fpse_rzdk = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowNum, 12].Text);
                        decimal txt_Hang11_sx_fpse_dkdk = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowNum, 13].Text);
                        decimal txt_Hang12_sx_fpse_jkdk = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowNum, 14].Text);
                        decimal txt_Hang13_sx_fpse_drjkt = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowNum, 15].Text);
                        decimal txt_Hang14_sx_fpse_qcdrjkt = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowNum, 16].Text);
                        // The six column values are read from columns 11–16. The message numbers
                        // them one lower than the cell indices.
                        if (txt_Hang09_sx_fpse_fhfplk < txt_Hang10_sx_fpse_rzdk + txt_Hang11_sx_fpse_dkdk + txt_Hang12_sx_fpse_jkdk + txt_Hang13_sx_fpse_drjkt + txt_Hang14_sx_fpse_qcdrjkt)
                        {
                            // Example: column 11 = 100 with columns 12–16 summing to 100 passes.
                            // Summing to 100.01 rejects the row and ends the whole check. Because
                            // this rule runs before the code-specific ones, a row with both kinds
                            // of fault reports the sum.
                            MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“第10列应>=第11+12+13+14+15列”，保存失败");
                            return false;
                        }
                        #endregion
                        // Always true here, because an empty code already returned false above.
                        if (!string.IsNullOrEmpty(sv.Cells[rowNum, 0].Text.Trim()))
                        {
                            string cur_spfwms_dm = sv.Cells[rowNum, 0].Text.Trim();
                            string cur_spfwms_dm_xz = "";
                            // As on the first sheet, the code is the text before the first space.
                            string[] strshjjsfzl = cur_spfwms_dm.Split(' ');
                            // Example: "0108 xxx" gives "0108". Text with no space yields the
                            // whole cell text, which matches a code block only if it is exactly
                            // one of the listed codes.
                            cur_spfwms_dm_xz = strshjjsfzl[0];
                            // Columns 26 and 27 hold the per-unit amount and the rate. Columns 33
                            // and 34 hold the per-unit and proportional amounts used further down.
                            // All four are read for every row, whatever the code.
                            decimal txt_Hang01_xfs_dw_sljsje = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowNum, 26].Text);
                            decimal txt_Hang01_xfs_dw_sskszs = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowNum, 27].Text);
                            decimal txt_Hang03_zyzy_sk_dw_mdj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowNum, 33].Text);
                            decimal txt_Hang03_zyzy_sk_bl_din = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowNum, 34].Text);
                            // This code is checked by this block and again by the shared block
                            // below. The amount check runs first, so a wrong amount is reported
                            // before a wrong rate.
                            if (cur_spfwms_dm_xz == "0108")//0108白酒
                            {
                                // The decimal comparison is by value, so 150, 150.0 and 150.00 all
                                // pass, while 150.01 fails.
                                if (txt_Hang01_xfs_dw_sljsje != 150)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0108”时第25列“消费税单位税额”应等于150，保存失败");
                                    return false;
                                }
                                // Decimal equality is exact. 0.360 equals 0.36M, but 0.3601 fails.
                                if (txt_Hang01_xfs_dw_sskszs != 0.36M)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0108”时第26列“消费税税率”应等于0.36，保存失败");
                                    return false;
                                }
                            }
                            // For code "0108" this repeats the rate check above, which has already
                            // passed by this point. It matters only for "0104".
                            if (cur_spfwms_dm_xz == "0104" || cur_spfwms_dm_xz == "0108")
                            {
                                if (txt_Hang01_xfs_dw_sskszs != 0.36M)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0104”或“0108”时第26列“消费税税率”应等于0.36，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0109")//0109：其他酒
                            {
                                // Code "0109" requires the same amount as "0108", but rate 0.56
                                // instead of 0.36. The amount is checked first.
                                if (txt_Hang01_xfs_dw_sljsje != 150)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0109”时第25列“消费税单位税额”应等于150，保存失败");
                                    return false;
                                }
                                if (txt_Hang01_xfs_dw_sskszs != 0.56M)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0109”时第26列“消费税税率”应等于0.56，保存失败");
                                    return false;
                                }
                            }
                            
                            // Each code block is independent. A code not listed in any block is
                            // checked only for the column 11–16 rule.
                            if (cur_spfwms_dm_xz == "1818")
                            {
                                // Only the rate in column 27 is fixed for this code. The amount
                                // column is not checked.
                                if (txt_Hang01_xfs_dw_sskszs != 0.01M)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“1818”时第26列“消费税税率”应等于0.01，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0729")
                            {
                                // Only the amount in column 26 is fixed for this code. Any rate
                                // passes. Example: 2109.760 passes and 2109.77 fails.
                                if (txt_Hang01_xfs_dw_sljsje != 2109.76M)//消费税单位税额
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0729”时第25列“消费税单位税额”应等于2109.76，保存失败");
                                    return false;
                                }
                            }
                            #region 啤酒5行,消费税税率10
                            if (cur_spfwms_dm_xz == "0210")
                            {
                                // This code fixes both the amount, 1000, and the rate, 0.2. The
                                // amount is checked first, so a row with both wrong reports the
                                // amount.
                                if (txt_Hang01_xfs_dw_sljsje != 1000)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0210”时第25列“消费税单位税额”应等于1000，保存失败");
                                    return false;
                                }
                                if (txt_Hang01_xfs_dw_sskszs != 0.2M)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0210”时第26列“消费税税率”应等于0.2，保存失败");
                                    return false;
                                }
                            }
                            // Like 0729, codes 0730, 0731, 0732 and 0735 each fix only the amount
                            // in column 26, each to its own value. The rate column is not checked
                            // for them.
                            if (cur_spfwms_dm_xz == "0730")
                            {
                                if (txt_Hang01_xfs_dw_sljsje != 2105.2M)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0730”时第25列“消费税单位税额”应等于2105.2，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0731")
                            {
                                if (txt_Hang01_xfs_dw_sljsje != 1973.07M)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0731”时第25列“消费税单位税额”应等于1973.07，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0732")
                            {
                                if (txt_Hang01_xfs_dw_sljsje != 1711.5M)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0732”时第25列“消费税单位税额”应等于1711.5，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0735")
                            {
                                if (txt_Hang01_xfs_dw_sljsje != 1218)//消费税单位税额
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0735”时第25列“消费税单位税额”应等于1218，保存失败");
                                    return false;
                                }
                            }
                            #endregion
                            if (cur_spfwms_dm_xz == "1824")
                            {
                                // Only the rate is fixed for this code. Example: 0.40 passes and
                                // 0.41 fails.
                                if (txt_Hang01_xfs_dw_sskszs != 0.4M)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“1824”时第26列“消费税税率”应等于0.4，保存失败");
                                    return false;
                                }
                            }
                           
                            if (cur_spfwms_dm_xz == "0806" || cur_spfwms_dm_xz == "2507")
                            {
                                // Two codes share this rule and its single message. Example: 0.040
                                // passes and 0.045 fails.
                                if (txt_Hang01_xfs_dw_sskszs != 0.04M)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0806或2507”时第26列“消费税税率”应等于0.04，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1821")
                            {
                                // Only the rate is fixed for this code. Example: 0.090 passes and
                                // 0.1 fails.
                                if (txt_Hang01_xfs_dw_sskszs != 0.09M)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“1821”时第26列“消费税税率”应等于0.09，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1822")
                            {
                                // Only the rate is fixed for this code. Example: 0.120 passes and
                                // 0.13 fails.
                                if (txt_Hang01_xfs_dw_sskszs != 0.12M)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“1822”时第26列“消费税税率”应等于0.12，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1611")
                            {
                                // Only the rate is fixed for this code, at the same value that
                                // code 0210 uses.
                                if (txt_Hang01_xfs_dw_sskszs != 0.2M)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“1611”时第26列“消费税税率”应等于0.2，保存失败");
                                    return false;
                                }
                            }
                            // Codes 0209, 0203 and 0204 each fix only the amount in column 26, to
                            // 250, 240 and 220 respectively.
                            if (cur_spfwms_dm_xz == "0209")
                            {
                                if (txt_Hang01_xfs_dw_sljsje != 250)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0209”时第25列“消费税单位税额”应等于250，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0105" || cur_spfwms_dm_xz == "2101")
                            {
                                // Two codes share this rate. Example: 0.30 passes and 0.29 fails.
                                if (txt_Hang01_xfs_dw_sskszs != 0.3M)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0105、2101”时第26列“消费税税率”应等于0.3，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1102" || cur_spfwms_dm_xz == "2108")
                            {
                                // Two codes share this rate. Example: 0.150 passes and 0.16 fails.
                                if (txt_Hang01_xfs_dw_sskszs != 0.15M)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“1102、2108”时第26列“消费税税率”应等于0.15，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0203")
                            {
                                if (txt_Hang01_xfs_dw_sljsje != 240)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0203”时第25列“消费税单位税额”应等于240，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0204")
                            {
                                if (txt_Hang01_xfs_dw_sljsje != 220)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0204”时第25列“消费税单位税额”应等于220，保存失败");
                                    return false;
                                }
                            }
                            #region  从价货物
                            // All seven codes share the same required rate.
                            if (cur_spfwms_dm_xz == "0205" || cur_spfwms_dm_xz == "2501" || cur_spfwms_dm_xz == "1816" || cur_spfwms_dm_xz == "1826" || cur_spfwms_dm_xz == "2005" || cur_spfwms_dm_xz == "2806" || cur_spfwms_dm_xz == "2807")
                            {
                                if (txt_Hang01_xfs_dw_sskszs != 0.1M)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0205、2501、1816、1826、2005、2806、2807”时第26列“消费税税率”应等于0.1，保存失败");
                                    return false;
                                }
                                
                            }
                            if (cur_spfwms_dm_xz == "2802" || cur_spfwms_dm_xz == "1820" || cur_spfwms_dm_xz == "1825" || cur_spfwms_dm_xz == "2505" || cur_spfwms_dm_xz == "2506")
                            {
                                // Five codes share the 0.05 rate in one rule and one message.
                                if (txt_Hang01_xfs_dw_sskszs != 0.05M)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“2802、1820、1825、2505、2506”时第26列“消费税税率”应等于0.05，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1817" || cur_spfwms_dm_xz == "1819")
                            {
                                // Two codes share the 0.03 rate. Example: 0.030 passes and 0.031
                                // fails.
                                if (txt_Hang01_xfs_dw_sskszs != 0.03M)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“1817、1819”时第26列“消费税税率”应等于0.03，保存失败");
                                    return false;
                                }
                            }
                            #endregion
                            // Range rule with inclusive bounds on both ends.
                            if (cur_spfwms_dm_xz == "0401")
                            {
                                // Code 0401 checks column 34, the proportional value, by range.
                                // Column 33 is not checked for it. Example: 0.02 and 0.09 pass,
                                // and 0.1 fails.
                                if (txt_Hang03_zyzy_sk_bl_din < 0.02M || txt_Hang03_zyzy_sk_bl_din > 0.09M)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0401”时,0.02<=第33列“资源税从价计征比例税率”<=0.09，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0403")
                            {
                                // Codes that use a range here test column 33 with inclusive
                                // bounds. Example for 0403: 10 and 25 pass, while 9.99 and 25.01
                                // fail.
                                if (txt_Hang03_zyzy_sk_dw_mdj < 10 || txt_Hang03_zyzy_sk_dw_mdj > 25)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0403”时,10<=第32列“资源税从量计征定额税率”<=25，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0407")
                            {
                                // Example: 5 and 7 pass, and 7.01 fails.
                                if (txt_Hang03_zyzy_sk_dw_mdj < 5 || txt_Hang03_zyzy_sk_dw_mdj > 7)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0407”时,5<=第32列“资源税从量计征定额税率”<=7，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0408")
                            {
                                // Example: 10 and 20 pass, and 20.5 fails.
                                if (txt_Hang03_zyzy_sk_dw_mdj < 10 || txt_Hang03_zyzy_sk_dw_mdj > 20)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0408”时,10<=第32列“资源税从量计征定额税率”<=20，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0409")
                            {
                                // This is an exact value rather than a range, so only 20 passes.
                                if (txt_Hang03_zyzy_sk_dw_mdj != 20)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0409”时,第32列“资源税从量计征定额税率”应=20，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0410")
                            {
                                if (txt_Hang03_zyzy_sk_dw_mdj < 7 || txt_Hang03_zyzy_sk_dw_mdj > 9)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0410”时,7<=第32列“资源税从量计征定额税率”<=9，保存失败");
                                    return false;
                                }
                                // Code "0410" must satisfy both the per-unit range and the exact
                                // proportional value. The range is checked first.
                                if (txt_Hang03_zyzy_sk_bl_din != 0.65M)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0410”时,第33列“资源税从价计征比例税率”应=0.65，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0411")
                            {
                                // Example: 12 and 20 pass, and 11.99 fails.
                                if (txt_Hang03_zyzy_sk_dw_mdj < 12 || txt_Hang03_zyzy_sk_dw_mdj > 20)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0411”时,12<=第32列“资源税从量计征定额税率”<=20，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0413")
                            {
                                if (txt_Hang03_zyzy_sk_dw_mdj < 8 || txt_Hang03_zyzy_sk_dw_mdj > 12)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0413”时,8<=第32列“资源税从量计征定额税率”<=12，保存失败");
                                    return false;
                                }
                                // Like 0410, code 0413 checks both columns: the range on column 33
                                // first, then the exact value on column 34.
                                if (txt_Hang03_zyzy_sk_bl_din != 0.11M)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0413”时,第33列“资源税从价计征比例税率”应=0.11，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0414")
                            {
                                // Example: 9 and 12 pass, and 8.99 fails.
                                if (txt_Hang03_zyzy_sk_dw_mdj < 9 || txt_Hang03_zyzy_sk_dw_mdj > 12)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0414”时,9<=第32列“资源税从量计征定额税率”<=12，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0415")
                            {
                                // Example: 1.5 and 7 pass, and 1.49 fails.
                                if (txt_Hang03_zyzy_sk_dw_mdj < 1.5M || txt_Hang03_zyzy_sk_dw_mdj > 7)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0415”时,1.5<=第32列“资源税从量计征定额税率”<=7，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0419")
                            {
                                // This is an exact value, the same 20 required for code 0409.
                                if (txt_Hang03_zyzy_sk_dw_mdj != 20)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0419”时,第32列“资源税从量计征定额税率”应=20，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0420")
                            {
                                // This is an exact value. Only 3 passes.
                                if (txt_Hang03_zyzy_sk_dw_mdj != 3)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0420”时,第32列“资源税从量计征定额税率”应=3，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0422")
                            {
                                // This is an exact value. Only 2 passes.
                                if (txt_Hang03_zyzy_sk_dw_mdj != 2)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0422”时,第32列“资源税从量计征定额税率”应=2，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0426")
                            {
                                // This is the widest range among these codes, 0.5 to 20 inclusive.
                                if (txt_Hang03_zyzy_sk_dw_mdj < 0.5M || txt_Hang03_zyzy_sk_dw_mdj > 20)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0426”时,0.5<=第32列“资源税从量计征定额税率”<=20，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0427")
                            {
                                // Example: 2 and 20 pass, and 1.99 fails.
                                if (txt_Hang03_zyzy_sk_dw_mdj < 2 || txt_Hang03_zyzy_sk_dw_mdj > 20)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0427”时,2<=第32列“资源税从量计征定额税率”<=20，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0428")
                            {
                                // Only the two listed values are accepted; anything between them
                                // fails.
                                if (txt_Hang03_zyzy_sk_dw_mdj != 10 && txt_Hang03_zyzy_sk_dw_mdj != 12)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0428”时,第32列“资源税从量计征定额税率”应=10或12，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0402")
                            {
                                // Only the proportional column is fixed for 0402. Column 33 is not
                                // checked.
                                if (txt_Hang03_zyzy_sk_bl_din != 0.06M)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏“一、货物劳务服务代码”为“0402”时,第33列“资源税从价计征比例税率”应=0.06，保存失败");
                                    return false;
                                }
                            }
                            #region 价格关系 5行
                            // Column 4 is the base price for the range rules below, and column 38
                            // is the value constrained by it.
                            decimal txt_Hang04_xlhwfwjg_xspdj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowNum, 4].Text);
                            // Both price values are read for every row, but only the codes listed
                            // in the price blocks below use them.
                            decimal txt_Hang38_yxsjg_xshwdw_sjzdjg = OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowNum, 38].Text);
                            // Code 0104 was already held to rate 0.36 above. A row with this code
                            // must also pass this price window.
                            if (cur_spfwms_dm_xz == "0104")
                            {
                                // The bounds scale with the base price, and each is rounded to 5
                                // decimals. Example: price 10 gives [5, 750]. Price 0 gives [0,
                                // 0], so column 38 must be 0. A negative price makes the lower
                                // bound greater than the upper bound, and no value passes.
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 0.5M, 5, MidpointRounding.AwayFromZero);
                                // This dy_cal and dy_Cal pair is local to this if block. Each code
                                // block declares its own pair, separate from the pair used on the
                                // second sheet.
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 75M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“0104”时,第3列*0.5<=第37列<=第3列*75，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0713")
                            {
                                // Example: price 100 gives [3, 200]. Rounding to 5 decimals
                                // matters only for tiny prices. With price 0.0001 the lower
                                // product, 0.000003, rounds to 0, so a column 38 of 0 passes.
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 0.03M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 2M, 5, MidpointRounding.AwayFromZero);

                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“0713”时,第3列*0.03<=第37列<=第3列*2，保存失败");
                                    return false;
                                }
                            }
                            // The four codes share the same multipliers.
                            if (cur_spfwms_dm_xz == "0501" || cur_spfwms_dm_xz == "0502" || cur_spfwms_dm_xz == "0503" || cur_spfwms_dm_xz == "0504")
                            {
                                // The four codes share one window and one message. Example: price
                                // 10 gives [0.5, 20].
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 0.05M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 2M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“0501、0502、0503、0504”时,第3列*0.05<=第37列<=第3列*2，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0703")
                            {
                                // Example: price 10 gives [5, 50]. With price 0.00001, the lower
                                // product 0.000005 is a midpoint and rounds away from zero to
                                // 0.00001.
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 0.5M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 5M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“0703”时,第3列*0.5<=第37列<=第3列*5，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0704")
                            {
                                // Example: price 10 gives [0.5, 50].
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 0.05M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 5M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“0704”时,第3列*0.05<=第37列<=第3列*5，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "0804")
                            {
                                // The multipliers are the same as for 0704. Price 10 gives [0.5,
                                // 50].
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 0.05M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 5M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“0804”时,第3列*0.05<=第37列<=第3列*5，保存失败");
                                    return false;
                                }
                            }
                            #endregion
                            #region 价格关系15行
                            if (cur_spfwms_dm_xz == "1201")
                            {
                                // Example: price 10 gives [2, 80].
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 0.2M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 8M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“1201”时,第3列*0.2<=第37列<=第3列*8，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1203")
                            {
                                // Example: price 10 gives [3, 100].
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 0.3M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 10M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“1203”时,第3列*0.3<=第37列<=第3列*10，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1204")
                            {
                                // The multipliers are the same as for 1201. Price 10 gives [2,
                                // 80].
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 0.2M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 8M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“1204”时,第3列*0.2<=第37列<=第3列*8，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1205")
                            {
                                // Example: price 10 gives [3, 500].
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 0.3M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 50M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“1205”时,第3列*0.3<=第37列<=第3列*50，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1206")
                            {

                                // Both multipliers exceed 1 here, so column 38 must be at least 30
                                // times the base price. Example: price 2 gives [60, 1000].
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 30M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 500M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“1206”时,第3列*30<=第37列<=第3列*500，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1207")
                            {
                                // Example: price 10 gives [20, 1200].
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 2M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 120M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“1207”时,第3列*2<=第37列<=第3列*120，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1208")
                            {
                                // Multiplying by 1 leaves the lower bound equal to the price
                                // rounded to 5 decimals. Price 10 gives [10, 1000].
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 1M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 100M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“1208”时,第3列*1<=第37列<=第3列*100，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1212")
                            {
                                // Example: price 10 gives [5, 500].
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 0.5M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 50M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“1212”时,第3列*0.5<=第37列<=第3列*50，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1213")
                            {
                                // Example: price 10 gives [8, 800].
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 0.8M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 80M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“1213”时,第3列*0.8<=第37列<=第3列*80，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1221")
                            {
                                // Example: price 10 gives [2, 200].
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 0.2M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 20M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“1221”时,第3列*0.2<=第37列<=第3列*20，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1602")
                            {
                                // Example: price 10 gives [0.5, 50].
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 0.05M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 5M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“1602”时,第3列*0.05<=第37列<=第3列*5，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1604")
                            {
                                // Example: price 10 gives [0.2, 1000].
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 0.02M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 100M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“1604”时,第3列*0.02<=第37列<=第3列*100，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1605")
                            {
                                // Example: price 10 gives [5, 500].
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 0.5M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 50M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“1605”时,第3列*0.5<=第37列<=第3列*50，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1607")
                            {
                                // Example: price 10 gives [1, 100].
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 0.1M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 10M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“1607”时,第3列*0.1<=第37列<=第3列*10，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1608")
                            {
                                // Example: price 10 gives [5, 5000].
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 0.5M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 500M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“1608”时,第3列*0.5<=第37列<=第3列*500，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1701")
                            {
                                // Example: price 10 gives [1, 500].
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 0.1M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 50M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“1701”时,第3列*0.1<=第37列<=第3列*50，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1702")
                            {
                                // Example: price 10 gives [5, 500].
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 0.5M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 50M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“1702”时,第3列*0.5<=第37列<=第3列*50，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1703")
                            {
                                // Example: price 10 gives [10, 10000].
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 1M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 1000M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“1703”时,第3列*1<=第37列<=第3列*1000，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1809")
                            {
                                // Example: price 10 gives [5, 1000].
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 0.5M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 100M, 5, MidpointRounding.AwayFromZero);

                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“1809”时,第3列*0.5<=第37列<=第3列*100，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1810")
                            {
                                // Example: price 0.01 gives [5, 10000].
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 500M, 5, MidpointRounding.AwayFromZero);
                                // Decimal multiplication throws OverflowException when the product
                                // exceeds about 7.9 × 10^28, which would need a price above about
                                // 7.9 × 10^22. Such an exception leaves through the catch below.
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 1000000M, 5, MidpointRounding.AwayFromZero);
                                
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“1810”时,第3列*500<=第37列<=第3列*1000000，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "1814")
                            {
                                // Example: price 10 gives [50, 10000].
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 5M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 1000M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“1814”时,第3列*5<=第37列<=第3列*1000，保存失败");
                                    return false;
                                }
                            }
                            if (cur_spfwms_dm_xz == "2601")
                            {
                                // Example: price 10 gives [0.1, 40]. This is the last code block
                                // in the loop. A row that passes it moves on to the next row
                                // index.
                                decimal dy_cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 0.01M, 5, MidpointRounding.AwayFromZero);
                                decimal dy_Cal = Math.Round(txt_Hang04_xlhwfwjg_xspdj * 4M, 5, MidpointRounding.AwayFromZero);
                                if (txt_Hang38_yxsjg_xshwdw_sjzdjg < dy_cal || txt_Hang38_yxsjg_xshwdw_sjzdjg > dy_Cal)
                                {
                                    MessageEx.ShowWarnMsg("第" + (rowNum + 1) + "栏数据应满足以下条件：“一、货物劳务服务代码”为“2601”时,第3列*0.01<=第37列<=第3列*4，保存失败");
                                    return false;
                                }
                            }
                            #endregion

                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion

            }
            catch (Exception ex)
            {
                // Any exception from the reads above, such as the Tag unboxing or an out-of-range
                // cell index, is rethrown to the caller. Throwing the caught variable restarts the
                // reported stack trace at this line.
                throw ex;
            }

            // Reached only when no rule failed, or when the sheet's Tag matched none of the three
            // blocks.
            return true;
        }
       
        #endregion
        #endregion 窗体功能方法
    }
}
