/*
 * Saves four of the form's sheets, G107000 to G110000, to the database, with one private method
 * per sheet that takes the SheetView to read. Each method first looks up the header record by
 * taxpayer number, report code and year, and adds and re-reads it when it is missing. It then
 * refreshes the header's SFGSJY value from the sheet's formula setting and reads fixed or computed
 * row ranges, cell by cell, into lists of detail models. Each list goes with the header's BXH to a
 * DeleteAddTran call. The methods share fpSpread1, pubXMLFileLst and the helpers that find where a
 * sheet's sections start, and each ends by writing an operation log entry.
 */
#region
using System;

using System.Collections.Generic;







using System.Windows.Forms;


using System.Xml.Xsl;

using FarPoint.Win.Spread;

using Pelbevio.eTax.Common.Interface;

using Pelbevio.eTax.Common.Model;

using Pelbevio.eTax.OnlineDeclare.ClassLib;

using Pelbevio.eTax.OnlineDeclare.Model;

using Pelbevio.eTax.TaxService.Model;
#endregion

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_GL : Form, IFormState, IOD_SB_DeclareState
    {
        #region 保存数据(具体保存数据及其报表数据)

        /// <summary>
        /// Saves the G107000 sheet in two sections. Rows from sheet row 4 through the row returned
        /// by GetG107000StartLJ go to the _1 table, and the rows after it, to the end of the sheet,
        /// go to the _2 table. Unlike the other three methods, it also refreshes LRSJ on an
        /// existing header.
        /// </summary>
        private void SaveG107000(SheetView sheet)
        {
            
            // The sheet's Tag must hold a boxed int, because it is the index passed to
            // Get_FormulaEn with pubXMLFileLst. A sheet whose Tag is not an int throws here,
            // before anything is saved.
            int sheetIndex = (int)sheet.Tag;
            string sSSSQ = OD_SB_Date.YearString;
            // The header is keyed by taxpayer number, report code 8010 and the year string, and
            // its BXH later ties every detail row to it.
            OD_BB_BSY m_Model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8010, sSSSQ);
            if (m_Model == null)
            {
                // Only reached on the first save for this taxpayer, code and year, and QSSJ and
                // JZSJ start empty.
                OD_BB_BSY insertModel = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,   //纳税人识别号
                    BDH = 8010,   //报表代号
                    SSSQ = sSSSQ,
                    LRSJ = DateTime.Now,   //录入时间
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetIndex)
                };

                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(insertModel);

                //抓取之前要重新查询一次,不然会，会出现主键不能为空的错误
                m_Model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8010, sSSSQ);
            }

            // If the header still cannot be read back, no detail rows are built or stored, but the
            // log entry at the end of the method is still written.
            if (m_Model != null)
            {
                // On an existing header this refreshes the entry time and the formula value, and
                // on a just-inserted one it repeats the values set at insert.
                m_Model.LRSJ = DateTime.Now;
                m_Model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetIndex);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(m_Model);

                List<OD_GL_G107000_1> m_ModelLst = new List<OD_GL_G107000_1>();
                List<OD_GL_G107000_2> m_ModelLst_1 = new List<OD_GL_G107000_2>();

                // The row index returned here is the boundary between the two sections: the first
                // loop reads up to and including it, and the second starts one row after it.
                int iSartLJ = GetG107000StartLJ();

                // Reads sheet rows 4 through iSartLJ and numbers them from LC 1. For example,
                // iSartLJ = 10 gives i = 0..6, rows 4..10 and LC 1..7, while an iSartLJ of 3 or
                // less yields no rows. Columns 2 and 3 are kept as trimmed text, and columns 4 to
                // 8 go through GetDecimalFromCellText.
                for (int i = 0; i < iSartLJ - 3; i++)
                {
                    OD_GL_G107000_1 m_mOD_GL_G107000_1 = new OD_GL_G107000_1();
                    m_mOD_GL_G107000_1.BXH = m_Model.BXH;
                    m_mOD_GL_G107000_1.LC = i + 1;
                    m_mOD_GL_G107000_1.GLFMC = sheet.Cells[i + 4, 2].Text.Trim();
                    m_mOD_GL_G107000_1.GLJYNR = sheet.Cells[i + 4, 3].Text.Trim();
                    m_mOD_GL_G107000_1.JDJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 4].Text);
                    m_mOD_GL_G107000_1.BNSJZYTS = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 5].Text);
                    m_mOD_GL_G107000_1.JWGLJYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 6].Text);
                    m_mOD_GL_G107000_1.JNGLJYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 7].Text);
                    m_mOD_GL_G107000_1.NDPJGNZQTZJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 4, 8].Text);
                    fpSpread1.StopCellEditing();
                    m_ModelLst.Add(m_mOD_GL_G107000_1);
                }

                // Starts at i = 1 so the boundary row itself is skipped, and LC restarts at 1. For
                // example, 20 rows and iSartLJ = 10 give i = 1..9, rows 11..19 and LC 1..9, and
                // every row is added even if all its cells are blank.
                for (int i = 1; i < sheet.Rows.Count - iSartLJ; i++)
                {
                    OD_GL_G107000_2 m_mOD_GL_G107000_1 = new OD_GL_G107000_2();
                    m_mOD_GL_G107000_1.BXH = m_Model.BXH;
                    m_mOD_GL_G107000_1.LC = i;
                    m_mOD_GL_G107000_1.GLFMC = sheet.Cells[iSartLJ + i, 2].Text.Trim();
                    m_mOD_GL_G107000_1.GLJYNR = sheet.Cells[iSartLJ + i, 3].Text.Trim();
                    m_mOD_GL_G107000_1.JDJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + iSartLJ, 4].Text);
                    m_mOD_GL_G107000_1.BNSJZYTS = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + iSartLJ, 5].Text);
                    m_mOD_GL_G107000_1.JWGLJYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + iSartLJ, 6].Text);
                    m_mOD_GL_G107000_1.JNGLJYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + iSartLJ, 7].Text);
                    m_mOD_GL_G107000_1.NDPJGNZQTZJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + iSartLJ, 8].Text);
                    fpSpread1.StopCellEditing();

                    m_ModelLst_1.Add(m_mOD_GL_G107000_1);
                }

                // Each detail list goes to its own table in a separate call, both keyed by the
                // header's BXH, and both calls run even when a list is empty.
                BLLFactory.BLLInstance.CreateOD_GL_G107000_1().DeleteAddTran(m_Model.BXH, m_ModelLst);
                BLLFactory.BLLInstance.CreateOD_GL_G107000_2().DeleteAddTran(m_Model.BXH, m_ModelLst_1);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-一般纳税人-减免税申报明细表-保存数据");

            }
            // Written on every call, whether or not a header was obtained.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联关系表-G107000融通资金表-保存操作");
        }

        /// <summary>
        /// Saves the G108000 sheet under report code 8011 as a fixed block of 30 rows, sheet rows 5
        /// to 34, into one detail table. LRSJ on an existing header is left unchanged here.
        /// </summary>
        private void SaveG108000(SheetView sheet)
        {
            
            int sheetIndex = (int)sheet.Tag;
            string sSSSQ = OD_SB_Date.YearString;
            OD_BB_BSY m_Model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8011, sSSSQ);
            if (m_Model == null)
            {
                OD_BB_BSY insertModel = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,   //纳税人识别号
                    BDH = 8011,   //报表代号
                    SSSQ = sSSSQ,
                    LRSJ = DateTime.Now,   //录入时间
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetIndex)
                };

                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(insertModel);

                //抓取之前要重新查询一次,不然会，会出现主键不能为空的错误
                m_Model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8011, sSSSQ);
            }

            if (m_Model != null)
            {
                m_Model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetIndex);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(m_Model);

                List<OD_GL_G108000> m_ModelLst = new List<OD_GL_G108000>();
                for (int i = 0; i < 30; i++)
                {
                    OD_GL_G108000 m_mOD_GL_G108000 = new OD_GL_G108000();
                    // For i = 6, 13, 21 and 28 (sheet rows 11, 18, 26 and 33), and in the next
                    // branch for i = 14 and 29 (rows 19 and 34), only the amount in column 4 and
                    // the value in column 5 are read. GLFMC and GLJYNR stay unset for those rows.
                    if (i == 6 || i==13 || i ==21 || i==28)
                    {
                        m_mOD_GL_G108000 = new OD_GL_G108000
                       {
                           LC = i +1,
                           BXH = m_Model.BXH,
                           JYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                           BL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim())
                       };
                    }
                    else if (i ==14 || i == 29)
                    {
                        m_mOD_GL_G108000 = new OD_GL_G108000
                        {
                            LC = i + 1,
                            BXH = m_Model.BXH,
                            JYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim())
                        };
                    }
                    else
                    {
                        // Every other row also keeps the trimmed text of columns 2 and 3; for
                        // example, i = 0 reads row 5 and is stored as LC 1.
                        m_mOD_GL_G108000 = new OD_GL_G108000
                        {
                            LC = i + 1,
                            BXH = m_Model.BXH,
                            GLFMC = sheet.Cells[i + 5, 2].Text.Trim(),
                            GLJYNR = sheet.Cells[i + 5, 3].Text.Trim(),
                            JYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                            BL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim())
                        };
                    }
                    
                    m_ModelLst.Add(m_mOD_GL_G108000);
                }
                // Called once, after all 30 rows have been read.
                fpSpread1.StopCellEditing();
                // The list always holds exactly 30 rows, LC 1 to 30, whatever the sheet contains.
                BLLFactory.BLLInstance.CreateOD_GL_G108000().DeleteAddTran(m_Model.BXH, m_ModelLst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联关系表-G108000关联劳务表-保存操作");
        }

        /// <summary>
        /// Saves the G109000 sheet under report code 8012 into three detail tables from fixed
        /// positions: a 13-row block, one single row and a 5-row block.
        /// </summary>
        private void SaveG109000(SheetView sheet)
        {
         
            int sheetIndex = (int)sheet.Tag;
            string sSSSQ = OD_SB_Date.YearString;
            OD_BB_BSY m_Model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8012, sSSSQ);
            if (m_Model == null)
            {
                OD_BB_BSY insertModel = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,   //纳税人识别号
                    BDH = 8012,   //报表代号
                    SSSQ = sSSSQ,
                    LRSJ = DateTime.Now,   //录入时间
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetIndex)
                };

                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(insertModel);

                //抓取之前要重新查询一次,不然会，会出现主键不能为空的错误
                m_Model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8012, sSSSQ);
            }

            if (m_Model != null)
            {
                m_Model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetIndex);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(m_Model);

                List<OD_GL_G109000_1> m_ModelLst = new List<OD_GL_G109000_1>();
                List<OD_GL_G109000_2> m_ModelLst_1 = new List<OD_GL_G109000_2>();
                List<OD_GL_G109000_3> m_ModelLst_2 = new List<OD_GL_G109000_3>();
                // Sheet rows 5 to 17, columns 2 to 5, become LC 1 to 13, and all four values are
                // parsed as decimals.
                for (int i = 0; i < 13; i++)
                {
                    OD_GL_G109000_1 m_mOD_GL_G109000 = new OD_GL_G109000_1();
                    m_mOD_GL_G109000 = new OD_GL_G109000_1
                    {
                        LC = i + 1,
                        BXH = m_Model.BXH,
                        SYZQYJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 2].Text.Trim()),
                        SSZBJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 3].Text.Trim()),
                        ZBGJJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 4].Text.Trim()),
                        PJQYTZJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 5].Text.Trim())
                    };
                    m_ModelLst.Add(m_mOD_GL_G109000);
                }

                // A single record, always LC 1, built from columns 0 to 4 of row 22.
                OD_GL_G109000_2 m_mOD_GL_G109001 = new OD_GL_G109000_2();
                m_mOD_GL_G109001 = new OD_GL_G109000_2
                {
                    LC = 1,
                    BXH = m_Model.BXH,
                    GXHLJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[22, 0].Text.Trim()),
                    JWGNFGD = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[22, 1].Text.Trim()),
                    JWFGNFGD = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[22, 2].Text.Trim()),
                    JNGNFGD = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[22, 3].Text.Trim()),
                    JNFGNFGD = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[22, 4].Text.Trim())
                };

                m_ModelLst_1.Add(m_mOD_GL_G109001);

                // Rows 25 to 29 become LC 1 to 5: columns 1 and 2 are stored as text and column 4
                // as a decimal.
                for (int i = 0; i < 5; i++)
                {
                    OD_GL_G109000_3 m_mOD_GL_G109002 = new OD_GL_G109000_3();
                    m_mOD_GL_G109002 = new OD_GL_G109000_3
                    {
                        LC = i + 1,
                        BXH = m_Model.BXH,
                        GDMC = sheet.Cells[25+i, 1].Text.Trim(),
                        GDLX=sheet.Cells[25+i,2].Text.Trim(),
                        GJ = sheet.Cells[25 + i, 3].Text.Trim()+" "+ BLLFactory.BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sheet.Cells[25+i,3].Text).gjdm ,
                        GXHLJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[25+i,4].Text.Trim())
                    };
                    m_ModelLst_2.Add(m_mOD_GL_G109002);
                }
                fpSpread1.StopCellEditing();
                // The three tables are written in sequence with the same BXH, each in its own
                // call.
                BLLFactory.BLLInstance.CreateOD_GL_G109000_1().DeleteAddTran(m_Model.BXH, m_ModelLst);
                BLLFactory.BLLInstance.CreateOD_GL_G109000_2().DeleteAddTran(m_Model.BXH, m_ModelLst_1);
                BLLFactory.BLLInstance.CreateOD_GL_G109000_3().DeleteAddTran(m_Model.BXH, m_ModelLst_2);

            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联关系表-G109000权益性投资表-保存操作");
        }

        /// <summary>
        /// Saves the G110000 sheet under report code 8013 in three parts. The first section ends
        /// where GetG110000rowStartLJ says, the second ends where GetG110000_300rowStartLJ says the
        /// next section begins, and one summary record is read from the sheet's last row.
        /// </summary>
        private void SaveG110000(SheetView sheet)
        {
         
            int sheetIndex = (int)sheet.Tag;
            string sSSSQ = OD_SB_Date.YearString;
            OD_BB_BSY m_Model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8013, sSSSQ);
            if (m_Model == null)
            {
                OD_BB_BSY insertModel = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,   //纳税人识别号
                    BDH = 8013,   //报表代号
                    SSSQ = sSSSQ,
                    LRSJ = DateTime.Now,   //录入时间
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetIndex)
                };

                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(insertModel);

                //抓取之前要重新查询一次,不然会，会出现主键不能为空的错误
                m_Model = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8013, sSSSQ);
            }

            if (m_Model != null)
            {
                m_Model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, sheetIndex);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(m_Model);

                List<OD_GL_G110000_1> m_ModelLst = new List<OD_GL_G110000_1>();
                List<OD_GL_G110000_2> m_ModelLst_1 = new List<OD_GL_G110000_2>();
                List<OD_GL_G110000_3> m_ModelLst_2 = new List<OD_GL_G110000_3>();

                int iSartLJ = GetG110000rowStartLJ();//签订协议表起始位置
                int iSartR300 = GetG110000_300rowStartLJ();//300行起始位置
                // Reads rows 5 to iSartLJ - 1; for example, iSartLJ = 12 gives i = 0..6, rows
                // 5..11 and LC 1..7. Columns 2, 9 and 12 are not read, and the three date columns
                // go through GetDatetimeFromCellText.
                for (int i = 0; i < iSartLJ - 5; i++)
                {
                    OD_GL_G110000_1 m_mOD_GL_G110000_1 = new OD_GL_G110000_1();
                    m_mOD_GL_G110000_1.BXH = m_Model.BXH;
                    m_mOD_GL_G110000_1.LC = i + 1;
                    m_mOD_GL_G110000_1.XYXH = sheet.Cells[i + 5, 0].Text.Trim();
                    m_mOD_GL_G110000_1.CBFTXYMC = sheet.Cells[i + 5, 1].Text.Trim();
                    m_mOD_GL_G110000_1.XYSJNR = sheet.Cells[i + 5, 3].Text.Trim();
                    m_mOD_GL_G110000_1.QDRQ = OD_DataConvert.GetDatetimeFromCellText(sheet.Cells[i + 5, 4].Text);
                    m_mOD_GL_G110000_1.XYQXQSRQ = OD_DataConvert.GetDatetimeFromCellText(sheet.Cells[i + 5, 5].Text);
                    m_mOD_GL_G110000_1.XYQXJZRQ = OD_DataConvert.GetDatetimeFromCellText(sheet.Cells[i + 5, 6].Text);
                    // Columns 7, 10 and 13 are each saved as the trimmed cell text, a space, and
                    // the HBSZ_DM returned by CreateOD_BB_DM_HBDM().GetModelMC for the untrimmed
                    // text, so each row runs three lookups.
                    m_mOD_GL_G110000_1.BNDYQSYZEBZ = sheet.Cells[i + 5, 7].Text.Trim() + " " +BLLFactory.BLLInstance.CreateOD_BB_DM_HBDM().GetModelMC(sheet.Cells[i + 5, 7].Text).HBSZ_DM;
                    m_mOD_GL_G110000_1.BNDYQSYZEJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 8].Text);
                    m_mOD_GL_G110000_1.BNDSJFSCBZEBZ = sheet.Cells[i + 5, 10].Text.Trim() + " " + BLLFactory.BLLInstance.CreateOD_BB_DM_HBDM().GetModelMC(sheet.Cells[i + 5, 10].Text).HBSZ_DM;
                    m_mOD_GL_G110000_1.BNDSJFSCBZEJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 11].Text);
                    m_mOD_GL_G110000_1.BNDSJSYZEBZ = sheet.Cells[i + 5, 13].Text.Trim() + " " + BLLFactory.BLLInstance.CreateOD_BB_DM_HBDM().GetModelMC(sheet.Cells[i + 5, 13].Text).HBSZ_DM;
                    m_mOD_GL_G110000_1.BNDSJSYZEJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 5, 14].Text);
                    m_ModelLst.Add(m_mOD_GL_G110000_1);
                }

                // Covers rows iSartLJ + 4 through iSartR300 - 1, so rows iSartLJ to iSartLJ + 3
                // are not read. For example, iSartLJ = 12 and iSartR300 = 25 give i = 1..9, rows
                // 16..24 and LC 1..9, and no rows are saved when iSartR300 is at most iSartLJ + 4.
                for (int i = 1; i <= iSartR300-iSartLJ-4; i++)
                {
                    OD_GL_G110000_2 m_mOD_GL_G110000_1 = new OD_GL_G110000_2();
                    m_mOD_GL_G110000_1.BXH = m_Model.BXH;
                    m_mOD_GL_G110000_1.LC = i;
                    // A cell whose text contains "--" anywhere is skipped, so that field keeps its
                    // default value instead of being parsed. Each of columns 1 to 15 is checked on
                    // its own.
                    if (!sheet.Cells[i + iSartLJ + 3, 1].Text.Contains("--"))
                    {
                        m_mOD_GL_G110000_1.CBFTXYMC = sheet.Cells[i + iSartLJ + 3, 1].Text.Trim();
                    }
                    if (!sheet.Cells[i + iSartLJ + 3, 2].Text.Contains("--"))
                    {
                        m_mOD_GL_G110000_1.XYGFCYMC = sheet.Cells[i + iSartLJ + 3, 2].Text.Trim();
                    }
                    if (!sheet.Cells[i + iSartLJ + 3, 3].Text.Contains("--"))
                    {
                        // GJ joins the trimmed text with the gjdm from the country lookup, in the
                        // same way as the G109000 five-row block.
                        m_mOD_GL_G110000_1.GJ = sheet.Cells[i + iSartLJ + 3, 3].Text.Trim() + " " + BLLFactory.BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sheet.Cells[i + iSartLJ + 3, 3].Text).gjdm;
                    }
                    if (!sheet.Cells[i + iSartLJ + 3, 4].Text.Contains("--"))
                    {
                        m_mOD_GL_G110000_1.GLGXLX = sheet.Cells[i + iSartLJ + 3, 4].Text.Trim();
                    }
                    if (!sheet.Cells[i + iSartLJ + 3, 5].Text.Contains("--"))
                    {
                        m_mOD_GL_G110000_1.CYXYQSRQ = OD_DataConvert.GetDatetimeFromCellText(sheet.Cells[i + iSartLJ + 3, 5].Text);
                    }
                    if (!sheet.Cells[i + iSartLJ + 3, 6].Text.Contains("--")) {
                        m_mOD_GL_G110000_1.CYXYJZRQ = OD_DataConvert.GetDatetimeFromCellText(sheet.Cells[i + iSartLJ + 3, 6].Text);
                    }

                    if (!sheet.Cells[i + iSartLJ + 3, 7].Text.Contains("--"))
                    {
                        m_mOD_GL_G110000_1.BNDSJFTCBJEBZ = sheet.Cells[i + iSartLJ + 3, 7].Text.Trim() + " " + BLLFactory.BLLInstance.CreateOD_BB_DM_HBDM().GetModelMC(sheet.Cells[i + iSartLJ + 3, 7].Text).HBSZ_DM;
                    }
                    if (!sheet.Cells[i + iSartLJ + 3, 8].Text.Contains("--"))
                    {
                        m_mOD_GL_G110000_1.BNDSJFTCBJEJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + iSartLJ + 3, 8].Text);
                    }
                    if (!sheet.Cells[i + iSartLJ + 3, 9].Text.Contains("--"))
                    {
                        m_mOD_GL_G110000_1.BNDSJFTCBJERMBJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + iSartLJ + 3, 9].Text);

                    }
                    if (!sheet.Cells[i + iSartLJ + 3, 10].Text.Contains("--"))
                    {
                        m_mOD_GL_G110000_1.BNDJRZFJEBZ = sheet.Cells[i + iSartLJ + 3, 10].Text.Trim() + " " + BLLFactory.BLLInstance.CreateOD_BB_DM_HBDM().GetModelMC(sheet.Cells[i + iSartLJ + 3, 10].Text).HBSZ_DM;
                    }
                    if (!sheet.Cells[i + iSartLJ + 3, 11].Text.Contains("--"))
                    {
                        m_mOD_GL_G110000_1.BNDJRZFJEJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + iSartLJ + 3, 11].Text);
                    }
                    if (!sheet.Cells[i + iSartLJ + 3, 12].Text.Contains("--"))
                    {
                        m_mOD_GL_G110000_1.BNDJRZFJEEMBJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + iSartLJ + 3, 12].Text);
                    }
                    if (!sheet.Cells[i + iSartLJ + 3, 13].Text.Contains("--"))
                    {
                        m_mOD_GL_G110000_1.BNDTCBCJEBZ = sheet.Cells[i + iSartLJ + 3, 13].Text.Trim() + " " + BLLFactory.BLLInstance.CreateOD_BB_DM_HBDM().GetModelMC(sheet.Cells[i + iSartLJ + 3, 13].Text).HBSZ_DM;
                    }
                    if (!sheet.Cells[i + iSartLJ + 3, 14].Text.Contains("--"))
                    {
                        m_mOD_GL_G110000_1.BNDTCBCJEJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + iSartLJ + 3, 14].Text);
                    }
                    if (!sheet.Cells[i + iSartLJ + 3, 15].Text.Contains("--"))
                    {
                        m_mOD_GL_G110000_1.BNDTCBCJERMBJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + iSartLJ + 3, 15].Text);
                    }
                    m_ModelLst_1.Add(m_mOD_GL_G110000_1);
                }

           
                // The summary part is one record, always LC 1, read from the sheet's last row
                // rather than from iSartR300.
                int LC = 0;
                OD_GL_G110000_3 m_mOD_GL_G110000_2 = new OD_GL_G110000_3();
                m_mOD_GL_G110000_2.LC = LC + 1;
                m_mOD_GL_G110000_2.BXH = m_Model.BXH;
                // Column 0 of the last row becomes BNDCZFXYCYFSYXYCG300, which is set to -1 for a
                // null value, a value whose text is "-1", or a value that cannot be unboxed as
                // int. For example, a boxed int 2 is stored as 2, but a boxed double 2.0 makes the
                // (int) cast throw InvalidCastException, and the catch turns that into -1.
                if (sheet.Cells[sheet.RowCount-1,0].Value != null) {
                   try {
                        if (sheet.Cells[sheet.RowCount - 1, 0].Value.ToString() != "-1")
                        {
                            m_mOD_GL_G110000_2.BNDCZFXYCYFSYXYCG300 = (int)sheet.Cells[sheet.RowCount - 1, 0].Value;
                        }
                        else {
                            m_mOD_GL_G110000_2.BNDCZFXYCYFSYXYCG300 = -1;
                        }
                   }
                   catch {
                       m_mOD_GL_G110000_2.BNDCZFXYCYFSYXYCG300 = -1;
                   }
                }
                else
                {
                    m_mOD_GL_G110000_2.BNDCZFXYCYFSYXYCG300 = -1;
                }

                // Column 7 of the last row is read into CBFTXYBGZZQK400 by the same rules: null,
                // "-1" or a value that is not a boxed int all give -1.
                if (sheet.Cells[sheet.RowCount - 1, 7].Value != null)
                {
                    try
                    {
                        if (sheet.Cells[sheet.RowCount - 1, 7].Value.ToString() != "-1")
                        {
                            m_mOD_GL_G110000_2.CBFTXYBGZZQK400 = (int)sheet.Cells[sheet.RowCount - 1, 7].Value;
                        }
                        else {
                            m_mOD_GL_G110000_2.CBFTXYBGZZQK400 = -1;
                        }
                    }
                    catch {
                        m_mOD_GL_G110000_2.CBFTXYBGZZQK400 = -1;
                    }
                }
                else
                {
                    m_mOD_GL_G110000_2.CBFTXYBGZZQK400 = -1;
                }

                // The two FJSM fields come from columns 4 and 12 of the same last row, as trimmed
                // text.
                m_mOD_GL_G110000_2.FJSM300 = sheet.Cells[sheet.RowCount - 1, 4].Text.Trim();
                m_mOD_GL_G110000_2.FJSM400 = sheet.Cells[sheet.RowCount - 1, 12].Text.Trim();
                
                m_ModelLst_2.Add(m_mOD_GL_G110000_2);
                fpSpread1.StopCellEditing();
                // All three lists go to their tables with the header's BXH, and the summary list
                // always holds exactly one record.
                BLLFactory.BLLInstance.CreateOD_GL_G110000_1().DeleteAddTran(m_Model.BXH, m_ModelLst);
                BLLFactory.BLLInstance.CreateOD_GL_G110000_2().DeleteAddTran(m_Model.BXH, m_ModelLst_1);
                BLLFactory.BLLInstance.CreateOD_GL_G110000_3().DeleteAddTran(m_Model.BXH, m_ModelLst_2);

            }
            // Logged on every call, even when no header was obtained.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联关系表-G110000成本分摊协议表-保存操作");
        }
        #endregion 保存数据(具体保存数据及其报表数据)
    }
}
