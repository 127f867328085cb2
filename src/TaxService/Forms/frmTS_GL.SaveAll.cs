/*
 * Loads and saves sheets of a multi-sheet spreadsheet form against per-year records. LoadG114030
 * fills header text and note rows from a stored header record, and sets the formula toggle from
 * it. Save_SB_All makes each sheet active in turn, checks the loaded sheets with CheckData, then
 * goes through all sheets again and clears their editing flags. SaveGFM0000 and SaveG000000 share
 * one shape: find or create a TS_BB_BSY header row for the taxpayer, a code and the year, and
 * store the formula flag on it. They then build detail models from fixed cell positions and pass
 * them to DeleteAddTran with the header's BXH.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using System.Collections;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_GL : Form
    {

        /// <summary>
        /// 跨国企业集团组织结构及相关企业信息
        /// </summary>
        private void LoadG114030(SheetView sv)
        {
            // Sys_Comp supplies the group name for the header row. YearString is both the year
            // shown in the header and the period key for the header lookup below.
            Sys_Comp model = PublicInfo.Sys_Comp;
            string nd = TS_SB_Date.YearString;
            string nd1 = TS_SB_Date.YearSpanString;
            sv.Cells[2, 0].Text = "跨国企业集团名称:" + model.NSRMC;
            // The fiscal-year line joins the same year string with fixed start-of-year and
            // end-of-year day parts, so it always spans one whole calendar year.
            sv.Cells[3, 0].Text = "会计年度:" + nd + "年01月01日" + nd + "年12月31日";
            // The header record is found by G3_djxh, the code 8020 and the year. Its SFGSJY value
            // sets the formula toggle, and its BXH is the key that selects the detail rows.
            TS_BB_BSY gfmmodel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8020, nd);
            if (gfmmodel != null)
            {
                // Only SFGSJY equal to 1 turns the formula button on; any other stored value turns
                // it off. The CheckedChanged handler is called directly with null arguments so its
                // effect runs here whatever the old Checked state was.
                if (gfmmodel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are fetched with the filter text "BXH = n". Each model's FJSM goes
                // to column 0 from row 5 down, so model i lands in row i + 5. The number of stored
                // models decides how many rows are written.
                IList<TS_GL_G114030> models = BLLInstance.CreateTS_GL_G114030().GetModelList("BXH = " + gfmmodel.BXH);
                if (models != null && models.Count > 0)
                {
                    for (int i = 0; i < models.Count; i++)
                    {
                        sv.Cells[i + 5, 0].Text = models[i].FJSM;
                    }
                }
            }
            else
            {
                // When no header record exists for the year, formulas default to on and no note
                // rows are filled.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        private void LoadGL_Bgb(SheetView sv)
        {

        }

        /// <summary>
        /// 对外投资情况信息表
        /// </summary>
        private void LoadGL_DWTZ(SheetView sv)
        {

        }

        /// <summary>
        /// Maps the share-kind codes 0 to 3 to the labels voting ordinary shares, non-voting
        /// ordinary shares, preferred shares and equity capital of other similar shares. Any other
        /// value gives an empty string, so callers cannot tell an unknown code apart from a blank
        /// one.
        /// </summary>
        public string GetClass(int kind)
        {
            switch (kind)
            {
                case 0:
                    return "有表决权的普通股";
                case 1:
                    return "无表决权的普通股";
                case 2:
                    return "优先股";
                case 3:
                    return "他类似股份的权益性资本";
                default:
                    return string.Empty;
            }
        }

        private void LoadGL_Dwzfkxqkb(SheetView sv)
        {

        }

        /// <summary>
        /// 固定资产折旧表
        /// </summary>
        private void LoadGL_Gdzcb(SheetView sv)
        {

        }

        private void LoadGL_Glgxb(SheetView sv)
        {

        }

        private void LoadGL_Gljyhzb(SheetView sv)
        {

        }

        private void LoadGL_GX(SheetView sv)
        {

        }

        private void LoadGL_LW(SheetView sv)
        {

        }

        private void LoadGL_Rtzjb(SheetView sv)
        {

        }

        /// <summary>
        /// 无形资产摊销表
        /// </summary>
        private void LoadGL_Wxzcb(SheetView sv)
        {

        }

        /// <summary>
        /// 全部保存
        /// </summary>
        private void Save_SB_All()
        {
            // Saving runs in three steps. First every sheet is made active in turn. Then the
            // sheets that hold loaded data are validated. If all pass, every sheet is made active
            // again and its editing flag is cleared. The first progress window here is only given
            // values and a caption, and is closed after the first loop.
            Common.Utility.frmProgress f = new Common.Utility.frmProgress();
            try
            {
                f = new Pelbevio.eTax.Common.Utility.frmProgress();
                f.ProValue = 0;
                f.Text = "正在保存报表...";

                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    // Integer division gives the percentage. With 4 sheets, i = 0..3 gives 0, 25,
                    // 50 and 75, so the bar never reaches 100 inside the loop.
                    f.ProValue = i * 100 / this.fpSpread1.Sheets.Count;
                    ((Control)f).Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    // The tab-click handler, the ActiveSheet change and the sheet-changed handler
                    // run in this order for each index. An exception from any of them is logged
                    // and the loop moves on to the next sheet.
                    try
                    {
                        this.fpSpread1_SheetTabClick(null, null);
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        this.fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception exp)
                    {
                        Log.Error(exp);
                    }
                }

                ((Form)f).Close();

                // Each sheet is matched to its descriptor by comparing TSID with the sheet's Tag
                // cast to int, so every Tag must hold a boxed int. Sheets whose IsLoadData is
                // false are not checked.
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    var v = pubXMLFileLst.FirstOrDefault(c => c.TSID == (int)this.fpSpread1.Sheets[i].Tag);
                    if (!v.IsLoadData)
                        continue;
                    // The first sheet that fails CheckData becomes active, and the method returns
                    // at once. The save pass, the result message and the operation log at the end
                    // are all skipped.
                    if (!CheckData(this.fpSpread1.Sheets[i]))
                    {
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        return;
                    }
                }

                // A new progress window is created and shown for the save pass, because the
                // earlier one has been closed.
                f = new Common.Utility.frmProgress();
                f.ProValue = 0;
                f.Text = "正在保存报表...";
                ((Control)f).Show();
                // allSaved turns false if any sheet's switch throws. That sheet keeps its editing
                // flag, because continue jumps past Write_IsEditing.
                bool allSaved = true;
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    f.ProValue = i * 100 / this.fpSpread1.Sheets.Count;
                    ((Control)f).Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    try
                    {
                        this.fpSpread1_SheetTabClick(null, null);
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        this.fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception exp)
                    {
                        Log.Error(exp);
                        allSaved = false;
                        continue;
                    }
                    // The entry whose key matches the sheet's Tag has its editing flag set to
                    // false. This only happens after that sheet's switch finished without an
                    // exception.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                ((Form)f).Close();

                // The form is activated after the progress window closes, so the message box that
                // follows appears over this form.
                this.Activate();
                if (allSaved)
                    MessageEx.ShowOkMsg("全部保存成功！");
                else
                    MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            catch (Exception exp)
            {
                ((Form)f).Close();
                // This catch handles exceptions outside the per-sheet try blocks, such as those
                // from the validation pass or the progress window. It closes the progress window,
                // logs the error and shows the same error message as a partial failure.
                Log.Error(exp);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // The operation log entry is written after both success and caught failure, but not
            // after the early return for a failed validation.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-保险类-全部保存数据");
        }

        /// <summary>
        /// 封面操作保存
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveGFM0000(SheetView sheet)
        {
            // The sheet's Tag must be a boxed int. It is the key that Get_FormulaEn uses to read
            // this sheet's formula setting.
            int gzdid = (int)(sheet.Tag);
            string nd = TS_SB_Date.YearString;
            // The header is looked up by G3_djxh, the code 8001 and the year. If none exists, one
            // is added with empty QSSJ and JZSJ and the current formula flag. It is then read back
            // so that model carries the BXH that the store assigned, which the object built
            // locally does not have.
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8001, nd);
            if (model == null)
            {
                TS_BB_BSY newmodel = new TS_BB_BSY() { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 8001, SSSQ = nd, LRSJ = DateTime.Now, QSSJ = string.Empty, JZSJ = string.Empty, SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, gzdid), DJXH = PublicInfo.Sys_Comp.G3_djxh };
                BLLInstance.CreateTS_BB_BSY().Add(newmodel);
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8001, nd);
            }
            // If the read-back still finds no header, no detail row is written, but both log
            // entries below are still added.
            if (model != null)
            {
                // On every save the entry time is refreshed and the formula flag is copied again
                // before Update, so an existing header reflects the latest toggle.
                model.LRSJ = DateTime.Now;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, gzdid);
                BLLInstance.CreateTS_BB_BSY().Update(model);

                List<TS_GL_GFM0000> models = new List<TS_GL_GFM0000>();
                TS_GL_GFM0000 model0 = new TS_GL_GFM0000();
                model0.BXH = model.BXH;
                model0.LC = 1;

                // nd0 is the first four characters of cell (6,3). Text shorter than four
                // characters throws ArgumentOutOfRangeException, which leaves this method after
                // the header update has already been saved.
                string nd0 = sheet.Cells[6, 3].Text.Substring(0, 4);
                // Both cells must parse as dates, or DateTime.Parse throws FormatException. This
                // happens before the detail rows are written and after the header update.
                string first = DateTime.Parse(sheet.Cells[3, 3].Text).ToString("yyyy-MM-dd");
                string end = DateTime.Parse(sheet.Cells[3, 6].Text).ToString("yyyy-MM-dd");

                string firstnd0 = nd0 + "-01-01";
                string endnd0 = nd0 + "-12-31";
                // Any in-progress cell edit is ended before the rows are handed to the data layer.
                this.fpSpread1.StopCellEditing();
                // CValue holds the start and end of the year taken from nd0, joined by one space.
                // For cell text beginning "YYYY" the stored value is "YYYY-01-01 YYYY-12-31".
                model0.CValue = firstnd0 + " " + endnd0;
                models.Add(model0);
                // The list passed with the header's BXH always has exactly one row, with LC 1.
                BLLInstance.CreateTS_GL_GFM0000().DeleteAddTran(model.BXH, models);
            }
            // Two operation-log entries are added on every call that does not throw, whether or
            // not a header was found.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("封面-保存数据");
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联关系表-GFM0000封面-保存操作");
        }

        /// <summary>
        /// 报告企业信息表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveG000000(SheetView sheet)
        {
            // The three row-start values mark where the second, third and fourth sections of the
            // sheet begin. The gaps between them set how many rows the second and third sections
            // hold.
            int gzdid = (int)(sheet.Tag);
            int G000000_200rowStartLJ = GetG000000_200rowStartLJ();
            int G000000_300rowStartLJ = GetG000000_300rowStartLJ();
            int G000000_400rowStartLJ = GetG000000_400rowStartLJ();
            string nd = TS_SB_Date.YearString;
            // The same find-or-create step as the cover save, here with code 8002. Unlike the
            // cover save, an existing header's LRSJ is not refreshed; only SFGSJY is updated.
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8002, nd);
            if (model == null)
            {
                TS_BB_BSY newmodel = new TS_BB_BSY() { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 8002, SSSQ = nd, LRSJ = DateTime.Now, QSSJ = string.Empty, JZSJ = string.Empty, SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, gzdid), DJXH = PublicInfo.Sys_Comp.G3_djxh };
                BLLInstance.CreateTS_BB_BSY().Add(newmodel);
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 8002, nd);
            }
            if (model != null)
            {
                // sblx stays 0, so the single section-one row is always saved with LC 1.
                int sblx = 0;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, gzdid);
                BLLInstance.CreateTS_BB_BSY().Update(model);

                List<TS_GL_G000000_1> models1 = new List<TS_GL_G000000_1>();
                List<TS_GL_G000000_2> models2 = new List<TS_GL_G000000_2>();
                List<TS_GL_G000000_3> models3 = new List<TS_GL_G000000_3>();
                List<TS_GL_G000000_4> models4 = new List<TS_GL_G000000_4>();

                TS_GL_G000000_1 model1 = new TS_GL_G000000_1();
                // Choice cells follow one rule: a null value or a value whose text is "-1" stores
                // -1, and anything else is cast to int. A boxed int 3 stores 3. A value boxed as a
                // string "3" or as a double fails the cast, so the catch stores -1.
                if (sheet.Cells[2, 0].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[2, 0].Value.ToString() != "-1")
                        {
                            model1.SBLX = (int)(sheet.Cells[2, 0].Value);
                        }
                        else
                        {
                            model1.SBLX = -1;
                        }
                    }
                    catch
                    {
                        model1.SBLX = -1;
                    }
                }
                else
                {
                    model1.SBLX = -1;
                }

                // The same null, "-1" and cast rule applies to each remaining choice cell in
                // section one. Each writes only its own field, so the order of these blocks does
                // not affect the result.
                if (sheet.Cells[9, 1].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[9, 1].Value.ToString() != "-1")
                        {
                            model1.DLFR112 = (int)(sheet.Cells[9, 1].Value);
                        }
                        else
                        {
                            model1.DLFR112 = -1;
                        }
                    }
                    catch
                    {
                        model1.DLFR112 = -1;
                    }
                }
                else
                {
                    model1.DLFR112 = -1;
                }

                if (sheet.Cells[9, 8].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[9, 8].Value.ToString() != "-1")
                        {
                            model1.DLHS114 = (int)(sheet.Cells[9, 8].Value);
                        }
                        else
                        {
                            model1.DLHS114 = -1;
                        }
                    }
                    catch
                    {
                        model1.DLHS114 = -1;
                    }
                }
                else
                {
                    model1.DLHS114 = -1;
                }

                if (sheet.Cells[18, 1].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[18, 1].Value.ToString() != "-1")
                        {
                            model1.SSGS116 = (int)(sheet.Cells[18, 1].Value);
                        }
                        else
                        {
                            model1.SSGS116 = -1;
                        }
                    }
                    catch
                    {
                        model1.SSGS116 = -1;
                    }
                }
                else
                {
                    model1.SSGS116 = -1;
                }

                if (sheet.Cells[19, 2].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[19, 2].Value.ToString() != "-1")
                        {
                            model1.QYJTZZKGQY120 = (int)(sheet.Cells[19, 2].Value);
                        }
                        else
                        {
                            model1.QYJTZZKGQY120 = -1;
                        }
                    }
                    catch
                    {
                        model1.QYJTZZKGQY120 = -1;
                    }
                }
                else
                {
                    model1.QYJTZZKGQY120 = -1;
                }

                if (sheet.Cells[20, 7].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[20, 7].Value.ToString() != "-1")
                        {
                            model1.BZDWGBBGDBSQY123 = (int)(sheet.Cells[20, 7].Value);
                        }
                        else
                        {
                            model1.BZDWGBBGDBSQY123 = -1;
                        }
                    }
                    catch
                    {
                        model1.BZDWGBBGDBSQY123 = -1;
                    }
                }
                else
                {
                    model1.BZDWGBBGDBSQY123 = -1;
                }

                if (sheet.Cells[21, 5].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[21, 5].Value.ToString() != "-1")
                        {
                            model1.ZXYYDJAP125 = (int)(sheet.Cells[21, 5].Value);
                        }
                        else
                        {
                            model1.ZXYYDJAP125 = -1;
                        }
                    }
                    catch
                    {
                        model1.ZXYYDJAP125 = -1;
                    }
                }
                else
                {
                    model1.ZXYYDJAP125 = -1;
                }

                if (sheet.Cells[21, 7].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[21, 7].Value.ToString() != "-1")
                        {
                            model1.QDHZZXCBFTXY126 = (int)(sheet.Cells[21, 7].Value);
                        }
                        else
                        {
                            model1.QDHZZXCBFTXY126 = -1;
                        }
                    }
                    catch
                    {
                        model1.QDHZZXCBFTXY126 = -1;
                    }
                }
                else
                {
                    model1.QDHZZXCBFTXY126 = -1;
                }


                if (sheet.Cells[21, 1].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[21, 1].Value.ToString() != "-1")
                        {
                            model1.BNDZBTQZL124 = (int)(sheet.Cells[21, 1].Value);
                        }
                        else
                        {
                            model1.BNDZBTQZL124 = -1;
                        }
                    }
                    catch
                    {
                        model1.BNDZBTQZL124 = -1;
                    }
                }
                else
                {
                    model1.BNDZBTQZL124 = -1;
                }

                // Rows 10 to 17 each add exactly one comma-prefixed item, so str always ends with
                // eight items. Unlike the blocks above, int.Parse on the value's text decides
                // validity, so a string "3" is accepted. For a valid value the appended text is
                // the value's own ToString, not the parsed number.
                string str = "";

                if (sheet.Cells[10, 2].Value != null)
                {
                    try
                    {
                        // The parsed number is only tested. Cell values 2, null, "x" and 5 add
                        // ",2,-1,-1,5", because null and text that does not parse both add ",-1".
                        if (int.Parse(sheet.Cells[10, 2].Value.ToString()) != -1)
                        {
                            str += "," + sheet.Cells[10, 2].Value.ToString();
                        }
                        else
                        {
                            str += ",-1";
                        }
                    }
                    catch
                    {
                        str += ",-1";
                    }
                }
                else
                {
                    str += ",-1";
                }


                if (sheet.Cells[11, 1].Value != null)
                {
                    try
                    {
                        if (int.Parse(sheet.Cells[11, 1].Value.ToString()) != -1)
                        {
                            str += "," + sheet.Cells[11, 1].Value.ToString();
                        }
                        else
                        {
                            str += ",-1";
                        }
                    }
                    catch
                    {
                        str += ",-1";
                    }
                }
                else
                {
                    str += ",-1";
                }

                if (sheet.Cells[12, 1].Value != null)
                {
                    try
                    {
                        if (int.Parse(sheet.Cells[12, 1].Value.ToString()) != -1)
                        {
                            str += "," + sheet.Cells[12, 1].Value.ToString();
                        }
                        else
                        {
                            str += ",-1";
                        }
                    }
                    catch
                    {
                        str += ",-1";
                    }
                }
                else
                {
                    str += ",-1";
                }

                if (sheet.Cells[13, 2].Value != null)
                {
                    try
                    {
                        if (int.Parse(sheet.Cells[13, 2].Value.ToString()) != -1)
                        {
                            str += "," + sheet.Cells[13, 2].Value.ToString();
                        }
                        else
                        {
                            str += ",-1";
                        }
                    }
                    catch
                    {
                        str += ",-1";
                    }
                }
                else
                {
                    str += ",-1";
                }

                if (sheet.Cells[14, 1].Value != null)
                {
                    try
                    {
                        if (int.Parse(sheet.Cells[14, 1].Value.ToString()) != -1)
                        {
                            str += "," + sheet.Cells[14, 1].Value.ToString();
                        }
                        else
                        {
                            str += ",-1";
                        }
                    }
                    catch
                    {
                        str += ",-1";
                    }
                }
                else
                {
                    str += ",-1";
                }

                if (sheet.Cells[15, 1].Value != null)
                {
                    try
                    {
                        if (int.Parse(sheet.Cells[15, 1].Value.ToString()) != -1)
                        {
                            str += "," + sheet.Cells[15, 1].Value.ToString();
                        }
                        else
                        {
                            str += ",-1";
                        }
                    }
                    catch
                    {
                        str += ",-1";
                    }
                }
                else
                {
                    str += ",-1";
                }

                if (sheet.Cells[16, 1].Value != null)
                {
                    try
                    {
                        if (int.Parse(sheet.Cells[16, 1].Value.ToString()) != -1)
                        {
                            str += "," + sheet.Cells[16, 1].Value.ToString();
                        }
                        else
                        {
                            str += ",-1";
                        }
                    }
                    catch
                    {
                        str += ",-1";
                    }
                }
                else
                {
                    str += ",-1";
                }

                if (sheet.Cells[17, 1].Value != null)
                {
                    try
                    {
                        if (int.Parse(sheet.Cells[17, 1].Value.ToString()) != -1)
                        {
                            str += "," + sheet.Cells[17, 1].Value.ToString();
                        }
                        else
                        {
                            str += ",-1";
                        }
                    }
                    catch
                    {
                        str += ",-1";
                    }
                }
                else
                {
                    str += ",-1";
                }

                // Trim removes the leading comma. ",2,-1,-1,5,..." becomes "2,-1,-1,5,...", a list
                // of eight comma-separated items stored in SYDKJZZ115.
                string pstr = str.Trim(',');

                model1.LC = sblx + 1;
                model1.BXH = model.BXH;
                // Text fields are trimmed before storing, so surrounding spaces typed into cells
                // are not saved.
                model1.NSRMC101 = sheet.Cells[4, 1].Text.Trim();
                model1.NSRSBH102 = sheet.Cells[5, 1].Text.Trim();
                // Country fields store the trimmed cell text, a space and the gjdm code returned
                // by GetModelMC for the untrimmed text, giving "name code". The same shape is used
                // for the other country fields below.
                model1.ZCDZ103GJ = sheet.Cells[4, 4].Text.Trim() + " " + BLLInstance.CreateTS_BB_DM_Country().GetModelMC(sheet.Cells[4, 4].Text).gjdm;
                model1.ZCDZ103SF = sheet.Cells[4, 6].Text.Trim();
                model1.ZCDZ103DJS = sheet.Cells[4, 8].Text.Trim();
                model1.JYDZ104GJ = sheet.Cells[5, 4].Text.Trim() + " " + BLLInstance.CreateTS_BB_DM_Country().GetModelMC(sheet.Cells[5, 4].Text).gjdm;
                model1.JYDZ104SF = sheet.Cells[5, 6].Text.Trim();
                model1.JYDZ104DJS = sheet.Cells[5, 8].Text.Trim();
                model1.JYFW105 = sheet.Cells[6, 1].Text.Trim();
                model1.ZGGSJG106 = sheet.Cells[7, 1].Text.Trim();
                model1.ZGDSJG107 = sheet.Cells[8, 1].Text.Trim();
                // Currency fields follow the same "name code" shape, with HBSZ_DM taken from the
                // currency lookup.
                model1.ZCZB108BZ = sheet.Cells[7, 4].Text.Trim() + " " + BLLInstance.CreateTS_BB_DM_HBDM().GetModelMC(sheet.Cells[7, 4].Text).HBSZ_DM;
                // Amount cells are turned into decimals by GetDecimalFromCellText after trimming.
                model1.ZCZB108JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[7, 6].Text.Trim());
                model1.TZZE109BZ = sheet.Cells[8, 4].Text.Trim() + " " + BLLInstance.CreateTS_BB_DM_HBDM().GetModelMC(sheet.Cells[8, 4].Text).HBSZ_DM;
                model1.TZZE109JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[8, 6].Text.Trim());
                model1.DJZCLX110 = sheet.Cells[7, 8].Text.Trim();
                model1.SSHY111 = sheet.Cells[8, 8].Text.Trim();
                model1.FDDBR113 = sheet.Cells[9, 3].Text.Trim();
                model1.SYDKJZZ115 = pstr;
                model1.SSGPDM117 = sheet.Cells[18, 3].Text.Trim();
                model1.SSJYS118 = sheet.Cells[18, 6].Text.Trim();
                model1.JZBWB119 = sheet.Cells[18, 8].Text.Trim() + " " + BLLInstance.CreateTS_BB_DM_HBDM().GetModelMC(sheet.Cells[18, 8].Text).HBSZ_DM;
                model1.QYJTZZKGQYMC121 = sheet.Cells[19, 5].Text.Trim();
                model1.QYJTZZKGQYSZGJ122 = sheet.Cells[20, 2].Text.Trim() + " " + BLLInstance.CreateTS_BB_DM_Country().GetModelMC(sheet.Cells[20, 2].Text).gjdm;
                models1.Add(model1);

                // The second section's row count is start300 - start200 - 2, read from start200 +
                // 2 onward. With start200 = 30 and start300 = 36 there are 4 rows, read from rows
                // 32 to 35 with LC 1 to 4. A gap below 3 yields no rows.
                for (int i = 0; i < G000000_300rowStartLJ - G000000_200rowStartLJ - 2; i++)
                {
                    TS_GL_G000000_2 model2 = new TS_GL_G000000_2();
                    model2 = new TS_GL_G000000_2()
                    {
                        LC = i + 1,
                        BXH = model.BXH,
                        BMMC201 = sheet.Cells[G000000_200rowStartLJ + 2 + i, 1].Text.Trim(),
                        BMLXDZJYWFW202 = sheet.Cells[G000000_200rowStartLJ + 2 + i, 2].Text.Trim(),
                        YGSL203 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[G000000_200rowStartLJ + 2 + i, 6].Text.Trim()),
                        SYJBMMC204 = sheet.Cells[G000000_200rowStartLJ + 2 + i, 7].Text.Trim()
                    };
                    models2.Add(model2);
                }

                // The third section uses the same gap rule between start300 and start400. Its
                // start and end dates go through GetDatetimeFromCellText, and its country column
                // uses the "name code" shape.
                for (int i = 0; i < G000000_400rowStartLJ - G000000_300rowStartLJ - 2; i++)
                {
                    TS_GL_G000000_3 model3 = new TS_GL_G000000_3();
                    model3 = new TS_GL_G000000_3()
                    {
                        LC = i + 1,
                        BXH = model.BXH,
                        ZWMC301 = sheet.Cells[G000000_300rowStartLJ + 2 + i, 1].Text.Trim(),
                        XM302 = sheet.Cells[G000000_300rowStartLJ + 2 + i, 2].Text.Trim(),
                        GJ303 = sheet.Cells[G000000_300rowStartLJ + 2 + i, 3].Text.Trim() + " " + BLLInstance.CreateTS_BB_DM_Country().GetModelMC(sheet.Cells[G000000_300rowStartLJ + 2 + i, 3].Text).gjdm,
                        SFZJMC304 = sheet.Cells[G000000_300rowStartLJ + 2 + i, 4].Text.Trim(),
                        SFZJHM305 = sheet.Cells[G000000_300rowStartLJ + 2 + i, 5].Text.Trim(),
                        RZQSRQ306 = TS_DataConvert.GetDatetimeFromCellText(sheet.Cells[G000000_300rowStartLJ + 2 + i, 6].Text.Trim()),
                        RZJZRQ307 = TS_DataConvert.GetDatetimeFromCellText(sheet.Cells[G000000_300rowStartLJ + 2 + i, 7].Text.Trim()),
                        WRFMC308 = sheet.Cells[G000000_300rowStartLJ + 2 + i, 8].Text.Trim()
                    };
                    models3.Add(model3);
                }

                // The fourth section always reads exactly five rows from start400 + 2, whatever
                // the cell contents, so empty rows are saved with empty texts.
                for (int i = 0; i < 5; i++)
                {
                    TS_GL_G000000_4 model4 = new TS_GL_G000000_4();
                    model4 = new TS_GL_G000000_4()
                    {
                        LC = i + 1,
                        BXH = model.BXH,
                        GDMC401 = sheet.Cells[G000000_400rowStartLJ + 2 + i, 1].Text.Trim(),
                        GDLX402 = sheet.Cells[G000000_400rowStartLJ + 2 + i, 2].Text.Trim(),
                        GJ403 = sheet.Cells[G000000_400rowStartLJ + 2 + i, 3].Text.Trim() + " " + BLLInstance.CreateTS_BB_DM_Country().GetModelMC(sheet.Cells[G000000_400rowStartLJ + 2 + i, 3].Text).gjdm,
                        DJZCLX404 = sheet.Cells[G000000_400rowStartLJ + 2 + i, 4].Text.Trim(),
                        ZJZL405 = sheet.Cells[G000000_400rowStartLJ + 2 + i, 5].Text.Trim(),
                        NSRSBHHSFZH406 = sheet.Cells[G000000_400rowStartLJ + 2 + i, 6].Text.Trim(),
                        CGQSRQ407 = TS_DataConvert.GetDatetimeFromCellText(sheet.Cells[G000000_400rowStartLJ + 2 + i, 7].Text.Trim()),
                        CGBL408 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[G000000_400rowStartLJ + 2 + i, 8].Text.Trim())
                    };
                    models4.Add(model4);
                }

                // Any open cell edit is ended, then the four sections are passed to DeleteAddTran
                // in order 1 to 4 with the same BXH. An exception from one call stops the calls
                // after it.
                this.fpSpread1.StopCellEditing();
                BLLInstance.CreateTS_GL_G000000_1().DeleteAddTran(model.BXH, models1);
                BLLInstance.CreateTS_GL_G000000_2().DeleteAddTran(model.BXH, models2);
                BLLInstance.CreateTS_GL_G000000_3().DeleteAddTran(model.BXH, models3);
                BLLInstance.CreateTS_GL_G000000_4().DeleteAddTran(model.BXH, models4);

            }
            // The log entry is written whether or not a header was found, but not when an
            // exception leaves the method.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联关系表-G000000报告企业信息表-保存操作");

        }

    }
}
