/*
 * Saves, clears, declares, prints, selects and exports the land-use tax report sheets shown in the
 * spreadsheet control fpSpread1, dispatching on the integer stored in each sheet's Tag. Each save
 * method first makes sure a header record (TS_BB_BSY) exists for G3_djxh, the report number and
 * the period strSQ, re-reading it after creation to get its BXH. It then rebuilds detail entities
 * from fixed cell positions and replaces the stored rows through DeleteAddTran. An editing flag
 * kept per report in pubXMLFileLst is set by any cell edit and cleared only after a successful
 * save; tsbDeclare_Click refuses to run while it is set. fpSpread1_ActiveSheetChanged reloads a
 * sheet only when bIsClickSheet is true and then resets it, so every sheet switch that should load
 * data sets that flag first.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Interface;
using System.Linq;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 土地使用税窗体
    /// </summary>
    public partial class frmTS_TDSYS : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// 保存城镇土地使用税税源信息表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveTDSYS21201003(SheetView sheet)
        {
            // The cast throws if Tag is not a boxed int; bdh is used only to read the
            // formula-check setting for this report from pubXMLFileLst.
            int bdh = (int)sheet.Tag;
            // The header row is looked up by registration key, report number and period, so each
            // report has one header per period.
            TS_BB_BSY entity = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21201003, this.strSQ);
            // On the first save for a period the header is created and then read back, because
            // BXH, which links every detail row, comes from the stored record and not from the
            // object passed to Add.
            if (entity == null)
            {
                TS_BB_BSY bsy = new TS_BB_BSY();
                bsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                bsy.BDH = 21201003;
                bsy.SSSQ = this.strSQ;
                bsy.LRSJ = DateTime.Now;
                bsy.QSSJ = string.Empty;
                bsy.JZSJ = string.Empty;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
                bsy.DJXH = PublicInfo.Sys_Comp.G3_djxh;
                BLLInstance.CreateTS_BB_BSY().Add(bsy);
                entity = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21201003, this.strSQ);
            }
            // If the re-read still finds nothing, no rows are written, but the log entry and
            // status refresh below still run.
            if (entity != null)
            {
                // SFGSJY is refreshed on every save, so a change to the formula-check setting
                // reaches an existing header too.
                entity.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
                BLLInstance.CreateTS_BB_BSY().Update(entity);

                List<TS_TDSYS_21201003> lstInfo = new List<TS_TDSYS_21201003>();
                TS_TDSYS_21201003 entityList = new TS_TDSYS_21201003();

                #region 土地增减变化情况
                // strBgLx always ends up with exactly two comma-separated entries, one each from
                // cells (13,7) and (14,7). A cell adds its own value only if it parses as an int
                // other than -1; an empty, non-numeric or -1 cell adds -1. For example, 2 and an
                // empty cell give ",2,-1", which becomes "2,-1".
                string strBgLx = "";
                if (sheet.Cells[13, 7].Value != null)
                {
                    try
                    {
                        if (int.Parse(sheet.Cells[13, 7].Value.ToString()) != -1)
                        {
                            strBgLx += ("," + sheet.Cells[13, 7].Value.ToString());
                        }
                        else
                        {
                            strBgLx += ",-1";
                        }
                    }
                    catch
                    {
                        strBgLx += ",-1";
                    }
                }
                else
                {
                    strBgLx += ",-1";
                }

                if (sheet.Cells[14, 7].Value != null)
                {
                    try
                    {
                        if (int.Parse(sheet.Cells[14, 7].Value.ToString()) != -1)
                        {
                            strBgLx += ("," + sheet.Cells[14, 7].Value.ToString());
                        }
                        else
                        {
                            strBgLx += ",-1";
                        }
                    }
                    catch 
                    {
                        strBgLx += ",-1";
                    }
                }
                else
                {
                    strBgLx += ",-1";
                }
                // Every entry is added with a leading comma, so trimming removes the comma before
                // the first entry.
                strBgLx = strBgLx.Trim(',');
                #endregion

                // The sheet maps to exactly one entity with lc 1. tbrq is today's date as yyyyMMdd
                // rather than anything typed on the sheet. sfzjlx is a code converted from the
                // displayed text, while sfzjmc keeps that text. The three reduction entries come
                // from rows 19, 21 and 23, and numeric cells go through GetDecimalFromCellText.
                entityList = new TS_TDSYS_21201003
                {
                    bxh = entity.BXH,
                    lc = 1,
                    bdh = 21201003,
                    glbm = "",
                    nsrsbh = sheet.Cells[1, 1].Text.Trim(),
                    nsrmc = sheet.Cells[2, 1].Text.Trim(),
                    tbrq = DateTime.Now.ToString("yyyyMMdd"),
                    nsrlb = sheet.Cells[3, 1].Text.Trim(),
                    sfzjlx = TS_BB_TextToCode.TS_DM_SFZJLX(sheet.Cells[4, 3].Text.Trim()),
                    sfzjmc = sheet.Cells[4, 3].Text.Trim(),
                    sfzjhm = sheet.Cells[4, 13].Text.Trim(),
                    tdbh = sheet.Cells[5, 3].Text.Trim(),
                    dh = sheet.Cells[5, 8].Text.Trim(),
                    tdmc = sheet.Cells[5, 13].Text.Trim(),
                    nsrlx = sheet.Cells[6, 3].Text.Trim(),
                    tdsyqsbh = sheet.Cells[7, 3].Text.Trim(),
                    tdsyqmc = sheet.Cells[7, 8].Text.Trim(),
                    tdsyqzh = sheet.Cells[8, 3].Text.Trim(),
                    tdxz = sheet.Cells[8, 8].Text.Trim(),
                    tdqdfs = sheet.Cells[9, 3].Text.Trim(),
                    tdyt = sheet.Cells[10, 3].Text.Trim(),
                    sheng = sheet.Cells[11, 3].Text.Trim(),
                    shi = sheet.Cells[11, 6].Text.Trim(),
                    qx = sheet.Cells[11, 8].Text.Trim(),
                    jd = sheet.Cells[11, 11].Text.Trim(),
                    qtdz = sheet.Cells[11, 13].Text.Trim(),
                    zgkg = sheet.Cells[12, 3].Text.Trim(),
                    tdqdrq = sheet.Cells[13, 3].Text.Trim(),
                    bglx = strBgLx,
                    bgrq = sheet.Cells[13, 13].Text.Trim(),
                    zdmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[15, 3].Text),
                    tddj = sheet.Cells[15, 8].Text.Trim(),
                    dwse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[15, 13].Text),
                    dj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[16, 3].Text),
                    zfje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[16, 8].Text),
                    kfcb = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[16, 13].Text),
                    jmxzdm1 = sheet.Cells[19, 2].Text.Trim(),
                    jmxzmc1 = sheet.Cells[19, 3].Text.Trim(),
                    jmksrq1 = sheet.Cells[19, 7].Text.Trim(),
                    jmjsrq1 = sheet.Cells[19, 9].Text.Trim(),
                    jmtdmj1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[19, 11].Text),
                    yjmse1 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[19, 13].Text),
                    jmxzdm2 = sheet.Cells[21, 2].Text.Trim(),
                    jmxzmc2 = sheet.Cells[21, 3].Text.Trim(),
                    jmksrq2 = sheet.Cells[21, 7].Text.Trim(),
                    jmjsrq2 = sheet.Cells[21, 9].Text.Trim(),
                    jmtdmj2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[21, 11].Text),
                    yjmse2 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[21, 13].Text),
                    jmxzdm3 = sheet.Cells[23, 2].Text.Trim(),
                    jmxzmc3 = sheet.Cells[23, 3].Text.Trim(),
                    jmksrq3 = sheet.Cells[23, 7].Text.Trim(),
                    jmjsrq3 = sheet.Cells[23, 9].Text.Trim(),
                    jmtdmj3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[23, 11].Text),
                    yjmse3 = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[23, 13].Text),
                    dlr = sheet.Cells[27, 6].Text.Trim(),
                    dlrsfzh = sheet.Cells[27, 11].Text.Trim(),
                    slr = sheet.Cells[29, 2].Text.Trim(),
                    slrq = sheet.Cells[29, 6].Text.Trim(),
                    sljg = sheet.Cells[29, 11].Text.Trim()
                };

                fpSpread1.StopCellEditing();
                lstInfo.Add(entityList);
                // This report's rows are replaced under the taxpayer identifier NSRSBH, whereas
                // the reduction report below replaces rows under BXH.
                BLLInstance.CreateTS_TDSYS_21201003().DeleteAddTran(PublicInfo.Sys_Comp.NSRSBH, lstInfo);
            }
            // The log entry is written whether or not rows were saved.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-土地使用税-城镇土地使用税税源明细表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        /// <summary>
        /// 保存城镇土地使用税减免税明细申报表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveTDSYS21203001(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            TS_BB_BSY entity = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21203001, this.strSQ);
            if (entity == null)
            {
                TS_BB_BSY bsy = new TS_BB_BSY();
                bsy.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                bsy.BDH = 21203001;
                bsy.SSSQ = strSQ;
                bsy.LRSJ = DateTime.Now;
                bsy.QSSJ = string.Empty;
                bsy.JZSJ = string.Empty;
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
                bsy.DJXH = PublicInfo.Sys_Comp.G3_djxh;
                BLLInstance.CreateTS_BB_BSY().Add(bsy);
                entity = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21203001, this.strSQ);
            }
            if (entity != null)
            {
                entity.SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh);
                BLLInstance.CreateTS_BB_BSY().Update(entity);

                List<TS_TDSYS_21203001> lstInfo = new List<TS_TDSYS_21203001>();
                // Detail items sit on every other row starting at row 5. The count is (RowCount -
                // 11) / 2 with integer division, and item i is read from row i*2+3. For example,
                // RowCount 17 gives 3 items on rows 5, 7 and 9. A sheet with fewer than 13 rows
                // gives no items, but the main record is still saved.
                for (int i = 1; i <= (sheet.RowCount - 11) / 2; i++)
                {
                    TS_TDSYS_21203001 entityList = new TS_TDSYS_21203001();
                    // lc is the 1-based item number. tddj is turned from its displayed text into a
                    // code by TS_DM_TDDJ.
                    entityList = new TS_TDSYS_21203001
                                                {
                                                    bxh = entity.BXH,
                                                    lc = i,
                                                    xmdm = "",
                                                    xmmc = "",
                                                    tdbh = sheet.Cells[i * 2 + 3, 1].Text.Trim(),
                                                    sqq = sheet.Cells[i * 2 + 3, 3].Text.Trim(),
                                                    sqz = sheet.Cells[i * 2 + 3, 4].Text.Trim(),
                                                    jmxzdm = sheet.Cells[i * 2 + 3, 5].Text.Trim(),
                                                    jmxzmc = sheet.Cells[i * 2 + 3, 6].Text.Trim(),
                                                    jmsmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i * 2 + 3, 10].Text),
                                                    tddj = TS_BB_TextToCode.TS_DM_TDDJ(sheet.Cells[i * 2 + 3, 11].Text.Trim()),
                                                    dwse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i * 2 + 3, 12].Text),
                                                    jmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i * 2 + 3, 13].Text)
                };

                    fpSpread1.StopCellEditing();
                    lstInfo.Add(entityList);
                }
                // Exactly one main record is built per save. Its period comes from periodStart and
                // periodEnd, and only the totals and signer fields are read from the sheet. Every
                // other field is empty or zero.
                var lstMaint = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN entityMain = new TS_DSSBB_MAIN();
                entityMain = new TS_DSSBB_MAIN
                             {
                                 bxh = entity.BXH,
                                 lc = 1,
                                 bdh = 21203001,
                                 glbm = "",
                                 nsrsbh = sheet.Cells[1, 1].Text.Trim(),
                                 nsrmc =sheet.Cells[2, 1].Text.Trim(),
                                 xmdm = "",
                                 xmmc = "",
                                 sqq = periodStart,
                                 sqz = periodEnd,
                                 tbrq = sheet.Cells[3, 7].Text.Trim().Substring(0, 4) +
                                        sheet.Cells[3, 7].Text.Trim().Substring(5, 2) +
                                        sheet.Cells[3, 7].Text.Trim().Substring(8, 2),
                                 nsrlb = "",
                                 zclx = "",
                                 hy = "",
                                 sfzjlx = "",
                                 sfzjmc = "",
                                 sfzjhm = "",
                                 lxr = "",
                                 lxfs = "",
                                 nsrdz = "",
                                 xmdz = "",
                                 yzbm = "",
                                 khyh = "",
                                 yhzh = "",
                                 zgbm = "",
                                 sfqswp = "",
                                 ksmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[sheet.RowCount - 6, 10].Text),
                                 zyczmj = 0,
                                 ysmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[sheet.RowCount - 6, 13].Text),
                                 ptysmj =0,
                                 fptysmj=0,
                                 qtysmj =0,
                                 sbclsl =0,
                                 sbcbsl =0,
                                 sgsl =0,
                                 sgjk =0,
                                 qccjlx =0,
                                 yslxzj =0,
                                 bsqr = "",
                                 sqr = "",
                                 bsqrdz = "",
                                 smr = "",
                                 bsry = sheet.Cells[sheet.RowCount - 3, 2].Text.Trim(),
                                 cwfzr = "",
                                 fddbr = "",
                                 fddbrlxdh = "",
                                 dlr = sheet.Cells[sheet.RowCount - 3, 6].Text.Trim(),
                                 dlrsfzh = sheet.Cells[sheet.RowCount - 3, 11].Text.Trim(),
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

                lstMaint.Add(entityMain);

                // The details and the main record are both replaced under the same BXH, details
                // first.
                BLLInstance.CreateTS_TDSYS_21203001().DeleteAddTran(entity.BXH, lstInfo);
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(entity.BXH, lstMaint);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-土地使用税-城镇土地使用税减免税明细申报表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        #region 界面事件
        /// <summary>
        /// 窗体Load事件
        /// </summary>
        private void frmTS_TDSYS_Load(object sender, EventArgs e)
        {
            // In the GH module, adding or deleting lines, declaring and feedback are hidden from
            // the toolbar.
            switch (ModuleType)
            {
                case EnumModuleType.GH:
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
                default:
                    break;
            }
            Application.DoEvents();
            scTBSM.Panel2Collapsed = true;
            // Height is divided by 3 before multiplying by 2 with integer arithmetic, so a height
            // of 601 gives 200 * 2 = 400.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            // With automatic columns off, binding LstReport or LstResult in tsbDeclare_Click shows
            // only the columns defined on the grids.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            // The feedback button is hidden in every module, not just in GH.
            tsbFeedback.Visible = false;
        }

        private void frmTS_TDSYS_Shown(object sender, EventArgs e)
        {
            // Both dates are compared as strings, which matches date order only when both use the
            // same fixed-width layout. If xqrq sorts before dqrq, the user must confirm, and any
            // answer other than OK closes the form before any sheet is loaded.
            if (string.Compare(this.xqrq, this.dqrq) < 0)
            {
                if (MessageEx.ShowAskMsg("系统提示", "该税种本期申报已逾期！是否继续申报？") != DialogResult.OK)
                {
                    this.Close();
                    return;
                }
            }
            // The file list has to be filled first because LoadSpreadSheetEx builds the sheets
            // from pubXMLFileLst.
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, this.pubXMLFileLst, true);
            // The flag is set so the direct handler call below actually loads the first active
            // sheet.
            this.bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
        }

        /// <summary>
        /// 保存的同时判定该sheet是否编辑状态
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Any in-progress cell edit is committed first so that Check_Data and the save methods
            // read the typed value.
            this.fpSpread1.StopCellEditing();
            try
            {
                // A failed check returns from inside the try block, so neither the success message
                // nor the operation log below is produced.
                if (!Check_Data(this.fpSpread1.ActiveSheet))
                {
                    return;
                }
                // Only these four tags have a save method. Any other tag saves nothing yet still
                // shows success and clears its editing flag.
                if ((int)this.fpSpread1.ActiveSheet.Tag == 21201001)//TDSYS_21201001
                {
                    SaveTDSYS21201001(fpSpread1.ActiveSheet);
                }

                if ((int)this.fpSpread1.ActiveSheet.Tag == 21201002)//TDSYS_21201002
                {
                    SaveTDSYS21201002(fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 21201003)//TDSYS_21201003
                {
                    SaveTDSYS21201003(fpSpread1.ActiveSheet);
                }
                if ((int)this.fpSpread1.ActiveSheet.Tag == 21203001)//TDSYS_21203001
                {
                    SaveTDSYS21203001(fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功！");
                // The flag is cleared only after a save that did not throw. After an exception it
                // stays set, so declaring stays blocked.
                FpSOperater.Write_IsEditing(this.pubXMLFileLst, (int)this.fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // This log runs after both a successful save and a caught exception, but not after a
            // failed data check.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-土地使用税-保存数据");
        }

        /// <summary>
        /// 保存所有申报数据
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            this.fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// 清除
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                this.fpSpread1.StopCellEditing();
                FpSOperater.ClearData(this.fpSpread1.ActiveSheet);
            }
            // The change handler runs even when the user cancels the clear.
            fpSpread1_Change(null, null);

            // On sheet 21201002 this fixed text is written back into cell (3,13) after clearing,
            // and also after a cancel.
            if ((int)this.fpSpread1.ActiveSheet.Tag == 21201002)//TDSYS_21201002
            {
                fpSpread1.ActiveSheet.Cells[3, 13].Text = "单位";
            }
        }

        #region 申报
        /// <summary>
        /// 申报
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is blocked while any sheet still carries the editing flag set by
            // fpSpread1_EditChange.
            if (FpSOperater.Get_IsEditing(this.pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            //判断能否申报,即是否强制保存
            //土地使用税10112
            TS_BB_BSY bb_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21201002, strSQ);

            if (bb_bsy == null)
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            var declare = new frmTS_SB_Declare();
            declare.EnumTS_SB_SZ = EnumTS_SB_SZLB.TDSYS;
            // The dialog is modal, so its report and result lists are complete when it returns.
            declare.ShowDialog();

            // The reports listed here are the ones that are required but not yet saved.
            var lstBxx = declare.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
            if (lstBxx.Count > 0)
            {
                dgvBXX.DataSource = lstBxx;
                tcInfo.SelectedTab = tpBXX;
            }
            // When both lists have entries, the results tab ends up selected because it is set
            // last.
            if (declare.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = declare.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            //更改提示显示
            if (lstBxx.Count > 0 || declare.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            //重新取得状态并加锁
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.TDSYS).ToString(), strSQ);

            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbExtract.Enabled = false;
                tsbClear.Enabled = false;
            }
        }
        #endregion
        /// <summary>
        /// 申报反馈
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmTS_SB_Result().ShowDialog();
        }
        /// <summary>
        /// 打印
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }
        /// <summary>
        /// 选择报表
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            IList<TS_XMLFileInfoEx> InvisBBZB = new List<TS_XMLFileInfoEx>();
            frmTS_BB_SelEx frmSel = new frmTS_BB_SelEx(strSQ);
            // The current list is kept so that cancelling can restore it, because pubXMLFileLst is
            // replaced with a freshly loaded list before the dialog opens.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            // The dialog receives the fresh list and returns its own list, with each report's
            // IsVisible choice, through the same property.
            frmSel.pubXMLFileInfoLst = pubXMLFileLst;
            frmSel.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.TDSYS;
            if (frmSel.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> bbzbInfo = frmSel.pubXMLFileInfoLst;
                for (int i = 0; i < bbzbInfo.Count; i++)
                {
                    if (!bbzbInfo[i].IsVisible) { continue; }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == bbzbInfo[i].TS_BB_BXX.BJC)
                        {
                            if (!(pubXMLFileLst[i].IsVisible))
                            {
                                InvisBBZB.Add(bbzbInfo[i]);
                                break;
                            }
                        }
                    }
                }
                // On OK the dialog's list becomes the form's list and the sheets are rebuilt from
                // it.
                pubXMLFileLst = bbzbInfo;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }
        /// <summary>
        /// 清空表格数据
        /// </summary> 
        private void ClearData()
        {
            // Only cells whose Tag reads "1" are cleared, so every other cell keeps its content.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                        }
                    }
                }
            }
            // The active cell is moved one row and one column forward and then back, ending on the
            // cell where it started.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        /// <summary>
        /// 回车切换到下一个单元格
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // SendWait blocks until the Tab key is processed, so Enter moves to the next cell
                // just as Tab does.
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
            }
        }

        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null) return;
            // Without the flag the handler ignores the change, so a sheet switch by code reloads
            // nothing unless the flag was set first.
            if (this.bIsClickSheet == false) return;

            // Only these three tags show extract, clear, save and declare. Every other tag,
            // 21201003 included, hides all the toolbar buttons listed here.
            if ((int)this.fpSpread1.ActiveSheet.Tag == 21201001 ||
            (int)this.fpSpread1.ActiveSheet.Tag == 21201002 ||
            (int)this.fpSpread1.ActiveSheet.Tag == 21203001)
            {
                tsbExtract.Visible = true;
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
                tsbSelect.Visible = false;
                tsbExcelDownload.Visible = false;
                tsbExcelImport.Visible = false;
                tsbClear.Visible = true;
                tsbSave.Visible = true;
                tsbDeclare.Visible = true;
                tsbFeedback.Visible = false;
                tsbFormula.Visible = false;
            }
            else
            {
                tsbExtract.Visible = false;
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
                tsbSelect.Visible = false;
                tsbExcelDownload.Visible = false;
                tsbExcelImport.Visible = false;
                tsbClear.Visible = false;
                tsbSave.Visible = false;
                tsbDeclare.Visible = false;
                tsbFeedback.Visible = false;
                tsbFormula.Visible = false;
            }

            // The flag is reset before loading so that one tab click or one direct call triggers
            // exactly one reload.
            this.bIsClickSheet = false;
            // The sheet layout, its saved data and its help text are loaded in that order, all
            // keyed by the sheet's Tag.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, this.pubXMLFileLst);
            Load_SB_Data((int)this.fpSpread1.ActiveSheet.Tag);
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)this.fpSpread1.ActiveSheet.Tag);
            //重新取得状态并加锁
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.TDSYS).ToString(), strSQ);

            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbExtract.Enabled = false;
                tsbClear.Enabled = false;
            }
            // tsbFormula is checked on every reload, although the branches above always hide it.
            tsbFormula.Checked = true;
        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            this.bIsClickSheet = true;
        }
        #endregion

        /// <summary>
        /// 判断当前sheet是否是ediging状态
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // The answer comes from the editing flags held in pubXMLFileLst, the same ones that
            // tsbDeclare_Click checks.
            return FpSOperater.Get_IsEditing(this.pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any edit marks the active sheet's report as editing until tsbSave_Click clears the
            // flag.
            FpSOperater.Write_IsEditing(this.pubXMLFileLst, (int)this.fpSpread1.ActiveSheet.Tag, true);
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Before exporting, each sheet is activated in turn so that its data is loaded into
            // the control.
            var p = new frmProgress {ProValue = 0, Text = "正在保存报表..."};
            try
            {
                p.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // The percentage uses integer division and is set before each sheet, so 4
                    // sheets report 0, 25, 50 and 75, never 100.
                    p.ProValue = i*100/fpSpread1.Sheets.Count;
                    // The title reads pubXMLFileLst at the same index as the sheet, which assumes
                    // the list has the sheets' order and at least as many entries. An index past
                    // the end throws here, outside the inner try, so the outer catch ends the
                    // export without writing a file.
                    p.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // The click handler sets bIsClickSheet, which the change handler needs in
                        // order to load the newly activated sheet.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception exc)
                    {
                        // A failure while loading one sheet is logged and the loop moves on to the
                        // next sheet.
                        Log.Error(exc);
                    }
                }
                p.Close();
            }
            catch (Exception ex)
            {
                p.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }

            // The export runs after every sheet has been visited, using the form's title, and the
            // last sheet is left active.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }
    }
}
