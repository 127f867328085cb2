/*
 * Handles row editing, ratio formulas, declaring, locking, the key-tax-source check and Excel
 * import or download for the key tax source survey form. The row and formula methods act on the
 * active sheet of fpSpread1 and pick their behaviour from the integer in that sheet's Tag. On tag
 * 803 and 817 sheets a row whose third column reads 累计 splits the sheet into two sections. The
 * Get…LJRowStartLJ helpers find that row, and each add, delete or formula method calls its helper
 * itself, so positions are read fresh after any insertion. Declaring first checks pubXMLFileLst
 * for the required quarterly sub-tables, then runs the declare dialog and red-locks the sheet once
 * a successful record exists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using NPOI.SS.Formula;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;

using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;

using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Public;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using System.Linq;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 重点税源调查表
    /// </summary>
    public partial class frmOD_ZDSY : Form,
        Pelbevio.eTax.Common.Interface.IFormState, IOD_SB_DeclareState
    {

        #region 行操作

        /// <summary>
        /// 增加一行SH表格
        /// </summary>
        private void tsbAddLine_ZDSY_SHResult()
        {
            // Inserts a row just above the last row, which pushes the old last row down to index
            // lineCount. CopyRange copies that row, values and formatting alike since the
            // data-only flag is false, into the new row at lineCount-1, and then the bottom row's
            // text is cleared. With 10 rows, row 9 moves to 10, is copied back into 9, and row 10
            // becomes the blank, formatted last row.
            SheetView sht = this.fpSpread1.ActiveSheet;
            if ((int)(sht.Tag) == 806)
            {
                int lineCount = sht.RowCount;
                sht.AddRows(lineCount - 1, 1);
                sht.CopyRange(lineCount, 0, lineCount - 1, 0, 1, sht.ColumnCount, false);

                for (int i = 0; i < sht.ColumnCount; i++)
                {
                    sht.Cells[lineCount, i].Text = "";
                }

            }
        }
        /// <summary>
        /// 增加一行表格ZYCPYSSXXB
        /// 
        /// </summary>
        private void AddLineBY()
        {
            // Inserting at LJRowIndex-1 pushes the last first-section row to LJRowIndex and the 累计
            // row to LJRowIndex+1. The pushed row is copied back up and then cleared, so the blank
            // formatted row sits directly above the label. With the label at 8, the new blank row
            // is 8 and the label moves to 9.
            SheetView sht = this.fpSpread1.ActiveSheet;
            int lineCount = sht.RowCount;
            int LJRowIndex = GetZycpyssxxbLJRowStartLJ();
            if ((int)(sht.Tag) == 803)
            {

                sht.AddRows(LJRowIndex - 1, 1);
                sht.CopyRange(LJRowIndex, 0, LJRowIndex - 1, 0, 1, sht.ColumnCount, false);

                for (int i = 0; i < sht.ColumnCount; i++)
                {
                    sht.Cells[LJRowIndex, i].Text = "";
                }

            }
        }
        /// <summary>
        /// 增加一行累计表格ZYCPYSSXXB
        /// 
        /// </summary>
        private void AddLineLJ()
        {
            SheetView sht = this.fpSpread1.ActiveSheet;
            int lineCount = sht.RowCount;
            int LJRowIndex = GetZycpyssxxbLJRowStartLJ();
            if ((int)(sht.Tag) == 803)
            {

                // Works from the current RowCount, which grows by one after AddRows. RowCount-2 is
                // then the new row, and RowCount-1 is the shifted old bottom row that is copied
                // from and then cleared. The cumulative section therefore gains a blank, formatted
                // row at the very bottom.
                sht.AddRows(sht.RowCount - 1, 1);
                sht.CopyRange(sht.RowCount - 1, 0, sht.RowCount - 2, 0, 1, sht.ColumnCount, false);

                for (int i = 0; i < sht.ColumnCount; i++)
                {
                    sht.Cells[sht.RowCount - 1, i].Text = "";
                }

            }
        }
        /// <summary>
        /// 获取ZYCPYSSXXB当前表格累计表格起始行号
        /// </summary>
        private int GetZycpyssxxbLJRowStartLJ()
        {
            // Scans column 2 from the top and returns the first row whose trimmed text is exactly
            // 累计. A sheet without the label yields 8, and a sheet whose Tag is not 803 yields 0.
            // Callers insert or delete at the returned index minus one, so the row above the label
            // counts as the last row of the first section.
            SheetView sht = this.fpSpread1.ActiveSheet;
            if (!((int)(sht.Tag) == 803))
            {
                return 0;
            }

            for (int i = 0; i < sht.RowCount; i++)
            {
                if (sht.Cells[i, 2].Text.Trim() == "累计")
                {
                    return i;
                }
            }
            return 8;
        }
        #endregion
        #region 行操作2019ZYCPYSSXXB
        /// <summary>
        /// 增加一行SH表格
        /// </summary>
        private void tsbAddLine_2019ZYCPYSSXXB()
        {
            SheetView sht = this.fpSpread1.ActiveSheet;
            if ((int)(sht.Tag) == 817)
            {
                int lineCount = sht.RowCount;
                int LJRowIndex = GetZycpyssxxbLJRowStartLJ();
                // These three calls must keep this order. AddLine2019BY inserts above the 累计 row,
                // AddLine2019LJ appends to the cumulative section, and AddLineFormula then
                // re-finds the label and rewrites the column 8 and 9 formulas, whose built-in row
                // numbers would otherwise point at the wrong rows. Each section gains one row, so
                // the sheet grows by two.
                AddLine2019BY();
                AddLine2019LJ();
                AddLineFormula();
            }
        }
        /// <summary>
        /// 增加一行SH表格
        /// </summary>
        private void tsbAddLine_ZDSY_2019SHResult()
        {
            // Same bottom-append pattern as the tag 806 method, applied to sheets tagged 821.
            SheetView sht = this.fpSpread1.ActiveSheet;
            if ((int)(sht.Tag) == 821)
            {
                int lineCount = sht.RowCount;
                sht.AddRows(lineCount - 1, 1);
                sht.CopyRange(lineCount, 0, lineCount - 1, 0, 1, sht.ColumnCount, false);

                for (int i = 0; i < sht.ColumnCount; i++)
                {
                    sht.Cells[lineCount, i].Text = "";
                }

            }
        }

        /// <summary>
        /// 增加一行表格ZYCPYSSXXB
        /// 
        /// </summary>
        private void AddLine2019BY()
        {
            // Tag 817 counterpart of AddLineBY, using the 2019 label lookup; the blank row lands
            // directly above the 累计 row.
            SheetView sht = this.fpSpread1.ActiveSheet;
            int lineCount = sht.RowCount;
            int LJRowIndex = Get2019ZycpyssxxbLJRowStartLJ();
            if ((int)(sht.Tag) == 817)
            {

                sht.AddRows(LJRowIndex - 1, 1);
                sht.CopyRange(LJRowIndex, 0, LJRowIndex - 1, 0, 1, sht.ColumnCount, false);

                for (int i = 0; i < sht.ColumnCount; i++)
                {
                    sht.Cells[LJRowIndex, i].Text = "";
                }

            }
        }
        /// <summary>
        /// 增加一行累计表格ZYCPYSSXXB
        /// 
        /// </summary>
        private void AddLine2019LJ()
        {
            // Tag 817 counterpart of AddLineLJ: appends a blank, formatted row at the bottom of
            // the cumulative section.
            SheetView sht = this.fpSpread1.ActiveSheet;
            int lineCount = sht.RowCount;
            int LJRowIndex = Get2019ZycpyssxxbLJRowStartLJ();
            if ((int)(sht.Tag) == 817)
            {

                sht.AddRows(sht.RowCount - 1, 1);
                sht.CopyRange(sht.RowCount - 1, 0, sht.RowCount - 2, 0, 1, sht.ColumnCount, false);

                for (int i = 0; i < sht.ColumnCount; i++)
                {
                    sht.Cells[sht.RowCount - 1, i].Text = "";
                }

            }
        }
        /// <summary>
        /// 获取ZYCPYSSXXB当前表格累计表格起始行号
        /// </summary>
        private int Get2019ZycpyssxxbLJRowStartLJ()
        {
            // Same scan as GetZycpyssxxbLJRowStartLJ but gated on Tag 817: the first row with 累计
            // in column 2, else 8, and 0 for any other tag.
            SheetView sht = this.fpSpread1.ActiveSheet;
            if (!((int)(sht.Tag) == 817))
            {
                return 0;
            }

            for (int i = 0; i < sht.RowCount; i++)
            {
                if (sht.Cells[i, 2].Text.Trim() == "累计")
                {
                    return i;
                }
            }
            return 8;
        }
        #endregion
        /// <summary>
        /// 删行2019ZYCPYSSXXB，重点税源调查表不用表格1、2、3上下滚
        /// 
        /// </summary>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            String ssqq = OD_SB_Date.MonthString;
            // Deleting stops here when FxIfCanEditMsg returns false for the base data table
            // BDZdsyBase.BDH_ZDSYJBSJ.
            if (!OD_SB_Declare.FxIfCanEditMsg(BDZdsyBase.BDH_ZDSYJBSJ))
            {
                return;
            }
     
            SheetView sht = this.fpSpread1.ActiveSheet;
            this.fpSpread1.StopCellEditing();

            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }


            if ((int)(sht.Tag) == 803)
            {
                sht = this.fpSpread1.ActiveSheet;
                int LJRowIndex = GetZycpyssxxbLJRowStartLJ();

                // Removes one row from each section: first the row just above 累计, then the bottom
                // row. The bottom index is read after the first removal, so it still points at the
                // last row. Thirteen rows is the smallest layout, so a 15-row sheet drops to 13,
                // while a 13-row sheet only shows the message.
                if (sht.RowCount > 13)
                {
                    sht.RemoveRows(LJRowIndex - 1, 1);
                    sht.RemoveRows(sht.RowCount - 1, 1);
                }
                else
                {

                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                }
                return;
            }
            // Tag 817 sheets follow the same rule with the 2019 label lookup; sheets with other
            // tags are left unchanged.
            if ((int)(sht.Tag) == 817)
            {
                sht = this.fpSpread1.ActiveSheet;
                int LJRowIndex = Get2019ZycpyssxxbLJRowStartLJ();

                if (sht.RowCount > 13)
                {
                    sht.RemoveRows(LJRowIndex - 1, 1);
                    sht.RemoveRows(sht.RowCount - 1, 1);
                }
                else
                {

                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                }
                return;
            }
        }

       

        private void AddLineFormula()
        {


            SheetView sht = this.fpSpread1.ActiveSheet;
            if ((int)(sht.Tag) == 803)
            {
                int lineCount = sht.RowCount;
                int LJRowIndex = GetZycpyssxxbLJRowStartLJ();
                // With exactly 13 rows each section holds one data row. The fixed references K8
                // and K13 are 1-based A1 rows matching indices 7 and 12, that is LJRowIndex-1 with
                // the label at 8, and the bottom row. Column 8 (I) gets K*10000/G and column 9 (J)
                // gets L*10000/H, rounded to two decimals, with IFERROR turning a division error,
                // such as from an empty or zero divisor, into 0.
                if(sht.RowCount == 13)
                {
                    sht.Cells[LJRowIndex - 1, 8].Formula = "IFERROR(ROUND(K8*10000/G8,2),0)";
                    sht.Cells[sht.RowCount - 1, 8].Formula = "IFERROR(ROUND(K13*10000/G13,2),0)";

                    sht.Cells[LJRowIndex - 1, 9].Formula = "IFERROR(ROUND(L8*10000/H8,2),0)";
                    sht.Cells[sht.RowCount - 1, 9].Formula = "IFERROR(ROUND(L13*10000/H13,2),0)";
                }
                else
                {
                    // For larger sheets each data row gets its own formula, with i+1 turning the
                    // zero-based index into the A1 row number: i=8 gives
                    // IFERROR(ROUND(K9*10000/G9,2),0). First-section rows run from index 7 up to
                    // the row above 累计. Cumulative rows start four rows after the label and stop
                    // before the last row, so this loop does not write the bottom row.
                    for (int i = 0; i < sht.RowCount; i++)
                    {
                        if (i > 6 && i < LJRowIndex)
                        {
                            sht.Cells[i, 8].Formula = "IFERROR(ROUND(K" + (i + 1) + "*10000/G" + (i + 1) + ",2),0)";
                            sht.Cells[i, 9].Formula = "IFERROR(ROUND(L" + (i + 1) + "*10000/H" + (i + 1) + ",2),0)";
                        }
                        else if (i > LJRowIndex + 3 && i < sht.RowCount-1)
                        {
                            sht.Cells[i, 8].Formula = "IFERROR(ROUND(K" + (i + 1) + "*10000/G" + (i + 1) + ",2),0)";
                            sht.Cells[i, 9].Formula = "IFERROR(ROUND(L" + (i + 1) + "*10000/H" + (i + 1) + ",2),0)";
                        }
                        
                    }
                }
                
            }

            // Tag 817 uses the same row ranges but plain K/G and L/H ratios with no 10000 factor.
            // For example, row index 7 gets IFERROR(ROUND(K8/G8,2),0).
            if ((int)(sht.Tag) == 817)
            {
                int lineCount = sht.RowCount;
                int LJRowIndex = Get2019ZycpyssxxbLJRowStartLJ();
                if (sht.RowCount==13)
                {
                    sht.Cells[LJRowIndex - 1, 8].Formula = "IFERROR(ROUND(K8/G8,2),0)";
                    sht.Cells[sht.RowCount - 1, 8].Formula = "IFERROR(ROUND(K13/G13,2),0)";

                    sht.Cells[LJRowIndex - 1, 9].Formula = "IFERROR(ROUND(L8/H8,2),0)";
                    sht.Cells[sht.RowCount - 1, 9].Formula = "IFERROR(ROUND(L13/H13,2),0)";
                }
                else
                {
                    for (int i = 0; i < sht.RowCount; i++)
                    {
                        if (i > 6 && i < LJRowIndex)
                        {
                            sht.Cells[i, 8].Formula = "IFERROR(ROUND(K" + (i + 1) + "/G" + (i + 1) + ",2),0)";
                            sht.Cells[i, 9].Formula = "IFERROR(ROUND(L" + (i + 1) + "/H" + (i + 1) + ",2),0)";
                        }
                        else if (i > LJRowIndex + 3 && i < sht.RowCount-1)
                        {
                            sht.Cells[i, 8].Formula = "IFERROR(ROUND(K" + (i + 1) + "/G" + (i + 1) + ",2),0)";
                            sht.Cells[i, 9].Formula = "IFERROR(ROUND(L" + (i + 1) + "/H" + (i + 1) + ",2),0)";
                        }

                    }
                }
            }
        }
        /// <summary>
        /// 回车键转为Tab键
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
           // Turns Enter into a synchronous Tab keystroke, so Enter moves to the next cell the
           // same way Tab does.
           if (e.KeyData == Keys.Return)
            {

                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// 判断子报表是否存在
        /// </summary>
        /// <param name="bdh">主键</param>
        private string IFCZ(int bdh)
        {
            // Returns Y when any entry in pubXMLFileLst has the given BDH and is visible. It
            // returns N otherwise, including for an empty list, and a matching but hidden table
            // also counts as absent. tsbDeclare_Click treats N as a missing required table.
            string result = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible)
                    {
                        result = "Y";
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 取最小值
        /// </summary>
        private string MinData(decimal s1, decimal s2)
        {
            // Returns the smaller value rounded to six decimals, as text formatted with the
            // current culture. Equal inputs return s2, which holds the same value.
            if (s1 >= s2)
            {
                return Math.Round(s2, 6).ToString();
            }
            else
            {
                return Math.Round(s1, 6).ToString();
            }
        }
        /// <summary>
        /// 申报重点税源调查表
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while Get_IsEditing reports unsaved edits in the listed tables
            // or the spread.
            if (FpSOperater.Get_IsEditing(this.pubXMLFileLst, this.fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }



            // Up to a fixed cutoff parsed by OD_DataConvert, the required quarterly tables are
            // looked up under codes 805 and 804; after it, under 819 and 818. In both branches a
            // failed first check returns before declaring. An exception thrown during the second
            // check is only logged, and declaring continues.
            var nowd = DateTime.Now;
            var cutd = OD_DataConvert.GetDatetimeFromCellText2("2019-01-20");
            if(nowd<= cutd)
            {

                if (GetZDSYNowMonthSQ25811())
                {
                    if (IFCZ(805) == "N")
                    {
                        MessageEx.ShowInfoMsg("当前月份是3、6、9、12月份时，请填写“重点税源企业景气调查问卷(季报)表”。");
                        return;
                    }
                }

                try
                {
                    if (GetZDSYNowMonthjb())
                    {
                        if (IFCZ(804) == "N")
                        {
                            MessageEx.ShowInfoMsg("当前月份是1、4、7、10月份时，“重点税源企业财务信息（季报）表”是必填表；请选择并填写“重点税源企业财务信息（季报）表”。");
                            return;
                        }
                    }
                }
                catch (Exception E)
                {
                    Log.Error(E);

                }
            }
            else
            {
                if (GetZDSYNowMonthSQ25811())
                {
                    if (IFCZ(819) == "N")
                    {
                        MessageEx.ShowInfoMsg("当前月份是3、6、9、12月份时，请填写“重点税源企业景气调查问卷(季报)表”。");
                        return;
                    }
                }

                try
                {
                    if (GetZDSYNowMonthjb())
                    {
                        if (IFCZ(818) == "N")
                        {
                            MessageEx.ShowInfoMsg("当前月份是1、4、7、10月份时，“重点税源企业财务信息（季报）表”是必填表；请选择并填写“重点税源企业财务信息（季报）表”。");
                            return;
                        }
                    }
                }
                catch (Exception E)
                {
                    Log.Error(E);

                }
            }

            #region 重点税源调查表更新申报状态
            // After getXMLlist refreshes the sub-table list, the declare dialog runs modally with
            // the ZDSY category. The code below therefore runs only once the dialog closes,
            // starting with DeclareLocked for the base table and the current period.
            OD_SB_ExtractCheck.getXMLlist(pubXMLFileLst);
            frmOD_SB_Declare fsb = new frmOD_SB_Declare
            {
                EnumOD_SB_SZ = EnumOD_SB_SZLB.ZDSY
            };
            fsb.ShowDialog();
            FpSOperater.DeclareLocked(this.fpSpread1, BDZdsyBase.BDH_ZDSYJBSJ.ToString(), OD_SB_Date.MonthString);

            #endregion
            Sys_Comp inf = PublicInfo.Sys_Comp;
            string ssq = OD_SB_Date.MonthString;
            // Reads declaration records with SBBZ = 1 for this taxpayer and period. Single quotes
            // in both values are doubled so they stay inside the SQL string literals, and null
            // values become empty strings. Any record carrying form code BDA0610165 locks the
            // active sheet with status 1.
            IList<OD_SB_SBXX> sbxxList = BLLInstance.CreateOD_SB_SBXX().GetModelList("SBBZ= 1 and NSRSBH='" + (inf.NSRSBH ?? "").Replace("'", "''") + "' and  SSSQ='" + (ssq ?? "").Replace("'", "''") + "'");
            for (int i = 0; i < sbxxList.Count; i++)
            {
                if (sbxxList[i].ZSXM_DM == "BDA0610165")
                {
                    FxSbztToLock(this.fpSpread1, 1);
                }
            }
        }

        /// <summary>
        /// 对方返回的申报状态
        /// </summary>
        /// <param name="inSZLB">税种类别</param>
        /// <returns></returns>
        public static int FxGetSbzt(int inSZLB)
        {
            // Takes the first pubFxSbqcxx entry with form code BDA0610165 and returns 1 only when
            // its SbResult text is exactly 申报成功. Any other table number, a missing entry or a
            // different result text gives 0.
            int fqFxReturn = 0;

            List<FxSbqcxx> qcxx = FxObjTemp.pubFxSbqcxx;

            FxSbqcxx qc = null;
            switch (Convert.ToInt32(inSZLB))
            {
                case BDZdsyBase.BDH_ZDSYJBSJ:
                    qc = qcxx.FirstOrDefault(o => o.YzpzzlDm == "BDA0610165");
                    if (qc != null && qc.SbResult == "申报成功") fqFxReturn = 1;
                    break;
            }
            return fqFxReturn;

        }
        /// <summary>
        /// 锁定已经申报数据
        /// </summary>
        private static void FxSbztToLock(FarPoint.Win.Spread.FpSpread inFp, int inSbzt)
        {
            // Status 1 or 3 locks every cell of the active sheet by removing focus and colouring
            // its text red. Any other status restores focus and black text for every cell. Only
            // the active sheet is changed.
            if (inSbzt == 1 || inSbzt == 3)
            {
                for (int i = 0; i < inFp.ActiveSheet.RowCount; i++)
                {
                    for (int j = 0; j < inFp.ActiveSheet.ColumnCount; j++)
                    {
                        inFp.StopCellEditing();
                        inFp.ActiveSheet.SetActiveCell(0, 0);
                        inFp.ActiveSheet.Cells[i, j].CanFocus = false;
                        inFp.ActiveSheet.Cells[i, j].ForeColor = Color.Red;
                    }
                }
            }
            else
            {
                for (int i = 0; i < inFp.ActiveSheet.RowCount; i++)
                {
                    for (int j = 0; j < inFp.ActiveSheet.ColumnCount; j++)
                    {
                        inFp.StopCellEditing();
                        inFp.ActiveSheet.Cells[i, j].CanFocus = true;
                        inFp.ActiveSheet.Cells[i, j].ForeColor = Color.Black;
                    }
                }
            }
        }


        /// <summary>
        /// 校验是否为重点税源
        /// </summary>
        private void sfzdsy()
        {
            try
            {
                // Loads a request template from the application folder and replaces the ---djxh---
                // placeholder with the company's FxDjxh. It then sends the request to the PD_Zdsy
                // service with the Season option.
                Sys_Comp inf = PublicInfo.Sys_Comp;
                XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\sfzdsy.xml"));
                string xml = doc.InnerXml.ToString();

                xml = xml.Replace("---djxh---", inf.FxDjxh);
                FxResult r = new FxSoap().RunSbNew(FxServiceID.PD_Zdsy, xml, EnumMonthSeasonYear.Season);
                // On success the reply's taxML/bz node decides the outcome: N shows a warning and
                // disables the declare button, and any other value leaves the button as it was.
                // When Flag is false, the reply text is shown as an error instead.
                if (r.Flag)
                {
                    XmlDocument xmlValues = new XmlDocument();
                    xmlValues.InnerXml = r.Value;
                    XmlNodeList xl = xmlValues.GetElementsByTagName("bz");
                    if (xl[0] != null)
                    {
                       
                    }
                    XmlNode xmlnodelist = (XmlNode)XmlOpr.GetNodeByPath(xmlValues, "taxML/bz");
                    if (xmlnodelist.InnerXml == "N")
                    {
                        MessageEx.ShowWarnMsg("当前纳税人不是重点税源企业");
                        this.tsbDeclare.Enabled = false;

                    }

                }
                else
                {
                    MessageEx.ShowErrorMsg(r.Value);
                }


            }
            catch (Exception ex)
            {
                // Any failure while loading, calling or parsing is logged, and the whole form
                // closes after the message.
                Log.Error(ex);
                MessageEx.ShowErrorMsg("加载发生了异常，重点税源窗体将自动关闭");
                this.Close();
            }
        }
        /// <summary>
        /// 获取单位
        /// </summary>
        /// <param name="cpdm">产品代码</param>
        private string setJldw(string cpdm)
        {
            // Maps a product code to its unit text; for example, 0706 gives 立方米 and 3522 gives
            // 台(套). Code 9000 and any unlisted code give an empty string, so a new code needs its
            // own case that sets dw.
            string dw = "";
           switch (cpdm)
            {

            case "0601":
                    dw = "吨";
                    break;
                    case "0602":
                    dw = "吨";
                    break;
                    case "0603":
                    dw = "吨";
                    break;
                    case "0604":
                    dw = "吨";
                    break;

                    case "0705":
                    dw = "吨";
                    break;
                case "0706":
                    dw = "立方米";
                    break;
                case "1607":
                    dw = "箱";
                    break;
                case "1608":
                    dw = "箱";
                    break;
                case "1609":
                    dw = "箱";
                    break;
                case "1649":
                    dw = "吨";
                    break;
                case "2510":
                    dw = "吨";
                    break;
                case "2511":
                    dw = "吨";
                    break;
                case "2512":
                    dw = "吨";
                    break;
                case "2513":
                    dw = "吨";
                    break;
                case "3114":
                    dw = "吨";
                    break;
                case "3115":
                    dw = "吨";
                    break;
                case "3216":
                    dw = "吨";
                    break;
                case "3217":
                    dw = "吨";
                    break;
                case "3218":
                    dw = "吨";
                    break;
                case "3219":
                    dw = "吨";
                    break;
                case "3420":
                    dw = "台";
                    break;
                case "3421":
                    dw = "台";
                    break;
                case "3522":
                    dw = "台(套)";
                    break;
                case "3523":
                    dw = "台(套)";
                    break;
                case "3524":
                    dw = "台(套)";
                    break;
                case "3525":
                    dw = "台(套)";
                    break;
                case "3526":
                    dw = "台";
                    break;
                case "3527":
                    dw = "台";
                    break;
                case "3628":
                    dw = "辆";
                    break;
                case "3629":
                    dw = "辆";
                    break;
                case "3630":
                    dw = "辆";
                    break;
                case "3631":
                    dw = "辆";
                    break;
                case "3732":
                    dw = "辆";
                    break;
                case "3733":
                    dw = "辆";
                    break;
                case "3734":
                    dw = "辆";
                    break;
                case "3835":
                    dw = "千伏安时";
                    break;
                case "3836":
                    dw = "千伏安时";
                    break;
                case "3937":
                    dw = "台";
                    break;
                case "3938":
                    dw = "台";
                    break;
                case "3939":
                    dw = "台";
                    break;
                case "3940":
                    dw = "万块";
                    break;
                case "3941":
                    dw = "万部";
                    break;
                case "4442":
                    dw = "万千瓦时";
                    break;
                case "4443":
                    dw = "万千瓦时";
                    break;
                case "4444":
                    dw = "万千瓦时";
                    break;
                case "4445":
                    dw = "万千瓦时";
                    break;
                case "4446":
                    dw = "万千瓦时";
                    break;
                case "7047":
                    dw = "平方米";
                    break;
                case "7048":
                    dw = "平方米";
                    break;
                case "9000":
                    dw = "";
                    break;
                default:
                    dw = "";
                    break;
            }
         return dw;
        }
        /// <summary>
        /// 导入
        /// </summary>
        private void tsbPutin_Click(object sender, EventArgs e)
        {
            try
            {
                // Import errors are logged and their message shown; the form stays open after a
                // failed import.
                ExcelImport();
            }
            catch (Exception E)
            {
                Log.Error(E);
                MessageEx.ShowErrorMsg("导入Excel发生错误！\r\n" + E.Message);
            }
        }
        /// <summary>
        /// 下载
        /// </summary>
        private void tsbXiaZai_Click(object sender, EventArgs e)
        {
            try
            {
                // Download errors are shown with their message but, unlike import errors, are not
                // logged.
                ExcelDownload();
            }
            catch (Exception E)
            {
                MessageEx.ShowErrorMsg("下载Excel模板发生错误！\r\n" + E.Message);
            }
        }
        private void tsbExtrSvr_Click(object sender, EventArgs e)
        {
         }
    }
}
