/*
 * Runs a Windows Forms screen that shows declaration tables as sheets of a spreadsheet control.
 * For table 191 it loads the detail for the current taxpayer and period, checks it, and saves it.
 * When the form is shown, LoadOD_XMLFileInfo builds pubXMLFileLst from the table records and the
 * period's selection, and the sheets are built from that list. fpSpread1_ActiveSheetChanged, gated
 * by bIsClickSheet, then sets the toolbar for the sheet's Tag and loads its data once through
 * Load_SB_Data. Edits set a per-table edit flag in pubXMLFileLst; saving clears it, and declaring
 * is refused while it is set. Row adding, row deleting, running totals and Excel import are keyed
 * to other table numbers, such as 8002, 8010, 8013 and 941 to 944.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Microsoft.VisualBasic;

using NPOI.HSSF.UserModel;

using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_GZS_CLGZSNSSBB : Form
    {
        /// <summary>
        /// Read by the Load handler through ModuleType. It stays Empty until a caller sets the
        /// property, and Empty falls to the default branch there, which hides the Excel import and
        /// download buttons.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.Empty;       //模块类型

        //XML文件信息
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();
        //是否单Sheet切换
        private Boolean bIsClickSheet = false;

        /// <summary>
        /// Only the designer controls are created here. Tables and data are loaded later in the
        /// Shown handler, so the grid has no declaration sheets until the form is first displayed.
        /// </summary>
        public frmOD_GZS_CLGZSNSSBB()
        {
            InitializeComponent();
        }

        #region 变量定义
        private string G112000bjxh;
        public string G112000BJXH
        {
            get { return G112000bjxh; }
            set { G112000bjxh = value; }
        }

        private string G112000nsrsbh;
        public string G112000NSRSBH
        {
            get { return G112000nsrsbh; }
            set { G112000nsrsbh = value; }
        }

        private string G112000nsrmc;
        public string G112000NSRMC
        {
            get { return G112000nsrmc; }
            set { G112000nsrmc = value; }
        }

        public static IList<OD_XMLFileInfoEx> XMLList;//关于可以添加的表的信息
        #endregion

        #region 通用函数
        /// <summary>
        /// 取得申报期
        /// </summary>
        /// <returns></returns>
        private string GetSq()
        {
            // The period is read from OD_SB_Date on each call rather than kept in the form, so
            // loading and saving use the month that is current when they run. Header lookups in
            // load and save must get the same value to find the same record.
            return OD_SB_Date.MonthString;
        }

        /// <summary>
        /// 模块类型
        /// </summary>
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }
        #endregion

        #region ***** 界面加载 *****
        /// <summary>
        /// 载入XML文件信息
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            //清除以前XML文件信息
            pubXMLFileLst.Clear();

            //表信息
            List<OD_BB_BXX> listOD_BB_BXX = BLLInstance.CreateOD_BB_BXX().GetModelList(19);
            // Tables are ordered by OrderNo so that sheets appear in that order.
            listOD_BB_BXX = listOD_BB_BXX.OrderBy(r => r.OrderNo).ToList();

            //XML文件信息
            for (int i = 0; i < listOD_BB_BXX.Count; i++)
            {
                // Each table record becomes one entry with both load flags false. Required tables
                // (IsMust 1) start visible; any other IsMust value starts hidden until the period
                // selection below marks the entry. The path is the record's XmlPath under the BBBY
                // folder beside the program.
                OD_XMLFileInfoEx item = new OD_XMLFileInfoEx
                {
                    OD_BB_BXX = listOD_BB_BXX[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\OnlineDeclare\BBBY", listOD_BB_BXX[i].XmlPath),
                    IsMust = (listOD_BB_BXX[i].IsMust == 1) ? true : false,
                    IsVisible = (listOD_BB_BXX[i].IsMust == 1) ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };

                pubXMLFileLst.Add(item);
            }

            //界面表
            string strSSQ = OD_SB_Date.MonthString;                        //格式：ssq=2010-05

            // The selection lookup takes the taxpayer id from shared system info, group 19 and the
            // period string. A table chosen for this period is made visible even when it is not
            // required.
            List<OD_BB_BXXSel> listOD_BB_BXXSel = BLLInstance.CreateOD_BB_BXXSel().GetModelList(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 19, strSSQ);

            for (int j = 0; j < listOD_BB_BXXSel.Count; j++)
            {
                // Entries are matched on BDH and the break stops at the first match. If two table
                // records shared a BDH, a selection would make only the first of them visible.
                for (int k = 0; k < pubXMLFileLst.Count; k++)
                {
                    if (listOD_BB_BXXSel[j].BDH == pubXMLFileLst[k].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[k].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 判断表单是否存在
        /// </summary>
        /// <param name="bdh"></param>
        private string IFCZ(int bdh)
        {

            // Returns "Y" when table bdh is in the list and visible, otherwise "N".
            string strIfcz = "N";
            for (int j = 0; j < pubXMLFileLst.Count; j++)
            {
                if (bdh == pubXMLFileLst[j].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[j].IsVisible == true)
                    {
                        strIfcz = "Y";
                    }
                }
            }
            return strIfcz;
        }

        /// <summary>
        /// 加载申报表数据
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {
            //按表判断来加载数据
            SheetView sv = new SheetView();
            // The sheet is picked by its Tag, which must hold a boxed int or the cast throws. The
            // loop keeps the last match. When no sheet carries inBDH, sv stays the new SheetView
            // that belongs to no control, so anything written to it is not displayed.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            #region ***** 加载数据 *****
            //1、判断是否加载XML
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                // Data may be loaded only once the entry's IsLoadXML is true. The exception ends
                // this call before the load flag changes. In Save_SB_All and tsbExport_Click the
                // sheet visit runs inside a try, so the error is logged and the loop moves to the
                // next sheet.
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            //2、判断是否加载过数据
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // The formula setting is reapplied on every visit, even when the data was
                    // loaded before, so the toolbar state follows the sheet being shown.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    // IsLoadData makes the fill run once per entry: the first visit sets it and
                    // falls through, and later visits return here. The flag is set before the
                    // fill, so a failure inside the fill still leaves the entry marked as loaded.
                    // LoadOD_XMLFileInfo creates fresh entries with the flag false, which is what
                    // allows a reload.
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    else
                    {
                        //置装载标记
                        pubXMLFileLst[i].IsLoadData = true;
                        break;
                    }
                }
            }

            #endregion ***** 加载数据 *****

            //加载数据

            if (inBDH == 191)
            {
                // Only BDH 191 has a fill routine here. Other tables pass the same checks and get
                // their flags set, but keep the content the sheet builder gave them.
                LoadOD_GZS_CLGZSNSSBB(sv);
            }
        }
        #endregion

        #region 数据加载

        /// <summary>
        /// Fills table 191 from the saved header for this taxpayer and period. With no saved
        /// header, the fill date is today and formula checking is switched on; otherwise the saved
        /// entry time is shown and the saved formula flag restored.
        /// </summary>
        private void LoadOD_GZS_CLGZSNSSBB(SheetView sv)
        {
            //申报所属期
            string strSSQ = GetSq();      
            // The header key is taxpayer id, the fixed BDH 191 and the period. A null header means
            // nothing was saved for this period; it decides which date is shown and whether stored
            // detail rows are read.
            OD_BB_BSY dBSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 191, strSSQ);

            // Rows 1 and 2 of column 0 are rewritten on each load from shared system info, so the
            // template's text in those cells is replaced by the labelled id and name.
            sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH);
            sv.Cells[2, 0].Text = string.Format("纳税人名称：{0}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC);

            if (dBSY == null)
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            }
            else
            {
                // A saved sheet shows LRSJ. SaveOD_GZS_CLGZSNSSBB sets it when it inserts the
                // header and does not change it on later updates, so the fill date stays the date
                // of the first save.
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(dBSY.LRSJ).ToString("yyyy年MM月dd日"));
            }

            List<OD_GZS_CLGZSNSSBB> listModel;

            if (dBSY != null)
            {
                #region ***** 公式 *****
                // SFGSJY equal to 1 turns formula checking on; 0 or any other value turns it off.
                if (dBSY.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    // Setting Checked from code may not raise CheckedChanged when the value is
                    // unchanged, so the handler is called directly to make the stored flag and the
                    // sheet formulas agree.
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                #endregion

                // The query is built by string concatenation with BXH, which comes from the
                // database record rather than from user input.
                listModel = BLLInstance.CreateOD_GZS_CLGZSNSSBB().GetModelList("BXH = " + dBSY.BXH);
                // Each row overwrites the same cells, so if several detail rows share one BXH only
                // the last one is visible.
                for (int i = 0; i < listModel.Count; i++)
                {
                    #region 赋值
                    // This cell map and the one in SaveOD_GZS_CLGZSNSSBB use the same row and
                    // column pairs. Moving a field in the sheet template means changing both, or
                    // saved values come back in the wrong cells.
                    sv.Cells[4, 2].Text = listModel[i].NSRMC;
                    sv.Cells[4, 7].Text = listModel[i].ZJMC;
                    sv.Cells[5, 7].Text = listModel[i].ZJHM;
                    sv.Cells[6, 2].Text = listModel[i].HYDM;
                    sv.Cells[6, 7].Text = listModel[i].ZCLXDM;
                    sv.Cells[7, 2].Text = listModel[i].LXDH;
                    sv.Cells[7, 7].Text = listModel[i].DZ;
                    sv.Cells[8, 2].Text = listModel[i].CLLBDM;
                    sv.Cells[8, 5].Text = listModel[i].SCQYMC;
                    sv.Cells[9, 2].Text = listModel[i].HGZBH;
                    sv.Cells[9, 7].Text = listModel[i].CPXH;
                    sv.Cells[10, 2].Text = listModel[i].CLSBDHCJH;
                    sv.Cells[10, 7].Text = listModel[i].FDJH;
                    // Numeric fields are written through ToString, so a stored zero shows as 0
                    // instead of an empty cell.
                    sv.Cells[11, 2].Text = listModel[i].ZW.ToString();
                    sv.Cells[11, 5].Text = listModel[i].DW.ToString();
                    sv.Cells[11, 8].Text = listModel[i].PL.ToString();
                    sv.Cells[12, 2].Text = listModel[i].JDCXSTYFPDM;
                    sv.Cells[13, 2].Text = listModel[i].JDCXSTYFPHM;
                    sv.Cells[12, 5].Text = listModel[i].JDCXSTYFPJG.ToString();
                    sv.Cells[14, 1].Text = listModel[i].QTYXPZMC;
                    sv.Cells[14, 4].Text = listModel[i].QTYXPZHM;
                    sv.Cells[14, 7].Text = listModel[i].QTYXPZJG.ToString();
                    sv.Cells[12, 9].Text = listModel[i].JWFYHJ.ToString();
                    sv.Cells[15, 7].Text = listModel[i].HGJKWSZYJKSHM;
                    sv.Cells[16, 4].Text = listModel[i].GSWSJG.ToString();
                    sv.Cells[16, 7].Text = listModel[i].GS.ToString();
                    sv.Cells[16, 9].Text = listModel[i].XFS.ToString();
                    //购置日期为1900年时视为未填写
                    if (!listModel[i].GZRQ.ToString().Contains("1900"))
                    {
                        // The date text comes from ToString with the current culture. A skipped
                        // 1900 date leaves cell [17,3] empty, and CheckData then refuses to save
                        // until a purchase date is entered.
                        sv.Cells[17, 3].Text = listModel[i].GZRQ.ToString();
                    }
                    sv.Cells[17, 8].Text = listModel[i].SBJSJG.ToString();
                    sv.Cells[22, 2].Text = listModel[i].DLRMC;
                    sv.Cells[23, 2].Text = listModel[i].JBRXM;
                    sv.Cells[24, 2].Text = listModel[i].JBRZJMC;
                    sv.Cells[25, 2].Text = listModel[i].JBRZJHM;
                    sv.Cells[27, 0].Text = listModel[i].HDJSJG.ToString();
                    sv.Cells[27, 2].Text = listModel[i].SL.ToString();
                    sv.Cells[27, 3].Text = listModel[i].YNSE.ToString();
                    sv.Cells[27, 5].Text = listModel[i].JMSE.ToString();
                    sv.Cells[27, 7].Text = listModel[i].SNSE.ToString();
                    sv.Cells[27, 8].Text = listModel[i].ZLJJE.ToString();
                    #endregion
                }
            }
            else
            {
                // Setting Checked here does not call the handler as the branch above does, so the
                // stored formula flag is only updated if CheckedChanged fires.
                tsbFormula.Checked = true;
                LoadSQSJ();
            }
        }

        /// <summary>
        /// 载入申请期数据
        /// </summary>
        private void LoadSQSJ()
        {
            LoadzzsYBSQSJ_DB();
        }

        /// <summary>
        /// 载入上期数据
        /// </summary>
        private void LoadzzsYBSQSJ_DB()
        {
            SheetView sv = fpSpread1.ActiveSheet;
        }
        #endregion

        #region ***** 合法性 *****

        /// <summary>
        /// 数据报检
        /// </summary>
        /// <returns></returns>
        private bool CheckDataBJ(SheetView sv)
        {
            string strSSQ = OD_SB_Date.MonthString;

            return true;
        }

        /// <summary>
        /// 数据合法性
        /// </summary>
        /// <returns></returns>
        private bool CheckData(SheetView sv)
        {
            // Only table 191 has rules; any other Tag returns true at once. Save_SB_All calls this
            // for each loaded sheet, so other tables do not stop a full save here.
            if ((int)sv.Tag == 191)
            {
                // Rules run in screen order and stop at the first failure. Each failure shows a
                // message prefixed by the sheet name, so the user sees one problem per attempt.
                // Trim makes a cell holding only spaces count as empty.
                if (string.IsNullOrEmpty(sv.Cells[4, 2].Text.Trim()))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":" + "\r\n" + "纳税人名称不能为空");
                    return false;
                }

                if (string.IsNullOrEmpty(sv.Cells[4, 7].Text.Trim()))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":" + "\r\n" + "证件名称不能为空");
                    return false;
                }

                // Cells saved by SaveOD_GZS_CLGZSNSSBB but not listed in these checks, such as
                // [5,7], [7,2] and [7,7], may be empty when saved.
                if (string.IsNullOrEmpty(sv.Cells[6, 2].Text.Trim()))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":" + "\r\n" + "行业代码不能为空");
                    return false;
                }

                if (string.IsNullOrEmpty(sv.Cells[6, 7].Text.Trim()))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":" + "\r\n" + "注册类型代码不能为空");
                    return false;
                }

                if (string.IsNullOrEmpty(sv.Cells[8, 2].Text.Trim()))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":" + "\r\n" + "车辆类别代码不能为空");
                    return false;
                }

                if (string.IsNullOrEmpty(sv.Cells[8, 5].Text.Trim()))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":" + "\r\n" + "生产企业名称不能为空");
                    return false;
                }

                if (string.IsNullOrEmpty(sv.Cells[9, 2].Text.Trim()))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":" + "\r\n" + "“合格证编号(或货物进口证明书号)”不能为空");
                    return false;
                }

                if (string.IsNullOrEmpty(sv.Cells[9, 7].Text.Trim()))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":" + "\r\n" + "“厂牌型号”不能为空");
                    return false;
                }

                if (string.IsNullOrEmpty(sv.Cells[10, 2].Text.Trim()))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":" + "\r\n" + "“车辆识别代号（车架号）”不能为空");
                    return false;
                }

                if (string.IsNullOrEmpty(sv.Cells[10, 7].Text.Trim()))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":" + "\r\n" + "“发动机号”不能为空");
                    return false;
                }

                // A seat count that is blank or unparsable reads as 0 through
                // GetDecimalFromCellText and is rejected here; negative values are not rejected.
                if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 2].Text.Trim()) == 0)
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":" + "\r\n" + "“座位”数量应>0");
                    return false;
                }

                if (string.IsNullOrEmpty(sv.Cells[12, 2].Text.Trim()))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":" + "\r\n" + "“机动车销售统一发票代码”不能为空");
                    return false;
                }

                if (string.IsNullOrEmpty(sv.Cells[13, 2].Text.Trim()))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":" + "\r\n" + "“机动车销售统一发票号码”不能为空");
                    return false;
                }

                // Only presence is checked for the purchase date. Its text is turned into a date
                // by GetDatetimeFromCellText2 at save time, so text that is not a date passes
                // here.
                if (string.IsNullOrEmpty(sv.Cells[17, 3].Text.Trim()))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":" + "\r\n" + "“购置日期”不能为空");
                    return false;
                }


                // The tax rate is checked as text only, so a rate of 0 passes, unlike the seat
                // count above.
                if (string.IsNullOrEmpty(sv.Cells[27, 2].Text.Trim()))
                {
                    MessageEx.ShowInfoMsg(sv.SheetName + ":" + "\r\n" + "“税率”不能为空");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 检查海关数据
        /// </summary>
        /// <returns></returns>
        private bool CheckHGJKS()
        {
            int rowcount = fpSpread1.ActiveSheet.RowCount;
            // Reads cell [15,7] of the active sheet without looking at its Tag. tsbSave_Click
            // calls this for whichever sheet is showing, after CheckData passes.
            int hgjkslen = fpSpread1.ActiveSheet.Cells[15, 7].Text.Length;


            // An empty number is accepted; every rule below applies only when something was typed.
            if (fpSpread1.ActiveSheet.Cells[15, 7].Text != "")
            {
                // The length chooses the layout: 22 goes to check_format_H2000 and 19 to
                // check_format_H883. Any other non-empty length, for example 20, is rejected here
                // before either format check runs.
                if (hgjkslen != 19 && hgjkslen != 22)
                {
                    MessageEx.ShowWarnMsg("“海关进口关税专用缴款书（或进出口货物征免税证明）号码”号码必须为19位或者22位.");
                    // Every rejection path blanks the cell, so the user loses the typed value and
                    // must re-enter it after the warning.
                    fpSpread1.ActiveSheet.Cells[15, 7].Text = "";
                    return false;
                }
                bool ret = true;
                string text = fpSpread1.ActiveSheet.Cells[15, 7].Text;
                if (text.Length == 22)
                {
                    // When the 22-character check passes, it also fills the two cells to the right
                    // of [15,7] with the port code and name, so a successful check changes the
                    // sheet.
                    ret = check_format_H2000(fpSpread1.ActiveSheet.Cells[15, 7]);
                    if (!ret)
                    {
                        fpSpread1.ActiveSheet.Cells[15, 7].Text = "";
                        return false;
                    }
                }

                else if (text.Length == 19)
                {
                    ret = check_format_H883(fpSpread1.ActiveSheet.Cells[15, 7]);
                    if (!ret)
                    {
                        fpSpread1.ActiveSheet.Cells[15, 7].Text = "";
                        return false;
                    }
                }
            }


            return true;
        }

        /// <summary>
        /// 数据主键唯一性
        /// </summary>
        /// <returns></returns>
        private bool CheckUnique()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            return true;
        }

        /// <summary>
        /// 校验19位海关进口关税专用缴款书号码
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private bool check_format_H883(Cell cell)
        {
            // Shows its own warning for the first failed rule and returns false; CheckHGJKS then
            // blanks the cell. The caller has already ensured the length is 19.
            string text = cell.Text;
            // A 19-digit number is laid out as "(" at position 1, ")" at position 6, one of '-',
            // '/', '*' at 16 and "L" at 17; every other position must be a digit. Callers must
            // guarantee the length is exactly 19, otherwise Substring and the indexer throw.
            if (text.Substring(0, 1) != "(")
            {
                MessageEx.ShowWarnMsg("“海关进口关税专用缴款书”第1位必须为'('。");
                return false;
            }
            if (text.Substring(5, 1) != ")")
            {
                MessageEx.ShowWarnMsg("“海关进口关税专用缴款书”第6位必须为')'。");
                return false;
            }
            if (text.Substring(15, 1) != "-" && text.Substring(15, 1) != "/" && text.Substring(15, 1) != "*")
            {
                MessageEx.ShowWarnMsg("“海关进口关税专用缴款书”第16位必须为 '-'、'/'、'*' 之一。");
                return false;
            }
            if (text.Substring(16, 1) != "L")
            {
                MessageEx.ShowWarnMsg("“海关进口关税专用缴款书”第17位必须为L。");
                return false;
            }

            //其余各位必须为数字
            for (int i = 1; i <= 19; i++)
            {
                if (i == 6 || i == 16 || i == 17) continue;

                char c = text[i - 1];
                if (c < '0' || c > '9')
                {
                    MessageEx.ShowWarnMsg("“海关进口关税专用缴款书”第" + i.ToString() + "位必须为数字。");
                    return false;
                }
            }

            // Positions 2-3 are a two-digit year, widened to four digits before it is compared.
            DateTime dt = new DateTime(System.Globalization.CultureInfo.InvariantCulture.Calendar.ToFourDigitYear(Convert.ToInt32(text.Substring(1, 2))), 1, 1);
            // Only years after the current one are rejected, so any widened year up to the present
            // passes.
            if (dt.Year > DateTime.Now.Year)
            {
                MessageEx.ShowWarnMsg("“海关进口关税专用缴款书”2-3位须按票面实际内容填写2位年份");
                return false;
            }
            if (Convert.ToInt32(text.Substring(3, 2)) > 12)
            {
                MessageEx.ShowWarnMsg("“海关进口关税专用缴款书”4-5位为月份，须按照票面实际内容填写。");
                return false;
            }
            // dt is always built with month 1, so dt.Month is 1 and this comparison never fails;
            // the month in positions 4-5 is only bounded by the "> 12" check above, and "00"
            // passes.
            if (dt.Month > DateTime.Now.Month)
            {
                MessageEx.ShowWarnMsg("“海关进口关税专用缴款书”4-5位为月份，不能超过征期的月份。");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 校验22位海关进口关税专用缴款书号码
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private bool check_format_H2000(Cell cell)
        {
            // Fixed positions, counted from 1: position 9 must be '1', 19 one of '-', '/', '*', 20
            // must be 'L', and all others digits. Positions 5-8 are read as a four-digit year and
            // 1-4 as a port code. The caller guarantees exactly 22 characters, which Substring and
            // the indexer need.
            string text = cell.Text;
            if (text.Substring(8, 1) != "1")
            {
                MessageEx.ShowWarnMsg("“海关进口关税专用缴款书”第9位必须为1。");
                return false;
            }
            if (text.Substring(18, 1) != "-" && text.Substring(18, 1) != "/" && text.Substring(18, 1) != "*")
            {
                MessageEx.ShowWarnMsg("“海关进口关税专用缴款书”第19位必须为 '-'、'/'、'*' 之一。");
                return false;
            }
            if (text.Substring(19, 1) != "L")
            {
                MessageEx.ShowWarnMsg("“海关进口关税专用缴款书”第20位必须为L。");
                return false;
            }

            //其余各位必须为数字
            for (int i = 1; i <= 22; i++)
            {
                if (i == 9 || i == 19 || i == 20) continue;

                char c = text[i - 1];
                if (c < '0' || c > '9')
                {
                    MessageEx.ShowWarnMsg("“海关进口关税专用缴款书”第" + i.ToString() + "位必须为数字。");
                    return false;
                }
            }

            // Year "0000" makes the DateTime constructor throw, which escapes to the caller's
            // catch; any year from 0001 up to the current one passes.
            DateTime dt = new DateTime(Convert.ToInt32(text.Substring(4, 4)), 1, 1);
            // Example: a year of 2099 is refused while the clock is in an earlier year; 1999
            // passes.
            if (dt.Year > DateTime.Now.Year)
            {
                MessageEx.ShowWarnMsg("“海关进口关税专用缴款书”5-8位须按票面实际内容填写四位年份");
                return false;
            }

            //1-4位为口岸代码
            string kadm = text.Substring(0, 4);
            // GetHGMC re-reads the code file from disk on every call and returns "" when no record
            // matches, which is the only failure signal used here.
            string hgmc = GetHGMC(kadm);
            if (hgmc != "")
            {
                // On success the port code and port name are written into the two cells
                // immediately right of the checked cell, so the sheet layout must keep those
                // columns free for them.
                fpSpread1.ActiveSheet.Cells[cell.Row.Index, cell.Column.Index + 1].Text = kadm;
                fpSpread1.ActiveSheet.Cells[cell.Row.Index, cell.Column.Index + 2].Text = hgmc;
            }
            else
            {
                MessageEx.ShowWarnMsg("1-4位必须口岸代码，没有找到相应的口岸代码。");
                return false;
            }
            return true;
        }

        #endregion

        #region 数据保存

        /// <summary>
        /// 全部保存
        /// </summary>
        private void Save_SB_All()
        {
            // fp is created before the try because the catch block closes it. The instance made
            // next for the loading pass is updated but not shown.
            frmProgress fp = new frmProgress();

            try
            {
                //载入全部表数据
                fp = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                // The first pass activates each sheet so Load_SB_Data fills any sheet the user
                // never opened. The validation pass below skips entries whose IsLoadData is still
                // false.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is position times 100 over the sheet count, with integer division.
                    // Example: with four sheets it shows 0, 25, 50 and 75, and does not reach 100
                    // inside the loop.
                    fp.ProValue = (i * 100) / fpSpread1.Sheets.Count;
                    // pubXMLFileLst is indexed by sheet position, which assumes the list and the
                    // sheet tabs are in the same order and of the same length.
                    fp.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // Calling the tab-click handler sets bIsClickSheet so that the following
                        // ActiveSheetChanged call is not ignored by its guard.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A failure while visiting one sheet is logged and the pass goes on. If it
                        // came from the IsLoadXML check, the entry stays unloaded, is not filled,
                        // and is skipped by validation.
                        Log.Error(ex);
                    }
                }
                fp.Close();

                //数据合法性
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // FirstOrDefault returns null when no list entry has this sheet's Tag, and the
                    // next line would then throw, ending the whole save in the outer catch.
                    OD_XMLFileInfoEx fileInfo = pubXMLFileLst.FirstOrDefault(t => t.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    if (!fileInfo.IsLoadData) continue;

                    if (!CheckData(fpSpread1.Sheets[i]))
                    {
                        // The first sheet that fails validation is shown to the user and the save
                        // stops; sheets already visited keep their edit flags.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }

                //保存数据
                fp = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };
                // Only this saving pass shows its progress window; the loading pass above updates
                // a window that is never shown.
                fp.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    fp.ProValue = (i * 100) / fpSpread1.Sheets.Count;
                    fp.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    try
                    {
                        // Activating the sheet again loads nothing already loaded.
                        // ActiveSheetChanged still resets the toolbar, calls DeclareLocked and
                        // sets formula checking on before this sheet is saved.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                        // A sheet that cannot be activated is skipped and keeps its edit flag, so
                        // tsbDeclare_Click keeps refusing until it is saved.
                        continue;
                    }

                    // This pass writes table 191 through SaveOD_GZS_CLGZSNSSBB and then clears the
                    // edit flag.
                    if ((int)fpSpread1.Sheets[i].Tag == 191) SaveOD_GZS_CLGZSNSSBB(fpSpread1.Sheets[i]);
                    // The edit flag is cleared for every sheet that reaches this point, whether or
                    // not this pass wrote data for its Tag.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                fp.Close();

                // Brings this form back to the front after the progress window closes, before the
                // success message.
                Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                // fp is whichever progress window was last assigned when the exception happened,
                // so this closes that one.
                fp.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }

            //操作日志
            new PublicInfo().AddOprLog("财务报表-保险类-全部保存数据");
        }

        /// <summary>
        /// 保存OD_GZS_CLGZSNSSBB
        /// </summary>
        /// <param name="sv"></param>
        private void SaveOD_GZS_CLGZSNSSBB(SheetView sv)
        {
            // inBDH is the sheet's Tag and is used only for the formula flag. The header is always
            // read and inserted with the fixed BDH 191, so the sheet passed in is expected to be
            // table 191.
            int inBDH = (int)sv.Tag;

            string strSSQ = GetSq();
            OD_BB_BSY dBSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 191, strSSQ);
            // When no header exists for this taxpayer, table and period, one is inserted with LRSJ
            // set to now and QSSJ and JZSJ empty. Its SFGSJY takes the current formula flag for
            // the sheet.
            if (dBSY == null)
            {
                OD_BB_BSY insert = new OD_BB_BSY
                {
                    NSRSBH = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 191,
                    SSSQ = strSSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = String.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH)
                };

                BLLInstance.CreateOD_BB_BSY().Add(insert);

                // The header is re-read because the inserted object is not relied on to carry the
                // generated BXH needed as the detail key.
                dBSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 191, strSSQ);
            }
            // If the header still cannot be read after the insert, nothing else is written, but
            // the operation log below is still added.
            if (dBSY != null)
            {
                // The formula flag is written again even for a header just inserted with the same
                // value, so existing headers also pick up the current setting.
                dBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);

                BLLInstance.CreateOD_BB_BSY().Update(dBSY);

                List<OD_GZS_CLGZSNSSBB> lstModel = new List<OD_GZS_CLGZSNSSBB>();

                OD_GZS_CLGZSNSSBB model = new OD_GZS_CLGZSNSSBB();

                // LC is fixed at 1, and a single model carries every field of the sheet.
                model.LC = 1;
                model.BXH = dBSY.BXH;
                // TBRQ keeps the whole cell text, label included, as the loader wrote it; TBRQ2
                // records the time of this save.
                model.TBRQ = sv.Cells[3, 0].Text.Trim();
                model.TBRQ2 = DateTime.Now;
                model.NSRMC = sv.Cells[4, 2].Text.Trim();
                model.ZJMC = sv.Cells[4, 7].Text.Trim();
                model.ZJHM = sv.Cells[5, 7].Text.Trim();
                model.HYDM = sv.Cells[6, 2].Text.Trim();
                model.ZCLXDM = sv.Cells[6, 7].Text.Trim();
                model.LXDH = sv.Cells[7, 2].Text.Trim();
                model.DZ = sv.Cells[7, 7].Text.Trim();
                model.CLLBDM = sv.Cells[8, 2].Text.Trim();
                model.SCQYMC = sv.Cells[8, 5].Text.Trim();
                model.HGZBH = sv.Cells[9, 2].Text.Trim();
                model.CPXH = sv.Cells[9, 7].Text.Trim();
                model.CLSBDHCJH = sv.Cells[10, 2].Text.Trim();
                model.FDJH = sv.Cells[10, 7].Text.Trim();
                // Numeric cells go through GetDecimalFromCellText, which CheckData relies on
                // returning 0 for blank or unparsable text. Optional numeric fields left empty are
                // therefore stored as 0.
                model.ZW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 2].Text.Trim());
                model.DW = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 5].Text.Trim());
                model.PL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[11, 8].Text.Trim());
                model.JDCXSTYFPDM = sv.Cells[12, 2].Text.Trim();
                model.JDCXSTYFPHM = sv.Cells[13, 2].Text.Trim();
                model.JDCXSTYFPJG = OD_DataConvert.GetDecimalFromCellText(sv.Cells[12, 5].Text.Trim());
                model.QTYXPZMC = sv.Cells[14, 1].Text.Trim();
                model.QTYXPZHM = sv.Cells[14, 4].Text.Trim();
                model.QTYXPZJG = OD_DataConvert.GetDecimalFromCellText(sv.Cells[14, 7].Text.Trim());
                model.JWFYHJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[12, 9].Text.Trim());
                // The customs number is stored as shown. The port code and name that
                // check_format_H2000 writes beside it are not part of the model.
                model.HGJKWSZYJKSHM = sv.Cells[15, 7].Text.Trim();
                model.GSWSJG = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 4].Text.Trim());
                model.GS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 7].Text.Trim());
                model.XFS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[16, 9].Text.Trim());
                model.GZRQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[17, 3].Text.Trim());
                model.SBJSJG = OD_DataConvert.GetDecimalFromCellText(sv.Cells[17, 8].Text.Trim());
                model.DLRMC = sv.Cells[22, 2].Text.Trim();
                model.JBRXM = sv.Cells[23, 2].Text.Trim();
                model.JBRZJMC = sv.Cells[24, 2].Text.Trim();
                model.JBRZJHM = sv.Cells[25, 2].Text.Trim();
                model.HDJSJG = OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, 0].Text.Trim());
                model.SL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, 2].Text.Trim());
                model.YNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, 3].Text.Trim());
                model.JMSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, 5].Text.Trim());
                model.SNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, 7].Text.Trim());
                model.ZLJJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[27, 8].Text.Trim());

                lstModel.Add(model);

                // Editing is stopped here, but the model above was already built from the cell
                // texts, so a value still in the editor is not included in this save.
                fpSpread1.StopCellEditing();

                // Deletes all detail rows for this BXH and inserts lstModel, so exactly one detail
                // row exists per header after saving.
                BLLInstance.CreateOD_GZS_CLGZSNSSBB().DeleteAddTran(dBSY.BXH, lstModel);
            }

            //操作日志
            new PublicInfo().AddOprLog("购置税-车辆购置税申报表-保存操作");
        }


        #endregion

        #region 公式校验
        private int GetCKFGLIndex()
        {
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 860)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            var index = 0;

            string strBz = string.Empty;

            //1、寻找检查区
            for (int i = 0; i < sv.Rows.Count; i++)
            {
                if (sv.Cells[i, 0].Text == "四、占进口采购总额10%以上的境外采购对象及其交易")
                {
                    index = i;
                    break;
                }
            }

            return index;
        }
        #endregion

        #region 报关数据校验
        /// <summary>
        /// 取得海关名称
        /// </summary>
        /// <param name="kadm">海关代码</param>
        /// <returns>海关名称</returns>
        private string GetHGMC(string kadm)
        {
            string HGMC = string.Empty;

            XmlDocument doc = new XmlDocument();
            // With XmlResolver set to null, external entities and DTDs referenced by the file are
            // not fetched while loading.
            doc.XmlResolver = null;

            // The file is loaded outside the try, so a missing or malformed HGDM.xml throws to the
            // caller instead of showing the message below. Only errors while scanning the records
            // are caught.
            doc.Load(Application.StartupPath + @"\OnlineDeclare\HGDM.xml"); 
            // The first Records element is used. If there is none, root is null and the first
            // access inside the try throws into the catch.
            XmlNode root  = doc.GetElementsByTagName("Records").Item(0); 
            try
            {
                for (int i = 0; i < root.ChildNodes.Count; i++)
                {
                    // Codes are compared after Trim, and the first matching record wins if codes
                    // repeat.
                    if (root.ChildNodes[i].Attributes[0].InnerText.Trim() == kadm)
                    {
                        // Attributes are read by position: the first is compared as the code and
                        // the second is returned as the name. The attribute order in each record
                        // therefore matters.
                        HGMC = root.ChildNodes[i].Attributes[1].InnerText.Trim();
                        
                        return HGMC;
                    }
                }
                return HGMC;
            }
            catch
            {
                MessageEx.ShowErrorMsg("提取海关代码、海关名称出错！");
                // An error returns an empty name, which check_format_H2000 treats as an unknown
                // port and reports with a second message.
                return "";
            }
        }
        #endregion

        #region 增删行
        /// <summary>
        /// 增加行  8013		关联往来报告表（特殊事项•成本分摊协议） G110000_200（G110000rowStartLJ+1） 和 G110000_400（G110000_300rowStartLJ+1）
        /// </summary>
        private void AddLineG110000()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 8013)
            {
                int rowCount = sv.RowCount;
                int G110000rowStartLJ = GetG110000rowStartLJ();

                // The active row picks the block. Example: with the "200" heading at 6 and 16
                // rows, row 5 adds to the first block and rows 10 to 13 add to the second. Any
                // other row adds nothing but still renumbers.
                if (sv.ActiveRowIndex > 4 && sv.ActiveRowIndex < G110000rowStartLJ)
                {
                    AddLineG110000Jbxx();
                }
                else if (sv.ActiveRowIndex > G110000rowStartLJ + 3 && sv.ActiveRowIndex < (sv.RowCount - 2))
                {
                    AddLineG110000Cyfxx();
                }
                SetHcG110000();
            }

        }
        /// <summary>
        /// 增加行  8013		关联往来报告表（特殊事项•成本分摊协议） G110000_200
        /// </summary>
        private void AddLineG110000Jbxx()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int rowCount = sv.RowCount;
            int G110000rowStartLJ = GetG110000rowStartLJ();
            if ((int)sv.Tag == 8013)
            {
                // Insert, copy, clear: a row is inserted above the heading, the previous last row
                // (pushed down one) is copied into it, and the pushed row is then blanked.
                // Example: heading at 6 with data X in row 5 ends with X in row 5, an empty row 6
                // and the heading at 7. These offsets rely on the heading index being taken before
                // the insert.
                sv.AddRows((G110000rowStartLJ - 1), 1);
                sv.CopyRange((G110000rowStartLJ), 0, (G110000rowStartLJ - 1), 0, 1, sv.ColumnCount, false);
                for (int i = 0; i < sv.ColumnCount; i++)
                {
                    sv.Cells[G110000rowStartLJ, i].Text = "";
                }
                SetHcG110000();
            }
        }

        /// <summary>
        /// 增加行  8013		关联往来报告表（特殊事项•成本分摊协议） G110000_400
        /// </summary>
        private void AddLineG110000Cyfxx()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int rowCount = sv.RowCount;

            int G110000rowStartLJ = GetG110000rowStartLJ();
            int G110000_300rowStartLJ = GetG110000_300rowStartLJ();
            if ((int)sv.Tag == 8013)
            {
                // Same pattern counted from the end, with RowCount read again after the insert.
                // Example: with 16 rows before, a row is inserted at 12, row 13 (the old row 12)
                // is copied into it, and row 13 is then blanked. The last three rows stay in
                // place.
                sv.AddRows((sv.RowCount - 4), 1);
                sv.CopyRange((sv.RowCount - 4), 0, (sv.RowCount - 5), 0, 1, sv.ColumnCount, false);
                for (int i = 0; i < sv.ColumnCount; i++)
                {
                    // Columns 9, 12 and 15 are the ones fpSpread1_Change totals for this table.
                    // They keep the copied values in the new row instead of being blanked.
                    if (i != 9 && i != 12 && i != 15)
                    {
                        sv.Cells[(sv.RowCount - 4), i].Text = "";
                    }
                }
                SetHcG110000();
            }
        }
        /// <summary>
        /// 增加行8010	G107000	融通资金表（境内关联融入资金）
        /// </summary>
        private void AddLineG107000RR()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int rowCount = sv.RowCount;

            int G107000rowStartLJ = GetG107000StartLJ();
            if ((int)sv.Tag == 8010)
            {
                sv.AddRows((G107000rowStartLJ - 1), 1);
                sv.CopyRange((G107000rowStartLJ), 0, (G107000rowStartLJ - 1), 0, 1, sv.ColumnCount, false);
                for (int i = 2; i < sv.ColumnCount - 1; i++)
                {
                    sv.Cells[G107000rowStartLJ, i].Text = "";
                }
                SetHcG107000();
            }
        }
        /// <summary>
        /// 增加行8010		G107000	融通资金表（境内关联融出资金）  
        /// </summary>
        private void AddLineG107000RC()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int rowCount = sv.RowCount;

            int G107000rowStartLJ = GetG107000StartLJ();
            if ((int)sv.Tag == 8010)
            {
                sv.AddRows((sv.RowCount - 2), 1);
                sv.CopyRange((sv.RowCount - 2), 0, (sv.RowCount - 3), 0, 1, sv.ColumnCount, false);
                for (int i = 2; i < sv.ColumnCount - 2; i++)
                {
                    sv.Cells[(sv.RowCount - 3), i].Text = "";
                }
                SetHcG107000();
            }
        }
        /// <summary>
        /// 增加行,8002	G000000		上下页    企业基本情况表  
        /// </summary>
        private void AddLineG000000()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int rowCount = sv.RowCount;

            int G000000_200rowStartLJ = GetG000000_200rowStartLJ();
            int G000000_300rowStartLJ = GetG000000_300rowStartLJ();
            int G000000_400rowStartLJ = GetG000000_400rowStartLJ();


            // Rows two or more below a heading and above the next heading belong to that heading's
            // block. Example: with headings at 22, 27 and 32, active row 24 adds a department row,
            // row 29 adds a manager row, and row 23 adds nothing.
            if (sv.ActiveRowIndex > (G000000_200rowStartLJ + 1) && sv.ActiveRowIndex < G000000_300rowStartLJ)
            {
                AddLineG000000_200();
            }
            else if (sv.ActiveRowIndex > (G000000_300rowStartLJ + 1) && sv.ActiveRowIndex < G000000_400rowStartLJ)
            {
                AddLineG000000_300();
            }

        }
        /// <summary>
        /// 增加行,8002	G000000		  企业内部部门信息
        /// </summary>
        private void AddLineG000000_200()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int rowCount = sv.RowCount;

            int G000000_200rowStartLJ = GetG000000_200rowStartLJ();
            int G000000_300rowStartLJ = GetG000000_300rowStartLJ();
            int G000000_400rowStartLJ = GetG000000_400rowStartLJ();

            // The row is inserted above the "300" heading, and the row that was just above it, now
            // pushed down one, is copied into it without clearing. The new row therefore starts as
            // a copy. Example: heading at 27: insert at 26, copy row 27 into 26, heading now at
            // 28. SetHcG000000 then renumbers column 0.
            sv.AddRows((G000000_300rowStartLJ - 1), 1);
            sv.CopyRange((G000000_300rowStartLJ), 0, (G000000_300rowStartLJ - 1), 0, 1, sv.ColumnCount, false);
            SetHcG000000();

        }
        /// <summary>
        /// 增加行,8002	G000000 企业高级管理人员信息
        /// </summary>
        private void AddLineG000000_300()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int rowCount = sv.RowCount;

            int G000000_200rowStartLJ = GetG000000_200rowStartLJ();
            int G000000_300rowStartLJ = GetG000000_300rowStartLJ();
            int G000000_400rowStartLJ = GetG000000_400rowStartLJ();

            // Same as the department block, inserting above the "400" heading instead.
            sv.AddRows((G000000_400rowStartLJ - 1), 1);
            sv.CopyRange((G000000_400rowStartLJ), 0, (G000000_400rowStartLJ - 1), 0, 1, sv.ColumnCount, false);
            SetHcG000000();

        }

        /// <summary>
        /// 增加行,8003	G100000	成本分摊协议情况
        /// </summary>
        private void AddLineG100000()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int rowCount = sv.RowCount;

            int G100000rowStartLJ = GetG100000rowStartLJ();
            if ((int)sv.Tag == 8003)
            {
                // With N rows before, the new row is inserted at N-2 and the row pushed down to
                // N-1 is copied into it. Row N-1 is then blanked from column 1 on; column 0 keeps
                // the copied text and the last row stays last.
                sv.AddRows((sv.RowCount - 2), 1);
                sv.CopyRange((sv.RowCount - 2), 0, (sv.RowCount - 3), 0, 1, sv.ColumnCount, false);
                for (int i = 1; i < sv.ColumnCount; i++)
                {
                    sv.Cells[(sv.RowCount - 2), i].Text = "";
                }
            }
        }

        /// <summary>
        /// 增加行8004 	G101000	独立交易原则及支持性文档清单
        /// </summary>
        private void AddLineG101000()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int rowCount = sv.RowCount;
            if ((int)sv.Tag == 8004)
            {
                // The previous last row's content is copied into the inserted row above it. The
                // new last row is then blanked and numbered RowCount-4 in column 0. Example: 5
                // rows become 6, the content moves to row 4, and row 5 is numbered 2.
                sv.AddRows((sv.RowCount - 1), 1);
                sv.CopyRange((sv.RowCount - 1), 0, (sv.RowCount - 2), 0, 1, sv.ColumnCount, false);
                for (int i = 1; i < sv.ColumnCount; i++)
                {
                    sv.Cells[(sv.RowCount - 1), 0].Text = (sv.RowCount - 4).ToString();//自动显示序列号
                    sv.Cells[(sv.RowCount - 1), i].Text = "";
                }
            }
        }

        /// <summary>
        /// 增加行8018 	G114010	本地文档准备信息表
        /// </summary>
        private void AddLineG114010()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int rowCount = sv.RowCount;
            if ((int)sv.Tag == 8018)
            {
                // The previous last row's content moves up into the inserted row, and the new last
                // row is blanked in every column, so rows are added at the end of the list.
                sv.AddRows((sv.RowCount - 1), 1);
                sv.CopyRange((sv.RowCount - 1), 0, (sv.RowCount - 2), 0, 1, sv.ColumnCount, false);
                for (int i = 0; i < sv.ColumnCount; i++)
                {
                    sv.Cells[(sv.RowCount - 1), i].Text = "";
                }
            }
        }

        /// <summary>
        /// 增加行8019		G114020	同期资料准备情况表
        /// </summary>
        private void AddLineG114020()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int rowCount = sv.RowCount;
            if ((int)sv.Tag == 8019)
            {
                sv.AddRows((sv.RowCount - 1), 1);
                // Row 7 serves as the template instead of a neighbour. After inserting before the
                // last row, row 7's content and format go into the new row, which the two loops
                // then blank in all columns.
                sv.CopyRange(7, 0, (sv.RowCount - 2), 0, 1, sv.ColumnCount, false);
                for (int i = 0; i < 3; i++)
                {
                    sv.Cells[(sv.RowCount - 2), i].Text = "";
                }
                for (int i = 3; i < sv.ColumnCount; i++)
                {
                    sv.Cells[(sv.RowCount - 2), i].Text = "";
                }
            }
        }

        /// <summary>
        /// 增加行	8021	G112000QD	关联交易申报附表清单
        /// </summary>
        private void AddLineG112000QD()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            int rowCount = sv.RowCount;
            if ((int)sv.Tag == 8021)
            {
                // Content shifts up as in the other tables. The new last row is blanked in columns
                // 1 and 2 only, keeping column 0 and columns 3 onward, and SetHcG112000QD then
                // renumbers column 0.
                sv.AddRows((sv.RowCount - 1), 1);
                sv.CopyRange((sv.RowCount - 1), 0, (sv.RowCount - 2), 0, 1, sv.ColumnCount, false);
                for (int i = 1; i < 3; i++)
                {
                    sv.Cells[(sv.RowCount - 1), i].Text = "";
                }
                SetHcG112000QD();
            }
        }

        /// <summary>
        /// 增加行后置公式
        /// </summary>
        private void AddLineFormula()
        {
            //0	8013		关联往来报告表（特殊事项•成本分摊协议）	G110000
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag == 8013)
            {
                // With exactly 13 rows the formulas use fixed rows 8 and 13; otherwise the row
                // numbers are taken from the heading position and the row count, which refer to
                // the 1-based rows of the spreadsheet formula language.
                int rowCount = sv.RowCount;
                int G110000rowStartLJ = GetG110000rowStartLJ();
                if (sv.RowCount == 13)
                {
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        if (i == 8)
                        {
                            sv.Cells[(G110000rowStartLJ - 1), i].Formula = "ROUND(K8/G8,2)";
                            sv.Cells[(sv.RowCount - 1), i].Formula = "ROUND(K13/G13,2)";
                        }
                        else if (i == 9)
                        {
                            sv.Cells[(G110000rowStartLJ - 1), i].Formula = "ROUND(L8/H8,2)";
                            sv.Cells[(sv.RowCount - 1), i].Formula = "ROUND(L13/H13,2)";
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < sv.ColumnCount; i++)
                    {
                        if (i == 8)
                        {
                            sv.Cells[(G110000rowStartLJ - 1), i].Formula = "ROUND(K" + (G110000rowStartLJ - 1) + "/G" + (G110000rowStartLJ - 1) + ",2)";
                            sv.Cells[(sv.RowCount - 1), i].Formula = "ROUND(K" + (sv.RowCount - 1) + "/G" + (sv.RowCount - 1) + ",2)";
                        }
                        else if (i == 9)
                        {
                            sv.Cells[(G110000rowStartLJ - 1), i].Formula = "ROUND(L" + (G110000rowStartLJ - 1) + "/H" + (G110000rowStartLJ - 1) + ",2)";
                            sv.Cells[(sv.RowCount - 1), i].Formula = "ROUND(L" + (sv.RowCount - 1) + "/H" + (sv.RowCount - 1) + ",2)";
                        }

                    }
                }
            }
            //0	8018 	G114010	本地文档准备信息表
            if ((int)sv.Tag == 8018)
            {
                //第7行开始，行数-1的地方结束
                int rowCount = sv.RowCount;
                for (int i = 7; i < (rowCount - 1); i++)
                {
                    // Column D is B plus C for each row; i is the 0-based grid row used as a
                    // 1-based formula row, so row i's formula refers to the row above it.
                    sv.Cells[i, 3].Formula = "B" + i + " + C" + i;
                }
            }
            //0	8010	G107000	融通资金表（境内关联融入资金）
            if ((int)sv.Tag == 8010)
            {

                int rowCount = sv.RowCount;
                int G107000rowStartLJ = GetG107000StartLJ();

                if (G107000rowStartLJ > 5)
                {
                    sv.Cells[G107000rowStartLJ, 6].Formula = "SUM(G5:G" + (G107000rowStartLJ) + ")";
                    sv.Cells[G107000rowStartLJ, 7].Formula = "SUM(H5:H" + (G107000rowStartLJ) + ")";
                }

                if ((rowCount - G107000rowStartLJ) > 3)
                {
                    sv.Cells[(rowCount - 1), 6].Formula = "SUM(G" + (G107000rowStartLJ + 2) + ":G" + (rowCount - 1) + ")";
                    sv.Cells[(rowCount - 1), 7].Formula = "SUM(H" + (G107000rowStartLJ + 2) + ":H" + (rowCount - 1) + ")";
                }
            }
        }

        /// <summary>
        /// 增加行判断 插入前
        /// </summary>
        private int GetG110000rowStartLJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            // Each lookup returns 0 on a sheet of another table, and the fixed fallback row when
            // the heading text is not found.
            if ((int)sv.Tag != 8013) return 0;

            for (int i = 0; i < sv.RowCount; i++)
            {
                // Returns the first row whose trimmed column-0 text equals the heading. If the
                // template's heading text changes, the fixed fallback row is used and the add and
                // delete offsets count from it.
                if (sv.Cells[i, 0].Text.Trim() == "200参与方信息") return i;
            }

            return 6;
        }
        /// <summary>
        /// 增加行判断 插入前
        /// </summary>
        private int GetG110000_300rowStartLJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag != 8013) return 0;

            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "300本年度存在非协议参与方使用协议成果情况") return i;
            }

            return 13;
        }

        /// <summary>
        /// 增加行判断 插入前 (上下页环境)
        /// </summary>
        private int GetG107000StartLJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag != 8010) return 0;

            for (int i = 0; i < sv.RowCount; i++)
            {
                // The button-cell row separates the two fund blocks on table 8010; the first such
                // row is returned.
                string filedesc = sv.Cells[i, 1].CellType.GetType().Name;
                // The match is on the runtime type name of the column-1 cell type, so only cells
                // whose type class is named ButtonCellType mark the boundary.
                if (sv.Cells[i, 1].CellType.GetType().Name == "ButtonCellType")
                {

                    return i;
                }
            }

            return 5;
        }

        /// <summary>
        /// 增加行判断 插入前 (上下页环境)
        /// </summary>
        private int GetG107000HbCount2()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            int rowUp = 0;
            int rowDown = 0;
            int rowdif = 0;
            if ((int)sv.Tag != 8010) return 0;

            for (int i = 0; i < sv.RowCount; i++)
            {
                string filedesc = sv.Cells[i, 1].CellType.GetType().Name;
                if (sv.Cells[i, 1].CellType.GetType().Name == "ButtonCellType")
                {
                    rowUp = i;
                }
            }
            rowDown = sv.RowCount - 1;
            rowdif = rowDown - rowUp;
            //总数-1 为数量
            return rowdif;
        }

        /// <summary>
        /// 增加行判断 插入前
        /// </summary>
        private int GetG000000_200rowStartLJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag != 8002) return 0;

            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "200企业内部部门信息") return i;
            }

            return 22;
        }

        /// <summary>
        /// 增加行判断 插入前
        /// </summary>
        private int GetG000000_300rowStartLJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag != 8002) return 0;

            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "300企业高级管理人员信息") return i;
            }

            return 27;
        }

        /// <summary>
        /// 增加行判断 插入前
        /// </summary>
        private int GetG000000_400rowStartLJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag != 8002) return 0;

            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "400企业股东信息（前五位）") return i;
            }

            return 32;
        }
        /// <summary>
        /// 增加行判断 插入前
        /// </summary>
        private int GetG100000rowStartLJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag != 8003) return 0;

            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "300成本分摊协议信息") return i;
            }

            return 23;
        }
        /// <summary>
        /// 增加行判断 插入前
        /// </summary>
        private int GetG109000_200rowStartLJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag != 8012) return 0;

            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "200权益性投资股息、红利分配情况") return i;
            }

            return 18;
        }
        /// <summary>
        /// 增加行判断 插入前
        /// </summary>
        private int GetG109000_300rowStartLJ()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag != 8012) return 0;

            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "300权益性投资股息、红利分配给前5位股东情况") return i;
            }

            return 23;
        }

        /// <summary>
        /// 增加行：绘制后置
        /// </summary>
        private void SetHcG000000()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            int rowCount = sv.RowCount;
            int G000000_200rowStartLJ = GetG000000_200rowStartLJ();
            int G000000_300rowStartLJ = GetG000000_300rowStartLJ();
            int G000000_400rowStartLJ = GetG000000_400rowStartLJ();

            int G107000rowStartLJ = GetG107000StartLJ();

            if ((int)sv.Tag == 8002)
            {


                // Numbers column 0 from 1 in each block, starting two rows below its heading and
                // ending above the next heading. Example: headings at 22 and 28 label rows 24 to
                // 27 as 1 to 4.
                for (int i = 0; i < (G000000_300rowStartLJ - G000000_200rowStartLJ - 2); i++)
                {
                    sv.Cells[(G000000_200rowStartLJ + 2) + i, 0].Text = (i + 1).ToString();
                }
                for (int i = 0; i < (G000000_400rowStartLJ - G000000_300rowStartLJ - 2); i++)
                {
                    sv.Cells[(G000000_300rowStartLJ + 2) + i, 0].Text = (i + 1).ToString();
                }


            }


        }


        /// <summary>
        /// 增加行：绘制后置
        /// </summary>
        private void SetHcG107000()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            int rowCount = sv.RowCount;
            int G107000rowStartLJ = GetG107000StartLJ();

            if ((int)sv.Tag == 8010)
            {
                //自动标号
                for (int i = 0; i < rowCount - 4; i++)
                {
                    sv.Cells[(i + 4), 0].Text = (i + 1).ToString();

                }

                for (int i = 0; i < G107000rowStartLJ - 4; i++)
                {
                    sv.Cells[(i + 4), 1].Text = "关联融入资金（全部）";

                }
                for (int i = (G107000rowStartLJ + 1); i < rowCount - 1; i++)
                {
                    sv.Cells[(i), 1].Text = "关联融出资金（全部）";

                }
            }


        }
        /// <summary>
        /// 增加行：绘制后置
        /// </summary>
        private void SetHcG110000()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            int G110000rowStartLJ = GetG110000rowStartLJ();
            int G110000_300rowStartLJ = GetG110000_300rowStartLJ();

            int rowCount = sv.RowCount;
            if ((int)sv.Tag == 8013)
            {
                //自动标号
                if (G110000rowStartLJ < 15)
                {
                    for (int i = 5; i < G110000rowStartLJ; i++)
                    {
                        sv.Cells[i, 0].Text = ("0" + (i - 4).ToString());
                    }

                }
                else
                {
                    for (int i = 14; i < G110000rowStartLJ; i++)
                    {
                        sv.Cells[i, 0].Text = (i - 4).ToString();
                    }

                }
                // The participant block numbering starts one row below heading + 3 at 1.
                for (int i = 1; i < (G110000_300rowStartLJ - G110000rowStartLJ - 3); i++)
                {
                    // Example: headings at 6 and 14 label rows 10 to 13 as 1 to 4.
                    sv.Cells[(G110000rowStartLJ + 3) + i, 0].Text = i.ToString();
                }

            }


        }

        private void SetHcG112000QD()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            int rowCount = sv.RowCount;
            if ((int)sv.Tag == 8021)
            {
                //自动标号
                for (int i = 1; i <= rowCount - 4; i++)
                {
                    sv.Cells[(i + 3), 0].Text = i.ToString();
                }
            }
        }

        #endregion

        #region ***** 公共事件 *****

        #region 窗体事件

        /// <summary>
        /// 窗体Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_GZS_CLGZSNSSBB_Load(object sender, EventArgs e)
        {
            switch (ModuleType)
            {
                // Under this module type the row, declare and feedback buttons are hidden;
                // otherwise the Excel buttons are.
                case EnumModuleType.TaxperBizCapbility:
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

            // Lets pending window messages, such as painting, run before the splitter and grids
            // are adjusted.
            Application.DoEvents();

            // The instructions panel starts closed. tsbTBSM_Click opens it, and so does a declare
            // that returns findings.
            scTBSM.Panel2Collapsed = true;
            // The splitter is set while the bottom panel is collapsed, giving two thirds of the
            // height to the grid when it is opened.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            // Only the designer's columns appear in the two result grids. dgvBXX's text columns
            // are filled in dgvBXX_DataBindingComplete after tsbDeclare_Click binds its list.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            //此版没有反馈功能暂时隐藏
            this.tsbFeedback.Visible = false;
        }

        /// <summary>
        /// 窗体启动完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_GZS_CLGZSNSSBB_Shown(object sender, EventArgs e)
        {
            // The file list must exist before LoadSpreadSheetEx builds the sheets from it, and
            // sheets must exist before the first active-sheet change loads data.
            LoadOD_XMLFileInfo();

            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            // The handler returns at once unless bIsClickSheet is true, and it clears the flag
            // when it runs, so this set is needed for the first sheet to load.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            // The declare button is hidden after showing, which overrides whatever Load left
            // visible.
            tsbDeclare.Visible = false;
        }

        #endregion

        #region 工具栏

        /// <summary>
        /// 保存按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSave_Click(object sender, EventArgs e)
        {

            // 结束编辑
            fpSpread1.StopCellEditing();
            // All checks must pass before anything is written, and the edit flag is cleared only
            // after the save and its message. An exception skips the clearing, so the sheet stays
            // marked as edited. A failed check returns early and also skips the operation log at
            // the end.
            try
            {
                //数据报检
                if (!CheckDataBJ(fpSpread1.ActiveSheet)) return;

                //数据合法性
                if (!CheckData(fpSpread1.ActiveSheet)) return;

                //海关数据的合法性
                if (!CheckHGJKS()) return;

                //保存OD_GZS_CLGZSNSSBB
                if ((int)fpSpread1.ActiveSheet.Tag == 191) SaveOD_GZS_CLGZSNSSBB(fpSpread1.ActiveSheet);

                MessageEx.ShowOkMsg("保存成功！");

                //清除修改标志-ActiveSheet.Tag
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }

            //操作日志
            new PublicInfo().AddOprLog("车辆购置税-保存数据");
        }

        /// <summary>
        /// 全部保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// 重填按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // When FxIfCanEditMsg(24) returns false, the clear is abandoned before the question is
            // asked.
            if (!OD_SB_Declare.FxIfCanEditMsg(24)) return;

            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                // The pending edit is ended before FpSOperater.ClearData empties the active sheet,
                // so no cell is left in edit mode.
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }
        }

        /// <summary>
        /// 申报按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while any sheet still carries an edit flag, so every change
            // must be saved first.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            // The current file list is passed to OD_SB_ExtractCheck before the modal declare
            // dialog opens. The lists read after ShowDialog returns come from that dialog.
            OD_SB_ExtractCheck.getXMLlist(pubXMLFileLst);

            // The dialog is set to the 车辆购置税 category and shown modally, so the code below runs
            // only after it closes.
            frmOD_SB_Declare frmOD_SB_Declare = new frmOD_SB_Declare() { EnumOD_SB_SZ = EnumOD_SB_SZLB.车辆购置税 };
            frmOD_SB_Declare.ShowDialog();

            //判读是否需要显示填补
            List<OD_SB_SBReport> lstBXX = frmOD_SB_Declare.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();

            // Required reports that are not saved go to the BXX tab. When audit results also
            // exist, their tab is selected afterwards, so it is the one shown when both apply.
            if (lstBXX.Count > 0)
            {
                dgvBXX.DataSource = lstBXX;
                tcInfo.SelectedTab = tpBXX;
            }
            //判读是否需要显示审核结果
            if (frmOD_SB_Declare.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frmOD_SB_Declare.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }

            if ((lstBXX.Count > 0 || frmOD_SB_Declare.LstResult.Count > 0))
            {
                // The bottom panel is opened and the panel button checked together, keeping the
                // same pairing tsbTBSM_Click uses.
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }

            //申报后，锁定申报表
            FpSOperater.DeclareLocked(fpSpread1, EnumOD_SB_SZLB.车辆购置税.ToString(), OD_SB_Date.MonthString);
        }

        /// <summary>
        /// 反馈按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmOD_SB_Result().ShowDialog();
        }

        /// <summary>
        /// 打印按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// 选择报表按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<OD_XMLFileInfoEx> sendList = new List<OD_XMLFileInfoEx>();
            frmOD_BB_SelEx frmOD_BB_SelEx = new frmOD_BB_SelEx(OD_SB_Date.MonthString);

            //判断当前税种是否有新增表
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // A new list is assigned before LoadOD_XMLFileInfo so that its Clear empties the new
            // list. The old list survives in oldPubFileLst for the cancel branch.
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();

            // The dialog receives the freshly built list and hands the selection back through the
            // same property.
            frmOD_BB_SelEx.pubXMLFileInfoLst = pubXMLFileLst;
            frmOD_BB_SelEx.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.财务报表_保险类;

            //选择的报表 
            if (frmOD_BB_SelEx.ShowDialog() == DialogResult.OK)
            {
                IList<OD_XMLFileInfoEx> tempList = frmOD_BB_SelEx.pubXMLFileInfoLst;

                for (int i = 0; i < tempList.Count; i++)
                {
                    if (!tempList[i].IsVisible) continue;

                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == tempList[i].OD_BB_BXX.BJC && !pubXMLFileLst[j].IsVisible)
                        {
                            sendList.Add(tempList[i]);
                            break;
                        }
                    }
                }

                // The dialog's list replaces the form's list, so sheets are rebuilt from the
                // user's selection.
                pubXMLFileLst = tempList;

                //重绘SheetView
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);

                bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                // On cancel the old list, with its load and edit flags, is put back, so it again
                // matches the sheets already in the grid.
                pubXMLFileLst = oldPubFileLst;
            }
        }

        #endregion

        #endregion

        #region ***** FpSpread事件 *****

        #region 右下角按钮
        /// <summary>
        /// 清除数据
        /// </summary>
        private void ClearData()
        {
            // Only cells whose Tag text is "1" are emptied; labels and any cell without that tag
            // keep their text.
            SheetView sv = fpSpread1.ActiveSheet;
            for (int i = 0; i < sv.RowCount; i++)
            {
                for (int j = 0; j < sv.ColumnCount; j++)
                {
                    if (sv.Cells[i, j].Tag != null)
                    {
                        if (sv.Cells[i, j].Tag.ToString() == "1")
                        {
                            sv.Cells[i, j].Text = "";
                        }
                    }
                }
            }

            // The active cell is moved one down and right and then back, leaving it where it was.
            sv.SetActiveCell(sv.ActiveCell.Row.Index + 1, sv.ActiveCell.Column.Index + 1);
            sv.SetActiveCell(sv.ActiveCell.Row.Index - 1, sv.ActiveCell.Column.Index - 1);
        }

        #endregion

        /// <summary>
        /// 表格对话事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Enter is turned into Tab so that pressing Enter moves to the next cell.
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// 当前表切换事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Sheet changes made without bIsClickSheet set, such as by code that only assigns
            // ActiveSheet, are ignored here.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }

            //设置显示格式
            bIsClickSheet = false;
            // The flag is cleared before any other work, so a sheet change raised while the sheet
            // is being set up does not run this handler again.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);

            //提取
            if ((int)fpSpread1.ActiveSheet.Tag == 8003 || (int)fpSpread1.ActiveSheet.Tag == 8004)
            {
                tsbExtract.Visible = true;
            }
            else
            {
                tsbExtract.Visible = false;
            }

            //增加行及删除行
            if ((int)fpSpread1.ActiveSheet.Tag == 8003 || (int)fpSpread1.ActiveSheet.Tag == 8002
                || (int)fpSpread1.ActiveSheet.Tag == 8004 
                || (int)fpSpread1.ActiveSheet.Tag == 8013 || (int)fpSpread1.ActiveSheet.Tag == 8018 || (int)fpSpread1.ActiveSheet.Tag == 8019 || (int)fpSpread1.ActiveSheet.Tag == 8021)
            {
                // Add and delete buttons appear for 8002, 8003, 8004, 8013, 8018, 8019 and 8021,
                // the tables tsbAddLine_Click handles.
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            else
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }

            //导出(191车辆购置税)
            if ((int)fpSpread1.ActiveSheet.Tag == 191)
            {
                // Export is offered only on table 191.
                tsbExport.Visible = true;
            }
            else
            {
                tsbExport.Visible = false;
            }


            if ((int)fpSpread1.ActiveSheet.Tag == 8010)
            {
                // Import and download appear only on table 8010, the one table ExcelDownload
                // accepts.
                tsbExcelImport.Visible = true;
                tsbExcelDownload.Visible = true;
            }
            else
            {
                tsbExcelImport.Visible = false;
                tsbExcelDownload.Visible = false;
            }
            //载入数据
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            //载入填表说明
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            string strSSQ = OD_SB_Date.MonthString;    //格式：ssq=2010-05

            //判断此月是否申报，申报过则设定SheetView为只读
            FpSOperater.DeclareLocked(fpSpread1, EnumOD_SB_SZLB.车辆购置税.ToString(), OD_SB_Date.MonthString);

            // Formula checking is forced on every time a sheet becomes active, overriding the
            // state restored from the saved header during loading.
            tsbFormula.Checked = true;

            // Automatic calculation is switched on so sheet formulas recompute as cells change.
            fpSpread1.ActiveSheet.AutoCalculation = true;
        }

        /// <summary>
        /// 当前表切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Only sets the flag; the following ActiveSheetChanged does the work. Save_SB_All and
            // tsbExport_Click call this with nulls to get the same effect when they switch sheets
            // from code.
            bIsClickSheet = true;
        }

        /// <summary>
        /// 是否正在编辑
        /// </summary>
        /// <returns></returns>
        public Boolean IsEditing()
        {
            // Public so code holding the form can ask about unsaved edits. It reads the same flags
            // that make tsbDeclare_Click refuse to declare.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// Sheet内容改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            //打开编辑标志
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// 进入编辑模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 单元格点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;
            // On table 191, a click on [6,2] opens a modal code picker, which is given the grid
            // and the clicked position and has hydmCD set to "4". Other cells and tables do
            // nothing here.
            if ((int)fpSpread1.ActiveSheet.Tag == 191)
            {
                int rowCount = sv.RowCount;
                //行业代码
                if (e.Row == 6 && e.Column == 2)
                {
                    new frmOD_BB_DM_HYDM(fpSpread1, e.Row, e.Column) { hydmCD = "4", Owner = this }.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;
        }

        /// <summary>
        /// 开始编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_EditModeStarting(object sender, EditModeStartingEventArgs e)
        {
        }

        #region 工具栏
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            //载入全部报表
            frmProgress fp = new frmProgress() { ProValue = 0, Text = "正在保存报表..." };

            try
            {
                // Every sheet is visited, as in the first pass of Save_SB_All, so sheets never
                // opened are loaded before ExportToExcel runs. The progress text indexes
                // pubXMLFileLst by sheet position in the same way.
                fp.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    fp.ProValue = (i * 100) / fpSpread1.Sheets.Count;
                    fp.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null,null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                fp.Close();
            }
            catch (Exception ex)
            {
                fp.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                // Export runs only when the visiting loop ends without an uncaught error; errors
                // while visiting a single sheet are logged and do not stop it.
                return;
            }

            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        /// <summary>
        /// 填表说明
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button's check state and the bottom panel's collapsed state are toggled
            // together, so checked means the panel is open.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// 提取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            string strSSQ = OD_SB_Date.MonthString;    //格式：ssq=2010-05

            SheetView sv = fpSpread1.ActiveSheet;


        }

        /// <summary>
        /// 公式校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // 结束编辑
            fpSpread1.StopCellEditing();

            // Flipping Checked raises CheckedChanged when the value changes, which stores the flag
            // and applies it to the formulas. The edit flag is then set, so the change has to be
            // saved.
            tsbFormula.Checked = !tsbFormula.Checked;

            //打开编辑标志
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// 公式校验修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            //保存公式校验标志
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);

            //设置公式校验状态
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);

            //改变公式校验按钮颜色
            if (tsbFormula.Checked)
            {
                // Red marks formula checking as on, black as off.
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 模板导入
        /// </summary>
        private void ExcelImport()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel 文件(*.xls)|*.xls";

            // Cell positions are fixed per table number: rows are read from the first worksheet at
            // the same or an offset index, and cells showing "--" are skipped so their fixed text
            // is kept. A missing row or cell throws and is handled by tsbExcelImport_Click. The
            // file stream is not closed here.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                FileStream file = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read);

                HSSFWorkbook workbook = new HSSFWorkbook(file);

                // Only the first worksheet of the workbook is read.
                HSSFSheet sheet = (HSSFSheet)workbook.GetSheetAt(0);
                //利润表
                if ((int)fpSpread1.ActiveSheet.Tag == 941)
                {
                    // Table 941: worksheet rows 5 to 40 fill grid columns 2 and 3 on the same row
                    // numbers.
                    for (int i = 5; i <= 40; i++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow r;
                        r = (HSSFRow)sheet.GetRow(i);

                        fpSpread1.ActiveSheet.Cells[i, 2].Text = HSSFOp.GetCellString((HSSFCell)r.Cells[2]);
                        fpSpread1.ActiveSheet.Cells[i, 3].Text = HSSFOp.GetCellString((HSSFCell)r.Cells[3]);
                    }

                    //操作日志
                    new PublicInfo().AddOprLog("财务报表-保险类-利润表-导入数据");
                }

                //变动表
                if ((int)fpSpread1.ActiveSheet.Tag == 942)
                {
                    // Table 942: grid rows 7 to 40, columns 2 to 19, with no "--" exception, so
                    // every one of those cells takes the worksheet value.
                    for (int i = 7; i <= 40; i++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow r;
                        // For table 942 the Excel rows are one below the grid rows: grid row 7
                        // reads worksheet row 8.
                        r = (HSSFRow)sheet.GetRow(i + 1);

                        for (int j = 2; j <= 19; j++)
                        {
                            fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString((HSSFCell)r.Cells[j]);
                        }
                    }

                    //操作日志
                    new PublicInfo().AddOprLog("财务报表-保险类-变动表-导入数据");
                }

                //现金流量表
                if ((int)fpSpread1.ActiveSheet.Tag == 943)
                {
                    // Table 943: rows 5 to 45, columns 2 and 3 on the same row numbers, except
                    // cells showing "--".
                    for (int i = 5; i <= 45; i++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow r;
                        r = (HSSFRow)sheet.GetRow(i);

                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString((HSSFCell)r.Cells[j]);
                            }
                        }
                    }

                    //操作日志
                    new PublicInfo().AddOprLog("财务报表-保险类-现金流量表-导入数据");
                }

                //资产负债表
                if ((int)fpSpread1.ActiveSheet.Tag == 944)
                {
                    // Table 944: rows 6 to 47, columns 2, 3, 6 and 7, except cells showing "--".
                    for (int i = 6; i <= 47; i++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow r;
                        r = (HSSFRow)sheet.GetRow(i);

                        for (int j = 2; j <= 3; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString((HSSFCell)r.Cells[j]);
                            }
                        }

                        for (int j = 6; j <= 7; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString((HSSFCell)r.Cells[j]);
                            }
                        }
                    }

                    //操作日志
                    new PublicInfo().AddOprLog("财务报表-保险类-资产负债表-导入数据");
                }

                //融通资金表
                if ((int)fpSpread1.ActiveSheet.Tag == 8010)
                {
                    int G107000rowStartLJ = GetG107000StartLJ();
                    SheetView sv = fpSpread1.ActiveSheet;

                    // Only the block above the button row is imported, columns 2 to 8. Example:
                    // with the button row at 10, grid rows 4 to 9 read worksheet rows 7 to 12. The
                    // block below the button row is not read.
                    for (int i = 4; i <= G107000rowStartLJ - 1; i++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow r;
                        // For table 8010 the Excel rows are three below the grid rows, and button
                        // cells are left as they are.
                        r = (HSSFRow)sheet.GetRow(i + 3);

                        for (int j = 2; j <= 8; j++)
                        {
                            if (fpSpread1.ActiveSheet.Cells[i, j].Text != "--" && fpSpread1.ActiveSheet.Cells[i, j].CellType.GetType().Name != "ButtonCellType")
                            {
                                fpSpread1.ActiveSheet.Cells[i, j].Text = HSSFOp.GetCellString((HSSFCell)r.Cells[j]);
                            }
                        }
                    }

                    //操作日志
                    new PublicInfo().AddOprLog("关联往来-G107000-融通资金表-导入数据");
                }
            }
        }

        /// <summary>
        /// 恢复原来的界面行数，并且把原界面数据清除
        /// </summary>
        private void ResetSpread()
        {
            // Clears every cell tagged "1" on the active sheet, including values typed before the
            // import, then repaints.
            ClearData();
            fpSpread1.Refresh();
        }

        /// <summary>
        /// 删除行
        /// </summary>
        private void DelLine()
        {
            int G107000rowStartLJ = GetG107000StartLJ();
            //结束编辑
            fpSpread1.StopCellEditing();

            SheetView sv = fpSpread1.ActiveSheet;

            if (sv.RowCount > 8 && sv.ActiveCell.Row.Index < sv.RowCount - 1)
            {
                sv.RemoveRows(5, G107000rowStartLJ - 5);
                sv.RemoveRows(G107000rowStartLJ + 1, sv.RowCount - G107000rowStartLJ - 3);
            }
            SetHcG107000();
            fpSpread1.StopCellEditing();
        }



        /// <summary>
        /// 模板下载
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel 文件(*.xls)|*.xls";

            // This initial byte array is replaced for table 8010; for any other table an exception
            // is thrown before it can be written.
            byte[] b = System.Text.Encoding.Default.GetBytes("关联业务往来报告表-G107000-融通资金表-下载模板");

            //8010 G107000 融通资金表
            if ((int)fpSpread1.ActiveSheet.Tag == 8010)
            {
                sfd.FileName = sfd.Title = "关联业务往来报告表-G107000-融通资金表";
                // The download is an embedded resource written byte for byte.
                b = global::Pelbevio.eTax.OnlineDeclare.Forms.Properties.Resources.GL_G107000;
            }
            else
            {
                // The message of this exception is shown by tsbExcelDownload_Click.
                throw new Exception("表代号错误");
            }

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create replaces any existing file at the chosen path.
                FileStream file = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write);
                file.Write(b, 0, b.Length);
                file.Close();
            }
        }

        /// <summary>
        /// 模板导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            //增加异常处理
            try
            {
                ExcelImport();
            }
            catch (Exception)
            {
                // Any exception from opening, parsing or reading rows lands here. After the
                // message, ResetSpread empties the input cells, so a partly imported sheet is
                // cleared rather than left mixed.
                MessageEx.ShowErrorMsg("导入Excel发生错误，请重新确认excel表中的数据格式或确认excel表没有被其他软件占用！");
                ResetSpread();
            }
        }

        /// <summary>
        /// Excel模板下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception ex)
            {
                // The exception text is appended, so the table-number error from ExcelDownload is
                // shown to the user.
                MessageEx.ShowErrorMsg("下载Excel模板发生错误！" + "\r\n" + ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// 计算总计的函数方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;

            //表名：840	期初余额变动信息表（融通并购登记资料表-期初余额变动信息表）
            if ((int)fpSpread1.ActiveSheet.Tag == 840)
            {
                //2.其中：录入以下变动字母
                for (int i = 0; i < sv.RowCount - 5; i++)
                {
                    // The letter check on column 5 rejects any character outside A-H, including
                    // lower case and spaces, and clears the cell.
                    if (e.Column == 5 && e.Row >= 4 && e.Row <= sv.RowCount - 2)
                    {
                        // Any mix of the letters A to H is accepted, in any order. Example: "ACD"
                        // passes, while "AI" or "a" empties the cell and warns. Only rows 4 to
                        // RowCount-2 of column 5 are checked.
                        String[] strng = { "A", "B", "C", "E", "D", "F", "G", "H" };
                        char[] type = sv.Cells[e.Row, e.Column].Text.ToArray();
                        //只允许输入A，B，C，E，D，F，G，H
                        foreach (var ti in type)
                        {
                            if (strng.Contains(ti.ToString()) == false)
                            {
                                sv.Cells[e.Row, e.Column].Text = String.Empty;
                                MessageEx.ShowWarnMsg("请输入A到H的字母或组合！");
                                return;
                            }
                        }
                    }
                    //1.纳税人识别号
                    if (e.Column == 1)
                    {
                        string NSRstr = sv.Cells[i + 4, 1].Text;
                        int lenstr = NSRstr.Length;
                        // Accepted lengths are 15, 18 or 20, made of digits and capital letters
                        // only; an empty cell has length 0 and triggers the message.
                        if (lenstr == 15 || lenstr == 18 || lenstr == 20)
                        {
                            if (IsAsc(NSRstr) == true)
                            {
                                return;
                            }
                        }
                        MessageEx.ShowInfoMsg("纳税人识别号长度为15、18或20，且只需要输入数字和大写字母，请重新录入。");
                        // After the message, the cell editor is started again so the user can
                        // correct the value.
                        fpSpread1.StartCellEditing(null, false);
                        return;
                    }
                }
            }

            //表名：8002 G000000  企业基本情况表
            if ((int)fpSpread1.ActiveSheet.Tag == 8002)
            {
                //设置下拉框
                if ((e.Row == 4 || e.Row == 5) && e.Column == 6)
                {
                    // Both rows' column-8 drop-downs are rebuilt from their column-6 text whenever
                    // either row's column 6 changes.
                    SetSFDJSCode(sv, 4, 8);
                    SetSFDJSCode(sv, 5, 8);
                }
            }

            //表名：8010	G107000	融通资金表（境内关联融入资金）
            if ((int)fpSpread1.ActiveSheet.Tag == 8010)
            {
                // Totals are recomputed only while formula checking is on; with it off, the total
                // cells keep whatever they hold.
                if (tsbFormula.Checked)
                {
                    var G107000rowStartLJ = GetG107000StartLJ();
                    var Lastrow = sv.RowCount - 1;

                    // Table 8010 has two blocks: input rows from 4 up to the button row, whose
                    // totals go in the button row, and rows after it up to the last row, whose
                    // totals go in the last row. Only edits in column 6 or later recompute.
                    if (e != null && e.Row >= 4 && e.Row <= (G107000rowStartLJ - 1) && e.Column >= 6)
                    {
                        decimal sum1 = 0;
                        decimal sum2 = 0;
                        // Example: with the button row at 10, rows 4 to 9 of columns 6 and 7 are
                        // summed into row 10.
                        for (int j = 1; j <= (G107000rowStartLJ - 4); j++)
                        {
                            sum1 = sum1 + OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 3, 6].Text);
                            sum2 = sum2 + OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + 3, 7].Text);
                        }
                        sv.Cells[G107000rowStartLJ, 6].Text = sum1.ToString();
                        sv.Cells[G107000rowStartLJ, 7].Text = sum2.ToString();
                    }
                    if (e != null && e.Row >= (G107000rowStartLJ + 1) && e.Row <= (Lastrow - 1) && e.Column >= 6)
                    {
                        decimal sum1 = 0;
                        decimal sum2 = 0;
                        // Example: with the button row at 10 and the last row at 15, rows 11 to 14
                        // are summed into row 15.
                        for (int j = 1; j <= (Lastrow - G107000rowStartLJ - 1); j++)
                        {
                            sum1 = sum1 + OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + G107000rowStartLJ, 6].Text);
                            sum2 = sum2 + OD_DataConvert.GetDecimalFromCellText(sv.Cells[j + G107000rowStartLJ, 7].Text);
                        }
                        sv.Cells[Lastrow, 6].Text = sum1.ToString();
                        sv.Cells[Lastrow, 7].Text = sum2.ToString();
                    }
                }
            }

            //8013		关联往来报告表（特殊事项•成本分摊协议）
            if ((int)fpSpread1.ActiveSheet.Tag == 8013)
            {
                var G110000rowStartLJ = GetG110000rowStartLJ();
                var G110000_300rowStartLJ = GetG110000_300rowStartLJ();
                if (tsbFormula.Checked)
                {
                    

                    // For table 8013 the sums cover the rows from four below the "200" heading up
                    // to two above the "300" heading, and the total is written in the row just
                    // above the "300" heading. Example: headings at rows 6 and 14 give sums over
                    // rows 10 to 12 and totals in row 13.
                    if (e.Row >= (G110000rowStartLJ + 4) && e.Row < G110000_300rowStartLJ  && e.Column >= 8)
                    {
                        decimal sum1 = 0;
                        decimal sum2 = 0;
                        decimal sum3 = 0;
                        for (int i = G110000rowStartLJ + 4; i < (G110000_300rowStartLJ - 1); i++)
                        {
                            sum1 = sum1 + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 9].Text);
                            sum2 = sum2 + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text);
                            sum3 = sum3 + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 15].Text);
                        }
                        sv.Cells[(G110000_300rowStartLJ - 1), 9].Text = sum1.ToString();
                        sv.Cells[(G110000_300rowStartLJ - 1), 12].Text = sum2.ToString();
                        sv.Cells[(G110000_300rowStartLJ - 1), 15].Text = sum3.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 社會信用代碼字典
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="inRow"></param>
        /// <param name="inCol"></param>
        /// <param name="inType">判断是何种sheet页，用于判断获取省市列表</param>
        private void SetSFDJSCode(SheetView sv, int inRow, int inCol, string inType)
        {
            // 取得下拉框数据
            string strFileName = Path.Combine(Application.StartupPath, @"OnlineDeclare\XMLDB\XML_OD_BB_DM_SFDJS.xml");

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(strFileName);

            List<String> itemData = new List<String>();

            //此行取到的添加字段是 xx市xx县，为截取成xx市取到省字段
            string City = sv.Cells[inRow, inCol - 2].Text.Trim().Substring(7);

            foreach (XmlNode xmlNode in doc.ChildNodes[1].ChildNodes)
            {
                //获取到了市、县名称
                if (xmlNode.Attributes["SSXZQMC"].Value.Trim().Contains(City))
                {
                    if (xmlNode.Attributes["DJSSFMC"].Value.Trim() == inType.Trim())
                    {
                        itemData.Add(xmlNode.Attributes["XZQHSZ_DM"].Value.Trim() + " " + xmlNode.Attributes["SSXZQMC"].Value.Trim() + xmlNode.Attributes["XZQHMC"].Value.Trim());
                    }
                }
            }
            if (itemData != null)
            {
                ComboBoxCellType ct = new ComboBoxCellType();

                ct.ItemData = itemData.ToArray();   //返回值
                ct.Items = itemData.ToArray();   //显示值

                ct.Editable = false;

                sv.Cells[inRow, inCol].CellType = ct;
            }
        }

        /// <summary>
        /// 设置市级下拉框
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="inRow"></param>
        /// <param name="inCol"></param>
        private void SetSFDJSCode(SheetView sv, int inRow, int inCol)
        {
            // 取得下拉框数据
            string strFileName = Path.Combine(Application.StartupPath, @"OnlineDeclare\XMLDB\XML_OD_BB_DM_SFDJS.xml");

            XmlDocument doc = new XmlDocument();
            // The XML file is read on each call, so one change handled by fpSpread1_Change reads
            // it twice, once per row.
            doc.XmlResolver = null;

            doc.Load(strFileName);

            List<String> itemData = new List<String>();

            // The source text sits two columns left of the target. When it is empty nothing is
            // added, and the target still gets an empty, non-editable drop-down.
            string CitytAndCounty = sv.Cells[inRow, inCol - 2].Text.Trim();
            string[] CTAC = null;
            if (!string.IsNullOrEmpty(CitytAndCounty))
            {

                // The text is expected as a code, a space and a name: for "110000 北京市", CTAC[1] is
                // "北京市", and Substring(7) below gives the same name. Text without a space, or
                // shorter than seven characters, throws.
                CTAC = CitytAndCounty.Split(new char[] { ' ' });

                //此行取到的添加字段是 xx市xx县，为截取成xx市取到省字段
                string City = sv.Cells[inRow, inCol - 2].Text.Trim().Substring(7);


                foreach (XmlNode xmlNode in doc.ChildNodes[1].ChildNodes)
                {
                    //直辖市
                    if (CTAC[1] == "北京市") { itemData.Add("110000 北京市"); break; }
                    if (CTAC[1] == "天津市") { itemData.Add("120000 天津市"); break; }
                    if (CTAC[1] == "上海市") { itemData.Add("310000 上海市"); break; }
                    if (CTAC[1] == "重庆市") { itemData.Add("500000 重庆市"); break; }

                    //获取到了市、县名称
                    if (xmlNode.Attributes["SSXZQMC"].Value.Trim().Contains(City))
                    {
                        // Entries whose name contains "区" or "县" are left out, so only city-level
                        // entries remain.
                        if (!xmlNode.Attributes["XZQHMC"].Value.Trim().Contains("区") && !xmlNode.Attributes["XZQHMC"].Value.Trim().Contains("县"))
                            itemData.Add(xmlNode.Attributes["XZQHSZ_DM"].Value.Trim() + " " + xmlNode.Attributes["SSXZQMC"].Value.Trim() + xmlNode.Attributes["XZQHMC"].Value.Trim());
                    }
                }
            }
            // itemData is created above, so this block always runs and replaces the cell type,
            // even with no items.
            if (itemData != null)
            {
                ComboBoxCellType ct = new ComboBoxCellType();

                // The stored value and the shown text are the same "code name" string.
                ct.ItemData = itemData.ToArray();   //返回值
                ct.Items = itemData.ToArray();   //显示值

                ct.Editable = false;

                sv.Cells[inRow, inCol].CellType = ct;
            }
        }

        /// <summary>
        /// Returns true when every character is 0-9 or A-Z; an empty string also returns true.
        /// </summary>
        private bool IsAsc(string str)
        {
            int strLen = str.Length;
            //计算字符串的长度
            int OldLen = 0;
            for (int i = 0; i < strLen; i++)
            {
                // && binds before ||, so a character passes when it is a digit or an upper-case
                // letter; lower-case letters and spaces fail.
                if (Strings.Asc(str[i]) >= 48 && Strings.Asc(str[i]) <= 57 || Strings.Asc(str[i]) >= 65 && Strings.Asc(str[i]) <= 90)
                {
                    OldLen++;
                }
                // 48是"0"，57是"9"
                // 65是"A",90是"Z" 
            }
            if (OldLen == strLen) return true; else return false;
        }
        private bool IsNum(string str)
        {
            int strLen = str.Length;
            //计算字符串的长度
            int OldLen = 0;
            for (int i = 0; i < strLen; i++)
            {
                if (Strings.Asc(str[i]) >= 48 && Strings.Asc(str[i]) <= 57)
                {
                    OldLen++;
                }
                // 48是"0"，57是"9"              
            }
            if (OldLen == strLen) return true; else return false;
        }

        #endregion

        #region 栏次及绘制后置

        /// <summary>
        /// 自动绘制栏次
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                // Rows are bound to the OD_SB_SBReport items that tsbDeclare_Click assigns. The
                // name column shows BJC followed by BSM in brackets.
                var v = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", v.OD_BB_BXX.BJC, v.OD_BB_BXX.BSM);
                if (v.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }

                if (v.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                        // Unsaved reports get a red cross; saved ones get a tick in the default
                        // colour.
                        dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                        dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// 全屏显示/关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// 快捷键：按Esc退出全屏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_GZS_CLGZSNSSBB_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape calls the same toggle as the full-screen button.
                tsbFullScreen_Click(null, null);
            }
        }

        /// <summary>
        /// 设置申报状态
        /// </summary>
        public void UpdateSBState()
        {
            // Public so the owner can reapply the declare lock; it locks by the 财务报表_保险类 category
            // and the current month.
            FpSOperater.DeclareLocked(fpSpread1, EnumOD_SB_SZLB.财务报表_保险类.ToString(), OD_SB_Date.MonthString);
        }

        /// <summary>
        /// 增加行按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {

            //判断
            fpSpread1.StopCellEditing();

            // Without an active sheet there is nothing to extend; otherwise the Tag selects at
            // most one of the handlers below.
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            #region 增加行
            //表名：8002 G000000  企业基本情况表 
            if ((int)fpSpread1.ActiveSheet.Tag == 8002)
                AddLineG000000();

            //表名：8003 G100000 成本分摊协议情况
            if ((int)fpSpread1.ActiveSheet.Tag == 8003)
                AddLineG100000();

            //表名：8004 G101000 独立交易原则及支持性文档清单
            if ((int)fpSpread1.ActiveSheet.Tag == 8004)
                AddLineG101000();

            //表名：8013		关联往来报告表（特殊事项•成本分摊协议） G110000
            if ((int)fpSpread1.ActiveSheet.Tag == 8013)
                AddLineG110000();

            //表名：8021	G112000QD	关联交易申报附表清单
            if ((int)fpSpread1.ActiveSheet.Tag == 8021)
                AddLineG112000QD();

            //表名：8018 	G114010	本地文档准备信息表
            if ((int)fpSpread1.ActiveSheet.Tag == 8018)
                AddLineG114010();

            //表名：8019		G114020	同期资料准备情况表
            if ((int)fpSpread1.ActiveSheet.Tag == 8019)
                AddLineG114020();
            #endregion
            fpSpread1_EditModeOn(null, null);
        }

        /// <summary>
        /// 删除行按钮事件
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

            SheetView sv = fpSpread1.ActiveSheet;

            //表名：840	期初余额变动信息表
            if ((int)sv.Tag == 840)
            {
                fpSpread1.StopCellEditing();
                // Table 840 removes the selected row, but only when more than six rows exist and
                // the row lies between row 4 and the row above the last.
                if (sv.RowCount > 6 && sv.ActiveCell.Row.Index < sv.RowCount - 1 && sv.ActiveCell.Row.Index > 3)
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
            }

            //表名：8002 G000000  企业基本情况表
            if ((int)sv.Tag == 8002)
            {
                int G000000_200rowStartLJ = GetG000000_200rowStartLJ();
                int G000000_300rowStartLJ = GetG000000_300rowStartLJ();
                int G000000_400rowStartLJ = GetG000000_400rowStartLJ();
                // A department row is removed only while the block keeps more than five rows
                // between the headings, and it is always the last row before the "300" heading,
                // not the selected one.
                if (G000000_300rowStartLJ - G000000_200rowStartLJ > 5)
                {
                    if (sv.ActiveRowIndex > (G000000_200rowStartLJ + 1) && sv.ActiveRowIndex < G000000_300rowStartLJ)
                    {
                        sv.RemoveRows(G000000_300rowStartLJ - 1, 1);
                    }
                }
                fpSpread1.StopCellEditing();
            }

            //表名：8004 G101000 独立交易原则及支持性文档清单
            if ((int)sv.Tag == 8004)
            {
                // Table 8004 removes the last row while more than five rows exist; the selected
                // row does not matter.
                if (sv.RowCount > 5) sv.RemoveRows(sv.RowCount - 1, 1); else MessageEx.ShowInfoMsg("最后一行不能删除！");
                fpSpread1.StopCellEditing();
            }

            //表名：8003 G100000 成本分摊协议情况
            if ((int)sv.Tag == 8003)
            {
                // Table 8003 removes the row above the last one while more than 27 rows exist.
                if (sv.RowCount > 27) sv.RemoveRows(sv.RowCount - 2, 1); else MessageEx.ShowInfoMsg("最后一行不能删除！");
                fpSpread1.StopCellEditing();
            }

            //表名：8013		关联往来报告表（特殊事项•成本分摊协议） G110000
            if ((int)sv.Tag == 8013)
            {
                int G110000rowStartLJ = GetG110000rowStartLJ();
                int G110000_300rowStartLJ = GetG110000_300rowStartLJ();
                // For table 8013, removal needs more than 14 rows and the active row inside the
                // block; the row removed is always the last one before a heading.
                if (sv.RowCount > 14 && G110000rowStartLJ > 6 && sv.ActiveRowIndex >= 5 && sv.ActiveRowIndex < G110000rowStartLJ)
                {
                    // Example: with the heading at 8, row 7 is removed, leaving rows 5 and 6.
                    if (G110000rowStartLJ - 5 > 1)
                    {
                        sv.RemoveRows(G110000rowStartLJ - 1, 1);
                    }
                }
                if (G110000_300rowStartLJ > 13 && G110000_300rowStartLJ - G110000rowStartLJ > 7 && sv.ActiveRowIndex >= GetG110000rowStartLJ() + 3 && sv.ActiveRowIndex < GetG110000_300rowStartLJ())
                {
                    if (G110000_300rowStartLJ - G110000rowStartLJ - 3 > 2)
                    {
                        // The removed row is the one two above the "300" heading, so the total row
                        // just above the heading stays in place.
                        sv.RemoveRows(G110000_300rowStartLJ - 2, 1);
                    }
                }
                fpSpread1.StopCellEditing();
            }

            //表名：8021	G112000QD	关联交易申报附表清单
            if ((int)sv.Tag == 8021)
            {
                if (sv.RowCount > 5) sv.RemoveRows(sv.RowCount - 1, 1); else MessageEx.ShowInfoMsg("最后一行不能删除！");
                fpSpread1.StopCellEditing();
            }

            //表名：8018 	G114010	本地文档准备信息表
            if ((int)sv.Tag == 8018)
            {
                // Table 8018 removes the last row while more than eight rows exist.
                if (sv.RowCount > 8) sv.RemoveRows(sv.RowCount - 1, 1); else MessageEx.ShowInfoMsg("最后一行不能删除！");
                fpSpread1.StopCellEditing();
            }

            //表名：8019		G114020	同期资料准备情况表
            if ((int)sv.Tag == 8019)
            {
                // Table 8019 removes the row above the last one while more than nine rows exist.
                if (sv.RowCount > 9) sv.RemoveRows(sv.RowCount - 2, 1); else MessageEx.ShowInfoMsg("最后一行不能删除！");
                fpSpread1.StopCellEditing();
            }
        }
        #endregion

        #region 辅助函数

        /// <summary>
        /// 取较小值
        /// </summary>
        /// <param name="s1"></param>
        /// <param name="s2"></param>
        /// <returns></returns>
        private string MinData(decimal s1, decimal s2)
        {
            // When the values are equal, s2 is returned; both results are rounded to 2 decimals.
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
        /// 取较大值
        /// </summary>
        /// <param name="s1"></param>
        /// <param name="s2"></param>
        /// <returns></returns>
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
        /// 判断名称是否重复
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool SFCF(SheetView sv)
        {
            if ((int)sv.Tag == 8004)
            {
                List<string> lstMC = GetMCList(sv, 4, sv.RowCount, 1, 2);
                int count = lstMC.Count;
                if (lstMC != null && lstMC.Count > 1)
                {
                    for (int i = 0; i < lstMC.Count; i++)
                    {
                        for (int j = i + 1; j < lstMC.Count; j++)
                        {
                            if (lstMC[i] == lstMC[j])
                            {
                                count = lstMC.Count - 1;
                            }
                        }
                    }
                    if (count < lstMC.Count)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 取得区域内的名称列表
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="fromRow"></param>
        /// <param name="toRow"></param>
        /// <param name="fromColumn"></param>
        /// <param name="toColumn"></param>
        /// <returns></returns>
        private List<string> GetMCList(SheetView sheet, int fromRow, int toRow, int fromColumn, int toColumn)
        {
            List<string> lstMC = new List<string>();
            for (int i = fromRow; i < toRow; i++)
            {
                for (int j = fromColumn; j < toColumn; j++)
                {
                    if (sheet.Cells[i, j].Text != "" && sheet.Cells[i, j].Text != "--")
                    {
                        lstMC.Add(sheet.Cells[i, j].Text.Trim());
                    }
                }
            }
            return lstMC;
        }

        /// <summary>
        /// 比较开始时间与结束时间
        /// </summary>
        /// <param name="kssj">开始时间</param>
        /// <param name="jssj">结束时间</param>
        /// <returns>开始时间晚于结束时间时返回false</returns>
        private bool BijiaoTime(string kssj, string jssj)
        {
            try
            {
                if (!string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    DateTime dtKssj = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(kssj));
                    DateTime dtJssj = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(jssj));
                    return dtKssj <= dtJssj;
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("比较时间" + ex);
                return true;
            }
        }

        #endregion
    }
}
