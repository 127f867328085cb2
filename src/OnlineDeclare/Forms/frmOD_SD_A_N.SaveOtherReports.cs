/*
 * Saves four annual corporate income tax schedule sheets from a FarPoint spreadsheet into storage,
 * one private method per sheet. Each method runs the same sequence. It finds or creates the
 * OD_BB_BSY record for the company's tax identifier, a fixed report number and the period year,
 * and refreshes its LRSJ and SFGSJY values. It then turns the sheet's data rows into detail models
 * keyed by that record's BXH, passes them to DeleteAddTran and writes an operation log entry. Row
 * and column positions are hard-coded to each sheet's layout, so a layout change must be mirrored
 * in the offsets and column indexes here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;

using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {




        /// <summary>
        /// 企业重组所得税特殊性税务处理统计表
        /// </summary>
        /// <param name="sv"></param>
        private void SaveSheetQYCZSDSTSXSWCLTJB(SheetView sv)
        {
            // The sheet's Tag must hold a boxed int, or this unboxing cast throws before anything
            // is saved. The value is only used for the SFGSJY formula lookup; the record lookups
            // below use the fixed number 40000023 instead.
            int BDH = (int)(sv.Tag);

            // The period key is the declaration year string, so a second save in the same year
            // finds the record created by the first and reuses it.
            string SSSQ = OD_SB_Date.YearString;
            
            // The record is looked up by company tax identifier, fixed report number and period;
            // the code treats null as no record yet and creates one.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000023, SSSQ);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY();
                bsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                bsy.BDH = 40000023;
                bsy.SSSQ = SSSQ;
                bsy.LRSJ = DateTime.Now;
                bsy.QSSJ = string.Empty;
                bsy.JZSJ = string.Empty;
                // SFGSJY is computed from pubXMLFileLst and the Tag number read above, not from
                // the fixed report number.
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                // The record is re-read after Add so that bsy is the stored record rather than the
                // local object; the detail rows take their BXH from it. If the re-read still
                // yields null, the whole save is skipped without any message.
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000023, SSSQ);
            }

            if (bsy != null)
            {
                // This block runs for new and existing records alike, so LRSJ and SFGSJY are set
                // again and written with Update even right after Add.
                bsy.LRSJ = DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);
                List<OD_SD_A_N_QYCZSDSTSXSWCLTJB> lstModel = new List<OD_SD_A_N_QYCZSDSTSXSWCLTJB>();
                // Data rows run from sheet row 4 through the last row, and rows 0-3 are not read.
                // With RowCount 10, i goes from 1 to 6 and reads rows 4 to 9. LC stores the
                // 1-based line number i.
                for (int i = 1; i <= sv.RowCount - 4; i++)
                {
                    OD_SD_A_N_QYCZSDSTSXSWCLTJB model = new OD_SD_A_N_QYCZSDSTSXSWCLTJB();

                    model.BXH = bsy.BXH;
                    model.LC = i;
                    model.CZLXMC = sv.Cells[i + 3, 0].Text;
                    model.CZZDFQYMC = sv.Cells[i + 3, 1].Text;
                    model.CZZDFSSHYMC = sv.Cells[i + 3, 2].Text;
                    model.CZZDFJJLXMC = sv.Cells[i + 3, 3].Text;
                    model.CZSFSJSSGS = sv.Cells[i + 3, 4].Text;

                    // A cell showing "--" is stored as 0.00, and other text goes through
                    // GetDecimalFromCellText. Columns 6, 7 and 8 follow the same rule.
                    if (sv.Cells[i + 3, 5].Text == "--")
                    {
                        model.CZJYJE = 0.00M;
                    }
                    else
                    {
                        model.CZJYJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 5].Text);
                    }
                    if (sv.Cells[i + 3, 6].Text == "--")
                    {
                        model.CZAYBXSWCLYNSSDE = 0.00M;
                    }
                    else
                    {
                        model.CZAYBXSWCLYNSSDE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 6].Text);
                    }

                    if (sv.Cells[i + 3, 7].Text == "--")
                    {
                        model.CZATSXSWCLYNSSDE = 0.00M;
                    }
                    else
                    {
                        model.CZATSXSWCLYNSSDE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 7].Text);
                    }

                    if (sv.Cells[i + 3, 8].Text == "--")
                    {
                        model.CZATSXSWCDYQRDLYNSSDE = 0.00M;
                    }
                    else
                    {
                        model.CZATSXSWCDYQRDLYNSSDE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 8].Text);
                    }


                    lstModel.Add(model);
                }
                // Ends any cell edit still open on the control before the detail rows are handed
                // to storage.
                fpSpread1.StopCellEditing();
                // Every row in the range is passed, including rows whose cells are all blank; no
                // row is filtered out.
                BLLInstance.CreateOD_SD_A_N_QYCZSDSTSXSWCLTJB().DeleteAddTran(bsy.BXH, lstModel);

                // The log entry is written only when bsy was found or created, because the whole
                // save sits inside the null check.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-年报A2017-企业重组所得税特殊性税务处理统计表-保存数据");
            }
        }

        /// <summary>
        /// 居民企业资产（股权）划转特殊性税务处理申报表
        /// </summary>
        /// <param name="sv"></param>
        private void SaveSheetJMQYZCHZTSXSWCLSBB(SheetView sv)
        {
            int BDH = (int)(sv.Tag);

            string SSSQ = OD_SB_Date.YearString;

            // Same find-or-create sequence as the first sheet, using fixed report number 40000024.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000024, SSSQ);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY();
                bsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                bsy.BDH = 40000024;
                bsy.SSSQ = SSSQ;
                bsy.LRSJ = DateTime.Now;
                bsy.QSSJ = string.Empty;
                bsy.JZSJ = string.Empty;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000024, SSSQ);
            }

            if (bsy != null)
            {
                bsy.LRSJ = DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);
                // This sheet feeds four detail tables. The first is a single-row part read from
                // fixed cells. The other three are repeating blocks whose positions depend on
                // marker rows returned by the index methods.
                List<OD_SD_A_N_JMQYZCHZTSXSWCLSBB1> oD_SD_A_N_JMQYZCHZTSXSWCLSBB1 = new List<OD_SD_A_N_JMQYZCHZTSXSWCLSBB1>();
                List<OD_SD_A_N_JMQYZCHZTSXSWCLSBB2> oD_SD_A_N_JMQYZCHZTSXSWCLSBB2 = new List<OD_SD_A_N_JMQYZCHZTSXSWCLSBB2>();
                List<OD_SD_A_N_JMQYZCHZTSXSWCLSBB3> oD_SD_A_N_JMQYZCHZTSXSWCLSBB3 = new List<OD_SD_A_N_JMQYZCHZTSXSWCLSBB3>();
                List<OD_SD_A_N_JMQYZCHZTSXSWCLSBB4> oD_SD_A_N_JMQYZCHZTSXSWCLSBB4 = new List<OD_SD_A_N_JMQYZCHZTSXSWCLSBB4>();

                // The three marker row indexes are cached here. Rows after the first marker are
                // addressed relative to them rather than by fixed indexes.
                int LCIndex = GetJMQYZCHZTSXSWCLSBBIndexHZSFGXW2();
                int HCF = GetJMQYZCHZTSXSWCLSBBIndexHCF();
                int HRF = GetJMQYZCHZTSXSWCLSBBIndexHRF();

                // The loop runs exactly once (i = 1). The single-row table is read from fixed
                // cells in rows 3 to 11 and from the last sheet row.
                for (int i = 1; i <= 1; i++)
                {
                    OD_SD_A_N_JMQYZCHZTSXSWCLSBB1 model = new OD_SD_A_N_JMQYZCHZTSXSWCLSBB1();

                    model.BXH = bsy.BXH;
                    model.LC = i;
                    model.HCFQYMC = sv.Cells[3, 2].Text.Trim();
                    model.HCFNSRSBH = sv.Cells[4, 2].Text.Trim();
                    model.HCFZGSWJGMC = sv.Cells[4, 6].Text.Trim();
                    model.HRFQYMC = sv.Cells[5, 2].Text.Trim();
                    model.HRFNSRSBH = sv.Cells[6, 2].Text.Trim();
                    model.HRFZGSWJGMC = sv.Cells[6, 6].Text.Trim();

                    model.SBQYQTXYSMDQK = sv.Cells[7, 1].Text.Trim();

                    // The cell's Value is read, not its Text. A null value or one whose ToString
                    // is "-1" stores -1, and a boxed int is stored as is. Any other value type
                    // makes the unboxing cast throw, and the catch turns that into -1. So -1
                    // covers every case where no int can be read.
                    if (sv.Cells[8, 2].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[8, 2].Value.ToString() != "-1")
                            {
                                model.HZSFGX = (int)sv.Cells[8, 2].Value;
                            }
                            else
                            {
                                model.HZSFGX = -1;
                            }
                        }
                        catch
                        {
                            model.HZSFGX = -1;
                        }
                    }
                    else
                    {
                        model.HZSFGX = -1;
                    }

                    model.HZWCR = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[9, 2].Text.Trim());

                    model.BHZZCGQZMJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 5].Text.Trim());
                    model.BHZZCGQJSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[9, 7].Text.Trim());


                    // Same int-or-minus-one rule as HZSFGX, applied to cell [10,4].
                    if (sv.Cells[10, 4].Value != null)
                    {
                        try
                        {
                            if (sv.Cells[10, 4].Value.ToString() != "-1")
                            {
                                model.HZQKW1SMGSS = (int)sv.Cells[10, 4].Value;
                            }
                            else
                            {
                                model.HZQKW1SMGSS = -1;
                            }
                        }
                        catch
                        {
                            model.HZQKW1SMGSS = -1;
                        }
                    }
                    else
                    {
                        model.HZQKW1SMGSS = -1;
                    }

                    model.HZQKW1SKGQSSJ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[11, 4].Text.Trim());
                    // TBR and TBRQ come from the last sheet row, columns 1 and 6, whatever the
                    // block sizes above.
                    model.TBR = sv.Cells[sv.RowCount - 1, 1].Text.Trim();
                    model.TBRQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[sv.RowCount - 1, 6].Text.Trim());

                    oD_SD_A_N_JMQYZCHZTSXSWCLSBB1.Add(model);
                }

                // Reads the rows strictly between LCIndex + 1 and HCF: i runs while i < HCF -
                // LCIndex - 1 and addresses row LCIndex + 1 + i. For example, LCIndex 12 and HCF
                // 17 give i = 1 to 3 and rows 14, 15 and 16, so row 13 is never read. The bound
                // calls the index methods again on every check while the body uses the cached
                // values, so both must return the same results during the save.
                for (int i = 1; i < GetJMQYZCHZTSXSWCLSBBIndexHCF() - GetJMQYZCHZTSXSWCLSBBIndexHZSFGXW2() - 1; i++)
                {
                    OD_SD_A_N_JMQYZCHZTSXSWCLSBB2 model = new OD_SD_A_N_JMQYZCHZTSXSWCLSBB2();

                    model.BXH = bsy.BXH;
                    model.LC = i;

                    model.GDMC = sv.Cells[LCIndex + 1 + i, 3].Text.Trim();
                    model.HCFCGBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[LCIndex + 1 + i, 4].Text.Trim());

                    // A "--" date cell is stored as 1900-01-01 instead of being parsed, and column
                    // 7 uses the same rule. Columns 4 and 6 are parsed without the "--" check.
                    if (sv.Cells[LCIndex + 1 + i, 5].Text == "--")
                    {
                        model.HCFCGQSSJ = Convert.ToDateTime("1900-01-01");
                    }
                    else
                    {
                        model.HCFCGQSSJ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[LCIndex + 1 + i, 5].Text);
                    }
                    model.HRFCGBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[LCIndex + 1 + i, 6].Text.Trim());

                    if (sv.Cells[LCIndex + 1 + i, 7].Text == "--")
                    {
                        model.HRFCGQSSJ = Convert.ToDateTime("1900-01-01");
                    }
                    else
                    {
                        model.HRFCGQSSJ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[LCIndex + 1 + i, 7].Text);
                    }
                    
                    oD_SD_A_N_JMQYZCHZTSXSWCLSBB2.Add(model);
                }

                // Same scheme for the block between HCF and HRF: HCF 17 and HRF 22 give i = 1 to 3
                // and rows 19 to 21.
                for (int i = 1; i < GetJMQYZCHZTSXSWCLSBBIndexHRF() - GetJMQYZCHZTSXSWCLSBBIndexHCF() - 1; i++)
                {
                    OD_SD_A_N_JMQYZCHZTSXSWCLSBB3 model = new OD_SD_A_N_JMQYZCHZTSXSWCLSBB3();

                    model.BXH = bsy.BXH;
                    model.LC = i;

                    // Only columns 0, 1, 3 and 6 are read; the other columns of these rows are
                    // skipped.
                    model.JDFS = sv.Cells[HCF + 1 + i, 0].Text.Trim();
                    model.KJKM = sv.Cells[HCF + 1 + i, 1].Text.Trim();
                    model.JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[HCF + 1 + i, 3].Text.Trim());
                    model.ZCGQJSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[HCF + 1 + i, 6].Text.Trim());

                    oD_SD_A_N_JMQYZCHZTSXSWCLSBB3.Add(model);
                }

                // The last block runs from row HRF + 2 to row RowCount - 3, because i < RowCount -
                // HRF - 3. With RowCount 30 and HRF 22, i goes from 1 to 4 and reads rows 24 to
                // 27. The two bottom rows are left out, and the last of them supplies TBR and
                // TBRQ.
                for (int i = 1; i < sv.RowCount - GetJMQYZCHZTSXSWCLSBBIndexHRF() - 3; i++)
                {
                    OD_SD_A_N_JMQYZCHZTSXSWCLSBB4 model = new OD_SD_A_N_JMQYZCHZTSXSWCLSBB4();

                    model.BXH = bsy.BXH;
                    model.LC = i;
                    model.JDFS = sv.Cells[HRF + 1 + i, 0].Text.Trim();
                    model.KJKM = sv.Cells[HRF + 1 + i, 1].Text.Trim();
                    model.JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[HRF + 1 + i, 3].Text.Trim());
                    model.ZCGQJSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[HRF + 1 + i, 6].Text.Trim());

                    oD_SD_A_N_JMQYZCHZTSXSWCLSBB4.Add(model);
                }

                fpSpread1.StopCellEditing();
                // Each table gets its own DeleteAddTran call with the same BXH, run in this order.
                // An exception in one call stops the calls after it and the log entry.
                BLLInstance.CreateOD_SD_A_N_JMQYZCHZTSXSWCLSBB1().DeleteAddTran(bsy.BXH, oD_SD_A_N_JMQYZCHZTSXSWCLSBB1);
                BLLInstance.CreateOD_SD_A_N_JMQYZCHZTSXSWCLSBB2().DeleteAddTran(bsy.BXH, oD_SD_A_N_JMQYZCHZTSXSWCLSBB2);
                BLLInstance.CreateOD_SD_A_N_JMQYZCHZTSXSWCLSBB3().DeleteAddTran(bsy.BXH, oD_SD_A_N_JMQYZCHZTSXSWCLSBB3);
                BLLInstance.CreateOD_SD_A_N_JMQYZCHZTSXSWCLSBB4().DeleteAddTran(bsy.BXH, oD_SD_A_N_JMQYZCHZTSXSWCLSBB4);

                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-年报A2017-居民企业资产（股权）划转特殊性税务处理申报表-保存数据");
            }
        }

        /// <summary>
        /// 非货币性资产投资递延纳税调整明细表
        /// </summary>
        /// <param name="sv"></param>
        private void SaveSheetFHBXZCTZDYNSTZMXB(SheetView sv)
        {
            int BDH = (int)(sv.Tag);

            string SSSQ = OD_SB_Date.YearString;

            // Same find-or-create sequence, using fixed report number 40000025.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000025, SSSQ);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY();
                bsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                bsy.BDH = 40000025;
                bsy.SSSQ = SSSQ;
                bsy.LRSJ = DateTime.Now;
                bsy.QSSJ = string.Empty;
                bsy.JZSJ = string.Empty;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000025, SSSQ);
            }

            if (bsy != null)
            {
                bsy.LRSJ = DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);
                List<OD_SD_A_N_FHBXZCTZDYNSTZMXB> lstModel = new List<OD_SD_A_N_FHBXZCTZDYNSTZMXB>();
                // Data rows are 6 to RowCount - 3: with RowCount 12, i goes from 1 to 4 and reads
                // rows 6 to 9. The two bottom rows are excluded, and the last one supplies TBR and
                // TBRQ.
                for (int i = 1; i <= sv.RowCount - 8; i++)
                {
                    OD_SD_A_N_FHBXZCTZDYNSTZMXB model = new OD_SD_A_N_FHBXZCTZDYNSTZMXB();

                    model.BXH = bsy.BXH;
                    model.LC = i;
                    // Text columns 0 to 4 are copied as displayed, without Trim.
                    model.HC = sv.Cells[i + 5, 0].Text;
                    model.QYMC = sv.Cells[i + 5, 1].Text;
                    model.NSRSBH = sv.Cells[i + 5, 2].Text;
                    model.ZGSWJG = sv.Cells[i + 5, 3].Text;
                    model.YTZFSFWGLQY = sv.Cells[i + 5, 4].Text;

                    // Each numeric column, 5 to 7 and 9 to 18, maps "--" to 0.00 and parses any
                    // other text.
                    if (sv.Cells[i + 5, 5].Text == "--")
                    {
                        model.GYJZ = 0.00M;
                    }
                    else
                    {
                        model.GYJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 5].Text);
                    }
                    if (sv.Cells[i + 5, 6].Text == "--")
                    {
                        model.ZMJZ = 0.00M;
                    }
                    else
                    {
                        model.ZMJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 6].Text);
                    }

                    if (sv.Cells[i + 5, 7].Text == "--")
                    {
                        model.JSJC = 0.00M;
                    }
                    else
                    {
                        model.JSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 7].Text);
                    }

                    if (sv.Cells[i + 5, 8].Text == "--")
                    {
                        // Column 8 holds a date, so "--" becomes 1900-01-01 rather than zero.
                        model.FHBXZCZRSRSXND = Convert.ToDateTime("1900-01-01"); 
                    }
                    else
                    {
                        model.FHBXZCZRSRSXND = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 5, 8].Text);
                    }
                    if (sv.Cells[i + 5, 9].Text == "--")
                    {
                        model.BNZZJE = 0.00M;
                    }
                    else
                    {
                        model.BNZZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 9].Text);
                    }

                    if (sv.Cells[i + 5, 10].Text == "--")
                    {
                        model.FHBXZCZRSDSSJE = 0.00M;
                    }
                    else
                    {
                        model.FHBXZCZRSDSSJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 10].Text);
                    }

                    if (sv.Cells[i + 5, 11].Text == "--")
                    {
                        model.FQQRSSSDNX = 0.00M;
                    }
                    else
                    {
                        model.FQQRSSSDNX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 11].Text);
                    }

                    if (sv.Cells[i + 5, 12].Text == "--")
                    {
                        model.FQJYQRSSSDE = 0.00M;
                    }
                    else
                    {
                        model.FQJYQRSSSDE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 12].Text);
                    }

                    if (sv.Cells[i + 5, 13].Text == "--")
                    {
                        model.BNSSJE = 0.00M;
                    }
                    else
                    {
                        model.BNSSJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 13].Text);
                    }
                    
                    if (sv.Cells[i + 5, 14].Text == "--")
                    {
                        model.QSIND = 0.00M;
                    }
                    else
                    {
                        model.QSIND = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 14].Text);
                    }
                    
                    if (sv.Cells[i + 5, 15].Text == "--")
                    {
                        model.QSANND = 0.00M;
                    }
                    else
                    {
                        model.QSANND = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 15].Text);
                    }

                    if (sv.Cells[i + 5, 16].Text == "--")
                    {
                        model.QERND = 0.00M;
                    }
                    else
                    {
                        model.QERND = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 16].Text);
                    }

                    if (sv.Cells[i + 5, 17].Text == "--")
                    {
                        model.QYIND = 0.00M;
                    }
                    else
                    {
                        model.QYIND = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 17].Text);
                    }

                    if (sv.Cells[i + 5, 18].Text == "--")
                    {
                        model.BN = 0.00M;
                    }
                    else
                    {
                        model.BN = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 18].Text);
                    }

                    // Column 19 is kept as text: "--" becomes the string "0.00", and any other
                    // display text is stored unparsed.
                    if (sv.Cells[i + 5, 19].Text == "--")
                    {
                        model.JZYHNDDYQRSDSSJE = "0.00";
                    }
                    else
                    {
                        model.JZYHNDDYQRSDSSJE = sv.Cells[i + 5, 19].Text;
                    }

                    // TBR and TBRQ, from the last row's columns 1 and 13, are copied into every
                    // detail row model.
                    model.TBR = sv.Cells[sv.RowCount - 1, 1].Text;
                    model.TBRQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[sv.RowCount - 1, 13].Text);


                    lstModel.Add(model);
                }
                fpSpread1.StopCellEditing();
                // All rows in the range are passed, including empty ones.
                BLLInstance.CreateOD_SD_A_N_FHBXZCTZDYNSTZMXB().DeleteAddTran(bsy.BXH, lstModel);

                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-年报A2017-非货币性资产投资递延纳税调整明细表-保存数据");
            }
        }

        /// <summary>
        /// 汇总纳税企业分支机构已备案优惠事项清单
        /// </summary>
        /// <param name="sv"></param>
        private void SaveSheetHZNSQYFZJGYBAYHSXQD(SheetView sv)
        {
            int BDH = (int)(sv.Tag);

            string SSSQ = OD_SB_Date.YearString;

            // Same find-or-create sequence, using fixed report number 40000026.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000026, SSSQ);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY();
                bsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                bsy.BDH = 40000026;
                bsy.SSSQ = SSSQ;
                bsy.LRSJ = DateTime.Now;
                bsy.QSSJ = string.Empty;
                bsy.JZSJ = string.Empty;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Add(bsy);
                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000026, SSSQ);
            }

            if (bsy != null)
            {
                bsy.LRSJ = DateTime.Now;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(bsy);
                List<OD_SD_A_N_HZNSQYFZJGYBAYHSXQD> lstModel = new List<OD_SD_A_N_HZNSQYFZJGYBAYHSXQD>();
                // Reads rows 6 through the last row: RowCount 10 gives i = 1 to 4 and rows 6 to 9.
                // Unlike the sheets above, no trailing row is excluded.
                for (int i = 1; i <= sv.RowCount - 6; i++)
                {
                    OD_SD_A_N_HZNSQYFZJGYBAYHSXQD model = new OD_SD_A_N_HZNSQYFZJGYBAYHSXQD();

                    model.BXH = bsy.BXH;
                    model.LC = i;
                    // The four fields from row 3 are repeated in every row model and copied
                    // untrimmed, while the per-row fields below are trimmed.
                    model.ZJGNSRMC = sv.Cells[3, 2].Text;
                    model.ZJGNSRSBH = sv.Cells[3, 4].Text;
                    model.JBR = sv.Cells[3, 7].Text;
                    model.LXDH = sv.Cells[3, 9].Text;
                    model.XH = sv.Cells[i + 5, 0].Text.Trim();
                    model.FZJGNSRSBH = sv.Cells[i + 5, 1].Text.Trim();
                    model.FZJGMC = sv.Cells[i + 5, 3].Text.Trim();
                    model.YHXM = sv.Cells[i + 5, 4].Text.Trim();
                    // Columns 2, 5, 6 and 7 of each data row are not read.
                    model.FZJGZGSWJG = sv.Cells[i + 5, 8].Text.Trim();

                    lstModel.Add(model);
                }
                fpSpread1.StopCellEditing();
                BLLInstance.CreateOD_SD_A_N_HZNSQYFZJGYBAYHSXQD().DeleteAddTran(bsy.BXH, lstModel);

                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-年报A2017-汇总纳税企业分支机构已备案优惠事项清单-保存数据");
            }
        }
    }
}
