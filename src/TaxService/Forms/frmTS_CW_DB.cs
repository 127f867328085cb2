/*
 * Loads, checks, saves, files and exports the guarantee-category financial reports. Each report is
 * one sheet of fpSpread1, keyed by the report code (BDH) held in that sheet's Tag. On Shown, the
 * report list pubXMLFileLst is built. Each user sheet switch then applies the sheet's layout and
 * calls Load_SB_Data, which picks one of nine loaders by BDH. A loader finds the saved header
 * record (BSY) for the filer, code and period, then fills cells by matching stored line numbers
 * (LC); without a header it falls back to a data package or the previous period. The SaveSheet
 * methods reverse this and replace stored rows in one DeleteAddTran call. Per-report load, formula
 * and editing flags live in pubXMLFileLst.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using NPOI.HSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;
using TS_SB_UIModel = Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CW_DB : Form, Pelbevio.eTax.Common.Interface.IFormState, Pelbevio.eTax.TaxService.ClassLib.ITS_SB_DeclareState
    {
        /// <summary>
        /// Snapshot of the income statement's amount cells. init_var allocates it, and
        /// LoadCW_DB_LRB replaces it with the array that init_str_model returns after each load of
        /// report 961.
        /// </summary>
        private string[] lrb;
        /// <summary>
        /// Third snapshot array. In this class only init_var assigns it, giving it 150 empty slots
        /// like the other two.
        /// </summary>
        private string[] xjllb;
        /// <summary>
        /// Snapshot of the balance sheet's amount cells. LoadCW_DB_ZCFZ replaces it through
        /// init_str_model after each load of report 963.
        /// </summary>
        private string[] zcfzb;

        /// <summary>
        /// The designer controls are built first, then init_var sets the period bounds and the
        /// snapshot arrays from the company's filing cycle.
        /// </summary>
        public frmTS_CW_DB()
        {
            InitializeComponent();
            // init_var reads PublicInfo.Sys_Comp, so the company settings must already be loaded
            // when the form is constructed.
            init_var();
        }

        /// <summary>
        /// Wraps pubModuleType. The Load handler hides the row and filing buttons when this is the
        /// 申报 value, so the value must be set before the form loads.
        /// </summary>
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }

        /// <summary>
        /// 变量初始化
        /// </summary>
        public void init_var()
        {
            // CW_YJNBZ sets the filing period: 1 is monthly, 2 is quarterly, 3 is yearly. Any
            // other value is treated as monthly, and the same rule is repeated wherever a period
            // string is chosen.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    // sq_start and sq_stop are the period bounds that CW_PD matches when the
                    // income statement and balance sheet loaders read a data package. They must
                    // describe the same period as the YJNBZ string that the loaders use for the
                    // database lookup.
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    break;
                case 2:
                    // For quarterly filing, the package search covers the whole current quarter
                    // instead of one month.
                    sq_start = TS_SB_Date.SeasonStartString;
                    sq_stop = TS_SB_Date.SeasonEndString;
                    break;
                case 3:
                    // For yearly filing, the package search spans the current year's start and end
                    // strings.
                    sq_start = TS_SB_Date.YearStartString;
                    sq_stop = TS_SB_Date.YearEndString;
                    break;
                default:
                    // This fallback matches case 1, so an unexpected cycle value behaves exactly
                    // like monthly filing.
                    sq_start = TS_SB_Date.MonthStartString;
                    sq_stop = TS_SB_Date.MonthEndString;
                    break;
            }

            // Holders for cell snapshots, up to 150 entries each.
            lrb = new string[150];
            // The arrays start as 150 empty slots. A loader may later replace lrb or zcfzb with a
            // new array from init_str_model, whose length is set there.
            xjllb = new string[150];
            zcfzb = new string[150];
        }

        /// <summary>
        /// 加载xml文件列表并保存,用于切换报表
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // 切换 申报表后 XML 结构信息重建
            pubXMLFileLst.Clear();
            // 获取担保 xml
            List<TS_BB_BXX> r = BLLFactory.BLLInstance.CreateTS_BB_BXX().GetModelList(96);
            // Reports are kept in OrderNo order, which is also the order the sheets are built in.
            r = r.OrderBy(t => t.OrderNo).ToList();

            // 为所有报表初始化 xml 结构信息,并加入列表
            for (int i = 0; i < r.Count; i++)
            {
                // Each entry starts with both load flags false. Load_SB_Data refuses the sheet
                // until something sets IsLoadXML, and it loads the data only on the first visit
                // after that. Mandatory reports start visible; the rest become visible only if
                // selected below.
                TS_XMLFileInfoEx tx = new TS_XMLFileInfoEx
                {
                    // 将报表定义记录加入到文件信息对象
                    TS_BB_BXX = r[i],
                    // XML 文件路径
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", r[i].XmlPath),
                    // 为文件设置属性 是否强制要求填写
                    IsMust = r[i].IsMust == 1 ? true : false,
                    IsVisible = r[i].IsMust == 1 ? true : false,

                    IsLoadXML = false,

                    IsLoadData = false
                };
                // The list order here is the OrderNo order. Save_SB_All and tsbExport_Click index
                // this list by sheet position when they build progress captions.
                pubXMLFileLst.Add(tx);
            }

            // 根据实际设置筛选报表
            string yjnbz = string.Empty;
            // The period string chooses which saved selection applies. Monthly, quarterly and
            // yearly selections are stored separately under the same filer ID.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: yjnbz = TS_SB_Date.MonthString; break;
                case 2: yjnbz = TS_SB_Date.SeasonString; break;
                case 3: yjnbz = TS_SB_Date.YearString; break;
                default: yjnbz = TS_SB_Date.MonthString; break;
            }

            // These are the reports selected for this filer (NSRSBH) and period. Each selection
            // turns on visibility for the report with the same BDH.
            var x = BLLFactory.BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 96, yjnbz);
            // 匹配成功，对Visible赋值
            for (int j = 0; j < x.Count; j++)
            {
                // The search runs in selections × reports time. The report list is small, so the
                // nested scan is cheap.
                for (int i = 0; i < pubXMLFileLst.Count; i++)
                {
                    // A selection whose BDH is not in the report list matches nothing and is
                    // ignored. It cannot hide a mandatory report, because this code only ever sets
                    // IsVisible to true.
                    if (x[j].BDH == pubXMLFileLst[i].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[i].IsVisible = true;
                        // BDH is treated as unique in the list, so the first match is enough.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 加载申报数据的主流程
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // 获取当前激活的sheet
            SheetView sheet = new SheetView();
            // 寻找表单
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // Each sheet's Tag holds its report code (BDH) as a boxed int. If no sheet
                // matches, the loaders get an empty SheetView that is not part of the spread.
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    // The loop does not stop at the first match, so if two sheets carry the same
                    // Tag the later one is used. Unboxing a null or non-int Tag throws here.
                    sheet = fpSpread1.Sheets[i];
                }
            }

            // 再判断加载类型
            // 1、XML是否加载
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                // A BDH with no entry in pubXMLFileLst passes this check unchallenged. The second
                // loop then never sets its load flag, so its loader runs again on every visit.
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        // The XML layout must be applied to the sheet before data can be placed in
                        // it. Cell positions used by the loaders depend on that layout.
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            // Flags are looked up by BDH again instead of reusing the index from the first loop.
            // The two loops search the same list, so they agree on which entry is meant.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // Formula-check state is applied on every activation, before the early return
                    // below. Switching back to a loaded sheet still resets the toolbar button to
                    // that sheet's state.
                    TS_SB_UIModel.FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);

                    // 如果已经加载了，下面的操作就不需要进行了
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        // Data is read from storage or packages only once per sheet. Later visits
                        // keep what the user typed, and they are not overwritten from saved data.
                        return;
                    }
                    // The flag is set before loading starts. If a loader below throws, this sheet
                    // is still marked as loaded and will not be retried on the next visit.
                    pubXMLFileLst[i].IsLoadData = true;
                    // Only the first entry with this BDH is marked loaded. Any later duplicate
                    // keeps its own flag.
                    break;
                }
            }

            // Report codes 961 to 969 each have their own loader. Any other code loads no data,
            // but formula state is still applied above.
            if (inBDH == 963)
            {
                // The loaders write header cells through fpSpread1.ActiveSheet but data cells
                // through sv. Both must be the same sheet, which holds when this runs from
                // fpSpread1_ActiveSheetChanged.
                LoadCW_DB_ZCFZ(sheet);
            }

            if (inBDH == 961)
            {
                LoadCW_DB_LRB(sheet);
            }

            if (inBDH == 962)
            {
                LoadCW_DB_QYBD(sheet);
            }

            if (inBDH == 964)
            {
                LoadCW_DB_Jbqkb(sheet);
            }

            if (inBDH == 965)
            {
                LoadCW_DB_Zcqkb(sheet);
            }
            if (inBDH == 966)
            {
                LoadCW_DB_Zcjzzb(sheet);
            }
            if (inBDH == 967)
            {
                LoadCW_DB_Zczlqkb(sheet);
            }
            if (inBDH == 968)
            {
                LoadCW_DB_Sjjnqkb(sheet);
            }
            if (inBDH == 969)
            {
                LoadCW_DB_Yywszmxb(sheet);
            }
        }


        /// <summary>
        /// 加载利润表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_DB_LRB(SheetView sv)
        {
            // CW_YJNBZ selects the period string used for the header lookup and for DisplayBBZT.
            // The same switch appears in every loader and save method, and they must agree or a
            // save and a later load would look at different periods.
            int DQ_YJNZQ = PublicInfo.Sys_Comp.CW_YJNBZ;//申报周期
            string YJNBZ = null;
            string YJNQJ = string.Empty;
            switch (DQ_YJNZQ)
            {
                case 1:
                    YJNBZ = TS_SB_Date.MonthString;
                    YJNQJ=TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    YJNBZ = TS_SB_Date.SeasonString;
                    YJNQJ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    YJNBZ = TS_SB_Date.YearString;
                    YJNQJ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
            }
            // Header cells show the current calendar year and the filer's ID and name. Each report
            // puts the year in a different cell, matching its own layout.
            fpSpread1.ActiveSheet.Cells[2, 3].Text = "年度:" + DateTime.Now.ToString("yyyy");
            // The filer's ID and name come from the company settings and are written on every
            // load. Earlier edits to these header cells are overwritten.
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
            // The header lookup is keyed by G3_djxh, report code 961 and the period string. A
            // non-null result means this period was saved before, and its BXH links to the detail
            // rows.
            TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 961, YJNBZ);
            if (BSY != null)
            {
                // SFGSJY restores the formula-check state saved with the header. The handler is
                // called directly so the state is stored and applied even when Checked already had
                // this value and no change event fires.
                if (BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The detail query is a text filter on BXH. Only rows saved under this header come
                // back, in the order the store returns them.
                IList<TS_CW_DB_Lrb> xx = BLLFactory.BLLInstance.CreateTS_CW_DB_Lrb().GetModelList("BXH=" + BSY.BXH);

                // The sheet has two columns of lines: line number in column 1 with amounts in 2
                // and 3, and line number in column 5 with amounts in 6 and 7. A stored record
                // fills whichever side shows its LC.
                for (int i = 4; i <= 30; i++)
                {
                    // The line number is read from the sheet itself, so matching follows the
                    // layout. Heading rows parse to 0, and because saves skip LC 0, no stored
                    // record ever matches them.
                    int lc1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int lc2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    // Every stored record is tested against every row. If two records share an LC,
                    // the later one in the list overwrites the cells filled by the earlier one.
                    for (int j = 0; j < xx.Count; j++)
                    {
                        if (xx[j].LC == lc1)
                        {
                            // SNJE goes to column 2 and BQJE to column 3. SaveSheet2 reads the
                            // same columns back, so a load-and-save round trip keeps each amount
                            // in its column.
                            sv.Cells[i, 2].Text = xx[j].SNJE.ToString();
                            sv.Cells[i, 3].Text = xx[j].BQJE.ToString();
                        }

                        // This is a separate if, not an else. A record whose LC appears on both
                        // sides fills both pairs of cells.
                        if (xx[j].LC == lc2)
                        {
                            sv.Cells[i, 6].Text = xx[j].SNJE.ToString();
                            sv.Cells[i, 7].Text = xx[j].BQJE.ToString();
                        }
                    }
                }
            }
            else
            {
                // No saved data exists for this period. Data is taken from the first zip in the
                // data package folder if there is one; otherwise the previous period's saved data
                // is copied in.
                string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;

                //申请数据包路径
                string sq_path = System.Windows.Forms.Application.StartupPath;

                //创建临时解压目录
                bool punTT = frmTS_SB_Extract.Create_Temp(sq_path);
                // zip_name stays empty when the folder holds no package. In that case the branch
                // that reads package data is skipped.
                string zip_name = "";

                // If the temporary folder cannot be created, neither the package nor the previous
                // period is read. The sheet keeps only its layout, and formula checking is still
                // switched on below.
                if (punTT == true)
                {
                    //取压缩包名
                    List<string> names = frmTS_SB_Extract.getzipname(sq_path);

                    // A null list sends the loader to the previous period's data, the same as an
                    // empty list.
                    if(names!=null)
                    {
                        if (names.Count > 0)
                        {
                            // Only the first package name is used, even when several are found.
                            zip_name = names[0];

                            // A package name that is empty loads nothing at all. In that case the
                            // previous period is not read either.
                            if (zip_name != "")
                            {
                                bool unZIP = frmTS_SB_Extract.EX_ZIP(sq_path, zip_name);
                                // If extraction fails, nothing is loaded from either source, and
                                // the sheet keeps its layout values.
                                if (unZIP == true)
                                {
                                    // get_sq returns the folder suffix of the extracted package.
                                    // It is needed below to rebuild the path of the file to
                                    // delete.
                                    string sq = frmTS_SB_Extract.get_sq();

                                    //变更后的文件名
                                    string xml_name = frmTS_SB_Extract.CW_PD(sq_path, sq_start, sq_stop, "CWBBJRQYDBL");

                                    // An empty name means the package holds no matching report for
                                    // the period sq_start to sq_stop. The previous period's data
                                    // is used instead.
                                    if (xml_name != "")
                                    {
                                        //lrb
                                        bool lrbadd = frmTS_SB_Extract.CW_ADD_DATA(fpSpread1.ActiveSheet, sq_path, xml_name, 1, 5, 32, 2, 6, 1, "lrbjlrfpb");

                                        // The path is built from the same Temp_CWSQ folder, CW_
                                        // prefix and suffix that the extraction used. A change to
                                        // the folder naming must be made in both places.
                                        string de_path = sq_path + "\\TaxService\\Temp_CWSQ\\CW_" + sq + "\\" + xml_name;
                                        // The extracted XML file is deleted after reading, so it
                                        // is not reused on a later load.
                                        bool de = frmTS_SB_Extract.Del_file(de_path);
                                    }
                                    else
                                    {
                                        // LoadSQSJDB fills fpSpread1.ActiveSheet, not sv. It
                                        // relies on the sheet being loaded also being the active
                                        // one.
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
                        // LoadSQSJDB also checks the active sheet's code, so it fills only the
                        // income statement or the balance sheet.
                        LoadSQSJDB();
                    }
                }
                // A report with no saved record always starts with formula checking on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // Keeps a copy of the loaded values from columns 2 and 6 up to row 32.
            lrb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 2, 6, 32);

            // DisplayBBZT shows the report status for this period. It runs whether the data came
            // from the database, a package or the previous period.
            FpSOperater.DisplayBBZT(fpSpread1, YJNBZ);
        }


        /// <summary>
        /// 加载资产负债表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_DB_ZCFZ(SheetView sv)
        {
            // The balance sheet uses the same cycle switch as the income statement. Here YJNQJ
            // also becomes visible in a header cell.
            int DQ_YJNZQ = PublicInfo.Sys_Comp.CW_YJNBZ;
            string YJNBZ = null;
            string YJNQJ = string.Empty;
            switch (DQ_YJNZQ)
            {
                case 1:
                    YJNBZ = TS_SB_Date.MonthString;
                    YJNQJ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    YJNBZ = TS_SB_Date.SeasonString;
                    YJNQJ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    YJNBZ = TS_SB_Date.YearString;
                    YJNQJ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
            }
            // The balance sheet shows the period span here instead of the year. For
            // monthly-default filing YJNQJ stays empty.
            fpSpread1.ActiveSheet.Cells[2, 3].Text = YJNQJ;
            // The ID and name cells sit in the same positions as on the income statement, so the
            // two layouts share their top-left header.
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
            // The lookup uses report code 963. SaveSheet1 creates its header with the same code
            // and period, which is what lets this lookup find it.
            TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 963, YJNBZ);

            if (BSY != null)
            {
                if (BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // The records come back ordered by the store. The two passes below depend on that
                // order: one skips the last four positions, and the other starts at position 80.
                IList<TS_CW_DB_Zcfzb> xx = BLLFactory.BLLInstance.CreateTS_CW_DB_Zcfzb().GetModelList("BXH=" + BSY.BXH);

                // Balance-sheet lines sit in rows 5 to 51. Rows 53 and 54 are filled separately
                // below.
                for (int i = 5; i <= 51; i++)
                {
                    // Rows 5 to 51 are matched by line number, the same range SaveSheet1 walks for
                    // both columns.
                    int lc1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int lc2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    // The last four stored records are left out of this two-column pass. The loop
                    // at 978 places them in rows 53 and 54.
                    for (int j = 0; j < xx.Count - 4; j++)
                    {
                        // For example, with 90 stored records j runs from 0 to 85, so the last
                        // four records by position never reach this pass. With four or fewer
                        // records, the pass does not run at all.
                        if (xx[j].LC == lc1)
                        {
                            sv.Cells[i, 2].Text = xx[j].NCYE.ToString();
                            sv.Cells[i, 3].Text = xx[j].QMYE.ToString();
                        }

                        if (xx[j].LC == lc2)
                        {
                            sv.Cells[i, 6].Text = xx[j].NCYE.ToString();
                            sv.Cells[i, 7].Text = xx[j].QMYE.ToString();
                        }
                    }
                }

                // This scan starts at record index 80 and looks for LC 86 to 89. Those are the
                // four extra balance-sheet lines saved by the loop at 1807.
                for (int i = 80; i < xx.Count; i++)
                {
                    // With 80 or fewer records this loop does not run, and rows 53 and 54 keep
                    // their layout values. Matching is by LC, so the four lines may sit anywhere
                    // from position 80 onward.
                    if (xx[i].LC == 86)
                    {
                        // LC 86 holds the left cells of row 53. NCYE goes to column 2 and QMYE to
                        // column 3, the same cells SaveSheet1 reads for LC 86.
                        sv.Cells[53, 2].Text = xx[i].NCYE.ToString();
                        sv.Cells[53, 3].Text = xx[i].QMYE.ToString();
                    }
                    else if (xx[i].LC == 87)
                    {
                        // LC 87 holds the right cells of row 53, columns 6 and 7.
                        sv.Cells[53, 6].Text = xx[i].NCYE.ToString();
                        sv.Cells[53, 7].Text = xx[i].QMYE.ToString();
                    }
                    else if (xx[i].LC == 88)
                    {
                        sv.Cells[54, 2].Text = xx[i].NCYE.ToString();
                        sv.Cells[54, 3].Text = xx[i].QMYE.ToString();
                    }
                    else if (xx[i].LC == 89)
                    {
                        sv.Cells[54, 6].Text = xx[i].NCYE.ToString();
                        sv.Cells[54, 7].Text = xx[i].QMYE.ToString();
                    }
                }
            }
            else
            {
                // This follows the same package-then-previous-period route as the income
                // statement, but reads the balance-sheet section.
                string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;

                //申请数据包路径
                string sq_path = System.Windows.Forms.Application.StartupPath;

                //创建临时解压目录
                bool punTT = frmTS_SB_Extract.Create_Temp(sq_path);
                // Same meaning as in the income statement loader: without a package name, the
                // package branch is skipped.
                string zip_name = "";

                if (punTT == true)
                {
                    //取压缩包名
                    List<string> names = frmTS_SB_Extract.getzipname(sq_path);
                    if (names != null)
                    {
                        if (names.Count > 0)
                        {
                            zip_name = names[0];

                            if (zip_name != "")
                            {
                                bool unZIP = frmTS_SB_Extract.EX_ZIP(sq_path, zip_name);
                                if (unZIP == true)
                                {
                                    string sq = frmTS_SB_Extract.get_sq();

                                    //变更后的文件名
                                    string xml_name = frmTS_SB_Extract.CW_PD(sq_path, sq_start, sq_stop, "CWBBJRQYDBL");

                                    if (xml_name != "")
                                    {
                                        //zcfzb
                                        bool zcfzbAdd = frmTS_SB_Extract.CW_ADD_DATA(fpSpread1.ActiveSheet, sq_path, xml_name, 1, 5, 54, 3, 7, 2, "zcfzb");

                                        string de_path = sq_path + "\\TaxService\\Temp_CWSQ\\CW_" + sq + "\\" + xml_name;
                                        // The extracted file is removed after the balance sheet is
                                        // filled. A later income-statement load must extract the
                                        // package again.
                                        bool de = frmTS_SB_Extract.Del_file(de_path);
                                    }
                                    else
                                    {
                                        // With no matching report in the package, the previous
                                        // period's balance sheet is copied, using the opening or
                                        // closing balances as LoadSQSJDB decides.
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
                // A balance sheet without a saved header starts with formula checking on, so the
                // equality check in Check_Data applies to its first save.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // Keeps a copy of the balance-sheet values from columns 2 and 6 up to row 54.
            zcfzb = frmTS_SB_Extract.init_str_model(fpSpread1.ActiveSheet, 2, 6, 54);

            // The status display uses the same period string as the header lookup above.
            FpSOperater.DisplayBBZT(fpSpread1, YJNBZ);                     
        }

        /// <summary>
        /// 加载所有者权益变动表  根据需求 变动报表项目较少，此方面不做申请数据包提取功能 
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_DB_QYBD(SheetView sv)
        {
            int DQ_YJNZQ = PublicInfo.Sys_Comp.CW_YJNBZ;//申报周期
            string YJNBZ = null;
            string YJNQJ = string.Empty;
            switch (DQ_YJNZQ)
            {
                case 1:
                    YJNBZ = TS_SB_Date.MonthString;
                    YJNQJ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    YJNBZ = TS_SB_Date.SeasonString;
                    YJNQJ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    YJNBZ = TS_SB_Date.YearString;
                    YJNQJ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
            }
            // On this report the year sits in the first column of row 2, unlike the other
            // statements.
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "年度:" + DateTime.Now.ToString("yyyy");
            // This header shows the filer ID as the preparing unit.
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // The header is looked up under code 962. No package fallback exists, so without a
            // header the sheet shows only its layout.
            TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 962, YJNBZ);

            if (BSY != null)
            {
                if (BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Each stored record carries a single amount, JE, instead of a pair of balances.
                IList<TS_CW_DB_Syzqybdb> xx = BLLFactory.BLLInstance.CreateTS_CW_DB_Syzqybdb().GetModelList("BXH=" + BSY.BXH);

                // The changes statement has one amount per line: column 2 for the left line (col
                // 1) and column 5 for the right line (col 4).
                for (int i = 5; i <= 36; i++)
                {
                    // The right-hand line numbers are in column 4 here, not column 5 as on the two
                    // main statements.
                    int lc1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int lc2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 4].Text);
                    for (int j = 0; j < xx.Count; j++)
                    {
                        if (xx[j].LC == lc1)
                        {
                            // JE goes to column 2. SaveSheet3 reads column 2 for left-hand lines,
                            // so the value round-trips to the same cell.
                            sv.Cells[i, 2].Text = xx[j].JE.ToString();
                        }

                        // Right-hand lines store their amount in column 5, next to the line number
                        // in column 4.
                        if (xx[j].LC == lc2)
                        {
                            sv.Cells[i, 5].Text = xx[j].JE.ToString();
                        }
                    }
                }
            }
            else
            {
                // Without a saved header, formula checking is turned on and nothing else is
                // loaded.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // The status is refreshed for this period even when no data was found.
            FpSOperater.DisplayBBZT(fpSpread1, YJNBZ);
        }

        /// <summary>
        /// 担保类基本情况表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_DB_Jbqkb(SheetView sv)
        {
            int DQ_YJNZQ = PublicInfo.Sys_Comp.CW_YJNBZ;//申报周期
            string YJNBZ = null;
            string YJNQJ = string.Empty;
            switch (DQ_YJNZQ)
            {
                case 1:
                    YJNBZ = TS_SB_Date.MonthString;
                    YJNQJ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    YJNBZ = TS_SB_Date.SeasonString;
                    YJNQJ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    YJNBZ = TS_SB_Date.YearString;
                    YJNQJ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
            }
            // The year is written without a label in row 2, column 3.
            fpSpread1.ActiveSheet.Cells[2, 3].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 964, YJNBZ);

            if (BSY != null)
            {
                if (BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows for report 964 are matched to rows 4 to 17 by their line numbers.
                IList<TS_CW_DB_Jbqkb> xx = BLLFactory.BLLInstance.CreateTS_CW_DB_Jbqkb().GetModelList("BXH=" + BSY.BXH);
                for (int i = 4; i <= 17; i++)
                {
                    int lc1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int lc2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 4].Text);
                    for (int j = 0; j < xx.Count; j++)
                    {
                        // The left-hand amount is column 2, the same cell SaveSheet4 reads for the
                        // left line.
                        if (xx[j].LC == lc1)
                        {
                            sv.Cells[i, 2].Text = xx[j].JE.ToString();
                        }

                        if (xx[j].LC == lc2)
                        {
                            // Line 15 in the right-hand column is never filled from saved data.
                            if (lc2 != 15)
                            {
                                sv.Cells[i, 5].Text = xx[j].JE.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                // A report with no header starts with formula checking on and only its layout
                // values.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            // The status is refreshed after loading, as in the other loaders.
            FpSOperater.DisplayBBZT(fpSpread1, YJNBZ);
        }

        /// <summary>
        /// 担保类主要资产情况表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_DB_Zcqkb(SheetView sv)
        {
            int DQ_YJNZQ = PublicInfo.Sys_Comp.CW_YJNBZ;//申报周期
            string YJNBZ = null;
            string YJNQJ = string.Empty;
            switch (DQ_YJNZQ)
            {
                case 1:
                    YJNBZ = TS_SB_Date.MonthString;
                    YJNQJ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    YJNBZ = TS_SB_Date.SeasonString;
                    YJNQJ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    YJNBZ = TS_SB_Date.YearString;
                    YJNQJ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
            }
            // The layout and header cells are the same as the basic-information report, with the
            // year in row 2, column 3.
            fpSpread1.ActiveSheet.Cells[2, 3].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 965, YJNBZ);
            if (BSY != null)
            {
                if (BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Records for report 965 are matched across rows 4 to 22. SaveSheet5 reads the
                // left side through row 22 and the right side only through row 21.
                IList<TS_CW_DB_Zcqkb> xx = BLLFactory.BLLInstance.CreateTS_CW_DB_Zcqkb().GetModelList("BXH=" + BSY.BXH);
                for (int i = 4; i <= 22; i++)
                {
                    int lc1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int lc2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 4].Text);
                    for (int j = 0; j < xx.Count; j++)
                    {
                        if (xx[j].LC == lc1)
                        {
                            // Line 1 on the left is not filled. The continue also skips the
                            // right-column check for that same record.
                            if (lc1 == 1)
                            {
                                continue;
                            }
                            sv.Cells[i, 2].Text = xx[j].JE.ToString();
                        }

                        if (xx[j].LC == lc2)
                        {
                            // Line 29 in the right-hand column is never filled from saved data.
                            if (lc2 != 29)
                            {
                                sv.Cells[i, 5].Text = xx[j].JE.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                // Without a header, this report also starts with formula checking on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, YJNBZ);
        }

        /// <summary>
        /// 担保类 资产减值准备明细表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_DB_Zcjzzb(SheetView sv)
        {
            int DQ_YJNZQ = PublicInfo.Sys_Comp.CW_YJNBZ;//申报周期
            string YJNBZ = null;
            string YJNQJ = string.Empty;
            switch (DQ_YJNZQ)
            {
                case 1:
                    YJNBZ = TS_SB_Date.MonthString;
                    YJNQJ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    YJNBZ = TS_SB_Date.SeasonString;
                    YJNQJ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    YJNBZ = TS_SB_Date.YearString;
                    YJNQJ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
            }
            // The year cell is further right on this wider layout, in row 2, column 5.
            fpSpread1.ActiveSheet.Cells[2, 5].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 966, YJNBZ);
            if (BSY != null)
            {
                if (BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Records for report 966 are read back in the store's order. That order must match
                // the row order SaveSheet6 wrote, because placement here is by position.
                IList<TS_CW_DB_Zcjzzb> xx = BLLFactory.BLLInstance.CreateTS_CW_DB_Zcjzzb().GetModelList("BXH=" + BSY.BXH);

                // Records are placed by their position in the list, starting at row 6, not by LC.
                // The order returned by the store decides which row each one lands in.
                for (int i = 0; i <= (xx.Count - 1); i++)
                {
                    // For example, 14 records fill rows 6 to 19, the range SaveSheet6 reads. The
                    // seven amount columns, from NQYE in column 2 to NMYE in column 8, match the
                    // save order. Any records beyond 14 would be written below row 19.
                    sv.Cells[i + 6, 2].Text = xx[i].NQYE.ToString();
                    sv.Cells[i + 6, 3].Text = xx[i].BNJT.ToString();
                    sv.Cells[i + 6, 4].Text = xx[i].HXHS.ToString();
                    sv.Cells[i + 6, 5].Text = xx[i].CXZC.ToString();
                    sv.Cells[i + 6, 6].Text = xx[i].JZHS.ToString();
                    sv.Cells[i + 6, 7].Text = xx[i].QTBH.ToString();
                    sv.Cells[i + 6, 8].Text = xx[i].NMYE.ToString();
                }
            }
            else
            {
                // Without a header, formula checking starts on and no rows are filled.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, YJNBZ);
        }

        /// <summary>
        /// 担保类 资产质量情况表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_DB_Zczlqkb(SheetView sv)
        {
            int DQ_YJNZQ = PublicInfo.Sys_Comp.CW_YJNBZ;//申报周期
            string YJNBZ = null;
            string YJNQJ = string.Empty;
            switch (DQ_YJNZQ)
            {
                case 1:
                    YJNBZ = TS_SB_Date.MonthString;
                    YJNQJ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    YJNBZ = TS_SB_Date.SeasonString;
                    YJNQJ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    YJNBZ = TS_SB_Date.YearString;
                    YJNQJ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
            }
            // The year cell is in row 2, column 4 on this layout.
            fpSpread1.ActiveSheet.Cells[2, 4].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 967, YJNBZ);
            if (BSY != null)
            {
                if (BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Records for report 967 are matched by line number across rows 4 to 16.
                IList<TS_CW_DB_Zczlqkb> xx = BLLFactory.BLLInstance.CreateTS_CW_DB_Zczlqkb().GetModelList("BXH=" + BSY.BXH);
                for (int i = 4; i <= 16; i++)
                {
                    int lc1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int lc2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    for (int j = 0; j < xx.Count; j++)
                    {
                        if (xx[j].LC == lc1)
                        {
                            // NQS goes to column 2 and NMS to column 3 on the left. The right-hand
                            // pair below uses columns 6 and 7.
                            sv.Cells[i, 2].Text = xx[j].NQS.ToString();
                            sv.Cells[i, 3].Text = xx[j].NMS.ToString();
                        }

                        if (xx[j].LC == lc2)
                        {
                            // Right-hand lines use the line number in column 5, as on the income
                            // statement layout.
                            sv.Cells[i, 6].Text = xx[j].NQS.ToString();
                            sv.Cells[i, 7].Text = xx[j].NMS.ToString();
                        }
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, YJNBZ);
        }

        /// <summary>
        /// 担保类 税金及社保费用缴纳情况表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_DB_Sjjnqkb(SheetView sv)
        {
            int DQ_YJNZQ = PublicInfo.Sys_Comp.CW_YJNBZ;//申报周期
            string YJNBZ = null;
            string YJNQJ = string.Empty;
            switch (DQ_YJNZQ)
            {
                case 1:
                    YJNBZ = TS_SB_Date.MonthString;
                    YJNQJ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    YJNBZ = TS_SB_Date.SeasonString;
                    YJNQJ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    YJNBZ = TS_SB_Date.YearString;
                    YJNQJ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
            }
            // The year is written in row 2, column 3.
            fpSpread1.ActiveSheet.Cells[2, 3].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[1, 0].Text = "纳税人识别号：" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "纳税人名称:" + PublicInfo.Sys_Comp.NSRMC.ToString();
            TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 968, YJNBZ);
            if (BSY != null)
            {
                if (BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Records for report 968 are placed by position, so the store's order decides the
                // row each one fills.
                IList<TS_CW_DB_Sjjnqkb> xx = BLLFactory.BLLInstance.CreateTS_CW_DB_Sjjnqkb().GetModelList("BXH=" + BSY.BXH);

                // Records are placed by their position in the list, starting at row 4.
                for (int i = 0; i <= (xx.Count - 1); i++)
                {
                    // For example, 17 records fill rows 4 to 20, the range SaveSheet8 reads.
                    // Columns 2 to 5 take NCWJ, BNYJ, BNSJ and NMWJ in that order.
                    sv.Cells[i + 4, 2].Text = xx[i].NCWJ.ToString();
                    sv.Cells[i + 4, 3].Text = xx[i].BNYJ.ToString();
                    sv.Cells[i + 4, 4].Text = xx[i].BNSJ.ToString();
                    sv.Cells[i + 4, 5].Text = xx[i].NMWJ.ToString();
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, YJNBZ);
        }

        /// <summary>
        /// Loads the non-operating income and expense detail table: rows 4 to 37, with line numbers
        /// in columns 1 and 4 and amounts in 2 and 5.
        /// </summary>
        private void LoadCW_DB_Yywszmxb(SheetView sv)
        {
            int DQ_YJNZQ = PublicInfo.Sys_Comp.CW_YJNBZ;//申报周期
            string YJNBZ = null;
            string YJNQJ = string.Empty;
            switch (DQ_YJNZQ)
            {
                case 1:
                    YJNBZ = TS_SB_Date.MonthString;
                    YJNQJ = TS_SB_Date.MonthSpanString;
                    break;
                case 2:
                    YJNBZ = TS_SB_Date.SeasonString;
                    YJNQJ = TS_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    YJNBZ = TS_SB_Date.YearString;
                    YJNQJ = TS_SB_Date.YearSpanString;
                    break;
                default:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
            }
            // This layout puts the values without labels: the year in row 1, column 4, the ID in
            // row 1, column 1 and the name in row 2, column 1.
            fpSpread1.ActiveSheet.Cells[1, 4].Text = DateTime.Now.ToString("yyyy");
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC;
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            // The header is looked up under code 969, the code that SaveSheet4Yywszmxb saves
            // under.
            TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 969, YJNBZ);
            if (BSY != null)
            {
                if (BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Records are matched to rows 4 to 37 by their line numbers in columns 1 and 4.
                IList<TS_CW_DB_Yywszmxb> xx = BLLFactory.BLLInstance.CreateTS_CW_DB_Yywszmxb().GetModelList("BXH=" + BSY.BXH);
                for (int i = 4; i <= 37; i++)
                {
                    int lc1 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int lc2 = TS_DataConvert.GetInt32FromCellText(sv.Cells[i, 4].Text);
                    for (int j = 0; j < xx.Count; j++)
                    {
                        if (xx[j].LC == lc1)
                        {
                            // The left amount goes to column 2 and the right amount to column 5,
                            // the same cells the save reads.
                            sv.Cells[i, 2].Text = xx[j].JE.ToString();

                        }

                        if (xx[j].LC == lc2)
                        {
                            sv.Cells[i, 5].Text = xx[j].JE.ToString();
                        }
                    }
                }
            }
            else
            {
                // Without a header, only formula checking is switched on.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }

            FpSOperater.DisplayBBZT(fpSpread1, YJNBZ);
        }

        /// <summary>
        /// 根据公式校验报表数据
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // Get_FormulaEn returns the stored flag for this report code. Only a value of 1 leads
            // to any checking.
            if (FpSOperater.Get_FormulaEn(pubXMLFileLst, (int)sv.Tag) == 1)
            {
                // The balance sheet is the only report with a rule in this method. Every other
                // code passes straight through to the return below.
                if ((int)sv.Tag == 963)
                {
                    // The balance sheet passes only when row 51 has equal values on both sides,
                    // for both the year-start and period-end columns. The check runs only while
                    // formula checking is on.
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[51, 2].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[51, 6].Text)
                            || TS_DataConvert.GetDecimalFromCellText(sv.Cells[51, 3].Text) != TS_DataConvert.GetDecimalFromCellText(sv.Cells[51, 7].Text)
                        )
                    {
                        // The user-facing line numbers 44 and 85 name the report's own lines, not
                        // spreadsheet rows.
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n44行数据不等于85行数据");
                        return false;
                    }
                }
            }
            // Reports without a rule, and any report with formula checking off, always pass.
            return true;
        }

        /// <summary>
        /// 保存申报数据
        /// </summary>
        private void Save_SB_All()
        {
            // Any exception inside the try reaches the catch, which closes fp. fp is therefore set
            // before the try.
            frmProgress fp = new frmProgress();
            try
            {
                #region 显示进度条
                fp = new frmProgress
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };
                #endregion

                // The first pass loads every sheet so that the check and the save work on complete
                // data, including sheets the user never opened.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    #region 进度数据
                    // Integer percentage from the sheet index. For example, sheet 3 of 9 gives
                    // 3*100/9 = 33, and it never reaches 100 inside the loop.
                    fp.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The caption reads pubXMLFileLst by the same index as the sheets. This
                    // assumes the sheets appear in the same order as that list.
                    fp.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    #endregion
                    // The entry is found by the sheet's Tag, not by position, so the flag being
                    // remembered belongs to this sheet.
                    var info = pubXMLFileLst.FirstOrDefault(t => t.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // bWasLoaded records whether the sheet was loaded before this pass. On
                    // failure, the catch can then undo only the flag that this pass set.
                    bool bWasLoaded = info != null && info.IsLoadData;

                    try
                    {
                        // Each sheet is loaded the same way a tab click loads it: set the flag,
                        // switch the sheet, then run the handler. A sheet the user never opened
                        // has IsLoadData set here, so it takes part in the check and save below.
                        fpSpread1_SheetTabClick(null, null);
                        // Whether or not this assignment raises ActiveSheetChanged itself, the
                        // sheet loads once. The first run clears bIsClickSheet, and any later run
                        // returns early.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception err)
                    {
                        Log.Error(err);
                        // Resetting the flag lets a later visit retry the load. The rethrow sends
                        // the failure to the outer catch, which shows one error message and saves
                        // nothing.
                        if (info != null && !bWasLoaded) { info.IsLoadData = false; }
                        throw;
                    }
                }

                #region 结束进度条
                // This window closes before validation, so a failed check shows its warning
                // without a progress window open.
                fp.Close();
                #endregion

                // 所有数据校验
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // The sheet is matched to its file info by BDH, which is stored in the sheet
                    // Tag. A sheet whose data was never loaded is not checked.
                    var temp = pubXMLFileLst.FirstOrDefault(t => t.TS_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // A sheet whose load was rolled back or never happened is left out of
                    // validation.
                    if (!temp.IsLoadData)
                    {
                        continue;
                    }

                    // Checking stops at the first sheet that fails and shows that sheet. Nothing
                    // is saved in that case, including sheets that would have passed.
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        // 选择sheet
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        // Returning here also skips the operation log written after the try block,
                        // so a failed check leaves no log entry.
                        return;
                    }
                }

                // 保存数据
                fp = new frmProgress
                {
                    ProValue = 0,
                    Text = "正在保存报表...",
                };
                // A new progress window is created and shown for the save pass, separate from the
                // one used while loading.
                fp.Show();

                // 报表数据
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // The caption here uses the sheet's own name, so it does not depend on the
                    // list order.
                    fp.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    fp.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    // Every sheet is saved by its Tag, whether or not it passed through the check
                    // above. At this point the first pass has loaded each sheet.
                    if ((int)fpSpread1.Sheets[i].Tag == 963)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 961)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 962)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 964)
                    {
                        SaveSheet4(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 965)
                    {
                        SaveSheet5(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 966)
                    {
                        SaveSheet6(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 967)
                    {
                        SaveSheet7(fpSpread1.Sheets[i]);
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 968)
                    {
                        SaveSheet8(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 969)
                    {
                        SaveSheet4Yywszmxb(fpSpread1.Sheets[i]);
                    }

                    #region 修改编辑状态
                    // The editing flag is cleared for every sheet, including ones with no matching
                    // Save method.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                    #endregion
                }

                #region 结束进度条
                // The window closes before the success message so the message is not hidden behind
                // it.
                fp.Close();
                #endregion

                // The form is brought back to the front after the progress window closes, before
                // the message appears.
                Activate();
                // 显示
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                #region 结束进度条
                // fp may be the loading window or the saving window, depending on where the
                // failure happened. Either way it is closed here.
                fp.Close();
                #endregion

                // The error is logged with its detail, while the user sees only a general warning.
                // Sheets saved before the failure stay saved.
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // This log entry is written whether the save succeeded or failed.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-担保类-全部保存数据");
        }

        /// <summary>
        /// 担保类 资产负债表 保存 
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet1(SheetView sheet)
        {
            // BDH from the Tag is used only for the formula flag. The header lookups use the
            // literal 963, so the two agree only when this method is given the balance sheet.
            int BDH;
            BDH = (int)sheet.Tag;
            int DQ_YJNZQ = PublicInfo.Sys_Comp.CW_YJNBZ;//申报周期
            string YJNBZ = null;
            switch (DQ_YJNZQ)
            {
                case 1:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    YJNBZ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    YJNBZ = TS_SB_Date.YearString;
                    break;
                default:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
            }
            // The same key as the loader: registration number, report code and period string.
            TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 963, YJNBZ);
            // A header record (BSY) is created on the first save for this filer, report and
            // period. It is then read back so that BXH carries the key assigned by the store.
            if (BSY == null)
            {
                TS_BB_BSY Model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 963,
                    SSSQ = YJNBZ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                // The header is stored with the current formula state, empty start and end times
                // and the time of entry.
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(Model);
                // Reading the header back gives the BXH that the detail rows below need. The model
                // passed to Add is not used afterwards.
                BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 963, YJNBZ);
            }
            // If the header still cannot be found after Add, no detail rows are stored. The log
            // entry and the status refresh below still run.
            if (BSY != null)
            {
                // The formula-check setting is written on every save, so reopening the report
                // restores the state the user last had.
                BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                // The header is updated before the detail rows are replaced. If the detail write
                // fails, the formula flag has still changed.
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(BSY);
                // One list collects left-hand lines, right-hand lines and the four fixed lines, so
                // all detail rows are replaced together.
                List<TS_CW_DB_Zcfzb> lst = new List<TS_CW_DB_Zcfzb>();

                // Left-hand lines come from rows 5 to 51: line number in column 1, opening balance
                // in column 2 and closing balance in column 3.
                for (int i = 5; i <= 51; i++)
                {
                    TS_CW_DB_Zcfzb model = new TS_CW_DB_Zcfzb();
                    model = new TS_CW_DB_Zcfzb
                    {
                        BXH = BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    // A row whose line-number cell is blank or not a number gives LC 0. Such rows,
                    // usually headings, are not saved.
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    // Any open cell editor is committed so the sheet's text is current. The model
                    // above was already built from the text before this call.
                    fpSpread1.StopCellEditing();

                    lst.Add(model);
                }

                // Right-hand lines come from the same rows, with the line number in column 5 and
                // balances in columns 6 and 7.
                for (int i = 5; i <= 51; i++)
                {
                    TS_CW_DB_Zcfzb model = new TS_CW_DB_Zcfzb();
                    model = new TS_CW_DB_Zcfzb
                    {
                        BXH = BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();

                    lst.Add(model);
                }

                // These four cells are saved under fixed line numbers rather than a number read
                // from the sheet. i=0 gives LC 86 (row 53, col 2), i=1 gives LC 87 (row 53, col
                // 6), i=2 gives LC 88 (row 54, col 2), and i=3 gives LC 89 (row 54, col 6). The
                // year-start value comes from cellcol and the period-end value from cellcol+1.
                for (int i = 0; i <= 3; i++)
                {
                    // cellrow and cellcol are always reassigned by the switch below. The initial
                    // values only satisfy definite assignment.
                    int cellrow = 53;
                    int cellcol = 2;
                    switch (i)
                    {
                        case 0:
                            cellrow = 53;
                            cellcol = 2;
                            break;
                        case 1:
                            cellrow = 53;
                            cellcol = 6;
                            break;
                        case 2:
                            cellrow = 54;
                            cellcol = 2;
                            break;
                        default:
                            cellrow = 54;
                            cellcol = 6;
                            break;
                    }
                    TS_CW_DB_Zcfzb model = new TS_CW_DB_Zcfzb();
                    model = new TS_CW_DB_Zcfzb
                    {
                        BXH = BSY.BXH,
                        LC = i + 86,
                        NCYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[cellrow, cellcol].Text),
                        QMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[cellrow, cellcol + 1].Text)
                    };
                    // These four rows have no line-number cell to test, so they are stored even
                    // when their amounts are blank.
                    fpSpread1.StopCellEditing();
                    lst.Add(model);
                }

                // All detail rows for this BXH are replaced by the list just built. Lines missing
                // from the sheet are removed from storage.
                BLLFactory.BLLInstance.CreateTS_CW_DB_Zcfzb().DeleteAddTran(BSY.BXH, lst);
            }
            // The log wording here is fixed text. It is written even when no header could be
            // created.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-担保类-利润表-保存数据");
            // Refreshes the on-screen report status after saving.
            FpSOperater.DisplayBBZT(fpSpread1, YJNBZ);
        }

        /// <summary>
        /// 担保类 利润表 保存 
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet2(SheetView sheet)
        {
            // The income statement save has the same shape as the balance sheet save but uses code
            // 961 and the SNJE and BQJE columns.
            int BDH;
            BDH = (int)sheet.Tag;
            int DQ_YJNZQ = PublicInfo.Sys_Comp.CW_YJNBZ;//申报周期
            string YJNBZ = null;
            switch (DQ_YJNZQ)
            {
                case 1:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    YJNBZ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    YJNBZ = TS_SB_Date.YearString;
                    break;
                default:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
            }
            // The lookup must use the same period string as LoadCW_DB_LRB, or a saved statement
            // would not be found on reload.
            TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 961, YJNBZ);
            if (BSY == null)
            {
                TS_BB_BSY Model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 961,
                    SSSQ = YJNBZ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(Model);
                // Reading the header back gives the key assigned by the store, which the detail
                // rows carry as BXH.
                BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 961, YJNBZ);
            }
            if (BSY != null)
            {
                // The current formula state overwrites whatever the header held, including the
                // value given at creation just above.
                BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(BSY);
                List<TS_CW_DB_Lrb> lst = new List<TS_CW_DB_Lrb>();
                // Left-hand lines come from rows 4 to 30, the rows LoadCW_DB_LRB fills: line
                // number in column 1, amounts in columns 2 and 3.
                for (int i = 4; i <= 30; i++)
                {
                    TS_CW_DB_Lrb model = new TS_CW_DB_Lrb();
                    model = new TS_CW_DB_Lrb
                    {
                        BXH = BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        SNJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();

                    lst.Add(model);
                }

                // Right-hand lines come from the same rows, with the line number in column 5 and
                // amounts in columns 6 and 7.
                for (int i = 4; i <= 30; i++)
                {
                    TS_CW_DB_Lrb model = new TS_CW_DB_Lrb();
                    model = new TS_CW_DB_Lrb
                    {
                        BXH = BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        SNJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        BQJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();

                    lst.Add(model);
                }

                // The stored rows for this header are replaced by the list just built. A line
                // missing from the sheet disappears from storage.
                BLLFactory.BLLInstance.CreateTS_CW_DB_Lrb().DeleteAddTran(BSY.BXH, lst);
            }
            // The log wording is fixed text and is written even when no header could be created.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-担保类-利润表-导入数据");
            FpSOperater.DisplayBBZT(fpSpread1, YJNBZ);
        }

        /// <summary>
        /// 担保类 所有者权益表 保存 
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet3(SheetView sheet)
        {
            int BDH;
            BDH = (int)sheet.Tag;
            int DQ_YJNZQ = PublicInfo.Sys_Comp.CW_YJNBZ;//申报周期
            string YJNBZ = null;
            switch (DQ_YJNZQ)
            {
                case 1:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    YJNBZ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    YJNBZ = TS_SB_Date.YearString;
                    break;
                default:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
            }
            // The changes statement is stored under code 962 with the same period rules as the
            // other reports.
            TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 962, YJNBZ);
            if (BSY == null)
            {
                TS_BB_BSY Model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 962,
                    SSSQ = YJNBZ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(Model);
                BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 962, YJNBZ);
            }
            if (BSY != null)
            {
                BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(BSY);
                List<TS_CW_DB_Syzqybdb> lst = new List<TS_CW_DB_Syzqybdb>();
                // Left-hand lines come from rows 5 to 36: line number in column 1 and the single
                // amount in column 2.
                for (int i = 5; i <= 36; i++)
                {
                    TS_CW_DB_Syzqybdb model = new TS_CW_DB_Syzqybdb();
                    model = new TS_CW_DB_Syzqybdb
                    {
                        BXH = BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();

                    lst.Add(model);
                }

                // Right-hand lines come from columns 4 and 5 of the same rows, matching the
                // loader.
                for (int i = 5; i <= 36; i++)
                {
                    TS_CW_DB_Syzqybdb model = new TS_CW_DB_Syzqybdb();
                    model = new TS_CW_DB_Syzqybdb
                    {
                        BXH = BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 4].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();

                    lst.Add(model);
                }

                // Both columns' lines are written in one replacement for this header.
                BLLFactory.BLLInstance.CreateTS_CW_DB_Syzqybdb().DeleteAddTran(BSY.BXH, lst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-担保类-所有者权益表-导入数据");
            FpSOperater.DisplayBBZT(fpSpread1, YJNBZ);
        }

        /// <summary>
        /// 担保类基本情况表 保存
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet4(SheetView sheet)
        {
            int BDH;
            BDH = (int)sheet.Tag;
            int DQ_YJNZQ = PublicInfo.Sys_Comp.CW_YJNBZ;//申报周期
            string YJNBZ = null;
            switch (DQ_YJNZQ)
            {
                case 1:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    YJNBZ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    YJNBZ = TS_SB_Date.YearString;
                    break;
                default:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
            }
            // The basic-information report is saved under code 964.
            TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 964, YJNBZ);
            if (BSY == null)
            {
                TS_BB_BSY Model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 964,
                    SSSQ = YJNBZ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(Model);
                BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 964, YJNBZ);
            }
            if (BSY != null)
            {
                BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(BSY);
                List<TS_CW_DB_Jbqkb> lst = new List<TS_CW_DB_Jbqkb>();

                // Rows 4 to 17 on the left are read the same way the loader fills them.
                for (int i = 4; i <= 17; i++)
                {
                    TS_CW_DB_Jbqkb model = new TS_CW_DB_Jbqkb();
                    model = new TS_CW_DB_Jbqkb
                    {
                        BXH = BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),                      
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lst.Add(model);
                }

                for (int i = 4; i <= 17; i++)
                {
                    TS_CW_DB_Jbqkb model = new TS_CW_DB_Jbqkb();
                    model = new TS_CW_DB_Jbqkb
                    {
                        BXH = BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 4].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),                      
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lst.Add(model);
                }
                // The stored rows for this report and period are replaced in one call.
                BLLFactory.BLLInstance.CreateTS_CW_DB_Jbqkb().DeleteAddTran(BSY.BXH, lst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-担保类-基本情况表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, YJNBZ);
        }

        /// <summary>
        /// 担保类 主要资产情况表 保存
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet5(SheetView sheet)
        {
            int BDH;
            BDH = (int)sheet.Tag;
            int DQ_YJNZQ = PublicInfo.Sys_Comp.CW_YJNBZ;//申报周期
            string YJNBZ = null;
            switch (DQ_YJNZQ)
            {
                case 1:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    YJNBZ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    YJNBZ = TS_SB_Date.YearString;
                    break;
                default:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
            }
            // The main-assets report is saved under code 965.
            TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 965, YJNBZ);
            if (BSY == null)
            {
                TS_BB_BSY Model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 965,
                    SSSQ = YJNBZ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(Model);
                BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 965, YJNBZ);
            }
            if (BSY != null)
            {
                BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(BSY);
                List<TS_CW_DB_Zcqkb> lst = new List<TS_CW_DB_Zcqkb>();

                for (int i = 4; i <= 22; i++)
                {
                    TS_CW_DB_Zcqkb model = new TS_CW_DB_Zcqkb();
                    model = new TS_CW_DB_Zcqkb
                    {
                        BXH = BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lst.Add(model);
                }

                // The right-hand column is read through row 21, while the left runs through row
                // 22.
                for (int i = 4; i <= 21; i++)
                {
                    TS_CW_DB_Zcqkb model = new TS_CW_DB_Zcqkb();
                    model = new TS_CW_DB_Zcqkb
                    {
                        BXH = BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 4].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lst.Add(model);
                }
                // Both passes go into one list and one replacement, so left and right lines are
                // stored together.
                BLLFactory.BLLInstance.CreateTS_CW_DB_Zcqkb().DeleteAddTran(BSY.BXH, lst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-担保类-固定资产情况表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, YJNBZ);
        }

        /// <summary>
        /// 担保类 资产减值准备明细表 保存
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet6(SheetView sheet)
        {
            int BDH;
            BDH = (int)sheet.Tag;
            int DQ_YJNZQ = PublicInfo.Sys_Comp.CW_YJNBZ;//申报周期
            string YJNBZ = null;
            switch (DQ_YJNZQ)
            {
                case 1:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    YJNBZ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    YJNBZ = TS_SB_Date.YearString;
                    break;
                default:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
            }
            // The impairment report is saved under code 966. Its loader places rows by position,
            // so the order of lst decides the later layout.
            TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 966, YJNBZ);
            if (BSY == null)
            {
                TS_BB_BSY Model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 966,
                    SSSQ = YJNBZ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(Model);
                BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 966, YJNBZ);
            }
            if (BSY != null)
            {
                BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(BSY);
                List<TS_CW_DB_Zcjzzb> lst = new List<TS_CW_DB_Zcjzzb>();
                // Rows 6 to 19 each hold one line with seven amount columns (2 to 8), in the same
                // order the loader fills them.
                for (int i = 6; i <= 19; i++)
                {
                    // All seven amount columns are read for each row. A row is kept only if its
                    // line number is non-zero.
                    TS_CW_DB_Zcjzzb model = new TS_CW_DB_Zcjzzb
                    {
                        BXH = BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NQYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BNJT = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                        HXHS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                        CXZC = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        JZHS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        QTBH = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        NMYE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    // Rows are added in row order from 6 to 19. LoadCW_DB_Zcjzzb relies on the
                    // store returning them in that order.
                    lst.Add(model);
                }
                BLLFactory.BLLInstance.CreateTS_CW_DB_Zcjzzb().DeleteAddTran(BSY.BXH, lst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-担保类-资产减值准备明细表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, YJNBZ);
        }

        /// <summary>
        /// 担保类 资产质量情况表 保存
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet7(SheetView sheet)
        {
            int BDH;
            BDH = (int)sheet.Tag;
            int DQ_YJNZQ = PublicInfo.Sys_Comp.CW_YJNBZ;//申报周期
            string YJNBZ = null;
            switch (DQ_YJNZQ)
            {
                case 1:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    YJNBZ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    YJNBZ = TS_SB_Date.YearString;
                    break;
                default:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
            }
            // The asset-quality report is saved under code 967.
            TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 967, YJNBZ);
            if (BSY == null)
            {
                TS_BB_BSY Model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 967,
                    SSSQ = YJNBZ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(Model);
                BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 967, YJNBZ);
            }
            if (BSY != null)
            {
                BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(BSY);
                List<TS_CW_DB_Zczlqkb> lst = new List<TS_CW_DB_Zczlqkb>();

                // The left column is read through row 15, while the right runs through row 16.
                for (int i = 4; i <= 15; i++)
                {
                    TS_CW_DB_Zczlqkb model = new TS_CW_DB_Zczlqkb();
                    model = new TS_CW_DB_Zczlqkb
                    {
                        BXH = BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NQS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        NMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lst.Add(model);
                }

                // Right-hand lines use the line number in column 5 and the amounts in columns 6
                // and 7.
                for (int i = 4; i <= 16; i++)
                {
                    TS_CW_DB_Zczlqkb model = new TS_CW_DB_Zczlqkb();
                    model = new TS_CW_DB_Zczlqkb
                    {
                        BXH = BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        NQS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        NMS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lst.Add(model);
                }
                // The list replaces all stored rows for this header.
                BLLFactory.BLLInstance.CreateTS_CW_DB_Zczlqkb().DeleteAddTran(BSY.BXH, lst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-证券类-资产质量情况表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, YJNBZ);
        }

        /// <summary>
        /// 担保类 税金及社保费用缴纳情况表 保存
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet8(SheetView sheet)
        {
            int BDH;
            BDH = (int)sheet.Tag;
            int DQ_YJNZQ = PublicInfo.Sys_Comp.CW_YJNBZ;//申报周期
            string YJNBZ = null;
            switch (DQ_YJNZQ)
            {
                case 1:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    YJNBZ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    YJNBZ = TS_SB_Date.YearString;
                    break;
                default:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
            }
            // The tax and social-insurance report is saved under code 968 and reloaded by
            // position.
            TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 968, YJNBZ);
            if (BSY == null)
            {
                TS_BB_BSY Model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 968,
                    SSSQ = YJNBZ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(Model);
                BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 968, YJNBZ);
            }
            if (BSY != null)
            {
                BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(BSY);
                List<TS_CW_DB_Sjjnqkb> lst = new List<TS_CW_DB_Sjjnqkb>();
                // Rows 4 to 20 each hold one line with four amount columns (2 to 5).
                for (int i = 4; i <= 20; i++)
                {
                    // Four amounts per row are read in the same column order that
                    // LoadCW_DB_Sjjnqkb writes.
                    TS_CW_DB_Sjjnqkb model = new TS_CW_DB_Sjjnqkb
                    {
                        BXH = BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCWJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BNYJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                        BNSJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                        NMWJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lst.Add(model);
                }
                // Rows go in order from 4 to 20, so a reload puts each row back in its place.
                BLLFactory.BLLInstance.CreateTS_CW_DB_Sjjnqkb().DeleteAddTran(BSY.BXH, lst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-担保类-税金及社保费用缴纳情况表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, YJNBZ);
        }

        /// <summary>
        /// 担保类 营业外收支明细表 保存
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet4Yywszmxb(SheetView sheet)
        {
            int BDH;
            BDH = (int)sheet.Tag;
            int DQ_YJNZQ = PublicInfo.Sys_Comp.CW_YJNBZ;//申报周期
            string YJNBZ = null;
            switch (DQ_YJNZQ)
            {
                case 1:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    YJNBZ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    YJNBZ = TS_SB_Date.YearString;
                    break;
                default:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
            }
            // The non-operating detail report is saved under code 969.
            TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 969, YJNBZ);
            if (BSY == null)
            {
                TS_BB_BSY Model = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 969,
                    SSSQ = YJNBZ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(Model);
                BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 969, YJNBZ);
            }
            if (BSY != null)
            {
                BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(BSY);
                List<TS_CW_DB_Yywszmxb> lst = new List<TS_CW_DB_Yywszmxb>();
                // Left-hand lines come from rows 4 to 37, with the line number in column 1 and the
                // amount in column 2.
                for (int i = 4; i <= 37; i++)
                {
                    TS_CW_DB_Yywszmxb model = new TS_CW_DB_Yywszmxb
                    {
                        BXH = BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lst.Add(model);
                }

                // Right-hand lines use the line number in column 4 and the amount in column 5 of
                // the same rows.
                for (int i = 4; i <= 37; i++)
                {
                    TS_CW_DB_Yywszmxb model = new TS_CW_DB_Yywszmxb
                    {
                        BXH = BSY.BXH,
                        LC = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 4].Text),
                        JE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text)
                    };
                    if (model.LC == 0)
                    {
                        continue;
                    }
                    fpSpread1.StopCellEditing();
                    lst.Add(model);
                }

                // The stored rows for this header are replaced by both passes together.
                BLLFactory.BLLInstance.CreateTS_CW_DB_Yywszmxb().DeleteAddTran(BSY.BXH, lst);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-担保-营业外收支明细表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, YJNBZ);
        }
        #region 事件
        private void frmTS_CW_Guarantee_Load(object sender, EventArgs e)
        {
            // Only the 申报 module type changes the toolbar here. Any other value keeps the
            // designer's button visibility.
            switch ((EnumModuleType)ModuleType)
            {
                case EnumModuleType.申报:
                    {
                        // In this mode the row buttons, the filing button and the result viewer
                        // are all hidden.
                        tsbAddLine.Visible = false;
                        tsbDeleteLine.Visible = false;
                        tsbDeclare.Visible = false;
                        tsbFeedback.Visible = false;
                    }
                    break;
            }

            // Lets the form finish pending layout before the splitter is sized.
            Application.DoEvents();
            // The information panel starts collapsed. tsbTBSM_Click and tsbDeclare_Click open it
            // later.
            scTBSM.Panel2Collapsed = true;
            // Sets the lower panel to one third of the height. For example, with a height of 502,
            // 502/3 = 167, and 167*2 = 334 pixels for the spread. This takes effect once the panel
            // is shown again.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            // Turning off column generation keeps the designer columns only.
            // dgvBXX_DataBindingComplete fills its computed cells after each bind.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            // The feedback button is hidden whatever the module type.
            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// The report list and sheets are built at Shown rather than at Load, once the form and its
        /// spread have been created.
        /// </summary>
        private void frmTS_CW_DB_Shown(object sender, EventArgs e)
        {
            // 加载xml文件列表并保存
            LoadTS_XMLFileInfo();
            // Builds the sheets from the file list. The flag on the next line then forces the
            // active sheet to load.
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            #region 重新设置 Sheet 当前激活
            // Shown has no sheet-tab click, so the flag is set by hand. Without it, the handler
            // below returns at once and the first sheet never gets its data, its formula state or
            // its filing notes.
            bIsClickSheet = true;
            // Calling the handler directly loads whichever sheet LoadSpreadSheetEx left active.
            fpSpread1_ActiveSheetChanged(null, null);
            #endregion

            // Shown only to filers with QYDM 22.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited so the check and save read the typed value.
            fpSpread1.StopCellEditing();
            try
            {
                // Only the active sheet is checked and saved here.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }

                // The active sheet's code selects the save method. A code outside 961 to 969 saves
                // nothing but still reaches the success message.
                if ((int)fpSpread1.ActiveSheet.Tag == 963)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 961)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 962)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 964)
                {
                    SaveSheet4(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 965)
                {
                    SaveSheet5(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 966)
                {
                    SaveSheet6(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 967)
                {
                    SaveSheet7(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 968)
                {
                    SaveSheet8(fpSpread1.ActiveSheet);
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 969)
                {
                    SaveSheet4Yywszmxb(fpSpread1.ActiveSheet);
                }

                // The success message is shown before the editing flag is cleared. Both happen
                // only when no save method threw.
                MessageEx.ShowOkMsg("保存成功！");
                // The editing flag is cleared only after a save without exceptions, so the filing
                // button still sees failed sheets as unsaved.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // The operation log is written after both success and failure.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-担保类-保存数据");
        }

        /// <summary>
        /// 全部保存按钮
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // The open cell editor is committed here so the value being typed is included in the
            // check and save.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// 清除Sheet页中的数据
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // The period string selects whether the active report can still be edited in the
            // current period.
            string yjnbz = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: yjnbz = TS_SB_Date.MonthString; break;
                case 2: yjnbz = TS_SB_Date.SeasonString; break;
                case 3: yjnbz = TS_SB_Date.YearString; break;
                default: yjnbz = TS_SB_Date.MonthString; break;
            }

            // Clearing is refused when the report can no longer be edited for this period; the
            // message comes from IfCanEditMsg.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, yjnbz))
            {
                return;
            }

            // Only an OK answer clears. Any other result leaves the sheet unchanged.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // Clearing uses the shared FpSOperater.ClearData, not the private ClearData in
                // this form. It affects only the active sheet, and nothing is stored until the
                // user saves.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        /// <summary>
        /// 申报按钮
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Filing is blocked while any sheet has unsaved edits, so the submitted data matches
            // what is stored.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            // The filing form is opened for the accounting-report category.
            EnumTS_SB_SZLB _pubsb_sz = EnumTS_SB_SZLB.财务会计报告本;
            frmTS_SB_Declare sbfrm = new frmTS_SB_Declare { EnumTS_SB_SZ = _pubsb_sz };
            // The dialog is modal. Its report list and result list are read only after it closes.
            sbfrm.ShowDialog();
            // 显示提示信息
            var results = sbfrm.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
            // Only reports that are both mandatory and unsaved are listed on the first tab.
            if (results.Count > 0)
            {
                // Binding raises DataBindingComplete, which fills the name, required and saved
                // columns.
                dgvBXX.DataSource = results;
                tcInfo.SelectedTab = tpBXX;
            }
            // Any review results from the filing form are listed on the second tab, and that tab
            // is selected last, so it wins when both lists have items.
            if (sbfrm.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = sbfrm.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }

            // 必填报表有没有保存或者  有审核提示信息
            if (results.Count > 0 || sbfrm.LstResult.Count > 0)
            {
                // Opens the information panel when there is anything to show, and keeps the toggle
                // button in step.
                scTBSM.Panel2Collapsed = false;
                // Checking the toggle keeps tsbTBSM in step with the panel that was just opened.
                tsbTBSM.Checked = true;
            }


            // The sheets are re-locked after filing, whatever the dialog's result, so a completed
            // filing locks the period at once.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    // The tax category code "4" is passed as text. Sheets are locked when a filing
                    // exists for that category and period.
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.MonthString);
                    break;
            }
            // The early return and this one leave the method the same way. Nothing runs after the
            // lock.
            return;
        }

        /// <summary>
        /// 查看按钮
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // The result viewer is modal and gets no parameters from this form.
            frmTS_SB_Result rez = new frmTS_SB_Result();
            rez.ShowDialog();
        }

        /// <summary>
        /// 打印按钮
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Printing covers the active sheet only.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// 选择按钮
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            // newfileex gathers selected reports that were not visible before. The list is not
            // used after the loop.
            List<TS_XMLFileInfoEx> newfileex = new List<TS_XMLFileInfoEx> { };

            string yjnbz = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: yjnbz = TS_SB_Date.MonthString; break;
                case 2: yjnbz = TS_SB_Date.SeasonString; break;
                case 3: yjnbz = TS_SB_Date.YearString; break;
                default: yjnbz = TS_SB_Date.MonthString; break;
            }

            // The selection dialog works on the current period string, so its choices apply to
            // that period's saved selection.
            frmTS_BB_SelEx sb = new frmTS_BB_SelEx(yjnbz);
            // 加载XML文件
            IList<TS_XMLFileInfoEx> lstCurXMLFileInfo = pubXMLFileLst;
            // A new list is swapped in before LoadTS_XMLFileInfo runs, because that method clears
            // pubXMLFileLst. This keeps the open list, with its load flags, intact.
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            sb.pubXMLFileInfoLst = pubXMLFileLst;
            // The open list is restored right after, so a cancelled dialog leaves the form as it
            // was.
            pubXMLFileLst = lstCurXMLFileInfo;
            sb.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.财务会计报告本;
            if (sb.ShowDialog() == DialogResult.OK)
            {
                // After OK, the dialog's list becomes the form's report list. Its entries were
                // built fresh by LoadTS_XMLFileInfo before the dialog opened, so they carry fresh
                // flags rather than those of the open sheets.
                IList<TS_XMLFileInfoEx> xmlfileex = sb.pubXMLFileInfoLst;
                for (int i = 0; i < xmlfileex.Count; i++)
                {
                    // 如果表不可见，跳过
                    if (!xmlfileex[i].IsVisible)
                    {
                        continue;
                    }

                    // 如果打开该表
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == xmlfileex[i].TS_BB_BXX.BJC)
                        {
                            if (!pubXMLFileLst[i].IsVisible)
                            {
                                // 报表信息
                                newfileex.Add(xmlfileex[i]);
                                break;
                            }
                        }
                    }
                }
                // 刷新表列表
                pubXMLFileLst = xmlfileex;

                // 加载所有的表了
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
        }


        /// <summary>
        /// 报表数据清除
        /// </summary>
        private void ClearData()
        {
            // Every cell of the active sheet is visited. Only cells with a Tag are considered.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    // Cells without a Tag are labels or layout, and calling ToString on a null Tag
                    // would throw.
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag == null)
                    {
                        continue;
                    }

                    // Only cells tagged "1" are input cells and get cleared; formula and label
                    // cells keep their text.
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
                    {
                        // The text is cleared in place. Nothing is stored until the user saves.
                        fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                    }
                }
            }

            // Moving the active cell away and back makes the spread redraw the cleared cells.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);

        }

        private void tsbResetDeclare_Click(object sender, EventArgs e)
        {
            // The period string picks the filing record to reset. It must match the period used by
            // DeclareLocked.
            int YJNZQ = PublicInfo.Sys_Comp.CW_YJNBZ;//申报周期
            string YJNBZ = null;
            switch (YJNZQ)
            {
                case 1:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    YJNBZ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    YJNBZ = TS_SB_Date.YearString;
                    break;
                default:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
            }
            // Looks up the filing record for category "4" in the current period. Without one there
            // is nothing to reset.
            DeclarationInfo Model = BLLFactory.BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, 4.ToString(), YJNBZ);
            // Without a filing record, the user gets a warning and nothing changes.
            if (Model != null)
            {
                // The record is deleted only after the user confirms with OK.
                if (MessageEx.ShowAskMsg("确定要重置申报吗？") == DialogResult.OK)
                {
                    // Deleting the filing record unlocks the period. The loop below then restores
                    // focus and color, but only on the active sheet.
                    new Pelbevio.eTax.TaxService.BLL.TS_SB_SBXX().Delete(Model.BXH);
                    // The status display is refreshed right after the record is removed, before
                    // the cells are unlocked.
                    FpSOperater.DisplayBBZT(fpSpread1, YJNBZ);
                    // This loop unlocks the active sheet only. Other sheets stay locked until they
                    // are visited again and DeclareLocked runs for them.
                    for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
                    {
                        for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                        {
                            fpSpread1.StopCellEditing();
                            // Each cell becomes focusable and black again. Cells that had other
                            // colours in the layout also end up black.
                            fpSpread1.ActiveSheet.Cells[i, j].CanFocus = true;
                            fpSpread1.ActiveSheet.Cells[i, j].ForeColor = Color.Black;
                        }
                    }
                    MessageEx.ShowOkMsg("申报重置成功！");
                }
            }
            else
            {
                MessageEx.ShowWarnMsg("无申报记录，请核实！");
            }
        }
        #endregion

        #region 事件(子程序)

        /// <summary>
        /// Only the Return key is remapped. Every other dialog key keeps the spread's default
        /// handling.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Enter moves to the next cell like Tab, instead of the spread's default key
                // handling.
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// 从上期申报数据加载利润表、资产负债表数据
        /// </summary>
        private void LoadSQSJDB()
        {
            // Only the active sheet is filled, and only when it is the income statement (961) or
            // the balance sheet (963). The loop runs once per report entry, but just the entry
            // whose BDH matches does any work.
            foreach (var sq in pubXMLFileLst)
            {

                #region 利润表
                // Each statement's block runs only when its code is both the active sheet's Tag
                // and the list entry's BDH, so at most one block does work per matching entry.
                if ((int)fpSpread1.ActiveSheet.Tag == 961)
                {
                    if (sq.TS_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {
                        if ((int)fpSpread1.ActiveSheet.Tag == 961)
                        {
                            // SQJ is the previous period's string for monthly or quarterly filing.
                            // For yearly filing it stays empty.
                            string SQJ = string.Empty;
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                SQJ = TS_SB_Date.MonthStringLast;
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                SQJ = TS_SB_Date.SeasonStringLast;
                            }

                            // Both conditions need CW_YJNBZ to be 1 or 2, so yearly filing always
                            // takes the else branch.
                            if ((PublicInfo.Sys_Comp.CW_YJNBZ == 1 && TS_SB_Date.MonthMonthInt == 1)
                            || (PublicInfo.Sys_Comp.CW_YJNBZ == 2 && TS_SB_Date.SeasonSeasonInt == 1))
                            {
                                // In the first period of the year (month 1 or quarter 1), the
                                // previous period's current amount (BQJE) fills the prior-year
                                // column. In any other period, the previous period's prior-year
                                // amount (SNJE) is carried over. For yearly filing SQJ stays
                                // empty, so the lookup uses an empty period.
                                TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 961, SQJ);
                                if (BSY != null)
                                {
                                    // The previous period's rows are fetched through its own
                                    // header's BXH, so a period saved without detail rows gives an
                                    // empty list and changes nothing.
                                    IList<TS_CW_DB_Lrb> mys_szlib = BLLFactory.BLLInstance.CreateTS_CW_DB_Lrb().GetModelList("BXH = " + BSY.BXH);
                                    if (mys_szlib.Count != 0)
                                    {
                                        // The loop reads every stored record in mys_szlib by
                                        // position. Matching is by LC
                                        // against the line-number cells in rows 5 to 31, columns 1
                                        // and 5.
                                        for (int i = 1; i <= mys_szlib.Count; i++)
                                        {
                                            // Each record is tested against rows 5 to 31 in both
                                            // line-number columns. Placement is by line number,
                                            // not by record position.
                                            for (int j = 5; j <= 31; j++)
                                            {
                                                if (TS_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 1].Text) == mys_szlib[i - 1].LC)
                                                {
                                                    // Cells showing "--" are not to be filled and are
                                                    // left alone.
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 2].Text.Contains("--"))
                                                    {
                                                        // The previous BQJE goes into column 2, the cell
                                                        // that SaveSheet2 stores as SNJE. Last period's
                                                        // current amount becomes this period's prior-year
                                                        // figure.
                                                        fpSpread1.ActiveSheet.Cells[j, 2].Text = mys_szlib[i - 1].BQJE.ToString();

                                                    }
                                                }
                                                if (TS_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 5].Text) == mys_szlib[i - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 6].Text.Contains("--"))
                                                    {
                                                        // The right-hand side follows the same rule, writing
                                                        // into column 6.
                                                        fpSpread1.ActiveSheet.Cells[j, 6].Text = mys_szlib[i - 1].BQJE.ToString();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The lookup is the same as in the first-period branch. Only the
                                // field that is copied differs.
                                TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 961, SQJ);
                                if (BSY != null)
                                {
                                    IList<TS_CW_DB_Lrb> mys_szlib = BLLFactory.BLLInstance.CreateTS_CW_DB_Lrb().GetModelList("BXH = " + BSY.BXH);
                                    if (mys_szlib.Count != 0)
                                    {
                                        for (int i = 1; i <= mys_szlib.Count; i++)
                                        {
                                            for (int j = 5; j <= 31; j++)
                                            {
                                                if (TS_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 1].Text) == mys_szlib[i - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 2].Text.Contains("--"))
                                                    {
                                                        // Outside the first period, the previous period's
                                                        // SNJE is copied unchanged into column 2.
                                                        fpSpread1.ActiveSheet.Cells[j, 2].Text = mys_szlib[i - 1].SNJE.ToString();

                                                    }
                                                }
                                                if (TS_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 5].Text) == mys_szlib[i - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 6].Text.Contains("--"))
                                                    {
                                                        fpSpread1.ActiveSheet.Cells[j, 6].Text = mys_szlib[i - 1].SNJE.ToString();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                #region 资产负债表
                // The balance-sheet block is separate from the income statement and runs only when
                // report 963 is active.
                if ((int)fpSpread1.ActiveSheet.Tag == 963)
                {
                    if (sq.TS_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {
                        if ((int)fpSpread1.ActiveSheet.Tag == 963)
                        {
                            string SQJ = string.Empty;
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                SQJ = TS_SB_Date.MonthStringLast;
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                SQJ = TS_SB_Date.SeasonStringLast;
                            }

                            if ((PublicInfo.Sys_Comp.CW_YJNBZ == 1 && TS_SB_Date.MonthMonthInt == 1)
                                || (PublicInfo.Sys_Comp.CW_YJNBZ == 2 && TS_SB_Date.SeasonSeasonInt == 1))
                            {
                                // For the balance sheet in the first period, the previous
                                // period-end balance (QMYE) becomes this year's opening figure.
                                // Otherwise the previous opening balance (NCYE) is kept.
                                TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 963, SQJ);
                                if (BSY != null)
                                {
                                    IList<TS_CW_DB_Zcfzb> mys_szlib = BLLFactory.BLLInstance.CreateTS_CW_DB_Zcfzb().GetModelList("BXH = " + BSY.BXH);
                                    if (mys_szlib.Count != 0)
                                    {
                                        // The loop reads every stored record by position.
                                        for (int i = 1; i <= mys_szlib.Count; i++)
                                        {
                                            // Rows 6 to 53 are scanned, so row 53 is reached if
                                            // its line-number cells hold a number.
                                            for (int j = 6; j <= 53; j++)
                                            {
                                                if (TS_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 1].Text) == mys_szlib[i - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 2].Text.Contains("--"))
                                                    {
                                                        // The previous closing balance goes into column 2,
                                                        // the cell that SaveSheet1 stores as the opening
                                                        // balance NCYE.
                                                        fpSpread1.ActiveSheet.Cells[j, 2].Text = mys_szlib[i - 1].QMYE.ToString();

                                                    }
                                                }
                                                if (TS_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 5].Text) == mys_szlib[i - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 6].Text.Contains("--"))
                                                    {
                                                        // Right-hand lines take the same closing-to-opening
                                                        // carry into column 6.
                                                        fpSpread1.ActiveSheet.Cells[j, 6].Text = mys_szlib[i - 1].QMYE.ToString();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Outside the first period, the opening balances stay those of the
                                // previous period.
                                TS_BB_BSY BSY = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 963, SQJ);
                                if (BSY != null)
                                {
                                    IList<TS_CW_DB_Zcfzb> mys_szlib = BLLFactory.BLLInstance.CreateTS_CW_DB_Zcfzb().GetModelList("BXH = " + BSY.BXH);
                                    if (mys_szlib.Count != 0)
                                    {
                                        for (int i = 1; i <= mys_szlib.Count; i++)
                                        {
                                            for (int j = 6; j <= 53; j++)
                                            {
                                                if (TS_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 1].Text) == mys_szlib[i - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 2].Text.Contains("--"))
                                                    {
                                                        // The previous NCYE is copied unchanged, so opening
                                                        // balances stay fixed within the year.
                                                        fpSpread1.ActiveSheet.Cells[j, 2].Text = mys_szlib[i - 1].NCYE.ToString();

                                                    }
                                                }
                                                if (TS_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 5].Text) == mys_szlib[i - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 6].Text.Contains("--"))
                                                    {
                                                        fpSpread1.ActiveSheet.Cells[j, 6].Text = mys_szlib[i - 1].NCYE.ToString();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }

        }

        /// <summary>
        /// 页面切换
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // 不是用户鼠标触发的
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                // A sheet is loaded only when the change comes from a tab click or from a caller
                // that set bIsClickSheet first. Changes made by code alone, such as
                // LoadSpreadSheetEx swapping sheets, are ignored here.
                return;
            }

            // These nine reports have their own loaders, so the extract button and row add/delete
            // are hidden for them.
            if ((int)fpSpread1.ActiveSheet.Tag == 963 || (int)fpSpread1.ActiveSheet.Tag == 961
                || (int)fpSpread1.ActiveSheet.Tag == 964 || (int)fpSpread1.ActiveSheet.Tag == 965
                || (int)fpSpread1.ActiveSheet.Tag == 966 || (int)fpSpread1.ActiveSheet.Tag == 967
                || (int)fpSpread1.ActiveSheet.Tag == 968 || (int)fpSpread1.ActiveSheet.Tag == 962
                || (int)fpSpread1.ActiveSheet.Tag == 969)
            {
                // The extract button is shown only for report codes outside this set.
                tsbExtract.Visible = false;
            }
            else
            {
                tsbExtract.Visible = true;
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 963 || (int)fpSpread1.ActiveSheet.Tag == 961
                || (int)fpSpread1.ActiveSheet.Tag == 962 || (int)fpSpread1.ActiveSheet.Tag == 964
                || (int)fpSpread1.ActiveSheet.Tag == 965 || (int)fpSpread1.ActiveSheet.Tag == 966
                || (int)fpSpread1.ActiveSheet.Tag == 967 || (int)fpSpread1.ActiveSheet.Tag == 968
                || (int)fpSpread1.ActiveSheet.Tag == 969)
            {
                // Row add and delete are offered only for reports not in this list, whose layouts
                // are fixed.
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            else
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }

            // The flag is cleared before any loading starts. Any later ActiveSheetChanged raised
            // while this one runs, or by plain code, returns early, so each click loads only once.
            bIsClickSheet = false;

            #region 显示表单含义
            // Shows the sheet's layout and meaning before data is loaded into it.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            #endregion

            #region 加载报表数据
            // Load_SB_Data throws if the layout has not been applied. LoadSpreadSheetActiveEx must
            // therefore run first.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            #endregion

            #region 加载填报说明
            // The filing notes for this report are loaded into the text box after the data.
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            #endregion

            // The period string for the lock uses the same cycle rule as the loaders.
            int YJNZQ = PublicInfo.Sys_Comp.CW_YJNBZ;//申报周期
            string YJNBZ = string.Empty;
            switch (YJNZQ)
            {
                case 1:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    YJNBZ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    YJNBZ = TS_SB_Date.YearString;
                    break;
                default:
                    YJNBZ = TS_SB_Date.MonthString;
                    break;
            }
            // Re-applies the filing lock after loading, so loaded data cannot be edited in a filed
            // period.
            FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), YJNBZ);
        }

        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            // Setting the flag marks the next ActiveSheetChanged as a user switch. Save_SB_All and
            // tsbExport_Click call this before switching sheets for the same reason.
            bIsClickSheet = true;
        }
        #endregion

        /// <summary>
        /// The editing check for the form interface asks FpSOperater whether any sheet in the list
        /// has unsaved edits.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            // The progress window is created before the try, so both the normal path and the catch
            // can close it.
            frmProgress fp = new frmProgress
            {
                ProValue = 0,
                Text = "正在保存报表..."
            };
            try
            {
                #region 显示进度条
                fp.Show();
                #endregion

                // Every sheet is loaded first so the export includes data for reports the user
                // never opened.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    #region 进度数据
                    // For example, with 9 sheets, ProValue steps 0, 11, 22 and so on up to 88.
                    fp.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    fp.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    #endregion

                    // A failed sheet is logged and skipped, and export continues with the rest.
                    // Unlike Save_SB_All, its load flag is left as Load_SB_Data set it.
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception err)
                    {
                        Log.Error(err);
                    }
                }

                #region 结束进度条
                // The window is closed before the export dialog or file work starts.
                fp.Close();
                #endregion
            }
            catch (Exception ex)
            {
                #region 结束进度条
                fp.Close();
                #endregion

                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                // Export is skipped only when something outside the per-sheet loads throws.
                return;
            }
            // Export runs only when the loading loop did not throw.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The toggle drives the panel directly: checked means the information panel is shown.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;

        }

        private void tsbExtract_Click(object sender, EventArgs e)
        {
            // Here a cycle value outside 1 to 3 leaves yjnzq empty instead of falling back to the
            // month string.
            string yjnzq = string.Empty;
            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
            {
                yjnzq = TS_SB_Date.MonthString;
            }
            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
            {
                yjnzq = TS_SB_Date.SeasonString;
            }
            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
            {
                yjnzq = TS_SB_Date.YearString;
            }
            // Extraction writes into the active sheet for the chosen period. The commit afterwards
            // makes any open editor reflect the new text.
            TS_SB_ExtractCheck.ExtractData(fpSpread1.ActiveSheet, yjnzq);
            fpSpread1.StopCellEditing();
        }

        /// <summary>
        /// 公式校验按钮
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // The open editor is committed before the toggle, so the formula state applies to the
            // latest cell text.
            fpSpread1.StopCellEditing();
            // Toggling Checked raises CheckedChanged, which stores and applies the new state.
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The state is stored per report before it is applied, so Get_FormulaEn at save time
            // reads the same value.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            // The new state is applied to the sheet's formulas right after it is stored.
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                // Red marks formula checking as on; black marks it as off.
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
            // Only .xls files are offered, because the workbook is read with HSSF.
            OpenFileDialog tmpFileDialog = new OpenFileDialog();
            tmpFileDialog.Filter = "Excel 文件(*.xls)|*.xls";
            if (tmpFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The file is opened read-only.
                FileStream file = new FileStream(tmpFileDialog.FileName,
                FileMode.Open, FileAccess.Read);
                // Excel文件处理
                HSSFWorkbook workbook = new HSSFWorkbook(file);
                // Only the first worksheet of the .xls file is read. Its row and column positions
                // must match the on-screen sheet exactly.
                HSSFSheet sheet = (HSSFSheet)workbook.GetSheetAt(0);

                #region 利润表
                // Only the income statement, the changes statement and the balance sheet can be
                // imported. Any other active sheet reads the file and changes nothing.
                if ((int)fpSpread1.ActiveSheet.Tag == 961)
                {
                    // Income-statement rows 5 to 31. Row 31's right-hand columns are not imported.
                    for (int i = 5; i <= 31; i++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i);
                        for (int j = 2; j <= 3; j++)
                        {
                            // Cells showing exactly "--" are not overwritten. A missing Excel row
                            // or cell throws, and the click handler reports that.
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                // With CREATE_NULL_AS_BLANK, a missing cell comes back blank, so
                                // an empty Excel cell clears the sheet cell.
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));

                            }
                        }

                        for (int j = 6; j <= 7; j++)
                        {
                            // Row 31 takes only its left-hand pair from the file.
                            if (i != 31)
                            {
                                if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                                {
                                    fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                                }
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-担保类-利润表-导入数据");
                }
                #endregion

                #region 所有者权益变动表
                // The changes statement takes one amount per side, columns 2 and 5, from rows 5 to
                // 36.
                if ((int)fpSpread1.ActiveSheet.Tag == 962)
                {
                    for (int i = 5; i <= 36; i++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i);
                        if (fpSpread1.ActiveSheet.Cells[i, 2].Text != "--")
                        {
                            fpSpread1.ActiveSheet.Cells[i, 2].Text = HSSFOp.GetCellString(row.GetCell(2, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                        }
                        if (fpSpread1.ActiveSheet.Cells[i, 5].Text != "--")
                        {
                            fpSpread1.ActiveSheet.Cells[i, 5].Text = HSSFOp.GetCellString(row.GetCell(5, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));
                        }                       
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-担保类-变动表-导入数据");
                }
                #endregion

                #region 资产负债表
                // The balance sheet import writes both amount pairs for every row in its range,
                // with no excluded row.
                if ((int)fpSpread1.ActiveSheet.Tag == 963)
                {
                    // Balance-sheet rows 6 to 53, both amount pairs.
                    for (int i = 6; i <= 53; i++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(i);
                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));

                            }
                        }
                        for (int j = 6; j <= 7; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.GetCell(j, NPOI.SS.UserModel.MissingCellPolicy.CREATE_NULL_AS_BLANK));

                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-担保类-资产负债表-导入数据");
                }
                #endregion
            }
        }

        /// <summary>
        /// The catch hides the exception detail, and nothing is logged for an import failure.
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch
            {
                // Any import failure gives the same message. Cells filled before the failure keep
                // their new text.
                MessageEx.ShowWarnMsg("导入Excel发生错误！");
            }
        }

        /// <summary>
        /// Excel下载
        /// </summary>
        private void ExcelDownload()
        {
            // The dialog suggests the report name as the file name. Only .xls is offered, matching
            // the embedded templates.
            SaveFileDialog templateDialog = new SaveFileDialog();
            templateDialog.Filter = "Excel 文件(*.xls)|*.xls";
            // This placeholder is replaced in every case that returns. Only reports 961 to 963
            // have templates, and others throw.
            byte[] data = System.Text.Encoding.Default.GetBytes("财务报表-保险类-下载模板");
            // The template is chosen by the active sheet's code, the same code set that
            // ExcelImport handles.
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 961:
                    templateDialog.Title = templateDialog.FileName = "财务报表-担保类-利润表及利润分配表";
                    data = Pelbevio.eTax.TaxService.Forms.Properties.Resources.Cwbb2013DblLrb;
                    break;
                case 962:
                    templateDialog.Title = templateDialog.FileName = "财务报表-担保类-变动表";
                    data = Pelbevio.eTax.TaxService.Forms.Properties.Resources.Cwbb2013DblBdb;
                    break;
                case 963:
                    templateDialog.Title = templateDialog.FileName = "财务报表-担保类-资产负债表";
                    data = Pelbevio.eTax.TaxService.Forms.Properties.Resources.Cwbb2013DblZcfzb;
                    break;
                default:
                    // The exception reaches tsbExcelDownload_Click, which shows its message. No
                    // file dialog opens.
                    throw new Exception("表代号错误");
            }

            if (templateDialog.ShowDialog() == DialogResult.OK)
            {
                // The embedded template bytes are written as-is to the chosen file, replacing any
                // existing file.
                FileStream fs = new FileStream(templateDialog.FileName, FileMode.Create, FileAccess.Write);
                // The whole template is written in one call, and the stream is then closed.
                fs.Write(data, 0, data.Length);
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
                // The exception message is added to the warning, unlike the import handler, so the
                // unsupported-report text reaches the user.
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// This runs after each bind of dgvBXX and fills the columns that are not bound directly.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                // Rows are bound to TS_SB_SBReport items, as set in tsbDeclare_Click. The name
                // column combines the short name with BSM.
                TS_SB_SBReport temp = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                // The name column shows the short name followed by BSM in parentheses.
                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", temp.TS_BB_BXX.BJC, temp.TS_BB_BXX.BSM);
                if (temp.IsMust)
                {
                    // A tick marks mandatory reports. Others get an empty cell.
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (temp.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    // Unsaved reports show a red cross. Saved rows keep the default colour.
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // FullUnFull switches this form between full screen and normal and updates the button.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmTS_CW_DB_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            //按ESC切换全屏
            if (e.KeyCode == Keys.Escape)
            {
                // Escape toggles full screen.
                tsbFullScreen_Click(null, null);
            }
        }

        /// <summary>
        /// Called from outside the form to re-apply the filing lock for the current period.
        /// </summary>
        public void UpdateSBState()
        {
            // The same cycle fallback as the filing button is used, so an unexpected cycle locks
            // against the month string.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, 4.ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
        }
    }
}
