/*
 * Saves three land appreciation tax declaration sheets, forms 21302001, 21303001 and 21304001,
 * from the spread into storage. Each save method first finds or creates the TS_BB_BSY header for
 * the company and the current period month, and refreshes its SFGSJY value from the sheet's Tag
 * code. It then reads fixed cell coordinates into row models and hands them to DeleteAddTran under
 * the header's BXH. Forms two and four store numbered line rows plus one TS_DSSBB_MAIN record,
 * while form three stores a single flat record. Every method ends by writing an operation log
 * entry and calling DisplayBBZT for the period.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using AxCRYPTOCXLib;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_TDZZS : Form,IFormState,ITS_SB_DeclareState
    {
        #region 土地增值税表

        #region TDZZS_21302001（二）
        /// <summary>
        /// Saves form two. The header must exist before any rows are built, because every row and
        /// the main record take their bxh from model.BXH.
        /// </summary>
        private void SaveTDZZS21302001(SheetView sheet)
        {
            
            // The sheet's Tag must hold a boxed int. A null Tag throws NullReferenceException and
            // any other type throws InvalidCastException, before anything is saved.
            var zspmdm = (int)sheet.Tag;
            var nbzl = PublicInfo.Sys_Comp.CW_YJNBZ; //内部总量
            // One period string is used as the lookup key, as SSSQ on a new header, and as both
            // sqq and sqz on the main record.
            string currentDate = TS_SB_Date.MonthString;
            //【查询】判断TS_BB_BSY是否存在指定的记录，如果存在，执行修改操作，不存在，执行添加操作
            TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21302001, currentDate);
            // No header for company, form and period yet, so one is added. QSSJ and JZSJ start
            // empty.
            if (model == null)
            {
                TS_BB_BSY bsymodel = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 21302001,
                    SSSQ = currentDate,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, zspmdm)
                };

                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(bsymodel);
                // Re-read after Add so that model carries the BXH as stored, since the object that
                // was added is not used again.
                model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21302001, currentDate);
            }

            // If the lookup still returns null, no rows are written, but the log entry and
            // DisplayBBZT below still run.
            if (model != null)
            {
                // SFGSJY is recomputed and Update is called on both paths, so a header created
                // just above is written a second time with the same value.
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, zspmdm);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model);

           
              
            //列表
            var modelLst = new List<TS_TDZZS_21302001>();
            var submodel = new TS_TDZZS_21302001();
            // Line numbers lc 1 to 35 map to sheet rows 13 to 47 (i + 12). Columns 7, 9, 11 and 13
            // fill ptje, fptje, qtje and hj. For example, lc 1 reads row 13.
            for (var i = 1; i <= 35; i++)
            {
                if (i == 23 || i == 24 || i == 25)
                {
                    //百分比取%前面的数字
                    submodel = new TS_TDZZS_21302001()
                    {
                        bxh =model.BXH,
                        lc=i,
                        ptje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 12, 7].Text) / 100,
                        fptje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 12, 9].Text) / 100,
                        qtje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 12, 11].Text) / 100,
                        hj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 12, 13].Text) / 100
                        
                    };
                }
                else
                {
                    submodel = new TS_TDZZS_21302001()
                    {
                        bxh = model.BXH,
                        lc = i,
                        ptje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 12, 7].Text),
                        fptje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 12, 9].Text),
                        qtje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 12, 11].Text),
                        hj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 12, 13].Text)

                    };
                }
                fpSpread1.StopCellEditing();//完成  单元格编辑 
              
                // One model per line is collected, so modelLst always holds 35 entries in lc
                // order.
                modelLst.Add(submodel);
            }

                //保存数据信息--先删除
                var DSSBB_mainList = new List<TS_DSSBB_MAIN>();

                // A single main record, lc 1, holds the sheet's header block: taxpayer name,
                // project code and name, addresses, bank details and contacts from rows 3 to 7,
                // with Trim applied to each cell.
                TS_DSSBB_MAIN DSSBBMODEL = new TS_DSSBB_MAIN();
                // tbrq is today's date as yyyyMMdd, not the period. The area figures come from
                // rows 9 and 10, and every count, amount and signatory field not taken from the
                // sheet is set to 0 or an empty string.
                DSSBBMODEL = new TS_DSSBB_MAIN()
                {
                    bxh = model.BXH,
                    lc = 1,
                    bdh = 21302001,
                    glbm = "",
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH,
                    nsrmc = sheet.Cells[3, 1].Text.Trim(),
                    xmdm = sheet.Cells[3, 7].Text.Trim(),
                    xmmc = sheet.Cells[3, 4].Text.Trim(),
                    sqq =currentDate,
                    sqz = currentDate,
                    tbrq = DateTime.Now.ToString("yyyyMMdd"),
                    nsrlb = "",
                    zclx = PublicInfo.Sys_Comp.DJLX,
                    hy = PublicInfo.Sys_Comp.HYDM,
                    sfzjlx = "",
                    sfzjmc = "",
                    sfzjhm = "",
                    lxr = "",
                    lxfs = sheet.Cells[7, 11].Text.Trim(),
                    nsrdz = sheet.Cells[5, 7].Text.Trim(),
                    xmdz = sheet.Cells[3, 11].Text.Trim(),
                    yzbm = sheet.Cells[5, 11].Text.Trim(),
                    khyh = sheet.Cells[7, 1].Text.Trim(),
                    yhzh = sheet.Cells[7, 4].Text.Trim(),
                    zgbm = sheet.Cells[7, 7].Text.Trim(),
                    sfqswp = "",
           
                    ksmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[9, 3].Text),
                    zyczmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[9, 11].Text),
                    ysmj =  TS_DataConvert.GetDecimalFromCellText(sheet.Cells[10, 1].Text),
                    ptysmj =  TS_DataConvert.GetDecimalFromCellText(sheet.Cells[10, 5].Text),
                    fptysmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[10, 8].Text),
                    qtysmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[10, 13].Text),
                    sbclsl = 0,
                    sbcbsl = 0,
                    sgsl = 0,
                    sgjk = 0,
                    qccjlx = 0,
                    yslxzj = 0,
                    bsqr = "",
                    sqr = "",
                    bsqrdz = "",
                    smr = "",
                    bsry ="",
                    cwfzr = "",
                    fddbr = "",
                    fddbrlxdh = "",
                    dlr = "",
                    dlrsfzh = "",
                    dlrdz = "",
                    jbr = "",
                    jbrlxdh = "",
                    dlrgz = "",
                    slr = "",
                    slrq = "",
                    sljg = "",
                    bz = ""
                };

                fpSpread1.StopCellEditing();

                // The main list also gets exactly one entry, because DeleteAddTran takes a list.
                DSSBB_mainList.Add(DSSBBMODEL);

                // Each DeleteAddTran call takes the header's BXH and a list, so the line rows are
                // written first and the main record second, under the same key, in two separate
                // calls.
                BLLFactory.BLLInstance.CreateTS_TDZZS_21302001().DeleteAddTran(model.BXH, modelLst);
                BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH, DSSBB_mainList);
            }
            // The log entry is written whether or not rows were saved, because it sits outside the
            // null check.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-土地增值税-土地增值税纳税申报表（二）-保存数据");
            // Refreshes what the spread displays for the current period after the save.
            FpSOperater.DisplayBBZT(this.fpSpread1, currentDate);
        }
        #endregion

        #region TDZZS_21303001（三）
        /// <summary>
        /// Saves form three. It uses the same header find-or-create step as the other forms, but
        /// stores the whole sheet as one flat TS_TDZZS_21303001 record with no numbered lines and
        /// no TS_DSSBB_MAIN record.
        /// </summary>
        private void SaveTDZZS21303001(SheetView sheet)
        {

            // Same Tag requirement as form two: it must be a boxed int, or this cast throws.
            var zspmdm = (int)sheet.Tag;
            var nbzl = PublicInfo.Sys_Comp.CW_YJNBZ; //内部总量
            string currentDate = TS_SB_Date.MonthString;
            //【查询】判断TS_BB_BSY是否存在指定的记录，如果存在，执行修改操作，不存在，执行添加操作
            TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21303001, currentDate);
            // Creates the header keyed by form 21303001 when the lookup finds none.
            if (model == null)
            {
                TS_BB_BSY bsymodel = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 21303001,
                    SSSQ = currentDate,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, zspmdm)
                };

                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(bsymodel);
                // Re-read so that BXH is available for the record below.
                model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21303001, currentDate);
            }

            // A still-missing header skips the save, but logging and the display refresh run
            // anyway.
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, zspmdm);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model);

                //列表
                var modelLst = new List<TS_TDZZS_21303001>();

                // Amounts come from column 11, rows 10 to 38, one field per row. The rows for
                // jebl, sysl and sskcxs (32 to 34) are divided by 100, so 40 becomes 0.40. xmdm is
                // stored blank, and jmxzdm comes from row 36, column 7, the same row as jmse.
                var submodel = new TS_TDZZS_21303001()
                {
                    bxh = model.BXH,
                    lc = 1,
                    bdh = 21303001,
                    glbm = "",
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH,
                    nsrmc = sheet.Cells[3, 2].Text.Trim(),
                    xmdm = "",
                    xmmc = sheet.Cells[3, 7].Text.Trim(),
                    sqq = currentDate,
                    sqz = currentDate,
                    tbrq = DateTime.Now.ToString("yyyyMMdd"),
                    zclx = PublicInfo.Sys_Comp.DJLX,
                    hy = PublicInfo.Sys_Comp.HYDM,
                    lxfs = sheet.Cells[7, 14].Text.Trim(),
                    nsrdz = sheet.Cells[5, 11].Text.Trim(),
                    xmdz = sheet.Cells[3, 12].Text.Trim(),
                    yzbm = sheet.Cells[5, 14].Text.Trim(),
                    khyh = sheet.Cells[7, 2].Text.Trim(),
                    yhzh = sheet.Cells[7, 7].Text.Trim(),
                    zgbm = sheet.Cells[7, 11].Text.Trim(),
                    jmxzdm = sheet.Cells[36, 7].Text.Trim(),
                    srze = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[10, 11].Text),
                    hbsr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[11, 11].Text),
                    swsr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[12, 11].Text),
                    qtsr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[13, 11].Text),
                    kchj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[14, 11].Text),
                    qdtdje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[17, 11].Text),
                    jfpgjg = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[18, 11].Text),
                    jfczcbj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[19, 11].Text),
                    cxdzkl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[20, 11].Text),
                    pgfy = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[21, 11].Text),
                    gffpje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[22, 11].Text),
                    fpkcje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[23, 11].Text),
                    fcns = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[24, 11].Text),
                    gfqs = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[25, 11].Text),
                    sjsr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[26, 11].Text),
                    yys = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[27, 11].Text),
                    cjs = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[28, 11].Text),
                    yhs = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[29, 11].Text),
                    jyffj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[30, 11].Text),
                    zze = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[31, 11].Text),
                    jebl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[32, 11].Text)/ 100,
                    sysl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[33, 11].Text) / 100,
                    sskcxs = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[34, 11].Text) / 100,
                    ynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[35, 11].Text),
                    jmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[36, 11].Text),
                    yjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[37, 11].Text),
                    ybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[38, 11].Text),
                    bsqr = "",
                    sqr = "",
                    bsqrdz = "",
                    smr = "",
                    jbr = "",
                    fddbr = "",
                    bz = ""
                };

                fpSpread1.StopCellEditing();
                // The list always holds this one record, lc 1.
                modelLst.Add(submodel);

            

                // Stores the list of one under BXH through the same DeleteAddTran call used by the
                // other forms.
                BLLFactory.BLLInstance.CreateTS_TDZZS_21303001().DeleteAddTran(model.BXH, modelLst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-土地增值税-土地增值税纳税申报表（三）-保存数据");
            FpSOperater.DisplayBBZT(this.fpSpread1, currentDate);
        }
        #endregion

        #region TDZZS_21304001（四）
        /// <summary>
        /// Saves form four. It follows form two's steps, but with 19 lines, a different cell layout
        /// and a main record with fixed values.
        /// </summary>
        private void SaveTDZZS21304001(SheetView sheet)
        {

            // Same Tag requirement: a non-int or null Tag throws before any work is done.
            var zspmdm = (int)sheet.Tag;
            var nbzl = PublicInfo.Sys_Comp.CW_YJNBZ; //内部总量
            string currentDate = TS_SB_Date.MonthString;
            //【查询】判断TS_BB_BSY是否存在指定的记录，如果存在，执行修改操作，不存在，执行添加操作
            TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21304001, currentDate);
            // Creates the header keyed by form 21304001 when the lookup finds none.
            if (model == null)
            {
                TS_BB_BSY bsymodel = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 21304001,
                    SSSQ = currentDate,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, zspmdm)
                };

                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(bsymodel);
                // Re-read to obtain the stored BXH, which every row below needs.
                model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21304001, currentDate);
            }

            // With no header, nothing is saved, but the log and display refresh still run.
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, zspmdm);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(model);



                //列表
                var modelLst = new List<TS_TDZZS_21304001>();
                var submodel = new TS_TDZZS_21304001();
            // lc 1 to 19 map to sheet rows 12 to 30 (i + 11). Columns 8 to 11, which are adjacent
            // here unlike form two, fill ptje, fptje, qtje and hj.
            for (var i = 1; i <= 19; i++)
            {
                if (i == 7 || i == 8 || i == 9)
                {
                    //百分比取%前面的数字
                    submodel = new TS_TDZZS_21304001()
                    {
                        bxh = model.BXH,
                        lc = i,
                        ptje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 8].Text) / 100,
                        fptje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 9].Text) / 100,
                        qtje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 10].Text) / 100,
                        hj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 11].Text) / 100

                    };
                }
                else
                {
                    submodel = new TS_TDZZS_21304001()
                    {
                        bxh = model.BXH,
                        lc = i,
                        ptje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 8].Text),
                        fptje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 9].Text),
                        qtje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 10].Text),
                        hj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 11, 11].Text)

                    };
                }
                fpSpread1.StopCellEditing();//完成  单元格编辑 

                // modelLst ends with 19 entries in lc order.
                modelLst.Add(submodel);
            }

                //保存数据信息--先删除
                var DSSBB_mainList = new List<TS_DSSBB_MAIN>();

                TS_DSSBB_MAIN DSSBBMODEL = new TS_DSSBB_MAIN();
                // The header cells shift compared with form two: name from column 2, project code
                // from column 8, address from column 8. sfqswp is fixed to "1" here, while form
                // two leaves it empty.
                DSSBBMODEL = new TS_DSSBB_MAIN()
                {
                    bxh = model.BXH,
                    lc = 1,
                    bdh = 21304001,
                    glbm = "",
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH,
                    nsrmc = sheet.Cells[3, 2].Text.Trim(),
                    xmdm = sheet.Cells[3, 8].Text.Trim(),
                    xmmc = sheet.Cells[3, 5].Text.Trim(),
                    sqq = currentDate,
                    sqz = currentDate,
                    tbrq = DateTime.Now.ToString("yyyyMMdd"),
                    nsrlb = "",
                    zclx = PublicInfo.Sys_Comp.DJLX,
                    hy = PublicInfo.Sys_Comp.HYDM,
                    sfzjlx = "",
                    sfzjmc = "",
                    sfzjhm = "",
                    lxr = "",
                    lxfs = sheet.Cells[7, 10].Text.Trim(),
                    nsrdz = sheet.Cells[5, 8].Text.Trim(),
                    xmdz = sheet.Cells[3, 10].Text.Trim(),
                    yzbm = sheet.Cells[5, 10].Text.Trim(),
                    khyh = sheet.Cells[7, 2].Text.Trim(),
                    yhzh = sheet.Cells[7, 5].Text.Trim(),
                    zgbm = sheet.Cells[7, 8].Text.Trim(),
                    sfqswp = "1",

                    ksmj = 0,
                    zyczmj = 0,
                    ysmj = 0,
                    ptysmj = 0,
                    fptysmj = 0,
                    qtysmj = 0,
                    sbclsl = 0,
                    sbcbsl = 0,
                    sgsl = 0,
                    sgjk = 0,
                    qccjlx = 0,
                    yslxzj = 0,
                    bsqr = "",
                    sqr = "",
                    bsqrdz = "",
                    smr = "",
                    bsry="",
                    cwfzr = "",
                    fddbr = "",
                    fddbrlxdh = "",
                    dlr = "",
                    dlrsfzh = "",
                    dlrdz = "",
                    jbr = "",
                    jbrlxdh = "",
                    dlrgz = "",
                    slr = "",
                    slrq = "",
                    sljg = "",
                    bz = ""
                };

                fpSpread1.StopCellEditing();

                DSSBB_mainList.Add(DSSBBMODEL);

                // Writes the line rows, then the single main record, under the same BXH.
                BLLFactory.BLLInstance.CreateTS_TDZZS_21304001().DeleteAddTran(model.BXH, modelLst);
                BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH, DSSBB_mainList);
            }
            // The log text names form four and is written whether or not the save ran.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-土地增值税-土地增值税纳税申报表（四）-保存数据");
            // Refreshes what the spread displays for the current period.
            FpSOperater.DisplayBBZT(this.fpSpread1, currentDate);
        }
        #endregion

        #endregion

    }
}
