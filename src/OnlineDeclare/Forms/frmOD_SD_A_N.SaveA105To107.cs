/*
 * Each method here copies one sheet of the form's FarPoint spreadsheet into storage for the
 * current declaration year. All six methods follow the same path. They read an int key from the
 * sheet's Tag and find or create the OD_BB_BSY header for PublicInfo.Sys_Comp.NSRSBH, a fixed BDH
 * constant and OD_SB_Date.YearString, refreshing its SFGSJY from FpSOperater.Get_FormulaEn. They
 * then build one model per fixed sheet row and pass the whole list, with the header's BXH, to
 * DeleteAddTran, writing an operation log entry only after that call. The methods differ only in
 * row count, first row, the columns read and how placeholder cells become zero or empty text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.Data.SqlTypes;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Common.Interface;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SD_A_N : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        //保存SDSAN2017_A105090 资产损失税前扣除及纳税调整明细表
        private void SaveSheetSDSAN2017_A105090(SheetView sv)
        {
            // Unboxing to int requires sv.Tag to hold a boxed int; a null or differently typed Tag
            // throws here, before any lookup or save. The key picks the entry in pubXMLFileLst
            // whose Get_FormulaEn result is stored in SFGSJY.
            int pubXMLKey = (int)sv.Tag;
            string sssq = OD_SB_Date.YearString;

            // The header is found by taxpayer, the BDH constant 40000007 and the year text; the
            // re-read after Add must use the same three values to find the record just added.
            OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000007, sssq);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 40000007,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = "",
                    JZSJ = "",
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, pubXMLKey)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(bsy);

                // Re-reads the header after Add so that bsy is the stored record, whose BXH keys
                // every detail row built below.
                bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000007, sssq);
            }
            // If the header is still null after the add and re-read, the method ends without
            // saving any rows or writing the log.
            if (bsy != null)
            {
                // For a header created above this repeats the value set at creation; for an
                // existing header it refreshes SFGSJY from the current sheet before the rows are
                // replaced.
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, pubXMLKey);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(bsy);

                List<OD_SDSAN2017_A105090> modelList = new List<OD_SDSAN2017_A105090>();
                // LC 1 to 29 are read from sheet row index i + 4, so LC 1 is row 5 and LC 29 is
                // row 33. Column 1 holds the item name and columns 2 to 7 hold the six amounts.
                for (int i = 1; i <= 29; i++)
                {
                    OD_SDSAN2017_A105090 md = new OD_SDSAN2017_A105090();
                    int xh = i;
                    md.BXH = bsy.BXH;
                    md.LC = i;
                    md.XMMC = sv.Cells[xh + 4, 1].Text;
                    //资产损失的账载金额
                    if (sv.Cells[xh + 4, 2].Text == "--")
                    {
                        // A cell showing "--" marks an amount that does not apply, so it is stored
                        // as 0 instead of being passed to GetDecimalFromCellText. Columns 3 to 7
                        // below follow the same rule.
                        md.ZCSSDZZJE = 0;
                    }
                    else
                    {
                        md.ZCSSDZZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[xh + 4, 2].Text);
                    }
                    //资产处置收入
                    if (sv.Cells[xh + 4, 3].Text == "--")
                    {
                        md.ZCCZSR = 0;
                    }
                    else
                    {
                        md.ZCCZSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[xh + 4, 3].Text);
                    }
                    //赔偿收入
                    if (sv.Cells[xh + 4, 4].Text == "--")
                    {
                        md.PCSR = 0;
                    }
                    else
                    {
                        md.PCSR = OD_DataConvert.GetDecimalFromCellText(sv.Cells[xh + 4, 4].Text);
                    }
                    //资产计税基础金额
                    if (sv.Cells[xh + 4, 5].Text == "--")
                    {
                        md.ZCJSJC = 0;
                    }
                    else
                    {
                        md.ZCJSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[xh + 4, 5].Text);
                    }
                    //资产损失的税收金额
                    if (sv.Cells[xh + 4, 6].Text == "--")
                    {
                        md.ZCSSDSSJE = 0;
                    }
                    else
                    {
                        md.ZCSSDSSJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[xh + 4, 6].Text);
                    }
                    //纳税调整金额
                    if (sv.Cells[xh + 4, 7].Text == "--")
                    {
                        md.NSTZJE = 0;
                    }
                    else
                    {
                        md.NSTZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[xh + 4, 7].Text);
                    }

                    // Runs once per row, after that row's cells have been read, and ends any edit
                    // still open on fpSpread1.
                    this.fpSpread1.StopCellEditing();

                    modelList.Add(md);
                }

                // All 29 models go to DeleteAddTran in one call with the header's BXH, and only
                // after the loop has read every row.
                BLLFactory.BLLInstance.CreateOD_SDSAN2017_A105090().DeleteAddTran(bsy.BXH, modelList);


                Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                // The log entry is reached only on the path where the header exists and the rows
                // were handed to DeleteAddTran.
                pi.AddOprLog("企业所得税-年报A-2017资产损失税前扣除及纳税调整明细表-保存数据");
            }
        }//保存SDSAN2017_A105090 资产损失税前扣除及纳税调整明细表

        //保存SD_A_N_105100 政策性搬迁纳税调整明细表
        private void SaveSD_A_N_105100(SheetView sv)
        {
            // Same Tag rule as the other save methods: a null or non-int Tag throws before the
            // header lookup.
            int pubXMLKey = (int)sv.Tag;
            string sssq = OD_SB_Date.YearString;

            // Uses BDH 40105100 both for the lookup and for the header created when none exists.
            OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105100, sssq);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 40105100,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = "",
                    JZSJ = "",
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, pubXMLKey)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(bsy);

                // The re-read supplies the stored header whose BXH becomes each row's BXH below.
                bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105100, sssq);
            }
            // A header that is still missing skips the save and the log without any message.
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, pubXMLKey);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(bsy);

                List<OD_SD_A_N_105100> modelList = new List<OD_SD_A_N_105100>();
                // LC 1 to 16 map to row index i + 4, so rows 5 to 20, with columns 2 to 8 feeding
                // the seven amount fields. No "--" check is made, so every cell's text goes
                // straight to GetDecimalFromCellText.
                for (int i = 1; i <= 16; i++)
                {
                    OD_SD_A_N_105100 md = new OD_SD_A_N_105100()
                    {
                        BXH = bsy.BXH,
                        LC = i,
                        YBZZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 2].Text),
                        YBSSJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 3].Text),
                        YBNSTZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 4].Text),
                        TSZZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 5].Text),
                        TSSSJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 6].Text),
                        TSNSJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 7].Text),
                        NSTZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 8].Text)
                    };
                    this.fpSpread1.StopCellEditing();

                    modelList.Add(md);
                }
                // The 16 models are passed together with the header's BXH once every row has been
                // read.
                BLLFactory.BLLInstance.CreateOD_SD_A_N_105100().DeleteAddTran(bsy.BXH, modelList);


                Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                pi.AddOprLog("企业所得税-OD_SD_A_N_105100-政策性搬迁纳税调整明细表");
            }
        }//保存SD_A_N_105100 政策性搬迁纳税调整明细表


        //保存SD_A_N_105110 特殊事项调整项目纳税调整情况说明表
        private void SaveSD_A_N_105110(SheetView sv)
        {
            // The Tag must hold a boxed int; otherwise the unboxing throws before anything is
            // saved.
            int pubXMLKey = (int)sv.Tag;
            string sssq = OD_SB_Date.YearString;

            // Uses BDH 40105110 for the lookup, the creation and the re-read.
            OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105110, sssq);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 40105110,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = "",
                    JZSJ = "",
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, pubXMLKey)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(bsy);

                bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40105110, sssq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, pubXMLKey);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(bsy);

                List<OD_SD_A_N_105110> modelList = new List<OD_SD_A_N_105110>();
                // This sheet starts two rows lower down the index than the others: LC i is read
                // from row i + 2, so LC 1 is row 3 and LC 24 is row 26. Only column 2 is read,
                // into JE, with no placeholder check.
                for (int i = 1; i <= 24; i++)
                {
                    OD_SD_A_N_105110 md = new OD_SD_A_N_105110()
                    {
                        BXH = bsy.BXH,
                        LC = i,
                        JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 2, 2].Text)
                    };
                    this.fpSpread1.StopCellEditing();

                    modelList.Add(md);
                }
                // The 24 models are saved under the header's BXH in one call.
                BLLFactory.BLLInstance.CreateOD_SD_A_N_105110().DeleteAddTran(bsy.BXH, modelList);


                Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                // Written only after the rows have been passed to DeleteAddTran.
                pi.AddOprLog("企业所得税-OD_SD_A_N_105110-政策性搬迁纳税调整明细表");
            }
        }//保存SD_A_N_105110 特殊事项调整项目纳税调整情况说明表

        //保存SDSAN2017_A105120 特殊行业准备金纳税调整明细表
        private void SaveSDSAN2017_A105120(SheetView sv)
        {
            // The Tag must hold a boxed int, or the unboxing throws here.
            int pubXMLKey = (int)sv.Tag;
            string sssq = OD_SB_Date.YearString;

            // Uses BDH 40000008 for the lookup, the creation and the re-read.
            OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000008, sssq);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 40000008,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = "",
                    JZSJ = "",
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, pubXMLKey)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(bsy);

                bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000008, sssq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, pubXMLKey);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(bsy);

                List<OD_SDSAN2017_A105120> modelList = new List<OD_SDSAN2017_A105120>();
                // LC 1 to 43 come from row index i + 4, so rows 5 to 47. Only columns 4, 5 and 6
                // are read, into ZZJE, SSJE and NSTZJE; columns 1 to 3 are not stored.
                for (int i = 1; i <= 43; i++)
                {
                    OD_SDSAN2017_A105120 md = new OD_SDSAN2017_A105120()
                    {
                        BXH = bsy.BXH,
                        LC = i,
                        ZZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 4].Text),
                        SSJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 5].Text),
                        NSTZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 6].Text)
                    };
                    this.fpSpread1.StopCellEditing();

                    modelList.Add(md);
                }
                // The 43 models are passed with the header's BXH after every row has been read.
                BLLFactory.BLLInstance.CreateOD_SDSAN2017_A105120().DeleteAddTran(bsy.BXH, modelList);


                Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                pi.AddOprLog("企业所得税-OD_SDSAN2017_A105120特殊行业准备金纳税调整明细表");
            }

        }//保存SDSAN2017_A105120 特殊行业准备金纳税调整明细表

		//保存SD_A_N_106000 企业所得税弥补亏损明细表
        private void SaveSD_A_N_106000(SheetView sv)
        {
            // The Tag must hold a boxed int, or the unboxing throws here before any lookup.
            int pubXMLKey = (int)sv.Tag;
            string sssq = OD_SB_Date.YearString;

            // Uses BDH 40106000 and stores the rows as OD_SDSAN2019_A106000 models.
            OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40106000, sssq);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 40106000,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = "",
                    JZSJ = "",
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, pubXMLKey)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(bsy);

                bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40106000, sssq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, pubXMLKey);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(bsy);

                List<OD_SDSAN2019_A106000> modelList = new List<OD_SDSAN2019_A106000>();
                // LC 1 to 11 come from row index i + 5, so rows 6 to 16. Column 1 is item text,
                // columns 2 and 7 are stored as text, and the other columns up to 12 are stored as
                // decimals.
                for (int i = 1; i <= 11; i++)
                {
                    OD_SDSAN2019_A106000 md = new OD_SDSAN2019_A106000();
                    md.BXH = bsy.BXH;
                    md.LC = i;
                    md.XM = sv.Cells[i + 5, 1].Text;

                    //年度
                    if (sv.Cells[i + 5, 2].Text != "*")
                    {
                        // A "*" cell marks an entry that does not apply. Text fields receive ""
                        // and amount fields receive 0 in the branches that follow.
                        md.ND1 = sv.Cells[i + 5, 2].Text;
                    }
                    else
                    {
                        md.ND1 = "";
                    }

                    //当年境内所得额
                    if (sv.Cells[i + 5, 3].Text != "*")
                    {
                        md.DNJNSDE2 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 3].Text);
                    }
                    else
                    {
                        md.DNJNSDE2 = 0;
                    }
                    //分立转出的亏损额
                    if (sv.Cells[i + 5, 4].Text != "*")
                    {
                        md.FLZCDKSE3 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 4].Text);
                    }
                    else
                    {
                        md.FLZCDKSE3 = 0;
                    }
                    //可弥补年限5年
                    if (sv.Cells[i + 5, 5].Text != "*")
                    {
                        md.KMBNX5N4 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 5].Text);
                    }
                    else
                    {
                        md.KMBNX5N4 = 0;
                    }
                    //可弥补年限10年
                    if (sv.Cells[i + 5, 6].Text != "*")
                    {
                        md.KMBNX10N5 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 6].Text);
                    }
                    else
                    {
                        md.KMBNX10N5 = 0;
                    }
                    //弥补亏损企业类型
                    if (sv.Cells[i + 5, 7].Text != "*")
                    {
                        // Only the company type text is trimmed; the year text from column 2 is
                        // stored as shown.
                        md.MBKSQYLX6 = sv.Cells[i + 5, 7].Text.Trim();
                    }
                    else
                    {
                        md.MBKSQYLX6 = "";
                    }
                    //当年亏损额
                    if (sv.Cells[i + 5, 8].Text != "*")
                    {
                        md.DNKSE7 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 8].Text);
                    }
                    else
                    {
                        md.DNKSE7 = 0;
                    }
                    //当年待弥补的亏损额
                    if (sv.Cells[i + 5, 9].Text != "*")
                    {
                        md.DNDMBDKSE8 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 9].Text);
                    }
                    else
                    {
                        md.DNDMBDKSE8 = 0;
                    }
                    //使用境内所得弥补
                    if (sv.Cells[i + 5, 10].Text != "*")
                    {
                        md.SYJNSDMB9 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 10].Text);
                    }
                    else
                    {
                        md.SYJNSDMB9 = 0;
                    }
                    //使用境外所得弥补
                    if (sv.Cells[i + 5, 11].Text != "*")
                    {
                        md.SYJWSDMB10 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 11].Text);
                    }
                    else
                    {
                        md.SYJWSDMB10 = 0;
                    }
                    //当年可结转以后年度弥补的亏损额
                    if (sv.Cells[i + 5, 12].Text != "*")
                    {
                        md.DNKJZYHNDMBDKSE11 = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 12].Text);
                    }
                    else
                    {
                        md.DNKJZYHNDMBDKSE11 = 0;
                    }
                    //合计
                    md.HJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 12].Text);
                    // HJ, set on the line above, is read from the fixed cell at row 17, column 12,
                    // one row below the last data row (i = 11 reads row 16). All 11 models
                    // therefore carry the same total.
                    this.fpSpread1.StopCellEditing();

                    modelList.Add(md);
                }
                // The 11 models are saved under the header's BXH in one call after the loop.
                BLLFactory.BLLInstance.CreateOD_SDSAN2019_A106000().DeleteAddTran(bsy.BXH, modelList);


                Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                pi.AddOprLog("企业所得税-OD_SDSAN2019_A106000-企业所得税弥补亏损明细表");
            }
        }//保存SD_A_N_106000 企业所得税弥补亏损明细表

        //保存SD_A_N_107010 免税、减计收入及加计扣除优惠明细表
        private void SaveSDSAN2017_A107010(SheetView sv)
        {
            // The Tag must hold a boxed int, or the unboxing throws here.
            int pubXMLKey = (int)sv.Tag;
            string sssq = OD_SB_Date.YearString;

            // Uses BDH 40000009 for the lookup, the creation and the re-read.
            OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000009, sssq);
            if (bsy == null)
            {
                bsy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 40000009,
                    SSSQ = sssq,
                    LRSJ = DateTime.Now,
                    QSSJ = "",
                    JZSJ = "",
                    SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, pubXMLKey)
                };
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(bsy);

                bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40000009, sssq);
            }
            if (bsy != null)
            {
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, pubXMLKey);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(bsy);

                List<OD_SDSAN2017_A107010> modelList = new List<OD_SDSAN2017_A107010>();
                // LC 1 to 31 come from row index i + 3, so LC 1 is row 4 and LC 31 is row 34.
                // Column 1 holds the item name and column 2 the amount for JE, which is converted
                // with no placeholder check.
                for (int i = 1; i <= 31; i++)
                {
                    OD_SDSAN2017_A107010 md = new OD_SDSAN2017_A107010()
                    {
                        BXH = bsy.BXH,
                        LC = i,
                        XMMC = sv.Cells[i + 3, 1].Text,
                        JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 2].Text)
                    };
                    this.fpSpread1.StopCellEditing();

                    modelList.Add(md);
                }
                // All 31 models are passed together with the header's BXH; the log line below
                // follows only this call.
                BLLFactory.BLLInstance.CreateOD_SDSAN2017_A107010().DeleteAddTran(bsy.BXH, modelList);


                Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                pi.AddOprLog("企业所得税-OD_SD_A_N_107010-免税、减计收入及加计扣除优惠明细表");
            }
        }//保存SD_A_N_107010 免税、减计收入及加计扣除优惠明细表
    }
}
