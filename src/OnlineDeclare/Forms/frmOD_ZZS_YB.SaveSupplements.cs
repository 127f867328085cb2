/*
 * Saves several supplementary VAT declaration sheets from the form's spreadsheet into stored
 * records. Each save method first finds the report header (OD_BB_BSY) for the company's NSRSBH, a
 * form number and the period from GetSq, creating it when absent. It then stamps the header's LRSJ
 * and SFGSJY and updates it. Next it reads fixed cell positions of the given SheetView into a list
 * of row models keyed by the header's BXH. Finally it passes that list to the matching
 * DeleteAddTran and writes an operation-log entry. The row and column offsets hard-code each
 * sheet's layout, so a layout change must be matched here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region ===================保存数据（包括个性化保存方法和通用方法）=====

        /// <summary>
        /// Saves the product sales statistics sheet as eight rows, each holding a quantity (XSSL)
        /// and an amount (XSE).
        /// </summary>
        private void Save_SB_Cpxstj(SheetView sv)
        {
            // The cast needs sv.Tag to hold a boxed int; any other Tag value throws
            // InvalidCastException before anything is saved.
            int xmid = (int)sv.Tag;

            string sssq = GetSq();
            // The header lookup uses the literal form number 113 with the current period, not
            // xmid.
            OD_BB_BSY bsymodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 113, sssq);
            if (bsymodel == null)
            {
                // No header yet: build one with empty QSSJ and JZSJ and the current SFGSJY value
                // for this form.
                bsymodel = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = xmid,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xmid)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsymodel);
                // Reads the header back after Add, so the BXH used for the detail rows comes from
                // the stored record rather than from the object just built.
                bsymodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, xmid, sssq);
            }
            // If the header still cannot be read, the method returns without saving any rows and
            // without writing a log entry.
            if (bsymodel != null)
            {
                // Refreshes the entry time and SFGSJY on every save, so an existing header is also
                // touched each time.
                bsymodel.LRSJ = DateTime.Now;
                bsymodel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xmid);
                BLLInstance.CreateOD_BB_BSY().Update(bsymodel);

                // Ends any cell edit still in progress so that the Text values read below include
                // the user's last keystroke.
                fpSpread1.StopCellEditing();
                List<OD_ZZ_Cpxstj> modelList = new List<OD_ZZ_Cpxstj>();

                // Sheet rows 4 to 11 map to LC 1 to 8; column 2 feeds XSSL and column 3 feeds XSE.
                // For example, row = 0 reads sheet row 4 and stores LC 1.
                for (int row = 0; row < 8; row++)
                {
                    OD_ZZ_Cpxstj model = new OD_ZZ_Cpxstj()
                    {
                        BXH = bsymodel.BXH,
                        LC = row + 1,
                        XSSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 4, 2].Text),
                        XSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 4, 3].Text)
                    };
                    fpSpread1.StopCellEditing();
                    modelList.Add(model);
                }
                // All eight rows go to DeleteAddTran together under the header's BXH.
                BLLInstance.CreateOD_ZZ_Cpxstj().DeleteAddTran(bsymodel.BXH, modelList);
                // The log entry is written only after the detail rows have been handed over.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-部分销售产品统计表-保存数据");
            }
        }

        /// <summary>
        /// Saves the tax reduction and exemption detail sheet, which has two blocks of rows split
        /// at a row returned by GetJmmxbRg2RowStart. Rows of the first block get JmType 0 and rows
        /// of the second get JmType 1.
        /// </summary>
        private void Save_SB_Jmxmb(SheetView sv)
        {
            // Ends cell editing before any cell is read, including the read of sv.Tag and the
            // header work.
            fpSpread1.StopCellEditing();

            int xmid = (int)sv.Tag;
            string sssq = GetSq();
            // The lookup uses the literal form number 114, while the read-back after Add uses
            // xmid.
            OD_BB_BSY bsymodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 114, sssq);
            if (bsymodel == null)
            {
                bsymodel = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = xmid,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xmid)
                };

                BLLInstance.CreateOD_BB_BSY().Add(bsymodel);
                bsymodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, xmid, sssq);
            }
            if (bsymodel != null)
            {
                bsymodel.LRSJ = DateTime.Now;
                bsymodel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xmid);
                BLLInstance.CreateOD_BB_BSY().Update(bsymodel);

                List<OD_ZZ_Com_Jmmxb> modelList = new List<OD_ZZ_Com_Jmmxb>();

                // rowB is the row where the second block starts; both loops below derive their
                // ranges from it.
                int rowB = GetJmmxbRg2RowStart(sv);


                // The first block runs from sheet row 6 up to rowB - 1, with LC 1 to rowB - 6. For
                // example, rowB = 10 reads sheet rows 6 to 9 as LC 1 to 4. If rowB is 6 or less,
                // this loop adds nothing.
                for (int row = 0; row < rowB - 6; row++)
                {
                    OD_ZZ_Com_Jmmxb model = new OD_ZZ_Com_Jmmxb();
                    model.BXH = bsymodel.BXH;
                    model.LC = row + 1;
                    model.JmType = 0;
                    // JmxzDM and JmxzMC both take the same trimmed text from column 0; columns 3
                    // to 7 supply the five amounts.
                    model.JmxzDM = sv.Cells[row + 6, 0].Text.Trim();
                    model.JmxzMC = sv.Cells[row + 6, 0].Text.Trim();
                    model.QCYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 3].Text);
                    model.BQFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 4].Text);
                    model.BQYDJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 5].Text);
                    model.BQSJDJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 6].Text);
                    model.QMYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 7].Text);
                    fpSpread1.StopCellEditing();
                    modelList.Add(model);
                }
                // The second block skips three rows after rowB and runs to the last sheet row. For
                // example, rowB = 10 and 16 rows read sheet rows 13 to 15.
                for (int row = 0; row < sv.Rows.Count - rowB - 3; row++)
                {
                    OD_ZZ_Com_Jmmxb model = new OD_ZZ_Com_Jmmxb();
                    model.BXH = bsymodel.BXH;
                    // LC here starts at rowB, so in the example above the second block gets LC 10
                    // to 12 while the first ended at 4.
                    model.LC = row + rowB;
                    model.JmType = 1;
                    model.JmxzDM = sv.Cells[row + rowB + 3, 0].Text.Trim();
                    model.JmxzMC = sv.Cells[row + rowB + 3, 0].Text.Trim();
                    model.QCYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + rowB + 3, 3].Text);
                    model.BQFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + rowB + 3, 4].Text);
                    model.BQYDJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + rowB + 3, 5].Text);
                    model.BQSJDJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + rowB + 3, 6].Text);
                    model.QMYE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + rowB + 3, 7].Text);
                    modelList.Add(model);
                }

                // Both blocks are saved in one list under the same BXH; JmType is what tells them
                // apart.
                BLLInstance.CreateOD_ZZ_Com_Jmmxb().DeleteAddTran(bsymodel.BXH, modelList);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-减免税申报明细表-保存数据");
            }
        }

        /// <summary>
        /// Saves supplementary table 5, a single data row. Unlike the two methods above, both the
        /// lookup and the read-back use xmid from the sheet's Tag.
        /// </summary>
        private void Save_FLZL5Ygz(SheetView sv)
        {
            int xmid = (int)sv.Tag;

            string sssq = GetSq();
            OD_BB_BSY bsymodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, xmid, sssq);
            if (bsymodel == null)
            {
                bsymodel = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = xmid,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xmid)
                };
                BLLInstance.CreateOD_BB_BSY().Add(bsymodel);
                bsymodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, xmid, sssq);
            }
            if (bsymodel != null)
            {
                bsymodel.LRSJ = DateTime.Now;
                bsymodel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xmid);
                BLLInstance.CreateOD_BB_BSY().Update(bsymodel);

                List<OD_ZZ_FLZL5Ygz> modelList = new List<OD_ZZ_FLZL5Ygz>();
                // Only sheet row 6 is read, columns 0 to 5, and it is always stored as LC 1.
                OD_ZZ_FLZL5Ygz model = new OD_ZZ_FLZL5Ygz()
                {
                    BXH = bsymodel.BXH,
                    LC = 1,
                    QCDDK = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 0].Text),
                    BQJXZJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 1].Text),
                    BQKDK = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 2].Text),
                    BQZRDDK = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 3].Text),
                    BQZCDDK = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 4].Text),
                    QMDDK = OD_DataConvert.GetDecimalFromCellText(sv.Cells[6, 5].Text)
                };
                modelList.Add(model);
                // The list passed on always holds exactly this one model.
                BLLInstance.CreateOD_ZZ_FLZL5Ygz().DeleteAddTran(bsymodel.BXH, modelList);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表5-保存数据");

            }
        }

        private void Save_Jxjgmxb(SheetView sv)
        {

        }

        /// <summary>
        /// Saves supplementary table 6: one model per sheet row from row 7 to the end, with 17
        /// columns per row split into the ZZ_ and YY_ fields.
        /// </summary>
        private void Save_YgzSffx(SheetView sv)
        {
            fpSpread1.StopCellEditing();

            int xmid = (int)sv.Tag;

            string sssq = GetSq();
            OD_BB_BSY bsymodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, xmid, sssq);
            if (bsymodel == null)
            {
                bsymodel = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = xmid,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xmid)
                };

                BLLInstance.CreateOD_BB_BSY().Add(bsymodel);
                bsymodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, xmid, sssq);
            }
            if (bsymodel != null)
            {
                bsymodel.LRSJ = DateTime.Now;
                bsymodel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xmid);
                BLLInstance.CreateOD_BB_BSY().Update(bsymodel);

                List<OD_ZZ_Ygzsffx> modelList = new List<OD_ZZ_Ygzsffx>();

                // The loop runs sv.RowCount - 7 times. For example, 12 rows read sheet rows 7 to
                // 11 as LC 1 to 5; 7 rows or fewer read nothing.
                for (int row = 0; row < sv.RowCount - 7; row++)
                {
                    // The first data row keeps its whole trimmed label as XMDM. Every later row
                    // keeps only the first six characters, so those labels must be at least six
                    // characters long or Substring throws.
                    string xmdm = row > 0 ? sv.Cells[row + 7, 0].Text.Trim().Substring(0, 6) : sv.Cells[row + 7, 0].Text.Trim();
                    // Column 1 is read from the cell's Value rather than its displayed Text, so a
                    // cell without a value fails at ToString().
                    decimal n = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 7, 1].Value.ToString());
                    decimal yyssl = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 7, 2].Text.Trim());
                    // XMMC keeps the full trimmed label, even on the rows where XMDM was cut to
                    // six characters.
                    OD_ZZ_Ygzsffx model = new OD_ZZ_Ygzsffx()
                    {
                        BXH = bsymodel.BXH,
                        LC = row + 1,
                        XMDM = xmdm,
                        XMMC = sv.Cells[row + 7, 0].Text.Trim(),
                        ZzSlOrZsl = n,
                        YysSl = yyssl,
                        ZZ_Bhsxse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 7, 3].Text.Trim()),
                        ZZ_Xxse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 7, 4].Text.Trim()),
                        ZZ_Jshj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 7, 5].Text.Trim()),
                        ZZ_Bqsjkcje = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 7, 6].Text.Trim()),
                        ZZ_KchHsxse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 7, 7].Text.Trim()),
                        ZZ_KchXxse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 7, 8].Text.Trim()),
                        ZZ_Ynse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 7, 9].Text.Trim()),
                        YY_Qcye = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 7, 10].Text.Trim()),
                        YY_Bqfse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 7, 11].Text.Trim()),
                        YY_Bqykcje = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 7, 12].Text.Trim()),
                        YY_Bqsjkcje = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 7, 13].Text.Trim()),
                        YY_Qmye = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 7, 14].Text.Trim()),
                        YY_Ysyye = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 7, 15].Text.Trim()),
                        YY_Ynse = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 7, 16].Text.Trim())
                    };
                    modelList.Add(model);
                }
                // The whole table goes to DeleteAddTran in one call under the header's BXH.
                BLLInstance.CreateOD_ZZ_Ygzsffx().DeleteAddTran(bsymodel.BXH, modelList);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-附表6-保存数据");
            }
        }

        /// <summary>
        /// Saves the consolidated taxpayer allocation table. Head-office figures from sheet row 4
        /// become one OD_ZZ_Hznsqyfpb1 model. Branch rows, plus a totals row, become
        /// OD_ZZ_Hznsqyfpb2 models.
        /// </summary>
        private void Save_Hznsqyfpb(SheetView sv)
        {
            int xmid = (int)sv.Tag;

            string sssq = GetSq();
            // Both the lookup and the read-back use the literal form number 118, while the new
            // header's BDH and SFGSJY come from xmid.
            OD_BB_BSY bsymodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 118, sssq);
            if (bsymodel == null)
            {
                bsymodel = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = xmid,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xmid)
                };

                BLLInstance.CreateOD_BB_BSY().Add(bsymodel);
                bsymodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 118, sssq);
            }
            if (bsymodel != null)
            {
                bsymodel.LRSJ = DateTime.Now;
                bsymodel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, xmid);
                BLLInstance.CreateOD_BB_BSY().Update(bsymodel);

                List<OD_ZZ_Hznsqyfpb1> modelList1 = new List<OD_ZZ_Hznsqyfpb1>();
                List<OD_ZZ_Hznsqyfpb2> modelList2 = new List<OD_ZZ_Hznsqyfpb2>();

                // The loop only decides whether the head-office model is built. It builds it once,
                // when row reaches sv.RowCount - 9, so a sheet of 10 or more rows gives one model
                // and a shorter sheet gives none. The model always reads the fixed sheet row 4,
                // whatever the row value.
                for (int row = 1; row < sv.RowCount; row++)
                {
                    if (row == sv.RowCount - 9)
                    {
                        OD_ZZ_Hznsqyfpb1 model = new OD_ZZ_Hznsqyfpb1()
                        {
                            BXH = bsymodel.BXH,
                            LC = 1,
                            ZJGNSRSBH = sv.Cells[4, 0].Text,
                            YBTSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 1].Text),
                            ZFJGXSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 2].Text),
                            ZJGGDYJBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 3].Text),
                            ZJGYBHWJLWXSSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 4].Text),
                            ZJGYBHWJLWJZJTXSSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 5].Text),
                            ZJGYSFWXSSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 6].Text),
                            ZJGYSFWJZJTXSSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 7].Text),
                            ZJGYBHWJLWFPBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 8].Text),
                            ZJGYBHWJLWJZJTFPBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 9].Text),
                            ZJGYSFWFPBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 10].Text),
                            ZJGYSFWJZJTFPBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 11].Text),
                            ZJGYBHWJLWFPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 12].Text),
                            ZJGYBHWJLWJZJTFPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 13].Text),
                            ZJGYSFWFPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 14].Text),
                            ZJGYSFWJZJTFPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[4, 15].Text)
                        };
                        fpSpread1.StopCellEditing();
                        modelList1.Add(model);
                    }
                }

                // Branch rows start at sheet row 7. For example, 12 rows give sumRow 3, so sheet
                // rows 7, 8 and 9 are read as LC 1, 2 and 3.
                for (int row = 1; row <= sv.RowCount - 9; row++)
                {
                    OD_ZZ_Hznsqyfpb2 model = new OD_ZZ_Hznsqyfpb2()
                    {
                        BXH = bsymodel.BXH,
                        LC = row,
                        FZJGNSRSBH = sv.Cells[row + 6, 1].Text,
                        FZJGMC = sv.Cells[row + 6, 2].Text.ToString(),
                        FZJGYBHWJLWXSSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 4].Text),
                        FZJGYBHWJLWJZJTXSSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 5].Text),
                        FZJGYSFWXSSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 6].Text),
                        FZJGYSFWJZJTXSSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 7].Text),
                        FZJGYBHWJLWFPBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 8].Text),
                        FZJGYBHWJLWJZJTFPBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 9].Text),
                        FZJGYSFWFPBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 10].Text),
                        FZJGYSFWJZJTFPBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 11].Text),
                        FZJGYBHWJLWFPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 12].Text),
                        FZJGYBHWJLWJZJTFPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 13].Text),
                        FZJGYSFWFPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 14].Text),
                        FZJGYSFWJZJTFPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[row + 6, 15].Text)
                    };
                    modelList2.Add(model);
                }

                // The totals row sits directly below the last branch row, at sheet row sumRow + 7,
                // which is RowCount - 2. It is stored after the branches with LC sumRow + 1, so 12
                // rows give LC 4.
                int sumRow = sv.RowCount - 9;
                // The totals model sets both text fields to "0" and reads only the sales columns 4
                // to 7 and the amount columns 12 to 15. Its four ratio fields keep the model's
                // default values.
                OD_ZZ_Hznsqyfpb2 sumModel = new OD_ZZ_Hznsqyfpb2()
                {
                    BXH = bsymodel.BXH,
                    LC = sumRow + 1,
                    FZJGNSRSBH = "0",
                    FZJGMC = "0",
                    FZJGYBHWJLWXSSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[sumRow + 7, 4].Text),
                    FZJGYBHWJLWJZJTXSSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[sumRow + 7, 5].Text),
                    FZJGYSFWXSSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[sumRow + 7, 6].Text),
                    FZJGYSFWJZJTXSSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[sumRow + 7, 7].Text),
                    FZJGYBHWJLWFPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[sumRow + 7, 12].Text),
                    FZJGYBHWJLWJZJTFPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[sumRow + 7, 13].Text),
                    FZJGYSFWFPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[sumRow + 7, 14].Text),
                    FZJGYSFWJZJTFPSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[sumRow + 7, 15].Text)
                };
                modelList2.Add(sumModel);
                // The head-office list is saved before the branch list, each with its own
                // DeleteAddTran call under the same BXH. If the head-office list is empty, an
                // empty list is still passed on.
                BLLInstance.CreateOD_ZZ_Hznsqyfpb1().DeleteAddTran(bsymodel.BXH, modelList1);
                BLLInstance.CreateOD_ZZ_Hznsqyfpb2().DeleteAddTran(bsymodel.BXH, modelList2);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("汇总纳税企业增值税分配表-保存数据");
            }
        }
        #endregion
    }
}
