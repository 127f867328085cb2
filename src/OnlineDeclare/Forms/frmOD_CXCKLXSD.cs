/*
 * Runs one report form whose spreadsheet sheets are identified by an integer Tag. Sheet 181 has
 * its own load, check, formula and save code, while the branches for other tags (840, 941–944,
 * 8002–8021) add and delete rows, open code pickers, import Excel and pull figures across sheets.
 * When the form is shown, LoadOD_XMLFileInfo builds _pubXMLFileLst from the report definitions and
 * earlier selections, and FpSOperater builds the sheets from that list.
 * fpSpread1_ActiveSheetChanged, gated by bIsClickSheet, sets the toolbar and calls Load_SB_Data,
 * which reads a sheet's stored rows only on its first activation. Edits mark a sheet as editing,
 * saving clears the mark, and declaring refuses while any mark remains. The load, save, declare,
 * export and formula handlers all share the flags in _pubXMLFileLst.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using NPOI.HSSF.UserModel;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;

using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 个人所得税纳税申报系统（企业代扣代缴客户端）储蓄存款利息所得
    /// </summary>
    public partial class frmOD_CXCKLXSD : Form
    {
        /// <summary>
        /// Backing field for CXCKLXSD_SLBZ. fpSpread1_Change writes the trimmed text of cell (2,1)
        /// here, or "0.1" when that cell is empty. LoadOD_CXCKLXSD_KJGRSDSBGBWithSLBZ reads it back
        /// as the rate filter for its query.
        /// </summary>
        private string CXCKLXSDslbz;
        #region 全局变量
        /// <summary>
        /// 表类型
        /// </summary>
        private EnumModuleType _pubModuleType;

        /// <summary>
        /// 本窗体使用的XML文件列表
        /// </summary>
        public static IList<OD_XMLFileInfoEx> XMLList;

        /// <summary>
        /// 本窗体使用的XML文件列表
        /// </summary>
        private IList<OD_XMLFileInfoEx> _pubXMLFileLst = new List<OD_XMLFileInfoEx>();

        /// <summary>
        /// 标记是否是点击标签页切换表单，用于避免重复调用ActiveSheetChanged事件
        /// </summary>
        private bool bIsClickSheet = false;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmOD_CXCKLXSD()
        {
            // Only builds the controls and wires their events. No report list or data exists until
            // frmOD_CXCKLXSD_Shown runs, so no handler that reads _pubXMLFileLst or sheet Tags
            // should run before then.
            InitializeComponent();
        }
        #endregion

        #region 公共方法

        #region 日期函数
        /// <summary>
        /// 获取当期申报期
        /// </summary>
        /// <returns></returns>
        private string GetSq()
        {
            // The current period string is the SSSQ key for every OD_BB_BSY lookup and insert in
            // this form, so loading and saving stay on the same record only while OD_SB_Date gives
            // the same value.
            return OD_SB_Date.MonthString;
        }

        /// <summary>
        /// 获取当期所属期起
        /// </summary>
        /// <returns></returns>
        private string GetSqL()
        {
            // Read only by SaveSQSJ; a different member of OD_SB_Date from the one GetSq uses.
            return OD_SB_Date.MonthStringL;
        }

        /// <summary>
        /// 获取当期所属期止
        /// </summary>
        /// <returns></returns>
        private string GetSqP()
        {
            // Read only by SaveLJ.
            return OD_SB_Date.MonthStringP;
        }

        /// <summary>
        /// 获取上期申报期
        /// </summary>
        /// <returns></returns>
        private string GetSqLast()
        {
            return OD_SB_Date.MonthStringLast;
        }

        /// <summary>
        /// 获取申报期跨度
        /// </summary>
        /// <returns></returns>
        private string GetSpanString()
        {
            return OD_SB_Date.MonthSpanString;
        }
        #endregion
        
        #region Public
        /// <summary>
        /// 储蓄存款利息所得扣缴个人所得税报告表 税率
        /// </summary>
        public string CXCKLXSD_SLBZ
        {
            get { return CXCKLXSDslbz; }
            set { CXCKLXSDslbz = value; }
        }
        /// <summary>
        /// 表类型
        /// </summary>
        public EnumModuleType ModuleType
        {
            // frmOD_CXCKLXSD_Load reads this to choose which toolbar buttons to hide, so the
            // caller has to set it before the form is loaded. Setting it later has no effect on
            // the buttons already hidden.
            get { return _pubModuleType; }
            set { _pubModuleType = value; }
        }
        #endregion
        #endregion

        #region 窗体初始化
        /// <summary>
        /// 加载XML列表
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Clearing first lets both callers run this more than once: frmOD_CXCKLXSD_Shown and
            // tsbSelect_Click, which has just put a new empty list here. Without it, definitions
            // would be appended twice.
            _pubXMLFileLst.Clear();
            // The same 18 is passed to the selection query further down. The two lists are matched
            // by BDH, so both calls must keep the same argument.
            List<OD_BB_BXX> lstOD_BB_BXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(18);
            // Entries are sorted by OrderNo. Save_SB_All and tsbExport_Click label sheet i with
            // _pubXMLFileLst[i], which gives the right name only while sheet order and list order
            // agree.
            lstOD_BB_BXX = lstOD_BB_BXX.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lstOD_BB_BXX.Count; i++)
            {
                // A definition with IsMust equal to 1 starts as mandatory and visible; any other
                // value starts hidden. Both load flags start false, so Load_SB_Data fetches stored
                // data on the first activation of each sheet. PathAbsolute joins the startup
                // folder with OnlineDeclare\BBBY and the definition's XmlPath.
                OD_XMLFileInfoEx fileInfo = new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX = lstOD_BB_BXX[i],
                    PathAbsolute = Path.Combine(System.Windows.Forms.Application.StartupPath + "\\OnlineDeclare\\BBBY", lstOD_BB_BXX[i].XmlPath),
                    IsMust = lstOD_BB_BXX[i].IsMust == 1 ? true : false,
                    IsVisible = lstOD_BB_BXX[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false,
                };
                _pubXMLFileLst.Add(fileInfo);
            }
            string inSQ = GetSq();
            // Reports chosen earlier by this taxpayer for the same period and argument 18. Each
            // one that matches a definition by BDH is made visible even if it is not mandatory. A
            // selection with no matching definition is ignored.
            List<OD_BB_BXXSel> lstOD_BB_BXXSel = BLLFactory.BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 18, inSQ);
            for (int i = 0; i < lstOD_BB_BXXSel.Count; i++)
            {
                for (int j = 0; j < _pubXMLFileLst.Count; j++)
                {
                    // Stops at the first entry with the same BDH, so if two definitions share a
                    // BDH only the first is made visible.
                    if (lstOD_BB_BXXSel[i].BDH == _pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        _pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Gives "Y" when some entry in _pubXMLFileLst has this BDH and is visible. It gives "N"
        /// when no entry has it or none that do is visible. tsbExtract_Click uses it to skip source
        /// reports the user has not selected.
        /// </summary>
        private string IFCZ(int bdh)
        {
            string result = "N";
            for (int i = 0; i < _pubXMLFileLst.Count; i++)
            {
                if (bdh == _pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (_pubXMLFileLst[i].IsVisible)
                    {
                        result = "Y";
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 默认加载数据
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {
            // A detached placeholder sheet. If no sheet carries the requested Tag, the loader
            // below writes into this object and the grid shows nothing.
            FarPoint.Win.Spread.SheetView dataSheetView = new FarPoint.Win.Spread.SheetView();
            #region 报表加载，直接通过Tag标签获取
            // Every sheet's Tag is unboxed as int, so a sheet whose Tag is not a boxed int throws
            // here. When more than one sheet matches, the last one wins.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    dataSheetView = fpSpread1.Sheets[i];
                }
            }
            #endregion

            #region 是否加载XML
            for (int i = 0; i < _pubXMLFileLst.Count; i++)
            {
                if (_pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // A report whose XML has not been loaded makes the whole activation fail.
                    // fpSpread1_ActiveSheetChanged does not catch this. Save_SB_All and
                    // tsbExport_Click catch it, log it and move on.
                    if (!_pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            #endregion

            #region 想开了也没有多少表，就先用着吧
            for (int i = 0; i < _pubXMLFileLst.Count; i++)
            {
                if (_pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // Formula settings are applied on every activation, before the IsLoadData
                    // check. A sheet visited a second time still gets its formula state restored
                    // even though its data is not read again.
                    FpSOperater.Load_FormulaEn(_pubXMLFileLst, tsbFormula, fpSpread1, inBDH);

                    // The return on later activations keeps the user's unsaved edits from being
                    // overwritten by a second read from the database.
                    if (_pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    // The flag is set before the loader runs. If the loader throws, the sheet is
                    // still marked as loaded and will not be read again until the list is rebuilt.
                    _pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            #region 储蓄存款利息所得扣缴个人所得税报告表_181
            // Only Tag 181 has a data loader. Any other Tag is marked as loaded and left as
            // FpSOperater built it.
            if (inBDH == 181)
            {
                LoadOD_CXCKLXSD_KJGRSDSBGB(dataSheetView);
            }
            #endregion
            #endregion
        }

        /// <summary>
        /// 加载储蓄存款利息所得扣缴个人所得税报告表 181
        /// </summary>
        /// <param name="sv"></param>
        private void LoadOD_CXCKLXSD_KJGRSDSBGB(SheetView sv)
        {
            // Row 1 holds the header. Column 3 shows the fill date, taken from LRSJ of the stored
            // OD_BB_BSY record or from the current day when no record exists for this taxpayer,
            // report 181 and period.
            string SQ = GetSq();
            OD_BB_BSY inOD_BB_BSY = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 181, SQ);
            if (inOD_BB_BSY == null)
            {
                sv.Cells[1, 3].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            }
            else
            {
                sv.Cells[1, 3].Text = string.Format("填表日期：{0}", Convert.ToDateTime(inOD_BB_BSY.LRSJ).ToString("yyyy年MM月dd日"));
            }
            sv.Cells[1, 0].Text = string.Format("扣缴义务人编码：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (inOD_BB_BSY != null)
            {
                // The stored SFGSJY decides whether formula checking is on. The handler is called
                // directly because CheckedChanged does not fire when Checked already had that
                // value. When the value does change, Write_FormulaEn and EnableFormula run twice.
                if (inOD_BB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are found by BXH, the key of the header record. The filter is built
                // by appending the integer BXH to the text.
                List<OD_CXCKLXSD_KJGRSDSBGB> OD_CXCKLXSD_KJGRSDSBGB = BLLFactory.BLLInstance.CreateOD_CXCKLXSD_KJGRSDSBGB().GetModelList("BXH = " + inOD_BB_BSY.BXH);
                if (OD_CXCKLXSD_KJGRSDSBGB != null && OD_CXCKLXSD_KJGRSDSBGB.Count != 0)
                {
                    // Reads exactly six entries, the six rows SaveOD_CXCKLXSD_KJGRSDSBGB writes.
                    // The list index i, not the entry's LC, picks grid row i+6, so rows appear in
                    // whatever order the query returns them.
                    for (int i = 0; i < 6; i++)
                    {
                        // The three header cells are rewritten on every pass, so the last entry's
                        // values stay. The save copies the same header values into all six
                        // entries.
                        sv.Cells[2, 1].Text = OD_CXCKLXSD_KJGRSDSBGB[i].SLBZ;
                        sv.Cells[3, 1].Text = OD_CXCKLXSD_KJGRSDSBGB[i].KJYWRMC;
                        sv.Cells[3, 5].Text = OD_CXCKLXSD_KJGRSDSBGB[i].DH;
                        sv.Cells[i + 6, 1].Text = OD_CXCKLXSD_KJGRSDSBGB[i].BQJFLXE_RMB.ToString();
                        sv.Cells[i + 6, 2].Text = OD_CXCKLXSD_KJGRSDSBGB[i].BQJFLXE_WBZHRMB.ToString();
                        sv.Cells[i + 6, 3].Text = OD_CXCKLXSD_KJGRSDSBGB[i].BQJFLXE_HJ.ToString();
                        // A cell whose template text contains "--" is not applicable and keeps its
                        // marker. Only the other cells receive stored values, the same rule the
                        // save uses when it reads them.
                        if (!sv.Cells[i + 6, 4].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 6, 4].Text = OD_CXCKLXSD_KJGRSDSBGB[i].SL.ToString();
                        }
                        if (!sv.Cells[i + 6, 5].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 6, 5].Text = OD_CXCKLXSD_KJGRSDSBGB[i].KJSDSE.ToString();
                        }
                        if (!sv.Cells[i + 6, 6].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 6, 6].Text = OD_CXCKLXSD_KJGRSDSBGB[i].KJSRC_BS.ToString();
                        }
                        if (!sv.Cells[i + 6, 7].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 6, 7].Text = OD_CXCKLXSD_KJGRSDSBGB[i].BQQMCXCKYE_RMB.ToString();
                        }
                        if (!sv.Cells[i + 6, 8].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 6, 8].Text = OD_CXCKLXSD_KJGRSDSBGB[i].BQQMCXCKYE_WBZHRMB.ToString();
                        }
                        if (!sv.Cells[i + 6, 9].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 6, 9].Text = OD_CXCKLXSD_KJGRSDSBGB[i].BQQMCXCKYE_HJ.ToString();
                        }
                        // Remarks go to row 12. LC 1–3 land in columns 1–3, and LC 4–6 are moved
                        // three columns right into 7–9, so LC 5 goes to column 8. This is the
                        // inverse of the mapping in SaveOD_CXCKLXSD_KJGRSDSBGB.
                        if (OD_CXCKLXSD_KJGRSDSBGB[i].LC >= 1 && OD_CXCKLXSD_KJGRSDSBGB[i].LC <= 3)
                        {
                            if (!sv.Cells[12, OD_CXCKLXSD_KJGRSDSBGB[i].LC].Text.Trim().Contains("--")) 
                            {
                                sv.Cells[12, OD_CXCKLXSD_KJGRSDSBGB[i].LC].Text = OD_CXCKLXSD_KJGRSDSBGB[i].BZ.ToString();
                            }
                        }
                        else if (OD_CXCKLXSD_KJGRSDSBGB[i].LC >= 4 && OD_CXCKLXSD_KJGRSDSBGB[i].LC <= 6)
                        {
                            if (!sv.Cells[12, OD_CXCKLXSD_KJGRSDSBGB[i].LC + 3].Text.Trim().Contains("--")) 
                            {
                                sv.Cells[12, OD_CXCKLXSD_KJGRSDSBGB[i].LC + 3].Text = OD_CXCKLXSD_KJGRSDSBGB[i].BZ.ToString();
                            }
                        }
                    }
                }
            }
            else
            {
                // When nothing is stored yet for this period, the sheet keeps its template values
                // and formula checking is switched on.
                sv.Cells[1, 0].Text = string.Format("扣缴义务人编码：{0}", PublicInfo.Sys_Comp.NSRSBH);
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// 加载储蓄存款利息所得扣缴个人所得税报告表 181 带税率标志
        /// </summary>
        /// <param name="sv"></param>
        private void LoadOD_CXCKLXSD_KJGRSDSBGBWithSLBZ(SheetView sv)
        {
            // The same header handling as LoadOD_CXCKLXSD_KJGRSDSBGB. Detail rows are filtered by
            // the rate held in CXCKLXSD_SLBZ, and the number of rows is not fixed at six.
            string SQ = GetSq();
            OD_BB_BSY inOD_BB_BSY = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 181, SQ);
            if (inOD_BB_BSY == null)
            {
                sv.Cells[1, 3].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            }
            else
            {
                sv.Cells[1, 3].Text = string.Format("填表日期：{0}", Convert.ToDateTime(inOD_BB_BSY.LRSJ).ToString("yyyy年MM月dd日"));
            }
            sv.Cells[1, 0].Text = string.Format("扣缴义务人编码：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (inOD_BB_BSY != null)
            {
                if (inOD_BB_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                decimal slbz;
                // The rate text is parsed as an invariant-culture decimal and written back out, so
                // only a number or the word NULL reaches the filter. "0.2" stays "0.2", and "abc"
                // or an empty value becomes NULL.
                string slbzText = decimal.TryParse(CXCKLXSD_SLBZ, NumberStyles.Number, CultureInfo.InvariantCulture, out slbz) ? slbz.ToString(CultureInfo.InvariantCulture) : "NULL";
                List<OD_CXCKLXSD_KJGRSDSBGB> OD_CXCKLXSD_KJGRSDSBGB = BLLFactory.BLLInstance.CreateOD_CXCKLXSD_KJGRSDSBGB().GetModelListWithSLBZ("BXH = " + inOD_BB_BSY.BXH + " and SLBZ=" + slbzText);
                // A second, unfiltered list of all rows for this BXH. Remarks are taken from it by
                // position, not from the filtered list.
                List<OD_CXCKLXSD_KJGRSDSBGB> lstOD_CXCKLXSD_KJGRSDSBGB = BLLFactory.BLLInstance.CreateOD_CXCKLXSD_KJGRSDSBGB().GetModelList("BXH = " + inOD_BB_BSY.BXH);
                if (OD_CXCKLXSD_KJGRSDSBGB != null && OD_CXCKLXSD_KJGRSDSBGB.Count != 0)
                {
                    // Runs once per row that matched the rate, so the grid rows filled are 6 up to
                    // 5 plus that count.
                    for (int i = 0; i < OD_CXCKLXSD_KJGRSDSBGB.Count; i++)
                    {
                        sv.Cells[2, 1].Text = OD_CXCKLXSD_KJGRSDSBGB[i].SLBZ;
                        sv.Cells[3, 1].Text = OD_CXCKLXSD_KJGRSDSBGB[i].KJYWRMC;
                        sv.Cells[3, 5].Text = OD_CXCKLXSD_KJGRSDSBGB[i].DH;
                        sv.Cells[i + 6, 1].Text = OD_CXCKLXSD_KJGRSDSBGB[i].BQJFLXE_RMB.ToString();
                        sv.Cells[i + 6, 2].Text = OD_CXCKLXSD_KJGRSDSBGB[i].BQJFLXE_WBZHRMB.ToString();
                        sv.Cells[i + 6, 3].Text = OD_CXCKLXSD_KJGRSDSBGB[i].BQJFLXE_HJ.ToString();
                        if (!sv.Cells[i + 6, 4].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 6, 4].Text = OD_CXCKLXSD_KJGRSDSBGB[i].SL.ToString();
                        }
                        if (!sv.Cells[i + 6, 5].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 6, 5].Text = OD_CXCKLXSD_KJGRSDSBGB[i].KJSDSE.ToString();
                        }
                        if (!sv.Cells[i + 6, 6].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 6, 6].Text = OD_CXCKLXSD_KJGRSDSBGB[i].KJSRC_BS.ToString();
                        }
                        if (!sv.Cells[i + 6, 7].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 6, 7].Text = OD_CXCKLXSD_KJGRSDSBGB[i].BQQMCXCKYE_RMB.ToString();
                        }
                        if (!sv.Cells[i + 6, 8].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 6, 8].Text = OD_CXCKLXSD_KJGRSDSBGB[i].BQQMCXCKYE_WBZHRMB.ToString();
                        }
                        if (!sv.Cells[i + 6, 9].Text.Trim().Contains("--"))
                        {
                            sv.Cells[i + 6, 9].Text = OD_CXCKLXSD_KJGRSDSBGB[i].BQQMCXCKYE_HJ.ToString();

                        }
                        // Remarks here map position i to row 12, column i+1 (i=3 lands in column
                        // 4). This differs from the LC-based mapping in
                        // LoadOD_CXCKLXSD_KJGRSDSBGB, which skips columns 4–6.
                        if (!sv.Cells[12, i + 1].Text.Trim().Contains("--"))
                        {
                            sv.Cells[12, i + 1].Text = lstOD_CXCKLXSD_KJGRSDSBGB[i].BZ.ToString();
                        }
                    }
                }
            }
            else
            {
                sv.Cells[1, 0].Text = string.Format("扣缴义务人编码：{0}", PublicInfo.Sys_Comp.NSRSBH);
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        #endregion

        #region 数据校验
        /// <summary>
        /// 保存数据之前的必须性校验
        /// </summary>
        /// <param name="sv"></param>
        /// <returns>true正确 false不正确</returns>
        private bool CheckDataBJ(SheetView sv)
        {
            //------报文参数-----
            string SQ = GetSq();

            // Returns true for every sheet, so the balance step in tsbSave_Click does not stop a
            // save.
            return true;
        }

        /// <summary>
        /// 数据校验
        /// </summary>
        /// <param name="sv"></param>
        /// <returns>true：通过</returns>
        private bool CheckData(SheetView sv)
        {
            // Only sheet 181 has rules; any other Tag passes.
            if ((int)sv.Tag == 181)
            {
                //储蓄存款利息所得扣缴个人所得税报告表
                if (sv.Cells[2, 1].Text.ToString() == "")
                {
                    MessageEx.ShowOkMsg("储蓄存款利息所得扣缴个人所得税报告表 ", "第3栏“税率”没有填写，请您填写");
                    // Setting the empty rate cell to "" again runs that cell's Change handling,
                    // which resets CXCKLXSD_SLBZ to "0.1".
                    sv.Cells[2, 1].Text = "";
                    return false;
                }
                // Row 7 has to be at least row 8 in each of columns 1–9. For example, row 7
                // holding 100 and row 8 holding 150 in any one column fails. The first failing
                // column stops the check with one message.
                for (int i = 1; i <= 9; i++)
                {
                    decimal a = OD_DataConvert.GetDecimalFromCellText(sv.Cells[7, i].Text);
                    decimal b = OD_DataConvert.GetDecimalFromCellText(sv.Cells[8, i].Text);
                    if (a < b)
                    {
                        MessageEx.ShowOkMsg("储蓄存款利息所得扣缴个人所得税报告表 ", "第8栏定期类应>=第9栏其中：一年期整存整取类");
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #region 保存
        /// <summary>
        /// 保存所有
        /// </summary>
        private void Save_SB_All()
        {
            // This first progress form is replaced at the next step and never shown. The checking
            // pass runs without a visible progress window; only the instance created for the
            // saving pass is shown.
            frmProgress _frmpro = new frmProgress();

            try
            {
                #region 校验每一页数据是否合法
                _frmpro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };

                // Checking pass. Each sheet is made active through the same sequence a tab click
                // uses: open the bIsClickSheet gate, switch the sheet, call the handler. This
                // forces Load_SB_Data to read every sheet's data before CheckData looks at it. A
                // failing sheet is logged and the loop carries on.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percentage of sheets done before this one. With three sheets it
                    // reads 0, 33 and 66; it never reaches 100 inside the loop.
                    _frmpro.ProValue = (i * 100) / fpSpread1.Sheets.Count;
                    _frmpro.Text = string.Format("正在保存“{0}”...", _pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        this.fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                _frmpro.Close();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Finds the list entry for each sheet by Tag. If no entry has that Tag, item
                    // is null, the next line throws, and the outer catch shows the generic save
                    // error.
                    OD_XMLFileInfoEx item = _pubXMLFileLst.FirstOrDefault(temp => temp.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    if (!item.IsLoadData)
                    {
                        continue;
                    }
                    //每一页数据校验
                    if (!CheckData(fpSpread1.Sheets[i]))
                    {
                        // The first sheet that fails CheckData is made active and the method
                        // returns before anything is written. Because this return is inside the
                        // try, the operation log at the end is skipped too.
                        this.fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }
                #endregion


                #region 保存每一页的数据
                _frmpro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                _frmpro.Show();

                // Saving pass. Each sheet is activated again; only Tag 181 has a writer. Every
                // sheet reached here is marked as no longer editing, including sheets with no
                // writer.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    _frmpro.ProValue = (i * 100) / fpSpread1.Sheets.Count;
                    _frmpro.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    try
                    {
                        this.fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        // A sheet that cannot be activated is skipped entirely. It is not saved,
                        // and its editing mark is left set.
                        continue;
                    }

                    if ((int)fpSpread1.Sheets[i].Tag == 181)
                    {
                        SaveOD_CXCKLXSD_KJGRSDSBGB(fpSpread1.Sheets[i]);
                    }

                    //标记每一页都已经保存了
                    FpSOperater.Write_IsEditing(_pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }

                _frmpro.Close();
                // Puts focus back on this form once the progress window has closed, before the
                // success message appears.
                Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
                #endregion
            }
            catch (Exception ex)
            {
                _frmpro.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }

            // The operation log is written after a full success and after an exception caught
            // above, but not after a validation failure.
            Pelbevio.eTax.Common.Public.PublicInfo pub = new Pelbevio.eTax.Common.Public.PublicInfo();
            pub.AddOprLog("全部保存数据");
        }

        #region 储蓄存款利息所得扣缴个人所得税报告表 181

        /// <summary>
        /// 储蓄存款利息所得扣缴个人所得税报告表 181
        /// </summary>
        /// <param name="sv"></param>
        private void SaveOD_CXCKLXSD_KJGRSDSBGB(SheetView sv)
        {
            // The Tag is only passed to the formula flag lookup. The database calls below use 181
            // directly, so this writer is meant for the 181 sheet only.
            int inBDH = (int)sv.Tag;
            string SQ = GetSq();
            // The OD_BB_BSY record for this taxpayer, report 181 and period is the parent of the
            // detail rows. When it does not exist it is inserted and read back, so that BXH
            // carries the value the store assigned.
            OD_BB_BSY inOD_BB_BSY = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 181, SQ);
            if (inOD_BB_BSY == null)
            {
                OD_BB_BSY model = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 181,
                    SSSQ = SQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(_pubXMLFileLst, inBDH),
                };

                BLLFactory.BLLInstance.CreateOD_BB_BSY().Add(model);

                inOD_BB_BSY = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 181, SQ);
            }
            if (inOD_BB_BSY != null)
            {
                // SFGSJY is refreshed on every save, even for a record just inserted with the same
                // value, so the stored formula flag follows the toolbar state at save time.
                inOD_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(_pubXMLFileLst, inBDH);
                BLLFactory.BLLInstance.CreateOD_BB_BSY().Update(inOD_BB_BSY);
                List<OD_CXCKLXSD_KJGRSDSBGB> lstOD_CXCKLXSD_KJGRSDSBGB = new List<OD_CXCKLXSD_KJGRSDSBGB>();
                // Builds six entries, LC 1 to 6, from grid rows 6–11 (i+5). The rate, withholder
                // name and DH header cells are copied into each entry.
                for (int i = 1; i <= 6; i++)
                {
                    OD_CXCKLXSD_KJGRSDSBGB item = new OD_CXCKLXSD_KJGRSDSBGB();
                    item.BXH = inOD_BB_BSY.BXH;
                    item.LC = i;
                    // FDSL and SLBZ both come from the rate cell (2,1): FDSL as a parsed decimal,
                    // SLBZ as the raw trimmed text.
                    item.FDSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[2, 1].Text.Trim());
                    item.SLBZ = sv.Cells[2, 1].Text.Trim();
                    item.KJYWRMC = sv.Cells[3, 1].Text.Trim();
                    item.DH = sv.Cells[3, 5].Text.Trim();
                    item.BQJFLXE_RMB = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 1].Text.Trim());
                    item.BQJFLXE_WBZHRMB = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 2].Text.Trim());
                    item.BQJFLXE_HJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 3].Text.Trim());
                    // Cells marked "--" are skipped, and the matching property keeps the value a
                    // new OD_CXCKLXSD_KJGRSDSBGB starts with.
                    if (!sv.Cells[i + 5, 4].Text.Trim().Contains("--"))
                    {
                        item.SL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 4].Text.Trim());
                    }
                    if (!sv.Cells[i + 5, 5].Text.Trim().Contains("--"))
                    {
                        item.KJSDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 5].Text.Trim());
                    }
                    if (!sv.Cells[i + 5, 6].Text.Trim().Contains("--"))
                    {
                        item.KJSRC_BS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 6].Text.Trim());
                    }
                    if (!sv.Cells[i + 5, 7].Text.Trim().Contains("--"))
                    {
                        item.BQQMCXCKYE_RMB = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 7].Text.Trim());
                    }
                    if (!sv.Cells[i + 5, 8].Text.Trim().Contains("--"))
                    {
                        item.BQQMCXCKYE_WBZHRMB = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 8].Text.Trim());
                    }
                    if (!sv.Cells[i + 5, 9].Text.Trim().Contains("--"))
                    {
                        item.BQQMCXCKYE_HJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 5, 9].Text.Trim());
                    }
                    // The reverse of the loader's remark mapping. LC 1–3 read row 12, columns 1–3,
                    // and LC 4–6 read columns 7–9; for example i=4 reads column 7.
                    if (i >= 1 && i <= 3)
                    {
                        if (!sv.Cells[12, i].Text.Trim().Contains("--"))
                        {
                            item.BZ = sv.Cells[12, i].Text.Trim();
                        }
                    }
                    else if (i >= 4 && i <= 6)
                    {
                        if (!sv.Cells[12, i + 3].Text.Trim().Contains("--"))
                        {
                            item.BZ = sv.Cells[12, i + 3].Text.Trim();
                        }
                    }
                    lstOD_CXCKLXSD_KJGRSDSBGB.Add(item);
                }
                fpSpread1.StopCellEditing();
                // All six rows are passed with the parent BXH on every save, whether or not they
                // changed.
                BLLFactory.BLLInstance.CreateOD_CXCKLXSD_KJGRSDSBGB().DeleteAddTran(inOD_BB_BSY.BXH, lstOD_CXCKLXSD_KJGRSDSBGB);
            }
            Pelbevio.eTax.Common.Public.PublicInfo pub = new Pelbevio.eTax.Common.Public.PublicInfo();
            pub.AddOprLog("储蓄存款利息所得-储蓄存款利息所得扣缴个人所得税报告表-保存操作");
        }
        #endregion
        #endregion

        #region 功能按钮

        #region 文件
        /// <summary>
        /// 窗体加载
        /// </summary>
        private void frmOD_CXCKLXSD_Load(object sender, EventArgs e)
        {
            //按钮显示与否
            switch (ModuleType)
            {
                // In the _01纳税申报 module, row editing, declaring and feedback are hidden; every
                // other module hides the Excel template and import buttons.
                // fpSpread1_ActiveSheetChanged sets add/delete row and Excel visibility per Tag
                // afterwards, so those settings last only until the first activation.
                case EnumModuleType._01纳税申报:
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
                default:
                    tsbExcelDownload.Visible = false;
                    tsbExcelImport.Visible = false;
                    break;
            }

            //收起所有的表信息
            scTBSM.Panel2Collapsed = true;
            // The info panel starts collapsed. The splitter is placed at two thirds of the height
            // using integer division: a height of 443 gives 147*2 = 294.
            scTBSM.SplitterDistance = (scTBSM.Height / 3) * 2;

            //选择报表界面的datagridview数据源
            dgvBXX.AutoGenerateColumns = false;
            // With auto-generation off, only the designer's columns appear, filled through their
            // DataPropertyName or, for dgvBXX, by dgvBXX_DataBindingComplete.
            dgvSHJG.AutoGenerateColumns = false;

            //反馈按钮先不显示
            tsbFeedback.Visible = false;
        }

        /// <summary>
        /// 窗体显示
        /// </summary>
        private void frmOD_CXCKLXSD_Shown(object sender, EventArgs e)
        {
            //先加载XML，每次加载XML之前都要重新加载一下XML列表
            LoadOD_XMLFileInfo();

            //加载具体的表到FarpointSpread中
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, _pubXMLFileLst, true);

            // Any ActiveSheetChanged raised while the sheets were being built found the gate
            // closed and returned. Opening it and calling the handler directly loads the first
            // active sheet exactly once.
            bIsClickSheet = true;
            this.fpSpread1_ActiveSheetChanged(null, null);
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            //保存之前先停止编辑状态，不然会保存不成功
            this.fpSpread1.StopCellEditing();

            try
            {
                #region 数据平衡校验
                // Both checks look only at the active sheet; other sheets are not checked or saved
                // by this button.
                if (!CheckDataBJ(fpSpread1.ActiveSheet))
                {
                    return;
                }
                #endregion


                #region 数据合理性校验
                if (!CheckData(fpSpread1.ActiveSheet))
                {
                    return;
                }
                #endregion

                #region 保存数据
                #region 储蓄存款利息所得扣缴个人所得税报告表_181
                // Only sheet 181 is written. The success message and the cleared editing mark
                // below still apply to a sheet of any other Tag.
                if ((int)fpSpread1.ActiveSheet.Tag == 181)
                {
                    SaveOD_CXCKLXSD_KJGRSDSBGB(fpSpread1.ActiveSheet);
                }
                #endregion

                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(_pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
                #endregion
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }

            // Logged after success and after an error, but not when a check above returned early.
            Pelbevio.eTax.Common.Public.PublicInfo pub = new Pelbevio.eTax.Common.Public.PublicInfo();
            pub.AddOprLog("储蓄存款利息所得扣缴个人所得税报告表-保存数据");
        }

        /// <summary>
        /// 全部保存按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            //保存之前先停止编辑状态，不然会保存不成功
            this.fpSpread1.StopCellEditing();

            // Commits the cell being edited, then runs the three-pass Save_SB_All.
            Save_SB_All();
        }

        /// <summary>
        /// 重填
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // The enum value decides through OD_SB_Declare whether editing is still allowed; if
            // not, the method ends before asking.
            if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_SZLB.储蓄存款利息所得扣缴个人所得税报告表)) return;
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                //停止表格编辑
                this.fpSpread1.StopCellEditing();

                // Uses FpSOperater.ClearData on the active sheet, not this form's ClearData, which
                // clears only cells tagged "1".
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        /// <summary>
        /// 申报
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while any sheet carries an unsaved editing mark, which
            // fpSpread1_EditChange and tsbFormula_Click set.
            if (FpSOperater.Get_IsEditing(_pubXMLFileLst, this.fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            // The current report list is handed to OD_SB_ExtractCheck before the declare dialog
            // opens.
            OD_SB_ExtractCheck.getXMLlist(this._pubXMLFileLst);
            frmOD_SB_Declare frm = new frmOD_SB_Declare()
                {
                    EnumOD_SB_SZ = EnumOD_SB_SZLB.储蓄存款利息所得扣缴个人所得税报告表
                };
            frm.ShowDialog();
            //判断必填表是否都保存了
            List<OD_SB_SBReport> lstRst = frm.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
            // Mandatory reports the dialog reports as unsaved are shown in the table tab,
            // formatted by dgvBXX_DataBindingComplete.
            if (lstRst.Count > 0)
            {
                dgvBXX.DataSource = lstRst;
                tcInfo.SelectedTab = tpBXX;
            }
            // When there are check results as well as unsaved reports, this assignment runs
            // second, so the results tab is the one left selected.
            if (frm.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frm.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // Expands the lower panel and checks the info button so the two stay in step with the
            // rule in tsbTBSM_Click.
            if (lstRst.Count > 0 || frm.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            // Declared records for this taxpayer and period, with single quotes in both values
            // doubled by EscapeSql. A record whose ZSXM_DM equals the fixed code locks the active
            // sheet; other sheets are locked only when they are next activated.
            IList<OD_SB_SBXX> lst = BLLInstance.CreateOD_SB_SBXX().GetModelList("SBBZ= 1 and NSRSBH='" + EscapeSql(PublicInfo.Sys_Comp.NSRSBH) + "' and  SSSQ='" + EscapeSql(OD_SB_Date.MonthString) + "'");
            for (int i = 0; i < lst.Count; i++)
            {
                if (lst[i].ZSXM_DM == "BDA0610249")
                {
                    FxSbztToLock(fpSpread1, 1);
                }
            }
        }

        /// <summary>
        /// 反馈信息
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmOD_SB_Result frm = new frmOD_SB_Result();
            frm.ShowDialog();
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }
        #endregion

        #region 编辑
        /// <summary>
        /// 选择报表按钮
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            //将可能需要加载的标签页缓存起来，当确认后，进行加载
            List<OD_XMLFileInfoEx> lstTempXML = new List<OD_XMLFileInfoEx>();
            frmOD_BB_SelEx frm = new frmOD_BB_SelEx(OD_SB_Date.YearString);
            // The current list is kept so that a cancelled dialog can restore it, together with
            // the load flags the existing sheets depend on.
            IList<OD_XMLFileInfoEx> oldPubFileLst = _pubXMLFileLst;
            // A fresh list object is put in place before LoadOD_XMLFileInfo, whose Clear call
            // would otherwise empty the saved list.
            _pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();
            frm.pubXMLFileInfoLst = _pubXMLFileLst;
            frm.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.储蓄存款利息所得扣缴个人所得税报告表;
            // The dialog edits the visibility flags of the fresh list it was given.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> finalLst = frm.pubXMLFileInfoLst;
                for (int i = 0; i < finalLst.Count; i++)
                {
                    if (!finalLst[i].IsVisible)
                    {
                        continue;
                    }
                    for (int j = 0; j < _pubXMLFileLst.Count; j++)
                    {
                        //此标签页将被新添加
                        if (_pubXMLFileLst[j].OD_BB_BXX.BJC == finalLst[i].OD_BB_BXX.BJC && !_pubXMLFileLst[j].IsVisible)
                        {
                            lstTempXML.Add(finalLst[i]);
                            break;
                        }
                    }
                }
                // The dialog's list is adopted and the sheets are rebuilt from it. Every entry
                // starts with IsLoadData false again, so each sheet reads from the database on its
                // next activation.
                _pubXMLFileLst = finalLst;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, _pubXMLFileLst, false);
                bIsClickSheet = true;
                this.fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                // On cancel, the original list object comes back unchanged, so sheets already
                // loaded keep their flags.
                _pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// 一般税务信息文件上传导入
        /// </summary>
        private void LoadSQSJ()
        {
            LoadzzsYBSQSJDb();
        }

        public void SaveLJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int inBDH = (int)sv.Tag;
            string SQ = GetSqP();
        }

        public void SaveSQSJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int inBDH = (int)sv.Tag;
            string SQ = GetSqL();
        }

        private void LoadsdsSJXml()
        {
            // With the resolver set to null, external DTDs and entities referenced by the file are
            // not fetched while loading.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            string path = Application.StartupPath + "\\OnlineDeclare\\SQSJ\\" + Report_CRC_Control_Name.sdslj;
            if (File.Exists(path))
            {
                doc.Load(path);
                #region 加载增值税一般纳税人增值税及附加税费申报表
                // Only a sheet tagged 510 takes values from this file.
                if ((int)fpSpread1.ActiveSheet.Tag == 510)
                {
                    XmlNode hz = doc.GetElementsByTagName("rows")[0];
                    foreach (XmlNode o in hz.ChildNodes)
                    {
                        //项目名称对应的行号不为空
                        if (o.ChildNodes[0].InnerText != "")
                        {
                            //如果行合并后，如果需要合计2列，则不需要合计3列
                            if (fpSpread1.ActiveSheet.Cells[OD_DataConvert.GetInt32FromCellText(o.ChildNodes[0].InnerText), 1].ColumnSpan > 2)
                            {
                                continue;
                            }
                            // Each child of the first "rows" element carries a row number in its
                            // first child and a value in its fourth. The value is written to that
                            // row plus five, column 4, so a row number of 3 lands in grid row 8.
                            // Entries whose row-number cell in column 1 spans more than two
                            // columns are skipped.
                            fpSpread1.ActiveSheet.Cells[OD_DataConvert.GetInt32FromCellText(o.ChildNodes[0].InnerText) + 5, 4].Text = o.ChildNodes[3].InnerText;
                        }
                    }
                }
                #endregion
            }
        }

        private void LoadzzsYBSQSJDb()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                #region 储蓄存款利息所得扣缴个人所得税报告表 181
                case 181:
                    break;
                #endregion
            }
        }

        /// <summary>
        /// 清空
        /// </summary>
        private void ClearData()
        {
            // Only cells whose Tag text is "1" are emptied; cells without a Tag or with another
            // Tag keep their text.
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
            // Moves the active cell one row and column forward, then back by one, leaving it where
            // it started.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }
        #endregion

        #region 窗体控件事件

        /// <summary>
        /// 表格按键处理
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            //回车即可跳到下一个单元格
            if (e.KeyData == Keys.Return)
            {
                // Enter is turned into a Tab keystroke so it moves to the next cell. SendWait
                // blocks until the keystroke has been processed.
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// 当当前表单发生改变时
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // The handler runs only when the gate is open, meaning a tab click or a caller that
            // set bIsClickSheet just before. Switches made by code alone are ignored.
            if (this.fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }
            // The gate is closed immediately, so each opening allows one run and nested sheet
            // switches inside the handler do not run it again.
            bIsClickSheet = false;

            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, _pubXMLFileLst);

            //8003、8004显示提取按钮
            if ((int)fpSpread1.ActiveSheet.Tag == 8003 || (int)fpSpread1.ActiveSheet.Tag == 8004)
            {
                // The extract button is shown only for sheets 8003 and 8004, the two Tags
                // tsbExtract_Click handles.
                this.tsbExtract.Visible = true;
            }
            else
            {
                this.tsbExtract.Visible = false;
            }

            //关联业务往来报告表 8002 8003 8004 8013 8018 8019 8021 显示增加行删除行
            if ((int)fpSpread1.ActiveSheet.Tag == 8003 || (int)fpSpread1.ActiveSheet.Tag == 8002 || (int)fpSpread1.ActiveSheet.Tag == 8004
                || (int)fpSpread1.ActiveSheet.Tag == 8013 || (int)fpSpread1.ActiveSheet.Tag == 8018 || (int)fpSpread1.ActiveSheet.Tag == 8019
                || (int)fpSpread1.ActiveSheet.Tag == 8021)
            {
                // Add and delete row buttons appear only for these Tags. This overrides the
                // visibility frmOD_CXCKLXSD_Load chose from ModuleType.
                this.tsbAddLine.Visible = true;
                this.tsbDeleteLine.Visible = true;
            }
            else
            {
                this.tsbAddLine.Visible = false;
                this.tsbDeleteLine.Visible = false;
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 8015)
            {
                this.tsbExport.Visible = true;
            }
            else
            {
                this.tsbExport.Visible = true;
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 8010)
            {
                // Excel import and template download are offered only on sheet 8010. ExcelDownload
                // throws for any other Tag.
                this.tsbExcelImport.Visible = true;
                this.tsbExcelDownload.Visible = true;
            }
            else
            {
                this.tsbExcelImport.Visible = false;
                this.tsbExcelDownload.Visible = false;
            }


            #region 加载当前表单的XML
            // Throws when the sheet's XML is not loaded. Nothing in this handler catches it, so
            // the buttons above stay changed while the data and help text below are skipped.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            #endregion
            IList<OD_SB_SBXX> lst = BLLInstance.CreateOD_SB_SBXX().GetModelList("SBBZ= 1 and NSRSBH='" + EscapeSql(PublicInfo.Sys_Comp.NSRSBH) + "' and  SSSQ='" + EscapeSql(OD_SB_Date.MonthString) + "'");
            for (int i = 0; i < lst.Count; i++)
            {
                if (lst[i].ZSXM_DM == "BDA0610249")
                {
                    FxSbztToLock(fpSpread1, 1);
                }
            }
            // Checking the formula button here raises CheckedChanged when it was off. A sheet
            // whose stored SFGSJY was 0 therefore ends up with formula checking on after
            // activation, and that flag is written back through Write_FormulaEn.
            tsbFormula.Checked = true;
            fpSpread1.ActiveSheet.AutoCalculation = true;
        }

        /// <summary>
        /// 当选中的标签页改变时
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            //设置，可以点击表单标签页切换表单
            bIsClickSheet = true;
        }

        /// <summary>
        /// 返回是否正在编辑
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(_pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// 单元格编辑时标记为正在编辑
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any cell edit marks the active sheet as editing. tsbFormula_Click calls this with
            // null arguments so that toggling formula checking also counts as an unsaved change.
            FpSOperater.Write_IsEditing(_pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Every sheet is activated first, the same way Save_SB_All does it, so the export
            // contains data read from the database rather than bare templates.
            frmProgress _frmpro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                _frmpro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    _frmpro.ProValue = (i * 100) / fpSpread1.Sheets.Count;
                    _frmpro.Text = string.Format("正在保存“{0}”...", _pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        this.fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                _frmpro.Close();
            }
            catch (Exception ex)
            {
                _frmpro.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
            // Runs only when the activation loop did not throw as a whole. The form's caption,
            // 储蓄存款利息所得, is passed as the export title.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        /// <summary>
        /// 填报说明
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Toggles the info button and keeps the lower panel collapsed exactly when the button
            // is unchecked.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// 提取数据
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            // Extraction uses the year string as its period key for OD_BB_BSY lookups, not the
            // month string used elsewhere in this form.
            string SQ = OD_SB_Date.YearString;
            SheetView sv = fpSpread1.ActiveSheet;
            // Generic extraction into the active sheet runs first; the Tag-specific blocks below
            // then overwrite particular cells.
            OD_SB_ExtractCheck.ExtractData(fpSpread1.ActiveSheet, SQ);

            #region G100000
            if ((int)sv.Tag == 8003)
            {
                if (IFCZ(8002) == "Y")
                {
                    OD_BB_BSY bsyG000000 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8002, SQ);
                    if (bsyG000000 != null)
                    {
                        // Start row of the 300 section in sheet 8003, found by its label or 23 as
                        // a fallback.
                        int s300 = GetG100000rowStartLJ();
                        List<OD_GL_G000000_1> lstG000000_1 = BLLFactory.BLLInstance.CreateOD_GL_G000000_1().GetModelList("BXH=" + bsyG000000.BXH);
                        OD_GL_G000000_1 modelG000000_1 = lstG000000_1[0];
                        int bndzbtqzl = 0;
                        int qdhzzxcbftxy = 0;
                        // A missing value is stored as -1 instead of an empty cell; a present
                        // value is turned into an int by printing and parsing it.
                        if (modelG000000_1.BNDZBTQZL124.HasValue)
                        {
                            bndzbtqzl = int.Parse(modelG000000_1.BNDZBTQZL124.Value.ToString());
                        }
                        else
                        {
                            bndzbtqzl = -1;
                        }
                        sv.Cells[sv.RowCount - 1, 2].Value = bndzbtqzl;
                        if (modelG000000_1.QDHZZXCBFTXY126.HasValue)
                        {
                            qdhzzxcbftxy = int.Parse(modelG000000_1.QDHZZXCBFTXY126.Value.ToString());
                        }
                        else
                        {
                            qdhzzxcbftxy = -1;
                        }
                        // The second flag goes into column 0 of every row from two below the 300
                        // label to the row before the last. With the label at 23 and 28 rows, rows
                        // 25 and 26 are filled.
                        for (int i = s300 + 2; i < sv.RowCount - 1; i++)
                        {
                            sv.Cells[i, 0].Value = qdhzzxcbftxy;
                        }
                    }
                }
                if (IFCZ(8010) == "Y")
                {
                    OD_BB_BSY bsyG107000 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8010, SQ);
                    if (bsyG107000 != null)
                    {
                        List<OD_GL_G107000_1> lstG107000_1 = BLLFactory.BLLInstance.CreateOD_GL_G107000_1().GetModelList("BXH=" + bsyG107000.BXH);
                        List<OD_GL_G107000_2> lstG107000_2 = BLLFactory.BLLInstance.CreateOD_GL_G107000_2().GetModelList("BXH=" + bsyG107000.BXH);
                        // The amount comes from the entry whose LC equals the list count, which is
                        // the last line when LC runs from 1 without gaps. The four amounts below
                        // are taken from the last list element instead.
                        decimal ndpjgnzqtzje = Convert.ToDecimal(lstG107000_1.Find(o => o.LC == lstG107000_1.Count).NDPJGNZQTZJE);
                        decimal rrJwgljyje = Convert.ToDecimal(lstG107000_1[lstG107000_1.Count - 1].JWGLJYJE);
                        decimal rrJngljyje = Convert.ToDecimal(lstG107000_1[lstG107000_1.Count - 1].JNGLJYJE);
                        decimal rcJwgljyje = Convert.ToDecimal(lstG107000_2[lstG107000_2.Count - 1].JWGLJYJE);
                        decimal rcJngljyje = Convert.ToDecimal(lstG107000_2[lstG107000_2.Count - 1].JNGLJYJE);
                        sv.Cells[22, 0].Text = ndpjgnzqtzje.ToString();
                        sv.Cells[15, 2].Text = rrJwgljyje.ToString();
                        sv.Cells[15, 3].Text = rrJngljyje.ToString();
                        sv.Cells[16, 2].Text = rcJwgljyje.ToString();
                        sv.Cells[16, 3].Text = rcJngljyje.ToString();
                    }
                }
                if (IFCZ(8012) == "Y")
                {
                    OD_BB_BSY bsyG109000 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8012, SQ);
                    if (bsyG109000 != null)
                    {
                        List<OD_GL_G109000_1> lstG109000_1 = BLLFactory.BLLInstance.CreateOD_GL_G109000_1().GetModelList("BXH=" + bsyG109000.BXH);
                        // Takes PJQYTZJE from the entry with LC 13 and writes it to cell (22,3).
                        decimal pjqytzje = Convert.ToDecimal(lstG109000_1.Find(o => o.LC == 13).PJQYTZJE);
                        sv.Cells[22, 3].Text = pjqytzje.ToString();
                    }
                }
                if (IFCZ(8013) == "Y")
                {
                    OD_BB_BSY bsyG110000 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8013, SQ);
                    if (bsyG110000 != null)
                    {
                        List<OD_GL_G110000_2> lstG110000_2 = BLLFactory.BLLInstance.CreateOD_GL_G110000_2().GetModelList("BXH=" + bsyG110000.BXH);
                        // As for 8010, the entry whose LC equals the count supplies all three
                        // amounts, written to row 25, columns 2–4.
                        decimal bndsjftcbje = Convert.ToDecimal(lstG110000_2.Find(o => o.LC == lstG110000_2.Count).BNDSJFTCBJERMBJE);
                        decimal bndjrzfje = Convert.ToDecimal(lstG110000_2.Find(o => o.LC == lstG110000_2.Count).BNDJRZFJEEMBJE);
                        decimal bndtcbcje = Convert.ToDecimal(lstG110000_2.Find(o => o.LC == lstG110000_2.Count).BNDTCBCJERMBJE);
                        sv.Cells[25, 2].Text = bndsjftcbje.ToString();
                        sv.Cells[25, 3].Text = bndjrzfje.ToString();
                        sv.Cells[25, 4].Text = bndtcbcje.ToString();
                    }
                }
            }
            #endregion

            #region G101000
            if ((int)sv.Tag == 8004)
            {
                // After the user confirms, row 4 columns 1–8 are blanked and every row after the
                // fifth is removed, so the name list can be rebuilt from scratch.
                if (MessageEx.ShowAskMsg("G101000提取数据时会先删除已经提取或填写的数据，确定要提取数据吗？") == DialogResult.OK)
                {
                    for (int i = 1; i <= 8; i++)
                    {
                        sv.Cells[4, i].Text = "";
                    }
                    if (sv.RowCount > 5)
                    {
                        // RowCount is read once because each removal shrinks it. With 9 rows the
                        // loop removes the last row four times, leaving 5.
                        int rowCount = sv.RowCount;
                        for (int i = 0; i < rowCount - 5; i++)
                        {
                            sv.RemoveRows(sv.RowCount - 1, 1);
                        }
                    }
                    // Names are gathered, in this order, from each visible source report that has
                    // a record for the year.
                    List<string> lstGLFMC = new List<string>();
                    if (IFCZ(8005) == "Y")
                    {
                        OD_BB_BSY bsyG102000 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8005, SQ);
                        if (bsyG102000 != null)
                        {
                            List<OD_GL_G102000> lstG102000 = BLLFactory.BLLInstance.CreateOD_GL_G102000().GetModelList("BXH=" + bsyG102000.BXH);
                            if (lstG102000.Count > 0)
                            {
                                // Entries named "其他关联方" or with no name are dropped from each
                                // source before its names are added. Duplicates across sources are
                                // kept.
                                lstG102000.RemoveAll(o => o.GLFMC == "其他关联方" || o.GLFMC == null || o.GLFMC == "");
                                for (int i = 0; i < lstG102000.Count; i++)
                                {
                                    lstGLFMC.Add(lstG102000[i].GLFMC);
                                }
                            }
                        }
                    }
                    if (IFCZ(8006) == "Y")
                    {
                        OD_BB_BSY bsyG103000 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8006, SQ);
                        if (bsyG103000 != null)
                        {
                            List<OD_GL_G103000> lstG103000 = BLLFactory.BLLInstance.CreateOD_GL_G103000().GetModelList("BXH=" + bsyG103000.BXH);
                            if (lstG103000.Count > 0)
                            {
                                lstG103000.RemoveAll(o => o.GLFMC == "其他关联方" || o.GLFMC == null || o.GLFMC == "");
                                for (int i = 0; i < lstG103000.Count; i++)
                                {
                                    lstGLFMC.Add(lstG103000[i].GLFMC);
                                }
                            }
                        }
                    }
                    if (IFCZ(8007) == "Y")
                    {
                        OD_BB_BSY bsyG104000 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8007, SQ);
                        if (bsyG104000 != null)
                        {
                            List<OD_GL_G104000> lstG104000 = BLLFactory.BLLInstance.CreateOD_GL_G104000().GetModelList("BXH=" + bsyG104000.BXH);
                            if (lstG104000.Count > 0)
                            {
                                lstG104000.RemoveAll(o => o.GLFMC == "其他关联方" || o.GLFMC == null || o.GLFMC == "");
                                for (int i = 0; i < lstG104000.Count; i++)
                                {
                                    lstGLFMC.Add(lstG104000[i].GLFMC);
                                }
                            }
                        }
                    }
                    if (IFCZ(8008) == "Y")
                    {
                        OD_BB_BSY bsyG105000 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8008, SQ);
                        if (bsyG105000 != null)
                        {
                            List<OD_GL_G105000> lstG105000 = BLLFactory.BLLInstance.CreateOD_GL_G105000().GetModelList("BXH=" + bsyG105000.BXH);
                            if (lstG105000.Count > 0)
                            {
                                lstG105000.RemoveAll(o => o.GLFMC == "其他关联方" || o.GLFMC == null || o.GLFMC == "");
                                for (int i = 0; i < lstG105000.Count; i++)
                                {
                                    lstGLFMC.Add(lstG105000[i].GLFMC);
                                }
                            }
                        }
                    }
                    if (IFCZ(8009) == "Y")
                    {
                        OD_BB_BSY bsyG106000 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8009, SQ);
                        if (bsyG106000 != null)
                        {
                            List<OD_GL_G106000> lstG106000 = BLLFactory.BLLInstance.CreateOD_GL_G106000().GetModelList("BXH=" + bsyG106000.BXH);
                            if (lstG106000.Count > 0)
                            {
                                lstG106000.RemoveAll(o => o.GLFMC == "其他关联方" || o.GLFMC == null || o.GLFMC == "");
                                for (int i = 0; i < lstG106000.Count; i++)
                                {
                                    lstGLFMC.Add(lstG106000[i].GLFMC);
                                }
                            }
                        }
                    }
                    if (IFCZ(8010) == "Y")
                    {
                        OD_BB_BSY bsyG107000 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8010, SQ);
                        if (bsyG107000 != null)
                        {
                            List<OD_GL_G107000_1> lstG107000_1 = BLLFactory.BLLInstance.CreateOD_GL_G107000_1().GetModelList("BXH=" + bsyG107000.BXH);
                            if (lstG107000_1.Count > 0)
                            {
                                lstG107000_1.RemoveAll(o => o.GLFMC == "其他关联方" || o.GLFMC == null || o.GLFMC == "");
                                for (int i = 0; i < lstG107000_1.Count; i++)
                                {
                                    lstGLFMC.Add(lstG107000_1[i].GLFMC);
                                }
                            }
                            List<OD_GL_G107000_2> lstG107000_2 = BLLFactory.BLLInstance.CreateOD_GL_G107000_2().GetModelList("BXH=" + bsyG107000.BXH);
                            if (lstG107000_2.Count > 0)
                            {
                                lstG107000_2.RemoveAll(o => o.GLFMC == "其他关联方" || o.GLFMC == null || o.GLFMC == "");
                                for (int i = 0; i < lstG107000_2.Count; i++)
                                {
                                    lstGLFMC.Add(lstG107000_2[i].GLFMC);
                                }
                            }
                        }
                    }
                    if (IFCZ(8011) == "Y")
                    {
                        OD_BB_BSY bsyG108000 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8011, SQ);
                        if (bsyG108000 != null)
                        {
                            List<OD_GL_G108000> lstG108000 = BLLFactory.BLLInstance.CreateOD_GL_G108000().GetModelList("BXH=" + bsyG108000.BXH);
                            if (lstG108000.Count > 0)
                            {
                                lstG108000.RemoveAll(o => o.GLFMC == "其他关联方" || o.GLFMC == null || o.GLFMC == "");
                                for (int i = 0; i < lstG108000.Count; i++)
                                {
                                    lstGLFMC.Add(lstG108000[i].GLFMC);
                                }
                            }
                        }
                    }
                    // Report 8015 supplies NSRMC instead of GLFMC, filtered by the same rules.
                    if (IFCZ(8015) == "Y")
                    {
                        OD_BB_BSY bsyG112000 = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 8015, SQ);
                        if (bsyG112000 != null)
                        {
                            List<OD_GL_G112000> lstG112000 = BLLFactory.BLLInstance.CreateOD_GL_G112000().GetModelList("BXH=" + bsyG112000.BXH);
                            if (lstG112000.Count > 0)
                            {
                                lstG112000.RemoveAll(o => o.NSRMC == "其他关联方" || o.NSRMC == null || o.NSRMC == "");
                                for (int i = 0; i < lstG112000.Count; i++)
                                {
                                    lstGLFMC.Add(lstG112000[i].NSRMC);
                                }
                            }
                        }
                    }
                    if (lstGLFMC != null && lstGLFMC.Count > 0)
                    {
                        // Row 4 already exists, so only Count-1 rows are added, each at the end by
                        // AddLineG101000. With three names, two rows are added and rows 4, 5 and 6
                        // receive the names in column 1.
                        for (int i = 0; i < lstGLFMC.Count - 1; i++)
                        {
                            AddLineG101000();
                        }
                        for (int i = 0; i < lstGLFMC.Count; i++)
                        {
                            sv.Cells[i + 4, 1].Text = lstGLFMC[i];
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 公式校验按钮
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Commits the edit first so the formula switch applies to the committed value.
            // Toggling Checked raises tsbFormula_CheckedChanged.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// 公式校验状态改变
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The new state is stored in _pubXMLFileLst for the active Tag before formulas are
            // switched, so EnableFormula reads the updated flag. Red text marks formula checking
            // as on.
            FpSOperater.Write_FormulaEn(_pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(_pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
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
        /// 导入Excel
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel 文件(*.xls)|*.xls";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                HSSFWorkbook workbook;
                // The workbook is read fully from the stream before the file is closed, so the
                // file is not held open while cells are copied.
                using (FileStream fs = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read))
                {
                    workbook = new HSSFWorkbook(fs);
                }
                // Only the first worksheet is read. The blocks below run only when the active
                // sheet's Tag matches.
                HSSFSheet sheet = (HSSFSheet)workbook.GetSheetAt(0);
                HSSFRow row;

                #region 保险类-利润表 941
                // For 941, Excel rows 5–40 copy into the same grid rows, columns 2 and 3, with no
                // "--" check.
                if ((int)fpSpread1.ActiveSheet.Tag == 941)
                {
                    for (int i = 5; i <= 40; i++)
                    {
                        row = (HSSFRow)sheet.GetRow(i);
                        fpSpread1.ActiveSheet.Cells[i, 2].Text = HSSFOp.GetCellString(row.Cells[2]);
                        fpSpread1.ActiveSheet.Cells[i, 3].Text = HSSFOp.GetCellString(row.Cells[3]);
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-保险类-利润表-导入数据");
                }
                #endregion

                #region 保险类-变动表 942
                // For 942, Excel row i+1 fills grid row i, columns 2–19, so grid row 7 takes Excel
                // row 8.
                if ((int)fpSpread1.ActiveSheet.Tag == 942)
                {
                    for (int i = 7; i <= 40; i++)
                    {
                        row = (HSSFRow)sheet.GetRow(i + 1);
                        for (int j = 2; j <= 19; j++)
                        {
                            fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.Cells[j]);
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-保险类-变动表-导入数据");
                }
                #endregion

                #region 保险类-现金流量表 943
                // Cells whose text is exactly "--" are left as they are; the rest are overwritten
                // from the same Excel position.
                if ((int)fpSpread1.ActiveSheet.Tag == 943)
                {
                    for (int i = 5; i <= 45; i++)
                    {
                        row = (HSSFRow)sheet.GetRow(i);
                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.Cells[j]);
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-保险类-现金流量表-导入数据");
                }
                #endregion

                #region 保险类-资产负债表 944
                if ((int)fpSpread1.ActiveSheet.Tag == 944)
                {
                    for (int i = 6; i <= 47; i++)
                    {
                        row = (HSSFRow)sheet.GetRow(i);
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
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("财务报表-保险类-资产负债表-导入数据");
                }
                #endregion

                #region 关联往来-G107000-融通资金表 8010
                // For 8010, only the inflow rows from 4 up to the row before the button row are
                // filled, each from Excel row i+3; button cells and "--" cells are skipped.
                if ((int)fpSpread1.ActiveSheet.Tag == 8010)
                {
                    int Frow = GetG107000StartLJ();
                    SheetView sv = fpSpread1.ActiveSheet;
                    for (int i = 4; i <= Frow - 1; i++)
                    {
                        row = (HSSFRow)sheet.GetRow(i + 3);
                        for (int j = 2; j <= 8; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--" && fpSpread1.ActiveSheet.Cells[i, j].CellType.GetType().Name != "ButtonCellType")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(row.Cells[j]);
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("关联往来-G107000-融通资金表-导入数据");
                }
                #endregion
            }
        }

        /// <summary>
        /// 重置表格
        /// </summary>
        private void ResetSpread()
        {
            // Blanks the input cells tagged "1" and repaints. tsbExcelImport_Click calls this
            // after a failed import so half-imported values are not left behind.
            ClearData();
            fpSpread1.Refresh();
        }

        /// <summary>
        /// 关联往来 删除所有增加的行
        /// </summary>
        private void DelLine()
        {
            int Frow = GetG107000StartLJ();
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            // Runs only when there are more than 8 rows and the active cell is not on the last
            // row. With 12 rows and the button at 7, rows 5–6 are removed. The button then sits at
            // 5, and RemoveRows(6, 2) leaves 8 rows.
            if (sv.RowCount > 8 && sv.ActiveCell.Row.Index < sv.RowCount - 1)
            {
                sv.RemoveRows(5, Frow - 5);
                Frow = GetG107000StartLJ();
                sv.RemoveRows(Frow + 1, sv.RowCount - Frow - 3);
            }
            SetHcG107000();
            fpSpread1.StopCellEditing();
        }

        /// <summary>
        /// 下载Excel模板
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel 文件(*.xls)|*.xls";
            byte[] buffer = Encoding.Default.GetBytes("关联业务往来报告表-G107000-融通资金表-下载模板");
            // Only 8010 has an embedded template; its resource bytes replace the initial buffer.
            // Every other Tag throws, and tsbExcelDownload_Click shows that message.
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 8010:
                    sfd.FileName = sfd.Title = "关联业务往来报告表-G107000-融通资金表";
                    buffer = Properties.Resources.GL_G107000;
                    break;
                default:
                    throw new Exception("表代号错误");
            }
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(buffer, 0, buffer.Length);
                fs.Close();
            }
        }

        /// <summary>
        /// 导入
        /// </summary>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch (Exception)
            {
                // A failure of any kind, whether the dialog, file access or a missing Excel row,
                // ends in the same warning, and the sheet's input cells are then cleared.
                MessageEx.ShowWarnMsg("导入Excel发生错误，请重新确认excel表中的数据格式或确认excel表没有被其他软件占用！");
                ResetSpread();
            }
        }

        /// <summary>
        /// 模板下载
        /// </summary>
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
        /// 单元格值改变时计算扣缴所得税额
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;
            // Only sheet 181 reacts to value changes.
            if ((int)sv.Tag == 181)
            {
                if (e != null)
                {
                    // A change to the rate cell (2,1) updates CXCKLXSD_SLBZ and copies the rate
                    // text into column 4 of rows 6–8.
                    if (e.Row == 2 && e.Column == 1)
                    {
                        if (!string.IsNullOrEmpty(sv.Cells[2, 1].Text.Trim()))
                        {
                            CXCKLXSD_SLBZ = sv.Cells[2, 1].Text.Trim();
                        }
                        else
                        {
                            // An emptied rate cell stores "0.1" in CXCKLXSD_SLBZ, while the three
                            // row cells receive the empty text.
                            CXCKLXSD_SLBZ = "0.1";
                        }
                        sv.Cells[6, 4].Text = sv.Cells[2, 1].Text.Trim();
                        sv.Cells[7, 4].Text = sv.Cells[2, 1].Text.Trim();
                        sv.Cells[8, 4].Text = sv.Cells[2, 1].Text.Trim();
                    }
                    if ((e.Row == 2 && e.Column == 1) || (e.Row >= 6 && e.Row <= 8 && e.Column >= 1 && e.Column <= 4))
                    {
                        // Tax is recalculated only while formula checking is on. A rate change, or
                        // an edit in rows 6–8, columns 1–4, triggers it.
                        if (tsbFormula.Checked)
                        {
                            for (int i = 6; i <= 8; i++)
                            {
                                decimal hj = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                                decimal sl = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                                // Column 5 is column 3 times column 4, rounded to two places with
                                // halves away from zero. For example, 100.10 × 0.05 = 5.005
                                // becomes 5.01.
                                sv.Cells[i, 5].Text = Math.Round(hj * sl, 2, MidpointRounding.AwayFromZero).ToString();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置省份地级市下拉列表（按类型）
        /// </summary>
        private void SetSFDJSCode(SheetView sv, int inRow, int inCol, string inType)
        {
            // The code list is read from disk on every call.
            string path = Path.Combine(Application.StartupPath, "OnlineDeclare\\XMLDB\\XML_OD_BB_DM_SFDJS.xml");
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);
            List<string> lstItems = new List<string>();
            // Drops the first seven characters of the cell two columns to the left and uses the
            // rest as the province name. Shorter text throws.
            string sfmc = sv.Cells[inRow, inCol - 2].Text.Trim().Substring(7);
            // Scans the children of the document's second top-level node. An entry is listed when
            // its SSXZQMC contains the province name and its DJSSFMC equals inType.
            foreach (XmlNode node in doc.ChildNodes[1].ChildNodes)
            {
                if (node.Attributes["SSXZQMC"].Value.Trim().Contains(sfmc))
                {
                    if (node.Attributes["DJSSFMC"].Value.Trim() == inType.Trim())
                    {
                        lstItems.Add(node.Attributes["XZQHSZ_DM"].Value.Trim() + " " + node.Attributes["SSXZQMC"].Value.Trim() + node.Attributes["XZQHMC"].Value.Trim());
                    }
                }
            }
            // The list is never null here, so a combo is always installed; when nothing matched it
            // has no items. Editable false limits input to the listed items.
            if (lstItems != null)
            {
                ComboBoxCellType cellType = new ComboBoxCellType();
                cellType.ItemData = lstItems.ToArray();
                cellType.Items = lstItems.ToArray();
                cellType.Editable = false;
                sv.Cells[inRow, inCol].CellType = cellType;
            }
        }

        /// <summary>
        /// 设置省份地级市下拉列表
        /// </summary>
        private void SetSFDJSCode(SheetView sv, int inRow, int inCol)
        {
            string path = Path.Combine(Application.StartupPath, "OnlineDeclare\\XMLDB\\XML_OD_BB_DM_SFDJS.xml");
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);
            List<string> lstItems = new List<string>();
            string text = sv.Cells[inRow, inCol - 2].Text.Trim();
            if (!string.IsNullOrEmpty(text))
            {
                // The cell text is split on spaces and its second word is compared to the four
                // municipality names. Text without a space throws at arr[1].
                string[] arr = text.Split(' ');
                string sfmc = sv.Cells[inRow, inCol - 2].Text.Trim().Substring(7);
                foreach (XmlNode node in doc.ChildNodes[1].ChildNodes)
                {
                    // For the four municipalities the loop adds one fixed "code name" item on its
                    // first pass and stops, without reading the XML entries.
                    if (arr[1] == "北京市")
                    {
                        lstItems.Add("110000 北京市");
                        break;
                    }
                    if (arr[1] == "天津市")
                    {
                        lstItems.Add("120000 天津市");
                        break;
                    }
                    if (arr[1] == "上海市")
                    {
                        lstItems.Add("310000 上海市");
                        break;
                    }
                    if (arr[1] == "重庆市")
                    {
                        lstItems.Add("500000 重庆市");
                        break;
                    }
                    // Otherwise it lists entries under the province whose XZQHMC contains neither
                    // "区" nor "县".
                    if (node.Attributes["SSXZQMC"].Value.Trim().Contains(sfmc) && !node.Attributes["XZQHMC"].Value.Trim().Contains("区") && !node.Attributes["XZQHMC"].Value.Trim().Contains("县"))
                    {
                        lstItems.Add(node.Attributes["XZQHSZ_DM"].Value.Trim() + " " + node.Attributes["SSXZQMC"].Value.Trim() + node.Attributes["XZQHMC"].Value.Trim());
                    }
                }
            }
            if (lstItems != null)
            {
                ComboBoxCellType cellType = new ComboBoxCellType();
                cellType.ItemData = lstItems.ToArray();
                cellType.Items = lstItems.ToArray();
                cellType.Editable = false;
                sv.Cells[inRow, inCol].CellType = cellType;
            }
        }

        /// <summary>
        /// 是否只包含数字和大写字母
        /// </summary>
        private bool IsAsc(string str)
        {
            // Counts characters whose Strings.Asc code falls in 48–57 ('0'–'9') or 65–90 ('A'–'Z')
            // and compares the count with the length.
            int len = str.Length;
            int count = 0;
            for (int i = 0; i < len; i++)
            {
                if ((Microsoft.VisualBasic.Strings.Asc(str[i]) >= 48 && Microsoft.VisualBasic.Strings.Asc(str[i]) <= 57) || (Microsoft.VisualBasic.Strings.Asc(str[i]) >= 65 && Microsoft.VisualBasic.Strings.Asc(str[i]) <= 90))
                {
                    count++;
                }
            }
            // An empty string has count and length both 0, so it returns true.
            if (count == len)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 表信息绑定完成
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                // Each bound row is an OD_SB_SBReport, as set by tsbDeclare_Click.
                OD_SB_SBReport report = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                // The report column is rewritten as "BJC(BSM)", replacing the BSM value bound
                // through DataPropertyName.
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", report.OD_BB_BXX.BJC, report.OD_BB_BXX.BSM);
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
                    // Unsaved reports get a red "×"; saved ones get "√" in the default colour.
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// 全屏
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // FullScreenForm does the switching; the button is passed so it can reflect the state.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// Esc退出全屏
        /// </summary>
        private void frmOD_CXCKLXSD_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Esc calls the same handler as the full-screen button.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }


        /// <summary>
        /// 加行
        /// </summary>
        public void GL_GlgxbAddRow()
        {
            // Acts on every sheet tagged 840, not only the active one.
            for (int index = 0; index < fpSpread1.Sheets.Count; index++)
            {
                if ((int)fpSpread1.Sheets[index].Tag == 840)
                {
                    SheetView sv = fpSpread1.Sheets[index];
                    // With 10 rows, a row is inserted at 8. Row 9 (formerly 8) is copied into it,
                    // and then row 9 is blanked, so the blank row ends up second from last.
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 2, j].Text = "";
                    }
                }
            }
        }

        #region 增加行
        private void AddLineG110000()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            // Only sheet 8013. The active row picks the section. Rows after the header (above 4)
            // and before the 200 label go to the basic-info table; rows more than three below that
            // label and before the last two go to the participant table.
            if ((int)sv.Tag == 8013)
            {
                int m = sv.RowCount;
                int Frow = GetG110000rowStartLJ();
                // With the active row outside both ranges, nothing is added, but SetHcG110000
                // still renumbers.
                if (sv.ActiveRowIndex > 4 && sv.ActiveRowIndex < Frow)
                {
                    AddLineG110000Jbxx();
                }
                if (sv.ActiveRowIndex > Frow + 3 && sv.ActiveRowIndex < sv.RowCount - 2)
                {
                    AddLineG110000Cyfxx();
                }
                SetHcG110000();
            }
        }
        /// <summary>
        /// 常规290 
        /// </summary>
        private void AddLineG110000Jbxx()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int m = sv.RowCount;
            int Frow = GetG110000rowStartLJ();

            if ((int)sv.Tag == 8013)
            {
                // The row is inserted just above the 200 label's old row. With the label at 6, a
                // row goes in at 5, row 6 (the old 5) is copied into it, and row 6 is then
                // blanked, so the blank row sits right above the shifted label.
                sv.AddRows(Frow - 1, 1);
                sv.CopyRange(Frow, 0, Frow - 1, 0, 1, sv.ColumnCount, false);
                for (int j = 0; j < sv.ColumnCount; j++)
                {
                    sv.Cells[Frow, j].Text = "";
                }
                SetHcG110000();
            }
        }
        /// <summary>
        /// 参与方 
        /// </summary>
        private void AddLineG110000Cyfxx()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int m = sv.RowCount;
            int FrowLJX = GetG110000rowStartLJ();
            int Frow = GetG110000_300rowStartLJ();
            if ((int)sv.Tag == 8013)
            {
                // The insert goes four rows from the end, above the rows that follow the
                // participant table.
                sv.AddRows(sv.RowCount - 4, 1);
                sv.CopyRange(sv.RowCount - 4, 0, sv.RowCount - 5, 0, 1, sv.ColumnCount, false);
                for (int j = 0; j < sv.ColumnCount; j++)
                {
                    // Columns 9, 12 and 15 keep the text copied from the neighbouring row; every
                    // other column is blanked.
                    if (j != 9 && j != 12 && j != 15)
                    {
                        sv.Cells[sv.RowCount - 4, j].Text = "";
                    }
                }
                SetHcG110000();
            }
        }

        /// <summary>
        /// 关联往来 增行
        /// </summary>
        private void AddLineG107000RR()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int m = sv.RowCount;
            int Frow = GetG107000StartLJ();

            if ((int)sv.Tag == 8010)
            {
                // Inserts above the last inflow row, ahead of the button row, and blanks columns 2
                // to ColumnCount-2 of the shifted copy. The row number, the label in column 1 and
                // the last column stay.
                sv.AddRows(Frow - 1, 1);
                sv.CopyRange(Frow, 0, Frow - 1, 0, 1, sv.ColumnCount, false);
                // The loop stops one short of the last column, so that column keeps its copied
                // value.
                for (int j = 2; j < sv.ColumnCount - 1; j++)
                {
                    sv.Cells[Frow, j].Text = "";
                }
                SetHcG107000();
            }
        }

        /// <summary>
        /// 关联往来 增行
        /// </summary>
        private void AddLineG107000RC()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int m = sv.RowCount;
            int Frow = GetG107000StartLJ();
            if ((int)sv.Tag == 8010)
            {
                // Inserts above the second-to-last row. The new row takes a copy of its lower
                // neighbour, and its own columns 2 to ColumnCount-3 are then blanked.
                sv.AddRows(sv.RowCount - 2, 1);
                sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                // The last two columns keep the copied values.
                for (int j = 2; j < sv.ColumnCount - 2; j++)
                {
                    sv.Cells[sv.RowCount - 3, j].Text = "";
                }
                SetHcG107000();
            }
        }

        /// <summary>
        /// G000000 关联方基础信息表 200   300  400
        /// </summary>
        private void AddLineG000000()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int m = sv.RowCount;
            int s200 = GetG000000_200rowStartLJ();
            int s300 = GetG000000_300rowStartLJ();
            int s400 = GetG000000_400rowStartLJ();
            // Rows from two below the 200 label up to the 300 label extend section 200; rows from
            // two below the 300 label up to the 400 label extend section 300. A click elsewhere
            // adds nothing.
            if (sv.ActiveRowIndex > s200 + 1 && sv.ActiveRowIndex < s300)
            {
                AddLineG000000_200();
            }
            if (sv.ActiveRowIndex > s300 + 1 && sv.ActiveRowIndex < s400)
            {
                AddLineG000000_300();
            }
        }
        /// <summary>
        /// 企业内部部门信息  增加行
        /// </summary>
        private void AddLineG000000_200()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int m = sv.RowCount;
            int s200 = GetG000000_200rowStartLJ();
            int s300 = GetG000000_300rowStartLJ();
            int s400 = GetG000000_400rowStartLJ();

            // Inserts above the last row of section 200 and copies that row, data included, into
            // the new row. SetHcG000000 then renumbers both sections.
            sv.AddRows(s300 - 1, 1);
            sv.CopyRange(s300, 0, s300 - 1, 0, 1, sv.ColumnCount, false);
            SetHcG000000();
        }
        /// <summary>
        /// 企业高级管理人员信息  增加行
        /// </summary>
        private void AddLineG000000_300()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int m = sv.RowCount;
            int s200 = GetG000000_200rowStartLJ();
            int s300 = GetG000000_300rowStartLJ();
            int s400 = GetG000000_400rowStartLJ();

            // The same for section 300, using the row before the 400 label.
            sv.AddRows(s400 - 1, 1);
            sv.CopyRange(s400, 0, s400 - 1, 0, 1, sv.ColumnCount, false);

            SetHcG000000();
        }

        /// <summary>
        /// G100000  企业成本分摊协议信息表-200填写企业基本信息  300成本分摊协议信息   增加行
        /// </summary>
        private void AddLineG100000()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int m = sv.RowCount;
            int s300 = GetG100000rowStartLJ();
            if ((int)sv.Tag == 8003)
            {
                // Adds above the last two rows and blanks every column but 0 of the new row,
                // leaving its row number from the copy.
                sv.AddRows(sv.RowCount - 2, 1);
                sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                for (int j = 1; j < sv.ColumnCount; j++)
                {
                    sv.Cells[sv.RowCount - 2, j].Text = "";
                }
            }
        }

        /// <summary>
        /// 关联交易 G101000  188号文 143关联交易信息  非防御 增行
        /// </summary>
        private void AddLineG101000()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int m = sv.RowCount;
            if ((int)sv.Tag == 8004)
            {
                // Inserts above the last row, copies it into the new row, then blanks the bottom
                // row except column 0.
                sv.AddRows(sv.RowCount - 1, 1);
                sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                for (int j = 1; j < sv.ColumnCount; j++)
                {
                    // Column 0 of the bottom row becomes RowCount-4. After growing to 6 rows it
                    // reads "2", counting data rows from row 4. It is set on each pass with the
                    // same value.
                    sv.Cells[sv.RowCount - 1, 0].Text = (sv.RowCount - 4).ToString();
                    sv.Cells[sv.RowCount - 1, j].Text = "";

                }
            }
        }

        /// <summary>
        /// 资本弱化 G114010 
        /// </summary>
        private void AddLineG114010()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int m = sv.RowCount;
            if ((int)sv.Tag == 8018)
            {
                // Adds above the last row and blanks the whole bottom row, which keeps the copied
                // formatting only.
                sv.AddRows(sv.RowCount - 1, 1);
                sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                for (int j = 0; j < sv.ColumnCount; j++)
                {
                    sv.Cells[sv.RowCount - 1, j].Text = "";
                }
            }
        }

        /// <summary>
        /// 资本弱化 G114020
        /// </summary>
        private void AddLineG114020()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int m = sv.RowCount;
            if ((int)sv.Tag == 8019)
            {
                sv.AddRows(sv.RowCount - 1, 1);
                // Copies row 7 as the template into the second-to-last row, then blanks all its
                // columns through the two loops.
                sv.CopyRange(7, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                for (int j = 0; j < 3; j++)
                {
                    sv.Cells[sv.RowCount - 2, j].Text = "";
                }
                for (int j = 3; j < sv.ColumnCount; j++)
                {
                    sv.Cells[sv.RowCount - 2, j].Text = "";
                }
            }
        }

        /// <summary>
        /// 企业向境外关联方提供与经营业务相关的无形资产预约定价安排信息登记表
        /// </summary>
        private void AddLineG112000QD()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int m = sv.RowCount;
            if ((int)sv.Tag == 8021)
            {
                sv.AddRows(sv.RowCount - 1, 1);
                sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                // Only columns 1 and 2 of the bottom row are blanked; SetHcG112000QD then
                // renumbers column 0.
                for (int j = 1; j < 3; j++)
                {
                    sv.Cells[sv.RowCount - 1, j].Text = "";
                }
                SetHcG112000QD();
            }
        }
        #endregion
        private void AddLineFormula()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int n;
            int FrowLJ;
            int Frow_400;

            // Sets ratio formulas for sheet 8013: in the last row of section 100 and in the
            // sheet's last row, column 8 divides K by G and column 9 divides L by H.
            if ((int)sv.Tag == 8013)
            {
                n = sv.RowCount;
                FrowLJ = GetG110000rowStartLJ();
                // A sheet with exactly 13 rows gets fixed references to rows 8 and 13. Any other
                // size builds them from the 200 label position and RowCount.
                if (sv.RowCount == 13)
                {
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        switch (j)
                        {
                            case 8:
                                sv.Cells[FrowLJ - 1, j].Formula = "ROUND(K8/G8,2)";
                                sv.Cells[sv.RowCount - 1, j].Formula = "ROUND(K13/G13,2)";
                                break;
                            case 9:
                                sv.Cells[FrowLJ - 1, j].Formula = "ROUND(L8/H8,2)";
                                sv.Cells[sv.RowCount - 1, j].Formula = "ROUND(L13/H13,2)";
                                break;
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        switch (j)
                        {
                            case 8:
                                // A1 references use the row index plus one.
                                sv.Cells[FrowLJ - 1, j].Formula = "ROUND(K" + FrowLJ + "/G" + FrowLJ + ",2)";
                                sv.Cells[sv.RowCount - 1, j].Formula = "ROUND(K" + sv.RowCount + "/G" + sv.RowCount + ",2)";
                                break;
                            case 9:
                                sv.Cells[FrowLJ - 1, j].Formula = "ROUND(L" + FrowLJ + "/H" + FrowLJ + ",2)";
                                sv.Cells[sv.RowCount - 1, j].Formula = "ROUND(L" + sv.RowCount + "/H" + sv.RowCount + ",2)";
                                break;
                        }
                    }
                }
            }

            // Column 3 becomes B+C for each data row. The row number in the formula is the
            // zero-based index i plus one.
            if ((int)sv.Tag == 8018)
            {
                n = sv.RowCount;
                for (int i = 7; i < n - 1; i++)
                {
                    // Because i is zero-based and A1 rows are one-based, one is added. For
                    // example, i=7 yields B8+C8 in grid row 8.
                    sv.Cells[i, 3].Formula = "B" + (i + 1) + " + C" + (i + 1);
                }
            }

            // For sheet 8010, the row holding the button gets inflow totals from A1 row 5 down to
            // its own A1 row number minus one's neighbour. With the button at index 7 that is
            // SUM(G5:G7), rows 5–7.
            if ((int)sv.Tag == 8010)
            {
                n = sv.RowCount;
                Frow_400 = GetG107000StartLJ();
                if (Frow_400 > 5)
                {
                    // Set only when there is more than one inflow row (button index above 5).
                    sv.Cells[Frow_400, 6].Formula = "SUM(G5:G" + Frow_400 + ")";
                    sv.Cells[Frow_400, 7].Formula = "SUM(H5:H" + Frow_400 + ")";
                }
                if (n - Frow_400 > 3)
                {
                    // The last row totals outflows from two rows below the button to the row
                    // before the last. With 12 rows and the button at 7 that is SUM(G9:G11),
                    // placed in A1 row 12.
                    sv.Cells[n - 1, 6].Formula = "SUM(G" + (Frow_400 + 2) + ":G" + (n - 1) + ")";
                    sv.Cells[n - 1, 7].Formula = "SUM(H" + (Frow_400 + 2) + ":H" + (n - 1) + ")";
                }
            }
        }


        /// <summary>
        /// 关联关系表
        /// </summary>
        /// <returns></returns>
        private int GetG110000rowStartLJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            // Every finder of this kind returns 0 when the active sheet has another Tag, and a
            // fixed fallback row when its label is missing.
            if ((int)sv.Tag != 8013) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "200参与方信息")
                    return i;
            }
            // 6 is the label row assumed when "200参与方信息" is not found.
            return 6;
        }

        /// <summary>
        /// Finds the "300…" label of sheet 8013, or 13 when it is absent.
        /// </summary>
        private int GetG110000_300rowStartLJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 8013) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "300本年度存在非协议参与方使用协议成果情况")
                    return i;
            }
            return 13;
        }

        /// <summary>
        /// 关联往来
        /// </summary>
        private int GetG107000StartLJ()
        {
            // The first row whose column 1 holds a ButtonCellType marks the end of the inflow rows
            // on sheet 8010. Without such a row, 5 is returned.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 8010) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                string seet = sv.Cells[i, 1].CellType.GetType().Name;
                if (sv.Cells[i, 1].CellType.GetType().Name == "ButtonCellType")
                {
                    return i;
                }
            }
            return 5;
        }

        /// <summary>
        /// Returns the number of rows between the last button row in column 1 and the last row.
        /// With 12 rows and the last button at 7 it returns 4.
        /// </summary>
        private int GetG107000HbCount2()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int Hzhh = 0;
            int Jrzwcount = 0;
            int Jcyscount = 0;
            if ((int)sv.Tag != 8010) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                string Srd = sv.Cells[i, 1].CellType.GetType().Name;
                if (sv.Cells[i, 1].CellType.GetType().Name == "ButtonCellType")
                {
                    Hzhh = i;
                }
            }
            int Cetotal = sv.RowCount - 1;
            Jrzwcount = Cetotal - Hzhh;
            Jcyscount = Hzhh - 5;
            return Jrzwcount;
        }

        /// <summary>
        /// 关联方基础信息表 
        /// </summary>
        /// <returns></returns>
        private int GetG000000_200rowStartLJ()
        {
            // The three G000000 finders locate the 200, 300 and 400 section labels of sheet 8002,
            // falling back to 22, 27 and 32.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 8002) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "200企业内部部门信息")
                    return i;
            }
            return 22;
        }
        private int GetG000000_300rowStartLJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 8002) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "300企业高级管理人员信息")
                    return i;
            }
            return 27;
        }
        private int GetG000000_400rowStartLJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 8002) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "400企业股东信息（前五位）")
                    return i;
            }
            return 32;
        }

        /// <summary>
        /// Finds the "300成本分摊协议信息" label of sheet 8003, or 23 when absent.
        /// </summary>
        private int GetG100000rowStartLJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 8003) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "300成本分摊协议信息")
                    return i;
            }
            return 23;
        }

        /// <summary>
        /// 股息、红利分配情况报告表
        /// </summary>
        /// <returns></returns>
        private int GetG109000_200rowStartLJ()
        {
            // The two G109000 finders locate the 200 and 300 labels of sheet 8012, with fallbacks
            // 18 and 23.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 8012) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "200权益性投资股息、红利分配情况")
                    return i;
            }
            return 18;
        }

        private int GetG109000_300rowStartLJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag != 8012) return 0;
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "300权益性投资股息、红利分配给前5位股东情况")
                    return i;
            }
            return 23;
        }



        #endregion

        #region 插入行调整行号 --两个表

        /// <summary>
        /// 基本信息表处理 G000000
        /// </summary>
        private void SetHcG000000()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int m = sv.RowCount;
            int s200 = GetG000000_200rowStartLJ();
            int s300 = GetG000000_300rowStartLJ();
            int s400 = GetG000000_400rowStartLJ();

            int Frow = GetG107000StartLJ();
            if ((int)sv.Tag == 8002)
            {
                // Numbers section 200's data rows from 1, starting two rows below its label. With
                // labels at 22 and 27, rows 24–26 read 1–3.
                for (int i = 0; i < s300 - s200 - 2; i++)
                {
                    sv.Cells[s200 + 2 + i, 0].Text = (i + 1).ToString();
                }

                // The same for section 300, up to the 400 label.
                for (int i = 0; i < s400 - s300 - 2; i++)
                {
                    sv.Cells[s300 + 2 + i, 0].Text = (i + 1).ToString();
                }
            }
        }


        /// <summary>
        /// G107000关联往来
        /// </summary>
        private void SetHcG107000()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int m = sv.RowCount;
            int Frow = GetG107000StartLJ();
            if ((int)sv.Tag == 8010)
            {
                // Numbers column 0 from row 4 to the last row, 1 to m-4, button and total rows
                // included.
                for (int i = 0; i < m - 4; i++)
                {
                    sv.Cells[i + 4, 0].Text = (i + 1).ToString();
                }

                // Inflow rows, 4 up to the button row, get the inflow label in column 1.
                for (int i = 0; i < Frow - 4; i++)
                {
                    sv.Cells[i + 4, 1].Text = "关联融入资金（全部）";
                }

                // Outflow rows, from the one after the button to the second-to-last, get the
                // outflow label. The button and last rows keep their own column 1.
                for (int i = Frow + 1; i < m - 1; i++)
                {
                    sv.Cells[i, 1].Text = "关联融出资金（全部）";
                }
            }
        }

        private void SetHcG110000()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int Frow = GetG110000rowStartLJ();
            int Frow_300 = GetG110000_300rowStartLJ();
            int Scount = sv.RowCount;
            if ((int)sv.Tag == 8013)
            {
                // While the 200 label sits before row 15, basic rows 5 onward are numbered with a
                // leading zero: row 5 gives "01" and row 13 gives "09".
                if (Frow < 15)
                {
                    for (int i = 5; i < Frow; i++)
                    {
                        sv.Cells[i, 0].Text = "0" + (i - 4);
                    }
                }
                else
                {
                    // From row 15 on, only rows 14 and later are renumbered, without padding: row
                    // 14 gives "10". Rows 5–13 keep their earlier labels.
                    for (int i = 14; i < Frow; i++)
                    {
                        sv.Cells[i, 0].Text = (i - 4).ToString();
                    }
                }
                // Participant rows start three below the 200 label. With the labels at 6 and 13, i
                // runs 1–3 and rows 10–12 become 1–3.
                for (int i = 1; i < Frow_300 - Frow - 3; i++)
                {
                    sv.Cells[Frow + 3 + i, 0].Text = i.ToString();
                }
            }
        }

        /// <summary>
        /// SetHcG112000QD
        /// </summary>
        private void SetHcG112000QD()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int m = sv.RowCount;
            if ((int)sv.Tag == 8021)
            {
                // Rows 4 to the last are numbered 1 to m-4.
                for (int i = 1; i <= m - 4; i++)
                {
                    sv.Cells[i + 3, 0].Text = i.ToString();
                }
            }
        }

        private int GetCKFGLIndex()
        {
            // Uses the last sheet tagged 860, or an empty detached sheet when none exists.
            FarPoint.Win.Spread.SheetView sv = new FarPoint.Win.Spread.SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 860)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            int labelRow = 0;
            string str = string.Empty;
            // Returns the first row whose column 0 text equals the label; 0 means the label was
            // not found.
            for (int i = 0; i < sv.Rows.Count; i++)
            {
                if (sv.Cells[i, 0].Text == "四、占进口采购总额10%以上的境外采购对象及其交易")
                {
                    labelRow = i;
                    break;
                }
            }
            return labelRow;
        }
        #endregion

        #region 删除行 关联业务往来报告表
        /// <summary>
        /// 删除行
        /// </summary>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            //先停止编辑状态
            this.fpSpread1.StopCellEditing();

            if (this.fpSpread1.ActiveSheet == null) return;

            #region 企业财务报表
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;

            // On sheet 840 the active row is removed, but only when there are more than 6 rows,
            // the active row is past 3 and it is not the last row.
            if ((int)fpSpread1.ActiveSheet.Tag == 840)
            {
                fpSpread1.StopCellEditing();
                if (this.fpSpread1.ActiveSheet.RowCount > 6 && this.fpSpread1.ActiveSheet.ActiveCell.Row.Index < this.fpSpread1.ActiveSheet.RowCount - 1 && (this.fpSpread1.ActiveSheet.ActiveCell.Row.Index > 3))
                {
                    this.fpSpread1.ActiveSheet.RemoveRows(this.fpSpread1.ActiveSheet.ActiveCell.Row.Index, 1);
                }
            }
            #endregion

            #region 关联业务往来报告表
            if ((int)sv.Tag == 8002)//_G000000
            {
                int s200 = GetG000000_200rowStartLJ();
                int s300 = GetG000000_300rowStartLJ();
                int s400 = GetG000000_400rowStartLJ();
                // When section 200 has more than the minimum number of rows and the active row is
                // inside it, the section's last row is removed, not the active one.
                if (s300 - s200 > 5)
                {
                    if (sv.ActiveRowIndex > s200 + 1 && sv.ActiveRowIndex < s300)
                    {
                        sv.RemoveRows(s300 - 1, 1);
                    }
                }
                fpSpread1.StopCellEditing();
            }

            // On 8004, 8018 and 8021 the bottom row is removed while more than the template's
            // minimum remains: 5 rows for 8004 and 8021, 8 for 8018.
            if ((int)sv.Tag == 8004)//_G101000
            {
                if (this.fpSpread1.ActiveSheet.RowCount > 5)
                    this.fpSpread1.ActiveSheet.RemoveRows(this.fpSpread1.ActiveSheet.RowCount - 1, 1);
                else
                {
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                }
                fpSpread1.StopCellEditing();
            }

            // Sheet 8003 keeps at least 27 rows and removes the row above the total row.
            if ((int)sv.Tag == 8003)//_G100000
            {
                if (this.fpSpread1.ActiveSheet.RowCount > 27)
                    this.fpSpread1.ActiveSheet.RemoveRows(this.fpSpread1.ActiveSheet.RowCount - 2, 1);
                else
                {
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                }
                fpSpread1.StopCellEditing();
            }

            if ((int)sv.Tag == 8013)
            {
                int s200 = GetG110000rowStartLJ();
                int s300 = GetG110000_300rowStartLJ();
                // The basic table loses its last data row when the active row lies inside it, the
                // sheet has more than 14 rows and more than one data row remains.
                if (sv.RowCount > 14 && s200 > 6 && sv.ActiveRowIndex >= 5 && sv.ActiveRowIndex < s200)
                {
                    if (s200 - 5 > 1)
                    {
                        sv.RemoveRows(s200 - 1, 1);
                    }
                }
                // The participant table loses the row two above the 300 label, only while it keeps
                // more than two data rows.
                if (s300 > 13 && s300 - s200 > 7 && sv.ActiveRowIndex >= GetG110000rowStartLJ() + 3 && sv.ActiveRowIndex < GetG110000_300rowStartLJ())
                {
                    if (s300 - s200 - 3 > 2)
                    {
                        sv.RemoveRows(s300 - 2, 1);
                    }
                }
                fpSpread1.StopCellEditing();
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 8021)
            {
                if (this.fpSpread1.ActiveSheet.RowCount > 5)
                    this.fpSpread1.ActiveSheet.RemoveRows(this.fpSpread1.ActiveSheet.RowCount - 1, 1);
                else
                {
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                }
                fpSpread1.StopCellEditing();
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 8018)
            {
                if (this.fpSpread1.ActiveSheet.RowCount > 8)
                    this.fpSpread1.ActiveSheet.RemoveRows(this.fpSpread1.ActiveSheet.RowCount - 1, 1);
                else
                {
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                }
                fpSpread1.StopCellEditing();
            }
            // Sheet 8019 keeps at least 9 rows and removes the row above its last one.
            if ((int)fpSpread1.ActiveSheet.Tag == 8019)
            {
                if (this.fpSpread1.ActiveSheet.RowCount > 9)
                    this.fpSpread1.ActiveSheet.RemoveRows(this.fpSpread1.ActiveSheet.RowCount - 2, 1);
                else
                {
                    MessageEx.ShowInfoMsg("最后一行不能删除！");
                }
                fpSpread1.StopCellEditing();
            }
            #endregion
        }
        #endregion

        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
        }

        #region 选择部分字典弹出窗体
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;

            #region 关联方基础信息表 G000000
            // Each branch opens a modal code picker given the spread and the clicked cell, with
            // this form as owner. The picker depends on the sheet Tag and the cell position.
            if ((int)fpSpread1.ActiveSheet.Tag == 8002)
            {
                int s300 = GetG000000_300rowStartLJ();
                int s400 = GetG000000_400rowStartLJ();
                if (e.Column == 2 && e.Row == 20)
                {
                    frmOD_BB_DM_Country frm = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                if (e.Column == 4 && (e.Row >= 4 && e.Row <= 5))
                {
                    frmOD_BB_DM_Country frm = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                // Column 3 rows in sections 300 and 400 open the country picker; the bounds come
                // from the section label finders.
                if (e.Column == 3 && ((e.Row >= s300 + 2 && e.Row <= s400) || (e.Row >= s400 + 2 && e.Row <= sv.RowCount - 1)))
                {
                    frmOD_BB_DM_Country frm = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                if (e.Column == 4 && (e.Row >= 7 && e.Row <= 8))
                {
                    frmOD_BB_DM_HBDM frm = new frmOD_BB_DM_HBDM(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                if (e.Column == 8 && e.Row == 18)
                {
                    frmOD_BB_DM_HBDM frm = new frmOD_BB_DM_HBDM(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                if (e.Column == 8 && e.Row == 8)
                {
                    // The value "4" is passed to the picker through hydmCD before it is shown.
                    frmOD_BB_DM_HYDM frmHybz = new frmOD_BB_DM_HYDM(fpSpread1, e.Row, e.Column);
                    frmHybz.hydmCD = "4";
                    frmHybz.Owner = (Form)this;
                    frmHybz.ShowDialog();
                }
            }
            #endregion

            #region 关联方律师提供确认表
            if ((int)fpSpread1.ActiveSheet.Tag == 8004)
            {
                if (e.Column == 3 && e.Row > 3)
                {
                    frmOD_BB_DM_Country frm = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
            }
            #endregion

            #region 股息、红利分配情况报告表
            if ((int)fpSpread1.ActiveSheet.Tag == 8012)
            {
                if (e.Column == 3 && (e.Row >= 25 && e.Row <= 29))
                {
                    frmOD_BB_DM_Country frm = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
            }
            #endregion

            #region 关联往来
            if ((int)fpSpread1.ActiveSheet.Tag == 8013)//关联往来
            {
                int Frow = GetG110000rowStartLJ();
                int FrowF300 = GetG110000_300rowStartLJ();
                int n = fpSpread1.ActiveSheet.RowCount;
                // On 8013, column 3 of participant rows opens the country picker; columns 7, 10
                // and 13 of basic or participant rows open the currency-code picker.
                if (e.Column == 3 && e.Row > Frow + 3)
                {
                    frmOD_BB_DM_Country frm = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                if (e.Column == 7 || e.Column == 10 || e.Column == 13)
                {
                    if ((e.Row > 4 && e.Row < Frow) || (e.Row > Frow + 3 && e.Row < n - 3))
                    {
                        frmOD_BB_DM_HBDM frm = new frmOD_BB_DM_HBDM(fpSpread1, e.Row, e.Column);
                        frm.Owner = this;
                        frm.ShowDialog();
                    }
                }
            }
            #endregion

            #region 关联方律师提供确认表
            if ((int)fpSpread1.ActiveSheet.Tag == 8015)
            {
                if (e.Row == 9 && e.Column == 12)
                {
                    frmOD_BB_DM_HBDM frm = new frmOD_BB_DM_HBDM(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                if (e.Column == 7 && (e.Row == 2 || e.Row == 3))
                {
                    frmOD_BB_DM_Country frm = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                if (e.Row == 5 && (e.Column == 6 || e.Column == 11))
                {
                    frmOD_BB_DM_HBDM frm = new frmOD_BB_DM_HBDM(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
                if (e.Column == 1 && e.Row == 7)
                {
                    if (e != null)
                    {
                        frmOD_BB_DM_HYDM frmHybz = new frmOD_BB_DM_HYDM(fpSpread1, e.Row, e.Column);
                        frmHybz.Owner = (Form)this;
                        frmHybz.ShowDialog();
                    }
                }
            }
            #endregion

            #region 资本弱化
            if ((int)fpSpread1.ActiveSheet.Tag == 8018)//资本弱化
            {
                if (e.Column == 0 && e.Row > 6)
                {
                    frmOD_BB_DM_Country frm = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
            }
            #endregion
            #region 资本弱化
            if ((int)fpSpread1.ActiveSheet.Tag == 8019)//资本弱化
            {
                if (e.Column == 0 && (e.Row > 6 && e.Row < sv.RowCount - 1))
                {
                    frmOD_BB_DM_Country frm = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                    frm.Owner = this;
                    frm.ShowDialog();
                }
            }
            #endregion
        }

        #region Button_Clicked窗体事件

        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;

            #region 关联往来
            // On sheet 8010 the clicked cell's Tag names the action. Rows are added or removed
            // only within the inflow or outflow block, and the sheet is renumbered afterwards.
            if ((int)sv.Tag == 8010)
            {
                int Frow = GetG107000StartLJ();
                if (e != null)
                {
                    switch (fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag.ToString())
                    {
                        case "AddRR":
                            AddLineG107000RR();
                            break;
                        // Removes the row above the button only while more than one inflow row
                        // exists (button row above 5).
                        case "DelRR":
                            if (GetG107000StartLJ() > 5)
                            {
                                sv.RemoveRows(GetG107000StartLJ() - 1, 1);
                            }
                            break;
                        case "AddRC":
                            AddLineG107000RC();
                            break;
                        // Removes the row above the total only while more than one outflow row
                        // exists.
                        case "DelRC":
                            if (sv.RowCount - GetG107000StartLJ() > 3)
                            {
                                sv.RemoveRows(sv.RowCount - 2, 1);
                            }
                            break;
                    }
                    SetHcG107000();
                }
                fpSpread1.StopCellEditing();
            }
            #endregion
        }

        #endregion

        #region 控件 - 编辑模式
        private void fpSpread1_EditModeStarting(object sender, EditModeStartingEventArgs e)
        {
            try
            {
                #region 关联往来
                // On sheet 8002, cells in rows 10–17, columns 1–2 form one group. Starting an edit
                // in one of them sets the listed group cells to -1 and puts back the edited cell's
                // own value, so only that cell keeps a value.
                if ((int)fpSpread1.ActiveSheet.Tag == 8002)
                {
                    int inRowIndex = 0;
                    int inColumnIndex = 0;


                    inRowIndex = fpSpread1.ActiveSheet.ActiveRowIndex;
                    inColumnIndex = fpSpread1.ActiveSheet.ActiveColumnIndex;

                    if (inRowIndex >= 10 && inRowIndex <= 17 && (inColumnIndex == 1 || inColumnIndex == 2))
                    {
                        // An empty or non-numeric cell throws here. The empty catch below swallows
                        // it, so the group is left unchanged and editing goes ahead.
                        int i = int.Parse(fpSpread1.ActiveSheet.Cells[inRowIndex, inColumnIndex].Value.ToString());
                        fpSpread1.ActiveSheet.Cells[10, 2].Value = -1;
                        fpSpread1.ActiveSheet.Cells[11, 1].Value = -1;
                        fpSpread1.ActiveSheet.Cells[12, 1].Value = -1;
                        fpSpread1.ActiveSheet.Cells[13, 2].Value = -1;
                        fpSpread1.ActiveSheet.Cells[14, 1].Value = -1;
                        fpSpread1.ActiveSheet.Cells[15, 1].Value = -1;
                        fpSpread1.ActiveSheet.Cells[16, 1].Value = -1;
                        fpSpread1.ActiveSheet.Cells[17, 1].Value = -1;
                        fpSpread1.ActiveSheet.Cells[inRowIndex, inColumnIndex].Value = i;

                    }
                }
                #endregion
            }
            catch
            {

            }
        }
        #endregion

        #region 其他方法


        /// <summary>
        /// double取最小值保留两位小数
        /// </summary>
        /// <param name="s1, s2">要比较的值</param>
        /// <returns>返回s1,s2中的最小值</returns>
        private string MinData(decimal s1, decimal s2)
        {
            // Math.Round without a mode rounds halves to even: 2.345 becomes 2.34 and 2.355
            // becomes 2.36. The result is formatted with the current culture.
            if (s1 >= s2)
            {
                return Math.Round(s2, 2).ToString();
            }
            else
            {
                return Math.Round(s1, 2).ToString();
            }
        }
        /// <summary>
        /// double取最大值保留两位小数
        /// </summary>
        /// <param name="s1, s2">要比较的值</param>
        /// <returns>返回s1,s2中的最大值</returns>
        private string MaxData(decimal s1, decimal s2)
        {
            if (s1 >= s2)
            {
                return Math.Round(s1, 2).ToString();
            }
            else
            {
                return Math.Round(s2, 2).ToString();
            }
        }

        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote, so a'b becomes a''b. Null becomes an empty string.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        #region 常规辅导录入 ---重复检测
        /// <summary>
        /// 检测是否选择同样的 名称
        /// </summary>
        private bool SFCF(SheetView sv)
        {
            // On sheet 8004, gathers the names in column 1 from row 4 down and returns true when
            // any two are equal; for example A, B, A gives true. Fewer than two names, or any
            // other Tag, gives false.
            if ((int)sv.Tag == 8004)
            {
                List<string> lstmc = this.GetMCList(sv, 4, sv.RowCount, 1, 2);
                int len = lstmc.Count;
                if (lstmc != null && lstmc.Count > 1)
                {
                    for (int i = 0; i < lstmc.Count; i++)
                    {
                        for (int j = i + 1; j < lstmc.Count; j++)
                        {
                            if (lstmc[i] == lstmc[j])
                            {
                                len = lstmc.Count - 1;
                            }
                        }
                    }
                    if (len < lstmc.Count)
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        private List<string> GetMCList(SheetView sheet, int fromRow, int toRow, int fromColumn, int toColumn)
        {
            List<string> lstmc = new List<string>();
            for (int i = fromRow; i < toRow; i++)
            {
                for (int j = fromColumn; j < toColumn; j++)
                {
                    // Cells are compared to "" and "--" before trimming, so a cell holding only
                    // spaces adds an empty name. The ranges are half-open: toRow and toColumn are
                    // not read.
                    if (sheet.Cells[i, j].Text != "" && sheet.Cells[i, j].Text != "--")
                    {
                        string mc = sheet.Cells[i, j].Text.Trim();
                        lstmc.Add(mc);
                    }
                }
            }

            if (lstmc != null)
            {
                return lstmc;
            }
            return null;
        }
        #endregion

        #region 申报成功后锁表
        /// <summary>
        /// Acts on the active sheet only. States 1 and 3 make every cell unfocusable and red; any
        /// other state makes every cell focusable and black.
        /// </summary>
        private static void FxSbztToLock(FpSpread inFp, int inSbzt)
        {
            //已申报
            if (inSbzt == 1 || inSbzt == 3)
            {
                for (int i = 0; i < inFp.ActiveSheet.RowCount; i++)
                {
                    for (int j = 0; j < inFp.ActiveSheet.ColumnCount; j++)
                    {
                        // The edit is stopped and the active cell moved to (0,0) before each cell
                        // is locked.
                        inFp.StopCellEditing();
                        inFp.ActiveSheet.SetActiveCell(0, 0);
                        inFp.ActiveSheet.Cells[i, j].CanFocus = false;
                        inFp.ActiveSheet.Cells[i, j].ForeColor = Color.Red;
                    }
                }
            }
            else
            {
                for (int i = 0; i < inFp.ActiveSheet.RowCount; i++)
                {
                    for (int j = 0; j < inFp.ActiveSheet.ColumnCount; j++)
                    {
                        inFp.StopCellEditing();
                        inFp.ActiveSheet.Cells[i, j].CanFocus = true;
                        inFp.ActiveSheet.Cells[i, j].ForeColor = Color.Black;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 比较时间的大小
        /// </summary>
        /// <param name="kssj">开始时间</param>
        /// <param name="jssj">结束时间</param>
        /// <returns></returns>
        private bool BijiaoTime(string kssj, string jssj)
        {
            // Returns false only when both texts are present and the start is later than the end.
            // A missing start, a missing end or two missing values all give true, and a parse
            // failure is logged and also gives true.
            try
            {
                bool bc = true;
                if (!string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    DateTime enddsName1 = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(kssj));
                    DateTime endsfrqName = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(jssj));
                    if (enddsName1 > endsfrqName)
                    {
                        bc = false;
                    }
                    else
                    {
                        bc = true;
                    }
                }
                else if (string.IsNullOrEmpty(kssj) && string.IsNullOrEmpty(jssj))
                {
                    bc = true;
                }
                else if (string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    bc = true;
                }
                return bc;
            }
            catch (Exception ex)
            {
                Log.Error("比较时间" + ex);
                return true;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// 已申报时锁表
        /// </summary>
        public void UpdateSBState()
        {
            // A public entry for callers outside this form to apply the same declared-state lock
            // as tsbDeclare_Click; only the active sheet is locked.
            IList<OD_SB_SBXX> lst = BLLInstance.CreateOD_SB_SBXX().GetModelList("SBBZ= 1 and NSRSBH='" + EscapeSql(PublicInfo.Sys_Comp.NSRSBH) + "' and  SSSQ='" + EscapeSql(OD_SB_Date.MonthString) + "'");
            for (int i = 0; i < lst.Count; i++)
            {
                if (lst[i].ZSXM_DM == "BDA0610249")
                {
                    FxSbztToLock(fpSpread1, 1);
                }
            }
        }

        #region 增加行
        /// <summary>
        /// Each Tag has its own insert routine. A Tag without one, 181 included, adds nothing.
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            //先停止编辑状态
            this.fpSpread1.StopCellEditing();

            // The edit is stopped before this null check. Everything after it needs an active
            // sheet with an int Tag.
            if (this.fpSpread1.ActiveSheet == null) return;
            //公用增加行处理
            if ((int)fpSpread1.ActiveSheet.Tag == 8002)
            {
                AddLineG000000();
            }
            //公用增加行处理
            if ((int)fpSpread1.ActiveSheet.Tag == 8003)
            {
                AddLineG100000();
            }
            //公用增加行处理
            if ((int)fpSpread1.ActiveSheet.Tag == 8004)
            {
                AddLineG101000();
            }
            //公用增加行处理
            if ((int)fpSpread1.ActiveSheet.Tag == 8013)
            {
                AddLineG110000();
            }
            #region 境内居民企业向境外关联方提供与经营业务相关的无形资产预约定价安排信息登记表
            if ((int)fpSpread1.ActiveSheet.Tag == 8021)
            {
                AddLineG112000QD();
            }
            #endregion

            #region 资本弱化
            if ((int)fpSpread1.ActiveSheet.Tag == 8018)
            {
                AddLineG114010();
            }
            #endregion

            #region 资本弱化
            if ((int)fpSpread1.ActiveSheet.Tag == 8019)
            {
                AddLineG114020();
            }
            #endregion
            //双击添加
            this.fpSpread1_EditModeOn(null, null);
        }
        #endregion

        #endregion
    }
}
