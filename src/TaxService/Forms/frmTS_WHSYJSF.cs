using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.Model;
using System.IO;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using NPOI.HSSF.UserModel;
using System.Linq;
using System.Collections.Generic;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_WHSYJSF : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Backing field for ModuleType. frmOD_CW_SmallQY_Load reads it to hide buttons, so callers
        /// must set ModuleType before the form loads; if they don't, it stays NetDeclare and every
        /// button stays visible.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.NetDeclare;
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }

        /// <summary>
        /// Three work buffers, each allocated in the constructor with a fixed length (100, 150 and
        /// 100 entries).
        /// </summary>
        private decimal[] lrb;//利润表
        private string[] zcfzb;//资产负债表
        private decimal[] xjllb;//现金流量表


        /// <summary>
        /// InitializeComponent has to run first because it creates the controls. init_var then sets
        /// the period fields from the company setting.
        /// </summary>
        public frmTS_WHSYJSF()
        {
            InitializeComponent();
            lrb = new decimal[100];
            zcfzb = new string[150];
            xjllb = new decimal[100];
            this.init_var();
        }

        string sq_start = "", sq_stop = "";
        bool nb = false;


        /// <summary>
        /// Picks the period bounds from CW_YJNBZ: 1 means month, 2 means season, 3 means year and
        /// also sets nb to true; any other value falls back to month. For example, CW_YJNBZ = 2
        /// sets sq_start and sq_stop to the season start and end strings and leaves nb false.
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

        IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        /// <summary>
        /// Rebuilds pubXMLFileLst in place. Code that holds a reference to the old list sees the
        /// new contents, and tsbSelect_Click relies on this when it swaps lists around.
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            pubXMLFileLst.Clear();


            // Fetches the report definitions for group 22601 and sorts them by OrderNo, so list
            // order, and with it sheet order, follows OrderNo and not the order the database
            // returns.
            List<TS_BB_BXX> lstBXX = new BLL.TS_BB_BXX().GetModelList(22601);
            lstBXX = lstBXX.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lstBXX.Count; i++)
            {
                // Each entry starts with nothing loaded. It is visible only when it is a required
                // report; the loop that follows can also make optional reports visible.
                TS_XMLFileInfoEx t1 = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = lstBXX[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", lstBXX[i].XmlPath),
                    IsMust = lstBXX[i].IsMust == 1 ? true : false,
                    IsVisible = lstBXX[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false,
                };
                pubXMLFileLst.Add(t1);
            }

            // Marks as visible the reports that this taxpayer has selected for the current month.
            // The inner loop stops at the first BDH match, so a selection that matches no
            // definition changes nothing.
            string SSSQ = TS_SB_Date.MonthString;
            var lstTS_BB_BXXSel = new BLL.TS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 22601, SSSQ);
            for (int i = 0; i < lstTS_BB_BXXSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (lstTS_BB_BXXSel[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the stored data for the report with code inBDH into its sheet, at most once per
        /// list entry. It throws when that report's XML layout has not been loaded yet, because the
        /// cell positions come from that layout.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            SheetView sv = new SheetView();
            // When several sheets share the Tag, the last one wins. When none matches, sv stays a
            // new detached SheetView.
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
                    // The formula-check state is applied every time the sheet is visited, even
                    // when its data is already loaded and the method returns early.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    else
                    {
                        // IsLoadData is set before the loader runs, so a load that throws is not
                        // tried again on the next visit to this sheet.
                        pubXMLFileLst[i].IsLoadData = true;
                        break;
                    }
                }
            }


            if (inBDH == 22601001)
            {
                LoadWHSYJSF_22601001(sv);
            }

        }

        /// <summary>
        /// Fills the sheet from the stored records for the current month. Detail records go to rows
        /// 5 onward and the last record goes to the totals row. Rows are inserted as it goes, so
        /// the sheet grows to match the number of records.
        /// </summary>
        private void LoadWHSYJSF_22601001(SheetView sv)
        {
            int i = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SSSQ = TS_SB_Date.MonthString;
            string Date = TS_SB_Date.MonthSpanString;

            // The taxpayer ID, name and date range are written first as defaults. When a header
            // record exists, it overwrites these cells further down.
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 4].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Takes two 11-character slices of MonthSpanString, starting at offsets 6 and 18. A
            // string shorter than 29 characters would make Substring throw
            // ArgumentOutOfRangeException.
            fpSpread1.ActiveSheet.Cells[2, 1].Text = Date.Substring(6, 11);
            fpSpread1.ActiveSheet.Cells[2, 4].Text = Date.Substring(18, 11);

            TS_BB_BSY tbb = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 22601001, SSSQ);
            if (tbb != null)
            {
                // The handler is called by hand because CheckedChanged fires only when the value
                // actually changes. The direct call makes sure the stored flag and the formulas
                // are applied even when the button already had this state.
                if (tbb.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                // Both lists are queried with the same BXH of the TS_BB_BSY record, which ties the
                // detail rows and the header record to this period.
                IList<TS_WHSYJSF_22601001> tArray = BLLInstance.CreateTS_WHSYJSF_22601001().GetModelList("BXH=" + tbb.BXH);
                IList<TS_DSSBB_MAIN> tzfxxb = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + tbb.BXH);

                if (tzfxxb.Count > 0)
                {
                    sv.Cells[1, 4].Text = tzfxxb[0].nsrmc;
                    sv.Cells[1, 1].Text = tzfxxb[0].nsrsbh;
                    // The signature row is the last row; applicant, remarks, receiver and
                    // receiving date sit in columns 1, 3, 5 and 6.
                    sv.Cells[sv.RowCount - 1, 1].Text = tzfxxb[0].sqr;
                    sv.Cells[sv.RowCount - 1, 5].Text = tzfxxb[0].slr;
                    sv.Cells[sv.RowCount - 1, 6].Text = tzfxxb[0].slrq;
                    sv.Cells[sv.RowCount - 1, 3].Text = tzfxxb[0].bz;
                    sv.Cells[2, 1].Text = tzfxxb[0].sqq;
                    sv.Cells[2, 4].Text = tzfxxb[0].sqz;
                }
                if (tArray.Count > 0)
                {
                    // Every record except the last is a detail row. A row is added after each one
                    // but the final detail record. For example, four records give three detail
                    // rows (5, 6, 7) and two AddLine calls; the fourth record goes to the totals
                    // row.
                    for (int j = 0; j <= tArray.Count - 2; j++)
                    {
                        sv.Cells[j + 5, 0].Text = tArray[j].zspm.ToString();
                        sv.Cells[j + 5, 1].Text = tArray[j].jsyj.ToString();
                        // The rate is stored as a fraction and shown as a percentage: a stored
                        // 0.03 is displayed as 3.
                        sv.Cells[j + 5, 2].Text = (tArray[j].sl * 100).ToString();
                        sv.Cells[j + 5, 3].Text = tArray[j].ynse.ToString();
                        sv.Cells[j + 5, 4].Text = tArray[j].jmse.ToString();
                        sv.Cells[j + 5, 5].Text = tArray[j].yjse.ToString();
                        sv.Cells[j + 5, 6].Text = tArray[j].ybse.ToString();

                        if (j != tArray.Count - 2)
                        {
                            AddLine_WHSYJSF_22601001();
                        }
                    }
                    sv.Cells[sv.RowCount - 2, 3].Text = tArray[tArray.Count - 1].ynse.ToString();
                    sv.Cells[sv.RowCount - 2, 4].Text = tArray[tArray.Count - 1].jmse.ToString();
                    sv.Cells[sv.RowCount - 2, 5].Text = tArray[tArray.Count - 1].yjse.ToString();
                    sv.Cells[sv.RowCount - 2, 6].Text = tArray[tArray.Count - 1].ybse.ToString();


                }
                // Adding rows moves the totals row, so its SUM formulas are rebuilt here to cover
                // the new detail range.
                Cumulative_20302002();
            }
            else
            {

            }

            // Runs whether or not a saved record exists, so the report status display is always
            // refreshed for this month.
            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);
        }

        /// <summary>
        /// Validates the detail rows only when formula checking is on and the sheet is tagged
        /// 22601001. Every other sheet, and every sheet with checking off, passes at once.
        /// </summary>
        private bool Check_Data(SheetView sv)
        {
            // Commits the cell being edited; without this its new value would not yet be in Text.
            fpSpread1.StopCellEditing();
            if (tsbFormula.Checked)
            {
                if ((int)sv.Tag == 22601001)
                {
                    // Checks rows 5 to RowCount-3, which are only the detail rows. It stops at the
                    // first empty cell, and the message gives the row number counted from 1 (i +
                    // 1).
                    for (int i = 5; i < sv.RowCount - 2; i++)
                    {
                        if (sv.Cells[i, 0].Text == "" || sv.Cells[i, 0].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行征收品目不能为空，请选择征收品目！");
                            return false;
                        }
                        if (sv.Cells[i, 1].Text == "" || sv.Cells[i, 1].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行计税依据不能为空，请选择计税依据！");
                            return false;
                        }
                        if (sv.Cells[i, 2].Text == "" || sv.Cells[i, 2].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行费率不能为空，请选择费率！");
                            return false;
                        }
                        if (sv.Cells[i, 3].Text == "" || sv.Cells[i, 3].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行本期应纳费额不能为空，请选择本期应纳费额！");
                            return false;
                        }
                        if (sv.Cells[i, 4].Text == "" || sv.Cells[i, 4].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行减免费额不能为空，请选择减免费额！");
                            return false;
                        }
                        if (sv.Cells[i, 5].Text == "" || sv.Cells[i, 5].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行已缴费额不能为空，请选择已缴费额！");
                            return false;
                        }
                        if (sv.Cells[i, 6].Text == "" || sv.Cells[i, 6].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行本期应补（退）费额不能为空，请选择本期应补（退）费额！");
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Saves the sheet for the current month. It finds or creates the TS_BB_BSY record that
        /// provides BXH, then hands over the header record and the row records, each keyed by that
        /// BXH. tsbSave_Click passes the active sheet, so sheet and sv are the same sheet here.
        /// </summary>
        private void SaveWHSYJSF_22601001(SheetView sheet)
        {
            int tbdh = (int)sheet.Tag;
            int i = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SSSQ = TS_SB_Date.MonthString;//月报

            SheetView sv = fpSpread1.ActiveSheet;
            TS_BB_BSY tbbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 22601001, SSSQ);

            // When no period record exists yet, one is added and then read back, because the BXH
            // it is given is needed as the key for the records below.
            if (tbbsy == null)
            {
                TS_BB_BSY tbbsyadd = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                    BDH = 22601001,
                    SSSQ = SSSQ,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tbdh)
                };
                BLLInstance.CreateTS_BB_BSY().Add(tbbsyadd);

                tbbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 22601001, SSSQ);
            }

            if (tbbsy != null)
            {
                // The formula-check flag for this report is stored on every save, so the next load
                // restores the same checking state.
                tbbsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, tbdh); ;
                BLLInstance.CreateTS_BB_BSY().Update(tbbsy);


                //TS_DSSBB_MAIN
                List<TS_DSSBB_MAIN> tzfxxbLst = new List<TS_DSSBB_MAIN>();

                TS_DSSBB_MAIN tzfxxb = new TS_DSSBB_MAIN();
                // Only the taxpayer ID and name, the signature-row fields and the period are taken
                // from the sheet. Both sqq and sqz are set to the month string, and every other
                // field is blank or zero.
                tzfxxb = new TS_DSSBB_MAIN()
                {
                    bxh = tbbsy.BXH,
                    lc = 1,
                    bdh = 22601001,
                    glbm = "",
                    nsrsbh = sheet.Cells[1, 1].Text.Trim(),
                    nsrmc = sheet.Cells[1, 4].Text.Trim(),
                    xmdm = "",
                    xmmc = "",
                    sqq = SSSQ,
                    sqz = SSSQ,
                    tbrq = System.DateTime.Now.ToString("yyyyMMdd"),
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
                    qccjlx = 0,
                    yslxzj = 0,
                    bsqr = "",
                    sqr = sheet.Cells[sv.RowCount - 1, 1].Text.Trim(),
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
                    slr = sheet.Cells[sv.RowCount - 1, 5].Text.Trim(),
                    slrq = sheet.Cells[sv.RowCount - 1, 6].Text.Trim(),
                    sljg = "",
                    bz = sheet.Cells[sv.RowCount - 1, 3].Text.Trim(),
                };
                fpSpread1.StopCellEditing();

                tzfxxbLst.Add(tzfxxb);
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(tbbsy.BXH, tzfxxbLst);



                List<TS_WHSYJSF_22601001> tArray = new List<TS_WHSYJSF_22601001>();

                // Walks the detail rows and the totals row, from 5 to RowCount-2. lc is the row
                // number counted from 1, so row 5 is stored as lc 6.
                for (int j = 5; j <= sheet.RowCount - 2; j++)
                {
                    TS_WHSYJSF_22601001 tbbbody = new TS_WHSYJSF_22601001();
                    // Detail rows take all seven columns. The rate cell has any "%" removed and is
                    // divided by 100: "3%" becomes 3 and is stored as 0.03.
                    if (j <= fpSpread1.ActiveSheet.RowCount - 3)
                    {
                        tbbbody = new TS_WHSYJSF_22601001()
                        {
                            bxh = tbbsy.BXH,
                            lc = j + 1,
                            zspm = sheet.Cells[j, 0].Text,
                            jsyj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 1].Text),
                            sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 2].Text.Replace("%", string.Empty)) / 100,
                            ynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 3].Text),
                            jmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 4].Text),
                            yjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 5].Text),
                            ybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 6].Text),

                        };
                    }
                    // The totals row, RowCount-2, has no item or base. It stores only the four
                    // summed amounts, with jsyj and sl set to 0.
                    if (j <= fpSpread1.ActiveSheet.RowCount - 2 && j > fpSpread1.ActiveSheet.RowCount - 3)
                    {
                        tbbbody = new TS_WHSYJSF_22601001()
                        {
                            bxh = tbbsy.BXH,
                            lc = j + 1,
                            jsyj = 0,
                            sl = 0,
                            ynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 3].Text),
                            jmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 4].Text),
                            yjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 5].Text),
                            ybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 6].Text),

                        };
                    }
                    fpSpread1.StopCellEditing();
                    tArray.Add(tbbbody);
                }

                BLLInstance.CreateTS_WHSYJSF_22601001().DeleteAddTran(tbbsy.BXH, tArray);
            }

            new Common.Public.PublicInfo().AddOprLog("文化事业建设费-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, SSSQ);

        }
        #region 界面事件
        /// <summary>
        /// Sets up the UI before the data loads. Quick declaration mode hides editing and
        /// declaring, and the feedback button is hidden in every mode.
        /// </summary>
        private void frmOD_CW_SmallQY_Load(object sender, EventArgs e)
        {
            EnumModuleType lxType = this.ModuleType;
            switch (lxType)
            {
                case EnumModuleType.QuickNetDeclare:
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;

            }
            Application.DoEvents();
            this.scTBSM.Panel2Collapsed = true;//最开始不展开
            // Uses integer arithmetic, so the splitter ends up at about two thirds of the height:
            // a height of 499 gives 499/3 = 166, then 166*2 = 332.
            this.scTBSM.SplitterDistance = this.scTBSM.Height / 3 * 2;
            // Both grids show only their designer columns. dgvBXX_DataBindingComplete fills the
            // columns that have no data property.
            this.dgvBXX.AutoGenerateColumns = false;//不自动生成列，使用显示指定绑定列
            this.dgvSHJG.AutoGenerateColumns = false;

            //反馈按钮隐藏
            this.tsbFeedback.Visible = false;
        }

        /// <summary>
        /// Builds the report list and the sheets, then sets bIsClickSheet so that the following
        /// call to fpSpread1_ActiveSheetChanged actually loads the first active sheet instead of
        /// returning at once.
        /// </summary>
        private void frmOD_CW_XQY_Shown(object sender, EventArgs e)
        {
            //1 选择表。
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            //2 显示SpreadSheet表。
            this.bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            // When QYDM equals 22, the user is reminded where the report category is changed.
            if(PublicInfo.Sys_Comp.QYDM==22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        /// <summary>
        /// Validates, then saves when the active sheet is tagged 22601001. The success message is
        /// shown and the editing flag cleared only when nothing threw; an exception is logged and
        /// reported. The operation log entry is added in both cases.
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

                if ((int)fpSpread1.ActiveSheet.Tag == 22601001)
                {
                    SaveWHSYJSF_22601001(fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }

            new Common.Public.PublicInfo().AddOprLog("文化事业建设费-保存数据");
        }

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }


        /// <summary>
        /// Clears the active sheet's input after the period lock check and a confirmation. The
        /// period string follows CW_YJNBZ the same way as in init_var.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string SSSQ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, SSSQ))
            {
                return;
            }

            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
            // Rebuilds the total formulas even when the user cancels, so the totals row is always
            // current afterwards.
            fpSpread1_Change(null, null);
            if ((int)fpSpread1.ActiveSheet.Tag == 22001001)
            {
            }
        }

        /// <summary>
        /// Declaration is refused while any sheet has unsaved edits. After the declare dialog
        /// closes, the lower panel shows required reports that are still unsaved and the check
        /// results.
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            frmTS_SB_Declare frm = new frmTS_SB_Declare();
            frm.EnumTS_SB_SZ = EnumTS_SB_SZLB.GRSDS;
            frm.ShowDialog();
            List<TS_SB_SBReport> lstMustSave = frm.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
            if (lstMustSave.Count > 0)
            {
                dgvBXX.DataSource = lstMustSave;
                tcInfo.SelectedTab = tpBXX;
            }
            // This runs after the required-report check, so when both lists have rows the results
            // tab ends up selected.
            if (frm.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frm.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            if (lstMustSave.Count > 0 || frm.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            // Locks the sheets for the declared period; month, season or year follows CW_YJNBZ,
            // with month as the fallback.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_ModuleCol.QY_AYLRBBSPK).ToString(), TS_SB_Date.MonthString);
                    break;

                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_ModuleCol.QY_AYLRBBSPK).ToString(), TS_SB_Date.SeasonString);
                    break;

                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_ModuleCol.QY_AYLRBBSPK).ToString(), TS_SB_Date.YearString);
                    break;

                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_ModuleCol.QY_AYLRBBSPK).ToString(), TS_SB_Date.MonthString);
                    break;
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
        /// Lets the user change which reports are shown. A fresh list is built and handed to the
        /// selection dialog. On OK, the list the dialog returns replaces pubXMLFileLst and the
        /// sheets are rebuilt; on cancel, the previous list is put back unchanged.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> pubXMLFileLst_Add = new List<TS_XMLFileInfoEx>();
            string SSSQ = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }
            frmTS_BB_SelEx frmBBSel = new frmTS_BB_SelEx(SSSQ);


            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // A new list object is assigned before LoadTS_XMLFileInfo runs, so the Clear inside
            // that method does not empty the old list that oldPubFileLst still holds.
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frmBBSel.pubXMLFileInfoLst = pubXMLFileLst;
            frmBBSel.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.QY_AYLRBBSPK;
            if (frmBBSel.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> pubXMLFileLst_r = frmBBSel.pubXMLFileInfoLst;//选择后
                for (int i = 0; i < pubXMLFileLst_r.Count; i++)
                {
                    if (!pubXMLFileLst_r[i].IsVisible)
                    {
                        continue;
                    }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == pubXMLFileLst_r[i].TS_BB_BXX.BJC && !pubXMLFileLst[i].IsVisible)
                        {
                            pubXMLFileLst_Add.Add(pubXMLFileLst_r[i]);//需要增加的
                            break;
                        }
                    }
                }

                pubXMLFileLst = pubXMLFileLst_r;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// Blanks every cell of the active sheet whose Tag is "1" and leaves all other cells
        /// untouched.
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
            // Moves the active cell one row and one column forward and then back again, so it ends
            // on the cell where it started.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }
        /// <summary>
        /// 实现回车跳到另一个单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// Gates fpSpread1_ActiveSheetChanged: it does its work only after a tab click, or after
        /// the flag is set in code as in the Shown handler and the export loop. All other sheet
        /// changes are ignored.
        /// </summary>
        private bool bIsClickSheet = false;
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Only the 22601001 sheet offers adding and deleting rows; every other sheet offers
            // the extract button instead.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 22601001)//是否要提取
            {
                tsbExtract.Visible = false;
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            else
            {
                tsbExtract.Visible = true;
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }

            // The flag is cleared before loading, so any sheet change raised while the layout and
            // data load returns at the check above instead of reloading.
            bIsClickSheet = false;
            // The order matters: the layout comes first, because Load_SB_Data throws when the XML
            // is not loaded. Then come the data, the fill-in instructions, the period lock and the
            // total formulas.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);//2加载数据，展示。
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            int i = PublicInfo.Sys_Comp.CW_YJNBZ;
            string SSSQ = string.Empty;
            switch (i)
            {
                case 1:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
                case 2:
                    SSSQ = TS_SB_Date.SeasonString;
                    break;
                case 3:
                    SSSQ = TS_SB_Date.YearString;
                    break;
                default:
                    SSSQ = TS_SB_Date.MonthString;
                    break;
            }

            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_ModuleCol.QY_AYLRBBSPK).ToString(), SSSQ);

            fpSpread1_Change(null, null);

        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        /// <summary>
        /// Reports whether any sheet in the list has edits that are not yet saved; FpSOperater
        /// decides this from the editing flags.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// Any keystroke in a cell editor marks the active sheet's report as edited. The flag is
        /// cleared again only by a successful save.
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// Visits every sheet so its layout and data are loaded before everything is exported to
        /// Excel under the form title. A sheet that fails to load is logged and skipped. Each
        /// sheet's name comes from the list entry with the same index as the sheet.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            Common.Utility.frmProgress frmProgress = new Common.Utility.frmProgress()
            {
                ProValue = 0,
                Text = "正在保存报表...",
            };
            try
            {
                frmProgress.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Uses integer division: with 3 sheets the progress reads 0, 33 and 66.
                    frmProgress.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmProgress.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // This mimics a tab click so that the sheet change that follows is not
                        // ignored because of bIsClickSheet.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        continue;
                    }
                }
                frmProgress.Close();
            }
            catch (Exception ex)
            {
                frmProgress.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        /// <summary>
        /// Also called with null arguments after clearing, loading and sheet changes. The total
        /// formulas are rebuilt only while formula checking is on.
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            #region
            if (tsbFormula.Checked)//公式校验
            {

                if ((int)fpSpread1.ActiveSheet.Tag == 22601001)
                {
                    Cumulative_20302002();
                }
            }
            #endregion
        }

        /// <summary>
        /// The checked state of the instructions button mirrors whether the lower panel is open;
        /// tsbDeclare_Click opens the panel and sets the same state.
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }
        #endregion
        /// <summary>
        /// Changing Checked fires tsbFormula_CheckedChanged, which stores and applies the new
        /// state. Committing the cell edit first lets the change apply to the committed value.
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
        }

        /// <summary>
        /// Stores the flag for the active report, turns its sheet formulas on or off to match, and
        /// shows the button in red while checking is on.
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
        #region 导入Excel方法
        /// <summary>
        /// 导入Excel方法
        /// </summary>
        private void ExcelImport()
        {
            //1选择需要导入的表类型
            OpenFileDialog openDialog = new OpenFileDialog();
            // HSSF reads only the binary .xls format, so the dialog offers only that extension.
            openDialog.Filter = "Excel 文件(*.xls)|*.xls";
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                //2导入数据
                FileStream fs = new FileStream(openDialog.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook wk = new HSSFWorkbook(fs);
                HSSFSheet sheet = (HSSFSheet)wk.GetSheetAt(0);

            }
        }
        #endregion 导入Excel方法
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

        #region 下载Excel模板方法
        /// <summary>
        /// 下载Excel模板方法
        /// </summary>
        private void ExcelDownload()
        {
            //1选择需要下载的路径
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "Excel 文件(*.xls)|*.xls";
            byte[] bytes = System.Text.Encoding.Default.GetBytes("财务报表-保险类-下载模板");
            int tbdh = (int)fpSpread1.ActiveSheet.Tag;
            throw new Exception("表代号错误");
        }
        #endregion 下载Excel模板方法

        /// <summary>
        /// Any exception's message is added to the warning shown to the user.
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

        /// <summary>
        /// Fills the columns that have no data property: the report name becomes "BJC(BSM)", the
        /// required column shows "√" or stays blank, and the saved column shows "√" or a red "×".
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                TS_SB_SBReport tSBReport = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", tSBReport.TS_BB_BXX.BJC, tSBReport.TS_BB_BXX.BSM);
                if (tSBReport.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (tSBReport.IsSaved)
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

        /// <summary>
        /// Escape toggles full screen the same way as the toolbar button.
        /// </summary>
        private void frmOD_CW_XQY_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }

        #region ITS_SBFormState 成员
        /// <summary>
        /// Re-applies the declaration lock for the current period when the declaration state
        /// changes elsewhere; the period choice is the same as in tsbDeclare_Click.
        /// </summary>
        public void UpdateSBState()
        {
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_ModuleCol.QY_AYLRBBSPK).ToString(), TS_SB_Date.MonthString);
                    break;

                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_ModuleCol.QY_AYLRBBSPK).ToString(), TS_SB_Date.SeasonString);
                    break;

                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_ModuleCol.QY_AYLRBBSPK).ToString(), TS_SB_Date.YearString);
                    break;

                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_ModuleCol.QY_AYLRBBSPK).ToString(), TS_SB_Date.MonthString);
                    break;
            }
        }

        #endregion

        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            // Whatever the active sheet, AddLine_WHSYJSF_22601001 looks up the 22601001 sheet by
            // its Tag and adds the row there.
            if ((int)fpSpread1.ActiveSheet.Tag == 22601001)
            {
            }
            AddLine_WHSYJSF_22601001();//增加行

        }

        /// <summary>
        /// Adds a detail row at the bottom of the detail block of the first sheet tagged 22601001,
        /// keeping the cell formats, and then rebuilds the totals.
        /// </summary>
        private void AddLine_WHSYJSF_22601001()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 22601001)
                {
                    SheetView sheet = fpSpread1.Sheets[i];
                    // Inserts a row above the last detail row. For a sheet of 8 rows the new row
                    // becomes row 5, and the old detail, totals and signature rows move down to 6,
                    // 7 and 8.
                    sheet.AddRows(sheet.RowCount - 3, 1);
                    // Copies the moved last detail row, with its cell settings and not just its
                    // data, into the inserted row. Then every column except the last is blanked in
                    // the bottom detail row, so existing values stay above it and the new empty
                    // line is at the bottom.
                    sheet.CopyRange(sheet.RowCount - 3, 0, sheet.RowCount - 4, 0, 1, sheet.ColumnCount, false);
                    for (int j = 0; j < sheet.ColumnCount - 1; j++)
                    {
                        sheet.Cells[sheet.RowCount - 3, j].Text = "";
                    }
                    Cumulative_20302002();
                    return;
                }
            }
        }

        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
        }

        /// <summary>
        /// Deletes the detail row that holds the active cell. Eight rows means five header rows,
        /// one detail row, the totals row and the signature row, so requiring more than 8 always
        /// leaves at least one detail row; the row limits keep the header, totals and signature
        /// rows.
        /// </summary>
        private void tsbDeleteLine_Click_1(object sender, EventArgs e)
        {
            if ((int)fpSpread1.ActiveSheet.Tag == 22601001)
            {
                fpSpread1.StopCellEditing();
                SheetView sheet = fpSpread1.ActiveSheet;
                if (sheet.RowCount > 8 && sheet.ActiveCell.Row.Index < sheet.RowCount - 2 && sheet.ActiveCell.Row.Index >= 5)
                {
                    sheet.RemoveRows(sheet.ActiveCell.Row.Index, 1);
                    Cumulative_20302002();
                }
                else
                {
                    MessageEx.ShowInfoMsg("不能删除");
                }
            }
        }

        /// <summary>
        /// Rewrites the four SUM formulas in the totals row after rows are added or removed. The
        /// formulas use A1-style row numbers that count from 1, so "D5" is row index 4 and the end
        /// row "RowCount-2" is index RowCount-3, the last detail row. With 9 rows, for example, the
        /// totals row at index 7 gets SUM(D5:D7).
        /// </summary>
        private void Cumulative_20302002()  //累计
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {

                if ((int)fpSpread1.Sheets[i].Tag == 22601001)
                {
                    SheetView sheet = fpSpread1.Sheets[i];
                    sheet.Cells[sheet.RowCount - 2, 3].Formula = "SUM(D5:D" + (sheet.RowCount - 2).ToString() + ")";
                    sheet.Cells[sheet.RowCount - 2, 4].Formula = "SUM(E5:E" + (sheet.RowCount - 2).ToString() + ")";
                    sheet.Cells[sheet.RowCount - 2, 5].Formula = "SUM(F5:F" + (sheet.RowCount - 2).ToString() + ")";
                    sheet.Cells[sheet.RowCount - 2, 6].Formula = "SUM(G5:G" + (sheet.RowCount - 2).ToString() + ")";
                }
            }
        }
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {

        }

        private void fpSpread1_CellClick_1(object sender, CellClickEventArgs e)
        {

        }

        private void fpSpread1_CellClick_2(object sender, CellClickEventArgs e)
        {
            // 征收品目 of a line: picked from the code list, the cell keeps the code
            SheetView sv = fpSpread1.ActiveSheet;
            // The picker opens only for column 0 of a detail row that is not locked, so the
            // header, totals and signature rows, and sheets locked after declaration, are never
            // changed here.
            if ((int)sv.Tag == 22601001 && e.Column == 0 && e.Row >= 5 && e.Row <= sv.RowCount - 3 && !sv.Cells[e.Row, 0].Locked)
            {
                frmTS_BB_ComLst_Only cd = new frmTS_BB_ComLst_Only("zspm_whsyjsf_xl");
                cd.Owner = this;
                // The cell is changed only when the dialog returns OK; cancelling leaves the
                // current value.
                if (cd.ShowDialog() == DialogResult.OK)
                    sv.Cells[e.Row, 0].Value = cd.CodeName.Code.Trim();
            }
        }



    }
}
