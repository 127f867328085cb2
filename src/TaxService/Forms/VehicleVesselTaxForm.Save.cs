/*
 * Saves three vehicle and vessel tax sheets from a spread grid into the database: the withholding
 * report (form 21402001), the declaration summary (21401001) and the vehicle detail list
 * (21401002). Each save method follows the same path. It finds or creates a TS_BB_BSY header keyed
 * by G3_djxh, form number and period strSQ, and refreshes that header's formula flag from
 * pubXMLFileLst. It then reads the grid rows into a list of detail models, builds one
 * TS_DSSBB_MAIN summary, and replaces both sets of rows under the header's BXH. The header must
 * exist first, because every row it saves carries that BXH. The methods share the form fields
 * fpSpread1, strSQ, PeriodStart and PeriodEnd. SaveSheet2 also sets tsbFormula,
 * declaredVehicleCount and chargedVehicleCount from the stored summaries of the other two
 * declaration forms.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;

using NPOI.HSSF.UserModel;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using BLLInstance = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CCS : Form, IFormState, ITS_SB_DeclareState
    {

        #region -SaveSheet1 保存车船税代收代缴报告表数据-
        /// <summary>
        /// Saves the withholding report sheet. All rows for this form and period hang off one
        /// header BXH, and every save replaces those rows wholesale rather than merging them with
        /// what was stored before.
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            // The sheet's Tag must hold a boxed int; a Tag of any other type makes the unboxing
            // cast throw InvalidCastException before anything is saved.
            int i_BDH;          //本表单的表单号
            i_BDH = (int)sheet.Tag;
            string BBZT = null;
            // BBZT is used only at the end, where DisplayBBZT shows it on the grid as the report
            // status.
            BBZT = TS_SB_Date.YearString;

             // The header lookup uses the literal form number. i_BDH from the Tag is used only to
             // look up the formula flag, so the two must agree for the flag to belong to this
             // form.
             TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21402001, strSQ);
            // On the first save for a period no header exists yet. One is inserted, then read
            // back, because model1 never sets BXH and the saved rows need the key the store gave
            // it. If the read-back still returns null, the whole save is skipped without any
            // message.
            if (model == null)
            {
                TS_BB_BSY model1 = new TS_BB_BSY() { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 21402001, SSSQ = strSQ, LRSJ = DateTime.Now, QSSJ = string.Empty, JZSJ = string.Empty, SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_BDH), DJXH = PublicInfo.Sys_Comp.G3_djxh };
                BLLInstance.CreateTS_BB_BSY().Add(model1);
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21402001, strSQ);
            }
            if (model != null)
            {
                // The flag is refreshed on every save, not only at creation, so an existing header
                // always takes the current formula setting for this form.
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_BDH);
                BLLInstance.CreateTS_BB_BSY().Update(model);

                List<TS_CCS_21402001> lstModel = new List<TS_CCS_21402001>();
                // Detail rows start at grid row 8 (i + 7 with i from 1), and RowCount - 13 rows
                // are read, which leaves out 8 top rows and 5 bottom rows. Example: RowCount 20
                // gives i = 1..7, grid rows 8..14 and lc 1..7, while rows 15..19 are not read.
                // Blank rows are saved like any other row.
                for (int i = 1; i <= sheet.RowCount - 13; i++)
                {
                    // model2 is replaced on the next statement, so only the initialised instance
                    // below is stored.
                    TS_CCS_21402001 model2 = new TS_CCS_21402001() ;
                    // Coded columns 2, 12, 14, 15, 19, 20 and 21 read the cell Value rather than
                    // its display text. Convert.ToString turns a null Value into an empty string,
                    // so Trim does not throw on an empty cell. Amount columns go through
                    // GetDecimalFromCellText.
                    model2 = new TS_CCS_21402001()
                    {
                        bxh = model.BXH,
                        lc = i,
                        mc = sheet.Cells[i + 7, 1].Text,                 
                        sfzjlx = Convert.ToString(sheet.Cells[i+7, 2].Value).Trim(),
                        sfzjhm = sheet.Cells[i+7, 3].Text,
                        bxdh = sheet.Cells[i + 7,4].Text,
                        bxqq = sheet.Cells[i + 7,5].Text,
                        bxqz = sheet.Cells[i + 7,6].Text,
                        qdrq = sheet.Cells[i + 7,7].Text,
                        hphm = sheet.Cells[i + 7,8].Text,
                        clsbh = sheet.Cells[i + 7,9].Text,
                        fdjhm = sheet.Cells[i + 7,10].Text,
                        ppxh = sheet.Cells[i + 7,11].Text,
                        jdczl = Convert.ToString(sheet.Cells[i + 7,12].Value).Trim(),
                        djrq = sheet.Cells[i + 7,13].Text,
                        syxz = Convert.ToString(sheet.Cells[i + 7,14].Value).Trim(),
                        rlzl = Convert.ToString(sheet.Cells[i + 7,15].Value).Trim(),
                        pql = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7,16].Text),
                        hdzk = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 17].Text),
                        zbzl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 18].Text),
                        zspm = Convert.ToString(sheet.Cells[i + 7, 19].Value).Trim(),
                        zszm = Convert.ToString(sheet.Cells[i + 7, 20].Value).Trim(),
                        jsdw = Convert.ToString(sheet.Cells[i + 7, 21].Value).Trim(),
                        jsdwsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 22].Text),
                        dwse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 23].Text),
                        nynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 24].Text),
                        bnjmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 25].Text),
                        jmzmh = sheet.Cells[i + 7, 26].Text,
                        jmxzdm = sheet.Cells[i + 7, 27].Text,
                        wszh = sheet.Cells[i + 7, 28].Text,
                        kjswjg = sheet.Cells[i + 7, 29].Text,
                        jjxx = sheet.Cells[i + 7, 30].Text,
                        dnynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 31].Text),
                        wnbjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 32].Text),
                        znj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 33].Text),
                        hj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7,34].Text)
                    };
                    // Both calls run once for every detail row, after that row's cells have
                    // already been copied into model2.
                    fpSpread1.StopCellEditing();
                    TotalSheet21402001();
                    lstModel.Add(model2);
                }

              
                //单位信息表（主表）
                List<TS_DSSBB_MAIN> lstModelMAIN = new List<TS_DSSBB_MAIN>();
                // There is a single summary row with lc 1. The name, address, contact and phone
                // come from fixed cells (3,3), (3,11), (4,3) and (4,11). Area and count fields are
                // zero, most text fields are empty, and tbrq is today's date as eight digits:
                // year, month, day.
                TS_DSSBB_MAIN model3 = new TS_DSSBB_MAIN();
                model3 = new TS_DSSBB_MAIN()
                    {
                        bxh = model.BXH,
                        lc = 1,
                        bdh=21402001,
                        glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                        nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(), //纳税人识别号
                        nsrmc = sheet.Cells[3,3].Text,                   //纳税人名称
                        xmdm = "",                                      //项目代码
                        xmmc = "",
                        sqq = PeriodStart,                  //税款所属期起
                        sqz = PeriodEnd,
                        tbrq = System.DateTime.Now.ToString("yyyyMMdd"),//填表日期                        
                        nsrlb = "",           //纳税人类别
                        zclx = "",                                    //注册类型
                        hy = "",                                      //行业
                        sfzjlx = "",                  //证件类型
                        sfzjmc = "",
                        sfzjhm = "",
                        lxr = sheet.Cells[4,3].Text,                //联系人
                        lxfs = sheet.Cells[4,11].Text, //联系方式
                        nsrdz = sheet.Cells[3,11].Text,               //纳税人地址
                        xmdz = "",                                       //项目地址
                        yzbm = "",                                    //邮政编码
                        khyh ="",                                      //开户银行
                        yhzh = "",                                    //银行账号
                        zgbm = "",                                      //主管部门
                        sfqswp = "",                                    //是否取税务登记表
                        ksmj = Convert.ToDecimal(0),
                        zyczmj = Convert.ToDecimal(0),
                        ysmj = Convert.ToDecimal(0),
                        ptysmj = Convert.ToDecimal(0),
                        fptysmj = Convert.ToDecimal(0),
                        qtysmj = Convert.ToDecimal(0),
                        sbclsl = Convert.ToInt32(0),
                        sbcbsl = Convert.ToInt32(0),
                        sgsl = Convert.ToDecimal(0),
                        sgjk = Convert.ToDecimal(0),
                        qccjlx = Convert.ToDecimal(0),
                        yslxzj = Convert.ToDecimal(0),
                        bsqr = "",                                      //办税人签字
                        sqr = "",                                       //申请人签字
                        bsqrdz = "",
                        smr = "",
                        bsry = "",
                        cwfzr = "",
                        fddbr = "",
                        fddbrlxdh = "",
                        dlr = "",                                       //代理人
                        dlrsfzh = "",                                  //代理人 身份证号码
                        dlrdz = "",
                        jbr = "",
                        jbrlxdh = "",
                        dlrgz = "",
                        slr = "",
                        slrq = "",
                        sljg = "",
                        bz = ""      //备注
                        };
                // The summary list always holds exactly this one record.
                fpSpread1.StopCellEditing();
                lstModelMAIN.Add(model3);

                // The summary rows are replaced before the detail rows. Each call receives the
                // same BXH, so both tables end up holding only what this save produced for the
                // header.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH, lstModelMAIN);
                BLLInstance.CreateTS_CCS_21402001().DeleteAddTran(model.BXH, lstModel);
                // Records the save in the operation log under a fixed description.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-车船税代收代缴报告表-保存数据");
                // Runs only after both replacements return, so the status shows on the grid only
                // once the data has been written.
                FpSOperater.DisplayBBZT(fpSpread1, BBZT);
            }
        }
        #endregion

        #region -SaveSheet2 保存车船税纳税申报表（汇总）数据-
        /// <summary>
        /// Saves the declaration summary sheet through the same header, detail and summary steps as
        /// SaveSheet1. Before the summary is built, it also syncs the formula button and the two
        /// count fields from the stored headers of forms 21401002 and 21401003.
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {
            int i_BDH;          //本表单的表单号
            // The same boxed-int Tag rule as in SaveSheet1 applies here.
            i_BDH = (int)sheet.Tag;
            string BBZT = null;
            BBZT = TS_SB_Date.YearString;

            // The header is keyed by this form's own number. A missing header is created and read
            // back exactly as in SaveSheet1.
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401001, strSQ);
            if (model == null)
            {
                TS_BB_BSY model1 = new TS_BB_BSY() { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 21401001, SSSQ = strSQ, LRSJ = DateTime.Now, QSSJ = string.Empty, JZSJ = string.Empty, SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_BDH), DJXH = PublicInfo.Sys_Comp.G3_djxh };
                BLLInstance.CreateTS_BB_BSY().Add(model1);
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401001, strSQ);
            }
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_BDH);
                BLLInstance.CreateTS_BB_BSY().Update(model);

                List<TS_CCS_21401001> lstModel = new List<TS_CCS_21401001>();
                // Rows start at grid row 8, and RowCount - 15 rows are read, which leaves out 8
                // top rows and 7 bottom rows. Example: RowCount 25 gives i = 1..10 and grid rows
                // 8..17, while rows 18..24 are the footer that the summary reads below.
                for (int i = 1; i <= sheet.RowCount - 15; i++)
                {
                    // ls_zszm is a form field, not a local. A blank cell in column 4 is stored as
                    // "0"; otherwise the cell's Value is stored, not its display text.
                    ls_zszm = sheet.Cells[i + 7, 4].Text;
                    if (ls_zszm == "")
                    {
                        ls_zszm = "0";
                    }
                    else
                    {
                        ls_zszm = sheet.Cells[i + 7, 4].Value.ToString().Trim();
                    }
                    TS_CCS_21401001 model2 = new TS_CCS_21401001();
                    // Columns 3 and 5 call Value.ToString() directly. These cells therefore need a
                    // non-null Value, or the save stops with NullReferenceException before
                    // anything is written.
                    model2 = new TS_CCS_21401001()
                    {
                        bxh = model.BXH,
                        lc = i,
                        hphm = sheet.Cells[i + 7,1].Text,
                        ccsbh = sheet.Cells[i + 7,2].Text,
                        zspm = sheet.Cells[i + 7,3].Value.ToString().Trim(),
                        zszm = ls_zszm,
                        jsdw = sheet.Cells[i + 7,5].Value.ToString().Trim(),
                        jsdwsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7,6].Text),
                        dwse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7,7].Text),
                        nynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 8].Text),
                        njmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 9].Text),
                        jmxzdm = sheet.Cells[i + 7, 10].Text,
                        jmzmh = sheet.Cells[i + 7, 11].Text,
                        njmse1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 12].Text),
                        jmxzdm1 = sheet.Cells[i + 7, 13].Text,
                        jmzmh1 = sheet.Cells[i + 7, 14].Text,
                        dnynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 15].Text),
                        bnyjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 16].Text),
                        bnybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 7, 17].Text)
                    };
                    // This runs once per row, after the row's cells have been read.
                    fpSpread1.StopCellEditing();
                    lstModel.Add(model2);
                }

                // The latest saved headers of the vehicle detail sheet (21401002) and of 21401003
                // set the formula toggle; the header's counts are the ones typed on this sheet.
                TS_BB_BSY model4 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401002, strSQ);
                if (model4 != null)
                {
                    // An SFGSJY of 1 checks the button, and any other value unchecks it. The
                    // handler is called directly with null arguments in both branches, so it runs
                    // even when Checked did not change.
                    if (model4.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    // The filter is built by concatenating BXH into the condition text. Only the
                    // first returned summary row sets declaredVehicleCount, and an empty result
                    // leaves the field unchanged.
                    IList<TS_DSSBB_MAIN> list =BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + model4.BXH);
                    if (list.Count > 0 )
                    {
                        declaredVehicleCount = System.Convert.ToInt32(list[0].sbclsl.ToString());
                    }
                }
                // This block runs after the 21401002 block. When both headers exist, the 21401003
                // flag therefore decides the final button state.
                TS_BB_BSY model5 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401003, strSQ);
                if (model5 != null)
                {
                    if (model5.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    // chargedVehicleCount takes the vessel count sbcbsl from the first summary row
                    // of form 21401003, and stays unchanged when none is stored.
                    IList<TS_DSSBB_MAIN> list = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + model5.BXH);
                    if (list.Count > 0)
                    {
                        chargedVehicleCount = System.Convert.ToInt32(list[0].sbcbsl.ToString());
                    }
                }
                //单位信息表（主表）
                List<TS_DSSBB_MAIN> lstModelMAIN = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN model3 = new TS_DSSBB_MAIN();
                // xmdm is fixed at "2". The identity type keeps both the code (the cell's Value)
                // and the shown name (its Text). The vehicle and vessel counts come from row
                // RowCount - 6, columns 3 and 10. Convert.ToInt32 rounds the decimal half to even,
                // so 2.5 becomes 2 and 3.5 becomes 4. The agent, agent ID and remark are read from
                // row RowCount - 3 of the active sheet, using the active sheet's row count rather
                // than this sheet's.
                model3 = new TS_DSSBB_MAIN()
               {
                   bxh = model.BXH,
                   lc = 1,                                        //排序（填1）
                   bdh = 21401001,                                //表单号
                   glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(), //管理码
                   nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),  //纳税人识别号
                   nsrmc = sheet.Cells[3, 3].Text,                 //纳税人名称
                   xmdm = "2",                                      //项目代码
                   xmmc = "",                                       //项目名称
                   sqq = PeriodStart,   //税款所属期起
                   sqz = PeriodEnd,   //税款所属期止
                   tbrq = System.DateTime.Now.ToString("yyyyMMdd"),//填表日期                      
                   nsrlb = "",            //纳税人类别
                   zclx = "",                                     //注册类型
                   hy = "",                                       //行业
                   sfzjlx = sheet.Cells[3, 11].Value.ToString().Trim(),                  //证件类型
                   sfzjmc = sheet.Cells[3, 11].Text,
                   sfzjhm = sheet.Cells[4, 3].Text,
                   lxr = sheet.Cells[5, 3].Text,                //联系人
                   lxfs = sheet.Cells[5, 11].Text, //联系方式
                   nsrdz = sheet.Cells[4, 11].Text,                 //纳税人地址
                   xmdz = "",                                       //项目地址
                   yzbm = "",                                     //邮政编码
                   khyh = "",                                       //开户银行
                   yhzh = "",                                     //银行账号
                   zgbm = "",                                       //主管部门
                   sfqswp = "",                                     //是否取税务登记表
                   ksmj = Convert.ToDecimal(0),
                   zyczmj = Convert.ToDecimal(0),
                   ysmj = Convert.ToDecimal(0),
                   ptysmj = Convert.ToDecimal(0),
                   fptysmj = Convert.ToDecimal(0),
                   qtysmj = Convert.ToDecimal(0),
                   sbclsl = Convert.ToInt32(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[sheet.RowCount - 6, 3].Text)),  //申报车辆总数, as typed (LoadCCS21401001_tq shows it again)
                   sbcbsl = Convert.ToInt32(TS_DataConvert.GetDecimalFromCellText(sheet.Cells[sheet.RowCount - 6, 10].Text)), //申报船舶总数, as typed
                   sgsl = Convert.ToDecimal(0),
                   sgjk = Convert.ToDecimal(0),
                   qccjlx = Convert.ToDecimal(0),
                   yslxzj = Convert.ToDecimal(0),
                   bsqr = "",                                      //办税人签字
                   sqr = "",                                       //申请人签字
                   bsqrdz = "",
                   smr = "",
                   bsry = "",
                   cwfzr = "",
                   fddbr = "",
                   fddbrlxdh = "",
                   dlr =sheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 8].Text,                                    //代理人
                   dlrsfzh =  sheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 16].Text,                              //代理人 身份证号码
                   dlrdz = "",
                   jbr = "",
                   jbrlxdh = "",
                   dlrgz = "",
                   slr = "",
                   slrq = "",
                   sljg = "",
                   bz = sheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 2].Text   //备注
                };
                fpSpread1.StopCellEditing();
                lstModelMAIN.Add(model3);

                // The summary is replaced before the detail rows, both keyed by this header's BXH.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH,lstModelMAIN);
                BLLInstance.CreateTS_CCS_21401001().DeleteAddTran(model.BXH, lstModel);
                // Logs the save with a fixed description and then shows the year status on the
                // grid.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-车船税纳税申报表-保存数据");
                FpSOperater.DisplayBBZT(fpSpread1, BBZT);
            }
        }
        #endregion

        #region -SaveSheet3 保存车船税纳税申报表（车辆）数据-
        /// <summary>
        /// Saves the vehicle detail sheet. Its detail rows sit directly under a short header and
        /// run to the last grid row, and its summary records the number of vehicles.
        /// </summary>
        private void SaveSheet3(SheetView sheet)
        {
            int i_BDH;          //本表单的表单号
            i_BDH = (int)sheet.Tag;
            string BBZT = null;
            BBZT = TS_SB_Date.YearString;
         
            // The header is found or created for form 21401002. This is the same header whose
            // formula flag and summary SaveSheet2 reads back.
            TS_BB_BSY model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401002, strSQ);
            if (model == null)
            {
                TS_BB_BSY model1 = new TS_BB_BSY() { NSRSBH = PublicInfo.Sys_Comp.NSRSBH, BDH = 21401002, SSSQ = strSQ, LRSJ = DateTime.Now, QSSJ = string.Empty, JZSJ = string.Empty, SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_BDH), DJXH = PublicInfo.Sys_Comp.G3_djxh };
                BLLInstance.CreateTS_BB_BSY().Add(model1);
                model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401002, strSQ);
            }
            if (model != null)
            {
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, i_BDH);
                BLLInstance.CreateTS_BB_BSY().Update(model);

                List<TS_CCS_21401002> lstModel = new List<TS_CCS_21401002>();
                // Rows start at grid row 3 (i + 2), and RowCount - 3 rows are read, so every row
                // below the 3 header rows is saved. Example: RowCount 10 gives i = 1..7 and grid
                // rows 3..9.
                for (int i = 1; i <= (sheet.RowCount - 3); i++)
                {
                    TS_CCS_21401002 model2 = new TS_CCS_21401002();
                    // A blank registration date is saved as an empty string. Otherwise the text is
                    // parsed with the current culture and stored as yyyy-MM-dd. Unparseable text
                    // throws FormatException after the header update but before any rows are
                    // replaced.
                    model2 = new TS_CCS_21401002()
                    {
                        bxh = model.BXH,
                        lc =i,
                        hphm = sheet.Cells[i + 2, 1].Text,
                        clsbh = sheet.Cells[i + 2, 2].Text,
                        cllx = Convert.ToString(sheet.Cells[i + 2, 3].Value).Trim(),
                        ppxh = sheet.Cells[i + 2, 4].Text,
                        fdjhm= sheet.Cells[i + 2, 5].Text,
                        djrq= sheet.Cells[i + 2, 6].Text.Trim() == "" ? "" : DateTime.Parse(sheet.Cells[i + 2, 6].Text).ToString("yyyy-MM-dd"),
                        syxz= Convert.ToString(sheet.Cells[i + 2, 7].Value).Trim(),
                        rlzl= Convert.ToString(sheet.Cells[i + 2, 8].Value).Trim(),
                        pql=  TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 9].Text),
                        hdzk= TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 10].Text),
                        zbzl= TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i + 2, 11].Text),
                    };
                    // This runs once per row, after the row has been read.
                    fpSpread1.StopCellEditing();
                    lstModel.Add(model2);
                }



                //单位信息表（主表）
                List<TS_DSSBB_MAIN> lstModelMAIN = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN model3 = new TS_DSSBB_MAIN();
                // The taxpayer name comes from the stored company info, not from the grid, and the
                // contact fields are empty. sbclsl is the active sheet's RowCount - 3. When this
                // sheet is active, that equals the number of detail rows saved: RowCount 10 gives
                // 7. The vessel count is always 0.
                model3 = new TS_DSSBB_MAIN()
               {
                   bxh = model.BXH,
                   lc = 1,
                   bdh = 21401002,
                   glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(), //管理码
                   nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),  //纳税人识别号
                   nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),                 //纳税人名称
                   xmdm = "",                                      //项目代码
                   xmmc = "",                                       //项目名称
                   sqq = PeriodStart,                  //税款所属期起
                   sqz = PeriodEnd,                   //税款所属期止
                   tbrq = System.DateTime.Now.ToString("yyyyMMdd"),//填表日期      
                   nsrlb = "",          //纳税人类别
                   zclx="",                                     //注册类型
                   hy="",                                       //行业
                   sfzjlx = "",                  //证件类型
                   sfzjmc = "",
                   sfzjhm = "",
                   lxr = "",                //联系人
                   lxfs = "", //联系方式
                   nsrdz = "",                 //纳税人地址
                   xmdz = "",                                       //项目地址
                   yzbm = "",                                     //邮政编码
                   khyh = "",                                       //开户银行
                   yhzh = "",                                     //银行账号
                   zgbm = "",                                       //主管部门
                   sfqswp = "",                                     //是否取税务登记表
                   ksmj = Convert.ToDecimal(0),
                   zyczmj = Convert.ToDecimal(0),
                   ysmj = Convert.ToDecimal(0),
                   ptysmj = Convert.ToDecimal(0),
                   fptysmj = Convert.ToDecimal(0),
                   qtysmj = Convert.ToDecimal(0),
                   sbclsl =fpSpread1.ActiveSheet.RowCount - 3,
                   sbcbsl =Convert.ToInt32(0),
                   sgsl = Convert.ToDecimal(0),
                   sgjk = Convert.ToDecimal(0),
                   qccjlx = Convert.ToDecimal(0),
                   yslxzj = Convert.ToDecimal(0),
                   bsqr = "",                                      //办税人签字
                   sqr = "",                                       //申请人签字
                   bsqrdz = "",
                   smr = "",
                   bsry = "",
                   cwfzr = "",
                   fddbr = "",
                   fddbrlxdh = "",
                   dlr="",                                    //代理人
                   dlrsfzh ="",                               //代理人 身份证号码
                   dlrdz = "",
                   jbr = "",
                   jbrlxdh = "",
                   dlrgz = "",
                   slr = "",
                   slrq = "",
                   sljg = "",
                   bz = ""   //备注
                };
                fpSpread1.StopCellEditing();
                lstModelMAIN.Add(model3);
             


                // Both replacements use this header's BXH, so a later SaveSheet2 finds the vehicle
                // count stored here.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model.BXH, lstModelMAIN);
                BLLInstance.CreateTS_CCS_21401002().DeleteAddTran(model.BXH, lstModel);
                // Logs the save with a fixed description and then shows the year status on the
                // grid.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-车船税税源明细表（车辆）-保存数据");
                FpSOperater.DisplayBBZT(fpSpread1, BBZT);
            }
        }
        #endregion

    }
}
