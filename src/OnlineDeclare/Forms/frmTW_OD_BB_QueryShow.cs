/*
 * Shows filed tax returns and financial statements as read-only FarPoint sheets, one sheet per
 * report template. The caller sets the public properties before showing the form. Load turns them
 * into a caption, and Shown turns them into a template group in pubXMLFileLst, has FpSOperater
 * build sheets tagged with each template's BDH, and binds the first sheet. SpreadData_Bind fetches
 * the filed return and the company record, then calls the loader for that BDH, which writes each
 * record at its LC plus a sheet-specific row offset and grows detail tables through the AddLine
 * helpers. Other sheets are filled on their first tab click, guarded by bIsClickSheet and
 * IsLoadData, and are then locked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 申报表查询显示界面
    /// </summary>
    public partial class frmTW_OD_BB_QueryShow : Form
    {
        /// <summary>
        /// 财务报表种类
        /// </summary>
        public string PZZL { get; set; }

        #region 公共变量
        /// <summary>
        /// Holds one entry per report template, sorted by OrderNo. The export loop reads the entry
        /// at the same index as each sheet, so this list and fpSpread1.Sheets must stay in the same
        /// order.
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();//当前查询界面的表单XML文件对象列表
        /// <summary>
        /// 该变量是为了解决改变Sheet的时候，会触发两次事件的问题
        /// </summary>
        private bool bIsClickSheet = false;
        #region 公共属性
        /// <summary>
        /// 申报类别
        /// </summary>
        public int SBLB { get; set; }
        /// <summary>
        /// 申报期
        /// </summary>
        public string SSSQ { get; set; }
        /// <summary>
        /// 纳税人类别
        /// </summary>
        public int NSRLB { get; set; }
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string NSRSBH { get; set; }
        /// <summary>
        /// 预缴企业所得税类别
        /// </summary>
        public string YJLB { get; set; }
        /// <summary>
        /// 预缴标志
        /// </summary>
        public int YJBZ { get; set; }
        /// <summary>
        /// 年度申报类别
        /// </summary>
        public string NLB { get; set; }
        /// <summary>
        /// 会计类型
        /// </summary>
        public int A_KJLX { get; set; }

        /// <summary>
        /// Period kind used to pick the period text: 1 uses FormatSQ (month), 2 uses FormatSQSeason
        /// (quarter), 3 uses FormatSQYear (year). Any other value leaves the period text empty.
        /// </summary>
        public int isYJN { get; set; } 

        #endregion 公共属性

        #endregion 公共变量

        #region 构造函数
        /// <summary>
        /// The window is maximised as soon as it is built. The reports are filled in later, in
        /// Shown, once the sheets have been created.
        /// </summary>
        public frmTW_OD_BB_QueryShow()
        {
            // The designer setup runs first, so any size, start position or window state it
            // assigns is then overridden by AutoFitScreenSizeMax. Calling the sizing method before
            // InitializeComponent would let the designer values win instead.
            InitializeComponent();
            //设置大小
            AutoFitScreenSizeMax();
        }
        #endregion 构造函数

        #region 自适应屏幕
        /// <summary>
        /// 自适应屏幕大小-最大
        /// </summary>
        private void AutoFitScreenSizeMax()
        {
            // Preferred minimum size is 1024 x 744. It is reduced to the primary screen's working
            // area when that area is smaller, so the minimum never exceeds what the screen can
            // show.
            int intW = 1024;
            // Screen.PrimaryScreen is read even if the form later opens on another monitor, so the
            // cap follows the primary display's working area. The working area excludes the
            // taskbar, so the minimum never reaches under it.
            int intH = 744;

            //取首要屏幕的工作区域可用尺寸（取出来为整数，不会有余数）
            if (Screen.PrimaryScreen.WorkingArea.Width < intW) { intW = Screen.PrimaryScreen.WorkingArea.Width; }
            // Example: on a 1366 x 728 working area, intW stays 1024 and intH becomes 728.
            if (Screen.PrimaryScreen.WorkingArea.Height < intH) { intH = Screen.PrimaryScreen.WorkingArea.Height; }

            //最大尺寸
            this.MaximumSize = new Size(0, 0);
            //设置最小尺寸
            this.MinimumSize = new Size(intW, intH);

            //设置起始位置为桌面居中
            this.StartPosition = FormStartPosition.CenterScreen;

            // The window is maximised, so the Location set below only matters after the user
            // restores it.
            this.MaximizeBox = true;
            // MaximumSize was set to (0, 0) above, which imposes no upper limit, so the maximised
            // state is not capped at the 1024 x 744 preferred size. The user can still restore the
            // window, but never below MinimumSize.
            this.WindowState = FormWindowState.Maximized;

            //计算出离左边和上边的距离，并设置 
            int intLeft = (Screen.PrimaryScreen.WorkingArea.Width - intW) / 2;
            // With the example above, the left offset is (1366 - 1024) / 2 = 171 and the top
            // offset is (728 - 728) / 2 = 0.
            int intTop = (Screen.PrimaryScreen.WorkingArea.Height - intH) / 2;

            // Setting Location explicitly means the window is not placed by StartPosition alone.
            this.Location = new Point(intLeft, intTop);
        }
        /// <summary>
        /// 自适应屏幕大小-定长
        /// </summary>
        private void AutoFitScreenSizeFix()
        {
            // This variant fixes the window at one size, using the same screen-capped 1024 x 744
            // as the maximised variant.
            int intW = 1024;
            // The constructor calls the Max variant. This one would instead pin the window to a
            // single size, computed from the same 1024 x 744 preference reduced to the primary
            // working area.
            int intH = 744;

            //取首要屏幕的工作区域可用尺寸（取出来为整数，不会有余数）
            if (Screen.PrimaryScreen.WorkingArea.Width < intW) { intW = Screen.PrimaryScreen.WorkingArea.Width; }
            // Example: on a 1280 x 720 working area the width stays 1024 and the height is cut to
            // 720, so the fixed window is 1024 x 720.
            if (Screen.PrimaryScreen.WorkingArea.Height < intH) { intH = Screen.PrimaryScreen.WorkingArea.Height; }


            // Setting the maximum and minimum to the same size stops the user from resizing the
            // window.
            this.MaximumSize = new Size(intW, intH);
            this.MinimumSize = new Size(intW, intH);

            //设置起始位置为桌面居中
            this.StartPosition = FormStartPosition.CenterScreen;

            // Maximising is turned off so the fixed size cannot be bypassed.
            this.MaximizeBox = false;
            // WindowState goes back to Normal so the window opens at the fixed size straight away
            // and the centred Location computed below takes effect without the user having to
            // restore it.
            this.WindowState = FormWindowState.Normal;

            //计算出离左边和上边的距离，并设置 
            int intLeft = (Screen.PrimaryScreen.WorkingArea.Width - intW) / 2;
            // Example: on a 1280 x 720 working area the offsets are (1280 - 1024) / 2 = 128 and
            // (720 - 720) / 2 = 0. Integer division drops any odd pixel, so a 1 pixel difference
            // gives an offset of 0.
            int intTop = (Screen.PrimaryScreen.WorkingArea.Height - intH) / 2;

            // The offsets are measured from the screen origin (0, 0). The working area's own X and
            // Y are not added to them, so the position is computed from the working area's width
            // and height only.
            this.Location = new Point(intLeft, intTop);
        }
        #endregion 自适应屏幕

        /// <summary>
        /// Only sets the caption and the splitter layout. Report loading waits for Shown, after the
        /// sheet control has its final size.
        /// </summary>
        private void frmTW_OD_BB_QueryShow_Load(object sender, EventArgs e)
        {
            // The caption follows SBLB: 1 is VAT, 2 is income tax, 4 is financial statements and 9
            // is the small-enterprise notes. Combinations that are not listed keep the designer
            // caption.
            if (SBLB == 1)
            {
                // NSRLB distinguishes the VAT variants: 1 and 2 get their own captions here and
                // their own template groups later, while 4 has a caption but, in
                // LoadOD_XMLFileInfo, no templates at all.
                if (NSRLB == 1)
                {
                    // The caption is more than a title. tsbExport_Click passes this.Text to
                    // ExportToExcel, so whichever caption is chosen here also names the exported
                    // workbook.
                    this.Text = "增值税一般纳税人";
                }
                else if (NSRLB == 2)
                {
                    // Small-scale taxpayers (NSRLB 2) later get template group 11, and their
                    // loaders format the period from the company's ZZ_XGMLX rather than from
                    // isYJN.
                    this.Text = "增值税小规模";
                }
                else if (NSRLB == 4)
                {
                    // This caption can be set, but LoadOD_XMLFileInfo returns early for NSRLB 4,
                    // so the window opens titled this way and then warns that no report was found.
                    this.Text = "无增值税";
                }
            }
            else if (SBLB == 2)
            {
                // isYJN chooses the monthly, quarterly or annual caption, and YJLB chooses class A
                // or B. Any other YJLB value leaves the caption unchanged.
                if (isYJN == 1)
                {
                    // YJLB is compared with ==, which is an ordinal, case-sensitive comparison, so
                    // a lowercase "a" matches neither branch and the designer caption stays.
                    if (YJLB == "A")
                    {
                        this.Text = "所得税月度(A类)";
                    }
                    // Two separate if statements rather than else-if. YJLB holds a single string,
                    // so at most one of them can match, and a null YJLB matches neither.
                    if (YJLB == "B")
                    {
                        this.Text = "所得税月度(B类)";
                    }
                }
                else if (isYJN == 2)
                {
                    // Quarterly prepayment reuses the same template groups as monthly (421 and
                    // 422); only the caption and the period text built later through
                    // FormatSQSeason differ.
                    if (YJLB == "A")
                    {
                        this.Text = "所得税季度(A类)";
                    }
                    if (YJLB == "B")
                    {
                        this.Text = "所得税季度(B类)";
                    }
                }
                else if (isYJN == 3)
                {
                    // For the annual case the caption follows YJLB only. The template choice in
                    // LoadOD_XMLFileInfo also checks NLB, so an NLB of "B" can load group 422
                    // under a class A caption.
                    if (YJLB == "A")
                    {
                        this.Text = "所得税年度(A类)";
                    }
                    if (YJLB == "B")
                    {
                        this.Text = "所得税年度(B类)";
                    }
                }
            }
            else if (SBLB == 4)
            {
                // PZZL codes map to statement families here. LoadOD_XMLFileInfo maps the same
                // codes to template groups 91 to 99.
                if (PZZL == "913")
                {
                    // PZZL "913" is paired with template group 92 in LoadOD_XMLFileInfo, whose
                    // sheets are bound by the general-enterprise loaders for BDH 921 to 924.
                    this.Text = "财务报表一般企业";
                }
                else if (PZZL == "911")
                {
                    // PZZL "911" is paired with group 91. Its small-enterprise statements are
                    // bound by the loaders for BDH 911 to 913, and the notes loaders 991 to 997
                    // are dispatched in the same branch.
                    this.Text = "财务报表小企业";
                }
                else if (PZZL == "914")
                {
                    // PZZL "914" is paired with group 93, whose sheets are filled by the bank
                    // loaders for BDH 931 to 934.
                    this.Text = "财务报表银行类";
                }
                else if (PZZL == "915")
                {
                    // PZZL "915" is paired with group 94. Insurance statements use the loaders for
                    // BDH 941 to 944, with the balance sheet matched by printed row numbers.
                    this.Text = "财务报表保险类";
                }
                else if (PZZL == "917")
                {
                    this.Text = "财务报表证券类";
                }
                else if (PZZL == "916")
                {
                    this.Text = "财务报表担保类";
                }
                else if (PZZL == "912")
                {
                    // PZZL "912" gives the same caption as SBLB 9 and maps to the same template
                    // group 99, so both routes show the same notes sheets.
                    this.Text = "财务报表小企业附注";
                }
            }
            else if (SBLB == 9)
            {
                // SBLB 9 ignores PZZL entirely: the caption is fixed here, and LoadOD_XMLFileInfo
                // always reads group 99 for it.
                this.Text = "财务报表小企业附注";
            }
            // The instructions pane starts hidden. The distance below only applies if the pane is
            // shown again: two thirds of the height, with integer division done first, e.g. 446 /
            // 3 * 2 = 296.
            scTBSM.Panel2Collapsed = true;
            // The distance is computed once, from the splitter's height at the time Load runs.
            // Nothing in this form recomputes it after the window is resized or restored.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
        }

        /// <summary>
        /// Order matters. The template list must be built before the sheets are created, and the
        /// sheets must exist before the first one can be loaded and filled.
        /// </summary>
        private void frmTW_OD_BB_QueryShow_Shown(object sender, EventArgs e)
        {
            //加载xml文件对象
            LoadOD_XMLFileInfo();
            // Creates one sheet per template. Each sheet's Tag holds the template number (BDH),
            // and every later lookup uses that Tag.
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            //强制执行一次sheet点击事件
            this.bIsClickSheet = true;
            // The change handler only acts when bIsClickSheet is true. Setting it first makes the
            // first sheet load and lock even though the user has not clicked a tab.
            fpSpread1_ActiveSheetChanged(null, null);

            //加载第1个表单的数据
            if (this.fpSpread1.ActiveSheet == null)
            {
                // An empty template list produces no sheets, so this warning also covers an
                // unknown SBLB, NSRLB, PZZL or A_KJLX value.
                MessageEx.ShowWarnMsg("没有查询到报表");
                // Returning here also skips SpreadData_Bind below, which reads ActiveSheet.Tag and
                // would fail on a null ActiveSheet.
                return;
            }
            // The handler call above has already bound this sheet and set IsLoadData, so this call
            // returns early. It is kept as a fallback in case the handler did not run.
            SpreadData_Bind((int)fpSpread1.ActiveSheet.Tag);
        }

        #region 加载Xml
        /// <summary>
        /// 加载当前界面的表单列表
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Cleared first so that calling this again does not append duplicate templates.
            pubXMLFileLst.Clear();
            // Every branch that does not match leaves this list empty or returns early, and either
            // way no templates are shown.
            List<OD_BB_BXX> BXXList = new List<OD_BB_BXX>(); //当前表单类型的xml表
            //all_Id:99-- 财务报表--小企业附注
            //all_Id:92-- 财务报表--一般企业
            //all_Id:91-- 财务报表--小企业
            //all_Id:93-- 财务报表--银行类
            //all_Id:94-- 财务报表--保险类
            //all_Id:95-- 财务报表--证券类
            //all_Id:96-- 财务报表--担保类

            //all_Id:421 --企业所得税月（季）度预缴纳税申报A 
            //all_Id:422 --企业所得税月（季）度预缴纳税申报B 
            //all_Id:1440 --企业年度所得税申报-A
            //all_Id:14401-- 企业年度所得税申报-企业会计准则A
            //all_Id:14402-- 企业年度所得税申报-小企业会计准则A
            //all_Id:14403-- 企业年度所得税申报-新会计准则A

            //all_Id:10-- 一般纳税人
            //all_Id:11-- 小规模纳税人
            if (SBLB == 1)
            {
                // Every branch assigns a fresh list returned by GetModelList. The empty list
                // created above matters only for paths that assign nothing, such as an unmatched
                // YJLB, where the Count check below then adds no templates.
                if (NSRLB == 1)
                {
                    // The numbers passed to GetModelList are template group ids; the list above
                    // names them.
                    BXXList = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(10);
                }
                else if (NSRLB == 2)
                {
                    // Group 11 holds the small-scale templates, whose sheets are bound by
                    // Load_ZZ_SBZB, Load_ZZ_FB01 and Load_ZZ_FB02 for BDH 120 to 122.
                    BXXList = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(11);
                }
                else
                {
                    // NSRLB 4 (no VAT) has a caption but no templates, so it ends up at "没有查询到报表".
                    return;
                }
            }
            else if (SBLB == 2)
            {
                // Monthly and quarterly prepayment use the same templates: group 421 for class A,
                // 422 for class B.
                if (isYJN == 1 || isYJN == 2)
                {
                    // A YJLB other than "A" or "B" leaves BXXList empty, so pubXMLFileLst stays
                    // empty and Shown reports that no report was found.
                    if (YJLB == "A")
                    {
                        BXXList = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(421);
                    }
                    if (YJLB == "B")
                    {
                        BXXList = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(422);
                    }
                }
                // This is a separate if, not an else-if of the monthly and quarterly test. isYJN
                // holds one value, so at most one of the two blocks runs.
                if (isYJN == 3)
                {
                    if (YJLB == "A")
                    {
                        // The annual class A set is the group for the chosen accounting standard
                        // (14401, 14402 or 14403) followed by the common group 1440. The OrderNo
                        // sort below fixes the final order.
                        List<OD_BB_BXX> BXXList1 = new List<OD_BB_BXX>();
                        BXXList1 = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(1440);
                        // A_KJLX 1, 2 and 3 select groups 14401, 14402 and 14403 in turn. Each
                        // branch then appends the same common group 1440.
                        if (A_KJLX == 1)
                        {
                            BXXList = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(14401);
                            // AddRange appends the common templates after the standard-specific
                            // ones. OrderBy in LINQ is a stable sort, so templates that share an
                            // OrderNo keep this appended order relative to each other.
                            BXXList.AddRange(BXXList1);
                        }
                        else if (A_KJLX == 2)
                        {
                            BXXList = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(14402);
                            BXXList.AddRange(BXXList1);
                        }
                        else if (A_KJLX == 3)
                        {
                            BXXList = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(14403);
                            BXXList.AddRange(BXXList1);
                        }
                        else
                        {
                            // An A_KJLX value outside 1 to 3 returns with no templates, even
                            // though group 1440 has already been read.
                            return;
                        }
                    }
                    // This checks NLB, not YJLB. When NLB is "B", group 422 replaces whatever the
                    // class A branch built.
                    if (NLB == "B")
                    {
                        BXXList = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(422);
                    }
                }
            }
            else if (SBLB == 4)
            {
                if (PZZL == "913") //一般企业
                {
                    BXXList = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(92);
                }
                else if (PZZL == "911") //小企业
                {
                    BXXList = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(91);
                }
                else if (PZZL == "914") //银行类
                {
                    BXXList = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(93);
                }
                else if (PZZL == "915") //保险类
                {
                    BXXList = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(94);
                }
                else if (PZZL == "917") //证券类
                {
                    BXXList = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(95);
                }
                else if (PZZL == "916") //担保类
                {
                    BXXList = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(96);
                }
                else if (PZZL == "912") //小企业附注
                {
                    BXXList = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(99);
                }
                else
                {
                    return;
                }
            }
            else if (SBLB == 9)
            {
                // SBLB 9 always uses the notes group 99, which is the same group as PZZL "912".
                BXXList = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(99);
            }
            else
            {
                // SBLB values other than 1, 2, 4 and 9 return here, leaving pubXMLFileLst empty
                // after the Clear at the top of the method.
                return;
            }

            //遍历BXXList，创建一个OD_XMLFileInfo对象加入到XMLFileLst当中
            if (BXXList.Count > 0)
            {
                //对BXXList按OrderNo排序
                BXXList = BXXList.OrderBy(r => r.OrderNo).ToList();

                // Example: three templates with OrderNo 3, 1 and 2 are added in the order 1, 2, 3,
                // and FpSOperater creates the sheets from this list, so sheet i and
                // pubXMLFileLst[i] describe the same template.
                for (int i = 0; i < BXXList.Count; i++)
                {
                    // Templates are resolved under OnlineDeclare\BBBY below the startup folder.
                    // Both load flags start false: FpSOperater sets IsLoadXML and SpreadData_Bind
                    // sets IsLoadData.
                    OD_XMLFileInfoEx pubXMLFileInfo
                        = new OD_XMLFileInfoEx()
                        {
                            OD_BB_BXX = BXXList[i],
                            PathAbsolute = System.IO.Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", BXXList[i].XmlPath),
                            IsMust = BXXList[i].IsMust == 1 ? true : false,
                            IsVisible = true,
                            IsLoadXML = false,
                            IsLoadData = false,
                        };
                    // Each entry keeps the BXX record itself. SpreadData_Bind later compares
                    // OD_BB_BXX.BDH with the integer Tag of a sheet, so BDH is the link between a
                    // list entry and its sheet.
                    pubXMLFileLst.Add(pubXMLFileInfo);
                }

            }


        }
        #endregion 加载Xml

        #region 回调事件
        /// <summary>
        /// /点击sheetlab 回调事件，设置标记bIsClickSheet为true
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            //标记为true
            this.bIsClickSheet = true;
        }
        /// <summary>
        /// spread加载完成数据后可以点击sheetlable了
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Guard for the case where no sheets were created.
            if (this.fpSpread1.ActiveSheet == null)
            {
                // This return comes before the flag is touched, so a flag set by a tab click stays
                // set when there is no active sheet to load.
                return;
            }
            // Only tab clicks, or callers that set the flag first, get past this point. The flag
            // stops the duplicate change events from loading the sheet twice.
            if (!bIsClickSheet)
            {
                // Without the flag the event is ignored. The sheet then keeps whatever state it
                // had, possibly unfilled and unlocked, until a tab click or a caller that sets the
                // flag first runs this handler again.
                return;
            }

            // The flag is reset before loading, so a sheet change raised during loading does not
            // start a second load.
            this.bIsClickSheet = false;
            //加载表单的数据
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            // Each sheet's data is bound once; later visits return early because IsLoadData is
            // already set.
            SpreadData_Bind((int)fpSpread1.ActiveSheet.Tag);

            //设置单元格只读
            for (int row = 0; row < fpSpread1.ActiveSheet.RowCount; row++)
            {
                // Every cell is locked, which keeps the viewer read-only. Rows added by the
                // AddLine helpers are covered as well, because this runs after binding.
                for (int col = 0; col < fpSpread1.ActiveSheet.ColumnCount; col++)
                {
                    // Locking runs on every activation, not only the first, so each visit walks
                    // RowCount x ColumnCount cells even though an already filled sheet was locked
                    // before.
                    fpSpread1.ActiveSheet.Cells[row, col].Locked = true;
                }
            }
        }
        #endregion 回调事件

        #region 加载xml数据，并绑定SPREAD
        /// <summary>
        /// 加载xml数据，并绑定SPREAD
        /// </summary>
        /// <param name="inBDH">当前表单活动单元的表单编号</param>
        private void SpreadData_Bind(int inBDH)
        {
            //得到当前 inBDH 对应的 spread 的sheet
            SheetView sv = new SheetView();
            // If no sheet carries this Tag, sv stays a new detached SheetView, and the loaders
            // then write into that and not into a visible sheet.
            for (int s = 0; s < fpSpread1.Sheets.Count; s++)
            {
                // The loop does not break, so if two sheets carried the same Tag, the later one
                // would be the sheet filled. The Tag is cast to int, which requires every sheet's
                // Tag to hold an int.
                if ((int)fpSpread1.Sheets[s].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[s];
                }
            }

            #region 判断是否加载数据
            //查找对应的表单类型
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                // Binding a sheet whose template was never loaded is treated as a programming
                // error, not as a case to skip.
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        // The exception is not caught in this method. From Shown or a tab change
                        // it reaches the event caller, while the export loop catches it per sheet,
                        // logs it and moves on.
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            //设置为已经加载了数据
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // Sheets that are already filled are not filled again. This also stops the
                    // AddLine helpers from adding rows twice.
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    // The flag is set before the data is fetched. If no BSY or company record is
                    // found below, the sheet stays empty and is not retried.
                    pubXMLFileLst[i].IsLoadData = true;
                    // The break stops at the first template with this BDH, so only that entry's
                    // IsLoadData is set, which holds as long as BDH values are unique within
                    // pubXMLFileLst.
                    break;
                }
            }
            #endregion 判断是否加载数据

            //得到征期表实例
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(NSRSBH, inBDH, SSSQ);
            // No filed return for this taxpayer, template and period: the sheet is shown as an
            // empty template.
            if (bsy == null)
            {
                return;
            }
            // The company record comes from the Common BLL factory, so the full namespace is
            // written out. The plain name BLLInstance is aliased to the OnlineDeclare factory at
            // the top of the file.
            Sys_Comp comp = Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().GetModel(NSRSBH);
            // No loader is called without the company record, since each one receives comp. The
            // sheet then stays at its template text, and because IsLoadData is already true it is
            // not retried on later visits.
            if (comp == null)
            {
                return;
            }

            // For VAT (SBLB 1) no period text is built here. Each VAT loader formats its own
            // period from SSSQ, and the small-scale loaders choose monthly or quarterly from
            // comp.ZZ_XGMLX.
            if (SBLB == 1)
            {
                if (NSRLB == 1)
                {
                    #region 加载一般纳税人的税费报表数据

                    // BDH values are template numbers. Each one is sent to the loader that knows
                    // that template's row and column layout.
                    if (inBDH == 100)
                    {
                        // These are sequential ifs on inBDH: only the loader whose number matches
                        // runs, and a BDH without a loader leaves its sheet as the bare template,
                        // already marked as loaded.
                        Load_SB_ZB(sv, bsy, comp);
                    }
                    if (inBDH == 101)
                    {
                        Load_SB_FLZL1(sv, bsy, comp);
                    }
                    if (inBDH == 102)
                    {
                        Load_SB_FLZL2(sv, bsy, comp);
                    }
                    if (inBDH == 103)
                    {
                        Load_SB_FLZL3(sv, bsy, comp);
                    }
                    if (inBDH == 104)
                    {
                        Load_SB_FLZL4(sv, bsy, comp);
                    }
                    if (inBDH == 110)
                    {
                        // Sheets 110 and 124 grow while loading: their loaders call tsbAddLine_5
                        // and tsbAddLine_6 once for each record after the first, inserting rows
                        // above the totals.
                        Load_SB_FLZL5(sv, bsy, comp);
                    }
                    if (inBDH == 124)
                    {
                        Load_SB_FLZL6(sv, bsy, comp);
                    }
                    if (inBDH == 105)
                    {
                        Load_SB_GDZCB(sv, bsy, comp);
                    }
                    if (inBDH == 106)
                    {
                        Load_SB_SYB(sv, bsy, comp);
                    }
                    if (inBDH == 107)
                    {
                        Load_SB_ZCFZB(sv, bsy, comp);
                    }
                    if (inBDH == 108)
                    {
                        // Sheet 108 is grown by tsbAddLine_8, and its loader fills rows by
                        // position (i + 8) rather than by LC.
                        Load_SB_CPYGXCMX(sv, bsy, comp);
                    }
                    if (inBDH == 109)
                    {
                        // Sheet 109 is grown by tsbAddLine_9, which also renumbers column 0 of the
                        // new detail rows as it adds them.
                        Load_SB_YSFP(sv, bsy, comp);
                    }
                    #endregion 加载一般纳税人的税费报表数据
                }
                else if (NSRLB == 2)
                {
                    #region 加载小规模纳税人的税费报表数据
                    // The small-scale loaders ignore isYJN. Each reads comp.ZZ_XGMLX to choose
                    // between FormatSQ and FormatSQSeason for the period cell.
                    if (inBDH == 120)
                    {
                        Load_ZZ_SBZB(sv, bsy, comp);
                    }
                    if (inBDH == 121)
                    {
                        Load_ZZ_FB01(sv, bsy, comp);
                    }
                    if (inBDH == 122)
                    {
                        Load_ZZ_FB02(sv, bsy, comp);
                    }
                    #endregion 加载小规模纳税人的税费报表数据
                }

            }
            else//非税费报表
            {
                // The period text is built once per bind and passed to the income-tax and
                // statement loaders. It stays empty when isYJN is not 1, 2 or 3.
                string strSQ = "";

                if (SBLB == 2)//企业所得税
                {
                    #region 加载企业所得税的税费报表数据
                    strSQ = "";
                    // isYJN picks the formatter. An SSSQ in the wrong shape for that formatter
                    // makes Substring, int.Parse or the quarter switch throw, and SpreadData_Bind
                    // does not catch it.
                    if (isYJN == 1)
                    {
                        strSQ = FormatSQ(this.SSSQ);
                    }
                    else if (isYJN == 2)
                    {
                        strSQ = FormatSQSeason(this.SSSQ);
                    }
                    else if (isYJN == 3)
                    {
                        strSQ = FormatSQYear(this.SSSQ);
                    }
                    if (inBDH == 510)
                    {
                        Load_SDS_SBBA(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 512)
                    {
                        // Sheet 512 grows through AddLine02, which its loader calls list.Count - 1
                        // times before writing any value.
                        Load_SDS_KJBG(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 511)
                    {
                        // Sheets 511 and 513 both grow through AddLineFPB. That helper adds to
                        // whichever of the two tags it meets first in sheet order.
                        Load_SDS_ZJG_JGFP(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 513)
                    {
                        Load_SDS_FZJG_JGFP(sv, bsy, comp, strSQ);
                    }
                    // The supplementary schedules (5311 and later) format no period, so they do
                    // not take strSQ.
                    if (inBDH == 5311)
                    {
                        Load_SDS_YBFB1(sv, bsy, comp);
                    }
                    if (inBDH == 5321)
                    {
                        Load_SDS_YBFB2(sv, bsy, comp);
                    }
                    if (inBDH == 5312)
                    {
                        Load_SDS_JRFB1(sv, bsy, comp);
                    }
                    if (inBDH == 5322)
                    {
                        Load_SDS_JRFB2(sv, bsy, comp);
                    }
                    if(inBDH == 5313)
                    {
                        Load_SDS_SYFB1(sv, bsy, comp);
                    }
                    if(inBDH == 5323)
                    {
                        Load_SDS_SYFB2(sv, bsy, comp);
                    }
                    if (inBDH == 533)
                    {
                        Load_SDS_FB03(sv, bsy, comp);
                    }
                    if (inBDH == 534)
                    {
                        Load_SDS_FB04(sv, bsy, comp);
                    }
                    if (inBDH == 535)
                    {
                        Load_SDS_FB05(sv, bsy, comp);
                    }
                    if (inBDH == 536)
                    {
                        Load_SDS_FB06(sv, bsy, comp);
                    }
                    if (inBDH == 537)
                    {
                        Load_SDS_FB07(sv, bsy, comp);
                    }
                    if (inBDH == 538)
                    {
                        Load_SDS_FB08(sv, bsy, comp);
                    }
                    if (inBDH == 539)
                    {
                        Load_SDS_FB09(sv, bsy, comp);
                    }
                    if (inBDH == 540)
                    {
                        Load_SDS_FB10(sv, bsy, comp);
                    }
                    if (inBDH == 541)
                    {
                        Load_SDS_FB11(sv, bsy, comp);
                    }
                    if (inBDH == 530)
                    {
                        // The annual main table fills only column 6, at record row LC + 4.
                        Load_SDS_ZB(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 542)
                    {
                        // The annual allocation table inserts its detail rows inside its own
                        // loader, at a fixed index, rather than through one of the AddLine
                        // helpers.
                        Load_SDS_FZJGFPB(sv, bsy, comp, strSQ);

                    }
                    if (inBDH == 580)
                    {
                        // The assessed-collection prepayment table places its last record one row
                        // lower than the others.
                        Load_SDS_YJHD(sv, bsy, comp, strSQ);

                    }
                    #endregion 加载企业所得税的税费报表数据
                }
                else if (SBLB == 4)//财务报表
                {
                    #region 加载财务报表数据
                    strSQ = String.Empty;
                    // Same period rule as the income-tax branch, written as a switch.
                    switch (this.isYJN)
                    {
                        case 1:
                            strSQ = FormatSQ(this.SSSQ);
                            break;
                        case 2:
                            strSQ = FormatSQSeason(this.SSSQ);
                            break;
                        case 3:
                            strSQ = FormatSQYear(this.SSSQ);
                            break;
                    }
                    if (inBDH == 924)
                    {
                        // The loaders for 924, 913, 934, 944, 954, 961, 962 and 963 find each
                        // record through the row number printed in the template. The other
                        // statements place record LC at a fixed row offset.
                        LoadCW_YBQY_ZCFZ(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 921)
                    {
                        LoadCW_YBQY_LRB(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 923)
                    {
                        LoadCW_YBQY_XJLL(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 922)
                    {
                        LoadCW_YBQY_QYBD(sv, bsy, comp, strSQ);
                    }
                    #region 小企业
                    if (inBDH == 913)
                    {
                        LoadCW_XQY_ZCFZ(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 911)
                    {
                        LoadCW_XQY_LRB(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 912)
                    {
                        LoadCW_XQY_XJLL(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 991)
                    {
                        // The notes loaders for 991 to 997 are listed both here and under SBLB 9,
                        // so the notes pages fill the same way whichever category the report was
                        // opened under.
                        LoadCW_CHPL(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 992)
                    {
                        LoadCW_DQPL(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 993)
                    {
                        LoadCW_GDPL(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 994)
                    {
                        LoadCW_LRFP(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 995)
                    {
                        LoadCW_YFZG(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 996)
                    {
                        LoadCW_YJSF(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 997)
                    {
                        LoadCW_YSZK(sv, bsy, comp, strSQ);
                    }
                    #endregion
                    #region 银行类
                    if (inBDH == 934)
                    {
                        LoadCW_YH_ZCFZ(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 931)
                    {
                        LoadCW_YH_LRB(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 933)
                    {
                        LoadCW_YH_XJLL(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 932)
                    {
                        LoadCW_YH_QYBD(sv, bsy, comp, strSQ);
                    }
                    #endregion
                    #region 保险类
                    if (inBDH == 941)
                    {
                        LoadCW_BX_LRB(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 944)
                    {
                        LoadCW_BX_ZCFZ(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 943)
                    {
                        LoadCW_BX_XJLL(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 942)
                    {
                        LoadCW_BX_QYBD(sv, bsy, comp, strSQ);
                    }
                    #endregion
                    #region 证券类
                    if (inBDH == 954)
                    {
                        LoadCW_ZQ_ZCFZ(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 951)
                    {
                        LoadCW_ZQ_LRB(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 953)
                    {
                        LoadCW_ZQ_XJLL(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 952)
                    {
                        LoadCW_ZQ_QYBD(sv, bsy, comp, strSQ);
                    }
                    #endregion
                    #region 担保类
                    if (inBDH == 963)
                    {
                        LoadCW_DB_ZCFZ(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 961)
                    {
                        LoadCW_DB_LRB(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 962)
                    {
                        LoadCW_DB_QYBD(sv, bsy, comp, strSQ);
                    }
                    #endregion
                    #endregion 加载财务报表数据
                }
                else if (SBLB == 9)//财务报表小企业附注
                {
                    // Notes filed as SBLB 9 use the same loaders as the notes pages of the
                    // small-enterprise statements.
                    strSQ = String.Empty;
                    switch (isYJN)
                    {
                        case 1:
                            strSQ = FormatSQ(this.SSSQ);
                            break;
                        case 2:
                            strSQ = FormatSQSeason(this.SSSQ);
                            break;
                        case 3:
                            strSQ = FormatSQYear(this.SSSQ);
                            break;
                    }
                    if (inBDH == 991)
                    {
                        LoadCW_CHPL(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 992)
                    {
                        LoadCW_DQPL(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 993)
                    {
                        LoadCW_GDPL(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 994)
                    {
                        LoadCW_LRFP(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 995)
                    {
                        LoadCW_YFZG(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 996)
                    {
                        LoadCW_YJSF(sv, bsy, comp, strSQ);
                    }
                    if (inBDH == 997)
                    {
                        LoadCW_YSZK(sv, bsy, comp, strSQ);
                    }
                }
            }
        }


        #endregion 加载xml数据并绑定SPREAD









        #region 快捷键Escape

        /// <summary>
        /// 快捷键Escape切换全屏
        /// </summary>
        private void frmTW_OD_BB_QueryShow_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape toggles full screen even though the full-screen button is hidden in the
            // designer.
            if (e.KeyCode == Keys.Escape)
            {
                // Null sender and arguments are passed because tsbFullScreen_Click uses neither.
                // It only hands the form and the toolbar button to FullScreenForm.
                tsbFullScreen_Click(null, null);
            }
        }

        #endregion 快捷键Escape

        #region 打印、导出

        /// <summary>
        /// 打印
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints only the active sheet.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Export first visits every sheet so that sheets the user never opened are loaded,
            // filled and locked. Only then is the workbook written.
            frmProgress frm = new frmProgress()
            {
                ProValue = 0,
                Text = "正在保存报表...",
            };
            try
            {
                // Show rather than ShowDialog, so the loop below keeps running while the progress
                // form is open. Both the normal and the error path close it again.
                frm.Show();
                // After the loop the last sheet is left active, so ExportToExcel, and any later
                // print of the active sheet, start from that sheet rather than the one the user
                // had open.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is the share of sheets done before this one, e.g. sheet 2 of 4
                    // shows 50.
                    frm.ProValue = (i * 100) / fpSpread1.Sheets.Count;
                    // The name is taken from the template list at the same index as the sheet,
                    // which depends on the two being in the same order.
                    frm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // Sets bIsClickSheet so that the handler call below does not return early.
                        fpSpread1_SheetTabClick(null, null);
                        // Setting ActiveSheet may itself raise ActiveSheetChanged. If it does,
                        // that run clears the flag and loads the sheet, and the explicit call
                        // below then stops at the flag check. If it does not, the explicit call
                        // does the work.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        // Called directly because setting ActiveSheet to the sheet that is already
                        // active may not raise the event.
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch(Exception ex)
                    {
                        // A failure on one sheet is logged and the loop moves on, so the export
                        // still contains the other sheets.
                        Log.Error(ex);
                    }
                }
                // The progress form is closed before ExportToExcel runs, so it is no longer shown
                // while the workbook is written.
                frm.Close();
            }
            catch (Exception ex)
            {
                // Reached only by a failure outside the per-sheet try, for example in frm.Show or
                // a progress update. The export is then abandoned with an error message and
                // nothing is written.
                frm.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }

            // The export runs only after the loop finished without an outer exception, and the
            // window caption is used as the export name.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);

        }
        #endregion 打印、导出





        #region 全屏

        /// <summary>
        /// This handler is reached both from the toolbar button and from the Escape key handler. It
        /// relies on neither sender nor event arguments.
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // The toggle itself, switching the form in and out of full screen, is done by
            // FullScreenForm, which is given the form and the toolbar button.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        #endregion 全屏

        #region 申报期格式化
        /// <summary>
        /// 格式化申报期
        /// </summary>
        /// <param name="SQ">申报期</param>
        /// <returns></returns>
        private string FormatSQ(string SQ)
        {
            // The year is the first 4 characters, the month is everything from index 5 on, and the
            // last day comes from DaysInMonth. Example: "2015-02" gives "…2015年02月1日 至
            // 2015年02月28日".
            return string.Format("税款所属期： {0}年{1}月{2}日 至 {0}年{1}月{3}日", SQ.Substring(0, 4), SQ.Substring(5, SQ.Length - 5), "1", DateTime.DaysInMonth(int.Parse(SQ.Substring(0, 4)), int.Parse(SQ.Substring(5, SQ.Length - 5))));
        }
        /// <summary>
        /// Only the year (the first 4 characters) and the quarter text from index 6 onward are
        /// read, and characters 4 and 5 are ignored. An SQ shorter than 6 characters makes
        /// Substring throw.
        /// </summary>
        private string FormatSQSeason(string SQ)
        {
            // Everything from index 6 on must be exactly "1" to "4". Any other value throws, and
            // the exception is not caught here.
            switch (SQ.Substring(6, SQ.Length - 6))
            {
                // The quarter ranges are fixed, so unlike FormatSQ no month length is computed and
                // the year is never parsed, only copied.
                case "1":
                    return string.Format("税款所属期： {0}年1月1日 至 {0}年3月31日", SQ.Substring(0, 4));
                case "2":
                    return string.Format("税款所属期： {0}年4月1日 至 {0}年6月30日", SQ.Substring(0, 4));
                case "3":
                    return string.Format("税款所属期： {0}年7月1日 至 {0}年9月30日", SQ.Substring(0, 4));
                case "4":
                    return string.Format("税款所属期： {0}年10月1日 至 {0}年12月31日", SQ.Substring(0, 4));
                default:
                    throw new Exception();
            }
        }
        /// <summary>
        /// Only the first 4 characters (the year) are used; the rest of SQ is ignored.
        /// </summary>
        private string FormatSQYear(string SQ)
        {
            // Example: any SQ beginning "2015" gives "税款所属期： 2015年1月1日 至 2015年12月31日". An SQ
            // shorter than 4 characters makes Substring throw.
            return string.Format("税款所属期： {0}年1月1日 至 {0}年12月31日", SQ.Substring(0, 4));
        }
        #endregion 申报期格式化



        #region 一般纳税人加载数据
        /// <summary>
        /// 主表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SB_ZB(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {

            // Any failure while filling the main VAT table is shown to the user and logged, and
            // the cells written before the failure stay filled.
            try
            {
                #region 基本信息
                // FormatSQ is used whatever isYJN holds, so the main VAT sheet always shows a
                // monthly period and needs SSSQ in year-dash-month form.
                sv.Cells[3, 0].Text = FormatSQ(SSSQ);
                // LRSJ is passed through Convert.ToDateTime and printed as yyyy年MM月dd日. Example: a
                // timestamp on 5 March 2015 prints as 2015年03月05日 with the time dropped.
                sv.Cells[3, 2].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
                // The identifier comes from the form's NSRSBH property, while most other loaders
                // print comp.NSRSBH. The two agree because comp was fetched by this same NSRSBH.
                sv.Cells[4, 0].Text = string.Format("纳税人识别号：{0}", this.NSRSBH);
                // The industry name is looked up from the company's industry code; if none is
                // found, the label is shown with an empty value.
                OD_BB_DM_HYDMMX dm_hymc = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(comp.HYDM);

                if (dm_hymc != null)
                {
                    sv.Cells[4, 2].Text = string.Format("所属行业：{0}", dm_hymc.MC);
                }
                else
                {
                    sv.Cells[4, 2].Text = string.Format("所属行业：{0}", string.Empty);
                }


                // These header cells are plain label text. string.Format renders a null argument
                // as an empty string, so a missing name, legal representative or address shows
                // only the label.
                sv.Cells[5, 0].Text = string.Format("纳税人名称：{0}", comp.NSRMC);
                sv.Cells[5, 2].Text = string.Format("法定代表人姓名：{0}", comp.FRXM);

                sv.Cells[5, 3].Text = string.Format("注册地址：{0}", comp.ZCDZ);

                sv.Cells[5, 5].Text = string.Format("营业地址：{0}", comp.YYDZ);

                string strKHZH = comp.KHZH;
                // Accounts longer than 8 characters show only the first and last 4. Example: a
                // 16-character account becomes 4 characters, 8 asterisks and 4 characters. Shorter
                // accounts are shown unchanged.
                if (!string.IsNullOrEmpty(strKHZH) && strKHZH.Length > 8)
                {
                    // PadRight on an empty string yields Length - 8 asterisks, so the masked
                    // account keeps its original length. Example: a 12-character account shows
                    // characters 1-4, four asterisks and characters 9-12.
                    sv.Cells[6, 0].Text = string.Format("开户银行及账号：{0} {1}", comp.KHYH, strKHZH.Substring(0, 4) + string.Empty.PadRight(strKHZH.Length - 8, '*') + strKHZH.Substring(strKHZH.Length - 4, 4));
                }
                else
                {
                    sv.Cells[6, 0].Text = string.Format("开户银行及账号：{0} {1}", comp.KHYH, strKHZH);
                }

                sv.Cells[6, 3].Text = string.Format("登记注册类型：{0}", OD_BB_CodeToText.OD_ZZ_DJLXMC(comp.DJLX));

                sv.Cells[6, 5].Text = string.Format("电话号码：{0}", comp.DHHM);

                // Each header row grows to fit its text but is never less than 20 tall.
                sv.Rows[4].Height = sv.Rows[4].GetPreferredHeight() < 20 ? 20 : sv.Rows[4].GetPreferredHeight();
                sv.Rows[5].Height = sv.Rows[5].GetPreferredHeight() < 20 ? 20 : sv.Rows[5].GetPreferredHeight();
                sv.Rows[6].Height = sv.Rows[6].GetPreferredHeight() < 20 ? 20 : sv.Rows[6].GetPreferredHeight();
                #endregion 基本信息

                // Data row LC sits at sheet row LC + 8. Template cells whose text contains "-"
                // mark items that do not apply and are never overwritten.
                IList<OD_ZZ_ZB> BXHList = BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH = " + bsy.BXH);
                for (int p = 0; p < BXHList.Count; p++)
                {
                    // Example: a record with LC 1 lands on sheet row 9, the first row covered by
                    // the ZZ_YBYWFW clearing below, so that clearing spans LC 1 to 38.
                    if(!sv.Cells[BXHList[p].LC + 8, 3].Text.Contains("-"))
                    {
                        // Columns 3 and 4 take YBBYS and YBBNLJ, columns 5 and 6 take JZJTBYS and
                        // JZJTBNLJ. The ZZ_YBYWFW clearing below blanks one of these two column
                        // pairs.
                        sv.Cells[BXHList[p].LC + 8, 3].Text = BXHList[p].YBBYS.ToString();
                    }
                    if (!sv.Cells[BXHList[p].LC + 8, 4].Text.Contains("-"))
                    {
                        sv.Cells[BXHList[p].LC + 8, 4].Text = BXHList[p].YBBNLJ.ToString();
                    }
                    if (!sv.Cells[BXHList[p].LC + 8, 5].Text.Contains("-"))
                    {
                        sv.Cells[BXHList[p].LC + 8, 5].Text = BXHList[p].JZJTBYS.ToString();
                    }
                    if (!sv.Cells[BXHList[p].LC + 8, 6].Text.Contains("-"))
                    {
                        sv.Cells[BXHList[p].LC + 8, 6].Text = BXHList[p].JZJTBNLJ.ToString();
                    }
                    
                }

                // Clears the column pair that does not apply to the company: ZZ_YBYWFW 0 blanks
                // columns 5 and 6, 1 blanks columns 3 and 4, for rows 9 to 46. Cells containing
                // "-" are kept.
                if (comp.ZZ_YBYWFW == 0)
                {
                    // The clearing runs after the values are written, so it overrides them for the
                    // pair being blanked. Reversing the order would let the records overwrite the
                    // cleared cells.
                    for (int i = 9; i <= 46; i++)
                    {
                        for (int j = 5; j <= 6; j++)
                        {
                            // This writes to ActiveSheet rather than sv, so it relies on this
                            // table being the active sheet when it is bound.
                            fpSpread1.ActiveSheet.Cells[i, j].Locked = true;
                            if (!fpSpread1.ActiveSheet.Cells[i, j].Text.Contains("-"))
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                            }

                        }
                    }
                }
                else if (comp.ZZ_YBYWFW == 1)
                {
                    for (int i = 9; i <= 46; i++)
                    {
                        for (int j = 3; j <= 4; j++)
                        {
                            // Locked is also set here, though the activation handler locks every
                            // cell of the active sheet again once binding is done.
                            fpSpread1.ActiveSheet.Cells[i, j].Locked = true;
                            if (!fpSpread1.ActiveSheet.Cells[i, j].Text.Contains("-"))
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error text includes ex.Message and the full exception is logged.
                // SpreadData_Bind then returns normally with IsLoadData already true, so this
                // sheet is not retried on later visits.
                MessageEx.ShowErrorMsg("加载主表出错。\r\n" + ex.Message);
                Log.Error(ex);
            }
        }
        /// <summary>
        /// 附列资料（一）
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SB_FLZL1(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {
            #region 基础信息

            // Unlike the main table, this loader has no try/catch, so an exception here, for
            // example from FormatSQ, leaves SpreadData_Bind and reaches its caller.
            sv.Cells[2, 0].Text = FormatSQ(SSSQ);
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", comp.NSRMC);
            #endregion 基础信息

            // BXH is the key that ties the filed return found by SpreadData_Bind to its detail
            // rows. Every loader filters its detail list on it.
            IList<OD_ZZ_FLZL1> BXHList = BLLInstance.CreateOD_ZZ_FLZL1().GetModelList("BXH = " + bsy.BXH);
            for (int p = 0; p < BXHList.Count; p++)
            {
                // Data row LC sits at sheet row LC + 6 on this sheet.
                int LcAdd = 6;

                // Example: a record with LC 1 fills sheet row 7. A cell whose template text
                // contains "-" is skipped, so rows marked as not applicable keep the dash.
                if (!sv.Cells[BXHList[p].LC + LcAdd, 4].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + LcAdd, 4].Text = BXHList[p].KJSKZZSZYFP_XSE.ToString();
                }
                if (!sv.Cells[BXHList[p].LC + LcAdd, 5].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + LcAdd, 5].Text = BXHList[p].KJSKZZSZYFP_YNSE.ToString();
                }

                if (!sv.Cells[BXHList[p].LC + LcAdd, 6].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + LcAdd, 6].Text = BXHList[p].KJQTFP_XSE.ToString();
                }
                if (!sv.Cells[BXHList[p].LC + LcAdd, 7].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + LcAdd, 7].Text = BXHList[p].KJQTFP_YNSE.ToString();
                }

                if (!sv.Cells[BXHList[p].LC + LcAdd, 8].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + LcAdd, 8].Text = BXHList[p].WKJFP_XSE.ToString();
                }
                if (!sv.Cells[BXHList[p].LC + LcAdd, 9].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + LcAdd, 9].Text = BXHList[p].WKJFP_YNSE.ToString();
                }
                
                

                if (!sv.Cells[BXHList[p].LC + LcAdd, 10].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + LcAdd, 10].Text = BXHList[p].NSJCTZ_XSE.ToString();
                }
                if (!sv.Cells[BXHList[p].LC + LcAdd, 11].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + LcAdd, 11].Text = BXHList[p].NSJCTZ_YNSE.ToString();
                }
                

                if (!sv.Cells[BXHList[p].LC + LcAdd, 12].Text.Contains("-"))
                {
                    // Columns 4 to 13 come in pairs of a sales amount and a tax amount per invoice
                    // category, then the totals. Columns 14 to 17 hold single values.
                    sv.Cells[BXHList[p].LC + LcAdd, 12].Text = BXHList[p].HJ_XSE.ToString();
                }
                if (!sv.Cells[BXHList[p].LC + LcAdd, 13].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + LcAdd, 13].Text = BXHList[p].HJ_YNSE.ToString();
                }
                
                

                if (!sv.Cells[BXHList[p].LC + LcAdd, 14].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + LcAdd, 14].Text = BXHList[p].JSHJ.ToString();
                }

                if (!sv.Cells[BXHList[p].LC + LcAdd, 15].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + LcAdd, 15].Text = BXHList[p].YSFWKCXMBJSJKCJE.ToString();
                }

                if (!sv.Cells[BXHList[p].LC + LcAdd, 16].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + LcAdd, 16].Text = BXHList[p].KCH_XSE.ToString();
                }
                if (!sv.Cells[BXHList[p].LC + LcAdd, 17].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + LcAdd, 17].Text = BXHList[p].KCH_YNSE.ToString();
                }
            }
        }
        /// <summary>
        /// 附列资料（二）
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SB_FLZL2(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {
            #region 基础信息
            sv.Cells[2, 0].Text = FormatSQ(SSSQ);
            sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", comp.NSRMC);
            #endregion 基础信息
            IList<OD_ZZ_FLZL2> BXHList = BLLInstance.CreateOD_ZZ_FLZL2().GetModelList("BXH = " + bsy.BXH);
            // The list is read in four blocks, each with its own offset because of the sub-heading
            // rows: items 0-12 at LC+5, 13-23 at LC+7, 24-34 at LC+9, and 35-36 at LC+11. The list
            // must therefore be in that fixed order.
            for (int p = 0; p <= 12 && p < BXHList.Count; p++)
            {
                // Example: a record with LC 14 in the second block lands on row 21, two rows lower
                // than the first block's offset would put it. That gap is why each block has its
                // own offset.
                if (!sv.Cells[BXHList[p].LC + 5, 5].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 5, 5].Text = BXHList[p].FS.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 5, 6].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 5, 6].Text = BXHList[p].JE.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 5, 7].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 5, 7].Text = BXHList[p].SE.ToString();
                    
                }
            }

            // The second block fills only the tax amount (SE), in column 5.
            for (int p = 13; p <= 23 && p < BXHList.Count; p++)
            {
                if (!sv.Cells[BXHList[p].LC + 7, 5].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 7, 5].Text = BXHList[p].SE.ToString();

                }
            }

            for (int p = 24; p <= 34 && p < BXHList.Count; p++)
            {
                if (!sv.Cells[BXHList[p].LC + 9, 5].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 9, 5].Text = BXHList[p].FS.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 9, 6].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 9, 6].Text = BXHList[p].JE.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 9, 7].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 9, 7].Text = BXHList[p].SE.ToString();

                }
            }

            // The bounds cap the schedule at 37 records (indices 0 to 36), and extra records are
            // ignored. The p < Count check keeps a shorter list from reading past its end.
            for (int p = 35; p <= 36 && p < BXHList.Count; p++)
            {
                if (!sv.Cells[BXHList[p].LC + 11, 5].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 11, 5].Text = BXHList[p].FS.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 11, 6].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 11, 6].Text = BXHList[p].JE.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 11, 7].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 11, 7].Text = BXHList[p].SE.ToString();

                }
            }
        }
        /// <summary>
        /// 附列资料（三）
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SB_FLZL3(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {
            #region 基础信息
            sv.Cells[2, 0].Text = FormatSQ(SSSQ);
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", comp.NSRMC);
            #endregion 基础信息
            IList<OD_ZZ_FLZL3> BXHList = BLLInstance.CreateOD_ZZ_FLZL3().GetModelList("BXH = " + bsy.BXH);
            // At most 6 rows are filled on this sheet.
            for (int p = 0; p < BXHList.Count && p < 6; p++)
            {
                // Example: a record with LC 2 fills row 8, columns 1 to 6. Records beyond the
                // sixth are not read.
                if (!sv.Cells[BXHList[p].LC + 6, 1].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 6, 1].Text = BXHList[p].MSXSE.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 6, 2].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 6, 2].Text = BXHList[p].QCYE.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 6, 3].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 6, 3].Text = BXHList[p].BQFSE.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 6, 4].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 6, 4].Text = BXHList[p].BQYKCJE.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 6, 5].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 6, 5].Text = BXHList[p].BQSJKCJE.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 6, 6].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 6, 6].Text = BXHList[p].QMYE.ToString();

                }
            }
        }
        /// <summary>
        /// 附列资料（四）
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SB_FLZL4(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {
            #region 基础信息
            sv.Cells[2, 0].Text = FormatSQ(SSSQ);
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", comp.NSRMC);
            #endregion 基础信息
            IList<OD_ZZ_FLZL4> BXHList = BLLInstance.CreateOD_ZZ_FLZL4().GetModelList("BXH = " + bsy.BXH);
            // At most 6 rows are filled on this sheet.
            for (int p = 0; p < BXHList.Count && p < 6; p++)
            {
                // The offset here is 5, one less than schedule three, and filling starts at column
                // 2. Example: LC 1 fills row 6.
                if (!sv.Cells[BXHList[p].LC + 5, 2].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 5, 2].Text = BXHList[p].QCYE.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 5, 3].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 5, 3].Text = BXHList[p].BQFSE.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 5, 4].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 5, 4].Text = BXHList[p].BQYDJSE.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 5, 5].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 5, 5].Text = BXHList[p].BQSJDJSE.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 5, 6].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 5, 6].Text = BXHList[p].QMYE.ToString();

                }
            }
        }
        /// <summary>
        /// 代扣代缴税收缴款凭证抵扣清单
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SB_FLZL5(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {
            #region 基础信息
            // The header of this sheet sits one row higher than schedules one to four: period and
            // filing date in row 1, taxpayer name in row 2.
            sv.Cells[1, 0].Text = FormatSQ(SSSQ);
            sv.Cells[1, 3].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", comp.NSRMC);
            #endregion 基础信息
            IList<OD_ZZ_FLZL5> BXHList = BLLInstance.CreateOD_ZZ_FLZL5().GetModelList("BXH = " + bsy.BXH);
            for (int p = 0; p < BXHList.Count; p++)
            {
                // The template has one data row. One extra row is added for each record after the
                // first, so row LC + 3 exists for every record.
                if (p >= 1 && p < BXHList.Count)
                {
                    // Adds the row to the 110 sheet wherever it is, but the total formula is only
                    // reset if that sheet is active.
                    tsbAddLine_5();
                }
                // The row added just above had its text cleared by the helper, so the "-" check
                // passes and the record's text is written into it.
                if (!sv.Cells[BXHList[p].LC + 3, 0].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 3, 0].Text = BXHList[p].KJRNSRSBH.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 3, 1].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 3, 1].Text = BXHList[p].KJRMC.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 3, 2].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 3, 2].Text = BXHList[p].ZSJGMC.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 3, 3].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 3, 3].Text = BXHList[p].DKDJXM.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 3, 4].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 3, 4].Text = BXHList[p].DKDJPZBH.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 3, 5].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 3, 5].Text = BXHList[p].SE.ToString();

                }

                //处理SUM为0的情况
                fpSpread1.StopCellEditing();
            }
        }
        /// <summary>
        /// 服务扣除项目发票清单
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SB_FLZL6(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {
            #region 基础信息
            sv.Cells[1, 0].Text = FormatSQ(SSSQ);
            sv.Cells[1, 4].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", comp.NSRMC);
            #endregion 基础信息
            IList<OD_ZZ_FLZL6> BXHList = BLLInstance.CreateOD_ZZ_FLZL6().GetModelList("BXH = " + bsy.BXH);
            for (int p = 0; p < BXHList.Count; p++)
            {
                // Same growth rule as schedule 5, applied to sheet 124.
                if (p >= 1 && p < BXHList.Count)
                {
                    // The row is inserted before this record's fields are written, so row LC + 3
                    // exists by the time the record reaches it. Sheet 124 has no row heights set
                    // by its helper.
                    tsbAddLine_6();
                }
                if (!sv.Cells[BXHList[p].LC + 3, 0].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 3, 0].Text = BXHList[p].KPFNSRSBH.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 3, 1].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 3, 1].Text = BXHList[p].KPFDWMC.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 3, 2].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 3, 2].Text = BXHList[p].PZZLMC.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 3, 3].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 3, 3].Text = BXHList[p].FPDM.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 3, 4].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 3, 4].Text = BXHList[p].FPHM.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 3, 5].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 3, 5].Text = BXHList[p].FWXMMC.ToString();

                }
                if (!sv.Cells[BXHList[p].LC + 3, 6].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 3, 6].Text = BXHList[p].JE.ToString();

                }



                //处理SUM为0的情况
                fpSpread1.StopCellEditing();
            }
        }
        /// <summary>
        /// 固定资产进项税额抵扣情况表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SB_GDZCB(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {
            #region 基础信息

            // This sheet prints comp.NSRSBH and the filing date but no period, so SSSQ is not read
            // here.
            sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", comp.NSRSBH);
            sv.Cells[1, 1].Text = string.Format("纳税人名称：{0}", comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            #endregion 基础信息

            IList<OD_ZZ_GDZCB> BXHList = BLLInstance.CreateOD_ZZ_GDZCB().GetModelList("BXH = " + bsy.BXH);
            for (int p = 0; p < BXHList.Count; p++)
            {
                // At most 4 records (indices 0-3) are filled.
                if (p > 3)
                {
                    break;
                }
                // Example: a record with LC 1 fills row 4, with JXSE in column 1 and JXSELJ in
                // column 2.
                if (!sv.Cells[BXHList[p].LC + 3, 1].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 3, 1].Text = BXHList[p].JXSE.ToString();
                }
                if (!sv.Cells[BXHList[p].LC+3, 2].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 3, 2].Text = BXHList[p].JXSELJ.ToString();
                }
               
            }
        }
        /// <summary>
        /// 损益表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SB_SYB(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {
            #region 基础信息

            sv.Cells[1, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            sv.Cells[2, 0].Text = string.Format("编制单位：{0}", comp.NSRMC);
            #endregion 基础信息

            IList<OD_ZZ_SYB> BXHList = BLLInstance.CreateOD_ZZ_SYB().GetModelList("BXH = " + bsy.BXH);
            for (int p = 0; p < BXHList.Count; p++)
            {
                // At most 18 records (indices 0-17) are filled.
                if (p > 17)
                {
                    break;
                }
                // Example: a record with LC 1 fills row 5, with BYS in column 2 and BNLJ in column
                // 3.
                if (!sv.Cells[BXHList[p].LC + 4, 2].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 4, 2].Text = BXHList[p].BYS.ToString();
                }
                if (!sv.Cells[BXHList[p].LC + 4, 3].Text.Contains("-"))
                {
                    sv.Cells[BXHList[p].LC + 4, 3].Text = BXHList[p].BNLJ.ToString();
                }
            }
        }
        /// <summary>
        /// 资产负债表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SB_ZCFZB(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {
            #region 基础信息

            sv.Cells[1, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            sv.Cells[2, 0].Text = string.Format("编制单位：{0}", comp.NSRMC);
            #endregion 基础信息

            // Records are looked up by LC for each printed row number, so the order in which the
            // list arrives does not matter on this sheet.
            IList<OD_ZZ_ZCFZB> BXHList = BLLInstance.CreateOD_ZZ_ZCFZB().GetModelList("BXH = " + bsy.BXH);
            //加载6-41行的数据
            for (int p = 6; p <= 41; p++)
            {
                // This sheet is matched by the row number printed in the template, not by offset.
                // Columns 2 and 7 hold the row numbers for the left and right halves, and a value
                // of 0 or less means the row holds no data.
                int intLC = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetInt32FromCellText(sv.Cells[p, 2].Text);
                if (intLC > 0)
                {
                    // If several records share an LC, FirstOrDefault takes the first one, and a
                    // printed row number with no record leaves that half of the row as the
                    // template has it.
                    OD_ZZ_ZCFZB temp = BXHList.FirstOrDefault(r => r.LC == intLC);
                    if (temp != null)
                    {
                        sv.Cells[p, 3].Text = temp.NCS.ToString();
                        sv.Cells[p, 4].Text = temp.QMS.ToString();
                    }
                }

                // Example: if column 7 of row 10 reads 35, the record with LC 35 fills columns 8
                // and 9 of row 10. The left half of the same row is handled independently from
                // column 2.
                intLC = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_DataConvert.GetInt32FromCellText(sv.Cells[p, 7].Text);
                if (intLC > 0)
                {
                    OD_ZZ_ZCFZB temp = BXHList.FirstOrDefault(r => r.LC == intLC);
                    if (temp != null)
                    {
                        sv.Cells[p, 8].Text = temp.NCS.ToString();
                        sv.Cells[p, 9].Text = temp.QMS.ToString();
                    }
                }
            }

        }
        /// <summary>
        /// 成品油购销存明细
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SB_CPYGXCMX(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {
            // The period is always formatted as a month, and the sheet has no separate filing-date
            // cell.
            sv.Cells[1, 0].Text = FormatSQ(SSSQ);
            sv.Cells[2, 0].Text = string.Format("单位名称（印章）：{0}", comp.NSRMC);

            IList<OD_ZZ_CPYGXCMX> list = BLLInstance.CreateOD_ZZ_CPYGXCMX().GetModelList("BXH = " + bsy.BXH);
            for (int i = 0; i < list.Count; i++)
            {

                // Rows are filled by position (i + 8), not by LC, so the added row count must
                // equal the record count.
                if (i >= 1 && i < list.Count)
                {
                    tsbAddLine_8();
                }
                // Columns 4, 8 and 14 are not written here, which are among the columns
                // tsbAddLine_8 leaves uncleared, and no "-" check is made on this sheet.
                sv.Cells[i + 8, 0].Text = list[i].YPXHMC;
                sv.Cells[i + 8, 1].Text = list[i].QCKCZGSL.ToString();
                sv.Cells[i + 8, 2].Text = list[i].QCKCDCSL.ToString();
                sv.Cells[i + 8, 3].Text = list[i].QCKCZGJE.ToString();
                sv.Cells[i + 8, 5].Text = list[i].BQRKZGSL.ToString();
                sv.Cells[i + 8, 6].Text = list[i].BQRKDCSL.ToString();
                sv.Cells[i + 8, 7].Text = list[i].BQRKZGJE.ToString();
                sv.Cells[i + 8, 9].Text = list[i].BQCKYSSL.ToString();
                sv.Cells[i + 8, 10].Text = list[i].BQCKYSJE.ToString();
                sv.Cells[i + 8, 11].Text = list[i].BQCKFYSZYSL.ToString();
                sv.Cells[i + 8, 12].Text = list[i].BQCKFYSDCSL.ToString();
                sv.Cells[i + 8, 13].Text = list[i].BQCKFYSZYJE.ToString();
                sv.Cells[i + 8, 15].Text = list[i].QMKCZGSL.ToString();
                sv.Cells[i + 8, 16].Text = list[i].QMKCDCSL.ToString();
                sv.Cells[i + 8, 17].Text = list[i].QMKCZGJE.ToString();
                fpSpread1.StopCellEditing();
            }
        }
        /// <summary>
        /// 运输发票
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SB_YSFP(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {
            sv.Cells[1, 0].Text = FormatSQ(SSSQ);
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", comp.NSRSBH);
            sv.Cells[2, 7].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", comp.NSRMC);

            IList<OD_ZZ_YSFP> list = BLLInstance.CreateOD_ZZ_YSFP().GetModelList("BXH = " + bsy.BXH);
            for (int i = 0; i < list.Count; i++)
            {
                if (i >= 1 && i < list.Count)
                {
                    // tsbAddLine_9 inserts and renumbers a row for each record after the first, so
                    // the row at LC + 4 exists before the fields are written.
                    tsbAddLine_9();
                }
                // Example: a record with LC 1 fills row 5. Column 0 is not written by the loader;
                // it holds the sequence number maintained by tsbAddLine_9.
                if (!sv.Cells[list[i].LC + 4, 1].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 1].Text = list[i].Fpzl.ToString();

                }
                if (!sv.Cells[list[i].LC + 4, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 2].Text = list[i].Fpdm.ToString();

                }

                if (!sv.Cells[list[i].LC + 4, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 3].Text = list[i].Fphm.ToString();

                }
                if (!sv.Cells[list[i].LC + 4, 4].Text.Contains("-"))
                {
                    // 1900-01-01 is treated as "no date" and the cell is left blank.
                    if (list[i].Kprq != null && list[i].Kprq != DateTime.Parse("1900-01-01"))
                    {
                        // The date text follows the current culture's default date and time
                        // format, unlike the yyyy年MM月dd日 format used for filing dates elsewhere.
                        sv.Cells[list[i].LC + 4, 4].Text = list[i].Kprq.ToString();

                    }
                }

                if (!sv.Cells[list[i].LC + 4, 5].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 5].Text = list[i].Mc.ToString();

                }
                if (!sv.Cells[list[i].LC + 4, 6].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 6].Text = list[i].Sbh.ToString();

                }

                if (!sv.Cells[list[i].LC + 4, 7].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 7].Text = list[i].Swjmc.ToString();

                }
                if (!sv.Cells[list[i].LC + 4, 8].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 8].Text = list[i].Swjdm.ToString();

                }
                if (!sv.Cells[list[i].LC + 4, 9].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 9].Text = list[i].Kpje.ToString();

                }
                if (!sv.Cells[list[i].LC + 4, 10].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 10].Text = list[i].Yfje.ToString();

                }
                if (!sv.Cells[list[i].LC + 4, 11].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 11].Text = list[i].Jxse.ToString();
                }


                fpSpread1.StopCellEditing();
            }

        }
        #endregion 一般纳税人加载数据

        /// <summary>
        /// Adds one detail row to sheet 110 above its last two rows by copying the row above. The
        /// new row's text is then cleared so that only the formatting is inherited.
        /// </summary>
        void tsbAddLine_5()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 110)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    // RowCount is read again after AddRows, so the copy and clear indices are
                    // measured on the grown sheet. Example: with RowCount 7, the row goes in at
                    // index 5, the count becomes 8, and the copy reads row 6 into row 5.
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    // Detail rows from row 4 up to the new row are set to height 20.
                    for (int j = 4; j <= sv.RowCount - 2; j++)
                    {
                        sv.Rows[j].Height = 20;
                    }
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        // The clear targets index RowCount - 2 of the grown sheet, which is row 6
                        // in the example above, across every column.
                        sv.Cells[sv.RowCount - 2, j].Text = "";
                    }
                    break;
                }

            }



            if ((int)fpSpread1.ActiveSheet.Tag == 110)
            {
                int intCount = fpSpread1.ActiveSheet.RowCount;
                // The total cell in column F is rewritten. With at most 6 rows it points at F5
                // only; otherwise it sums F5 down to A1 row RowCount-1, which is zero-based row
                // RowCount-2, the last detail row. Example: RowCount 8 gives SUM(F5:F7).
                if (intCount <= 6)
                {
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        // With RowCount 6 or less the total is simply F5, which is zero-based row
                        // 4, the single detail row of the template.
                        if (j == 5)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = "F5";
                    }
                }
                else
                {
                    //设置SUM
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 5)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = "SUM(F5:F" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                    }
                }
            }
        }
        /// <summary>
        /// Same as tsbAddLine_5 for sheet 124, with the total in column G.
        /// </summary>
        void tsbAddLine_6()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 124)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    // The insertion and copy points match tsbAddLine_5, but this helper sets no
                    // row heights, so new rows on sheet 124 keep the copied height.
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 2, j].Text = "";
                    }
                    break;
                }
            }



            if ((int)fpSpread1.ActiveSheet.Tag == 124)
            {
                int intCount = fpSpread1.ActiveSheet.RowCount;
                // Example: RowCount 9 gives SUM(G5:G8), which covers zero-based rows 4 to 7.
                if (intCount <= 6)
                {
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 6)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = "G5";
                    }
                }
                else
                {
                    //设置SUM
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 6)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = "SUM(G5:G" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                    }
                }
            }
        }
        /// <summary>
        /// Sheet 108 keeps three rows below the details, so the new row goes in at RowCount-3.
        /// Columns 4, 8, 14 and 18 keep their copied content, while every other cell is cleared.
        /// </summary>
        void tsbAddLine_8()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 108)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    // Example: with RowCount 12, the row goes in at 9, the count becomes 13, the
                    // copy reads row 10 into row 9, and the clear below works on row 10.
                    sv.AddRows(sv.RowCount - 3, 1);
                    sv.CopyRange(sv.RowCount - 3, 0, sv.RowCount - 4, 0, 1, sv.ColumnCount, false);
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        switch (j)
                        {
                            case 4:
                            case 8:
                            case 14:
                            case 18:
                                break;
                            default: sv.Cells[sv.RowCount - 3, j].Text = "";
                                break;
                        }

                    }
                    break;
                }

            }



            if ((int)fpSpread1.ActiveSheet.Tag == 108)
            {
                int intCount = fpSpread1.ActiveSheet.RowCount;
                // The total row is RowCount-2. With at most 11 rows each total points at row 9
                // only; otherwise it sums from row 9 down to A1 row RowCount-2, e.g. RowCount 13
                // gives SUM(D9:D11).
                if (intCount <= 11)
                {
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        // Letters D, H, K, N and R are zero-based columns 3, 7, 10, 13 and 17,
                        // which are the amount columns the loader fills with QCKCZGJE, BQRKZGJE,
                        // BQCKYSJE, BQCKFYSZYJE and QMKCZGJE.
                        if (j == 3)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, j].Formula = "D9";
                        else if (j == 7)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, j].Formula = "H9";
                        else if (j == 10)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, j].Formula = "K9";
                        else if (j == 13)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, j].Formula = "N9";
                        else if (j == 17)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, j].Formula = "R9";

                    }
                }
                else
                {
                    //设置SUM
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 3)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, j].Formula = "SUM(D9:D" + (fpSpread1.ActiveSheet.RowCount - 2).ToString() + ")";
                        else if (j == 7)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, j].Formula = "SUM(H9:H" + (fpSpread1.ActiveSheet.RowCount - 2).ToString() + ")";
                        else if (j == 10)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, j].Formula = "SUM(K9:K" + (fpSpread1.ActiveSheet.RowCount - 2).ToString() + ")";
                        else if (j == 13)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, j].Formula = "SUM(N9:N" + (fpSpread1.ActiveSheet.RowCount - 2).ToString() + ")";
                        else if (j == 17)
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, j].Formula = "SUM(R9:R" + (fpSpread1.ActiveSheet.RowCount - 2).ToString() + ")";

                    }

                }
            }
        }

        /// <summary>
        /// Unlike the other helpers this one does not stop at the first match. It renumbers column
        /// 0 of the new row and of the row above it as RowCount-6 and RowCount-7.
        /// </summary>
        void tsbAddLine_9()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 109)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    // This helper has no break, so every sheet tagged 109 grows by one row.
                    // Example: with RowCount 8, the insert is at 6, the count becomes 9, and row 7
                    // is copied into row 6.
                    sv.AddRows(sv.RowCount - 2, 1);
                    sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);

                    // With RowCount 9 after the insert, column 0 of rows 7 and 6 becomes 3 and 2,
                    // so the visible numbering follows the row position.
                    sv.Cells[sv.RowCount - 2, 0].Text = (sv.RowCount - 6).ToString();
                    sv.Cells[sv.RowCount - 3, 0].Text = (sv.RowCount - 7).ToString();
                    // Rows from row 5 up to the new row are set to height 20.
                    for (int j = 5; j <= sv.RowCount - 2; j++)
                    {
                        sv.Rows[j].Height = 20;
                    }
                    // The clear starts at column 1, so the sequence number written just above
                    // stays in column 0.
                    for (int j = 1; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 2, j].Text = "";
                    }
                }

            }



            if ((int)fpSpread1.ActiveSheet.Tag == 109)
            {

                int intCount = fpSpread1.ActiveSheet.RowCount;
                // For columns J, K and L the formula is cleared and the range text is stored in
                // the cell's Note. With at most 7 rows the range is row 6 only; otherwise it runs
                // from row 6 to A1 row RowCount-1.
                if (intCount <= 7)
                {
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 9)
                        {
                            // With Formula cleared, the total cell no longer holds a live formula,
                            // and the range text survives only as the cell's Note.
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = "";
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Note = "J6";
                        }

                        else if (j == 10)
                        {
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = "";
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Note = "K6";
                        }
                        else if (j == 11)
                        {
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = "";
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Note = "L6";
                        }

                    }
                }
                else
                {
                    //设置SUM
                    for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                    {
                        if (j == 9)
                        {
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = "";
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Note = "SUM(J6:J" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                        }

                        else if (j == 10)
                        {
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = "";
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Note = "SUM(K6:K" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                        }
                        else if (j == 11)
                        {
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Formula = "";
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, j].Note = "SUM(L6:L" + (fpSpread1.ActiveSheet.RowCount - 1).ToString() + ")";
                        }

                    }
                }
            }
        }
        #region 小规模纳税人
        /// <summary>
        /// 小规模纳税人申报
        /// </summary>
        /// <param name="sv"></param>
        private void Load_ZZ_SBZB(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {
            #region 基础信息
            string strSQ = "";
            // ZZ_XGMLX 20 files monthly and 30 files quarterly. Any other value leaves the period
            // cell blank.
            if (comp.ZZ_XGMLX == 20)//20 月
            {
                strSQ = FormatSQ(SSSQ);
            }
            if (comp.ZZ_XGMLX == 30)//30  季
            {
                strSQ = FormatSQSeason(SSSQ);
            }
            // On this sheet the identifier is in row 1, the name in row 2, and the period and
            // filing date in row 3.
            sv.Cells[3, 0].Text = strSQ;
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", comp.NSRMC);
            sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", comp.NSRSBH);
            sv.Cells[3, 5].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));

            #endregion 基础信息

            // Data row LC sits at sheet row LC + 5 on this sheet.
            IList<OD_ZZ_XGM_ZB> BXHList = BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList("BXH=" + bsy.BXH);

            // Example: a record with LC 1 fills row 6, columns 4 to 7. The condition text has no
            // spaces around "=", unlike the VAT loaders, but selects by BXH the same way.
            for (int i = 0; i < BXHList.Count; i++)
            {
                if (!sv.Cells[BXHList[i].LC + 5, 4].Text.Contains("-"))
                {
                    sv.Cells[BXHList[i].LC + 5, 4].Text = BXHList[i].BQYSHW.ToString();
                }
                if (!sv.Cells[BXHList[i].LC + 5, 5].Text.Contains("-"))
                {
                    sv.Cells[BXHList[i].LC + 5, 5].Text = BXHList[i].BQYSFW.ToString();
                }
                if (!sv.Cells[BXHList[i].LC + 5, 6].Text.Contains("-"))
                {
                    sv.Cells[BXHList[i].LC + 5, 6].Text = BXHList[i].LJYSHW.ToString();
                }
                if (!sv.Cells[BXHList[i].LC + 5, 7].Text.Contains("-"))
                {
                    sv.Cells[BXHList[i].LC + 5, 7].Text = BXHList[i].LJYSFW.ToString();
                }
            }
        }
        /// <summary>
        /// 小规模纳税人附表一
        /// </summary>
        /// <param name="sv"></param>
        private void Load_ZZ_FB01(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {
            #region 基础信息
            string strSQ = "";
            if (comp.ZZ_XGMLX == 20)//20 月
            {
                strSQ = FormatSQ(SSSQ);
            }
            if (comp.ZZ_XGMLX == 30)//30  季
            {
                strSQ = FormatSQSeason(SSSQ);
            }
            sv.Cells[1, 0].Text = strSQ;
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", comp.NSRMC);
            sv.Cells[1, 2].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));

            #endregion 基础信息
            IList<OD_ZZ_XGM_FB01> BXHList = BLLInstance.CreateOD_ZZ_XGM_FB01().GetModelList("BXH=" + bsy.BXH);

            for (int i = 0; i < BXHList.Count; i++)
            {
                // Example: a record with LC 1 fills rows 6 and 10, with four values in each. Both
                // bands use columns 0 to 3.
                if (!sv.Cells[BXHList[i].LC + 5, 0].Text.Contains("-"))
                {
                    sv.Cells[BXHList[i].LC + 5, 0].Text = BXHList[i].QCYE.ToString();
                }
                if (!sv.Cells[BXHList[i].LC + 5, 1].Text.Contains("-"))
                {
                    sv.Cells[BXHList[i].LC + 5, 1].Text = BXHList[i].BQFSE.ToString();
                }
                if (!sv.Cells[BXHList[i].LC + 5, 2].Text.Contains("-"))
                {
                    sv.Cells[BXHList[i].LC + 5, 2].Text = BXHList[i].BQKCE1.ToString();
                }
                if (!sv.Cells[BXHList[i].LC + 5, 3].Text.Contains("-"))
                {
                    sv.Cells[BXHList[i].LC + 5, 3].Text = BXHList[i].QMYE.ToString();
                }
                // Each record fills two bands of this sheet: rows LC+5 and LC+9.
                if (!sv.Cells[BXHList[i].LC + 9, 0].Text.Contains("-"))
                {
                    sv.Cells[BXHList[i].LC + 9, 0].Text = BXHList[i].QBSR.ToString();
                }
                if (!sv.Cells[BXHList[i].LC + 9, 1].Text.Contains("-"))
                {
                    sv.Cells[BXHList[i].LC + 9, 1].Text = BXHList[i].BQKCE2.ToString();
                }
                if (!sv.Cells[BXHList[i].LC + 9, 2].Text.Contains("-"))
                {
                    sv.Cells[BXHList[i].LC + 9, 2].Text = BXHList[i].HSXSE.ToString();
                }
                if (!sv.Cells[BXHList[i].LC + 9, 3].Text.Contains("-"))
                {
                    sv.Cells[BXHList[i].LC + 9, 3].Text = BXHList[i].BHSXSE.ToString();
                }

            }
        }
        /// <summary>
        /// 小规模纳税人附表二
        /// </summary>
        /// <param name="sv"></param>
        private void Load_ZZ_FB02(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {
            #region 基础信息
            string strSQ = "";
            if (comp.ZZ_XGMLX == 20)//20 月
            {
                strSQ = FormatSQ(SSSQ);
            }
            if (comp.ZZ_XGMLX == 30)//30  季
            {
                strSQ = FormatSQSeason(SSSQ);
            }
            sv.Cells[2, 0].Text = strSQ;


            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", comp.NSRMC);
            #endregion 基础信息
            IList<OD_ZZ_XGM_FB02> BXHList = BLLInstance.CreateOD_ZZ_XGM_FB02().GetModelList("BXH=" + bsy.BXH);

            for (int i = 0; i < BXHList.Count; i++)
            {
                // Example: a record with LC 1 fills row 6, columns 2 to 6. This sheet prints no
                // filing date.
                if (!sv.Cells[BXHList[i].LC + 5, 2].Text.Contains("-"))
                {
                    sv.Cells[BXHList[i].LC + 5, 2].Text = BXHList[i].QCYE.ToString();

                }
                if (!sv.Cells[BXHList[i].LC + 5, 3].Text.Contains("-"))
                {
                    sv.Cells[BXHList[i].LC + 5, 3].Text = BXHList[i].BQFSE.ToString();
                }
                if (!sv.Cells[BXHList[i].LC + 5, 4].Text.Contains("-"))
                {
                    sv.Cells[BXHList[i].LC + 5, 4].Text = BXHList[i].YDJSE.ToString();
                }
                if (!sv.Cells[BXHList[i].LC + 5, 5].Text.Contains("-"))
                {
                    sv.Cells[BXHList[i].LC + 5, 5].Text = BXHList[i].SJDJSE.ToString();
                }
                if (!sv.Cells[BXHList[i].LC + 5, 6].Text.Contains("-"))
                {
                    sv.Cells[BXHList[i].LC + 5, 6].Text = BXHList[i].QMYE.ToString();
                }
            }

            //处理SUM为0的情况
            fpSpread1.StopCellEditing();

        }
        #endregion 小规模纳税人

        #region 加载企业所得税
        /// <summary>
        /// 加载企业所得税预缴申报表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SDS_SBBA(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {

            sv.Cells[2, 0].Text = strSQ;
            sv.Cells[4, 0].Text = string.Format("纳税人名称：{0}", comp.NSRMC);
            sv.Cells[3, 0].Text = string.Format("纳税人识别号：{0}", comp.NSRSBH);

            // Example: the record at index 1 with LC 2 fills row 7, with BQJE in column 3 and LJJE
            // in column 4.
            IList<OD_SD_YJ_ZB_CZZS> list = BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH = " + bsy.BXH);
            for (int i = 0; i < list.Count; i++)
            {
                // Records 0, 19, 26 and 28 are skipped, so they keep the template text. This
                // relies on the records arriving in template order.
                if (i == 0 || i == 19 || i == 26 || i == 28)
                {
                    continue;
                }

                if (!sv.Cells[list[i].LC + 5, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 3].Text = list[i].BQJE.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 4].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 4].Text = list[i].LJJE.ToString();
                }
            }
        }

        /// <summary>
        /// 加载企业所得税扣缴报告表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SDS_KJBG(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            sv.Cells[1, 0].Text = strSQ;
            sv.Cells[3, 0].Text = string.Format("扣缴义务人名称：{0}", comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("扣缴义务人识别号：{0}", comp.NSRSBH);


            // All rows are added before any value is written, unlike the VAT schedules, which add
            // one row per record inside the fill loop.
            IList<OD_SD_KJBGB_CZZS> list = BLLInstance.CreateOD_SD_KJBGB_CZZS().GetModelList("BXH = " + bsy.BXH);
            // The template has one data row; list.Count - 1 rows are added so that every record
            // has a row.
            if (list.Count > 1)
            {
                for (int i = 0; i < list.Count - 1; i++)
                {
                    // Example: 4 records add 3 rows, so the template row plus the added rows give
                    // one row per record.
                    AddLine02();
                }
            }
            for (int i = 0; i < list.Count; i++)
            {

                // This sheet uses "_" instead of "-" to mark cells that must keep their template
                // text.
                if (!sv.Cells[list[i].LC + 6, 0].Text.Contains("_"))
                {
                    // Example: a record with LC 1 fills row 7. The text fields are assigned as
                    // they are, without ToString.
                    sv.Cells[list[i].LC + 6, 0].Text = list[i].NSRSBH;
                }
                if (!sv.Cells[list[i].LC + 6, 1].Text.Contains("_"))
                {
                    sv.Cells[list[i].LC + 6, 1].Text = list[i].NSRMC;
                }
                if (!sv.Cells[list[i].LC + 6, 2].Text.Contains("_"))
                {
                    sv.Cells[list[i].LC + 6, 2].Text = list[i].GJMC;
                }
                if (!sv.Cells[list[i].LC + 6, 3].Text.Contains("_"))
                {
                    sv.Cells[list[i].LC + 6, 3].Text = list[i].SDXMMC;
                }

                if (!sv.Cells[list[i].LC + 6, 4].Text.Contains("_"))
                {
                    sv.Cells[list[i].LC + 6, 4].Text = list[i].HTH;
                }
                if (!sv.Cells[list[i].LC + 6, 5].Text.Contains("_"))
                {
                    sv.Cells[list[i].LC + 6, 5].Text = list[i].HTMC;
                }
                if (!sv.Cells[list[i].LC + 6, 6].Text.Contains("_"))
                {
                    sv.Cells[list[i].LC + 6, 6].Text = list[i].QDRQ;
                }
                if (!sv.Cells[list[i].LC + 6, 7].Text.Contains("_"))
                {
                    sv.Cells[list[i].LC + 6, 7].Text = list[i].RMBJE.ToString();
                }
                if (!sv.Cells[list[i].LC + 6, 8].Text.Contains("_"))
                {
                    sv.Cells[list[i].LC + 6, 8].Text = list[i].WBMC;
                }
                if (!sv.Cells[list[i].LC + 6, 9].Text.Contains("_"))
                {
                    sv.Cells[list[i].LC + 6, 9].Text = list[i].WBJE.ToString();
                }
                if (!sv.Cells[list[i].LC + 6, 10].Text.Contains("_"))
                {
                    sv.Cells[list[i].LC + 6, 10].Text = list[i].HL.ToString();
                }
                if (!sv.Cells[list[i].LC + 6, 11].Text.Contains("_"))
                {
                    sv.Cells[list[i].LC + 6, 11].Text = list[i].ZRMB.ToString();
                }
                if (!sv.Cells[list[i].LC + 6, 12].Text.Contains("_"))
                {
                    sv.Cells[list[i].LC + 6, 12].Text = list[i].RMBHJ.ToString();
                }
                if (!sv.Cells[list[i].LC + 6, 13].Text.Contains("_"))
                {
                    sv.Cells[list[i].LC + 6, 13].Text = list[i].KCE.ToString();
                }
                if (!sv.Cells[list[i].LC + 6, 14].Text.Contains("_"))
                {
                    sv.Cells[list[i].LC + 6, 14].Text = list[i].YNSSDE.ToString();
                }
                if (!sv.Cells[list[i].LC + 6, 15].Text.Contains("_"))
                {
                    sv.Cells[list[i].LC + 6, 15].Text = list[i].SL.ToString();
                }
                if (!sv.Cells[list[i].LC + 6, 16].Text.Contains("_"))
                {
                    sv.Cells[list[i].LC + 6, 16].Text = list[i].KJSDE.ToString();
                }

                fpSpread1.StopCellEditing();
            }
        }

        /// <summary>
        /// 加载企业所得税分支机构分配表
        /// </summary>
        private void Load_SDS_FZJG_JGFP(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {

            sv.Cells[1, 0].Text = strSQ;

            IList<OD_SD_FZJG_YJ_FPB> list = BLLInstance.CreateOD_SD_FZJG_YJ_FPB().GetModelList("BXH = " + bsy.BXH);
            // Rows are added for all records but two. The last record is the head-office summary
            // and fills the header cells; the others fill rows from row 7.
            int row1Count = list.Count - 2;
            // Example: 5 records add 3 rows. Records 0 to 3 fill rows 7 to 10, and the summary
            // record's amounts fill row 11. With 2 records or fewer, row1Count is 0 or negative
            // and no row is added.
            for (int n = 0; n < row1Count; n++)
            {
                AddLineFPB();
            }


            for (int i = 0; i < list.Count; i++)
            {

                // The summary record fills only the amount columns of its row and has no taxpayer
                // id or name.
                if (i != list.Count - 1)
                {
                    sv.Cells[i + 7, 1].Text = list[i].NSRSBH.ToString();
                    sv.Cells[i + 7, 2].Text = list[i].FZJGMC.ToString();
                }

                sv.Cells[i + 7, 4].Text = list[i].SRZE.ToString();
                sv.Cells[i + 7, 6].Text = list[i].GZZE.ToString();
                sv.Cells[i + 7, 8].Text = list[i].ZCZE.ToString();
                sv.Cells[i + 7, 10].Text = list[i].FPBL.ToString();
                sv.Cells[i + 7, 11].Text = list[i].FPSE.ToString();

            }

           
            // The summary cells read the last record. An empty list therefore fails here, after
            // the loop above has done nothing.
            sv.Cells[4, 0].Text = list[list.Count - 1].ZJGNSRSBH.ToString();
            // The head-office name goes to row 2, while its identifier and the four summary
            // amounts go to row 4.
            sv.Cells[2, 1].Text = list[list.Count - 1].ZJGNSRMC.ToString();
            sv.Cells[4, 2].Text = list[list.Count - 1].YNSSDE.ToString();
            sv.Cells[4, 4].Text = list[list.Count - 1].ZJGFTSDSE.ToString();
            sv.Cells[4, 8].Text = list[list.Count - 1].ZJGCZJZFPSDSE.ToString();
            sv.Cells[4, 10].Text = list[list.Count - 1].FZJGFTSDSE.ToString();
        }

        /// <summary>
        /// 加载企业所得税总机构分配表
        /// </summary>
        private void Load_SDS_ZJG_JGFP(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {

            // The layout and steps match the branch allocation table: same row growth, same detail
            // columns, same summary cells. Only the record type read from the BLL differs.
            sv.Cells[1, 0].Text = strSQ;

            IList<OD_SD_ZJG_YJ_FPB> list = BLLInstance.CreateOD_SD_ZJG_YJ_FPB().GetModelList("BXH = " + bsy.BXH);
            // AddLineFPB grows the first sheet tagged 513 or 511 in sheet order, so these rows
            // land on sv only when sv is that first sheet.
            int row1Count = list.Count - 2;
            for (int n = 0; n < row1Count; n++)
            {
                AddLineFPB();
            }


            for (int i = 0; i < list.Count; i++)
            {

                if (i != list.Count - 1)
                {
                    sv.Cells[i + 7, 1].Text = list[i].NSRSBH.ToString();
                    sv.Cells[i + 7, 2].Text = list[i].FZJGMC.ToString();
                }

                sv.Cells[i + 7, 4].Text = list[i].SRZE.ToString();
                sv.Cells[i + 7, 6].Text = list[i].GZZE.ToString();
                sv.Cells[i + 7, 8].Text = list[i].ZCZE.ToString();
                sv.Cells[i + 7, 10].Text = list[i].FPBL.ToString();
                sv.Cells[i + 7, 11].Text = list[i].FPSE.ToString();

            }


            sv.Cells[4, 0].Text = list[list.Count - 1].ZJGNSRSBH.ToString();
            sv.Cells[2, 1].Text = list[list.Count - 1].ZJGNSRMC.ToString();
            sv.Cells[4, 2].Text = list[list.Count - 1].YNSSDE.ToString();
            sv.Cells[4, 4].Text = list[list.Count - 1].ZJGFTSDSE.ToString();
            sv.Cells[4, 8].Text = list[list.Count - 1].ZJGCZJZFPSDSE.ToString();
            sv.Cells[4, 10].Text = list[list.Count - 1].FZJGFTSDSE.ToString();
        }

        /// <summary>
        /// Sheet 512 keeps six rows below the details, so the new row goes in at RowCount-6,
        /// formatted like the row above and with its text cleared.
        /// </summary>
        void AddLine02()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 512)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    // Example: with RowCount 12, the insert is at 6, the count becomes 13, row 7
                    // is copied into row 6, and the clear below empties row 7.
                    sv.AddRows(sv.RowCount - 6, 1);
                    sv.CopyRange(sv.RowCount - 6, 0, sv.RowCount - 7, 0, 1, sv.ColumnCount, false);

                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 6, j].Text = "";
                    }
                    break;
                }

            }
        }
        /// <summary>
        /// Same as AddLine02 but for sheet 511, copying only from column 1 on.
        /// </summary>
        void AddLine03()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 511)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 6, 1);
                    // The copy starts at column 1 for both the source and the target, so column 0
                    // of the new row keeps whatever AddRows gave it.
                    sv.CopyRange(sv.RowCount - 6, 1, sv.RowCount - 7, 1, 1, sv.ColumnCount, false);

                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 6, j].Text = "";
                    }
                    break;
                }

            }
        }
        /// <summary>
        /// This adds a row to the first sheet tagged 513 or 511, which ever comes first. The
        /// template list holds only one of them at a time only if the caller relies on that.
        /// </summary>
        void AddLineFPB()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 513 || (int)fpSpread1.Sheets[i].Tag == 511)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    // Example: with RowCount 12, the insert is at 8, the count becomes 13, row 7
                    // is copied into row 8, and row 8 is cleared from column 1 on. The totals then
                    // sit on row 9.
                    sv.AddRows(sv.RowCount - 4, 1);
                    // The new row is styled like detail row 7, the first detail row, from column 1
                    // on.
                    sv.CopyRange(7, 1, sv.RowCount - 5, 1, 1, sv.ColumnCount - 1, false);

                    for (int j = 1; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 5, j].Text = "";
                    }
                    //设置SUM

                    int intCount = sv.RowCount;
                    // Totals live on row RowCount-4. With at most 12 rows each total points at row
                    // 8; otherwise it sums from row 8 to A1 row RowCount-4, which is zero-based
                    // RowCount-5, the last detail row. Example: RowCount 13 gives SUM(E8:E9).
                    if (intCount <= 12)
                    {
                        for (int j = 0; j < sv.ColumnCount; j++)
                        {
                            // Letters E, G, I, K and L are zero-based columns 4, 6, 8, 10 and 11,
                            // the columns the allocation loaders fill with SRZE, GZZE, ZCZE, FPBL
                            // and FPSE.
                            if (j == 4)
                                sv.Cells[sv.RowCount - 4, j].Formula = "E8";
                            if (j == 6)
                                sv.Cells[sv.RowCount - 4, j].Formula = "G8";
                            if (j == 8)
                                sv.Cells[sv.RowCount - 4, j].Formula = "I8";
                            if (j == 10)
                                sv.Cells[sv.RowCount - 4, j].Formula = "K8";
                            if (j == 11)
                                sv.Cells[sv.RowCount - 4, j].Formula = "L8";
                        }
                    }
                    else
                    {
                        for (int j = 0; j < sv.ColumnCount; j++)
                        {
                            if (j == 4)
                                sv.Cells[sv.RowCount - 4, j].Formula = "SUM(E8:E" + (sv.RowCount - 4).ToString() + ")";
                            if (j == 6)
                                sv.Cells[sv.RowCount - 4, j].Formula = "SUM(G8:G" + (sv.RowCount - 4).ToString() + ")";
                            if (j == 8)
                                sv.Cells[sv.RowCount - 4, j].Formula = "SUM(I8:I" + (sv.RowCount - 4).ToString() + ")";
                            if (j == 10)
                                sv.Cells[sv.RowCount - 4, j].Formula = "SUM(K8:K" + (sv.RowCount - 4).ToString() + ")";
                            if (j == 11)
                                sv.Cells[sv.RowCount - 4, j].Formula = "SUM(L8:L" + (sv.RowCount - 4).ToString() + ")";
                        }
                    }

                    // The break limits each call to one sheet, even when sheets tagged 511 and 513
                    // both exist.
                    break;
                }

            }
        }

        #endregion

        #region 分类资料
        /// <summary>
        /// 一般企业——附列资料一
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SDS_YBFB1(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {
            // Only the filing date goes into the header. There is no taxpayer or period cell, and
            // comp is not read.
            sv.Cells[2, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));


            IList<OD_SD_FLZL_01YB> list = BLLInstance.CreateOD_SD_FLZL_01YB().GetModelList("BXH = " + bsy.BXH);
            for (int i = 0; i < list.Count; i++)
            {
                if (!sv.Cells[list[i].LC + 3, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 2].Text = list[i].JE.ToString();
                }
            }
        }
        /// <summary>
        /// 一般企业——附列资料二
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SDS_YBFB2(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {
            // No header is written, and each record sits two rows below its LC. Example: LC 1
            // fills row 3, column 2.
            IList<OD_SD_FLZL_02YB> list = BLLInstance.CreateOD_SD_FLZL_02YB().GetModelList("BXH = " + bsy.BXH);
            for (int i = 0; i < list.Count; i++)
            {
                if (!sv.Cells[list[i].LC + 2, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 2, 2].Text = list[i].JE.ToString();
                }
            }
        }
        /// <summary>
        /// 金融企业——附列资料一
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SDS_JRFB1(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {
            sv.Cells[2, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));


            IList<OD_SD_FLZL_01JR> list = BLLInstance.CreateOD_SD_FLZL_01JR().GetModelList("BXH = " + bsy.BXH);
            for (int i = 0; i < list.Count; i++)
            {
                if (!sv.Cells[list[i].LC + 3, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 2].Text = list[i].JE.ToString();
                }
            }
        }
        /// <summary>
        /// 金融企业——附列资料二
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SDS_JRFB2(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {
            IList<OD_SD_FLZL_02JR> list = BLLInstance.CreateOD_SD_FLZL_02JR().GetModelList("BXH = " + bsy.BXH);
            for (int i = 0; i < list.Count; i++)
            {
                if (!sv.Cells[list[i].LC + 2, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 2, 2].Text = list[i].JE.ToString();
                }
            }
        }
        /// <summary>
        /// 事业单位业务——附列资料一
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SDS_SYFB1(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {


            // The offsets here are the reverse of the general and financial pairs: schedule one
            // uses LC + 2 and schedule two uses LC + 3.
            IList<OD_SD_FLZL_01SY> list = BLLInstance.CreateOD_SD_FLZL_01SY().GetModelList("BXH = " + bsy.BXH);
            for (int i = 0; i < list.Count; i++)
            {
                if (!sv.Cells[list[i].LC + 2, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 2, 2].Text = list[i].JE.ToString();
                }
            }
        }
        /// <summary>
        /// 事业单位业务——附列资料二
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SDS_SYFB2(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {
           


            // Example: a record with LC 1 fills row 4, column 2.
            IList<OD_SD_FLZL_02SY> list = BLLInstance.CreateOD_SD_FLZL_02SY().GetModelList("BXH = " + bsy.BXH);
            for (int i = 0; i < list.Count; i++)
            {
                if (!sv.Cells[list[i].LC + 3, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 2].Text = list[i].JE.ToString();
                }
            }
        }
        /// <summary>
        /// 不征税收入和税基类减免明细表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SDS_FB03(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {

            IList<OD_SD_FLZL_03> list = BLLInstance.CreateOD_SD_FLZL_03().GetModelList("BXH = " + bsy.BXH);
            for (int i = 0; i < list.Count; i++)
            {
                // Records 0, 19 and 40 are skipped, so those rows keep the template text.
                if (i == 0 || i == 19 || i == 40)
                {
                    continue;
                }
                if (!sv.Cells[list[i].LC + 3, 2].Text.Contains("-"))
                {
                    // Example: the record at index 1 with LC 2 fills row 5, with ZZJE, SSJE, TZJE
                    // and TJJE in columns 2 to 5.
                    sv.Cells[list[i].LC + 3, 2].Text = list[i].ZZJE.ToString();
                }
                if (!sv.Cells[list[i].LC + 3, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 3].Text = list[i].SSJE.ToString();
                }

                if (!sv.Cells[list[i].LC + 3, 4].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 4].Text = list[i].TZJE.ToString();
                }
                if (!sv.Cells[list[i].LC + 3, 5].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 5].Text = list[i].TJJE.ToString();
                }


            }
        }
        /// <summary>
        /// 弥补亏损明细表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SDS_FB04(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {

            IList<OD_SD_FLZL_04> list = BLLInstance.CreateOD_SD_FLZL_04().GetModelList("BXH = " + bsy.BXH);
            for (int i = 0; i < list.Count; i++)
            {
                // Eleven values per record go into columns 2 to 12 at LC + 5. Example: LC 1 fills
                // row 6.
                if (!sv.Cells[list[i].LC + 5, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 2].Text = list[i].ND.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 3].Text = list[i].YLEHKSE.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 4].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 4].Text = list[i].HBFLQYZRKMBKSE.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 5].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 5].Text = list[i].DNKMBSDE.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 6].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 6].Text = list[i].DERN.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 7].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 7].Text = list[i].DSANN.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 8].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 8].Text = list[i].DSIN.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 9].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 9].Text = list[i].DWUN.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 10].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 10].Text = list[i].DHJ.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 11].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 11].Text = list[i].BNDKMBKSE.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 12].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 12].Text = list[i].KZJMBKSE.ToString();
                }


            }
        }
        /// <summary>
        /// 税额抵免优惠明细表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SDS_FB05(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {
            // Example: with 10 records, records 0 to 8 write JE and record 9 writes QY, each at LC
            // + 2 in column 2.
            IList<OD_SD_FLZL_05> list = BLLInstance.CreateOD_SD_FLZL_05().GetModelList("BXH = " + bsy.BXH);
            for (int i = 0; i < list.Count; i++)
            {
                // The last record fills its cell from QY rather than JE.
                if (i != list.Count - 1)
                {
                    if (!sv.Cells[list[i].LC + 2, 2].Text.Contains("-"))
                    {
                        sv.Cells[list[i].LC + 2, 2].Text = list[i].JE.ToString();
                    }
                }
                else
                {
                    if (!sv.Cells[list[i].LC + 2, 2].Text.Contains("-"))
                    {
                        sv.Cells[list[i].LC + 2, 2].Text = list[i].QY.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// 境外所得税收抵免明细表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SDS_FB06(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {
            // BZ 0 selects the direct-credit rows and BZ 1 the indirect ones. Both sets sit on the
            // same sheet, in separate blocks.
            IList<OD_SD_FLZL_06> list = BLLInstance.CreateOD_SD_FLZL_06().GetModelList("BXH = " + bsy.BXH + " and BZ=0");//0直接 1间接
            for (int i = 0; i < list.Count; i++)
            {
                // Adds a direct row for every record except the last, so one row is added per
                // record beyond the template's own row.
                if (i >= 0 && i < list.Count - 1)
                {
                    // Example: 3 direct records add 2 rows, for indices 0 and 1, each inserted
                    // just above the indirect heading.
                    AddLineZhijie();
                }
                // Example: a record with LC 1 fills row 4, with the country name in column 1 and
                // ITEM1 to ITEM16 in columns 2 to 17.
                if (!sv.Cells[list[i].LC + 3, 1].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 1].Text = list[i].GJMC.ToString();

                }
                if (!sv.Cells[list[i].LC + 3, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 2].Text = list[i].ITEM1.ToString();

                }
                if (!sv.Cells[list[i].LC + 3, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 3].Text = list[i].ITEM2.ToString();

                }
                if (!sv.Cells[list[i].LC + 3, 4].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 4].Text = list[i].ITEM3.ToString();

                }
                if (!sv.Cells[list[i].LC + 3, 5].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 5].Text = list[i].ITEM4.ToString();

                }
                if (!sv.Cells[list[i].LC + 3, 6].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 6].Text = list[i].ITEM5.ToString();

                }
                if (!sv.Cells[list[i].LC + 3, 7].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 7].Text = list[i].ITEM6.ToString();

                }
                if (!sv.Cells[list[i].LC + 3, 8].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 8].Text = list[i].ITEM7.ToString();

                }
                if (!sv.Cells[list[i].LC + 3, 9].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 9].Text = list[i].ITEM8.ToString();

                }
                if (!sv.Cells[list[i].LC + 3, 10].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 10].Text = list[i].ITEM9.ToString();

                }
                if (!sv.Cells[list[i].LC + 3, 11].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 11].Text = list[i].ITEM10.ToString();

                }
                if (!sv.Cells[list[i].LC + 3, 12].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 12].Text = list[i].ITEM11.ToString();

                }
                if (!sv.Cells[list[i].LC + 3, 13].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 13].Text = list[i].ITEM12.ToString();

                }
                if (!sv.Cells[list[i].LC + 3, 14].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 14].Text = list[i].ITEM13.ToString();

                }
                if (!sv.Cells[list[i].LC + 3, 15].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 15].Text = list[i].ITEM14.ToString();

                }
                if (!sv.Cells[list[i].LC + 3, 16].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 16].Text = list[i].ITEM15.ToString();

                }
                if (!sv.Cells[list[i].LC + 3, 17].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 17].Text = list[i].ITEM16.ToString();

                }

                fpSpread1.StopCellEditing();
            }

            IList<OD_SD_FLZL_06> list1 = BLLInstance.CreateOD_SD_FLZL_06().GetModelList("BXH = " + bsy.BXH + " and BZ=1");//0直接 1间接
            for (int i = 0; i < list1.Count; i++)
            {
                // Indirect rows are added only for records 1 to Count-2, which is one row fewer
                // than the direct block would add for the same count.
                if (i >= 1 && i < list1.Count - 1)
                {
                    // Example: 4 indirect records add rows only for indices 1 and 2, so 2 rows are
                    // added, each three rows above the end of the sheet.
                    AddLineJianjie();
                }
                if (!sv.Cells[list1[i].LC + 3, 1].Text.Contains("-"))
                {
                    sv.Cells[list1[i].LC + 3, 1].Text = list1[i].GJMC.ToString();

                }
                if (!sv.Cells[list1[i].LC + 3, 2].Text.Contains("-"))
                {
                    sv.Cells[list1[i].LC + 3, 2].Text = list1[i].ITEM1.ToString();

                }
                if (!sv.Cells[list1[i].LC + 3, 3].Text.Contains("-"))
                {
                    sv.Cells[list1[i].LC + 3, 3].Text = list1[i].ITEM2.ToString();

                }
                if (!sv.Cells[list1[i].LC + 3, 4].Text.Contains("-"))
                {
                    sv.Cells[list1[i].LC + 3, 4].Text = list1[i].ITEM3.ToString();

                }
                if (!sv.Cells[list1[i].LC + 3, 5].Text.Contains("-"))
                {
                    sv.Cells[list1[i].LC + 3, 5].Text = list1[i].ITEM4.ToString();

                }
                if (!sv.Cells[list1[i].LC + 3, 6].Text.Contains("-"))
                {
                    sv.Cells[list1[i].LC + 3, 6].Text = list1[i].ITEM5.ToString();

                }
                if (!sv.Cells[list1[i].LC + 3, 7].Text.Contains("-"))
                {
                    sv.Cells[list1[i].LC + 3, 7].Text = list1[i].ITEM6.ToString();

                }
                if (!sv.Cells[list1[i].LC + 3, 8].Text.Contains("-"))
                {
                    sv.Cells[list1[i].LC + 3, 8].Text = list1[i].ITEM7.ToString();

                }
                if (!sv.Cells[list1[i].LC + 3, 9].Text.Contains("-"))
                {
                    sv.Cells[list1[i].LC + 3, 9].Text = list1[i].ITEM8.ToString();

                }
                if (!sv.Cells[list1[i].LC + 3, 10].Text.Contains("-"))
                {
                    sv.Cells[list1[i].LC + 3, 10].Text = list1[i].ITEM9.ToString();

                }
                if (!sv.Cells[list1[i].LC + 3, 11].Text.Contains("-"))
                {
                    sv.Cells[list1[i].LC + 3, 11].Text = list1[i].ITEM10.ToString();

                }
                if (!sv.Cells[list1[i].LC + 3, 12].Text.Contains("-"))
                {
                    sv.Cells[list1[i].LC + 3, 12].Text = list1[i].ITEM11.ToString();

                }
                if (!sv.Cells[list1[i].LC + 3, 13].Text.Contains("-"))
                {
                    sv.Cells[list1[i].LC + 3, 13].Text = list1[i].ITEM12.ToString();

                }
                if (!sv.Cells[list1[i].LC + 3, 14].Text.Contains("-"))
                {
                    sv.Cells[list1[i].LC + 3, 14].Text = list1[i].ITEM13.ToString();

                }
                if (!sv.Cells[list1[i].LC + 3, 15].Text.Contains("-"))
                {
                    sv.Cells[list1[i].LC + 3, 15].Text = list1[i].ITEM14.ToString();

                }
                if (!sv.Cells[list1[i].LC + 3, 16].Text.Contains("-"))
                {
                    sv.Cells[list1[i].LC + 3, 16].Text = list1[i].ITEM15.ToString();

                }
                if (!sv.Cells[list1[i].LC + 3, 17].Text.Contains("-"))
                {
                    sv.Cells[list1[i].LC + 3, 17].Text = list1[i].ITEM16.ToString();

                }

                fpSpread1.StopCellEditing();
            }
        }
        /// <summary>
        /// 跨地区经营汇总纳税企业所得税分配表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SDS_FB07(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {

            IList<OD_SD_FLZL_07> list = BLLInstance.CreateOD_SD_FLZL_07().GetModelList("BXH = " + bsy.BXH);
            for (int i = 0; i < list.Count; i++)
            {
                // Records 0 and 4 are skipped and keep the template text, which relies on the
                // records arriving in template order.
                if (i == 0 || i == 4)
                {
                    continue;
                }
                // Example: the record at index 1 with LC 2 fills row 6, columns 2 to 6.
                if (!sv.Cells[list[i].LC + 4, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 2].Text = list[i].QCZZJE.ToString();
                }
                if (!sv.Cells[list[i].LC + 4, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 3].Text = list[i].QCJSJC.ToString();
                }

                if (!sv.Cells[list[i].LC + 4, 4].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 4].Text = list[i].QMZZJE.ToString();
                }
                if (!sv.Cells[list[i].LC + 4, 5].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 5].Text = list[i].QMJSJC.ToString();
                }
                if (!sv.Cells[list[i].LC + 4, 6].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 6].Text = list[i].NSTZE.ToString();
                }


            }
        }
        /// <summary>
        /// 企业所得税弥补亏损明细表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SDS_FB08(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {

            IList<OD_SD_FLZL_08> list = BLLInstance.CreateOD_SD_FLZL_08().GetModelList("BXH = " + bsy.BXH);
            for (int i = 0; i < list.Count; i++)
            {
                // Example: a record with LC 1 fills row 3, column 2, with no rows skipped.
                if (!sv.Cells[list[i].LC + 2, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 2, 2].Text = list[i].JE.ToString();
                }
            }
        }
        /// <summary>
        /// 以后年度及境外所得抵免所得税额结转抵免明细表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SDS_FB09(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {

            IList<OD_SD_FLZL_09> list = BLLInstance.CreateOD_SD_FLZL_09().GetModelList("BXH = " + bsy.BXH);
            for (int i = 0; i < list.Count; i++)
            {
                // Records 0, 6 and 9 are skipped. Example: the record at index 1 with LC 2 fills
                // row 6, columns 2 to 8.
                if (i == 0 || i == 6 || i == 9)
                {
                    continue;
                }
                if (!sv.Cells[list[i].LC + 4, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 2].Text = list[i].ZZJE.ToString();
                }
                if (!sv.Cells[list[i].LC + 4, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 3].Text = list[i].JSJC.ToString();
                }

                if (!sv.Cells[list[i].LC + 4, 4].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 4].Text = list[i].KJ.ToString();
                }
                if (!sv.Cells[list[i].LC + 4, 5].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 5].Text = list[i].SS.ToString();
                }
                if (!sv.Cells[list[i].LC + 4, 6].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 6].Text = list[i].BQKJ.ToString();
                }
                if (!sv.Cells[list[i].LC + 4, 7].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 7].Text = list[i].BQSS.ToString();
                }
                if (!sv.Cells[list[i].LC + 4, 8].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 8].Text = list[i].NSTZE.ToString();
                }


            }
        }
        /// <summary>
        /// 亏损企业信息表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SDS_FB10(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {

            IList<OD_SD_FLZL_10> list = BLLInstance.CreateOD_SD_FLZL_10().GetModelList("BXH = " + bsy.BXH);
            for (int i = 0; i < list.Count; i++)
            {
                // Example: a record with LC 1 fills row 4, columns 2 to 6.
                if (!sv.Cells[list[i].LC + 3, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 2].Text = list[i].QCYE.ToString();
                }
                if (!sv.Cells[list[i].LC + 3, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 3].Text = list[i].BQZHE.ToString();
                }
                if (!sv.Cells[list[i].LC + 3, 4].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 4].Text = list[i].BQJTE.ToString();
                }
                if (!sv.Cells[list[i].LC + 3, 5].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 5].Text = list[i].QMYE.ToString();
                }
                if (!sv.Cells[list[i].LC + 3, 6].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 3, 6].Text = list[i].NSTZE.ToString();
                }
            }
        }
        /// <summary>
        /// 固定资产、生物资产折耗（折旧）、摊销纳税调整情况明细表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void Load_SDS_FB11(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp)
        {
            IList<OD_SD_FLZL_11> list = BLLInstance.CreateOD_SD_FLZL_11().GetModelList("BXH = " + bsy.BXH);
            // Detail rows are added for every record beyond the first 8. The last 6 records belong
            // to the lower block and are filled separately below.
            for (int n = 0; n < list.Count - 8; n++)
            {
                // Example: 20 records add 12 rows. Records 0 to 13 fill the detail block, and
                // records 14 to 19 fill the lower block.
                AddLine11();
            }
            // Everything except the last 6 records fills the 16-column detail block at LC + 5.
            for (int i = 0; i < list.Count - 6; i++)
            {
                if (!sv.Cells[list[i].LC + 5, 1].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 1].Text = list[i].ITEM1.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 2].Text = list[i].ITEM2.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 3].Text = list[i].ITEM3.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 4].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 4].Text = list[i].ITEM4.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 5].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 5].Text = list[i].ITEM5.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 6].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 6].Text = list[i].ITEM6.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 7].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 7].Text = list[i].ITEM7.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 8].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 8].Text = list[i].ITEM8.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 9].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 9].Text = list[i].ITEM9.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 10].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 10].Text = list[i].ITEM10.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 11].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 11].Text = list[i].ITEM11.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 12].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 12].Text = list[i].ITEM12.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 13].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 13].Text = list[i].ITEM13.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 14].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 14].Text = list[i].ITEM14.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 15].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 15].Text = list[i].ITEM15.ToString();
                }
                if (!sv.Cells[list[i].LC + 5, 16].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 16].Text = list[i].ITEM16.ToString();
                }
                fpSpread1.StopCellEditing();
            }
            //加载剩余6行
            try
            {

                // The last 6 records fill the lower block at LC + 7. Fewer than 6 records makes
                // the index negative, and the catch reports that as missing base data.
                for (int i = list.Count - 6; i < list.Count; i++)
                {
                    // The final record fills only column 5. Column 7 is written only for the first
                    // record of this block.
                    if (i == list.Count - 1)
                    {
                        // Example with 20 records: record 19 fills only column 5, records 14 to 18
                        // fill columns 2 to 6, and record 14 also fills column 7.
                        if (!sv.Cells[list[i].LC + 7, 5].Text.Contains("-"))
                        {
                            sv.Cells[list[i].LC + 7, 5].Text = list[i].BNDMBJE.ToString();
                        }
                    }
                    else
                    {

                        if (!sv.Cells[list[i].LC + 7, 2].Text.Contains("-"))
                        {
                            sv.Cells[list[i].LC + 7, 2].Text = list[i].ND.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 7, 3].Text.Contains("-"))
                        {
                            sv.Cells[list[i].LC + 7, 3].Text = list[i].NDJZJE.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 7, 4].Text.Contains("-"))
                        {
                            sv.Cells[list[i].LC + 7, 4].Text = list[i].YMBJE.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 7, 5].Text.Contains("-"))
                        {
                            sv.Cells[list[i].LC + 7, 5].Text = list[i].BNDMBJE.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 7, 6].Text.Contains("-"))
                        {
                            sv.Cells[list[i].LC + 7, 6].Text = list[i].JZMBJE.ToString();
                        }
                        if (i == list.Count - 6)
                        {
                            if (!sv.Cells[list[i].LC + 7, 7].Text.Contains("-"))
                            {
                                sv.Cells[list[i].LC + 7, 7].Text = list[i].BZ.ToString();
                            }
                        }
                    }

                }
            }
            catch (Exception)
            {
                // Any exception in the lower block, not only a negative index, shows this message.
                // The detail block above is already filled and stays so.
                MessageEx.ShowInfoMsg("没有基础数据");
            }

        }
        /// <summary>
        /// 纳税申报表-主表
        /// </summary>
        private void Load_SDS_ZB(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            sv.Cells[1, 0].Text = strSQ;
            sv.Cells[3, 0].Text = string.Format("纳税人名称：{0}", comp.NSRMC);
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", comp.NSRSBH);
            IList<OD_SD_ND_ZB_CZZS> list = BLLInstance.CreateOD_SD_ND_ZB_CZZS().GetModelList("BXH = " + bsy.BXH);
            for (int i = 0; i < list.Count; i++)
            {
                // Only column 6 is filled. Example: a record with LC 1 fills row 5.
                if (!sv.Cells[list[i].LC + 4, 6].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 6].Text = list[i].JE.ToString();
                }
            }
        }
        /// <summary>
        /// 企业所得税年度分配表
        /// </summary>
        private void Load_SDS_FZJGFPB(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            // This header prints the identifier only, with no taxpayer name cell.
            sv.Cells[1, 0].Text = strSQ;
            sv.Cells[2, 0].Text = string.Format("纳税人识别号：{0}", comp.NSRSBH);

            IList<OD_SD_ZJG_ND_FPB> list = BLLInstance.CreateOD_SD_ZJG_ND_FPB().GetModelList("BXH = " + bsy.BXH);
            // Works like the prepayment allocation tables, but the detail rows start at row 9 and
            // the summary fills rows 3 and 4.
            int row1Count = list.Count - 2;
            for (int n = 0; n < row1Count; n++)
            {
                // Each added row goes in at index 10 and takes row 9's content from column 1 on.
                // Example: 5 records add 3 rows, records 0 to 3 fill rows 9 to 12, and the summary
                // amounts fill row 13.
                sv.AddRows(10, 1);
                sv.CopyRange(9, 1, 10, 1, 1, sv.ColumnCount - 1, false);
            }


            for (int i = 0; i < list.Count; i++)
            {
                if (i != list.Count - 1)
                {
                    sv.Cells[i + 9, 1].Text = list[i].NSRSBH.ToString();
                    sv.Cells[i + 9, 2].Text = list[i].FZJGMC.ToString();
                }

                sv.Cells[i + 9, 4].Text = list[i].SRZE.ToString();
                sv.Cells[i + 9, 6].Text = list[i].GZZE.ToString();
                sv.Cells[i + 9, 8].Text = list[i].ZCZE.ToString();
                sv.Cells[i + 9, 10].Text = list[i].FPBL.ToString();
                sv.Cells[i + 9, 11].Text = list[i].FPSE.ToString();

            }
            // Reads the last record, so an empty list fails here.
            sv.Cells[3, 3].Text = list[list.Count - 1].YNSSDE.ToString();
            sv.Cells[3, 9].Text = list[list.Count - 1].ZJGFTSDSE.ToString();
            sv.Cells[4, 3].Text = list[list.Count - 1].ZJGCZJZFPSDSE.ToString();
            sv.Cells[4, 9].Text = list[list.Count - 1].FZJGFTSDSE.ToString();
        }

        /// <summary>
        /// 添加固定资产
        /// </summary>
        void AddLine11()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 541)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    // Sheet 541 keeps eleven rows below the detail block. The new row and the row
                    // above it are renumbered as RowCount-16 and RowCount-17.
                    sv.AddRows(sv.RowCount - 11, 1);
                    // Example: with RowCount 30, the insert is at 19, the count becomes 31, row 20
                    // is copied into row 19, and column 0 of rows 20 and 19 becomes 15 and 14.
                    sv.CopyRange(sv.RowCount - 11, 0, sv.RowCount - 12, 0, 1, sv.ColumnCount, false);

                    sv.Cells[sv.RowCount - 11, 0].Text = (sv.RowCount - 16).ToString();
                    sv.Cells[sv.RowCount - 12, 0].Text = (sv.RowCount - 17).ToString();

                    for (int j = 1; j < sv.ColumnCount; j++)
                    {
                        sv.Cells[sv.RowCount - 11, j].Text = "";
                    }
                    break;
                }

            }
        }

        /// <summary>
        /// Returns one plus the row whose column-0 text is "间接抵免" on sheet 536. If no sheet or no
        /// such row exists, it returns 1.
        /// </summary>
        int GetJianjieIndex()
        {
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 536)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            int index = 0;
            string rowLabel = string.Empty;
            // The label is trimmed before comparison, so surrounding spaces do not stop a match,
            // and the first matching row wins.
            for (int k = 0; k < sv.Rows.Count; k++)
            {
                rowLabel = sv.Cells[k, 0].Text.Trim();
                if (rowLabel == "间接抵免")
                {
                    index = k;
                    break;
                }
            }

            index += 1;

            return index;
        }

        /// <summary>
        /// 添加直接抵免行
        /// </summary>
        public void AddLineZhijie()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 536)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    // The direct block ends just above the "间接抵免" heading. The index is read again
                    // after AddRows, so the copy and clear steps see the shifted position.
                    sv.AddRows(GetJianjieIndex() - 1, 1);
                    // Example: a heading at row 10 gives 11, so the insert is at 10 and the
                    // heading moves to 11. Later calls return 12, so row 9 is copied into row 10
                    // and row 10 is cleared.
                    sv.CopyRange(GetJianjieIndex() - 3, 0, GetJianjieIndex() - 2, 0, 1, sv.ColumnCount, false);

                    // Columns 0, 6, 8, 10 and 14 keep their copied content; every other cell of
                    // the new row is cleared.
                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        switch (j)
                        {
                            case 0:
                            case 6:
                            case 8:
                            case 10:
                            case 14:
                                break;
                            // GetJianjieIndex rescans the sheet's rows on each call, including
                            // once for every column cleared here.
                            default: sv.Cells[GetJianjieIndex() - 2, j].Text = "";
                                break;
                        }

                    }
                }
            }
          
        }

        /// <summary>
        /// 添加间接抵免行
        /// </summary>
        public void AddLineJianjie()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 536)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    // Indirect rows go in three rows above the end of the sheet, and copied
                    // content is kept in columns 0, 4-6, 8, 10 and 14-16.
                    sv.AddRows(sv.Rows.Count - 3, 1);
                    // Example: with 30 rows, the insert is at 27, the count becomes 31, row 28 is
                    // copied into row 27, and row 28 is then cleared outside the kept columns.
                    sv.CopyRange(sv.Rows.Count - 3, 0, sv.Rows.Count - 4, 0, 1, sv.ColumnCount, false);

                    for (int j = 0; j < sv.ColumnCount; j++)
                    {
                        switch (j)
                        {
                            case 0:
                            case 4:
                            case 5:
                            case 6:
                            case 8:
                            case 10:
                            case 14:
                            case 15:
                            case 16:
                                break;
                            default: sv.Cells[sv.Rows.Count - 3, j].Text = "";
                                break;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// 删除直接抵免行
        /// </summary>
        public void DeleteLineZhijie()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 536)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    // The row is removed only while the direct block still has more than one row,
                    // i.e. while the heading index minus 5 is greater than 1.
                    if (GetJianjieIndex() - 5 > 1)
                    {
                        // Example: a heading at row 10 gives 11, and 11 - 5 = 6 is greater than 1,
                        // so row 9, the row just above the heading, is removed.
                        sv.RemoveRows(GetJianjieIndex() - 2, 1);
                    }

                }
            }
        }

        /// <summary>
        /// 删除间接抵免行
        /// </summary>
        public void DeleteLineJianjie()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 536)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    // The row is removed only while more than two rows remain below the heading.
                    if (sv.RowCount - GetJianjieIndex() > 2)
                    {
                        // Example: with 31 rows and the heading at row 20, the index is 21 and 31
                        // - 21 = 10 is greater than 2, so row 28 is removed.
                        sv.RemoveRows(sv.RowCount - 3, 1);
                    }

                }
            }
        }

        /// <summary>
        /// 加载企业所得税核定征收预缴申报表
        /// </summary>
        private void Load_SDS_YJHD(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {

            sv.Cells[2, 0].Text = strSQ;

            sv.Cells[4, 0].Text = string.Format("纳税人名称：{0}", comp.NSRMC);
            sv.Cells[3, 0].Text = string.Format("纳税人识别号：{0}", comp.NSRSBH);
            IList<OD_SD_HDZS> list = BLLInstance.CreateOD_SD_HDZS().GetModelList("BXH = " + bsy.BXH);
            for (int i = 0; i < list.Count; i++)
            {
                // The last record sits one row lower (LC + 7) because of an extra row before the
                // final item.
                if (i != list.Count - 1)
                {
                    // Example: a record with LC 1 fills row 7, column 4, for every record except
                    // the last.
                    if (!sv.Cells[list[i].LC + 6, 4].Text.Contains("-"))
                    {
                        sv.Cells[list[i].LC + 6, 4].Text = list[i].LJJE.ToString();
                    }
                }
                else
                {
                    if (!sv.Cells[list[i].LC + 7, 4].Text.Contains("-"))
                    {
                        sv.Cells[list[i].LC + 7, 4].Text = list[i].LJJE.ToString();
                    }
                }

            }
        }
        #endregion

        #region 企业会计报表
        /// <summary>
        /// 一般企业报表——利润表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_YBQY_LRB(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            // The header cells are written to ActiveSheet, not sv, which relies on this sheet
            // being active when it is bound.
            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSQ;

            // The value after the 编制单位 label is comp.NSRSBH, the taxpayer identifier. Every
            // financial-statement loader writes the same value to this cell.
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + comp.NSRSBH.ToString();

            // BXH is converted explicitly with ToString here. The VAT loaders rely on string
            // concatenation for the same conversion, and both give the same condition text.
            IList<OD_CW_YBQY_Lrb> list = BLLInstance.CreateOD_CW_YBQY_Lrb().GetModelList("BXH=" + bsy.BXH.ToString());
            for (int i = 0; i < list.Count; i++)
            {
                // Example: a record with LC 1 fills row 5, with BQJE in column 2 and SNJE in
                // column 3.
                if (!sv.Cells[list[i].LC + 4, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 2].Text = list[i].BQJE.ToString();

                }
                if (!sv.Cells[list[i].LC + 4, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 3].Text = list[i].SNJE.ToString();

                }
            }
        }
        /// <summary>
        /// 一般企业报表——资产负债表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_YBQY_ZCFZ(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSQ;

            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + comp.NSRSBH.ToString();

            IList<OD_CW_YBQY_Zcfzb> list = BLLInstance.CreateOD_CW_YBQY_Zcfzb().GetModelList("BXH=" + bsy.BXH.ToString());
            // Rows 5-37 are matched by the row numbers printed in columns 1 and 5. Cells
            // containing "--" are left as they are.
            for (int i = 5; i <= 37; i++)
            {
                // Both halves of each row are read before the scan, and every record is compared
                // with both numbers, so each row costs one pass over the whole list.
                int LC = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                int LC2 = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                for (int j = 0; j < list.Count; j ++)
                {
                    if (list[j].LC == LC)
                    {
                        if (!sv.Cells[i, 2].Text.Contains("--"))
                        {
                            // QMYE goes in column 2 and NCYE in column 3, and the right half
                            // mirrors this in columns 6 and 7.
                            sv.Cells[i, 2].Text = list[j].QMYE.ToString();
                            sv.Cells[i, 3].Text = list[j].NCYE.ToString();
                        }
                    }
                    if (list[j].LC == LC2)
                    {
                        if (!sv.Cells[i, 6].Text.Contains("--"))
                        {
                            sv.Cells[i, 6].Text = list[j].QMYE.ToString();
                            sv.Cells[i, 7].Text = list[j].NCYE.ToString();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 一般企业报表——现金流量表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_YBQY_XJLL(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSQ;

            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + comp.NSRSBH.ToString();

            IList<OD_CW_YBQY_Xjllb> list = BLLInstance.CreateOD_CW_YBQY_Xjllb().GetModelList("BXH=" + bsy.BXH.ToString());
            // The last record is never read. Records 0-37 sit at LC + 4 and records 38-65 at LC +
            // 5, because of a heading row between the two blocks.
            for (int i = 0; i < list.Count - 1; i++)
            {
                if (i >= 0 && i <= 37)
                {
                    if (!sv.Cells[list[i].LC + 4, 2].Text.Contains("-"))
                    {
                        sv.Cells[list[i].LC + 4, 2].Text = list[i].BQJE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 4, 3].Text.Contains("-"))
                    {
                        sv.Cells[list[i].LC + 4, 3].Text = list[i].SNJE.ToString();
                    }
                }
                // Example: the record at index 38 with LC 40 fills row 45, one row below where the
                // first block's offset would put it.
                if (i >= 38 && i <= 65)
                {
                    if (!sv.Cells[list[i].LC + 5, 2].Text.Contains("-"))
                    {
                        sv.Cells[list[i].LC + 5, 2].Text = list[i].BQJE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 5, 3].Text.Contains("-"))
                    {
                        sv.Cells[list[i].LC + 5, 3].Text = list[i].SNJE.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// 一般企业报表——所有者权益变动表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_YBQY_QYBD(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSQ;

            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + comp.NSRSBH.ToString();

            IList<OD_CW_YBQY_Syzqybdb> list = BLLInstance.CreateOD_CW_YBQY_Syzqybdb().GetModelList("BXH=" + bsy.BXH.ToString());
            for (int i = 0; i < list.Count; i++)
            {
                // BN1 to BN6 fill columns 2 to 7 and SN1 to SN6 fill columns 8 to 13. Example: LC
                // 1 fills row 6.
                if (!sv.Cells[list[i].LC + 5, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 2].Text = list[i].BN1.ToString();

                }
                if (!sv.Cells[list[i].LC + 5, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 3].Text = list[i].BN2.ToString();

                }
                if (!sv.Cells[list[i].LC + 5, 4].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 4].Text = list[i].BN3.ToString();

                }
                if (!sv.Cells[list[i].LC + 5, 5].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 5].Text = list[i].BN4.ToString();

                }
                if (!sv.Cells[list[i].LC + 5, 6].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 6].Text = list[i].BN5.ToString();

                }
                if (!sv.Cells[list[i].LC + 5, 7].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 7].Text = list[i].BN6.ToString();

                }
                if (!sv.Cells[list[i].LC + 5, 8].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 8].Text = list[i].SN1.ToString();

                }
                if (!sv.Cells[list[i].LC + 5, 9].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 9].Text = list[i].SN2.ToString();

                }
                if (!sv.Cells[list[i].LC + 5, 10].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 10].Text = list[i].SN3.ToString();

                }
                if (!sv.Cells[list[i].LC + 5, 11].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 11].Text = list[i].SN4.ToString();

                }
                if (!sv.Cells[list[i].LC + 5, 12].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 12].Text = list[i].SN5.ToString();

                }
                if (!sv.Cells[list[i].LC + 5, 13].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 5, 13].Text = list[i].SN6.ToString();

                }
            }
        }
        /// <summary>
        /// 小企业报表——利润表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_XQY_LRB(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSQ;

            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + comp.NSRSBH.ToString();

            IList<OD_CW_XQY_Lrb> list = BLLInstance.CreateOD_CW_XQY_Lrb().GetModelList("BXH=" + bsy.BXH.ToString());
            for (int i = 0; i < list.Count; i++)
            {
                // Same layout as the general-enterprise income statement: LC + 4, with BQJE in
                // column 2 and SNJE in column 3.
                if (!sv.Cells[list[i].LC + 4, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 2].Text = list[i].BQJE.ToString();

                }
                if (!sv.Cells[list[i].LC + 4, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 3].Text = list[i].SNJE.ToString();

                }
            }
        }
        /// <summary>
        /// 小企业报表——资产负债表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_XQY_ZCFZ(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSQ;

            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + comp.NSRSBH.ToString();

            IList<OD_CW_XQY_Zcfzb> list = BLLInstance.CreateOD_CW_XQY_Zcfzb().GetModelList("BXH=" + bsy.BXH.ToString());
            // Like the general balance sheet but for rows 6-36, and cells are written without the
            // "--" check.
            for (int i = 6; i <= 36; i++)
            {
                int LC = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                int LC2 = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                for (int j = 0; j < list.Count; j++)
                {
                    if (list[j].LC == LC)
                    {
                        // With no "--" check, a matched row is always overwritten, including cells
                        // that hold template text.
                        sv.Cells[i, 2].Text = list[j].QMYE.ToString();
                        sv.Cells[i, 3].Text = list[j].NCYE.ToString();
                    }
                    if (list[j].LC == LC2)
                    {
                        sv.Cells[i, 6].Text = list[j].QMYE.ToString();
                        sv.Cells[i, 7].Text = list[j].NCYE.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// 小企业报表——现金流量表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_XQY_XJLL(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSQ;

            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + comp.NSRSBH.ToString();

            IList<OD_CW_XQY_Xjllb> list = BLLInstance.CreateOD_CW_XQY_Xjllb().GetModelList("BXH=" + bsy.BXH.ToString());
            for (int i = 0; i < list.Count; i++)
            {
                // Three blocks with growing offsets (LC+5, LC+6, LC+7) for records 0-6, 7-12 and
                // 13-21. Records past 21 are ignored.
                if (i >= 0 && i <= 6)
                {
                    if (!sv.Cells[list[i].LC + 5, 2].Text.Contains("-"))
                    {
                        sv.Cells[list[i].LC + 5, 2].Text = list[i].BQJE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 5, 3].Text.Contains("-"))
                    {
                        sv.Cells[list[i].LC + 5, 3].Text = list[i].SNJE.ToString();
                    }
                }
                // Example: the record at index 7 with LC 8 fills row 14, one row below the first
                // block's offset.
                if (i >= 7 && i <= 12)
                {
                    if (!sv.Cells[list[i].LC + 6, 2].Text.Contains("-"))
                    {
                        sv.Cells[list[i].LC + 6, 2].Text = list[i].BQJE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 6, 3].Text.Contains("-"))
                    {
                        sv.Cells[list[i].LC + 6, 3].Text = list[i].SNJE.ToString();
                    }
                }
                if (i >= 13 && i <= 21)
                {
                    if (!sv.Cells[list[i].LC + 7, 2].Text.Contains("-"))
                    {
                        sv.Cells[list[i].LC + 7, 2].Text = list[i].BQJE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 7, 3].Text.Contains("-"))
                    {
                        sv.Cells[list[i].LC + 7, 3].Text = list[i].SNJE.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// 小企业附注——存货
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_CHPL(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            // The notes loaders write no header cells; strSQ is accepted as a parameter but not
            // read.
            IList<OD_CW_FZ_Chpl> list = BLLInstance.CreateOD_CW_FZ_Chpl().GetModelList("BXH=" + bsy.BXH.ToString());
            for (int i = 0; i < list.Count; i++)
            {
                // Example: a record with LC 1 fills row 3, columns 1 to 3.
                if (!sv.Cells[list[i].LC + 2, 1].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 2, 1].Text = list[i].QMZMYE.ToString();

                }
                if (!sv.Cells[list[i].LC + 2, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 2, 2].Text = list[i].QMSJ.ToString();

                }
                if (!sv.Cells[list[i].LC + 2, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 2, 3].Text = list[i].CE.ToString();

                }
            }
        }
        /// <summary>
        /// 小企业附注——短期投资
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_DQPL(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            IList<OD_CW_FZ_Dqtzp> list = BLLInstance.CreateOD_CW_FZ_Dqtzp().GetModelList("BXH=" + bsy.BXH.ToString());
            for (int i = 0; i < list.Count; i++)
            {
                if (!sv.Cells[list[i].LC + 2, 1].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 2, 1].Text = list[i].QMZMYE.ToString();

                }
                if (!sv.Cells[list[i].LC + 2, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 2, 2].Text = list[i].QMSJ.ToString();

                }
                if (!sv.Cells[list[i].LC + 2, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 2, 3].Text = list[i].CE.ToString();

                }
            }
        }
        /// <summary>
        /// 小企业附注——固定资产
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_GDPL(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            IList<OD_CW_FZ_Gdzcpl> list = BLLInstance.CreateOD_CW_FZ_Gdzcpl().GetModelList("BXH=" + bsy.BXH.ToString());
            for (int i = 0; i < list.Count; i++)
            {
                if (!sv.Cells[list[i].LC + 2, 1].Text.Contains("-"))
                {
                    // The columns hold YJ, LJZJ and QMZMJZ in that order, at LC + 2.
                    sv.Cells[list[i].LC + 2, 1].Text = list[i].YJ.ToString();

                }
                if (!sv.Cells[list[i].LC + 2, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 2, 2].Text = list[i].LJZJ.ToString();

                }
                if (!sv.Cells[list[i].LC + 2, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 2, 3].Text = list[i].QMZMJZ.ToString();

                }
            }
        }
        /// <summary>
        /// 小企业附注——利润分配
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_LRFP(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            IList<OD_CW_FZ_Lrfpb> list = BLLInstance.CreateOD_CW_FZ_Lrfpb().GetModelList("BXH=" + bsy.BXH.ToString());
            for (int i = 0; i < list.Count; i++)
            {
                // This note starts filling at column 2, not column 1 like the other notes.
                // Example: LC 1 fills row 3, columns 2 and 3.
                if (!sv.Cells[list[i].LC + 2, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 2, 2].Text = list[i].BNJE.ToString();

                }
                if (!sv.Cells[list[i].LC + 2, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 2, 3].Text = list[i].SNJE.ToString();

                }
            }
        }
        /// <summary>
        /// 小企业附注——应付职工薪酬
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_YFZG(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            IList<OD_CW_FZ_Yfzgxcmxb> list = BLLInstance.CreateOD_CW_FZ_Yfzgxcmxb().GetModelList("BXH=" + bsy.BXH.ToString());
            for (int i = 0; i < list.Count; i++)
            {
                // Two value columns, 1 and 2, take QMZMYE and NCZMYE. Example: LC 1 fills row 3.
                if (!sv.Cells[list[i].LC + 2, 1].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 2, 1].Text = list[i].QMZMYE.ToString();

                }
                if (!sv.Cells[list[i].LC + 2, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 2, 2].Text = list[i].NCZMYE.ToString();

                }
            }
        }
        /// <summary>
        /// 小企业附注——应交税费
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_YJSF(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            IList<OD_CW_FZ_Yjsfmxb> list = BLLInstance.CreateOD_CW_FZ_Yjsfmxb().GetModelList("BXH=" + bsy.BXH.ToString());
            for (int i = 0; i < list.Count; i++)
            {
                if (!sv.Cells[list[i].LC + 2, 1].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 2, 1].Text = list[i].QMZMYE.ToString();

                }
                if (!sv.Cells[list[i].LC + 2, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 2, 2].Text = list[i].NCZMYE.ToString();

                }
            }
        }
        /// <summary>
        /// 小企业附注——应收账款
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_YSZK(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            IList<OD_CW_FZ_Yszkazljgpl> list = BLLInstance.CreateOD_CW_FZ_Yszkazljgpl().GetModelList("BXH=" + bsy.BXH.ToString());
            for (int i = 0; i < list.Count; i++)
            {
                if (!sv.Cells[list[i].LC + 2, 1].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 2, 1].Text = list[i].QMZMYE.ToString();

                }
                if (!sv.Cells[list[i].LC + 2, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 2, 2].Text = list[i].NCZMYE.ToString();

                }
                // Among the notes loaders, only this one calls StopCellEditing for each record.
                fpSpread1.StopCellEditing();
            }
        }
        /// <summary>
        /// 银行类报表——利润表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_YH_LRB(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSQ;

            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + comp.NSRSBH.ToString();

            IList<OD_CW_YH_Lrb> list = BLLInstance.CreateOD_CW_YH_Lrb().GetModelList("BXH=" + bsy.BXH.ToString());
            for (int i = 0; i < list.Count; i++)
            {
                // Example: a record with LC 1 fills row 5, columns 2 and 3.
                if (!sv.Cells[list[i].LC + 4, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 2].Text = list[i].BQJE.ToString();

                }
                if (!sv.Cells[list[i].LC + 4, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 3].Text = list[i].SNJE.ToString();

                }
            }
        }
        /// <summary>
        /// 银行类报表——资产负债表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_YH_ZCFZ(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSQ;

            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + comp.NSRSBH.ToString();

            IList<OD_CW_YH_Zcfzb> list = BLLInstance.CreateOD_CW_YH_Zcfzb().GetModelList("BXH=" + bsy.BXH.ToString());
            // Rows 6 to 40 are scanned here, with no "--" check, so every matched row is
            // overwritten.
            for (int i = 6; i <= 40; i++)
            {
                int LC = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                int LC2 = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                for (int j = 0; j < list.Count; j++)
                {
                    if (list[j].LC == LC)
                    {
                        sv.Cells[i, 2].Text = list[j].QMYE.ToString();
                        sv.Cells[i, 3].Text = list[j].NCYE.ToString();
                    }
                    if (list[j].LC == LC2)
                    {
                        sv.Cells[i, 6].Text = list[j].QMYE.ToString();
                        sv.Cells[i, 7].Text = list[j].NCYE.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// 银行类报表——现金流量表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_YH_XJLL(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSQ;

            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + comp.NSRSBH.ToString();

            IList<OD_CW_YH_Xjllb> list = BLLInstance.CreateOD_CW_YH_Xjllb().GetModelList("BXH=" + bsy.BXH.ToString());
            for (int i = 0; i < list.Count; i++)
            {
                // The bank cash-flow statement uses the single offset LC + 4 for every record,
                // unlike the general one, which has two blocks.
                if (!sv.Cells[list[i].LC + 4, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 2].Text = list[i].BQJE.ToString();

                }
                if (!sv.Cells[list[i].LC + 4, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 3].Text = list[i].SNJE.ToString();

                }
            }
        }
        /// <summary>
        /// 银行类报表——所有者权益变动表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_YH_QYBD(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSQ;

            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + comp.NSRSBH.ToString();

            IList<OD_CW_YH_Syzqybdb> list = BLLInstance.CreateOD_CW_YH_Syzqybdb().GetModelList("BXH=" + bsy.BXH.ToString());
            for (int i = 0; i < list.Count; i++)
            {
                // Nine BN columns (2 to 10) are followed by nine SN columns (11 to 19). Example:
                // LC 1 fills row 7.
                if (!sv.Cells[list[i].LC + 6, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 2].Text = list[i].BN1.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 3].Text = list[i].BN2.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 4].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 4].Text = list[i].BN3.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 5].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 5].Text = list[i].BN4.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 6].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 6].Text = list[i].BN5.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 7].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 7].Text = list[i].BN6.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 8].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 8].Text = list[i].BN7.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 9].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 9].Text = list[i].BN8.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 10].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 10].Text = list[i].BN9.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 11].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 11].Text = list[i].SN1.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 12].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 12].Text = list[i].SN2.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 13].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 13].Text = list[i].SN3.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 14].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 14].Text = list[i].SN4.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 15].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 15].Text = list[i].SN5.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 16].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 16].Text = list[i].SN6.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 17].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 17].Text = list[i].SN7.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 18].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 18].Text = list[i].SN8.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 19].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 19].Text = list[i].SN9.ToString();

                }
            }
        }
        /// <summary>
        /// 保险类报表——利润表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_BX_LRB(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSQ;

            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + comp.NSRSBH.ToString();

            IList<OD_CW_BX_Lrb> list = BLLInstance.CreateOD_CW_BX_Lrb().GetModelList("BXH=" + bsy.BXH.ToString());
            for (int i = 0; i < list.Count; i++)
            {
                // Example: a record with LC 1 fills row 5, with BQJE in column 2 and SNJE in
                // column 3.
                if (!sv.Cells[list[i].LC + 4, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 2].Text = list[i].BQJE.ToString();

                }
                if (!sv.Cells[list[i].LC + 4, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 3].Text = list[i].SNJE.ToString();

                }
            }
        }
        /// <summary>
        /// 保险类报表——资产负债表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_BX_ZCFZ(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSQ;

            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + comp.NSRSBH.ToString();

            IList<OD_CW_BX_Zcfzb> list = BLLInstance.CreateOD_CW_BX_Zcfzb().GetModelList("BXH=" + bsy.BXH.ToString());
            // Rows 6 to 47 are scanned for printed row numbers, with no "--" check.
            for (int i = 6; i <= 47; i++)
            {
                int LC = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                int LC2 = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                for (int j = 0; j < list.Count; j++)
                {
                    if (list[j].LC == LC)
                    {
                        sv.Cells[i, 2].Text = list[j].QMYE.ToString();
                        sv.Cells[i, 3].Text = list[j].NCYE.ToString();
                    }
                    if (list[j].LC == LC2)
                    {
                        sv.Cells[i, 6].Text = list[j].QMYE.ToString();
                        sv.Cells[i, 7].Text = list[j].NCYE.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// 保险类报表——现金流量表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_BX_XJLL(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSQ;

            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + comp.NSRSBH.ToString();

            IList<OD_CW_BX_Xjllb> list = BLLInstance.CreateOD_CW_BX_Xjllb().GetModelList("BXH=" + bsy.BXH.ToString());
            for (int i = 0; i < list.Count; i++)
            {
                // Example: a record with LC 1 fills row 5, columns 2 and 3.
                if (!sv.Cells[list[i].LC + 4, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 2].Text = list[i].BQJE.ToString();

                }
                if (!sv.Cells[list[i].LC + 4, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 3].Text = list[i].SNJE.ToString();

                }
            }
        }
        /// <summary>
        /// 保险类报表——所有者权益变动表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_BX_QYBD(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSQ;

            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + comp.NSRSBH.ToString();

            IList<OD_CW_BX_Syzqybdb> list = BLLInstance.CreateOD_CW_BX_Syzqybdb().GetModelList("BXH=" + bsy.BXH.ToString());
            for (int i = 0; i < list.Count; i++)
            {
                // Same 18-column layout and LC + 6 offset as the bank equity statement. Example:
                // LC 1 fills row 7.
                if (!sv.Cells[list[i].LC + 6, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 2].Text = list[i].BN1.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 3].Text = list[i].BN2.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 4].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 4].Text = list[i].BN3.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 5].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 5].Text = list[i].BN4.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 6].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 6].Text = list[i].BN5.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 7].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 7].Text = list[i].BN6.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 8].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 8].Text = list[i].BN7.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 9].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 9].Text = list[i].BN8.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 10].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 10].Text = list[i].BN9.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 11].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 11].Text = list[i].SN1.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 12].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 12].Text = list[i].SN2.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 13].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 13].Text = list[i].SN3.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 14].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 14].Text = list[i].SN4.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 15].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 15].Text = list[i].SN5.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 16].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 16].Text = list[i].SN6.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 17].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 17].Text = list[i].SN7.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 18].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 18].Text = list[i].SN8.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 19].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 19].Text = list[i].SN9.ToString();

                }
            }
        }
        /// <summary>
        /// 证券类报表——利润表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_ZQ_LRB(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSQ;

            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + comp.NSRSBH.ToString();

            IList<OD_CW_ZQ_Lrb> list = BLLInstance.CreateOD_CW_ZQ_Lrb().GetModelList("BXH=" + bsy.BXH.ToString());
            for (int i = 0; i < list.Count; i++)
            {
                // Example: a record with LC 1 fills row 5, with BQJE in column 2 and SNJE in
                // column 3.
                if (!sv.Cells[list[i].LC + 4, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 2].Text = list[i].BQJE.ToString();

                }
                if (!sv.Cells[list[i].LC + 4, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 3].Text = list[i].SNJE.ToString();

                }
            }
        }
        /// <summary>
        /// 证券类报表——资产负债表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_ZQ_ZCFZ(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSQ;

            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + comp.NSRSBH.ToString();

            IList<OD_CW_ZQ_Zcfzb> list = BLLInstance.CreateOD_CW_ZQ_Zcfzb().GetModelList("BXH=" + bsy.BXH.ToString());
            // Rows 6 to 42 are matched by printed row numbers. The fixed cells on rows 44 to 46
            // are written inside the same row loop.
            for (int i = 6; i <= 42; i++)
            {
                int LC = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                int LC2 = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                // The last 5 records are held back from the row-number match. Records at fixed
                // indices 63-67 fill cells in rows 44-46 directly, so this assumes a list of
                // exactly 68 records.
                for (int j = 0; j < list.Count - 5; j++)
                {
                    if (list[j].LC == LC)
                    {
                        sv.Cells[i, 2].Text = list[j].QMYE.ToString();
                        sv.Cells[i, 3].Text = list[j].NCYE.ToString();
                    }
                    if (list[j].LC == LC2)
                    {
                        sv.Cells[i, 6].Text = list[j].QMYE.ToString();
                        sv.Cells[i, 7].Text = list[j].NCYE.ToString();
                    }
                }
                for (int j = list.Count - 5; j < list.Count; j++)
                {
                    // Only NCYE is written for these indices, into columns 2 and 6 of rows 44 to
                    // 46. With fewer than 68 records, only the indices that exist are written.
                    if (j == 63)
                    {
                        sv.Cells[44, 2].Text = list[j].NCYE.ToString();
                    }
                    if (j == 64)
                    {
                        sv.Cells[44, 6].Text = list[j].NCYE.ToString();
                    }
                    if (j == 65)
                    {
                        sv.Cells[45, 2].Text = list[j].NCYE.ToString();
                    }
                    if (j == 66)
                    {
                        sv.Cells[45, 6].Text = list[j].NCYE.ToString();
                    }
                    if (j == 67)
                    {
                        sv.Cells[46, 2].Text = list[j].NCYE.ToString();
                    }
                }

            }
        }
        /// <summary>
        /// 证券类报表——现金流量表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_ZQ_XJLL(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSQ;

            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + comp.NSRSBH.ToString();

            IList<OD_CW_ZQ_Xjllb> list = BLLInstance.CreateOD_CW_ZQ_Xjllb().GetModelList("BXH=" + bsy.BXH.ToString());
            for (int i = 0; i < list.Count; i++)
            {
                // Example: a record with LC 1 fills row 5, columns 2 and 3.
                if (!sv.Cells[list[i].LC + 4, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 2].Text = list[i].BQJE.ToString();

                }
                if (!sv.Cells[list[i].LC + 4, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 4, 3].Text = list[i].SNJE.ToString();

                }
            }
        }
        /// <summary>
        /// 证券类报表——所有者权益变动表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_ZQ_QYBD(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSQ;

            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + comp.NSRSBH.ToString();

            IList<OD_CW_ZQ_Syzqybdb> list = BLLInstance.CreateOD_CW_ZQ_Syzqybdb().GetModelList("BXH=" + bsy.BXH.ToString());
            for (int i = 0; i < list.Count; i++)
            {
                // Example: a record with LC 1 fills row 7, columns 2 to 19.
                if (!sv.Cells[list[i].LC + 6, 2].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 2].Text = list[i].BN1.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 3].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 3].Text = list[i].BN2.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 4].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 4].Text = list[i].BN3.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 5].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 5].Text = list[i].BN4.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 6].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 6].Text = list[i].BN5.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 7].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 7].Text = list[i].BN6.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 8].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 8].Text = list[i].BN7.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 9].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 9].Text = list[i].BN8.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 10].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 10].Text = list[i].BN9.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 11].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 11].Text = list[i].SN1.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 12].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 12].Text = list[i].SN2.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 13].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 13].Text = list[i].SN3.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 14].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 14].Text = list[i].SN4.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 15].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 15].Text = list[i].SN5.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 16].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 16].Text = list[i].SN6.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 17].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 17].Text = list[i].SN7.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 18].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 18].Text = list[i].SN8.ToString();

                }
                if (!sv.Cells[list[i].LC + 6, 19].Text.Contains("-"))
                {
                    sv.Cells[list[i].LC + 6, 19].Text = list[i].SN9.ToString();

                }
            }
        }
        /// <summary>
        /// 担保类报表——利润表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_DB_LRB(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSQ;

            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + comp.NSRSBH.ToString();

            IList<OD_CW_DB_Lrb> list = BLLInstance.CreateOD_CW_DB_Lrb().GetModelList("BXH=" + bsy.BXH.ToString());
            // Matched by printed row numbers. On this sheet SNJE is written before BQJE in each
            // pair.
            for (int i = 5; i <= 31; i++)
            {
                // Rows 5 to 31 are scanned, and each half is read from its printed row number in
                // column 1 or 5.
                int LC = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                int LC2 = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                for (int j = 0; j < list.Count; j++)
                {
                    if (list[j].LC == LC)
                    {
                        // SNJE goes in column 2 and BQJE in column 3, the reverse of the order
                        // used by the other income statements.
                        sv.Cells[i, 2].Text = list[j].SNJE.ToString();
                        sv.Cells[i, 3].Text = list[j].BQJE.ToString();
                    }
                    if (list[j].LC == LC2)
                    {
                        sv.Cells[i, 6].Text = list[j].SNJE.ToString();
                        sv.Cells[i, 7].Text = list[j].BQJE.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// 担保类报表——资产负债表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_DB_ZCFZ(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSQ;

            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + comp.NSRSBH.ToString();

            IList<OD_CW_DB_Zcfzb> list = BLLInstance.CreateOD_CW_DB_Zcfzb().GetModelList("BXH=" + bsy.BXH.ToString());
            // On this sheet NCYE is written before QMYE in each pair.
            for (int i = 6; i <= 53; i++)
            {
                // Rows 6 to 53 are scanned, with no "--" check.
                int LC = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                int LC2 = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                for (int j = 0; j < list.Count; j++)
                {
                    if (list[j].LC == LC)
                    {
                        // NCYE goes in column 2 and QMYE in column 3, the reverse of the other
                        // balance sheets.
                        sv.Cells[i, 2].Text = list[j].NCYE.ToString();
                        sv.Cells[i, 3].Text = list[j].QMYE.ToString();
                    }
                    if (list[j].LC == LC2)
                    {
                        sv.Cells[i, 6].Text = list[j].NCYE.ToString();
                        sv.Cells[i, 7].Text = list[j].QMYE.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// 担保类报表——所有者权益变动表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="bsy"></param>
        /// <param name="comp"></param>
        private void LoadCW_DB_QYBD(SheetView sv, OD_BB_BSY bsy, Sys_Comp comp, string strSQ)
        {
            fpSpread1.ActiveSheet.Cells[2, 0].Text = strSQ;

            fpSpread1.ActiveSheet.Cells[3, 0].Text = "编制单位:" + comp.NSRSBH.ToString();

            IList<OD_CW_DB_Syzqybdb> list = BLLInstance.CreateOD_CW_DB_Syzqybdb().GetModelList("BXH=" + bsy.BXH.ToString());
            for (int i = 5; i <= 36; i++)
            {
                // Rows 5 to 36 are scanned, and the left row number is read from column 1.
                int LC = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                // The right half's row number is read from column 4 here, and each half fills a
                // single amount column (2 or 5).
                int LC2 = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 4].Text);
                for (int j = 0; j < list.Count; j++)
                {
                    if (list[j].LC == LC)
                    {
                        // Example: if column 4 of row 8 reads 20, the record with LC 20 puts JE
                        // into column 5 of row 8.
                        sv.Cells[i, 2].Text = list[j].JE.ToString();
                    }
                    if (list[j].LC == LC2)
                    {
                        sv.Cells[i, 5].Text = list[j].JE.ToString();
                    }
                }
            }
        }
        #endregion
    }
}
