/*
 * Handles the spread control's events and toolbar actions for a set of report sheets, each
 * identified by an integer Tag. A sheet change loads that sheet's data, TBSM text, lock and
 * formula state, and shows only the buttons its tag supports. That handler does its work only
 * after fpSpread1_SheetTabClick sets bIsClickSheet; the save loop sets the same flag before it
 * makes each sheet active in turn, then exports. Extraction fills the 8003 and 8004 sheets from
 * other saved reports with the same PublicInfo.Sys_Comp key and year, read through BLLFactory.
 * Excel import copies cells from an .xls file into fixed ranges chosen by tag, and template
 * download writes an embedded resource to disk.
 */
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using FarPoint.Win.Spread.Model;
using NPOI.HSSF.UserModel;
using System.IO;
using TS_BB_BSY = Pelbevio.eTax.TaxService.Model.TS_BB_BSY;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;
using TS_GL_G000000_1 = Pelbevio.eTax.TaxService.Model.TS_GL_G000000_1;
using TS_GL_G102000 = Pelbevio.eTax.TaxService.Model.TS_GL_G102000;
using TS_GL_G103000 = Pelbevio.eTax.TaxService.Model.TS_GL_G103000;
using TS_GL_G104000 = Pelbevio.eTax.TaxService.Model.TS_GL_G104000;
using TS_GL_G105000 = Pelbevio.eTax.TaxService.Model.TS_GL_G105000;
using TS_GL_G106000 = Pelbevio.eTax.TaxService.Model.TS_GL_G106000;
using TS_GL_G107000_1 = Pelbevio.eTax.TaxService.Model.TS_GL_G107000_1;
using TS_GL_G107000_2 = Pelbevio.eTax.TaxService.Model.TS_GL_G107000_2;
using TS_GL_G108000 = Pelbevio.eTax.TaxService.Model.TS_GL_G108000;
using TS_GL_G109000_1 = Pelbevio.eTax.TaxService.Model.TS_GL_G109000_1;
using TS_GL_G110000_2 = Pelbevio.eTax.TaxService.Model.TS_GL_G110000_2;
using TS_GL_G112000 = Pelbevio.eTax.TaxService.Model.TS_GL_G112000;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_GL : Form
    {
        #region 事件

        /// <summary>
        /// 单元格切换刷新状态栏中的单元格提示
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            //主要是防止在切换时切换过程切换表格
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
                return;


            // The flag is cleared before any further work so that the programmatic sheet switches
            // made below and in the export loop do not re-enter this handler; only a tab click or
            // a direct call after setting the flag runs it.
            bIsClickSheet = false;


            // The form, the spread and pubXMLFileLst are passed to the shared helper. The edit,
            // formula and export code below uses the same list, so all of them act on one shared
            // record of sheet state.
            FpSOperater.LoadSpreadSheetActiveEx(this,fpSpread1,pubXMLFileLst);



            #region tsbExtract2 提取数据  主要出现在G100000 页面
            //G100000

            if ((int)fpSpread1.ActiveSheet.Tag == 8003 
                || (int)fpSpread1.ActiveSheet.Tag == 8004)
            {
                // Every sheet must carry a boxed int Tag, because each of these unboxing casts
                // throws on null or on any other type. The extract button shows only for tags 8003
                // and 8004, the two tags that tsbExtract_Click fills beyond its common step.
                tsbExtract.Visible = true;
            }
            else
            {
                // On any other tag the button is hidden, so the tag-specific fills in
                // tsbExtract_Click can't be reached from those sheets.
                tsbExtract.Visible = false;
            }
            #endregion

            #region tsbInsertRow与tsbDeleteRow插行 删行 的显隐
            //插行 删行
            if ((int)fpSpread1.ActiveSheet.Tag == 8003 ||
                (int)fpSpread1.ActiveSheet.Tag == 8002 || 
                (int)fpSpread1.ActiveSheet.Tag == 8004 ||
                (int)fpSpread1.ActiveSheet.Tag == 8013 ||
                (int)fpSpread1.ActiveSheet.Tag == 8018 ||
                (int)fpSpread1.ActiveSheet.Tag == 8019)
            {
                // Six tags show the add and delete line buttons: 8002, 8003, 8004, 8013, 8018 and
                // 8019. The two buttons are always shown or hidden together.
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            else
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            #endregion

            #region tsbExport2 到处Excel 主要出现在G100000 页面
            //G100000
            if ((int)fpSpread1.ActiveSheet.Tag == 8002)
            {
                // Only the 8002 sheet shows the save button, but its handler walks every sheet in
                // the spread, not just this one.
                tsbExport.Visible = true;
            }
            else
            {
                tsbExport.Visible = false;
            }
            #endregion

            #region Excel导入导出

            if ((int)fpSpread1.ActiveSheet.Tag == 8010)
            {
                // Import and template download appear only on the 8010 sheet. ExcelDownload has a
                // template for that tag alone and throws for any other.
                tsbExcelImport.Visible = true;
                tsbExcelDownload.Visible = true;
            }
            else
            {
                tsbExcelImport.Visible = false;
                tsbExcelDownload.Visible = false;
            }
            #endregion          

            // The data and the TBSM text are loaded for the newly active tag only after the button
            // states are set, and both use the same tag value.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            //锁定下月表格

            string sYear = TS_SB_Date.YearString;
            // The lock is applied again on each sheet change, using the year string from
            // TS_SB_Date. The literal "24" is passed as given.
            FpSOperater.DeclareLocked(fpSpread1, "24", sYear);

            // Each sheet change sets the formula button back to checked. A CheckedChanged event
            // fires only when the value actually changes, so tsbFormula_CheckedChanged runs here
            // only if the button was unchecked before.
            tsbFormula.Checked = true;

            // Automatic calculation is set last, after the data load and the lock, so formula
            // cells recalculate as values change from here on.
            this.fpSpread1.ActiveSheet.AutoCalculation = true;
        }

        /// <summary>
        /// Only a tab click sets the flag that fpSpread1_ActiveSheetChanged checks. The flag stays
        /// true until that handler runs and clears it, so the next sheet change after a click does
        /// the full load.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet  = true;
        }
        
        /// <summary>
        /// Reports the editing state kept in pubXMLFileLst. It is public so code outside this form
        /// can ask whether the sheets have been changed.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst,fpSpread1);
            
        }

        /// <summary>
        /// 报表修改则设为修改状态
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
           // Any editor change records the active sheet's tag as edited. This handler only ever
           // writes true.
           FpSOperater.Write_IsEditing(pubXMLFileLst,(int)fpSpread1.ActiveSheet.Tag,true);
        }

        

        #region 工具栏单击事件
        
        //保存报表
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // The progress form is created before the try block, so both the normal path and the
            // catch block can close it.
            frmProgress f1 = new frmProgress();
            f1.ProValue = 0;
            f1.Text = "正在保存报表...";
            try
            {
                // Show opens the form without blocking, so the loop below runs while the progress
                // is visible.
                f1.Show();

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // The progress value runs from 0 up to just below 100. For example, with 4
                    // sheets it shows 0, 25, 50 and 75.
                    f1.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // pubXMLFileLst is indexed by sheet position here, so its order and length
                    // must match fpSpread1.Sheets. This line sits outside the inner try, so a
                    // short list throws into the outer catch and no export happens.
                    f1.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);

                    //验证也错误,时也继续导出
                    try
                    {
                        // Setting the click flag first is what lets the following change handler
                        // run. Without it the handler returns at its guard and the sheet's tools,
                        // data and locks are never loaded.
                        this.fpSpread1_SheetTabClick(null, null);
                        // Each sheet is made active in turn so its data is loaded before export. A
                        // failure on one sheet is logged and the loop moves on, so one bad sheet
                        // does not stop the others.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        // The handler is called directly with null arguments; it reads nothing
                        // from sender or e.
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A failure on one sheet is only written to the log. The user isn't told
                        // which sheet failed, and the export after the loop still runs.
                        Log.Error(ex);
                    }
                }                

                // After the loop the last sheet is the active one, and it stays active when the
                // export runs.
                f1.Close();
            }
            catch (Exception ex)
            {
                f1.Close();
                Log.Error(ex);
                // The user sees a fixed message, while the details go to the log one line above.
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
            // The export only runs when the loop finished without an outer exception. On error the
            // method returns after closing the progress form, so nothing is written.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }



        /// <summary>
        /// Toggles the TBSM pane. The button's checked state and the pane's collapsed state are
        /// always kept opposite, so a checked button means the pane is shown.
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;            
        }



        /// <summary>
        /// Runs the common extract step on the active sheet, then fills extra cells on the 8003 or
        /// 8004 sheet from other reports. Each source report is read only if GetVisibleFlag returns
        /// "Y" for its tag and a saved header exists for the key and year.
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            string SbYear = TS_SB_Date.YearString;

            SheetView sView = this.fpSpread1.ActiveSheet;

            // The common extract runs first for every tag, so the tag-specific values written
            // below replace it in any cell both of them touch.
            TS_SB_ExtractCheck.ExtractData(this.fpSpread1.ActiveSheet, SbYear);

            //预约定价安排报告
            #region
            if ((int)sView.Tag == 8003)
            {
                //提取预约定价安排报告表8002 - 预约定价安排执行情况报告表
                if (GetVisibleFlag(8002) == "Y")
                {
                    // Each source report header is found by PublicInfo.Sys_Comp.G3_djxh, the
                    // source tag and the year. Its BXH then selects the detail rows as a filter
                    // string.
                    TS_BB_BSY yybgmodel = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(
                        PublicInfo.Sys_Comp.G3_djxh, 8002, SbYear);

                    // When no 8002 header exists, this fill is skipped and the cells keep whatever
                    // ExtractData wrote.
                    if (yybgmodel != null)
                    {
                        int rc = sView.RowCount;
                        int start = GetG100000rowStartLJ();
                        List<TS_GL_G000000_1> modelList = BLLFactory.BLLInstance.CreateTS_GL_G000000_1().GetModelList("BXH=" + yybgmodel.BXH);
                        // This takes the first saved row of the 8002 report. It assumes the list
                        // has at least one row; an empty list throws here.
                        TS_GL_G000000_1 model = modelList[0];
                        int nianDuZhiXing124 = 0;
                        int hezuoFangShi126 = 0;
                        if (model.BNDZBTQZL124 != null)
                        {
                            nianDuZhiXing124 = int.Parse(model.BNDZBTQZL124.Value.ToString());
                        }
                        else
                        {
                            nianDuZhiXing124 = -1;
                        }
                        // The annual code goes to column 2 of the sheet's last row. Whatever rows
                        // have been added above, the 8003 sheet must still end with that row.
                        sView.Cells[sView.RowCount - 1, 2].Value = nianDuZhiXing124;
                        if (model.QDHZZXCBFTXY126 != null)
                        {
                            hezuoFangShi126 = int.Parse(model.QDHZZXCBFTXY126.Value.ToString());
                        }
                        else
                        {
                            hezuoFangShi126 = -1;
                        }
                        // Rows from two past the start row up to, but not including, the last row
                        // get the agreement type code. The last row holds the annual execution
                        // code set just above. A value of -1 marks a missing source field.
                        for (int i = start + 2; i < sView.RowCount - 1; i++)
                        {
                            // Every covered row gets the same code in column 0. For example, with
                            // start 10 and 15 rows on the sheet, i runs over rows 12 and 13 only.
                            sView.Cells[i, 0].Value = hezuoFangShi126;
                        }
                    }
                }

                //提取预约定价安排报告表8010 - 融通资金表
                if (GetVisibleFlag(8010) == "Y")
                {
                    TS_BB_BSY rtzjmodel = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(
                        PublicInfo.Sys_Comp.G3_djxh, 8010, SbYear);

                    if (rtzjmodel != null)
                    {
                        // Both lists and all five values are read before any cell is written, so a
                        // failed lookup leaves this report's target cells unchanged.
                        List<TS_GL_G107000_1> lstG107000_1 = BLLFactory.BLLInstance.CreateTS_GL_G107000_1().GetModelList("BXH=" + rtzjmodel.BXH);
                        List<TS_GL_G107000_2> lstG107000_2 = BLLFactory.BLLInstance.CreateTS_GL_G107000_2().GetModelList("BXH=" + rtzjmodel.BXH);

                        // This takes the line numbered 13 from the 8010 data. If no such line
                        // exists, Find returns null and the property access throws. The totals
                        // below come from the last row of each list.
                        decimal fytgj_2222_2BNDNZQTZJE =
                            Convert.ToDecimal(lstG107000_1.Find(o => o.LC == 13).NDPJGNZQTZJE);
                        // When a list is empty, Count - 1 is -1, and the indexer throws an
                        // ArgumentOutOfRangeException.
                        decimal fytgj_2222_2FYED =
                            Convert.ToDecimal(lstG107000_1[lstG107000_1.Count - 1].JWGLJYJE);
                        // Convert.ToDecimal turns a null field into 0, so a row that exists but
                        // has no amount writes 0 to the sheet.
                        decimal fytgj_2222_2SRED =
                            Convert.ToDecimal(lstG107000_1[lstG107000_1.Count - 1].JNGLJYJE);
                        decimal fytgj_2222_4FYED =
                            Convert.ToDecimal(lstG107000_2[lstG107000_2.Count - 1].JWGLJYJE);
                        decimal fytgj_2222_4SRED =
                            Convert.ToDecimal(lstG107000_2[lstG107000_2.Count - 1].JNGLJYJE);

                        // The target cells are fixed positions on the 8003 sheet: row 22 and rows
                        // 15 to 16 at columns 2 and 3. They must stay in step with the sheet
                        // layout.
                        sView.Cells[22, 0].Text = fytgj_2222_2BNDNZQTZJE.ToString();
                        sView.Cells[15, 2].Text = fytgj_2222_2FYED.ToString();
                        sView.Cells[15, 3].Text = fytgj_2222_2SRED.ToString();
                        sView.Cells[16, 2].Text = fytgj_2222_4FYED.ToString();
                        sView.Cells[16, 3].Text = fytgj_2222_4SRED.ToString();
                    }
                }

                //提取预约定价安排报告表8012 - 同期资料主体文档当年签约
                if (GetVisibleFlag(8012) == "Y")
                {
                    TS_BB_BSY ywlcmodel = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(
                        PublicInfo.Sys_Comp.G3_djxh, 8012, SbYear);

                    if (ywlcmodel != null)
                    {
                        // The 8012 value is read from the line numbered 13, just as the 8010 value
                        // above is. It goes to row 22 column 3, beside the 8010 value in column 0.
                        List<TS_GL_G109000_1> lstG109000_1 = BLLFactory.BLLInstance.CreateTS_GL_G109000_1().GetModelList("BXH=" + ywlcmodel.BXH);

                        decimal XTS_YWLCFXBG_E13 =
                            Convert.ToDecimal(lstG109000_1.Find(o => o.LC == 13).PJQYTZJE);

                        sView.Cells[22, 3].Text = XTS_YWLCFXBG_E13.ToString();
                    }
                }

                //提取预约定价安排报告表8013 - 成本分摊协议情况表
                if (GetVisibleFlag(8013) == "Y")
                {
                    TS_BB_BSY lcmodel = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(
                        PublicInfo.Sys_Comp.G3_djxh, 8013, SbYear);

                    if (lcmodel != null)
                    {
                        List<TS_GL_G110000_2> lstG110000_2 = BLLFactory.BLLInstance.CreateTS_GL_G110000_2().GetModelList("BXH=" + lcmodel.BXH);

                        // Each total is the first row whose field is not null. If no row has that
                        // field, Find returns null and the access throws.
                        decimal cbftxyqk_hj_d =
                            Convert.ToDecimal(lstG110000_2.Find(o => o.BNDSJFTCBJERMBJE != null).BNDSJFTCBJERMBJE);

                        decimal cbftxyqk_hj_e =
                            Convert.ToDecimal(lstG110000_2.Find(o => o.BNDJRZFJEEMBJE != null).BNDJRZFJEEMBJE);

                        decimal cbftxyqk_hj_f =
                            Convert.ToDecimal(lstG110000_2.Find(o => o.BNDTCBCJERMBJE != null).BNDTCBCJERMBJE);

                        // Each of the three values may come from a different row of the list,
                        // because each Find checks only its own field.
                        sView.Cells[25, 2].Text = cbftxyqk_hj_d.ToString();
                        sView.Cells[25, 3].Text = cbftxyqk_hj_e.ToString();
                        sView.Cells[25, 4].Text = cbftxyqk_hj_f.ToString();
                    }
                }
            }
            #endregion

            //基础信息表            
            #region
            if ((int)sView.Tag == 8004)
            {
                // The 8004 fill removes existing data, so it asks first. Any answer other than OK
                // leaves the sheet unchanged.
                if (MessageEx.ShowAskMsg("G101000提取数据时会先删除已经提取或填写的数据，确定要提取数据吗？") == DialogResult.OK)
                {
                    // This clears name columns 1 to 8 of the first data row, row 4. Every row past
                    // the first five is then removed from the bottom up, so the sheet is back to
                    // one data row.
                    for (int i = 1; i <= 8; i++)
                    {
                        sView.Cells[4, i].Text = "";
                    }

                    if (sView.RowCount > 5)
                    {
                        // RowCount is read once before removal because it drops on each pass. For
                        // example, 9 rows give 4 passes and leave rows 0 to 4.
                        int rc = sView.RowCount;

                        //删除行
                        for (int i = 0; i < rc - 5; i++)
                        {
                            // The last row is removed on each pass, so the index stays valid as
                            // RowCount shrinks.
                            sView.RemoveRows(sView.RowCount -1, 1);
                        }

                    }
                    
                    //加载核查企业名称
                    int curFpRow = 0;
                    // Names are gathered in a fixed order: 8005, 8006, 8007, 8008, 8009, 8010
                    // (both parts), 8011, then 8015. Duplicates across reports are kept, so one
                    // counterparty can appear on several rows.
                    List<string> lstGLFMC = new List<string>();
                    // Each report block below follows the same steps: check the visible flag, find
                    // the saved header for the tag and year, load its rows by BXH, drop rows whose
                    // party name is null, empty or the excluded literal, and append the rest in
                    // list order.
                    if (GetVisibleFlag(8005) == "Y")
                    {
                        //"劳务/特许权/其他支出明细表";
                        TS_BB_BSY glmodel = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(
                            PublicInfo.Sys_Comp.G3_djxh, 8005, SbYear);

                        if (glmodel != null)
                        {
                            List<TS_GL_G102000> lstG102000 = BLLFactory.BLLInstance.CreateTS_GL_G102000().GetModelList("BXH=" + glmodel.BXH);

                            if (lstG102000.Count > 0)
                            {
                                //排除：“关联方”列为“其他关联方”及此列为空的行的关联方名称
                                lstG102000.RemoveAll(o => o.GLFMC == "其他关联方" || o.GLFMC == null || o.GLFMC == "");

                                for (int i = 0; i < lstG102000.Count; i++)
                                {
                                    // Names are appended with no trimming and no check for
                                    // duplicates, so the order of the sheet rows follows the order
                                    // of the blocks and then the order of the rows.
                                    lstGLFMC.Add(lstG102000[i].GLFMC);
                                }
                            }
                        }
                    }

                    if (GetVisibleFlag(8006) == "Y")
                    {
                        //"购销商品、提供和接受服务以外的关联业务明细表";

                        TS_BB_BSY glmodel = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(
                            PublicInfo.Sys_Comp.G3_djxh, 8006, SbYear);

                        if (glmodel != null)
                        {
                            List<TS_GL_G103000> lstg103000 = BLLFactory.BLLInstance.CreateTS_GL_G103000().GetModelList("BXH=" + glmodel.BXH);

                            if (lstg103000.Count > 0)
                            {
                                //排除：“关联方”列为“其他关联方”及此列为空的行的关联方名称
                                lstg103000.RemoveAll(o => o.GLFMC == "其他关联方" || o.GLFMC == null || o.GLFMC == "");

                                for (int i = 0; i < lstg103000.Count; i++)
                                {
                                    lstGLFMC.Add(lstg103000[i].GLFMC);
                                }
                            }
                        }
                    }

                    if (GetVisibleFlag(8007) == "Y")
                    {
                        //"购销商品、提供和接受服务的关联业务往来情况汇总表；";

                        TS_BB_BSY glmodel = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(
                            PublicInfo.Sys_Comp.G3_djxh, 8007, SbYear);

                        if (glmodel != null)
                        {
                            List<TS_GL_G104000> lstG104000 = BLLFactory.BLLInstance.CreateTS_GL_G104000().GetModelList("BXH=" + glmodel.BXH);

                            if (lstG104000.Count > 0)
                            {
                                //排除：“关联方”列为“其他关联方”及此列为空的行的关联方名称
                                lstG104000.RemoveAll(o => o.GLFMC == "其他关联方" || o.GLFMC == null || o.GLFMC == "");

                                for (int i = 0; i < lstG104000.Count; i++)
                                {
                                    lstGLFMC.Add(lstG104000[i].GLFMC);
                                }
                            }
                        }
                    }

                    //购销商品、提供和接受服务关联方交易汇总表(G105000)
                    if (GetVisibleFlag(8008) == "Y")
                    {
                        //"购销商品、提供和接受服务的关联业务往来情况汇总表";

                        TS_BB_BSY glmodel = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(
                            PublicInfo.Sys_Comp.G3_djxh, 8008, SbYear);

                        if (glmodel != null)
                        {
                            List<TS_GL_G105000> lstG105000 = BLLFactory.BLLInstance.CreateTS_GL_G105000().GetModelList("BXH=" + glmodel.BXH);

                            if (lstG105000.Count > 0)
                            {
                                //排除：“关联方”列为“其他关联方”及此列为空的行的关联方名称
                                lstG105000.RemoveAll(o => o.GLFMC == "其他关联方" || o.GLFMC == null || o.GLFMC=="");

                                for (int i = 0; i < lstG105000.Count; i++)
                                {
                                    lstGLFMC.Add(lstG105000[i].GLFMC);
                                }
                            }
                        }
                    }

                    //无形资产转让情况汇总表8009
                    if (GetVisibleFlag(8009) == "Y")
                    {
                        //"无形资产的关联业务往来情况汇总表";

                        TS_BB_BSY glmodel = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(
                            PublicInfo.Sys_Comp.G3_djxh, 8009, SbYear);

                        if (glmodel != null)
                        {
                            List<TS_GL_G106000> lstG106000 = BLLFactory.BLLInstance.CreateTS_GL_G106000().GetModelList("BXH=" + glmodel.BXH);

                            if (lstG106000.Count > 0)
                            {
                                //排除：“关联方”列为“其他关联方”及此列为空的行的关联方名称
                                lstG106000.RemoveAll(o => o.GLFMC == "其他关联方" || o.GLFMC == null || o.GLFMC == "");

                                for (int i = 0; i < lstG106000.Count; i++)
                                {
                                    lstGLFMC.Add(lstG106000[i].GLFMC);
                                }
                            }
                        }
                    }

                    //融通资金情况及跨境关联交易报告表8010
                    if (GetVisibleFlag(8010) == "Y")
                    {
                        //"融通资金情况表" 与 "跨境关联交易报告表";

                        TS_BB_BSY glmodel = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(
                            PublicInfo.Sys_Comp.G3_djxh, 8010, SbYear);

                        if (glmodel != null)
                        {
                            List<TS_GL_G107000_1> lstG107000_1 = BLLFactory.BLLInstance.CreateTS_GL_G107000_1().GetModelList("BXH=" + glmodel.BXH);

                            if (lstG107000_1.Count > 0)
                            {
                                //排除：“关联方”列为“其他关联方”及此列为空的行的关联方名称
                                lstG107000_1.RemoveAll(o => o.GLFMC == "其他关联方" || o.GLFMC == null || o.GLFMC == "");

                                for (int i = 0; i < lstG107000_1.Count; i++)
                                {
                                    lstGLFMC.Add(lstG107000_1[i].GLFMC);
                                }
                            }

                            // The second 8010 list is loaded whether or not the first list had
                            // rows, and its names follow the first list's names.
                            List<TS_GL_G107000_2> lstG107000_2 = BLLFactory.BLLInstance.CreateTS_GL_G107000_2().GetModelList("BXH=" + glmodel.BXH);

                            if (lstG107000_2.Count > 0)
                            {
                                //排除：“关联方”列为“其他关联方”及此列为空的行的关联方名称
                                lstG107000_2.RemoveAll(o => o.GLFMC == "其他关联方" || o.GLFMC == null || o.GLFMC == "");

                                for (int i = 0; i < lstG107000_2.Count; i++)
                                {
                                    lstGLFMC.Add(lstG107000_2[i].GLFMC);
                                }
                            }
                        }
                    }

                    //预约定价安排执行情况报告表8011
                    if (GetVisibleFlag(8011) == "Y")
                    {
                        //服务情况、无形资产转让情况、融通资金情况、成本分摊协议执行情况、其他重大事项

                        TS_BB_BSY glmodel = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(
                            PublicInfo.Sys_Comp.G3_djxh, 8011, SbYear);

                        if (glmodel != null)
                        {
                            List<TS_GL_G108000> lstG108000 = BLLFactory.BLLInstance.CreateTS_GL_G108000().GetModelList("BXH=" + glmodel.BXH);

                            if (lstG108000.Count > 0)
                            {
                                //排除：“关联方”列为“其他关联方”及此列为空的行的关联方名称
                                lstG108000.RemoveAll(o => o.GLFMC == "其他关联方" || o.GLFMC == null || o.GLFMC == "");
                                for (int i = 0; i < lstG108000.Count; i++)
                                {
                                    lstGLFMC.Add(lstG108000[i].GLFMC);
                                }
                            }
                        }
                    }

                    //上市公司重大事项报告表8015
                    if (GetVisibleFlag(8015) == "Y")
                    {
                        TS_BB_BSY glmodel = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(
                            PublicInfo.Sys_Comp.G3_djxh, 8015, SbYear);

                        if (glmodel != null)
                        {
                            List<TS_GL_G112000> lstG112000 = BLLFactory.BLLInstance.CreateTS_GL_G112000().GetModelList("BXH=" + glmodel.BXH);

                            if (lstG112000.Count > 0)
                            {
                                //排除：“纳税人名称”=“其他关联方”
                                lstG112000.RemoveAll(o => o.NSRMC == "其他关联方" || o.NSRMC == null || o.NSRMC == "");
                                for (int i = 0; i < lstG112000.Count; i++)
                                {
                                    lstGLFMC.Add(lstG112000[i].NSRMC);
                                }
                            }
                        }
                    }

                    //增加新行并赋值
                    if (lstGLFMC != null && lstGLFMC.Count > 0)
                    {
                        // One data row already exists after the clear above, so Count - 1 rows are
                        // added. For example, 3 names need 2 new rows and fill rows 4, 5 and 6.
                        for (int i = 0; i < lstGLFMC.Count - 1; i++)
                        {
                            // The writes below assume these calls leave a row at each index 4 + i.
                            // Row 4 already exists after the clear above.
                            AddLineG101000();
                        }

                        for (int i = 0; i < lstGLFMC.Count; i++)
                        {
                            // Only column 1 is filled. When there are no names at all, row 4 keeps
                            // the blank name cells left by the clear above.
                            sView.Cells[i + 4, 1].Text = lstGLFMC[i];
                        }
                    }
                }
            }
             
            #endregion
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Editing is committed before the toggle so the pending cell value is not lost. The
            // call to the edit handler then marks the sheet as changed.
            fpSpread1.StopCellEditing();

            // Flipping Checked raises the CheckedChanged event, which stores and applies the new
            // state before the next line marks the sheet as edited.
            tsbFormula.Checked = !tsbFormula.Checked;
                        
            fpSpread1_EditChange(null, null);
        }
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The new state is stored under the active sheet's tag before EnableFormula is called
            // with the same list and tag.
            FpSOperater.Write_FormulaEn(pubXMLFileLst,fpSpread1,(int)fpSpread1.ActiveSheet.Tag , tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst,fpSpread1, (int)fpSpread1.ActiveSheet.Tag);

            if (tsbFormula.Checked)
            {
                // Red text shows that formulas are on, and black text shows that they are off.
                tsbFormula.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Copies cell text from the first worksheet of a chosen .xls file into fixed ranges of the
        /// active sheet, with the range chosen by tag. For a tag that has no block, the file is
        /// read and nothing changes. Each block writes one operation log entry.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel 文件(*.xls)|*.xls";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The stream is closed right after the workbook is built, so the file is not held
                // open while cells are copied.
                FileStream fs = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook wb;
                try
                {
                    // HSSFWorkbook reads only the binary .xls format, which matches the dialog
                    // filter. Any other format throws here and reaches the catch in
                    // tsbExcelImport_Click.
                    wb = new HSSFWorkbook(fs);
                }
                finally
                {
                    fs.Close();
                }

                //读取第一个工作表
                HSSFSheet s = (HSSFSheet)wb.GetSheetAt(0);

                //利润表
                if ((int)fpSpread1.ActiveSheet.Tag == 941)

                {
                    #region 利润表 ummark 941

                    //导入利润表2222 for (用财务类导入类导入)

                    for (int i = 5; i <= 40; i++)
                    {
                        // On this tag the spread rows and Excel rows share the same zero-based
                        // index, rows 5 to 40. GetRow returns null for a row that is absent from
                        // the file.
                        HSSFRow row = (HSSFRow)s.GetRow(i);

                        //对于Excel中的每一行，先读取c4和d4,然后将数据加到spread中

                        fpSpread1.ActiveSheet.Cells[i, 2].Text = HSSFOp.GetCellString(row.Cells[2]);

                        fpSpread1.ActiveSheet.Cells[i, 3].Text = HSSFOp.GetCellString(row.Cells[3]);
                    }


                    // The log entry is written only after every row has been copied, so a failure
                    // partway through skips it.
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-保险类-利润表-导入数据");

                    #endregion
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 942)
                {
                    #region 变动表 ummark 942

                    //导入变动表2222 for (用财务类导入类导入)

                    for (int i = 7; i <= 40; i++)
                    {
                        // On the 942 sheet, Excel rows sit one below their spread rows, so spread
                        // row 7 reads Excel row 8.
                        HSSFRow row = (HSSFRow)s.GetRow(i + 1);

                        for (int c = 2; c <= 19; c++)
                        {
                            // On this tag columns 2 to 19 are copied without the "--" check used
                            // on the other tags.
                            fpSpread1.ActiveSheet.Cells[i, c].Text = HSSFOp.GetCellString(row.Cells[c]);
                        }
                    }

                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-保险类-变动表-导入数据");

                    #endregion
                }
                // 943现金流量表

                if ((int)fpSpread1.ActiveSheet.Tag == 943)
                {
                    #region 现金流量表 ummark 943

                    //导入现金流量表2222 for (用财务类导入类导入)


                    for (int i = 5; i <= 45; i++)
                    {
                        // Spread rows and Excel rows share the same index here, rows 5 to 45, and
                        // only columns 2 and 3 are read.
                        HSSFRow row = (HSSFRow)s.GetRow(i);

                        for (int c = 2; c <= 3; c++)
                        {
                            // Cells showing "--" are not input cells and are left unchanged.
                            if (fpSpread1.ActiveSheet.Cells[i, c].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, c].Text = HSSFOp.GetCellString(row.Cells[c]);
                            }
                        }
                    }

                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-保险类-现金流量表-导入数据");
                    #endregion
                }

                //944资产负债表

                if ((int)fpSpread1.ActiveSheet.Tag == 944)
                {
                    #region 资产负债表 ummark 944

                    //导入资产债规表2222 for (用财务类导入类导入)

                    for (int i = 6; i <= 47; i++)
                    {
                        // Each row from 6 to 47 copies two column pairs, 2 to 3 and 6 to 7, and
                        // each pair skips cells showing "--".
                        HSSFRow row = (HSSFRow)s.GetRow(i);

                        for (int c = 2; c <= 3; c++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, c].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, c].Text = HSSFOp.GetCellString(row.Cells[c]);
                            }
                        }


                        for (int c = 6; c <= 7; c++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, c].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, c].Text = HSSFOp.GetCellString(row.Cells[c]);
                            }
                        }
                    }

                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-保险类-资产负债表-导入数据");
                    #endregion
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 8010)
                {
                    #region G107000 融通资金表
                    // Import starts at spread row 4, which reads Excel row 7. For example, with gh
                    // equal to 10, spread rows 4 to 9 read Excel rows 7 to 12.
                    int gh = GetG107000StartLJ();

                    SheetView sheet = this.fpSpread1.ActiveSheet;

                    for (int i = 4; i <= gh - 1; i++)
                    {
                        // On the 8010 sheet, Excel rows sit three below their spread rows. Rows
                        // are copied up to, but not including, the start row of the second
                        // section. Cells of button type are skipped.
                        HSSFRow row = (HSSFRow)s.GetRow(i + 3);

                        for (int c = 2; c <= 8; c++)
                        {
                            //输入列
                            if (fpSpread1.ActiveSheet.Cells[i, c].Text != "--" && fpSpread1.ActiveSheet.Cells[i, c].CellType.GetType().Name != "ButtonCellType")
                            {
                                // With CREATE_NULL_AS_BLANK, GetCell returns a blank cell instead
                                // of null for a missing column, so an empty Excel cell clears its
                                // target instead of throwing.
                                fpSpread1.ActiveSheet.Cells[i, c].Text = HSSFOp.GetCellString(row.GetCell(c, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                            }
                        }
                    }

                    // The log entry is written only once the whole first section has been copied.
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联往来-G107000-融通资金表-导入数据");
                    #endregion
                }
            }
        }

        /// <summary>
        /// Clears the sheet data through ClearData and then repaints the spread; the import handler
        /// calls it after a failure.
        /// </summary>
        private void ResetSpread()
        {
            ClearData();
            this.fpSpread1.Refresh();
        }

        private void DelLine()
        {

            // The start row of the second section is read before any rows are removed, because the
            // removals below shift it.
            int lh = GetG107000StartLJ();

            fpSpread1.StopCellEditing();

            SheetView sheet = this.fpSpread1.ActiveSheet;

            // Nothing is removed when the sheet has 8 rows or fewer, or when the active cell is on
            // the last row.
            if (sheet.RowCount > 8)
            {
                if (sheet.ActiveCell.Row.Index < sheet.RowCount - 1)
                {
                    // The first section is removed from row 5 up to its start row. The second
                    // removal then uses the start index as shifted by the first removal, which
                    // is row 5.
                    sheet.RemoveRows(5, lh - 5);
                    // This removes RowCount - 8 rows starting at row 6, so 8 rows remain: rows 0
                    // to 5 and the last two. For example, with 20 rows, rows 6 to 17 are removed.
                    sheet.RemoveRows(5 + 1, sheet.RowCount - 5 - 3);
                }
            }

            // SetHcG107000 runs whether or not any rows were removed, and editing is stopped again
            // after it.
            SetHcG107000();
            fpSpread1.StopCellEditing();
        }

        /// <summary>
        /// Saves the embedded template for the active sheet's tag to a path the user chooses. Only
        /// tag 8010 has a template.
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel 文件(*.xls)|*.xls";

            // This value is always replaced by the resource for sheet 8010. Any other tag throws,
            // and the click handler shows that exception's message.
            byte[] bytes = System.Text.Encoding.Default.GetBytes("关联业务往来报告表-G107000-融通资金表-下载模板");

            // The tag is checked before the dialog opens, so an unsupported sheet fails without
            // ever asking for a path.
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 8010:
                    sfd.FileName = sfd.Title = "关联业务往来报告表-G107000-融通资金表";
                    bytes = Properties.Resources.GL_G107000;
                    break;
                default:
                    throw new Exception("表代号错误");
            }

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create overwrites an existing file at the chosen path.
                FileStream fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write);
                // The resource bytes are written exactly as stored, in a single call.
                fs.Write(bytes, 0, bytes.Length);
                fs.Close();
            }
        }
        #endregion


        /// <summary>
        /// Any exception from ExcelImport, whether from the dialog, parsing or the cell copy, is
        /// caught here. It is shown only as a fixed message, without the exception text.
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("导入Excel发生错误，请重新确认excel表中的数据格式或确认excel表没有被其他软件占用！");
                // After a failed import, the sheet data is cleared. This drops any rows that were
                // already copied before the failure, including earlier input.
                ResetSpread();
            }
        }

        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception ex)
            {
                // Unlike the import handler, this message includes ex.Message, so the error text
                // thrown by ExcelDownload for an unsupported tag reaches the user.
                MessageEx.ShowErrorMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }
        #endregion
    }
}
