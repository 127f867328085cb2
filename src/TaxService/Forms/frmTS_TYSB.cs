/*
 * Drives a FarPoint Spread declaration form whose sheets come from stored report definitions; the
 * detail sheet tagged 20002001 is filled, checked and saved in code. The constructor reads the
 * current month's due items to set the period text strSQ and the deadline. Shown warns when that
 * deadline has passed, builds pubXMLFileLst, lets FpSOperater lay out the sheets and then runs one
 * ActiveSheetChanged pass by hand. That pass fills the active sheet once through Load_SB_Data,
 * either from stored rows or from due items, and applies the declared lock. The 20002001 sheet has
 * five header rows, detail rows from index 5, a totals row at RowCount-3 and two footer rows, and
 * the add, delete, load, save and totals code all index rows by that layout.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;

using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;
using System.Data;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

#endregion

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 政府基金（费）申报表
    /// </summary>
    public partial class frmTS_TYSB : Form, IFormState, ITS_SB_DeclareState
    {
        #region  变量

        /// <summary>
        /// Period text built as start + "-" + end from the first due item. It keys the stored
        /// header row, the optional-table lookup, the edit gate and the lock check, and it stays
        /// empty when init_var finds no due item.
        /// </summary>
        private string strSQ = string.Empty;
        /// <summary>
        /// Period start and end as read from the first due item; after init_var only the combined
        /// strSQ is used.
        /// </summary>
        private string sq_q = string.Empty;
        private string sq_z = string.Empty;
        /// <summary>
        /// Filing deadline from SBQX of the first due item, or today's text when there is none, so
        /// an empty due list never raises the overdue prompt in Shown (equal strings do not compare
        /// as smaller).
        /// </summary>
        private string xqrq = string.Empty;
        /// <summary>
        /// Today's date as yyyyMMdd text, fixed when the form is constructed; Shown compares it
        /// with xqrq as strings.
        /// </summary>
        private string dqrq = DateTime.Now.ToString("yyyyMMdd");

        /// <summary>
        /// Set by the host through ModuleType before Load runs; in Query mode the Load handler
        /// hides the row, declare and feedback buttons.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.Declare;
        /// <summary>
        /// One entry per report definition of this form, kept in OrderNo order. FpSOperater reads
        /// and updates its load, editing and formula flags, and the export loop pairs entry i with
        /// sheet i.
        /// </summary>
        IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();

        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged. A tab click, Shown and the export loop set it,
        /// and the handler clears it, so a sheet switch made without raising it reloads nothing.
        /// </summary>
        private bool bIsClickSheet = false;

        #endregion

        #region  构造函数
        /// <summary>
        /// The controls must exist before init_var runs, and init_var queries storage, so
        /// constructing the form already reads the due items.
        /// </summary>
        public frmTS_TYSB()
        {
            InitializeComponent();
            init_var();
        }

        /// <summary>
        /// 初始化赋值：申报期期间、申报期起止日期
        /// </summary>
        public void init_var()
        {
            // Due items for this taxpayer (G3_djxh with single quotes doubled) in the current year
            // and two-digit month, limited to the two listed item codes and ZSDLFSDM '0', ordered
            // by item code.
            IList<TS_YSBXX> lst = BLLInstance.CreateTS_YSBXX().GetModelList("djxh = '" + PublicInfo.Sys_Comp.G3_djxh.ToString().Replace("'", "''") + "' and ZSXM_DM  in ('30299','39900') and  ND =" + "'" + DateTime.Now.Year.ToString() + "'" + " and YF =" + "'" + DateTime.Now.Month.ToString("00") + "' and ZSDLFSDM = '0' order by ZSXM_DM");
            // With no due item the period stays empty and the deadline is today.
            if (lst.Count == 0)
            {
                xqrq = dqrq;
                return;
            }
            // Only the first row sets the deadline and period; later due items with other periods
            // leave strSQ unchanged.
            xqrq = lst[0].SBQX.ToString();

            sq_q = lst[0].SKSSQQ.ToString();
            sq_z = lst[0].SKSSQZ.ToString();
            strSQ = sq_q + "-" + sq_z;
        }
        #endregion

        #region  接口
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }

        #endregion

        #region  操作报表

        /// <summary>
        /// Rebuilds pubXMLFileLst in place from the definitions for this UI code. Required tables
        /// start visible, and then the optional tables this taxpayer selected for period strSQ are
        /// made visible. Clearing drops every load and edit flag the entries carried, which is why
        /// tsbSelect_Click hands it a new list and keeps the old one for a cancel.
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            pubXMLFileLst.Clear();

            List<TS_BB_BXX> lst1 = new BLL.TS_BB_BXX().GetModelList((int)EnumTS_SB_UISZDM.TS_TYSB);
            lst1 = lst1.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lst1.Count; i++)
            {
                TS_XMLFileInfoEx xmlInfo = new TS_XMLFileInfoEx();

                xmlInfo.TS_BB_BXX = lst1[i];
                // Each XmlPath is resolved under the TaxService\BBBY folder beside the executable;
                // Path.Combine returns XmlPath unchanged when it is already rooted.
                xmlInfo.PathAbsolute = System.IO.Path.Combine(Application.StartupPath + @"\TaxService\BBBY", lst1[i].XmlPath);

                ////是否必填表，是为True，否为False
                xmlInfo.IsMust = lst1[i].IsMust == 1;
                ////是否显示，默认必填表显示，选填表为False
                xmlInfo.IsVisible = lst1[i].IsMust == 1;

                // Load_SB_Data refuses an entry whose IsLoadXML is still false, and it fills an
                // entry's data only while IsLoadData is false.
                xmlInfo.IsLoadXML = false;
                xmlInfo.IsLoadData = false;

                pubXMLFileLst.Add(xmlInfo);
            }

            // Selections are matched to definitions by BDH. The first match is made visible and
            // the inner search stops, and a selection with no matching definition is ignored.
            List<TS_BB_BXXSel> lst = new BLL.TS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumTS_SB_UISZDM.TS_TYSB, strSQ);
            for (int i = 0; i < lst.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (lst[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Picks the sheet whose Tag equals inBDH (the last match wins; with no match sv stays a
        /// new, empty SheetView). Then it fills that sheet at most once per list entry. It throws
        /// when the entry exists but its XML layout is marked as not loaded.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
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
                    // Formula settings are reapplied on every visit, before the already-loaded
                    // check can return.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);

                    // The flag is set before the fill, so later visits keep what the user typed
                    // instead of reloading from storage.
                    if (pubXMLFileLst[i].IsLoadData)
                        return;
                    else
                        pubXMLFileLst[i].IsLoadData = true;

                    break;
                }
            }

            // Only sheet 20002001 has a data loader; any other BDH stops after the formula step.
            if (inBDH == (int)EnumTS_SB_BDDM.C_TYSB_20002001)
            {
                LoadTYSB20002001(sv);
            }
        } 

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadTYSB20002001(SheetView sv)
        {
            // Header cells are written to the active sheet, which is sv when called from
            // ActiveSheetChanged. The taxpayer name goes to row 1 column 6 and the ID to row 1
            // column 1; the filer name and today's date go to the second-to-last row.
            fpSpread1.ActiveSheet.Cells[1, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[sv.RowCount - 2, 1].Text = PublicInfo.Sys_Comp.G3_bsrxm.ToString();
            fpSpread1.ActiveSheet.Cells[sv.RowCount - 2, 3].Text = DateTime.Now.ToString("yyyyMMdd");
            // The last row's column 3 becomes a code/name list of ID types; SaveTYSB20002001
            // stores that cell's Value as dlrdz.
            FpSOperater.SetComLstCodeNameTSDATA(sv, fpSpread1.ActiveSheet.RowCount - 1, 3, "sfzjlx");

            // A stored header row for this taxpayer, table and period decides the source. With
            // none the rows are prefilled from due items; otherwise the saved rows keyed by its
            // BXH are reloaded.
            TS_BB_BSY bisy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BDDM.C_TYSB_20002001, strSQ);
            if (bisy == null)
            {
                //未保存过，按应申报信息填充
                IList<TS_YSBXX> lst = BLLInstance.CreateTS_YSBXX().GetModelList("djxh = '" + PublicInfo.Sys_Comp.G3_djxh.ToString().Replace("'", "''") + "' and ZSXM_DM  in ('30299','39900') and  ND =" + "'" + DateTime.Now.Year.ToString() + "'" + " and YF =" + "'" + DateTime.Now.Month.ToString("00") + "' AND ZSDLFSDM = '0' order by ZSXM_DM");
                // Row 5 is filled without adding a row, so rows are added only from the second
                // item on; three items add two rows and fill indexes 5, 6 and 7.
                for (int r = 0; r < lst.Count; r++)
                {
                    if (r > 0)
                    {
                        AddLineTYSB20002001();
                    }
                    sv.Cells[r + 5, 0].Value = lst[r].ZSXM_DM.ToString();
                    sv.Cells[r + 5, 1].Value = lst[r].ZSPM_DM.ToString();
                    sv.Cells[r + 5, 2].Text = lst[r].SKSSQQ.ToString();
                    sv.Cells[r + 5, 3].Text = lst[r].SKSSQZ.ToString();
                    // The rate text for column 7 is looked up from the item's ZSPM_DM.
                    sv.Cells[r + 5, 7].Text = TS_BB_TextToCode.TS_TYSB_SL(lst[r].ZSPM_DM);
                    // Column 0 becomes the item list, and column 1 gets the sub-item list chosen
                    // for this row's item code.
                    FpSOperater.SetComLstCodeNameTSDATA(sv, r + 5, 0, "zsxm");
                    FpSOperater.SetComLstCodeNameTSDATA(sv, r + 5, 1, TS_BB_CodeToText.TS_SD_Comlst_ZSXM(lst[r].ZSXM_DM.ToString()));
                }
            }
            else
            {
                // The handler is called directly because assigning Checked its current value
                // raises no CheckedChanged.
                tsbFormula.Checked = bisy.SFGSJY == 1;
                tsbFormula_CheckedChanged(null, null);

                //明细数据，最后一条为合计行
                IList<TS_TYSB_20002001> lstDetail = BLLInstance.CreateTS_TYSB_20002001().GetModelList("BXH=" + bisy.BXH);
                // The stored list ends with the totals row, so Count-1 detail rows are rebuilt,
                // with a row added before every row except the last. Count 4 adds rows before r 0
                // and 1, which gives three detail rows at indexes 5 to 7.
                for (int r = 0; r < lstDetail.Count - 1; r++)
                {
                    if (r != lstDetail.Count - 2)
                    {
                        AddLineTYSB20002001();
                    }
                    sv.Cells[r + 5, 0].Text = lstDetail[r].zsxm.ToString();
                    sv.Cells[r + 5, 1].Text = lstDetail[r].zspm.ToString();
                    sv.Cells[r + 5, 2].Text = lstDetail[r].sqq.ToString();
                    sv.Cells[r + 5, 3].Text = lstDetail[r].sqz.ToString();
                    sv.Cells[r + 5, 4].Text = lstDetail[r].ysx.ToString();
                    sv.Cells[r + 5, 5].Text = lstDetail[r].jcx.ToString();
                    sv.Cells[r + 5, 6].Text = lstDetail[r].jsyj.ToString();
                    // Rates are stored as fractions and shown ×100, so a stored 0.03 appears as 3.
                    sv.Cells[r + 5, 7].Text = (lstDetail[r].sl * 100).ToString();
                    sv.Cells[r + 5, 8].Text = lstDetail[r].ssccs.ToString();
                    sv.Cells[r + 5, 9].Text = lstDetail[r].ynse.ToString();
                    sv.Cells[r + 5, 10].Text = lstDetail[r].jmse.ToString();
                    sv.Cells[r + 5, 11].Text = lstDetail[r].yjse.ToString();
                    sv.Cells[r + 5, 12].Text = lstDetail[r].ybse.ToString();
                    FpSOperater.SetComLstCodeNameTSDATA(sv, r + 5, 0, "zsxm");
                    FpSOperater.SetComLstCodeNameTSDATA(sv, r + 5, 1, TS_BB_CodeToText.TS_SD_Comlst_ZSXM(lstDetail[r].zsxm.ToString()));
                }

                //主表数据
                IList<TS_DSSBB_MAIN> lstMain = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + bisy.BXH);
                // The header and footer come from the first main row under the same BXH. The
                // footer cells are addressed from RowCount, so they are filled only after the
                // detail rows have been added.
                if (lstMain.Count > 0)
                {
                    sv.Cells[1, 6].Text = lstMain[0].nsrmc;
                    sv.Cells[1, 1].Text = lstMain[0].nsrsbh;
                    sv.Cells[sv.RowCount - 2, 1].Text = lstMain[0].sqr;
                    sv.Cells[sv.RowCount - 2, 6].Text = lstMain[0].slr;
                    sv.Cells[sv.RowCount - 2, 9].Text = lstMain[0].slrq;
                    sv.Cells[sv.RowCount - 2, 3].Text = lstMain[0].bz;
                    // The stored code goes back into Value, matching how SaveTYSB20002001 read
                    // this cell.
                    sv.Cells[sv.RowCount - 1, 3].Value = lstMain[0].dlrdz.ToString();
                    sv.Cells[sv.RowCount - 1, 9].Text = lstMain[0].dlrsfzh;
                }
            }

            // Whatever flag was saved, formula checking ends switched on here before DisplayBBZT
            // runs for the period.
            tsbFormula.Checked = true;
            tsbFormula_CheckedChanged(null, null);
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        /// <summary>
        /// 校验表内数据
        /// </summary>
        /// <param name="sv"></param>
        private bool Check_Data(SheetView sv)
        {
            // Commits the cell being edited so the checks read its final text.
            fpSpread1.StopCellEditing();
            // The checks apply only while formula checking is on; with it off, every sheet passes.
            if (tsbFormula.Checked)
            {
                if ((int)sv.Tag == 20002001)
                {
                    // The last row must carry an ID type in column 3 and an ID number in column 9
                    // before the detail rows are looked at.
                    if (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 3].Text == "" 
                        || fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 3].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "办理人员身份证件类型不能为空，请选择征收项目！");
                        return false;
                    }
                    if (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 9].Text == "" 
                        || fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 9].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "办理人员身份证件号码不能为空，请选择征收项目！");
                        return false;
                    }
                    // Rows 5 through RowCount-3 are checked, one row beyond the last detail row at
                    // RowCount-4. Messages give the 1-based row, so index 5 is reported as row 6.
                    for (int r = 5; r < sv.RowCount - 2; r++)
                    {
                        if (sv.Cells[r, 0].Text == "" || sv.Cells[r, 0].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (r + 1).ToString() + "行征收项目不能为空，请选择征收项目！");
                            return false;
                        }
                        if (sv.Cells[r, 1].Text == "" || sv.Cells[r, 1].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (r + 1).ToString() + "行征收品目不能为空，请选择征收品目！");
                            return false;
                        }
                        //已缴税额小于应纳税额
                        if (!(sv.Cells[r, 11].Text == "" || sv.Cells[r, 11].Text == null))
                        {
                            // Paid (column 11) may not exceed payable (column 9). Both must parse
                            // as decimals; otherwise Convert.ToDecimal throws and tsbSave_Click
                            // shows its save-error message.
                            if (Convert.ToDecimal(sv.Cells[r, 11].Text) > Convert.ToDecimal(sv.Cells[r, 9].Text))
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (r + 1).ToString() + "行本期已缴税（费）额应小于本期应纳税（费）额");
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void Save_SB_All()
        {
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveTYSB20002001(SheetView sheet)
        {
            // The sheet's Tag is its BDH, which keys the formula flag in pubXMLFileLst.
            int bdh = (int)sheet.Tag;

            // Looks up the header row for this taxpayer, table and period. When it is absent, one
            // is added and read back to obtain the BXH that keys the detail and main rows.
            TS_BB_BSY bisy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BDDM.C_TYSB_20002001, strSQ);
            if (bisy == null)
            {
                TS_BB_BSY model = new TS_BB_BSY();

                model.NSRSBH =PublicInfo.Sys_Comp.NSRSBH;
                model.BDH = (int)EnumTS_SB_BDDM.C_TYSB_20002001;
                model.SSSQ = strSQ;
                model.LRSJ = System.DateTime.Now;
                model.QSSJ = string.Empty;
                model.JZSJ = string.Empty;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);

                model.DJXH = PublicInfo.Sys_Comp.G3_djxh;
                BLLInstance.CreateTS_BB_BSY().Add(model);

                bisy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, (int)EnumTS_SB_BDDM.C_TYSB_20002001, strSQ);
            }

            if (bisy != null)
            {
                // The formula flag is refreshed on every save, not only when the header row is
                // first created.
                bisy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);

                BLLInstance.CreateTS_BB_BSY().Update(bisy);

                //主表数据
                SheetView sv_TYSB20002001_Main = fpSpread1.ActiveSheet;

                List<TS_TYSB_20002001> lst_TYSB20002001 = new List<TS_TYSB_20002001>();
                // Rows 5 through RowCount-3 are stored, so the totals row is saved as the last
                // entry; LoadTYSB20002001 relies on this when it drops the last stored row. Each
                // row's lc is its 1-based row number.
                for (int r = 5; r <= fpSpread1.ActiveSheet.RowCount - 3; r++)
                {
                    TS_TYSB_20002001 model1 = new TS_TYSB_20002001();

                    // Item and sub-item take the cell Value (the code), so a row with a null Value
                    // throws and the save reports an error. The rate text loses "%" and is divided
                    // by 100, so "3%" becomes 0.03.
                    model1 = new TS_TYSB_20002001
                    {
                        bxh = bisy.BXH,
                        lc = (r + 1),
                        zsxm = (sheet.Cells[r, 0].Value).ToString(),
                        zspm = (sheet.Cells[r, 1].Value).ToString(),
                        sqq = sheet.Cells[r, 2].Text,
                        sqz = sheet.Cells[r, 3].Text,
                        ysx = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 4].Text),
                        jcx = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 5].Text),
                        jsyj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 6].Text),
                        sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 7].Text.Replace("%", string.Empty)) / 100,
                        ssccs = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 8].Text),
                        ynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 9].Text),
                        jmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 10].Text),
                        yjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 11].Text),
                        ybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[r, 12].Text),
                    };
                    //纵向合计
                    Cumulative_20002001();
                    fpSpread1.StopCellEditing();

                    lst_TYSB20002001.Add(model1);
                }

                List<TS_DSSBB_MAIN> lst_TYSB_MAIN = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN model2 = new TS_DSSBB_MAIN();
                // One main row carries the header and footer cells, and fields this form does not
                // show are stored as empty text or 0. The period start and end come from the first
                // detail row, index 5.
                model2 = new TS_DSSBB_MAIN
                {
                    bxh = bisy.BXH,
                    lc = (int)EnumTS_SB_LCDM.One,
                    bdh = (int)EnumTS_SB_BDDM.C_TYSB_20002001,
                    glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrsbh =sheet.Cells[1, 1].Text.Trim(),
                    nsrmc = sheet.Cells[1, 6].Text.Trim(),
                    xmdm = "",
                    xmmc = "",
                    sqq = sheet.Cells[5, 2].Text.Trim(),
                    sqz = sheet.Cells[5, 3].Text.Trim(),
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
                    qccjlx = 0,
                    yslxzj = 0,
                    bsqr = "",
                    sqr = sheet.Cells[sv_TYSB20002001_Main.RowCount - 2, 1].Text.Trim(),
                    bsqrdz = "",
                    smr = "",
                    bsry = "",
                    cwfzr = "",
                    fddbr = "",
                    fddbrlxdh = "",
                    dlr = "",
                    dlrsfzh = sheet.Cells[sv_TYSB20002001_Main.RowCount - 1, 9].Text.Trim(),
                    dlrdz = (sheet.Cells[sv_TYSB20002001_Main.RowCount - 1, 3].Value).ToString(),
                    jbr = "",
                    jbrlxdh = "",
                    dlrgz = "",
                    slr = sheet.Cells[sv_TYSB20002001_Main.RowCount - 2, 6].Text.Trim(),
                    slrq = sheet.Cells[sv_TYSB20002001_Main.RowCount - 2, 9].Text.Trim(),
                    sljg = "",
                    bz = sheet.Cells[sv_TYSB20002001_Main.RowCount - 2, 3].Text.Trim(),
                };
                fpSpread1.StopCellEditing();
                
                lst_TYSB_MAIN.Add(model2);

                // Detail rows and the main row are written by two separate DeleteAddTran calls
                // keyed by the same BXH.
                BLLInstance.CreateTS_TYSB_20002001().DeleteAddTran(bisy.BXH, lst_TYSB20002001);
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(bisy.BXH, lst_TYSB_MAIN);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("通用申报（基金规费）-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }
        #endregion

        #region  窗体

        /// <summary>
        /// Query mode hides the row editing, declare and feedback buttons; Declare and Browse keep
        /// the designer layout.
        /// </summary>
        private void frmOD_TYSB_SmallQY_Load(object sender, EventArgs e)
        {
            switch (ModuleType)
            {
                //申报模式
                case EnumModuleType.Declare:
                    break;

                //查询模式
                case EnumModuleType.Query:
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;

                //浏览模式
                case EnumModuleType.Browse:
                    break;
            }

            Application.DoEvents();

            scTBSM.Panel2Collapsed = true;
            // Integer division runs first: a height of 499 gives 499/3 = 166, times 2 = 332 pixels
            // above the splitter.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            // With auto-generation off, binding fills only the designer columns, matched by their
            // DataPropertyName.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            // Feedback is hidden in every mode, after the Query case has already hidden it.
            tsbFeedback.Visible = false;

        }

        private void frmOD_TYSB_Shown(object sender, EventArgs e)
        {

            // dqrq is yyyyMMdd text, so this string comparison follows date order when xqrq has
            // the same form. A smaller deadline means overdue, and a refusal closes the form
            // before any sheet is built.
            if (string.Compare(xqrq, dqrq) < 0)
            {
                if (MessageEx.ShowAskMsg("系统提示", "该税种本期申报已逾期！是否继续申报？") != DialogResult.OK)
                {
                    this.Close();
                    return;
                }
            }
            // Definitions are loaded and the sheets built before the flag is raised and
            // ActiveSheetChanged is called by hand to fill the first active sheet.
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：" + "\r\n" + "如果需要切报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        #endregion

        #region  工具栏
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // IfCanEditMsg gates saving by sheet and period; when it refuses, nothing is checked,
            // saved or logged.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, strSQ))
            {
                return;
            }
            fpSpread1.StopCellEditing();

            try
            {
                //校验表内数据
                if (!Check_Data(fpSpread1.ActiveSheet))
                    return;

                // Only sheet 20002001 has a save routine; other sheets still get the success
                // message and have their editing flag cleared.
                if ((int)fpSpread1.ActiveSheet.Tag == 20002001)
                {
                    SaveTYSB20002001(fpSpread1.ActiveSheet);
                }

                MessageEx.ShowOkMsg("保存成功！");

                //关闭编辑标志
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);

            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }

            // The operation log runs after success and after a caught failure, but not after a
            // failed check, which returns from inside the try.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("通用申报-基金规费-保存数据");
        }
              
        /// <summary>
        /// 保存全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();

            Save_SB_All();
        }
       
        private void tsbClear_Click(object sender, EventArgs e)
        {
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, strSQ))
            {
                return;
            }
            // After confirmation the edit is committed, FpSOperater.ClearData empties the sheet,
            // and RemoveRows_20002001 trims the detail rows and refills them from due items.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                RemoveRows_20002001();
            }
            // Totals are recomputed even when the user declines to refill.
            fpSpread1_Change(null, null);
        }

        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while the editing state set by EditChange is still on; a
            // successful save clears it.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1) == true)
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            frmTS_SB_Declare frm = new frmTS_SB_Declare();
            frm.EnumTS_SB_SZ = EnumTS_SB_SZLB.TS_JJGF;
            frm.ShowDialog();

            // Only required reports that are not yet saved are listed. When check results also
            // come back, the results tab is selected last, so it is the tab shown.
            List<TS_SB_SBReport> lst1 = frm.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
            if (lst1.Count > 0)
            {
                dgvBXX.DataSource = lst1;
                tcInfo.SelectedTab = tpBXX;
            }
            if (frm.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frm.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // The lower panel opens when there is anything to show, and the instructions button is
            // checked to match.
            if (lst1.Count > 0 || frm.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            // The lock state is re-read after declaring; a red title cell then disables declare,
            // save, extract and clear.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.TS_JJGF).ToString(), strSQ);
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbExtract.Enabled = false;
                tsbClear.Enabled = false;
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

        /// <summary>
        /// 申报报表设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            //保存新加的表
            List<TS_XMLFileInfoEx> lstAddReport = new List<TS_XMLFileInfoEx>();

            // The current list is set aside, and a freshly loaded list goes to the selection
            // dialog. OK adopts the dialog's list and rebuilds the sheets; Cancel restores the old
            // list with its load and edit flags.
            frmTS_BB_SelEx frm = new frmTS_BB_SelEx(strSQ);//创建窗体对象
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.TS_TYSB;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> lstTemp = frm.pubXMLFileInfoLst;

                for (int i = 0; i < lstTemp.Count; i++)
                {
                    //显示是false，则跳过
                    if (lstTemp[i].IsVisible == false)
                        continue;

                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        //之前的表是非显示，现在显示，则为新加的表
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == lstTemp[i].TS_BB_BXX.BJC && pubXMLFileLst[i].IsVisible == false)
                        {
                            lstAddReport.Add(lstTemp[i]);
                            break;
                        }
                    }
                }

                pubXMLFileLst = lstTemp;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }
        #endregion

        #region  工具栏2
        /// <summary>
        /// 清除所有可编辑区域的数据
        /// </summary>
        private void ClearData()
        {
            // Clears every cell of the active sheet whose Tag is the text "1"; untagged cells and
            // other tags keep their content.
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
            // Moves the active cell one row and one column forward and then back, ending on the
            // cell it started from.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }
        #endregion

        #region  FarPoint
 
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            // Enter is turned into Tab, so Enter moves on to the next cell the same way Tab does.
            if (e.KeyData == Keys.Return)
            {
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// Does nothing for a null sheet or a lowered flag. Otherwise it sets up the buttons,
        /// lowers the flag, loads the sheet layout, fills the data once, loads the instructions
        /// text, applies the lock and recomputes totals, in that order.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null)
                return;
            if (!bIsClickSheet)
                return;

            // The 20002001 sheet hides the extract, row and template buttons. Other sheets show
            // extract and row buttons, and select and template buttons stay hidden on both paths.
            if ((int)fpSpread1.ActiveSheet.Tag == 20002001)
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
                tsbExtract.Visible = true;
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
                tsbSelect.Visible = false;
                tsbExcelDownload.Visible = false;
                tsbExcelImport.Visible = false;
            }

            //设置加载完毕标志
            bIsClickSheet = false;

            // The layout is loaded before Load_SB_Data fills it, and the lock check runs after the
            // data fill.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.TS_JJGF).ToString(), strSQ);
            fpSpread1_Change(null, null);
            // A red title cell is taken as the declared-lock signal; this handler disables the
            // buttons but never re-enables them.
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbExtract.Enabled = false;
                tsbClear.Enabled = false;
            }
        }

        /// <summary>
        /// Raising the flag here lets the ActiveSheetChanged that follows a tab click do its work.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            this.bIsClickSheet = true;
        }

        /// <summary>
        /// Reports FpSOperater's editing state for the loaded sheets, set by EditChange and cleared
        /// on a successful save.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            //记录报表中是否有编辑
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }
        /// <summary>
        /// 打印导出Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            //保存当前页的数据
            frmProgress ptb = new frmProgress();
            // Before export each sheet is activated with the flag raised, so it is laid out and
            // filled. Progress is i*100/count, so four sheets show 0, 25, 50 and 75.
            ptb.ProValue = 0;
            ptb.Text = "正在保存报表...";
            try
            {
                ptb.Show();
                //保存每个报表内容
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    ptb.ProValue = (i * 100) / fpSpread1.Sheets.Count;
                    // Expects sheet i and pubXMLFileLst[i] to describe the same report.
                    ptb.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        this.fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A failing sheet is logged, and the loop goes on to the next one.
                        Log.Error(ex);
                    }
                }
                //关闭进度条
                ptb.Close();
            }
            catch (Exception ex)
            {
                ptb.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }
            // Export runs only when the loop ended without an outer error, and it uses the form
            // title.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        /// <summary>
        /// Totals formulas are rebuilt on a change only while formula checking is on, and only for
        /// sheet 20002001.
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            if (tsbFormula.Checked == true)
            {
                switch ((int)fpSpread1.ActiveSheet.Tag)
                {
                    case 20002001:
                        Cumulative_20002001();
                        break;

                    default:
                        break;
                }
            }
        }

        #endregion

        #region  填报说明
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button's check state and the lower panel's visibility are toggled together so
            // they stay in step.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }
        #endregion

        #region  公式校验
        /// <summary>
        /// 公式校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Commits the current edit first; toggling Checked raises CheckedChanged, which does
            // the work.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
        }
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the flag for the active sheet's BDH, then applies it, and colours the button
            // red while checking is on.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);

            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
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

        #region   EXCEL 
        private void ExcelImport()
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "Excel 文件(*.xls)|*.xls";

            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                // Opens the chosen .xls read-only with NPOI's HSSF workbook reader and takes its
                // first sheet.
                System.IO.FileStream fileStream_Template = new System.IO.FileStream(openDialog.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                NPOI.HSSF.UserModel.HSSFWorkbook workbook = new NPOI.HSSF.UserModel.HSSFWorkbook(fileStream_Template);

                NPOI.HSSF.UserModel.HSSFSheet sheet_Template = (NPOI.HSSF.UserModel.HSSFSheet)workbook.GetSheetAt(0);
            }
        }

        /// <summary>
        /// Any exception during import is replaced by a fixed warning without details.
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

        private void ExcelDownload()
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "Excel 文件(*.xls)|*.xls";
            byte[] byteArr = System.Text.Encoding.Default.GetBytes("通用申报-下载模板");

            // The file name and dialog title depend on the active sheet's tag. Any other tag
            // throws, and tsbExcelDownload_Click shows the message text.
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 20002001:
                    saveDialog.Title = saveDialog.FileName = "通用申报-基金规费";
                    break;

                case 22001001:
                    saveDialog.Title = saveDialog.FileName = "通用申报-税费及附加";
                    break;
               
                default:
                    throw new Exception("表代号错误");
            }

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                // Writes byteArr, the fixed caption encoded with the system default code page, to
                // the chosen file, and FileMode.Create replaces an existing file.
                System.IO.FileStream fileStream_Template = new System.IO.FileStream(saveDialog.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                fileStream_Template.Write(byteArr, 0, byteArr.Length);
                fileStream_Template.Close();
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
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！" + "\r\n" + ex.Message);
            }
        }
     
        #endregion

        #region  审核结果


        /// <summary>
        /// Runs after each binding to fill the unbound columns: the name as BJC(BSM), √ for
        /// required, and √ or a red × for saved.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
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

        #endregion

        #region 全屏
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // FullScreenForm switches this form in or out of full screen and updates the button.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }
        private void frmOD_TYSB_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape toggles full screen through the same click handler, so it can also enter it.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }
        #endregion

        #region  ITS_SB_DeclareState Members

        public void UpdateSBState()
        {
        }

        #endregion

        #region   20002001
        /// <summary>
        /// 增加行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            // The edit is committed before the sheet changes shape; only sheet 20002001 can grow.
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
                return;

            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 20002001:
                    AddLineTYSB20002001();
                    break;
                default:
                    break;
            }
        }
        
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
                return;

            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 20002001:
                    fpSpread1.StopCellEditing();

                    FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;

                    // Delete needs more than 7 rows. The active row must be at index 5 or below
                    // RowCount-3. Totals are recomputed afterwards.
                    if (sv.RowCount > 7 && sv.ActiveCell.Row.Index < sv.RowCount - 3 && sv.ActiveCell.Row.Index >= 5)
                    {
                        // Removing the row moves the totals row up one place, so
                        // Cumulative_20002001 rebuilds the SUM ranges for the new RowCount.
                        sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                        Cumulative_20002001();
                    }
                    else
                    {
                        MessageEx.ShowInfoMsg("不能删除");
                    }
                    break;
                default:
                    break;
            }
        }
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            if ((int)fpSpread1.ActiveSheet.Tag == 20002001)
            { }
        }

        /// <summary>
        /// Rebuilds the four totals formulas on every sheet tagged 20002001, active or not. The SUM
        /// range covers 1-based rows 6 to RowCount-3, which are indexes 5 to RowCount-4. RowCount
        /// 10 puts the totals at index 7, summing J6:J7, and columns 9 to 12 map to J to M.
        /// </summary>
        private void Cumulative_20002001()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)EnumTS_SB_BDDM.C_TYSB_20002001)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    sv.Cells[sv.RowCount - 3, 9].Formula = "SUM(J6:J" + (sv.RowCount - 3).ToString() + ")";
                    sv.Cells[sv.RowCount - 3, 10].Formula = "SUM(K6:K" + (sv.RowCount - 3).ToString() + ")";
                    sv.Cells[sv.RowCount - 3, 11].Formula = "SUM(L6:L" + (sv.RowCount - 3).ToString() + ")";
                    sv.Cells[sv.RowCount - 3, 12].Formula = "SUM(M6:M" + (sv.RowCount - 3).ToString() + ")";
                }
            }
        }
        /// <summary>
        /// Adds one detail row to the first 20002001 sheet. The row is inserted at RowCount-4, just
        /// above the last detail row, and CopyRange copies between the two with formatting. The
        /// last detail row, now at RowCount-4, is then reset: columns 4–9, 11 and 12 become 0.00,
        /// the others become blank, and the final column is untouched because the loop stops one
        /// short.
        /// </summary>
        private void AddLineTYSB20002001()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)EnumTS_SB_BDDM.C_TYSB_20002001)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 4, 1);
                    sv.CopyRange(sv.RowCount - 4, 0, sv.RowCount - 5, 0, 1, sv.ColumnCount, false);
                    for (int c = 0; c < sv.ColumnCount - 1; c++)
                    {
                        if (!(c == 4 || c == 5 || c == 6 || c == 7 || c == 8 || c == 9 || c == 11 || c == 12))
                        {
                            sv.Cells[sv.RowCount - 4, c].Text = "";
                        }
                        else
                        {
                            sv.Cells[sv.RowCount - 4, c].Text = "0.00";
                        }
                    }
                    // Totals are rebuilt, and the return stops the search after the first matching
                    // sheet.
                    Cumulative_20002001();
                    return;
                }
            }
        }
        
        /// <summary>
        /// Shrinks the active sheet back to nine rows, leaving one detail row at index 5, then
        /// resets and refills it as LoadTYSB20002001 does. The loop's first pass removes RowCount-9
        /// rows from index 6, so 12 rows lose 3; later passes find RowCount no longer above 9.
        /// </summary>
        private void RemoveRows_20002001()
        {
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
            for (int j = 5; j <= sv.RowCount - 4; j++)
            {
                if (this.fpSpread1.ActiveSheet.RowCount > 9)
                {
                    this.fpSpread1.ActiveSheet.RemoveRows(6, this.fpSpread1.ActiveSheet.RowCount - 9);
                }
            }
            // Row 5 gets blanks in the code, sub-item and period columns and 0.00 in the amount
            // columns, with column 10 left blank.
            this.fpSpread1.ActiveSheet.Cells[5, 0].Text = "";
            this.fpSpread1.ActiveSheet.Cells[5, 1].Text = "";
            this.fpSpread1.ActiveSheet.Cells[5, 2].Text = "";
            this.fpSpread1.ActiveSheet.Cells[5, 3].Text = "";
            this.fpSpread1.ActiveSheet.Cells[5, 4].Text = "0.00";
            this.fpSpread1.ActiveSheet.Cells[5, 5].Text = "0.00";
            this.fpSpread1.ActiveSheet.Cells[5, 6].Text = "0.00";
            this.fpSpread1.ActiveSheet.Cells[5, 7].Text = "0.00";
            this.fpSpread1.ActiveSheet.Cells[5, 8].Text = "0.00";
            this.fpSpread1.ActiveSheet.Cells[5, 9].Text = "0.00";
            this.fpSpread1.ActiveSheet.Cells[5, 10].Text = "";
            this.fpSpread1.ActiveSheet.Cells[5, 11].Text = "0.00";
            this.fpSpread1.ActiveSheet.Cells[5, 12].Text = "0.00";
            // The same due-item query as init_var and LoadTYSB20002001, so a refill matches the
            // first load.
            IList<TS_YSBXX> lst = BLLInstance.CreateTS_YSBXX().GetModelList("djxh = '" + PublicInfo.Sys_Comp.G3_djxh.ToString().Replace("'", "''") + "' and ZSXM_DM  in ('30299','39900') and  ND =" + "'" + DateTime.Now.Year.ToString() + "'" + " and YF =" + "'" + DateTime.Now.Month.ToString("00") + "' AND ZSDLFSDM = '0' order by ZSXM_DM");
            if (lst.Count > 0)
            {
                for (int r = 0; r <= lst.Count - 1; r++)
                {
                    if (r > 0)
                    {
                        AddLineTYSB20002001();
                    }
                    sv.Cells[r + 5, 0].Value = lst[r].ZSXM_DM.ToString();
                    sv.Cells[r + 5, 1].Value = lst[r].ZSPM_DM.ToString();
                    sv.Cells[r + 5, 2].Text = lst[r].SKSSQQ.ToString();
                    sv.Cells[r + 5, 3].Text = lst[r].SKSSQZ.ToString();
                    sv.Cells[r + 5, 7].Text = TS_BB_TextToCode.TS_TYSB_SL(lst[r].ZSPM_DM);
                    FpSOperater.SetComLstCodeNameTSDATA(sv, r + 5, 0, "zsxm");
                    FpSOperater.SetComLstCodeNameTSDATA(sv, r + 5, 1, TS_BB_CodeToText.TS_SD_Comlst_ZSXM(lst[r].ZSXM_DM.ToString()));
                }
                // The filer name goes to column 1 of the last row, and only when there was at
                // least one due item.
                this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 1, 1].Text = PublicInfo.Sys_Comp.G3_bsrxm.ToString();
            }
        }

        #endregion

    }

}
