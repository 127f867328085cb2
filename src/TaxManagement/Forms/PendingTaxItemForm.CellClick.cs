/*
 * Reacts to clicks on the change-item sheet in fpSpread1. A column 1 click sets up one row. The
 * item picker writes the item into column 1 and stores its code, DM and edit type in form fields
 * and column 10. BGDJ_CSH.XML is then reloaded, its approval details are copied into columns 6 to
 * 9, and a branch keyed on the item code either fills the current value in column 2 or warns and
 * stops. A final step sets column 3's colour and lock from the edit type, and a later column 3
 * click reads the same form fields, so it depends on a column 1 pick having run first.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxManagement.BLL;
using System.Xml;
using System.IO;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class PendingTaxItemForm : Form
    {
        /// <summary>
        /// Handles clicks on the item rows, which run from row 4 to RowCount - 2. With RowCount 20
        /// that is rows 4 to 18, so the first four rows and the last row never react. A click in
        /// column 1 picks the item to change and fills in its current value. A click in column 3
        /// picks the new value for dropdown items. Column 2 holds the current value, columns 6 to 9
        /// hold details from bgcxDJPzjgxxVO, and column 10 holds the edit type.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {

            #region  xml读取专用部分

            //中间变量
            string ls_kzzt = "";
            

            #endregion

            //变更项目栏
            if (e.Column == 1 && (e.Row >= 4 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2))
            {

                // Cancelling this picker leaves the row and every form field untouched.
                // CodeName.EditType drives what follows: "3" gives a date cell, "2" a locked cell
                // filled from a picker, and anything else free text.
                CodeListForm comLst = new CodeListForm("DM_SWBG_XMLX", "BGXM");
                // ShowDialog returns only after the picker closes, and CodeName is read only when
                // the result is OK. Name, EditType, DM and Code of the chosen entry are each
                // turned into text with ToString, so every later step compares strings.
                if (comLst.ShowDialog() == DialogResult.OK)
                {
                    #region 复制、型号、备注清空

                    //显示代码包含名称的信息
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = comLst.CodeName.Name.ToString() + "                                                                                     ~" + comLst.CodeName.EditType.ToString() + "                  |" + comLst.CodeName.DM.ToString();
                    // Column 1 text holds the name, a long run of spaces, "~" plus the edit type,
                    // more spaces, then "|" plus DM. The column 3 branch relies on the "~" to
                    // recover the name. The Tag keeps the bare item code.
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = comLst.CodeName.Code.ToString();

                    // Bgxm_Dm selects the branch below. Bghxm_Dm names the code list opened from
                    // column 3.
                    Bgxm_Dm = comLst.CodeName.Code.ToString();//变更项目

                    // Blanks the current value so the previous item's value does not remain when
                    // the branch below finds nothing. Items with no branch keep this empty text.
                    // Only Text is cleared here; Tag changes only where a branch sets it.
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = "";
                    // DM, not Code, is stored here. Code goes to Bgxm_Dm and the column 1 Tag,
                    // while DM is the list name passed to CodeListForm when column 3 is clicked,
                    // so the two values are kept apart.
                    Bghxm_Dm = comLst.CodeName.DM.ToString();

                    // The new value is cleared before the cell type changes, so text entered for
                    // the previous item is not carried into a cell of another type.
                    fpSpread1.ActiveSheet.Cells[e.Row, 3].Text = "";
                    // ls_EditType is a form field, read again by the lock step at the end of this
                    // branch and by the column 3 branch. Example: an item with EditType "2" sets
                    // ls_EditType to "2", so column 3 ends locked, and a later column 3 click
                    // opens a code list.
                    ls_EditType = comLst.CodeName.EditType.ToString();//变更类型

                    // Keeps the edit type with this row, since ls_EditType holds only the latest
                    // pick across all rows.
                    fpSpread1.ActiveSheet.Cells[e.Row, 10].Text = ls_EditType;

                    //日期类型，不能输入中文
                    if (ls_EditType == "3")
                    {
                        // The cell type is replaced on every pick, so a row switched from a date
                        // item back to a text item gets a plain text cell again.
                        DateTimeCellType dtypeTime = new DateTimeCellType();
                        // DateTimeCellType limits column 3 to date input, so a type "3" item
                        // cannot take free text.
                        fpSpread1.ActiveSheet.Cells[e.Row, 3].CellType = dtypeTime;//通过这种方式设置单元格中的单元格类型
                    }
                    else
                    {
                        // Every type other than "3" gets a text cell, type "2" included. For "2"
                        // the final step locks this cell, so its value arrives only through the
                        // picker opened from column 3.
                        TextCellType ttyp = new TextCellType();
                        fpSpread1.ActiveSheet.Cells[e.Row, 3].CellType = ttyp;
                    }

                    // A fresh XmlDocument on each pick means nothing from an earlier load is kept.
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    // The snapshot is read from disk on every pick, so changes to the file apply
                    // without restarting. XmlResolver is null, so no external DTD or entity is
                    // fetched while loading. A missing or malformed file throws out of this
                    // handler after column 1, the item fields and column 10 have already been
                    // updated.
                    xmldoc.Load(Path.Combine(Application.StartupPath, "TaxManagement\\BGDJ_CSH.XML"));
                    // The root is taken whatever its name. Every lookup below calls
                    // GetElementsByTagName on this root or on nodes under it, so bgcxDJSwdjbxxVO
                    // and bgcxDJPzjgxxVO nodes are found at any depth.
                    XmlElement rootSwdjbxxVO = xmldoc.DocumentElement;
                    // Most items read from bgcxDJSwdjbxxVO nodes. The approval-related items 004,
                    // 005 and 007 to 012 read from bgcxDJPzjgxxVO nodes.
                    XmlNodeList swdjbxx = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                    
                    //课征主体
                    foreach (XmlNode xmlnode in swdjbxx)
                    {
                        // GetElementsByTagName searches all descendants, not only direct children.
                        // The Count == 1 rule used throughout treats a field that is absent, or
                        // that appears more than once under the node, as missing.
                        XmlNodeList kzzt = ((XmlElement)xmlnode).GetElementsByTagName("kzztdjlxDm");//课征主体
                        if (kzzt.Count == 1)
                        {
                            // Only 1110 and 1120 set ls_kzzt; any other code leaves it as "". It
                            // is never reset inside the loop, so one matching node among several
                            // is enough to block the items below. ls_kzzt starts as "" on every
                            // click, so the result never carries over from an earlier click.
                            if (kzzt[0].InnerText == "1110" || kzzt[0].InnerText == "1120")
                            {
                                // Example: one bgcxDJSwdjbxxVO node holding kzztdjlxDm 1120 sets
                                // ls_kzzt to "1120". Picking 002 afterwards shows the warning and
                                // returns before column 2 is filled.
                                ls_kzzt = kzzt[0].InnerText;//1110单位纳税人、1120个体工商户

                            }
                        }
                    }

                    //纳税人识别码
                    XmlNodeList pzjgxx0 = rootSwdjbxxVO.GetElementsByTagName("bgcxDJPzjgxxVO");
                    // Columns 6 to 9 are refreshed on every pick, whatever the item. With several
                    // bgcxDJPzjgxxVO nodes, the last one with a single match wins. With none, the
                    // cells keep their earlier text.
                    foreach (XmlNode xmlnode in pzjgxx0)
                    {
                        // These detail loops have no else, so a node whose zzhm is absent or
                        // repeated does not blank column 6. Example: if the only approval node
                        // lacks zzhm, column 6 keeps the text from the row's previous pick.
                        XmlNodeList xzqhDm = ((XmlElement)xmlnode).GetElementsByTagName("zzhm");
                        if (xzqhDm.Count == 1)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = xzqhDm[0].InnerText;//纳税人识别码
                        }

                    }

                    //批准设立机关类型
                    XmlNodeList pzjgxx1 = rootSwdjbxxVO.GetElementsByTagName("bgcxDJPzjgxxVO");
                    // The same node list is fetched again for each column; the loops differ only
                    // in the field name and the target column.
                    foreach (XmlNode xmlnode in pzjgxx1)
                    {

                        // This reads pzsljglxdm with a lower-case d. Item 004 below reads
                        // pzsljglxDm, and XML names are case-sensitive, so the two lookups match
                        // different elements.
                        XmlNodeList pzsljgdm = ((XmlElement)xmlnode).GetElementsByTagName("pzsljglxdm");
                        if (pzsljgdm.Count == 1)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = pzsljgdm[0].InnerText;
                        }
                    }

                    //批准设立机关名称
                    XmlNodeList pzjgxx2 = rootSwdjbxxVO.GetElementsByTagName("bgcxDJPzjgxxVO");
                    foreach (XmlNode xmlnode in pzjgxx2)
                    {
                        // Column 8 receives pzsljgmc, the same field that item 005 shows as its
                        // current value.
                        XmlNodeList pzsljgmc = ((XmlElement)xmlnode).GetElementsByTagName("pzsljgmc");
                        if (pzsljgmc.Count == 1)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 8].Text = pzsljgmc[0].InnerText;
                        }
                    }

                    //批准设立机关统一社会信用代码
                    XmlNodeList pzjgxx3 = rootSwdjbxxVO.GetElementsByTagName("bgcxDJPzjgxxVO");
                    foreach (XmlNode xmlnode in pzjgxx3)
                    {

                        // Column 9 receives pzjguuid. No item branch below reads this field.
                        XmlNodeList pzsljgtydm = ((XmlElement)xmlnode).GetElementsByTagName("pzjguuid");
                        if (pzsljgtydm.Count == 1)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 9].Text = pzsljgtydm[0].InnerText;
                        }
                    }
                    #endregion
                    

                    #region


                    // Items in this list lock column 3 and leave ls_kzzt_tmp as it is here; every
                    // other item unlocks column 3 and resets the flag to "N". This lock only lasts
                    // when a branch below returns early. Otherwise the block after the branches
                    // sets Locked on column 3 again from ls_EditType. So a listed item that is not
                    // blocked ends up with column 3 locked only when its edit type is "2".
                    if (Bgxm_Dm != "002" && Bgxm_Dm != "003" && Bgxm_Dm != "005" && Bgxm_Dm != "006" && Bgxm_Dm != "011"
                        && Bgxm_Dm != "012"  && Bgxm_Dm != "029" && Bgxm_Dm != "030" && Bgxm_Dm != "031")
                    {
                        // ls_kzzt_tmp is a form field shared with the column 3 branch. "N" sends
                        // the next column 3 click to the code list instead of repeating a warning.
                        ls_kzzt_tmp = "N";
                        // This branch runs only when e.Column is 1, so e.Column + 2 is column 3
                        // and every e.Column + 1 below is column 2.
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 2].Locked = false;
                    }
                    else
                    {
                        // Each listed item has a taxpayer-type check in its branch below. Items
                        // 013 and 032 also have that check but are not listed, so they lock column
                        // 3 themselves before returning.
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 2].Locked = true;
                    }
                    //002 纳税人名称
                    if (Bgxm_Dm == "002")
                    { 
                        //若课征主体为1110或1120，则提示不能变更
                        if (ls_kzzt != "" && ls_kzzt != null)
                        {
                            // Blanked with one space, matching how missing values are shown in the
                            // branches below.
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            // The same check repeats in every blocked item: 002, 003, 005, 006,
                            // 011, 012, 013, 029, 030, 031 and 032. Setting ls_kzzt_tmp to "Y"
                            // makes a later click on column 3 repeat the warning instead of
                            // opening a picker.
                            MessageEx.ShowWarnMsg("系统提示：\r\n当课征主体为“单位纳税人”和“个体工商户”时,不能选择变更纳税人名称！");
                            ls_kzzt_tmp = "Y";
                            // The early return leaves column 1, columns 6 to 10 and the already
                            // cleared column 3 as updated for the blocked item, and skips the
                            // colour and lock step at the end.
                            return;
                        }


                        XmlNodeList nsrmc = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        // Every fill loop follows this pattern. Each node overwrites the cell, so
                        // with several nodes the last one decides. A node whose field is absent or
                        // repeated writes a single space. With no nodes at all, the cell keeps the
                        // "" set by the column 2 reset above.
                        foreach (XmlNode xmlnode in nsrmc)
                        {
                            // The lookup searches only inside this bgcxDJSwdjbxxVO node, so an
                            // nsrmc found elsewhere in the snapshot is not counted toward the
                            // single-match rule.
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("nsrmc");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }

                    }
                    //003 登记注册类型变更
                    else if (Bgxm_Dm == "003")
                    {
                        //若课征主体为1110或1120，则提示不能变更
                        if (ls_kzzt != "" && ls_kzzt != null)
                        {
                            // Items 002 and 003 blank column 2 but leave its Tag as it is. The
                            // later blocked items also clear the Tag before returning.
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            MessageEx.ShowWarnMsg("系统提示：\r\n当课征主体为“单位纳税人”和“个体工商户”时,不能选择变更登记注册类型！");
                            ls_kzzt_tmp = "Y";
                            return;
                        }

                        // 003 is joined to 002 by else if, while the remaining items use separate
                        // ifs. Both forms behave the same because Bgxm_Dm matches at most one
                        // code.
                        XmlNodeList djzt = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in djzt)
                        {
                            // djzclxDm holds the registration-type code.
                            // TS_SX_CodeToText.TS_DM_DJZCLX on the next line gives the text shown.
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("djzclxDm");
                            if (zqmc.Count == 1)
                            {
                                // Coded items show the name in Text and keep the raw code in Tag,
                                // so the code is kept even though the cell only shows the name.
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = TS_SX_CodeToText.TS_DM_DJZCLX(zqmc[0].InnerText);
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = zqmc[0].InnerText;
                            }
                            else
                            {
                                // The else writes a space but leaves Tag unchanged, so a code set
                                // by an earlier node, or by the row's previous item, stays in Tag.
                                // The same holds in every coded branch below.
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }

                    //004 批准设立机关类型
                    if (Bgxm_Dm == "004")
                    {
                        // Item 004 has no taxpayer-type check, so it fills column 2 whatever
                        // ls_kzzt holds.
                        XmlNodeList pzsljglx = rootSwdjbxxVO.GetElementsByTagName("bgcxDJPzjgxxVO");
                        foreach (XmlNode xmlnode in pzsljglx)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("pzsljglxDm");
                            if (zqmc.Count == 1)
                            {
                                // TS_SX_CodeToText.TS_DM_GBDJ_DM_PZSLJG turns the
                                // approval-authority type code into display text, and Tag keeps
                                // the code itself.
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = TS_SX_CodeToText.TS_DM_GBDJ_DM_PZSLJG(zqmc[0].InnerText);
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }

                    //005 批准设立机关名称
                    if (Bgxm_Dm == "005")
                    {
                        //若课征主体为1110或1120，则提示不能变更
                        if (ls_kzzt != "" && ls_kzzt != null)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            MessageEx.ShowWarnMsg("系统提示：\r\n当课征主体为“单位纳税人”和“个体工商户”时,不能选择变更批准设立机关！");
                            ls_kzzt_tmp = "Y";
                            // Clearing Tag before returning keeps a code left by the row's
                            // previous item out of column 2.
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column+1].Tag = "";
                            return;
                        }

                        // Item 005 shows pzsljgmc as plain text with no Tag. This is the same
                        // value copied into column 8 at the top.
                        XmlNodeList pzsljgxx = rootSwdjbxxVO.GetElementsByTagName("bgcxDJPzjgxxVO");
                        foreach (XmlNode xmlnode in pzsljgxx)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("pzsljgmc");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }

                    //006 批准设立机关统一社会信用代码
                    if (Bgxm_Dm == "006")
                    {
                        //若课征主体为1110或1120，则提示不能变更
                        if (ls_kzzt != "" && ls_kzzt != null)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            MessageEx.ShowWarnMsg("系统提示：\r\n当课征主体为“单位纳税人”和“个体工商户”时,不能选择变更组织机构代码！");
                            ls_kzzt_tmp = "Y";
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column+1].Tag = "";
                            return;
                        }

                        // Item 006 reads zzjgDm from bgcxDJSwdjbxxVO, not from the approval node
                        // used by 005 and 007.
                        XmlNodeList zzhm = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in zzhm)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("zzjgDm");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }

                    //007 组织机构代码变更
                    if (Bgxm_Dm == "007")
                    {
                        // Item 007 reads pzzmhwjh from the approval node. This field is not among
                        // those copied into columns 6 to 9.
                        XmlNodeList pzjgxx = rootSwdjbxxVO.GetElementsByTagName("bgcxDJPzjgxxVO");
                        foreach (XmlNode xmlnode in pzjgxx)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("pzzmhwjh");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }

                    //008 殡葬服务许可证有效期起始日期
                    if (Bgxm_Dm == "008")
                    {
                        // Items 008, 009 and 010 copy kyslrq, scjyqxq and scjyqxz as raw text.
                        // Column 2 gets no date conversion, even when column 3 became a date cell
                        // for edit type "3".
                        XmlNodeList pzjgxx = rootSwdjbxxVO.GetElementsByTagName("bgcxDJPzjgxxVO");
                        foreach (XmlNode xmlnode in pzjgxx)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("kyslrq");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //009 殡葬服务许可证到期起始日期
                    if (Bgxm_Dm == "009")
                    {

                        XmlNodeList pzjgxx = rootSwdjbxxVO.GetElementsByTagName("bgcxDJPzjgxxVO");
                        foreach (XmlNode xmlnode in pzjgxx)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("scjyqxq");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //010 殡葬服务许可证到期止日期
                    if (Bgxm_Dm == "010")
                    {

                        XmlNodeList pzjgxx = rootSwdjbxxVO.GetElementsByTagName("bgcxDJPzjgxxVO");
                        foreach (XmlNode xmlnode in pzjgxx)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("scjyqxz");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //011 证照名称
                    if (Bgxm_Dm == "011")
                    {
                        //若课征主体为1110或1120，则提示不能变更
                        if (ls_kzzt != "" && ls_kzzt != null)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            MessageEx.ShowWarnMsg("系统提示：\r\n当课征主体为“单位纳税人”和“个体工商户”时,不能选择变更证照名称！");
                            ls_kzzt_tmp = "Y";
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column+1].Tag = "";
                            return;
                        }

                        // Item 011 turns zzlxDm into display text with TS_DM_GBDJ_DM_ZZMC and
                        // keeps the code in Tag.
                        XmlNodeList pzjgxx = rootSwdjbxxVO.GetElementsByTagName("bgcxDJPzjgxxVO");
                        foreach (XmlNode xmlnode in pzjgxx)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("zzlxDm");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = TS_SX_CodeToText.TS_DM_GBDJ_DM_ZZMC(zqmc[0].InnerText);
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                        

                    }

                    //012 证照号码
                    if (Bgxm_Dm == "012")
                    {
                        //若课征主体为1110或1120，则提示不能变更
                        if (ls_kzzt != "" && ls_kzzt != null)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            MessageEx.ShowWarnMsg("系统提示：\r\n当课征主体为“单位纳税人”和“个体工商户”时,不能选择变更证照号码！");
                            ls_kzzt_tmp = "Y";
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = "";
                            return;
                        }


                        XmlNodeList pzjgxx = rootSwdjbxxVO.GetElementsByTagName("bgcxDJPzjgxxVO");
                        foreach (XmlNode xmlnode in pzjgxx)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("zzhm");
                            if (zqmc.Count == 1)
                            {
                                // For 012 this reads the same zzhm field that was copied into
                                // column 6 at the top.
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }

                    //013 注册地址
                    if (Bgxm_Dm == "013")
                    {
                        //若课征主体为1110或1120，则提示不能变更
                        if (ls_kzzt != "" && ls_kzzt != null)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            // Item 013 is not in the lock list above, so column 3 was unlocked
                            // there. This line locks it again, because the return skips the final
                            // lock step.
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 2].Locked = true;
                            MessageEx.ShowWarnMsg("系统提示：\r\n当课征主体为“单位纳税人”和“个体工商户”时,不能选择变更注册地址！");
                            ls_kzzt_tmp = "Y";
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = "";
                            return;
                        }

                        // Item 013 copies zcdz as plain text. Items 014 and 015 below read zcdyzbm
                        // and zcdlxdh the same way, with no taxpayer-type check.
                        XmlNodeList zcdz = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in zcdz)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("zcdz");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //014 注册地址邮政编码
                    if (Bgxm_Dm == "014")
                    {
                        XmlNodeList zcdz = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in zcdz)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("zcdyzbm");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }

                    //015 注册地址联系电话
                    if (Bgxm_Dm == "015")
                    {
                        XmlNodeList zcdz = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in zcdz)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("zcdlxdh");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //016  生产经营地址
                    if (Bgxm_Dm == "016")
                    {
                        // The result of ShowWarnMsg is not read, so filling continues whatever the
                        // user does with the message. The same holds for items 036, 042 and 103.
                        MessageEx.ShowWarnMsg("系统提示：\r\n是否变更“经营地邮政编码”、“经营地联系电话”、“如纳税人处于特别纳税调整调查阶段，不允许进行生产经营地址的变更”");
                        // Item 016 fills scjydz after the message. Items 017 and 018 read
                        // scjydyzbm and scjydlxdh with no message.
                        XmlNodeList zcdz = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in zcdz)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("scjydz");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //017 生产经营地址邮政编码
                    if (Bgxm_Dm == "017")
                    {
                        XmlNodeList zcdz = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in zcdz)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("scjydyzbm");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //018 生产经营地址联系电话
                    if (Bgxm_Dm == "018")
                    {
                        XmlNodeList zcdz = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in zcdz)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("scjydlxdh");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //019 核算方式
                    if (Bgxm_Dm == "019")
                    {
                        // Item 019 turns hsfsDm into text with TS_DM_GBDJ_DM_HSFS and keeps the
                        // code in Tag.
                        XmlNodeList scjydz = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in scjydz)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("hsfsDm");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = TS_SX_CodeToText.TS_DM_GBDJ_DM_HSFS(zqmc[0].InnerText);
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }

                    }
                    //020 从业人数
                    if (Bgxm_Dm == "020")
                    {
                        XmlNodeList cyrs = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        // Column 2 is already "" from the reset above. This writes a single space
                        // instead when no snapshot node exists, so for 020 the cell is never left
                        // as "".
                        if (cyrs.Count == 0) fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";//每进一个，为防止上一个残留，先置空一下
                        foreach (XmlNode xmlnode in cyrs)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("cyrs");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }

                    }
                    //021 外籍从业人数
                    if (Bgxm_Dm == "021")
                    {
                        // Item 021 copies wjcyrs as text. Unlike 020 it has no extra step for a
                        // missing node, so with no node column 2 keeps the "" from the reset.
                        XmlNodeList wjcyrs = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in wjcyrs)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("wjcyrs");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //022 组织机构类型
                    if (Bgxm_Dm == "022")
                    {
                        // Item 022 maps zzjglxDm with TS_DM_GBDJ_DM_DWXZ and keeps the code in
                        // Tag.
                        XmlNodeList zzjglx = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in zzjglx)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("zzjglxDm");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = TS_SX_CodeToText.TS_DM_GBDJ_DM_DWXZ(zqmc[0].InnerText);
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //023 所属街道
                    if (Bgxm_Dm == "023")
                    {
                        // Items that only write a space have no value in the snapshot, so the
                        // current value shows blank and only the new value is entered.
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                    }
                    //024 国民经济行业
                    if (Bgxm_Dm == "024")
                    {
                        XmlNodeList gmjjhy = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in gmjjhy)
                        {
                            // hyDm is the industry code. The next line uses it to look up a model
                            // whose MC becomes the display text.
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("hyDm");
                            if (zqmc.Count == 1)
                            {
                                // The industry name comes from TS_BB_DM_HYDMMX by code; Tag keeps
                                // the code for the column 3 picker's counterpart.
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = new BLL.TS_BB_DM_HYDMMX().GetModel(zqmc[0].InnerText).MC.ToString();
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //025 从业人数细分
                    if (Bgxm_Dm == "025")
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                    }
                    //028 总机构类型
                    if (Bgxm_Dm == "028")
                    {
                        // Item 028 maps kjzdzzDm with TS_DM_GBDJ_DM_SYKJZD and keeps the code in
                        // Tag.
                        XmlNodeList zjglx = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in zjglx)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("kjzdzzDm");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = TS_SX_CodeToText.TS_DM_GBDJ_DM_SYKJZD(zqmc[0].InnerText);
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //029 经营范围
                    if (Bgxm_Dm == "029")
                    {
                        //若课征主体为1110或1120，则提示不能变更
                        if (ls_kzzt != "" && ls_kzzt != null)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            MessageEx.ShowWarnMsg("系统提示：\r\n当课征主体为“单位纳税人”和“个体工商户”时,不能选择变更经营范围！");
                            ls_kzzt_tmp = "Y";
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column+1].Tag = "";
                            return;
                        }

                        // Item 029 copies jyfw as plain text and sets no Tag.
                        XmlNodeList jyfw = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in jyfw)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("jyfw");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //030 法定代表人（负责人）姓名
                    if (Bgxm_Dm == "030")
                    {
                        //若课征主体为1110或1120，则提示不能变更
                        if (ls_kzzt != "" && ls_kzzt != null)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            MessageEx.ShowWarnMsg("系统提示：\r\n当课征主体为“单位纳税人”和“个体工商户”时,不能选择变更法定代表人（负责人）姓名 ！");
                            ls_kzzt_tmp = "Y";
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = "";
                            return;
                        }

                        XmlNodeList jyfw = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in jyfw)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("fddbrxm");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                                // Item 030 stores the name in Tag as well as in Text.
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //031 法定代表人（负责人）身份证件种类
                    if (Bgxm_Dm == "031")
                    {
                        //若课征主体为1110或1120，则提示不能变更
                        if (ls_kzzt != "" && ls_kzzt != null)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            MessageEx.ShowWarnMsg("系统提示：\r\n当课征主体为“单位纳税人”和“个体工商户”时,不能选择变更法定代表人（负责人）身份证件种类！");
                            ls_kzzt_tmp = "Y";
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = "";
                            return;
                        }

                        // Item 031 maps fddbrsfzjlxDm with TS_DM_SFZJLX. Items 037 and 043 use the
                        // same mapping for their own fields.
                        XmlNodeList jyfw = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in jyfw)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("fddbrsfzjlxDm");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = TS_SX_CodeToText.TS_DM_SFZJLX(zqmc[0].InnerText);
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //032 法定代表人（负责人）身份证件号码
                    if (Bgxm_Dm == "032")
                    {
                        //若课征主体为1110或1120，则提示不能变更
                        if (ls_kzzt != "" && ls_kzzt != null)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            // Like 013, item 032 is outside the lock list, so column 3 is locked
                            // here before the early return.
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 2].Locked = true;
                            MessageEx.ShowWarnMsg("系统提示：\r\n当课征主体为“单位纳税人”和“个体工商户”时,不能选择变更法定代表人（负责人）身份证件号码！");
                            ls_kzzt_tmp = "Y";
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = "";
                            return;
                        }


                        // Item 032 copies fddbrsfzjhm as plain text and sets no Tag.
                        XmlNodeList jyfw = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in jyfw)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("fddbrsfzjhm");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //033 法定代表人（负责人）固定电话
                    if (Bgxm_Dm == "033")
                    {
                        // Items 033, 034 and 035 copy fddbrgddh, fddbryddh and fddbrdzxx as plain
                        // text, with no check and no Tag.
                        XmlNodeList jyfw = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in jyfw)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("fddbrgddh");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //034 法定代表人（负责人）移动电话
                    if (Bgxm_Dm == "034")
                    {
                        XmlNodeList jyfw = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in jyfw)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("fddbryddh");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //035 法定代表人（负责人）电子邮箱
                    if (Bgxm_Dm == "035")
                    {
                        XmlNodeList jyfw = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in jyfw)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("fddbrdzxx");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //036 财务负责人信息
                    if (Bgxm_Dm == "036")
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n是否变更“财务负责人身份证件种类、财务负责人证件号码、财务负责人固定电话、财务负责人移动电话、财务负责人电子邮箱");
                        // After the message, item 036 fills only cwfzrxm. The fields the message
                        // lists belong to items 037 to 041.
                        XmlNodeList cwfzrxx = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in cwfzrxx)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("cwfzrxm");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //037 财务负责人身份证件种类
                    if (Bgxm_Dm == "037")
                    {
                        // Item 037 maps cwfzrsfzjzlDm with TS_DM_SFZJLX and keeps the code in Tag.
                        XmlNodeList cwfzrsfzjzl = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in cwfzrsfzjzl)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("cwfzrsfzjzlDm");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = TS_SX_CodeToText.TS_DM_SFZJLX(zqmc[0].InnerText);
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //038 财务负责人身份证件号码
                    if (Bgxm_Dm == "038")
                    {
                        // Items 038, 039 and 040 copy cwfzrsfzjhm, cwfzrgddh and cwfzryddh as
                        // plain text.
                        XmlNodeList cwfzrsfzjzl = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in cwfzrsfzjzl)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("cwfzrsfzjhm");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //039 财务负责人固定电话
                    if (Bgxm_Dm == "039")
                    {
                        XmlNodeList cwfzrsfzjzl = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in cwfzrsfzjzl)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("cwfzrgddh");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //040 财务负责人移动电话
                    if (Bgxm_Dm == "040")
                    {
                        XmlNodeList cwfzrsfzjzl = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in cwfzrsfzjzl)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("cwfzryddh");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //041 财务负责人电子邮箱
                    if (Bgxm_Dm == "041")
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                    }
                    //042 办税人员信息
                    if (Bgxm_Dm == "042")
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n“是否变更“办税人员身份证件种类、办税人员证件号码、办税人员固定电话、办税人员移动电话、办税人员电子邮箱");
                        // After the message, item 042 fills only bsrxm. The fields the message
                        // lists belong to items 043 to 047.
                        XmlNodeList bsryxx = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in bsryxx)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("bsrxm");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //043 办税人员身份证件种类
                    if (Bgxm_Dm == "043")
                    {
                        // Item 043 maps bsrsfzjzlDm with TS_DM_SFZJLX and keeps the code in Tag.
                        XmlNodeList fzrsfzjzl = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in fzrsfzjzl)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("bsrsfzjzlDm");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = TS_SX_CodeToText.TS_DM_SFZJLX(zqmc[0].InnerText);
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //044 办税人员身份证件号码
                    if (Bgxm_Dm == "044")
                    {
                        XmlNodeList fzrsfzjzl = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in fzrsfzjzl)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("bsrsfzjhm");
                            if (zqmc.Count == 1)
                            {
                                // This branch has no else. A node without exactly one bsrsfzjhm
                                // leaves the cell unchanged, so with no usable node it keeps the
                                // "" from the reset.
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                        }
                    }
                    //045 办税人员固定电话
                    if (Bgxm_Dm == "045")
                    {
                        // Items 045 and 046 copy bsrgddh and bsryddh as plain text, and each has
                        // the usual else that writes a space.
                        XmlNodeList fzrsfzjzl = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in fzrsfzjzl)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("bsrgddh");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //046 办税人员移动电话
                    if (Bgxm_Dm == "046")
                    {
                        XmlNodeList fzrsfzjzl = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in fzrsfzjzl)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("bsryddh");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //047 办税人员电子邮箱
                    if (Bgxm_Dm == "047")
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                    }
                    //048 税务登记证信息
                    if (Bgxm_Dm == "048")
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                    }
                    //049 增值税一般纳税人信息
                    if (Bgxm_Dm == "049")
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                    }
                    //050 是否从事成品油零售经营
                    if (Bgxm_Dm == "050")
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                    }
                    //051 印花税纳税人类型
                    if (Bgxm_Dm == "051")
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                    }
                    //052 注册资本
                    if (Bgxm_Dm == "052")
                    {
                        XmlNodeList wjcyrs = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in wjcyrs)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("zczb");
                            if (zqmc.Count == 1)
                            {
                                // The snapshot text goes through
                                // TS_DataConvert.GetDecimalFromCellText before display, so column
                                // 2 shows the converted form rather than the raw text.
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = TS_DataConvert.GetDecimalFromCellText(zqmc[0].InnerText).ToString();
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //059 自然人投资比例
                    if (Bgxm_Dm == "059")
                    {
                        // Items 059, 060 and 061 copy zrrtzbl, wztzbl and gytzbl as raw text,
                        // without the decimal conversion used for 052.
                        XmlNodeList wjcyrs = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in wjcyrs)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("zrrtzbl");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //060 外资投资比例
                    if (Bgxm_Dm == "060")
                    {
                        XmlNodeList wjcyrs = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in wjcyrs)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("wztzbl");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //061 公有投资比例
                    if (Bgxm_Dm == "061")
                    {
                        XmlNodeList wjcyrs = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in wjcyrs)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("gytzbl");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //062 政府机构类型
                    if (Bgxm_Dm == "062")
                    {
                        // Item 062 maps zfjglxDm with TS_DM_GBDJ_DM_ZFJG and keeps the code in
                        // Tag.
                        XmlNodeList gmjjhy = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in gmjjhy)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("zfjglxDm");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = TS_SX_CodeToText.TS_DM_GBDJ_DM_ZFJG(zqmc[0].InnerText);
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //070 经济性质
                    if (Bgxm_Dm == "070")
                    {
                        // Item 070 maps jdxzDm with TS_DM_JDXZ and keeps the code in Tag.
                        XmlNodeList jjxz = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in jjxz)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("jdxzDm");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = TS_SX_CodeToText.TS_DM_JDXZ(zqmc[0].InnerText);
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //071隶属关系
                    if (Bgxm_Dm == "071")
                    {
                        // Item 071 maps dwlsgxDm with TS_DM_GBDJ_DM_LSGX and keeps the code in
                        // Tag.
                        XmlNodeList hsgx = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in hsgx)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("dwlsgxDm");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = TS_SX_CodeToText.TS_DM_GBDJ_DM_LSGX(zqmc[0].InnerText);
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //072 投资总额
                    if (Bgxm_Dm == "072")
                    {
                        // Item 072 copies tzze as raw text. Unlike 052, the amount is not
                        // converted.
                        XmlNodeList wjcyrs = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in wjcyrs)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("tzze");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //079 管理与经营权属
                    if (Bgxm_Dm == "079")
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                    }
                    //100 投资方信息
                    if (Bgxm_Dm == "100")
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                    }
                    //101 纳入试点纳税人
                    if (Bgxm_Dm == "101")
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                    }
                    //103 投资方信息
                    if (Bgxm_Dm == "103")
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n”是否变更“投资方性质、投资比例、证件种类、证件号码、国籍、地址");
                        // Only the message is shown; none of the investor details it lists are
                        // read from the snapshot.
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                    }
                    //128 纳入复核纳税人
                    if (Bgxm_Dm == "128")
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column+1].Text = " ";
                    }
                    //131 股东港澳台/外籍个人投资者信息
                    if (Bgxm_Dm == "131")
                    {
                        // Item 131 maps gdghlxDm with TS_DM_GBDJ_DM_GDGG and keeps the code in
                        // Tag.
                        XmlNodeList wzhg = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in wzhg)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("gdghlxDm");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = TS_SX_CodeToText.TS_DM_GBDJ_DM_GDGG(zqmc[0].InnerText);
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //132 经营地址行政区划（上市）
                    if (Bgxm_Dm == "132")
                    {
                        // Items 132 and 139 both map through TS_DM_GBDJ_DM_QU, reading
                        // scjydzxzqhszDm and zcdzxzqhszDm respectively.
                        XmlNodeList gmjjhy = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in gmjjhy)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("scjydzxzqhszDm");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = TS_SX_CodeToText.TS_DM_GBDJ_DM_QU(zqmc[0].InnerText);
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //139 注册地址行政区划（上市）
                    if (Bgxm_Dm == "139")
                    {
                        XmlNodeList zcdzxzqh = rootSwdjbxxVO.GetElementsByTagName("bgcxDJSwdjbxxVO");
                        foreach (XmlNode xmlnode in zcdzxzqh)
                        {
                            XmlNodeList zqmc = ((XmlElement)xmlnode).GetElementsByTagName("zcdzxzqhszDm");
                            if (zqmc.Count == 1)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = TS_SX_CodeToText.TS_DM_GBDJ_DM_QU(zqmc[0].InnerText);
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = zqmc[0].InnerText;
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                            }
                        }
                    }
                    //140 分公司信息
                    if (Bgxm_Dm == "140")
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                    }
                    //141 外商投资企业分支机构信息
                    if (Bgxm_Dm == "141")
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                    }
                    //142 USCC
                    if (Bgxm_Dm == "142")
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                    }
                    //143 常设机构信息
                    if (Bgxm_Dm == "143")
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = " ";
                    }
                    #endregion

                    //下拉选择类型时，变更后单元格锁定；其他类型时，变更后单元格置白色并解锁
                    if (ls_EditType == "2")
                    {
                        // Both branches give column 2 the light gray of RGB 238, 238, 238. Only
                        // the other branch whitens column 3, so for type "2" column 3 keeps its
                        // current colour.
                        fpSpread1.ActiveSheet.Cells[e.Row, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        // While locked, column 3 changes only through the picker opened by a
                        // column 3 click.
                        fpSpread1.ActiveSheet.Cells[e.Row, 3].Locked = true;
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, 2].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                        fpSpread1.ActiveSheet.Cells[e.Row, 3].BackColor = System.Drawing.Color.White;
                        // Unlocked, so the user types the new value or, for type "3", enters a
                        // date.
                        fpSpread1.ActiveSheet.Cells[e.Row, 3].Locked = false;
                    }

                }
            }
            // Checked after the column 1 branch, but e.Column can match only one of the two, so
            // each click runs at most one branch.
            if (e.Column == 3 && (e.Row >= 4 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2))
            {
                // Holds the item name used in the warning and starts empty on each click.
                string ls_kzzt_Text = "";
                // ls_kzzt_tmp, ls_EditType, Bgxm_Dm and Bghxm_Dm are form fields set by the most
                // recent item pick, whichever row it was on. This branch acts on that pick, not on
                // anything stored in e.Row itself.
                if (ls_kzzt_tmp == "Y")
                {
                    // Example: if column 1 of the clicked row is empty, the name is "" and the
                    // message ends right after its fixed text.
                    ls_kzzt_Text = fpSpread1.ActiveSheet.Cells[e.Row, 1].Text;
                    // Cuts the item name back out of the display text written by the item picker,
                    // which puts the name before "~". Example: "Name" followed by padding, then
                    // "~2", more padding and "|X", becomes "Name" after Trim. Text without "~"
                    // is used as it is.
                    if (ls_kzzt_Text.IndexOf("~") >= 0)
                        ls_kzzt_Text = ls_kzzt_Text.Substring(0, ls_kzzt_Text.IndexOf("~")).Trim();
                    // Only the message is shown, and column 3 is left unchanged.
                    MessageEx.ShowWarnMsg("系统提示：\r\n当课征主体为“单位纳税人”和“个体工商户”时,不能选择变更" + ls_kzzt_Text + "!");
                }
                else
                {
                    // For edit types other than "2", a column 3 click does nothing here. The value
                    // is entered directly in the unlocked cell, as a date for type "3".
                    if (ls_EditType == "2")
                    {

                        //普通下拉列表选择开启
                        if (Bgxm_Dm != "024")
                        {

                            // Bghxm_Dm, the DM of the last picked item, names the code list, so
                            // the choices match that item. Cancelling leaves the cell as it is.
                            CodeListForm comLst = new CodeListForm(Bghxm_Dm);
                            // Value, not Text, receives the chosen name, and Tag receives its
                            // code, so column 3 carries both, as column 2 does for coded items.
                            if (comLst.ShowDialog() == DialogResult.OK)
                            {
                                // Value shows the name while Tag keeps the code, the same split
                                // used for coded current values in column 2.
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = comLst.CodeName.Name.ToString();
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = comLst.CodeName.Code.ToString();
                            }
                        }
                        //国民经济下拉列表选择开启
                        else
                        {
                            // Item 024 uses frmTS_BB_ComLst_Only with "HYDM" instead of the
                            // generic code list.
                            frmTS_BB_ComLst_Only comLst = new frmTS_BB_ComLst_Only("HYDM", "HYDM");
                            // As with the generic list, cancelling this picker leaves column 3 as
                            // it was.
                            if (comLst.ShowDialog() == DialogResult.OK)
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = comLst.CodeName.Name.ToString();
                                // Tag keeps the chosen industry code, in the same way that column
                                // 2's Tag holds the current hyDm for item 024.
                                fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = comLst.CodeName.Code.ToString();
                            }
                        }

                    }

                }

            }
        }
    }
}
