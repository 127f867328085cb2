/*
 * Loads a list of contract records from the tax service into a Spread sheet, lets the user filter
 * it, and hands one picked row back to the caller. On Load, HXZGSB00816Request fetches the records
 * and keeps the raw XML reply in Fxrst. On Shown, LoadOD_XMLFileInfo builds pubXMLFileLst, the
 * sheets are laid out, and fpSpread1_ActiveSheetChanged runs Load_SB_Data, which fills the sheet
 * by parsing Fxrst in GetHtbaxxList. Search re-parses the same reply, applies the filter panel in
 * GetChaxunList and rewrites the data rows, which start at sheet row 4. Quick fill needs exactly
 * one ticked row in column 0; it copies that row into KSTXHtxx and closes the form, so the caller
 * reads KSTXHtxx afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.IO;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SDS_KJQYSDSHTBAXX : Form
    {
        /// <summary>
        /// Signature for the IsClickKSTXSave event: a plain sender and EventArgs pair.
        /// </summary>
        public delegate void KSTXSaveAndDeclare(object sender, EventArgs e);

        /// <summary>
        /// Lifecycle marker readable by the owner: 0 until Load runs, 1 once Load has finished its
        /// setup, and 2 once FormClosing has fired.
        /// </summary>
        public int IsCloseflag = 0;

        /// <summary>
        /// 年月季
        /// </summary>
        private EnumMonthSeasonYear enumMonthSeasonYear;
        /// <summary>
        /// Chooses which period string (month, season or year) tqsqsj sends and how it builds its
        /// date range; the form itself never sets it.
        /// </summary>
        public EnumMonthSeasonYear MonthSeasonYear
        {
            get { return enumMonthSeasonYear; }
            set { enumMonthSeasonYear = value; }
        }

        /// <summary>
        /// Result of quick fill: tsbKSTX_Click builds one record from the single ticked row and
        /// stores it here just before closing the form. It stays at its previous value (null unless
        /// assigned) if validation fails or an exception is logged.
        /// </summary>
        public OD_SDS_KJQYSDSHTBAXX2 KSTXHtxx
        {
            get
            {
                return _KJQYSDSHTBAXX2;
            }
            set
            {
                _KJQYSDSHTBAXX2 = value;
            }
        }

        /// <summary>
        /// Backing field for KSTXHtxx.
        /// </summary>
        private OD_SDS_KJQYSDSHTBAXX2 _KJQYSDSHTBAXX2;

        /// <summary>
        /// 扣缴业务类型
        /// </summary>
        public string kjywlx { get; set; }

        /// <summary>
        /// 查询结果字符串
        /// </summary>
        public string Fxrst { get; set; }
        public List<OD_SDS_KJQYSDSHTBAXX2> listKJQYSDSHTBAXX2 { get; set; }

        /// <summary>
        /// Day string set from OD_SB_Date.DayString in Load; LoadOD_XMLFileInfo and tsbSelect_Click
        /// pass it as the day when reading the saved selection of reports.
        /// </summary>
        public string NowDayandXuanzheDay { get; set; }

        /// <summary>
        /// One entry per report sheet. It carries the per-report flags (IsMust, IsVisible,
        /// IsLoadXML, IsLoadData, editing and formula state) that FpSOperater and Load_SB_Data read
        /// and write. tsbSelect_Click replaces the whole list, so any code holding the old
        /// reference sees stale data.
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged: a sheet change loads data only while this is
        /// true, and the handler resets it to false. Callers that switch sheets in code set it
        /// first, directly or through fpSpread1_SheetTabClick.
        /// </summary>
        public bool bIsClickSheet = false;
        /// <summary>
        /// Only builds the designer controls; everything that depends on data waits for the Load
        /// and Shown events.
        /// </summary>
        public frmOD_SDS_KJQYSDSHTBAXX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Event of type KSTXSaveAndDeclare exposed to the owner of the form.
        /// </summary>
        public event KSTXSaveAndDeclare IsClickKSTXSave;

        public string SBFS { get; set; }

        #region 私有费方法
        /// <summary>
        /// 加载XML,并读取文件的属性
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Rebuilds the list from scratch, so entries added by earlier calls do not accumulate.
            pubXMLFileLst.Clear();

            // Reads every report definition registered under the 扣缴企业所得税合同备案信息 UI code and sorts
            // it by OrderNo, so the sheets appear in that order.
            List<Model.OD_BB_BXX> OD_BB_BXXLst = BLLInstance.CreateOD_BB_BXX().GetModelList((int)EnumOD_SB_UISZDM.扣缴企业所得税合同备案信息);
            OD_BB_BXXLst = OD_BB_BXXLst.OrderBy(r => r.OrderNo).ToList();//加载所有的报备信息

            // Removes, in place, definitions whose BDH equals the container's own UI code,
            // scanning forward by index.
            for (int i = 0; i < OD_BB_BXXLst.Count; i++)
            {
                if (OD_BB_BXXLst[i].BDH == (int)EnumOD_SB_UISZDM.扣缴企业所得税合同备案信息)
                    OD_BB_BXXLst.Remove(OD_BB_BXXLst[i]);
            }

            // Wraps each remaining definition in a file entry. The XML path is resolved under the
            // application's OnlineDeclare\BBBY folder. Required reports (IsMust == 1) start
            // visible and all others start hidden, with neither XML nor data loaded yet.
            for (int i = 0; i < OD_BB_BXXLst.Count; i++)
            {
                OD_XMLFileInfoEx OD_XMLFileInfoEx = new OD_XMLFileInfoEx
                {
                    OD_BB_BXX = OD_BB_BXXLst[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", OD_BB_BXXLst[i].XmlPath),
                    IsMust = OD_BB_BXXLst[i].IsMust == 1 ? true : false,
                    IsVisible = OD_BB_BXXLst[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(OD_XMLFileInfoEx);
            }

            /*选择**********************************************/
            string strDay = string.Empty;
            // Day used to look up which optional reports this taxpayer selected for that day.
            strDay = NowDayandXuanzheDay;
            //获取选择表中的数据
            List<OD_BB_BXXSel> SelectODBBBXXls = BLLInstance.CreateOD_BB_BXXSel().GetModelList(Common.Model.PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.扣缴企业所得税合同备案信息, strDay);

            // Same in-place, forward-scanning removal of the container's own BDH, applied to the
            // saved selection rows.
            for (int i = 0; i < SelectODBBBXXls.Count; i++)
            {
                if (SelectODBBBXXls[i].BDH == (int)EnumOD_SB_UISZDM.扣缴企业所得税合同备案信息)
                    SelectODBBBXXls.Remove(SelectODBBBXXls[i]);
            }
            // Marks as visible every file entry whose BDH appears in the saved selection. The
            // inner break stops at the first match, since each BDH maps to one entry.
            for (int i = 0; i < SelectODBBBXXls.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (SelectODBBBXXls[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 判定录入的数据是否合法
        /// </summary>
        private bool Check_DataChaxun(FarPoint.Win.Spread.SheetView sv)
        {
            // Ends any open cell edit so the values checked below are the committed ones, not the
            // text still in the editor.
            fpSpread1.StopCellEditing();

            // No rule is enforced for the 扣缴企业所得税合同备案 sheet, so this check currently always
            // returns true.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.扣缴企业所得税合同备案)
            {
            }
            return true;
        }

        /// <summary>
        /// 判定录入的数据是否合法
        /// </summary>
        private bool Check_DataKSTX(FarPoint.Win.Spread.SheetView sv)
        {
            // Commits the cell being edited, so a tick made just before pressing quick fill is
            // counted.
            fpSpread1.StopCellEditing();

            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.扣缴企业所得税合同备案)
            {
                // Counts the data rows, from sheet row 4 to the last row, whose column-0 value is
                // "True". Exactly one ticked row passes; zero or more than one shows a warning and
                // returns false.
                int tickedCount = 0;
                for (int i = 4; i <= sv.RowCount - 1; i++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, 0].Value == "True")
                    {
                        tickedCount++;
                    }
                }
                if (tickedCount > 1)
                {
                    Common.Utility.MessageEx.ShowWarnMsg("快速填写一次只能选择一条信息");
                    return false;
                }
                else if (tickedCount == 0)
                {
                    Common.Utility.MessageEx.ShowWarnMsg("请选择一条信息");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 判定录入的数据是否合法
        /// </summary>
        private bool Check_Data(FarPoint.Win.Spread.SheetView sv)
        {
            // Commits the edit in progress; like Check_DataChaxun, it enforces no rule and returns
            // true.
            fpSpread1.StopCellEditing();

            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.扣缴企业所得税合同备案)
            {
            }
            return true;
        }

        /// <summary>
        /// 保存所有报表
        /// </summary>
        private void Save_SB_All()
        {
            // Progress window shown while every sheet is visited in turn; it is closed on both the
            // success path and the error path.
            frmProgress frmPro = new frmProgress()
            {
                ProValue = 0,
                Text = "正在保存报表..."
            };
            try
            {
                frmPro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percentage of sheets already done. With 3 sheets the bar shows 0, 33
                    // and 66 before each sheet is saved.
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmPro.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    try
                    {
                        // Sets bIsClickSheet before switching sheets, so the explicit
                        // ActiveSheetChanged call below really loads the sheet's layout and data
                        // instead of returning early. If the switch throws, the sheet is logged
                        // and skipped.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Common.Utility.Log.Error(ex);
                        continue;
                    }
                    // Only the 扣缴企业所得税合同备案 sheet has a save routine; other sheets just have their
                    // editing flag cleared.
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_UISZDM.扣缴企业所得税合同备案)
                    {
                        SaveOD_SDS_KJQYSDSHTBAXX(fpSpread1.Sheets[i]);
                    }
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                frmPro.Close();
                Activate();
                Common.Utility.MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                frmPro.Close();
                Common.Utility.Log.Error(ex);
                Common.Utility.MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // The operation log entry is written whether the save succeeded or failed.
            new PublicInfo().AddOprLog("企业所得税-月季报B-全部保存数据");
        }

        /// <summary>
        /// 保存OD_SDS_KJQYSDSHTBAXX
        /// </summary>
        private void SaveOD_SDS_KJQYSDSHTBAXX(FarPoint.Win.Spread.SheetView sv)
        {
            // Commits the pending cell edit so its text is included in the rows read below.
            fpSpread1.StopCellEditing();

            // The sheet's Tag holds its BDH; it is used to look up the formula-check flag stored
            // in pubXMLFileLst.
            int BDH = (int)sv.Tag;
            string NowDay = OD_SB_Date.DayString;
            // Looks up the header record for this taxpayer, report code and current day. If none
            // exists, one is created and read back, so the BXH used below comes from the stored
            // record.
            OD_BB_BSY ODBBBSY = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.扣缴企业所得税合同备案, NowDay);
            if (ODBBBSY == null)
            {
                ODBBBSY = new OD_BB_BSY
                {
                    NSRSBH = Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumOD_SB_UISZDM.扣缴企业所得税合同备案,
                    SSSQ = NowDay,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH),
                };
                BLLInstance.CreateOD_BB_BSY().Add(ODBBBSY);
                ODBBBSY = BLLInstance.CreateOD_BB_BSY().GetModel(Common.Model.PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.扣缴企业所得税合同备案, NowDay);
            }
            if (ODBBBSY != null)
            {
                // The header is touched on every save: the entry time is refreshed and the current
                // formula-check flag is written before the detail rows are replaced.
                ODBBBSY.LRSJ = DateTime.Now;
                ODBBBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                BLLInstance.CreateOD_BB_BSY().Update(ODBBBSY);

                List<OD_SDS_KJQYSDSHTBAXX2> KJQYSDSHTBAXX2Lst = new List<OD_SDS_KJQYSDSHTBAXX2>();
                // Row index of the 合同备案信息 marker in column 0, or 2 when no marker is found. It
                // sets how many rows are read below.
                int headerRow = GetOD_SDS_KJQYSDSHTBAXXIndexHTBAXX();
                // Reads rows i+3 for i from 1 up to RowCount-headerRow-2, numbering them LC 1, 2,
                // and so on. With RowCount 7 and header row 2, i runs 1..3, reading sheet rows
                // 4..6 as LC 1..3.
                for (int i = 1; i <= sv.RowCount - headerRow - 2; i++)
                {
                    OD_SDS_KJQYSDSHTBAXX2 kstxtemp = new OD_SDS_KJQYSDSHTBAXX2();
                    kstxtemp.BXH = ODBBBSY.BXH;

                    kstxtemp.LC = i;
                    // The tick box value is optional; XZ1 stays unset when the cell is empty.
                    if (sv.Cells[i + 3, 0].Value != null)
                    {
                        kstxtemp.XZ1 = sv.Cells[i + 3, 0].Value.ToString();
                    }
                    
                    kstxtemp.KJYWLX = sv.Cells[i + 3, 1].Text.Trim();
                    kstxtemp.FJMZZNSSBH = sv.Cells[i + 3, 2].Text.Trim();

                    // Stores the country column as the cell text, a space, and the code found by
                    // the country lookup. The load code splits on the space and shows only the
                    // first part, so the text round-trips: "A" with code "B" is saved as "A B" and
                    // shown again as "A".
                    kstxtemp.NSRZQJMGDQMC = sv.Cells[i + 3, 3].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sv.Cells[i + 3, 3].Text).gjdm;

                    kstxtemp.NSRZWMC = sv.Cells[i + 3, 4].Text.Trim();
                    kstxtemp.NSRYWMC = sv.Cells[i + 3, 5].Text.Trim();
                    kstxtemp.JMGNSRZWMC = sv.Cells[i + 3, 6].Text.Trim();
                    kstxtemp.JMGNSRYWMC = sv.Cells[i + 3, 7].Text.Trim();
                    kstxtemp.NSRZQJMGZWDZ = sv.Cells[i + 3, 8].Text.Trim();
                    kstxtemp.NSRZQJMGYWDZ = sv.Cells[i + 3, 9].Text.Trim();

                    kstxtemp.HTMC = sv.Cells[i + 3, 10].Text.Trim();
                    kstxtemp.HTBH = sv.Cells[i + 3, 11].Text.Trim();
                    kstxtemp.HTDJBH = sv.Cells[i + 3, 12].Text.Trim();
                    // Dates and the amount go through OD_DataConvert, so cell text is turned into
                    // typed values before storage.
                    kstxtemp.HTZXQSSJ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 13].Text.Trim());
                    kstxtemp.HTZXZZSJ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 14].Text.Trim());
                    kstxtemp.HTZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 15].Text.Trim());

                    kstxtemp.ZFSDXM = sv.Cells[i + 3, 16].Text.Trim();
                    KJQYSDSHTBAXX2Lst.Add(kstxtemp);
                }
                // Hands the header's BXH and the complete row list to the store in a single call,
                // so the saved detail set is replaced by what the sheet shows now.
                BLLInstance.CreateOD_SDS_KJQYSDSHTBAXX2().DeleteAddTran(ODBBBSY.BXH, KJQYSDSHTBAXX2Lst);
                new PublicInfo().AddOprLog("企业所得税-扣缴企业所得税合同备案信息-保存数据");
            }
        }

        /// <summary>
        /// 装载报表数据
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {
            // Finds the sheet whose Tag equals the requested BDH; if several match, the last one
            // wins. If none matches, a fresh, unattached SheetView is used.
            FarPoint.Win.Spread.SheetView tmpSheet = new FarPoint.Win.Spread.SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    tmpSheet = fpSpread1.Sheets[i];
                }
            }

            // Loading data before the sheet's XML layout is loaded is treated as an error and
            // thrown to the caller.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            // Applies the stored formula-check state to the toolbar button and sheet each time,
            // but loads the data only on the first visit. IsLoadData is set before the load runs,
            // so later sheet switches return here without refilling.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);

                    if (pubXMLFileLst[i].IsLoadData)
                        return;
                    else
                        pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            // Only the 扣缴企业所得税合同备案 sheet has a data loader; other BDH values stop after the
            // formula step.
            if (inBDH == (int)EnumOD_SB_UISZDM.扣缴企业所得税合同备案)
            {
                LoadOD_SDS_KJQYSDSHTBAXX(tmpSheet);
            }

        }

        /// <summary>
        /// 装载OD_SDS_KJQYSDSHTBAXX
        /// </summary>
        /// <param name="sv"></param>
        private void LoadOD_SDS_KJQYSDSHTBAXX(FarPoint.Win.Spread.SheetView sv)
        {
            // Parses the XML reply fetched on Load; no server call is made here.
            List<OD_SDS_KJQYSDSHTBAXX2> KjslBAlist = GetHtbaxxList();

            // A missing or empty reply shows a warning and leaves the template rows untouched.
            if (KjslBAlist == null || KjslBAlist.Count <= 0)
            {
                MessageEx.ShowWarnMsg("没有获取到合同备案信息，请稍后在进行查询");
                return;
            }
            // The template has one data row at sheet row 4, so Count-1 rows are added. With 3
            // records, 2 rows are added and the data fills rows 4, 5 and 6.
            for (int i = 0; i < KjslBAlist.Count - 1; i++)//增加行
            {
                tsbAddLineOD_SDS_KJQYSDSHTBAXX();
            }
            // Fields that are null are skipped, so those cells keep whatever text the template or
            // earlier load left there.
            for (int i = 0; i < KjslBAlist.Count; i++)//数据
            {
                if (KjslBAlist[i].KJYWLX != null)
                {
                    sv.Cells[i + 4, 1].Text = KjslBAlist[i].KJYWLX.ToString();
                }
                if (KjslBAlist[i].FJMZZNSSBH != null)
                {
                    sv.Cells[i + 4, 2].Text = KjslBAlist[i].FJMZZNSSBH.ToString();
                }
                // The stored value is split on spaces and only the first part is shown, which
                // undoes the "text code" form written by SaveOD_SDS_KJQYSDSHTBAXX.
                if (KjslBAlist[i].NSRZQJMGDQMC != null)
                {
                    if (KjslBAlist[i].NSRZQJMGDQMC.ToString() != "")
                    {
                        string[] strlist = KjslBAlist[i].NSRZQJMGDQMC.ToString().Split(new char[] { ' ' });
                        sv.Cells[i + 4, 3].Text = strlist[0];
                    }
                    else
                    {
                        sv.Cells[i + 4, 3].Text = "";
                    }
                }
                if (KjslBAlist[i].NSRZWMC != null)
                {
                    sv.Cells[i + 4, 4].Text = KjslBAlist[i].NSRZWMC.ToString();
                }
                if (KjslBAlist[i].NSRYWMC != null)
                {
                    sv.Cells[i + 4, 5].Text = KjslBAlist[i].NSRYWMC.ToString();
                }
                if (KjslBAlist[i].JMGNSRZWMC != null)
                {
                    sv.Cells[i + 4, 6].Text = KjslBAlist[i].JMGNSRZWMC.ToString();
                }
                if (KjslBAlist[i].JMGNSRYWMC != null)
                {
                    sv.Cells[i + 4, 7].Text = KjslBAlist[i].JMGNSRYWMC.ToString();
                }
                if (KjslBAlist[i].NSRZQJMGZWDZ != null)
                {
                    sv.Cells[i + 4, 8].Text = KjslBAlist[i].NSRZQJMGZWDZ.ToString();
                }
                if (KjslBAlist[i].NSRZQJMGYWDZ != null)
                {
                    sv.Cells[i + 4, 9].Text = KjslBAlist[i].NSRZQJMGYWDZ.ToString();
                }
                if (KjslBAlist[i].HTMC != null)
                {
                    sv.Cells[i + 4, 10].Text = KjslBAlist[i].HTMC.ToString();
                }
                if (KjslBAlist[i].HTBH != null)
                {
                    sv.Cells[i + 4, 11].Text = KjslBAlist[i].HTBH.ToString();
                }
                if (KjslBAlist[i].HTDJBH != null)
                {
                    sv.Cells[i + 4, 12].Text = KjslBAlist[i].HTDJBH.ToString();
                }
                // A date whose string form contains "1900" is not written, so that cell stays
                // blank.
                if (KjslBAlist[i].HTZXQSSJ != null)
                {
                    if (!KjslBAlist[i].HTZXQSSJ.ToString().Contains("1900"))
                    {
                        sv.Cells[i + 4, 13].Text = KjslBAlist[i].HTZXQSSJ.ToString();
                    }
                }
                if (KjslBAlist[i].HTZXZZSJ != null)
                {
                    if (!KjslBAlist[i].HTZXZZSJ.ToString().Contains("1900"))
                    {
                        sv.Cells[i + 4, 14].Text = KjslBAlist[i].HTZXZZSJ.ToString();
                    }
                }
                // The amount is shown through its default ToString, not through a fixed number
                // format.
                if (KjslBAlist[i].HTZJE != null)
                {
                    sv.Cells[i + 4, 15].Text = KjslBAlist[i].HTZJE.ToString();
                }
                if (KjslBAlist[i].ZFSDXM != null)
                {
                    sv.Cells[i + 4, 16].Text = KjslBAlist[i].ZFSDXM.ToString();
                }
            }

        }

        #endregion


        #region  页面加载 关闭
        private void frmOD_SDS_KJQYSDSHTBAXX_Load(object sender, EventArgs e)
        {
            // Must be set before Shown, because LoadOD_XMLFileInfo reads it when the sheets are
            // built.
            NowDayandXuanzheDay = OD_SB_Date.DayString;

            tsbFormula.Checked = true;
            // The bottom info tabs start hidden. The splitter is set to two thirds of the height,
            // so it is ready when the 填报说明 button expands the panel.
            scTBSM.Panel2Collapsed = true;
            // With a container height of 405 this is 405 / 3 * 2 = 270 in integer math.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;
            // Marks that Load has run; FormClosing later sets it to 2.
            IsCloseflag = 1;
            // The date pickers get check boxes and start unchecked, so the date filters in
            // GetChaxunList are off until the user ticks them.
            dtpHtzxqssj.ShowCheckBox = true;
            dtpHtzxqssj.Checked = false;
            dtpHtzxzzsj.ShowCheckBox = true;
            dtpHtzxzzsj.Checked = false;
            FxResult result = new FxResult()
            {
                Flag = false,
                Value = string.Empty
            };

            // Fetches the records now, before Shown loads the sheets, so Fxrst is ready when the
            // sheet fill parses it. The returned FxResult is not used beyond this assignment.
            result = HXZGSB00816Request();
        }

        /// <summary>
        /// Calls the service for today's date as both start and end, passing kjywlx. On success the
        /// reply text goes into Fxrst; a failure flag or exception is logged and returned as a
        /// failed FxResult, and Fxrst keeps its old value.
        /// </summary>
        private FxResult HXZGSB00816Request()
        {
            try
            {
                FxResult r = new FxResult();
                // The request uses the service ID HXZGSB00525Request even though the method is
                // named HXZGSB00816Request.
                r = new FxSoap().GetInitSDSKJSQ(FxServiceID.HXZGSB00525Request, DateTime.Now.ToString("yyyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd"), kjywlx);
                if (r.Flag)
                {
                    Fxrst = r.Value.ToString();
                }
                else
                {
                    Log.Error(r.Value);
                }
                return r;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                // Exceptions are not rethrown; the message goes back as the Value of a failed
                // result.
                return new FxResult()
                {
                    Flag = false,
                    Value = ex.Message
                };
            }
        }

        /// <summary>
        /// Order matters here: the file list must exist before LoadSpreadSheetEx builds the sheets.
        /// bIsClickSheet must be true before the explicit change call, or the first sheet would
        /// never load its data.
        /// </summary>
        private void frmOD_SDS_KJQYSDSHTBAXX_Shown(object sender, EventArgs e)
        {
            LoadOD_XMLFileInfo();//加载XML，读取文件的属性   

            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
        }

        /// <summary>
        /// Escape toggles full screen through the same routine as the toolbar button.
        /// </summary>
        private void frmOD_SDS_KJQYSDSHTBAXX_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }

        /// <summary>
        /// Only records that closing began; it does not cancel the close.
        /// </summary>
        private void frmOD_SDS_KJQYSDSHTBAXX_FormClosing(object sender, FormClosingEventArgs e)
        {
            IsCloseflag = 2;
        }
        #endregion

        #region  工具栏
        /// <summary>
        /// 保存
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits the edit in progress before validating and saving the active sheet.
            fpSpread1.StopCellEditing();

            try
            {
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                // Dispatches by the active sheet's BDH; sheets without a save routine still get
                // the success message and have their editing flag cleared.
                switch ((int)fpSpread1.ActiveSheet.Tag)
                {
                    #region 保存当前报表内容
                    case (int)EnumOD_SB_UISZDM.扣缴企业所得税合同备案:
                        SaveOD_SDS_KJQYSDSHTBAXX(fpSpread1.ActiveSheet);
                        break;

                    default:
                        break;
                    #endregion
                }
                Common.Utility.MessageEx.ShowOkMsg("保存成功！");
                // Clearing the flag after a successful save lets tsbDeclare_Click and IsEditing
                // treat the sheet as saved.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);

            }
            catch (Exception ex)
            {
                Common.Utility.Log.Error(ex);
                Common.Utility.MessageEx.ShowErrorMsg("保存过程中出现错误！\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// 全部保存
        /// </summary>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Saves every sheet through Save_SB_All after committing the pending edit.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// 重置
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Asks OD_SB_Declare whether editing is allowed (argument 2) before offering to clear.
            if (!OD_SB_Declare.FxIfCanEditMsg(2))
                return;

            if (Common.Utility.MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();

                FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;

                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.扣缴企业所得税合同备案)
                {
                    // With a null argument, fpSpread1_Change only ends cell editing and looks up
                    // the header row, so no cell is changed here.
                    fpSpread1_Change(null, null);
                }
            }
        }

        /// <summary>
        /// 提取
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 申报
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Refuses to go on while any sheet is flagged as edited; the user must save first.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                Common.Utility.MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            string nsrsbh = Common.Model.PublicInfo.Sys_Comp.NSRSBH;
        }

        /// <summary>
        /// 反馈
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Opens the result window modally; it is only reachable through the hidden 反馈 button.
            frmOD_SB_Result frmOD_SB_Result = new frmOD_SB_Result();
            frmOD_SB_Result.ShowDialog();
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Visits every sheet before export so each one has its layout and data loaded. The
            // progress text is taken from pubXMLFileLst by the same index as the sheet.
            frmProgress frmPro = new frmProgress()
            {
                ProValue = 0,
                Text = "正在保存报表..."
            };
            try
            {
                frmPro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmPro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmPro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // Same pattern as Save_SB_All: the gate is set, then the sheet is switched
                        // and loaded explicitly, and a sheet that throws is logged and skipped.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Common.Utility.Log.Error(ex);
                        continue;
                    }
                }
                frmPro.Close();
            }
            catch (Exception ex)
            {
                frmPro.Close();
                Common.Utility.Log.Error(ex);
                Common.Utility.MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
            // Export runs only when the visiting loop finished without an outer exception; the
            // form title is passed along with the Spread.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        /// <summary>
        /// 选择报表
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            /*选择**********************************************/
            string strDay = string.Empty;
            strDay = NowDayandXuanzheDay;
            List<OD_XMLFileInfoEx> newODXMLLst = new List<OD_XMLFileInfoEx>();

            // The selection dialog edits a freshly built file list. The current list is kept in
            // oldPubFileLst, so Cancel can put it back unchanged.
            frmOD_BB_SelEx formODSel = new frmOD_BB_SelEx(strDay);
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            // LoadOD_XMLFileInfo fills the new list object assigned just above, not the old one.
            LoadOD_XMLFileInfo();
            formODSel.pubXMLFileInfoLst = pubXMLFileLst;
            formODSel.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.扣缴企业所得税合同备案信息;
            if (formODSel.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> tempXMLFileInfo = formODSel.pubXMLFileInfoLst;

                for (int j = 0; j < tempXMLFileInfo.Count; j++)
                {
                    if (tempXMLFileInfo[j].IsVisible)
                    {
                        for (int i = 0; i < pubXMLFileLst.Count; i++)
                        {
                            if (pubXMLFileLst[i].OD_BB_BXX.BJC == tempXMLFileInfo[j].OD_BB_BXX.BJC)
                            {
                                if (!pubXMLFileLst[j].IsVisible)
                                {
                                    newODXMLLst.Add(tempXMLFileInfo[j]);
                                    break;
                                }
                            }
                        }
                    }
                }

                // On OK the dialog's list replaces the form's list. The sheets are rebuilt with
                // false as the last argument, and the gated sheet-change call loads the active
                // sheet's data.
                pubXMLFileLst = tempXMLFileInfo;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
                bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                // Cancel restores the original list object, including its load and editing flags.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// 公式
        /// </summary>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Toggling Checked raises tsbFormula_CheckedChanged, which applies the new state. The
            // following EditChange call then marks the active sheet as edited.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// 填报说明
        /// </summary>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Shows or hides the lower info panel to match the button's checked state.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// 全屏
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }
        /// <summary>
        /// 增加行
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            // Adds a row only on the 扣缴企业所得税合同备案 sheet; a null active sheet or any other sheet
            // does nothing.
            int Xindex = 2;
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if (fpSpread1.ActiveSheet == null)
            {

            }
            else if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.扣缴企业所得税合同备案)
            {
                tsbAddLineOD_SDS_KJQYSDSHTBAXX();
            }
        }

        /// <summary>
        /// 删除行
        /// </summary>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            // Removes the last row only while the sheet has more than 5 rows. Rows 0..4, the
            // header rows plus the first data row, are never removed.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.扣缴企业所得税合同备案)
            {
                fpSpread1.StopCellEditing();

                FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
                int rowcount = sv.RowCount;
                if (rowcount > 5)
                {
                    sv.RemoveRows(rowcount - 1, 1);
                }
            }
        }

        /// <summary>
        /// 是否公式校验点击控制按钮
        /// </summary>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the flag for the active sheet, then turns formulas on or off and changes cell
            // locking to match. The button text turns red when checking is on and black when it is
            // off.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            FpSOperater.Changelockstate(fpSpread1.ActiveSheet, tsbFormula.Checked);

            if (tsbFormula.Checked)
                tsbFormula.ForeColor = System.Drawing.Color.Red;
            else
                tsbFormula.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// 模版下载
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 查询按钮
        /// </summary>
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            // Grabs the active sheet before committing edits. All writes below go to this sheet,
            // whichever sheet is active.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;

            fpSpread1.StopCellEditing();
            List<OD_SDS_KJQYSDSHTBAXX2> KjslBAlist = new List<OD_SDS_KJQYSDSHTBAXX2>();
            // Filters the reply fetched on Load. The server is not queried again, so results can
            // only be as fresh as the form's opening.
            KjslBAlist = GetChaxunList();
            if (KjslBAlist != null && KjslBAlist.Count > 0)
            {
                // Cuts the sheet back to 5 rows by removing the last row repeatedly. With 9 rows,
                // 4 are removed, leaving rows 0..4.
                if (sv.RowCount > 5)
                {
                    int initialRowCount = sv.RowCount;
                    for (int i = 0; i < initialRowCount - 5; i++)
                    {
                        sv.RemoveRows(sv.RowCount - 1, 1);
                    }
                }
                // Blanks columns 0..16 of row 4, so the single template data row holds no old
                // values or tick before refilling.
                for (int i = 0; i <= 16; i++)
                {
                    sv.Cells[4, i].Text = "";
                }
                // Grows the sheet by Count-1 rows, as the load does, so records fill rows 4
                // onward.
                for (int i = 0; i < KjslBAlist.Count - 1; i++)//增加行
                {
                    tsbAddLineOD_SDS_KJQYSDSHTBAXX();
                }
                // Cell by cell this is the same mapping as LoadOD_SDS_KJQYSDSHTBAXX, including the
                // country split and the skipped "1900" dates.
                for (int i = 0; i < KjslBAlist.Count; i++)//数据
                {
                    if (KjslBAlist[i].KJYWLX != null)
                    {
                        sv.Cells[i + 4, 1].Text = KjslBAlist[i].KJYWLX.ToString();
                    }
                    if (KjslBAlist[i].FJMZZNSSBH != null)
                    {
                        sv.Cells[i + 4, 2].Text = KjslBAlist[i].FJMZZNSSBH.ToString();
                    }
                    if (KjslBAlist[i].NSRZQJMGDQMC != null)
                    {
                        if (KjslBAlist[i].NSRZQJMGDQMC.ToString() != "")
                        {
                            string[] strlist = KjslBAlist[i].NSRZQJMGDQMC.ToString().Split(new char[] { ' ' });
                            sv.Cells[i + 4, 3].Text = strlist[0];
                        }
                        else
                        {
                            sv.Cells[i + 4, 3].Text = "";
                        }
                    }
                    if (KjslBAlist[i].NSRZWMC != null)
                    {
                        sv.Cells[i + 4, 4].Text = KjslBAlist[i].NSRZWMC.ToString();
                    }
                    if (KjslBAlist[i].NSRYWMC != null)
                    {
                        sv.Cells[i + 4, 5].Text = KjslBAlist[i].NSRYWMC.ToString();
                    }
                    if (KjslBAlist[i].JMGNSRZWMC != null)
                    {
                        sv.Cells[i + 4, 6].Text = KjslBAlist[i].JMGNSRZWMC.ToString();
                    }
                    if (KjslBAlist[i].JMGNSRYWMC != null)
                    {
                        sv.Cells[i + 4, 7].Text = KjslBAlist[i].JMGNSRYWMC.ToString();
                    }
                    if (KjslBAlist[i].NSRZQJMGZWDZ != null)
                    {
                        sv.Cells[i + 4, 8].Text = KjslBAlist[i].NSRZQJMGZWDZ.ToString();
                    }
                    if (KjslBAlist[i].NSRZQJMGYWDZ != null)
                    {
                        sv.Cells[i + 4, 9].Text = KjslBAlist[i].NSRZQJMGYWDZ.ToString();
                    }
                    if (KjslBAlist[i].HTMC != null)
                    {
                        sv.Cells[i + 4, 10].Text = KjslBAlist[i].HTMC.ToString();
                    }
                    if (KjslBAlist[i].HTBH != null)
                    {
                        sv.Cells[i + 4, 11].Text = KjslBAlist[i].HTBH.ToString();
                    }
                    if (KjslBAlist[i].HTDJBH != null)
                    {
                        sv.Cells[i + 4, 12].Text = KjslBAlist[i].HTDJBH.ToString();
                    }
                    if (KjslBAlist[i].HTZXQSSJ != null)
                    {
                        if (!KjslBAlist[i].HTZXQSSJ.ToString().Contains("1900"))
                        {
                            sv.Cells[i + 4, 13].Text = KjslBAlist[i].HTZXQSSJ.ToString();
                        }
                    }
                    if (KjslBAlist[i].HTZXZZSJ != null)
                    {
                        if (!KjslBAlist[i].HTZXZZSJ.ToString().Contains("1900"))
                        {
                            sv.Cells[i + 4, 14].Text = KjslBAlist[i].HTZXZZSJ.ToString();
                        }
                    }
                    if (KjslBAlist[i].HTZJE != null)
                    {
                        sv.Cells[i + 4, 15].Text = KjslBAlist[i].HTZJE.ToString();
                    }
                    if (KjslBAlist[i].ZFSDXM != null)
                    {
                        sv.Cells[i + 4, 16].Text = KjslBAlist[i].ZFSDXM.ToString();
                    }
                }
            }
            else
            {
                // When no record matches, the previous rows stay on the sheet unchanged.
                MessageEx.ShowInfoMsg("没有查询到符合条件的合同备案信息，请修改查询条件");
            }
        }

        /// <summary>
        /// 快速填写
        /// </summary>
        private void tsbKSTX_Click(object sender, EventArgs e)
        {
            try
            {
                FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
                // Stops unless exactly one data row is ticked.
                if (!Check_DataKSTX(fpSpread1.ActiveSheet))
                {
                    return;
                }
                // Scans rows 4 to RowCount-1. Each row whose column 0 reads "True" overwrites
                // KSTXHtxx, and the check above limits this to one row.
                for (int A1 = 1; A1 <= sv.RowCount - 4; A1++)
                {
                    // Column 0 is converted with ToString before its own null check, so a row with
                    // no tick value throws; the outer catch only logs it, and the form then stays
                    // open.
                    if (sv.Cells[A1 + 3, 0].Value.ToString() == "True")
                    {
                        OD_SDS_KJQYSDSHTBAXX2 kstxtemp = new OD_SDS_KJQYSDSHTBAXX2();
                        if (sv.Cells[A1 + 3, 0].Value != null)
                        {
                            kstxtemp.XZ1 = sv.Cells[A1 + 3, 0].Value.ToString();
                        }
                        kstxtemp.KJYWLX = sv.Cells[A1 + 3, 1].Text.Trim();
                        kstxtemp.FJMZZNSSBH = sv.Cells[A1 + 3, 2].Text.Trim();
                        kstxtemp.NSRZQJMGDQMC = sv.Cells[A1 + 3, 3].Text.Trim();
                        kstxtemp.NSRZWMC = sv.Cells[A1 + 3, 4].Text.Trim();
                        kstxtemp.NSRYWMC = sv.Cells[A1 + 3, 5].Text.Trim();
                        kstxtemp.JMGNSRZWMC = sv.Cells[A1 + 3, 6].Text.Trim();
                        kstxtemp.JMGNSRYWMC = sv.Cells[A1 + 3, 7].Text.Trim();
                        kstxtemp.NSRZQJMGZWDZ = sv.Cells[A1 + 3, 8].Text.Trim();
                        kstxtemp.NSRZQJMGYWDZ = sv.Cells[A1 + 3, 9].Text.Trim();
                        kstxtemp.HTMC = sv.Cells[A1 + 3, 10].Text.Trim();
                        kstxtemp.HTBH = sv.Cells[A1 + 3, 11].Text.Trim();
                        kstxtemp.HTDJBH = sv.Cells[A1 + 3, 12].Text.Trim();
                        kstxtemp.HTZXQSSJ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[A1 + 3, 13].Text.Trim());
                        kstxtemp.HTZXZZSJ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[A1 + 3, 14].Text.Trim());
                        kstxtemp.HTZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[A1 + 3, 15].Text.Trim());
                        kstxtemp.ZFSDXM = sv.Cells[A1 + 3, 16].Text.Trim();
                        // Unlike the save path, the country column is copied as the displayed text
                        // only, with no code added.
                        KSTXHtxx = kstxtemp;
                    }
                }
                // Closing is the hand-off: the caller reads KSTXHtxx after the form closes.
                this.Close();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        #endregion
        #region 页面切换事件
        /// <summary>
        /// 设置dgvBXX状态栏
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Each bound row must be an OD_SB_SBReport. The name column shows "BJC(BSM)", the
            // required column shows √ or nothing, and the saved column shows √, or a red × when
            // not saved.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport sbr = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", sbr.OD_BB_BXX.BJC, sbr.OD_BB_BXX.BSM);
                if (sbr.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (sbr.IsSaved)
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

        #region 提取申请数据从本地XML中获取和从数据库中获取
        /// <summary>
        /// 提取申请数据从服务器
        /// </summary>
        private void tqsqsj()
        {
            // Runs only when the company's OD_SFTQSQSJ setting is 1 and the CA or security check
            // passes; otherwise it returns quietly.
            if (Common.Model.PublicInfo.Sys_Comp.OD_SFTQSQSJ == 1)
            {
                if (!OD_SB_Veryfy.CAOrSafeVeryfy(this.Controls))
                {
                    return;
                }

                string BGSJ = string.Empty;
                string KSSJ = string.Empty;
                string JSSJ = string.Empty;

                // Picks the period string for the current MonthSeasonYear; if it matches none of
                // the three cases, BGSJ stays empty.
                if (MonthSeasonYear == EnumMonthSeasonYear.月度)
                {
                    BGSJ = OD_SB_Date.MonthString;
                }
                else if (MonthSeasonYear == EnumMonthSeasonYear.季度)
                {
                    BGSJ = OD_SB_Date.SeasonString;
                }
                else if (MonthSeasonYear == EnumMonthSeasonYear.年度)
                {
                    BGSJ = OD_SB_Date.YearString;
                }

                if (Common.Model.PublicInfo.Sys_Comp.OD_SFTQSQSJ == 1)
                {
                    // The request code is taken from the SZ field of the 小型微利实际预缴企业所得税三级附表 report
                    // definition.
                    string strRequestCode = BLLInstance.CreateOD_BB_BXX().GetModel((int)EnumOD_SB_UISZDM.小型微利实际预缴企业所得税三级附表).SZ;

                    if (MonthSeasonYear == EnumMonthSeasonYear.月度)
                    {
                        // Start is the first day of OD_SB_Date.MonthDate's month, and end is one
                        // month later minus a day. For a February in a non-leap year that is the
                        // 1st to the 28th.
                        KSSJ = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).ToString("yyyy-MM-dd");
                        JSSJ = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
                    }
                    else if (MonthSeasonYear == EnumMonthSeasonYear.季度)
                    {
                        KSSJ = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).ToString("yyyy-MM-dd");
                        JSSJ = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
                    }
                    else if (MonthSeasonYear == EnumMonthSeasonYear.季度)
                    {
                        KSSJ = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).ToString("yyyy-MM-dd");
                        JSSJ = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
                    }

                    List<JDataBody> outReqBody = new List<JDataBody>();

                    // XmlResolver is null, so the config file and the server replies are parsed
                    // without resolving external resources.
                    XmlDocument doc1 = new XmlDocument();
                    doc1.XmlResolver = null;
                    doc1.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\wlpz.XML"));
                    // The post URL is built from the extract IP and port plus the text of a child
                    // node of the first SB_wlpzxx element in wlpz.XML.
                    string postPath = @"http://" + OD_SB_Method.ExtractIP + @":" + OD_SB_Method.ExtractPort + doc1.GetElementsByTagName("SB_wlpzxx").Item(0).ChildNodes.Item(18).InnerText.ToString();
                    string NSRSBH = Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
                    outReqBody = new OD_SB_Declare().GetExtractFromServerParam(NSRSBH, strRequestCode, KSSJ, JSSJ);
                    // Posts the request body built for this taxpayer, request code and date range;
                    // only EnumJFlag.OK moves on to parsing.
                    JResult result = new JTransmit(postPath).PostData(outReqBody);
                    if (result.Flag == EnumJFlag.OK)
                    {
                        doc1.LoadXml(result.Value);
                        // The reply's flag element decides the outcome: "0" means data was
                        // returned, "1" shows "data does not exist", "2" shows "extract failed".
                        // Any other value shows nothing.
                        string flag = doc1.GetElementsByTagName("flag").Item(0).InnerText.ToString();
                        if (flag == "0")
                        {
                            Common.Utility.MessageEx.ShowOkMsg("从服务器提取基础数据成功！");
                            // The sqsj element holds an XML document as text; it is parsed again
                            // and replaces the reply in the same XmlDocument.
                            doc1.LoadXml(doc1.GetElementsByTagName("sqsj").Item(0).InnerText.ToString());
                            if (!Directory.Exists(Application.StartupPath + "\\OnlineDeclare\\SQSJ"))//判断是否存在对应的文件夹
                            {
                                Directory.CreateDirectory(Application.StartupPath + "\\OnlineDeclare\\SQSJ");
                            }
                            // The file is written only for the monthly period, under the SQSJ
                            // folder as the taxpayer ID followed by _SD_HD.xml. Other periods save
                            // nothing before the load step.
                            if (MonthSeasonYear == EnumMonthSeasonYear.月度)
                            {
                                doc1.Save(Application.StartupPath + "\\OnlineDeclare\\SQSJ\\" + Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString() + "_" + "SD_HD.xml");
                            }
                            // Reads the file named by Report_CRC_Control_Name.sdssqsj, which is
                            // separate from the name used by the save above.
                            LoadsdsHDSQSJXml();

                        }
                        else if (flag == "1")
                        {
                            Common.Utility.MessageEx.ShowWarnMsg("基础数据不存在！");
                        }
                        else if (flag == "2")
                        {
                            Common.Utility.MessageEx.ShowErrorMsg("提取基础数据失败！");
                        }
                    }
                    else
                    {
                        Common.Utility.MessageEx.ShowErrorMsg("从服务器获取基础数据失败！");
                    }
                }
            }
        }
        /// <summary>
        /// 提取申报数据从本地HD.XML
        /// </summary>
        private void LoadsdsHDSQSJXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            string stdSQSJxmlPath = Application.StartupPath + @"\OnlineDeclare\SQSJ\" + Report_CRC_Control_Name.sdssqsj;
            // Does nothing when the file is missing or the active sheet is not the
            // 小型微利实际预缴企业所得税三级附表 sheet. Otherwise it copies the yjje attribute of the first child
            // of the document's second node into a fixed cell.
            if (File.Exists(stdSQSJxmlPath))
            {
                doc.Load(stdSQSJxmlPath);
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.小型微利实际预缴企业所得税三级附表)
                {
                    fpSpread1.ActiveSheet.Cells[19, 4].Text = doc.ChildNodes[1].ChildNodes[0].Attributes["yjje"].Value.ToString();
                }
            }
        }

        /// <summary>
        /// Checks the active sheet's BDH but has no action for the 扣缴企业所得税合同备案 sheet.
        /// </summary>
        private void LoadkjqysdsSQSJDb()
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.扣缴企业所得税合同备案)
            {
            }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 是否修改
        /// </summary>
        public bool IsEditing()
        {
            // Lets the owner ask whether any sheet has unsaved edits, using the same flags that
            // tsbDeclare_Click checks.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// Marks the active sheet as edited; tsbFormula_Click calls it directly with null
        /// arguments.
        /// </summary>
        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }
        #endregion

        #region 装载服务器反馈数据
        public void UpdateSBState()
        {

        }
        #endregion

        #region 扣缴企业所得税合同备案信息
        /// <summary>
        /// 扣缴企业所得税合同备案信息-增加行
        /// </summary>
        private void tsbAddLineOD_SDS_KJQYSDSHTBAXX()
        {
            //如果当前界面为“扣缴企业所得税合同备案信息”，则执行增加行
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            // The loop only checks that a 扣缴企业所得税合同备案 sheet exists; the row is then added to the
            // active sheet.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_UISZDM.扣缴企业所得税合同备案)
                {
                    // Inserts a row before the last one, copies the old last row, now one lower,
                    // onto the new row, then blanks the last row. With 5 rows, row 4 moves to 5,
                    // is copied back into 4, and row 5 is cleared, so the new empty row ends up
                    // last with the same cell setup.
                    sv.AddRows(sv.RowCount - 1, 1);
                    sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 1, j].Text = "";
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// 扣缴企业所得税合同备案信息-查询条件
        /// </summary>
        private int GetOD_SDS_KJQYSDSHTBAXXIndexCXTJ()
        {
            // Scans column 0 for the 查询条件 marker so the index follows the layout; returns 2 if it
            // is absent and 0 on any other sheet.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.扣缴企业所得税合同备案)
            {
                for (int i = 0; i < sv.RowCount; i++)//防止政策变动的情况
                {
                    if (sv.Cells[i, 0].Text.Trim() == "查询条件")
                        return i;
                }
                return 2;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 扣缴企业所得税合同备案信息-合同备案信息
        /// </summary>
        private int GetOD_SDS_KJQYSDSHTBAXXIndexHTBAXX()
        {
            // Same scan for the 合同备案信息 marker. Callers treat the result as the header row of the
            // record grid, with the data two rows below it.
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.扣缴企业所得税合同备案)
            {
                for (int i = 0; i < sv.RowCount; i++)//防止政策变动的情况
                {
                    if (sv.Cells[i, 0].Text.Trim() == "合同备案信息")
                        return i;
                }
                return 2;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Keeps column 0 acting like radio buttons: a change in a data row's tick cell clears the
        /// tick on every other data row and sets the changed row to "True".
        /// </summary>
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            fpSpread1.StopCellEditing();

            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            //如果当前界面为“扣缴企业所得税合同备案信息”，则执行
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.扣缴企业所得税合同备案)
            {
                try
                {
                    int businessQualificationindex = 2;

                    // With the fallback of 2, the tick-only rule covers rows 4 and below.
                    businessQualificationindex = GetOD_SDS_KJQYSDSHTBAXXIndexHTBAXX();

                    // A null argument, as used by tsbClear_Click, skips the tick handling.
                    if (e != null)
                    {
                        //单选特殊处理
                        if (e.Row >= businessQualificationindex + 2 && e.Row <= sv.RowCount - 1 && e.Column == 0)
                        {
                            // Walks all data rows, writing "False" to each row except the changed
                            // one; the changed row is set to "True" again on every pass.
                            for (int i = businessQualificationindex + 2; i <= sv.RowCount - 1; i++)//防止政策变动的情况
                            {
                                if (i != e.Row)
                                {
                                    fpSpread1.ActiveSheet.Cells[i, 0].Value = "False";
                                }
                                fpSpread1.ActiveSheet.Cells[e.Row, 0].Value = "True";
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("扣缴企业所得税合同备案信息：", ex);
                }

            }
        }

        /// <summary>
        /// A click on column 3 from row 8 downward opens the country picker modally, owned by this
        /// form. The picker receives the Spread and the clicked cell's position.
        /// </summary>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            FarPoint.Win.Spread.SheetView sv = fpSpread1.ActiveSheet;
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.扣缴企业所得税合同备案)
            {
                if (e != null)
                {
                    if (e.Row >= 8 && e.Column == 3)
                    {
                        frmOD_BB_DM_Country frmtema = new frmOD_BB_DM_Country(this.fpSpread1, e.Row, e.Column)
                        {
                            Owner = this
                        };
                        frmtema.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Returns early unless bIsClickSheet is set. The tab click and the code that switches
        /// sheets set it, so a sheet change raised any other way loads nothing.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
                return;

            // Extract, add-line and delete-line are hidden for the two known sheets and shown for
            // every other sheet.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.小型微利实际预缴企业所得税三级附表
                || (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.扣缴企业所得税合同备案)
            {
                tsbExtract.Visible = false;
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            else
            {
                tsbExtract.Visible = true;
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            // Reset before loading, so each change loads only once until the gate is set again.
            bIsClickSheet = false;
            // Order matters: the sheet layout is loaded first, then Load_SB_Data, which throws if
            // the XML layout is missing, and then the instruction text for this BDH.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
        }

        /// <summary>
        /// Any exception while deciding on edit mode is logged and does not stop the edit; the
        /// 扣缴企业所得税合同备案 branch takes no action.
        /// </summary>
        private void fpSpread1_EditModeStarting(object sender, FarPoint.Win.Spread.EditModeStartingEventArgs e)
        {
            try
            {
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.扣缴企业所得税合同备案)
                {

                }
            }
            catch (Exception ex)
            {
                Log.Error("合同备案信息选择错误" + ex);
            }

        }

        /// <summary>
        /// Only opens the gate; the load happens in fpSpread1_ActiveSheetChanged when the tab
        /// switch completes.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }
        #endregion
        #region  点击拚接查询按钮

        /// <summary>
        /// 解析从服务器得到的‘合同备案信息’
        /// </summary>
        private List<OD_SDS_KJQYSDSHTBAXX2> GetHtbaxxList()
        {
            // Returns an empty list, never null, when Fxrst is empty or the grid node is missing.
            List<OD_SDS_KJQYSDSHTBAXX2> kstxsbxxlist = new List<OD_SDS_KJQYSDSHTBAXX2>();
            XmlNode xmlnode = null;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            //根据返回的报文格式解析进行解析，将各个字段对应的保存到结构体中
            if (!string.IsNullOrEmpty(Fxrst))
            {
                // A reply that is not valid XML throws from LoadXml. Load_SB_Data and
                // tsbSearch_Click do not catch this themselves.
                doc.LoadXml(Fxrst);
                // Each child of taxML/SBKjqysdsHtbaxxGrid becomes one record, kept in the reply's
                // order.
                xmlnode = SBBW_XmlOpr.GetNodeByPath(doc, @"taxML/SBKjqysdsHtbaxxGrid");

                if (xmlnode != null && xmlnode.ChildNodes.Count > 0)
                {

                    for (int i = 0; i < xmlnode.ChildNodes.Count; i++)
                    {
                        OD_SDS_KJQYSDSHTBAXX2 kstxsbxx = new OD_SDS_KJQYSDSHTBAXX2();
                        XmlNode xmlnodetemp = xmlnode.ChildNodes.Item(i);
                        // Child elements are matched by exact name, in any order. Unknown names
                        // are ignored, and a repeated name overwrites the earlier value.
                        for (int j = 0; j < xmlnodetemp.ChildNodes.Count; j++)
                        {
                            // The kjlx code is turned into a label: "1" gives 法定源泉扣缴 and "2" gives
                            // 指定扣缴. Any other value leaves KJYWLX null, so its cell is left alone
                            // when the sheet is filled.
                            if (xmlnodetemp.ChildNodes[j].Name == "kjlx")
                            {
                                if (xmlnodetemp.ChildNodes[j].InnerText == "1")
                                {
                                    kstxsbxx.KJYWLX = "法定源泉扣缴";
                                }
                                else if (xmlnodetemp.ChildNodes[j].InnerText == "2")
                                {
                                    kstxsbxx.KJYWLX = "指定扣缴";
                                }
                            }
                            if (xmlnodetemp.ChildNodes[j].Name == "fjmnsrsbh")
                            {
                                kstxsbxx.FJMZZNSSBH = xmlnodetemp.ChildNodes[j].InnerText.Trim();
                            }
                            if (xmlnodetemp.ChildNodes[j].Name == "fjmnsrzqjmgdqmcjdm")
                            {
                                kstxsbxx.NSRZQJMGDQMC = xmlnodetemp.ChildNodes[j].InnerText.Trim();
                            }
                            if (xmlnodetemp.ChildNodes[j].Name == "fjmqyzwmc")
                            {
                                kstxsbxx.NSRZWMC = xmlnodetemp.ChildNodes[j].InnerText.Trim();
                            }
                            if (xmlnodetemp.ChildNodes[j].Name == "fjmqyywmc")
                            {
                                kstxsbxx.NSRYWMC = xmlnodetemp.ChildNodes[j].InnerText.Trim();
                            }
                            if (xmlnodetemp.ChildNodes[j].Name == "zqjmgnsrzwmc")
                            {
                                kstxsbxx.JMGNSRZWMC = xmlnodetemp.ChildNodes[j].InnerText.Trim();
                            }
                            if (xmlnodetemp.ChildNodes[j].Name == "zqjmgnsrywmc")
                            {
                                kstxsbxx.JMGNSRYWMC = xmlnodetemp.ChildNodes[j].InnerText.Trim();
                            }
                            if (xmlnodetemp.ChildNodes[j].Name == "hthxymc")
                            {
                                kstxsbxx.HTMC = xmlnodetemp.ChildNodes[j].InnerText.Trim();
                            }
                            if (xmlnodetemp.ChildNodes[j].Name == "hth")
                            {
                                kstxsbxx.HTBH = xmlnodetemp.ChildNodes[j].InnerText.Trim();
                            }
                            if (xmlnodetemp.ChildNodes[j].Name == "htqyrq")
                            {
                                kstxsbxx.HTZXQSSJ = OD_DataConvert.GetDatetimeFromCellText2(xmlnodetemp.ChildNodes[j].InnerText.Trim());
                            }
                            if (xmlnodetemp.ChildNodes[j].Name == "htyxqx")
                            {
                                kstxsbxx.HTZXZZSJ = OD_DataConvert.GetDatetimeFromCellText2(xmlnodetemp.ChildNodes[j].InnerText.Trim());
                            }
                            if (xmlnodetemp.ChildNodes[j].Name == "htje")
                            {
                                kstxsbxx.HTZJE = OD_DataConvert.GetDecimalFromCellText(xmlnodetemp.ChildNodes[j].InnerText.Trim());
                            }
                            if (xmlnodetemp.ChildNodes[j].Name == "fjmqyzqjmgzwdz")
                            {
                                kstxsbxx.NSRZQJMGZWDZ = xmlnodetemp.ChildNodes[j].InnerText.Trim();
                            }
                            if (xmlnodetemp.ChildNodes[j].Name == "fjmqyzqjmgywdz")
                            {
                                kstxsbxx.NSRZQJMGYWDZ = xmlnodetemp.ChildNodes[j].InnerText.Trim();
                            }
                            // The country code element is kept in NSRZQJMGDQDM, a field the sheet
                            // fill does not display.
                            if (xmlnodetemp.ChildNodes[j].Name == "gjhdqszDm")
                            {
                                kstxsbxx.NSRZQJMGDQDM = xmlnodetemp.ChildNodes[j].InnerText.Trim();
                            }
                            if (xmlnodetemp.ChildNodes[j].Name == "xthtbh")
                            {
                                kstxsbxx.HTDJBH = xmlnodetemp.ChildNodes[j].InnerText.Trim();
                            }
                            if (xmlnodetemp.ChildNodes[j].Name == "qysdssdlxDm")
                            {
                                kstxsbxx.ZFSDXM = xmlnodetemp.ChildNodes[j].InnerText.Trim();
                            }
                            // htbz and uuid are kept in BY1 and BY2. They travel with the record
                            // but are not shown on the sheet.
                            if (xmlnodetemp.ChildNodes[j].Name == "htbz")
                            {
                                kstxsbxx.BY1 = xmlnodetemp.ChildNodes[j].InnerText.Trim();
                            }
                            if (xmlnodetemp.ChildNodes[j].Name == "uuid")
                            {
                                kstxsbxx.BY2 = xmlnodetemp.ChildNodes[j].InnerText.Trim();
                            }
                        }
                        kstxsbxxlist.Add(kstxsbxx);

                    }
                }
            }
            return kstxsbxxlist;
        }

        /// <summary>
        /// 查询-拼接查询
        /// </summary>
        /// <returns></returns>
        public List<OD_SDS_KJQYSDSHTBAXX2> GetChaxunList()
        {
            // Builds the filter from the text boxes and the checked date pickers, then narrows the
            // parsed reply.
            List<OD_SDS_KJQYSDSHTBAXX2> KjslBAlist = new List<OD_SDS_KJQYSDSHTBAXX2>();
            string fjmzznssbh;
            string htbh;
            string htdjbh;
            string htzxqssj;
            string htzxzzsj;
            string tempstrDay;

            //文本框得到
            fjmzznssbh = txtFjmzznssbh.Text.Trim();
            htbh = txtHtbh.Text.Trim();
            htdjbh = txtHtdjbh.Text.Trim();
            htzxqssj = "";
            htzxzzsj = "";


            // A date filter is active only when its picker is ticked; the value is then compared
            // as a yyyy-MM-dd string.
            if (dtpHtzxqssj.Checked)
            {
                htzxqssj = dtpHtzxqssj.Value.ToString("yyyy-MM-dd");
            }
            if (dtpHtzxzzsj.Checked)
            {
                htzxzzsj = dtpHtzxzzsj.Value.ToString("yyyy-MM-dd");
            }

            // The day is read here but plays no part in the filtering below.
            tempstrDay = NowDayandXuanzheDay;
            //得到服务器返回的‘合同备案信息’
            List<OD_SDS_KJQYSDSHTBAXX2> tmpkstxsbxxlist = GetHtbaxxList();

            //判断筛选条件
            //得到筛选后数据
            KjslBAlist = tmpkstxsbxxlist;
            // With every box empty and both pickers unticked, the full parsed list is returned
            // unchanged.
            if (string.IsNullOrEmpty(fjmzznssbh) && string.IsNullOrEmpty(htbh)
                && string.IsNullOrEmpty(htdjbh) && !dtpHtzxqssj.Checked && !dtpHtzxzzsj.Checked)
            {
                KjslBAlist = tmpkstxsbxxlist;
            }
            else
            {
                if (!string.IsNullOrEmpty(fjmzznssbh))
                {
                    // Each text filter is a prefix match, and the filters are combined with AND,
                    // each narrowing the result of the one before. A record without the field
                    // is left out.
                    KjslBAlist = tmpkstxsbxxlist.Where(p => p.FJMZZNSSBH != null && p.FJMZZNSSBH.StartsWith(fjmzznssbh)).ToList();
                }
                if (!string.IsNullOrEmpty(htbh))
                {
                    KjslBAlist = KjslBAlist.Where(p => p.HTBH != null && p.HTBH.StartsWith(htbh)).ToList();
                }
                if (!string.IsNullOrEmpty(htdjbh))
                {
                    KjslBAlist = KjslBAlist.Where(p => p.HTDJBH != null && p.HTDJBH.StartsWith(htdjbh)).ToList();
                }
                // A date filter keeps only records whose date has a value and matches the picker's
                // yyyy-MM-dd text. Only the calendar date is compared, so times of day do not
                // matter.
                if (htzxqssj != null)
                {
                    if (dtpHtzxqssj.Checked)
                        KjslBAlist = KjslBAlist.FindAll(i => i.HTZXQSSJ.HasValue && i.HTZXQSSJ.Value.ToString("yyyy-MM-dd").Substring(0, 10) == htzxqssj);
                }
                if (htzxzzsj != null)
                {
                    if (dtpHtzxzzsj.Checked)
                        KjslBAlist = KjslBAlist.FindAll(i => i.HTZXZZSJ.HasValue && i.HTZXZZSJ.Value.ToString("yyyy-MM-dd").Substring(0, 10) == htzxzzsj);
                }
            }
            // Returns the narrowed list, which may be empty; tsbSearch_Click then shows a message
            // and leaves the sheet as it was.
            return KjslBAlist;
        }



        #endregion




        /// <summary>
        /// 锁定单元格并设置为灰色
        /// </summary>
        private void LockCell(FarPoint.Win.Spread.SheetView sv, int row_begin, int row_end, int colum_begin, int colum_end)
        {
            // Ranges are half-open: LockCell(sv, 2, 5, 0, 3) locks rows 2..4 and columns 0..2.
            // Each locked cell is painted RGB 238,238,238.
            for (int i = row_begin; i < row_end; i++)
            {
                for (int j = colum_begin; j < colum_end; j++)
                {
                    sv.Cells[i, j].Locked = true;
                    sv.Cells[i, j].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                }
            }
        }

        /// <summary>
        /// 激发change事件
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        public void changeEventTrigger(int row, int col)
        {
            // Builds change arguments for a given cell and runs the change handler directly.
            // changeEventTrigger(5, 0) on the record sheet, with the default header row, ticks row
            // 5 and clears the tick on every other data row.
            FarPoint.Win.Spread.ChangeEventArgs args = new FarPoint.Win.Spread.ChangeEventArgs((FarPoint.Win.Spread.SpreadView)null, row, col);
            fpSpread1_Change(null, args);
        }


        /// <summary>
        /// 判断是否可见
        /// </summary>
        /// <returns></returns>
        private string IFCZ(int bdh)
        {
            // Returns "Y" when at least one entry with this BDH is visible, otherwise "N",
            // including when no entry has the BDH.
            string strcz = "N";
            for (int K = 0; K < pubXMLFileLst.Count; K++)//根据表单名称获取要处理的表信息
            {
                if (bdh == pubXMLFileLst[K].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[K].IsVisible)
                    {
                        strcz = "Y";
                    }
                }
            }
            return strcz;
        }



        /// <summary>
        /// 得到两数中的较小值
        /// </summary>
        /// <param name="s1"></param>
        /// <param name="s2"></param>
        /// <returns></returns>
        private string MinData(decimal s1, decimal s2)
        {
            string result;
            // Returns the smaller value rounded to 2 decimals as text; on a tie s2 is used.
            // MinData(3.456m, 5m) gives "3.46".
            if (s1 >= s2)
            {
                result = Math.Round(s2, 2).ToString();
            }
            else
            {
                result = Math.Round(s1, 2).ToString();
            }
            return result;
        }


        /// <summary>
        /// 比较时间
        /// </summary>
        /// <param name="kssj"></param>
        /// <param name="jssj"></param>
        /// <returns></returns>
        private bool BijiaoTime(string kssj, string jssj)
        {
            try
            {
                // Returns false only when both strings are present and the parsed start is later
                // than the end. Every other case, including a parse exception, gives true.
                bool flag = true;
                if (!string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    // Both texts go through OD_DataConvert before Convert.ToDateTime. If the
                    // parsed start is one day after the end, the result is false.
                    DateTime kstime = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(kssj));
                    DateTime jstime = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(jssj));
                    if (kstime > jstime)
                    {
                        flag = false;
                    }
                    else
                    {
                        flag = true;
                    }
                }
                else if (string.IsNullOrEmpty(kssj) && string.IsNullOrEmpty(jssj))
                {
                    // Two empty values count as a valid range.
                    flag = true;

                }
                else if (string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    // A missing start with a given end is accepted. A given start with a missing
                    // end matches no branch and keeps the initial true.
                    flag = true;
                }
                return flag;
            }
            catch (Exception ex)
            {
                // A conversion failure is logged and treated as a valid range, not passed to the
                // caller.
                Common.Utility.Log.Error("比较时间" + ex);
                return true;
            }

        }
    }
}
