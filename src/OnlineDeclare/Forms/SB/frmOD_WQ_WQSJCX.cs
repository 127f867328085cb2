/*
 * Lets the user pick a date range and one of two radio options, rabZzsYb or rabZzsXgm, and shows
 * the matching tax forms as spreadsheet tabs filled from XML fetched through FxSoap. pubXMLFileLst
 * is the shared table list: the two loaders rebuild it from the OD_BB_BXX rows, filtered by radio
 * and, on some paths, by the start date, and FpSOperater turns it into sheets. A successful query
 * caches its XML in xmlstryb or xmlstrxgm, and Load_SB_Data reparses that cache into the active
 * sheet, picking a fixed cell map by the sheet's Tag. The rebuild paths share one order of calls:
 * rebuild the list, load the sheets, set bIsClickSheet, call fpSpread1_ActiveSheetChanged
 * directly, then AddFormula. Later tab changes go through the same handler, so each sheet is
 * filled when it becomes active.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Forms.Properties;
using Pelbevio.eTax.OnlineDeclare.Model;

using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;

using System.Text.RegularExpressions;　//正则表达式
using Pelbevio.eTax.Common.Public;
using Ionic.Zip;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using FarPoint.Win.Spread.CellType;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;
namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    ///<summary>
    ///<para>功能名称：往期数据查询</para>
    ///<para>功能描述：查询纳税人往期已申报的数据。</para>
    ///</summary>
    public partial class frmOD_WQ_WQSJCX : Form
    {
        private string xmlstr = "";
        /// <summary>
        /// Holds the XML of the last successful GetWqsjcxNew query made with rabZzsYb checked, or
        /// empty. Load_SB_Data parses it again on every fill of tables 100, 101, 102, 105, 1201 and
        /// 1202 instead of keeping a parsed document, so switching tabs needs no new query.
        /// </summary>
        private string xmlstryb = "";
        /// <summary>
        /// Holds the XML of the last successful GetWqsjcxxgmNew query, or empty after a failed one.
        /// Tables 120 and 121 read it, and it is not cleared when the user switches radio, so going
        /// back to rabZzsXgm can show the earlier result again.
        /// </summary>
        private string xmlstrxgm = "";
        /// <summary>
        /// Starts true; SetISYBNSRFlag overwrites it from NSRLB, setting true for 1 and false for
        /// 2.
        /// </summary>
        private bool ISYBNSR = true;
        private bool btnBBQHIsClick = false;
        private Boolean tq_tag = false;
        /// <summary>
        /// 全局变量：标志当前税票表是否被修改
        /// </summary>
        private bool pubIsYZL = false;
        /// <summary>
        /// 全局变量：获取申报表结构信息
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        /// <summary>
        /// 全局变量：标志切换Sheet
        /// </summary>
        private bool bIsClickSheet = true;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmOD_WQ_WQSJCX()
        {
            InitializeComponent();
        }
        #endregion

        #region 私有方法：获取税期
        /// <summary>
        /// 获取税期
        /// </summary>
        /// <returns>月份或季度</returns>
        private string GetSq()
        {
            // A deadline setting of "30" means quarterly periods; any other value means monthly.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.DY_990301_3_纳税期限) == "30")
            {
                // A new OD_SB_Config is created on every call, so the setting is looked up each
                // time rather than kept in this form; GetSqL, GetSqP, GetSqLast and GetSpanString
                // repeat the same test.
                return OD_SB_Date.SeasonString;
            }
            else
            {
                return OD_SB_Date.MonthString;
            }
        }
        #endregion

        #region 私有方法：获取前一个税期下的声明
        /// <summary>
        /// 获取前一个税期下的声明
        /// </summary>
        /// <returns>月份或季度</returns>
        private string GetSqL()
        {
            // Same "30" test as GetSq, here picking the L members of OD_SB_Date.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.DY_990301_3_纳税期限) == "30")
            {
                return OD_SB_Date.SeasonStringL;
            }
            else
            {
                return OD_SB_Date.MonthStringL;
            }
        }
        #endregion

        #region 私有方法：获取后一个税期下的声明
        /// <summary>
        /// 获取后一个税期下的声明
        /// </summary>
        /// <returns>月份或季度</returns>
        private string GetSqP()
        {
            // Same test, picking the P members of OD_SB_Date.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.DY_990301_3_纳税期限) == "30")
            {
                return OD_SB_Date.SeasonStringP;
            }
            else
            {
                return OD_SB_Date.MonthStringP;
            }
        }
        #endregion

        #region 私有方法：获取最后一个税期下的声明
        /// <summary>
        /// 获取最后一个税期下的声明
        /// </summary>
        /// <returns>月份或季度</returns>
        private string GetSqLast()
        {
            // Same test, picking the Last members of OD_SB_Date.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.DY_990301_3_纳税期限) == "30")
            {
                return OD_SB_Date.SeasonStringLast;
            }
            else
            {
                return OD_SB_Date.MonthStringLast;
            }
        }
        #endregion

        #region 私有方法：获取时间段
        /// <summary>
        /// 获取时间段
        /// </summary>
        /// <returns>月份或季度</returns>
        private string GetSpanString()
        {
            // Same test, picking the span string; its format comes from OD_SB_Date and is not
            // built here.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.DY_990301_3_纳税期限) == "30")
            {
                return OD_SB_Date.SeasonSpanString;
            }
            else
            {
                return OD_SB_Date.MonthSpanString;
            }
        }
        #endregion


        #region 私有方法：加载OD_XMLFileInfo
        /// <summary>
        /// 加载OD_XMLFileInfo
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Clearing first means every call starts again from the database rows, so entries from
            // an earlier radio or date choice never carry over into the new sheet set.
            pubXMLFileLst.Clear();

            // 12 is the argument passed to GetModelList; its meaning is not shown here. The rows
            // are sorted by OrderNo so the sheet tabs appear in that order.
            IList<OD_BB_BXX> modelList = BLLInstance.CreateOD_BB_BXX().GetModelList(12).OrderBy(r => r.OrderNo).ToList<OD_BB_BXX>();

            // Each OD_BB_BXX row becomes at most one entry, in OrderNo order; a row skipped by
            // either continue gets no sheet at all.
            foreach (OD_BB_BXX imod_i in modelList)
            {
                // General-taxpayer tables (100, 101, 102, 105, 1201, 1202) are dropped unless
                // "general" is selected. Small-scale tables (120, 121) are dropped unless
                // "small-scale" is selected.
                if (!rabZzsYb.Checked)//一般
                {
                    // These six BDH values are the tables Load_SB_Data fills from xmlstryb, and
                    // the two in the next test are those it fills from xmlstrxgm. A row with any
                    // other BDH passes both tests, gets a sheet, and keeps its blank template
                    // because Load_SB_Data has no block for it.
                    if (imod_i.BDH == 100 || imod_i.BDH == 101 || imod_i.BDH == 102 || imod_i.BDH == 105
                        || imod_i.BDH == 1201 || imod_i.BDH == 1202) 
                        continue;
                }
                // This test is independent of the one above: with rabZzsYb checked only 120 and
                // 121 are removed here, and if neither radio were checked both sets would be
                // dropped.
                if(!rabZzsXgm.Checked)//小规模
                {
                    if(imod_i.BDH == 120 || imod_i.BDH == 121)
                        continue;
                }
                // IsMust is read once and drives both flags: a row whose IsMust is 1 is marked
                // required and visible, any other value neither. PathAbsolute joins the startup
                // folder with XmlPath under OnlineDeclare\BBBY; as with any Path.Combine, a rooted
                // XmlPath would come back on its own.
                OD_XMLFileInfoEx iOD_XMLFileInfoEx = new OD_XMLFileInfoEx
                {
                    OD_BB_BXX = imod_i,
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\OnlineDeclare\BBBY", imod_i.XmlPath),
                    IsMust = imod_i.IsMust == 1 ? true : false,
                    IsVisible = imod_i.IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(iOD_XMLFileInfoEx);
            }
            //个体查询不到附表一信息
            try
            {
                // The date split below applies only when the company's type is 1. Other types keep
                // both schedule versions in the list.
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    // Only dateTimePicker1, the start of the range, is compared, so a range that
                    // spans the cutoff date still gets the tables for its start. Any exception in
                    // this block is swallowed by the empty catch below, leaving the list as it
                    // stood when the throw happened.
                    DateTime sssq = dateTimePicker1.Value;
                    // Before 2017-07-01 the newer schedules 1201/1202 are removed. From that date
                    // on the older 101/102 are removed, so only one version of each schedule gets
                    // a tab.
                    if (sssq < Convert.ToDateTime("2017-07-01"))
                    {
                        // Counting down lets items be removed without skipping the next one.
                        for (int j = pubXMLFileLst.Count; j > 0; j--)
                        {
                            // j counts from Count down to 1 and j - 1 is the index, so each
                            // position is visited once and the indexes still to be visited are not
                            // shifted by a removal.
                            if (pubXMLFileLst[j - 1].OD_BB_BXX.BDH == 1201 || pubXMLFileLst[j - 1].OD_BB_BXX.BDH == 1202)
                            {
                                pubXMLFileLst.Remove(pubXMLFileLst[j - 1]);
                            }
                        }
                    }
                    else
                    {
                        // Mirror of the loop above, removing 101 and 102 instead of 1201 and 1202,
                        // so in either branch only one version of each schedule remains.
                        for (int j = pubXMLFileLst.Count; j > 0; j--)
                        {
                            if (pubXMLFileLst[j - 1].OD_BB_BXX.BDH == 101 || pubXMLFileLst[j - 1].OD_BB_BXX.BDH == 102)
                            {
                                pubXMLFileLst.Remove(pubXMLFileLst[j - 1]);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

        }
        #endregion

        #region 加载OD_XMLFileInfo切换
        /// <summary>
        /// 加载OD_XMLFileInfo
        /// </summary>
        private void LoadOD_XMLFileInfo2Qiehuan()
        {
            // Builds the same list as LoadOD_XMLFileInfo, except that the cutoff split below runs
            // for every taxpayer type and not only when NSRLB is 1. For a company with NSRLB 1 the
            // two methods give the same result.
            pubXMLFileLst.Clear();

            IList<OD_BB_BXX> modelList = BLLInstance.CreateOD_BB_BXX().GetModelList(12).OrderBy(r => r.OrderNo).ToList<OD_BB_BXX>();

            foreach (OD_BB_BXX imod_i in modelList)
            {
                // The radio filters match LoadOD_XMLFileInfo exactly; the two copies have to be
                // changed together when a table number changes.
                if (!rabZzsYb.Checked)//一般
                {
                    if (imod_i.BDH == 100 || imod_i.BDH == 101 || imod_i.BDH == 102 || imod_i.BDH == 105
                        || imod_i.BDH == 1201 || imod_i.BDH == 1202)
                        continue;
                }
                if (!rabZzsXgm.Checked)//小规模
                {
                    if (imod_i.BDH == 120 || imod_i.BDH == 121)
                        continue;
                }
                OD_XMLFileInfoEx iOD_XMLFileInfoEx = new OD_XMLFileInfoEx
                {
                    OD_BB_BXX = imod_i,
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\OnlineDeclare\BBBY", imod_i.XmlPath),
                    IsMust = imod_i.IsMust == 1 ? true : false,
                    IsVisible = imod_i.IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(iOD_XMLFileInfoEx);
            }
            //个体查询不到附表一信息
            try
            {
                // No NSRLB test wraps this block, and the empty catch below hides any failure in
                // it in the same way as in LoadOD_XMLFileInfo.
                DateTime sssq = dateTimePicker1.Value;
                if (sssq < Convert.ToDateTime("2017-07-01"))
                {
                    for (int j = pubXMLFileLst.Count; j > 0; j--)
                    {
                        if (pubXMLFileLst[j - 1].OD_BB_BXX.BDH == 1201 || pubXMLFileLst[j - 1].OD_BB_BXX.BDH == 1202)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[j - 1]);
                        }
                    }
                }
                else
                {
                    for (int j = pubXMLFileLst.Count; j > 0; j--)
                    {
                        if (pubXMLFileLst[j - 1].OD_BB_BXX.BDH == 101 || pubXMLFileLst[j - 1].OD_BB_BXX.BDH == 102)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[j - 1]);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

        }
        #endregion

        #region 私有方法：工具栏 开始查询
        /// <summary>
        /// 工具栏 开始查询
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            // All sheets are cleared and rebuilt from the table list, so a change of radio button
            // or date takes effect before the query.
            fpSpread1.Sheets.Clear();
            // This path uses LoadOD_XMLFileInfo, so the cutoff split depends on NSRLB here, while
            // the failure branches of GetWqsjcxNew and the radio handler use
            // LoadOD_XMLFileInfo2Qiehuan.
            LoadOD_XMLFileInfo();
            // Sheets are built from pubXMLFileLst in list order, so the list must be rebuilt
            // before this call; since the sheets were cleared just before, no tab from the
            // previous choice survives.
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // Set before the direct call below, because fpSpread1_ActiveSheetChanged returns at
            // once while the flag is false.
            bIsClickSheet = true;
            // Called directly with nulls to load the layout of the sheet now active. The caches
            // are not cleared on this path, so that sheet is first filled from the previous
            // query's XML, before GetWqsjcxNew replaces it.
            fpSpread1_ActiveSheetChanged(null, null);
            // AddFormula changes a sheet only when its Tag is 9910; other sheets, and a 9910 sheet
            // that is not active at this point, get nothing from this call.
            AddFormula(fpSpread1.ActiveSheet);
            // Close only starts closing the form; the query below still runs afterwards.
            if (pubXMLFileLst.Count == 0)
            {
                MessageEx.ShowInfoMsg("您不需要查询往期数据！");
                Close();
            }
            // Runs after the template sheets exist, because its success path writes straight into
            // fpSpread1.ActiveSheet and reads that sheet's Tag.
            GetWqsjcxNew();
        }

        /// <summary>
        /// Queries the service for the picked range, caches the returned XML in the field for the
        /// checked radio, and fills only the active sheet. Nothing here catches exceptions: one
        /// thrown by FxSoap, or by the Tag cast when no sheet is active, goes back to
        /// tsbSearch_Click.
        /// </summary>
        private void GetWqsjcxNew()
        {
            // Only one of the two radio buttons can be checked, so at most one of these two blocks
            // runs per query.
            if (rabZzsYb.Checked)//一般
            {
                // The range is sent as two "yyyy-MM-dd" strings taken from the pickers as they
                // stand; no check here that the start is before the end.
                FxResult value = new FxSoap().GetWqsjcxNew(dateTimePicker1.Value.ToString("yyyy-MM-dd"), dateTimePicker2.Value.ToString("yyyy-MM-dd"));
                // A false Flag is reported to the user as no data for the range; the service's
                // Value text is not displayed on this path.
                if (!value.Flag)
                {
                    // On a failed query the cached XML is cleared and the sheets are rebuilt, so
                    // figures from an earlier successful query do not stay on screen under the new
                    // date range.
                    xmlstryb = "";
                    fpSpread1.Sheets.Clear();
                    // The failure path rebuilds with LoadOD_XMLFileInfo2Qiehuan, so when NSRLB is
                    // not 1 the table list can differ from the one tsbSearch_Click just built.
                    LoadOD_XMLFileInfo2Qiehuan();
                    FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
                    bIsClickSheet = true;
                    fpSpread1_ActiveSheetChanged(null, null);
                    AddFormula(fpSpread1.ActiveSheet);
                    MessageEx.ShowWarnMsg(" 该税款所属期内未查询到相关数据");
                    return;
                }
                if (value.Flag)
                {
                    // Only the active sheet is filled now. The other sheets are filled from the
                    // cached XML when the user switches to them, through
                    // fpSpread1_ActiveSheetChanged.
                    SheetView sheetView = fpSpread1.ActiveSheet;
                    // The cache is written before Load_SB_Data runs because that method reads the
                    // field, not a parameter; the same field then serves every later tab change.
                    xmlstryb = value.Value;
                    // The sheet's Tag holds its table number (BDH), which picks the block in
                    // Load_SB_Data that fills it.
                    Load_SB_Data((int)sheetView.Tag);
                }
                else
                {
                    MessageEx.ShowWarnMsg(value.Value);
                }
            }
            if(rabZzsXgm.Checked)//小规模
            {
                // Same range and date format as the general query, sent to GetWqsjcxxgmNew
                // instead.
                FxResult value = new FxSoap().GetWqsjcxxgmNew(dateTimePicker1.Value.ToString("yyyy-MM-dd"), dateTimePicker2.Value.ToString("yyyy-MM-dd"));
                // Unlike the general branch this one has no return, but the else-if chain below
                // keeps the fill from running after a failure.
                if (!value.Flag)
                {
                    // Only xmlstrxgm is emptied; a result cached earlier in xmlstryb stays and can
                    // still fill general sheets later.
                    xmlstrxgm = "";
                    fpSpread1.Sheets.Clear();
                    LoadOD_XMLFileInfo2Qiehuan();
                    FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
                    bIsClickSheet = true;
                    fpSpread1_ActiveSheetChanged(null, null);
                    AddFormula(fpSpread1.ActiveSheet);

                    MessageEx.ShowWarnMsg(" 该税款所属期内未查询到相关数据");
                }
                else if (value.Flag)
                {
                    SheetView sheetView = fpSpread1.ActiveSheet;
                    // The small-scale XML goes into its own field, so the general-taxpayer cache
                    // in xmlstryb stays untouched.
                    xmlstrxgm = value.Value;
                    // Only tables 120 and 121 read xmlstrxgm, so if another table's sheet is
                    // active, the new result appears once one of those sheets is selected.
                    Load_SB_Data((int)sheetView.Tag);
                }
                else
                {
                    MessageEx.ShowWarnMsg(value.Value);
                }
            }
        }
        #endregion

        #region 公共方法：显示数据
        /// <summary>
        /// 显示数据
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // Fills fpSpread1.ActiveSheet, not a sheet looked up by inBDH, so callers must make
            // the sheet whose Tag is inBDH active first. Each block below handles one BDH value,
            // reparses one cached string and writes through fixed row and column offsets into the
            // template; a BDH with no block leaves the sheet untouched.
            try
            {
                // If neither cache holds data, nothing is parsed and the sheet keeps its blank
                // template.
                if (xmlstryb != "" || xmlstrxgm!="")
                {
                    #region 基础信息
                    // Table 100 takes its header lines from PublicInfo.Sys_Comp and its value grid
                    // from the first "zb" element of xmlstryb.
                    if (inBDH == 100)
                    {
                        // If only xmlstrxgm holds data, this string is empty; XmlDocument rejects
                        // empty text, so the fill stops in the catch and the sheet keeps its
                        // template.
                        string xml = xmlstryb;
                        // The result is always built with Flag = true, so the Flag checks below
                        // always pass; only XML parsing or indexing can stop the fill.
                        FxResult fxResult = new FxResult
                        {
                            Flag = true,
                            Value = xml
                        };
                        // Setting InnerXml parses the string at once. Text that is not well-formed
                        // throws here and lands in the catch at the end.
                        XmlDocument nsXMLdoc = new XmlDocument
                        {
                            InnerXml = fxResult.Value
                        };

                        if (fxResult.Flag)
                        {
                            // The fill date shown is today's date, not the date the return was
                            // filed.
                            fpSpread1.ActiveSheet.Cells[3, 2].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));

                            #region 所属行业
                            // HYDM is looked up again on every fill; a code with no matching row
                            // leaves the text after the industry label empty.
                            OD_BB_DM_HYDMMX iOD_BB_DM_HYDMMX = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                            if (iOD_BB_DM_HYDMMX != null)
                            {
                                fpSpread1.ActiveSheet.Cells[4, 2].Text = string.Format("所属行业：{0}", iOD_BB_DM_HYDMMX.MC);
                            }
                            else
                            {
                                fpSpread1.ActiveSheet.Cells[4, 2].Text = string.Format("所属行业：{0}", string.Empty);
                            }
                            #endregion

                            // Each header cell gets its label and value in one string, replacing
                            // the cell's text on every fill.
                            fpSpread1.ActiveSheet.Cells[5, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                            fpSpread1.ActiveSheet.Cells[5, 2].Text = string.Format("法定代表人姓名：{0}", PublicInfo.Sys_Comp.FxFddbrhfzrhyzxm);
                            fpSpread1.ActiveSheet.Cells[5, 3].Text = string.Format("注册地址：{0}", PublicInfo.Sys_Comp.ZCDZ);
                            fpSpread1.ActiveSheet.Cells[5, 5].Text = string.Format("营业地址：{0}", PublicInfo.Sys_Comp.YYDZ);

                            #region 开户银行及帐号
                            // KHYH is printed as stored; only the account number is masked.
                            string khzh = PublicInfo.Sys_Comp.KHZH;
                            // Keeps the first and last 4 characters of the account and masks the
                            // rest. For example, a 16-character account "6222020200001234" shows
                            // as "6222********1234". Accounts of 8 characters or fewer, or empty
                            // ones, are shown as they are.
                            if (!string.IsNullOrEmpty(khzh) && khzh.Length > 8)
                            {
                                // For a 9-character account, 4 characters are kept, PadRight(9 -
                                // 8) adds one star and the last 4 are kept, so "123456789" shows
                                // as "1234*6789".
                                fpSpread1.ActiveSheet.Cells[6, 0].Text = string.Format("开户银行及账号：{0} {1}",
                                    PublicInfo.Sys_Comp.KHYH,
                                    khzh.Substring(0, 4) +
                                    string.Empty.PadRight(khzh.Length - 8, '*') +
                                    khzh.Substring(khzh.Length - 4, 4));
                            }
                            else
                            {
                                // KHZH may be null here, and string.Format prints a null argument
                                // as empty text.
                                fpSpread1.ActiveSheet.Cells[6, 0].Text = string.Format("开户银行及账号：{0} {1}",
                                    PublicInfo.Sys_Comp.KHYH,
                                    khzh);
                            }
                            #endregion

                            fpSpread1.ActiveSheet.Cells[6, 3].Text = string.Format("登记注册类型：{0}", OD_BB_CodeToText.OD_ZZ_DJLXMC(PublicInfo.Sys_Comp.DJLX));
                            fpSpread1.ActiveSheet.Cells[6, 5].Text = string.Format("电话号码：{0}", PublicInfo.Sys_Comp.DHHM);

                            // Only the first "zb" element is used. If the XML has none, the next
                            // access fails and the catch stops the fill with the header cells
                            // above already written.
                            XmlNodeList xmlnList = nsXMLdoc.GetElementsByTagName("zb");
                            // Child 0 of each column node is skipped, so child j lands on sheet
                            // row 8 + j. Row 9 gets child 1.
                            for (int j = 1; j < (xmlnList[0].ChildNodes.Item(0)).ChildNodes.Count; j++)
                            {
                                // Template cells that contain "-" are left as they are.
                                if (!fpSpread1.ActiveSheet.Cells[8 + j, 3].Text.Contains("-"))
                                {
                                    // InnerText joins the text of every node inside the child, so
                                    // a child with nested elements shows as one run of text.
                                    fpSpread1.ActiveSheet.Cells[8 + j, 3].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(j).InnerText;
                                }
                            }
                            // The same row mapping is used for the next three columns: sheet
                            // columns 3 to 6 take column nodes 0 to 3 of the first "zb" element.
                            for (int j = 1; j < (xmlnList[0].ChildNodes.Item(1)).ChildNodes.Count; j++)
                            {
                                if (!fpSpread1.ActiveSheet.Cells[8 + j, 4].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[8 + j, 4].Text = xmlnList[0].ChildNodes.Item(1).ChildNodes.Item(j).InnerText;
                                }
                            }
                            // Each column loop takes its bound from its own column node, so
                            // columns with different child counts fill to different depths.
                            for (int j = 1; j < (xmlnList[0].ChildNodes.Item(2)).ChildNodes.Count; j++)
                            {
                                if (!fpSpread1.ActiveSheet.Cells[8 + j, 5].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[8 + j, 5].Text = xmlnList[0].ChildNodes.Item(2).ChildNodes.Item(j).InnerText;
                                }
                            }
                            for (int j = 1; j < (xmlnList[0].ChildNodes.Item(3)).ChildNodes.Count; j++)
                            {
                                if (!fpSpread1.ActiveSheet.Cells[8 + j, 6].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[8 + j, 6].Text = xmlnList[0].ChildNodes.Item(3).ChildNodes.Item(j).InnerText;
                                }
                            }
                        }
                    }
                    #endregion

                    #region 附表1 101/1201
                    // Table 101 reads the first "fb1" element of xmlstryb. Its layout follows the
                    // picker's current start date, which can differ from the date the table list
                    // was built with if the picker changed since.
                    if ((inBDH == 101))
                    {
                        // The start date of the query decides the layout: before 2017-07-01 the
                        // older schedule 1 grid is used, and from that date on the newer one.
                        DateTime sssq = dateTimePicker1.Value;
                        if (sssq < Convert.ToDateTime("2017-07-01"))
                        {
                            string xml = xmlstryb;
                            FxResult fxResult = new FxResult
                            {
                                Flag = true,
                                Value = xml
                            };
                            XmlDocument nsXMLdoc = new XmlDocument
                            {
                                InnerXml = fxResult.Value
                            };

                            if (fxResult.Flag)
                            {
                                // The old layout reads row children 0 to 21 and, in each, children
                                // up to index 15, so the element needs at least 22 rows of 16
                                // children; a shorter one stops the fill in the catch partway
                                // through.
                                XmlNodeList xmlnList = nsXMLdoc.GetElementsByTagName("fb1");
                                // Children 0 to 1 of each XML row are skipped, so XML child 2 + z
                                // goes into sheet column 4 + z across 14 columns. XML rows 0 to 8
                                // fill sheet rows 7 to 15.
                                for (int j = 0; j < 9; j++)
                                {
                                    // z runs over the 14 value columns, sheet columns 4 to 17.
                                    for (int z = 0; z < 14; z++)
                                    {
                                        if (!fpSpread1.ActiveSheet.Cells[7 + j, 4 + z].Text.Contains("-"))
                                        {
                                            // Example: j = 2 and z = 0 copy child 2 of XML row 2
                                            // into cell [9, 4].
                                            fpSpread1.ActiveSheet.Cells[7 + j, 4 + z].Text = xmlnList[0].ChildNodes.Item(j).ChildNodes.Item(2 + z).InnerText;
                                        }
                                    }
                                }
                                // XML rows 9 to 12 go to sheet rows 17 to 20, so row 16 stays free
                                // for XML row 21.
                                for (int j = 0; j < 4; j++)
                                {
                                    for (int z = 0; z < 14; z++)
                                    {
                                        if (!fpSpread1.ActiveSheet.Cells[17 + j, 4 + z].Text.Contains("-"))
                                        {
                                            fpSpread1.ActiveSheet.Cells[17 + j, 4 + z].Text = xmlnList[0].ChildNodes.Item(9 + j).ChildNodes.Item(2 + z).InnerText;
                                        }
                                    }
                                }
                                // XML rows 13 to 18 go to sheet rows 23 to 28.
                                for (int j = 0; j < 6; j++)
                                {
                                    for (int z = 0; z < 14; z++)
                                    {
                                        if (!fpSpread1.ActiveSheet.Cells[23 + j, 4 + z].Text.Contains("-"))
                                        {
                                            fpSpread1.ActiveSheet.Cells[23 + j, 4 + z].Text = xmlnList[0].ChildNodes.Item(13 + j).ChildNodes.Item(2 + z).InnerText;
                                        }
                                    }
                                }

                                // XML rows 19, 20 and 21 are not in sheet order. They go into
                                // sheet rows 21, 22 and 16, in the gaps left by the block loops
                                // above.
                                for (int z = 0; z < 14; z++)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[21, 4 + z].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[21, 4 + z].Text = xmlnList[0].ChildNodes.Item(19).ChildNodes.Item(2 + z).InnerText;
                                    }
                                }
                                for (int z = 0; z < 14; z++)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[22, 4 + z].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[22, 4 + z].Text = xmlnList[0].ChildNodes.Item(20).ChildNodes.Item(2 + z).InnerText;
                                    }
                                }
                                for (int z = 0; z < 14; z++)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[16, 4 + z].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[16, 4 + z].Text = xmlnList[0].ChildNodes.Item(21).ChildNodes.Item(2 + z).InnerText;
                                    }
                                }
                            }
                        }
                        else
                        {
                            string xml = xmlstryb;
                            FxResult fxResult = new FxResult
                            {
                                Flag = true,
                                Value = xml
                            };
                            XmlDocument nsXMLdoc = new XmlDocument
                            {
                                InnerXml = fxResult.Value
                            };

                            if (fxResult.Flag)
                            {
                                // The newer layout reads row children up to index 22, so it needs
                                // at least 23 rows of 16 children.
                                XmlNodeList xmlnList = nsXMLdoc.GetElementsByTagName("fb1");
                                // In the newer layout the sheet has one more row. XML rows 0 to 2
                                // fill sheet rows 7 to 9, and XML row 22 goes back into row 10
                                // further down.
                                for (int j = 0; j < 3; j++)
                                {
                                    for (int z = 0; z < 14; z++)
                                    {
                                        if (!fpSpread1.ActiveSheet.Cells[7 + j, 4 + z].Text.Contains("-"))
                                        {
                                            fpSpread1.ActiveSheet.Cells[7 + j, 4 + z].Text = xmlnList[0].ChildNodes.Item(j).ChildNodes.Item(2 + z).InnerText;
                                        }
                                    }
                                }
                                // XML rows 3 to 8 go to sheet rows 11 to 16, one row lower than in
                                // the old layout because row 10 is taken by XML row 22.
                                for (int j = 0; j < 6; j++)
                                {
                                    for (int z = 0; z < 14; z++)
                                    {
                                        if (!fpSpread1.ActiveSheet.Cells[11 + j, 4 + z].Text.Contains("-"))
                                        {
                                            fpSpread1.ActiveSheet.Cells[11 + j, 4 + z].Text = xmlnList[0].ChildNodes.Item(3 + j).ChildNodes.Item(2 + z).InnerText;
                                        }
                                    }
                                }
                                // XML rows 9 to 12 go to sheet rows 18 to 21; row 17 is left for
                                // XML row 21.
                                for (int j = 0; j < 4; j++)
                                {
                                    for (int z = 0; z < 14; z++)
                                    {
                                        if (!fpSpread1.ActiveSheet.Cells[18 + j, 4 + z].Text.Contains("-"))
                                        {
                                            fpSpread1.ActiveSheet.Cells[18 + j, 4 + z].Text = xmlnList[0].ChildNodes.Item(9 + j).ChildNodes.Item(2 + z).InnerText;
                                        }
                                    }
                                }
                                // XML rows 13 to 18 go to sheet rows 24 to 29.
                                for (int j = 0; j < 6; j++)
                                {
                                    for (int z = 0; z < 14; z++)
                                    {
                                        if (!fpSpread1.ActiveSheet.Cells[24 + j, 4 + z].Text.Contains("-"))
                                        {
                                            fpSpread1.ActiveSheet.Cells[24 + j, 4 + z].Text = xmlnList[0].ChildNodes.Item(13 + j).ChildNodes.Item(2 + z).InnerText;
                                        }
                                    }
                                }
                           
                                // XML rows 19 and 20 go to sheet rows 22 and 23, between the block
                                // ending at row 21 and the one starting at row 24.
                                for (int z = 0; z < 14; z++)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[22, 4 + z].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[22, 4 + z].Text = xmlnList[0].ChildNodes.Item(19).ChildNodes.Item(2 + z).InnerText;
                                    }
                                }
                                for (int z = 0; z < 14; z++)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[23, 4 + z].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[23, 4 + z].Text = xmlnList[0].ChildNodes.Item(20).ChildNodes.Item(2 + z).InnerText;
                                    }
                                }
                                // XML row 21 fills sheet row 17, and the next loop puts XML row 22
                                // into row 10.
                                for (int z = 0; z < 14; z++)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[17, 4 + z].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[17, 4 + z].Text = xmlnList[0].ChildNodes.Item(21).ChildNodes.Item(2 + z).InnerText;
                                    }
                                }
                                for (int z = 0; z < 14; z++)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[10, 4 + z].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[10, 4 + z].Text = xmlnList[0].ChildNodes.Item(22).ChildNodes.Item(2 + z).InnerText;
                                    }
                                }
                                
                                // Cell [11, 11] is set to the fixed text "11" after the fill,
                                // whatever the XML holds. The 1201 block does not do this.
                                fpSpread1.ActiveSheet.Cells[11, 11].Text = "11";
                            }

                        }
                    }
                    #endregion

                    #region 附表2 102/1202
                    // Table 102 reads the first "fb2" element of xmlstryb, and the same start-date
                    // test as 101 picks between two row maps. Value rows take children 2, 3 and 4
                    // into sheet columns 5, 6 and 7, except in the one block noted below.
                    if (inBDH == 102)
                    {
                        DateTime sssq = dateTimePicker1.Value;
                        if (sssq < Convert.ToDateTime("2017-07-01"))
                        {
                            string xml = xmlstryb;
                            FxResult fxResult = new FxResult
                            {
                                Flag = true,
                                Value = xml
                            };
                            XmlDocument nsXMLdoc = new XmlDocument
                            {
                                InnerXml = fxResult.Value
                            };

                            if (fxResult.Flag)
                            {
                                // The old layout reads row children 0 to 35, each up to child 4,
                                // so it needs at least 36 rows of 5 children.
                                XmlNodeList xmlnList = nsXMLdoc.GetElementsByTagName("fb2");
                                // Three value columns (sheet 5 to 7) take XML children 2 to 4 of
                                // each row. XML rows 0 to 11 fill sheet rows 6 to 17.
                                for (int j = 0; j < 12; j++)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[6 + j, 5].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[6 + j, 5].Text = xmlnList[0].ChildNodes.Item(j).ChildNodes.Item(2).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[6 + j, 6].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[6 + j, 6].Text = xmlnList[0].ChildNodes.Item(j).ChildNodes.Item(3).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[6 + j, 7].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[6 + j, 7].Text = xmlnList[0].ChildNodes.Item(j).ChildNodes.Item(4).InnerText;
                                    }
                                }
                                // XML rows 12 to 22 go to sheet rows 20 to 30.
                                for (int j = 0; j < 11; j++)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[20 + j, 5].Text.Contains("-"))
                                    {
                                        // This block fills sheet column 5 only, and takes it from
                                        // child 4 rather than child 2.
                                        fpSpread1.ActiveSheet.Cells[20 + j, 5].Text = xmlnList[0].ChildNodes.Item(j + 12).ChildNodes.Item(4).InnerText;
                                    }
                                }
                                // XML rows 23 to 33 go to sheet rows 33 to 43, all three columns.
                                for (int j = 0; j < 11; j++)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[33 + j, 5].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[33 + j, 5].Text = xmlnList[0].ChildNodes.Item(j + 23).ChildNodes.Item(2).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[33 + j, 6].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[33 + j, 6].Text = xmlnList[0].ChildNodes.Item(j + 23).ChildNodes.Item(3).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[33 + j, 7].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[33 + j, 7].Text = xmlnList[0].ChildNodes.Item(j + 23).ChildNodes.Item(4).InnerText;
                                    }
                                }
                                // XML rows 34 and 35 go to sheet rows 46 and 47.
                                for (int j = 0; j < 2; j++)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[46 + j, 5].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[46 + j, 5].Text = xmlnList[0].ChildNodes.Item(j + 34).ChildNodes.Item(2).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[46 + j, 6].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[46 + j, 6].Text = xmlnList[0].ChildNodes.Item(j + 34).ChildNodes.Item(3).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[46 + j, 7].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[46 + j, 7].Text = xmlnList[0].ChildNodes.Item(j + 34).ChildNodes.Item(4).InnerText;
                                    }
                                }
                            }
                        }
                        else
                        {
                            string xml = xmlstryb;
                            FxResult fxResult = new FxResult
                            {
                                Flag = true,
                                Value = xml
                            };
                            XmlDocument nsXMLdoc = new XmlDocument
                            {
                                InnerXml = fxResult.Value
                            };

                            if (fxResult.Flag)
                            {
                                // The newer layout reads up to XML row 36, so the element needs at
                                // least 37 rows of 5 children.
                                XmlNodeList xmlnList = nsXMLdoc.GetElementsByTagName("fb2");
                                // Newer schedule 2 layout: XML rows 0 to 6 go to sheet rows 6 to
                                // 12, rows 7 to 11 to sheet rows 14 to 18, and XML row 36 is put
                                // back into the gap at sheet row 13 at the end.
                                for (int j = 0; j < 7; j++)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[6 + j, 5].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[6 + j, 5].Text = xmlnList[0].ChildNodes.Item(j).ChildNodes.Item(2).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[6 + j, 6].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[6 + j, 6].Text = xmlnList[0].ChildNodes.Item(j).ChildNodes.Item(3).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[6 + j, 7].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[6 + j, 7].Text = xmlnList[0].ChildNodes.Item(j).ChildNodes.Item(4).InnerText;
                                    }
                                }
                                // XML rows 7 to 11 go to sheet rows 14 to 18, leaving row 13 for
                                // XML row 36.
                                for (int j = 0; j < 5; j++)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[14 + j, 5].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[14 + j, 5].Text = xmlnList[0].ChildNodes.Item(j + 7).ChildNodes.Item(2).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[14 + j, 6].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[14 + j, 6].Text = xmlnList[0].ChildNodes.Item(j + 7).ChildNodes.Item(3).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[14 + j, 7].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[14 + j, 7].Text = xmlnList[0].ChildNodes.Item(j + 7).ChildNodes.Item(4).InnerText;
                                    }
                                }
                                // XML rows 12 to 22 go to sheet rows 21 to 31; unlike the old
                                // layout, all three columns are filled here from children 2 to 4.
                                for (int j = 0; j < 11; j++)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[21 + j, 5].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[21 + j, 5].Text = xmlnList[0].ChildNodes.Item(j + 12).ChildNodes.Item(2).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[21 + j, 6].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[21 + j, 6].Text = xmlnList[0].ChildNodes.Item(j + 12).ChildNodes.Item(3).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[21 + j, 7].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[21 + j, 7].Text = xmlnList[0].ChildNodes.Item(j + 12).ChildNodes.Item(4).InnerText;
                                    }
                                }
                                // XML rows 23 to 33 go to sheet rows 34 to 44, one row lower than
                                // in the old layout.
                                for (int j = 0; j < 11; j++)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[34 + j, 5].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[34 + j, 5].Text = xmlnList[0].ChildNodes.Item(j + 23).ChildNodes.Item(2).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[34 + j, 6].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[34 + j, 6].Text = xmlnList[0].ChildNodes.Item(j + 23).ChildNodes.Item(3).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[34 + j, 7].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[34 + j, 7].Text = xmlnList[0].ChildNodes.Item(j + 23).ChildNodes.Item(4).InnerText;
                                    }
                                }
                                // XML rows 34 and 35 go to sheet rows 47 and 48.
                                for (int j = 0; j < 2; j++)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[47 + j, 5].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[47 + j, 5].Text = xmlnList[0].ChildNodes.Item(j + 34).ChildNodes.Item(2).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[47 + j, 6].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[47 + j, 6].Text = xmlnList[0].ChildNodes.Item(j + 34).ChildNodes.Item(3).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[47 + j, 7].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[47 + j, 7].Text = xmlnList[0].ChildNodes.Item(j + 34).ChildNodes.Item(4).InnerText;
                                    }
                                }
                                // This loop runs once with j = 0, writing XML row 36 into sheet
                                // row 13.
                                for (int j = 0; j < 1; j++)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[13 + j, 5].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[13 + j, 5].Text = xmlnList[0].ChildNodes.Item(j + 36).ChildNodes.Item(2).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[13 + j, 6].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[13 + j, 6].Text = xmlnList[0].ChildNodes.Item(j + 36).ChildNodes.Item(3).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[13 + j, 7].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[13 + j, 7].Text = xmlnList[0].ChildNodes.Item(j + 36).ChildNodes.Item(4).InnerText;
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region 附表3 105
                    // Table 105 reads the first "gdzc" element of xmlstryb; no date test applies
                    // to it.
                    if (inBDH == 105)
                    {
                        string xml = xmlstryb;
                        FxResult fxResult = new FxResult
                        {
                            Flag = true,
                            Value = xml
                        };
                        XmlDocument nsXMLdoc = new XmlDocument
                        {
                            InnerXml = fxResult.Value
                        };

                        if (fxResult.Flag)
                        {
                            // The "gdzc" node has a single row. Its four children go into cells
                            // [4,1], [4,2], [5,1] and [5,2]. The cell at [4,2] takes InnerXml, so
                            // any markup inside that child is shown as text. These cells are
                            // written without the "-" check.
                            XmlNodeList xmlnList = nsXMLdoc.GetElementsByTagName("gdzc");
                            // The first row child needs at least four children; a missing one
                            // stops the fill in the catch after the cells already written.
                            fpSpread1.ActiveSheet.Cells[4, 1].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(0).InnerText;
                            fpSpread1.ActiveSheet.Cells[4, 2].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(1).InnerXml;
                            fpSpread1.ActiveSheet.Cells[5, 1].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(2).InnerText;
                            fpSpread1.ActiveSheet.Cells[5, 2].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(3).InnerText;
                        }
                    }
                    #endregion

                    #region 附表1 101/1201
                    // 1201 uses the same cell mapping as the newer 101 layout. LoadOD_XMLFileInfo
                    // keeps 1201/1202 only for dates from 2017-07-01 on, and 101/102 only for
                    // dates before it.
                    if (inBDH == 1201)
                    {
                        // No date test here: 1201 takes the newer map whatever the picker shows.
                        string xml = xmlstryb;
                        FxResult fxResult = new FxResult
                        {
                            Flag = true,
                            Value = xml
                        };
                        XmlDocument nsXMLdoc = new XmlDocument
                        {
                            InnerXml = fxResult.Value
                        };

                        if (fxResult.Flag)
                        {
                            // Needs at least 23 row children of 16 children each, as for the newer
                            // 101 layout.
                            XmlNodeList xmlnList = nsXMLdoc.GetElementsByTagName("fb1");
                            for (int j = 0; j < 3; j++)
                            {
                                for (int z = 0; z < 14; z++)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[7 + j, 4 + z].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[7 + j, 4 + z].Text = xmlnList[0].ChildNodes.Item(j).ChildNodes.Item(2 + z).InnerText;
                                    }
                                }
                            }
                            for (int j = 0; j < 6; j++)
                            {
                                for (int z = 0; z < 14; z++)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[11 + j, 4 + z].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[11 + j, 4 + z].Text = xmlnList[0].ChildNodes.Item(3 + j).ChildNodes.Item(2 + z).InnerText;
                                    }
                                }
                            }
                            for (int j = 0; j < 4; j++)
                            {
                                for (int z = 0; z < 14; z++)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[18 + j, 4 + z].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[18 + j, 4 + z].Text = xmlnList[0].ChildNodes.Item(9 + j).ChildNodes.Item(2 + z).InnerText;
                                    }
                                }
                            }
                            for (int j = 0; j < 6; j++)
                            {
                                for (int z = 0; z < 14; z++)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[24 + j, 4 + z].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[24 + j, 4 + z].Text = xmlnList[0].ChildNodes.Item(13 + j).ChildNodes.Item(2 + z).InnerText;
                                    }
                                }
                            }
                            for (int z = 0; z < 14; z++)
                            {
                                if (!fpSpread1.ActiveSheet.Cells[22, 4 + z].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[22, 4 + z].Text = xmlnList[0].ChildNodes.Item(19).ChildNodes.Item(2 + z).InnerText;
                                }
                            }
                            for (int z = 0; z < 14; z++)
                            {
                                if (!fpSpread1.ActiveSheet.Cells[23, 4 + z].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[23, 4 + z].Text = xmlnList[0].ChildNodes.Item(20).ChildNodes.Item(2 + z).InnerText;
                                }
                            }
                            for (int z = 0; z < 14; z++)
                            {
                                if (!fpSpread1.ActiveSheet.Cells[17, 4 + z].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[17, 4 + z].Text = xmlnList[0].ChildNodes.Item(21).ChildNodes.Item(2 + z).InnerText;
                                }
                            }
                            for (int z = 0; z < 14; z++)
                            {
                                if (!fpSpread1.ActiveSheet.Cells[10, 4 + z].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[10, 4 + z].Text = xmlnList[0].ChildNodes.Item(22).ChildNodes.Item(2 + z).InnerText;
                                }
                            }
                        }
                    }
                    #endregion

                    #region 附表2 102/1202
                    // Table 1202 repeats the newer 102 map cell for cell, again with no date test.
                    if (inBDH == 1202)
                    {
                        string xml = xmlstryb;
                        FxResult fxResult = new FxResult
                        {
                            Flag = true,
                            Value = xml
                        };
                        XmlDocument nsXMLdoc = new XmlDocument
                        {
                            InnerXml = fxResult.Value
                        };

                        if (fxResult.Flag)
                        {
                            // Needs at least 37 row children of 5 children each.
                            XmlNodeList xmlnList = nsXMLdoc.GetElementsByTagName("fb2");
                            for (int j = 0; j < 7; j++)
                            {
                                if (!fpSpread1.ActiveSheet.Cells[6 + j, 5].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[6 + j, 5].Text = xmlnList[0].ChildNodes.Item(j).ChildNodes.Item(2).InnerText;
                                }
                                if (!fpSpread1.ActiveSheet.Cells[6 + j, 6].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[6 + j, 6].Text = xmlnList[0].ChildNodes.Item(j).ChildNodes.Item(3).InnerText;
                                }
                                if (!fpSpread1.ActiveSheet.Cells[6 + j, 7].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[6 + j, 7].Text = xmlnList[0].ChildNodes.Item(j).ChildNodes.Item(4).InnerText;
                                }
                            }
                            for (int j = 0; j < 5; j++)
                            {
                                if (!fpSpread1.ActiveSheet.Cells[14 + j, 5].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[14 + j, 5].Text = xmlnList[0].ChildNodes.Item(j + 7).ChildNodes.Item(2).InnerText;
                                }
                                if (!fpSpread1.ActiveSheet.Cells[14 + j, 6].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[14 + j, 6].Text = xmlnList[0].ChildNodes.Item(j + 7).ChildNodes.Item(3).InnerText;
                                }
                                if (!fpSpread1.ActiveSheet.Cells[14 + j, 7].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[14 + j, 7].Text = xmlnList[0].ChildNodes.Item(j + 7).ChildNodes.Item(4).InnerText;
                                }
                            }
                            for (int j = 0; j < 11; j++)
                            {
                                if (!fpSpread1.ActiveSheet.Cells[21 + j, 5].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[21 + j, 5].Text = xmlnList[0].ChildNodes.Item(j + 12).ChildNodes.Item(2).InnerText;
                                }
                                if (!fpSpread1.ActiveSheet.Cells[21 + j, 6].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[21 + j, 6].Text = xmlnList[0].ChildNodes.Item(j + 12).ChildNodes.Item(3).InnerText;
                                }
                                if (!fpSpread1.ActiveSheet.Cells[21 + j, 7].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[21 + j, 7].Text = xmlnList[0].ChildNodes.Item(j + 12).ChildNodes.Item(4).InnerText;
                                }
                            }
                            for (int j = 0; j < 11; j++)
                            {
                                if (!fpSpread1.ActiveSheet.Cells[34 + j, 5].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[34 + j, 5].Text = xmlnList[0].ChildNodes.Item(j + 23).ChildNodes.Item(2).InnerText;
                                }
                                if (!fpSpread1.ActiveSheet.Cells[34 + j, 6].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[34 + j, 6].Text = xmlnList[0].ChildNodes.Item(j + 23).ChildNodes.Item(3).InnerText;
                                }
                                if (!fpSpread1.ActiveSheet.Cells[34 + j, 7].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[34 + j, 7].Text = xmlnList[0].ChildNodes.Item(j + 23).ChildNodes.Item(4).InnerText;
                                }
                            }
                            for (int j = 0; j < 2; j++)
                            {
                                if (!fpSpread1.ActiveSheet.Cells[47 + j, 5].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[47 + j, 5].Text = xmlnList[0].ChildNodes.Item(j + 34).ChildNodes.Item(2).InnerText;
                                }
                                if (!fpSpread1.ActiveSheet.Cells[47 + j, 6].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[47 + j, 6].Text = xmlnList[0].ChildNodes.Item(j + 34).ChildNodes.Item(3).InnerText;
                                }
                                if (!fpSpread1.ActiveSheet.Cells[47 + j, 7].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[47 + j, 7].Text = xmlnList[0].ChildNodes.Item(j + 34).ChildNodes.Item(4).InnerText;
                                }
                            }
                            for (int j = 0; j < 1; j++)
                            {
                                if (!fpSpread1.ActiveSheet.Cells[13 + j, 5].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[13 + j, 5].Text = xmlnList[0].ChildNodes.Item(j + 36).ChildNodes.Item(2).InnerText;
                                }
                                if (!fpSpread1.ActiveSheet.Cells[13 + j, 6].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[13 + j, 6].Text = xmlnList[0].ChildNodes.Item(j + 36).ChildNodes.Item(3).InnerText;
                                }
                                if (!fpSpread1.ActiveSheet.Cells[13 + j, 7].Text.Contains("-"))
                                {
                                    fpSpread1.ActiveSheet.Cells[13 + j, 7].Text = xmlnList[0].ChildNodes.Item(j + 36).ChildNodes.Item(4).InnerText;
                                }
                            }

                        }
                    }
                    #endregion

                    #region 附表1 小规模120
                    //小规模附表1字段与一般纳税人附表一字段存在部分错位，前面填报时界面取得的数据如何保存的，还需要排序填充一致
                    //所以直接按坐标填充无法保证正确性
                    if (inBDH == 120)
                    {

                        // Reads xmlstrxgm; if only xmlstryb holds data this is empty, the parse
                        // fails into the catch and the template stays as it is.
                        string xml = xmlstrxgm;
                        FxResult fxResult = new FxResult
                        {
                            Flag = true,
                            Value = xml
                        };
                        XmlDocument nsXMLdoc = new XmlDocument
                        {
                            InnerXml = fxResult.Value
                        };

                        if (fxResult.Flag)
                        {
                            // The small-scale schedule reads the "zb" node of xmlstrxgm. Column
                            // nodes 0 to 3 go into sheet columns 4 to 7.
                            XmlNodeList xmlnList = nsXMLdoc.GetElementsByTagName("zb");

                            // For j up to 8, rows 6 to 13 are filled from a fixed map in which
                            // child 8 goes to row 8 and child 3 goes to row 13. The same eight
                            // cells are rewritten on every pass with j from 1 to 8, which gives
                            // the same result each time. From j = 9 on, child j goes to row 5 + j,
                            // so child 9 goes to row 14.
                            for (int j = 1; j < (xmlnList[0].ChildNodes.Item(0)).ChildNodes.Count ; j++)
                            {
                                // The fixed map in the else branch reads children 1 to 8, so
                                // column node 0 needs at least 9 children for those writes to
                                // finish; with exactly 9, the j > 8 branch never runs.
                                if (j > 8)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[5 + j, 4].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[5 + j, 4].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(j).InnerText;
                                    }
                                }
                                else
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[6, 4].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[6, 4].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(1).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[7, 4].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[7, 4].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(2).InnerText;
                                    }
                                    //第8项对应下标为3
                                    if (!fpSpread1.ActiveSheet.Cells[8, 4].Text.Contains("-"))
                                    {
                                        // Children 3 and 8 swap places: row 8 takes child 8 and
                                        // row 13 takes child 3, while children 1, 2 and 4 to 7 go
                                        // to row 5 plus their index.
                                        fpSpread1.ActiveSheet.Cells[8, 4].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(8).InnerText;
                                    }
                                    //第4项对应下标为4
                                    if (!fpSpread1.ActiveSheet.Cells[9, 4].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[9, 4].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(4).InnerText;
                                    }                                    
                                    //第5项对应下标为5 以下按照顺序进行填充即可
                                    if (!fpSpread1.ActiveSheet.Cells[10, 4].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[10, 4].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(5).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[11, 4].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[11, 4].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(6).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[12, 4].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[12, 4].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(7).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[13, 4].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[13, 4].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(3).InnerText;
                                    }
                                    
                                    
                                }
                            }

                            // The bound comes from the child count of column node 0, not node 1.
                            // All four columns are assumed to have the same number of children.
                            for (int j = 1; j < (xmlnList[0].ChildNodes.Item(0)).ChildNodes.Count; j++)
                            {
                                // Column node 1 goes into sheet column 5 with the same map,
                                // children 3 and 8 swapped.
                                if (j > 8)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[5 + j, 5].Text.Contains("-"))
                                    {
                                        // If column node 1 has fewer children than column node 0,
                                        // Item(j) returns null here and the fill stops in the
                                        // catch.
                                        fpSpread1.ActiveSheet.Cells[5 + j, 5].Text = xmlnList[0].ChildNodes.Item(1).ChildNodes.Item(j).InnerText;
                                    }
                                }
                                else
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[6, 5].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[6, 5].Text = xmlnList[0].ChildNodes.Item(1).ChildNodes.Item(1).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[7, 5].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[7, 5].Text = xmlnList[0].ChildNodes.Item(1).ChildNodes.Item(2).InnerText;
                                    }
                                    //第8项对应下标为3
                                    if (!fpSpread1.ActiveSheet.Cells[8, 5].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[8, 5].Text = xmlnList[0].ChildNodes.Item(1).ChildNodes.Item(8).InnerText;
                                    }
                                    //第4项对应下标为4
                                    if (!fpSpread1.ActiveSheet.Cells[9, 5].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[9, 5].Text = xmlnList[0].ChildNodes.Item(1).ChildNodes.Item(4).InnerText;
                                    }
                                    //第5项对应下标为5 以下按照顺序进行填充即可
                                    if (!fpSpread1.ActiveSheet.Cells[10, 5].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[10, 5].Text = xmlnList[0].ChildNodes.Item(1).ChildNodes.Item(5).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[11, 5].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[11, 5].Text = xmlnList[0].ChildNodes.Item(1).ChildNodes.Item(6).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[12, 5].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[12, 5].Text = xmlnList[0].ChildNodes.Item(1).ChildNodes.Item(7).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[13, 5].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[13, 5].Text = xmlnList[0].ChildNodes.Item(1).ChildNodes.Item(3).InnerText;
                                    }
                                }
                            }

                            for (int j = 1; j < (xmlnList[0].ChildNodes.Item(0)).ChildNodes.Count; j++)
                            {
                                // Column node 2 goes into sheet column 6 with the same map.
                                if (j > 8)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[5 + j, 6].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[5 + j, 6].Text = xmlnList[0].ChildNodes.Item(2).ChildNodes.Item(j).InnerText;
                                    }
                                }
                                else
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[6, 6].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[6, 6].Text = xmlnList[0].ChildNodes.Item(2).ChildNodes.Item(1).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[7, 6].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[7, 6].Text = xmlnList[0].ChildNodes.Item(2).ChildNodes.Item(2).InnerText;
                                    }
                                    //第8项对应下标为3
                                    if (!fpSpread1.ActiveSheet.Cells[8, 6].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[8, 6].Text = xmlnList[0].ChildNodes.Item(2).ChildNodes.Item(8).InnerText;
                                    }
                                    //第4项对应下标为4
                                    if (!fpSpread1.ActiveSheet.Cells[9, 6].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[9, 6].Text = xmlnList[0].ChildNodes.Item(2).ChildNodes.Item(4).InnerText;
                                    }
                                    //第5项对应下标为5 以下按照顺序进行填充即可
                                    if (!fpSpread1.ActiveSheet.Cells[10, 6].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[10, 6].Text = xmlnList[0].ChildNodes.Item(2).ChildNodes.Item(5).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[11, 6].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[11, 6].Text = xmlnList[0].ChildNodes.Item(2).ChildNodes.Item(6).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[12, 6].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[12, 6].Text = xmlnList[0].ChildNodes.Item(2).ChildNodes.Item(7).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[13, 6].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[13, 6].Text = xmlnList[0].ChildNodes.Item(2).ChildNodes.Item(3).InnerText;
                                    }
                                }
                            }

                            for (int j = 1; j < (xmlnList[0].ChildNodes.Item(0)).ChildNodes.Count; j++)
                            {
                                // Column node 3 goes into sheet column 7 with the same map.
                                if (j > 8)
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[5 + j, 7].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[5 + j, 7].Text = xmlnList[0].ChildNodes.Item(3).ChildNodes.Item(j).InnerText;
                                    }
                                }
                                else
                                {
                                    if (!fpSpread1.ActiveSheet.Cells[6, 7].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[6, 7].Text = xmlnList[0].ChildNodes.Item(3).ChildNodes.Item(1).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[7, 7].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[7, 7].Text = xmlnList[0].ChildNodes.Item(3).ChildNodes.Item(2).InnerText;
                                    }
                                    //第8项对应下标为3
                                    if (!fpSpread1.ActiveSheet.Cells[8, 7].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[8, 7].Text = xmlnList[0].ChildNodes.Item(3).ChildNodes.Item(8).InnerText;
                                    }
                                    //第4项对应下标为4
                                    if (!fpSpread1.ActiveSheet.Cells[9, 7].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[9, 7].Text = xmlnList[0].ChildNodes.Item(3).ChildNodes.Item(4).InnerText;
                                    }
                                    //第5项对应下标为5 以下按照顺序进行填充即可
                                    if (!fpSpread1.ActiveSheet.Cells[10, 7].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[10, 7].Text = xmlnList[0].ChildNodes.Item(3).ChildNodes.Item(5).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[11, 7].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[11, 7].Text = xmlnList[0].ChildNodes.Item(3).ChildNodes.Item(6).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[12, 7].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[12, 7].Text = xmlnList[0].ChildNodes.Item(3).ChildNodes.Item(7).InnerText;
                                    }
                                    if (!fpSpread1.ActiveSheet.Cells[13, 7].Text.Contains("-"))
                                    {
                                        fpSpread1.ActiveSheet.Cells[13, 7].Text = xmlnList[0].ChildNodes.Item(3).ChildNodes.Item(3).InnerText;
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region 附表2 小规模121
                    // Table 121 reads the first "flzl" element of xmlstrxgm and uses only its
                    // first row child.
                    if (inBDH == 121)
                    {
                        string xml = xmlstrxgm;
                        FxResult fxResult = new FxResult
                        {
                            Flag = true,
                            Value = xml
                        };
                        XmlDocument nsXMLdoc = new XmlDocument
                        {
                            InnerXml = fxResult.Value
                        };

                        if (fxResult.Flag)
                        {
                            // The "flzl" node has one row of 16 children. They are placed four at
                            // a time into sheet rows 6, 10, 14 and 18, across columns 0 to 3. For
                            // example, child 9 goes to [14, 1].
                            XmlNodeList xmlnList = nsXMLdoc.GetElementsByTagName("flzl");
                            // That row needs at least 16 children; a shorter one stops the fill in
                            // the catch with the earlier cells already written.
                            if (!fpSpread1.ActiveSheet.Cells[6, 0].Text.Contains("-"))
                            {
                                fpSpread1.ActiveSheet.Cells[6, 0].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(0).InnerText;
                            }
                            if (!fpSpread1.ActiveSheet.Cells[6, 1].Text.Contains("-"))
                            {
                                fpSpread1.ActiveSheet.Cells[6, 1].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(1).InnerText;
                            }
                            if (!fpSpread1.ActiveSheet.Cells[6, 2].Text.Contains("-"))
                            {
                                fpSpread1.ActiveSheet.Cells[6, 2].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(2).InnerText;
                            }
                            if (!fpSpread1.ActiveSheet.Cells[6, 3].Text.Contains("-"))
                            {
                                fpSpread1.ActiveSheet.Cells[6, 3].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(3).InnerText;
                            }
                            if (!fpSpread1.ActiveSheet.Cells[10, 0].Text.Contains("-"))
                            {
                                fpSpread1.ActiveSheet.Cells[10, 0].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(4).InnerText;
                            }
                            if (!fpSpread1.ActiveSheet.Cells[10, 1].Text.Contains("-"))
                            {
                                fpSpread1.ActiveSheet.Cells[10, 1].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(5).InnerText;
                            }
                            if (!fpSpread1.ActiveSheet.Cells[10, 2].Text.Contains("-"))
                            {
                                fpSpread1.ActiveSheet.Cells[10, 2].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(6).InnerText;
                            }
                            if (!fpSpread1.ActiveSheet.Cells[10, 3].Text.Contains("-"))
                            {
                                fpSpread1.ActiveSheet.Cells[10, 3].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(7).InnerText;
                            }
                            // Child index is 4 × block + column, where blocks 0 to 3 are sheet
                            // rows 6, 10, 14 and 18; for example child 10 goes to [14, 2].
                            if (!fpSpread1.ActiveSheet.Cells[14, 0].Text.Contains("-"))
                            {
                                fpSpread1.ActiveSheet.Cells[14, 0].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(8).InnerText;
                            }
                            if (!fpSpread1.ActiveSheet.Cells[14, 1].Text.Contains("-"))
                            {
                                fpSpread1.ActiveSheet.Cells[14, 1].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(9).InnerText;
                            }
                            if (!fpSpread1.ActiveSheet.Cells[14, 2].Text.Contains("-"))
                            {
                                fpSpread1.ActiveSheet.Cells[14, 2].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(10).InnerText;
                            }
                            if (!fpSpread1.ActiveSheet.Cells[14, 3].Text.Contains("-"))
                            {
                                fpSpread1.ActiveSheet.Cells[14, 3].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(11).InnerText;
                            }
                            if (!fpSpread1.ActiveSheet.Cells[18, 0].Text.Contains("-"))
                            {
                                fpSpread1.ActiveSheet.Cells[18, 0].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(12).InnerText;
                            }
                            if (!fpSpread1.ActiveSheet.Cells[18, 1].Text.Contains("-"))
                            {
                                fpSpread1.ActiveSheet.Cells[18, 1].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(13).InnerText;
                            }
                            if (!fpSpread1.ActiveSheet.Cells[18, 2].Text.Contains("-"))
                            {
                                fpSpread1.ActiveSheet.Cells[18, 2].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(14).InnerText;
                            }
                            if (!fpSpread1.ActiveSheet.Cells[18, 3].Text.Contains("-"))
                            {
                                fpSpread1.ActiveSheet.Cells[18, 3].Text = xmlnList[0].ChildNodes.Item(0).ChildNodes.Item(15).InnerText;
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. The user gets no message, and the sheet shows whatever
                // had been filled before the failure.
                Log.Error(ex);
            }


        }


        #endregion

        #region 私有方法：将数据转换为数字
        /// <summary>
        /// 将数据转换为数字
        /// </summary>
        /// <param name="strData">需要转换的数据</param>
        /// <returns>转换后的decimal值</returns>
        private decimal ChangeDataToD(string strData)
        {
            // A null strData throws at the Contains call, and format errors are not caught here,
            // so callers receive them.
            decimal decData = 0.0M;
            if (strData.Contains("E"))
            {
                // NumberStyles.Float accepts an exponent, so "1.5E3" gives 1500; the decimal
                // separator follows the current culture.
                decData = Convert.ToDecimal(decimal.Parse(strData.ToString(), System.Globalization.NumberStyles.Float));
            }
            else
            {
                // Only an upper-case E takes the branch above; Convert.ToDecimal parses without
                // exponent support, so "1.5e3" throws FormatException here.
                decData = Convert.ToDecimal(strData);
            }

            return decData;
        }
        #endregion

        #region 私有方法：窗体加载
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void frmOD_WQ_WQSJCX_Load(object sender, EventArgs e)
        {
            // The default radio button follows the company's taxpayer type: 1 selects general and
            // 2 selects small-scale. Other values keep the designer default, which is general.
            // Setting Checked here can fire rabZzsYb_CheckedChanged, which rebuilds the sheets.
            if (PublicInfo.Sys_Comp.NSRLB == 1)
            {
                // The radio must be set before the sheets are built, since both loaders filter
                // tables by it.
                rabZzsYb.Checked = true;
            }
            else if (PublicInfo.Sys_Comp.NSRLB == 2)
            {
                // If rabZzsXgm is already checked, assigning true again raises no CheckedChanged,
                // so no rebuild happens here.
                rabZzsXgm.Checked = true;
            }
        }
        #endregion

        #region 私有方法：窗体显示
        /// <summary>
        /// 窗体显示
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void frmOD_WQ_WQSJCX_Shown(object sender, EventArgs e)
        {
            // Builds the empty template sheets when the form is first shown. Data is only fetched
            // later, by the search button.
            LoadOD_XMLFileInfo();
            // No fpSpread1.Sheets.Clear() precedes this call here, unlike tsbSearch_Click and
            // rabZzsYb_CheckedChanged.
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            // Loads the layout of the first active sheet; the caches are still empty when the form
            // first appears, so Load_SB_Data skips all its blocks.
            fpSpread1_ActiveSheetChanged(null, null);
            AddFormula(fpSpread1.ActiveSheet);
            // An empty list means no sheet was built, so the form closes right after it first
            // appears.
            if (pubXMLFileLst.Count == 0)
            {
                MessageEx.ShowInfoMsg("您不需要编辑基础数据！");
                Close();
            }
        }
        #endregion

        #region 私有方法：窗体激活Sheet改变
        /// <summary>
        /// 窗体激活Sheet改变
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Does nothing while sheets are being cleared (no active sheet) or when bIsClickSheet
            // is false. Callers set the flag to true before calling this with nulls to force a
            // load of the current sheet.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet) return;
            // Captured before LoadSpreadSheetActiveEx runs, so the Tag below is read from the
            // sheet that was active on entry.
            SheetView sv = fpSpread1.ActiveSheet;
            // The sheet layout must be loaded before Load_SB_Data writes into its cells, or the
            // writes go into an unprepared sheet.
            FpSOperater.LoadSpreadSheetActiveEx((Form)this, fpSpread1, pubXMLFileLst);

            // Tag is unboxed to int here, outside Load_SB_Data's try, so a sheet whose Tag is not
            // an int throws from this handler.
            Load_SB_Data((int)sv.Tag);
        }
        #endregion

        #region 私有方法：清除数据
        /// <summary>
        /// 清除数据
        /// </summary>
        private void ClearData()
        {

            // Walks every cell of the active sheet only; cells in other sheets are not touched,
            // and locked cells keep their text.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    #region 将可输入单元格清空
                    if (!fpSpread1.ActiveSheet.Cells[i, j].Locked)
                    {
                        fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                    }
                    #endregion
                }
            }
            // Moving the active cell one step away and then back leaves the same cell active. This
            // assumes the active cell is not in the last row or column, because the +1 move needs
            // a cell to move into.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }
        #endregion

        #region 私有方法：添加公式
        /// <summary>
        /// 添加公式
        /// </summary>
        /// <param name="sv">添加公式的SheetView</param>
        private void AddFormula(SheetView sv)
        {
            // Null is accepted because callers pass fpSpread1.ActiveSheet, which is null when no
            // sheet exists.
            if (sv == null) return;

            // Only a sheet whose Tag is 9910 gets a formula; the Tag is unboxed to int, so a Tag
            // that is not an int throws here.
            if ((int)sv.Tag == 9910)
            {
                if (sv.RowCount <= 7)
                {
                    // With 7 or fewer rows the last row's column F cell gets just F6, column index
                    // 5 being F.
                    sv.Cells[sv.RowCount - 1, 5].Formula = "F6";
                }
                else
                {
                    // Example: with 10 rows the loop runs i = 7 to 9 and leaves F6+F7+F8+F9 in
                    // F10, the last row, so the sum never includes its own cell.
                    string strFormula = "F6";
                    for (int i = 7; i <= sv.RowCount - 1; i++)
                    {
                        strFormula += "+F" + i.ToString();
                        // The formula is reassigned on every pass, and the last pass leaves the
                        // full sum.
                        sv.Cells[sv.RowCount - 1, 5].Formula = strFormula;
                    }
                }
            }
        }
        #endregion

        #region 私有方法：数据更改时触发
        /// <summary>
        /// 数据更改时触发
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
        }
        #endregion

        #region 私有方法：点击Sheet页触发
        /// <summary>
        /// 点击Sheet页触发
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Re-arms the flag so the next active-sheet change loads the newly chosen sheet.
            bIsClickSheet = true;
        }
        #endregion

        #region 帮助方法：计算公司临时XML存储目录
        /// <summary>
        /// 计算公司临时XML存储目录
        /// </summary>
        /// <param name="sssq">税款所属期: yyyy-MM</param>
        /// <param name="sssz">税费种代码</param>
        /// <returns></returns>
        private static string GetTmpPath(string sssq, string sssz)
        {
            // The Wqsj folder under the startup path is created on first use.
            string path = Path.Combine(Application.StartupPath, "Wqsj");
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            // The file name joins Wqsj, FxParm.SH, sssq and sssz with hyphens and adds .xml, so
            // the same three values give the same path on every call.
            return Path.Combine(path, string.Format("Wqsj-{0}-{1}-{2}.xml", FxParm.SH, sssq, sssz));
        }
        #endregion
        #region 私有方法 时间改变时触发
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region 报表切换
        private void btnBBQH_Click(object sender, EventArgs e)
        {
            // Only re-arms the sheet-load flag; nothing is rebuilt or refilled here.
            bIsClickSheet = true;
        }
        #endregion

        /// <summary>
        /// This handler is wired only to rabZzsYb. Because the two buttons are exclusive, switching
        /// to small-scale also unchecks rabZzsYb and so fires this handler too. That way one
        /// handler covers both directions.
        /// </summary>
        private void rabZzsYb_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The caches are not cleared on a radio switch, so once the sheets are rebuilt the
                // active sheet can be filled at once from the last query of its kind.
                fpSpread1.Sheets.Clear();
                // LoadOD_XMLFileInfo2Qiehuan applies the 2017-07-01 split without the
                // taxpayer-type check, so the table list follows the picker date for both kinds of
                // taxpayer.
                LoadOD_XMLFileInfo2Qiehuan();
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
                bIsClickSheet = true;
                // Filling here uses only the cached XML; new data comes from tsbSearch_Click.
                fpSpread1_ActiveSheetChanged(null, null);
                AddFormula(fpSpread1.ActiveSheet);
                // Same empty-list exit as tsbSearch_Click; Close only starts closing, and the
                // handler returns normally after it.
                if (pubXMLFileLst.Count == 0)
                {
                    MessageEx.ShowInfoMsg("您不需要查询往期数据！");
                    Close();
                }
            }
            catch (Exception ex)
            {
                // "throw ex" resets the stack trace to this line.
                throw ex;
            }
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Only the active sheet is passed to FpSOperater.PrintFPActiveSheet.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// Sets ISYBNSR from the company's taxpayer type. Types other than 1 and 2 leave the
        /// earlier value, which starts as true.
        /// </summary>
        private bool SetISYBNSRFlag()
        {
            // NSRLB is read from PublicInfo.Sys_Comp on each call, so the result follows the
            // company's current type.
            if (PublicInfo.Sys_Comp.NSRLB == 1)
            {
                ISYBNSR = true;
            }
            else if (PublicInfo.Sys_Comp.NSRLB == 2)
            {
                ISYBNSR = false;
            }
            return ISYBNSR;
        }
    }
}
