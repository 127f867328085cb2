/*
 * Turns the solid-waste page of the spreadsheet into add, update and delete lists, and manages the
 * rows the user edits on that page. The page is split into five sections, each found through a
 * marker cell (GTFWCSQK, HGZHLYSS, HGCZSH, HGZCCS, JSHWT). Each data row carries an operation code
 * in column 11, and a row loaded earlier also holds its original record in column 0's Tag.
 * PackData_Solid_10121023 clears the nine lists and walks the sections top to bottom; the three
 * facility sections share one list and are told apart by a category number. AddButtonClick and
 * DeleteButtonClick insert and remove rows inside a section, while ResetSheetSolid shrinks every
 * section back to one row and then calls ClearDataSolid to wipe the cells.
 */
namespace Pelbevio.eTax.TaxService.Forms
{
  using System;
  using System.Windows.Forms;
  using Pelbevio.eTax.Common.Interface;
  using Pelbevio.eTax.Common.Model;
  using Pelbevio.eTax.Common.Utility;
  using Pelbevio.eTax.TaxService.ClassLib;
  using Pelbevio.eTax.TaxService.IBLL;
  using Pelbevio.eTax.TaxService.Model;
  using FarPoint.Win;
  using FarPoint.Win.Spread;
  using FarPoint.Win.Spread.CellType;
  using FarPoint.Win.Spread.Model;
  
  public partial class frmTS_HBS_CJB : Form, IFormState, ITS_SB_DeclareState
  {
    /// <summary>
    /// Must run while the solid-waste page is active. It reads list_hbs_10121021_main[0], so the
    /// outlet header list has to exist and hold a record first. The Tags of row 3, columns 2, 5, 8
    /// and 10, must be set, because each is turned into a string without a null check.
    /// </summary>
    private void PackData_Solid_10121023()
    {
      SheetView sv = fpSpread1.ActiveSheet;
      // All nine lists are emptied first, so each save rebuilds them from the sheet alone and a
      // row packed on an earlier attempt is not sent twice.
      objTS_HBS_Solid_10121023.Addlist_hbs_10121023_fzss.Clear();
      objTS_HBS_Solid_10121023.Addlist_hbs_10121023_gtfw.Clear();
      objTS_HBS_Solid_10121023.Addlist_hbs_10121023_jswt.Clear();
      objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_fzss.Clear();
      objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_gtfw.Clear();
      objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_jswt.Clear();
      objTS_HBS_Solid_10121023.Deletelist_hbs_10121023_fzss.Clear();
      objTS_HBS_Solid_10121023.Deletelist_hbs_10121023_gtfw.Clear();
      objTS_HBS_Solid_10121023.Deletelist_hbs_10121023_jswt.Clear();
      objTS_HBS_Solid_10121023.objhbs_10121023_main.hbsjcxxuuid = list_hbs_10121021_main[0].hbsjcxxuuid;
      objTS_HBS_Solid_10121023.objhbs_10121023_main.jdxzDm = sv.Cells[3, 5].Tag.ToString();
      objTS_HBS_Solid_10121023.objhbs_10121023_main.xzqhszDm = sv.Cells[3, 2].Tag.ToString();
      objTS_HBS_Solid_10121023.objhbs_10121023_main.zgswskfjDm = sv.Cells[3, 8].Tag.ToString();
      objTS_HBS_Solid_10121023.objhbs_10121023_main.gjhbjgDm = sv.Cells[3, 10].Tag.ToString();
      Constructlist_hbs_10121023_gtfw();
      // Each facility section runs from the row after its marker to two rows before the next
      // marker. For example, with HGZHLYSS on row 20 and HGCZSH on row 25, rows 21 to 23 are read
      // as category 1. The last argument is stored as gtfwwrfzsslbdm on every record of that
      // section.
      Constructlist_hbs_10121023_fzss1(sv.Cells["HGZHLYSS"].Row.Index + 1, sv.Cells["HGCZSH"].Row.Index - 2, 1);
      Constructlist_hbs_10121023_fzss2(sv.Cells["HGCZSH"].Row.Index + 1, sv.Cells["HGZCCS"].Row.Index - 2, 2);
      Constructlist_hbs_10121023_fzss3(sv.Cells["HGZCCS"].Row.Index + 1, sv.Cells["JSHWT"].Row.Index - 2, 3);
      Constructlist_hbs_10121023_jswt();
    }
    
