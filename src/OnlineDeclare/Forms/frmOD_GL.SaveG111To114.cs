/*
 * Saves the G111000, G112000, G112000QD, G113010, G113020 and G114010 sheets of the related-party
 * report into their tables, for the current company and year. Each Save method follows the same
 * order. It finds or creates the OD_BB_BSY header for the company's NSRSBH, a fixed report code
 * and OD_SB_Date.YearString. It then refreshes the header's SFGSJY from pubXMLFileLst and updates
 * it, builds one model per sheet row from fixed cell positions, and hands the list with the
 * header's BXH to the matching DeleteAddTran. The header has to be stored before the rows, because
 * every row carries its BXH, and a change to a sheet's row or column layout must be mirrored in
 * the indexes here. Every method ends by writing an operation log entry, whether or not rows were
 * saved.
 */
using System;
using System.Web;
using System.Data.OleDb;
using System.Data.Common;


using System.Collections.Generic;
using System.Windows.Forms;
using System.Security;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;

using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.IBLL;

using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using Pelbevio.eTax.Common.DBUtility;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 关联关系报告表
    /// </summary>
    public partial class frmOD_GL : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>   
        /// 保存G111000对外支付款项情况（费用归集类）
        /// </summary>   
        /// <param name="sheet"></param>   
        private void SaveG111000(SheetView sheet)
        {
            // sheet.Tag must hold a boxed int, which is used as the index passed with
            // pubXMLFileLst to Get_FormulaEn. Any other Tag type makes this cast throw before
            // anything is read or saved.
            int TableIndex = (int)sheet.Tag;
            string strSSSQ = OD_SB_Date.YearString;
            // The header is looked up by the company's NSRSBH, report code 8014 and the year
            // string. Each sheet method uses its own code, so each sheet gets its own header for
            // the same company and year.
            OD_BB_BSY reportMod = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8014, strSSSQ);
            if (reportMod == null)
            {
                // With no header yet, a new one is built with LRSJ set to now, empty QSSJ and
                // JZSJ, and no BXH.
                OD_BB_BSY mod = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8014,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TableIndex)
                };

                BLLInstance.CreateOD_BB_BSY().Add(mod);
                // The header is read back after Add because the model just built has no BXH set.
                // The row records below take their BXH from this stored copy.
                reportMod = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8014, strSSSQ);
            }

            // If the header still cannot be read, no rows are saved, but the log entry at the end
            // is still written.
            if (reportMod != null)
            {
                //事务前保存报表有关信息
                reportMod.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TableIndex);
                // Update also runs for a header that was just added, so SFGSJY is refreshed from
                // the current formula state on every save.
                BLLInstance.CreateOD_BB_BSY().Update(reportMod);

                List<OD_GL_G111000> lst = new List<OD_GL_G111000>();
                // The table has nine fixed rows: i = 0..8 reads sheet rows 4..12 and stores LC
                // 1..9. Column 2 fills BNDXJWZFKXJE and column 3 fills QZBNDXJWGLFZFKXJE.
                for (int i = 0; i < 9; i++)
                {
                    OD_GL_G111000 G111000Mod = new OD_GL_G111000();
                    G111000Mod = new OD_GL_G111000()
                    {
                        LC = i + 1,
                        BXH = reportMod.BXH,
                        BNDXJWZFKXJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 2].Text.Trim()),
                        QZBNDXJWGLFZFKXJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 3].Text.Trim()),
                    };

                    lst.Add(G111000Mod);
                }
                // Ends any cell edit still in progress on fpSpread1 before the row list is
                // written.
                fpSpread1.StopCellEditing();
                // The whole row list is passed in one DeleteAddTran call, keyed by the header's
                // BXH.
                BLLInstance.CreateOD_GL_G111000().DeleteAddTran(reportMod.BXH, lst);
            }
            // Runs after the save steps on every call that gets this far without an exception,
            // including when reportMod was null.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联关系表-G111000对外支付款项情况表-保存操作");
        }

        /// <summary>   
        /// 保存G112000境外关联方信息表
        /// </summary>   
        /// <param name="sheet"></param>   
        private void SaveG112000(SheetView sheet)
        {
            int TableIndex = (int)sheet.Tag;
            string strSSSQ = OD_SB_Date.YearString;
            // Header handling is the same as in SaveG111000, with report code 8015.
            OD_BB_BSY reportMod = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8015, strSSSQ);
            if (reportMod == null)
            {
                OD_BB_BSY mod = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8015,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TableIndex)
                };

                BLLInstance.CreateOD_BB_BSY().Add(mod);
                reportMod = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8015, strSSSQ);
            }

            if (reportMod != null)
            {
                //事务前保存报表有关信息
                int result = 0;
                reportMod.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TableIndex);
                BLLInstance.CreateOD_BB_BSY().Update(reportMod);

                List<OD_GL_G112000> lst = new List<OD_GL_G112000>();
                // A single record holds the whole form, filled from fixed cells in sheet rows 2 to
                // 9.
                OD_GL_G112000 g = new OD_GL_G112000();
                // result is never changed from 0, so the one record always gets LC 1.
                g.LC = result + 1;
                g.BXH = reportMod.BXH;
                g.NSRMC = sheet.Cells[2, 1].Text.Trim();
                // A country cell is stored as its trimmed text, a space, and the gjdm code looked
                // up by that text. For example, text N whose lookup gives C is saved as "N C". The
                // lookup uses the untrimmed text.
                g.ZCDZGJ = sheet.Cells[2, 7].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sheet.Cells[2, 7].Text).gjdm;
                g.NSRSBH = sheet.Cells[3, 1].Text.Trim();
                g.JYDZGJ = sheet.Cells[3, 7].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sheet.Cells[3, 7].Text).gjdm;
                g.JYFW = sheet.Cells[4, 1].Text.Trim();
                g.SYSDSXZDSZMC = sheet.Cells[5, 1].Text.Trim();
                g.SJSF = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[5, 3].Text.Trim());
                // Currency cells follow the same pattern, using HBSZ_DM from the currency lookup.
                // Row 5 holds two of these cells and row 9 holds one.
                g.ZCZBBZ = sheet.Cells[5, 6].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_HBDM().GetModelMC(sheet.Cells[5, 6].Text).HBSZ_DM;
                g.ZCZBJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[5, 8].Text.Trim());
                g.TZZEBZ = sheet.Cells[5, 11].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_HBDM().GetModelMC(sheet.Cells[5, 11].Text).HBSZ_DM;
                g.TZZEJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[5, 13].Text.Trim());
                g.XSSDSXZDSZDSSYH = sheet.Cells[6, 3].Text.Trim();
                g.SSHY = sheet.Cells[7, 1].Text.Trim();
                // The two period cells in row 7 go through GetDatetimeFromCellText instead of the
                // decimal converter.
                g.SZGNSNDQSRQ = OD_DataConvert.GetDatetimeFromCellText(sheet.Cells[7, 6].Text.Trim());
                g.SZGNSNDJZRQ = OD_DataConvert.GetDatetimeFromCellText(sheet.Cells[7, 11].Text.Trim());
                g.FDDBRHFZR = sheet.Cells[8, 5].Text.Trim();
                g.SSGPDM = sheet.Cells[9, 5].Text.Trim();
                g.SSJYS = sheet.Cells[9, 8].Text.Trim();
                g.JZBWB = sheet.Cells[9, 12].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_HBDM().GetModelMC(sheet.Cells[9, 12].Text).HBSZ_DM;
                
                // Four coded cells fill DLFR, DLHS, BZGBCWBB and SSGS: (8,1), (8,8), (8,12) and
                // (9,1). In each, a null value, a value whose text is "-1", or a value that cannot
                // be unboxed as int stores -1.
                if (sheet.Cells[8, 1].Value != null)
                {
                    try
                    {
                        // The (int) cast is an unboxing, so only a boxed int gets through. For
                        // example, a boxed double 1.0 or the string "1" throws
                        // InvalidCastException, and the catch stores -1.
                        if (sheet.Cells[8, 1].Value.ToString() != "-1")
                            g.DLFR = (int)sheet.Cells[8, 1].Value;
                        else
                            g.DLFR = -1;
                    }
                    catch
                    {
                        g.DLFR = -1;
                    }
                }
                else
                    g.DLFR = -1;

                // Same null, "-1" and cast-failure handling as DLFR, applied to cell (8,8).
                if (sheet.Cells[8, 8].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[8, 8].Value.ToString() != "-1")
                            g.DLHS = (int)sheet.Cells[8, 8].Value;
                        else
                            g.DLHS = -1;
                    }
                    catch
                    {
                        g.DLHS = -1;
                    }
                }
                else
                    g.DLHS = -1;

                // Same handling for cell (8,12), which fills BZGBCWBB.
                if (sheet.Cells[8, 12].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[8, 12].Value.ToString() != "-1")
                            g.BZGBCWBB = (int)sheet.Cells[8, 12].Value;
                        else
                            g.BZGBCWBB = -1;
                    }
                    catch
                    {
                        g.BZGBCWBB = -1;
                    }
                }
                else
                    g.BZGBCWBB = -1;

                // Same handling for cell (9,1), which fills SSGS.
                if (sheet.Cells[9, 1].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[9, 1].Value.ToString() != "-1")
                            g.SSGS = (int)sheet.Cells[9, 1].Value;
                        else
                            g.SSGS = -1;
                    }
                    catch
                    {
                        g.SSGS = -1;
                    }
                }
                else
                    g.SSGS = -1;

                // The list always holds exactly this one record.
                lst.Add(g);

                fpSpread1.StopCellEditing();
                // The single-record list is passed to DeleteAddTran keyed by the header's BXH.
                BLLInstance.CreateOD_GL_G112000().DeleteAddTran(reportMod.BXH, lst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联关系表-G112000境外关联方信息表-保存操作");
        }

        /// <summary>   
        /// 保存G112000QD境外关联方信息表清单
        /// </summary>   
        /// <param name="sheet"></param>   
        private void SaveG112000QD(SheetView sheet)
        {
            int TableIndex = (int)sheet.Tag;
            string strSSSQ = OD_SB_Date.YearString;
            // Header handling is the same as above, with report code 8021.
            OD_BB_BSY reportMod = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8021, strSSSQ);
            if (reportMod == null)
            {
                OD_BB_BSY mod = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8021,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TableIndex)
                };

                BLLInstance.CreateOD_BB_BSY().Add(mod);
                reportMod = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8021, strSSSQ);
            }

            if (reportMod != null)
            {
                //事务前保存报表有关信息
                reportMod.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TableIndex);
                BLLInstance.CreateOD_BB_BSY().Update(reportMod);

                List<OD_GL_G112000QD> lst = new List<OD_GL_G112000QD>();
                // Rows run from sheet row 4 to the last row: i goes from 1 to RowCount - 4 and
                // reads row i + 3, and j always equals i. For example, RowCount 10 gives i = 1..6,
                // rows 4..9 and LC 1..6. With RowCount 4 or less the list is empty.
                for (int i = 1, j = 1; i <= sheet.RowCount - 4; i++, j++)
                {
                    OD_GL_G112000QD mod = new OD_GL_G112000QD();
                    mod.LC = j;
                    mod.BXH = reportMod.BXH;

                    // Each row keeps its three columns as trimmed text, with no lookup or numeric
                    // conversion.
                    mod.BJXH = sheet.Cells[i + 3, 0].Text.Trim();
                    mod.NSRSBH = sheet.Cells[i + 3, 1].Text.Trim();
                    mod.NSRSMC = sheet.Cells[i + 3, 2].Text.Trim();
                    lst.Add(mod);
                }

                fpSpread1.StopCellEditing();
                // The list, which may be empty, is passed to DeleteAddTran with the header's BXH.
                BLLInstance.CreateOD_GL_G112000QD().DeleteAddTran(reportMod.BXH, lst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联关系表-G112000境外关联方信息表清单-保存操作");
        }

        /// <summary>   
        /// 保存G113010
        /// </summary>   
        /// <param name="sheet"></param>   
        private void SaveG113010(SheetView sheet)
        {
            int TableIndex = (int)sheet.Tag;
            string strSSSQ = OD_SB_Date.YearString;
            // Header handling is the same as above, with report code 8016.
            OD_BB_BSY reportMod = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8016, strSSSQ);
            if (reportMod == null)
            {
                OD_BB_BSY mod = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8016,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TableIndex)
                };

                BLLInstance.CreateOD_BB_BSY().Add(mod);
                reportMod = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8016, strSSSQ);
            }

            if (reportMod != null)
            {
                //事务前保存报表有关信息
                reportMod.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TableIndex);
                BLLInstance.CreateOD_BB_BSY().Update(reportMod);

                
                List<OD_GL_G113010> lst = new List<OD_GL_G113010>();
                // The table has twenty fixed rows: i = 1..20 reads sheet rows 5..24 and stores LC
                // 1..20. Columns 2 to 5 give the four amounts and column 6 gives HJ.
                for (int i = 1; i < 21; i++)
                {
                    OD_GL_G113010 G113010Mod = new OD_GL_G113010();
                    G113010Mod.LC = i;
                    G113010Mod.BXH = reportMod.BXH;

                    // RQ is read from cell (2,2) on every pass, so all twenty records carry the
                    // same text.
                    G113010Mod.RQ = sheet.Cells[2, 2].Text.Trim();

                    G113010Mod.JWGNJY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 2].Text.Trim());
                    G113010Mod.JWFGNJY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 3].Text.Trim());
                    G113010Mod.JNGNJY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 4].Text.Trim());
                    G113010Mod.JNFGNJY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 5].Text.Trim());
                    // HJ is taken from column 6 as shown on the sheet. It is not recomputed here
                    // from the four amount columns.
                    G113010Mod.HJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 6].Text.Trim());
                    // HFBZSM comes from the single cell (25,1) below the table and is copied onto
                    // each of the twenty records.
                    G113010Mod.HFBZSM = sheet.Cells[25, 1].Text.Trim();

                    lst.Add(G113010Mod);
                }
                fpSpread1.StopCellEditing();
                // All twenty records are passed together to DeleteAddTran under the header's BXH.
                BLLInstance.CreateOD_GL_G113010().DeleteAddTran(reportMod.BXH, lst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联关系表-G113010年度关联交易财务状况分析表（企业个别报表信息）-保存操作");
        }

        /// <summary>   
        /// 保存G113020
        /// </summary>   
        /// <param name="sheet"></param>   
        private void SaveG113020(SheetView sheet)
        {
            int TableIndex = (int)sheet.Tag;
            string strSSSQ = OD_SB_Date.YearString;
            // Same steps and cell layout as SaveG113010, but with report code 8017 and the G113020
            // model and business object.
            OD_BB_BSY reportMod = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8017, strSSSQ);
            if (reportMod == null)
            {
                OD_BB_BSY mod = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8017,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TableIndex)
                };

                BLLInstance.CreateOD_BB_BSY().Add(mod);
                reportMod = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8017, strSSSQ);
            }

            if (reportMod != null)
            {
                //事务前保存报表有关信息
                reportMod.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TableIndex);
                BLLInstance.CreateOD_BB_BSY().Update(reportMod);

                List<OD_GL_G113020> lst = new List<OD_GL_G113020>();
                // Same twenty-row mapping: sheet rows 5..24 become LC 1..20, with RQ from (2,2)
                // and HFBZSM from (25,1) repeated on every record.
                for (int i = 1; i < 21; i++)
                {
                    OD_GL_G113020 G113020Mod = new OD_GL_G113020();
                    G113020Mod = new OD_GL_G113020()
                    {
                        LC = i,
                        BXH = reportMod.BXH,
                        RQ = sheet.Cells[2, 2].Text.Trim(),
                        JWGNJY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 2].Text.Trim()),
                        JWFGNJY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 3].Text.Trim()),
                        JNGNJY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 4].Text.Trim()),
                        JNFGNJY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 5].Text.Trim()),
                        HJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 6].Text.Trim()),
                        HFBZSM = sheet.Cells[25, 1].Text.Trim()
                    };
                    lst.Add(G113020Mod);
                }
                fpSpread1.StopCellEditing();
                // The twenty records are passed to the G113020 DeleteAddTran under this header's
                // BXH.
                BLLInstance.CreateOD_GL_G113020().DeleteAddTran(reportMod.BXH, lst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联关系表-G113020年度关联交易财务状况分析表（企业合并报表信息）-保存操作");
        }

        /// <summary>   
        /// 保存G114010
        /// </summary>   
        /// <param name="sheet"></param>   
        private void SaveG114010(SheetView sheet)
        {
            int TableIndex = (int)sheet.Tag;
            string strSSSQ = OD_SB_Date.YearString;
            // Header handling is the same as above, with report code 8018.
            OD_BB_BSY reportMod = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8018, strSSSQ);
            if (reportMod == null)
            {
                OD_BB_BSY mod = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 8018,
                    SSSQ = strSSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TableIndex)
                };

                BLLInstance.CreateOD_BB_BSY().Add(mod);
                reportMod = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8018, strSSSQ);
            }

            if (reportMod != null)
            {
                //事务前保存报表有关信息
                reportMod.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, TableIndex);
                BLLInstance.CreateOD_BB_BSY().Update(reportMod);

                List<OD_GL_G114010> lst = new List<OD_GL_G114010>();
                // Data rows start at sheet row 7 and run to the last row, with LC = i - 6. For
                // example, row 7 becomes LC 1, and a 12-row sheet yields LC 1..5. With 7 rows or
                // fewer the list is empty.
                for (int i = 7; i < sheet.RowCount; i++)
                {
                    OD_GL_G114010 G114010Mod = new OD_GL_G114010();
                    // Column 0 is stored as country text plus the looked-up gjdm code, as in
                    // G112000, and columns 1 to 10 are converted to decimals, GYRS included. SRZJ
                    // in column 3 is read from the cell's Value.ToString() without trimming, while
                    // the other columns use trimmed Text.
                    G114010Mod = new OD_GL_G114010()
                    {
                        LC = i - 6,
                        BXH = reportMod.BXH,

                        GJ = sheet.Cells[i, 0].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sheet.Cells[i, 0].Text).gjdm,
                        SRFGLF = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 1].Text.Trim()),
                        SRGLF = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text.Trim()),
                        SRZJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Value.ToString()),
                        SQLR = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text.Trim()),
                        YJNQYSDS = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text.Trim()),
                        BNDJTDQYSDS = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text.Trim()),
                        ZCZB = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text.Trim()),
                        LCSY = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text.Trim()),
                        GYRS = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text.Trim()),
                        YXZC = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text.Trim()),
                    };
                    lst.Add(G114010Mod);
                }
                // Ends any cell edit still in progress on fpSpread1 before the rows are written.
                fpSpread1.StopCellEditing();
                // The variable-length row list is passed to DeleteAddTran keyed by the header's
                // BXH.
                BLLInstance.CreateOD_GL_G114010().DeleteAddTran(reportMod.BXH, lst);
            }
            // The log entry is written after the save steps, including when no header could be
            // read.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联关系表-G114010营业收入、税收和经营活动国别分布表-保存操作");
        }
    }
}
