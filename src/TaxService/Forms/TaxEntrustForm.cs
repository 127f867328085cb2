/*
 * Drives a three-sheet FarPoint Spread workbook whose sheets carry the table codes 29902001,
 * 29902002 and 29902003 in their Tag, and every handler decides what to do from that code. On
 * Shown, LoadTS_XMLFileInfo fills pubXMLFileLst from table metadata and the sheets are built from
 * it. fpSpread1_ActiveSheetChanged then loads a sheet's saved rows through Load_SB_Data, at most
 * once per session, gated by bIsClickSheet and the IsLoadData flag. Edits raise Change, which
 * recomputes row and total cells. Save runs Check_Data, then a per-code Save method that finds or
 * creates a TS_BB_BSY header keyed by G3_djxh, code and strSQ, and replaces the detail rows and
 * one main row stored under its BXH. Declare refuses while any table is flagged as edited, then
 * requires TableCumulative_29902001 to pass on the saved data; pressing Enter on an ID cell calls
 * Nsr_djxh, which leaves the server's answer in the ls_ and gs_ fields that the key handler copies
 * into the row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;

using FarPoint.Win.Spread;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 委托代征申报表填报窗口
    /// </summary>
    public partial class TaxEntrustForm : Form, IFormState, ITS_SB_DeclareState
    {

        /// <summary>
        /// 申报属期
        /// </summary>
        private string strSQ = string.Empty;// 申报属期

        /// <summary>
        /// 声明：定义1个字符型变量，存放申请属期起
        /// </summary>
        private string sq_q = string.Empty;//申请属期起

        /// <summary>
        /// 声明：定义1个字符型变量，存放申请属期止
        /// </summary>
        private string sq_z = string.Empty;//申请属期止

        /// <summary>
        /// 声明：定义1个字符型变量，存放申请日期
        /// </summary>
        private string xqrq = string.Empty;//申请日期

        /// <summary>
        /// 声明：定义1个字符型变量，存放当前日期
        /// </summary>
        private string dqrq = System.DateTime.Now.ToString("yyyyMMdd");

        /// <summary>
        /// Filled by Nsr_djxh or Zrr_djxh from the djxh element of the server reply.
        /// fpSpread1_DialogKey clears it before each lookup and afterwards treats an empty string,
        /// a single space or the text "null" as a failed lookup, so it must be reset before every
        /// call.
        /// </summary>
        private string ls_djxh = ""; //雇主登记序号
        /// <summary>
        /// Receives the xm text of each zrrxxlb node in Zrr_djxh. The loop there stops at the first
        /// node whose value equals gs_nsrmc_xm, so afterwards this holds either that match or the
        /// last node's value.
        /// </summary>
        private string ls_nsrmc_xm = "";
        /// <summary>
        /// Compared with ls_nsrmc_xm in Zrr_djxh to choose which returned node's djxh is kept; when
        /// no node matches, the values from the last node remain.
        /// </summary>
        private string gs_nsrmc_xm = "";

        /// <summary>
        /// This field and the three below are outputs of Nsr_djxh, taken from the nsrmc, djzclxDm,
        /// hyDm and scjydz elements of the reply. fpSpread1_DialogKey blanks them before the call
        /// and copies them into the active row afterwards, so they only mean something right after
        /// a lookup.
        /// </summary>
        private string gs_nsrmc = "";  //企业名称
        private string gs_zclx = "";   //企业类型
        private string gs_hy = "";     //行业
        private string gs_dz = "";     //地址
        /// <summary>
        /// Holds the ID text read from the active row in fpSpread1_DialogKey; only values longer
        /// than 10 characters are passed on to Nsr_djxh.
        /// </summary>
        private string ls_glbm = "";   //管理代码

        /// <summary>
        /// Backs the ModuleType property. EnumModuleType.Query hides the add, delete, declare and
        /// feedback buttons in the Load handler and again on every sheet change; Normal leaves the
        /// buttons as the per-sheet logic sets them.
        /// </summary>
        private EnumModuleType pubModuleType = 0;

        /// <summary>
        /// 保存所有表的状态
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();

        /// <summary>
        /// 标志是否在点击SheetChanged事件
        /// </summary>
        private bool bIsClickSheet = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        public TaxEntrustForm()
        {
            InitializeComponent();

            // Runs in the constructor so that strSQ, sq_q and sq_z exist before Shown, because
            // LoadTS_XMLFileInfo, every TS_BB_BSY lookup and the saves key their records on these
            // strings.
            init_var();
        }

        /// <summary>
        /// 初始化变量
        /// </summary>
        public void init_var()
        {
            // Assumes MonthEndString1 is an eight-character yyyyMMdd string. Its first six
            // characters keep the year and month, and "01" makes the first day of that month, so
            // sq_q and sq_z span one whole month.
            sq_q = TS_SB_Date.MonthEndString1.Substring(0, 6) + "01";//对申请属期起 赋值。
            sq_z = TS_SB_Date.MonthEndString1;//对申请属期止 赋值。
            // Joins the two dates with a hyphen into a 17-character string. This exact text is the
            // period key passed to every GetModel and GetModelList call, so any change to its
            // format detaches the form from records saved earlier.
            strSQ = sq_q + "-" + sq_z;
        }

        #region ITS_SB_DeclareState 成员

        /// <summary>
        /// 申报类别
        /// </summary>
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }
        #endregion

        #region  -- 公共方法实现 --
        /// <summary>
        /// 导入报表XML文件信息
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // Clearing first lets tsbSelect_Click call this method again. Because the entries are
            // rebuilt from scratch, every IsLoadXML and IsLoadData flag is also reset.
            pubXMLFileLst.Clear();

            List<TS_BB_BXX> lstBXX = new BLL.TS_BB_BXX().GetModelList(29902);
            // Sorting by OrderNo fixes the list order. tsbExport_Click indexes pubXMLFileLst by
            // sheet index for its progress caption, so it relies on this order matching the order
            // of the sheets.
            lstBXX = lstBXX.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lstBXX.Count; i++)
            {
                // A table starts visible only if it is mandatory (IsMust == 1); optional tables
                // become visible below only when a saved selection names them. The template path
                // is the application start folder, then TaxService\BBBY, then the table's XmlPath.
                TS_XMLFileInfoEx fileInfoEx = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = lstBXX[i], // 表信息对象
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\TaxService\BBBY", lstBXX[i].XmlPath), // XML模板文件绝对路径
                    IsMust = (lstBXX[i].IsMust == 1), //是否必填表
                    IsVisible = (lstBXX[i].IsMust == 1),
                    IsLoadXML = false, // 是否已导入XML
                    IsLoadData = false// 是否已导入数据
                };
                pubXMLFileLst.Add(fileInfoEx);
            }

            // Selections are read per taxpayer ID, group 29902 and period strSQ, so a different
            // period can show a different set of optional tables.
            List<TS_BB_BXXSel> lstBXXSel = new BLL.TS_BB_BXXSel().GetModelList(
                PublicInfo.Sys_Comp.NSRSBH, 29902, strSQ);
            for (int i = 0; i < lstBXXSel.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    // Matching is on BDH. The break stops at the first match, and a selection
                    // whose BDH has no metadata entry is ignored.
                    if (lstBXXSel[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 导入数据
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {
            // Starts as an empty placeholder. The loop keeps the last sheet whose Tag equals
            // inBDH; if none matches, the load methods receive this detached sheet.
            SheetView sheet = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // The cast requires every sheet's Tag to be a boxed int; a sheet with any other
                // Tag type makes it throw InvalidCastException.
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sheet = fpSpread1.Sheets[i];
                }
            }

            // Data can only be loaded into a table whose XML template is already marked as loaded;
            // otherwise the exception below propagates to the caller.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw (new Exception("没有有加载XML"));
                    }
                }
            }

            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // The formula flag is applied every time the sheet is activated, before the
                    // once-only check below, so switching sheets re-applies it even for tables
                    // that are already loaded.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);

                    // IsLoadData makes the database load happen once per table until pubXMLFileLst
                    // is rebuilt. Later activations return here, so edits made on the sheet are
                    // not overwritten by stored data.
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    else
                    {
                        // The flag is set before loading. If the load method throws, later
                        // activations still skip the load for that table.
                        pubXMLFileLst[i].IsLoadData = true;
                    }
                    break;
                }
            }

            // Each code has its own loader because the three sheets differ in layout; any other
            // code loads no data.
            if (inBDH == 29902001)
            {
                LoadWTDZ29902001(sheet);
            }
            if (inBDH == 29902002)
            {
                LoadWTDZMX29902002(sheet);
            }
            if (inBDH == 29902003)
            {
                LoadWTDZMX29902003(sheet);
            }
        }

        /// <summary>
        /// Fills the 29902001 sheet. Its layout, as every method in this class uses it: header rows
        /// 0 to 4, with the ID in [1,1] and the name in [2,1]; detail rows from 5 to RowCount-3;
        /// the total row at RowCount-2; and the signer row at RowCount-1, with the applicant in
        /// column 1 and the date in column 3.
        /// </summary>
        private void LoadWTDZ29902001(SheetView sv)
        {
            // Writes through ActiveSheet while the rows below use sv. Both refer to the same sheet
            // when called from fpSpread1_ActiveSheetChanged, because Load_SB_Data picks sv by the
            // active sheet's Tag.
            this.fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();//纳税人识别号
            this.fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称
            this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 1, 1].Text = PublicInfo.Sys_Comp.G3_bsrxm;//申请人
            // These defaults stay only when nothing has been saved; a saved main row overwrites
            // them further down.
            this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 1, 3].Text = System.DateTime.Now.ToString("yyyy年MM月dd日");//提报日期

            // The header record is found by G3_djxh, table code and period. Null means nothing has
            // been saved for this table in this period.
            TS_BB_BSY bsyModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 29902001, strSQ);
            if (bsyModel == null)
            {
                // With no saved data, only the item combo on the template's single detail row (row
                // 5, column 1) is set up.
                FpSOperater.SetComLstCodeNameTSDATA(sv, 5, 1, "zsxm");
            }
            else if (bsyModel != null)
            {
                //是否公式校验
                if (bsyModel.SFGSJY == 1)
                {
                    // Checked is set and the handler is called directly. This way the stored
                    // SFGSJY flag is written into pubXMLFileLst and applied to the sheet even when
                    // the button already had that state and CheckedChanged would not fire.
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                // Detail rows are linked to the header only through BXH, passed as the filter text
                // "BXH=" followed by the number.
                IList<TS_WTDZ_29902001> modelLst = BLLInstance.CreateTS_WTDZ_29902001().GetModelList("BXH=" + bsyModel.BXH);
                if (modelLst.Count > 0)
                {
                    for (int i = 0; i <= modelLst.Count - 1; i++)
                    {
                        // AddLine_29902001 leaves a blank row as the last detail row, so writing
                        // to row i+5 always fills the row above that blank one. With 3 saved rows
                        // the loop ends with rows 5 to 7 filled and row 8 blank.
                        this.AddLine_29902001();
                        // The industry code goes into Tag and its display name into Text.
                        // SaveWTDZ29902001 reads the code back from Tag, so the two must be set
                        // together.
                        sv.Cells[i + 5, 0].Tag = modelLst[i].sshy.ToString();
                        sv.Cells[i + 5, 0].Text = new BLL.TS_BB_DM_HYDMMX().GetModel(modelLst[i].sshy.ToString()).MC.ToString();//行业
                        sv.Cells[i + 5, 1].Text = modelLst[i].zsxm.ToString();//征收项目
                        sv.Cells[i + 5, 2].Text = modelLst[i].zspm.ToString();//征收品目
                        sv.Cells[i + 5, 3].Text = modelLst[i].sqq.ToString();//税款所属期起
                        sv.Cells[i + 5, 4].Text = modelLst[i].sqz.ToString();//税款所属期止
                        sv.Cells[i + 5, 5].Text = modelLst[i].jsyj.ToString();//计税依据
                        sv.Cells[i + 5, 6].Text = Convert.ToString(modelLst[i].sl);//税率
                        sv.Cells[i + 5, 7].Text = modelLst[i].dwse.ToString();//单位税额
                        sv.Cells[i + 5, 8].Text = modelLst[i].ynse.ToString();//应纳税额
                        sv.Cells[i + 5, 9].Text = modelLst[i].yjse.ToString();//已缴税款
                        sv.Cells[i + 5, 10].Text = modelLst[i].jmse.ToString();//减免税额
                        sv.Cells[i + 5, 11].Text = modelLst[i].ydzse.ToString();//应代征税额
                        sv.Cells[i + 5, 12].Text = modelLst[i].yidzse.ToString();//已代征税额
                        sv.Cells[i + 5, 13].Text = modelLst[i].dzhs.ToString();//代征户数

                        // Sets the item combo on the row, then the sub-item combo in column 2,
                        // using the list name that TS_SD_Comlst_ZSXM returns for the row's item
                        // code.
                        FpSOperater.SetComLstCodeNameTSDATA(sv, i + 5, 1, "zsxm");

                        FpSOperater.SetComLstCodeNameTSDATA(sv, i + 5, 2, TS_BB_CodeToText.TS_SD_Comlst_ZSXM(modelLst[i].zsxm.ToString()));
                    }
                }

                // Removes the last detail row, which is the blank one the AddLine calls leave
                // behind. When the saved list is empty, this removes the template's only detail
                // row instead.
                sv.RemoveRows(sv.RowCount - 3, 1);
                // Totals are recomputed after the rows are rebuilt, because the total row is not
                // among the saved rows.
                Cumulative_29902001();

                //带入企业名称、纳税人识别号、申请人和提报日期
                IList<TS_DSSBB_MAIN> modelLst1 = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + bsyModel.BXH);
                if (modelLst1.Count > 0)
                {

                    // The saved main row replaces the defaults written at the top with the stored
                    // ID, name, applicant and date.
                    sv.Cells[1, 1].Text = modelLst1[0].nsrsbh;
                    sv.Cells[2, 1].Text = modelLst1[0].nsrmc;
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 1, 1].Text = modelLst1[0].sqr;
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 1, 3].Text = modelLst1[0].tbrq;
                }
            }

            // Shows the report status for strSQ on the spread, after either branch.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        /// <summary>
        /// Fills the 29902002 sheet. It shares the 29902001 layout (detail rows 5 to RowCount-3,
        /// total at RowCount-2, signer at RowCount-1) but uses columns 0 to 25; column 5 carries
        /// the industry code in Tag, and column 25 holds the djxh found by the Enter lookup.
        /// </summary>
        private void LoadWTDZMX29902002(SheetView sv)
        {
            this.fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();//纳税人识别号
            this.fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称
            this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 1, 1].Text = PublicInfo.Sys_Comp.G3_bsrxm;//申请人
            this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 1, 3].Text = System.DateTime.Now.ToString("yyyy年MM月dd日");//提报日期

            TS_BB_BSY bsyModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 29902002, strSQ);
            if (bsyModel == null)
            {
                // Without saved data, only the item combo on row 5, column 6 is prepared.
                FpSOperater.SetComLstCodeNameTSDATA(sv, 5, 6, "zsxm");
            }
            else if (bsyModel != null)
            {
                //是否公式校验
                if (bsyModel.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_WTDZMX_29902002> modelLst = BLLInstance.CreateTS_WTDZMX_29902002().GetModelList("BXH=" + bsyModel.BXH);
                if (modelLst.Count > 0)
                {
                    for (int i = 0; i <= modelLst.Count - 1; i++)
                    {
                        // Rows grow as in the 29902001 loader: each call leaves a trailing blank
                        // row, which is removed after the loop.
                        this.AddLine_29902002();
                        sv.Cells[i + 5, 0].Text = modelLst[i].bdznsrsbh.ToString();//被代征纳税人识别号
                        sv.Cells[i + 5, 1].Text = modelLst[i].bdznsrmc.ToString();//被代征纳税人名称
                        sv.Cells[i + 5, 2].Text = modelLst[i].bdzcbmc.ToString();//被代征纳税人纳税人名称
                        sv.Cells[i + 5, 3].Text = modelLst[i].bdzcbsbh.ToString();//被代征纳税人纳税人识别号
                        sv.Cells[i + 5, 5].Text = new BLL.TS_BB_DM_HYDMMX().GetModel(modelLst[i].sshy.ToString()).MC.ToString();//行业
                        sv.Cells[i + 5, 5].Tag = modelLst[i].sshy.ToString();
                        sv.Cells[i + 5, 6].Text = modelLst[i].zsxm.ToString();//征收项目
                        sv.Cells[i + 5, 7].Text = modelLst[i].zspm.ToString();//征收品目
                        sv.Cells[i + 5, 8].Text = modelLst[i].zszm.ToString();//征收子目
                        sv.Cells[i + 5, 9].Text = modelLst[i].sqq.ToString();//税款所属期起
                        sv.Cells[i + 5, 10].Text = modelLst[i].sqz.ToString();//税款所属期止
                        sv.Cells[i + 5, 11].Text = modelLst[i].jsyj.ToString();//计税依据
                        sv.Cells[i + 5, 12].Text = Convert.ToString(modelLst[i].sl);//税率
                        sv.Cells[i + 5, 13].Text = modelLst[i].dwse.ToString();//单位税额
                        sv.Cells[i + 5, 14].Text = modelLst[i].ynse.ToString();//应纳税额
                        sv.Cells[i + 5, 15].Text = modelLst[i].jmxzdm.ToString();//减免性质代码
                        sv.Cells[i + 5, 16].Text = modelLst[i].jmxzmc.ToString();//减免性质名称
                        sv.Cells[i + 5, 17].Text = modelLst[i].jmse.ToString();//减免税额
                        sv.Cells[i + 5, 18].Text = modelLst[i].yjse.ToString();//已缴税款
                        sv.Cells[i + 5, 19].Text = modelLst[i].ydzse.ToString();//应代征税额
                        sv.Cells[i + 5, 20].Text = modelLst[i].yidzse.ToString();//已代征税额
                        sv.Cells[i + 5, 21].Text = modelLst[i].dzhs.ToString();//代征户数
                        sv.Cells[i + 5, 22].Text = modelLst[i].sybz.ToString();//适用标准
                        sv.Cells[i + 5, 23].Text = modelLst[i].sybh.ToString();//适用比率
                        sv.Cells[i + 5, 24].Text = modelLst[i].syzl.ToString();//适用数量
                        sv.Cells[i + 5, 25].Text = modelLst[i].djxh.ToString();//登记序号
                        FpSOperater.SetComLstCodeNameTSDATA(sv, i + 5, 6, "zsxm");

                        FpSOperater.SetComLstCodeNameTSDATA(sv, i + 5, 7, TS_BB_CodeToText.TS_SD_Comlst_ZSXM(modelLst[i].zsxm.ToString()));
                    }
                }

                sv.RemoveRows(sv.RowCount - 3, 1);
                // Cumulative_29902002 also recomputes cells of each row. Column 19 is always
                // overwritten, and column 14 is overwritten where sl or dwse is non-zero, so the
                // stored ynse and ydzse values shown above can be replaced by computed ones.
                Cumulative_29902002();

                //带入企业名称、纳税人识别号、申请人和提报日期
                IList<TS_DSSBB_MAIN> modelLst1 = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + bsyModel.BXH);
                if (modelLst1.Count > 0)
                {

                    sv.Cells[1, 1].Text = modelLst1[0].nsrsbh;
                    sv.Cells[2, 1].Text = modelLst1[0].nsrmc;
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 1, 1].Text = modelLst1[0].sqr;
                    this.fpSpread1.ActiveSheet.Cells[sv.RowCount - 1, 3].Text = modelLst1[0].tbrq;
                }
            }
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        /// <summary>
        /// Fills the 29902003 sheet, whose layout differs. Detail rows run from row 2 to the last
        /// row, with no total or signer row, and column 0 carries the running row number, so no
        /// header cells are written here.
        /// </summary>
        private void LoadWTDZMX29902003(SheetView sv)
        {
            TS_BB_BSY bsyModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 29902003, strSQ);
            if (bsyModel == null)
            {
                // Without saved data, only the item combo on row 2, column 11 is prepared.
                FpSOperater.SetComLstCodeNameTSDATA(sv, 2, 11, "zsxm");
            }
            else if (bsyModel != null)
            {
                //是否公式校验
                if (bsyModel.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }

                IList<TS_WTDZMX_29902003> modelLst = BLLInstance.CreateTS_WTDZMX_29902003().GetModelList("BXH=" + bsyModel.BXH);
                if (modelLst.Count > 0)
                {
                    // Adds one row fewer than the saved count, because the template already has
                    // one detail row and AddLine_29902003 leaves no spare blank. For example, 3
                    // saved rows give 2 calls and fill rows 2, 3 and 4.
                    for (int i = 0; i < modelLst.Count - 1; i++)
                    {
                        this.AddLine_29902003();
                    }
                }
                // Record i goes to row i+2. With an empty list the loop does not run and the
                // template row is left as it is.
                for (int i = 0; i <= modelLst.Count - 1; i++)
                {
                    sv.Cells[i + 2, 1].Text = modelLst[i].bdznsrsbh.ToString();//被代征人纳税人识别号
                    sv.Cells[i + 2, 2].Text = modelLst[i].bdznsrmc.ToString();//被代征人纳税人名称
                    // Column 3 gets the name looked up by the stored bdzdjzclx code and keeps the
                    // code in Tag, which SaveWTDZMX29902003 reads back.
                    sv.Cells[i + 2, 3].Value = new BLL.TS_BB_DM_HYDMMX().GetModel(modelLst[i].bdzdjzclx.ToString()).MC.ToString();//被代征人登记注册类型
                    sv.Cells[i + 2, 3].Tag = modelLst[i].bdzdjzclx.ToString();
                    sv.Cells[i + 2, 4].Text = modelLst[i].bdzdz.ToString();//被代征人地址
                    sv.Cells[i + 2, 5].Text = modelLst[i].pzzl.ToString();//票证种类
                    sv.Cells[i + 2, 6].Text = modelLst[i].pzzg.ToString();//票证字轨
                    sv.Cells[i + 2, 7].Text = modelLst[i].pzhm.ToString();//票证号码
                    sv.Cells[i + 2, 8].Text = modelLst[i].kjrq.ToString();//开具日期
                    sv.Cells[i + 2, 9].Text = modelLst[i].tfrq.ToString();//退付日期
                    sv.Cells[i + 2, 10].Text = new BLL.TS_BB_DM_HYDMMX().GetModel(modelLst[i].sshy.ToString()).MC.ToString();//行业
                    sv.Cells[i + 2, 10].Tag = modelLst[i].sshy.ToString();
                    sv.Cells[i + 2, 11].Text = modelLst[i].zsxm.ToString();//征收项目
                    sv.Cells[i + 2, 12].Text = modelLst[i].zspm.ToString();//征收品目
                    sv.Cells[i + 2, 13].Text = modelLst[i].zszm.ToString();//征收子目
                    sv.Cells[i + 2, 14].Text = modelLst[i].sqq.ToString();//税款所属期起
                    sv.Cells[i + 2, 15].Text = modelLst[i].sqz.ToString();//税款所属期止
                    sv.Cells[i + 2, 16].Text = modelLst[i].yskm.ToString();//预算科目
                    sv.Cells[i + 2, 17].Text = modelLst[i].ysfpbl.ToString();//预算分配比率
                    sv.Cells[i + 2, 18].Text = modelLst[i].skgk.ToString();//税款国库
                    sv.Cells[i + 2, 19].Text = modelLst[i].kssl.ToString();//课税数量
                    sv.Cells[i + 2, 20].Text = modelLst[i].jsje.ToString();//计税金额
                    sv.Cells[i + 2, 21].Text = modelLst[i].xssr.ToString();//销售收入
                    sv.Cells[i + 2, 22].Text = modelLst[i].sl.ToString();//税率
                    sv.Cells[i + 2, 23].Text = modelLst[i].yjse.ToString();//应缴税额
                    sv.Cells[i + 2, 24].Text = modelLst[i].kjse.ToString();//扣减税额
                    sv.Cells[i + 2, 25].Text = modelLst[i].sjse.ToString();//实缴税额
                    sv.Cells[i + 2, 26].Text = modelLst[i].djxh.ToString();//登记序号
                    sv.Cells[i + 2, 27].Text = modelLst[i].pzhq.ToString();//票证号起
                    sv.Cells[i + 2, 28].Text = modelLst[i].pzhz.ToString();//票证号止
                    // Item and sub-item combos are rebuilt per row; the sub-item list is chosen by
                    // the row's item code.
                    FpSOperater.SetComLstCodeNameTSDATA(sv, i + 2, 11, "zsxm");

                    FpSOperater.SetComLstCodeNameTSDATA(sv, i + 2, 12, TS_BB_CodeToText.TS_SD_Comlst_ZSXM(modelLst[i].zsxm.ToString()));
                }
            }
            // Status display runs whether or not saved data was found.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }




        /// <summary>
        /// 检验数据
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool Check_Data(SheetView sv)
        {
            // Ending the edit first commits a value still in the cell editor, so the checks below
            // see what the user typed.
            fpSpread1.StopCellEditing();
            // Every check depends on the formula toggle; with it off, the method returns true
            // without checking anything.
            if (this.tsbFormula.Checked)
            {
                // For 29902001 the loops cover detail rows 5 to RowCount-3 and report row+1 as the
                // row number. Each loop checks one column across every row and returns on the
                // first blank, so the order of the loops decides which problem the user sees
                // first.
                if ((int)sv.Tag == 29902001)
                {
                    //公式校验失败，被代征这人的行业为空
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        if (sv.Cells[row, 0].Text == "" || (sv.Cells[row, 0].Text) == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "所属行业不能为空，请选择所属行业！");
                            return false;
                        }
                    }

                    //公式校验失败，被代征人的征收项目为空
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        if (sv.Cells[row, 1].Text == "" || (sv.Cells[row, 1].Text) == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "征收项目不能为空，请选择征收项目！");
                            return false;
                        }
                    }

                    //公式校验失败，被代征这人的征收品目为空
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        if (sv.Cells[row, 2].Text == "" || (sv.Cells[row, 2].Text) == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "征收品目不能为空，请审核！");
                            return false;
                        }
                    }

                    //公式校验失败，被代征这人的计税依据为空
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        if (sv.Cells[row, 5].Text == "" || (sv.Cells[row, 5].Text) == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "计税依据不能为空，请审核！");
                            return false;
                        }
                    }

                    //公式校验失败，税率为空
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        if (sv.Cells[row, 6].Text == "" || (sv.Cells[row, 6].Text) == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "税率不能为空，请审核！");
                            return false;
                        }
                    }

                    //公式校验失败，单位税额为空
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        if (sv.Cells[row, 7].Text == "" || (sv.Cells[row, 7].Text) == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "单位税额不能为空，请审核！");
                            return false;
                        }
                    }

                    //公式校验失败，被代征这人的应纳税额为空
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        if (sv.Cells[row, 8].Text == "" || (sv.Cells[row, 8].Text) == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "应纳税额不能为空，请审核！");
                            return false;
                        }
                    }
                    //公式校验失败，被代征这人的已缴税款为空
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        if (sv.Cells[row, 9].Text == "" || (sv.Cells[row, 9].Text) == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "已缴税款不能为空，请审核！");
                            return false;
                        }
                    }
                    //公式校验失败，减免税额为空
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        if (sv.Cells[row, 10].Text == "" || (sv.Cells[row, 10].Text) == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "减免税额不能为空，请审核！");
                            return false;
                        }
                    }
                    //公式校验失败，应代征税额为空
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        if (sv.Cells[row, 11].Text == "" || (sv.Cells[row, 11].Text) == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "应代征税额不能为空，请审核！");
                            return false;
                        }
                    }
                    //公式校验失败，已代征税额为空
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        if (sv.Cells[row, 12].Text == "" || (sv.Cells[row, 0].Text) == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "已代征税额不能为空，请审核！");
                            return false;
                        }
                    }
                    //公式校验失败，被代征这人户数为空
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        if (sv.Cells[row, 13].Text == "" || (sv.Cells[row, 0].Text) == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "代征户（次）数不能为空，请审核！");
                            return false;
                        }
                    }
                }
                // Checks for 29902002 cover the same detail rows, 5 to RowCount-3. Most loops test
                // one column; the later ones apply rules across columns.
                if ((int)sv.Tag == 29902002)
                {
                    string str1 = "";
                    string str2 = "";
                    decimal dcm1 = new decimal(0.00);
                    decimal dcm2 = new decimal(0.00);
                    //公式校验失败，被代征纳税人识别号为空
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        // Columns 13 (dwse) and 12 (sl) are parsed with GetDecimalFromCellText,
                        // and a row where both are non-zero fails. Only one of the two may be
                        // filled, which is the same rule Cumulative_29902002 uses to pick its
                        // multiplier.
                        dcm1 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 13].Text.ToString());
                        dcm2 = TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 12].Text.ToString());
                        if (dcm1 != 0.00m && dcm2 != 0.00m)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "税率、单位税额只能填写其中一项，请重新填写！");
                            return false;
                        }
                        if (sv.Cells[row, 0].Text == "" || (sv.Cells[row, 0].Text) == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "被代征纳税人识别号不能为空，请审核！");
                            return false;
                        }
                    }
                    //公式校验失败，被代征纳税人名称为空
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        if (sv.Cells[row, 1].Text == "" || (sv.Cells[row, 1].Text) == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "被代征纳税人名称不能为空，请审核！");
                            return false;
                        }
                    }
                    //公式校验失败，所属行业为空
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        if (sv.Cells[row, 5].Text == "" || (sv.Cells[row, 5].Text) == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "所属行业不能为空，请审核！");
                            return false;
                        }
                    }
                    //公式校验失败，征收项目为空
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        if (sv.Cells[row, 6].Text == "" || (sv.Cells[row, 6].Text) == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "征收项目不能为空，请审核！");
                            return false;
                        }
                    }
                    //公式校验失败，征收品目为空
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        if (sv.Cells[row, 7].Text == "" || (sv.Cells[row, 7].Text) == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "征收品目不能为空，请审核！");
                            return false;
                        }
                    }
                    //公式校验失败，税款所属期起为空
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        if (sv.Cells[row, 9].Text == "" || (sv.Cells[row, 9].Text) == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "税款所属期起不能为空，请审核！");
                            return false;
                        }
                    }
                    //公式校验失败，税款所属期止为空
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        if (sv.Cells[row, 10].Text == "" || (sv.Cells[row, 10].Text) == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "税款所属期止不能为空，请审核！");
                            return false;
                        }
                    }
                    //公式校验失败，计税依据为空
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        if (sv.Cells[row, 11].Text == "" || (sv.Cells[row, 11].Text) == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "计税依据不能为空，请审核！");
                            return false;
                        }
                    }
                    //公式校验失败，税率、单位税额为空
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        // The row fails only when both texts are blank. Together with the earlier
                        // check, at least one of columns 12 and 13 must have text, and not both
                        // may be non-zero.
                        if ((sv.Cells[row, 12].Text == "" || (sv.Cells[row, 12].Text) == null) && (sv.Cells[row, 13].Text == "" || (sv.Cells[row, 13].Text) == null))
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "税率、单位税额不能同时为空，请审核！");
                            return false;
                        }
                    }
                    //公式校验失败，应纳税额为空
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        if (sv.Cells[row, 14].Text == "" || (sv.Cells[row, 14].Text) == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "应纳税额不能为空，请审核！");
                            return false;
                        }
                    }

                    // Per-row rules that tie the exemption code in column 15 to the amount in
                    // column 17, and compare that amount with column 19.
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        // When an exemption code is present, its amount must not be zero and the
                        // code must be valid within the period.
                        if ((sv.Cells[row, 15].Text) != "" && (sv.Cells[row, 15].Text) != null)
                        {
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 17].Text) == 0.00m)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "减免性质代码不为空，减免税额不能为0，请审核！");
                                return false;
                            }
                            // Reformats sq_q and sq_z from yyyyMMdd to yyyy-MM-dd for
                            // TS_Check_Data.IsValid; both must be eight characters long or
                            // Substring throws.
                            str1 = sq_q.Substring(0, 4) + "-" + sq_q.Substring(4, 2) + "-" + sq_q.Substring(6, 2);
                            str2 = sq_z.Substring(0, 4) + "-" + sq_z.Substring(4, 2) + "-" + sq_z.Substring(6, 2);

                            //单元格，减免性质代码,起日期，止日期。
                            if (!(TS_Check_Data.IsValid(sv.Cells[row, 15].Text, str1, str2)))
                            {
                                MessageEx.ShowWarnMsg("数据项第" + row.ToString() + "行【减免性质代码】对应的有效期不在申报属期范围内，请核实！");
                                return false;
                            }
                        }

                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 17].Text) > 0.00m)
                        {
                            if ((sv.Cells[row, 15].Text == "") && (sv.Cells[row, 15].Text == null))
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "减免税额大于0，减免性质不能为空，请审核！");
                                return false;
                            }
                        }

                        // The amount in column 17 may not exceed column 19.
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 17].Text) > TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 19].Text))
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "减免税额不能大于应代征税额，请审核！");
                            return false;
                        }

                    }

                    //公式校验失败，应代征税额为空
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        if (sv.Cells[row, 19].Text == "" || (sv.Cells[row, 19].Text) == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "应代征税额不能为空，请审核！");
                            return false;
                        }
                    }

                    //公式校验失败，代征户(次)数为空
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        if (sv.Cells[row, 21].Text == "" || (sv.Cells[row, 21].Text) == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行" + "代征户（次）数不能为空，请审核！");
                            return false;
                        }
                    }



                    // A second bound: column 17 may not exceed column 14 either.
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 17].Text) > TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 14].Text))
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "减免税额不能大于应代征税额，请审核！");
                            return false;
                        }
                    }

                    // Code and amount must both be empty or both be filled. An empty code with a
                    // positive amount fails, and a code with a zero amount fails; only the empty
                    // string counts as no code here.
                    for (int row = 5; row < sv.RowCount - 2; row++)
                    {
                        if ((sv.Cells[row, 15].Text) == "")
                        {
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 17].Text) > 0.00m)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行，减免性质代码、减免额必须同时为空或者同时不为空，请审核！");
                                return false;
                            }
                        }

                        if ((sv.Cells[row, 15].Text) != "")
                        {
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 17].Text) == 0.00m)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (row + 1) + "行，减免性质代码、减免额必须同时为空或者同时不为空，请审核！");
                                return false;
                            }
                        }


                    }


                }

                // Checks for 29902003 run over rows 2 to RowCount-1. Messages show row-1, which
                // matches the number in column 0, because the renumbering loops write i into row
                // i+1 (row 2 shows 1).
                if ((int)sv.Tag == 29902003)
                {
                    string zsxm = "";
                    string zspm = "";
                    string zsxmRow = "";
                    string zspmRow = "";
                    string sqq = "";
                    string sqz = "";
                    decimal ydzse = new decimal(0.00);
                    decimal ydzseToTable = new decimal(0.00);

                    //被代征人纳税人识别号必填项	
                    for (int row = 2; row < sv.RowCount; row++)
                    {
                        // Each row must pass all its checks before the next row is examined, so
                        // problems are reported row by row, not column by column.
                        if ((sv.Cells[row, 1].Text == "" || (sv.Cells[row, 1].Text) == null))
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row - 1) + "行" + "纳税人识别号不能为空，请审核！");
                            return false;
                        }

                        if ((sv.Cells[row, 2].Text == "" || (sv.Cells[row, 2].Text) == null))
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row - 1) + "行" + "纳税人名称不能为空请检查对应的纳税人识别号是否有效，请审核！");
                            return false;
                        }

                        if ((sv.Cells[row, 5].Text == "" || (sv.Cells[row, 5].Text) == null))
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row - 1) + "行" + "票证种类不能为空，请审核！");
                            return false;
                        }

                        if ((sv.Cells[row, 6].Text == "" || (sv.Cells[row, 6].Text) == null))
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row - 1) + "行" + "票证字轨不能为空，请审核！");
                            return false;
                        }

                        if ((sv.Cells[row, 7].Text == "" || (sv.Cells[row, 7].Text) == null))
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row - 1) + "行" + "票证号码不能为空，请审核！");
                            return false;
                        }

                        // The ticket number must be exactly 8 characters after trimming. The range
                        // check further down compares it as text with the 8-character bounds in
                        // columns 27 and 28.
                        if (!(sv.Cells[row, 7].Text.Trim().Length == 8))
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row - 1) + "行" + "票证号码不为8位，请审核！");
                            return false;
                        }

                        // Date check for column 8. The pattern accepts digits with an optional dot
                        // and one digit, the length must be 8, and then year, month and day are
                        // each checked as text.
                        string sTmp = sv.Cells[row, 8].Text.Trim();
                        string pattern = "^\\d+(\\.\\d)?$";
                        if (!(System.Text.RegularExpressions.Regex.IsMatch(sTmp, pattern)))
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row - 1) + "行" + "开具日期列必须为数字，请核实！");
                            return false;
                        }
                        if (sTmp.Length != 8)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row - 1) + "行" + "开具日期列必须为8位数字，请核实！");
                            return false;
                        }
                        // Four-digit strings compare in numeric order, so this keeps the year
                        // between 1900 and 2050 inclusive.
                        if (string.Compare(sTmp.Substring(0, 4), "1900") < 0 || string.Compare(sTmp.Substring(0, 4), "2050") > 0)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row - 1) + "行" + "开具日期年份不正确");
                            return false;
                        }
                        // The same text comparison keeps the two-digit month between 01 and 12.
                        if (string.Compare(sTmp.Substring(4, 2), "01") < 0 || string.Compare(sTmp.Substring(4, 2), "12") > 0)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row - 1) + "行" + "开具日期月份不正确");
                            return false;
                        }
                        int iYear = 0, iMonth = 0;
                        string sDay = "";
                        iYear = Convert.ToInt32(sTmp.ToString().Substring(0, 4));
                        iMonth = Convert.ToInt32(sTmp.ToString().Substring(4, 2));
                        // Builds a yyyyMMdd string for the month's last day and keeps its last two
                        // characters. For February of a non-leap year, DaysInMonth returns 28, so
                        // day 29 fails below.
                        sDay = string.Format("{0}{1}{2}",
                            iYear,
                            iMonth.ToString("D2"),
                            System.DateTime.DaysInMonth(iYear, iMonth).ToString("D2"));
                        sDay = sDay.Substring(6, 2);
                        // The day must lie between 01 and the month's last day, again compared as
                        // two-digit text.
                        if (string.Compare(sTmp.Substring(6, 2), "01") < 0 || string.Compare(sTmp.Substring(6, 2), sDay) > 0)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row - 1) + "行" + "开具日期，日期部分不正确");
                            return false;
                        }
                        //填写对象：字符	征收项目为必填项
                        if ((sv.Cells[row, 11].Text == "" || (sv.Cells[row, 11].Text) == null))
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row - 1) + "行" + "征收项目不能为空，请审核！");
                            return false;
                        }

                        //填写对象：字符	征收品目为必填项
                        if ((sv.Cells[row, 12].Text == "" || (sv.Cells[row, 12].Text) == null))
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row - 1) + "行" + "征收品目不能为空，请审核！");
                            return false;
                        }

                        // Column 20 must parse to a non-zero amount.
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[row, 20].Text) == 0.00m)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row - 1) + "行" + "计税金额不能为0，请审核！");
                            return false;
                        }
                        // Column 26 holds the djxh written by the Enter lookup; an empty cell
                        // means no lookup succeeded for this row's ID.
                        if (sv.Cells[row, 26].Text == "" || (sv.Cells[row, 26].Text) == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row - 1) + "行" + "纳税人识别号在税务局没有登记，请审核！");
                            return false;
                        }

                        //票证号码必须在票证号起止范围内
                        string pzhm = sv.Cells[row, 7].Text;
                        string pzhq = sv.Cells[row, 27].Text;
                        string pzhz = sv.Cells[row, 28].Text;
                        // With 8-digit strings in all three cells, text order matches numeric
                        // order. A number equal to either bound passes.
                        if (string.Compare(pzhm, pzhq) < 0 || string.Compare(pzhm, pzhz) > 0)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (row - 1) + "行" + "票证号码不在正确范围内，请审核！");
                            return false;
                        }
                    }

                    //与主表的应代征税额核对
                    TS_BB_BSY bsyModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 29902001, strSQ);
                    if (bsyModel != null)
                    {
                        IList<TS_WTDZ_29902001> modelLst01 = BLLInstance.CreateTS_WTDZ_29902001().GetModelList("BXH=" + bsyModel.BXH);
                        for (int j = 0; j <= modelLst01.Count - 1; j++)
                        {
                            zsxm = modelLst01[j].zsxm.ToString();
                            zspm = modelLst01[j].zspm.ToString();
                            sqq = modelLst01[j].sqq.ToString();
                            sqz = modelLst01[j].sqz.ToString();
                            ydzse = new decimal(0.00);
                            ydzseToTable = new decimal(0.00);
                            ydzse = TS_DataConvert.GetDecimalFromCellText(modelLst01[j].ydzse.ToString());
                            for (int i = 2; i < fpSpread1.ActiveSheet.RowCount; i++)
                            {
                                zsxmRow = this.fpSpread1.ActiveSheet.Cells[i, 11].Value.ToString();
                                zspmRow = this.fpSpread1.ActiveSheet.Cells[i, 12].Value.ToString();
                                if (zsxmRow == zsxm && zspmRow == zspm && this.fpSpread1.ActiveSheet.Cells[i, 14].Text == sqq && this.fpSpread1.ActiveSheet.Cells[i, 15].Text == sqz)
                                {
                                    ydzseToTable = ydzseToTable + TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[i, 25].Text);
                                }
                            }
                            if (ydzse != ydzseToTable)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "填写信息与主表不符，请审核！");
                                return false;
                            }

                        }
                    }


                }

            }



            // Reached only when the toggle is off or every check for the sheet's code passed;
            // codes other than the three listed also pass.
            return true;
        }

        /// <summary>
        /// Saves the 29902001 sheet. It makes sure a TS_BB_BSY header exists, updates the header's
        /// formula flag, then replaces all detail rows and the single main row stored under the
        /// header's BXH.
        /// </summary>
        private void SaveWTDZ29902001(SheetView sheet)
        {
            int iBdh = (int)sheet.Tag;//表代号
            // Find-or-create: a missing header is added and then read back, so bsyModel carries
            // the stored BXH that the row lists below are keyed on.
            TS_BB_BSY bsyModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 29902001, strSQ);
            if (bsyModel == null)
            {
                TS_BB_BSY tbbsyModel = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,//纳税人识别号
                    BDH = 29902001,//表单号
                    SSSQ = strSQ,//所属属期
                    LRSJ = System.DateTime.Now,//录入时间
                    QSSJ = string.Empty,//起始时间
                    JZSJ = string.Empty,//截止时间
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBdh),//是否公式校验
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,//登记序号
                };
                BLLInstance.CreateTS_BB_BSY().Add(tbbsyModel);
                bsyModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 29902001, strSQ);
            }
            if (bsyModel != null)
            {
                // The header is updated on every save, including one just created, so SFGSJY
                // follows the table's current toggle.
                bsyModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBdh);
                BLLInstance.CreateTS_BB_BSY().Update(bsyModel);

                List<TS_WTDZ_29902001> modelList = new List<TS_WTDZ_29902001>() { };
                // Rows 5 to RowCount-3 are the detail rows. lc stores the sheet row index, so the
                // first detail row is saved with lc 5; the loader ignores lc and places rows by
                // list order.
                for (int i = 5; i <= fpSpread1.ActiveSheet.RowCount - 3; i++)
                {
                    TS_WTDZ_29902001 model = new TS_WTDZ_29902001();
                    // Column 0's Tag must hold the industry code, and columns 1 and 2 must have a
                    // combo Value. A missing Tag or Value makes ToString throw, which
                    // tsbSave_Click catches and reports as a save error.
                    model = new TS_WTDZ_29902001()
                    {
                        bxh = bsyModel.BXH,
                        lc = i,
                        sshy = sheet.Cells[i, 0].Tag.ToString(),
                        zsxm = sheet.Cells[i, 1].Value.ToString(),
                        zspm = sheet.Cells[i, 2].Value.ToString(),
                        sqq = sheet.Cells[i, 3].Text,
                        sqz = sheet.Cells[i, 4].Text,
                        jsyj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                        sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        dwse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        ynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text),
                        yjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 9].Text),
                        jmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 10].Text),
                        ydzse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text),
                        yidzse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text),
                        dzhs = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 13].Text)
                    };

                    fpSpread1.StopCellEditing();
                    modelList.Add(model);
                }
                List<TS_DSSBB_MAIN> MAINmodelList = new List<TS_DSSBB_MAIN>() { };
                TS_DSSBB_MAIN modelMain = new TS_DSSBB_MAIN();
                // Builds one main row with lc 1. Its sqq and sqz come from detail row 5, columns 3
                // and 4, and sqr comes from the signer row; most other fields are fixed empty
                // strings or zeros.
                modelMain = new TS_DSSBB_MAIN()
                {
                    bxh = bsyModel.BXH,
                    lc = 1,
                    bdh = 29902001,
                    glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),//纳税人识别号
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),//纳税人名称
                    xmdm = "",
                    xmmc = "",
                    //期限单独赋值
                    sqq = sheet.Cells[5, 3].Text.Trim(),
                    sqz = sheet.Cells[5, 4].Text.Trim(),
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
                    sqr = sheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 1].Text,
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
                    slrq = "",
                    sljg = "",
                    bz = ""
                };
                fpSpread1.StopCellEditing();
                MAINmodelList.Add(modelMain);

                // DeleteAddTran receives the header's BXH and the full list, replacing what was
                // stored. The detail rows and the main row go through two separate calls.
                BLLInstance.CreateTS_WTDZ_29902001().DeleteAddTran(bsyModel.BXH, modelList);
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(bsyModel.BXH, MAINmodelList);
            }

            // An operation log entry is written after the save attempt, whether or not a header
            // was found.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-委托代征-委托代征税款报告表-保存数据");

            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        /// <summary>
        /// Follows the same find-or-create and replace sequence as SaveWTDZ29902001, for the
        /// 29902002 sheet and its columns 0 to 25.
        /// </summary>
        private void SaveWTDZMX29902002(SheetView sheet)
        {
            int iBdh = (int)sheet.Tag;//表代号
            TS_BB_BSY bsyModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 29902002, strSQ);
            if (bsyModel == null)
            {
                TS_BB_BSY tbbsyModel = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,//纳税人识别号
                    BDH = 29902002,//表单号
                    SSSQ = strSQ,//所属属期
                    LRSJ = System.DateTime.Now,//录入时间
                    QSSJ = string.Empty,//起始时间
                    JZSJ = string.Empty,//截止时间
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBdh),//是否公式校验
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,//登记序号
                };
                BLLInstance.CreateTS_BB_BSY().Add(tbbsyModel);
                bsyModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 29902002, strSQ);
            }
            if (bsyModel != null)
            {

                bsyModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBdh);//是否公式校验
                BLLInstance.CreateTS_BB_BSY().Update(bsyModel);

                List<TS_WTDZMX_29902002> modelList = new List<TS_WTDZMX_29902002>() { };
                for (int i = 5; i <= fpSpread1.ActiveSheet.RowCount - 3; i++)
                {
                    TS_WTDZMX_29902002 model = new TS_WTDZMX_29902002();
                    // Column 5's Tag and the Values of columns 6 and 7 must be set, otherwise
                    // ToString throws and tsbSave_Click reports an error. Column 25 saves the djxh
                    // from the Enter lookup.
                    model = new TS_WTDZMX_29902002()
                    {
                        bxh = bsyModel.BXH,
                        lc = i,
                        bdznsrsbh = sheet.Cells[i, 0].Text,
                        bdznsrmc = sheet.Cells[i, 1].Text,
                        bdzcbmc = sheet.Cells[i, 2].Text,
                        bdzcbsbh = sheet.Cells[i, 3].Text,
                        sshy = sheet.Cells[i, 5].Tag.ToString(),
                        zsxm = sheet.Cells[i, 6].Value.ToString(),
                        zspm = sheet.Cells[i, 7].Value.ToString(),
                        zszm = sheet.Cells[i, 8].Text,
                        sqq = sheet.Cells[i, 9].Text,
                        sqz = sheet.Cells[i, 10].Text,
                        jsyj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text),
                        sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 12].Text),
                        dwse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 13].Text),
                        ynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 14].Text),
                        jmxzdm = sheet.Cells[i, 15].Text,
                        jmxzmc = sheet.Cells[i, 16].Text,
                        jmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 17].Text),
                        yjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 18].Text),
                        ydzse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 19].Text),
                        yidzse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 20].Text),
                        dzhs = TS_DataConvert.GetInt32FromCellText(sheet.Cells[i, 21].Text),
                        sybz = sheet.Cells[i, 22].Text,
                        sybh = sheet.Cells[i, 23].Text,
                        syzl = sheet.Cells[i, 24].Text,
                        djxh = sheet.Cells[i, 25].Text,
                    };
                    fpSpread1.StopCellEditing();
                    modelList.Add(model);

                }

                List<TS_DSSBB_MAIN> MAINmodelList = new List<TS_DSSBB_MAIN>() { };
                TS_DSSBB_MAIN modelMain = new TS_DSSBB_MAIN();
                // Unlike the 29902001 main row, sqq and sqz come from sq_q and sq_z, not from a
                // detail row.
                modelMain = new TS_DSSBB_MAIN()
                {
                    bxh = bsyModel.BXH,
                    lc = 1,
                    bdh = 29902002,
                    glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),//纳税人识别号
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),//纳税人名称
                    xmdm = "",
                    xmmc = "",
                    //期限单独赋值
                    sqq = sq_q,
                    sqz = sq_z,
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
                    sqr = sheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 1].Text,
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
                    slrq = "",
                    sljg = "",
                    bz = ""
                };
                fpSpread1.StopCellEditing();
                MAINmodelList.Add(modelMain);
                // Detail rows are replaced first, then the main row, under the same BXH.
                BLLInstance.CreateTS_WTDZMX_29902002().DeleteAddTran(bsyModel.BXH, modelList);


                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(bsyModel.BXH, MAINmodelList);


            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-委托代征-委托代征税款明细报告表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        /// <summary>
        /// Saves the 29902003 sheet the same way. Its detail rows run from 2 to the last row, and
        /// the main row gets an empty sqr because this sheet has no signer row.
        /// </summary>
        private void SaveWTDZMX29902003(SheetView sheet)
        {
            int iBdh = (int)sheet.Tag;//表代号
            TS_BB_BSY bsyModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 29902003, strSQ);
            if (bsyModel == null)
            {
                TS_BB_BSY tbbsyModel = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,//纳税人识别号
                    BDH = 29902003,//表单号
                    SSSQ = strSQ,//所属属期
                    LRSJ = System.DateTime.Now,//录入时间
                    QSSJ = string.Empty,//起始时间
                    JZSJ = string.Empty,//截止时间
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBdh),//是否公式校验
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,//登记序号
                };
                BLLInstance.CreateTS_BB_BSY().Add(tbbsyModel);
                bsyModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 29902003, strSQ);
            }
            if (bsyModel != null)
            {
                bsyModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, iBdh);//是否公式校验
                BLLInstance.CreateTS_BB_BSY().Update(bsyModel);

                List<TS_WTDZMX_29902003> modelList = new List<TS_WTDZMX_29902003>() { };
                // lc is the sheet row index, starting at 2.
                for (int i = 2; i < fpSpread1.ActiveSheet.RowCount; i++)
                {
                    TS_WTDZMX_29902003 model = new TS_WTDZMX_29902003();
                    // Columns 3 and 10 must have a Tag and columns 11 and 12 a Value; otherwise
                    // ToString throws inside the save.
                    model = new TS_WTDZMX_29902003()
                    {
                        bxh = bsyModel.BXH,
                        lc = i,
                        bdznsrsbh = sheet.Cells[i, 1].Text,
                        bdznsrmc = sheet.Cells[i, 2].Text,
                        bdzdjzclx = sheet.Cells[i, 3].Tag.ToString(),
                        bdzdz = sheet.Cells[i, 4].Text,
                        pzzl = sheet.Cells[i, 5].Text,
                        pzzg = sheet.Cells[i, 6].Text,
                        pzhm = sheet.Cells[i, 7].Text,
                        kjrq = sheet.Cells[i, 8].Text,
                        tfrq = sheet.Cells[i, 9].Text,
                        sshy = sheet.Cells[i, 10].Tag.ToString(),
                        zsxm = sheet.Cells[i, 11].Value.ToString(),
                        zspm = sheet.Cells[i, 12].Value.ToString(),
                        zszm = sheet.Cells[i, 13].Text,
                        sqq = sheet.Cells[i, 14].Text,
                        sqz = sheet.Cells[i, 15].Text,
                        yskm = sheet.Cells[i, 16].Text,
                        ysfpbl = sheet.Cells[i, 17].Text,
                        skgk = sheet.Cells[i, 18].Text,
                        kssl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 19].Text),
                        jsje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 20].Text),
                        xssr = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 21].Text),
                        sl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 22].Text),
                        yjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 23].Text),
                        kjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 24].Text),
                        sjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 25].Text),
                        djxh = sheet.Cells[i, 26].Text,
                        pzhq = sheet.Cells[i, 27].Text,
                        pzhz = sheet.Cells[i, 28].Text,
                    };

                    fpSpread1.StopCellEditing();
                    modelList.Add(model);
                }


                List<TS_DSSBB_MAIN> MAINmodelList = new List<TS_DSSBB_MAIN>() { };
                TS_DSSBB_MAIN modelMain = new TS_DSSBB_MAIN();
                modelMain = new TS_DSSBB_MAIN()
                {
                    bxh = bsyModel.BXH,
                    lc = 1,
                    bdh = 29902003,
                    glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),//纳税人识别号
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),//纳税人名称
                    xmdm = "",
                    xmmc = "",
                    //期限单独赋值
                    sqq = sq_q,
                    sqz = sq_z,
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
                    slrq = "",
                    sljg = "",
                    bz = ""
                };
                fpSpread1.StopCellEditing();
                MAINmodelList.Add(modelMain);
                BLLInstance.CreateTS_WTDZMX_29902003().DeleteAddTran(bsyModel.BXH, modelList);

                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(bsyModel.BXH, MAINmodelList);
            }

            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-委托代征-委托代征税款明细报告表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        /// <summary>
        /// 转义SQL字符串值中的单引号
        /// </summary>
        private static string SqlValue(string value)
        {
            // Doubles every single quote so that a value placed between quotes in the filter
            // strings below keeps its text, for example O'B becomes O''B. Null is returned
            // unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region -- 事件实现 --

        /// <summary>
        /// 加载窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_WTDZ_SmallQY_Load(object sender, EventArgs e)
        {
            // Normal leaves the buttons alone, while Query hides editing and declaring; any other
            // value changes nothing here.
            switch (this.ModuleType)
            {
                case EnumModuleType.Normal:
                    break;
                case EnumModuleType.Query:
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
            }

            // Processes pending window messages before the split container is sized below.
            Application.DoEvents();
            scTBSM.Panel2Collapsed = true;
            // Places the splitter at two thirds of the container's height, using integer division.
            // A height of 499 gives 499 / 3 = 166, and times 2 gives 332.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            // Only the designer-defined columns appear when the result lists are bound in
            // tsbDeclare_Click.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            // Hidden in every mode, regardless of the Query branch above.
            this.tsbFeedback.Visible = false;
        }

        /// <summary>
        /// 加载窗体：导入基本报表数据
        /// </summary>
        private void frmOD_WTDZ_Shown(object sender, EventArgs e)
        {
            // Order matters: metadata first, then the sheets are built from it. Data is not loaded
            // until the sheet-change handler runs.
            LoadTS_XMLFileInfo();
            // The last argument is true here and false when tsbSelect_Click rebuilds the sheets.
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            // fpSpread1_ActiveSheetChanged ignores calls unless bIsClickSheet is set, so the flag
            // is armed before the handler is called directly to load the first active sheet.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            // Shown only when the company's QYDM equals 22.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换委托代征报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        /// <summary>
        /// 保存表数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            try
            {

                // A validation failure returns before the save and before the operation log at the
                // end.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }

                // Three independent ifs on the active sheet's code. An unknown code passes
                // Check_Data, saves nothing, and still reaches the success message.
                if ((int)fpSpread1.ActiveSheet.Tag == 29902001)
                {
                    SaveWTDZ29902001(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 29902002)
                {
                    SaveWTDZMX29902002(fpSpread1.ActiveSheet);

                }
                if ((int)fpSpread1.ActiveSheet.Tag == 29902003)
                {
                    SaveWTDZMX29902003(fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功！");
                // Clearing the editing flag for this table is what lets tsbDeclare_Click go ahead.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);

            }
            catch (Exception ex)
            {
                // Any exception from validation or saving is logged and shown as a generic
                // message; the editing flag then stays set.
                Log.Error(ex);//entity 日志
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // Written after a successful save and after a caught error, but not after a validation
            // failure.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("委托代征-保存数据");
        }



        /// <summary>
        /// 保存：spread数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// 重填
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // 本期如已锁定则不允许操作
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, strSQ))
            {
                // The lock check uses the active table's code and the period.
                return;
            }
            // Data is cleared only after the user confirms.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();// 必须加上，否则有可能清等数据，有可能不清除。
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
            // Recalculation runs whether or not the user confirmed.
            this.fpSpread1_Change(null, null);
        }

        /// <summary>
        /// 事件：申报
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Any table still flagged as edited blocks declaring; saving clears the flag one table
            // at a time.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            // 批量校验表间关系
            if (TableCumulative_29902001() == 0)
            {
                return;
            }


            // Reached only when TableCumulative_29902001 returned 1.
            frmTS_SB_Declare frm = new frmTS_SB_Declare();
            // 委托代征
            frm.EnumTS_SB_SZ = EnumTS_SB_SZLB.SZ29902;
            // Modal; its LstReport and LstResult are read after it closes.
            frm.ShowDialog();

            // Mandatory reports that are not yet saved are listed in dgvBXX, and
            // dgvBXX_DataBindingComplete then fills the name and mark columns.
            List<TS_SB_SBReport> lst = frm.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
            if (lst.Count > 0)
            {
                this.dgvBXX.DataSource = lst;
                this.tcInfo.SelectedTab = this.tpBXX;
            }
            if (frm.LstResult.Count > 0)
            {
                this.dgvSHJG.DataSource = frm.LstResult;
                this.tcInfo.SelectedTab = this.tpSHJG;
            }
            // The bottom panel opens only when there is something to show.
            if (lst.Count > 0 || frm.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            // Applies the lock state for group 29902 and strSQ after the declare dialog.
            FpSOperater.DeclareLocked(fpSpread1,((int)EnumTS_SB_SZLB.SZ29902).ToString(), strSQ);

            // 公式校验栏目字体改为黑色
            this.fpSpread1_Change(null, null);

            // A red foreground in cell [0,0] is the lock marker that this and other handlers read.
            // When it is set, declaring, saving and extraction are disabled.
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbExtract.Enabled = false;
            }
        }

        /// <summary>
        /// 事件：查询反馈信息
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Modal result viewer with no data passed in.
            frmTS_SB_Result frm = new frmTS_SB_Result();
            frm.ShowDialog();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints only the active sheet.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> lstXMLAdd = new List<TS_XMLFileInfoEx>();

            frmTS_BB_SelEx frmSelReport = new frmTS_BB_SelEx(strSQ);


            // Rebuilding the list here resets all IsLoadXML and IsLoadData flags, so each sheet is
            // loaded again from the database the next time it is activated.
            LoadTS_XMLFileInfo();

            frmSelReport.pubXMLFileInfoLst = pubXMLFileLst;
            frmSelReport.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.SZ29902;

            // Changes apply only when the dialog returns OK.
            if (frmSelReport.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> pubXMLFileLstNew = frmSelReport.pubXMLFileInfoLst;
                for (int i = 0; i < pubXMLFileLstNew.Count; i++)
                {
                    if (!pubXMLFileLstNew[i].IsVisible)
                    {
                        continue;
                    }

                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == pubXMLFileLstNew[i].TS_BB_BXX.BJC && !pubXMLFileLst[i].IsVisible)
                        {
                            lstXMLAdd.Add(pubXMLFileLstNew[i]);
                            break;
                        }
                    }
                }
                // The dialog's list replaces the form's list, and the sheets are rebuilt with
                // false as the last argument, where the Shown handler passes true.
                pubXMLFileLst = frmSelReport.pubXMLFileInfoLst;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }



        }


        /// <summary>
        /// Clears the Text of every cell on the active sheet whose Tag text is "1". It then moves
        /// the active cell one row and column down and back, leaving it where it was.
        /// </summary>
        private void ClearData()
        {
            for (int RowIndex = 0; RowIndex < fpSpread1.ActiveSheet.RowCount; RowIndex++)
            {
                for (int ColumnIndex = 0; ColumnIndex < fpSpread1.ActiveSheet.ColumnCount; ColumnIndex++)
                {
                    if (fpSpread1.ActiveSheet.Cells[RowIndex, ColumnIndex].Tag != null)
                        if (fpSpread1.ActiveSheet.Cells[RowIndex, ColumnIndex].Tag.ToString() == "1")
                            fpSpread1.ActiveSheet.Cells[RowIndex, ColumnIndex].Text = "";
                }
            }

            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }


        /// <summary>
        /// Enter handler: on an ID cell it looks the ID up on the server and fills the row, then
        /// moves on with Tab.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                if ((int)fpSpread1.ActiveSheet.Tag == 29902002)
                {
                    // On 29902002, only column 0 of a detail row (rows 5 to RowCount-3) triggers
                    // the lookup.
                    if (fpSpread1.ActiveSheet.ActiveColumn.Index == 0 && (fpSpread1.ActiveSheet.ActiveRowIndex >= 5 && fpSpread1.ActiveSheet.ActiveRowIndex <= fpSpread1.ActiveSheet.RowCount - 3))
                    {

                        // Outputs are blanked first, so a failed lookup cannot leave values from
                        // an earlier row.
                        gs_nsrmc = "";
                        gs_zclx = "";
                        gs_hy = string.Empty;
                        gs_dz = "";
                        ls_djxh = "";

                        ls_glbm = fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 0].Text;
                        // IDs of 10 characters or fewer skip the lookup and go straight to the Tab
                        // below.
                        if (ls_glbm.Length > 10)
                        {
                            Nsr_djxh(ls_glbm);

                            // Nsr_djxh swallows its own errors, so an empty ls_djxh (or a space,
                            // or the text "null") is the only failure signal. Returning here also
                            // skips the Tab.
                            if (ls_djxh == " " || ls_djxh == "null" || ls_djxh == "")
                            {
                                return;
                            }
                            // Fills the name, the industry (name in Text, code in Tag) and djxh in
                            // column 25, which Check_Data and the save rely on.
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 1].Text = gs_nsrmc;
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 5].Text = new BLL.TS_BB_DM_HYDMMX().GetModel(gs_hy).MC.ToString();//行业
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 5].Tag = gs_hy;
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 25].Text = ls_djxh;
                        }

                    }
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 29902003)
                {
                    // On 29902003 the ID is in column 1, and any row from 2 to the last qualifies.
                    if (fpSpread1.ActiveSheet.ActiveColumn.Index == 1 && (fpSpread1.ActiveSheet.ActiveRowIndex >= 2 && fpSpread1.ActiveSheet.ActiveRowIndex <= fpSpread1.ActiveSheet.RowCount - 1))
                    {

                        gs_nsrmc = "";
                        gs_zclx = "";
                        gs_hy = string.Empty;
                        gs_dz = "";
                        ls_djxh = "";

                        ls_glbm = fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 1].Text;

                        if (ls_glbm.Length > 10)
                        {
                            Nsr_djxh(ls_glbm);

                            if (ls_djxh == " " || ls_djxh == "null" || ls_djxh == "")
                            {
                                return;
                            }
                            // Fills the name, registration type and industry (name in Text, code
                            // in Tag), the address, djxh in column 26 and today's yyyyMMdd in
                            // column 9. It clears column 6 so the ticket is picked again.
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 2].Text = gs_nsrmc;
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 3].Text = new BLL.TS_BB_DM_HYDMMX().GetModel(gs_zclx).MC.ToString();//登记注册类型
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 3].Tag = gs_zclx;
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 10].Text = new BLL.TS_BB_DM_HYDMMX().GetModel(gs_hy).MC.ToString();//行业
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 10].Tag = gs_hy;
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 4].Text = gs_dz;
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 26].Text = ls_djxh;
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 9].Text = System.DateTime.Now.ToString("yyyyMMdd");
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 6].Text = "";
                        }

                    }
                }

                // Runs for every Enter, on any sheet and column, unless a failed lookup returned
                // above. SendWait blocks until the Tab key has been processed.
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// Loads and configures whichever sheet is active. Because other methods call it directly,
        /// sender and e are not used.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            // Runs only when bIsClickSheet was armed by a tab click, the Shown handler or
            // tsbExport_Click; other activations are ignored.
            if (!bIsClickSheet)
                return;

            // Sets the button set per table. 29902002 gets add, delete and clear; 29902001 gets
            // extract and declare; any other code gets add and delete and keeps whatever clear and
            // declare state the previous sheet left.
            if ((int)fpSpread1.ActiveSheet.Tag == 29902002)
            {
                tsbExtract.Visible = false;
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
                tsbSelect.Visible = false;
                tsbExcelDownload.Visible = false;
                tsbExcelImport.Visible = false;
                tsbDeclare.Visible = false;
                tsbClear.Visible = true;
            }
            else if ((int)fpSpread1.ActiveSheet.Tag == 29902001)
            {
                tsbExtract.Visible = true;
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
                tsbSelect.Visible = false;
                tsbExcelDownload.Visible = false;
                tsbExcelImport.Visible = false;
                tsbClear.Visible = false;
                tsbDeclare.Visible = true;
            }
            else
            {
                tsbExtract.Visible = false;
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
                tsbSelect.Visible = false;
                tsbExcelDownload.Visible = false;
                tsbExcelImport.Visible = false;
            }

            // Query mode overrides the per-table choice above.
            if (this.ModuleType == EnumModuleType.Query)
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
                tsbDeclare.Visible = false;
            }

            // Disarmed before the work, so the next activation needs a new click.
            bIsClickSheet = false;
            // Order: sheet setup, then data (which throws if the XML is not marked loaded), then
            // fill instructions, lock state, and finally a recalculation of computed cells.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.SZ29902).ToString(), strSQ);

            // 公式校验栏目字体改为黑色
            this.fpSpread1_Change(null, null);

            // When the lock marker is set, every editing button is disabled.
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbExtract.Enabled = false;
                tsbAddLine.Enabled = false;
                tsbDeleteLine.Enabled = false;
                tsbClear.Enabled = false;
                tsbSave.Enabled = false;
            }
        }


        /// <summary>
        /// 点击sheet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Arms bIsClickSheet so that the ActiveSheetChanged following a tab click loads that
            // sheet.
            bIsClickSheet = true;
        }


        /// <summary>
        /// 是否编辑
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // Reports whether any table is flagged as edited.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any edit flags the active table as edited until tsbSave_Click clears the flag.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// 导出EXCEL，和打印最终形式保持一致。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            //保存各个sheet。

            frmProgress frm = new frmProgress();
            // Visits every sheet before exporting so that each one has its data loaded; the
            // progress window reports each step.
            frm.ProValue = 0;
            frm.Text = "正在保存报表...";
            try
            {
                frm.Show();

                for (int sheetIndex = 0; sheetIndex < fpSpread1.Sheets.Count; sheetIndex++)
                {
                    // Integer percent: with 3 sheets the bar shows 0, 33 and 66, and it closes
                    // without reaching 100.
                    frm.ProValue = sheetIndex * 100 / fpSpread1.Sheets.Count;
                    // Looks up the caption by sheet index, so it relies on pubXMLFileLst having
                    // one entry per sheet in the same order. An index past the list's end throws
                    // outside the inner try.
                    frm.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[sheetIndex].TS_BB_BXX.BJC);

                    try
                    {
                        // Simulates a tab click to arm bIsClickSheet, then activates the sheet and
                        // calls the change handler directly so Load_SB_Data runs for it.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[sheetIndex];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A failure on one sheet is logged, and the loop moves on to the next
                        // sheet.
                        Log.Error(ex);//entity 日志
                    }
                }

                frm.Close();
            }
            catch (Exception ex)
            {
                // On an outer failure the progress window closes, an error is shown and nothing is
                // exported.
                frm.Close();
                Log.Error(ex);//entity 日志
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
             
            //导出excel
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
            
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            // Recalculates computed cells for 29902002 and 29902003; 29902001 totals are
            // recomputed by the add, delete, load and extract paths instead. Other handlers call
            // this with null arguments.
            if ((int)fpSpread1.ActiveSheet.Tag == 29902002)
            {
                Cumulative_29902002();
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 29902003)
            {
                Cumulative_29902003();
            }
        }

        /// <summary>
        /// 填报说明
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The bottom panel follows the button's checked state.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// 公式校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Commits the cell editor before toggling; the CheckedChanged handler then stores and
            // applies the new state.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
        }

        /// <summary> 
        /// 公式校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the state for the active table in pubXMLFileLst, then applies it to the
            // spread. The save methods read the stored value into SFGSJY.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);

            // Red text marks the button while checking is on.
            if (tsbFormula.Checked)
            {
                this.tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                this.tsbFormula.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Copies cells from the first sheet of an .xls workbook, read with NPOI's HSSF classes,
        /// into the active sheet; only 29902002 and 29902001 are handled.
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog op = new OpenFileDialog();
            op.Filter = "Excel 文件(*.xls)|*.xls";
            if (op.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(op.FileName, FileMode.Open, FileAccess.Read);
                NPOI.HSSF.UserModel.HSSFWorkbook book = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
                NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)book.GetSheetAt(0);

                //委托代征明细报告表
                if ((int)fpSpread1.ActiveSheet.Tag == 29902002)
                {
                    // For 29902002, rows 5 to 36 and spread columns 2 and 3 are filled from the
                    // workbook cell one position to the right; for example, spread column 2 takes
                    // index 3.
                    for (int iRow = 5; iRow <= 36; iRow++)
                    {

                        // A missing workbook row leaves row null, so the cell access throws and
                        // tsbExcelImport_Click shows a generic error.
                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(iRow);
                        for (int iColumn = 2; iColumn <= 3; iColumn++)
                        {
                            // Cells showing "--" are left alone.
                            if (fpSpread1.ActiveSheet.Cells[iRow, iColumn].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[iRow, iColumn].Text
                                    = HSSFOp.GetCellString(row.Cells[iColumn + 1]);
                            }
                        }
                    }

                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("委托代征明细报告表-导入数据");
                }

                //委托代征报告表
                if ((int)fpSpread1.ActiveSheet.Tag == 29902001)
                {
                    // For 29902001, rows 6 to 36 and columns 2, 3, 6 and 7 are taken from the same
                    // indexes in the workbook row.
                    for (int iRow = 6; iRow <= 36; iRow++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.GetRow(iRow);
                        for (int iColumn = 2; iColumn <= 3; iColumn++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[iRow, iColumn].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[iRow, iColumn].Text
                                    = HSSFOp.GetCellString(row.Cells[iColumn]);
                            }

                        }
                        for (int iColumn = 6; iColumn <= 7; iColumn++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[iRow, iColumn].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[iRow, iColumn].Text
                                    = HSSFOp.GetCellString(row.Cells[iColumn]);
                            }
                        }
                    }

                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("委托代征税款报告表-导入数据");
                }



            }
        }

        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch
            {
                // Any exception, such as one from a missing row or an unreadable file, is shown as
                // one generic message.
                MessageEx.ShowErrorMsg("导入Excel发生错误！");
            }
        }

        private void ExcelDownload()
        {
            // Offers a save dialog named after the active table, then writes the bytes of a fixed
            // text, encoded with the system default code page, to the chosen file.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Excel 文件(*.xls)|*.xls";

            byte[] byteArray = Encoding.Default.GetBytes("委托代征-下载模板");//得到二进制数据          

            FileStream fileStream1;
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 29902002:
                    dialog.Title = dialog.FileName = "委托代征-税款明细报告表";
                    break;
                case 29902001:
                    dialog.Title = dialog.FileName = "委托代征-税款报告表";
                    break;
                default:
                    // Only 29902002 and 29902001 have a template. Other codes throw here, before
                    // any dialog opens, and tsbExcelDownload_Click shows the message.
                    throw (new Exception("表代号错误"));
            }

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create overwrites an existing file.
                fileStream1 = new System.IO.FileStream(dialog.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                fileStream1.Write(byteArray, 0, byteArray.Length);
                fileStream1.Close();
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
                // The message shown includes ex.Message.
                MessageEx.ShowErrorMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Formats each bound TS_SB_SBReport row. The name column shows BJC followed by BSM in
            // parentheses, mandatory rows get a check mark, and unsaved rows get a red cross.
            for (int i = 0; i < this.dgvBXX.Rows.Count; i++)
            {
                TS_SB_SBReport rp = this.dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;

                this.dgvBXX.Rows[i].Cells[this.colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", rp.TS_BB_BXX.BJC, rp.TS_BB_BXX.BSM);
                if (rp.IsMust)
                {
                    this.dgvBXX.Rows[i].Cells[this.colIsMust.Name].Value = "√";
                }
                else
                {
                    this.dgvBXX.Rows[i].Cells[this.colIsMust.Name].Value = "";
                }
                if (rp.IsSaved)
                {
                    this.dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Value = "√";
                }
                else
                {
                    this.dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Value = "×";
                    this.dgvBXX.Rows[i].Cells[this.colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, this.tsbFullScreen);
        }

        private void frmOD_WTDZ_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape toggles full screen both ways through the same handler.
            if (e.KeyCode == Keys.Escape)
            {
                this.tsbFullScreen_Click(null, null);
            }
        }

        #endregion

        #region IFormState 成员

        public void UpdateSBState()
        {

        }
        #endregion

        #region  增加/删除行

        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            // Commits the editor first, so a value still being typed is kept before rows shift.
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            // Each AddLine method finds its own sheet by Tag, but only the active sheet's code
            // decides which one runs.
            if ((int)fpSpread1.ActiveSheet.Tag == 29902001)
            {
                AddLine_29902001();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 29902002)
            {
                AddLine_29902002();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 29902003)
            {
                AddLine_29902003();
            }
        }

        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 29902001)
            {

                fpSpread1.StopCellEditing();
                SheetView sv = fpSpread1.ActiveSheet;
                //可编辑区域
                if (sv.ActiveCell.Row.Index >= 5 && sv.ActiveCell.Row.Index < fpSpread1.ActiveSheet.RowCount - 2)
                {
                    // RowCount 8 is the template minimum: header rows 0 to 4, one detail row, the
                    // totals row and the signer row. Deleting is only allowed with at least two
                    // detail rows (RowCount 9 or more), so the last detail row cannot be removed.
                    if (sv.RowCount > 8)
                    {
                        // Removes the active row itself; the totals are recomputed after it.
                        sv.RemoveRows(sv.ActiveCell.Row.Index, 1);

                        //删除行后--计算合计
                        Cumulative_29902001();
                    }
                    else
                    {
                        MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                        return;
                    }
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                    return;
                }
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 29902002)
            {
               

                fpSpread1.StopCellEditing();
                SheetView sv = fpSpread1.ActiveSheet;
                //可编辑区域
                if (sv.ActiveCell.Row.Index >= 5 && sv.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 3)
                {
                    // Same rule for 29902002, except that refusing because only one detail row is
                    // left shows no message.
                    if (sv.RowCount > 8)
                    {
                        sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                        //删除行后--计算合计
                        Cumulative_29902002();
                    }
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                    return;
                }
            }
            // On 29902003, any row after row 2 can be deleted as long as RowCount is at least 4.
            // Row 2, the first detail row, is never removed.
            if ((int)fpSpread1.ActiveSheet.Tag == 29902003)
            {
                fpSpread1.StopCellEditing();
                SheetView sv = fpSpread1.ActiveSheet;
                //可编辑区域
               
                if (sv.ActiveCell.Row.Index > 2 && sv.ActiveCell.Row.Index < fpSpread1.ActiveSheet.RowCount && fpSpread1.ActiveSheet.RowCount - 3 > 0)
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                    return;
                }

                // Renumbers column 0 after the removal: row i+1 gets i. With RowCount 5, rows 2, 3
                // and 4 show 1, 2 and 3.
                for (int i = 1; i < fpSpread1.ActiveSheet.RowCount - 1; i++)
                {
                    fpSpread1.ActiveSheet.Cells[i + 1, 0].Text = (i).ToString();
                }
            }
        }


        /// <summary>
        /// Cell click handler that opens pickers for specific columns. Each branch checks the
        /// active sheet's code, the column, and that the row is a detail row.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            //委托代征明细报告表
            if ((int)fpSpread1.ActiveSheet.Tag == 29902002)
            {
                //本月如已报送，则不允许操作
                if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
                {
                    // A red cell [0,0] marks the table as locked, so no picker opens.
                    return;
                }
                #region 选择减免性质代码
                // Exemption-code picker on column 15. The item code in column 6 selects a list
                // key; codes without a key, or mapped to an empty key, open nothing.
                if (e.Column == 15 && (e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 3))
                {
                    string zszm = "";
                    string comlstskey = "";
                    zszm = Convert.ToString(fpSpread1.ActiveSheet.Cells[e.Row, 6].Value).Trim();
                    if (zszm == "10111")
                    {
                        comlstskey = "yhs_jmxzdm";
                    }
                    if (zszm == "10107")
                    {
                        comlstskey = "zys_jmxzdm";
                    }
                    if (zszm == "10109")
                    {
                        comlstskey = "";
                    }
                    if (zszm == "10112")
                    {
                        comlstskey = "tdsys_jmxzdm";
                    }
                    if (zszm == "10113")
                    {
                        comlstskey = "tdzzs_jmxzdm";
                    }
                    if (zszm == "10118")
                    {
                        comlstskey = "gdzys_jmxzdm";
                    }
                    if (zszm == "10119")
                    {
                        comlstskey = "qs_jmxzdm";
                    }
                    if (zszm == "10120")
                    {
                        comlstskey = "";
                    }
                    if (comlstskey != "")
                    {
                        frmTS_BB_ComLst comLSTfrm = new frmTS_BB_ComLst(comlstskey);

                        if (comLSTfrm.ShowDialog() == DialogResult.OK)
                        { //填写对象：字符 vtCodeName
                            // The chosen code goes to column 15 and its name to column 16;
                            // Check_Data validates them together with column 17.
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = comLSTfrm.CodeName.Code.ToString().Trim();
                            //填写对象： float 单元格	
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Text = comLSTfrm.CodeName.Name.ToString();
                        }
                        comlstskey = "";
                    }
                }
                #endregion
                #region 选择行业
                if (e.Column == 5 && e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 3)
                {

                    // The industry picker is given the spread and the clicked cell position.
                    frmTS_BB_DM_HYDM c = new frmTS_BB_DM_HYDM(fpSpread1, e.Row, e.Column);
                    c.Owner = this;
                    c.ShowDialog();
                }

                #endregion
                #region 选择征收项目

                // Item picker on column 6. The list holds the distinct ZSXM_DM codes of TS_YSBXX
                // rows that match the filter for the current year and two-digit month.
                if (e.Column == 6 && e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 3)
                {
                    List<string> zszmlist = new List<string>();

                    #region 只加载本纳税人的自然人代征税种
                    IList<TS_YSBXX> modelLst1 = BLLInstance.CreateTS_YSBXX().GetModelList("ZSXM_DM not in ('10106','10114')and ZSDLFSDM =  '" + 3 + "' and ND ='"
                         + DateTime.Now.Year.ToString() + "' and YF ='"
                         + System.DateTime.Now.Month.ToString("00") + "'");

                    if (modelLst1 != null)
                    {
                        // Drops repeated codes. Walking from the end, an entry is removed when any
                        // earlier entry has the same code, so [A, B, A] ends with one A and one B.
                        for (int i = modelLst1.Count - 1; i >= 0; i--)
                        {
                            for (int j = 0; j < i; j++)
                            {
                                if (modelLst1[i].ZSXM_DM == modelLst1[j].ZSXM_DM)
                                {
                                    modelLst1.Remove(modelLst1[i]);
                                    break;
                                }
                            }
                        }
                        foreach (var item in modelLst1)
                        {
                            TS_YSBXX tempYsbxx = item;
                            zszmlist.Add(tempYsbxx.ZSXM_DM);
                        }


                    }
                    #endregion

                    frmTS_BB_ComLst_Only frmTmp = new frmTS_BB_ComLst_Only(zszmlist);
                    frmTmp.Owner = this;
                    if (frmTmp.ShowDialog() == DialogResult.OK)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = frmTmp.CodeName.Code.ToString().Trim();
                    }
                    // Period cells 9 and 10 are cleared even if the picker is cancelled, because
                    // the period is filled when the sub-item is chosen.
                    fpSpread1.ActiveSheet.Cells[e.Row, 9].Text = "";//期限清空
                    fpSpread1.ActiveSheet.Cells[e.Row, 10].Text = "";//期限清空

                }

                #endregion
                #region 选择征收品目

                // Sub-item picker on column 7. It needs a Value in column 6, and afterwards also
                // fills the period and, where a record applies, column 12.
                if (e.Column == 7 && e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 3)
                {
                    List<string> zszmlist = new List<string>();

                    if (fpSpread1.ActiveSheet.Cells[e.Row, 6].Value != null)
                    {
                        string tmpZSXM_DM = fpSpread1.ActiveSheet.Cells[e.Row, 6].Value.ToString();
                        string tmpZSPM_DM_LST = TS_BB_CodeToText.TS_SD_Comlst_ZSXM(tmpZSXM_DM);
                        // Sets the combo list for column 7 from the item code before the picker
                        // opens.
                        FpSOperater.SetComLstCodeNameTSDATA(fpSpread1.ActiveSheet, e.Row, e.Column, tmpZSPM_DM_LST);

                        #region 只加载本纳税人的自然人代征税种
                        // The picker list holds every ZSPM_DM for that item in the current year
                        // and month; SqlValue doubles any quote in the code.
                        IList<TS_YSBXX> modelLst1 = BLLInstance.CreateTS_YSBXX().GetModelList("ZSXM_DM not in ('10106','10114')"
                            + " " + " and  ZSXM_DM = '" + SqlValue(tmpZSXM_DM) + "' and ZSDLFSDM = '" + 3 + "' and ND ='"
                            + System.DateTime.Now.Year.ToString() + "' and YF ='"
                            + System.DateTime.Now.Month.ToString("00") + "'");
                        if (modelLst1 != null)
                        {
                            for (int i = 0; i < modelLst1.Count(); i++)
                            {
                                zszmlist.Add(modelLst1[i].ZSPM_DM.ToString());
                            }

                        }
                        #endregion

                        frmTS_BB_ComLst_Only frmTmp = new frmTS_BB_ComLst_Only(zszmlist);
                        frmTmp.Owner = this;
                        if (frmTmp.ShowDialog() == DialogResult.OK)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = frmTmp.CodeName.Code.ToString().Trim();
                        }

                        #region 之核缴纳数
                        // Runs whenever column 7 has a Value, which can still be the earlier one
                        // if the picker was cancelled.
                        if (fpSpread1.ActiveSheet.Cells[e.Row, 7].Value != null)
                        {
                            #region 往保存数据里填入期限。

                            string tmpZSXM_DM1 = fpSpread1.ActiveSheet.Cells[e.Row, 6].Value.ToString();
                            string tmpZSPM_DM_LST1 = fpSpread1.ActiveSheet.Cells[e.Row, 7].Value.ToString();
                            // Looks for the company's own TS_YSBXX row for this item, sub-item,
                            // year and month, keyed by G3_djxh.
                            IList<TS_YSBXX> modelLst02 = BLLInstance.CreateTS_YSBXX().GetModelList("DJXH= '" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSXM_DM = '"
                                + SqlValue(tmpZSXM_DM1) + "' and ZSPM_DM =  '" + SqlValue(tmpZSPM_DM_LST1) + "' and ND ='"
                                + System.DateTime.Now.Year.ToString() + "' and YF ='"
                                + System.DateTime.Now.Month.ToString("00") + "'");

                            // No row found means the sub-item has nothing to declare this period,
                            // so column 7 is cleared.
                            if (modelLst02.Count == 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "该税种无本期申报信息，不能进行网上申报！");
                                fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = "";//税目清空
                            }
                            else if (modelLst02.Count > 0)
                            {
                                string strSKSSQZ = modelLst02[0].SBQX.ToString();
                                string strDate = System.DateTime.Now.ToString("yyyyMMdd");
                                // SBQX and today's yyyyMMdd are compared as text, which orders
                                // correctly when SBQX uses the same eight-digit form. An earlier
                                // SBQX triggers the prompt asking whether to continue.
                                if (string.Compare(strSKSSQZ, strDate) < 0)
                                {
                                    // Declining clears the sub-item and the period and stops;
                                    // accepting falls through to the same filling as the on-time
                                    // branch.
                                    if (!(MessageEx.ShowAskMsg("系统提示", "该税种本期申报已逾期！是否继续申报？") == DialogResult.OK))
                                    {
                                        fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = "";//税目清空
                                        fpSpread1.ActiveSheet.Cells[e.Row, 9].Text = "";//期限清空
                                        fpSpread1.ActiveSheet.Cells[e.Row, 10].Text = "";//期限清空
                                        return;
                                    }
                                    //显示期限
                                    fpSpread1.ActiveSheet.Cells[e.Row, 9].Text = modelLst02[0].SKSSQQ.ToString().Substring(0, 4) + modelLst02[0].SKSSQQ.ToString().Substring(4, 2) + modelLst02[0].SKSSQQ.ToString().Substring(6, 2);
                                    fpSpread1.ActiveSheet.Cells[e.Row, 10].Text = modelLst02[0].SKSSQZ.ToString().Substring(0, 4) + modelLst02[0].SKSSQZ.ToString().Substring(4, 2) + modelLst02[0].SKSSQZ.ToString().Substring(6, 2);
                                    // Takes the first TS_SFZRDXXB row valid today (RDYXQQ <= today
                                    // <= RDYXQZ, compared as yyyy-MM-dd text) with YXBZ 'Y', and
                                    // writes its SLHDWSE into column 12.
                                    IList<TS_SFZRDXXB> modelLst03 = BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH='" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSXM_DM  = '"
                                    + SqlValue(tmpZSXM_DM1) + "' and ZSPM_DM ='" + SqlValue(tmpZSPM_DM_LST1) + "' and RDYXQQ <='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "' and RDYXQZ >='"
                                    + System.DateTime.Now.ToString("yyyy-MM-dd") + "' and YXBZ ='Y'");

                                    if (modelLst03.Count > 0)
                                    {
                                        fpSpread1.ActiveSheet.Cells[e.Row, 12].Text = modelLst03[0].SLHDWSE.ToString();//核定税款
                                    }


                                }
                                else
                                {
                                    //显示期限
                                    fpSpread1.ActiveSheet.Cells[e.Row, 9].Text = modelLst02[0].SKSSQQ.ToString().Substring(0, 4) + modelLst02[0].SKSSQQ.ToString().Substring(4, 2) + modelLst02[0].SKSSQQ.ToString().Substring(6, 2);
                                    fpSpread1.ActiveSheet.Cells[e.Row, 10].Text = modelLst02[0].SKSSQZ.ToString().Substring(0, 4) + modelLst02[0].SKSSQZ.ToString().Substring(4, 2) + modelLst02[0].SKSSQZ.ToString().Substring(6, 2);
                                    IList<TS_SFZRDXXB> modelLst03 = BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH='" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSXM_DM  = '"
                                    + SqlValue(tmpZSXM_DM1) + "' and ZSPM_DM ='" + SqlValue(tmpZSPM_DM_LST1) + "' and RDYXQQ <='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "' and RDYXQZ >='"
                                    + System.DateTime.Now.ToString("yyyy-MM-dd") + "' and YXBZ ='Y'");

                                    if (modelLst03.Count > 0)
                                    {
                                        fpSpread1.ActiveSheet.Cells[e.Row, 12].Text = modelLst03[0].SLHDWSE.ToString();//核定税款
                                    }
                                }

                            }
                            #endregion
                        }
                        #endregion
                    }

                }
                #endregion
            }
            // Pickers for 29902003: item on column 11, sub-item on column 12 and ticket on column
            // 6. Row 2 is the first detail row.
            if ((int)fpSpread1.ActiveSheet.Tag == 29902003)
            {
                //本月如已报送，则不允许操作
                if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
                {
                    return;
                }

                #region 选择征收项目
                // The row bound admits any row from 2 on, since e.Row is always below RowCount.
                if (e.Column == 11 && e.Row >= 2 && e.Row <= fpSpread1.ActiveSheet.RowCount)
                {
                    List<string> zszmlist = new List<string>();

                    #region 只加载本纳税人的自然人代征税种
                    IList<TS_YSBXX> modelLst1 = BLLInstance.CreateTS_YSBXX().GetModelList("ZSXM_DM not in ('10106','10114')and ZSDLFSDM =  '" + 3 + "' and ND ='"
                         + DateTime.Now.Year.ToString() + "' and YF ='"
                         + System.DateTime.Now.Month.ToString("00") + "'");

                    if (modelLst1 != null)
                    {
                        for (int i = modelLst1.Count - 1; i >= 0; i--)
                        {
                            for (int j = 0; j < i; j++)
                            {
                                if (modelLst1[i].ZSXM_DM == modelLst1[j].ZSXM_DM)
                                {
                                    modelLst1.Remove(modelLst1[i]);
                                    break;
                                }
                            }
                        }
                        foreach (var item in modelLst1)
                        {
                            TS_YSBXX tempYsbxx = item;
                            zszmlist.Add(tempYsbxx.ZSXM_DM);
                        }


                    }
                    #endregion

                    frmTS_BB_ComLst_Only frmTmp = new frmTS_BB_ComLst_Only(zszmlist);
                    frmTmp.Owner = this;
                    if (frmTmp.ShowDialog() == DialogResult.OK)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = frmTmp.CodeName.Code.ToString().Trim();
                    }
                    fpSpread1.ActiveSheet.Cells[e.Row, 14].Text = "";//期限清空
                    fpSpread1.ActiveSheet.Cells[e.Row, 15].Text = "";//期限清空

                }

                #endregion
                #region 选择征收品目

                // Sub-item on column 12 follows the 29902002 branch, but puts the period in
                // columns 14 and 15 and fills extra fields from the matching TS_SFZRDXXB row.
                if (e.Column == 12 && e.Row >= 2 && e.Row <= fpSpread1.ActiveSheet.RowCount)
                {
                    List<string> zszmlist = new List<string>();

                    if (fpSpread1.ActiveSheet.Cells[e.Row, 11].Value != null)
                    {
                        string tmpZSXM_DM = fpSpread1.ActiveSheet.Cells[e.Row, 11].Value.ToString();
                        string tmpZSPM_DM_LST = TS_BB_CodeToText.TS_SD_Comlst_ZSXM(tmpZSXM_DM);
                        FpSOperater.SetComLstCodeNameTSDATA(fpSpread1.ActiveSheet, e.Row, e.Column, tmpZSPM_DM_LST);

                        #region 只加载本纳税人的自然人代征税种
                        IList<TS_YSBXX> modelLst1 = BLLInstance.CreateTS_YSBXX().GetModelList("ZSXM_DM not in ('10106','10114')"
                            + " " + " and  ZSXM_DM = '" + SqlValue(tmpZSXM_DM) + "' and ZSDLFSDM = '" + 3 + "' and ND ='"
                            + System.DateTime.Now.Year.ToString() + "' and YF ='"
                            + System.DateTime.Now.Month.ToString("00") + "'");
                        if (modelLst1 != null)
                        {
                            for (int i = 0; i < modelLst1.Count(); i++)
                            {
                                zszmlist.Add(modelLst1[i].ZSPM_DM.ToString());
                            }

                        }
                        #endregion

                        frmTS_BB_ComLst_Only frmTmp = new frmTS_BB_ComLst_Only(zszmlist);
                        frmTmp.Owner = this;
                        if (frmTmp.ShowDialog() == DialogResult.OK)
                        {
                            fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = frmTmp.CodeName.Code.ToString().Trim();
                        }

                        #region 之核缴纳数
                        if (fpSpread1.ActiveSheet.Cells[e.Row, 12].Value != null)
                        {
                            #region 往保存数据里填入期限。

                            string tmpZSXM_DM1 = fpSpread1.ActiveSheet.Cells[e.Row, 11].Value.ToString();
                            string tmpZSPM_DM_LST1 = fpSpread1.ActiveSheet.Cells[e.Row, 12].Value.ToString();
                            IList<TS_YSBXX> modelLst02 = BLLInstance.CreateTS_YSBXX().GetModelList("DJXH= '" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSXM_DM = '"
                                + SqlValue(tmpZSXM_DM1) + "' and ZSPM_DM =  '" + SqlValue(tmpZSPM_DM_LST1) + "' and ND ='"
                                + System.DateTime.Now.Year.ToString() + "' and YF ='"
                                + System.DateTime.Now.Month.ToString("00") + "'");

                            if (modelLst02.Count == 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "该税种无本期申报信息，不能进行网上申报！");
                                fpSpread1.ActiveSheet.Cells[e.Row, 12].Text = "";//税目清空
                            }
                            else if (modelLst02.Count > 0)
                            {
                                string strSKSSQZ = modelLst02[0].SBQX.ToString();
                                string strDate = System.DateTime.Now.ToString("yyyyMMdd");
                                // The NSQXDM of the first TS_YSBXX row is added to the TS_SFZRDXXB
                                // filter below.
                                string hd = modelLst02[0].NSQXDM.ToString();
                                if (string.Compare(strSKSSQZ, strDate) < 0)
                                {
                                    if (!(MessageEx.ShowAskMsg("系统提示", "该税种本期申报已逾期！是否继续申报？") == DialogResult.OK))
                                    {
                                        fpSpread1.ActiveSheet.Cells[e.Row, 12].Text = "";//税目清空
                                        fpSpread1.ActiveSheet.Cells[e.Row, 14].Text = "";//期限清空
                                        fpSpread1.ActiveSheet.Cells[e.Row, 15].Text = "";//期限清空
                                        return;
                                    }
                                    //显示期限
                                    fpSpread1.ActiveSheet.Cells[e.Row, 14].Text = modelLst02[0].SKSSQQ.ToString().Substring(0, 4) + modelLst02[0].SKSSQQ.ToString().Substring(4, 2) + modelLst02[0].SKSSQQ.ToString().Substring(6, 2);
                                    fpSpread1.ActiveSheet.Cells[e.Row, 15].Text = modelLst02[0].SKSSQZ.ToString().Substring(0, 4) + modelLst02[0].SKSSQZ.ToString().Substring(4, 2) + modelLst02[0].SKSSQZ.ToString().Substring(6, 2);
                                    IList<TS_SFZRDXXB> modelLst03 = BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH='" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSXM_DM  = '"
                                    + SqlValue(tmpZSXM_DM1) + "' and ZSPM_DM ='" + SqlValue(tmpZSPM_DM_LST1) + "' and RDYXQQ <='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "' and RDYXQZ >='"
                                    + System.DateTime.Now.ToString("yyyy-MM-dd") + "' and NSQX_DM ='" + SqlValue(hd) + "' and YXBZ ='Y'");
                                    if (modelLst03.Count > 0)
                                    {

                                        // Writes YSKM_DM, YSFPBL_DM and SKGK_DM into columns 16 to
                                        // 18, SLHDWSE into column 22, and today's yyyyMMdd into
                                        // column 9.
                                        string ysk = modelLst03[0].YSKM_DM.ToString();
                                        string ysf = modelLst03[0].YSFPBL_DM.ToString();
                                        string sgk = modelLst03[0].SKGK_DM.ToString();
                                        fpSpread1.ActiveSheet.Cells[e.Row, 16].Text = ysk;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 17].Text = ysf;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 18].Text = sgk;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 22].Text = modelLst03[0].SLHDWSE.ToString();//核定税款
                                        fpSpread1.ActiveSheet.Cells[e.Row, 9].Text = System.DateTime.Now.ToString("yyyyMMdd");

                                    }


                                }
                                else
                                {
                                    //显示期限
                                    fpSpread1.ActiveSheet.Cells[e.Row, 14].Text = modelLst02[0].SKSSQQ.ToString().Substring(0, 4) + modelLst02[0].SKSSQQ.ToString().Substring(4, 2) + modelLst02[0].SKSSQQ.ToString().Substring(6, 2);
                                    fpSpread1.ActiveSheet.Cells[e.Row, 15].Text = modelLst02[0].SKSSQZ.ToString().Substring(0, 4) + modelLst02[0].SKSSQZ.ToString().Substring(4, 2) + modelLst02[0].SKSSQZ.ToString().Substring(6, 2);
                                    IList<TS_SFZRDXXB> modelLst03 = BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH='" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSXM_DM  = '"
                                    + SqlValue(tmpZSXM_DM1) + "' and ZSPM_DM ='" + SqlValue(tmpZSPM_DM_LST1) + "' and RDYXQQ <='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "' and RDYXQZ >='"
                                    + System.DateTime.Now.ToString("yyyy-MM-dd") + "' and NSQX_DM ='" + SqlValue(hd) + "' and YXBZ ='Y'");

                                    if (modelLst03.Count > 0)
                                    {
                                        string ysk = modelLst03[0].YSKM_DM.ToString();
                                        string ysf = modelLst03[0].YSFPBL_DM.ToString();
                                        string sgk = modelLst03[0].SKGK_DM.ToString();
                                        fpSpread1.ActiveSheet.Cells[e.Row, 16].Text = ysk;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 17].Text = ysf;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 18].Text = sgk;
                                        fpSpread1.ActiveSheet.Cells[e.Row, 22].Text = modelLst03[0].SLHDWSE.ToString();//核定税款
                                        fpSpread1.ActiveSheet.Cells[e.Row, 9].Text = System.DateTime.Now.ToString("yyyyMMdd");
                                    }
                                }
                            }

                            #endregion
                        }
                        #endregion
                    }

                }
                #endregion
                #region 选择票证信息
                // Ticket picker on column 6. Closing it without a choice leaves CodeName null, and
                // nothing changes.
                if (e.Column == 6 && (e.Row >= 2 && e.Row <= fpSpread1.ActiveSheet.RowCount - 1))
                {
                    frmTS_WTDZ_ZG frm = new frmTS_WTDZ_ZG(PublicInfo.Sys_Comp.G3_djxh);
                    frm.Owner = this;
                    frm.ShowDialog();
                    if (frm.CodeName == null)
                    {
                        return;
                    }

                    else
                    {
                        //返回Name：票证种类|票证字轨起止
                        //返回Code：票证号
                        int s = frm.CodeName.Name.ToString().IndexOf("|");
                        // Name is split as type|start|end: the part before the first bar minus its
                        // last character, then the 8 characters after the bar, then 17 characters
                        // from which the 8 after the second bar are taken. With Name "AB
                        // |11111111|22222222", s is 3, giving "AB", "11111111" and "22222222".
                        // Fewer than 17 characters after the first bar make Substring throw.
                        string pzz = frm.CodeName.Name.ToString().Substring(0, s - 1);//票证种类
                        string pzzqdm = frm.CodeName.Name.ToString().Substring(s + 1, 8);//票证字轨起点
                        string pzzqdm1 = frm.CodeName.Name.ToString().Substring(s + 1, 17);
                        int n = pzzqdm1.IndexOf("|");
                        string pzzzdm = pzzqdm1.Substring(n + 1, 8);//票证字轨止点
                        string pph = frm.CodeName.Code.ToString();//票证号码
                        // Start and end go to columns 27 and 28, and Check_Data requires the
                        // number in column 7 to lie between them.
                        fpSpread1.ActiveSheet.Cells[e.Row, 27].Text = pzzqdm.ToString();
                        fpSpread1.ActiveSheet.Cells[e.Row, 28].Text = pzzzdm.ToString();
                        // Code goes to column 5 and the trimmed first part of Name to column 6;
                        // column 9 gets today's yyyyMMdd.
                        fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = pph;
                        fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = pzz.ToString().Trim();
                        fpSpread1.ActiveSheet.Cells[e.Row, 9].Text = System.DateTime.Now.ToString("yyyyMMdd");
                    }
                }
                #endregion
            }
        }


        #endregion

        #region 提取

        /// <summary>
        /// Rebuilds the 29902001 detail rows from the saved 29902002 rows, merging rows whose
        /// codes, dates, industry, sl and dwse match. Other sheets are not affected.
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {//提取前，先清除掉除增补以外的其它行
            if ((int)fpSpread1.ActiveSheet.Tag == 29902001)
            {
                #region 先全部删掉
                // Removes all but one detail row. Taking RowCount - 8 rows from row 5 leaves
                // RowCount 8, so a sheet with 11 rows loses 3. The remaining row keeps its old
                // content until the first record overwrites it.
                if (fpSpread1.ActiveSheet.RowCount > 8)
                {
                    fpSpread1.ActiveSheet.RemoveRows(5, fpSpread1.ActiveSheet.RowCount - 8);
                }
                #endregion
                //从委托代征明细报告表提取数据，按征收项目、品目、属期、行业、税率、单位税额汇总
                TS_BB_BSY bsym2 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 29902002, strSQ);
                if (bsym2 != null)
                {
                    IList<TS_WTDZMX_29902002> modelLst2 = BLLInstance.CreateTS_WTDZMX_29902002().GetModelList("BXH=" + bsym2.BXH);
                    if (modelLst2.Count > 0)
                    {
                        string sshy = "";
                        string zsxm = "";
                        string zspm = "";
                        string sqq = "";
                        string sqz = "";
                        decimal jsyj = new decimal(0.00);
                        decimal sl = new decimal(0.00);
                        decimal dwse = new decimal(0.00);
                        decimal ynse = new decimal(0.00);
                        decimal yjse = new decimal(0.00);
                        decimal jmse = new decimal(0.00);
                        decimal ydzse = new decimal(0.00);
                        decimal yidzse = new decimal(0.00);
                        int dzhs = 0;

                        for (int i = 0; i < modelLst2.Count; i++)
                        {
                            // The first record is written straight into row 5.
                            if (i == 0)
                            {
                                //先填充
                                fpSpread1.ActiveSheet.Cells[i + 5, 0].Tag = modelLst2[i].sshy.ToString();
                                fpSpread1.ActiveSheet.Cells[i + 5, 0].Text = new BLL.TS_BB_DM_HYDMMX().GetModel(modelLst2[i].sshy.ToString()).MC.ToString();//行业
                                fpSpread1.ActiveSheet.Cells[i + 5, 1].Value = modelLst2[i].zsxm.ToString();//征收项目
                                #region 根据征收项目控制征收品目
                                zsxm = fpSpread1.ActiveSheet.Cells[i + 5, 1].Value.ToString();
                                string tmpZSPM_DM_LST = TS_BB_CodeToText.TS_SD_Comlst_ZSXM(zsxm);
                                FpSOperater.SetComLstCodeNameTSDATA(fpSpread1.ActiveSheet, i + 5, 2, tmpZSPM_DM_LST);
                                #endregion
                                fpSpread1.ActiveSheet.Cells[i + 5, 2].Value = modelLst2[i].zspm.ToString();//征收品目
                                fpSpread1.ActiveSheet.Cells[i + 5, 3].Text = modelLst2[i].sqq.ToString();//税款所属期起
                                fpSpread1.ActiveSheet.Cells[i + 5, 4].Text = modelLst2[i].sqz.ToString();//税款所属期止
                                fpSpread1.ActiveSheet.Cells[i + 5, 5].Text = modelLst2[i].jsyj.ToString();//计税依据
                                // sl is passed through GetDecimalFromCellText before display, the
                                // same parsing the comparison below applies to the cell.
                                sl = TS_DataConvert.GetDecimalFromCellText(modelLst2[i].sl.ToString());
                                fpSpread1.ActiveSheet.Cells[i + 5, 6].Text = sl.ToString();//税率
                                fpSpread1.ActiveSheet.Cells[i + 5, 7].Text = modelLst2[i].dwse.ToString();//单位税额	
                                fpSpread1.ActiveSheet.Cells[i + 5, 8].Text = modelLst2[i].ynse.ToString();//应纳税额
                                fpSpread1.ActiveSheet.Cells[i + 5, 9].Text = modelLst2[i].yjse.ToString();//已缴税款
                                fpSpread1.ActiveSheet.Cells[i + 5, 10].Text = modelLst2[i].jmse.ToString();//减免税额
                                fpSpread1.ActiveSheet.Cells[i + 5, 11].Text = modelLst2[i].ydzse.ToString();//应代征税额
                                fpSpread1.ActiveSheet.Cells[i + 5, 12].Text = modelLst2[i].yidzse.ToString();//已代征税额
                                fpSpread1.ActiveSheet.Cells[i + 5, 13].Text = modelLst2[i].dzhs.ToString();//代征户（次）数

                                // Resets the accumulators; they are reloaded from a row's cells
                                // before they are used again.
                                jsyj = new decimal(0.00);
                                sl = new decimal(0.00);
                                dwse = new decimal(0.00);
                                ynse = new decimal(0.00);
                                yjse = new decimal(0.00);
                                jmse = new decimal(0.00);
                                ydzse = new decimal(0.00);
                                yidzse = new decimal(0.00);
                            }
                            else
                            {
                                //后复核
                                int flag = 0;
                                // Each later record looks for a detail row with the same item,
                                // sub-item, dates, industry Tag, sl and dwse, and its amounts are
                                // added to the first match. For example, two matching records with
                                // 30 and 20 in ydzse give one row showing 50.
                                for (int j = 5; j <= fpSpread1.ActiveSheet.RowCount - 3; j++)
                                {
                                    sshy = Convert.ToString(fpSpread1.ActiveSheet.Cells[j, 0].Tag);
                                    zsxm = fpSpread1.ActiveSheet.Cells[j, 1].Value.ToString().Trim();
                                    zspm = fpSpread1.ActiveSheet.Cells[j, 2].Value.ToString().Trim();
                                    sqq = fpSpread1.ActiveSheet.Cells[j, 3].Text;
                                    sqz = fpSpread1.ActiveSheet.Cells[j, 4].Text;
                                    jsyj = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[j, 5].Text);
                                    sl = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[j, 6].Text);
                                    dwse = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[j, 7].Text);
                                    ynse = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[j, 8].Text);
                                    yjse = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[j, 9].Text);
                                    jmse = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[j, 10].Text);
                                    ydzse = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[j, 11].Text);
                                    yidzse = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[j, 12].Text);
                                    dzhs = Convert.ToInt32(fpSpread1.ActiveSheet.Cells[j, 13].Text);

                                    if (zsxm == modelLst2[i].zsxm.ToString() && zspm == modelLst2[i].zspm.ToString()
                                        && sqq == modelLst2[i].sqq.ToString() && sqz == modelLst2[i].sqz.ToString()
                                        && sshy == modelLst2[i].sshy.ToString()
                                        && sl == modelLst2[i].sl && dwse == modelLst2[i].dwse)
                                    {
                                        // Each accumulator starts from the cell's current value,
                                        // so the cell ends up holding the previous total plus this
                                        // record.
                                        jsyj = jsyj + modelLst2[i].jsyj;
                                        fpSpread1.ActiveSheet.Cells[j, 5].Text = jsyj.ToString();
                                        ynse = ynse + modelLst2[i].ynse;
                                        fpSpread1.ActiveSheet.Cells[j, 8].Text = ynse.ToString();
                                        yjse = yjse + modelLst2[i].yjse;
                                        fpSpread1.ActiveSheet.Cells[j, 9].Text = yjse.ToString();
                                        jmse = jmse + modelLst2[i].jmse;
                                        fpSpread1.ActiveSheet.Cells[j, 10].Text = jmse.ToString();
                                        ydzse = ydzse + modelLst2[i].ydzse;
                                        fpSpread1.ActiveSheet.Cells[j, 11].Text = ydzse.ToString();
                                        yidzse = yidzse + modelLst2[i].yidzse;
                                        fpSpread1.ActiveSheet.Cells[j, 12].Text = yidzse.ToString();
                                        dzhs = dzhs + Convert.ToInt32(modelLst2[i].dzhs.ToString());
                                        fpSpread1.ActiveSheet.Cells[j, 13].Text = dzhs.ToString();
                                        flag = 1;
                                        // Totals are recomputed after each merge.
                                        Cumulative_29902001();
                                        break;
                                    }
                                    else
                                    {
                                        // Resetting on a miss has no effect on the result, because
                                        // the next row reloads every accumulator first.
                                        jsyj = new decimal(0.00);
                                        sl = new decimal(0.00);
                                        dwse = new decimal(0.00);
                                        ynse = new decimal(0.00);
                                        yjse = new decimal(0.00);
                                        jmse = new decimal(0.00);
                                        ydzse = new decimal(0.00);
                                        yidzse = new decimal(0.00);
                                        continue;
                                    }
                                }
                                //增补
                                if (flag == 0)
                                {
                                    // No match: a new blank detail row is added and filled at
                                    // RowCount-3, which is where AddLine_29902001 leaves its blank
                                    // row.
                                    AddLine_29902001();
                                    int currow = fpSpread1.ActiveSheet.RowCount - 3;
                                    // Here the industry code goes into both Value and Tag, while
                                    // the first record shows the name in Text.
                                    fpSpread1.ActiveSheet.Cells[currow, 0].Value = modelLst2[i].sshy.ToString();//行业
                                    fpSpread1.ActiveSheet.Cells[currow, 0].Tag = modelLst2[i].sshy.ToString();
                                    fpSpread1.ActiveSheet.Cells[currow, 1].Value = modelLst2[i].zsxm.ToString();//征收项目

                                    #region 根据征收项目控制征收品目
                                    zsxm = fpSpread1.ActiveSheet.Cells[currow, 1].Value.ToString();
                                    string tmpZSPM_DM_LST = TS_BB_CodeToText.TS_SD_Comlst_ZSXM(zsxm);
                                    FpSOperater.SetComLstCodeNameTSDATA(fpSpread1.ActiveSheet, currow, 2, tmpZSPM_DM_LST);
                                    #endregion
                                    fpSpread1.ActiveSheet.Cells[currow, 2].Value = modelLst2[i].zspm.ToString();//征收品目
                                    fpSpread1.ActiveSheet.Cells[currow, 3].Text = modelLst2[i].sqq.ToString();//税款所属期起
                                    fpSpread1.ActiveSheet.Cells[currow, 4].Text = modelLst2[i].sqz.ToString();//税款所属期止
                                    fpSpread1.ActiveSheet.Cells[currow, 5].Text = modelLst2[i].jsyj.ToString();//计税依据
                                    sl = TS_DataConvert.GetDecimalFromCellText(modelLst2[i].sl.ToString());
                                    fpSpread1.ActiveSheet.Cells[currow, 6].Text = sl.ToString();//税率
                                    fpSpread1.ActiveSheet.Cells[currow, 7].Text = modelLst2[i].dwse.ToString();//单位税额
                                    fpSpread1.ActiveSheet.Cells[currow, 8].Text = modelLst2[i].ynse.ToString();//应纳税额
                                    fpSpread1.ActiveSheet.Cells[currow, 9].Text = modelLst2[i].yjse.ToString();//已缴税款
                                    fpSpread1.ActiveSheet.Cells[currow, 10].Text = modelLst2[i].jmse.ToString();//减免税额
                                    fpSpread1.ActiveSheet.Cells[currow, 11].Text = modelLst2[i].ydzse.ToString();//应代征税额
                                    fpSpread1.ActiveSheet.Cells[currow, 12].Text = modelLst2[i].yidzse.ToString();//已代征税额
                                    fpSpread1.ActiveSheet.Cells[currow, 13].Text = modelLst2[i].dzhs.ToString();//代征户（次）数
                                    Cumulative_29902001();
                                }
                            }
                        }
                    }
                }
            }

        }
        #endregion

        #region 加载行
        /// <summary>
        /// Adds one detail row to the 29902001 sheet, wherever that sheet is, keeping the cell
        /// formats. A row is inserted at RowCount-3, the old last detail row (now one lower) is
        /// copied up into it, and the lower row is blanked. With RowCount 8, the insert is at row
        /// 5, row 6 is copied to row 5 and row 6 is cleared, so the blank row is always the last
        /// detail row.
        /// </summary>
        private void AddLine_29902001()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 29902001)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 3, 1);
                    // With dataOnly false, CopyRange copies formatting along with data, so the new
                    // row keeps the row's combos and styles before its values are blanked.
                    sv.CopyRange(sv.RowCount - 3, 0, sv.RowCount - 4, 0, 1, sv.ColumnCount, false);
                    for (int j = 0; j < sv.ColumnCount; j++) //clear
                    {
                        sv.Cells[sv.RowCount - 3, j].Text = "";
                    }
                    // Totals are recomputed, and the method returns after the first matching
                    // sheet.
                    Cumulative_29902001();
                    return;
                }
            }

        }
        /// <summary>
        /// Same insertion for the 29902002 sheet, followed by its own recalculation.
        /// </summary>
        private void AddLine_29902002()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 29902002)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 3, 1);
                    sv.CopyRange(sv.RowCount - 3, 0, sv.RowCount - 4, 0, 1, sv.ColumnCount, false);
                    for (int j = 0; j < sv.ColumnCount; j++) //clear
                    {
                        sv.Cells[sv.RowCount - 3, j].Text = "";
                    }
                    Cumulative_29902002();
                    return;
                }
            }

        }
        /// <summary>
        /// Adds a row at the end of the 29902003 sheet. It inserts before the last row, copies the
        /// last row up into the new one, then blanks the last row except column 0. With RowCount 3,
        /// the insert is at row 2, row 3 is copied to row 2 and row 3 is cleared.
        /// </summary>
        private void AddLine_29902003()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 29902003)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    sv.AddRows(sv.RowCount - 1, 1);
                    sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                    for (int j = 0; j < sv.ColumnCount - 1; j++) //clear
                    {
                        sv.Cells[sv.RowCount - 1, j + 1].Text = "";
                    }
                    // Renumbers column 0 on the active sheet: row i1+1 gets i1, so the first
                    // detail row shows 1.
                    for (int i1 = 1; i1 < fpSpread1.ActiveSheet.RowCount - 1; i1++)
                    {
                        fpSpread1.ActiveSheet.Cells[i1 + 1, 0].Text = (i1).ToString();
                    }
                }
            }
        }
        #endregion

        #region 增加行后计算合计
        /// <summary>
        /// Sums columns 8 to 13 over detail rows 5 to RowCount-3 and writes each sum into the total
        /// row at RowCount-2; column 13 is also summed as a decimal.
        /// </summary>
        private void Cumulative_29902001()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 29902001)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    decimal ynse = new decimal(0.00);
                    decimal yjse = new decimal(0.00);
                    decimal jmse = new decimal(0.00);
                    decimal ydzse = new decimal(0.00);
                    decimal yidzse = new decimal(0.00);
                    decimal dzhs = new decimal(0.00);
                    for (int j = 5; j <= sv.RowCount - 3; j++)
                    {
                        ynse = ynse + TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 8].Text);
                        yjse = yjse + TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 9].Text);
                        jmse = jmse + TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 10].Text);
                        ydzse = ydzse + TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 11].Text);
                        yidzse = yidzse + TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 12].Text);
                        dzhs = dzhs + TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 13].Text);
                    }

                    sv.Cells[sv.RowCount - 2, 8].Text = Convert.ToString(ynse);
                    sv.Cells[sv.RowCount - 2, 9].Text = Convert.ToString(yjse);
                    sv.Cells[sv.RowCount - 2, 10].Text = Convert.ToString(jmse);
                    sv.Cells[sv.RowCount - 2, 11].Text = Convert.ToString(ydzse);
                    sv.Cells[sv.RowCount - 2, 12].Text = Convert.ToString(yidzse);
                    sv.Cells[sv.RowCount - 2, 13].Text = Convert.ToString(dzhs);

                }
            }
        }
        /// <summary>
        /// Recomputes each 29902002 detail row and then the totals. Column 14 becomes column 11
        /// times sl (column 12) or dwse (column 13), whichever is non-zero, and column 19 becomes
        /// column 14 minus columns 17 and 18. For example, 1000 in column 11, 0.03 in column 12, 5
        /// in column 17 and 10 in column 18 give 30 and 15.
        /// </summary>
        private void Cumulative_29902002()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 29902002)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    decimal ynse = new decimal(0.00);
                    decimal yjse = new decimal(0.00);
                    decimal jmse = new decimal(0.00);
                    decimal ydzse = new decimal(0.00);
                    decimal yidzse = new decimal(0.00);
                    decimal dzhs = new decimal(0.00);
                    decimal sl = new decimal(0.00);
                    decimal dwse = new decimal(0.00);
                    decimal jsyj = new decimal(0.00);
                    for (int j = 5; j <= sv.RowCount - 3; j++)
                    {
                        jsyj = TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 11].Text);
                        sl = TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 12].Text);
                        dwse = TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 13].Text);
                        // Both filled stops the loop with a warning, and the totals below then
                        // hold only the rows before this one. Because Change calls this method,
                        // the warning reappears on each edit until one of the two values is
                        // cleared.
                        if (sl != 0.00m && dwse != 0.00m)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "税率、单位税额只能填写其中一项，请重新填写！");
                            break;
                        }
                        // With neither filled, column 14 keeps whatever was typed or loaded.
                        if (dwse != 0.00m)
                        {
                            sv.Cells[j, 14].Text = Convert.ToString(jsyj * dwse);
                        }
                        if (sl != 0.00m)
                        {
                            sv.Cells[j, 14].Text = Convert.ToString(jsyj * sl);
                        }
                        ynse = ynse + TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 14].Text);
                        // Column 19 is always recomputed, replacing whatever was typed there.
                        sv.Cells[j, 19].Text = Convert.ToString(TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 14].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 17].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 18].Text));
                        yjse = yjse + TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 17].Text);
                        jmse = jmse + TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 18].Text);
                        ydzse = ydzse + TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 19].Text);
                        yidzse = yidzse + TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 20].Text);
                        dzhs = dzhs + TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 21].Text);
                    }

                    // Totals go into the row at RowCount-2 for columns 14 and 17 to 21.
                    sv.Cells[sv.RowCount - 2, 14].Text = Convert.ToString(ynse);
                    sv.Cells[sv.RowCount - 2, 17].Text = Convert.ToString(yjse);
                    sv.Cells[sv.RowCount - 2, 18].Text = Convert.ToString(jmse);
                    sv.Cells[sv.RowCount - 2, 19].Text = Convert.ToString(ydzse);
                    sv.Cells[sv.RowCount - 2, 20].Text = Convert.ToString(yidzse);
                    sv.Cells[sv.RowCount - 2, 21].Text = Convert.ToString(dzhs);

                }
            }
        }

        /// <summary>
        /// For each 29902003 row with a non-zero column 22, column 25 = column 20 × column 22 −
        /// column 23 − column 24; for example, 2000 × 0.05 − 20 − 10 gives 70. This sheet has no
        /// total row.
        /// </summary>
        private void Cumulative_29902003()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 29902003)
                {
                    SheetView sv = fpSpread1.Sheets[i];
                    decimal rysk = new decimal(0.00);
                    decimal sl = new decimal(0.00);
                    decimal yjse = new decimal(0.00);
                    decimal kjse = new decimal(0.00);
                    for (int j = 2; j < sv.RowCount; j++)
                    {
                        rysk = TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 20].Text);
                        sl = TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 22].Text);
                        yjse = TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 23].Text);
                        kjse = TS_DataConvert.GetDecimalFromCellText(sv.Cells[j, 24].Text);
                        if (sl != 0.00m)
                        {
                            sv.Cells[j, 25].Text = Convert.ToString(rysk * sl - yjse - kjse);
                        }
                    }


                }
            }
        }

        #endregion


        /// <summary>
        /// Cross-table check before declaring, on saved data only. It returns 1 when the 29902001
        /// and 29902002 headers exist, the ydzse sums of their saved rows are equal, and a 29902003
        /// header exists; otherwise it shows a warning and returns 0.
        /// </summary>
        private int TableCumulative_29902001()
        {
            decimal at = new decimal(0.00);
            decimal ct = new decimal(0.00);
            decimal dt = new decimal(0.00);
            TS_BB_BSY bsym1 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 29902001, strSQ);
            TS_BB_BSY bsym2 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 29902002, strSQ);
            TS_BB_BSY bsym3 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 29902003, strSQ);
            // at sums ydzse over the saved 29902001 rows and dt over the saved 29902002 rows. For
            // example, 50 + 30 against 20 + 60 passes, since both give 80.
            if (bsym1 != null)
            {
                IList<TS_WTDZ_29902001> modelLst = BLLInstance.CreateTS_WTDZ_29902001().GetModelList("BXH=" + bsym1.BXH);
                for (int i = 0; i <= modelLst.Count - 1; i++)
                {
                    at = at + TS_DataConvert.GetDecimalFromCellText(modelLst[i].ydzse.ToString());
                }
                if (bsym2 != null)
                {
                    IList<TS_DSSBB_MAIN> modelLstMain02 = new BLL.TS_DSSBB_MAIN().GetModelList("BXH=" + bsym2.BXH);
                    IList<TS_WTDZMX_29902002> modelLst3 = BLLInstance.CreateTS_WTDZMX_29902002().GetModelList("BXH=" + bsym2.BXH);
                    ct = TS_DataConvert.GetDecimalFromCellText(modelLstMain02[0].sgjk.ToString());
                    for (int c = 0; c <= modelLst3.Count - 1; c++)
                    {
                        dt = dt + TS_DataConvert.GetDecimalFromCellText(modelLst3[c].ydzse.ToString());
                    }
                }
                else
                {
                    MessageEx.ShowWarnMsg("表间审核失败，原因：申报表与明细表数据不一致！");
                    return 0;
                }

                // The comparison is exact, so any difference between the two sums fails it.
                if (at != dt)
                {
                    MessageEx.ShowWarnMsg("表间审核失败，原因：申报表与明细表数据不一致！");
                    return 0;
                }
                // The 29902003 table only needs a saved header; its rows are not compared here.
                if (bsym3 == null)
                {
                    MessageEx.ShowWarnMsg("表间审核失败，原因：中华人民共和国税收缴款书（税务收现专用）表为空！");
                    return 0;
                }
            }
            else
            {
                MessageEx.ShowWarnMsg("表间审核失败，原因：申报表与明细表数据不一致！");
                return 0;
            }

            return 1;

        }

        /// <summary>
        /// Asks the server for the registration details of the given ID and leaves them in ls_djxh
        /// and the gs_ fields. It shows messages for known failures and returns nothing; any
        /// exception is swallowed by the outer catch, and callers detect failure through an empty
        /// ls_djxh.
        /// </summary>
        private void Nsr_djxh(string nsrsbh)
        {
            try
            {

                XmlDocument xmldoc = new XmlDocument();
                // Setting XmlResolver to null stops Load from fetching external resources, such as
                // a DTD, while reading the template.
                xmldoc.XmlResolver = null;
                xmldoc.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\CCS\\TaxMLBw_HXZG_SB_CCS_DSDJ_QY_DJXH.xml"));
                // The request is built from a template file: the ID is written into the first
                // child of the plcxnsrxxGridlb node, and the whole document becomes the payload.
                XmlNode fjNodeDecryptGridXmlns1 = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/plcxnsrxxGrid/plcxnsrxxGridlb");
                fjNodeDecryptGridXmlns1.ChildNodes.Item(0).InnerText = nsrsbh.ToString();
                string szXml = xmldoc.InnerXml;
                string tdlx = "2";
                string jmlx = "";
                string flag = "";

                int sum = 0;
                // The verification fields depend on TS_SB_Method.VeirifyType. For any value other
                // than 1, a sum built from GetRandom(4) and the picture code is right-padded with
                // zeros to 8 characters (12345 becomes 12345000) and keys the DES encoding of
                // PublicInfo.MID. For 1, PicID and PicCode are encoded directly.
                sum = NumericalPassword.GetRandom(4);

                string strKL, strYZM, strFLAG;
                if (TS_SB_Method.VeirifyType != 1)
                {
                    strKL = (NumericalPassword.GetSum(sum.ToString()) + Convert.ToInt32(SafeVerify.PicCode)).ToString().PadRight(8, '0');
                    strYZM = DESService.DESEnCodeWithKey(PublicInfo.MID, strKL);
                    strFLAG = (NumericalPassword.GetSum(sum.ToString()) + (NumericalPassword.GetSum(SafeVerify.GongYao))).ToString();
                    jmlx = SafeVerify.NumJMLX.ToString();
                }
                else
                {
                    strYZM = DESService.DESEnCodeWithKey(SafeVerify.PicID, "CHANGEME");
                    strFLAG = DESService.DESEnCodeWithKey(SafeVerify.PicCode, "CHANGEME");
                    jmlx = SafeVerify.NumJMLX.ToString();
                }

                List<JDataBody> jdata = new List<JDataBody>();
                String nsrsbh1 = PublicInfo.Sys_Comp.NSRSBH.ToString();
                // Packs the payload and the verification fields into the request bodies through
                // TS_SB_Declare.
                jdata = new TS_SB_Declare().GetALLHKFromServerParam_ccs(nsrsbh1, PublicInfo.Sys_Comp.G3_djxh, tdlx, szXml, strFLAG, strYZM, jmlx);

                XmlDocument rootNode = new XmlDocument();
                rootNode.XmlResolver = null;
                rootNode.Load(Path.Combine(Application.StartupPath, @"TaxService\wlpz.XML"));
                String processing_url = "http://" + TS_SB_Method.NetworkIP + ":" + TS_SB_Method.NetworkPort + rootNode.GetElementsByTagName("servlet_ccsdkdj_qy")[0].InnerText;

                // Posts with the current session id; only EnumJFlag.SUCCESS leads to parsing.
                JResult result = new JTransmit(processing_url).PostDataWC(jdata, SafeVerify.VsessionId);

                if (result.Flag == Pelbevio.eTax.Common.Http4J.EnumJFlag.SUCCESS)
                {
                    // The reply is decompressed first, and the result is then URL-unescaped before
                    // it is parsed as XML.
                    result.Value = SB_CompressStr.UnCompress(result.Value);
                    result.Value = Uri.UnescapeDataString(result.Value);

                    //获取根节点元素 
                    try
                    {
                        // The configuration document is reused to hold the reply. A missing flag
                        // element or malformed XML ends the lookup with an error message.
                        rootNode.LoadXml(result.Value);
                        flag = rootNode.GetElementsByTagName("flag").Item(0).InnerText.ToString();
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowErrorMsg("！错误信息：返回数据格式错误");
                        Pelbevio.eTax.Common.Utility.Log.Error(ex);
                        return;
                    }

                    // Flag 0 carries data, 1 ends silently, and 2 and 3 show their messages. Any
                    // other value leaves the outputs empty without a message.
                    if (flag == "0")
                    {
                        XmlElement root1 = rootNode.DocumentElement;
                        XmlNodeList nsrxxGrid = root1.GetElementsByTagName("nsrxxGrid");
                        // Each nsrxxGrid node overwrites the outputs, so with several nodes the
                        // last one wins. A node missing one of the five elements throws, and the
                        // outer catch swallows the exception.
                        foreach (XmlNode node in nsrxxGrid)
                        {
                            XmlNodeList djxh = ((XmlElement)node).GetElementsByTagName("djxh");
                            XmlNodeList nsrmc = ((XmlElement)node).GetElementsByTagName("nsrmc");
                            XmlNodeList djzclxDm = ((XmlElement)node).GetElementsByTagName("djzclxDm");
                            XmlNodeList hyDm = ((XmlElement)node).GetElementsByTagName("hyDm");
                            XmlNodeList scjydz = ((XmlElement)node).GetElementsByTagName("scjydz");
                            ls_djxh = djxh[0].InnerText;
                            gs_nsrmc = nsrmc[0].InnerText;
                            gs_zclx = djzclxDm[0].InnerText;
                            gs_hy = hyDm[0].InnerText;
                            gs_dz = scjydz[0].InnerText;
                        }
                    }
                    else if (flag == "1")
                    {
                        return;
                    }
                    else if (flag == "2")
                    {
                        MessageEx.ShowWarnMsg("提取企业登记编号信息失败！");
                        return;
                    }
                    else if (flag == "3")
                    {
                        MessageEx.ShowWarnMsg("提取企业登记编号信息失败，数字口令session失效，请重新连接！");
                        return;
                    }
                }
                else
                {
                    MessageEx.ShowWarnMsg("提取企业登记编号信息失败。\r\n\r\n请检查网络是否畅通。");
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Variant of Nsr_djxh with another template and servlet. ls_sbh is written into the fifth
        /// child of taxML and the reply's zrrxxlb nodes are read; ls_djxh and ls_nsrmc_xm end up
        /// from the node whose xm equals gs_nsrmc_xm, or else from the last node.
        /// </summary>
        private void Zrr_djxh(string ls_zjlx, string ls_zjhm, string ls_xm ,string ls_sbh)
        {


            try
            {

                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\CCS\\TaxMLBw_GSGL_SB_001_Request_v1.xml"));
                XmlNode fjNodeDecryptGridXmlns1 = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML");
                fjNodeDecryptGridXmlns1.ChildNodes.Item(4).InnerText = ls_sbh.ToString();
                string szXml = xmldoc.InnerXml;
                string tdlx = "2";
                string jmlx = "";

                int sum = 0;
                sum = NumericalPassword.GetRandom(4);

                string strKL, strYZM, strFLAG;
                if (TS_SB_Method.VeirifyType != 1)
                {
                    strKL = (NumericalPassword.GetSum(sum.ToString()) + Convert.ToInt32(SafeVerify.PicCode)).ToString().PadRight(8, '0');
                    strYZM = DESService.DESEnCodeWithKey(PublicInfo.MID, strKL);
                    strFLAG = (NumericalPassword.GetSum(sum.ToString()) + (NumericalPassword.GetSum(SafeVerify.GongYao))).ToString();
                    jmlx = SafeVerify.NumJMLX.ToString();
                }
                else
                {
                    strYZM = DESService.DESEnCodeWithKey(SafeVerify.PicID, "CHANGEME");
                    strFLAG = DESService.DESEnCodeWithKey(SafeVerify.PicCode, "CHANGEME");
                    jmlx = SafeVerify.NumJMLX.ToString();
                }

                List<JDataBody> jdata = new List<JDataBody>();
                String nsrsbh1 = PublicInfo.Sys_Comp.NSRSBH.ToString();
                jdata = new TS_SB_Declare().GetALLHKFromServerParam_ccs(nsrsbh1, PublicInfo.Sys_Comp.G3_djxh, tdlx, szXml, strFLAG, strYZM, jmlx);

                XmlDocument rootNode = new XmlDocument();
                rootNode.XmlResolver = null;
                rootNode.Load(Path.Combine(Application.StartupPath, @"TaxService\wlpz.XML"));
                // Same URL scheme, using the servlet_ccsdkdj_zzr element.
                String processing_url = "http://" + TS_SB_Method.NetworkIP + ":" + TS_SB_Method.NetworkPort + rootNode.GetElementsByTagName("servlet_ccsdkdj_zzr")[0].InnerText;

                JResult result = new JTransmit(processing_url).PostDataWC(jdata, SafeVerify.VsessionId);

                if (result.Flag == Pelbevio.eTax.Common.Http4J.EnumJFlag.SUCCESS)
                {
                    result.Value = SB_CompressStr.UnCompress(result.Value);
                    result.Value = Uri.UnescapeDataString(result.Value);

                    //获取根节点元素 
                    try
                    {
                        rootNode.LoadXml(result.Value);
                        // jmlx is reused to hold the reply's flag, with the same meanings as in
                        // Nsr_djxh.
                        jmlx= rootNode.GetElementsByTagName("flag").Item(0).InnerText.ToString();
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowErrorMsg("！错误信息：返回数据格式错误");
                        Pelbevio.eTax.Common.Utility.Log.Error(ex);
                        return;
                    }

                    if (jmlx == "0")
                    {
                        XmlElement root1 = rootNode.DocumentElement;
                        XmlNodeList zrrxxlb = root1.GetElementsByTagName("zrrxxlb");
                        foreach (XmlNode node in zrrxxlb)
                        {
                            XmlNodeList djxh = ((XmlElement)node).GetElementsByTagName("djxh");
                            XmlNodeList xm = ((XmlElement)node).GetElementsByTagName("xm");
                            
                            ls_djxh = djxh[0].InnerText;
                            ls_nsrmc_xm = xm[0].InnerText;
                            // Stops at the first node whose name matches; without a match, the
                            // loop ends on the last node's values.
                            if (gs_nsrmc_xm == ls_nsrmc_xm)
                            {
                                break;
                            }
                        }
                    }
                    else if (jmlx == "1")
                    {
                        return;
                    }
                    else if (jmlx == "2")
                    {
                        MessageEx.ShowWarnMsg("提取企业登记编号信息失败！");
                        return;
                    }
                    else if (jmlx == "3")
                    {
                        MessageEx.ShowWarnMsg("提取企业登记编号信息失败，数字口令session失效，请重新连接！");
                        return;
                    }
                }
                else
                {
                    MessageEx.ShowWarnMsg("提取企业登记编号信息失败。\r\n\r\n请检查网络是否畅通。");
                }
            }
            catch
            {
            }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Holds designer components, which Dispose releases when the container is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base form
        /// dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a toolbar above a horizontal split, with fpSpread1 in the top panel and
        /// a tab control for fill instructions, the table list and check results in the bottom one.
        /// It wires the spread events used above and starts tsbFormula checked but hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaxEntrustForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelDownload = new System.Windows.Forms.ToolStripButton();
            this.tsbExcelImport = new System.Windows.Forms.ToolStripButton();
            this.tsbExtract = new System.Windows.Forms.ToolStripButton();
            this.tsbAddLine = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteLine = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbDeclare = new System.Windows.Forms.ToolStripButton();
            this.tsbFeedback = new System.Windows.Forms.ToolStripButton();
            this.tsbFormula = new System.Windows.Forms.ToolStripButton();
            this.tsbTBSM = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.tsbFullScreen = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.scTBSM = new System.Windows.Forms.SplitContainer();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.tcInfo = new System.Windows.Forms.TabControl();
            this.tpTBSM = new System.Windows.Forms.TabPage();
            this.txtTBSM = new System.Windows.Forms.TextBox();
            this.tpBXX = new System.Windows.Forms.TabPage();
            this.dgvBXX = new System.Windows.Forms.DataGridView();
            this.colOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTS_BB_BXXBSM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsMust = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsSaved = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpSHJG = new System.Windows.Forms.TabPage();
            this.dgvSHJG = new System.Windows.Forms.DataGridView();
            this.colResultBSM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultLC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultSHGX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultGZMS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scTBSM)).BeginInit();
            this.scTBSM.Panel1.SuspendLayout();
            this.scTBSM.Panel2.SuspendLayout();
            this.scTBSM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            this.tcInfo.SuspendLayout();
            this.tpTBSM.SuspendLayout();
            this.tpBXX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).BeginInit();
            this.tpSHJG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSHJG)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSelect,
            this.tsbExcelDownload,
            this.tsbExcelImport,
            this.tsbExtract,
            this.tsbAddLine,
            this.tsbDeleteLine,
            this.tsbClear,
            this.tsbSave,
            this.tsbDeclare,
            this.tsbFeedback,
            this.tsbFormula,
            this.tsbTBSM,
            this.tsbPrint,
            this.tsbExport,
            this.tsbFullScreen});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(994, 27);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSelect
            // 
            this.tsbSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelect.Image")));
            this.tsbSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Size = new System.Drawing.Size(77, 24);
            this.tsbSelect.Text = "选择报表";
            this.tsbSelect.Click += new System.EventHandler(this.tsbSelect_Click);
            // 
            // tsbExcelDownload
            // 
            this.tsbExcelDownload.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._30;
            this.tsbExcelDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExcelDownload.Name = "tsbExcelDownload";
            this.tsbExcelDownload.Size = new System.Drawing.Size(77, 24);
            this.tsbExcelDownload.Text = "模板下载";
            this.tsbExcelDownload.Click += new System.EventHandler(this.tsbExcelDownload_Click);
            // 
            // tsbExcelImport
            // 
            this.tsbExcelImport.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._9;
            this.tsbExcelImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExcelImport.Name = "tsbExcelImport";
            this.tsbExcelImport.Size = new System.Drawing.Size(53, 24);
            this.tsbExcelImport.Text = "导入";
            this.tsbExcelImport.Click += new System.EventHandler(this.tsbExcelImport_Click);
            // 
            // tsbExtract
            // 
            this.tsbExtract.Image = ((System.Drawing.Image)(resources.GetObject("tsbExtract.Image")));
            this.tsbExtract.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExtract.Name = "tsbExtract";
            this.tsbExtract.Size = new System.Drawing.Size(53, 24);
            this.tsbExtract.Text = "提取";
            this.tsbExtract.Click += new System.EventHandler(this.tsbExtract_Click);
            // 
            // tsbAddLine
            // 
            this.tsbAddLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddLine.Image")));
            this.tsbAddLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddLine.Name = "tsbAddLine";
            this.tsbAddLine.Size = new System.Drawing.Size(65, 24);
            this.tsbAddLine.Text = "增加行";
            this.tsbAddLine.Click += new System.EventHandler(this.tsbAddLine_Click);
            // 
            // tsbDeleteLine
            // 
            this.tsbDeleteLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteLine.Image")));
            this.tsbDeleteLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteLine.Name = "tsbDeleteLine";
            this.tsbDeleteLine.Size = new System.Drawing.Size(65, 24);
            this.tsbDeleteLine.Text = "删除行";
            this.tsbDeleteLine.Click += new System.EventHandler(this.tsbDeleteLine_Click);
            // 
            // tsbClear
            // 
            this.tsbClear.Image = ((System.Drawing.Image)(resources.GetObject("tsbClear.Image")));
            this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new System.Drawing.Size(53, 24);
            this.tsbClear.Text = "重填";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(53, 24);
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbDeclare
            // 
            this.tsbDeclare.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeclare.Image")));
            this.tsbDeclare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeclare.Name = "tsbDeclare";
            this.tsbDeclare.Size = new System.Drawing.Size(53, 24);
            this.tsbDeclare.Text = "申报";
            this.tsbDeclare.Click += new System.EventHandler(this.tsbDeclare_Click);
            // 
            // tsbFeedback
            // 
            this.tsbFeedback.Image = ((System.Drawing.Image)(resources.GetObject("tsbFeedback.Image")));
            this.tsbFeedback.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFeedback.Name = "tsbFeedback";
            this.tsbFeedback.Size = new System.Drawing.Size(53, 24);
            this.tsbFeedback.Text = "反馈";
            this.tsbFeedback.Click += new System.EventHandler(this.tsbFeedback_Click);
            // 
            // tsbFormula
            // 
            this.tsbFormula.Checked = true;
            this.tsbFormula.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbFormula.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources.Formula;
            this.tsbFormula.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFormula.Name = "tsbFormula";
            this.tsbFormula.Size = new System.Drawing.Size(77, 24);
            this.tsbFormula.Text = "公式校验";
            this.tsbFormula.Visible = false;
            this.tsbFormula.CheckedChanged += new System.EventHandler(this.tsbFormula_CheckedChanged);
            this.tsbFormula.Click += new System.EventHandler(this.tsbFormula_Click);
            // 
            // tsbTBSM
            // 
            this.tsbTBSM.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._151;
            this.tsbTBSM.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTBSM.Name = "tsbTBSM";
            this.tsbTBSM.Size = new System.Drawing.Size(77, 24);
            this.tsbTBSM.Text = "填报说明";
            this.tsbTBSM.Click += new System.EventHandler(this.tsbTBSM_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(53, 24);
            this.tsbPrint.Text = "打印";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsbExport
            // 
            this.tsbExport.Image = ((System.Drawing.Image)(resources.GetObject("tsbExport.Image")));
            this.tsbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new System.Drawing.Size(53, 24);
            this.tsbExport.Text = "导出";
            this.tsbExport.Click += new System.EventHandler(this.tsbExport_Click);
            // 
            // tsbFullScreen
            // 
            this.tsbFullScreen.Image = global::Pelbevio.eTax.TaxService.Forms.Properties.Resources._29;
            this.tsbFullScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFullScreen.Name = "tsbFullScreen";
            this.tsbFullScreen.Size = new System.Drawing.Size(53, 24);
            this.tsbFullScreen.Text = "全屏";
            this.tsbFullScreen.Click += new System.EventHandler(this.tsbFullScreen_Click);
            // 
            // scTBSM
            // 
            this.scTBSM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scTBSM.Location = new System.Drawing.Point(0, 27);
            this.scTBSM.Name = "scTBSM";
            this.scTBSM.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scTBSM.Panel1
            // 
            this.scTBSM.Panel1.Controls.Add(this.fpSpread1);
            // 
            // scTBSM.Panel2
            // 
            this.scTBSM.Panel2.Controls.Add(this.tcInfo);
            this.scTBSM.Size = new System.Drawing.Size(994, 499);
            this.scTBSM.SplitterDistance = 282;
            this.scTBSM.TabIndex = 27;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, 运输发票, Row 0, Column 0, ";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(994, 282);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.TabStripRatio = 0.8D;
            this.fpSpread1.DialogKey += new FarPoint.Win.Spread.DialogKeyEventHandler(this.fpSpread1_DialogKey);
            this.fpSpread1.SheetTabClick += new FarPoint.Win.Spread.SheetTabClickEventHandler(this.fpSpread1_SheetTabClick);
            this.fpSpread1.ActiveSheetChanged += new System.EventHandler(this.fpSpread1_ActiveSheetChanged);
            this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_EditChange);
            // 
            // tcInfo
            // 
            this.tcInfo.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tcInfo.Controls.Add(this.tpTBSM);
            this.tcInfo.Controls.Add(this.tpBXX);
            this.tcInfo.Controls.Add(this.tpSHJG);
            this.tcInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcInfo.Location = new System.Drawing.Point(0, 0);
            this.tcInfo.Name = "tcInfo";
            this.tcInfo.SelectedIndex = 0;
            this.tcInfo.Size = new System.Drawing.Size(994, 213);
            this.tcInfo.TabIndex = 2;
            // 
            // tpTBSM
            // 
            this.tpTBSM.Controls.Add(this.txtTBSM);
            this.tpTBSM.Location = new System.Drawing.Point(4, 4);
            this.tpTBSM.Name = "tpTBSM";
            this.tpTBSM.Padding = new System.Windows.Forms.Padding(3);
            this.tpTBSM.Size = new System.Drawing.Size(986, 187);
            this.tpTBSM.TabIndex = 0;
            this.tpTBSM.Text = "填报说明";
            this.tpTBSM.UseVisualStyleBackColor = true;
            // 
            // txtTBSM
            // 
            this.txtTBSM.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTBSM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTBSM.Location = new System.Drawing.Point(3, 3);
            this.txtTBSM.Multiline = true;
            this.txtTBSM.Name = "txtTBSM";
            this.txtTBSM.ReadOnly = true;
            this.txtTBSM.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTBSM.Size = new System.Drawing.Size(980, 181);
            this.txtTBSM.TabIndex = 0;
            // 
            // tpBXX
            // 
            this.tpBXX.Controls.Add(this.dgvBXX);
            this.tpBXX.Location = new System.Drawing.Point(4, 4);
            this.tpBXX.Name = "tpBXX";
            this.tpBXX.Padding = new System.Windows.Forms.Padding(3);
            this.tpBXX.Size = new System.Drawing.Size(986, 187);
            this.tpBXX.TabIndex = 2;
            this.tpBXX.Text = "表信息";
            this.tpBXX.UseVisualStyleBackColor = true;
            // 
            // dgvBXX
            // 
            this.dgvBXX.AllowUserToAddRows = false;
            this.dgvBXX.AllowUserToDeleteRows = false;
            this.dgvBXX.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
            this.dgvBXX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBXX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOrderNo,
            this.colTS_BB_BXXBSM,
            this.colIsMust,
            this.colIsSaved});
            this.dgvBXX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBXX.Location = new System.Drawing.Point(3, 3);
            this.dgvBXX.MultiSelect = false;
            this.dgvBXX.Name = "dgvBXX";
            this.dgvBXX.ReadOnly = true;
            this.dgvBXX.RowTemplate.Height = 23;
            this.dgvBXX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBXX.Size = new System.Drawing.Size(980, 181);
            this.dgvBXX.TabIndex = 30;
            this.dgvBXX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvBXX_DataBindingComplete);
            // 
            // colOrderNo
            // 
            this.colOrderNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colOrderNo.DataPropertyName = "OrderNo";
            this.colOrderNo.HeaderText = "序号";
            this.colOrderNo.Name = "colOrderNo";
            this.colOrderNo.ReadOnly = true;
            this.colOrderNo.Width = 54;
            // 
            // colTS_BB_BXXBSM
            // 
            this.colTS_BB_BXXBSM.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colTS_BB_BXXBSM.DataPropertyName = "TS_BB_BXX.BSM";
            this.colTS_BB_BXXBSM.HeaderText = "报表名称";
            this.colTS_BB_BXXBSM.Name = "colTS_BB_BXXBSM";
            this.colTS_BB_BXXBSM.ReadOnly = true;
            this.colTS_BB_BXXBSM.Width = 78;
            // 
            // colIsMust
            // 
            this.colIsMust.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsMust.HeaderText = "是否必填表";
            this.colIsMust.Name = "colIsMust";
            this.colIsMust.ReadOnly = true;
            this.colIsMust.Width = 90;
            // 
            // colIsSaved
            // 
            this.colIsSaved.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colIsSaved.HeaderText = "是否已保存";
            this.colIsSaved.Name = "colIsSaved";
            this.colIsSaved.ReadOnly = true;
            this.colIsSaved.Width = 90;
            // 
            // tpSHJG
            // 
            this.tpSHJG.Controls.Add(this.dgvSHJG);
            this.tpSHJG.Location = new System.Drawing.Point(4, 4);
            this.tpSHJG.Name = "tpSHJG";
            this.tpSHJG.Padding = new System.Windows.Forms.Padding(3);
            this.tpSHJG.Size = new System.Drawing.Size(986, 187);
            this.tpSHJG.TabIndex = 1;
            this.tpSHJG.Text = "审核结果";
            this.tpSHJG.UseVisualStyleBackColor = true;
            // 
            // dgvSHJG
            // 
            this.dgvSHJG.AllowUserToAddRows = false;
            this.dgvSHJG.AllowUserToDeleteRows = false;
            this.dgvSHJG.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgvSHJG.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(227)))));
            this.dgvSHJG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSHJG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colResultBSM,
            this.colResultLC,
            this.colResultSHGX,
            this.colResultGZMS});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSHJG.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSHJG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSHJG.Location = new System.Drawing.Point(3, 3);
            this.dgvSHJG.MultiSelect = false;
            this.dgvSHJG.Name = "dgvSHJG";
            this.dgvSHJG.ReadOnly = true;
            this.dgvSHJG.RowTemplate.Height = 23;
            this.dgvSHJG.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSHJG.Size = new System.Drawing.Size(980, 181);
            this.dgvSHJG.TabIndex = 31;
            // 
            // colResultBSM
            // 
            this.colResultBSM.DataPropertyName = "BSM";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colResultBSM.DefaultCellStyle = dataGridViewCellStyle2;
            this.colResultBSM.HeaderText = "报表名称";
            this.colResultBSM.Name = "colResultBSM";
            this.colResultBSM.ReadOnly = true;
            this.colResultBSM.Width = 133;
            // 
            // colResultLC
            // 
            this.colResultLC.DataPropertyName = "LC";
            this.colResultLC.HeaderText = "栏次";
            this.colResultLC.Name = "colResultLC";
            this.colResultLC.ReadOnly = true;
            this.colResultLC.Width = 60;
            // 
            // colResultSHGX
            // 
            this.colResultSHGX.DataPropertyName = "SHGX";
            this.colResultSHGX.HeaderText = "审核关系";
            this.colResultSHGX.Name = "colResultSHGX";
            this.colResultSHGX.ReadOnly = true;
            this.colResultSHGX.Width = 80;
            // 
            // colResultGZMS
            // 
            this.colResultGZMS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colResultGZMS.DataPropertyName = "GZMS";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colResultGZMS.DefaultCellStyle = dataGridViewCellStyle3;
            this.colResultGZMS.HeaderText = "公式";
            this.colResultGZMS.Name = "colResultGZMS";
            this.colResultGZMS.ReadOnly = true;
            // 
            // TaxEntrustForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 526);
            this.Controls.Add(this.scTBSM);
            this.Controls.Add(this.toolStrip1);
            this.Name = "TaxEntrustForm";
            this.Text = "委托代征";
            this.Load += new System.EventHandler(this.frmOD_WTDZ_SmallQY_Load);
            this.Shown += new System.EventHandler(this.frmOD_WTDZ_Shown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.frmOD_WTDZ_PreviewKeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.scTBSM.Panel1.ResumeLayout(false);
            this.scTBSM.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scTBSM)).EndInit();
            this.scTBSM.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            this.tcInfo.ResumeLayout(false);
            this.tpTBSM.ResumeLayout(false);
            this.tpTBSM.PerformLayout();
            this.tpBXX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBXX)).EndInit();
            this.tpSHJG.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSHJG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbExtract;
        private System.Windows.Forms.ToolStripButton tsbAddLine;
        private System.Windows.Forms.ToolStripButton tsbDeleteLine;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbDeclare;
        private System.Windows.Forms.ToolStripButton tsbFeedback;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbSelect;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// The bottom panel starts collapsed and opens after declaring or through the
        /// fill-instructions button.
        /// </summary>
        private System.Windows.Forms.SplitContainer scTBSM;
        /// <summary>
        /// Each sheet's Tag must be a boxed int table code; every handler casts it to decide what
        /// to do.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.ToolStripButton tsbTBSM;
        /// <summary>
        /// Its checked state is stored per table in pubXMLFileLst by the CheckedChanged handler.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbFormula;
        private System.Windows.Forms.ToolStripButton tsbExcelImport;
        private System.Windows.Forms.ToolStripButton tsbExcelDownload;
        private System.Windows.Forms.TabControl tcInfo;
        private System.Windows.Forms.TabPage tpTBSM;
        /// <summary>
        /// Read-only box that TS_BB_TBSM.LoadTBSM fills with the active table's instructions.
        /// </summary>
        private System.Windows.Forms.TextBox txtTBSM;
        private System.Windows.Forms.TabPage tpBXX;
        /// <summary>
        /// Lists the unsaved mandatory reports after declaring.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvBXX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTS_BB_BXXBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsMust;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsSaved;
        private System.Windows.Forms.TabPage tpSHJG;
        private System.Windows.Forms.ToolStripButton tsbFullScreen;
        /// <summary>
        /// Bound to the declare dialog's results.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvSHJG;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultBSM;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultSHGX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultGZMS;

        #endregion
    }
}
