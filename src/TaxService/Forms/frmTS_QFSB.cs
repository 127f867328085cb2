/*
 * Drives a spreadsheet form whose main sheet, tagged 1089901, has header rows 0 to 3, a variable
 * run of detail rows from row 4 to RowCount - 4, and three footer rows. On Shown, pubXMLFileLst is
 * built and sheets are created from it; fpSpread1_ActiveSheetChanged then loads stored rows, and
 * it is gated by bIsClickSheet so only tab clicks or explicit calls reload. Saving turns detail
 * rows into TS_SI_QFSB records and header and footer cells into one TS_DSSBB_MAIN record, both
 * under the BXH of a TS_BB_BSY keyed by G3_djxh, 1089901 and strSQ. Declaring saves first, then
 * upload_qssbb builds XML from those stored records and posts it.
 */
#region 命名空间引用
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using NPOI.HSSF.UserModel;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Security;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Http4J;
#endregion
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_QFSB : Form, IFormState, ITS_SB_DeclareState
    {
        #region 属性

        /// <summary>
        /// Period text "start-end", built once by init_var from sq_q and sq_z. Every TS_BB_BSY
        /// lookup and the saved-selection query in LoadTS_XMLFileInfo use it as the period key, so
        /// the form works on one period for its whole life.
        /// </summary>
        private string strSQ = string.Empty;
        string sq_q = string.Empty;
        string sq_z = string.Empty;
        string xqrq = string.Empty;
        string dqrq = System.DateTime.Now.ToString("yyyyMMdd");

        /// <summary>
        /// Filled only from server replies. Nsr_djxh writes ls_djxh and the gs_ name, type,
        /// industry and address fields; Zrr_djxh writes ls_djxh and ls_nsrmc_xm, and stops early
        /// when ls_nsrmc_xm equals gs_nsrmc_xm.
        /// </summary>
        string ls_djxh = "", ls_nsrmc_xm = "", gs_nsrmc_xm = "", gs_nsrmc = "", gs_zclx = "", gs_hy = "", gs_dz = "", ls_glbm = "";
        /// <summary>
        /// init_var sets ls_fl and ls_qy_bs together from the registration type code. getfl reads
        /// ls_qy_bs and ls_201309 to build the column-4 combo; ls_201309 keeps its initial empty
        /// value in this class, so getfl takes its "20" branches.
        /// </summary>
        string ls_fl = "", ls_qy_bs = "", ls_201309 = "";

        /// <summary>
        /// The caller sets this through ModuleType before the form loads; frmOD_WTDZ_SmallQY_Load
        /// reads it once, so later changes have no effect on the toolbar.
        /// </summary>
        EnumModuleType pubModuleType = 0;
        /// <summary>
        /// One entry per report of group 10899, in OrderNo order. Save_SB_All and tsbExport_Click
        /// index it with the same i as fpSpread1.Sheets, so entry i is expected to describe sheet
        /// i.
        /// </summary>
        IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();

        /// <summary>
        /// 标识区分工具栏被点击与“报表”Tab被点击。
        /// </summary>
        bool bIsClickSheet = false;

        #endregion

        #region 初始化

        /// <summary>
        /// 构造
        /// </summary>
        public frmTS_QFSB()
        {
            // init_var runs in the constructor so strSQ and the classification fields are set
            // before the Shown handler first queries storage with them.
            InitializeComponent();
            init_var();
        }

        public void init_var()
        {
            // The first six characters of the month-end text plus "01" give the period start: for
            // an eight-digit yyyyMMdd-style value this is the first day of that month. strSQ then
            // joins start and end with a hyphen.
            sq_q = TS_SB_Date.MonthEndString1.Substring(0,6) + "01";
            sq_z = TS_SB_Date.MonthEndString1;
            strSQ = sq_q + "-" + sq_z;

            //01:内资企业/02:港、澳、台企业/03:外资企业
            string ls_qylx = PublicInfo.Sys_Comp.G3_djzclxDm.ToString();

            // The code is read as a number three times. Values below 400, exactly 421, or 500 and
            // above take the first branch; so 300, 421 and 510 give ls_fl "20" and ls_qy_bs "Y",
            // while 410 or 450 give "12" and "N".
            if (TS_DataConvert.GetDecimalFromCellText(ls_qylx) < 400 || TS_DataConvert.GetDecimalFromCellText(ls_qylx) == 421 || TS_DataConvert.GetDecimalFromCellText(ls_qylx) >= 500)
            {
                ls_fl = "20";
                ls_qy_bs = "Y";
            }
            else
            {
                ls_fl = "12";
                ls_qy_bs = "N";
            }
        }

        /// <summary>
        /// 模块类别(所得税申报类型)
        /// </summary>
        public EnumModuleType ModuleType
        {
            // Plain backing-field property. Because the Load handler is the only reader, assigning
            // ModuleType after the form has loaded does not re-hide or show any buttons.
            set { pubModuleType = value; }
            get { return pubModuleType; }
        }

        /// <summary>
        /// 加载TS_XMLFileInfo。
        /// </summary>
        void LoadTS_XMLFileInfo()
        {
            // Clearing first makes each call rebuild the list instead of appending.
            // tsbSelect_Click points the field at a fresh list before calling, so the old list
            // object stays intact for a Cancel.
            pubXMLFileLst.Clear();

            List<TS_BB_BXX> tsBBLst;
            // Reports of group 10899 are fetched and then sorted by OrderNo, and that order
            // becomes the sheet order when LoadSpreadSheetEx builds the sheets.
            tsBBLst = new Pelbevio.eTax.TaxService.BLL.TS_BB_BXX().GetModelList(10899);
            tsBBLst = tsBBLst.OrderBy<TS_BB_BXX, int>(r => r.OrderNo).ToList<TS_BB_BXX>();
            for (int i = 0; i < tsBBLst.Count; i++)
            {
                // Each entry starts with IsLoadXML and IsLoadData false. A report with IsMust == 1
                // starts visible; every other report stays hidden unless the saved selection below
                // matches it. The template path is the startup folder plus TaxService\BBBY,
                // combined with the report's XmlPath.
                TS_XMLFileInfoEx xmlFile = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = tsBBLst[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\TaxService\BBBY", tsBBLst[i].XmlPath),
                    IsMust = tsBBLst[i].IsMust == 1 ? true : false,
                    IsVisible = tsBBLst[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false,
                };
                pubXMLFileLst.Add(xmlFile);
            }
            // Saved selections for this taxpayer, group 10899 and strSQ make the matching reports
            // visible. The inner loop breaks on the first BDH match, so each saved row changes at
            // most one entry.
            List<TS_BB_BXXSel> resultLst = new Pelbevio.eTax.TaxService.BLL.TS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 10899, strSQ);
            for (int i = 0; i < resultLst.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (resultLst[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;//临时的
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 最终加载Sheet数据(读数据库，显示在Sheet中)
        /// </summary>
        /// <param name="inBDH"></param>
        void Load_SB_Data(int inBDH)
        {
            // If no sheet carries inBDH as its Tag, sv stays a new, unattached SheetView. If
            // several sheets match, the loop keeps the last one.
            SheetView sv = new SheetView();

            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // Each sheet's Tag must hold a boxed int; a null or non-int Tag makes the unboxing
                // cast throw before any data is read.
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // When the report for inBDH exists but its XML layout is not loaded, the exception is
            // thrown out of this method. No handler here catches it, so it reaches the caller,
            // such as fpSpread1_ActiveSheetChanged.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    //判断是否加载了XML
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            //企业基本养老保险欠费申报表
            if (inBDH == 1089901)
            {
                // Tag 1089901 is the only BDH with a loader. Any other BDH passes the checks above
                // and loads nothing.
                LoadSBQS1089901(sv);
            }
        }

        void LoadSBQS1089901(SheetView sv)
        {
            // Defaults go in first: taxpayer id at row 1 column 1, name at row 1 column 3, and
            // today's date at row RowCount - 2. The stored main record below overwrites them when
            // one exists.
            sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            sv.Cells[1, 3].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[sv.RowCount - 2, 1].Text = System.DateTime.Now.ToString("yyyy-MM-dd");

            // Looks up the stored header by registration number, table 1089901 and period. When it
            // is null the sheet keeps only the defaults above.
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 1089901, strSQ);

            if (bsy != null)
            {
                // SFGSJY equal to 1 turns formula checking on. The handler is called directly
                // because assigning Checked its current value raises no CheckedChanged event. This
                // way the state is written and applied for the active sheet either way; when the
                // value does change, the handler runs twice.
                if (bsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Detail rows are fetched with a filter text built by appending the BXH number to
                // "BXH=".
                IList<TS_SI_QFSB> qfsbModlist = BLLInstance.CreateITS_SI_QFSB().GetModelList("BXH=" + bsy.BXH);
                if (qfsbModlist.Count > 0)
                {
                    for (int i = 0; i <= qfsbModlist.Count - 1; i++)
                    {
                        // The template holds one detail row, so only records after the first need
                        // AddLine_1089901. Record i lands on sheet row i + 4, and its lc goes into
                        // column 0.
                        if (qfsbModlist.Count > 1 && i > 0)
                        {
                            AddLine_1089901();
                        }

                        sv.Cells[i + 4, 0].Text = qfsbModlist[i].lc.ToString();
                        string sqText = qfsbModlist[i].sq.ToString();
                        // A six-character or longer sq splits into four year characters and two
                        // month characters, e.g. "abcdef" gives year "abcd" and month "ef". A
                        // shorter value leaves the year empty and puts the whole text in the month
                        // cell.
                        sv.Cells[i + 4, 1].Text = sqText.Length >= 6 ? sqText.Substring(0, 4) : "";
                        sv.Cells[i + 4, 2].Text = sqText.Length >= 6 ? sqText.Substring(4, 2) : sqText;
                        sv.Cells[i + 4, 3].Text = qfsbModlist[i].shtc.ToString();
                        sv.Cells[i + 4, 4].Text = qfsbModlist[i].dwsl.ToString();
                    }
                }

                IList<TS_DSSBB_MAIN> mainModlist = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + bsy.BXH);
                if (mainModlist.Count > 0)
                {
                    // The same cells SaveSBQS1089901 reads, mapped back. sljg goes to row RowCount
                    // - 3 column 1, bz to row RowCount - 3 column 4, tbrq to row RowCount - 2
                    // column 1, bsqrdz to the last row column 1, and sqr to the last row column 4.
                    sv.Cells[1, 1].Text = mainModlist[0].nsrsbh;
                    sv.Cells[1, 3].Text = mainModlist[0].nsrmc;
                    sv.Cells[2, 1].Text = mainModlist[0].xmdm;
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 1].Text = mainModlist[0].sljg;
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 4].Text = mainModlist[0].bz;
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 2, 1].Text = mainModlist[0].tbrq;
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 1, 1].Text = mainModlist[0].bsqrdz;
                    fpSpread1.ActiveSheet.Cells[sv.RowCount - 1, 4].Text = mainModlist[0].sqr;
                }
                // These two writes come after the main-record block and run whenever bsy exists.
                // So the last row shows G3_fddbrxm in column 1 and G3_ssglyDm in column 4, not the
                // bsqrdz and sqr just loaded.
                fpSpread1.ActiveSheet.Cells[sv.RowCount - 1, 1].Text = PublicInfo.Sys_Comp.G3_fddbrxm.ToString();
                fpSpread1.ActiveSheet.Cells[sv.RowCount - 1, 4].Text = PublicInfo.Sys_Comp.G3_ssglyDm.ToString();
            }
        }

        #endregion

        #region 办理按钮

        #region 保存

        /// <summary>
        /// 检查数据。
        /// </summary>
        /// <returns></returns>
        bool Check_Data(SheetView sv)
        {
            // Ends editing first so that a value still in the cell editor is included in the Text
            // read by the checks.
            fpSpread1.StopCellEditing();

            // All checks depend on the formula toggle; with tsbFormula unchecked every sheet
            // passes and the method returns true.
            if (tsbFormula.Checked)
            {
                //企业基本养老保险欠费申报表
                if ((int)sv.Tag == 1089901)
                {
                    for (int i = 4; i <= sv.RowCount - 4; i++)
                    {
                        if (sv.Cells[i, 1].Text == "" || sv.Cells[i, 1].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i - 3) + "行年不能为空，请重新选择年！");
                            return false;
                        }
                        if (sv.Cells[i, 2].Text == "" || sv.Cells[i, 2].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i - 3) + "行月不能为空，请重新选择月！");
                            return false;
                        }
                        // The two amounts are checked as a sum, not one by one. Both 0 fails, 0
                        // and 25 passes, and -5 with 10 passes because the sum is 5.
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text) + TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text) <= 0)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + (i - 3) + "行单位欠缴费额 + 个人欠缴费额不能小于等于0，请重新填写单位欠缴费额或个人欠缴费额。");
                            return false;
                        }
                    }

                    //同一年、月份不能重复
                    if (JY_Fb1_2() == "1")
                    {
                        // JY_Fb1_2 shows its own warning, so only false is returned here. It runs
                        // after the blank checks, so on this path it never compares two empty
                        // year/month pairs.
                        return false;
                    }
                }
            }
            return true;
        }
        
        /// <summary>
        /// 保存数据(全部表格)。
        /// </summary>
        /// <returns></returns>
        void Save_SB_All()
        {
            // One progress window covers the whole loop. The outer catch closes it and shows a
            // single error message.
            frmProgress pro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                pro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percentage of sheets done before the current one: with 3 sheets the
                    // bar reads 0, 33 and 66. With one sheet it stays at 0.
                    pro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // Reads the report name from pubXMLFileLst at the sheet's index, which relies
                    // on the list and the sheets staying in the same order.
                    pro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        // A sheet is saved only when its layout is loaded, its Tag is 1089901 and
                        // Check_Data passes. A failed check shows its warning and the loop moves
                        // on. Each sheet is made active first because Check_Data, JY_Fb1_2 and
                        // SaveSBQS1089901 read row bounds from ActiveSheet.
                        if (pubXMLFileLst[i].IsLoadXML && (int)fpSpread1.ActiveSheet.Tag == 1089901 && Check_Data(fpSpread1.ActiveSheet))
                        {
                            SaveSBQS1089901(fpSpread1.ActiveSheet);
                            // The editing flag for this Tag is cleared only after SaveSBQS1089901
                            // returns without throwing.
                            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure on one sheet is logged and the loop continues with the next
                        // sheet, without a message to the user.
                        Log.Error(ex);
                    }
                }
                pro.Close();
            }
            catch (Exception ex)
            {
                pro.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
        }
        
        /// <summary>
        /// 保存单个报表(企业基本养老保险欠费申报表)。
        /// </summary>
        void SaveSBQS1089901(SheetView sheet)
        {
            // The sheet's Tag is used only to read the formula flag for this report from
            // pubXMLFileLst; the stored table number is fixed at 1089901.
            int bdh = (int)sheet.Tag;
            string month = "";

            // Same key as the loader and upload_qssbb: registration number, 1089901 and strSQ.
            TS_BB_BSY ModelTS_BB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 1089901, strSQ);

            // With no header yet, one is added and then read back by the same key. The new object
            // itself is not used further, so the BXH that the detail and main rows use comes from
            // the stored record.
            if (ModelTS_BB_BSY == null)
            {
                TS_BB_BSY oTS_BB_BSY = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 1089901,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                };
                BLLInstance.CreateTS_BB_BSY().Add(oTS_BB_BSY);

                ModelTS_BB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 1089901, strSQ);
            }

            if (ModelTS_BB_BSY != null)
            {
                // SFGSJY is refreshed on every save, so the formula toggle state at save time is
                // what the loader restores next time.
                ModelTS_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateTS_BB_BSY().Update(ModelTS_BB_BSY);

                List<TS_SI_QFSB> modelLst1 = new List<TS_SI_QFSB>();
              
                // Loop bounds come from fpSpread1.ActiveSheet while cells come from sheet, so
                // sheet must be the active sheet. Both callers pass fpSpread1.ActiveSheet.
                for (int i = 4; i <= fpSpread1.ActiveSheet.RowCount - 4; i++)
                {
                    // A one-character month gets a leading zero: "3" becomes "03", while "12" is
                    // kept. An empty month becomes "0".
                    if (sheet.Cells[i, 2].Text.ToString().Length > 1)
                    {
                        month = sheet.Cells[i, 2].Text.ToString();
                    }
                    else
                    {
                        month = "0" + sheet.Cells[i, 2].Text.ToString();
                    }

                    TS_SI_QFSB tsQFSB = new TS_SI_QFSB();
                    // lc is the displayed line number i - 3. sq is the year text followed by the
                    // padded month, so a year cell "abcd" and month "3" give "abcd03"; dwjfjs is
                    // always 0.
                    tsQFSB = new TS_SI_QFSB()
                    {
                        bxh = ModelTS_BB_BSY.BXH,
                        lc = i - 3,
                        sq = sheet.Cells[i, 1].Text.ToString() + month,
                        dwjfjs = 0,
                        shtc = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text.ToString()),
                        dwsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text.ToString())
                    };
                    fpSpread1.StopCellEditing();
                    modelLst1.Add(tsQFSB);
                }

                List<TS_DSSBB_MAIN> modelLst2 = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN tsMain = new TS_DSSBB_MAIN();
                // One main record per save. Identity comes from the company info; xmdm from row 2
                // column 1; bz from row RowCount - 3 column 4; bsqrdz and sqr from the last row's
                // columns 1 and 4. tbrq is today's date, sljg is G3_zgswjDm, and most other fields
                // are empty or zero.
                tsMain = new TS_DSSBB_MAIN()
                {
                    bxh = ModelTS_BB_BSY.BXH,
                    lc = 1,
                    bdh = 1089901,
                    glbm = PublicInfo.Sys_Comp.G3_djxh.ToString(),
                    nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                    xmdm = sheet.Cells[2, 1].Text.Trim(),
                    xmmc = "82",
                    sqq = "",
                    sqz = "",
                    tbrq = DateTime.Now.ToString("yyyy-MM-dd"),
                    nsrlb = "1",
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
                    sqr = sheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 4].Text,
                    bsqrdz = sheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 1].Text,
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
                    sljg = PublicInfo.Sys_Comp.G3_zgswjDm,
                    bz = sheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 4].Text
                };
                fpSpread1.StopCellEditing();
                modelLst2.Add(tsMain);
                
                // Both tables are written under the same BXH through DeleteAddTran: the detail
                // list first, then the single-item main list.
                BLLInstance.CreateITS_SI_QFSB().DeleteAddTran(ModelTS_BB_BSY.BXH, modelLst1);
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(ModelTS_BB_BSY.BXH, modelLst2);
            }
         
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("信息采集-委托代征-委托代征税款报告表-保存数据");
            // Runs after the storage writes so the status display reflects the record just saved.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }

        #endregion

        #region 窗体_加载

        private void frmOD_WTDZ_SmallQY_Load(object sender, EventArgs e)
        {
            // In POS mode the row, declare and feedback buttons are hidden. Every other module
            // type keeps the designer visibility.
            EnumModuleType type = ModuleType;
            switch (type)
            {
                case EnumModuleType.POS:
                    {
                        tsbAddLine.Visible = false;
                        tsbDeleteLine.Visible = false;
                        tsbDeclare.Visible = false;
                        tsbFeedback.Visible = false;
                    }
                    break;
                default:
                    break;
            }
            // Lets pending window messages run so the split container has its final height before
            // the splitter is placed.
            Application.DoEvents();
            scTBSM.Panel2Collapsed = true;
            // The lower panel starts collapsed, and the splitter sits at two thirds of the height
            // using integer division. A height of 499 gives 499 / 3 = 166, times 2 = 332.
            scTBSM.SplitterDistance = (scTBSM.Height / 3) * 2;

            //数据绑定控件。
            dgvBXX.AutoGenerateColumns = false;
            // With automatic column generation off, the grids show only the designer columns,
            // bound by their DataPropertyName.
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;//临时隐藏
        }

        private void frmOD_WTDZ_Shown(object sender, EventArgs e)
        {
            // Order matters: the report list must exist before LoadSpreadSheetEx builds sheets
            // from it. The flag must be true before the handler is called, or its guard returns
            // without loading data.
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
        }

        #endregion

        #region 按钮公共事件

        /// <summary>
        /// 保存报表按钮事件。
        /// 仅保存活动报表。
        /// </summary>
        void tsbSave_Click(object sender, EventArgs e)
        {
            // Ends editing so Check_Data and the save see the value still in the cell editor.
            fpSpread1.StopCellEditing();
            try
            {
                // A failed check has already shown its warning, so the handler returns without
                // saving or logging.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }

                //企业基本养老保险欠费申报表
                if ((int)fpSpread1.ActiveSheet.Tag == 1089901)
                {
                    SaveSBQS1089901(fpSpread1.ActiveSheet);
                }

                MessageEx.ShowOkMsg("保存成功！");

                // Reached only when no exception occurred, so a failed save leaves the sheet
                // marked as editing.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);

                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // The operation log line is written whether the save succeeded, failed, or stopped at
            // the check.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("委托代征-保存数据");
        }

        /// <summary>
        /// 全部保存按钮事件。
        /// </summary>
        void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // Runs the per-sheet loop of Save_SB_All, which switches the active sheet as it goes.
            Save_SB_All();
        }

        /// <summary>
        /// 重填按钮事件。
        /// </summary>
        void tsbClear_Click(object sender, EventArgs e)
        {
            // IfCanEditMsg decides, from Tag and period, whether the sheet may be changed; when it
            // returns false nothing is cleared.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, strSQ))
            {
                return;
            }

            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                //清空报表数据
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
            // Called whether or not the user confirmed the clear.
            fpSpread1_Change(null, null);
        }

        /// <summary>
        /// 申报按钮事件。
        /// </summary>
        void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring follows the same check as saving. A failed check stops before anything is
            // stored or sent.
            if (!Check_Data(fpSpread1.ActiveSheet))
            {
                return;
            }
            //企业基本养老保险欠费申报表
            if ((int)fpSpread1.ActiveSheet.Tag == 1089901)
            {
                // Saving first matters because upload_qssbb builds its XML from the stored
                // records, not from the sheet cells.
                SaveSBQS1089901(fpSpread1.ActiveSheet);
            }
            // Called for any Tag once the check passes; it always reads the 1089901 records for
            // strSQ.
            upload_qssbb();
        }

        /// <summary>
        /// 反馈按钮事件。
        /// </summary>
        void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmTS_SB_Result frm = new frmTS_SB_Result();
            // Shown modally, so the form waits until the result window closes.
            frm.ShowDialog();
        }

        /// <summary>
        /// 打印按钮事件。
        /// </summary>
        void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// 选择报表按钮事件。
        /// </summary>
        void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> xmlFileCompareLst = new List<TS_XMLFileInfoEx>();

            // The selection dialog gets a freshly built list. The current one is kept in
            // oldPubFileLst so that Cancel can restore it unchanged.
            frmTS_BB_SelEx frm = new frmTS_BB_SelEx(strSQ);
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.分局界面设置72;
            // On OK the dialog's list replaces pubXMLFileLst and the sheets are rebuilt from it.
            // On any other result the old list object is put back and the sheets are left as they
            // were.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> xmlFileLst = frm.pubXMLFileInfoLst;
                for (int i = 0; i < xmlFileLst.Count; i++)
                {
                    if (!xmlFileLst[i].IsVisible)
                    {
                        continue;
                    }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        //存储本次已经选择且原先未选择的类型对应的报表
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == xmlFileLst[i].TS_BB_BXX.BJC && !pubXMLFileLst[i].IsVisible)
                        {
                            xmlFileCompareLst.Add(xmlFileLst[i]);
                            break;
                        }
                    }
                }

                pubXMLFileLst = xmlFileLst;

                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        /// <summary>
        /// 窗体载入前先清空报表数据
        /// </summary>
        void ClearData()
        {
            // Empties only cells whose Tag text is "1"; cells with any other Tag, or none, keep
            // their text.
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
            // Moves the active cell one row down and one column right, then back, leaving it where
            // it started.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }


        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Turns Enter inside the spreadsheet into Tab, so Enter moves to the next cell as
                // Tab does.
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
            }
        }

        void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            //一定要做此限制，否则程序会死循环
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                // Switches made by code without setting bIsClickSheet return here without
                // reloading. This includes the sheet changes made by Save_SB_All.
                return;
            }
            // Cleared before loading, so an ActiveSheetChanged raised during
            // LoadSpreadSheetActiveEx returns at the guard above instead of re-entering.
            bIsClickSheet = false;

            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            //加载数据
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            fpSpread1_Change(null, null);

            // A red foreground in cell (0, 0) disables saving, extracting, row editing and
            // clearing. This handler only disables these buttons and has no branch that enables
            // them.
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

        void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Marks the next active-sheet change as user-driven, so fpSpread1_ActiveSheetChanged
            // proceeds and loads data for the clicked tab.
            bIsClickSheet = true;
        }

        #endregion

        #region 接口未来预留方法

        public bool IsEditing()
        {
            // The editing state is taken from pubXMLFileLst together with the spreadsheet;
            // FpSOperater decides what counts as editing.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        public void UpdateSBState()
        {
        }

        #endregion

        #region 其它...逻辑

        /// <summary>
        /// 输入时触发，可用于计算公式。
        /// </summary>
        void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {

        }
        
        /// <summary>
        /// 批量导出。并未真正保存，当前报表须真正保存过一次才能导出。
        /// </summary>
        void tsbExport_Click(object sender, EventArgs e)
        {
            // Progress wording says saving, but the loop only activates each sheet and loads its
            // data, so that every sheet is filled before export.
            frmProgress pro = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
            try
            {
                pro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    pro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    pro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        // Sets bIsClickSheet before switching, so the direct handler call on the
                        // next lines passes the guard and loads that sheet.
                        fpSpread1_SheetTabClick(null,null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // One sheet's failure is logged and the loop goes on. An exception outside
                        // the loop closes the progress window and returns without exporting.
                        Log.Error(ex);
                    }
                }
                pro.Close();
            }
            catch (Exception ex)
            {
                pro.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
            // Exports the spreadsheet with the form title as the name. It runs only after every
            // sheet has been visited.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        /// <summary>
        /// 工作区域变化。
        /// </summary>
        void fpSpread1_Change(object sender, ChangeEventArgs e)
        {

        }
        
        /// <summary>
        /// 显示/隐藏填报说明。
        /// </summary>
        void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Panel2 with the filling notes is shown exactly when the button is checked; each
            // click flips both.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            this.scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// 公式校验按钮事件。
        /// </summary>
        void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // Changing Checked raises CheckedChanged, which writes and applies the new formula
            // state for the active sheet.
            tsbFormula.Checked = !tsbFormula.Checked;
        }

        /// <summary>
        /// 公式校验状态变化。
        /// </summary>
        void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored per Tag in pubXMLFileLst and then applied. The active sheet must
            // be non-null with an int Tag, including when LoadSBQS1089901 calls this directly.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
        }

        /// <summary>
        /// 从Excel导入数据。
        /// </summary>
        void ExcelImport()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // Only the first worksheet of a legacy .xls file is read, through NPOI's HSSF classes.
            ofd.Filter = "Excel 文件(*.xls)|*.xls";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook workbook = new HSSFWorkbook(fs);
                HSSFSheet xlsSheet = (HSSFSheet)workbook.GetSheetAt(0);
                HSSFRow xlsRow;

                if ((int)fpSpread1.ActiveSheet.Tag == 29902002)
                {
                    // For Tag 29902002, sheet rows 5 to 36 and sheet columns 2 and 3 are filled
                    // from the Excel row with the same index, taking Excel cell j + 1. Cells whose
                    // text is "--" are left alone.
                    for (int i = 5; i <= 36; i++)
                    {
                        xlsRow = (HSSFRow)xlsSheet.GetRow(i);
                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(xlsRow.Cells[j + 1]);
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("委托代征明细报告表-导入数据");
                }

                if ((int)fpSpread1.ActiveSheet.Tag == 29902001)
                {
                    // For Tag 29902001, rows 6 to 36 take columns 2 and 3 and then 6 and 7 from
                    // the same-index Excel cells, again skipping cells showing "--". Any other Tag
                    // reads the file but changes nothing.
                    for (int i = 6; i <= 36; i++)
                    {
                        xlsRow = (HSSFRow)xlsSheet.GetRow(i);
                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(xlsRow.Cells[j]);
                            }
                        }
                        for (int j = 6; j <= 7; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString(xlsRow.Cells[j]);
                            }
                        }
                    }
                    new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("委托代征税款报告表-导入数据");
                }
            }
        }

        /// <summary>
        /// 查询社保经办机构。
        /// </summary>
        void tsbExcelImport_Click(object sender, EventArgs e)
        {
            // The button named tsbExcelImport opens frmTS_QFSB_CX modally; it does not run
            // ExcelImport.
            frmTS_QFSB_CX frm = new frmTS_QFSB_CX();
            frm.ShowDialog();
        }

        /// <summary>
        /// 下载Excel模板。
        /// </summary>
        void ExcelDownload()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel 文件(*.xls)|*.xls";
            // The file written below holds only the bytes of this fixed text in the system default
            // code page, whatever name is chosen.
            byte[] data = Encoding.Default.GetBytes("委托代征-下载模板");

            // The suggested name and the dialog title depend on the active Tag. Any Tag other than
            // the two listed throws before the dialog opens.
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 29902002:
                    sfd.FileName = sfd.Title = "委托代征-税款明细报告表";
                    break;
                case 29902001:
                    sfd.FileName = sfd.Title = "委托代征-税款报告表";
                    break;
                default:
                    throw new Exception("表代号错误");
            }

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create overwrites an existing file at the chosen path.
                FileStream fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(data, 0, data.Length);
                fs.Close();
            }
        }

        void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception ex)
            {
                // Catches the exception thrown for other Tags, and any file error, and shows its
                // message instead of letting it escape the click.
                MessageEx.ShowErrorMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// 表信息绑定完成后显示报表名称、是否必填、是否已保存。
        /// </summary>
        void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                // Each bound item is read as TS_SB_SBReport. The name column shows BJC followed by
                // BSM in parentheses, since that column has a dotted DataPropertyName that is
                // filled here rather than by binding.
                TS_SB_SBReport report = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", report.TS_BB_BXX.BJC, report.TS_BB_BXX.BSM);
                if (report.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                // Saved reports get a check mark. Unsaved ones get a red cross, so a missing save
                // stands out in the list.
                if (report.IsSaved)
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

        /// <summary>
        /// 全屏/还原。
        /// </summary>
        void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // FullUnFull switches between full screen and normal and is given the button as well
            // as the form.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        void frmOD_WTDZ_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape toggles full screen the same way as the toolbar button, via the form's
                // PreviewKeyDown.
                tsbFullScreen_Click(null, null);
            }
        }

        /// <summary>
        /// 删除行（不响应数据绑定控件通知）
        /// </summary>
        void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();

            if (fpSpread1.ActiveSheet == null)  //无表
            {
                return;
            }
            //企业基本养老保险欠费申报表
            if ((int)fpSpread1.ActiveSheet.Tag == 1089901)
            {
                fpSpread1.StopCellEditing();
                SheetView sheetView = fpSpread1.ActiveSheet;
                // For Tag 1089901 the active row must lie in the detail range 4 to RowCount - 4.
                // Rows are removed only while RowCount is above 8, so the single detail row of an
                // 8-row sheet is never removed.
                if (sheetView.ActiveCell.Row.Index >= 4 && sheetView.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 4)
                {
                    if (sheetView.RowCount > 8)
                    {
                        sheetView.RemoveRows(sheetView.ActiveCell.Row.Index, 1);
                        for (int i = 4; i <= fpSpread1.ActiveSheet.RowCount - 4; i++)
                        {
                            // Renumbers the remaining detail rows after a delete: with RowCount
                            // 10, deleting row 5 leaves rows 4 and 5, numbered 1 and 2.
                            fpSpread1.ActiveSheet.Cells[i, 0].Text = (i - 3).ToString();
                        }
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
            //税款明细报告表
            if ((int)fpSpread1.ActiveSheet.Tag == 29902002)
            {
                fpSpread1.StopCellEditing();
                SheetView sheetView = fpSpread1.ActiveSheet;
                // For Tag 29902002 the allowed range is rows 5 to RowCount - 3. When RowCount is 8
                // or less, nothing happens and no message is shown, and after a delete the totals
                // are recomputed.
                if (sheetView.ActiveCell.Row.Index >= 5 && sheetView.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 3)
                {
                    if (sheetView.RowCount > 8)
                    {
                        sheetView.RemoveRows(sheetView.ActiveCell.Row.Index, 1);
                        Cumulative_29902002();
                    }
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                    return;
                }
               
            }

            //扣（收）缴其他税款 税款明细申报
            if ((int)fpSpread1.ActiveSheet.Tag == 29902003)
            {
                fpSpread1.StopCellEditing();
                SheetView sheetView = fpSpread1.ActiveSheet;
                // For Tag 29902003 any row after row 2 can be removed while RowCount - 3 is above
                // 0. Afterwards rows 2 to RowCount - 1 are numbered 1 to RowCount - 2 in column 0.
                if (sheetView.ActiveCell.Row.Index > 2 && sheetView.ActiveCell.Row.Index < fpSpread1.ActiveSheet.RowCount && fpSpread1.ActiveSheet.RowCount - 3 > 0)
                {
                    sheetView.RemoveRows(sheetView.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示", "不能删除该行数据！");
                    return;
                }

                for (int i = 1; i < fpSpread1.ActiveSheet.RowCount - 1; i++)
                {
                    fpSpread1.ActiveSheet.Cells[i + 1, 0].Text = i.ToString();
                }
               
            }
        }

        /// <summary>
        /// FpSpread 单元格点击事件。
        /// </summary>
        void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {

        }

        /// <summary>
        /// 提取申报
        /// </summary>
        void tsbExtract_Click(object sender, EventArgs e)
        {
            // Extract replaces the active sheet's detail rows with the server's copy and does not
            // touch the database.
            query_qssbb();
        }

        /// <summary>
        /// 增加行（不响应数据绑定控件通知）
        /// </summary>
        void tsbAddLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)  //无表
            {
                return;
            }
            //企业基本养老保险欠费申报表
            if ((int)fpSpread1.ActiveSheet.Tag == 1089901)
            {
                // Only Tag 1089901 gets a new row; on other sheets the button does nothing.
                AddLine_1089901();
            }
        }

        /// <summary>
        /// 增加欠费明细行
        /// </summary>
        void AddLine_1089901()
        {
            // Always works on the first sheet, while the renumbering below uses ActiveSheet; both
            // are the same sheet when the 1089901 sheet is first and active.
            SheetView tsSV = fpSpread1.Sheets[0];
            // The new row goes in at RowCount - 4, pushing the last detail row down. The shifted
            // row is copied back into the new one with its formatting and then blanked, so the
            // result is an empty, styled row as the last detail row.
            tsSV.AddRows(tsSV.RowCount - 4, 1);
            tsSV.CopyRange(tsSV.RowCount - 4, 0, tsSV.RowCount - 5, 0, 1, tsSV.ColumnCount, false);
            for (int i = 0; i < tsSV.ColumnCount; i++)
            {
                tsSV.Cells[tsSV.RowCount - 4, i].Text = "";
            }

            // Renumbers detail rows 4 to RowCount - 4 as 1, 2, 3 and so on, so column 0 stays
            // consecutive after an insert.
            for (int i = 4; i <= fpSpread1.ActiveSheet.RowCount - 4; i++)
            {
                fpSpread1.ActiveSheet.Cells[i, 0].Text = (i - 3).ToString();
            }
        }

        /// <summary>
        /// 增加明细报告行
        /// </summary>
        void AddLine_29902002()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 29902002)
                {
                    SheetView tsSV = fpSpread1.Sheets[i];
                    // Same insert-copy-blank step as AddLine_1089901, one row higher, because this
                    // sheet's details end at RowCount - 3. The totals are recomputed afterwards.
                    tsSV.AddRows(tsSV.RowCount - 3, 1);
                    tsSV.CopyRange(tsSV.RowCount - 3, 0, tsSV.RowCount - 4, 0, 1, tsSV.ColumnCount, false);
                    for (int j = 0; j < tsSV.ColumnCount; j++)
                    {
                        tsSV.Cells[tsSV.RowCount - 3, j].Text = "";
                    }

                    Cumulative_29902002();

                    return;

                }

            }
 

        }
        /// <summary>
        /// 增加明细报告行
        /// </summary>
        void AddLine_29902003()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 29902003)
                {
                    SheetView tsSV = fpSpread1.Sheets[i];
                    // Inserts before the last row and blanks every column except column 0 of the
                    // new last row, then renumbers rows 2 onward from 1.
                    tsSV.AddRows(tsSV.RowCount - 1, 1);
                    tsSV.CopyRange(tsSV.RowCount - 1, 0, tsSV.RowCount - 2, 0, 1, tsSV.ColumnCount, false);
                    for (int j = 0; j < tsSV.ColumnCount - 1; j++)
                    {
                        tsSV.Cells[tsSV.RowCount - 1, j + 1].Text = "";
                    }

                    for (int i1 = 1; i1 < fpSpread1.ActiveSheet.RowCount - 1; i1++)
                    {
                        fpSpread1.ActiveSheet.Cells[i1 + 1, 0].Text = i1.ToString();
                    }

                }
            }


        }
        /// <summary>
        /// 累计列总和方法
        /// </summary>
        void Cumulative_29902001()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 29902001)
                {
                    SheetView tsSV = fpSpread1.Sheets[i];

                    decimal ZERJSE_zj = 0.00M;
                    decimal YJSE_zj = 0.00M;
                    decimal JSREN_zj = 0.00M;
                    decimal YKCSE_zj = 0.00M;
                    decimal YDZSE_zj = 0.00M;
                    decimal YDZSJE_zj = 0.00M;

                    // Detail rows 5 to RowCount - 3 are summed for columns 8 to 13, and the totals
                    // go in row RowCount - 2. With RowCount 9, rows 5 and 6 are summed into row 7.
                    for (int j = 5; j <= tsSV.RowCount - 3; j++)
                    {
                        ZERJSE_zj += TS_DataConvert.GetDecimalFromCellText(tsSV.Cells[j, 8].Text);
                        YJSE_zj += TS_DataConvert.GetDecimalFromCellText(tsSV.Cells[j, 9].Text);
                        JSREN_zj += TS_DataConvert.GetDecimalFromCellText(tsSV.Cells[j, 10].Text);
                        YKCSE_zj += TS_DataConvert.GetDecimalFromCellText(tsSV.Cells[j, 11].Text);
                        YDZSE_zj += TS_DataConvert.GetDecimalFromCellText(tsSV.Cells[j, 12].Text);
                        YDZSJE_zj += TS_DataConvert.GetDecimalFromCellText(tsSV.Cells[j, 13].Text);
                    }

                    tsSV.Cells[tsSV.RowCount - 2, 8].Text = Convert.ToString(ZERJSE_zj);
                    tsSV.Cells[tsSV.RowCount - 2, 9].Text = Convert.ToString(YJSE_zj);
                    tsSV.Cells[tsSV.RowCount - 2, 10].Text = Convert.ToString(JSREN_zj);
                    tsSV.Cells[tsSV.RowCount - 2, 11].Text = Convert.ToString(YKCSE_zj);
                    tsSV.Cells[tsSV.RowCount - 2, 12].Text = Convert.ToString(YDZSE_zj);
                    tsSV.Cells[tsSV.RowCount - 2, 13].Text = Convert.ToString(YDZSJE_zj);
                }
            }
        }
        //税款明细报告表
        void Cumulative_29902002()
        {
           for (int i = 0; i < fpSpread1.Sheets.Count; i++)
           { 
                if ((int)fpSpread1.Sheets[i].Tag == 29902002)
                {
                    SheetView tsSV = fpSpread1.Sheets[i];
                    decimal JSJEHXSSR_zj = 0.00M;
                    decimal KCJE_zj = 0.00M;
                    decimal KCSE_zj = 0.00M;
                    decimal YNSE_zj = 0.00M;
                    decimal WFSE_zj = 0.00M;
                    decimal WFXS_zj = 0.00M;
                    decimal JSYJ = 0.00M;
                    decimal SL = 0.00M;
                    decimal DWSE = 0.00M;

                    for (int j = 5; j <= tsSV.RowCount - 3; j++)
                    {
                        JSYJ = TS_DataConvert.GetDecimalFromCellText(tsSV.Cells[j, 11].Text);
                        SL = TS_DataConvert.GetDecimalFromCellText(tsSV.Cells[j, 12].Text);
                        DWSE = TS_DataConvert.GetDecimalFromCellText(tsSV.Cells[j, 13].Text);

                        // A row with both rate and unit tax filled triggers a warning and stops
                        // the loop. The rows after it are not processed, but the totals below are
                        // still written from the rows summed so far.
                        if (SL != 0 && DWSE != 0)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "税率、单位税额只能填写其中一项，请重新填写！");
                            break;
                        }
                        // Column 14 is the base times whichever of unit tax or rate is non-zero. A
                        // base of 1000 with rate 0.03 gives 30; when both are zero, column 14
                        // keeps its current text.
                        if (DWSE != 0)
                        {
                            tsSV.Cells[j, 14].Text = Convert.ToString(JSYJ * DWSE);
                        }
                        if (SL != 0)
                        {
                            tsSV.Cells[j, 14].Text = Convert.ToString(JSYJ * SL);
                        }

                        JSJEHXSSR_zj += TS_DataConvert.GetDecimalFromCellText(tsSV.Cells[j, 14].Text);
                        // Column 19 is column 14 minus columns 17 and 18: 30 - 5 - 2 gives 23. It
                        // is written before being added to YNSE_zj, so the total uses the new
                        // value.
                        tsSV.Cells[j, 19].Text = Convert.ToString(TS_DataConvert.GetDecimalFromCellText(tsSV.Cells[j, 14].Text) - TS_DataConvert.GetDecimalFromCellText(tsSV.Cells[j, 17].Text) - TS_DataConvert.GetDecimalFromCellText(tsSV.Cells[j, 18].Text));
                        KCJE_zj += TS_DataConvert.GetDecimalFromCellText(tsSV.Cells[j, 17].Text);
                        KCSE_zj += TS_DataConvert.GetDecimalFromCellText(tsSV.Cells[j, 18].Text);
                        YNSE_zj += TS_DataConvert.GetDecimalFromCellText(tsSV.Cells[j, 19].Text);
                        WFSE_zj += TS_DataConvert.GetDecimalFromCellText(tsSV.Cells[j, 20].Text);
                        WFXS_zj += TS_DataConvert.GetDecimalFromCellText(tsSV.Cells[j, 21].Text);
                    }

                    tsSV.Cells[tsSV.RowCount - 2, 14].Text = Convert.ToString(JSJEHXSSR_zj);
                    tsSV.Cells[tsSV.RowCount - 2, 17].Text = Convert.ToString(KCJE_zj);
                    tsSV.Cells[tsSV.RowCount - 2, 18].Text = Convert.ToString(KCSE_zj);
                    tsSV.Cells[tsSV.RowCount - 2, 19].Text = Convert.ToString(YNSE_zj);
                    tsSV.Cells[tsSV.RowCount - 2, 20].Text = Convert.ToString(WFSE_zj);
                    tsSV.Cells[tsSV.RowCount - 2, 21].Text = Convert.ToString(WFXS_zj);
                 }
           }
        }
        /// 扣（收）缴其他税款 税款明细报告表
        void Cumulative_29902003()
        {
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 29902003)
                {
                    SheetView tsSV = fpSpread1.Sheets[i];

                    // Every row from 2 to the end is computed, with no separate total row.
                    for (int j = 2; j < tsSV.RowCount; j++)
                    {
                        decimal YHJE = TS_DataConvert.GetDecimalFromCellText(tsSV.Cells[j, 20].Text);
                        decimal SL2 = TS_DataConvert.GetDecimalFromCellText(tsSV.Cells[j, 22].Text);
                        decimal ZERJSE = TS_DataConvert.GetDecimalFromCellText(tsSV.Cells[j, 23].Text);
                        decimal YKCSE = TS_DataConvert.GetDecimalFromCellText(tsSV.Cells[j, 24].Text);

                        // Only rows with a non-zero rate are changed: column 25 = column 20 ×
                        // column 22 − column 23 − column 24, so 2000 × 0.05 − 10 − 20 gives 70.
                        if (SL2 != 0)
                        {
                            tsSV.Cells[j, 25].Text = System.Convert.ToString(YHJE * SL2 - ZERJSE - YKCSE);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// 申报表与明细表、税收缴款书（税务收现专用）中填写的数据进行逻辑验证
        /// </summary>
        /// <returns></returns>
        int TableCumulative_29902001()
        {
            decimal YDZSE_zj1 = 0.00M;
            decimal YDZSE_zj2 = 0.00M;
            decimal SGJK = 0.00M;
            string nsrsbh = string.Empty;


            // The three headers are looked up by NSRSBH with strSQ, and each one missing changes
            // the result below.
            TS_BB_BSY sbModle_0089B1 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 29902001, strSQ);
            TS_BB_BSY sbModle_0089B2 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 29902002, strSQ);
            TS_BB_BSY sbModle_0089B3 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 29902003, strSQ);

            //开始进行数据逻辑验证
            if (sbModle_0089B1 != null)
            {
                IList<TS_DSSBB_MAIN> mainModle1 = new Pelbevio.eTax.TaxService.BLL.TS_DSSBB_MAIN().GetModelList("BXH=" + sbModle_0089B1.BXH);
                IList<TS_WTDZ_29902001> sbModle1 = BLLInstance.CreateTS_WTDZ_29902001().GetModelList("BXH=" + sbModle_0089B1.BXH);
                for (int i = 0; i <= sbModle1.Count - 1; i++)
                {
                    YDZSE_zj1 += TS_DataConvert.GetDecimalFromCellText(sbModle1[i].ydzse.ToString());
                }
                // The result is 1 only when all three headers exist and the ydzse sums of the two
                // detail lists are equal. Every failing case shows a warning and returns 0.
                if (sbModle_0089B2 != null)
                {
                    IList<TS_DSSBB_MAIN> mainModle2 = new Pelbevio.eTax.TaxService.BLL.TS_DSSBB_MAIN().GetModelList("BXH=" + sbModle_0089B2.BXH);
                    IList<TS_WTDZMX_29902002> sbModle2 = BLLInstance.CreateTS_WTDZMX_29902002().GetModelList("BXH=" + sbModle_0089B2.BXH);
                    // Reads sgjk from the first main record of the second header, assuming one
                    // exists.
                    SGJK = TS_DataConvert.GetDecimalFromCellText(mainModle2[0].sgjk.ToString());
                    for (int i = 0; i <= sbModle2.Count - 1; i++)
                    {
                        YDZSE_zj2 += TS_DataConvert.GetDecimalFromCellText(sbModle2[i].ydzse.ToString());
                    }
                }
                else
                {
                    MessageEx.ShowWarnMsg("表间审核失败，原因：申报表与明细表数据不一致！");
                    return 0;
                }

                if (YDZSE_zj1 != YDZSE_zj2)
                {
                    MessageEx.ShowWarnMsg("表间审核失败，原因：申报表与明细表数据不一致！");
                    return 0;
                }

                if (sbModle_0089B3 == null)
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
        
        void Nsr_djxh(string nsrsbh)
        {
            string ccspath = "";
            ccspath = "E:\\ccs_dkdj.xml";

            try
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                // Starts from a request template under the startup folder and writes nsrsbh into
                // the first child of the node at taxML/plcxnsrxxGrid/plcxnsrxxGridlb.
                xmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxService\SBMB\CCS\TaxMLBw_HXZG_SB_CCS_DSDJ_QY_DJXH.xml"));
                System.Xml.XmlNode node = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/plcxnsrxxGrid/plcxnsrxxGridlb");

                node.ChildNodes.Item(0).InnerText = nsrsbh.ToString();

                string xmlDok = xmlDoc.InnerXml;

                string GDSLX_DM = "2"; //与申报统一。
                string ls_year = DateTime.Now.ToString("yyyy");
                string KssSj = ls_year + "0101";//开始时间.
                string JssSj = ls_year + "1231";//结束时间.
                #region 加密解密
                string CKEY = string.Empty;
                string CRYPTEXT = string.Empty;
                string CKEY_TEMP = string.Empty;
                string JMLX = string.Empty;
                string netjg = string.Empty;
                int number = NumericalPassword.GetRandom(4);//取得数字口令取余随机数
                // Builds the two request values according to VeirifyType. In the non-1 branch,
                // CKEY_TEMP is GetSum of the random number's text plus PicCode as an integer,
                // right-padded with '0' to eight characters, so 42 becomes "42000000". A PicCode
                // that is not an integer makes Convert.ToInt32 throw.
                if (TS_SB_Method.VeirifyType != 1)
                {
                    CKEY_TEMP = (NumericalPassword.GetSum(number.ToString()) + Convert.ToInt32(SafeVerify.PicCode)).ToString().PadRight(8, '0');
                    CKEY = DESService.DESEnCodeWithKey(PublicInfo.MID, CKEY_TEMP);
                    CRYPTEXT = (NumericalPassword.GetSum(number.ToString()) + NumericalPassword.GetSum(SafeVerify.GongYao)).ToString();
                    JMLX = SafeVerify.NumJMLX.ToString();
                }
                else
                {
                    CKEY = DESService.DESEnCodeWithKey(SafeVerify.PicID, "YOUR_KEY");
                    CRYPTEXT = DESService.DESEnCodeWithKey(SafeVerify.PicCode, "YOUR_KEY");
                    JMLX = SafeVerify.NumJMLX.ToString();
                }
                #endregion
                List<JDataBody> httpParams = new List<JDataBody>();
                string nsrsbh2 = PublicInfo.Sys_Comp.NSRSBH.ToString();
                httpParams = new TS_SB_Declare().GetALLHKFromServerParam_ccs(nsrsbh2, PublicInfo.Sys_Comp.G3_djxh, GDSLX_DM, xmlDok, CRYPTEXT, CKEY, JMLX); //创建HTTP需提交数据列表。
                System.Xml.XmlDocument xmlDoc1 = new System.Xml.XmlDocument();
                xmlDoc1.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxService\wlpz.XML"));
                // The server address is built from the configured IP and port plus the path in the
                // wlpz.XML entry servlet_ccsdkdj_qy. A missing entry throws, and the outer catch
                // swallows the exception.
                string serverUrl = @"http://" + TS_SB_Method.NetworkIP + ":" + TS_SB_Method.NetworkPort + xmlDoc1.GetElementsByTagName("servlet_ccsdkdj_qy").Item(0).InnerText; //指向HTML或项目应用地址。
                JResult jResult = new JTransmit(serverUrl).PostDataWC(httpParams, SafeVerify.VsessionId);  //向服务器发送请求传输数据。

                // Flag 0 means a reply arrived. It is decompressed and unescaped, and its flag
                // element then selects the outcome.
                if (jResult.Flag == 0)
                {
                    jResult.Value = SB_CompressStr.UnCompress(jResult.Value);//zip解压缩
                    jResult.Value = Uri.UnescapeDataString(jResult.Value);

                    #region 

                    try
                    {
                        xmlDoc1.LoadXml(jResult.Value);
                        netjg = xmlDoc1.GetElementsByTagName("flag").Item(0).InnerText.ToString();
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowErrorMsg("！错误信息：返回数据格式错误");
                        Log.Error(ex);
                        return;
                    }

                    if (netjg == "0")
                    {
                        #region  组合成采集系统TaxML-XML格式数据

                        XmlElement xe = xmlDoc1.DocumentElement;
                        XmlNodeList nodeList = xe.GetElementsByTagName("nsrxxGrid");

                        // Every nsrxxGrid node overwrites the same fields, so after the loop they
                        // hold the values of the last node.
                        foreach (XmlNode q in nodeList)
                        {
                            XmlNodeList djxh = ((XmlElement)q).GetElementsByTagName("djxh");
                            XmlNodeList nsrmc = ((XmlElement)q).GetElementsByTagName("nsrmc");
                            XmlNodeList djzclxDm = ((XmlElement)q).GetElementsByTagName("djzclxDm");
                            XmlNodeList hyDm = ((XmlElement)q).GetElementsByTagName("hyDm");
                            XmlNodeList scjydz = ((XmlElement)q).GetElementsByTagName("scjydz");

                            ls_djxh = djxh[0].InnerText;
                            gs_nsrmc = nsrmc[0].InnerText;
                            gs_zclx = djzclxDm[0].InnerText;
                            gs_hy = hyDm[0].InnerText;
                            gs_dz = scjydz[0].InnerText;
                        }


                        #endregion
                    }
                    else if (netjg == "1")//无数据
                    {
                        return;
                    }
                    else if (netjg == "2")
                    {
                        MessageEx.ShowWarnMsg("提取企业登记编号信息失败！");
                        return;
                    }
                    else if (netjg == "3")
                    {
                        MessageEx.ShowWarnMsg("提取企业登记编号信息失败，数字口令session失效，请重新连接！");
                        return;
                    }
                    #endregion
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
        void Zrr_djxh(string ls_zjlx, string ls_zjhm, string ls_xm, string ls_sbh)
        {
            try
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxService\SBMB\CCS\TaxMLBw_GSGL_SB_001_Request_v1.xml"));
                System.Xml.XmlNode node = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");

                // Writes ls_sbh into the fifth child of taxML. The other three parameters are not
                // sent.
                node.ChildNodes.Item(4).InnerText = ls_sbh.ToString();

                string xmlDok = xmlDoc.InnerXml;

                string GDSLX_DM = "2"; //与申报统一。
                string ls_year = DateTime.Now.ToString("yyyy");
                string KssSj = ls_year + "0101";//开始时间.
                string JssSj = ls_year + "1231";//结束时间.
                #region 加密解密
                string CKEY = string.Empty;
                string CRYPTEXT = string.Empty;
                string CKEY_TEMP = string.Empty;
                string JMLX = string.Empty;
                string netjg = string.Empty;
                int number = NumericalPassword.GetRandom(4);//取得数字口令取余随机数
                if (TS_SB_Method.VeirifyType != 1)
                {
                    CKEY_TEMP = (NumericalPassword.GetSum(number.ToString()) + Convert.ToInt32(SafeVerify.PicCode)).ToString().PadRight(8, '0');
                    CKEY = DESService.DESEnCodeWithKey(PublicInfo.MID, CKEY_TEMP);
                    CRYPTEXT = (NumericalPassword.GetSum(number.ToString()) + NumericalPassword.GetSum(SafeVerify.GongYao)).ToString();
                    JMLX = SafeVerify.NumJMLX.ToString();
                }
                else
                {
                    CKEY = DESService.DESEnCodeWithKey(SafeVerify.PicID, "YOUR_KEY");
                    CRYPTEXT = DESService.DESEnCodeWithKey(SafeVerify.PicCode, "YOUR_KEY");
                    JMLX = SafeVerify.NumJMLX.ToString();
                }
                #endregion
                List<JDataBody> httpParams = new List<JDataBody>();
                string nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString();
                httpParams = new TS_SB_Declare().GetALLHKFromServerParam_ccs(nsrsbh, PublicInfo.Sys_Comp.G3_djxh, GDSLX_DM, xmlDok, CRYPTEXT, CKEY, JMLX); //创建HTTP需提交数据列表。
                System.Xml.XmlDocument xmlDoc1 = new System.Xml.XmlDocument();
                xmlDoc1.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxService\wlpz.XML"));
                string serverUrl = @"http://" + TS_SB_Method.NetworkIP + ":" + TS_SB_Method.NetworkPort + xmlDoc1.GetElementsByTagName("servlet_ccsdkdj_zzr").Item(0).InnerText; //指向HTML或项目应用地址。
                JResult jResult = new JTransmit(serverUrl).PostDataWC(httpParams, SafeVerify.VsessionId);  //向服务器发送请求传输数据。

                if (jResult.Flag == 0)
                {
                    jResult.Value = SB_CompressStr.UnCompress(jResult.Value);//zip解压缩
                    jResult.Value = Uri.UnescapeDataString(jResult.Value);

                    #region 

                    try
                    {
                        xmlDoc1.LoadXml(jResult.Value);
                        netjg = xmlDoc1.GetElementsByTagName("flag").Item(0).InnerText.ToString();
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowErrorMsg("！错误信息：返回数据格式错误");
                        Log.Error(ex);
                        return;
                    }

                    if (netjg == "0")
                    {
                        #region  组合成采集系统TaxML-XML格式数据

                        XmlElement xe = xmlDoc1.DocumentElement;
                        XmlNodeList nodeList = xe.GetElementsByTagName("zrrxxlb");

                        // Each zrrxxlb node overwrites ls_djxh and ls_nsrmc_xm. The loop stops at
                        // the first node whose xm equals gs_nsrmc_xm; without a match, the last
                        // node's values remain.
                        foreach (XmlNode q in nodeList)
                        {
                            XmlNodeList djxh = ((XmlElement)q).GetElementsByTagName("djxh");
                            XmlNodeList xm = ((XmlElement)q).GetElementsByTagName("xm");

                            ls_djxh = djxh[0].InnerText;
                            ls_nsrmc_xm = xm[0].InnerText;

                            if (gs_nsrmc_xm == ls_nsrmc_xm)
                            {
                                break;
                            }

                        }
                        #endregion
                    }
                    else if (netjg == "1")//无数据
                    {
                        return;
                    }
                    else if (netjg == "2")
                    {
                        MessageEx.ShowWarnMsg("提取企业登记编号信息失败！");
                        return;
                    }
                    else if (netjg == "3")
                    {
                        MessageEx.ShowWarnMsg("提取企业登记编号信息失败，数字口令session失效，请重新连接！");
                        return;
                    }
                    #endregion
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
        /// 上传企业基本养老保险欠费申报表
        /// </summary>
        void upload_qssbb()
        {
            try
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxService\SBMB\SBF\QSSBH.xml"));
                System.Xml.XmlNode node = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");

                // Header fields come from the stored main record for 1089901 and strSQ, not from
                // the sheet, which is why tsbDeclare_Click saves first. The fifth child is always
                // "82".
                TS_BB_BSY sbModleFx = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 1089901, strSQ);
                if (sbModleFx != null)
                {
                    IList<TS_DSSBB_MAIN> mainModlist = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + sbModleFx.BXH);
                    if (mainModlist.Count > 0)
                    {
                        node.ChildNodes.Item(0).InnerText = mainModlist[0].glbm.ToString();
                        node.ChildNodes.Item(1).InnerText = mainModlist[0].nsrmc.ToString();
                        node.ChildNodes.Item(2).InnerText = mainModlist[0].nsrsbh.ToString();
                        node.ChildNodes.Item(3).InnerText = mainModlist[0].xmdm.ToString();
                        node.ChildNodes.Item(4).InnerText = "82";
                        node.ChildNodes.Item(5).InnerText = mainModlist[0].sljg.ToString();
                        node.ChildNodes.Item(6).InnerText = mainModlist[0].bz.ToString();
                        node.ChildNodes.Item(7).InnerText = mainModlist[0].tbrq.ToString();
                    }
                }

                // Detail entries go under taxML/qfsqbV0/qfsqbList, starting from the single entry
                // in the template.
                node = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/qfsqbV0/qfsqbList");
                TS_BB_BSY sbModle = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 1089901, strSQ);
                if (sbModle != null)
                {
                    IList<TS_SI_QFSB> qfsbModlist = BLLInstance.CreateITS_SI_QFSB().GetModelList("BXH=" + sbModle.BXH);
                    // Clones the first entry once for each i from 5 to RowCount - 4, which is
                    // RowCount - 8 clones, so the entry count equals the detail row count. With
                    // RowCount 10, two clones give three entries for rows 4, 5 and 6.
                    for (int i = 5; i <= fpSpread1.ActiveSheet.RowCount - 4; i++)
                    {
                        node.AppendChild(node.ChildNodes.Item(0).Clone());
                    }
                    // Entries are filled from the stored detail records by index, so their count
                    // must not exceed the number of entries made above. The second, third and
                    // fifth fields are the fixed texts "0", "0" and "1".
                    for (int i = 0; i <= qfsbModlist.Count - 1; i++)
                    {
                        node.ChildNodes[i].ChildNodes.Item(0).InnerText = qfsbModlist[i].sq.ToString();
                        node.ChildNodes[i].ChildNodes.Item(1).InnerText = "0";
                        node.ChildNodes[i].ChildNodes.Item(2).InnerText = "0";
                        node.ChildNodes[i].ChildNodes.Item(3).InnerText = qfsbModlist[i].shtc.ToString();
                        node.ChildNodes[i].ChildNodes.Item(4).InnerText = "1";
                        node.ChildNodes[i].ChildNodes.Item(5).InnerText = qfsbModlist[i].dwsl.ToString();
                    }
                }

                string xmlDok = xmlDoc.InnerXml;
                string GDSLX_DM = "2";
                string ls_year = DateTime.Now.ToString("yyyy");
                string KssSj = ls_year + "0101";//开始时间.
                string JssSj = ls_year + "1231";//结束时间.
                #region 加密解密
                string CKEY_TEMP = string.Empty;
                string CKEY = string.Empty;
                string CRYPTEXT = string.Empty;
                string JMLX = string.Empty;
                string netjg = string.Empty;
                int number = NumericalPassword.GetRandom(4);//取得数字口令取余随机数
                if (TS_SB_Method.VeirifyType != 1)
                {
                    CKEY_TEMP = (NumericalPassword.GetSum(number.ToString()) + Convert.ToInt32(SafeVerify.PicCode)).ToString().PadRight(8, '0');
                    CKEY = DESService.DESEnCodeWithKey(PublicInfo.MID, CKEY_TEMP);
                    CRYPTEXT = (NumericalPassword.GetSum(number.ToString()) + NumericalPassword.GetSum(SafeVerify.GongYao)).ToString();
                    JMLX = SafeVerify.NumJMLX.ToString();
                }
                else
                {
                    CKEY = DESService.DESEnCodeWithKey(SafeVerify.PicID, "YOUR_KEY");
                    CRYPTEXT = DESService.DESEnCodeWithKey(SafeVerify.PicCode, "YOUR_KEY");
                    JMLX = SafeVerify.NumJMLX.ToString();
                }
                #endregion
                List<JDataBody> httpParams = new List<JDataBody>();
                string nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString();
                // The JMLX computed above is not passed; the last argument is the literal "9999".
                httpParams = GetALLHKFromServerParam_qssbb(nsrsbh, PublicInfo.Sys_Comp.G3_djxh, GDSLX_DM, xmlDok, CRYPTEXT, CKEY, "9999"); //创建HTTP需提交数据列表。
                System.Xml.XmlDocument xmlDoc1 = new System.Xml.XmlDocument();
                xmlDoc1.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxService\wlpz.XML"));
                // The upload address comes from the servlet_qssb entry in wlpz.XML, placed after
                // the configured IP and port.
                string serverUrl = @"http://" + TS_SB_Method.NetworkIP + ":" + TS_SB_Method.NetworkPort + xmlDoc1.GetElementsByTagName("servlet_qssb").Item(0).InnerText; //指向HTML或项目应用地址。
                JResult jResult = new JTransmit(serverUrl).PostDataWC(httpParams, SafeVerify.VsessionId);  //向服务器发送请求传输数据。
                if (jResult.Flag == 0)
                {
                    jResult.Value = SB_CompressStr.UnCompress(jResult.Value);//zip解压缩
                    jResult.Value = Uri.UnescapeDataString(jResult.Value);
                    #region 
                    try
                    {
                        xmlDoc1.LoadXml(jResult.Value);
                        netjg = xmlDoc1.GetElementsByTagName("flag").Item(0).InnerText.ToString();
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowErrorMsg("！错误信息：返回数据格式错误");
                        Log.Error(ex);
                        return;
                    }
                    // Flag "0" means success; "1" asks the user to save again; "2" means it was
                    // already declared and can't be changed here; "3" means the session expired.
                    // Other values end silently.
                    if (netjg == "0")
                    {
                        MessageEx.ShowOkMsg("申报成功！");
                    }
                    else if (netjg == "1")
                    {
                        MessageEx.ShowOkMsg("申报失败，重新保存后再试！");
                        return;
                    }
                    else if (netjg == "2")
                    {
                        MessageEx.ShowWarnMsg("《企业基本养老保险欠费申报表》已经申报过，不允许在网上报税系统进行修改，请到主管税务机关修改！");
                        return;
                    }
                    else if (netjg == "3")
                    {
                        MessageEx.ShowWarnMsg("上传企业基本养老保险欠费申报表信息失败，数字口令session失效，请重新连接！");
                        return;
                    }
                    #endregion
                }
                else
                {
                    MessageEx.ShowWarnMsg("上传企业基本养老保险欠费申报表信息失败。\r\n\r\n请检查网络是否畅通。");
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("上传企业基本养老保险欠费申报表信息失败！");
            }
        }

        /// <summary>
        /// 查询企业基本养老保险欠费申报表
        /// </summary>
        void query_qssbb()
        {
            try
            {
                //清空活动表
                if (fpSpread1.ActiveSheet.RowCount > 8)
                {
                    fpSpread1.ActiveSheet.RemoveRows(4, fpSpread1.ActiveSheet.RowCount - 8);
                }

                string GDSLX_DM = "2";
                string ls_year = DateTime.Now.ToString("yyyy");
                string KssSj = ls_year + "0101";//开始时间.
                string JssSj = ls_year + "1231";//结束时间.
                string CKEY_TEMP = string.Empty;
                string CKEY = string.Empty;
                string CRYPTEXT = string.Empty;
                string JMLX = string.Empty;
                string flag = string.Empty;
                int number = NumericalPassword.GetRandom(4);//取得数字口令取余随机数
                if (TS_SB_Method.VeirifyType != 1)
                {
                    CKEY_TEMP = (NumericalPassword.GetSum(number.ToString()) + Convert.ToInt32(SafeVerify.PicCode)).ToString().PadRight(8, '0');
                    CKEY = DESService.DESEnCodeWithKey(PublicInfo.MID, CKEY_TEMP);
                    CRYPTEXT = (NumericalPassword.GetSum(number.ToString()) + NumericalPassword.GetSum(SafeVerify.GongYao)).ToString();
                    JMLX = SafeVerify.NumJMLX.ToString();
                }
                else
                {
                    CKEY = DESService.DESEnCodeWithKey(SafeVerify.PicID, "YOUR_KEY");
                    CRYPTEXT = DESService.DESEnCodeWithKey(SafeVerify.PicCode, "YOUR_KEY");
                    JMLX = SafeVerify.NumJMLX.ToString();
                }


                List<JDataBody> httpParams = new List<JDataBody>();
                string nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString();
                // The query sends the same fields as the upload with an empty XML; the server
                // identifies the data by NSRSBH and G3_djxh.
                httpParams = GetALLHKFromServerParam_qssbb(nsrsbh, PublicInfo.Sys_Comp.G3_djxh, GDSLX_DM, "", CRYPTEXT, CKEY, "9999"); //创建HTTP需提交数据列表。
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxService\wlpz.XML"));
                string serverUrl = @"http://" + TS_SB_Method.NetworkIP + ":" + TS_SB_Method.NetworkPort + xmlDoc.GetElementsByTagName("servlet_qssb_cx").Item(0).InnerText; //指向HTML或项目应用地址。
                JResult jResult = new JTransmit(serverUrl).PostDataWC(httpParams, SafeVerify.VsessionId);  //向服务器发送请求传输数据。

                if (jResult.Flag == 0)
                {
                    jResult.Value = SB_CompressStr.UnCompress(jResult.Value);
                    jResult.Value = Uri.UnescapeDataString(jResult.Value);

                    #region 

                    try
                    {
                        xmlDoc.LoadXml(jResult.Value);
                        flag = xmlDoc.GetElementsByTagName("flag").Item(0).InnerText.ToString();
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowErrorMsg("！错误信息：返回数据格式错误");
                        Log.Error(ex);
                        return;
                    }

                    if (flag == "0")
                    {
                        string dwmc = "";
                        string rtn_nsrsbh = "";
                        string sbbh = "";
                        string swjgdm = "";
                        string sbjbjg = "";
                        string lrrq = "";
                        string sq = "";
                        string shtc = "";
                        string zt = "";
                        string grjfje = "";

                        dwmc = xmlDoc.GetElementsByTagName("dwmc").Item(0).InnerText.ToString();
                        rtn_nsrsbh = xmlDoc.GetElementsByTagName("nsrsbh").Item(0).InnerText.ToString();
                        // A missing sbbh element or the text "null" both give an empty cell. For
                        // sbjbjg only "null" is handled, and a missing element throws into the
                        // outer catch.
                        try
                        {
                            sbbh = xmlDoc.GetElementsByTagName("sbbh").Item(0).InnerText.ToString();
                            if (sbbh == "null")
                            {
                                sbbh = "";
                            }
                        }
                        catch
                        {
                            sbbh = "";
                        }
                        swjgdm = xmlDoc.GetElementsByTagName("swjgdm").Item(0).InnerText.ToString();
                        sbjbjg = xmlDoc.GetElementsByTagName("sbjbjg").Item(0).InnerText.ToString();
                        if (sbjbjg == "null")
                        {
                            sbjbjg = "";
                        }
                        lrrq = xmlDoc.GetElementsByTagName("lrrq").Item(0).InnerText.ToString();

                        // Header and footer cells follow the same layout as LoadSBQS1089901. The
                        // reply's nsrsbh and dwmc replace the local ones, and lrrq goes in the
                        // date row.
                        fpSpread1.ActiveSheet.Cells[1, 1].Text = rtn_nsrsbh;
                        fpSpread1.ActiveSheet.Cells[1, 3].Text = dwmc;
                        fpSpread1.ActiveSheet.Cells[2, 1].Text = sbbh;
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 1].Text = swjgdm;
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 4].Text = sbjbjg;
                        fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 1].Text = lrrq;

                        XmlNode listNode = xmlDoc.GetElementsByTagName("qfsqbList").Item(0);
                        // Each qfsqbList child becomes one detail row. Rows after the first are
                        // added with AddLine_1089901, and column 0 is numbered from 1.
                        for (int i = 0; i < listNode.ChildNodes.Count; i++)
                        {
                            sq = ((XmlElement)listNode.ChildNodes[i]).GetElementsByTagName("sq").Item(0).InnerText.ToString();
                            grjfje = ((XmlElement)listNode.ChildNodes[i]).GetElementsByTagName("grjfje").Item(0).InnerText.ToString();
                            shtc = ((XmlElement)listNode.ChildNodes[i]).GetElementsByTagName("shtc").Item(0).InnerText.ToString();
                            zt = ((XmlElement)listNode.ChildNodes[i]).GetElementsByTagName("zt").Item(0).InnerText.ToString();

                            if (listNode.ChildNodes.Count > 1 && i > 0)
                            {
                                AddLine_1089901();
                            }

                            fpSpread1.ActiveSheet.Cells[i + 4, 0].Text = (i + 1).ToString();
                            // sq must be at least six characters; the first four go in the year
                            // column and the next two in the month. A shorter sq throws, and the
                            // silent outer catch stops the fill partway.
                            fpSpread1.ActiveSheet.Cells[i + 4, 1].Text = sq.Substring(0, 4);
                            fpSpread1.ActiveSheet.Cells[i + 4, 2].Text = sq.Substring(4, 2);
                            fpSpread1.ActiveSheet.Cells[i + 4, 3].Text = shtc.ToString();
                            fpSpread1.ActiveSheet.Cells[i + 4, 4].Text = grjfje.ToString();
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
                    #endregion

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
        /// 组装企业基本养老保险欠费申报表数据
        /// </summary>
        /// <returns></returns>
        public List<JDataBody> GetALLHKFromServerParam_qssbb(string NSRSBH, string DJXH, string GDSLX_DM, string XML, string CKEY, string CRYPTEXT, string JMLX)
        {
            List<JDataBody> hkdatabody_lst = new List<JDataBody>();

            // Builds seven Normal name/value pairs in a fixed order, each named after its
            // parameter: NSRSBH, DJXH, GDSLX_DM, XML, CKEY, CRYPTEXT, JMLX.
            JDataBody hkdatabody_lx = new JDataBody(EnumJDataType.Normal, "NSRSBH", NSRSBH);
            hkdatabody_lst.Add(hkdatabody_lx);

            hkdatabody_lx = new JDataBody(EnumJDataType.Normal, "DJXH", DJXH);
            hkdatabody_lst.Add(hkdatabody_lx);

            hkdatabody_lx = new JDataBody(EnumJDataType.Normal, "GDSLX_DM", GDSLX_DM);
            hkdatabody_lst.Add(hkdatabody_lx);

            hkdatabody_lx = new JDataBody(EnumJDataType.Normal, "XML", XML);
            hkdatabody_lst.Add(hkdatabody_lx);

            hkdatabody_lx = new JDataBody(EnumJDataType.Normal, "CKEY", CKEY);
            hkdatabody_lst.Add(hkdatabody_lx);

            hkdatabody_lx = new JDataBody(EnumJDataType.Normal, "CRYPTEXT", CRYPTEXT);
            hkdatabody_lst.Add(hkdatabody_lx);

            hkdatabody_lx = new JDataBody(EnumJDataType.Normal, "JMLX", JMLX);
            hkdatabody_lst.Add(hkdatabody_lx);
            return hkdatabody_lst;
        }

        #endregion

        #endregion

        public void getfl(int row)
        {

            string fl = "";

            string[] ls_itema1 = new string[1];

            string[] ls_itema2 = new string[1];

            string[] ls_itema3 = new string[1];

            string[] ls_itemc1 = new string[2];

            string[] ls_itemc2 = new string[2];

            string[] ls_itemc3 = new string[2];

            ComboBoxCellType cb_c1 = new ComboBoxCellType();

            ComboBoxCellType cb_c2 = new ComboBoxCellType();



            // When ls_qy_bs is "Y", column 4 of the row gets a locked combo with one option, "22"
            // when ls_201309 is "Y" and "20" otherwise.
            if (ls_qy_bs == "Y") //企业
            {

                if (ls_201309 == "Y")
                {


                    ls_itema1[0] = "22";

                    ls_itema2[0] = "22";

                    ls_itema3[0] = "22";

                    fl = "22";
                }
                else
                {
                    ls_itema1[0] = "20";

                    ls_itema2[0] = "20";

                    ls_itema3[0] = "20";

                    fl = "20";
                }

                fpSpread1.ActiveSheet.Cells[row, 4].Locked = true;



                cb_c1.ItemData = ls_itema1;

                cb_c1.Items = ls_itema2;

                cb_c1.EditorValue = EditorValue.ItemData;


                fpSpread1.ActiveSheet.Cells[row, 4].CellType = cb_c1;

            }

            else //个体
            {

                // Otherwise the combo has two options, "22" or "20" first and "12" second, and the
                // cell stays unlocked.
                if (ls_201309 == "Y")
                {


                    ls_itemc1[0] = "22";


                    ls_itemc2[0] = "22";

                    ls_itemc3[0] = "22";


                    ls_itemc1[1] = "12";

                    ls_itemc2[1] = "12";

                    ls_itemc3[1] = "12";


                    fl = "22";
                }
                else
                {

                    ls_itemc1[0] = "20";


                    ls_itemc2[0] = "20";

                    ls_itemc3[0] = "20";


                    ls_itemc1[1] = "12";

                    ls_itemc2[1] = "12";

                    ls_itemc3[1] = "12";

                    fl = "20";


                }

                fpSpread1.ActiveSheet.Cells[row, 4].Locked = false;


                cb_c2.ItemData = ls_itemc1;

                cb_c2.Items = ls_itemc2;

                cb_c2.EditorValue = EditorValue.ItemData;

                fpSpread1.ActiveSheet.Cells[row, 4].CellType = cb_c2;

            }

            // The cell text is set to the first option of whichever combo was built, so the value
            // starts at "22" or "20".
            fpSpread1.ActiveSheet.Cells[row, 4].Text = fl;
        }

        public string JY_Fb1_2()
        {
            string flag = "0";
            string sq = "";
            string sq_1 = "";
            string sq_2 = "";
            string lnyf1 = "";
            string lnyf2 = "";

            string flagDR = "";
            int row2 = 0;
            // Compares every pair of detail rows by year text followed by month text, earlier row
            // against each later one. The outer loop stops at the first row that has a later
            // duplicate.
            for (int i = 4; i <= fpSpread1.ActiveSheet.RowCount - 4; i++)
            {
                sq_1 = fpSpread1.ActiveSheet.Cells[i, 1].Text;
                sq_2 = fpSpread1.ActiveSheet.Cells[i, 2].Text;

                sq = sq_1 + sq_2;
                lnyf1 = fpSpread1.ActiveSheet.Cells[i, 0].Text;
                lnyf2 = fpSpread1.ActiveSheet.Cells[i, 1].Text;

                for (int i2 = i + 1; i2 <= fpSpread1.ActiveSheet.RowCount - 4; i2++)
                {
                    string sq_3 = fpSpread1.ActiveSheet.Cells[i2, 1].Text;
                    string sq_4 = fpSpread1.ActiveSheet.Cells[i2, 2].Text;

                    string sq_5 = sq_3 + sq_4;
                    if (sq == sq_5)
                    {
                        flagDR = "1";
                        // row2 is the sheet index plus one, not the line number in column 0.
                        // Duplicates at rows 4 and 6 give a warning naming 7, although that row is
                        // numbered 3.
                        row2 = i2 + 1;
                        break;
                    }
                }
                if (flagDR == "1")
                {
                    flag = flagDR;
                    MessageEx.ShowWarnMsg("系统提示", "第" + row2 + "行，添加的数据（同一年、月份）数据有重复，请核实！");
                    break;
                }
            }
            // "1" after a duplicate warning, otherwise "0". Check_Data compares against "1".
            return flag;
        }
    }
}
