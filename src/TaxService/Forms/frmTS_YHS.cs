/*
 * Drives a spreadsheet form for filling in, checking, saving and declaring a stamp-duty return,
 * keyed by the period string strSQ built from sq_q and sq_z. Construction runs init_var, which
 * picks the period code ls_gb_bl from the registration table, fills the yyyyMMdd period fields and
 * sets ls_bs. The Shown handler reads those flags, may close the form, and only then builds
 * pubXMLFileLst and the sheets. Sheet data loads through fpSpread1_ActiveSheetChanged, gated by
 * bIsClickSheet, into Load_SB_Data and LoadYHS21101001: Yhs_hd first caches the assessment reply
 * in YHSHD.XML, ApplyHeaderDefinitions reads it, and stored rows then overwrite the defaults.
 * fpSpread1_Change, js and js_cz recompute the tax, reduction and net columns, and li_tmp switches
 * the cell-change path off during reset and declare. SaveYHS21101001 writes a header row, a main
 * row and 15 detail rows under the header's BXH, and tsbDeclare_Click needs that header and no
 * unsaved sheet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.TaxService.BLLFactory;
using NPOI.HSSF.UserModel;
using System.IO;
using Pelbevio.eTax.TaxService.IBLL;
using FarPoint.Win;
using Pelbevio.eTax.Common.Interface;
using System.Xml;
using TS_BB_BXX = Pelbevio.eTax.TaxService.Model.TS_BB_BXX;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
	//印花税(YHS) 
	public partial class frmTS_YHS : Form, IFormState, ITS_SB_DeclareState
    {
        #region 数叫明

        private decimal[] lrb = new decimal[100];
        private string[] zcfzb = new string[150];
        private decimal[] xjllb = new decimal[100];

        /// <summary>
        /// Index of the first detail row on the return sheet. Detail loops run from here to row 25,
        /// and the total sits at row 26. Saved entry i of the detail list lands on sheet row i +
        /// li_add_row, so entry 0 is row 12 and entry 14 is the total row.
        /// </summary>
        int li_add_row = 12;
        #endregion

        #region 业务方法
        /// <summary>
        /// The period is resolved inside the constructor, before the form is shown. A choice dialog
        /// from init_var can therefore appear ahead of the form, and frmOD_CW_XQY_Shown later reads
        /// the ls_gb_bl and ls_bs values left behind.
        /// </summary>
        public frmTS_YHS()
        {
            InitializeComponent();
            init_var();
        }

        /// <summary>
        /// 标识，来自直接申报，来自报表填写(区分报表填写界面和填报说明查看界面)
        /// </summary>
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }
        /// <summary>
        /// Works out the filing period code ls_gb_bl from the active stamp-duty registrations and
        /// sets sq_q/sq_z (yyyyMMdd) and strSQ ("start-end"). ls_bs is set for frmOD_CW_XQY_Shown
        /// to act on: "1" means a quarterly filing outside a quarter-start month, "2" means no
        /// registration covers the period.
        /// </summary>
        public void init_var()
        {
            try
            {
                // Marker for the current row: "1" means its NSQX_DM is not yet in nsqx_lst and
                // must be added, and "0" means it is a repeat.
                string xq_lb = "0";
                // Reads active rows for this DJXH with ZSXM_DM '10111' and ZSDLFS_DM '0', leaving
                // out code '10'. Rows with code '10' are looked up separately in
                // frmOD_CW_XQY_Shown, which closes the form when any exist.
                IList<Pelbevio.eTax.TaxService.Model.TS_SFZRDXXB> sfzrd =
                    BLLFactory.BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH ='" + SqlQuote(PublicInfo.Sys_Comp.G3_djxh) + "' AND ZSXM_DM = '10111' AND NSQX_DM <> '10' AND ZSDLFS_DM = '0' AND YXBZ = 'Y' order by ZSPM_DM");
                List<string> nsqx_lst = new List<string>();
                // Collects the distinct NSQX_DM values in first-seen order. The query sorts by
                // ZSPM_DM, so that decides the order.
                for (int i = 0; i < sfzrd.Count; i++)
                {
                    xq_lb = "0";
                    if (nsqx_lst.Count == 0)
                    {
                        xq_lb = "1";
                    }
                    else
                    {
                        // After the inner scan, xq_lb is "1" only when no existing entry matched,
                        // because a match sets "0" and breaks. Example: codes 06, 08, 06 give the
                        // list 06, 08, and the second 06 stops at j = 0.
                        for (int j = 0; j < nsqx_lst.Count; j++)
                        {
                            if (sfzrd[i].NSQX_DM == nsqx_lst[j].ToString())
                            {
                                xq_lb = "0";
                                break;
                            }
                            else
                            {
                                xq_lb = "1";
                            }
                        }
                    }

                    if (xq_lb == "1")
                    {
                        nsqx_lst.Add(sfzrd[i].NSQX_DM);
                    }
                }
                // The user picks only when more than one period code exists. With none,
                // nsqx_lst[0] throws. The catch then leaves ls_gb_bl empty, and the Shown handler
                // closes the form.
                if (nsqx_lst.Count > 1)
                {
                    // The dialog is modal, so the constructor waits here until the user closes it.
                    // CodeName carries the chosen entry, and its Code becomes the period code.
                    frmTS_BB_ComLst_Xz frmTS_BB_ComLst_Xz = new frmTS_BB_ComLst_Xz(nsqx_lst);
                    frmTS_BB_ComLst_Xz.ShowDialog();
                    // If the dialog returns without a choice, ls_gb_bl stays empty and falls to
                    // the "today" branch below.
                    if (frmTS_BB_ComLst_Xz.CodeName != null)
                    {
                        // The chosen code text becomes ls_gb_bl and decides every period branch
                        // below as well as the later registration query.
                        ls_gb_bl = frmTS_BB_ComLst_Xz.CodeName.Code.ToString();

                        //季申报，当前月份不是属期截止时间，需提示按季申报
                        if (ls_gb_bl == "08")
                        {
                            // MM yields a two-digit month, which the text comparisons with "01",
                            // "04", "07" and "10" below need.
                            string dqny = System.DateTime.Now.ToString("MM");
                            // Quarterly filing is accepted only in January, April, July or
                            // October.
                            if (dqny != "01" && dqny != "04" && dqny != "07" && dqny != "10")
                            {
                                // Setting "1" does not end init_var. If the coverage check further
                                // down finds no registration row, ls_bs becomes "2" and replaces
                                // it, so frmOD_CW_XQY_Shown then reports only the coverage
                                // problem.
                                ls_bs = "1";
                            }
                        }
                    }
                }
                else
                {
                    // With exactly one distinct code, no dialog is shown and that code is taken
                    // directly.
                    ls_gb_bl = nsqx_lst[0].ToString();
                }

                // Each branch sets sq_q and sq_z as yyyyMMdd strings, and every later
                // Substring(0,4)/(4,2)/(6,2) slice relies on that. For code "06" the start is the
                // month of MonthEndString1 with day "01", so MonthEndString1 must itself be
                // yyyyMMdd.
                if (ls_gb_bl == "06")
                {
                    // xqrq records today as yyyyMMdd. For codes 06 and 08, frmOD_CW_XQY_Shown
                    // compares it with dqrq to decide on the overdue prompt.
                    xqrq = System.DateTime.Now.ToString("yyyyMMdd");
                    sq_q = TS_SB_Date.MonthEndString1.Substring(0, 6) + "01";
                    sq_z = TS_SB_Date.MonthEndString1;
                    strSQ = sq_q + "-" + sq_z;
                }
                else if (ls_gb_bl == "08")
                {
                    xqrq = System.DateTime.Now.ToString("yyyyMMdd");
                    // The season strings are sliced at 0, 5 and 8, so they must be in "yyyy-MM-dd"
                    // form. The result is yyyyMMdd.
                    sq_q = TS_SB_Date.SeasonStartString.Substring(0, 4) + TS_SB_Date.SeasonStartString.Substring(5, 2) + TS_SB_Date.SeasonStartString.Substring(8, 2);
                    sq_z = TS_SB_Date.SeasonEndString.Substring(0, 4) + TS_SB_Date.SeasonEndString.Substring(5, 2) + TS_SB_Date.SeasonEndString.Substring(8, 2);
                    strSQ = sq_q + "-" + sq_z;
                }

                else if (ls_gb_bl == "10")
                {
                    // Code "10" takes the year strings unchanged, so YearStartString1 and
                    // YearEndString1 must already be yyyyMMdd for the slicing below and in
                    // get_ph_sj.
                    xqrq = System.DateTime.Now.ToString("yyyyMMdd");
                    sq_q = TS_SB_Date.YearStartString1;
                    sq_z = TS_SB_Date.YearEndString1;
                    strSQ = sq_q + "-" + sq_z;
                }
                else
                {
                    // Any other code, such as "11", or an empty code after the dialog closed
                    // without a choice, gets a one-day period of today. xqrq is not set on this
                    // path.
                    sq_q = System.DateTime.Now.ToString("yyyyMMdd");
                    sq_z = System.DateTime.Now.ToString("yyyyMMdd");
                    strSQ = sq_q + "-" + sq_z;
                }
                string kssj = string.Empty;
                string jssj = string.Empty;
                // Converts yyyyMMdd to yyyy-MM-dd so the dates compare as text against the
                // RDYXQQ/RDYXQZ columns.
                kssj = sq_q.Substring(0, 4) + "-" + sq_q.Substring(4, 2) + "-" + sq_q.Substring(6, 2);
                jssj = sq_z.Substring(0, 4) + "-" + sq_z.Substring(4, 2) + "-" + sq_z.Substring(6, 2);
                // The bounds are compared as text, so RDYXQQ and RDYXQZ must hold yyyy-MM-dd
                // strings for text order to match date order. The period code goes through
                // SqlQuote before it is placed in the literal.
                IList<Pelbevio.eTax.TaxService.Model.TS_SFZRDXXB> declare_lst =
                     BLLFactory.BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH ='" + SqlQuote(PublicInfo.Sys_Comp.G3_djxh) + "' AND ZSXM_DM = '10111' AND ZSDLFS_DM = '0' AND YXBZ = 'Y' AND RDYXQQ <= '" + kssj + "' AND RDYXQZ >= '" + jssj + "'  AND NSQX_DM = '" + SqlQuote(ls_gb_bl) + "' and  NSQX_DM <> '10'");
                // The registration must cover the whole period, starting on or before its first
                // day and ending on or after its last day.
                if (declare_lst.Count() <= 0)
                {
                    // ls_gb_bl keeps its value here, so frmOD_CW_XQY_Shown passes its empty-code
                    // check and reports this coverage case instead.
                    ls_bs = "2";
                }
            }
            catch
            {
                // Any exception in the block lands here, including nsqx_lst[0] on an empty list
                // and a failed query. ls_gb_bl is emptied so frmOD_CW_XQY_Shown closes the form,
                // the period falls back to today, and ls_bs keeps whatever value it had before the
                // failure.
                this.ls_gb_bl = "";
                sq_q = System.DateTime.Now.ToString("yyyyMMdd");
                sq_z = System.DateTime.Now.ToString("yyyyMMdd");
                strSQ = sq_q + "-" + sq_z;
            }
            // Runs even after a failure, so sq_q/sq_z must already hold yyyyMMdd strings.
            get_ph_sj();
        }
        //通过联动表查询声明附加栏的显示情况，存入 pubXMLFileLst中
        private void LoadTS_XMLFileInfo()
        {
            // The entries go into whatever list pubXMLFileLst refers to at this moment.
            // tsbSelect_Click points the field at a fresh list before calling, so the old list it
            // keeps for Cancel is left intact by this Clear.
            pubXMLFileLst.Clear();

            //Order By OrderNo
            List<Model.TS_BB_BXX> lstTS_BB_BXX = new BLL.TS_BB_BXX().GetModelList(21101);
            //排序
            lstTS_BB_BXX = lstTS_BB_BXX.OrderBy(r => r.OrderNo).ToList();
            // One entry per row of table 21101, in OrderNo order. IsVisible starts equal to
            // IsMust, so required sheets are shown and optional ones wait for the link-table pass
            // below. IsLoadXML and IsLoadData start false, so Load_SB_Data loads each sheet on its
            // first visit.
            for (int i = 0; i < lstTS_BB_BXX.Count; i++)
            {
                TS_XMLFileInfoEx tmpXMLfileinfo = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = lstTS_BB_BXX[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\TaxService\BBBY", lstTS_BB_BXX[i].XmlPath),
                    IsMust = (lstTS_BB_BXX[i].IsMust == 1 ? true : false),
                    IsVisible = (lstTS_BB_BXX[i].IsMust == 1 ? true : false),
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(tmpXMLfileinfo);
            }

            //从联动表中读取数据
            List<Model.TS_BB_BXXSel> lstTS_BB_BXXSel = new BLL.TS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 21101, strSQ);
            // Link-table rows for this taxpayer, table 21101 and period strSQ switch the matching
            // sheet on. The inner scan stops at the first entry with the same BDH, so only that
            // entry is made visible.
            for (int i1 = 0; i1 < lstTS_BB_BXXSel.Count; i1++)
            {
                for (int j1 = 0; j1 < pubXMLFileLst.Count; j1++)
                {
                    if (lstTS_BB_BXXSel[i1].BDH == pubXMLFileLst[j1].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j1].IsVisible = true;
                        break;
                    }
                }
            }

        }

        //载入报表数据
        private void Load_SB_Data(int inBDH)
        {
            FarPoint.Win.Spread.SheetView sv = new FarPoint.Win.Spread.SheetView();

            //定位 SheetView
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // If no sheet has the tag, sv stays a new empty SheetView.
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // The layout XML must already be marked as loaded for this BDH.
            // fpSpread1_ActiveSheetChanged calls FpSOperater.LoadSpreadSheetActiveEx just before
            // this method, which is the order this check expects.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        // The check reports failure as an exception. fpSpread1_ActiveSheetChanged
                        // does not catch it, while Save_SB_All and tsbExport_Click catch and log
                        // it for each sheet.
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // The formula setting is reapplied on every visit, before the once-only data
                    // check.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);

                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }

                    // IsLoadData is set before the loader runs, so a sheet is filled at most once
                    // while this list is in use. If LoadYHS21101001 throws, the flag stays set and
                    // a later visit does not retry.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            // Tag 21101001 is the only tag with a data loader. Any other tag gets the formula
            // setting above and is marked loaded with no data written.
            if (inBDH == 21101001)
            {
                LoadYHS21101001(sv);
            }
        }

        /// <summary>
        /// Fills the return sheet. Order matters: Yhs_hd refreshes the YHSHD.XML cache first, then
        /// ApplyHeaderDefinitions reads it to set rates and locks, then saved data for this period
        /// overwrites the defaults. Cell [7,5] is the small-taxpayer Y/N choice, and [7,16] shows
        /// the reduction percentage.
        /// </summary>
        private void LoadYHS21101001(FarPoint.Win.Spread.SheetView sv)
        {
            int cwybm = PublicInfo.Sys_Comp.CW_YJNBZ;
            string dqny = TS_SB_Date.MonthSpanString;

            //证件类型
            FpSOperater.SetComLstCodeNameTSDATA(sv, 5, 5, "sfzjlx");
            //单位、个人注册类型
            FpSOperater.SetComLstCodeNameTSDATA(sv, 4, 5, "djzclx");

            // This write and the other ActiveSheet writes reach the same sheet as sv only because
            // fpSpread1_ActiveSheetChanged loads the sheet that is active. Each call to
            // InitMultiOptionCellType builds a new cell type with its own handler.
            fpSpread1.ActiveSheet.Cells[7, 5].CellType = InitMultiOptionCellType();

            // When the parameters mark the company as small-taxpayer, the period check in
            // get_ph_sj (gs_sf_xgm) still decides Y or N.
            if (SxParm.cs_sf_xgm == "Y")
            {
                // Example: cs_sf_xgm "Y" with gs_sf_xgm "N" from get_ph_sj writes "N", and both
                // "Y" writes "Y".
                if (gs_sf_xgm == "Y")
                {
                    fpSpread1.ActiveSheet.Cells[7, 5].Text = gs_sf_xgm;
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[7, 5].Text = "N";
                }
            }
            else
            {
                // Here cs_sf_xgm is not "Y", and its text is written to the cell as it is.
                fpSpread1.ActiveSheet.Cells[7, 5].Text = SxParm.cs_sf_xgm;
            }
            // Yhs_hd deletes YHSHD.XML when the request fails or the reply is not XML.
            // ApplyHeaderDefinitions then returns "0", and the lock below runs. If Yhs_hd throws
            // before it handles a reply, an older YHSHD.XML is kept and applied.
            Yhs_hd();
            // "0" means no cached assessment file. Assessed amount and ratio columns are then
            // locked for every detail row.
            if (ApplyHeaderDefinitions() == "0")
            {
                for (int i = this.li_add_row; i < 26; i++)
                {
                    fpSpread1.ActiveSheet.Cells[i, 3].Locked = true;
                    fpSpread1.ActiveSheet.Cells[i, 3].BackColor = Color.FromArgb(238, 238, 238);

                    fpSpread1.ActiveSheet.Cells[i, 6].Locked = true;
                    fpSpread1.ActiveSheet.Cells[i, 6].BackColor = Color.FromArgb(238, 238, 238);
                }
            }

            // These are defaults from the company record. When a saved record exists for strSQ,
            // values further down replace them.
            fpSpread1.ActiveSheet.Cells[1,1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();

            // The period line is built from the yyyyMMdd fields. Example: sq_q yyyyMMdd becomes
            // "税款所属期限:yyyy年MM月dd日 至 ", followed by sq_z in the same form.
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "税款所属期限:" + sq_q.Substring(0, 4) + "年" + sq_q.Substring(4, 2) + "月" + sq_q.Substring(6, 2) + "日 至 " + sq_z.Substring(0, 4) + "年" + sq_z.Substring(4, 2) + "月" + sq_z.Substring(6, 2) + "日";


            fpSpread1.ActiveSheet.Cells[3, 5].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Today's date fills the form-date cell. While formula checking is on, Check_Data
            // requires this cell to be non-empty.
            fpSpread1.ActiveSheet.Cells[2, 9].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            
            
            fpSpread1.ActiveSheet.Cells[4, 5].Value = PublicInfo.Sys_Comp.G3_djzclxDm;
            // The industry code HYDM is shown as the name returned by TS_BB_DM_HYDMMX. The same
            // lookup is repeated with the saved hy value below.
            fpSpread1.ActiveSheet.Cells[4, 12].Text = new BLL.TS_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM).MC.ToString();

            
            // Only the phone number is guarded with ??. The other company fields are read with
            // ToString() and so must not be null here.
            fpSpread1.ActiveSheet.Cells[6, 5].Text = PublicInfo.Sys_Comp.G3_scjydlxdh ?? string.Empty;
            fpSpread1.ActiveSheet.Cells[5, 12].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
            fpSpread1.ActiveSheet.Cells[5, 5].Value = PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm.ToString();
            fpSpread1.ActiveSheet.Cells[28, 8].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
            fpSpread1.ActiveSheet.Cells[28, 14].Value = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();

            // A saved header row for this period switches the sheet to the stored values.
            Model.TS_BB_BSY model = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21101001, (strSQ));
            if (model != null)
            {
                // The handler is called explicitly after Checked is set, so the stored state
                // reaches the sheet even when Checked already had that value and no change event
                // fires.
                if (model.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The saved main record replaces the defaults from company information.
                IList<Pelbevio.eTax.TaxService.Model.TS_DSSBB_MAIN> main = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + model.BXH);
                // Only the first main record is used. With none, the header keeps the company
                // defaults written above.
                if (main.Count > 0)
                {
                    sv.Cells[3, 5].Text = main[0].nsrmc;
                    // The stored category code is turned back into display text. SaveYHS21101001
                    // does the reverse with TS_BB_TextToCode on the same cell [3,12].
                    sv.Cells[3, 12].Text = TS_BB_CodeToText.TS_DM_DJLB_yhs(main[0].nsrlb);
                    sv.Cells[4, 5].Value = main[0].zclx;
                    sv.Cells[4, 12].Text = new BLL.TS_BB_DM_HYDMMX().GetModel(main[0].hy).MC.ToString();
                    sv.Cells[5, 5].Value = main[0].sfzjlx;
                    sv.Cells[5, 12].Text = main[0].sfzjhm;
                    sv.Cells[6, 5].Text = main[0].lxfs;
                    // tbrq is stored as yyyyMMdd, so this shows the date of the last save. The
                    // next save writes today's date again.
                    sv.Cells[2, 9].Text = main[0].tbrq.Substring(0, 4) + "年" + main[0].tbrq.Substring(4, 2) + "月" + main[0].tbrq.Substring(6, 2) + "日";
                    fpSpread1.ActiveSheet.Cells[1,1].Text = main[0].nsrsbh.ToString();
                    fpSpread1.ActiveSheet.Cells[2, 0].Text = "税款所属期限:" + main[0].sqq.Substring(0, 4) + "年" + main[0].sqq.Substring(4, 2) + "月" + main[0].sqq.Substring(6, 2) + "日 至 " + main[0].sqz.Substring(0, 4) + "年" + main[0].sqz.Substring(4, 2) + "月" + main[0].sqz.Substring(6, 2) + "日";
                    // Remark, agent and agent ID sit three rows above the sheet end, the same
                    // RowCount - 3 positions SaveYHS21101001 reads them from.
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 1].Text = main[0].bz.ToString();
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 8].Text = main[0].dlr.ToString();
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 14].Text = main[0].dlrsfzh.ToString();

                    // A stored "Y" restores the 50% reduction display.
                    if (main[0].xmdm.ToString() == "Y")
                    {
                        fpSpread1.ActiveSheet.Cells[7, 5].Text = "是";
                        // The percentage display follows the stored choice. The block after
                        // DisplayBBZT below sets [7,16] again from the parameters.
                        sv.Cells[7, 16].Text = "50";
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[7, 5].Text = "否";
                        sv.Cells[7, 16].Text = "";
                    }
                }
                // listYHS[i] is written to sheet row i + 12, so the list must come back ordered by
                // lc (13 to 27) for saved rows to land on their own lines.
                IList<Pelbevio.eTax.TaxService.Model.TS_YHS_21101001> listYHS = BLLInstance.CreateTS_YHS_21101001().GetModelList("BXH=" + model.BXH);
                if (listYHS.Count > 0)
                {
                    // Reads exactly 15 saved rows, which matches the 15 rows (12 to 26) that
                    // SaveYHS21101001 writes. Fewer rows throw.
                    for (int i = 0; i <= 14; i++)
                    {
                        if (listYHS[i].jsje.ToString() == "100000")
                        {
                            cwybm = 1;
                        }
                        // Entries 0 to 13 are detail rows 12 to 25 and restore base, assessed
                        // amount, ratio, tax, prepaid, relief code, relief, reduction and net.
                        // Entry 14 is the total row 26, where only tax, prepaid, relief code,
                        // relief and net are restored.
                        if (i < 12)
                        {
                            sv.Cells[i + li_add_row, 2].Text = listYHS[i].jsje.ToString();
                            sv.Cells[i + li_add_row, 3].Text = listYHS[i].hdyj.ToString();
                            // The ratio is written with one decimal, so 0.5 shows as "0.5" and 1
                            // as "1.0".
                            sv.Cells[i + li_add_row, 6].Text = listYHS[i].hdbl.ToString("0.0");

                            // Column layout: 9 tax, 13 prepaid, 15 relief code, 16 relief, 17
                            // reduction and 18 net. These are the same positions SaveYHS21101001
                            // reads.
                            sv.Cells[i + li_add_row, 9].Text = listYHS[i].bqynse.ToString();
                            sv.Cells[i + li_add_row, 13].Text = listYHS[i].bqyjse.ToString();
                            sv.Cells[i + li_add_row, 15].Text = listYHS[i].jmxzdm.ToString();
                            sv.Cells[i + li_add_row, 16].Text = listYHS[i].bqjmse.ToString();
                            sv.Cells[i + li_add_row, 18].Text = listYHS[i].bqybse.ToString();
                            sv.Cells[i + li_add_row, 17].Text = listYHS[i].xgm_jm.ToString();
                        }
                        else if (i < 14)
                        {
                            sv.Cells[i + li_add_row, 2].Text = listYHS[i].jsje.ToString();
                            sv.Cells[i + li_add_row, 3].Text = listYHS[i].hdyj.ToString();
                            sv.Cells[i + li_add_row, 6].Text = listYHS[i].hdbl.ToString("0.0");

                            sv.Cells[i + li_add_row, 9].Text = listYHS[i].bqynse.ToString();
                            sv.Cells[i + li_add_row, 13].Text = listYHS[i].bqyjse.ToString();
                            sv.Cells[i + li_add_row, 15].Text = listYHS[i].jmxzdm.ToString();
                            sv.Cells[i + li_add_row, 16].Text = listYHS[i].bqjmse.ToString();
                            sv.Cells[i + li_add_row, 18].Text = listYHS[i].bqybse.ToString();
                            sv.Cells[i + li_add_row, 17].Text = listYHS[i].xgm_jm.ToString();
                        }
                        else if (i == 14)
                        {
                            sv.Cells[i + li_add_row, 9].Text = listYHS[i].bqynse.ToString();
                            sv.Cells[i + li_add_row, 13].Text = listYHS[i].bqyjse.ToString();
                            sv.Cells[i + li_add_row, 15].Text = listYHS[i].jmxzdm.ToString();
                            sv.Cells[i + li_add_row, 16].Text = listYHS[i].bqjmse.ToString();
                            sv.Cells[i + li_add_row, 18].Text = listYHS[i].bqybse.ToString();
                        }

                    }
                }
                else
                {
                    // A header row without detail rows for this period switches formula checking
                    // on.
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
            }
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);

            // The reduction is offered only when both the parameter and the period check say
            // small-taxpayer. When confirmation is already recorded (cs_xgm_sfqr = "Y"), the
            // choice is locked.
            if (SxParm.cs_sf_xgm == "Y" && gs_sf_xgm == "Y")
            {
                // Load_SB_Data fills each sheet once, so this notice appears on the first load of
                // the return sheet and not on every tab switch.
                MessageEx.ShowInfoMsg("    提示：\r\n        经系统检测，贵单位适用增值税小规模纳税人按50%比例减征地方税费的优惠政策。\r\n        当贵单位增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记，自逾期次月起不再适用减征优惠。\r\n        请确认。");
                if (SxParm.cs_xgm_sfqr == "Y")
                {
                    fpSpread1.ActiveSheet.Cells[7, 5].Locked = true;
                    fpSpread1.ActiveSheet.Cells[7, 16].Text = "50";
                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[7, 5].Locked = false;
                    fpSpread1.ActiveSheet.Cells[7, 16].Text = "50";
                }
            }
            else
            {
                // Any other combination locks the choice cell and clears the percentage. This
                // overrides what the saved record showed above.
                fpSpread1.ActiveSheet.Cells[7, 5].Locked = true;
                fpSpread1.ActiveSheet.Cells[7, 16].Text = "";
            }



        }

        //检验数据正确性
        private bool Check_Data(FarPoint.Win.Spread.SheetView sv)
        {
            // Committing the cell being edited first makes the checks below read the typed value
            // and not the value from before the edit.
            fpSpread1.StopCellEditing();

            //0. 公式检测
            if (tsbFormula.Checked)
            {
                // With formula checking off, none of the rules below run and the method returns
                // true. Sheets other than 21101001 also pass unchecked.
                if ((int)sv.Tag == 21101001)
                {
                    //填表日期
                    if (sv.Cells[2, 9].Text == ""||sv.Cells[2, 9].Text ==null)
                    {
                        // Each rule returns at its first failure, so the user sees one warning at
                        // a time and later rules are not checked.
                        MessageEx.ShowWarnMsg("系统提示", "填表日期不能为空，请核实！");
                        return false;
                    }

                    // The ID number cell [5,12] is the cell SaveYHS21101001 stores as sfzjhm.
                    if (sv.Cells[5, 12].Text == "" || sv.Cells[5, 12].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "身份证件号码为必填项，请审核！");
                        return false;
                    }
                    // The detail rows run from 12 to RowCount-7. In every one, relief must not
                    // exceed tax.
                    for (int i1 = 12; i1 <= sv.RowCount - 7; i1++)
                    {
                        // Example: relief 50 against tax 40 on row 15 is rejected, and the message
                        // names row 16 because it shows i1 + 1.
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i1, 16].Text) > TS_DataConvert.GetDecimalFromCellText(sv.Cells[i1, 9].Text))
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i1 + 1) + "减免额不能大于本期应纳税额，请审核！");
                            return false;
                        }
                    }
                    for (int i = 12; i <= sv.RowCount - 7; i++)
                    {
                        // Relief code and relief amount must be both empty or both present.
                        if (sv.Cells[i, 15].Text == "")
                        {
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 16].Text) > 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，减免性质代码、减免额必须同时为空或者同时不为空，请审核！");
                                return false;
                            }
                        }
                        if (sv.Cells[i, 15].Text != "")
                        {
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 16].Text) == 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，减免性质代码、减免额必须同时为空或者同时不为空，请审核！");
                                return false;
                            }

                            // A code must be 10 characters long, and characters 3-4 must be "09".
                            // Example: a code shaped "xx09xxxxxx" passes.
                            if (sv.Cells[i, 15].Text.Length != 10)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，减免性质代码不为空,长度必须为10位，请审核！");
                                return false;
                            }
                            // Substring(2, 2) cannot run past the end here, because the length
                            // check above has already required exactly 10 characters.
                            if (sv.Cells[i, 15].Text.Substring(2, 2) != "09")
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，减免性质代码不为空，第3-4位必须为09，请审核！");
                                return false;
                            }

                            string ksrq = "";
                            string jsrq = "";
                            ksrq = sq_q.Substring(0, 4) + "-" + sq_q.Substring(4, 2) + "-" + sq_q.Substring(6, 2);
                            jsrq = sq_z.Substring(0, 4) + "-" + sq_z.Substring(4, 2) + "-" + sq_z.Substring(6, 2);
                            // The relief code must be valid within the filing period, with dates
                            // given as yyyy-MM-dd.
                            if (!TS_Check_Data.IsValid(sv.Cells[i, 15].Text, ksrq, jsrq))
                            {
                                MessageEx.ShowWarnMsg("数据项第" + i.ToString() + "行【减免性质代码】对应的有效期不在申报属期范围内，请核实！");
                                return false;
                            }
                        }
                    }
                    // Outside the month, quarter and year period codes, a zero total tax (row 26)
                    // is rejected.
                    if (ls_gb_bl != "06" && ls_gb_bl != "08" && ls_gb_bl != "10")
                    {
                        // Row 26 column 9 is the total tax. Example: with period code "11" a total
                        // of 0 is rejected, while under "06" the same total passes.
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[26, 9].Text) <= 0)
                        {
                            MessageEx.ShowWarnMsg("纳税期限除【月】、【季】、【年】外不允许进行零申报！");
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Saves every sheet by activating each one in turn. SheetTabClick sets the flag that lets
        /// ActiveSheetChanged run. One failing sheet is logged and the rest continue. Progress is
        /// i*100/count in integers, so 3 sheets show 0, 33 and 66.
        /// </summary>
        private void Save_SB_All()
        {
            // The progress form is shown modeless so the loop can keep running. ProValue is set
            // before each sheet is handled, so it never reaches 100 before the form closes.
            frmProgress frmP = new frmProgress()
            {
                ProValue = 0,
                Text = "正在保存报表..."
            };

            try
            {
                frmP.Show();

                // pubXMLFileLst[i] is read by sheet index, so the list must hold one entry per
                // sheet, in sheet order.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmP.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmP.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);

                    try
                    {
                        // Whether or not assigning ActiveSheet raises the change event itself,
                        // exactly one run of fpSpread1_ActiveSheetChanged loads the sheet. That
                        // handler clears the flag before loading, so a second run returns early.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                        // Only the return sheet is saved, and only when Check_Data accepts it. A
                        // rejected sheet shows its warning, and the loop moves on without saving
                        // it.
                        if ((int)fpSpread1.ActiveSheet.Tag == 21101001 && Check_Data(fpSpread1.ActiveSheet))
                        {
                            SaveYHS21101001(fpSpread1.ActiveSheet);
                            // The unsaved mark is cleared only after this sheet has been written.
                            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An error on one sheet is logged and the loop continues. The user sees no
                        // message for it.
                        Log.Error(ex);
                    }
                }

                frmP.Close();
            }
            catch (Exception ex)
            {
                // Errors outside the per-sheet try close the progress form and show a single
                // warning.
                frmP.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }
        }



        //保存 印花税申报表
        private void SaveYHS21101001(FarPoint.Win.Spread.SheetView sheet)
        {
            int tag = (int)sheet.Tag;

            string tmpStr = "";
            //获取单位类型
            Model.TS_BB_BSY modelS = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21101001, strSQ);
            // When no header exists for this period, one is added and read back. modelS then
            // carries the BXH that the main and detail rows are stored under.
            if (modelS == null)
            {
                Model.TS_BB_BSY model = new Model.TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 21101001,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };

                BLLInstance.CreateTS_BB_BSY().Add(model);
                modelS = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21101001, strSQ);
            }
            if (modelS != null)
            {
                // SFGSJY is refreshed from the sheet's current formula setting on every save,
                // including the first save, where it was also set at creation.
                modelS.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tag);
                BLLInstance.CreateTS_BB_BSY().Update(modelS);
                // The taxpayer category is converted from its display text back to a code.
                tmpStr = TS_BB_TextToCode.TS_DM_DJLB_yhs(sheet.Cells[3, 12].Text.Trim());

                List<Model.TS_DSSBB_MAIN> listbb = new List<Model.TS_DSSBB_MAIN>();
                // WS1 is used only for RowCount, so sheet and the active sheet must be the same
                // sheet. Both callers pass fpSpread1.ActiveSheet.
                FarPoint.Win.Spread.SheetView WS1 = fpSpread1.ActiveSheet;
                Model.TS_DSSBB_MAIN main = new Model.TS_DSSBB_MAIN();
                {
                    main = new Model.TS_DSSBB_MAIN()
                    {
                        bxh = modelS.BXH,
                        lc = 1,
                        bdh = 21101001,
                        glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                        nsrsbh = sheet.Cells[1, 1].Text.Trim(),
                        nsrmc = sheet.Cells[3, 5].Text.Trim(),
                        xmdm = sheet.Cells[7, 5].Value.ToString(),
                        xmmc = "",
                        sqq = sq_q,
                        sqz = sq_z,
                        tbrq = DateTime.Now.ToString("yyyyMMdd"),
                        nsrlb = tmpStr,
                        zclx = PublicInfo.Sys_Comp.G3_djzclxDm,
                        hy = PublicInfo.Sys_Comp.HYDM,
                        sfzjlx = sheet.Cells[5, 5].Value.ToString().Trim(),
                        sfzjmc = sheet.Cells[5, 5].Text.Trim(),
                        sfzjhm = sheet.Cells[5, 12].Text.Trim(),
                        lxr = "",
                        lxfs = sheet.Cells[6, 5].Text.Trim(),
                        nsrdz = ls_gb_bl,
                        xmdz = "",
                        yzbm = "",
                        khyh = "",
                        yhzh = "",
                        zgbm = "",
                        sfqswp = "",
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
                        bsry = "",
                        cwfzr = "",
                        fddbr = "",
                        fddbrlxdh = "",
                        dlr = sheet.Cells[WS1.RowCount - 3, 8].Text,
                        dlrsfzh = sheet.Cells[WS1.RowCount - 3, 14].Text,
                        dlrdz = "",
                        jbr = "",
                        jbrlxdh = "",
                        dlrgz = "",
                        slr = "",
                        slrq = "",
                        sljg = "",
                        bz = sheet.Cells[WS1.RowCount - 3, 1].Text
                    };

                    fpSpread1.StopCellEditing();
                    listbb.Add(main);
                    // DeleteAddTran replaces everything stored under BXH with the list passed in.
                    BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(modelS.BXH, listbb);
                }
                List<Pelbevio.eTax.TaxService.Model.TS_YHS_21101001> yhs = new List<Model.TS_YHS_21101001>();
                // Rows 12 to 25 are detail lines and row 26 is the total. Each pass stores lc =
                // row + 1, so lc runs from 13 to 27.
                for (int r = this.li_add_row; r <= 26; r++)
                {
                    // Row 19 is stored with rate 0.
                    if (r == 19)
                    {
                        // ld_sl is a field. On the total row (r = 26) neither branch runs, so it
                        // keeps row 25's rate, and the total record sets sl = 0 itself.
                        ld_sl = 0;
                    }
                    else if (r < 26)
                    {
                        // Column 7 holds each detail row's rate, the same column fpSpread1_Change
                        // and js multiply by.
                        ld_sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 7].Text);
                    }
                    Pelbevio.eTax.TaxService.Model.TS_YHS_21101001 modelLrb = new Pelbevio.eTax.TaxService.Model.TS_YHS_21101001();
                    if (r < 26)
                    {
                        // Each detail record stores base, assessed amount, ratio, rate, tax,
                        // prepaid, relief code, relief, net and reduction. They are read from
                        // columns 2, 3, 6, 7, 9, 13, 15, 16, 18 and 17.
                        modelLrb = new Model.TS_YHS_21101001()
                         {
                             bxh = modelS.BXH,
                             lc = r + 1,
                             xmdm = TS_BB_CodeToText.TS_DM_YHS_XM(sheet.Cells[r, 0].Text),
                             xmmc = sheet.Cells[r, 0].Text,
                             jsje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 2].Text),
                             hdyj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 3].Text),
                             hdbl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 6].Text),
                             sl = ld_sl,
                             bqynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 9].Text),
                             bqyjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 13].Text),
                             jmxzdm = sheet.Cells[r, 15].Text,
                             bqjmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 16].Text),
                             bqybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 18].Text),
                             xgm_jm = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 17].Text),
                             xgm_jmxzdm = "09049901"
                         };
                    }
                    else
                    {
                        // The total record has no base, assessed amount, ratio or item code. Its
                        // relief code is null and its rate is 0.
                        modelLrb = new Model.TS_YHS_21101001()
                        {
                            bxh = modelS.BXH,
                            lc = r + 1,
                            xmdm = "",
                            xmmc = sheet.Cells[r, 0].Text,
                            bqynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 9].Text),
                            bqyjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 13].Text),
                            sl = 0,
                            jmxzdm = null,
                            bqjmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 16].Text),
                            bqybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 18].Text),
                            xgm_jm = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 17].Text),
                            xgm_jmxzdm = "09049901"
                        };
                    }

                    fpSpread1.StopCellEditing();
                    yhs.Add(modelLrb);
                    // This runs inside the loop with a growing list. Each call replaces the stored
                    // rows, so only the last pass leaves all 15.
                    BLLInstance.CreateTS_YHS_21101001().DeleteAddTran(modelS.BXH, yhs);
                }
                // The operation log entry and the status refresh come after the last detail write.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-印花税-印花税纳税申报（报告）-保存数据");
                FpSOperater.DisplayBBZT(fpSpread1, strSQ);
            }


        }

        #endregion

        #region 窗体事件
        /// <summary>
        /// When opened as a stand-alone report, add/delete row, declare and feedback are hidden.
        /// </summary>
        private void frmOD_CW_SmallQY_Load(object sender, EventArgs e)
        {
            // Only ModuleType_Self hides the row, declare and feedback buttons. Other module types
            // keep them until the lines further down.
            EnumModuleType enumMT = ModuleType;

            switch (enumMT)
            {
                case EnumModuleType.ModuleType_Self:
                    //纳税申报直接启动该界面，单独操作报表
                    tsbAddLine.Visible = false;//增加行
                    tsbDeleteLine.Visible = false;//删除行
                    tsbDeclare.Visible = false;//申报
                    tsbFeedback.Visible = false;//反馈
                    break;
                default:
                    break;
            }

            // DoEvents lets pending window messages run before the panel layout below is set.
            Application.DoEvents();

            this.scTBSM.Panel2Collapsed = true;
            // Integer division runs before the multiplication, so a height of 500 gives 500 / 3 =
            // 166 and then 332.
            this.scTBSM.SplitterDistance = this.scTBSM.Height / 3 * 2;
            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false;
            // The feedback button is hidden for every module type, not only for ModuleType_Self.
            this.tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Stops before loading when the period code is empty, when a yearly registration exists,
        /// when ls_bs flags a problem, or when an overdue monthly or quarterly return is declined.
        /// Sheets are loaded only after these checks pass.
        /// </summary>
        private void frmOD_CW_XQY_Shown(object sender, EventArgs e)
        {
            if (ls_gb_bl == "")
            {
                MessageEx.ShowInfoMsg("该户在金三中没有获取到属期信息，请检查税费种认定。");
                this.Close();
                return;
            }

            // A registration with NSQX_DM '10' blocks filing here.
            IList<Pelbevio.eTax.TaxService.Model.TS_SFZRDXXB> sfzrd = BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH ='" + SqlQuote(PublicInfo.Sys_Comp.G3_djxh) + "' AND ZSXM_DM = '10111' AND NSQX_DM =  '10' AND ZSDLFS_DM = '0' AND YXBZ = 'Y' order by ZSPM_DM");
            if (sfzrd.Count > 0)
            {
                MessageEx.ShowInfoMsg("按照现行税法规定，印花税应按月、按季、按次申报。您的申报方式被误认定为按年。请到主管税务机关进行修改，以免耽误您正常申报。谢谢。");
                this.Close();
                return;
            }
            if (ls_bs == "1")
            {
                MessageEx.ShowWarnMsg("当期不能按【季】申报印花税！");
                Close();
                return;
            }
            if (ls_bs == "2")
            {
                MessageEx.ShowWarnMsg("该税种当前属期不在税费种认定有效期范围内，请到税务局处理！");
                Close();
                return;
            }
            // Only monthly and quarterly codes get the overdue prompt. Yearly and other codes load
            // without it.
            if (ls_gb_bl == "06" || ls_gb_bl == "08")
            {
                // Both dates are yyyyMMdd, so text comparison gives date order.
                if (string.Compare(this.xqrq, this.dqrq) < 0)
                {
                    // Any answer other than OK closes the form before any sheet is built.
                    if (MessageEx.ShowAskMsg(@"系统提示", "该税种本期申报已逾期！是否继续申报？") != System.Windows.Forms.DialogResult.OK)
                    {
                        this.Close();
                        return;
                    }
                }
            }

            // The sheet list and sheets are built only after every check above has passed, so a
            // closed form never loads data or calls Yhs_hd.
            LoadTS_XMLFileInfo();

            // LoadSpreadSheetEx is given true here. tsbSelect_Click passes false when it rebuilds
            // the sheets from the chosen list.
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            // Sets the flag so the forced ActiveSheetChanged call loads the first sheet.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
        }

        /// <summary>
        /// Saves only the active sheet, after validation. The success message shows for every sheet
        /// that passes validation, even if its tag is not 21101001.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited, so Check_Data and the save read the final text.
            fpSpread1.StopCellEditing();

            try
            {

                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 21101001)
                {
                    SaveYHS21101001(fpSpread1.ActiveSheet);
                }
                {
                    MessageEx.ShowOkMsg("保存成功！");
                }

                // The unsaved mark is cleared for the active tag even when that tag is not
                // 21101001 and nothing was written.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // The log line is written after a save or after a caught error. A failed check returns
            // from inside the try, so it does not reach this line.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-保存数据");
        }
        //全部保存
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Commits the edit before Save_SB_All starts switching sheets.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// After the reset, rows 11 to 25 show zero tax and reduction. li_tmp = 1 stops
        /// fpSpread1_Change from recalculating. It is cleared again only on the 21101001 sheet, and
        /// "单位" is restored as the taxpayer category.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // IfCanEditMsg decides, for this tag and period, whether editing is still allowed.
            // When it returns false, nothing is cleared and no recalculation runs.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, this.strSQ))
            {
                return;
            }

            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                li_tmp = 1;
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                FarPoint.Win.Spread.SheetView WS1 = fpSpread1.ActiveSheet;
                // The reset covers rows 11 to 25, one row above li_add_row. ApplyHeaderDefinitions
                // also writes row 11 for item 101110101.
                for (int r = 11; r <= 25; r++)
                {
                    WS1.Cells[r, 9].Text = "0.00";
                    WS1.Cells[r, 17].Text = "0.00";
                }
            }
            // These lines run even when the user cancels the reset. With li_tmp = 1,
            // fpSpread1_Change does not read the event argument, so calling it with null is
            // possible here.
            li_tmp = 1;
            fpSpread1_Change(null, null);
            if ((int)fpSpread1.ActiveSheet.Tag == 21101001)
            {
                fpSpread1.ActiveSheet.Cells[3, 12].Text = "单位";
                li_tmp = 0;
            }
        }

        /// <summary>
        /// Declaring requires everything to be saved and a saved header row for the period.
        /// Afterwards, missing required reports and review results are shown in the lower panel.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Any sheet still marked as edited blocks declaring. fpSpread1_EditChange sets that
            // mark, and the save handlers clear it.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            // The header row for this period exists only after SaveYHS21101001 has run once for
            // strSQ.
            Model.TS_BB_BSY bsy_model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21101001, strSQ);

            if (bsy_model == null)
            {
                MessageEx.ShowWarnMsg("表间审核失败，原因：没有印花税申报信息！");
                return;
            }

            frmTS_SB_Declare frm_sbd = new frmTS_SB_Declare();
            frm_sbd.EnumTS_SB_SZ = EnumTS_SB_SZLB.YHS;
            frm_sbd.Yhs_sqq = sq_q;
            frm_sbd.Yhs_sqz = sq_z;
            // The declare dialog receives the yyyyMMdd period bounds. Once it closes, it exposes
            // the LstReport and LstResult lists read below.
            frm_sbd.ShowDialog();

            // Only reports that are both required and still unsaved are listed. Optional reports
            // and saved ones are left out.
            List<TS_SB_SBReport> lstMustXMLInfo = frm_sbd.LstReport.Where(t => (!t.IsSaved && t.IsMust)).ToList();
            if (lstMustXMLInfo.Count > 0)
            {
                // The grid lists the missing required reports, and dgvBXX_DataBindingComplete then
                // formats each of its rows.
                dgvBXX.DataSource = lstMustXMLInfo;
                tcInfo.SelectedTab = tpBXX;
            }
            // When both lists have entries, the review-result tab is selected last and stays in
            // front.
            if (frm_sbd.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frm_sbd.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }

            if (lstMustXMLInfo.Count > 0 || frm_sbd.LstResult.Count > 0)
            {
                // The lower panel is opened and the notes button checked whenever either list has
                // entries, so the results are visible without another click.
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            // DeclareLocked refreshes the lock state for this tax and period after declaring. The
            // red title check below reads its effect.
            FpSOperater.DeclareLocked(fpSpread1, (int)EnumTS_SB_SZLB.YHS + "", (strSQ));

            // li_tmp = 1 keeps fpSpread1_Change away from the null event argument, while the fixed
            // relief codes for rows 23 and 24 are still filled.
            li_tmp = 1;
            fpSpread1_Change(null, null);
            // A red title cell marks the period as locked. Declare, save and clear are then
            // disabled.
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbClear.Enabled = false;
            }
            li_tmp = 0;
        }
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmTS_SB_Result frm = new frmTS_SB_Result();
            frm.ShowDialog();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }
        /// <summary>
        /// After the selection dialog, the returned list replaces pubXMLFileLst and the sheets are
        /// rebuilt. lstAdd is filled but never read.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> lstAdd = new List<TS_XMLFileInfoEx>();
            frmTS_BB_SelEx frmSelEx = new frmTS_BB_SelEx(this.strSQ);
            // The old list is kept so Cancel can put it back. A new list is assigned before
            // LoadTS_XMLFileInfo, so its Clear does not empty the old one.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();

            // The dialog works on the freshly built list, whose entries start with no loaded XML
            // or data.
            frmSelEx.pubXMLFileInfoLst = pubXMLFileLst;
            frmSelEx.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.YHS_UI;

            if (frmSelEx.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> lstNew = frmSelEx.pubXMLFileInfoLst;
                for (int i = 0; i < lstNew.Count; i++)
                {
                    if (!lstNew[i].IsVisible)
                    {
                        continue;
                    }

                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == lstNew[i].TS_BB_BXX.BJC && !pubXMLFileLst[i].IsVisible)
                        {
                            lstAdd.Add(lstNew[i]);
                            break;
                        }
                    }
                }
                {
                    pubXMLFileLst = lstNew;
                    FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
                }
            }
            else
            {
                // Cancel restores the old list, so the sheets and their load flags stay as they
                // were.
                pubXMLFileLst = oldPubFileLst;
            }
        }
        /// <summary>
        /// Blanks every cell on the active sheet whose Tag is "1".
        /// </summary>
        private void ClearData()
        {
            for (int j = 0; j < fpSpread1.ActiveSheet.RowCount; j++)
            {
                for (int k = 0; k < fpSpread1.ActiveSheet.ColumnCount; k++)
                {
                    // Cells without a Tag are skipped, and only cells tagged "1" are blanked, so
                    // cells with any other tag keep their text.
                    if (fpSpread1.ActiveSheet.Cells[j, k].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[j, k].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[j, k].Text = "";
                        }
                    }
                }
            }

            // Stepping the active cell one row and one column forward and then back leaves the
            // selection where it started.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);

            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);



        }
        //Return -> Tab
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // SendWait blocks until the Tab key has been processed, so Enter moves on the same
                // way Tab does.
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// Runs only when bIsClickSheet is set, that is after a tab click or an explicit request.
        /// The flag is cleared before loading, so sheet changes made while loading do not re-enter.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {

            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            if (!bIsClickSheet)
            {
                return;
            }

            // Extract and add/delete row apply to no tag other than 21101001 and 912.
            if ((int)fpSpread1.ActiveSheet.Tag == 21101001 || (int)fpSpread1.ActiveSheet.Tag == 912)
            {
                tsbExtract.Visible = false;//提取
                tsbAddLine.Visible = false;//增加行
                tsbDeleteLine.Visible = false;//删除行
            }
            else
            {
                tsbExtract.Visible = true;
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }

            bIsClickSheet = false;
            // The layout is loaded before the data, because Load_SB_Data throws when the sheet's
            // XML is not marked as loaded.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            // Loads the fill-in notes for this tag into txtTBSM.
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            int cwybm = PublicInfo.Sys_Comp.CW_YJNBZ;
            // The lock state is refreshed on every visit, before the recalculation and the red
            // title check below.
            FpSOperater.DeclareLocked(fpSpread1, (int)EnumTS_SB_SZLB.YHS + "", (strSQ));


            fpSpread1_Change(null, null);
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbClear.Enabled = false;
            }
        }

        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            // Save_SB_All and tsbExport_Click call this before switching sheets, so their explicit
            // fpSpread1_ActiveSheetChanged call is armed the same way a tab click arms it.
            bIsClickSheet = true;
        }

        //结果是否有更改
        public bool IsEditing()
        {
            // This is the same unsaved test that tsbDeclare_Click uses before declaring.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// Any edit marks the active sheet unsaved, which blocks declaring until it is saved.
        /// </summary>
        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// Export first visits every sheet the same way Save_SB_All does, so each is loaded before
        /// FpSOperater.ExportToExcel runs.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // The progress text reuses the save wording, though this loop only visits the sheets
            // and writes nothing.
            frmProgress frmP = new frmProgress()
            {
                ProValue = 0,
                Text = "正在保存报表..."
            };

            try
            {
                frmP.Show();

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmP.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmP.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);

                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }

                frmP.Close();
            }
            catch (Exception ex)
            {
                frmP.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }

            // After the loop the last sheet is active. The export runs even if some sheets failed
            // to load, because those errors are only logged.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        #endregion
        //1）计算方式一：凡按金额比例贴花的应税凭借，均以凭证所列的金额为计税依据，即：
        //应纳税额=应税凭证所列金额(计税金额)×比例税率

        /// <summary>
        /// 计算
        /// </summary>
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // With formula checking off, no cell is recalculated and no relief code is filled.
            if (tsbFormula.Checked)
            {
                FarPoint.Win.Spread.SheetView WS1 = fpSpread1.ActiveSheet;

                decimal j_zh = 0.00M;
                decimal hsobjl = 0.00M;
                decimal hsbl = 0.00M;
                decimal sl = 0.00M;
                decimal ynse = 0.00M;
                decimal bqyjse = 0.00M;
                decimal jmse = 0.00M;
                decimal jsdfs= 0.00M;
                decimal qc = 0.00M;
                decimal v_val = 0.00M;

                string v_val1 = "";
                string v_val2 = "";
                int v_val3 = 0;
                // Commits the edit, so the row values read below include the value just typed.
                fpSpread1.StopCellEditing();
                // Rows 23 and 24 always carry their fixed relief codes while they have a positive
                // tax base.
                if (TS_DataConvert.GetDecimalFromCellText(WS1.Cells[23, 2].Text) > 0)
                {
                    WS1.Cells[23, 15].Text = "0009129906";
                }
                if (TS_DataConvert.GetDecimalFromCellText(WS1.Cells[24, 2].Text) > 0)
                {
                    WS1.Cells[24, 15].Text = "0009129907";
                }

                // The relief-code fill above runs on whichever sheet is active. The calculation
                // below runs only on the return sheet and only while li_tmp is 0, because it reads
                // e.Row from the event argument.
                if ((int)fpSpread1.ActiveSheet.Tag == 21101001 && li_tmp == 0)
                {
                    string flag = "";
                    decimal new_yhbsl = 0.00M;
                    // The row condition uses ||, so every row number passes it. Only the column
                    // decides whether this block runs.
                    if ((fpSpread1.ActiveSheet.ActiveColumnIndex == 2 || fpSpread1.ActiveSheet.ActiveColumnIndex == 3 || fpSpread1.ActiveSheet.ActiveColumnIndex == 6) && (fpSpread1.ActiveSheet.ActiveRowIndex >= 12 || fpSpread1.ActiveSheet.ActiveRowIndex <= 25))
                    {
                        // The row comes from the event, while the column test above uses the
                        // active cell.
                        j_zh = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[e.Row, 2].Text);
                        sl = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[e.Row, 7].Text);

                        // Rows above 21 have no assessed part, so tax = base * rate. Other rows
                        // add assessed amount * ratio * rate. Example: base 10000 at rate 0.0003
                        // is 3.0. Adding assessed 20000 at ratio 0.5 gives 3.0 + 3.0 = 6.0.
                        if (e.Row > 21)
                        {
                            ynse = j_zh * sl;
                        }
                        else
                        {

                            hsobjl = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[e.Row, 3].Text);
                            hsbl = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[e.Row, 6].Text);

                            ynse = j_zh * sl + hsobjl * hsbl * sl;
                       
                        }
                        // Tax under 0.1 is shown as zero.
                        if (ynse < 0.1M)
                        {
                            WS1.Cells[e.Row, 9].Text = "0";
                        }
                        else
                        {
                            // Both branches cut ynse to one decimal in v_val, so 3.45 and 3.41
                            // both give 3.4. The search for "." expects the current culture to
                            // write "." as the separator. With fewer than two decimals, Substring
                            // throws and the empty catch leaves v_val as it was.
                            v_val3 = ynse.ToString().IndexOf(".");
                            if (v_val3 > 0)
                            {
                                try
                                {
                                    v_val1 = ynse.ToString().Substring(v_val3 + 2, 1);
                                    if (TS_DataConvert.GetDecimalFromCellText(ynse.ToString().Substring(v_val3 + 2, 1)) >= 5)
                                    {
                                        v_val = TS_DataConvert.GetDecimalFromCellText(ynse.ToString().Substring(0, v_val3 + 2));
                                    }
                                    else
                                    {
                                        v_val3 = ynse.ToString().IndexOf(".");
                                        v_val1 = ynse.ToString().Substring(0, v_val3);
                                        v_val3 = ynse.ToString().IndexOf(".");
                                        v_val2 = ynse.ToString().Substring(v_val3 + 1, 1);
                                        v_val = TS_DataConvert.GetDecimalFromCellText(v_val1 + "." + v_val2);
                                    }
                                }
                                catch
                                {

                                }
                            }
                        }
                    }

                    // Row 16 is rounded to cents half away from zero. Below 0.1 it shows "0". From
                    // 0.1 to under 1 the cell shows the real amount, but new_yhbsl = 1, so the net
                    // payable later uses 1. Example: 0.45 is displayed, and 1 is used for the net.
                    if ((fpSpread1.ActiveSheet.ActiveColumnIndex == 2 || fpSpread1.ActiveSheet.ActiveColumnIndex == 3 || fpSpread1.ActiveSheet.ActiveColumnIndex == 6 || fpSpread1.ActiveSheet.ActiveColumnIndex == 13 || fpSpread1.ActiveSheet.ActiveColumnIndex == 16) && fpSpread1.ActiveSheet.ActiveRowIndex == 16)
                    {
                        j_zh   = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[16, 2].Text);
                        hsobjl = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[16, 3].Text);
                        hsbl   = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[16, 6].Text);
                        sl   = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[16, 7].Text);
                        ynse = j_zh * sl + hsobjl * hsbl * sl;
                        // AwayFromZero rounding to two decimals turns 0.445 into 0.45, where the
                        // default to-even rounding would give 0.44.
                        ynse = Math.Round(ynse, 2, MidpointRounding.AwayFromZero);
                        flag = "1";
                        if (ynse < 0.1M)
                        {
                            WS1.Cells[16, 9].Text = "0";
                        }
                        else if (ynse < 1 && ynse >= 0.1M)
                        {
                            WS1.Cells[16, 9].Text = ynse.ToString();
                            new_yhbsl = 1;
                        }
                        else
                        {
                            WS1.Cells[16, 9].Text = ynse.ToString();
                            new_yhbsl = ynse;
                        }
                    }

                    if ((fpSpread1.ActiveSheet.ActiveColumnIndex == 2 || fpSpread1.ActiveSheet.ActiveColumnIndex == 3 || fpSpread1.ActiveSheet.ActiveColumnIndex == 6 || fpSpread1.ActiveSheet.ActiveColumnIndex == 7 || fpSpread1.ActiveSheet.ActiveColumnIndex == 13 || fpSpread1.ActiveSheet.ActiveColumnIndex == 16) && (e.Row >= 12 || e.Row <= 25))
                    {
                        // Column 9 is read back from the sheet. For rows other than 16, this
                        // handler writes it only when the tax is under 0.1.
                        ynse = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[e.Row, 9].Text);
                        bqyjse = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[e.Row, 13].Text);
                        jmse = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[e.Row, 16].Text);

                        // With the small-taxpayer option set to Y, the reduction is half of (tax -
                        // relief). Example: tax 80 and relief 0 give 40.
                        if (WS1.Cells[7, 5].Value.ToString() == "Y")
                        {
                            jsdfs = (ynse - jmse) * 0.50M;
                            WS1.Cells[e.Row, 17].Text = jsdfs.ToString();
                            // Row 23 gets a relief of half its tax. The reduction is then
                            // recomputed from what remains. Example: tax 80 gives relief 40 and a
                            // reduction of (80-40)*0.5 = 20.
                            if (TS_DataConvert.GetDecimalFromCellText(WS1.Cells[e.Row, 2].Text) > 0 && e.Row == 23)
                            {
                                WS1.Cells[e.Row, 15].Text = "0009129906";
                                WS1.Cells[e.Row, 16].Text = (TS_DataConvert.GetDecimalFromCellText(WS1.Cells[e.Row, 9].Text) / 2).ToString();
                                jsdfs = (TS_DataConvert.GetDecimalFromCellText(WS1.Cells[23, 9].Text) - TS_DataConvert.GetDecimalFromCellText(WS1.Cells[e.Row, 16].Text)) * 0.50M;
                                WS1.Cells[e.Row, 17].Text = jsdfs.ToString();
                                jmse = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[e.Row, 16].Text);
                            }
                            // Row 24 is fully relieved. Relief equals the tax and the reduction is
                            // 0.
                            if (TS_DataConvert.GetDecimalFromCellText(WS1.Cells[e.Row, 2].Text) > 0 && e.Row == 24)
                            {
                                WS1.Cells[e.Row, 15].Text = "0009129907";
                                WS1.Cells[e.Row, 17].Text = "0.00";
                                // With relief equal to the tax, the net becomes minus the prepaid
                                // amount. With prepaid 0 or more, the net cell then shows "0".
                                WS1.Cells[e.Row, 16].Text = WS1.Cells[e.Row, 9].Text;
                                jsdfs = 0.00M;
                                jmse = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[e.Row, 16].Text);
                            }
                        }
                        else
                        {
                            // Without the option, rows 23 and 24 still get their fixed codes and
                            // relief, worked out the same way as with the option.
                            if (TS_DataConvert.GetDecimalFromCellText(WS1.Cells[e.Row, 2].Text) > 0 && e.Row == 23)
                            {
                                WS1.Cells[e.Row, 15].Text = "0009129906";
                                WS1.Cells[e.Row, 16].Text = (TS_DataConvert.GetDecimalFromCellText(WS1.Cells[e.Row, 9].Text) / 2).ToString();
                                jmse = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[e.Row, 16].Text);
                            }
                            if (TS_DataConvert.GetDecimalFromCellText(WS1.Cells[e.Row, 2].Text) > 0 && e.Row == 24)
                            {
                                WS1.Cells[e.Row, 15].Text = "0009129907";
                                WS1.Cells[e.Row, 17].Text = "0.00";
                                WS1.Cells[e.Row, 16].Text = WS1.Cells[e.Row, 9].Text;
                                jsdfs = 0.00M;
                                jmse = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[e.Row, 16].Text);
                            }
                            // Without the small-taxpayer option, column 17 is always zeroed after
                            // the row-specific relief.
                            WS1.Cells[e.Row, 17].Text = "0.00";
                            jsdfs = 0.00M;
                        }

                        // Row 16 uses the minimum-1 tax from above in place of the displayed
                        // value.
                        if (flag == "1")
                        {
                            ynse = new_yhbsl;
                        }
                        // Net payable = tax - prepaid - relief - reduction. Below 0.1 it is shown
                        // as "0". Otherwise it is rounded to one decimal by the second decimal
                        // digit, as in js: 12.36 becomes 12.4 and 12.34 becomes 12.3.
                        qc = ynse - bqyjse - jmse - jsdfs;
                        if (qc < 0.1M)
                        {
                            WS1.Cells[e.Row, 18].Text = "0";
                        }
                        else
                        {
                            v_val3 = qc.ToString().IndexOf(".");
                            if (v_val3 > 0)
                            {
                                try
                                {
                                    // Row 16 trace: a net of 0.45 is raised to 1. The "." position
                                    // was taken from the old value, so Substring runs past the end
                                    // of "1", and the catch writes "1".
                                    if (flag == "1")
                                    {
                                        if (qc <= 1 && qc >= 0.1M)
                                        {
                                            qc = 1;
                                        }
                                    }
                                    v_val1 = qc.ToString().Substring(v_val3 + 2, 1);
                                    if (TS_DataConvert.GetDecimalFromCellText(qc.ToString().Substring(v_val3 + 2, 1)) >= 5)
                                    {
                                        v_val3 = qc.ToString().IndexOf(".");
                                        v_val1 = qc.ToString().Substring(0, v_val3);
                                        v_val3 = qc.ToString().IndexOf(".");
                                        v_val2 = qc.ToString().Substring(v_val3 + 1, 1);
                                        qc = TS_DataConvert.GetDecimalFromCellText(v_val1 + "." + v_val2);
                                        WS1.Cells[e.Row, 18].Text = (qc + 0.1M).ToString();

                                    }
                                    else
                                    {
                                        v_val3 = qc.ToString().IndexOf(".");
                                        v_val1 = qc.ToString().Substring(0, v_val3);
                                        v_val3 = qc.ToString().IndexOf(".");
                                        v_val2 = qc.ToString().Substring(v_val3 + 1, 1);
                                        qc = TS_DataConvert.GetDecimalFromCellText(v_val1 + "." + v_val2);
                                        WS1.Cells[e.Row, 18].Text = qc.ToString();
                                    }
                                }
                                catch
                                {
                                    WS1.Cells[e.Row, 18].Text = qc.ToString();
                                }
                            }
                            else
                            {
                                WS1.Cells[e.Row, 18].Text = qc.ToString();

                            }
                        }
                    }
                }
            }
        }
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Panel 2 holds the notes and the declare results, so the button's checked state and
            // the panel's collapsed state are kept opposite.
            tsbTBSM.Checked = !tsbTBSM.Checked;

            this.scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        // 公式校验

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // Changing Checked raises tsbFormula_CheckedChanged, which stores the new setting for
            // the active sheet and applies it.
            tsbFormula.Checked = !tsbFormula.Checked;
        }

        /// <summary>
        /// Stores the formula-check state for the active sheet and applies it. Red text means
        /// checking is on.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is kept per tag in pubXMLFileLst, and Load_SB_Data reapplies it through
            // Load_FormulaEn on each visit.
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

        /// <summary>
        /// Reads the first worksheet of an .xls file into the active sheet. Cells showing "--" are
        /// skipped. Tag 912 takes rows 6 to 29 from the next Excel column (j + 1). Tag 21101001
        /// takes rows 6 to 36, columns 2-3 and 6-7, from the same Excel column.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog ofdExcel = new OpenFileDialog();
            ofdExcel.Filter = "Excel 文件(*.xls)|*.xls";

            if (ofdExcel.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            //打开文件
            FileStream stream = new FileStream(ofdExcel.FileName, FileMode.Open, FileAccess.Read);
            //处理文件
            HSSFWorkbook excel2003 = new HSSFWorkbook(stream);
            // Only the first worksheet is read. Workbook row i is copied into sheet row i, so the
            // file must keep the sheet's row layout.
            HSSFSheet hfSheet1 = (HSSFSheet)excel2003.GetSheetAt(0);

            int i, j;


            #region  现金流量表

            if ((int)fpSpread1.ActiveSheet.Tag == 912)
            {
                //余额输入
                for (i = 6; i <= 29; i++)
                {
                    HSSFRow hfRow = (HSSFRow)hfSheet1.GetRow(i);
                    for (j = 2; j <= 3; j++)
                    {
                        if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                        {
                            // Tag 912 reads one column to the right, so sheet column 2 takes
                            // workbook column 3 and sheet column 3 takes workbook column 4.
                            fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(hfRow.Cells[j + 1]);
                        }
                    }
                }
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-现金流量表-导入数据");
            }
            #endregion


            #region  资产负债表

            if ((int)fpSpread1.ActiveSheet.Tag == Convert.ToInt32(21101001))
            {
                //余额输入
                for (i = 6; i <= 36; i++)
                {
                    HSSFRow hfRow = (HSSFRow)hfSheet1.GetRow(i);
                    for (j = 2; j <= 3; j++)
                    {
                        if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                        {
                            // Here sheet and workbook columns match: 2, 3, 6 and 7.
                            fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(hfRow.Cells[j]);
                        }
                    }

                    for (j = 6; j <= 7; j++)
                    {
                        if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                        {
                            fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(hfRow.Cells[j]);
                        }
                    }

                }

                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-资产负债表-导入数据");
            }
            #endregion
        }

        /// <summary>
        /// Any import error produces one generic message.
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！");
                return;
            }


        }
        private void ExcelDownload()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Excel 文件(*.xls)|*.xls";


            // The file written below holds only this fixed text in the system default encoding,
            // for either tag. It is not built from the sheet.
            byte[] buffer = Encoding.Default.GetBytes("财务报表-保险类-下载模板");

            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 912:
                    saveFileDialog1.Title = saveFileDialog1.FileName = "财务报表-小企业-现金流量表";
                    break;
                case 21101001:
                    saveFileDialog1.Title = saveFileDialog1.FileName = "财务报表-小企业-资产负债表";
                    break;
                default:
                    // Any other tag throws, and tsbExcelDownload_Click shows the exception message
                    // with its warning.
                    throw new Exception("表代号错误");
            }

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create replaces an existing file of the same name.
                FileStream fs = new FileStream(saveFileDialog1.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(buffer, 0, buffer.Length);
                fs.Close();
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
                return;
            }
        }

        /// <summary>
        /// Shows "name(code)" plus tick marks for required and saved. Unsaved rows are shown in
        /// red.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                // Each bound item must be a TS_SB_SBReport. tsbDeclare_Click binds a list of them,
                // and the as cast would give null for any other type.
                TS_SB_SBReport model = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;

                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", model.TS_BB_BXX.BJC, model.TS_BB_BXX.BSM);

                if (model.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }

                if (model.IsSaved)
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
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmOD_CW_XQY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape calls the same full-screen switch as the toolbar button.
                tsbFullScreen_Click(null, null);
            }
        }

        /// <summary>
        /// Locks declaring according to CW_YJNBZ: 1 by month, 2 by quarter, 3 by year. Any other
        /// value falls back to month.
        /// </summary>
        public void UpdateSBState()
        {
            #region  0、检查日期是否可操作
            //1、月报表、2、季报表、3、年报表
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, "4", TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, "4", TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, "4", TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, "4", TS_SB_Date.MonthString);
                    break;
            }
            #endregion
        }

        private void tsbAddLine_Click(object sender, EventArgs e)
        {


        }



        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// On an unlocked return sheet, clicking relief-code column 15 in rows 12 to 25 opens the
        /// code list. Cancelling clears the cell.
        /// </summary>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            if ((int)fpSpread1.ActiveSheet.Tag == 21101001)
            {
                // A red title marks a locked period, so clicks on that sheet do nothing.
                if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
                {
                    return;
                }

                // The radio cell type on [7,5] is rebuilt on each click on the return sheet, each
                // time with a fresh handler.
                fpSpread1.ActiveSheet.Cells[7, 5].CellType = InitMultiOptionCellType();

                if (e.Column == 15 && e.Row > 11 && e.Row < 26)
                {
                    frmTS_BB_ComLst _ComLst = new frmTS_BB_ComLst("yhs_jmxzdm");
                    // Cancelling also removes a code the cell held before the click.
                    if (_ComLst.ShowDialog() == DialogResult.OK)
                    {
                        // The chosen code is trimmed before it is stored. Check_Data later
                        // requires it to be 10 characters long, with "09" at positions 3 and 4.
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = _ComLst.CodeName.Code.ToString().Trim();
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";
                    }
                }
            }
        }

        public string MonthStringLast
        {
            get { return yz; }
            set { yz = value; }
        }



        /// <summary>
        /// Reads the cached YHSHD.XML and returns "0" when the file is absent. Otherwise it sets
        /// each item row's ratio drop-down and locking from the assessment entries. Only entries
        /// whose item code has a registration active today for ls_gb_bl count. It also writes the
        /// assessed amounts, then runs js and returns "1".
        /// </summary>
        public string ApplyHeaderDefinitions()
        {
            string xm = "";
            // Holds the code read from slot j of the matching array during the row scan. It is
            // reset to empty after each scan.
            string zyczmj1 = "";
            int found = 0;
            int dwCount = 0;
            int prow = 0;
            // This local hides the dqrq field. Inside this method the name holds today's date as
            // yyyy-MM-dd for the registration queries.
            string dqrq = "";
            string cachePath = Application.StartupPath + @"\YHSHD.XML";
            if (System.IO.File.Exists(cachePath))
            {
                XmlDocument xmldoc = new XmlDocument();
                // With no resolver set, external references in the file are not fetched while it
                // loads.
                xmldoc.XmlResolver = null;
                List<string> sblist = new List<string>();
                xmldoc.Load(Path.Combine(Application.StartupPath, "YHSHD.XML"));
                //得到根节点
                XmlElement xmle = xmldoc.DocumentElement;
                // Every hdxxGrid element is processed in both loops below, each time with its own
                // lists of child nodes.
                XmlNodeList nodelist = xmle.GetElementsByTagName("hdxxGrid");

                // Counts every 101110101 entry across all grids, to size the array that holds each
                // of them. Every other item code has one slot, so a later entry overwrites an
                // earlier one.
                foreach (XmlNode node in nodelist)
                {
                    #region 初次加载
                    XmlNodeList hdlb = ((System.Xml.XmlElement)node).GetElementsByTagName("hdxxGridlb");
                    XmlNodeList zspm = ((System.Xml.XmlElement)node).GetElementsByTagName("zspmDm");
                    for (int i = 0; i < hdlb.Count; i++)
                    {
                        // zspm[i] is indexed by hdlb's count, so each hdxxGridlb entry needs a
                        // zspmDm at the same position.
                        if (zspm[i].InnerText == "101110101")
                        {
                            prow++;
                        }
                    }
                    #endregion
                }
                 
                #region 初次赋值
                // 101110101 entries are stored at dwCount, which runs across all grids, so prow
                // must count such entries in every grid.
                string[] hd101_data = new string[prow];
                string[] hd101_items = new string[prow];
                string[] hd101_code = new string[prow];

                string[] hd102_data = new string[1];
                string[] hd102_items = new string[1];
                string[] hd102_code = new string[1];
                string[] hd103_data = new string[1];
                string[] hd103_items = new string[1];
                string[] hd103_code = new string[1];
                string[] hd104_data = new string[1];
                string[] hd104_items = new string[1];
                string[] hd104_code = new string[1];
                string[] hd105_data = new string[1];
                string[] hd105_items = new string[1];
                string[] hd105_code = new string[1];
                string[] hd106_data = new string[1];
                string[] hd106_items = new string[1];
                string[] hd106_code = new string[1];
                string[] hd107_data = new string[1];
                string[] hd107_items = new string[1];
                string[] hd107_code = new string[1];
                string[] hd108_data = new string[1];
                string[] hd108_items = new string[1];
                string[] hd108_code = new string[1];
                string[] hd109_data = new string[1];
                string[] hd109_items = new string[1];
                string[] hd109_code = new string[1];
                string[] hd110_data = new string[1];
                string[] hd110_items = new string[1];
                string[] hd110_code = new string[1];
                string[] hd200_data = new string[1];
                string[] hd200_items = new string[1];
                string[] hd200_code = new string[1];
                string[] hd501_data = new string[1];
                string[] hd501_items = new string[1];
                string[] hd501_code = new string[1];
                string[] hd599_data = new string[1];
                string[] hd599_items = new string[1];
                string[] hd599_code = new string[1];
                string[] hd400_data = new string[1];
                string[] hd400_items = new string[1];
                string[] hd400_code = new string[1];
                #endregion

                #region 将数据读取到界面上
                foreach (XmlNode node in nodelist)
                {
                    XmlNodeList hdbl = ((System.Xml.XmlElement)node).GetElementsByTagName("hdbl");
                    XmlNodeList zspm = ((System.Xml.XmlElement)node).GetElementsByTagName("zspmDm");
                    XmlNodeList hdlx2 = ((System.Xml.XmlElement)node).GetElementsByTagName("hdlx2");

                    // Fresh combo types are made for each grid, so the "already has this type"
                    // tests below recognize only types set while handling the current grid.
                    FarPoint.Win.Spread.CellType.ComboBoxCellType cwsysTypeActive = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                    FarPoint.Win.Spread.CellType.ComboBoxCellType cwsysTypeActive1 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                    FarPoint.Win.Spread.CellType.ComboBoxCellType cwsysTypeActive2 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                    FarPoint.Win.Spread.CellType.ComboBoxCellType cwsysTypeActive3 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                    FarPoint.Win.Spread.CellType.ComboBoxCellType cwsysTypeActive4 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                    FarPoint.Win.Spread.CellType.ComboBoxCellType cwsysTypeActive5 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                    FarPoint.Win.Spread.CellType.ComboBoxCellType cwsysTypeActive6 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                    FarPoint.Win.Spread.CellType.ComboBoxCellType cwsysTypeActive7 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                    FarPoint.Win.Spread.CellType.ComboBoxCellType cwsysTypeActive8 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                    FarPoint.Win.Spread.CellType.ComboBoxCellType cwsysTypeActive9 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                    FarPoint.Win.Spread.CellType.ComboBoxCellType cwsysTypeActive10 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                    FarPoint.Win.Spread.CellType.ComboBoxCellType cwsysTypeActive11 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                    FarPoint.Win.Spread.CellType.ComboBoxCellType cwsysTypeActive12 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                    FarPoint.Win.Spread.CellType.ComboBoxCellType cwsysTypeActive13 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();

                    // index stays 1, so the j loop below runs once, with j = 0, and reads slot 0
                    // of the code array. For 101110101 that slot holds the first matched entry.
                    int index = 1;
                    int hdblIndex = 0;
                    // hdbl nodes are read through hdblIndex. The index advances only on entries
                    // whose hdlx2 is "2", so it pairs each ratio with those entries and not with
                    // ret.
                    for (int ret = 0; ret < zspm.Count; ret++)
                    {
                        //取系统时间
                        dqrq = System.DateTime.Now.ToString("yyyy-MM-dd");
                        //对详情进行核实
                        IList<Pelbevio.eTax.TaxService.Model.TS_SFZRDXXB> sfzrd = BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH ='" + SqlQuote(PublicInfo.Sys_Comp.G3_djxh) + "' AND ZSXM_DM = '10111'   AND ZSDLFS_DM = '0' AND YXBZ = 'Y' AND RDYXQQ <= '" + dqrq + "' AND RDYXQZ >= '" + dqrq + "' and  ZSPM_DM = '" + SqlQuote(zspm[ret].InnerText) + "' and  NSQX_DM = '" + SqlQuote(ls_gb_bl) + "'");
                        if (sfzrd.Count <= 0)
                        {
                            // A skipped type-2 entry still advances hdblIndex, so later ratios
                            // stay paired with their own entries.
                            if (hdlx2[ret].InnerText == "2")
                            {
                                hdblIndex++;
                            }
                        }
                        else if (hdlx2[ret].InnerText != "1")
                        {
                            found = 1;

                            #region  判断类别
                            string code = zspm[ret].InnerText;
                            // The ratio text is stored both as the drop-down value and as its
                            // display item, so the cell's value is the ratio itself.
                            string value = hdbl[hdblIndex].InnerText;
                            if (code == "101110101")
                            {
                                // dwCount advances only over matched 101110101 entries, across all
                                // grids. prow sized the array for every such entry, matched or
                                // not.
                                hd101_data[dwCount] = value;
                                hd101_items[dwCount] = value;
                                hd101_code[dwCount] = code;
                                dwCount++;
                            }
                            else if (code == "101110102")
                            {
                                hd102_data[0] = value;
                                hd102_items[0] = value;
                                hd102_code[0] = code;
                            }
                            else if (code == "101110103")
                            {
                                hd103_data[0] = value;
                                hd103_items[0] = value;
                                hd103_code[0] = code;
                            }
                            else if (code == "101110104")
                            {
                                hd104_data[0] = value;
                                hd104_items[0] = value;
                                hd104_code[0] = code;
                            }
                            else if (code == "101110105")
                            {
                                hd105_data[0] = value;
                                hd105_items[0] = value;
                                hd105_code[0] = code;
                            }
                            else if (code == "101110106")
                            {
                                hd106_data[0] = value;
                                hd106_items[0] = value;
                                hd106_code[0] = code;
                            }
                            else if (code == "101110107")
                            {
                                hd107_data[0] = value;
                                hd107_items[0] = value;
                                hd107_code[0] = code;
                            }
                            else if (code == "101110108")
                            {
                                hd108_data[0] = value;
                                hd108_items[0] = value;
                                hd108_code[0] = code;
                            }
                            else if (code == "101110109")
                            {
                                hd109_data[0] = value;
                                hd109_items[0] = value;
                                hd109_code[0] = code;
                            }
                            else if (code == "101110110")
                            {
                                hd110_data[0] = value;
                                hd110_items[0] = value;
                                hd110_code[0] = code;
                            }
                            else if (code == "101110200")
                            {
                                hd200_data[0] = value;
                                hd200_items[0] = value;
                                hd200_code[0] = code;
                            }
                            else if (code == "101110501")
                            {
                                hd501_data[0] = value;
                                hd501_items[0] = value;
                                hd501_code[0] = code;
                            }
                            else if (code == "101110599")
                            {
                                hd599_data[0] = value;
                                hd599_items[0] = value;
                                hd599_code[0] = code;
                            }
                            else if (code == "101110400")
                            {
                                hd400_data[0] = value;
                                hd400_items[0] = value;
                                hd400_code[0] = code;
                            }
                            #endregion

                            #region 核定比例下拉
                            if (code == "101110101")
                            {
                                // ItemData mode makes the cell value come from the data array,
                                // while the items array is what the list displays.
                                cwsysTypeActive.ItemData = hd101_data;
                                cwsysTypeActive.Items = hd101_items;
                                cwsysTypeActive.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
                            }
                            else if (code == "101110102")
                            {
                                cwsysTypeActive1.ItemData = hd102_data;
                                cwsysTypeActive1.Items = hd102_items;
                                cwsysTypeActive1.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
                            }
                            else if (code == "101110103")
                            {
                                cwsysTypeActive2.ItemData = hd103_data;
                                cwsysTypeActive2.Items = hd103_items;
                                cwsysTypeActive2.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
                            }
                            else if (code == "101110104")
                            {
                                cwsysTypeActive3.ItemData = hd104_data;
                                cwsysTypeActive3.Items = hd104_items;
                                cwsysTypeActive3.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
                            }
                            else if (code == "101110105")
                            {
                                cwsysTypeActive4.ItemData = hd105_data;
                                cwsysTypeActive4.Items = hd105_items;
                                cwsysTypeActive4.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
                            }
                            else if (code == "101110106")
                            {
                                cwsysTypeActive5.ItemData = hd106_data;
                                cwsysTypeActive5.Items = hd106_items;
                                cwsysTypeActive5.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
                            }
                            else if (code == "101110107")
                            {
                                cwsysTypeActive6.ItemData = hd107_data;
                                cwsysTypeActive6.Items = hd107_items;
                                cwsysTypeActive6.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
                            }
                            else if (code == "101110108")
                            {
                                cwsysTypeActive7.ItemData = hd108_data;
                                cwsysTypeActive7.Items = hd108_items;
                                cwsysTypeActive7.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
                            }
                            else if (code == "101110109")
                            {
                                cwsysTypeActive8.ItemData = hd109_data;
                                cwsysTypeActive8.Items = hd109_items;
                                cwsysTypeActive8.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
                            }
                            else if (code == "101110110")
                            {
                                cwsysTypeActive9.ItemData = hd110_data;
                                cwsysTypeActive9.Items = hd110_items;
                                cwsysTypeActive9.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
                            }
                            else if (code == "101110200")
                            {
                                cwsysTypeActive10.ItemData = hd200_data;
                                cwsysTypeActive10.Items = hd200_items;
                                cwsysTypeActive10.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
                            }
                            else if (code == "101110501")
                            {
                                cwsysTypeActive11.ItemData = hd501_data;
                                cwsysTypeActive11.Items = hd501_items;
                                cwsysTypeActive11.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
                            }
                            else if (code == "101110599")
                            {
                                cwsysTypeActive12.ItemData = hd599_data;
                                cwsysTypeActive12.Items = hd599_items;
                                cwsysTypeActive12.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
                            }
                            else if (code == "101110400")
                            {
                                cwsysTypeActive13.ItemData = hd400_data;
                                cwsysTypeActive13.Items = hd400_items;
                                cwsysTypeActive13.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
                            }
                            #endregion

                            for (int j = 0; j < index; j++)
                            {
                                if (code == "101110101")
                                {
                                    zyczmj1 = hd101_code[j];//单位
                                }
                                else if (code == "101110102")
                                {
                                    zyczmj1 = hd102_code[j];
                                }
                                else if (code == "101110103")
                                {
                                    zyczmj1 = hd103_code[j];
                                }
                                else if (code == "101110104")
                                {
                                    zyczmj1 = hd104_code[j];
                                }
                                else if (code == "101110105")
                                {
                                    zyczmj1 = hd105_code[j];
                                }
                                else if (code == "101110106")
                                {
                                    zyczmj1 = hd106_code[j];
                                }
                                else if (code == "101110107")
                                {
                                    zyczmj1 = hd107_code[j];
                                }
                                else if (code == "101110108")
                                {
                                    zyczmj1 = hd108_code[j];
                                }
                                else if (code == "101110109")
                                {
                                    zyczmj1 = hd109_code[j];
                                }
                                else if (code == "101110110")
                                {
                                    zyczmj1 = hd110_code[j];
                                }
                                else if (code == "101110200")
                                {
                                    zyczmj1 = hd200_code[j];
                                }
                                else if (code == "101110501")
                                {
                                    zyczmj1 = hd501_code[j];
                                }
                                else if (code == "101110599")
                                {
                                    zyczmj1 = hd599_code[j];
                                }
                                else if (code == "101110400")
                                {
                                    zyczmj1 = hd400_code[j];
                                }

                                //判断科目编码是否一致
                                for (int addrow = li_add_row; addrow < 26; addrow++)
                                {
                                    xm = TS_BB_CodeToText.TS_DM_YHS_XM(fpSpread1.ActiveSheet.Cells[addrow, 0].Text);
                                    // A row whose item matches gets the ratio drop-down. Its base
                                    // is locked and its assessed amount and ratio are opened. Rows
                                    // that already have this drop-down are skipped, so an earlier
                                    // match is not undone.
                                    if (zyczmj1 == xm)
                                    {
                                        FarPoint.Win.Spread.CellType.ComboBoxCellType rowType = null;
                                        if (code == "101110101") rowType = cwsysTypeActive;
                                        else if (code == "101110102") rowType = cwsysTypeActive1;
                                        else if (code == "101110103") rowType = cwsysTypeActive2;
                                        else if (code == "101110104") rowType = cwsysTypeActive3;
                                        else if (code == "101110105") rowType = cwsysTypeActive4;
                                        else if (code == "101110106") rowType = cwsysTypeActive5;
                                        else if (code == "101110107") rowType = cwsysTypeActive6;
                                        else if (code == "101110108") rowType = cwsysTypeActive7;
                                        else if (code == "101110109") rowType = cwsysTypeActive8;
                                        else if (code == "101110110") rowType = cwsysTypeActive9;
                                        else if (code == "101110200") rowType = cwsysTypeActive10;
                                        else if (code == "101110501") rowType = cwsysTypeActive11;
                                        else if (code == "101110599") rowType = cwsysTypeActive12;
                                        else if (code == "101110400") rowType = cwsysTypeActive13;

                                        if (rowType != null)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[addrow, 6].CellType == rowType)
                                            {
                                                continue;
                                            }
                                            // The row's ratio cell gets this code's drop-down. For
                                            // 101110101 that drop-down shows the array that fills
                                            // slot by slot as entries match.
                                            fpSpread1.ActiveSheet.Cells[addrow, 6].CellType = rowType;
                                        }

                                        fpSpread1.ActiveSheet.Cells[addrow, 2].Locked = true;
                                        fpSpread1.ActiveSheet.Cells[addrow, 2].BackColor = Color.FromArgb(238, 238, 238);

                                        fpSpread1.ActiveSheet.Cells[addrow, 6].Locked = false;
                                        fpSpread1.ActiveSheet.Cells[addrow, 6].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;

                                        fpSpread1.ActiveSheet.Cells[addrow, 3].Locked = false;
                                        fpSpread1.ActiveSheet.Cells[addrow, 3].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                                    }
                                    else
                                    {
                                        FarPoint.Win.Spread.CellType.ComboBoxCellType rowType = null;
                                        if (xm == "101110101") rowType = cwsysTypeActive;
                                        else if (xm == "101110102") rowType = cwsysTypeActive1;
                                        else if (xm == "101110103") rowType = cwsysTypeActive2;
                                        else if (xm == "101110104") rowType = cwsysTypeActive3;
                                        else if (xm == "101110105") rowType = cwsysTypeActive4;
                                        else if (xm == "101110106") rowType = cwsysTypeActive5;
                                        else if (xm == "101110107") rowType = cwsysTypeActive6;
                                        else if (xm == "101110108") rowType = cwsysTypeActive7;
                                        else if (xm == "101110109") rowType = cwsysTypeActive8;
                                        else if (xm == "101110110") rowType = cwsysTypeActive9;
                                        else if (xm == "101110200") rowType = cwsysTypeActive10;
                                        else if (xm == "101110501") rowType = cwsysTypeActive11;
                                        else if (xm == "101110599") rowType = cwsysTypeActive12;
                                        else if (xm == "101110400") rowType = cwsysTypeActive13;

                                        // Example: with entries for codes A and B in one grid, row
                                        // A is opened while A is handled. While B is handled, row
                                        // A does not match, but its cell already has A's
                                        // drop-down, so the skip keeps it open.
                                        if (rowType != null && fpSpread1.ActiveSheet.Cells[addrow, 6].CellType == rowType)
                                        {
                                            continue;
                                        }
                                        // A row without a drop-down from this grid gets the plain
                                        // layout: base open, assessed amount and ratio locked.
                                        fpSpread1.ActiveSheet.Cells[addrow, 2].Locked = false;
                                        fpSpread1.ActiveSheet.Cells[addrow, 2].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;

                                        fpSpread1.ActiveSheet.Cells[addrow, 3].Locked = true;
                                        fpSpread1.ActiveSheet.Cells[addrow, 3].BackColor = Color.FromArgb(238, 238, 238);

                                        fpSpread1.ActiveSheet.Cells[addrow, 6].Locked = true;
                                        fpSpread1.ActiveSheet.Cells[addrow, 6].BackColor = Color.FromArgb(238, 238, 238);
                                    }
                                }
                                zyczmj1 = "";

                                // hdblIndex advances here once for each handled type-2 entry, in
                                // step with the advance for skipped entries above.
                                if (hdlx2[ret].InnerText == "2")
                                {
                                    hdblIndex++;
                                }
                            }
                        }
                    }
                    // found is never reset between grids. Once any entry matches, later grids skip
                    // this blanket lock.
                    if (found == 0)
                    {
                        for (int addrow = li_add_row; addrow < 26; addrow++)
                        {
                            fpSpread1.ActiveSheet.Cells[addrow, 3].Locked = true;
                            fpSpread1.ActiveSheet.Cells[addrow, 3].BackColor = Color.FromArgb(238, 238, 238);

                            fpSpread1.ActiveSheet.Cells[addrow, 6].Locked = true;
                            fpSpread1.ActiveSheet.Cells[addrow, 6].BackColor = Color.FromArgb(238, 238, 238);
                        }

                    }

                    //初次加载
                    XmlNodeList aajsly = ((System.Xml.XmlElement)node).GetElementsByTagName("hdde");
                    // The hdde, zspmDm and hdlx2 lists are read again for the second pass and
                    // indexed by the same ret.
                    XmlNodeList zspmjsly = ((System.Xml.XmlElement)node).GetElementsByTagName("zspmDm");
                    XmlNodeList hdlx2jsly = ((System.Xml.XmlElement)node).GetElementsByTagName("hdlx2");
                    #region 初次赋值

                    // Second pass: for hdlx2 "1" entries with an active registration, it writes
                    // the assessed amount, sets ratio 1 and locks the row. Rows 11 to 24 follow
                    // item-code order. Items 501 and 599 take their amount at hdeIndex; the others
                    // take it at ret.
                    int hdeIndex = 0;
                    for (int ret = 0; ret < zspmjsly.Count; ret++)
                    {
                        // Type "2" entries were handled by the ratio pass above and are skipped
                        // here.
                        if (hdlx2jsly[ret].InnerText == "2")
                        {
                        }
                        else
                        {
                            //初始化类型
                            dqrq = System.DateTime.Now.ToString("yyyy-MM-dd");

                            // As in the first pass, the registration must be active today for the
                            // entry's item code and ls_gb_bl.
                            IList<Pelbevio.eTax.TaxService.Model.TS_SFZRDXXB> sfzrd = BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH ='" + SqlQuote(PublicInfo.Sys_Comp.G3_djxh) + "' AND ZSXM_DM = '10111'   AND ZSDLFS_DM = '0' AND YXBZ = 'Y' AND RDYXQQ <= '" + dqrq + "' AND RDYXQZ >= '" + dqrq + "' and  ZSPM_DM = '" + SqlQuote(zspmjsly[ret].InnerText) + "' and  NSQX_DM = '" + SqlQuote(ls_gb_bl) + "'");
                            if (sfzrd.Count > 0)
                            {
                                if (zspmjsly[ret].InnerText == "101110101")
                                {
                                    // The assessed amount fills column 3 with ratio 1, and base,
                                    // assessed amount and ratio are all locked, so these rows
                                    // cannot be edited by hand.
                                    fpSpread1.ActiveSheet.Cells[11, 3].Text = aajsly[ret].InnerText;//核定应缴
                                    fpSpread1.ActiveSheet.Cells[11, 6].Text = "1";
                                    fpSpread1.ActiveSheet.Cells[11, 2].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[11, 2].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[11, 3].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[11, 3].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[11, 6].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[11, 6].BackColor = Color.FromArgb(238, 238, 238);
                                }
                                else if (zspmjsly[ret].InnerText == "101110102")
                                {
                                    fpSpread1.ActiveSheet.Cells[12, 3].Text = aajsly[ret].InnerText;//核定应缴
                                    fpSpread1.ActiveSheet.Cells[12, 6].Text = "1";
                                    fpSpread1.ActiveSheet.Cells[12, 2].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[12, 2].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[12, 3].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[12, 3].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[12, 6].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[12, 6].BackColor = Color.FromArgb(238, 238, 238);
                                }
                                else if (zspmjsly[ret].InnerText == "101110103")
                                {
                                    fpSpread1.ActiveSheet.Cells[13, 3].Text = aajsly[ret].InnerText;//核定应缴
                                    fpSpread1.ActiveSheet.Cells[13, 6].Text = "1";
                                    fpSpread1.ActiveSheet.Cells[13, 2].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[13, 2].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[13, 3].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[13, 3].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[13, 6].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[13, 6].BackColor = Color.FromArgb(238, 238, 238);
                                }
                                else if (zspmjsly[ret].InnerText == "101110104")
                                {
                                    fpSpread1.ActiveSheet.Cells[14, 3].Text = aajsly[ret].InnerText;//核定应缴
                                    fpSpread1.ActiveSheet.Cells[14, 6].Text = "1";
                                    fpSpread1.ActiveSheet.Cells[14, 2].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[14, 2].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[14, 3].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[14, 3].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[14, 6].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[14, 6].BackColor = Color.FromArgb(238, 238, 238);
                                }
                                else if (zspmjsly[ret].InnerText == "101110105")
                                {
                                    fpSpread1.ActiveSheet.Cells[15, 3].Text = aajsly[ret].InnerText;//核定应缴
                                    fpSpread1.ActiveSheet.Cells[15, 6].Text = "1";
                                    fpSpread1.ActiveSheet.Cells[15, 2].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[15, 2].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[15, 3].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[15, 3].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[15, 6].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[15, 6].BackColor = Color.FromArgb(238, 238, 238);
                                }
                                else if (zspmjsly[ret].InnerText == "101110106")
                                {
                                    fpSpread1.ActiveSheet.Cells[16, 3].Text = aajsly[ret].InnerText;//核定应缴
                                    fpSpread1.ActiveSheet.Cells[16, 6].Text = "1";
                                    fpSpread1.ActiveSheet.Cells[16, 2].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[16, 2].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[16, 3].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[16, 3].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[16, 6].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[16, 6].BackColor = Color.FromArgb(238, 238, 238);
                                }
                                else if (zspmjsly[ret].InnerText == "101110107")
                                {
                                    fpSpread1.ActiveSheet.Cells[17, 3].Text = aajsly[ret].InnerText;//核定应缴
                                    fpSpread1.ActiveSheet.Cells[17, 6].Text = "1";
                                    fpSpread1.ActiveSheet.Cells[17, 2].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[17, 2].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[17, 3].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[17, 3].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[17, 6].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[17, 6].BackColor = Color.FromArgb(238, 238, 238);
                                }
                                else if (zspmjsly[ret].InnerText == "101110108")
                                {
                                    fpSpread1.ActiveSheet.Cells[18, 3].Text = aajsly[ret].InnerText;//核定应缴
                                    fpSpread1.ActiveSheet.Cells[18, 6].Text = "1";
                                    fpSpread1.ActiveSheet.Cells[18, 2].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[18, 2].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[18, 3].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[18, 3].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[18, 6].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[18, 6].BackColor = Color.FromArgb(238, 238, 238);

                                }
                                else if (zspmjsly[ret].InnerText == "101110109")
                                {
                                    fpSpread1.ActiveSheet.Cells[19, 3].Text = aajsly[ret].InnerText;//核定应缴
                                    fpSpread1.ActiveSheet.Cells[19, 6].Text = "1";
                                    fpSpread1.ActiveSheet.Cells[19, 2].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[19, 2].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[19, 3].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[19, 3].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[19, 6].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[19, 6].BackColor = Color.FromArgb(238, 238, 238);

                                }
                                else if (zspmjsly[ret].InnerText == "101110110")
                                {
                                    fpSpread1.ActiveSheet.Cells[20, 3].Text = aajsly[ret].InnerText;//核定应缴
                                    fpSpread1.ActiveSheet.Cells[20, 6].Text = "1";
                                    fpSpread1.ActiveSheet.Cells[20, 2].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[20, 2].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[20, 3].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[20, 3].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[20, 6].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[20, 6].BackColor = Color.FromArgb(238, 238, 238);
                                }
                                else if (zspmjsly[ret].InnerText == "101110200")
                                {
                                    fpSpread1.ActiveSheet.Cells[21, 3].Text = aajsly[ret].InnerText;//核定应缴
                                    fpSpread1.ActiveSheet.Cells[21, 6].Text = "1";
                                    fpSpread1.ActiveSheet.Cells[21, 2].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[21, 2].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[21, 3].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[21, 3].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[21, 6].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[21, 6].BackColor = Color.FromArgb(238, 238, 238);

                                }
                                else if (zspmjsly[ret].InnerText == "101110501")
                                {
                                    fpSpread1.ActiveSheet.Cells[22, 3].Text = aajsly[hdeIndex].InnerText;//核定应缴
                                    fpSpread1.ActiveSheet.Cells[22, 6].Text = "1";
                                    fpSpread1.ActiveSheet.Cells[22, 2].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[22, 2].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[22, 3].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[22, 3].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[22, 6].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[22, 6].BackColor = Color.FromArgb(238, 238, 238);
                                }
                                else if (zspmjsly[ret].InnerText == "101110599")
                                {
                                    fpSpread1.ActiveSheet.Cells[23, 3].Text = aajsly[hdeIndex].InnerText;//核定应缴
                                    fpSpread1.ActiveSheet.Cells[23, 6].Text = "1";
                                    fpSpread1.ActiveSheet.Cells[23, 2].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[23, 2].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[23, 3].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[23, 3].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[23, 6].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[23, 6].BackColor = Color.FromArgb(238, 238, 238);
                                }
                                else if (zspmjsly[ret].InnerText == "101110400")
                                {
                                    fpSpread1.ActiveSheet.Cells[24, 3].Text = aajsly[ret].InnerText;//核定应缴
                                    fpSpread1.ActiveSheet.Cells[24, 6].Text = "1";
                                    fpSpread1.ActiveSheet.Cells[24, 2].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[24, 2].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[24, 3].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[24, 3].BackColor = Color.FromArgb(238, 238, 238);

                                    fpSpread1.ActiveSheet.Cells[24, 6].Locked = true;
                                    fpSpread1.ActiveSheet.Cells[24, 6].BackColor = Color.FromArgb(238, 238, 238);
                                }
                                
                                // hdeIndex counts the handled type-1 entries. Entries of other
                                // types reach this point without advancing it.
                                if (hdlx2jsly[ret].InnerText == "1")
                                {
                                    hdeIndex++;
                                }
                            }
                        }
                    }
                    #endregion
                }
                #endregion

                // Recomputes the payable columns after assessed values have been filled in.
                js();
                // LoadYHS21101001 treats "1" as a file that was applied and skips its own blanket
                // lock.
                return "1";
            }
            else
            {
                return "0";

            }
        }

        //印花税核定信息获取
        private void Yhs_hd()
        {
            //报文构成

            string XML = "";
            // Exceptions outside the reply handling, such as a missing template or template node,
            // are swallowed by the empty catch at the end. An older YHSHD.XML then stays in place.
            try
            {
                string cachePath = "";
                // The request dates are the period bounds in yyyy-MM-dd form.
                string sq1 = sq_q.Substring(0, 4) + "-" + sq_q.Substring(4, 2) + "-" + sq_q.Substring(6, 2);
                string sq2 = sq_z.Substring(0, 4) + "-" + sq_z.Substring(4, 2) + "-" + sq_z.Substring(6, 2);
                XmlDocument xmldoc = new XmlDocument();
                // The request is built from a fixed template under the startup folder.
                xmldoc.Load(Path.Combine(Application.StartupPath, @"TaxService\SBMB\YHS\TaxMLBw_HXZG_SB_00271_Request_V1.0.xml"));
                XmlNode node = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/nsrcx");
                // The request template's nsrcx node must hold DJXH, start date and end date as its
                // first three children, in that order.
                node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();
                node.ChildNodes.Item(1).InnerText = sq1;
                node.ChildNodes.Item(2).InnerText = sq2;
                // InnerXml gives the filled template as one string, which is then compressed for
                // sending.
                XML = xmldoc.InnerXml;

                XmlDocument xmldoc2 = new XmlDocument();
                xmldoc2.XmlResolver = null;

                DsParm.GetTranSeq("YHSHD");
                // The compressed XML goes out through DsSoap under a fixed service name.
                // dsResult.Flag reports success, and Value holds the reply text.
                DsResult dsResult = new DsSoap().Submit_Request(@"SJJZ.SB.YHSSBSBSQJKJQCSHQ", SB_CompressStr.Compress(XML));
                if (dsResult.Flag)
                {
                    try
                    {
                        // A reply that does not parse as XML throws, and the handler below deletes
                        // any cache, so ApplyHeaderDefinitions finds no file.
                        xmldoc2.LoadXml(dsResult.Value);
                        // Saving overwrites the previous cache, so the file holds the last reply
                        // that parsed.
                        xmldoc2.Save(Application.StartupPath + @"\YHSHD.XML");

                    }
                    catch (Exception e)
                    {
                        cachePath = Path.Combine(Application.StartupPath + @"\YHSHD.XML");
                        if (System.IO.File.Exists(cachePath))
                        {
                            System.IO.File.Delete(cachePath);
                        }
                        MessageEx.ShowWarnMsg("！错误信息：返回数据格式错误");
                        Log.Error(e);
                        return;
                    }
                }
                else
                {
                    // A failed request also deletes the cache, so ApplyHeaderDefinitions returns
                    // "0" and the assessed columns are locked.
                    cachePath = Path.Combine(Application.StartupPath + @"\YHSHD.XML");
                    if (System.IO.File.Exists(cachePath))
                    {
                        System.IO.File.Delete(cachePath);
                    }
                    MessageEx.ShowWarnMsg("提取印花税核定信息失败。\r\n\r\n请检查网络是否畅通。");
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Packs the taxpayer codes and XML message as four string fields in this fixed order.
        /// </summary>
        public List<JDataBody> Query_yhshd(string NSRSBH, string DJXH, string GDSLX_DM, string XML)
        {
            List<JDataBody> lstDataBody = new List<JDataBody>();

            //识别代码
            JDataBody jData = new JDataBody(EnumJDataType.DataTypeString, "NSRSBH", NSRSBH);
            lstDataBody.Add(jData);

            jData = new JDataBody(EnumJDataType.DataTypeString, "DJXH", DJXH);
            lstDataBody.Add(jData);

            jData = new JDataBody(EnumJDataType.DataTypeString, "GDSLX_DM", GDSLX_DM);
            lstDataBody.Add(jData);

            //XML交换报文
            jData = new JDataBody(EnumJDataType.DataTypeString, "XML", XML);
            lstDataBody.Add(jData);

            return lstDataBody;
        }

        /// <summary>
        /// Recomputes the payable columns for every row from li_add_row to 25 whose tax base in
        /// column 2 is positive. Rows with an empty or zero base are left exactly as they are.
        /// Column 17 holds the small-taxpayer reduction and column 18 the net payable. Here the
        /// reduction is half of (tax - prepaid - relief), so prepaid tax 13 is also halved. In
        /// fpSpread1_Change and js_cz, prepaid tax is not part of the halved amount.
        /// </summary>
        private void js()
        {
            FarPoint.Win.Spread.SheetView WS1 = fpSpread1.ActiveSheet;

            decimal sbje = 0.00M;
            decimal hjobje = 0.00M;
            decimal hjobl = 0.00M;
            decimal hsbl = 0.00M;
            decimal ynse = 0.00M;
            decimal jmse = 0.00M;
            decimal jsdfs= 0.00M;
            decimal bqyjse= 0.00M;
            decimal qc = 0.00M;
            string  s1 = "";
            string  s2 = "";
            int  s3 = 0;
            string  flag = "";
            decimal  v_val = 0.00M;


            // Only rows 12 to 25 are handled. The total row 26 is not recomputed here.
            for (int i = this.li_add_row; i <= 25; i++)
            {
                if (TS_DataConvert.GetDecimalFromCellText(WS1.Cells[i, 2].Text) > 0)
                {
                    // Row 16 is recomputed here only when its assessed amount in column 3 is
                    // positive. Example: base 800 and assessed 200 at ratio 1 and rate 0.0005 give
                    // 0.4 + 0.1 = 0.5, which is shown as 0.5 with v_val = 1.
                    if (TS_DataConvert.GetDecimalFromCellText(WS1.Cells[i, 3].Text) > 0 && i == 16)
                    {
                        sbje = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[i, 2].Text);
                        hjobje = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[i, 3].Text);
                        hjobl = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[i, 6].Text);
                        hsbl = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[i, 7].Text);

                        ynse = sbje * hsbl + hjobje * hjobl * hsbl;

                        ynse = Math.Round(ynse, 2, MidpointRounding.AwayFromZero);

                        flag = "1";
                        if (ynse < 0.1M)
                        {
                            WS1.Cells[16, 9].Text = "0";
                        }
                        else if (ynse < 1 && ynse >= 0.1M)
                        {
                            WS1.Cells[16, 9].Text = ynse.ToString();
                            v_val = 1;
                        }
                        else
                        {
                            WS1.Cells[16, 9].Text = ynse.ToString();
                            v_val = ynse;
                        }
                    }

                    // Column 9 is read back for every row. On row 16, flag replaces it with v_val,
                    // which stays 0 when that row's tax was under 0.1.
                    ynse = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[i, 9].Text);
                    bqyjse = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[i, 13].Text);
                    jmse = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[i, 16].Text);


                    if (flag == "1")
                    {
                        ynse = v_val;
                    }
                    // The choice cell [7,5] must hold a value, or ToString() throws.
                    if (WS1.Cells[7, 5].Value.ToString() == "Y")
                    {
                        jsdfs = (ynse - bqyjse - jmse) * 0.50M;
                        WS1.Cells[i, 17].Text = jsdfs.ToString();
                        
                    }
                    else
                    {
                        WS1.Cells[i, 17].Text = "0.00";
                    }
                    // Worked example with the reduction on: tax 100, prepaid 10, relief 20. The
                    // reduction is (100-10-20)*0.5 = 35, so qc = 100-10-20-35 = 35. With the
                    // reduction off, jsdfs keeps the value from the previous row.
                    qc = ynse - bqyjse - jmse - jsdfs;

                    // A net amount under 0.1 counts as nothing due. In that case column 17, not
                    // column 18, is overwritten with "0".
                    if (qc < 0.1M)
                    {
                        WS1.Cells[i, 17].Text = "0";
                        jsdfs = 0.00M;
                    }
                    else
                    {
                        // The string steps cut qc to one decimal place and round on the second
                        // decimal. For 12.36 the second decimal is 6, so the result is 12.3 + 0.1
                        // = 12.4. For 12.34 the result is 12.3.
                        s3 = qc.ToString().IndexOf(".");
                        // For the worked net of 35 held with two decimals, "35.00", the second
                        // decimal is 0, so "35.0" is written.
                        if (s3 > 0)
                        {
                            try
                            {
                                // On row 16 a net amount from 0.1 up to 1 is raised to 1 before
                                // rounding.
                                if (flag == "1")
                                {
                                    if (qc <= 1 && qc >= 0.1M)
                                    {
                                        qc = 1;
                                    }
                                }
                                s1 = qc.ToString().Substring(s3 + 2, 1);
                                if (TS_DataConvert.GetDecimalFromCellText(qc.ToString().Substring(s3 + 2, 1)) >= 5)
                                {
                                    s3 = qc.ToString().IndexOf(".");
                                    s1 = qc.ToString().Substring(0, s3);
                                    s3 = qc.ToString().IndexOf(".");
                                    s2 = qc.ToString().Substring(s3 + 1, 1);
                                    qc = TS_DataConvert.GetDecimalFromCellText(s1 + "." + s2);
                                    WS1.Cells[i, 18].Text = (qc + 0.1M).ToString();

                                }
                                else
                                {
                                    s3 = qc.ToString().IndexOf(".");
                                    s1 = qc.ToString().Substring(0, s3);
                                    s3 = qc.ToString().IndexOf(".");
                                    s2 = qc.ToString().Substring(s3 + 1, 1);
                                    qc = TS_DataConvert.GetDecimalFromCellText(s1 + "." + s2);
                                    WS1.Cells[i, 18].Text = qc.ToString();
                                }
                            }
                            catch
                            {
                                WS1.Cells[i, 18].Text = qc.ToString();
                            }
                        }
                        else
                        {
                            WS1.Cells[i, 18].Text = qc.ToString();

                        }
                    }
                    // Clears the row-16 state so the next row uses its own column 9 tax.
                    v_val = 0.00M;
                    flag = "0";
                }
            }
        }

        /// <summary>
        /// Same per-row recalculation as js, run after the small-taxpayer choice changes. It
        /// selects rows by the computed tax (base*rate + assessed*ratio*rate &gt; 0) instead of by
        /// column 2. The reduction is (tax - relief)*0.5 and leaves prepaid tax out.
        /// </summary>
        private void js_cz()
        {
            FarPoint.Win.Spread.SheetView WS1 = fpSpread1.ActiveSheet;

            decimal sbje = 0.00M;
            decimal hjobje = 0.00M;
            decimal hjobl = 0.00M;
            decimal hsbl = 0.00M;
            decimal ynse = 0.00M;
            decimal jmse = 0.00M;
            decimal jsdfs = 0.00M;
            decimal bqyjse = 0.00M;
            decimal qc = 0.00M;
            string s1 = "";
            string s2 = "";
            int s3 = 0;
            string flag = "";
            decimal v_val = 0.00M;


            for (int i = this.li_add_row; i <= 25; i++)
            {
                // Unlike js, rows are picked by the computed tax, so a row with only an assessed
                // amount and a ratio is also recomputed.
                sbje = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[i, 2].Text);
                hjobje = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[i, 3].Text);
                hjobl = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[i, 6].Text);
                hsbl = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[i, 7].Text);

                ynse = sbje * hsbl + hjobje * hjobl * hsbl;
                if (ynse > 0)
                {

                    // The row-16 block here needs a positive base in column 2, while js needs a
                    // positive assessed amount in column 3.
                    if (TS_DataConvert.GetDecimalFromCellText(WS1.Cells[i, 2].Text) > 0 && i == 16)
                    {
                        sbje = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[i, 2].Text);
                        hjobje = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[i, 3].Text);
                        hjobl = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[i, 6].Text);
                        hsbl = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[i, 7].Text);

                        ynse = sbje * hsbl + hjobje * hjobl * hsbl;

                        ynse = Math.Round(ynse, 2, MidpointRounding.AwayFromZero);

                        flag = "1";
                        if (ynse < 0.1M)
                        {
                            WS1.Cells[16, 9].Text = "0";
                        }
                        else if (ynse < 1 && ynse >= 0.1M)
                        {
                            WS1.Cells[16, 9].Text = ynse.ToString();
                            v_val = 1;
                        }
                        else
                        {
                            WS1.Cells[16, 9].Text = ynse.ToString();
                            v_val = ynse;
                        }
                    }

                    ynse = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[i, 9].Text);
                    bqyjse = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[i, 13].Text);
                    jmse = TS_DataConvert.GetDecimalFromCellText(WS1.Cells[i, 16].Text);
                    if (WS1.Cells[7, 5].Value.ToString() == "Y")
                    {
                        // Example: tax 100 and relief 20 give a reduction of 40.
                        jsdfs = (ynse - jmse) * 0.50M;
                        WS1.Cells[i, 17].Text = jsdfs.ToString();
                    }
                    else
                    {
                        WS1.Cells[i, 17].Text = "0.00";
                        jsdfs = 0.00M;
                    }

                    // The row-16 override comes after the reduction, so the reduction uses the
                    // displayed tax and the net uses v_val. Example: tax 0.5 with the option on
                    // gives reduction 0.25 and net 1 - 0.25 = 0.75, which is raised to 1 and
                    // written as "1".
                    if (flag == "1")
                    {
                        ynse = v_val;
                    }
                    qc = ynse - bqyjse - jmse - jsdfs;

                    if (qc < 0.1M)
                    {
                        WS1.Cells[i, 17].Text = "0";

                    }
                    else
                    {
                        s3 = qc.ToString().IndexOf(".");
                        if (s3 > 0)
                        {
                            try
                            {
                                if (flag == "1")
                                {
                                    if (qc <= 1 && qc >= 0.1M)
                                    {
                                        qc = 1;
                                    }
                                }
                                s1 = qc.ToString().Substring(s3 + 2, 1);
                                if (TS_DataConvert.GetDecimalFromCellText(qc.ToString().Substring(s3 + 2, 1)) >= 5)
                                {
                                    s3 = qc.ToString().IndexOf(".");
                                    s1 = qc.ToString().Substring(0, s3);
                                    s3 = qc.ToString().IndexOf(".");
                                    s2 = qc.ToString().Substring(s3 + 1, 1);
                                    qc = TS_DataConvert.GetDecimalFromCellText(s1 + "." + s2);
                                    WS1.Cells[i, 18].Text = (qc + 0.1M).ToString();

                                }
                                else
                                {
                                    s3 = qc.ToString().IndexOf(".");
                                    s1 = qc.ToString().Substring(0, s3);
                                    s3 = qc.ToString().IndexOf(".");
                                    s2 = qc.ToString().Substring(s3 + 1, 1);
                                    qc = TS_DataConvert.GetDecimalFromCellText(s1 + "." + s2);
                                    WS1.Cells[i, 18].Text = qc.ToString();
                                }
                            }
                            catch
                            {
                                WS1.Cells[i, 18].Text = qc.ToString();
                            }
                        }
                        else
                        {
                            WS1.Cells[i, 18].Text = qc.ToString();

                        }
                    }
                    v_val = 0.00M;
                    flag = "0";
                }
            }
        }

        #region 所属期限选择
        /// <summary>
        /// Builds the 是/否 radio pair. The cell value is "Y" or "N", and choosing one runs
        /// com_EditorValueChanged.
        /// </summary>
        private FarPoint.Win.Spread.CellType.MultiOptionCellType InitMultiOptionCellType()
        {
            FarPoint.Win.Spread.CellType.MultiOptionCellType vjsSB = new FarPoint.Win.Spread.CellType.MultiOptionCellType();
            string[] itemData = { "Y", "N" };
            string[] item = { "是", "否" };
            vjsSB.ItemData = itemData;
            vjsSB.Items = item;
            vjsSB.Orientation = FarPoint.Win.RadioOrientation.Auto;
            vjsSB.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
            // Each new cell type subscribes its own handler, so every instance built by
            // LoadYHS21101001 or fpSpread1_CellClick reacts to a choice.
            vjsSB.EditorValueChanged += new EventHandler(com_EditorValueChanged);
            return vjsSB;

        }

        /// <summary>
        /// "N" zeroes the reduction column and clears the percentage. "Y" shows 50. Either way the
        /// payable columns are recomputed.
        /// </summary>
        private void com_EditorValueChanged(object sender, System.EventArgs e)
        {
            // The notices only inform. Neither one changes the choice, and the cell keeps what the
            // user picked.
            if (SxParm.cs_sf_xgm == "N" && fpSpread1.ActiveSheet.Cells[7, 5].Value.ToString() == "Y")
            {
                MessageEx.ShowInfoMsg("提示：\r\n增值税一般纳税人不适用增值税小规模纳税人减征政策，是否确定要申报减征优惠。");
            }
            if (SxParm.cs_sf_xgm == "Y" )
            {
                MessageEx.ShowInfoMsg("    提示：\r\n        经系统检测，贵单位适用增值税小规模纳税人按50%比例减征地方税费的优惠政策。\r\n        当贵单位增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记，自逾期次月起不再适用减征优惠。\r\n        请确认。");
            }
            if (fpSpread1.ActiveSheet.Cells[7, 5].Value.ToString() == "N")
            {
                // Column 17 is zeroed for rows 12 to 25 first. js_cz then rewrites only rows whose
                // computed tax is positive, so the other rows keep "0".
                for (int i = this.li_add_row; i < 26; i++)
                {
                    fpSpread1.ActiveSheet.Cells[i, 17].Text = "0";
                }
                fpSpread1.ActiveSheet.Cells[7, 16].Text = "";
                js_cz();
            }
            else
            {
                // Choosing "Y" shows 50 in [7,16], and js_cz recomputes each reduction as half of
                // tax minus relief.
                fpSpread1.ActiveSheet.Cells[7, 16].Text = "50";
                js_cz();
            }
        }

        #endregion
        #region 公共变量
        private string yz;
        private EnumModuleType pubModuleType;
        private string sq_start = "";
        private string sq_stop = "";
        private bool nb = false;
        /// <summary>
        /// The period key "sq_q-sq_z", for example "yyyyMMdd-yyyyMMdd". Stored header and main
        /// rows, the link table and the lock state are all looked up with it.
        /// </summary>
        private string strSQ = string.Empty;
        /// <summary>
        /// Start and end of the period as yyyyMMdd, set by init_var. Every date slice in the form
        /// assumes this eight-character form.
        /// </summary>
        private string sq_q = string.Empty;
        private string sq_z = string.Empty;
        /// <summary>
        /// Today as yyyyMMdd when init_var chose code 06, 08 or 10; empty otherwise.
        /// </summary>
        private string xqrq = string.Empty;
        /// <summary>
        /// Set when the form object is created, before the constructor body runs init_var.
        /// frmOD_CW_XQY_Shown compares xqrq with it.
        /// </summary>
        private string dqrq = System.DateTime.Now.ToString("yyyyMMdd");
        /// <summary>
        /// Rate of the row being saved. SaveYHS21101001 sets it for each detail row, and it keeps
        /// its last value between calls.
        /// </summary>
        private decimal ld_sl = 0.00000M;
        /// <summary>
        /// The period code: "06", "08" and "10" pick the month, quarter and year bounds in
        /// init_var. Empty means no code could be determined.
        /// </summary>
        private string ls_gb_bl = string.Empty;
        /// <summary>
        /// Stays empty when the period is usable. "1" and "2" are the refusals that
        /// frmOD_CW_XQY_Shown turns into a message before closing.
        /// </summary>
        private string ls_bs = string.Empty;
        /// <summary>
        /// One entry per sheet, in sheet order. It holds the per-sheet load, formula and edit flags
        /// that FpSOperater reads and writes.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        /// <summary>
        /// Set by a tab click or by code about to switch sheets, and cleared by
        /// fpSpread1_ActiveSheetChanged before it loads.
        /// </summary>
        private bool bIsClickSheet = false;

        /// <summary>
        /// Doubles single quotes so a value cannot end the SQL string literal. Null is returned as
        /// null.
        /// </summary>
        private static string SqlQuote(string value)
        {
            // Example: a'b becomes a''b, which SQL then reads back as a'b inside the literal.
            return value == null ? value : value.Replace("'", "''");
        }
        #endregion

        //获取当前属期
        private void get_ph_sj()
        {
            // sq_q and sq_z must be yyyyMMdd. They are turned into yyyy-MM-dd and parsed with
            // Convert.ToDateTime.
            string kssj = "";
            string jssj = "";
            kssj = sq_q.ToString().Substring(0, 4) + "-" + sq_q.ToString().Substring(4, 2) + "-" + sq_q.ToString().Substring(6, 2);
            jssj = sq_z.ToString().Substring(0, 4) + "-" + sq_z.ToString().Substring(4, 2) + "-" + sq_z.ToString().Substring(6, 2);
            DateTime dtSSKS = Convert.ToDateTime(kssj);
            DateTime dtSSJS = Convert.ToDateTime(jssj);
            DateTime dtXZKS = default(DateTime);
            DateTime dtXZJS = default(DateTime);
            //按月的
            if (ls_gb_bl == "06")
            {
                // For code 06, an empty start parameter means there is no window to test, and the
                // reduction applies.
                if (SxParm.cs_xgm_qssj != "")
                {
                    dtXZKS = Convert.ToDateTime(SxParm.cs_xgm_qssj);
                    dtXZJS = Convert.ToDateTime(SxParm.cs_xgm_zzsj);
                    // Y only when the whole period lies inside the window, starting on or after
                    // its start and ending on or before its end. Example: a one-month period
                    // inside a whole-year window gives Y, and a month that begins before the
                    // window start gives N.
                    if (DateTime.Compare(dtSSKS, dtXZKS) >= 0 && DateTime.Compare(dtSSJS, dtXZJS) <= 0)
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
            else if (ls_gb_bl == "11")
            {
                // For code 11 the reduction needs cs_sf_xgm "Y" and a cs_nsrlx_dm other than "1".
                // The window then comes from cs_xgm_yxqq and cs_xgm_yxqz.
                if (SxParm.cs_sf_xgm == "Y" && SxParm.cs_nsrlx_dm != "1")
                {
                    if (SxParm.cs_xgm_yxqq != "")
                    {
                        dtXZKS = Convert.ToDateTime(SxParm.cs_xgm_yxqq);
                        dtXZJS = Convert.ToDateTime(SxParm.cs_xgm_yxqz);
                        if (DateTime.Compare(dtSSKS, dtXZKS) >= 0 && DateTime.Compare(dtSSJS, dtXZJS) <= 0)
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
                    gs_sf_xgm = "N";
                }
            }
            else
            {
                // Codes 08 and 10, and any other value including the empty code after a failure,
                // give Y with no window test.
                gs_sf_xgm = "Y";
            }
        }
        #region 公式计算
        /// <summary>
        /// Nonzero while a reset or declare is running, so that fpSpread1_Change skips
        /// recalculating the 21101001 sheet.
        /// </summary>
        private int li_tmp = 0;//计税依据不可修改
        /// <summary>
        /// Y or N from get_ph_sj. LoadYHS21101001 combines it with cs_sf_xgm to set [7,5] and the
        /// 50% display.
        /// </summary>
        private string gs_sf_xgm = "";
        #endregion
    }
}
