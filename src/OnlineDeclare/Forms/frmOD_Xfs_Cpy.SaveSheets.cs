/*
 * Saves five refined-oil consumption-tax sheets from the spread control into storage, one method
 * per sheet. Each method picks the filing period string: the month string, or the season string
 * when the configured declaration cycle is "30". It then finds or creates the header record keyed
 * by taxpayer id, a fixed form code and that period, and refreshes the header's SFGSJY from the
 * sheet's formula settings. Finally it reads fixed cell positions into detail entities and hands
 * them to DeleteAddTran under the header's BXH. An operation log entry follows each save, whether
 * or not a header was obtained.
 */
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_Xfs_Cpy
    {
        /// <summary>
        /// 保存表3数据
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet3(FarPoint.Win.Spread.SheetView sheet)
        {
            // Sheet.Tag must hold a boxed int, or this cast throws. bdh is only used to look up
            // formula settings through Get_FormulaEn; the header itself is keyed by the literal
            // 212 below.
            var bdh = (int)sheet.Tag;
            var SSSQ = OD_SB_Date.MonthString;
            var sbzq = new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税人申报周期);
            // A configured cycle of "30" switches the period from the month string to the season
            // string. The same sheet therefore reads and writes a different header depending on
            // configuration.
            if (sbzq == "30")
            {
                SSSQ = OD_SB_Date.SeasonString;
            }
            // Looks up the header for this taxpayer, form code 212 and the chosen period. Null
            // means nothing has been saved yet for that combination.
            var lym = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 212, SSSQ);
            //如果电子申报数据为空则添加数据
            if (lym == null)
            {
                // New header with empty QSSJ and JZSJ, the current time as LRSJ and the sheet's
                // current formula setting as SFGSJY. BXH is not set here.
                var model = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 212,
                    SSSQ = SSSQ,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(model);
                // Re-reads after Add so that lym is the stored record. The BXH that links the
                // detail rows comes from this read, not from the model built above.
                lym = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 212, SSSQ);
            }
            // lym can still be null here only if the re-read finds nothing. In that case no detail
            // rows are written, but the log entry below is still added.
            if (lym != null)
            {
                // SFGSJY is written again even for a header created a moment ago, so an existing
                // header always picks up the current formula setting before the details are saved.
                lym.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(lym);
                var lstSheet = new System.Collections.Generic.List<OD_XF_CPY_BQZYKCSEJSB>(); //创建实体
                // Four line items, LC 1 to 4, taken from sheet rows 7 to 10 (row = i + 6).
                for (int i = 1; i <= 4; i++)
                {
                    // This placeholder is always replaced, since every i from 1 to 4 falls into
                    // exactly one of the two branches below.
                    var model = new OD_XF_CPY_BQZYKCSEJSB();
                    // Rows 7 to 9 map columns 2 to 7, in order, to HQY, CY, SNY, RHY, RLY and WQY.
                    // For example, i = 2 reads row 8, and row 8 column 4 becomes SNY.
                    if (i >= 1 && i <= 3)
                    {
                        model = new OD_XF_CPY_BQZYKCSEJSB
                        {
                            BXH = lym.BXH,
                            LC = i,
                            HQY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 2].Text),
                            CY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 3].Text),
                            SNY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 4].Text),
                            RHY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 5].Text),
                            RLY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 6].Text),
                            WQY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 7].Text)
                        };
                    }
                    // Row 10 supplies only WQY from column 7. The other five amounts are stored as
                    // zero whatever the cells show.
                    if (i == 4)
                    {
                        model = new OD_XF_CPY_BQZYKCSEJSB
                        {
                            BXH = lym.BXH,
                            LC = i,
                            HQY = 0.00m,
                            CY = 0.00m,
                            SNY = 0.00m,
                            RHY = 0.00m,
                            RLY = 0.00m,
                            WQY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 7].Text)
                        };
                    }
                    // Ends any active in-cell edit on fpSpread1 on every pass of the loop.
                    fpSpread1.StopCellEditing();
                    lstSheet.Add(model);
                }
                // All four entities go to storage in one call under the header's BXH.
                BLLFactory.BLLInstance.CreateOD_XF_CPY_BQZYKCSEJSB().DeleteAddTran(lym.BXH, lstSheet);
            }
            #region  日志
            Pelbevio.eTax.Common.Public.PublicInfo pb = new Pelbevio.eTax.Common.Public.PublicInfo();
            // Sits outside the null check, so the log line is written even if no header was
            // obtained.
            pb.AddOprLog("消费税-成品油-本期准予扣除税额计算表-保存数据");
            #endregion
        }
        /// <summary>
        /// 保存表4数据
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet4(FarPoint.Win.Spread.SheetView sheet)
        {
            // Same Tag contract as in SaveSheet3: Tag must be a boxed int, used only for the
            // formula lookup.
            var bdh = (int)sheet.Tag;
            var SSSQ = OD_SB_Date.MonthString;
            var sbzq = new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税人申报周期);
            if (sbzq == "30")
            {
                SSSQ = OD_SB_Date.SeasonString;
            }
            // This table's header uses form code 213.
            var lym = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 213, SSSQ);
            //如果电子申报数据为空则添加数据
            if (lym == null)
            {
                var model = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 213,
                    SSSQ = SSSQ,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(model);
                lym = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 213, SSSQ);
            }
            if (lym != null)
            {
                // Refreshes the stored header's formula setting before its detail rows are
                // rewritten.
                lym.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(lym);
                var lstSheet = new System.Collections.Generic.List<OD_XF_CPY_JMJSB>(); //创建实体
                // The number of rows follows the sheet size: it reads from row 5 to the last row.
                // For example, Rows.Count = 12 gives i = 1 to 7, which covers rows 5 to 11. With 5
                // or fewer rows the list stays empty and an empty list is still passed on.
                for (int i = 1; i <= sheet.Rows.Count - 5 ; i++)
                {
                    // The column 0 text is stored both as CPYMC and as a code converted by
                    // OD_XF_CPY_XFPDM. XL, SL and SE are parsed from columns 1 to 3. Blank rows
                    // still produce an entity with LC set.
                    var model = new OD_XF_CPY_JMJSB
                    {
                        BXH = lym.BXH,
                        LC = i,
                        CPYMC = sheet.Cells[i + 4, 0].Text.ToString(),
                        CPYDM = OD_BB_TextToCode.OD_XF_CPY_XFPDM(sheet.Cells[i + 4, 0].Text.ToString()),
                        XL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 1].Text),
                        SL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 2].Text),
                        SE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 3].Text),
                    };
                    fpSpread1.StopCellEditing();
                    lstSheet.Add(model);
                }
                // Hands every collected row, including blank ones, to storage under this header's
                // BXH.
                BLLFactory.BLLInstance.CreateOD_XF_CPY_JMJSB().DeleteAddTran(lym.BXH, lstSheet);
            }
            #region  日志
            Pelbevio.eTax.Common.Public.PublicInfo pb = new Pelbevio.eTax.Common.Public.PublicInfo();
            // Written regardless of whether the header lookup succeeded.
            pb.AddOprLog("消费税-成品油-本期减（免）税额计算表-保存数据");
            #endregion
        }
        /// <summary>
        /// 保存表5数据
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet5(FarPoint.Win.Spread.SheetView sheet)
        {
            // Tag must be a boxed int; it feeds only Get_FormulaEn.
            var bdh = (int)sheet.Tag;

            var SSSQ = OD_SB_Date.MonthString;
            var sbzq = new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税人申报周期);
            if (sbzq == "30")
            {
                SSSQ = OD_SB_Date.SeasonString;
            }
            // This table's header uses form code 214.
            var lym = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 214, SSSQ);
            //如果电子申报数据为空则添加数据
            if (lym == null)
            {
                var model = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 214,
                    SSSQ = SSSQ,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(model);
                // The re-read supplies the stored BXH used by the detail rows below.
                lym = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 214, SSSQ);
            }
            if (lym != null)
            {
                lym.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(lym);
                var lstSheet = new System.Collections.Generic.List<OD_XF_CPY_BQDSDJSEJSB>(); //创建实体
                // Exactly two line items, LC 1 and 2, taken from sheet rows 7 and 8.
                for (int i = 1; i <= 2; i++)
                {
                    // Each amount is read from every third column, 3 through 21, in the order HQY,
                    // CY, SNY, RJY, RHY, RLY, HKMY. HJ is read from column 22. WQY is always
                    // stored as zero and is not read from the sheet.
                    var model = new OD_XF_CPY_BQDSDJSEJSB
                    {
                        BXH = lym.BXH,
                        LC = i,
                        HQY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[6 + i, 3].Text),
                        WQY = 0.00m,
                        CY =  OD_DataConvert.GetDecimalFromCellText(sheet.Cells[6 + i, 6].Text),
                        SNY =  OD_DataConvert.GetDecimalFromCellText(sheet.Cells[6 + i, 9].Text),
                        RJY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[6 + i, 12].Text),
                        RHY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[6 + i, 15].Text),
                        RLY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[6 + i, 18].Text),
                        HKMY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[6 + i, 21].Text),
                        HJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[6 + i, 22].Text)
                    };
                    fpSpread1.StopCellEditing();
                    lstSheet.Add(model);
                }
                // Both rows are saved together under the header's BXH.
                BLLFactory.BLLInstance.CreateOD_XF_CPY_BQDSDJSEJSB().DeleteAddTran(lym.BXH, lstSheet);
            }
            #region  日志
            Pelbevio.eTax.Common.Public.PublicInfo pb = new Pelbevio.eTax.Common.Public.PublicInfo();
            // Logged after the save attempt, even when no header exists.
            pb.AddOprLog("消费税-成品油-本期代收代缴税额计算表-保存数据");
            #endregion
        }
        /// <summary>
        /// 保存表6数据
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet6(FarPoint.Win.Spread.SheetView sheet)
        {
            // Tag must be a boxed int, used only to fetch the formula setting.
            var bdh = (int)sheet.Tag;

            var SSSQ = OD_SB_Date.MonthString;
            var sbzq = new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税人申报周期);
            if (sbzq == "30")
            {
                SSSQ = OD_SB_Date.SeasonString;
            }
            // This table's header uses form code 215.
            var lym = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 215, SSSQ);
            //如果电子申报数据为空则添加数据
            if (lym == null)
            {
                var model = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 215,
                    SSSQ = SSSQ,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(model);
                lym = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 215, SSSQ);
            }
            if (lym != null)
            {
                // Updates the header's formula setting on every save, not only when the header was
                // just created.
                lym.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(lym);
                var lstSheet = new System.Collections.Generic.List<OD_XF_CPY_XFSKSPZMX>(); //创建实体
                // Rows run from 4 to the last row. For example, Rows.Count = 6 gives i = 1 and 2,
                // which read rows 4 and 5. With 4 or fewer rows nothing is read.
                for (int i = 1; i <= sheet.Rows.Count - 4; i++)
                {
                    // Columns 0 and 1 are kept as text and also converted to codes by two separate
                    // converters. PZHM and KPRQ stay as raw cell text. Columns 4 to 7 are parsed
                    // as decimals. Writing the row as "3 + i" or "i + 3" addresses the same row.
                    var model = new OD_XF_CPY_XFSKSPZMX
                    {
                        BXH = lym.BXH,
                        LC = i,
                        YSXFPMC = sheet.Cells[3 + i, 0].Text.ToString(),
                        YSXFPDM = OD_BB_TextToCode.OD_XF_CPY_XFPDM(sheet.Cells[3 + i, 0].Text.ToString()),
                        PZLBMC = sheet.Cells[3 + i, 1].Text.ToString(),
                        PZLBDM = OD_BB_TextToCode.OD_XF_CPY_XFSKSPZMX_PZLBDM(sheet.Cells[3 + i, 1].Text.ToString()),
                        PZHM = sheet.Cells[3 + i, 2].Text.ToString(),
                        KPRQ = sheet.Cells[3 + i, 3].Text.ToString(),
                        SL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 4].Text),
                        JE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 5].Text),
                        SYSL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 6].Text),
                        XFSSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 7].Text)
                    };
                    fpSpread1.StopCellEditing();
                    lstSheet.Add(model);
                }
                // Replaces this header's detail entries with the collected list through
                // DeleteAddTran, keyed by BXH.
                BLLFactory.BLLInstance.CreateOD_XF_CPY_XFSKSPZMX().DeleteAddTran(lym.BXH, lstSheet);
            }
            #region  日志
            Pelbevio.eTax.Common.Public.PublicInfo pb = new Pelbevio.eTax.Common.Public.PublicInfo();
            // Added after the save whatever its outcome.
            pb.AddOprLog("消费税-成品油-消费税扣税凭证明细表-保存数据");
            #endregion
        }

        /// <summary>
        /// 保存表217数据
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveKCBGB(FarPoint.Win.Spread.SheetView sheet)
        {
            // As in the other save methods, Tag must be a boxed int and only selects the formula
            // setting.
            var bdh = (int)sheet.Tag;

            var SSSQ = OD_SB_Date.MonthString;
            var sbzq = new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税人申报周期);
            if (sbzq == "30")
            {
                SSSQ = OD_SB_Date.SeasonString;
            }
            // The inventory report header uses form code 217.
            var lym = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 217, SSSQ);
            //如果电子申报数据为空则添加数据
            if (lym == null)
            {
                var model = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 217,
                    SSSQ = SSSQ,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(model);
                // The stored record returned here provides the BXH for all fifteen detail rows.
                lym = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 217, SSSQ);
            }
            if (lym != null)
            {
                lym.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(lym);
                var lstSheet = new System.Collections.Generic.List<OD_XF_CPY_KCBGB>(); //创建实体
                // Fifteen fixed line items, LC 1 to 15, taken from sheet rows 9 to 23 (row = i +
                // 8).
                for (int i = 1; i <= 15; i++)
                {
                    // Sixteen values come from columns 2 to 17. Columns 3 to 6, 7 to 10 and 11 to
                    // 14 each form a group of four, and the last column of each group is a
                    // subtotal (WGXJ, SHXJ, JKXJ). That subtotal is taken from the sheet as shown,
                    // not computed here.
                    var model = new OD_XF_CPY_KCBGB
                    {
                        BXH = lym.BXH,
                        LC = i,
                        GJCPQCKC = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 8, 2].Text),
                        WGYPZYRK = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 8, 3].Text),
                        WGYPZWRK = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 8, 4].Text),
                        WGYRKWPZ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 8, 5].Text),
                        WGXJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 8, 6].Text),

                        SHYPZYRK = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 8, 7].Text),
                        SHYPZWRK = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 8, 8].Text),
                        SHYRKWPZ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 8, 9].Text),
                        SHXJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 8, 10].Text),

                        JKYPZYRK = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 8, 11].Text),
                        JKYPZWRK = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 8, 12].Text),
                        JKYRKWPZ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 8, 13].Text),
                        JKXJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 8, 14].Text),
                        GJCPYLY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 8, 15].Text),
                        GJCPQMKC = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 8, 16].Text),
                        ZCCPQMKC = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 8, 17].Text)
                    };
                    // Ends any pending cell edit on fpSpread1 before the entity is added.
                    fpSpread1.StopCellEditing();
                    lstSheet.Add(model);
                }
                // All fifteen rows are handed to storage together under the header's BXH.
                BLLFactory.BLLInstance.CreateOD_XF_CPY_KCBGB().DeleteAddTran(lym.BXH, lstSheet);
            }
            #region  日志
            Pelbevio.eTax.Common.Public.PublicInfo pb = new Pelbevio.eTax.Common.Public.PublicInfo();
            // Logged after the save regardless of whether a header was found.
            pb.AddOprLog("消费税-成品油-成品油库存报告表-保存数据");
            #endregion
        }
    }
}
