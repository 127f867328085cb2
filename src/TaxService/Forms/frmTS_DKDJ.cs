/*
 * Windows Forms editor for two withholding tax tables, 29901001 (summary) and 29901002 (detail),
 * each shown as a FarPoint Spread sheet whose Tag holds that int code. When the window is first
 * shown, the form builds the per-table state list pubXMLFileLst and creates the sheets. Each
 * sheet's stored rows are loaded only once, the first time fpSpread1_ActiveSheetChanged makes it
 * active. Pickers, add-row and delete-row keep the detail area and its SUM formulas in step.
 * Check_Data validates only while formula checking is on, and the Save methods replace the stored
 * header and detail rows under the period key strSQ.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using System.Xml;
using System.IO;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.Common.Http4J;
using FarPoint.Excel;
using System.Linq;
using Pelbevio.eTax.Common.Interface;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_DKDJ : Form, IFormState, ITS_SB_DeclareState
    {
        private decimal[] lrb;
        private string[] zcfzb;
        /// <summary>
        /// xjllb is handed to frmTS_SB_Extract.js_lj in fpSpread1_Change, and only for a sheet
        /// tagged 912.
        /// </summary>
        private decimal[] xjllb;
        public frmTS_DKDJ()
        {
            InitializeComponent();

            lrb = new decimal[100];
            zcfzb = new string[150];
            xjllb = new decimal[100];
            // init_var must run here because strSQ, sq_q and sq_z are read by loading, validation
            // and saving. They are computed only when init_var runs.
            init_var();
        }
        /// <summary>
        /// Defaults to EnumModuleType.Default. The opener may set ModuleType before Load, and the
        /// Load handler reveals extra toolbar buttons only for ad_Sb.
        /// </summary>
        EnumModuleType pubModuleType = EnumModuleType.Default;
        public EnumModuleType ModuleType
        {
            get
            {
                return pubModuleType;
            }
            set
            {
                pubModuleType = value;
            }
        }
        /// <summary>
        /// Period key laid out as start-end, each side eight digits in yyyyMMdd form, built by
        /// init_var. It is the SSSQ value used to find, create and lock this form's records.
        /// </summary>
        string strSQ = string.Empty;
        public void init_var()
        {
            string start_sq = TS_SB_Date.MonthStartString;
            // MonthStartString is expected in a dash-separated yyyy-MM-dd layout. Characters 0-3,
            // 5-6 and 8-9 are kept and the dashes at positions 4 and 7 are dropped, so YYYY-MM-DD
            // becomes YYYYMMDD. A shorter string throws ArgumentOutOfRangeException from the
            // constructor.
            start_sq = start_sq.Substring(0, 4) + start_sq.Substring(5, 2) + start_sq.Substring(8, 2);
            sq_q = start_sq;
            string end_sq = TS_SB_Date.MonthEndString;
            end_sq = end_sq.Substring(0, 4) + end_sq.Substring(5, 2) + end_sq.Substring(8, 2);
            sq_z = end_sq;
            // strSQ joins both compact dates with a hyphen, giving a 17-character key. Check_Data
            // rebuilds dashed dates from sq_q and sq_z rather than from strSQ.
            strSQ = start_sq + "-" + end_sq;
        }

        /// <summary>
        /// Result slot for Nsr_djxh. That method clears it on each call and then sets it from the
        /// server reply, so callers must read it right after the call.
        /// </summary>
        string is_djxh = "";
        string sq_start = "";
        string sq_stop = "";
        /// <summary>
        /// Compact start and end of the period, as written by init_var. Check_Data turns them back
        /// into dashed dates for the relief-code validity check.
        /// </summary>
        string sq_q = "";
        string sq_z = "";
        bool nb = false;

        /// <summary>
        /// Per-table state shared by almost every handler: one entry per table of group 29901,
        /// holding its XML path, its required and visible flags, and the load, formula and editing
        /// flags kept by FpSOperater helpers. tsbSelect_Click can swap in a whole new list, so code
        /// must read this field each time instead of caching it.
        /// </summary>
        IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();

        /// <summary>
        /// Rebuilds pubXMLFileLst from the table definitions of group 29901 in OrderNo order. It
        /// then turns on IsVisible for each table the taxpayer selected for strSQ. Required tables
        /// start visible, and optional ones become visible only through a selection record. Every
        /// entry starts with IsLoadXML and IsLoadData false, which Load_SB_Data relies on to load
        /// each sheet only once.
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // Clearing first lets this method run again on the same list object without
            // duplicating entries. tsbSelect_Click reruns it.
            pubXMLFileLst.Clear();

            List<TS_BB_BXX> bxxs = new BLL.TS_BB_BXX().GetModelList(29901);
            bxxs = bxxs.OrderBy(r => r.OrderNo).ToList();//按orderno排序

            //填充
            for (int i = 0; i < bxxs.Count; i++)
            {
                // PathAbsolute is the table's XmlPath under the application's TaxService\BBBY
                // folder. Path.Combine returns XmlPath unchanged if that value is already rooted.
                TS_XMLFileInfoEx tsFileInfo = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = bxxs[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", bxxs[i].XmlPath),
                    IsMust = bxxs[i].IsMust == 1 ? true : false,
                    IsVisible = bxxs[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(tsFileInfo);
            }

            //读表
            List<TS_BB_BXXSel> sels = new BLL.TS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 29901, strSQ);
            // Selections are matched on BDH, and the inner break stops at the first entry with
            // that code. Selections that name no loaded table are ignored.
            for (int i = 0; i < sels.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (sels[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Fills one sheet, identified by its Tag code, from storage at most once per pubXMLFileLst
        /// entry. It locates the sheet, insists that the sheet's XML was loaded, and reapplies the
        /// formula setting on every call. Only on the first call for an entry does it dispatch to
        /// the table-specific loader.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // The new SheetView is only a fallback. The loop replaces it with the sheet whose Tag
            // equals inBDH, and if several sheets match, the last one wins. Each Tag is cast to
            // int, so a sheet whose Tag is not an int throws InvalidCastException here.
            FarPoint.Win.Spread.SheetView sv = new FarPoint.Win.Spread.SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (((int)(fpSpread1.Sheets[i].Tag)) == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // An entry for inBDH whose IsLoadXML is still false stops the load with an exception.
            // If there is no entry for inBDH at all, this check passes silently.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (pubXMLFileLst[i].IsLoadXML == false)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // Load_FormulaEn runs before the IsLoadData test, so revisiting an already
                    // loaded sheet still restores its formula setting.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData == true)
                    {
                        return;
                    }
                    else
                    {
                        // IsLoadData is set before the loader runs, so a loader that throws
                        // partway through is not retried on the next visit.
                        pubXMLFileLst[i].IsLoadData = true;
                        break;
                    }
                }
            }

            #region 29901001
            // Codes other than 29901001 and 29901002 get the formula setting but no data.
            if (inBDH == 29901001)
            {
                LoadDKDJ29901001(sv);
            }
            #endregion

            #region 29901002

            if (inBDH == 29901002)
            {
                LoadDKDJ29901002(sv);
            }

            #endregion
        }

        /// <summary>
        /// Loads the summary sheet. It fills header cells first. If a parent record exists for this
        /// registration number, table and period, it then loads the totals, the signature row and
        /// the detail rows. Otherwise it tries to seed the sheet from an extracted archive. In
        /// every case it ends by showing the report status for strSQ.
        /// </summary>
        private void LoadDKDJ29901001(SheetView sv)
        {
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sq = TS_SB_Date.MonthSpanString;
            // Header cells are written to fpSpread1.ActiveSheet rather than to sv. This relies on
            // Load_SB_Data being reached from fpSpread1_ActiveSheetChanged after the sheet has
            // become active.
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 4].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // The fill date is today's date formatted with Chinese year, month and day markers,
            // not a stored value.
            fpSpread1.ActiveSheet.Cells[6, 3].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            fpSpread1.ActiveSheet.Cells[6, 1].Text = PublicInfo.Sys_Comp.OD_SB_KJZG.ToString();
            // The BSY row, keyed by registration number, table code and strSQ, is the parent
            // record. Its BXH links the header rows (DSSBB_MAIN) and the detail rows read below.
            TS_BB_BSY model_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 29901001, strSQ);
            if (model_bsy != null)
            {
                // A stored SFGSJY of 1 restores formula checking, and any other value turns it
                // off. The handler is called directly because ToolStripButton.CheckedChanged fires
                // only when Checked actually changes, and the setting must be written for this
                // sheet either way.
                if (model_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_DSSBB_MAIN> model_main = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + model_bsy.BXH);
                if (model_main.Count > 0)
                {
                    // RowCount-2 is the totals row and RowCount-1 is the signature row. Only the
                    // first header record returned is used.
                    sv.Cells[sv.RowCount - 2, 9].Text = model_main[0].qccjlx.ToString();
                    sv.Cells[sv.RowCount - 2, 10].Text = model_main[0].yslxzj.ToString();
                    sv.Cells[sv.RowCount - 1, 1].Text = model_main[0].sqr.ToString();
                    sv.Cells[sv.RowCount - 1, 3].Text = model_main[0].tbrq.ToString();
                    sv.Cells[sv.RowCount - 1, 5].Text = model_main[0].slr.ToString();
                    sv.Cells[sv.RowCount - 1, 7].Text = model_main[0].slrq.ToString();
                }
                IList<TS_DKDJ_29901001> list = BLLInstance.CreateTS_DKDJ_29901001().GetModelList("BXH=" + model_bsy.BXH);
                if (list.Count > 0)
                {
                    // Detail rows start at index 4, and the template holds a single detail row.
                    // AddLine_29901001 runs after every record except the last, so three records
                    // fill rows 4, 5 and 6 with no blank row left after them.
                    for (int i = 0; i < list.Count; i++)
                    {
                        // The totals formulas are rebuilt before each record, so their range keeps
                        // up with the row count as lines are added.
                        Cumulative_29901001();
                        sv.Cells[i + 4, 0].Text = list[i].zsxm.ToString();
                        string zsxmts = list[i].zsxm.ToString();
                        // The stored project text is mapped to a code and then to a combo list
                        // text. That list becomes the items of column 1 before the stored item
                        // code is placed in the cell.
                        string code = TS_BB_TextToCode.TS_DM_ZSXM(zsxmts);
                        string text = TS_BB_CodeToText.TS_SD_Comlst_ZSXM(code);
                        FpSOperater.SetComLstCodeNameTSDATA(this.fpSpread1.ActiveSheet, i + 4, 1, text);
                        sv.Cells[i + 4, 1].Value = list[i].zspm.ToString();
                        sv.Cells[i + 4, 2].Text = list[i].sqq.ToString();
                        sv.Cells[i + 4, 3].Text = list[i].sqz.ToString();
                        sv.Cells[i + 4, 4].Text = list[i].dkdjxm.ToString();
                        sv.Cells[i + 4, 5].Text = list[i].jsyj.ToString();
                        sv.Cells[i + 4, 6].Text = list[i].ccxmbz.ToString();
                        sv.Cells[i + 4, 7].Text = list[i].sl.ToString();
                        sv.Cells[i + 4, 8].Text = list[i].jmse.ToString();
                        sv.Cells[i + 4, 9].Text = list[i].dkdjynse.ToString();
                        sv.Cells[i + 4, 10].Text = list[i].sdkdjse.ToString();
                        // Column 11 gets its own combo list before its Value is set from the
                        // stored record.
                        FpSOperater.SetComLstCodeNameTSDATA_Zszm(this.fpSpread1.ActiveSheet, i + 4, 11, "zszm");
                        sv.Cells[i + 4, 11].Value = list[i].zszm.ToString();

                        if (i != (list.Count - 1))
                            AddLine_29901001();
                    }
                }
            }
            else
            {
                // With no parent record, the loader tries to seed the active sheet from the first
                // zip found under the startup folder. It unpacks the zip, looks for a matching
                // report, copies its data and deletes the unpacked folder. An empty or null zip
                // list, or no matching report, falls back to LoadSQSJDB. A failed temp folder, an
                // empty file name or a failed unpack simply skips the seeding.
                string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;

                string cPath = System.Windows.Forms.Application.StartupPath;
                bool b = frmTS_SB_Extract.Create_Temp(cPath);
                if (b == true)
                {
                    string file_name = "";
                    List<string> list_zip = frmTS_SB_Extract.getzipname(cPath);
                    if (list_zip != null)
                    {
                        if (list_zip.Count > 0)
                        {
                            file_name = list_zip[0];
                            if (file_name != "")
                            {
                                bool ck = frmTS_SB_Extract.EX_ZIP(cPath, file_name);
                                if (ck == true)
                                {
                                    string sq_d = frmTS_SB_Extract.get_sq();
                                    string bbmc = frmTS_SB_Extract.CW_PD(cPath, sq_start, sq_stop, "CWBBXQY");
                                    if (bbmc != "")
                                    {
                                        bool b_add = frmTS_SB_Extract.CW_ADD_DATA(fpSpread1.ActiveSheet, cPath, bbmc, 1, 5, 37, 3, 7, 2, "zcfzb");

                                        // The folder removed is TaxService\Temp_CWSQ\CW_ followed
                                        // by the get_sq period, then the report name, under the
                                        // startup path. The unpacked copy is therefore gone once
                                        // its data has been copied.
                                        string dirs = cPath + "\\TaxService\\Temp_CWSQ\\CW_" + sq_d + "\\" + bbmc;
                                        bool b_del = frmTS_SB_Extract.Del_file(dirs);
                                    }
                                    else
                                    {
                                        LoadSQSJDB();
                                    }
                                }
                            }
                        }
                        else
                        {
                            LoadSQSJDB();
                        }
                    }
                    else
                    {
                        LoadSQSJDB();
                    }
                }

                // A sheet without a parent record always starts with formula checking on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);

            }
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }


        #region 29901002
        /// <summary>
        /// Loads the detail sheet the same way as LoadDKDJ29901001, with three differences: detail
        /// rows start at index 5, the totals sit in columns 15 and 16, and there is no archive
        /// fallback. Without a parent record the sheet keeps its template and formula checking is
        /// switched on.
        /// </summary>
        private void LoadDKDJ29901002(SheetView sv)
        {
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;

            string sq = string.Empty;
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 4].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // These two combo lists are set on Sheets[1] by position, at row 5, columns 17 and 10,
            // not on sv. They prepare the first detail row of the sheet at that index.
            FpSOperater.SetComLstNameTS(this.fpSpread1.Sheets[1], 5, 17, "DM_DJ_DKDJ");
            FpSOperater.SetComLstNameTS(this.fpSpread1.Sheets[1], 5, 10, "DM_DJ_DKDJ_KCXM");
            // Here the fill date and OD_SB_KJZG sit on row 7, one row lower than on the summary
            // sheet.
            fpSpread1.ActiveSheet.Cells[7, 3].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            fpSpread1.ActiveSheet.Cells[7, 1].Text = PublicInfo.Sys_Comp.OD_SB_KJZG.ToString();
            TS_BB_BSY model_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 29901002, strSQ);
            if (model_bsy != null)
            {
                if (model_bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_DSSBB_MAIN> model_main = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + model_bsy.BXH);
                if (model_main.Count > 0)
                {
                    sv.Cells[sv.RowCount - 2, 15].Text = model_main[0].qccjlx.ToString();
                    sv.Cells[sv.RowCount - 2, 16].Text = model_main[0].yslxzj.ToString();
                    sv.Cells[sv.RowCount - 1, 1].Text = model_main[0].sqr.ToString();
                    sv.Cells[sv.RowCount - 1, 3].Text = model_main[0].tbrq.ToString();
                    sv.Cells[sv.RowCount - 1, 6].Text = model_main[0].slr.ToString();
                    sv.Cells[sv.RowCount - 1, 9].Text = model_main[0].slrq.ToString();
                }
                IList<TS_DKDJMX_29901002> list = BLLInstance.CreateTS_DKDJMX_29901002().GetModelList("BXH=" + model_bsy.BXH);
                if (list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        Cumulative_29901002();
                        sv.Cells[i + 5, 0].Text = list[i].pzxh.ToString();
                        sv.Cells[i + 5, 1].Text = list[i].sbh.ToString();
                        sv.Cells[i + 5, 2].Text = list[i].mc.ToString();
                        sv.Cells[i + 5, 3].Text = list[i].zsxm.ToString();
                        string zsxmts = list[i].zsxm.ToString();
                        string code = TS_BB_TextToCode.TS_DM_ZSXM(zsxmts);
                        string text = TS_BB_CodeToText.TS_SD_Comlst_ZSXM(code);
                        FpSOperater.SetComLstCodeNameTSDATA(this.fpSpread1.ActiveSheet, i + 5, 4, text);
                        sv.Cells[i + 5, 4].Value = list[i].zspm.ToString();
                        sv.Cells[i + 5, 5].Text = list[i].sqq.ToString();
                        sv.Cells[i + 5, 6].Text = list[i].sqz.ToString();
                        sv.Cells[i + 5, 7].Text = list[i].dkdjxm.ToString();
                        sv.Cells[i + 5, 9].Text = list[i].jsyj.ToString();
                        sv.Cells[i + 5, 10].Text = list[i].ccxm.ToString();
                        sv.Cells[i + 5, 11].Text = list[i].ccxmbz.ToString();
                        sv.Cells[i + 5, 12].Text = list[i].sl.ToString();
                        sv.Cells[i + 5, 13].Text = list[i].jmsxm.ToString();
                        sv.Cells[i + 5, 14].Text = list[i].jmse.ToString();
                        sv.Cells[i + 5, 15].Text = list[i].dkdjynse.ToString();
                        sv.Cells[i + 5, 16].Text = list[i].sdkdjse.ToString();
                        sv.Cells[i + 5, 17].Text = list[i].dkdjbs.ToString();
                        // jmxzdm may be null in storage and is then shown as empty text. The other
                        // fields are converted with ToString directly, so a null among them throws
                        // NullReferenceException.
                        if (list[i].jmxzdm == null)
                        {
                            sv.Cells[i + 5, 18].Text = "";
                        }
                        else
                        {
                            sv.Cells[i + 5, 18].Text = list[i].jmxzdm.ToString();
                        }
                        // Column 19 holds the withheld party's registration number. Check_Data
                        // refills it from the network lookup, and SaveDKDJ29901002 stores it as
                        // djxh.
                        sv.Cells[i + 5, 19].Text = list[i].djxh.ToString();
                        FpSOperater.SetComLstCodeNameTSDATA_Zszm(this.fpSpread1.ActiveSheet, i + 5, 20, "zszm");
                        sv.Cells[i + 5, 20].Value = list[i].zszm.ToString();

                        // The same growth rule as the summary applies: a line is added after every
                        // record except the last, so the rows match the record count exactly.
                        if (i != (list.Count - 1))
                            AddLine_29901002();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        #endregion

        /// <summary>
        /// 检验
        /// </summary>
        /// <returns></returns>
        private bool Check_Data(SheetView sv)
        {
            // Checks the given sheet row by row and stops at the first problem, warning with the
            // 1-based row number (index plus 1) and returning false. When formula checking is off
            // every check is skipped and the method returns true. StopCellEditing first commits
            // any cell still in its editor so its text is seen.
            fpSpread1.StopCellEditing();
            #region 29901001
            if (tsbFormula.Checked)
            {
                if ((int)sv.Tag == 29901001)
                {
                    // Rows 4 to RowCount-3 are the detail rows, which leaves out the totals and
                    // signature rows. Columns 6 and 8 are optional, and every other column tested
                    // must have text.
                    for (int i = 4; i < sv.RowCount - 2; i++)
                    {
                        if (sv.Cells[i, 0].Text == "" || sv.Cells[i, 0].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行征收项目不能为空，请选择征收项目！");
                            return false;
                        }
                        if (sv.Cells[i, 1].Text == "" || sv.Cells[i, 1].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行征收品目不能为空，请选择征收品目！");
                            return false;
                        }
                        if (sv.Cells[i, 2].Text == "" || sv.Cells[i, 2].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行款所属期起不能为空，请核实！");
                            return false;
                        }
                        if (sv.Cells[i, 3].Text == "" || sv.Cells[i, 3].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行款所属期止不能为空，请核实！");
                            return false;
                        }
                        if (sv.Cells[i, 4].Text == "" || sv.Cells[i, 4].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行应代扣代缴代收代缴项目不能为空，请核实！");
                            return false;
                        }
                        if (sv.Cells[i, 5].Text == "" || sv.Cells[i, 5].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行计税依据不能为空，请核实！");
                            return false;
                        }
                        if (sv.Cells[i, 7].Text == "" || sv.Cells[i, 7].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行适用税率或单位税额不能为空，请核实！");
                            return false;
                        }
                        if (sv.Cells[i, 9].Text == "" || sv.Cells[i, 9].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行应代扣代缴代收代缴税额不能为空，请核实！");
                            return false;
                        }
                        if (sv.Cells[i, 10].Text == "" || sv.Cells[i, 10].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行实代扣代缴代收代缴税额不能为空，请核实！");
                            return false;
                        }
                    }
                }
                #endregion

                if ((int)sv.Tag == 29901002)
                {
                    // Detail rows start at index 5 here. Column 0 is not checked. Columns 10 and
                    // 13 are optional, but when filled they require columns 11 and 14
                    // respectively.
                    for (int i = 5; i < sv.RowCount - 2; i++)
                    {
                        if (sv.Cells[i, 1].Text == "" || sv.Cells[i, 1].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行被代扣代缴代收代缴纳税人识别号不能为空，请核实！");
                            return false;
                        }
                        if (sv.Cells[i, 2].Text == "" || sv.Cells[i, 2].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行被代扣代缴代收代缴纳税人名称不能为空，请核实！");
                            return false;
                        }
                        if (sv.Cells[i, 3].Text == "" || sv.Cells[i, 3].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行征收项目不能为空，请选择征收项目！");
                            return false;
                        }
                        if (sv.Cells[i, 4].Text == "" || sv.Cells[i, 4].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行征收品目不能为空，请选择征收品目！");
                            return false;
                        }
                        if (sv.Cells[i, 5].Text == "" || sv.Cells[i, 5].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行款所属期起不能为空，请核实！");
                            return false;
                        }
                        if (sv.Cells[i, 6].Text == "" || sv.Cells[i, 6].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行款所属期止不能为空，请核实！");
                            return false;
                        }
                        if (sv.Cells[i, 7].Text == "" || sv.Cells[i, 7].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行应代扣代缴代收代缴项目不能为空，请核实！");
                            return false;
                        }
                        if (sv.Cells[i, 9].Text == "" || sv.Cells[i, 9].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行计税依据不能为空，请核实！");
                            return false;
                        }
                        if (sv.Cells[i, 10].Text != "" && sv.Cells[i, 10].Text != null)
                        {
                            if (sv.Cells[i, 11].Text == "" || sv.Cells[i, 11].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行扣除项目不为空时，第" + (i + 1).ToString() + "行扣除项目标准不能为空，请核实！");
                                return false;
                            }
                        }
                        if (sv.Cells[i, 12].Text == "" || sv.Cells[i, 12].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行适用税率或单位税额不能为空，请核实！");
                            return false;
                        }
                        if (sv.Cells[i, 13].Text != "" && sv.Cells[i, 13].Text != null)
                        {
                            if (sv.Cells[i, 14].Text == "" || sv.Cells[i, 14].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行应减免税项目不为空时，第" + (i + 1).ToString() + "行应减免税额不能为空，请核实！");
                                return false;
                            }
                        }
                        // A relief amount above zero triggers a server lookup of the registration
                        // number for the party in column 1, and the result goes to column 19. Such
                        // a row also needs a relief code in column 18 that is valid for the
                        // period. An amount that is not above zero clears column 19 instead.
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text) > 0)
                        {
                            // Nsr_djxh reports its result only through is_djxh and shows its own
                            // warnings on failure. An empty is_djxh here may therefore come after
                            // another message box.
                            Nsr_djxh(sv.Cells[i, 1].Text.Trim());
                            if (is_djxh == "")
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行被代扣代缴、代收代缴纳税人识别号在税务登记中不存在，请核实修改！");
                                return false;
                            }
                            if (is_djxh == null) { is_djxh = ""; }
                            sv.Cells[i, 19].Text = is_djxh.Trim();
                            if (sv.Cells[i, 18].Text == "" || sv.Cells[i, 18].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行减免税额不为空时，第" + (i + 1).ToString() + "行减免性质代码不能为空，请核实！");
                                return false;
                            }
                            string s1 = "";
                            string s2 = "";
                            // sq_q and sq_z are compact yyyyMMdd strings. Inserting dashes after
                            // characters 4 and 6 gives the yyyy-MM-dd pair that
                            // TS_Check_Data.IsValid tests the code's validity against.
                            s1 = sq_q.Substring(0, 4) + '-' + sq_q.Substring(4, 2) + '-' + sq_q.Substring(6, 2);
                            s2 = sq_z.Substring(0, 4) + '-' + sq_z.Substring(4, 2) + '-' + sq_z.Substring(6, 2);
                            if (!TS_Check_Data.IsValid(sv.Cells[i, 18].Text, s1, s2))
                            {
                                MessageEx.ShowWarnMsg("数据项第" + (i + 1) + "行【减免性质代码】对应的有效期不在申报属期范围内，请核实！");
                                return false;
                            }

                        }
                        else { sv.Cells[i, 19].Text = ""; }
                        // The converse rule rejects a relief code whose amount is not above zero,
                        // so a code and a positive amount always come together.
                        if (sv.Cells[i, 18].Text != "" && sv.Cells[i, 18].Text != null && TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text) <= 0)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行减免税额为空时，第" + (i + 1).ToString() + "行减免性质代码不能填写，请核实！");
                            return false;
                        }
                        if (sv.Cells[i, 15].Text == "" || sv.Cells[i, 15].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行应代扣代缴代收代缴税额不能为空，请核实！");
                            return false;
                        }
                        // Relief may not exceed the tax due: relief 120 against 100 due fails,
                        // while 100 against 100 passes.
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text) > TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 15].Text))
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行应减免税额必须小于等于应代扣代缴代收代缴税额，请核实！");
                            return false;
                        }
                        if (sv.Cells[i, 16].Text == "" || sv.Cells[i, 16].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1).ToString() + "行实代扣代缴代收代缴税额不能为空，请核实！");
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Saves the summary sheet in three steps. First it makes sure the parent BSY row for this
        /// registration number, table and strSQ exists. Then it replaces its single header row, and
        /// finally all its detail rows. Each DeleteAddTran call deletes the rows under BXH and adds
        /// the given list, so saving twice leaves one copy. The method ends with an operation log
        /// entry and a status refresh.
        /// </summary>
        private void SaveDKDJ29901001(SheetView sheet)
        {
            int inBDH = (int)sheet.Tag;

            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            TS_BB_BSY model_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 29901001, strSQ);
            if (model_bsy == null)
            {
                TS_BB_BSY model_bsy_add = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 29901001,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                // The parent row is read back after Add because the BXH that links header and
                // detail rows is known only from the stored record.
                BLLInstance.CreateTS_BB_BSY().Add(model_bsy_add);
                model_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 29901001, strSQ);
            }

            if (model_bsy != null)
            {
                // SFGSJY is updated on every save, not only on creation, so the stored formula
                // setting follows the current toggle state.
                model_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLInstance.CreateTS_BB_BSY().Update(model_bsy);

                List<TS_DSSBB_MAIN> list = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN model_main = new TS_DSSBB_MAIN();
                // The header carries the period from TS_SB_Date compacted to yyyyMMdd, today's
                // date as tbrq, the two totals from row RowCount-2 and the signature cells from
                // row RowCount-1. Every other field is a fixed empty string or zero.
                model_main = new TS_DSSBB_MAIN
                {
                    bxh = model_bsy.BXH,
                    lc = 1,
                    bdh = 29901001,
                    glbm = PublicInfo.Sys_Comp.G3_djxh.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = TS_SB_Date.MonthStartString.Substring(0, 4) + TS_SB_Date.MonthStartString.Substring(5, 2) + TS_SB_Date.MonthStartString.Substring(8, 2),
                    sqz = TS_SB_Date.MonthEndString.Substring(0, 4) + TS_SB_Date.MonthEndString.Substring(5, 2) + TS_SB_Date.MonthEndString.Substring(8, 2),
                    tbrq = DateTime.Now.ToString("yyyyMMdd"),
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
                    qccjlx = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[sheet.RowCount - 2, 9].Text),
                    yslxzj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[sheet.RowCount - 2, 10].Text),
                    bsqr = "",
                    sqr = sheet.Cells[sheet.RowCount - 1, 1].Text.Trim(),
                    bsqrdz = "",
                    smr = "",
                    bsry = "",
                    cwfzr = "",
                    fddbr = "",
                    fddbrlxdh = "",
                    dlr = "",
                    dlrsfzh = "",
                    dlrdz = "",
                    jbr = "",
                    jbrlxdh = "",
                    dlrgz = "",
                    slr = sheet.Cells[sheet.RowCount - 1, 5].Text.Trim(),
                    slrq = sheet.Cells[sheet.RowCount - 1, 7].Text.Trim(),
                    sljg = "",
                    bz = ""
                };
                fpSpread1.StopCellEditing();
                list.Add(model_main);
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model_bsy.BXH, list);
                List<TS_DKDJ_29901001> list1 = new List<TS_DKDJ_29901001>();
                // Detail rows 4 to RowCount-3 are stored with lc = i+1, so the first detail row is
                // numbered 5. Columns 1 and 11 are read through Value.ToString(), so a row whose
                // combo cell has no Value throws, and tsbSave_Click reports that. Check_Data tests
                // only column 1's text, and only while formula checking is on.
                for (int i = 4; i <= sheet.RowCount - 3; i++)
                {
                    TS_DKDJ_29901001 model = new TS_DKDJ_29901001();
                    model = new TS_DKDJ_29901001
                    {
                        bxh = model_bsy.BXH,
                        lc = i + 1,
                        zsxm = sheet.Cells[i, 0].Text,
                        zspm = sheet.Cells[i, 1].Value.ToString().Trim(),
                        sqq = sheet.Cells[i, 2].Text,
                        sqz = sheet.Cells[i, 3].Text,
                        dkdjxm = sheet.Cells[i, 4].Text,
                        jsyj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        ccxmbz = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        jmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text),
                        sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        dkdjynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text),
                        sdkdjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text),
                        zszm = sheet.Cells[i, 11].Value.ToString()
                    };
                    fpSpread1.StopCellEditing();
                    list1.Add(model);
                }
                BLLInstance.CreateTS_DKDJ_29901001().DeleteAddTran(model_bsy.BXH, list1);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-代扣代缴-代扣代缴申报表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        /// <summary>
        /// Performs the same three-step save as SaveDKDJ29901001, for the detail sheet. Its totals
        /// come from columns 15 and 16, and its signature cells from columns 1, 6 and 9 of the last
        /// row.
        /// </summary>
        private void SaveDKDJ29901002(SheetView sheet)
        {
            int inBDH = (int)sheet.Tag;
            int yjnbz = 1;
            TS_BB_BSY model_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 29901002, strSQ);
            if (model_bsy == null)
            {
                TS_BB_BSY model_bsy_add = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 29901002,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(model_bsy_add);
                model_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 29901002, strSQ);
            }

            if (model_bsy != null)
            {
                model_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLInstance.CreateTS_BB_BSY().Update(model_bsy);

                List<TS_DSSBB_MAIN> list = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN model_main = new TS_DSSBB_MAIN();
                model_main = new TS_DSSBB_MAIN
                {
                    bxh = model_bsy.BXH,
                    lc = 1,
                    bdh = 29901002,
                    glbm = PublicInfo.Sys_Comp.G3_djxh.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = "",
                    xmmc = "",
                    sqq = TS_SB_Date.MonthStartString.Substring(0, 4) + TS_SB_Date.MonthStartString.Substring(5, 2) + TS_SB_Date.MonthStartString.Substring(8, 2),
                    sqz = TS_SB_Date.MonthEndString.Substring(0, 4) + TS_SB_Date.MonthEndString.Substring(5, 2) + TS_SB_Date.MonthEndString.Substring(8, 2),
                    tbrq = DateTime.Now.ToString("yyyyMMdd"),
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
                    qccjlx = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[sheet.RowCount - 2, 15].Text),
                    yslxzj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[sheet.RowCount - 2, 16].Text),
                    bsqr = "",
                    sqr = sheet.Cells[sheet.RowCount - 1, 1].Text.Trim(),
                    bsqrdz = "",
                    smr = "",
                    bsry = "",
                    cwfzr = "",
                    fddbr = "",
                    fddbrlxdh = "",
                    dlr = "",
                    dlrsfzh = "",
                    dlrdz = "",
                    jbr = "",
                    jbrlxdh = "",
                    dlrgz = "",
                    slr = sheet.Cells[sheet.RowCount - 1, 6].Text.Trim(),
                    slrq = sheet.Cells[sheet.RowCount - 1, 9].Text.Trim(),
                    sljg = "",
                    bz = ""
                };
                fpSpread1.StopCellEditing();
                list.Add(model_main);
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(model_bsy.BXH, list);

                List<TS_DKDJMX_29901002> list1 = new List<TS_DKDJMX_29901002>();
                // Rows 5 to RowCount-3 are stored with lc equal to the row index, so the first
                // detail row is also numbered 5. djxh takes whatever Check_Data last wrote to
                // column 19. Columns 4 and 20 are read through Value.ToString(), so an empty Value
                // in either throws.
                for (int i = 5; i <= sheet.RowCount - 3; i++)
                {
                    TS_DKDJMX_29901002 model = new TS_DKDJMX_29901002();
                    model = new TS_DKDJMX_29901002
                    {
                        bxh = model_bsy.BXH,
                        lc = i,
                        pzxh = sheet.Cells[i, 0].Text,
                        sbh = sheet.Cells[i, 1].Text,
                        mc = sheet.Cells[i, 2].Text,
                        zsxm = sheet.Cells[i, 3].Text,
                        zspm = sheet.Cells[i, 4].Value.ToString().Trim(),
                        sqq = sheet.Cells[i, 5].Text,
                        sqz = sheet.Cells[i, 6].Text,
                        dkdjxm = sheet.Cells[i, 7].Text,
                        jsyj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text),
                        ccxm = sheet.Cells[i, 10].Text,
                        ccxmbz = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text),
                        sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text),
                        jmsxm = sheet.Cells[i, 13].Text,
                        jmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 14].Text),
                        dkdjynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 15].Text),
                        sdkdjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 16].Text),
                        dkdjbs = sheet.Cells[i, 17].Text,
                        djxh = sheet.Cells[i, 19].Text,
                        jmxzdm = sheet.Cells[i, 18].Text,
                        zszm = sheet.Cells[i, 20].Value.ToString()
                    };
                    fpSpread1.StopCellEditing();
                    list1.Add(model);
                }
                BLLInstance.CreateTS_DKDJMX_29901002().DeleteAddTran(model_bsy.BXH, list1);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-代扣代缴-代扣代缴明细表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        #region 主界面

        /// <summary>
        /// Runs before the form is first shown. For ad_Sb it reveals the add-line, delete-line,
        /// declare and feedback buttons, though the feedback button is hidden again a few lines
        /// later in every case.
        /// </summary>
        private void frmOD_CW_SmallQY_Load(object sender, EventArgs e)
        {
            EnumModuleType myEnumModuleType = this.ModuleType;
            if (myEnumModuleType == EnumModuleType.ad_Sb)
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
                tsbDeclare.Visible = true;
                tsbFeedback.Visible = true;
            }
            Application.DoEvents();
            // The hint panel starts collapsed. SplitterDistance divides before multiplying in
            // integer arithmetic: a height of 499 gives 499/3 = 166, times 2 = 332.
            this.scTBSM.Panel2Collapsed = true;
            this.scTBSM.SplitterDistance = this.scTBSM.Height / 3 * 2;
            // AutoGenerateColumns is off, so the grids show only the designer columns.
            // dgvBXX_DataBindingComplete fills the unbound ones.
            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false;
            this.tsbFeedback.Visible = false;

        }
        /// <summary>
        /// Builds the table list and the sheets only once the window is visible, then forces the
        /// first load. Setting bIsClickSheet lets fpSpread1_ActiveSheetChanged pass its guard for
        /// the sheet that is active at start.
        /// </summary>
        private void frmOD_CW_XQY_Shown(object sender, EventArgs e)
        {
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");

            }
        }
        #endregion

        /// <summary>
        /// Validates and then saves only the active sheet, choosing the method by its Tag. On
        /// success the table's editing flag is cleared, so tsbDeclare_Click stops seeing unsaved
        /// changes. An exception is logged and reported and leaves the flag set. A failed
        /// validation returns before the operation log line below, while both other outcomes reach
        /// it.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            try
            {
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 29901001)
                {
                    SaveDKDJ29901001(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 29901002)
                {
                    SaveDKDJ29901002(fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功！");

                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-代扣代缴-保存数据");
        }

        /// <summary>
        /// The edit in progress is committed before Save_SB_All reads the sheets.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// Clearing is refused when TS_SB_Declare.IfCanEditMsg rejects editing this table for
        /// strSQ. Any answer other than OK keeps the data, yet fpSpread1_Change runs in both cases.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            if (!TS_SB_Declare.IfCanEditMsg((int)this.fpSpread1.ActiveSheet.Tag, strSQ))
            {
                return;
            }
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // This calls FpSOperater.ClearData on the sheet, not the form's own ClearData
                // method.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
            fpSpread1_Change(null, null);
        }

        /// <summary>
        /// Declaring is blocked while any table has unsaved edits. After the dialog closes,
        /// required reports that are still unsaved and any audit results go to the bottom grids.
        /// The panel opens if either list has entries, and then the sheet is soft-locked.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            if (FpSOperater.Get_IsEditing(pubXMLFileLst,fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            frmTS_SB_Declare frm = new frmTS_SB_Declare();
            frm.EnumTS_SB_SZ = EnumTS_SB_SZLB.ts_sz_10127;
            frm.ShowDialog();

            //状态显示
            List<TS_SB_SBReport> BreakReport = frm.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();//未保存且必填的表

            if (BreakReport.Count > 0)
            {
                dgvBXX.DataSource = BreakReport;
                tcInfo.SelectedTab = tpBXX;
            }
            if (frm.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frm.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // When both lists have entries, the audit results tab ends up selected because it is
            // selected last.
            if (BreakReport.Count > 0 || frm.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            //申报后软锁定
            FpSOperater.DeclareLocked(fpSpread1, 10127.ToString(), strSQ);
            // DeclareLocked marks a locked table by colouring cell (0,0) red. That colour is the
            // lock signal this form reads here, on sheet change, and in fpSpread1_CellClick.
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbExtract.Enabled = false;
                tsbClear.Enabled = false;
                return;
            }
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
        /// Lets the user change which tables are visible. The current list is set aside and a
        /// freshly loaded list is given to the selection dialog. On OK the dialog's list replaces
        /// pubXMLFileLst and the sheets are rebuilt. On cancel the old list object returns with its
        /// load and edit flags intact.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> xmlControlLst = new List<TS_XMLFileInfoEx>();
            frmTS_BB_SelEx frm = new frmTS_BB_SelEx(strSQ);
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.ui_szdm_29901;
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> lstXML = frm.pubXMLFileInfoLst;
                for (int i = 0; i < lstXML.Count; i++)
                {
                    if (!lstXML[i].IsVisible)
                        continue;

                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == lstXML[i].TS_BB_BXX.BJC && !pubXMLFileLst[i].IsVisible)//期初新增表
                        {
                            xmlControlLst.Add(lstXML[i]);
                            break;
                        }
                    }
                }
                pubXMLFileLst = lstXML;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// 清空数据、修改数据
        /// </summary>
        private void ClearData()
        {
            // Blanks every cell on the active sheet whose Tag is the string "1", while cells with
            // any other Tag or none keep their text. The active cell then moves one row and column
            // forward and back again, ending where it started.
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
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        /// <summary>
        /// Enter is replayed as a Tab keystroke through SendKeys.SendWait, so pressing Enter moves
        /// on the way Tab does.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// This has no body, so each fallback to it in LoadDKDJ29901001 leaves the sheet with its
        /// template contents.
        /// </summary>
        private void LoadSQSJDB()
        {
        }

        /// <summary>
        /// Prepares the newly active sheet. It sets the toolbar for the sheet's table, loads its
        /// data once, shows its filling hint, applies the soft lock and recalculates. It proceeds
        /// only when bIsClickSheet is set, which happens on a tab click, in the Shown handler or in
        /// tsbExport_Click. It clears the flag before loading, so ActiveSheetChanged events raised
        /// while the sheet is being prepared return at the guard.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
                return;

            #region  201111
            // The summary sheet offers extraction but no line editing or clearing, and the detail
            // sheet offers the reverse. Any other table gets all of them.
            if ((int)fpSpread1.ActiveSheet.Tag == 29901001)
            {
                tsbExtract.Visible = true;
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
                tsbSelect.Visible = false;
                tsbExcelDownload.Visible = false;
                tsbExcelImport.Visible = false;
                tsbClear.Visible = false;
            }
            else if ((int)fpSpread1.ActiveSheet.Tag == 29901002)
            {
                tsbExtract.Visible = false;
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
                tsbSelect.Visible = false;
                tsbExcelDownload.Visible = false;
                tsbExcelImport.Visible = false;
                tsbClear.Visible = true;
            }
            else
            {
                tsbExtract.Visible = true;
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
                tsbSelect.Visible = false;
                tsbExcelDownload.Visible = false;
                tsbExcelImport.Visible = false;
                tsbClear.Visible = true;
            }
            // The formula toggle is hidden for every table, so users cannot flip it here; the
            // loaders set it instead.
            tsbFormula.Visible = false;

            #endregion
            bIsClickSheet = false;
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);


            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string zt = string.Empty;
            switch (yjnbz)
            {
                case 1:
                    zt = TS_SB_Date.MonthString;
                    break;
                case 2:
                    zt = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    zt = TS_SB_Date.YearString;
                    break;
                default:
                    zt = TS_SB_Date.MonthString;
                    break;
            }
            // The lock test uses code 10127 with strSQ. Once the red marker is present, save,
            // declare, extract and clear are disabled, and no code in this class turns them back
            // on.
            FpSOperater.DeclareLocked(fpSpread1, 10127.ToString(), strSQ);
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbExtract.Enabled = false;
                tsbClear.Enabled = false;
            }
            fpSpread1_Change(null, null);
        }

        /// <summary>
        /// A tab click only arms bIsClickSheet. The loading itself happens in the
        /// ActiveSheetChanged event that follows.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }
        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged. It is set just before an intended sheet switch
        /// and cleared inside that handler.
        /// </summary>
        bool bIsClickSheet = false;

        /// <summary>
        /// Reports whether FpSOperater finds unsaved edits in pubXMLFileLst. fpSpread1_EditChange
        /// and tsbSave_Click write the flags it looks at.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        #region 正文
        /// <summary>
        /// Any edit marks the active table as edited. In this class only a successful tsbSave_Click
        /// clears the mark.
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        #region 文件-》导出

        /// <summary>
        /// Before exporting, every sheet is made active in turn so fpSpread1_ActiveSheetChanged
        /// loads its stored data; a sheet never opened would otherwise still hold only its
        /// template. A failure on one sheet is logged and the loop goes on. A failure outside that
        /// inner block closes the progress form and abandons the export.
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
                    //进度条
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // Progress is i*100/count in integer arithmetic, so with 3 sheets it reads 0,
                    // 33 and 66 before the form closes. The label takes its name from
                    // pubXMLFileLst at the same index, so the list and the sheets must be in the
                    // same order.
                    frmPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);

                    try
                    {
                        //-手动修改成 点击表格页签
                        this.fpSpread1_SheetTabClick(null, null);
                        this.fpSpread1.ActiveSheet = this.fpSpread1.Sheets[i];
                        this.fpSpread1_ActiveSheetChanged(null, null);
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
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }

            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }
        #endregion

        #endregion

        /// <summary>
        /// Recalculation runs only while formula checking is on and only for a sheet tagged 912,
        /// passing xjllb to frmTS_SB_Extract.js_lj. For every other tag the event does nothing.
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            if (tsbFormula.Checked)
            {
                if ((int)fpSpread1.ActiveSheet.Tag == 912)
                {
                    frmTS_SB_Extract.js_lj(fpSpread1.ActiveSheet, 1, 0, 2, 3, 0, 0, 30, xjllb);
                }
            }
        }

        /// <summary>
        /// 填报说明
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button's checked state is kept opposite to Panel2Collapsed, so one click shows
            // the hint panel and the next hides it.
            this.tsbTBSM.Checked = !this.tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !this.tsbTBSM.Checked;
        }

        /// <summary>
        /// The edit in progress is committed first. Flipping Checked then raises CheckedChanged,
        /// which stores and applies the new setting for the active sheet.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
        }

        /// <summary>
        /// Writes the formula flag for the active sheet's entry in pubXMLFileLst and then applies
        /// it to the spreadsheet. The save methods read SFGSJY through FpSOperater.Get_FormulaEn
        /// for the same table code. Red text marks the on state.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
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
        /// Excel导入
        /// </summary>
        private void ExcelImport()
        {
            // Reads the first worksheet of a chosen .xls file with NPOI and copies a fixed block
            // of cells into the active sheet, skipping sheet cells whose text is "--". Errors
            // propagate to tsbExcelImport_Click, for example a workbook row that does not exist,
            // where GetRow returns null and the next access throws.
            OpenFileDialog saveFileDialog1 = new OpenFileDialog();
            saveFileDialog1.Filter = "Excel 文件(*.xls)|*.xls";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(saveFileDialog1.FileName, FileMode.Open, FileAccess.Read);
                NPOI.HSSF.UserModel.HSSFWorkbook workbook = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
                NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)workbook.GetSheetAt(0);

                #region 29901002
                if ((int)fpSpread1.ActiveSheet.Tag == 29901002)
                {
                    // For the detail table, rows 5 to 36 fill columns 2 and 3 from the workbook
                    // row's Cells list at index j+1, one position to the right.
                    for (int i = 5; i <= 36; i++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i);
                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.Cells[j + 1]);
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-代扣代缴-代扣代缴明细申报表-导入数据");
                }

                #endregion

                #region 29901001

                if ((int)fpSpread1.ActiveSheet.Tag == 29901001)
                {
                    // For the summary table, rows 6 to 36 fill columns 2, 3, 6 and 7 from the same
                    // positions in the workbook row's Cells list.
                    for (int i = 6; i <= 36; i++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i);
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
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-代扣代缴-代扣代缴申报表-导入数据");
                }

                #endregion

            }
        }
        /// <summary>
        /// Every exception from the import is reduced to one generic message and is not logged.
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch
            {
                MessageEx.ShowErrorMsg("导入Excel发生错误！");
            }
        }

        /// <summary>
        /// 保存模板
        /// </summary>
        private void ExcelDownload()
        {

            // Writes the fixed caption bytes, in the system default encoding, to the chosen path.
            // The suggested file name and dialog title depend on the active table. Any other table
            // code throws before the dialog opens, and tsbExcelDownload_Click shows that
            // exception's message.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Excel 文件(*.xls)|*.xls";

            byte[] bf = System.Text.Encoding.Default.GetBytes("信息采集-代扣代缴-下载模板");
            FileStream fs;

            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 29901002:
                    saveFileDialog1.Title = saveFileDialog1.FileName = "信息采集-代扣代缴-代扣代缴明细申报表";
                    break;
                case 29901001:
                    saveFileDialog1.Title = saveFileDialog1.FileName = "信息采集-代扣代缴-代扣代缴申报表";
                    break;
                default: throw new Exception("表代号错误");

            }

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                fs = new FileStream(saveFileDialog1.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(bf, 0, bf.Length);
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
                MessageEx.ShowErrorMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Runs after dgvBXX is bound to the unsaved required reports. It fills the unbound
        /// columns, showing each name as BJC(BSM), marks required and saved reports with a check
        /// mark, and shows a red cross for unsaved ones.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int j = 0; j < dgvBXX.Rows.Count; j++)
            {
                TS_SB_SBReport model = dgvBXX.Rows[j].DataBoundItem as TS_SB_SBReport;
                dgvBXX.Rows[j].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", model.TS_BB_BXX.BJC, model.TS_BB_BXX.BSM);

                if (model.IsMust)
                {
                    dgvBXX.Rows[j].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[j].Cells[colIsMust.Name].Value = "";
                }
                if (model.IsSaved)
                {
                    dgvBXX.Rows[j].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[j].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[j].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// Escape toggles full screen through the same handler as the toolbar button.
        /// </summary>
        private void frmOD_CW_XQY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }

        /// <summary>
        /// 更新申报状态,软锁定
        /// </summary>
        public void UpdateSBState()
        {
            // Soft-locks the sheets for the period that matches CW_YJNBZ: 1 uses the month string,
            // 2 the season, 3 the year, and any other value the month. It passes code 4 and a
            // TS_SB_Date string, whereas the sheet-change and declare paths pass 10127 and strSQ.
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string zt = string.Empty;
            switch (yjnbz)
            {
                case 1:
                    zt = TS_SB_Date.MonthString;
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    zt = TS_SB_Date.SeasonString;
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    zt = TS_SB_Date.YearString;
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    zt = TS_SB_Date.MonthString;
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, for example
        /// a'b becomes a''b. Null stays null, which concatenates as empty text in the callers'
        /// filter strings.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Cell pickers for the detail table only, and only while it is not soft-locked. Column 3
        /// picks the project. Column 4 picks the item and fills the dates, rate and withholding
        /// type. Column 18 picks the relief code. Each acts only on detail rows 5 to RowCount-3.
        /// </summary>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            if ((int)fpSpread1.ActiveSheet.Tag == 29901002)
            {
                if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
                {
                    return;
                }

                #region 弹出 征收项目 窗口
                if (e.Column == 3 && e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 3)
                {
                    List<string> strCon = new List<string>();
                    ITS_YSBXX ysbxx = BLLInstance.CreateTS_YSBXX();
                    // The candidates are projects with declaration duties for this registration
                    // number in the current calendar year and month, with collection mode 1 or 2
                    // and two project codes excluded. The month is formatted with two digits so
                    // that month 3 matches a stored YF of 03.
                    IList<TS_YSBXX> models = ysbxx.GetModelList("DJXH= '" + SqlText(PublicInfo.Sys_Comp.G3_djxh) + "' and ZSXM_DM not in ('10106','10114') and ZSDLFSDM in ('2','1') and ND ='" + DateTime.Now.Year + "' and YF ='" + DateTime.Now.Month.ToString("00") + "'");
                    if (models != null)
                    {
                        // Removes duplicate project codes while keeping the first occurrence. It
                        // walks j down from the end and drops models[j] when any earlier entry
                        // shares its code, so codes A, B, A become A, B.
                        for (int j = models.Count - 1; j >= 0; j--)
                        {
                            for (int k = 0; k < j; k++)
                            {
                                if (models[j].ZSXM_DM == models[k].ZSXM_DM)
                                {
                                    models.Remove(models[j]);
                                    break;
                                }
                            }
                        }

                        foreach (TS_YSBXX model in models)
                        {
                            strCon.Add(model.ZSXM_DM);
                        }
                    }

                    frmTS_BB_ComLst_Only frm = new frmTS_BB_ComLst_Only(strCon);
                    frm.Owner = (Form)this;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The cell receives the picked display name, not the code; later steps
                        // convert it back with TS_BB_TextToCode.
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = frm.CodeName.Name.ToString().Trim();
                    }
                    #region  14227
                    // Item, start date and end date are cleared even when the picker is cancelled,
                    // because they all depend on the project.
                    fpSpread1.ActiveSheet.Cells[e.Row, 4].Text = "";
                    fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = "";
                    fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = "";
                    #endregion
                }
                #endregion

                #region 征收品目
                if (e.Column == 4 && e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 3)
                {
                    List<string> strCon = new List<string>();
                    // Nothing happens in column 4 until column 3 has a value.
                    if (fpSpread1.ActiveSheet.Cells[e.Row, 3].Value != null)
                    {
                        string zsxmts = fpSpread1.ActiveSheet.Cells[e.Row, 3].Value.ToString();
                        string zsxmdm = TS_BB_TextToCode.TS_DM_ZSXM(zsxmts);
                        string text = TS_BB_CodeToText.TS_SD_Comlst_ZSXM(zsxmdm);
                        FpSOperater.SetComLstCodeNameTSDATA(this.fpSpread1.ActiveSheet, e.Row, e.Column, text);
                        FpSOperater.SetComLstCodeNameTSDATA_Zszm(this.fpSpread1.ActiveSheet, e.Row, 20, "zszm");//字符串转换

                        //弹出框，约束条件增加“征收项目”
                        ITS_YSBXX ysbxx = BLLInstance.CreateTS_YSBXX();
                        // The item picker offers the item codes of this project's duties for the
                        // current year and month. Unlike the project list, duplicates are kept.
                        IList<TS_YSBXX> models = ysbxx.GetModelList("DJXH= '" + SqlText(PublicInfo.Sys_Comp.G3_djxh) + "' and ZSXM_DM = '" + SqlText(zsxmdm) + "' and ZSDLFSDM in ('2','1') and ND ='" + DateTime.Now.Year + "' and YF ='" + DateTime.Now.Month.ToString("00") + "'");

                        if (models != null)
                        {
                            for (int i = 0; i < models.Count(); i++)
                            {
                                strCon.Add(models[i].ZSPM_DM.ToString());
                            }
                        }
                        frmTS_BB_ComLst_Only frm = new frmTS_BB_ComLst_Only(strCon);
                        frm.Owner = (Form)this;
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            // Here the cell receives the item code, which later lookups compare
                            // directly with ZSPM_DM.
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = frm.CodeName.Code.ToString().Trim();

                            // Active registrations for the chosen item decide column 20. Several
                            // registrations lead to a second picker, one is used directly, and
                            // none leave column 20 empty. A code spelled null is stored as empty
                            // text. Cancelling the second picker clears both column 20 and the
                            // item.
                            IList<TS_SFZRDXXB> models_zsxm_zspm = BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH= '" + SqlText(PublicInfo.Sys_Comp.G3_djxh) + "' and ZSPM_DM = '" + SqlText(frm.CodeName.Code.ToString().Trim()) + "' and zsdlfs_dm in ('1','2') and yxbz='Y'");
                            if (models_zsxm_zspm.Count > 1)
                            {
                                List<string> strCon1 = new List<string>();
                                for (int i = 0; i < models_zsxm_zspm.Count(); i++)
                                {
                                    strCon1.Add(models_zsxm_zspm[i].ZSZM_DM.ToString());
                                }
                                frmTS_BB_ComLst_Only frm1 = new frmTS_BB_ComLst_Only(strCon1, "dkdj_zszm");
                                frm1.Owner = (Form)this;
                                if (frm1.ShowDialog() == DialogResult.OK)
                                {
                                    if (frm1.CodeName.Code.ToString().Trim() == "null")
                                    {
                                        fpSpread1.ActiveSheet.Cells[e.Row, 20].Value = "";
                                    }
                                    else
                                    {
                                        fpSpread1.ActiveSheet.Cells[e.Row, 20].Value = frm1.CodeName.Code.ToString().Trim();
                                    }
                                }
                                else
                                {
                                    fpSpread1.ActiveSheet.Cells[e.Row, 20].Value = "";
                                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";
                                }
                            }
                            else if (models_zsxm_zspm.Count == 1)
                            {
                                if (models_zsxm_zspm[0].ZSZM_DM.Trim() == "null") { fpSpread1.ActiveSheet.Cells[e.Row, 20].Value = ""; } else { fpSpread1.ActiveSheet.Cells[e.Row, 20].Value = models_zsxm_zspm[0].ZSZM_DM.Trim(); }
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, 20].Value = "";
                            }
                        }

                        #region
                        // This block runs whenever column 4 holds a value, including one left from
                        // an earlier click, so revisiting the cell refreshes the dates and rate.
                        if (fpSpread1.ActiveSheet.Cells[e.Row, 4].Value != null)
                        {
                            //切换品目,弹出品目下拉框
                            string zsxmts1 = fpSpread1.ActiveSheet.Cells[e.Row, 3].Value.ToString();
                            string zsxmdm1 = TS_BB_TextToCode.TS_DM_ZSXM(zsxmts1);
                            string zsxmts2 = fpSpread1.ActiveSheet.Cells[e.Row, 4].Value.ToString();
                            ITS_YSBXX ysbxx1 = BLLInstance.CreateTS_YSBXX();
                            IList<TS_YSBXX> models1 = ysbxx1.GetModelList("DJXH= '" + SqlText(PublicInfo.Sys_Comp.G3_djxh) + "' and ZSDLFSDM in ('2','1') and ZSXM_DM = '" + SqlText(zsxmdm1) + "' and ZSPM_DM =  '" + SqlText(zsxmts2) + "' and ND ='" + DateTime.Now.Year + "' and YF ='" + DateTime.Now.Month.ToString("00") + "'");
                            // With no duty record for this project and item in the current month,
                            // the item is cleared and a warning is shown.
                            if (models1.Count == 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "该税种无本期申报信息，不能进行网上申报！");
                                fpSpread1.ActiveSheet.Cells[e.Row, 4].Text = "";
                            }
                            else if (models1.Count > 0)
                            {
                                // Only the first duty record is used. SBQX and today's date are
                                // both eight-digit yyyyMMdd strings, so String.Compare orders them
                                // by date, and a deadline earlier than today counts as overdue and
                                // needs confirmation.
                                string SQ_p = models1[0].SBQX.ToString();
                                // the rate is the registration's (SLHDWSE, which 提取 stores); the 应申报 record carries none
                                TS_SFZRDXXB rdxx = BLLInstance.CreateTS_SFZRDXXB().GetModelList("YXBZ = 'Y'").FirstOrDefault(m => m.DJXH == PublicInfo.Sys_Comp.G3_djxh && m.ZSPM_DM == zsxmts2 && (m.ZSDLFS_DM == "1" || m.ZSDLFS_DM == "2"));
                                string span;
                                span = DateTime.Now.ToString("yyyyMMdd");
                                if (String.Compare(SQ_p, span) < 0)
                                {
                                    // Declining clears the item, start date and end date and
                                    // returns, leaving rate and withholding type as they were.
                                    if (MessageEx.ShowAskMsg("系统提示", "该税种本期申报已逾期！是否继续申报？") != DialogResult.OK)
                                    {
                                        fpSpread1.ActiveSheet.Cells[e.Row, 4].Text = "";
                                        fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = "";
                                        fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = "";
                                        return;
                                    }

                                    // SKSSQQ and SKSSQZ are read as compact yyyyMMdd, with dashes
                                    // inserted after characters 4 and 6. The overdue and on-time
                                    // branches fill the same cells in the same way.
                                    fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = models1[0].SKSSQQ.ToString().Substring(0, 4) + '-' + models1[0].SKSSQQ.ToString().Substring(4, 2) + '-' + models1[0].SKSSQQ.ToString().Substring(6, 2);

                                    fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = models1[0].SKSSQZ.ToString().Substring(0, 4) + '-' + models1[0].SKSSQZ.ToString().Substring(4, 2) + '-' + models1[0].SKSSQZ.ToString().Substring(6, 2);

                                    fpSpread1.ActiveSheet.Cells[e.Row, 12].Text = (rdxx != null ? rdxx.SLHDWSE : models1[0].ZSLHDWSE).ToString();
                                    //代扣代缴(扣缴)项目 带唯一性编码
                                    if (models1[0].ZSDLFSDM.ToString() == "1")
                                    {
                                        // Collection mode 1 maps to 代收代缴 and mode 2 to 代扣代缴. Any
                                        // other mode leaves column 17 unchanged.
                                        fpSpread1.ActiveSheet.Cells[e.Row, 17].Value = "代收代缴";
                                    }
                                    else if (models1[0].ZSDLFSDM.ToString() == "2")
                                    {
                                        fpSpread1.ActiveSheet.Cells[e.Row, 17].Value = "代扣代缴";
                                    }
                                }
                                else
                                {
                                    fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = models1[0].SKSSQQ.ToString().Substring(0, 4) + '-' + models1[0].SKSSQQ.ToString().Substring(4, 2) + '-' + models1[0].SKSSQQ.ToString().Substring(6, 2);

                                    fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = models1[0].SKSSQZ.ToString().Substring(0, 4) + '-' + models1[0].SKSSQZ.ToString().Substring(4, 2) + '-' + models1[0].SKSSQZ.ToString().Substring(6, 2);

                                    fpSpread1.ActiveSheet.Cells[e.Row, 12].Text = (rdxx != null ? rdxx.SLHDWSE : models1[0].ZSLHDWSE).ToString();
                                    //代扣代缴(扣缴)项目 带唯一性编码
                                    if (models1[0].ZSDLFSDM.ToString() == "1")
                                    {
                                        fpSpread1.ActiveSheet.Cells[e.Row, 17].Value = "代收代缴";
                                    }
                                    else if (models1[0].ZSDLFSDM.ToString() == "2")
                                    {
                                        fpSpread1.ActiveSheet.Cells[e.Row, 17].Value = "代扣代缴";
                                    }

                                }

                            }
                        }
                        #endregion
                    }
                }
                #endregion

                #region 征收项目征收品目变化，对减免性质代码弹窗进行控制

                // The relief-code picker needs an item first. The first five characters of column
                // 4's value select which code list to offer, so a value starting 10111 opens
                // yhs_jmxzdm. A value shorter than five characters throws, and an unlisted prefix
                // opens nothing.
                if (e.Column == 18 && (e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 3))
                {
                    string zslx = "";
                    string zslxcolid = "";
                    if (this.fpSpread1.ActiveSheet.Cells[e.Row, 4].Text == "")
                    {
                        MessageEx.ShowInfoMsg("选择减免性质代码前,必须选择【征收项目】、【征收品目】。");
                        return;
                    }
                    else
                    {
                        zslx = this.fpSpread1.ActiveSheet.Cells[e.Row, 4].Value.ToString().Trim().Substring(0, 5);
                    }


                    if (zslx == "10111")
                    {
                        zslxcolid = "yhs_jmxzdm";
                    }
                    if (zslx == "10104")       //企业所得税
                    {
                        zslxcolid = "sd_fb1jm";
                    }
                    if (zslx == "10107")   //资源税
                    {
                        zslxcolid = "zys_jmxzdm";
                    }
                    if (zslx == "10109")
                    {
                        zslxcolid = "cjs_jmxzdm";
                    }
                    if (zslx == "10110")     //房产税
                    {
                        zslxcolid = "fcs_jmxzdm";
                    }
                    if (zslx == "10112")
                    {
                        zslxcolid = "tdsys_jmxzdm";
                    }
                    if (zslx == "10113")      //土地增值税
                    {
                        zslxcolid = "tdzzs_jmxzdm";
                    }
                    if (zslx == "10118")
                    {
                        zslxcolid = "gdzys_jmxzdm";
                    }
                    if (zslx == "10119")       //契税
                    {
                        zslxcolid = "qs_jmxzdm";
                    }
                    if (zslx == "30203")     //教育费附加
                    {
                        zslxcolid = "jyffj_jmxzdm";
                    }
                    if (zslx == "30216")   //地方教育费附加
                    {
                        zslxcolid = "dfjyffj_jmxzdm";
                    }
                    if (zslxcolid != "")
                    {
                        // The dialog is given the spreadsheet and the clicked cell position, and
                        // this method reads nothing back from it afterwards.
                        frmTS_BB_ComLstset frm = new frmTS_BB_ComLstset(zslxcolid, "1", fpSpread1, e.Row, e.Column);
                        frm.Owner = (Form)this;
                        frm.ShowDialog();
                    }

                }

                #endregion
            }
        }

        //增加行
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            if ((int)fpSpread1.ActiveSheet.Tag == 29901001)
            {
                AddLine_29901001();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 29901002)
            {
                AddLine_29901002();
            }
        }

        /// <summary>
        /// Appends a blank detail row before the totals row, keeping the template's cell
        /// formatting. With 7 rows (detail 4, totals 5, signature 6), AddRows inserts at 4 and
        /// pushes the detail row to 5. CopyRange then copies row 5 back into row 4, formatting
        /// included, and row 5 is blanked. The result is detail 4 unchanged, blank 5, totals 6 and
        /// signature 7.
        /// </summary>
        private void AddLine_29901001()
        {
            #region
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 29901001)
                {
                    FarPoint.Win.Spread.SheetView sheet = fpSpread1.Sheets[i];

                    sheet.AddRows(sheet.RowCount - 3, 1);
                    sheet.CopyRange(sheet.RowCount - 3, 0, sheet.RowCount - 4, 0, 1, sheet.ColumnCount, false);
                    for (int j = 0; j < sheet.ColumnCount; j++)
                    {
                        sheet.Cells[sheet.RowCount - 3, j].Text = "";
                    }
                    // The totals formulas are rebuilt so their range includes the new row.
                    Cumulative_29901001();
                    break;
                }
            }
            #endregion
        }
        /// <summary>
        /// Performs the same insert, copy and blank steps as AddLine_29901001, on the sheet tagged
        /// 29901002.
        /// </summary>
        private void AddLine_29901002()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 29901002)
                {
                    FarPoint.Win.Spread.SheetView sheet = fpSpread1.Sheets[i];
                    sheet.AddRows(sheet.RowCount - 3, 1);
                    sheet.CopyRange(sheet.RowCount - 3, 0, sheet.RowCount - 4, 0, 1, sheet.ColumnCount, false);
                    for (int j = 0; j < sheet.ColumnCount; j++)
                    {
                        sheet.Cells[sheet.RowCount - 3, j].Text = "";
                    }
                    Cumulative_29901002();
                    break;
                }
            }

        }
        /// <summary>
        /// Rewrites the totals row formulas for columns J and K, which are indexes 9 and 10. A1 row
        /// numbers are 1-based, so J5 is index 4, the first detail row, and end row RowCount-2 is
        /// index RowCount-3, the last detail row. With 8 rows the formula is SUM(J5:J6).
        /// </summary>
        private void Cumulative_29901001()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 29901001)
                {
                    FarPoint.Win.Spread.SheetView sheet = fpSpread1.Sheets[i];
                    sheet.Cells[sheet.RowCount - 2, 9].Formula = "SUM(J5:J" + (sheet.RowCount - 2).ToString() + ")";
                    sheet.Cells[sheet.RowCount - 2, 10].Formula = "SUM(K5:K" + (sheet.RowCount - 2).ToString() + ")";
                }
            }
        }
        /// <summary>
        /// Does the same for columns P and Q, indexes 15 and 16, with the range starting at A1 row
        /// 5, which is index 4. With 9 rows the formula is SUM(P5:P7).
        /// </summary>
        private void Cumulative_29901002()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 29901002)
                {
                    FarPoint.Win.Spread.SheetView sheet = fpSpread1.Sheets[i];
                    sheet.Cells[sheet.RowCount - 2, 15].Formula = "SUM(P5:P" + (sheet.RowCount - 2).ToString() + ")";
                    sheet.Cells[sheet.RowCount - 2, 16].Formula = "SUM(Q5:Q" + (sheet.RowCount - 2).ToString() + ")";
                }
            }
        }
        //删除行
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;
            if ((int)sheet.Tag == 29901001)
            {
                deleteLine_29901001();
            }
            if ((int)sheet.Tag == 29901002)
            {
                deleteLine_29901002();
            }
        }

        /// <summary>
        /// Removes the active row only if it is a detail row, index 4 up to RowCount-3, and the
        /// sheet holds more than the template's single detail row, that is RowCount above 7.
        /// Otherwise the user is told the last row cannot be deleted, a message that also covers
        /// clicks outside the detail area.
        /// </summary>
        private void deleteLine_29901001()
        {
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;
            if ((int)sheet.Tag == 29901001)
            {
                if (sheet.RowCount > 7 && sheet.ActiveCell.Row.Index < sheet.RowCount - 2 && sheet.ActiveCell.Row.Index >= 4)
                {
                    sheet.RemoveRows(sheet.ActiveCell.Row.Index, 1);
                    Cumulative_29901001();
                }
                else
                {
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                }
            }
        }

        /// <summary>
        /// Detail rows here start at index 5, so the row must be above index 4 and RowCount above
        /// 8.
        /// </summary>
        private void deleteLine_29901002()
        {
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sheet = fpSpread1.ActiveSheet;
            if ((int)sheet.Tag == 29901002)
            {
                if (sheet.RowCount > 8 && sheet.ActiveCell.Row.Index < sheet.RowCount - 2 && sheet.ActiveCell.Row.Index > 4)
                {
                    sheet.RemoveRows(sheet.ActiveCell.Row.Index, 1);
                    Cumulative_29901002();
                }
                else
                {
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                }
            }
        }

        #region 提取

        /// <summary>
        /// For the summary sheet, rebuilds the detail area from the rows saved under table 29901002
        /// for this period. The sheet is cut back to one detail row, and the formula setting and
        /// signature cells follow the detail table's record. Each detail record then either merges
        /// into a summary row with the same project, item, subitem, dates, withholding item and
        /// rate, or starts a new row.
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            int yjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            if ((int)fpSpread1.ActiveSheet.Tag == 29901001)//申报表头信息表
            {
                fpSpread1.StopCellEditing();
                if (fpSpread1.ActiveSheet.RowCount > 7)
                {
                    // Deleting RowCount-7 rows from index 4 leaves the template layout with one
                    // detail row, so 10 rows become 7.
                    fpSpread1.ActiveSheet.RemoveRows(4, fpSpread1.ActiveSheet.RowCount - 7);
                }
                TS_BB_BSY model_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 29901002, strSQ);
                if (model_bsy != null)
                {
                    if (model_bsy.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }


                    IList<TS_DSSBB_MAIN> model_main = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + model_bsy.BXH);
                    if (model_main.Count > 0)
                    {
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 1].Text = model_main[0].sqr.ToString();
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 3].Text = model_main[0].tbrq.ToString();
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 5].Text = model_main[0].slr.ToString();
                    }
                    IList<TS_DKDJMX_29901002> list = BLLInstance.CreateTS_DKDJMX_29901002().GetModelList("BXH=" + model_bsy.BXH);
                    if (list.Count > 0)
                    {
                        for (int i = 0; i < list.Count; i++)
                        {
                            Cumulative_29901001();
                            // The first record always overwrites row 4 without any matching.
                            if (i == 0)
                            {
                                fpSpread1.ActiveSheet.Cells[i + 4, 0].Text = list[i].zsxm.ToString();
                                string zsxmts = fpSpread1.ActiveSheet.Cells[i + 4, 0].Value.ToString();
                                string code = TS_BB_TextToCode.TS_DM_ZSXM(zsxmts);
                                string text = TS_BB_CodeToText.TS_SD_Comlst_ZSXM(code);
                                FpSOperater.SetComLstCodeNameTSDATA(fpSpread1.ActiveSheet, i + 4, 1, text);
                                fpSpread1.ActiveSheet.Cells[i + 4, 1].Value = list[i].zspm.ToString();
                                fpSpread1.ActiveSheet.Cells[i + 4, 2].Text = list[i].sqq.ToString();
                                fpSpread1.ActiveSheet.Cells[i + 4, 3].Text = list[i].sqz.ToString();
                                fpSpread1.ActiveSheet.Cells[i + 4, 4].Text = list[i].dkdjxm.ToString();
                                fpSpread1.ActiveSheet.Cells[i + 4, 5].Text = list[i].jsyj.ToString();
                                fpSpread1.ActiveSheet.Cells[i + 4, 6].Text = list[i].ccxmbz.ToString();
                                fpSpread1.ActiveSheet.Cells[i + 4, 7].Text = list[i].sl.ToString();
                                fpSpread1.ActiveSheet.Cells[i + 4, 8].Text = list[i].jmse.ToString();
                                fpSpread1.ActiveSheet.Cells[i + 4, 9].Text = list[i].dkdjynse.ToString();
                                fpSpread1.ActiveSheet.Cells[i + 4, 10].Text = list[i].sdkdjse.ToString();
                                FpSOperater.SetComLstCodeNameTSDATA_Zszm(fpSpread1.ActiveSheet, i + 4, 11, "zszm");
                                fpSpread1.ActiveSheet.Cells[i + 4, 11].Value = list[i].zszm.ToString();
                            }
                            else//和-累计
                            {
                                int s = 0;
                                for (int j = 4; j <= fpSpread1.ActiveSheet.RowCount - 3; j++)
                                {
                                    string zsxmts = fpSpread1.ActiveSheet.Cells[j, 0].Text;
                                    string zspmts = fpSpread1.ActiveSheet.Cells[j, 1].Value.ToString();
                                    string zszmts = fpSpread1.ActiveSheet.Cells[j, 11].Value.ToString();
                                    string sqq = fpSpread1.ActiveSheet.Cells[j, 2].Text;
                                    string sqz = fpSpread1.ActiveSheet.Cells[j, 3].Text;
                                    string dkdjxm = fpSpread1.ActiveSheet.Cells[j, 4].Text;
                                    decimal jsyj = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[j, 5].Text);
                                    decimal ccxmbz = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[j, 6].Text);
                                    decimal sl = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[j, 7].Text);
                                    decimal jmse = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[j, 8].Text);
                                    decimal dkdjynse = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[j, 9].Text);
                                    decimal sdkdjse = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[j, 10].Text);
                                    // A match adds the record's base, deduction standard, relief,
                                    // due and withheld amounts to that row. The rate is part of
                                    // the key and is not summed, so two records with the same key
                                    // and bases 100 and 50 end as one row with base 150.
                                    if (zsxmts == list[i].zsxm.ToString() && zspmts == list[i].zspm.ToString() && zszmts == list[i].zszm.ToString() && sqq == list[i].sqq.ToString() && sqz == list[i].sqz.ToString() && dkdjxm == list[i].dkdjxm.ToString() && sl == list[i].sl)
                                    {
                                        jsyj = jsyj + list[i].jsyj;
                                        fpSpread1.ActiveSheet.Cells[j, 5].Text = jsyj.ToString();
                                        ccxmbz = ccxmbz + list[i].ccxmbz;
                                        fpSpread1.ActiveSheet.Cells[j, 6].Text = ccxmbz.ToString();
                                        jmse = jmse + list[i].jmse;
                                        fpSpread1.ActiveSheet.Cells[j, 8].Text = jmse.ToString();
                                        dkdjynse = dkdjynse + list[i].dkdjynse;
                                        fpSpread1.ActiveSheet.Cells[j, 9].Text = dkdjynse.ToString();
                                        sdkdjse = sdkdjse + list[i].sdkdjse;
                                        fpSpread1.ActiveSheet.Cells[j, 10].Text = sdkdjse.ToString();
                                        s = 1;
                                        break;
                                    }
                                }
                                // With no match, AddLine_29901001 appends a row and the record
                                // fills it at RowCount-3, the new last detail row.
                                if (s == 0)
                                {
                                    AddLine_29901001();
                                    int j = fpSpread1.ActiveSheet.RowCount - 3;
                                    fpSpread1.ActiveSheet.Cells[j, 0].Text = list[i].zsxm.ToString();
                                    string zsxmts = fpSpread1.ActiveSheet.Cells[j, 0].Value.ToString();
                                    string code = TS_BB_TextToCode.TS_DM_ZSXM(zsxmts);
                                    string text = TS_BB_CodeToText.TS_SD_Comlst_ZSXM(code);
                                    FpSOperater.SetComLstCodeNameTSDATA(fpSpread1.ActiveSheet, j, 1, text);
                                    fpSpread1.ActiveSheet.Cells[j, 1].Value = list[i].zspm.ToString();
                                    fpSpread1.ActiveSheet.Cells[j, 2].Text = list[i].sqq.ToString();
                                    fpSpread1.ActiveSheet.Cells[j, 3].Text = list[i].sqz.ToString();
                                    fpSpread1.ActiveSheet.Cells[j, 4].Text = list[i].dkdjxm.ToString();
                                    fpSpread1.ActiveSheet.Cells[j, 5].Text = list[i].jsyj.ToString();
                                    fpSpread1.ActiveSheet.Cells[j, 6].Text = list[i].ccxmbz.ToString();
                                    fpSpread1.ActiveSheet.Cells[j, 7].Text = list[i].sl.ToString();
                                    fpSpread1.ActiveSheet.Cells[j, 8].Text = list[i].jmse.ToString();
                                    fpSpread1.ActiveSheet.Cells[j, 9].Text = list[i].dkdjynse.ToString();
                                    fpSpread1.ActiveSheet.Cells[j, 10].Text = list[i].sdkdjse.ToString();
                                    FpSOperater.SetComLstCodeNameTSDATA_Zszm(fpSpread1.ActiveSheet, j, 11, "zszm");
                                    fpSpread1.ActiveSheet.Cells[j, 11].Value = list[i].zszm.ToString();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Shown when the detail table has no parent record for this period.
                    MessageEx.ShowWarnMsg("代扣代缴明细表不存在数据！");
                }
            }
        }
        #endregion

        /// <summary>
        /// Looks up the tax registration number for a taxpayer id over the network and leaves it in
        /// is_djxh. The request XML is a template file with the id placed in the first child of
        /// taxML/plcxnsrxxGrid/plcxnsrxxGridlb. It is wrapped by
        /// TS_SB_Declare.GetALLHKFromServerParam_ccs and posted to the servlet path read from
        /// wlpz.XML. The field is cleared first, and the outer catch swallows any exception without
        /// a message.
        /// </summary>
        private void Nsr_djxh(string nsrsbh)
        {
            is_djxh = "";
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\DKDJ\\TaxMLBw_HXZG_SB_DKDJ_DSDJ_QY_DJXH.xml"));
                XmlNode fatherNode = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/plcxnsrxxGrid/plcxnsrxxGridlb");
                fatherNode.ChildNodes.Item(0).InnerText =
                    nsrsbh.ToString();


                string strXMLSbbw = xmlDoc.InnerXml;//str为生成的xml字符串

                string flg = "2";

                string strHkjeParam = string.Empty;
                string strSecmagicnum = string.Empty;
                string strKey = string.Empty;
                string strBz4 = string.Empty;
                int ran = NumericalPassword.GetRandom(4);//取4位随机数
                // When VeirifyType is 1, the picture id and code are DES-encoded. Otherwise a
                // numeric secret built from the random value and PicCode is used to encode
                // PublicInfo.MID, and the key is another sum. strBz4 carries the encryption type
                // code in both branches.
                if (TS_SB_Method.VeirifyType == 1)
                {
                    strHkjeParam = Pelbevio.eTax.Common.Security.DESService.DESEnCodeWithKey(SafeVerify.PicID, "YOUR_KEY");
                    strKey = Pelbevio.eTax.Common.Security.DESService.DESEnCodeWithKey(SafeVerify.PicCode, "YOUR_KEY");
                    strBz4 = SafeVerify.NumJMLX.ToString();
                }
                else
                {
                    // The secret is GetSum(ran) plus PicCode parsed as an integer, right-padded
                    // with zeros to eight characters, so a total of 1249 becomes 12490000. A
                    // non-numeric PicCode throws FormatException, which the outer catch swallows.
                    strSecmagicnum = (NumericalPassword.GetSum(ran.ToString()) + Convert.ToInt32(SafeVerify.PicCode)).ToString().PadRight(8, '0');
                    strHkjeParam = Pelbevio.eTax.Common.Security.DESService.DESEnCodeWithKey(PublicInfo.MID, strSecmagicnum);
                    strKey = (NumericalPassword.GetSum(ran.ToString()) + NumericalPassword.GetSum(SafeVerify.GongYao)).ToString();
                    strBz4 = SafeVerify.NumJMLX.ToString();//加密类型编码(1-RAS+3DES;2-3DES)
                }
                List<JDataBody> XmlMD5 = new List<JDataBody>();
                string str_nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString();
                XmlMD5 = new TS_SB_Declare().GetALLHKFromServerParam_ccs(str_nsrsbh, PublicInfo.Sys_Comp.G3_djxh, flg, strXMLSbbw, strKey, strHkjeParam, strBz4);
                System.Xml.XmlDocument xmlDoc1 = new System.Xml.XmlDocument();
                xmlDoc1.XmlResolver = null;
                xmlDoc1.Load(Path.Combine(Application.StartupPath, "TaxService\\wlpz.XML"));
                string strurl1 = "http://" + TS_SB_Method.NetworkIP + ":" + TS_SB_Method.NetworkPort + xmlDoc1.GetElementsByTagName("servlet_ccsdkdj_qy")[0].InnerText;
                JTransmit jt = new JTransmit(strurl1);
                JResult jr = jt.PostDataWC(XmlMD5, SafeVerify.VsessionId);
                if (jr.Flag == EnumJFlag.Success)
                {
                    // The reply is decompressed and then URL-unescaped before parsing. A parse
                    // failure shows an error and returns.
                    jr.Value = SB_CompressStr.UnCompress(jr.Value);
                    jr.Value = Uri.UnescapeDataString(jr.Value);
                    try
                    {
                        xmlDoc1.LoadXml(jr.Value);
                        flg = xmlDoc1.GetElementsByTagName("flag").Item(0).InnerText.ToString();
                    }
                    catch (Exception ex)
                    {

                        MessageEx.ShowErrorMsg("！错误信息：返回数据格式错误"); Log.Error(ex); return;
                    }
                    // Flag 0 is success: the first djxh inside each nsrxxGrid is taken in turn, so
                    // with several grids the last one remains. Flag 1 returns silently, and flags
                    // 2 and 3 show warnings, with 3 asking for the connection to be
                    // re-established.
                    if (flg == "0")
                    {
                        XmlElement xe = xmlDoc1.DocumentElement;
                        XmlNodeList xnls = xe.GetElementsByTagName("nsrxxGrid");
                        foreach (XmlNode xn in xnls)
                        {
                            XmlElement element = (XmlElement)xn;
                            XmlNodeList element1 = element.GetElementsByTagName("djxh");

                            is_djxh = element1[0].InnerText;
                        }
                    }
                    else if (flg == "1")
                    {
                        return;
                    }
                    else if (flg == "2")
                    {
                        MessageEx.ShowWarnMsg("提取企业登记编号信息失败！");
                        return;
                    }
                    else if (flg == "3")
                    {
                        MessageEx.ShowWarnMsg("提取企业登记编号信息失败，数字口令session失效，请重新连接！"); return;
                    }

                }
                else
                {
                    MessageEx.ShowWarnMsg("提取企业登记编号信息失败。\r\n\r\n请检查网络是否畅通。");
                    return;

                }

            }
            catch
            {

            }
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbExtract;
        private System.Windows.Forms.ToolStripButton tsbAddLine;
        private System.Windows.Forms.ToolStripButton tsbDeleteLine;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbDeclare;
        private System.Windows.Forms.ToolStripButton tsbFeedback;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbSelect;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.SplitContainer scTBSM;
        /// <summary>
        /// Hosts one sheet per visible table. Each sheet's Tag holds its int table code, which
        /// every handler casts and compares.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.ToolStripButton tsbTBSM;
        /// <summary>
        /// Checked means formula checking is on. When it is off, Check_Data passes everything and
        /// fpSpread1_Change does nothing.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.ToolStripButton tsbExcelImport;
        private System.Windows.Forms.ToolStripButton tsbExcelDownload;
        private System.Windows.Forms.TabControl tcInfo;
        private System.Windows.Forms.TabPage tpTBSM;
        private System.Windows.Forms.TextBox txtTBSM;
        private System.Windows.Forms.TabPage tpBXX;
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTS_BB_BXXBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsMust;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsSaved;
        private System.Windows.Forms.TabPage tpSHJG;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        private System.Windows.Forms.DataGridView dgvSHJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultSHGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGZMS;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a toolbar above a horizontal split, with the spreadsheet on top and a
        /// tab panel below holding the filling hint, the report status grid and the audit result
        /// grid. It also wires every event handler used above, and tsbFormula starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTS_DKDJ));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelDownload = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelImport = new System.Windows.Forms.ToolStripButton();
            this.tsbExtract = new System.Windows.Forms.ToolStripButton();
            this.tsbAddLine = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteLine = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbDeclare = new System.Windows.Forms.ToolStripButton();
            this.tsbFeedback = new System.Windows.Forms.ToolStripButton();
            this.tsbFormula = new System.Windows.Forms.ToolStripButton();
            this.tsbTBSM = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.tsbFullScreen = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.scTBSM = new System.Windows.Forms.SplitContainer();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.tcInfo = new System.Windows.Forms.TabControl();
            this.tpTBSM = new System.Windows.Forms.TabPage();
            this.txtTBSM = new System.Windows.Forms.TextBox();
            this.tpBXX = new System.Windows.Forms.TabPage();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.colOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTS_BB_BXXBSM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsMust = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsSaved = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpSHJG = new System.Windows.Forms.TabPage();
            this.dgvSHJG = new System.Windows.Forms.DataGridView();
            this.colResultBSM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultLC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultSHGX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultGZMS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scTBSM)).BeginInit();
            this.scTBSM.Panel1.SuspendLayout();
            this.scTBSM.Panel2.SuspendLayout();
            this.scTBSM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            this.tcInfo.SuspendLayout();
            this.tpTBSM.SuspendLayout();
            this.tpBXX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.tpSHJG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSHJG)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSelect,
            this.tsbExcelDownload,
            this.tsbExcelImport,
            this.tsbExtract,
            this.tsbAddLine,
            this.tsbDeleteLine,
            this.tsbClear,
            this.tsbSave,
            this.tsbDeclare,
            this.tsbFeedback,
            this.tsbFormula,
            this.tsbTBSM,
            this.tsbPrint,
            this.tsbExport,
            this.tsbFullScreen});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(994, 27);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSelect
            // 
            this.tsbSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelect.Image")));
            this.tsbSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Size = new System.Drawing.Size(80, 24);
            this.tsbSelect.Text = "选择报表";
            this.tsbSelect.Click += new System.EventHandler(this.tsbSelect_Click);
            // 
            // tsbExcelDownload
            // 
            this.tsbExcelDownload.Image = Properties.Resources._30;
            this.tsbExcelDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExcelDownload.Name = "tsbExcelDownload";
            this.tsbExcelDownload.Size = new System.Drawing.Size(80, 24);
            this.tsbExcelDownload.Text = "模板下载";
            this.tsbExcelDownload.Click += new System.EventHandler(this.tsbExcelDownload_Click);
            // 
            // tsbExcelImport
            // 
            this.tsbExcelImport.Image = Properties.Resources._9;
            this.tsbExcelImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExcelImport.Name = "tsbExcelImport";
            this.tsbExcelImport.Size = new System.Drawing.Size(56, 24);
            this.tsbExcelImport.Text = "导入";
            this.tsbExcelImport.Click += new System.EventHandler(this.tsbExcelImport_Click);
            // 
            // tsbExtract
            // 
            this.tsbExtract.Image = ((System.Drawing.Image)(resources.GetObject("tsbExtract.Image")));
            this.tsbExtract.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExtract.Name = "tsbExtract";
            this.tsbExtract.Size = new System.Drawing.Size(56, 24);
            this.tsbExtract.Text = "提取";
            this.tsbExtract.Click += new System.EventHandler(this.tsbExtract_Click);
            // 
            // tsbAddLine
            // 
            this.tsbAddLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddLine.Image")));
            this.tsbAddLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddLine.Name = "tsbAddLine";
            this.tsbAddLine.Size = new System.Drawing.Size(68, 24);
            this.tsbAddLine.Text = "增加行";
            this.tsbAddLine.Click += new System.EventHandler(this.tsbAddLine_Click);
            // 
            // tsbDeleteLine
            // 
            this.tsbDeleteLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteLine.Image")));
            this.tsbDeleteLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteLine.Name = "tsbDeleteLine";
            this.tsbDeleteLine.Size = new System.Drawing.Size(68, 24);
            this.tsbDeleteLine.Text = "删除行";
            this.tsbDeleteLine.Click += new System.EventHandler(this.tsbDeleteLine_Click);
            // 
            // tsbClear
            // 
            this.tsbClear.Image = ((System.Drawing.Image)(resources.GetObject("tsbClear.Image")));
            this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new System.Drawing.Size(56, 24);
            this.tsbClear.Text = "重填";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(56, 24);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbDeclare
            // 
            this.tsbDeclare.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeclare.Image")));
            this.tsbDeclare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeclare.Name = "tsbDeclare";
            this.tsbDeclare.Size = new System.Drawing.Size(56, 24);
            this.tsbDeclare.Text = "申报";
            this.tsbDeclare.Click += new System.EventHandler(this.tsbDeclare_Click);
            // 
            // tsbFeedback
            // 
            this.tsbFeedback.Image = ((System.Drawing.Image)(resources.GetObject("tsbFeedback.Image")));
            this.tsbFeedback.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeedback.Name = "tsbFeedback";
            this.tsbFeedback.Size = new System.Drawing.Size(56, 24);
            this.tsbFeedback.Text = "反馈";
            this.tsbFeedback.Click += new System.EventHandler(this.tsbFeedback_Click);
            // 
            // tsbFormula
            // 
            this.tsbFormula.Checked = true;
            this.tsbFormula.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbFormula.Image = Properties.Resources.Formula;
            this.tsbFormula.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFormula.Name = "tsbFormula";
            this.tsbFormula.Size = new System.Drawing.Size(80, 24);
            this.tsbFormula.Text = "公式校验";
            this.tsbFormula.CheckedChanged += new System.EventHandler(this.tsbFormula_CheckedChanged);
            this.tsbFormula.Click += new System.EventHandler(this.tsbFormula_Click);
            // 
            // tsbTBSM
            // 
            this.tsbTBSM.Image = Properties.Resources._151;
            this.tsbTBSM.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTBSM.Name = "tsbTBSM";
            this.tsbTBSM.Size = new System.Drawing.Size(80, 24);
            this.tsbTBSM.Text = "填报说明";
            this.tsbTBSM.Click += new System.EventHandler(this.tsbTBSM_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(56, 24);
            this.tsbPrint.Text = "打印";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsbExport
            // 
            this.tsbExport.Image = ((System.Drawing.Image)(resources.GetObject("tsbExport.Image")));
            this.tsbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new System.Drawing.Size(56, 24);
            this.tsbExport.Text = "导出";
            this.tsbExport.Click += new System.EventHandler(this.tsbExport_Click);
            // 
            // tsbFullScreen
            // 
            this.tsbFullScreen.Image = Properties.Resources._29;
            this.tsbFullScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFullScreen.Name = "tsbFullScreen";
            this.tsbFullScreen.Size = new System.Drawing.Size(56, 24);
            this.tsbFullScreen.Text = "全屏";
            this.tsbFullScreen.Click += new System.EventHandler(this.tsbFullScreen_Click);
            // 
            // scTBSM
            // 
            this.scTBSM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scTBSM.Location = new System.Drawing.Point(0, 27);
            this.scTBSM.Name = "scTBSM";
            this.scTBSM.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scTBSM.Panel1
            // 
            this.scTBSM.Panel1.Controls.Add(this.fpSpread1);
            // 
            // scTBSM.Panel2
            // 
            this.scTBSM.Panel2.Controls.Add(this.tcInfo);
            this.scTBSM.Size = new System.Drawing.Size(994, 499);
            this.scTBSM.SplitterDistance = 282;
            this.scTBSM.TabIndex = 27;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, 运输发票, Row 0, Column 0, ";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(994, 282);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.TabStripRatio = 0.8;
            this.fpSpread1.DialogKey += new FarPoint.Win.Spread.DialogKeyEventHandler(this.fpSpread1_DialogKey);
            this.fpSpread1.SheetTabClick += new FarPoint.Win.Spread.SheetTabClickEventHandler(this.fpSpread1_SheetTabClick);
            this.fpSpread1.ActiveSheetChanged += new System.EventHandler(this.fpSpread1_ActiveSheetChanged);
            this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_EditChange);
            // 
            // tcInfo
            // 
            this.tcInfo.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tcInfo.Controls.Add(this.tpTBSM);
            this.tcInfo.Controls.Add(this.tpBXX);
            this.tcInfo.Controls.Add(this.tpSHJG);
            this.tcInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcInfo.Location = new System.Drawing.Point(0, 0);
            this.tcInfo.Name = "tcInfo";
            this.tcInfo.SelectedIndex = 0;
            this.tcInfo.Size = new System.Drawing.Size(994, 213);
            this.tcInfo.TabIndex = 2;
            // 
            // tpTBSM
            // 
            this.tpTBSM.Controls.Add(this.txtTBSM);
            this.tpTBSM.Location = new System.Drawing.Point(4, 4);
            this.tpTBSM.Name = "tpTBSM";
            this.tpTBSM.Padding = new System.Windows.Forms.Padding(3);
            this.tpTBSM.Size = new System.Drawing.Size(986, 187);
            this.tpTBSM.TabIndex = 0;
            this.tpTBSM.Text = "填报说明";
            this.tpTBSM.UseVisualStyleBackColor = true;
            // 
            // txtTBSM
            // 
            this.txtTBSM.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTBSM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTBSM.Location = new System.Drawing.Point(3, 3);
            this.txtTBSM.Multiline = true;
            this.txtTBSM.Name = "txtTBSM";
            this.txtTBSM.ReadOnly = true;
            this.txtTBSM.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTBSM.Size = new System.Drawing.Size(980, 181);
            this.txtTBSM.TabIndex = 0;
            // 
            // tpBXX
            // 
            this.tpBXX.Controls.Add(this.dgvBXX);
            this.tpBXX.Location = new System.Drawing.Point(4, 4);
            this.tpBXX.Name = "tpBXX";
            this.tpBXX.Padding = new System.Windows.Forms.Padding(3);
            this.tpBXX.Size = new System.Drawing.Size(986, 187);
            this.tpBXX.TabIndex = 2;
            this.tpBXX.Text = "表信息";
            this.tpBXX.UseVisualStyleBackColor = true;
            // 
            // dgvBXX
            // 
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = System.Drawing.Color.FromArgb(181, 203, 227);
            this.dgvBXX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOrderNo,
            this.colTS_BB_BXXBSM,
            this.colIsMust,
            this.colIsSaved});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(3, 3);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new System.Drawing.Size(980, 181);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
            // 
            // colOrderNo
            // 
            this.colOrderNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colOrderNo.DataPropertyName = "OrderNo";
            this.colOrderNo.HeaderText = "序号";
            this.colOrderNo.Name = "colOrderNo";
            this.colOrderNo.ReadOnly = true;
            this.colOrderNo.Width = 54;
            // 
            // colTS_BB_BXXBSM
            // 
            this.colTS_BB_BXXBSM.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colTS_BB_BXXBSM.DataPropertyName = "TS_BB_BXX.BSM";
            this.colTS_BB_BXXBSM.HeaderText = "报表名称";
            this.colTS_BB_BXXBSM.Name = "colTS_BB_BXXBSM";
            this.colTS_BB_BXXBSM.ReadOnly = true;
            this.colTS_BB_BXXBSM.Width = 78;
            // 
            // colIsMust
            // 
            this.colIsMust.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsMust.HeaderText = "是否必填表";
            this.colIsMust.Name = "colIsMust";
            this.colIsMust.ReadOnly = true;
            this.colIsMust.Width = 90;
            // 
            // colIsSaved
            // 
            this.colIsSaved.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsSaved.HeaderText = "是否已保存";
            this.colIsSaved.Name = "colIsSaved";
            this.colIsSaved.ReadOnly = true;
            this.colIsSaved.Width = 90;
            // 
            // tpSHJG
            // 
            this.tpSHJG.Controls.Add(this.dgvSHJG);
            this.tpSHJG.Location = new System.Drawing.Point(4, 4);
            this.tpSHJG.Name = "tpSHJG";
            this.tpSHJG.Padding = new System.Windows.Forms.Padding(3);
            this.tpSHJG.Size = new System.Drawing.Size(986, 187);
            this.tpSHJG.TabIndex = 1;
            this.tpSHJG.Text = "审核结果";
            this.tpSHJG.UseVisualStyleBackColor = true;
            // 
            // dgvSHJG
            // 
            this.dgvSHJG.AllowUserToAddRows = false;
            this.dgvSHJG.AllowUserToDeleteRows = false;
            this.dgvSHJG.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgvSHJG.BackgroundColor = System.Drawing.Color.FromArgb(181, 203, 227);
            this.dgvSHJG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSHJG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colResultBSM,
            this.colResultLC,
            this.colResultSHGX,
            this.colResultGZMS});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSHJG.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSHJG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSHJG.Location = new System.Drawing.Point(3, 3);
            this.dgvSHJG.MultiSelect = false;
            this.dgvSHJG.Name = "dgvSHJG";
            this.dgvSHJG.ReadOnly = true;
            this.dgvSHJG.RowTemplate.Height = 23;
            this.dgvSHJG.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSHJG.Size = new System.Drawing.Size(980, 181);
            this.dgvSHJG.TabIndex = 31;
            // 
            // colResultBSM
            // 
            this.colResultBSM.DataPropertyName = "BSM";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colResultBSM.DefaultCellStyle = dataGridViewCellStyle2;
            this.colResultBSM.HeaderText = "报表名称";
            this.colResultBSM.Name = "colResultBSM";
            this.colResultBSM.ReadOnly = true;
            this.colResultBSM.Width = 133;
            // 
            // colResultLC
            // 
            this.colResultLC.DataPropertyName = "LC";
            this.colResultLC.HeaderText = "栏次";
            this.colResultLC.Name = "colResultLC";
            this.colResultLC.ReadOnly = true;
            this.colResultLC.Width = 60;
            // 
            // colResultSHGX
            // 
            this.colResultSHGX.DataPropertyName = "SHGX";
            this.colResultSHGX.HeaderText = "审核关系";
            this.colResultSHGX.Name = "colResultSHGX";
            this.colResultSHGX.ReadOnly = true;
            this.colResultSHGX.Width = 80;
            // 
            // colResultGZMS
            // 
            this.colResultGZMS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colResultGZMS.DataPropertyName = "GZMS";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colResultGZMS.DefaultCellStyle = dataGridViewCellStyle3;
            this.colResultGZMS.HeaderText = "公式";
            this.colResultGZMS.Name = "colResultGZMS";
            this.colResultGZMS.ReadOnly = true;
            // 
            // frmTS_DKDJ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 526);
            this.Controls.Add(this.scTBSM);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmTS_DKDJ";
            this.Text = "通用代扣代缴申报";
            this.Load += new System.EventHandler(this.frmOD_CW_SmallQY_Load);
            this.Shown += new System.EventHandler(this.frmOD_CW_XQY_Shown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.frmOD_CW_XQY_PreviewKeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.scTBSM.Panel1.ResumeLayout(false);
            this.scTBSM.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scTBSM)).EndInit();
            this.scTBSM.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            this.tcInfo.ResumeLayout(false);
            this.tpTBSM.ResumeLayout(false);
            this.tpTBSM.PerformLayout();
            this.tpBXX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            this.tpSHJG.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSHJG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
