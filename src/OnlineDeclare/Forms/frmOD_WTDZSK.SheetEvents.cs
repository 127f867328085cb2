/*
 * Handles the events of the entrusted-collection tax form: switching sheets, editing cells,
 * binding the report list and handling keys. A sheet-tab click sets bIsClickSheet, and only then
 * does the next ActiveSheetChanged set toolbar buttons, load the sheet's data and description, and
 * lock declared sheets. Cell changes on the report sheet recompute one amount per row. On the
 * detail sheet they fill relief texts and ratios, look up tax codes in XML returned by Fh,
 * recompute derived columns and write column totals into the second-to-last row. Sheets are told
 * apart by casting their Tag to EnumOD_BB_BXX values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using System.Xml;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_WTDZSK : System.Windows.Forms.Form, Pelbevio.eTax.Common.Interface.IFormState, Pelbevio.eTax.OnlineDeclare.ClassLib.IOD_SB_DeclareState
    {
        #region "声明错误标记"
        /// <summary>
        /// Does its work only when a sheet is active and a tab click has set bIsClickSheet;
        /// otherwise it returns at once. The steps run in a fixed order: toolbar visibility, data
        /// load, table description, locking of declared sheets, then the extra lock driven by
        /// stored declaration records.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null || bIsClickSheet == false)
            {
                return;
            }

            #region "工具条上图标灰显设置"
            // The extract button shows only on the report sheet, and the import button only on the
            // other sheets, so exactly one of the two is visible.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_BB_BXX.委托代征税款报告表)
            {
                tsbExtract.Visible = true;
                tsbImport.Visible = false;
            }
            else
            {
                tsbExtract.Visible = false;
                tsbImport.Visible = true;
            }

            // Adding and deleting lines is allowed on the detail sheet and on the report sheet;
            // every other sheet hides both buttons.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_BB_BXX.委托代征税款明细报告表 || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_BB_BXX.委托代征税款报告表)
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            else
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            // The formula toggle stays visible on every sheet, unlike the buttons set above.
            tsbFormula.Visible = true;
            #endregion

            #region "加载数据"
            // The flag is cleared before loading, so a later sheet change that did not come from a
            // tab click returns early at the top.
            bIsClickSheet = false;
            // The sheet layout is loaded from pubXMLFileLst first, then the declaration data for
            // the sheet identified by its Tag is filled in.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            #endregion

            #region "加载表说明"
            // Shows the description text of the newly active sheet in txtTBSM, keyed by the same
            // Tag value.
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            #endregion


            #region "修改图标灰显状态"

            //--加载后设置是否锁定已申报的表格
            string month = OD_SB_Date.MonthString;
            // Locks sheets already declared for the current month string; the literal 150 is
            // passed as a string exactly as written.
            FpSOperater.DeclareLocked(fpSpread1, 150.ToString(), month);
            #endregion


            #region "报分局企业房产税情形 申报表锁定"
            // The company profile and the period from OD_SB_WTDZSKMonth select the stored
            // declaration records checked below.
            Sys_Comp sys_comp = PublicInfo.Sys_Comp;
            String SSSQ = OD_SB_Date.OD_SB_WTDZSKMonth();
            // Fetches records with SBBZ=1 for this company's tax id and period. Single quotes are
            // doubled so each value stays inside its SQL string literal, and a null value becomes
            // an empty string.
            System.Collections.Generic.IList<OD_SB_SBXX> sbxx = BLLInstance.CreateOD_SB_SBXX().GetModelList("SBBZ= 1 and NSRSBH='" + (sys_comp.NSRSBH ?? "").Replace("'", "''") + "' and  SSSQ='" + (SSSQ ?? "").Replace("'", "''") + "'");
            // Each record with the listed item code calls FxSbztToLock with 1. Several matches
            // call it several times, and no match leaves the sheet as DeclareLocked set it.
            for (int i = 0; i < sbxx.Count; i++)
            {
                if (sbxx[i].ZSXM_DM == "BDA0610130")
                {
                    FxSbztToLock(fpSpread1, 1);
                }
            }
            #endregion
        }

        /// <summary>
        /// Recalculates dependent cells after an edit. The report sheet and the detail sheet have
        /// separate branches, chosen by the active sheet's Tag.
        /// </summary>
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            FarPoint.Win.Spread.SheetView ShtView = fpSpread1.ActiveSheet;
            // Ends any open edit first, so the cell texts read below hold the value just typed and
            // not the pre-edit content.
            fpSpread1.StopCellEditing();

            #region "金额计算"

            decimal JE;
            decimal DJSL;
            decimal JSSE;

            // Report sheet branch: optionally refreshes formulas, then recomputes column 8 of the
            // edited row.
            if ((int)ShtView.Tag == (int)EnumOD_BB_BXX.委托代征税款报告表)
            {
                // When the formula toggle is checked, sheet formulas and the added-line formulas
                // are re-applied before the manual calculation runs.
                if (tsbFormula.Checked)
                {
                    FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)ShtView.Tag);
                    AddLineFormula();
                }

                // The manual calculation runs only when IFCZ returns "N" for the detail sheet; any
                // other answer leaves column 8 alone.
                if (IFCZ((int)EnumOD_BB_BXX.委托代征税款明细报告表) == "N")//不是存在减免税附表
                {
                    if (e != null)
                    {
                        // Edits in columns 0 to 4 do not trigger the calculation; edits in column
                        // 5 or higher do.
                        if (e.Column != 0 && e.Column != 1 && e.Column != 2 && e.Column != 3 && e.Column != 4)
                        {
                            // Only rows 5 to RowCount-7 are treated as data rows. For example,
                            // with 20 rows the calculation covers rows 5 to 13, and header and
                            // footer rows are left untouched.
                            if (e.Row >= 5 && e.Row <= ShtView.RowCount - 7)
                            {
                                JE = OD_DataConvert.GetDecimalFromCellText(ShtView.Cells[e.Row, 5].Text);
                                DJSL = OD_DataConvert.GetDecimalFromCellText(ShtView.Cells[e.Row, 6].Text);
                                JSSE = 0;
                                // Column 8 = column 5 × column 6, rounded to 2 decimals away from
                                // zero. For example, 1000.5 × 0.03 = 30.015 becomes 30.02. If
                                // either factor is 0, the product is skipped and 0 is written.
                                if (JE != 0 && DJSL != 0)
                                {
                                    JSSE = Math.Round(JE * DJSL, 2, MidpointRounding.AwayFromZero);
                                }

                                ShtView.Cells[e.Row, 8].Text = JSSE.ToString();
                            }
                        }
                    }
                }
            }
            #endregion
            #region  YE
            // Detail sheet branch. Everything runs inside one try block, so the first exception is
            // logged and all later steps for this edit are skipped. Cells written before the
            // failure keep their new values.
            if ((int)ShtView.Tag == (int)EnumOD_BB_BXX.委托代征税款明细报告表)
            {
                try
                {
                    #region 小微企业增值税减免
                    if (e != null)
                    {
                        // An edit in any of columns 10 to 25 rescans every data row, rows 4 to
                        // RowCount-3, not only the edited row.
                        if (e.Column >= 10 && e.Column <= 25)
                        {
                            for (int i = 4; i < ShtView.RowCount - 2; i++)
                            {
                                string zsxm = ShtView.Cells[i, 8].Text.Trim();
                                decimal xse = OD_DataConvert.GetDecimalFromCellText(ShtView.Cells[i, 13].Text);
                                decimal ynse = OD_DataConvert.GetDecimalFromCellText(ShtView.Cells[i, 16].Text);
                                // Columns 11 and 12 hold the start and end of the tax period;
                                // their texts are converted to DateTime for the month comparison.
                                DateTime skssqq = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(ShtView.Cells[i, 11].Text));
                                DateTime skssqz = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(ShtView.Cells[i, 12].Text));
                                //所属期跨越月数
                                int months = (skssqz.Year - skssqq.Year) * 12 + skssqz.Month - skssqq.Month;
                                bool sameDay = skssqz == skssqq;

                                // Only rows whose item text in column 8 contains the
                                // value-added-tax name and whose start and end dates differ are
                                // checked.
                                if (zsxm.Contains("增值税") && !sameDay)
                                {
                                    // A result of 0 means both dates fall in the same calendar
                                    // month. Sales in column 13 of at most 100000 then copy the
                                    // payable tax from column 16 into column 19 and write the
                                    // relief text into column 17. A result of 1 matches neither
                                    // branch.
                                    if (months >= 0 && months < 1)
                                    {
                                        //按月申报
                                        if (xse <= 100000)
                                        {
                                            ShtView.Cells[i, 19].Text = ynse.ToString();
                                            ShtView.Cells[i, 17].Text = "0001045301 《财政部 国家税务总局关于暂免征收部分小微企业增值税和营业税的通知》 财税〔2013〕52号";
                                        }
                                    }
                                    else if (months > 1 && months < 3)
                                    {
                                        //按季申报
                                        if (xse <= 300000)
                                        {
                                            ShtView.Cells[i, 19].Text = ynse.ToString();
                                            ShtView.Cells[i, 17].Text = "0001045301 《财政部 国家税务总局关于暂免征收部分小微企业增值税和营业税的通知》 财税〔2013〕52号";
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region 小微企业普惠性政策减免性质及减征比例
                    if (e != null)
                    {
                        // Any edit in column 4 or higher rewrites columns 20 and 21 on every data
                        // row, from the item code in column 8.
                        if (e.Column >= 4)
                        {
                            for (int i = 4; i < ShtView.RowCount - 2; i++)
                            {
                                string zsxm = ShtView.Cells[i, 8].Text.Trim();
                                string jmxz = "";
                                decimal jzbl = 0;
                                if (!string.IsNullOrEmpty(zsxm))
                                {
                                    // The item code is the text before the first space in column
                                    // 8. For example, an entry that starts with "10109 " yields
                                    // "10109".
                                    string zsxmdm = zsxm.Split(' ')[0];
                                    // Each listed code gets its fixed relief text and a ratio of
                                    // 0.5. Two of the codes share the same text. Any other code,
                                    // or an empty column 8, gets an empty text and ratio 0.
                                    switch (zsxmdm)
                                    {
                                        case "10107":
                                            jmxz = "0006049901 《财政部 税务总局关于实施小微企业普惠性税收减免政策的通知》 财税〔2019〕13号 资源税";
                                            jzbl = 0.5m;
                                            break;
                                        case "10109":
                                            jmxz = "0007049901 《财政部 税务总局关于实施小微企业普惠性税收减免政策的通知》 财税〔2019〕13号 城市维护建设税";
                                            jzbl = 0.5m;
                                            break;
                                        case "10111":
                                            jmxz = "0009049901 《财政部 税务总局关于实施小微企业普惠性税收减免政策的通知》 财税〔2019〕13号 印花税";
                                            jzbl = 0.5m;
                                            break;
                                        case "10110":
                                            jmxz = "0008049901 《财政部 税务总局关于实施小微企业普惠性税收减免政策的通知》 财税〔2019〕13号 房产税";
                                            jzbl = 0.5m;
                                            break;
                                        case "10112":
                                            jmxz = "0010049901 《财政部 税务总局关于实施小微企业普惠性税收减免政策的通知》 财税〔2019〕13号 城镇土地使用税";
                                            jzbl = 0.5m;
                                            break;
                                        case "10118":
                                            jmxz = "0014049901 《财政部 税务总局关于实施小微企业普惠性税收减免政策的通知》 财税〔2019〕13号 耕地占用税";
                                            jzbl = 0.5m;
                                            break;
                                        case "30203":
                                            jmxz = "0061049901 《财政部 税务总局关于实施小微企业普惠性税收减免政策的通知》 财税〔2019〕13号 教育费附加";
                                            jzbl = 0.5m;
                                            break;
                                        case "30216":
                                            jmxz = "0099049901 《财政部 税务总局关于实施小微企业普惠性税收减免政策的通知》 财税〔2019〕13号 地方教育附加";
                                            jzbl = 0.5m;
                                            break;
                                        case "30217":
                                            jmxz = "0099049901 《财政部 税务总局关于实施小微企业普惠性税收减免政策的通知》 财税〔2019〕13号 地方教育附加";
                                            jzbl = 0.5m;
                                            break;
                                        default:
                                            jmxz = "";
                                            jzbl = 0;
                                            break;
                                    }
                                }
                                // Written on every row, even when empty, so a row whose code
                                // changes loses its old relief text and ratio.
                                ShtView.Cells[i, 20].Text = jmxz;
                                ShtView.Cells[i, 21].Text = jzbl.ToString();
                            }
                        }
                    }
                    #endregion

                    #region 登记注册类型
                    string nsrsbh;
                    string gzdmjt;
                    Sys_Comp sys_comp;
                    // Column 0 of the edited row supplies the taxpayer id used for the code
                    // lookups below.
                    nsrsbh = ShtView.Cells[e.Row, 0].Text.Trim();


                    if (nsrsbh != "" && nsrsbh != null)
                    {
                        // The two-character prefix decides whose id is sent to Fh: the row's own
                        // id keeps it, and any other id is replaced by the company's NSRSBH in the
                        // else branch. An id shorter than two characters throws, and the outer
                        // handler catches it.
                        if (nsrsbh.Substring(0, 2).ToString() == "91")
                        {
                            #region 税收分类编码（11位）对应注释
                            // Column 7 edit: the first 4 characters are matched against child 2 of
                            // each zspmGrid row. A match fills column 8 from the zsxmGrid row with
                            // the same index, and columns 9 and 14 from the zspmGrid row.
                            if (e.Column == 7)
                            {
                                // The row range here runs to RowCount-1, which is wider than the
                                // RowCount-3 limit used by the total loops.
                                if ((e.Row >= 4 && e.Row <= ShtView.RowCount - 1))
                                {
                                    String taxtext = ShtView.Cells[e.Row, 7].Text.Trim();

                                    #region 税收分类编码（11位）对应注释
                                    // Fh returns XML text. It is loaded into an XmlDocument, and
                                    // text that is not valid XML throws into the outer catch.
                                    gzdmjt = Fh(nsrsbh);
                                    FxResult fx = new FxResult { Flag = true, Value = gzdmjt };
                                    XmlDocument resultXml = new XmlDocument { InnerXml = fx.Value };
                                    XmlNode rowsShsm = XmlOpr.GetNodeByPath(resultXml, "taxML/zspmGrid");
                                    XmlNode rowsz = XmlOpr.GetNodeByPath(resultXml, "taxML/zsxmGrid");
                                    // Relies on zsxmGrid and zspmGrid rows lining up by index k.
                                    // Every matching row overwrites the cells, so the last match
                                    // wins. Text shorter than 4 characters throws.
                                    for (int k = 0; k < rowsShsm.ChildNodes.Count; k++)
                                    {
                                        if (taxtext.Substring(0, 4).ToString() == rowsShsm.ChildNodes.Item(k).ChildNodes.Item(2).InnerText)
                                        {
                                            fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = rowsz.ChildNodes.Item(k).ChildNodes.Item(0).InnerText + " " + rowsz.ChildNodes.Item(k).ChildNodes.Item(1).InnerText;
                                            fpSpread1.ActiveSheet.Cells[e.Row, 9].Value = rowsShsm.ChildNodes.Item(k).ChildNodes.Item(1).InnerText + " " + rowsShsm.ChildNodes.Item(k).ChildNodes.Item(3).InnerText;
                                            fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = rowsShsm.ChildNodes.Item(k).ChildNodes.Item(4).InnerText;
                                        }
                                    }
                                    #endregion
                                }
                            }
                            #endregion

                            #region 税目编码
                            // Column 8 edit: the first 5 characters are matched against child 0 of
                            // each zspmGrid row. For a match, hyGrid is searched for an entry
                            // whose child 0 equals the row's child 2, and that entry's child 1 is
                            // used as the label for column 7.
                            if (e.Column == 8)
                            {
                                if ((e.Row >= 4 && e.Row <= ShtView.RowCount - 1))
                                {
                                    string xglsValue = "";
                                    String taxtext = ShtView.Cells[e.Row, 8].Text.Trim();


                                    #region 税收分类编码（11位）对应注释
                                    gzdmjt = Fh(nsrsbh);
                                    FxResult fx = new FxResult { Flag = true, Value = gzdmjt };
                                    XmlDocument resultXml = new XmlDocument { InnerXml = fx.Value };
                                    XmlNode rowsShsm = XmlOpr.GetNodeByPath(resultXml, "taxML/zspmGrid");
                                    XmlNode rowsxg = XmlOpr.GetNodeByPath(resultXml, "taxML/hyGrid");
                                    for (int k = 0; k < rowsShsm.ChildNodes.Count; k++)
                                    {
                                        // Reset for every zspmGrid row so that a label found for
                                        // an earlier row is not reused for a later match.
                                        xglsValue = "";
                                        if (taxtext.Substring(0, 5).ToString() == rowsShsm.ChildNodes.Item(k).ChildNodes.Item(0).InnerText)
                                        {
                                            // If several hyGrid entries match, the last one wins;
                                            // if none matches, column 7 gets the code followed by
                                            // a space and an empty label.
                                            for (int j = 0; j < rowsxg.ChildNodes.Count; j++)
                                            {
                                                if (rowsxg.ChildNodes.Item(j).ChildNodes.Item(0).InnerText == rowsShsm.ChildNodes.Item(k).ChildNodes.Item(2).InnerText)
                                                {
                                                    xglsValue = rowsxg.ChildNodes.Item(j).ChildNodes.Item(1).InnerText;
                                                }
                                            }
                                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = rowsShsm.ChildNodes.Item(k).ChildNodes.Item(2).InnerText + " " + xglsValue;
                                            fpSpread1.ActiveSheet.Cells[e.Row, 9].Value = rowsShsm.ChildNodes.Item(k).ChildNodes.Item(1).InnerText + " " + rowsShsm.ChildNodes.Item(k).ChildNodes.Item(3).InnerText;
                                            fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = rowsShsm.ChildNodes.Item(k).ChildNodes.Item(4).InnerText;
                                        }

                                    }
                                    #endregion


                                }
                            }
                            #endregion


                            #region 子目编码
                            // Column 9 edit: the first 9 characters are matched against child 1 of
                            // each zspmGrid row. A match fills column 7 from hyGrid as above,
                            // column 8 from the zsxmGrid row with the same index, and column 14.
                            if (e.Column == 9)
                            {
                                if ((e.Row >= 4 && e.Row <= ShtView.RowCount - 1))
                                {
                                    string xglsValue = "";
                                    String taxtext = ShtView.Cells[e.Row, 9].Text.Trim();

                                    #region 税收分类编码（11位）对应注释
                                    gzdmjt = Fh(nsrsbh);
                                    FxResult fx = new FxResult { Flag = true, Value = gzdmjt };
                                    XmlDocument resultXml = new XmlDocument { InnerXml = fx.Value };
                                    XmlNode rowsShsm = XmlOpr.GetNodeByPath(resultXml, "taxML/zspmGrid");
                                    XmlNode rowsxg = XmlOpr.GetNodeByPath(resultXml, "taxML/hyGrid");
                                    XmlNode rowsxm = XmlOpr.GetNodeByPath(resultXml, "taxML/zsxmGrid");
                                    for (int k = 0; k < rowsShsm.ChildNodes.Count; k++)
                                    {
                                        xglsValue = "";
                                        if (taxtext.Substring(0, 9).ToString() == rowsShsm.ChildNodes.Item(k).ChildNodes.Item(1).InnerText)
                                        {
                                            for (int j = 0; j < rowsxg.ChildNodes.Count; j++)
                                            {
                                                if (rowsxg.ChildNodes.Item(j).ChildNodes.Item(0).InnerText == rowsShsm.ChildNodes.Item(k).ChildNodes.Item(2).InnerText)
                                                {
                                                    xglsValue = rowsxg.ChildNodes.Item(j).ChildNodes.Item(1).InnerText;
                                                }
                                            }
                                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = rowsShsm.ChildNodes.Item(k).ChildNodes.Item(2).InnerText + " " + xglsValue;
                                            fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = rowsxm.ChildNodes.Item(k).ChildNodes.Item(0).InnerText + " " + rowsxm.ChildNodes.Item(k).ChildNodes.Item(1).InnerText;
                                            fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = rowsShsm.ChildNodes.Item(k).ChildNodes.Item(4).InnerText;
                                        }

                                    }
                                    #endregion
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            #region 税收分类编码（11位）对应注释
                            // Ids without the prefix are replaced by the company's own NSRSBH; the
                            // three lookups below are otherwise the same as in the branch above.
                            sys_comp = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;
                            nsrsbh = sys_comp.NSRSBH.ToString();


                            // Same column 7 lookup as above, but using the company's id for Fh.
                            if (e.Column == 7)
                            {
                                if ((e.Row >= 4 && e.Row <= ShtView.RowCount - 1))
                                {
                                    String taxtext = ShtView.Cells[e.Row, 7].Text.Trim();

                                    #region 税收分类编码（11位）对应注释
                                    gzdmjt = Fh(nsrsbh);
                                    FxResult fx = new FxResult { Flag = true, Value = gzdmjt };
                                    XmlDocument resultXml = new XmlDocument { InnerXml = fx.Value };
                                    XmlNode rowsShsm = XmlOpr.GetNodeByPath(resultXml, "taxML/zspmGrid");
                                    XmlNode rowsz = XmlOpr.GetNodeByPath(resultXml, "taxML/zsxmGrid");
                                    for (int k = 0; k < rowsShsm.ChildNodes.Count; k++)
                                    {
                                        if (taxtext.Substring(0, 4).ToString() == rowsShsm.ChildNodes.Item(k).ChildNodes.Item(2).InnerText)
                                        {
                                            fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = rowsz.ChildNodes.Item(k).ChildNodes.Item(0).InnerText + " " + rowsz.ChildNodes.Item(k).ChildNodes.Item(1).InnerText;
                                            fpSpread1.ActiveSheet.Cells[e.Row, 9].Value = rowsShsm.ChildNodes.Item(k).ChildNodes.Item(1).InnerText + " " + rowsShsm.ChildNodes.Item(k).ChildNodes.Item(3).InnerText;
                                            fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = rowsShsm.ChildNodes.Item(k).ChildNodes.Item(4).InnerText;
                                        }
                                    }
                                    #endregion
                                }
                            }
                            #endregion

                            #region 税目编码
                            // Same column 8 lookup as above, using the company's id.
                            if (e.Column == 8)
                            {
                                if ((e.Row >= 4 && e.Row <= ShtView.RowCount - 1))
                                {
                                    string xglsValue = "";
                                    String taxtext = ShtView.Cells[e.Row, 8].Text.Trim();


                                    #region 税收分类编码（11位）对应注释
                                    gzdmjt = Fh(nsrsbh);
                                    FxResult fx = new FxResult { Flag = true, Value = gzdmjt };
                                    XmlDocument resultXml = new XmlDocument { InnerXml = fx.Value };
                                    XmlNode rowsShsm = XmlOpr.GetNodeByPath(resultXml, "taxML/zspmGrid");
                                    XmlNode rowsxg = XmlOpr.GetNodeByPath(resultXml, "taxML/hyGrid");
                                    for (int k = 0; k < rowsShsm.ChildNodes.Count; k++)
                                    {
                                        xglsValue = "";
                                        if (taxtext.Substring(0, 5).ToString() == rowsShsm.ChildNodes.Item(k).ChildNodes.Item(0).InnerText)
                                        {
                                            for (int j = 0; j < rowsxg.ChildNodes.Count; j++)
                                            {
                                                if (rowsxg.ChildNodes.Item(j).ChildNodes.Item(0).InnerText == rowsShsm.ChildNodes.Item(k).ChildNodes.Item(2).InnerText)
                                                {
                                                    xglsValue = rowsxg.ChildNodes.Item(j).ChildNodes.Item(1).InnerText;
                                                }
                                            }
                                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = rowsShsm.ChildNodes.Item(k).ChildNodes.Item(2).InnerText + " " + xglsValue;
                                            fpSpread1.ActiveSheet.Cells[e.Row, 9].Value = rowsShsm.ChildNodes.Item(k).ChildNodes.Item(1).InnerText + " " + rowsShsm.ChildNodes.Item(k).ChildNodes.Item(3).InnerText;
                                            fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = rowsShsm.ChildNodes.Item(k).ChildNodes.Item(4).InnerText;
                                        }

                                    }
                                    #endregion


                                }
                            }
                            #endregion


                            #region 子目编码
                            // Same column 9 lookup as above, using the company's id.
                            if (e.Column == 9)
                            {
                                if ((e.Row >= 4 && e.Row <= ShtView.RowCount - 1))
                                {
                                    string xglsValue = "";
                                    String taxtext = ShtView.Cells[e.Row, 9].Text.Trim();

                                    #region 税收分类编码（11位）对应注释
                                    gzdmjt = Fh(nsrsbh);
                                    FxResult fx = new FxResult { Flag = true, Value = gzdmjt };
                                    XmlDocument resultXml = new XmlDocument { InnerXml = fx.Value };
                                    XmlNode rowsShsm = XmlOpr.GetNodeByPath(resultXml, "taxML/zspmGrid");
                                    XmlNode rowsxg = XmlOpr.GetNodeByPath(resultXml, "taxML/hyGrid");
                                    XmlNode rowsxm = XmlOpr.GetNodeByPath(resultXml, "taxML/zsxmGrid");
                                    for (int k = 0; k < rowsShsm.ChildNodes.Count; k++)
                                    {
                                        xglsValue = "";
                                        if (taxtext.Substring(0, 9).ToString() == rowsShsm.ChildNodes.Item(k).ChildNodes.Item(1).InnerText)
                                        {
                                            for (int j = 0; j < rowsxg.ChildNodes.Count; j++)
                                            {
                                                if (rowsxg.ChildNodes.Item(j).ChildNodes.Item(0).InnerText == rowsShsm.ChildNodes.Item(k).ChildNodes.Item(2).InnerText)
                                                {
                                                    xglsValue = rowsxg.ChildNodes.Item(j).ChildNodes.Item(1).InnerText;
                                                }
                                            }
                                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Value = rowsShsm.ChildNodes.Item(k).ChildNodes.Item(2).InnerText + " " + xglsValue;
                                            fpSpread1.ActiveSheet.Cells[e.Row, 8].Value = rowsxm.ChildNodes.Item(k).ChildNodes.Item(0).InnerText + " " + rowsxm.ChildNodes.Item(k).ChildNodes.Item(1).InnerText;
                                            fpSpread1.ActiveSheet.Cells[e.Row, 14].Value = rowsShsm.ChildNodes.Item(k).ChildNodes.Item(4).InnerText;
                                        }

                                    }
                                    #endregion
                                }
                            }
                            #endregion
                        }
                    }
                    #endregion




                    // For edits in columns 10 to 25, every data row is recomputed first, and then
                    // the totals row is rebuilt from the results.
                    if (e != null)
                    {
                        if (e.Column >= 10 && e.Column <= 25) //应纳税所得额
                        {
                            for (int i = 4; i < ShtView.RowCount - 2; i++)
                            {
                                //小微企业减免
                                decimal lxzdmjatarchvalue = OD_DataConvert.GetDecimalFromCellText(ShtView.Cells[i, 13].Text);
                                decimal lxzdmjatinputarchvalue = OD_DataConvert.GetDecimalFromCellText(ShtView.Cells[i, 14].Text);
                                // Column 16 = column 13 × column 14, rounded to 2 decimals. For
                                // example, 10000 × 0.03 = 300.00.
                                decimal lxzdmjatthvalueval = Math.Round(lxzdmjatarchvalue * lxzdmjatinputarchvalue, 2, MidpointRounding.AwayFromZero);
                                ShtView.Cells[i, 16].Text = lxzdmjatthvalueval.ToString();

                                // Re-read from the cell just written, so the next steps use the
                                // value exactly as its text parses.
                                decimal lxzdmjaythvalueval = OD_DataConvert.GetDecimalFromCellText(ShtView.Cells[i, 16].Text);//含税
                                decimal lxzdmjathsvalueval = OD_DataConvert.GetDecimalFromCellText(ShtView.Cells[i, 19].Text);//适用小微企业普惠性政策减免

                                decimal lxzdmjakwbzvalue = OD_DataConvert.GetDecimalFromCellText(ShtView.Cells[i, 21].Text);

                                decimal lxzdmjagrsdslvalue = OD_DataConvert.GetDecimalFromCellText(ShtView.Cells[i, 22].Text);
                                // Column 23 is read as entered and only subtracted below; this
                                // code never computes it.
                                decimal lxzdmjagrknvalue = OD_DataConvert.GetDecimalFromCellText(ShtView.Cells[i, 23].Text);
                                // Column 22 = (column 16 − column 19) × the ratio in column 21.
                                // For example (200 − 0) × 0.5 = 100.00. The newly computed column
                                // 22 is the one used on the next step.
                                decimal lxzdmjadslgrsdssevalue = Math.Round((lxzdmjaythvalueval - lxzdmjathsvalueval) * lxzdmjakwbzvalue, 2, MidpointRounding.AwayFromZero);
                                ShtView.Cells[i, 22].Text = lxzdmjadslgrsdssevalue.ToString();

                                // Column 24 = (column 16 − column 19) − the new column 22 − column
                                // 23. This is not rounded, so it may carry more than 2 decimals.
                                decimal lxzdmjadslsdevalue = (lxzdmjaythvalueval - lxzdmjathsvalueval) - lxzdmjadslgrsdssevalue - lxzdmjagrknvalue;
                                ShtView.Cells[i, 24].Text = lxzdmjadslsdevalue.ToString();


                            }

                            decimal lxzdmjgryhjsrjtn = 0;
                            decimal lxzdmjgryhjksr = 0;
                            decimal lxzdmjgryhjksdl = 0;
                            decimal lxzdmjgryhjjmsejebj1 = 0;
                            decimal lxzdmjgryhjaxxmjmse = 0;
                            decimal lxzdmjgryhjaxxmjmsejebj = 0;

                            // The totals row is RowCount-2. The sums cover rows 4 to RowCount-3,
                            // which leaves out the totals row and the last row.
                            int rsm = ShtView.RowCount;
                            for (int i = 4; i < ShtView.RowCount - 2; i++)
                            {
                                // Columns 16, 19, 22, 23, 24 and 25 are summed; column 25 is only
                                // summed here, never computed.
                                lxzdmjgryhjsrjtn += OD_DataConvert.GetDecimalFromCellText(ShtView.Cells[i, 16].Text);
                                lxzdmjgryhjksr += OD_DataConvert.GetDecimalFromCellText(ShtView.Cells[i, 19].Text);
                                lxzdmjgryhjksdl += OD_DataConvert.GetDecimalFromCellText(ShtView.Cells[i, 22].Text);
                                lxzdmjgryhjjmsejebj1 += OD_DataConvert.GetDecimalFromCellText(ShtView.Cells[i, 23].Text);
                                lxzdmjgryhjaxxmjmse += OD_DataConvert.GetDecimalFromCellText(ShtView.Cells[i, 24].Text);
                                lxzdmjgryhjaxxmjmsejebj += OD_DataConvert.GetDecimalFromCellText(ShtView.Cells[i, 25].Text);
                            }
                            // The sums overwrite the totals row. For example, data rows with 300
                            // and 150 in column 16 give 450 there.
                            ShtView.Cells[rsm - 2, 16].Text = lxzdmjgryhjsrjtn.ToString();
                            ShtView.Cells[rsm - 2, 19].Text = lxzdmjgryhjksr.ToString();
                            ShtView.Cells[rsm - 2, 22].Text = lxzdmjgryhjksdl.ToString();
                            ShtView.Cells[rsm - 2, 23].Text = lxzdmjgryhjjmsejebj1.ToString();
                            ShtView.Cells[rsm - 2, 24].Text = lxzdmjgryhjaxxmjmse.ToString();
                            ShtView.Cells[rsm - 2, 25].Text = lxzdmjgryhjaxxmjmsejebj.ToString();

                        }


                    }
                }
                catch (Exception ex)
                {
                    // The error is only logged. The user sees no message, and the sheet keeps any
                    // cells written before the failure.
                    Log.Error(ex);
                }
            }
            #endregion
        }

        #region "公共方法及属性"

        /// <summary>
        /// Subscribed handler with an empty body; entering edit mode does nothing here.
        /// </summary>
        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets the flag that lets the next ActiveSheetChanged reload the sheet; that handler
        /// clears it again.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }
        /// <summary>
        /// Asks FpSOperater whether any sheet tracked in pubXMLFileLst is marked as being edited.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }
        /// <summary>
        /// Records, by sheet Tag, that the active sheet is being edited, but only while the formula
        /// toggle is checked; otherwise edits leave the flag unchanged.
        /// </summary>
        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            FarPoint.Win.Spread.SheetView ShtView = fpSpread1.ActiveSheet;
            if (tsbFormula.Checked)
            {
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)ShtView.Tag, true);
            }
        }
        #endregion

        #region "应交税金DataGridView初始设置"
        /// <summary>
        /// Fills the display-only columns of each bound row once binding completes: "BJC(BSM)" as
        /// the name, and marks for the required and saved flags.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                // The bound item is cast with as, so each row is expected to be bound to an
                // OD_SB_SBReport.
                OD_SB_SBReport sbReport = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", sbReport.OD_BB_BXX.BJC, sbReport.OD_BB_BXX.BSM);
                if (sbReport.IsMust)
                {
                    // Required reports show √, and others show an empty cell.
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (sbReport.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    // Unsaved reports show a red ×; saved ones show √.
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = System.Drawing.Color.Red;
                }
            }
        }
        #endregion

        /// <summary>
        /// Turns Enter in the spreadsheet into a Tab keystroke, so Enter moves to the next cell the
        /// way Tab does.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // SendWait sends the Tab and waits for it to be processed before the handler
                // returns.
                SendKeys.SendWait("{Tab}");
            }
        }
        #endregion
    }
}
