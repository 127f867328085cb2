/*
 * Fills, imports and recalculates the related-party report sheets shown in fpSpread1, and every
 * branch keys on the integer stored in the active sheet's Tag. The Extract button reads saved
 * records of other report tables for the current taxpayer and year through the BLLInstance
 * factories, then writes their figures or counterparty names into the active sheet. The Excel
 * buttons save an embedded .xls template and read a filled two-sheet workbook back into the
 * G107000 sheet, adding rows first so the grid matches the file. The Change handler checks entered
 * codes and, while the formula button is checked, rewrites subtotal rows. Import, row deletion and
 * subtotals all share the same row-boundary helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using FarPoint.Win.Spread;

using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Utility;
using System.IO;

using NPOI.HSSF.UserModel;

using Pelbevio.eTax.OnlineDeclare.Forms.Properties;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.TaxService.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_GL : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// Runs the common ExtractData step for whatever sheet is active, then runs the extra steps
        /// for Tag 8003 or 8004. Every source table is read only when IFCZ returns "Y" for its
        /// table code and a saved record exists for the current taxpayer number, table code and
        /// year. The record's BXH then filters the detail rows.
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            // The year string is used for the common extraction and for every GetModel lookup
            // below, so all sources come from the same period.
            string ntbnd = OD_SB_Date.YearString;
            SheetView sv = fpSpread1.ActiveSheet;
            OD_SB_ExtractCheck.ExtractData(fpSpread1.ActiveSheet, ntbnd);

            #region 关联往来 -G100000 - 关联往来报告表
            // Tag must hold a boxed int; any other type makes this cast throw before anything is
            // written.
            if ((int)sv.Tag == 8003)
            {
                if (IFCZ(8002) == "Y")
                {
                    OD_BB_BSY mBSY0201 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8002, ntbnd);
                    if (mBSY0201 != null)
                    {
                        int sheetCount = sv.RowCount;
                        // Row index returned by the helper; the loop below starts two rows after
                        // it.
                        int G100000rowStartLJ = GetG100000rowStartLJ();
                        List<OD_GL_G000000_1> G000000_1lst = BLLInstance.CreateOD_GL_G000000_1().GetModelList("BXH=" + mBSY0201.BXH);
                        // Only the first returned record is read, so the table must hold at least
                        // one row for this BXH.
                        OD_GL_G000000_1 gl001m = G000000_1lst[0];
                        int BNDZBTQZL124 = 0;
                        int QDHZZXCBFTXY126 = 0;
                        if (gl001m.BNDZBTQZL124 != null)
                        {
                            // The nullable value is turned into text and parsed as an integer. A
                            // missing value is written as -1 rather than left blank.
                            BNDZBTQZL124 = int.Parse(gl001m.BNDZBTQZL124.Value.ToString());

                        }
                        else
                        {
                            BNDZBTQZL124 = -1;
                        }
                        // The last row of the sheet, column 2, receives this figure.
                        sv.Cells[sv.RowCount - 1, 2].Value = BNDZBTQZL124;

                        if (gl001m.QDHZZXCBFTXY126 != null)
                        {
                            QDHZZXCBFTXY126 = int.Parse(gl001m.QDHZZXCBFTXY126.Value.ToString());
                        }
                        else
                        {
                            QDHZZXCBFTXY126 = -1;
                        }
                        // Every row from two below the G100000 start row down to, but not
                        // including, the last row gets the same value in column 0. For example,
                        // with the start at 10 and 20 rows, rows 12 to 18 are filled.
                        for (int i = G100000rowStartLJ + 2; i < sv.RowCount - 1; i++)
                        {
                            sv.Cells[i, 0].Value = QDHZZXCBFTXY126;
                        }
                    }
                }
                if (IFCZ(8010) == "Y")
                {
                    OD_BB_BSY mBSY010401 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8010, ntbnd);
                    if (mBSY010401 != null)
                    {
                        List<OD_GL_G107000_1> lstG107000_1 = BLLInstance.CreateOD_GL_G107000_1().GetModelList("BXH=" + mBSY010401.BXH);
                        List<OD_GL_G107000_2> lstG107000_2 = BLLInstance.CreateOD_GL_G107000_2().GetModelList("BXH=" + mBSY010401.BXH);
                        // The record whose LC is 13 supplies the amount for cell (22,0). The last
                        // record of each G107000 list supplies the foreign and domestic amounts
                        // for rows 15 and 16.
                        decimal value = Convert.ToDecimal(lstG107000_1.Find(o => o.LC == 13).NDPJGNZQTZJE);
                        decimal QJWGLJYJE = Convert.ToDecimal(lstG107000_1[lstG107000_1.Count - 1].JWGLJYJE);
                        decimal QJNGLJYJE = Convert.ToDecimal(lstG107000_1[lstG107000_1.Count - 1].JNGLJYJE);
                        decimal HJWGLJYJE = Convert.ToDecimal(lstG107000_2[lstG107000_2.Count - 1].JWGLJYJE);
                        decimal HJNGLJYJE = Convert.ToDecimal(lstG107000_2[lstG107000_2.Count - 1].JNGLJYJE);
                        sv.Cells[22, 0].Text = value.ToString();
                        sv.Cells[15, 2].Text = QJWGLJYJE.ToString();
                        sv.Cells[15, 3].Text = QJNGLJYJE.ToString();
                        sv.Cells[16, 2].Text = HJWGLJYJE.ToString();
                        sv.Cells[16, 3].Text = HJNGLJYJE.ToString();
                    }
                }

                if (IFCZ(8012) == "Y")
                {
                    OD_BB_BSY mBSY010601 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8012, ntbnd);
                    if (mBSY010601 != null)
                    {
                        List<OD_GL_G109000_1> lstG109000_1 = BLLInstance.CreateOD_GL_G109000_1().GetModelList("BXH=" + mBSY010601.BXH);
                        // Same LC 13 lookup as for G107000, here writing PJQYTZJE into cell
                        // (22,3).
                        decimal NDHJZCF = Convert.ToDecimal(lstG109000_1.Find(o => o.LC == 13).PJQYTZJE);
                        sv.Cells[22, 3].Text = NDHJZCF.ToString();
                    }
                }

                if (IFCZ(8013) == "Y")
                {
                    OD_BB_BSY mBSY010701 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8013, ntbnd);
                    if (mBSY010701 != null)
                    {
                        List<OD_GL_G110000_2> lstG110000_2 = BLLInstance.CreateOD_GL_G110000_2().GetModelList("BXH=" + mBSY010701.BXH);
                        // Each of the three amounts is taken from the first G110000_2 record in
                        // which that column is not null, so the three cells may come from
                        // different records.
                        decimal FTBNDSJF = Convert.ToDecimal(lstG110000_2.Find(o => o.BNDSJFTCBJERMBJE != null).BNDSJFTCBJERMBJE);
                        decimal FTBNDHJ = Convert.ToDecimal(lstG110000_2.Find(o => o.BNDJRZFJEEMBJE != null).BNDJRZFJEEMBJE);
                        decimal FTBNDSH = Convert.ToDecimal(lstG110000_2.Find(o => o.BNDTCBCJERMBJE != null).BNDTCBCJERMBJE);
                        sv.Cells[25, 2].Text = FTBNDSJF.ToString();
                        sv.Cells[25, 3].Text = FTBNDHJ.ToString();
                        sv.Cells[25, 4].Text = FTBNDSH.ToString();
                    }
                }
            }
            #endregion

            #region 关联往来 -G100000 - 关联往来报告表 - G101000 金融企业往来款项
            if ((int)sv.Tag == 8004)
            {
                // The sheet is wiped before anything is read, so extraction only goes ahead after
                // the user confirms with OK.
                if (MessageEx.ShowAskMsg("G101000提取数据时会先删除已经提取或填写的数据，确定要提取数据吗？") == System.Windows.Forms.DialogResult.OK)
                {
                    for (int c = 1; c <= 8; c++) //先删除已经填写的数据
                    {
                        sv.Cells[4, c].Text = "";
                    }
                    // Rows 0 to 4 are kept and every row after them is removed one at a time from
                    // the bottom. For example, with 8 rows, j is 8 and three removals leave 5
                    // rows.
                    if (sv.RowCount > 5)//删除已填写了G101000行
                    {
                        int j = sv.RowCount;
                        for (int i = 0; i < j - 5; i++)
                        {
                            sv.RemoveRows(sv.RowCount - 1, 1);
                        }
                    }
                    // Collects counterparty names from every available table from G102000 to
                    // G108000 and from G112000, in that order. The same name can appear more than
                    // once if it is in several tables.
                    List<string> arrGLFLX = new List<string>();

                    if (IFCZ(8005) == "Y")
                    {
                        OD_BB_BSY mBSY0202 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8005, ntbnd);
                        if (mBSY0202 != null)
                        {
                            List<OD_GL_G102000> lstmBSY0202 = BLLInstance.CreateOD_GL_G102000().GetModelList("BXH=" + mBSY0202.BXH);
                            if (lstmBSY0202.Count > 0)     /*过滤掉其他关联方及空名称*/
                            {
                                // The double negation drops a record when its name is null, empty
                                // or exactly "其他关联方", and keeps every other name.
                                lstmBSY0202.RemoveAll(o => !(!(o.GLFMC == "其他关联方") && o.GLFMC != null) || o.GLFMC == "");
                                for (int i = 0; i < lstmBSY0202.Count; i++)
                                {
                                    arrGLFLX.Add(lstmBSY0202[i].GLFMC);
                                }
                            }
                        }
                    }


                    if (IFCZ(8006) == "Y")
                    {
                        OD_BB_BSY mBSY0203 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8006, ntbnd);
                        if (mBSY0203 != null)
                        {
                            List<OD_GL_G103000> lstmBSY0203 = BLLInstance.CreateOD_GL_G103000().GetModelList("BXH=" + mBSY0203.BXH);
                            if (lstmBSY0203.Count > 0)
                            {
                                lstmBSY0203.RemoveAll(o => !(!(o.GLFMC == "其他关联方") && o.GLFMC != null) || o.GLFMC == "");
                                for (int i = 0; i < lstmBSY0203.Count; i++)
                                {
                                    arrGLFLX.Add(lstmBSY0203[i].GLFMC);
                                }
                            }
                        }
                    }


                    if (IFCZ(8007) == "Y")
                    {
                        OD_BB_BSY mBSY0204 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8007, ntbnd);
                        if (mBSY0204 != null)
                        {
                            List<OD_GL_G104000> lstmBSY0204 = BLLInstance.CreateOD_GL_G104000().GetModelList("BXH=" + mBSY0204.BXH);
                            if (lstmBSY0204.Count > 0)
                            {
                                lstmBSY0204.RemoveAll(o => !(!(o.GLFMC == "其他关联方") && o.GLFMC != null) || o.GLFMC == "");
                                for (int i = 0; i < lstmBSY0204.Count; i++)
                                {
                                    arrGLFLX.Add(lstmBSY0204[i].GLFMC);
                                }
                            }
                        }
                    }

                    if (IFCZ(8008) == "Y")
                    {
                        OD_BB_BSY mBSY0205 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8008, ntbnd);
                        if (mBSY0205 != null)
                        {
                            List<OD_GL_G105000> lstmBSY0205 = BLLInstance.CreateOD_GL_G105000().GetModelList("BXH=" + mBSY0205.BXH);
                            if (lstmBSY0205.Count > 0)
                            {
                                lstmBSY0205.RemoveAll(o => !(!(o.GLFMC == "其他关联方") && o.GLFMC != null) || o.GLFMC == "");
                                for (int i = 0; i < lstmBSY0205.Count; i++)
                                {
                                    arrGLFLX.Add(lstmBSY0205[i].GLFMC);
                                }
                            }
                        }
                    }


                    if (IFCZ(8009) == "Y")
                    {
                        OD_BB_BSY mBSY0206 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8009, ntbnd);
                        if (mBSY0206 != null)
                        {
                            List<OD_GL_G106000> lstmBSY0206 = BLLInstance.CreateOD_GL_G106000().GetModelList("BXH=" + mBSY0206.BXH);
                            if (lstmBSY0206.Count > 0)
                            {
                                lstmBSY0206.RemoveAll(o => !(!(o.GLFMC == "其他关联方") && o.GLFMC != null) || o.GLFMC == "");
                                for (int i = 0; i < lstmBSY0206.Count; i++)
                                {
                                    arrGLFLX.Add(lstmBSY0206[i].GLFMC);
                                }
                            }
                        }
                    }

                    if (IFCZ(8010) == "Y")
                    {
                        OD_BB_BSY mBSY0207 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8010, ntbnd);
                        if (mBSY0207 != null)
                        {
                            List<OD_GL_G107000_1> lstmBSY0207_1 = BLLInstance.CreateOD_GL_G107000_1().GetModelList("BXH=" + mBSY0207.BXH);
                            if (lstmBSY0207_1.Count > 0)
                            {
                                lstmBSY0207_1.RemoveAll(o => !(!(o.GLFMC == "其他关联方") && o.GLFMC != null) || o.GLFMC == "");
                                for (int i = 0; i < lstmBSY0207_1.Count; i++)
                                {
                                    arrGLFLX.Add(lstmBSY0207_1[i].GLFMC);
                                }
                            }

                            List<OD_GL_G107000_2> lstmBSY0207_2 = BLLInstance.CreateOD_GL_G107000_2().GetModelList("BXH=" + mBSY0207.BXH);
                            if (lstmBSY0207_2.Count > 0)
                            {
                                lstmBSY0207_2.RemoveAll(o => !(!(o.GLFMC == "其他关联方") && o.GLFMC != null) || o.GLFMC == "");
                                for (int i = 0; i < lstmBSY0207_2.Count; i++)
                                {
                                    arrGLFLX.Add(lstmBSY0207_2[i].GLFMC);
                                }
                            }
                        }
                    }



                    if (IFCZ(8011) == "Y")
                    {
                        OD_BB_BSY mBSY0208 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8011, ntbnd);
                        if (mBSY0208 != null)
                        {
                            List<OD_GL_G108000> lstmBSY0208 = BLLInstance.CreateOD_GL_G108000().GetModelList("BXH=" + mBSY0208.BXH);
                            if (lstmBSY0208.Count > 0)
                            {
                                lstmBSY0208.RemoveAll(o => !(!(o.GLFMC == "其他关联方") && o.GLFMC != null) || o.GLFMC == "");
                                for (int i = 0; i < lstmBSY0208.Count; i++)
                                {
                                    arrGLFLX.Add(lstmBSY0208[i].GLFMC);
                                }
                            }
                        }
                    }


                    if (IFCZ(8015) == "Y")
                    {
                        OD_BB_BSY mBSY0210 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8015, ntbnd);
                        if (mBSY0210 != null)
                        {
                            List<OD_GL_G112000> lstmBSY0210 = BLLInstance.CreateOD_GL_G112000().GetModelList("BXH=" + mBSY0210.BXH);
                            if (lstmBSY0210.Count > 0)
                            {
                                // G112000 keeps the counterparty name in NSRMC instead of GLFMC,
                                // but the same filtering rule applies.
                                lstmBSY0210.RemoveAll(o => !(!(o.NSRMC == "其他关联方") && o.NSRMC != null) || o.NSRMC == "");
                                for (int i = 0; i < lstmBSY0210.Count; i++)
                                {
                                    arrGLFLX.Add(lstmBSY0210[i].NSRMC);
                                }
                            }
                        }
                    }

                    // Row 4 is already a data row, so only Count minus one rows are added. The
                    // names then go into column 1 from row 4 down. For example, three names add
                    // two rows and fill rows 4, 5 and 6.
                    if (arrGLFLX != null && arrGLFLX.Count > 0)
                    {
                        int xh = 0;
                        int s = arrGLFLX.Count - 1;
                        for (int i = 0; i < s; i++)
                        {
                            AddLineG101000();

                        }
                        for (int i = xh; i < xh + arrGLFLX.Count; i++)
                        {
                            sv.Cells[i + 4, 1].Text = arrGLFLX[i];
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Any open cell edit is committed before the toggle. Flipping Checked raises
        /// tsbFormula_CheckedChanged, and then the EditChange handler is called directly with null
        /// arguments.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the new formula on/off state for this sheet's table code and then applies it
            // through FpSOperater. The red text shows the user that formulas are active.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, this.fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, this.fpSpread1, (int)fpSpread1.ActiveSheet.Tag);

            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        #region Excel导入相关
        /// <summary>
        /// Expects an .xls workbook with at least two sheets: the first holds inflow rows and the
        /// second holds outflow rows. Only the sheet with Tag 8010 is filled. Any exception goes up
        /// to tsbExcelImport_Click, which resets the spread.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel 文件(*.xls)|*.xls";
            if (dlg.ShowDialog() == DialogResult.OK)
            {

                //读取文件信息
                FileStream stream = new FileStream(dlg.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook excel = new HSSFWorkbook(stream);

                HSSFSheet sheet1 = (HSSFSheet)excel.GetSheetAt(0);
                HSSFSheet sheet2 = (HSSFSheet)excel.GetSheetAt(1);
                int sheet1LastLineNum = sheet1.LastRowNum;
                int sheet2LastLineNum = sheet2.LastRowNum;
                IEnumerator rows = sheet1.GetRowEnumerator();

                #region 关联业务往来报告表-G107000-融通资金表-导入excel数据
                if ((int)fpSpread1.ActiveSheet.Tag == 8010)
                {
                    if (sheet1 != null)
                    {
                        int rowStartLJ = GetG107000StartLJ();

                        SheetView sv = fpSpread1.ActiveSheet;
                        // LastRowNum is the zero-based index of the last row, and one inflow row
                        // already exists. For example, if the last Excel row index is 8, three
                        // more inflow rows are added. Outflow rows are sized the same way from the
                        // second sheet.
                        for (int c = 1; c <= sheet1.LastRowNum - 5; c++)//先添加融入资金行
                        {

                            AddLineG107000RR();
                        }
                        for (int c = 1; c <= sheet2.LastRowNum - 5; c++)//先添加融出资金行
                        {

                            AddLineG107000RC();
                        }
                        // The boundary moves once rows are inserted, so it is read again before
                        // any data is copied.
                        rowStartLJ = GetG107000StartLJ();


                        // Spread rows 4 up to the row before rowStartLJ take the same-numbered
                        // Excel rows. Columns 2 to 8 are copied unless the cell shows "--" or is a
                        // button cell.
                        for (int i = 1; i <= rowStartLJ - 4; i++) //先导入融入资金
                        {

                            HSSFRow row = (HSSFRow)sheet1.GetRow(i + 3);

                            for (int j = 2;j <= 8; j++)
                            {
                                if (fpSpread1.ActiveSheet.Cells[i + 3, j].Text != "--"
                                    && fpSpread1.ActiveSheet.Cells[i + 3, j].CellType.GetType().Name != "ButtonCellType"
                                    )
                                {
                                    // NPOI's row.Cells lists only the cells the row actually
                                    // stores, so position j matches column j only when no earlier
                                    // cell in the row is missing. The error text in
                                    // tsbExcelImport_Click asks users not to leave text cells
                                    // blank for this reason.
                                    fpSpread1.ActiveSheet.Cells[i + 3, j].Text = HSSFOp.GetCellString(row.Cells[j]);
                                }
                            }
                        }

                        // Outflow rows run from this index to the last spread row. They read Excel
                        // rows starting at row 4 of the second sheet, with the same column and
                        // skip rules.
                        int rowStartForSheet2 = GetG107000RCZJIndex(); //融出资金行开始的行数
                        for (int i = 0; i < sv.RowCount - rowStartForSheet2; i++) //再导入融出资金
                        {

                            HSSFRow row = (HSSFRow)sheet2.GetRow(i + 4);

                            for (int j = 2; j <= 8; j++)
                            {
                                if (fpSpread1.ActiveSheet.Cells[i + rowStartForSheet2, j].Text != "--"
                                    && fpSpread1.ActiveSheet.Cells[i + rowStartForSheet2, j].CellType.GetType().Name != "ButtonCellType"
                                    )
                                {
                                    fpSpread1.ActiveSheet.Cells[i + rowStartForSheet2, j].Text = HSSFOp.GetCellString(row.Cells[j]);
                                }
                            }
                        }
                        // An operation log entry is written only after both inflow and outflow
                        // copies finish without throwing.
                        PublicInfo pubInfo = new PublicInfo();
                        pubInfo.AddOprLog("关联往来-G107000-融通资金表-导入数据");
                    }
                }
                #endregion
            }
        }
        #endregion

        #region 重设Spread(数据清空)
        /// <summary>
        /// 重设Spread
        /// </summary>
        private void ResetSpread()
        {
            // Clears all entered data and repaints the grid. This is the recovery step after a
            // failed import.
            ClearData();
            this.fpSpread1.Refresh();

        }
        #endregion

        #region 删除新增行
        /// <summary>
        /// 删除新增行
        /// </summary>
        private void DelLine()
        {
            // Acts only when the sheet has more than 8 rows and the active cell is not the last
            // row. Inflow rows from 5 up to the boundary are removed, the boundary is read again,
            // and outflow rows are trimmed so that boundary plus three rows remain. For example,
            // 12 rows with the boundary at 7 become 10 rows, then 8 rows.
            int rowStartLJ = GetG107000StartLJ();
            this.fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
            if (sv.RowCount > 8 && sv.ActiveCell.Row.Index < sv.RowCount - 1)
            {
                sv.RemoveRows(5, rowStartLJ - 5);
                rowStartLJ = GetG107000StartLJ();
                sv.RemoveRows(rowStartLJ + (1), sv.RowCount - rowStartLJ - 3);
            }
            //自动设置金额合计公式
            this.SetHcG107000();
            this.fpSpread1.StopCellEditing();
        }

        #endregion

        #region Excel下载模板
        /// <summary>
        /// Writes the embedded G107000 template to a file the user picks. Any other sheet Tag
        /// throws, and tsbExcelDownload_Click reports the message.
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Excel 文件(*.xls)|*.xls";

            byte[] bt = System.Text.Encoding.Default.GetBytes("关联业务往来报告表-G107000-融通资金表-下载模板");
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 8010:
                    {
                        dlg.FileName = dlg.Title = "关联业务往来报告表-G107000-融通资金表";
                        // The bytes written come from the embedded resource for this case; the
                        // same text serves as the suggested file name and the dialog title.
                        bt = Resources.GL_G107000;
                    }
                    break;

                default:
                    throw new Exception("表代号错误");
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(dlg.FileName,
                                                FileMode.Create, FileAccess.Write);
                // The whole byte array is written in one call into a newly created file, which
                // replaces any file of the same name.
                fs.Write(bt, 0, bt.Length);
                fs.Close();
            }
        }
        #endregion


        #region Excel导入事件
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch (Exception ex)
            {
                // Any import failure, from a locked file to a short row, ends here. The spread is
                // reset so that a half-finished import is not left on screen.
                MessageEx.ShowErrorMsg("导入Excel发生错误，请重新确认excel表中的数据格式或确认excel表没有被其他软件占用！\r\n" +
                    "如果是导入后有行数没有数据说明excel模板文本类型单元格不能是空白，请你填写完数据后重新导入");
                Log.Error(ex);
                //重设Spread
                ResetSpread();
            }
        }
        #endregion

        #region Excel下载事件
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception ex)
            {
                // The exception text is added to the message, so the "表代号错误" thrown for an
                // unsupported sheet reaches the user.
                MessageEx.ShowErrorMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }
        #endregion

        #region Spread数据变化后的一些程序（公式自动计算）
        /// <summary>
        ///  Spread数据变化后的一些程序（公式自动计算）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // Each block below tests the active sheet's Tag, so only the block for the current
            // table runs. Subtotals are rewritten only while the formula button is checked.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag == 840) //金融企业往来报告表
            {
                // The loop body reads only e.Row and e.Column, and both checks return on failure.
                // When the sheet has five rows or fewer, the body never runs and nothing is
                // checked.
                for (int i = 0; i < sv.RowCount - 5; i++)
                {
                    #region 关联往来_往来款项反映的业务实质
                    if (e.Column == 5 && e.Row >= 4 && e.Row <= sv.RowCount - 2)  //关联往来_往来款项反映的业务实质
                    {

                        // Every character must be one of A to H. For example, "ABH" is kept, while
                        // "AZ" clears the cell and shows a warning. An empty cell has no
                        // characters and passes.
                        string[] arrAllLettle = new string[] { "A", "B", "C", "E", "D", "F", "G", "H" };
                        char[] arrCharValues = sv.Cells[e.Row, e.Column].Text.ToArray();

                        foreach (char c in arrCharValues)
                        {
                            if (!arrAllLettle.Contains(c.ToString()))
                            {
                                sv.Cells[e.Row, e.Column].Text = string.Empty;
                                MessageEx.ShowWarnMsg("请输入A到H的字母或组合！");
                                return;
                            }
                        }
                    }
                    #endregion
                    #region 校验金融企业往来G101000 纳税人识别号

                    if (e.Column ==1)
                    {
                        string nsrsbh = sv.Cells[e.Row, 1].Text;
                        var nsrsbhlenth = nsrsbh.Length;

                        bool isnsrsbh = false;

                        // A value is rejected when its length is not 15, 18 or 20, or when IsAsc
                        // returns true for it. On rejection, editing is reopened so the user can
                        // correct the cell. Both outcomes return.
                        switch (nsrsbhlenth ) //税号长度可为15、18或20位
                        {
                            case 15:
                            case 18:
                            case 20:
                                isnsrsbh = !IsAsc(nsrsbh);
                                break;
                            default:
                                isnsrsbh = true;
                                break;
                        }

                        if (isnsrsbh)
                        {
                            MessageEx.ShowInfoMsg("纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                            fpSpread1.StartCellEditing(null, false);
                            return;
                        }
                        return;
                    }
                    #endregion
                }
            }
            #region 跨境关联交易表
            if ((int)sv.Tag == 8002)  //跨境关联交易报告表 
            {
                // A change in column 6 of row 4 or row 5 rebuilds the column-8 drop-downs for both
                // rows through the three-argument SetSFDJSCode.
                if ((e.Row == 4 || e.Row == 5) && e.Column == 6)
                {
                    SetSFDJSCode(sv, 4, 8);
                    SetSFDJSCode(sv, 5, 8);
                }
            }
            #endregion

            #region 关联业务往来报告表-G107000-融通资金表-货币资金小计
            if ((int)sv.Tag == 8010) //关联业务往来报告表-G107000-融通资金表
            {
                if (this.tsbFormula.Checked)
                {
                    // rowStartLJ is the inflow subtotal row and the last row is the outflow total.
                    // A change in column 6 or later refreshes only the part it belongs to.
                    int rowStartLJ = GetG107000StartLJ();
                    int rowEndLJ = sv.RowCount - 1;
                    //融入
                    if (e != null && e.Row >= 4 && e.Row <= rowStartLJ - 1 && e.Column >= 6)
                    {
                        decimal v1 = 0, v2 = 0;
                        // Columns 6 and 7 of rows 4 up to the row before rowStartLJ are added into
                        // row rowStartLJ. For example, with rowStartLJ at 6, rows 4 and 5 are
                        // summed into row 6.
                        for (int i = 1; i <= rowStartLJ - 4; i++)
                        {
                            v1 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 6].Text);
                            v2 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 7].Text);
                        }
                        sv.Cells[rowStartLJ, 6].Text = v1.ToString();
                        sv.Cells[rowStartLJ, 7].Text = v2.ToString();
                    }
                    //融出
                    if (e != null && e.Row >= rowStartLJ + 1 && e.Row <= rowEndLJ - 1 && e.Column >= 6)
                    {
                        decimal v1 = 0, v2 = 0;
                        // Rows after rowStartLJ and before the last row are summed into the last
                        // row. For example, with rowStartLJ at 6 and 10 rows, rows 7 and 8 go into
                        // row 9.
                        for (int i = 1; i <= (rowEndLJ - rowStartLJ - 1); i++)
                        {
                            v1 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowStartLJ + i, 6].Text);
                            v2 += OD_DataConvert.GetDecimalFromCellText(sv.Cells[rowStartLJ + i, 7].Text);
                        }
                        sv.Cells[rowEndLJ, 6].Text = v1.ToString();
                        sv.Cells[rowEndLJ, 7].Text = v2.ToString();
                    }
                }
            }
            #endregion

            #region 关联业务往来报告表-G110000-深入分析表
            if ((int)sv.Tag == 8013)       //关联往来_深入分析表(G110000)
            {
                // Detail rows begin four rows after the G110000 start. The total row is the row
                // just before the 300-section start, and it receives the sums of columns 9, 12 and
                // 15. For example, starts of 10 and 20 sum rows 14 to 18 into row 19.
                int G110000rowStartLJ = GetG110000rowStartLJ();
                int G110000_300rowStartLJ = GetG110000_300rowStartLJ();
                if (this.tsbFormula.Checked)
                {
                    if (e.Row >= G110000rowStartLJ + (4) && e.Row < G110000_300rowStartLJ && e.Column >= 8)
                    {
                        decimal zjf = 0, zwh = 0, zcb = 0;
                        for (int i = G110000rowStartLJ + 4; i < G110000_300rowStartLJ - 1; i++)
                        {
                            zjf += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                            zwh += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);
                            zcb += OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 15].Text);
                        }
                        sv.Cells[G110000_300rowStartLJ - 1, 9].Text = zjf.ToString();
                        sv.Cells[G110000_300rowStartLJ - 1, 12].Text = zwh.ToString();
                        sv.Cells[G110000_300rowStartLJ - 1, 15].Text = zcb.ToString();
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 取得纳税人非国内关联方登记地类代码
        /// </summary>
        /// <param name="sv">Spread</param>
        /// <param name="inRow">纳税人非国内关联方登记地编码行坐标</param>
        /// <param name="inCol">纳税人非国内关联方登记地编码列坐标（国别场合）</param>
        /// <param name="inType">国税税务机关场合（"国家税务总局"），地税税务机关场合（"本省"）</param>
        private void SetSFDJSCode(SheetView sv, int inRow, int inCol, string inType)
        {
            // The XML file is read from a fixed path under the application's start folder each
            // time this is called. Its second top-level node holds the entries.
            string appPath = Application.StartupPath;
            string xmlPath = System.IO.Path.Combine(appPath, "OnlineDeclare\\XMLDB\\XML_OD_BB_DM_SFDJS.xml");

            XmlDocument xDoc = new XmlDocument();
            // With no resolver, external DTDs and entities named in the file are not loaded.
            xDoc.XmlResolver = null;
            xDoc.Load(xmlPath);

            List<string> lstValue = new List<string>();

            // The reference text is the cell two columns to the left with its first seven
            // characters dropped. For example, "ABCDEFGxyz" gives "xyz". Shorter text makes
            // Substring throw.
            string refShortName = sv.Cells[inRow, inCol - 2].Text.Trim().Substring(7);

            foreach (XmlNode item in xDoc.ChildNodes[1].ChildNodes)
            {
                // An entry matches when its SSXZQMC contains that text and its DJSSFMC equals
                // inType. Each match becomes "code name" made from XZQHSZ_DM, SSXZQMC and XZQHMC.
                if (item.Attributes["SSXZQMC"].Value.Trim().Contains(refShortName))
                {
                    if (item.Attributes["DJSSFMC"].Value.Trim() == inType.Trim())
                    {
                        lstValue.Add(item.Attributes["XZQHSZ_DM"].Value.Trim() + " " + item.Attributes["SSXZQMC"].Value.Trim() + item.Attributes["XZQHMC"].Value.Trim());
                    }
                }
            }

            if (lstValue != null)
            {
                // Items and ItemData get the same strings, and the cell is read-only. When nothing
                // matched, the drop-down is empty.
                FarPoint.Win.Spread.CellType.ComboBoxCellType comboCell = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                comboCell.ItemData = lstValue.ToArray();
                comboCell.Items = lstValue.ToArray();
                comboCell.Editable = false;//是否可编辑文本 
                sv.Cells[inRow, inCol].CellType = comboCell;
            }
        }
        #endregion
    }
}
