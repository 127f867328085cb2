/*
 * Runs the filing form for one report, table code 21801001, in a spreadsheet control, from loading
 * saved data through checking, saving and declaring. The constructor reads the pending-filing row
 * to set the period and the reduction flag. The Shown handler then builds the report list, creates
 * the sheets and fills the first one. Later sheet switches go through the same loader, which fills
 * each sheet from the database only once. Most handlers share strSQ, pubXMLFileLst and fixed cell
 * positions: header rows 1–9, item rows from index 12 to RowCount-7, a totals row at RowCount-6,
 * and agent and acceptor lines at RowCount-3 and RowCount-1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms.Properties;
using Pelbevio.eTax.TaxService.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_GDZYS : Form, IFormState, ITS_SB_DeclareState
    {
        #region Private Variable
        /// <summary>
        /// Period key "sq_q-sq_z", set by init_var. It selects the saved header (TS_BB_BSY), the
        /// chosen reports and the status and lock display, so saving and loading see the same rows
        /// only while it is unchanged.
        /// </summary>
        private string strSQ = string.Empty;
        /// <summary>
        /// 税款所属期起
        /// </summary>
        private string sq_q = string.Empty;
         /// <summary>
        /// 税款所属期止
        /// </summary>
        private string sq_z = string.Empty;
        /// <summary>
        /// Filing deadline. It is today's date when no pending row exists, otherwise the row's
        /// SBQX. The Shown handler compares it with dqrq to warn about late filing.
        /// </summary>
        private string xqrq = string.Empty;
        /// <summary>
        /// Today in yyyyMMdd, taken once when the form is built. It is compared as a string with
        /// xqrq, so a form left open past midnight keeps the earlier date.
        /// </summary>
        private string dqrq = DateTime.Now.ToString("yyyyMMdd");
        /// <summary>
        /// Only set from a pending-filing row in init_var. get_ph_sj tests it against "06", so with
        /// no pending row it stays empty and that branch is skipped.
        /// </summary>
        private string nsqx_dm = "";
        /// <summary>
        /// Set to "Y" or "N" only by get_ph_sj. LoadGDZYS21801001 reads it together with
        /// SxParm.cs_sf_xgm to decide whether the reduction cell [9,6] is unlocked and the 50 rate
        /// shown.
        /// </summary>
        private String gs_sf_xgm = "";//是否是小规模纳税人

        /// <summary>
        /// Read by the Load handler, which shows the add, delete, declare and feedback buttons for
        /// 专业版. Set it through ModuleType before the form loads.
        /// </summary>
        EnumModuleType pubModuleType = 0;

        string sq_start = "";
        string sq_stop = "";

        bool nb = false;

        /// <summary>
        /// Report list for table group 21801. LoadTS_XMLFileInfo fills it and the FpSOperater
        /// helpers read and write its per-report flags (XML loaded, data loaded, editing, formula).
        /// tsbSelect_Click replaces it with a new list.
        /// </summary>
        IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();        
        //记录是否单击了Sheet页
        private bool bIsClickSheet = false;
        #endregion

        #region 耕地占用税

        /// <summary>
        /// Allocated in the constructor with lengths 100, 150 and 100.
        /// </summary>
        private decimal[] lrb;
        private string[] zcfzb;
        private decimal[] xjllb;

        #endregion

        public frmTS_GDZYS()
        {
            // Controls must exist before init_var runs. init_var itself only sets fields, but
            // everything later relies on both being done.
            InitializeComponent();
            lrb = new decimal[100];
            zcfzb = new string[150];
            xjllb = new decimal[100];
            // Builds the form and reads the database right away: the pending-filing query and
            // get_ph_sj run here, before Load or Shown.
            init_var();
        }
                
        /// <summary>
        /// 申报表的用途
        /// </summary>
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }

        /// <summary>
        /// Reads the pending-filing row for this taxpayer, tax item 10118 and the current year and
        /// month. Only the first row is used; with none the period is the filing month. It then
        /// derives the reduction flag from the period.
        /// </summary>
        public void init_var()
        {
            IList<TS_YSBXX> id_tslist = BLLInstance.CreateTS_YSBXX().GetModelList("DJXH='" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSXM_DM ='10118' and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' and zsdlfsdm='0'");
            // With no due record the period is the filing month of TS_SB_Date and the deadline is
            // today, as for the land use tax.
            if (id_tslist.Count == 0)
            {
                // No pending row: the deadline is today, so the late-filing prompt in Shown never
                // appears for this case.
                xqrq = dqrq;
                sq_q = TS_SB_Date.MonthStartString1;
                sq_z = TS_SB_Date.MonthEndString1;
            }
            else
            {
                // SBQX is turned into text here, and Shown compares that text as a string. The
                // comparison follows date order only when the text is also in yyyyMMdd form.
                xqrq = id_tslist[0].SBQX.ToString();
                sq_q = id_tslist[0].SKSSQQ.ToString();
                sq_z = id_tslist[0].SKSSQZ.ToString();
                // nsqx_dm keeps its empty default unless this branch runs.
                nsqx_dm = id_tslist[0].NSQXDM.ToString();
            }
            // The key is the two period strings joined by a hyphen, for example "q-z" for sq_q "q"
            // and sq_z "z". Any later code that changes sq_q or sq_z does not rebuild it.
            strSQ = sq_q + "-" + sq_z;
            // get_ph_sj cuts sq_q and sq_z at positions 0–4, 4–6 and 6–8. Both must therefore hold
            // at least 8 characters in yyyyMMdd form, or the form cannot be built.
            get_ph_sj();//生成是否优惠小规模属期
        }
        
        private void LoadTS_XMLFileInfo()
        {
            // Clears the list before filling it, so calling this twice does not duplicate reports.
            // tsbSelect_Click first swaps in a fresh list instead.
            pubXMLFileLst.Clear();
            List<TS_BB_BXX> lstBXX = new Pelbevio.eTax.TaxService.BLL.TS_BB_BXX().GetModelList(21801);
            // OrderNo fixes the order of the sheets that LoadSpreadSheetEx creates. The export
            // progress text uses the same index, so that index must match fpSpread1.Sheets.
            lstBXX = lstBXX.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lstBXX.Count; i++)
            {
                // A report marked must-fill starts visible. The others start hidden until a saved
                // selection names them below.
                TS_XMLFileInfoEx xmlFileInfo = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = lstBXX[i],
                    PathAbsolute = System.IO.Path.Combine(Application.StartupPath + "\\TaxService\\" + "BBBY", lstBXX[i].XmlPath),
                    IsMust = lstBXX[i].IsMust == 1 ? true : false,
                    IsVisible = lstBXX[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(xmlFileInfo);
            }
            // Reports already chosen for this taxpayer and period (strSQ) are made visible as
            // well. BDH is matched to the first report with that code only, through the break.
            List<TS_BB_BXXSel> lstBXXSel = new Pelbevio.eTax.TaxService.BLL.TS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 21801, strSQ);
            for (int i = 0; i < lstBXXSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (lstBXXSel[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// 根据表号，赋值表单数据
        /// </summary>
        /// <param name="inBDH">表代号</param>
        private void Load_SB_Data(int inBDH)
        {
            // Fallback sheet: if no sheet carries inBDH as Tag, the loader below fills this
            // unattached sheet and nothing shows. If several match, the last one wins.
            SheetView sheet = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // Each sheet's Tag holds its table code as a boxed int. The cast is required
                // everywhere and fails for a sheet without one.
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sheet = fpSpread1.Sheets[i];
                }
            }

            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // The sheet layout must be loaded (LoadSpreadSheetActiveEx) before data.
                    // Otherwise the exception stops the load.
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            //加载XML的时候加载公式检验
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // Formula settings are reapplied on every visit to the sheet, even when the
                    // data was loaded before.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    // Data comes from the database only on the first visit. Later visits return
                    // here, so values edited on the sheet are kept when switching tabs.
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    // The flag is set before the loader runs, so a loader that throws is not
                    // retried on the next visit.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }
            
            // Only table 21801001 has a data loader. Other codes get formulas but no data.
            if (inBDH == 21801001)
            {
                LoadGDZYS21801001(sheet);
            }
        }

        private void LoadGDZYS21801001(SheetView sv)
        {
            // Year and two-digit month of today, e.g. month 3 gives "03", matching the stored YF
            // format.
            string id_ym = DateTime.Now.Month.ToString("00");
            string id_nd = DateTime.Now.Year.ToString();
            string sql = "";
            string id_zsxmdm = "10118";
            sql = string.Format("djxh = '{0}' and zsxm_dm = '{1}' and nd = '{2}' and yf = '{3}'", PublicInfo.Sys_Comp.G3_djxh, id_zsxmdm, id_nd, id_ym);
            // Re-reads the same pending-filing row as init_var and overwrites sq_q and sq_z from
            // it when there is one.
            IList<TS_YSBXX> id_list = BLLInstance.CreateTS_YSBXX().GetModelList(sql);
            // Turns [9,6] into a Y/N radio cell. Each call builds a new cell type and hooks
            // com_EditorValueChanged to it.
            fpSpread1.ActiveSheet.Cells[9, 6].CellType = InitMultiOptionCellType();

            // Default reduction choice: with cs_sf_xgm "Y" the cell follows gs_sf_xgm, so "Y" only
            // when the period passed get_ph_sj, else "N". Otherwise it copies cs_sf_xgm as it is.
            if (SxParm.cs_sf_xgm == "Y")
            {
                if (gs_sf_xgm == "Y")
                {
                    fpSpread1.ActiveSheet.Cells[9, 6].Text = gs_sf_xgm;
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[9, 6].Text = "N";
                }
            }
            else
            {
                fpSpread1.ActiveSheet.Cells[9, 6].Text = SxParm.cs_sf_xgm;
            }


            int jb = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ss = TS_SB_Date.MonthSpanString;

            //占地方式、占地用途列表
            FpSOperater.SetComLstCodeNameTSDATA(fpSpread1.Sheets[0], 7, 10, "DM_SB_ZDFS");
            FpSOperater.SetComLstCodeNameTSDATA(fpSpread1.Sheets[0], 7, 14, "DM_SB_ZDYT");

            // Header defaults from the company record. The saved header, if any, overwrites the
            // same cells further down.
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            if (id_list.Count > 0)
            {
                sq_q = id_list[0].SKSSQQ.ToString();
                sq_z = id_list[0].SKSSQZ.ToString();
            }

            // Builds a display date from the yyyyMMdd period: characters 0–4 give the year, 4–6
            // the month, 6–8 the day, joined by 年, 月 and 日. SaveGDZYS21801001 cuts this text back
            // apart by fixed positions.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = sq_q.Substring(0, 4) + "年" + sq_q.Substring(4, 2) + "月" + sq_q.Substring(6, 2) + "日";
            fpSpread1.ActiveSheet.Cells[2, 5].Text = sq_z.Substring(0, 4) + "年" + sq_z.Substring(4, 2) + "月" + sq_z.Substring(6, 2) + "日";
            // The filing date is today, shown in the same 年/月/日 form.
            fpSpread1.ActiveSheet.Cells[2, 8].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            
            fpSpread1.ActiveSheet.Cells[3, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[3, 10].Text = "单位";

            fpSpread1.ActiveSheet.Cells[4, 3].Text = TS_BB_CodeToText.TS_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm);
            fpSpread1.ActiveSheet.Cells[4, 10].Text = new Pelbevio.eTax.TaxService.BLL.TS_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM).MC.ToString();

            fpSpread1.ActiveSheet.Cells[5, 3].Text = TS_BB_CodeToText.TS_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
            fpSpread1.ActiveSheet.Cells[5, 10].Text = PublicInfo.Sys_Comp.G3_fddbrxm;
            fpSpread1.ActiveSheet.Cells[5, 16].Text = PublicInfo.Sys_Comp.G3_scjydlxdh;

            //代理人名称、地址(一户式节点参数里的代理人地阯)
            fpSpread1.ActiveSheet.Cells[16, 2].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC;
            fpSpread1.ActiveSheet.Cells[16, 13].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ;

            // Saved header for this taxpayer, table and period key. A null result means nothing
            // was saved yet, and only the defaults above stay.
            TS_BB_BSY id_tsbb_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21801001, strSQ);
            if (id_tsbb_bsy != null)
            {
                // SFGSJY 1 switches formula checking on, any other value off. The handler is
                // called directly because setting Checked to its current value raises no
                // CheckedChanged event.
                if (id_tsbb_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Header (21801001) and item (21801002) rows are both tied to the header by BXH.
                IList<TS_GDZYS_21801001> id_tsgdzys_list = BLLInstance.CreateTS_GDZYS_21801001().GetModelList("BXH=" + id_tsbb_bsy.BXH);
                IList<TS_GDZYS_21801002> id_tsgdzys_list2 = BLLInstance.CreateTS_GDZYS_21801002().GetModelList("BXH=" + id_tsbb_bsy.BXH);

                // Only the first saved header row is used.
                if (id_tsgdzys_list.Count > 0)
                {
                    sv.Cells[1, 5].Text = Convert.ToString(id_tsgdzys_list[0].tdsybh);
                    // Saved dates are cut by the same fixed positions as the period, so each must
                    // be stored in yyyyMMdd form.
                    sv.Cells[2, 1].Text = id_tsgdzys_list[0].sqq.ToString().Substring(0, 4) + "年" + id_tsgdzys_list[0].sqq.ToString().Substring(4, 2) + "月" + id_tsgdzys_list[0].sqq.ToString().Substring(6, 2) + "日";
                    sv.Cells[2, 5].Text = id_tsgdzys_list[0].sqz.ToString().Substring(0, 4) + "年" + id_tsgdzys_list[0].sqz.ToString().Substring(4, 2) + "月" + id_tsgdzys_list[0].sqz.ToString().Substring(6, 2) + "日";
                    sv.Cells[2, 8].Text = id_tsgdzys_list[0].tbrq.ToString().Substring(0, 4) + "年" + id_tsgdzys_list[0].tbrq.ToString().Substring(4, 2) + "月" + id_tsgdzys_list[0].tbrq.ToString().Substring(6, 2) + "日";
                    sv.Cells[3, 3].Text = id_tsgdzys_list[0].nsrmc.ToString();
                    sv.Cells[3, 10].Text = TS_BB_CodeToText.TS_DM_DJLB_01(id_tsgdzys_list[0].nsrlb ?? "");
                    sv.Cells[4, 3].Text = TS_BB_CodeToText.TS_DM_DJZCLX(id_tsgdzys_list[0].zclx ?? "");
                    sv.Cells[4, 10].Text = new Pelbevio.eTax.TaxService.BLL.TS_BB_DM_HYDMMX().GetModel(id_tsgdzys_list[0].hy.ToString()).MC.ToString();
                    sv.Cells[5, 3].Text = TS_BB_CodeToText.TS_DM_SFZJLX(id_tsgdzys_list[0].sfzjlx.ToString());
                    sv.Cells[5, 10].Text = Convert.ToString(id_tsgdzys_list[0].lxr);
                    sv.Cells[5, 16].Text = Convert.ToString(id_tsgdzys_list[0].lxfs);
                    sv.Cells[6, 3].Text = Convert.ToString(id_tsgdzys_list[0].xmmc);
                    sv.Cells[6, 10].Text = Convert.ToString(id_tsgdzys_list[0].pzzdbm);
                    sv.Cells[6, 14].Text = Convert.ToString(id_tsgdzys_list[0].pzzdwh);
                    sv.Cells[6, 20].Text = Convert.ToString(id_tsgdzys_list[0].pzrq);
                    sv.Cells[7, 3].Text = Convert.ToString(id_tsgdzys_list[0].zdwz);
                    // The dropdown cells get the saved code as Value. The lists set up above show
                    // the matching name.
                    sv.Cells[7, 14].Value = Convert.ToString(id_tsgdzys_list[0].zdyt);
                    sv.Cells[7, 10].Value = Convert.ToString(id_tsgdzys_list[0].zdfs);
                    sv.Cells[8, 3].Text = id_tsgdzys_list[0].pzzdmj.ToString();
                    sv.Cells[8, 10].Text = id_tsgdzys_list[0].sjzdmj.ToString();
                    sv.Cells[8, 14].Text = TS_BB_CodeToText.TS_DM_JJKFQ(id_tsgdzys_list[0].tdscjx ?? "");
                    // A saved sf_xgm of "Y" puts the 50 rate in [9,17]; anything else leaves it
                    // blank.
                    if (id_tsgdzys_list[0].sf_xgm.ToString() == "Y")
                    {
                        sv.Cells[9, 17].Text = "50";
                    }
                    else
                    {
                        sv.Cells[9, 17].Text = "";
                    }                    
                    fpSpread1.ActiveSheet.Cells[9, 6].Text = id_tsgdzys_list[0].sf_xgm.ToString();
                    
                    // Recomputes column 17 on the item rows from [9,6] before the item rows are
                    // filled.
                    js_cz();

                    // Agent and acceptor cells are addressed from the bottom (RowCount-3,
                    // RowCount-1), so they still match after rows are added.
                    sv.Cells[sv.RowCount - 3, 9].Text = Convert.ToString(id_tsgdzys_list[0].dlr);
                    sv.Cells[sv.RowCount - 3, 13].Text = Convert.ToString(id_tsgdzys_list[0].dlrsfzh);
                    sv.Cells[sv.RowCount - 1, 2].Text = Convert.ToString(id_tsgdzys_list[0].slr);
                    sv.Cells[sv.RowCount - 1, 13].Text = Convert.ToString(id_tsgdzys_list[0].sljg);

                    // Writes saved item j to row 12+j and adds one row after every item but the
                    // last. With three saved items, rows 12, 13 and 14 are filled and two rows are
                    // added.
                    for (int j = 0; j < id_tsgdzys_list2.Count; j++)
                    {
                        Cumulative_21801001();
                        // The 征收品目 list is set up before the value, so the code shows as its name.
                        // The 征收子目 list at column 2 is then chosen from that 品目 code.
                        FpSOperater.SetComLstCodeNameTSDATA(fpSpread1.ActiveSheet, j + 12, 1, "zspm_gdzys_xl");
                        sv.Cells[j + 12, 1].Value = id_tsgdzys_list2[j].zspm.ToString();
                        String zzspm = id_tsgdzys_list2[j].zspm.ToString();
                        String test3 = TS_BB_CodeToText.TS_SD_Comlst_GDZYS_ZSPM(zzspm);
                        FpSOperater.SetComLstCodeNameTSDATA(fpSpread1.ActiveSheet, j + 12, 2, test3);
                        sv.Cells[j + 12, 2].Value = Convert.ToString(id_tsgdzys_list2[j].zszm);
                        sv.Cells[j + 12, 3].Text = id_tsgdzys_list2[j].jsmj.ToString();
                        
                        sv.Cells[j + 12, 5].Text = id_tsgdzys_list2[j].jmmj.ToString();
                        sv.Cells[j + 12, 6].Text = id_tsgdzys_list2[j].msmj.ToString();
                        sv.Cells[j + 12, 7].Text = id_tsgdzys_list2[j].sl.ToString();
                        sv.Cells[j + 12, 8].Text = id_tsgdzys_list2[j].jzse.ToString();
                        sv.Cells[j + 12, 10].Text = Convert.ToString(id_tsgdzys_list2[j].jmxzdm);

                        sv.Cells[j + 12, 12].Text = id_tsgdzys_list2[j].jmse.ToString();
                        sv.Cells[j + 12, 15].Text = id_tsgdzys_list2[j].msse.ToString();
                        sv.Cells[j + 12, 17].Text = id_tsgdzys_list2[j].xgm_jm.ToString();
                        sv.Cells[j + 12, 18].Text = id_tsgdzys_list2[j].yjse.ToString();
                        sv.Cells[j + 12, 19].Text = id_tsgdzys_list2[j].ynse.ToString();
                       
                        // AddLine_21801001 inserts the new row at the bottom of the item area, so
                        // the next record's row 13+j exists before the loop writes it.
                        if (j != id_tsgdzys_list2.Count - 1)
                        {
                            AddLine_21801001();
                        }
                    }                    
                }                
            }
            else
            {
                // With nothing saved, formula checking starts on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            // Final lock state of [9,6] and the rate [9,17]. Both flags "Y" unlock the choice,
            // show 50 and show a notice. If cs_xgm_sfqr is "Y" the choice is locked again with 50
            // kept. Otherwise [9,6] is locked and the rate blank.
            if (SxParm.cs_sf_xgm == "Y" && gs_sf_xgm == "Y")
            {
                fpSpread1.ActiveSheet.Cells[9, 6].Locked = false;
                fpSpread1.ActiveSheet.Cells[9, 17].Text = "50";
                MessageEx.ShowInfoMsg("    提示：\r\n        经系统检测，贵单位适用增值税小规模纳税人按50%比例减征地方税费的优惠政策。\r\n        当贵单位增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记，自逾期次月起不再适用减征优惠。\r\n        请确认。");
                if (SxParm.cs_xgm_sfqr == "Y")
                {
                    fpSpread1.ActiveSheet.Cells[9, 6].Locked = true;
                    fpSpread1.ActiveSheet.Cells[9, 17].Text = "50";
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[9, 6].Locked = false;
                    fpSpread1.ActiveSheet.Cells[9, 17].Text = "50";
                }
            }
            else
            {
                fpSpread1.ActiveSheet.Cells[9, 6].Locked = true;
                fpSpread1.ActiveSheet.Cells[9, 17].Text = "";
            }

            // Refreshes the sheet's filing status display for this period.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }
        /// <summary>
        /// 编辑数据后验证数据是否正确
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool Check_Data(SheetView sv)
        {
            // Commits the cell being edited, so its text is included in the checks.
            fpSpread1.StopCellEditing();

            // Every check below runs only while formula checking is on. With it off this returns
            // true without looking at the sheet.
            if (tsbFormula.Checked)
            {
                if ((int)sv.Tag == 21801001)
                {
                    // Header checks in screen order. The first failure shows a warning and returns
                    // false, so the user sees one problem at a time.
                    if (sv.Cells[8, 14].Text == "" || sv.Cells[8, 14].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "经济开发区不能为空，请核实！");
                        return false;
                    }
                    if (sv.Cells[6, 20].Text == "" || sv.Cells[6, 20].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "占地日期/批准日期不能为空，请核实！");
                        return false;
                    }
                    else
                    {
                        // The 批准日期 must be exactly 8 characters after trimming, e.g. "yyyymmdd".
                        // It is then split as 4-2-2 with hyphens and parsed, so a wrong month or
                        // day is rejected.
                        if (sv.Cells[6, 20].Text.Trim().Length != 8)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "占地日期/批准日期必须为8位，如yyyymmdd的日期格式，请核实！");
                            return false;
                        }
                        else
                        {
                            DateTime dd;
                            string cc = "";
                            cc = sv.Cells[6, 20].Text.Trim();
                            cc = cc.Substring(0, 4) + "-" + cc.Substring(4, 2) + "-" + cc.Substring(6, 2);
                            if (DateTime.TryParse(cc, out dd))
                            { }
                            else
                            {
                                MessageEx.ShowWarnMsg("系统提示", "占地日期/批准日期不是正确的日期格式类型！请核实！请输入格式为yyyymmdd的日期格式！");
                                return false;
                            }
                        }
                    }
                    if (sv.Cells[7, 3].Text == "" || sv.Cells[7, 3].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "占地位置不能为空，请核实！");
                        return false;
                    }
                    if (sv.Cells[7, 14].Text == "" || sv.Cells[7, 14].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "占地用途不能为空，请核实！");
                        return false;
                    }
                    if (sv.Cells[7, 10].Text == "" || sv.Cells[7, 10].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "占地方式不能为空，请核实！");
                        return false;
                    }
                    if (sv.Cells[8, 3].Text == "" || sv.Cells[8, 3].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "批准占地面积不能为空，请核实！");
                        return false;
                    }
                    if (sv.Cells[8, 10].Text == "" || sv.Cells[8, 10].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "实际占地面积不能为空，请核实！");
                        return false;
                    }


                    // Item rows run from index 12 to RowCount-7 inclusive. Messages number rows as
                    // i+1, the 1-based row the user sees, so index 12 is reported as row 13.
                    for (int i = 12; i < sv.RowCount - 6; i++)
                    {
                        if (sv.Cells[i, 1].Text == "" || sv.Cells[i, 1].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行征收品目不能为空，请选择征收项目！");
                            return false;
                        }
                        if (sv.Cells[i, 3].Text == "" || sv.Cells[i, 3].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行计税面积不能为空，请核实！");
                            return false;
                        }
                        if (sv.Cells[i, 7].Text == "" || sv.Cells[i, 7].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行适用税率不能为空，请核实！");
                            return false;
                        }
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text) > TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text))
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行减免税额不能大于计征税额，请核实！");
                            return false;
                        }
                        // The reduced area (column 5) plus the exempt area (column 6) must not
                        // exceed the taxable area (column 3). For example 60 + 50 against 100
                        // fails.
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text) > TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text))
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行减免面积不能大于计税面积，请核实！");
                            return false;
                        }
                        // One row may hold a reduced area or an exempt area, not both. Both must
                        // be split over two rows.
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text) > 0 && TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text) > 0)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，同一行减税面积或免税面积只能填列一项。如同时符合减税和免税，请分行填列。请核实。");
                            return false;
                        }
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text) > 0 && TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 15].Text) > 0)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，同一行减税税额或免税税额只能填列一项。如同时符合减税和免税，请分行填列。请核实。");
                            return false;
                        }                        
                        // A positive reduced area needs a positive reduced tax (column 12), and a
                        // negative area may not have positive tax. A zero area with any tax passes
                        // this test.
                        if ((TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text) > 0 && TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text) <= 0)
                            || (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text) < 0 && TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text) > 0))
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行减税面积不为空时，减税税额应大于0；或者减税面积为空时，减税税额应等于0，请核实。");
                            return false;
                        }
                        if ((TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text) > 0 && TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 15].Text) <= 0)
                          || (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text) < 0 && TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 15].Text) > 0))
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行免税面积不为空时，免税税额应大于0；或者免税面积为空时，免税税额应等于0，请核实。");
                            return false;
                        }
                        // Any relief tax or a 减免性质代码 in column 10 means the relief block applies.
                        // A code is then required, and the relief area and relief tax sums must
                        // each be above 0.
                        if ((TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text) > 0 || TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text) > 0 || TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 15].Text) > 0) || (sv.Cells[i, 10].Text != "" && sv.Cells[i, 10].Text != null))
                        {
                            if (sv.Cells[i, 10].Text == "" || sv.Cells[i, 10].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行减免性质代码不能为空，请核实！");
                                return false;
                            }
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 6].Text) <= 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行减免面积不能为空和为0，请核实！");
                                return false;
                            }
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 15].Text) <= 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行减免税额不能为空和为0，请核实！");
                                return false;
                            }
                            
                            string ic_001 = "";
                            string id_001 = "";

                            ic_001 = "";
                            id_001 = "";
                            // Builds yyyy-MM-dd strings for the period start and end.
                            // TS_Check_Data.IsValid then tests the relief code against that range.
                            ic_001 = sq_q.Substring(0, 4) + "-" + sq_q.Substring(4, 2) + "-" + sq_q.Substring(6, 2);
                            id_001 = sq_z.Substring(0, 4) + "-" + sq_z.Substring(4, 2) + "-" + sq_z.Substring(6, 2);
                            if (!TS_Check_Data.IsValid(sv.Cells[i, 10].Text, ic_001, id_001))
                            {
                                MessageEx.ShowWarnMsg("数据项第" + Convert.ToString(i + 1) + "行【减免性质代码】对应的有效期不在申报属期范围内，请核实！");
                                return false;
                            }
                        }
                        // The payable tax in column 19 must not be negative.
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 19].Text) < 0)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行应缴税额不能小于0，请核实！");
                            return false;
                        }                        
                    }
                }
            }
            return true;
        }
        
        private void SaveGDZYS21801001(FarPoint.Win.Spread.SheetView sheet)
        {
            int inBDH = (int)sheet.Tag;
            int jb = PublicInfo.Sys_Comp.CW_YJNBZ;

            // Header row for this taxpayer, table and period key. If missing, it is added and then
            // read back, because BXH, the key for the detail rows, is only known after the insert.
            TS_BB_BSY model_tsbb_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21801001, strSQ);

            if (model_tsbb_bsy == null)
            {
                TS_BB_BSY id_tsbbbsy = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 21801001,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(id_tsbbbsy);
                model_tsbb_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21801001, strSQ);
            }

            if (model_tsbb_bsy != null)
            {
                // The current formula flag is saved on every save, for new and existing headers
                // alike.
                model_tsbb_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLInstance.CreateTS_BB_BSY().Update(model_tsbb_bsy);
                List<TS_GDZYS_21801001> lstGDZYS = new List<TS_GDZYS_21801001>();
                TS_GDZYS_21801001 model_21801001 = new TS_GDZYS_21801001();                
                // The header holds the cell texts. The three dates are cut from "yyyy年MM月dd日" text
                // at positions 0–4, 5–7 and 8–10, which skips the 年 and 月 characters. Other date
                // forms give wrong digits or throw.
                model_21801001 = new TS_GDZYS_21801001()
                {
                    bxh = model_tsbb_bsy.BXH,
                    lc = 1,
                    bdh = 21801001,
                    nsrsbh = sheet.Cells[1, 1].Text,
                    tdsybh = "",
                    sqq = sheet.Cells[2, 1].Text.Trim().Substring(0, 4) + sheet.Cells[2, 1].Text.Trim().Substring(5, 2) + sheet.Cells[2, 1].Text.Trim().Substring(8, 2),
                    sqz = sheet.Cells[2, 5].Text.Trim().Substring(0, 4) + sheet.Cells[2, 5].Text.Trim().Substring(5, 2) + sheet.Cells[2, 5].Text.Trim().Substring(8, 2),
                    tbrq = sheet.Cells[2, 8].Text.Trim().Substring(0, 4) + sheet.Cells[2, 8].Text.Trim().Substring(5, 2) + sheet.Cells[2, 8].Text.Trim().Substring(8, 2),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    nsrlb = TS_BB_TextToCode.TS_DM_DJLB_01(sheet.Cells[3, 10].Text.Trim()),
                    zclx = PublicInfo.Sys_Comp.G3_djzclxDm,
                    hy = PublicInfo.Sys_Comp.HYDM,
                    sfzjlx = TS_BB_TextToCode.TS_DM_SFZJLX(sheet.Cells[5, 3].Text.Trim()),
                    lxr = sheet.Cells[5, 10].Text,
                    lxfs = sheet.Cells[5, 16].Text,
                    xmmc = sheet.Cells[6, 3].Text,
                    pzzdbm = sheet.Cells[6, 10].Text,
                    pzzdwh = sheet.Cells[6, 14].Text,
                    pzrq = sheet.Cells[6, 20].Text,
                    zdwz = sheet.Cells[7, 3].Text,
                    zdyt = sheet.Cells[7, 14].Value.ToString().Trim(),
                    zdfs = sheet.Cells[7, 10].Value.ToString().Trim(),
                    pzzdmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[8, 3].Text),
                    sjzdmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[8, 10].Text),
                    tdscjx = TS_BB_TextToCode.TS_DM_JJKFQ(sheet.Cells[8, 14].Text),
                    dlr = sheet.Cells[sheet.RowCount - 3, 9].Text,
                    dlrsfzh = sheet.Cells[sheet.RowCount - 3, 13].Text,
                    slr = sheet.Cells[sheet.RowCount - 1, 2].Text,
                    sljg = sheet.Cells[sheet.RowCount - 1, 13].Text,
                    sf_xgm = sheet.Cells[9, 6].Value.ToString()

                };
                fpSpread1.StopCellEditing();
                lstGDZYS.Add(model_21801001);
                // The header list holds just this one model. It is passed with the BXH to
                // DeleteAddTran.
                BLLInstance.CreateTS_GDZYS_21801001().DeleteAddTran(model_tsbb_bsy.BXH, lstGDZYS);
                List<TS_GDZYS_21801002> lstGDZYS2 = new List<TS_GDZYS_21801002>();
                TS_GDZYS_21801002 model_21801002 = new TS_GDZYS_21801002();
                // Each item row from index 12 to RowCount-7 becomes one record, blank rows
                // included. lc stores the sheet row index, while loading writes the records back
                // by list order.
                for (int i = 12; i < sheet.RowCount - 6; i++)
                {
                    // An empty 征收子目 gets an empty-string Value, so the ToString call below has a
                    // value to work on.
                    if (sheet.Cells[i, 2].Text == null || sheet.Cells[i, 2].Text == "")
                    {
                        sheet.Cells[i, 2].Value = string.Empty;
                    }
                    model_21801002 = new TS_GDZYS_21801002()
                    {
                        bxh = model_tsbb_bsy.BXH,
                        lc = i,
                        zspm = sheet.Cells[i, 1].Value.ToString(),
                        zszm = sheet.Cells[i, 2].Value.ToString(),
                        jsmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                        jmmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        msmj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        jzse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text),
                        jmxzdm = sheet.Cells[i, 10].Text.Trim(),
                        jmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text),
                        msse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 15].Text),
                        xgm_jm = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 17].Text),
                        yjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 18].Text),
                        ynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 19].Text)
                        
                    };
                    fpSpread1.StopCellEditing();
                    lstGDZYS2.Add(model_21801002);
                }
                // Item rows are written under the same BXH, in the same way as the header.
                BLLInstance.CreateTS_GDZYS_21801002().DeleteAddTran(model_tsbb_bsy.BXH, lstGDZYS2);
            } 
            // The log entry and status refresh run after every save, including when the header
            // could not be read back.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-耕地占用税-耕地占用税申报表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);                
        }

        private void frmOD_CW_SmallQY_Load(object sender, EventArgs e)
        {
            switch (ModuleType)
            {
                // The 专业版 shows the row and declare buttons. Other module types keep the
                // designer's visibility.
                case EnumModuleType.专业版:
                    tsbAddLine.Visible = true;
                    tsbDeleteLine.Visible = true;
                    tsbDeclare.Visible = true;
                    tsbFeedback.Visible = true;
                    break;
                default:
                    break;
            }

            // Processes pending messages first, so the split container has its real height before
            // the splitter is set.
            Application.DoEvents();
            scTBSM.Panel2Collapsed = true;
            // Integer division: a height of 499 gives 499/3 = 166, times 2 = 332.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            // Both grids show only their designer columns. The filled-in columns of dgvBXX are
            // written in its DataBindingComplete handler.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            // Hides feedback in every mode, after the 专业版 case above.
            tsbFeedback.Visible = false;
        }

        private void frmOD_CW_XQY_Shown(object sender, EventArgs e)
        {
            // A deadline before today (both yyyyMMdd strings) asks whether to continue. Any answer
            // but OK closes the form before the sheets are built.
            if (String.Compare(xqrq, dqrq) < 0)
            {
                if (MessageEx.ShowAskMsg("系统提示", "该税种本期申报已逾期！是否继续申报？") != DialogResult.OK)
                {
                    this.Close();
                    return;
                }
            }

            // Build order matters: the report list first, then the sheets from it, then the first
            // sheet's data. The flag is set so the call below is not ignored.
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            // Only company code 22 is shown this notice.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，" +
                    "打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }
                
        #region 文件

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited before the checks and save read the sheet.
            fpSpread1.StopCellEditing();
            try
            {
                // Validation runs first. A failure returns inside the try, so no message or log
                // entry is written.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                // Only table 21801001 is written. For any other sheet the success message still
                // shows and the editing flag is cleared.
                if ((int)fpSpread1.ActiveSheet.Tag == 21801001)
                {
                    SaveGDZYS21801001(fpSpread1.ActiveSheet);                    
                }
                MessageEx.ShowOkMsg("保存成功！");
                // Clears the unsaved flag that fpSpread1_EditChange sets, so tsbDeclare_Click
                // stops blocking.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                // Any failure during save is logged, and the user gets a general warning without
                // details.
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("耕地占用税-保存数据");
        }

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Stops when the sheet can no longer be edited for this period; IfCanEditMsg shows its
            // own message.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, strSQ))
            {
                return;
            }
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
            // Column 17 is recomputed after the choice, also when the user declined the reset.
            fpSpread1_Change(null, null);
        }

        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while any report has unsaved edits; save first.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            frmTS_SB_Declare frmDec = new frmTS_SB_Declare();
            frmDec.EnumTS_SB_SZ = EnumTS_SB_SZLB.耕地占用税;
            frmDec.ShowDialog();
            // After the declare dialog closes, must-fill reports that are not saved go to the 表信息
            // tab and check results go to the 审核结果 tab. The lower panel opens if either has rows.
            var lst1 = frmDec.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
            if (lst1.Count > 0)
            {
                dgvBXX.DataSource = lst1;
                tcInfo.SelectedTab = tpBXX;
            }
            if (frmDec.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frmDec.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            if (lst1.Count > 0 || frmDec.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            // DeclareLocked marks a declared sheet. Cell [0,0] turning red is that mark here, and
            // it disables declare, save, extract and reset.
            FpSOperater.DeclareLocked(fpSpread1, EnumTS_SB_SZLB.耕地占用税.GetHashCode().ToString(), strSQ);
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbExtract.Enabled = false;
                tsbClear.Enabled = false;
            }
        }

        /// <summary>
        /// 从税务局刷新
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmTS_SB_Result().ShowDialog();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        #endregion
                
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            // The current list is kept. A fresh one is built for the selection dialog to change,
            // and a cancel puts the old list back.
            List<TS_XMLFileInfoEx> newReport = new List<TS_XMLFileInfoEx>();
            frmTS_BB_SelEx frmSel = new frmTS_BB_SelEx(strSQ);
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frmSel.pubXMLFileInfoLst = pubXMLFileLst;
            frmSel.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.耕地占用税;
            if (frmSel.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> newFilesLst = frmSel.pubXMLFileInfoLst;
                for (int i = 0; i < newFilesLst.Count; i++)
                {
                    if (!newFilesLst[i].IsVisible)
                    {
                        continue;
                    }

                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        // Reports are matched by BJC between the dialog's list and the fresh list.
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == newFilesLst[i].TS_BB_BXX.BJC)
                        {
                            if (!pubXMLFileLst[i].IsVisible)
                            {
                                newReport.Add(newFilesLst[i]);
                                break;
                            }
                        }
                    }
                }
                // OK adopts the dialog's list with its visibility choices and rebuilds the sheets
                // from it.
                pubXMLFileLst = newFilesLst;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// 清除按键输入数据
        /// </summary>
        private void ClearData()
        {
            // Blanks every cell on the active sheet whose Tag is "1"; other cells keep their
            // contents.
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
            // Moves the active cell one down and right and then back. This needs a row and column
            // after the active cell.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // 如果按下Enter键
            if (e.KeyData == Keys.Return)
            {
                //向下跳格 
                SendKeys.SendWait("{Tab}");
            }
        }

        private void LoadSQSJDB()
        {

        }
        
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Runs only after a tab click, Shown or export has set the flag. Sheet changes caused
            // by other code return here at once.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }

            // The tool buttons get the same visibility whatever the table code. The formula button
            // is hidden below in every case.
            if ((int)fpSpread1.ActiveSheet.Tag == 21801001 || (int)fpSpread1.ActiveSheet.Tag == 22001002 || (int)fpSpread1.ActiveSheet.Tag == 912)
            {
                tsbExtract.Visible = false;
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
                tsbSelect.Visible = false;
                tsbExcelDownload.Visible = false;
                tsbExcelImport.Visible = false;
            }
            else
            {
                tsbExtract.Visible = false;
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
                tsbSelect.Visible = false;
                tsbExcelDownload.Visible = false;
                tsbExcelImport.Visible = false;
            }
            tsbFormula.Visible = false;
            
            // The flag is reset before loading, so active-sheet changes raised while the layout
            // loads are ignored until the next tab click.
            bIsClickSheet = false;
            // Order: the layout first, then the data (Load_SB_Data throws if the layout is
            // missing), then the 填报说明 text for the table.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            int jb = PublicInfo.Sys_Comp.CW_YJNBZ;
            string ss = string.Empty;
            switch (jb)
            {
                case 1: ss = TS_SB_Date.MonthString; break;
                case 2: ss = TS_SB_Date.SeasonString; break;
                case 3: ss = TS_SB_Date.YearString; break;
                default: ss = TS_SB_Date.MonthString; break;
            }
            // Reapplies the declared lock for this tax and period, then disables the editing
            // buttons if cell [0,0] is red.
            FpSOperater.DeclareLocked(fpSpread1, EnumTS_SB_SZLB.耕地占用税.GetHashCode().ToString(), strSQ);
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbExtract.Enabled = false;
                tsbClear.Enabled = false;
            }

            // Recomputes column 17 for the sheet just shown.
            fpSpread1_Change(null, null);
        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Only records that the user clicked a tab. The following ActiveSheetChanged event
            // does the loading.
            bIsClickSheet = true;
        }

        public void UpdateSBState()
        {
            // CW_YJNBZ picks the period text: 1 month, 2 season, 3 year, and anything else month.
            // That text and "4" go to DeclareLocked.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: FpSOperater.DeclareLocked(fpSpread1, "4", TS_SB_Date.MonthString); break;
                case 2: FpSOperater.DeclareLocked(fpSpread1, "4", TS_SB_Date.SeasonString); break;
                case 3: FpSOperater.DeclareLocked(fpSpread1, "4", TS_SB_Date.YearString); break;
                default: FpSOperater.DeclareLocked(fpSpread1, "4", TS_SB_Date.MonthString); break;
            }
        }

        public bool IsEditing()
        {
            // True while any report has edits made after its last save.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any edit marks the active report unsaved. tsbSave_Click clears the mark, and
            // declaring is blocked while it is set.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        #region 导出
        /// <summary>
        /// 导出报表到Excel
        /// </summary>   
        private void tsbExport_Click(object sender, EventArgs e)
        {

            frmProgress frmPro = new frmProgress();
            frmPro.ProValue = 0;
            frmPro.Text = "正在保存报表...";
            try
            {
                frmPro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress as a whole percent: with 3 sheets, i = 0, 1, 2 gives 0, 33 and 66.
                    frmPro.ProValue = (i * 100) / (fpSpread1.Sheets.Count);
                    // Uses the report list at the same index as the sheet, so the two must be in
                    // the same order and length.
                    frmPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);

                    try
                    {
                        // Each sheet is activated as if its tab were clicked, so its data is
                        // loaded before the export. An error on one sheet is logged and the loop
                        // goes on.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                frmPro.Close();
            }
            catch (Exception ex)
            {
                frmPro.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }

            // Runs only when the loop finished; an outer failure returns before exporting.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }        

        #endregion

        #region 改变数值
        /// <summary>
        /// 当Cells 发生变化的时候
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            decimal yn = 0.00m;
            decimal yj = 0.00m;
            decimal jm = 0.00m;
            decimal sji = 0.00m;
            // For each item row: if [9,6] shows 是, column 17 becomes half of the tax in column 8
            // minus the relief in columns 12 and 15, through js. Otherwise column 17 is 0.00.
            for (int i = 12; i <= (fpSpread1.ActiveSheet.RowCount - 7); i++)
            {

                if (fpSpread1.ActiveSheet.Cells[9, 6].Text == "是")
                {
                    yn = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 8].Text);
                    yj = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 18].Text);
                    jm = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 12].Text) + TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 15].Text);
                    sji = js(yn, yj, jm);
                    fpSpread1.ActiveSheet.Cells[i, 17].Text = sji.ToString();
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[i, 17].Text = "0.00";
                }
            }
        }
        #endregion

        /// <summary>
        /// 显示申报表的填报说明
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button's checked state opens and closes the lower panel with the 填报说明 tab.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }        

        /// <summary>
        /// 启用/停用公式校验
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // Changing Checked raises CheckedChanged, which stores and applies the new setting.
            tsbFormula.Checked = !tsbFormula.Checked;
        }
        /// <summary>
        /// 启用/停用验证公式状态
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the flag for the active report and enables or disables its formulas. The red
            // text color shows that checking is on.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        #region Excel XLS文件存取

        /// <summary>
        /// 从Excel导入到报表
        /// </summary>
        private void ExcelImport()
        {
            System.Windows.Forms.OpenFileDialog openfiledlg = new System.Windows.Forms.OpenFileDialog();
            openfiledlg.Filter = "Excel 文件(*.xls)|*.xls";
            if (openfiledlg.ShowDialog() == DialogResult.OK)
            {
                // Reads the first worksheet of the chosen .xls file. The rows and columns copied
                // depend on the active sheet's table code.
                FileStream file = new FileStream(openfiledlg.FileName, FileMode.Open, FileAccess.Read);
                NPOI.HSSF.UserModel.HSSFWorkbook wk = new NPOI.HSSF.UserModel.HSSFWorkbook(file);
                NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)wk.GetSheetAt(0);

                #region 小企业-利润表

                //22001002
                if ((int)fpSpread1.ActiveSheet.Tag == 22001002)
                {
                    // Table 22001002 takes sheet rows 5–36, columns 2–3, from the file's column
                    // one to the right (j + 1).
                    for (int i = 5; i <= 36; i++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow row = sheet.GetRow(i) as NPOI.HSSF.UserModel.HSSFRow;
                        for (int j = 2; j <= 3; j++)
                        {
                            // Cells that show "--" on the sheet are skipped, so their content
                            // stays.
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.Cells[j + 1]);
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-利润表-导入数据");
                }
                
                #endregion

                #region 小企业现金流量表

                //912
                if ((int)fpSpread1.ActiveSheet.Tag == 912)
                {
                    // Table 912 takes rows 6–29, columns 2–3, with the same one-column shift.
                    for (int i = 6; i <= 29; i++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow row = sheet.GetRow(i) as NPOI.HSSF.UserModel.HSSFRow;
                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.Cells[j + 1]);
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-现金流量表-导入数据");
                }

                #endregion

                #region 小企业-资产负债表

                //21801001
                if ((int)fpSpread1.ActiveSheet.Tag == 21801001)
                {
                    // Table 21801001 takes rows 6–36, columns 2–3 and 6–7, from the same columns
                    // in the file with no shift.
                    for (int i = 6; i <= 36; i++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow row = sheet.GetRow(i) as NPOI.HSSF.UserModel.HSSFRow;
                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.Cells[j]);
                            }
                        }
                        for (int j = 6; j <= 7; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.Cells[j]);
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-资产负债表-导入数据");
                }
                #endregion
                
            }
        }

        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {                
                ExcelImport();
            }
            catch
            {
                // Any failure while importing shows one general warning, with no details and no
                // log entry.
                MessageEx.ShowWarnMsg("导入Excel发生错误！");
            }
        }

        /// <summary>
        /// 下载Excel模板
        /// </summary>
        private void ExcelDownload()
        {
            System.Windows.Forms.SaveFileDialog savefiledlg = new System.Windows.Forms.SaveFileDialog();
            savefiledlg.Filter = "Excel 文件(*.xls)|*.xls";

            byte[] temp = System.Text.Encoding.Default.GetBytes("财务报表-保险类-下载模板");
            // Only table 21801001 has a file name. Any other code throws, and the click handler
            // shows the message.
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 21801001:
                    savefiledlg.FileName = savefiledlg.Title = "信息采集-耕地占用税-耕地占用税申报表";
                    break;
                default:
                    throw new Exception("表代号错误");
            }

            // The file's content is the encoded bytes of the fixed text built above.
            if (savefiledlg.ShowDialog() == DialogResult.OK)
            {
                FileStream file = new FileStream(savefiledlg.FileName, FileMode.Create, FileAccess.Write);
                file.Write(temp, 0, temp.Length);
                file.Close();
            }
        }

        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();

            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        #endregion

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Fills the display columns from each bound report: the name as "BJC(BSM)", a tick for
            // must-fill, and a tick or a red cross for saved. Every row must be bound to a
            // TS_SB_SBReport.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                TS_SB_SBReport report = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value
                    = string.Format("{0}({1})", report.TS_BB_BXX.BJC, report.TS_BB_BXX.BSM);
                if (report.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (report.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // Switches full screen on or off and updates the button.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmOD_CW_XQY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape toggles full screen, so it also leaves it.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            if ((int)fpSpread1.ActiveSheet.Tag == 21801001)
            {
                if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)//申报成功已经申报成功了，不再弹出列表选择，避免编辑造成修改
                {
                    return;
                }
                // Cell [6,6] gets a new Y/N cell type on every click on this sheet.
                fpSpread1.ActiveSheet.Cells[6, 6].CellType = InitMultiOptionCellType();
                // Column 10 of an item row opens the 减免性质代码 picker. A null choice clears the cell.
                if (e.Column == 10 && e.Row >= 12 && e.Row < fpSpread1.ActiveSheet.RowCount - 6)
                {
                    frmTS_BB_ComLstset frm = new frmTS_BB_ComLstset("gdzys_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                    if (frm.CodeName == null)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                    }
                }
                // Column 1, from row 9 to above the totals, offers only the 征收品目 codes of this
                // month's pending-filing rows. OK stores the code and any other result clears the
                // cell.
                if (e.Column == 1 && e.Row >= 9 && e.Row < fpSpread1.ActiveSheet.RowCount - 6)
                {
                    FpSOperater.SetComLstCodeNameTSDATA(fpSpread1.ActiveSheet, e.Row, e.Column, "zspm_gdzys_xl");
                    List<string> code = new List<string>();
                    IList<TS_YSBXX> tbsbqdMx_list = BLLInstance.CreateTS_YSBXX().GetModelList("DJXH= '" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSXM_DM = '10118' and zsdlfsdm='0' and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "'");
                    
                    if (tbsbqdMx_list != null)
                    {
                        for (int i = 0; i < tbsbqdMx_list.Count(); i++)
                        {
                            code.Add(tbsbqdMx_list[i].ZSPM_DM.ToString());
                        }
                    }
                    frmTS_BB_ComLst_Only frmBB = new frmTS_BB_ComLst_Only(code);
                    frmBB.Owner = this;
                    if (frmBB.ShowDialog() == DialogResult.OK)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = frmBB.CodeName.Code.ToString().Trim();
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";
                    }
                }

                #region 征收项目细目
                if (e.Column == 2 && e.Row >= 12 && e.Row < fpSpread1.ActiveSheet.RowCount - 6)
                {                    
                    

                    List<string> code = new List<string>();
                    string test = "";
                    // Without a 品目 in column 1, a fixed placeholder is looked up instead, so the
                    // 子目 list is built from that.
                    if (fpSpread1.ActiveSheet.Cells[e.Row, 1].Value == null || fpSpread1.ActiveSheet.Cells[e.Row, 1].Value == "")
                    {
                        test = "ddddd";
                    }
                    else
                    {
                        test = fpSpread1.ActiveSheet.Cells[e.Row, 1].Value.ToString();
                    }
                    string test2 = TS_BB_CodeToText.TS_SD_Comlst_GDZYS_ZSPM(test);
                    FpSOperater.SetComLstCodeNameTSDATA(fpSpread1.ActiveSheet, e.Row, e.Column, test2);              

                    // The 子目 choices come from active rows (yxbz 'Y') for this taxpayer and the
                    // row's 品目. Single quotes in the code are doubled before it goes into the
                    // query text.
                    IList<TS_SFZRDXXB> orglist = BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH= '" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSPM_DM = '" + Convert.ToString(fpSpread1.ActiveSheet.Cells[e.Row, 1].Value).Replace("'", "''") + "' and zsdlfs_dm='0' and yxbz='Y'");                     
                    if (orglist != null)
                    {
                        for (int i = 0; i < orglist.Count(); i++)
                        {
                            code.Add(orglist[i].ZSZM_DM.ToString());
                        }
                    }
                    frmTS_BB_ComLst_Only frmBB = new frmTS_BB_ComLst_Only(code);
                    frmBB.Owner = this;
                    if (frmBB.ShowDialog() == DialogResult.OK)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = frmBB.CodeName.Code.ToString().Trim();
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";
                    }
                }
                #endregion

            }           

        }

        #region 增行、减行耕地占用税

        private void AddLine_21801001()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 21801001)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    // Inserts at the last item row, which pushes that row down. The pushed row is
                    // copied back up and then cleared. For RowCount 19 this means: insert at 12,
                    // copy 13 to 12, clear 13. Row 12 keeps its data and row 13 becomes a blank
                    // row with the same cell types.
                    sv.AddRows(sv.RowCount - 7, 1);
                    sv.CopyRange(sv.RowCount - 7, 0, sv.RowCount - 8, 0, 1, sv.ColumnCount, false);
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 7, j].Text = "";
                    }
                    // the row copied from is cleared, its 序号 with it: the lines (row 12 on) are numbered again
                    for (int j = 12; j <= sv.RowCount - 7; j++)
                    {
                        sv.Cells[j, 0].Text = (j - 11).ToString();
                    }
                    // The totals formulas must be rebuilt after every row change, because their
                    // ranges end at a fixed row.
                    Cumulative_21801001();
                    return;
                }
            }
        }

        private void Cumulative_21801001()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 21801001)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    // Each totals cell at row RowCount-6 gets SUM from row 12 to the 1-based row
                    // RowCount-6, which is the 0-based last item row RowCount-7. For RowCount 20
                    // the formula in row index 14 reads "SUM(D12:D14)".
                    sv.Cells[sv.RowCount-6, 3].Formula = "SUM(D12:D"+(sv.RowCount-6).ToString()+")";
                    sv.Cells[sv.RowCount - 6, 5].Formula = "SUM(F12:F" + (sv.RowCount - 6).ToString() + ")";
                    sv.Cells[sv.RowCount-6, 6].Formula = "SUM(G12:G"+(sv.RowCount-6).ToString()+")";
                    sv.Cells[sv.RowCount - 6, 8].Formula = "SUM(I12:I" + (sv.RowCount - 6).ToString() + ")";
                    sv.Cells[sv.RowCount-6, 12].Formula = "SUM(M12:M"+(sv.RowCount-6).ToString()+")";
                    sv.Cells[sv.RowCount - 6, 17].Formula = "SUM(R12:R" + (sv.RowCount - 6).ToString() + ")";
                    sv.Cells[sv.RowCount-6, 15].Formula = "SUM(P12:P"+(sv.RowCount-6).ToString()+")";
                    sv.Cells[sv.RowCount-6, 18].Formula = "SUM(S12:S"+(sv.RowCount-6).ToString()+")";
                    sv.Cells[sv.RowCount - 6, 19].Formula = "SUM(T12:T" + (sv.RowCount - 6).ToString() + ")";
                }
            }
        }

        private void deleteLine_21801001()
        {
            // Commits the cell being edited before its row is removed.
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 21801001)
            {
                // Deletes only inside the item area (index 12 up to RowCount-7, above the totals),
                // and only while the sheet has more than 19 rows, which keeps at least one item row.
                if (sv.RowCount > 19 && sv.ActiveCell.Row.Index < sv.RowCount - 6 && sv.ActiveCell.Row.Index >= 12)
                {
                    // Removes the active row, then rebuilds the totals formulas for the smaller
                    // range.
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                    Cumulative_21801001();
                }
                else
                {
                    // The same message covers both cases: the last item row, and an active cell
                    // outside the item area.
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                    return;
                }
            }
        }

        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            // Rows are added or deleted only on table 21801001; other sheets ignore these buttons.
            if ((int)fpSpread1.ActiveSheet.Tag == 21801001)
            {
                AddLine_21801001();
            }
        }

        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 21801001)
            {
                deleteLine_21801001();
            }
        }
        #endregion
        /// <summary>
        ///是/否选项单元格类型
        /// </summary>
        /// <returns></returns>
        private FarPoint.Win.Spread.CellType.MultiOptionCellType InitMultiOptionCellType()
        {
            
            String[] ItemDate =
                {
                    "Y",
                    "N"
                };
            String[] ItemsDate =
                {
                    "是",
                    "否"
                };
            // Radio pair: stored values "Y"/"N" shown as 是/否. EditorValue ItemData makes the
            // cell's Value the Y/N code and its Text the label, which is why other code tests
            // Value against "Y" and Text against "是".
            FarPoint.Win.Spread.CellType.MultiOptionCellType com = new FarPoint.Win.Spread.CellType.MultiOptionCellType();
            com.ItemData = ItemDate;
            com.Items = ItemsDate;
            com.Orientation = FarPoint.Win.RadioOrientation.Horizontal;
            com.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
            // Every cell type built here calls com_EditorValueChanged when its choice changes.
            com.EditorValueChanged += new System.EventHandler(this.com_EditorValueChanged);
            return com;
        }


      private void com_EditorValueChanged(object sender, System.EventArgs e)
        {
          // Shows a notice when cs_sf_xgm is "N" and the user picks Y. With cs_sf_xgm "Y" the
          // reduction notice is shown on any change.
          if (SxParm.cs_sf_xgm == "N" && fpSpread1.ActiveSheet.Cells[9, 6].Value.ToString() == "Y")
            {
                MessageEx.ShowInfoMsg("提示：\r\n增值税一般纳税人不适用增值税小规模纳税人减征政策，是否确定要申报减征优惠。");
            }
          if (SxParm.cs_sf_xgm == "Y")
          {
              MessageEx.ShowInfoMsg("    提示：\r\n        经系统检测，贵单位适用增值税小规模纳税人按50%比例减征地方税费的优惠政策。\r\n        当贵单位增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记，自逾期次月起不再适用减征优惠。\r\n        请确认。");
          }
            // Choosing N sets column 17 to 0 on every item row and blanks the rate. Choosing Y
            // shows 50. Both then recompute through js_cz.
            if (fpSpread1.ActiveSheet.Cells[9, 6].Value.ToString() == "N")
            {
                for (int i = 12; i <= (fpSpread1.ActiveSheet.RowCount - 7); i++)
                {
                    fpSpread1.ActiveSheet.Cells[i, 17].Text = "0";
                }
                fpSpread1.ActiveSheet.Cells[9, 17].Text = "";
                js_cz();
            }
            else
            {
                fpSpread1.ActiveSheet.Cells[9, 17].Text = "50";
                js_cz();
            }              
         }

       private decimal js(decimal yn, decimal yj, decimal jm)//计算减征税额
        {
            decimal sji = 0.00m;

            // Half of the tax left after relief. For yn 1000 and jm 200: (1000 - 200) × 0.50 =
            // 400. yj takes no part in the result.
            sji = (yn - jm) * 0.50m;
            
            return sji;
        }

       private void js_cz()
       {
           decimal yn, yj, sji,jm = 0.00m;
           // Same item rows and rule as fpSpread1_Change. For example, column 8 of 1000, column 12
           // of 100 and column 15 of 0 give (1000 - 100) × 0.50 = 450 in column 17. If [9,6] does
           // not show 是, column 17 is "0.00".
           for (int i = 12; i <= fpSpread1.ActiveSheet.RowCount - 7; i++)
           {
               if (fpSpread1.ActiveSheet.Cells[9, 6].Text == "是")
               {
                   yn = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 8].Text);//应纳税额
                   yj = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 18].Text);//应减税额
                   jm = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 12].Text) + TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 15].Text);//减免税额
                   sji = (yn-jm) * 0.50m;
                   fpSpread1.ActiveSheet.Cells[i, 17].Text = (sji).ToString();
               }
               else
               {
                   fpSpread1.ActiveSheet.Cells[i, 17].Text = "0.00";
               }
           }
       }

       #region 判断小规模纳税人减免政策日期范围
       private void get_ph_sj()
       {
           string s1 = "";
           string s2 = "";
           s1 = "";
           s2 = "";
           // Turns the yyyyMMdd period into yyyy-MM-dd for Convert.ToDateTime. Strings shorter
           // than 8 characters, or text that is not a date, throw here.
           s1 = sq_q.ToString().Substring(0, 4) + "-" + sq_q.ToString().Substring(4, 2) + "-" + sq_q.ToString().Substring(6, 2);
           s2 = sq_z.ToString().Substring(0, 4) + "-" + sq_z.ToString().Substring(4, 2) + "-" + sq_z.ToString().Substring(6, 2);
           DateTime dtq = Convert.ToDateTime(s1);
           DateTime dtz = Convert.ToDateTime(s2);
           DateTime fhqdq = new DateTime();
           DateTime fhqdz = new DateTime();
           {
               // Only nsqx_dm "06" with a configured start date is checked against a window. The
               // flag is "Y" when the whole period lies inside cs_xgm_qssj to cs_xgm_zzsj, both
               // ends included, and "N" otherwise. Every other case gives "Y".
               if (nsqx_dm == "06")
               {
                   if (SxParm.cs_xgm_qssj != "")
                   {
                       fhqdq = Convert.ToDateTime(SxParm.cs_xgm_qssj);
                       fhqdz = Convert.ToDateTime(SxParm.cs_xgm_zzsj);
                       if (DateTime.Compare(dtq, fhqdq) >= 0 && DateTime.Compare(dtz, fhqdz) <= 0)
                       {
                           gs_sf_xgm = "Y";
                       }
                       else
                       {
                           gs_sf_xgm = "N";
                       }
                   }
                   else
                   {
                       gs_sf_xgm = "Y";
                   }

               }
               else
               {
                   gs_sf_xgm = "Y";
               }
           }
       }
       #endregion

    }
}
