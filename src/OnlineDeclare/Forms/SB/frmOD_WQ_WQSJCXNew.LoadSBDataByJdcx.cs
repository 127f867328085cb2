/*
 * Fills an on-screen tax form template with the figures of a filed return, and the selected tax
 * name decides where the figures come from. For value-added tax, they are copied from two XML
 * strings already held on the form, xmlstryb and xmlstrxgm, by fixed child positions under one
 * named element per report number. For any other tax, a WQSJCXComMethod_G3 query is built from
 * DJXH, the two date pickers and the loaded report list, and each returned item is matched to a
 * sheet row by the label printed on the template. Both paths write straight into
 * fpSpread1.ActiveSheet. The caller must therefore make the template for inBDH the active sheet
 * before the call, and for value-added tax the matching XML string must already be held. Each
 * report number has its own block of hard-coded cell coordinates, so any change to a template's
 * layout needs the matching block changed with it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.Model.WQSJCX;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Microsoft.VisualBasic;
using System.Xml;
using Pelbevio.eTax.TaxService.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
    {
        /// <summary>
        /// Fills the active sheet for the report number inBDH with the figures of a filed return
        /// for the period chosen in the two date pickers. For value-added tax, the figures come
        /// from the cached XML strings xmlstryb and xmlstrxgm. For every other tax, they come from
        /// the G3 query. The method returns nothing. Any exception is logged and swallowed, so a
        /// failure part-way leaves the rows already written on screen and the rest blank or
        /// unchanged.
        /// </summary>
        private void Load_SB_DataBY_Jdcx(int inBDH)//按表读取
        {

            try
            {
                // The trimmed combo text is compared with exact strings. "增值税" selects the XML
                // path, and any other text, including an empty one, selects the G3 path. The two
                // top-level tests are exact opposites, so exactly one path runs per call, and the
                // VAT blocks never touch the G3 query.
                string tao = cmbShuizhong.Text.Trim();
                // Captured once at the start. The financial statement branches write through this
                // reference, so they assume the active sheet does not change while the method
                // runs.
                FarPoint.Win.Spread.SheetView sheet = this.fpSpread1.ActiveSheet;
                // The result is one of "month", "season" or "year". It is passed to the G3 query
                // and picks which amount column fills the financial statements. For any other
                // value, the 913, 911 and 912 branches write nothing.
                String yjn = this.GetYJNbiaozi();
                // Inside the VAT path, each report number is tested by its own if statement rather
                // than else-if. Since inBDH holds a single value, at most one block does any work.
                // A report number with no block here writes nothing at all.
                if (tao == "增值税")
                {

                    // At least one of the two cached XML strings must be non-empty to fill any VAT
                    // form. The branches for 120 and 121 parse xmlstrxgm, and all other VAT
                    // branches parse xmlstryb. If the string a branch parses is not well-formed
                    // XML, assigning InnerXml throws and the outer catch ends the fill.
                    if (this.xmlstryb != "" ||this.xmlstrxgm!="")
                    {
                        // Report 100 is the only VAT block that writes the taxpayer header texts
                        // in rows 3 to 6 as well as amounts. The other VAT blocks write amounts
                        // only and leave the template header as it is.
                        if (inBDH == 100)
                        {
                            // Each VAT block reads the cached string again and parses it into its
                            // own XmlDocument. Nothing parsed is kept between calls, so every call
                            // for another report parses the whole return again.
                            string yb = this.xmlstryb;
                            // The outer guard only needs one of the two cached strings to be
                            // non-empty. This block can therefore run with xmlstryb empty when
                            // only xmlstrxgm is held. An empty string is not a well-formed
                            // document, so the parse throws and nothing is written for this
                            // report.
                            FxResult pu = new FxResult { Flag = true, Value = yb };
                            // Object initializers run in the order written, so XmlResolver is null
                            // before InnerXml parses the text. This means no external DTD or
                            // entity is fetched while loading.
                            XmlDocument xd = new XmlDocument { XmlResolver = null, InnerXml = pu.Value };
                            // Flag is set to true just above, so this block always runs once the
                            // XML has parsed.
                            if (pu.Flag)
                            {

                                // Both period dates use the picker values, not dates from the XML,
                                // so the heading shows whatever range is selected on screen.
                                this.fpSpread1.ActiveSheet.Cells[3, 0].Text = string.Format("税款所属期：{0}至{1}", this.dateTimePicker1.Value.ToString("yyyy年MM月dd日"), this.dateTimePicker2.Value.ToString("yyyy年MM月dd日"));
                                // The filling date is the machine's current date at the time of
                                // the call, not a date stored with the return. Reopening the same
                                // return on another day therefore shows a different filling date.
                                this.fpSpread1.ActiveSheet.Cells[3, 2].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));


                                // When no industry model is found for the company's code, the
                                // industry label is written with an empty value instead of leaving
                                // the template text.
                                OD_BB_DM_HYDMMX hYDMMX = BLLFactory.BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);//行业代码
                                // The taxpayer fields come from PublicInfo.Sys_Comp, not from the
                                // XML, so the header shows the current company's details whatever
                                // return string is held.
                                this.fpSpread1.ActiveSheet.Cells[4, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
                                if (hYDMMX != null)
                                {

                                    // Only the MC field of the industry model is shown after the
                                    // label.
                                    this.fpSpread1.ActiveSheet.Cells[4, 2].Text = string.Format("所属行业：{0}", hYDMMX.MC);
                                }
                                else
                                {
                                    this.fpSpread1.ActiveSheet.Cells[4, 2].Text = string.Format("所属行业：{0}", string.Empty);

                                }
                                // Each header text carries its own label, so the whole template
                                // cell text is replaced. A null field is formatted as nothing
                                // after the label, leaving the label alone in the cell.
                                this.fpSpread1.ActiveSheet.Cells[5, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                                // The legal representative, registered address and business
                                // address come from the same company record and are shown as
                                // stored, with no masking.
                                this.fpSpread1.ActiveSheet.Cells[5, 2].Text = string.Format("法定代表人姓名：{0}", PublicInfo.Sys_Comp.FxFddbrhfzrhyzxm);
                                this.fpSpread1.ActiveSheet.Cells[5, 3].Text = string.Format("注册地址：{0}", PublicInfo.Sys_Comp.ZCDZ);
                                this.fpSpread1.ActiveSheet.Cells[5, 5].Text = string.Format("营业地址：{0}", PublicInfo.Sys_Comp.YYDZ);
                                // KHZH is read once into a local, so the length test and the
                                // masking below work on the same value.
                                string openAccountNo = PublicInfo.Sys_Comp.KHZH;//账号
                                // Masks the middle of an account number that is longer than 8
                                // characters, keeping the first 4 and last 4. For example, a
                                // 12-character number keeps 4 + 4 characters with 4 asterisks
                                // between them. A number of 8 characters or fewer, or an empty or
                                // null one, is shown as it is.
                                if (!string.IsNullOrEmpty(openAccountNo) && openAccountNo.Length > 8)
                                {
                                    // The middle is built with string.Empty.PadRight(Length - 8,
                                    // '*'). For a 19-character number, Length - 8 is 11, so the
                                    // text is the first 4 characters, 11 asterisks and the last 4,
                                    // which is 19 characters in all. The bank name KHYH and a
                                    // space come before it.
                                    this.fpSpread1.ActiveSheet.Cells[6, 0].Text = string.Format("开户银行及账号：{0} {1}", PublicInfo.Sys_Comp.KHYH, openAccountNo.Substring(0, 4) + string.Empty.PadRight(openAccountNo.Length - 8, '*') + openAccountNo.Substring(openAccountNo.Length - 4, 4));
                                }
                                else
                                {
                                    // An account of 1 to 8 characters is shown in full, because
                                    // masking would leave no middle to hide. A null account
                                    // formats as nothing after the bank name.
                                    this.fpSpread1.ActiveSheet.Cells[6, 0].Text = string.Format("开户银行及账号：{0} {1}", PublicInfo.Sys_Comp.KHYH, openAccountNo);
                                }
                                // The registration type is held as a code in DJLX and is passed
                                // through OD_BB_CodeToText.OD_ZZ_DJLXMC before it is shown.
                                this.fpSpread1.ActiveSheet.Cells[6, 3].Text = string.Format("登记注册类型：{0}", OD_BB_CodeToText.OD_ZZ_DJLXMC(PublicInfo.Sys_Comp.DJLX));
                                // The phone number is shown as stored. Unlike the account number,
                                // it is not masked.
                                this.fpSpread1.ActiveSheet.Cells[6, 5].Text = string.Format("电话号码：{0}", PublicInfo.Sys_Comp.DHHM);

                                // The "zb" element's first four children hold the four amount
                                // columns of the main form. Each of their child nodes is one form
                                // line. Child 0 of each column is skipped, so child i goes to
                                // sheet row 8 + i; for example, child 1 goes to row 9.
                                XmlNodeList nlist = xd.GetElementsByTagName("zb");
                                // The number of lines is taken from the first column only. The
                                // other three loops use their own counts, so a column with fewer
                                // children fills fewer rows.
                                for (int i = 1; i < nlist[0].ChildNodes.Item(0).ChildNodes.Count; i++)
                                {
                                    // A cell whose text contains "-" is left as it is. This keeps
                                    // the dash markers on lines that take no figure. It also means
                                    // a cell that already shows a negative amount is not replaced.
                                    // This rule applies to every guarded write below.
                                    if (!this.fpSpread1.ActiveSheet.Cells[8 + i, 3].Text.Contains("-"))
                                    {
                                        // nlist[0] is the first "zb" element anywhere in the
                                        // document, in document order. If there is none, nlist[0]
                                        // is null and the first access throws into the outer catch
                                        // after the header rows are already written. For example,
                                        // with five children in the first column, i runs from 1 to
                                        // 4 and fills rows 9 to 12 of column 3.
                                        this.fpSpread1.ActiveSheet.Cells[8 + i, 3].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(i).InnerText;
                                    }
                                }

                                // Column 4 takes the second child of "zb". The loop stops at that
                                // child's own count, so Item(i) cannot run past its end.
                                for (int i = 1; i < nlist[0].ChildNodes.Item(1).ChildNodes.Count; i++)
                                {
                                    if (!this.fpSpread1.ActiveSheet.Cells[8 + i, 4].Text.Contains("-"))
                                    {
                                        // Rows use the same 8 + i rule in every column, so the
                                        // same XML line lands on the same sheet row in all four
                                        // columns.
                                        this.fpSpread1.ActiveSheet.Cells[8 + i, 4].Text = nlist[0].ChildNodes.Item(1).ChildNodes.Item(i).InnerText;
                                    }
                                }

                                // The third amount column goes into sheet column 5.
                                for (int i = 1; i < nlist[0].ChildNodes.Item(2).ChildNodes.Count; i++)
                                {
                                    if (!this.fpSpread1.ActiveSheet.Cells[8 + i, 5].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[8 + i, 5].Text = nlist[0].ChildNodes.Item(2).ChildNodes.Item(i).InnerText;
                                    }

                                }

                                // The fourth amount column goes into sheet column 6. If "zb" has
                                // fewer than four children, Item(3) returns null and reading its
                                // ChildNodes throws, so columns 3 to 5 keep what the earlier loops
                                // wrote.
                                for (int i = 1; i < nlist[0].ChildNodes.Item(3).ChildNodes.Count; i++)
                                {
                                    if (!this.fpSpread1.ActiveSheet.Cells[8 + i, 6].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[8 + i, 6].Text = nlist[0].ChildNodes.Item(3).ChildNodes.Item(i).InnerText;
                                    }

                                }

                            }


                        }
                        // This form is filled only for periods starting on or after 2017-07-01.
                        // For earlier periods, nothing is written here; the older layout is
                        // handled under 1011610.
                        if (inBDH == 101)
                        {
                            // Only the start picker decides whether this form is filled. The end
                            // picker plays no part here.
                            DateTime dt = this.dateTimePicker1.Value;
                            // Convert.ToDateTime parses the literal with the current culture, and
                            // the comparison includes the time of day. A start value at any hour
                            // on the cut-off day is not earlier than that day's midnight, so it
                            // counts as the newer period.
                            if (dt >= Convert.ToDateTime("2017-07-01"))
                            {
                                // This is the same parse as for report 100, but the data is read
                                // from the "fb1" element. An empty xmlstryb fails to parse here
                                // and ends the fill.
                                string yb = this.xmlstryb;
                                FxResult pu = new FxResult { Flag = true, Value = yb };
                                XmlDocument xd = new XmlDocument { XmlResolver = null, InnerXml = pu.Value };
                                if (pu.Flag)
                                {
                                    // In "fb1", each child is one schedule line. Its first two
                                    // children are skipped, and children 2 to 15 fill sheet
                                    // columns 4 to 17. For example, column 4 takes child 2 and
                                    // column 17 takes child 15.
                                    XmlNodeList nlist = xd.GetElementsByTagName("fb1");

                                    for (int j = 0; j < 3; j++)
                                    {
                                        // Fourteen sheet columns per line, 4 to 17, are filled
                                        // from children 2 to 15. Columns 0 to 3 of these rows keep
                                        // the template text.
                                        for (int i = 0; i < 14; i++)
                                        {
                                            if (!this.fpSpread1.ActiveSheet.Cells[7 + j, i + 4].Text.Contains("-"))
                                            {
                                                // Each cell is tested on its current text just
                                                // before the write, so a dash marker placed anywhere
                                                // in the template cell protects it for this report.
                                                this.fpSpread1.ActiveSheet.Cells[7 + j, i + 4].Text = nlist[0].ChildNodes.Item(j).ChildNodes.Item(2 + i).InnerText;
                                            }

                                        }

                                    }

                                    // Lines are not in sheet order. Children 0–2 go to rows 7–9,
                                    // children 3–8 to rows 11–16, and children 9–12 to rows 18–21.
                                    // Children 13–17 go to rows 24–28. Children 19, 20, 21 and 22
                                    // go to rows 22, 23, 17 and 10.
                                    for (int j = 0; j < 6; j++)
                                    {
                                        for (int i = 0; i < 14; i++)
                                        {
                                            if (!this.fpSpread1.ActiveSheet.Cells[11 + j, i + 4].Text.Contains("-"))
                                            {
                                                // The column offset matches the first block, so
                                                // child 2 + i of a line always lands in column i + 4
                                                // across all the blocks of this report.
                                                this.fpSpread1.ActiveSheet.Cells[11 + j, i + 4].Text = nlist[0].ChildNodes.Item(3 + j).ChildNodes.Item(2 + i).InnerText;
                                            }

                                        }

                                    }

                                    for (int j = 0; j < 4; j++)
                                    {
                                        for (int i = 0; i < 14; i++)
                                        {
                                            if (!this.fpSpread1.ActiveSheet.Cells[18 + j, i + 4].Text.Contains("-"))
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[18 + j, i + 4].Text = nlist[0].ChildNodes.Item(9 + j).ChildNodes.Item(2 + i).InnerText;
                                            }
                                        }
                                    }

                                    for (int j = 0; j < 5; j++)
                                    {
                                        for (int i = 0; i < 14; i++)
                                        {
                                            if (!this.fpSpread1.ActiveSheet.Cells[24 + j, i + 4].Text.Contains("-"))
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[24 + j, i + 4].Text = nlist[0].ChildNodes.Item(13 + j).ChildNodes.Item(2 + i).InnerText;
                                            }

                                        }

                                    }

                                    for (int i = 0; i < 14; i++)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[22, i + 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[22, i + 4].Text = nlist[0].ChildNodes.Item(19).ChildNodes.Item(2 + i).InnerText;
                                        }

                                    }

                                    for (int i = 0; i < 14; i++)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[23, i + 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[23, i + 4].Text = nlist[0].ChildNodes.Item(20).ChildNodes.Item(2 + i).InnerText;
                                        }

                                    }
                                    for (int i = 0; i < 14; i++)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[17, i + 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[17, i + 4].Text = nlist[0].ChildNodes.Item(21).ChildNodes.Item(2 + i).InnerText;
                                        }

                                    }
                                    for (int i = 0; i < 14; i++)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[10, i + 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[10, i + 4].Text = nlist[0].ChildNodes.Item(22).ChildNodes.Item(2 + i).InnerText;
                                        }

                                    }

                                    // This write comes after all the loops and has no dash check,
                                    // so it always replaces whatever the loops put in row 11,
                                    // column 11. It must stay after them.
                                    this.fpSpread1.ActiveSheet.Cells[11, 11].Text = "11";
                                }

                            }


                        }

                        // The period start date chooses between two "fb1" layouts. Before
                        // 2017-07-01, child lines fill rows contiguously. From that date on, the
                        // mapping is the same as for 101, except that the block starting at row 24
                        // takes six lines.
                        if (inBDH == 1011610)
                        {
                            // The start picker chooses the layout. Only a start strictly before
                            // the cut-off takes the older mapping, so a start on the cut-off day
                            // itself takes the else branch.
                            DateTime dt = this.dateTimePicker1.Value;
                            if (dt < Convert.ToDateTime("2017-07-01"))
                            {
                                // Both layouts read the same "fb1" element from xmlstryb. Only the
                                // row that each line lands on changes.
                                string yb = this.xmlstryb;
                                FxResult pu = new FxResult { Flag = true, Value = yb };
                                XmlDocument xd = new XmlDocument { XmlResolver = null, InnerXml = pu.Value };
                                if (pu.Flag)
                                {
                                    XmlNodeList nlist = xd.GetElementsByTagName("fb1");
                                    // Older layout: children 0–8 go to rows 7–15, child 21 to row
                                    // 16, and children 9–12 to rows 17–20. Children 19 and 20 go
                                    // to rows 21 and 22, and children 13–18 go to rows 23–28.
                                    for (int j = 0; j < 9; j++)
                                    {
                                        for (int i = 0; i < 14; i++)
                                        {
                                            if (!this.fpSpread1.ActiveSheet.Cells[7 + j, i + 4].Text.Contains("-"))
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[7 + j, i + 4].Text = nlist[0].ChildNodes.Item(j).ChildNodes.Item(2 + i).InnerText;
                                            }

                                        }

                                    }

                                    for (int j = 0; j < 4; j++)
                                    {
                                        for (int i = 0; i < 14; i++)
                                        {
                                            if (!this.fpSpread1.ActiveSheet.Cells[17 + j, i + 4].Text.Contains("-"))
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[17 + j, i + 4].Text = nlist[0].ChildNodes.Item(9 + j).ChildNodes.Item(2 + i).InnerText;
                                            }
                                        }
                                    }

                                    for (int j = 0; j < 6; j++)
                                    {
                                        for (int i = 0; i < 14; i++)
                                        {
                                            if (!this.fpSpread1.ActiveSheet.Cells[23 + j, i + 4].Text.Contains("-"))
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[23 + j, i + 4].Text = nlist[0].ChildNodes.Item(13 + j).ChildNodes.Item(2 + i).InnerText;
                                            }

                                        }

                                    }

                                    for (int i = 0; i < 14; i++)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[21, i + 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[21, i + 4].Text = nlist[0].ChildNodes.Item(19).ChildNodes.Item(2 + i).InnerText;
                                        }

                                    }


                                    for (int i = 0; i < 14; i++)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[22, i + 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[22, i + 4].Text = nlist[0].ChildNodes.Item(20).ChildNodes.Item(2 + i).InnerText;
                                        }

                                    }

                                    for (int i = 0; i < 14; i++)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[16, i + 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[16, i + 4].Text = nlist[0].ChildNodes.Item(21).ChildNodes.Item(2 + i).InnerText;
                                        }

                                    }



                                }
                            }
                            else
                            {
                                // The newer layout matches report 1201 write for write. The fixed
                                // cell written at the end is the only addition.
                                string yb = this.xmlstryb;
                                FxResult pu = new FxResult { Flag = true, Value = yb };
                                XmlDocument xd = new XmlDocument { XmlResolver = null, InnerXml = pu.Value };
                                if (pu.Flag)
                                {
                                    XmlNodeList nlist = xd.GetElementsByTagName("fb1");
                                    for (int j = 0; j < 3; j++)
                                    {
                                        for (int i = 0; i < 14; i++)
                                        {
                                            if (!this.fpSpread1.ActiveSheet.Cells[7 + j, i + 4].Text.Contains("-"))
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[7 + j, i + 4].Text = nlist[0].ChildNodes.Item(j).ChildNodes.Item(2 + i).InnerText;
                                            }

                                        }

                                    }

                                    for (int j = 0; j < 6; j++)
                                    {
                                        for (int i = 0; i < 14; i++)
                                        {
                                            if (!this.fpSpread1.ActiveSheet.Cells[11 + j, i + 4].Text.Contains("-"))
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[11 + j, i + 4].Text = nlist[0].ChildNodes.Item(3 + j).ChildNodes.Item(2 + i).InnerText;
                                            }

                                        }

                                    }

                                    for (int j = 0; j < 4; j++)
                                    {
                                        for (int i = 0; i < 14; i++)
                                        {
                                            if (!this.fpSpread1.ActiveSheet.Cells[18 + j, i + 4].Text.Contains("-"))
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[18 + j, i + 4].Text = nlist[0].ChildNodes.Item(9 + j).ChildNodes.Item(2 + i).InnerText;
                                            }
                                        }
                                    }

                                    // Six lines, children 13–18 into rows 24–29. The 101 branch
                                    // copies only five of them, into rows 24–28.
                                    for (int j = 0; j < 6; j++)
                                    {
                                        for (int i = 0; i < 14; i++)
                                        {
                                            if (!this.fpSpread1.ActiveSheet.Cells[24 + j, i + 4].Text.Contains("-"))
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[24 + j, i + 4].Text = nlist[0].ChildNodes.Item(13 + j).ChildNodes.Item(2 + i).InnerText;
                                            }

                                        }

                                    }

                                    for (int i = 0; i < 14; i++)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[22, i + 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[22, i + 4].Text = nlist[0].ChildNodes.Item(19).ChildNodes.Item(2 + i).InnerText;
                                        }

                                    }

                                    for (int i = 0; i < 14; i++)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[23, i + 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[23, i + 4].Text = nlist[0].ChildNodes.Item(20).ChildNodes.Item(2 + i).InnerText;
                                        }

                                    }
                                    for (int i = 0; i < 14; i++)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[17, i + 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[17, i + 4].Text = nlist[0].ChildNodes.Item(21).ChildNodes.Item(2 + i).InnerText;
                                        }

                                    }
                                    for (int i = 0; i < 14; i++)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[10, i + 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[10, i + 4].Text = nlist[0].ChildNodes.Item(22).ChildNodes.Item(2 + i).InnerText;
                                        }

                                    }

                                    // Written after the loops without a dash check, so it always
                                    // replaces the value loaded into row 11, column 11.
                                    this.fpSpread1.ActiveSheet.Cells[11, 11].Text = "11";
                                }

                            }

                        }

                        // Report 102 reads "fb2" from xmlstryb with no date test, so it uses one
                        // layout for every period. The date split for this schedule is handled
                        // under 1021610.
                        if (inBDH == 102)
                        {
                            DateTime dt = this.dateTimePicker1.Value;

                            string yb = this.xmlstryb;
                            FxResult pu = new FxResult { Flag = true, Value = yb };
                            XmlDocument xd = new XmlDocument { XmlResolver = null, InnerXml = pu.Value };
                            if (pu.Flag)
                            {
                                // In "fb2", each child is one line. Its children 2, 3 and 4 fill
                                // sheet columns 5, 6 and 7. Rows 6–12 take lines 0–6, row 13 takes
                                // line 36, and rows 14–18 take lines 7–11. Row 20 is not filled
                                // here.
                                XmlNodeList nlist = xd.GetElementsByTagName("fb2");
                                for (int i = 0; i < 7; i++)
                                {
                                    if (!this.fpSpread1.ActiveSheet.Cells[6 + i, 5].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[6 + i, 5].Text = nlist[0].ChildNodes.Item(i).ChildNodes.Item(2).InnerText;
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[6 + i, 6].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[6 + i, 6].Text = nlist[0].ChildNodes.Item(i).ChildNodes.Item(3).InnerText;
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[6 + i, 7].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[6 + i, 7].Text = nlist[0].ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                    }
                                }

                                for (int i = 0; i < 5; i++)
                                {
                                    if (!this.fpSpread1.ActiveSheet.Cells[14 + i, 5].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[14 + i, 5].Text = nlist[0].ChildNodes.Item(i + 7).ChildNodes.Item(2).InnerText;
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[14 + i, 6].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[14 + i, 6].Text = nlist[0].ChildNodes.Item(i + 7).ChildNodes.Item(3).InnerText;
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[14 + i, 7].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[14 + i, 7].Text = nlist[0].ChildNodes.Item(i + 7).ChildNodes.Item(4).InnerText;
                                    }
                                }

                                // Rows 21–31 take only column 5, filled from child 4 of lines
                                // 12–22. Columns 6 and 7 of those rows keep their template text.
                                for (int i = 0; i < 11; i++)
                                {
                                    XmlNode xn = nlist[0].ChildNodes.Item(i + 12);
                                    if (!this.fpSpread1.ActiveSheet.Cells[21 + i, 5].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[21 + i, 5].Text = nlist[0].ChildNodes.Item(i + 12).ChildNodes.Item(4).InnerText;
                                    }
                                }

                                // Ten lines, 23–32, into rows 34–43. The 1021610 and 1202 branches
                                // copy eleven lines, 23–33, into rows 34–44.
                                for (int i = 0; i < 10; i++)
                                {
                                    if (!this.fpSpread1.ActiveSheet.Cells[34 + i, 5].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[34 + i, 5].Text = nlist[0].ChildNodes.Item(i + 23).ChildNodes.Item(2).InnerText;
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[34 + i, 6].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[34 + i, 6].Text = nlist[0].ChildNodes.Item(i + 23).ChildNodes.Item(3).InnerText;
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[34 + i, 7].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[34 + i, 7].Text = nlist[0].ChildNodes.Item(i + 23).ChildNodes.Item(4).InnerText;
                                    }
                                }

                                // Lines 34 and 35 go to rows 47 and 48.
                                for (int i = 0; i < 2; i++)
                                {
                                    if (!this.fpSpread1.ActiveSheet.Cells[47 + i, 5].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[47 + i, 5].Text = nlist[0].ChildNodes.Item(i + 34).ChildNodes.Item(2).InnerText;
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[47 + i, 6].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[47 + i, 6].Text = nlist[0].ChildNodes.Item(i + 34).ChildNodes.Item(3).InnerText;
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[47 + i, 7].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[47 + i, 7].Text = nlist[0].ChildNodes.Item(i + 34).ChildNodes.Item(4).InnerText;
                                    }

                                }
                                // The single line 36 belongs to row 13, which sits between the
                                // first two blocks. It is written last, after rows 6–12 and 14–18.
                                for (int i = 0; i < 1; i++)
                                {
                                    if (!this.fpSpread1.ActiveSheet.Cells[13 + i, 5].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[13 + i, 5].Text = nlist[0].ChildNodes.Item(i + 36).ChildNodes.Item(2).InnerText;
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[13 + i, 6].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[13 + i, 6].Text = nlist[0].ChildNodes.Item(i + 36).ChildNodes.Item(3).InnerText;
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[13 + i, 7].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[13 + i, 7].Text = nlist[0].ChildNodes.Item(i + 36).ChildNodes.Item(4).InnerText;
                                    }
                                }



                            }
                        }


                        // Before 2017-07-01, the "fb2" layout has no line placed out of order.
                        // Lines 0–11 fill rows 6–17, and each later block sits one row higher than
                        // in the newer layout.
                        if (inBDH == 1021610)
                        {
                            // The start picker picks the layout with the same strict comparison,
                            // so the cut-off day itself uses the newer mapping in the else branch.
                            DateTime dt = this.dateTimePicker1.Value;
                            if (dt < Convert.ToDateTime("2017-07-01"))
                            {
                                string yb = this.xmlstryb;
                                FxResult pu = new FxResult { Flag = true, Value = yb };
                                XmlDocument xd = new XmlDocument { XmlResolver = null, InnerXml = pu.Value };
                                if (pu.Flag)
                                {
                                    XmlNodeList nlist = xd.GetElementsByTagName("fb2");
                                    for (int i = 0; i < 12; i++)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[6 + i, 5].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[6 + i, 5].Text = nlist[0].ChildNodes.Item(i).ChildNodes.Item(2).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[6 + i, 6].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[6 + i, 6].Text = nlist[0].ChildNodes.Item(i).ChildNodes.Item(3).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[6 + i, 7].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[6 + i, 7].Text = nlist[0].ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                        }
                                    }

                                    // Older layout: rows 20–30 take only column 5, filled from
                                    // child 4 of lines 12–22.
                                    for (int i = 0; i < 11; i++)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[20 + i, 5].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[20 + i, 5].Text = nlist[0].ChildNodes.Item(i + 12).ChildNodes.Item(4).InnerText;
                                        }
                                    }

                                    // Lines 23–33 go to rows 33–43, and lines 34 and 35 go to rows
                                    // 46 and 47.
                                    for (int i = 0; i < 11; i++)
                                    {
                                        // Each row takes children 2, 3 and 4 into columns 5, 6 and
                                        // 7, as in the first block. Rows 31 and 32 are not
                                        // written.
                                        if (!this.fpSpread1.ActiveSheet.Cells[33 + i, 5].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[33 + i, 5].Text = nlist[0].ChildNodes.Item(i + 23).ChildNodes.Item(2).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[33 + i, 6].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[33 + i, 6].Text = nlist[0].ChildNodes.Item(i + 23).ChildNodes.Item(3).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[33 + i, 7].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[33 + i, 7].Text = nlist[0].ChildNodes.Item(i + 23).ChildNodes.Item(4).InnerText;
                                        }
                                    }

                                    for (int i = 0; i < 2; i++)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[46 + i, 5].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[46 + i, 5].Text = nlist[0].ChildNodes.Item(i + 34).ChildNodes.Item(2).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[46 + i, 6].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[46 + i, 6].Text = nlist[0].ChildNodes.Item(i + 34).ChildNodes.Item(3).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[46 + i, 7].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[46 + i, 7].Text = nlist[0].ChildNodes.Item(i + 34).ChildNodes.Item(4).InnerText;
                                        }

                                    }
                                }
                            }
                            else
                            {
                                // From 2017-07-01 on, the mapping is the same as for 102, except
                                // that lines 23–33 fill rows 34–44.
                                string yb = this.xmlstryb;
                                // In the newer layout, each line still needs at least five
                                // children for the reads of child 4.
                                FxResult pu = new FxResult { Flag = true, Value = yb };
                                XmlDocument xd = new XmlDocument { XmlResolver = null, InnerXml = pu.Value };
                                if (pu.Flag)
                                {
                                    XmlNodeList nlist = xd.GetElementsByTagName("fb2");
                                    for (int i = 0; i < 7; i++)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[6 + i, 5].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[6 + i, 5].Text = nlist[0].ChildNodes.Item(i).ChildNodes.Item(2).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[6 + i, 6].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[6 + i, 6].Text = nlist[0].ChildNodes.Item(i).ChildNodes.Item(3).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[6 + i, 7].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[6 + i, 7].Text = nlist[0].ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                        }
                                    }

                                    for (int i = 0; i < 5; i++)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[14 + i, 5].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[14 + i, 5].Text = nlist[0].ChildNodes.Item(i + 7).ChildNodes.Item(2).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[14 + i, 6].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[14 + i, 6].Text = nlist[0].ChildNodes.Item(i + 7).ChildNodes.Item(3).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[14 + i, 7].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[14 + i, 7].Text = nlist[0].ChildNodes.Item(i + 7).ChildNodes.Item(4).InnerText;
                                        }
                                    }

                                    for (int i = 0; i < 11; i++)
                                    {
                                        XmlNode xn = nlist[0].ChildNodes.Item(i + 12);
                                        if (!this.fpSpread1.ActiveSheet.Cells[21 + i, 5].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[21 + i, 5].Text = nlist[0].ChildNodes.Item(i + 12).ChildNodes.Item(4).InnerText;
                                        }
                                    }

                                    for (int i = 0; i < 11; i++)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[34 + i, 5].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[34 + i, 5].Text = nlist[0].ChildNodes.Item(i + 23).ChildNodes.Item(2).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[34 + i, 6].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[34 + i, 6].Text = nlist[0].ChildNodes.Item(i + 23).ChildNodes.Item(3).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[34 + i, 7].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[34 + i, 7].Text = nlist[0].ChildNodes.Item(i + 23).ChildNodes.Item(4).InnerText;
                                        }
                                    }

                                    for (int i = 0; i < 2; i++)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[47 + i, 5].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[47 + i, 5].Text = nlist[0].ChildNodes.Item(i + 34).ChildNodes.Item(2).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[47 + i, 6].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[47 + i, 6].Text = nlist[0].ChildNodes.Item(i + 34).ChildNodes.Item(3).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[47 + i, 7].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[47 + i, 7].Text = nlist[0].ChildNodes.Item(i + 34).ChildNodes.Item(4).InnerText;
                                        }

                                    }

                                    for (int i = 0; i < 1; i++)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[13 + i, 5].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[13 + i, 5].Text = nlist[0].ChildNodes.Item(i + 36).ChildNodes.Item(2).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[13 + i, 6].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[13 + i, 6].Text = nlist[0].ChildNodes.Item(i + 36).ChildNodes.Item(3).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[13 + i, 7].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[13 + i, 7].Text = nlist[0].ChildNodes.Item(i + 36).ChildNodes.Item(4).InnerText;
                                        }
                                    }
                                }
                            }
                        }

                        // Report 104 turns each line into an OD_ZZ_FLZL4_2SEDJQKB before display.
                        // The other VAT reports copy node text straight into cells.
                        if (inBDH == 104)
                        {
                            string yb = this.xmlstryb;
                            FxResult pu = new FxResult { Flag = true, Value = yb };
                            XmlDocument xd = new XmlDocument { XmlResolver = null, InnerXml = pu.Value };
                            if (pu.Flag)
                            {
                                // Each "fb4" child is one line. Children 0–8 of a line are parsed
                                // into a model in a fixed order. The text is converted with the
                                // OD_DataConvert helpers.
                                XmlNodeList nlist = xd.GetElementsByTagName("fb4");
                                // One model is built per "fb4" child, in document order, so list
                                // index i matches line i.
                                List<OD_ZZ_FLZL4_2SEDJQKB> fbList = new List<OD_ZZ_FLZL4_2SEDJQKB>();
                                // Every line is parsed before any cell is written. A line with
                                // fewer than eight children, or fewer than nine from index 5 on,
                                // makes Item return null, and the read throws before this report
                                // writes anything.
                                for (int i = 0; i < nlist[0].ChildNodes.Count; i++)
                                {
                                    OD_ZZ_FLZL4_2SEDJQKB fb = new OD_ZZ_FLZL4_2SEDJQKB();
                                    // Child 0 is parsed into BXH. The text of each child goes
                                    // through the OD_DataConvert helpers, and whatever number they
                                    // return is what the sheet later shows.
                                    fb.BXH = OD_DataConvert.GetInt32FromCellText(nlist[0].ChildNodes.Item(i).ChildNodes.Item(0).InnerText);
                                    fb.QCYE = OD_DataConvert.GetDecimalFromCellText(nlist[0].ChildNodes.Item(i).ChildNodes.Item(1).InnerText);
                                    fb.BQFSE = OD_DataConvert.GetDecimalFromCellText(nlist[0].ChildNodes.Item(i).ChildNodes.Item(2).InnerText);
                                    fb.BQYDJSE = OD_DataConvert.GetDecimalFromCellText(nlist[0].ChildNodes.Item(i).ChildNodes.Item(3).InnerText);
                                    fb.BQSJDJE = OD_DataConvert.GetDecimalFromCellText(nlist[0].ChildNodes.Item(i).ChildNodes.Item(4).InnerText);
                                    fb.QMYE = OD_DataConvert.GetDecimalFromCellText(nlist[0].ChildNodes.Item(i).ChildNodes.Item(5).InnerText);
                                    fb.BQTJE = OD_DataConvert.GetDecimalFromCellText(nlist[0].ChildNodes.Item(i).ChildNodes.Item(6).InnerText);
                                    fb.BQKDJE = OD_DataConvert.GetDecimalFromCellText(nlist[0].ChildNodes.Item(i).ChildNodes.Item(7).InnerText);
                                    if (i > 4)
                                    {
                                        fb.BQSJDJE = OD_DataConvert.GetDecimalFromCellText(nlist[0].ChildNodes.Item(i).ChildNodes.Item(8).InnerText);
                                    }
                                    // The list order is relied on below, where fbList[i] is read
                                    // by position.
                                    fbList.Add(fb);
                                }


                                // The first five parsed lines fill rows 7–11, columns 2–6. The
                                // "fb4" element must have at least eight children. Otherwise, the
                                // indexed reads in the next loop throw and the outer catch ends
                                // the fill.
                                for (int i = 0; i <= 4; i++)
                                {

                                    // For example, i = 0 fills row 7 and i = 4 fills row 11.
                                    // Columns 2 to 6 take QCYE, BQFSE, BQYDJSE, BQSJDJE and QMYE.
                                    // BQTJE and BQKDJE are not shown in this block.
                                    if (!this.fpSpread1.ActiveSheet.Cells[7 + i, 2].Text.Contains("-"))
                                    {
                                        // The parsed value is turned back into text with ToString,
                                        // so the cell shows the converted number rather than the
                                        // original XML text.
                                        this.fpSpread1.ActiveSheet.Cells[7 + i, 2].Text = fbList[i].QCYE.ToString();
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[7 + i, 3].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[7 + i, 3].Text = fbList[i].BQFSE.ToString();
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[7 + i, 4].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[7 + i, 4].Text = fbList[i].BQYDJSE.ToString();
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[7 + i, 5].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[7 + i, 5].Text = fbList[i].BQSJDJE.ToString();
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[7 + i, 6].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[7 + i, 6].Text = fbList[i].QMYE.ToString();
                                    }

                                }

                                // Parsed lines 5–7 go to rows 15–17 (row = 10 + line index). They
                                // use a six-column layout, columns 2–7, with different fields from
                                // the first block.
                                for (int i = 5; i <= 7; i++)
                                {
                                    // For example, i = 5 fills row 15 and i = 7 fills row 17, so
                                    // rows 12 to 14 are not written. Columns 4 and 5 take BQTJE
                                    // and BQKDJE here, and BQYDJSE is not shown. Lines after index
                                    // 7 are parsed but not shown.
                                    if (!this.fpSpread1.ActiveSheet.Cells[10 + i, 2].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[10 + i, 2].Text = fbList[i].QCYE.ToString();
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[10 + i, 3].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[10 + i, 3].Text = fbList[i].BQFSE.ToString();
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[10 + i, 4].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[10 + i, 4].Text = fbList[i].BQTJE.ToString();
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[10 + i, 5].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[10 + i, 5].Text = fbList[i].BQKDJE.ToString();
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[10 + i, 6].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[10 + i, 6].Text = fbList[i].BQSJDJE.ToString();
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[10 + i, 7].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[10 + i, 7].Text = fbList[i].QMYE.ToString();
                                    }

                                }
                            }
                        }

                        // Report 1041610 copies "fb4" text directly instead of parsing it into
                        // models, so the cells show the XML text unchanged.
                        if (inBDH == 1041610)
                        {
                            DateTime dt = this.dateTimePicker1.Value;
                            if (dt < Convert.ToDateTime("2017-07-01"))
                            {
                                string yb = this.xmlstryb;
                                FxResult pu = new FxResult { Flag = true, Value = yb };
                                XmlDocument xd = new XmlDocument { XmlResolver = null, InnerXml = pu.Value };
                                if (pu.Flag)
                                {
                                    XmlNodeList nlist = xd.GetElementsByTagName("fb4");

                                    // Here the number of rows follows the number of "fb4"
                                    // children. Line i goes to row 6 + i, and its children 1–5 go
                                    // to columns 2–6. Child 0 is not copied. The before and after
                                    // 2017-07-01 branches read and write the same cells.
                                    for (int i = 0; i < nlist[0].ChildNodes.Count; i++)
                                    {
                                        // For example, with eight lines, i runs from 0 to 7 and
                                        // fills rows 6 to 13. Each line needs at least six
                                        // children for the read of child 5.
                                        if (!this.fpSpread1.ActiveSheet.Cells[6 + i, 2].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[6 + i, 2].Text = nlist[0].ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[6 + i, 3].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[6 + i, 3].Text = nlist[0].ChildNodes.Item(i).ChildNodes.Item(2).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[6 + i, 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[6 + i, 4].Text = nlist[0].ChildNodes.Item(i).ChildNodes.Item(3).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[6 + i, 5].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[6 + i, 5].Text = nlist[0].ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[6 + i, 6].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[6 + i, 6].Text = nlist[0].ChildNodes.Item(i).ChildNodes.Item(5).InnerText;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                string yb = this.xmlstryb;
                                FxResult pu = new FxResult { Flag = true, Value = yb };
                                XmlDocument xd = new XmlDocument { XmlResolver = null, InnerXml = pu.Value };
                                if (pu.Flag)
                                {
                                    XmlNodeList nlist = xd.GetElementsByTagName("fb4");

                                    // No upper row limit is checked, so the number of rows written
                                    // grows with the number of "fb4" children.
                                    for (int i = 0; i < nlist[0].ChildNodes.Count; i++)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[6 + i, 2].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[6 + i, 2].Text = nlist[0].ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[6 + i, 3].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[6 + i, 3].Text = nlist[0].ChildNodes.Item(i).ChildNodes.Item(2).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[6 + i, 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[6 + i, 4].Text = nlist[0].ChildNodes.Item(i).ChildNodes.Item(3).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[6 + i, 5].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[6 + i, 5].Text = nlist[0].ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[6 + i, 6].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[6 + i, 6].Text = nlist[0].ChildNodes.Item(i).ChildNodes.Item(5).InnerText;
                                        }
                                    }
                                }
                            }
                        }

                        // Report 105 writes four fixed cells from the first "gdzc" child and
                        // nothing else.
                        if (inBDH == 105)
                        {
                            string yb = this.xmlstryb;
                            FxResult pu = new FxResult { Flag = true, Value = yb };
                            XmlDocument xd = new XmlDocument { XmlResolver = null, InnerXml = pu.Value };
                            if (pu.Flag)
                            {

                                // Only the first child of "gdzc" is read, into four cells. These
                                // writes have no dash check.
                                XmlNodeList nlist = xd.GetElementsByTagName("gdzc");
                                // Child 0 goes to row 4, column 1, and child 1 goes to row 4,
                                // column 2. Children 2 and 3 go to row 5, columns 1 and 2. The
                                // first child of "gdzc" therefore needs four children.
                                this.fpSpread1.ActiveSheet.Cells[4, 1].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(0).InnerText;
                                // InnerXml is used here instead of InnerText, so any markup inside
                                // that node shows up in the cell as text.
                                this.fpSpread1.ActiveSheet.Cells[4, 2].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(1).InnerXml;
                                // These writes replace whatever the cells hold, including any dash
                                // marker.
                                this.fpSpread1.ActiveSheet.Cells[5, 1].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(2).InnerText;
                                this.fpSpread1.ActiveSheet.Cells[5, 2].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(3).InnerText;


                            }
                        }





                        // Same "fb1" mapping as the newer layout of 1011610, with six lines from
                        // child 13 into rows 24–29. Unlike that branch, row 11, column 11 is not
                        // reset afterwards.
                        if (inBDH == 1201)
                        {
                            // Report 1201 reads "fb1" from xmlstryb with no date test, so the same
                            // mapping is used for every period.
                            string yb = this.xmlstryb;
                            FxResult pu = new FxResult { Flag = true, Value = yb };
                            XmlDocument xd = new XmlDocument { XmlResolver = null, InnerXml = pu.Value };
                            if (pu.Flag)
                            {
                                XmlNodeList nlist = xd.GetElementsByTagName("fb1");

                                for (int j = 0; j < 3; j++)
                                {
                                    for (int i = 0; i < 14; i++)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[7 + j, i + 4].Text.Contains("-"))
                                        {

                                            this.fpSpread1.ActiveSheet.Cells[7 + j, i + 4].Text = nlist[0].ChildNodes.Item(j).ChildNodes.Item(2 + i).InnerText;
                                        }

                                    }

                                }

                                for (int j = 0; j < 6; j++)
                                {
                                    for (int i = 0; i < 14; i++)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[11 + j, i + 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[11 + j, i + 4].Text = nlist[0].ChildNodes.Item(3 + j).ChildNodes.Item(2 + i).InnerText;
                                        }

                                    }

                                }

                                for (int j = 0; j < 4; j++)
                                {
                                    for (int i = 0; i < 14; i++)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[18 + j, i + 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[18 + j, i + 4].Text = nlist[0].ChildNodes.Item(9 + j).ChildNodes.Item(2 + i).InnerText;
                                        }

                                    }

                                }

                                for (int j = 0; j < 6; j++)
                                {
                                    for (int i = 0; i < 14; i++)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[24 + j, i + 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[24 + j, i + 4].Text = nlist[0].ChildNodes.Item(13 + j).ChildNodes.Item(2 + i).InnerText;
                                        }

                                    }

                                }

                                for (int i = 0; i < 14; i++)
                                {
                                    if (!this.fpSpread1.ActiveSheet.Cells[22, i + 4].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[22, i + 4].Text = nlist[0].ChildNodes.Item(19).ChildNodes.Item(2 + i).InnerText;
                                    }

                                }

                                for (int i = 0; i < 14; i++)
                                {
                                    if (!this.fpSpread1.ActiveSheet.Cells[23, i + 4].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[23, i + 4].Text = nlist[0].ChildNodes.Item(20).ChildNodes.Item(2 + i).InnerText;
                                    }

                                }
                                for (int i = 0; i < 14; i++)
                                {
                                    if (!this.fpSpread1.ActiveSheet.Cells[17, i + 4].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[17, i + 4].Text = nlist[0].ChildNodes.Item(21).ChildNodes.Item(2 + i).InnerText;
                                    }

                                }
                                for (int i = 0; i < 14; i++)
                                {
                                    if (!this.fpSpread1.ActiveSheet.Cells[10, i + 4].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[10, i + 4].Text = nlist[0].ChildNodes.Item(22).ChildNodes.Item(2 + i).InnerText;
                                    }

                                }
                            }

                        }
                        // Same "fb2" mapping as 1021610 from 2017-07-01 on, except that rows 21–31
                        // fill all three columns from children 2, 3 and 4 instead of column 5
                        // alone.
                        if (inBDH == 1202)
                        {
                            // Report 1202 reads "fb2" from xmlstryb with no date test.
                            string yb = this.xmlstryb;
                            FxResult pu = new FxResult { Flag = true, Value = yb };
                            XmlDocument xd = new XmlDocument { XmlResolver = null, InnerXml = pu.Value };
                            if (pu.Flag)
                            {
                                XmlNodeList nlist = xd.GetElementsByTagName("fb2");
                                for (int i = 0; i < 7; i++)
                                {
                                    if (!this.fpSpread1.ActiveSheet.Cells[6 + i, 5].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[6 + i, 5].Text = nlist[0].ChildNodes.Item(i).ChildNodes.Item(2).InnerText;
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[6 + i, 6].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[6 + i, 6].Text = nlist[0].ChildNodes.Item(i).ChildNodes.Item(3).InnerText;
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[6 + i, 7].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[6 + i, 7].Text = nlist[0].ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                                    }
                                }

                                for (int i = 0; i < 5; i++)
                                {
                                    if (!this.fpSpread1.ActiveSheet.Cells[14 + i, 5].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[14 + i, 5].Text = nlist[0].ChildNodes.Item(i + 7).ChildNodes.Item(2).InnerText;
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[14 + i, 6].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[14 + i, 6].Text = nlist[0].ChildNodes.Item(i + 7).ChildNodes.Item(3).InnerText;
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[14 + i, 7].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[14 + i, 7].Text = nlist[0].ChildNodes.Item(i + 7).ChildNodes.Item(4).InnerText;
                                    }
                                }

                                for (int i = 0; i < 11; i++)
                                {
                                    if (!this.fpSpread1.ActiveSheet.Cells[21 + i, 5].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[21 + i, 5].Text = nlist[0].ChildNodes.Item(i + 12).ChildNodes.Item(2).InnerText;
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[21 + i, 6].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[21 + i, 6].Text = nlist[0].ChildNodes.Item(i + 12).ChildNodes.Item(3).InnerText;
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[21 + i, 7].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[21 + i, 7].Text = nlist[0].ChildNodes.Item(i + 12).ChildNodes.Item(4).InnerText;
                                    }
                                }

                                for (int i = 0; i < 11; i++)
                                {
                                    if (!this.fpSpread1.ActiveSheet.Cells[34 + i, 5].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[34 + i, 5].Text = nlist[0].ChildNodes.Item(i + 23).ChildNodes.Item(2).InnerText;
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[34 + i, 6].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[34 + i, 6].Text = nlist[0].ChildNodes.Item(i + 23).ChildNodes.Item(3).InnerText;
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[34 + i, 7].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[34 + i, 7].Text = nlist[0].ChildNodes.Item(i + 23).ChildNodes.Item(4).InnerText;
                                    }
                                }

                                for (int i = 0; i < 2; i++)
                                {
                                    if (!this.fpSpread1.ActiveSheet.Cells[47 + i, 5].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[47 + i, 5].Text = nlist[0].ChildNodes.Item(i + 34).ChildNodes.Item(2).InnerText;
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[47 + i, 6].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[47 + i, 6].Text = nlist[0].ChildNodes.Item(i + 34).ChildNodes.Item(3).InnerText;
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[47 + i, 7].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[47 + i, 7].Text = nlist[0].ChildNodes.Item(i + 34).ChildNodes.Item(4).InnerText;
                                    }

                                }

                                for (int i = 0; i < 1; i++)
                                {
                                    if (!this.fpSpread1.ActiveSheet.Cells[13 + i, 5].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[13 + i, 5].Text = nlist[0].ChildNodes.Item(i + 36).ChildNodes.Item(2).InnerText;
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[13 + i, 6].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[13 + i, 6].Text = nlist[0].ChildNodes.Item(i + 36).ChildNodes.Item(3).InnerText;
                                    }
                                    if (!this.fpSpread1.ActiveSheet.Cells[13 + i, 7].Text.Contains("-"))
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[13 + i, 7].Text = nlist[0].ChildNodes.Item(i + 36).ChildNodes.Item(4).InnerText;
                                    }
                                }

                            }
                        }

                        // Reads xmlstrxgm, not xmlstryb. The four children of "zb" fill sheet
                        // columns 4 to 7. Every loop is bounded by the child count of the first
                        // column.
                        if (inBDH == 120)
                        {

                            // Report 120 reads xmlstrxgm. If only xmlstryb is held, the empty
                            // string fails to parse and nothing is written for this report.
                            string yb = this.xmlstrxgm;
                            FxResult pu = new FxResult { Flag = true, Value = yb };
                            XmlDocument xd = new XmlDocument { XmlResolver = null, InnerXml = pu.Value };
                            if (pu.Flag)
                            {
                                // The first "zb" element in xmlstrxgm is used. Its children are
                                // the four amount columns, and child i of a column is form line i.
                                XmlNodeList nlist = xd.GetElementsByTagName("zb");

                                // The passes for i = 1 to 8 take the else branch, which reads
                                // child 8. If the first column has fewer than nine children, the
                                // first pass writes rows 6 and 7 of column 4 and then throws on
                                // that read, so nothing further is written.
                                for (int i = 1; i < nlist[0].ChildNodes.Item(0).ChildNodes.Count; i++)
                                {

                                    // Line index to row: lines 9–14 go to rows 14–19. Line 15 goes
                                    // to row 21, skipping row 20. Lines 16–22 go to rows 23–29,
                                    // skipping row 22. The two later ranges are written without
                                    // the dash check.
                                    if (i > 8 && i <= 14)
                                    {
                                        // For example, i = 9 writes row 14 and i = 14 writes row
                                        // 19.
                                        if (!this.fpSpread1.ActiveSheet.Cells[5 + i, 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[5 + i, 4].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(i).InnerText;
                                        }
                                    }
                                    else if (i > 14 && i <= 15)
                                    {
                                        // Only i = 15 falls in this range. It writes row 21 and
                                        // leaves row 20 as the template has it.
                                        this.fpSpread1.ActiveSheet.Cells[6 + i, 4].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(i).InnerText;
                                    }
                                    else if (i > 15 && i <= 22)
                                    {
                                        // For example, i = 16 writes row 23 and i = 22 writes row
                                        // 29. Row 22 is not written.
                                        this.fpSpread1.ActiveSheet.Cells[7 + i, 4].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(i).InnerText;
                                    }
                                    else
                                    {
                                        // The else branch runs for every i from 1 to 8 and for any
                                        // i above 22. Each time, it writes the same eight cells,
                                        // rows 6 to 13, so the repeated passes leave the same
                                        // values. Rows 8 and 13 take children 8 and 3. Row 6 takes
                                        // child 1, row 7 takes child 2, and rows 9 to 12 take
                                        // children 4 to 7.
                                        if (!this.fpSpread1.ActiveSheet.Cells[6, 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[6, 4].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(1).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[7, 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[7, 4].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(2).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[8, 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[8, 4].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(8).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[9, 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[9, 4].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(4).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[10, 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[10, 4].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(5).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[11, 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[11, 4].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(6).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[12, 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[12, 4].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(7).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[13, 4].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[13, 4].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(3).InnerText;
                                        }
                                    }
                                }

                                // The second amount column goes into sheet column 5 by the same
                                // line-to-row rule. The bound is still the first column's count,
                                // so if the second column has fewer children, Item(i) returns null
                                // and the read throws.
                                for (int i = 1; i < nlist[0].ChildNodes.Item(0).ChildNodes.Count; i++)
                                {


                                    if (i > 8 && i <= 14)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[5 + i, 5].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[5 + i, 5].Text = nlist[0].ChildNodes.Item(1).ChildNodes.Item(i).InnerText;
                                        }
                                    }
                                    else if (i > 14 && i <= 15)
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[6 + i, 5].Text = nlist[0].ChildNodes.Item(1).ChildNodes.Item(i).InnerText;
                                    }
                                    else if (i > 15 && i <= 22)
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[7 + i, 5].Text = nlist[0].ChildNodes.Item(1).ChildNodes.Item(i).InnerText;
                                    }
                                    else
                                    {
                                        // These are the same eight fixed rows as for column 4,
                                        // filled from the second column's children.
                                        if (!this.fpSpread1.ActiveSheet.Cells[6, 5].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[6, 5].Text = nlist[0].ChildNodes.Item(1).ChildNodes.Item(1).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[7, 5].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[7, 5].Text = nlist[0].ChildNodes.Item(1).ChildNodes.Item(2).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[8, 5].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[8, 5].Text = nlist[0].ChildNodes.Item(1).ChildNodes.Item(8).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[9, 5].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[9, 5].Text = nlist[0].ChildNodes.Item(1).ChildNodes.Item(4).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[10, 5].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[10, 5].Text = nlist[0].ChildNodes.Item(1).ChildNodes.Item(5).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[11, 5].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[11, 5].Text = nlist[0].ChildNodes.Item(1).ChildNodes.Item(6).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[12, 5].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[12, 5].Text = nlist[0].ChildNodes.Item(1).ChildNodes.Item(7).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[13, 5].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[13, 5].Text = nlist[0].ChildNodes.Item(1).ChildNodes.Item(3).InnerText;
                                        }
                                    }

                                }

                                // The third amount column goes into sheet column 6 by the same
                                // rule and bound.
                                for (int i = 1; i < nlist[0].ChildNodes.Item(0).ChildNodes.Count; i++)
                                {

                                    if (i > 8 && i <= 14)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[5 + i, 6].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[5 + i, 6].Text = nlist[0].ChildNodes.Item(2).ChildNodes.Item(i).InnerText;
                                        }
                                    }
                                    else if (i > 14 && i <= 15)
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[6 + i, 6].Text = nlist[0].ChildNodes.Item(2).ChildNodes.Item(i).InnerText;
                                    }
                                    else if (i > 15 && i <= 22)
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[7 + i, 6].Text = nlist[0].ChildNodes.Item(2).ChildNodes.Item(i).InnerText;
                                    }
                                    else
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[6, 6].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[6, 6].Text = nlist[0].ChildNodes.Item(2).ChildNodes.Item(1).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[7, 6].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[7, 6].Text = nlist[0].ChildNodes.Item(2).ChildNodes.Item(2).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[8, 6].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[8, 6].Text = nlist[0].ChildNodes.Item(2).ChildNodes.Item(8).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[9, 6].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[9, 6].Text = nlist[0].ChildNodes.Item(2).ChildNodes.Item(4).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[10, 6].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[10, 6].Text = nlist[0].ChildNodes.Item(2).ChildNodes.Item(5).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[11, 6].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[11, 6].Text = nlist[0].ChildNodes.Item(2).ChildNodes.Item(6).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[12, 6].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[12, 6].Text = nlist[0].ChildNodes.Item(2).ChildNodes.Item(7).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[13, 6].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[13, 6].Text = nlist[0].ChildNodes.Item(2).ChildNodes.Item(3).InnerText;
                                        }
                                    }

                                }

                                // The fourth amount column goes into sheet column 7. If "zb" has
                                // fewer than four children, Item(3) returns null and the first
                                // access throws.
                                for (int i = 1; i < nlist[0].ChildNodes.Item(0).ChildNodes.Count; i++)
                                {

                                    if (i > 8 && i <= 14)
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[5 + i, 7].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[5 + i, 7].Text = nlist[0].ChildNodes.Item(3).ChildNodes.Item(i).InnerText;
                                        }
                                    }
                                    else if (i > 14 && i <= 15)
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[6 + i, 7].Text = nlist[0].ChildNodes.Item(3).ChildNodes.Item(i).InnerText;
                                    }
                                    else if (i > 15 && i <= 22)
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[7 + i, 7].Text = nlist[0].ChildNodes.Item(3).ChildNodes.Item(i).InnerText;
                                    }
                                    else
                                    {
                                        if (!this.fpSpread1.ActiveSheet.Cells[6, 7].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[6, 7].Text = nlist[0].ChildNodes.Item(3).ChildNodes.Item(1).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[7, 7].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[7, 7].Text = nlist[0].ChildNodes.Item(3).ChildNodes.Item(2).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[8, 7].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[8, 7].Text = nlist[0].ChildNodes.Item(3).ChildNodes.Item(8).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[9, 7].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[9, 7].Text = nlist[0].ChildNodes.Item(3).ChildNodes.Item(4).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[10, 7].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[10, 7].Text = nlist[0].ChildNodes.Item(3).ChildNodes.Item(5).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[11, 7].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[11, 7].Text = nlist[0].ChildNodes.Item(3).ChildNodes.Item(6).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[12, 7].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[12, 7].Text = nlist[0].ChildNodes.Item(3).ChildNodes.Item(7).InnerText;
                                        }
                                        if (!this.fpSpread1.ActiveSheet.Cells[13, 7].Text.Contains("-"))
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[13, 7].Text = nlist[0].ChildNodes.Item(3).ChildNodes.Item(3).InnerText;
                                        }
                                    }

                                }
                            }

                        }
                        // Report 121 also reads xmlstrxgm, but from a "flzl" element.
                        if (inBDH == 121)
                        {
                            string yb = this.xmlstrxgm;
                            FxResult pu = new FxResult { Flag = true, Value = yb };
                            XmlDocument xd = new XmlDocument { XmlResolver = null, InnerXml = pu.Value };
                            if (pu.Flag)
                            {
                                // Only the first "flzl" child is read. Its children 0–15 fill four
                                // rows of four cells: children 0–3 go to row 6, 4–7 to row 10,
                                // 8–11 to row 14 and 12–15 to row 18, in columns 0–3.
                                XmlNodeList nlist = xd.GetElementsByTagName("flzl");

                                // The first "flzl" child needs 16 children for the last read, of
                                // child 15. Rows 7 to 9, 11 to 13 and 15 to 17 are not written by
                                // this report.
                                if (!this.fpSpread1.ActiveSheet.Cells[6, 0].Text.Contains("-"))
                                {
                                    this.fpSpread1.ActiveSheet.Cells[6, 0].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(0).InnerText;
                                }
                                if (!this.fpSpread1.ActiveSheet.Cells[6, 1].Text.Contains("-"))
                                {
                                    this.fpSpread1.ActiveSheet.Cells[6, 1].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(1).InnerText;
                                }
                                if (!this.fpSpread1.ActiveSheet.Cells[6, 2].Text.Contains("-"))
                                {
                                    this.fpSpread1.ActiveSheet.Cells[6, 2].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(2).InnerText;
                                }
                                if (!this.fpSpread1.ActiveSheet.Cells[6, 3].Text.Contains("-"))
                                {
                                    this.fpSpread1.ActiveSheet.Cells[6, 3].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(3).InnerText;
                                }

                                // The next four children go into row 10.
                                if (!this.fpSpread1.ActiveSheet.Cells[10, 0].Text.Contains("-"))
                                {
                                    this.fpSpread1.ActiveSheet.Cells[10, 0].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(4).InnerText;
                                }
                                if (!this.fpSpread1.ActiveSheet.Cells[10, 1].Text.Contains("-"))
                                {
                                    this.fpSpread1.ActiveSheet.Cells[10, 1].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(5).InnerText;
                                }
                                if (!this.fpSpread1.ActiveSheet.Cells[10, 2].Text.Contains("-"))
                                {
                                    this.fpSpread1.ActiveSheet.Cells[10, 2].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(6).InnerText;
                                }
                                if (!this.fpSpread1.ActiveSheet.Cells[10, 3].Text.Contains("-"))
                                {
                                    this.fpSpread1.ActiveSheet.Cells[10, 3].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(7).InnerText;
                                }

                                // Children 8 to 11 go into row 14.
                                if (!this.fpSpread1.ActiveSheet.Cells[14, 0].Text.Contains("-"))
                                {
                                    this.fpSpread1.ActiveSheet.Cells[14, 0].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(8).InnerText;
                                }
                                if (!this.fpSpread1.ActiveSheet.Cells[14, 1].Text.Contains("-"))
                                {
                                    this.fpSpread1.ActiveSheet.Cells[14, 1].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(9).InnerText;
                                }
                                if (!this.fpSpread1.ActiveSheet.Cells[14, 2].Text.Contains("-"))
                                {
                                    this.fpSpread1.ActiveSheet.Cells[14, 2].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(10).InnerText;
                                }
                                if (!this.fpSpread1.ActiveSheet.Cells[14, 3].Text.Contains("-"))
                                {
                                    this.fpSpread1.ActiveSheet.Cells[14, 3].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(11).InnerText;
                                }

                                // Children 12 to 15 go into row 18. These are the last reads of
                                // this report.
                                if (!this.fpSpread1.ActiveSheet.Cells[18, 0].Text.Contains("-"))
                                {
                                    this.fpSpread1.ActiveSheet.Cells[18, 0].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(12).InnerText;
                                }
                                if (!this.fpSpread1.ActiveSheet.Cells[18, 1].Text.Contains("-"))
                                {
                                    this.fpSpread1.ActiveSheet.Cells[18, 1].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(13).InnerText;
                                }
                                if (!this.fpSpread1.ActiveSheet.Cells[18, 2].Text.Contains("-"))
                                {
                                    this.fpSpread1.ActiveSheet.Cells[18, 2].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(14).InnerText;
                                }
                                if (!this.fpSpread1.ActiveSheet.Cells[18, 3].Text.Contains("-"))
                                {
                                    this.fpSpread1.ActiveSheet.Cells[18, 3].Text = nlist[0].ChildNodes.Item(0).ChildNodes.Item(15).InnerText;
                                }




                            }
                        }
                    }
                }

                // All other taxes are loaded from the G3 query. The request is built from the
                // taxpayer identifier, the picker dates formatted as yyyy-MM-dd, and a tax item
                // code.
                if (tao != "增值税")
                {

                    // DJXH is a form field and is passed to the query unchanged.
                    string djxh = this.DJXH;
                    // Only the date part of each picker value is sent, so the time of day does not
                    // affect the query.
                    string ssqq = this.dateTimePicker1.Value.ToString("yyyy-MM-dd");
                    string ssqz = this.dateTimePicker2.Value.ToString("yyyy-MM-dd");
                    // The tax item code comes from SzmcToZSXMDM, which takes no argument, so the
                    // combo text is not passed to it here.
                    string zsxmdm = this.SzmcToZSXMDM();
                    string szbz = "";
                    // The query flag is "fjsf" for report 1208 and "cwbb" for any financial
                    // statement report. Otherwise, it is empty. Report 1208 is checked first, so
                    // it takes precedence over the selected tax name.
                    if (inBDH == 1208) //附加税生成的报表的流水类型
                    {
                        szbz = "fjsf";
                    }
                    else if (tao == "财务报表") //财务报表生成报表的流水类
                    {
                        szbz = "cwbb";
                    }
                    else
                    {
                        szbz = ""; //其他类型的报表。
                    }

                    //获取生成报表的流水数据。
                    WQSJCXComMethod_G3 wqUtil = new WQSJCXComMethod_G3();
                    // The sheet Tag, when set, must hold a boxed int. Any other type makes the
                    // cast throw, and the outer catch ends the fill.
                    if (fpSpread1.ActiveSheet.Tag != null)
                    {
                        // The Tag value is copied into inBDH on the query object, and it can
                        // differ from this method's inBDH argument. When Tag is null, that
                        // property is left at its default.
                        wqUtil.inBDH = (int)fpSpread1.ActiveSheet.Tag;
                    }

                    // Passes the report numbers of every loaded form file, in list order. When the
                    // list is null or empty, BDHList is left at its default.
                    if (this.pubXMLFileLst != null && this.pubXMLFileLst.Count > 0)
                    {
                        // For example, with three loaded files whose report numbers are 100, 101
                        // and 102, BDHList becomes [100, 101, 102] in that order, with any
                        // repeated number repeated in the list.
                        List<int> bdhs = new List<int>();
                        for (int i = 0; i < this.pubXMLFileLst.Count; i++)
                        {
                            // Each element's OD_BB_BXX must be non-null. Otherwise, reading BDH
                            // throws into the outer catch before the query is made.
                            bdhs.Add(this.pubXMLFileLst[i].OD_BB_BXX.BDH);
                        }

                        wqUtil.BDHList = bdhs;
                    }

                    // SZBZ is set on the object and is also passed as the last argument of the
                    // query call below, so both carry the same flag.
                    wqUtil.SZBZ = szbz;
                    // YJNbiaozi carries the month, season or year flag from GetYJNbiaozi into the
                    // query.
                    wqUtil.YJNbiaozi = yjn;

                    // The branches below pick from this list the entry whose BDH equals inBDH. An
                    // entry for another report number is ignored.
                    List<Pelbevio.eTax.OnlineDeclare.Model.WQSJCX.WQSJCX_JD_MOD>
                        wQSJCX_JD_MOD_List = wqUtil.GetLSSJPZXHXMLFromG3(djxh, ssqq
                            , ssqz, zsxmdm, szbz);

                    //判断流水是否生成
                    if (!this.CheckBDH(wQSJCX_JD_MOD_List))
                    {
                        // No cell has been written yet on this path, so returning here leaves the
                        // sheet exactly as it was. The result of CheckBDH alone decides whether
                        // any filling happens.
                        return;
                    }


                    //处理返回的流水数据
                    WQSJCX_JD_MOD jd = new WQSJCX_JD_MOD();
                    // Each list starts empty and is replaced by the matching report's list inside
                    // that report's branch.
                    List<WQSJCX_BBBW_MOD2> listbb = new List<WQSJCX_BBBW_MOD2>();
                    List<WQSJCX_BBBW_MOD_CWBB_Zcfzb> listZCFZB = new List<WQSJCX_BBBW_MOD_CWBB_Zcfzb>();
                    List<WQSJCX_BBBW_MOD_CWBB_Lrb> listLRB = new List<WQSJCX_BBBW_MOD_CWBB_Lrb>();
                    List<WQSJCX_BBBW_MOD_CWBB_Xjllb> listXJLLB = new List<WQSJCX_BBBW_MOD_CWBB_Xjllb>();

                    // The 510 form keeps current-period values ("bq") and cumulative values ("lj")
                    // in separate lists. They fill columns 3 and 4.
                    if (inBDH == 510)
                    {
                        // The null test guards this report's block on its own, so a null result
                        // writes nothing here.
                        if (wQSJCX_JD_MOD_List != null)
                        {
                            // List.Find returns the first entry with this report number, or null
                            // when none was returned, in which case nothing is written.
                            jd = wQSJCX_JD_MOD_List.Find(o => o.BDH == inBDH);
                            if (jd != null)
                            {
                                // WqsjcxbbbwList2 holds the labelled items of the return. When it
                                // is null, the whole block is skipped.
                                listbb = jd.WqsjcxbbbwList2;
                                if (listbb != null)
                                {
                                    // Items are split by G3ChaxunBZ. An item with any other flag
                                    // is in neither list and is not shown.
                                    List<WQSJCX_BBBW_MOD2> list556bq = listbb.FindAll(o => o.G3ChaxunBZ == "bq");
                                    List<WQSJCX_BBBW_MOD2> list556lj = listbb.FindAll(o => o.G3ChaxunBZ == "lj");
                                    // The two code names differ only in their _bq and _lj
                                    // suffixes, and each is looked up in its own list.
                                    WQSJCX_BBBW_MOD2 modjsxssdye_bq = list556bq.Find(o => o.JDG3SJKZDMC == "xxwlqyjmsdse_bq");
                                    WQSJCX_BBBW_MOD2 modjsxssdye_lj = list556lj.Find(o => o.JDG3SJKZDMC == "xxwlqyjmsdse_lj");

                                    if (modjsxssdye_bq != null)
                                    {
                                        String s = modjsxssdye_bq.JDInnerText;
                                        if (s != null)
                                        {
                                            // Row 17 takes the current-period value in column 3
                                            // and the cumulative value in column 4. A missing item
                                            // or a null text leaves the cell as it was.
                                            this.fpSpread1.ActiveSheet.Cells[17, 3].Text = s.ToString();
                                        }
                                    }

                                    if (modjsxssdye_lj != null)
                                    {
                                        String s = modjsxssdye_lj.JDInnerText;
                                        if (s != null)
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[17, 4].Text = s.ToString();
                                        }
                                    }

                                    // The same pattern fills row 28 from a second pair of code
                                    // names.
                                    WQSJCX_BBBW_MOD2 modasnpje_xxwlqyjmsdse_bq = list556bq.Find(o => o.JDG3SJKZDMC == "asnpje_xxwlqyjmsdse_bq");
                                    WQSJCX_BBBW_MOD2 modasnpje_xxwlqyjmsdse_lj = list556lj.Find(o => o.JDG3SJKZDMC == "asnpje_xxwlqyjmsdse_lj");

                                    if (modasnpje_xxwlqyjmsdse_bq != null)
                                    {
                                        String s = modasnpje_xxwlqyjmsdse_bq.JDInnerText;
                                        if (s != null)
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[28, 3].Text = s.ToString();
                                        }
                                    }

                                    if (modasnpje_xxwlqyjmsdse_lj != null)
                                    {
                                        String s = modasnpje_xxwlqyjmsdse_lj.JDInnerText;
                                        if (s != null)
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[28, 4].Text = s.ToString();
                                        }
                                    }

                                    //是否属于小型微利企业
                                    string SFYSDXMB = list556bq.Find(o => o.JDZWMC == "是否属于小型微利企业：").JDInnerText;

                                    // Y maps to 1 and N to 0. Any other value also maps to 1.
                                    if (SFYSDXMB.ToString() == "Y")
                                    {
                                        // To reach this test, the item labelled "是否属于小型微利企业：" must
                                        // be in the bq list with a non-null text. Otherwise, Find
                                        // or ToString throws, the catch runs, and rows 7 to 38 are
                                        // not filled. The cell gets an integer Value, not text.
                                        this.fpSpread1.ActiveSheet.Cells[39, 3].Value = 1;
                                    }
                                    else if (SFYSDXMB.ToString() == "N")
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[39, 3].Value = 0;
                                    }
                                    else
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[39, 3].Value = 1;
                                    }

                                    // The row label in column 1 plus a full-width colon is matched
                                    // against each item's label. A label with surrounding spaces
                                    // or a half-width colon finds nothing, and that row keeps its
                                    // text. The row labelled "减:减免所得税额（请填附表3）" is skipped, so its
                                    // cells are not loaded here. Rows 17 and 28 are filled by code
                                    // name above and may be filled again here if their label
                                    // matches.
                                    for (int i = 7; i <= 31; i++)
                                    {
                                        // For example, a row whose column 1 reads abc looks up
                                        // items labelled "abc：" in both lists. List.Find stops at
                                        // the first match, so when a label appears twice, the
                                        // first item is shown.
                                        String valuexmmc = this.fpSpread1.ActiveSheet.Cells[i, 1].Text.Trim();
                                        if (valuexmmc != "减:减免所得税额（请填附表3）")
                                        {
                                            WQSJCX_BBBW_MOD2 mod556bq = list556bq.Find(o => o.JDZWMC == valuexmmc + "：");
                                            WQSJCX_BBBW_MOD2 mod556lj = list556lj.Find(o => o.JDZWMC == valuexmmc + "：");
                                            if (mod556bq != null)
                                            {
                                                String value = mod556bq.JDInnerText;
                                                if (value != null)
                                                {
                                                    // The current-period value goes into column 3 of the
                                                    // same row whose label matched.
                                                    this.fpSpread1.ActiveSheet.Cells[i, 3].Text = value.ToString();
                                                }
                                            }

                                            if (mod556lj != null)
                                            {
                                                String value = mod556lj.JDInnerText;
                                                if (value != null)
                                                {
                                                    // The cumulative value goes into column 4 of that
                                                    // row.
                                                    this.fpSpread1.ActiveSheet.Cells[i, 4].Text = value.ToString();
                                                }
                                            }
                                        }

                                    }

                                    // These rows are matched on the column 2 label with no colon
                                    // appended.
                                    for (int i = 33; i <= 38; i++)
                                    {
                                        // For example, row 33 with label abc in column 2 looks up
                                        // "abc" exactly, with no colon added, and fills columns 3
                                        // and 4 like the rows above.
                                        String valuexmmc = this.fpSpread1.ActiveSheet.Cells[i, 2].Text.Trim();

                                        WQSJCX_BBBW_MOD2 mod556bq = list556bq.Find(o => o.JDZWMC == valuexmmc);
                                        WQSJCX_BBBW_MOD2 mod556lj = list556lj.Find(o => o.JDZWMC == valuexmmc);

                                        if (mod556bq != null)
                                        {
                                            String value = mod556bq.JDInnerText;
                                            if (value != null)
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[i, 3].Text = value.ToString();
                                            }
                                        }

                                        if (mod556lj != null)
                                        {
                                            String value = mod556lj.JDInnerText;
                                            if (value != null)
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[i, 4].Text = value.ToString();
                                            }
                                        }
                                    }



                                }
                            }
                        }
                    }

                    // Report 516 does not use Find on the entry list. It walks every entry
                    // instead.
                    if (inBDH == 516)
                    {
                        if (wQSJCX_JD_MOD_List != null)
                        {
                            // Every returned report numbered 516 is applied in turn, so when more
                            // than one is returned, the last one's values remain.
                            for (int i = 0; i < wQSJCX_JD_MOD_List.Count; i++)
                            {
                                int inbdh = wQSJCX_JD_MOD_List[i].BDH;
                                if (inbdh == 516)
                                {
                                    // These are the labelled items of this entry. An entry with a
                                    // null list is skipped.
                                    listbb = wQSJCX_JD_MOD_List[i].WqsjcxbbbwList2;
                                    if (listbb != null)
                                    {
                                        // The items "跨省总机构行政区域", "预缴方式", "企业类型", "小型微利企业" and
                                        // "科技型中小企业" must all be present. If any is missing, the
                                        // JDInnerText read throws and the outer catch ends the
                                        // fill before rows 7–28.
                                        this.fpSpread1.ActiveSheet.Cells[2, 3].Text = listbb.Find(o => o.JDZWMC == "跨省总机构行政区域").JDInnerText;

                                        String s = listbb.Find(o => o.JDZWMC == "预缴方式").JDInnerText;
                                        // "0", "1" and "2" select list index 0, 1 or 2. Any other
                                        // value selects index 0.
                                        if (s.ToString() == "0")
                                        {
                                            // The cell gets an integer Value rather than text.
                                            this.fpSpread1.ActiveSheet.Cells[3, 1].Value = 0;
                                        }
                                        else if (s.ToString() == "1")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[3, 1].Value = 1;
                                        }
                                        else if (s.ToString() == "2")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[3, 1].Value = 2;
                                        }
                                        else
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[3, 1].Value = 0;
                                        }

                                        //企业类型
                                        String qylx = listbb.Find(o => o.JDZWMC == "企业类型").JDInnerText;
                                        // "企业类型" follows the same rule: "0", "1" and "2" give 0, 1
                                        // and 2, and anything else gives 0. A null text makes
                                        // ToString throw.
                                        if (qylx.ToString() == "0")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[4, 1].Value = 0;
                                        }
                                        else if (qylx.ToString() == "1")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[4, 1].Value = 1;
                                        }
                                        else if (qylx.ToString() == "2")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[4, 1].Value = 2;
                                        }
                                        else
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[4, 1].Value = 0;
                                        }

                                        //是否小型微利企业
                                        String xxwlqy = listbb.Find(o => o.JDZWMC == "小型微利企业").JDInnerText;
                                        // This form stores the reverse of 510: Y maps to 0 and N
                                        // to 1. Any other value maps to 0.
                                        if (xxwlqy.ToString() == "Y")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[35, 5].Value = 0;
                                        }
                                        else if (xxwlqy.ToString() == "N")
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[35, 5].Value = 1;
                                        }
                                        else
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[35, 5].Value = 0;
                                        }

                                        String kjxzxqy = listbb.Find(o => o.JDZWMC == "科技型中小企业").JDInnerText;
                                        // Y maps to 0 and N to 1. Any other value maps to 0.
                                        if (kjxzxqy.ToString() == "Y")
                                        {

                                            this.fpSpread1.ActiveSheet.Cells[30, 3].Value = 0;

                                        }
                                        else if (kjxzxqy.ToString() == "N")
                                        {

                                            this.fpSpread1.ActiveSheet.Cells[30, 3].Value = 1;

                                        }
                                        else
                                        {

                                            this.fpSpread1.ActiveSheet.Cells[30, 3].Value = 0;


                                        }


                                        // Rows 7–21 match on the column 1 label and rows 23–28 on
                                        // the column 2 label, with no colon. Both write to column
                                        // 6, and row 22 is not touched.
                                        for (int l = 7; l <= 21; l++)
                                        {
                                            // For example, row 7 with label abc in column 1 looks
                                            // up an item labelled exactly "abc" and writes its
                                            // text into row 7, column 6. No colon is appended on
                                            // this form.
                                            String valuexmmc = this.fpSpread1.ActiveSheet.Cells[l, 1].Text.Trim();
                                            WQSJCX_BBBW_MOD2 modg3sjkzdmc = listbb.Find(o => o.JDZWMC == valuexmmc);
                                            if (modg3sjkzdmc != null)
                                            {
                                                String value = modg3sjkzdmc.JDInnerText;
                                                if (value != null)
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[l, 6].Text = value.ToString();
                                                }
                                            }
                                        }



                                        for (int l = 23; l <= 28; l++)
                                        {
                                            // Rows 23 to 28 take their label from column 2
                                            // instead, and still write into column 6.
                                            String valuexmmc = this.fpSpread1.ActiveSheet.Cells[l, 2].Text.Trim();
                                            WQSJCX_BBBW_MOD2 modg3sjkzdmc = listbb.Find(o => o.JDZWMC == valuexmmc);
                                            if (modg3sjkzdmc != null)
                                            {
                                                String value = modg3sjkzdmc.JDInnerText;
                                                if (value != null)
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[l, 6].Text = value.ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }


                    // Report 580 fills most values into column 9, with a few fields elsewhere on
                    // the sheet.
                    if (inBDH == 580)
                    {
                        if (wQSJCX_JD_MOD_List != null)
                        {
                            jd = wQSJCX_JD_MOD_List.Find(o => o.BDH == inBDH);
                            if (jd != null)
                            {
                                listbb = jd.WqsjcxbbbwList2;

                                if (listbb != null)
                                {
                                    // Two values are placed by code name: rows 15 and 18 in column
                                    // 9.
                                    WQSJCX_BBBW_MOD2 modg3sjkzdmc_asrze_yssdl = listbb.Find(o => o.JDG3SJKZDMC == "asrze_yssdl");
                                    // These items are matched by code name in JDG3SJKZDMC, not by
                                    // label, so these two rows fill even if the template label
                                    // differs from the item label.
                                    WQSJCX_BBBW_MOD2 modg3sjkzdmc_acbfy_yssdl = listbb.Find(o => o.JDG3SJKZDMC == "acbfy_yssdl");
                                    if (modg3sjkzdmc_asrze_yssdl != null)
                                    {
                                        String s = modg3sjkzdmc_asrze_yssdl.JDInnerText;
                                        if (s != null)
                                        {
                                            // Row 15 takes asrze_yssdl, and row 18 below takes
                                            // acbfy_yssdl. A missing item or a null text leaves
                                            // the cell as it was.
                                            this.fpSpread1.ActiveSheet.Cells[15, 9].Text = s.ToString();
                                        }
                                    }

                                    if (modg3sjkzdmc_acbfy_yssdl != null)
                                    {
                                        String s = modg3sjkzdmc_acbfy_yssdl.JDInnerText;
                                        if (s != null)
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[18, 9].Text = s.ToString();
                                        }
                                    }

                                    // The item "是否属于小型微利企业：" must be present, or the read throws
                                    // and the outer catch ends the fill. Y maps to 1. N and any
                                    // other value map to 0.
                                    String SFYSDXMB = listbb.Find(o => o.JDZWMC == "是否属于小型微利企业：").JDInnerText;
                                    if (SFYSDXMB.ToString() == "Y")
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[28, 5].Value = 1;
                                    }
                                    else if (SFYSDXMB.ToString() == "N")
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[28, 5].Value = 0;
                                    }
                                    else
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[28, 5].Value = 0;
                                    }
                                    // Only code "1" shows "工业". Every other code, a null value or
                                    // a missing item shows "其他".
                                    WQSJCX_BBBW_MOD2 modhysz = listbb.Find(o => o.JDZWMC == "所属行业：");
                                    // A missing item is handled here without throwing, unlike the
                                    // items read above with a direct Find.
                                    if (modhysz != null)
                                    {

                                        // This second Find repeats the search, so it returns the
                                        // same item as modhysz.
                                        String hysz = listbb.Find(o => o.JDZWMC == "所属行业：").JDInnerText;
                                        if (hysz != null)
                                        {
                                            if (hysz.ToString() == "1")
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[29, 4].Text = "工业";
                                            }
                                            else if (hysz.ToString() == "9")
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[29, 4].Text = "其他";
                                            }
                                            else
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[29, 4].Text = "其他";
                                            }
                                        }
                                        else
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[29, 4].Text = "其他";
                                        }
                                    }
                                    else
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[29, 4].Text = "其他";
                                    }
                                    // The items "从业人数：" and "资产总额（万元）：" must also be present, or
                                    // the read throws.
                                    String cym = listbb.Find(o => o.JDZWMC == "从业人数：").JDInnerText;
                                    // A null text leaves row 29, column 9 as it was. A missing
                                    // item has already thrown on the Find just above.
                                    if (cym != null)
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[29, 9].Text = cym.ToString();
                                    }
                                    String zczedw = listbb.Find(o => o.JDZWMC == "资产总额（万元）：").JDInnerText;
                                    if (zczedw != null)
                                    {
                                        // Row 30, column 4 takes the text of the item labelled
                                        // "资产总额（万元）：".
                                        this.fpSpread1.ActiveSheet.Cells[30, 4].Text = zczedw.ToString();
                                    }

                                    // Y maps to 1. N, any other value, an empty value or a missing
                                    // item map to 0.
                                    WQSJCX_BBBW_MOD2 modGUOJIAXIANZHIYUJINZHIHANGYE = listbb.Find(o => o.JDZWMC == "国家限制和禁止行业");
                                    if (modGUOJIAXIANZHIYUJINZHIHANGYE != null)
                                    {
                                        string GUOJIAXIANZHIYUJINZHIHANGYE = modGUOJIAXIANZHIYUJINZHIHANGYE.JDInnerText;
                                        if (!string.IsNullOrEmpty(GUOJIAXIANZHIYUJINZHIHANGYE))
                                        {
                                            if (GUOJIAXIANZHIYUJINZHIHANGYE.ToString() == "Y")
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[30, 9].Value = 1;
                                            }
                                            else if (GUOJIAXIANZHIYUJINZHIHANGYE.ToString() == "N")
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[30, 9].Value = 0;
                                            }
                                            else
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[30, 9].Value = 0;
                                            }
                                        }
                                        else
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[30, 9].Value = 0;
                                        }

                                    }
                                    else
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[30, 9].Value = 0;
                                    }
                                    // Rows 6–25 match the column 1 label plus a full-width colon
                                    // and fill column 9. The row labelled "税务机关核定的应税所得率（%）" is
                                    // skipped.
                                    for (int c = 6; c <= 25; c++)
                                    {
                                        // For example, row 6 with label abc looks up "abc：" with a
                                        // full-width colon and writes column 9 of row 6. Rows 15
                                        // and 18, filled by code name above, can be filled again
                                        // here if their label matches.
                                        String valuexmmc = this.fpSpread1.ActiveSheet.Cells[c, 1].Text.Trim();
                                        if (valuexmmc != "税务机关核定的应税所得率（%）")
                                        {
                                            WQSJCX_BBBW_MOD2 modg3sjkzdmc = listbb.Find(o => o.JDZWMC == valuexmmc + "：");
                                            if (modg3sjkzdmc != null)
                                            {
                                                String value = modg3sjkzdmc.JDInnerText;
                                                if (value != null)
                                                {
                                                    this.fpSpread1.ActiveSheet.Cells[c, 9].Text = value.ToString();
                                                }
                                            }
                                        }
                                    }

                                    // Row 27 alone is matched on the BylineBJ field against the
                                    // column 0 text, not on the item label.
                                    for (int k = 27; k <= 27; k++)
                                    {
                                        // Row 27 looks up the item whose BylineBJ equals the
                                        // column 0 text and fills column 9 from it.
                                        String valuexmmc = this.fpSpread1.ActiveSheet.Cells[k, 0].Text.Trim();
                                        WQSJCX_BBBW_MOD2 moddm = listbb.Find(o => o.BylineBJ == valuexmmc);
                                        if (moddm != null)
                                        {
                                            String value = moddm.JDInnerText;
                                            if (value != null)
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[k, 9].Text = value.ToString();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }


                    // Report 581 fills column 4 by label and fills a few selection cells by code.
                    if (inBDH == 581)
                    {
                        if (wQSJCX_JD_MOD_List != null)
                        {
                            jd = wQSJCX_JD_MOD_List.Find(o => o.BDH == inBDH);
                            if (jd != null)
                            {
                                listbb = jd.WqsjcxbbbwList2;

                                if (listbb != null)
                                {


                                    // The three listed codes select indexes 0, 1 and 2. Any other
                                    // code selects 0. The item "核定征收方式" must exist, and so must
                                    // "小型微利企业" below, or the read throws.
                                    String HDZSFS = listbb.Find(o => o.JDZWMC == "核定征收方式").JDInnerText;
                                    if (HDZSFS.ToString() == "403")
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[3, 1].Value = 0;
                                    }
                                    else if (HDZSFS.ToString() == "404")
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[3, 1].Value = 1;
                                    }
                                    else if (HDZSFS.ToString() == "402")
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[3, 1].Value = 2;
                                    }
                                    else
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[3, 1].Value = 0;
                                    }
                                    //是否小型微利企业
                                    String xxwlqy = listbb.Find(o => o.JDZWMC == "小型微利企业").JDInnerText;
                                    // Y maps to 0 and N to 1. Any other value maps to 0.
                                    if (xxwlqy.ToString() == "Y")
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[25, 3].Value = 0;
                                    }
                                    else if (xxwlqy.ToString() == "N")
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[25, 3].Value = 1;
                                    }
                                    else
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[25, 3].Value = 0;
                                    }
                                    // This form's label reads "国家限制或禁止行业", which differs from the
                                    // 580 form's "国家限制和禁止行业". Y maps to 0. N, any other value,
                                    // null or a missing item map to 1.
                                    WQSJCX_BBBW_MOD2 xzjzhyNode = listbb.Find(o => o.JDZWMC == "国家限制或禁止行业");
                                    if (xzjzhyNode != null)
                                    {
                                        String GUOJIAXIANZHIYUJINZHIHANGYE = listbb.Find(o => o.JDZWMC == "国家限制或禁止行业").JDInnerText;
                                        if (GUOJIAXIANZHIYUJINZHIHANGYE != null)
                                        {
                                            if (GUOJIAXIANZHIYUJINZHIHANGYE.ToString() == "Y")
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[25, 1].Value = 0;
                                            }
                                            else if (GUOJIAXIANZHIYUJINZHIHANGYE.ToString() == "N")
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[25, 1].Value = 1;
                                            }
                                            else
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[25, 1].Value = 1;
                                            }
                                        }
                                        else
                                        {
                                            this.fpSpread1.ActiveSheet.Cells[25, 1].Value = 1;
                                        }
                                    }
                                    else
                                    {
                                        this.fpSpread1.ActiveSheet.Cells[25, 1].Value = 1;
                                    }

                                    String name = this.fpSpread1.ActiveSheet.Cells[21, 1].Text.Trim();

                                    // Rows 5–21 match the column 1 label with no colon and fill
                                    // column 4. Row 17 is skipped, so it keeps its existing text.
                                    for (int k = 5; k <= 21; k++)
                                    {
                                        if (k == 17)
                                        {
                                            continue;
                                        }
                                        String valuexmmc = this.fpSpread1.ActiveSheet.Cells[k, 1].Text.Trim();
                                        // For example, row 5 with label abc looks up "abc"
                                        // exactly, with no colon, and writes column 4 of row 5.
                                        WQSJCX_BBBW_MOD2 modg3sjkzdmc = listbb.Find(o => o.JDZWMC == valuexmmc);
                                        if (modg3sjkzdmc != null)
                                        {
                                            String value = modg3sjkzdmc.JDInnerText;
                                            if (value != null)
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[k, 4].Text = value.ToString();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Report 1208 was queried with the "fjsf" flag set above.
                    if (inBDH == 1208)
                    {
                        if (wQSJCX_JD_MOD_List != null)
                        {
                            jd = wQSJCX_JD_MOD_List.Find(o => o.BDH == inBDH);
                            if (jd != null)
                            {
                                listbb = jd.WqsjcxbbbwList2;

                                if (listbb != null)
                                {
                                    // Items are split by the BylineBJ value into the three
                                    // surcharges. Each surcharge fills its own sheet row.
                                    var listcws = listbb.FindAll(o => o.BylineBJ == "城维税");
                                    var listjyfj = listbb.FindAll(o => o.BylineBJ == "教育费附加");
                                    var listdfjyfj = listbb.FindAll(o => o.BylineBJ == "地方教育费附加");
                                    // Columns 2–22 of header row 9 give a code. The code plus
                                    // "_bzjssrhsd" is matched against JDG3SJKZDMC. Row 10 takes
                                    // 城维税, row 11 地方教育费附加 and row 12 教育费附加, in that order.
                                    for (int i = 2; i <= 22; i++)
                                    {
                                        // For example, a header text xyz in row 9, column i looks
                                        // up "xyz_bzjssrhsd" in each of the three lists and fills
                                        // rows 10, 11 and 12 of the same column. An empty header
                                        // cell looks up "_bzjssrhsd".
                                        WQSJCX_BBBW_MOD2 mod;
                                        String value;
                                        String valuexmmc = this.fpSpread1.ActiveSheet.Cells[9, i].Text.Trim();
                                        mod = listcws.Find(o => o.JDG3SJKZDMC == valuexmmc + "_bzjssrhsd");
                                        if (mod != null)
                                        {
                                            value = mod.JDInnerText;
                                            if (value != null)
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[10, i].Text = value.ToString();
                                            }
                                        }

                                        mod = listdfjyfj.Find(o => o.JDG3SJKZDMC == valuexmmc + "_bzjssrhsd");
                                        if (mod != null)
                                        {
                                            value = mod.JDInnerText;
                                            if (value != null)
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[11, i].Text = value.ToString();
                                            }
                                        }

                                        mod = listjyfj.Find(o => o.JDG3SJKZDMC == valuexmmc + "_bzjssrhsd");
                                        if (mod != null)
                                        {
                                            value = mod.JDInnerText;
                                            if (value != null)
                                            {
                                                this.fpSpread1.ActiveSheet.Cells[12, i].Text = value.ToString();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }




                    // Report 924 matches the balance sheet list Cwbb_zcfzbList by label. The two
                    // sides of each row are looked up separately.
                    if (inBDH == 924)
                    {
                        if (wQSJCX_JD_MOD_List != null)
                        {
                            jd = wQSJCX_JD_MOD_List.Find(o => o.BDH == inBDH);
                            if (jd != null)
                            {
                                listZCFZB = jd.Cwbb_zcfzbList;
                                if (listbb != null)
                                {

                                    // Balance sheet rows 6–45. The asset side is matched on the
                                    // column 0 label and the liability/equity side on the column 4
                                    // label. Both labels have full-width parentheses turned into
                                    // half-width ones before matching.
                                    for (int k = 6; k <= 45; k++)
                                    {
                                        // For example, a label "A（B）" becomes "A(B)" before it is
                                        // compared with XmmcZC, so the item must be named with
                                        // half-width parentheses to match.
                                        String cellColumnA = sheet.Cells[k, 0].Text.Trim().Replace("（", "(").Replace("）", ")");
                                        String cellColumnB = sheet.Cells[k, 4].Text.Trim().Replace("（", "(").Replace("）", ")");
                                        //资产表
                                        if (!string.IsNullOrEmpty(cellColumnA) && cellColumnA != "--")
                                        {
                                            // Empty labels and the exact text "--" are not looked
                                            // up, so blank rows and marker rows do not pick up an
                                            // item.
                                            WQSJCX_BBBW_MOD_CWBB_Zcfzb mod = listZCFZB.Find(o => o.XmmcZC == cellColumnA);
                                            if (mod != null)
                                            {
                                                // Financial statement cells are guarded by "--", not
                                                // by a single "-". A negative amount shown with one
                                                // minus sign is therefore overwritten here.
                                                if (!sheet.Cells[k, 2].Text.Contains("--"))
                                                {
                                                    // Column 2 takes QMYE_ZC and column 3 takes NCYE_ZC,
                                                    // the two amounts on the left-hand side.
                                                    sheet.Cells[k, 2].Text = mod.QMYE_ZC.ToString();
                                                }
                                                if (!sheet.Cells[k, 3].Text.Contains("--"))
                                                {
                                                    sheet.Cells[k, 3].Text = mod.NCYE_ZC.ToString();
                                                }
                                            }
                                        }
                                        if (!string.IsNullOrEmpty(cellColumnB) && cellColumnB != "--")
                                        {
                                            // The right-hand label in column 4 is matched against
                                            // XmmcFZheSYZQY, a separate name field, and fills
                                            // columns 6 and 7.
                                            WQSJCX_BBBW_MOD_CWBB_Zcfzb mod = listZCFZB.Find(o => o.XmmcFZheSYZQY == cellColumnB);
                                            if (mod != null)
                                            {
                                                if (!sheet.Cells[k, 6].Text.Contains("--"))
                                                {
                                                    sheet.Cells[k, 6].Text = mod.QMYE_QY.ToString();
                                                }
                                                if (!sheet.Cells[k, 7].Text.Contains("--"))
                                                {
                                                    sheet.Cells[k, 7].Text = mod.NCYE_QY.ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Report 921 reads the income statement list Cwbb_lrbList.
                    if (inBDH == 921)
                    {
                        if (wQSJCX_JD_MOD_List != null)
                        {
                            jd = wQSJCX_JD_MOD_List.Find(o => o.BDH == inBDH);
                            if (jd != null)
                            {
                                listLRB = jd.Cwbb_lrbList;
                                if (listLRB != null)
                                {
                                    // Row 7 is written without the "--" check and before the loop.
                                    // If the loop finds a matching label for row 7, it writes over
                                    // these values.
                                    WQSJCX_BBBW_MOD_CWBB_Lrb mod7 = listLRB.Find(o => o.HMC == "税金及附加");
                                    if (mod7 != null)
                                    {
                                        sheet.Cells[7, 2].Text = mod7.BQJE;
                                        sheet.Cells[7, 3].Text = mod7.SQJE_1;
                                    }
                                    // Rows 5–38 take the current amount into column 2 and the
                                    // prior amount into column 3.
                                    for (int k = 5; k <= 38; k++)
                                    {
                                        // For example, row 5 with label "A（B）" looks up HMC
                                        // "A(B)". A match writes BQJE into column 2 and SQJE_1
                                        // into column 3, unless those cells contain "--".
                                        String valuexmmc = sheet.Cells[k, 0].Text.Trim().Replace("（", "(").Replace("）", ")");
                                        if (!string.IsNullOrEmpty(valuexmmc) && valuexmmc != "--")
                                        {
                                            WQSJCX_BBBW_MOD_CWBB_Lrb mod = listLRB.Find(o => o.HMC == valuexmmc);
                                            if (mod != null)
                                            {
                                                if (!sheet.Cells[k, 2].Text.Contains("--"))
                                                {
                                                    sheet.Cells[k, 2].Text = mod.BQJE.ToString();
                                                }
                                                if (!sheet.Cells[k, 3].Text.Contains("--"))
                                                {
                                                    sheet.Cells[k, 3].Text = mod.SQJE_1.ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Report 923 reads the cash flow list Cwbb_xjllbList and matches on its Xmmc
                    // field.
                    if (inBDH == 923)
                    {
                        if (wQSJCX_JD_MOD_List != null)
                        {
                            jd = wQSJCX_JD_MOD_List.Find(o => o.BDH == inBDH);
                            if (jd != null)
                            {
                                listXJLLB = jd.Cwbb_xjllbList;
                                if (listXJLLB != null)
                                {
                                    // Rows 6–42 follow the same label matching as the income
                                    // statement.
                                    for (int k = 6; k <= 42; k++)
                                    {
                                        String valuexmmc = sheet.Cells[k, 0].Text.Trim().Replace("（", "(").Replace("）", ")");
                                        if (!string.IsNullOrEmpty(valuexmmc) && valuexmmc != "--")
                                        {
                                            WQSJCX_BBBW_MOD_CWBB_Xjllb mod = listXJLLB.Find(o => o.Xmmc == valuexmmc);
                                            if (mod != null)
                                            {
                                                if (!sheet.Cells[k, 2].Text.Contains("--"))
                                                {
                                                    sheet.Cells[k, 2].Text = mod.BQJE.ToString();
                                                }
                                                if (!sheet.Cells[k, 3].Text.Contains("--"))
                                                {
                                                    sheet.Cells[k, 3].Text = mod.SQJE_1.ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Report 913 reads the same kind of balance sheet list as 924, but over rows 6
                    // to 36.
                    if (inBDH == 913)
                    {
                        if (wQSJCX_JD_MOD_List != null)
                        {
                            jd = wQSJCX_JD_MOD_List.Find(o => o.BDH == inBDH);
                            if (jd != null)
                            {
                                listZCFZB = jd.Cwbb_zcfzbList;
                                if (listbb != null)
                                {
                                    // Monthly, quarterly and annual filings map the same rows
                                    // 6–36. For any other value of yjn, nothing is written.
                                    if (yjn == "month" || yjn == "season")
                                    {

                                        // The month-and-season branch and the year branch below
                                        // write the same four fields, QMYE_ZC, NCYE_ZC, QMYE_QY
                                        // and NCYE_QY, so the period flag only decides whether
                                        // anything is written.
                                        for (int k = 6; k <= 36; k++)
                                        {
                                            String cellColumnA = sheet.Cells[k, 0].Text.Trim().Replace("（", "(").Replace("）", ")");
                                            String cellColumnB = sheet.Cells[k, 4].Text.Trim().Replace("（", "(").Replace("）", ")");
                                            //资产表
                                            if (!string.IsNullOrEmpty(cellColumnA) && cellColumnA != "--")
                                            {
                                                WQSJCX_BBBW_MOD_CWBB_Zcfzb mod = listZCFZB.Find(o => o.XmmcZC == cellColumnA);
                                                if (mod != null)
                                                {
                                                    if (!sheet.Cells[k, 2].Text.Contains("--"))
                                                    {
                                                        sheet.Cells[k, 2].Text = mod.QMYE_ZC.ToString();
                                                    }
                                                    if (!sheet.Cells[k, 3].Text.Contains("--"))
                                                    {
                                                        sheet.Cells[k, 3].Text = mod.NCYE_ZC.ToString();
                                                    }
                                                }
                                            }
                                            if (!string.IsNullOrEmpty(cellColumnB) && cellColumnB != "--")
                                            {
                                                WQSJCX_BBBW_MOD_CWBB_Zcfzb mod = listZCFZB.Find(o => o.XmmcFZheSYZQY == cellColumnB);
                                                if (mod != null)
                                                {
                                                    if (!sheet.Cells[k, 6].Text.Contains("--"))
                                                    {
                                                        sheet.Cells[k, 6].Text = mod.QMYE_QY.ToString();
                                                    }
                                                    if (!sheet.Cells[k, 7].Text.Contains("--"))
                                                    {
                                                        sheet.Cells[k, 7].Text = mod.NCYE_QY.ToString();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (yjn == "year")
                                    {
                                        for (int k = 6; k <= 36; k++)
                                        {
                                            String cellColumnA = sheet.Cells[k, 0].Text.Trim().Replace("（", "(").Replace("）", ")");
                                            String cellColumnB = sheet.Cells[k, 4].Text.Trim().Replace("（", "(").Replace("）", ")");
                                            //资产表
                                            if (!string.IsNullOrEmpty(cellColumnA) && cellColumnA != "--")
                                            {
                                                WQSJCX_BBBW_MOD_CWBB_Zcfzb mod = listZCFZB.Find(o => o.XmmcZC == cellColumnA);
                                                if (mod != null)
                                                {
                                                    if (!sheet.Cells[k, 2].Text.Contains("--"))
                                                    {
                                                        sheet.Cells[k, 2].Text = mod.QMYE_ZC.ToString();
                                                    }
                                                    if (!sheet.Cells[k, 3].Text.Contains("--"))
                                                    {
                                                        sheet.Cells[k, 3].Text = mod.NCYE_ZC.ToString();
                                                    }
                                                }
                                            }
                                            if (!string.IsNullOrEmpty(cellColumnB) && cellColumnB != "--")
                                            {
                                                WQSJCX_BBBW_MOD_CWBB_Zcfzb mod = listZCFZB.Find(o => o.XmmcFZheSYZQY == cellColumnB);
                                                if (mod != null)
                                                {
                                                    if (!sheet.Cells[k, 6].Text.Contains("--"))
                                                    {
                                                        sheet.Cells[k, 6].Text = mod.QMYE_QY.ToString();
                                                    }
                                                    if (!sheet.Cells[k, 7].Text.Contains("--"))
                                                    {
                                                        sheet.Cells[k, 7].Text = mod.NCYE_QY.ToString();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }


                    // Report 911 reads the income statement list but uses different amount fields
                    // from report 921: BNLJJE, BYJE and SNJE.
                    if (inBDH == 911)
                    {
                        if (wQSJCX_JD_MOD_List != null)
                        {
                            jd = wQSJCX_JD_MOD_List.Find(o => o.BDH == inBDH);
                            if (jd != null)
                            {
                                listLRB = jd.Cwbb_lrbList;
                                if (listLRB != null)
                                {
                                    // Monthly and quarterly filings put the period amount in
                                    // column 3. Annual filings put the prior-year amount there.
                                    // Column 2 always holds the year-to-date amount.
                                    if (yjn == "month" || yjn == "season")
                                    {
                                        // Rows 23, 24, 25, 34 and 36 are placed by fixed label and
                                        // written without the "--" check. These labels contain an
                                        // en dash, which the sheet label normalisation below does
                                        // not produce.
                                        WQSJCX_BBBW_MOD_CWBB_Lrb mod23 =
                                            listLRB.Find(o => o.HMC == "其中:利息费用(收入以–填列)");
                                        // The row 24 label in this fixed lookup keeps a full-width
                                        // colon, which the loop's label normalisation would turn
                                        // into a half-width one.
                                        if (mod23 != null)
                                        {
                                            // These values are written with no check, but the loop
                                            // below can still replace them if a normalised row
                                            // label matches an item's Hmc.
                                            sheet.Cells[23, 2].Text = mod23.BNLJJE;
                                            sheet.Cells[23, 3].Text = mod23.BYJE;
                                        }
                                        WQSJCX_BBBW_MOD_CWBB_Lrb mod24 =
                                            listLRB.Find(o => o.HMC == "加：投资收益(亏损以–填列)");
                                        if (mod24 != null)
                                        {
                                            sheet.Cells[24, 2].Text = mod24.BNLJJE;
                                            sheet.Cells[24, 3].Text = mod24.BYJE;
                                        }

                                        WQSJCX_BBBW_MOD_CWBB_Lrb mod25 =
                                            listLRB.Find(o => o.HMC == "二、营业利润(亏损以–号填列)");
                                        if (mod25 != null)
                                        {

                                            sheet.Cells[25, 2].Text = mod25.BNLJJE;
                                            sheet.Cells[25, 3].Text = mod25.BYJE;
                                        }
                                        WQSJCX_BBBW_MOD_CWBB_Lrb mod34 =
                                            listLRB.Find(o => o.HMC == "三、利润总额(亏损总额以–号填列)");

                                        if (mod34 != null)
                                        {

                                            sheet.Cells[34, 2].Text = mod34.BNLJJE;
                                            sheet.Cells[34, 3].Text = mod34.BYJE;
                                        }

                                        WQSJCX_BBBW_MOD_CWBB_Lrb mod36 = listLRB.Find(o => o.HMC == "四、净利润(净亏损以–号填列)");

                                        if (mod36 != null)
                                        {
                                            sheet.Cells[36, 2].Text = mod36.BNLJJE;
                                            sheet.Cells[36, 3].Text = mod36.BYJE;
                                        }
                                        // Before matching, row labels also turn a full-width colon
                                        // into a half-width one and drop curly quotes. The loop
                                        // matches on the Hmc field, while the fixed rows above
                                        // match on HMC.
                                        for (int k = 5; k <= 38; k++)
                                        {
                                            // For example, a label "加：A（B）" becomes "加:A(B)"
                                            // before the lookup, and a label wrapped in curly
                                            // quotes loses them.
                                            String xmmc = sheet.Cells[k, 0].Text.Trim().Replace("（", "(").Replace("）", ")").Replace("：", ":").Replace("“", "").Replace("”", "");
                                            if (!string.IsNullOrEmpty(xmmc) && xmmc != "--")
                                            {
                                                WQSJCX_BBBW_MOD_CWBB_Lrb mod = listLRB.Find(o => o.Hmc == xmmc);
                                                if (mod != null)
                                                {
                                                    if (!sheet.Cells[k, 2].Text.Contains("--"))
                                                    {
                                                        // For monthly and quarterly filings, BNLJJE goes
                                                        // into column 2 and BYJE into column 3.
                                                        sheet.Cells[k, 2].Text = mod.BNLJJE.ToString();
                                                    }
                                                    if (!sheet.Cells[k, 3].Text.Contains("--"))
                                                    {
                                                        sheet.Cells[k, 3].Text = mod.BYJE.ToString();
                                                    }
                                                }
                                            }

                                        }


                                    }
                                    else if (yjn == "year")
                                    {
                                        // For an annual filing, the same five fixed rows take SNJE
                                        // in column 3 instead of BYJE.
                                        WQSJCX_BBBW_MOD_CWBB_Lrb mod23 =
                                            listLRB.Find(o => o.HMC == "其中:利息费用(收入以–填列)");
                                        if (mod23 != null)
                                        {
                                            sheet.Cells[23, 2].Text = mod23.BNLJJE;
                                            sheet.Cells[23, 3].Text = mod23.SNJE;
                                        }
                                        WQSJCX_BBBW_MOD_CWBB_Lrb mod24 =
                                            listLRB.Find(o => o.HMC == "加：投资收益(亏损以–填列)");
                                        if (mod24 != null)
                                        {
                                            sheet.Cells[24, 2].Text = mod24.BNLJJE;
                                            sheet.Cells[24, 3].Text = mod24.SNJE;
                                        }

                                        WQSJCX_BBBW_MOD_CWBB_Lrb mod25 =
                                            listLRB.Find(o => o.HMC == "二、营业利润(亏损以–号填列)");
                                        if (mod25 != null)
                                        {

                                            sheet.Cells[25, 2].Text = mod25.BNLJJE;
                                            sheet.Cells[25, 3].Text = mod25.SNJE;
                                        }
                                        WQSJCX_BBBW_MOD_CWBB_Lrb mod34 =
                                            listLRB.Find(o => o.HMC == "三、利润总额(亏损总额以–号填列)");

                                        if (mod34 != null)
                                        {

                                            sheet.Cells[34, 2].Text = mod34.BNLJJE;
                                            sheet.Cells[34, 3].Text = mod34.SNJE;
                                        }

                                        WQSJCX_BBBW_MOD_CWBB_Lrb mod36 = listLRB.Find(o => o.HMC == "四、净利润(净亏损以–号填列)");

                                        if (mod36 != null)
                                        {
                                            sheet.Cells[36, 2].Text = mod36.BNLJJE;
                                            sheet.Cells[36, 3].Text = mod36.SNJE;
                                        }
                                        for (int k = 5; k <= 38; k++)
                                        {
                                            // This uses the same normalisation as the monthly
                                            // branch, so the same template rows match in both.
                                            String xmmc = sheet.Cells[k, 0].Text.Trim().Replace("（", "(").Replace("）", ")").Replace("：", ":").Replace("“", "").Replace("”", "");
                                            if (!string.IsNullOrEmpty(xmmc) && xmmc != "--")
                                            {
                                                WQSJCX_BBBW_MOD_CWBB_Lrb mod = listLRB.Find(o => o.Hmc == xmmc);
                                                if (mod != null)
                                                {
                                                    if (!sheet.Cells[k, 2].Text.Contains("--"))
                                                    {
                                                        sheet.Cells[k, 2].Text = mod.BNLJJE.ToString();
                                                    }
                                                    if (!sheet.Cells[k, 3].Text.Contains("--"))
                                                    {
                                                        sheet.Cells[k, 3].Text = mod.SNJE.ToString();
                                                    }
                                                }
                                            }

                                        }


                                    }
                                }
                            }
                        }
                    }

                    // Report 912 reads the cash flow list like 923, but uses BNLJJE, BYJE and SNJE
                    // rather than BQJE and SQJE_1.
                    if (inBDH == 912)
                    {
                        if (wQSJCX_JD_MOD_List != null)
                        {
                            jd = wQSJCX_JD_MOD_List.Find(o => o.BDH == inBDH);
                            if (jd != null)
                            {
                                listXJLLB = jd.Cwbb_xjllbList;
                                if (listXJLLB != null)
                                {
                                    // Monthly and quarterly filings fill column 3 with the period
                                    // amount. Annual filings fill it with the prior-year amount.
                                    if (yjn == "month" || yjn == "season")
                                    {
                                        // For example, row 6 with label "A（B）" looks up Xmmc
                                        // "A(B)" and writes BNLJJE into column 2 and BYJE into
                                        // column 3.
                                        for (int k = 6; k <= 42; k++)
                                        {
                                            String valuexmmc = sheet.Cells[k, 0].Text.Trim().Replace("（", "(").Replace("）", ")");
                                            if (!string.IsNullOrEmpty(valuexmmc) && valuexmmc != "--")
                                            {
                                                WQSJCX_BBBW_MOD_CWBB_Xjllb mod = listXJLLB.Find(o => o.Xmmc == valuexmmc);
                                                if (mod != null)
                                                {
                                                    if (!sheet.Cells[k, 2].Text.Contains("--"))
                                                    {
                                                        sheet.Cells[k, 2].Text = mod.BNLJJE.ToString();
                                                    }
                                                    if (!sheet.Cells[k, 3].Text.Contains("--"))
                                                    {
                                                        sheet.Cells[k, 3].Text = mod.BYJE.ToString();
                                                    }
                                                }
                                            }
                                        }


                                    }
                                    else if (yjn == "year")
                                    {
                                        // For an annual filing, column 3 takes SNJE instead of
                                        // BYJE.
                                        for (int k = 6; k <= 42; k++)
                                        {
                                            String valuexmmc = sheet.Cells[k, 0].Text.Trim().Replace("（", "(").Replace("）", ")");
                                            if (!string.IsNullOrEmpty(valuexmmc) && valuexmmc != "--")
                                            {
                                                WQSJCX_BBBW_MOD_CWBB_Xjllb mod = listXJLLB.Find(o => o.Xmmc == valuexmmc);
                                                if (mod != null)
                                                {
                                                    if (!sheet.Cells[k, 2].Text.Contains("--"))
                                                    {
                                                        sheet.Cells[k, 2].Text = mod.BNLJJE.ToString();
                                                    }
                                                    if (!sheet.Cells[k, 3].Text.Contains("--"))
                                                    {
                                                        sheet.Cells[k, 3].Text = mod.SNJE.ToString();
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }


                    if (inBDH == 934)
                    {
                        if (wQSJCX_JD_MOD_List != null)
                        {
                            jd = wQSJCX_JD_MOD_List.Find(o => o.BDH == inBDH);
                            if (jd != null)
                            {
                                listbb = jd.WqsjcxbbbwList2;
                                if (listbb != null)
                                {

                                }
                            }
                        }
                    }

                    if (inBDH == 931)
                    {
                        if (wQSJCX_JD_MOD_List != null)
                        {
                            jd = wQSJCX_JD_MOD_List.Find(o => o.BDH == inBDH);
                            if (jd != null)
                            {
                                listbb = jd.WqsjcxbbbwList2;
                                if (listbb != null)
                                {

                                }
                            }
                        }
                    }

                    if (inBDH == 933)
                    {
                        if (wQSJCX_JD_MOD_List != null)
                        {
                            jd = wQSJCX_JD_MOD_List.Find(o => o.BDH == inBDH);
                            if (jd != null)
                            {
                                listbb = jd.WqsjcxbbbwList2;
                                if (listbb != null)
                                {
                                }
                            }
                        }
                    }

                    if (inBDH == 944)
                    {
                        if (wQSJCX_JD_MOD_List != null)
                        {
                            jd = wQSJCX_JD_MOD_List.Find(o => o.BDH == inBDH);
                            if (jd != null)
                            {
                                listbb = jd.WqsjcxbbbwList2;
                                if (listbb != null)
                                {
                                }
                            }
                        }
                    }

                    if (inBDH == 941)
                    {
                        if (wQSJCX_JD_MOD_List != null)
                        {
                            jd = wQSJCX_JD_MOD_List.Find(o => o.BDH == inBDH);
                            if (jd != null)
                            {
                                listbb = jd.WqsjcxbbbwList2;
                                if (listbb != null)
                                {
                                }
                            }
                        }
                    }

                    if (inBDH == 943)
                    {
                        if (wQSJCX_JD_MOD_List != null)
                        {
                            jd = wQSJCX_JD_MOD_List.Find(o => o.BDH == inBDH);
                            if (jd != null)
                            {
                                listbb = jd.WqsjcxbbbwList2;
                                if (listbb != null)
                                {
                                }
                            }
                        }
                    }

                    if (inBDH == 954)
                    {
                        if (wQSJCX_JD_MOD_List != null)
                        {
                            jd = wQSJCX_JD_MOD_List.Find(o => o.BDH == inBDH);
                            if (jd != null)
                            {
                                listbb = jd.WqsjcxbbbwList2;
                                if (listbb != null)
                                {

                                }
                            }
                        }
                    }

                    if (inBDH == 951)
                    {
                        if (wQSJCX_JD_MOD_List != null)
                        {
                            jd = wQSJCX_JD_MOD_List.Find(o => o.BDH == inBDH);
                            if (jd != null)
                            {
                                listbb = jd.WqsjcxbbbwList2;
                                if (listbb != null)
                                {

                                }
                            }
                        }
                    }

                    if (inBDH == 953)
                    {
                        if (wQSJCX_JD_MOD_List != null)
                        {
                            jd = wQSJCX_JD_MOD_List.Find(o => o.BDH == inBDH);
                            if (jd != null)
                            {
                                listbb = jd.WqsjcxbbbwList2;
                                if (listbb != null)
                                {

                                }
                            }
                        }
                    }

                    if (inBDH == 963)
                    {
                        if (wQSJCX_JD_MOD_List != null)
                        {
                            jd = wQSJCX_JD_MOD_List.Find(o => o.BDH == inBDH);
                            if (jd != null)
                            {
                                listbb = jd.WqsjcxbbbwList2;
                                if (listbb != null)
                                {

                                }
                            }
                        }
                    }

                    if (inBDH == 961)
                    {
                        if (wQSJCX_JD_MOD_List != null)
                        {
                            jd = wQSJCX_JD_MOD_List.Find(o => o.BDH == inBDH);
                            if (jd != null)
                            {
                                listbb = jd.WqsjcxbbbwList2;
                                if (listbb != null)
                                {

                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Every failure in the method, including a missing XML node or a missing labelled
                // item, ends here. The rows filled before the failure stay on the sheet.
                Log.Error(ex);
            }

        }
    }
}
