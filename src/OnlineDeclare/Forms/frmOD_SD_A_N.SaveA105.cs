/*
 * Saves five detail sheets of an annual report from the spreadsheet control into storage, with one
 * private method per sheet that takes the SheetView to read. Each method first fetches the header
 * record for the current company, its own fixed BDH value and the year string, creating it and
 * reading it back if it is missing. It then refreshes the header's SFGSJY from the formula list
 * for the sheet's Tag number. Finally it builds one detail object per fixed line from cells at a
 * fixed row offset, passes the list and the header's BXH to the detail BLL's DeleteAddTran, and
 * logs the operation.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Utility;
using System.Collections.Generic;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.TaxService.IBLL;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, IFormState, ClassLib.IOD_SB_DeclareState, IFinalGetData
    {
        /// <summary>
        /// A类年报
        /// 声明：查看表样进行 数据量看表样的行数决定。
        /// </summary>

        #region 年度企业专项用途财政性资金纳税调整明细表A105040
        private void SaveSheet105040(SheetView sv)
        {
            //表样编号

            int FormNum = (int)sv.Tag;
            // The year string is part of the header's lookup key, so saving the same sheet for
            // another year reads and writes a different header record.
            string StrSSSQ = OD_SB_Date.YearString;

            //报表主表
            OD_BB_BSY model = new OD_BB_BSY();
            // Looks the header up by company tax number, this sheet's BDH literal and year. The
            // same literal appears three times in each method (lookup, creation and re-read), so
            // all three must change together or the re-read will not find the record just added.
            model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, Convert.ToInt32(40105040), StrSSSQ);
            if (model == null)
            {
                // On a first save the header gets empty QSSJ and JZSJ and the current time as
                // LRSJ. LRSJ is only set here, so later saves keep whatever value GetModel
                // returned.
                model = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = Convert.ToInt32(40105040),
                    SSSQ = StrSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, FormNum)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(model);
                // Reads the header back after Add so that model holds the stored record, including
                // the BXH that every detail row and the DeleteAddTran call are keyed on.
                model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, Convert.ToInt32(40105040), StrSSSQ);
            }
            // If the header is still missing after the re-read, nothing below runs: no detail rows
            // are written and no log entry is made.
            if (model != null)
            {
                // SFGSJY is recomputed on every save, and Update runs even right after creation.
                // FormNum comes from sv.Tag, which must hold a boxed int or the cast at the top of
                // the method throws.
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, FormNum);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(model);

                // The list always holds one entry per line number, so the call below receives a
                // full set of lines even when every cell is a placeholder.
                List<OD_SD_A_N_105040> list = new List<OD_SD_A_N_105040>();
                for (int i = 1; i <= 7; i++)
                {
                    OD_SD_A_N_105040 modelMx = new OD_SD_A_N_105040();
                    int row = i;
                    // Every detail row carries the header's BXH, which ties it to this company,
                    // sheet and year.
                    modelMx.BXH = model.BXH;
                    modelMx.LC = i;
                    // A "*" in column 2 marks a cell that takes no entry. QDND is text, so it is
                    // stored as a single space instead of being parsed.
                    if (sv.Cells[row + 6, 2].Text == "*")
                    { modelMx.QDND = " "; }
                    else
                    {
                        modelMx.QDND = sv.Cells[row + 6, 2].Text;
                    }
                    // Columns 3 to 15 map in order to the thirteen decimal fields. Each field is
                    // zero when its cell shows "*" and otherwise goes through
                    // GetDecimalFromCellText.
                    if (sv.Cells[row + 6, 3].Text == "*")
                    { modelMx.CZXZJ = Convert.ToDecimal(0); }
                    else { modelMx.CZXZJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 3].Text); }
                    if (sv.Cells[row + 6, 4].Text == "*")
                    { modelMx.FHJE = Convert.ToDecimal(0); }
                    else { modelMx.FHJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 4].Text); }
                    if (sv.Cells[row + 6, 5].Text == "*")
                    { modelMx.FHSYJE = Convert.ToDecimal(0); }
                    else { modelMx.FHSYJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 5].Text); }
                    if (sv.Cells[row + 6, 6].Text == "*")
                    { modelMx.YQQWU = Convert.ToDecimal(0); }
                    else { modelMx.YQQWU = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 6].Text); }
                    if (sv.Cells[row + 6, 7].Text == "*")
                    { modelMx.YQQSI = Convert.ToDecimal(0); }
                    else { modelMx.YQQSI = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 7].Text); }
                    if (sv.Cells[row + 6, 8].Text == "*")
                    { modelMx.YQQSAN = Convert.ToDecimal(0); }
                    else { modelMx.YQQSAN = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 8].Text); }
                    if (sv.Cells[row + 6, 9].Text == "*")
                    { modelMx.YQQER = Convert.ToDecimal(0); }
                    else { modelMx.YQQER = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 9].Text); }
                    if (sv.Cells[row + 6, 10].Text == "*")
                    { modelMx.YQQYI = Convert.ToDecimal(0); }
                    else { modelMx.YQQYI = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 10].Text); }
                    if (sv.Cells[row + 6, 11].Text == "*")
                    { modelMx.BNZC = Convert.ToDecimal(0); }
                    else { modelMx.BNZC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 11].Text); }
                    if (sv.Cells[row + 6, 12].Text == "*")
                    { modelMx.BNFY = Convert.ToDecimal(0); }
                    else { modelMx.BNFY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 12].Text); }
                    if (sv.Cells[row + 6, 13].Text == "*")
                    { modelMx.BNJY = Convert.ToDecimal(0); }
                    else { modelMx.BNJY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 13].Text); }
                    if (sv.Cells[row + 6, 14].Text == "*")
                    { modelMx.BNSJ = Convert.ToDecimal(0); }
                    else { modelMx.BNSJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 14].Text); }
                    if (sv.Cells[row + 6, 15].Text == "*")
                    { modelMx.BNYJ = Convert.ToDecimal(0); }
                    else { modelMx.BNYJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 15].Text); }
                    // Ends any cell edit in progress on the spread control, once per line, after
                    // that line's cells have been read.
                    fpSpread1.StopCellEditing();
                    list.Add(modelMx);
                }
                // All seven rows go to the detail BLL in a single call, together with the header
                // key.
                BLLFactory.BLLInstance.CreateOD_SD_A_N_105040().DeleteAddTran(model.BXH, list);
                // The log entry is written only on the path where the header exists, after the
                // detail call has returned.
                new PublicInfo().AddOprLog("企业所得税-年报A-专项用途财政性资金纳税调整明细表-保存数据");
            }

        }
        #endregion 年度企业专项用途财政性资金纳税调整明细表A105040

        #region 年度职工薪酬支出及纳税调整A105050
        /// <summary>
        /// Saves the staff-compensation sheet in the same header-then-details order. Here the
        /// placeholder text is "--" instead of "*", and all seven value columns, 2 to 8, are
        /// decimals with no text field.
        /// </summary>
        private void SDSAN2017_A105050(SheetView sv)
        {
            //表样编号
            int FormNum = (int)sv.Tag;
            string StrSSSQ = OD_SB_Date.YearString;

            //报表主表
            OD_BB_BSY model = new OD_BB_BSY();
            // Uses its own BDH literal, again repeated at creation and re-read, so this sheet's
            // header is separate from the others even for the same year.
            model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, Convert.ToInt32(40000004), StrSSSQ);
            if (model == null)
            {
                model = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = Convert.ToInt32(40000004),
                    SSSQ = StrSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, FormNum)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(model);
                model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, Convert.ToInt32(40000004), StrSSSQ);
            }
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, FormNum);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_SDSAN2017_A105050> list = new List<OD_SDSAN2017_A105050>();
                for (int i = 1; i <= 13; i++)
                {
                    OD_SDSAN2017_A105050 modelMx = new OD_SDSAN2017_A105050();
                    int row = i;
                    modelMx.BXH = model.BXH;
                    modelMx.LC = i;
                    // Only the exact text "--" becomes zero. Any other text, including an empty
                    // cell, goes to GetDecimalFromCellText, whose handling of that text decides
                    // the stored value.
                    if (sv.Cells[row + 4, 2].Text == "--")
                    { modelMx.ZZJE = Convert.ToDecimal(0); }
                    else
                    {
                        modelMx.ZZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 4, 2].Text);
                    }
                    if (sv.Cells[row + 4, 3].Text == "--")
                    { modelMx.SJFSE = Convert.ToDecimal(0); }
                    else
                    {
                        modelMx.SJFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 4, 3].Text);
                    }
                    if (sv.Cells[row + 4, 4].Text == "--")
                    { modelMx.SSGDKCL = Convert.ToDecimal(0); }
                    else
                    {
                        modelMx.SSGDKCL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 4, 4].Text);
                    }
                    if (sv.Cells[row + 4, 5].Text == "--")
                    { modelMx.YQNDLJJZKCE = Convert.ToDecimal(0); }
                    else
                    {
                        modelMx.YQNDLJJZKCE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 4, 5].Text);
                    }
                    if (sv.Cells[row + 4, 6].Text == "--")
                    { modelMx.SSJE = Convert.ToDecimal(0); }
                    else
                    {
                        modelMx.SSJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 4, 6].Text);
                    }
                    if (sv.Cells[row + 4, 7].Text == "--")
                    { modelMx.NSTZJE = Convert.ToDecimal(0); }
                    else
                    {
                        modelMx.NSTZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 4, 7].Text);
                    }
                    if (sv.Cells[row + 4, 8].Text == "--")
                    { modelMx.LJJZYHNDKCE = Convert.ToDecimal(0); }
                    else
                    {
                        modelMx.LJJZYHNDKCE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 4, 8].Text);
                    }
                    // Ends editing on the spread control after each line is read, as in the other
                    // save methods.
                    fpSpread1.StopCellEditing();
                    list.Add(modelMx);
                }
                // Passes all thirteen rows and the header's BXH to this sheet's own detail BLL.
                BLLFactory.BLLInstance.CreateOD_SDSAN2017_A105050().DeleteAddTran(model.BXH, list);
                new PublicInfo().AddOprLog("企业所得税-年报A2017版-职工薪酬纳税调整明细表-保存数据");
            }

        }
        #endregion 年度职工薪酬支出及纳税调整A105050

        #region 年度广告费和业务宣传费跨年度纳税调整明细表A105060
        private void SaveSheet105060(SheetView sv)
        {
            //表样编号
            int FormNum = (int)sv.Tag;
            string StrSSSQ = OD_SB_Date.YearString;

            //报表主表
            OD_BB_BSY model = new OD_BB_BSY();
            // This sheet's header key uses its own BDH literal; the copies at creation and re-read
            // must match it.
            model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, Convert.ToInt32(40105060), StrSSSQ);
            if (model == null)
            {
                model = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = Convert.ToInt32(40105060),
                    SSSQ = StrSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, FormNum)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(model);
                model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, Convert.ToInt32(40105060), StrSSSQ);
            }
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, FormNum);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_SD_A_N_105060> list = new List<OD_SD_A_N_105060>();
                for (int i = 1; i <= 13; i++)
                {
                    OD_SD_A_N_105060 modelMx = new OD_SD_A_N_105060();
                    int row = i;
                    modelMx.BXH = model.BXH;
                    modelMx.LC = i;
                    if (i == 5)
                    {
                        string[] TmpArrayData = sv.Cells[row + 2, 2].Text.Split('%');
                        if (TmpArrayData.Length > 0)
                            modelMx.JE = OD_DataConvert.GetDecimalFromCellText(TmpArrayData[0]) / 100;
                    }
                    else
                    {
                        // On every line except 5, a "*" is stored as zero and other text is parsed
                        // as a plain amount.
                        if (sv.Cells[row + 2, 2].Text == "*")
                        { modelMx.JE = Convert.ToDecimal(0); }
                        else
                        {
                            modelMx.JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 2, 2].Text);
                        }
                    }

                    fpSpread1.StopCellEditing();
                    list.Add(modelMx);
                }
                BLLFactory.BLLInstance.CreateOD_SD_A_N_105060().DeleteAddTran(model.BXH, list);
                new PublicInfo().AddOprLog("企业所得税-年报A-广告费和业务宣传费跨年度纳税调整明细表-保存数据");
            }


        }
        #endregion 年度广告费和业务宣传费跨年度纳税调整明细表A105060

        #region 年度捐赠支出及纳税调整A105070
        /// <summary>
        /// Saves the donation sheet. Besides seven decimal columns, it keeps each line's item name
        /// from column 1 as XMMC.
        /// </summary>
        private void SDSAN2017_A105070(SheetView sv)
        {
            //表样编号
            int FormNum = (int)sv.Tag;
            string StrSSSQ = OD_SB_Date.YearString;

            //报表主表
            OD_BB_BSY model = new OD_BB_BSY();
            // Uses its own BDH literal, shared only with the creation and re-read below.
            model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, Convert.ToInt32(40000005), StrSSSQ);
            if (model == null)
            {
                model = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = Convert.ToInt32(40000005),
                    SSSQ = StrSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, FormNum)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(model);
                model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, Convert.ToInt32(40000005), StrSSSQ);
            }
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, FormNum);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_SDSAN2017_A105070> list = new List<OD_SDSAN2017_A105070>();
                // Eight lines read from row LC + 4, covering rows 5 to 12.
                for (int i = 1; i <= 8; i++)
                {
                    OD_SDSAN2017_A105070 modelMx = new OD_SDSAN2017_A105070();
                    int row = i;
                    modelMx.BXH = model.BXH;
                    modelMx.LC = i;
                    // The item name is copied as raw text, with no placeholder check.
                    modelMx.XMMC = sv.Cells[row + 4, 1].Text;
                    // Column 2 is never read: the decimals come from columns 3 to 9, with "--"
                    // stored as zero.
                    if (sv.Cells[row + 4, 3].Text == "--")
                    { modelMx.ZZJE = Convert.ToDecimal(0); }
                    else
                    {
                        modelMx.ZZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 4, 3].Text);
                    }
                    if (sv.Cells[row + 4, 4].Text == "--")
                    { modelMx.YQNDJZKKCDJZE = Convert.ToDecimal(0); }
                    else
                    {
                        modelMx.YQNDJZKKCDJZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 4, 4].Text);
                    }
                    if (sv.Cells[row + 4, 5].Text == "--")
                    { modelMx.ASSGDJSDKCXE = Convert.ToDecimal(0); }
                    else
                    {
                        modelMx.ASSGDJSDKCXE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 4, 5].Text);
                    }
                    if (sv.Cells[row + 4, 6].Text == "--")
                    { modelMx.SSJE = Convert.ToDecimal(0); }
                    else
                    {
                        modelMx.SSJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 4, 6].Text);
                    }
                    if (sv.Cells[row + 4, 7].Text == "--")
                    { modelMx.NSTZJE = Convert.ToDecimal(0); }
                    else
                    {
                        modelMx.NSTZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 4, 7].Text);
                    }
                    if (sv.Cells[row + 4, 8].Text == "--")
                    { modelMx.NSTJJE = Convert.ToDecimal(0); }
                    else
                    {
                        modelMx.NSTJJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 4, 8].Text);
                    }
                    if (sv.Cells[row + 4, 9].Text == "--")
                    { modelMx.KJZYHNDKCDJZE = Convert.ToDecimal(0); }
                    else
                    {
                        modelMx.KJZYHNDKCDJZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 4, 9].Text);
                    }
                    fpSpread1.StopCellEditing();
                    list.Add(modelMx);
                }
                // The eight rows, names included, go to the detail BLL together with the header's
                // BXH.
                BLLFactory.BLLInstance.CreateOD_SDSAN2017_A105070().DeleteAddTran(model.BXH, list);
                new PublicInfo().AddOprLog("企业所得税-年报A-2017版捐赠支出纳税调整明细表-保存数据");
            }

        }
        #endregion 年度捐赠支出及纳税调整A105070

        #region 年度资产折旧、摊销情况及纳税调整明细表A105080
        /// <summary>
        /// Saves the asset depreciation and amortization sheet, the largest in the file at 37
        /// lines. Each line has an item name plus nine decimal columns.
        /// </summary>
        private void SaveSheetSDSAN2017_A105080(SheetView sv)
        {
            //表样编号
            int FormNum = (int)sv.Tag;
            string StrSSSQ = OD_SB_Date.YearString;

            //报表主表
            OD_BB_BSY model = new OD_BB_BSY();
            // This sheet's header is keyed by its own BDH literal, repeated at creation and
            // re-read.
            model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, Convert.ToInt32(40000006), StrSSSQ);
            if (model == null)
            {
                model = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = Convert.ToInt32(40000006),
                    SSSQ = StrSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, FormNum)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(model);
                model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, Convert.ToInt32(40000006), StrSSSQ);
            }
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, FormNum);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_SDSAN2017_A105080> list = new List<OD_SDSAN2017_A105080>();
                for (int i = 1; i <= 37; i++)
                {
                    OD_SDSAN2017_A105080 modelMx = new OD_SDSAN2017_A105080();
                    int row = i;
                    modelMx.BXH = model.BXH;
                    modelMx.LC = i;
                    if (i >= 2 && i <= 17)
                    {
                        modelMx.XMMC = sv.Cells[row + 5, 2].Text;
                    }
                    else
                    {
                        modelMx.XMMC = sv.Cells[row + 5, 1].Text;
                    }
                    // Columns 3 to 11 feed the nine decimal fields in order, and "--" again means
                    // zero.
                    if (sv.Cells[row + 5, 3].Text == "--")
                    { modelMx.ZCYZ = Convert.ToDecimal(0); }
                    else
                    {
                        modelMx.ZCYZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 5, 3].Text);
                    }
                    if (sv.Cells[row + 5, 4].Text == "--")
                    { modelMx.BNZJTXE = Convert.ToDecimal(0); }
                    else
                    {
                        modelMx.BNZJTXE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 5, 4].Text);
                    }
                    if (sv.Cells[row + 5, 5].Text == "--")
                    { modelMx.ZZJELJZJTXE = Convert.ToDecimal(0); }
                    else
                    {
                        modelMx.ZZJELJZJTXE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 5, 5].Text);
                    }
                    if (sv.Cells[row + 5, 6].Text == "--")
                    { modelMx.ZCJSJC = Convert.ToDecimal(0); }
                    else
                    {
                        modelMx.ZCJSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 5, 6].Text);
                    }
                    if (sv.Cells[row + 5, 7].Text == "--")
                    { modelMx.SSZJE = Convert.ToDecimal(0); }
                    else
                    {
                        modelMx.SSZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 5, 7].Text);
                    }
                    if (sv.Cells[row + 5, 8].Text == "--")
                    { modelMx.XSJSZJZCZJSDJETXE = Convert.ToDecimal(0); }
                    else
                    {
                        modelMx.XSJSZJZCZJSDJETXE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 5, 8].Text);
                    }
                    if (sv.Cells[row + 5, 9].Text == "--")
                    { modelMx.JSZJTJE = Convert.ToDecimal(0); }
                    else
                    {
                        modelMx.JSZJTJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 5, 9].Text);
                    }
                    if (sv.Cells[row + 5, 10].Text == "--")
                    { modelMx.SSJELJZJTXE = Convert.ToDecimal(0); }
                    else
                    {
                        modelMx.SSJELJZJTXE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 5, 10].Text);
                    }
                    if (sv.Cells[row + 5, 11].Text == "--")
                    { modelMx.NSTZJE = Convert.ToDecimal(0); }
                    else
                    {
                        modelMx.NSTZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 5, 11].Text);
                    }
                    // Ends editing on the spread control after each of the 37 lines has been read.
                    fpSpread1.StopCellEditing();
                    list.Add(modelMx);
                }
                // All 37 rows go to the detail BLL in one call together with the header's BXH, and
                // the log entry follows only after that call returns.
                BLLFactory.BLLInstance.CreateOD_SDSAN2017_A105080().DeleteAddTran(model.BXH, list);
                new PublicInfo().AddOprLog("企业所得税-年报A-2017资产折旧、摊销情况及纳税调整明细表-保存数据");
            }
        }
        #endregion 年度资产折旧、摊销情况及纳税调整明细表A105080
    }
}
