/*
 * Saves two report sheets from a FarPoint spreadsheet into storage: a special-treatment report and
 * a debt-restructuring report. Each save method looks up a header record (OD_BB_BSY) by taxpayer
 * number, report ID and period year, and creates it first if none exists. It then refreshes the
 * header's LRSJ and SFGSJY, builds detail models from fixed cell positions, and passes them with
 * the header's BXH to DeleteAddTran. The special-treatment sheet yields one model; the
 * debt-restructuring sheet yields three lists whose row ranges come from section-marker helper
 * methods. Both methods end cell editing on fpSpread1 just before the detail write and add an
 * operation log entry afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;

using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>  
    /// 企业所得税年度纳税申报表附表Ａ类（查账征收纳税人适用） 
    /// </summary>  
    /// 
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 报告表保存
        /// <summary>
        /// 特殊性处理报告表保存
        /// </summary>
        /// <param name="sv">报告表sheet</param>
        private void SaveSheetTSXCLBGB(SheetView sv)
        {
            // sv.Tag must hold a boxed int, or this cast throws. The index chooses which formula
            // entry Get_FormulaEn reads from pubXMLFileLst for the SFGSJY value.
            int SheetIndex = (int)sv.Tag;

            string Year = OD_SB_Date.YearString;
            // Report ID 40000017 identifies the special-treatment report; null here means this
            // taxpayer has no header for the year yet.
            OD_BB_BSY Model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
            40000017, Year);

            // A missing header is inserted with empty QSSJ and JZSJ and then fetched again, so
            // Model reflects the stored row, whose BXH keys the detail rows below.
            if (Model == null)
            {
                Model = new OD_BB_BSY();
                Model.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                Model.BDH = 40000017; //报表ID
                Model.SSSQ = Year;

                Model.LRSJ = DateTime.Now;
                Model.QSSJ = string.Empty;
                Model.JZSJ = string.Empty;

                //设置表格是否已被使用过（设计师模式随机密钥）
                Model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, SheetIndex);

                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(Model);

                Model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                    40000017, Year);
            }

            // If the re-read still returns null, nothing is saved and no log entry is written.
            if (Model != null)
            {
                // A header that was just inserted is still updated here, so LRSJ and SFGSJY are
                // written on every save, not only on creation.
                Model.LRSJ = DateTime.Now;

                //设置状态
                Model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, SheetIndex);

                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(Model);

                // This report stores exactly one detail row, numbered LC 1.
                List<OD_SD_A_N_TSXCLBGB> pubModels = new List<OD_SD_A_N_TSXCLBGB>();
                OD_SD_A_N_TSXCLBGB MyModel = new OD_SD_A_N_TSXCLBGB();
                MyModel.BXH = Model.BXH;
                MyModel.LC = 1;
                // Rows 8 to 13 of column 1 each hold a choice code, and all six follow the same
                // rule. A null value, text "-1", or a value that is not a boxed int (the unbox
                // throws and is caught) stores -1; otherwise the int is stored. Example: a boxed 2
                // stores 2, but the string "2" fails the unbox and stores -1.
                if (sv.Cells[8, 1].Value != null)
                {
                    try
                    {
                        if (sv.Cells[8, 1].Value.ToString() != "-1")
                        {
                            MyModel.CZJYDSFLXFLXSGB = (int)sv.Cells[8, 1].Value;
                        }
                        else
                        {
                            MyModel.CZJYDSFLXFLXSGB = -1;
                        }

                    }
                    catch
                    {
                        MyModel.CZJYDSFLXFLXSGB = -1;
                    }
                }
                else
                {
                    MyModel.CZJYDSFLXFLXSGB = -1;
                }
                if (sv.Cells[9, 1].Value != null)
                {
                    try
                    {
                        if (sv.Cells[9, 1].Value.ToString() != "-1")
                        {
                            MyModel.CZJYDSFLXZWCZ = (int)sv.Cells[9, 1].Value;
                        }
                        else
                        {
                            MyModel.CZJYDSFLXZWCZ = -1;
                        }

                    }
                    catch
                    {
                        MyModel.CZJYDSFLXZWCZ = -1;
                    }
                }
                else
                {
                    MyModel.CZJYDSFLXZWCZ = -1;
                }
                if (sv.Cells[10, 1].Value != null)
                {
                    try
                    {
                        if (sv.Cells[10, 1].Value.ToString() != "-1")
                        {
                            MyModel.CZJYDSFLXGQSG = (int)sv.Cells[10, 1].Value;
                        }
                        else
                        {
                            MyModel.CZJYDSFLXGQSG = -1;
                        }

                    }
                    catch
                    {
                        MyModel.CZJYDSFLXGQSG = -1;
                    }
                }
                else
                {
                    MyModel.CZJYDSFLXGQSG = -1;
                }
                if (sv.Cells[11, 1].Value != null)
                {
                    try
                    {
                        if (sv.Cells[11, 1].Value.ToString() != "-1")
                        {
                            MyModel.CZJYDSFLXZCSG = (int)sv.Cells[11, 1].Value;
                        }
                        else
                        {
                            MyModel.CZJYDSFLXZCSG = -1;
                        }

                    }
                    catch
                    {
                        MyModel.CZJYDSFLXZCSG = -1;
                    }
                }
                else
                {
                    MyModel.CZJYDSFLXZCSG = -1;
                }
                if (sv.Cells[12, 1].Value != null)
                {
                    try
                    {
                        if (sv.Cells[12, 1].Value.ToString() != "-1")
                        {
                            MyModel.CZJYDSFLXHB = (int)sv.Cells[12, 1].Value;
                        }
                        else
                        {
                            MyModel.CZJYDSFLXHB = -1;
                        }

                    }
                    catch
                    {
                        MyModel.CZJYDSFLXHB = -1;
                    }
                }
                else
                {
                    MyModel.CZJYDSFLXHB = -1;
                }
                if (sv.Cells[13, 1].Value != null)
                {
                    try
                    {
                        if (sv.Cells[13, 1].Value.ToString() != "-1")
                        {
                            MyModel.CZJYDSFLXFL = (int)sv.Cells[13, 1].Value;
                        }
                        else
                        {
                            MyModel.CZJYDSFLXFL = -1;
                        }

                    }
                    catch
                    {
                        MyModel.CZJYDSFLXFL = -1;
                    }
                }
                else
                {
                    MyModel.CZJYDSFLXFL = -1;
                }
                // Rows 14 to 18 of column 2 are stored as the text of the cell value, and an empty
                // cell becomes "false". A cell holding boolean true is stored as "True", because
                // bool.ToString capitalises it.
                MyModel.TSXSWCLTJ1 = sv.Cells[14, 2].Value == null ? "false" : sv.Cells[14, 2].Value.ToString();
                MyModel.TSXSWCLTJ2 = sv.Cells[15, 2].Value == null ? "false" : sv.Cells[15, 2].Value.ToString();
                // The amounts next to conditions 2 and 4 (rows 15 and 17, column 4) are parsed
                // from the cell's display text, not its raw value.
                MyModel.TSXSWCLTJ2BLW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[15, 4].Text);
                MyModel.TSXSWCLTJ3 = sv.Cells[16, 2].Value == null ? "false" : sv.Cells[16, 2].Value.ToString();
                MyModel.TSXSWCLTJ4 = sv.Cells[17, 2].Value == null ? "false" : sv.Cells[17, 2].Value.ToString();
                MyModel.TSXSWCLTJ4BLW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 4].Text);
                MyModel.TSXSWCLTJ5 = sv.Cells[18, 2].Value == null ? "false" : sv.Cells[18, 2].Value.ToString();

                // Taxpayer details come from rows 3 to 6 in columns 1 and 3, and row 6 also uses
                // column 5. Date cells are converted with GetDatetimeFromCellText2, while the
                // other fields keep the raw text.
                MyModel.NSRMC = sv.Cells[3, 1].Text;
                MyModel.NSRSBH = sv.Cells[3, 3].Text;
                MyModel.DWDZ = sv.Cells[4, 1].Text;
                MyModel.CWFZR = sv.Cells[4, 3].Text;
                MyModel.ZGSWJG = sv.Cells[5, 1].Text;
                MyModel.LXDH = sv.Cells[5, 3].Text;
                MyModel.CZR = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[6, 1].Text);
                MyModel.CZYWKSND = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[6, 3].Text);
                MyModel.CZYWWCND = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[6, 5].Text);
                MyModel.QTXYSMDSX = sv.Cells[19, 1].Text;
                MyModel.TBR = sv.Cells[22, 1].Text;
                MyModel.TBRQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[22, 3].Text);
                pubModels.Add(MyModel);

                // Ends any active edit in fpSpread1 just before the detail rows are written.
                fpSpread1.StopCellEditing();
                // Hands the header key and the single-model list to the special-treatment business
                // object.
                BLLFactory.BLLInstance.CreateOD_SD_A_N_TSXCLBGB().DeleteAddTran(Model.BXH, pubModels);

                //新增操作日志
                Pelbevio.eTax.Common.Public.PublicInfo oPublicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
                // Reached only if the header update and detail write both return without throwing.
                oPublicInfo.AddOprLog("企业所得税-年报A2017-特殊性处理报告表-保存数据");

            }
        }
        /// <summary>
        /// 债务重组报告表保存
        /// </summary>
        /// <param name="sv">报告表sheet</param>
        private void SaveSheetZWCZBGB(SheetView sv)
        {
            // Same tag rule as the special-treatment save: the sheet index feeds Get_FormulaEn
            // below.
            int SheetIndex = (int)sv.Tag;

            string Year = OD_SB_Date.YearString;
            // Report ID 40000018 identifies the debt-restructuring report; the find-or-create
            // steps mirror the special-treatment save.
            OD_BB_BSY Model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
            40000018, Year);

            // Inserts a new header and re-reads it, so Model carries the stored BXH.
            if (Model == null)
            {
                Model = new OD_BB_BSY();
                Model.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                Model.BDH = 40000018; //报表ID
                Model.SSSQ = Year;

                Model.LRSJ = DateTime.Now;
                Model.QSSJ = string.Empty;
                Model.JZSJ = string.Empty;

                //设置表格是否已被使用过（设计师模式随机密钥）
                Model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, SheetIndex);

                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(Model);

                Model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH,
                    40000018, Year);
            }

            // A header that still cannot be read skips the whole save, including the log entry.
            if (Model != null)
            {
                // LRSJ and SFGSJY are refreshed on every save, even right after creation.
                Model.LRSJ = DateTime.Now;
                //设置状态
                Model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, SheetIndex);

                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(Model);

                // Three detail lists all share the header's BXH: debtor rows, creditor rows, and
                // one block of restructuring figures.
                List<OD_SD_A_N_ZWCZBGB1> pubModels = new List<OD_SD_A_N_ZWCZBGB1>();
                List<OD_SD_A_N_ZWCZBGB2> pubModels2 = new List<OD_SD_A_N_ZWCZBGB2>();
                List<OD_SD_A_N_ZWCZBGB3> pubModels3 = new List<OD_SD_A_N_ZWCZBGB3>();
                // The helper methods return the row indexes of the debtor, creditor and
                // restructuring-method section markers. Data rows lie strictly between consecutive
                // markers, so the counts follow the sheet's current layout.
                int Row1Begin = GetZWCZBGBIndexZWRMC();
                int Row2Begin = GetZWCZBGBIndexZQRMC();
                int Row3Begin = GetZWCZBGBIndexZWCZFS();
                // The count is the gap between the debtor and creditor markers minus one. Example:
                // if the creditor marker sits four rows below the debtor marker, i runs from 1 to
                // 3 and reads rows 4 to 6 through the fixed offset i + 3, taking columns 0, 2 and
                // 4, trimmed.
                for (int i = 1; i <= GetZWCZBGBIndexZQRMC() - GetZWCZBGBIndexZWRMC() - 1; i++)
                {
                    OD_SD_A_N_ZWCZBGB1 MyModel = new OD_SD_A_N_ZWCZBGB1();
                    MyModel.BXH = Model.BXH;
                    MyModel.LC = i;
                    MyModel.ZWRMC = sv.Cells[i + 3, 0].Text.Trim();
                    MyModel.ZWRNSSBH = sv.Cells[i + 3, 2].Text.Trim();
                    MyModel.ZWRSSZGSWJG = sv.Cells[i + 3, 4].Text.Trim();
                    pubModels.Add(MyModel);
                }

                // Creditor rows lie between Row2Begin and Row3Begin, and LC numbering restarts at
                // 1. Example: with Row2Begin 8 and Row3Begin 11, i runs 1 to 2 and reads rows 9
                // and 10.
                for (int i = 1; i <= GetZWCZBGBIndexZWCZFS() - GetZWCZBGBIndexZQRMC() - 1; i++)
                {
                    OD_SD_A_N_ZWCZBGB2 MyModel = new OD_SD_A_N_ZWCZBGB2();
                    MyModel.BXH = Model.BXH;
                    MyModel.LC = i;
                    MyModel.ZQRMC = sv.Cells[i + Row2Begin, 0].Text.Trim();
                    MyModel.ZQRNSSBH = sv.Cells[i + Row2Begin, 2].Text.Trim();
                    MyModel.ZQRSSZGSWJG = sv.Cells[i + Row2Begin, 4].Text.Trim();
                    pubModels2.Add(MyModel);
                }

                // Runs exactly once, producing a single restructuring model with LC 1.
                for (int i = 1; i <= 1; i++)
                {
                    OD_SD_A_N_ZWCZBGB3 MyModel = new OD_SD_A_N_ZWCZBGB3();
                    MyModel.BXH = Model.BXH;
                    MyModel.LC = i;
                    // The restructuring method code sits in the marker row, column 2, and follows
                    // the same rule: null, "-1", or a value that is not a boxed int stores -1.
                    if (sv.Cells[Row3Begin, 2].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[Row3Begin, 2].Value.ToString() != "-1")
                            {
                                MyModel.ZWCZFS = (int)sv.Cells[Row3Begin, 2].Value;
                            }
                            else
                            {
                                MyModel.ZWCZFS = -1;
                            }

                        }
                        catch
                        {
                            MyModel.ZWCZFS = -1;
                        }
                    }
                    else
                    {
                        MyModel.ZWCZFS = -1;
                    }
                    // The figures are read from rows Row3Begin + 1 to Row3Begin + 13, in columns 2
                    // and 4, and parsed from display text. Inserting rows inside this block would
                    // shift every mapping.
                    MyModel.ZWRCZYWSJDZMJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[Row3Begin + 1, 4].Text);
                    MyModel.ZWRCZYWSJDJSJC1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[Row3Begin + 2, 2].Text);
                    MyModel.ZWRCZYWSJDJSJC1QZ1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[Row3Begin + 2, 4].Text);
                    MyModel.ZWRCZYWSJDJSJC1QZ2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[Row3Begin + 3, 4].Text);
                    MyModel.ZWRCZYWSJDJSJC1QZ3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[Row3Begin + 4, 4].Text);
                    MyModel.ZWRCZYWSJDJSJC1QZ4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[Row3Begin + 5, 4].Text);
                    MyModel.ZWRYYCFZWDZCGYJZ2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[Row3Begin + 6, 2].Text);
                    MyModel.ZWRYYCFZWDZCGYJZ2QZ1 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[Row3Begin + 6, 4].Text);
                    MyModel.ZWRYYCFZWDZCGYJZ2QZ2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[Row3Begin + 7, 4].Text);
                    MyModel.ZWRYYCFZWDZCGYJZ2QZ3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[Row3Begin + 8, 4].Text);
                    MyModel.ZWRYYCFZWDZCGYJZ2QZ4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[Row3Begin + 9, 4].Text);
                    MyModel.ZWRZWCZSD3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[Row3Begin + 10, 2].Text);
                    MyModel.ZWRBNDYNSSDE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[Row3Begin + 11, 2].Text);
                    MyModel.ZWCZSDZBNDYNSSDEDBZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[Row3Begin + 11, 4].Text);
                    MyModel.ZQRZZGHSYYDGQZZWRQBGQBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[Row3Begin + 12, 2].Text);
                    MyModel.ZZGQDGQDGYJZ4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[Row3Begin + 12, 4].Text);
                    MyModel.ZQRYZQDJSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[Row3Begin + 13, 2].Text);
                    MyModel.ZWRZBQRDZWCZSD5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[Row3Begin + 13, 4].Text);
                    // The filler and fill date come from the sheet's last row, columns 1 and 4,
                    // whatever the section markers say.
                    MyModel.TBR = sv.Cells[sv.RowCount - 1, 1].Text.Trim();
                    MyModel.TBRQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[sv.RowCount - 1, 4].Text.Trim());
                    pubModels3.Add(MyModel);
                }
                // Edits are ended, then the three lists go to three separate business objects,
                // each with the same BXH.
                fpSpread1.StopCellEditing();
                BLLFactory.BLLInstance.CreateOD_SD_A_N_ZWCZBGB1().DeleteAddTran(Model.BXH, pubModels);
                BLLFactory.BLLInstance.CreateOD_SD_A_N_ZWCZBGB2().DeleteAddTran(Model.BXH, pubModels2);
                BLLFactory.BLLInstance.CreateOD_SD_A_N_ZWCZBGB3().DeleteAddTran(Model.BXH, pubModels3);
                //新增操作日志
                Pelbevio.eTax.Common.Public.PublicInfo oPublicInfo = new Pelbevio.eTax.Common.Public.PublicInfo();
                // Written only after all three detail calls return without throwing.
                oPublicInfo.AddOprLog("企业所得税-年报A2017-债务重组报告表-保存数据");

            }
        }
        #endregion
    }
}
