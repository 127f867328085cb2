/*
 * Handles edits and grid binding on the tax form. When formula mode is on, edits in certain sheets
 * recompute column totals into fixed total rows. Edits to the region cells on the basic sheet
 * rebuild the region-code dropdown beside them from an XML lookup file. The file also formats the
 * report completeness grid after binding, toggles full screen from the button or Esc, and checks
 * on sheet 8003 that each nonzero row pair has its dependent sheet selected. Sheet-specific code
 * tells sheets apart only by the active SheetView's Tag, which must hold a boxed int or the casts
 * throw.
 */
using System;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using System.Xml;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Model;
using Ionic.Zip;
using System.Drawing;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_GL : System.Windows.Forms.Form
    {
        #region 变化触动
        /// <summary>
        /// 变化触动
        /// </summary>
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // Each branch below keys on the active sheet's Tag; a sheet whose Tag is not 8002,
            // 8010 or 8013 changes nothing here.
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag == 8002)//基础
            {
                // Rows 4 and 5 column 6 hold the region text; after either changes, the column 8
                // dropdowns of both rows are rebuilt from the text two columns to the left (8 - 2
                // = 6).
                if ((e.Row == 4 || e.Row == 5) && e.Column == 6)//行业类型
                {
                    SetSFDJSCode(sv, 4, 8);
                    SetSFDJSCode(sv, 5, 8);
                }
            }

            if ((int)sv.Tag == 8010)//107000表
            {
                if (tsbFormula.Checked)
                {
                    // The first detail block runs from row 4 to rowStartId - 1, with its total in
                    // rowStartId; a second block follows up to the last row, which holds its own
                    // total.
                    int rowStartId = GetG107000StartLJ();
                    int rowEndId = sv.RowCount - 1;
                    if (e != null)
                    {
                        if (e.Row >= 4 && e.Row <= rowStartId - 1 && e.Column >= 6)
                        {
                            decimal sum1 = 0, sum2 = 0;
                            // i runs from 1 to rowStartId - 4, so rows i + 3 cover 4 to rowStartId
                            // - 1; with rowStartId = 10, rows 4-9 of columns 6 and 7 are summed
                            // into row 10.
                            for (int i = 1; i <= rowStartId - 4; i++)
                            {
                                sum1 = sum1 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 6].Text);
                                sum2 = sum2 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 7].Text);
                            }
                            // Totals are written back as text through decimal.ToString, which
                            // formats with the current culture.
                            sv.Cells[rowStartId, 6].Text = sum1.ToString();
                            sv.Cells[rowStartId, 7].Text = sum2.ToString();
                        }

                        if (e.Row >= rowStartId + 1 && e.Row <= rowEndId - 1 && e.Column >= 6)
                        {
                            decimal sum1 = 0, sum2 = 0;
                            // Rows rowStartId + 1 to rowEndId - 1 feed the last row; with
                            // rowStartId = 10 and 15 rows, rows 11-13 are summed into row 14.
                            for (int i = 1; i <= rowEndId - rowStartId - 1; i++)
                            {
                                sum1 = sum1 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[rowStartId + i, 6].Text);
                                sum2 = sum2 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[rowStartId + i, 7].Text);
                            }
                            sv.Cells[rowEndId, 6].Text = sum1.ToString();
                            sv.Cells[rowEndId, 7].Text = sum2.ToString();
                        }
                    }
                }
            }
            if ((int)sv.Tag == 8013)//110000表
            {
                // Both bounds are looked up on every change to this sheet, even when formula mode
                // is off.
                int rowStart = GetG110000rowStartLJ();
                int rowEnd = GetG110000_300rowStartLJ();
                if (tsbFormula.Checked)
                {
                    // An edit anywhere from rowStart + 4 up to rowEnd - 1 triggers a recompute,
                    // including an edit to the total row itself, so a typed total is overwritten.
                    if (e.Row >= (rowStart + 4) && e.Row < rowEnd && e.Column >= 8)
                    {
                        decimal sum1 = 0, sum2 = 0, sum3 = 0;
                        // Sums stop at rowEnd - 2 and land in rowEnd - 1; with rowStart = 2 and
                        // rowEnd = 12, rows 6-10 of columns 9, 12 and 15 go into row 11.
                        for (int i = (rowStart + 4); i < rowEnd - 1; i++)
                        {
                            sum1 = sum1 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                            sum2 = sum2 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);
                            sum3 = sum3 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 15].Text);
                        }
                        sv.Cells[rowEnd - 1, 9].Text = sum1.ToString();
                        sv.Cells[rowEnd - 1, 12].Text = sum2.ToString();
                        sv.Cells[rowEnd - 1, 15].Text = sum3.ToString();
                    }
                }
            }
        }
        #endregion

        #region 设置省份地市县
        /// <summary>
        /// 设置省份地市县
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="inRow"></param>
        /// <param name="inCol"></param>
        /// <param name="inType"></param> 
        private void SetSFDJSCode(SheetView sv, int inRow, int inCol, string inType)
        {
            // Filters the XML lookup by the region text and the type name. The file is reloaded
            // from the startup folder on every call, and Load throws if it is missing.
            string strFilePath = Application.StartupPath + @"\TaxService\XMLDB\XML_TS_BB_DM_SFDJS.xml";
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strFilePath);

            List<string> items = new List<string>();
            // Drops the first 7 characters of the trimmed cell text and matches the remainder as a
            // substring; text shorter than 7 characters throws.
            string str = sv.Cells[inRow, inCol - 2].Text.Trim().Substring(7);
            // ChildNodes[1] is the document's second top-level node, which is the root element
            // when the file starts with an XML declaration; its children are the entries.
            foreach (XmlNode node in xmldoc.ChildNodes[1].ChildNodes)
            {
                if (node.Attributes["SSXZQMC"].Value.Trim().Contains(str))
                {
                    if (node.Attributes["DJSSFMC"].Value.Trim() == inType.Trim())
                    {
                        // Each entry reads as the code, a space, then the parent name joined
                        // directly to the region name.
                        items.Add(node.Attributes["XZQHSZ_DM"].Value.Trim() + " " + node.Attributes["SSXZQMC"].Value.Trim() + node.Attributes["XZQHMC"].Value.Trim());
                    }
                }
            }
            if (items != null)
            {
                // The cell always receives a new dropdown, which is empty when nothing matched.
                ComboBoxCellType combox = new ComboBoxCellType();
                // ItemData and Items share the same strings, so the stored value equals the
                // displayed text; Editable = false limits input to the list.
                combox.ItemData = items.ToArray();
                combox.Items = items.ToArray();
                combox.Editable = false;
                sv.Cells[inRow, inCol].CellType = combox;
            }
        }

        /// <summary>
        /// 设置省份地市县
        /// </summary> 
        /// <param name="sv"></param>
        /// <param name="inRow"></param>
        /// <param name="inCol"></param>
        private void SetSFDJSCode(SheetView sv, int inRow, int inCol)
        {
            // Does the same lookup as the four-argument overload, but from the OnlineDeclare file.
            // It applies no type filter and excludes entries whose region name contains 区 or 县.
            string strFilePath = Application.StartupPath + @"\OnlineDeclare\XMLDB\XML_OD_BB_DM_SFDJS.xml";
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strFilePath);

            List<string> items = new List<string>();
            string[] str1 = null;
            string str = null;
            // An empty region cell skips the lookup and leaves an empty dropdown, clearing any
            // earlier choices.
            if (!string.IsNullOrEmpty(sv.Cells[inRow, inCol - 2].Text.Trim()))
            {
                // str1[1] is the word after the first space; text with no space makes that index
                // throw.
                str1 = sv.Cells[inRow, inCol - 2].Text.Trim().Split(' ');
                str = sv.Cells[inRow, inCol - 2].Text.Trim().Substring(7);
                foreach (XmlNode node in xmldoc.ChildNodes[1].ChildNodes)
                {
                    // These four names are checked inside the loop and break on the first pass, so
                    // for them the list holds exactly one fixed entry instead of entries from the
                    // file. If the root has no children, the loop never runs and the list stays
                    // empty.
                    if (str1[1] == "北京市")
                    {
                        items.Add("110000" + " " + "北京市");
                        break;
                    }
                    else if (str1[1] == "天津市")
                    {
                        items.Add("120000" + " " + "天津市");
                        break;
                    }
                    else if (str1[1] == "上海市")
                    {
                        items.Add("310000" + " " + "上海市");
                        break;
                    }
                    else if (str1[1] == "重庆市")
                    {
                        items.Add("500000" + " " + "重庆市");
                        break;
                    }
                    // Otherwise a node is kept when its parent name contains the remainder string
                    // and its own name contains neither 区 nor 县.
                    if (node.Attributes["SSXZQMC"].Value.Trim().Contains(str) && !node.Attributes["XZQHMC"].Value.Trim().Contains("区") && !node.Attributes["XZQHMC"].Value.Trim().Contains("县"))
                    {

                        items.Add(node.Attributes["XZQHSZ_DM"].Value.Trim() + " " + node.Attributes["SSXZQMC"].Value.Trim() + node.Attributes["XZQHMC"].Value.Trim());

                    }
                }
            }
            if (items != null)
            {
                ComboBoxCellType combox = new ComboBoxCellType();
                combox.ItemData = items.ToArray();
                combox.Items = items.ToArray();
                combox.Editable = false;
                sv.Cells[inRow, inCol].CellType = combox;
            }
        }
        #endregion

        #region 判断字符串是否全为数字或者字母或者数字字母
        /// <summary>
        /// Returns true when every character is a digit 0-9 or an uppercase letter A-Z. Lowercase
        /// letters and other characters fail, an empty string returns true because 0 equals 0, and
        /// null throws.
        /// </summary>
        private bool IsAsc(string str)
        {
            int strlen = str.Length;
            int I = 0;
            bool IsAsc_Renamed;
            // 全部为数字字母就返回真
            for (int i = 0; i < strlen; i++)
            {
                // 48-57 and 65-90 are the character codes of '0'-'9' and 'A'-'Z'; matches are
                // counted and then compared with the length.
                if ((Strings.Asc(str[i]) >= 48 && Strings.Asc(str[i]) <= 57) || (Strings.Asc(str[i]) >= 65 && Strings.Asc(str[i]) <= 90))
                {
                    I++;
                }
            }
            if (I == strlen)
                IsAsc_Renamed = true;
            else
                IsAsc_Renamed = false;
            return IsAsc_Renamed;
        }
        #endregion

        #region 报表缺报情况
        /// <summary>
        /// After binding, fills the unbound display cells of each row from its TS_SB_SBReport item.
        /// A row bound to another type gets null from the as cast, and the next line throws.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, System.Windows.Forms.DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                TS_SB_SBReport reportModel = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                // Shows the short name with the code in brackets; for example, BJC "A" and BSM "B"
                // give "A(B)".
                dgvBXX.Rows[i].Cells[this.colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", reportModel.TS_BB_BXX.BJC, reportModel.TS_BB_BXX.BSM);
                if (reportModel.IsMust)
                {
                    dgvBXX.Rows[i].Cells[this.colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[this.colIsMust.Name].Value = "";
                }
                if (reportModel.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Value = "√";
                }
                else
                {
                    // Only unsaved rows get a red mark; saved rows keep the column's default
                    // color.
                    dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }
        #endregion

        #region 全屏切换
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // Hands the toggle to FullUnFull, passing both the form and the button.
            Pelbevio.eTax.OnlineDeclare.ClassLib.FullScreenForm.FullUnFull(this, tsbFullScreen);
        }
        #endregion

        #region Esc键退出全屏
        private void frmTS_GL_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Reuses the button handler with null arguments, so Esc does what clicking the
                // button does; the handler ignores both arguments.
                tsbFullScreen_Click(null, null);
            }
        }
        #endregion

        #region 判断表G100000第1行第1,2,4列和第2行第1,2,4列数据是否为0，判断表G100000第3行第1，2，4列和第4行第1,2,4列数据是否为0，判断表G100000第5行第1，2，4列和第6行第1,2,4列数据是否为0，判断表G100000第7行第1，2，4列和第8行第1,2,4列数据是否为0，判断表G100000第9行第1，2，4列和第10行第1,2,4列数据是否为0，判断表G100000第11行第1，2，4列和第12行第1,2,4列数据是否为0，判断表G100000第13行第1，2，4列和第14行第1,2,4列数据是否为0
        /// <summary>
        /// Only sheet 8003 is checked; any other sheet returns true. Row pairs 5-6, 7-8, 9-10,
        /// 11-12, 13-14, 15-16 and 17-18 each map to one dependent sheet, from 8005 to 8011 in that
        /// order.
        /// </summary>
        private bool CheckDataBJ(SheetView sv)
        {
            // The year and the eight models are fetched before the Tag test, whatever the sheet.
            string year = TS_SB_Date.YearString;
            TS_BB_BSY model1 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8002, year);//基础表
            TS_BB_BSY model2 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8005, year);//G102000表
            TS_BB_BSY model3 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8006, year);//G103000表
            TS_BB_BSY model4 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8007, year);//G104000表
            TS_BB_BSY model5 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8008, year);//G105000表
            TS_BB_BSY model6 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8009, year);//G106000表
            TS_BB_BSY model7 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8010, year);//G107000表
            TS_BB_BSY model8 = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8011, year);//G108000表
            if ((int)sv.Tag == 8003)
            {
                // Columns 2, 3 and 5 are read for each row, except rows 15 and 16, where only
                // columns 2 and 3 are read and checked.
                decimal cell5_2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[5, 2].Text);
                decimal cell5_3 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[5, 3].Text);
                decimal cell5_5 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[5, 5].Text);

                decimal cell6_2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[6, 2].Text);
                decimal cell6_3 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[6, 3].Text);
                decimal cell6_5 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[6, 5].Text);

                decimal cell7_2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[7, 2].Text);
                decimal cell7_3 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[7, 3].Text);
                decimal cell7_5 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[7, 5].Text);

                decimal cell8_2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[8, 2].Text);
                decimal cell8_3 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[8, 3].Text);
                decimal cell8_5 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[8, 5].Text);

                decimal cell9_2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[9, 2].Text);
                decimal cell9_3 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[9, 3].Text);
                decimal cell9_5 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[9, 5].Text);

                decimal cell10_2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[10, 2].Text);
                decimal cell10_3 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[10, 3].Text);
                decimal cell10_5 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[10, 5].Text);

                decimal cell11_2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[11, 2].Text);
                decimal cell11_3 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[11, 3].Text);
                decimal cell11_5 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[11, 5].Text);

                decimal cell12_2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[12, 2].Text);
                decimal cell12_3 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[12, 3].Text);
                decimal cell12_5 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[12, 5].Text);

                decimal cell13_2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[13, 2].Text);
                decimal cell13_3 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[13, 3].Text);
                decimal cell13_5 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[13, 5].Text);

                decimal cell14_2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[14, 2].Text);
                decimal cell14_3 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[14, 3].Text);
                decimal cell14_5 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[14, 5].Text);

                decimal cell15_2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[15, 2].Text);
                decimal cell15_3 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[15, 3].Text);

                decimal cell16_2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[16, 2].Text);
                decimal cell16_3 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[16, 3].Text);

                decimal cell17_2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[17, 2].Text);
                decimal cell17_3 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[17, 3].Text);
                decimal cell17_5 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[17, 5].Text);

                decimal cell18_2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[18, 2].Text);
                decimal cell18_3 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[18, 3].Text);
                decimal cell18_5 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[18, 5].Text);

                // A pair counts as filled when any of its values is nonzero. If the matching
                // sheet's visible flag is "N", the user is warned and false is returned. Checks
                // run in order and stop at the first failure; for example, 12.5 in row 7 column 3
                // with 8006 unselected reports only G103000 and skips the later pairs.
                if (cell5_2 != 0 || cell5_3 != 0 || cell5_5 != 0 || cell6_2 != 0 || cell6_3 != 0 || cell6_5 != 0)
                {
                    if (GetVisibleFlag(8005) == "N")
                    {
                       MessageEx.ShowWarnMsg("当表G100000第1行第1，2，4列数据和第2行第1，2，4列数据不全部为0时，需要填写表G102000，请选择并填写表G102000");
                        return false;
                    }
                }
                if (cell7_2 != 0 || cell7_3 != 0 || cell7_5 != 0 || cell8_2 != 0 || cell8_3 != 0 || cell8_5 != 0)
                {
                    if (GetVisibleFlag(8006) == "N")
                    {
                       MessageEx.ShowWarnMsg("当表G100000第3行第1，2，4列数据和第4行第1，2，4列数据不全部为0时，需要填写表G103000，请选择并填写表G103000");
                        return false;
                    }
                }
                if (cell9_2 != 0 || cell9_3 != 0 || cell9_5 != 0 || cell10_2 != 0 || cell10_3 != 0 || cell10_5 != 0)
                {
                    if (GetVisibleFlag(8007) == "N")
                    {
                       MessageEx.ShowWarnMsg("当表G100000第5行第1，2，4列数据和第6行第1，2，4列数据不全部为0时，需要填写表G104000，请选择并填写表G104000");
                        return false;
                    }
                }
                if (cell11_2 != 0 || cell11_3 != 0 || cell11_5 != 0 || cell12_2 != 0 || cell12_3 != 0 || cell12_5 != 0)
                {
                    if (GetVisibleFlag(8008) == "N")
                    {
                       MessageEx.ShowWarnMsg("当表G100000第7行第1，2，4列数据和第8行第1，2，4列数据不全部为0时，需要填写表G105000，请选择并填写表G105000");
                        return false;
                    }
                }
                if (cell13_2 != 0 || cell13_3 != 0 || cell13_5 != 0 || cell14_2 != 0 || cell14_3 != 0 || cell14_5 != 0)
                {
                    if (GetVisibleFlag(8009) == "N")
                    {
                       MessageEx.ShowWarnMsg("当表G100000第9行第1，2，4列数据和第10行第1，2，4列数据不全部为0时，需要填写表G106000，请选择并填写表G106000");
                        return false;
                    }
                }
                if (cell15_2 != 0 || cell15_3 != 0 || cell16_2 != 0 || cell16_3 != 0)
                {
                    if (GetVisibleFlag(8010) == "N")
                    {
                       MessageEx.ShowWarnMsg("当表G100000第11行第1，2，4列数据和第12行第1，2，4列数据不全部为0时，需要填写表G107000，请选择并填写表G107000");
                        return false;
                    }
                }
                if (cell17_2 != 0 || cell17_3 != 0 || cell17_5 != 0 || cell18_2 != 0 || cell18_3 != 0 || cell18_5 != 0)
                {
                    if (GetVisibleFlag(8011) == "N")
                    {
                       MessageEx.ShowWarnMsg("当表G100000第13行第1，2，4列数据和第14行第1，2，4列数据不全部为0时，需要填写表G108000，请选择并填写表G108000");
                        return false;
                    }
                }
            }
            // Reached when every filled pair has its sheet selected, or when the sheet is not
            // 8003.
            return true;
        }
        #endregion
    }
}
