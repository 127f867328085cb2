/*
 * Validates one sheet of the environmental protection tax base information collection form held in
 * the FarPoint Spread control, choosing a rule set from the integer code in the sheet's Tag: the
 * main collection sheet or one of four attachments. Each rule reads cell Text, Value or Tag from
 * fpSpread1.ActiveSheet, not from sv, so the caller should pass the sheet that is currently
 * active. The first rule that fails shows one warning through MessageEx.ShowWarnMsg and returns
 * false, so the user sees and fixes one problem at a time. The attachment rule sets share form
 * state: they call SYBH() first and then read list_hbs_10121021_main, and attachment 3 also reads
 * list_hbs_10121021, so those lists are expected to hold the main sheet's data when this runs.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_CJB : Form, IFormState, ITS_SB_DeclareState
    {
        #region Func

        /// <summary>
        /// 当前sheetView页数据校验
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool Check_Data(SheetView sv)
        {
            // Commits any cell still being edited, so the checks below read the value the user
            // just typed and not the value from before the edit.
            fpSpread1.StopCellEditing();
            #region 基本信息采集表_校验


            // All checks run only while the formula toggle is on. Otherwise this method returns
            // true without looking at the sheet.
            if (tsbFormula.Checked)
            {
                // The sheet's Tag is an int code that selects which sheet's rules apply. Each
                // block below handles exactly one code, and a sheet with any other code passes
                // unchecked.
                if ((int)sv.Tag == 10121021)
                {
                    #region  校验 采集表

                    //判断是否采用抽样

                    if (fpSpread1.ActiveSheet.Cells[1, 12].Text == "")
                    {
                        // Row 1, column 12 holds the sampling calculation choice, and empty Text
                        // means nothing was picked. The header fields are checked in screen order,
                        // so the first blank one stops the method before any detail row is looked
                        // at.
                        MessageEx.ShowWarnMsg("请选择是否采用抽样测算法计算！");
                        return false;
                    }
                    //判断是否是城乡污水集中处理场所或生活垃圾集中处理场所
                    if (fpSpread1.ActiveSheet.Cells[1, 17].Text == "")
                    {
                        // Row 1, column 17 is the answer to whether the site is a centralised
                        // sewage or domestic waste treatment place. Only its presence is checked
                        // here, not which answer was chosen.
                        MessageEx.ShowWarnMsg("请选择是否是城乡污水集中处理场所或生活垃圾集中处理场所！");
                        return false;
                    }

                    // Row 2, column 2 holds the main pollutant category chosen on the sheet. An
                    // empty selection is rejected before any later rule reads the rows.
                    if (fpSpread1.ActiveSheet.Cells[2, 2].Text == "")
                    {
                        MessageEx.ShowWarnMsg("请选择主要污染物类别！");
                        return false;
                    }

                    //判断存在海洋工程

                    if (fpSpread1.ActiveSheet.Cells[2, 12].Text == "")
                    {
                        // Row 2, column 12 holds the marine engineering answer. Like the other
                        // header choices, only blank Text is refused, and any chosen value passes.
                        MessageEx.ShowWarnMsg("请选择是否存在海洋工程！");
                        return false;
                    }
                    // Row 2, column 17 is the permit answer. Its exact text "是" is read again for
                    // every detail row to switch on the permit-dependent checks, so it must be
                    // filled before the row loop starts.
                    if (fpSpread1.ActiveSheet.Cells[2, 17].Text == "")
                    {
                        MessageEx.ShowWarnMsg("请选择是否取得排污许可证！");
                        return false;
                    }

                    // The handler field sits on the second-to-last row, so its position follows
                    // the row count as detail rows are added or removed.
                    if (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 2].Text == "")
                    {
                        // Because the handler row is found relative to RowCount, adding or
                        // removing detail rows moves this cell without any change to the index
                        // used here.
                        MessageEx.ShowWarnMsg("经办人为空，请输入！");
                        return false;
                    }
                    // Accepts digits only, up to 11 characters. An empty phone number also
                    // matches, because the pattern allows zero digits.
                    if (Regex.IsMatch(fpSpread1.ActiveSheet.Cells[2, 10].Text, "^[0-9]*$") && fpSpread1.ActiveSheet.Cells[2, 10].Text.ToString().Length <= 11)
                    {
                    }
                    else
                    {
                        // Text made of anything other than digits, or longer than 11 characters,
                        // lands here. For example "010-1234" fails on the dash, and a 12-digit
                        // number fails on length.
                        MessageEx.ShowWarnMsg("纳税人环保联系人联系电话输入错误，请输入正确的联系电话！");
                        return false;
                    }


                    // Counts the detail rows that carry a permit copy number in column 0. The
                    // count decides below whether a blank permit number on a row is allowed.
                    var permitRowCount = 0;
                    // Detail rows start at index 5 and stop four rows before the end, so the
                    // trailing footer rows, including the handler row at RowCount - 2, are not
                    // treated as sources. Example: with RowCount 12, rows 5 to 7 are checked.
                    for (int i = 5; i <= fpSpread1.ActiveSheet.RowCount - 5; i++)
                    {
                        // A row counts as soon as column 0 Text is not empty. Nothing is trimmed,
                        // so a cell holding only spaces also counts as filled.
                        if (fpSpread1.ActiveSheet.Cells[i, 0].Text != "" || fpSpread1.ActiveSheet.Cells[i, 0].Text != string.Empty)
                        {

                            // Example: with three detail rows where only the first holds a permit
                            // copy number, permitRowCount ends at 1, so the two blank rows may
                            // later skip the permit number, validity and coordinate checks.
                            permitRowCount++;
                        }
                    }

                    // This second pass runs over the same row range as the counting loop. It needs
                    // the finished permitRowCount before any row is judged, which is why the
                    // counting is done in a separate loop first.
                    for (int i = 5; i <= fpSpread1.ActiveSheet.RowCount - 5; i++)
                    {
                        // Column 21 holds the operation type. A Tag of "Y" marks a source that has
                        // already been declared, and such a source can never be deleted.
                        if (fpSpread1.ActiveSheet.Cells[i, 21].Tag != null  && fpSpread1.ActiveSheet.Cells[i, 21].Tag.ToString() == "Y" && fpSpread1.ActiveSheet.Cells[i, 21].Text == "删除")
                        {
                            // i is a zero-based row index while the message shows a one-based row
                            // number, so index 5 is reported as row 6. The same i + 1 pattern is
                            // used in every row message below.
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行税源已申报不允许删除，请修改操作方式！");
                            return false;
                        }

                        // The permit-related fields of a row are required only when the header
                        // answer is exactly "是". With any other answer the method goes straight to
                        // the address check that follows this block.
                        if (fpSpread1.ActiveSheet.Cells[2, 17].Text == "是")
                        {
                            // When some rows carry a permit copy number (permitRowCount > 0), rows left
                            // blank in column 0 skip the permit number and validity checks. When
                            // no row has one, every row must fill them in.
                            if ((fpSpread1.ActiveSheet.Cells[i, 0].Text == "" || fpSpread1.ActiveSheet.Cells[i, 0].Text == string.Empty) && permitRowCount > 0)
                            {
                            }
                            else
                            {
                                // In this branch a blank column 0 is only possible when
                                // permitRowCount is 0. So when no row holds a permit copy number,
                                // the check stops on the first detail row, index 5 shown as row 6,
                                // unless that row already failed the deletion rule.
                                if (fpSpread1.ActiveSheet.Cells[i, 0].Text == "" || fpSpread1.ActiveSheet.Cells[i, 0].Text == string.Empty)
                                {
                                    MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行排污许可证副本编号为空，请输入！\r\n\r\n对已取得排污许可证的，该项为必录项！");
                                    return false;
                                }
                                // Columns 2 and 3 hold the permit validity start and end. Only
                                // their presence is checked here. Their order, and whether they
                                // overlap the source validity dates, is not compared.
                                if (fpSpread1.ActiveSheet.Cells[i, 2].Text == "" || fpSpread1.ActiveSheet.Cells[i, 2].Text == string.Empty)
                                {
                                    MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行许可证有效期起为空，请选择！\r\n\r\n对已取得排污许可证的，该项为必录项！");
                                    return false;
                                }
                                if (fpSpread1.ActiveSheet.Cells[i, 3].Text == "" || fpSpread1.ActiveSheet.Cells[i, 3].Text == string.Empty)
                                {
                                    MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行许可证有效期止为空，请选择！\r\n\r\n对已取得排污许可证的，该项为必录项！");
                                    return false;
                                }
                            }

                            // The outlet number in column 8 and the outlet or noise source name in
                            // column 9 sit outside the skip rule above. They are required on every
                            // row once the header says a permit was obtained, even on rows without
                            // a permit copy number.
                            if (fpSpread1.ActiveSheet.Cells[i, 8].Text == "" || fpSpread1.ActiveSheet.Cells[i, 8].Text == string.Empty)
                            {
                                MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行排放口编号为空，请输入！\r\n\r\n对已取得排污许可证的，该项为必录项！");
                                return false;
                            }
                            if (fpSpread1.ActiveSheet.Cells[i, 9].Text == "" || fpSpread1.ActiveSheet.Cells[i, 9].Text == string.Empty)
                            {
                                MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行排放口/噪声源名称为空，请输入！\r\n\r\n对已取得排污许可证的，该项为必录项！");
                                return false;
                            }


                            // Longitude and latitude are skipped for noise rows. They are also
                            // skipped for rows without a permit copy number when at least one row
                            // has one, under the same rule as the permit fields above.
                            if (fpSpread1.ActiveSheet.Cells[i, 4].Text == "噪声" || (fpSpread1.ActiveSheet.Cells[i, 0].Text == "" || fpSpread1.ActiveSheet.Cells[i, 0].Text == string.Empty) && permitRowCount > 0)
                            {
                            }
                            else
                            {
                                // Column 13 is longitude and column 14 is latitude. Only blank
                                // Text is rejected, and no numeric range or format is checked.
                                if (fpSpread1.ActiveSheet.Cells[i, 13].Text == "" || fpSpread1.ActiveSheet.Cells[i, 13].Text == string.Empty)
                                {
                                    MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行经度为空，请输入！\r\n\r\n对已取得排污许可证的，该项为必录项！");
                                    return false;
                                }
                                if (fpSpread1.ActiveSheet.Cells[i, 14].Text == "" || fpSpread1.ActiveSheet.Cells[i, 14].Text == string.Empty)
                                {
                                    MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行纬度为空，请输入！\r\n\r\n对已取得排污许可证的，该项为必录项！");
                                    return false;
                                }
                            }
                        }


                        // From here on the checks apply to every detail row, whatever the permit
                        // answer in the header.
                        if (fpSpread1.ActiveSheet.Cells[i, 1].Text == "" || fpSpread1.ActiveSheet.Cells[i, 1].Text == string.Empty)
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行生产经营场所地址为空，请输入！");
                            return false;
                        }

                        // The outlet category text in column 4 drives the later per-row rules.
                        // "水污染物" makes discharge method and destination required, and together
                        // with "大气污染物" it can require the permit control requirement in column 17.
                        if (fpSpread1.ActiveSheet.Cells[i, 4].Text == "" || fpSpread1.ActiveSheet.Cells[i, 4].Text == string.Empty)
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行排放口大类为空，请选择！");
                            return false;
                        }
                        // Columns 6 and 7 hold the source validity start and end. Only their
                        // presence is checked, so an end date before the start date is not caught
                        // here.
                        if (fpSpread1.ActiveSheet.Cells[i, 6].Text == "" || fpSpread1.ActiveSheet.Cells[i, 6].Text == string.Empty)
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行税源有效期起为空，请选择！");

                            return false;
                        }
                        if (fpSpread1.ActiveSheet.Cells[i, 7].Text == "" || fpSpread1.ActiveSheet.Cells[i, 7].Text == string.Empty)
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行税源有效期止为空，请选择！");

                            return false;
                        }
                        // Columns 10, 11 and 12 hold district, street and outlet or noise source
                        // location, and each is required on every detail row.
                        if (fpSpread1.ActiveSheet.Cells[i, 10].Text == "" || fpSpread1.ActiveSheet.Cells[i, 10].Text == string.Empty)
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行所在区划为空，请选择！");
                            return false;
                        }
                        if (fpSpread1.ActiveSheet.Cells[i, 11].Text == "" || fpSpread1.ActiveSheet.Cells[i, 11].Text == string.Empty)
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行所在街乡为空，请选择！");
                            return false;
                        }
                        if (fpSpread1.ActiveSheet.Cells[i, 12].Text == "" || fpSpread1.ActiveSheet.Cells[i, 12].Text == string.Empty)
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行排放口/噪声源位置为空，请选择！");
                            return false;
                        }

                        // Discharge method and destination apply only to water pollutant outlets.
                        if (fpSpread1.ActiveSheet.Cells[i, 4].Text == "水污染物" && (fpSpread1.ActiveSheet.Cells[i, 15].Text == "" || fpSpread1.ActiveSheet.Cells[i, 15].Text == string.Empty))
                        {
                            // Text is compared exactly with "水污染物", so any other category text
                            // leaves columns 15 and 16 optional.
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行排放方式为空，请输入！\r\n\r\n当排放口大类为水时该项为必录项！");
                            return false;
                        }
                        if (fpSpread1.ActiveSheet.Cells[i, 4].Text == "水污染物" && (fpSpread1.ActiveSheet.Cells[i, 16].Text == "" || fpSpread1.ActiveSheet.Cells[i, 16].Text == string.Empty))
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行排放去向为空，请输入！\r\n\r\n当排放口大类为水时该项为必录项！");
                            return false;
                        }

                        // The permit control requirement is needed only for rows that have a
                        // permit copy number and whose outlet category is air or water pollutants.
                        if (fpSpread1.ActiveSheet.Cells[i, 0].Text != "" && (fpSpread1.ActiveSheet.Cells[i, 4].Text == "大气污染物" || fpSpread1.ActiveSheet.Cells[i, 4].Text == "水污染物"))
                        {
                            // Checked only when column 0 is non-empty and the category is air or
                            // water. For example, a row with a permit copy number and category
                            // "噪声" does not need column 17.
                            if (fpSpread1.ActiveSheet.Cells[i, 17].Text == "" || fpSpread1.ActiveSheet.Cells[i, 17].Text == string.Empty)
                            {
                                MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行许可证管控要求为空，请输入！\r\n\r\n排污许可证副本编号不为空时且污染物别类为水或大气时该项为必录项！");
                                return false;
                            }
                        }

                        //修改2014年12月31日：环境保护主管部门
                        if (fpSpread1.ActiveSheet.Cells[i, 19].Text == "" || fpSpread1.ActiveSheet.Cells[i, 19].Text == string.Empty)
                        {
                            // Column 19 holds the competent environmental protection department,
                            // and it is required on every detail row.
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行环境保护主管部门为空，请选择！");
                            return false;
                        }


                        //这里判断逻辑为，如果排放口编号为空，则为新增数据
                        if (fpSpread1.ActiveSheet.Cells[i, 5].Text == "" || fpSpread1.ActiveSheet.Cells[i, 5].Text == string.Empty)
                        {
                            // Column 5 is tested here, not column 8, so the operation type in
                            // column 21 follows whether this column is filled. A blank column 5
                            // needs exactly "新增" in column 21.
                            if (fpSpread1.ActiveSheet.Cells[i, 21].Text != "新增")
                            {
                                MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行为新增数据，操作类型请选择新增！");
                                return false;
                            }
                        }
                        else
                        {
                            // A filled column 5 rejects only "新增". Any other text in column 21,
                            // including blank, passes this check.
                            if (fpSpread1.ActiveSheet.Cells[i, 21].Text == "新增")
                            {
                                MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行为税务部门初始化数据，操作类型应选择修改或删除！");
                                return false;
                            }

                        }
                    }

                    #endregion
                }


                #region 基本信息采集表附表1_校验

                // The sheet-code blocks are separate if statements, not else-if, but a Tag equals
                // only one code, so at most one block runs.
                if ((int)sv.Tag == 10121022)
                {

                    // Every attachment depends on the main sheet. SYBH() must succeed before any
                    // attachment row is checked, and the first entry of list_hbs_10121021_main is
                    // read right after it.
                    if (!SYBH())
                    {
                        MessageEx.ShowWarnMsg("请维护环境保护税基础信息采集表后填报此附表！");
                        return false;
                    }

                    //判断主要污染类别是否
                    if (list_hbs_10121021_main[0].zywrwlbsDm.IndexOf("A", 0) == -1 && list_hbs_10121021_main[0].zywrwlbsDm.IndexOf("W", 0) == -1)
                    {
                        // zywrwlbsDm is searched for the letters A and W. A category string
                        // containing neither letter, for example one holding only S, rejects the
                        // whole attachment before any row is read.
                        MessageEx.ShowWarnMsg("环境保护税基础信息采集表主要污染类别下不包含水或大气，无法采集该附表！");
                        return false;
                    }

                    // Attachment rows start at index 4 and run to the last row, because these
                    // sheets have no footer rows.
                    for (int i = 4; i <= fpSpread1.ActiveSheet.RowCount - 1; i++)
                    {
                        // On this attachment column 11 is the operation column, so the
                        // already-declared deletion rule reads its Tag and Text here instead of
                        // column 21.
                        if (fpSpread1.ActiveSheet.Cells[i, 11].Tag != null && fpSpread1.ActiveSheet.Cells[i, 11].Tag.ToString() == "Y" && fpSpread1.ActiveSheet.Cells[i, 11].Text == "删除")
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行税源已申报不允许删除，请修改操作方式！");
                            return false;
                        }
                        // Columns 1, 4 and 5 hold outlet category, outlet name and levy item, and
                        // each is required on every attachment row.
                        if (fpSpread1.ActiveSheet.Cells[i, 1].Text == "" || fpSpread1.ActiveSheet.Cells[i, 1].Text == string.Empty)
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行排放口大类为空，请输入！");
                            return false;
                        }
                        if (fpSpread1.ActiveSheet.Cells[i, 4].Text == "" || fpSpread1.ActiveSheet.Cells[i, 4].Text == string.Empty)
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行排放口名称为空，请输入！");
                            return false;
                        }
                        if (fpSpread1.ActiveSheet.Cells[i, 5].Text == "" || fpSpread1.ActiveSheet.Cells[i, 5].Text == string.Empty)
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行征收品目为空，请选择！");
                            return false;
                        }
                        // For these four levy item codes in the column 5 Tag, the standard
                        // concentration is not required. Column 5 was checked for blank text
                        // above, but its Tag is read here without a null check.
                        if (fpSpread1.ActiveSheet.Cells[i, 5].Tag.ToString() == "101212301"
                            || fpSpread1.ActiveSheet.Cells[i, 5].Tag.ToString() == "101212302"
                            || fpSpread1.ActiveSheet.Cells[i, 5].Tag.ToString() == "101212303"
                            || fpSpread1.ActiveSheet.Cells[i, 5].Tag.ToString() == "101212304")
                        {

                        }
                        else
                        {
                            // Column 9 is the standard concentration. It is required unless the
                            // levy item in the column 5 Tag is one of the four exempt codes listed
                            // above.
                            if (fpSpread1.ActiveSheet.Cells[i, 9].Text == "" || fpSpread1.ActiveSheet.Cells[i, 9].Text == string.Empty)
                            {
                                MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行标准浓度值（毫克/升或毫克/标立方米）为空，请输入！");
                                return false;
                            }
                        }

                        // Column 10 is the pollutant discharge calculation method, and it is
                        // required on every row.
                        if (fpSpread1.ActiveSheet.Cells[i, 10].Text == "" || fpSpread1.ActiveSheet.Cells[i, 10].Text == string.Empty)
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行污染物排放量计算方法为空，请输入！");
                            return false;
                        }

                        // A non-empty Tag on column 0 marks a row initialised from the tax system.
                        // Such rows may only be modified or deleted, never added.
                        if (fpSpread1.ActiveSheet.Cells[i, 0].Tag != null && fpSpread1.ActiveSheet.Cells[i, 0].Tag != string.Empty && fpSpread1.ActiveSheet.Cells[i, 11].Text == "新增")
                        {
                            // This operation-type rule comes last in the first pass, so a row with
                            // missing fields reports those fields before it reports a wrong
                            // operation type.
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行为金三初始化数据，操作方式只能选择修改或删除，请检查！");
                            return false;
                        }


                    }


                    // The permit-dependent fields are checked in a second pass, only when the main
                    // sheet records that a pollutant discharge permit was obtained.
                    if (list_hbs_10121021_main[0].sfqdpwxkzbz == "Y")
                    {
                        // The permit pass starts again at row 4. So every general error on every
                        // row is reported before any permit-specific error on any row.
                        for (int i = 4; i <= fpSpread1.ActiveSheet.RowCount - 1; i++)
                        {
                            // Column 3 holds the outlet number on this attachment. It is required
                            // only in this permit pass.
                            if (fpSpread1.ActiveSheet.Cells[i, 3].Text == "" || fpSpread1.ActiveSheet.Cells[i, 3].Text == string.Empty)
                            {
                                MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行排放口编号为空，请输入！\r\n\r\n对已取得排污许可证的，该项为必录项！");
                                return false;
                            }

                            // The same four levy item codes that are exempt from the standard
                            // concentration are also exempt from the permitted concentration
                            // limit.
                            if (fpSpread1.ActiveSheet.Cells[i, 5].Tag.ToString() == "101212301"
                            || fpSpread1.ActiveSheet.Cells[i, 5].Tag.ToString() == "101212302"
                            || fpSpread1.ActiveSheet.Cells[i, 5].Tag.ToString() == "101212303"
                            || fpSpread1.ActiveSheet.Cells[i, 5].Tag.ToString() == "101212304")
                            {

                            }
                            else
                            {

                                // Column 7 is the permitted concentration limit. Like the standard
                                // concentration, it is skipped for the four exempt levy item
                                // codes.
                                if (fpSpread1.ActiveSheet.Cells[i, 7].Text == "" || fpSpread1.ActiveSheet.Cells[i, 7].Text == string.Empty)
                                {
                                    MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行许可排放浓度限值（毫克/升或毫克/标立方米）为空，请输入！\r\n\r\n对已取得排污许可证的，该项为必录项！");
                                    return false;
                                }
                            }
                        }
                    }


                }

                #endregion


                #region 基本信息采集表附表2_校验

                // Attachment 2 has section blocks instead of a flat list of rows. Its row ranges
                // come from Return_10121023, which is cast to an int[,].
                if ((int)sv.Tag == 10121023)
                {
                    if (!SYBH())
                    {
                        MessageEx.ShowWarnMsg("请维护环境保护税基础信息采集表后填报此附表！");
                        return false;
                    }
                    //判断主要污染类别是否
                    if (list_hbs_10121021_main[0].zywrwlbsDm.IndexOf("S", 0) == -1)
                    {
                        // This attachment needs the letter S in the main sheet's category string.
                        // Its absence refuses the attachment before the header or section rows are
                        // read.
                        MessageEx.ShowWarnMsg("环境保护税基础信息采集表主要污染类别下不包含固体废物，无法采集该附表！");
                        return false;
                    }
                    //获取合并后的每个单元格的行数
                    var tmp1 = (int[,])Return_10121023();
                    // District, street and environmental authority are single header cells on row
                    // 3, not per-row fields.
                    if (fpSpread1.ActiveSheet.Cells[3, 2].Text.Trim() == "")
                    {
                        MessageEx.ShowWarnMsg("所在行政区划为空，请选择！");
                        return false;
                    }
                    if (fpSpread1.ActiveSheet.Cells[3, 5].Text.Trim() == "")
                    {
                        MessageEx.ShowWarnMsg("所在街道乡镇为空，请选择！");
                        return false;
                    }
                    if (fpSpread1.ActiveSheet.Cells[3, 10].Text.Trim() == "")
                    {
                        MessageEx.ShowWarnMsg("环境保护主管部门为空，请选择！");
                        return false;
                    }
                    // tmp1 holds an inclusive row range per section, with [k,0] the first row and
                    // [k,1] the last. Judging by the loops' messages, k = 0 is waste generation,
                    // then comprehensive use, disposal, storage and outside handling. Example:
                    // tmp1[0,0] = 6 and tmp1[0,1] = 8 checks rows 6, 7 and 8.
                    for (int i = tmp1[0, 0]; i <= tmp1[0, 1]; i++)
                    {
                        // A row is only validated when its operation cell in column 11 holds a
                        // value other than "0". Rows with no operation chosen are ignored even if
                        // partly filled.
                        if (fpSpread1.ActiveSheet.Cells[i, 11].Value != null && fpSpread1.ActiveSheet.Cells[i, 11].Value.ToString() != "0")
                        {
                            // Both the text and the Tag of column 3 are required, because the next
                            // check reads that Tag as the levy item code. A row that passes here
                            // therefore has a Tag to read.
                            if (fpSpread1.ActiveSheet.Cells[i, 3].Text.Trim().Length == 0 || fpSpread1.ActiveSheet.Cells[i, 3].Tag == null)
                            {
                                MessageEx.ShowWarnMsg("二、固体废物产生情况:征收品目（固体废物类别）为空，请选择！");
                                return false;
                            }
                            // For this levy item code, the solid waste description in column 7
                            // becomes required.
                            if (fpSpread1.ActiveSheet.Cells[i, 3].Tag.ToString() == "101213003")
                            {
                                // Only this levy item code makes the description in column 7
                                // required. The message identifies it as hazardous waste.
                                if (fpSpread1.ActiveSheet.Cells[i, 7].Text.Trim().Length == 0)
                                {
                                    MessageEx.ShowWarnMsg("二、固体废物产生情况:当固体废物征收品目为危险废物时固体废物描述为必填项！");
                                    return false;
                                }
                            }
                        }
                    }
                    //合规综合利用
                    for (int i = tmp1[1, 0]; i <= tmp1[1, 1]; i++)
                    {
                        // The comprehensive use section uses the same gate: column 11 must hold a
                        // Value other than "0" before any field on the row is required.
                        if (fpSpread1.ActiveSheet.Cells[i, 11].Value != null && fpSpread1.ActiveSheet.Cells[i, 11].Value.ToString() != "0")
                        {
                            // An operation was chosen, so the facility code is required. The later
                            // field checks rely on that code being present.
                            if (fpSpread1.ActiveSheet.Cells[i, 2].Text.Trim().Length == 0)
                            {
                                MessageEx.ShowWarnMsg("如果操作方式不为空，请填写设施编码！如不想操作本行数据，请取消操作编码或者删除本行！");
                                return false;
                            }
                            if (fpSpread1.ActiveSheet.Cells[i, 2].Text.Trim().Length != 0)
                            {
                                // Once a facility code is present, columns 3, 5, 7, 8, 9 and 10
                                // are all required. For columns 7 to 10 a cell must have both Text
                                // and a Value to pass.
                                if (fpSpread1.ActiveSheet.Cells[i, 3].Text.Trim().Length == 0)
                                {
                                    MessageEx.ShowWarnMsg("1、合规综合利用设施:设施编码不为空时【设施名称】为必填项，请输入！");
                                    return false;
                                }
                                // In this section the levy item in column 5 is checked by Text
                                // only. The disposal section below also requires its Tag.
                                if (fpSpread1.ActiveSheet.Cells[i, 5].Text == "" || fpSpread1.ActiveSheet.Cells[i, 5].Text == string.Empty)
                                {
                                    MessageEx.ShowWarnMsg("1、合规综合利用设施:征收品目（固体废物类别）为空，请选择！");
                                    return false;
                                }
                                if (fpSpread1.ActiveSheet.Cells[i, 7].Text.Trim().Length == 0 || fpSpread1.ActiveSheet.Cells[i, 7].Value == null)
                                {
                                    MessageEx.ShowWarnMsg("1、合规综合利用设施:设施编码不为空时【综合利用固体废物来源】为必填项，请选择！");
                                    return false;
                                }
                                if (fpSpread1.ActiveSheet.Cells[i, 8].Text.Trim().Length == 0 || fpSpread1.ActiveSheet.Cells[i, 8].Value == null)
                                {
                                    MessageEx.ShowWarnMsg("1、合规综合利用设施:设施编码不为空时【综合利用产物】为必填项，请输入！");
                                    return false;
                                }
                                if (fpSpread1.ActiveSheet.Cells[i, 9].Text.Trim().Length == 0 || fpSpread1.ActiveSheet.Cells[i, 9].Value == null)
                                {
                                    MessageEx.ShowWarnMsg("1、合规综合利用设施:设施编码不为空时【综合利用方式】为必填项，请选择！");
                                    return false;
                                }
                                if (fpSpread1.ActiveSheet.Cells[i, 10].Text.Trim().Length == 0 || fpSpread1.ActiveSheet.Cells[i, 10].Value == null)
                                {
                                    MessageEx.ShowWarnMsg("1、合规综合利用设施:设施编码不为空时【综合利用能力（吨）】，请输入！");
                                    return false;
                                }
                            }
                        }
                    }
                    //合规处置设施
                    for (int i = tmp1[2, 0]; i <= tmp1[2, 1]; i++)
                    {
                        // The disposal section repeats the facility-code gate of the comprehensive
                        // use section, with its own set of required columns.
                        if (fpSpread1.ActiveSheet.Cells[i, 11].Value != null && fpSpread1.ActiveSheet.Cells[i, 11].Value.ToString() != "0")
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, 2].Text.Trim().Length == 0)
                            {
                                MessageEx.ShowWarnMsg("如果操作方式不为空，请填写设施编码！如不想操作本行数据，请取消操作编码或者删除本行！");
                                return false;
                            }
                            if (fpSpread1.ActiveSheet.Cells[i, 2].Text.Trim().Length != 0)
                            {
                                if (fpSpread1.ActiveSheet.Cells[i, 3].Text.Trim().Length == 0)
                                {
                                    MessageEx.ShowWarnMsg("2、合规处置设施:设施编码不为空时【设施名称】为必填项，请输入！");
                                    return false;
                                }
                                // Here column 5 must have a Tag as well as Text, unlike the
                                // comprehensive use section, where only the Text is checked.
                                if (fpSpread1.ActiveSheet.Cells[i, 5].Text.Trim().Length == 0 || fpSpread1.ActiveSheet.Cells[i, 5].Tag == null)
                                {
                                    MessageEx.ShowWarnMsg("2、合规处置设施:征收品目（固体废物类别）为空，请选择！");
                                    return false;
                                }
                                if (fpSpread1.ActiveSheet.Cells[i, 7].Text.Trim().Length == 0 || fpSpread1.ActiveSheet.Cells[i, 7].Value == null)
                                {
                                    MessageEx.ShowWarnMsg("2、合规处置设施:设施编码不为空时【处置固体废物来源】为必填项，请选择！");
                                    return false;
                                }
                                if (fpSpread1.ActiveSheet.Cells[i, 8].Text.Trim().Length == 0 || fpSpread1.ActiveSheet.Cells[i, 8].Value == null)
                                {
                                    MessageEx.ShowWarnMsg("2、合规处置设施:设施编码不为空时【处置方式】为必填项，请输入！");
                                    return false;
                                }
                                // Disposal capacity in column 10 is checked by Text only. Column 9
                                // is not checked in this section.
                                if (fpSpread1.ActiveSheet.Cells[i, 10].Text.Trim().Length == 0)
                                {
                                    MessageEx.ShowWarnMsg("2、合规处置设施:设施编码不为空时【处置能力（吨）】为必填项，请选择！");
                                    return false;
                                }
                            }
                        }
                    }
                    //合规贮存场所（设施）
                    for (int i = tmp1[3, 0]; i <= tmp1[3, 1]; i++)
                    {
                        // The storage section requires name in column 3, basic situation in column
                        // 5, levy item in column 7 with its Tag, and capacity in column 9 once a
                        // facility code is entered.
                        if (fpSpread1.ActiveSheet.Cells[i, 11].Value != null && fpSpread1.ActiveSheet.Cells[i, 11].Value.ToString() != "0")
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, 2].Text.Trim().Length == 0)
                            {
                                MessageEx.ShowWarnMsg("如果操作方式不为空，请填写设施编码！如不想操作本行数据，请取消操作编码或者删除本行！");
                                return false;
                            }
                            if (fpSpread1.ActiveSheet.Cells[i, 2].Text.Trim().Length != 0)
                            {

                                if (fpSpread1.ActiveSheet.Cells[i, 3].Text.Trim().Length == 0)
                                {
                                    MessageEx.ShowWarnMsg("3、合规贮存场所（设施）:设施编码不为空时【场所（设施）名称】为必填项，请输入！");
                                    return false;
                                }

                                if (fpSpread1.ActiveSheet.Cells[i, 5].Text.Trim().Length == 0)
                                {
                                    MessageEx.ShowWarnMsg("3、合规贮存场所（设施）:设施编码不为空时【场所（设施）基本情况】为必填项，请选择！");
                                    return false;
                                }

                                // In this section the levy item sits in column 7, not column 5,
                                // and it needs both Text and a Tag.
                                if (fpSpread1.ActiveSheet.Cells[i, 7].Text.Trim().Length == 0 || fpSpread1.ActiveSheet.Cells[i, 7].Tag == null)
                                {
                                    MessageEx.ShowWarnMsg("3、合规贮存场所（设施）:征收品目（固体废物类别）为空，请选择！");
                                    return false;
                                }
                                if (fpSpread1.ActiveSheet.Cells[i, 9].Text.Trim().Length == 0)
                                {
                                    MessageEx.ShowWarnMsg("3、合规贮存场所（设施）:设施编码不为空时【贮存容量（吨）】为必填项，请输入！");
                                    return false;
                                }
                            }
                        }
                    }
                    //接受或委托外单位处理情况
                    for (int i = tmp1[4, 0]; i <= tmp1[4, 1]; i++)
                    {
                        // The outside handling section is keyed on the type in column 3 rather
                        // than on a facility code in column 2.
                        if (fpSpread1.ActiveSheet.Cells[i, 11].Value != null && fpSpread1.ActiveSheet.Cells[i, 11].Value.ToString() != "0")
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, 3].Text.Trim().Length == 0)
                            {
                                MessageEx.ShowWarnMsg("如果操作方式不为空，请填写类型！如不想操作本行数据，请取消操作编码或者删除本行！");
                                return false;
                            }
                            // The detail fields are only checked once a handling type is present
                            // with a value.
                            if (fpSpread1.ActiveSheet.Cells[i, 3].Text.Trim().Length != 0 && fpSpread1.ActiveSheet.Cells[i, 3].Value != null)
                            {
                                // Columns 4, 5, 6 and 8 hold unit name, credit code, levy item and
                                // handling method. They are checked only when column 3 has both
                                // Text and a Value.
                                if (fpSpread1.ActiveSheet.Cells[i, 4].Text.Trim().Length == 0)
                                {
                                    MessageEx.ShowWarnMsg("四、接受或委托外单位处理情况:类型不为空时【拟接受/委托单位名称】为必填项，请输入！");
                                    return false;
                                }
                                if (fpSpread1.ActiveSheet.Cells[i, 5].Text.Trim().Length == 0)
                                {
                                    MessageEx.ShowWarnMsg("四、接受或委托外单位处理情况:类型不为空时【统一社会信用代码】为必填项，请选择！");
                                    return false;
                                }
                                if (fpSpread1.ActiveSheet.Cells[i, 6].Text.Trim().Length == 0 || fpSpread1.ActiveSheet.Cells[i, 6].Value == null)
                                {
                                    MessageEx.ShowWarnMsg("四、接受或委托外单位处理情况:征收品目（固体废物类别）为空，请选择！");
                                    return false;
                                }
                                if (fpSpread1.ActiveSheet.Cells[i, 8].Text.Trim().Length == 0 || fpSpread1.ActiveSheet.Cells[i, 8].Value == null)
                                {
                                    MessageEx.ShowWarnMsg("四、接受或委托外单位处理情况:类型不为空时【处理方式】为必填项，请选择！");
                                    return false;
                                }
                            }
                            // The qualification note is required only when the type is entrusting
                            // to an outside unit.
                            if (fpSpread1.ActiveSheet.Cells[i, 3].Text == "委托")
                            {
                                // This check runs whenever the type text is exactly "委托", apart
                                // from the block above. It requires the qualification note in
                                // column 9.
                                if (fpSpread1.ActiveSheet.Cells[i, 9].Text.Trim().Length == 0)
                                {
                                    MessageEx.ShowWarnMsg("四、接受或委托外单位处理情况:类型为委托时【资质合法性说明】为必填项，请输入！");
                                    return false;
                                }
                            }
                        }
                    }
                }
                #endregion

                #region 基本信息采集表附表3_校验

                // Attachment 3 holds noise sources, and it needs the letter N in the main sheet's
                // category string.
                if ((int)sv.Tag == 10121024)
                {
                    if (!SYBH())
                    {
                        MessageEx.ShowWarnMsg("请维护环境保护税基础信息采集表后填报此附表！");
                        return false;
                    }
                    // Collects the source numbers already seen on attachment 3. It is used both to
                    // reject duplicates within the sheet and to match against the main sheet
                    // below.
                    var _detail14 = new List<string>();
                    if (list_hbs_10121021_main[0].zywrwlbsDm.IndexOf("N", 0) == -1)
                    {
                        MessageEx.ShowWarnMsg("环境保护税基础信息采集表主要污染类别下不包含噪声，无法采集该附表！");
                        return false;
                    }

                    // Rows start at index 4 and run to the last row. Each row needs category,
                    // name, location, the day/night answer and the day standard value, in that
                    // order.
                    for (int i = 4; i <= fpSpread1.ActiveSheet.RowCount - 1; i++)
                    {
                        if (fpSpread1.ActiveSheet.Cells[i, 2].Text == "" || fpSpread1.ActiveSheet.Cells[i, 2].Text == string.Empty)
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行噪声类别为空，请选择！");
                            return false;
                        }
                        if (fpSpread1.ActiveSheet.Cells[i, 3].Text == "" || fpSpread1.ActiveSheet.Cells[i, 3].Text == string.Empty)
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行噪声源名称为空，请输入！");
                            return false;
                        }
                        if (fpSpread1.ActiveSheet.Cells[i, 4].Text == "" || fpSpread1.ActiveSheet.Cells[i, 4].Text == string.Empty)
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行噪声源位置为空，请输入！");
                            return false;
                        }
                        // The day and night answer in column 6 matters beyond its presence: the
                        // exact text "是" makes the night standard value in column 9 required.
                        if (fpSpread1.ActiveSheet.Cells[i, 6].Text == "" || fpSpread1.ActiveSheet.Cells[i, 6].Text == string.Empty)
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行是否昼夜产生为空，请选择！");
                            return false;
                        }
                        if (fpSpread1.ActiveSheet.Cells[i, 8].Text == "" || fpSpread1.ActiveSheet.Cells[i, 8].Text == string.Empty)
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行按照国家或地方排放标准填入昼间执行的标准值,可通过选择功能区域类型自动获得！");
                            return false;
                        }
                        // The night standard value is required only when noise is produced both
                        // day and night.
                        if (fpSpread1.ActiveSheet.Cells[i, 6].Text == "是")
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, 9].Text == "" || fpSpread1.ActiveSheet.Cells[i, 9].Text == string.Empty)
                            {
                                MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行当是否昼夜排放为是时，填入夜间的执行标准值,可通过选择功能区域类型自动获得！");
                                return false;
                            }
                        }
                        // The number is trimmed before comparing, so numbers that differ only by
                        // spaces count as duplicates.
                        if (_detail14.Contains(fpSpread1.ActiveSheet.Cells[i, 1].Text.Trim()))
                        {
                            // Example: if row indexes 4 and 6 carry the same number, row 4 is
                            // added first, and the check fails on index 6, reported as row 7.
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行税源编号已存在！");
                            return false;
                        }
                        // Column 1 is not checked for blank, so an empty source number is stored
                        // as "", and a second row with an empty number is reported as a duplicate.
                        _detail14.Add(fpSpread1.ActiveSheet.Cells[i, 1].Text.Trim());
                    }

                    #region  判断主表中应申报附表中数据是否存在

                    // Every main-sheet source whose outlet category is "N" must appear in
                    // attachment 3, or saving is refused.
                    List<TaxSourceRecord> tmp3 =
                        list_hbs_10121021.FindAll(o => o.PFKDL == "N");

                    // Each main-sheet record's SYBH is looked up as stored among the trimmed sheet
                    // numbers. The first record not found stops the method, and its number is
                    // shown in the message.
                    foreach (TaxSourceRecord hbS_10121021 in tmp3)
                    {
                        if (!_detail14.Contains(hbS_10121021.SYBH))
                        {
                            MessageEx.ShowWarnMsg("系统提示：税源编号为：" + hbS_10121021.SYBH + ",还未采集附表，不能保存！");
                            return false;
                        }
                    }

                    #endregion
                }
                #endregion


                #region 基本信息采集表附表4_校验

                // Attachment 4 holds pollution coefficients. Rows run from index 4 to the last
                // row, as on the other attachments.
                if ((int)sv.Tag == 10121025)
                {
                    if (!SYBH())
                    {
                        MessageEx.ShowWarnMsg("请维护环境保护税基础信息采集表后填报此附表！");
                        return false;
                    }
                    // Attachment 4 does not check the main sheet's pollutant categories; it only
                    // requires that SYBH() succeeds.
                    for (int i = 4; i <= fpSpread1.ActiveSheet.RowCount - 1; i++)
                    {
                        // Column 6 holds the levy item, and its Tag is read as a code right after
                        // this check.
                        if (fpSpread1.ActiveSheet.Cells[i, 6].Text == "" || fpSpread1.ActiveSheet.Cells[i, 6].Text == string.Empty)
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行征收品目（应税污染物名称）为空，请选择！");
                            return false;
                        }
                        // This levy item code requires the sub-item in column 7. The Tag of column
                        // 6 is read here, and column 6 was checked for blank text just above.
                        if (fpSpread1.ActiveSheet.Cells[i, 6].Tag.ToString() == "101212301" && (fpSpread1.ActiveSheet.Cells[i, 7].Text == "" || fpSpread1.ActiveSheet.Cells[i, 6].Text == string.Empty))
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行征收品目为PH值（水）时，征收子目必录！");
                            return false;
                        }
                        // Columns 8, 9 and 10 hold the tax base unit, the pollutant unit and the
                        // production coefficient, and each is required.
                        if (fpSpread1.ActiveSheet.Cells[i, 8].Text == "" || fpSpread1.ActiveSheet.Cells[i, 8].Text == string.Empty)
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行计税基数（产品产量或原料耗用量）单位为空，请选择！");
                            return false;
                        }
                        if (fpSpread1.ActiveSheet.Cells[i, 9].Text == "" || fpSpread1.ActiveSheet.Cells[i, 9].Text == string.Empty)
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行污染物单位为空，请选择！");

                            return false;
                        }

                        if (fpSpread1.ActiveSheet.Cells[i, 10].Text == "" || fpSpread1.ActiveSheet.Cells[i, 10].Text == string.Empty)
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行产污系数为空，请选择！");
                            return false;
                        }
                        if (fpSpread1.ActiveSheet.Cells[i, 11].Text == "" || fpSpread1.ActiveSheet.Cells[i, 11].Text == string.Empty)
                        {
                            // With no end-of-pipe treatment named in column 11, the two
                            // coefficients are compared as text, not as numbers. So "1.50" and
                            // "1.5" count as different and fail.
                            if (fpSpread1.ActiveSheet.Cells[i, 10].Text != fpSpread1.ActiveSheet.Cells[i, 12].Text)
                            {
                                // This check only runs when column 11 is blank. With a treatment
                                // name present, the pollution coefficient may differ from the
                                // production coefficient, as long as the comparison below holds.
                                MessageEx.ShowWarnMsg("第【" + (i + 1) + "】无末端治理技术名称时，排污系数应等于产污系数！");
                                return false;
                            }
                        }
                        // Both cells are parsed with Convert.ToDecimal, so a blank or non-numeric
                        // pollution coefficient is caught first and shown as a warning. Only the
                        // production coefficient in column 10 is checked for blank above, so
                        // column 12 needs a value too. Example: production 1.5 and pollution 1.2
                        // passes; pollution 1.6 fails.
                        decimal pwxsValue;
                        if (!decimal.TryParse(fpSpread1.ActiveSheet.Cells[i, 12].Text, out pwxsValue))
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行排污系数为空或格式不正确，请检查！");
                            return false;
                        }
                        // Only strictly greater fails, so equal coefficients pass. Example: 2 and
                        // 2 passes, while 2.1 against 2 is rejected.
                        if (Convert.ToDecimal(fpSpread1.ActiveSheet.Cells[i, 12].Text.ToString()) > Convert.ToDecimal(fpSpread1.ActiveSheet.Cells[i, 10].Text.ToString()))
                        {
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】排污系数应小于等于产污系数，请检查！");
                            return false;
                        }

                        //操作类型校验
                        if (fpSpread1.ActiveSheet.Cells[i, 0].Tag != null && fpSpread1.ActiveSheet.Cells[i, 0].Tag != string.Empty && fpSpread1.ActiveSheet.Cells[i, 13].Text == "新增")
                        {
                            // On attachment 4 the operation column is 13, so an initialised row
                            // marked by its column 0 Tag is rejected when column 13 reads "新增".
                            MessageEx.ShowWarnMsg("第【" + (i + 1) + "】行为金三初始化数据，操作方式只能选择修改或删除，请检查！");
                            return false;
                        }
                    }
                }

                #endregion
            }

            #endregion
            // Reached when every rule for the current sheet passes, or when the sheet's code
            // matches none of the blocks.
            return true;

        }
        #endregion
    }
}
