/*
 * Adds rows to the form sheets of a FarPoint spread control and keeps their sequence numbers and
 * formulas in step. Each method finds its sheet by casting SheetView.Tag to int and comparing it
 * with a fixed code. Some scan fpSpread1.Sheets and others check only the active sheet, so every
 * Tag they read must hold a boxed int. Most methods insert a row above a fixed block of trailing
 * rows, copy a template or neighbouring row into place with CopyRange, and then blank the cells
 * meant for input. Row positions are recomputed from RowCount or from header text after each
 * insertion, so later offsets refer to the enlarged sheet. AddLineFormula and SetHc rebuild the
 * whole data block from the current RowCount, so they only cover a new row when called after it is
 * inserted.
 */
namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
 using System;
 using System.Windows.Forms;
 using Pelbevio.eTax.Common.Interface;
 using Pelbevio.eTax.Common.Model;
 using Pelbevio.eTax.Common.Utility;
 using Pelbevio.eTax.OnlineDeclare.BLLFactory;
 using Pelbevio.eTax.OnlineDeclare.ClassLib;
 using Pelbevio.eTax.OnlineDeclare.CtrlLib;
 using Pelbevio.eTax.OnlineDeclare.IBLL;
 using Pelbevio.eTax.OnlineDeclare.Model;
 using Microsoft.VisualBasic;

 public partial class frmOD_WQ_WQSJCXNew : Form, IMessageFilter
 {
  /// <summary>
  /// Spread control holding every sheet these methods edit; sheets are told apart only by the int
  /// code in their Tag.
  /// </summary>
  private FarPoint.Win.Spread.FpSpread fpSpread1;
  /// <summary>
  /// Appends a row to every sheet tagged 7007, not just the first, because the loop never breaks.
  /// The row goes just above the last row, so the bottom row stays last. With 15 rows, AddRows
  /// inserts at 14, the sheet grows to 16, and the new row sits at RowCount - 2, where the next
  /// lines write.
  /// </summary>
  private void tableTL()
  {
   FarPoint.Win.Spread.SheetView activeSheet=this.fpSpread1.ActiveSheet;
   //遍历所有SheetView
   for (int i=0; i<this.fpSpread1.Sheets.Count; i++)
   {
    if (((int)this.fpSpread1.Sheets[i].Tag)==7007)
    {
     activeSheet=this.fpSpread1.Sheets[i];
     int initialRowCount=activeSheet.RowCount;
     //新增一行
     activeSheet.AddRows(activeSheet.RowCount -1, 1);
     //从第10行开始向下复制
     activeSheet.CopyRange(10, 0, activeSheet.RowCount - 2, 0, 1, activeSheet.ColumnCount, false);
     // Row 10 is the template for every added row. Only columns 0 to 4 are blanked, so the
     // remaining columns keep what was copied from row 10.
     activeSheet.Cells[activeSheet.RowCount - 2, 0].Text ="";
     activeSheet.Cells[activeSheet.RowCount - 2, 1].Text ="";
     activeSheet.Cells[activeSheet.RowCount - 2, 2].Text ="";
     activeSheet.Cells[activeSheet.RowCount - 2, 3].Text ="";
     activeSheet.Cells[activeSheet.RowCount - 2, 4].Text ="";
    }
   }
  }

  /// <summary>
  /// Appends a row to every sheet tagged 7008, keeping the two bottom rows last; row 18 is copied
  /// into the new row at RowCount - 3.
  /// </summary>
  private void tableYZ()
  {
   FarPoint.Win.Spread.SheetView activeSheet=this.fpSpread1.ActiveSheet;
   //遍历所有SheetView
   for (int i=0; i<this.fpSpread1.Sheets.Count; i++)
   {
    if (((int)this.fpSpread1.Sheets[i].Tag)==7008)
    {
     activeSheet=this.fpSpread1.Sheets[i];
     int initialRowCount=activeSheet.RowCount;
     //新增一行
     activeSheet.AddRows(activeSheet.RowCount - 2, 1);
     activeSheet.CopyRange(18, 0, activeSheet.RowCount - 3, 0, 1, activeSheet.ColumnCount, false);
     // The number is the row index minus 17, so row 18 counts as 1. With 22 rows before the call,
     // the new row lands at 20 and RowCount becomes 23, giving 3. Columns 1, 3, 5 and 7 are
     // blanked; the others keep row 18's copy.
     activeSheet.Cells[activeSheet.RowCount - 3, 0].Text =(activeSheet.RowCount - 20).ToString();
     activeSheet.Cells[activeSheet.RowCount - 3, 1].Text ="";
     activeSheet.Cells[activeSheet.RowCount - 3, 3].Text ="";
     activeSheet.Cells[activeSheet.RowCount - 3, 5].Text ="";
     activeSheet.Cells[activeSheet.RowCount - 3, 7].Text ="";
    }
   }
  }

  /// <summary>
  /// Adds a row above the two bottom rows of each sheet tagged 0x7e (126). The copy runs upward
  /// from the pushed-down row into the new row, and then the pushed-down row is blanked. With 10
  /// rows, a row is inserted at 8, old row 8 moves to 9, its content is copied into 8 and row 9 is
  /// cleared. The result is a blank row, formatted like the last data row, placed after it.
  /// </summary>
  private void tsbAddLine_Hdkcsbbfj2()
  {
   FarPoint.Win.Spread.SheetView activeSheet=this.fpSpread1.ActiveSheet;
   //遍历所有SheetView
   for (int i=0; i<this.fpSpread1.Sheets.Count; i++)
   {
    if (((int)this.fpSpread1.Sheets[i].Tag)==0x7e)
    {
     activeSheet=this.fpSpread1.Sheets[i];
     int initialRowCount=activeSheet.RowCount;
     activeSheet.AddRows(activeSheet.RowCount - 2, 1);
     activeSheet.CopyRange(activeSheet.RowCount - 2, 0, activeSheet.RowCount - 3, 0, 1, activeSheet.ColumnCount, false);
     for (int j=0; j<activeSheet.ColumnCount; j++)
     {
      activeSheet.Cells[activeSheet.RowCount - 2, j].Text ="";
     }
    }
   }
  }

  /// <summary>
  /// Same insert, copy and blank as tsbAddLine_Hdkcsbbfj2, but applied to whichever sheet is
  /// active, with no Tag check.
  /// </summary>
  private void tsbAddLine_Hdkcsbbfj3()
  {
   FarPoint.Win.Spread.SheetView activeSheet=this.fpSpread1.ActiveSheet;
   int initialRowCount=activeSheet.RowCount;
   activeSheet.AddRows(activeSheet.RowCount - 2, 1);
   activeSheet.CopyRange(activeSheet.RowCount - 2, 0, activeSheet.RowCount - 3, 0, 1, activeSheet.ColumnCount, false);
   for (int i=0; i<activeSheet.ColumnCount; i++)
   {
    activeSheet.Cells[activeSheet.RowCount - 2, i].Text ="";
   }
  }

  /// <summary>
  /// Identical to tsbAddLine_Hdkcsbbfj3: the active sheet gets a blank row above its last two rows,
  /// whatever its Tag.
  /// </summary>
  private void tsbAddLine_Hdkcsbbfj4()
  {
   FarPoint.Win.Spread.SheetView activeSheet=this.fpSpread1.ActiveSheet;
   int initialRowCount=activeSheet.RowCount;
   activeSheet.AddRows(activeSheet.RowCount - 2, 1);
   activeSheet.CopyRange(activeSheet.RowCount - 2, 0, activeSheet.RowCount - 3, 0, 1, activeSheet.ColumnCount, false);
   for (int i=0; i<activeSheet.ColumnCount; i++)
   {
    activeSheet.Cells[activeSheet.RowCount - 2, i].Text ="";
   }
  }

  /// <summary>
  /// Identical to tsbAddLine_Hdkcsbbfj3, again on the active sheet with no Tag check.
  /// </summary>
  private void tsbAddLine_Hdkcsbbfj5()
  {
   FarPoint.Win.Spread.SheetView activeSheet=this.fpSpread1.ActiveSheet;
   int initialRowCount=activeSheet.RowCount;
   activeSheet.AddRows(activeSheet.RowCount - 2, 1);
   activeSheet.CopyRange(activeSheet.RowCount - 2, 0, activeSheet.RowCount - 3, 0, 1, activeSheet.ColumnCount, false);
   for (int i=0; i<activeSheet.ColumnCount; i++)
   {
    activeSheet.Cells[activeSheet.RowCount - 2, i].Text ="";
   }
  }

  /// <summary>
  /// Rewrites the per-row formulas and the total formula of the active sheet when its Tag is 126 to
  /// 129; any other Tag leaves the sheet untouched. Formulas use A1 references, so a cell at
  /// zero-based row r is referenced as row r + 1.
  /// </summary>
  private void AddLineFormula()//公式拷贝
  {
   FarPoint.Win.Spread.SheetView sheetView=this.fpSpread1.ActiveSheet;
   if ((int)sheetView.Tag== 126)
   {
    int rowCount = sheetView.RowCount;
    // Seven rows means a single data row at index 5 (sheet row 6) with the total at index 6, which
    // then simply mirrors L6.
    if (rowCount == 7)
    {
     sheetView.Cells[5, 8].Formula = "IFERROR(ROUND((E6 *F6 + G6*H6)/(E6+G6),2),0)";
     sheetView.Cells[5, 11].Formula = "ROUND((J6 *D6 * I6*K6)/(1+K6),2)";
     sheetView.Cells[6, 11].Formula ="L6";
    }
    else
    {
     // Data rows are indices 5 to RowCount - 2, each referring to sheet row index + 5. With 9
     // rows, index runs 1 to 3, filling rows 5 to 7 (sheet rows 6 to 8).
     for (int index=1; index < sheetView.RowCount - 5; index++)
     {   
      sheetView.Cells[index + 4, 8].Formula = "IFERROR(ROUND((E" +(index+5)+ "*F" +(index+5)+ "+G" +(index+5)+ "*H" +(index+5)+ ")/(E" +(index+5)+ "+G" +(index+5)+ "),2),0)";
      sheetView.Cells[index + 4, 11].Formula = "ROUND((J" +(index+5)+ "*D" +(index+5)+ "*I"+(index+5)+ "*K" +(index+5)+ ")/(1+K" +(index+5)+ "),2)";
      // The last row totals column L from sheet row 6 to RowCount - 1; with 9 rows that is
      // SUM(L6:L8).
      sheetView.Cells[rowCount - 1,11].Formula = "SUM(L6:L"+(rowCount-1)+")";
     }
    }
   }

   if ((int)sheetView.Tag== 127)
   {
    int rowCount = sheetView.RowCount;
    // Tag 127 has one header row fewer: data starts at index 4 (sheet row 5). Six rows therefore
    // means one data row, with a total at index 5 that mirrors F5.
    if (rowCount == 6)
    {
     sheetView.Cells[4, 5].Formula = "ROUND((C5*D5*E5)/(1+C5),2)";
     sheetView.Cells[5, 5].Formula = "F5";
    }
    else
    {
     for (int index=1; index < sheetView.RowCount - 4; index++)
     {   
      // Index 1 to RowCount - 5 maps to row index + 3, which is sheet row index + 4; the last row
      // sums F5 to F(RowCount - 1).
      sheetView.Cells[index + 3, 5].Formula = "ROUND((C" +(index+4)+ "*D" +(index+4)+ "*E"+(index+4)+ ")/(1+C" +(index+4)+ "),2)";
      sheetView.Cells[rowCount - 1,5].Formula = "SUM(F5:F"+(rowCount-1)+")";
     }
    }
   }

   if ((int)sheetView.Tag== 128)
   {
    int rowCount = sheetView.RowCount;
    // Same layout as Tag 126, with data from sheet row 6 and the total last. F is D divided by E,
    // K averages H and J weighted by G and I, and M is built from C, F, K and L. IFERROR turns any
    // error, such as a zero divisor, into 0.
    if (rowCount == 7)
    {
     sheetView.Cells[5, 5].Formula = "IFERROR(ROUND(D6/E6 ,2),0)";
     sheetView.Cells[5, 10].Formula = "IFERROR(ROUND((G6*H6+I6*J6)/(G6+I6),2),0)";
     sheetView.Cells[5, 12].Formula = "IFERROR(ROUND(C6/(1-F6)*K6*L6/(1+L6),2),0)";
     sheetView.Cells[6, 12].Formula ="M6";
    }
    else
    {
     for (int index=1; index < sheetView.RowCount - 5; index++)
     {   
      sheetView.Cells[index + 4, 5].Formula = "IFERROR(ROUND(D" +(index+5)+ "/E" +(index+5)+ ",2),0)";
      sheetView.Cells[index + 4, 10].Formula = "IFERROR(ROUND((G" +(index+5)+ "*H" +(index+5)+ "+I" +(index+5)+ "*J" +(index+5)+ ")/(G" +(index+5)+ "+I" +(index+5)+ "),2),0)";
      sheetView.Cells[index + 4, 12].Formula = "IFERROR(ROUND(C"+(index+5)+ "/(1-F" +(index+5)+ ")*K" +(index+5)+ "*L" +(index+5)+ "/(1+L" +(index+5)+ "),2),0)";
      sheetView.Cells[rowCount - 1,12].Formula = "SUM(M6:M"+(rowCount-1)+")";
     }
    }
   }

   if ((int)sheetView.Tag == 129)
   {
    int rowCount = sheetView.RowCount;
    if (rowCount == 7)
    {
     sheetView.Cells[5, 8].Formula = "IFERROR(ROUND((E6*F6+G6*H6)/(E6+G6),2),0)";
     sheetView.Cells[5, 10].Formula = "ROUND((D6*I6*J6)/(1+J6),2)";
     sheetView.Cells[6, 10].Formula = "K6";
    }
    else
    {
     for (int index=1; index < sheetView.RowCount - 5; index++)
     {   
      sheetView.Cells[index + 4, 8].Formula = "IFERROR(ROUND((E" +(index+5)+ "*F" +(index+5)+ "+G" +(index+5)+ "*H" +(index+5)+ ")/(E" +(index+5)+ "+G" +(index+5)+ "),2),0)";
      sheetView.Cells[index + 4, 10].Formula = "ROUND((D" +(index+5)+ "*I" +(index+5)+ "*J"+(index+5)+ ")/(1+J" +(index+5)+ "),2)";
      sheetView.Cells[rowCount - 1,10].Formula = "SUM(K6:K"+(rowCount-1)+")";
     }
    }
   }
  }

  /// <summary>
  /// Writes 1, 2, 3 ... into column 0 of the active sheet's data rows for Tags 126 to 129. It
  /// covers the same row ranges AddLineFormula fills, so the last (total) row is never numbered.
  /// With Tag 126 and 9 rows, indices 5, 6 and 7 get 1, 2 and 3.
  /// </summary>
  private void SetHc()//序号
  {
   FarPoint.Win.Spread.SheetView sheetView=this.fpSpread1.ActiveSheet;
   int rowCount = sheetView.RowCount;
   if ((int)sheetView.Tag== 126)
   {
    for (int index=1; index < sheetView.RowCount - 5; index++)
    {   
     sheetView.Cells[index + 4, 0].Text = index.ToString();
    }
   }

   if ((int)sheetView.Tag== 127)
   {
    for (int index=1; index < sheetView.RowCount - 4; index++)
    {   
     sheetView.Cells[index + 3, 0].Text = index.ToString();
    }
   }

   if ((int)sheetView.Tag== 128)
   {
    for (int index=1; index < sheetView.RowCount - 5; index++)
    {   
     sheetView.Cells[index + 4, 0].Text = index.ToString();
    }
   }

   if ((int)sheetView.Tag== 129)
   {
    for (int index=1; index < sheetView.RowCount - 5; index++)
    {   
     sheetView.Cells[index + 4, 0].Text = index.ToString();
    }
   }
  }

  //境外免税1
  private void AddLineJmmxb1XGM()
  {
   // Adds a row at the end of the block above the row whose column 0 reads 二、免税项目, only when the
   // active sheet's Tag is 0x7b. Any cell edit in progress is ended first, before rows move.
   this.fpSpread1.StopCellEditing();
   FarPoint.Win.Spread.SheetView sheetView=this.fpSpread1.ActiveSheet;
   if((int)sheetView.Tag==0x7b)
   {
    // GetJmmxbRg2RowStartXGM is called again after each change, so after this insertion it returns
    // the header's new index, one greater than before. With the header at 8, a row is inserted at
    // 7 and the header moves to 9. Row 8 (the old row 7) is copied into 7, rows 7 and 8 get 2 and
    // 3 in column 2 and height 20, and row 8 is blanked except columns 1 and 2.
    sheetView.AddRows(GetJmmxbRg2RowStartXGM()-1, 1);
    sheetView.CopyRange(GetJmmxbRg2RowStartXGM()-1, 0, GetJmmxbRg2RowStartXGM()-2, 0, 1, sheetView.ColumnCount, false);
    sheetView.Cells[GetJmmxbRg2RowStartXGM()-1, 2].Text= (GetJmmxbRg2RowStartXGM()-6).ToString();
    sheetView.Rows[GetJmmxbRg2RowStartXGM()-1].Height=20;
    sheetView.Cells[GetJmmxbRg2RowStartXGM()-2, 2].Text= (GetJmmxbRg2RowStartXGM()-7).ToString();
    sheetView.Rows[GetJmmxbRg2RowStartXGM()-2].Height = 20;

    sheetView.Cells[GetJmmxbRg2RowStartXGM()-1, 0].Text="";
    for (int index=3; index < sheetView.ColumnCount; index++)
    {
     sheetView.Cells[GetJmmxbRg2RowStartXGM()-1, index].Text = "";
    }
    // When the header sits at 9 after the insertion, the row at index 6 gets sums over sheet rows
    // 8 and 9 (indices 7 and 8) in columns D, E, G and H. Any other header position leaves those
    // formulas unchanged.
    if(GetJmmxbRg2RowStartXGM()==9)
    {
     sheetView.Cells[6, 3].Formula = "SUM(D8:D9)";
     sheetView.Cells[6, 4].Formula = "SUM(E8:E9)";
     sheetView.Cells[6, 6].Formula = "SUM(G8:G9)";
     sheetView.Cells[6, 7].Formula = "SUM(H8:H9)";
    }
   } 
  }
  //境外免税2
  private void AddLineJmmxb2XGM()
  {
   // Appends a row at the bottom of the active sheet when its Tag is 0x7b. A row is inserted
   // before the last row and the old last row is copied up into it. Both rows are renumbered in
   // column 2 relative to the 二、免税项目 header, and the new last row is blanked except columns 1 and
   // 2.
   this.fpSpread1.StopCellEditing();
   FarPoint.Win.Spread.SheetView sheetView=this.fpSpread1.ActiveSheet;
   if ((int)sheetView.Tag== 0x7b)
   {
    sheetView.AddRows(sheetView.RowCount-1, 1);
    sheetView.CopyRange(sheetView.RowCount-1, 0, sheetView.RowCount-2, 0, 1, sheetView.ColumnCount, false);
    // Numbers count from the header. With the header at 10 and 16 rows after insertion, row 15
    // gets 16 - 3 - 10 = 3 and row 14 gets 2.
    sheetView.Cells[sheetView.RowCount-1, 2].Text= (sheetView.RowCount-3-GetJmmxbRg2RowStartXGM()).ToString();
    sheetView.Rows[sheetView.RowCount-1].Height=20;
    sheetView.Cells[sheetView.RowCount-2, 2].Text= (sheetView.RowCount-4-GetJmmxbRg2RowStartXGM()).ToString();
    sheetView.Rows[sheetView.RowCount-2].Height = 20;
         
    sheetView.Cells[sheetView.RowCount-1, 0].Text="";
    for (int index=3; index < sheetView.ColumnCount; index++)
    {
     sheetView.Cells[sheetView.RowCount-1, index].Text = "";
    }

    // GetJmmxbRg2RowNoXGM gives RowCount - header - 7, or 0 without a header. It equals 1 when
    // RowCount is exactly the header index plus 8, for example 18 rows with the header at 10, and
    // only then are the sums below written.
    int nno=GetJmmxbRg2RowNoXGM();
    if(nno==1)
    {
     // The row five from the bottom gets sums over the last two sheet rows in columns E, G and H;
     // with 18 rows, index 13 gets SUM(E17:E18). Each formula text is also stored as the cell's
     // note.
     sheetView.Cells[sheetView.Rows.Count-5, 4].Formula = string.Format("SUM(E{0}:E{1})",sheetView.Rows.Count-1,sheetView.Rows.Count);
     sheetView.Cells[sheetView.Rows.Count-5, 4].Note = sheetView.Cells[sheetView.Rows.Count-5, 4].Formula;
     sheetView.Cells[sheetView.Rows.Count-5, 6].Formula = string.Format("SUM(G{0}:G{1})",sheetView.Rows.Count-1,sheetView.Rows.Count);
     sheetView.Cells[sheetView.Rows.Count-5, 6].Note = sheetView.Cells[sheetView.Rows.Count-5, 6].Formula;
     sheetView.Cells[sheetView.Rows.Count-5, 7].Formula = string.Format("SUM(H{0}:H{1})",sheetView.Rows.Count-1,sheetView.Rows.Count);
     sheetView.Cells[sheetView.Rows.Count-5, 7].Note = sheetView.Cells[sheetView.Rows.Count-5, 7].Formula;
    }
   }
  }
  //格子第一个位置
  private int GetJmmxbRg2RowStartXGM()
  {
   // Returns the index of the first row whose trimmed column 0 text is 二、免税项目 on a sheet tagged
   // 0x7b. It returns 8 when no row matches and 0 for any other Tag. The scan is repeated on every
   // call, so the result follows rows inserted above the header.
   FarPoint.Win.Spread.SheetView sheetView=this.fpSpread1.ActiveSheet;
   if((int)sheetView.Tag==0x7b)
   {
    for(int sx=0;sx<sheetView.RowCount;sx++)
    {
     if(sheetView.Cells[sx, 0].Text.Trim()=="二、免税项目")
      return   sx;
    }
    return 8;
   }
   return 0;   
  }
  //格子第二个位置
  private int GetJmmxbRg2RowNoXGM()
  {
   // Returns RowCount minus the header index minus 7 for a sheet tagged 0x7b whose header row
   // exists; with 18 rows and the header at 10 it returns 1. Unlike GetJmmxbRg2RowStartXGM, it
   // returns 0 rather than a fallback when the header is missing or the Tag differs.
   FarPoint.Win.Spread.SheetView sheetView=this.fpSpread1.ActiveSheet;
   if((int)sheetView.Tag==0x7b)
   {
    for(int sx=0;sx<sheetView.RowCount;sx++)
    {
     if(sheetView.Cells[sx, 0].Text.Trim()=="二、免税项目")
      return   sheetView.RowCount-GetJmmxbRg2RowStartXGM()-7;
    }
   }
   return 0;  
  }

  //抵免项目2014
  private void tsbAddLine_6XGM()
  {
   //遍历所有SheetView
   for (int i=0; i<this.fpSpread1.Sheets.Count; i++)
   {
    // Same bottom-row insert as tsbAddLine_Hdkcsbbfj2, for Tag 0x7c. The return stops after the
    // first matching sheet, so at most one sheet grows per call.
    if (((int)this.fpSpread1.Sheets[i].Tag)==0x7c)
    {
     FarPoint.Win.Spread.SheetView activeSheet=this.fpSpread1.Sheets[i];
     //新增一行
     activeSheet.AddRows(activeSheet.RowCount - 2, 1);
     activeSheet.CopyRange(activeSheet.RowCount - 2, 0, activeSheet.RowCount - 3, 0, 1, activeSheet.ColumnCount, false);
     for (int j=0; j<activeSheet.ColumnCount; j++)
     {
      activeSheet.Cells[activeSheet.RowCount - 2, j].Text ="";
     }
     return;
    }
   }
  }

  /// <summary>
  /// 研究开发人员情况表
  /// </summary>
  private void AddLine02()
  {
   //遍历所有SheetView
   for (int i=0; i<this.fpSpread1.Sheets.Count; i++)
   {
    // Tag 0x200: the new row goes above the six bottom rows. The row pushed down to RowCount - 6
    // is copied up into the new row at RowCount - 7 and then fully blanked. Only the first
    // matching sheet is changed.
    if (((int)this.fpSpread1.Sheets[i].Tag)==0x200)
    {
     FarPoint.Win.Spread.SheetView activeSheet=this.fpSpread1.Sheets[i];
     //新增一行
     activeSheet.AddRows(activeSheet.RowCount - 6, 1);
     activeSheet.CopyRange(activeSheet.RowCount - 6, 0, activeSheet.RowCount - 7, 0, 1, activeSheet.ColumnCount, false);
     for (int j=0; j<activeSheet.ColumnCount; j++)
     {
      activeSheet.Cells[activeSheet.RowCount - 6, j].Text ="";
     }
     return;
    }
   }
  }

  /// <summary>
  /// 研究开发项目情况表
  /// </summary>
  private void AddLine03()
  {
   //遍历所有SheetView
   for (int i=0; i<this.fpSpread1.Sheets.Count; i++)
   {
    // Tag 0x1ff keeps six bottom rows as in AddLine02, but the copy starts at column 1, so column
    // 0 of the new row is not filled from the row below.
    if (((int)this.fpSpread1.Sheets[i].Tag)==0x1ff)
    {
     FarPoint.Win.Spread.SheetView activeSheet=this.fpSpread1.Sheets[i];
     //新增一行
     activeSheet.AddRows(activeSheet.RowCount - 6, 1);
     activeSheet.CopyRange(activeSheet.RowCount - 6, 1, activeSheet.RowCount - 7, 1, 1, activeSheet.ColumnCount, false);
     for (int j=0; j<activeSheet.ColumnCount; j++)
     {
      activeSheet.Cells[activeSheet.RowCount - 6, j].Text ="";
     }
     return;
    }
   }
  }

  /// <summary>
  /// Adds a row above the four bottom rows of every sheet tagged 0x201 or 0x1ff. Row 7 is copied
  /// into it from column 1 onward, then columns 1 and beyond are blanked, and column 0 of the new
  /// row is never written. Tag 0x1ff is also handled by AddLine03, which keeps six bottom rows
  /// instead of four.
  /// </summary>
  private void AddLineFPB()
  {
   //遍历所有SheetView
   for (int i=0; i<this.fpSpread1.Sheets.Count; i++)
   {
    if (((int)this.fpSpread1.Sheets[i].Tag)==0x201 || ((int)this.fpSpread1.Sheets[i].Tag)==0x1ff)
    {
     FarPoint.Win.Spread.SheetView activeSheet=this.fpSpread1.Sheets[i];
     //新增一行
     activeSheet.AddRows(activeSheet.RowCount - 4, 1);
     //从第7行开始向下复制
     activeSheet.CopyRange(7, 1, activeSheet.RowCount - 5, 1, 1, activeSheet.ColumnCount-1, false);
     for (int j=1; j<activeSheet.ColumnCount; j++)
     {
      activeSheet.Cells[activeSheet.RowCount - 5, j].Text ="";
     }
    }
   }
  }

  /// <summary>
  /// Tag 0x203: inserts above the last row and copies row 5 into the new row at RowCount - 2. It
  /// then numbers that row RowCount - 6, which is its index minus 4, so row 5 counts as 1. With 9
  /// rows before the call, the new row is index 8 and gets 4; columns 1 onward are blanked.
  /// </summary>
  private void AddLineDYNSBAB()
  {
   //遍历所有SheetView
   for (int i=0; i<this.fpSpread1.Sheets.Count; i++)
   {
    if (((int)this.fpSpread1.Sheets[i].Tag)==0x203)
    {
     FarPoint.Win.Spread.SheetView activeSheet=this.fpSpread1.Sheets[i];
     //新增一行
     activeSheet.AddRows(activeSheet.RowCount - 1, 1);
     activeSheet.CopyRange(5, 0, activeSheet.RowCount - 2, 0, 1, activeSheet.ColumnCount, false);
     for (int j=1; j<activeSheet.ColumnCount; j++)
     {
      // The number is written inside the column loop, so a sheet with a single column gets no
      // number.
      activeSheet.Cells[activeSheet.RowCount - 2, 0].Text =(activeSheet.RowCount - 6).ToString();//序号自动顺延
      activeSheet.Cells[activeSheet.RowCount - 2, j].Text ="";
     }
    }
   }
  }

  /// <summary>
  /// Works only on the active sheet and only for Tag 0x208. A row is inserted above the five bottom
  /// rows and the pushed-down row is copied up into it. That pushed-down row is then blanked except
  /// columns 6 and 7, which keep the copied values in both rows.
  /// </summary>
  private void AddLineHZNSFZJGFPB()
  {
   FarPoint.Win.Spread.SheetView activeSheet=this.fpSpread1.ActiveSheet;
   if ((int)activeSheet.Tag== 0x208)
   {
    int iIndex=GetHZNSFZJGFPBIndex();
    activeSheet.AddRows(activeSheet.RowCount - 5, 1);
    activeSheet.CopyRange(activeSheet.RowCount - 5, 0, activeSheet.RowCount - 6, 0, 1, activeSheet.ColumnCount, false);
    for (int i=0; i<activeSheet.ColumnCount; i++)
    {
     if ((i!=6) && (i!=7))
     {
      activeSheet.Cells[activeSheet.RowCount - 5, i].Text ="";
     }
    }
   }
  }

  /// <summary>
  /// 生产经营情况表
  /// </summary>
  private void AddLine_105070()
  {
   // Adds a row above the two bottom rows of the first sheet tagged 40105070 and copies the
   // pushed-down row into it. That row is then blanked from column 1, so its column 0 keeps its
   // text.
   for (int i=0; i<this.fpSpread1.Sheets.Count; i++)
   {
    if (((int)this.fpSpread1.Sheets[i].Tag)==40105070)
    {
     FarPoint.Win.Spread.SheetView activeSheet=this.fpSpread1.Sheets[i];
     activeSheet.AddRows(activeSheet.RowCount - 2, 1);
     activeSheet.CopyRange(activeSheet.RowCount - 2, 0, activeSheet.RowCount - 3, 0, 1, activeSheet.ColumnCount, false);
     for (int j=0; j<(activeSheet.ColumnCount - 1); j++)
     {
      activeSheet.Cells[activeSheet.RowCount - 2, j + 1].Text ="";
     }
     break;
    }
   }

   // Renumbering targets the active sheet, not the sheet found above; the two match only when that
   // sheet is active. Column 0 of indices 5 through RowCount - 1 gets 1, 2, ...; with 12 rows,
   // indices 5 to 11 get 1 to 7.
   for (int i=1; i<(this.fpSpread1.ActiveSheet.RowCount - 4); i++)
   {
    this.fpSpread1.ActiveSheet.Cells[i + 4, 0].Text = i.ToString();
   }
  }

  /// <summary>
  /// 附表六:收入明细表
  /// </summary>
  private void AddLine_107011()
  {
   // Same insert and renumber steps as AddLine_105070, for Tag 40107011, with numbering from index
   // 16 to the last row.
   for (int i=0; i<this.fpSpread1.Sheets.Count; i++)
   {
    if (((int)this.fpSpread1.Sheets[i].Tag)==40107011)
    {
     FarPoint.Win.Spread.SheetView activeSheet=this.fpSpread1.Sheets[i];
     activeSheet.AddRows(activeSheet.RowCount - 2, 1);
     activeSheet.CopyRange(activeSheet.RowCount - 2, 0, activeSheet.RowCount - 3, 0, 1, activeSheet.ColumnCount, false);
     for (int j=0; j<(activeSheet.ColumnCount - 1); j++)
     {
      activeSheet.Cells[activeSheet.RowCount - 2, j + 1].Text ="";
     }
     break;
    }
   }

   for (int i=1; i<(this.fpSpread1.ActiveSheet.RowCount - 15); i++)
   {
    this.fpSpread1.ActiveSheet.Cells[i + 15, 0].Text = i.ToString();
   }
  }
  /// <summary>
  /// 成本费用明细表
  /// </summary>
  private void AddLine_107012()
  {
   // As AddLine_105070, for Tag 40107012; numbering starts at index 9 and runs to the last row.
   for (int i=0; i<this.fpSpread1.Sheets.Count; i++)
   {
    if (((int)this.fpSpread1.Sheets[i].Tag)==40107012)
    {
     FarPoint.Win.Spread.SheetView activeSheet=this.fpSpread1.Sheets[i];
     activeSheet.AddRows(activeSheet.RowCount - 2, 1);
     activeSheet.CopyRange(activeSheet.RowCount - 2, 0, activeSheet.RowCount - 3, 0, 1, activeSheet.ColumnCount, false);
     for (int j=0; j<(activeSheet.ColumnCount - 1); j++)
     {
      activeSheet.Cells[activeSheet.RowCount - 2, j + 1].Text ="";
     }
     break;
    }
   }

   for (int i=1; i<(this.fpSpread1.ActiveSheet.RowCount - 8); i++)
   {
    this.fpSpread1.ActiveSheet.Cells[i + 8, 0].Text = i.ToString();
   }
  }
  /// <summary>
  /// 成本费用明细表
  /// </summary>
  private void AddLine_107014()
  {
   // As AddLine_105070, for Tag 40107014, numbering from index 16.
   for (int i=0; i<this.fpSpread1.Sheets.Count; i++)
   {
    if (((int)this.fpSpread1.Sheets[i].Tag)==40107014)
    {
     FarPoint.Win.Spread.SheetView activeSheet=this.fpSpread1.Sheets[i];
     activeSheet.AddRows(activeSheet.RowCount - 2, 1);
     activeSheet.CopyRange(activeSheet.RowCount - 2, 0, activeSheet.RowCount - 3, 0, 1, activeSheet.ColumnCount, false);
     for (int j=0; j<(activeSheet.ColumnCount - 1); j++)
     {
      activeSheet.Cells[activeSheet.RowCount - 2, j + 1].Text ="";
     }
     break;
    }
   }

   for (int i=1; i<(this.fpSpread1.ActiveSheet.RowCount - 15); i++)
   {
    this.fpSpread1.ActiveSheet.Cells[i + 15, 0].Text = i.ToString();
   }
  }
  /// <summary>
  /// 境外所得信用抵免税额计算明细表
  /// </summary>
  private void AddLine_108000()
  {
   // As AddLine_105070, for Tag 40108000, except the blanking skips j == 7, which is column 8.
   // That column keeps the copied value in the pushed-down row, and numbering runs from index 12.
   for (int i=0; i<this.fpSpread1.Sheets.Count; i++)
   {
    if (((int)this.fpSpread1.Sheets[i].Tag)==40108000)
    {
     FarPoint.Win.Spread.SheetView activeSheet=this.fpSpread1.Sheets[i];
     activeSheet.AddRows(activeSheet.RowCount - 2, 1);
     activeSheet.CopyRange(activeSheet.RowCount - 2, 0, activeSheet.RowCount - 3, 0, 1, activeSheet.ColumnCount, false);
     for (int j=0; j<(activeSheet.ColumnCount - 1); j++)
     {
      if (j!=7)
      {
       activeSheet.Cells[activeSheet.RowCount - 2, j + 1].Text ="";
      }
     }
     break;
    }
   }

   for (int i=1; i<(this.fpSpread1.ActiveSheet.RowCount - 11); i++)
   {
    this.fpSpread1.ActiveSheet.Cells[i + 11, 0].Text = i.ToString();
   }
  }
  /// <summary>
  /// 境外所得税抵免计算明细表
  /// </summary>
  private void AddLine_108010()
  {
   // As AddLine_105070, for Tag 40108010, numbering from index 13.
   for (int i=0; i<this.fpSpread1.Sheets.Count; i++)
   {
    if (((int)this.fpSpread1.Sheets[i].Tag)==40108010)
    {
     FarPoint.Win.Spread.SheetView activeSheet=this.fpSpread1.Sheets[i];
     activeSheet.AddRows(activeSheet.RowCount - 2, 1);
     activeSheet.CopyRange(activeSheet.RowCount - 2, 0, activeSheet.RowCount - 3, 0, 1, activeSheet.ColumnCount, false);
     for (int j=0; j<(activeSheet.ColumnCount - 1); j++)
     {
      activeSheet.Cells[activeSheet.RowCount - 2, j + 1].Text ="";
     }
     break;
    }
   }

   for (int i=1; i<(this.fpSpread1.ActiveSheet.RowCount - 12); i++)
   {
    this.fpSpread1.ActiveSheet.Cells[i + 12, 0].Text = i.ToString();
   }
  }
  /// <summary>
  /// 直接抵免境外所得税明细表
  /// </summary>
  private void AddLine_108020()
  {
   // As AddLine_105070, for Tag 40108020, numbering from index 12.
   for (int i=0; i<this.fpSpread1.Sheets.Count; i++)
   {
    if (((int)this.fpSpread1.Sheets[i].Tag)==40108020)
    {
     FarPoint.Win.Spread.SheetView activeSheet=this.fpSpread1.Sheets[i];
     activeSheet.AddRows(activeSheet.RowCount - 2, 1);
     activeSheet.CopyRange(activeSheet.RowCount - 2, 0, activeSheet.RowCount - 3, 0, 1, activeSheet.ColumnCount, false);
     for (int j=0; j<(activeSheet.ColumnCount - 1); j++)
     {
      activeSheet.Cells[activeSheet.RowCount - 2, j + 1].Text ="";
     }
     break;
    }
   }

   for (int i=1; i<(this.fpSpread1.ActiveSheet.RowCount - 11); i++)
   {
    this.fpSpread1.ActiveSheet.Cells[i + 11, 0].Text = i.ToString();
   }
  }
  /// <summary>
  /// 间接抵免境外所得税明细表
  /// </summary>
  private void AddLine_108030()
  {
   // As AddLine_105070, for Tag 40108030, numbering from index 7.
   for (int i=0; i<this.fpSpread1.Sheets.Count; i++)
   {
    if (((int)this.fpSpread1.Sheets[i].Tag)==40108030)
    {
     FarPoint.Win.Spread.SheetView activeSheet=this.fpSpread1.Sheets[i];
     activeSheet.AddRows(activeSheet.RowCount - 2, 1);
     activeSheet.CopyRange(activeSheet.RowCount - 2, 0, activeSheet.RowCount - 3, 0, 1, activeSheet.ColumnCount, false);
     for (int j=0; j<(activeSheet.ColumnCount - 1); j++)
     {
      activeSheet.Cells[activeSheet.RowCount - 2, j + 1].Text ="";
     }
     break;
    }
   }

   for (int i=1; i<(this.fpSpread1.ActiveSheet.RowCount - 6); i++)
   {
    this.fpSpread1.ActiveSheet.Cells[i + 6, 0].Text = i.ToString();
   }
  }
  /// <summary>
  /// 境外投资情况附表
  /// </summary>
  private void AddLine_109010()
  {
   // Tag 40109010: the copy and the blanking both start at column 1, so column 0 of both rows is
   // left alone, and no renumbering follows.
   for (int i=0; i<this.fpSpread1.Sheets.Count; i++)
   {
    if (((int)this.fpSpread1.Sheets[i].Tag)==40109010)
    {
     FarPoint.Win.Spread.SheetView activeSheet=this.fpSpread1.Sheets[i];
     activeSheet.AddRows(activeSheet.RowCount - 2, 1);
     activeSheet.CopyRange(activeSheet.RowCount - 2, 1, activeSheet.RowCount - 3, 1, 1, activeSheet.ColumnCount - 1, false);
     for (int j=0; j<(activeSheet.ColumnCount - 1); j++)
     {
      activeSheet.Cells[activeSheet.RowCount - 2, j + 1].Text ="";
     }
     break;
    }
   }
  }
  /// <summary>
  /// 新增简捷式附表A101010一般企业弥补亏损明细表，增加一行
  /// </summary>
  private void AddLine11()
  {
   //遍历所有SheetView
   for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
   {
    // Tag 0x21d: a row is inserted above the eleven bottom rows and the pushed-down row is copied
    // up into it. Both rows are numbered index minus 5; with 30 rows after insertion, row 19 gets
    // 14 and row 18 gets 13. The pushed-down row is then blanked from column 1.
    if (((int)this.fpSpread1.Sheets[i].Tag )== 0x21d)
    {
     FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.Sheets[i];
     //新增一行
     activeSheet.AddRows(activeSheet.RowCount - 11, 1);
     activeSheet.CopyRange(activeSheet.RowCount - 11, 0, activeSheet.RowCount - 12, 0, 1, activeSheet.ColumnCount, false);
     activeSheet.Cells[activeSheet.RowCount - 11, 0].Text = (activeSheet.RowCount-16).ToString();
     activeSheet.Cells[activeSheet.RowCount - 12, 0].Text = (activeSheet.RowCount - 17).ToString();
     for (int j = 1; j < activeSheet.ColumnCount; j++)
     {
      activeSheet.Cells[activeSheet.RowCount - 11, j].Text = "";
     }
     return;
    }
   }
  }
  /// <summary>
  /// Returns the index just after the row whose trimmed column 0 reads 间接抵免 on the sheet tagged
  /// 0x218. If several sheets carry that Tag, the last one is searched. When no row matches, the
  /// result is 1.
  /// </summary>
  private int GetJianjieIndex()
  {
   int iIndex=0;
   FarPoint.Win.Spread.SheetView sh = new FarPoint.Win.Spread.SheetView();
   for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
   {
    if (((int)this.fpSpread1.Sheets[i].Tag )== 0x218)
    {
     sh = this.fpSpread1.Sheets[i];
    }
   }
   int NowSelInd = 0;
   string NowSel="";
   for (int j = 0; j < sh.Rows.Count; j++)
   {
    if(sh.Cells[j,0].Text.Trim() == "间接抵免" )
    {
     NowSelInd = j;
     break;
    }
   }
   iIndex = NowSelInd + 1;
   return iIndex;
  }

  /// <summary>
  /// Adds a row at the end of the block above the 间接抵免 row on each sheet tagged 0x218. The row is
  /// inserted at the header's index, pushing the header down, and GetJianjieIndex then returns the
  /// new header index plus 1. With the header at 12, the row goes in at 12 and the header moves to
  /// 13. Row 11 is copied into 12, and row 12 is blanked except columns 0, 6, 8, 10 and 14, which
  /// keep row 11's content.
  /// </summary>
  public void AddLineZhijie()
  {
   //遍历所有SheetView
   for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
   {
    if (((int)this.fpSpread1.Sheets[i].Tag ) == 0x218)
    {
     FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.Sheets[i];
     //新增一行
     activeSheet.AddRows(GetJianjieIndex()-1, 1);
     activeSheet.CopyRange(GetJianjieIndex() - 3, 0, GetJianjieIndex() - 2, 0, 1, activeSheet.ColumnCount, false);
     for (int j = 0; j < activeSheet.ColumnCount; j++)
     {
      if(j!=0 && j!=6 && j!=8 && j!=10 && j!=14 )
      {
       //新插入空行
       activeSheet.Cells[GetJianjieIndex() - 2, j].Text = "";
      }
     }
    }
   }
  }

  /// <summary>
  /// Adds a row above the three bottom rows of each sheet tagged 0x218 and copies the pushed-down
  /// row up into it. The pushed-down row is then blanked except columns 0, 4, 5, 6, 8, 10, 14, 15
  /// and 16.
  /// </summary>
  public void AddLineJianjie()
  {
   //遍历所有SheetView
   for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
   {
    if (((int)this.fpSpread1.Sheets[i].Tag ) == 0x218)
    {
     FarPoint.Win.Spread.SheetView activeSheet = this.fpSpread1.Sheets[i];
     //新增一行
     activeSheet.AddRows(activeSheet.Rows.Count-3, 1);
     activeSheet.CopyRange(activeSheet.Rows.Count - 3, 0, activeSheet.Rows.Count - 4, 0, 1, activeSheet.ColumnCount, false);
     for (int j = 0; j < activeSheet.ColumnCount; j++)
     {
      if(j!=0 && j!=4 && j!=5 && j!=6 && j!=8 && j!=10 && j!=14 && j!=15 && j!=16 )
      {
       //新插入空行
       activeSheet.Cells[activeSheet.Rows.Count - 3, j].Text = "";
      }
     }
    }
   }
  }
 }
}