    /// <summary>
    /// Packs the last section, which has no closing marker and runs from the row after JSHWT to the
    /// final row of the sheet. The column 11 code picks the action: "1" adds a new record, "2"
    /// updates the record held in column 0's Tag and "3" deletes it. A null code is skipped, and so
    /// is any other code, such as the "0" on a blank first row.
    /// </summary>
    private void Constructlist_hbs_10121023_jswt()
    {
      SheetView sv = fpSpread1.ActiveSheet;
      int IndexStart = sv.Cells["JSHWT"].Row.Index + 1;
      int indexEnd = sv.Rows.Count - 1;
      for (int i = IndexStart; i <= indexEnd; i++)
      {
        if (sv.Cells[i, 11].Value == null)
        {
        }
        else
        {
          if (sv.Cells[i, 11].Value.ToString() == "1")
          {
            // A new row gets an empty jshwtuuid and the header's hbsjcxxuuid. Columns 3 and 8 are
            // read through Value and columns 6 and 7 through Tag, so all four need content or the
            // ToString call throws.
            objTS_HBS_Solid_10121023.Addlist_hbs_10121023_jswt.Add(new  TS_HBS_10121023_JSWT() {  jshwtuuid = "",   hbsjcxxuuid = list_hbs_10121021_main[0].hbsjcxxuuid,   gtfwclflxDm = sv.Cells[i, 3].Value.ToString(),   tyshxydm = sv.Cells[i, 5].Text.ToString(),   dwmc = sv.Cells[i, 4].Text.ToString(),   zspmDm = sv.Cells[i, 6].Tag.ToString(),   zszmDm = sv.Cells[i, 7].Tag.ToString(),   gtfwclfssDm = sv.Cells[i, 8].Value.ToString(),   zzhfxsm = sv.Cells[i, 9].Text.ToString(),   lxdh = sv.Cells[i, 10].Text.ToString(),   yxbz = "Y",   sbbz = "",   czfs = "新增" });
          }
          else
          {
            TS_HBS_10121023_JSWT objOLD_TS_HBS_10121023_JSWT;
            if (sv.Cells[i, 11].Value.ToString() == "2")
            {
              objOLD_TS_HBS_10121023_JSWT = (TS_HBS_10121023_JSWT)sv.Cells[i, 0].Tag;
              // An update keeps jshwtuuid, hbsjcxxuuid, yxbz and sbbz from the loaded record and
              // replaces only the fields that come from the sheet.
              objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_jswt.Add(new  TS_HBS_10121023_JSWT() {  jshwtuuid = objOLD_TS_HBS_10121023_JSWT.jshwtuuid,   hbsjcxxuuid = objOLD_TS_HBS_10121023_JSWT.hbsjcxxuuid,   gtfwclflxDm = sv.Cells[i, 3].Value.ToString(),   tyshxydm = sv.Cells[i, 5].Text.ToString(),   dwmc = sv.Cells[i, 4].Text.ToString(),   zspmDm = sv.Cells[i, 6].Tag.ToString(),   zszmDm = sv.Cells[i, 7].Tag.ToString(),   gtfwclfssDm = sv.Cells[i, 8].Value.ToString(),   zzhfxsm = sv.Cells[i, 9].Text.ToString(),   lxdh = sv.Cells[i, 10].Text.ToString(),   yxbz = objOLD_TS_HBS_10121023_JSWT.yxbz,   sbbz = objOLD_TS_HBS_10121023_JSWT.sbbz,   czfs = "修改" });
            }
            else if (sv.Cells[i, 11].Value.ToString() == "3")
            {
              objOLD_TS_HBS_10121023_JSWT = (TS_HBS_10121023_JSWT)sv.Cells[i, 0].Tag;
              // A delete sends the loaded record unchanged and does not read the row's current
              // cell values.
              objTS_HBS_Solid_10121023.Deletelist_hbs_10121023_jswt.Add(objOLD_TS_HBS_10121023_JSWT);
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Packs category-3 facility rows. Unlike categories 1 and 2, the tax item codes come from the
    /// Tags of columns 7 and 8, column 5 fills csssjbqk and column 9 fills zhlyhczhccrlnl.
    /// </summary>
    private void Constructlist_hbs_10121023_fzss3(int indexStart, int indexEnd, int gtfwwrfzsslbdm)
    {
      SheetView sv = fpSpread1.ActiveSheet;
      for (int i = indexStart; i <= indexEnd; i++)
      {
        if (sv.Cells[i, 11].Value == null)
        {
        }
        else
        {
          if (sv.Cells[i, 11].Value.ToString() == "1")
          {
            // gtfwlyDm, zhlycw and zhlyzyfssDm have no column in this section, so a new row sends
            // them empty.
            objTS_HBS_Solid_10121023.Addlist_hbs_10121023_fzss.Add(new  TS_HBS_10121023_FZSS() {  fzssuuid = "",   hbsjcxxuuid = list_hbs_10121021_main[0].hbsjcxxuuid,   gtfwwrfzsslbdm = gtfwwrfzsslbdm.ToString(),   ssbm = sv.Cells[i, 2].Text.Trim(),   cshssmc = sv.Cells[i, 3].Text.Trim(),   zspmDm = sv.Cells[i, 7].Tag.ToString(),   zszmDm = sv.Cells[i, 8].Tag.ToString(),   gtfwlyDm = "",   zhlycw = "",   csssjbqk = sv.Cells[i, 5].Text.ToString(),   zhlyhczhccrlnl = sv.Cells[i, 9].Text.ToString(),   zhlyzyfssDm = "",   yxbz = "Y",   czfs = "新增" });
          }
          else
          {
            TS_HBS_10121023_FZSS objOLD_TS_HBS_10121023_FZSS;
            if (sv.Cells[i, 11].Value.ToString() == "2")
            {
              objOLD_TS_HBS_10121023_FZSS = (TS_HBS_10121023_FZSS)sv.Cells[i, 0].Tag;
              // Fields with no column in this section are copied from the loaded record, so an
              // update does not blank them.
              objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_fzss.Add(new  TS_HBS_10121023_FZSS() {  fzssuuid = objOLD_TS_HBS_10121023_FZSS.fzssuuid,   hbsjcxxuuid = objOLD_TS_HBS_10121023_FZSS.hbsjcxxuuid,   gtfwwrfzsslbdm = gtfwwrfzsslbdm.ToString(),   ssbm = sv.Cells[i, 2].Text.Trim(),   cshssmc = sv.Cells[i, 3].Text.Trim(),   zspmDm = sv.Cells[i, 7].Tag.ToString(),   zszmDm = sv.Cells[i, 8].Tag.ToString(),   gtfwlyDm = objOLD_TS_HBS_10121023_FZSS.gtfwlyDm,   zhlycw = objOLD_TS_HBS_10121023_FZSS.zhlycw,   csssjbqk = sv.Cells[i, 5].Text.ToString(),   zhlyhczhccrlnl = sv.Cells[i, 9].Text.ToString(),   zhlyzyfssDm = objOLD_TS_HBS_10121023_FZSS.zhlyzyfssDm,   yxbz = objOLD_TS_HBS_10121023_FZSS.yxbz,   czfs = "修改" });
            }
            else if (sv.Cells[i, 11].Value.ToString() == "3")
            {
              objOLD_TS_HBS_10121023_FZSS = (TS_HBS_10121023_FZSS)sv.Cells[i, 0].Tag;
              objTS_HBS_Solid_10121023.Deletelist_hbs_10121023_fzss.Add(objOLD_TS_HBS_10121023_FZSS);
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Packs category-1 facility rows. The codes come from the Tags of columns 5, 6 and 9, the
    /// values of columns 7 and 8 fill gtfwlyDm and zhlycw, and column 10 fills the capacity;
    /// csssjbqk is the only field with no column here.
    /// </summary>
    private void Constructlist_hbs_10121023_fzss1(int indexStart, int indexEnd, int gtfwwrfzsslbdm)
    {
      SheetView sv = fpSpread1.ActiveSheet;
      for (int i = indexStart; i <= indexEnd; i++)
      {
        if (sv.Cells[i, 11].Value == null)
        {
        }
        else
        {
          if (sv.Cells[i, 11].Value.ToString() == "1")
          {
            objTS_HBS_Solid_10121023.Addlist_hbs_10121023_fzss.Add(new  TS_HBS_10121023_FZSS() {  fzssuuid = "",   hbsjcxxuuid = list_hbs_10121021_main[0].hbsjcxxuuid,   gtfwwrfzsslbdm = gtfwwrfzsslbdm.ToString(),   ssbm = sv.Cells[i, 2].Text.Trim(),   cshssmc = sv.Cells[i, 3].Text.Trim(),   zspmDm = sv.Cells[i, 5].Tag.ToString(),   zszmDm = sv.Cells[i, 6].Tag.ToString(),   gtfwlyDm = sv.Cells[i, 7].Value.ToString(),   zhlycw = sv.Cells[i, 8].Value.ToString(),   csssjbqk = "",   zhlyhczhccrlnl = sv.Cells[i, 10].Text.ToString(),   zhlyzyfssDm = sv.Cells[i, 9].Tag.ToString(),   yxbz = "Y",   czfs = "新增" });
          }
          else
          {
            TS_HBS_10121023_FZSS objOLD_TS_HBS_10121023_FZSS;
            if (sv.Cells[i, 11].Value.ToString() == "2")
            {
              objOLD_TS_HBS_10121023_FZSS = (TS_HBS_10121023_FZSS)sv.Cells[i, 0].Tag;
              objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_fzss.Add(new  TS_HBS_10121023_FZSS() {  fzssuuid = objOLD_TS_HBS_10121023_FZSS.fzssuuid,   hbsjcxxuuid = objOLD_TS_HBS_10121023_FZSS.hbsjcxxuuid,   gtfwwrfzsslbdm = gtfwwrfzsslbdm.ToString(),   ssbm = sv.Cells[i, 2].Text.Trim(),   cshssmc = sv.Cells[i, 3].Text.Trim(),   zspmDm = sv.Cells[i, 5].Tag.ToString(),   zszmDm = sv.Cells[i, 6].Tag.ToString(),   gtfwlyDm = sv.Cells[i, 7].Value.ToString(),   zhlycw = sv.Cells[i, 8].Value.ToString(),   csssjbqk = objOLD_TS_HBS_10121023_FZSS.csssjbqk,   zhlyhczhccrlnl = sv.Cells[i, 10].Text.ToString(),   zhlyzyfssDm = sv.Cells[i, 9].Tag.ToString(),   yxbz = objOLD_TS_HBS_10121023_FZSS.yxbz,   czfs = "修改" });
            }
            else if (sv.Cells[i, 11].Value.ToString() == "3")
            {
              objOLD_TS_HBS_10121023_FZSS = (TS_HBS_10121023_FZSS)sv.Cells[i, 0].Tag;
              objTS_HBS_Solid_10121023.Deletelist_hbs_10121023_fzss.Add(objOLD_TS_HBS_10121023_FZSS);
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Packs category-2 facility rows. zhlyzyfssDm is read from column 8's Value, where category 1
    /// reads it from column 9's Tag; zhlycw and csssjbqk are sent empty on add and copied from the
    /// loaded record on update.
    /// </summary>
    private void Constructlist_hbs_10121023_fzss2(int indexStart, int indexEnd, int gtfwwrfzsslbdm)
    {
      SheetView sv = fpSpread1.ActiveSheet;
      for (int i = indexStart; i <= indexEnd; i++)
      {
        if (sv.Cells[i, 11].Value == null)
        {
        }
        else
        {
          if (sv.Cells[i, 11].Value.ToString() == "1")
          {
            objTS_HBS_Solid_10121023.Addlist_hbs_10121023_fzss.Add(new  TS_HBS_10121023_FZSS() {  fzssuuid = "",   hbsjcxxuuid = list_hbs_10121021_main[0].hbsjcxxuuid,   gtfwwrfzsslbdm = gtfwwrfzsslbdm.ToString(),   ssbm = sv.Cells[i, 2].Text.Trim(),   cshssmc = sv.Cells[i, 3].Text.Trim(),   zspmDm = sv.Cells[i, 5].Tag.ToString(),   zszmDm = sv.Cells[i, 6].Tag.ToString(),   gtfwlyDm = sv.Cells[i, 7].Value.ToString(),   zhlycw = "",   csssjbqk = "",   zhlyhczhccrlnl = sv.Cells[i, 10].Text.ToString(),   zhlyzyfssDm = sv.Cells[i, 8].Value.ToString(),   yxbz = "Y",   czfs = "新增" });
          }
          else
          {
            TS_HBS_10121023_FZSS objOLD_TS_HBS_10121023_FZSS;
            if (sv.Cells[i, 11].Value.ToString() == "2")
            {
              objOLD_TS_HBS_10121023_FZSS = (TS_HBS_10121023_FZSS)sv.Cells[i, 0].Tag;
              objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_fzss.Add(new  TS_HBS_10121023_FZSS() {  fzssuuid = objOLD_TS_HBS_10121023_FZSS.fzssuuid,   hbsjcxxuuid = objOLD_TS_HBS_10121023_FZSS.hbsjcxxuuid,   gtfwwrfzsslbdm = gtfwwrfzsslbdm.ToString(),   ssbm = sv.Cells[i, 2].Text.Trim(),   cshssmc = sv.Cells[i, 3].Text.Trim(),   zspmDm = sv.Cells[i, 5].Tag.ToString(),   zszmDm = sv.Cells[i, 6].Tag.ToString(),   gtfwlyDm = sv.Cells[i, 7].Value.ToString(),   zhlycw = objOLD_TS_HBS_10121023_FZSS.zhlycw,   csssjbqk = objOLD_TS_HBS_10121023_FZSS.csssjbqk,   zhlyhczhccrlnl = sv.Cells[i, 10].Text.ToString(),   zhlyzyfssDm = sv.Cells[i, 8].Value.ToString(),   yxbz = objOLD_TS_HBS_10121023_FZSS.yxbz,   czfs = "修改" });
            }
            else if (sv.Cells[i, 11].Value.ToString() == "3")
            {
              objOLD_TS_HBS_10121023_FZSS = (TS_HBS_10121023_FZSS)sv.Cells[i, 0].Tag;
              objTS_HBS_Solid_10121023.Deletelist_hbs_10121023_fzss.Add(objOLD_TS_HBS_10121023_FZSS);
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Packs the waste-description section. Unlike the other sections, a new row here gets sbbz
    /// "N", and a null Value in column 5 gives an empty zszmDm instead of an exception.
    /// </summary>
    private void Constructlist_hbs_10121023_gtfw()
    {
      SheetView sv = fpSpread1.ActiveSheet;
      int IndexStart = sv.Cells["GTFWCSQK"].Row.Index + 1;
      // This section stops three rows above HGZHLYSS, one row sooner than the facility sections.
      // With GTFWCSQK on row 10 and HGZHLYSS on row 15, rows 11 and 12 are read.
      int indexEnd = sv.Cells["HGZHLYSS"].Row.Index - 3;
      for (int i = IndexStart; i <= indexEnd; i++)
      {
        if (sv.Cells[i, 11].Value == null)
        {
        }
        else
        {
          if (sv.Cells[i, 11].Value.ToString() == "1")
          {
            // Column 3 is read through its Tag without a null check, so that cell must be set on
            // any row marked for adding.
            objTS_HBS_Solid_10121023.Addlist_hbs_10121023_gtfw.Add(new  TS_HBS_10121023_GTFW() {  gtfwcsqkuuid = "",   hbsjcxxuuid = list_hbs_10121021_main[0].hbsjcxxuuid,   zspmDm = sv.Cells[i, 3].Tag.ToString(),   zszmDm = sv.Cells[i, 5].Value == null ? "" : sv.Cells[i, 5].Value.ToString(),   gtfwms = sv.Cells[i, 7].Text.ToString(),   yxbz = "Y",   sbbz = "N",   czfs = "新增" });
          }
          else
          {
            TS_HBS_10121023_GTFW objOLD_TS_HBS_10121023_GTFW;
            if (sv.Cells[i, 11].Value.ToString() == "2")
            {
              objOLD_TS_HBS_10121023_GTFW = (TS_HBS_10121023_GTFW)sv.Cells[i, 0].Tag;
              objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_gtfw.Add(new  TS_HBS_10121023_GTFW() {  gtfwcsqkuuid = objOLD_TS_HBS_10121023_GTFW.gtfwcsqkuuid,   hbsjcxxuuid = objOLD_TS_HBS_10121023_GTFW.hbsjcxxuuid,   zspmDm = sv.Cells[i, 3].Tag.ToString(),   zszmDm = sv.Cells[i, 5].Value == null ? "" : sv.Cells[i, 5].Value.ToString(),   gtfwms = sv.Cells[i, 7].Text.ToString(),   yxbz = objOLD_TS_HBS_10121023_GTFW.yxbz,   sbbz = objOLD_TS_HBS_10121023_GTFW.sbbz,   czfs = "修改" });
            }
            else if (sv.Cells[i, 11].Value.ToString() == "3")
            {
              objOLD_TS_HBS_10121023_GTFW = (TS_HBS_10121023_GTFW)sv.Cells[i, 0].Tag;
              objTS_HBS_Solid_10121023.Deletelist_hbs_10121023_gtfw.Add(objOLD_TS_HBS_10121023_GTFW);
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Builds the combo for loaded rows. Because EditorValue is ItemData, the cell Value becomes
    /// "2" (modify) or "3" (delete), the codes the packing methods test in column 11.
    /// </summary>
    private ComboBoxCellType InitUpdateCombox()
    {
      string[] ItemData;
      ItemData = new string[2] {"2", "3"};
      string[] Items;
      Items = new string[2] {"修改", "删除"};
      return new ComboBoxCellType() {  ItemData = ItemData,   Items = Items,   EditorValue = EditorValue.ItemData };
    }
    
    /// <summary>
    /// Offers a blank entry with code "0", which the packing methods skip, and an add entry with
    /// code "1".
    /// </summary>
    private ComboBoxCellType InitNewCombox()
    {
      string[] ItemData;
      ItemData = new string[2] {"0", "1"};
      string[] Items;
      Items = new string[2] {"", "新增"};
      return new ComboBoxCellType() {  ItemData = ItemData,   Items = Items,   EditorValue = EditorValue.ItemData };
    }
    
    /// <summary>
    /// Offers only the add code "1", so a row given this combo can only be packed as an add.
    /// </summary>
    private ComboBoxCellType InitNewComboxOnly()
    {
      string[] ItemData;
      ItemData = new string[1] {"1"};
      string[] Items;
      Items = new string[1] {"新增"};
      return new ComboBoxCellType() {  ItemData = ItemData,   Items = Items,   EditorValue = EditorValue.ItemData };
    }
    
    /// <summary>
    /// Inserts a new row at iIndex and fills it by copying the row above, so it takes on that row's
    /// cell types. StopCellEditing runs first so that a value still open in an editor is committed
    /// before the rows shift.
    /// </summary>
    private void AddButtonClick(int iIndex, int NeworUpdate, bool bxh = false)
    {
      SheetView sv = fpSpread1.ActiveSheet;
      fpSpread1.StopCellEditing();
      sv.AddRows(iIndex, 1);
      sv.CopyRange(iIndex - 1, 0, iIndex, 0, 1, sv.ColumnCount, false);
      if (bxh)
      {
        // With bxh set, column 2 holds a running sequence number, so a previous row reading 3
        // gives 4. Convert.ToInt32 throws if the previous row's text is not an integer.
        sv.Cells[iIndex, 2].Text = (Convert.ToInt32(sv.Cells[iIndex - 1, 2].Text.Trim()) + 1).ToString();
      }
      else
      {
        sv.Cells[iIndex, 2].Text = "";
        sv.Cells[iIndex, 2].Tag = "";
      }
      // Columns 3 onward lose their copied text and Tag. Columns 0 and 1 keep what was copied,
      // except column 0's Tag, which is reset below.
      for (int i = 3; i < sv.ColumnCount; i++)
      {
        sv.Cells[iIndex, i].Text = "";
        sv.Cells[iIndex, i].Tag = "";
      }
      // Either value of NeworUpdate gives the row the add-only combo with code "1", so the new row
      // is packed as an add.
      if (NeworUpdate == 0)
      {
        sv.Cells[iIndex, 11].CellType = InitNewComboxOnly();
        sv.Cells[iIndex, 11].Value = "1";
      }
      else
      {
        sv.Cells[iIndex, 11].CellType = InitNewComboxOnly();
        sv.Cells[iIndex, 11].Value = "1";
      }
      // A null Tag on column 0 marks the row as new, which DeleteButtonClick requires before it
      // will remove the row.
      sv.Cells[iIndex, 0].Tag = null;
    }
    
    /// <summary>
    /// Removes the active row from a section whose first data row is iIndex. A row holding a loaded
    /// record in column 0's Tag is refused with a warning; such a row can only be changed or
    /// deleted through the operation-mode column.
    /// </summary>
    private void DeleteButtonClick(int iIndex, int IndexEnd, bool bxh = false)
    {
      SheetView sv = fpSpread1.ActiveSheet;
      fpSpread1.StopCellEditing();
      if (sv.Cells[sv.ActiveCell.Row.Index, 0].Tag != null)
      {
        MessageEx.ShowWarnMsg("系统提示：当前行为金三初始化数据，只能通过修改操作方式进行修改或删除！");
        return;
      }
      // The first row of a section is never removed, so each section keeps at least one row. Its
      // input cells are cleared instead and its code is set to "0", which the packing methods
      // skip. The cells cleared depend on which section's first row it is and follow the columns
      // that section reads.
      if (sv.ActiveCell.Row.Index == iIndex)
      {
        if (sv.ActiveCell.Row.Index == sv.Cells["GTFWCSQK"].Row.Index + 1)
        {
          sv.Cells[sv.ActiveCell.Row.Index, 3].Tag = null;
          sv.Cells[sv.ActiveCell.Row.Index, 3].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 5].Value = null;
          sv.Cells[sv.ActiveCell.Row.Index, 5].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 7].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 11].Value = "0";
        }
        if (sv.ActiveCell.Row.Index == sv.Cells["HGZHLYSS"].Row.Index + 1)
        {
          sv.Cells[sv.ActiveCell.Row.Index, 2].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 3].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 5].Tag = null;
          sv.Cells[sv.ActiveCell.Row.Index, 5].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 6].Tag = null;
          sv.Cells[sv.ActiveCell.Row.Index, 6].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 7].Value = null;
          sv.Cells[sv.ActiveCell.Row.Index, 7].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 8].Value = null;
          sv.Cells[sv.ActiveCell.Row.Index, 8].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 9].Tag = null;
          sv.Cells[sv.ActiveCell.Row.Index, 9].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 10].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 11].Value = "0";
        }
        if (sv.ActiveCell.Row.Index == sv.Cells["HGCZSH"].Row.Index + 1)
        {
          sv.Cells[sv.ActiveCell.Row.Index, 2].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 3].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 5].Tag = null;
          sv.Cells[sv.ActiveCell.Row.Index, 5].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 6].Tag = null;
          sv.Cells[sv.ActiveCell.Row.Index, 6].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 7].Value = null;
          sv.Cells[sv.ActiveCell.Row.Index, 7].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 8].Value = null;
          sv.Cells[sv.ActiveCell.Row.Index, 8].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 10].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 11].Value = "0";
        }
        if (sv.ActiveCell.Row.Index == sv.Cells["HGZCCS"].Row.Index + 1)
        {
          sv.Cells[sv.ActiveCell.Row.Index, 2].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 3].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 5].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 7].Tag = null;
          sv.Cells[sv.ActiveCell.Row.Index, 7].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 8].Tag = null;
          sv.Cells[sv.ActiveCell.Row.Index, 8].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 9].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 11].Value = "0";
        }
        if (sv.ActiveCell.Row.Index == sv.Cells["JSHWT"].Row.Index + 1)
        {
          sv.Cells[sv.ActiveCell.Row.Index, 3].Value = null;
          sv.Cells[sv.ActiveCell.Row.Index, 3].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 4].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 5].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 6].Tag = null;
          sv.Cells[sv.ActiveCell.Row.Index, 6].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 7].Tag = null;
          sv.Cells[sv.ActiveCell.Row.Index, 7].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 8].Value = null;
          sv.Cells[sv.ActiveCell.Row.Index, 8].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 9].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 10].Text = string.Empty;
          sv.Cells[sv.ActiveCell.Row.Index, 11].Value = "0";
        }
      }
      else
      {
        // With bxh set, the rows left are numbered again from 1. With iIndex 21 and IndexEnd 25,
        // rows 21 to 24 get 1 to 4.
        sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
        if (bxh)
        {
          for (int i = iIndex; i <= IndexEnd - 1; i++)
          {
            sv.Cells[i, 2].Text = Convert.ToString((i - iIndex) + 1);
          }
        }
      }
    }
    
    /// <summary>
    /// Shrinks every section to one data row and then clears the page. Sections are handled top to
    /// bottom, and each marker row is looked up again after every removal because RemoveRows shifts
    /// all rows below it.
    /// </summary>
    private void ResetSheetSolid()
    {
      SheetView sv = fpSpread1.ActiveSheet;
      // The waste section keeps one data row plus the two rows above the next marker, hence the
      // threshold of 4. With GTFWCSQK on row 10 and HGZHLYSS on row 17, three rows are removed
      // from row 12 and HGZHLYSS moves to row 14.
      if (sv.Cells["HGZHLYSS"].Row.Index - sv.Cells["GTFWCSQK"].Row.Index > 4)
      {
        sv.RemoveRows(sv.Cells["GTFWCSQK"].Row.Index + 2, sv.Cells["HGZHLYSS"].Row.Index - sv.Cells["GTFWCSQK"].Row.Index - 4);
      }
      sv.Cells[sv.Cells["GTFWCSQK"].Row.Index + 1, 11].CellType = InitNewCombox();
      sv.Cells[sv.Cells["GTFWCSQK"].Row.Index + 1, 11].Value = "0";
      // Facility sections keep one data row plus one row above the next marker, hence 3. With
      // HGZHLYSS on row 14 and HGCZSH on row 19, two rows are removed from row 16.
      if (sv.Cells["HGCZSH"].Row.Index - sv.Cells["HGZHLYSS"].Row.Index > 3)
      {
        sv.RemoveRows(sv.Cells["HGZHLYSS"].Row.Index + 2, sv.Cells["HGCZSH"].Row.Index - sv.Cells["HGZHLYSS"].Row.Index - 3);
      }
      sv.Cells[sv.Cells["HGZHLYSS"].Row.Index + 1, 11].CellType = InitNewCombox();
      sv.Cells[sv.Cells["HGZHLYSS"].Row.Index + 1, 11].Value = "0";
      if (sv.Cells["HGZCCS"].Row.Index - sv.Cells["HGCZSH"].Row.Index > 3)
      {
        sv.RemoveRows(sv.Cells["HGCZSH"].Row.Index + 2, sv.Cells["HGZCCS"].Row.Index - sv.Cells["HGCZSH"].Row.Index - 3);
      }
      sv.Cells[sv.Cells["HGCZSH"].Row.Index + 1, 11].CellType = InitNewCombox();
      sv.Cells[sv.Cells["HGCZSH"].Row.Index + 1, 11].Value = "0";
      if (sv.Cells["JSHWT"].Row.Index - sv.Cells["HGZCCS"].Row.Index > 3)
      {
        sv.RemoveRows(sv.Cells["HGZCCS"].Row.Index + 2, sv.Cells["JSHWT"].Row.Index - sv.Cells["HGZCCS"].Row.Index - 3);
      }
      sv.Cells[sv.Cells["HGZCCS"].Row.Index + 1, 11].CellType = InitNewCombox();
      sv.Cells[sv.Cells["HGZCCS"].Row.Index + 1, 11].Value = "0";
      // The last section keeps only the row right after JSHWT, which becomes the final row of the
      // sheet.
      if (sv.RowCount - sv.Cells["JSHWT"].Row.Index > 2)
      {
        sv.RemoveRows(sv.Cells["JSHWT"].Row.Index + 2, sv.RowCount - sv.Cells["JSHWT"].Row.Index - 2);
      }
      sv.Cells[sv.Cells["JSHWT"].Row.Index + 1, 11].CellType = InitNewCombox();
      sv.Cells[sv.Cells["JSHWT"].Row.Index + 1, 11].Value = "0";
      fpSpread1.StopCellEditing();
      ClearDataSolid(fpSpread1.ActiveSheet);
    }
    
    /// <summary>
    /// Clears every cell of the sheet. A cell with a Tag always loses its Text, even if it is
    /// locked. It also loses the Tag unless the Tag is "1" or one of the five marker names that the
    /// section lookups in this file depend on. Dropping column 0's Tags turns every remaining row
    /// into a new row, and unlocked cells are then emptied whether or not they had a Tag.
    /// </summary>
    private void ClearDataSolid(SheetView sv)
    {
      for (int i = 0; i < sv.RowCount; i++)
      {
        for (int j = 0; j < sv.ColumnCount; j++)
        {
          if (sv.Cells[i, j].Tag != null)
          {
            sv.Cells[i, j].Text = "";
            if (sv.Cells[i, j].Tag.ToString() == "1")
            {
              continue;
            }
            if (sv.Cells[i, j].Tag.ToString() == "GTFWCSQK")
            {
              continue;
            }
            if (sv.Cells[i, j].Tag.ToString() == "HGZHLYSS")
            {
              continue;
            }
            if (sv.Cells[i, j].Tag.ToString() == "HGCZSH")
            {
              continue;
            }
            if (sv.Cells[i, j].Tag.ToString() == "HGZCCS")
            {
              continue;
            }
            if (sv.Cells[i, j].Tag.ToString() == "JSHWT")
            {
              continue;
            }
            sv.Cells[i, j].Tag = null;
          }
          if (!sv.Cells[i, j].Locked)
          {
            sv.Cells[i, j].Text = "";
          }
        }
      }
    }
    
    /// <summary>
    /// Acts only on the noise page, tagged 10121024, and the cast throws if the sheet Tag is null
    /// or not an int. It reacts to the combo in column 6 on data rows from row 4 down.
    /// </summary>
    private void fpSpread1_ComboSelChange(object sender, EditorNotifyEventArgs e)
    {
      SheetView sv = fpSpread1.ActiveSheet;
      if ((int)sv.Tag == 10121024)
      {
        if ((e.Column == 6) && (e.Row >= 4))
        {
          // A null or "N" choice empties column 9.
          if ((sv.Cells[e.Row, e.Column].Value == null) || (sv.Cells[e.Row, e.Column].Value.ToString() == "N"))
          {
            sv.Cells[e.Row, 9].Text = "";
          }
          else
          {
            // Otherwise the first record in lstZSYGNQLX whose ParentCode equals column 5's Value
            // is found; its ParentCode goes into column 8 and its ChildCode into column 9. Nothing
            // changes while column 5 has no Value.
            if (sv.Cells[e.Row, 5].Value != null)
            {
              sv.Cells[e.Row, 8].Text = lstZSYGNQLX.Find(
              delegate(TaxTypeRecord info)
              { return info.ParentCode.Equals(sv.Cells[e.Row, 5].Value.ToString()); }
              ).ParentCode;
              sv.Cells[e.Row, 9].Text = lstZSYGNQLX.Find(
              delegate(TaxTypeRecord info)
              { return info.ParentCode.Equals(sv.Cells[e.Row, 5].Value.ToString()); }
              ).ChildCode;
            }
          }
        }
      }
    }
    
    private void axAcroPDF8_OnError(object sender, EventArgs e)
    {
    }
    
    /// <summary>
    /// Designer components are disposed only when disposing is true, meaning a call from Dispose
    /// rather than from a finalizer, and only when they exist; the base form is disposed in every
    /// case.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
