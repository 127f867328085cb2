/*
 * Runs a Windows form where a taxpayer fills in, saves, files and corrects a set of tax sheets
 * held in one spreadsheet control, each sheet identified by the integer in its Tag (220, 221, 222,
 * 223, 224 and 2201). When the form is shown, LoadOD_XMLFileInfo builds pubXMLFileLst from the
 * sheet definitions of group 302 and the saved selections for the period. FpSOperater lays the
 * sheets out from that list, and the first active sheet is filled. After that, a sheet is filled
 * from the database only on its first activation after a tab click, guarded by bIsClickSheet and
 * each entry's IsLoadData flag. Saving reads cells back into a header record per sheet and period
 * and replaces that header's detail records as a set, while filing and correction go through
 * dialogs and a web service and end by locking the sheets for the period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using System.Collections;
using FarPoint.Win.Spread.CellType;
using System.Xml;
using System.Drawing;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 消费税小汽车模块主窗体
    /// </summary>
    public partial class frmOD_Xfs_Xqc : Form, IFormState, IOD_SB_DeclareState
    {
        #region 构造函数

        public frmOD_Xfs_Xqc()
        {
            InitializeComponent();
        }

        #endregion

        #region 获取季度年的信息

        /// <summary>
        /// Returns the period key used to look up headers and selections: OD_SB_Date.SeasonString
        /// when the 纳税期间 setting is "30", otherwise MonthString. Sheets 224 and 2201 and the
        /// correction code use this key, while the other loaders and savers repeat the same switch
        /// inline.
        /// </summary>
        private string GetSq()
        {
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
            {
                return OD_SB_Date.SeasonString;
            }
            else
            {
                return OD_SB_Date.MonthString;
            }
        }

        private string GetSqL()
        {
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
            {
                return OD_SB_Date.SeasonStringL;
            }
            else
            {
                return OD_SB_Date.MonthStringL;
            }
        }

        private string GetSqP()
        {
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
            {
                return OD_SB_Date.SeasonStringP;
            }
            else
            {
                return OD_SB_Date.MonthStringP;
            }
        }

        private string GetSqLast()
        {
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
            {
                return OD_SB_Date.SeasonStringLast;
            }
            else
            {
                return OD_SB_Date.MonthStringLast;
            }
        }

        /// <summary>
        /// Gives the period span text written into the title cell of sheet 224, choosing between
        /// the season and month forms with the same 纳税期间 test as GetSq.
        /// </summary>
        private string GetSpanString()
        {
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
            {
                return OD_SB_Date.SeasonSpanString;
            }
            else
            {
                return OD_SB_Date.MonthSpanString;
            }
        }

        #endregion

        #region 加载XML文件列表

        /// <summary>
        /// Shared list of sheet entries, one per sheet definition, each holding its load flags
        /// (IsLoadXML, IsLoadData), visibility, compulsory flag and the path to its XML layout.
        /// Loading, saving, the formula switch, edit tracking and the selection dialog all read it,
        /// and tsbSelect_Click replaces the reference outright. Every later call therefore works on
        /// whichever list was assigned last.
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();

        /// <summary>
        /// 加载XML文件列表
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // The list is emptied first so that a second call rebuilds it from the database
            // instead of appending duplicate entries.
            pubXMLFileLst.Clear();
            // Definitions of group 302 are sorted by OrderNo, and that order becomes the order of
            // the entries in pubXMLFileLst.
            List<OD_BB_BXX> odbblist = BLLInstance.CreateOD_BB_BXX().GetModelList(302);
            odbblist = odbblist.OrderBy(r => r.OrderNo).ToList();
            OD_XMLFileInfoEx _xmlFileInfo;
            for (int i = 0; i < odbblist.Count; i++)
            {
                // Each entry starts with IsLoadXML and IsLoadData false, and only definitions with
                // IsMust equal to 1 start both compulsory and visible. The layout path is the
                // definition's XmlPath combined with the OnlineDeclare\BBBY folder under the
                // application's start-up folder.
                _xmlFileInfo = new OD_XMLFileInfoEx
                {
                    OD_BB_BXX = odbblist[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", odbblist[i].XmlPath),
                    IsMust = odbblist[i].IsMust == 1 ? true : false,
                    IsVisible = odbblist[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(_xmlFileInfo);
            }

            // The setting is read once and used by both pairs of filters below. A value other than
            // "Y", "N", null or empty drops neither sheet 224 nor sheet 2201.
            string taxType = new OD_SB_Config().GetValue(EnumOD_SB_Config.驾校培训1550源头管控);
            if (taxType != null && !string.IsNullOrEmpty(taxType))
            {
                if (taxType == "Y")
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        // On the "Y" setting, sheet 224 is dropped from the list of selectable
                        // sheets. On "N", no value or an empty value, sheet 2201 is dropped
                        // instead.
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 224)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                        }
                    }
                }
            }
            if (taxType == null || taxType == "" || taxType == "N")
            {
                for (int i = 0; i < pubXMLFileLst.Count; i++)
                {
                    if (pubXMLFileLst[i].OD_BB_BXX.BDH == 2201)
                    {
                        pubXMLFileLst.Remove(pubXMLFileLst[i]);
                    }
                }
            }

            // The period key is worked out here in the same way GetSq does it. It selects which of
            // the taxpayer's saved sheet choices are read next.
            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }

            // These are the sheets this taxpayer picked earlier for the period, looked up by
            // taxpayer id, group 302 and period key. Only their sheet numbers are used, to switch
            // matching entries to visible.
            List<OD_BB_BXXSel> odbbbxxselList = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH
               , 302, sq);

            // Sheets the taxpayer already chose for this period are made visible, alongside the
            // ones that are compulsory.
            for (int i = 0; i < odbbbxxselList.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (odbbbxxselList[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
            if (taxType != null && !string.IsNullOrEmpty(taxType))
            {
                if (taxType == "Y")
                {
                    for (int i = 0; i < odbbbxxselList.Count; i++)
                    {
                        if (odbbbxxselList[i].BDH == 224)
                        {
                            odbbbxxselList.Remove(odbbbxxselList[i]);
                        }
                    }

                }

            }
            if (taxType == null || taxType == "" || taxType == "N")
            {
                for (int i = 0; i < odbbbxxselList.Count; i++)
                {
                    if (odbbbxxselList[i].BDH == 2201)
                    {
                        odbbbxxselList.Remove(odbbbxxselList[i]);
                    }
                }
            }

            // For QYDM 22, the list is then passed through OD_SB_Special.DealXMLOnlyDecember.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                // pubXMLFileLst is reassigned to the list the call returns, so everything after
                // this point works on that returned list rather than the one filled above.
                pubXMLFileLst = OD_SB_Special.DealXMLOnlyDecember(pubXMLFileLst);
            }
        }

        #endregion

        #region 加载参数化表数据

        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged. It is set by a tab click, by the Shown handler,
        /// and before each forced sheet switch in save-all and export. The handler clears it before
        /// loading, so one switch causes at most one load.
        /// </summary>
        private bool bIsClickSheet = false;

        /// <summary>
        /// Fills the sheet tagged inBDH with header text and stored data. The entry's XML layout
        /// must already be loaded, and the formula switch is reapplied on every visit. The loader
        /// for the sheet number runs only on the first visit. Sheet 2201, and any number not listed
        /// below, matches no loader.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            SheetView sheet = new SheetView();

            // The loop does not stop at the first match, so if two sheets carried the same Tag the
            // later one would be used. The (int) cast requires every sheet's Tag to hold a boxed
            // int, or it throws.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // The sheet is found by matching its Tag. If no sheet matches, the empty SheetView
                // created above is used.
                if (((int)fpSpread1.Sheets[i].Tag) == inBDH)
                {
                    sheet = fpSpread1.Sheets[i];
                }
            }

            // When no entry has this sheet number, no check fails and no IsLoadData flag is set,
            // so the loaders below run again on every visit.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // The sheet's XML layout must already be loaded, or an exception is thrown.
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            //加载公式控制是否有效
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // This runs before the IsLoadData test, so the formula state is applied even
                    // on the visits that return early without reloading data.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst,
                            tsbFormula, fpSpread1, inBDH); //加载公式控制是否有效

                    // IsLoadData makes sure each sheet is filled from the database only once.
                    // Later visits keep what the user has typed.
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }

                    // The flag is set before any loader runs. If a loader throws, the sheet still
                    // counts as loaded and is not filled again on a later visit.
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            // The sheet numbers are tested in separate ifs, and a number matches at most one of
            // them. Each loader receives the SheetView found above.
            if (inBDH == 220)
            {
                // Inside this loader, LoadSQSJ works on fpSpread1.ActiveSheet rather than on the
                // sheet passed in, so the carried figures only land when sheet 220 is the active
                // sheet.
                Load_XQC_NSZB(sheet);
            }
            if (inBDH == 221)
            {
                Load_XQC_DSDJ(sheet);
            }
            if (inBDH == 222)
            {
                Load_XQC_SCJY(sheet);
            }
            if (inBDH == 223)
            {
                Load_XF_Jmmxb(sheet);
            }
            if (inBDH == 224)
            {
                LoadOD_XF_Com_Fjsfb_XQC(sheet);
            }

            // This reapplies the rate formulas of sheet 221 from the freshly loaded values.
            fpSpread1_EditModeOn(null, null);  

        }

        /// <summary>
        ///小汽车纳税申报表
        /// </summary>
        private void Load_XQC_NSZB(SheetView sv)
        {
            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }
            // Columns 3 and 4 of rows 6–13 start locked and grey. Only the rows whose levy item
            // code appears in the registered list are opened for input.
            for (int i = 6; i < 14; i++)
            {
                sv.Cells[i, 3].Locked = true;
                sv.Cells[i, 3].BackColor = Color.FromArgb(238, 238, 238);
                sv.Cells[i, 4].Locked = true;
                sv.Cells[i, 4].BackColor = Color.FromArgb(238, 238, 238);
            }
            // GetZspmByZsxm returns the registered item codes for "10102". Each code handled by
            // the switch opens exactly one row, and codes not listed are ignored. A code that
            // appears twice opens the same row again with no further effect.
            List<string> li = new FxOpr().GetZspmByZsxm("10102");
            for (int i = 0; i < li.Count; i++)
            {
                switch (li[i])
                {
                    // Rows 6 to 12 pair with the codes ending 0901 to 0907 in order, and row 13
                    // pairs with 101021000. Unlocked cells turn white, and rows left out stay grey
                    // (238, 238, 238).
                    case "101020901":
                        {
                            sv.Cells[6, 3].Locked = false;
                            sv.Cells[6, 3].BackColor = Color.White;
                            sv.Cells[6, 4].Locked = false;
                            sv.Cells[6, 4].BackColor = Color.White;
                            break;
                        }
                    case "101020902":
                        {
                            sv.Cells[7, 3].Locked = false;
                            sv.Cells[7, 3].BackColor = Color.White;
                            sv.Cells[7, 4].Locked = false;
                            sv.Cells[7, 4].BackColor = Color.White;
                            break;
                        }
                    case "101020903":
                        {
                            sv.Cells[8, 3].Locked = false;
                            sv.Cells[8, 3].BackColor = Color.White;
                            sv.Cells[8, 4].Locked = false;
                            sv.Cells[8, 4].BackColor = Color.White;
                            break;
                        }
                    case "101020904":
                        {
                            sv.Cells[9, 3].Locked = false;
                            sv.Cells[9, 3].BackColor = Color.White;
                            sv.Cells[9, 4].Locked = false;
                            sv.Cells[9, 4].BackColor = Color.White;
                            break;
                        }
                    case "101020905":
                        {
                            sv.Cells[10, 3].Locked = false;
                            sv.Cells[10, 3].BackColor = Color.White;
                            sv.Cells[10, 4].Locked = false;
                            sv.Cells[10, 4].BackColor = Color.White;
                            break;
                        }
                    case "101020906":
                        {
                            sv.Cells[11, 3].Locked = false;
                            sv.Cells[11, 3].BackColor = Color.White;
                            sv.Cells[11, 4].Locked = false;
                            sv.Cells[11, 4].BackColor = Color.White;
                            break;
                        }
                    case "101020907":
                        {
                            sv.Cells[12, 3].Locked = false;
                            sv.Cells[12, 3].BackColor = Color.White;
                            sv.Cells[12, 4].Locked = false;
                            sv.Cells[12, 4].BackColor = Color.White;
                            break;
                        }
                    case "101021000":
                        {
                            sv.Cells[13, 3].Locked = false;
                            sv.Cells[13, 3].BackColor = Color.White;
                            sv.Cells[13, 4].Locked = false;
                            sv.Cells[13, 4].BackColor = Color.White;
                            break;
                        }
                }
            }
            //加载单头部分
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH
                , 220, sq);
            // The header cells are rewritten on every first load, whether or not a saved header
            // exists. The title cell gets the month span and is overwritten with the season span
            // under the "30" setting.
            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 4].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // The fill date is the saved header's LRSJ when a header exists, otherwise today's
            // date, formatted as "yyyy年MM月dd日". Because the savers refresh LRSJ on each save, the
            // date shown follows the last save of sheet 220.
            if (bsy != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            //加载表格部分
            if (bsy != null)
            {
                // The header's SFGSJY restores the formula switch: 1 turns it on and any other
                // value turns it off. The handler is then called directly, so the state is written
                // to pubXMLFileLst and applied to the active sheet whatever Checked was before.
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
                // Detail records are fetched by the header's BXH, and each record's LC picks its
                // row as LC + 5. Which columns are written depends on the record's position in the
                // list, not on its LC. For example, a record with LC 12 at position 11 writes its
                // YNSE into row 17, column 2.
                IList<OD_XF_XQC_NSSB> dzlList = BLLInstance.CreateOD_XF_XQC_NSSB().GetModelList("BXH=" + bsy.BXH);
                for (int i = 0; i < dzlList.Count; i++)
                {
                    // The first nine records fill quantity, sales and tax in rows LC+5. Later
                    // records hold only a tax figure, in column 2. Cells marked "--" are left
                    // untouched.
                    if (i >= 0 && i < 9)
                    {
                        if (!sv.Cells[dzlList[i].LC + 5, 3].Text.Contains("--"))
                        {
                            sv.Cells[dzlList[i].LC + 5, 3].Text = dzlList[i].XSSL.ToString();
                        }
                        if (!sv.Cells[dzlList[i].LC + 5, 4].Text.Contains("--"))
                        {
                            sv.Cells[dzlList[i].LC + 5, 4].Text = dzlList[i].XSE.ToString();
                        }
                        if (!sv.Cells[dzlList[i].LC + 5, 5].Text.Contains("--"))
                        {
                            sv.Cells[dzlList[i].LC + 5, 5].Text = dzlList[i].YNSE.ToString();
                        }
                    }
                    if (i >= 9 && i < dzlList.Count)
                    {
                        if (!sv.Cells[dzlList[i].LC + 5, 2].Text.Contains("--"))
                        {
                            sv.Cells[dzlList[i].LC + 5, 2].Text = dzlList[i].YNSE.ToString();
                        }
                    }
                }
            }
            else
            {
                // With no saved header for the period, the formula switch is turned on and the
                // amounts from the previous period are pulled in by LoadSQSJ.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }

        /// <summary>
        /// 加载代征税款
        /// </summary>
        private void LoadSQSJ()
        {
            LoadXfsCarSQSJ();//加载小汽车的
        }

        /// <summary>
        /// 加载小汽车的代征税款
        /// </summary>
        private void LoadXfsCarSQSJ()
        {
            // The method works on fpSpread1.ActiveSheet rather than on a sheet parameter. The Tag
            // test below makes it do nothing unless sheet 220 is active at the time of the call.
            SheetView sv = fpSpread1.ActiveSheet;

            // The previous period's LC 12–14 amounts are carried into rows 17–19 of sheet 220.
            // Nothing is copied when there is no earlier record.
            if ((int)fpSpread1.ActiveSheet.Tag == 220)
            {
                //期间
                string sql = OD_SB_Date.MonthStringL;
                // The previous period key (MonthStringL or SeasonStringL, by the same "30" test)
                // selects last period's header of sheet 220.
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
                {
                    sql = OD_SB_Date.SeasonStringL;
                }

                //加载数据
                int bdh = 220;
                var modelBsy = default(OD_BB_BSY);
                //主表加载
                modelBsy = BLLInstance.CreateOD_BB_BSY().
                    GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sql);

                if (modelBsy == null)
                {
                    return;
                }

                //明细表信息加载
                List<OD_XF_XQC_NSSB> dzlList = new List<OD_XF_XQC_NSSB>();
                if (modelBsy != null)
                {
                    dzlList = BLLInstance.CreateOD_XF_XQC_NSSB().
                                GetModelList("BXH=" + modelBsy.BXH);
                }
                // Only LC 12, 13 and 14 are carried, into rows 17, 18 and 19. That is the same LC
                // + 5 offset Load_XQC_NSZB uses, so each figure returns to the row it was saved
                // from.
                for (int i = 0; i < dzlList.Count; i++)
                {
                    if (dzlList[i].LC == 12)
                    {
                        // YNSE.Value throws if a carried row holds no tax figure.
                        sv.Cells[17, 2].Text = dzlList[i].YNSE.Value.ToString();
                    }
                    if (dzlList[i].LC == 13)
                    {
                        sv.Cells[18, 2].Text = dzlList[i].YNSE.Value.ToString();
                    }
                    if (dzlList[i].LC == 14)
                    {
                        sv.Cells[19, 2].Text = dzlList[i].YNSE.Value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 消费税（小汽车）报表（一）
        /// </summary>
        private void Load_XQC_DSDJ(SheetView sv)
        {
            // Sheet 221 uses the same period key and header texts as sheet 220. Its identifier
            // text sits in column 5 instead of 4, and its detail rows start one row lower.
            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 221, sq);
            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (bsy != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            #region 加载
            if (bsy != null)
            {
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
                // Each record fills row LC + 6: columns 1 to 7 from RL1 to RL7, column 8 from ZX
                // and column 9 from HJ, so LC 1 fills row 7. SaveSheet2 reads six records back
                // from rows 7 to 12 in the same layout.
                IList<OD_XF_XQC_BQDSDJSEJSB> dzlList = BLLInstance.CreateOD_XF_XQC_BQDSDJSEJSB().GetModelList("BXH=" + bsy.BXH);
                for (int i = 0; i < dzlList.Count; i++)
                {
                    if (!sv.Cells[dzlList[i].LC + 6, 1].Text.Contains("--"))
                    {
                        sv.Cells[dzlList[i].LC + 6, 1].Text = dzlList[i].RL1.ToString();
                    }
                    if (!sv.Cells[dzlList[i].LC + 6, 2].Text.Contains("--"))
                    {
                        sv.Cells[dzlList[i].LC + 6, 2].Text = dzlList[i].RL2.ToString();
                    }
                    if (!sv.Cells[dzlList[i].LC + 6, 3].Text.Contains("--"))
                    {
                        sv.Cells[dzlList[i].LC + 6, 3].Text = dzlList[i].RL3.ToString();
                    }
                    if (!sv.Cells[dzlList[i].LC + 6, 4].Text.Contains("--"))
                    {
                        sv.Cells[dzlList[i].LC + 6, 4].Text = dzlList[i].RL4.ToString();
                    }
                    if (!sv.Cells[dzlList[i].LC + 6, 5].Text.Contains("--"))
                    {
                        sv.Cells[dzlList[i].LC + 6, 5].Text = dzlList[i].RL5.ToString();
                    }
                    if (!sv.Cells[dzlList[i].LC + 6, 6].Text.Contains("--"))
                    {
                        sv.Cells[dzlList[i].LC + 6, 6].Text = dzlList[i].RL6.ToString();
                    }
                    if (!sv.Cells[dzlList[i].LC + 6, 7].Text.Contains("--"))
                    {
                        sv.Cells[dzlList[i].LC + 6, 7].Text = dzlList[i].RL7.ToString();
                    }
                    if (!sv.Cells[dzlList[i].LC + 6, 8].Text.Contains("--"))
                    {
                        sv.Cells[dzlList[i].LC + 6, 8].Text = dzlList[i].ZX.ToString();
                    }
                    if (!sv.Cells[dzlList[i].LC + 6, 9].Text.Contains("--"))
                    {
                        sv.Cells[dzlList[i].LC + 6, 9].Text = dzlList[i].HJ.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            #endregion
            fpSpread1.StopCellEditing();
        }

        /// <summary>
        /// 消费税（小汽车）报表（二）
        /// </summary>
        private void Load_XQC_SCJY(SheetView sv)
        {
            // Sheet 222 is keyed by the year string rather than the month or season. All periods
            // that share the same YearString therefore load, and later save, the same header and
            // detail records.
            string sq = OD_SB_Date.YearString;
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 222, sq);
            sv.Cells[1, 0].Text = OD_SB_Date.YearSpanString;
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (bsy != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            #region 加载
            if (bsy != null)
            {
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
                // Each record fills row LC + 5, with columns 1 to 7 from RL1 to RL7 and column 8
                // from ZX. This matches the six rows, 6 to 11, that SaveSheet3 reads back.
                IList<OD_XF_XQC_SCJYQKB> dzlList = BLLInstance.CreateOD_XF_XQC_SCJYQKB().GetModelList("BXH=" + bsy.BXH);
                for (int i = 0; i < dzlList.Count; i++)
                {
                    if (!sv.Cells[dzlList[i].LC + 5, 1].Text.Contains("--"))
                    {
                        sv.Cells[dzlList[i].LC + 5, 1].Text = dzlList[i].RL1.ToString();
                    }
                    if (!sv.Cells[dzlList[i].LC + 5, 2].Text.Contains("--"))
                    {
                        sv.Cells[dzlList[i].LC + 5, 2].Text = dzlList[i].RL2.ToString();
                    }
                    if (!sv.Cells[dzlList[i].LC + 5, 3].Text.Contains("--"))
                    {
                        sv.Cells[dzlList[i].LC + 5, 3].Text = dzlList[i].RL3.ToString();
                    }
                    if (!sv.Cells[dzlList[i].LC + 5, 4].Text.Contains("--"))
                    {
                        sv.Cells[dzlList[i].LC + 5, 4].Text = dzlList[i].RL4.ToString();
                    }
                    if (!sv.Cells[dzlList[i].LC + 5, 5].Text.Contains("--"))
                    {
                        sv.Cells[dzlList[i].LC + 5, 5].Text = dzlList[i].RL5.ToString();
                    }
                    if (!sv.Cells[dzlList[i].LC + 5, 6].Text.Contains("--"))
                    {
                        sv.Cells[dzlList[i].LC + 5, 6].Text = dzlList[i].RL6.ToString();
                    }
                    if (!sv.Cells[dzlList[i].LC + 5, 7].Text.Contains("--"))
                    {
                        sv.Cells[dzlList[i].LC + 5, 7].Text = dzlList[i].RL7.ToString();
                    }
                    if (!sv.Cells[dzlList[i].LC + 5, 8].Text.Contains("--"))
                    {
                        sv.Cells[dzlList[i].LC + 5, 8].Text = dzlList[i].ZX.ToString();
                    }
                }
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
            #endregion
        }

        #region 加载消费税附加税（费）表格

        /// <summary>
        ///消费税附加税（费）表的数据加载
        /// </summary>
        /// <param name="sv"></param>
        private void LoadOD_XF_Com_Fjsfb_XQC(SheetView sv)
        {
            // Any exception while filling this sheet is logged by the catch at the end and not
            // passed on. The sheet can then be left partly filled, and Load_SB_Data still regards
            // it as loaded.
            try
            {
                //期间
                string sql = GetSq();
                // The header of sheet 224 for the current period decides the branch below. Without
                // it the sheet is filled with defaults, and with it the sheet is filled from the
                // saved records.
                var modelBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 224, sql);
                // Taxpayer details from PublicInfo.Sys_Comp are written first in both branches.
                // The saved-data branch later overwrites several of these cells with the values
                // stored in the header record.
                sv.Cells[2, 0].Text = GetSpanString();
                // ToString is called on each of these members, so a null member throws here. The
                // remaining cells are then left unfilled and the catch below logs the error.
                sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                //单位性质
                sv.Cells[4, 6].Text =
                    OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
                // The industry row is looked up by HYDM. The cell shows name and code separated by
                // a space, or is cleared when no row is found.
                OD_BB_DM_HYDMMX hy = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                //所属行业
                if (hy != null)
                {
                    sv.Cells[4, 14].Text = hy.MC + " " + hy.DM;
                }
                else
                {
                    sv.Cells[4, 14].Text = "";
                }
                //身份证件类型
                sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                //身份证件号码
                sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                // 联系方式
                sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();
                //税收中介机构名称
                sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                //税收中介机构地址
                sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();
                //主表信息加载
                if (modelBsy == null)
                {
                    // With no saved header, the taxpayer fields are written once more, and then
                    // the defaults are added: the item name, the three vehicle values, the base
                    // taken from sheet 220 and the small-scale choice.
                    sv.Cells[2, 0].Text = GetSpanString();
                    sv.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
                    sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    sv.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
                    //单位性质
                    sv.Cells[4, 6].Text =
                        OD_BB_CodeToText.OD_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm) + " " + PublicInfo.Sys_Comp.G3_djzclxDm;
                    OD_BB_DM_HYDMMX hy1 = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                    //所属行业
                    if (hy1 != null)
                    {
                        sv.Cells[4, 14].Text = hy.MC + " " + hy.DM;
                    }
                    else
                    {
                        sv.Cells[4, 14].Text = "";
                    }
                    //身份证件类型
                    sv.Cells[4, 18].Text = OD_BB_CodeToText.OD_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm);
                    //身份证件号码
                    sv.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
                    // 联系方式
                    sv.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();
                    //税收中介机构名称
                    sv.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                    //税收中介机构地址
                    sv.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();
                    // Fjsf_ZSPMDM("xfs") yields an item code. Its display name goes into row 10,
                    // column 0 only when both the code and the name looked up from it are
                    // non-empty.
                    string zsys_dm = AnanlysisQC.Fjsf_ZSPMDM("xfs");
                    if (!string.IsNullOrEmpty(zsys_dm))
                    {
                        string zspmmc = OD_BB_CodeToText.OD_DM_ZSPM(zsys_dm);
                        if (!string.IsNullOrEmpty(zspmmc))
                        {
                            sv.Cells[10, 0].Text = zspmmc;
                        }
                    }
                    //车辆类型代码
                    string clxdm = new OD_SB_Config().GetValue(EnumOD_SB_Config.车辆类型代码);
                    // The three vehicle values are copied straight from configuration into column
                    // 11 of rows 10, 11 and 12. tsbClear_Click and tsbExtract_Click write the same
                    // three cells in the same way.
                    sv.Cells[10, 11].Text = clxdm;
                    //车辆类型名称
                    string clxmc = new OD_SB_Config().GetValue(EnumOD_SB_Config.车辆类型名称);
                    sv.Cells[11, 11].Text = clxmc;
                    //车辆代码
                    string cldm = new OD_SB_Config().GetValue(EnumOD_SB_Config.车辆代码);
                    sv.Cells[12, 11].Text = cldm;
                    //计征金额
                    if ((int)sv.Tag == 224)
                    {
                        // The base is only copied when sheet 220 is visible in the current sheet
                        // list.
                        if (IFCZ(220) == "Y")
                        {
                            // The base is read from sheet 220's saved records for the same period
                            // key, not from its cells on screen. Figures typed on sheet 220 but
                            // not yet saved are therefore not picked up.
                            var model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 220, sql);
                            if (model != null)
                            {
                                var models_1 = BLLInstance.CreateOD_XF_XQC_NSSB().GetModelList("BXH = " + model.BXH);
                                if (models_1 != null && models_1.Count > 0)
                                {
                                    // The LC 15 tax figure of sheet 220 is copied into all three
                                    // surcharge rows as their consumption tax base. Find returns
                                    // null when LC 15 is absent, and the error then goes to the
                                    // outer catch.
                                    var je = Convert.ToDecimal(models_1.Find(o => o.LC == 15).YNSE);
                                    sv.Cells[10, 4].Text = je.ToString();
                                    sv.Cells[11, 4].Text = je.ToString();
                                    sv.Cells[12, 4].Text = je.ToString();
                                }
                            }
                        }
                    }
                    // 增值税小规模纳税人
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        // NSRLB 1 gives "否", while 2, 3 and every other value give "是". For NSRLB
                        // 1 the cell is set to "否" again and locked after both branches.
                        sv.Cells[14, 9].Text = "否";
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 2)
                    {
                        sv.Cells[14, 9].Text = "是";
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 3)
                    {
                        sv.Cells[14, 9].Text = "是";
                    }
                    else
                    {
                        sv.Cells[14, 9].Text = "是";
                    }

                    // A change event is raised on row 10 so the reduction figures and totals are
                    // recalculated after the defaults are filled in.
                    ChangeEventArgs cea = new ChangeEventArgs(null, 10, 2);
                    fpSpread1_Change(null, cea);
                    // DoEvents processes the window messages queued so far, so other handlers of
                    // this form can run at this point, before editing is ended.
                    Application.DoEvents();

                    fpSpread1.StopCellEditing();
                }
                else if (modelBsy != null)
                {
                    // Same restore of the formula switch from SFGSJY as in the other loaders.
                    if (modelBsy.SFGSJY == 1)
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = false;
                        tsbFormula_CheckedChanged(null, null);
                    }
                    // Header records (Fjsfb_1) and detail records (Fjsfb_2) are both keyed by the
                    // header's BXH. Only the first header record is used to fill the header cells.
                    IList<OD_XF_Com_Fjsfb_1> dzlList1 = BLLInstance.CreateOD_XF_Com_Fjsfb_1().GetModelList("BXH = " + modelBsy.BXH);
                    IList<OD_XF_Com_Fjsfb_2> dzlList2 = BLLInstance.CreateOD_XF_Com_Fjsfb_2().GetModelList("BXH = " + modelBsy.BXH);
                    //申报表头
                    if (dzlList1.Count > 0)
                    {
                        sv.Cells[1, 1].Text = string.Format(PublicInfo.Sys_Comp.NSRSBH);
                        sv.Cells[2, 0].Text = GetSpanString();
                        sv.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
                        sv.Cells[3, 6].Text = dzlList1[0].MC;
                        // DJLB is written through Value rather than Text, so the cell type decides
                        // how it is shown. SaveOD_XF_Com_Fjsfb_XQC reads it back from Value as
                        // well.
                        sv.Cells[3, 17].Value = dzlList1[0].DJLB;
                        sv.Cells[4, 6].Text = dzlList1[0].DJZCLXDM;
                        sv.Cells[4, 14].Text = dzlList1[0].SSHYDM;
                        sv.Cells[4, 18].Text = dzlList1[0].SFZJLXDM;
                        sv.Cells[5, 6].Text = dzlList1[0].SFZJHM;
                        sv.Cells[5, 15].Text = dzlList1[0].LXFS;
                        sv.Cells[14, 1].Text = dzlList1[0].NSRQZ;
                        sv.Cells[sv.RowCount - 3, 6].Text = dzlList1[0].DLRQZ.ToString();
                        sv.Cells[sv.RowCount - 3, 16].Text = dzlList1[0].DLRSFZH.ToString();
                    }
                    if (dzlList2.Count > 0)
                    {
                        // The 合计 row (RowCount - 7) is saved as the last record: it is not loaded as a line, so
                        // it keeps its name and empty bases, and the change call below works out its sums.
                        for (int i = 0; i < dzlList2.Count() && i + 10 < sv.RowCount - 7; i++)
                        {
                            // Which columns are open depends on the levy type of the stored row:
                            // VAT opens columns 2–3, business tax opens column 7, and consumption
                            // tax opens column 4.
                            if (OD_BB_CodeToText.OD_DM_ZSPM_LB(dzlList2[i].SFZLX) == "增值税")
                            {
                                // Open cells are set to white and closed cells to grey (238, 238,
                                // 238), the same two colours used on sheet 220.
                                sv.Cells[i + 10, 2].Locked = false;
                                sv.Cells[i + 10, 2].BackColor = Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 3].Locked = false;
                                sv.Cells[i + 10, 3].BackColor = Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 4].Locked = true;
                                sv.Cells[i + 10, 4].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 7].Locked = true;
                                sv.Cells[i + 10, 7].BackColor = Color.FromArgb(238, 238, 238);
                            }
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(dzlList2[i].SFZLX) == "营业税")
                            {
                                sv.Cells[i + 10, 2].Locked = true;
                                sv.Cells[i + 10, 2].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 3].Locked = true;
                                sv.Cells[i + 10, 3].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 4].Locked = true;
                                sv.Cells[i + 10, 4].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 7].Locked = false;
                                sv.Cells[i + 10, 7].BackColor = Color.FromArgb(255, 255, 255);
                            }
                            else if (OD_BB_CodeToText.OD_DM_ZSPM_LB(dzlList2[i].SFZLX) == "消费税")
                            {
                                sv.Cells[i + 10, 2].Locked = true;
                                sv.Cells[i + 10, 2].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 3].Locked = true;
                                sv.Cells[i + 10, 3].BackColor = Color.FromArgb(238, 238, 238);
                                sv.Cells[i + 10, 4].Locked = false;
                                sv.Cells[i + 10, 4].BackColor = Color.FromArgb(255, 255, 255);
                                sv.Cells[i + 10, 7].Locked = true;
                                sv.Cells[i + 10, 7].BackColor = Color.FromArgb(238, 238, 238);
                            }
                            // The levy code is kept in the name cell's Tag while the cell shows
                            // its display name. On save, the code is worked out again from the
                            // displayed name through OD_BB_TextToCode.OD_DM_ZSPM.
                            sv.Cells[i + 10, 0].Tag = dzlList2[i].SFZLX.ToString();
                            sv.Cells[i + 10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(dzlList2[i].SFZLX.ToString());

                            // Stored records fill rows i + 10 in list order, so the first record
                            // lands in row 10 whatever its LC. A "--" placeholder in a cell keeps
                            // it from being overwritten.
                            if (!sv.Cells[i + 10, 2].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 2].Text = dzlList2[i].YBZZS.ToString();
                            }
                            if (!sv.Cells[i + 10, 3].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 3].Text = dzlList2[i].MDSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 4].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 4].Text = dzlList2[i].XFSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 7].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 7].Text = dzlList2[i].YYSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 8].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 8].Text = dzlList2[i].HJ.ToString();
                            }
                            if (!sv.Cells[i + 10, 11].Text.Contains("--"))
                            {
                                // The stored rate is a fraction and is shown as a percentage, the
                                // reverse of the division on save.
                                sv.Cells[i + 10, 11].Text = (dzlList2[i].SLHZSL * 100).ToString();
                            }
                            if (!sv.Cells[i + 10, 14].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 14].Text = dzlList2[i].BQYNSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 15].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 15].Text = dzlList2[i].JMXZDM.ToString();
                            }
                            if (!sv.Cells[i + 10, 18].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 18].Text = dzlList2[i].JME.ToString();
                            }
                            // The four row-14 cells are filled from the first record, dzlList2[0],
                            // not from the record of the current loop pass.
                            sv.Cells[14, 9].Value = dzlList2[0].BY1;
                            sv.Cells[14, 14].Text = dzlList2[0].BY2;
                            sv.Cells[14, 18].Text = dzlList2[0].BY3;
                            sv.Cells[14, 22].Text = dzlList2[0].BY4;
                            if (!sv.Cells[i + 10, 20].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 20].Text = dzlList2[i].BY5.ToString();
                            }
                            if (!sv.Cells[i + 10, 21].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 21].Text = dzlList2[i].BQYJSE.ToString();
                            }
                            if (!sv.Cells[i + 10, 22].Text.Contains("--"))
                            {
                                sv.Cells[i + 10, 22].Text = dzlList2[i].BQYBTSE.ToString();
                            }
                        }
                        // Called with null arguments, fpSpread1_Change skips the small-scale
                        // warnings and only recomputes column 20 and the totals row.
                        fpSpread1_Change(null, null);
                    }
                    else
                    {
                        tsbFormula.Checked = true;
                        tsbFormula_CheckedChanged(null, null);
                    }
                }

                // When the 增值税品目名称 setting is non-empty, row 10's name is replaced by the name for
                // that code. This happens after either branch above, so it overrides both a
                // default and a stored name.
                string pmmc1 = new OD_SB_Config().GetValue(EnumOD_SB_Config.增值税品目名称);
                if (!string.IsNullOrEmpty(pmmc1))
                {
                    sv.Cells[10, 0].Text = OD_BB_CodeToText.OD_DM_ZSPM(pmmc1);
                }
                // General taxpayers (NSRLB 1) always have the small-scale reduction set to "否",
                // and the cell is locked.
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    sv.Cells[14, 9].Text = "否";
                    FpSOperater.LockBlock(sv, 14, 14, 9, 9);
                }
            }
            catch (Exception ex)
            {
                // The error is logged under the sheet's title and not rethrown, so Load_SB_Data
                // carries on normally.
                Log.Error("消费税附加税费表", ex);
            }
        }

        #endregion

        #endregion

        #region 数据保存

        /// <summary>
        /// 校验数据模型
        /// </summary>
        /// <param name="sheet"></param>
        /// <returns></returns>
        private bool Check_Data(SheetView sv)
        {
            // Any cell edit in progress is ended first, so the checks read the text the user has
            // just typed.
            fpSpread1.StopCellEditing();

            if ((int)sv.Tag == 223)
            {
                // Each relief detail row from index 7 down to the row before the last must have an
                // item name. The last row is excluded from this check.
                for (int i = 7; i < sv.RowCount - 1; i++)
                {
                    if (sv.Cells[i, 4].Text == "")
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n减免项目名称没有填写数据，不能保存！");
                        return false;
                    }
                }
                // Columns 2 up to but not including 3 are read, so only the relief nature code
                // column is checked for duplicates.
                List<string> li = GetCodeList(sv, 7, sv.RowCount, 2, 3);
                // SFCF reports whether any two of the collected codes are equal. A duplicate stops
                // the save with a warning naming the sheet.
                bool bIsSame = SFCF(li);
                if (bIsSame)
                {
                    MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n减免项目有重复项，不能保存！");
                    return false;
                }
            }
              // The remaining checks apply only to sheet 224 and only while the formula switch is
              // on. With the switch off, sheet 224 passes without them.
              if (tsbFormula.Checked)
              {
                  if ((int)sv.Tag == 224)
                  {
                      // Row numbers in the messages are one-based: sheet row 3 is reported as row
                      // 4, row 4 as row 5 and row 5 as row 6.
                      if (sv.Cells[3, 6].Text == "" || sv.Cells[3, 6].Text == null)
                      {
                          MessageEx.ShowWarnMsg("系统提示", "第" + 4 + "行名称不能为空，请选择名称！");
                          return false;
                      }
                      if (sv.Cells[3, 17].Text == "" || sv.Cells[3, 17].Text == null)
                      {
                          MessageEx.ShowWarnMsg("系统提示", "第" + 4 + "行登记类别不能为空，请选择登记！");
                          return false;
                      }

                      if (sv.Cells[4, 18].Text == "" || sv.Cells[4, 18].Text == null)
                      {
                          MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行身份证件类型不能为空，请选择身份证件类型！");
                          return false;
                      }
                      if (sv.Cells[4, 6].Text == "" || sv.Cells[4, 6].Text == null)
                      {
                          MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行登记注册类型不能为空，请选择登记注册类型！");
                          return false;
                      }
                      if (sv.Cells[4, 14].Text == "" || sv.Cells[4, 14].Text == null)
                      {
                          MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行所属行业不能为空，请选择所属行业！");
                          return false;
                      }
                      if (sv.Cells[4, 14].Text == "" || sv.Cells[4, 14].Text == null)
                      {
                          MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行所属行业不能为空，请选择所属行业！");
                          return false;
                      }
                      if (sv.Cells[5, 6].Text == "" || sv.Cells[5, 6].Text == null)
                      {
                          MessageEx.ShowWarnMsg("系统提示", "第" + 6 + "行身份证件号码不能为空，请选择身份证件号码！");
                          return false;
                      }
                      if (sv.Cells[5, 15].Text == "" || sv.Cells[5, 15].Text == null)
                      {
                          MessageEx.ShowWarnMsg("系统提示", "第" + 6 + "行联系方式不能为空，请选择联系方式！");
                          return false;
                      }
                      // The detail rows run from index 10 to RowCount-7 inclusive, which matches
                      // the rows the save loop reads.
                      for (int i = 10; i <= sv.RowCount - 7; i++)
                      {
                          // A row with relief above 0.00 must carry a relief nature code.
                          if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text) > 0.00M)
                          {
                              if (sv.Cells[i, 15].Text == "" || sv.Cells[i, 15].Text == null)
                              {
                                  MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行减免性质代码不能为空，请选择减免性质代码！");
                                  return false;
                              }
                          }
                          //本期已缴税（费）额
                          if (sv.Cells[i, 21].Text != "" && sv.Cells[i, 21].Text != null)
                          {
                              // Convert.ToDecimal throws on column 21 text that cannot be parsed;
                              // an empty column 14 reads as zero. The exception goes up to the
                              // caller's catch.
                              if (Convert.ToDecimal(sv.Cells[i, 21].Text.ToString()) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text))
                              {
                                  MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行本期已缴税（费）额不应大于本期应纳税（费）额");
                                  return false;
                              }
                          }
                          //本期减免税（费）额
                          if (sv.Cells[i, 18].Text != "" && sv.Cells[i, 18].Text != null)
                          {
                              if (Convert.ToDecimal(sv.Cells[i, 18].Text.ToString()) > OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text))
                              {
                                  MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "减免额必须小于等于本期应纳税（费）额");
                                  return false;
                              }
                          }
                      }
                      // A choice cell with no value fails here at once. Otherwise the value is
                      // checked below.
                      if (sv.Cells[sv.RowCount - 6, 9].Value == null)
                      {
                          MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                          return false;
                      }
                      else
                      {
                          try
                          {
                              // The choice must parse as a non-negative integer. A negative value
                              // (the -1 placeholder) or text that is not a number counts as not
                              // chosen.
                              if (int.Parse(((sv.Cells[sv.RowCount - 6, 9].Value)).ToString()) < 0)
                              {
                                  MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                                  return false;
                              }
                          }
                          catch
                          {
                              MessageEx.ShowOkMsg("系统提示", "本期是否适用增值税小规模纳税人减征政策没有选择，请选择！");
                              return false;
                          }
                      }
                  }
            }

                // Sheets other than 223 and 224 pass without any checks.
                return true;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void Save_SB_All()
        {
            // The progress window is created before the try, so both the success path and the
            // catch can close it.
            frmProgress frmP = new frmProgress();
            frmP.ProValue = 0;
            frmP.Text = "正在保存报表...";
            try
            {
                frmP.Show();

                // Each sheet is activated in turn, which loads it if it was never opened, and is
                // then written by the saver that matches its Tag. Check_Data is not called here,
                // so save-all skips the checks that tsbSave_Click applies to the active sheet.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is the share of sheets already handled. For example, the third of
                    // five sheets shows 40.
                    frmP.ProValue = (i * 100) / fpSpread1.Sheets.Count;
                    frmP.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);
                    try
                    {
                        // The tab-click flag is set before each switch so the sheet is loaded.
                        // Sheets that have never been opened then hold their stored values before
                        // they are saved.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A sheet that fails to load is skipped and not saved. The remaining
                        // sheets continue.
                        Log.Error(ex);
                        continue;
                    }
                    // Tags are compared one by one. A sheet whose Tag matches none of these
                    // numbers is activated but nothing is written for it.
                    if ((int)fpSpread1.Sheets[i].Tag == 220)
                    {
                        SaveSheet1(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 221)
                    {
                        SaveSheet2(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 222)
                    {
                        SaveSheet3(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 223)
                    {
                        Save_XF_Jmmxb(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 224)
                    {
                        SaveOD_XF_Com_Fjsfb_XQC(fpSpread1.Sheets[i]);
                    }
                    if ((int)fpSpread1.Sheets[i].Tag == 2201)
                    {
                        SaveOD_XF_Com_dqdqzxsbb_XQC(fpSpread1.Sheets[i]);
                    }
                    // The editing flag is cleared only after the sheet's save. A sheet skipped by
                    // the continue above keeps its flag, and filing then stays blocked.
                    FpSOperater.Write_IsEditing(pubXMLFileLst,
                                      (int)fpSpread1.Sheets[i].Tag, false);
                }

                // Activate brings focus back to this form after the progress window closes, before
                // the success message is shown.
                frmP.Close();
                Activate();
                MessageEx.ShowOkMsg("保存成功！");
            }
            catch (Exception ex)
            {
                // An exception from any saver stops the whole run. Sheets saved before it keep
                // their new data, and the sheets after it are not saved.
                frmP.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            // The operation log entry is written whether the run succeeded or failed.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-小汽车-全部保存数据");
        }

        /// <summary>
        /// 保存消费税-小汽车纳税申报表
        /// </summary>
        private void SaveSheet1(SheetView sheet)
        {
            // bdh is used only to read the formula switch. The header itself is always looked up
            // and created under 220.
            int bdh = (int)sheet.Tag;
            //期间
            string sql = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
            {
                sql = OD_SB_Date.SeasonString;
            }

            var modelBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 220, sql);

            //主表信息加载
            if (modelBsy == null)
            {
                // A missing header is created with the current time and empty QSSJ and JZSJ, and
                // then fetched again, so that modelBsy holds the stored row including its BXH.
                OD_BB_BSY modelBsyNew = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 220,
                    SSSQ = sql,
                    LRSJ = DateTime.Now,
                    QSSJ = "",
                    JZSJ = "",
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(modelBsyNew);
                modelBsy= BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 220, sql);
            }

            // If the second fetch still returns null, nothing is saved and no error is shown; only
            // the log entry below is written.
            if (modelBsy != null)
            {
                // LRSJ is refreshed on every save, and Load_XQC_NSZB shows it as the fill date.
                modelBsy.LRSJ = DateTime.Now;
                modelBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(modelBsy);

                List<OD_XF_XQC_NSSB> dzlList = new List<OD_XF_XQC_NSSB>();
                for (int j = 1; j <= 16; j++)
                {
                    OD_XF_XQC_NSSB _dzl = new OD_XF_XQC_NSSB();
                    // Rows 6–14 hold quantity, sales, tax, rate and item code for LC 1–9. Rows
                    // 15–21 hold only a tax figure in column 2, for LC 10–16.
                    if (j >= 1 && j <= 9)
                    {
                        // The rate cell in column 2 must hold a value, because Value.ToString() is
                        // called on it. The value in column 6 must be a string or null for the
                        // cast to PMDM.
                        _dzl = new OD_XF_XQC_NSSB
                        {
                            BXH = modelBsy.BXH,
                            LC = j,
                            XSSL = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 5, 3].Text),
                            XSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 5, 4].Text),
                            YNSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 5, 5].Text),
                            SL = OD_DataConvert.GetDecimalFromCellText((sheet.Cells[j + 5, 2].Value).ToString()),
                            PMDM = (string)sheet.Cells[j + 5, 6].Value
                        };
                    }
                    if (j >= 10 && j <= 16)
                    {
                        // For LC 10 to 16 only YNSE is read, from column 2 of row j + 5. For
                        // example, LC 12 reads row 17, and the next period's LoadXfsCarSQSJ copies
                        // that figure into row 17 again.
                        _dzl = new OD_XF_XQC_NSSB
                        {
                            BXH = modelBsy.BXH,
                            LC = j,
                            XSSL = OD_DataConvert.GetDecimalFromCellText(null),
                            XSE = OD_DataConvert.GetDecimalFromCellText(null),
                            YNSE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 5, 2].Text)
                        };
                    }
                    fpSpread1.StopCellEditing();
                    dzlList.Add(_dzl);
                }
                // All detail rows of this header are replaced together.
                BLLInstance.CreateOD_XF_XQC_NSSB().DeleteAddTran(modelBsy.BXH, dzlList);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-小汽车-小汽车纳税申报表-保存数据");
        }

        /// <summary>
        /// 保存消费税-小汽车（一）
        /// </summary>
        private void SaveSheet2(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            //期间
            string sql = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
            {
                sql = OD_SB_Date.SeasonString;
            }
            // Same create-or-update header routine as SaveSheet1, keyed by 221 and the month or
            // season key.
            var modelBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 221, sql);
            //主表信息加载
            if (modelBsy == null)
            {
                OD_BB_BSY modelBsyNew = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 221,
                    SSSQ = sql,
                    LRSJ = DateTime.Now,
                    QSSJ = "",
                    JZSJ = "",
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(modelBsyNew);
                modelBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 221, sql);
            }

            if (modelBsy != null)
            {
                modelBsy.LRSJ = DateTime.Now;
                modelBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(modelBsy);
                List<OD_XF_XQC_BQDSDJSEJSB> dzlList = new List<OD_XF_XQC_BQDSDJSEJSB>();
                // Six rows, 7 to 12, are saved as LC 1 to 6, reading row j + 6. This mirrors the
                // LC + 6 offset in Load_XQC_DSDJ.
                for (int j = 1; j <= 6; j++)
                {
                    OD_XF_XQC_BQDSDJSEJSB _dzl = new OD_XF_XQC_BQDSDJSEJSB
                    {
                        BXH = modelBsy.BXH,
                        LC = j,
                        RL1 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 1].Text),
                        RL2 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 2].Text),
                        RL3 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 3].Text),
                        RL4 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 4].Text),
                        RL5 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 5].Text),
                        RL6 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 6].Text),
                        RL7 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 7].Text),
                        ZX = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 8].Text),
                        HJ = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 6, 9].Text)
                    };
                    fpSpread1.StopCellEditing();
                    dzlList.Add(_dzl);
                }
                BLLInstance.CreateOD_XF_XQC_BQDSDJSEJSB().DeleteAddTran(modelBsy.BXH, dzlList);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-小汽车-本期代收代缴税额计算表-保存数据");
        }

        /// <summary>
        /// 保存消费税-小汽车（二）
        /// </summary>
        private void SaveSheet3(SheetView sheet)
        {
            int bdh = (int)sheet.Tag;
            //期间
            string sql = OD_SB_Date.YearString;
            // Keyed by the year string, like Load_XQC_SCJY, so one header serves every period that
            // shares that year.
            var modelBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 222, sql);
            //主表信息加载
            if (modelBsy == null)
            {
                OD_BB_BSY modelBsyNew = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 222,
                    SSSQ = sql,
                    LRSJ = DateTime.Now,
                    QSSJ = "",
                    JZSJ = "",
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(modelBsyNew);
                modelBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 222, sql);
            }

            if (modelBsy != null)
            {
                // LRSJ is refreshed here too, so the fill date shown follows the latest save.
                modelBsy.LRSJ = DateTime.Now;
                modelBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(modelBsy);
                List<OD_XF_XQC_SCJYQKB> dzlList = new List<OD_XF_XQC_SCJYQKB>();
                // Rows 6 to 11 are saved as LC 1 to 6, reading row j + 5, with columns 1 to 8
                // mapped to RL1 to RL7 and ZX.
                for (int j = 1; j <= 6; j++)
                {
                    OD_XF_XQC_SCJYQKB _dzl = new OD_XF_XQC_SCJYQKB
                    {
                        BXH = modelBsy.BXH,
                        LC = j,
                        RL1 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 5, 1].Text),
                        RL2 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 5, 2].Text),
                        RL3 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 5, 3].Text),
                        RL4 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 5, 4].Text),
                        RL5 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 5, 5].Text),
                        RL6 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 5, 6].Text),
                        RL7 = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 5, 7].Text),
                        ZX = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[j + 5, 8].Text)
                    };
                    fpSpread1.StopCellEditing();
                    dzlList.Add(_dzl);
                }
                BLLInstance.CreateOD_XF_XQC_SCJYQKB().DeleteAddTran(modelBsy.BXH, dzlList);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-小汽车-小汽车生产经营情况表-保存数据");
        }

        #region 消费税减免明细表 保存加载

        /// <summary>
        ///加载消费税减免明细表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_XF_Jmmxb(SheetView sv)
        {
            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }
            // Sheet 223 uses the month or season key, and the fill date shown depends on whether
            // its header exists.
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 223, sq);
            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            //1、纳税人名称加载
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            //2、纳税人识别号
            sv.Cells[2, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            //3、填表日期
            if (bsy == null) //bsy== null 第一次填表
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            }
            else
            {
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(bsy.LRSJ).ToString("yyyy年MM月dd日"));
            }
            //增加减免明细项目为列表数据
            FpSOperater.SetComLstName(sv, 7, 0, "xf_xqc");
            // The active cell is moved to (0, 0) and then to (7, 0), so the cursor ends on the
            // first detail row.
            sv.SetActiveCell(0, 0);
            sv.SetActiveCell(7, 0);
            #region 项目加载
            if (bsy != null)
            {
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
                IList<OD_XF_Com_Jmmxb> dzlList = BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + bsy.BXH);
                for (int i = 0; i < dzlList.Count; i++)
                {
                    // The first stored record goes into the existing row 7, and a row is added for
                    // each record after it. The last stored record is never written back: the loop
                    // stops on it.
                    if (i > 0 && i < dzlList.Count - 1)
                    {
                        AddLineJmmxb();
                    }
                    else if (i >= dzlList.Count - 1)
                    {
                        break;
                    }

                    // Each record writes row i + 7: the product name, the nature code and name,
                    // the item name, and four amounts in columns 5 to 8. Column 9 is not written
                    // by the loader.
                    sv.Cells[i + 7, 0].Text = dzlList[i].YSXFPMC.ToString();
                    sv.Cells[i + 7, 2].Text = dzlList[i].JmxzDM.ToString();
                    sv.Cells[i + 7, 3].Text = dzlList[i].JmxzMC.ToString();
                    sv.Cells[i + 7, 4].Text = dzlList[i].JmxmMC.ToString();
                    sv.Cells[i + 7, 5].Text = dzlList[i].JMJE.ToString();
                    sv.Cells[i + 7, 6].Text = dzlList[i].SYSL_CJ.ToString();
                    sv.Cells[i + 7, 7].Text = dzlList[i].JMSL.ToString();
                    sv.Cells[i + 7, 8].Text = dzlList[i].SYSL_CL.ToString();
                    fpSpread1.StopCellEditing();
                }
            #endregion
            }
            else
            {
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 保存 消费税减免明细表的报表数据
        /// </summary>
        /// <param name="sv"></param>
        private void Save_XF_Jmmxb(SheetView sv)
        {
            fpSpread1.StopCellEditing();
            int bdh = (int)sv.Tag;
            //期间
            string sql = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
            {
                sql = OD_SB_Date.SeasonString;
            }
            OD_BB_BSY modelBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 223, sql);
            //主表信息加载
            if (modelBsy == null)
            {
                OD_BB_BSY modelBsy1 = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 223,
                    SSSQ = sql,
                    LRSJ = DateTime.Now,
                    QSSJ = "",
                    JZSJ = "",
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(modelBsy1);
                modelBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 223, sql);
            }
            if (modelBsy != null)
            {
                // Unlike most savers, LRSJ is not refreshed here, so the fill date shown for sheet
                // 223 stays the time its header was created.
                modelBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(modelBsy);
                List<OD_XF_Com_Jmmxb> dzlList = new List<OD_XF_Com_Jmmxb>();
                // Every row from index 7 down to the last row is saved. That includes the final
                // row of the sheet, which the item-name check skips.
                for (int i = 0; i < sv.Rows.Count - 7; i++)
                {
                    // JmxmDM keeps at most the first 12 characters of the item name, so
                    // "ABCDEFGHIJKLMN" becomes "ABCDEFGHIJKL". Shorter names are kept whole, and
                    // JmxmMC always keeps the full text.
                    string jmxmdm = sv.Cells[i + 7, 4].Text.Trim();
                    // LC counts from 1 for row 7. YSXFPDM is worked out from the product name text
                    // through OD_BB_TextToCode, and JMSE comes from column 9.
                    dzlList.Add(new OD_XF_Com_Jmmxb
                    {
                        BXH = modelBsy.BXH,
                        LC = i + 1,
                        YSXFPDM = OD_BB_TextToCode.OD_XF_CPY_XFPDM(sv.Cells[i + 7, 0].Text.Trim()),
                        YSXFPMC = sv.Cells[i + 7, 0].Text.Trim(),
                        JmxzDM = sv.Cells[i + 7, 2].Text.Trim(),
                        JmxzMC = sv.Cells[i + 7, 3].Text.Trim(),
                        JmxmDM = jmxmdm.Length > 12 ? jmxmdm.Substring(0, 12) : jmxmdm,
                        JmxmMC = sv.Cells[i + 7, 4].Text.Trim(),
                        JmlxDM = "",
                        JmlxMC = "",
                        JMJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 5].Text),
                        SYSL_CJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 6].Text),
                        JMSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 7].Text),
                        SYSL_CL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 8].Text),
                        JMSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 7, 9].Text)
                    });
                }
                BLLInstance.CreateOD_XF_Com_Jmmxb().DeleteAddTran(modelBsy.BXH, dzlList);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税-成品油-抵扣税款台账-保存数据");
        }

        #endregion

        #region 消费税附加税（费）表格保存数据
        /// <summary>
        ///1.3消费税（小汽车）附加税（费）表保存
        /// </summary>
        /// <param name="sv"></param>
        private void SaveOD_XF_Com_Fjsfb_XQC(SheetView sv)
        {
            int bdh = (int)sv.Tag;
            //期间
            string sql = GetSq();
            // Keyed by GetSq(), the same key the loader of sheet 224 uses, so what is saved here
            // is what the loader finds.
            OD_BB_BSY modelBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 224, sql);
            //主表信息加载
            if (modelBsy == null)
            {
                OD_BB_BSY odbbbsy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 224,
                    SSSQ = sql,
                    LRSJ = DateTime.Now,
                    QSSJ = "",
                    JZSJ = "",
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(odbbbsy);
                modelBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 224, sql);
            }
            if (modelBsy != null)
            {
                // LRSJ is not refreshed here, so the header keeps the time it was created.
                modelBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(modelBsy);
                List<OD_XF_Com_Fjsfb_1> dzlList1 = new List<OD_XF_Com_Fjsfb_1>();
                List<OD_XF_Com_Fjsfb_2> dzlList2 = new List<OD_XF_Com_Fjsfb_2>();
                //申报表头
                OD_XF_Com_Fjsfb_1 odxfcomfjsfb_1 = new OD_XF_Com_Fjsfb_1();
                odxfcomfjsfb_1.BXH = modelBsy.BXH;
                // The header record's LC is the current row count minus five, so it changes when
                // detail rows are added or removed.
                odxfcomfjsfb_1.LC = sv.RowCount - 5;
                odxfcomfjsfb_1.MC = sv.Cells[3, 6].Text;
                //登记类型
                if (sv.Cells[3, 17].Value != null)
                {
                    try
                    {
                        // A stored registration category of -1 means none was chosen. That also
                        // covers values that cannot be cast to int, which land in the catch.
                        if ((sv.Cells[3, 17].Value).ToString() != "-1")
                        {
                            odxfcomfjsfb_1.DJLB = (int)sv.Cells[3, 17].Value;
                        }
                        else
                        {
                            odxfcomfjsfb_1.DJLB = -1;
                        }
                    }
                    catch
                    {
                        odxfcomfjsfb_1.DJLB = -1;
                    }
                }
                else
                {
                    odxfcomfjsfb_1.DJLB = -1;
                }
                // The trimmed cell text is stored as it is. On a sheet filled with defaults, row
                // 4, column 6 holds the name and the code separated by a space, and that whole
                // text is what gets saved as DJZCLXDM.
                odxfcomfjsfb_1.DJZCLXDM = sv.Cells[4, 6].Text.Trim();
                odxfcomfjsfb_1.SSHYDM = sv.Cells[4, 14].Text.Trim();
                odxfcomfjsfb_1.SFZJLXDM = sv.Cells[4, 18].Text.Trim();
                odxfcomfjsfb_1.SFZJHM = sv.Cells[5, 6].Text.Trim();
                odxfcomfjsfb_1.LXFS = sv.Cells[5, 15].Text.Trim();
                odxfcomfjsfb_1.NSRQZ = sv.Cells[sv.RowCount - 3, 1].Text.Trim();
                odxfcomfjsfb_1.DLRQZ = sv.Cells[sv.RowCount - 3, 6].Text.Trim(); ;
                odxfcomfjsfb_1.DLRSFZH = sv.Cells[sv.RowCount - 3, 16].Text.Trim();
                fpSpread1.StopCellEditing();
                dzlList1.Add(odxfcomfjsfb_1);

                // For example, with 20 rows, rows 10 to 13 are saved as four records with LC 11 to
                // 14.
                for (int i = 10; i <= sv.RowCount - 7; i++)
                {
                    OD_XF_Com_Fjsfb_2 odxfcomjsfb_2 = new OD_XF_Com_Fjsfb_2();
                    odxfcomjsfb_2.BXH = modelBsy.BXH;
                    // LC is the sheet row index plus one, so the first detail row (index 10) is
                    // stored as LC 11.
                    odxfcomjsfb_2.LC = i + 1;
                    // The levy code comes from the displayed name, not from the Tag the loader
                    // stored. Further down, the percentage in column 11 is divided by 100 and
                    // rounded to six places away from zero, so 7 is stored as 0.07 and 1.23456789
                    // as 0.012346.
                    odxfcomjsfb_2.SFZLX = OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[i, 0].Text);
                    //税费种名称
                    odxfcomjsfb_2.SFZMC = sv.Cells[i, 0].Text;
                    //一般增值税额
                    odxfcomjsfb_2.YBZZS = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 2].Text);
                    //免抵税额	
                    odxfcomjsfb_2.MDSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 3].Text);
                    //消费税额
                    odxfcomjsfb_2.XFSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 4].Text);
                    //营业税额
                    odxfcomjsfb_2.YYSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 7].Text);
                    //合计			
                    odxfcomjsfb_2.HJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 8].Text);
                    //税率(征收率)
                    odxfcomjsfb_2.SLHZSL = Math.Round(OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 11].Text) / 100, 6, MidpointRounding.AwayFromZero);
                    //本期应纳税（费）额
                    odxfcomjsfb_2.BQYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);
                    //减免性质
                    odxfcomjsfb_2.JMXZMC = sv.Cells[i, 15].Text;
                    // The text of the relief nature cell is stored both as JMXZMC and as JMXZDM.
                    odxfcomjsfb_2.JMXZDM = sv.Cells[i, 15].Text;
                    //减免税(费)额
                    odxfcomjsfb_2.JME = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text);
                    if (sv.Cells[sv.RowCount - 6, 9].Value != null)
                    {
                        try
                        {
                            // BY1 holds the small-scale choice as text, with "-1" for not chosen.
                            // The same header value is copied into every detail row.
                            if ((sv.Cells[sv.RowCount - 6, 9].Value).ToString() != "-1")
                            {
                                odxfcomjsfb_2.BY1 = (sv.Cells[sv.RowCount - 6, 9].Value).ToString();
                            }
                            else
                            {
                                odxfcomjsfb_2.BY1 = "-1";
                            }
                        }
                        catch
                        {
                            odxfcomjsfb_2.BY1 = "-1";
                        }
                    }
                    else
                    {
                        odxfcomjsfb_2.BY1 = "-1";
                    }
                    // Thousands separators are removed, so "1,234.50" is stored as "1234.50".
                    if (sv.Cells[sv.RowCount - 6, 14].Text.Trim().Contains(","))
                    {
                        odxfcomjsfb_2.BY2 = (sv.Cells[sv.RowCount - 6, 14].Text.Trim()).Replace(",", "");
                    }
                    else
                    {
                        odxfcomjsfb_2.BY2 = (sv.Cells[sv.RowCount - 6, 14].Text.Trim());
                    }

                    if (sv.Cells[sv.RowCount - 6, 18].Text.Trim().Contains(","))
                    {
                        odxfcomjsfb_2.BY3 = (sv.Cells[sv.RowCount - 6, 18].Text.Trim()).Replace(",", "");
                    }
                    else
                    {
                        odxfcomjsfb_2.BY3 = (sv.Cells[sv.RowCount - 6, 18].Text.Trim());
                    }
                    if (sv.Cells[sv.RowCount - 6, 22].Text.Trim().Contains(","))
                    {
                        odxfcomjsfb_2.BY4 = (sv.Cells[sv.RowCount - 6, 22].Text.Trim()).Replace(",", "");
                    }
                    else
                    {
                        odxfcomjsfb_2.BY4 = (sv.Cells[sv.RowCount - 6, 22].Text.Trim());
                    }
                    // BY5 is the row's own column 20, the reduction that
                    // Cumulative_OD_XF_Com_Fjsfb writes, with thousands separators removed in the
                    // same way as BY2 to BY4.
                    if (sv.Cells[i, 20].Text.Trim().Contains(","))
                    {
                        odxfcomjsfb_2.BY5 = (sv.Cells[i, 20].Text.Trim()).Replace(",", "");
                    }
                    else
                    {
                        odxfcomjsfb_2.BY5 = (sv.Cells[i, 20].Text.Trim());
                    }
                    //本期已缴税额
                    odxfcomjsfb_2.BQYJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 21].Text);
                    //本期应补(退税额)
                    odxfcomjsfb_2.BQYBTSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 22].Text);
                    fpSpread1.StopCellEditing();
                    dzlList2.Add(odxfcomjsfb_2);
                }
                // The header and detail lists are each replaced in their own call, one after the
                // other.
                BLLInstance.CreateOD_XF_Com_Fjsfb_1().DeleteAddTran(modelBsy.BXH, dzlList1);
                BLLInstance.CreateOD_XF_Com_Fjsfb_2().DeleteAddTran(modelBsy.BXH, dzlList2);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("消费税—城建税、教育费附加、地方教育附加税（费）申报表-保存数据");
        }
        #endregion

        #region 消费税自行申报征收方式明细表
        /// <summary>
        ///2.1消费税自行申报表保存
        /// </summary>
        /// <param name="sv"></param>
        private void SaveOD_XF_Com_dqdqzxsbb_XQC(SheetView sv)
        {
            fpSpread1.StopCellEditing();
            // The first lookup uses 2201, while the creation and the second lookup use the sheet's
            // own Tag. The two agree whenever this is called for sheet 2201, which is the only way
            // the shown code calls it.
            int bdh = (int)sv.Tag;
            //期间
            string sql = GetSq();
            var modelBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 2201, sql);
            //主表信息加载
            if (modelBsy == null)
            {
                modelBsy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = sql,
                    LRSJ = DateTime.Now,
                    JZSJ = "",
                    QSSJ = "",
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(modelBsy);
                modelBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sql);
            }
            if (modelBsy != null)
            {
                //修改修改日期
                modelBsy.LRSJ = DateTime.Now;
                modelBsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(modelBsy);
                List<OD_XF_Com_dqdezxsbb> dzlList = new List<OD_XF_Com_dqdezxsbb>();
                // Rows 4 through RowCount - 1 are saved as LC 1 to RowCount - 4, each read from
                // row i + 3. With 6 rows that means rows 4 and 5, saved as LC 1 and 2.
                for (int i = 1; i <= sv.RowCount - 4; i++)
                {
                    OD_XF_Com_dqdezxsbb odxfcomdqdezxsbb = new OD_XF_Com_dqdezxsbb();
                    odxfcomdqdezxsbb.BXH = modelBsy.BXH;
                    //栏次
                    odxfcomdqdezxsbb.LC = i;
                    //征收项目
                    odxfcomdqdezxsbb.ZSXM = sv.Cells[i + 3, 0].Text.Trim();
                    //品目名称
                    odxfcomdqdezxsbb.ZSPM = sv.Cells[i + 3, 1].Text.Trim();
                    //品目代码
                    odxfcomdqdezxsbb.ZSZM = sv.Cells[i + 3, 2].Text.Trim();
                    // A cell containing "--" leaves the field at its default instead of being
                    // parsed.
                    if (!sv.Cells[i + 3, 3].Text.Contains("--"))
                    {
                        odxfcomdqdezxsbb.YSX = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 3].Text);
                    }
                    //计税依据
                    if (!sv.Cells[i + 3, 4].Text.Contains("--"))
                    {
                        odxfcomdqdezxsbb.JSYJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 4].Text);
                    }
                    //申报所属期起
                    if (!sv.Cells[i + 3, 5].Text.Contains("--"))
                    {
                        odxfcomdqdezxsbb.SKSSQQ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 5].Text);
                    }
                    //申报所属期止
                    if (!sv.Cells[i + 3, 6].Text.Contains("--"))
                    {
                        odxfcomdqdezxsbb.SKSSQZ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 6].Text);
                    }
                    //核定计税依据
                    if (!sv.Cells[i + 3, 7].Text.Contains("--"))
                    {
                        odxfcomdqdezxsbb.HDJSYJ = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 7].Text);
                    }
                    //税率
                    if (!sv.Cells[i + 3, 8].Text.Contains("--"))
                    {
                        odxfcomdqdezxsbb.SLZSL = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 8].Text);
                    }
                    //本期应纳税（费）额
                    if (!sv.Cells[i + 3, 9].Text.Contains("--"))
                    {
                        odxfcomdqdezxsbb.BQYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 9].Text);
                    }
                    //核定应纳税（费）额
                    if (!sv.Cells[i + 3, 10].Text.Contains("--"))
                    {
                        odxfcomdqdezxsbb.HDYNSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 10].Text);
                    }
                    //减免性质
                    odxfcomdqdezxsbb.JMXZ = sv.Cells[i + 3, 11].Text.Trim();
                    //减免税（费）金额
                    if (!sv.Cells[i + 3, 12].Text.Contains("--"))
                    {
                        odxfcomdqdezxsbb.JMSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 12].Text);
                    }
                    //本期已缴（退）税（费）金额
                    if (!sv.Cells[i + 3, 13].Text.Contains("--"))
                    {
                        odxfcomdqdezxsbb.BQYJSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 13].Text);
                    }
                    //本期应补（退税）税额
                    if (!sv.Cells[i + 3, 14].Text.Contains("--"))
                    {
                        odxfcomdqdezxsbb.BQYBTSE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 14].Text);
                    }
                    //备注
                    if (!sv.Cells[i + 3, 15].Text.Contains("--"))
                    {
                        odxfcomdqdezxsbb.BY1 = sv.Cells[i + 3, 15].Text;
                    }
                    odxfcomdqdezxsbb.XFSLB = "OD_XF_Com_dqdqzxsbb_XQC";
                    dzlList.Add(odxfcomdqdezxsbb);
                }
                BLLInstance.CreateOD_XF_Com_dqdezxsbb().DeleteAddTran(modelBsy.BXH, dzlList);
                // Unlike the other savers, the log entry here is written only when a header was
                // found or created.
                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("增值税-消费税小汽车- 定期定额自行申报表-保存数据");
            }
        }
        #endregion

        #endregion

        #region 判断报表是否报征
        /// <summary>
        /// 判断报表是否报征
        /// </summary>
        /// <param name="bdh"></param>
        /// <returns></returns>
        private string IFCZ(int bdh)
        {
            // Returns "Y" when an entry with this sheet number is visible, otherwise "N". A sheet
            // number missing from the list also gives "N".
            string strifcz = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible)
                    {
                        strifcz = "Y";
                    }
                }
            }
            return strifcz;
        }

        #endregion

        #region 各类状态处理

        /// <summary>
        /// Sets the form's starting layout: the notes and results pane is collapsed, the splitter
        /// is placed, both grids show only their designed columns, and the feedback button is
        /// hidden.
        /// </summary>
        private void frmOD_Xfs_Xqc_Load(object sender, EventArgs e)
        {
            //设置初始状态------隐藏【填报说明和审核结果】
            scTBSM.Panel2Collapsed = true;
            // Integer division runs before the multiplication, so a height of 500 gives 166 × 2 =
            // 332, not 333.
            scTBSM.SplitterDistance = scTBSM.Height /3 * 2;

            // Columns are not generated from the bound data, so binding report lists later shows
            // only the columns defined in the designer.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            tsbFeedback.Visible = false;

        }

        private void frmOD_Xfs_Xqc_Shown(object sender, EventArgs e)
        {
            // The sheet list must be built before the spreadsheet loads, because loading reads the
            // XML list.
            LoadOD_XMLFileInfo();

            // The last argument is true here and false when tsbSelect_Click rebuilds the sheets
            // after a new selection.
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            // The flag is set so that the first sheet is filled right away.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);

            MessageEx.ShowInfoMsg("消费税、消费税增加了减免明细表，有减免业务的企业请填写。");

        }

        /// <summary>
        /// 获取报表栏次数据列表
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="fromRow"></param>
        /// <param name="toRow"></param>
        /// <param name="fromColumn"></param>
        /// <param name="toColumn"></param>
        /// <returns></returns>
        private List<string> GetCodeList(SheetView sheet, int fromRow, int toRow, int fromColumn, int toColumn)
        {
            // Rows from fromRow up to but not including toRow are scanned, and within each row the
            // columns from fromColumn up to but not including toColumn. Empty cells and cells that
            // are exactly "--" are skipped.
            List<string> li = new List<string>();
            for (int r = fromRow; r < toRow; r++)
            {
                for (int c = fromColumn; c < toColumn; c++)
                {
                    if (sheet.Cells[r, c].Text != "" && sheet.Cells[r, c].Text != "--")
                    {
                        // Only the first 10 characters are compared. A filled cell shorter than 10
                        // characters makes Substring throw.
                        string str = sheet.Cells[r, c].Text.Substring(0, 10);
                        li.Add(str);
                    }
                }
            }

            if (li != null)
            {
                return li;
            }
            return null;
        }

        /// <summary>
        /// 减免条目相同项
        /// </summary>
        /// <param name="li"></param>
        /// <returns></returns>
        private bool SFCF(List<string> jmCodeList)
        {
            // number is decreased once for every equal pair found, so it drops below Count
            // whenever at least one duplicate exists. For example, {"A","B","A"} gives 2 < 3,
            // which returns true.
            int number = jmCodeList.Count;
            // An empty list returns false without entering the loops.
            if (jmCodeList != null && jmCodeList.Count > 0)
            {
                for (int i = 0; i < number; i++)
                {
                    for (int j = i + 1; j < number; j++)
                    {
                        if (jmCodeList[i] == jmCodeList[j])
                        {
                            number--;
                        }
                    } 
                }
                if (number < jmCodeList.Count)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region 工具栏事件

        #region 工具栏按钮

        private void tsbSave_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            try
            {
                // Only the active sheet is checked. When a check fails, Check_Data has already
                // shown its warning, and nothing is saved.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }

                // Only the active sheet is saved, by the saver whose sheet number matches its Tag.
                if ((int)fpSpread1.ActiveSheet.Tag == 220)
                {
                    SaveSheet1(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 221)
                {
                    SaveSheet2(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 222)
                {
                    SaveSheet3(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 223)
                {
                    Save_XF_Jmmxb(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 224)
                {
                    SaveOD_XF_Com_Fjsfb_XQC(fpSpread1.ActiveSheet);
                }
                if ((int)fpSpread1.ActiveSheet.Tag == 2201)
                {
                    SaveOD_XF_Com_dqdqzxsbb_XQC(fpSpread1.ActiveSheet);
                }
                // The success message and the clearing of the editing flag follow every pass that
                // does not throw, including one for a Tag that matches no saver.
                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst,
                                (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                // Any exception from the checks or the savers is logged and reported once, and the
                // sheet's editing flag stays set.
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
        }

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        /// <summary>
        /// 申报
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
          
            // Filing is blocked while any sheet has unsaved edits.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
            }
            else
            {
                // Of all the sheets, only sheet 223 gets the extra check, and it is checked
                // against its saved rows rather than the cells on screen.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    if ((int)fpSpread1.Sheets[i].Tag == 223)
                    {
                        string sql = OD_SB_Date.MonthString;
                        if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
                        {
                            sql = OD_SB_Date.SeasonString;
                        }
                        var modelBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 223, sql);
                        if (modelBsy != null)
                        {
                            List<OD_XF_Com_Jmmxb> dzlList = new List<OD_XF_Com_Jmmxb>();
                            dzlList = BLLInstance.CreateOD_XF_Com_Jmmxb().GetModelList("BXH=" + modelBsy.BXH);
                            // A saved relief row with an empty item name also stops filing.
                            for (int j = 0; j < dzlList.Count; j++)
                            {
                                // Save_XF_Jmmxb stores trimmed text, so a blank item-name cell was
                                // saved as "" and is caught here.
                                if (dzlList[j].JmxmMC == "")
                                {
                                    MessageEx.ShowWarnMsg("\r\n减免明细表减免项目名称没有填写数据，不能保存！");
                                    return;
                                }
                            }
                        }
                    }
                }

                // The filing dialog is given the voucher code and the tax kind. After it closes,
                // its LstReport and LstResult lists decide what the panes below show.
                frmOD_SB_Declare frmDeclare = new frmOD_SB_Declare();
                frmDeclare.xfslb = "BDA0610091";
                frmDeclare.EnumOD_SB_SZ = EnumOD_SB_SZLB.消费税小汽车;
                frmDeclare.ShowDialog();
                // Compulsory reports that were not saved are listed in the report grid, and that
                // tab is selected.
                List<OD_SB_SBReport> lstNoReport = frmDeclare.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
                if (lstNoReport.Count > 0)
                {
                    dgvBXX.DataSource = lstNoReport;
                    tcInfo.SelectedTab = tpBXX;
                }
                // When both lists have rows, the results tab is selected last, so it is the one
                // that ends up shown.
                if (frmDeclare.LstResult.Count > 0)
                {
                    dgvSHJG.DataSource = frmDeclare.LstResult;
                    tcInfo.SelectedTab = tpSHJG;
                }
                if (lstNoReport.Count > 0 || frmDeclare.LstResult.Count > 0)
                {
                    scTBSM.Panel2Collapsed = false;
                    tsbTBSM.Checked = true;
                }
                //申报成功锁定报表
                string sq = OD_SB_Date.MonthString;
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
                {
                    sq = OD_SB_Date.SeasonString;
                }
                // After the filing dialog, the sheets are locked for the period if the filing went
                // through.
                FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.消费税).ToString(), sq);
            }
        }

        /// <summary>
        /// 申报反馈
        /// </summary>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmOD_SB_Result frm = new frmOD_SB_Result();
            frm.ShowDialog();
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            // FxIfCanEditMsg decides whether this tax kind may still be edited. When it returns
            // false, nothing is cleared.
            if (!OD_SB_Declare.FxIfCanEditMsg((int)EnumOD_SB_SZLB.消费税)) return;
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();

                // The shared clear helper empties the active sheet first. The extra work below
                // applies only to sheet 224.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                SheetView sv = fpSpread1.ActiveSheet;

                if ((int)sv.Tag == 224)
                {
                    // On the surcharge sheet, every editable cell in rows 10–13, columns 2–22, is
                    // cleared, and the vehicle codes are filled in again from configuration.
                    for (int i = 10; i <= 13; i++)
                    {
                        for (int j = 2; j <= 22; j++)
                        {
                            if (!sv.Cells[i, j].Text.Contains("--"))
                            {
                                sv.Cells[i, j].Text = "";
                            }
                        }
                    }

                    //车辆类型代码
                    string clxdm = new OD_SB_Config().GetValue(EnumOD_SB_Config.车辆类型代码);
                    sv.Cells[10, 11].Text = clxdm;
                    //车辆类型名称
                    string clxmc = new OD_SB_Config().GetValue(EnumOD_SB_Config.车辆类型名称);
                    sv.Cells[11, 11].Text = clxmc;
                    //车辆代码
                    string cldm = new OD_SB_Config().GetValue(EnumOD_SB_Config.车辆代码);
                    sv.Cells[12, 11].Text = cldm;
                    // 增值税小规模纳税人
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        // An NSRLB value other than 1, 2 or 3 leaves the choice cell as it stands
                        // after clearing, whereas the loader would write "是".
                        sv.Cells[14, 9].Text = "否";
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 2)
                    {
                        sv.Cells[14, 9].Text = "是";
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 3)
                    {
                        sv.Cells[14, 9].Text = "是";
                    }
                    
                }
            }
        }

        /// <summary>
        /// Loads the newly active sheet in a fixed order: toolbar visibility, the layout and
        /// formulas, the stored data, the help text, the declared lock, and finally fresh date cell
        /// types.
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Loading only runs after a tab click has set bIsClickSheet. A sheet change raised by
            // the control itself does not reload the sheet.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }

            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)fpSpread1.ActiveSheet.Tag == 220 ||
                 (int)fpSpread1.ActiveSheet.Tag == 222 ||
                 (int)fpSpread1.ActiveSheet.Tag == 221 ||
                 (int)fpSpread1.ActiveSheet.Tag == 223 ||
                 (int)fpSpread1.ActiveSheet.Tag == 224)
            {
                tsbExtract.Visible = true;
            }
            else
            {
                tsbExtract.Visible = true;
            }

            // The add-row and delete-row buttons are hidden on sheets 220 to 223 and shown on
            // every other sheet, including 224 and 2201.
            if ((int)fpSpread1.ActiveSheet.Tag == 220 ||
                (int)fpSpread1.ActiveSheet.Tag == 222 ||
                (int)fpSpread1.ActiveSheet.Tag == 221 ||
                (int)fpSpread1.ActiveSheet.Tag == 223)
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            else
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }

            if ((int)sv.Tag == 224)
            {
                tsbFormula.Visible = false;
                // On sheet 224 the switch is set on here, before the sheet's data is loaded.
                tsbFormula.Checked = true;
            
            }
                else
            {
                tsbFormula.Visible = true;
            }
           // The formula button ends up hidden on every sheet, whatever the branches above decide.
           tsbFormula.Visible = false;

            
            // The flag is cleared before loading, so cell changes made while loading that trigger
            // this event do not start a second load.
            bIsClickSheet = false;

            //加载计算公式，单元格状态，及sheet数据
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            // Load_SB_Data throws when the sheet's XML layout was not loaded. The exception leaves
            // this handler before the help text and the lock are applied.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            //填报说明
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            //判断是否已申报，如已申报则锁定
            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }

            // The declared lock is applied again on every activation, after the data is loaded.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.消费税).ToString(), sq);

            //设置时间类型为可编辑
            DateTimeCellType dateTimeCellType = new DateTimeCellType();
            // One DateTimeCellType, with its default time set to the moment of activation,
            // replaces the type of every date cell on the sheet.
            dateTimeCellType.TimeDefault = DateTime.Now;
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].CellType is DateTimeCellType)
                    {
                        fpSpread1.ActiveSheet.Cells[i, j].CellType = dateTimeCellType;
                    }
                }
            }
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);

        }

        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                // Enter is turned into Tab so the cursor moves to the next cell instead of ending
                // the edit in place.
                SendKeys.SendWait("{Tab}");
            }
        }

        /// <summary>
        /// This only raises the flag. The load itself happens in fpSpread1_ActiveSheetChanged when
        /// the active sheet actually changes.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        #endregion

        #region 参数表选择
        //选择报表
        private void tsbSelect_Click(object sender, EventArgs e)
        
        {
            IList<OD_XMLFileInfoEx> lstNewFile = new List<OD_XMLFileInfoEx>();
            //期间
            string sql = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
            {
                sql = OD_SB_Date.SeasonString;
            }

            // The selection dialog receives the period key and a freshly built list. The current
            // list is set aside so that cancelling can restore it.
            frmOD_BB_SelEx frmNew = new frmOD_BB_SelEx(sql);

            // The current list is kept aside. LoadOD_XMLFileInfo then rebuilds pubXMLFileLst from
            // the database, together with the saved selections for the period.
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();

            frmNew.pubXMLFileInfoLst = pubXMLFileLst;
            frmNew.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.消费税小汽车;

            // On OK, the dialog's list becomes the new pubXMLFileLst and the sheets are rebuilt
            // from it. On cancel, the old list is put back unchanged.
            if (DialogResult.OK == frmNew.ShowDialog())
            {
                IList<OD_XMLFileInfoEx> lstXML = frmNew.pubXMLFileInfoLst;

                for (int i = 0; i < lstXML.Count; i++)
                {
                    // Only sheets marked visible in the dialog are considered, and the chosen list
                    // replaces the current one before the sheets are rebuilt.
                    if (!lstXML[i].IsVisible)
                        continue;

                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == lstXML[i].OD_BB_BXX.BJC
                            && !pubXMLFileLst[i].IsVisible)
                        {
                            lstNewFile.Add(lstXML[i]);
                            break;
                        }
                    }
                }

                pubXMLFileLst = lstXML;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        #endregion



        /// <summary>
        /// 清空Sheets里所有的数据
        /// </summary>
        private void ClearData()
        {
            // Every cell of the active sheet is visited, row by row.
            for (int r = 0; r < fpSpread1.ActiveSheet.RowCount; r++)
            {
                for (int c = 0; c < fpSpread1.ActiveSheet.ColumnCount; c++)
                {
                    if (fpSpread1.ActiveSheet.Cells[r, c].Tag != null)
                    {
                        // Cells tagged "1" are cleared even when locked. All other cells are
                        // cleared only when unlocked.
                        if (fpSpread1.ActiveSheet.Cells[r, c].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[r, c].Text = "";
                        }
                    }
                    if (!fpSpread1.ActiveSheet.Cells[r, c].Locked)
                    {
                        fpSpread1.ActiveSheet.Cells[r, c].Text = "";
                    }
                }
            }
            // The active cell is moved one step and then back, which makes the grid refresh its
            // display.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1,
                                    fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1,
                                    fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        /// <summary>
        /// 返回IFormState.IsEditing
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // Reports editing through the flags in pubXMLFileLst, which fpSpread1_EditChange sets
            // and the savers clear.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// 标识修改
        /// </summary>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any edit on the active sheet marks its entry as editing. Both saves clear the mark,
            // and filing refuses to start while it is set.
            FpSOperater.Write_IsEditing(pubXMLFileLst,
                             (int)fpSpread1.ActiveSheet.Tag, true);
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress frmP = new frmProgress();
            frmP.ProValue = 0;
            frmP.Text = "正在保存报表...";
            try
            {
                frmP.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    frmP.ProValue = (i * 100) / fpSpread1.Sheets.Count;
                    // The progress text takes the entry at the same index as the sheet, which
                    // relies on the sheets and pubXMLFileLst being in the same order.
                    frmP.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);
                    try
                    {
                        // Each sheet is activated first so that sheets never opened are loaded
                        // before the whole workbook is exported.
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
                frmP.Close();
            }
            catch (Exception ex)
            {
                frmP.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }
            // The export runs only when the loop finished without an outer exception. It is given
            // the form's title.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            // Toggling formula checking counts as an edit, so the sheet has to be saved again.
            fpSpread1_EditChange(null, null);
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The switch is stored against the active sheet's entry and then applied. The savers
            // later read it back through Get_FormulaEn into the header's SFGSJY.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1,
                                (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1,
                                (int)fpSpread1.ActiveSheet.Tag);
            // Red text shows that the switch is on, and black that it is off.
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
            // Each column of sheet 221 has its own fixed rate: 1%, 3%, 5%, 9%, 12%, 25%, 40% and
            // 5% from column B to I. When row 9's value is empty or not above 0, the tax is taken
            // from row 12 alone. Otherwise it is rows 8 × 9 × rate. For example, B8=100 and B9=200
            // give ROUND(200,2)=200.00.
            if ((int)fpSpread1.ActiveSheet.Tag == 221)
            {
                //消费税（小汽车（一））
                if (fpSpread1.ActiveSheet.Cells[8, 1].Text == string.Empty
                   || OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[8, 1].Text) <= 0)
                    fpSpread1.ActiveSheet.Cells[12, 1].Formula = "ROUND(B12*0.01,2)";
                else
                    fpSpread1.ActiveSheet.Cells[12, 1].Formula = "ROUND(B8*B9*0.01,2)";
                if (fpSpread1.ActiveSheet.Cells[8, 2].Text == string.Empty
                  || OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[8, 2].Text) <= 0)
                    fpSpread1.ActiveSheet.Cells[12, 2].Formula = "ROUND(C12*0.03,2)";
                else
                    fpSpread1.ActiveSheet.Cells[12, 2].Formula = "ROUND(C8*C9*0.03,2)";
                if (fpSpread1.ActiveSheet.Cells[8, 3].Text == string.Empty
                 || OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[8, 3].Text) <= 0)
                    fpSpread1.ActiveSheet.Cells[12, 3].Formula = "ROUND(D12*0.05,2)";
                else
                    fpSpread1.ActiveSheet.Cells[12, 3].Formula = "ROUND(D8*D9*0.05,2)";
                if (fpSpread1.ActiveSheet.Cells[8, 4].Text == string.Empty
                 || OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[8, 4].Text) <= 0)
                    fpSpread1.ActiveSheet.Cells[12, 4].Formula = "ROUND(E12*0.09,2)";
                else
                    fpSpread1.ActiveSheet.Cells[12, 4].Formula = "ROUND(E8*E9*0.09,2)";
                if (fpSpread1.ActiveSheet.Cells[8, 5].Text == string.Empty
                 || OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[8, 5].Text) <= 0)
                    fpSpread1.ActiveSheet.Cells[12, 5].Formula = "ROUND(F12*0.12,2)";
                else
                    fpSpread1.ActiveSheet.Cells[12, 5].Formula = "ROUND(F8*F9*0.12,2)";
                if (fpSpread1.ActiveSheet.Cells[8, 6].Text == string.Empty
                 || OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[8, 6].Text) <= 0)
                    fpSpread1.ActiveSheet.Cells[12, 6].Formula = "ROUND(G12*0.25,2)";
                else
                    fpSpread1.ActiveSheet.Cells[12, 6].Formula = "ROUND(G8*G9*0.25,2)";
                if (fpSpread1.ActiveSheet.Cells[8, 7].Text == string.Empty
                  || OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[8, 7].Text) <= 0)
                    fpSpread1.ActiveSheet.Cells[12, 7].Formula = "ROUND(H12*0.40,2)";
                else
                    fpSpread1.ActiveSheet.Cells[12, 7].Formula = "ROUND(H8*H9*0.40,2)";
                if (fpSpread1.ActiveSheet.Cells[8, 8].Text == string.Empty
                  || OD_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[8, 8].Text) <= 0)
                    fpSpread1.ActiveSheet.Cells[12, 8].Formula = "ROUND(I12*0.05,2)";
                else
                    fpSpread1.ActiveSheet.Cells[12, 8].Formula = "ROUND(I8*I9*0.05,2)";
            }
        }

        /// <summary>
        /// After binding, each row's display cells are filled from its bound OD_SB_SBReport: the
        /// name with BSM in brackets, a tick when compulsory, and a tick or a red cross for saved.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender,
            DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport osr = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value =
                    string.Format("{0}({1})", osr.OD_BB_BXX.BJC,
                                             osr.OD_BB_BXX.BSM);

                if (osr.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (osr.IsSaved)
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
        /// Escape toggles full screen through the same handler as the toolbar button.
        /// </summary>
        private void frmOD_Xfs_Xqc_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                tsbFullScreen_Click(null, null);
        }

        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;
            //附加税（费）表
            if ((int)fpSpread1.ActiveSheet.Tag == 224)
            {
                // On sheet 224, a row can be removed only when the sheet has more than 17 rows and
                // the active row lies between 9 and RowCount - 6, both excluded. For example, with
                // 20 rows only rows 10 to 13 can go.
                fpSpread1.StopCellEditing();
                sv = fpSpread1.ActiveSheet;
                //先做填报行判断,1、减掉底部6行。2只能删除也10行，3、如果小于10行不能在删除
                if ((sv.RowCount > 17) && (sv.ActiveCell.Row.Index < (sv.RowCount - 6) && (sv.ActiveCell.Row.Index > 9)))
                {
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                }
                else
                {
                    // The same warning is shown for any row outside the allowed range, not only
                    // the last one.
                    MessageEx.ShowWarnMsg("最后一行不能被删除！");
                }
                fpSpread1.StopCellEditing();
            }

            //非征期的自行申报的表
            if ((int)fpSpread1.ActiveSheet.Tag == 2201)
            {
                sv = fpSpread1.ActiveSheet;
                int rowcout = fpSpread1.ActiveSheet.RowCount;
                // On sheet 2201 the deletable rows run from index 4 to the row before the last.
                // After a removal, the row formulas and totals are rebuilt.
                if (sv.RowCount > 6 && fpSpread1.ActiveSheet.ActiveRowIndex >= 4 && fpSpread1.ActiveSheet.ActiveRowIndex <= rowcout - 2)
                {
                    // After the removal, AddLineFormula rewrites the column 14 formulas for the
                    // remaining rows, and the formula state is applied again.
                    sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                    //填充公式
                    AddLineFormula();
                    //合计公式也应该修改
                    FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)sv.Tag);
                    changeEventTrigger(4, 3);
                }
                else
                {
                    MessageEx.ShowWarnMsg("最后一行不能被删除！");
                }
                fpSpread1.StopCellEditing();
            }
        }

        #endregion

        #region 更新申报状态


        /// <summary>
        /// Public entry point that applies the declared lock again for the current month or season
        /// key.
        /// </summary>
        public void UpdateSBState()
        {
            //判断是否已申报，如已申报则锁定
            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.消费税).ToString(), sq);
        }

        #endregion

        #region 参数化相关操作

        /// <summary>
        /// 减免明细表中添加行和删除行的按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 223)
            {
                // Row 5, columns 0 and 1 hold the add and remove buttons of the relief detail
                // sheet.
                if (e.Row == 5 && e.Column == 0)
                {
                    AddLineJmmxb();
                }
                if (e.Row == 5 && e.Column == 1)
                {
                    // At least one detail row is kept. The last detail row above the total row is
                    // removed while more than 9 rows remain.
                    if (sv.RowCount > 9)
                    {
                        // RowCount - 2 is the last detail row, because the last row holds the
                        // total.
                        sv.RemoveRows(sv.RowCount - 2, 1);

                    }
                    //当删除到最后一行的时候
                    if (sv.RowCount == 9)
                    {
                        //最终行合计的公式更改
                        sv.Cells[8, 9].Formula = "J8";
                        // With 9 rows there is one detail row, row 7, so row 8's total formula
                        // becomes J8 and its note mirrors the formula.
                        sv.Cells[sv.RowCount - 1, 9].Note = sv.Cells[sv.RowCount - 1, 9].Formula;
                    }
                }
            }
        }

        /// <summary>
        /// 减免明细表添加行
        /// </summary>
        private void AddLineJmmxb()
        {
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 223)
            {
                // The new row is inserted above the last row and copies the formats and formulas
                // of the row above it. Its text is then cleared so no values carry over.
                sv.AddRows(sv.RowCount - 2, 1);
                // With 9 rows before the add, the inserted row is 7. The old row 7, now at 8, is
                // copied onto it, and row 8's text is then cleared, so the existing entry moves up
                // and the empty row sits below it.
                sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
                sv.Rows[sv.RowCount - 2].Height = 20;
                for (int i = 0; i < sv.ColumnCount; i++)
                {
                    sv.Cells[sv.RowCount - 2, i].Text = "";
                }
                // At ten rows there are two detail rows (J8 and J9), so the total in the last row
                // becomes their sum. The note mirrors the formula.
                if (sv.RowCount == 10)
                {
                    //最终行合计的公式更改
                    sv.Cells[sv.RowCount - 1, 9].Formula = "SUM(J8:J9)";
                    sv.Cells[sv.RowCount - 1, 9].Note = sv.Cells[sv.RowCount - 1, 9].Formula;
                }
            }
        }


        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)sv.Tag == 223)
            {
                // Column 2 of detail rows 7 to RowCount - 2 opens a code picker. On OK, the code
                // and its name fill columns 2 and 3, and column 2 is the column Check_Data tests
                // for duplicates.
                if (e.Column == 2 && e.Row >= 7 && e.Row <= (sv.RowCount - 2))
                {
                        frmOD_BB_ComLstXFS frm = new frmOD_BB_ComLstXFS("xf_jmmxb");
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            sv.Cells[e.Row, 2].Text = frm.CodeName.Code;
                            sv.Cells[e.Row, 3].Text = frm.CodeName.Name;
                        }
                   
                }
            }
            //附加税（费）表
            if ((int)sv.Tag == 224)
            {
                //减免性质
                if (e.Column == 15 && e.Row >= 10 && e.Row < fpSpread1.ActiveSheet.RowCount - 7)
                {
                    frmOD_BB_ComLstset sel;
                    // The relief choice list depends on the first five digits of the row's levy
                    // code.
                    if (!string.IsNullOrEmpty(sv.Cells[e.Row, 0].Text) && OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[e.Row, 0].Text).Substring(0, 5) == "10109")//城市维护建设税
                    {
                        // The picker is given the grid together with the clicked row and column,
                        // and is shown modally with this form as its owner.
                        sel = new frmOD_BB_ComLstset("cjs_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        sel.Owner = this;
                        sel.ShowDialog();
                    }
                 
                    else if (!string.IsNullOrEmpty(sv.Cells[e.Row, 0].Text) && OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[e.Row, 0].Text).Substring(0, 5) == "30203")//教育费附加
                    {
                        sel = new frmOD_BB_ComLstset("jyffj_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        sel.Owner = this;
                        sel.ShowDialog();
                    }
                    else if (!string.IsNullOrEmpty(sv.Cells[e.Row, 0].Text) && OD_BB_TextToCode.OD_DM_ZSPM(sv.Cells[e.Row, 0].Text).Substring(0, 5) == "30216")//地方教育附加
                    {
                        sel = new frmOD_BB_ComLstset("dfjyffj_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        sel.Owner = this;
                        sel.ShowDialog();
                    }
                }
            }
            //消费税小汽车自行申报征收方式明细表
            if ((int)sv.Tag == 2201)
            {
                // Rows 4 to RowCount - 2, the same range that delete accepts on this sheet, open
                // the relief list from column 11.
                if ((e.Column == 11) && (e.Row >= 4 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2))
                {
                    // The relief list opens only when the tax type can still be edited.
                    if (!OD_SB_Declare.FxIfCanEditMsg(1)) return;
                    frmOD_BB_ComLst frm = new frmOD_BB_ComLst(fpSpread1, e.Row, e.Column);
                    // The list type comes from the row's levy name, testing the substrings in
                    // order. The first match wins, and an empty or unmatched name uses "dqdejm".
                    string strName = sv.Cells[e.Row, 0].Text.Trim();
                    if (!string.IsNullOrEmpty(strName))
                    {
                        if (strName.Contains("个人所得税"))
                        {
                            frm.Type = "grsds_dqdejm";
                        }
                        else if (strName.Contains("城市维护建设税"))
                        {
                            frm.Type = "cjs_dqdejm";
                        }
                        else if (strName.Contains("教育费附加"))
                        {
                            frm.Type = "jyffj_dqdejm";
                        }
                        else if (strName.Contains("地方教育附加"))
                        {
                            frm.Type = "dfjyffj_dqdejm";
                        }
                        else
                        {
                            frm.Type = "dqdejm";
                        }
                    }
                    else
                    {
                        frm.Type = "dqdejm";
                    }

                    frm.Owner = this;
                    frm.ShowDialog();
                }
            }
        }

        private void tsbExtract_Click(object sender, EventArgs e)
        {
            // Extraction fills the active sheet for the current month or season key. On sheet 224,
            // the vehicle values and the base from sheet 220 are then written again.
            string sq = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
            {
                sq = OD_SB_Date.SeasonString;
            }
            OD_SB_ExtractCheck.ExtractData(fpSpread1.ActiveSheet, sq);

            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 224)
            {
                //车辆类型代码
                string clxdm = new OD_SB_Config().GetValue(EnumOD_SB_Config.车辆类型代码);
                sv.Cells[10, 11].Text = clxdm;
                //车辆类型名称
                string clxmc = new OD_SB_Config().GetValue(EnumOD_SB_Config.车辆类型名称);
                sv.Cells[11, 11].Text = clxmc;
                //车辆代码
                string cldm = new OD_SB_Config().GetValue(EnumOD_SB_Config.车辆代码);
                sv.Cells[12, 11].Text = cldm;
                if ((int)sv.Tag == 224)
                {
                    if (IFCZ(220) == "Y")
                    {
                        var model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 220, sq);
                        if (model !=null)
                        {
                            var models_1 = BLLInstance.CreateOD_XF_XQC_NSSB().GetModelList("BXH = " + model.BXH);
                            if (models_1!=null && models_1.Count>0)
                            {
                                var je = Convert.ToDecimal(models_1.Find(o => o.LC == 15).YNSE);
                                sv.Cells[10, 4].Text = je.ToString();
                                sv.Cells[11, 4].Text = je.ToString();
                                sv.Cells[12, 4].Text = je.ToString();
                            }
                        }
                    }
                }
                // A change at row 10, column 4 is raised so the reductions and totals are
                // recomputed from the new base.
                ChangeEventArgs cea = new ChangeEventArgs(null, 10, 4);
                fpSpread1_Change(null, cea);
                Application.DoEvents();

                fpSpread1.StopCellEditing();
            }
        }
        #endregion

        #region 计算应补退税额


        private void tsbAddLine_Click(object sender, EventArgs e)
        {

            // Sheet 224 gets a new row and then has its totals recomputed. Sheet 2201 only gets
            // the new row, with formulas copied from the row it was cloned from.
            SheetView sv = fpSpread1.ActiveSheet;

            //附加税（费）表
            if ((int)fpSpread1.ActiveSheet.Tag == 224)
            {
                //增加行的公式
                tsbAddLine_OD_XF_Com_Fjsfb();
                //适用累计值
                Cumulative_OD_XF_Com_Fjsfb();

            }


            //消费自行征收的表
            if ((int)sv.Tag == 2201)
            {
                //增加行的公式

                tsbAddLine_OD_XF_Com_dqdqzxsbb_XQC();
            }

           
        }

        /// <summary>
        /// Acts on sheet 224 only. A change to the small-scale choice cell shows a warning that
        /// depends on NSRLB, and every change then recomputes the reductions and totals.
        /// </summary>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            SheetView sv = fpSpread1.ActiveSheet;

            //附加税（费）表
            if ((int)sv.Tag == 224)
            {
                //增值税小规模纳税人
                if (e != null && e.Row == sv.RowCount - 6 && e.Column == 9)
                {

                    // Convert.ToInt32 needs a numeric value. NSRLB 1 warns on 0, while NSRLB 2 and
                    // 3 warn on 1.
                    object reductionChoice = sv.Cells[sv.RowCount - 6, 9].Value;
                    // These messages only warn. The chosen value is kept whatever NSRLB says.
                    if (PublicInfo.Sys_Comp.NSRLB == 1)//1一般纳税人
                    {
                        if (reductionChoice != null)
                        {
                            if (Convert.ToInt32(reductionChoice) == 0)
                            {
                                MessageEx.ShowInfoMsg("“增值税一般纳税人不适用增值税小规模纳税人减征政策，是否确定要申报减征优惠”");
                            }
                        }
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 2)//2小规模纳税人（从事货物、应税服务的生产经营税负标准3%）
                    {
                        if (reductionChoice != null)
                        {
                            if (Convert.ToInt32(reductionChoice) == 1)
                            {
                                MessageEx.ShowInfoMsg("“增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记的，自逾期次月起不再适用减征优惠”");

                            }
                        }
                    }
                    else if (PublicInfo.Sys_Comp.NSRLB == 3)//3小规模纳税人
                    {
                        if (reductionChoice != null)
                        {
                            if (Convert.ToInt32(reductionChoice) == 1)
                            {
                                MessageEx.ShowInfoMsg("“增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记的，自逾期次月起不再适用减征优惠”");

                            }
                        }
                    }
                }
                //适用累计值
                Cumulative_OD_XF_Com_Fjsfb();
            }
        }

        /// <summary>
        /// 增加行
        /// </summary>
        private void tsbAddLine_OD_XF_Com_Fjsfb()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)fpSpread1.ActiveSheet.Tag == 224)
            {
                // The new detail row is inserted above the total row at RowCount-7 and copies the
                // row above it. Every column except the last is cleared.
                sv.AddRows(sv.RowCount - 7, 1);
                // With 20 rows before the add, the new row is 13 and row 12 is copied onto it. The
                // text is then cleared, leaving the formats and formulas.
                sv.CopyRange(sv.RowCount - 9, 0, sv.RowCount - 8, 0, 1, sv.ColumnCount, false);

                for (int i = 0; i < sv.ColumnCount - 1; i++)
                {
                    sv.Cells[sv.RowCount - 8, i].Text = "";
                }
            }
        }


        /// <summary>
        /// 减免税费累计数据
        /// </summary>
        private void Cumulative_OD_XF_Com_Fjsfb()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)fpSpread1.ActiveSheet.Tag == 224)
            {
                // bqynsje, jmsefd and zzljdzstze are reused for each row, while jzje, jmje,
                // dzsljje and bqyjsje collect the column sums.
                decimal jzje = 0.00M;
                decimal jmje = 0.00M;
                decimal dzsljje = 0.00M;
                decimal bqyjsje = 0.00M;
                decimal bqynsje = 0.00M;
                decimal jmsefd = 0.00M;
                decimal zzljdzstze = 0.00M;
                // If the choice cell has no value, column 20 keeps its current values and only the
                // totals are recomputed.
                if (sv.Cells[sv.RowCount - 6, 9].Value != null)
                {
                    // This loop runs through row RowCount-7 inclusive, which is the total row. The
                    // figure it writes there is replaced by the sum written after the second loop.
                    for (int i = 10; i <= sv.RowCount - 7; i++)
                    {
                        bqynsje = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);
                        jmsefd = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text);
                        // Convert.ToInt32 throws if the cell holds a value that is not numeric.
                        // Only a null value is checked above.
                        if (Convert.ToInt32(sv.Cells[sv.RowCount - 6, 9].Value) == 0)
                        {
                            // With the small-scale choice at 0, each row's column 20 becomes half
                            // of (amount due − relief), rounded to cents away from zero. For
                            // example, (100.05 − 0) × 0.5 = 50.025, which becomes 50.03.
                            zzljdzstze = Math.Round((bqynsje - jmsefd) * 0.5M, 2, MidpointRounding.AwayFromZero);
                        }
                        else if (Convert.ToInt32(sv.Cells[sv.RowCount - 6, 9].Value) == 1)
                        {
                            // With the choice at 1, the reduction is 0. Any other value leaves the
                            // figure from the previous row, or 0 on the first row.
                            zzljdzstze = 0.00M;
                        }
                        sv.Cells[i, 20].Text = zzljdzstze.ToString();
                    }
                }

                // The sums stop before RowCount-7 because that row receives the totals. Including
                // it would add the previous totals into the new ones.
                for (int i = 10; i < sv.RowCount - 7; i++)
                {
                    // For example, rows 10 to 12 holding 100, 50 and 0 in column 14 put 150 into
                    // the totals row's column 14. Column 22 is summed the same way into the totals
                    // row's column 22.
                    jzje = jzje + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text);
                    jmje = jmje + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text);
                    dzsljje = dzsljje + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 20].Text);
                    bqyjsje = bqyjsje + OD_DataConvert.GetDecimalFromCellText(sv.Cells[i, 22].Text);
                }
                //本期应纳税（费）额本表合计
                sv.Cells[sv.RowCount - 7, 14].Text = Convert.ToString(jzje);
                //本期减免税额（费）合计
                sv.Cells[sv.RowCount - 7, 18].Text = Convert.ToString(jmje);
                //本期抵减税费累计合计
                sv.Cells[sv.RowCount - 7, 20].Text = Convert.ToString(dzsljje);
                //本期应补（退）税额合计
                sv.Cells[sv.RowCount - 7, 22].Text = Convert.ToString(bqyjsje);
            }
        }

        /// <summary>
        /// 加载消费税城建税等附加税的时候
        /// </summary>
        private void RemoveRows_OD_XF_Com_Fjsfb()
        {
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            for (int i = 10; i <= sv.RowCount - 6; i++)
            {
                if (fpSpread1.ActiveSheet.RowCount > 17)
                {
                    // Rows from index 11 are removed until 17 remain. Row 10 is then cleared so
                    // the sheet holds one empty detail row.
                    fpSpread1.ActiveSheet.RemoveRows(11, fpSpread1.ActiveSheet.RowCount - 17);
                }

            }
            //单元格清空
            fpSpread1.ActiveSheet.Cells[10, 0].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 2].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 3].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 4].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 7].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 8].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 11].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 14].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 15].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 18].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 20].Text = "";
            fpSpread1.ActiveSheet.Cells[10, 22].Text = "";
        }



        /// <summary>
        /// 增加行
        /// </summary>
        private void tsbAddLine_OD_XF_Com_dqdqzxsbb_XQC()
        {
            SheetView sv = fpSpread1.ActiveSheet;

            if ((int)fpSpread1.ActiveSheet.Tag == 2201)
            {
                // The new row is inserted above the last row and copies the formats and formulas
                // of the row above it.
                sv.AddRows(sv.RowCount - 2, 1);
                // With 6 rows before the add, the inserted row is 4. The old row 4, now at 5, is
                // copied onto it, and row 5 is then cleared, so the existing entry moves up and
                // the empty row sits below it.
                sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);

                for (int i = 0; i < sv.ColumnCount - 1; i++)
                {
                    sv.Cells[sv.RowCount - 2, i].Text = "";
                }
            }
        }

        #endregion


        #region 消费税更正申报

        /// <summary>
        /// 更正申报的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gzsbDeclare_Click_Click(object sender, EventArgs e)
        {
            //判断属期是否符合更正的条件1、季报属期是否符合，2、月报更正月是否符合
            string yearmonthday = DateTime.Now.ToString("yyyy-MM-dd");
            // The month is read from characters 5–6 of a "yyyy-MM-dd" string, so "2024-04-15"
            // gives 4. The quarterly branch below only checks in January, April, July and October;
            // other months pass straight through.
            int month = int.Parse(yearmonthday.Substring(5, 2));

            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
            {

                if ((month == 1 || month == 4 || month == 7 || month == 10))
                {
                    // SeasonEndString is read the same way. December is mapped to 0 so that
                    // January (month 1) compares 1 - 1 with 0. For example, an end of "…-12-31"
                    // with the current month 1 passes, while an end of "…-09-30" in January is
                    // rejected.
                    var sqm = int.Parse(OD_SB_Date.SeasonEndString.Substring(5, 2).ToString()); //上一个季度
                    if (sqm == 12)
                    {
                        sqm = 0;
                    }
                    if (month - 1 != sqm)
                    {
                        MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                        return;
                    }
                }
            }
            else
            {
                // The monthly rule is that the period being corrected must end in the month just
                // before today. December becomes 0 so that a January correction of the December
                // period matches.
                var m = int.Parse(OD_SB_Date.MonthEndString.Substring(5, 2).ToString()); //上一个月
                if (m == 12)
                {
                    m = 0;
                }
                if (month - 1 != m)
                {
                    MessageEx.ShowWarnMsg("更正属期无效，只能更正当前有效属期");
                    return;
                }
            }
            // A correction is refused while the local record for this voucher type still reads
            // "申报成功". The local state has to be reset first, so the same period is not treated as
            // an ordinary filing and a correction at once.
            List<FxSbqcxx> li = FxObjTemp.pubFxSbqcxx;
            // Only the first local record with this voucher code is checked.
            FxSbqcxx model = li.FirstOrDefault(o => o.YzpzzlDm == "BDA0610091");
            if (model != null && model.SbResult == "申报成功")
            {
                MessageEx.ShowWarnMsg("请先重置本地申报状态！");
            }
            else
            {

                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // Setting XmlResolver to null stops external entities or DTDs in the template
                    // or in the service replies from being fetched while the document is parsed.
                    xmlDoc.XmlResolver = null;
                    // The period start and end follow the same "30" switch: season bounds or month
                    // bounds.
                    string sssqq = "";
                    string sssqz = "";
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
                    {
                        sssqq = OD_SB_Date.SeasonStartString;
                        sssqz = OD_SB_Date.SeasonEndString;
                    }
                    else
                    {
                        sssqq = OD_SB_Date.MonthStartString;
                        sssqz = OD_SB_Date.MonthEndString;
                    }
                    // The correction query is built from a template file, replacing the three
                    // placeholder tokens with the period start, the period end and the voucher
                    // type code. The token spelling has to match the file exactly, or the
                    // placeholder is sent unchanged.
                    xmlDoc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\Gz.xml"));
                    string inString = xmlDoc.InnerXml.ToString();
                    inString = inString.Replace("---sssqq---", sssqq);
                    inString = inString.Replace("---sssqz---", sssqz);
                    inString = inString.Replace("---yzpzzldm---", "BDA0610091");

                    // The filled-in query goes to SB_Sbuuidcx with the month-or-season flag from
                    // GetYJN. A failed call shows the service's text and logs the result.
                    FxResult result = new FxSoap().RunSbNew(FxServiceID.SB_Sbuuidcx, inString, GetYJN());

                    if (result.Flag)
                    {
                        xmlDoc = new XmlDocument
                        {
                            XmlResolver = null,
                            InnerXml = result.Value.ToString()
                        };

                        XmlNode Root = XmlOpr.GetNodeByPath(xmlDoc, "taxML/nsrxxVO");

                        // The nsrxxVO children are read by position 0–6, so the reply must keep
                        // this element order. A reordered or shorter reply makes Item(n) return
                        // null, and the NullReferenceException lands in the outer catch, where it
                        // is only logged.
                        string pzxh = Root.ChildNodes.Item(0).InnerText;
                        string sbuuid = Root.ChildNodes.Item(1).InnerText;
                        string scenceCs = Root.ChildNodes.Item(2).InnerText;
                        string djxh = Root.ChildNodes.Item(3).InnerText;
                        string sbrq1 = Root.ChildNodes.Item(4).InnerText;
                        string yzpzzlDm = Root.ChildNodes.Item(5).InnerText;
                        string sbsxDm1 = Root.ChildNodes.Item(6).InnerText;

                        // The original amount is the first child of the first "ybtse" element. A
                        // missing element ends in an exception that the outer catch logs.
                        XmlNodeList xnl = xmlDoc.GetElementsByTagName("ybtse");
                        //获取原申报成功的应补退数
                        string ysbtse = xnl[0].ChildNodes.Item(0).InnerText.ToString();

                        string nsrxxvo = PostNsrxxVO(pzxh, sbuuid, scenceCs, djxh, sbrq1, yzpzzlDm, sbsxDm1);
                        // The new return is packed for the same month-or-season flag, and its
                        // amount is read from it by Pd.
                        string bwData = new SB_PackData_XFNew().GetBwData(GetYJN());
                        // Pd returns "0" when the packed return cannot be parsed. A correction
                        // whose original amount was above zero is then rejected by the comparison
                        // that follows.
                        string pdysk = Pd(bwData);

                        // A correction may only keep or raise the amount due or refundable. For
                        // example, an original of 1200.00 with a new amount of 1150.00 is refused
                        // with the message below, while 1200.00 or more is submitted.
                        if (Convert.ToDouble(pdysk) >= Convert.ToDouble(ysbtse))
                        {
                            try
                            {
                                // PostNsrxxVO's result ends with its own "</taxML>". Replacing the
                                // packed data's closing tag with it leaves one root that now holds
                                // the nsrxxVO block. If the packed data had no "</taxML>", the
                                // block would not be inserted at all.
                                bwData = bwData.Replace("</taxML>", nsrxxvo);


                                // The merged document goes to the correction submit service. A
                                // successful reply is then checked for a comparison result before
                                // anything is recorded locally.
                                result = new FxSoap().RunSbNew("SJJZ.SB.sbSubmit.GzXfs", bwData, GetYJN());
                                if (result.Flag)
                                {
                                    try
                                    {
                                        xmlDoc = new XmlDocument
                                        {
                                            XmlResolver = null,
                                            InnerXml = result.Value
                                        };
                                        XmlNode sbbdjg = XmlOpr.GetNodeByPath(xmlDoc, "taxML/SBWbcsHqbdxxJgVO/bdjg");
                                        XmlNode bdjgnr = XmlOpr.GetNodeByPath(xmlDoc, "taxML/SBWbcsHqbdxxJgVO/SBWbcsHqbdxxJgNrGrid");
                                        StringBuilder sb = new StringBuilder();
                                        // A "bdjg" of "N" means the service's comparison check
                                        // failed. Each grid entry contributes four text children,
                                        // printed as two lines, and nothing is recorded locally in
                                        // that case.
                                        if (sbbdjg != null && sbbdjg.InnerText == "N")
                                        {
                                            for (int i = 0; i < bdjgnr.ChildNodes.Count; i++)
                                            {
                                                XmlNode bdxm = bdjgnr.ChildNodes[i];
                                                sb.AppendLine();
                                                sb.Append(bdxm.ChildNodes[0].InnerText);
                                                sb.AppendLine(bdxm.ChildNodes[1].InnerText);
                                                sb.Append(bdxm.ChildNodes[2].InnerText);
                                                sb.AppendLine(bdxm.ChildNodes[3].InnerText);
                                            }
                                            new frmOD_SB_DeclareRst() { FxResult = new FxResult() { Flag = false, Value = sb.ToString() } }.
                                                ShowDialog();
                                            return;
                                        }
                                    }
                                    catch (Exception ex) { throw; }
                                    // On success, the local filing record is rewritten, the to-do
                                    // list is rebuilt and refreshed, and the sheets are locked for
                                    // the period.
                                    MessageEx.ShowOkMsg("申报成功！(请进入申报管理--税费缴纳模块进行扣款)");
                                    //修改申报管理的申报的信息
                                    WriteSBGL("消费税", "1", GetSQ("消费税"));
                                    new frmODWelcome().ConstructFxQingce();
                                    //修改申报情况说明
                                    var fmQc = FxObjTemp.FrmQingce as IFxRfsQingce;
                                    if (fmQc != null) fmQc.RefreshQc();
                                    // The sheets are locked for the period after success, so
                                    // values that were already submitted cannot be edited further.
                                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.消费税).ToString(), GetSQ("消费税"));

                                }
                                else
                                {
                                    new frmOD_SB_DeclareRst() { FxResult = result }.ShowDialog();
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure while submitting or handling the reply shows the
                                // exception message to the user.
                                MessageEx.ShowErrorMsg("申报过程出错！\r\n" + ex.Message + "\r\n");
                            }
                        }
                        else
                        {
                            MessageEx.ShowWarnMsg("您更正的应补退税额" + Convert.ToDouble(pdysk) + "元必须大于等于您第一次申报成功的应补退税额" + Convert.ToDouble(ysbtse) + "元！");
                            return;
                        }
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg(result.Value.ToString());
                        Log.Error(result);
                    }
                }
                catch (Exception ex)
                {
                    // Errors before submission, such as a missing template or an unexpected reply
                    // shape, are only logged, and the user sees no message.
                    Log.Error(ex);
                }
            }
        }

        /// <summary>
        /// 获取所属期
        /// </summary>
        /// <param name="SZ"></param>
        /// <returns></returns>
        private string GetSQ(string SZ)
        {
            // Returns the month or season key for "消费税", and null for any other tax name.
            switch (SZ)
            {
                case "消费税":
                    if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
                        return OD_SB_Date.SeasonString;
                    else
                        return OD_SB_Date.MonthString;
                   
            }
            return null;
        }

        /// <summary>
        /// 获取月，季，年的方法
        /// </summary>
        /// <returns></returns>
        private EnumMonthSeasonYear GetYJN()
        {
            // The "30" setting maps to 季报 and every other value to 月报. The result goes to each
            // service call and to the packer.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.纳税期间) == "30")
            {
                return EnumMonthSeasonYear.季报;
            }
            else
            {
                return EnumMonthSeasonYear.月报;
            }
        }

        /// <summary>
        /// nsrxxVO组合方法
        /// </summary>
        /// <param name="pzxh"></param>
        /// <param name="sbuuid"></param>
        /// <param name="scenceCs"></param>
        /// <param name="djxh"></param>
        /// <param name="sbrq1"></param>
        /// <param name="yzpzzlDm"></param>
        /// <param name="sbsxDm1"></param>
        /// <returns></returns>
        private string PostNsrxxVO(string pzxh, string sbuuid, string scenceCs, string djxh, string sbrq1, string yzpzzlDm, string sbsxDm1)
        {
            // The values are concatenated with no escaping, so each value must already be valid
            // element text.
            StringBuilder sb = new StringBuilder();
            sb.Append("<nsrxxVO>");
            sb.Append("<pzxh>" + pzxh + "</pzxh>");
            sb.Append("<sbuuid>" + sbuuid + "</sbuuid>");
            sb.Append("<scenceCs>" + scenceCs + "</scenceCs>");
            sb.Append("<djxh>" + djxh + "</djxh>");
            sb.Append("<sbrq1>" + sbrq1 + "</sbrq1>");
            sb.Append("<yzpzzlDm>" + yzpzzlDm + "</yzpzzlDm>");
            sb.Append("<sbsxDm1>" + sbsxDm1 + "</sbsxDm1>");
            sb.Append("</nsrxxVO>");
            // The closing root tag is part of the fragment because the caller swaps it in for the
            // packed data's own "</taxML>". Removing it here would leave the document without a
            // root end.
            sb.Append("</taxML>");
            return sb.ToString();
        }

        /// <summary>
        /// 获取应缴抵扣数（主）和抵扣数(明细）中
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        private string Pd(string xml)
        {
            // xj stays 0 unless the parse completes, and that 0 becomes the "0" the caller
            // compares.
            double xj = 0;
            try
            {

                XmlDocument xmlDoc1 = new XmlDocument
                {
                    XmlResolver = null,
                    InnerXml = xml
                };
                XmlNodeList xnl = xmlDoc1.GetElementsByTagName("sbsjxxForm5");
                // The figure compared against the original is the fifth child of the first
                // "sbsjxxForm5" element. Any missing node or text that is not a number is logged,
                // and the method returns "0".
                string s_out = xnl[0].ChildNodes.Item(4).InnerText.ToString();
                xj = Convert.ToDouble(s_out);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return xj.ToString();
        }

        /// <summary>
        /// 写入申报管理信息
        /// </summary>
        /// <param name="SZLBMC">税种</param>
        /// <param name="qjlsh">期间</param>
        /// <param name="sssq"></param>
        private void WriteSBGL(string SZ, string qjlsh, string sssq)
        {
            // The levy code comes from FxOdConvert for this tax name and the month-or-season flag.
            // It keys the deletion that follows.
            EnumMonthSeasonYear yjn = GetYJN();
            string yzpmdm = FxOdConvert.GetYzpmdmFromOD(SZ, yjn);

            // All existing records for the same taxpayer, levy code and period are deleted before
            // one fresh record is written, so each period keeps at most one such entry.
            List<OD_SB_SBXX> modelSBXX = BLLInstance.CreateOD_SB_SBXX().
                GetModelList(string.Format("NSRSBH='{0}' and ZSXM_DM='{1}' and SSSQ='{2}'",
                SqlText(PublicInfo.Sys_Comp.NSRSBH), SqlText(yzpmdm), SqlText(sssq)));

            foreach (OD_SB_SBXX item in modelSBXX)
            {
                OD_SB_SBXX model = item;
                BLLInstance.CreateOD_SB_SBXX().Delete(model.BXH);
            }

            //清空
            string xsqhs = "0";
            // When the caller passes "1", the sequence number becomes the highest stored QJLSH
            // plus one. For example, stored values 7 and 8 give "9". With no stored rows, "1" is
            // used, and CLYCDM is set to "1" in both cases.
            if (qjlsh == "1")
            {
                xsqhs = "1";
                IList<OD_SB_SBXX> li = BLLInstance.CreateOD_SB_SBXX().GetModelList("");
                if (li != null && li.Count > 0)
                {
                    // QJLSH is compared by its numeric value in OrderBy and then converted with
                    // Convert.ToInt64, so every stored value must parse as a 64-bit integer.
                    li = li.OrderBy(o => { long v; long.TryParse(o.QJLSH, out v); return v; }).ToList();
                    qjlsh = (Convert.ToInt64(li[li.Count - 1].QJLSH) + 1).ToString();
                }
            }

            //写入缴款书
            OD_SB_SBXX model1 = new OD_SB_SBXX
            {
                NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                PZZL_DM = "",
                ZSXM_DM = yzpmdm,
                SSSQ = sssq,
                QJLSH = qjlsh,
                SBBZ = 1,
                JZPath = "",
                SBRQ = DateTime.Now,
                QSSQ = OD_SB_Date.MonthDate,
                ZZSQ = new DateTime(
                    OD_SB_Date.MonthYearInt,
                    OD_SB_Date.MonthMonthInt,
                    DateTime.DaysInMonth(OD_SB_Date.MonthYearInt,
                                         OD_SB_Date.MonthMonthInt)),
                MSXSE = 0,
                CKMSXSE = 0,
                CKMDTXSE = 0,
                QMLDS = 0,
                QBXSSR = 0,
                YSXSSR = 0,
                YNSE = 0,
                YJSE = 0,
                YBTSE = 0,
                JMSR = 0,
                JMSE = 0,
                DJZCLX_DM = "",
                HY_DM = "",
                SBFS_DM = "34",
                YXBZ = "",
                KKBZ = "",
                CSBZ = "",
                FKBZ = "",
                FKNOTE = "",
                ZGSWRY_DM = "",
                SWJG_DM = "",
                LRRQ = OD_SB_Date.MonthDate,
                XGRQ = OD_SB_Date.MonthDate,
                KKJE=0,
                CLTIMESTAMP = OD_SB_Date.MonthDate,
                CLYCDM = xsqhs,
                YZPZXH = 0,
                QZSB = "",
                YHMC = "",
                KKZH = "",
                KKJG = "",
                PBBD_BZ = "",
                PBBD_NR = "",
                PBBD_MS = "",
                SZLB = 0,
                BDNR = string.Empty,
                BDQK = string.Empty,
                CSQK = string.Empty,
                FKSJ = string.Empty,
                JMZT = string.Empty,
            };

            // For this tax, records with the same voucher code and period are removed before the
            // insert, so a repeated successful filing replaces the earlier entry instead of adding
            // a second one.
            if(SZ== "消费税")
            {
                // GetModel(214) must return a row here; if it returns null, reading SZLB throws.
                model1.SZLB = BLLInstance.CreateOD_BB_BXX().GetModel(214).SZLB;
                // Only this branch writes the record. For any other tax name, the record built
                // above is dropped after the deletions. Its QSSQ and ZZSQ span OD_SB_Date's month
                // even when filing is by season, ZZSQ being the last day of that month.
                model1.PZZL_DM = 297.ToString();
                List<OD_SB_SBXX> li = BLLInstance.CreateOD_SB_SBXX().
                GetModelList(string.Format("NSRSBH='{0}' and PZZL_DM='{1}' and SSSQ='{2}'",
                SqlText(PublicInfo.Sys_Comp.NSRSBH), SqlText(model1.PZZL_DM), SqlText(model1.SSSQ)));

                foreach (OD_SB_SBXX item in li)
                {
                    OD_SB_SBXX model = item;
                    BLLInstance.CreateOD_SB_SBXX().Delete(model.BXH);
                }
                BLLInstance.CreateOD_SB_SBXX().Add(model1);
            }


        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Single quotes are doubled so the value can sit inside the '…' literals of the
            // hand-built filters. A null value stays null and becomes empty text in string.Format.
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion


        #region 相关计算操作
        /// <summary>
        /// 触发相应的增加，删除行的操作(包含单元格触发的change)
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        public void changeEventTrigger(int row, int col)
        {
            // Runs the change handler as if cell (row, col) had changed. It has an effect only
            // when the active sheet is 224.
            ChangeEventArgs cea = new ChangeEventArgs(null, row, col);
            fpSpread1_Change(null, cea);
        }

        /// <summary>
        /// 增加的行公式填充
        /// </summary>
        private void AddLineFormula()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 2201)
            {
                int RowCout = sv.RowCount;
                // With 6 rows there is one detail row, row 4, and only its formula is set.
                if (RowCout == 6)//行数为第一行的时候
                {
                    sv.Cells[4, 14].Formula = "J5" + "-M5" + "-N5";
                }
                else
                {
                    // Each detail row's column O becomes J − M − N of the same row. For example,
                    // with J5=100, M5=20 and N5=30, O5 shows 50.
                    for (int i = 4; i < sv.RowCount - 1; i++)
                    {
                        sv.Cells[i, 14].Formula = "J" + (i + 1) + "-M" + (i + 1) + "-N" + (i + 1);
                    }
                }


            }
        }
        #endregion
    }
}
