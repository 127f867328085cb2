/*
 * Saves the sheets of the monthly/quarterly enterprise income tax return (A class) from the
 * FarPoint spread into the database. Each Save method follows the same path: it reads or creates
 * an OD_BB_BSY header row keyed by the company's NSRSBH, a fixed BDH number and the period in
 * pubSQ. It then refreshes the header's LRSJ and SFGSJY, builds one detail model per sheet row and
 * hands the list to the matching BLL's DeleteAddTran under the header's BXH. Finally it writes an
 * operation log entry. The period and the formula data come from the form-level fields pubSQ and
 * pubXMLFileLst.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_YJYQ : Form, IFormState
    , IOD_SB_DeclareState
    , IFinalGetData
    {
        /// <summary>
        /// Saves the branch allocation sheet under header BDH 513, one OD_SD_FZJG_YJ_FPB per branch
        /// row plus a final total row.
        /// </summary>
        private void SaveSheet4(SheetView sheet)
        {
            // Sheet.Tag must hold a boxed int; any other value makes this unboxing cast throw
            // before anything is saved.
            int fpid = (int)sheet.Tag;
            string sqbegin = pubSQ;

            #region 插入主表
            // Get-or-create: an existing header for this company, form number 513 and period is
            // reused, so saving twice updates rather than duplicates.
            OD_BB_BSY modelBB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 513, sqbegin);
            if (modelBB == null)
            {
                // JZSJ and QSSJ are stored as empty strings; SFGSJY is filled here and set again
                // below, so new and existing headers end with the same value.
                modelBB = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 513,
                    SSSQ = sqbegin,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, fpid)
                };
                BLLInstance.CreateOD_BB_BSY().Add(modelBB);
                // The header is read back after Add so that the BXH used for the detail rows comes
                // from the stored record.
                modelBB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 513, sqbegin);
            }
            // If the header still cannot be read, the method returns without saving details or
            // logging.
            if (modelBB != null)
            {
                modelBB.LRSJ = DateTime.Now;
                modelBB.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, fpid);
                BLLInstance.CreateOD_BB_BSY().Update(modelBB);
                #endregion

                // The main office values in row 4 (columns 0, 2, 4, 8, 10) and the name in row 2
                // column 1 are copied into every detail row.
                List<OD_SD_FZJG_YJ_FPB> modelFB = new List<OD_SD_FZJG_YJ_FPB>();
                // Branch rows start at sheet row 7 (i + 6), and the last i is taken as the total
                // row. With RowCount 15, i runs 1..5 over sheet rows 7..11, and row 11 is the
                // total.
                for (int i = 1; i <= (sheet.RowCount - 10); i++)
                {
                    OD_SD_FZJG_YJ_FPB modelSub = null;
                    // Both branches read the same cells and set the same fields; the else branch
                    // handles the total row.
                    if (i != sheet.RowCount - 10)
                    {
                        modelSub = new OD_SD_FZJG_YJ_FPB()
                        {
                            BXH = modelBB.BXH,
                            LC = i,
                            ZJGNSRSBH = sheet.Cells[4, 0].Text,
                            ZJGNSRMC = sheet.Cells[2, 1].Text,
                            YNSSDE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 2].Text),
                            ZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 4].Text),
                            ZJGCZJZFPSDSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 8].Text),
                            FZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 10].Text),

                            NSRSBH = sheet.Cells[i + 6, 1].Text, //纳税人识别号
                            FZJGMC = sheet.Cells[i + 6, 2].Text,//分支机构名称
                            SRZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 4].Text),  //收入总额
                            GZZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 6].Text), //工资总额
                            ZCZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 8].Text),  //资产总额
                            FPBL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 10].Text),  //分配比例
                            FPSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 11].Text)  //分摊税额
                        };
                        // Ends any in-cell edit on fpSpread1 each time a row model is built.
                        fpSpread1.StopCellEditing();
                        modelFB.Add(modelSub);
                    }
                    else
                    {
                        //合计
                        modelSub = new OD_SD_FZJG_YJ_FPB()
                        {
                            BXH = modelBB.BXH,
                            LC = i,
                            ZJGNSRSBH = sheet.Cells[4, 0].Text,
                            ZJGNSRMC = sheet.Cells[2, 1].Text,
                            NSRSBH = sheet.Cells[i + 6, 1].Text, //纳税人识别号
                            FZJGMC = sheet.Cells[i + 6, 2].Text,//分支机构名称
                            SRZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 4].Text),  //收入总额
                            GZZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 6].Text), //工资总额
                            ZCZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 8].Text),  //资产总额
                            FPBL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 10].Text),  //分配比例
                            FPSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 11].Text),  //分摊税额

                            YNSSDE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 2].Text),
                            ZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 4].Text),
                            ZJGCZJZFPSDSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 8].Text),
                            FZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[4, 10].Text)
                        };
                        fpSpread1.StopCellEditing();
                        modelFB.Add(modelSub);
                    }
                }
                // DeleteAddTran receives the header key and the complete list, so the saved branch
                // rows are those in the list just built.
                BLLInstance.CreateOD_SD_FZJG_YJ_FPB().DeleteAddTran(modelBB.BXH, modelFB);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月报A-月季报分支机构分配表-保存数据");
            }
        }
        /// <summary>
        /// Saves appendix one under header BDH 5101 as 34 fixed lines read from sheet rows 4..37.
        /// </summary>
        private void SaveFB1(SheetView sheet)//附表一《企业所得税月（季）度预缴和年度纳税申报表（A类）》
        {
            // Unlike the other methods, the cell edit is ended here before any cell is read.
            fpSpread1.StopCellEditing();
            int fpid = (int)sheet.Tag;
            string SSSQ = pubSQ;
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5101, SSSQ);
            if (model == null)
            {
                model = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 5101,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, fpid)
                };
                BLLInstance.CreateOD_BB_BSY().Add(model);
                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5101, SSSQ);
            }
            if (model != null)
            {
                model.LRSJ = DateTime.Now;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, fpid);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_SD_YJ_FB1Bzs> modelFB1Lst = new List<OD_SD_YJ_FB1Bzs>();
                for (int i = 1; i <= 34; i++)
                {
                    OD_SD_YJ_FB1Bzs modelSub = new OD_SD_YJ_FB1Bzs();
                    modelSub.BXH = model.BXH;
                    modelSub.LC = i;
                    // Only these lines carry a code/name cell. Column 2 text is copied into both
                    // JmCode and JmName; the other lines leave both unset.
                    if (i == 12 || i == 13 || i == 18 || i == 28 || i == 29 || i == 32 || i == 33 || i == 34)
                    {
                        modelSub.JmCode = sheet.Cells[i + 3, 2].Text;
                        modelSub.JmName = sheet.Cells[i + 3, 2].Text;
                    }
                    // Column 4 holds the current-period amount (BQJE) and column 5 the cumulative
                    // amount (LJJE), each parsed by GetDecimalFromCellText.
                    modelSub.BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 4].Text);
                    modelSub.LJJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 5].Text);
                    modelFB1Lst.Add(modelSub);
                }
                // The 34 lines are written together under the header's BXH.
                BLLInstance.CreateOD_SD_YJ_FB1Bzs().DeleteAddTran(model.BXH, modelFB1Lst);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月报A-附表一-保存数据");
            }
        }
        /// <summary>
        /// Saves appendix two under header BDH 5102. It stores 14 lines of 17 amount columns, plus
        /// two config values read from the same sheet.
        /// </summary>
        private void SaveFB2(SheetView sheet)//附表二《企业所得税月（季）度预缴和年度纳税申报表（A类）》
        {
            int fpid = (int)sheet.Tag;
            string SSSQ = pubSQ;
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5102, SSSQ);
            if (model == null)
            {
                model = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 5102,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, fpid)
                };
                BLLInstance.CreateOD_BB_BSY().Add(model);
                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5102, SSSQ);
            }
            if (model != null)
            {
                model.LRSJ = DateTime.Now;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, fpid);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_SD_YJ_FB2Gdzc> modelFB2Lst = new List<OD_SD_YJ_FB2Gdzc>();
                // Line i maps to sheet row i + 6, so the 14 lines occupy sheet rows 7..20.
                for (int i = 1; i <= 14; i++)
                {
                    // The amount columns run 3..19 in order: three for houses and buildings, three
                    // for machinery, then eleven totals split into current-period and cumulative
                    // groups.
                    OD_SD_YJ_FB2Gdzc modelSub = new OD_SD_YJ_FB2Gdzc()
                    {
                        BXH = model.BXH,
                        LC = i,
                        FWYZ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 3].Text),
                        FWBQZJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 4].Text),
                        FWLJZJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 5].Text),
                        JQYZ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 6].Text),
                        JQBQZJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 7].Text),
                        JQLJZJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 8].Text),
                        HJYZ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 9].Text),
                        HJBQKJZJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 10].Text),
                        HJBQZCZJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 11].Text),
                        HJBQSHJSZJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 12].Text),
                        HJBQNSTZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 13].Text),
                        HJBQJSZJYH = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 14].Text),
                        HJLJKJZJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 15].Text),
                        HJLJZCZJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 16].Text),
                        HJLJSHJSZJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 17].Text),
                        HJLJNSTZE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 18].Text),
                        HJLJJSZJYH = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 6, 19].Text)
                    };
                    fpSpread1.StopCellEditing();
                    modelFB2Lst.Add(modelSub);
                }
                //保存收起提取时间
                OD_SB_Confg modelConfig2 = new OD_SB_Confg();
                modelConfig2.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                // The config entry is keyed by company and this enum name; a new OD_SB_Confg is
                // built on every save.
                modelConfig2.Name = EnumOD_SB_Config.SFQTQSJ_1511240112.ToString();
                // When row 8 column 1 is empty, Value is left unset and the entry is still passed
                // to DeleteAddTran.
                if (!string.IsNullOrEmpty(sheet.Cells[8, 1].Text))
                {
                    String StrTime = sheet.Cells[8, 1].Text.Trim();
                    // Keeps the text after the first space. For "ab 12" IndexOf returns 2, so
                    // Substring(3) gives "12". With no space, IndexOf returns -1 and Substring(0)
                    // keeps the whole text.
                    string strTime = StrTime.Substring(StrTime.IndexOf(" ") + 1);  //从空格之后才为开始时间
                    modelConfig2.Value = strTime;
                }
                BLLInstance.CreateOD_SB_Config().DeleteAddTran(modelConfig2);
                //保存收起提取时间
                OD_SB_Confg modelConfig3 = new OD_SB_Confg();
                modelConfig3.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                modelConfig3.Name = EnumOD_SB_Config.SFSQTQ_1511240122.ToString();
                // This second entry uses the cell's Value rather than its Text. A null Value
                // leaves the config Value unset.
                if (sheet.Cells[15, 1].Value != null)
                    modelConfig3.Value = sheet.Cells[15, 1].Value.ToString();
                // The two config entries are written before the detail lines, each through its own
                // DeleteAddTran call.
                BLLInstance.CreateOD_SB_Config().DeleteAddTran(modelConfig3);

                // The 14 detail lines are saved only after both config writes have been made.
                BLLInstance.CreateOD_SD_YJ_FB2Gdzc().DeleteAddTran(model.BXH, modelFB2Lst);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月报A-附表二-保存数据");
            }
        }
        /// <summary>
        /// Saves appendix three under header BDH 5103 as 30 fixed lines read from sheet rows 4..33.
        /// </summary>
        private void SaveFB3(SheetView sheet)//附表三《企业所得税月（季）度预缴和年度纳税申报表（A类）》
        {
            int fpid = (int)sheet.Tag;
            string SSSQ = pubSQ;
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5103, SSSQ);
            if (model == null)
            {
                model = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 5103,
                    SSSQ = SSSQ,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, fpid)
                };
                BLLInstance.CreateOD_BB_BSY().Add(model);
                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 5103, SSSQ);
            }
            if (model != null)
            {
                model.LRSJ = DateTime.Now;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, fpid);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_SD_YJ_FB3Jm> modelFB3Lst = new List<OD_SD_YJ_FB3Jm>();
                for (int i = 1; i <= 30; i++)
                {
                    OD_SD_YJ_FB3Jm modelSub = new OD_SD_YJ_FB3Jm();
                    modelSub.BXH = model.BXH;
                    modelSub.LC = i;
                    if (i == 29 || i == 30)
                    {
                        modelSub.JmCode = sheet.Cells[i + 3, 2].Text;
                        modelSub.JmName = sheet.Cells[i + 3, 2].Text;

                    }
                    // Amounts are read from columns 3 and 4 here, one column left of appendix
                    // one's layout.
                    modelSub.BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 3].Text);
                    modelSub.LJJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 3, 4].Text);
                    fpSpread1.StopCellEditing();
                    modelFB3Lst.Add(modelSub);
                }
                // The 30 lines replace the appendix's detail data through a single DeleteAddTran
                // call under the header's BXH.
                BLLInstance.CreateOD_SD_YJ_FB3Jm().DeleteAddTran(model.BXH, modelFB3Lst);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月报A-附表三-保存数据");
            }
        }
        /// <summary>
        /// Saves the technology-investment deferred tax filing sheet under header BDH 515, one
        /// OD_SD_YJ_DYNSBAB per data row.
        /// </summary>
        private void SaveDYNSBAB(SheetView sheet)
        {
            int fpid = (int)sheet.Tag;
            string sqbegin = pubSQ;
            // The detail rows and the row count are read from fpSpread1.ActiveSheet. The sheet
            // parameter supplies only the Tag used for fpid.
            FarPoint.Win.Spread.SheetView sheetFB = fpSpread1.ActiveSheet;
            //获取总行数
            int rowCount = sheetFB.RowCount;
            #region 插入主表
            // The header for form number 515 is fetched or created exactly as in the other Save
            // methods.
            OD_BB_BSY modelBB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 515, sqbegin);
            if (modelBB == null)
            {
                modelBB = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 515,
                    SSSQ = sqbegin,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, fpid)
                };
                BLLInstance.CreateOD_BB_BSY().Add(modelBB);
                modelBB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 515, sqbegin);
            }
            if (modelBB != null)
            {
                modelBB.LRSJ = DateTime.Now;
                modelBB.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, fpid);
                BLLInstance.CreateOD_BB_BSY().Update(modelBB);
                #endregion
                #region 细表数据
                List<OD_SD_YJ_DYNSBAB> modelFB = new List<OD_SD_YJ_DYNSBAB>();
                // Data starts at sheet row 5 and the loop runs to the last row. With rowCount 8, i
                // runs 0..2 over rows 5..7. With rowCount below 6 the list is empty.
                for (int i = 0; i <= rowCount - 6; i++)
                {
                    OD_SD_YJ_DYNSBAB modelSub = new OD_SD_YJ_DYNSBAB();
                    modelSub.BXH = modelBB.BXH;
                    modelSub.LC = i + 1;
                    // Columns 1..3 hold the technology name, type and number as plain text.
                    modelSub.TZQYJSCGMC = sheetFB.Cells[i + 5, 1].Text;//技术成果名称
                    modelSub.TZQYJSCGLX = sheetFB.Cells[i + 5, 2].Text;//技术成果类型
                    modelSub.TZQYJSCGBH = sheetFB.Cells[i + 5, 3].Text;//技术成果编号

                    modelSub.TZQYGYJZ = OD_DataConvert.GetDecimalFromCellText(sheetFB.Cells[i + 5, 4].Text.Trim());//投资入股金额
                    modelSub.TZQYJSJC = OD_DataConvert.GetDecimalFromCellText(sheetFB.Cells[i + 5, 5].Text.Trim());//技术使用年限
                    // The parsed date is converted to its string form and then back through
                    // Convert.ToDateTime before being stored.
                    modelSub.TZQYQDGQSJ = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText(sheetFB.Cells[i + 5, 6].Text).ToString());

                    modelSub.TZQYDYSD = OD_DataConvert.GetDecimalFromCellText(sheetFB.Cells[i + 5, 7].Text.Trim());//涉及递延所得税金额
                    // Columns 8..12 hold the investee's name, taxpayer number, tax authority,
                    // related-party flag and a remark, all stored as text.
                    modelSub.BTZQYQYMC = sheetFB.Cells[i + 5, 8].Text;//被投资企业名称
                    modelSub.BTZQYNSRSBH = sheetFB.Cells[i + 5, 9].Text;//被投资企业纳税人识别号
                    modelSub.BTZQYZGSWJG = sheetFB.Cells[i + 5, 10].Text;//被投资企业主管税务机关
                    modelSub.BTZQYSFWGLQY = sheetFB.Cells[i + 5, 11].Text;//被投资企业是否为关联企业
                    modelSub.BZ = sheetFB.Cells[i + 5, 12].Text;//备注

                    fpSpread1.StopCellEditing();
                    modelFB.Add(modelSub);
                }
                #endregion
                // Every row from 5 to the end of the sheet is saved, blank rows included, under
                // the header's BXH.
                BLLInstance.CreateOD_SD_YJ_DYNSBAB().DeleteAddTran(modelBB.BXH, modelFB);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月季报A-技术成果投资入股企业所得税递延纳税备案表-保存数据");
            }
        }
    }
}
