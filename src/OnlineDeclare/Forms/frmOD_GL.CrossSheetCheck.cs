/*
 * Part of the frmOD_GL form, holding helpers, grid and keyboard handlers, and a cross-report
 * check. SetSFDJSCode reads a region cell two columns to the left and fills the target cell with a
 * fixed-list combo box of matching region entries from an XML file. IsAsc tests whether a string
 * holds only digits and upper-case ASCII letters. CheckDataBJ picks its rules from the sheet's Tag
 * and returns false at the first failed rule after showing a warning. For Tag 8003 it needs linked
 * reports when certain rows have values, and for Tag 8021 it needs detail records for each listed
 * row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Microsoft.VisualBasic;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Interface;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_GL : Form, IFormState, IOD_SB_DeclareState
    {
        #region 声明的方法
        /// <summary>
        /// 设置上级所得支付人代码
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="inRow"></param>
        /// <param name="inCol"></param>
        private void SetSFDJSCode(FarPoint.Win.Spread.SheetView sv, int inRow, int inCol)
        {
            // The XML file is resolved under the application's startup directory, so the working
            // directory at run time has no effect on which file is loaded.
            string XMLbb_path = Path.Combine(Application.StartupPath, "OnlineDeclare\\XMLDB\\XML_OD_BB_DM_SFDJS.xml");
            XmlDocument XML_BM_path = new XmlDocument();
            // With no XmlResolver, external resources such as DTDs or entities are not fetched
            // while the document loads.
            XML_BM_path.XmlResolver = null;
            XML_BM_path.Load(XMLbb_path);
            List<string> SFDJSCODE_LIST = new List<string>();
            //获取值
            string strDQ = sv.Cells[inRow, inCol - 2].Text.Trim();
            if (!string.IsNullOrEmpty(strDQ))
            {

                //拆分字符串
                string[] str_DQ = strDQ.Split(' ');

                // The text is taken as a six-character code, one separator and then the name;
                // "110000 北京市" gives code "110000" and name "北京市". Text shorter than seven
                // characters makes Substring throw.
                string strXZQHMC = sv.Cells[inRow, inCol - 2].Text.Trim().Substring(7);

                string strXZQHDM = sv.Cells[inRow, inCol - 2].Text.Trim().Substring(0, 6);

                // Iterates the children of the document's second top-level node; if it has no
                // children, the list stays empty even for a municipality.
                foreach (XmlNode mynode in XML_BM_path.ChildNodes[1].ChildNodes)
                {
                    // For the four municipalities the list gets one fixed entry and the loop stops
                    // on its first pass, so the XML attributes are never read.
                    if (str_DQ[1] == "北京市")
                    {
                        SFDJSCODE_LIST.Add("110000 北京市");
                        break;
                    }
                    else if (str_DQ[1] == "天津市")
                    {
                        SFDJSCODE_LIST.Add("120000 天津市");
                        break;
                    }
                    else if (str_DQ[1] == "上海市")
                    {
                        SFDJSCODE_LIST.Add("310000 上海市");
                        break;
                    }
                    else if (str_DQ[1] == "重庆市")
                    {
                        SFDJSCODE_LIST.Add("500000 重庆市");
                        break;
                    }
                    else
                    {
                        // Other regions keep every node whose SJXZQHSZ_DM contains the code and
                        // whose SSXZQMC contains the name; these are substring matches, so several
                        // entries can be added. A node missing any of these attributes throws.
                        if (mynode.Attributes["SJXZQHSZ_DM"].Value.Trim().Contains(strXZQHDM)
                        && mynode.Attributes["SSXZQMC"].Value.Trim().Contains(strXZQHMC))
                        {
                            SFDJSCODE_LIST.Add(mynode.Attributes["XZQHSZ_DM"].Value.Trim() + " " + mynode.Attributes["XZQHMC"].Value.Trim());
                        }

                    }
                    
                }

            }

            // The list is created at the top, so a combo box is always set; when the region cell
            // is blank it has no items.
            if (SFDJSCODE_LIST != null)
            {
                FarPoint.Win.Spread.CellType.ComboBoxCellType typeBox = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                // ItemData and Items are the same "code name" strings, so the stored value equals
                // the shown text, and Editable false limits the cell to these entries.
                typeBox.ItemData = SFDJSCODE_LIST.ToArray();
                typeBox.Items = SFDJSCODE_LIST.ToArray();
                typeBox.Editable = false;
                sv.Cells[inRow, inCol].CellType = typeBox;
            }
        }
        /// <summary>
        /// 判断字符串是不是数字和大写字母组成
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private bool IsAsc(string str)
        {
            // Counts the characters in '0'–'9' (48–57) and 'A'–'Z' (65–90), then compares that
            // count to the length. "A1b" gives 2 of 3 and returns false. An empty string gives 0
            // == 0 and returns true.
            int len = str.Length;
            int lenAscii = 0;
            for (int i = 0; i < len; i++)
            {
                if (((Strings.Asc(str[i]) >= 48 && Strings.Asc(str[i]) <= 57)) || ((Strings.Asc(str[i] ) >= 65 && Strings.Asc(str[i]) <= 90)))
                {
                    lenAscii++;
                }
            }
            if (lenAscii == len)
                return true;
            else
                return false;
        }
        #endregion 声明的方法

        #region 事件定义
        /// <summary>
        /// Runs after every data bind and fills display-only columns from each row's bound
        /// OD_SB_SBReport. A row bound to another type leaves report null and throws.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            //设置报表名称,是否必填，是否已填
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport report = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                // The name column shows the short name and the code in the form "BJC(BSM)".
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", report.OD_BB_BXX.BJC, report.OD_BB_BXX.BSM);
                if (report.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (report.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    // An unsaved report shows a red "×", and a saved one shows "√".
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // The form and its toolbar button go to FullScreenForm.FullUnFull, which handles the
            // screen change.
            FullScreenForm.FullUnFull(this, this.tsbFullScreen);
        }

        private void frmOD_GL_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape reuses the toolbar click handler, which ignores its sender and event
                // arguments, so passing null is enough.
                this.tsbFullScreen_Click(null, null);
            }
        }
        #endregion

        #region IOD_SB_DeclareState 成员
        /// <summary>
        /// 检查报表间的数据是否通过
        /// </summary>
        /// <returns></returns>
        private bool CheckDataBJ(SheetView sv)
        {
            // Each report record is looked up by taxpayer id, report number and the current
            // declaration year.
            string year = OD_SB_Date.YearString;
            OD_BB_BSY BSY_8002 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8002, year);
            OD_BB_BSY BSY_8005 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8005, year); // table g102000
            OD_BB_BSY BSY_8006 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8006, year); // table g103000
            OD_BB_BSY BSY_8007 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8007, year); // table g104000
            OD_BB_BSY BSY_8008 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8008, year); // table g105000
            OD_BB_BSY BSY_8009 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8009, year); // table g106000
            OD_BB_BSY BSY_8010 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8010, year); // table g107000
            OD_BB_BSY BSY_8011 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8011, year); // table g108000
            //sv.Tag=8003(表G100000)时检查对应的关联报表是否已选择
            if ((int)sv.Tag == 8003)
            {
                // 1 房屋、建筑物 一、无账簿、会计凭证的
                decimal a2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 2].Text);
                decimal b2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 3].Text);
                decimal c2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5, 5].Text);

                decimal a7 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 2].Text);
                decimal b7 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 3].Text);
                decimal c7 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 5].Text);

                decimal a12 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 2].Text);
                decimal b12 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 3].Text);
                decimal c12 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, 5].Text);
                //  2 房屋、建筑物 二、有账簿、会计凭证的

                decimal a17 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 2].Text);
                decimal b17 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 3].Text);
                decimal c17 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, 5].Text);

                decimal a22 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 2].Text);
                decimal b22 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 3].Text);
                decimal c22 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 5].Text);

                decimal a27 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 2].Text);
                decimal b27 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 3].Text);
                decimal c27 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[10, 5].Text);
                // 3 土地使用权 一、无偿取得的土地使用权
                decimal a32 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 2].Text);
                decimal b32 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 3].Text);
                decimal c32 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 5].Text);

                decimal a37 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[12, 2].Text);
                decimal b37 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[12, 3].Text);
                decimal c37 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[12, 5].Text);
                // 4 土地使用权 二、有偿取得的土地使用权

                decimal a42 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 2].Text);
                decimal b42 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 3].Text);
                decimal c42 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13, 5].Text);

                decimal a47 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 2].Text);
                decimal b47 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 3].Text);
                decimal c47 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 5].Text);
                // 5 财产、权利 （一）债权      
                decimal a52 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 2].Text);
                decimal b52 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 3].Text);

                decimal a56 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 2].Text);
                decimal b56 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 3].Text);
                // 6 权利　（二）股权

                decimal a61 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 2].Text);
                decimal b61 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 3].Text);
                decimal c61 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 5].Text);

                decimal a66 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 2].Text);
                decimal b66 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 3].Text);
                decimal c66 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[18, 5].Text);

                //表G100000有数据时，提示选择关联报表类型
                if (a2 != 0 || b2 != 0 || c2 != 0 || a7 != 0 || b7 != 0 || c7 != 0)
                {
                    // The blocks run in report-number order, and the first failing one returns, so
                    // only one warning is shown per call.
                    if (IFCZ(8005) == "N")
                    {
                        MessageEx.ShowWarnMsg("当表G100000第1行第1，2，4列数据和第2行第1，2，4列数据不全部为0时，需要填写表G102000，请选择并填写表G102000");
                        return false;
                    }
                }
                if (a12 != 0 || b12 != 0 || c12 != 0 || a17 != 0 || b17 != 0 || c17 != 0)
                {
                    if (IFCZ(8006) == "N")
                    {
                        MessageEx.ShowWarnMsg("当表G100000第3行第1，2，4列数据和第4行第1，2，4列数据不全部为0时，需要填写表G103000，请选择并填写表G103000");
                        return false;
                    }
                }
                if (a22 != 0 || b22 != 0 || c22 != 0 || a27 != 0 || b27 != 0 || c27 != 0)
                {
                    if (IFCZ(8007) == "N")
                    {
                        MessageEx.ShowWarnMsg("当表G100000第5行第1，2，4列数据和第6行第1，2，4列数据不全部为0时，需要填写表G104000，请选择并填写表G104000");
                        return false;
                    }
                }
                if (a32 != 0 || b32 != 0 || c32 != 0 || a37 != 0 || b37 != 0 || c37 != 0)
                {
                    if (IFCZ(8008) == "N")
                    {
                        MessageEx.ShowWarnMsg("当表G100000第7行第1，2，4列数据和第8行第1，2，4列数据不全部为0时，需要填写表G105000，请选择并填写表G105000");
                        return false;
                    }
                }
                if (a42 != 0 || b42 != 0 || c42 != 0 || a47 != 0 || b47 != 0 || c47 != 0)
                {
                    if (IFCZ(8009) == "N")
                    {
                        MessageEx.ShowWarnMsg("当表G100000第9行第1，2，4列数据和第10行第1，2，4列数据不全部为0时，需要填写表G106000，请选择并填写表G106000");
                        return false;
                    }
                }
                // This rule uses only columns 2 and 3 of rows 15 and 16, since column 5 is not
                // read for these rows.
                if (a52 != 0 || b52 != 0 || a56 != 0 || b56 != 0)
                {
                    if (IFCZ(8010) == "N")
                    {
                        MessageEx.ShowWarnMsg("当表G100000第11行第1，2，4列数据和第12行第1，2，4列数据不全部为0时，需要填写表G107000，请选择并填写表G107000");
                        return false;
                    }
                }
                if (a61 != 0 || b61 != 0 || c61 != 0 || a66 != 0 || b66 != 0 || c66 != 0)
                {
                    if (IFCZ(8011) == "N")
                    {
                        MessageEx.ShowWarnMsg("当表G100000第13行第1，2，4列数据和第14行第1，2，4列数据不全部为0时，需要填写表G108000，请选择并填写表G108000");
                        return false;
                    }
                }
            }

            //sv.Tag=8021则判断行详细信息
            if ((int)sv.Tag == 8021)
            {
                // For the list sheet (8021), the 8015 report must already have a record; its BXH
                // keys the detail lookup below.
                OD_BB_BSY BSY_8015 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8015, year);
                if (BSY_8015 == null)
                {
                    MessageEx.ShowWarnMsg("境外关联方信息表（清单）“详细信息没有填写，请点击详细信息按钮进入“境外关联方信息表”窗体，填写并保存详细信息");
                    return false;
                }
                // Detail numbers 1 to RowCount − 4 are checked; with 10 rows, numbers 1–6 are
                // checked, and with 4 rows or fewer the loop does not run.
                for (int i = 1; i <= sv.RowCount - 4; i++)
                {
                    // The filter is built by joining the report's BXH and the detail number i, and
                    // any matching G112000 record counts as filled.
                    List<OD_GL_G112000> model = BLLInstance.CreateOD_GL_G112000().GetModelListWithBJXH("BXH = " + BSY_8015.BXH + " and BJXH=" + i);
                    if (model.Count <= 0)
                    {
                        // The warning names the first detail number with no saved record and stops
                        // the check there.
                        MessageEx.ShowWarnMsg("境外关联方信息表（清单）第" + i + "行“详细信息没有填写，请点击详细信息按钮进入“境外关联方信息表”窗体，填写并保存详细信息");
                        return false;
                    }

                }
            }

            // Reached only when no rule has failed, including for sheets whose Tag matches neither
            // rule block.
            return true;
        }
        #endregion
    }
}
