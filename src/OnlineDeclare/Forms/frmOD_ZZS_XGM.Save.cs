/*
 * Saves the small-scale VAT declaration held in the spreadsheet control, one sheet per form, each
 * identified by the integer in its Tag. Save_SB_All first activates every sheet, then runs
 * Check_Data on the sheets whose file is loaded, and only if all pass does it send each sheet to
 * the saver for its Tag. Each saver picks the tax period string, fetches or creates the form's
 * property record (OD_BB_BSY) for the taxpayer, form and period, and stamps it with the
 * formula-check flag and current time. It then reads fixed cell positions into entity lists and
 * hands them, with the record's BXH, to the DeleteAddTran call for that entity type. SFCF and
 * GetCodeList support checking the exemption detail sheet for repeated codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using FarPoint.Win.Spread;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_XGM : Form, Pelbevio.eTax.Common.Interface.IFormState, Pelbevio.eTax.OnlineDeclare.ClassLib.IOD_SB_DeclareState, IFinalGetData
    {
        #region 私有方法

        /// <summary>
        /// 获取报表代码列
        /// </summary>
        private List<string> GetCodeList(SheetView sheet, int fromRow, int toRow, int fromColumn, int toColumn)
        {
            // Scans the half-open block [fromRow, toRow) x [fromColumn, toColumn); a cell counts
            // only if its text is longer than ten characters, and only its first ten characters
            // are kept.
            List<string> CodeList = new List<string>();

            for (int i = fromRow; i < toRow; i++)
            {
                for (int j = fromColumn; j < toColumn; j++)
                {
                    // Blank cells and "--" placeholders are skipped here; any other text of ten
                    // characters or fewer is also dropped by the length test below.
                    if (sheet.Cells[i, j].Text != "" && sheet.Cells[i, j].Text != "--")
                    {
                        if (sheet.Cells[i, j].Text.Length > 10)
                        {
                            // Two cells whose texts share the same first ten characters give equal
                            // codes, which is how SFCF later treats them as duplicates.
                            string codStr = sheet.Cells[i, j].Text.Substring(0, 10);
                            CodeList.Add(codStr);
                        }
                    }
                }
            }
            // The list is created at the top, so this branch always returns it, possibly empty.
            if (CodeList != null)
            {
                return CodeList;
            }
            else
            {
                return null;
            }
        } 

        /// <summary>
        /// 申报表减免税明细表检查重复代码
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool SFCF(SheetView sv)
        {
            // The sheet holds two ranges: the first starts at row 7 and ends before startRow2, the
            // second starts six rows past startRow2 and runs to the last row. Only column 0 is
            // read.
            int startRow2 = this.GetJmmxbRg2RowStart(sv);

            List<string> List1 = GetCodeList(sv, 7, startRow2, 0, 1);//免税
            List<string> List2 = GetCodeList(sv, startRow2 + 6, sv.RowCount, 0, 1);//减税 

            // MaxIndex starts equal to the count and is lowered by one when any pair matches, so
            // "MaxIndex < Count" means at least one duplicate was found.
            int MaxIndex = List1.Count;//免税
            int MaxIndex1 = List2.Count;//减税

            // Lists with zero or one code cannot hold duplicates, so the pairwise scan is skipped.
            // Example: codes A, B, A give Count 3; pair (0,2) matches, MaxIndex becomes 2, and the
            // warning is shown.
            if (List1 != null && List1.Count > 1)//免税
            {
                for (int i = 0; i < List1.Count; i++)
                {
                    for (int l = i + 1; l < List1.Count; l++)
                    {
                        // Codes are compared as exact ordinal strings, so case or spacing
                        // differences make two codes distinct.
                        if (List1[i] == List1[l])
                        {
                            MaxIndex = List1.Count - 1;//免税
                        }
                    }
                }

                if (MaxIndex < List1.Count)//免税
                {
                    MessageEx.ShowWarnMsg("减税性质代码及名称有重复项");
                    // Returns on the first range with a duplicate, so the second range is not
                    // checked once the first fails.
                    return true;
                }
            }
            // Same pairwise check as above, applied to the second range.
            if (List2 != null && List2.Count > 1)//减税
            {
                for (int i = 0; i < List2.Count; i++)
                {
                    for (int l = i + 1; l < List2.Count; l++)
                    {
                        if (List2[i] == List2[l])
                        {
                            MaxIndex1 = List2.Count - 1;//减税
                        }
                    }
                }

                if (MaxIndex1 < List2.Count)//减税
                {
                    MessageEx.ShowWarnMsg("免税性质代码及名称有重复项");
                    return true;
                }
            }
            // False means neither range has a repeated ten-character code.
            return false;
        }

        /// <summary>
        /// 保存表
        /// </summary>
        void Save_SB_All()
        {
            // Created before the try so the catch block can always call Close on a non-null form;
            // it is replaced by the configured instance just below.
            frmProgress f = new frmProgress();

            try
            {
                f = new frmProgress { ProValue = 0, Text = "正在保存报表..." };
                f.Show();
                // First pass: each sheet is driven through the same tab-click and
                // active-sheet-changed handlers a user would trigger, so each sheet's activation
                // handling has run before checking. Errors here are logged and do not stop the
                // save.
                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    // Integer percentage; with 6 sheets it steps 0, 16, 33, 50, 66, 83 and never
                    // shows 100 before the form closes.
                    f.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    f.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);

                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Finds the loaded file whose form code BDH equals the sheet's Tag; Tag must
                    // hold a boxed int for the cast to succeed.
                    OD_XMLFileInfoEx Lxmlfile = pubXMLFileLst.FirstOrDefault(m => m.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);

                    // Only sheets whose data has been loaded are validated; the others pass
                    // straight to saving.
                    if (Lxmlfile.IsLoadData)
                    {
                        // The first sheet failing Check_Data stops the whole save: no sheet is
                        // written, that sheet is made active, and the method returns before the
                        // operation log at its end.
                        if (!Check_Data(fpSpread1.Sheets[i]))
                        {
                            f.Close();
                            fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                            return;
                        }
                    }
                }

                for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
                {
                    f.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    f.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    // Dispatch by form code: 120 main table, 121 schedule one, 122 schedule two,
                    // 124 deduction item table, 123 exemption detail table, 130 the Fjsfb table. A
                    // sheet with any other Tag is not written but still has its editing flag
                    // cleared below.
                    if ((int)fpSpread1.Sheets[i].Tag == 120)
                    {
                        this.SaveSheet1ZB(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 121)
                    {
                        this.SaveSheet3Fb1(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 122)
                    {
                        this.SaveSheet3Fb2(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 124)
                    {
                        this.Save_SB_FLZL6(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 123)
                    {
                        this.Save_SB_Jmxmb(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 130)
                    {
                        this.SaveOD_ZZ_XGM_Com_Fjsfb(fpSpread1.Sheets[i]);
                    }
                    //修改申报表编辑状态
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }

                f.Close();

                // Brings this form back to the front after the progress window closes.
                this.Activate();

                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception excep)
            {
                // Any exception from a saver aborts the remaining sheets; sheets already saved
                // stay saved, and the operation log below is still written.
                f.Close();
                Log.Error(excep);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }

            Pelbevio.eTax.Common.Public.PublicInfo PInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            PInfo.AddOprLog("增值税-小规模-全部保存数据");
        }

        /// <summary>
        /// 保存主表
        /// </summary>
        /// <param name="sv"></param>
        void SaveSheet1ZB(SheetView sv)
        {
            int bxh = (int)sv.Tag;
            // The period defaults to the month string; ZZ_XGMLX 30 switches to the quarter string,
            // and 20 or any other value keeps the month.
            string sssq = OD_SB_Date.MonthString;

            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                sssq = OD_SB_Date.MonthString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                sssq = OD_SB_Date.SeasonString;
            }

            //申报表属性表
            OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bxh, sssq);
            // First save for this taxpayer, form and period: a property record is added, then read
            // back, because the new object has no BXH set and the rows below are keyed by the
            // stored record's BXH.
            if (bb_bsy == null)
            {
                OD_BB_BSY tmp_bb_bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bxh,
                    SSSQ = sssq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bxh)//记录本申报是否公式检验
                };
                BLLInstance.CreateOD_BB_BSY().Add(tmp_bb_bsy);
                bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bxh, sssq);
            }

            // If the read-back still returns null, nothing is written for this sheet, but the
            // operation log below is recorded anyway.
            if (bb_bsy != null)
            {
                // The formula-check flag and entry time are refreshed on every save, not only when
                // the record is created.
                bb_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bxh);//记录本申报是否公式检验
                bb_bsy.LRSJ = System.DateTime.Now;
                BLLInstance.CreateOD_BB_BSY().Update(bb_bsy);

                List<OD_ZZ_XGM_ZB> ODlist = new List<OD_ZZ_XGM_ZB>();

                for (int i = 1; i <= 24; i++)
                {
                    OD_ZZ_XGM_ZB ICEntity = new OD_ZZ_XGM_ZB
                    {
                        BXH = bb_bsy.BXH,
                        LC = i,
                        BQYSHW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 4].Text),
                        BQYSFW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 5].Text),
                        LJYSHW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 6].Text),
                        LJYSFW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 7].Text),
                        Bqxsbdcdxse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[3, 5].Text)
                    };
                    // Ends any cell edit in progress before the next read.
                    this.fpSpread1.StopCellEditing();
                    ODlist.Add(ICEntity);

                }
                // The full list of 24 lines is built each time and passed under the record's BXH,
                // so the saved content always reflects every line on the sheet.
                BLLInstance.CreateOD_ZZ_XGM_ZB().DeleteAddTran(bb_bsy.BXH, ODlist);

            }
            Pelbevio.eTax.Common.Public.PublicInfo PInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            PInfo.AddOprLog("增值税-小规模-主表-保存数据");
        }

        /// <summary>
        /// 保存附表一
        /// </summary>
        /// <param name="sv"></param>
        void SaveSheet3Fb1(SheetView sv)
        {
            int bxh = (int)sv.Tag;

            // Ending the cell edit before reading keeps a value still being typed from being
            // missed.
            fpSpread1.StopCellEditing();

            string sssq = OD_SB_Date.MonthString;

            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                sssq = OD_SB_Date.MonthString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                sssq = OD_SB_Date.SeasonString;
            }

            OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bxh, sssq);
            
            if (bb_bsy==null)
            {
                OD_BB_BSY tmp_bb_bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bxh,
                    SSSQ = sssq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bxh)//记录本申报是否公式检验
                };
                BLLInstance.CreateOD_BB_BSY().Add(tmp_bb_bsy);
                bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bxh, sssq);
            }

            if (bb_bsy != null)
            {
                bb_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bxh);//记录本申报是否公式检验
                bb_bsy.LRSJ = System.DateTime.Now;
                BLLInstance.CreateOD_BB_BSY().Update(bb_bsy);

                List<OD_ZZ_XGM_FB01> ODlist = new List<OD_ZZ_XGM_FB01>();

                // The loop runs exactly once (i = 1), producing a single entity that gathers four
                // blocks of four amounts.
                for (int i = 1; i <= 1; i++)
                {
                    OD_ZZ_XGM_FB01 ICEntity = new OD_ZZ_XGM_FB01
                    {
                        BXH = bb_bsy.BXH,
                        LC = i,
                        QCYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5+i, 0].Text),
                        BQFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5+i, 1].Text),
                        BQKCE1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5+i, 2].Text),
                        QMYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[5+i, 3].Text),
                        QBSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9+i, 0].Text),
                        BQKCE2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9+i, 1].Text),
                        HSXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9+i, 2].Text),
                        BHSXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9+i, 3].Text),
                        L9Qcye = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13+i, 0].Text),
                        L10Bqfse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13+i, 1].Text),
                        L11Bqkce = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13+i, 2].Text),
                        L12Qmye = OD_DataConvert.GetDecimalFromCellText(sv.Cells[13+i, 3].Text),
                        L13Qbhssr = OD_DataConvert.GetDecimalFromCellText(sv.Cells[17+i, 0].Text),
                        L14Bqkce = OD_DataConvert.GetDecimalFromCellText(sv.Cells[17+i, 1].Text),
                        L15Hsxse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[17+i, 2].Text),
                        L16Bhsxse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[17+i, 3].Text),
                    };
                    ODlist.Add(ICEntity);
                    
                }
                BLLInstance.CreateOD_ZZ_XGM_FB01().DeleteAddTran(bb_bsy.BXH, ODlist);
            }

            Pelbevio.eTax.Common.Public.PublicInfo PInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            PInfo.AddOprLog("增值税-小规模-附表一-保存数据");
        }

        /// <summary>
        /// 保存附表二
        /// </summary>
        /// <param name="sv"></param>
        void SaveSheet3Fb2(SheetView sv)
        {
            int bxh = (int)sv.Tag;

            string sssq = OD_SB_Date.MonthString;

            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                sssq = OD_SB_Date.MonthString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                sssq = OD_SB_Date.SeasonString;
            }

            OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bxh, sssq);
            if (bb_bsy==null)
            {
                OD_BB_BSY tmp_bb_bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bxh,
                    SSSQ = sssq,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bxh)//记录本申报是否公式检验
                };
                BLLInstance.CreateOD_BB_BSY().Add(tmp_bb_bsy);
                bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bxh, sssq);
            }

            if (bb_bsy != null)
            {
                bb_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bxh);//记录本申报是否公式检验
                bb_bsy.LRSJ = System.DateTime.Now;
                BLLInstance.CreateOD_BB_BSY().Update(bb_bsy);

                List<OD_ZZ_XGM_FB02> ODlist = new List<OD_ZZ_XGM_FB02>();

                // Five lines, LC 1 to 5, read from sheet rows 6 to 10 and columns 2 to 6.
                for (int i = 1; i <= 5; i++)
                {
                    OD_ZZ_XGM_FB02 ICEntity = new OD_ZZ_XGM_FB02
                    {
                        BXH = bb_bsy.BXH,
                        LC = i,
                        QCYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i+5, 2].Text),
                        BQFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 3].Text),
                        YDJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 4].Text),
                        SJDJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 5].Text),
                        QMYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 6].Text),
                    };
                this.fpSpread1.StopCellEditing();
                    ODlist.Add(ICEntity);
                    
                }
                BLLInstance.CreateOD_ZZ_XGM_FB02().DeleteAddTran(bb_bsy.BXH, ODlist);

            }

            Pelbevio.eTax.Common.Public.PublicInfo PInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
            PInfo.AddOprLog("增值税-小规模-附表二-保存数据");
        }

        /// <summary>
        /// 服务、不动产和无形资产扣除项目表
        /// </summary>
        /// <param name="sv"></param>
        void Save_SB_FLZL6(SheetView sv)
        {
            int bxh = (int)sv.Tag;
            string sssq = OD_SB_Date.MonthString;

            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                sssq = OD_SB_Date.MonthString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                sssq = OD_SB_Date.SeasonString;
            }
            
            //申报表属性表
            OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,bxh,sssq);
            // Here the new record replaces bb_bsy directly and is then overwritten by the
            // read-back, so the stored record's BXH is used below.
            if (bb_bsy==null)
            {
                bb_bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bxh,
                    SSSQ = sssq,
                    LRSJ = System.DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bxh)//记录本申报是否公式检验
                };
                BLLInstance.CreateOD_BB_BSY().Add(bb_bsy);
                bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bxh, sssq);
            }

            if (bb_bsy != null) 
            {
                bb_bsy.LRSJ = System.DateTime.Now;
                bb_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bxh);//记录本申报是否公式检验
                BLLInstance.CreateOD_BB_BSY().Update(bb_bsy);

                List<OD_ZZ_FLZL6> FLZL6list = new List<OD_ZZ_FLZL6>();

                // Rows 4 to RowCount - 1 are read (row i + 3). Example: RowCount 10 gives i = 1 to
                // 6, rows 4 to 9, LC 1 to 6.
                for (int i = 1; i <= sv.RowCount - 4; i++)
                {
                    OD_ZZ_FLZL6 Entity = new OD_ZZ_FLZL6();
                    Entity.BXH = bb_bsy.BXH;
                    Entity.LC = i;

                    // The last read row (i = RowCount - 4) keeps its text fields empty and
                    // contributes only its amount in column 6; every earlier row also stores the
                    // counterpart ID, name, document type, invoice code, number and service name.
                    if (i != sv.RowCount - 4)
                    {
                        Entity.KPFNSRSBH = sv.Cells[i + 3, 0].Text;
                        Entity.KPFDWMC = sv.Cells[i + 3, 1].Text;
                        Entity.PZZLMC = sv.Cells[i + 3, 2].Text;
                        Entity.FPDM = sv.Cells[i + 3, 3].Text;
                        Entity.FPHM = sv.Cells[i + 3, 4].Text;
                        Entity.FWXMMC = sv.Cells[i + 3, 5].Text;
                    }
                    else
                    {
                        Entity.KPFNSRSBH =  string.Empty;
                        Entity.KPFDWMC = string.Empty;
                        Entity.PZZLMC = string.Empty;
                        Entity.FPDM = string.Empty;
                        Entity.FPHM = string.Empty;
                        Entity.FWXMMC = string.Empty;
                    }
                    // The amount is read for every row, including the last one with blank text
                    // fields.
                    Entity.JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 6].Text);
                    this.fpSpread1.StopCellEditing();
                    FLZL6list.Add(Entity);
                }

                BLLInstance.CreateOD_ZZ_FLZL6().DeleteAddTran(bb_bsy.BXH, FLZL6list);

                // Logged only inside the branch, so nothing is logged when no property record
                // could be obtained.
                Pelbevio.eTax.Common.Public.PublicInfo PInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
                PInfo.AddOprLog("增值税-一般纳税人-附表6-保存数据");
            }
        }

        /// <summary>
        /// 减免性质代码和申报减免税明细表
        /// </summary>
        /// <param name="sv"></param>
        void Save_SB_Jmxmb(SheetView sv)
        {
            fpSpread1.StopCellEditing();

            int bxh = (int)sv.Tag;
            string sssq = OD_SB_Date.MonthString;

            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                sssq = OD_SB_Date.MonthString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                sssq = OD_SB_Date.SeasonString;
            }
            
            //申报表属性表
            OD_BB_BSY bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,123,sssq);
            if (bb_bsy==null)
            {
                bb_bsy = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bxh,
                    SSSQ = sssq,
                    LRSJ = System.DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bxh)//记录本申报是否公式检验
                };
                BLLInstance.CreateOD_BB_BSY().Add(bb_bsy);
                bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bxh, sssq);
            }

            if (bb_bsy != null)
            {
                bb_bsy.LRSJ = System.DateTime.Now;
                bb_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bxh);//记录本申报是否公式检验
                BLLInstance.CreateOD_BB_BSY().Update(bb_bsy);

                List<OD_ZZ_Com_Jmmxb> jmmxblist = new List<OD_ZZ_Com_Jmmxb>();

                // Row where the second range begins; both loops below depend on it, so layout
                // changes must keep it consistent with SFCF's offsets.
                int startRow2i = this.GetJmmxbRg2RowStart(sv);

                #region 减免性质代码（免税）

                // First range, JmType 0: rows 6 to startRow2i - 1 with LC 1 upward. Example:
                // startRow2i 10 gives rows 6 to 9 and LC 1 to 4.
                for (int i = 0; i < startRow2i - 6; i++)
                {
                    OD_ZZ_Com_Jmmxb Entity = new OD_ZZ_Com_Jmmxb();
                    Entity.BXH = bb_bsy.BXH;
                    Entity.LC = i + 1;
                    Entity.JmType = 0;
                    // Code and name are both taken from the same trimmed column 0 text.
                    Entity.JmxzDM = sv.Cells[i + 6, 0].Text.Trim();
                    Entity.JmxzMC = sv.Cells[i + 6, 0].Text.Trim();
                    Entity.QCYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 3].Text);
                    Entity.BQFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 4].Text);
                    Entity.BQYDJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 5].Text);
                    Entity.BQSJDJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 6].Text);
                    Entity.QMYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 6, 7].Text);
                    this.fpSpread1.StopCellEditing();
                    jmmxblist.Add(Entity);
                #endregion

                }

                #region 减免性质代码(减税)
                // Second range, JmType 1: rows startRow2i + 3 to the last row. Example: startRow2i
                // 10 and 16 rows give i = 0 to 2, rows 13 to 15, LC 10 to 12.
                for (int i = 0; i < sv.Rows.Count - startRow2i - 3; i++)
                {
                    OD_ZZ_Com_Jmmxb Entity = new OD_ZZ_Com_Jmmxb();
                    Entity.BXH = bb_bsy.BXH;
                    // LC continues from startRow2i rather than restarting at 1, so the two ranges
                    // get different line numbers.
                    Entity.LC = i + startRow2i;
                    Entity.JmType = 1;
                    Entity.JmxzDM = sv.Cells[i + startRow2i + 3, 0].Text.Trim();
                    Entity.JmxzMC = sv.Cells[i + startRow2i + 3, 0].Text.Trim();
                    Entity.QCYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + startRow2i + 3, 3].Text);
                    Entity.BQFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + startRow2i + 3, 4].Text);
                    Entity.BQYDJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + startRow2i + 3, 5].Text);
                    Entity.BQSJDJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + startRow2i + 3, 6].Text);
                    Entity.QMYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + startRow2i + 3, 7].Text);
                    jmmxblist.Add(Entity);
                }

                #endregion

                // Both ranges go in one list under the same BXH; JmType tells them apart.
                BLLInstance.CreateOD_ZZ_Com_Jmmxb().DeleteAddTran(bb_bsy.BXH, jmmxblist);
                
                Pelbevio.eTax.Common.Public.PublicInfo PInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
                PInfo.AddOprLog("增值税-小规模纳税人-减免税申报明细表-保存数据");
            }
        }

        #endregion
    }
}
