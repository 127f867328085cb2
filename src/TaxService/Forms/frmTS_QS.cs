/*
 * Shows the deed-tax declaration sheet in a FarPoint spread, records entries for the filing
 * period, and starts the declaration flow. On Shown, the form builds pubXMLFileLst from the report
 * catalogue, loads the sheets, and forces one active-sheet load. After that, each activation that
 * follows a tab click (or a programmatic call) reloads that sheet's formulas and, only on the
 * first visit, its data. The data comes from a saved filing record or from the extract helpers.
 * pubXMLFileLst is the state shared with the FpSOperater helpers, which read and write per-sheet
 * flags for XML loaded, data loaded, editing and formula checking. Saving validates the active
 * sheet with Check_Data, then writes a filing header plus one detail row. Declaring is refused
 * while any sheet is flagged as edited.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using NPOI.HSSF.UserModel;
using TS_BB_BXX = Pelbevio.eTax.TaxService.Model.TS_BB_BXX;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_QS : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmTS_QS()
        {
            // InitializeComponent must run before init_var and the event handlers, because they
            // touch the designer controls. init_var also reads PublicInfo.Sys_Comp, so the company
            // profile must already be set when this form is constructed.
            InitializeComponent();
            // lrb is handed to frmTS_SB_Extract.js_lj for sheets tagged BDDM_22001002, and xjllb
            // for sheets tagged 912, from fpSpread1_Change; their fixed lengths are what js_lj
            // receives.
            lrb = new decimal[100];
            zcfzb = new string[150];
            xjllb = new decimal[100];
            init_var();
        }

        /// <summary>
        /// 申报种类，增值税、买方所得税、卖方所得税、土地增值税、个税等
        /// </summary>
        private EnumModuleType pubModuleType;
        /// <summary>
        /// 申报种类，增值税、买方所得税、卖方所得税、土地增值税、个税等
        /// </summary>
        public EnumModuleType ModuleType
        {
            // Read once in frmOD_CW_SmallQY_Load; it has to be assigned before the form's Load
            // event to change which toolbar buttons appear.
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }
        /// <summary>
        /// Period bounds picked by init_var from CW_YJNBZ; LoadQS21901001 passes them to
        /// frmTS_SB_Extract.CW_PD when no saved filing record exists.
        /// </summary>
        private string sq_start = "";
        private string sq_stop = "";
        /// <summary>
        /// Set true only for the yearly setting (CW_YJNBZ 3).
        /// </summary>
        private bool nb = false;
        /// <summary>
        /// One descriptor per report sheet, in OrderNo order, carrying the load, editing and
        /// formula flags that FpSOperater reads and writes; sheet indexes in fpSpread1 are assumed
        /// to line up with this list in tsbExport_Click.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged: the handler does work only while this is true and
        /// clears it at once, so only an activation preceded by a tab click, Shown or export
        /// reloads a sheet.
        /// </summary>
        private bool bIsClickSheet = false;

        private decimal[] lrb;
        private string[] zcfzb;
        private decimal[] xjllb;

        /// <summary>
        /// Maps CW_YJNBZ to period bounds: 1 gives the month, 2 the season, 3 the year, and any
        /// other value falls back to the month. For example, a value of 2 sets sq_start to
        /// SeasonStartString and sq_stop to SeasonEndString, and leaves nb false.
        /// </summary>
        public void init_var()
        {
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
            case 1:
                sq_start = TS_SB_Date.MonthStartString;
                sq_stop = TS_SB_Date.MonthEndString;
                nb = false;
                break;
            case 2:
                sq_start = TS_SB_Date.SeasonStartString;
                sq_stop = TS_SB_Date.SeasonEndString;
                nb = false;
                break;
            case 3:
                sq_start = TS_SB_Date.YearStartString;
                sq_stop = TS_SB_Date.YearEndString;
                nb = true;
                break;
            default:
                sq_start = TS_SB_Date.MonthStartString;
                sq_stop = TS_SB_Date.MonthEndString;
                nb = false;
                break;
            }
        }


        /// <summary>
        /// Rebuilds descriptors into the current pubXMLFileLst object in place. tsbSelect_Click
        /// swaps in a new list before calling this, so the previous list keeps its flags for the
        /// cancel path.
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            pubXMLFileLst.Clear();

            // Catalogue rows for 21901 are sorted by OrderNo here, and that order becomes the
            // sheet order loaded by FpSOperater.LoadSpreadSheetEx.
            List<Model.TS_BB_BXX> lstBXX = new BLL.TS_BB_BXX().GetModelList(21901);
            lstBXX = lstBXX.OrderBy(r => r.OrderNo).ToList();

            for (int i = 0; i < lstBXX.Count; i++)
            {
                // Required tables (IsMust == 1) start visible and optional ones start hidden. Both
                // load flags start false, so Load_SB_Data treats every sheet as never loaded. The
                // template path is StartupPath\TaxService\BBBY joined with XmlPath.
                TS_XMLFileInfoEx sinfo = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = lstBXX[i],
                    PathAbsolute = System.IO.Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", lstBXX[i].XmlPath),
                    IsMust = lstBXX[i].IsMust == 1 ? true : false,
                    IsVisible = lstBXX[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(sinfo);
            }

            //加载已选择的报表
            string deDate = TS_SB_Date.MonthString;
            // Tables already chosen for this taxpayer in the current month are made visible as
            // well. A selection row is matched to a descriptor by BDH, and the inner break stops
            // at the first match, so duplicate BDHs in the catalogue only reveal the first entry.
            List<Model.TS_BB_BXXSel> lstBXXSel = new BLL.TS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 21901, deDate);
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
        /// 加载报表数据
        /// </summary>
        /// <param name="inBDH">表单代号</param>
        private void Load_SB_Data(int inBDH)
        {
            // Picks the sheet whose Tag equals inBDH, and the last match wins if several share it.
            // If none matches, sv stays the freshly created, unattached SheetView.
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if (Convert.ToInt32(fpSpread1.Sheets[i].Tag) == inBDH) 
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            // Precondition: the descriptor for this code must already have its XML loaded
            // (fpSpread1_ActiveSheetChanged calls LoadSpreadSheetActiveEx first); otherwise this
            // throws before any formula or data work.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            //加载公式
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // Formulas are reapplied on every activation, but data only once. On the first
                    // activation of 21901001, IsLoadData is set and control falls through to
                    // LoadQS21901001. On any later activation, the method returns right after
                    // Load_FormulaEn, so user edits are not overwritten.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData) //已加载数据则返回
                        return;
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }


            //契税申报表
            if (inBDH == 21901001)
            {
                LoadQS21901001(sv);
            }
        }

        /// <summary>
        /// 契税申报表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadQS21901001(SheetView sv)
        {
            int DeclareType = PublicInfo.Sys_Comp.CW_YJNBZ;
            // The month string is the period key for the filing-header lookup and for DisplayBBZT,
            // whatever the CW_YJNBZ setting is.
            string de = TS_SB_Date.MonthString;
            string des = TS_SB_Date.MonthSpanString;

            // Profile defaults are written to the active sheet first. When reached from
            // fpSpread1_ActiveSheetChanged, that is the same sheet as sv, so a saved record below
            // overwrites these same cells.
            fpSpread1.ActiveSheet.Cells[1, 1].Text = DateTime.Now.ToString("yyyy-MM-dd");
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[3, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[3, 5].Text = TS_BB_CodeToText.TS_DM_DJLB(PublicInfo.Sys_Comp.NSRLB.ToString());
            fpSpread1.ActiveSheet.Cells[4, 2].Text = TS_BB_CodeToText.TS_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm);
            // The industry name comes from the business-layer lookup by HYDM; the result's MC is
            // dereferenced directly.
            fpSpread1.ActiveSheet.Cells[4, 7].Text = new BLL.TS_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM).MC.ToString();
            fpSpread1.ActiveSheet.Cells[5, 2].Text = TS_BB_CodeToText.TS_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
            fpSpread1.ActiveSheet.Cells[5, 7].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm;
            fpSpread1.ActiveSheet.Cells[6, 2].Text = PublicInfo.Sys_Comp.G3_fddbrxm;
            fpSpread1.ActiveSheet.Cells[6, 7].Text = PublicInfo.Sys_Comp.G3_scjydlxdh;


            // A filing header for this registration number, code and month decides which branch
            // runs. With a header, its SFGSJY value restores the formula toggle. The handler is
            // called directly because CheckedChanged fires only when Checked actually changes, and
            // Write_FormulaEn/EnableFormula must run even when the value is already the same.
            Model.TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21901001,de);
            if (bsy != null)
            {
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are fetched with the filter "BXH=" plus the header number, the same
                // key SaveQS21901001 writes with; only the first row is displayed.
                IList<Model.TS_QS_21901001> lstQS=BLLInstance.CreateTS_QS_21901001().GetModelList("BXH="+bsy.BXH);
                if (lstQS.Count > 0)
                {
                    sv.Cells[1, 1].Text = lstQS[0].tbrq.ToString();
                    sv.Cells[2, 1].Text = lstQS[0].nsrsbh.ToString();
                    sv.Cells[3, 2].Text = lstQS[0].csf_mc.ToString();
                    // Stored codes are turned back into display text, and a null code is replaced
                    // with "" before conversion; SaveQS21901001 reverses this with
                    // TS_BB_TextToCode.
                    sv.Cells[3, 5].Text = TS_BB_CodeToText.TS_DM_DJLB(lstQS[0].csf_nsrlb ?? "");
                    sv.Cells[4, 2].Text = TS_BB_CodeToText.TS_DM_DJZCLX(lstQS[0].csf_zclx ?? "");
                    sv.Cells[4, 7].Text = new BLL.TS_BB_DM_HYDMMX().GetModel(lstQS[0].csf_hy.ToString()).MC.ToString();
                    sv.Cells[5, 2].Text = TS_BB_CodeToText.TS_DM_SFZJLX(lstQS[0].csf_sfzjlx ?? "");
                    sv.Cells[5, 7].Text = Convert.ToString(lstQS[0].csf_sfzjhm);
                    sv.Cells[6, 2].Text = Convert.ToString(lstQS[0].csf_lxr);
                    sv.Cells[6, 7].Text = Convert.ToString(lstQS[0].csf_lxfs);
                    sv.Cells[7, 2].Text = Convert.ToString(lstQS[0].zrf_mc);
                    sv.Cells[7, 5].Text = TS_BB_CodeToText.TS_DM_DJLB(lstQS[0].zrf_nsrlb ?? "");
                    sv.Cells[8, 2].Text = Convert.ToString(lstQS[0].zrf_sbh);
                    sv.Cells[8, 5].Text = TS_BB_CodeToText.TS_DM_DJZCLX(lstQS[0].zrf_zclx ?? "");
                    sv.Cells[9, 2].Text = TS_BB_CodeToText.TS_DM_SFZJLX(lstQS[0].zrf_sfzjlx ?? "");
                    sv.Cells[9, 5].Text = Convert.ToString(lstQS[0].zrf_sfzjhm);
                    sv.Cells[9, 8].Text = Convert.ToString(lstQS[0].zrf_lxfs);
                    sv.Cells[10, 2].Text = Convert.ToString(lstQS[0].htqdrq);
                    sv.Cells[10, 5].Text = Convert.ToString(lstQS[0].fwdz);
                    sv.Cells[10, 8].Text = TS_BB_CodeToText.TS_DM_QS_QSZYDX(lstQS[0].qszydx ?? "");
                    sv.Cells[11, 2].Text = TS_BB_CodeToText.TS_DM_QS_QSZYFS(lstQS[0].qszyfs ?? "");
                    sv.Cells[11, 5].Text = TS_BB_CodeToText.TS_DM_QS_QSZYYT(lstQS[0].yt ?? "");
                    // Numeric fields are shown through ToString and parsed back on save by
                    // TS_DataConvert.GetDecimalFromCellText.
                    sv.Cells[13, 2].Text = lstQS[0].qszymj.ToString();
                    sv.Cells[13, 5].Text = lstQS[0].cjjg.ToString();
                    sv.Cells[13, 8].Text = lstQS[0].cjdj.ToString();
                    sv.Cells[14, 2].Text = lstQS[0].pgjg.ToString();
                    sv.Cells[14, 5].Text = lstQS[0].jsjg.ToString();
                    sv.Cells[14, 8].Text = lstQS[0].sl.ToString();
                    sv.Cells[15, 2].Text = lstQS[0].jzse.ToString();
                    sv.Cells[15, 4].Text = Convert.ToString(lstQS[0].jmxzdm);
                    sv.Cells[15, 6].Text = lstQS[0].jmse.ToString();
                    sv.Cells[15, 8].Text = lstQS[0].ynse.ToString();

                    // The transferor's industry is shown as "name code" only when a code is
                    // stored. SaveQS21901001 takes the text after the last space to get the code
                    // back.
                    if ((lstQS[0].zrf_hy ?? "") != "")
                    {
                        sv.Cells[8, 8].Text = new BLL.TS_BB_DM_HYDMMX().GetModel(lstQS[0].zrf_hy.ToString()).MC.ToString() + " " + lstQS[0].zrf_hy;
                    }

                }
            }
            else
            {
                // With no saved header, the form tries to prefill from an archive under the
                // startup path. Create_Temp prepares the folder, the first zip name found is
                // extracted, and CW_PD looks for a file covering sq_start to sq_stop. A non-empty
                // name is loaded into the active sheet and then deleted; otherwise LoadSQSJDB
                // runs.
                string nsrsbh, sPath;
                string uzippath;
                bool bDir;
                string zipname = "";
                nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
                sPath = System.Windows.Forms.Application.StartupPath;
                bDir = frmTS_SB_Extract.Create_Temp(sPath);
                if (bDir)
                {
                    List<string> lst_zip = frmTS_SB_Extract.getzipname(sPath);
                    if (lst_zip != null)
                    {
                        if (lst_zip.Count > 0)
                        {
                            zipname = lst_zip[0];
                            if (zipname != "")
                            {
                                bool blnew = frmTS_SB_Extract.EX_ZIP(sPath, zipname);
                                if (blnew)
                                {
                                    string sss = frmTS_SB_Extract.get_sq();
                                    string nnnnn = frmTS_SB_Extract.CW_PD(sPath, sq_start, sq_stop, "CWBBXQY");
                                    if (nnnnn != "")
                                    {
                                        bool bl = frmTS_SB_Extract.CW_ADD_DATA(fpSpread1.ActiveSheet, sPath, nnnnn, 1, 5, 37, 3, 7, 2, "zcfzb");
                                        // The file deleted is built from get_sq's result and the
                                        // name CW_PD returned, under TaxService\Temp_CWSQ, so it
                                        // is removed only after CW_ADD_DATA has read it.
                                        string remoteZipFile = sPath + "\\TaxService\\Temp_CWSQ\\CW_" + sss + "\\" + nnnnn;
                                        bool bl2 = frmTS_SB_Extract.Del_file(remoteZipFile);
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
                // A sheet without a saved header always starts with formula checking on, with the
                // handler called directly for the same reason as above.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // Runs on both branches, so the status display reflects the month period after every
            // first load.
            FpSOperater.DisplayBBZT(fpSpread1, de);
        }

        /// <summary>
        /// 校验数据
        /// </summary>
        /// <returns>是否合法</returns>
        private bool Check_Data(FarPoint.Win.Spread.SheetView sv)
        {
            // Commits the cell being edited so the Text reads below see the user's last
            // keystrokes.
            this.fpSpread1.StopCellEditing();
            // When formula checking is off, every rule is skipped and the sheet counts as valid.
            if (tsbFormula.Checked)
            {
                // Only the sheet tagged BDDM_21901001 has rules here; any other sheet passes.
                if (Convert.ToInt32(sv.Tag) == Convert.ToInt32(EnumTS_SB_BDDM.BDDM_21901001))
                {
                    #region 契税申报表

                    // Required cells are checked in a fixed order, and the first empty one shows
                    // its warning and returns false. For example, if both the contract date at
                    // (10,2) and the address at (10,5) are empty, only the contract-date message
                    // appears on that save.
                    if (sv.Cells[10, 2].Text == "" || sv.Cells[10, 2].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "合同签订日期不能为空，请审核！");
                        return false;
                    }
                    if (sv.Cells[10, 5].Text == "" || sv.Cells[10, 5].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "土地房屋坐落地址不能为空，请核实！");
                        return false;
                    }
                    if (sv.Cells[10, 8].Text == "" || sv.Cells[10, 8].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "权属转移对象必选一项，请核实！");
                        return false;
                    }
                    if (sv.Cells[11, 2].Text == "" || sv.Cells[11, 2].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "权属转移方式必选一项，请审核！");
                        return false;
                    }
                    if (sv.Cells[11, 5].Text == "" || sv.Cells[11, 5].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "用途必选一项，请核实！");
                        return false;
                    }
                    if (sv.Cells[13, 2].Text == "" || sv.Cells[13, 2].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "权属转移面积不能为空，请核实！");
                        return false;
                    }
                    if (sv.Cells[13, 5].Text == "" || sv.Cells[13, 5].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "成交价格不能为空，请核实！");
                        return false;
                    }
                    if (sv.Cells[13, 8].Text == "" || sv.Cells[13, 8].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "成交单价不能为空，请核实！");
                        return false;
                    }
                    if (sv.Cells[14, 2].Text == "" || sv.Cells[14, 2].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "评估价格不能为空，请核实！");
                        return false;
                    }
                    if (sv.Cells[14, 5].Text == "" || sv.Cells[14, 5].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "计税价格不能为空，请核实！");
                        return false;
                    }
                    if (sv.Cells[14, 8].Text == "" || sv.Cells[14, 8].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "税率不能为空，请核实！");
                        return false;
                    }
                    if (sv.Cells[15, 2].Text == "" || sv.Cells[15, 2].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "计征税额不能为空，请核实！");
                        return false;
                    }
                    if (sv.Cells[15, 6].Text == "" || sv.Cells[15, 6].Text == null)
                    {
                        // The exemption amount must be filled even when there is none; the message
                        // asks for 0.00 rather than allowing an empty cell.
                        MessageEx.ShowWarnMsg("系统提示", "减免税额不能为空，没有请填写0.00，请核实！");
                        return false;
                    }
                    if (sv.Cells[15, 8].Text == "" || sv.Cells[15, 8].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "应纳税额不能为空，请核实！");
                        return false;
                    }
                    #endregion
                }
            }
            return true;
        }

        /// <summary>
        /// 保存契税申报表
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveQS21901001(SheetView sheet)
        {
            // The sheet's tag is the table code used to read that sheet's formula flag from
            // pubXMLFileLst.
            int bdh = Convert.ToInt32(sheet.Tag);

            int DeclareType = PublicInfo.Sys_Comp.CW_YJNBZ;
            string de = TS_SB_Date.MonthString;

            //报备
            Model.TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, Convert.ToInt32(EnumTS_SB_BDDM.BDDM_21901001), de);
            if (bsy == null)
            {
                Model.TS_BB_BSY tbb = new Model.TS_BB_BSY();
                tbb.NSRSBH = PublicInfo.Sys_Comp.NSRSBH;
                tbb.DJXH = PublicInfo.Sys_Comp.G3_djxh;
                tbb.BDH = Convert.ToInt32(EnumTS_SB_BDDM.BDDM_21901001);
                tbb.SSSQ = de;
                tbb.LRSJ = DateTime.Now;
                tbb.QSSJ = string.Empty;
                tbb.JZSJ = string.Empty;
                tbb.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateTS_BB_BSY().Add(tbb);
                //获取报备
                bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, Convert.ToInt32(EnumTS_SB_BDDM.BDDM_21901001), de);
            }
            // If the header still cannot be read, no detail row is written, but the operation log
            // and status refresh below still run.
            if (bsy != null)
            {
                // SFGSJY is refreshed from the sheet's current formula flag on every save, so
                // LoadQS21901001 can restore the toggle the next time this period is opened.
                bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateTS_BB_BSY().Update(bsy);
                List<Model.TS_QS_21901001> lstQS = new List<Model.TS_QS_21901001>();
                Model.TS_QS_21901001 tl = new Model.TS_QS_21901001();
                // Builds the single detail row (lc = 1). The purchaser's registration type and
                // industry come from the company profile, not from cells (4,2) and (4,7). For the
                // three coded choice cells, only the leading 5, 3 and 2 characters are kept, and
                // shorter text is stored whole. Amounts are parsed with GetDecimalFromCellText.
                tl = new Model.TS_QS_21901001()
                {
                    bxh=bsy.BXH,
                    lc=1,
                    sqq = TS_SB_Date.MonthStartString1,
                    sqz = TS_SB_Date.MonthEndString1,//申报所属期止
                    tbrq=sheet.Cells[1, 1].Text.Trim(),
                    nsrsbh = sheet.Cells[2, 1].Text.Trim(),
                    csf_mc = sheet.Cells[3, 2].Text,
                    csf_nsrlb = TS_BB_TextToCode.TS_DM_DJLB(sheet.Cells[3, 5].Text.Trim()),
                    csf_zclx = PublicInfo.Sys_Comp.G3_djzclxDm,
                    csf_hy = PublicInfo.Sys_Comp.HYDM,
                    csf_sfzjlx = TS_BB_TextToCode.TS_DM_SFZJLX(sheet.Cells[5, 2].Text.Trim()),
                    csf_sfzjmc = sheet.Cells[5, 2].Text,
                    csf_sfzjhm = sheet.Cells[5, 7].Text,
                    csf_lxr = sheet.Cells[6, 2].Text,
                    csf_lxfs = sheet.Cells[6, 7].Text,
                    zrf_mc = sheet.Cells[7, 2].Text,
                    zrf_nsrlb = TS_BB_TextToCode.TS_DM_DJLB(sheet.Cells[7, 5].Text),
                    zrf_sbh = sheet.Cells[8, 2].Text,
                    zrf_zclx = TS_BB_TextToCode.TS_DM_DJZCLX(sheet.Cells[8, 5].Text),
                    zrf_hy = "",
                    zrf_sfzjlx = TS_BB_TextToCode.TS_DM_SFZJLX(sheet.Cells[9, 2].Text.Trim()),
                    zrf_sfzjmc = sheet.Cells[9, 2].Text,
                    zrf_sfzjhm = sheet.Cells[9, 5].Text,
                    zrf_lxfs = sheet.Cells[9, 8].Text,
                    htqdrq = sheet.Cells[10, 2].Text,
                    fwdz = sheet.Cells[10, 5].Text,
                    qszydx = sheet.Cells[10, 8].Text.Length >= 5 ? sheet.Cells[10, 8].Text.Substring(0, 5) : sheet.Cells[10, 8].Text,
                    yt = sheet.Cells[11, 5].Text.Length >= 3 ? sheet.Cells[11, 5].Text.Substring(0, 3) : sheet.Cells[11, 5].Text,
                    qszyfs = sheet.Cells[11, 2].Text.Length >= 2 ? sheet.Cells[11, 2].Text.Substring(0, 2) : sheet.Cells[11, 2].Text,
                    wyzf = sheet.Cells[11, 8].Text,
                    qszymj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[13, 2].Text),
                    cjjg = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[13, 5].Text),
                    cjdj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[13, 8].Text),
                    pgjg = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[14, 2].Text),
                    jsjg = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[14, 5].Text),
                    sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[14, 8].Text),
                    jzse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[15, 2].Text),
                    jmxzdm = sheet.Cells[15, 4].Text,
                    jmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[15, 6].Text),
                    ynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[15, 8].Text)
                    
                };
                // When there is no space in the cell, LastIndexOf returns -1 and the whole text is
                // kept. For example, "ABC 123" stores "123", while "123" stores "123".
                if (sheet.Cells[8, 8].Text != "")
                {
                    // The industry picker writes the name, a space and the code.
                    tl.zrf_hy = sheet.Cells[8, 8].Text.Substring(sheet.Cells[8, 8].Text.LastIndexOf(' ') + 1);
                }
               
                fpSpread1.StopCellEditing();
                lstQS.Add(tl);
               

                // Rows are written under the header's BXH, the key LoadQS21901001 later queries
                // with.
                BLLInstance.CreateTS_QS_21901001().DeleteAddTran(bsy.BXH,lstQS);

            }

            Pelbevio.eTax.Common.Public.PublicInfo Opr = new Pelbevio.eTax.Common.Public.PublicInfo();
            Opr.AddOprLog("信息采集-契税-契税申报表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, de);
        }


        #region Event
        private void frmOD_CW_SmallQY_Load(object sender, EventArgs e)
        {
            // In TSForCW mode, the line, declare and feedback buttons are shown. tsbFeedback is
            // hidden again at the end of this method in every mode, and
            // fpSpread1_ActiveSheetChanged later hides the line buttons.
            EnumModuleType st = this.ModuleType;
            //TSForCW:从涉税财务传入
            if (st == EnumModuleType.TSForCW) 
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
                tsbDeclare.Visible = true;
                tsbFeedback.Visible = true;
            }

            // Lets queued window messages run before the splitter sizing below.
            Application.DoEvents();

            // The info pane starts collapsed, and the splitter is set with integer division. With
            // a height of 499, that gives 499 / 3 = 166, times 2 = 332.
            this.scTBSM.Panel2Collapsed = true;
            this.scTBSM.SplitterDistance = this.scTBSM.Height / 3 * 2;

            // Only the designer columns are shown. Bound columns take values by DataPropertyName,
            // and the unbound ones are filled in dgvBXX_DataBindingComplete.
            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false;

            tsbFeedback.Visible = false;
        }

        private void frmOD_CW_XQY_Shown(object sender, EventArgs e)
        {
            // Order matters: the descriptors must exist before LoadSpreadSheetEx builds sheets
            // from them. Setting bIsClickSheet lets the direct fpSpread1_ActiveSheetChanged call
            // pass its gate and load the first active sheet.
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            bIsClickSheet = true;

            fpSpread1_ActiveSheetChanged(null, null);

            // The hint is shown only when the company's QYDM equals 22.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        /// <summary>
        /// Save path: commit the edit, validate, save (only for the BDDM_21901001 sheet), report
        /// success and clear the sheet's editing flag. A failed validation returns from inside the
        /// try, so no operation log is written. An exception is logged and warned about, leaves the
        /// editing flag set, and still reaches the log line below.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();

            try
            {
                //检查
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }

                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == Convert.ToInt32(EnumTS_SB_BDDM.BDDM_21901001))
                {
                    SaveQS21901001(fpSpread1.ActiveSheet);
                }

                MessageEx.ShowOkMsg("保存成功！");

                FpSOperater.Write_IsEditing(pubXMLFileLst, Convert.ToInt32(fpSpread1.ActiveSheet.Tag), false);
            }
            catch (Exception ee)
            {
                Log.Error(ee);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }

            Pelbevio.eTax.Common.Public.PublicInfo Opr = new Pelbevio.eTax.Common.Public.PublicInfo();
            Opr.AddOprLog("信息采集-契税-保存数据");
        }

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Commits the cell in progress before Save_SB_All reads the sheets.
            fpSpread1.StopCellEditing();

            Save_SB_All();
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            #region 清空核心代码
            // The period string follows CW_YJNBZ (month, season, year, else month). IfCanEditMsg
            // uses it with the sheet's code to refuse clearing a locked period.
            string s_sq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
            case 1:
                s_sq = TS_SB_Date.MonthString;
                break;
            case 2:
                s_sq = TS_SB_Date.SeasonString;
                break;
            case 3:
                s_sq = TS_SB_Date.YearString;
                break;
            default:
                s_sq = TS_SB_Date.MonthString;
                break;
            }
            if (!TS_SB_Declare.IfCanEditMsg(Convert.ToInt32(fpSpread1.ActiveSheet.Tag), s_sq)) //判断是否禁止修改
                return;
            // Data is cleared only on an OK answer, using FpSOperater.ClearData rather than this
            // form's private ClearData. fpSpread1_Change runs whether or not the user confirmed.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }

            fpSpread1_Change(null, null);
            #endregion
        }

        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is blocked while any sheet in pubXMLFileLst is flagged as edited; only a
            // successful save clears that flag.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            // The dialog is modal, so LstReport and LstResult are read only after it closes.
            frmTS_SB_Declare sbdlg = new frmTS_SB_Declare();
            sbdlg.EnumTS_SB_SZ = EnumTS_SB_SZLB.SZLB_ZZSXGMNSRZQSB_01;
            sbdlg.ShowDialog();

            //显示审核结果
            var ss = from t in sbdlg.LstReport
                     where t.IsSaved == false && t.IsMust == true
                     select t;
            List<TS_SB_SBReport> lstR = ss.ToList();
            if (lstR.Count > 0)
            {
                dgvBXX.DataSource = lstR;
                tcInfo.SelectedTab = tpBXX;
            }

            if (sbdlg.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = sbdlg.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }

            // Opens the info pane and checks tsbTBSM together, so the next tsbTBSM_Click toggle
            // starts from the right state.
            if (lstR.Count > 0 || sbdlg.LstResult.Count > 0)
            {
                this.scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            // Locks the sheets under the value "10119" for the current period, chosen by CW_YJNBZ
            // in the same way as tsbClear_Click.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
            case 1:
                FpSOperater.DeclareLocked(fpSpread1, "10119", TS_SB_Date.MonthString);
                break;
            case 2:
                FpSOperater.DeclareLocked(fpSpread1, "10119", TS_SB_Date.SeasonString);
                break;
            case 3:
                FpSOperater.DeclareLocked(fpSpread1, "10119", TS_SB_Date.YearString);
                break;
            default:
                FpSOperater.DeclareLocked(fpSpread1, "10119", TS_SB_Date.MonthString);
                break;
            }
        }

        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmTS_SB_Result().ShowDialog();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            // Entries collected while comparing the dialog's list with the rebuilt one.
            IList<TS_XMLFileInfoEx> OldSelList = new List<TS_XMLFileInfoEx>();

            string deDate = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
            case 1:
                deDate = TS_SB_Date.MonthString;
                break;
            case 2:
                deDate = TS_SB_Date.SeasonString;
                break;
            case 3:
                deDate = TS_SB_Date.YearString;
                break;
            default:
                deDate = TS_SB_Date.MonthString;
                break;
            }
            // The selection dialog gets the period chosen by CW_YJNBZ, while LoadTS_XMLFileInfo
            // itself always reads selections for the month.
            frmTS_BB_SelEx sf = new frmTS_BB_SelEx(deDate);
            // The old list is kept aside and a fresh list is rebuilt for the dialog to edit. On OK
            // the dialog's list is adopted and the sheets are rebuilt, so every descriptor starts
            // unloaded again. On cancel the old list and its per-sheet flags are restored
            // untouched.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            sf.pubXMLFileInfoLst = pubXMLFileLst;
            sf.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.SZDM_21901;
            if (sf.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> NewSelList = sf.pubXMLFileInfoLst;
                for (int i = 0; i < NewSelList.Count; i++)
                {
                    if (!NewSelList[i].IsVisible)
                        continue;
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == NewSelList[i].TS_BB_BXX.BJC && !pubXMLFileLst[i].IsVisible)
                        {
                            OldSelList.Add(NewSelList[i]);
                            break;
                        }
                    }
                }

                pubXMLFileLst = NewSelList ;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// 清空
        /// </summary>
        private void ClearData()
        {
            // Blanks every cell on the active sheet whose Tag text is "1"; cells with a null Tag
            // or any other tag keep their values.
            for (int k = 0; k < fpSpread1.ActiveSheet.RowCount; k++)
            {
                for (int kk = 0; kk < fpSpread1.ActiveSheet.ColumnCount; kk++)
                {
                    if (fpSpread1.ActiveSheet.Cells[k, kk].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[k, kk].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[k, kk].Text = "";
                        }
                    }
                }
            }

            // Moves the active cell one row and column forward and then back, so it ends where it
            // started.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }


        /// <summary>
        /// 回车移动光标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            // Enter is turned into a Tab keystroke, so Enter moves to the next cell in tab order
            // instead of the spread's default direction.
            if (e.KeyData == Keys.Enter)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        private void LoadSQSJDB()
        {
        }

        /// <summary>
        /// 选中表单触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Runs only when armed by bIsClickSheet, and does nothing while no sheet is active.
            if ((fpSpread1.ActiveSheet == null) || (!bIsClickSheet))
                return;

            // Both branches hide the same six buttons, so they end up hidden whichever sheet is
            // activated.
            if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == Convert.ToInt32(EnumTS_SB_BDDM.BDDM_21901001) || Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == Convert.ToInt32(EnumTS_SB_BDDM.BDDM_22001002)
                || Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 912)
            {
                tsbExtract.Visible = false;
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
                tsbSelect.Visible = false;
                tsbExcelDownload.Visible = false;
                tsbExcelImport.Visible = false;
            }
            else
            {
                tsbExtract.Visible = false;
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
                tsbSelect.Visible = false;
                tsbExcelDownload.Visible = false;
                tsbExcelImport.Visible = false;
            }
            // The flag is cleared before loading, so any further ActiveSheetChanged raised while
            // this sheet loads returns at the gate.
            bIsClickSheet = false;
            // Order matters: LoadSpreadSheetActiveEx must load the sheet's XML before
            // Load_SB_Data, which throws otherwise. Then the filling instructions are loaded, the
            // period lock is applied, and totals are recalculated.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            Load_SB_Data(Convert.ToInt32(fpSpread1.ActiveSheet.Tag));

            TS_BB_TBSM.LoadTBSM(txtTBSM, Convert.ToInt32(fpSpread1.ActiveSheet.Tag));
            int iq = PublicInfo.Sys_Comp.CW_YJNBZ;
            string dq = string.Empty;
            switch (iq)
            {
            case 1:
                dq = TS_SB_Date.MonthString;
                break;
            case 2:
                dq = TS_SB_Date.SeasonString;
                break;
            case 3:
                dq = TS_SB_Date.YearString;
                break;
            default:
                dq = TS_SB_Date.MonthString;
                break;
            }
            // Applies the lock with the value "4" and the CW_YJNBZ period, the same call
            // UpdateSBState makes.
            FpSOperater.DeclareLocked(fpSpread1, "4", dq);

            fpSpread1_Change(null, null);
        }

        /// <summary>
        /// 选中表单项标签事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            // Only arms the gate; the actual loading happens in the ActiveSheetChanged event that
            // follows the tab switch.
            bIsClickSheet = true;
        }

        /// <summary>
        /// 是否编辑过数据
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // Reports whether any sheet carries the editing flag set by fpSpread1_EditChange.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// 改变数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Any editor change marks the active sheet as edited; tsbSave_Click clears the mark
            // after a successful save.
            FpSOperater.Write_IsEditing(pubXMLFileLst, Convert.ToInt32(fpSpread1.ActiveSheet.Tag), true);
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Before exporting, each sheet is activated through the same path as a tab click, so
            // its data is loaded. Progress is j * 100 / count; with 4 sheets it shows 0, 25, 50
            // and 75. A sheet that throws is logged and skipped, while a failure outside the loop
            // aborts before the export.
            frmProgress pro = new frmProgress();
            pro.ProValue = 0;
            pro.Text = "正在保存报表...";
            try
            {
                pro.Show();

                for (int j = 0; j < fpSpread1.Sheets.Count; j++)
                {
                    pro.ProValue = j * 100 / fpSpread1.Sheets.Count;
                    // Takes the sheet name from pubXMLFileLst by the same index j as
                    // fpSpread1.Sheets.
                    pro.Text = string.Format(@"正在保存“{0}”...", pubXMLFileLst[j].TS_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);

                        fpSpread1.ActiveSheet = fpSpread1.Sheets[j];

                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception Ee)
                    {
                        Log.Error(Ee);
                        continue;
                    }
                }
                pro.Close();
            }
            catch (Exception e1)
            {
                pro.Close();
                Log.Error(e1);
                
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }

            // Exports the whole spread, named after the form caption, once every sheet has been
            // visited.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            // Recalculation happens only while formula checking is on, and only for sheets tagged
            // BDDM_22001002 (into lrb) or 912 (into xjllb). Other sheets get no recalculation
            // here. The handler ignores its arguments, which is why other methods call it with
            // nulls.
            if (tsbFormula.Checked)
            {
                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == Convert.ToInt32(EnumTS_SB_BDDM.BDDM_22001002))
                {
                    frmTS_SB_Extract.js_lj(fpSpread1.ActiveSheet, 1, 0, 2, 3, 0, 0, 37, lrb);
                }
                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 912)
                {
                    frmTS_SB_Extract.js_lj(fpSpread1.ActiveSheet, 1, 0, 2, 3, 0, 0, 30, xjllb);
                }
            }
        }

        /// <summary>
        /// 显示填报说明
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button's checked state and the pane's visibility are flipped together, so the
            // pane is shown exactly when the button is checked.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            this.scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// 公式校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // The designer does not make this button check on click, so Checked is flipped by hand
            // here. The change raises tsbFormula_CheckedChanged, after the edit in progress has
            // been committed.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
        }

        /// <summary>
        /// 启用/禁用公式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored for the active sheet first, and EnableFormula then applies it
            // from pubXMLFileLst. Red text marks checking as on and black as off.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, Convert.ToInt32(fpSpread1.ActiveSheet.Tag), tsbFormula.Checked);

            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, Convert.ToInt32(fpSpread1.ActiveSheet.Tag));
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void ExcelImport()
        {
            // Reads only the first worksheet of the chosen .xls and copies values into the active
            // sheet, row by row. The row range and cell offset depend on the sheet tag, and spread
            // cells showing "--" are left alone. A row missing from the workbook comes back null
            // from GetRow, and the exception reaches tsbExcelImport_Click.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Excel 文件(*.xls)|*.xls";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                FileStream file = new FileStream(dialog.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook hssfworkbook = new HSSFWorkbook(file);
                HSSFSheet sheet = (HSSFSheet)hssfworkbook.GetSheetAt(0);

                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == Convert.ToInt32(EnumTS_SB_BDDM.BDDM_22001002))
                {
                    #region 利润表
                    // Rows 5 to 36, columns 2 to 3, each read from the workbook row's cell j + 1.
                    for (int i = 5; i <= 36; i++)
                    {
                        HSSFRow hssfrow = (HSSFRow)sheet.GetRow(i);
                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(hssfrow.Cells[j + 1]);
                            }
                        }
                    }
                    Pelbevio.eTax.Common.Public.PublicInfo Opr = new Pelbevio.eTax.Common.Public.PublicInfo();
                    Opr.AddOprLog("财务报表-小企业-利润表-导入数据");
                    #endregion
                }
                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == 912)
                {
                    #region 现金流量表

                    // Rows 6 to 29, columns 2 to 3, each read from cell j + 1.
                    for (int i = 6; i <= 29; i++)
                    {
                        HSSFRow hssfrow = (HSSFRow)sheet.GetRow(i);
                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(hssfrow.Cells[j + 1]);
                            }
                        }
                    }
                    Pelbevio.eTax.Common.Public.PublicInfo Opr = new Pelbevio.eTax.Common.Public.PublicInfo();
                    Opr.AddOprLog("财务报表-小企业-现金流量表-导入数据");
                    #endregion
                }

                if (Convert.ToInt32(fpSpread1.ActiveSheet.Tag) == Convert.ToInt32(EnumTS_SB_BDDM.BDDM_21901001))
                {
                    #region 资产负债表
                    // Rows 6 to 36, reading columns 2 to 3 and 6 to 7 from the same cell index j.
                    for (int i = 6; i <= 36; i++)
                    {
                        HSSFRow hssfrow = (HSSFRow)sheet.GetRow(i);
                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(hssfrow.Cells[j]);
                            }
                        }
                        for (int j = 6; j <= 7; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(hssfrow.Cells[j]);
                            }
                        }
                    }

                    Pelbevio.eTax.Common.Public.PublicInfo Opr = new Pelbevio.eTax.Common.Public.PublicInfo();
                    Opr.AddOprLog("财务报表-小企业-资产负债表-导入数据");
                    #endregion
                }
            }
        }

        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure during import, including a cancelled or unreadable file, ends in
                // this single warning, and the exception itself is discarded.
                ExcelImport();
            }
            catch
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！");
            }
        }

        private void ExcelDownload()
        {
            // Only the BDDM_21901001 sheet has a file name. Any other tag throws "表代号错误", which
            // tsbExcelDownload_Click shows along with its message. The chosen file is created or
            // overwritten with the bytes encoded above.
            SaveFileDialog sfileDlg = new SaveFileDialog();
            sfileDlg.Filter = "Excel 文件(*.xls)|*.xls";
            Byte[] bytes = Encoding.Default.GetBytes("财务报表-保险类-下载模板");

            switch (Convert.ToInt32(fpSpread1.ActiveSheet.Tag))
            {
            case 21901001:
                sfileDlg.FileName = sfileDlg.Title = "信息采集-契税-契税申报表" ; 
                break;
            default:
                throw new Exception("表代号错误");
            }
            if (sfileDlg.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(sfileDlg.FileName, FileMode.Create,
                    FileAccess.Write);
                fs.Write(bytes, 0, bytes.Length);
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
            }
        }

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Fills the unbound columns after binding. The name column becomes "BJC(BSM)", so BJC
            // "A" with BSM "B" shows "A(B)". Required reports get √, saved ones √, and unsaved
            // ones a red ×.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                TS_SB_SBReport info = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", info.TS_BB_BXX.BJC, info.TS_BB_BXX.BSM);
                if (info.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (info.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = System.Drawing.Color.Red;
                }
            }
        }

        /// <summary>
        /// 全屏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // The same call both enters and leaves full screen, based on the form and button
            // state.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// ESC退出全屏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_CW_XQY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape is routed to the same toggle as the full-screen button.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }

        #region ITS_SB_DeclareState 成员

        /// <summary>
        /// Reapplies the period lock with the value "4", using the period chosen by CW_YJNBZ, the
        /// same way fpSpread1_ActiveSheetChanged does.
        /// </summary>
        public void UpdateSBState()
        {
            int iq = PublicInfo.Sys_Comp.CW_YJNBZ;
            switch (iq)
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
        }
        #endregion

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // On the BDDM_21901001 sheet, clicking certain cells opens a modal picker bound to
            // that cell. The pickers get the spread, row and column. The picker at (8,8) fills the
            // "name code" text that SaveQS21901001 splits. (10,8), (11,5), (11,2) and (15,4) feed
            // qszydx, yt, qszyfs and jmxzdm.
            if (Convert.ToInt32(this.fpSpread1.ActiveSheet.Tag) == 21901001)
            {
                if (e.Column == 8 && e.Row == 8)
                {
                    frmTS_BB_DM_HYDM frmHY = new frmTS_BB_DM_HYDM(fpSpread1, e.Row, e.Column);
                    frmHY.Owner = this;
                    frmHY.ShowDialog();
                }
                if (e.Column == 8 && e.Row == 10)
                {
                    frmTS_BB_DM_QSZYDX frmQSZY = new frmTS_BB_DM_QSZYDX(fpSpread1, e.Row, e.Column);
                    frmQSZY.Owner = this;
                    frmQSZY.ShowDialog();
                }
                if (e.Column == 5 && e.Row == 11)
                {
                    frmTS_BB_DM_QSQSZYYT frmQSZYYT = new frmTS_BB_DM_QSQSZYYT(fpSpread1, e.Row, e.Column);
                    frmQSZYYT.Owner = this;
                    frmQSZYYT.ShowDialog();
                }
                if (e.Column == 2 && e.Row == 11)
                {
                    frmTS_BB_DM_QSQSZYFS frmQSZYFS = new frmTS_BB_DM_QSQSZYFS(fpSpread1, e.Row, e.Column);
                    frmQSZYFS.Owner=this;
                    frmQSZYFS.ShowDialog();
                }
                if (e.Column == 4 && e.Row == 15)
                {
                    frmTS_BB_ComLstset jmxzdm = new frmTS_BB_ComLstset("qs_jmxzdm", Convert.ToString(1), fpSpread1, e.Row, e.Column);
                    jmxzdm.Owner = this;
                    jmxzdm.ShowDialog();
                }
                // For the ID-type cells (5,2) and (9,2) and the registration-type cell (8,5), this
                // method writes the result itself. The chosen code is converted to display text,
                // or the cell is blanked when CodeName is null.
                if ((e.Column == 2 && e.Row== 9) ||(e.Column == 2 && e.Row == 5))
                {
                    frmTS_BB_ComLstset zjlx=new frmTS_BB_ComLstset("sfzjlx", "",fpSpread1,e.Row,e.Column);
                    zjlx.Owner=this;
                    zjlx.ShowDialog();
                    if (zjlx.CodeName == null)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = TS_BB_CodeToText.TS_DM_SFZJLX(Convert.ToString(zjlx.CodeName.Code));
                    }
                  
                }
                if (e.Column == 5 && e.Row == 8)
                {
                    frmTS_BB_ComLstset zclx = new frmTS_BB_ComLstset("djzclx", "", fpSpread1, e.Row, e.Column);
                    zclx.Owner = this;
                    zclx.ShowDialog();
                    if (zclx.CodeName == null)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = TS_BB_CodeToText.TS_DM_DJZCLX(Convert.ToString(zclx.CodeName.Code));
                    }
                }
            }

        }
        #endregion
    }
}
