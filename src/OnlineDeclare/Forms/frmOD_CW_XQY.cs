/*
 * Shows a set of financial report sheets in a FarPoint spread and fills them from saved
 * declaration records for the current reporting period. The period (month, season or year) follows
 * PublicInfo.Sys_Comp.CW_YJNBZ. LoadOD_XMLFileInfo builds pubXMLFileLst, the list of report
 * entries with their visibility and load flags. Load_SB_Data takes a BDH, finds the sheet whose
 * Tag equals it, and requires that entry's XML to be loaded already. It then reapplies formulas
 * and sends the sheet to one per-report loader. Each loader finds the saved record for the period,
 * sets the tsbFormula toggle from it, and copies amounts into cells by line number, leaving cells
 * marked "--" untouched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Public;

using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_CW_XQY : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// Backing field for ModuleType. It stays MT_NotSet until a caller assigns the property.
        /// </summary>
        private EnumModuleType        pubModuleType = EnumModuleType.MT_NotSet;
        /// <summary>
        /// Start and end period strings. init_var copies them from OD_SB_Date according to
        /// CW_YJNBZ.
        /// </summary>
        private String                sq_start = "";
        private String                sq_stop = "";
        /// <summary>
        /// True only when init_var takes the year branch (CW_YJNBZ == 3). Every other value,
        /// including unknown ones, leaves it false.
        /// </summary>
        private Boolean               nb = false;
        /// <summary>
        /// One entry per report definition. LoadOD_XMLFileInfo rebuilds it, and Load_SB_Data reads
        /// and updates its IsLoadXML and IsLoadData flags by BDH.
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        private Decimal[]             lrb;       //存储报表公式计算用数组
        private String[]              zcfzb;     //存储报表公式计算用数组
        private Decimal[]             xjllb;     //存储报表公式计算用数组
        public Boolean                bIsClickSheet = false;   //用于判断是否点击sheet标签页
        private int zdtxBZ = 0;           //自动填写功能使用的变量， 1-自动填写，0-非自动填写
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent runs first so the designer controls exist. The three arrays get
        /// fixed lengths of 100, 150 and 100. init_var then reads the company settings, so
        /// PublicInfo.Sys_Comp must be populated before the form is constructed.
        /// </summary>
        public frmOD_CW_XQY()
        {
            InitializeComponent();

            lrb = new decimal[100];
            zcfzb = new string[150];
            xjllb = new decimal[100];

            init_var();
        }

        #region IDeclare 成员

        /// <summary>
        /// Reads and writes pubModuleType directly, with no validation or side effects.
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

        /// <summary>
        /// 初始化变量
        /// </summary>
        public void init_var()
        {
            // Any CW_YJNBZ value other than 2 or 3 takes month bounds, so 0 or an out-of-range
            // code behaves exactly like 1.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: //月报
                    sq_start  = OD_SB_Date.MonthStartString;
                    sq_stop   = OD_SB_Date.MonthEndString;
                    nb        = false;
                    break;
                case 2: //季报
                    sq_start = OD_SB_Date.SeasonStartString;
                    sq_stop = OD_SB_Date.SeasonEndString;
                    nb = false;
                    break;
                case 3: //年报
                    sq_start = OD_SB_Date.YearStartString;
                    sq_stop = OD_SB_Date.YearEndString;
                    nb = true;
                    break;
                default:
                    sq_start = OD_SB_Date.MonthStartString;
                    sq_stop = OD_SB_Date.MonthEndString;
                    nb = false;
                    break;
            }
        }

        /// <summary>
        /// Call this before any Load_SB_Data call. Each Load_SB_Data lookup searches this list by
        /// BDH.
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Clearing first makes a repeated call replace the entries instead of appending
            // duplicates. All IsLoadXML and IsLoadData flags are therefore reset to false.
            pubXMLFileLst.Clear();

            List<OD_BB_BXX> pubOD_BXXInfoLst = BLLInstance.CreateOD_BB_BXX().GetModelList(91);
            // Entries follow OrderNo ascending, so list position matches that order, not the order
            // returned by GetModelList.
            pubOD_BXXInfoLst = pubOD_BXXInfoLst.OrderBy(r => r.OrderNo).ToList<OD_BB_BXX>();

            for (int i = 0; i < pubOD_BXXInfoLst.Count; i++)
            {
                // The path is built by appending OnlineDeclare\BBBY to the startup folder and then
                // combining with XmlPath. For example, XmlPath "a.xml" gives
                // <startup>\OnlineDeclare\BBBY\a.xml. Path.Combine returns XmlPath alone if
                // XmlPath is already rooted. IsMust and IsVisible both come from IsMust == 1, so
                // optional reports start hidden.
                OD_XMLFileInfoEx xmlEx = new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX   = pubOD_BXXInfoLst[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", pubOD_BXXInfoLst[i].XmlPath),
                    IsMust      = (pubOD_BXXInfoLst[i].IsMust == 1 ? true : false),
                    IsVisible = (pubOD_BXXInfoLst[i].IsMust == 1 ? true : false),
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(xmlEx);
            }

            // Picks the same period string as init_var's branches. It is used as the key for the
            // selection lookup below.
            string pub_YJNBZ = string.Empty;


            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: //月报
                    pub_YJNBZ = OD_SB_Date.MonthString;              
                    break;
                case 2: //季报
                    pub_YJNBZ = OD_SB_Date.SeasonString;               
                    break;
                case 3: //年报
                    pub_YJNBZ = OD_SB_Date.YearString;                
                    break;
                default:
                    pub_YJNBZ = OD_SB_Date.MonthString;                
                    break;
            }
            // The selection rows for this taxpayer and period decide which optional reports become
            // visible in addition to the required ones.
            List<OD_BB_BXXSel> pubOD_BXXSelLst = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 91, pub_YJNBZ);

            // Visibility is only ever turned on here, never off. A selection with no matching BDH
            // is ignored.
            for (int j = 0; j < pubOD_BXXSelLst.Count; j++)
            {
                for (int k = 0; k < pubXMLFileLst.Count; k++)
                {
                    if (pubOD_BXXSelLst[j].BDH == pubXMLFileLst[k].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[k].IsVisible = true;
                        // Because of the break, only the first entry with a given BDH is marked
                        // visible.
                        break;
                    }
                }
            }

        }
        
        /// <summary>
        /// The caller must pass a BDH whose entry in pubXMLFileLst already has IsLoadXML set, or an
        /// exception is thrown. Reading the saved figures happens at most once per entry. A BDH
        /// with no entry skips both the XML check and the formula step, and still goes to the
        /// loaders.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // If no sheet's Tag matches, sv stays this new SheetView, which is not part of
            // fpSpread1. The loaders then write into it.
            FarPoint.Win.Spread.SheetView sv = new FarPoint.Win.Spread.SheetView();
            for (int i = 0; i < this.fpSpread1.Sheets.Count; i++)
            {
                // Unboxing Tag with (int) throws if any sheet's Tag is null or not a boxed int.
                // There is no break, so the last matching sheet wins.
                if ((int)this.fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = this.fpSpread1.Sheets[i];
                }
            }

            for (int i = 0; i < this.pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (pubXMLFileLst[i].IsLoadXML == false)
                    {
                        // Only an entry whose BDH matches can raise this. Unrelated entries with
                        // unloaded XML are not checked.
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            // Formulas are reapplied every time the table is shown, but saved figures are read
            // only once. IsLoadData is set before loading, so a failed load is not retried
            // (全部保存 clears it when its own visit fails).
            for (int i = 0; i < this.pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // Formulas are applied for the first matching entry only, because of the break
                    // below.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, this.tsbFormula, this.fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData == true)
                    {
                        return;
                    }
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            // Separate ifs compare inBDH with each enum value. A BDH that matches none of them
            // returns without loading figures, even though IsLoadData is already set.
            if (inBDH == (int)EnumModuleType.MT_CW_XQY_Zcfzb)
            {
                LoadCW_XQY_ZCFZ(sv);
            }
            if (inBDH == (int)EnumModuleType.MT_CW_XQY_Lrb)
            {
                LoadCW_XQY_LRB(sv);
            }
            if (inBDH == (int)EnumModuleType.MT_CW_XQY_Xjllb)
            {
                LoadCW_XQY_XJLL(sv);
            }            
            if (inBDH == (int)EnumModuleType.MT_CW_FZ_Chpl)
            {
                LoadCW_Chpl(sv);
            }
            if (inBDH == (int)EnumModuleType.MT_CW_FZ_Dqtzpl)
            {
                LoadCW_Dqtzpl(sv);
            }
            if (inBDH == (int)EnumModuleType.MT_CW_FZ_Gdzcpl)
            {
                LoadCW_Gdzcpl(sv);
            }
            if (inBDH == (int)EnumModuleType.MT_CW_FZ_Lrfpb)
            {
                LoadCW_Lrfpb(sv);
            }
            if (inBDH == (int)EnumModuleType.MT_CW_FZ_Yfzgxcmxb)
            {
                LoadCW_Yfzgxcmxb(sv);
            }
            if (inBDH == (int)EnumModuleType.MT_CW_FZ_Yjsfmxb)
            {
                LoadCW_Yjsfmxb(sv);
            }
            if (inBDH == (int)EnumModuleType.MT_CW_FZ_Yszkazljgpl)
            {
                LoadCW_Yszkazljgpl(sv);
            }  
        }

        /// <summary>
        /// The header texts go to fpSpread1.ActiveSheet, while the amounts go into sv. Both land on
        /// the same sheet only when sv is the active one.
        /// </summary>
        private void LoadCW_XQY_ZCFZ(FarPoint.Win.Spread.SheetView sv)
        {
            int myyjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string myyjn_pub  = null;
            string myyjn_span = string.Empty;
            switch (myyjnbz)
            {
                case 1:
                    myyjn_pub = OD_SB_Date.MonthString;
                    myyjn_span = OD_SB_Date.MonthSpanString;
                    break;
                case 2:
                    myyjn_pub = OD_SB_Date.SeasonString;
                    myyjn_span = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    myyjn_pub = OD_SB_Date.YearString;
                    myyjn_span = OD_SB_Date.YearSpanString;
                    break;
                // The default case leaves myyjn_span empty, so an unknown CW_YJNBZ writes an empty
                // header while still querying the month period.
                default:
                    myyjn_pub = OD_SB_Date.MonthString;
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = myyjn_span;
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();

            // Looks up the saved header record for this taxpayer, report number and period. A null
            // result means nothing was saved for the period.
            OD_BB_BSY mymodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 913, myyjn_pub);
            if (mymodel != null)
            {
                if (mymodel.SFGSJY == 1)
                {
                    // The handler is called directly after each assignment, so it runs whether or
                    // not the assignment itself raised an event.
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_XQY_Zcfzb> mylst = BLLInstance.CreateOD_CW_XQY_Zcfzb().GetModelList("BXH=" + mymodel.BXH);
                // Rows 6 to 36 inclusive, 31 rows, each hold two line numbers: the left one in
                // column 1 and the right one in column 5. GetInt32FromCellText turns each into an
                // int.
                for (int ncnt = 6; ncnt <= 36; ncnt++)
                {
                    int nrow1 = OD_DataConvert.GetInt32FromCellText(sv.Cells[ncnt, 1].Text);
                    int nrow2 = OD_DataConvert.GetInt32FromCellText(sv.Cells[ncnt, 5].Text);
                    // Every record is checked against both line numbers of the row. For example,
                    // if column 1 reads "5", the record with LC 5 fills columns 2 and 3. A later
                    // record with the same LC overwrites an earlier one.
                    for (int i = 0; i < mylst.Count; i++)
                    {
                        if (mylst[i].LC == nrow1)
                        {
                            sv.Cells[ncnt, 2].Text = mylst[i].QMYE.ToString();
                            sv.Cells[ncnt, 3].Text = mylst[i].NCYE.ToString();
                        }
                        if (mylst[i].LC == nrow2)
                        {
                            sv.Cells[ncnt, 6].Text = mylst[i].QMYE.ToString();
                            sv.Cells[ncnt, 7].Text = mylst[i].NCYE.ToString();
                        }
                    }
                }
            }
            else
            {
                // With no saved record, formulas are switched on and LoadSQSJ is called instead of
                // filling the cells.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
            }
        }
        /// <summary>
        /// Same flow as the balance loader, but uses report number 911 and maps each record
        /// straight to a row instead of searching rows.
        /// </summary>
        private void LoadCW_XQY_LRB(FarPoint.Win.Spread.SheetView sv)
        {
            int myyjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string myyjn_pub = null;
            string myyjn_span = string.Empty;
            switch (myyjnbz)
            {
                case 1:
                    myyjn_pub = OD_SB_Date.MonthString;
                    myyjn_span = OD_SB_Date.MonthSpanString;
                    break;
                case 2:
                    myyjn_pub = OD_SB_Date.SeasonString;
                    myyjn_span = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    myyjn_pub = OD_SB_Date.YearString;
                    myyjn_span = OD_SB_Date.YearSpanString;
                    break;
                default:
                    myyjn_pub = OD_SB_Date.MonthString;
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = myyjn_span;
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();

            OD_BB_BSY mymodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 911, myyjn_pub);
            if (mymodel != null)
            {
                if (mymodel.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<OD_CW_XQY_Lrb> mylst = BLLInstance.CreateOD_CW_XQY_Lrb().GetModelList("BXH=" + mymodel.BXH);
                // The row is LC + 4. For example, LC 1 lands on row 5 and LC 10 on row 14. Column
                // 2 gets BQJE and column 3 gets SNJE.
                for (int nrow = 0; nrow < mylst.Count; nrow++)
                {
                    // A cell whose text contains "--" is left as is, so placeholder cells are
                    // never overwritten by saved figures.
                    if (!sv.Cells[mylst[nrow].LC + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[mylst[nrow].LC + 4, 2].Text = mylst[nrow].BQJE.ToString();
                    }
                    if (!sv.Cells[mylst[nrow].LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[mylst[nrow].LC + 4, 3].Text = mylst[nrow].SNJE.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
            }
        }
        /// <summary>
        /// Uses report number 912. With a saved record it only assigns tsbFormula.Checked and does
        /// not call the handler, unlike the other loaders.
        /// </summary>
        private void LoadCW_XQY_XJLL(FarPoint.Win.Spread.SheetView sv)
        {
            int myyjnbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string myyjn_pub = null;
            string myyjn_span = string.Empty;
            switch (myyjnbz)
            {
                case 1:
                    myyjn_pub = OD_SB_Date.MonthString;
                    myyjn_span = OD_SB_Date.MonthSpanString;
                    break;
                case 2:
                    myyjn_pub = OD_SB_Date.SeasonString;
                    myyjn_span = OD_SB_Date.SeasonSpanString;
                    break;
                case 3:
                    myyjn_pub = OD_SB_Date.YearString;
                    myyjn_span = OD_SB_Date.YearSpanString;
                    break;
                default:
                    myyjn_pub = OD_SB_Date.MonthString;
                    break;
            }
            this.fpSpread1.ActiveSheet.Cells[2, 0].Text = myyjn_span;
            this.fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();

            OD_BB_BSY mymodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 912, myyjn_pub);
            if (mymodel != null)
            {
                if (mymodel.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                }
                else
                {
                    this.tsbFormula.Checked = false;
                } 
                // Position in this list, not LC, decides which section offset applies. The mapping
                // therefore depends on the order GetModelList returns.
                IList<OD_CW_XQY_Xjllb> mylst = BLLInstance.CreateOD_CW_XQY_Xjllb().GetModelList("BXH=" + mymodel.BXH);
                //一、经营活动产生的现金流量，起始行5
                for (int i = 0; (i <= 6 && i < mylst.Count); i++)
                {
                    if (!sv.Cells[mylst[i].LC + 5, 2].Text.Contains("--"))
                    {
                        sv.Cells[mylst[i].LC + 5, 2].Text = mylst[i].BQJE.ToString();
                    }
                    if (!sv.Cells[mylst[i].LC + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[mylst[i].LC + 5, 3].Text = mylst[i].SNJE.ToString();
                    }
                }
                //二、投资活动产生的现金流量，起始行6
                for (int i = 7; (i <= 12 && i < mylst.Count); i++)
                {
                    if (!sv.Cells[mylst[i].LC + 6, 2].Text.Contains("--"))
                    {
                        sv.Cells[mylst[i].LC + 6, 2].Text = mylst[i].BQJE.ToString();
                    }
                    if (!sv.Cells[mylst[i].LC + 6, 3].Text.Contains("--"))
                    {
                        sv.Cells[mylst[i].LC + 6, 3].Text = mylst[i].SNJE.ToString();
                    }
                }
                //三、筹资活动产生的现金流量,起始行7
                for (int i = 13; (i <= 21 && i < mylst.Count); i++)
                {
                    if (!sv.Cells[mylst[i].LC + 7, 2].Text.Contains("--"))
                    {
                        sv.Cells[mylst[i].LC + 7, 2].Text = mylst[i].BQJE.ToString();
                    }
                    if (!sv.Cells[mylst[i].LC + 7, 3].Text.Contains("--"))
                    {
                        sv.Cells[mylst[i].LC + 7, 3].Text = mylst[i].SNJE.ToString();
                    }
                }
            }
            else
            {
                // The no-record path matches the other main reports: formulas on, then LoadSQSJ.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
                this.LoadSQSJ();
            }
        }
        /// <summary>
        /// QYDM == 23 forces the year period whatever CW_YJNBZ says. Otherwise the period follows
        /// CW_YJNBZ, and its default falls back to month for both the header and the lookup key.
        /// </summary>
        private void LoadCW_Chpl(FarPoint.Win.Spread.SheetView sv)
        {
            string myyjn_pub = string.Empty;
            string myyjn_span = string.Empty;
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                myyjn_span = OD_SB_Date.YearSpanString;
                myyjn_pub = OD_SB_Date.YearString;
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        myyjn_span = OD_SB_Date.MonthSpanString;
                        myyjn_pub = OD_SB_Date.MonthString;
                        break;
                    case 2:
                        myyjn_span = OD_SB_Date.SeasonSpanString;
                        myyjn_pub = OD_SB_Date.SeasonString;
                        break;
                    case 3:
                        myyjn_span = OD_SB_Date.YearSpanString;
                        myyjn_pub = OD_SB_Date.YearString;
                        break;
                    default:
                        myyjn_span = OD_SB_Date.MonthSpanString;
                        myyjn_pub = OD_SB_Date.MonthString;
                        break;
                }
            }

            // These sheets carry the period header on row 1, one row higher than the main reports.
            // No taxpayer line is written.
            this.fpSpread1.ActiveSheet.Cells[1, 0].Text = myyjn_span;

            OD_BB_BSY mymodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumModuleType.MT_CW_FZ_Chpl, myyjn_pub);
            if (mymodel != null)
            {
                if (mymodel.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                } 
                IList<OD_CW_FZ_Chpl> mylst = BLLInstance.CreateOD_CW_FZ_Chpl().GetModelList("BXH=" + mymodel.BXH);
                // Only the first six records are written, whatever the list holds.
                for (int i = 0; i < mylst.Count && i < 6; i++)
                {
                    // The row is LC + 2. For example, LC 3 fills row 5. Columns 1 to 3 take
                    // QMZMYE, QMSJ and CE, each skipped if it already shows "--".
                    if (!sv.Cells[mylst[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[mylst[i].LC + 2, 1].Text = mylst[i].QMZMYE.ToString();
                    }
                    if (!sv.Cells[mylst[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[mylst[i].LC + 2, 2].Text = mylst[i].QMSJ.ToString();
                    }
                    if (!sv.Cells[mylst[i].LC + 2, 3].Text.Contains("--"))
                    {
                        sv.Cells[mylst[i].LC + 2, 3].Text = mylst[i].CE.ToString();
                    }
                }
            }
            else
            {
                // Unlike the main reports, a missing record only turns formulas on. LoadSQSJ is
                // not called.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Same flow as LoadCW_Chpl, including the QYDM == 23 year override, but with no cap on how
        /// many records are written.
        /// </summary>
        private void LoadCW_Dqtzpl(FarPoint.Win.Spread.SheetView sv)
        {
            string myyjn_pub  = string.Empty;
            string myyjn_span = string.Empty;
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                myyjn_span = OD_SB_Date.YearSpanString;
                myyjn_pub = OD_SB_Date.YearString;
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        myyjn_span = OD_SB_Date.MonthSpanString;
                        myyjn_pub  = OD_SB_Date.MonthString;
                        break;
                    case 2:
                        myyjn_span = OD_SB_Date.SeasonSpanString;
                        myyjn_pub  = OD_SB_Date.SeasonString;
                        break;
                    case 3:
                        myyjn_span = OD_SB_Date.YearSpanString;
                        myyjn_pub  = OD_SB_Date.YearString;
                        break;
                    default:
                        myyjn_span = OD_SB_Date.MonthSpanString;
                        myyjn_pub  = OD_SB_Date.MonthString;
                        break;
                }
            }

            this.fpSpread1.ActiveSheet.Cells[1, 0].Text = myyjn_span;

            OD_BB_BSY mymodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumModuleType.MT_CW_FZ_Dqtzpl, myyjn_pub);
            if (mymodel != null)
            {
                if (mymodel.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                } 
                IList<OD_CW_FZ_Dqtzp> mylst = BLLInstance.CreateOD_CW_FZ_Dqtzp().GetModelList("BXH=" + mymodel.BXH);
                // Every record is written at row LC + 2, with the same "--" guard on each of the
                // three columns.
                for (int i = 0; i < mylst.Count; i++)
                {
                    if (!sv.Cells[mylst[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[mylst[i].LC + 2, 1].Text = mylst[i].QMZMYE.ToString();
                    }
                    if (!sv.Cells[mylst[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[mylst[i].LC + 2, 2].Text = mylst[i].QMSJ.ToString();
                    }
                    if (!sv.Cells[mylst[i].LC + 2, 3].Text.Contains("--"))
                    {
                        sv.Cells[mylst[i].LC + 2, 3].Text = mylst[i].CE.ToString();
                    }
                }
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// Same flow as the other supplementary loaders. The three columns take YJ, LJZJ and QMZMJZ
        /// instead.
        /// </summary>
        private void LoadCW_Gdzcpl(FarPoint.Win.Spread.SheetView sv)
        {
            string myyjn_pub = string.Empty;
            string myyjn_span = string.Empty;
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                myyjn_span = OD_SB_Date.YearSpanString;
                myyjn_pub = OD_SB_Date.YearString;
            }
            else
            {
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1:
                        myyjn_span = OD_SB_Date.MonthSpanString;
                        myyjn_pub = OD_SB_Date.MonthString;
                        break;
                    case 2:
                        myyjn_span = OD_SB_Date.SeasonSpanString;
                        myyjn_pub = OD_SB_Date.SeasonString;
                        break;
                    case 3:
                        myyjn_span = OD_SB_Date.YearSpanString;
                        myyjn_pub = OD_SB_Date.YearString;
                        break;
                    default:
                        myyjn_span = OD_SB_Date.MonthSpanString;
                        myyjn_pub = OD_SB_Date.MonthString;
                        break;
                }
            }

            this.fpSpread1.ActiveSheet.Cells[1, 0].Text = myyjn_span;

            OD_BB_BSY mymodel = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumModuleType.MT_CW_FZ_Gdzcpl, myyjn_pub);
            if (mymodel != null)
            {
                if (mymodel.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                } 
                IList<OD_CW_FZ_Gdzcpl> mylst = BLLInstance.CreateOD_CW_FZ_Gdzcpl().GetModelList("BXH=" + mymodel.BXH);
                // There is no cap on the record count. Each record writes to row LC + 2, so a
                // record with LC 0 fills row 2.
                for (int i = 0; i < mylst.Count; i++)
                {
                    if (!sv.Cells[mylst[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[mylst[i].LC + 2, 1].Text = mylst[i].YJ.ToString();
                    }
                    if (!sv.Cells[mylst[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[mylst[i].LC + 2, 2].Text = mylst[i].LJZJ.ToString();
                    }
                    if (!sv.Cells[mylst[i].LC + 2, 3].Text.Contains("--"))
                    {
                        sv.Cells[mylst[i].LC + 2, 3].Text = mylst[i].QMZMJZ.ToString();
                    }
                }
            }
            else
            {
                // With no saved record the cells keep their current contents, and only the formula
                // toggle changes.
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion
    }
}
