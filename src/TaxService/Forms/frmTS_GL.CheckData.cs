/*
 * Validates one spreadsheet sheet of the tax return form before it is saved, picking a block of
 * checks by the integer stored in the sheet's Tag. Each block reads cell text or cell values at
 * fixed row and column positions; several blocks first ask row-start helpers of the same form
 * (such as GetG000000_200rowStartLJ or GetG107000StartLJ) where a table section begins, so their
 * row offsets follow the current layout. The first rule that fails shows a message box and ends
 * the method with false, while a few checks only show a message and let validation go on. Every
 * Tag test compares against a different value, so a sheet runs at most one block, and a sheet
 * whose Tag matches no block returns true unchecked.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.TaxService.BLLFactory;


using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_GL : Form
    {
		

        /// <summary>
        /// Returns true when the sheet passes every check of its Tag's block. The repeated
        /// (int)sv.Tag casts unbox the Tag, so a null Tag throws NullReferenceException and a Tag
        /// that is not a boxed int throws InvalidCastException before any check runs.
        /// </summary>
        private bool CheckData(SheetView sv)
        {
            // These four locals are used only by the Tag 8001 block, which compares the period end
            // with the start date and with the last day of the start date's year.
            string years;
            DateTime starttime;
            DateTime ddTime;
            DateTime endtime;
            // Reporting period sheet: the start date sits at row 3, column 3 and the end date at
            // row 3, column 6. An empty cell gets the prompt below. DateTime.Parse throws on an
            // unparseable cell, and this branch has no catch, so that exception leaves this method.
            if ((int)sv.Tag == 8001)
            {
					if (sv.Cells[3, 3].Text.Trim() == "" || sv.Cells[3, 6].Text.Trim() == "")
					{
						MessageEx.ShowOkMsg("系统提示", "税期填写非法，请您检查");
						return false;
					}
					// Builds the year-end date from the start date's year: a start of 2023-03-01
					// gives "2023" and then "2023-12-31".
					years = System.DateTime.Parse(sv.Cells[3, 3].Text).ToString("yyyy");
                    years = years + "-12-31";
                    starttime = System.DateTime.Parse(sv.Cells[3, 3].Text);

                    // ddTime is the last allowed end date, because the period may not cross into
                    // the next calendar year.
                    ddTime = System.DateTime.Parse(years);
                    endtime = System.DateTime.Parse(sv.Cells[3, 6].Text);
                    // The end date must lie between the start date and Dec 31 of the start year,
                    // inclusive. With a start of 2023-01-01, an end of 2024-01-01 fails as later
                    // than 2023-12-31, 2022-12-31 fails as earlier than the start, and 2023-12-31
                    // passes.
                    if (endtime > ddTime || endtime < starttime)
                    {
                        MessageEx.ShowOkMsg("系统提示", "税期填写非法，请您检查");
                        return false;
                    }
            }

            if ((int)sv.Tag == 8002)
            {
                int a, m, p;
                // a, m and p are the start rows of sections 200, 300 and 400. Each section's data
                // rows begin two rows below its start row and end just before the next section's
                // start row, so the loops below rely on a < m < p.
                a = GetG000000_200rowStartLJ();
                m = GetG000000_300rowStartLJ();
                p = GetG000000_400rowStartLJ();
                // A failed identifier-format rule only shows an information message. There is no
                // return here, so the save is not blocked at this point and the checks go on.
                if (!FP_Str_Check.IsFitRule(sv, 5, 1, 1))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + "102纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                }

                // Selection cells follow one pattern: a null Value means nothing was picked, and
                // otherwise Value.ToString() must parse as an int that is not negative. A negative
                // number or text that does not parse, which is caught below, both get the same
                // "not selected" prompt for item 112.
                if (sv.Cells[9, 1].Value == null)
                {
                    MessageEx.ShowOkMsg("系统提示", "112独立法人没有选择，请选择！");
                    return false;
                }
                else
                {
                    try
                    {
                        if (int.Parse(sv.Cells[9, 1].Value.ToString()) < 0)
                        {
                            MessageEx.ShowOkMsg("系统提示", "112独立法人没有选择，请选择！");
                            return false;
                        }
                    }
                    catch
                    {
                        MessageEx.ShowOkMsg("系统提示", "112独立法人没有选择，请选择！");
                        return false;
                    }
                }

                // The country cells for the registered address (row 4) and the business address
                // (row 5) must both be filled before the province and city checks below run.
                if (sv.Cells[4, 4].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", "103注册地址国家（地区）没有填写，请您填写");
                    sv.Cells[4, 4].Text = "";
                    return false;
                }
                if (sv.Cells[5, 4].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", "104经营地址国家（地区）没有填写，请您填写");
                    sv.Cells[5, 4].Text = "";
                    return false;
                }

                // When a country is the PRC, the province in column 6 is required. Both addresses
                // are checked for province before either is checked for city in column 8, so a
                // user missing both sees the province prompt first.
                if (sv.Cells[4, 4].Text.ToString() == "中华人民共和国" && sv.Cells[4, 6].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", "103注册地址国家为“中华人民共和国”，对应省份没有填写，请您填写");
                    sv.Cells[4, 6].Text = "";
                    return false;
                }
                if (sv.Cells[5, 4].Text.ToString() == "中华人民共和国" && sv.Cells[5, 6].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", "104经营地址国家为“中华人民共和国”，对应省份没有填写，请您填写");
                    sv.Cells[5, 6].Text = "";
                    return false;
                }

                if (sv.Cells[4, 4].Text.ToString() == "中华人民共和国" && sv.Cells[4, 8].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", "103注册地址国家为“中华人民共和国”，对应地级市没有填写，请您填写");
                    sv.Cells[4, 8].Text = "";
                    return false;
                }
                if (sv.Cells[5, 4].Text.ToString() == "中华人民共和国" && sv.Cells[5, 8].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", "104经营地址国家为“中华人民共和国”，对应地级市没有填写，请您填写");
                    sv.Cells[5, 8].Text = "";
                    return false;
                }

                // An empty currency cell for item 108 gets one prompt. Any exception while reading
                // the cell is caught and shows a different wording of the same prompt.
                try
                {
                    if (sv.Cells[7, 4].Text.ToString() == "")
                    {
                        MessageEx.ShowOkMsg("系统提示", "108币种没有选择没有填写，请您填写");

                        sv.Cells[7, 4].Text = "";
                        return false;
                    }
                }
                catch
                {
                    MessageEx.ShowOkMsg("系统提示", "108币种没有选择，请选择！");
                    return false;
                }
                try
                {
                    if (sv.Cells[8, 4].Text.ToString() == "")
                    {
                        MessageEx.ShowOkMsg("系统提示", "109币种没有选择没有填写，请您填写");

                        sv.Cells[8, 4].Text = "";
                        return false;
                    }
                }
                catch
                {
                    MessageEx.ShowOkMsg("系统提示", "109币种没有选择，请选择！");
                    return false;
                }

                // Items 114, 116, 120, 123, 124, 125 and 126 repeat the null / parse /
                // non-negative selection pattern used for item 112, each at its own cell, and they
                // are checked in this order.
                if (sv.Cells[9, 8].Value == null)
                {
                    MessageEx.ShowOkMsg("系统提示", "114独立核算没有选择，请选择！");
                    return false;
                }
                else
                {
                    try
                    {
                        if (int.Parse(sv.Cells[9, 8].Value.ToString()) < 0)
                        {
                            MessageEx.ShowOkMsg("系统提示", "114独立核算没有选择，请选择！");
                            return false;
                        }
                    }
                    catch
                    {
                        MessageEx.ShowOkMsg("系统提示", "114独立核算没有选择，请选择！");
                        return false;
                    }
                }
                if (sv.Cells[18, 1].Value == null)
                {
                    MessageEx.ShowOkMsg("系统提示", "116上市公司没有选择，请选择！");
                    return false;
                }
                else
                {
                    try
                    {
                        if (int.Parse(sv.Cells[18, 1].Value.ToString()) < 0)
                        {
                            MessageEx.ShowOkMsg("系统提示", "116上市公司没有选择，请选择！");
                            return false;
                        }
                    }
                    catch
                    {
                        MessageEx.ShowOkMsg("系统提示", "116上市公司没有选择，请选择！");
                        return false;
                    }
                }
                // Item 119 is checked only for null; its value is not parsed, so any non-null
                // value passes.
                if (sv.Cells[18, 8].Value == null)
                {
                    MessageEx.ShowOkMsg("系统提示", "119记账本位币没有选择，请选择！");
                    return false;
                }
                if (sv.Cells[19, 2].Value == null)
                {
                    MessageEx.ShowOkMsg("系统提示", "120企业集团最终控股企业没有选择，请选择！");
                    return false;
                }
                else
                {
                    try
                    {
                        if (int.Parse(sv.Cells[19, 2].Value.ToString()) < 0)
                        {
                            MessageEx.ShowOkMsg("系统提示", "120企业集团最终控股企业没有选择，请选择！");
                            return false;
                        }
                    }
                    catch
                    {
                        MessageEx.ShowOkMsg("系统提示", "120企业集团最终控股企业没有选择，请选择！");
                        return false;
                    }
                }
                if (sv.Cells[20, 7].Value == null)
                {
                    MessageEx.ShowOkMsg("系统提示", "123被指定为国别报告的报送企业没有选择，请选择！");
                    return false;
                }
                else
                {
                    try
                    {
                        if (int.Parse(sv.Cells[20, 7].Value.ToString()) < 0)
                        {
                            MessageEx.ShowOkMsg("系统提示", "123被指定为国别报告的报送企业没有选择，请选择！");
                            return false;
                        }
                    }
                    catch
                    {
                        MessageEx.ShowOkMsg("系统提示", "123被指定为国别报告的报送企业没有选择，请选择！");
                        return false;
                    }
                }
                if (sv.Cells[21, 1].Value == null)
                {
                    MessageEx.ShowOkMsg("系统提示", "124本年度准备同期资料没有选择，请选择！");
                    return false;
                }
                else
                {
                    try
                    {
                        if (int.Parse(sv.Cells[21, 1].Value.ToString()) < 0)
                        {
                            MessageEx.ShowOkMsg("系统提示", "124本年度准备同期资料没有选择，请选择！");
                            return false;
                        }
                    }
                    catch
                    {
                        MessageEx.ShowOkMsg("系统提示", "124本年度准备同期资料没有选择，请选择！");
                        return false;
                    }
                }
                if (sv.Cells[21, 5].Value == null)
                {
                    MessageEx.ShowOkMsg("系统提示", "125执行预约定价安排没有选择，请选择！");
                    return false;
                }
                else
                {
                    try
                    {
                        if (int.Parse(sv.Cells[21, 5].Value.ToString()) < 0)
                        {
                            MessageEx.ShowOkMsg("系统提示", "125执行预约定价安排没有选择，请选择！");
                            return false;
                        }
                    }
                    catch
                    {
                        MessageEx.ShowOkMsg("系统提示", "125执行预约定价安排没有选择，请选择！");
                        return false;
                    }
                }
                if (sv.Cells[21, 7].Value == null)
                {
                    MessageEx.ShowOkMsg("系统提示", "126签订或者执行成本分摊协议没有选择，请选择！");
                    return false;
                }
                else
                {
                    try
                    {
                        if (int.Parse(sv.Cells[21, 7].Value.ToString()) < 0)
                        {
                            MessageEx.ShowOkMsg("系统提示", "126签订或者执行成本分摊协议没有选择，请选择！");
                            return false;
                        }
                    }
                    catch
                    {
                        MessageEx.ShowOkMsg("系统提示", "126签订或者执行成本分摊协议没有选择，请选择！");
                        return false;
                    }
                }

                // u is the row counter for the section loops, and v and w are reused as flags by
                // several of the checks that follow.
                int u = 0;
                int v = 0, w = 0;

                // w becomes 1 when any of the eight accounting-standard selection cells (rows 10
                // to 17, column 2 for rows 10 and 13, column 1 for the others) holds a
                // non-negative int. A null Value throws in ToString, the empty catch skips that
                // cell, and so only an actual selection counts.
                w = 0;
                try//适用的会计准则
                {
                    if (int.Parse(sv.Cells[10, 2].Value.ToString()) >= 0)
                    {
                        w = 1;
                    }
                }
                catch
                {
                }
                try
                {
                    if (int.Parse(sv.Cells[11, 1].Value.ToString()) >= 0)
                    {
                        w = 1;
                    }
                }
                catch
                {
                }
                try
                {
                    if (int.Parse(sv.Cells[12, 1].Value.ToString()) >= 0)
                    {
                        w = 1;
                    }
                }
                catch
                {
                }
                //适用的会计准则
                try
                {
                    if (int.Parse(sv.Cells[13, 2].Value.ToString()) >= 0)
                    {
                        w = 1;
                    }
                }
                catch
                {
                }
                try
                {
                    if (int.Parse(sv.Cells[14, 1].Value.ToString()) >= 0)
                    {
                        w = 1;
                    }
                }
                catch
                {
                }
                try
                {
                    if (int.Parse(sv.Cells[15, 1].Value.ToString()) >= 0)
                    {
                        w = 1;
                    }
                }
                catch
                {
                }
                try
                {
                    if (int.Parse(sv.Cells[16, 1].Value.ToString()) >= 0)
                    {
                        w = 1;
                    }
                }
                catch
                {
                }
                try
                {
                    if (int.Parse(sv.Cells[17, 1].Value.ToString()) >= 0)
                    {
                        w = 1;
                    }
                }
                catch
                {
                }
                // Item 115 passes when at least one of the eight cells above holds a selection,
                // and otherwise the save stops here.
                if (w == 0)
                {
                    MessageEx.ShowOkMsg("系统提示", "115适用的会计准则或会计制度没有选择，请选择！!");
                    return false;
                }

                // Checks each data row of section 200, which has m - a - 2 rows: with a = 22 and m
                // = 28 it visits rows 24 to 27. A row with text in column 1 needs columns 1, 2 and
                // 7 non-empty and a nonzero amount in column 6. A row with column 1 blank must be
                // blank in all four of these cells, so a row holding only an amount fails as well.
                for (u = 0; u < m - a - 2; u++)
                {
                    if (sv.Cells[a + 2 + u, 1].Text.Trim() != "")
                    {
                        if (sv.Cells[a + 2 + u, 1].Text.Trim() != "" && sv.Cells[a + 2 + u, 2].Text.Trim() != "" && TS_DataConvert.GetDecimalFromCellText(sv.Cells[a + 2 + u, 6].Text.Trim()) != 0 && sv.Cells[a + 2 + u, 7].Text.Trim() != "")
                        {

                        }
                        else
                        {
                            MessageEx.ShowOkMsg("200企业内部部门信息没有填写完整行，请填写完整");
                            return false;
                        }
                    }
                    else
                    {
                        if (sv.Cells[a + 2 + u, 1].Text.Trim() == "" && sv.Cells[a + 2 + u, 2].Text.Trim() == ""
                        && TS_DataConvert.GetDecimalFromCellText(sv.Cells[a + 2 + u, 6].Text.Trim()) == 0
                        && sv.Cells[a + 2 + u, 7].Text.Trim() == "")
                        {

                        }
                        else
                        {
                            MessageEx.ShowOkMsg("200企业内部部门信息没有填写完整，请填写完整");
                            return false;
                        }
                    }
                }


                // Second pass over section 200. v records whether the first data row has any
                // content, and w is set at the first later row that is fully filled, where the
                // loop stops.
                v = 1;//第一行不全为空
                w = 0;//其余行不全为空
                for (u = 0; u < m - a - 2; u++)
                {
                    if (u == 0)
                    {
                        if (sv.Cells[a + 2 + u, 1].Text.Trim() == "" && sv.Cells[a + 2 + u, 2].Text.Trim() == ""
                        && TS_DataConvert.GetDecimalFromCellText(sv.Cells[a + 2 + u, 6].Text.Trim()) == 0
                        && sv.Cells[a + 2 + u, 7].Text.Trim() == "")
                        {
                            v = 0;

                        }
                        else
                        {
                            v = 1;
                        }

                    }
                    else
                    {
                        if (sv.Cells[a + 2 + u, 1].Text.Trim() != "" && sv.Cells[a + 2 + u, 2].Text.Trim() != ""
                        && TS_DataConvert.GetDecimalFromCellText(sv.Cells[a + 2 + u, 6].Text.Trim()) != 0
                        && sv.Cells[a + 2 + u, 7].Text.Trim() != "")
                        {
                            w++;
                            break;
                        }


                    }


                }
                // An entirely blank first row of section 200 fails here whatever the later rows
                // hold, so the section needs at least one row and it must start on the first row.
                if (v == 0)
                {
                    MessageEx.ShowOkMsg("200企业内部部门信息不能为空，至少需要填写一行,请优先填写第一行");
                    return false;
                }
                if (v == 0)
                {
                    if (w != 0)
                    {
                        MessageEx.ShowOkMsg("200企业内部部门信息第一行不能为空，请优先填写第一行");
                        return false;
                    }
                }

                // Section 300 rows run from m + 2 to p - 1 and use eight columns, 1 to 8. Only
                // rows with text in column 1 are checked, and that row must have all eight cells
                // non-empty. The text here is not trimmed, so a cell holding only spaces counts as
                // filled.
                for (u = 0; u < p - m - 2; u++)
                {
                    if (sv.Cells[m + 2 + u, 1].Text != "")
                    {
                        if (sv.Cells[m + 2 + u, 1].Text != "" && sv.Cells[m + 2 + u, 2].Text != "" && sv.Cells[m + 2 + u, 3].Text != "" && sv.Cells[m + 2 + u, 4].Text != ""
                        && sv.Cells[m + 2 + u, 5].Text != "" && sv.Cells[m + 2 + u, 6].Text != "" && sv.Cells[m + 2 + u, 7].Text != "" && sv.Cells[m + 2 + u, 8].Text != "")
                        {

                        }
                        else
                        {
                            MessageEx.ShowOkMsg("300企业高级管理人员信息没有填写完整行，请填写完整");
                            return false;
                        }
                    }
                }


                // Same first-row test for section 300: v becomes 0 when all eight cells of the
                // first data row are empty, and w becomes 1 when any later row is fully filled.
                v = 1;//第一行不全为空
                w = 0;//其余行不全为空
                for (u = 0; u < p - m - 2; u++)
                {
                    if (u == 0)
                    {
                        if (sv.Cells[m + 2 + u, 1].Text == "" && sv.Cells[m + 2 + u, 2].Text == "" && sv.Cells[m + 2 + u, 3].Text == "" && sv.Cells[m + 2 + u, 4].Text == ""
                        && sv.Cells[m + 2 + u, 5].Text == "" && sv.Cells[m + 2 + u, 6].Text == "" && sv.Cells[m + 2 + u, 7].Text == "" && sv.Cells[m + 2 + u, 8].Text == "")
                        {
                            v = 0;
                        }
                        else
                        {
                            v = 1;
                        }

                    }
                    else
                    {
                        if (sv.Cells[m + 2 + u, 1].Text != "" && sv.Cells[m + 2 + u, 2].Text != "" && sv.Cells[m + 2 + u, 3].Text != "" && sv.Cells[m + 2 + u, 4].Text != ""
                        && sv.Cells[m + 2 + u, 5].Text != "" && sv.Cells[m + 2 + u, 6].Text != "" && sv.Cells[m + 2 + u, 7].Text != "" && sv.Cells[m + 2 + u, 8].Text != "")
                        {
                            w = 1;
                        }


                    }


                }
                // An empty first row of section 300 fails, so at least one manager row is required
                // and it has to be the first one.
                if (v == 0)
                {
                    MessageEx.ShowOkMsg("300企业高级管理人员信息不能为空，至少需要填写一行,请优先填写第一行");
                    return false;
                }
                if (v == 0)
                {
                    if (w != 0)
                    {
                        MessageEx.ShowOkMsg("300企业高级管理人员信息第一行不能为空，请优先填写第一行");
                        return false;
                    }
                }

                // At least one of the five shareholder rows (p + 2 to p + 6) needs a name in
                // column 1. Any exception raised while reading these cells is swallowed, and the
                // checks that follow still run.
                try
                {
                    if (sv.Cells[p + 2, 1].Text == "" && sv.Cells[p + 3, 1].Text == "" && sv.Cells[p + 4, 1].Text == "" && sv.Cells[p + 5, 1].Text == "" && sv.Cells[p + 6, 1].Text == "")
                    {
                        MessageEx.ShowOkMsg("400企业股东信息（前五位）没有填写,请您填写");
                        return false;
                    }
                }
                catch
                {
                }

                // Each pass checks the completeness of row p + 2 + i across columns 1 to 7. The
                // shareholding-ratio check below reads the same five cells on every pass and does
                // not depend on i, so its outcome on the first pass decides it.
                for (int i = 0; i < 5; i++)
                {


                    if (sv.Cells[p + 2 + i, 1].Text != "")
                    {
                        if (sv.Cells[p + 2 + i, 1].Text != "" && sv.Cells[p + 2 + i, 2].Text != "" && sv.Cells[p + 2 + i, 3].Text != "" && sv.Cells[p + 2 + i, 4].Text != ""
                        && sv.Cells[p + 2 + i, 5].Text != "" && sv.Cells[p + 2 + i, 6].Text != "" && sv.Cells[p + 2 + i, 7].Text != "")
                        {

                        }
                        else
                        {
                            MessageEx.ShowOkMsg("400企业股东信息（前五位）没有填写完整行，请填写完整");
                            return false;
                        }
                    }
                    // When all five shareholder rows are named, the ratios in column 8 may sum to
                    // at most 1, so five holders of 0.3 each (1.5) fail. When fewer rows are
                    // named, the listed holders must sum to exactly 1: 0.5 + 0.3 + 0.2 passes,
                    // while 0.5 + 0.3 = 0.8 fails.
                    if (sv.Cells[p + 2, 1].Text != "" && sv.Cells[p + 3, 1].Text != "" && sv.Cells[p + 4, 1].Text != "" && sv.Cells[p + 5, 1].Text != "" && sv.Cells[p + 6, 1].Text != "")
                    {
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[p + 2, 8].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[p + 3, 8].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[p + 4, 8].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[p + 5, 8].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[p + 6, 8].Text) > 1)
                        {
                            MessageEx.ShowOkMsg("系统提示", "400企业股东信息（前五位）中“408持股比例”投资比例之和不能超过1");
                            return false;
                        }
                    }
                    else
                    {
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[p + 2, 8].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[p + 3, 8].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[p + 4, 8].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[p + 5, 8].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[p + 6, 8].Text) != 1)

                        {
                            MessageEx.ShowOkMsg("系统提示", "400企业股东信息（前五位）中“408持股比例”投资比例之和应=1");
                            return false;
                        }
                    }

                }

                // v becomes 0 when the first shareholder row is empty in columns 1 to 7 and has a
                // zero ratio in column 8. w becomes 1 when any later row is complete in columns 1
                // to 7 with a nonzero ratio.
                v = 1;
                w = 0;
                for (int i = 0; i < 5; i++)
                {
                    if (i == 0)
                    {
                        if (sv.Cells[p + 2 + i, 1].Text == "" && sv.Cells[p + 2 + i, 2].Text == "" && sv.Cells[p + 2 + i, 3].Text == "" && sv.Cells[p + 2 + i, 4].Text == ""
                        && sv.Cells[p + 2 + i, 5].Text == "" && sv.Cells[p + 2 + i, 6].Text == "" && sv.Cells[p + 2 + i, 7].Text == ""
                        && TS_DataConvert.GetDecimalFromCellText(sv.Cells[p + 2 + i, 8].Text) == 0)
                        {
                            v = 0;

                        }

                    }
                    else
                    {
                        if (sv.Cells[p + 2 + i, 1].Text != "" && sv.Cells[p + 2 + i, 2].Text != "" && sv.Cells[p + 2 + i, 3].Text != "" && sv.Cells[p + 2 + i, 4].Text != ""
                        && sv.Cells[p + 2 + i, 5].Text != "" && sv.Cells[p + 2 + i, 6].Text != "" && sv.Cells[p + 2 + i, 7].Text != ""
                        && TS_DataConvert.GetDecimalFromCellText(sv.Cells[p + 2 + i, 8].Text) != 0)
                        {
                            w = 1;
                        }


                    }


                }
                // Fails only when the first shareholder row is blank while a later row is
                // complete, which forces entries to fill from the top.
                if (v == 0)
                {
                    if (w != 0)
                    {
                        MessageEx.ShowOkMsg("400企业股东信息（前五位）第一行不能为空，请优先填写第一行");
                        return false;
                    }
                }

                string asstr,tempstr;

                // The industry text is taken after its first space. IndexOf returns -1 when there
                // is no space, so the + 1 makes Substring start at 0 and keep the whole trimmed
                // text. For "A 123" the part kept is "123", which is shorter than four characters
                // and fails.
                asstr = sv.Cells[8, 8].Text.Trim();
                tempstr = asstr.Substring(asstr.IndexOf(" ") + 1);//取行业代码
               if (tempstr.Length < 4)
               {
                    MessageEx.ShowWarnMsg("行业代码应选择最细项，行业代码位数应为四位，请重新选择");
                    return false;
                }
            }

            if ((int)sv.Tag == 8003)
            {

                int dw;
                // dw is the start row of a section found by GetG100000rowStartLJ. The rows checked
                // begin two rows below it and stop three rows before the sheet's end.
                dw = GetG100000rowStartLJ();

                try
                {
                    // Every row in that range must hold a non-negative int in column 0. A null
                    // Value throws in ToString, and the catch below turns any exception into the
                    // same prompt, so a single empty row fails the whole range.
                    for (int i = dw + 2; i < sv.RowCount - 2; i++)
                    {
                        if (int.Parse(sv.Cells[i, 0].Value.ToString()) < 0)
                        {
                            MessageEx.ShowOkMsg("系统提示", "301签订或者执行成本分摊协议没有选择，请选择！");
                            return false;
                        }
                    }
                }
                catch
                {
                    MessageEx.ShowOkMsg("系统提示", "301签订或者执行成本分摊协议没有选择，请选择！");
                    return false;
                }

                try
                {
                    // The selection for item 400 sits in column 2 of the sheet's last row. It uses
                    // the same parse and non-negative rule, and an empty cell goes to the catch.
                    if (int.Parse(sv.Cells[sv.RowCount - 1, 2].Value.ToString()) < 0)
                    {
                        MessageEx.ShowOkMsg("系统提示", "400本年度准备同期资料没有选择，请选择！");
                        return false;
                    }
                }
                catch
                {
                    MessageEx.ShowOkMsg("系统提示", "400本年度准备同期资料没有选择，请选择！");
                    return false;
                }

            }

            if ((int)sv.Tag == 8004)
            {

                // Rows from 4 to the end of the sheet are checked. Column 2 is split on spaces and
                // its second part is the relation type, so a non-empty column 2 is expected to
                // contain a space. Column 4 holds the document type that must fit that relation
                // type.
                for (int i = 4; i < sv.RowCount; i++)
                {
                    string SFZJLX = sv.Cells[i, 4].Text.Trim();

                    if (!string.IsNullOrEmpty(sv.Cells[i, 2].Text.Trim()))
                    {
                        string[] Lxysss = sv.Cells[i, 2].Text.Trim().Split(' ');

                        // For a legal person or another organisation, the document type must
                        // exactly match one of the three registration documents listed in the
                        // message.
                        if (Lxysss[1] == "法人" || Lxysss[1] == "机构组织")
                        {
                            if ((SFZJLX != "税务登记证") && (SFZJLX != "营业执照") && (SFZJLX != "组织机构代码证"))
                            {
                                MessageEx.ShowWarnMsg("数据填写有误，G101000关联关系表，第2列选填“企业法人”或者“其他机构组织”的，第4列只能选填“税务登记证”、“营业执照”或者“组织机构代码证”，保存失败");
                                return false;
                            }
                        }

                        // For a natural person, a substring match is enough: any document type
                        // containing the ID-card or passport word passes.
                        if (Lxysss[1] == "自然人")
                        {
                            if (!(SFZJLX.Contains("身份证") || SFZJLX.Contains("护照")))
                            {
                                MessageEx.ShowWarnMsg("数据填写有误，G101000关联关系表，第2列选填“自然人”的，第4列只能选填“身份证”或者“护照”，保存失败");
                                return false;
                            }
                        }
                    }

                }
                // Row completeness: a row with a trimmed name in column 1 must have columns 1 to 8
                // non-empty. The one exception is a natural person whose country in column 3 is
                // the PRC; for example, a row with relation "自然人" and country "中华人民共和国" passes
                // with blank cells.
                for (int i = 4; i < sv.RowCount; i++)
                {
                    string YID = sv.Cells[i, 3].Text.Trim();
                    string Lxys = "";
                    if (!string.IsNullOrEmpty(sv.Cells[i, 2].Text.Trim()))
                    {
                        string[] Lxysss = sv.Cells[i, 2].Text.Trim().Split(' ');
                        Lxys = Lxysss[1];
                    }

                    if (sv.Cells[i, 1].Text.Trim() != "" && (YID != "中华人民共和国" || Lxys != "自然人"))
                    {
                        if (!(sv.Cells[i, 1].Text != ""
                            && sv.Cells[i, 2].Text != ""
                            && sv.Cells[i, 3].Text != ""
                            && sv.Cells[i, 4].Text != ""
                            && sv.Cells[i, 5].Text != ""
                            && sv.Cells[i, 6].Text != ""
                            && sv.Cells[i, 7].Text != ""
                            && sv.Cells[i, 8].Text != ""
                            ))
                        {
                            MessageEx.ShowOkMsg("G101000关联关系表,如果一行任一单元格有填写数据 则该行必须填写完整，请填写完整");
                            return false;
                        }
                    }

                }

                // Every row from 4 to the end has its columns 7 and 8 passed to BijiaoTime, and a
                // false result stops the save with the start-not-after-end prompt.
                for (int i = 4; i < sv.RowCount; i++)
                {

                    if (!BijiaoTime(sv.Cells[i, 7].Text, sv.Cells[i, 8].Text))
                    {
                        MessageEx.ShowOkMsg("系统提示", "“起始日期”应小于等于“截止日期”，请您核实");

                        return false;
                    }
                }
                // A duplicate counterparty name only shows a message. The method still goes on and
                // can return true.
                bool pp = HasDuplicateEntries(sv);
                if (pp)
                {
                    MessageEx.ShowOkMsg("G101000关联关系表,关联方名称有重复项目，您可以删除重复项");
                }
            }




            if ((int)sv.Tag == 8005 || (int)sv.Tag == 8006 || (int)sv.Tag == 8007 || (int)sv.Tag == 8008 || (int)sv.Tag == 8009 || (int)sv.Tag == 8011)
            {

                // Covers rows 5 to 34, that is i + 5. It skips the rows for i = 5, 6, 12, 13, 14,
                // 20, 21, 27, 28 and 29, which are sheet rows 10, 11, 17, 18, 19, 25, 26, 32, 33
                // and 34. On every other row, the name in column 2 and the transaction content in
                // column 3 must be both filled or both empty.
                for (int i = 0; i < 30; i++)
                {
                    if (i == 6 || i == 13 || i == 21 || i == 28 || i == 14|| i==29 || i == 5 || i == 12 || i == 20 || i == 27)
                    {

                    }
                    else
                    {
                        {
                            if (sv.Cells[i + 5, 2].Text.Trim() != "")
                            {
                                if (sv.Cells[i + 5, 2].Text.Trim() != "" && sv.Cells[i + 5, 3].Text.Trim() != "")
                                {

                                }
                                else
                                {
                                    MessageEx.ShowOkMsg("关联方名称和关联交易内容必须同时填写，请填写完整");
                                    return false;
                                }
                            }
                            else
                            {
                                if (sv.Cells[i + 5, 2].Text.Trim() == "" && sv.Cells[i + 5, 3].Text.Trim() == "")
                                {

                                }
                                else
                                {
                                    MessageEx.ShowOkMsg("关联方名称和关联交易内容必须同时填写，请填写完整");
                                    return false;
                                }
                            }

                        }
                    }
                }

            }
            if ((int)sv.Tag == 8010)
            {
                int dw;
                int a, zr, eg;
                // dw is the row found by GetG107000StartLJ that splits the sheet into two parts.
                // zr and eg count filled names above it and below it.
                dw = GetG107000StartLJ();
                zr = 0;
                eg = 0;
                // Rows from 4 up to but not including the last row, with the dw row skipped, need
                // column 3 whenever column 2 has a name. Unlike the Tag 8005 group, a row that has
                // content but no name is not rejected.
                for (int i = 4; i < sv.RowCount; i++)
                {
                    if (i != dw && i != sv.RowCount - 1)
                    {
                        if (sv.Cells[i, 2].Text.Trim() != "")
                        {
                            if (sv.Cells[i, 2].Text.Trim() != "" && sv.Cells[i, 3].Text.Trim() != "")
                            {

                            }
                            else
                            {
                                MessageEx.ShowOkMsg("关联方名称和关联交易内容必须同时填写，请填写完整");
                                return false;
                            }
                        }

                    }



                }
                // zr counts rows 4 to dw - 1 with a name in column 2. eg counts rows from dw + 1
                // through the last row, and it includes the last row that the loop above left out.
                for (int i = 4; i < dw; i++)
                {
                    if (!string.IsNullOrEmpty(sv.Cells[i, 2].Text.Trim()))
                    {
                        zr = zr + 1;
                    }
                }
                for (a = dw + 1; a < sv.RowCount; a++)
                {
                    if (!string.IsNullOrEmpty(sv.Cells[a, 2].Text.Trim()))
                    {
                        eg = eg + 1; ;
                    }
                }
                // The sheet cannot be saved with no name in either part: zr = 0 and eg = 0 means
                // an empty table.
                if (zr == 0 && eg == 0)
                {
                    MessageEx.ShowOkMsg(sv.SheetName + "不能空表保存，请填写数据");
                    return false;
                }
            }
            if ((int)sv.Tag == 8012)
            {
                // Checks the five dividend rows, 25 to 29. A row with a recipient in column 1
                // needs columns 2 and 3 as well. A row without one must also have empty columns 2
                // and 3 and a zero amount in column 4.
                for (int i = 0; i < 5; i++)
                {

                    if (sv.Cells[i+25, 1].Text.Trim() != "")
                    {
                        if (sv.Cells[i + 25, 1].Text.Trim() != "" && sv.Cells[i + 25, 2].Text.Trim() != "" && sv.Cells[i + 25, 3].Text.Trim() != "")
                        {

                        }
                        else
                        {
                            MessageEx.ShowOkMsg("300权益性投资股息、红利分配给前5位股东情况　没有填写完整行，请填写完整");
                            return false;
                        }
                    }
                    else
                    {
                        if (sv.Cells[i + 25, 1].Text.Trim() == "" && sv.Cells[i + 25, 2].Text.Trim() == "" && sv.Cells[i + 25, 3].Text.Trim() == ""
                        && TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 25, 4].Text.Trim()) == 0)
                        {

                        }
                        else
                        {
                            MessageEx.ShowOkMsg("300权益性投资股息、红利分配给前5位股东情况　没有填写完整行，请填写完整");
                            return false;
                        }
                    }

                }
                int oo, ff;
                oo = 1;
                ff = 0;
                // Only rows 25 to 27 take part in the first-row rule. oo becomes 0 when row 25 is
                // fully blank with a zero amount, and ff is set at the first complete row among
                // rows 26 and 27, where the loop stops.
                for (int i = 0; i < 3; i++)
                {
                    if (i==0)
                    {
                        if (sv.Cells[i + 25, 1].Text.Trim() == "" && sv.Cells[i + 25, 2].Text.Trim() == "" && sv.Cells[i + 25, 3].Text.Trim() == ""
                        && TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 25, 4].Text.Trim()) == 0)
                        {
                            oo = 0;

                        }

                    }
                    else
                    {
                        if (sv.Cells[i + 25, 1].Text.Trim() != "" && sv.Cells[i + 25, 2].Text.Trim() != "" && sv.Cells[i + 25, 3].Text.Trim() != ""
                        && TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 25, 4].Text.Trim()) != 0)
                        {
                            ff++;
                            break;
                        }
                        

                    }

                }
                // Fails when row 25 is empty while row 26 or 27 is complete. A blank first row
                // alone is accepted, so this sheet may be left without any dividend rows.
                if (oo == 0)
                {
                    if (ff != 0)
                    {
                        MessageEx.ShowOkMsg("“300权益性投资股息、红利分配给前5位股东情况”第一行不能为空，请优先填写第一行");
                        return false;
                    }
                }
            }

            if ((int)sv.Tag == 8013)
            {
                int df;
                // df is the row found by GetG110000rowStartLJ, and the section 100 rows checked
                // below run from row 5 up to df - 1.
                df = GetG110000rowStartLJ();

                try
                {
                    // The two selections for items 300 and 400 sit in the last row, in columns 0
                    // and 7. Each must parse as a non-negative int, and an empty cell leads to the
                    // prompt through the catch.
                    if (int.Parse(sv.Cells[sv.RowCount - 1, 0].Value.ToString()) < 0)
                    {
                        MessageEx.ShowOkMsg("系统提示", "300本年度存在非协议参与方使用协议成果情况没有选择，请选择！");
                        return false;
                    }
                }
                catch
                {
                    MessageEx.ShowOkMsg("系统提示", "300本年度存在非协议参与方使用协议成果情况没有选择，请选择！");
                    return false;
                }

                try
                {
                    if (int.Parse(sv.Cells[sv.RowCount - 1, 7].Value.ToString()) < 0)
                    {
                        MessageEx.ShowOkMsg("系统提示", "400成本分摊协议变更或者终止情况没有选择，请选择！");
                        return false;
                    }
                }
                catch
                {
                    MessageEx.ShowOkMsg("系统提示", "400成本分摊协议变更或者终止情况没有选择，请选择！");
                    return false;
                }

                // A row with text in column 1 needs columns 1 to 6, 9 and 12; its numeric columns
                // 7, 10 and 13 are not required. A row without text in column 1 must be empty in
                // the text columns and zero in columns 7, 10 and 13, so a stray amount fails.
                for (int i = 5; i < df; i++)
                {
                    if (sv.Cells[i, 1].Text != "")
                    {
                        if (sv.Cells[i, 1].Text != "" && sv.Cells[i, 2].Text != "" && sv.Cells[i, 3].Text != "" && sv.Cells[i, 4].Text != "" && sv.Cells[i, 5].Text != "" && sv.Cells[i, 6].Text != "" && sv.Cells[i, 9].Text != "" && sv.Cells[i, 12].Text != "")
                        {

                        }
                        else
                        {
                            MessageEx.ShowOkMsg("100基本信息没有填写完整行，请填写完整");
                            return false;
                        }
                    }
                    else
                    {
                        if (sv.Cells[i, 1].Text == "" && sv.Cells[i, 2].Text == "" && sv.Cells[i, 3].Text == "" && sv.Cells[i, 4].Text == "" && sv.Cells[i, 5].Text == "" && sv.Cells[i, 6].Text == "" 
                            && TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text) ==  0 && sv.Cells[i, 9].Text == "" && TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text) == 0 && sv.Cells[i, 12].Text == "" && TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 13].Text) == 0)
                        {

                        }
                        else
                        {
                            MessageEx.ShowOkMsg("100基本信息没有填写完整行，请填写完整");
                            return false;
                        }
                       
                    }
                }

            }

            if ((int)sv.Tag == 8014)
            {
                // For rows 4 to 12, the amount in column 2 must be at least the amount in column
                // 3: 100 against 120 fails, and equal amounts pass.
                for (int i = 4; i < 13; i++)
                {
                    decimal skhj = TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                    decimal fyhj = TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                    if (skhj < fyhj )
                    {
                        MessageEx.ShowWarnMsg("数据填写有误，G111000对外支付款项情况表，第1列应≥第2列，保存失败");
                        return false;

                    }

                }
            }

            if ((int)sv.Tag == 8015)
            {
                // Four selection cells are checked in order: row 8 at columns 1, 8 and 12, then
                // row 9 at column 1. Each must parse as a non-negative int, and any exception,
                // including a null Value, shows its prompt.
                try
                {
                    if (int.Parse(sv.Cells[8, 1].Value.ToString()) < 0)
                    {
                        MessageEx.ShowOkMsg("系统提示", "独立法人没有选择，请选择！");
                        return false;
                    }
                }
                catch
                {
                    MessageEx.ShowOkMsg("系统提示", "独立法人没有选择，请选择！");
                    return false;
                }

                try
                {
                    if (int.Parse(sv.Cells[8, 8].Value.ToString()) < 0)
                    {
                        MessageEx.ShowOkMsg("系统提示", "独立核算没有选择，请选择！");
                        return false;
                    }
                }
                catch
                {
                    MessageEx.ShowOkMsg("系统提示", "独立核算没有选择，请选择！");
                    return false;
                }

                try
                {
                    if (int.Parse(sv.Cells[8, 12].Value.ToString()) < 0)
                    {
                        MessageEx.ShowOkMsg("系统提示", "编制个别财务报表没有选择，请选择！");
                        return false;
                    }
                }
                catch
                {
                    MessageEx.ShowOkMsg("系统提示", "编制个别财务报表没有选择，请选择！");
                    return false;
                }

                try
                {
                    if (int.Parse(sv.Cells[9, 1].Value.ToString()) < 0)
                    {
                        MessageEx.ShowOkMsg("系统提示", "上市公司没有选择，请选择！");
                        return false;
                    }
                }
                catch
                {
                    MessageEx.ShowOkMsg("系统提示", "上市公司没有选择，请选择！");
                    return false;
                }

                // The required text cells are then checked one by one, and the first empty one
                // stops the save. The comparisons use untrimmed text, so a cell holding only
                // spaces counts as filled.
                if (sv.Cells[2, 1].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", "纳税人名称没有填写，请您填写");
                    sv.Cells[2, 1].Text = "";

                    return false;
                }
                if (sv.Cells[3, 1].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", " 纳税人识别号没有填写，请您填写");
                    sv.Cells[3, 1].Text = "";
                    return false;
                }
                if (sv.Cells[2, 7].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", "注册地址国家（地区）没有填写，请您填写");
                    sv.Cells[2, 7].Text = "";

                    return false;
                }
                if (sv.Cells[3, 7].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", "经营地址国家（地区）没有填写，请您填写");
                    sv.Cells[3, 7].Text = "";

                    return false;
                }

                if (sv.Cells[5, 1].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", " 适用所得税性质的税种名称没有填写，请您填写");
                    sv.Cells[5, 1].Text = "";
                    return false;
                }
                if (sv.Cells[5, 3].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", " 实际税负没有填写，请您填写");
                    sv.Cells[5, 3].Text = "";
                    return false;
                }
                if (sv.Cells[5, 6].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", " 注册资本币种没有填写，请您填写");
                    sv.Cells[5, 6].Text = "";
                    return false;
                }
                if (sv.Cells[5, 11].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", " 投资总额币种没有填写，请您填写");
                    sv.Cells[5, 11].Text = "";
                    return false;
                }

                if (sv.Cells[6, 3].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", " 享受所得税性质的税种的税收优惠没有填写，请您填写");
                    sv.Cells[6, 3].Text = "";
                    return false;
                }
                if (sv.Cells[7, 1].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", " 适所属行业没有填写，请您填写");
                    sv.Cells[7, 1].Text = "";
                    return false;
                }
                if (sv.Cells[7, 6].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", " 所在国纳税年度起始日期没有填写，请您填写");
                    sv.Cells[7, 6].Text = "";
                    return false;
                }
                if (sv.Cells[7, 11].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", " 所在国纳税年度截止日期没有填写，请您填写");
                    sv.Cells[7, 11].Text = "";
                    return false;
                }
                if (sv.Cells[8, 5].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", " 法定代表人或负责人没有填写，请您填写");
                    sv.Cells[8, 5].Text = "";
                    return false;
                }
                if (sv.Cells[9, 12].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", " 记账本位币没有填写，请您填写");
                    sv.Cells[9, 12].Text = "";
                    return false;
                }

                // Both tax-year date cells are already known to be non-empty here. A start date
                // later than the end date fails, and the same date in both cells passes.
                if (TS_DataConvert.GetDatetimeFromCellText2(sv.Cells[7, 6].Text) > TS_DataConvert.GetDatetimeFromCellText2(sv.Cells[7, 11].Text))
                {
                    MessageEx.ShowOkMsg("系统提示", " 所在国纳税年度起始日期应小于等于所在国纳税年度截止日期");
                    return false;
                }

                // The business-scope cell is the only one in this block compared after Trim, so
                // text made only of spaces fails here.
                if (sv.Cells[4, 1].Text.Trim().ToString() == "")
                {
                    MessageEx.ShowOkMsg("系统提示", " 经营范围，请您填写");
                    return false;
                }

            }

            if ((int)sv.Tag == 8018)
            {
                // Sheets 8018 and 8019 are checked only while the tsbFormula toolbar button is
                // checked. When it is unchecked, these tags fall through to true.
                if (tsbFormula.Checked)
                {
                    // Every row from 7 to the end must name a country or region in column 0.
                    for (int i = 7; i < sv.RowCount; i++)
                    {
                        string aa = sv.Cells[i, 0].Text.Trim();
                        if (string.IsNullOrEmpty(aa))
                        {
                            MessageEx.ShowOkMsg("系统提示", sv.SheetName + "国家（地区）不能为空，请选择！");
                            return false;

                        }
                    }
                }
            }
            if ((int)sv.Tag == 8019)
            {
                if (tsbFormula.Checked)
                {
                    // The last row is excluded here. Each row from 7 to RowCount - 2 must have
                    // columns 0, 1 and 2 non-empty, and they are checked in that order, so the
                    // first missing column decides the prompt.
                    for (int i = 7; i < sv.RowCount - 1; i++)
                    {
                        string aa = sv.Cells[i, 0].Text.Trim();
                        if (string.IsNullOrEmpty(aa))
                        {
                            MessageEx.ShowOkMsg("系统提示", sv.SheetName + "国家（地区）不能为空，请选择！");
                            return false;

                        }
                        string bb = sv.Cells[i, 1].Text.Trim();
                        if (string.IsNullOrEmpty(bb))
                        {
                            MessageEx.ShowOkMsg("系统提示", sv.SheetName + "该国家（地区）的成员实体名称不能为空，请选择！");
                            return false;

                        }

                        string cc = sv.Cells[i, 2].Text.Trim();
                        if (string.IsNullOrEmpty(cc))
                        {
                            MessageEx.ShowOkMsg("系统提示", sv.SheetName + "成员实体注册成立地不能为空，请选择！");
                            return false;

                        }
                    }
                }
            }
            // Reached when the sheet's block found no failing rule, or when the Tag matched no
            // block; the checks that only show a message also end here.
            return true;
        }
	}


}
