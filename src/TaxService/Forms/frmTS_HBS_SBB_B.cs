/*
 * Lets a taxpayer fill in, check, save and submit the environmental protection tax return B table
 * (sheet tag 10121006) in a spread control. The constructor runs init_var, which fetches a
 * source-information reply into fb_0.xml (Get_BaoWen_B), reads the declaration mode from that file
 * (jsff) and fixes the period fields sq_q, sq_z and strSQ. On Shown, the form fetches the filer's
 * ID data, builds pubXMLFileLst, loads the sheets and activates the first one, which leads through
 * Load_SB_Data to LoadHBS10121006 to fill cells from saved records. Edits and button handlers call
 * fpSpread1_Change, which recomputes rows (Refresh_10121006) and totals (Hz_10121006). Save runs
 * Check_Data and then SaveHBS10121006, and Declare opens a separate dialog. Most methods assume
 * the same sheet layout: header rows 0–4, data rows from 5 to RowCount-4, a totals row at
 * RowCount-3, and the filer's ID type and number in the last row at columns 7 and 12.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using System.IO;
using Pelbevio.eTax.TaxService.ClassLib;
using System.Xml;
using NPOI;
using NPOI.HSSF;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS;
using NPOI.Util;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Ionic.Zip;
using System.IO.Compression;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_SBB_B : Form, IFormState, ITS_SB_DeclareState
    {
        #region //定义变量
        /// <summary>
        /// Backing field for ModuleType. The Load handler reads it, and the BGLR value hides the
        /// add-line, delete-line, declare and feedback buttons.
        /// </summary>
        private EnumModuleType pubModuleType=new EnumModuleType();

        private string sq_start = "";         // 申请
        private string sq_stop = "";          // 申请
        private bool nb = false;
        /// <summary>
        /// Period key in the form "yyyyMMdd-yyyyMMdd". It is used to look up and create the
        /// TS_BB_BSY record for table 10121006, to find the taxpayer's selected reports, and to
        /// lock sheets that were already declared.
        /// </summary>
        private string strSQ = string.Empty;
        private string strSQ_tmp = string.Empty;
        /// <summary>
        /// Period taken from the first pre-declaration record that init_var finds, as
        /// "SKSSQQ-SKSSQZ". It stays empty when no record exists until the regular branch of
        /// init_var fills it.
        /// </summary>
        private string strSQ_j = string.Empty;
        /// <summary>
        /// Today-to-today period string, built only when no pre-declaration record exists for the
        /// current year and month.
        /// </summary>
        private string strSQ_c = string.Empty;
        /// <summary>
        /// Declaration mode read by jsff from fb_0.xml. "01" comes from a "Y" flag and "02" from an
        /// "N" flag, a missing file or a reply with no matching nodes. init_var branches on it.
        /// </summary>
        private string gs_sblx = "";
        /// <summary>
        /// Period start and end as 8-character yyyyMMdd strings. Header texts, SetMonthCellType and
        /// SetDeclarationMode cut them with fixed Substring offsets, so they must keep that length
        /// before a sheet loads.
        /// </summary>
        private string sq_q = "";
        private string sq_z = "";
        /// <summary>
        /// Filing deadline from the pre-declaration record. The Shown handler compares it as a
        /// string with dqrq, and that works because both use yyyyMMdd, so string order matches date
        /// order.
        /// </summary>
        private string xqrq = string.Empty;
        /// <summary>
        /// Today's date as yyyyMMdd, captured once when the form is built. init_var takes its year
        /// and month from it, and the overdue check compares against it.
        /// </summary>
        private string dqrq = System.DateTime.Now.ToString("yyyyMMdd");
        /// <summary>
        /// Work arrays sized in the constructor to 100, 150 and 100 entries.
        /// </summary>
        private decimal[] lrb;          //利润表每行的值
        private string[] zcfzb;
        private decimal[] xjllb;
        private decimal ld_sl = 0.00000m;
        /// <summary>
        /// Chosen filing category: "08" when the user picks the pre-declaration option and "11"
        /// otherwise. LoadHBS10121006 turns it into the radio value of cell (2,13), the Shown
        /// handler uses it for the overdue check and the "11" prompt, and SaveHBS10121006 stores it
        /// in the main record's nsrdz field.
        /// </summary>
        private string ls_gb_bl = string.Empty;
        /// <summary>
        /// Compared in the Shown handler, where "1" or "2" shows a warning and closes the form
        /// before anything loads.
        /// </summary>
        private string ls_bs = string.Empty;
        /// <summary>
        /// Set to 1 just before the clear and declare handlers call fpSpread1_Change directly. The
        /// declare handler resets it to 0 afterwards.
        /// </summary>
        private int li_tmp = 0;

     
        /// <summary>
        /// One entry per report definition of group 101212. Its flags IsLoadXML, IsLoadData,
        /// IsVisible and the editing and formula flags written through FpSOperater drive what is
        /// loaded, locked and checked. LoadTS_XMLFileInfo rebuilds it, which resets the load flags.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();

        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged. A tab click or a direct caller sets it to true,
        /// and the handler resets it to false before loading. A sheet change made without setting
        /// it first is ignored.
        /// </summary>
        private bool bIsClickSheet = false;
        #endregion

        #region //构造函数
        /// <summary>
        /// Construction runs InitializeComponent before init_var, so the toolbar and spread exist
        /// before init_var does its network call, file work and possible choice dialog. All of that
        /// happens inside the constructor, before the form is shown.
        /// </summary>
        public frmTS_HBS_SBB_B()
        {
            InitializeComponent();
            lrb = new decimal[100];
            zcfzb = new string[150];
            xjllb = new decimal[100];            
            // The period fields must be set here, before Shown, because LoadTS_XMLFileInfo and
            // every database lookup use strSQ.
            init_var();
        }
        #endregion
        #region 申报类型，报表名称，报表uipara，有效期
        /// <summary>
        /// Read once by the Load handler to decide which toolbar buttons to hide.
        /// </summary>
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

        #endregion
        #region //初始化环境变量
        /// <summary>
        /// 初始化环境变量
        /// </summary>
        public void init_var()
        {
          

            // Get_BaoWen_B must run first because jsff reads the fb_0.xml file that it writes. If
            // the service call fails, the file is deleted and jsff falls back to "02".
            Get_BaoWen_B();
            jsff();
            // dqrq is yyyyMMdd, so characters 0–3 are the year and 4–5 the two-digit month used to
            // filter the pre-declaration records.
            string ls_year = dqrq.Substring(0, 4);//计算年
            string mm = dqrq.Substring(4, 2);//计算月

            // In mode "01" a pre-declaration record for this month may add the "08" option. In
            // mode "02" only today's "11" period is used. When gs_sblx is neither value, the
            // period fields keep their empty starting values.
            if (gs_sblx == "01")
            {
                // Builds the filter by joining strings: the registration number, this year and
                // month, item code 10121 and zsdlfsdm 0. Only the first returned record is used
                // below.
                IList<TS_YSBXX> ls_ysbxx = BLLInstance.CreateTS_YSBXX().GetModelList("djxh = '" + PublicInfo.Sys_Comp.G3_djxh + "' and nd = '" + ls_year + "' and yf = '" + mm + "' and zsxm_dm = '10121' and zsdlfsdm = '0' ");
                List<string> ls_report = new List<string>();
                // With a record, its deadline and period are used, and both "08" and "11" are
                // offered to the user. Without one, the period is today to today and only "11" is
                // offered.
                if (ls_ysbxx.Count() > 0)
                {
                    xqrq = ls_ysbxx[0].SBQX.ToString();
                    sq_q = ls_ysbxx[0].SKSSQQ.ToString();
                    sq_z = ls_ysbxx[0].SKSSQZ.ToString();
                    strSQ_j = sq_q + "-" + sq_z;
                    strSQ = strSQ_j;
                    ls_report.Add("08");
                    ls_report.Add("11");
                }
                else
                {
                    sq_q = System.DateTime.Now.ToString("yyyyMMdd");
                    sq_z = System.DateTime.Now.ToString("yyyyMMdd");
                    strSQ_c = sq_q + "-" + sq_z;
                    strSQ = strSQ_c;
                    ls_report.Add("11");
                }

                // Keeps a copy of the period chosen before the user's choice. No shown code reads
                // it back.
                strSQ_tmp = strSQ;

                //定期定额
                if (ls_report.Count > 1)
                {
                    // Reached only when both options exist. The dialog is modal, so construction
                    // waits for the user's choice.
                    frmTS_BB_ComLst_Xz ls_comxz = new frmTS_BB_ComLst_Xz(ls_report);
                    ls_comxz.ShowDialog();

                    // Cancelling leaves ls_gb_bl empty and strSQ at the pre-declaration period.
                    // LoadHBS10121006 then sets no radio value from ls_gb_bl.
                    if (ls_comxz.CodeName == null)
                    {
                        return;
                    }
                    else
                    {
                        ls_gb_bl = ls_comxz.CodeName.Code.ToString();

                        // "08" keeps the pre-declaration period. "11" switches sq_q, sq_z and
                        // strSQ to today, so the saved record is keyed by today's date.
                        if (ls_gb_bl == "08")
                        {
                            strSQ = strSQ_j;
                        }
                        else if (ls_gb_bl == "11")
                        {
                            sq_q = System.DateTime.Now.ToString("yyyyMMdd");
                            sq_z = System.DateTime.Now.ToString("yyyyMMdd");
                            strSQ = System.DateTime.Now.ToString("yyyyMMdd") + "-" + System.DateTime.Now.ToString("yyyyMMdd");
                        }
                    }
                }
                else	//常规
                {
                    // Only one option means no record was found, so strSQ_j is still empty and
                    // takes today-to-today from strSQ. strSQ is then reassigned the same value.
                    ls_gb_bl = "11";

                    if (strSQ_j == "")
                    {
                        strSQ_j = strSQ;
                    }
                    strSQ = strSQ_j;

                }
            }
            else if (gs_sblx == "02") 	//常规
            {
                // Mode "02" always files as "11" with today as both start and end of the period.
                ls_gb_bl = "11";
                sq_q = System.DateTime.Now.ToString("yyyyMMdd");
                sq_z = System.DateTime.Now.ToString("yyyyMMdd");
                strSQ = System.DateTime.Now.ToString("yyyyMMdd") + "-" + System.DateTime.Now.ToString("yyyyMMdd");
            }
            
        }
        #region //加载申报表
        /// <summary>
        /// Rebuilds the report list for group 101212 in OrderNo order. Each definition's layout
        /// file sits under StartupPath\TaxService\BBBY, required reports start visible, and both
        /// load flags start false so sheets and data load again.
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            pubXMLFileLst.Clear();

            // Reads the definitions for group 101212. The report this form saves and declares has
            // tag 10121006.
            List<TS_BB_BXX> ls_bb_bxx = new Pelbevio.eTax.TaxService.BLL.TS_BB_BXX().GetModelList(101212);
            ls_bb_bxx = ls_bb_bxx.OrderBy(r => r.OrderNo).ToList();

            for (int i = 0; i < ls_bb_bxx.Count; i++)
            {
                TS_XMLFileInfoEx xfile = new TS_XMLFileInfoEx
                {
                    TS_BB_BXX = ls_bb_bxx[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", ls_bb_bxx[i].XmlPath),
                    IsMust = (ls_bb_bxx[i].IsMust == 1 ? true : false),
                    IsVisible = (ls_bb_bxx[i].IsMust == 1 ? true : false),
                    IsLoadXML = false,
                    IsLoadData = false
                };
                // Each entry keeps its definition object, so later matching on BDH refers back to
                // it.
                pubXMLFileLst.Add(xfile);
            }

            // Reports the taxpayer selected for this period are also made visible, matched on BDH.
            // The inner loop stops at the first match, so if two definitions share a BDH only the
            // first one changes.
            List<TS_BB_BXXSel> ls_bb_bxx_sel = new Pelbevio.eTax.TaxService.BLL.TS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 101212, strSQ);

            for (int i = 0; i < ls_bb_bxx_sel.Count; i++)
            {
                for (int l = 0; l < pubXMLFileLst.Count; l++)
                {
                    if (ls_bb_bxx_sel[i].BDH == pubXMLFileLst[l].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[l].IsVisible = true;
                        break;
                    }
                }
            }
        }
        #endregion

        #region 表格加载
        /// <summary>
        /// 报表读取数据
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {
            // Loads data for the sheet whose Tag equals inBDH, at most once while the list lives.
            // If no sheet matches, sv stays a new SheetView that is not attached to the spread. If
            // several sheets match, the last one wins. The (int) cast needs every sheet Tag to be
            // a boxed int.
            SheetView sv = new SheetView();

            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // The sheet layout must be loaded before its data.
                    // FpSOperater.LoadSpreadSheetActiveEx is the step that runs just before this
                    // in the sheet-change handler.
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // The formula-check setting is applied on every activation, even when the data
                    // is already loaded, so the toolbar button follows the sheet being shown.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    // The IsLoadData flag makes later activations return early, so switching tabs
                    // does not overwrite the user's unsaved edits with stored values.
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    else
                    {
                        pubXMLFileLst[i].IsLoadData = true;
                    }
                    break;
                }
            }

            // Only table 10121006 has a loader in this form. Other tags get their layout but no
            // data.
            if (inBDH == 10121006)                
            {
                LoadHBS10121006(sv);           
            }

        }
        #endregion

        #region 表格读取数据
        /// <summary>
        /// Fills the header, then the saved rows if any, then the filer's ID row. Header cells are
        /// written to ActiveSheet and row values to sv. The radio set at (2,13) and the lock
        /// pattern applied by Get_sblx decide which columns can be edited before any saved values
        /// arrive.
        /// </summary>
        private void LoadHBS10121006(SheetView sv)
        {
                                                
            // A new two-choice radio cell type is built on each load, with codes "01"/"02" and its
            // change handler attached.
            fpSpread1.ActiveSheet.Cells[2, 13].CellType = InitMultiOptionCellType(); 
                        
            // Row 5 is the first data row and gets the month list for the quarter that ends in
            // sq_z's month.
            SetMonthCellType(5);
            fpSpread1.ActiveSheet.Cells[2, 6].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();///纳税人识别号
                      
            // sq_q and sq_z are sliced at offsets 0, 4 and 6 into year, month and day for the
            // header text "…年…月…日 至 …年…月…日".
            fpSpread1.ActiveSheet.Cells[1, 1].Text = sq_q.Substring(0, 4) + "年" + sq_q.Substring(4, 2) + "月" + sq_q.Substring(6, 2) + "日 至 " + sq_z.Substring(0, 4) + "年" + sq_z.Substring(4, 2) + "月" + sq_z.Substring(6, 2) + "日";
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[1, 5].Text=System.DateTime.Now.ToString("yyyy年MM月dd日");
            // Maps the filing category to a radio code: "08" becomes "01" (抽样测算, sampling
            // estimation) and "11" becomes "02" (简易申报, simple declaration). A stored xmdm value
            // replaces it below when a saved record exists.
            if (ls_gb_bl == "08")
            {
                fpSpread1.ActiveSheet.Cells[2, 13].Value = "01";
            }
            else if (ls_gb_bl == "11")
            {
                fpSpread1.ActiveSheet.Cells[2, 13].Value = "02";
            }

           
            // Get_sblx clears the text of columns 0, 1, 2 and 5 in every data row, so it has to
            // run before saved rows are written. Otherwise it would erase them.
            Get_sblx();

            // Looks for an existing return for this registration number, table and period. A null
            // result means nothing was saved yet.
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121006, strSQ);

            if (bsy != null)
            {
                // The main record query is built by joining strings with BXH. Only the first
                // record is used.
                IList<TS_DSSBB_MAIN> fb3_main = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + bsy.BXH+"");

                if (fb3_main.Count > 0)
                {
                    // Restores the stored taxpayer ID, name, fill date and declaration mode. This
                    // overrides the values filled in from the company profile and today's date
                    // above.
                    fpSpread1.ActiveSheet.Cells[2, 7].Text = fb3_main[0].nsrsbh.ToString();
                    fpSpread1.ActiveSheet.Cells[2, 1].Text = fb3_main[0].nsrmc.ToString();
                    // tbrq is stored as yyyyMMdd and shown as "yyyy年MM月dd日".
                    fpSpread1.ActiveSheet.Cells[1, 5].Text = fb3_main[0].tbrq.ToString().Substring(0, 4) + "年" + fb3_main[0].tbrq.ToString().Substring(4, 2) + "月" + fb3_main[0].tbrq.Substring(6, 2) + "日";
                    fpSpread1.ActiveSheet.Cells[2, 13].Value = fb3_main[0].xmdm.ToString();
                }
                // Detail rows for this return. They map one to one onto sheet rows 5, 6, 7 and so
                // on.
                IList<TS_HBS_10121006> fb3_list = BLLInstance.CreateTS_HBS_10121006().GetModelList("BXH=" + bsy.BXH);
                if (fb3_list.Count > 0)
                {
                    // Record r goes to sheet row r+5. The first record reuses the existing
                    // template row, and each later one first gets a new row from AddLine_10121006.
                    for (int r = 0; r <= fb3_list.Count - 1; r++)
                    {

                        if (r != 0)
                        {
                            AddLine_10121006();
                        }

                        // Each filled row gets its own month list, because rows added by
                        // AddLine_10121006 may not share the cell type.
                        SetMonthCellType(r + 5);//年份，月份赋选择值

                        //申报类型
                        if (fpSpread1.ActiveSheet.Cells[2, 13].Text.Trim() == "简易申报")
                        {                          
                            // Simple-declaration rows lock month (column 0) and characteristic
                            // indicator (column 4) in grey, unlock the tax basis (column 7) and
                            // clear column 5. Sampling rows do the opposite and lock column 7. The
                            // same pattern is in Get_sblx.
                            fpSpread1.ActiveSheet.Cells[(r + 5), 0].BackColor = Color.FromArgb(238, 238,238);
                            fpSpread1.ActiveSheet.Cells[(r + 5), 0].Locked = true;
                            fpSpread1.ActiveSheet.Cells[(r + 5), 4].BackColor = Color.FromArgb(238, 238,238);
                            fpSpread1.ActiveSheet.Cells[(r + 5), 4].Locked = true;
                            fpSpread1.ActiveSheet.Cells[(r + 5), 7].Locked = false;
                            fpSpread1.ActiveSheet.Cells[(r + 5), 7].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                            fpSpread1.ActiveSheet.Cells[(r + 5), 5].Text = "";
                        }
                        else if (fpSpread1.ActiveSheet.Cells[2, 13].Text.Trim() == "抽样测算")
                        {
                            fpSpread1.ActiveSheet.Cells[(r + 5), 0].BackColor =  fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                            fpSpread1.ActiveSheet.Cells[(r + 5), 0].Locked = false;
                            fpSpread1.ActiveSheet.Cells[(r + 5), 4].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                            fpSpread1.ActiveSheet.Cells[(r + 5), 4].Locked = false;
                            fpSpread1.ActiveSheet.Cells[(r + 5), 7].Locked = true;
                            fpSpread1.ActiveSheet.Cells[(r + 5), 7].BackColor =Color.FromArgb(238, 238,238);
                        }
                      
                        // Codes are kept in each cell's Tag and names in its Text. SaveHBS10121006
                        // reads the Tags back, so they must be filled here.
                        sv.Cells[r + 5, 0].Text = fb3_list[r].yf.ToString();//月份
                        sv.Cells[r + 5, 1].Text = fb3_list[r].zspm_mc.ToString();//征收品目名称
                        sv.Cells[r + 5, 1].Tag = fb3_list[r].zspm.ToString();//征收品目代码
                        sv.Cells[r + 5, 2].Text = fb3_list[r].zszm_mc.ToString();//征收子目名称
                        sv.Cells[r + 5, 2].Tag = fb3_list[r].zszm.ToString();//征收子目代码
                      

                        // This sub-item code gets a fixed unit text instead of the code-to-text
                        // lookup. Get_zhi_zm applies the same override when the sub-item is
                        // picked.
                        if (fb3_list[r].zszm.ToString()=="1012119992230005")
                        {
                            sv.Cells[r + 5, 3].Text ="蒸吨";//计量单位名称
                        }
                        else
                        {
                            sv.Cells[r + 5, 3].Text = TS_BB_CodeToText.TS_DM_JLDW(fb3_list[r].dw.ToString());//计量单位名称

                        }
                        sv.Cells[r + 5, 3].Tag = fb3_list[r].dw.ToString();//计量单位代码
                        sv.Cells[r + 5, 4].Text = fb3_list[r].tzzbz.ToString();
                        
                        // For these three item codes with no sub-item, the coefficient cell
                        // (column 5) is unlocked. Any other item code locks it in grey. One of the
                        // three codes with a sub-item keeps whatever lock it already had.
                        if (fb3_list[r].zspm.ToString() == "101212404" || fb3_list[r].zspm.ToString() == "101212407" || fb3_list[r].zspm.ToString() == "101212409")
                        {
                            if (fb3_list[r].zszm.ToString() == "")
                            {
                                fpSpread1.ActiveSheet.Cells[(r + 5), 5].Locked = false;
                                fpSpread1.ActiveSheet.Cells[(r + 5), 5].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;

                            }
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[(r + 5), 5].Locked = true;
                            fpSpread1.ActiveSheet.Cells[(r + 5), 5].BackColor =Color.FromArgb(238, 238,238);
                        }

                        // Column 5 holds je1, the coefficient. SaveHBS10121006 writes it back from
                        // the same column.
                        sv.Cells[r + 5, 5].Text = fb3_list[r].je1.ToString();
                        sv.Cells[r + 5, 6].Text = fb3_list[r].wrdlz.ToString();
                        sv.Cells[r + 5, 7].Text = fb3_list[r].jsyj.ToString();
                        sv.Cells[r + 5, 9].Text = fb3_list[r].dwse.ToString();
                        sv.Cells[r + 5, 10].Text = fb3_list[r].bqynse.ToString();
                        // The relief code is shown by name and kept as a code in the Tag. The name
                        // lookup opens and scans the code-list XML file once per row.
                        sv.Cells[r + 5, 11].Text = Get_xmlcode_jmmc(fb3_list[r].jmdm.ToString());
                        sv.Cells[r + 5, 11].Tag = fb3_list[r].jmdm.ToString();
                        sv.Cells[r + 5, 12].Text = fb3_list[r].bqjmse.ToString();
                        sv.Cells[r + 5, 13].Text = fb3_list[r].bqyjse.ToString();
                        sv.Cells[r + 5, 14].Text = fb3_list[r].bqybtse.ToString();
                        
                    }
                }   

            }
            else
            {
                // With no saved return, jsff reads fb_0.xml again to refresh gs_sblx. The sheet
                // itself is not changed.
                jsff();
            }
            // The last sheet row holds the filer's ID: the type in column 7 as a code list and the
            // number in column 12. Both come from SxParm, which Get_bsr_info fills in the Shown
            // handler.
            FpSOperater.SetComLstCodeNameTSDATA(sv, fpSpread1.ActiveSheet.RowCount - 1, 7, "sfzjlx");
            fpSpread1.ActiveSheet.Cells[(fpSpread1.ActiveSheet.RowCount - 1), 7].Value = SxParm.cs_bsr_zjlx;
            fpSpread1.ActiveSheet.Cells[(fpSpread1.ActiveSheet.RowCount - 1), 12].Text = SxParm.cs_bsr_zjhm;
            // Refreshes the report status shown for this period after loading.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
           
        }
        #endregion
        #region //检查数据
        /// <summary>
        /// 检查数据
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool Check_Data(SheetView sv)
        {
            // Validates before saving, but only while formula checking is on. With it off, every
            // sheet passes. Checks run in order and stop at the first failure with a warning. A
            // pass also copies the filer's ID type and number into SxParm. Editing is stopped
            // first so the text being typed counts.
            fpSpread1.StopCellEditing();

            if (tsbFormula.Checked)
            {
                #region  10121006
                // Only table 10121006 has rules here. Other sheets pass once they reach the end.
                if ((int)sv.Tag == 10121006)
                {
                    // The filer's ID type and number on the last sheet row must both be filled.
                    if (fpSpread1.ActiveSheet.Cells[(fpSpread1.ActiveSheet.RowCount - 1), 7].Text == "")
                    {
                        MessageEx.ShowWarnMsg("办税人证件类型，请重新填写！");
                        return false;
                    }
                    if (fpSpread1.ActiveSheet.Cells[(fpSpread1.ActiveSheet.RowCount - 1), 12].Text == "")
                    {
                        MessageEx.ShowWarnMsg("证件号码为空，请重新填写！");
                        return false;
                    }
                    // Stores the validated ID values in SxParm so the next load of the sheet shows
                    // them again.
                    SxParm.cs_bsr_zjlx = fpSpread1.ActiveSheet.Cells[(fpSpread1.ActiveSheet.RowCount - 1), 7].Value.ToString();
                    SxParm.cs_bsr_zjhm = fpSpread1.ActiveSheet.Cells[(fpSpread1.ActiveSheet.RowCount - 1), 12].Text.ToString();
                  
                    // 报表校验
                    if (sv.Cells[2, 13].Text == "" || sv.Cells[2, 13].Text == null)
                    {
                        // The declaration mode radio at (2,13) must be chosen before any row check
                        // runs.
                        MessageEx.ShowWarnMsg("系统提示", "申报类型不能为空，请选择！");
                        return false;
                    }
                    
                    // In simple-declaration mode, each data row must have a nonzero tax payable
                    // (column 10) and a balance due (column 14) that is not negative. Messages
                    // show i+1, the 1-based sheet row.
                    if (sv.Cells[2, 13].Text == "简易申报")
                    {
                        for (int i = 5; i <= sv.RowCount - 4; i++)
                        {
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 10].Text) == 0)
                            {

                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，简易申报不可以零申报操作，请重新确认！");
                                return false;
                            }
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text) < 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，本期应补（退）税额小于0，请重新确认！如需退税，请到主管税务机关办理。");
                                return false;
                            }
                        }
                    }
                    // Loops over every data row, from row 5 to the last data row at RowCount-4.
                    for (int i = 5; i <= sv.RowCount - 4; i++)
                    {
                        if (sv.Cells[2, 13].Text == "抽样测算")
                        {
                            // Coefficient rule in sampling mode. It applies to codes 101212407 and
                            // 101212409 always, and to 101212404 only when no sub-item is chosen.
                            // The value must be exactly 1 or lie between 0.7 and 0.9. For example,
                            // 0.8 and 1 pass, while 0.95 and 0.5 fail.
                            if (sv.Cells[i, 1].Tag.ToString() == "101212404" || sv.Cells[i, 1].Tag.ToString() == "101212407" || sv.Cells[i, 1].Tag.ToString() == "101212409")
                            {
                                if (sv.Cells[i, 1].Tag.ToString() != "101212404" || sv.Cells[i, 2].Text.ToString() == "")
                                {
                                     if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text) != 1 && (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text) < 0.7m || TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 5].Text) > 0.9m))
                                    {
                                        MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，【特征系数】应为1或者0.7~0.9之间。");
                                        return false;
                                    }
                                }
                            }
                            // For these five item codes the characteristic indicator (column 4)
                            // must pass IsNumber, which rejects text with a nonzero two-digit
                            // fraction. Codes 101212404 and 101212405 are checked only when a
                            // sub-item is chosen.
                            if (sv.Cells[i, 1].Tag.ToString() == "101211999" || sv.Cells[i, 1].Tag.ToString() == "101212406" || sv.Cells[i, 1].Tag.ToString() == "101212408"||sv.Cells[i, 1].Tag.ToString() == "101212404" || sv.Cells[i, 1].Tag.ToString() == "101212405")
                            {
                                 if (sv.Cells[i, 1].Tag.ToString() == "101212404")
                                {
                                    if(sv.Cells[i, 2].Text.ToString() != "")
                                    {
                                        // IsNumber returns "0" for a value like "12.50" and "1"
                                        // for "12.00". See IsNumber for how it slices the text.
                                        if (IsNumber(sv.Cells[i, 4].Text) == "0")
                                        {
                                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，征收品目为【其他大气污染物】、【医院(消毒-床)（水)】、【医院(不消毒-床)（水】时【特征指标数量】值必须为正整数。");
                                            return false;
                                        }
                                    }
                                }
                                else if(sv.Cells[i, 1].Tag.ToString() == "101212405")
                                {
                                     if(sv.Cells[i, 2].Text.ToString() != "")
                                    {
                                        if (IsNumber(sv.Cells[i, 4].Text) == "0")
                                        {
                                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，征收品目为【其他大气污染物】、【医院(消毒-床)（水)】、【医院(不消毒-床)（水】时【特征指标数量】值必须为正整数。");
                                            return false;
                                        }
                                    }

                                }
                                else
                                {
                                      if (IsNumber(sv.Cells[i, 4].Text) == "0")
                                      {
                                          MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，征收品目为【其他大气污染物】、【医院(消毒-床)（水)】、【医院(不消毒-床)（水】时【特征指标数量】值必须为正整数。");
                                          return false;
                                      }
                                }

                            }
                             // For these two item codes the indicator must be greater than 20.
                             // Refresh_10121006 uses the same 20 limit to zero the pollution
                             // equivalent.
                             if (sv.Cells[i, 1].Tag.ToString() == "101212406" || sv.Cells[i, 1].Tag.ToString() == "101212408")
                             {
                                if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text) <= 20)
                                {

                                    MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，征收品目为“医院”时，仅对病床数大于20张的医院征收，小于等于20张病床的无须零申报，请确认。");
                                    return false;
                                }
                            }
                            
                             // In sampling mode a negative balance due (column 14) is refused.
                             if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text) < 0)
                             {
                                 MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，本期应补（退）税额小于0，请重新确认！如需退税，请到主管税务机关办理。");
                                 return false;
                             }
                        }

                        // The month is required only in sampling mode. In simple mode the month
                        // column is locked and cleared.
                        if (sv.Cells[i, 0].Text == "" &&  sv.Cells[2, 13].Text == "抽样测算")
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，月份不为空，请选择！");
                            return false;
                        }
                        // Every data row, in both modes, needs an item (column 1) and a unit tax
                        // above zero (column 9).
                        if (sv.Cells[i, 1].Text == "")
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，征收品目不为空，请选择！");
                            return false;
                        }
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text) <= 0)//单位税额
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，单位税额不为空，请填写！");
                            return false;
                        }
                        // The relief code (column 11) and relief amount (column 12) must be filled
                        // together. A code needs a nonzero amount, and an amount above zero needs
                        // a code.
                        if (sv.Cells[i, 11].Text == "")
                        {
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text) > 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，减免性质代码、减免额必须同时为空或者同时不为空，请审核！");
                                return false;
                            }
                        }
                        if (sv.Cells[i, 11].Text != "")
                        {
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text) == 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，减免性质代码、减免额必须同时为空或者同时不为空，请审核！");
                                return false;
                            }
                            // The relief code kept in the Tag must be exactly 10 characters long.
                            if (sv.Cells[i, 11].Tag.ToString().Length != 10)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，减免性质代码不为空,长度必须为10位，请审核！");
                                return false;
                            }
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text) < 0) 
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行，本期应补（退）税额小于0，请重新确认！如需退税，请到主管税务机关办理。");
                                return false;
                            }

                        }
                                              
                    }
                    // The duplicate-row check runs only in sampling mode. JY_Fb1_2 shows its own
                    // warning, so this branch only returns false.
                    if (JY_Fb1_2() == "1" &&  sv.Cells[2, 13].Text == "抽样测算")
                    {
                        return false;
                    }                    
                }
                #endregion

               
            }
            // Reached when formula checking is off, when the sheet is not 10121006, or when every
            // rule passed.
            return true;
        }
        #endregion

        #region //保存环房印  101212303
        /// <summary>
        /// Saves the active sheet as a header record plus one detail record per data row, all under
        /// the BXH of the return record for this registration number, table 10121006 and strSQ. The
        /// return record is created when missing and read back to get its BXH.
        /// </summary>
        private void SaveHBS10121006(SheetView sheet)
        {
            // The sheet Tag must be a boxed int. It selects the formula flag stored in the return
            // record.
            int inBDH = (int)sheet.Tag;
            string shsbsqq = "";
            string shsbsqz = "";


            // The radio value sets the period stored in the main record. "01" (sampling) uses sq_q
            // and sq_z, and "02" (simple) uses today for both ends. With no radio value, ToString
            // on a null Value throws and the caller's catch reports a save error.
            if (sheet.Cells[2, 13].Value.ToString() == "01")
            {
                shsbsqq = sq_q;
                shsbsqz = sq_z;
            }
            else if (sheet.Cells[2, 13].Value.ToString() == "02")
            {
                shsbsqq = System.DateTime.Now.ToString("yyyyMMdd");
                shsbsqz = System.DateTime.Now.ToString("yyyyMMdd");
            }
            
            // The return record is keyed by strSQ, not by the period chosen above, so the same
            // record is found again whatever the declaration mode.
            TS_BB_BSY ls_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121006, strSQ);

            if (ls_bsy == null)
            {
                ls_bsy = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 10121006,
                    SSSQ = strSQ,
                    LRSJ = System.DateTime.Now,
                    QSSJ = "",
                    JZSJ = "",
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                // The key BXH is assigned when the record is added. Reading it back gives the
                // object that holds it, and the records below are keyed by it.
                BLLInstance.CreateTS_BB_BSY().Add(ls_bsy);//保存报表数据到数据库
                ls_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121006, strSQ);
            }
            if (ls_bsy != null)
            {
                // The formula-check flag is stored on every save, so a later declaration can see
                // whether the sheet was checked.
                ls_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLInstance.CreateTS_BB_BSY().Update(ls_bsy);//保存报表数据到数据库

                #region 存主

                // The taxpayer category is converted from the text in cell (3,12) to its code.
                string nsrlb = TS_BB_TextToCode.TS_DM_DJLB_yhs(sheet.Cells[3, 12].Text.Trim());

                List<TS_DSSBB_MAIN> ls_main = new List<TS_DSSBB_MAIN>();
                FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
                TS_DSSBB_MAIN main = new TS_DSSBB_MAIN();
                               

                // Only one main record is written, as row 1 of table 10121006. It holds the
                // taxpayer ID and name from the sheet, the mode code in xmdm and the filing
                // category in nsrdz. Most other fields are blank or zero.
                main = new TS_DSSBB_MAIN
                               {
                                   bxh = ls_bsy.BXH,
                                   lc = 1,
                                   bdh = 10121006,
                                   glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                                   nsrsbh = sheet.Cells[2, 6].Text.Trim(),
                                   nsrmc = sheet.Cells[2, 1].Text.Trim(),
                                   xmdm = sheet.Cells[2, 13].Value.ToString(),
                                   xmmc = "",
                                   sqq = shsbsqq,
                                   sqz = shsbsqz,
                                   tbrq = System.DateTime.Now.ToString("yyyyMMdd"),
                                   nsrlb = nsrlb,
                                   zclx = "",
                                   hy = "",
                                   sfzjlx = "",
                                   sfzjmc = "",
                                   sfzjhm = "",
                                   lxr = "",
                                   lxfs = "",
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
                                   dlr = "",
                                   dlrsfzh = "",
                                   dlrdz = "",
                                   jbr = "",
                                   jbrlxdh = "",
                                   dlrgz = "",
                                   slr = "",
                                   slrq = System.DateTime.Now.ToString("yyyyMMdd"),
                                   sljg = PublicInfo.Sys_Comp.ZGSWJG,
                                   bz = ""

                               };
              
                fpSpread1.StopCellEditing();
                ls_main.Add(main);

                // Replaces the stored main records for this BXH with the one built above.
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran((int)ls_bsy.BXH, ls_main);
                #endregion

                #region 存从
                List<TS_HBS_10121006> ls_101211 = new List<TS_HBS_10121006>();
                // Data rows run from 5 to RowCount-4, and lc = r-4 numbers them from 1. For
                // example, with RowCount 10 rows 5 and 6 become lc 1 and 2. The cell Tags in
                // columns 1, 2, 3 and 11 are read with ToString, so each must be set.
                for (int r = 5; r <= fpSpread1.ActiveSheet.RowCount - 4; r++)
                {                  
                    TS_HBS_10121006 nsr = new TS_HBS_10121006();
                    // Fields line up with the columns LoadHBS10121006 fills: month, item,
                    // sub-item, unit, indicator, pollution equivalent value, tax basis, unit tax,
                    // tax payable, relief code, relief amount, paid amount, balance due, with
                    // column 5 stored as je1.
                    nsr = new TS_HBS_10121006
                              {
                                  bxh = ls_bsy.BXH,
                                  lc = r - 4,
                                  yf = sheet.Cells[r, 0].Text,
                                  zspm = sheet.Cells[r, 1].Tag.ToString(),
                                  zspm_mc = sheet.Cells[r, 1].Text,
                                  zszm = sheet.Cells[r, 2].Tag.ToString(),
                                  zszm_mc = sheet.Cells[r, 2].Text,
                                  dw = sheet.Cells[r, 3].Tag.ToString(),
                                  tzzbz = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 4].Text),
                                 

                                  wrdlz = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 6].Text),
                                  jsyj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 7].Text),
                                  dwse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 9].Text),
                                  bqynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 10].Text),
                                  jmdm = sheet.Cells[r, 11].Tag.ToString(),
                                  bqjmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 12].Text),
                                  bqyjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 13].Text),
                                  bqybtse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 14].Text),
                                  je1= TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 5].Text)
                    
                              };
                    fpSpread1.StopCellEditing();
                    ls_101211.Add(nsr);

                    // Called inside the loop with the list built so far, so the call after the
                    // last data row passes every row.
                    BLLInstance.CreateTS_HBS_10121006().DeleteAddTran((int)ls_bsy.BXH, ls_101211);
                }
                #endregion
                // Writes the operation log entry with its fixed text.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-印花税-印花税纳税申报（报告）-保存数据");
                // Refreshes the displayed report status for the period after saving.
                FpSOperater.DisplayBBZT(fpSpread1, strSQ);
            }
        }
        #endregion     
       

        #endregion
        #region //事件处理程序
        #region //页面加载事件
        /// <summary>
        /// The BGLR module type hides the buttons for adding and deleting rows, declaring and
        /// feedback.
        /// </summary>
        private void frmOD_CW_SmallQY_Load(object sender, EventArgs e)
        {
            //界面模式
            EnumModuleType ls_type = ModuleType;
            switch (ls_type)
            {
                case EnumModuleType.BGLR:
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;               
                default:
                    break;
            }

            // Lets pending window messages run before the layout below reads the split container
            // height.
            Application.DoEvents();

            // Hides the info panel until the fill-instructions button or a declaration opens it.
            // Integer division puts the splitter at two thirds of the height, so a height of 499
            // gives 499/3 = 166, times 2 = 332.
            scTBSM.Panel2Collapsed = true;
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            // Turning off column generation keeps the grids to their designer columns, whose bound
            // and computed cells dgvBXX_DataBindingComplete fills.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;
        }
        #endregion
        #region //【打开窗体】打开窗体
        /// <summary>
        /// Fetches the filer's ID data first, because LoadHBS10121006 copies it from SxParm into
        /// the last sheet row.
        /// </summary>
        private void frmOD_CW_XQY_Shown(object sender, EventArgs e)
        {
            Get_bsr_info();
            if (ls_bs == "1")
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("当期不能按【季】申报印花税！");
                Close();
            }
            else if (ls_bs == "2")
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("该税种当前属期不在税费种认定有效期范围内，请到税务局处理！");
                Close();
            }
            else
            {
                //逾期判断
                if (ls_gb_bl == "06" || ls_gb_bl == "08")
                {
                    // The overdue prompt applies only to categories "06" and "08". A yyyyMMdd
                    // deadline earlier than today's string counts as overdue, and declining closes
                    // the form.
                    if (string.Compare(xqrq, dqrq) < 0)
                    {
                        if (MessageEx.ShowAskMsg("系统提示", "该税种本期申报已逾期！是否继续申报？") != DialogResult.OK)
                        {
                            Close();
                            return;
                        }
                    }
                }
                // Builds the report list, then loads the sheet layouts into the spread.
                LoadTS_XMLFileInfo();
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
                // Sets the gate and calls the sheet-change handler directly, so the first sheet's
                // data loads without a tab click.
                bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);

                #region 常规申报时，提示选择
                // For category "11" the user must confirm they file per occasion. Cancel closes
                // the form.
                if (ls_gb_bl == "11")
                {
                    if (DialogResult.OK == MessageEx.ShowAskMsg("如您确定属于按次申报缴纳环境保护税的纳税人，请按“确认”并依法申报；如不属于此类纳税人，无需进行零申报，请按“取消”键退出。谢谢！"))
                    {
                    }
                    else
                    {
                        Close();
                    }
                }
                #endregion
            }

           
        }
        #endregion
        #region 【保存】按钮单击事件
        /// <summary>
        /// Commits the cell edit, validates, saves table 10121006, then shows success and clears
        /// the sheet's editing flag so declaring is allowed. Any exception is logged and reported
        /// as a save error.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();

            try
            {
                // A failed check returns inside the try, so the log line at the end runs only
                // after a save or after an exception.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }

                // Only table 10121006 is written. The success message and the editing-flag reset
                // still happen for any other sheet tag.
                if ((int)fpSpread1.ActiveSheet.Tag == 10121006)
                {
                    SaveHBS10121006(fpSpread1.ActiveSheet);
                }
                
                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Pelbevio.eTax.Common.Utility.Log.Error(ex);
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-保存数据");
        }
        #endregion
        #region //【保存全部】按钮单击事件$
        /// <summary>
        /// Commits the current cell edit and then saves every sheet through Save_SB_All.
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();

            Save_SB_All();
        }
        #endregion
        #region //【重填】按钮单击事件
        /// <summary>
        /// Refused when IfCanEditMsg reports that the sheet cannot be edited for this period. After
        /// the confirmation, with either answer, the change handler runs so totals are recomputed.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, strSQ))
            {
                return;
            }

            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                li_tmp = 1;
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
            li_tmp = 1;
            fpSpread1_Change(null, null);
        }
        #endregion

        #region //【申报】按钮单击事件
        /// <summary>
        /// Declaring needs no unsaved edits and a saved return record for this period. The dialog's
        /// lists then feed the info grids. Locking is reapplied afterwards, and a red fore colour
        /// on cell (0,0) disables saving, clearing and declaring.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            #region 环保税需要根据申报模式，判断是否填列综合申报
            // Without a saved return record there is nothing to declare, so the form refuses
            // before opening the dialog.
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121006, strSQ);
            if (bsy == null)
            {
                MessageEx.ShowWarnMsg("表间审核失败，原因：没有环境保护税纳税申报表（B表）申报信息！");
                return;
            }
            #endregion

            frmTS_SB_Declare frmdec = new frmTS_SB_Declare();
            frmdec.EnumTS_SB_SZ = EnumTS_SB_SZLB.SZ101211;
            // The dialog gets sq_q and sq_z, not strSQ.
            frmdec.Yhs_sqq = sq_q;
            frmdec.Yhs_sqz = sq_z;
            frmdec.ShowDialog();
            // Keeps only required reports that are not yet saved. These fill the table-info grid.
            List<TS_SB_SBReport> ls_tmp = frmdec.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();

            if (ls_tmp.Count > 0)
            {
                dgvBXX.DataSource = ls_tmp;
                tcInfo.SelectedTab = tpBXX;
            }
            if (frmdec.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frmdec.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // Either list being non-empty opens the lower panel and checks the fill-instructions
            // button so the two stay in step.
            if (ls_tmp.Count > 0 || frmdec.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            // Locks sheets already declared for this period. The colour test below reads the
            // result of this call.
            FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_UISZDM.SZ101211).ToString(), strSQ);
            li_tmp = 1;
            fpSpread1_Change(null, null);
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbClear.Enabled = false;
            }
            li_tmp = 0;
        }
        #endregion
        #region //【反馈】按钮单击事件
        /// <summary>
        /// Opens the feedback dialog modally. The Load handler hides this button.
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmTS_SB_Result().ShowDialog();
        }
        #endregion
        #region //【打印】按钮单击事件
        /// <summary>
        /// Prints the active sheet.
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }
        #endregion
        #region //【选择报表】按钮单击事件
        /// <summary>
        /// Rebuilds the report list into a new object and gives it to the selection dialog, keeping
        /// the previous list to restore on cancel. After LoadTS_XMLFileInfo runs, pubXMLFileLst and
        /// the dialog's list are the same object. On OK the dialog's list becomes the working list
        /// and the sheets are reloaded.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> ls_tmp = new List<TS_XMLFileInfoEx>();
            frmTS_BB_SelEx frmSel = new frmTS_BB_SelEx(strSQ);
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frmSel.pubXMLFileInfoLst = pubXMLFileLst;
            frmSel.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.SZ101211;
            if (frmSel.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> sel_xmlfiles = frmSel.pubXMLFileInfoLst;
                // Collects into ls_tmp each visible entry whose short name matches an entry in the
                // working list at a position where that list's entry at the selection index is not
                // visible.
                for (int new_inx = 0; new_inx < sel_xmlfiles.Count; new_inx++)
                {
                    if (!sel_xmlfiles[new_inx].IsVisible)
                        continue;
                    for (int old_inx = 0; old_inx < pubXMLFileLst.Count; old_inx++)
                    {
                        if (pubXMLFileLst[old_inx].TS_BB_BXX.BJC == sel_xmlfiles[new_inx].TS_BB_BXX.BJC && !pubXMLFileLst[new_inx].IsVisible)
                        {
                            ls_tmp.Add(sel_xmlfiles[new_inx]);
                            break;
                        }
                    }
                }
                pubXMLFileLst = sel_xmlfiles;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }
        #endregion

        #region //清除当前报表数据
        /// <summary>
        /// Clears the text of every cell on the active sheet whose Tag is the string "1". It then
        /// moves the active cell one row and one column forward and back again, ending where it
        /// started.
        /// </summary>
        private void ClearData()
        {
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
        #endregion

        #region EnterKey转Tab
        /// <summary>
        /// Turns Enter into Tab, so Enter moves to the next cell instead of closing the editor.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
                SendKeys.SendWait("{Tab}");
        }
        #endregion 
        /// <summary>
        /// Acts only when the gate is set. It resets the gate before loading so that calls made
        /// during loading return early, then loads the layout, data and fill instructions,
        /// reapplies declaration locks, recomputes, and disables editing buttons on a sheet marked
        /// red.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
                return;
            // Tags 21101001 and 912 hide the extract and line buttons. Any other tag shows the
            // line buttons.
            if ((int)this.fpSpread1.ActiveSheet.Tag == 21101001 || (int)this.fpSpread1.ActiveSheet.Tag == 912)
            {
                tsbExtract.Visible = false;
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            else
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            bIsClickSheet = false;
            // Layout loading must come before Load_SB_Data, which throws when IsLoadXML is still
            // false.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)this.fpSpread1.ActiveSheet.Tag);
            // Loads the fill instructions for the active sheet's tag into the text box on the
            // first tab.
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)this.fpSpread1.ActiveSheet.Tag);

            int yjnbz = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.CW_YJNBZ;//月季年标志

            // Sheets declared for this period get locked and marked. The red fore colour of cell
            // (0,0) is the marker tested below, in fpSpread1_CellClick and in the declare handler.
            FpSOperater.DeclareLocked(this.fpSpread1, ((int) EnumTS_SB_UISZDM.SZ101211).ToString(), strSQ);
            fpSpread1_Change(null, null);
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == System.Drawing.Color.Red)
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbClear.Enabled = false;
            }
        }
        /// <summary>
        /// A tab click arms the gate, so the next ActiveSheetChanged event loads the newly chosen
        /// sheet.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }
        #region //工具栏编辑状态的获取与设置
        /// <summary>
        /// Reports whether any sheet has unsaved edits, using the flags stored in pubXMLFileLst.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }
        #endregion

        /// <summary>
        /// Any edit marks the sheet as unsaved, which blocks declaring until a save clears the
        /// flag.
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)this.fpSpread1.ActiveSheet.Tag, true);
            // Runs only for cell (2,12). It rewrites the period header to match the mode text in
            // (2,13): sampling shows sq_q to sq_z, and simple shows today to today and reapplies
            // the row locks.
            if (e.Column == 12 && e.Row == 2)
            {
                if (e.Row <= fpSpread1.ActiveSheet.RowCount - 4)
                {
                    if (fpSpread1.ActiveSheet.Cells[2, 13].Text == "抽样测算")
                    {
                        fpSpread1.ActiveSheet.Cells[1, 1].Text = sq_q.Substring(0, 4) + "年" + sq_q.Substring(4, 2) + "月" +  sq_q.Substring(6, 2) + "日 至 " + sq_z.Substring(0, 4) + "年" + sq_z.Substring(4, 2) + "月" + sq_z.Substring(6, 2) + "日";
                        fpSpread1.ActiveSheet.Cells[2, 13].Locked = false;
                    }
                    else if (fpSpread1.ActiveSheet.Cells[2, 13].Text == "简易申报")
                    {
                        fpSpread1.ActiveSheet.Cells[1, 1].Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + " 至 " + System.DateTime.Now.ToString("yyyy年MM月dd日");
                        Get_sblx();
                    }
                }
            }
        }

        #region //【导出】按钮单击事件$
        /// <summary>
        /// Activates each sheet in turn so its layout and data are loaded, then exports the whole
        /// spread to Excel under the form title. Progress is i*100/count, so three sheets show 0,
        /// 33 and 66. A failure on one sheet is logged and the loop goes on.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            Pelbevio.eTax.Common.Utility.frmProgress frm = new Pelbevio.eTax.Common.Utility.frmProgress();
            frm.ProValue = 0;
            frm.Text = "正在保存报表...";
            try
            {
                frm.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frm.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The list entry at the same index as the sheet gives the name shown, so the
                    // list order must match the sheet order.
                    frm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // Arms the gate before switching, so the direct handler call below loads
                        // the sheet.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Pelbevio.eTax.Common.Utility.Log.Error(ex);
                    }
                }
                frm.Close();
            }
            catch (Exception ex)
            {
                frm.Close();
                Pelbevio.eTax.Common.Utility.Log.Error(ex);
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }
            FpSOperater.ExportToExcel(fpSpread1, this.Text);

        }
        #endregion

        #region  //数据变化事件
        /// <summary>
        /// Recomputes rows and totals only while formula checking is on. Several handlers call this
        /// with null arguments just to force that recomputation.
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            if (tsbFormula.Checked)
            {
                Refresh_10121006();
                Hz_10121006();
            }
        }
        #endregion
        #region //【填报说明】按钮单击事件
        /// <summary>
        /// Toggles the lower info panel together with the button's checked state.
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }
       
        #endregion
        #region //【公式检查】按钮单击事件
        /// <summary>
        /// Flipping Checked raises CheckedChanged, which stores and applies the new setting. The
        /// designer starts the button checked.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
        }
        /// <summary>
        /// Stores the flag for the active sheet in the report list, applies it to the spread, and
        /// colours the button red when checking is on.
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)this.fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = System.Drawing.Color.Black;
            }
        }
        #endregion
        #region //excel导入
        /// <summary>
        /// Imports the first worksheet of an .xls file into the active sheet. It does this only for
        /// tags 912 and 21101001 and leaves any other sheet, including 10121006, unchanged. Cells
        /// that show "--" are skipped.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog saveFile = new OpenFileDialog();
            saveFile.Filter = "Excel 文件(*.xls)|*.xls";
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                System.IO.FileStream fsRead = new System.IO.FileStream(saveFile.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                HSSFWorkbook myDesignWk = new HSSFWorkbook(fsRead);
                HSSFSheet myDesignSheet = (HSSFSheet)myDesignWk.GetSheetAt(0);

                if ((int)fpSpread1.ActiveSheet.Tag == 912)
                {
                    // Tag 912 reads sheet rows 6–29 into columns 2–3, taking each value from the
                    // next Excel column (j+1).
                    for (int i = 6; i <= 29; i++)
                    {
                        HSSFRow data_row = (HSSFRow)myDesignSheet.GetRow(i);
                        for (int j = 2; j <= 3; j++)
                        {
                            if (this.fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                this.fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(data_row.Cells[j + 1]);
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-现金流量表-导入数据");
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 21101001)//
                {
                    // Tag 21101001 reads rows 6–36 into columns 2–3 and 6–7, taking each value
                    // from the same Excel column index.
                    for (int i = 6; i <= 36; i++)
                    {

                        HSSFRow data_row = (HSSFRow)myDesignSheet.GetRow(i);
                        for (int j = 2; j <= 3; j++)
                        {
                            if (this.fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                this.fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(data_row.Cells[j]);
                            }
                        }
                        for (int j = 6; j <= 7; j++)
                        {
                            if (this.fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                this.fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(data_row.Cells[j]);
                            }
                        }
                    }

                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-小企业-资产负债表-导入数据");
                }
            }
        }
        /// <summary>
        /// Any import error, including a missing row or cell, ends in one generic warning.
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
            }
        }
        #endregion
        #region excel文件模板
        /// <summary>
        /// Writes a small file containing the bytes of a fixed text in the system default encoding
        /// to the chosen path. The suggested file name depends on the sheet tag, and any tag other
        /// than 912 or 21101001 throws before the dialog opens.
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Filter = "Excel 文件(*.xls)|*.xls";

            byte[] ls_file = Encoding.Default.GetBytes("财务报表-保险类-下载模板");
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 912:
                    saveFile.Title = saveFile.FileName = "财务报表-小企业-现金流量表";
                    break;                
                case 21101001:
                    saveFile.Title = saveFile.FileName = "财务报表-小企业-资产负债表";
                    break;
                default:
                    throw new Exception("表代号错误");
            }
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                System.IO.FileStream fs = new System.IO.FileStream(saveFile.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                fs.Write(ls_file, 0, ls_file.Length);
                fs.Close();
            }
        }
        /// <summary>
        /// Shows the exception message, so the wrong-tag error reaches the user.
        /// </summary>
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


        #region 对表信息需要额外处理的内容
        /// <summary>
        /// Fills the columns that are not bound after binding. The name shows as "BJC(BSM)",
        /// required reports get a check mark, and unsaved ones get a red cross. Each row's bound
        /// item is treated as a TS_SB_SBReport.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                TS_SB_SBReport record = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", record.TS_BB_BXX.BJC, record.TS_BB_BXX.BSM);
                if (record.IsMust)
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                else
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";

                if (record.IsSaved)
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }
        #endregion

        /// <summary>
        /// Toggles full screen. Pressing Escape on the form calls the same handler.
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmOD_CW_XQY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }
        #endregion
        #region IFormState 成员

        /// <summary>
        /// 当图表界面（如：柱状图、饼图等）发生UI变化时，调用该方法，保证图表界面的状态与本界面状态一致
        /// </summary>
        public void UpdateSBState()
        {
            // Reapplies declaration locks using the SZ10121001 code and the month, season or year
            // period string chosen by the company's CW_YJNBZ flag, with month as the default. It
            // does not use strSQ.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)EnumSBYJNBZ.Month:
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_UISZDM.SZ10121001).ToString(), TS_SB_Date.MonthString);//设置申报过的表格为锁定状态
                    break;
                case (int)EnumSBYJNBZ.Season:
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_UISZDM.SZ10121001).ToString(), TS_SB_Date.SeasonString);//设置申报过的表格为锁定状态
                    break;
                case (int)EnumSBYJNBZ.Year:
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_UISZDM.SZ10121001).ToString(), TS_SB_Date.YearString);//设置申报过的表格为锁定状态
                    break;
                default:
                    FpSOperater.DeclareLocked(this.fpSpread1, ((int)EnumTS_SB_UISZDM.SZ10121001).ToString(), TS_SB_Date.MonthString);//设置申报过的表格为锁定状态
                    break;
            }
        }
        #endregion

        #region 增加行、删除行初始化
        /// <summary>
        /// Commits the cell edit, then inserts a blank data row through AddLine_10121006.
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            AddLine_10121006();
        }

        /// <summary>
        /// Removes the active row only when it is a data row, between 5 and RowCount-4, and the
        /// sheet has more than 9 rows. The layout has 5 header rows and 3 trailing rows, so 9 rows
        /// means one data row, which cannot be removed. For example, 10 rows allow a delete that
        /// leaves 9.
        /// </summary>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            // Editing ends before the row is checked.
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            if (sv.ActiveCell.Row.Index >= 5 && sv.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 4)
            {
                if (sv.RowCount > 9)
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                }
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
            }
        }
        #endregion
        #region //界面方法
        #region //申报类型单选框
        /// <summary>
        /// The radio stores "01" for 抽样测算 (sampling estimation) and "02" for 简易申报 (simple
        /// declaration). With EditorValue set to ItemData, the cell's Value is the code and its
        /// Text is the label, and other handlers compare one or the other.
        /// </summary>
        private FarPoint.Win.Spread.CellType.MultiOptionCellType InitMultiOptionCellType()
        {
            string[] itemData = new string[2] {"01","02"};         
            string[] items = new string[2] { "抽样测算","简易申报"};   
            FarPoint.Win.Spread.CellType.MultiOptionCellType comUSEXYZ = new FarPoint.Win.Spread.CellType.MultiOptionCellType();
            comUSEXYZ.ItemData = itemData;
            comUSEXYZ.Items = items;
            comUSEXYZ.Orientation = FarPoint.Win.RadioOrientation.Horizontal;
            comUSEXYZ.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
          
            // A change of the radio's value rewrites the period header and resets the rows through
            // com_EditorValueChanged.
            comUSEXYZ.EditorValueChanged += new EventHandler(com_EditorValueChanged);           
            return comUSEXYZ;
        }
        #endregion
		

        #region //“申报类型选择时，所属日期联动变化”
        /// <summary>
        /// Value "01" shows the period from sq_q to sq_z and leaves the radio unlocked. Any other
        /// value shows today to today. Both branches call Get_sblx, which relocks the rows and
        /// clears the month, item, sub-item and coefficient text of each data row.
        /// </summary>
        private void com_EditorValueChanged(object sender, EventArgs e)
        {
            if (Convert.ToString(fpSpread1.ActiveSheet.Cells[2, 13].Value) == "01")
            {

                fpSpread1.ActiveSheet.Cells[1, 1].Text = sq_q.Substring(0, 4) + "年" + sq_q.Substring(4, 2) + "月" + sq_q.Substring(6, 2) + "日 至 " + sq_z.Substring(0, 4) + "年" + sq_z.Substring(4, 2) + "月" + sq_z.Substring(6, 2) + "日";
                fpSpread1.ActiveSheet.Cells[2, 13].Locked = false;
                Get_sblx();
            }
            else
            {                
                  fpSpread1.ActiveSheet.Cells[1, 1].Text =  System.DateTime.Now.ToString("yyyy年MM月dd日")+" 至 " + System.DateTime.Now.ToString("yyyy年MM月dd日"); 
                  Get_sblx();
            }
           
        }
        #endregion
        #region //征收品目单元格双击事件，打开窗体进行选择
        
        /// <summary>
        /// Handles clicks that open pickers on table 10121006 when the sheet is not marked
        /// declared. Column 1 picks the item, column 2 the sub-item and column 11 the relief code
        /// in simple mode. Column 4 looks up the equivalent value. Each click ends with a
        /// recomputation.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            //获取当前报表数据
            if ((int)fpSpread1.ActiveSheet.Tag == 10121006)
            {
                // A red (0,0) means the sheet is declared, so clicks open no pickers.
                if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
                {
                    return;
                }

              
                // Only data rows from 5 to RowCount-4 respond. Header, totals and filer rows do
                // not.
                if (e.Column == 1 && (e.Row > 4) && (e.Row <= fpSpread1.ActiveSheet.RowCount - 4))
                {
                    if (fpSpread1.ActiveSheet.Cells[2, 13].Text.Trim() == "简易申报")
                    {
                        // The item list is filtered by mode, with "1" for simple and "2" for
                        // sampling. The name goes to Text and the code to Tag, and Get_zhi then
                        // fills the unit, unit tax and equivalent value for the row.
                        frmTS_BB_ComLst_Only frmComLst = new frmTS_BB_ComLst_Only("hbs_zspm", "1");
                        if (frmComLst.ShowDialog() == DialogResult.OK)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = frmComLst.CodeName.Name.ToString().Trim();
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = frmComLst.CodeName.Code.ToString().Trim();
                            Get_zhi(((fpSpread1.ActiveSheet.Cells[e.Row, 1].Tag).ToString().Trim()), e.Row);                          
                            // Changing the item clears any relief code chosen for the old item.
                            fpSpread1.ActiveSheet.Cells[e.Row, 11].Text = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 11].Tag = "";
                        }
                        else
                        {
                            // Cancelling clears the item name but leaves its Tag.
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";
                        }
                    }
                    else if (fpSpread1.ActiveSheet.Cells[2, 13].Text.Trim() == "抽样测算")
                    {                       
                        frmTS_BB_ComLst_Only frmComLst = new frmTS_BB_ComLst_Only("hbs_zspm", "2");
                        if (frmComLst.ShowDialog() == DialogResult.OK)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = frmComLst.CodeName.Name.ToString().Trim();
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = frmComLst.CodeName.Code.ToString().Trim();
                            Get_zhi(((fpSpread1.ActiveSheet.Cells[e.Row, 1].Tag).ToString().Trim()), e.Row);
                            fpSpread1.ActiveSheet.Cells[e.Row, 11].Text = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 11].Tag = "";
                            // In sampling mode, these four item codes unlock the coefficient
                            // (column 5) with a default of 1, which satisfies the 1-or-0.7–0.9
                            // rule in Check_Data. Other items lock it in grey and empty it.
                            if (frmComLst.CodeName.Code.ToString().Trim() == "101212404" || frmComLst.CodeName.Code.ToString().Trim() == "101212405" || frmComLst.CodeName.Code.ToString().Trim() == "101212407" || frmComLst.CodeName.Code.ToString().Trim() == "101212409")
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, 5].Locked = false;
                                fpSpread1.ActiveSheet.Cells[e.Row, 5].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                                fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = "1";

                            }
                            else
                            {                              
                                fpSpread1.ActiveSheet.Cells[e.Row, 5].Locked = true;
                                fpSpread1.ActiveSheet.Cells[e.Row, 5].BackColor = Color.FromArgb(238, 238,238);
                                fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = "";
                            }
                            // The indicator and tax basis are cleared so figures from the old item
                            // are not reused.
                            fpSpread1.ActiveSheet.Cells[e.Row, 4].Text = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = "";
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";
                        }

                    }
                    else
                    {
                        // With no mode chosen the item cannot be picked. The warning returns
                        // before the sub-item is cleared.
                        MessageEx.ShowWarnMsg("系统提示", "申报类型不能为空，请选择！");
                        return;
                    }
                    // A new item makes the old sub-item invalid, so its name and code are cleared.
                    fpSpread1.ActiveSheet.Cells[e.Row, 2].Value = "";
                    fpSpread1.ActiveSheet.Cells[e.Row, 2].Tag = "";
                }
                //征收子目
                if (e.Column == 2 && (e.Row > 4) && (e.Row <= fpSpread1.ActiveSheet.RowCount - 4))
                {
                    // The sub-item list depends on the item code, so an item must be chosen first.
                    if (fpSpread1.ActiveSheet.Cells[e.Row, 1].Text.ToString() == "")
                    {
                        MessageEx.ShowWarnMsg("系统提示", "选择子目前先选择品目，请品目选择！");
                        return;
                    }

                    string zspm = ((fpSpread1.ActiveSheet.Cells[e.Row, 1].Tag).ToString());
                    // The item code kept in column 1's Tag filters the sub-item list.
                    frmTS_BB_ComLst_Only frmComLst = new frmTS_BB_ComLst_Only("hbs_zszm", zspm);

                    if (frmComLst.ShowDialog() == DialogResult.OK)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = frmComLst.CodeName.Name.ToString().Trim();
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = frmComLst.CodeName.Code.ToString().Trim();
                        // The coefficient is cleared before Get_zhi_zm fills the unit, coefficient
                        // and equivalent value from the sub-item entry.
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = "";
                        Get_zhi_zm((frmComLst.CodeName.Code.ToString().Trim()), e.Row);

                        // Once a sub-item is picked the coefficient cell is locked. Its text is
                        // then cleared again unless the item is 101211111.
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].Locked = true;
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].BackColor = Color.FromArgb(238, 238,238);
                       
                         fpSpread1.ActiveSheet.Cells[e.Row, 4].Text = "";

                         if ((fpSpread1.ActiveSheet.Cells[e.Row, 1].Tag).ToString() != "101211111")
                         {
                             fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = "";
                         }
                       
                        // For these two item codes the indicator defaults to 1 after a sub-item is
                        // picked.
                        if ((fpSpread1.ActiveSheet.Cells[e.Row, 1].Tag).ToString() == "101211999" || (fpSpread1.ActiveSheet.Cells[e.Row, 1].Tag).ToString() == "101212405")
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, 4].Text = "1";
                        }
                         
                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = "";

                    }
                    else
                    {
                        // Cancelling clears the sub-item name. In sampling mode the row values are
                        // then recomputed from the item code, with the same coefficient rule as
                        // when an item is picked.
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";
                        if (fpSpread1.ActiveSheet.Cells[2, 13].Text.Trim() == "抽样测算")
                        {
                            Get_zhi(((fpSpread1.ActiveSheet.Cells[e.Row, 1].Tag).ToString().Trim()), e.Row);
                            if ((fpSpread1.ActiveSheet.Cells[e.Row, 1].Tag).ToString() == "101212404" || (fpSpread1.ActiveSheet.Cells[e.Row, 1].Tag).ToString() == "101212405" || (fpSpread1.ActiveSheet.Cells[e.Row, 1].Tag).ToString() == "101212407" || (fpSpread1.ActiveSheet.Cells[e.Row, 1].Tag).ToString() == "101212409")
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, 5].Locked = false;
                                fpSpread1.ActiveSheet.Cells[e.Row, 5].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                                fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = "1";
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[e.Row, 5].Locked = true;
                                fpSpread1.ActiveSheet.Cells[e.Row, 5].BackColor = Color.FromArgb(238, 238,238);
                                fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = "";
                            }
                            fpSpread1.ActiveSheet.Cells[e.Row, 4].Text = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = "";
                        }

                        
                    }
                }
                // The relief code can be picked only in simple mode. Items whose code starts with
                // 101214 get no picker.
                if (fpSpread1.ActiveSheet.Cells[2, 13].Text.Trim() == "简易申报")
                {
                    //减免性质代码
                    if (e.Column == 11 && (e.Row > 4) && (e.Row <= fpSpread1.ActiveSheet.RowCount - 4))
                    {
                        if (fpSpread1.ActiveSheet.Cells[e.Row, 1].Text == "")
                        {
                            MessageEx.ShowWarnMsg("系统提示", "征收品目不能为空，请选择！");
                            return;
                        }
                        if (((fpSpread1.ActiveSheet.Cells[e.Row, 1].Tag).ToString()).Substring(0, 6) == "101214")
                        {
                            return;
                        }
                        // Uses the multi-choice list form for relief codes. Cancelling clears both
                        // name and code.
                        frmTS_BB_ComLst frmComLst = new frmTS_BB_ComLst("hbs_jmxzdm");
                        if (frmComLst.ShowDialog() == DialogResult.OK)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = frmComLst.CodeName.Name.ToString().Trim();
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = frmComLst.CodeName.Code.ToString().Trim();
                        }
                        else
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = "";
                        }
                    }
                }

                //特征指标数量
                if (e.Column == 4 && (e.Row > 4) && (e.Row <= fpSpread1.ActiveSheet.RowCount - 4))
                {
                    // A click on the indicator may reset the equivalent value (column 6), but only
                    // for item 101212301, from the indicator text in the cell at the time of the
                    // click.
                    Get_ph_zhi(((fpSpread1.ActiveSheet.Cells[e.Row, 1].Tag).ToString().Trim()), e.Row, fpSpread1.ActiveSheet.Cells[e.Row, 4].Text.ToString().Trim());
                }
                // Recomputes after any handled click so the changed values reach tax and totals.
                fpSpread1_Change(null, null);
            }
        }
        #endregion
        #region 增加一行
        /// <summary>
        /// Plain string property with a backing field.
        /// </summary>
        public string MonthStringLast
        {
            get => monthStringLast;
            set => monthStringLast = value;
        }
        private string monthStringLast;
        /// <summary>
        /// Inserts one data row above the three trailing rows of sheet 10121006. For example, with
        /// RowCount 10 the new row goes in at index 6 and the old last data row moves to 7. That
        /// row is copied onto row 6 (the last argument false does not limit the copy to data), and
        /// then the text of row 7 is cleared. The new blank row therefore ends up last.
        /// </summary>
        private void AddLine_10121006()
        {
            // Looks up the sheet by tag, so rows can be added while another sheet is active. Only
            // the first match is changed.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 10121006)
                {
                    FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[i];

                    // 添加相同的一行
                    sv.AddRows(sv.RowCount - 4, 1);
                    sv.CopyRange(sv.RowCount - 4, 0, sv.RowCount - 5, 0, 1, sv.ColumnCount, false);

                    // 删除复制副本公式数据                   
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        // Clears every column of the new last data row, including formula and
                        // total cells copied with it.
                        sv.Cells[sv.RowCount - 4, j].Text = "";
                    }
                    return;
                }
            }
        }
        #endregion


        #region 征收品目，征收子目，计量单位，单位税额，所属地list

        #region 征收品目
        /// <summary>
        /// Loads the code-list XML each time and scans the children of the document's second node.
        /// Each entry whose Type matches adds "'Code','Code1':" to the result, so several matches
        /// give a chain of pairs and no match gives "". Get_zhi uses only the first pair, as unit
        /// code and unit tax.
        /// </summary>
        private string Get_xmlcode(string inType)
        {
            string retStr = "";
            string code = "";
            string code1 = "";

            //读取TS_BB_ComLst.xml
            string xmlPath = Path.Combine(Application.StartupPath, @"TaxService\XMLDB", @"XML_TS_BB_ComLst.xml");
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(xmlPath);

            foreach (XmlNode node in xmldoc.ChildNodes[1].ChildNodes)
            {
                if (node.Attributes["Type"].Value.Trim() == inType.Trim())
                {
                    code = node.Attributes["Code"].Value.Trim();//征收品目代码
                    code1 = node.Attributes["Code1"].Value.Trim();//税款计算口径
                    retStr += "'" + code + "'" + "," + "'" + code1 + "'" + ":";
                }
            }
            return retStr;
        }

        #endregion

        #region 征收子目、计量单位、单位税额、所属地

        /// <summary>
        /// Same scan, matching on Code, and builds "'JLDW','DLZ','TZXS':" for each match.
        /// Get_zhi_zm reads the unit, equivalent value and coefficient from the first triple.
        /// </summary>
        private string Get_xmlcode_zm(string inType)
        {
            string retStr = "";
            string code = "";
            string code1 = "";
            string code2 = "";

            //读取TS_BB_ComLst.xml
            string xmlPath = Path.Combine(Application.StartupPath, @"TaxService\XMLDB", @"XML_TS_BB_ComLst.xml");
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(xmlPath);

            foreach (XmlNode node in xmldoc.ChildNodes[1].ChildNodes)
            {
                if (node.Attributes["Code"].Value.Trim() == inType.Trim())
                {
                    code = node.Attributes["JLDW"].Value.Trim();//计量单位代码
                    code1 = node.Attributes["DLZ"].Value.Trim();//单位税额
                    code2 = node.Attributes["TZXS"].Value.Trim();//特征系数
                    retStr += "'" + code + "'" + "," + "'" + code1 + "'" + "," + "'" + code2 + "'" + ":";//
                }
            }
            return retStr;
        }
        #endregion

        #region 所属地

        /// <summary>
        /// Returns the DLZ attribute of the first entry whose Code matches, or "" when none does.
        /// Get_zhi writes the result into column 6.
        /// </summary>
        private string Get_xmlcode_dlz(string inType)
        {
            string retStr = "";
            string code1 = "";

            //读取TS_BB_ComLst.xml
            string xmlPath = Path.Combine(Application.StartupPath, @"TaxService\XMLDB", @"XML_TS_BB_ComLst.xml");
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(xmlPath);

            foreach (XmlNode node in xmldoc.ChildNodes[1].ChildNodes)
            {
                if (node.Attributes["Code"].Value.Trim() == inType.Trim())
                {
                    code1 = node.Attributes["DLZ"].Value.Trim();
                    break;
                }
            }

            retStr = code1;
            return retStr;
        }

        #endregion

        #region 减免性质代码名称

        /// <summary>
        /// Returns the Name attribute of the first entry whose Code matches, or "". LoadHBS10121006
        /// uses it to show the relief name for a stored code.
        /// </summary>
        private string Get_xmlcode_jmmc(string inType)
        {
            string retStr = "";
            string code1 = "";

            //读取TS_BB_ComLst.xml
            string xmlPath = Path.Combine(Application.StartupPath, @"TaxService\XMLDB", @"XML_TS_BB_ComLst.xml");
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(xmlPath);

            foreach (XmlNode node in xmldoc.ChildNodes[1].ChildNodes)
            {
                if (node.Attributes["Code"].Value.Trim() == inType.Trim())
                {
                    code1 = node.Attributes["Name"].Value.Trim();
                    break;
                }
            }

            retStr = code1;
            return retStr;
        }

        #endregion
        #endregion
        #region   刷新  逐行验证数额
        /// <summary>
        /// 刷新  逐行验证数额
        /// </summary>
        private void Refresh_10121006()
        {
            // Recomputes each data row: pollution equivalent (columns 7 and 8), tax payable
            // (column 10) and balance due (column 14). The rows are taken from the active sheet
            // once a sheet tagged 10121006 is found, and totals are refreshed after each sheet.
            // Any exception ends that sheet's pass silently, so a row with no item Tag stops the
            // rows after it.
            decimal ld_tzzbz = 0.00m;  //特征指标值
            decimal ld_tdzbz = 0.00m;  //特征系数
            decimal ld_dlz = 0.00m;    //污染当量值
            decimal ld_wrdl = 0.00m;   //污染当量数
            decimal ld_jsyj = 0.00m;   //计税依据
            decimal ld_dwse = 0.00m;   //单位税额
            decimal ld_bqybtse = 0.00m;   //本期应补（退）税额
            decimal ld_bqyjse = 0.00m;   //本期已缴税额
            decimal ld_bqjmse = 0.00m;   //本期减免税额

            string ls_zspm = "";
            string ls_zspm1 = "";
            string ls_zspm_jsyj = "";

            fpSpread1.StopCellEditing();

            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                try
                {
                    if ((int)fpSpread1.Sheets[i].Tag == 10121006)
                    {
                        // Rows are read from ActiveSheet, not from the matched sheet Sheets[i].
                        SheetView sv = fpSpread1.ActiveSheet;
                        //逐行求解
                        for (int j = 5; j <= sv.RowCount - 4; j++)
                        {
                            // The equivalent and the threshold flag are reset per row. The
                            // indicator, coefficient and value variables are set again in each
                            // branch that uses them.
                            ld_wrdl = 0.00m;
                            ls_zspm_jsyj = "";
                            
                            // The item code's first six characters select the formula family, and
                            // the full code selects thresholds.
                            ls_zspm = ((sv.Cells[j, 1].Tag).ToString()).Substring(0, 6);
                            ls_zspm1 = ((sv.Cells[j, 1].Tag).ToString());
                            if (sv.Cells[2, 13].Text == "抽样测算")
                            {
                                  // In sampling mode, families 101213 and 101214 use the indicator
                                  // directly as the equivalent. Their column 8 is forced to "0"
                                  // below.
                                  if (ls_zspm == "101213" || ls_zspm == "101214")
                                    {
                                        ld_wrdl = TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 4].Text);
                                    }

                                    else
                                    {
                                        if (ls_zspm1 == "101212401")
                                        {
                                            // Below-threshold rows get a zero equivalent and skip
                                            // the formulas: 101212401 up to 50, 101212402 up to
                                            // 500, 101212403 up to 5000, and 101212406/408 up to
                                            // 20. For example, 101212401 with 40 gives 0.
                                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 4].Text) <= 50) //
                                            {

                                                ld_wrdl = 0.00m;
                                                ls_zspm_jsyj = "1";
                                            }
                                        }
                                        if (ls_zspm1 == "101212402")
                                        {
                                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 4].Text) <= 500)
                                            {

                                                ld_wrdl = 0.00m;
                                                ls_zspm_jsyj = "1";
                                            }
                                        }
                                        if (ls_zspm1 == "101212403")
                                        {
                                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 4].Text) <= 5000)
                                            {

                                                ld_wrdl = 0.00m;
                                                ls_zspm_jsyj = "1";
                                            }
                                        }
                                        if (ls_zspm1 == "101212406" || ls_zspm1 == "101212408")
                                        {
                                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 4].Text) <= 20)
                                            {

                                                ld_wrdl = 0.00m;
                                                ls_zspm_jsyj = "1";
                                            }
                                        }

                                        if (ls_zspm_jsyj != "1")
                                        {
                                            // Family 101211 is computed only when a sub-item is
                                            // chosen. Without one, the equivalent stays 0.
                                            if (ls_zspm == "101211")
                                            {
                                                    if (sv.Cells[j, 2].Text != "")
                                                    {
                                                        ld_tzzbz = TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 4].Text);
                                                        ld_tdzbz = TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 5].Text);
                                                        ld_dlz = TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 6].Text);

                                                        // Item 101211111 divides the indicator by the
                                                        // equivalent value and then multiplies by the
                                                        // coefficient. For example, 10 / 2 × 0.8 = 4. A zero
                                                        // equivalent value gives 0.
                                                        if(ls_zspm1 == "101211111")
                                                        {
                                                            if (ld_dlz == 0.00m)
                                                            {
                                                                ld_wrdl = 0.00m;
                                                            }
                                                            else
                                                            {
                                                                ld_wrdl = ld_tzzbz / ld_dlz * ld_tdzbz;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Other 101211 items multiply. Indicator 10,
                                                            // coefficient 0.8 and value 2 give 16. A coefficient
                                                            // of 0 or below is left out, so 10 × 2 = 20.
                                                            if (ld_dlz != 0.00m)
                                                            {
                                                                if (ld_tdzbz > 0)
                                                                {
                                                                    ld_wrdl = ld_tzzbz * ld_tdzbz * ld_dlz;
                                                                }
                                                                else
                                                                {
                                                                    ld_wrdl = ld_tzzbz * ld_dlz;
                                                                }

                                                            }
                                                            else
                                                            {
                                                                ld_wrdl = 0.00m;
                                                            }
                                                        }
                                                       
                                                    }
                                            }
                                            else
                                            {
                                                // Other families with no sub-item divide: indicator
                                                // × coefficient / value, with an empty coefficient
                                                // taken as 1. For example, 100 × 1 / 0.5 = 200. A
                                                // zero value gives 0.
                                                if (sv.Cells[j, 2].Text == "")
                                                {
                                                    ld_tzzbz = TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 4].Text);
                                                    ld_tdzbz = TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 5].Text);
                                                    ld_dlz = TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 6].Text);
                                                    if (ld_tdzbz == 0)
                                                    {
                                                        ld_tdzbz = 1;
                                                    }

                                                    if (ld_dlz != 0.00m)
                                                    {
                                                        ld_wrdl = ld_tzzbz * ld_tdzbz / ld_dlz;
                                                    }
                                                    else
                                                    {
                                                        ld_wrdl = 0.00m;
                                                    }
                                                }
                                                else
                                                {
                                                    // Other families with a sub-item multiply the
                                                    // indicator by the equivalent value and ignore the
                                                    // coefficient.
                                                    ld_tzzbz = TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 4].Text);   //特征指标值
                                                    ld_dlz = TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 6].Text);
                                                    ld_wrdl = ld_tzzbz * ld_dlz; 
                                                }
                                            }
                                        }

                                }
                                                      

                            }
                            else if (sv.Cells[2, 13].Text == "简易申报")
                            {
                                // Simple mode zeroes the indicator and takes the equivalent
                                // straight from the user-entered tax basis in column 7, which that
                                // mode unlocks.
                                sv.Cells[j, 4].Text = "0";
                                ld_wrdl = TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 7].Text);
                            }

                            
                            //计算应纳税额
                            ld_dwse = TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 9].Text);
                            // Tax payable is unit tax × equivalent, and balance = payable − relief
                            // − paid. For example, 1.2 × 200 = 240, and 240 − 0 − 40 = 200.
                            ld_jsyj = ld_dwse * ld_wrdl;
                            ld_bqjmse = TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 12].Text);//本期减免税额
                            ld_bqyjse = TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 13].Text);
                            ld_bqybtse = ld_jsyj - ld_bqjmse - ld_bqyjse;
                            // Families 101213 and 101214 show 0 in column 8. All others show the
                            // equivalent there.
                            if (ls_zspm == "101213" || ls_zspm == "101214")
                            {
                                sv.Cells[j, 8].Text = "0";
                            }
                            else
                            {
                                sv.Cells[j, 8].Text = ld_wrdl.ToString();
                            }
                            sv.Cells[j, 7].Text = ld_wrdl.ToString();
                            sv.Cells[j, 10].Text = ld_jsyj.ToString();
                            sv.Cells[j, 14].Text = ld_bqybtse.ToString();
                        }
                    }
                    // Totals are rebuilt after each sheet, even when that sheet was not 10121006.
                    Hz_10121006();
                }
                catch { }
            }
        }
        #endregion
        #region  汇总
        /// <summary>
        /// Sums the data rows of the first sheet in the spread, not the active one, and writes the
        /// totals of columns 10, 12, 13 and 14 into the totals row at RowCount-3. For example,
        /// payable values of 100 and 50 give 150 in (RowCount-3, 10). Column 9 is added up but not
        /// written.
        /// </summary>
        private void Hz_10121006()
        {
            //具体征收品目行次相加
            decimal tmp1 = 0;
            decimal tmp2 = 0;
            decimal tmp3 = 0;
            decimal tmp4 = 0;
            decimal tmp5 = 0;

            FarPoint.Win.Spread.SheetView sv = fpSpread1.Sheets[0];
            for (int j = 5; j <= sv.RowCount - 4; j++)//求具体征收品目本期数
            {
                tmp1 = tmp1 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 9].Text);
                tmp2 = tmp2 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 10].Text);
                tmp3 = tmp3 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 12].Text);
                tmp4 = tmp4 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 13].Text);
                tmp5 = tmp5 + TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 14].Text);


            }

            sv.Cells[sv.RowCount - 3, 10].Text= tmp2.ToString();
            sv.Cells[sv.RowCount - 3, 12].Text = tmp3.ToString();
            sv.Cells[sv.RowCount - 3, 13].Text = tmp4.ToString();
            sv.Cells[sv.RowCount - 3, 14].Text = tmp5.ToString();
        }
        #endregion
        #region  根据征收品目，带出计量单位，单位税额
        private void Get_zhi(string Zspm, int Row)
        {
            int a, b;
            string zspm = "";
            string sc1 = "";
            string Jldw = "";
            string dlz = "";
            string ycdm = "";
            string jmdm = "";
            string ys = "";

            zspm = Zspm;
            ycdm = zspm;

            // The lookup key defaults to the six-character family for 101211 and 101212 codes and
            // to the full code otherwise.
            if (zspm.Substring(0, 6) == "101211")
            {
                sc1 = "101211";
                ys = "0";
            }

            else if (zspm.Substring(0, 6) == "101212")
            {
                sc1 = "101212";
                ys = "0";
            }
            else
            {
                sc1 = zspm;
                ys = "0";

            }
            // These codes switch to a lookup by the full code. Most of them also preset column 6
            // with a fixed value.
            if (Zspm == "101212301" || Zspm == "101212307" || Zspm == "101212308" || Zspm == "101212309")
            {
                ys = "1";
            }
            else if (Zspm == "101212401")
            {
                this.fpSpread1.ActiveSheet.Cells[Row, 6].Text = "0.1";
                ys = "1";
            }
            else if (Zspm == "101212402")
            {
                ys = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 6].Text = "1";

            }
            else if (Zspm == "101212403")
            {
                ys = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 6].Text = "30";

            }
            else if (Zspm == "101212404")
            {
                ys = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 6].Text = "1.8";

            }
            else if (Zspm == "101212405")
            {
                ys = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 6].Text = "0.5";

            }
            else if (Zspm == "101212406")
            {
                ys = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 6].Text = "0.14";

            }
            else if (Zspm == "101212407")
            {
                ys = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 6].Text = "2.8";

            }
            else if (Zspm == "101212408")
            {
                ys = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 6].Text = "0.07";

            }
            else if (Zspm == "101212409")
            {
                ys = "1";
                this.fpSpread1.ActiveSheet.Cells[Row, 6].Text = "1.4";

            }

            // Exceptions in this block are swallowed. With no matching entry the string is empty,
            // IndexOf returns -1, Substring throws, and nothing after that point is written, so
            // the presets above stay in column 6.
            try
            {
                if (ys == "0")
                {
                    zspm = Get_xmlcode(sc1);
                }
                else
                {
                    zspm = Get_xmlcode(Zspm);
                }
                // Get_xmlcode returns entries shaped like 'unit','value': and only the first one
                // is used. Substring(1, a - 2) strips the surrounding quotes from the unit, and the value
                // is cut inside its own quotes. For example, with "'04','1.2':" the unit is "04" and the value "1.2".
                a = zspm.IndexOf(",");
                b = zspm.IndexOf(":");
                Jldw = zspm.Substring(1, a - 2);
                dlz = zspm.Substring(a + 2, b - 1 - (a + 2));
                // The unit is shown only in sampling mode. Simple mode clears the unit's text and
                // code.
                if (this.fpSpread1.ActiveSheet.Cells[2, 13].Text.Trim() == "抽样测算")
                {
                    this.fpSpread1.ActiveSheet.Cells[Row, 3].Text = TS_BB_CodeToText.TS_DM_JLDW(Jldw);
                    this.fpSpread1.ActiveSheet.Cells[Row, 3].Tag = Jldw;
                }
                else
                {
                    this.fpSpread1.ActiveSheet.Cells[Row, 3].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[Row, 3].Tag = "";
                }
                // The second quoted value from the first entry becomes the unit tax in column 9.
                this.fpSpread1.ActiveSheet.Cells[Row, 9].Text = dlz;
                // Replaces any preset in column 6 with the DLZ of the entry matching the full item
                // code, or with "" when there is none.
                jmdm = Get_xmlcode_dlz(ycdm);
                this.fpSpread1.ActiveSheet.Cells[Row, 6].Text = jmdm;


                // Recomputes the sheet so the new unit tax and equivalent value reach the tax
                // columns.
                Refresh_10121006();
            }
            catch { }

        }
        #endregion
        #region  根据征收子目，带出计量单位，特征系数
        private void Get_zhi_zm(string Zszpm, int Row)
        {
            int a, b;
            string zszpm = "";
            string Jldw = "";
            string dlz = "";
            string tzxs = "";

            zszpm = Zszpm;

            try
            {
                // Only the first "'unit','value','coefficient':" triple is used, even when several
                // entries share the code. An empty result throws at the first Substring and is
                // swallowed, so the row stays unchanged.
                zszpm = Get_xmlcode_zm(Zszpm);//根据征收子目代码返回计量单位、当量值、特征系数

                a = zszpm.IndexOf(",");
                b = zszpm.IndexOf(":");
                Jldw = zszpm.Substring(1, a - 2);
                // Drops the unit part and keeps the text from the first comma up to the first
                // colon, so the value and coefficient can be cut with the same IndexOf pattern.
                // With "'04','1.2','0.8':" the unit is "04" and the value "1.2".
                zszpm = zszpm.Substring(a + 1, b - a);
                a = zszpm.IndexOf(",");
                b = zszpm.IndexOf(":");
                dlz = zszpm.Substring(1, a - 2);
                tzxs = zszpm.Substring(a + 1, b - 1 - (a + 1));

                // Writes the unit name and code, the coefficient (column 5) and the equivalent
                // value (column 6). The caller may then clear column 5 again.
                this.fpSpread1.ActiveSheet.Cells[Row, 3].Text = TS_BB_CodeToText.TS_DM_JLDW(Jldw);
                this.fpSpread1.ActiveSheet.Cells[Row, 3].Tag = Jldw;
                this.fpSpread1.ActiveSheet.Cells[Row, 5].Text = tzxs;
                this.fpSpread1.ActiveSheet.Cells[Row, 6].Text = dlz;

                // This sub-item code gets a fixed unit text, matching the override in
                // LoadHBS10121006.
                if (Zszpm == "1012119992230005")
                {
                    this.fpSpread1.ActiveSheet.Cells[Row, 3].Text = "蒸吨";
                }

                // Recomputes the sheet so the new equivalent value reaches the tax columns.
                Refresh_10121006();
            }
            catch { }

        }
        #endregion 
        #region //根据特征指标数量带出污染当量值
        private void Get_ph_zhi(string Zspm, int Row, string ls_tdzbz)
        {
            string zspm = "";
            decimal ld_tdzbz = 0;
            zspm = Zspm;

            // Only item 101212301 maps the indicator to an equivalent value in column 6. The bands
            // overlap at their edges, and the first matching branch wins. For example, 1 gives
            // 0.06, 12.5 gives 0.125 and 13 gives 0.06. Values outside all bands, such as 7, leave
            // column 6 unchanged.
            if (zspm == "101212301")
            {
                ld_tdzbz = TS_DataConvert.GetDecimalFromCellText(ls_tdzbz);

                if ((ld_tdzbz >= 0 && ld_tdzbz <= 1) || (ld_tdzbz >= 13 && ld_tdzbz <= 14))
                {
                    this.fpSpread1.ActiveSheet.Cells[Row, 6].Text = "0.06";
                }
                else if ((ld_tdzbz >= 1 && ld_tdzbz <= 2) || (ld_tdzbz >= 12 && ld_tdzbz <= 13))
                {
                    this.fpSpread1.ActiveSheet.Cells[Row, 6].Text = "0.125";
                }
                else if ((ld_tdzbz >= 2 && ld_tdzbz <= 3) || (ld_tdzbz >= 11 && ld_tdzbz <= 12))
                {
                    this.fpSpread1.ActiveSheet.Cells[Row, 6].Text = "0.25";
                }
                else if ((ld_tdzbz >= 3 && ld_tdzbz <= 4) || (ld_tdzbz >= 10 && ld_tdzbz <= 11))
                {
                    this.fpSpread1.ActiveSheet.Cells[Row, 6].Text = "0.5";
                }
                else if ((ld_tdzbz >= 4 && ld_tdzbz <= 5) || (ld_tdzbz > 9 && ld_tdzbz <= 10))
                {
                    this.fpSpread1.ActiveSheet.Cells[Row, 6].Text = "1";
                }
                else if (ld_tdzbz >= 5 && ld_tdzbz < 6)
                {
                    this.fpSpread1.ActiveSheet.Cells[Row, 6].Text = "5";
                }

            }
        }
        #endregion
        #region//下拉框展开
        private void fpSpread1_ComboDropDown(object sender, EditorNotifyEventArgs e)
        {

        }
        #endregion
        #region 简易申报、抽样测算切换
        /// <summary>
        /// Applies the mode's lock pattern to every data row and clears the text of the month,
        /// item, sub-item and coefficient columns. The Tags of columns 1 and 2 are kept. Simple
        /// mode locks month and indicator in grey and unlocks the tax basis, and sampling does the
        /// reverse. Grey (238,238,238) marks a locked cell, and the colour of cell (0,0) marks an
        /// editable one.
        /// </summary>
        private void Get_sblx()
        {
            if (fpSpread1.ActiveSheet.Cells[2, 13].Text.Trim() == "简易申报")
            {
                for (int i = 5; i <= fpSpread1.ActiveSheet.RowCount - 4; i++)
                {
                    fpSpread1.ActiveSheet.Cells[i, 0].BackColor = Color.FromArgb(238, 238,238);
                    fpSpread1.ActiveSheet.Cells[i, 0].Locked = true;
                    fpSpread1.ActiveSheet.Cells[i, 4].BackColor = System.Drawing.Color.FromArgb(238, 238,238);
                    fpSpread1.ActiveSheet.Cells[i, 4].Locked = true;
                    fpSpread1.ActiveSheet.Cells[(i), 7].Locked = false;
                    fpSpread1.ActiveSheet.Cells[(i), 7].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                    fpSpread1.ActiveSheet.Cells[(i), 5].Text = "";
                    fpSpread1.ActiveSheet.Cells[i, 0].Text = "";
                    fpSpread1.ActiveSheet.Cells[i, 1].Text = "";
                    fpSpread1.ActiveSheet.Cells[i, 2].Text = "";
                }
            }
            else if (fpSpread1.ActiveSheet.Cells[2, 13].Text.Trim() == "抽样测算")
            {
                for (int i = 5; i <= fpSpread1.ActiveSheet.RowCount - 4; i++)
                {
                    fpSpread1.ActiveSheet.Cells[i, 0].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                    fpSpread1.ActiveSheet.Cells[i, 0].Locked = false;
                    fpSpread1.ActiveSheet.Cells[i, 4].BackColor = fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                    fpSpread1.ActiveSheet.Cells[i, 4].Locked = false;
                    fpSpread1.ActiveSheet.Cells[(i), 7].Locked = true;
                    fpSpread1.ActiveSheet.Cells[(i), 7].BackColor = Color.FromArgb(238, 238,238);
                    fpSpread1.ActiveSheet.Cells[(i), 5].Text = "";
                    fpSpread1.ActiveSheet.Cells[i, 0].Text = "";
                    fpSpread1.ActiveSheet.Cells[i, 1].Text = "";
                    fpSpread1.ActiveSheet.Cells[i, 2].Text = "";

                }
            }
        }
          #endregion
        #region  切换时，清空品目、子目
          /// <summary>
          /// Choosing simple mode in the mode cell clears the item name and code of every data row,
          /// so items picked under the other mode's list are not kept.
          /// </summary>
          private void fpSpread1_ComboSelChange(object sender, EditorNotifyEventArgs e)
          {
              if (e.Column == 13 && e.Row == 2)
              {
                  if (fpSpread1.ActiveSheet.Cells[2, 13].Text == "简易申报")
                  {
                      for (int i = 5; i <= fpSpread1.ActiveSheet.RowCount - 4; i++)
                      {
                          fpSpread1.ActiveSheet.Cells[i, 1].Text = "";
                          fpSpread1.ActiveSheet.Cells[i, 1].Tag = "";
                      }
                  }
              }
          }
        #endregion
          #region//月份下拉菜单
          /// <summary>
          /// Gives column 0 of the row a month list for the quarter that ends in sq_z's month. "06"
          /// gives 4, 5, 6 and "12" gives 10, 11, 12. Any month other than 03, 06, 09 or 12 leaves
          /// the start at 0 and gives 1, 2, 3. The list's stored values match its labels.
          /// </summary>
          public void SetMonthCellType(int row)
          {
              int cs = 0;
              int hj = 0;

              string[] itemDate1 = new string[3];
              string[] items1 = new string[3];
              string[] itemCode2 = new string[3];
             
                      
              FarPoint.Win.Spread.CellType.ComboBoxCellType hssd = new FarPoint.Win.Spread.CellType.ComboBoxCellType();


              // Characters 4–5 of sq_z are the end month, so sq_z must be an 8-character yyyyMMdd
              // string here.
              if (sq_z.Substring(4, 2) == "03")
              {
                  cs = 0;
              }
              else if (sq_z.Substring(4, 2) == "06")
              {
                  cs = 3;
              }
              else if (sq_z.Substring(4, 2) == "09")
              {
                  cs = 6;
              }
              else if (sq_z.Substring(4, 2) == "12")
              {
                  cs = 9;
              }

              for (int i = 0; i < 3; i++)
              {
                  itemDate1[i] = (cs + 1).ToString();
                  items1[i] = (cs + 1).ToString();
                  itemCode2[i] = (cs + 1).ToString();
                 
                  hj++;
                  cs++;

                  hssd.ItemData = itemDate1;
                  hssd.Items = items1;
                  hssd.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
              }
              // Both branches set the same cell type, so the sheet tag does not change the result.
              if ((int)fpSpread1.ActiveSheet.Tag == 10121001 || (int)fpSpread1.ActiveSheet.Tag == 10121002)
              {
                  fpSpread1.ActiveSheet.Cells[row, 0].CellType = hssd;
               }
              else
              {
                  fpSpread1.ActiveSheet.Cells[row, 0].CellType = hssd;
              }
           }
          #endregion


          #region//设置申报类型
          /// <summary>
          /// Sets the mode label directly. 0 means sampling, with the period from sq_q to sq_z and
          /// the mode cell unlocked. 1 means simple, with today to today, the mode cell locked and
          /// the rows reset by Get_sblx. Any other value only unlocks the mode cell.
          /// </summary>
          public void SetDeclarationMode(int bs)
          {
              if (bs == 0)
              {
                  fpSpread1.ActiveSheet.Cells[2, 13].Text = "抽样测算";
                  fpSpread1.ActiveSheet.Cells[1, 1].Text = sq_q.Substring(0, 4) + "年" + sq_q.Substring(4, 2) + "月" + sq_q.Substring(6, 2) + "日 至 " + sq_z.Substring(0, 4) + "年" + sq_z.Substring(4, 2) + "月" + sq_z.Substring(6, 2) + "日";
                  fpSpread1.ActiveSheet.Cells[2, 13].Locked = false;
              }
              else if (bs == 1)
              {
                  fpSpread1.ActiveSheet.Cells[2, 13].Text = "简易申报";
                  fpSpread1.ActiveSheet.Cells[1, 1].Text = System.DateTime.Now.ToString("yyyy年MM月dd日")+"至" + System.DateTime.Now.ToString("yyyy年MM月dd日");
                  fpSpread1.ActiveSheet.Cells[2, 13].Locked = true;
                  Get_sblx();
              }
              else
              {
                  fpSpread1.ActiveSheet.Cells[2, 13].Locked = false;
               }

          }
          #endregion


          #region  判断类型申报方式为
          /// <summary>
          /// Reads fb_0.xml, written by Get_BaoWen_B, and sets gs_sblx from the sfcycycsfjsbz flag:
          /// "Y" gives "01" and "N" gives "02". Each DJHbsjcxxcjbVO node with exactly one such flag
          /// is read in turn, so the last one wins. A missing file or no nodes gives "02", and
          /// other flag values leave gs_sblx unchanged.
          /// </summary>
          private void jsff()
          {
              string filePath = "";
              filePath = Path.Combine(new string[] { Application.StartupPath + "\\fb_0.xml" });
              if (File.Exists(filePath))
              {
                  XmlDocument doc = new XmlDocument();
                  // A null resolver stops the document from loading external resources it refers
                  // to.
                  doc.XmlResolver = null;
                   doc.Load(System.IO.Path.Combine(Application.StartupPath, "fb_0.XML"));
                    XmlElement root = doc.DocumentElement;
                    XmlNodeList nodeList = root.GetElementsByTagName("DJHbsjcxxcjbVO");
                    if (nodeList.Count > 0)
                    {
                        foreach (XmlNode node in nodeList)
                        {


                            XmlNodeList list1 = ((XmlElement)node).GetElementsByTagName("sfcycycsfjsbz");
                            if (list1.Count == 1)
                            {
                                if (list1[0].InnerText == "Y")
                                {
                                    gs_sblx = "01";
                                }
                                else if (list1[0].InnerText == "N")
                                {
                                    gs_sblx = "02";
                                }
                            }
                        }
                    }
                    else
                    {
                        gs_sblx = "02";
                    }
              }
              else
              {
                  gs_sblx = "02";
              }
          }
          #endregion

          //组装并提交申报报文
          public void pack_data()
          {
              // Builds the submission message from the request template and sends it. Header
              // fields are filled by child position, then one sskxx entry per saved detail row,
              // then the filing info form. The reply is only parsed. Any exception, such as a
              // missing return record or a template with fewer children, is swallowed with no
              // message.
              try
              {
                  TS_BB_BSY ls_bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121006, strSQ);

                  XmlDocument loXML = new XmlDocument();
                  loXML.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\HBS\\TaxMLBw_HXZG_SB_HBS_B_Request_V1.0.xml"));

                  XmlNode TaxNode = SBBW_XmlOpr.GetNodeByPath(loXML, "taxML/ywbw/hbssbForm");
                  TaxNode.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();        //登记序号
                  TaxNode.ChildNodes.Item(1).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();         //识别号
                  TaxNode.ChildNodes.Item(2).InnerText = PublicInfo.Sys_Comp.NSRMC.ToString();    //名称 
                  TaxNode.ChildNodes.Item(3).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                  TaxNode.ChildNodes.Item(4).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                  // The mode label becomes the same code the radio uses: "02" for simple and "01"
                  // for sampling.
                  if (fpSpread1.ActiveSheet.Cells[2, 13].Text == "简易申报")
                  {
                      TaxNode.ChildNodes.Item(5).InnerText = "02";
                  }
                  else if (fpSpread1.ActiveSheet.Cells[2, 13].Text == "抽样测算")
                  {
                      TaxNode.ChildNodes.Item(5).InnerText = "01";
                  }
                  TaxNode.ChildNodes.Item(6).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                  TaxNode.ChildNodes.Item(7).InnerText = "BDA0610986";
                  TaxNode.ChildNodes.Item(13).InnerText = "11";

                  TaxNode = SBBW_XmlOpr.GetNodeByPath(loXML, "taxML/ywbw/sbskxxGrid");

                  // Rows come from the database, not from the sheet, so only saved figures are
                  // sent.
                  IList<TS_HBS_10121006> fb3_list = BLLInstance.CreateTS_HBS_10121006().GetModelList("BXH=" + ls_bsy.BXH + "");
                  if (fb3_list.Count > 0)
                  {
                      for (int r = 0; r <= fb3_list.Count - 1; r++)
                      {
                          //增加子节点
                          if (r > 0)
                          {
                              // The template has one entry. Each later row clones the first entry,
                              // values included, and then overwrites the positions set below.
                              TaxNode.AppendChild(TaxNode.ChildNodes.Item(0).Clone());
                          }
                          TaxNode.ChildNodes[r].ChildNodes.Item(1).InnerText = fb3_list[r].bqyjse.ToString();
                          TaxNode.ChildNodes[r].ChildNodes.Item(2).InnerText = "11";
                          // Positions 3 and 13 take parts of the item code. "101212404" gives
                          // "10121" and "101212000".
                          TaxNode.ChildNodes[r].ChildNodes.Item(3).InnerText = fb3_list[r].zspm.Substring(0, 5).ToString();
                          TaxNode.ChildNodes[r].ChildNodes.Item(6).InnerText = fb3_list[r].zszm.ToString();

                          TaxNode.ChildNodes[r].ChildNodes.Item(7).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                          TaxNode.ChildNodes[r].ChildNodes.Item(8).InnerText = "BDA0610986";
                         
                          TaxNode.ChildNodes[r].ChildNodes.Item(12).InnerText = fb3_list[r].bqynse.ToString();
                          TaxNode.ChildNodes[r].ChildNodes.Item(13).InnerText = (fb3_list[r].zspm.Substring(0, 6).ToString()) + "000";

                          TaxNode.ChildNodes[r].ChildNodes.Item(14).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();
                          //计税依据		
                          TaxNode.ChildNodes[r].ChildNodes.Item(15).InnerText = fb3_list[r].jsyj.ToString();
                          //征收品目		
                          TaxNode.ChildNodes[r].ChildNodes.Item(18).InnerText = fb3_list[r].zspm.ToString();

                          // Fixed literal written as given, both here and in the filing info form
                          // below.
                          TaxNode.ChildNodes[r].ChildNodes.Item(23).InnerText = "22300gdfwt0";
                          //本期减免税额
                          TaxNode.ChildNodes[r].ChildNodes.Item(24).InnerText = fb3_list[r].bqjmse.ToString();
                          //单位税额		
                          TaxNode.ChildNodes[r].ChildNodes.Item(25).InnerText = fb3_list[r].dwse.ToString();
                          TaxNode.ChildNodes[r].ChildNodes.Item(26).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                          //本期补（退）税额

                          TaxNode.ChildNodes[r].ChildNodes.Item(30).InnerText = fb3_list[r].bqybtse.ToString();

                          //减免代码
                          TaxNode.ChildNodes[r].ChildNodes.Item(31).InnerText = fb3_list[r].jmdm.ToString();
                          TaxNode.ChildNodes[r].ChildNodes.Item(33).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                          TaxNode.ChildNodes[r].ChildNodes.Item(34).InnerText = "02";
                          TaxNode.ChildNodes[r].ChildNodes.Item(36).InnerText = PublicInfo.Sys_Comp.ZGSWJG.ToString();

                      }
                  }


                  TaxNode = SBBW_XmlOpr.GetNodeByPath(loXML, "taxML/ywbw/hbsslxxForm");
                  TaxNode.ChildNodes.Item(4).InnerText = PublicInfo.Sys_Comp.ZGSWJG.ToString();    //主管税务机关
                  TaxNode.ChildNodes.Item(6).InnerText = System.DateTime.Now.ToString("yyyy-MM-dd");
                  TaxNode.ChildNodes.Item(8).InnerText = "22300gdfwt0";

                  // The message is compressed and sent to the HBSSBBB.Submit service. When the
                  // call succeeds, the reply must parse as XML, or a format warning is shown and
                  // the error logged.
                  string message = loXML.InnerXml;

                  XmlDocument doc = new XmlDocument();
                  doc.XmlResolver = null;

                  string zxxml = SB_CompressStr.Compress(message);
                  DsResult result = new DsSoap().Submit_Request("SJJZ.SB.HBS.HBSSBBB.Submit", zxxml);

                  if (result.Flag)
                  {
                          
                         try {
                         doc.LoadXml(result.Value);
                        }
                        catch (Exception ex)
                       {
                         MessageEx.ShowWarnMsg( "！错误信息：返回数据格式错误");
                        Log.Error(ex);
                             return;
                          }

                      
                  }
              }
              catch
              {

              }
          }   
        #region 提取环保税税源信息           
        /// <summary>
        /// Fetches the environmental tax source information for the registration number and saves
        /// the reply as fb_0.xml for jsff. The old file is deleted first, so after a failed call
        /// jsff finds no file and falls back to "02".
        /// </summary>
        public void Get_BaoWen_B()
        {
           
            string filePath = "";
            string 获取扩展信息服务信息 = "";

            filePath = Path.Combine(new string[] { Application.StartupPath + "\\fb_0.xml" });
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }

            try
            {
                string oldPath = "";

                XmlDocument loXML = new XmlDocument();
                // The request template gets the registration number in its first child under
                // taxML.
                loXML.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\HBS\\HBS_F0.xml"));
                XmlNode Node = SBBW_XmlOpr.GetNodeByPath(loXML, "taxML");
                Node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();                    //登记序号

                string message = loXML.InnerXml;

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;

                DsResult result = new DsSoap().Submit_Request("SJJZ.SB.HBS.HBSHJBHJCXXCJ.Commom", SB_CompressStr.Compress(message));
                // Reading Value before checking Flag means a null reply throws. The outer catch
                // swallows it and no file is written.
                获取扩展信息服务信息 = result.Value.ToString();
                if (result.Flag)
                {
                    try
                    {
                        doc.LoadXml(result.Value);
                        // A reply that parses is saved under StartupPath. One that does not parse
                        // shows a format warning and leaves no file.
                        doc.Save(Application.StartupPath + "\\fb_0.xml");
                    }
                    catch(Exception ex)
                    {
                        MessageEx.ShowWarnMsg("！错误信息：返回数据格式错误");
                        Log.Error(ex);
                        return;
                    }
                }
                else
                {
                    // On a failed call the file is removed again, and the service text is shown
                    // with a hint to check the network.
                    oldPath = System.IO.Path.Combine(Application.StartupPath, "fb_0.XML");
                    if (File.Exists(oldPath))
                    {
                        File.Delete(oldPath);
                    }
                      MessageEx.ShowWarnMsg("提取环保税税源总表信息失败。" + "\r\n\r\n " + 获取扩展信息服务信息 + " 或者检查网络是否畅通");
                }
               
            }
            catch
            {

            }
        }
        #endregion

        private void tsbExtract_Click(object sender, EventArgs e)
        {

        }
        #region 校验同一月份、征收品目、征收子目是否重复
        /// <summary>
        /// Returns "1" and warns when two rows share the same month, item and sub-item text, and
        /// "0" otherwise. Each data row is compared with every later row, and the scan stops at the
        /// first duplicate. Check_Data calls it in sampling mode only.
        /// </summary>
        public string JY_Fb1_2()
        {
            string ls_jy ="0";
           
            string ls_zspm_101211 ="";
            string ls_zm_101211 ="";
            string ls_yf_101211 ="";
            

            string ls_zspm_21101 = "";
            string ls_zm_21101 = "";
            string ls_yf_21101 = "";
            string ls_hd = "";
            int i = 0;

            for(i=5;i<=fpSpread1.ActiveSheet.RowCount - 4;i++)
            {
                ls_zspm_101211 = fpSpread1.ActiveSheet.Cells[i, 1].Text;
                ls_zm_101211 = fpSpread1.ActiveSheet.Cells[i, 2].Text;
                ls_yf_101211 = fpSpread1.ActiveSheet.Cells[i, 0].Text;
                // The inner scan runs to the last sheet row, past the last data row into the
                // trailing rows.
                for (int j = i + 1; j <= fpSpread1.ActiveSheet.RowCount - 1; j++)
                {
                    ls_zspm_21101 = fpSpread1.ActiveSheet.Cells[j, 1].Text;
                    ls_zm_21101 = fpSpread1.ActiveSheet.Cells[j, 2].Text;
                    ls_yf_21101 = fpSpread1.ActiveSheet.Cells[j, 0].Text;
                    if (ls_zspm_101211 == ls_zspm_21101 && ls_zm_101211 == ls_zm_21101 && ls_yf_101211 == ls_yf_21101)
                    {
                        ls_hd = "1";
                        // Setting i to j+1 makes the message show the 1-based number of the later
                        // row. Duplicates at rows 5 and 7 report "第8行".
                        i = j + 1;
                        break;
                    }

                }
                if (ls_hd == "1")
                {
                    ls_jy = ls_hd;
                    MessageEx.ShowWarnMsg("系统提示", "第" + ((i)) + "行，添加的数据（同一月份、征收品目、征收子目）与上边有的数据有重复，请核实！");
                    break;
                }
            }
            // Nothing here resets the flag, but the outer loop stops on the first hit.
            return ls_jy;
        }
        #endregion
        #region 取办税人的身份证件类型及证件号码

        /// <summary>
        /// Asks the registration service for the filer's ID type and number and stores them in
        /// SxParm for LoadHBS10121006. Each bgcxDJSwdjbxxVO node overwrites the values, so the last
        /// node wins. A failed call or any exception clears both and shows a warning.
        /// </summary>
        private void Get_bsr_info()
        {
            string ls_check_bsr = "";

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // The request template comes from the TaxManagement folder and gets the
                // registration number in its first child.
                doc.Load(System.IO.Path.Combine(Application.StartupPath, "TaxManagement\\SBMB\\SSSX_BGDJ_CSH_Request.xml"));
                XmlNode fb1Node = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");
                fb1Node.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();   //登记序号

                string message = doc.InnerXml;

                DsResult result = new DsSoap().Submit_Request("SJJZ.DJ.BGXMMCX.Commom", SB_CompressStr.Compress(message));
                if (result.Flag)
                {
                    doc.LoadXml(result.Value);
                    XmlElement root = doc.DocumentElement;
                  XmlNodeList ls_djlb_list = root.GetElementsByTagName("bgcxDJSwdjbxxVO");
                    XmlNodeList ls_xm_list_bsrxm, ls_xm_list_bsrsfzjzldm, ls_xm_list_bsrsfzjhm;
                    foreach (XmlNode node in ls_djlb_list)
                    {

                        ls_xm_list_bsrxm = ((XmlElement)node).GetElementsByTagName("bsrxm");
                        ls_xm_list_bsrsfzjzldm = ((XmlElement)node).GetElementsByTagName("bsrsfzjzlDm");
                        ls_xm_list_bsrsfzjhm = ((XmlElement)node).GetElementsByTagName("bsrsfzjhm");
                        // Values are taken only when the node has exactly one filer name element.
                        // A missing number or type element becomes "" through its own catch.
                        if (ls_xm_list_bsrxm.Count == 1)
                        {
                            try
                            {
                                SxParm.cs_bsr_zjhm = ls_xm_list_bsrsfzjhm[0].InnerText;
                            }
                            catch
                            {
                                SxParm.cs_bsr_zjhm ="";
                            }
                            try
                            {
                                SxParm.cs_bsr_zjlx = ls_xm_list_bsrsfzjzldm[0].InnerText;
                            }
                            catch
                            {
                                SxParm.cs_bsr_zjlx = "";
                            }
                        }
                        else
                        {
                            SxParm.cs_bsr_zjhm = "";
                            SxParm.cs_bsr_zjlx = "";
                        }
                                                                       
                    }
                }
                else
                {
                    // The service's failure text is shown as the warning and both values are
                    // cleared.
                    SxParm.cs_bsr_zjhm = "";
                    SxParm.cs_bsr_zjlx = "";
                    MessageEx.ShowWarnMsg(result.Value);
                    ls_check_bsr = result.Value;
                    return;
                }
            }
            catch
            {
                SxParm.cs_bsr_zjhm = "";
                SxParm.cs_bsr_zjlx = "";
                MessageEx.ShowWarnMsg(ls_check_bsr);
            }
        }
        #endregion
        #region    判断浮点数是不是为正数
        /// <summary>
        /// Returns "1" when the two characters after the first '.' parse to zero, and "0"
        /// otherwise. Check_Data treats "0" as a failure. For example, "12.00" gives "1" and
        /// "12.50" gives "0".
        /// </summary>
        private string IsNumber(string ls_str)
        {
            string ls_number = "0";
            string ls_wzzbz = "";
            int ls_wzzbzwz = 0;
           
            // Empty input becomes "0.00", which gives "1".
            if (ls_str == "")
            {
                ls_str = "0.00";
            }

            ls_wzzbzwz = ls_str.IndexOf(".");
            // Takes the two characters after the first decimal point as the fraction to test.
            ls_wzzbz = ls_str.Substring(ls_wzzbzwz + 1, 2);
           
            
            if (TS_DataConvert.GetDecimalFromCellText(ls_wzzbz) > 0 )
            {
                ls_number = "0";
            }
            else
            {
                ls_number = "1";
            }
            return ls_number;
        }
        #endregion
        #endregion
    }
}
