/*
 * Drives a form that loads, edits, saves, extracts into and declares four linked report sheets
 * tagged 6001 to 6004 in a FarPoint spreadsheet: a return sheet and three schedules. When the form
 * is shown, LoadOD_XMLFileInfo fills pubXMLFileLst from the group 600 report definitions and the
 * taxpayer's saved selection, and the sheets are built from that list. Each sheet's data loads
 * through fpSpread1_ActiveSheetChanged and Load_SB_Data, but only while the bIsClickSheet gate is
 * open. pubXMLFileLst holds per-sheet layout, data, edited, visible and formula flags that saving,
 * extraction and declaring all read. Each save writes an OD_BB_BSY header per BDH and replaces the
 * detail rows keyed by its BXH.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using SB_CompressStr = Pelbevio.eTax.Dalneren.ClassLib.SB_CompressStr;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_JMQYQSSDS : Form, IFormState, IOD_SB_DeclareState
    {
        /// <summary>
        /// 报表XML文件信息列表
        /// </summary>
        IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();

        /// <summary>
        /// 当单击sheet时此值为true
        /// </summary>
        public bool bIsClickSheet = false;

        /// <summary>
        /// Chooses which period string and which date range tqsqsj uses for a month, season or year
        /// request. It is set from outside through MonthSeasonYear, and nothing in this form
        /// assigns it.
        /// </summary>
        private EnumMonthSeasonYear monthSeasonYear;
        /// <summary>
        /// Contract record shown on sheet 160. KSTXExtact overwrites it with the record chosen in
        /// frmKstxHtxxForm and then writes its fields into fixed cells of that sheet.
        /// </summary>
        private OD_SDS_KJQYSDSHTBAXX2 kstxHtxx;
        /// <summary>
        /// Day string passed to the report selection dialog in tsbSelect_Click. The Load handler
        /// sets it once from OD_SB_Date.DayString, so reopening the selection later in the session
        /// still uses the day the form was loaded.
        /// </summary>
        private string nowDayandXuanzheDay;
        /// <summary>
        /// Backs pubSSSQ, the period in start*end form. GetJMQYQSSDS_SQ_QZ builds it and
        /// LoadOD_JMQYQSSDS_SBB reads it back from the first saved return row. Each schedule save
        /// copies it into BY1, and tsbDeclare_Click hands it to the declare dialog as jmqyqsSSSQ.
        /// It stays null until one of those two methods runs.
        /// </summary>
        private string sssq;
        /// <summary>
        /// Backs pubTBSJ, the filling date in yyyy-MM-dd form. GetJMQYQSSDS_SQ sets it and
        /// GetJMQYQSSDS_SQ_QZ clears it to an empty string. LoadOD_XMLFileInfo passes it as the
        /// date filter when it looks up the taxpayer's saved report selection, so its value at that
        /// moment decides which selections match.
        /// </summary>
        private string tbsj;
        /// <summary>
        /// Backs pubTBSJL. GetJMQYQSSDS_SQ sets it to the filling date followed by the letter L.
        /// </summary>
        private string tbsjL;
        private string sssqL;
        /// <summary>
        /// Backs SSSQQ, the period start as a zero-padded yyyy-MM-dd string written by
        /// GetJMQYQSSDS_SQ_QZ.
        /// </summary>
        private string sssqQ;
        /// <summary>
        /// Backs SSSQZ, the period end in the same zero-padded form, written together with SSSQQ.
        /// </summary>
        private string sssqZ;
        /// <summary>
        /// Contract picker dialog supplied from outside through frmKSTXHtxx. tsbKSTX_Click sets its
        /// kjywlx and shows it, and KSTXExtact reads the chosen contract and IsCloseflag from it.
        /// It has to be assigned before quick fill is used on sheet 160.
        /// </summary>
        private frmOD_SDS_KJQYSDSHTBAXX frmKstxHtxxForm;

        public frmOD_JMQYQSSDS()
        {
            // The constructor builds only the designer controls. The report list and sheet data
            // load later in the Shown handler, after the window has been painted.
            InitializeComponent();
        }
        #region //定义变量##
        public EnumMonthSeasonYear MonthSeasonYear
        {
            set { monthSeasonYear = value; }
            get { return monthSeasonYear; }
        }
        public OD_SDS_KJQYSDSHTBAXX2 KSTXHtxx
        {
            set { kstxHtxx = value; }
            get { return kstxHtxx; }
        }
        /// <summary>
        /// 今天和要选择的时间#
        /// </summary>
        public string NowDayandXuanzheDay
        {
            set
            { nowDayandXuanzheDay = value; }
            get { return nowDayandXuanzheDay; }
        }
        /// <summary>
        /// 所属期起止--年月日-年月日#
        /// </summary>
        public string pubSSSQ
        {
            get { return sssq; }
            set { sssq = value; }
        }
        /// <summary>
        /// 填表时间--年月日#
        /// </summary>
        public string pubTBSJ
        {
            get { return tbsj; }
            set { tbsj = value; }
        }
        /// <summary>
        /// 填表时间加后缀L#
        /// </summary>
        public string pubTBSJL
        {
            get { return tbsjL; }
            set { tbsjL = value; }
        }
        /// <summary>
        /// 表头中使用--年月日-年月日#
        /// </summary>
        public string pubSSSQL
        {
            get { return sssqL; }
            set { sssqL = value; }
        }
        public string SSSQQ
        {
            get { return sssqQ; }
            set { sssqQ = value; }
        }
        public string SSSQZ
        {
            get { return sssqZ; }
            set { sssqZ = value; }
        }
        public frmOD_SDS_KJQYSDSHTBAXX frmKSTXHtxx
        {
            set { frmKstxHtxxForm = value; }
            get { return frmKstxHtxxForm; }
        }
        #endregion
        /// <summary>
        /// 取得年月日期--年月日期#
        /// </summary>
        /// <param name="ssqq"></param>
        /// <param name="ssqz"></param>
        /// <returns></returns>
        private string GetJMQYQSSDS_SQ_QZ(DateTime ssqq, DateTime ssqz)
        {
            // The dates are not formatted directly. Each goes through ToString, then
            // GetDatetimeFromCellText2, then Convert.ToDateTime, so any value that parser cannot
            // read throws. A failure in those conversions is logged and the method returns an
            // empty string, and SSSQQ, SSSQZ and pubSSSQ keep their earlier values because they
            // are assigned after the conversions.
            try
            {
                DateTime ssqqone = DateTime.Now;
                DateTime ssqzone = DateTime.Now;
                ssqqone = ssqq;
                ssqzone = ssqz;
                ssqqone = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(ssqqone.ToString()));
                ssqzone = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(ssqzone.ToString()));
                string Note1 = "";
                string Note2 = "";
                string Note3 = "";
                string Noteone = "";
                string Notetwo = "";
                string Notethree = "";
                Note1 = ssqqone.Year.ToString();
                // A month or day below 10 gets a leading zero, because 0 is formatted directly in
                // front of the number: March becomes 03 and day 1 becomes 01. The parts therefore
                // always read as yyyy-MM-dd without a format string.
                if (ssqqone.Month < 10)
                {
                    Note2 = string.Format("{0}{1}", 0, ssqqone.Month);
                }
                else
                {
                    Note2 = ssqqone.Month.ToString();
                }
                if (ssqqone.Day < 10)
                {
                    Note3 = string.Format("{0}{1}", 0, ssqqone.Day);
                }
                else
                {
                    Note3 = ssqqone.Day.ToString();
                }

                // The end date is padded the same way. For 2024-3-31 the parts are 2024, 03 and
                // 31.
                Noteone = ssqzone.Year.ToString();
                if (ssqzone.Month < 10)
                {
                    Notetwo = string.Format("{0}{1}", 0, ssqzone.Month);
                }
                else
                {
                    Notetwo = ssqzone.Month.ToString();
                }
                if (ssqzone.Day < 10)
                {
                    Notethree = string.Format("{0}{1}", 0, ssqzone.Day);
                }
                else
                {
                    Notethree = ssqzone.Day.ToString();
                }
                // Both dates are joined with hyphens. For a start of 2024-3-1 and an end of
                // 2024-3-31 this gives 2024-03-01 and 2024-03-31.
                string happdate1 = string.Format("{0}-{1}-{2}", Note1, Note2, Note3);
                string happdate2 = string.Format("{0}-{1}-{2}", Noteone, Notetwo, Notethree);
                // The start and end strings are also kept separately in SSSQQ and SSSQZ, alongside
                // the joined form stored in pubSSSQ.
                SSSQQ = happdate1;
                SSSQZ = happdate2;
                // The period is stored as start*end with zero-padded parts, for example
                // 2024-03-01*2024-03-31.
                pubSSSQ = string.Format("{0}{1}{2}", happdate1, "*", happdate2);
                // Building the period clears the filling date. SaveOD_JMQYQSSDS_SBB calls this
                // method once for each of its 18 rows, so pubTBSJ is an empty string after a
                // return sheet save, and a later LoadOD_XMLFileInfo filters saved selections by
                // that empty date.
                pubTBSJ = "";
                // The returned text is the same start*end string just stored in pubSSSQ, so
                // callers can use either one.
                return string.Format("{0}{1}{2}", happdate1, "*", happdate2);
            }
            catch (Exception e)
            {
                Log.Error(e);
                return "";
            }
        }
        /// <summary>
        /// Formats one date as zero-padded yyyy-MM-dd and returns it. It also stores the result in
        /// pubTBSJ and stores the result plus L in pubTBSJL. For 2024-3-5 it returns 2024-03-05 and
        /// sets pubTBSJL to 2024-03-05L, and on a failure it logs the error and returns an empty
        /// string.
        /// </summary>
        private string GetJMQYQSSDS_SQ(DateTime tbsj)
        {
            try
            {
                DateTime shoudatabiao = DateTime.Now;
                shoudatabiao = tbsj;
                // The date is put through the cell-text parser first. If that parse throws, the
                // catch logs it, returns an empty string and leaves pubTBSJ and pubTBSJL
                // unchanged.
                shoudatabiao = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(tbsj.ToString()));

                string Note1 = "";
                string Note2 = "";
                string Note3 = "";
                string Notetwo = "";
                string Notethree = "";
                string happdate = "";
                // The parts are taken from the tbsj argument itself and padded in the same way as
                // in GetJMQYQSSDS_SQ_QZ.
                Note1 = tbsj.Year.ToString();
                if (tbsj.Month < 10)
                {
                    Note2 = string.Format("{0}{1}", 0, tbsj.Month);
                }
                else
                {
                    Note2 = tbsj.Month.ToString();
                }
                if (tbsj.Day < 10)
                {
                    Note3 = string.Format("{0}{1}", 0, tbsj.Day);
                }
                else
                {
                    Note3 = tbsj.Day.ToString();
                }
                happdate = string.Format("{0}-{1}-{2}", Note1, Note2, Note3);
                pubTBSJ = happdate;
                // The "L" suffix marks the filling date in the same way that GetSqL does.
                pubTBSJL = happdate + "L";
                return string.Format("{0}-{1}-{2}", Note1, Note2, Note3);
            }
            catch (Exception e)
            {
                Log.Error(e);
                return ""; ;
            }

        }
        /// <summary>
        /// 填表时间加后缀L#
        /// </summary>
        /// <returns></returns>
        private string GetSqL()
        {
            // Appends L to the current pubTBSJ. With pubTBSJ at 2024-03-05 the result is
            // 2024-03-05L. With pubTBSJ still null, string concatenation gives just L.
            return pubTBSJ + "L";
        }
        /// <summary>
        /// 填表时间加后缀P#
        /// </summary>
        /// <returns></returns>
        private string GetSqP()
        {
            // Appends P to the current pubTBSJ. For 2024-03-05 the result is 2024-03-05P, and for
            // a null pubTBSJ it is just P.
            return pubTBSJ + "P";
        }
        /// <summary>
        /// 返回Spread中的开始结束日期--年月日-至-年月日#
        /// </summary>
        /// <returns></returns>
        private string GetSpanString()
        {
            try
            {
                // The sheet's Tag is unboxed straight to int, so it must hold a boxed int. Any
                // other Tag makes the cast throw, which the catch logs before returning an empty
                // string.
                SheetView SV = fpSpread1.ActiveSheet;
                DateTime GetSpanStart = DateTime.Now;
                DateTime GetSpanEnd = DateTime.Now;
                DateTime mybxare = DateTime.Now;
                DateTime mybxare2 = DateTime.Now;
                // Only sheet 6001 has period cells. On other sheets both dates stay at the current
                // time.
                if ((int)SV.Tag == 6001)
                {
                    // Cells (1,3) and (1,5) are the period start and end on the return sheet, the
                    // same cells that Check_Data and SaveOD_JMQYQSSDS_SBB read.
                    mybxare = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(SV.Cells[1, 3].Text));
                    mybxare2 = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(SV.Cells[1, 5].Text));
                }
                string h1 = "";
                string m1 = "";
                string d1 = "";
                string h2 = "";
                string m2 = "";
                string d2 = "";
                // Both dates are padded to two-digit months and days in the same way as in
                // GetJMQYQSSDS_SQ_QZ.
                h1 = mybxare.Year.ToString();
                if (mybxare.Month < 10)
                {
                    m1 = string.Format("{0}{1}", 0, mybxare.Month);
                }
                else
                {
                    m1 = mybxare.Month.ToString();
                }
                if (mybxare.Day < 10)
                {
                    d1 = string.Format("{0}{1}", 0, mybxare.Day);
                }
                else
                {
                    d1 = mybxare.Day.ToString();
                }
                h2 = mybxare2.Year.ToString();
                if (mybxare2.Month < 10)
                {
                    m2 = string.Format("{0}{1}", 0, mybxare2.Month);
                }
                else
                {
                    m2 = mybxare2.Month.ToString();
                }
                if (mybxare2.Day < 10)
                {
                    d2 = string.Format("{0}{1}", 0, mybxare2.Day);
                }
                else
                {
                    d2 = mybxare2.Day.ToString();
                }
                string happt1 = string.Format("{0}-{1}-{2}", h1, m1, d1);
                string happt2 = string.Format("{0}-{1}-{2}", h2, m2, d2);
                // The result reads "清算期间", then the start date, "至", and the end date, for example
                // 清算期间2024-03-01至2024-03-31.
                return string.Format("{0}{1}{2}{3}", "清算期间", happt1, "至", happt2);
            }
            catch (Exception e)
            {
                Log.Error(e);
                return "";
            }
        }
        /// <summary>
        /// 加载针对的数据#
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Clearing first rebuilds the list in place on the current object. tsbSelect_Click
            // instead assigns a fresh list before calling this method, so the list it set aside
            // keeps its entries for a cancel.
            pubXMLFileLst.Clear();
            // Report definitions for group 600 are sorted by OrderNo, so the sheet order follows
            // the configured order.
            List<OD_BB_BXX> model_BXX = BLLInstance.CreateOD_BB_BXX().GetModelList(600);
            // Sorting by OrderNo fixes the list order, and that order is what the sheet builder
            // and the index-based caption in tsbExport_Click see.
            model_BXX = model_BXX.OrderBy(r => r.OrderNo).ToList();
            //这里获取的报表必填应该从OD_XMLFileInfoEx  变量里面进行赋值操作。
            for (int i = 0; i < model_BXX.Count; i++)
            {
                // Each definition becomes an entry whose file path joins the startup folder's
                // OnlineDeclare\BBBY directory with the definition's XmlPath. A definition with
                // IsMust 1 starts both required and visible, and every entry starts with neither
                // its layout nor its data loaded.
                OD_XMLFileInfoEx model = new OD_XMLFileInfoEx
                {
                    OD_BB_BXX = model_BXX[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", model_BXX[i].XmlPath),
                    IsMust = model_BXX[i].IsMust == 1 ? true : false,
                    IsVisible = model_BXX[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false

                };
                pubXMLFileLst.Add(model);
            }
            //加载是否可见数据 
            string Note = string.Empty; ;
            // The filling date is the key for the saved-selection lookup. It is null before any
            // date has been set and empty after a return sheet save.
            Note = pubTBSJ;
            // Saved selections are fetched for the current taxpayer number, report group 600 and
            // that date, and each one may turn on one more visible report.
            List<OD_BB_BXXSel> model_BXXSel = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 600, Note);
            for (int i = 0; i < model_BXXSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // Reports saved as selected for this taxpayer and date become visible on top
                    // of the required ones. Only the first matching BDH is changed.
                    if (model_BXXSel[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }
        # region 保存数据#
        /// <summary>
        /// 检查数据#
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool Check_Data(SheetView sv)
        {
            // Ending the cell edit first commits text still in an open editor, so the checks below
            // see what the user has just typed.
            fpSpread1.StopCellEditing();
            // The branch tests the active sheet's tag but reads its cells from sv. Both callers
            // pass the active sheet, and Save_SB_All makes each sheet active before calling, so
            // the two refer to the same sheet.
            if ((int)fpSpread1.ActiveSheet.Tag == 6001)
            {
                // The period start and end must be present and in order before the return sheet is
                // saved.
                if (string.IsNullOrEmpty(sv.Cells[1, 3].Text.Trim()))
                {
                    // An empty or blank start cell stops the save before any date comparison is
                    // made.
                    MessageEx.ShowWarnMsg("所属期起不能为空");
                    return false;
                }
                if (string.IsNullOrEmpty(sv.Cells[1, 5].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg("所属期止不能为空");
                    return false;
                }
                // BijiaoTime passes when either text cannot be parsed. A save is stopped here only
                // when both dates are readable and the start is later than the end.
                if (!BijiaoTime(sv.Cells[1, 3].Text.Trim(), sv.Cells[1, 5].Text.Trim()))
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "““所属期起”的日期应小于等于“所属期止”的日期，请重新录入。”");
                    return false;
                }
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 6004)
            {
                // For sheet 6004 every row from row 20 down must have a shareholder name. This
                // covers all added distribution rows.
                for (int i = 20; i < sv.RowCount; i++)
                {
                    // Trimming means a name cell holding only spaces counts as empty.
                    if (string.IsNullOrEmpty(sv.Cells[i, 0].Text.Trim()))
                    {
                        // The message gives the one-based row, so a blank name in sheet row 20 is
                        // reported as 第21栏.
                        MessageEx.ShowWarnMsg("第" + (i + 1) + "栏“股东名称”不能为空，请填写");
                        return false;
                    }
                }
            }
            // Sheets other than 6001 and 6004 have no checks and always pass.
            return true;
        }
        /// <summary>
        /// 保存所有数据#
        /// </summary>
        private void Save_SB_All()
        {
            // The progress window is closed on every way out: when a check fails, after the loop
            // finishes, and in the outer catch.
            frmProgress frmProgress = new frmProgress()
            {
                ProValue = 0,
                Text = "正在保存报表..."
            };
            try
            {
                frmProgress.Show();
                // Sheets are visited in tab order, and the first sheet that fails its check ends
                // the whole save, leaving any later sheets unsaved.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress goes from 0 up to just under 100. With 4 sheets it shows 0, 25, 50
                    // and 75 before closing.
                    frmProgress.ProValue = (i * 100) / fpSpread1.Sheets.Count;
                    // The caption names the sheet now being saved, taken from its own SheetName.
                    frmProgress.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    try
                    {
                        // Sheets whose data has been loaded are checked and saved with the
                        // per-sheet save methods; sheets never loaded hold no edits and are skipped.
                        int sheetTag = (int)fpSpread1.Sheets[i].Tag;
                        // The loaded flag comes from pubXMLFileLst. It is set in Load_SB_Data the
                        // first time a sheet's data is loaded and is not cleared anywhere in this
                        // form.
                        if (!pubXMLFileLst.Any(r => r.OD_BB_BXX.BDH == sheetTag && r.IsLoadData))
                        {
                            continue;
                        }
                        // The sheet must be active because Check_Data tests the active sheet's
                        // tag. Changing ActiveSheet raises ActiveSheetChanged, which reloads
                        // nothing while bIsClickSheet is false.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        if (!Check_Data(fpSpread1.ActiveSheet))
                        {
                            frmProgress.Close();
                            return;
                        }
                        // Each known tag maps to one save method. A loaded sheet with any other
                        // tag matches no branch and is still marked as not edited below.
                        if (sheetTag == 6001)
                        {
                            SaveOD_JMQYQSSDS_SBB(fpSpread1.ActiveSheet);
                        }
                        if (sheetTag == 6002)
                        {
                            SaveOD_JMQYQSSDS_ZCCZSYMXB(fpSpread1.ActiveSheet);
                        }
                        if (sheetTag == 6003)
                        {
                            SaveOD_JMQYQSSDS_FZQCSYMXB(fpSpread1.ActiveSheet);
                        }
                        if (sheetTag == 6004)
                        {
                            SaveOD_JMQYQSSDS_SYCCJSHFPMXB(fpSpread1.ActiveSheet);
                        }
                    }
                    catch (Exception w)
                    {
                        // The inner catch logs the error and rethrows it. The outer catch then
                        // closes the progress window and shows a single error message, sheets
                        // after the failing one are not saved, and the failing sheet keeps its
                        // edited flag.
                        Log.Error(w);
                        throw;
                    }
                    // Each sheet is marked as saved only after its save succeeded.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                frmProgress.Close();
                // The form is activated again after the progress window closes, so the success
                // message appears over this form.
                this.Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception e)
            {
                frmProgress.Close();
                Log.Error(e);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // The operation log entry is written both after success and after a caught error. It
            // is skipped when a failed check returns early.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月季报B-全部保存数据");
        }
        /// <summary>
        /// 保存居民企业清算所得税申报表数据到数据库#
        /// </summary>
        private void SaveOD_JMQYQSSDS_SBB(SheetView sv)
        {
            // Ends any open edit so the period cells and column 5 are read with their latest text.
            fpSpread1.StopCellEditing();
            int BDH = (int)sv.Tag;
            DateTime SQQ = DateTime.Now; //开始时间 
            DateTime SQZ = DateTime.Now;  //结束日期
            DateTime JZSJ = DateTime.Now;
            // The dates are parsed from cells (1,3), (1,5) and (2,5). If Convert.ToDateTime cannot
            // read the parsed text, it throws out of the method, and that error reaches the
            // caller's catch.
            SQQ = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[1, 3].Text));
            SQZ = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[1, 5].Text));
            JZSJ = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[2, 5].Text));
            // daystring is the period key used only when a header has to be created and read back.
            string daystring = OD_SB_Date.DayString;
            // An existing header is looked up by taxpayer number and BDH alone. A new one is read
            // back by BDH and daystring as well, so two headers for 6001 from different days would
            // be told apart only on creation.
            OD_BB_BSY model_BSY = BLLInstance.CreateOD_BB_BSY().GetModelByBDH(PublicInfo.Sys_Comp.NSRSBH, 6001);
            // When no header record exists, one is added and then read back by NSRSBH, BDH and
            // period. This gives the BXH that the detail rows are keyed on.
            if (model_BSY == null)
            {
                // A new header takes its SFGSJY from the sheet's formula setting in pubXMLFileLst
                // and starts with empty JZSJ and QSSJ.
                model_BSY = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 6001,
                    SSSQ = daystring,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(model_BSY);
                // Reading the header back after Add supplies the BXH, which the new object does
                // not hold until then.
                model_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 6001, daystring);
            }
            // If the read-back returns null, nothing is saved and no error is raised, yet the
            // caller still marks the sheet as saved.
            if (model_BSY != null)
            {
                // Every save refreshes LRSJ to the current time and SFGSJY to the current formula
                // state before the rows are rewritten.
                model_BSY.LRSJ = DateTime.Now;
                //是否公式检验
                model_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                //重新保存--年月日##
                BLLInstance.CreateOD_BB_BSY().Update(model_BSY);
                List<OD_JMQYQSSDS_SBB> lstSBB = new List<OD_JMQYQSSDS_SBB>();
                #region 组织各栏次数据

                // Rows 1 to 18 of the return are stored from sheet rows 5 to 22 in column 5.
                // LoadOD_JMQYQSSDS_SBB reads them back at row i + 5, which keeps the same mapping.
                for (int i = 1; i <= 18; i++)
                {
                    // One model is built per fixed row, each carrying the header's BXH and the
                    // loop counter in LC.
                    OD_JMQYQSSDS_SBB model = new OD_JMQYQSSDS_SBB();
                    model.BXH = model_BSY.BXH;
                    model.LC = i;
                    // 清算期间 as on the sheet (start*end), which the declare window is handed as jmqyqsSSSQ.
                    model.SKSSSQ = GetJMQYQSSDS_SQ_QZ(SQQ, SQZ);

                    // SSQQ1 and SSQZ1 keep the parsed period cells, and LoadOD_JMQYQSSDS_SBB
                    // writes these back into cells (1,3) and (1,5).
                    model.SSQQ1 = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[1, 3].Text);
                    model.SSQZ1 = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[1, 5].Text);

                    model.JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 5].Text.Trim());
                    lstSBB.Add(model);
                }
                #endregion
                //基础数据保存
                string SSQQStr = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[1, 3].Text).ToString();
                // The period bounds are also written as settings under JMQYQSSDS_SSQQ and
                // JMQYQSSDS_SSQZ through OD_SB_Config, as the parser's results in string form.
                string SSQZStr = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[1, 5].Text).ToString();
                OD_SB_Config config = new OD_SB_Config();
                config.SetValue(EnumOD_SB_Config.JMQYQSSDS_SSQQ, SSQQStr);
                config.SetValue(EnumOD_SB_Config.JMQYQSSDS_SSQZ, SSQZStr);
                //保存到数据库#
                BLLInstance.CreateOD_JMQYQSSDS_SBB().DeleteAddTran(model_BSY.BXH, lstSBB);
                // All 18 rows have been handed to DeleteAddTran together with the header's BXH, so
                // every row is written, including rows whose cells are empty.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("居民企业清算所得税-申报表-保存数据");
            }
        }
        /// <summary>
        /// 保存居民企业清算所得税资产处置损益明细表数据到数据库#
        /// </summary>
        private void SaveOD_JMQYQSSDS_ZCCZSYMXB(SheetView sv)
        {
            fpSpread1.StopCellEditing();
            int BDH = (int)sv.Tag;//当前报表的BDH
            string daystring = OD_SB_Date.DayString;
            // Header handling matches the return sheet: it is found by taxpayer number and BDH
            // 6002, or it is created and then read back by daystring.
            OD_BB_BSY model_BSY = BLLInstance.CreateOD_BB_BSY().GetModelByBDH(PublicInfo.Sys_Comp.NSRSBH, 6002);
            if (model_BSY == null)
            {
                model_BSY = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 6002,
                    SSSQ = daystring,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(model_BSY);
                model_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 6002, daystring);
            }
            if (model_BSY != null)
            {
                model_BSY.LRSJ = DateTime.Now;
                model_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                //重新保存
                BLLInstance.CreateOD_BB_BSY().Update(model_BSY);
                // The detail list is rebuilt from scratch on every save rather than merged with
                // the stored rows.
                List<OD_JMQYQSSDS_ZCCZSYMXB> lstSBB = new List<OD_JMQYQSSDS_ZCCZSYMXB>();
                #region 组织各栏次数据
                // The asset disposal schedule has 32 rows. Row 32 is the total that tsbExtract
                // copies into the return.
                for (int i = 1; i <= 32; i++)
                {
                    OD_JMQYQSSDS_ZCCZSYMXB model = new OD_JMQYQSSDS_ZCCZSYMXB();
                    model.BXH = model_BSY.BXH;
                    model.LC = i;
                    // BY1 receives the current pubSSSQ. It is null when no period has been built
                    // or loaded in this session.
                    model.BY1 = pubSSSQ;

                    // Columns 2 to 5 of sheet row i + 4 fill ZMJZ, JSJC, KBXJZHJYJG and ZCCZSY.
                    // The loader writes zero-based item k back at row k + 5, so row 1 is read from
                    // row 5 and is written back to row 5.
                    model.ZMJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 2].Text.Trim());
                    model.JSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 3].Text.Trim());
                    model.KBXJZHJYJG = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 4].Text.Trim());
                    model.ZCCZSY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 5].Text.Trim());
                    lstSBB.Add(model);
                }
                #endregion
                //保存到数据库#
                BLLInstance.CreateOD_JMQYQSSDS_ZCCZSYMXB().DeleteAddTran(model_BSY.BXH, lstSBB);
                // The log entry is written only after the header and all 32 rows have been passed
                // to DeleteAddTran.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("居民企业清算所得税-资产处置损益明细表-保存数据");
            }
        }
        /// <summary>
        /// 保存居民企业清算所得税负债清偿损益明细表数据到数据库#
        /// </summary>
        private void SaveOD_JMQYQSSDS_FZQCSYMXB(SheetView sv)
        {
            fpSpread1.StopCellEditing();
            int BDH = (int)sv.Tag;//当前报表的BDH
            string daystring = OD_SB_Date.DayString;
            // Same header pattern as the other schedules, here with BDH 6003.
            OD_BB_BSY model_BSY = BLLInstance.CreateOD_BB_BSY().GetModelByBDH(PublicInfo.Sys_Comp.NSRSBH, 6003);
            if (model_BSY == null)
            {
                model_BSY = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 6003,
                    SSSQ = daystring,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(model_BSY);
                model_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 6003, daystring);
            }
            if (model_BSY != null)
            {
                model_BSY.LRSJ = DateTime.Now;
                model_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                //重新保存
                BLLInstance.CreateOD_BB_BSY().Update(model_BSY);
                List<OD_JMQYQSSDS_FZQCSYMXB> lstSBB = new List<OD_JMQYQSSDS_FZQCSYMXB>();
                #region 组织各栏次数据
                // The debt settlement schedule has 23 rows. Row 23 is the total that tsbExtract
                // copies into the return.
                for (int i = 1; i <= 23; i++)
                {
                    OD_JMQYQSSDS_FZQCSYMXB model = new OD_JMQYQSSDS_FZQCSYMXB();
                    model.BXH = model_BSY.BXH;
                    model.LC = i;
                    // The period string copied into BY1 is the same pubSSSQ used by the asset
                    // schedule.
                    model.BY1 = pubSSSQ;
                    // Columns 2 to 5 of sheet row i + 4 fill ZMJZ, JSJC, QCJE and FZQCSY. Row 1
                    // comes from sheet row 5 and row 23 from row 27, and the loader writes them
                    // back at the same rows.
                    model.ZMJZ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 2].Text.Trim());
                    model.JSJC = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 3].Text.Trim());
                    model.QCJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 4].Text.Trim());
                    model.FZQCSY = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 5].Text.Trim());
                    lstSBB.Add(model);
                }
                #endregion
                //保存到数据库#
                BLLInstance.CreateOD_JMQYQSSDS_FZQCSYMXB().DeleteAddTran(model_BSY.BXH, lstSBB);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("居民企业清算所得税-负债清偿损益明细表-保存数据");
            }
        }
        /// <summary>
        /// 保存剩余财产计算和分配明细表数据到数据库
        /// </summary>
        private void SaveOD_JMQYQSSDS_SYCCJSHFPMXB(SheetView sv)
        {
            fpSpread1.StopCellEditing();
            int BDH = (int)sv.Tag;//当前报表的BDH
            string daystring = OD_SB_Date.DayString;
            // Same header pattern, with BDH 6004. One header carries both parts of this sheet.
            OD_BB_BSY model_BSY = BLLInstance.CreateOD_BB_BSY().GetModelByBDH(PublicInfo.Sys_Comp.NSRSBH, 6004);
            if (model_BSY == null)
            {
                model_BSY = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 6004,
                    SSSQ = daystring,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(model_BSY);
                model_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 6004, daystring);
            }
            if (model_BSY != null)
            {
                model_BSY.LRSJ = DateTime.Now;
                model_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                //重新保存
                BLLInstance.CreateOD_BB_BSY().Update(model_BSY);
                //剩余财产计算与剩余财产分配两部分分别保存
                List<OD_JMQYQSSDS_SYCCJSHFPMXB1> lstSBB = new List<OD_JMQYQSSDS_SYCCJSHFPMXB1>();
                // The calculation part and the distribution part go to two separate row lists but
                // share the same BXH.
                List<OD_JMQYQSSDS_SYCCJSHFPMXB2> lstSBB2 = new List<OD_JMQYQSSDS_SYCCJSHFPMXB2>();
                #region 组织各栏次数据
                // The heading row found here moves the distribution part, while the calculation
                // part stays fixed at sheet rows 5 to 16 (i + 4 for i from 1 to 12).
                int index_add_row_count = GetindexOD_JMQYQSSDS_SYCCJSHFPMXB1();
                // The remaining property calculation part is 12 fixed rows in column 4. tsbExtract
                // reads rows 2 and 6 of it.
                for (int i = 1; i <= 12; i++)
                {

                    OD_JMQYQSSDS_SYCCJSHFPMXB1 model = new OD_JMQYQSSDS_SYCCJSHFPMXB1();
                    model.BXH = model_BSY.BXH;
                    model.LC = i;
                    model.BY1 = pubSSSQ;
                    model.JE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 4, 4].Text.Trim());
                    lstSBB.Add(model);
                }

                // The distribution rows run from index_add_row_count + 2 to the last row, one row
                // after the "剩余财产分配" heading plus a header row. With the heading at row 17 and 23
                // rows, this loop saves 23 - 17 - 2 = 4 shareholder rows (rows 19 to 22).
                for (int i = 1; i <= sv.RowCount - index_add_row_count - 2; i++)
                {
                    OD_JMQYQSSDS_SYCCJSHFPMXB2 model2 = new OD_JMQYQSSDS_SYCCJSHFPMXB2();
                    model2.BXH = model_BSY.BXH;
                    model2.LC = i;
                    model2.BY1 = pubSSSQ;
                    // Distribution line i is read from sheet row i + index + 1. The loader writes
                    // saved item k at index + k + 2, which is the same row when k is i - 1, so
                    // saving and loading line up.
                    model2.GDMC = sv.Cells[i + index_add_row_count + 1, 0].Text.Trim();
                    // A cell holding "--" is left as the model's default rather than parsed as a
                    // ratio, so placeholder text is never written as a number.
                    if (!sv.Cells[i + index_add_row_count + 1, 1].Text.Trim().Contains("--"))
                    {
                        // When the ratio cell holds --, CYQSQYQYXCGBL keeps the model's default
                        // value.
                        model2.CYQSQYQYXCGBL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + index_add_row_count + 1, 1].Text.Trim());
                    }
                    model2.TZE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + index_add_row_count + 1, 2].Text.Trim());
                    model2.FPDCCJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + index_add_row_count + 1, 3].Text.Trim());
                    model2.QZQRWGXJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + index_add_row_count + 1, 4].Text.Trim());
                    lstSBB2.Add(model2);
                }
                #endregion
                //保存到数据库#
                BLLInstance.CreateOD_JMQYQSSDS_SYCCJSHFPMXB1().DeleteAddTran(model_BSY.BXH, lstSBB);
                // The two parts are written by separate DeleteAddTran calls under the same BXH,
                // the calculation part first.
                BLLInstance.CreateOD_JMQYQSSDS_SYCCJSHFPMXB2().DeleteAddTran(model_BSY.BXH, lstSBB2);
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("居民企业清算所得税-剩余财产计算和分配明细表-保存数据");
            }
        }
        #endregion

        #region 加载数据#
        /// <summary>
        /// 加载数据#
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            //首先加载xml布局，然后加载数据，
            //①如果有数据那么就直接加载
            //②如果没有数据，那么就加载模板，然后进行编辑。
            SheetView sv = new SheetView();
            //首先找到当前sheet
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // When no sheet carries inBDH, sv stays a new detached SheetView and the cell
                // writes below go to that object instead of the control. When several sheets share
                // the tag, the last one found is used.
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                    sv = fpSpread1.Sheets[i];
            }
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // Data loading requires the sheet's layout to have been loaded already. If the
                    // layout for inBDH is not loaded, this throws before any cells are touched.
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }
            //加载公式校验状态
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // The formula state is loaded for the matching entry. IsLoadData is set on the
                    // first load, and Save_SB_All relies on that flag to decide which sheets to
                    // save.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (!pubXMLFileLst[i].IsLoadData)
                    {
                        pubXMLFileLst[i].IsLoadData = true;
                        break;
                    }

                }
            }
            //将具体的报表数据填充到界面上面#
            if (inBDH == 6001)
            {
                // Failures while setting the default period are logged and the load carries on
                // into the sheet loader.
                try
                {
                    // The default period runs from the first to the last day of the current month.
                    // In February 2024 that is 2024-2-1 to 2024-2-29, because DaysInMonth accounts
                    // for leap years.
                    sv.Cells[1, 3].Value = OD_DataConvert.GetDatetimeFromCellText2(string.Format("{0}-{1}-{2}", DateTime.Now.Year, DateTime.Now.Month, 1));
                    int nian = DateTime.Now.Year;
                    int yue = DateTime.Now.Month;
                    sv.Cells[1, 5].Value = OD_DataConvert.GetDatetimeFromCellText2(string.Format("{0}-{1}-{2}", DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(nian, yue)));
                    DateTime GetSpanStart = DateTime.Now;
                    DateTime GetSpanEnd = DateTime.Now;
                    DateTime jlsj = DateTime.Now;
                    GetSpanStart = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[1, 3].Text));
                    GetSpanEnd = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[1, 5].Text));
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
                // When a saved header exists, LoadOD_JMQYQSSDS_SBB overwrites the default month
                // period set above with the stored dates.
                LoadOD_JMQYQSSDS_SBB(sv);
            }
            if (inBDH == 6002)
            {
                LoadOD_JMQYQSSDS_ZCCZSYMXB(sv);
            }
            if (inBDH == 6003)
            {
                LoadOD_JMQYQSSDS_FZQCSYMXB(sv);
            }
            if (inBDH == 6004)
            {
                LoadOD_JMQYQSSDS_SYCCJSHFPMXB(sv);
            }
        }
        /// <summary>
        /// 居民企业清算所得税 居民企业清算所得税纳税申报表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadOD_JMQYQSSDS_SBB(SheetView sv)
        {
            // The taxpayer name and number are written into header rows 2 and 3 on every load,
            // whether or not saved data exists.
            sv.Cells[2, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[3, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            string daystring = OD_SB_Date.DayString;
            // The header is found by taxpayer number and BDH 6001 alone, matching the lookup used
            // by the save method.
            OD_BB_BSY model_BSY = BLLInstance.CreateOD_BB_BSY().GetModelByBDH(PublicInfo.Sys_Comp.NSRSBH, 6001);
            if (model_BSY != null)
            {

                // The saved SFGSJY sets the button. The handler is then called directly, so the
                // sheet's formula and lock state follow even when Checked does not change.
                if (model_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                List<OD_JMQYQSSDS_SBB> lstSBB = BLLInstance.CreateOD_JMQYQSSDS_SBB().GetModelList("BXH = " + model_BSY.BXH);
                // Index 0 is read without a count check, so a header with no detail rows throws
                // here.
                pubSSSQ = lstSBB[0].SKSSSQ;
                // The period cells get the stored SSQQ1 and SSQZ1 converted to text.
                sv.Cells[1, 3].Text = lstSBB[0].SSQQ1.ToString();
                sv.Cells[1, 5].Text = lstSBB[0].SSQZ1.ToString();
                // Stored item k goes to sheet row k + 5 in column 5, in the order GetModelList
                // returns the rows.
                for (int i = 0; i < lstSBB.Count; i++)
                {
                    sv.Cells[i + 5, 5].Text = lstSBB[i].JE.ToString();
                }
            }
            else
            {
                try
                {
                    DateTime GetSpanStart = DateTime.Now;
                    DateTime GetSpanEnd = DateTime.Now;
                    DateTime jlsj = DateTime.Now;

                    // With no saved header, the period defaults to the current month and formula
                    // checking is turned on. LoadSQSJDb may then fill amounts from a header stored
                    // under the DayStringL period.
                    sv.Cells[1, 3].Value = OD_DataConvert.GetDatetimeFromCellText2(string.Format("{0}-{1}-{2}", DateTime.Now.Year, DateTime.Now.Month, 1));
                    int nian = DateTime.Now.Year;
                    int yue = DateTime.Now.Month;
                    sv.Cells[1, 5].Value = OD_DataConvert.GetDatetimeFromCellText2(string.Format("{0}-{1}-{2}", DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(nian, yue)));
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                    //1、从数据库里面加载数据如果没有在进行提取操作
                    LoadSQSJDb();
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
            }
        }
        /// <summary>
        /// 居民企业清算所得税资产处置损益明细表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadOD_JMQYQSSDS_ZCCZSYMXB(SheetView sv)
        {
            // The asset schedule puts the number on row 1 and the name on row 2, which is the
            // reverse of the return sheet.
            sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[2, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);

            string daystring = OD_SB_Date.DayString;
            OD_BB_BSY model_BSY = BLLInstance.CreateOD_BB_BSY().GetModelByBDH(PublicInfo.Sys_Comp.NSRSBH, 6002);
            if (model_BSY != null)
            {

                if (model_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                List<OD_JMQYQSSDS_ZCCZSYMXB> lstSBB = BLLInstance.CreateOD_JMQYQSSDS_ZCCZSYMXB().GetModelList("BXH = " + model_BSY.BXH);
                // Cell (3,1) shows the header's LRSJ, which the save method sets to the time of
                // the last save.
                sv.Cells[3, 1].Text = model_BSY.LRSJ.ToString();
                // Stored item k fills columns 2 to 5 of sheet row k + 5.
                for (int i = 0; i < lstSBB.Count; i++)
                {
                    sv.Cells[i + 5, 2].Text = lstSBB[i].ZMJZ.ToString();
                    sv.Cells[i + 5, 3].Text = lstSBB[i].JSJC.ToString();
                    sv.Cells[i + 5, 4].Text = lstSBB[i].KBXJZHJYJG.ToString();
                    sv.Cells[i + 5, 5].Text = lstSBB[i].ZCCZSY.ToString();
                }
            }
            else
            {
                try
                {
                    // A new sheet shows today's date in 年月日 form, for example 2024年03月05日.
                    sv.Cells[3, 1].Text = string.Format(DateTime.Now.ToString("yyyy年MM月dd日"));
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                    //1、从数据库里面加载数据如果没有在进行提取操作
                    LoadSQSJDb();
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
            }
        }
        /// <summary>
        /// 居民企业清算所得税负债清偿损益明细表#
        /// </summary>
        /// <param name="sv"></param>
        private void LoadOD_JMQYQSSDS_FZQCSYMXB(SheetView sv)
        {
            sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[2, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            string daystring = OD_SB_Date.DayString;
            OD_BB_BSY model_BSY = BLLInstance.CreateOD_BB_BSY().GetModelByBDH(PublicInfo.Sys_Comp.NSRSBH, 6003);
            if (model_BSY != null)
            {
                if (model_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                List<OD_JMQYQSSDS_FZQCSYMXB> lstSBB = BLLInstance.CreateOD_JMQYQSSDS_FZQCSYMXB().GetModelList("BXH = " + model_BSY.BXH);
                // As in the asset schedule, cell (3,1) shows the header's LRSJ.
                sv.Cells[3, 1].Text = model_BSY.LRSJ.ToString();
                // Stored item k fills columns 2 to 5 of sheet row k + 5, the row its values were
                // read from.
                for (int i = 0; i < lstSBB.Count; i++)
                {
                    sv.Cells[i + 5, 2].Text = lstSBB[i].ZMJZ.ToString();
                    sv.Cells[i + 5, 3].Text = lstSBB[i].JSJC.ToString();
                    sv.Cells[i + 5, 4].Text = lstSBB[i].QCJE.ToString();
                    sv.Cells[i + 5, 5].Text = lstSBB[i].FZQCSY.ToString();
                }
            }
            else
            {
                try
                {
                    // With no header, today's date is shown, formula checking is turned on and
                    // LoadSQSJDb is tried.
                    sv.Cells[3, 1].Text = string.Format(DateTime.Now.ToString("yyyy年MM月dd日"));
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                    //1、从数据库里面加载数据如果没有在进行提取操作
                    LoadSQSJDb();
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
            }
        }
        /// <summary>
        /// 剩余财产计算和分配明细表#
        /// 这个特殊，分为剩余财产计算和剩余财产分配两部分
        /// </summary>
        /// <param name="sv"></param>
        private void LoadOD_JMQYQSSDS_SYCCJSHFPMXB(SheetView sv)
        {
            sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[2, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
            string daystring = OD_SB_Date.DayString;
            OD_BB_BSY model_BSY = BLLInstance.CreateOD_BB_BSY().GetModelByBDH(PublicInfo.Sys_Comp.NSRSBH, 6004);
            if (model_BSY != null)
            {
                if (model_BSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                //加载数据列表
                List<OD_JMQYQSSDS_SYCCJSHFPMXB1> model_SYCCJSHFPMXB1_lst = BLLInstance.CreateOD_JMQYQSSDS_SYCCJSHFPMXB1().GetModelList("BXH = " + model_BSY.BXH);
                // Both parts are fetched by the header's BXH before the sheet is resized for the
                // distribution lines.
                List<OD_JMQYQSSDS_SYCCJSHFPMXB2> model_SYCCJSHFPMXB2_lst = BLLInstance.CreateOD_JMQYQSSDS_SYCCJSHFPMXB2().GetModelList("BXH = " + model_BSY.BXH);
                //先赋值，在进行加载数据
                sv.Cells[3, 1].Text = model_BSY.LRSJ.ToString();
                // The heading row is looked up on the active sheet, which is the sheet being
                // loaded when the call comes from fpSpread1_ActiveSheetChanged.
                int index = GetindexOD_JMQYQSSDS_SYCCJSHFPMXB1();//获取这里配置
                // The template already holds two distribution rows, so Count - 2 lines are added.
                // With 5 saved shareholders, 3 lines are added before the cells are filled.
                for (int i = 0; i < model_SYCCJSHFPMXB2_lst.Count - 2; i++)
                {
                    // Each call inserts one blank row at the end of the sheet. When one or no
                    // shareholder rows were saved, the loop runs zero times and the template rows
                    // are used as they are.
                    AddLineOD_JMQYQSSDS_SYCCJSHFPMXB();
                }
                #region 剩余财产计算
                for (int i = 0; i < model_SYCCJSHFPMXB1_lst.Count; i++)
                {
                    // Calculation item k goes to column 4 of sheet row k + 5, so items 1 to 12
                    // fill rows 5 to 16.
                    sv.Cells[i + 5, 4].Text = model_SYCCJSHFPMXB1_lst[i].JE.ToString();
                }
                #endregion

                #region 剩余财产分配
                // Distribution item k goes to row index + k + 2. With the heading at row 17, the
                // first item lands on row 19.
                for (int i = 0; i < model_SYCCJSHFPMXB2_lst.Count; i++)
                {
                    // Cells showing "--" keep their template text, and the stored name or ratio is
                    // not written over them.
                    if (!sv.Cells[index + i + 2, 0].Text.Contains("--"))
                    {
                        sv.Cells[index + i + 2, 0].Text = model_SYCCJSHFPMXB2_lst[i].GDMC;
                    }
                    if (!sv.Cells[index + i + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[index + i + 2, 1].Text = model_SYCCJSHFPMXB2_lst[i].CYQSQYQYXCGBL.ToString();
                    }
                    // Amounts in columns 2 to 4 are always written, even on rows whose name or
                    // ratio cells keep their template text.
                    sv.Cells[index + i + 2, 2].Text = model_SYCCJSHFPMXB2_lst[i].TZE.ToString();
                    sv.Cells[index + i + 2, 3].Text = model_SYCCJSHFPMXB2_lst[i].FPDCCJE.ToString();
                    sv.Cells[index + i + 2, 4].Text = model_SYCCJSHFPMXB2_lst[i].QZQRWGXJE.ToString();

                }
                #endregion
            }
            else
            {
                try
                {
                    // A new sheet shows today's date in the same 年月日 form as the other schedules.
                    sv.Cells[3, 1].Text = string.Format(DateTime.Now.ToString("yyyy年MM月dd日"));

                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                    //1、从数据库里面加载数据如果没有在进行提取操作
                    LoadSQSJDb();
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
            }
        }
        #endregion
        #region 窗体事件#
        private void frmOD_JMQYQSSDS_Load(object sender, EventArgs e)
        {
            // The day string is fixed at load time and later passed to the report selection
            // dialog.
            NowDayandXuanzheDay = OD_SB_Date.DayString;
            // Formula checking starts on before any sheet has been loaded.
            tsbFormula.Checked = true;
            scTBSM.Panel2Collapsed = true;
            // The spreadsheet takes two thirds of the split height. The info panel starts
            // collapsed until a declaration reports results.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            // The grid columns are defined in the designer, so automatic generation is turned off
            // before tsbDeclare_Click binds report lists to them.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            // The feedback button starts hidden, and nothing in this form shows it again.
            tsbFeedback.Visible = false;
        }
        /// <summary>
        /// 加载了数据太过于慢，导致界面窗口有白色的情况
        /// 所以加了个这个函数
        /// 并且可以早点显示界面的内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_JMQYQSSDS_Shown(object sender, EventArgs e)
        {
            // The list must be filled before LoadSpreadSheetEx, because the sheets are built from
            // it.
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // Opening the gate lets the call below load the data of whichever sheet is active
            // after the build.
            bIsClickSheet = true;
            // The first sheet loads only after the form is shown, so the window paints before data
            // loading starts.
            fpSpread1_ActiveSheetChanged(null, null);
        }
        /// <summary>
        /// 按Esc键切换全屏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_JMQYQSSDS_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Esc toggles full screen through the same path as the toolbar button.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }
        #endregion
        #region 功能按钮

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Only the active sheet is checked and saved. Other sheets keep their edited flags.
            fpSpread1.StopCellEditing();
            try
            {
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                // The tag is tested once for each save method. A sheet with any other tag passes
                // through to the success message with nothing written.
                if ((int)fpSpread1.ActiveSheet.Tag == 6001)
                {
                    SaveOD_JMQYQSSDS_SBB(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 6002)
                {
                    SaveOD_JMQYQSSDS_ZCCZSYMXB(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 6003)
                {
                    SaveOD_JMQYQSSDS_FZQCSYMXB(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 6004)
                {
                    SaveOD_JMQYQSSDS_SYCCJSHFPMXB(fpSpread1.ActiveSheet);
                }
                // The success message comes before the edited flag is cleared. If a save throws,
                // the catch shows the error and the flag stays set, so declaring is still refused.
                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception err)
            {
                Log.Error(err);
                // The error text includes the exception message, unlike the save-all path, which
                // shows a fixed message.
                MessageEx.ShowErrorMsg("保存过程中出现错误！\r\n" + err.Message);
            }
        }

        //根据扣缴纳税人识别号查询登记序号
        private  object JKDJXH(string kjnsrsbh)
        {
            // The result starts empty and is returned unchanged when the request fails or the
            // reply has no usable element.
            string Djxh = "";
           
            StringBuilder sb = new StringBuilder();
            // The query selects the registration column followed by seven empty columns, filtered
            // by taxpayer number.
            sb.Append("select djxh,'','','','','','','' from hx_dj.dj_nsrxx where");
            // Single quotes are doubled so the taxpayer number stays inside the SQL literal.
            sb.Append(" nsrsbh='" + (kjnsrsbh ?? string.Empty).Replace("'", "''") + "' ");

            // The SQL text is compressed with SB_CompressStr and submitted through FxSoap under
            // the SJJZ.TY.SDJMBACX.Commom request name. On success, the reply's Value is parsed as
            // XML.
            FxResult r1 = new FxSoap().Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(sb.ToString()));

            if (r1.Flag)
            {
                System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
                xmldoc.InnerXml = r1.Value;
                System.Xml.XmlNodeList xmlnodelist = xmldoc.GetElementsByTagName("aa");
                // The first "aa" element holds the registration number. When the request fails or
                // the element is missing, an empty string is returned.
                if (xmlnodelist[0] != null && xmlnodelist[0].ToString() != "")
                {
                    Djxh = xmlnodelist[0].InnerText;
                }
                
            }
            // The declared return type is object, but every path returns the string Djxh.
            return Djxh;
        }
        /// <summary>
        /// 全部保存按钮#
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // The open edit is ended here as well as inside each save method.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }
        /// <summary>
        /// 重填#
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbClear_Click(object sender, EventArgs e)
        {
              // When FxIfCanEditMsg returns false for this tax type, the method returns without
              // asking and without clearing anything.
              if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_SZLB.OD_JMQYQSSDS))
                  return;
            if (MessageEx.ShowAskMsg("确定要重填吗？") != DialogResult.OK)
            {
                return;
            }
            fpSpread1.StopCellEditing();
            // sv and the active sheet are the same object here, so the writes below act on the
            // sheet that was just cleared.
            SheetView sv = fpSpread1.ActiveSheet;
            // Sheet 160 is not one of the 6001 to 6004 sheets loaded by this form, so the reset
            // below has no effect here.
            if ((int)fpSpread1.ActiveSheet.Tag == 160)
            {
                // ClearData empties the sheet first. The code then blanks cells (8,4), (11,4),
                // (31,4) and (46,4): the first three are where fpSpread1_CellClick opens the
                // industry and currency pickers.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            
                sv.Cells[8, 4].Text = "";
                sv.Cells[11, 4].Text = "";
                sv.Cells[31, 4].Text = "";
                sv.Cells[46, 4].Text = "";
                // After clearing, these cells go back to their preset rates, and the four blocks
                // that KSTXExtact locked are unlocked again.
                sv.Cells[39, 4].Text = "0.1";
                sv.Cells[41, 4].Text = "0.1";
                sv.Cells[50, 4].Text = "0.25";
                FpSOperater.UnLockBlock(sv, 22, 22, 5, 5);
                FpSOperater.UnLockBlock(sv, 23, 23, 1, 1);
                FpSOperater.UnLockBlock(sv, 23, 23, 4, 4);
                FpSOperater.UnLockBlock(sv, 24, 24, 5, 5);
                // The change handler runs with null arguments. For tag 160 it only ends the cell
                // edit.
                fpSpread1_Change(null, null);
            }
        }
        /// <summary>
        /// 提取基础表间按钮#
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            // Unlike the save and load methods, the headers here are found by daystring as well as
            // taxpayer number and BDH.
            string daystring = OD_SB_Date.DayString;
            SheetView sv = fpSpread1.ActiveSheet;
            // getXMLlist is given the current report list before anything is extracted.
            OD_SB_ExtractCheck.getXMLlist(pubXMLFileLst);
            if ((int)sv.Tag == 6001)
            {
                OD_BB_BSY model_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 6001, daystring);
                OD_BB_BSY model_BSY_ZCCZSYMXB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 6002, daystring);
                OD_BB_BSY model_BSY_FZQCSYMXB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 6003, daystring);
                OD_BB_BSY model_BSY_SYCCJSHFPMXB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 6004, daystring);
                // Each schedule is copied only when its header exists for this day, it is visible,
                // and it has stored rows.
                if (model_BSY_ZCCZSYMXB != null)
                {
                    // A schedule is copied only when it is selected as visible, so data left from
                    // a schedule the user deselected is not used.
                    if (IFCZ(6002) == "Y")
                    {
                        // Rows are fetched by the schedule header's BXH. The value from the total
                        // row goes into column 5, row 5 of the return.
                        List<OD_JMQYQSSDS_ZCCZSYMXB> lstSBB = BLLInstance.CreateOD_JMQYQSSDS_ZCCZSYMXB().GetModelList("BXH=" + model_BSY_ZCCZSYMXB.BXH);
                        if (lstSBB.Count > 0)
                        {
                            // Find returns null when no row has LC 32, and reading ZCCZSY would
                            // then throw. The code assumes a saved schedule always has its total
                            // row.
                            sv.Cells[5, 5].Text = lstSBB.Find(o => o.LC == 32).ZCCZSY.ToString();
                        }
                    }
                }
                if (model_BSY_FZQCSYMXB != null)
                {
                    if (IFCZ(6003) == "Y")
                    {
                        // The debt schedule's total row is copied into return row 6, column 5.
                        List<OD_JMQYQSSDS_FZQCSYMXB> lstSBB = BLLInstance.CreateOD_JMQYQSSDS_FZQCSYMXB().GetModelList("BXH=" + model_BSY_FZQCSYMXB.BXH);
                        if (lstSBB.Count > 0)
                        {
                            sv.Cells[6, 5].Text = lstSBB.Find(o => o.LC == 23).FZQCSY.ToString();
                        }
                    }
                }
                if (model_BSY_SYCCJSHFPMXB != null)
                {
                    if (IFCZ(6004) == "Y")
                    {
                        List<OD_JMQYQSSDS_SYCCJSHFPMXB1> lstSBB = BLLInstance.CreateOD_JMQYQSSDS_SYCCJSHFPMXB1().GetModelList("BXH=" + model_BSY_SYCCJSHFPMXB.BXH);
                        if (lstSBB.Count > 0)
                        {
                            // Calculation items 2 and 6 go into return rows 7 and 8 in column 5.
                            sv.Cells[7, 5].Text = lstSBB.Find(o => o.LC == 2).JE.ToString();
                            sv.Cells[8, 5].Text = lstSBB.Find(o => o.LC == 6).JE.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        ///  申报按钮#
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while any sheet is marked as edited, so every change has to be
            // saved first.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            string NSRSBHString = PublicInfo.Sys_Comp.NSRSBH;
            OD_SB_ExtractCheck.getXMLlist(pubXMLFileLst);
            frmOD_SB_Declare frmOD_SB_Declare = new frmOD_SB_Declare();
            // The dialog is given the tax type and the period in start*end form, which stays null
            // if no period has been built or loaded.
            frmOD_SB_Declare.EnumOD_SB_SZ = EnumOD_SB_SZLB.OD_JMQYQSSDS;
            frmOD_SB_Declare.jmqyqsSSSQ = pubSSSQ;
            frmOD_SB_Declare.ShowDialog();
            //显示申报反馈内容
            List<OD_SB_SBReport> lstIsEditing = frmOD_SB_Declare.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();
            // Required reports that the dialog lists as unsaved are bound to the report grid, and
            // the declare results are bound to the result grid. When both are present, the result
            // tab ends up selected because it is chosen last.
            if (lstIsEditing.Count > 0)
            {
                dgvBXX.DataSource = lstIsEditing;
                tcInfo.SelectedTab = tpBXX;

            }
            if (frmOD_SB_Declare.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frmOD_SB_Declare.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            // The info panel is opened, and the button checked to match, only when there is
            // something to show.
            if (lstIsEditing.Count > 0 || frmOD_SB_Declare.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            Sys_Comp Sys_Compz = PublicInfo.Sys_Comp;
            // The lock lookup uses the month string rather than the day string used for saving.
            string daystring = OD_SB_Date.MonthString;
            // The taxpayer number and period are quoted with doubled single quotes before they go
            // into the filter.
            IList<OD_SB_SBXX> lstSBXXD = BLLInstance.CreateOD_SB_SBXX().GetModelList("SBBZ= " + 1 + " and NSRSBH='" + (Sys_Compz.NSRSBH ?? string.Empty).Replace("'", "''") + "' and  SSSQ='" + (daystring ?? string.Empty).Replace("'", "''") + "'");
            // Each matching record calls FxSbztToLock again, although a single match is enough to
            // lock the sheet.
            for (int i = 0; i < lstSBXXD.Count; i++)
            {
                // Only the active sheet is locked, and only when a submitted record with type 600
                // exists for the current month string.
                if (lstSBXXD[i].PZZL_DM == "600")
                {
                    FxSbztToLock(fpSpread1, 1);
                }
            }
        }
        /// <summary>
        /// 申报状态lock
        /// </summary>
        /// <param name="inFp"></param>
        /// <param name="inSbzt"></param>
        static void FxSbztToLock(FpSpread inFp, int inSbzt)
        {
            // States 1 and 3 lock the sheet and color it red. Any other state unlocks it and
            // colors it black.
            if (inSbzt == 1 || inSbzt == 3)
            {//不能编辑
                // Every cell of the active sheet is changed, whatever its own Locked state, and
                // other sheets are left untouched.
                for (int j = 0; j < inFp.ActiveSheet.RowCount; j++)
                {
                    for (int k = 0; k < inFp.ActiveSheet.ColumnCount; k++)
                    {
                        inFp.StopCellEditing();
                        // The active cell is moved to (0,0) before focus is turned off, so no
                        // editor stays open on a cell that is being locked.
                        inFp.ActiveSheet.SetActiveCell(0, 0);
                        inFp.ActiveSheet.Cells[j, k].CanFocus = false;
                        inFp.ActiveSheet.Cells[j, k].ForeColor = Color.Red;
                    }
                }
            }
            else
            {//能编辑
                // Unlocking makes every cell focusable again and sets its text to black, which
                // replaces any other text color the template had.
                for (int j = 0; j < inFp.ActiveSheet.RowCount; j++)
                {
                    for (int k = 0; k < inFp.ActiveSheet.ColumnCount; k++)
                    {
                        inFp.StopCellEditing();
                        inFp.ActiveSheet.Cells[j, k].CanFocus = true;
                        inFp.ActiveSheet.Cells[j, k].ForeColor = Color.Black;
                    }
                }
            }
        }
        /// <summary>
        /// 反馈按钮#
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // The feedback window opens as a modal dialog with no data passed from this form.
            new frmOD_SB_Result().ShowDialog();
        }
        /// <summary>
        /// 导出#
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frmProgress = new frmProgress()
            {
                ProValue = 0,
                Text = "正在保存报表..."
            };
            try
            {
                // The progress window is shown before the loop and closed after it, or in the
                // catch when something escapes the inner handler.
                frmProgress.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress climbs in equal steps per sheet. With 4 sheets it shows 0, 25, 50
                    // and 75.
                    frmProgress.ProValue = (i * 100) / fpSpread1.Sheets.Count;
                    // The caption is indexed into pubXMLFileLst by sheet position, which assumes
                    // the list and the sheets are in the same order and have the same length.
                    frmProgress.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);

                    try
                    {
                        // SheetTabClick is called first only to set bIsClickSheet, which the
                        // ActiveSheetChanged call two lines below needs in order to load the
                        // sheet.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception w)
                    {
                        // A sheet that fails to load is logged and skipped, and the export still
                        // runs for the whole spread.
                        Log.Error(w);
                    }
                }
                frmProgress.Close();
            }
            catch (Exception e1)
            {
                frmProgress.Close();
                Log.Error(e1);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                // An error outside the per-sheet handler stops the export before anything is
                // written.
                return;
            }
            // The export runs only after every sheet has been loaded, so each sheet has data when
            // it is written out.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }
        /// <summary>
        ///  选择报表#
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            // The selection dialog is given the day fixed at form load.
            string daystring = NowDayandXuanzheDay;
            List<OD_XMLFileInfoEx> XMLFileInfo = new List<OD_XMLFileInfoEx>();
            frmOD_BB_SelEx frmOD_BB_SelEx = new frmOD_BB_SelEx(daystring);
            // The current list is set aside and a fresh one is built, so that cancelling can
            // restore the old list with its loaded and edited flags unchanged.
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();
            frmOD_BB_SelEx.pubXMLFileInfoLst = pubXMLFileLst;
            // The UI code tells the dialog which tax type's reports it is selecting.
            frmOD_BB_SelEx.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.OD_JMQYQSSDS;
            if (frmOD_BB_SelEx.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> OD_XMLFileInfoExList = frmOD_BB_SelEx.pubXMLFileInfoLst;
                for (int i = 0; i < OD_XMLFileInfoExList.Count; i++)
                {
                    if (!OD_XMLFileInfoExList[i].IsVisible)
                        continue;
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == OD_XMLFileInfoExList[i].OD_BB_BXX.BJC)
                        {
                            if (!pubXMLFileLst[i].IsVisible)
                            {
                                XMLFileInfo.Add(OD_XMLFileInfoExList[i]);
                                break;
                            }
                        }
                    }
                }
                // The list returned by the dialog replaces the form's list before the sheets are
                // rebuilt, so the visibility chosen there decides which sheets appear.
                pubXMLFileLst = OD_XMLFileInfoExList;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
                // Opening the gate and calling the handler reloads the active sheet of the rebuilt
                // spread.
                bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                // Cancel restores the previous list object, so flags such as IsLoadData and the
                // edited state survive.
                pubXMLFileLst = oldPubFileLst;
            }
        }
        /// <summary>
        /// 公式校验#
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // The button's state is flipped here, and the sheet follows through
            // tsbFormula_CheckedChanged.
            tsbFormula.Checked = !tsbFormula.Checked;
            // Toggling the formula check marks the sheet as edited, so a declaration then asks for
            // a save first.
            fpSpread1_EditChange(null, null);
        }
        /// <summary>
        /// 填报说明#
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The checked state and the collapsed panel are kept opposite, so a checked button
            // means the instructions panel is showing.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }
        /// <summary>
        /// 打印#
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Only the active sheet is printed.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }
        /// <summary>
        /// 全屏#
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // The same toggle is used by the Esc key in the PreviewKeyDown handler.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }
        /// <summary>
        /// 增加表格一行#
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // A spread with no active sheet does nothing.
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 6004)
            {
                SheetView sv = fpSpread1.ActiveSheet;
                // Adding a line does not rerun the distribution totals, unlike deleting one.
                AddLineOD_JMQYQSSDS_SYCCJSHFPMXB();
            }
        }
        /// <summary>
        /// 删除表格一行#
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            // Line deletion applies only to the distribution sheet 6004.
            if ((int)fpSpread1.ActiveSheet.Tag == 6004)
            {
                fpSpread1.StopCellEditing();
                SheetView sv = fpSpread1.ActiveSheet;
                int count_allrow = sv.RowCount;//全部的行数
                int index_add_row_count = GetindexOD_JMQYQSSDS_SYCCJSHFPMXB1();
                // Rows are only removed while more than 21 remain, so the fixed part of the sheet
                // and at least one distribution row stay in place.
                if (sv.RowCount > 21)
                {
                    // The bottom row is removed whatever it contains.
                    sv.RemoveRows(sv.RowCount - 1, 1);
                }
            }
            // Totals are recomputed after the delete. For sheets other than 6004,
            // AddlineandDeleteLineJisuan does nothing.
            AddlineandDeleteLineJisuan();

        }
        #endregion
        #region 公用操作
        /// <summary>
        /// 控制公式校验的状态#
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The formula setting is written per sheet, locked cells follow it, and the button
            // turns red while it is on.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            // These three calls act on the active sheet. The loaders rely on their sheet being
            // active when they call this handler, which holds when they run from
            // fpSpread1_ActiveSheetChanged.
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            FpSOperater.Changelockstate(fpSpread1.ActiveSheet, tsbFormula.Checked);
            if (tsbFormula.Checked)
            {
                // Red text on the button shows that formula checking is on, and black shows that
                // it is off.
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }
        #endregion
        /// <summary>
        /// excel下载#
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 快速填写#
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbKSTX_Click(object sender, EventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;
            // Quick fill works only on sheet 160, and it needs a withholding type in cell (7,1)
            // before the dialog opens.
            if ((int)fpSpread1.ActiveSheet.Tag == 160)
            {
                if (string.IsNullOrEmpty(sv.Cells[7, 1].Text))
                {
                    MessageEx.ShowInfoMsg("请选择扣缴义务人类型");
                }
                else
                {
                    if (!string.IsNullOrEmpty(sv.Cells[7, 1].Text))
                    {
                        // The withholding type is handed to the dialog before it is shown, so the
                        // dialog can use it.
                        frmKSTXHtxx.kjywlx = sv.Cells[7, 1].Text;
                        frmKSTXHtxx.ShowDialog();
                    }
                    // IsCloseflag 2 means the dialog was confirmed. Any other value means it was
                    // closed without picking a contract.
                    if (frmKSTXHtxx.IsCloseflag == 2)//这里是指非关闭状态，点击确定按钮#
                    {
                        //当点击合同清单提取数据
                        KSTXExtact();

                    }
                }

            }
        }
        /// <summary>
        /// 反馈列表数据绑定完成后填写报表名称及状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // This runs after tsbDeclare_Click binds the list. Each row's bound OD_SB_SBReport
            // fills the name column as BJC(BSM); a report whose BJC is 表A and whose BSM is A01
            // shows 表A(A01).
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport item = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", item.OD_BB_BXX.BJC, item.OD_BB_BXX.BSM);
                // Required reports get a tick and the others stay blank.
                if (item.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (item.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    // Unsaved reports get a cross, and the red color is set only in this branch.
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }
        /// <summary>
        /// 在线申报获取基础数据yjje
        /// </summary>
        private void tqsqsj()
        {
            // The request is made only when the company setting OD_SFTQSQSJ is 1 and the CA or
            // security check passes.
            if (PublicInfo.Sys_Comp.OD_SFTQSQSJ == 1)
            {
                if (!OD_SB_Veryfy.CAOrSafeVeryfy(this.Controls)) return;//验证
                string daystring = string.Empty;
                string kssj = string.Empty;
                string jssj = string.Empty;
                // 所属期类型，1-月报,2-季报，3-年报
                if (MonthSeasonYear == EnumMonthSeasonYear.Month)//月报
                {
                    daystring = OD_SB_Date.MonthString;
                }
                else if (MonthSeasonYear == EnumMonthSeasonYear.Season)//季报
                {
                    daystring = OD_SB_Date.SeasonString;
                }
                else if (MonthSeasonYear == EnumMonthSeasonYear.Year)//年报
                {
                    daystring = OD_SB_Date.YearString;
                }
                if (PublicInfo.Sys_Comp.OD_SFTQSQSJ == 1)
                {
                    // WLPZ_LXDM is the SZ value of report definition 580 and is sent with the
                    // request.
                    string WLPZ_LXDM = BLLInstance.CreateOD_BB_BXX().GetModel(580).SZ;
                    if (MonthSeasonYear == EnumMonthSeasonYear.Month)//月报
                    {
                        // The month range runs from the first to the last day of
                        // OD_SB_Date.MonthDate's month, found by adding a month and stepping back
                        // a day. For March 2024 that is 2024-03-01 to 2024-03-31.
                        kssj = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).ToString("yyyy-MM-dd");
                        jssj = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
                    }
                    else if (MonthSeasonYear == EnumMonthSeasonYear.Season)//季报
                    {
                        // The season branch computes the same single-month range as the month
                        // branch.
                        kssj = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).ToString("yyyy-MM-dd");
                        jssj = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
                    }

                    // 从服务器取得数据
                    List<JDataBody> body = new List<JDataBody>();
                    XmlDocument wlpzfwq = new XmlDocument();
                    // wlpz.XML is loaded from the OnlineDeclare folder under the startup path to
                    // read the server path.
                    wlpzfwq.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, "OnlineDeclare\\wlpz.XML"));
                    // The server path is the 19th child of SB_wlpzxx in wlpz.XML, so the order of
                    // nodes in that file matters.
                    string wlpzURL = "http://" + OD_SB_Method.ExtractIP + ":" + OD_SB_Method.ExtractPort + wlpzfwq.GetElementsByTagName("SB_wlpzxx").Item(0).ChildNodes.Item(18).InnerText;
                    string NSRSB = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    body = new OD_SB_Declare().GetExtractFromServerParam(NSRSB, WLPZ_LXDM, kssj, jssj);
                    JResult rs = new JTransmit(wlpzURL).PostData(body);
                    if (rs.Flag == EnumJFlag.NetSuccess)
                    {
                        // The reply replaces the wlpz.XML content held in the same XmlDocument,
                        // and its first flag element decides the outcome.
                        wlpzfwq.LoadXml(rs.Value);
                        string flag = wlpzfwq.GetElementsByTagName("flag").Item(0).InnerText.ToString();
                        // Flag 0 means success, 1 means no data, and 2 means extraction failed.
                        // Any other value shows no message.
                        if (flag == "0")
                        {
                            MessageEx.ShowOkMsg("从服务器提取基础数据成功！");
                            // On success, the inner text of the sqsj element is itself parsed as
                            // XML. It is saved as the taxpayer number followed by _SD_HD.xml under
                            // OnlineDeclare\SQSJ, but only for a month period.
                            wlpzfwq.LoadXml(wlpzfwq.GetElementsByTagName("sqsj").Item(0).InnerText.ToString());
                            // The SQSJ folder is created when it does not exist, so the save below
                            // has a place to write.
                            if (!Directory.Exists(Application.StartupPath + "\\OnlineDeclare\\SQSJ"))
                            {
                                Directory.CreateDirectory(Application.StartupPath + "\\OnlineDeclare\\SQSJ");
                            }
                            if (MonthSeasonYear == EnumMonthSeasonYear.Month)//月报
                            {
                                wlpzfwq.Save(Application.StartupPath + "\\OnlineDeclare\\SQSJ" + "\\" + PublicInfo.Sys_Comp.NSRSBH.ToString() + "_SD_HD.xml");
                            }
                            // LoadsdsHDSQSJXml then reads the file named by
                            // Report_CRC_Control_Name.sdssqsj in the same folder.
                            LoadsdsHDSQSJXml();
                        }
                        else if (flag == "1")
                            MessageEx.ShowWarnMsg("基础数据不存在！");
                        else if (flag == "2")
                            MessageEx.ShowErrorMsg("提取基础数据失败！");
                    }
                    else
                    {
                        // A network failure gets its own message, separate from the server flags.
                        MessageEx.ShowErrorMsg("从服务器获取基础数据失败！");
                    }

                }
            }

        }
        /// <summary>
        /// 取值来源于XML基础数据#
        /// </summary>
        private void LoadsdsHDSQSJXml()
        {
            XmlDocument doc = new XmlDocument();
            string fileName = Application.StartupPath + "\\OnlineDeclare\\SQSJ\\" + Report_CRC_Control_Name.sdssqsj;
            // When the file is missing, the method does nothing.
            if (File.Exists(fileName))
            {
                doc.Load(fileName);
                if ((int)fpSpread1.ActiveSheet.Tag == 580)
                {
                    // Only sheet 580 gets a value. The yjje attribute of the first child of the
                    // document's second top-level node goes into cell (19,4), and ChildNodes[1]
                    // skips the first top-level node.
                    fpSpread1.ActiveSheet.Cells[19, 4].Text = doc.ChildNodes[1].ChildNodes[0].Attributes["yjje"].Value.ToString();
                }
            }
        }
        /// <summary>
        /// 加载数据通过数据库#
        /// </summary>
        private void LoadSQSJDb()
        {
            // This is called by the loaders when no header exists for the period. It acts on the
            // active sheet and looks for a header under DayStringL.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 6001)
            {
                //获取包含数据
                string daystring = OD_SB_Date.DayStringL;
                // The header is found by the DayStringL period string, which differs from the keys
                // used by the loaders and save methods.
                OD_BB_BSY model_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 6001, daystring);
                if (model_BSY != null)
                {
                    if (model_BSY.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }

                    List<OD_JMQYQSSDS_SBB> lstSBB = BLLInstance.CreateOD_JMQYQSSDS_SBB().GetModelList("BXH = " + model_BSY.BXH);
                    for (int i = 0; i < lstSBB.Count; i++)
                    {
                        // Only the amounts are copied into column 5. The period cells keep the
                        // defaults set by the caller.
                        sv.Cells[i + 5, 5].Text = lstSBB[i].JE.ToString();
                    }
                }
                else
                {
                    try
                    {
                        DateTime GetSpanStart = DateTime.Now;
                        DateTime GetSpanEnd = DateTime.Now;
                        DateTime jlsj = DateTime.Now;

                        // With no header under DayStringL either, the current month is set again
                        // as the period.
                        sv.Cells[1, 3].Value = OD_DataConvert.GetDatetimeFromCellText2(string.Format("{0}-{1}-{2}", DateTime.Now.Year, DateTime.Now.Month, 1));
                        int nian = DateTime.Now.Year;
                        int yue = DateTime.Now.Month;
                        sv.Cells[1, 5].Value = OD_DataConvert.GetDatetimeFromCellText2(string.Format("{0}-{1}-{2}", DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(nian, yue)));
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    catch (Exception e)
                    {
                        Log.Error(e);
                    }
                }
            }
            if ((int)sv.Tag == 6002)
            {
                //获取包含数据
                string daystring = OD_SB_Date.DayStringL;
                OD_BB_BSY model_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 6002, daystring);
                if (model_BSY != null)
                {
                    if (model_BSY.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }

                    // The asset rows are fetched by the header's BXH.
                    List<OD_JMQYQSSDS_ZCCZSYMXB> lstSBB = BLLInstance.CreateOD_JMQYQSSDS_ZCCZSYMXB().GetModelList("BXH = " + model_BSY.BXH);
                    // The filling date is taken from the first detail row, so the list must not be
                    // empty.
                    sv.Cells[3, 1].Text = lstSBB[0].TBSJ2;
                    for (int i = 0; i < lstSBB.Count; i++)
                    {
                        // Stored item k fills columns 2 to 5 of sheet row k + 5, the same layout
                        // the normal loader uses.
                        sv.Cells[i + 5, 2].Text = lstSBB[i].ZMJZ.ToString();
                        sv.Cells[i + 5, 3].Text = lstSBB[i].JSJC.ToString();
                        sv.Cells[i + 5, 4].Text = lstSBB[i].KBXJZHJYJG.ToString();
                        sv.Cells[i + 5, 5].Text = lstSBB[i].ZCCZSY.ToString();
                    }
                }
                else
                {
                    try
                    {
                        sv.Cells[3, 1].Text = string.Format(DateTime.Now.ToString("yyyy年MM月dd日"));
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    catch (Exception e)
                    {
                        Log.Error(e);
                    }
                }
            }
            if ((int)sv.Tag == 6003)
            {
                //获取包含数据
                string daystring = OD_SB_Date.DayStringL;
                OD_BB_BSY model_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 6003, daystring);
                if (model_BSY != null)
                {
                    if (model_BSY.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }

                    List<OD_JMQYQSSDS_FZQCSYMXB> lstSBB = BLLInstance.CreateOD_JMQYQSSDS_FZQCSYMXB().GetModelList("BXH = " + model_BSY.BXH);
                    // As for the asset schedule, the filling date comes from the first stored
                    // row's TBSJ2.
                    sv.Cells[3, 1].Text = lstSBB[0].TBSJ2;
                    for (int i = 0; i < lstSBB.Count; i++)
                    {
                        sv.Cells[i + 5, 2].Text = lstSBB[i].ZMJZ.ToString();
                        sv.Cells[i + 5, 3].Text = lstSBB[i].JSJC.ToString();
                        sv.Cells[i + 5, 4].Text = lstSBB[i].QCJE.ToString();
                        sv.Cells[i + 5, 5].Text = lstSBB[i].FZQCSY.ToString();

                    }
                }
                else
                {
                    try
                    {
                        sv.Cells[3, 1].Text = string.Format(DateTime.Now.ToString("yyyy年MM月dd日"));
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    catch (Exception e)
                    {
                        Log.Error(e);
                    }
                }
            }
            if ((int)sv.Tag == 6004)
            {
                //获取包含数据
                string daystring = OD_SB_Date.DayStringL;
                OD_BB_BSY model_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 6004, daystring);
                if (model_BSY != null)
                {
                    if (model_BSY.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    //加载数据列表
                    List<OD_JMQYQSSDS_SYCCJSHFPMXB1> model_SYCCJSHFPMXB1_lst = BLLInstance.CreateOD_JMQYQSSDS_SYCCJSHFPMXB1().GetModelList("BXH = " + model_BSY.BXH);
                    List<OD_JMQYQSSDS_SYCCJSHFPMXB2> model_SYCCJSHFPMXB2_lst = BLLInstance.CreateOD_JMQYQSSDS_SYCCJSHFPMXB2().GetModelList("BXH = " + model_BSY.BXH);
                    //先赋值，在进行加载数据
                    sv.Cells[3, 1].Text = model_SYCCJSHFPMXB1_lst[0].TBSJ2;
                    // The heading row is looked up before rows are added, so the offsets below
                    // follow the template's position.
                    int index = GetindexOD_JMQYQSSDS_SYCCJSHFPMXB1();//获取这里配置
                    // This path adds Count - 1 lines, while LoadOD_JMQYQSSDS_SYCCJSHFPMXB adds
                    // Count - 2 for the same table. The number of rows that result depends on
                    // which loader runs.
                    for (int i = 0; i < model_SYCCJSHFPMXB2_lst.Count - 1; i++)
                    {
                        AddLineOD_JMQYQSSDS_SYCCJSHFPMXB();
                    }
                    #region 剩余财产计算
                    for (int i = 0; i < model_SYCCJSHFPMXB1_lst.Count; i++)
                    {
                        // Calculation items go to column 4 from row 5, as in the normal loader.
                        sv.Cells[i + 5, 4].Text = model_SYCCJSHFPMXB1_lst[i].JE.ToString();
                    }
                    #endregion

                    #region 剩余财产分配
                    for (int i = 0; i < model_SYCCJSHFPMXB2_lst.Count; i++)
                    {
                        // Unlike LoadOD_JMQYQSSDS_SYCCJSHFPMXB, this path writes the name and
                        // ratio even over cells that hold --.
                        sv.Cells[index + i + 2, 0].Text = model_SYCCJSHFPMXB2_lst[i].GDMC;
                        sv.Cells[index + i + 2, 1].Text = model_SYCCJSHFPMXB2_lst[i].CYQSQYQYXCGBL.ToString();
                        sv.Cells[index + i + 2, 2].Text = model_SYCCJSHFPMXB2_lst[i].TZE.ToString();
                        sv.Cells[index + i + 2, 3].Text = model_SYCCJSHFPMXB2_lst[i].FPDCCJE.ToString();
                        sv.Cells[index + i + 2, 4].Text = model_SYCCJSHFPMXB2_lst[i].QZQRWGXJE.ToString();

                    }
                    #endregion
                }
                else
                {
                    try
                    {
                        // With no stored header, today's date is shown and formula checking is
                        // turned on.
                        sv.Cells[3, 1].Text = string.Format(DateTime.Now.ToString("yyyy年MM月dd日"));

                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    catch (Exception e)
                    {
                        Log.Error(e);
                    }
                }
            }
        }
        /// <summary>
        /// 是否有未保存的编辑#
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // Part of the form's state interfaces. It answers from the same edited flags that
            // tsbDeclare_Click checks.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }
        /// <summary>
        /// Raised while the user edits a cell. The change marks the active sheet as edited, and a
        /// successful save clears the mark again.
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }
        /// <summary>
        /// 供其他窗口调用，此处无需处理
        /// </summary>
        public void UpdateSBState()
        {
        }
        /// <summary>
        /// spread被修改后触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            // Only the distribution sheet has totals maintained in code.
            if ((int)fpSpread1.ActiveSheet.Tag == 6004)
            {
                // Events raised from code with a null argument skip the total. changeEventTrigger
                // builds real arguments so that a recalculation still happens.
                if (e != null)
                {
                    //合计计算
                    if (e.Row >= 20 && e.Column >= 1)
                    {
                        // The total is rebuilt only when formula checking is on. The edit must be
                        // at row 20 or below and in column 1 or to its right.
                        if (tsbFormula.Checked)
                        {
                            // The heading row is found again on each change, so added or removed
                            // rows move the start of the sum.
                            int index_add_row_count = GetindexOD_JMQYQSSDS_SYCCJSHFPMXB1();
                            decimal hj2 = 0;
                            decimal hj3 = 0;
                            decimal hj4 = 0;
                            // The total sums every row from two rows below the "剩余财产分配" heading to
                            // the end, so rows added or removed are picked up without a fixed
                            // range. The sums go into row 19, columns 2 to 4.
                            for (int i = index_add_row_count + 3; i < sv.RowCount; i++)
                            {
                                // With the heading at row 17 and 23 rows, rows 20 to 22 are summed
                                // and row 19 receives the three totals.
                                hj2 = hj2 + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                                hj3 = hj3 + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                                hj4 = hj4 + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                            }
                            sv.Cells[19, 2].Text = hj2.ToString();
                            sv.Cells[19, 3].Text = hj3.ToString();
                            sv.Cells[19, 4].Text = hj4.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// fpspread点击事件，弹出代码选择窗口##
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;
            // Pickers open only on sheet 160. Each is a modal dialog given the spread and the
            // clicked cell, and the dialog writes its choice into that cell.
            if ((int)fpSpread1.ActiveSheet.Tag == 160)
            {
                if (e != null)
                {
                    #region 所属国家地区弹出窗口
                    if (e.Row == 18 && e.Column == 1)
                    {
                        frmOD_BB_DM_Country frmZCFZBXX_S = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column)
                        {
                            Owner = this
                        };
                        frmZCFZBXX_S.ShowDialog();
                    }
                    #endregion
                    #region 货币代码##
                    // The currency picker serves two cells, (24,1) and (31,4).
                    if ((e.Row == 24 && e.Column == 1) || (e.Row == 31 && e.Column == 4))
                    {
                        frmOD_BB_DM_HBDM frmZCFZBXX_S = new frmOD_BB_DM_HBDM(fpSpread1, e.Row, e.Column)
                        {
                            Owner = this
                        };
                        frmZCFZBXX_S.ShowDialog();
                    }
                    #endregion
                    #region 行业代码
                    // The industry picker serves cells (8,4) and (11,4), both with hydmCD set to
                    // 4. tsbClear_Click blanks these cells again.
                    if ((e.Row == 8 && e.Column == 4) || (e.Row == 11 && e.Column == 4))
                    {
                        frmOD_BB_DM_HYDM frmZCFZBXX_S = new frmOD_BB_DM_HYDM(fpSpread1, e.Row, e.Column)
                        {
                            Owner = this,
                            hydmCD = "4"
                        };
                        frmZCFZBXX_S.ShowDialog();
                    }
                    #endregion
                }
            }
        }
        #region Spread事件与行操作#
        /// <summary>
        /// fpspread的改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // bIsClickSheet works as a one-shot gate. It is set by a tab click, by Shown, or by
            // the loops in save and export, and it is cleared below. Tab changes that do not go
            // through these paths do not reload the sheet.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }
            // The extract button appears only on the return sheet.
            if ((int)fpSpread1.ActiveSheet.Tag == 6001)
            {
                tsbExtract.Visible = true;
            }
            else
            {
                tsbExtract.Visible = false;
            }
            // The add and delete line buttons appear only on the distribution sheet.
            if ((int)fpSpread1.ActiveSheet.Tag == 6004)
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            else
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }

            // The flag is cleared before loading, because loading can change the active sheet, and
            // this stops the handler from running again.
            bIsClickSheet = false;
            // Load_SB_Data throws when the sheet's layout is not marked as loaded, so the layout
            // load has to come first.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            // The filling instructions for the sheet's tag are loaded into txtTBSM last.
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
        }
        /// <summary>
        /// fpspread的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // A tab click only opens the gate. The reload itself happens in
            // fpSpread1_ActiveSheetChanged once the active sheet changes.
            bIsClickSheet = true;
        }
        /// <summary>
        /// 增加一行居民企业清算所得税剩余财产计算和分配明细表##
        /// </summary>
        private void AddLineOD_JMQYQSSDS_SYCCJSHFPMXB()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 6004)
            {
                int index_add_row_count = GetindexOD_JMQYQSSDS_SYCCJSHFPMXB1();
                int count_allrow = sv.RowCount;//全部的行数
                // The new row goes in before the last row. The last row is then copied into the
                // new bottom row and its first five columns are cleared, so the new row keeps the
                // template's formatting.
                sv.AddRows(count_allrow - 1, 1);
                // For example, with 23 rows a row is inserted at 22 and the old last row moves to
                // 23. That row is copied back into 22, and row 23 is then blanked in columns 0 to
                // 4, which leaves one empty line at the end.
                sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                for (int i = 0; i <= 4; i++)
                {
                    sv.Cells[sv.RowCount - 1, i].Text = "";//新增行内容清空
                }

            }
        }
        /// <summary>
        /// 居民企业清算所得税剩余财产计算和分配明细表,获取index#
        /// </summary>
        /// <returns></returns>
        private int GetindexOD_JMQYQSSDS_SYCCJSHFPMXB1()
        {
            // Any sheet other than 6004 gets 0, so callers working on another tag get offsets
            // counted from row 0.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 6004)
            {
                // The scan runs top-down, and the first row whose trimmed column 0 text matches is
                // returned.
                for (int i = 0; i < sv.RowCount; i++)
                {
                    // The distribution section is found by its heading text, so the row offset
                    // still follows the sheet when the layout moves. If the heading is missing,
                    // row 17 is used.
                    if (sv.Cells[i, 0].Text.Trim() == "剩余财产分配")
                        return i;
                }
                // This fallback row is used when no "剩余财产分配" heading is found on sheet 6004.
                return 17;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 当对行进行增加或者删除的时候，同时进行对应的计算#
        /// </summary>
        private void AddlineandDeleteLineJisuan()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 6004)
            {
                if (tsbFormula.Checked)
                {
                    // Row 20 and column 2 are chosen so that the row and column test in
                    // fpSpread1_Change passes and the total is rebuilt.
                    changeEventTrigger(20, 2);
                }
            }
        }
        /// <summary>
        /// 增加公式#
        /// </summary>
        /// <param name="sv"></param>
        private void AddFormula(SheetView sv)
        {
        }
        /// <summary>
        /// 停止单元格编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frm_ZDTXSaveAndDeclare(object sender, EventArgsMethod e)
        {
            // Ends the cell edit when this event arrives, so pending text is committed.
            fpSpread1.StopCellEditing();
        }
        private void frm_ZDTXSaveAndDeclareDZ(object sender, EventArgs e)
        {
            // Same as frm_ZDTXSaveAndDeclare, for a handler that uses plain EventArgs.
            fpSpread1.StopCellEditing();
        }
        #endregion

        /// <summary>
        /// Copies the contract chosen in frmKSTXHtxx into fixed cells of sheet 160 (rows 16 to 24)
        /// and then locks four of them. For any other sheet, or when no contract was chosen, it
        /// changes only KSTXHtxx.
        /// </summary>
        void KSTXExtact()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            // KSTXHtxx is replaced by the dialog's choice before anything is written, so it can
            // become null here.
            KSTXHtxx = frmKSTXHtxx.KSTXHtxx;
            if ((int)sv.Tag == 160)
            {
                if (KSTXHtxx != null)
                {
                    sv.Cells[16, 1].Text = KSTXHtxx.FJMZZNSSBH;
                    sv.Cells[18, 1].Text = KSTXHtxx.NSRZQJMGDQMC;
                    sv.Cells[17, 5].Text = KSTXHtxx.NSRZWMC;
                    sv.Cells[18, 5].Text = KSTXHtxx.NSRYWMC;
                    sv.Cells[19, 2].Text = KSTXHtxx.JMGNSRZWMC;
                    sv.Cells[20, 2].Text = KSTXHtxx.JMGNSRYWMC;
                    sv.Cells[19, 5].Text = KSTXHtxx.NSRZQJMGZWDZ;
                    sv.Cells[20, 5].Text = KSTXHtxx.NSRZQJMGYWDZ;
                    sv.Cells[22, 1].Text = KSTXHtxx.HTMC;
                    sv.Cells[22, 3].Text = KSTXHtxx.HTBH;
                    sv.Cells[22, 5].Text = KSTXHtxx.HTDJBH;
                    sv.Cells[23, 1].Text = KSTXHtxx.HTZXQSSJ.ToString();
                    // hb starts as an empty instance. When BY1 is null or empty, the currency cell
                    // gets that instance's HBMC. When the lookup by BY1 returns null, the cell is
                    // cleared instead.
                    OD_BB_DM_HBDM hb = new OD_BB_DM_HBDM();
                    if (KSTXHtxx.BY1 != null)
                    {
                        if (!string.IsNullOrEmpty(KSTXHtxx.BY1.ToString()))
                        {
                            hb = BLLInstance.CreateOD_BB_DM_HBDM().GetModelDM(KSTXHtxx.BY1.ToString());
                        }
                    }
                    if (hb != null)
                    {
                        sv.Cells[24, 1].Text = hb.HBMC;
                    }
                    else
                    {
                        sv.Cells[24, 1].Text = "";
                    }

                    sv.Cells[23, 4].Text = KSTXHtxx.HTZXZZSJ.ToString();
                    // The start date, end date and total amount are written as the values' own
                    // ToString text.
                    sv.Cells[24, 5].Text = KSTXHtxx.HTZJE.ToString();
                    // These cells are locked after being filled from the contract record, so the
                    // copied values cannot be edited. tsbClear_Click unlocks the same blocks.
                    FpSOperater.LockBlock(sv, 22, 22, 5, 5);
                    FpSOperater.LockBlock(sv, 23, 23, 1, 1);
                    FpSOperater.LockBlock(sv, 23, 23, 4, 4);
                    FpSOperater.LockBlock(sv, 24, 24, 5, 5);
                }
            }
        }
        /// <summary>
        /// 保存企业所得税合同备案信息XML的数据
        /// </summary>
        /// <param name="sv"></param>
        private void SaveOD_SDS_KJQYSDSHTBAXXByXML(SheetView sv)
        {
            fpSpread1.StopCellEditing();
            int BDH = (int)sv.Tag;
            string daystring = OD_SB_Date.DayString;
            // Unlike the group 600 saves, the header for BDH 161 is found by daystring as well as
            // taxpayer number and BDH.
            OD_BB_BSY model_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 161, daystring);
            if (model_BSY == null)
            {
                model_BSY = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 161,
                    SSSQ = daystring,
                    LRSJ = DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH)
                };
                BLLInstance.CreateOD_BB_BSY().Add(model_BSY);
                model_BSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 161, daystring);
            }
            if (model_BSY != null)
            {
                model_BSY.LRSJ = DateTime.Now;
                model_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, BDH);
                //重新保存--年月日##
                BLLInstance.CreateOD_BB_BSY().Update(model_BSY);
                List<OD_SDS_KJQYSDSHTBAXX2> lstSBB = new List<OD_SDS_KJQYSDSHTBAXX2>();
                #region 组织合同备案信息各行数据

                // k is the row of the 合同备案信息 heading on the active sheet, or 2 when the heading is
                // missing.
                int k = GetOD_SDS_KJQYSDSHTBAXXIndexHTBAXX();
                // Contract rows are counted the same way as the distribution rows: every row after
                // the "合同备案信息" heading and one header row.
                for (int i = 1; i <= sv.RowCount - k - 2; i++)
                {
                    OD_SDS_KJQYSDSHTBAXX2 model = new OD_SDS_KJQYSDSHTBAXX2();
                    model.BXH = model_BSY.BXH;
                    model.LC = i;
                    // Row i is read from sheet row i + 3. With k at 2 and 10 rows, i runs from 1
                    // to 6 and rows 4 to 9 are read, ending at the last row. When the cell's Value
                    // is null, XZ1 stays unset.
                    if (sv.Cells[i + 3, 0].Value != null)
                    {
                        model.XZ1 = sv.Cells[i + 3, 0].Value.ToString();
                    }
                    // Columns 1 to 16 map one-to-one onto the contract fields in the same order
                    // that KSTXExtact fills them.
                    model.KJYWLX = sv.Cells[i + 3, 1].Text.Trim();
                    model.FJMZZNSSBH = sv.Cells[i + 3, 2].Text.Trim();
                    // The country name is followed by a space and the code looked up by that name.
                    model.NSRZQJMGDQMC = sv.Cells[i + 3, 3].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sv.Cells[i + 3, 3].Text).gjdm;
                    model.NSRZWMC = sv.Cells[i + 3, 4].Text.Trim();
                    model.NSRYWMC = sv.Cells[i + 3, 5].Text.Trim();
                    model.JMGNSRZWMC = sv.Cells[i + 3, 6].Text.Trim();
                    model.JMGNSRYWMC = sv.Cells[i + 3, 7].Text.Trim();
                    model.NSRZQJMGZWDZ = sv.Cells[i + 3, 8].Text.Trim();
                    model.NSRZQJMGYWDZ = sv.Cells[i + 3, 9].Text.Trim();
                    model.HTMC = sv.Cells[i + 3, 10].Text.Trim();
                    model.HTBH = sv.Cells[i + 3, 11].Text.Trim();
                    model.HTDJBH = sv.Cells[i + 3, 12].Text.Trim();
                    // The contract dates go through the same cell-text parser as the period dates,
                    // and the total amount through the decimal parser.
                    model.HTZXQSSJ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 13].Text.Trim());
                    model.HTZXZZSJ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 14].Text.Trim());
                    model.HTZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 15].Text.Trim());
                    model.ZFSDXM = sv.Cells[i + 3, 16].Text.Trim();
                    lstSBB.Add(model);
                }
                #endregion
                //保存到数据库#
                BLLInstance.CreateOD_SDS_KJQYSDSHTBAXX2().DeleteAddTran(model_BSY.BXH, lstSBB);
                // The log entry names the step that saves this data during base-data extraction.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-扣缴企业所得税合同备案信息-提取基础数据时保存数据");
            }
        }
        /// <summary>
        /// 定位扣缴企业所得税合同备案信息表格位置-根据表头“合同备案信息”定位，找不到则默认第2行#
        /// </summary>
        /// <returns></returns>
        private int GetOD_SDS_KJQYSDSHTBAXXIndexHTBAXX()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 161)
            {
                // The scan runs top-down, and the first row whose trimmed column 0 text matches is
                // returned.
                for (int i = 0; i < sv.RowCount; i++)
                {
                    if (sv.Cells[i, 0].Text.Trim() == "合同备案信息")
                        return i;
                }
                // If the "合同备案信息" heading is missing on sheet 161, row 2 is used.
                return 2;
            }
            else
            {
                // Any sheet other than 161 gets 0.
                return 0;
            }
        }

        /// <summary>
        /// 锁定单元格#
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="row_begin"></param>
        /// <param name="row_end"></param>
        /// <param name="colum_begin"></param>
        /// <param name="colum_end"></param>
        private void LockCell(SheetView sv, int row_begin, int row_end, int colum_begin, int colum_end)
        {
            // Both bounds are exclusive, so LockCell(sv, 5, 6, 2, 3) locks only cell (5, 2).
            for (int i = row_begin; i < row_end; i++)
                for (int j = colum_begin; j < colum_end; j++)
                {
                    sv.Cells[i, j].Locked = true;
                    sv.Cells[i, j].BackColor = Color.FromArgb(238, 238, 238);
                }
        }
        /// <summary>
        /// 触发sum事件#
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        public void changeEventTrigger(int row, int col)
        {
            // A ChangeEventArgs with a null view and the given cell is built, so that the non-null
            // branch of fpSpread1_Change runs.
            ChangeEventArgs evt = new ChangeEventArgs(null, row, col);
            fpSpread1_Change(null, evt);
        }
        /// <summary>
        /// #判断是否存在表单
        /// </summary>
        /// <param name="bdh"></param>
        /// <returns></returns>
        private string IFCZ(int bdh)
        {
            // Returns Y when any entry with that BDH is visible and N otherwise, including when no
            // entry has that BDH. tsbExtract_Click copies a schedule only on Y.
            string bxh0 = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible)
                    {
                        bxh0 = "Y";
                    }
                }
            }
            return bxh0;
        }
        /// <summary>
        /// 取最小值#
        /// </summary>
        /// <param name="s1"></param>
        /// <param name="s2"></param>
        /// <returns></returns>
        private string MinData(decimal s1, decimal s2)
        {
            // The smaller value is returned rounded to two places. MinData(3.456, 5) returns
            // "3.46", and equal inputs return s2.
            if (s1 >= s2)
            {
                // Math.Round with two places uses the default midpoint rule for decimal, so 2.345
                // rounds to 2.34.
                return Math.Round(s2, 2).ToString();
            }
            else
            {
                return Math.Round(s1, 2).ToString();
            }
        }
        #region 单元格验证方法
        /// <summary>
        /// 比较起始时间和结束时间大小
        /// </summary>
        /// <param name="kssj">起始时间</param>
        /// <param name="jssj">结束时间</param>
        /// <returns>true 起始时间小于结束时间  false起始时间大于结束时间</returns>
        private bool BijiaoTime(string kssj, string jssj)
        {
            try
            {
                bool flag = true;
                // The check fails only when both dates are present and the start date is after the
                // end date. An empty value or a parse error counts as a pass.
                if (!string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    // Both texts go through the cell-text parser and Convert.ToDateTime before
                    // they are compared, so times of day take part in the comparison too.
                    DateTime sta = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(kssj));
                    DateTime end = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(jssj));
                    if (sta > end)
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
                    // Two empty dates pass, because nothing can be compared.
                    flag = true;
                }
                else if (string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    // An empty start with an end given passes. A start given with an empty end
                    // matches no branch and also passes, because flag keeps its initial true.
                    flag = true;
                }
                return flag;
            }
            catch (Exception ex)
            {
                Log.Error("比较时间" + ex);
                // A conversion error is logged and the dates are treated as valid, so a bad date
                // does not block saving.
                return true;
            }
        }
        #endregion
    }
}
